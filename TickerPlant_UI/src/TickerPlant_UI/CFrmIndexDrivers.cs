/*
 * Shows a grid of rows for one equity index, chosen by exchange and then by index, and refreshes
 * it by polling. The user can also tailor the grid's columns, colours, fonts, scroll bars, heading
 * label and window chrome. SetAttributes fills the exchange combo from the user's segment
 * privileges, the exchange choice loads that segment's index list into the index combo, and the
 * index choice calls FormAndProcessRequest, which builds m_stRequestStructure and calls
 * StartAsyncProcess. ProcessFunctionAsync fills m_objDataSetReq through RaiseBaseEvent and blanks
 * zero cells; CallBackOnMainThread binds that data, keeps MaxTimeStamp for the next request,
 * builds the last-update text and restarts m_objRefreshTimer. Those two overrides share
 * m_objDataSetReq under m_nLockVar, and each tick stops the timer before sending, so the next poll
 * is timed only after a response has been shown.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using System.Threading;
using System.Drawing.Printing;
#endregion

namespace TickerPlant_UI
{
    #region CLASSDECLARATION

    public partial class CFrmIndexDrivers : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        private bool m_bIsFirstLoad;
        /// <summary>
        /// Form location saved when the Float item is checked and put back when it is unchecked.
        /// </summary>
        private Point m_objFloatLocation;
        /// <summary>
        /// Outer size reapplied by the Title toggle. It is captured in the constructor, in Load and
        /// each time the context menu opens, so a toggle keeps the size the user last had.
        /// </summary>
        private Size m_objFormSize;

        // Members of this window (as the other report windows declare them).
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Visual settings dialog while it is open; the apply handler calls Close on it, which ends
        /// its ShowDialog.
        /// </summary>
        private CFrmUIVisualSettings m_objVisualSettings;
        /// <summary>
        /// Exchange name that FillExchangeComboBox compares each permitted segment name against
        /// when choosing the initial selection.
        /// </summary>
        private string m_strPreferredExchange = "";

        #region DATA MEMBERS

        /// <summary>
        /// Set to true at the start of SetAttributes and back to false only at its end, so it stays
        /// true when SetAttributes returns early because no exchange is permitted.
        /// </summary>
        private bool m_bIsFirstTime;
        public string m_strFormName = "CFrmIndexDrivers";

        /// <summary>
        /// This holds the index master list bound to the index combo. It is not used as a lock.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();

        /// <summary>
        /// Latest response. ProcessFunctionAsync replaces it with a new DataSet for each request
        /// and CallBackOnMainThread binds its first table. Both touch it under m_nLockVar.
        /// </summary>
        private DataSet m_objDataSetReq = new DataSet();

        /// <summary>
        /// Suffix such as "   LUT : ..." built from the response; it is added to the title, to Tag
        /// and to the export header. It is empty when a response has no rows or no timestamp.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// MaxTimeStamp from the last response, sent as the value of filter key 1195 in the next
        /// request. It is -1 before any response and after each index change.
        /// </summary>
        private long m_nLastUpdateTime = -1;

        private DateTime m_dateTimeRef = new DateTime(1980, 1, 1);

        /// <summary>
        /// Request built by FormAndProcessRequest and read by ProcessFunctionAsync, so it must be
        /// assigned before StartAsyncProcess runs.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;

        CUIVisualSettings m_objUIVisualSettings;

        /// <summary>
        /// Select Fields dialog, created fresh and disposed on each use.
        /// </summary>
        CFrmUISelectFields m_objFrmUISelectFields;

        private string m_strSearchGrid="";

        private Size l_ObjRestoreSize;
        private Point l_objLocation;

        /// <summary>
        /// Whole-point font size last set by a zoom button.
        /// </summary>
        private Int32 m_nCurrentFont;

        private System.Threading.Timer m_TimerGrid = null;
        private TimerCallback m_TimerCallBackGrid = null;
        /// <summary>
        /// Lock shared by ProcessFunctionAsync and CallBackOnMainThread around m_objDataSetReq.
        /// </summary>
        private object m_nLockVar = new object();

        /// <summary>
        /// Designer container; Dispose releases it together with the components it owns, such as
        /// the context menu.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label m_LabelExchange;
        private FennoRel.CTickerPlantComboBox m_TPExchangeComboBox;
        private System.Windows.Forms.Label m_LabelIndex;
        private FennoRel.CTickerPlantComboBox m_TPIndexComboBox;
        /// <summary>
        /// Grid whose columns are built only from the column profile, because
        /// UpdateColumnProfileInGridView turns off AutoGenerateColumns.
        /// </summary>
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Builds the controls and applies the base grid properties. It then sizes the window from
        /// the base m_nWidth and m_nHeight, and records the grid's top Y in the base field.
        /// </summary>
        public CFrmIndexDrivers()
        {
            try
            {
                InitializeComponent();
                SetGridProperties(m_dgvGridView, true);

                Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                // First capture of the size that the Title toggle restores.
                m_objFormSize = Size;
            }

            catch (Exception exp)
            {
                // Errors here, as in every handler below, are only written to the log; the form is
                // still created.
                CErrorLog.WriteLog("CFrmIndexDrivers", "CFrmIndexDrivers()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        
        #endregion

        /// <summary>
        /// Returns the same fixed name that InitializeComponent gives the form as its Name.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmIndexDrivers";
        }

        #region CFrmMarketWatch_Load

        /// <summary>
        /// Load sets m_bIsFirstLoad, so the VisibleChanged raised as the form first shows sends no
        /// request of its own. The combo selections made in SetAttributes can already reach the
        /// index handler, which sends the first request.
        /// </summary>
        private void CFrmIndexDrivers_Load(object sender, EventArgs e)
        {

            try
            {
                m_bIsFirstLoad = true;
                m_objFormSize = Size;

                // A fresh window sets itself up from saved settings. A window restored from a
                // workspace keeps its state, and if it was maximized, its restore size and
                // location fall back to the defaults.
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }

                // Cleared after the first Load, so later combo changes reset the filter criteria
                // as normal.
                CheckWorkSpaceLoad = false;
            }

            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "CFrmIndexDrivers_Load()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region FillExchangeComboBox
        /// <summary>
        /// Adds one entry for each of the NSECM, BSECM and MCXSXCM segments that the user's
        /// privileges allow, in that order, and then picks the selection. It returns -1 when no
        /// segment is allowed or on error, and 0 otherwise.
        /// </summary>
        private Int16 FillExchangeComboBox()
        {
            try
            {
                m_TPExchangeComboBox.Items.Clear();

                // Holds a segment ID, not a combo position; it is only tested against -1 to learn
                // whether m_strPreferredExchange matched a permitted segment.
                Int16 nPreferredSegmentIndex = -1;
                string strSegmentName = "";

                if (1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed((Int16)CGlobalVariables.InfoFeedSegment.NSECM_ID, (Int16)CGlobalVariables.enmInstrumentTypeMaster.NSECM_EQ))
                {
                    strSegmentName = CCommonFunctions.GetStringForSegment((Int16)CGlobalVariables.InfoFeedSegment.NSECM_ID);
                    m_TPExchangeComboBox.Items.Add(strSegmentName);
                    if (strSegmentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferredSegmentIndex = (Int16)CGlobalVariables.InfoFeedSegment.NSECM_ID;
                    }
                }

                if (1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed((Int16)CGlobalVariables.InfoFeedSegment.BSECM_ID, (Int16)CGlobalVariables.enmInstrumentTypeMaster.BSECM_EQ))
                {
                    strSegmentName = CCommonFunctions.GetStringForSegment((Int16)CGlobalVariables.InfoFeedSegment.BSECM_ID);
                    m_TPExchangeComboBox.Items.Add(strSegmentName);
                    if (strSegmentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferredSegmentIndex = (Int16)CGlobalVariables.InfoFeedSegment.BSECM_ID;
                    }
                }
                if (1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed((Int16)CGlobalVariables.InfoFeedSegment.MCXSXCM_ID, (Int16)CGlobalVariables.enmInstrumentTypeMaster.MCXSX_EQ))
                {
                    strSegmentName = CCommonFunctions.GetStringForSegment((Int16)CGlobalVariables.InfoFeedSegment.MCXSXCM_ID);
                    m_TPExchangeComboBox.Items.Add(strSegmentName);
                    if (strSegmentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferredSegmentIndex = (Int16)CGlobalVariables.InfoFeedSegment.MCXSXCM_ID;
                    }
                }

                // With no permitted segment, nothing is selected, so no index list or request
                // follows.
                if (m_TPExchangeComboBox.Items.Count <= 0)
                {
                    return -1;
                }

                // A saved ExchangeName wins over everything else. Otherwise the first added entry
                // is used, unless the preferred exchange matched; for example, with only BSECM and
                // MCXSXCM allowed and no match, the BSECM entry at position 0 is chosen. Setting
                // Text or SelectedIndex raises SelectedIndexChanged, which loads the index list.
                if (ExchangeName != "" && ExchangeName != null)
                {
                    m_TPExchangeComboBox.Text = ExchangeName;
                }
                else if (nPreferredSegmentIndex == -1)
                {
                    m_TPExchangeComboBox.SelectedIndex = 0;
                }
                else if (m_strPreferredExchange.CompareTo("") == 0)
                {
                    m_TPExchangeComboBox.SelectedIndex = 0;
                }
                else
                {
                    m_TPExchangeComboBox.Text = m_strPreferredExchange;
                }

                return 0;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "FillExchangeComboBox()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
                return -1;
            }
        }
        #endregion

        #region m_TPExchangeComboBox_SelectedIndexChanged
        /// <summary>
        /// Loads the index list for the newly selected exchange. The filter criteria are reset
        /// unless a workspace is still being restored.
        /// </summary>
        private void m_TPExchangeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CheckWorkSpaceLoad == false)
                {
                    ResetFilterCriteria();
                }
                string strSegment = "";
                int nSegmentId = 0;
                strSegment = m_TPExchangeComboBox.Text;
                // Records the exchange name in the base filter criteria before the index list is
                // rebuilt.
                m_stFilterCriteria.m_strSegmentName = strSegment;

                // Turns the visible exchange name back into a segment ID, so the combo text must
                // match what GetSegmentIdForString expects.
                nSegmentId = CUIFunctions.GetSegmentIdForString(strSegment);
                if (-1 == FillIndexComboBox(nSegmentId))
                {
                    return;
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_TPExchangeComboBox_SelectedIndexChanged()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region FillIndexComboBox
        /// <summary>
        /// Loads the segment's index master into m_objDataSet and binds it to the index combo. It
        /// shows IndexName and uses the TERMINAL_COLUMN_FTCODE column as each item's value. It
        /// returns -1 if loading fails, the list is empty or an error occurs.
        /// </summary>
        private Int16 FillIndexComboBox(Int32 f_nSegmentID)
        {

            try
            {
                switch (f_nSegmentID)
                {
                    case (Int32)CGlobalVariables.InfoFeedSegment.BSECM_ID:
                        if (-1 == CUIFunctions.GetBSEEQIndexMasterInfo(ref m_objDataSet))
                        {
                            return -1;
                        }
                        // DisplayMember and ValueMember are set before DataSource, so the binding
                        // uses them from the start.
                        m_TPIndexComboBox.DisplayMember = "IndexName";
                        m_TPIndexComboBox.ValueMember = TERMINAL_COLUMN_FTCODE;
                        m_TPIndexComboBox.DataSource = m_objDataSet.Tables[0].DefaultView;
                        break;
                    case (Int32)CGlobalVariables.InfoFeedSegment.NSECM_ID:
                        if (-1 == CUIFunctions.GetNSEEQIndexMasterDataSet(ref m_objDataSet))
                        {
                            return -1;
                        }
                        m_TPIndexComboBox.DisplayMember = "IndexName";
                        m_TPIndexComboBox.ValueMember = TERMINAL_COLUMN_FTCODE;
                        m_TPIndexComboBox.DataSource = m_objDataSet.Tables[0].DefaultView;
                        break;
                    case (Int32)CGlobalVariables.InfoFeedSegment.MCXSXCM_ID:
                        if (-1 == CUIFunctions.GetMCXSEEQIndexMasterDataSet(ref m_objDataSet))
                        {
                            return -1;
                        }
                        m_TPIndexComboBox.DisplayMember = "IndexName";
                        m_TPIndexComboBox.ValueMember = TERMINAL_COLUMN_FTCODE;
                        m_TPIndexComboBox.DataSource = m_objDataSet.Tables[0].DefaultView;
                        break;
                    // An unknown segment leaves the previous binding, and so the previous list, in
                    // place.
                    default:
                        break;
                }

                if (m_TPIndexComboBox.Items.Count <= 0)
                {
                    return -1;
                }

                // Reselects a saved index code. The values -1 and 0 both mean none was saved, so
                // the combo keeps whatever item the binding selected.
                if ((IndexCode != -1) && (IndexCode != 0))
                {
                    m_TPIndexComboBox.SelectedValue = IndexCode;
                }
                return 0;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "FillIndexComboBox()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
                return -1;
            }
        }
        #endregion

        #region FormAndProcessRequest
        /// <summary>
        /// Builds the index drivers request for the selected exchange and index and passes it on.
        /// If no index is selected, SelectedValue is null, the ToString call throws, the error is
        /// logged and no request is sent.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string strExchange = "";
                Int32 nSegmentID = 0;
                strExchange = m_TPExchangeComboBox.Text;
                nSegmentID = CUIFunctions.GetSegmentIdForString(strExchange);

                string strIndexCode = "";
                strIndexCode = m_TPIndexComboBox.SelectedValue.ToString();

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // User id and key are left null in the request.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_INDEX_DRIVERS);
                m_stRequestStructure.l_nSegmentId = nSegmentID;
                string strinstrumentType = "EQUITY";
                // The instrument type is looked up by the name "EQUITY" within the selected
                // segment.
                Int32 nInstrumnetTypeID = CUIFunctions.GetInstrumentTypeForString(nSegmentID, strinstrumentType);
                m_stRequestStructure.l_nInstrumentType = nInstrumnetTypeID;

                string strTokenKeyValue = Convert.ToString(m_TPIndexComboBox.SelectedValue); ;

                // Builds the filter text from pipe-separated key=value pairs. For a selected value
                // of 17 and m_nLastUpdateTime of -1, the text is |F=17|1195=-1|, where F is the
                // integer value of FilterCriteria.TERMINAL_EQUITY_INDEX.
                string strQuery = '|'.ToString() +
                                                                         Convert.ToInt32(WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_INDEX) +
                                                                        "=" +
                                                                        strTokenKeyValue +
                                                                        '|' +
                                                                        1195 +
                                                                        "=" +
                                                                        m_nLastUpdateTime + '|'.ToString();

                // The filter text is sent as ASCII bytes.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strQuery);

                ProcessWebRequest(this, m_stRequestStructure);


            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "FormAndProcessRequest()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region ProcessWebRequest

        /// <summary>
        /// Rebuilds the grid columns from the current profile and starts the asynchronous work.
        /// Both parameters are ignored, because ProcessFunctionAsync reads the request from
        /// m_stRequestStructure.
        /// </summary>
        void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {

            try
            {
                // Columns are rebuilt on every request, including each timer poll, so a column
                // profile change shows on the next refresh.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                StartAsyncProcess();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "ProcessWebRequest()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }

        #endregion

        #region m_TPIndexComboBox_SelectedIndexChanged // used for index drivers
        /// <summary>
        /// Sends a fresh request for the newly selected index and stores its code in the filter
        /// criteria. The filter criteria are reset unless a workspace is still being restored.
        /// </summary>
        private void m_TPIndexComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CheckWorkSpaceLoad == false)
                {
                    ResetFilterCriteria();
                }
                // Set to -1 before the request is built, so the new index is not asked for with
                // the previous index's MaxTimeStamp.
                m_nLastUpdateTime = -1;
                FormAndProcessRequest();
                if (m_TPIndexComboBox.SelectedValue != null)
                {
                    // Stored as an integer parsed from the value's text; a non-numeric value
                    // throws and is logged.
                    m_stFilterCriteria.m_nIndexCode = Convert.ToInt32(m_TPIndexComboBox.SelectedValue.ToString());
                }
                

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_TPIndexComboBox_SelectedIndexChanged()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region CFrmMarketWatch_KeyDown

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the grid. Escape closes the form.
        /// Ctrl with the main or numeric-pad plus zooms in, and Ctrl with minus zooms out.
        /// </summary>
        private void CFrmIndexDrivers_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();

                }
                if (((e.Control) && (e.KeyCode == Keys.Add)) || ((e.Control) && (e.KeyCode == Keys.Oemplus)))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (((e.Control) && (e.KeyCode == Keys.Subtract)) || ((e.Control) && (e.KeyCode == Keys.OemMinus)))
                {
                    m_btnZoomOut_Click(sender, e); ;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "CFrmIndexDrivers_KeyDown()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region StartRefreshTimer

        /// <summary>
        /// Subscribes the tick handler and sets the interval without starting the timer.
        /// CallBackOnMainThread and VisibleChanged start it.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new System.EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "StartRefreshTimer()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));

            }
        }

        #endregion

        #region m_objRefreshTimer_Tick

        /// <summary>
        /// Stops the timer before sending, so only one request is outstanding; the callback
        /// restarts the timer once the response is shown.
        /// </summary>
        void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_objRefreshTimer_Tick()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));

            }

        }

        #endregion

        #region StopRefreshTimer

        private void StopRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Stop();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "StopRefreshTimer()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));

            }

        }
        #endregion

        #region CFrmMarketWatch_FormClosed

        /// <summary>
        /// Stops polling when the form closes, so no tick sends a request for a closed window.
        /// </summary>
        public void CFrmIndexDrivers_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                StopRefreshTimer();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "CFrmIndexDrivers_FormClosed()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));

            }
        }
        #endregion

        #region UpdateColumnProfileInGridView

        /// <summary>
        /// Clears the grid and adds one bound column per selected profile entry, decoding each
        /// entry's name and header from ASCII bytes. The column's DataPropertyName equals its name,
        /// so each column shows the response column of the same name.
        /// </summary>
        void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int nIndex = 0; nIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nIndex++)
                {
                    // For BSE the series column is replaced by the group column, with its fixed
                    // name and header, and only the width is taken from the profile. MiddleLeft is
                    // written into the profile entry; this branch sets no alignment on the grid
                    // column itself.
                    if (TERMINAL_COLUMN_SERIES == (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)))
                    {
                        if ("BSE" == m_TPExchangeComboBox.Text )
                        {
                            m_dgvGridView.Columns.Add(TERMINAL_COLUMN_GROUP_NAME, TERMINAL_COLUMN_DISPLAY_NAME_GROUP);
                            m_dgvGridView.Columns[TERMINAL_COLUMN_GROUP_NAME].DataPropertyName = TERMINAL_COLUMN_GROUP_NAME;
                            m_dgvGridView.Columns[TERMINAL_COLUMN_GROUP_NAME].Width = f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                            f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        }

                        else
                        {
                            m_dgvGridView.Columns.Add((System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)), (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName)));
                             m_dgvGridView.Columns[(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName))].DataPropertyName = (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName));
                            m_dgvGridView.Columns[(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName))].Width = f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                            m_dgvGridView.Columns[(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName))].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment;
                            m_dgvGridView.Columns[(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName))].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment;
                        }
                    }
                    else
                    {
                        m_dgvGridView.Columns.Add((System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)), (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName)));
                        m_dgvGridView.Columns[(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName))].DataPropertyName = (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName));
                        m_dgvGridView.Columns[(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName))].Width = f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                        m_dgvGridView.Columns[(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName))].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment;
                        m_dgvGridView.Columns[(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName))].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment;
                    }

                    // Columns are cleared and then added in loop order, so nIndex is the position
                    // of the column just added.
                    if (m_bIsSortingAllowed == false)
                        m_dgvGridView.Columns[nIndex].SortMode = DataGridViewColumnSortMode.NotSortable;

                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "UpdateColumnProfileInGridView()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion
        #region m_MenuItemSelectFields_Click
        /// <summary>
        /// Opens the Select Fields dialog, seeded with the default profile for this form and with
        /// the columns currently in the grid. The dialog is modal and is disposed once it closes;
        /// any changes arrive through the apply event.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                // Snapshots the grid as it stands, so widths and order the user changed by hand
                // are part of what the dialog edits.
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
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_MenuItemSelectFields_Click()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region m_MenuItemSaveColumnProfile_Click
        /// <summary>
        /// Saves the grid's current columns as this form's profile and confirms with a message box.
        /// Its menu item is hidden in InitializeComponent, so this runs only if that item is made
        /// visible.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);

                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_MenuItemSaveColumnProfile_Click()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion  

        #region m_objFrmUISelectFields_m_eventApplySelectFields
        /// <summary>
        /// Applies the chosen profile at once. It rebuilds the columns and reassigns the last
        /// response's first table as DataSource, so the new columns fill without waiting for the
        /// next poll. With no response yet, the grid keeps its columns but has no rows.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSetReq.Tables.Count > 0)
                    m_dgvGridView.DataSource = m_objDataSetReq.Tables[0];
               
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_objFrmUISelectFields_m_eventApplySelectFields()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region exportToExcelToolStripMenuItem_Click
        /// <summary>
        /// Exports the grid with a header of the form "Equity &gt;&gt;Index Drivers &gt;&gt;" plus
        /// the exchange, then " &gt;&gt; " with the index label and index name unless the index
        /// text is ALL in any case, and finally " &gt;&gt;" and the last-update text.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string strHeader = "Equity >>Index Drivers >>" + m_TPExchangeComboBox.Text;

                if (m_TPIndexComboBox.Text.ToUpper() != "ALL")
                {
                    strHeader = strHeader + " >> " + m_LabelIndex.Text + ": " + m_TPIndexComboBox.Text;
                }

                OpenExcelForCsvvString(m_dgvGridView, this, "Equity - Index Drivers", strHeader + " >>" + m_strLastUpdateTime, "");

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "exportToExcelToolStripMenuItem_Click()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion


        #region m_ToolStripMenuItemVisualSettings_Click
        /// <summary>
        /// Opens the visual settings dialog seeded with the grid's and label's current look.
        /// Applying in the dialog calls m_objVisualSettings_SetNewVisualSettings, which closes it;
        /// the dialog is disposed once ShowDialog returns.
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
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_ToolStripMenuItemVisualSettings_Click()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region SetVisualSetting
        /// <summary>
        /// Applies saved settings at setup. Label colours that are empty fall back to the
        /// CUIConstants defaults, and a label font with no name or size 0 falls back to Tahoma 12
        /// bold. Empty header colours leave the grid's own header colours unchanged.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            
            try
            {

                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The grid's background uses the even row colour, so the area below the last row
                // matches the rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;

               // only_foroffline
                if (f_objVisualSettings.m_stLblBackColor.IsEmpty == false)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (f_objVisualSettings.m_stLblForeColor.IsEmpty == false)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font FontLbl = new Font("Tahoma", 12F, FontStyle.Bold);
                    m_TxtBoxLabel.Font = FontLbl;
                }
                else
                {
                    Font FontLbl = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = FontLbl;
                }

                if (f_objVisualSettings.m_objColumnBackColor.IsEmpty == false)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (f_objVisualSettings.m_objColumnForeColor.IsEmpty == false)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The label panel takes the text box's height after the font change, so a larger
                // label font is not clipped.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "SetVisualSetting()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region FillSettingStructure
        /// <summary>
        /// Snapshots the current grid and label appearance for the dialog. If any read fails, the
        /// fields filled up to that point are returned and the rest keep their defaults.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSettingStructure = new CVisualSettingStructure();
            try
            {
                objVisualSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVisualSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
                // Font size comes from the cell style, which zooming changes, while the name and
                // style come from the grid font.
                objVisualSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                objVisualSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;

                objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;

                objVisualSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
                objVisualSettingStructure.m_objColumnForeColor =m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSettingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                objVisualSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                objVisualSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                objVisualSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                objVisualSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                objVisualSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;


            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "FillSettingStructure()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
            return objVisualSettingStructure;
        }
        #endregion
       
        #region m_objVisualSettings_SetNewVisualSettings
        /// <summary>
        /// Applies the dialog's settings to the grid, its cells, its headers and the label without
        /// the empty-value fallbacks that SetVisualSetting uses. It stores them as the workspace
        /// copy and closes the dialog; when f_bSave is true it also writes them to this form's XML
        /// settings.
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

                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;

                // Cell and header fonts are set too, because the zoom buttons change those styles
                // and would otherwise keep the old size.
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
             

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // The workspace copy is what the label's LostFocus handler and the zoom buttons
                // read and update.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();
                if (f_bSave == true)
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_objVisualSettings_SetNewVisualSettings()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion
        #region m_ToolStripMenuItemPrintPreview_Click
        /// <summary>
        /// Previews the grid for printing with a header built from Tag, which includes the
        /// last-update text, the selected exchange and, unless the index is ALL, the index. With no
        /// exchange selected, SelectedItem is null; the error is logged and no preview opens.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints the form before the preview opens.
                this.Refresh();
                string strHeader = this.Tag.ToString() + " >> " + m_TPExchangeComboBox.SelectedItem.ToString();

                if (m_TPIndexComboBox.Text.ToUpper() != "ALL")
                {
                    strHeader = strHeader + " >> " + m_LabelIndex.Text + ": " + m_TPIndexComboBox.Text;
                }

               

                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strHeader);
                PrintPreview();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_ToolStripMenuItemPrintPreview_Click()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region m_ToolStripMenuItemPrint_Click
        /// <summary>
        /// Prints the grid with the same header rules as the preview.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {

                string strHeader = this.Tag.ToString() + " >> " + m_TPExchangeComboBox.SelectedItem.ToString();

                if (m_TPIndexComboBox.Text.ToUpper() != "ALL")
                {
                    strHeader = strHeader + " >> " + m_LabelIndex.Text + ": " + m_TPIndexComboBox.Text;
                }

               

                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strHeader);
                Print();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_ToolStripMenuItemPrint_Click()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region m_ToolStripMenuItemFloat_CheckedChanged
        /// <summary>
        /// Checking the item detaches the form from its MDI parent and floats it, keeping its old
        /// location; unchecking puts that location back and docks it again through
        /// FloatChildWindow(false). SetAttributes sets this item from m_bIsFloatWindow, which only
        /// raises this handler when the value changes.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objFloatLocation = Location;
                    MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    Location = m_objFloatLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_ToolStripMenuItemFloat_CheckedChanged()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region m_ToolStripMenuItemTitle_CheckedChanged
        /// <summary>
        /// Checking shows the caption from Tag together with the control box. Unchecking clears
        /// both, which removes the title bar. The saved outer size is then reapplied so the window
        /// does not change size.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    ControlBox = true;
                    // Tag must already be set, which is why SetAttributes assigns it before it
                    // sets this item's check state.
                    this.Text = this.Tag.ToString();

                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }

                Size = m_objFormSize;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_ToolStripMenuItemTitle_CheckedChanged()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion
       
        #region m_ToolStripMenuItemHeader_CheckedChanged

        /// <summary>
        /// Shows or hides the header panel holding the zoom buttons and combos, and records the
        /// choice in the base flag so it is saved.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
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
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_ToolStripMenuItemHeader_CheckedChanged()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }

        #endregion

        #region m_btnZoomIn_Click

        /// <summary>
        /// Rounds the current cell font size to a whole number and adds 2 if the result is 20 or
        /// less. For example, 8.25 becomes 8 and then 10, and 20 becomes 22. Cell and header fonts
        /// are both replaced, and the workspace copy is updated so the next save keeps the size.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont; 
                    }
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_btnZoomIn_Click()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region m_btnZoomOut_Click
        /// <summary>
        /// Rounds the current cell font size to a whole number and subtracts 2 if the result is 10
        /// or more. For example, 10 becomes 8, while 9 stays 9. Cell and header fonts are both
        /// replaced, and the workspace copy is updated.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_btnZoomOut_Click()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region m_ContextMenuStrip_Opening
        /// <summary>
        /// Enables Export Excel only if three things hold: the privilege check for item 19 with the
        /// export capability is nonzero, the grid has rows, and CUIFunctions.ExportToExcel is true.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (CUIFunctions.IsUserPrivilegesAllowed(19, (int)CUIConstants.MenuCapabilities.TICKER_ORIGINAL_MENU_CAPABILITIES_VIEW_EXPORT_TO_EXCEL) == 0)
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
                        if (CUIFunctions.ExportToExcel == true)
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                    }
                }
                // Records the current size each time the menu opens, so a Title toggle picked from
                // it restores this size.
                m_objFormSize = Size;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_ContextMenuStrip_Opening()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region m_dgvGridView_ColumnWidthChanged
        /// <summary>
        /// Writes the new width into the profile entry at the column's DisplayIndex, so the column
        /// rebuild done on every request keeps the width. A width change made while columns are
        /// being rebuilt writes back the value just set.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_dgvGridView_ColumnWidthChanged()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region m_dgvGridView_MouseUp
        /// <summary>
        /// Brings this window in front of the others on a click in the grid.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_dgvGridView_MouseUp()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region m_PanelHeader_MouseUp
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_PanelHeader_MouseUp()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region m_ToolStripMenuItemScrollBars_Click
        /// <summary>
        /// Applies a scroll bar choice to the grid and stores it in the base ScrollBars property so
        /// it is saved. It also marks the matching item in the submenu as the only checked one.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // Every item in this submenu is a ToolStripMenuItem, so the cast in foreach holds.
                foreach (ToolStripMenuItem objMenu in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objMenu.Checked = false;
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
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "SetScrollBars()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }

        /// <summary>
        /// The parent item only opens its submenu; the four handlers below make the choice.
        /// </summary>
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_ToolStripMenuItemScrollBarNone_Click()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_ToolStripMenuItemScrollBarHorizontal_Click()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_ToolStripMenuItemScrollBarVertical_Click()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_ToolStripMenuItemScrollBarBoth_Click()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region m_dgvGridView_ColumnDisplayIndexChanged
        /// <summary>
        /// Refreshes the stored profile from the grid after the user drags a column, so the new
        /// order is what the next rebuild and any save use.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_dgvGridView_ColumnDisplayIndexChanged()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region SetAttributes

        /// <summary>
        /// Sets up a fresh window: the profile, columns, visual settings, menu states, the refresh
        /// timer and then the exchange combo, whose selection leads to the first request. If no
        /// exchange is permitted, it returns before applying the scroll bars and the label.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_bIsFirstTime = true;
                this.Tag = "Equity - Index Drivers";
                // A profile already set, for example by a workspace, is kept; otherwise it is read
                // from the web settings for this form's name.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
               
                this.ContextMenuStrip = m_ContextMenuStrip;
                // When the base VisualSettings is set, the existing workspace copy is applied.
                // Otherwise settings are read from the web settings and become the workspace copy.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure objVisualSettings = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSettings);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                // Assigning these check states raises the CheckedChanged handlers when a value
                // differs from the designer default, which applies the saved visibility and float
                // state.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // Only the handler and interval are set here; the first start comes after the
                // first response.
                StartRefreshTimer();
                if (-1 == FillExchangeComboBox())
                {
                    return;
                }
                // Reapplies the base ScrollBars value to the grid and the submenu checks.
                SetScrollBars(ScrollBars);

                //only_foroffline
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                m_bIsFirstTime = false;

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "SetAttributes()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }

        #endregion

        #region m_ToolStripMenuItemLabel_CheckedChanged
        /// <summary>
        /// Shows or hides the heading label panel and records the choice in the base flag.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked)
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
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_ToolStripMenuItemLabel_CheckedChanged()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region m_TxtBoxLabel_TextChanged
        /// <summary>
        /// Mirrors the heading text into the base field that is saved with the window.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_TxtBoxLabel_TextChanged()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region m_TxtBoxLabel_MouseDown
        /// <summary>
        /// Selects the whole placeholder text so typing replaces it, and switches the label to menu
        /// colours while it is edited. The text box forces upper case, so comparing against the
        /// upper-case placeholder works.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_TxtBoxLabel_MouseDown()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region m_TxtBoxLabel_KeyDown
        /// <summary>
        /// Enter moves focus to the body panel, which ends editing and lets LostFocus restore the
        /// label colours. Any other key clears the placeholder before the key's character goes in.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else
                {
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    {
                        m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_TxtBoxLabel_KeyDown()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region m_TxtBoxLabel_LostFocus
        /// <summary>
        /// Restores the label colours from the workspace copy after editing. If no workspace copy
        /// has been set, the error is logged and the editing colours stay.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_TxtBoxLabel_LostFocus()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region m_ToolStripMenuItemClose_Click
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region m_ToolStripMenuItemMinimize_Click
        /// <summary>
        /// Minimizes the window and records it as minimized and no longer maximized.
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
        #endregion

        #region m_ToolStripMenuItemMaximize_Click
        /// <summary>
        /// Clears the minimized flag, records the window as maximized and calls the base Maximise.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (false == m_bMaximize)
            {
                if (m_bMinimize == true)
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
        #endregion

        #region m_ToolStripMenuItemRestore_Click
        /// <summary>
        /// After a workspace load, the first Restore goes to the default size and location. Later,
        /// a window minimized while not maximized is maximized, and a maximized one goes back to
        /// its saved size and location.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad == true)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (false == m_bMaximize)
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }


                }
                else
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                    }
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }

            }
        }
        #endregion

        #region m_ToolStripMenuItemCopyObject_Click
        /// <summary>
        /// Raises the base copy event with this form.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }

            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_ToolStripMenuItemCopyObject_Click()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion

        #region m_ToolStripMenuItemCutObject_Click
        /// <summary>
        /// Raises the base cut event with this form.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmIndexDrivers", "m_ToolStripMenuItemCutObject_Click()", exp.Message, Convert.ToInt16(CErrorLog.enmErrorType.Fatal));
            }
        }
        #endregion
      
        #region ProcessFunctionAsync
        /// <summary>
        /// Runs the request stored in m_stRequestStructure into a new DataSet under the shared
        /// lock. It then blanks every cell of the first table whose text contains a digit and whose
        /// value converts to decimal zero.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_nLockVar)
            {
                // A new DataSet per request, so no rows from an earlier response carry over.
                m_objDataSetReq = new DataSet();

                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSetReq);

                if ((m_objDataSetReq.Tables.Count != 0) && (m_objDataSetReq.Tables[0].Rows.Count != 0))
                {
                    for (Int32 nIndex1 = 0; nIndex1 < m_objDataSetReq.Tables[0].Rows.Count; nIndex1++)
                    {
                        for (Int32 nIndex2 = 0; nIndex2 < m_objDataSetReq.Tables[0].Columns.Count; nIndex2++)
                        {

                            try
                            {
                                // Only cells whose text contains a digit are tried. For example,
                                // "0.00" converts to zero and becomes DBNull, "12.5" is kept, and
                                // text such as "A1" fails to convert; the catch below swallows
                                // that and the cell stays as it is.
                                if (Convert.ToString(m_objDataSetReq.Tables[0].Rows[nIndex1][nIndex2]).Contains("1") || Convert.ToString(m_objDataSetReq.Tables[0].Rows[nIndex1][nIndex2]).Contains("2") || Convert.ToString(m_objDataSetReq.Tables[0].Rows[nIndex1][nIndex2]).Contains("3") || Convert.ToString(m_objDataSetReq.Tables[0].Rows[nIndex1][nIndex2]).Contains("4") || Convert.ToString(m_objDataSetReq.Tables[0].Rows[nIndex1][nIndex2]).Contains("5") || Convert.ToString(m_objDataSetReq.Tables[0].Rows[nIndex1][nIndex2]).Contains("6") || Convert.ToString(m_objDataSetReq.Tables[0].Rows[nIndex1][nIndex2]).Contains("7") || Convert.ToString(m_objDataSetReq.Tables[0].Rows[nIndex1][nIndex2]).Contains("8") || Convert.ToString(m_objDataSetReq.Tables[0].Rows[nIndex1][nIndex2]).Contains("9") || Convert.ToString(m_objDataSetReq.Tables[0].Rows[nIndex1][nIndex2]).Contains("0"))
                                {
                                    if (Convert.ToDecimal(m_objDataSetReq.Tables[0].Rows[nIndex1][nIndex2]) == 0)
                                    {
                                        // Blank cells show nothing in the grid instead of a zero.
                                        m_objDataSetReq.Tables[0].Rows[nIndex1][nIndex2] = System.DBNull.Value;
                                    }
                                }
                            }
                            catch (System.Exception)
                            {
                                
                            }
                          
                        }
                    }
                }


            }
        }
        #endregion

        #region CallBackOnMainThread
        /// <summary>
        /// Binds the latest response to the grid, takes MaxTimeStamp and the last-update text from
        /// the second table, updates the caption and Tag, and restarts the poll timer. All of this
        /// runs under the lock shared with ProcessFunctionAsync.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                if (m_objDataSetReq != null)
                {
                    lock (m_nLockVar)
                    {
                        if (m_objDataSetReq.Tables.Count > 0)
                        {
                            // Binding to the table's DefaultView replaces the previous response's
                            // rows in one assignment.
                            m_dgvGridView.DataSource = m_objDataSetReq.Tables[0].DefaultView;

                            m_strLastUpdateTime = "";
                            if (m_objDataSetReq.Tables[0].Rows.Count > 0)
                            {
                                // Timestamps are read only when the first table has rows and a
                                // second table with at least one row exists. Otherwise
                                // m_nLastUpdateTime keeps its value and the last-update text stays
                                // empty.
                                if (m_objDataSetReq.Tables.Count > 1 && m_objDataSetReq.Tables[1].Rows.Count > 0)
                                {
                                    if ((m_objDataSetReq.Tables[1].Columns.Contains("MaxTimeStamp")) && (Convert.ToString(m_objDataSetReq.Tables[1].Rows[0]["MaxTimeStamp"]) != "") && (m_objDataSetReq.Tables[1].Rows[0]["MaxTimeStamp"] != null))
                                    {
                                        // This value becomes the filter key 1195 value in the next
                                        // request. A DBNull value converts to an empty string, so
                                        // it is skipped.
                                        m_nLastUpdateTime = Convert.ToInt64(m_objDataSetReq.Tables[1].Rows[0]["MaxTimeStamp"]);

                                    }
                                    if (m_objDataSetReq.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                                    {
                                        if (m_objDataSetReq.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                        {
                                            // The stored time is shifted by
                                            // LORVADEX_TIME_ZONE_OFFSET seconds and formatted as
                                            // day, full month name, year, then 24-hour hours and
                                            // minutes.
                                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSetReq.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                            // The " IST" suffix is added only when the offset is
                                            // zero.
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                            if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0) m_strLastUpdateTime += " IST";
                                        }
                                        else
                                        {
                                            m_strLastUpdateTime = "";
                                        }
                                    }

                                }
                            }
                        }
                        // The caption changes only while the title is shown. Tag is always updated
                        // because the title toggle and the print header read it.
                        if (IsTitleVisible)
                        {
                            this.Text = "Equity - Index Drivers" + m_strLastUpdateTime;
                        }

                        this.Tag = "Equity - Index Drivers" + m_strLastUpdateTime;
                        // Restarting here, after the response is on screen, is what keeps the poll
                        // going. An exception before this line leaves the timer stopped until the
                        // form is shown again or another index is chosen, since the empty catch
                        // below only swallows it.
                        m_objRefreshTimer.Start();
                    }
                }


            }
            catch (Exception exp)
            {
            }
        }
        #endregion

      
        #region CFrmMarketWatch_VisibleChanged
        /// <summary>
        /// Becoming visible again sends a request at once and restarts the timer, except on the
        /// first show after Load. Becoming hidden stops the timer, so a hidden window does not
        /// poll.
        /// </summary>
        private void CFrmIndexDrivers_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    if (m_bIsFirstLoad != true)
                    {
                        FormAndProcessRequest();
                        m_objRefreshTimer.Start();
                    }
                }
                else
                {
                    m_objRefreshTimer.Stop();
                }

                // Cleared on every change, so only the first VisibleChanged after Load skips the
                // request.
                m_bIsFirstLoad = false;
            }
            catch (Exception exp)
            {
            }
        }
        #endregion

        #region m_dgvGridView_KeyPress
        /// <summary>
        /// Typing in the grid searches the CompanyName column through
        /// CCommonFunctions.SearchSymbolInGrid.
        /// </summary>
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, "CompanyName");
            }
            catch (Exception exp) 
            {
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the designer components before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Builds the layout. A heading label panel is docked at the top over a body panel. Inside
        /// the body, a header panel holds the zoom buttons and the exchange and index combos, with
        /// the grid filling the rest. The method also builds the context menu with its submenus and
        /// hooks up every handler above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmIndexDrivers));
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_TPExchangeComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_LabelIndex = new System.Windows.Forms.Label();
            this.m_TPIndexComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Location = new System.Drawing.Point(72, 9);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(54, 13);
            this.m_LabelExchange.TabIndex = 0;
            this.m_LabelExchange.Text = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
            // 
            // m_TPExchangeComboBox
            // 
            this.m_TPExchangeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPExchangeComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPExchangeComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPExchangeComboBox.FormattingEnabled = true;
            this.m_TPExchangeComboBox.Location = new System.Drawing.Point(129, 6);
            this.m_TPExchangeComboBox.Name = "m_TPExchangeComboBox";
            this.m_TPExchangeComboBox.Size = new System.Drawing.Size(60, 21);
            this.m_TPExchangeComboBox.TabIndex = 1;
            this.m_TPExchangeComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPExchangeComboBox_SelectedIndexChanged);
            // 
            // m_LabelIndex
            // 
            this.m_LabelIndex.AutoSize = true;
            this.m_LabelIndex.Location = new System.Drawing.Point(196, 9);
            this.m_LabelIndex.Name = "m_LabelIndex";
            this.m_LabelIndex.Size = new System.Drawing.Size(35, 13);
            this.m_LabelIndex.TabIndex = 2;
            this.m_LabelIndex.Text = TERMINAL_COLUMN_DISPLAY_NAME_INDEX;
            // 
            // m_TPIndexComboBox
            // 
            this.m_TPIndexComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPIndexComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPIndexComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPIndexComboBox.FormattingEnabled = true;
            this.m_TPIndexComboBox.Location = new System.Drawing.Point(234, 6);
            this.m_TPIndexComboBox.Name = "m_TPIndexComboBox";
            this.m_TPIndexComboBox.Size = new System.Drawing.Size(145, 21);
            this.m_TPIndexComboBox.TabIndex = 2;
            this.m_TPIndexComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPIndexComboBox_SelectedIndexChanged);
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(854, 257);
            this.m_dgvGridView.TabIndex = 6;
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Controls.Add(this.m_TPExchangeComboBox);
            this.m_PanelHeader.Controls.Add(this.m_LabelIndex);
            this.m_PanelHeader.Controls.Add(this.m_TPIndexComboBox);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(854, 32);
            this.m_PanelHeader.TabIndex = 7;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 4);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 9;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(3, 4);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 8;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 32);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(854, 257);
            this.m_PanelGridView.TabIndex = 8;
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(181, 246);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_MenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(854, 289);
            this.m_PanelBody.TabIndex = 9;
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(854, 27);
            this.m_PanelLabel.TabIndex = 10;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(854, 21);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // CFrmIndexDrivers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 316);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmIndexDrivers";
            this.Text = "Equity - Index Driver";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmIndexDrivers_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.CFrmIndexDrivers_VisibleChanged);
            this.Load += new System.EventHandler(this.CFrmIndexDrivers_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmIndexDrivers_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelGridView.ResumeLayout(false);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion

}
