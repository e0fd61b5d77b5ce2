using TickerPlant_UI;
using System;
using FennoRel;
namespace SelveLor
{
    public partial class CFrmFIIsDerivativeTrades : frmUIBaseAsync
    {
        public string GetWindowName()
        {
            return "CFrmFIIsDerivativeTrades";
        }

        System.ComponentModel.IContainer components = null;
        public string m_strFormName = "CFrmFIIsDerivativeTrades";
        string m_strSelectedDate = "";
        private string m_strLUT = "";
        bool m_bIsBinded = false;
        public string m_strLastUpdateDateTime = "";
        private string m_strTitle = "FIIs Derivative Trades";
        private bool m_bIsComingFromWorkSpace = false;
        bool m_bGridViewBringToFront = true;
        public System.Data.DataSet m_objDataSet = new System.Data.DataSet();
        string m_strViewType = "CompactChart";
        int m_nMsgType = 1;
        int m_nCurrentFont = 0;
        string m_strLastUpdateTime = "";
        bool m_bDateValue = false;
        float m_nFontSizePainting = 0;
        System.Drawing.FontStyle l_objFontStyle = System.Drawing.FontStyle.Regular;
        System.Drawing.FontStyle l_objFontStyleHeader = System.Drawing.FontStyle.Regular;
        bool m_bFirstTime = false;
        string m_strLatestDate = "";
        #region Public Function
        public CFrmFIIsDerivativeTrades()
        {
            InitializeComponent();

            try
            {
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                m_DTPSelectDate.Text = System.DateTime.Now.ToString("ddMMMyyyy").ToUpper();
                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, false, false, false);
                m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;
                m_objWindowTitleSize = this.Size;
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmFIIsDerivativeTrades()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void CFrmFIIsDerivativeTrades_Load(object sender, EventArgs e)
        {
            try
            {
                m_objWindowTitleSize = this.Size;

                if (!this.CheckWorkSpaceLoad)
                {
                    m_bFirstTime = true;
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        l_objLocation = m_objDefaultLocation;
                    }
                }

            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmFIIsDerivativeTrades_Load()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        public void CFrmFIIsDerivativeTrades_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmFIIsDerivativeTrades_FormClosed()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void CFrmFIIsDerivativeTrades_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    this.Close();
                }
                if ((e.Control && e.KeyCode == System.Windows.Forms.Keys.Add) || (e.Control && e.KeyCode == System.Windows.Forms.Keys.Oemplus))
                {
                    m_BtnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == System.Windows.Forms.Keys.Subtract) || (e.Control && e.KeyCode == System.Windows.Forms.Keys.OemMinus))
                {
                    m_BtnZoomOut_Click(sender, e);
                }
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmFIIsDerivativeTrades", "CFrmFIIsDerivativeTrades_KeyDown()", exception.Message, TickerPlant_Common.CErrorLog.ERR_NORMAL);
            }
        }
        #endregion

        #region Form Attributes Function
        public void SetAttributes()
        {
            try
            {
                m_objLabelFormDetails.Text = "FIIs Derivative Trades - daily updates (Amount in rupees billion) -";
                m_LabelReportedDate.Text = "Reported Date :";
                m_LabelIndicatorDate.Text = " (#NR#) - Indicator Date :";
                m_LableReportedDateValue.Text = "";
                m_LableIndicatorDateValue.Text = "";
                this.Tag = m_strTitle;

                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bIsComingFromWorkSpace = true;
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip = m_ContextMenuStrip;
                m_ToolStripHeaderMenuItem.Checked = m_bIsHeaderVisible;
                m_ToolStripTitleMenuItem.Checked = m_bIsTitileVisible;
                m_ToolStripFloatMenuItem.Checked = m_bIsFloatWindow;

                if (this.VisualSettings != null)
                {
                    CVisualSettingStructure objVisualSettings1 = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSettings1);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                m_bIsComingFromWorkSpace = false;
                SetScrollBars(this.ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripLabelMenuItem.Checked = m_bIsLabelVisible;

                if (m_bCheckWorkSpaceLoad)
                {
                    m_stFilterCriteria.m_strMonthYear = System.DateTime.Now.ToString("ddMMMyyyy");
                }

                if (this.MonthYear != "~" && this.MonthYear != null)
                {
                    m_DTPSelectDate.Value = System.DateTime.Now;
                    m_DTPSelectDate.Text = System.DateTime.Now.ToString("ddMMMyyyy");
                }
                else
                {
                    m_DTPSelectDate.Text = "";
                    m_LableReportedDateValue.Text = "";
                }


                FormAndProcessRequest();

                if (Convert.ToDateTime(m_DTPSelectDate.Value).ToString("ddMMMyyyy") != "")
                {
                    m_stFilterCriteria.m_strMonthYear = System.DateTime.Now.ToString("ddMMMyyyy");
                    m_strSelectedDate = Convert.ToDateTime(m_DTPSelectDate.Value).ToString("ddMMMyyyy");
                }
                else
                {
                    m_stFilterCriteria.m_strMonthYear = "";
                }
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetAttributes()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }

        }

        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    if (m_bIsSortingAllowed == false)
                    {
                        m_dgvGridView.Columns[i].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }
        #endregion

        #region UI Control Functions
        private void SetScrollBars(System.Windows.Forms.ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (System.Windows.Forms.ToolStripMenuItem tVariable in m_ToolStripScrollBarsMenuItem.DropDownItems)
                {
                    tVariable.Checked = false;
                }
                this.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case System.Windows.Forms.ScrollBars.Both:
                        m_ToolStripBothMenuItem.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.None:
                        m_ToolStripNoneMenuItem.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.Horizontal:
                        m_ToolStripHorizontalMenuItem.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.Vertical:
                        m_ToolStripVerticalMenuItem.Checked = true;
                        break;
                }
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_ToolStripVisualSettingsMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_IntializeNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripVisualSettingsMenuItem_Click()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_objVisualSettings_IntializeNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                System.Drawing.Font _font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = _font;
                m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                l_objFontStyle = this.m_dgvGridView.Font.Style;
                l_objFontStyleHeader = this.m_dgvGridView.Font.Style;
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_RichTextBoxFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RichTextBoxFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                this.m_objVisualSettings.Close();

                if (f_bSave)
                {
                    this.WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }


        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                System.Drawing.Font _font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = _font;

                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    System.Drawing.Font temp = new System.Drawing.Font("Tahoma", System.Convert.ToSingle("12"), (System.Drawing.FontStyle)System.Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = temp;
                }
                else
                {
                    System.Drawing.Font temp = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = temp;
                }

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                m_RichTextBoxFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RichTextBoxFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;
                l_objFontStyle = this.m_dgvGridView.Font.Style;
                l_objFontStyleHeader = this.m_dgvGridView.Font.Style;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSettings = new CVisualSettingStructure();
            try
            {
                l_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
                l_objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
                l_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
                l_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
            return l_objVisualSettings;
        }

        private void m_ToolStripLabelMenuItem_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripLabelMenuItem.Checked)
                {
                    m_bIsLabelVisible = true;
                    m_TxtBoxLabel.Visible = true;
                }
                else
                {
                    m_TxtBoxLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objToolStripLabelMenuItem_CheckedChanged()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_ToolStripFloatMenuItem_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripFloatMenuItem.Checked)
                {
                    m_objDockLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    this.FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    this.FloatChildWindow(false);
                }
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripFloatMenuItem_CheckedChanged()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_ToolStripTitleMenuItem_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripTitleMenuItem.Checked)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                this.Size = m_objWindowTitleSize;
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripTitleMenuItem_CheckedChanged()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_ToolStripHeaderMenuItem_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripHeaderMenuItem.Checked)
                {
                    this.m_PanelFIIHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    this.m_PanelFIIHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripHeaderMenuItem_CheckedChanged()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void ValidateDate()
        {
            try
            {
                m_LableIndicatorDateValue.Text = "";
                m_LableReportedDateValue.Text = "";
                string str = "";
                string p = "";
                if (m_bFirstTime)
                {
                    if (m_objDataSet.Tables.Count > 2)
                    {
                        if (m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"] != System.DBNull.Value && m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"] != "")
                        {
                            m_strLatestDate = System.Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");
                            str = m_strLatestDate;
                            m_bFirstTime = false;
                        }
                    }
                }
                else
                {
                    if (m_strLatestDate == "")
                    {
                        if (m_objDataSet.Tables.Count > 2)
                        {
                            if (m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"] != System.DBNull.Value && m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"] != "")
                            {
                                m_strLatestDate = System.Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");
                            }
                        }
                    }
                    if (m_strLatestDate != "")
                    {
                        if (System.Convert.ToDateTime(m_DTPSelectDate.Value) <= System.Convert.ToDateTime(m_strLatestDate))
                        {
                            if (System.Convert.ToDateTime(m_DTPSelectDate.Value).DayOfWeek == System.DayOfWeek.Saturday || System.Convert.ToDateTime(m_DTPSelectDate.Value).DayOfWeek == System.DayOfWeek.Sunday)
                            {
                                if (m_objDataSet.Tables.Count > 1)
                                {
                                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"] != System.DBNull.Value && m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"] != "")
                                        {
                                            str = System.Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("ddMMMyyyy");

                                        }
                                    }
                                }
                                m_DTPSelectDate.Text = str.ToUpper();
                                if (m_objDataSet.Tables.Count > 1)
                                {
                                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != System.DBNull.Value && m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != "")
                                        {
                                            p = System.Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"]).ToString("ddMMMyyyy");
                                        }
                                    }
                                }
                                if (p != "") m_LableReportedDateValue.Text = System.Convert.ToDateTime(p).ToString("dd-MMM-yyyy");
                                return;
                            }
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"] != System.DBNull.Value && m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"] != "")
                                    {
                                        str = System.Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("ddMMMyyyy");

                                    }
                                }
                            }
                        }
                        else
                        {
                            if (m_bCheckWorkSpaceLoad)
                            {
                                str = m_strLatestDate;
                            }
                            else
                            {
                                TickerPlant_Common.CTopMostMessageBox.Show("Data only available till " + m_strLatestDate, m_strTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                str = m_strLatestDate;
                            }
                        }
                    }
                    m_bFirstTime = false;
                }
                if (m_bCheckWorkSpaceLoad)
                {
                    str = m_strLatestDate;
                }
                if (str != "")
                {
                    m_DTPSelectDate.Text = str.ToUpper();
                }

                if (m_objDataSet.Tables.Count > 1)
                {
                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != System.DBNull.Value && m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != "")
                        {
                            p = System.Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"]).ToString("ddMMMyyyy");
                        }
                    }
                }

                if (p != "")
                {
                    m_LableReportedDateValue.Text = System.Convert.ToDateTime(p).ToString("dd-MMM-yyyy");
                }
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "ValidateDate()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_BtnSelectDate_Click(object sender, System.EventArgs e)
        {
            try
            {
                string str = "";
                if (m_objDataSet.Tables.Count > 2)
                {
                    str = System.Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");
                }
                if (m_DTPSelectDate.Text != "")
                {
                    m_objFrmCalender = new CFrmCalender(System.Convert.ToDateTime(m_DTPSelectDate.Text));
                }
                m_strSelectedDate = "";
                if (str != "")
                {
                    if (System.Convert.ToDateTime(m_DTPSelectDate.Text) <= System.Convert.ToDateTime(str))
                    {
                        if (System.Convert.ToDateTime(m_DTPSelectDate.Text).DayOfWeek == System.DayOfWeek.Saturday || System.Convert.ToDateTime(m_DTPSelectDate.Text).DayOfWeek == System.DayOfWeek.Sunday)
                        {
                            TickerPlant_Common.CTopMostMessageBox.Show("Selected Date is a Holiday", m_strTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            return;
                        }
                        if (m_DTPSelectDate.Text != "")
                        {
                            m_strSelectedDate = m_DTPSelectDate.Text;
                        }
                    }
                    else
                    {
                        TickerPlant_Common.CTopMostMessageBox.Show("Data only available till " + str, m_strTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_BtnSelectDate_Click()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_ToolStripNoneMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(System.Windows.Forms.ScrollBars.None);
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripNoneMenuItem_Click()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_ToolStripHorizontalMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(System.Windows.Forms.ScrollBars.Horizontal);
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripHorizontalMenuItem_Click()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_ToolStripVerticalMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripVerticalMenuItem_Click()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_ToolStripBothMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(System.Windows.Forms.ScrollBars.Both);
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripBothMenuItem_Click()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_ToolStripPrintPreviewMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Refresh();
                string subTitle = "";
                subTitle = "Corp Info . >> " + "FIIs Derivative Trades - daily updates (Amount in rupees billion) - " + m_LabelIndicatorDate.Text + " " + m_LableIndicatorDateValue.Text + " and " + m_LabelReportedDate.Text + " " + m_LableReportedDateValue.Text + "\n >> LUT :" + m_strLastUpdateTime;
                this.SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), subTitle, frmUIBase.m_strFIIsDerivativeTradesFootNotes);

                PrintPreview();
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripPrintPreviewMenuItem_Click()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_ToolStripPrintMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Refresh();
                string subTitle = "";
                subTitle = "Corp Info . >> " + "FIIs Derivative Trades - daily updates (Amount in rupees billion) - " + m_LabelIndicatorDate.Text + " " + m_LableIndicatorDateValue.Text + " and " + m_LabelReportedDate.Text + " " + m_LableReportedDateValue.Text + "\n >> LUT :" + m_strLastUpdateTime;
                this.SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), subTitle, frmUIBase.m_strFIIsDerivativeTradesFootNotes);

                Print();
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripPrintMenuItem_Click()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_ToolStripExportToExcelMenuItem_Click(object sender, System.EventArgs e)
        {
            string l_MonthYear = System.Convert.ToString(m_DTPSelectDate.Text);
            string fileName = "";

            try
            {
                fileName = m_strTitle;
                frmUIBase.m_strExportToExcelTitle = "CFrmFIIsDerivativeTrades";
                OpenExcelForCsvvString(m_dgvGridView, this, fileName, "Corp Info . >> " + "FIIs Derivative Trades - daily updates (Amount in rupees billion) - " + m_LabelIndicatorDate.Text + " " + m_LableIndicatorDateValue.Text + " and " + m_LabelReportedDate.Text + " " + m_LableReportedDateValue.Text, m_RichTextBoxFootNotes.Text);
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripExportToExcelMenuItem_Click()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_BtnApply_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_strSelectedDate == "")
                {
                    this.m_LableReportedDateValue.Text = "";
                    return;
                }
                m_strSelectedDate = m_DTPSelectDate.Text;
                m_stFilterCriteria.m_strMonthYear = System.DateTime.Now.ToString("ddMMMyyyy"); ;
                FormAndProcessRequest();
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }
        #endregion

        #region Form And Process Request

        public void FormAndProcessRequest()
        {
            try
            {
                string l_strFilter = "";
                m_stRequestStructure = new TickerPlant_UI.tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.TP_MSGCODE_NEW_GET_FII_DERIVATIVES_TRADING);
                m_stRequestStructure.l_nSegmentId = 38;
                m_stRequestStructure.l_nInstrumentType = 1;

                if (FillFilterCriteria(ref l_strFilter) == -1)
                {
                    return;
                }
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilter);
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                string l_strFilter = "";
                string l_strDate = System.Convert.ToString(m_DTPSelectDate.Value);
                l_strFilter = System.Convert.ToString(1114) + "=" + l_strDate;

                if (m_bCheckWorkSpaceLoad)
                {
                    l_strDate = System.Convert.ToString(m_DTPSelectDate.Value);
                    l_strFilter = System.Convert.ToString(1114) + "=" + l_strDate;
                }
                f_strFilter = l_strFilter;
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", exception.Message, TickerPlant_Common.CErrorLog.ERR_NORMAL);
            }
            return 0;
        }

        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", exception.Message, TickerPlant_Common.CErrorLog.ERR_NORMAL);

            }
        }
        #endregion

        #region DataGridView Function

        private void BindGridView()
        {
            try
            {
                frmUIBase.m_strFIIsDerivativeTradesFootNotes = "(#NR#) : Data Yet To Be Released" + "\n" + "Source : Securities Exchange Board of India";
                m_RichTextBoxFootNotes.Text = frmUIBase.m_strFIIsDerivativeTradesFootNotes;
                if (m_objDataSet.Tables.Count != 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count != 0)
                    {
                        this.m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        SetZeroToBlank();
                    }

                    if (m_objDataSet.Tables.Count > 1)
                    {
                        if (m_objDataSet.Tables[1].Rows.Count != 0)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains("nReleaseTimeStamp"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"].ToString() != "")
                                {
                                    this.m_strLastUpdateTime = System.Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"].ToString()).AddSeconds(TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                    m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                    if (TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                    {
                                        m_strLastUpdateTime += " IST";
                                    }
                                    if (this.IsTitleVisible)
                                    {
                                        this.Text = m_strTitle + m_strLastUpdateTime;
                                    }
                                    this.Tag = m_strTitle + m_strLastUpdateTime;
                                }
                            }
                        }
                    }

                }

                if (m_objDataSet.Tables.Count > 3)
                {
                    if (m_objDataSet.Tables[3].Rows.Count != 0)
                    {
                        if (m_objDataSet.Tables[3].Columns.Contains("sFootNotes"))
                        {
                            if (m_objDataSet.Tables[3].Rows[0]["sFootNotes"] != null && m_objDataSet.Tables[3].Rows[0]["sFootNotes"].ToString() != "")
                            {
                                frmUIBase.m_strFIIsDerivativeTradesFootNotes = System.Convert.ToString(m_objDataSet.Tables[3].Rows[0]["sFootNotes"]) + "\n" + "(#NR#) : Data Yet To Be Released" + "\n" + "Source : Securities Exchange Board of India";
                                frmUIBase.m_strFIIsDerivativeTradesFootNotes = frmUIBase.m_strFIIsDerivativeTradesFootNotes.Trim(new char[] { '\0' }).Trim();
                                SetFootnotesAndSource();//Set foot notes and source in different lines in rich text box
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "BindGridView()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void SetZeroToBlank()
        {
            for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
            {
                for (int k = 0; k < m_dgvGridView.Columns.Count; k++)
                {
                    try
                    {
                        if (m_dgvGridView.Columns[k].Name.Equals("nCurrentIndexValueEQ"))
                        {

                            continue;
                        }
                        if (m_dgvGridView.Columns[k].Name.Equals("nCurrentIndexValueDB"))
                        {
                            continue;
                        }
                        if (System.Convert.ToDecimal(m_dgvGridView.Rows[i].Cells[k].Value) == 0)
                        {
                            m_dgvGridView.Rows[i].Cells[k].Value = System.DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        private void m_TxtBoxLabel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == System.Windows.Forms.Keys.Return)
                {
                    m_PanelFIIHeader.Focus();
                    return;
                }
                // if text is ENTER HEADING HERE clear it.
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.Text = "";
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_TxtBoxLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // if text is ENTER HEADING HERE then select all of the text.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.SelectAll();
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_TxtBoxLabel_LostFocus(object sender, System.EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_dgvGridView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (m_bGridViewBringToFront)
                {
                    this.BringToFront();
                }
                m_bGridViewBringToFront = true;
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_dgvGridView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {

                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    System.Windows.Forms.DataGridView.HitTestInfo hitTestInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    if (hitTestInfo.RowIndex >= 0 && hitTestInfo.ColumnIndex >= 0)
                    {
                        m_dgvGridView[hitTestInfo.ColumnIndex, hitTestInfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_PanelHeader_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_objPanelFooter_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objPanelFooter_MouseUp()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }
        #endregion

        #region ContextMenuStrip Function
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                m_objWindowTitleSize = this.Size;
                if (0 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(19, 21))
                {
                    m_ToolStripExportToExcelMenuItem.Enabled = false;
                }
                else
                {
                    if (m_dgvGridView.RowCount == 0)
                    {
                        m_ToolStripExportToExcelMenuItem.Enabled = false;
                    }
                    else
                    {
                        if (TickerPlant_UI.CUIFunctions.ExportToExcel)
                        {
                            m_ToolStripExportToExcelMenuItem.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripExportToExcelMenuItem.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_BtnZoomIn_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = System.Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (!(m_nCurrentFont > 20))
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_nFontSizePainting = m_nCurrentFont;
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    if (!(null == m_objVisualSettingWorkSpace))
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_BtnZoomOut_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = System.Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                if (!(m_nCurrentFont < 10))
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_nFontSizePainting = m_nCurrentFont;
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    if (!(null == m_objVisualSettingWorkSpace))
                    {

                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }

                }
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        private void m_ToolStripMenuItemCopyObject_Click(object sender, System.EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmFIIsDerivativeTrades", "m_MenuItemCopyObject_Click()", exception.Message, TickerPlant_Common.CErrorLog.ERR_NORMAL);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, System.EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmFIIsDerivativeTrades", "m_ToolStripMenuItemCutObjet_Click()", exception.Message, TickerPlant_Common.CErrorLog.ERR_NORMAL);
            }
        }

        public string GetSelectedDate()
        {
            return m_strSelectedDate;
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                this.Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = l_objLocation;
                m_bMaximize = false;
            }
        }

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (m_bMaximize == false)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        this.Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = l_objLocation;
                    m_bMaximize = false;
                }
            }
        }
        #endregion

        private void SetFootnotesAndSource()
        {
            try
            {
                string[] temp = frmUIBase.m_strFIIsDerivativeTradesFootNotes.Split(new char[] { '\n' });
                m_RichTextBoxFootNotes.Text = "";
                for (int i = 0; i < temp.Length; i++)
                {
                    m_RichTextBoxFootNotes.AppendText(temp[i] + "\n");
                }
            }
            catch (Exception exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetFootnotesAndSource()", exception.Message, TickerPlant_Common.CErrorLog.ERR_CRITICAL);
            }
        }

        //Async function
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }

        //Async function
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    this.m_dgvGridView.DataSource = null;
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        ValidateDate();
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        if (m_objDataSet.Tables[1].Columns.Contains("nReleaseTimeStamp"))
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != System.DBNull.Value)
                                {
                                    if (System.Convert.ToString(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"]) != "")
                                    {
                                        this.m_strLastUpdateTime = System.Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"].ToString()).AddSeconds(TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                        if (TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                        {
                                            m_strLastUpdateTime += " IST";
                                        }
                                    }
                                }
                            }
                        }
                        m_LabelIndicatorDate.Text = " (#NR#) - Indicator Date :";
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"] != System.DBNull.Value)
                            {
                                if (System.Convert.ToString(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]) != "")
                                {
                                    string sAsOnDate = System.Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("dd-MMM-yyyy").ToString();
                                    m_LableIndicatorDateValue.Text = System.Convert.ToDateTime(sAsOnDate).ToString("dd-MMM-yyyy");
                                    m_LabelIndicatorDate.Text = "Indicator Date :";
                                }
                            }
                        }
                        if (m_bDateValue == false && m_bCheckWorkSpaceLoad == false)
                        {
                            if (m_DTPSelectDate.Text == "")
                            {
                                if (m_objDataSet.Tables.Count > 2)
                                {
                                    if (m_objDataSet.Tables[2].Rows.Count > 0) // if rows exists
                                    {
                                        if (m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"] != System.DBNull.Value)
                                        {
                                            if (System.Convert.ToString(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]) != "")
                                            {
                                                string dt = System.Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");
                                                m_strLastUpdateDateTime = dt;
                                                m_DTPSelectDate.Text = System.Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy").ToUpper();
                                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                                {
                                                    if (m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != System.DBNull.Value)
                                                    {
                                                        if (System.Convert.ToString(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"]) != "")
                                                        {
                                                            m_LableReportedDateValue.Text = System.Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"]).ToString("ddMMMyyyy").ToUpper();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            m_bDateValue = true;
                        }
                    }
                    if (this.IsTitleVisible)
                    {
                        this.Text = m_strTitle + m_strLastUpdateTime;
                    }
                    this.Tag = m_strTitle + m_strLastUpdateTime;
                    BindGridView();
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        this.m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    }
                }
                this.CheckWorkSpaceLoad = false;
                m_PanelFront.Visible = false;
            }
            catch (Exception)
            {

            }
        }

        private const int TERMINAL_KEY_CONSTANT_FOR_INDEX = 1;
        
        #region Windows Designer Code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmFIIsDerivativeTrades));
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelFIIHeader = new System.Windows.Forms.Panel();
            this.m_DTPSelectDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxSelectedDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_BtnSelectDate = new FennoRel.CTickerPlantButton();
            this.m_LblSelectDate = new FennoRel.CTickerPlantLabel();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LableAnd = new FennoRel.CTickerPlantLabel();
            this.m_LableIndicatorDateValue = new FennoRel.CTickerPlantLabel();
            this.m_LabelIndicatorDate = new FennoRel.CTickerPlantLabel();
            this.m_LableReportedDateValue = new FennoRel.CTickerPlantLabel();
            this.m_LabelReportedDate = new FennoRel.CTickerPlantLabel();
            this.m_objLabelFormDetails = new FennoRel.CTickerPlantLabel();
            this.m_BtnZoomOut = new System.Windows.Forms.Button();
            this.m_BtnZoomIn = new System.Windows.Forms.Button();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripPrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripPrintPreviewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripScrollBarsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripNoneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripHorizontalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripVerticalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripBothMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripVisualSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripHeaderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripTitleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripFloatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripExportToExcelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_objPanelFooter = new System.Windows.Forms.Panel();
            this.cTickerPlantLabel1 = new FennoRel.CTickerPlantLabel();
            this.m_RichTextBoxFootNotes = new System.Windows.Forms.RichTextBox();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_PanelFIIHeader.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_objPanelFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(944, 27);
            this.m_TxtBoxLabel.TabIndex = 1;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.Visible = false;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // m_PanelFIIHeader
            // 
            this.m_PanelFIIHeader.Controls.Add(this.m_DTPSelectDate);
            this.m_PanelFIIHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelFIIHeader.Controls.Add(this.m_TxtBoxSelectedDate);
            this.m_PanelFIIHeader.Controls.Add(this.m_BtnSelectDate);
            this.m_PanelFIIHeader.Controls.Add(this.m_LblSelectDate);
            this.m_PanelFIIHeader.Controls.Add(this.m_PanelHeader);
            this.m_PanelFIIHeader.Controls.Add(this.m_BtnZoomOut);
            this.m_PanelFIIHeader.Controls.Add(this.m_BtnZoomIn);
            this.m_PanelFIIHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelFIIHeader.Location = new System.Drawing.Point(0, 27);
            this.m_PanelFIIHeader.Name = "m_PanelFIIHeader";
            this.m_PanelFIIHeader.Size = new System.Drawing.Size(944, 46);
            this.m_PanelFIIHeader.TabIndex = 10;
            // 
            // m_DTPSelectDate
            // 
            this.m_DTPSelectDate.CustomFormat = "ddMMMyyyy";
            this.m_DTPSelectDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_DTPSelectDate.Location = new System.Drawing.Point(132, 4);
            this.m_DTPSelectDate.Name = "m_DTPSelectDate";
            this.m_DTPSelectDate.Size = new System.Drawing.Size(120, 20);
            this.m_DTPSelectDate.TabIndex = 22;
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(258, 1);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(67, 23);
            this.m_BtnApply.TabIndex = 21;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_TxtBoxSelectedDate
            // 
            this.m_TxtBoxSelectedDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxSelectedDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxSelectedDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxSelectedDate.Location = new System.Drawing.Point(331, 4);
            this.m_TxtBoxSelectedDate.Name = "m_TxtBoxSelectedDate";
            this.m_TxtBoxSelectedDate.Size = new System.Drawing.Size(95, 21);
            this.m_TxtBoxSelectedDate.TabIndex = 20;
            this.m_TxtBoxSelectedDate.Visible = false;
            // 
            // m_BtnSelectDate
            // 
            this.m_BtnSelectDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSelectDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSelectDate.Image = global::SelveLor.Properties.Resources.calbtn;
            this.m_BtnSelectDate.Location = new System.Drawing.Point(426, 6);
            this.m_BtnSelectDate.Name = "m_BtnSelectDate";
            this.m_BtnSelectDate.Size = new System.Drawing.Size(17, 17);
            this.m_BtnSelectDate.TabIndex = 19;
            this.m_BtnSelectDate.UseVisualStyleBackColor = true;
            this.m_BtnSelectDate.Visible = false;
            this.m_BtnSelectDate.Click += new System.EventHandler(this.m_BtnSelectDate_Click);
            // 
            // m_LblSelectDate
            // 
            this.m_LblSelectDate.AutoSize = true;
            this.m_LblSelectDate.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LblSelectDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblSelectDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblSelectDate.Location = new System.Drawing.Point(65, 6);
            this.m_LblSelectDate.Name = "m_LblSelectDate";
            this.m_LblSelectDate.Size = new System.Drawing.Size(69, 13);
            this.m_LblSelectDate.TabIndex = 18;
            this.m_LblSelectDate.Text = "Select Date :";
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelHeader.Controls.Add(this.m_LableAnd);
            this.m_PanelHeader.Controls.Add(this.m_LableIndicatorDateValue);
            this.m_PanelHeader.Controls.Add(this.m_LabelIndicatorDate);
            this.m_PanelHeader.Controls.Add(this.m_LableReportedDateValue);
            this.m_PanelHeader.Controls.Add(this.m_LabelReportedDate);
            this.m_PanelHeader.Controls.Add(this.m_objLabelFormDetails);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 26);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(944, 20);
            this.m_PanelHeader.TabIndex = 11;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_LableAnd
            // 
            this.m_LableAnd.AutoSize = true;
            this.m_LableAnd.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LableAnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LableAnd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LableAnd.Location = new System.Drawing.Point(556, 3);
            this.m_LableAnd.Name = "m_LableAnd";
            this.m_LableAnd.Size = new System.Drawing.Size(28, 13);
            this.m_LableAnd.TabIndex = 27;
            this.m_LableAnd.Text = "and";
            // 
            // m_LableIndicatorDateValue
            // 
            this.m_LableIndicatorDateValue.AutoSize = true;
            this.m_LableIndicatorDateValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LableIndicatorDateValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LableIndicatorDateValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LableIndicatorDateValue.Location = new System.Drawing.Point(472, 3);
            this.m_LableIndicatorDateValue.Name = "m_LableIndicatorDateValue";
            this.m_LableIndicatorDateValue.Size = new System.Drawing.Size(27, 13);
            this.m_LableIndicatorDateValue.TabIndex = 26;
            this.m_LableIndicatorDateValue.Text = "IDV";
            // 
            // m_LabelIndicatorDate
            // 
            this.m_LabelIndicatorDate.AutoSize = true;
            this.m_LabelIndicatorDate.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelIndicatorDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelIndicatorDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelIndicatorDate.Location = new System.Drawing.Point(377, 3);
            this.m_LabelIndicatorDate.Name = "m_LabelIndicatorDate";
            this.m_LabelIndicatorDate.Size = new System.Drawing.Size(20, 13);
            this.m_LabelIndicatorDate.TabIndex = 25;
            this.m_LabelIndicatorDate.Text = "ID";
            // 
            // m_LableReportedDateValue
            // 
            this.m_LableReportedDateValue.AutoSize = true;
            this.m_LableReportedDateValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LableReportedDateValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LableReportedDateValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LableReportedDateValue.Location = new System.Drawing.Point(689, 3);
            this.m_LableReportedDateValue.Name = "m_LableReportedDateValue";
            this.m_LableReportedDateValue.Size = new System.Drawing.Size(30, 13);
            this.m_LableReportedDateValue.TabIndex = 24;
            this.m_LableReportedDateValue.Text = "RDV";
            // 
            // m_LabelReportedDate
            // 
            this.m_LabelReportedDate.AutoSize = true;
            this.m_LabelReportedDate.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelReportedDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelReportedDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelReportedDate.Location = new System.Drawing.Point(594, 3);
            this.m_LabelReportedDate.Name = "m_LabelReportedDate";
            this.m_LabelReportedDate.Size = new System.Drawing.Size(23, 13);
            this.m_LabelReportedDate.TabIndex = 23;
            this.m_LabelReportedDate.Text = "RD";
            // 
            // m_objLabelFormDetails
            // 
            this.m_objLabelFormDetails.AutoSize = true;
            this.m_objLabelFormDetails.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_objLabelFormDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_objLabelFormDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_objLabelFormDetails.Location = new System.Drawing.Point(4, 3);
            this.m_objLabelFormDetails.Name = "m_objLabelFormDetails";
            this.m_objLabelFormDetails.Size = new System.Drawing.Size(0, 13);
            this.m_objLabelFormDetails.TabIndex = 21;
            // 
            // m_BtnZoomOut
            // 
            this.m_BtnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomOut.Location = new System.Drawing.Point(33, 1);
            this.m_BtnZoomOut.Name = "m_BtnZoomOut";
            this.m_BtnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomOut.TabIndex = 17;
            this.m_BtnZoomOut.Text = "A-";
            this.m_BtnZoomOut.UseVisualStyleBackColor = true;
            this.m_BtnZoomOut.Click += new System.EventHandler(this.m_BtnZoomOut_Click);
            // 
            // m_BtnZoomIn
            // 
            this.m_BtnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomIn.Location = new System.Drawing.Point(4, 1);
            this.m_BtnZoomIn.Name = "m_BtnZoomIn";
            this.m_BtnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomIn.TabIndex = 16;
            this.m_BtnZoomIn.Text = "A+";
            this.m_BtnZoomIn.UseVisualStyleBackColor = true;
            this.m_BtnZoomIn.Click += new System.EventHandler(this.m_BtnZoomIn_Click);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripPrintMenuItem,
            this.m_ToolStripPrintPreviewMenuItem,
            this.m_ToolStripScrollBarsMenuItem,
            this.m_ToolStripVisualSettingsMenuItem,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripExportToExcelMenuItem,
            this.m_ToolStripMenuItemWindowOption});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(161, 158);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripPrintMenuItem
            // 
            this.m_ToolStripPrintMenuItem.Name = "m_ToolStripPrintMenuItem";
            this.m_ToolStripPrintMenuItem.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripPrintMenuItem.Text = "Print";
            this.m_ToolStripPrintMenuItem.Click += new System.EventHandler(this.m_ToolStripPrintMenuItem_Click);
            // 
            // m_ToolStripPrintPreviewMenuItem
            // 
            this.m_ToolStripPrintPreviewMenuItem.Name = "m_ToolStripPrintPreviewMenuItem";
            this.m_ToolStripPrintPreviewMenuItem.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripPrintPreviewMenuItem.Text = "Print Preview";
            this.m_ToolStripPrintPreviewMenuItem.Click += new System.EventHandler(this.m_ToolStripPrintPreviewMenuItem_Click);
            // 
            // m_ToolStripScrollBarsMenuItem
            // 
            this.m_ToolStripScrollBarsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripNoneMenuItem,
            this.m_ToolStripHorizontalMenuItem,
            this.m_ToolStripVerticalMenuItem,
            this.m_ToolStripBothMenuItem});
            this.m_ToolStripScrollBarsMenuItem.Name = "m_ToolStripScrollBarsMenuItem";
            this.m_ToolStripScrollBarsMenuItem.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripScrollBarsMenuItem.Text = "Scroll Bars";
            // 
            // m_ToolStripNoneMenuItem
            // 
            this.m_ToolStripNoneMenuItem.Name = "m_ToolStripNoneMenuItem";
            this.m_ToolStripNoneMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripNoneMenuItem.Text = "None";
            this.m_ToolStripNoneMenuItem.Click += new System.EventHandler(this.m_ToolStripNoneMenuItem_Click);
            // 
            // m_ToolStripHorizontalMenuItem
            // 
            this.m_ToolStripHorizontalMenuItem.Name = "m_ToolStripHorizontalMenuItem";
            this.m_ToolStripHorizontalMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripHorizontalMenuItem.Text = "Horizontal";
            this.m_ToolStripHorizontalMenuItem.Click += new System.EventHandler(this.m_ToolStripHorizontalMenuItem_Click);
            // 
            // m_ToolStripVerticalMenuItem
            // 
            this.m_ToolStripVerticalMenuItem.Name = "m_ToolStripVerticalMenuItem";
            this.m_ToolStripVerticalMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripVerticalMenuItem.Text = "Vertical";
            this.m_ToolStripVerticalMenuItem.Click += new System.EventHandler(this.m_ToolStripVerticalMenuItem_Click);
            // 
            // m_ToolStripBothMenuItem
            // 
            this.m_ToolStripBothMenuItem.Name = "m_ToolStripBothMenuItem";
            this.m_ToolStripBothMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripBothMenuItem.Text = "Both";
            this.m_ToolStripBothMenuItem.Click += new System.EventHandler(this.m_ToolStripBothMenuItem_Click);
            // 
            // m_ToolStripVisualSettingsMenuItem
            // 
            this.m_ToolStripVisualSettingsMenuItem.Name = "m_ToolStripVisualSettingsMenuItem";
            this.m_ToolStripVisualSettingsMenuItem.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripVisualSettingsMenuItem.Text = "Visual Settings";
            this.m_ToolStripVisualSettingsMenuItem.Click += new System.EventHandler(this.m_ToolStripVisualSettingsMenuItem_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripHeaderMenuItem,
            this.m_ToolStripTitleMenuItem,
            this.m_ToolStripFloatMenuItem,
            this.m_ToolStripLabelMenuItem});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripHeaderMenuItem
            // 
            this.m_ToolStripHeaderMenuItem.Checked = true;
            this.m_ToolStripHeaderMenuItem.CheckOnClick = true;
            this.m_ToolStripHeaderMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripHeaderMenuItem.Name = "m_ToolStripHeaderMenuItem";
            this.m_ToolStripHeaderMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripHeaderMenuItem.Text = "Header";
            this.m_ToolStripHeaderMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripHeaderMenuItem_CheckedChanged);
            // 
            // m_ToolStripTitleMenuItem
            // 
            this.m_ToolStripTitleMenuItem.Checked = true;
            this.m_ToolStripTitleMenuItem.CheckOnClick = true;
            this.m_ToolStripTitleMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripTitleMenuItem.Name = "m_ToolStripTitleMenuItem";
            this.m_ToolStripTitleMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripTitleMenuItem.Text = "Title";
            this.m_ToolStripTitleMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripTitleMenuItem_CheckedChanged);
            // 
            // m_ToolStripFloatMenuItem
            // 
            this.m_ToolStripFloatMenuItem.CheckOnClick = true;
            this.m_ToolStripFloatMenuItem.Name = "m_ToolStripFloatMenuItem";
            this.m_ToolStripFloatMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripFloatMenuItem.Text = "Float";
            this.m_ToolStripFloatMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripFloatMenuItem_CheckedChanged);
            // 
            // m_ToolStripLabelMenuItem
            // 
            this.m_ToolStripLabelMenuItem.CheckOnClick = true;
            this.m_ToolStripLabelMenuItem.Name = "m_ToolStripLabelMenuItem";
            this.m_ToolStripLabelMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripLabelMenuItem.Text = "Label";
            this.m_ToolStripLabelMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripLabelMenuItem_CheckedChanged);
            // 
            // m_ToolStripExportToExcelMenuItem
            // 
            this.m_ToolStripExportToExcelMenuItem.Name = "m_ToolStripExportToExcelMenuItem";
            this.m_ToolStripExportToExcelMenuItem.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripExportToExcelMenuItem.Text = "Export Excel";
            this.m_ToolStripExportToExcelMenuItem.Click += new System.EventHandler(this.m_ToolStripExportToExcelMenuItem_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_objPanelFooter
            // 
            this.m_objPanelFooter.Controls.Add(this.cTickerPlantLabel1);
            this.m_objPanelFooter.Controls.Add(this.m_RichTextBoxFootNotes);
            this.m_objPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_objPanelFooter.Location = new System.Drawing.Point(0, 300);
            this.m_objPanelFooter.Name = "m_objPanelFooter";
            this.m_objPanelFooter.Size = new System.Drawing.Size(944, 54);
            this.m_objPanelFooter.TabIndex = 11;
            this.m_objPanelFooter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_objPanelFooter_MouseUp);
            // 
            // cTickerPlantLabel1
            // 
            this.cTickerPlantLabel1.AutoSize = true;
            this.cTickerPlantLabel1.BackColor = System.Drawing.SystemColors.Desktop;
            this.cTickerPlantLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cTickerPlantLabel1.Location = new System.Drawing.Point(3, 7);
            this.cTickerPlantLabel1.Name = "cTickerPlantLabel1";
            this.cTickerPlantLabel1.Size = new System.Drawing.Size(0, 13);
            this.cTickerPlantLabel1.TabIndex = 13;
            // 
            // m_RichTextBoxFootNotes
            // 
            this.m_RichTextBoxFootNotes.BackColor = System.Drawing.SystemColors.MenuText;
            this.m_RichTextBoxFootNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxFootNotes.ForeColor = System.Drawing.Color.Transparent;
            this.m_RichTextBoxFootNotes.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxFootNotes.Name = "m_RichTextBoxFootNotes";
            this.m_RichTextBoxFootNotes.ReadOnly = true;
            this.m_RichTextBoxFootNotes.Size = new System.Drawing.Size(944, 54);
            this.m_RichTextBoxFootNotes.TabIndex = 12;
            this.m_RichTextBoxFootNotes.Text = "";
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 73);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(944, 227);
            this.m_dgvGridView.TabIndex = 12;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // CFrmFIIsDerivativeTrades
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 354);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_PanelFIIHeader);
            this.Controls.Add(this.m_TxtBoxLabel);
            this.Controls.Add(this.m_objPanelFooter);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmFIIsDerivativeTrades";
            this.Text = "FIIs Dervative Trades";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmFIIsDerivativeTrades_FormClosed);
            this.Load += new System.EventHandler(this.CFrmFIIsDerivativeTrades_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmFIIsDerivativeTrades_KeyDown);
            this.m_PanelFIIHeader.ResumeLayout(false);
            this.m_PanelFIIHeader.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_objPanelFooter.ResumeLayout(false);
            this.m_objPanelFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelFIIHeader;
        private System.Windows.Forms.Button m_BtnZoomOut;
        private System.Windows.Forms.Button m_BtnZoomIn;
        private CTickerPlantLabel m_LblSelectDate;
        private CTickerPlantButton m_BtnSelectDate;
        private CLorvaDexTextBoxCaps m_TxtBoxSelectedDate;
        private CTickerPlantLabel m_objLabelFormDetails;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripPrintPreviewMenuItem;
        private System.Windows.Forms.Panel m_PanelHeader;
        private CTickerPlantLabel m_LabelReportedDate;
        private CTickerPlantLabel m_LableReportedDateValue;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripPrintMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripVisualSettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripExportToExcelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripScrollBarsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripNoneMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripHorizontalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripVerticalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripBothMenuItem;
        private CTickerPlantButton m_BtnApply;
        private System.Windows.Forms.Panel m_objPanelFooter;
        private System.Windows.Forms.RichTextBox m_RichTextBoxFootNotes;
        private CTickerPlantLabel cTickerPlantLabel1;
        private DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripHeaderMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripTitleMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripFloatMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripLabelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private CTickerPlantDateTimePicker m_DTPSelectDate;
        private CTickerPlantLabel m_LableIndicatorDateValue;
        private CTickerPlantLabel m_LabelIndicatorDate;
        private CTickerPlantLabel m_LableAnd;
        tagInfoFeedRequestStructure m_stRequestStructure;
        CFrmCalender m_objFrmCalender;
        CFrmUISelectFields m_objFrmUISelectFields;
        System.Drawing.Size l_ObjRestoreSize;
        System.Drawing.Point l_objLocation;                        
    }
}
