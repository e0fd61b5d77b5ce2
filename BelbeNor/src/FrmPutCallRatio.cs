/*
 * Shows put/call ratio figures for one derivatives segment in a grid, fetching snapshots through
 * the asynchronous base form and refreshing them on a 90-second timer. Load calls SetAttributes,
 * which restores column and visual settings and fills the Exchange, Group By and Based On combos;
 * their change handlers call FormAndProcessRequest, which builds the request structure and a
 * pipe-delimited filter string. ProcessFunctionAsync fills m_objDataSet while holding a Monitor
 * lock on it, and CallBackOnMainThread binds it to the grid, keeps a copy in m_objDataSetBKP,
 * stores the last event number and restarts the timer. Double-clicking a Description cell in
 * Underlying mode switches briefly to operation code 4 to fetch a detail dataset and show it in a
 * modal dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Text;
using System.Threading;

using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using System.ComponentModel;


namespace BelbeNor
{
    public partial class FrmPutCallRatio : frmUIBaseAsync
    {
        /// <summary>
        /// Passed as the source name to most CErrorLog.WriteLog calls; several handlers pass the
        /// literal "FrmPutCallRatio" instead.
        /// </summary>
        public string m_strFormName = "FrmPutCallRatio";
        /// <summary>
        /// Base text for the window caption and Tag. CallBackOnMainThread appends the last-update
        /// suffix, and the Excel export passes it as the export title.
        /// </summary>
        public string m_strTitle = "Derivatives - Put Call Ratio";

        /// <summary>  
        /// Stores various structures
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Picks the header option key in FillFilterCriteria by comparing against the
        /// CUIConstants.CALL_PUT_REPORT_* values. The group-by handlers set 1, 2 or 3, and
        /// CellDoubleClick sets 4 only while it fetches the detail. FormAndProcessRequest fills the
        /// request structure declared above and sends it through the detail path when this is 4.
        /// </summary>
        public int m_nOperationCode = 0;

        /// <summary>  
        ///DataView Object
        /// </summary>
        public DataView m_objDataView = new DataView();

        /// <summary>
        /// Created anew on each Select Fields click and disposed once ShowDialog returns; its apply
        /// event rebuilds the grid columns.
        /// </summary>
        CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>  
        ///ContextMenuStrip
        /// </summary>
        ContextMenuStrip m_ContextMenuStrip;

        /// <summary>  
        ///MENU
        /// </summary>
        ToolStripMenuItem m_ToolStripMenuItemPrint;
        ToolStripMenuItem m_ToolStripMenuItemPrintPreView;
        ToolStripMenuItem m_ToolStripMenuItemSelectField;
        ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        ToolStripMenuItem m_ToolStripMenuItemScrollBarsNone;
        ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        ToolStripMenuItem m_ToolStripMenuItemScrollBarsVertical;
        ToolStripMenuItem m_ToolStripMenuItemScrollBarsBoth;
        ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        ToolStripMenuItem m_ToolStripMenuItemShowHide;
        ToolStripMenuItem m_ToolStripMenuItemHeader;
        ToolStripMenuItem m_ToolStripMenuItemTitle;
        ToolStripMenuItem m_ToolStripMenuItemFloat;
        ToolStripMenuItem m_ToolStripMenuItemLabel;
        ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        ToolStripMenuItem m_ToolStripMenuItemClose;
        ToolStripMenuItem m_ToolStripMenuItemMinimize;
        ToolStripMenuItem m_ToolStripMenuItemMaximize;
        ToolStripMenuItem m_ToolStripMenuItemRestore;
        ToolStripMenuItem m_ToolStripMenuItemManageObject;
        ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        ToolStripMenuItem m_ToolStripMenuItemCutObject;

        /// <summary>  
        /// Text Box 
        /// </summary>
        TextBox m_TxtBoxHeading;

        /// <summary>
        /// Panel
        /// </summary>
        Panel m_PanelHeader;

        /// <summary>
        /// Controls
        /// </summary>
        CTickerPlantButton m_BtnZoomOut;
        CTickerPlantButton m_BtnZoomIn;
        CTickerPlantLabel m_LblExchange;
        /// <summary>
        /// FormAndProcessRequest compares this combo's text with "NSE" and "MCX-SX" to choose the
        /// segment and instrument type of the request.
        /// </summary>
        CTickerPlantComboBox m_ComboBoxExchange;
        CTickerPlantLabel m_LblGroupBY;
        CTickerPlantComboBox m_ComboGroupBy;

        /// <summary>
        /// Panel
        /// </summary>
        Panel m_PanelContainerPanelForGrid;

        /// <summary>
        /// Controls
        /// </summary>
        DataGridViewControl m_DgvGridView;
        CTickerPlantLabel m_LblBasedOn;
        /// <summary>
        /// Index 0 is Volume and 1 is OI. The selected index is sent as the
        /// FILTER_CRITERIA_PUTCALL_BY value, and Select Fields uses the text to hide the other
        /// basis's columns.
        /// </summary>
        CTickerPlantComboBox m_ComboBasedOn;
        /// <summary>
        /// GetKeyCollection returns the values of this table as strings; the keys are ignored.
        /// </summary>
        public Hashtable m_objEventBCastHash = new Hashtable();

        bool l_bFirstMouseClick = false;
        /// <summary>
        /// Grid cell font size in whole points after a zoom or a visual-settings apply. While it is
        /// 0, CellPainting uses the grid font size for TOTAL rows.
        /// </summary>
        public int m_nCurrentFont = 0;
        /// <summary>
        /// Empty, or the "   LUT : " suffix with the formatted message time that
        /// CallBackOnMainThread appends to the caption, Tag and export title.
        /// </summary>
        private string m_strLastUpdateTime = "";

        /// <summary>
        /// Table 0 holds the grid rows and table 1 the MaxTimeStamp and nMsgTimeStamp values. The
        /// object currently held here also serves as the Monitor lock that the worker and the UI
        /// callback share.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Filled synchronously by RaiseBaseEvent when operation code 4 is active, then handed to
        /// FrmPutCallRatioDetail.
        /// </summary>
        DataSet m_objDataSetPutCallRatioDetail=new DataSet();

        /// <summary>
        /// Read from the double-clicked row and sent as the SESSION_ID value of the detail filter;
        /// the grouped requests send 0 instead.
        /// </summary>
        int m_nFTCode = 0;

        private bool m_bIsFirstTime = false;
        /// <summary>
        /// Sent as the FILTER_CRITERIA_EVENT_NO value. The combo handlers and the double-click set
        /// it to -1, and each response replaces it with table 1's MaxTimeStamp, so timer refreshes
        /// carry the last value seen.
        /// </summary>
        long m_nLastUpdateTime = -1;
        /// <summary>
        /// Copy of m_objDataSet taken on the UI thread just before table 0 is bound to the grid.
        /// The double-click and cell-painting handlers index it by grid row, so their rows match
        /// what was bound at that callback.
        /// </summary>
        DataSet m_objDataSetBKP = new DataSet();

        /// <summary>
        /// Holds designer components such as the context menu; Dispose releases them.
        /// </summary>
        private IContainer components = null;


        #region constructor
        /// <summary>
        /// Builds the controls and sizes the form from the base width and height. It applies the
        /// shared grid properties and records the grid's top Y and the title size. No data is
        /// requested until Load or visibility changes.
        /// </summary>
        public FrmPutCallRatio()
        {
            InitializeComponent();
            Size = new Size(m_nWidth, m_nHeight);

            SetGridProperties(m_DgvGridView, false);
            m_nGridViewStartYLocation = m_DgvGridView.Location.Y;
           
            m_objWindowTitleSize = Size;                      
        }
        #endregion

        #region Load Form
            /// <summary>
            /// Load handler. On a normal open it runs SetAttributes. During a workspace restore the
            /// settings are assumed to be in place already, and for a maximized window the restore
            /// size and location are reset to the defaults. It also raises m_bIsFormLoad, which
            /// makes FrmPutCallRatio_VisibleChanged skip its own request on the first show.
            /// </summary>
            private void CFrmPutCallRatio_Load(object sender, EventArgs e)
            {
                try
                {
                    m_bIsFormLoad = true;
                    if (!CheckWorkSpaceLoad)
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

                    // Cleared after load so that later combo changes call ResetFilterCriteria;
                    // while it was set, they kept the restored filter values.
                    CheckWorkSpaceLoad = false;
                }
                catch (Exception exp)
                {
                    CErrorLog.WriteLog(m_strFormName, "CFrmPutCallRatio_Load()", exp.Message, 1);
                }
            }
        #endregion

        #region setAttributes
        /// <summary>
        /// Order matters: columns are built before the visual settings, the menu check states are
        /// set before the heading text, and the combos come last. Selecting combo items raises
        /// their SelectedIndexChanged handlers, and those send the first request. If no exchange is
        /// permitted, it returns before the other combos are filled and before the timer handler is
        /// wired.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                string strCaption = m_TxtBoxHeading.Text.ToUpper();
                Tag = m_strTitle;
                // With no saved column profile, one is read from the UI settings stored under the
                // form's Name.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(base.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);

                // A non-null base VisualSettings means a workspace supplied the look, so the
                // workspace copy is applied. Otherwise the settings are read from storage and also
                // kept as the workspace copy for later saves.
                if (base.VisualSettings != null)
                {
                    CVisualSettingStructure objVisualSetting1 = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSetting1);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    
                    ReadWebVisualSettings(Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // Assigning Checked raises the CheckedChanged handlers only when the value
                // differs; those handlers then show or hide the header panel, caption, float state
                // and label to match the stored flags.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // The heading's TextChanged handler writes the text straight back into m_strLabel.
                m_TxtBoxHeading.Text  =m_strLabel;
                
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                // A -1 result means the user holds rights to neither segment. The grid then stays
                // empty, and the refresh timer is never given its Tick handler.
                if (FillExchangeComboBox() == -1)
                {
                    return;
                }
                // Group-by items are added only when the exchange text is NSE or MCX-SX, so this
                // must follow the exchange fill.
                FillComboGroupBy();
                FillComboBasedOn();
                SetScrollBars(ScrollBars);

                // Only wires the timer here; the timer is started by FormAndProcessRequest and by
                // CallBackOnMainThread.
                StartRefreshTimer();
                return;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", exp.Message, 1);
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from a profile. AutoGenerateColumns is turned off so binding a
        /// DataTable adds no extra columns. Each stored ASCII name becomes both the column Name and
        /// its DataPropertyName, so a profile entry named nPCRatio binds to the DataTable column
        /// nPCRatio. The stored display name becomes the header text.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_DgvGridView.Columns.Clear();
                m_DgvGridView.AutoGenerateColumns = false;
                // Only the first m_nNoOfSelectedColumns entries of m_objColumnAttr are used, so
                // the array must hold at least that many.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_DgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));

                    m_DgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);

                    m_DgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    
                    // The cell and header alignment both come from the same profile value, so
                    // headers line up with their data.
                    m_DgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_DgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    PerformLayout();
                }
                // Row headers are hidden, so column index 0 is the first data column. The
                // double-click and mouse-move handlers rely on that.
                m_DgvGridView.RowHeadersVisible = false;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", exp.Message, 1);
            }
        }
        /// <summary>
        /// Applies stored settings at load time. The even colour sets both the row background and
        /// the empty grid area. Header colours are applied only when set, and an empty label colour
        /// falls back to the terminal defaults.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_DgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_DgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_DgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_DgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_DgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_DgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_DgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                Font newFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

               m_DgvGridView.Font = newFont;

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_DgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_DgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                   m_TxtBoxHeading.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxHeading.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxHeading.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxHeading.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                // A missing label font name or a zero size falls back to Tahoma 12 point; style
                // value 1 is FontStyle.Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font LblFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                  
                    m_TxtBoxHeading.Font = LblFont;
                }
                else
                {
                    Font LblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                   
                    m_TxtBoxHeading.Font = LblFont;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatio", "SetVisualSetting()", exp.Message, 3);
            }
        }
        /// <summary>
        /// Sets the interval to 90000 ms (90 seconds) and adds the Tick handler without starting
        /// the timer. Each call adds one more handler.
        /// </summary>
        private void StartRefreshTimer()
        {
            m_objRefreshTimer.Tick += new System.EventHandler(m_objRefreshTimer_Tick);                    
            m_objRefreshTimer.Interval = Convert.ToInt32(90000L);
        }
        /// <summary>
        /// Stops the timer first so no tick arrives while a request is in progress.
        /// FormAndProcessRequest starts it again, and so does CallBackOnMainThread once data
        /// arrives.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", exp.Message, 3);
            }
        }
        /// <summary>
        /// Adds the NSE_FO entry when the user has the DEPTH right for it, and the MCX_SX entry
        /// when right 4 is allowed for that segment. nDefaultItem records which entry, if any,
        /// equals m_strPreferredExchange. A saved ExchangeName takes priority, then the preferred
        /// exchange, then index 0. Returns -1 when nothing was added or on an exception, and 0
        /// otherwise.
        /// </summary>
        private short FillExchangeComboBox()
        {
            try
            {
                m_ComboBoxExchange.Items.Clear();
                short nDefaultItem = -1;
                string strExchange = "";
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((short)TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.NSE_FO, (int)CUIConstants.TickerPlantRights.DEPTH))
                {
                    strExchange = CCommonFunctions.GetStringForSegment((short)TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.NSE_FO);
                    m_ComboBoxExchange.Items.Add(strExchange);
                    // Example: if both segments are allowed and the preferred exchange equals the
                    // MCX_SX segment string, nDefaultItem ends up as the MCX_SX id and that entry
                    // is selected below.
                    if (strExchange.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nDefaultItem = (short)TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.NSE_FO;
                    }
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((short)CCommonConstants.InfoFeedSegmentId.MCX_SX, 4))
                {
                    strExchange = CCommonFunctions.GetStringForSegment((short)TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.MCX_SX);
                    m_ComboBoxExchange.Items.Add(strExchange);
                    if (strExchange.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nDefaultItem = (short)TickerPlant_Common.CCommonConstants.InfoFeedSegmentId.MCX_SX;
                    }
                }
                if (!(m_ComboBoxExchange.Items.Count > 0))
                {
                    return -1;
                }
                // An exchange name restored from a workspace wins over the preferred exchange.
                if (ExchangeName != "" && ExchangeName != null)
                {
                    m_ComboBoxExchange.Text = ExchangeName;
                }
                else
                {
                    // When nothing matched the preferred exchange, index 0 is selected only if no
                    // group-by value was saved; otherwise no item is selected here.
                    if (nDefaultItem == -1)
                    {
                        if (m_strGroupBy == null)
                        {
                            m_ComboBoxExchange.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        if (m_strPreferredExchange.CompareTo("") == 0)
                        {
                            m_ComboBoxExchange.SelectedIndex = 0;
                        }
                        else
                        {
                            m_ComboBoxExchange.Text = m_strPreferredExchange;
                        }
                    }
                }                
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", exp.Message, 3);
                return -1;
            }
            return 0;
        }
        private void m_ComboGroupBy_SelectedIndexChanged(object sender, EventArgs e)
        {}
        /// <summary>
        /// Offers Underlying, Expiry Date and Instrument for either supported exchange. It selects
        /// the saved group-by text if there is one, or else the first item. Setting a selection
        /// raises m_ComboGroupBy_SelectedIndexChanged_1, which sends a request.
        /// </summary>
        private int FillComboGroupBy()
        {
            try
            {
                if (m_ComboBoxExchange.Text == "NSE" || m_ComboBoxExchange.Text=="MCX-SX")
                {
                    m_ComboGroupBy.Items.Add("Underlying");
                    m_ComboGroupBy.Items.Add("Expiry Date");
                    m_ComboGroupBy.Items.Add("Instrument");
                    if (m_strGroupBy == null)
                    {
                        m_ComboGroupBy.SelectedIndex = 0;
                    }
                    else
                    {
                        m_ComboGroupBy.Text = m_strGroupBy;
                    }
                    if (!(m_ComboBoxExchange.Items.Count > 0))
                    {
                        return -1;
                    }
                    // Assigning Text that matches no item leaves SelectedIndex at -1, so the first
                    // item is forced.
                    if (m_ComboGroupBy.SelectedIndex == -1)
                    {
                        m_ComboGroupBy.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillComboGroupBy()", exp.Message, 3);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// The item order fixes the index sent as PUTCALL_BY: 0 for Volume and 1 for OI. A stored
        /// InsurerTypeCode above -1 overrides the default; it must be 0 or 1, or setting
        /// SelectedIndex throws and -1 is returned.
        /// </summary>
        private int FillComboBasedOn()
        {
            try
            {
                m_ComboBasedOn.Items.Clear();
                m_ComboBasedOn.Items.Add("Volume");
                m_ComboBasedOn.Items.Add("OI");
              
                if (!(m_ComboBasedOn.Items.Count > 0)) return -1;
                if (m_ComboBasedOn.SelectedIndex == -1) m_ComboBasedOn.SelectedIndex = 0;

                if (InsurerTypeCode > -1)
                {
                    m_ComboBasedOn.SelectedIndex = InsurerTypeCode;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillComboBasedOn()", exp.Message, 3);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Builds and sends one request. NSE maps to segment NSE_FO with instrument type FUTURE,
        /// and MCX-SX maps to MCX_SX with INDEX; any other text leaves the previous values in the
        /// structure. The message code is the same for every mode. Operation code 4 goes through
        /// the synchronous detail path, and every other code through the asynchronous grid path.
        /// </summary>
        private void FormAndProcessRequest()
        {
            try
            {
                int nSegmentId = 0;
                int nInstrumentType = 0;
                string strFilter = "";

                string strDetail = m_ComboBoxExchange.Text;

                if (strDetail == "NSE")
                {
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.NSE_FO);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(CNSEConstants.InfoFeedNSEInstrumentTypes.FUTURE);
                }
                else if (strDetail == "MCX-SX")
                {
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.MCX_SX);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.INDEX);
                }

              
                    
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.PUTCALL_DETAIL_SNAP_REQ);

                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                // A -1 result returns before anything is sent and before the timer restarts.
                if (FillFilterCriteria(ref strFilter) == -1)
                {
                    return;
                }

                // The filter string travels as ASCII bytes, so every key and value must be plain
                // ASCII.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilter);

                // Code 4 fills m_objDataSetPutCallRatioDetail before this call returns, and
                // CellDoubleClick relies on that before it opens the detail dialog.
                if (m_nOperationCode==4)
                {
                    ProcessWebRequestForPutCallRequestDetail(this, m_stRequestStructure);
                }
                else
                {
                    ProcessWebRequest(this, m_stRequestStructure);
                }


                // Restarted here as well as in CallBackOnMainThread; for the detail path this is
                // the only restart.
                m_objRefreshTimer.Start();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", exp.Message, 3);
            }
        }
      
        /// <summary>
        /// Builds a pipe-delimited list of key=value pairs. The header key depends on the mode and
        /// its value is the operation code, and SESSION_ID is 0 except in detail mode, where it is
        /// m_nFTCode. Then come PUTCALL_BY when a basis is chosen and, always, EVENT_NO. Example
        /// with keys H, S, P and E: Underlying, Volume, first request gives "|H=1|S=0|P=0|E=-1|".
        /// An unmatched code leaves only "P=0|E=-1|".
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
               
                string strFilterCriteria = "";

                if (m_nOperationCode == CUIConstants.CALL_PUT_REPORT_UNDERLYING)
                {
                    strFilterCriteria = "|" + Convert.ToString((int)WebServiceConstant.InfoFeedFilterCriteria.FILTER_CRITERIA_HEADER_OPTION) + "=" + m_nOperationCode + "|" + Convert.ToString((int)TickerPlant_Common.CCommonConstants.InfoFeedFilterCriteria.FILTER_CRITERIA_SESSION_ID) + "=0|";
                }
                else if (m_nOperationCode == CUIConstants.CALL_PUT_REPORT_EXPIRY)
                {
                    strFilterCriteria = "|" + Convert.ToString((int)WebServiceConstant.InfoFeedFilterCriteria.FILTER_CRITERIA_HEADER_OPTION2) + "=" + m_nOperationCode + "|" + Convert.ToString((int)TickerPlant_Common.CCommonConstants.InfoFeedFilterCriteria.FILTER_CRITERIA_SESSION_ID) + "=0|";
                }
                else if (m_nOperationCode == CUIConstants.CALL_PUT_REPORT_INSTRUMENT)
                {
                    strFilterCriteria = "|" + Convert.ToString((int)WebServiceConstant.InfoFeedFilterCriteria.FILTER_CRITERIA_HEADER_OPTION3) + "=" + m_nOperationCode + "|" + Convert.ToString((int)TickerPlant_Common.CCommonConstants.InfoFeedFilterCriteria.FILTER_CRITERIA_SESSION_ID) + "=0|";
                }
                else if (m_nOperationCode == CUIConstants.CALL_PUT_REPORT_UNDERLYING_DETAIL)
                {
                    strFilterCriteria = "|" + Convert.ToString((int)WebServiceConstant.InfoFeedFilterCriteria.FILTER_CRITERIA_HEADER_OPTION4) + "=" + m_nOperationCode + "|" + Convert.ToString((int)TickerPlant_Common.CCommonConstants.InfoFeedFilterCriteria.FILTER_CRITERIA_SESSION_ID) + "=" + m_nFTCode.ToString() + "|";
                }

                // Text is empty only while nothing is selected, and then the basis pair is left
                // out.
                if (!string.IsNullOrEmpty(m_ComboBasedOn.Text))
                {
                    strFilterCriteria = strFilterCriteria + (int)WebServiceConstant.InfoFeedFilterCriteria.FILTER_CRITERIA_PUTCALL_BY + "=" + m_ComboBasedOn.SelectedIndex + "|";
                }

                // The char operands are appended as characters because a string precedes them, so
                // the tail reads key=value|.
                f_strFilter = strFilterCriteria + Convert.ToString((int)WebServiceConstant.InfoFeedFilterCriteria.FILTER_CRITERIA_EVENT_NO) +'=' + m_nLastUpdateTime+ '|';
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", exp.Message, 3);
            }

            // Returns 0 even after a logged exception; f_strFilter then keeps its previous
            // content.
            return 0;
        }

        #endregion

        #region Print
        /// <summary>
        /// The printed title is Tag, which already carries the LUT suffix, plus an
        /// "Exchange&gt;&gt;GroupBy" line when both combos have text.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string strTitle = Convert.ToString(Tag) + "\n";
                if (m_ComboGroupBy.Text != "" && m_ComboBoxExchange.Text != "")
                {
                    strTitle = strTitle + m_ComboBoxExchange.Text + ">>" + m_ComboGroupBy.Text + "\n";
                }

                SetPrinterParameters(m_DgvGridView, Convert.ToString(Tag), strTitle);
                Print();
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmPutCallRatio", "m_ToolStripMenuItemPrint_Click()", exp.Message, 3);
            }
        }
        #endregion

        #region Scroll Bar
        /// <summary>
        /// Change scroll bar properties of the terminal Windows
        /// </summary>
        /// <param name="f_objScrollBar">object of class ScrollBars</param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // The scroll bars are applied to the grid, and the choice is stored in the base
                // ScrollBars property so it can be saved and restored.
                m_DgvGridView.ScrollBars = f_objScrollBar;

                // All four items are unchecked, then only the chosen one is checked. This makes
                // them act as a single choice even though CheckOnClick would toggle each one
                // separately.
                foreach (ToolStripMenuItem tempItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    tempItem.Checked = false;
                }

                ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        {
                            m_ToolStripMenuItemScrollBarsBoth.Checked = true;
                            break;
                        }
                    case ScrollBars.None:
                        {
                            m_ToolStripMenuItemScrollBarsNone.Checked = true;
                            break;
                        }
                    case ScrollBars.Horizontal:
                        {
                            m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                            break;
                        }
                    case ScrollBars.Vertical:
                        {
                            m_ToolStripMenuItemScrollBarsVertical.Checked = true;
                            break;
                        }
                }
                
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmPutCallRatio", "SetScrollBars()", exp.Message, 3);
            }
        }
        private void m_ToolStripMenuItemScrollBarHorizontal_Click_1(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmPutCallRatio", "m_ToolStripMenuItemScrollBarHorizontal_Click_1()", exp.Message, 3);
            }
        }
        #endregion

        #region column profile
        /// <summary>
        /// Captures the current grid layout into a new profile and stores it under the form's Name.
        /// The designer hides this menu item.
        /// </summary>
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_DgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
                WriteXmlUISettings(base.Name, m_objColumnInfo);
                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmPutCallRatio", "m_ToolStripMenuItemSaveColumnProfile_Click()", exp.Message, 3);
            }
        }
        #endregion

        #region Visual Settings
        /// <summary>
        /// Seeds the dialog with the grid's current look. The dialog's apply event calls
        /// m_objVisualSettings_SetNewVisualSettings, and the dialog is disposed once ShowDialog
        /// returns.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_DgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmPutCallRatio", "m_ToolStripMenuItemVisualSettings_Click()", exp.Message, 3);
            }
        }

        /// <summary>
        /// Reads the current grid and heading look. The font name and style come from the grid
        /// Font, but the size comes from DefaultCellStyle.Font, so a zoomed size is captured. On an
        /// exception it returns whatever fields were filled before the failure.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSettingStructure = new CVisualSettingStructure();
            try
            {
                objVisualSettingStructure.m_stColorEvenColor = m_DgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSettingStructure.m_stColorOddColor = m_DgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSettingStructure.m_stColorForeColor = m_DgvGridView.RowsDefaultCellStyle.ForeColor;
                objVisualSettingStructure.m_strFontName = m_DgvGridView.Font.Name;
                objVisualSettingStructure.m_nFontSize = m_DgvGridView.DefaultCellStyle.Font.Size;
                objVisualSettingStructure.m_nFontStyle = m_DgvGridView.Font.Style;
                objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_DgvGridView.CellBorderStyle;
                objVisualSettingStructure.m_stGridColor = m_DgvGridView.GridColor;
                objVisualSettingStructure.m_objColumnForeColor = m_DgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSettingStructure.m_objColumnBackColor = m_DgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                objVisualSettingStructure.m_stLblBackColor = m_TxtBoxHeading.BackColor;
                objVisualSettingStructure.m_stLblForeColor = m_TxtBoxHeading.ForeColor;
                objVisualSettingStructure.m_strLblFontName = m_TxtBoxHeading.Font.Name;
                objVisualSettingStructure.m_nLblFontSize = m_TxtBoxHeading.Font.Size;
                objVisualSettingStructure.m_nLblFontStyle = m_TxtBoxHeading.Font.Style;
                return objVisualSettingStructure;

            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmPutCallRatio", "FillSettingStructure()", exp.Message, 3);
            }
            return objVisualSettingStructure;
        }

        /// <summary>
        /// Applies settings chosen in the dialog. Unlike SetVisualSetting, it sets the header
        /// colours unconditionally and writes the font to the cell and header styles as well.
        /// m_nCurrentFont is rounded to whole points, so 8.25 becomes 8. The dialog is closed here,
        /// and the settings are written to storage only when f_bSave is true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                m_DgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_DgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_DgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_DgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_DgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_DgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_DgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);

                m_DgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_DgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font newFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_DgvGridView.Font = newFont;
                m_DgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_DgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TxtBoxHeading.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxHeading.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxHeading.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                // Kept as the workspace copy so the heading's LostFocus handler and later saves
                // use the new colours.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatio", "m_objVisualSettings_SetNewVisualSettings()", exp.Message, 3);
            }
        }
        #endregion

        #region ShowHide

        /// <summary>
        /// Runs whenever the Header item's check state changes. It shows or hides the combo panel
        /// and records the state in m_bIsHeaderVisible. Re-assigning the same Checked value raises
        /// no second event.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;

                    m_bIsHeaderVisible = true;
                    m_ToolStripMenuItemHeader.Checked = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;

                    m_bIsHeaderVisible = false;
                    m_ToolStripMenuItemHeader.Checked = false;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatio", "m_ToolStripMenuItemHeader_CheckedChanged_1()", exp.Message, 3);
            }
        }

        /// <summary>
        /// When shown, the caption is taken from Tag, which includes the LUT suffix. When hidden,
        /// the caption and control box are removed.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    ControlBox = true;
                    Text = Convert.ToString(Tag);
                    m_bIsTitileVisible = true;

                }
                else
                {
                    Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged_1()", exp.Message, 3);
            }
        }

        /// <summary>
        /// Floating saves the docked size and location and detaches the form from the MDI parent
        /// before FloatChildWindow(true). Docking again restores only the saved location before
        /// FloatChildWindow(false).
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objDockSize = Size;
                    m_objDockLocation = Location;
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
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged_1()", exp.Message, 3);
            }
        }
        /// <summary>
        /// Toggles the heading text box and records the state in m_bIsLabelVisible.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked)
                {
                    m_bIsLabelVisible = true;
                    m_TxtBoxHeading.Visible = true;
                }
                else
                {
                    m_bIsLabelVisible = false;
                    m_TxtBoxHeading.Visible = false;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged_1()", exp.Message, 3);
            }
        }
        #endregion

        #region Print Preview
        /// <summary>
        /// Same as Print, except the exchange and group-by line is padded as " Exchange &gt;&gt;
        /// GroupBy".
        /// </summary>
        private void m_ToolStripMenuItemPrintPreView_Click_1(object sender, EventArgs e)
        {
            try
            {
                string strTitle = Convert.ToString(Tag) + "\n";
                if (m_ComboGroupBy.Text != "" && m_ComboBoxExchange.Text != "")
                {
                    strTitle = strTitle + " " + m_ComboBoxExchange.Text + " >> " + m_ComboGroupBy.Text + "\n";
                }

                SetPrinterParameters(m_DgvGridView, Convert.ToString(Tag), strTitle);
                PrintPreview();
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmPutCallRatio", "m_ToolStripMenuItemPrintPreview_Click()", exp.Message, 3);
            }
        }
        #endregion

        #region Show Hide
        private void m_ToolStripMenuItemScrollBarsVertical_Click_1(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmPutCallRatio", "m_ToolStripMenuItemScrollBarVertical_Click()", exp.Message, 3);
            }
        }
        
        private void m_ToolStripMenuItemScrollBarsBoth_Click_1(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmPutCallRatio", "m_ToolStripMenuItemScrollBarBoth_Click()", exp.Message, 3);
            }
        }

        #endregion

        #region cut Copy
        /// <summary>
        /// Passes this form to the copy-object event; the menu holding this item is hidden in the
        /// designer.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmPutCallRatio", "m_ToolStripMenuItemCopyObject_Click()", exp.Message, 3);
            }
        }
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmPutCallRatio", "m_ToolStripMenuItemCutObject_Click()", exp.Message, 3);
            }
        }
        #endregion

        #region OnFormClosing
        /// <summary>
        /// Stops the refresh timer so no further request is made once closing begins.
        /// </summary>
        public void CFrmPutCallRatio_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_objRefreshTimer.Stop();
        }
        #endregion

        #region Scrollbar3
        private void m_ToolStripMenuItemScrollBarsNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmPutCallRatio", "m_ToolStripMenuItemScrollBarVertical_Click()", exp.Message, 3);
            }
        }
        #endregion

        #region Select column
        /// <summary>
        /// Opens the field chooser. The current layout is taken as the selected profile and a
        /// default profile is loaded by Name. Setting column positions to -1 takes them out of the
        /// default list: with OI, the three volume columns go, and otherwise the three OI columns.
        /// </summary>
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_DgvGridView, ref objColumnInfo);
                this.m_objColumnInfo = objColumnInfo;

                CUIColumnInfo objDefaultColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref objDefaultColumnInfo,Name);

                if (m_ComboBasedOn.Text == "OI")
                {
                    objDefaultColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NAME_CALL_VOLUME = -1;
                    objDefaultColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NAME_PUT_VOLUME = -1;
                    objDefaultColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NAME_PC_RATIO = -1;
                }
                else
                {
                    objDefaultColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NAME_CALL_OI = -1;
                    objDefaultColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NAME_PUT_OI = -1;
                    objDefaultColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NAME_PCOI_RATIO = -1;
                }

                m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultColumnInfo, this.m_objColumnInfo);    
                m_objFrmUISelectFields.m_eventApplySelectFields+=new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost=true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();

            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmPutCallRatio", "m_MenuItemSelectFields_Click()", exp.Message, 3);
            }
        }
        /// <summary>
        /// Rebuilds the columns from the chosen profile. If data is present, it re-blanks zeros and
        /// rebinds table 0. In both cases the Key, SymbolForChart and SeriesForChart columns are
        /// hidden, because a profile may contain them.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {            
            try
            {
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);

                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                {
                    SetZeroToBlank();
                    m_DgvGridView.DataSource = m_objDataSet.Tables[0];

                    if (m_DgvGridView.Columns.Contains("Key"))
                    {
                        m_DgvGridView.Columns["Key"].Visible = false;
                    }

                    if (m_DgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_DgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_DgvGridView.Columns.Contains("SeriesForChart"))
                    {
                        m_DgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                }
                else
                {
                    if (m_DgvGridView.Columns.Contains("Key"))
                    {
                        m_DgvGridView.Columns["Key"].Visible = false;
                    }
                    if (m_DgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_DgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_DgvGridView.Columns.Contains("SeriesForChart"))
                    {
                        m_DgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatio", "m_objFrmUISelectFields_m_eventApplySelectFields()", exp.Message, 3);
            }
        }
        #endregion

        /// <summary>
        /// The extended title chains exchange, group-by, basis and the LUT text when the first two
        /// are set; m_strTitle alone is passed as the other title argument.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click_1(object sender, EventArgs e)
        {
            try
            {
                string strTitle = m_strTitle;
                if (m_ComboGroupBy.Text != "" && m_ComboBoxExchange.Text != "")
                {
                    strTitle = strTitle + " >> " + m_ComboBoxExchange.Text + " >> " + m_ComboGroupBy.Text + " >> " + m_ComboBasedOn.Text + " >>" + m_strLastUpdateTime;
                }
              
                OpenExcelForCsvvString(m_DgvGridView, this, m_strTitle, strTitle, "");  
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmPutCallRatio", "m_ToolStripMenuItemExportExcel_Click()", exp.Message, 3);
            }
        }
        /// <summary>
        /// Hides the helper columns, then calls StartAsyncProcess from the base form. This form's
        /// ProcessFunctionAsync fetches the data, and CallBackOnMainThread binds it to the grid.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow,tagInfoFeedRequestStructure  f_stInfoFeedRequestStructure)
        {
            try
            {
                if (m_DgvGridView.Columns.Contains("Key"))
                {
                    m_DgvGridView.Columns["Key"].Visible = false;
                }
                if (m_DgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_DgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_DgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_DgvGridView.Columns["SeriesForChart"].Visible = false;
                }

                StartAsyncProcess();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", exp.Message, 3);
            }
        }
       
        /// <summary>
        /// Appends each value of m_objEventBCastHash as a string to the caller's list without
        /// clearing the list first.
        /// </summary>
        public void GetKeyCollection(ref ArrayList f_objArrayKeyCollection)
        {
            foreach (DictionaryEntry objDE in m_objEventBCastHash)
            {
                f_objArrayKeyCollection.Add(Convert.ToString(objDE.Value));
            }
        }

        /// <summary>
        /// Keeps m_strLabel in step with the heading so SetAttributes can restore the text.
        /// </summary>
        private void m_TxtBoxHeading_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxHeading.Text;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatio", "m_TxtBoxLabel_TextChanged()", exp.Message, 3);
            }
        }

        /// <summary>
        /// Maps the grouping text to operation codes 1, 2 and 3 (Underlying, Expiry Date,
        /// Instrument), records the filter criteria and requests data again. Like the other two
        /// combo handlers, it resets the event number to -1 so that a full snapshot is requested.
        /// </summary>
        private void m_ComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // ResetFilterCriteria runs only when no workspace load is in progress.
                if (!CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();

                }
                if (m_ComboGroupBy.Text=="Underlying")
                {
                    m_nOperationCode = 1;
                }
                else if (m_ComboGroupBy.Text=="Expiry Date")
                {
                    m_nOperationCode = 2;
                }
                else if (m_ComboGroupBy.Text == "Instrument")
                {
                    m_nOperationCode = 3;
                }
                string strDetail =m_ComboBoxExchange.Text;
                // Records the current exchange and grouping in the base filter criteria structure.
                m_stFilterCriteria.m_strSegmentName = strDetail;
                m_stFilterCriteria.m_strGroupBy = m_ComboGroupBy.Text;

                m_nLastUpdateTime = -1;
                FormAndProcessRequest();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_TPExchangeComboBox_SelectedIndexChanged()", exp.Message, 1);
            }
        }

        /// <summary>
        /// Same mapping as the exchange handler: Underlying is 1, Expiry Date 2 and Instrument 3.
        /// Any other text leaves m_nOperationCode unchanged, and the event number is reset before
        /// the request is sent.
        /// </summary>
        private void m_ComboGroupBy_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (!CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }

                string strLine = m_ComboGroupBy.Text;
                if (m_ComboGroupBy.Text == "Underlying")
                {
                    m_nOperationCode = 1;
                }
                else if (m_ComboGroupBy.Text == "Expiry Date")
                {
                    m_nOperationCode = 2;
                }
                else if (m_ComboGroupBy.Text == "Instrument")
                {
                    m_nOperationCode = 3;
                }

                m_stFilterCriteria.m_strSegmentName = m_ComboBoxExchange.Text;
                m_stFilterCriteria.m_strGroupBy = m_ComboGroupBy.Text;

                m_nLastUpdateTime = -1;
                FormAndProcessRequest();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ComboGroupBy_SelectedIndexChanged()", exp.Message, 3);
            }
        }       
        #region Zoom
        /// <summary>
        /// Reads the cell font size in whole points and adds 2 unless it is already above 20, so 20
        /// becomes 22 and 21 or more stays. Only the cell and header styles change, not the grid
        /// Font. The workspace copy is updated so the zoom is saved.
        /// </summary>
        private void m_BtnZoomIn_Click_1(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();

                m_nCurrentFont = Convert.ToInt32(m_DgvGridView.DefaultCellStyle.Font.Size);
                if (!(m_nCurrentFont > 20))
                {
                    m_nCurrentFont += 2;
                    m_DgvGridView.DefaultCellStyle.Font = new Font(m_DgvGridView.Font.Name, (float)m_nCurrentFont, m_DgvGridView.Font.Style);
                    m_DgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_DgvGridView.Font.Name, (float)m_nCurrentFont, m_DgvGridView.Font.Style);

                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", exp.Message, 3);
            }
        }
        /// <summary>
        /// Subtracts 2 unless the size is below 10, so 10 becomes 8 and 9 becomes 7, after which
        /// further clicks do nothing.
        /// </summary>
        private void m_BtnZoomOut_Click_1(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_DgvGridView.DefaultCellStyle.Font.Size);
                if (!(m_nCurrentFont < 10))
                {
                    m_nCurrentFont -= 2;
                    m_DgvGridView.DefaultCellStyle.Font = new Font(m_DgvGridView.Font.Name, (float)m_nCurrentFont, m_DgvGridView.Font.Style);
                    m_DgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_DgvGridView.Font.Name, (float)m_nCurrentFont, m_DgvGridView.Font.Style);

                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", exp.Message, 3);
            }
        }
        #endregion
        #region CELL MOUSE DOWN
        private void m_DgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // Called directly with null arguments to refresh whether Export Excel is
                    // enabled before the context menu shows.
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hitTest = m_DgvGridView.HitTest(e.X, e.Y);
                    // Column headers report row -1 and row headers column -1; both are skipped.
                    // Any exception is swallowed.
                    if (hitTest.RowIndex >= 0 && hitTest.ColumnIndex >= 0)
                        m_DgvGridView[hitTest.ColumnIndex, hitTest.RowIndex].Selected = true;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Writes the new width into the profile entry at the column's display index. There is no
        /// null check, so m_objColumnInfo must be set before any column exists; SetAttributes does
        /// this before it builds the columns.
        /// </summary>
        private void m_DgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// After a column is dragged to a new position, the whole profile is recaptured from the
        /// grid so the saved order follows the display.
        /// </summary>
        private void m_DgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_DgvGridView, ref objColumnInfo);
            m_objColumnInfo = objColumnInfo;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_DgvGridView_ColumnDisplayIndexChanged()", exp.Message, 3);
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the grid. Escape closes the form,
        /// Ctrl with numpad plus or the plus key zooms in, and Ctrl with numpad minus or the minus
        /// key zooms out. Because &amp;&amp; binds tighter than ||, each Ctrl pair is tested as a
        /// unit.
        /// </summary>
        private void FrmPutCallRatio_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }

                if (e.Control && e.KeyCode == System.Windows.Forms.Keys.Add || e.Control && e.KeyCode == System.Windows.Forms.Keys.Oemplus)//Zoomin
                {
                    m_BtnZoomIn_Click_1(sender, e);
                }
                else if (e.Control && e.KeyCode == System.Windows.Forms.Keys.Subtract || e.Control && e.KeyCode == System.Windows.Forms.Keys.OemMinus)
                {
                    m_BtnZoomOut_Click_1(sender, e);
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatio", "FrmPutCallRatio_KeyDown()", exp.Message, 3);
            }
        }
        #region m_DgvGriView keydown
        private void m_DgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion

        #region Label
        /// <summary>
        /// Selects the "ENTER HEADING HERE" placeholder so typing replaces it. While the box is
        /// being edited it uses the menu system colours, and LostFocus restores the configured
        /// colours.
        /// </summary>
        private void m_TxtBoxHeading_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxHeading.Text.Trim() == "ENTER HEADING HERE")
                    m_TxtBoxHeading.SelectAll();

                m_TxtBoxHeading.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxHeading.ForeColor = System.Drawing.SystemColors.MenuText;



            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatio", "m_TxtBoxHeading_MouseDown()", exp.Message, 3);
            }
        }

        /// <summary>
        /// Return only refocuses the box and returns. Any other key first clears the placeholder
        /// text.
        /// </summary>
        private void m_TxtBoxHeading_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_TxtBoxHeading.Focus();                    
                    return;
                }
                else if (m_TxtBoxHeading.Text == "ENTER HEADING HERE")
                    m_TxtBoxHeading.Text = "";
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatio", "m_TxtBoxHeading_KeyDown()", exp.Message, 3);
            }
        }

        private void m_TxtBoxHeading_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Needs m_objVisualSettingWorkSpace to be set; if it is null, the exception is
                // logged and the editing colours stay.
                m_TxtBoxHeading.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
               m_TxtBoxHeading.ForeColor = this.m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatio", "m_TxtBoxHeading_LostFocus()", exp.Message, 3);
            }
        }

        #endregion

        /// <summary>
        /// Export Excel is enabled only when the user has the EXCEL right and the grid has at least
        /// one row and one column. The sender and event arguments are not used.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (0 == CUIFunctions.IsUserPrivilegesAllowed((int)CUIConstants.TickerPlantFunctions.EXCEL, (int)CUIConstants.TickerPlantRights.EXCEL))
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (m_DgvGridView.RowCount == 0 || m_DgvGridView.ColumnCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Opens the detail for an underlying. It acts only on column 0, with Underlying grouping,
        /// and only when the backup table has rows. The current operation code is saved first and
        /// restored on every path, including after an exception, so timer refreshes go back to the
        /// grouped request.
        /// </summary>
        private void m_DgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int nPrevOperationCode = m_nOperationCode;
            try
            {

                // Operation code 4 sends FormAndProcessRequest down the detail path, which fills
                // m_objDataSetPutCallRatioDetail synchronously. The previous code is restored after
                // the dialog closes so that the timer refreshes go back to the grouped request.
                m_nOperationCode = 4;

                int nTimeStamp = 0;
                int nRowStatus = 0;
                string strDescription = "";

                if (m_objDataSetBKP.Tables.Count != 0)
                {
                    if (m_objDataSetBKP.Tables[0].Rows.Count > 0)
                    {
                        if (e.RowIndex != -1 && e.ColumnIndex != -1 && e.ColumnIndex == 0)
                        {
                            if (m_ComboGroupBy.Text == "Underlying")
                            {
                                if (!string.IsNullOrEmpty(Convert.ToString(m_objDataSetBKP.Tables[0].Rows[e.RowIndex]["nFTCode"])))
                                {
                                    m_nFTCode = Convert.ToInt32(m_objDataSetBKP.Tables[0].Rows[e.RowIndex]["nFTCode"]);
                                }                               
                                // A null Description cell throws here; the exception is caught and
                                // logged, and no dialog opens.
                                strDescription = m_DgvGridView.Rows[e.RowIndex].Cells["sDescription"].Value.ToString();                               

                                DataRow _dr = m_objDataSetBKP.Tables[0].NewRow();
                                // The row is found by description in the backup copy, with quotes
                                // doubled for the Select expression, so O'X becomes 'O''X'. No
                                // match makes [0] throw, which is caught. The FTCode is then read
                                // from the fifth column of that row, so it depends on the column
                                // order of table 0.
                                _dr = m_objDataSetBKP.Tables[0].Select("sDescription='" + Convert.ToString(m_DgvGridView.Rows[e.RowIndex].Cells["sDescription"].Value).Replace("'", "''") + "'")[0];
                                m_nFTCode = Convert.ToInt32(_dr.ItemArray[4].ToString());
                                m_nLastUpdateTime = -1;
                                // With code 4 and event -1, this fills
                                // m_objDataSetPutCallRatioDetail synchronously before the dialog
                                // below reads it.
                                FormAndProcessRequest();

                                FrmPutCallRatioDetail objFrmPutCallRatioDetail = new FrmPutCallRatioDetail(m_objDataSetPutCallRatioDetail, m_ComboBoxExchange.Text, m_ComboGroupBy.Text, m_ComboBasedOn.Text, m_nFTCode,strDescription);
                                objFrmPutCallRatioDetail.StartPosition = FormStartPosition.CenterScreen;
                                objFrmPutCallRatioDetail.TopMost = true;
                                objFrmPutCallRatioDetail.ShowDialog();
                            }
                        }
                    }
                }

                m_nOperationCode = nPrevOperationCode;

            }
            catch (Exception exp)
            {
                m_nOperationCode = nPrevOperationCode;
                CErrorLog.WriteLog("FrmPutCallRatio", "m_DgvGridView_CellDoubleClick()", exp.Message, 3);
            }
        }

        /// <summary>
        /// Shows a hand cursor over the first column when its header is "Description", the exchange
        /// is NSE and the grouping is Underlying. Everywhere else, including outside any cell, the
        /// cursor is the default.
        /// </summary>
        private void m_DgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {

                m_DgvGridView.Cursor = Cursors.Default;
                DataGridView.HitTestInfo hitTest = m_DgvGridView.HitTest(e.X, e.Y);
                int nRowIndex = hitTest.RowIndex;
                int nColIndex = hitTest.ColumnIndex;


                if (m_objDataSet.Tables.Count != 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[0].Columns.Contains("sDescription"))
                        {
                            if (m_ComboBoxExchange.Text == "NSE" && m_ComboGroupBy.Text == "Underlying")
                            {
                                if (nColIndex == -1 || nRowIndex == -1)                                
                                    return;                                

                                if (m_DgvGridView.Columns[nColIndex].Index == 0 && m_DgvGridView.Columns[nColIndex].HeaderText == "Description")
                                {
                                    m_DgvGridView.Cursor = Cursors.Hand;
                                }
                                else
                                {
                                    m_DgvGridView.Cursor = Cursors.Default;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmPutCallRatio", "m_DgvGridView_MouseMove()", exp.Message, 3);
            }
        }

        /// <summary>
        /// Runs RaiseBaseEvent on the calling thread, without the dataset lock, and lets it fill
        /// the detail dataset through the ref argument.
        /// </summary>
        private void ProcessWebRequestForPutCallRequestDetail(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSetPutCallRatioDetail);
        }

        /// <summary>
        /// Paints in light blue and bold any row whose backup description is "TOTAL", using
        /// m_nCurrentFont or the grid font size while that is 0. It indexes the backup by grid row,
        /// so it relies on the grid rows keeping the backup's order. Any exception, such as an
        /// index past the backup rows, is swallowed.
        /// </summary>
        private void m_DgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {

                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    if (m_objDataSetBKP.Tables.Count > 0)
                    {
                        if (m_objDataSetBKP.Tables[0].Rows.Count > 0)
                        {

                            if (Convert.ToString(m_objDataSetBKP.Tables[0].Rows[e.RowIndex]["sDescription"]) == "TOTAL")
                            {
                                m_DgvGridView.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LightBlue;
                                m_DgvGridView.Rows[e.RowIndex].DefaultCellStyle.Font =
                                    new Font(m_DgvGridView.Font.FontFamily, m_nCurrentFont == 0 ? m_DgvGridView.Font.Size : m_nCurrentFont, m_DgvGridView.Font.Style | FontStyle.Bold);
                            }
                        }
                    }
                    
                }

              
            }
            catch (Exception)
            {
            }
        }
        #region CallBackOnMainThread
        /// <summary>
        /// UI-thread half of a refresh. It rebinds table 0, refreshes the backup copy, stores the
        /// next event number from table 1's MaxTimeStamp, and builds the last-update suffix from
        /// nMsgTimeStamp. Then it updates the caption and Tag and restarts the timer. With no
        /// tables it only refreshes the title and restarts the timer.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            if (m_objDataSet != null)
            {
                // The dataset object is captured in a local because RaiseBaseEvent may replace
                // m_objDataSet through its ref argument. Monitor.Exit must release the same object
                // that Monitor.Enter locked, or it throws.
                DataSet objLockDataSet = m_objDataSet;
                Monitor.Enter(objLockDataSet);
                try
                {
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        // The grid is unbound first, so the old binding is dropped before the new
                        // table is attached.
                        m_DgvGridView.DataSource = null;
                        m_strLastUpdateTime = "";

                        m_objDataSetBKP = m_objDataSet.Copy();

                        m_DgvGridView.DataSource = m_objDataSet.Tables[0];

                        if (m_DgvGridView.Columns.Contains("Key"))
                        {
                            m_DgvGridView.Columns["Key"].Visible = false;
                        }

                        if (m_DgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_DgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                        if (m_DgvGridView.Columns.Contains("SeriesForChart"))
                        {
                            m_DgvGridView.Columns["SeriesForChart"].Visible = false;
                        }
                    }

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
                                if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                {
                                    DateTime objMsgTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString());
                                    // The message time is shifted by TICKERPLANT_TIME_ZONE_OFFSET
                                    // seconds and shown as dd-MMMM-yyyy HH:mm. " IST" is added
                                    // only when that offset is 0.
                                    objMsgTime = objMsgTime.AddSeconds((double)CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET);
                                    m_strLastUpdateTime = objMsgTime.ToString("dd-MMMM-yyyy HH:mm");
                                    m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                    if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                    {
                                        m_strLastUpdateTime += " IST";
                                    }
                                }
                                else
                                {
                                    m_strLastUpdateTime = "";
                                }
                            }
                        }
                    }

                    // The caption changes only while the title is visible, but Tag is always
                    // updated, because the title toggle and printing read Tag.
                    if (IsTitleVisible)
                    {
                        this.Text = m_strTitle + m_strLastUpdateTime;
                    }

                    Tag = m_strTitle + m_strLastUpdateTime;
                    m_objRefreshTimer.Start();
                }
                catch (Exception exp)
                {
                    CErrorLog.WriteLog("FrmPutCallRatio", "CallBackOnMainThread()", exp.Message, 1);
                }
                finally
                {
                    Monitor.Exit(objLockDataSet);
                }
            }
        }
        #endregion

        #region FunctionAsynchronous

        /// <summary>
        /// Worker half of a refresh. It sends the stored request structure through RaiseBaseEvent,
        /// which may replace m_objDataSet, and then blanks zero cells. There is no catch, so an
        /// exception reaches the caller after the lock is released in finally.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            DataSet objLockDataSet = m_objDataSet;
            Monitor.Enter(objLockDataSet);
            try
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);

                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        SetZeroToBlank();
                    }
                }
            }
            finally
            {
                Monitor.Exit(objLockDataSet);
            }
        }
        #endregion function

        /// <summary>
        /// Turns every cell that converts to 0 into DBNull so the grid shows it blank. When a cell
        /// is non-zero, the row's nPCRatio is reformatted to two decimals if its text is shorter
        /// than 5 characters, so "1.5" becomes "1.50" and "1.234" stays. A cell that cannot be
        /// converted, such as text or DBNull, is skipped by the per-cell catch.
        /// </summary>
        private void SetZeroToBlank()
        {
            if (m_objDataSet != null)
            {
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                        {
                            for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                            {
                                try
                                {
                                    if (Convert.ToDouble(m_objDataSet.Tables[0].Rows[i][j]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[i][j] = DBNull.Value;
                                    }
                                    else if (Convert.ToString(m_objDataSet.Tables[0].Rows[i]["nPCRatio"]) != "" && Convert.ToDouble(m_objDataSet.Tables[0].Rows[i]["nPCRatio"]) != 0 && m_objDataSet.Tables[0].Rows[i]["nPCRatio"].ToString().Length < 5)
                                    {
                                        double dbInt = Convert.ToDouble(m_objDataSet.Tables[0].Rows[i]["nPCRatio"]);
                                        m_objDataSet.Tables[0].Rows[i]["nPCRatio"] = dbInt.ToString("0.00");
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
        }

        /// <summary>
        /// On becoming visible, except just after Load, it sends a request and starts the timer. On
        /// hiding it stops the timer, so a hidden form makes no requests. The load flag is cleared
        /// on every change.
        /// </summary>
        private void FrmPutCallRatio_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    if (!m_bIsFormLoad)
                    {
                        FormAndProcessRequest();
                        m_objRefreshTimer.Start();
                    }
                }
                else
                {
                    m_objRefreshTimer.Stop();
                }
                m_bIsFormLoad = false;
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Typing in the grid is passed to the shared symbol search, which looks in the
        /// sDescription column.
        /// </summary>
        private void m_DgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                CCommonFunctions.SearchSymbolInGrid(m_DgvGridView, e, "sDescription");
            }
            catch (Exception)
            {
                
            }
        }

        private void m_ComboBasedOn_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Records the exchange, grouping and basis index in the base filter criteria, then
        /// requests again from event -1. Errors go to the console, not the error log.
        /// </summary>
        private void m_ComboBasedOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_stFilterCriteria.m_strSegmentName = m_ComboBoxExchange.Text;
                m_stFilterCriteria.m_strGroupBy = m_ComboGroupBy.Text;
                m_stFilterCriteria.m_nInsurerTypeCode = m_ComboBasedOn.SelectedIndex;

                m_nLastUpdateTime = -1;
                FormAndProcessRequest();

            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
            }
        }

        /// <summary>
        /// Releases the designer components before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The heading box is docked at the top, above a container that holds the
        /// combo panel at its top and the grid filling the rest. The grid carries the context menu,
        /// and KeyPreview is on. Load, VisibleChanged and KeyDown are wired here, the heading is
        /// forced to upper case, and the Save Column Profile, Window Option and Manage Object items
        /// start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPutCallRatio));
            m_ContextMenuStrip = new ContextMenuStrip(components);
            m_ToolStripMenuItemPrint = new ToolStripMenuItem();
            m_ToolStripMenuItemPrintPreView = new ToolStripMenuItem();
            m_ToolStripMenuItemSelectField = new ToolStripMenuItem();
            m_ToolStripMenuItemSaveColumnProfile = new ToolStripMenuItem();
            m_ToolStripMenuItemScrollBars = new ToolStripMenuItem();
            m_ToolStripMenuItemScrollBarsNone = new ToolStripMenuItem();
            m_ToolStripMenuItemScrollBarHorizontal = new ToolStripMenuItem();
            m_ToolStripMenuItemScrollBarsVertical = new ToolStripMenuItem();
            m_ToolStripMenuItemScrollBarsBoth = new ToolStripMenuItem();
            m_ToolStripMenuItemVisualSettings = new ToolStripMenuItem();
            m_ToolStripMenuItemShowHide = new ToolStripMenuItem();
            m_ToolStripMenuItemHeader = new ToolStripMenuItem();
            m_ToolStripMenuItemTitle = new ToolStripMenuItem();
            m_ToolStripMenuItemFloat = new ToolStripMenuItem();
            m_ToolStripMenuItemLabel = new ToolStripMenuItem();
            m_ToolStripMenuItemExportExcel = new ToolStripMenuItem();
            m_ToolStripMenuItemWindowOption = new ToolStripMenuItem();
            m_ToolStripMenuItemClose = new ToolStripMenuItem();
            m_ToolStripMenuItemMinimize = new ToolStripMenuItem();
            m_ToolStripMenuItemMaximize = new ToolStripMenuItem();
            m_ToolStripMenuItemRestore = new ToolStripMenuItem();
            m_ToolStripMenuItemManageObject = new ToolStripMenuItem();
            m_ToolStripMenuItemCopyObject = new ToolStripMenuItem();
            m_ToolStripMenuItemCutObject = new ToolStripMenuItem();
            m_TxtBoxHeading = new TextBox();
            m_PanelHeader = new Panel();
            m_LblBasedOn = new CTickerPlantLabel();
            m_ComboBasedOn = new CTickerPlantComboBox();
            m_BtnZoomOut = new CTickerPlantButton();
            m_BtnZoomIn = new CTickerPlantButton();
            m_LblExchange = new CTickerPlantLabel();
            m_ComboBoxExchange = new CTickerPlantComboBox();
            m_LblGroupBY = new CTickerPlantLabel();
            m_ComboGroupBy = new CTickerPlantComboBox();
            m_PanelContainerPanelForGrid = new Panel();
            m_DgvGridView = new DataGridViewControl();
            m_ContextMenuStrip.SuspendLayout();
            m_PanelHeader.SuspendLayout();
            m_PanelContainerPanelForGrid.SuspendLayout();
            ((ISupportInitialize)m_DgvGridView).BeginInit();
            SuspendLayout();
            // 
            // m_ContextMenuStrip
            // 
            m_ContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                m_ToolStripMenuItemPrint,
                m_ToolStripMenuItemPrintPreView,
                m_ToolStripMenuItemSelectField,
                m_ToolStripMenuItemSaveColumnProfile,
                m_ToolStripMenuItemScrollBars,
                m_ToolStripMenuItemVisualSettings,
                m_ToolStripMenuItemShowHide,
                m_ToolStripMenuItemExportExcel,
                m_ToolStripMenuItemWindowOption,
                m_ToolStripMenuItemManageObject});
            m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            m_ContextMenuStrip.Size = new Size(182, 224);
            // 
            // m_ToolStripMenuItemPrint
            // 
            m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            m_ToolStripMenuItemPrint.Size = new Size(181, 22);
            m_ToolStripMenuItemPrint.Text = "Print";
            m_ToolStripMenuItemPrint.Click += new EventHandler(m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreView
            // 
            m_ToolStripMenuItemPrintPreView.Name = "m_ToolStripMenuItemPrintPreView";
            m_ToolStripMenuItemPrintPreView.Size = new Size(181, 22);
            m_ToolStripMenuItemPrintPreView.Text = "Print PreView";
            m_ToolStripMenuItemPrintPreView.Click += new EventHandler(m_ToolStripMenuItemPrintPreView_Click_1);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            m_ToolStripMenuItemSelectField.Size = new Size(181, 22);
            m_ToolStripMenuItemSelectField.Text = "Select Fields";
            m_ToolStripMenuItemSelectField.Click += new EventHandler(m_ToolStripMenuItemSelectField_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            m_ToolStripMenuItemSaveColumnProfile.Size = new Size(181, 22);
            m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            m_ToolStripMenuItemSaveColumnProfile.Click += new EventHandler(m_ToolStripMenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new ToolStripItem[] {
                m_ToolStripMenuItemScrollBarsNone,
                m_ToolStripMenuItemScrollBarHorizontal,
                m_ToolStripMenuItemScrollBarsVertical,
                m_ToolStripMenuItemScrollBarsBoth});
            m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            m_ToolStripMenuItemScrollBars.Size = new Size(181, 22);
            m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            // 
            // m_ToolStripMenuItemScrollBarsNone
            // 
            m_ToolStripMenuItemScrollBarsNone.CheckOnClick = true;
            m_ToolStripMenuItemScrollBarsNone.Name = "m_ToolStripMenuItemScrollBarsNone";
            m_ToolStripMenuItemScrollBarsNone.ShowShortcutKeys = false;
            m_ToolStripMenuItemScrollBarsNone.Size = new Size(129, 22);
            m_ToolStripMenuItemScrollBarsNone.Text = "None";
            m_ToolStripMenuItemScrollBarsNone.Click += new EventHandler(m_ToolStripMenuItemScrollBarsNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            m_ToolStripMenuItemScrollBarHorizontal.CheckOnClick = true;
            m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            m_ToolStripMenuItemScrollBarHorizontal.Size = new Size(129, 22);
            m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            m_ToolStripMenuItemScrollBarHorizontal.Click += new EventHandler(m_ToolStripMenuItemScrollBarHorizontal_Click_1);
            // 
            // m_ToolStripMenuItemScrollBarsVertical
            // 
            m_ToolStripMenuItemScrollBarsVertical.CheckOnClick = true;
            m_ToolStripMenuItemScrollBarsVertical.Name = "m_ToolStripMenuItemScrollBarsVertical";
            m_ToolStripMenuItemScrollBarsVertical.Size = new Size(129, 22);
            m_ToolStripMenuItemScrollBarsVertical.Text = "Vertical";
            m_ToolStripMenuItemScrollBarsVertical.Click += new EventHandler(m_ToolStripMenuItemScrollBarsVertical_Click_1);
            // 
            // m_ToolStripMenuItemScrollBarsBoth
            // 
            m_ToolStripMenuItemScrollBarsBoth.CheckOnClick = true;
            m_ToolStripMenuItemScrollBarsBoth.Name = "m_ToolStripMenuItemScrollBarsBoth";
            m_ToolStripMenuItemScrollBarsBoth.Size = new Size(129, 22);
            m_ToolStripMenuItemScrollBarsBoth.Text = "Both";
            m_ToolStripMenuItemScrollBarsBoth.Click += new EventHandler(m_ToolStripMenuItemScrollBarsBoth_Click_1);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            m_ToolStripMenuItemVisualSettings.Size = new Size(181, 22);
            m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            m_ToolStripMenuItemVisualSettings.Click += new EventHandler(m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new ToolStripItem[] {
                m_ToolStripMenuItemHeader,
                m_ToolStripMenuItemTitle,
                m_ToolStripMenuItemFloat,
                m_ToolStripMenuItemLabel});
            m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            m_ToolStripMenuItemShowHide.Size = new Size(181, 22);
            m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            m_ToolStripMenuItemHeader.Checked = true;
            m_ToolStripMenuItemHeader.CheckOnClick = true;
            m_ToolStripMenuItemHeader.CheckState = CheckState.Checked;
            m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            m_ToolStripMenuItemHeader.Size = new Size(112, 22);
            m_ToolStripMenuItemHeader.Text = "Header";
            m_ToolStripMenuItemHeader.CheckedChanged += new EventHandler(m_ToolStripMenuItemHeader_CheckedChanged_1);
            // 
            // m_ToolStripMenuItemTitle
            // 
            m_ToolStripMenuItemTitle.Checked = true;
            m_ToolStripMenuItemTitle.CheckOnClick = true;
            m_ToolStripMenuItemTitle.CheckState = CheckState.Checked;
            m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            m_ToolStripMenuItemTitle.Size = new Size(112, 22);
            m_ToolStripMenuItemTitle.Text = "Title";
            m_ToolStripMenuItemTitle.CheckedChanged += new EventHandler(m_ToolStripMenuItemTitle_CheckedChanged_1);
            // 
            // m_ToolStripMenuItemFloat
            // 
            m_ToolStripMenuItemFloat.CheckOnClick = true;
            m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            m_ToolStripMenuItemFloat.Size = new Size(112, 22);
            m_ToolStripMenuItemFloat.Text = "Float";
            m_ToolStripMenuItemFloat.CheckedChanged += new EventHandler(m_ToolStripMenuItemFloat_CheckedChanged_1);
            // 
            // m_ToolStripMenuItemLabel
            // 
            m_ToolStripMenuItemLabel.Checked = true;
            m_ToolStripMenuItemLabel.CheckOnClick = true;
            m_ToolStripMenuItemLabel.CheckState = CheckState.Checked;
            m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            m_ToolStripMenuItemLabel.ShowShortcutKeys = false;
            m_ToolStripMenuItemLabel.Size = new Size(112, 22);
            m_ToolStripMenuItemLabel.Text = "Label";
            m_ToolStripMenuItemLabel.CheckedChanged += new EventHandler(m_ToolStripMenuItemLabel_CheckedChanged_1);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            m_ToolStripMenuItemExportExcel.Size = new Size(181, 22);
            m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            m_ToolStripMenuItemExportExcel.Click += new EventHandler(m_ToolStripMenuItemExportExcel_Click_1);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new ToolStripItem[] {
                m_ToolStripMenuItemClose,
                m_ToolStripMenuItemMinimize,
                m_ToolStripMenuItemMaximize,
                m_ToolStripMenuItemRestore});
            m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            m_ToolStripMenuItemWindowOption.Size = new Size(181, 22);
            m_ToolStripMenuItemWindowOption.Text = "Window Option";
            m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemClose
            // 
            m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            m_ToolStripMenuItemClose.Size = new Size(124, 22);
            m_ToolStripMenuItemClose.Text = "Close";
            // 
            // m_ToolStripMenuItemMinimize
            // 
            m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            m_ToolStripMenuItemMinimize.Size = new Size(124, 22);
            m_ToolStripMenuItemMinimize.Text = "Minimize";
            // 
            // m_ToolStripMenuItemMaximize
            // 
            m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            m_ToolStripMenuItemMaximize.Size = new Size(124, 22);
            m_ToolStripMenuItemMaximize.Text = "Maximize";
            // 
            // m_ToolStripMenuItemRestore
            // 
            m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            m_ToolStripMenuItemRestore.Size = new Size(124, 22);
            m_ToolStripMenuItemRestore.Text = "Restore";
            // 
            // m_ToolStripMenuItemManageObject
            // 
            m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new ToolStripItem[] {
                m_ToolStripMenuItemCopyObject,
                m_ToolStripMenuItemCutObject});
            m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            m_ToolStripMenuItemManageObject.Size = new Size(181, 22);
            m_ToolStripMenuItemManageObject.Text = "Manage Object";
            m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            m_ToolStripMenuItemCopyObject.Size = new Size(140, 22);
            m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            m_ToolStripMenuItemCopyObject.Click += new EventHandler(m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            m_ToolStripMenuItemCutObject.Size = new Size(140, 22);
            m_ToolStripMenuItemCutObject.Text = "Cut Object";
            m_ToolStripMenuItemCutObject.Click += new EventHandler(m_ToolStripMenuItemCutObject_Click);
            // 
            // m_TxtBoxHeading
            // 
            m_TxtBoxHeading.BackColor = SystemColors.MenuHighlight;
            m_TxtBoxHeading.CharacterCasing = CharacterCasing.Upper;
            m_TxtBoxHeading.Dock = DockStyle.Top;
            m_TxtBoxHeading.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            m_TxtBoxHeading.Location = new Point(0, 0);
            m_TxtBoxHeading.Multiline = true;
            m_TxtBoxHeading.Name = "m_TxtBoxHeading";
            m_TxtBoxHeading.Size = new Size(765, 27);
            m_TxtBoxHeading.TabIndex = 6;
            m_TxtBoxHeading.TextAlign = HorizontalAlignment.Center;
            m_TxtBoxHeading.TextChanged += new EventHandler(m_TxtBoxHeading_TextChanged);
            m_TxtBoxHeading.KeyDown += new KeyEventHandler(m_TxtBoxHeading_KeyDown);
            m_TxtBoxHeading.MouseDown += new MouseEventHandler(m_TxtBoxHeading_MouseDown);
            m_TxtBoxHeading.LostFocus += new EventHandler(m_TxtBoxHeading_LostFocus);
            // 
            // m_PanelHeader
            // 
            m_PanelHeader.Controls.Add(m_LblBasedOn);
            m_PanelHeader.Controls.Add(m_ComboBasedOn);
            m_PanelHeader.Controls.Add(m_BtnZoomOut);
            m_PanelHeader.Controls.Add(m_BtnZoomIn);
            m_PanelHeader.Controls.Add(m_LblExchange);
            m_PanelHeader.Controls.Add(m_ComboBoxExchange);
            m_PanelHeader.Controls.Add(m_LblGroupBY);
            m_PanelHeader.Controls.Add(m_ComboGroupBy);
            m_PanelHeader.Dock = DockStyle.Top;
            m_PanelHeader.Location = new Point(0, 0);
            m_PanelHeader.Name = "m_PanelHeader";
            m_PanelHeader.Size = new Size(765, 30);
            m_PanelHeader.TabIndex = 8;
            // 
            // m_LblBasedOn
            // 
            m_LblBasedOn.AutoSize = true;
            m_LblBasedOn.BackColor = SystemColors.ActiveBorder;
            m_LblBasedOn.FlatStyle = FlatStyle.Flat;
            m_LblBasedOn.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            m_LblBasedOn.Location = new Point(381, 11);
            m_LblBasedOn.Name = "m_LblBasedOn";
            m_LblBasedOn.Size = new Size(53, 13);
            m_LblBasedOn.TabIndex = 7;
            m_LblBasedOn.Text = "Based On";
            // 
            // m_ComboBasedOn
            // 
            m_ComboBasedOn.DropDownStyle = ComboBoxStyle.DropDownList;
            m_ComboBasedOn.Font = new Font("Tahoma", 8.25F);
            m_ComboBasedOn.ForeColor = SystemColors.WindowText;
            m_ComboBasedOn.FormattingEnabled = true;
            m_ComboBasedOn.Location = new Point(434, 7);
            m_ComboBasedOn.Name = "m_ComboBasedOn";
            m_ComboBasedOn.Size = new Size(85, 21);
            m_ComboBasedOn.TabIndex = 6;
            m_ComboBasedOn.SelectedIndexChanged += new EventHandler(m_ComboBasedOn_SelectedIndexChanged);
            m_ComboBasedOn.SelectedValueChanged += new EventHandler(m_ComboBasedOn_SelectedValueChanged);
            // 
            // m_BtnZoomOut
            // 
            m_BtnZoomOut.BackColor = SystemColors.ButtonFace;
            m_BtnZoomOut.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            m_BtnZoomOut.Location = new Point(38, 5);
            m_BtnZoomOut.Name = "m_BtnZoomOut";
            m_BtnZoomOut.Size = new Size(40, 24);
            m_BtnZoomOut.TabIndex = 5;
            m_BtnZoomOut.Text = "A-";
            m_BtnZoomOut.UseVisualStyleBackColor = true;
            m_BtnZoomOut.Click += new EventHandler(m_BtnZoomOut_Click_1);
            // 
            // m_BtnZoomIn
            // 
            m_BtnZoomIn.BackColor = SystemColors.ButtonFace;
            m_BtnZoomIn.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            m_BtnZoomIn.Location = new Point(0, 5);
            m_BtnZoomIn.Name = "m_BtnZoomIn";
            m_BtnZoomIn.Size = new Size(37, 24);
            m_BtnZoomIn.TabIndex = 5;
            m_BtnZoomIn.Text = "A+";
            m_BtnZoomIn.UseVisualStyleBackColor = true;
            m_BtnZoomIn.Click += new EventHandler(m_BtnZoomIn_Click_1);
            // 
            // m_LblExchange
            // 
            m_LblExchange.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_LblExchange.AutoSize = true;
            m_LblExchange.BackColor = SystemColors.ActiveBorder;
            m_LblExchange.FlatStyle = FlatStyle.Flat;
            m_LblExchange.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            m_LblExchange.Location = new Point(83, 11);
            m_LblExchange.Name = "m_LblExchange";
            m_LblExchange.Size = new Size(54, 13);
            m_LblExchange.TabIndex = 3;
            m_LblExchange.Text = "Exchange";
            // 
            // m_ComboBoxExchange
            // 
            m_ComboBoxExchange.DropDownStyle = ComboBoxStyle.DropDownList;
            m_ComboBoxExchange.Font = new Font("Tahoma", 8.25F);
            m_ComboBoxExchange.ForeColor = SystemColors.WindowText;
            m_ComboBoxExchange.FormattingEnabled = true;
            m_ComboBoxExchange.Location = new Point(137, 7);
            m_ComboBoxExchange.Name = "m_ComboBoxExchange";
            m_ComboBoxExchange.Size = new Size(91, 21);
            m_ComboBoxExchange.TabIndex = 0;
            m_ComboBoxExchange.SelectedIndexChanged += new EventHandler(m_ComboBoxExchange_SelectedIndexChanged);
            // 
            // m_LblGroupBY
            // 
            m_LblGroupBY.AutoSize = true;
            m_LblGroupBY.BackColor = SystemColors.ActiveBorder;
            m_LblGroupBY.FlatStyle = FlatStyle.Flat;
            m_LblGroupBY.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            m_LblGroupBY.Location = new Point(237, 11);
            m_LblGroupBY.Name = "m_LblGroupBY";
            m_LblGroupBY.Size = new Size(51, 13);
            m_LblGroupBY.TabIndex = 2;
            m_LblGroupBY.Text = "Group By";
            // 
            // m_ComboGroupBy
            // 
            m_ComboGroupBy.DropDownStyle = ComboBoxStyle.DropDownList;
            m_ComboGroupBy.Font = new Font("Tahoma", 8.25F);
            m_ComboGroupBy.ForeColor = SystemColors.WindowText;
            m_ComboGroupBy.FormattingEnabled = true;
            m_ComboGroupBy.Location = new Point(288, 7);
            m_ComboGroupBy.Name = "m_ComboGroupBy";
            m_ComboGroupBy.Size = new Size(85, 21);
            m_ComboGroupBy.TabIndex = 1;
            m_ComboGroupBy.SelectedIndexChanged += new EventHandler(m_ComboGroupBy_SelectedIndexChanged_1);
            // 
            // m_PanelContainerPanelForGrid
            // 
            m_PanelContainerPanelForGrid.Controls.Add(m_DgvGridView);
            m_PanelContainerPanelForGrid.Controls.Add(m_PanelHeader);
            m_PanelContainerPanelForGrid.Dock = DockStyle.Fill;
            m_PanelContainerPanelForGrid.Location = new Point(0, 27);
            m_PanelContainerPanelForGrid.Name = "m_PanelContainerPanelForGrid";
            m_PanelContainerPanelForGrid.Size = new Size(765, 260);
            m_PanelContainerPanelForGrid.TabIndex = 9;
            // 
            // m_DgvGridView
            // 
            m_DgvGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            m_DgvGridView.ContextMenuStrip = m_ContextMenuStrip;
            m_DgvGridView.Dock = DockStyle.Fill;
            m_DgvGridView.EnableHeadersVisualStyles = false;
            m_DgvGridView.Location = new Point(0, 30);
            m_DgvGridView.Name = "m_DgvGridView";
            m_DgvGridView.Size = new Size(765, 230);
            m_DgvGridView.TabIndex = 5;
            m_DgvGridView.MouseDown += new MouseEventHandler(m_DgvGridView_MouseDown);
            m_DgvGridView.CellDoubleClick += new DataGridViewCellEventHandler(m_DgvGridView_CellDoubleClick);
            m_DgvGridView.MouseMove += new MouseEventHandler(m_DgvGridView_MouseMove);
            m_DgvGridView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(m_DgvGridView_ColumnDisplayIndexChanged);
            m_DgvGridView.CellPainting += new DataGridViewCellPaintingEventHandler(m_DgvGridView_CellPainting);
            m_DgvGridView.KeyPress += new KeyPressEventHandler(m_DgvGridView_KeyPress);
            m_DgvGridView.ColumnWidthChanged += new DataGridViewColumnEventHandler(m_DgvGridView_ColumnWidthChanged);
            // 
            // FrmPutCallRatio
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(765, 287);
            Controls.Add(m_PanelContainerPanelForGrid);
            Controls.Add(m_TxtBoxHeading);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            Name = "FrmPutCallRatio";
            Text = "Derivative-PutCall Ratio";
            Load += new EventHandler(CFrmPutCallRatio_Load);
            VisibleChanged += new EventHandler(FrmPutCallRatio_VisibleChanged);
            KeyDown += new KeyEventHandler(FrmPutCallRatio_KeyDown);
            m_ContextMenuStrip.ResumeLayout(false);
            m_PanelHeader.ResumeLayout(false);
            m_PanelHeader.PerformLayout();
            m_PanelContainerPanelForGrid.ResumeLayout(false);
            ((ISupportInitialize)m_DgvGridView).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
