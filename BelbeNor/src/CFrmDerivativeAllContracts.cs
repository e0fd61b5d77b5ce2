/*
 * Lists derivative contracts for the NSE or MCX-SX segment, chosen by the constructor argument, in
 * a grid filtered by a contract-type combo box. FormAndProcessRequest maps the combo text to a
 * message code, fills m_stRequestStructure and starts the async cycle. ProcessFunctionAsync fills
 * the shared m_objDataSet and adds hidden key columns through CreateChartKey. CallBackOnMainThread
 * binds the first table, keeps the last-update stamp for the next request and restarts the refresh
 * timer. Menu handlers read the hidden Key and SymbolForChart cells of the selected row to raise
 * chart, quote and market-watch events, and other handlers keep column profiles, visual settings
 * and zoom.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_UI;
using FennoRel;

namespace BelbeNor
{
    public partial class CFrmDerivativeAllContracts : frmUIBaseAsync
    {
        object m_nLockVar = new object();
        private bool m_bIsFirstTime = false;
        /// <summary>
        /// Filled by ProcessFunctionAsync and read by the UI-thread methods that bind it, and those
        /// methods lock on it. Table 0 holds the contract rows. Table 1, when present, carries
        /// MaxTimeStamp and nMsgTimeStamp in row 0.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        public String m_strFormName = "CFrmDerivativeAllContracts";
        private int m_nCurrentFont = 0;


        /// <summary>
        /// Suffix of the form "   LUT : dd-MMMM-yyyy HH:mm", with " IST" added when the offset is
        /// zero. It is appended to the title, the Tag and the Excel caption, and stays empty until
        /// a response carries nMsgTimeStamp.
        /// </summary>
        String m_strLastUpdateTime = "";
        int m_nSelectedRowIndex = 0;
        string m_strSegmentId = "";
        /// <summary>
        /// Segment of the last row CreateChartKey processed: 3, 4 or 34. The Chart handler switches
        /// on it to prefix the instrument text with NSE or MCX-SX, and any other value leaves that
        /// text empty.
        /// </summary>
        private int m_nSegmentID = 0;
        /// <summary>
        /// Compared against INFOFEED_DERIVATIVE_SEGMENT.NSE and .MCXSE to pick the segment for
        /// requests, combo items, key layout and titles. In most branches, any value other than NSE
        /// is handled as MCX-SX.
        /// </summary>
        short m_nSelectNSEAndMCXSE = 0;
        /// <summary>
        /// Passed unchanged, together with m_strViewType, to fireApplychartevent by the Chart
        /// handler.
        /// </summary>
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        /// <summary>
        /// Scratch list for the market-watch export, filled, sent and cleared within one click.
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();
        private System.Collections.ArrayList m_objArrayKeyCollection = new ArrayList();
        private string m_strTitle = "";
        /// <summary>
        /// Current combo text. FormAndProcessRequest matches it exactly against its case labels, so
        /// it must equal one of the strings FillDerivativesContractsCombo adds.
        /// </summary>
        private string m_strContractType = "";
        /// <summary>
        /// Last MaxTimeStamp returned in table 1, sent as the LastUpdatedTime filter value. -1 is
        /// the reset value, written whenever the contract type changes and when SetAttributes sends
        /// its first request.
        /// </summary>
        private Int64 m_nLastUpdateTime = -1;
        private DataSet m_objDataSetBKP = new DataSet();
        /// <summary>
        /// Built by FormAndProcessRequest and read again by ProcessFunctionAsync, so every field
        /// must be filled before StartAsyncProcess runs.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private CFrmUISelectFields m_objFrmUISelectFields;
        #region Constructor and Resource Clean Up
        /// <summary>
        /// f_nSelectNSEAndMCXSE fixes the segment unless SetAttributes replaces it from
        /// ReportTypeCode during a workspace load. InitializeComponent runs first because every
        /// later line touches designer controls. m_nGridViewStartYLocation and m_objWindowTitleSize
        /// are then recorded from the freshly laid-out grid and form.
        /// </summary>
        public CFrmDerivativeAllContracts(Int16 f_nSelectNSEAndMCXSE)
        {
            InitializeComponent();
            m_nSelectNSEAndMCXSE = f_nSelectNSEAndMCXSE;
            this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
            base.SetGridProperties(m_dgvGridView, false);
            base.SetUIChartAndMarketWatchProperties(true, true, true, true);
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_objWindowTitleSize = this.Size;
        }



        #endregion

        #region General Functions

        /// <summary>
        /// Method to retun the Name of the Screen
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            return "CFrmDerivativeAllContracts";
        }

        /// <summary>
        /// Method to Show Float window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            // Checking stores the docked location and clears MdiParent before
            // FloatChildWindow(true), so the location can be put back later. Unchecking restores
            // that location and leaves the rest to FloatChildWindow(false). SetAttributes sets
            // Checked from m_bIsFloatWindow, which runs this handler only when the value differs
            // from the designer default of unchecked.
            if (m_ToolStripMenuItemFloat.Checked)
            {
                m_objDockLocation = this.Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);

            }
            else
            {
                this.Location = m_objDockLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        /// <summary>
        /// Method to hide and UnHide Title 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the title copies Tag back into Text, so Tag must be set first. SetAttributes
            // gives it a default and each response updates it. Hiding clears Text and the control
            // box, which removes the caption bar, then resets Size to m_objWindowTitleSize,
            // captured at Load and each time the context menu opens.
            if (m_ToolStripMenuItemTitle.Checked == true)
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
                this.Size = m_objWindowTitleSize;
            }
        }

        /// <summary>
        /// Method to Show and UnHide panel Header
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles the strip holding the zoom buttons and the contract combo, and keeps
            // m_bIsHeaderVisible in step so SetAttributes can read it back into the menu check.
            if (m_ToolStripMenuItemHeader.Checked == true)
            {
                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }

        #endregion

        #region Web

        /// <summary>
        /// Method to create the data structure for web call and send the request 
        /// </summary>
        public void FormAndProcessRequest()
        {
            // NSE uses segment 4 with NSE_FAO, and every other selection falls to segment 34 with
            // MCX_SE_FAO. The same test picks which switch below maps m_strContractType to a
            // message code and a title.
            int SegmentID = 0;
            int nInstrumentType = 0;

            if (m_nSelectNSEAndMCXSE == System.Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                SegmentID = 4;
                nInstrumentType = System.Convert.ToInt16(CNSEConstants.InfoFeedNSEInstrumentTypes.NSE_FAO);
            }
            else
            {
                SegmentID = 34;
                nInstrumentType = System.Convert.ToInt16(CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.MCX_SE_FAO);
            }

            m_stRequestStructure = new tagInfoFeedRequestStructure();
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;
            m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_ALL_CONTRACTS);
            // Default message code. If m_strContractType matches no case, as when it is still
            // empty, the request asks for all contracts and m_strTitle keeps whatever it held
            // before.
            if (m_nSelectNSEAndMCXSE == System.Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                switch (m_strContractType)
                {
                    case "All Contracts":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_ALL_CONTRACTS);
                        m_strTitle = "All Contracts";
                        break;
                    case "NIFTY BANK Futures":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_NIFTY_BANK_FUTURES);
                        m_strTitle = "NIFTY BANK Futures";
                        break;
                    case "NIFTY BANK Options":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_NIFTY_BANK_OPTIONS);
                        m_strTitle = "NIFTY BANK Options";
                        break;
                    case "NIFTY 100 Futures":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_NIFTY_100_FUTURES);
                        m_strTitle = "NIFTY 100 Futures";
                        break;
                    case "NIFTY 100 Options":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_NIFTY_100_OPTIONS);
                        m_strTitle = "NIFTY 100 Options";
                        break;
                    case "NIFTY NEXT 50 Futures":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_NIFTY_NEXT50_FUTURES);
                        m_strTitle = "NIFTY NEXT 50 Futures";
                        break;
                    case "NIFTY NEXT 50 Options":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_NIFTY_NEXT50_OPTIONS);
                        m_strTitle = "NIFTY NEXT 50 Options";
                        break;
                    case "NIFTY IT Futures":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_NIFTY_IT_FUTURES);
                        m_strTitle = "NIFTY IT Futures";
                        break;
                    case "NIFTY IT Options":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_NIFTY_IT_OPTIONS);
                        m_strTitle = "NIFTY IT Options";
                        break;
                    case "NIFTY 50 Futures":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_NIFTY50_FUTURES);
                        m_strTitle = "NIFTY 50 Futures";
                        break;
                    case "NIFTY 50 Options":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_NIFTY50_OPTIONS);
                        m_strTitle = "NIFTY 50 Options";
                        break;
                    case "Stock Futures":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_STOCK_FUTURES);
                        m_strTitle = "Stock Futures";
                        break;
                    case "Stock Options":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_STOCK_OPTIONS);
                        m_strTitle = "Stock Options";
                        break;
                    case "NIFTY MIDCAP 50 Futures":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_NIFTY_MIDCAP50_FUTURES);
                        m_strTitle = "NIFTY MIDCAP 50 Futures";
                        break;
                    case "NIFTY MIDCAP 50 Options":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_NIFTY_MIDCAP50_OPTIONS);
                        m_strTitle = "NIFTY MIDCAP 50 Options";
                        break;
                    case "Mini NIFTY Futures":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_MINI_NIFTY_FUTURES);
                        m_strTitle = "Mini NIFTY Futures";
                        break;
                    case "Mini NIFTY Options":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_MINI_NIFTY_OPTIONS);
                        m_strTitle = "Mini NIFTY Options";
                        break;
                }
            }
            else
            {
                switch (m_strContractType)
                {
                    case "All Contracts":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_ALL_CONTRACTS);
                        m_strTitle = "All Contracts";
                        break;
                    case "SX40 Futures":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_MCXSX40_FUTURES);
                        m_strTitle = "SX40 Futures";
                        break;
                    case "SX40 Options":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.DERIVATIVES_MCXSX40_OPTIONS);
                        m_strTitle = "SX40 Options";
                        break;
                }
            }
            // The resolved title is copied into the shared filter criteria, next to the report
            // type code that SetAttributes stores there.
            m_stFilterCriteria.m_strIndexName = m_strTitle;
            m_stRequestStructure.l_nSegmentId = SegmentID;
            m_stRequestStructure.l_nInstrumentType = nInstrumentType;
            // Builds the ASCII filter "|R=15|T=t|", where R and T are the short values of
            // Filter_ReportType and Filter_LastUpdatedTime and t is m_nLastUpdateTime. After a
            // combo change t is -1, so the string ends "=-1|". After a response, t carries the
            // MaxTimeStamp from table 1.
            m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes('|'.ToString() + (short)CUICommon.FilterTypeFields.Filter_ReportType + "=" + 15 + '|'.ToString() + (short)CUICommon.FilterTypeFields.Filter_LastUpdatedTime + "=" + m_nLastUpdateTime + '|'.ToString());
            // All fields above must be set before this call, because ProcessFunctionAsync reads
            // m_stRequestStructure itself rather than the argument passed here.
            ProcessWebRequest(this, m_stRequestStructure);
        }

        /// <summary>
        /// Method to call our base class ProcessWebRequest
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
          
            try
            {
                // Hides the three helper columns that CreateChartKey adds before the async call
                // starts. These columns appear in the grid only if the active column profile lists
                // them, since column auto-generation is off.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
                StartAsyncProcess();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region .. Data Grid Events..

        private void m_dgvGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        #endregion

        #region Refresh

        /// <summary>
        /// Method to set up the refresh timer
        /// </summary>
        private void StartRefreshTimer()
        {
            // Only wires the handler and sets the interval. The timer itself is started by
            // VisibleChanged and by CallBackOnMainThread. This method is called only from
            // SetAttributes, and each call adds one more Tick subscription.
            m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
            // 90000 ms gives a 90-second gap between refreshes. The gap is counted from the end of
            // the previous callback, because the tick stops the timer and the callback starts it
            // again.
            m_objRefreshTimer.Interval = System.Convert.ToInt32(90000L);
        }

        /// <summary>
        /// Method to refresh the data when the timer elapses
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps further ticks from sending requests while this one is still in
            // flight.
            m_objRefreshTimer.Stop();
            FormAndProcessRequest();
        }
        #endregion

        #region Column Profile

        /// <summary>
        /// Method to update ColumnProfie In GridView
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the grid columns from scratch, in profile order. With AutoGenerateColumns
            // off, a table bound later shows only these columns, each tied by DataPropertyName to
            // the table column of the same name.
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;
            // Only the first m_nNoOfSelectedColumns attributes are used. Names and display names
            // are decoded from ASCII byte arrays, and the name also serves as the column key for
            // the lookups that follow.
            for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
            {
                m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
            }
        }

        /// <summary>
        /// Method to open select filed form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            // Snapshots the grid's current columns into m_objColumnInfo and loads the default
            // profile for this form Name, then shows the chooser modally. Changes come back
            // through m_objFrmUISelectFields_m_eventApplySelectFields, and the dialog is disposed
            // after ShowDialog returns.
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = objColumnInfo;
            CUIColumnInfo objDefaultColumnInfo = new CUIColumnInfo();
            ReturnDefaultProfile(ref objDefaultColumnInfo, this.Name);
            m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultColumnInfo, m_objColumnInfo);
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();

        }

        /// <summary>
        /// Method to Save the Settings of the column profile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            // Reads the current layout, including widths and order, with FillColumnProfile and
            // writes it to the XML settings under this form's Name.
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = objColumnInfo;
            WriteXmlUISettings(this.Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // Applies the chooser's result: the grid is rebuilt from the new profile and rebound
            // to the cached table, so no new request is sent.
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            // Rebinding happens only when table 0 has rows. Otherwise the grid keeps the empty
            // column set just built.
            if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
            {
                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
            }
            if (m_dgvGridView.Columns.Contains("Key") == true)
            {
                m_dgvGridView.Columns["Key"].Visible = false;
            }
            if (m_dgvGridView.Columns.Contains("SymbolForChart") == true)
            {
                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
            }
            if (m_dgvGridView.Columns.Contains("SeriesForChart") == true)
            {
                m_dgvGridView.Columns["SeriesForChart"].Visible = false;
            }
            // Rebuilds the title and Tag from the cached second table, so the last-update suffix
            // survives the column change. The timestamp conversion and offset are the same as in
            // CallBackOnMainThread.
            if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
            {
                if (m_objDataSet.Tables.Count > 1)
                {
                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                        {
                            if(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                            {
                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                            if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                            {
                                m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                            }
                            if (IsTitleVisible)
                            {
                                if (m_nSelectNSEAndMCXSE == System.Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                                {
                                    this.Text = "Derivatives -  NSE " + m_strTitle + m_strLastUpdateTime;
                                }
                                else
                                {
                                    this.Text = "Derivatives -  MCX-SX " + m_strTitle + m_strLastUpdateTime;
                                }
                            }
                            if (m_nSelectNSEAndMCXSE == System.Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                            {
                                this.Tag = "Derivatives -  NSE " + m_strTitle + m_strLastUpdateTime;
                            }
                            else
                            {
                                this.Tag = "Derivatives -  MCX_SX " + m_strTitle + m_strLastUpdateTime;
                            }
                            
                        }
                      }
                    }
                }
            }
            
        }

      #endregion

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hands the grid to the base CSV export with m_strTitle and a caption path that ends
            // in the last-update suffix. Only the segment name differs between the two branches.
            if (m_nSelectNSEAndMCXSE == System.Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                base.OpenExcelForCsvvString(this.m_dgvGridView, this, m_strTitle, "Derivatives>>Most Active Contracts>> NSE " + m_strTitle + ">>" + m_strLastUpdateTime, "");
            }
            else
            {
                base.OpenExcelForCsvvString(this.m_dgvGridView, this, m_strTitle, "Derivatives>>Most Active Contracts>> MCX-SX " + m_strTitle + ">>" + m_strLastUpdateTime, "");
            }
             
        }

        #region Visual Settings

        /// <summary>
        /// Method to show the Visual settings form
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // Opens the settings dialog. Its apply event calls
            // m_objVisualSettings_SetNewVisualSettings, which closes the dialog, and the dialog is
            // disposed once ShowDialog returns.
            if (m_dgvGridView != null)
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                // FillSettingStructure seeds the dialog with the look currently on screen rather
                // than with a stored structure.
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());

                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            }
        }

        /// <summary>
        /// Applies stored settings at load time. Unlike the apply handler, it falls back to
        /// terminal defaults when the label colours are empty. It uses Tahoma 12 bold when the
        /// label font name is null or its size is 0, and it leaves header colours unchanged when
        /// they are empty.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            // Only the grid's own Font is set here. DefaultCellStyle.Font, which the zoom buttons
            // change, keeps its current value.
            Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = objFont;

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
                Font objLblFont = new Font("Tahoma", 12f, FontStyle.Bold);
                m_TxtBoxLabel.Font = objLblFont;
            }
            else
            {
                Font objLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = objLblFont;
            }
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
            // The label panel is resized to the text box after the font change, so a larger label
            // font is not clipped.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        /// <summary>
        /// Reads the current look back out of the controls. Font name and style come from the grid
        /// Font, but the size comes from DefaultCellStyle.Font, so the dialog shows any zoom level
        /// set with the A+ and A- buttons.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSettingWorkSpace = new CVisualSettingStructure();

            objVisualSettingWorkSpace.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            objVisualSettingWorkSpace.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            objVisualSettingWorkSpace.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            objVisualSettingWorkSpace.m_strFontName = m_dgvGridView.Font.Name;
            objVisualSettingWorkSpace.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            objVisualSettingWorkSpace.m_nFontStyle = m_dgvGridView.Font.Style;
            objVisualSettingWorkSpace.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            objVisualSettingWorkSpace.m_stGridColor = m_dgvGridView.GridColor;
            objVisualSettingWorkSpace.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            objVisualSettingWorkSpace.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            objVisualSettingWorkSpace.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            objVisualSettingWorkSpace.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            objVisualSettingWorkSpace.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            objVisualSettingWorkSpace.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            objVisualSettingWorkSpace.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            return objVisualSettingWorkSpace;
        }


        /// <summary>
        /// Method to set new visual setting after apply button in the visual setting form is clicked
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Applies the dialog's choices with no empty-value fallbacks. The same font goes into
            // the grid Font, the cell style and the header style, so zooming and later settings
            // start from one size.
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = objFont;
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
            // Stored as the workspace copy, which the label LostFocus handler and the zoom buttons
            // read and update.
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            // Closes the dialog from inside its own event. m_ToolStripMenuItemVisualSettings_Click
            // disposes it once ShowDialog returns.
            m_objVisualSettings.Close();
            // Settings are written to XML under the form Name only when the dialog asks for a
            // save.
            if (f_bSave)
            {
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
        }

        #endregion

        #region Event Methods

        /// <summary>
        /// Method to print the Preview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // Refresh repaints the form before the preview. Tag supplies both the title and the
            // caption, so it must be non-null, as SetAttributes makes it.
            this.Refresh();
            string strCaption = this.Tag.ToString();
            SetPrinterParameters(m_dgvGridView,this.Tag.ToString(), strCaption);
            PrintPreview();
            
        }

        /// <summary>
        /// Method to print Document
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            // Uses the same parameters as the preview but sends the page straight to the printer.
            string strCaption = this.Tag.ToString();
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strCaption);
            Print();
        }

        #endregion

        #region Events

        private void CFrmDerivativeAllContracts_Load(object sender, EventArgs e)
        {
            try
            {
                // m_bIsFormLoad tells the VisibleChanged handler to skip its request on the first
                // show, because SetAttributes, called from here, already sends one.
                m_bIsFormLoad = true;
                m_objWindowTitleSize = Size;
                // SetAttributes is not called here while a workspace load is pending. It is public
                // and reads CheckWorkSpaceLoad itself. A maximised workspace window instead takes
                // its default size and location as the target for a later restore.
                if (!base.CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Cleared so that later SetAttributes calls skip the ReportTypeCode override meant
                // for workspace loads.
                base.CheckWorkSpaceLoad = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Method to close form when pressed escape button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmDerivativeAllContracts_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so these keys reach the form before the grid or the label.
                // Escape closes the form. Ctrl with either the keypad or the main-row plus or
                // minus key reuses the zoom button handlers.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if ((e.Control && (e.KeyCode == Keys.Add)) || (e.Control && (e.KeyCode == Keys.Oemplus)))//ctrl+plus
                {

                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && (e.KeyCode == Keys.Subtract)) || (e.Control && (e.KeyCode == Keys.OemMinus)))//ctrl+minus
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeAllContracts", "CFrmDerivativeAllContracts_KeyDown()", ex.Message, System.Convert.ToInt16(CCommonConstants.LogTypes.Exception));
            }
        }

        /// <summary>
        /// Method to handle Settings while closing the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CFrmDerivativeAllContracts_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timer keeps a tick from sending a request after the form is closed.
            m_objRefreshTimer.Stop();            
        }
        /// <summary>
        /// Method to increase the size of the text in the Grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            // The cell font size is rounded to an integer and raised by 2 only while it is at most
            // 20, so the largest size reached is 22. For example, 8.25 rounds to 8 and becomes 10.
            // Name and style come from the grid Font, and the new size is copied into the
            // workspace settings when they exist.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// Method to decrease the size of the text in the Grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            // Lowers the rounded size by 2 only while it is at least 10. So 10 becomes 8, which is
            // the floor for even sizes, while 9 stays at 9.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }
        /// <summary>
        /// To Enable Or Disable export To Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs when the menu opens, and also directly from the right-click handler with null
            // arguments, which it never reads. Export Excel is enabled only when the
            // futures-and-options Excel download privilege is granted, the grid has rows and more
            // than three columns, and CUIFunctions.ExportToExcel is true.
            if (0 == CUIFunctions.IsUserPrivilegesAllowed(System.Convert.ToInt16(CCommonConstants.SystemSettingsMasterGroups.FUTURES_AND_OPTIONS),
                                                      System.Convert.ToInt16(CCommonConstants.FutureAndOptionsGroup.FUTURES_AND_OPTIONS_GROUP_EXCEL_DOWNLOAD)))
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (m_dgvGridView.RowCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if ((m_dgvGridView.RowCount > 0) & (m_dgvGridView.ColumnCount > 3))
                    {
                        if (CUIFunctions.ExportToExcel == true)
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = true;

                        }
                        else
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
            }
            // The size recorded here is the one the Title handler restores when the caption is
            // hidden.
            m_objWindowTitleSize = Size;
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Writes the new width into m_objColumnInfo at the column's display position. This
            // relies on the profile being kept in display order, which ColumnDisplayIndexChanged
            // refreshes after every reorder.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }


        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            // A click on the header strip or the grid brings this child window to the front.
            this.BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }
      #endregion
 

        #region Scroll Bars

        /// <summary>
        /// Method to set scroll bars
        /// </summary>
        /// <param name="f_objScrollBar"></param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            // Applies the choice to the grid and stores it in the base ScrollBars property. All
            // four submenu items are cleared before the match is checked, so exactly one stays
            // checked.
            m_dgvGridView.ScrollBars = f_objScrollBar;            
            foreach (ToolStripMenuItem objSubMenu in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                objSubMenu.Checked = false;

            }
            base.ScrollBars = f_objScrollBar;
            switch (f_objScrollBar)
            {
                case ScrollBars.Both:
                    m_ToolStripMenuItemScrollBarBoth.Checked = true;
                    break;
                
                case ScrollBars.None:
                    m_ToolStripMenuItemScrollBarNone.Checked = true;
                    break;
                case ScrollBars.Horizontal:
                    m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                    break;
                case ScrollBars.Vertical:
                    m_ToolStripMenuItemScrollBarVertical.Checked = true;
                    break;
                
            }
        }

       
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Method to set Scroll bar none
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        /// <summary>
        /// Method to set Scroll bar Horizontal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        /// <summary>
        /// Method to set Scroll bar Vertical
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        /// <summary>
        /// Method to set Scroll bar both
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Reads the full profile back from the grid after a column move, so later width
                // updates write to the right entry. Errors are logged rather than thrown.
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeAllContracts", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, System.Convert.ToInt16(CCommonConstants.LogTypes.Exception));
            }
        }
       
        /// <summary>
        /// Method to decleare the Filter object varaible and  variable to be used in web
        /// </summary>
        public void SetAttributes()
        {
            // Prepares the form: column profile, context menu, timer, menu checks, label, visual
            // settings and segment. Then it fills the combo and sends the first request.
            // UpdateColumnProfileInGridView runs before any request, so binding uses the profile's
            // columns. Tag is set before the Title check can copy it into Text.
            m_bIsFirstTime = true;
            // Default caption used by printing, the title toggle and the Excel path until the
            // first response replaces it with segment, title and last-update time.
            this.Tag = "Derivatives - All Contracts";
            // A profile already set from outside is kept. Only a missing one is read from the web
            // UI settings for this form Name.
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(this.Name, ref m_objColumnInfo);   
            }
            UpdateColumnProfileInGridView(m_objColumnInfo);
            this.ContextMenuStrip = m_ContextMenuStrip;
            StartRefreshTimer();
            // Setting Checked raises each CheckedChanged handler when the value differs from the
            // designer default, and those handlers apply header, title, float and label
            // visibility.
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            
            // When the base VisualSettings property is set, the existing workspace copy is
            // applied. Otherwise settings are read for this form Name and kept as the workspace
            // copy, which the label LostFocus handler needs.
            if (VisualSettings != null)
            {
                CVisualSettingStructure objVisualSetting = m_objVisualSettingWorkSpace;
                SetVisualSetting(objVisualSetting);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            // During a workspace load, the saved ReportTypeCode replaces the constructor's choice:
            // 2 stays 2 and any other value becomes 1. The result is then written into the filter
            // criteria.
            if (CheckWorkSpaceLoad)
            {
                if (ReportTypeCode == 2)
                {
                    m_nSelectNSEAndMCXSE = 2;
                }
                else
                {
                    m_nSelectNSEAndMCXSE = 1;
                }
            }
            m_stFilterCriteria.m_nReportTypeCode = m_nSelectNSEAndMCXSE;
            // A return of 0 means the segment privilege is held and the combo was filled. The
            // stamp is reset before the first request. A return of -1 means no request is sent.
            if (FillDerivativesContractsCombo() == 0)
            {
                m_nLastUpdateTime = -1;
                FormAndProcessRequest();
            }
            // Re-applies the base ScrollBars value, so the grid and the submenu checks match the
            // saved setting.
            SetScrollBars(ScrollBars);
            m_bIsFirstTime = false;
        }






        private void CreateChartKey()
        {
            try
            {
                // Runs only from ProcessFunctionAsync and takes the same lock again, which a
                // thread already holding it may do. For each row of table 0 it builds a Key
                // through the segment's CreateKey and fills SymbolForChart and SeriesForChart. It
                // also blanks option types of XX and every numeric zero. Any exception ends the
                // pass silently, and rows already handled keep their changes.
                lock (m_objDataSet)
                {
                    int nSegmentId = 0;
                    int nInstrumentType = 0;
                    int nTokenNumber = 0;
                    double nStrikePrice = 0;
                    string strKey = "";
                    int nExpirydate = 0;
                    string strOptionType = "";
                    string strExpiryDateValue = "";
                    int nUnderLayingToken = 0;
                    string InstrumentName = "";
                    string Symbol = "";
                    string strCompanyName = "";

                    m_objArrayKeyCollection.Clear();

                    // The three helper columns are added untyped, which makes them string columns,
                    // and only when table 0 has rows. An empty table passes through unchanged.
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }
                        if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }
                        if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                        }
                        string strPreOpenGlobalKey = "";
                        for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                            {
                                Symbol = m_objDataSet.Tables[0].Rows[i]["sSymbol"].ToString();
                                m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = Symbol;
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("sCompanyName"))
                            {
                                strCompanyName = m_objDataSet.Tables[0].Rows[i]["sCompanyName"].ToString();
                            }

                            strPreOpenGlobalKey = Symbol;
                            if (Symbol.Equals(strPreOpenGlobalKey) || strCompanyName.Equals(strPreOpenGlobalKey))
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("nSegmentId"))
                                {
                                    m_strSegmentId = m_objDataSet.Tables[0].Rows[i]["nSegmentId"].ToString();
                                    int.TryParse(m_strSegmentId, out nSegmentId);
                                    // A non-numeric value such as "NSE" parses as 0 and is then
                                    // matched by the text comparisons below.
                                    if (m_strSegmentId == "BSE" || nSegmentId == 3)
                                    {
                                        nSegmentId = 3;
                                    }
                                    else if (m_strSegmentId == "NSE" || nSegmentId == 4)
                                    {
                                        nSegmentId = 4;
                                    }
                                    else if (m_strSegmentId == "MCX-SX" || nSegmentId == 34)
                                    {
                                        nSegmentId = 34;
                                    }
                                    m_nSegmentID = nSegmentId;
                                }
                                // nFTCode is preferred as the token number, with TPILCode as the
                                // fallback.
                                if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                                {
                                    nTokenNumber = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nFTCode"]);
                                }
                                else if (m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
                                {
                                    nTokenNumber = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["TPILCode"]);
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentName"))
                                {
                                    InstrumentName = m_objDataSet.Tables[0].Rows[i]["sInstrumentName"].ToString();
                                }
                                // For the key, the strike is scaled by 100 and then converted to
                                // int. For example, 1250.5 becomes 125050. A null or missing
                                // strike gives 0, which selects the expiry-only series text below.
                                if (m_objDataSet.Tables[0].Columns.Contains("nStrikePrice"))
                                {
                                    if (Convert.IsDBNull(m_objDataSet.Tables[0].Rows[i]["nStrikePrice"]))
                                    {
                                        nStrikePrice = 0;
                                    }
                                    else
                                    {
                                        double dStrickPrice = Convert.ToDouble(m_objDataSet.Tables[0].Rows[i]["nStrikePrice"]);
                                        nStrikePrice = dStrickPrice * 100;
                                    }
                                }
                                else
                                {
                                    nStrikePrice = 0;
                                }
                                // sExpiryDate must hold a number here. A non-numeric value throws
                                // and ends the whole pass through the outer catch.
                                if (m_objDataSet.Tables[0].Columns.Contains("sExpiryDate"))
                                {
                                    nExpirydate = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["sExpiryDate"]);
                                }
                                else
                                {
                                    nExpirydate = 0;
                                }
                                // A missing sOptionType column is treated as "XX". That is the
                                // same marker blanked from the grid below and treated by the Chart
                                // handler as no option.
                                if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                                {
                                    strOptionType = m_objDataSet.Tables[0].Rows[i]["sOptionType"].ToString();
                                }
                                else
                                {
                                    strOptionType = "XX";
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sExpiryDateValue"))
                                {
                                    strExpiryDateValue = m_objDataSet.Tables[0].Rows[i]["sExpiryDateValue"].ToString();
                                }

                                // The underlying identifier is read only for MCX-SX, because only
                                // that segment's CreateKey takes it. NSE keys take the instrument
                                // name instead.
                                if (m_nSelectNSEAndMCXSE == System.Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.MCXSE))
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains("nUnderlyingUniqueIdentifier"))
                                    {
                                        nUnderLayingToken = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nUnderlyingUniqueIdentifier"]);

                                    }
                                }

                                string strSeries = "";

                                if (m_objDataSet.Tables[0].Columns.Contains("Series"))
                                {
                                    strSeries = m_objDataSet.Tables[0].Rows[i]["Series"].ToString();
                                    m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSeries;
                                }
                                // Segment 4 builds an NSE touchline key and 34 an MCX-SX key,
                                // while rows of any other segment, such as 3, get no Key. A
                                // CreateKey result of -1 returns at once, so this row and all
                                // later rows get no key and no zero blanking.
                                if (nSegmentId == 4)
                                {
                                    nInstrumentType = (int)CCommonConstants.InfoFeedInstrumentType.NSE_TOUCHLINE_REQUEST;
                                    if (-1 == CNSEFAOTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nTokenNumber, Encoding.ASCII.GetBytes(InstrumentName), nExpirydate, Convert.ToInt32(nStrikePrice), Encoding.ASCII.GetBytes(strOptionType), ref strKey)) return;
                                    m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                    // Options get a series text made of the expiry value, the
                                    // strike with two decimals and the trimmed option type. For
                                    // example, a strike of 1250.5 with CE gives "<expiry> 1250.50
                                    // CE". Futures, with a zero strike or XX, get the expiry value
                                    // alone.
                                    if (nStrikePrice != 0 && strOptionType != "XX")
                                    {
                                        double dStrickPrice = Convert.ToDouble(m_objDataSet.Tables[0].Rows[i]["nStrikePrice"]);
                                        m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strExpiryDateValue + " " + dStrickPrice.ToString("0.00") + " " + strOptionType.Trim();
                                    }
                                    else
                                    {
                                        m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strExpiryDateValue;
                                    }

                                }
                                else if (nSegmentId == 34)
                                {
                                    // Works like the NSE branch, but the MCX-SX key takes the
                                    // underlying identifier and passes the option type before
                                    // expiry and strike.
                                    nInstrumentType = (int)CCommonConstants.InfoFeedInstrumentType.EXT_REQUEST;
                                    if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nTokenNumber, nUnderLayingToken, Encoding.ASCII.GetBytes(strOptionType), nExpirydate, Convert.ToInt32(nStrikePrice), ref strKey)) return;
                                    m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                    if (nStrikePrice != 0 && strOptionType != "XX")
                                    {
                                        double dStrickPrice = Convert.ToDouble(m_objDataSet.Tables[0].Rows[i]["nStrikePrice"]);
                                        m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strExpiryDateValue + " " + dStrickPrice.ToString("0.00") + " " + strOptionType.Trim();
                                    }
                                    else
                                    {
                                        m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strExpiryDateValue;
                                    }

                                }
                            }
                            // Runs after the key is built. XX or xx option types are set to null
                            // so the grid shows a blank cell.
                            if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                            {
                                if (System.Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sOptionType"]) == "XX" || System.Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sOptionType"]) == "xx")
                                {
                                    m_objDataSet.Tables[0].Rows[i]["sOptionType"] = System.DBNull.Value;
                                }
                            }
                            // Every cell that converts to a decimal zero becomes DBNull, so zero
                            // values display blank. Cells that cannot convert throw inside the
                            // inner try and are left alone. This step must stay after key
                            // building, because Convert.ToInt32 on a nulled sExpiryDate would
                            // throw.
                            for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[i][j] = System.DBNull.Value;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }
        #endregion

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the heading strip and keeps m_bIsLabelVisible in step, so
            // SetAttributes can read it back.
            if (m_ToolStripMenuItemLabel.Checked == true)
            {
                m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // Restores the label colours from the workspace visual settings after editing.
            // m_objVisualSettingWorkSpace must already be set, which SetAttributes takes care of.
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // On a click, the placeholder text is selected so that typing replaces it, and the box
            // switches to menu colours while it is being edited.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE")//check for default text
                m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Keeps m_strLabel equal to the text, and SetAttributes writes m_strLabel back into
            // the box.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the body panel, which ends the edit and triggers LostFocus. Any
            // other key clears the placeholder before the character arrives. The comparison is
            // exact, so only the exact placeholder text is cleared.
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE")
                m_TxtBoxLabel.Text = "";
        }

        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            // Needs rows and more than three columns. The instrument description is rebuilt from
            // the selected row's Key, split on '|'. The field positions used below match the
            // argument order of each segment's CreateKey call in CreateChartKey.
            if (!((m_dgvGridView.RowCount > 0) & (m_dgvGridView.ColumnCount > 3)))
            {
                return;
            }
            string strExchange = "";
            string m_strKey = "";
            string m_strSymbol = "";
            string m_strInstrument = "";
            int nExpiryDate = 0;
            string strOptionType = "";
            string strExpiryDateValue = "";
            string strStrikePrice = "";
            double dStrikePrice = 0;

            if (m_dgvGridView.SelectedCells.Count > 0)
            {

                // Only the row of the first selected cell is used. A right click selects the cell
                // under the pointer before the menu opens.
                int nRow = m_dgvGridView.SelectedCells[0].RowIndex;

                try
                {
                    if (m_dgvGridView.Rows[nRow].Cells["Key"].Value != null)
                    {
                        m_strKey = m_dgvGridView.Rows[nRow].Cells["Key"].Value.ToString();
                    }
                    if (m_dgvGridView.Rows[nRow].Cells["SymbolForChart"].Value != null)
                    {
                        m_strSymbol = m_dgvGridView.Rows[nRow].Cells["SymbolForChart"].Value.ToString();
                    }
                    string[] split = m_strKey.Split(new Char[] { '|' });
                    // MCX-SX keys hold the option type at 4, the expiry in seconds at 5 and the
                    // strike times 100 at 6. The expiry seconds are added to the 1970 base in the
                    // code and shown as ddMMMyyyy in upper case.
                    if (m_nSelectNSEAndMCXSE == System.Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.MCXSE))
                    {
                        strExpiryDateValue = split[5].ToString();
                        strOptionType = System.Convert.ToString(split[4]);
                        if (split[6] != null && split[6] != "")
                        {
                            // Dividing by 100 undoes the scaling in CreateChartKey, so a stored
                            // 125050 shows as 1250.50.
                            dStrikePrice = System.Convert.ToDouble(split[6]) / 100;
                        }
                        if (strExpiryDateValue != "" || strExpiryDateValue != null)
                        {
                            nExpiryDate = System.Convert.ToInt32(strExpiryDateValue);
                            DateTime objSeriesDate = System.Convert.ToDateTime("01/01/1970");
                            objSeriesDate = objSeriesDate.AddSeconds(nExpiryDate);
                            strExpiryDateValue = objSeriesDate.Date.ToString("ddMMMyyyy").ToUpper();
                        }
                    }
                    else if (m_nSelectNSEAndMCXSE == System.Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                    {
                        // NSE keys hold the expiry at 4, the strike at 5 and the option type at 6.
                        // Their expiry seconds are added to the 1980 base used here rather than
                        // 1970.
                        strExpiryDateValue = split[4].ToString();
                        strOptionType = System.Convert.ToString(split[6]);
                        if (split[5] != null && split[5] != "")
                        {
                            dStrikePrice = System.Convert.ToDouble(split[5]) / 100;
                        }
                        if (strExpiryDateValue != "" || strExpiryDateValue != null)
                        {
                            nExpiryDate = System.Convert.ToInt32(strExpiryDateValue);
                            DateTime objSeriesDate = System.Convert.ToDateTime("01/01/1980");
                            objSeriesDate = objSeriesDate.AddSeconds(nExpiryDate);
                            strExpiryDateValue = objSeriesDate.Date.ToString("ddMMMyyyy").ToUpper();
                        }
                    }
                    strStrikePrice = dStrikePrice.ToString("0.00");
                }
                catch (Exception)
                { 
                }
                // Any parsing failure above is swallowed, and the description is built from
                // whatever was read. m_nSegmentID comes from the last row CreateChartKey
                // processed: 4 adds the NSE prefix and 34 the MCX-SX prefix. A future, with option
                // type XX, leaves out strike and option type.
                switch (m_nSegmentID)
                {
                    case 4:
                        strExchange = "NSE";
                        if (strOptionType != "XX" && strStrikePrice != "")
                        {
                            m_strInstrument = strExchange + " " + m_strSymbol.Trim() + " " + strExpiryDateValue + " " + strStrikePrice + " " + strOptionType;
                        }
                        else
                        {
                            m_strInstrument = strExchange + " " + m_strSymbol.Trim() + " " + strExpiryDateValue;
                        }
                        break;
                    case 34:
                        strExchange = "MCX-SX";
                        if (strOptionType != "XX" && strStrikePrice != "")
                        {
                            m_strInstrument = strExchange + " " + m_strSymbol.Trim() + " " + strExpiryDateValue + " " + strStrikePrice + " " + strOptionType;
                        }
                        else
                        {
                            m_strInstrument = strExchange + " " + m_strSymbol.Trim() + " " + strExpiryDateValue;
                        }
                        break;
                }
            }
            // Raised even when nothing is selected, in which case the key and instrument are empty
            // strings.
            fireApplychartevent(m_nMsgType, m_strViewType, m_strKey, m_strInstrument);
        }

        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            // Collects each distinct Key from every grid row, not only the selected ones, and rows
            // with a null Key add a single null entry. InsertMsgCode can change the list by
            // reference before the base event sends it. Clearing the list afterwards keeps entries
            // from carrying over to the next export.
            if (!(m_dgvGridView.RowCount > 0))
            {
                return;
            }
            m_objKeyArrayList.Clear();
            for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
            {
                if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells["Key"].Value))
                {
                    m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells["Key"].Value);
                }
            }
            CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
            base.fireEventExportToMarketWatch(m_objKeyArrayList);
            m_objKeyArrayList.Clear();
        }

        /// <summary>
        /// selecting the correct row on dgv right click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Recomputes the Export Excel state on every right click, in addition to the
                // Opening handler.
                m_ContextMenuStrip_Opening(null, null);
                DataGridView.HitTestInfo hitTest = m_dgvGridView.HitTest(e.X, e.Y);
                if (hitTest.RowIndex >= 0 && hitTest.ColumnIndex >= 0)
                {
                    // A right click selects the cell under the pointer so the menu actions read
                    // that row. Row header clicks, with column -1, are skipped.
                    m_dgvGridView[hitTest.ColumnIndex, hitTest.RowIndex].Selected = true;
                }
            }
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag with the left button is passed to the base grid handler. The grid has
            // AllowDrop turned on.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                m_DgvControl_MouseMove(sender, e);
            }
        }

        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            // Takes the Key of the first selected cell's row and returns without raising an event
            // when the key is empty. Segment 0 is passed along with the key.
            if (!((m_dgvGridView.RowCount > 0) & (m_dgvGridView.ColumnCount > 3)))
            {
                return;
            }
            int nSegmentID = 0;           
            string strKey = "";

            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int nRow = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    strKey = m_dgvGridView.Rows[nRow].Cells["Key"].Value.ToString();
                }
            }
            if (strKey == "" || strKey == null)
            {
                return;
            }
            AttachGetQuoteEvent(this, strKey, nSegmentID);
        }
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            if (!((m_dgvGridView.RowCount > 0) & (m_dgvGridView.ColumnCount > 3)))
            {
                return;
            }
            int nSegmentID = 0;
            string strKey = "";

            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int nRow = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    strKey = m_dgvGridView.Rows[nRow].Cells["Key"].Value.ToString();
                }
            }
            if (strKey == "" || strKey == null)
            {
                return;
            }
            // Uses the same selection rule as Get Quote but raises the time-and-sales event
            // instead.
            AttachTimeAndSalesEvent(strKey, nSegmentID);
        }
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Copy and Cut pass this form to base events and log any error.
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeAllContracts", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, System.Convert.ToInt16(CCommonConstants.LogTypes.Exception));
            }
        }
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeAllContracts", "m_ToolStripMenuItemCutObject_Click()", ex.Message, System.Convert.ToInt16(CCommonConstants.LogTypes.Exception));
            }
        }


        private int FillDerivativesContractsCombo()
        {
            // Checks the segment's privilege before adding anything. Without it, the combo stays
            // empty, -1 is returned and SetAttributes sends no request. The item strings must
            // match the case labels in FormAndProcessRequest exactly. NSE gets 17 items and MCX-SX
            // gets 3.
            if (m_nSelectNSEAndMCXSE == System.Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
            {
                if (0 == CUIFunctions.IsUserPrivilegesAllowed(System.Convert.ToInt16(CCommonConstants.SystemSettingsMasterGroups.NSE_DERIVATIVES),
                                                      System.Convert.ToInt16(CCommonConstants.NSEDerivativesGroup.NSE_DERIVATIVES_ALL_CONTRACTS)))
                {
                    return -1;
                }
                m_ComboBoxDerContracts.Items.Add("All Contracts");
                m_ComboBoxDerContracts.Items.Add("NIFTY 50 Futures");
                m_ComboBoxDerContracts.Items.Add("NIFTY 50 Options");
                m_ComboBoxDerContracts.Items.Add("NIFTY NEXT 50 Futures");
                m_ComboBoxDerContracts.Items.Add("NIFTY NEXT 50 Options");
                m_ComboBoxDerContracts.Items.Add("NIFTY IT Futures");
                m_ComboBoxDerContracts.Items.Add("NIFTY IT Options");
                m_ComboBoxDerContracts.Items.Add("NIFTY BANK Futures");
                m_ComboBoxDerContracts.Items.Add("NIFTY BANK Options");
                m_ComboBoxDerContracts.Items.Add("NIFTY 100 Futures");
                m_ComboBoxDerContracts.Items.Add("NIFTY 100 Options");
                m_ComboBoxDerContracts.Items.Add("Stock Futures");
                m_ComboBoxDerContracts.Items.Add("Stock Options");
                m_ComboBoxDerContracts.Items.Add("NIFTY MIDCAP 50 Futures");
                m_ComboBoxDerContracts.Items.Add("NIFTY MIDCAP 50 Options");
                m_ComboBoxDerContracts.Items.Add("Mini NIFTY Futures");
                m_ComboBoxDerContracts.Items.Add("Mini NIFTY Options");
            }
            else
            {
                if (0 == CUIFunctions.IsUserPrivilegesAllowed(System.Convert.ToInt16(CCommonConstants.SystemSettingsMasterGroups.MCX_SX),
                                     System.Convert.ToInt16(CCommonConstants.MCXSXGroup.MCX_TURNOVER)))
                {
                    return -1;
                }
                m_ComboBoxDerContracts.Items.Add("All Contracts");
                m_ComboBoxDerContracts.Items.Add("SX40 Futures");
                m_ComboBoxDerContracts.Items.Add("SX40 Options");
            }
            // A saved IndexName is selected by its text. Otherwise the first item, All Contracts,
            // is chosen.
            if (IndexName != null && IndexName != "")
            {
                m_ComboBoxDerContracts.Text = IndexName;
            }
            else
            {
                m_ComboBoxDerContracts.SelectedIndex = 0;
            }
            return 0;
        }

        private void m_ComboBoxDerContracts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen text and resets the stamp, so the new contract type is requested
            // without the previous MaxTimeStamp.
            m_strContractType = m_ComboBoxDerContracts.Text;
            m_nLastUpdateTime = -1;
            FormAndProcessRequest();
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {

            // Minimising sets m_bMinimize and clears m_bMaximize. The Window Option menu that
            // holds these items is hidden when the form is built.
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;

        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // Clears the minimised flag, marks the window as maximised and calls the base
            // Maximise.
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }

        }
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // After a workspace load, the first Restore returns the window to its default size and
            // location and clears the flag. Otherwise, a minimised window that is not maximised
            // gets maximised, and a maximised one returns to m_objRestoreSize and m_objLocation.
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        public override void ProcessFunctionAsync()
        {
            // Holds the data-set lock while RaiseBaseEvent fills m_objDataSet for
            // m_stRequestStructure and CreateChartKey adds keys, so the UI callback cannot bind
            // half-processed rows. Key building is skipped when no table comes back.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this,  m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet.Tables.Count > 0)
                {
                    CreateChartKey();
                }
            }
        }

        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                            // Binds table 0 whenever any table exists, even one with no rows, then
                            // hides the helper columns that the profile may include.
                            m_dgvGridView.DataSource =  m_objDataSet.Tables[0];

                            if (m_dgvGridView.Columns.Contains("Key") == true)
                            {
                                m_dgvGridView.Columns["Key"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SymbolForChart") == true)
                            {
                                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SeriesForChart") == true)
                            {
                                m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                            }
                        // Row 0 of table 1 carries MaxTimeStamp, kept as the next request's
                        // LastUpdatedTime, and nMsgTimeStamp, which becomes the last-update
                        // suffix.
                        if (m_objDataSet.Tables.Count > 1)
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                                {
                                    m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                }
                                if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                {
                                    if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]!=null && m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                    {
                                    // nMsgTimeStamp is shifted by LORVADEX_TIME_ZONE_OFFSET
                                    // seconds. " IST" is appended only when that offset is zero,
                                    // meaning the time is shown unshifted.
                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                    m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                    {
                                        m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                    }
                                    // Text changes only while the caption is visible, but Tag is
                                    // always updated, so printing and the Title toggle see the
                                    // latest caption.
                                    if (IsTitleVisible)
                                    {
                                        if (m_nSelectNSEAndMCXSE == System.Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                                        {
                                            this.Text = "Derivatives  NSE " + m_strTitle + m_strLastUpdateTime;
                                        }
                                        else
                                        {
                                            this.Text = "Derivatives   MCX-SX " + m_strTitle + m_strLastUpdateTime;
                                        }
                                    }
                                    if (m_nSelectNSEAndMCXSE == System.Convert.ToInt16(CCommonConstants.INFOFEED_DERIVATIVE_SEGMENT.NSE))
                                    {
                                        this.Tag = "Derivatives  NSE " + m_strTitle + m_strLastUpdateTime;
                                    }
                                    else
                                    {
                                        this.Tag = "Derivatives  MCX-SX " + m_strTitle + m_strLastUpdateTime;
                                    }
                                
                                }

                                }
                            }
                        }
                    }
                    else
                    {
                        // With no table returned, the grid keeps its previous source and only the
                        // helper columns are hidden again.
                        if (m_dgvGridView.Columns.Contains("Key") == true)
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SymbolForChart") == true)
                        {
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SeriesForChart") == true)
                        {
                            m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                        }
                    }
                    // The timer is restarted only at the end of a callback, and the tick handler
                    // stops it before requesting. This keeps at most one refresh in flight. If an
                    // exception occurs before this line, the catch logs it and restarts the timer.
                    m_objRefreshTimer.Start();
        }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDerivativeAllContracts", "CallBackOnMainThread()", ex.Message, System.Convert.ToInt16(CCommonConstants.LogTypes.Exception));
                m_objRefreshTimer.Start();
            }
        }

        private void CFrmDerivativeAllContracts_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Becoming visible sends a request and starts the timer, except on the first show
                // after Load, which SetAttributes already handled. Hiding stops the timer, so a
                // hidden window sends no requests.
                if (this.Visible == true)
                {
                    if (m_bIsFormLoad == false)
                    {
                        FormAndProcessRequest();
                        m_objRefreshTimer.Start();
                    }

                }
                else
                {
                    m_objRefreshTimer.Stop();
                }
                // Cleared after the first visibility change, so every later show refreshes at
                // once.
                m_bIsFormLoad = false;
            }
            catch (Exception)
            {

            }
        }

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Typed characters search the sSymbol column of the grid, and any failure is
                // ignored.
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, "sSymbol");
            }
            catch (Exception)
            {

            }
        }
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
        }

    }

}
