using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_BSE;

namespace TickerPlant_UI
{
    /// <summary>
    /// Window that shows advance, decline and unchanged counts for one exchange segment. Offline it
    /// reloads snapshots on a form refresh timer; online it loads one snapshot, then registers for
    /// broadcasts and rebuilds the grid from each message.
    /// </summary>
    public partial class CFrmAdvanceDeclines : global::TickerPlant_UI.frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        private bool FormLoadFlag;
        private bool m_bIsCmbBxVisible;
        private System.Windows.Forms.Timer m_objFormRefreshTimer = new System.Windows.Forms.Timer();

        // Members of this window (as the other report windows declare them).
        private CFrmUIVisualSettings m_objVisualSettings;
        private string m_strPreferredExchange = "";

        #region Variable Declaration
        #region Constant

        /// <summary>
        /// Passed as the instrument-type argument of the broadcast add and delete requests. The
        /// same value must go to both, or the delete request will not match the subscription it is
        /// meant to remove.
        /// </summary>
        public const int TERMINAL_BCAST_EVENT_ID = 1;
        public string m_strFormName = "CFrmAdvanceDeclines";

        //terminal constants
        #region ColumnNames

        #region Advance Decline Column Name
        public const string LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL = "TOTAL";
        public const string LORVADEX_ADVANCE_DECLINE_FIELD_BE = "BE";
        public const string LORVADEX_ADVANCE_DECLINE_FIELD_EQ = "EQ";
        public const string LORVADEX_ADVANCE_DECLINE_FIELD_NIFTY = "NIFTY 50";
        public const string LORVADEX_ADVANCE_DECLINE_FIELD_SX40 = "SX40";
        public const string LORVADEX_ADVANCE_DECLINE_BSE_FIELD_S = "S";
        public const string LORVADEX_ADVANCE_DECLINE_BSE_FIELD_Z = "Z";
        public const string LORVADEX_ADVANCE_DECLINE_BSE_FIELD_TS = "TS";
        public const string LORVADEX_ADVANCE_DECLINE_BSE_FIELD_T = "T";
        public const string LORVADEX_ADVANCE_DECLINE_BSE_FIELD_F = "F";
        public const string LORVADEX_ADVANCE_DECLINE_BSE_FIELD_B = "B";
        public const string LORVADEX_ADVANCE_DECLINE_BSE_FIELD_P = "P";
        public const string LORVADEX_ADVANCE_DECLINE_BSE_FIELD_MT = "MT";
        public const string LORVADEX_ADVANCE_DECLINE_BSE_FIELD_M = "M";
        public const string LORVADEX_ADVANCE_DECLINE_BSE_FIELD_E = "E";
        public const string LORVADEX_ADVANCE_DECLINE_BSE_FIELD_I = "I";
        public const string LORVADEX_ADVANCE_DECLINE_BSE_FIELD_XC = "XC";
        public const string LORVADEX_ADVANCE_DECLINE_BSE_FIELD_XD = "XD";
        public const string LORVADEX_ADVANCE_DECLINE_BSE_FIELD_XT = "XT";
        public const string LORVADEX_ADVANCE_DECLINE_BSE_FIELD_ZP = "ZP";
        public const string LORVADEX_ADVANCE_DECLINE_BSE_FIELD_A = "A";
        /// <summary>
        /// Separator for the fields of a broadcast message. The parsers also rewrite tabs and the
        /// A/D/U markers to this character, so that one Split call yields the counts.
        /// </summary>
        public const string LORVADEX_ADVANCE_DECLINE_DELEMETER = "|";
        public const string LORVADEX_ADVANCE_DECLINE_FIELD_SPACE = " ";
        public const string LORVADEX_ADVANCE_DECLINE_FIELD_REMOVE_SPACE = "";
        /// <summary>
        /// In BSE messages the letters A, D and U mark the advance, decline and unchanged counts.
        /// SetValues replaces each of them with the delimiter before the string is split.
        /// </summary>
        public const string LORVADEX_ADVANCE_DECLINE_FIELD_ADVANCE = "A";
        public const string LORVADEX_ADVANCE_DECLINE_FIELD_DECLINE = "D";
        public const string LORVADEX_ADVANCE_DECLINE_FIELD_UNCHANGED = "U";

        /// <summary>
        /// NSE and MCX-SX messages may separate the A=/D=/U= pairs with tabs. The tabs are turned
        /// into the delimiter before splitting.
        /// </summary>
        public const string LORVADEX_ADVANCE_DECLINE_FIELD_SPLIT_SYMBLO_T = "\t";
        /// <summary>
        /// Column of the BSE snapshot's first table that names each group. Every row in that table
        /// becomes one grid column.
        /// </summary>
        public const string LORVADEX_ADVANCE_DECLINE_COLUMN_GROUPNAME = "sGroupName";
        public const string LORVADEX_ADVANCE_DECLINE_COLUMN_ALL = "ALL:";
        public const string LORVADEX_ADVANCE_DECLINE_COLUMN_ADVANCE = "nAdvance";
        public const string LORVADEX_ADVANCE_DECLINE_COLUMN_DECLINE = "nDeclines";
        public const string LORVADEX_ADVANCE_DECLINE_COLUMN_UNCHANGED = "nUnchanged";
        public const string LORVADEX_ADVANCE_DECLINE_COLUMN_BLANK = " ";
        /// <summary>
        /// Header of the first grid column. That column holds the row captions "Advances",
        /// "Declines" and "Unchanged".
        /// </summary>
        public const string LORVADEX_AD_COLUMN_BLANK = "Blank";
        #endregion

        #endregion

        #endregion
        
        #region Public Variables
        /// <summary>
        /// Set to true only while SetAttributes runs.
        /// </summary>
        private bool m_bIsFirstTime = false;

        /// <summary>
        /// Request sent by the worker thread in ProcessFunctionAsync. It is rebuilt on every
        /// exchange change and every timer refresh. CallBackOnMainThread reads its segment id to
        /// choose the parser for the reply.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;

        int l_nSegmentID;
        int l_nInstrumentType;

        public CUIColumnInfo m_objADColumnInfo;
        private Size l_ObjRestoreSize;
        private Point l_objLocation;
        private bool m_bOnlineflag;
        /// <summary>
        /// Segment for which a broadcast subscription was last requested, and 0 when there is none.
        /// The change and close handlers use it to unsubscribe. ProcessMessage drops any message
        /// from another segment.
        /// </summary>
        private int m_nSegmentID = 0;
        private bool m_IsBlankColumnProfile = false;
        /// <summary>
        /// Decides whether later loads rebuild the grid columns. Once the window has been shown it
        /// is true, so later loads keep the columns the user has already reordered. Each reorder is
        /// then saved into the column profile.
        /// </summary>
        public bool m_IsBoolChng = false;
        #endregion

        #region Private Variables
        /// <summary>
        /// Locking is done on m_objDataSet, not on this field.
        /// </summary>
        private object m_nLockVar = new object();

        //used when retreiving the login detaills
        private DataSet m_objDataSet = new DataSet();
        private string l_strSegmentID = "";
        private string l_strInstrumentType = "";
        /// <summary>
        /// Formatted last-update suffix for the title and Tag, for example "   LUT : 05-March-2012
        /// 10:15 IST". The export header reuses it.
        /// </summary>
        private string m_strLastUpdateTime = "";
        #endregion

        #region Delegates
        /// <summary>
        /// Returns the count of broadcasts sent and the broadcast limit, both by ref.
        /// CheckIntegrity calls it before a subscription is requested.
        /// </summary>
        public delegate void GetEQAdvanceDeclinesBCastRequest(ref int f_nBCastSent, ref int f_nMaxBCastLimit);
        public delegate void SendEventBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nEventId);
        public delegate void SendEventDelBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nEventId);
        #endregion

        #region Events
        public event SendEventBCastRequest SendEventBCastRequestEvnt;
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;
        public event GetEQAdvanceDeclinesBCastRequest GetEQAdvanceDeclinesBCastRequestEvnt;
        #endregion
        #endregion

        private System.Threading.Timer m_TimerGrid;
        private System.Threading.TimerCallback m_TimerCallBackGrid;
        /// <summary>
        /// Broadcast keys seen for the current segment. It is cleared on every exchange change
        /// while online.
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();

        #region Properties

        //m_bOnlineflag
        public bool OnlineFlag
        {
            get
            {
                return m_bOnlineflag;
            }
            set
            {
                m_bOnlineflag = value;
            }
        }

        #endregion
        private DataSet m_ObjTempDataSet = new DataSet();

        /// <summary>
        /// MaxTimeStamp from the last snapshot, sent back as filter 1195 so the next request can
        /// ask only for newer data. The value -1 asks for a full load and is reset on every
        /// exchange change.
        /// </summary>
        private long m_nLastUpdateTime = -1;
        private DateTime m_dateTimeRef = new DateTime(1980, 1, 1);
        private string m_strSearchGrid = "";

        #region constructor

        /// <summary>
        /// f_bOnlineflag picks the mode: true means broadcast-driven, false means timer-driven
        /// polling. The flag is fixed here and later decides which timer and subscription steps
        /// run.
        /// </summary>
        public CFrmAdvanceDeclines(bool f_bOnlineflag)
        {
            try
            {
                this.m_bOnlineflag = f_bOnlineflag;

                InitializeComponent();
                #region Set Default  Size

                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);

                #endregion
                SetGridProperties(m_dgvGridView, true);

                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

                // m_objSavedWindowSize keeps the restore size. The title toggle puts it back, because hiding the
                // control box changes the window size.
                m_objSavedWindowSize = this.Size;
            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "CFrmAdvanceDeclines()", e.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Timer path. It rebuilds the request from the exchange currently selected and starts an
        /// async load. The filter carries m_nLastUpdateTime, so only newer data is asked for.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                l_strSegmentID = m_TPComboBoxExchange.Text;
                l_nSegmentID = CUIFunctions.GetSegmentIdForString(l_strSegmentID);
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_ADVANCE_DECLINES);

                m_stRequestStructure.l_nSegmentId = l_nSegmentID;
                // Must run before GetInstrumentTypeForString, because it sets l_strInstrumentType
                // from the user's privileges.
                FillInstrumentComboBox(l_nSegmentID);
                l_nInstrumentType = CUIFunctions.GetInstrumentTypeForString(l_nSegmentID, l_strInstrumentType);
                m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;
                // Filter text has the form "1195=<last MaxTimeStamp>". For example, "1195=-1" asks
                // for everything.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(1195 + "=" + m_nLastUpdateTime);
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "FormAndProcessRequest()", e.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        #endregion

        //fills instrumentcombobox
        private Int16 FillInstrumentComboBox(int f_nSegmentId)
        {
            try
            {
                switch (f_nSegmentId)
                {
                    case (int)tagTickerPlantExchangeSegments.NSE:
                        //fill NSE related instrument
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(
                            (int)tagTickerPlantExchangeSegments.NSE, (int)tagNSEInstrumentType.EQ))
                        {
                            CCommonFunctions.GetStringForInstrument(
                                (int)tagTickerPlantExchangeSegments.NSE, (int)tagNSEInstrumentType.EQ,
                                ref l_strInstrumentType);
                            // The string from GetStringForInstrument is replaced by this fixed
                            // name. The later lookup by name depends on it.
                            l_strInstrumentType = "EQUITY";
                        }
                        else if (1 == CUIFunctions.IsUserPrivilegesAllowed(
                            (int)tagTickerPlantExchangeSegments.NSE, (int)tagNSEInstrumentType.FO))
                        {
                            CCommonFunctions.GetStringForInstrument(
                                (int)tagTickerPlantExchangeSegments.NSE, (int)tagNSEInstrumentType.FO,
                                ref l_strInstrumentType);
                            l_strInstrumentType = "F&O";
                        }
                        break;
                    case (int)tagTickerPlantExchangeSegments.BSE:
                        //fill BSE related instrument
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(
                            (int)tagTickerPlantExchangeSegments.BSE, (int)tagBSEInstrumentType.EQ))
                        {
                            CCommonFunctions.GetStringForInstrument(
                                (int)tagTickerPlantExchangeSegments.BSE, (int)tagBSEInstrumentType.EQ,
                                ref l_strInstrumentType);
                            l_strInstrumentType = "EQUITY";
                        }
                        break;
                    case (int)tagTickerPlantExchangeSegments.MCX_SX:
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(
                            (int)tagTickerPlantExchangeSegments.MCX_SX, (int)tagMCXSEInstrumentType.EQ))
                        {
                            CCommonFunctions.GetStringForInstrument(
                               (int)tagTickerPlantExchangeSegments.MCX_SX, (int)tagMCXSEInstrumentType.EQ,
                               ref l_strInstrumentType);
                            l_strInstrumentType = "EQUITY";
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "FillInstrumentComboBox()", e.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
                return -1;
            }
            return 0;
        }

        public string GetWindowName()
        {
            return "CFrmAdvanceDeclines";
        }

        #region Private Methods

        /// <summary>
        /// Turns 0, "0" and null cells into DBNull so they show empty. The caption column is not
        /// numeric, so it throws on the decimal conversion; the per-cell catch lets such cells keep
        /// their value.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int f_nRows = 0; f_nRows < m_dgvGridView.Rows.Count; f_nRows++)
            {
                for (int f_nColumns = 0; f_nColumns < m_dgvGridView.Columns.Count; f_nColumns++)
                {
                    try
                    {
                        if (Convert.ToDecimal(m_dgvGridView.Rows[f_nRows].Cells[f_nColumns].Value) == 0.00M)
                        {
                            m_dgvGridView.Rows[f_nRows].Cells[f_nColumns].Value = DBNull.Value;
                        }
                        else if (Convert.ToString(m_dgvGridView.Rows[f_nRows].Cells[f_nColumns].Value) == "0")
                        {
                            m_dgvGridView.Rows[f_nRows].Cells[f_nColumns].Value = DBNull.Value;
                        }
                        else if (m_dgvGridView.Rows[f_nRows].Cells[f_nColumns].Value == null)
                        {
                            m_dgvGridView.Rows[f_nRows].Cells[f_nColumns].Value = DBNull.Value;
                        }
                    }
                    catch (System.Exception)
                    {

                    }
                }
            }

        }

        /// <summary>
        /// Adds each segment the user may see for equity. Online, a segment with a delay is left
        /// out, because it cannot be streamed. The selection then comes from ExchangeName if set,
        /// else the preferred exchange, else the first item. Returns -1 when no segment can be
        /// offered.
        /// </summary>
        private Int16 FillExchangeComboBox()
        {
            try
            {
                Int16 nPreferredSegmentId = -1;
                string strSegment = "";
                //fill NSE related instrument
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)tagTickerPlantExchangeSegments.NSE, (int)
                        tagNSEInstrumentType.EQ))
                {
                    strSegment = CCommonFunctions.GetStringForSegment((int)tagTickerPlantExchangeSegments.NSE);
                    if (this.m_bOnlineflag)
                    {
                        if (CCommonFunctions.IsDelayExists(((int)tagTickerPlantExchangeSegments.NSE), (int)(tagNSEInstrumentType.EQ)) == 0)
                        {
                            this.m_TPComboBoxExchange.Items.Add(strSegment);
                        }
                    }
                    else
                    {
                        this.m_TPComboBoxExchange.Items.Add(strSegment);
                    }
                    // The preferred segment is noted even when it was not added because of a
                    // delay. Setting Text to a missing item then leaves nothing selected.
                    if (strSegment.CompareTo(this.m_strPreferredExchange) == 0)
                    {
                        nPreferredSegmentId = (int)tagTickerPlantExchangeSegments.NSE;
                    }
                }
                ////fill BSE related instrument
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)tagTickerPlantExchangeSegments.BSE, (int)
                    tagBSEInstrumentType.EQ))
                {
                    strSegment = CCommonFunctions.GetStringForSegment((int)tagTickerPlantExchangeSegments.BSE);
                    if (this.m_bOnlineflag)
                    {
                        if (CCommonFunctions.IsDelayExists(((int)tagTickerPlantExchangeSegments.BSE), (int)(tagBSEInstrumentType.EQ)) == 0)
                        {
                            this.m_TPComboBoxExchange.Items.Add(strSegment);
                        }
                    }
                    else
                    {
                        this.m_TPComboBoxExchange.Items.Add(strSegment);
                    }
                    if (strSegment.CompareTo(this.m_strPreferredExchange) == 0)
                    {
                        nPreferredSegmentId = (int)tagTickerPlantExchangeSegments.BSE;
                    }
                }
                //fill MCXSX related instrument
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)tagTickerPlantExchangeSegments.MCX_SX, (int)
                    tagMCXSEInstrumentType.EQ))
                {

                    strSegment = CCommonFunctions.GetStringForSegment((int)tagTickerPlantExchangeSegments.MCX_SX);
                    if (this.m_bOnlineflag)
                    {
                        if (CCommonFunctions.IsDelayExists(((int)tagTickerPlantExchangeSegments.MCX_SX), (int)(tagMCXSEInstrumentType.EQ)) == 0)
                        {
                            this.m_TPComboBoxExchange.Items.Add(strSegment);
                        }
                    }
                    else
                    {
                        this.m_TPComboBoxExchange.Items.Add(strSegment);
                    }
                    if (strSegment.CompareTo(this.m_strPreferredExchange) == 0)
                    {
                        nPreferredSegmentId = (int)tagTickerPlantExchangeSegments.MCX_SX;
                    }
                }

                //IF ExchangeName SET THEN USE IT LIKE A CUSTOM BUTTON
                if (this.ExchangeName != "" && this.ExchangeName != null)
                {
                    this.m_TPComboBoxExchange.Text = this.ExchangeName;
                }
                else
                {

                    if (m_TPComboBoxExchange.Items.Count <= 0)
                    {
                        return -1;
                    }
                    if (nPreferredSegmentId == -1)
                    {
                        this.m_TPComboBoxExchange.SelectedIndex = 0;
                    }
                    else if (this.m_strPreferredExchange.CompareTo("") == 0)
                    {
                        this.m_TPComboBoxExchange.SelectedIndex = 0;
                    }
                    else
                    {
                        this.m_TPComboBoxExchange.Text = this.m_strPreferredExchange;
                    }
                }
            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "FillExchangeComboBox()", e.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The parameters are not used. The base class runs ProcessFunctionAsync on a worker and
        /// then CallBackOnMainThread on the UI thread.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                this.StartAsyncProcess();
            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "ProcessWebRequest()", e.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        /// <summary>
        /// Builds the three-row NSE grid: Blank, EQ, BE, NIFTY 50, TOTAL. Tables 0, 1 and 2 of the
        /// reply fill Advances, Declines and Unchanged from their first row. A missing table or
        /// cell leaves that cell as DBNull. When all three TOTALs are empty or zero, the title is
        /// reset without a timestamp.
        /// </summary>
        private short BindNSETable(
            DataSet f_DataSetAdvanceDecline, ref DataTable f_DataTblAdvanceDecline)
        {
            try
            {
                DataRow dr = null;
                DataColumn dc = null;
                f_DataTblAdvanceDecline = new DataTable();
                dc = new DataColumn();
                dc.ColumnName = LORVADEX_AD_COLUMN_BLANK;
                dc.DataType = System.Type.GetType("System.String");
                dc.Unique = false;
                f_DataTblAdvanceDecline.Columns.Add(dc);
                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.Int32");
                dc.ColumnName = LORVADEX_ADVANCE_DECLINE_FIELD_EQ;
                dc.Unique = false;
                f_DataTblAdvanceDecline.Columns.Add(dc);
                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.Int32");
                dc.ColumnName = LORVADEX_ADVANCE_DECLINE_FIELD_BE;
                dc.Unique = false;
                f_DataTblAdvanceDecline.Columns.Add(dc);
                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.Int32");
                dc.ColumnName = LORVADEX_ADVANCE_DECLINE_FIELD_NIFTY;
                dc.Unique = false;
                f_DataTblAdvanceDecline.Columns.Add(dc);
                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.Int32");
                dc.ColumnName = LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL;
                dc.Unique = false;
                f_DataTblAdvanceDecline.Columns.Add(dc);

                dr = f_DataTblAdvanceDecline.NewRow();
                dr[0] = "Advances";
                if (f_DataSetAdvanceDecline.Tables.Count > 0)
                {
                    if (f_DataSetAdvanceDecline.Tables[0].Rows.Count > 0)
                    {
                        if (f_DataSetAdvanceDecline.Tables[0].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_EQ))
                        {
                            if (f_DataSetAdvanceDecline.Tables[0].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_EQ] !=
                                DBNull.Value)
                            {
                                dr[1] = Convert.ToString(f_DataSetAdvanceDecline.Tables[0].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_EQ]);
                            }
                        }
                        if (f_DataSetAdvanceDecline.Tables[0].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_BE))
                        {
                            if (f_DataSetAdvanceDecline.Tables[0].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_BE] !=
                                DBNull.Value)
                            {
                                dr[2] = Convert.ToString(f_DataSetAdvanceDecline.Tables[0].Rows[0]["BE"]);
                            }
                        }
                        if (f_DataSetAdvanceDecline.Tables[0].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_NIFTY))
                        {
                            if (f_DataSetAdvanceDecline.Tables[0].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_NIFTY] !=
                                DBNull.Value)
                            {
                                dr[3] = Convert.ToString(f_DataSetAdvanceDecline.Tables[0].Rows[0]["NIFTY 50"]);
                            }
                        }
                        if (f_DataSetAdvanceDecline.Tables[0].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL))
                        {
                            if (f_DataSetAdvanceDecline.Tables[0].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL] !=
                                DBNull.Value)
                            {
                                dr[4] = Convert.ToString(f_DataSetAdvanceDecline.Tables[0].Rows[0]["TOTAL"]);
                            }
                        }
                    }
                }
                // Rows go in at fixed positions 0, 1 and 2. The broadcast parsers write to
                // Rows[0..2] by those meanings.
                f_DataTblAdvanceDecline.Rows.InsertAt(dr, 0);
                dr = f_DataTblAdvanceDecline.NewRow();
                dr[0] = "Declines";
                if (f_DataSetAdvanceDecline.Tables.Count > 1)
                {
                    if (f_DataSetAdvanceDecline.Tables[1].Rows.Count > 0)
                    {
                        if (f_DataSetAdvanceDecline.Tables[1].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_EQ))
                        {
                            if (f_DataSetAdvanceDecline.Tables[1].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_EQ] !=
                                DBNull.Value)
                            {
                                dr[1] = Convert.ToString(f_DataSetAdvanceDecline.Tables[1].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_EQ]);
                            }
                        }
                        if (f_DataSetAdvanceDecline.Tables[1].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_BE))
                        {
                            if (f_DataSetAdvanceDecline.Tables[1].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_BE] !=
                                DBNull.Value)
                            {
                                dr[2] = Convert.ToString(f_DataSetAdvanceDecline.Tables[1].Rows[0]["BE"]);
                            }
                        }
                        if (f_DataSetAdvanceDecline.Tables[1].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_NIFTY))
                        {
                            if (f_DataSetAdvanceDecline.Tables[1].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_NIFTY] !=
                                DBNull.Value)
                            {
                                dr[3] = Convert.ToString(f_DataSetAdvanceDecline.Tables[1].Rows[0]["NIFTY 50"]);
                            }
                        }
                        if (f_DataSetAdvanceDecline.Tables[1].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL))
                        {
                            if (f_DataSetAdvanceDecline.Tables[1].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL] !=
                                DBNull.Value)
                            {
                                dr[4] = Convert.ToString(f_DataSetAdvanceDecline.Tables[1].Rows[0]["TOTAL"]);
                            }
                        }
                    }
                }
                f_DataTblAdvanceDecline.Rows.InsertAt(dr, 1);
                dr = f_DataTblAdvanceDecline.NewRow();
                dr[0] = "Unchanged";
                if (f_DataSetAdvanceDecline.Tables.Count > 2)
                {
                    if (f_DataSetAdvanceDecline.Tables[2].Rows.Count > 0)
                    {
                        if (f_DataSetAdvanceDecline.Tables[2].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_EQ))
                        {
                            if (f_DataSetAdvanceDecline.Tables[2].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_EQ] !=
                                DBNull.Value)
                            {
                                dr[1] = Convert.ToString(f_DataSetAdvanceDecline.Tables[2].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_EQ]);
                            }
                        }
                        if (f_DataSetAdvanceDecline.Tables[2].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_BE))
                        {
                            if (f_DataSetAdvanceDecline.Tables[2].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_BE] !=
                                DBNull.Value)
                            {
                                dr[2] = Convert.ToString(f_DataSetAdvanceDecline.Tables[2].Rows[0]["BE"]);
                            }
                        }
                        if (f_DataSetAdvanceDecline.Tables[2].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_NIFTY))
                        {
                            if (f_DataSetAdvanceDecline.Tables[2].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_NIFTY] !=
                                DBNull.Value)
                            {
                                dr[3] = Convert.ToString(f_DataSetAdvanceDecline.Tables[2].Rows[0]["NIFTY 50"]);
                            }
                        }
                        if (f_DataSetAdvanceDecline.Tables[2].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL))
                        {
                            if (f_DataSetAdvanceDecline.Tables[2].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL] !=
                                DBNull.Value)
                            {
                                dr[4] = Convert.ToString(f_DataSetAdvanceDecline.Tables[2].Rows[0]["TOTAL"]);
                            }
                        }
                    }
                }
                f_DataTblAdvanceDecline.Rows.InsertAt(dr, 2);
                Int32 nTotal = 0;
                for (int i = 0; i < f_DataTblAdvanceDecline.Rows.Count; i++)
                {
                    if (f_DataTblAdvanceDecline.Rows[i][LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL] != DBNull.Value)
                    {
                        nTotal = nTotal +
                            Convert.ToInt32(f_DataTblAdvanceDecline.Rows[i][LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL]);
                    }
                }
                if (nTotal == 0)
                {
                    if (IsTitleVisible)
                    {
                        this.Text = TERMINAL_COLUMN_DISPLAY_NAME_EQ_ADVANCE_DECLINES;

                    }
                }
            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "BindNSETable()", e.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
                return -1;

            }

            return 0;
        }
        /// <summary>
        /// Builds the BSE grid. The columns come from the rows of table 0 (sGroupName), followed by
        /// TOTAL. Tables 1, 2 and 3 give the advance, decline and unchanged rows, each a list of
        /// (group, count). The list is matched to the columns in order. A group missing from a list
        /// gets 0, and TOTAL is the running sum.
        /// </summary>
        private short BindBSETable(
                DataSet f_DataSetAdvanceDecline, ref DataTable f_DataTblAdvanceDeclines)
        {
            try
            {
                DataColumn dc = null;
                DataRow dr = null;
                Int32 nTotal = 0;

                f_DataTblAdvanceDeclines = new DataTable();
                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = LORVADEX_AD_COLUMN_BLANK;
                dc.Unique = false;
                f_DataTblAdvanceDeclines.Columns.Add(dc);

                if (f_DataSetAdvanceDecline.Tables.Count != 0 && f_DataSetAdvanceDecline.Tables[0].Rows.Count > 0)
                {
                    for (Int32 nDetails = 0; nDetails < f_DataSetAdvanceDecline.Tables[0].Rows.Count; nDetails++)
                    {
                        dc = new DataColumn();
                        dc.DataType = System.Type.GetType("System.Int32");
                        if (f_DataSetAdvanceDecline.Tables[0].Columns.Contains(LORVADEX_ADVANCE_DECLINE_COLUMN_GROUPNAME))
                        {
                            // If sGroupName is missing, the column is added with no name and
                            // DataTable gives it a default name. No row will then match it.
                            dc.ColumnName = f_DataSetAdvanceDecline.Tables[0].Rows[nDetails][LORVADEX_ADVANCE_DECLINE_COLUMN_GROUPNAME].ToString();
                        }
                        dc.Unique = false;
                        f_DataTblAdvanceDeclines.Columns.Add(dc);
                    }
                    dc = new DataColumn();
                    dc.DataType = System.Type.GetType("System.Int32");
                    dc.ColumnName = LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL;
                    dc.Unique = false;
                    f_DataTblAdvanceDeclines.Columns.Add(dc);

                    dr = f_DataTblAdvanceDeclines.NewRow();
                    dr[0] = "Advances";
                    if (f_DataSetAdvanceDecline.Tables.Count > 1)
                    {
                        if (f_DataSetAdvanceDecline.Tables[1].Rows.Count > 0)
                        {
                            try
                            {
                                int j = 1;
                                int nAdvanceRowCount = 0;
                                int nTableCount = f_DataSetAdvanceDecline.Tables[1].Rows.Count;
                                int nCount;
                                nCount = 1;
                                if (f_DataSetAdvanceDecline.Tables[1].Columns.Contains(LORVADEX_ADVANCE_DECLINE_COLUMN_ADVANCE))
                                {
                                    // Walks the group columns only; the last column is TOTAL. The
                                    // entries in table 1 must come in the same order as the
                                    // columns. An entry out of order is never matched, and every
                                    // column after it gets 0. For example, with columns A, B, T
                                    // and rows B=5, T=2, the result is A=0, B=5, T=2, TOTAL=7.
                                    while (j < (f_DataTblAdvanceDeclines.Columns.Count - 1))
                                    {
                                        if (nAdvanceRowCount < nTableCount)
                                        {
                                            if (f_DataTblAdvanceDeclines.Columns[j].ColumnName.Trim() ==
                                                 f_DataSetAdvanceDecline.Tables[1].Rows[nAdvanceRowCount][0].ToString().Trim())
                                            {
                                                dr[nCount] = f_DataSetAdvanceDecline.Tables[1].Rows[nAdvanceRowCount][LORVADEX_ADVANCE_DECLINE_COLUMN_ADVANCE].ToString();
                                                j++;
                                                nAdvanceRowCount++;
                                            }
                                            else
                                            {
                                                dr[nCount] = 0;
                                                j++;
                                            }
                                        }
                                        else
                                        {
                                            dr[nCount] = 0;
                                            j++;
                                        }
                                        nTotal = nTotal + Convert.ToInt32(dr[nCount]);
                                        // TOTAL is written into the next column after each step.
                                        // After the last group, that next column is TOTAL itself.
                                        dr[nCount + 1] = nTotal;
                                        nCount++;
                                    }
                                }
                            }
                            catch (System.Exception)
                            {

                            }
                        }
                        // The row is added even when table 1 is empty, so the Advances row always
                        // exists if the reply has a second table.
                        f_DataTblAdvanceDeclines.Rows.InsertAt(dr, 0);
                    }
                    dr = f_DataTblAdvanceDeclines.NewRow();
                    dr[0] = "Declines";
                    nTotal = 0;
                    if (f_DataSetAdvanceDecline.Tables.Count > 2)
                    {

                        if (f_DataSetAdvanceDecline.Tables[2].Rows.Count > 0)
                        {
                            try
                            {
                                int j = 1;
                                int nDeclineRowCount = 0;
                                int nTableCount = f_DataSetAdvanceDecline.Tables[2].Rows.Count;
                                int nCount;
                                nCount = 1;
                                if (f_DataSetAdvanceDecline.Tables[2].Columns.Contains(LORVADEX_ADVANCE_DECLINE_COLUMN_DECLINE))
                                {
                                    while (j < (f_DataTblAdvanceDeclines.Columns.Count - 1))
                                    {
                                        if (nDeclineRowCount < nTableCount)
                                        {
                                            if (f_DataTblAdvanceDeclines.Columns[j].ColumnName.Trim() ==
                                                f_DataSetAdvanceDecline.Tables[2].Rows[nDeclineRowCount][0].ToString().Trim())
                                            {


                                                dr[nCount] = f_DataSetAdvanceDecline.Tables[2].Rows[nDeclineRowCount][LORVADEX_ADVANCE_DECLINE_COLUMN_DECLINE].ToString();

                                                j++;
                                                nDeclineRowCount++;
                                            }
                                            else
                                            {
                                                dr[nCount] = 0;
                                                j++;
                                            }
                                        }
                                        else
                                        {
                                            dr[nCount] = 0;
                                            j++;
                                        }
                                        nTotal = nTotal + Convert.ToInt32(dr[nCount]);
                                        dr[nCount + 1] = nTotal;
                                        nCount++;
                                    }
                                }
                            }
                            catch (System.Exception)
                            {

                            }
                        }
                        f_DataTblAdvanceDeclines.Rows.InsertAt(dr, 1);

                    }
                    dr = f_DataTblAdvanceDeclines.NewRow();
                    dr[0] = "Unchanged";
                    nTotal = 0;
                    if (f_DataSetAdvanceDecline.Tables.Count > 3)
                    {

                        if (f_DataSetAdvanceDecline.Tables[3].Rows.Count > 0)
                        {
                            try
                            {
                                int j = 1;
                                int nUnChangedRowCount = 0;
                                int nTableCount = f_DataSetAdvanceDecline.Tables[3].Rows.Count;
                                int nCount;
                                nCount = 1;
                                if (f_DataSetAdvanceDecline.Tables[3].Columns.Contains(LORVADEX_ADVANCE_DECLINE_COLUMN_UNCHANGED))
                                {

                                    while (j < (f_DataTblAdvanceDeclines.Columns.Count - 1))
                                    {
                                        if (nUnChangedRowCount < nTableCount)
                                        {
                                            if (f_DataTblAdvanceDeclines.Columns[j].ColumnName.Trim() ==
                                                f_DataSetAdvanceDecline.Tables[3].Rows[nUnChangedRowCount][0].ToString().Trim())
                                            {
                                                dr[nCount] = f_DataSetAdvanceDecline.Tables[3].Rows[nUnChangedRowCount][LORVADEX_ADVANCE_DECLINE_COLUMN_UNCHANGED].ToString();
                                                j++;
                                                nUnChangedRowCount++;
                                            }
                                            else
                                            {
                                                dr[nCount] = 0;
                                                j++;
                                            }
                                        }
                                        else
                                        {
                                            dr[nCount] = 0;
                                            j++;
                                        }
                                        nTotal = nTotal + Convert.ToInt32(dr[nCount]);
                                        dr[nCount + 1] = nTotal;
                                        nCount++;
                                    }
                                }
                            }
                            catch (System.Exception)
                            {

                            }
                        }
                        f_DataTblAdvanceDeclines.Rows.InsertAt(dr, 2);
                    }
                }
                // Grand total of the TOTAL cells. If it is zero, the title is reset so that no
                // stale timestamp is shown over empty data.
                Int32 nTotalCount = 0;
                for (int i = 0; i < f_DataTblAdvanceDeclines.Rows.Count; i++)
                {
                    if (f_DataTblAdvanceDeclines.Rows[i][LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL] != DBNull.Value)
                    {
                        nTotalCount = nTotalCount + Convert.ToInt32(f_DataTblAdvanceDeclines.Rows[i][LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL]);
                    }
                }
                if (nTotalCount == 0)
                {
                    if (IsTitleVisible)
                    {
                        this.Text = TERMINAL_COLUMN_DISPLAY_NAME_EQ_ADVANCE_DECLINES;
                    }
                }
            }

            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "BindBSETable()", e.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
                return -1;
            }

            return 0;
        }
        /// <summary>
        /// Same as BindNSETable, but for MCX-SX, with SX40 in place of NIFTY 50.
        /// </summary>
        private short BindMCXSETable(
            DataSet f_DataSetAdvanceDecline, ref DataTable f_DataTblAdvanceDecline)
        {
            try
            {
                DataRow dr = null;
                DataColumn dc = null;
                f_DataTblAdvanceDecline = new DataTable();
                dc = new DataColumn();
                dc.ColumnName = LORVADEX_AD_COLUMN_BLANK;
                dc.DataType = System.Type.GetType("System.String");
                dc.Unique = false;
                f_DataTblAdvanceDecline.Columns.Add(dc);
                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.Int32");
                dc.ColumnName = LORVADEX_ADVANCE_DECLINE_FIELD_EQ;
                dc.Unique = false;
                f_DataTblAdvanceDecline.Columns.Add(dc);
                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.Int32");
                dc.ColumnName = LORVADEX_ADVANCE_DECLINE_FIELD_BE;
                dc.Unique = false;
                f_DataTblAdvanceDecline.Columns.Add(dc);
                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.Int32");
                dc.ColumnName = LORVADEX_ADVANCE_DECLINE_FIELD_SX40;
                dc.Unique = false;
                f_DataTblAdvanceDecline.Columns.Add(dc);
                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.Int32");
                dc.ColumnName = LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL;
                dc.Unique = false;
                f_DataTblAdvanceDecline.Columns.Add(dc);

                dr = f_DataTblAdvanceDecline.NewRow();
                dr[0] = "Advances";
                {
                    if (f_DataSetAdvanceDecline.Tables.Count > 0)
                    {
                        if (f_DataSetAdvanceDecline.Tables[0].Rows.Count > 0)
                        {
                            if (f_DataSetAdvanceDecline.Tables[0].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_EQ))
                            {
                                if (f_DataSetAdvanceDecline.Tables[0].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_EQ] !=
                                    DBNull.Value)
                                {
                                    dr[1] = Convert.ToString(f_DataSetAdvanceDecline.Tables[0].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_EQ]);
                                }
                            }
                            if (f_DataSetAdvanceDecline.Tables[0].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_BE))
                            {
                                if (f_DataSetAdvanceDecline.Tables[0].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_BE] !=
                                    DBNull.Value)
                                {
                                    dr[2] = Convert.ToString(f_DataSetAdvanceDecline.Tables[0].Rows[0]["BE"]);
                                }
                            }
                            if (f_DataSetAdvanceDecline.Tables[0].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_SX40))
                            {
                                if (f_DataSetAdvanceDecline.Tables[0].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_SX40] !=
                                    DBNull.Value)
                                {
                                    dr[3] = Convert.ToString(f_DataSetAdvanceDecline.Tables[0].Rows[0]["SX40"]);
                                }
                            }
                            if (f_DataSetAdvanceDecline.Tables[0].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL))
                            {
                                if (f_DataSetAdvanceDecline.Tables[0].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL] !=
                                    DBNull.Value)
                                {
                                    dr[4] = Convert.ToString(f_DataSetAdvanceDecline.Tables[0].Rows[0]["TOTAL"]);
                                }
                            }
                        }
                    }
                    f_DataTblAdvanceDecline.Rows.InsertAt(dr, 0);
                    dr = f_DataTblAdvanceDecline.NewRow();
                    dr[0] = "Declines";
                    if (f_DataSetAdvanceDecline.Tables.Count > 1)
                    {
                        if (f_DataSetAdvanceDecline.Tables[1].Rows.Count > 0)
                        {
                            if (f_DataSetAdvanceDecline.Tables[1].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_EQ))
                            {
                                if (f_DataSetAdvanceDecline.Tables[1].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_EQ] !=
                                    DBNull.Value)
                                {
                                    dr[1] = Convert.ToString(f_DataSetAdvanceDecline.Tables[1].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_EQ]);
                                }
                            }
                            if (f_DataSetAdvanceDecline.Tables[1].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_BE))
                            {
                                if (f_DataSetAdvanceDecline.Tables[1].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_BE] !=
                                    DBNull.Value)
                                {
                                    dr[2] = Convert.ToString(f_DataSetAdvanceDecline.Tables[1].Rows[0]["BE"]);
                                }
                            }
                            if (f_DataSetAdvanceDecline.Tables[1].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_SX40))
                            {
                                if (f_DataSetAdvanceDecline.Tables[1].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_SX40] !=
                                    DBNull.Value)
                                {
                                    dr[3] = Convert.ToString(f_DataSetAdvanceDecline.Tables[1].Rows[0]["SX40"]);
                                }
                            }
                            if (f_DataSetAdvanceDecline.Tables[1].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL))
                            {
                                if (f_DataSetAdvanceDecline.Tables[1].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL] !=
                                    DBNull.Value)
                                {
                                    dr[4] = Convert.ToString(f_DataSetAdvanceDecline.Tables[1].Rows[0]["TOTAL"]);
                                }
                            }
                        }
                    }
                    f_DataTblAdvanceDecline.Rows.InsertAt(dr, 1);
                    dr = f_DataTblAdvanceDecline.NewRow();
                    dr[0] = "Unchanged";
                    if (f_DataSetAdvanceDecline.Tables.Count > 2)
                    {
                        if (f_DataSetAdvanceDecline.Tables[2].Rows.Count > 0)
                        {
                            if (f_DataSetAdvanceDecline.Tables[2].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_EQ))
                            {
                                if (f_DataSetAdvanceDecline.Tables[2].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_EQ] !=
                                    DBNull.Value)
                                {
                                    dr[1] = Convert.ToString(f_DataSetAdvanceDecline.Tables[2].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_EQ]);
                                }
                            }
                            if (f_DataSetAdvanceDecline.Tables[2].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_BE))
                            {
                                if (f_DataSetAdvanceDecline.Tables[2].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_BE] !=
                                    DBNull.Value)
                                {
                                    dr[2] = Convert.ToString(f_DataSetAdvanceDecline.Tables[2].Rows[0]["BE"]);
                                }
                            }
                            if (f_DataSetAdvanceDecline.Tables[2].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_SX40))
                            {
                                if (f_DataSetAdvanceDecline.Tables[2].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_SX40] !=
                                    DBNull.Value)
                                {
                                    dr[3] = Convert.ToString(f_DataSetAdvanceDecline.Tables[2].Rows[0]["SX40"]);
                                }
                            }
                            if (f_DataSetAdvanceDecline.Tables[2].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL))
                            {
                                if (f_DataSetAdvanceDecline.Tables[2].Rows[0][LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL] !=
                                    DBNull.Value)
                                {
                                    dr[4] = Convert.ToString(f_DataSetAdvanceDecline.Tables[2].Rows[0]["TOTAL"]);
                                }
                            }
                        }
                    }
                    f_DataTblAdvanceDecline.Rows.InsertAt(dr, 2);
                }
                Int32 nTotal = 0;
                for (int i = 0; i < f_DataTblAdvanceDecline.Rows.Count; i++)
                {
                    if (f_DataTblAdvanceDecline.Rows[i][LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL] != DBNull.Value)
                    {
                        nTotal = nTotal +
                            Convert.ToInt32(f_DataTblAdvanceDecline.Rows[i][LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL]);
                    }
                }
                if (nTotal == 0)
                {
                    if (IsTitleVisible)
                    {
                        this.Text = TERMINAL_COLUMN_DISPLAY_NAME_EQ_ADVANCE_DECLINES;

                    }
                }
            }

            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "BindMCXSETable()", e.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Only hooks the tick and sets the interval. The timer is started in CallBackOnMainThread
        /// after each offline load, so the next poll starts only after a reply.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                //if necessary refresh form elements
                m_objFormRefreshTimer.Tick += new System.EventHandler(this.m_objRefreshTimer_Tick);
                // LORVADEX_REFRESH_TIMER_FREQUENCY is in milliseconds, as Timer.Interval expects.
                m_objFormRefreshTimer.Interval =
                  Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "StartRefreshTimer()", e.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void StopRefreshTimer()
        {
            try
            {
                //stop timer
                m_objFormRefreshTimer.Stop();
            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "StopRefreshTimer()", e.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));

            }
        }

        /// <summary>
        /// Stops the timer before asking again, so there is only one request in flight at a time.
        /// CallBackOnMainThread restarts the timer when the reply is handled offline.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                m_objFormRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_objRefreshTimer_Tick()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        #endregion

        /// <summary>
        /// Replaces the grid columns with the profile's first m_nNoOfSelectedColumns entries. Each
        /// column binds by name to the same-named DataTable column, so a name the data lacks shows
        /// an empty column. f_objColumnCollection is not used.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo, List<string> f_objColumnCollection)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int nLoopCount = 0; nLoopCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nLoopCount++)
                {
                    this.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nLoopCount].m_btName),
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nLoopCount].m_btDisplayName));
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nLoopCount].m_btName)].DataPropertyName
                        = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nLoopCount].m_btName);
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nLoopCount].m_btName)].DefaultCellStyle.Alignment =
                        f_objColumnInfo.m_objColumnAttr[nLoopCount].m_Alignment;
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nLoopCount].m_btName)].HeaderCell.Style.Alignment =
                         f_objColumnInfo.m_objColumnAttr[nLoopCount].m_Alignment;
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nLoopCount].m_btName)].Width =
                            f_objColumnInfo.m_objColumnAttr[nLoopCount].m_nWidth;
                    if (m_bIsSortingAllowed == false)
                    {
                        // Indexed by position, not by name. That is valid only because the columns
                        // were just cleared and are being added in order.
                        m_dgvGridView.Columns[nLoopCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "UpdateColumnProfileInGridView()", e.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // m_objLocationBeforeFloat keeps the docked position so that unchecking Float can put the window
                    // back there.
                    m_objLocationBeforeFloat = this.Location;
                    this.MdiParent = null;
                    this.m_bIsFloatWindow = true;
                    this.FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objLocationBeforeFloat;
                    this.m_bIsFloatWindow = false;
                    this.FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemTitle.Checked == true)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    this.m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    this.m_bIsTitileVisible = false;

                }
                // Hiding or showing the control box changes the window size, so the size saved in
                // m_objSavedWindowSize is put back.
                this.Size = m_objSavedWindowSize;

            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemHeader.Checked == true)
                {
                    this.m_PanelHeader.Visible = true;
                    this.m_bIsCmbBxVisible = true;
                }
                else
                {
                    this.m_PanelHeader.Visible = false;
                    this.m_bIsCmbBxVisible = false;
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private CFrmUISelectFields m_objFrmUISelectFields;

        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo f_objColumnInfo = new CUIColumnInfo();
                // The default profile is built from this.Name, not from the exchange currently
                // shown.
                ReturnDefaultProfile(ref f_objColumnInfo, this.Name);
                this.m_objFrmUISelectFields = new CFrmUISelectFields(f_objColumnInfo, this.m_objColumnInfo);
                this.m_objFrmUISelectFields.TopMost = true;

                this.m_objFrmUISelectFields.ShowDialog();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_MenuItemSelectFields_Click()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // The export header takes the exchange and the last-update text, for example
                // "Equity >>Advance Declines >>NSE >>   LUT : ...".
                this.OpenExcelForCsvvString(this.m_dgvGridView, this, "Equity - Advance Declines", "Equity >>Advance Declines >>" + this.m_TPComboBoxExchange.Text + " >>" + this.m_strLastUpdateTime, "");
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_ToolStripMenuItemExportExcel_Click()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = (Form)this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new TickerPlant_UI.CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        /// <summary>
        /// Applies a saved visual setting when the window is built. An empty label colour falls
        /// back to the terminal default. A label font with no name or size 0 falls back to Tahoma
        /// 12 bold.
        /// </summary>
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
                Font fonts = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = fonts;
                if (f_objVisualSettings.m_stLblBackColor != Color.Empty)
                {
                    this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    this.m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (f_objVisualSettings.m_stLblForeColor != Color.Empty)
                {
                    this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                // Font rejects a null name and a size of 0, so such label settings use the
                // fallback font.
                if ((f_objVisualSettings.m_strLblFontName == null) || (f_objVisualSettings.m_nLblFontSize == 0))
                {
                    // Style 1 is FontStyle.Bold.
                    Font fontLabel = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)(Convert.ToInt32("1")));
                    this.m_TxtBoxLabel.Font = fontLabel;
                }
                else
                {
                    Font fontLabel = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    this.m_TxtBoxLabel.Font = fontLabel;
                }
                if (f_objVisualSettings.m_objColumnBackColor != Color.Empty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (f_objVisualSettings.m_objColumnForeColor != Color.Empty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The label panel follows the text box height after a font change, so a larger
                // font is not clipped.
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "SetVisualSetting()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        /// <summary>
        /// Reads the current look of the grid and label, to seed the visual settings dialog. On
        /// failure, the fields read so far are returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure f_objVisualSetting = new CVisualSettingStructure();
            try
            {
                f_objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                f_objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                f_objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                f_objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
                f_objVisualSetting.m_nFontSize = m_dgvGridView.Font.Size;
                f_objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                f_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                f_objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;
                f_objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                f_objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                f_objVisualSetting.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
                f_objVisualSetting.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
                f_objVisualSetting.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
                f_objVisualSetting.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
                f_objVisualSetting.m_nLblFontStyle = this.m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "FillSettingStructure()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
            return f_objVisualSetting;
        }

        /// <summary>
        /// Called back by the visual settings dialog. Unlike SetVisualSetting, the label values are
        /// applied without fallbacks. The setting is kept as the workspace setting, which the
        /// label's LostFocus uses to restore its colours. It is written to disk only when f_bSave
        /// is set.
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
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font fonts = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = fonts;
                this.m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                this.m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
                this.m_objVisualSettingWorkSpace = f_objVisualSettings;
                this.m_objVisualSettings.Close();
                if (f_bSave)
                {
                    this.WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_objVisualSettings_SetNewVisualSettings()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                // SelectedItem is null when nothing is selected, and the print is then abandoned
                // in the catch.
                string str = this.Tag.ToString() + " >> " + this.m_TPComboBoxExchange.SelectedItem.ToString();
                this.SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), str);
                this.PrintPreview();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                string str = this.Tag.ToString() + " >> " + this.m_TPComboBoxExchange.SelectedItem.ToString();
                this.SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), str);
                this.Print();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_ToolStripMenuItemPint_Click()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        /// <summary>
        /// A fresh window takes its settings from SetAttributes. A window loaded from a workspace
        /// keeps its saved settings; if it was maximised, only its default restore size and
        /// location are set. FormLoadFlag lets VisibleChanged skip the first show, because
        /// SetAttributes already requested data.
        /// </summary>
        private void FrmAdvanceDeclines_Load(object sender, EventArgs e)
        {
            try
            {
                FormLoadFlag = true;
                m_objSavedWindowSize = this.Size;
                if (!CheckWorkSpaceLoad)
                {
                    this.SetAttributes();
                }
                else
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                this.CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "FrmAdvanceDeclines_Load()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void CFrmAdvanceDeclines_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "CFrmAdvanceDeclines_KeyDown()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        /// <summary>
        /// Stops the form refresh timer; FormClosing also does this for offline windows.
        /// </summary>
        public void CFrmAdvanceDeclines_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                StopRefreshTimer();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "CFrmAdvanceDeclines_FormClosed()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        #region Systems Event Handlers

        #region ComboBox Event Handlers
        /// <summary>
        /// Any exchange change resets to a full load (m_nLastUpdateTime = -1). Online, it first
        /// drops the broadcast subscription for the old segment. The VisibleChanged handler also
        /// calls it with null arguments to reload.
        /// </summary>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_nLastUpdateTime = -1;
                if (!CheckWorkSpaceLoad)
                {
                    // Leaves the user's column order alone only while a workspace is being
                    // restored.
                    ResetFilterCriteria();
                    m_IsBoolChng = false;
                }
                if (OnlineFlag)
                {
                    if (m_nSegmentID != 0)
                    {
                        // Invoked without a null check. This assumes the host subscribed whenever
                        // the window is online.
                        SendEventDelBCastRequestEvnt(m_nSegmentID, TERMINAL_BCAST_EVENT_ID, (int)TERMINAL_BCAST_VAS_MESSAGE_TYPE.LORVADEX_BCAST_VAS_MESSAGE_BSE_EQ_ADVANCE_DECLINES, 1);
                    }
                    m_objKeyArrayList.Clear();
                }
                string strSegment = m_TPComboBoxExchange.Text;

                //1.UPDATE FILER CRITERIA WITH EXCHANGE
                m_stFilterCriteria.m_strSegmentName = strSegment;

                l_strSegmentID = m_TPComboBoxExchange.Text;
                l_nSegmentID = CUIFunctions.GetSegmentIdForString(l_strSegmentID);
                FillInstrumentComboBox(l_nSegmentID);
                l_nInstrumentType = CUIFunctions.GetInstrumentTypeForString(l_nSegmentID, l_strInstrumentType);
                try
                {
                    // A fresh window, or a workspace with an empty column profile, takes the
                    // default columns for the new segment. Otherwise the restored profile is kept.
                    if (!CheckWorkSpaceLoad || m_IsBlankColumnProfile)
                    {
                        this.FillSelectedColumns(l_nSegmentID);
                    }
                }
                catch (Exception ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_TPComboBoxExchange_SelectedIndexChanged()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
                }

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_ADVANCE_DECLINES);
                m_stRequestStructure.l_nSegmentId = l_nSegmentID;

                m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(1195 + "=" + m_nLastUpdateTime);
                // A new DataSet, so that the worker does not mix the new segment's tables into the
                // old reply.
                m_objDataSet = new DataSet();
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_TPComboBoxExchange_SelectedIndexChanged()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }
        #endregion

        #region MouseClickConextmenu Event Handlers
        /// <summary>
        /// Export is offered only when the user has the export privilege, the grid has rows, and
        /// export is enabled globally.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (CUIFunctions.IsUserPrivilegesAllowed((int)tagWatchable_Entities_Terminal.ENTITY_ADVANCE_DECLINE, (int)TERMINAL_WATCHABLE_TERMINAL_PRIVILEGES.WATCHABLE_TERMINAL_PERM_EXPORT_TO_EXCEL) == (int)TERMINAL_WATCHABLE_TERMINAL_PRIVILEGES.MSF_FALSE)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (this.m_dgvGridView.RowCount == 0)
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
                this.m_objSavedWindowSize = this.Size;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_ContextMenuStrip_Opening()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }
        #endregion

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_dgvGridView_MouseUp()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_PanelHeader_MouseUp()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        /// <summary>
        /// Sets the grid's scroll bars and checks only the matching menu item. this.ScrollBars
        /// keeps the choice for the workspace.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                this.m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem item in this.m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    item.Checked = false;
                }
                this.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        this.m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;

                    case ScrollBars.None:
                        this.m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;

                    case ScrollBars.Horizontal:
                        this.m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;

                    case ScrollBars.Vertical:
                        this.m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "SetScrollBars()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        /// <summary>
        /// Saves the new column order into the profile only after the window has been shown.
        /// Reorders caused by rebinding during loading are not saved.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo f_Stobjcolumninfo = new CUIColumnInfo();
                if (m_IsBoolChng)
                {
                    FillColumnProfile(m_dgvGridView, ref f_Stobjcolumninfo);
                    m_objColumnInfo = f_Stobjcolumninfo;
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }
        #endregion

        #region I/O Methods

        /// <summary>
        /// Builds the window from the workspace or from the defaults: column profile, visual
        /// settings, exchange list and timer hook. It must run before the first request, because
        /// FillExchangeComboBox sets the selection, and that fires the first request.
        /// </summary>
        public void SetAttributes()
        {
            m_bIsFirstTime = true;
            try
            {
                //Title
                this.Tag = TERMINAL_COLUMN_DISPLAY_NAME_EQ_ADVANCE_DECLINES;

                //WORKSPACE and PROFILE
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    m_objADColumnInfo = new CUIColumnInfo();
                    // With no profile passed in, the stored profile for this form name is read.
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    if (CheckWorkSpaceLoad && m_objColumnInfo != null)
                    {
                        // A workspace with no columns saved counts as blank. The exchange change
                        // handler then rebuilds the columns for the segment.
                        if (m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns <= 0)
                        {
                            m_IsBlankColumnProfile = true;
                            ReadWebUISettings(this.Name, ref m_objColumnInfo);
                        }
                    }
                    m_bCheckWorkSpaceLoad = true;
                }
                // m_objADColumnInfo is the profile used when columns are rebuilt after each load.
                m_objADColumnInfo = m_objColumnInfo;

                //NO OF RECORDS
                if (this.NoOfRecords != 0)
                {
                    // NoOfRecords is written into the exchange combo box. The box is DropDownList,
                    // so text that matches no item selects nothing, and FillExchangeComboBox sets
                    // the real selection later.
                    this.m_TPComboBoxExchange.Text = this.NoOfRecords.ToString();
                }
                else
                {
                    this.m_TPComboBoxExchange.Text = 15.ToString();

                }
                //VISUAL SETTINGS
                if (this.VisualSettings != null)
                {
                    CVisualSettingStructure m_objVisual = this.m_objVisualSettingWorkSpace;
                    SetVisualSetting(m_objVisual);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    this.m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);

                }
                //CONTEXT MENU
                this.ContextMenuStrip = this.m_ContextMenuStrip;
                FillExchangeComboBox();

                StartRefreshTimer();

                this.m_ToolStripMenuItemHeader.Checked = this.m_bIsCmbBxVisible;
                this.m_ToolStripMenuItemTitle.Checked = this.m_bIsTitileVisible;
                this.m_ToolStripMenuItemFloat.Checked = this.m_bIsFloatWindow;
                this.SetScrollBars(this.ScrollBars);
                this.m_TxtBoxLabel.Text = this.m_strLabel;
                m_ToolStripMenuItemLabel.Checked = this.m_bIsLabelVisible;

                m_bIsFirstTime = false;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "SetAttributes()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        #endregion

        /// <summary>
        /// Assumes the profile entries follow display order. A moved column saves its width into
        /// the entry at its display position.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_dgvGridView_ColumnWidthChanged()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        #region Controls display property change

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
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_TxtBoxLabel_TextChanged()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The placeholder is compared in upper case because the text box forces upper
                // case.
                if ((m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper()))
                {
                    m_TxtBoxLabel.SelectAll();
                }
                // Menu colours show that the label is being edited. LostFocus restores the
                // workspace colours.
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_TxtBoxLabel_MouseDown()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyData == Keys.Enter))
                {
                    m_PanelBody.Focus();

                    return;
                }
                // Clears the placeholder on the first key, so typing replaces it.
                if ((m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper()))
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_TxtBoxLabel_KeyDown()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = this.m_objVisualSettingWorkSpace.m_stLblBackColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblBackColor : CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                m_TxtBoxLabel.ForeColor = this.m_objVisualSettingWorkSpace.m_stLblForeColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblForeColor : CUIConstants.Terminal_MarketWatch_Default_LblForeColor;

            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_TxtBoxLabel_LostFocus()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }
        #endregion

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;

            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// m_bMaximize is set to false just above the test, so the test always passes and this
        /// handler always maximises. The else branch never runs.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize == false)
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
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// The first restore after a workspace load goes to the default size and location. After
        /// that it toggles on the maximise and minimise flags.
        /// </summary>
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
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));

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
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "m_ToolStripMenuItemCutObject_Click()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }
        /// <summary>
        /// Runs on a worker thread. RaiseBaseEvent fills m_objDataSet in place, under lock on the
        /// same instance that the UI callback locks.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }

        /// <summary>
        /// Runs on the UI thread after a reply. It chooses the table layout by the segment that was
        /// requested, not by the one selected now, and takes the update stamp from the layout's
        /// timestamp table. It then binds the grid, and in the finally block either re-arms the
        /// poll timer or subscribes to broadcasts.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            if (m_objDataSet != null)
            {
                lock (m_objDataSet)
                {
                    try
                    {
                        if (m_stRequestStructure.l_nSegmentId == (int)(tagTickerPlantExchangeSegments.NSE))
                        {
                            if (m_objDataSet.Tables.Count != 0)
                            {
                                DataTable f_DataTblAdvanceDecline = new DataTable();
                                //get timestamp from 4th table 
                                if (m_objDataSet.Tables.Count > 3)
                                {
                                    if (m_objDataSet.Tables[3].Rows.Count > 0)
                                    {
                                        // Convert.ToString of DBNull gives "", so the empty-string
                                        // test also skips DBNull. The null test after it adds
                                        // nothing to that.
                                        if ((m_objDataSet.Tables[3].Columns.Contains("MaxTimeStamp")) && (Convert.ToString(m_objDataSet.Tables[3].Rows[0]["MaxTimeStamp"]) != "")
                                && (m_objDataSet.Tables[3].Rows[0]["MaxTimeStamp"] != null))
                                        {
                                            m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[3].Rows[0]["MaxTimeStamp"]);
                                        }
                                        if (m_objDataSet.Tables[3].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                                        {
                                            if (m_objDataSet.Tables[3].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                            {
                                                // The server time is moved by the configured offset
                                                // in seconds. "IST" is added only when the offset is
                                                // 0, because then the time is shown as the server
                                                // sends it.
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                                {
                                                    m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                                }
                                            }
                                            else
                                            {
                                                m_strLastUpdateTime = "";
                                            }
                                        }
                                    }
                                    if (IsTitleVisible)
                                    {
                                        this.Text = TERMINAL_COLUMN_DISPLAY_NAME_EQ_ADVANCE_DECLINES + m_strLastUpdateTime;
                                    }
                                    this.Tag = TERMINAL_COLUMN_DISPLAY_NAME_EQ_ADVANCE_DECLINES + m_strLastUpdateTime;
                                }
                                BindNSETable(m_objDataSet, ref f_DataTblAdvanceDecline);
                                List<string> f_StrColumnCollection = new List<string>();
                                foreach (DataColumn f_DataColumn in f_DataTblAdvanceDecline.Columns)
                                {
                                    f_StrColumnCollection.Add(f_DataColumn.ColumnName);
                                }
                                // Columns are rebuilt only before the window is first shown. After
                                // that, the user's order and widths are kept, and the table simply
                                // rebinds to them by name.
                                if (m_IsBoolChng == false)
                                {
                                    UpdateColumnProfileInGridView(m_objADColumnInfo, f_StrColumnCollection);
                                }
                                // The columns are laid out before the table is bound: Mono binds only the columns the grid holds
                                // when its DataSource is set.
                                // The grid is unbound first, so rebinding to a table with a
                                // different schema does not keep stale column bindings.
                                this.m_dgvGridView.DataSource = null;
                                this.m_dgvGridView.DataSource = f_DataTblAdvanceDecline;

                                m_objColumnInfo = m_objADColumnInfo;
                                if (this.m_dgvGridView.Columns.Contains(LORVADEX_ADVANCE_DECLINE_COLUMN_BLANK))
                                {
                                    this.m_dgvGridView.Columns[LORVADEX_ADVANCE_DECLINE_COLUMN_BLANK].HeaderText = "";
                                }
                                SetZeroToBlank();
                            }
                        }
                        else
                            if (m_stRequestStructure.l_nSegmentId == (int)(tagTickerPlantExchangeSegments.BSE))
                            {
                                if (m_objDataSet.Tables.Count != 0)
                                {
                                    DataTable f_DataTbladvancedecine = new DataTable();
                                    //get timestamp from 5th table 
                                    if (m_objDataSet.Tables.Count > 4)
                                    {
                                        // Unlike the NSE branch, there is no row-count check. An
                                        // empty table 4 throws here, and the outer catch skips
                                        // binding for this reply.
                                        if (m_objDataSet.Tables[4].Columns.Contains("MaxTimeStamp")
                                                 && Convert.ToString(m_objDataSet.Tables[4].Rows[0]["MaxTimeStamp"]) != ""
                                                 && m_objDataSet.Tables[4].Rows[0]["MaxTimeStamp"] != null)
                                        {
                                            m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[4].Rows[0]["MaxTimeStamp"]);
                                        }
                                        if (m_objDataSet.Tables[4].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                                        {
                                            if (m_objDataSet.Tables[4].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                            {
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[4].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");

                                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                                {
                                                    m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                                }
                                            }
                                            else
                                            {
                                                m_strLastUpdateTime = "";
                                            }
                                        }
                                        if (IsTitleVisible)
                                        {
                                            this.Text = TERMINAL_COLUMN_DISPLAY_NAME_EQ_ADVANCE_DECLINES + m_strLastUpdateTime;
                                        }
                                        this.Tag = TERMINAL_COLUMN_DISPLAY_NAME_EQ_ADVANCE_DECLINES + m_strLastUpdateTime;
                                    }
                                    BindBSETable(m_objDataSet, ref f_DataTbladvancedecine);
                                    List<string> f_StrColumnCollection = new List<string>();
                                    foreach (DataColumn f_DataColumn in f_DataTbladvancedecine.Columns)
                                    {
                                        f_StrColumnCollection.Add(f_DataColumn.ColumnName);
                                    }
                                    if (m_IsBoolChng == false)
                                    {
                                        UpdateColumnProfileInGridView(m_objADColumnInfo, f_StrColumnCollection);
                                    }
                                    // The columns are laid out before the table is bound: Mono binds only the columns the grid holds
                                    // when its DataSource is set.
                                    this.m_dgvGridView.DataSource = null;
                                    this.m_dgvGridView.DataSource = f_DataTbladvancedecine;
                                    if (this.m_dgvGridView.Columns.Contains(LORVADEX_ADVANCE_DECLINE_COLUMN_BLANK))
                                    {
                                        this.m_dgvGridView.Columns[LORVADEX_ADVANCE_DECLINE_COLUMN_BLANK].HeaderText = "";
                                    }
                                    SetZeroToBlank();
                                }
                            }
                            else
                                if (m_stRequestStructure.l_nSegmentId == (int)(tagTickerPlantExchangeSegments.MCX_SX))
                                {
                                    if (m_objDataSet.Tables.Count != 0)
                                    {
                                        DataTable f_DataTblAdvanceDecline = new DataTable();
                                        //get timestamp from 4th table 
                                        if (m_objDataSet.Tables.Count > 3)
                                        {
                                            if (m_objDataSet.Tables[3].Rows.Count > 0)
                                            {
                                                if ((m_objDataSet.Tables[3].Columns.Contains("MaxTimeStamp")) && Convert.ToString(m_objDataSet.Tables[3].Rows[0]["MaxTimeStamp"]) != ""
                                        && m_objDataSet.Tables[3].Rows[0]["MaxTimeStamp"] != null)
                                                {
                                                    m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[3].Rows[0]["MaxTimeStamp"]);
                                                }
                                                if (m_objDataSet.Tables[3].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                                                {
                                                    if (m_objDataSet.Tables[3].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                                    {
                                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                        if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                                        {
                                                            m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        m_strLastUpdateTime = "";
                                                    }
                                                }
                                            }
                                            if (IsTitleVisible)
                                            {
                                                this.Text = TERMINAL_COLUMN_DISPLAY_NAME_EQ_ADVANCE_DECLINES + m_strLastUpdateTime;
                                            }
                                            this.Tag = TERMINAL_COLUMN_DISPLAY_NAME_EQ_ADVANCE_DECLINES + m_strLastUpdateTime;
                                        }
                                        BindMCXSETable(m_objDataSet, ref f_DataTblAdvanceDecline);
                                        List<string> f_StrColumnCollection = new List<string>();
                                        foreach (DataColumn f_DataColumn in f_DataTblAdvanceDecline.Columns)
                                        {
                                            f_StrColumnCollection.Add(f_DataColumn.ColumnName);
                                        }
                                        if (m_IsBoolChng == false)
                                        {
                                            UpdateColumnProfileInGridView(m_objADColumnInfo, f_StrColumnCollection);
                                        }
                                        // The columns are laid out before the table is bound: Mono binds only the columns the grid holds
                                        // when its DataSource is set.
                                        this.m_dgvGridView.DataSource = null;
                                        this.m_dgvGridView.DataSource = f_DataTblAdvanceDecline;
                                        if (this.m_dgvGridView.Columns.Contains(LORVADEX_ADVANCE_DECLINE_COLUMN_BLANK))
                                        {
                                            this.m_dgvGridView.Columns[LORVADEX_ADVANCE_DECLINE_COLUMN_BLANK].HeaderText = "";
                                        }
                                        SetZeroToBlank();
                                    }
                                }
                        // Offline, the poll timer is armed only after a reply has been handled, so
                        // the interval is counted from the end of each load. Online, polling stops
                        // and broadcasts take over.
                        if (m_bOnlineflag == false)
                        {
                            this.m_objFormRefreshTimer.Start();
                        }
                        else
                        {
                            this.m_objFormRefreshTimer.Stop();
                        }
                    }
                    catch
                    {

                    }
                    finally
                    {
                        // Online, a subscription is made only after a reply that had tables.
                        // m_nSegmentID is recorded first, so that ProcessMessage accepts this
                        // segment's broadcasts and the close handler can unsubscribe.
                        if (m_bOnlineflag == true && m_objDataSet.Tables.Count != 0)
                        {
                            m_nSegmentID = m_stRequestStructure.l_nSegmentId;
                            // Check Integrity
                            if (-1 == CheckIntegrity())
                            {
                                this.m_dgvGridView.DataSource = null;

                            }
                            else
                            {
                                // Invoked without a null check, so an online window needs a
                                // subscriber.
                                SendEventBCastRequestEvnt(m_nSegmentID, TERMINAL_BCAST_EVENT_ID, (int)TERMINAL_BCAST_VAS_MESSAGE_TYPE.LORVADEX_BCAST_VAS_MESSAGE_BSE_EQ_ADVANCE_DECLINES, 1);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Asks the host for its broadcast counters. It returns -1 only when that call throws; the
        /// counters are not compared here.
        /// </summary>
        private Int16 CheckIntegrity()
        {
            try
            {

                // Check Bcast Processed
                if (GetEQAdvanceDeclinesBCastRequestEvnt != null)
                {
                    Int32 nBCastSent = 0;
                    Int32 nMaxBCastLimit = 0;
                    GetEQAdvanceDeclinesBCastRequestEvnt(ref nBCastSent, ref nMaxBCastLimit);
                }
            }
            catch (Exception e)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "CheckIntegrity()", e.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
                return -1;
            }
            return 0;
        }
        //Message Check for ProcessMessage method which is used for Broadcast securities
        public Int16 ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            try
            {
                int l_nFToken = 0;
                int l_nInstrumentType = 0;
                Byte[] l_btSeries;
                String l_strKeyValues = "";
                int l_nSegmentId = 0;
                string l_strmessage = "";
                // The cast assumes every message sent here is an event tracker. Any other type
                // throws and is logged.
                TickerPlant_Global.CTickerPlantEventTracker l_objCLorvaDexEventTracker = (TickerPlant_Global.CTickerPlantEventTracker)f_objGeneralMessage;
                l_strmessage = System.Text.Encoding.ASCII.GetString(l_objCLorvaDexEventTracker.m_btMessage);
                l_nSegmentId = l_objCLorvaDexEventTracker.m_objTickerPlantMsgHeader.m_nSegmentId;
                if (l_nSegmentId != m_nSegmentID)
                {
                    return 0;
                }

                switch (l_nSegmentId)
                {
                    case (int)tagTickerPlantExchangeSegments.BSE:
                        if (1 == CCommonFunctions.IsDelayExists((int)tagTickerPlantExchangeSegments.BSE, (int)tagBSEInstrumentType.EQ))
                        {
                            return 0;
                        }
                        l_nInstrumentType = l_objCLorvaDexEventTracker.m_objTickerPlantMsgHeader.m_nInstrumentType;
                        l_nFToken = l_objCLorvaDexEventTracker.m_nFTCode;
                        l_btSeries = l_objCLorvaDexEventTracker.m_btSeries;
                        String l_strSymbol1 = "BSE" + " " + CCommonFunctions.RemoveTrailingNullChar(l_objCLorvaDexEventTracker.m_btSymbol);

                        if (-1 == TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFToken, ref l_strKeyValues))
                        {
                            return 0;
                        }
                        // Keeps the key list near 100. Past 100 entries, the oldest entry is
                        // removed before the new key is added.
                        if (m_objKeyArrayList.Count > 100)
                        {
                            m_objKeyArrayList.RemoveAt(0);
                            if (m_objKeyArrayList.Contains(l_strKeyValues) == false)
                            {
                                m_objKeyArrayList.Add(l_strKeyValues);
                            }
                        }
                        else
                        {
                            if (m_objKeyArrayList.Contains(l_strKeyValues) == false)
                            {
                                m_objKeyArrayList.Add(l_strKeyValues);
                            }
                        }
                        // The whole grid is replaced from this one message; the message must carry
                        // every field.
                        InitilizeTableBSE(ref this.m_objDataSet, l_objCLorvaDexEventTracker);
                        break;
                    case (int)tagTickerPlantExchangeSegments.NSE:
                    {
                         if (1 == CCommonFunctions.IsDelayExists((int)tagTickerPlantExchangeSegments.NSE, (int)tagNSEInstrumentType.EQ))
                        {
                            return 0;
                        }
                        l_nInstrumentType = l_objCLorvaDexEventTracker.m_objTickerPlantMsgHeader.m_nInstrumentType;
                        l_nFToken = l_objCLorvaDexEventTracker.m_nFTCode;
                        l_btSeries = l_objCLorvaDexEventTracker.m_btSeries;
                        String l_strSeries = CCommonFunctions.RemoveTrailingNullChar(l_btSeries);
                        // 'N' is the market type passed to the NSE key builder.
                        Byte m_btMarketType = Convert.ToByte('N');
                        if (-1 == TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFToken, l_btSeries, m_btMarketType, ref l_strKeyValues))
                        {
                            return 0;
                        }
                        if (m_objKeyArrayList.Count > 100)
                        {
                            m_objKeyArrayList.RemoveAt(0);
                            if (m_objKeyArrayList.Contains(l_strKeyValues) == false)
                            {
                                m_objKeyArrayList.Add(l_strKeyValues);
                            }
                        }
                        else
                        {
                            if (m_objKeyArrayList.Contains(l_strKeyValues) == false)
                            {
                                m_objKeyArrayList.Add(l_strKeyValues);
                            }
                        }
                        InitilizeTableNSE(ref this.m_objDataSet, l_objCLorvaDexEventTracker);

                        break;
                    }
                    case (int)tagTickerPlantExchangeSegments.MCX_SX:
                        if (1 == CCommonFunctions.IsDelayExists((int)tagTickerPlantExchangeSegments.MCX_SX, (int)tagMCXSEInstrumentType.EQ))
                        {
                            return 0;
                        }
                        l_nInstrumentType = l_objCLorvaDexEventTracker.m_objTickerPlantMsgHeader.m_nInstrumentType;
                        l_nFToken = l_objCLorvaDexEventTracker.m_nFTCode;
                        l_btSeries = l_objCLorvaDexEventTracker.m_btSeries;
                        String l_strSeries2 = CCommonFunctions.RemoveTrailingNullChar(l_btSeries);
                        // 2 is the market type passed to the MCX-SX key builder.
                        Int16 l_nMarketType = 2;
                        if (-1 == TickerPlant_MCX_SE.CMCXSEEQTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFToken, l_btSeries, l_nMarketType, ref l_strKeyValues))
                        {
                            return 0;
                        }
                        if (m_objKeyArrayList.Count > 100)
                        {
                            m_objKeyArrayList.RemoveAt(0);
                            if (m_objKeyArrayList.Contains(l_strKeyValues) == false)
                            {
                                m_objKeyArrayList.Add(l_strKeyValues);
                            }
                        }
                        else
                        {
                            if (m_objKeyArrayList.Contains(l_strKeyValues) == false)
                            {
                                m_objKeyArrayList.Add(l_strKeyValues);
                            }
                        }
                        InitilizeTableMCXSXEQ(ref m_objDataSet, l_objCLorvaDexEventTracker);

                        break;

                }


                // m_nMsgTimeStamp counts seconds from 1 January 1980. For example, 86400 gives
                // 02-January-1980 00:00. The title is updated only when it is visible.
                string l_strTimeStamp = Convert.ToString(l_objCLorvaDexEventTracker.m_objTickerPlantMsgHeader.m_nMsgTimeStamp);

                if (IsTitleVisible)
                {
                    System.DateTime Time = new DateTime(1980, 1, 1, 0, 0, 0);
                    l_strTimeStamp = Time.AddSeconds(Convert.ToInt32(l_strTimeStamp)).ToString("dd-MMMM-yyyy HH:mm");
                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                    {
                        l_strTimeStamp = l_strTimeStamp + " IST";
                    }
                    this.Text = TERMINAL_COLUMN_DISPLAY_NAME_EQ_ADVANCE_DECLINES + "   LUT : " + l_strTimeStamp;
                    this.Tag = TERMINAL_COLUMN_DISPLAY_NAME_EQ_ADVANCE_DECLINES + "   LUT : " + l_strTimeStamp;
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "ProcessMessage()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds the MCX-SX grid from a broadcast message. The columns are copied from table 0
        /// of the last snapshot. The message is pipe-separated; the first and last pieces are
        /// skipped. Pieces such as "EQ:A=5\tD=3\tU=2" fill the three rows of that column.
        /// </summary>
        private void InitilizeTableMCXSXEQ(ref DataSet f_objAdvanceDeclinesDataSet, TickerPlant_Global.CTickerPlantEventTracker f_ObjCLorvaDexEventTracker)
        {
            try
            {
                DataTable dataTable = new DataTable();
                DataColumn dataColumn = new DataColumn();

                dataColumn.Unique = false;
                // This caption column is named " ", not "Blank" as in the other parsers. The
                // profile columns rely on the LORVADEX_ADVANCE_DECLINE_COLUMN_BLANK name, " ", for
                // this window.
                dataColumn.ColumnName = " ";
                dataColumn.DataType = System.Type.GetType("System.String");

                dataTable.Columns.Add(dataColumn);
                if (f_objAdvanceDeclinesDataSet.Tables.Count == 0)
                {
                    return;
                }
                // A snapshot with sGroupName (BSE) or NIFTY 50 (NSE) comes from another segment,
                // so the message is ignored rather than bound to the wrong columns.
                if (m_objDataSet.Tables[0].Columns.Contains("sGroupName") || m_objDataSet.Tables[0].Columns.Contains("NIFTY 50"))
                {
                    return;
                }
                for (int i = 0; i < f_objAdvanceDeclinesDataSet.Tables[0].Columns.Count; i++)
                {
                    dataColumn = new DataColumn();

                    dataColumn.Unique = false;
                    dataColumn.ColumnName = f_objAdvanceDeclinesDataSet.Tables[0].Columns[i].ColumnName;
                    dataColumn.DataType = System.Type.GetType("System.Int32");

                    dataTable.Columns.Add(dataColumn);
                }

                DataRow dataRow = dataTable.NewRow();
                // The row is added before the caption is set. The DataRow stays the same object,
                // so the caption still reaches the table.
                dataTable.Rows.Add(dataRow);
                dataRow[0] = "Advances";
                dataRow = dataTable.NewRow();
                dataTable.Rows.Add(dataRow);
                dataRow[0] = "Declines";
                dataRow = dataTable.NewRow();
                dataTable.Rows.Add(dataRow);
                dataRow[0] = "Unchanged";

                string StrArray = Encoding.ASCII.GetString(f_ObjCLorvaDexEventTracker.m_btMessage);
                string[] str = StrArray.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());

                // Skips the first and the last piece, which lie outside the field list.
                for (int i = 1; i <= str.Length - 2; i++)
                {
                    if (str[i].StartsWith("ALL:") == true)
                    {
                        string TotalValues = str[i].Remove(0, 4);
                        if (TotalValues.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_SPLIT_SYMBLO_T) == true)
                        {
                            TotalValues = TotalValues.Replace(LORVADEX_ADVANCE_DECLINE_FIELD_SPLIT_SYMBLO_T, LORVADEX_ADVANCE_DECLINE_DELEMETER);
                        }
                        string[] SpiltValues = TotalValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        // Each count is set only if the one before it was present in order. For
                        // example, "A=5|U=2" sets only Advances.
                        if (SpiltValues[0].StartsWith("A=") == true)
                        {
                            dataTable.Rows[0]["TOTAL"] = SpiltValues[0].Remove(0, 2);
                            if (SpiltValues[1].StartsWith("D=") == true)
                            {
                                dataTable.Rows[1]["TOTAL"] = SpiltValues[1].Remove(0, 2);
                                if (SpiltValues[2].StartsWith("U=") == true)
                                {
                                    dataTable.Rows[2]["TOTAL"] = SpiltValues[2].Remove(0, 2);
                                }
                            }
                        }
                    }
                    if (str[i].StartsWith("EQ:") == true)
                    {
                        string EquitsValues = str[i].Remove(0, 3);
                        if (EquitsValues.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_SPLIT_SYMBLO_T) == true)
                        {
                            EquitsValues = EquitsValues.Replace(LORVADEX_ADVANCE_DECLINE_FIELD_SPLIT_SYMBLO_T, LORVADEX_ADVANCE_DECLINE_DELEMETER);
                        }
                        string[] SpiltValues = EquitsValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        if (SpiltValues[0].StartsWith("A=") == true)
                        {
                            dataTable.Rows[0]["EQ"] = SpiltValues[0].Remove(0, 2);
                            if (SpiltValues[1].StartsWith("D=") == true)
                            {
                                dataTable.Rows[1]["EQ"] = SpiltValues[1].Remove(0, 2);
                                if (SpiltValues[2].StartsWith("U=") == true)
                                {
                                    dataTable.Rows[2]["EQ"] = SpiltValues[2].Remove(0, 2);
                                }
                            }
                        }
                    }
                    if (str[i].StartsWith("BE:") == true)
                    {
                        string BEValues = str[i].Remove(0, 3);
                        if (BEValues.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_SPLIT_SYMBLO_T) == true)
                        {
                            BEValues = BEValues.Replace(LORVADEX_ADVANCE_DECLINE_FIELD_SPLIT_SYMBLO_T, LORVADEX_ADVANCE_DECLINE_DELEMETER);
                        }
                        string[] SpiltValues = BEValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        if (SpiltValues[0].StartsWith("A=") == true)
                        {
                            dataTable.Rows[0]["BE"] = SpiltValues[0].Remove(0, 2);
                            if (SpiltValues[1].StartsWith("D=") == true)
                            {
                                dataTable.Rows[1]["BE"] = SpiltValues[1].Remove(0, 2);
                                if (SpiltValues[2].StartsWith("U=") == true)
                                {
                                    dataTable.Rows[2]["BE"] = SpiltValues[2].Remove(0, 2);
                                }
                            }
                        }
                    }
                    if (str[i].StartsWith("SX40:") == true)
                    {
                        string NiftyValues = str[i].Remove(0, 5);
                        if (NiftyValues.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_SPLIT_SYMBLO_T) == true)
                        {
                            NiftyValues = NiftyValues.Replace(LORVADEX_ADVANCE_DECLINE_FIELD_SPLIT_SYMBLO_T, LORVADEX_ADVANCE_DECLINE_DELEMETER);
                        }
                        string[] SpiltValues = NiftyValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        if (SpiltValues[0].StartsWith("A=") == true)
                        {
                            dataTable.Rows[0]["SX40"] = SpiltValues[0].Remove(0, 2);
                            if (SpiltValues[1].StartsWith("D=") == true)
                            {
                                dataTable.Rows[1]["SX40"] = SpiltValues[1].Remove(0, 2);
                                if (SpiltValues[2].StartsWith("U=") == true)
                                {
                                    dataTable.Rows[2]["SX40"] = SpiltValues[2].Remove(0, 2);
                                }
                            }
                        }
                    }
                }
                this.m_dgvGridView.DataSource = dataTable;
                SetZeroToBlank();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "InitilizeTableMCXSXEQ()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        /// <summary>
        /// Online, drops the broadcast subscription for the segment that was last subscribed.
        /// Offline, stops polling.
        /// </summary>
        private void CFrmAdvanceDeclines_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if ((SendEventDelBCastRequestEvnt != null) && (m_nSegmentID != 0))
                {
                    SendEventDelBCastRequestEvnt(m_nSegmentID, TERMINAL_BCAST_EVENT_ID, (int)TERMINAL_BCAST_VAS_MESSAGE_TYPE.LORVADEX_BCAST_VAS_MESSAGE_BSE_EQ_ADVANCE_DECLINES, 1);
                }
                if (m_bOnlineflag==false)
                {
                    m_objFormRefreshTimer.Stop();
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "CFrmAdvanceDeclines_FormClosing()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        /// <summary>
        /// Turns a BSE count group such as "A12D4U3" into "|12|4|3". Index 1 is then Advances, 2
        /// Declines and 3 Unchanged. A letter is replaced only when all the letters before it are
        /// present.
        /// </summary>
        private void SetValues(ref string f_strSpiltfValues)
        {

            try
            {
                if (f_strSpiltfValues.Contains(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_A) == true)
                {
                    f_strSpiltfValues = f_strSpiltfValues.Replace(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_A, LORVADEX_ADVANCE_DECLINE_DELEMETER);
                    if (f_strSpiltfValues.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_DECLINE) == true)
                    {
                        f_strSpiltfValues = f_strSpiltfValues.Replace(LORVADEX_ADVANCE_DECLINE_FIELD_DECLINE, LORVADEX_ADVANCE_DECLINE_DELEMETER);
                        if (f_strSpiltfValues.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_UNCHANGED) == true)
                        {
                            f_strSpiltfValues = f_strSpiltfValues.Replace(LORVADEX_ADVANCE_DECLINE_FIELD_UNCHANGED, LORVADEX_ADVANCE_DECLINE_DELEMETER);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "SetValues()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }


        /// <summary>
        /// Rebuilds the BSE grid from a broadcast message. Columns come from the sGroupName rows of
        /// the last snapshot, followed by TOTAL. Pieces such as "B A12D4U3" fill group B. A group
        /// not in the snapshot throws on the column lookup and ends the parse.
        /// </summary>
        public void InitilizeTableBSE(ref DataSet f_objAdvanceDeclinesDataSet, TickerPlant_Global.CTickerPlantEventTracker f_ObjCLorvaDexEventTracker)
        {
            try
            {
                DataTable dataTable1 = new DataTable();
                DataColumn dataColumn = new DataColumn();

                dataColumn.DataType = System.Type.GetType("System.String");
                dataColumn.ColumnName = "Blank";
                dataColumn.Unique = false;

                dataTable1.Columns.Add(dataColumn);
                if (m_objDataSet.Tables.Count == 0)
                {
                    return;
                }
                // A snapshot with NSE or MCX-SX columns means the message does not match the
                // loaded data, so it is ignored.
                if (m_objDataSet.Tables[0].Columns.Contains("BE") || m_objDataSet.Tables[0].Columns.Contains("EQ") || m_objDataSet.Tables[0].Columns.Contains("NIFTY 50") || m_objDataSet.Tables[0].Columns.Contains("SX40"))
                {
                    return;
                }
                for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                {
                    dataColumn = new DataColumn();

                    dataColumn.DataType = System.Type.GetType("System.Int32");
                    if (m_objDataSet.Tables[0].Columns.Contains(LORVADEX_ADVANCE_DECLINE_COLUMN_GROUPNAME))
                    {
                        dataColumn.ColumnName = m_objDataSet.Tables[0].Rows[i][LORVADEX_ADVANCE_DECLINE_COLUMN_GROUPNAME].ToString();
                    }
                    dataColumn.Unique = false;
                    dataTable1.Columns.Add(dataColumn);
                }
                dataColumn = new DataColumn();

                dataColumn.DataType = System.Type.GetType("System.Int32");
                dataColumn.ColumnName = "TOTAL";
                dataColumn.Unique = false;
                dataTable1.Columns.Add(dataColumn);

                DataRow dataRow = dataTable1.NewRow();
                dataTable1.Rows.Add(dataRow);
                dataRow["Blank"] = "Advances";
                dataRow = dataTable1.NewRow();
                dataTable1.Rows.Add(dataRow);
                dataRow["Blank"] = "Declines";
                dataRow = dataTable1.NewRow();
                dataTable1.Rows.Add(dataRow);
                dataRow["Blank"] = "Unchanged";

                string StrArray = Encoding.ASCII.GetString(f_ObjCLorvaDexEventTracker.m_btMessage);
                string[] str = StrArray.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                for (int i = 1; i <= str.Length - 2; i++)
                {
                    #region
                    if (str[i].StartsWith(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_B + LORVADEX_ADVANCE_DECLINE_FIELD_SPACE) == true)
                    {
                        string[] stringSplitvalue = str[i].Split(LORVADEX_ADVANCE_DECLINE_FIELD_SPACE.ToCharArray());
                        string BValues = stringSplitvalue[1].ToString();
                        SetValues(ref BValues);
                        string[] SpiltValues = BValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        dataTable1.Rows[0]["B"] = Convert.ToInt32(SpiltValues[1]);
                        dataTable1.Rows[1]["B"] = Convert.ToInt32(SpiltValues[2]);
                        dataTable1.Rows[2]["B"] = Convert.ToInt32(SpiltValues[3]);
                    }
                    if (str[i].StartsWith(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_MT + LORVADEX_ADVANCE_DECLINE_FIELD_SPACE) == true)
                    {
                        string[] stringSplitvalue = str[i].Split(LORVADEX_ADVANCE_DECLINE_FIELD_SPACE.ToCharArray());
                        string MTValues = stringSplitvalue[1].ToString();
                        SetValues(ref MTValues);
                        string[] SpiltValues = MTValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        dataTable1.Rows[0]["MT"] = Convert.ToInt32(SpiltValues[1]);
                        dataTable1.Rows[1]["MT"] = Convert.ToInt32(SpiltValues[2]);
                        dataTable1.Rows[2]["MT"] = Convert.ToInt32(SpiltValues[3]);
                    }
                    if ((dataTable1.Columns.Contains(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_M)) && (str[i].StartsWith(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_M + LORVADEX_ADVANCE_DECLINE_FIELD_SPACE)) == true)
                    {
                        string[] stringSplitvalue = str[i].Split(LORVADEX_ADVANCE_DECLINE_FIELD_SPACE.ToCharArray());
                        string MValues = stringSplitvalue[1].ToString();
                        SetValues(ref MValues);
                        string[] SpiltValues = MValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        dataTable1.Rows[0]["M"] = Convert.ToInt32(SpiltValues[1]);
                        dataTable1.Rows[1]["M"] = Convert.ToInt32(SpiltValues[2]);
                        dataTable1.Rows[2]["M"] = Convert.ToInt32(SpiltValues[3]);
                    }
                    if ((dataTable1.Columns.Contains(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_E))
                        && (str[i].StartsWith(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_E + LORVADEX_ADVANCE_DECLINE_FIELD_SPACE) == true))
                    {
                        string[] stringSplitvalue = str[i].Split(LORVADEX_ADVANCE_DECLINE_FIELD_SPACE.ToCharArray());
                        string EValues = stringSplitvalue[1].ToString();
                        SetValues(ref EValues);
                        string[] SpiltValues = EValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        dataTable1.Rows[0]["E"] = Convert.ToInt32(SpiltValues[1]);
                        dataTable1.Rows[1]["E"] = Convert.ToInt32(SpiltValues[2]);
                        dataTable1.Rows[2]["E"] = Convert.ToInt32(SpiltValues[3]);
                    }
                    if ((dataTable1.Columns.Contains(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_I))
                        && (str[i].StartsWith(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_I + LORVADEX_ADVANCE_DECLINE_FIELD_SPACE) == true))
                    {
                        string[] stringSplitvalue = str[i].Split(LORVADEX_ADVANCE_DECLINE_FIELD_SPACE.ToCharArray());
                        string IValues = stringSplitvalue[1].ToString();
                        SetValues(ref IValues);
                        string[] SpiltValues = IValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        dataTable1.Rows[0]["I"] = Convert.ToInt32(SpiltValues[1]);
                        dataTable1.Rows[1]["I"] = Convert.ToInt32(SpiltValues[2]);
                        dataTable1.Rows[2]["I"] = Convert.ToInt32(SpiltValues[3]);
                    }
                    if (str[i].StartsWith(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_Z + LORVADEX_ADVANCE_DECLINE_FIELD_SPACE) == true)
                    {
                        string[] stringSplitvalue = str[i].Split(LORVADEX_ADVANCE_DECLINE_FIELD_SPACE.ToCharArray());
                        string ZValues = stringSplitvalue[1].ToString();
                        SetValues(ref ZValues);
                        string[] SpiltValues = ZValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        dataTable1.Rows[0]["Z"] = Convert.ToInt32(SpiltValues[1]);
                        dataTable1.Rows[1]["Z"] = Convert.ToInt32(SpiltValues[2]);
                        dataTable1.Rows[2]["Z"] = Convert.ToInt32(SpiltValues[3]);
                    }
                    if (str[i].StartsWith(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_S + LORVADEX_ADVANCE_DECLINE_FIELD_SPACE) == true)
                    {
                        string[] stringSplitvalue = str[i].Split(LORVADEX_ADVANCE_DECLINE_FIELD_SPACE.ToCharArray());
                        string SValues = stringSplitvalue[1].ToString();
                        SetValues(ref SValues);
                        string[] SpiltValues = SValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        dataTable1.Rows[0]["S"] = Convert.ToInt32(SpiltValues[1]);
                        dataTable1.Rows[1]["S"] = Convert.ToInt32(SpiltValues[2]);
                        dataTable1.Rows[2]["S"] = Convert.ToInt32(SpiltValues[3]);
                    }
                    // TS is matched without the space and the first two characters are cut. This
                    // keeps "TS ..." from also matching the T branch, which requires "T " followed
                    // by exactly two parts.
                    if (str[i].StartsWith(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_TS) == true)
                    {
                        if (str[i].Split(LORVADEX_ADVANCE_DECLINE_FIELD_SPACE.ToCharArray()).Length == 2)
                        {
                            string BTSValues = str[i].ToString();
                            string TSValues = BTSValues.Remove(0, 2);
                            SetValues(ref TSValues);
                            string[] SpiltValues = TSValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                            dataTable1.Rows[0]["TS"] = Convert.ToInt32(SpiltValues[1]);
                            dataTable1.Rows[1]["TS"] = Convert.ToInt32(SpiltValues[2]);
                            dataTable1.Rows[2]["TS"] = Convert.ToInt32(SpiltValues[3]);
                        }
                    }
                    if (str[i].StartsWith(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_A + LORVADEX_ADVANCE_DECLINE_FIELD_SPACE) == true)
                    {
                        string[] stringSplitvalue = str[i].Split(LORVADEX_ADVANCE_DECLINE_FIELD_SPACE.ToCharArray());
                        string AValues = stringSplitvalue[1].ToString();
                        SetValues(ref AValues);
                        string[] SpiltValues = AValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        dataTable1.Rows[0]["A"] = Convert.ToInt32(SpiltValues[1]);
                        dataTable1.Rows[1]["A"] = Convert.ToInt32(SpiltValues[2]);
                        dataTable1.Rows[2]["A"] = Convert.ToInt32(SpiltValues[3]);
                    }
                    if (str[i].StartsWith(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_F + LORVADEX_ADVANCE_DECLINE_FIELD_SPACE) == true)
                    {
                        string[] stringSplitvalue = str[i].Split(LORVADEX_ADVANCE_DECLINE_FIELD_SPACE.ToCharArray());
                        string fValues = stringSplitvalue[1].ToString();
                        SetValues(ref fValues);
                        string[] SpiltValues = fValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        dataTable1.Rows[0]["F"] = Convert.ToInt32(SpiltValues[1]);
                        dataTable1.Rows[1]["F"] = Convert.ToInt32(SpiltValues[2]);
                        dataTable1.Rows[2]["F"] = Convert.ToInt32(SpiltValues[3]);
                    }
                    if (str[i].StartsWith(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_T + LORVADEX_ADVANCE_DECLINE_FIELD_SPACE) == true)
                    {
                        if (str[i].Split(LORVADEX_ADVANCE_DECLINE_FIELD_SPACE.ToCharArray()).Length == 2)
                        {
                            string[] stringSplitvalue = str[i].Split(LORVADEX_ADVANCE_DECLINE_FIELD_SPACE.ToCharArray());
                            string tValues = stringSplitvalue[1].ToString();
                            SetValues(ref tValues);
                            string[] SpiltValues = tValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                            dataTable1.Rows[0]["T"] = Convert.ToInt32(SpiltValues[1]);
                            dataTable1.Rows[1]["T"] = Convert.ToInt32(SpiltValues[2]);
                            dataTable1.Rows[2]["T"] = Convert.ToInt32(SpiltValues[3]);
                        }
                    }
                    // "Total" is followed by one separator, so Remove(0, 6) drops it. The spaces
                    // are then removed around the A/D/U markers before splitting.
                    if (str[i].StartsWith("Total") == true)
                    {
                        string tValues = str[i].ToString();
                        string TOTALValues = tValues.Remove(0, 6);
                        if (TOTALValues.Contains(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_A) == true)
                        {
                            TOTALValues = TOTALValues.Replace(LORVADEX_ADVANCE_DECLINE_BSE_FIELD_A, LORVADEX_ADVANCE_DECLINE_DELEMETER);
                            TOTALValues = TOTALValues.Replace(LORVADEX_ADVANCE_DECLINE_FIELD_SPACE, LORVADEX_ADVANCE_DECLINE_FIELD_REMOVE_SPACE);
                            if (TOTALValues.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_DECLINE))
                            {
                                TOTALValues = TOTALValues.Replace(LORVADEX_ADVANCE_DECLINE_FIELD_DECLINE, LORVADEX_ADVANCE_DECLINE_DELEMETER);
                                TOTALValues = TOTALValues.Replace(LORVADEX_ADVANCE_DECLINE_FIELD_SPACE, LORVADEX_ADVANCE_DECLINE_FIELD_REMOVE_SPACE);
                                if (TOTALValues.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_UNCHANGED))
                                {
                                    TOTALValues = TOTALValues.Replace(LORVADEX_ADVANCE_DECLINE_FIELD_UNCHANGED, LORVADEX_ADVANCE_DECLINE_DELEMETER);
                                    TOTALValues = TOTALValues.Replace(LORVADEX_ADVANCE_DECLINE_FIELD_SPACE, LORVADEX_ADVANCE_DECLINE_FIELD_REMOVE_SPACE);
                                }
                            }
                        }
                        string[] SpiltValues = TOTALValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        dataTable1.Rows[0]["TOTAL"] = Convert.ToInt32(SpiltValues[1]);
                        dataTable1.Rows[1]["TOTAL"] = Convert.ToInt32(SpiltValues[2]);
                        dataTable1.Rows[2]["TOTAL"] = Convert.ToInt32(SpiltValues[3]);
                    }
 
                    #endregion
                }

                this.m_dgvGridView.DataSource = dataTable1;
                SetZeroToBlank();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "InitilizeTableBSE()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        /// <summary>
        /// Rebuilds the NSE grid from a broadcast message. It uses the same format as the MCX-SX
        /// parser, but with NIFTY 50 in place of SX40. The columns come from table 0 of the last
        /// snapshot.
        /// </summary>
        private void InitilizeTableNSE(ref DataSet f_objAdvanceDeclinesDataSet, TickerPlant_Global.CTickerPlantEventTracker f_ObjCLorvaDexEventTracker)
        {
            try
            {
                DataTable TableTempNse = new DataTable();

                DataColumn dataColumn = new DataColumn();
                dataColumn.Unique = false;
                dataColumn.ColumnName = "Blank";
                dataColumn.DataType = System.Type.GetType("System.String");

                TableTempNse.Columns.Add(dataColumn);
                if (f_objAdvanceDeclinesDataSet.Tables.Count == 0)
                {
                    return;
                }
                if (m_objDataSet.Tables[0].Columns.Contains("sGroupName") || m_objDataSet.Tables[0].Columns.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_SX40))
                {
                    return; 
                }

                for (int i = 0; i < f_objAdvanceDeclinesDataSet.Tables[0].Columns.Count; i++)
                {
                    dataColumn = new DataColumn();

                    dataColumn.Unique = false;
                    dataColumn.ColumnName = f_objAdvanceDeclinesDataSet.Tables[0].Columns[i].ColumnName;
                    dataColumn.DataType = System.Type.GetType("System.Int32");

                    TableTempNse.Columns.Add(dataColumn);
                }

                DataRow dataRow = TableTempNse.NewRow();
                TableTempNse.Rows.Add(dataRow);
                dataRow["Blank"] = "Advances";
                dataRow = TableTempNse.NewRow();
                TableTempNse.Rows.Add(dataRow);
                dataRow["Blank"] = "Declines";
                dataRow = TableTempNse.NewRow();
                TableTempNse.Rows.Add(dataRow);
                dataRow["Blank"] = "Unchanged";

                string StrArray = System.Text.Encoding.ASCII.GetString(f_ObjCLorvaDexEventTracker.m_btMessage);
                string[] str = StrArray.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());

                for (int i = 1; i <= str.Length - 2; i++)
                {
                    if (str[i].StartsWith(LORVADEX_ADVANCE_DECLINE_COLUMN_ALL) == true)
                    {
                        string TotalValues = str[i].Remove(0, 4);
                        if (TotalValues.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_SPLIT_SYMBLO_T) == true)
                        {
                            TotalValues = TotalValues.Replace(LORVADEX_ADVANCE_DECLINE_FIELD_SPLIT_SYMBLO_T, LORVADEX_ADVANCE_DECLINE_DELEMETER);
                        }
                        string[] SpiltValues = TotalValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        if (SpiltValues[0].StartsWith("A=") == true)
                        {
                            TableTempNse.Rows[0]["TOTAL"] = SpiltValues[0].Remove(0, 2);
                            if (SpiltValues[1].StartsWith("D=") == true)
                            {
                                TableTempNse.Rows[1]["TOTAL"] = SpiltValues[1].Remove(0, 2);
                                if (SpiltValues[2].StartsWith("U=") == true)
                                {
                                    TableTempNse.Rows[2]["TOTAL"] = SpiltValues[2].Remove(0, 2);
                                }
                            }
                        }
                    }
                    if (str[i].StartsWith("EQ:") == true)
                    {
                        string EquitsValues = str[i].Remove(0, 3);
                        if (EquitsValues.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_SPLIT_SYMBLO_T) == true)
                        {
                            EquitsValues = EquitsValues.Replace(LORVADEX_ADVANCE_DECLINE_FIELD_SPLIT_SYMBLO_T, LORVADEX_ADVANCE_DECLINE_DELEMETER);
                        }
                        string[] SpiltValues = EquitsValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        if (SpiltValues[0].StartsWith("A=") == true)
                        {
                            TableTempNse.Rows[0]["EQ"] = SpiltValues[0].Remove(0, 2);
                            if (SpiltValues[1].StartsWith("D=") == true)
                            {
                                TableTempNse.Rows[1]["EQ"] = SpiltValues[1].Remove(0, 2);
                                if (SpiltValues[2].StartsWith("U=") == true)
                                {
                                    TableTempNse.Rows[2]["EQ"] = SpiltValues[2].Remove(0, 2);
                                }
                            }
                        }
                    }
                    if (str[i].StartsWith("BE:") == true)
                    {
                        string BEValues = str[i].Remove(0, 3);
                        if (BEValues.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_SPLIT_SYMBLO_T) == true)
                        {
                            BEValues = BEValues.Replace(LORVADEX_ADVANCE_DECLINE_FIELD_SPLIT_SYMBLO_T, LORVADEX_ADVANCE_DECLINE_DELEMETER);
                        }
                        string[] SpiltValues = BEValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        if (SpiltValues[0].StartsWith("A=") == true)
                        {
                            TableTempNse.Rows[0]["BE"] = SpiltValues[0].Remove(0, 2);
                            if (SpiltValues[1].StartsWith("D=") == true)
                            {
                                TableTempNse.Rows[1]["BE"] = SpiltValues[1].Remove(0, 2);
                                if (SpiltValues[2].StartsWith("U=") == true)
                                {
                                    TableTempNse.Rows[2]["BE"] = SpiltValues[2].Remove(0, 2);
                                }
                            }
                        }
                    }
                    // Both "NIFTY 50:" and "NIFTY:" are accepted. The value is cut after the first
                    // colon, so both spellings give the same text.
                    if (str[i].StartsWith(LORVADEX_ADVANCE_DECLINE_FIELD_NIFTY + ":") == true || str[i].StartsWith("NIFTY:") == true)
                    {
                        string NiftyValues = str[i].Remove(0, str[i].IndexOf(':') + 1);
                        if (NiftyValues.Contains(LORVADEX_ADVANCE_DECLINE_FIELD_SPLIT_SYMBLO_T) == true)
                        {
                            NiftyValues = NiftyValues.Replace(LORVADEX_ADVANCE_DECLINE_FIELD_SPLIT_SYMBLO_T, LORVADEX_ADVANCE_DECLINE_DELEMETER);
                        }
                        string[] SpiltValues = NiftyValues.Split(LORVADEX_ADVANCE_DECLINE_DELEMETER.ToCharArray());
                        if (SpiltValues[0].StartsWith("A=") == true)
                        {
                            TableTempNse.Rows[0]["NIFTY 50"] = SpiltValues[0].Remove(0, 2);
                            if (SpiltValues[1].StartsWith("D=") == true)
                            {
                                TableTempNse.Rows[1]["NIFTY 50"] = SpiltValues[1].Remove(0, 2);
                                if (SpiltValues[2].StartsWith("U=") == true)
                                {
                                    TableTempNse.Rows[2]["NIFTY 50"] = SpiltValues[2].Remove(0, 2);
                                }
                            }
                        }
                    }
                }
                this.m_dgvGridView.DataSource = TableTempNse;
                SetZeroToBlank();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmAdvanceDeclines", "InitilizeTableNSE()", ex.Message, Convert.ToInt16(ErrorLevel.NORMAL_ERROR));
            }
        }

        /// <summary>
        /// Each later show reloads from scratch. Offline the poll timer is restarted, and online
        /// polling is stopped. From then on, column reorders are saved. Hiding stops the timer. The
        /// first show after Load is skipped, because SetAttributes already loaded the data.
        /// </summary>
        private void CFrmAdvanceDeclines_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible == true)
                {
                    if (FormLoadFlag == false)
                    {
                        if (m_bOnlineflag == false)
                        {
                            m_TPComboBoxExchange_SelectedIndexChanged(null, null);
                            this.m_objFormRefreshTimer.Start();
                        }
                        else
                        {
                            m_nLastUpdateTime = -1;
                            m_TPComboBoxExchange_SelectedIndexChanged(null, null);
                            this.m_objFormRefreshTimer.Stop();
                        }
                        m_IsBoolChng = true;
                    }
                }
                else
                {
                    m_IsBoolChng = false;
                    this.m_objFormRefreshTimer.Stop();
                }
                FormLoadFlag = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Default NSE-style profile of five columns, each 80 wide: Blank, EQ, BE, NIFTY 50, TOTAL.
        /// m_nNoOfSelectedColumns ends at 5.
        /// </summary>
        private Int16 ReturnAdvanceDeclineDefaultProfile(ref CUIColumnInfo f_objColumnInfo)
        {
            int nColumn = 0;
            f_objColumnInfo.m_objColumnAttr[nColumn].m_btName = Encoding.ASCII.GetBytes(LORVADEX_ADVANCE_DECLINE_COLUMN_BLANK);
            f_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1819;
            f_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName =
                Encoding.ASCII.GetBytes(LORVADEX_ADVANCE_DECLINE_COLUMN_BLANK);
            f_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_ADVANCE_DECLINE_COLUMN_BLANK = nColumn;
            f_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 80;

            nColumn++;
            f_objColumnInfo.m_objColumnAttr[nColumn].m_btName = Encoding.ASCII.GetBytes(LORVADEX_ADVANCE_DECLINE_FIELD_EQ);
            f_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1821;
            f_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName =
                Encoding.ASCII.GetBytes(LORVADEX_ADVANCE_DECLINE_FIELD_EQ);
            f_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_EQ = nColumn;
            f_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 80;

            nColumn++;
            f_objColumnInfo.m_objColumnAttr[nColumn].m_btName = Encoding.ASCII.GetBytes(LORVADEX_ADVANCE_DECLINE_FIELD_BE);
            f_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1820;
            f_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName =
                Encoding.ASCII.GetBytes(LORVADEX_ADVANCE_DECLINE_FIELD_BE);
            f_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_BE = nColumn;
            f_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 80;

            nColumn++;
            f_objColumnInfo.m_objColumnAttr[nColumn].m_btName = Encoding.ASCII.GetBytes(LORVADEX_ADVANCE_DECLINE_FIELD_NIFTY);
            f_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1822;
            f_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName =
                Encoding.ASCII.GetBytes(LORVADEX_ADVANCE_DECLINE_FIELD_NIFTY);
            f_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_NIFTY = nColumn;
            f_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 80;

            nColumn++;
            f_objColumnInfo.m_objColumnAttr[nColumn].m_btName = Encoding.ASCII.GetBytes(LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL);
            f_objColumnInfo.m_objColumnAttr[nColumn].m_nColoumnId = 1824;
            f_objColumnInfo.m_objColumnAttr[nColumn].m_btDisplayName =
                Encoding.ASCII.GetBytes(LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL);
            f_objColumnInfo.m_objColumnAttr[nColumn].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_ADVANCE_DECLINE_FIELD_TOTAL = nColumn;
            f_objColumnInfo.m_objColumnAttr[nColumn].m_nWidth = 80;

            nColumn++;
            
            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColumn;

            return 0;
        }

        /// <summary>
        /// Reloads the default profile for this form and keeps only the columns the segment has, in
        /// profile order. An unknown segment keeps the full default. The result becomes both the
        /// live and the rebuild profile.
        /// </summary>
        private void FillSelectedColumns(int f_nSegmentID)
        {
            CUIColumnInfo columnInfo = new CUIColumnInfo();
            int nColumn = 0;
            this.ReturnDefaultProfile(ref this.m_objColumnInfo, this.Name);
     
            switch (f_nSegmentID)
            {
                case (int)tagTickerPlantExchangeSegments.NSE:

                    for (int j = 0; j < this.m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; j++)
                    {
                        string strColumnName =
                            TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(this.m_objColumnInfo.m_objColumnAttr[j].m_btName);
                        if (strColumnName == LORVADEX_AD_COLUMN_BLANK ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_FIELD_EQ ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_FIELD_BE ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_FIELD_NIFTY ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL)
                        {
                            columnInfo.m_objColumnAttr[nColumn] =
                                this.m_objColumnInfo.m_objColumnAttr[j];
                            nColumn++;
                        }
                    }
                    break;
                case (int)tagTickerPlantExchangeSegments.BSE:

                    for (int j = 0; j < this.m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; j++)
                    {
                        string strColumnName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(this.m_objColumnInfo.m_objColumnAttr[j].m_btName);
                        if (strColumnName == LORVADEX_AD_COLUMN_BLANK ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_BSE_FIELD_A ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_BSE_FIELD_B ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_BSE_FIELD_E ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_BSE_FIELD_F ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_BSE_FIELD_M ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_BSE_FIELD_MT ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_BSE_FIELD_P ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_BSE_FIELD_S ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_BSE_FIELD_T ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_BSE_FIELD_TS ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_BSE_FIELD_XC ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_BSE_FIELD_XD ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_BSE_FIELD_XT ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_BSE_FIELD_ZP ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL)
                        {
                            columnInfo.m_objColumnAttr[nColumn] =
                                this.m_objColumnInfo.m_objColumnAttr[j];
                            nColumn++;
                        }
                    }
                    break;
                case (int)tagTickerPlantExchangeSegments.MCX_SX:

                    for (int j = 0; j < this.m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; j++)
                    {
                        string strColumnName =
                            TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(this.m_objColumnInfo.m_objColumnAttr[j].m_btName);
                        if (strColumnName == LORVADEX_AD_COLUMN_BLANK ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_FIELD_EQ ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_FIELD_BE ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_FIELD_SX40 ||
                            strColumnName == LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL)
                        {
                            columnInfo.m_objColumnAttr[nColumn] =
                                this.m_objColumnInfo.m_objColumnAttr[j];
                            nColumn++;
                        }
                    }
                    break;
                default:
                    columnInfo = this.m_objColumnInfo;
                    break;
            }
            // For an unknown segment nColumn stays 0. The shared profile then has no selected
            // columns, and no columns are built.
            columnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColumn;
            this.m_objColumnInfo = columnInfo;
            m_objADColumnInfo = m_objColumnInfo;

        }


        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Label m_LabelExchange;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExchange;
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.Panel m_PanelGridView;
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
        private System.Windows.Forms.ToolStripMenuItem copyObjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutObjectToolStripMenuItem;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmAdvanceDeclines));
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.copyObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(671, 32);
            this.m_PanelHeader.TabIndex = 13;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Location = new System.Drawing.Point(3, 10);
            this.m_LabelExchange.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(55, 13);
            this.m_LabelExchange.TabIndex = 3;
            this.m_LabelExchange.Text = global::TickerPlant_UI.CFrmAdvanceDeclines.TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(61, 6);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxExchange.TabIndex = 1;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(671, 156);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(159, 202);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(158, 22);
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(158, 22);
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
            this.m_ToolStripMenuItemTitle.Text = global::TickerPlant_UI.CFrmAdvanceDeclines.TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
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
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(158, 22);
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
            this.copyObjectToolStripMenuItem,
            this.cutObjectToolStripMenuItem});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // copyObjectToolStripMenuItem
            // 
            this.copyObjectToolStripMenuItem.Name = "copyObjectToolStripMenuItem";
            this.copyObjectToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.copyObjectToolStripMenuItem.Text = "Copy Object";
            this.copyObjectToolStripMenuItem.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // cutObjectToolStripMenuItem
            // 
            this.cutObjectToolStripMenuItem.Name = "cutObjectToolStripMenuItem";
            this.cutObjectToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.cutObjectToolStripMenuItem.Text = "Cut Object";
            this.cutObjectToolStripMenuItem.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(671, 188);
            this.m_PanelBody.TabIndex = 14;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 32);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(671, 156);
            this.m_PanelGridView.TabIndex = 16;
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(671, 27);
            this.m_PanelLabel.TabIndex = 15;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(671, 21);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // CFrmAdvanceDeclines
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(671, 215);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmAdvanceDeclines";
            this.Text = "Equity - Advance Declines";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmAdvanceDeclines_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmAdvanceDeclines_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.CFrmAdvanceDeclines_VisibleChanged);
            this.Load += new System.EventHandler(this.FrmAdvanceDeclines_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmAdvanceDeclines_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
