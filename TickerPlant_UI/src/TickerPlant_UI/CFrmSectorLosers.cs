/*
 * Shows a grid of sector losers for one exchange segment and keeps it current by polling. Choosing
 * a segment in the combo box runs FormAndProcessRequest, which builds m_stRequestStructure and
 * starts the asynchronous fetch. ProcessFunctionAsync then refills m_objDataSet through
 * RaiseBaseEvent under a lock and blanks zero values. CallBackOnMainThread binds the first table,
 * keeps the MaxTimeStamp for the next request's filter, updates title and tag, and restarts the
 * refresh timer, whose tick stops it and sends the next request. At load, SetAttributes builds the
 * columns and visual settings before it fills the combo box, because the combo box selection sends
 * the first request. The other handlers cover the context menu, zoom, label editing, window state,
 * and double-clicking a sector to raise m_eventSectorToMarketWatch.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmSectorLosers : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        private bool CheckLoad;
        /// <summary>
        /// Location saved when the window is floated, so that unchecking Float can move it back to
        /// the same place inside the parent.
        /// </summary>
        private Point LocationLoc;
        /// <summary>
        /// Outer size applied again after the title bar is shown or hidden. It is refreshed in the
        /// constructor, on load and each time the context menu opens, so it follows the size the
        /// user last had.
        /// </summary>
        private Size SizeRestored;

        // Members of this window (as the other report windows declare them).
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Kept as a field because m_objVisualSettings_SetNewVisualSettings closes this dialog when
        /// it applies new settings.
        /// </summary>
        private CFrmUIVisualSettings m_objVisualSettings;
        /// <summary>
        /// Compared with each added segment name in FillExchangeComboBox. While it stays empty, the
        /// first combo item is selected.
        /// </summary>
        private string m_strPreferredExchange = "";

        /// <summary>
        /// True only while SetAttributes is running.
        /// </summary>
        bool m_bIsFirstTime;
        /// <summary>
        /// Request built by FormAndProcessRequest. ProcessFunctionAsync reads it from this field
        /// when it fetches the data, so it must be set before the asynchronous process starts.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Segment id of the current request, derived from the combo text on every request.
        /// </summary>
        int m_nSegmentID;
        public string m_strFormName = "CFrmSectorLosers";
        int m_nInstrumentType;
        /// <summary>
        /// Instrument text set by GetInstrument and turned into m_nInstrumentType. For segments
        /// GetInstrument does not handle, it keeps the value from the previous request.
        /// </summary>
        string l_strInstrumentType = "";
        /// <summary>
        /// Shared by the worker and UI sides. ProcessFunctionAsync refills it, while
        /// CallBackOnMainThread and the select-fields handler bind its first table. Both data
        /// methods lock on this object.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        public delegate void m_objSectorToMarketWatch( int f_nSectorCode);
        /// <summary>
        /// Raised with the sector code when a sector name cell is double-clicked. It is null until
        /// another window subscribes.
        /// </summary>
        public event m_objSectorToMarketWatch m_eventSectorToMarketWatch = null;
        /// <summary>
        /// Segment name of the last request, copied from the combo text.
        /// </summary>
        string m_strSegmentID = "";
        /// <summary>
        /// Suffix such as "   LUT : 05-March-2020 15:30", built from the last response. It is
        /// appended to the title, the tag and the Excel export heading, and stays empty until a
        /// response carries a timestamp.
        /// </summary>
        string m_strLastUpdateTime = "";
        string m_strSearchGrid = "";
        CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// MaxTimeStamp of the last response. It is sent as the 1195 value of the request filter
        /// and reset to -1 whenever the segment changes, so the first request for a segment carries
        /// -1.
        /// </summary>
        long m_nLastUpdateTime = -1;
        DateTime m_dateTimeRef = new DateTime(1980, 1, 1);
        int m_nCurrentFont;
        System.Drawing.Size l_ObjRestoreSize;
        System.Drawing.Point m_objLocation;
        /// <summary>
        /// Font size used by CellPainting for the sector name column. Zero means the size is taken
        /// from the grid font on the next paint; zoom and visual settings overwrite it.
        /// </summary>
        float m_nFontSizePainting = 0;
        object m_nLockVar = new object();
        System.Threading.Timer m_TimerGrid;
        System.Threading.TimerCallback m_TimerCallBackGrid;

       

        /// <summary>
        /// Builds the controls, sizes the form from the base m_nWidth and m_nHeight, applies the
        /// shared grid properties, and records the grid's top edge and the starting size. A failure
        /// is logged rather than thrown, which leaves a partly built form.
        /// </summary>
        public CFrmSectorLosers()
        {
            try
            {
                InitializeComponent();
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                this.SetGridProperties(m_dgvGridView, false);               
                m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;
                SizeRestored = this.Size;
                SetUIChartAndMarketWatchProperties(false,true,false,false);
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "CFrmSectorLosers()", e.Message, 1);
            }
        }
       
        /// <summary>
        /// Builds a fresh request for the segment shown in the combo box and starts fetching it.
        /// Every failure inside is logged, and in that case no request goes out.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                // The segment is re-derived from the combo text each time, so a tick after a
                // segment change always asks for the new segment.
                m_strSegmentID = this.m_TPComboBoxExchange.Text;
                m_nSegmentID = CUIFunctions.GetSegmentIdForString(m_strSegmentID);
                GetInstrument(m_nSegmentID);              
                // Starting from default clears every field left over from the previous request
                // before the fields below are filled in.
                m_stRequestStructure = default(tagInfoFeedRequestStructure);
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_SECTOR_LOSERS);
                m_stRequestStructure.l_nSegmentId = m_nSegmentID;
                // This reads l_strInstrumentType, which GetInstrument has just set, so
                // GetInstrument must run first.
                m_nInstrumentType = CUIFunctions.GetInstrumentTypeForString(m_nSegmentID, l_strInstrumentType);
                m_stRequestStructure.l_nInstrumentType = m_nInstrumentType;
                // Builds "|1003=15|1195=" followed by m_nLastUpdateTime and "|". On the first
                // request, or after a segment change, this gives "|1003=15|1195=-1|". After a
                // response whose MaxTimeStamp was 123456 it gives "|1003=15|1195=123456|".
                string l_strFilterCriteria = '|'.ToString() + 1003 + "=" + 15.ToString() + '|'.ToString()+1195+"="+m_nLastUpdateTime+'|'.ToString(); 
               
                // Sent as ASCII bytes. The string holds only digits, a possible minus sign, '='
                // and '|', so ASCII covers all of it.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);
                ProcessWebRequest(this, m_stRequestStructure);                       
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "FormAndProcessRequest()", error.Message, 1);
            }
        }
        
        public string GetWindowName()
        {
            return "CFrmSectorLosers";
        }

        /// <summary>
        /// Sets l_strInstrumentType for the BSE cash and NSE CM segments when the user holds the
        /// instrument-name privilege for that segment. For BSE cash, the looked-up text is then set
        /// to "EQUITY". Other segments, or a missing privilege, leave the field as it was. Returns
        /// 0, or -1 after logging an exception.
        /// </summary>
        private short GetInstrument(int f_nSegmentId)
        {
            try
            {
                switch ((int)f_nSegmentId)
                {
                    case (int)TickerPlant_Global.EnumMasterExchange.KEY_SEGMENT_BSE_CASH:
                        {
                            if (CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Global.EnumMasterExchange.KEY_SEGMENT_BSE_CASH, (int)TickerPlant_Global.EnumUIPrivileges._INSTRUMENT_NAME) == (int)TickerPlant_Global.EnumPrivileges.ALLOW)
                            {
                                CCommonFunctions.GetStringForInstrument((int)TickerPlant_Global.EnumMasterExchange.KEY_SEGMENT_BSE_CASH, (int)TickerPlant_Global.EnumInstrument.INSTRUMENT_EQUITY, ref l_strInstrumentType);
                                l_strInstrumentType = "EQUITY";
                            }
                            else if (CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Global.EnumMasterExchange.KEY_SEGMENT_BSE_CASH, (int)TickerPlant_Global.EnumUIPrivileges._INSTRUMENT_NAME) == (int)TickerPlant_Global.EnumPrivileges.ALLOW)
                            {
                                CCommonFunctions.GetStringForInstrument((int)TickerPlant_Global.EnumMasterExchange.KEY_SEGMENT_BSE_CASH, (int)TickerPlant_Global.EnumInstrument.INSTRUMENT_DERIVATIVES, ref l_strInstrumentType);
                                l_strInstrumentType = "F&O";
                            }
                            break;
                        }
                    case (int)TickerPlant_Global.EnumMasterExchange.KEY_SEGMENT_NSE_CM:
                        {
                            if (CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Global.EnumMasterExchange.KEY_SEGMENT_NSE_CM, (int)TickerPlant_Global.EnumUIPrivileges._INSTRUMENT_NAME) == (int)TickerPlant_Global.EnumPrivileges.ALLOW)
                            {
                                CCommonFunctions.GetStringForInstrument((int)TickerPlant_Global.EnumMasterExchange.KEY_SEGMENT_NSE_CM, (int)TickerPlant_Global.EnumInstrument.INSTRUMENT_EQUITY, ref l_strInstrumentType);
                            }
                            break;
                        }


                }
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "GetInstrument()", error.Message, 1);

                return -1;
            }
            return 0;
        }


        /// <summary>
        /// Adds the BSE cash segment name to the combo box when that segment is allowed, then
        /// chooses the selection. The order is ExchangeName from a workspace, then the preferred
        /// exchange, then the first item. Returns -1 when nothing was added or an exception is
        /// logged, 0 otherwise.
        /// </summary>
        private short FillExchangeComboBox()
        {
            try
            {
                short m_nPreferredExchangePosition = -1;
                string l_strSegmentName = "";              
                if (CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Global.EnumMasterExchange.KEY_SEGMENT_BSE_CASH, (int)TickerPlant_Global.EnumPrivileges.ALLOW) == (int)TickerPlant_Global.EnumPrivileges.ALLOW)
                {
                    l_strSegmentName = CCommonFunctions.GetStringForSegment((int)TickerPlant_Global.EnumMasterExchange.KEY_SEGMENT_BSE_CASH);
                    this.m_TPComboBoxExchange.Items.Add(l_strSegmentName);
                    if (l_strSegmentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        m_nPreferredExchangePosition = (short)TickerPlant_Global.EnumMasterExchange.KEY_SEGMENT_BSE_CASH;                       
                    }
                }
                // With no allowed segment the box stays empty and nothing gets selected, so no
                // request is ever sent.
                if (this.m_TPComboBoxExchange.Items.Count <= 0)
                {
                    return -1;
                }
                // Setting Text or SelectedIndex on this drop-down list changes the selection. That
                // raises SelectedIndexChanged, which sends the first request.
                if (this.ExchangeName != "" && this.ExchangeName != null)
                {
                    this.m_TPComboBoxExchange.Text = this.ExchangeName;
                }
                else
                    if (m_nPreferredExchangePosition == -1)
                {
                    // m_nPreferredExchangePosition stays -1 unless the added name equals
                    // m_strPreferredExchange. With the default empty preference, a non-empty
                    // segment name never matches, so the first item is taken.
                    this.m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else
                    if (m_strPreferredExchange.CompareTo("") == 0)
                {
                    this.m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else
                {
                    // Reached only when the preferred name matched the added item, so setting Text
                    // selects that item.
                    this.m_TPComboBoxExchange.Text = m_strPreferredExchange;
                }               
            }

            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "FillExchangeComboBox()", error.Message, 1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Handles a segment change. Outside a workspace load, the filter criteria are reset, the
        /// segment name is recorded, and m_nLastUpdateTime returns to -1. The request that follows
        /// therefore does not carry the previous segment's MaxTimeStamp.
        /// </summary>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // During a workspace load the restored filter criteria are kept as they are.
                if (!CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }

                string l_strSegmentName = this.m_TPComboBoxExchange.Text;
                m_stFilterCriteria.m_strSegmentName = l_strSegmentName;
                if (!CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }
                // An empty name means nothing is selected, and in that case no request is sent.
                if (l_strSegmentName != "")
                {
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_TPComboBoxExchange_SelectedIndexChanged()", error.Message, 1);
            }
        }

        /// <summary>
        /// Starts the base class's asynchronous processing. The request used is the
        /// m_stRequestStructure field, which FormAndProcessRequest fills before calling here. A
        /// failure to start is logged.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "ProcessWebRequest()", error.Message, 1);
            }

        }

        /// <summary>
        /// Stops polling; the form calls this when it closes.
        /// </summary>
        private void StopRefreshTimer()
        {
            try
            {               
                m_objRefreshTimer.Stop();                
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "StopRefreshTimer()", error.Message, 1);
            }
        }

        /// <summary>
        /// Subscribes the tick handler and sets the interval from LORVADEX_REFRESH_TIMER_FREQUENCY.
        /// The timer itself is started by CallBackOnMainThread and VisibleChanged. Each call adds
        /// one more Tick subscription, so it is called once per form from SetAttributes.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "StartRefreshTimer()", error.Message, 1);
            }
        }

        /// <summary>
        /// The timer is stopped before sending, so the next tick comes only after
        /// CallBackOnMainThread starts it again. This spaces requests by the interval measured
        /// after each response, not at a fixed rate. The Windows Forms timer ticks on the UI
        /// thread.
        /// </summary>
        void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_objRefreshTimer_Tick()", error.Message, 1);
            }
        }       
        /// <summary>
        /// Rebuilds the grid columns from a column profile, and keeps the sector code helper column
        /// present for the double-click lookup.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                // Without this, binding would add a column for every DataTable column. With it,
                // only profile columns plus the sector code column appear.
                m_dgvGridView.AutoGenerateColumns = false;


                // Takes the first m_nNoOfSelectedColumns entries of m_objColumnAttr in order. Each
                // ASCII-decoded name becomes both the column name and its DataPropertyName, so the
                // column binds to the DataTable column of the same name. The display name becomes
                // the header text, and width and alignment come from the same entry.
                for (int l_nColumnCounter = 0; l_nColumnCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nColumnCounter++)
                {


                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_Alignment;
                    if (!m_bIsSortingAllowed)
                    {
                        // Indexing by the counter is valid because Clear emptied the collection,
                        // so columns sit in the same order the loop adds them.
                        m_dgvGridView.Columns[l_nColumnCounter].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
                // The sector code column is present even when the profile omits it, so the
                // double-click handler can read the code of a row. It is hidden after each bind.
                if (!m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEC_CODE))
                {
                    m_dgvGridView.Columns.Add(TERMINAL_COLUMN_SEC_CODE, TERMINAL_COLUMN_SEC_CODE);
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SEC_CODE].DataPropertyName = TERMINAL_COLUMN_SEC_CODE;                    
                }
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "UpdateColumnProfileInGridView()", error.Message, 1);
            }
        }
       
        /// <summary>
        /// Checking Float saves the location, detaches the form from its MDI parent and calls
        /// FloatChildWindow(true). Unchecking puts the location back and calls
        /// FloatChildWindow(false). m_bIsFloatWindow records the state for SetAttributes, which
        /// re-applies it through Checked.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    LocationLoc = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = LocationLoc;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_ToolStripMenuItemFloat_CheckedChanged()", error.Message, 1);
            }
        }
        /// <summary>
        /// Showing the title restores Text from Tag and turns the control box on; hiding the title
        /// clears both. SizeRestored is applied afterwards so that the outer size stays as it was
        /// captured before the caption change.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    ControlBox = true;
                    this.Text = this.Tag.ToString();
                    this.m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    ControlBox = false;
                    this.m_bIsTitileVisible = false;
                }
                this.Size = SizeRestored;
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_ToolStripMenuItemTitle_CheckedChanged()", error.Message, 1);
            }
        }
        /// <summary>
        /// Shows or hides the header panel with the zoom buttons and the exchange combo box. The
        /// state is recorded in IsHeaderVisible so SetAttributes can apply it again.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    this.m_PanelHeader.Visible = true;
                    this.IsHeaderVisible = true;
                }
                else
                {
                    this.m_PanelHeader.Visible = false;
                    this.IsHeaderVisible = false;
                }
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_ToolStripMenuItemHeader_CheckedChanged()", error.Message, 1);
            }
        }


        /// <summary>
        /// Captures the grid's current layout as m_objColumnInfo and loads the form's default
        /// profile. It then shows the field picker modally with both profiles; the picker's apply
        /// event is handled by m_objFrmUISelectFields_m_eventApplySelectFields. The picker is
        /// disposed once ShowDialog returns.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfoPresent = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfoPresent);
                m_objColumnInfo = l_objColumnInfoPresent;

                CUIColumnInfo l_objColumnInfoDeafult = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objColumnInfoDeafult, this.Name);


                m_objFrmUISelectFields = new CFrmUISelectFields(l_objColumnInfoDeafult, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_MenuItemSelectFields_Click()", error.Message, 1);
            }
        }

        /// <summary>
        /// Reads the grid's current column layout back into m_objColumnInfo, saves it under the
        /// form name with WriteXmlUISettings, and confirms with a top-most message box.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfoPresent = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfoPresent);
                m_objColumnInfo = l_objColumnInfoPresent;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk); 
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_MenuItemSaveColumnProfile_Click()", error.Message, 1);
            }
        }

        /// <summary>
        /// Rebuilding the columns empties the grid, so the first table is bound again and the
        /// sector code column hidden again. Before any response there is no table, and the grid
        /// keeps only empty columns.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);

                if (m_objDataSet.Tables.Count != 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEC_CODE))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SEC_CODE].Visible = false;
                }
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_objFrmUISelectFields_m_eventApplySelectFields()", error.Message, 1);
            }
        }

        /// <summary>
        /// Exports the grid under the heading "Equity &gt;&gt;Sector Losers &gt;&gt;", followed by
        /// the segment text, " &gt;&gt;" and m_strLastUpdateTime. The last part is empty until a
        /// response has carried a timestamp.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                OpenExcelForCsvvString(m_dgvGridView, this, "Equity - Sector Losers", "Equity >>Sector Losers >>" + this.m_TPComboBoxExchange.Text + " >>" + m_strLastUpdateTime, "");
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_ToolStripMenuItemExportExcel_Click()", error.Message, 1);
            }
        }
       
        /// <summary>
        /// Opens the visual settings dialog owned by this form, seeded with FillSettingStructure's
        /// snapshot of the current look. Changes come back through
        /// m_objVisualSettings_SetNewVisualSettings, and the dialog is disposed after ShowDialog
        /// returns.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new TickerPlant_UI.CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();

                }
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_ToolStripMenuItemVisualSettings_Click()", error.Message, 1);
            }
        }

        /// <summary>
        /// Applies settings at startup. Unlike m_objVisualSettings_SetNewVisualSettings, it falls
        /// back to defaults. Empty label colors take the CUIConstants market watch defaults. A
        /// missing label font name or a size of 0 gives Tahoma 12 bold. Empty header colors leave
        /// the header as it was.
        /// </summary>
        void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // The even color is used for normal rows and also the grid background, the odd
                // color for alternating rows, and both row styles share one fore color.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                System.Drawing.Font l_objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = l_objFont;
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    this.m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    // FontStyle value 1 is Bold.
                    System.Drawing.Font l_objFontLabel = new System.Drawing.Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)Convert.ToInt32("1"));
                    this.m_TxtBoxLabel.Font = l_objFontLabel;
                }
                else
                {
                    System.Drawing.Font l_objFontLabel = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    this.m_TxtBoxLabel.Font = l_objFontLabel;
                }
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The label panel is sized to the text box, whose height changes with its font.
                m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "SetVisualSetting()", error.Message, 1);
            }
        }
        /// <summary>
        /// Snapshots the current look for the dialog. Font name and style come from the grid font,
        /// but size comes from DefaultCellStyle, so a size changed by the zoom buttons is included.
        /// On an exception the partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objSettingStructure = new CVisualSettingStructure();
            try
            {
                l_objSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
                l_objSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
                l_objSettingStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objSettingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                l_objSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "FillSettingStructure()", error.Message, 1);
            }
            return l_objSettingStructure;
        }
        /// <summary>
        /// Applies every setting without fallbacks. The grid font, cell font and header font all
        /// get the same face and size. The settings are stored as the workspace settings and as the
        /// painting size, the dialog is closed, and they are written to XML only when f_bSave is
        /// true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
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

                System.Drawing.Font l_objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = l_objFont;
                this.m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = this.m_TxtBoxLabel.Height;

                // The label's LostFocus handler and the zoom buttons read this object later.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }

            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_objVisualSettings_SetNewVisualSettings()", error.Message, 1);
            }
        }

        /// <summary>
        /// The print heading is the Tag (title plus the last-update suffix), then " &gt;&gt; " and
        /// the selected segment. With no selection, SelectedItem is null and the resulting
        /// exception is logged instead of previewing. Refresh repaints the form before the preview.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                String l_strProductInfo = this.Tag.ToString() + " >> " + this.m_TPComboBoxExchange.SelectedItem.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strProductInfo);
                PrintPreview();
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_ToolStripMenuItemPrintPreview_Click()", error.Message, 1);
            }
        }

        /// <summary>
        /// Uses the same heading as the preview, then prints directly.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                String l_strProductInfo = this.Tag.ToString() + " >> " + this.m_TPComboBoxExchange.SelectedItem.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strProductInfo);
                Print();
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_ToolStripMenuItemPint_Click()", error.Message, 1);
            }
        }

        /// <summary>
        /// Sets CheckLoad so that the VisibleChanged event following Load does not send a second
        /// request. A normal open runs SetAttributes. A workspace load keeps its restored state
        /// and, if maximized, takes the default size and location as restore values. Clearing
        /// CheckWorkSpaceLoad lets later segment changes reset the filter criteria.
        /// </summary>
        private void FrmSectorLosers_Load(object sender, EventArgs e)
        {
            try
            {
                CheckLoad = true;
                SizeRestored = this.Size;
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
                CheckWorkSpaceLoad = false;
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "FrmSectorLosers_Load()", error.Message, 1);
            }
        }
        /// <summary>
        /// Stops polling when the form is closed.
        /// </summary>
        public void FrmSectorLosers_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                StopRefreshTimer();

            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "FrmSectorLosers_FormClosed()", error.Message, 1);
            }
        }

        /// <summary>
        /// KeyPreview lets these keys reach the form before the grid. Escape closes the form. Ctrl
        /// with the keypad or main-row plus zooms in, and with minus zooms out. Because &amp;&amp;
        /// binds tighter than ||, each side of the test is one Control-plus-key pair.
        /// </summary>
        private void FrmSectorLosers_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "FrmSectorLosers_KeyDown()", error.Message, 1);
            }

        }

        /// <summary>
        /// Raises the cell and header font by 2 points while the rounded size is at most 20. For
        /// example 8.25 rounds to 8 and becomes 10, 20 becomes 22, and at 21 or more nothing
        /// changes. The new size also goes to CellPainting and to the workspace settings, so later
        /// snapshots carry it.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {

                this.BringToFront();
                // Convert.ToInt32 rounds the float to the nearest integer, with halves going to
                // even.
                m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);

                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_nFontSizePainting = m_nCurrentFont;
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_btnZoomIn_Click()", error.Message, 1);
            }

        }

        /// <summary>
        /// Lowers the font by 2 points while the rounded size is at least 10. For example 10
        /// becomes 8, 11 becomes 9, and 9 stays. These buttons therefore never take the size below
        /// 8.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {

                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_nFontSizePainting = m_nCurrentFont;
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_btnZoomOut_Click()", error.Message, 1);
            }

        }

        /// <summary>
        /// Export is enabled only when the export privilege is not denied, the grid has rows and
        /// CUIFunctions.ExportToExcel is true; every other case disables it. The current size is
        /// also captured here as SizeRestored.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Global.EnumMasterExchange.KEY_SEGMENT_UI_PRIVILEGES, (int)TickerPlant_Global.EnumUIPrivileges._ALLOW_EXPORT_EXCEL) == (int)TickerPlant_Global.EnumPrivileges.DENY)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel == true)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                SizeRestored = this.Size;
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_ContextMenuStrip_Opening()", error.Message, 1);
            }

        }

        /// <summary>
        /// Stores the new width in the profile entry at the column's display position. An index
        /// outside m_objColumnAttr throws, and the exception is only logged.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_dgvGridView_ColumnWidthChanged()", error.Message, 1);
            }
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {

        }



        /// <summary>
        /// Clicking the header panel brings this child window in front of its siblings.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {

                this.BringToFront();
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_PanelHeader_MouseUp()", error.Message, 1);
            }


        }
        /// <summary>
        /// Applies the mode to the grid and stores it in the ScrollBars property that SetAttributes
        /// reads back. All four menu items are unchecked first, then the matching one is checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // Each drop-down entry is a ToolStripMenuItem, so the typed foreach cast holds. A
                // separator added to this menu would make the cast throw.
                foreach (ToolStripMenuItem l_objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objToolStripMenuItem.Checked = false;
                }
                ScrollBars = f_objScrollBar;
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
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "SetScrollBars()", error.Message, 1);
            }
        }
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each of the four scroll-bar items passes its own mode to SetScrollBars.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_ToolStripMenuItemScrollBarNone_Click()", error.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_ToolStripMenuItemScrollBarHorizontal_Click()", error.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_ToolStripMenuItemScrollBarVertical_Click()", error.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_ToolStripMenuItemScrollBarBoth_Click()", error.Message, 1);
            }
        }

        /// <summary>
        /// Reordering a column reads the whole grid layout back into m_objColumnInfo, so later
        /// width updates and saves use the new order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_dgvGridView_ColumnDisplayIndexChanged()", error.Message, 1);
            }
        }

        /// <summary>
        /// Applies the stored or saved state on a normal open. The order is: column profile, menu
        /// checks, exchange combo (which sends the first request), timer wiring, visual settings,
        /// scroll bars and label. Failures are logged and leave the remaining steps undone.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_bIsFirstTime = true;
                this.Tag = "Equity - Sector Losers";
                // A profile already set, for example by a workspace, is kept; otherwise it is read
                // by form name.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                // The columns must exist before FillExchangeComboBox, whose selection sends the
                // first request.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip = m_ContextMenuStrip;
                // Setting Checked raises the CheckedChanged handlers when the value differs from
                // the designer default, which applies the saved header, title and float state.
                m_ToolStripMenuItemHeader.Checked = IsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                FillExchangeComboBox();
                StartRefreshTimer();
                // With workspace visual settings, the stored m_objVisualSettingWorkSpace is
                // applied. Otherwise the settings are read by form name and become the workspace
                // settings.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSettings = m_objVisualSettingWorkSpace;
                    this.SetVisualSetting(l_objVisualSettings);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                // Re-applies the stored scroll-bar mode and brings the menu checks in line with
                // it.
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;               
                m_bIsFirstTime = false;
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "SetAttributes()", error.Message, 1);
            }
        }

        /// <summary>
        /// Shows or hides the heading panel and records the state in m_bIsLabelVisible, which
        /// SetAttributes re-applies.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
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
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_ToolStripMenuItemLabel_CheckedChanged()", error.Message, 1);
            }
        }

        /// <summary>
        /// Keeps m_strLabel in step with every edit, so SetAttributes can put the heading back.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = this.m_TxtBoxLabel.Text;
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_TxtBoxLabel_TextChanged()", error.Message, 1);
            }

        }

        /// <summary>
        /// The text box upper-cases its input, so the placeholder is compared in upper case.
        /// Clicking the placeholder selects all of it. While editing, the box switches to menu
        /// colors.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_TxtBoxLabel_MouseDown()", error.Message, 1);
            }

        }

        /// <summary>
        /// Enter moves focus to the body panel, which ends editing and raises LostFocus. Any other
        /// key first clears the placeholder, so typing replaces it.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                    return;
                }
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }

            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_TxtBoxLabel_KeyDown()", error.Message, 1);
            }
        }

        /// <summary>
        /// Restores the label colors from the workspace settings after editing. If those settings
        /// are still null, the resulting exception is logged and the editing colors stay.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_TxtBoxLabel_LostFocus()", error.Message, 1);
            }

        }

        /// <summary>
        /// Closes the window; FormClosed then stops the refresh timer.
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();

        }

        /// <summary>
        /// Minimizes the window, sets m_bMinimize and clears m_bMaximize.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// Clears any minimize flag, sets m_bMaximize and calls the base Maximise on this form.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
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

                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// The first restore after a workspace load uses the default size and location. Otherwise,
        /// a form that is minimized and not maximized is maximized. A maximized form returns to
        /// m_objRestoreSize and m_objLocation, and both flags are cleared.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else if (!m_bMaximize)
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
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Passes this form to the base copy-object event.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                this.fireEventCopyObject(this);
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_ToolStripMenuItemCopyObject_Click()", error.Message, 1);
            }
        }

        /// <summary>
        /// Passes this form to the base cut-object event.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                this.fireEventCutObject(this);
            }
            catch (Exception error)
            {
                CErrorLog.WriteLog("CFrmSectorLosers", "m_ToolStripMenuItemCutObject_Click()", error.Message, 1);
            }
        }

        /// <summary>
        /// Fetches the response into m_objDataSet through RaiseBaseEvent while holding the lock. It
        /// then replaces every cell that contains a digit and converts to decimal zero with DBNull,
        /// so zeros show as blanks. For example "0" and "0.00" become empty, "12.5" stays, and "A1"
        /// fails to convert and is left unchanged.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            int l_nIndexRow;
            int l_nIndexCol;
           
            // The lock keeps CallBackOnMainThread from binding the data set while it is being
            // refilled.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);

                if (m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Rows.Count != 0)
                {
                    for (l_nIndexRow = 0; l_nIndexRow < m_objDataSet.Tables[0].Rows.Count; l_nIndexRow++)
                    {
                        for (l_nIndexCol = 0; l_nIndexCol < m_objDataSet.Tables[0].Columns.Count; l_nIndexCol++)
                        {
                            try
                            {
                                // The digit test skips conversion for cells without digits, such
                                // as names and empty strings.
                                if (Convert.ToString(m_objDataSet.Tables[0].Rows[l_nIndexRow][l_nIndexCol]).Contains("1") || Convert.ToString(m_objDataSet.Tables[0].Rows[l_nIndexRow][l_nIndexCol]).Contains("2") || Convert.ToString(m_objDataSet.Tables[0].Rows[l_nIndexRow][l_nIndexCol]).Contains("3") || Convert.ToString(m_objDataSet.Tables[0].Rows[l_nIndexRow][l_nIndexCol]).Contains("4") || Convert.ToString(m_objDataSet.Tables[0].Rows[l_nIndexRow][l_nIndexCol]).Contains("5") || Convert.ToString(m_objDataSet.Tables[0].Rows[l_nIndexRow][l_nIndexCol]).Contains("6") || Convert.ToString(m_objDataSet.Tables[0].Rows[l_nIndexRow][l_nIndexCol]).Contains("7") || Convert.ToString(m_objDataSet.Tables[0].Rows[l_nIndexRow][l_nIndexCol]).Contains("8") || Convert.ToString(m_objDataSet.Tables[0].Rows[l_nIndexRow][l_nIndexCol]).Contains("9") || Convert.ToString(m_objDataSet.Tables[0].Rows[l_nIndexRow][l_nIndexCol]).Contains("0"))
                                {

                                    // Only a value exactly equal to zero is cleared; negative and
                                    // positive values are kept.
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[l_nIndexRow][l_nIndexCol]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[l_nIndexRow][l_nIndexCol] = System.DBNull.Value;
                                    }
                                }


                            }
                            catch(Exception e)
                            {
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after the fetch. It binds the first table, updates
        /// m_nLastUpdateTime and the last-update suffix from the second table, refreshes title and
        /// tag, and restarts polling.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                try
                {
                    if (m_objDataSet != null)
                    {
                            lock (m_objDataSet)
                            {
                                if (m_objDataSet.Tables.Count != 0)
                                {

                                // Binding table 0 shows the rows. The columns come from the
                                // profile because AutoGenerateColumns is false.
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0];

                                    // Timestamps are read only when table 0 has rows and a second
                                    // table exists. An empty response keeps the previous stamp and
                                    // suffix.
                                    if (m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables.Count > 1)
                                    {
                                        // The stored MaxTimeStamp becomes the 1195 value in the
                                        // next request's filter.
                                        if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp") && Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "" && m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]!=null)
                                        {
                                            m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);

                                           
                                        }

                                        // If table 1 lacks TERMINAL_COLUMN_NMSG_TIME_STAMP,
                                        // m_strLastUpdateTime keeps its previous value; an empty
                                        // stamp clears it.
                                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                                        {
                                            if (m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                                            {
                                                if (m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                                {
                                                    // The server time is moved by
                                                    // LORVADEX_TIME_ZONE_OFFSET seconds and then
                                                    // formatted, for example "05-March-2020 15:30". The
                                                    // " IST" suffix is added only when that offset is
                                                    // zero.
                                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                                    m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                    if (TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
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
                                }

                                // Tag always carries the suffix, so printing and the title toggle
                                // can read it. Text gets it only while the title is visible.
                                if (IsTitleVisible)
                                {
                                    this.Text = "Equity - Sector Losers" + m_strLastUpdateTime;
                                }
                                this.Tag = "Equity - Sector Losers" + m_strLastUpdateTime;
                                // The timer is started here after a response has been handled,
                                // or in the catch below when handling fails. The tick handler stops it before sending, so at most
                                // one request is waiting at a time.
                                m_objRefreshTimer.Start();
                            }
                    }
                }
                catch (Exception error)
                {
                    CErrorLog.WriteLog("CFrmSectorLosers", "CallBackOnMainThread()", error.Message, 1);
                    m_objRefreshTimer.Start();
                }
            }
            finally
            {
                // Runs however the method ends, so the sector code helper column stays hidden
                // after every bind.
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEC_CODE))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SEC_CODE].Visible = false;
                }
            }

        }

        /// <summary>
        /// Acts only on a data cell of the sector name column; index -1 means a header. It reads
        /// that row's hidden sector code and raises m_eventSectorToMarketWatch when a handler is
        /// attached. An empty code sends nothing, and a non-numeric one makes Convert.ToInt32
        /// throw.
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != -1 && e.RowIndex != -1 && m_dgvGridView.Columns[e.ColumnIndex].Name == TERMINAL_COLUMN_SECTOR_NAME)
            {
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEC_CODE) && Convert.ToString(m_dgvGridView.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SEC_CODE].Value) != "")
                {
                    int l_nSectorCode = Convert.ToInt32(m_dgvGridView.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SEC_CODE].Value);
                    if (m_eventSectorToMarketWatch != null)
                    {
                        ArrayList l_listOBJMassegeStructure = new ArrayList();
                        m_eventSectorToMarketWatch(l_nSectorCode);
                    }
                }

            }
        }
        /// <summary>
        /// Draws the sector name cells underlined and keeps that column's header without the
        /// underline, both at m_nFontSizePainting. It runs for every painted cell but changes fonts
        /// only for data cells of that column. The size comes from the grid font while it is still
        /// zero.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            System.Drawing.FontStyle l_FontStyleUnderline = m_dgvGridView.Font.Style;
            // FontStyle flags convert to names such as "Bold, Underline", so the text test tells
            // whether Underline is already set.
            if (!Convert.ToString(l_FontStyleUnderline).Contains("Underline"))
            {
                l_FontStyleUnderline = m_dgvGridView.Font.Style | FontStyle.Underline;
            }

            System.Drawing.FontStyle l_FontStyleRegular = m_dgvGridView.Font.Style;
            if (!Convert.ToString(l_FontStyleRegular).Contains("Regular"))
            {
                l_FontStyleRegular = m_dgvGridView.Font.Style;
            }
            if (m_nFontSizePainting == 0)
            {
                m_nFontSizePainting = m_dgvGridView.Font.Size;
            }
                            
            if (e.ColumnIndex != -1 && e.RowIndex != -1 && m_dgvGridView.Columns[e.ColumnIndex].Name == TERMINAL_COLUMN_SECTOR_NAME)
            {
                m_dgvGridView.Columns[TERMINAL_COLUMN_SECTOR_NAME].HeaderCell.Style.Font = new System.Drawing.Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, l_FontStyleRegular);
                m_dgvGridView.Columns[TERMINAL_COLUMN_SECTOR_NAME].DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, l_FontStyleUnderline);                
            }
        }

        /// <summary>
        /// When the form becomes visible again, it sends a request and starts polling. The first
        /// show right after Load is skipped, because the combo selection has already sent one.
        /// Hiding stops the timer. CheckLoad is cleared on every change, so only that first show is
        /// skipped.
        /// </summary>
        private void CFrmSectorLosers_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (Visible)
                {
                    if (!CheckLoad)
                    {
                        FormAndProcessRequest();
                        m_objRefreshTimer.Start();
                    }
                }
                else
                {
                    m_objRefreshTimer.Stop();
                }
                CheckLoad = false;
            }
            catch (Exception error)
            {
            }
        }

        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {

           
        }

        /// <summary>
        /// Typed characters search the sector name column through
        /// CCommonFunctions.SearchSymbolInGrid; any exception is swallowed.
        /// </summary>
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, TERMINAL_COLUMN_SECTOR_NAME);
            }
            catch (Exception error)
            {

            }
        }
    }
}
