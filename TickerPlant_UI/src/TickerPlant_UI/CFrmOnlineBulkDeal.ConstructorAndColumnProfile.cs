using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class CFrmOnlineBulkDeal : frmUIBase
    {
        #region Fields
        private m_objFilteredScripPortfolioProcess vn;
        private m_objApplyProfile vo;
        private GetDelEventExpiryListForNearNextFar vr;
        private SendEventBCastRequest vp;
        private SendEventDelBCastRequest vq;
        private m_DelLinked m_delLinked;
        private m_DelUnlinked m_delUnlinked;
        #endregion

        #region //..Declarations..//

        #region Master_Add_Del

        // delegate m_objFilteredScripPortfolioProcess: declared once, in TickerPlant_UI/CFrmOnlineBulkDeal.DelegatesAndColorText.cs (the form 046 fits; this piece repeated it in another form)

        public event m_objFilteredScripPortfolioProcess m_eventFilteredScripPortfolioProcess
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { vn += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { vn -= value; }
        }

        // delegate m_objApplyProfile: declared once, in TickerPlant_UI/CFrmOnlineBulkDeal.DelegatesAndColorText.cs (the form 046 fits; this piece repeated it in another form)

        public event m_objApplyProfile m_eventApplyProfile
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { vo += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { vo -= value; }
        }

        public ArrayList m_ArrReqFilterList = new ArrayList();

        #endregion Master_Add_Del

        private string m_strLastUpdateTime = "";
        private bool m_bAlwaysOnTopFlag = true;
        private string m_strPortFolioFolderPath = "";
        private string m_strPortfolioName = "";

        private string m_strTitle = "Bulk Deals";

        private ToolTip m_objToolTip = new ToolTip();
        private string m_strLTP = "";
        public string m_strFormName = "CFrmOnlineBulkDeal";
        private DataSet m_objDataSet = new DataSet();
        private DataTable m_objDataTable = new DataTable("BULKDEAL");
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        public string m_strFilterSymbol = "";
        public string m_strFilterVolume = "";
        public string m_strFilterLTPLessThan = "";
        public string m_strFilterLTPMoreThan = "";
        public string m_strFilterPercentChangeLessThan = "";
        public string m_strFilterPercentChangeMoreThan = "";
        /// <summary>
        /// -1000 is the starting value of both percent-change thresholds.
        /// </summary>
        private double m_dFilterPercentChangeLessThan = -1000;
        private double m_dFilterPercentChangeMoreThan = -1000;
        public string m_strFilterConfiguration = "";
        private string l_strFilter = "";
        public System.Collections.Hashtable m_objEventBCastHash = new System.Collections.Hashtable();

        #endregion //..Declarations..//

        #region //..UI Properties..//

        public string PortfolioName { get => m_strPortfolioName; set => m_strPortfolioName = value; }

        public bool IsLinkOnlineBulkDeal { get => m_bIsLinkOnlineBulkDeal; set => m_bIsLinkOnlineBulkDeal = value; }

        public static string GetOnlineBulkDealString()
        {
            return "CFrmOnlineBulkDeal";
        }

        #endregion //..UI Properties..//

        #region //..Constructor..//

        public CFrmOnlineBulkDeal()
        {
            InitializeComponent();
            try
            {
                this.SetGridProperties(m_dgvGridView, false);
                this.SetUIChartAndMarketWatchProperties(true, true, true, true);
                // The initial size is recorded here, and so is the grid's starting Y position, so
                // later layout changes can use them as a reference.
                this.Size = new Size(m_nWidth, m_nHeight);
                m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;
                this.m_objSavedWindowSize = this.Size;
                this.m_objEventTrackerConfiguration = new CEventTrackerConfiguration();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "CFrmOnlineBulkDeal()", ex.Message, 3);
            }
        }

        #endregion //..Constructor..//

        #region //..Delegates..//

        public event GetDelEventExpiryListForNearNextFar GetEventExpiryListForNearNextFar
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { vr += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { vr -= value; }
        }

        public event SendEventBCastRequest SendEventBCastRequestEvnt
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { vp += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { vp -= value; }
        }

        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { vq += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { vq -= value; }
        }

        public event m_DelLinked m_eventLinked
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_delLinked += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_delLinked -= value; }
        }

        public event m_DelUnlinked m_eventUnlinked
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_delUnlinked += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_delUnlinked -= value; }
        }

        #endregion //..Delegates..//

        #region //..UI methods..//

        public void SetAttributes()
        {
            try
            {
                StringBuilder sbData = new StringBuilder();

                m_strPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + this.m_strUserFolderName + "\\Portfolio\\Bulk Deal";

                if (PortfolioName != null && PortfolioName != "")
                {
                    this.Tag = m_strTitle + " - " + PortfolioName;
                    this.Text = m_strTitle + " - " + PortfolioName;
                }
                else
                {
                    this.Tag = m_strTitle;
                    this.Text = m_strTitle;
                }

                // A null column profile means the form was opened fresh, so the profile is read
                // from settings. A non-null profile was handed in by a saved workspace, and it is
                // flagged with m_bIsComingFromWorkSpace. That flag is reset to false at the end of
                // this method, so it only holds while SetAttributes runs.
                if (m_objColumnInfo == null)
                {
                    this.m_objColumnInfo = new CUIColumnInfo();
                    this.ReadWebUISettings(this.Name, ref this.m_objColumnInfo);
                }
                else
                {
                    m_bIsComingFromWorkSpace = true;
                }

                // The column profile is applied before the table is created and bound.
                // DataPropertyName then only links up once the DataSource is set further down.
                this.FillFilter();
                this.UpdateColumnProfileInGridView(m_objColumnInfo);
                // Clear empties the rows of the existing tables but keeps the tables. A new table
                // is then added, so calling this method again adds tables while Tables[0], the one
                // that gets bound, stays the first one ever added.
                this.m_objDataSet.Clear();

                // These column names are the DataPropertyName targets for the grid columns.
                // Renaming one here without renaming it in the saved column profiles leaves that
                // grid column unbound.
                DataTable l_objDataTable = new DataTable();
                l_objDataTable.Columns.Add(TERMINAL_COLUMN_SEXCHANGE_SYMBOL);
                l_objDataTable.Columns.Add("sSymbol");
                l_objDataTable.Columns.Add(TERMINAL_COLUMN_SSYMBOL_INFO);
                l_objDataTable.Columns.Add(TERMINAL_COLUMN_BUY_SELL_INDICATOR);
                l_objDataTable.Columns.Add("nLastTradedPrice");
                l_objDataTable.Columns.Add("%Change");
                l_objDataTable.Columns.Add(TERMINAL_COLUMN_NDIFF_VOLUME);
                l_objDataTable.Columns.Add(TERMINAL_COLUMN_NTRADED_VALUE);
                l_objDataTable.Columns.Add("nAverage");
                l_objDataTable.Columns.Add("nContractsTraded");
                l_objDataTable.Columns.Add("Key");
                l_objDataTable.Columns.Add("SymbolForChart");
                l_objDataTable.Columns.Add("SeriesForChart");

                l_objDataTable.Columns.Add("dtDateTime");
                l_objDataTable.Columns.Add("nHighPrice");
                l_objDataTable.Columns.Add("nLowPrice");
                l_objDataTable.Columns.Add("Volume");

                this.FillLTPComboBox();

                this.m_objDataSet.Tables.Add(l_objDataTable);

                m_dgvGridView.DataSource = this.m_objDataSet.Tables[0];

                this.ContextMenuStrip = m_ContextMenuStrip;

                // When workspace visual settings exist, the workspace copy is applied. Otherwise
                // they are read from settings and stored as the workspace copy, so later saves of
                // the workspace include them.
                if (this.VisualSettings != null)
                {
                    CVisualSettingStructure l_objVis = this.m_objVisualSettingWorkSpace;

                    this.SetVisualSetting(l_objVis);
                }
                else
                {
                    this.m_objVisualSetting = new CVisualSettingStructure();
                    this.ReadWebVisualSettings(this.Name, ref this.m_objVisualSetting);
                    this.m_objVisualSettingWorkSpace = m_objVisualSetting;
                    this.SetVisualSetting(m_objVisualSetting);
                }

                // The bulk-deal configuration follows the same rule as the visual settings: reuse
                // the workspace copy if there is one, otherwise read the configuration and keep it
                // as the workspace copy.
                if (this.BulkDealConfig != null)
                {
                    this.m_objBulkDealConfig = this.m_objBulkDealConfigWorkSpace;
                }
                else
                {
                    this.m_objBulkDealConfig = new CBulkDealConfig();
                    this.ReadBulkDealConfigSettings(this.Name, ref this.m_objBulkDealConfig);
                    this.m_objBulkDealConfigWorkSpace = m_objBulkDealConfig;
                }

                this.SetScrollBars(this.ScrollBars);

                this.m_TxtBoxLabel.Text = m_strLabel;
                this.m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                this.m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                this.m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                this.m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                this.AddInBulkDealComboBox();

                // A workspace description overrides the portfolio name set earlier. The window
                // text only changes when the title is visible, but Tag always gets the
                // description, because printing uses Tag for its header.
                if (this.Descr != null && this.Descr != "")
                {
                    if (m_bIsTitileVisible == true)
                    {
                        this.Text = m_strTitle + " - " + Descr;
                    }
                    this.Tag = m_strTitle + " - " + this.Descr;
                    this.PortfolioName = this.Descr;
                    this.m_stFilterCriteria.m_strDescr = this.m_ComboBoxProfiles.Text;
                }
                // m_bInitializeFlag ends up true only if the buy/sell indicator is one of the
                // selected columns. If the profile selects no columns, the loop never runs and the
                // flag keeps its earlier value.
                for (int l_nIndx = 0; l_nIndx < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nIndx++)
                {
                    if (Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[l_nIndx].m_btName) == TERMINAL_COLUMN_BUY_SELL_INDICATOR)
                    {
                        m_bInitializeFlag = true;
                        break;
                    }
                    else
                    {
                        m_bInitializeFlag = false;
                    }
                }
                m_bIsComingFromWorkSpace = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "SetAttributes()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dgvGridView != null)
                {
                    this.m_objVisualSettings = new CFrmUIVisualSettings();
                    this.m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(this.FillSettingStructure());

                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    this.m_objVisualSettings.TopMost = true;
                    this.m_objVisualSettings.ShowDialog();
                    this.m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, 3);
            }
        }

        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                Font font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = font;

                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;

                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

                // Empty label colours and a missing label font fall back to fixed defaults. The
                // fallback font is Tahoma, size 12, style value 1.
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

                // Either a null font name or a size of zero counts as "not set". A Font cannot be
                // built with size zero.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font l_font = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = l_font;
                }
                else
                {
                    Font l_font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_font;
                }
                // Header colours are only changed when the settings hold a non-empty colour.
                // Otherwise the grid's current header colours stay as they are.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The label panel is resized to the text box height after the font changes, so a
                // larger label font is not clipped.
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "SetVisualSetting()", ex.Message, 3);
            }
        }

        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objStructure = new CVisualSettingStructure();
            try
            {
                l_objStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objStructure.m_strFontName = m_dgvGridView.Font.Name;
                // The font name, size and style all come from the grid's Font.
                l_objStructure.m_nFontSize = m_dgvGridView.Font.Size;
                l_objStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objStructure.m_stGridColor = m_dgvGridView.GridColor;
                l_objStructure.m_stColorDownTick = m_DownTickColor;
                l_objStructure.m_stColorUpTick = m_UpTickColor;
                // The current tick colours are saved as the "old" colours before the settings
                // dialog opens, so they can be compared with or restored from the values chosen in
                // the dialog.
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;
                l_objStructure.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objStructure.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                l_objStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FillSettingStructure()", ex.Message, 3);
            }
            return l_objStructure;
        }

        /// <summary>
        /// Unlike SetVisualSetting, this applies header and label colours without checking for
        /// empty values. The settings dialog is expected to supply every field.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;

                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = font;

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;

                // GridColorChange runs after the new tick and row colours are stored, so it
                // repaints with the updated values.
                this.GridColorChange();

                this.m_objVisualSettingWorkSpace = f_objVisualSettings;

                // The dialog is closed from inside its own apply callback. Saving to XML happens
                // only when the caller asks for it.
                this.m_objVisualSettings.Close();

                if (f_bSave == true)
                {
                    this.WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, 3);
            }
        }

        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                this.m_dgvGridView.Columns.Clear();
                // AutoGenerateColumns is switched off before binding so that only the profile's
                // columns appear. Otherwise every DataTable column, including Key and the chart
                // helper columns, would be added automatically.
                this.m_dgvGridView.AutoGenerateColumns = false;
                // Column names come from ASCII bytes in the profile. The decoded name is both the
                // grid column name and its DataPropertyName, so it has to match a DataTable column
                // name exactly, or the column stays empty. Looping up to m_nNoOfSelectedColumns
                // assumes m_objColumnAttr has at least that many entries.
                for (int l_nIndx = 0; l_nIndx < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nIndx++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndx].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndx].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndx].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndx].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndx].m_btName)].Width = (int)f_objColumnInfo.m_objColumnAttr[l_nIndx].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndx].m_btName)].DefaultCellStyle.Alignment =  f_objColumnInfo.m_objColumnAttr[l_nIndx].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndx].m_btName)].HeaderCell.Style.Alignment =  f_objColumnInfo.m_objColumnAttr[l_nIndx].m_Alignment;
                    // Columns[l_nIndx] is looked up by position while the lines above use the
                    // name. The two agree only because Columns was cleared first, so each column's
                    // position equals the loop index.
                    if (m_bIsSortingAllowed == false)
                    {
                        m_dgvGridView.Columns[l_nIndx].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, 3);
            }
        }

        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColInfo = new CUIColumnInfo();
                // The live grid layout is captured first, so that column order and width changes
                // made by the user are kept when the select-fields dialog starts.
                this.FillColumnProfile(this.m_dgvGridView, ref l_objColInfo);
                this.m_objColumnInfo = l_objColInfo;

                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objColumnInfo, this.Name);
                this.m_objFrmUISelectFields = new CFrmUISelectFields(l_objColumnInfo, this.m_objColumnInfo);

                this.m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                this.m_objFrmUISelectFields.TopMost = true;
                this.m_objFrmUISelectFields.ShowDialog();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_MenuItemSelectFields_Click()", ex.Message, 3);
            }
        }

        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColInfo = new CUIColumnInfo();
                this.FillColumnProfile(this.m_dgvGridView, ref l_objColInfo);
                this.m_objColumnInfo = l_objColInfo;

                WriteXmlUISettings(this.Name, this.m_objColumnInfo);
                CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_MenuItemSaveColumnProfile_Click()", ex.Message, 3);
            }
        }

        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The data source is detached before the columns are rebuilt. Clearing and
                // re-adding columns while the grid is still bound would push every column change
                // through the binding. After the rebuild it is bound again to Tables[0], but only
                // if the data set already holds a table.
                m_dgvGridView.DataSource = null;
                this.m_objColumnInfo = f_objColumnInfo;
                this.UpdateColumnProfileInGridView(this.m_objColumnInfo);

                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                {
                    m_bInitializeFlag = true;
                }
                else
                {
                    m_bInitializeFlag = false;
                }

                if (this.m_objDataSet.Tables.Count > 0)
                {
                    // Re-binding fills the new columns with raw values, so zeros come back.
                    // SetZeroToBlank has to run after the bind to blank them again.
                    m_dgvGridView.DataSource = this.m_objDataSet.Tables[0];
                    SetZeroToBlank();
                }
                if (this.Visible)
                {
                    this.SetGridColor();
                }
                // Key, SymbolForChart and SeriesForChart are kept in the table for lookups and
                // charting, not for display. After a field selection they are hidden by name
                // whenever the chosen profile includes them.
                for (int l_nIndx = 0; l_nIndx < m_dgvGridView.Columns.Count; l_nIndx++)
                {
                    if (m_dgvGridView.Columns[l_nIndx].Name == "Key")
                    {
                        m_dgvGridView.Columns[l_nIndx].Visible = false;
                    }
                    if (m_dgvGridView.Columns[l_nIndx].Name == "SymbolForChart")
                    {
                        m_dgvGridView.Columns[l_nIndx].Visible = false;
                    }
                    if (m_dgvGridView.Columns[l_nIndx].Name == "SeriesForChart")
                    {
                        m_dgvGridView.Columns[l_nIndx].Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, 3);
            }
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToDateTime throws on the initial empty m_strLastUpdateTime, so the
                // export only goes ahead once an update time has been recorded. The catch logs the
                // failure.
                SetExcelDataForProcess(m_dgvGridView, "Profile Based - Bulk Deals", "Profile Based - Bulk Deals LUT : " + Convert.ToDateTime(m_strLastUpdateTime).ToString("dd-MMMM-yyyy hh:mm") + " IST");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "exportToExcelToolStripMenuItem_Click()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The form is refreshed before printing, so pending repaints are finished before
                // the grid is captured.
                Refresh();
                //setting the parameters for header and footer
                String l_strHeader = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strHeader);
                //this function is called from the base class
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                String l_strHeader = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strHeader);
                //this function is called from the base class
                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemPrint_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// The filter string always comes back empty. The method returns 0 on success and -1 if an
        /// exception was logged.
        /// </summary>
        private Int16 FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                string l_strFilter = string.Empty;
                f_strFilter = l_strFilter;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, 3);
                return -1;
            }
            return 0;
        }

        private void FillLTPComboBox()
        {
            try
            {
                m_TPComboBoxLTP.Items.Clear();
                m_TPComboBoxLTP.Items.Add(" -SELECT- ");
                m_TPComboBoxLTP.Items.Add("High");
                m_TPComboBoxLTP.Items.Add("Low");
                m_TPComboBoxLTP.Items.Add(TERMINAL_COLUMN_DISPLAY_NAME_HIGH_LOW);
                // Tab index 1 selects High, 2 selects Low and 3 selects the combined High/Low
                // entry. Any other value falls back to the placeholder. The chosen index is copied
                // into the filter criteria, and the text is kept in m_strLTP.
                switch (m_nTabIndex)
                {
                    case 1:
                        m_TPComboBoxLTP.Text = "High";
                        break;

                    case 2:
                        m_TPComboBoxLTP.Text = "Low";
                        break;

                    case 3:
                        m_TPComboBoxLTP.Text = TERMINAL_COLUMN_DISPLAY_NAME_HIGH_LOW;

                        break;

                    default:
                        m_TPComboBoxLTP.Text = " -SELECT- ";
                        break;
                }
                this.m_stFilterCriteria.m_nTabIndex = this.m_nTabIndex;
                m_strLTP = this.m_TPComboBoxLTP.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FillLTPComboBox()", ex.Message, 3);
            }
        }

        /// <summary>
        /// This walks every row and every column of the bound grid, so the cost is rows times
        /// columns each time it runs. It writes through the grid cells, not the DataTable directly,
        /// so it is meant to run after a data source has been bound.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int l_nRowCount = 0; l_nRowCount < m_dgvGridView.Rows.Count; l_nRowCount++)
            {
                for (int l_nColabCount = 0; l_nColabCount < m_dgvGridView.Columns.Count; l_nColabCount++)
                {
                    try
                    {
                        // Any cell whose value converts to a decimal zero is cleared to DBNull so
                        // the grid shows an empty cell instead of "0". Cells that don't convert,
                        // such as symbols, text, or an existing DBNull, throw inside
                        // Convert.ToDecimal. The empty catch swallows that, so only numeric zeros
                        // are touched and the loop carries on with the next cell.
                        if (Convert.ToDecimal(m_dgvGridView.Rows[l_nRowCount].Cells[l_nColabCount].Value) == 0)
                        {
                            m_dgvGridView.Rows[l_nRowCount].Cells[l_nColabCount].Value = DBNull.Value;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }

        #endregion //..UI methods..//
    }
}
