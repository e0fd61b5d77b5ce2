/*
 * Lets the user pick an exchange, instrument, symbol and expiry, then asks the host for the option
 * change-in-OI analysis of that contract and shows the reply as one grid row per contract. The
 * four combo boxes fill each other in a chain: setting an index raises the next box's change
 * handler. Apply calls FormAndProcessRequest, then ProcessWebRequest, which merges the reply into
 * m_dtOptionChain and, for new rows, raises the PE and CE broadcast and touchline events through
 * SendFAOBroadCast and CreateRequestForDataGridView. ProcessMessage then patches spot prices and
 * the highest and second-highest strike prices into matching rows, caching them in m_dicOIAnalysis
 * so UpdateGrid can redraw when the Output choice changes. Each added contract is also kept as an
 * "exchange_instrument_symbol_expiry" entry in l_strSymbolList and m_strWorkspaceSymbolList, which
 * RefreshGrid replays when a workspace loads.
 */
#region namespaces
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Resources;

using FennoRel;
using TickerPlant_Global;
using TickerPlant_Common;

using TickerPlant_NSE;
using ZedGraph;
#endregion namespaces

namespace TickerPlant_UI
{
    public partial class CFrmOptionChgInOIAnalysis : frmUIBase, IGeneralUIWindow
    {
        #region Constants
        /// <summary>
        /// FillExpiryDate uses this both as the minimum number of dates needed before the
        /// placeholder is added and, minus one, as index 0, where the placeholder goes.
        /// </summary>
        private const int TICKERPLANT_OPTION_CHAIN_CONSTANT_NUMBER_1 = 1;
        /// <summary>
        /// The only exchange offered. When the exchange combo shows it, FormAndProcessRequest and
        /// CreateRequestForDataGridView use segment id 4, which is the only segment ProcessMessage
        /// handles.
        /// </summary>
        private const string TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE = "NSE";
        /// <summary>
        /// Index instrument. CreateRequestForDataGridView sends touchline type 2 for it, and the
        /// second GetMsgCode overload maps every instrument other than OPTSTK to message code 2.
        /// </summary>
        private const string TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT = "OPTIDX";
        /// <summary>
        /// Stock option instrument. CreateRequestForDataGridView sends touchline type 1 for it, and
        /// the second GetMsgCode overload maps it to message code 1.
        /// </summary>
        private const string TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT = "OPTSTK";
        private const string TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_FUTIDX = "FUTIDX";
        private const string TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_FUTSTK = "FUTSTK";
        /// <summary>
        /// Column of the symbol table behind the symbol combo. It is the ValueMember, so
        /// SelectedValue yields the FTCode that Apply parses.
        /// </summary>
        private const string TICKERPLANT_OPTION_CHAIN_FTCode = "FTCode";
        /// <summary>
        /// Display column of the symbol combo, and also the column the symbol list is sorted on.
        /// </summary>
        private const string TICKERPLANT_OPTION_CHAIN_Symbol = "Symbol";
        /// <summary>
        /// Option type used to look up expiry dates, and the first of the two option types (PE,
        /// then CE) subscribed for each new contract.
        /// </summary>
        private const string TICKERPLANT_OPTION_CHAIN_ORDER_BY_PUT = "PE";

        /// <summary>
        /// Window name given to the host. SetAttributes also copies it into Tag, and the Title menu
        /// item puts Tag back as the caption, so the caption becomes this text rather than the
        /// designer text.
        /// </summary>
        private const string m_strFormTitle = "CFrmOptionChgInOIAnalysis";
        private const string m_strDoubleArrow = " >> ";
        private const string m_strConditionText = " * Gap should be in multiple of strike price difference.";
        private const string ERRORMSG_FOR_EXPIRY = "Settlement Date can't be greater then expiration Date";
        #endregion
        /// <summary>
        /// Signature of the broadcast add and delete events. The add event carries boxed
        /// tagInfoFeedNSEFAOProfileReq values, the delete event carries scrip-key strings, and this
        /// form always passes 1 as the control type.
        /// </summary>
        public delegate void DelOptionchainBcast(ArrayList f_objNSEFAOTouchlineProfileData, short f_nControlBCastType);
        /// <summary>
        /// Signature of the per-option touchline request. CreateRequestForDataGridView raises it
        /// once for PE and once for CE, passing the form itself, so replies can reach
        /// ProcessMessage.
        /// </summary>
        public delegate void DelOptionchainTouchlinedata(CFrmOptionChgInOIAnalysis form, int f_nFTCode, byte[] l_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType);
        public delegate void GetEventOIAnalysisRefresh();
        /// <summary>
        /// Load attaches this form's own handler, so raising the event re-sends a request for every
        /// saved entry through RefreshGrid.
        /// </summary>
        public event GetEventOIAnalysisRefresh GetEventOIAnalysisRegreshEvnt;
        /// <summary>
        /// Raised twice per new reply by SendFAOBroadCast: first with the PE requests for every
        /// reply row, then with the CE requests.
        /// </summary>
        public event DelOptionchainBcast m_eventOptionchainBcast;
        /// <summary>
        /// Raised with the whole subscribed-key list when the form closes, and with just a row's CE
        /// and PE keys when that row is deleted.
        /// </summary>
        public event DelOptionchainBcast m_eventOptionchainDelcast;
        /// <summary>
        /// Raised by CreateRequestForDataGridView after each scrip key is built, so one reply
        /// yields one PE call followed by one CE call.
        /// </summary>
        public event DelOptionchainTouchlinedata m_eventOptionChgInOIAnalysistouchlineData;

        /// <summary>
        /// Replaced by a fresh instance for each matching futures touchline in ProcessMessage. The
        /// fresh instance is stored in m_dicOIAnalysis only when its key is new; otherwise the
        /// cached entry is updated instead.
        /// </summary>
        OIAnalysis m_objOIAnalysis = new OIAnalysis();
        ArrayList m_ArrayListCheck = new ArrayList();
        ArrayList l_objNSEEQTouchlineArrayList = new ArrayList();
        ArrayList l_objNSEEQDeleteTouchlineArrayList = new ArrayList();
        ArrayList l_objNSEFAODeleteFUTIDX = new ArrayList();
        ArrayList m_objNSEEQTouchlineDeleteBroadcastArrayList = new ArrayList();
        /// <summary>
        /// Receives the host's reply through RaiseBaseEvent. It is cleared before each request and
        /// locked while the reply is merged into m_dtOptionChain.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Source for SendFAOBroadCast, CreateRequestForDataGridView and SetOptionChainKey.
        /// ProcessWebRequest assigns the reply DataSet to it by reference, so these methods see the
        /// latest reply that added rows.
        /// </summary>
        DataSet m_objDataSetCopy = new DataSet();
        ArrayList l_ArrayListSymbol = new ArrayList();
        /// <summary>
        /// Filled by GetNSEFAOSymbolforOptionChain with FTCode keys and symbol values, then turned
        /// into the sorted table behind the symbol combo.
        /// </summary>
        Hashtable l_strSymbolHashtable = new Hashtable();
        /// <summary>
        /// Contracts added so far, one "exchange_instrument_symbol_expirySeconds" string each.
        /// Apply appends, Delete removes, RefreshGrid replays and rewrites, and closing the form
        /// empties it.
        /// </summary>
        ArrayList l_strSymbolList = new ArrayList();
        /// <summary>
        /// Whole-point font size of the grid, recomputed from the current cell font on each zoom
        /// click before being stepped by 2.
        /// </summary>
        private int m_nCurrentFont;
        Timer m_objRefreshTimer = new Timer();
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Shared scratch list of raw expiry seconds. FillExpiryComboBox and RefreshGrid each clear
        /// it before refilling it from GetExpiryDates.
        /// </summary>
        ArrayList l_nArrayExpiryDates = new ArrayList();
        ArrayList l_nArrayStrickPrice = new ArrayList();
        /// <summary>
        /// Reused for every request row in SendFAOBroadCast. It is a struct, so adding it to an
        /// ArrayList boxes a copy, and later writes do not change requests already queued; fields
        /// skipped for a row keep the previous row's values.
        /// </summary>
        tagInfoFeedNSEFAOProfileReq m_stInfoFeedNSEFAOProfileReq;
        tagInfoFeedNSEEQProfileReq l_stInfoFeedNSEEQProfileReq;
        /// <summary>
        /// Lookup object supplying the symbol list per instrument and the expiry dates per symbol.
        /// </summary>
        CNSEDataInfo m_objNSEDataInfo = new CNSEDataInfo();
        private bool m_bFromTimer = false;
        /// <summary>
        /// Time stamp passed to CCommonFunctions.CheckForExpiry by FillExpiryDate and RefreshGrid
        /// when deciding whether an expiry still counts as valid.
        /// </summary>
        private int m_nTimeStamp;
        /// <summary>
        /// FTCode of the last applied symbol. ProcessMessage accepts equity touchlines only for
        /// this code, so spot prices from that branch follow the most recent Apply.
        /// </summary>
        int m_nFTCode = 0;
        int m_nSegmentID = 0;
        /// <summary>
        /// Font name and size copied from the visual settings by SetVisualSetting. Zoom reads the
        /// grid's own font instead of these.
        /// </summary>
        private string m_strFontNamePainting = "Tahoma";
        private string m_strExchange = "";
        private string m_strInstrument = "";
        /// <summary>
        /// Placeholder put at the top of the expiry combo. The symbol combo's placeholder is
        /// "-SELECT-" without the spaces, which is why Apply tests both spellings.
        /// </summary>
        private string m_strSelect = " -SELECT- ";
        ArrayList m_objArrryList = new ArrayList();
        byte[] m_bOptionType;
        byte[] m_bInstrument;
        string m_strSegmentId = "";
        float m_nFontSizePainting = 8.25f;
        private int m_nGlobalCountToVerify = 0;
        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objKeyFAOInfo = new ArrayList();
        ArrayList m_objInputParameter = new ArrayList();
        DataSet m_objDataSetPutCallValues = new DataSet();
        DataTable m_objDataTableGridViewPutCall = new DataTable();
        /// <summary>
        /// Expiry date parsed from the expiry combo on Apply; m_nKeyInfoFUTOPT holds the same date
        /// as seconds from ConvertDateTimeToMsgTimeStamp.
        /// </summary>
        DateTime m_strKeyInfoFUT;
        int m_nKeyInfoFUTOPT = 0;
        string[] m_strArrayKey = new string[1000];
        /// <summary>
        /// Batch handed to m_eventOptionchainBcast. It is cleared before the PE pass and between
        /// the PE and CE passes, so each event carries one option type.
        /// </summary>
        ArrayList m_objNSEFAOTouchlineArrayList = new ArrayList();
        /// <summary>
        /// Every scrip key this form has subscribed, with no duplicates. Delete takes a row's keys
        /// out and unsubscribes them; closing the form unsubscribes the rest in one event.
        /// </summary>
        ArrayList m_objNSEFAODeleteKeyArrayList = new ArrayList();
        /// <summary>
        /// Call and put snapshots keyed by string. Both are emptied whenever the expiry selection
        /// changes.
        /// </summary>
        Dictionary<string, double> m_dicSnapShotOICE = new Dictionary<string, double>();
        Dictionary<string, double> m_dicSnapShotOIPE = new Dictionary<string, double>();
        int m_nGlobalCount = 40;
        ArrayList m_strArrayListKey = new ArrayList();
        ArrayList m_strArrayStrikePrice = new ArrayList();
        /// <summary>
        /// Workspace copy of l_strSymbolList, joined with "|". Load splits it back into the list,
        /// and Apply, Delete and RefreshGrid keep it in step with the list.
        /// </summary>
        private string m_strWorkspaceSymbolList = "";

        /// <summary>
        /// Read and written by the workspace save/load code. Set it before Load runs so the saved
        /// contracts are requested again.
        /// </summary>
        public string WorkspaceSymbolList
        {
            get { return m_strWorkspaceSymbolList; }
            set { m_strWorkspaceSymbolList = value; }
        }
        public Hashtable m_objStrikepriceKeyValue = new Hashtable();
        /// <summary>
        /// The call and put OI tables and their previous-OI tables are all emptied at the start of
        /// each Apply.
        /// </summary>
        public Hashtable m_objCallOIKeyValue = new Hashtable();
        public Hashtable m_objPUTOIKeyValue = new Hashtable();
        public Hashtable m_objCallPreOIKeyValue = new Hashtable();
        public Hashtable m_objPUTPreOIKeyValue = new Hashtable();
        ArrayList m_objArrLstKeyCollForWorkSpace = new ArrayList();
        ArrayList m_ObjExpiryDateNCXFuture = new ArrayList();
        ArrayList m_objExpiryDateFuture = new ArrayList();
        /// <summary>
        /// Public flag; it starts false.
        /// </summary>
        public bool m_bBroadcastFlag = new bool();
        /// <summary>
        /// Last spot price written by ProcessMessage, shared across all rows, so it holds whichever
        /// row was updated most recently.
        /// </summary>
        public double m_nSpotPrice = 0.0;
        Dictionary<string, double> m_dicOptionList = new Dictionary<string, double>();
        /// <summary>
        /// True once Apply passes its checks; ClearGridAndLabels and the closing handler reset it
        /// to false.
        /// </summary>
        public bool m_bApplyButton = false;
        private double m_nUnderLyingPrice = 0.0;
        /// <summary>
        /// Latest non-zero strike prices per contract, keyed "FTCode_expirySeconds". UpdateGrid
        /// reads them so that a change of Output can redraw rows without new messages.
        /// </summary>
        Dictionary<string, OIAnalysis> m_dicOIAnalysis = new Dictionary<string, OIAnalysis>();
        private object m_dtSessionStartTime = null;
        private object m_dtSessionEndTime = null;
        tagInfoFeedUserLogOnResponse m_stInfoFeedUserLogOnResponse = new tagInfoFeedUserLogOnResponse();
        /// <summary>
        /// Expiry of the last Apply as seconds since 1 Jan 1980, from
        /// ConvertDateTimeToMsgTimeStamp.
        /// </summary>
        private int m_nExpDate = 0;
        /// <summary>
        /// Data source of the grid. Rows accumulate across Apply calls, and the four-column primary
        /// key makes a contract appear once. DataColumn created by name alone has the string type,
        /// so key lookups must pass strings.
        /// </summary>
        DataTable m_dtOptionChain = new DataTable();
        DataColumn m_dcFTCode;
        DataColumn m_dcInstrument;
        DataColumn m_dcSymbol;
        DataColumn m_dcExpDate;
        DataColumn m_dcSpotPrice;
        /// <summary>
        /// The four strike-price columns hold either a number or an empty string. ProcessWebRequest
        /// stores an empty string for a zero from the host so the cell shows blank.
        /// </summary>
        DataColumn m_dcCEHighestOIStkPrice;
        DataColumn m_dcCESecHighestOIStkPrice;
        DataColumn m_dcPEHighestOIStkPrice;
        DataColumn m_dcPESecHighestOIStkPrice;
        /// <summary>
        /// CE and PE scrip keys written back by SetOptionChainKey; the Delete handler reads them to
        /// unsubscribe the row.
        /// </summary>
        DataColumn m_dcCEKey;
        DataColumn m_dcPEKey;
        /// <summary>
        /// Text of the Output combo, saved with the workspace. Load maps it back to a combo index.
        /// </summary>
        private string m_strOutput = "";

        /// <summary>
        /// Stored and returned as is; nothing else in the form reads or writes the backing field.
        /// </summary>
        public double UnderLyingPrice
        {
            get
            {
                return m_nUnderLyingPrice;
            }
            set
            {
                m_nUnderLyingPrice = value;
            }
        }
        public string Output
        {
            get { return m_strOutput; }
            set { m_strOutput = value; }
        }

        #region Constructors
        /// <summary>
        /// Builds the controls, then the option-chain table whose column names match the grid
        /// columns created by UpdateColumnProfileInGridView, so binding fills those columns by
        /// name. Any failure while building the table is swallowed, leaving the table without
        /// columns.
        /// </summary>
        public CFrmOptionChgInOIAnalysis()
        {
            InitializeComponent();
            // Saved so the Title toggle can put the window back to this size after the caption
            // changes.
            m_objSavedWindowSize = Size;
            m_dtOptionChain = new DataTable();
            SetGridProperties(m_dgvGridView, false);
            try
            {
                // Interval in milliseconds, 138000 ms being 2 minutes 18 seconds. The tick handler
                // only sets m_bFromTimer.
                m_objRefreshTimer.Interval = 138000;
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_dcFTCode = new DataColumn(TERMINAL_COLUMN_NFTCODE);
                m_dcInstrument = new DataColumn(TERMINAL_COLUMN_SINSTRUMENT_NAME);
                m_dcSymbol = new DataColumn("sSymbol");
                m_dcExpDate = new DataColumn(TERMINAL_COLUMN_NEXPIRYDATE);
                m_dcSpotPrice = new DataColumn(TERMINAL_COLUMN_COMMODITY_SPOT_PRICE);
                m_dcCEHighestOIStkPrice = new DataColumn(TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE);
                m_dcCESecHighestOIStkPrice = new DataColumn(TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE);
                m_dcPEHighestOIStkPrice = new DataColumn(TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE);
                m_dcPESecHighestOIStkPrice = new DataColumn(TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE);
                m_dcCEKey = new DataColumn(TERMINAL_COLUMN_CE_KEY);
                m_dcPEKey = new DataColumn(TERMINAL_COLUMN_PE_KEY);
                m_dtOptionChain.Columns.AddRange(new DataColumn[] { m_dcFTCode, m_dcInstrument, m_dcSymbol, m_dcExpDate, m_dcSpotPrice, m_dcCEHighestOIStkPrice, m_dcCESecHighestOIStkPrice, m_dcPEHighestOIStkPrice, m_dcPESecHighestOIStkPrice, m_dcCEKey, m_dcPEKey });
                // Spot price, strike prices and keys are not part of the key, so a second reply
                // for the same FTCode, instrument, symbol and expiry is treated as a duplicate
                // even if its prices differ.
                m_dtOptionChain.PrimaryKey = new DataColumn[] { m_dcFTCode, m_dcInstrument, m_dcSymbol, m_dcExpDate };
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Performs the same setup as the parameterless constructor.
        /// </summary>
        public CFrmOptionChgInOIAnalysis(string f_strSymbolList)
        {
            InitializeComponent();
            m_objSavedWindowSize = Size;
            m_dtOptionChain = new DataTable();
            SetGridProperties(m_dgvGridView, false);
            try
            {
                m_objRefreshTimer.Interval = 138000;
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_dcFTCode = new DataColumn(TERMINAL_COLUMN_NFTCODE);
                m_dcInstrument = new DataColumn(TERMINAL_COLUMN_SINSTRUMENT_NAME);
                m_dcSymbol = new DataColumn("sSymbol");
                m_dcExpDate = new DataColumn(TERMINAL_COLUMN_NEXPIRYDATE);
                m_dcSpotPrice = new DataColumn(TERMINAL_COLUMN_COMMODITY_SPOT_PRICE);
                m_dcCEHighestOIStkPrice = new DataColumn(TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE);
                m_dcCESecHighestOIStkPrice = new DataColumn(TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE);
                m_dcPEHighestOIStkPrice = new DataColumn(TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE);
                m_dcPESecHighestOIStkPrice = new DataColumn(TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE);
                m_dcCEKey = new DataColumn(TERMINAL_COLUMN_CE_KEY);
                m_dcPEKey = new DataColumn(TERMINAL_COLUMN_PE_KEY);
                m_dtOptionChain.Columns.AddRange(new DataColumn[] { m_dcFTCode, m_dcInstrument, m_dcSymbol, m_dcExpDate, m_dcSpotPrice, m_dcCEHighestOIStkPrice, m_dcCESecHighestOIStkPrice, m_dcPEHighestOIStkPrice, m_dcPESecHighestOIStkPrice, m_dcCEKey, m_dcPEKey });
                m_dtOptionChain.PrimaryKey = new DataColumn[] { m_dcFTCode, m_dcInstrument, m_dcSymbol, m_dcExpDate };
            }
            catch (Exception)
            {
            }
        }
        #endregion Constructors
        /// <summary>
        /// Only raises m_bFromTimer; no request or grid update happens here.
        /// </summary>
        private void m_objRefreshTimer_Tick(Object sender, EventArgs e)
        {
            m_bFromTimer = true;
        }
        #region : Private Methods

        /// <summary>
        /// Hides the internal columns rather than removing them, because ProcessMessage,
        /// UpdateGrid, the Output handler and the Delete handler still read their cells by name.
        /// Each column is checked first, since the user's column profile may not include it.
        /// </summary>
        private void EnableDisableGridContent()
        {
            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NFTCODE))
            {
                m_dgvGridView.Columns[TERMINAL_COLUMN_NFTCODE].Visible = false;
            }
            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
            {
                m_dgvGridView.Columns[TERMINAL_COLUMN_SINSTRUMENT_NAME].Visible = false;
            }
            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_COMMODITY_SPOT_PRICE))
            {
                m_dgvGridView.Columns[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Visible = false;
            }
            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CE_KEY))
            {
                m_dgvGridView.Columns[TERMINAL_COLUMN_CE_KEY].Visible = false;
            }
            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_PE_KEY))
            {
                m_dgvGridView.Columns[TERMINAL_COLUMN_PE_KEY].Visible = false;
            }
            int nCounter = 0;
            // Turns off header-click sorting on every column, including columns bound after the
            // profile was applied.
            for (nCounter = 0; nCounter < m_dgvGridView.Columns.Count; nCounter++)
            {
                m_dgvGridView.Columns[nCounter].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        #endregion : Private Methods

        #region IGeneralUIWindow Members

        /// <summary>
        /// Name the host uses for this window; it is the same constant that
        /// GetOptionChgInOIAnalysisString returns without an instance.
        /// </summary>
        public string GetWindowName()
        {
            return m_strFormTitle;
        }

        /// <summary>
        /// Current bounds and window state, read by the host, for example when saving a workspace.
        /// </summary>
        public System.Drawing.Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        public static String GetOptionChgInOIAnalysisString()
        {
            return m_strFormTitle;
        }

        #endregion

        #region IMessageProcessor Members

        /// <summary>
        /// Handles live messages for segment 4 only and always returns 0, both normally and after
        /// an exception. Equity touchlines and index broadcasts update the spot price cell; futures
        /// touchlines update the strike price cells and the m_dicOIAnalysis cache.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
        {
            try
            {
                int nSegmentId = f_objGeneralMessage.GetSegmentId();
                int nInstrType = f_objGeneralMessage.GetInstrumentType();
                int nMsgCode = f_objGeneralMessage.GetMsgCode();
                int nFTCode = m_nFTCode;
                // Only segment 4 messages are handled; all other segments fall through to return 0
                // untouched.
                if (nSegmentId == 4)
                {
                    switch (nInstrType)
                    {
                        case (int)NSE_INSTRUMENT_TYPES.NSE_CAPITAL_EQ:
                            switch (nMsgCode)
                            {
                                case 1:
                                    CTickerPlantNSEEQTouchline objTickerPlantNSEEQTouchline = (CTickerPlantNSEEQTouchline)f_objGeneralMessage;
                                    // Only touchlines for the last applied FTCode pass, so rows
                                    // added earlier for other symbols get no spot price from this
                                    // branch.
                                    if (objTickerPlantNSEEQTouchline.m_nFTCode == nFTCode)
                                    {
                                        // A zero last traded price is ignored, so the cell keeps
                                        // its previous spot price.
                                        if (objTickerPlantNSEEQTouchline.m_nLastTradedPrice != 0)
                                        {
                                            for (int nRowCount = 0; nRowCount < m_dgvGridView.Rows.Count; nRowCount++)
                                            {
                                                int nDifferenceFTCode = Convert.ToInt32(m_dgvGridView.Rows[nRowCount].Cells[TERMINAL_COLUMN_NFTCODE].Value);
                                                if (objTickerPlantNSEEQTouchline.m_nFTCode == nDifferenceFTCode)
                                                {
                                                    // Prices arrive as integers scaled by 100: 123450
                                                    // becomes 1234.50 here, and is shown with two
                                                    // decimals.
                                                    m_nSpotPrice = objTickerPlantNSEEQTouchline.m_nLastTradedPrice * 0.01;
                                                    m_dgvGridView.Rows[nRowCount].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = m_nSpotPrice.ToString("0.00");
                                                }
                                            }
                                        }
                                    }
                                    break;
                                // Index broadcasts are matched against every row's FTCode, not
                                // just m_nFTCode, so any listed index row can be updated.
                                case 2:
                                    CTickerPlantNSEEQMultipleIndicesBcast objTickerPlantNSEEQMultipleIndicesBcast = (CTickerPlantNSEEQMultipleIndicesBcast)f_objGeneralMessage;
                                    // A zero close value is ignored, leaving the previous spot
                                    // price in place.
                                    if (objTickerPlantNSEEQMultipleIndicesBcast.m_nCloseIndexValue != 0)
                                    {
                                        for (int l_nRowCount = 0; l_nRowCount < m_dgvGridView.Rows.Count; l_nRowCount++)
                                        {
                                            int l_nDifferenceFTCode = Convert.ToInt32(m_dgvGridView.Rows[l_nRowCount].Cells[TERMINAL_COLUMN_NFTCODE].Value);
                                            if (objTickerPlantNSEEQMultipleIndicesBcast.m_nFTCode == l_nDifferenceFTCode)
                                            {
                                                m_nSpotPrice = objTickerPlantNSEEQMultipleIndicesBcast.m_nCloseIndexValue * 0.01;
                                                m_dgvGridView.Rows[l_nRowCount].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = m_nSpotPrice.ToString("0.00");
                                            }
                                        }
                                    }
                                    break;
                            }
                            break;
                        // Futures touchlines carry the highest and second-highest change-in-OI
                        // strike prices for a contract.
                        case (int)NSE_INSTRUMENT_TYPES.NSE_EQ_FUT:
                            switch (nMsgCode)
                            {
                                case 1:
                                    CTickerPlantNSEFAOTouchline objTickerPlantNSEEQTouchline = (CTickerPlantNSEFAOTouchline)f_objGeneralMessage;
                                    for (int nRowCountDifference = 0; nRowCountDifference < m_dgvGridView.Rows.Count; nRowCountDifference++)
                                    {
                                        int nFTCodeDifference = Convert.ToInt32(m_dgvGridView.Rows[nRowCountDifference].Cells[TERMINAL_COLUMN_NFTCODE].Value);
                                        // The grid stores the expiry as a date string, so it is
                                        // turned back into seconds with the same "4" base before
                                        // comparing. A row must match both FTCode and expiry to be
                                        // updated.
                                        double nExpiryDateDifference = CCommonFunctions.ConvertDateTimeToSeconds(Convert.ToDateTime(m_dgvGridView.Rows[nRowCountDifference].Cells[TERMINAL_COLUMN_NEXPIRYDATE].Value.ToString()), "4");
                                        if (objTickerPlantNSEEQTouchline.m_nFTCode == nFTCodeDifference && objTickerPlantNSEEQTouchline.m_nExpiryDate == nExpiryDateDifference)
                                        {
                                            // A new OIAnalysis is built for each matching row; it
                                            // is kept only if this contract has no cache entry
                                            // yet.
                                            m_objOIAnalysis = new OIAnalysis();
                                            // Zero means the message carries no value for that
                                            // strike, so the cell and cache keep the old one.
                                            // Non-zero values are scaled down by 100: 1845000
                                            // becomes 18450.
                                            if (objTickerPlantNSEEQTouchline.m_nHighestCEChangeInOIStrikePrice != 0)
                                            {
                                                m_dgvGridView.Rows[nRowCountDifference].Cells[TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE].Value = Convert.ToInt64(objTickerPlantNSEEQTouchline.m_nHighestCEChangeInOIStrikePrice / 100);
                                                m_objOIAnalysis.m_nHighestCEStkPrice = Convert.ToInt64(objTickerPlantNSEEQTouchline.m_nHighestCEChangeInOIStrikePrice / 100);
                                            }
                                            if (objTickerPlantNSEEQTouchline.m_nSecondHighestCEChangeInOIStrikePrice != 0)
                                            {
                                                m_dgvGridView.Rows[nRowCountDifference].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE].Value = Convert.ToInt64(objTickerPlantNSEEQTouchline.m_nSecondHighestCEChangeInOIStrikePrice / 100);
                                                m_objOIAnalysis.m_nSecondHighestCEStkPrice = Convert.ToInt64(objTickerPlantNSEEQTouchline.m_nSecondHighestCEChangeInOIStrikePrice / 100);
                                            }
                                            if (objTickerPlantNSEEQTouchline.m_nHighestPEChangeInOIStrikePrice != 0)
                                            {
                                                m_dgvGridView.Rows[nRowCountDifference].Cells[TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE].Value = Convert.ToInt64(objTickerPlantNSEEQTouchline.m_nHighestPEChangeInOIStrikePrice / 100);
                                                m_objOIAnalysis.m_nHighestPEStkPrice = Convert.ToInt64(objTickerPlantNSEEQTouchline.m_nHighestPEChangeInOIStrikePrice / 100);
                                            }
                                            if (objTickerPlantNSEEQTouchline.m_nSecondHighestPEChangeInOIStrikePrice != 0)
                                            {
                                                m_dgvGridView.Rows[nRowCountDifference].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE].Value = Convert.ToInt64(objTickerPlantNSEEQTouchline.m_nSecondHighestPEChangeInOIStrikePrice / 100);
                                                m_objOIAnalysis.m_nSecondHighestPEStkPrice = Convert.ToInt64(objTickerPlantNSEEQTouchline.m_nSecondHighestPEChangeInOIStrikePrice / 100);
                                            }
                                            // Cache key of FTCode and expiry seconds joined by
                                            // "_"; the Output handler rebuilds the same key from a
                                            // row to find its entry.
                                            string f_strKey = nFTCodeDifference + "_" + nExpiryDateDifference;
                                            // The first message stores the new object with only
                                            // its non-zero fields set. Later messages overwrite
                                            // only the non-zero fields of the cached entry, so a
                                            // zero never wipes a known strike.
                                            if (!m_dicOIAnalysis.ContainsKey(f_strKey))
                                            {
                                                m_dicOIAnalysis.Add(f_strKey, m_objOIAnalysis);
                                            }
                                            else
                                            {
                                                if (objTickerPlantNSEEQTouchline.m_nHighestCEChangeInOIStrikePrice != 0)
                                                {
                                                    m_dicOIAnalysis[f_strKey].m_nHighestCEStkPrice = Convert.ToInt64(objTickerPlantNSEEQTouchline.m_nHighestCEChangeInOIStrikePrice / 100);
                                                }
                                                if (objTickerPlantNSEEQTouchline.m_nSecondHighestCEChangeInOIStrikePrice != 0)
                                                {
                                                    m_dicOIAnalysis[f_strKey].m_nSecondHighestCEStkPrice = Convert.ToInt64(objTickerPlantNSEEQTouchline.m_nSecondHighestCEChangeInOIStrikePrice / 100);
                                                }
                                                if (objTickerPlantNSEEQTouchline.m_nHighestPEChangeInOIStrikePrice != 0)
                                                {
                                                    m_dicOIAnalysis[f_strKey].m_nHighestPEStkPrice = Convert.ToInt64(objTickerPlantNSEEQTouchline.m_nHighestPEChangeInOIStrikePrice / 100);
                                                }
                                                if (objTickerPlantNSEEQTouchline.m_nSecondHighestPEChangeInOIStrikePrice != 0)
                                                {
                                                    m_dicOIAnalysis[f_strKey].m_nSecondHighestPEStkPrice = Convert.ToInt64(objTickerPlantNSEEQTouchline.m_nSecondHighestPEChangeInOIStrikePrice / 100);
                                                }
                                            }
                                            // Redraws the row through the Output filter, blanking
                                            // the columns the current choice hides, since the
                                            // cells above were written before that filter applied.
                                            UpdateGrid(nRowCountDifference, f_strKey);
                                        }
                                    }
                                    break;
                            }
                            break;
                    }
                }
                // Every path returns 0; an exception, such as an unparsable expiry cell, ends
                // processing of this message at the failing row.
                return 0;
            }
            catch (System.Exception)
            {
                return 0;
            }
        }

        #endregion

        #region : Event Methods

        /// <summary>
        /// Stores the window size each time the context menu opens, so the Title toggle can restore
        /// it afterwards.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            m_objSavedWindowSize = Size;
        }

        /// <summary>
        /// Derives a message code from a "|"-separated key when the segment is 4; other segments
        /// leave both refs as they were. A key with more than three parts gives code 1 and its
        /// fourth part as the series, so "4|2|22|EQ|N" from CreateKeyDelcast gives 1 and "EQ",
        /// while "4|2|22" from CreateKeyDelFUTIDXcast gives 2.
        /// </summary>
        private void GetMsgCode(int f_nSegmentId, int f_nInstrumenttype, string f_strEqKey, ref int f_nMsgCode, ref string l_strSeries)
        {
            if (f_nSegmentId == 4)
            {
                if (f_strEqKey.Split(new char[] { '|' }).Length > 3)
                {
                    f_nMsgCode = 1;
                    l_strSeries = f_strEqKey.Split(new char[] { '|' })[3];
                }
                else
                {
                    f_nMsgCode = 2;
                }
            }
        }

        /// <summary>
        /// Same result decided from the instrument name: OPTSTK gives 1, any other name gives 2,
        /// and segments other than 4 leave the ref untouched.
        /// </summary>
        private void GetMsgCode(int f_nSegmentId, int f_nInstrumenttype, string f_strEqKey, ref int f_nMsgCode, ref string l_strSeries, string l_strInstrumentType)
        {
            if (f_nSegmentId == 4)
            {
                if (l_strInstrumentType == TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                {
                    f_nMsgCode = 1;
                }
                else
                {
                    f_nMsgCode = 2;
                }
            }
        }

        /// <summary>
        /// An empty exchange text does nothing; otherwise the instrument list is rebuilt, which
        /// cascades to symbols and expiries.
        /// </summary>
        private void m_TPComboBoxExchange_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            string l_strExchange = "";
            l_strExchange = this.m_TPComboBoxExchange.Text;
            if (l_strExchange != "")
            {
                FillInstrumentComboBox();
            }
        }

        /// <summary>
        /// Rebuilds the instrument list for the current exchange. Setting index 0 raises the
        /// instrument change handler, which fills the symbols. With an exchange other than NSE the
        /// list stays empty, setting index 0 throws, and the catch leaves the combo empty.
        /// </summary>
        private void FillInstrumentComboBox()
        {
            try
            {
                this.m_TPComboBoxInstrument.Items.Clear();
                string l_strExchange = this.m_TPComboBoxExchange.Text;
                if (l_strExchange == TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                {
                    this.m_TPComboBoxInstrument.Items.Add(TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT);
                    this.m_TPComboBoxInstrument.Items.Add(TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT);
                }
                this.m_TPComboBoxInstrument.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Offers the single exchange. Selecting index 0 raises the exchange change handler, which
        /// starts the whole combo chain.
        /// </summary>
        private void FillExchangeComboBox()
        {
            try
            {
                this.m_TPComboBoxExchange.Items.Clear();
                this.m_TPComboBoxExchange.Items.Add(TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE);
                this.m_TPComboBoxExchange.SelectedIndex = 0;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Fills the option-type combo, which the designer hides, and selects CALL.
        /// </summary>
        private void FillOptionType()
        {
            try
            {
                this.m_TPComboBoxOptionType.Items.Clear();
                this.m_TPComboBoxOptionType.Items.Add("CALL");
                this.m_TPComboBoxOptionType.Items.Add("PUT");
                this.m_TPComboBoxOptionType.Items.Add("Both");
                this.m_TPComboBoxOptionType.SelectedIndex = 0;
            }
            catch
            {
            }
        }
        /// <summary>
        /// These three texts must stay identical to the strings UpdateGrid compares in upper case
        /// and Load compares exactly. Selecting index 0 raises the Output handler, which does not
        /// overwrite the saved m_strOutput while a workspace is loading.
        /// </summary>
        private void FillOutput()
        {
            try
            {
                this.m_TPComboBoxOutput.Items.Clear();
                this.m_TPComboBoxOutput.Items.Add("Highest Chg In OI Stk Price");
                this.m_TPComboBoxOutput.Items.Add("Second Highest Chg In OI Stk Price");
                this.m_TPComboBoxOutput.Items.Add("Both");
                this.m_TPComboBoxOutput.SelectedIndex = 0;
            }
            catch
            {
            }

        }

        /// <summary>
        /// Rebuilds the symbol list from the instrument choice and clears the expiries, since they
        /// belong to the old symbol.
        /// </summary>
        private void FillSymbolComboBox()
        {
            try
            {
                l_strSymbolHashtable.Clear();
                string l_strInstrument = this.m_TPComboBoxInstrument.Text;
                l_ArrayListSymbol.Clear();
                // The DataSource must be cleared first, because a data-bound ComboBox does not
                // allow its Items collection to be changed.
                m_TPComboBoxSymbol.DataSource = null;
                m_TPComboBoxSymbol.Items.Clear();
                this.m_TPComboBoxExpiry.Items.Clear();
                // Only the two option instruments fetch symbols; for anything else the table keeps
                // just the placeholder row.
                if (l_strInstrument == TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT || l_strInstrument == TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                {
                    m_objNSEDataInfo.GetNSEFAOSymbolforOptionChain(l_strInstrument, ref l_strSymbolHashtable);
                }
                // Binding the DataSource below replaces this item; the placeholder that remains is
                // the row inserted at index 0 of the table.
                this.m_TPComboBoxSymbol.Items.Add("-SELECT-");
                DataTable dtOptionChainSymbol = new DataTable();
                dtOptionChainSymbol.Clear();
                dtOptionChainSymbol.Columns.Add(TICKERPLANT_OPTION_CHAIN_FTCode, typeof(string));
                dtOptionChainSymbol.Columns.Add(TICKERPLANT_OPTION_CHAIN_Symbol, typeof(string));
                IDictionaryEnumerator l_objDictionaryEntry = l_strSymbolHashtable.GetEnumerator();
                while (l_objDictionaryEntry.MoveNext())
                {
                    dtOptionChainSymbol.Rows.Add(l_objDictionaryEntry.Key, l_objDictionaryEntry.Value);
                }
                DataView l_objDataView = dtOptionChainSymbol.DefaultView;
                // Symbols are sorted by text. ToTable returns that sorted copy, so the placeholder
                // inserted at 0 stays first.
                l_objDataView.Sort = "Symbol asc";
                dtOptionChainSymbol = l_objDataView.ToTable();
                DataRow dr4 = dtOptionChainSymbol.NewRow();
                dr4[TICKERPLANT_OPTION_CHAIN_Symbol] = "-SELECT-";
                // Placeholder value; Apply rejects the placeholder by its text before parsing this
                // as an FTCode.
                dr4[TICKERPLANT_OPTION_CHAIN_FTCode] = "0000";
                dtOptionChainSymbol.Rows.InsertAt(dr4, 0);
                m_TPComboBoxSymbol.DataSource = dtOptionChainSymbol;
                m_TPComboBoxSymbol.DisplayMember = TICKERPLANT_OPTION_CHAIN_Symbol;
                m_TPComboBoxSymbol.ValueMember = TICKERPLANT_OPTION_CHAIN_FTCode;
                // Selecting index 0 raises the symbol change handler, which fills the expiry list.
                this.m_TPComboBoxSymbol.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the expiry seconds for the chosen symbol, using PE as the option type, and lets
        /// FillExpiryDate replace them with formatted dates.
        /// </summary>
        private void FillExpiryComboBox()
        {
            try
            {
                string l_strSymbol = this.m_TPComboBoxSymbol.Text;
                string l_strInstrumentType = this.m_TPComboBoxInstrument.Text;
                string l_strOptionType = TICKERPLANT_OPTION_CHAIN_ORDER_BY_PUT;
                l_nArrayExpiryDates.Clear();
                m_TPComboBoxExpiry.DataSource = null;
                this.m_TPComboBoxExpiry.Items.Clear();
                m_objNSEDataInfo.GetExpiryDates(l_strSymbol, l_strInstrumentType, l_strOptionType, true, ref l_nArrayExpiryDates);
                // The raw seconds added here are cleared at once by FillExpiryDate, which re-adds
                // the valid dates as text.
                this.m_TPComboBoxExpiry.Items.AddRange(l_nArrayExpiryDates.ToArray());
                FillExpiryDate(4, l_nArrayExpiryDates);
                // Selects the placeholder when at least one date was valid. With an empty list
                // this throws, and the catch leaves the combo empty.
                this.m_TPComboBoxExpiry.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Both option instruments are handled alike; any other instrument leaves the symbol list
        /// as it is.
        /// </summary>
        private void m_TPComboBoxInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            string l_strInsrument = "";
            l_strInsrument = this.m_TPComboBoxInstrument.Text;
            if (l_strInsrument == TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT)
            {
                FillSymbolComboBox();
            }
            if (l_strInsrument == TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
            {
                FillSymbolComboBox();
            }
        }

        /// <summary>
        /// Sorts the seconds in ascending order and adds each expiry that CheckForExpiry accepts,
        /// formatted from a base date: 1 Jan 1970 for segments 2 and 34, otherwise 1 Jan 1980. For
        /// segment 4, 86400 seconds becomes "02 JAN 1980". Segment 57 shows only "MMM YYYY".
        /// </summary>
        private void FillExpiryDate(int f_nSegmentId, ArrayList l_nArrayExpiryDates)
        {
            l_nArrayExpiryDates.Sort();
            this.m_TPComboBoxExpiry.Items.Clear();
            DateTime d1;
            short l_nExpiryValid = 1;
            if (f_nSegmentId == 2 || f_nSegmentId == 34)
            {
                d1 = Convert.ToDateTime("01/01/1970");
            }
            else
            {
                d1 = Convert.ToDateTime("01/01/1980");
            }
            string ldt = "";
            foreach (int s in l_nArrayExpiryDates)
            {
                int l_nTimeStamp = 0;
                l_nTimeStamp = m_nTimeStamp;
                // A -1 result stops the loop at once, leaving only the dates added so far and no
                // placeholder.
                if (-1 == CCommonFunctions.CheckForExpiry(f_nSegmentId, l_nTimeStamp, s, ref l_nExpiryValid))
                {
                    return;
                }
                // l_nExpiryValid is passed by ref, and the value left after each call decides
                // whether that date is listed.
                if (l_nExpiryValid == 1)
                {
                    if (f_nSegmentId == 57)
                    {
                        DateTime dt1 = d1.AddSeconds(s);
                        ldt = dt1.ToString("MMM yyyy").ToUpper();
                    }
                    else
                    {
                        ldt = d1.AddSeconds(s).ToString("dd MMM yyyy").ToUpper();
                    }
                    this.m_TPComboBoxExpiry.Items.Add(ldt);
                }
            }
            // The placeholder goes in only when at least one date was listed, so an empty list
            // stays empty.
            if (this.m_TPComboBoxExpiry.Items.Count >= TICKERPLANT_OPTION_CHAIN_CONSTANT_NUMBER_1)
            {
                this.m_TPComboBoxExpiry.Items.Insert(TICKERPLANT_OPTION_CHAIN_CONSTANT_NUMBER_1 - 1, m_strSelect);
            }
        }

        /// <summary>
        /// Refills the expiry list on every symbol change, including a change to the placeholder,
        /// which leaves the list empty.
        /// </summary>
        private void m_TPComboBoxSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            string l_strInstrumentType = this.m_TPComboBoxInstrument.Text;
            string l_strSymbol = this.m_TPComboBoxSymbol.Text;
            if (l_strInstrumentType == TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT || l_strInstrumentType == TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
            {
                FillExpiryComboBox();
            }
        }

        /// <summary>
        /// A new expiry makes the call and put snapshots stale, so both are emptied.
        /// </summary>
        private void m_TPComboBoxExpiry_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_dicSnapShotOICE.Count > 0)
            {
                m_dicSnapShotOICE.Clear();
            }
            if (m_dicSnapShotOIPE.Count > 0)
            {
                m_dicSnapShotOIPE.Clear();
            }
        }

        /// <summary>
        /// Only resets the apply flag; the grid and its rows stay, so contracts from earlier Apply
        /// calls remain listed.
        /// </summary>
        private void ClearGridAndLabels()
        {
            try
            {
                m_bApplyButton = false;
            }
            catch (Exception l_Exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(CFrmOptionChgInOIAnalysis.m_strFormTitle, "SetAttributes()", l_Exception.Message, (short)CGlobalVariables.g_eMessageType.ERROR);
            }
        }

        /// <summary>
        /// Validates the combos, records the contract as an
        /// "exchange_instrument_symbol_expirySeconds" entry for the workspace, and requests its
        /// analysis. Every failure is logged and nothing is added.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // The symbol placeholder has no surrounding spaces, so both spellings are tested.
                if (this.m_TPComboBoxSymbol.Text == m_strSelect || this.m_TPComboBoxSymbol.Text == "-SELECT-")
                {
                    TickerPlant_Common.CTopMostMessageBox.Show("Please Select Symbol", CFrmOptionChgInOIAnalysis.m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (this.m_TPComboBoxExpiry.Text == m_strSelect)
                {
                    TickerPlant_Common.CTopMostMessageBox.Show("Please Select Expiry", CFrmOptionChgInOIAnalysis.m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The expiry text, such as "02 JAN 1980", is parsed to a date and turned into
                // seconds since 1 Jan 1980, 86400 in this case.
                m_strKeyInfoFUT = Convert.ToDateTime(this.m_TPComboBoxExpiry.Text);
                m_nKeyInfoFUTOPT = ConvertDateTimeToMsgTimeStamp(m_strKeyInfoFUT);
                ClearGridAndLabels();
                m_objCallOIKeyValue.Clear();
                m_objPUTOIKeyValue.Clear();
                m_objCallPreOIKeyValue.Clear();
                m_objPUTPreOIKeyValue.Clear();
                string l_strExchange = this.m_TPComboBoxExchange.Text;
                string l_strSymbol = this.m_TPComboBoxSymbol.Text;
                // SelectedValue is the FTCode string from the symbol table's ValueMember.
                int l_nFTCode = Convert.ToInt32(this.m_TPComboBoxSymbol.SelectedValue);
                // Setting this makes ProcessMessage follow equity touchlines for this symbol from
                // now on.
                m_nFTCode = l_nFTCode;
                string l_strInstrumentType = this.m_TPComboBoxInstrument.Text;
                DateTime l_strExpiry = Convert.ToDateTime(this.m_TPComboBoxExpiry.Text);
                int l_nMsgCode = ConvertDateTimeToMsgTimeStamp(l_strExpiry);
                m_nExpDate = l_nMsgCode;
                if (l_strExchange == "")
                {
                    return;
                }
                if (l_strSymbol == "")
                {
                    return;
                }
                // A stamp of 0 is the base date itself and stops the request; the combo checks
                // above already returned for the placeholders.
                if (l_nMsgCode == 0)
                {
                    return;
                }
                if (m_dicOptionList.Count > 0)
                {
                    m_dicOptionList.Clear();
                }
                m_bApplyButton = true;
                // Entry format shared with Delete and RefreshGrid, e.g. "NSE_OPTSTK_ABC_86400";
                // symbols that contain "_" would split into more parts when read back.
                string symbolDetail = l_strExchange + "_" + l_strInstrumentType + "_" + l_strSymbol + "_" + l_nMsgCode;
                if (!l_strSymbolList.Contains(symbolDetail))
                {
                    l_strSymbolList.Add(symbolDetail);
                }
                if (m_strWorkspaceSymbolList == "")
                {
                    m_strWorkspaceSymbolList = symbolDetail;
                }
                else
                {
                    // String.Contains matches substrings, so an entry that appears inside the
                    // existing string is treated as already present and is not appended.
                    if (!m_strWorkspaceSymbolList.Contains(symbolDetail))
                    {
                        m_strWorkspaceSymbolList = m_strWorkspaceSymbolList + "|" + symbolDetail;
                    }
                }
                FormAndProcessRequest(l_strExchange, l_strSymbol, l_strInstrumentType, l_nMsgCode);
            }
            catch (Exception l_Exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(CFrmOptionChgInOIAnalysis.m_strFormTitle, "SetAttributes()", l_Exception.Message, (short)CGlobalVariables.g_eMessageType.ERROR);
            }
        }

        /// <summary>
        /// Fetches the reply through the base class and adds each reply row not already in
        /// m_dtOptionChain. Only when no reply row was a duplicate does it start the broadcasts and
        /// subscriptions, so a repeated Apply of the same contract subscribes nothing new.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_objDataSet.Clear();
                RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);
                lock (m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        bool l_bDuplicateCheck = false;
                        // Unbinding before the rows change and rebinding afterwards makes the grid
                        // show the added rows.
                        m_dgvGridView.DataSource = null;
                        for (int nRowCount = 0; nRowCount < m_objDataSet.Tables[0].Rows.Count; nRowCount++)
                        {
                            // The sort order must match the order of the FindRows values. The view
                            // is rebuilt for every reply row, so rows added earlier in this loop
                            // are also found.
                            DataView l_dtView = new DataView(m_dtOptionChain, "", "nFTCode,sInstrumentName,sSymbol,nExpiryDate", DataViewRowState.CurrentRows);
                            string l_nFTCode = m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_NFTCODE].ToString();
                            string l_strInstrument = m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString();
                            string l_strSymbol = m_objDataSet.Tables[0].Rows[nRowCount]["sSymbol"].ToString();
                            // The expiry is converted to the same date string that is stored in
                            // the table, because the key columns hold strings.
                            string l_strExpDate = CCommonFunctions.ConvertToDateTime(Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_NEXPIRYDATE].ToString()), "4");
                            DataRowView[] dr1 = l_dtView.FindRows(new object[] { l_nFTCode, l_strInstrument, l_strSymbol, l_strExpDate });
                            if (dr1.Length > 0)
                            {
                                l_bDuplicateCheck = true;
                            }
                            else
                            {
                                DataRow dr = m_dtOptionChain.NewRow();
                                dr[TERMINAL_COLUMN_NFTCODE] = m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_NFTCODE].ToString();
                                dr[TERMINAL_COLUMN_SINSTRUMENT_NAME] = m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString();
                                dr["sSymbol"] = m_objDataSet.Tables[0].Rows[nRowCount]["sSymbol"].ToString();
                                dr[TERMINAL_COLUMN_NEXPIRYDATE] = CCommonFunctions.ConvertToDateTime(Convert.ToDouble(m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_NEXPIRYDATE]), "4");
                                dr[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE] = m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].ToString();
                                // A zero strike price is stored as an empty string so the cell
                                // shows blank until a touchline supplies a value.
                                dr[TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE] = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE]) == 0 ? "" : m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE].ToString();
                                dr[TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE] = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE]) == 0 ? "" : m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE].ToString();
                                dr[TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE] = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE]) == 0 ? "" : m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE].ToString();
                                dr[TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE] = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE]) == 0 ? "" : m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE].ToString();
                                dr[TERMINAL_COLUMN_CE_KEY] = m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_CE_KEY].ToString();
                                dr[TERMINAL_COLUMN_PE_KEY] = m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_PE_KEY].ToString();
                                m_dtOptionChain.Rows.Add(dr);
                            }
                        }
                        m_dgvGridView.DataSource = m_dtOptionChain;
                        // Rebinding can bring back the internal columns, so they are hidden again
                        // and made not sortable.
                        EnableDisableGridContent();

                        // A single duplicate row in the reply skips the broadcasts and key
                        // creation for the whole reply.
                        if (!l_bDuplicateCheck)
                        {
                            m_objDataSetCopy.Tables.Clear();
                            // Assigns the reference: both fields now name the same DataSet object,
                            // and no rows are copied.
                            m_objDataSetCopy = m_objDataSet;
                            SendFAOBroadCast();
                            CreateRequestForDataGridView();
                        }
                    }
                }
                m_dgvGridView.Focus();
            }
            catch (System.Exception l_objException)
            {
                CErrorLog.WriteLog(frmUIBase.m_strFormName, "ProcessWebRequest()", l_objException.Message, (short)CGlobalVariables.g_eMessageType.ERROR);
            }
        }

        /// <summary>
        /// Builds the request structure and its filter text, then runs it through
        /// ProcessWebRequest. The segment comes from the exchange combo text, not from
        /// f_strExchange, so on workspace load the combos must already be filled, as Load ensures
        /// by calling SetAttributes first.
        /// </summary>
        public void FormAndProcessRequest(string f_strExchange, string f_strSymbol, string f_strInstrument, int f_nExpiryDate)
        {
            try
            {
                int l_nExchange = 0;
                int l_nInstrumentType = 0;
                int l_nEquityOperationType = 0;

                // With any exchange other than NSE, the segment and instrument type both stay 0.
                if (m_TPComboBoxExchange.Text == TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                {
                    l_nExchange = 4;
                    l_nInstrumentType = (int)NSE_INSTRUMENT_TYPES.NSE_EQ_FUT;
                }

                string l_strFilterCriteria = "", l_strSymbol = f_strSymbol, l_strOptionType = "";
                int l_nExpiryDate = f_nExpiryDate;
                string l_strInstrument = f_strInstrument;

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                l_nEquityOperationType = 1;

                m_stRequestStructure.l_nSegmentId = l_nExchange;
                m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_OPTION_OI_ANALYSIS);

                // The filter has the shape "|id=value|id=value|…|" with seven pairs: exchange
                // segment, instrument, symbol, operation 1, an empty option type, the instrument
                // again under its name id, and the expiry seconds.
                l_strFilterCriteria = '|'.ToString() + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_COMMODITY_EXCHANGE_SYMBOL) + '=' + l_nExchange + '|'.ToString() + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_INSTRUMENT_TYPE) + '=' + l_strInstrument + '|'.ToString() + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_SYMBOL) + '=' + l_strSymbol + '|'.ToString() + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_OPERATIONCODE) + '=' + l_nEquityOperationType + '|'.ToString() + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_OPTION_TYPE) + '=' + l_strOptionType + '|'.ToString() + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_INSTRUMENT_NAME) + '=' + l_strInstrument + '|'.ToString() + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_DERIVATIVE_CALL_PUT_EXPIRY) + '=' + l_nExpiryDate + '|'.ToString();
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);
                ProcessWebRequest(this, m_stRequestStructure);

            }
            catch (Exception l_Exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(CFrmOptionChgInOIAnalysis.m_strFormTitle, "SetAttributes()", l_Exception.Message, (short)CGlobalVariables.g_eMessageType.ERROR);
            }
        }
        /// <summary>
        /// Fills the combos through SetAttributes first, so requests replayed for a saved workspace
        /// see the NSE exchange. The saved Output is restored while CheckWorkSpaceLoad is still
        /// true, so the change handler does not overwrite it; the flag is cleared afterwards.
        /// </summary>
        private void CFrmOptionChgInOIAnalysis_Load(object sender, EventArgs e)
        {
            panel_Call.Width = m_PanelBody.Width / 2 - 35;
            GetEventOIAnalysisRegreshEvnt += new GetEventOIAnalysisRefresh(CFrmOptionOIAnalysis_GetEventOIAnalysisRegreshEvnt);
            SetAttributes();
            if (CheckWorkSpaceLoad == true)
            {
                if (m_bMaximize)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
                // Each saved entry goes back into the list. An empty workspace string yields one
                // empty entry, which RefreshGrid skips.
                string[] l_stArray = m_strWorkspaceSymbolList.Split('|');
                for (int l_nCount = 0; l_nCount < l_stArray.Length; l_nCount++)
                {
                    l_strSymbolList.Add(l_stArray[l_nCount]);
                }
                RefreshGrid();
                if (Output == "Highest Chg In OI Stk Price")
                {
                    m_TPComboBoxOutput.SelectedIndex = 0;
                }
                else if (Output == "Second Highest Chg In OI Stk Price")
                {
                    m_TPComboBoxOutput.SelectedIndex = 1;
                }
                else if (Output == "Both")
                {
                    m_TPComboBoxOutput.SelectedIndex = 2;
                }
            }

            CheckWorkSpaceLoad = false;
            // A workspace-supplied visual setting wins; otherwise the settings are read for this
            // form's name and kept as the workspace copy, which zoom later updates.
            if (VisualSettings != null)
            {
                CVisualSettingStructure l_objVisualSettingWorkSpace = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualSettingWorkSpace);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            m_dgvGridView.RowHeadersVisible = false;
            m_dgvGridView.AllowUserToOrderColumns = false;
        }

        /// <summary>
        /// Handler for the form's own refresh event; it re-requests every entry in the symbol list.
        /// </summary>
        void CFrmOptionOIAnalysis_GetEventOIAnalysisRegreshEvnt()
        {
            RefreshGrid();
        }

        /// <summary>
        /// Applies grid colours, borders and font, plus the label's colours and font. An empty
        /// label colour falls back to the market watch default, and a missing label font name or a
        /// zero size falls back to Tahoma 12 bold.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
            m_dgvGridView.Font = l_objFont;

            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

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
                Font l_Font = new Font("Tahoma", 12F, FontStyle.Bold);
                this.m_TxtBoxLabel.Font = l_Font;
            }
            else
            {
                Font l_Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                this.m_TxtBoxLabel.Font = l_Font;
            }
            // Header colours change only when the setting holds a colour; otherwise the designer's
            // header style stays.
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
            // The label panel is sized to the text box so a larger label font is not clipped.
            this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
        }

        /// <summary>
        /// Builds the grid columns only the first time, while m_objColumnInfo is still null, then
        /// restores the menu check states and fills the combos, which cascades through symbols and
        /// expiries.
        /// </summary>
        private void SetAttributes()
        {
            try
            {
                Tag = m_strFormTitle;
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                    UpdateColumnProfileInGridView(m_objColumnInfo);
                    EnableDisableGridContent();
                }
                ContextMenuStrip = m_ContextMenuStrip;
                // Setting Checked raises each item's CheckedChanged handler when the value
                // changes, which applies the saved header, title, float and label states.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                FillExchangeComboBox();
                FillInstrumentComboBox();
                FillOptionType();
                FillOutput();
                m_TxtBoxLabel.Text = m_strLabel;
            }
            catch (Exception l_objExceptioon)
            {
                TickerPlant_Common.CErrorLog.WriteLog(CFrmOptionChgInOIAnalysis.m_strFormTitle, "SetAttributes()", l_objExceptioon.Message, (short)CGlobalVariables.g_eMessageType.ERROR);
                return;
            }
        }

        /// <summary>
        /// Recreates the grid columns from the column profile. AutoGenerateColumns is off, so
        /// binding m_dtOptionChain fills only the columns whose DataPropertyName matches a table
        /// column name.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                CUIColumnInfo l_objColumnInfoCE = new CUIColumnInfo();
                int l_nOption = 0;
                int l_nCount = 0;
                // A profile of exactly 11 columns is copied entry by entry, with a settlement-date
                // column (id 1505, width 100) inserted after the calculation-date column. With one
                // such column, 11 entries become 12.
                if (f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns == 11)
                {
                    for (l_nCount = 0; l_nCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nCount++)
                    {
                        l_objColumnInfoCE.m_objColumnAttr[l_nOption].m_btName = f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName;
                        l_objColumnInfoCE.m_objColumnAttr[l_nOption].m_nColoumnId = f_objColumnInfo.m_objColumnAttr[l_nCount].m_nColoumnId;
                        l_objColumnInfoCE.m_objColumnAttr[l_nOption].m_btDisplayName = f_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName;
                        l_objColumnInfoCE.m_objColumnAttr[l_nOption].m_Alignment = f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment;
                        l_objColumnInfoCE.m_objColumnAttr[l_nOption].m_nWidth = f_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth;
                        if (System.Text.Encoding.ASCII.GetString(l_objColumnInfoCE.m_objColumnAttr[l_nOption].m_btName) == TERMINAL_COLUMN_NAME_SCALCULATIONDATE)
                        {
                            l_nOption++;
                            l_objColumnInfoCE.m_objColumnAttr[l_nOption].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE);
                            l_objColumnInfoCE.m_objColumnAttr[l_nOption].m_nColoumnId = 1505;
                            l_objColumnInfoCE.m_objColumnAttr[l_nOption].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_SETTLEMENT_DATE);
                            l_objColumnInfoCE.m_objColumnAttr[l_nOption].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                            l_objColumnInfoCE.m_objColumnAttr[l_nOption].m_nWidth = 100;
                        }
                        l_nOption++;
                    }
                    l_objColumnInfoCE.ColumnProperites.m_nNoOfSelectedColumns = l_nOption;
                    f_objColumnInfo = l_objColumnInfoCE;
                }
                for (l_nCount = 0; l_nCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nCount++)
                {
                    // Name and DataPropertyName are the same string, so a profile column binds to
                    // the table column of that name.
                    m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName));
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName);
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // Tooltip text chosen by column name; names not listed keep no tooltip.
                    switch (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName))
                    {
                        case TERMINAL_COLUMN_SEXCHANGE:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
                            break;
                        case "sDescription":
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Description";
                            break;
                        case TERMINAL_COLUMN_COMMODITY_SPOT_PRICE:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Underlying Price";
                            break;
                        case TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Theoretical Price";
                            break;
                        case TERMINAL_COLUMN_NAME_NMARKET_PRICE:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Market Price";
                            break;
                        case TERMINAL_COLUMN_NAME_SAIO:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_AIO;
                            break;
                        case TERMINAL_COLUMN_NAME_NPAYOFF:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Payoff";
                            break;
                        case TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Implied Volatility";
                            break;
                        case TERMINAL_COLUMN_NAME_NDELTA:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_DELTA;
                            break;
                        case TERMINAL_COLUMN_NAME_NGAMMA:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_GAMMA;
                            break;
                        case TERMINAL_COLUMN_NAME_NTHETA:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_THETA;
                            break;
                        case TERMINAL_COLUMN_NAME_NVEGA:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_VEGA;
                            break;
                        case TERMINAL_COLUMN_NAME_NRHO:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_RHO;
                            break;
                        case TERMINAL_COLUMN_NAME_NDAYS:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Days";
                            break;
                        case TERMINAL_COLUMN_NAME_SEXPDATE:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Expiration Date";
                            break;
                        case TERMINAL_COLUMN_NAME_SCALCULATIONDATE:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Trade Date";
                            break;
                        case TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Volatility %";
                            break;
                        case TERMINAL_COLUMN_NAME_NRATE_PERCENT:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Rate %";
                            break;
                        case TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Foreign Interest Rate/Dividend Yield %";
                            break;
                        case TERMINAL_COLUMN_NSTRIKE_PRICE:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Strike Price";
                            break;
                        case "sOptionType":
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_OPTION_TYPE;
                            break;
                        case TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = "Calculation Method";
                            break;
                        case TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_SETT_DATE;
                            break;
                        case TERMINAL_COLUMN_NAME_NFRHO:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_FRHO;
                            break;
                    }
                }
            }
            catch (Exception l_objExceptioon)
            {
                TickerPlant_Common.CErrorLog.WriteLog(CFrmOptionChgInOIAnalysis.m_strFormTitle, "UpdateColumnProfileInGridView()", l_objExceptioon.Message, (short)CGlobalVariables.g_eMessageType.ERROR);
                return;
            }
        }

        private void CreateBroadCastKey()
        {
        }

        /// <summary>
        /// Builds "segment|type|FTCode": segment 4, type 2 and FTCode 22 give "4|2|22", which the
        /// first GetMsgCode overload maps to code 2. It always returns 0.
        /// </summary>
        public short CreateKeyDelFUTIDXcast(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNSEFAOScripKey)
        {
            f_strNSEFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }
        /// <summary>
        /// Same key with "|EQ|N" appended, so 4, 2 and 22 give "4|2|22|EQ|N", five parts, which the
        /// first GetMsgCode overload maps to code 1.
        /// </summary>
        public short CreateKeyDelcast(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNSEFAOScripKey)
        {
            f_strNSEFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + "EQ" + '|' + "N";
            return 0;
        }
        /// <summary>
        /// Returns whole seconds from 1 Jan 1980 to the date part only, so the time of day is
        /// dropped: 3 Jan 1980 14:00 gives 172800. Dates before 1980 give -1, and dates from early
        /// 2048 overflow Int32, so the catch logs them and also returns -1.
        /// </summary>
        private int ConvertDateTimeToMsgTimeStamp(DateTime f_dtDateTime)
        {
            try
            {
                DateTime dtTickerplantBase = new DateTime(1980, 1, 1, 0, 0, 0);
                System.Int64 nToTickerSec = 0;
                if (f_dtDateTime.Date < dtTickerplantBase.Date)
                {
                    return -1;
                }
                nToTickerSec = (f_dtDateTime.Date.Ticks - dtTickerplantBase.Ticks) / 10000000L;
                return Convert.ToInt32(nToTickerSec);
            }
            catch (Exception l_Exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(CFrmOptionChgInOIAnalysis.m_strFormTitle, "ConvertDateTimeToMsgTimeStamp()", l_Exception.Message, (short)CGlobalVariables.g_eMessageType.ERROR);
                return -1;
            }
        }
        /// <summary>
        /// Unsubscribes every key this form added, in one event, and forgets the contract list.
        /// </summary>
        public void CFrmOptionChgInOIAnalysis_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_eventOptionchainDelcast(m_objNSEFAODeleteKeyArrayList, 1);
            l_strSymbolList.Clear();
            m_bApplyButton = false;
        }

        /// <summary>
        /// Floating saves the MDI location and detaches the form; docking again restores that
        /// location. Both paths set m_bIsFloatWindow and call FloatChildWindow.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {
                m_PointParent = Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                this.Location = m_PointParent;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        /// <summary>
        /// Showing the title restores the caption from Tag, which SetAttributes set to the form
        /// title. Either way, the size saved when the context menu opened is reapplied.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked)
            {
                ControlBox = true;
                this.Text = Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            Size = m_objSavedWindowSize;
        }

        /// <summary>
        /// Shows or hides the label panel and records the choice in m_bIsLabelVisible, which
        /// SetAttributes reads back into the menu item.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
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

        /// <summary>
        /// Shows or hides the header panel that holds the selection combos, recording the choice in
        /// m_bIsHeaderVisible.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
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

        /// <summary>
        /// On every cell paint, draws three white 3-pixel vertical lines from the top of row 0 to
        /// the bottom of the last row, marking the CE and PE strike-price groups. If any of the
        /// three columns is missing from the grid, the lookup throws and the error is logged
        /// instead.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (m_dgvGridView.Rows.Count > 0)
                {
                    using (Pen pen = new Pen(Color.White, 3))
                    {
                        int l_llStart;
                        int l_nrStart;
                        int l_nrEnd;
                        int l_nStart, l_nEnd;
                        // The line sits 3 pixels left of the column edge: a highest-CE column
                        // starting at x 300 gives a line at x 297. Columns that are not displayed
                        // give an empty rectangle, so the line moves to x -3.
                        l_llStart = m_dgvGridView.GetColumnDisplayRectangle(m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE].ColumnIndex, false).Left - 3;
                        l_nrStart = m_dgvGridView.GetColumnDisplayRectangle(m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE].ColumnIndex, false).Right - 3;
                        l_nrEnd = m_dgvGridView.GetColumnDisplayRectangle(m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE].ColumnIndex, false).Right - 3;
                        l_nStart = m_dgvGridView.GetRowDisplayRectangle(m_dgvGridView.Columns[0].Index, false).Top;
                        l_nEnd = m_dgvGridView.GetCellDisplayRectangle(m_dgvGridView.Columns[0].Index, m_dgvGridView.Rows.Count - 1, false).Y +
                                    m_dgvGridView.GetCellDisplayRectangle(m_dgvGridView.Columns[0].Index, m_dgvGridView.Rows.Count - 1, false).Height;
                        e.Graphics.DrawLine(pen, new Point(l_llStart, l_nStart), new Point(l_llStart, l_nEnd));
                        e.Graphics.DrawLine(pen, new Point(l_nrStart, l_nStart), new Point(l_nrStart, l_nEnd));
                        e.Graphics.DrawLine(pen, new Point(l_nrEnd, l_nStart), new Point(l_nrEnd, l_nEnd));
                    }
                }
            }
            catch (Exception l_Exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormTitle, "m_dgvGridView_CellPainting()", l_Exception.Message, (short)CGlobalVariables.g_eMessageType.ERROR);
            }
        }

        private void RefreshGrid()
        {
            // Declared once for the whole loop, so the validity left by one entry's expiry check
            // carries into the next entry.
            short l_nExpiryValid = 1;
            for (int l_nCount = 0; l_nCount < l_strSymbolList.Count; l_nCount++)
            {
                // An entry with fewer than four "_" parts, such as the empty one of an empty
                // workspace, is skipped; the fourth part must parse as an int, otherwise the loop
                // throws and the remaining entries are not requested.
                string[] l_stSplit = l_strSymbolList[l_nCount].ToString().Split('_');
                if (l_stSplit.Length < 4)
                {
                    continue;
                }
                string l_strExchange = l_stSplit[0];
                string l_strInstrumentType = l_stSplit[1];
                string l_strSymbol = l_stSplit[2];
                int l_nExpiryDateSelected = Convert.ToInt32(l_stSplit[3]);
                // Expired entries are replaced only during workspace load; a plain refresh
                // requests each saved expiry as it is.
                if (CheckWorkSpaceLoad == true)
                {
                    double l_nSessionEndTime = 0;
                    // Current time in the same "4" seconds base as the saved expiry, so the two
                    // can be compared directly.
                    l_nSessionEndTime = CCommonFunctions.ConvertDateTimeToSeconds(DateTime.Now, "4");
                    // On workspace load, a saved expiry that has already passed is replaced by the
                    // earliest expiry, in ascending order, that CheckForExpiry still accepts, and
                    // the saved entry takes it too. If none is accepted, the stale value is requested.
                    if (l_nSessionEndTime > l_nExpiryDateSelected)
                    {
                        l_nArrayExpiryDates.Clear();
                        m_objNSEDataInfo.GetExpiryDates(l_strSymbol, l_strInstrumentType, TICKERPLANT_OPTION_CHAIN_ORDER_BY_PUT, true, ref l_nArrayExpiryDates);
                        l_nArrayExpiryDates.Sort();
                        foreach (int s in l_nArrayExpiryDates)
                        {
                            int l_nTimeStamp = 0;
                            l_nTimeStamp = m_nTimeStamp;
                            CCommonFunctions.CheckForExpiry(4, l_nTimeStamp, s, ref l_nExpiryValid);
                            if (l_nExpiryValid == 1)
                            {
                                l_nExpiryDateSelected = s;
                                break;
                            }
                        }
                        // The entry is rebuilt from base plus seconds through
                        // ConvertDateTimeToMsgTimeStamp, which drops any time of day: 90000
                        // seconds is saved as 86400, while the request below still uses 90000.
                        l_strSymbolList[l_nCount] = l_strExchange + "_" + l_strInstrumentType + "_" + l_strSymbol + "_" + ConvertDateTimeToMsgTimeStamp(new DateTime(1980, 1, 1).AddSeconds(l_nExpiryDateSelected));
                        // The workspace string is rebuilt from the whole list, so it always
                        // matches the list after a replacement.
                        m_strWorkspaceSymbolList = string.Join("|", (string[])l_strSymbolList.ToArray(typeof(string)));
                    }
                }
                //Processing the Request
                FormAndProcessRequest(l_strExchange, l_strSymbol, l_strInstrumentType, l_nExpiryDateSelected);
            }
        }


        private void btnRefresh_Click(object sender, EventArgs e)
        {
        }

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Ctrl with the numeric-pad or main-keyboard plus or minus zooms the grid. Delete removes
        /// the row holding the first selected cell, takes its contract out of the saved lists, and
        /// unsubscribes its CE and PE keys.
        /// </summary>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
                if (e.KeyCode == Keys.Delete)
                {
                    // With no cell selected this throws, and the catch logs it without removing
                    // anything.
                    int l_nSelectedRow = m_dgvGridView.SelectedCells[0].RowIndex;
                    string l_strExchange = m_TPComboBoxExchange.Text;
                    string l_strInstrumentType = m_dgvGridView.Rows[l_nSelectedRow].Cells[TERMINAL_COLUMN_SINSTRUMENT_NAME].Value.ToString();
                    int l_nFTCode = Convert.ToInt32(m_dgvGridView.Rows[l_nSelectedRow].Cells[TERMINAL_COLUMN_NFTCODE].Value.ToString());
                    string l_strSymbol = m_dgvGridView.Rows[l_nSelectedRow].Cells["sSymbol"].Value.ToString();
                    DateTime l_strExpiry = Convert.ToDateTime(m_dgvGridView.Rows[l_nSelectedRow].Cells[TERMINAL_COLUMN_NEXPIRYDATE].Value.ToString());
                    int l_nMsgCode = ConvertDateTimeToMsgTimeStamp(l_strExpiry);
                    // Rebuilt in Apply's format from the exchange combo and the row's own cells.
                    // The expiry cell is parsed back to seconds, so the string matches only when
                    // the row's date equals the saved date.
                    string symbolString = l_strExchange + "_" + l_strInstrumentType + "_" + l_strSymbol + "_" + l_nMsgCode;
                    if (l_strSymbolList.Contains(symbolString))
                    {
                        l_strSymbolList.Remove(symbolString);
                    }

                    // The workspace string is rebuilt from the remaining entries, joined with "|".
                    m_strWorkspaceSymbolList = "";
                    foreach (string strSymbolSplit in l_strSymbolList)
                    {
                        if (m_strWorkspaceSymbolList == "")
                        {
                            m_strWorkspaceSymbolList = strSymbolSplit;
                        }
                        else
                        {
                            m_strWorkspaceSymbolList = m_strWorkspaceSymbolList + "|" + strSymbolSplit;
                        }
                    }
                    // These cells hold the keys SetOptionChainKey wrote; a row whose reply was a
                    // duplicate may hold empty keys, which match nothing in the list.
                    string l_strCEKey = m_dgvGridView.Rows[l_nSelectedRow].Cells[TERMINAL_COLUMN_CE_KEY].Value.ToString();
                    string l_strPEKey = m_dgvGridView.Rows[l_nSelectedRow].Cells[TERMINAL_COLUMN_PE_KEY].Value.ToString();
                    ArrayList l_strDeletKeys = new ArrayList();

                    // Only keys still in the subscribed list are sent, and each is removed from
                    // it, so the closing event does not send them again.
                    if (m_objNSEFAODeleteKeyArrayList.Contains(l_strCEKey))
                    {
                        l_strDeletKeys.Add(l_strCEKey);
                        m_objNSEFAODeleteKeyArrayList.Remove(l_strCEKey);
                    }
                    if (m_objNSEFAODeleteKeyArrayList.Contains(l_strPEKey))
                    {
                        l_strDeletKeys.Add(l_strPEKey);
                        m_objNSEFAODeleteKeyArrayList.Remove(l_strPEKey);
                    }
                    if (l_strDeletKeys.Count > 0)
                    {
                        m_eventOptionchainDelcast(l_strDeletKeys, 1);
                    }
                    m_dgvGridView.Rows.RemoveAt(l_nSelectedRow);
                }
            }
            catch (Exception l_Exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(CFrmOptionChgInOIAnalysis.m_strFormTitle, "m_dgvGridView_KeyDown()", l_Exception.Message, (short)CGlobalVariables.g_eMessageType.ERROR);
            }
        }

        /// <summary>
        /// Builds PE and then CE scrip keys from the first reply row only, records them as
        /// subscribed, writes them into the reply copy and the grid table, and raises the touchline
        /// event for each. All exceptions are swallowed, so a reply without tables simply
        /// subscribes nothing.
        /// </summary>
        public void CreateRequestForDataGridView()
        {
            try
            {
                int l_nGetSegmentId = 0;
                int l_nFTCode = 0;
                int l_nStrikePrice = 0;
                byte[] l_btOptionType;
                byte[] l_btInstrument;
                int l_nExpiryDate = 0;
                int l_nInstrumentType = 0;
                string l_strFAOScripKey = "";
                lock (m_objDataSetCopy)
                {
                    if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                    {
                        // The key columns are added to the reply table when absent, so the key
                        // assignments below have a column to write to.
                        if (!m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_PE_KEY))
                        {
                            m_objDataSetCopy.Tables[0].Columns.Add(TERMINAL_COLUMN_PE_KEY);
                        }
                        if (!m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_CE_KEY))
                        {
                            m_objDataSetCopy.Tables[0].Columns.Add(TERMINAL_COLUMN_CE_KEY);
                        }
                        if (m_TPComboBoxExchange.Text == TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                        {
                            l_nGetSegmentId = 4;
                            if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                            {
                                l_nFTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NFTCODE]);
                            }
                            // GetBytes below returns a new array sized to the text, 2 bytes for
                            // "PE", in place of the one allocated here.
                            l_btInstrument = new byte[7];
                            l_btOptionType = new byte[3];
                            l_btOptionType = System.Text.Encoding.ASCII.GetBytes(TICKERPLANT_OPTION_CHAIN_ORDER_BY_PUT);
                            if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                            {
                                l_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                            }
                            // The strike price stays 0 unless the column exists and holds a value.
                            if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE) && !Convert.IsDBNull(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                            {
                                Convert.ToDouble(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                l_nStrikePrice = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                            }
                            if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NEXPIRYDATE))
                            {
                                // The raw reply expiry in seconds is used here, not the date
                                // string that is stored in the grid table.
                                l_nExpiryDate = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NEXPIRYDATE]);
                            }
                            else
                            {
                                l_nExpiryDate = 0;
                            }
                            int l_nInstrumentTypes = 0;
                            // Touchline instrument code: 2 for OPTIDX, 1 for OPTSTK, 0 for
                            // anything else, the same split the second GetMsgCode overload makes.
                            if (m_TPComboBoxInstrument.Text == TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT)
                            {
                                l_nInstrumentTypes = 2;
                            }
                            if (m_TPComboBoxInstrument.Text == TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                            {
                                l_nInstrumentTypes = 1;
                            }
                            l_nInstrumentType = (int)NSE_INSTRUMENT_TYPES.NSE_EQ_FUT;
                            // If CreateKey returns -1 for PE, the method returns before the CE key
                            // is tried.
                            if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_nGetSegmentId, l_nInstrumentType, l_nFTCode, l_btInstrument, l_nExpiryDate, Convert.ToInt32(l_nStrikePrice), l_btOptionType, ref l_strFAOScripKey))
                            {
                                return;
                            }
                            if (!m_objNSEFAODeleteKeyArrayList.Contains(l_strFAOScripKey))
                            {
                                m_objNSEFAODeleteKeyArrayList.Add(l_strFAOScripKey);
                            }
                            // The key is written to the response copy and to the grid's row, whose
                            // key cells the Delete handler reads.
                            m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_PE_KEY] = l_strFAOScripKey;
                            SetOptionChainKey(TERMINAL_COLUMN_PE_KEY, l_strFAOScripKey);
                            // The PE touchline request goes out first; the CE pass below repeats
                            // the same inputs with only the option type changed.
                            m_eventOptionChgInOIAnalysistouchlineData(this, l_nFTCode, l_btInstrument, l_nExpiryDate, l_nStrikePrice, l_btOptionType, l_nInstrumentTypes);
                            if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                            {
                                l_nFTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NFTCODE]);
                            }
                            l_btInstrument = new byte[7];
                            l_btOptionType = new byte[3];
                            l_btOptionType = System.Text.Encoding.ASCII.GetBytes("CE");
                            if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                            {
                                l_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                            }
                            if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE) && !Convert.IsDBNull(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                            {
                                Convert.ToDouble(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                l_nStrikePrice = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                            }
                            if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NEXPIRYDATE))
                            {
                                l_nExpiryDate = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NEXPIRYDATE]);
                            }
                            else
                            {
                                l_nExpiryDate = 0;
                            }
                            int l_nInstrumentTypes1 = 0;
                            if (m_TPComboBoxInstrument.Text == TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT)
                            {
                                l_nInstrumentTypes1 = 2;
                            }
                            if (m_TPComboBoxInstrument.Text == TICKERPLANT_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                            {
                                l_nInstrumentTypes1 = 1;
                            }
                            l_nInstrumentType = (int)NSE_INSTRUMENT_TYPES.NSE_EQ_FUT;
                            // As with PE, a -1 from CreateKey ends the method without raising the
                            // CE touchline event.
                            if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_nGetSegmentId, l_nInstrumentType, l_nFTCode, l_btInstrument, l_nExpiryDate, Convert.ToInt32(l_nStrikePrice), l_btOptionType, ref l_strFAOScripKey))
                            {
                                return;
                            }
                            if (!m_objNSEFAODeleteKeyArrayList.Contains(l_strFAOScripKey))
                            {
                                m_objNSEFAODeleteKeyArrayList.Add(l_strFAOScripKey);
                            }
                            // The CE key goes into the CE column of both the reply copy and the
                            // grid table, as the PE key did.
                            m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_CE_KEY] = l_strFAOScripKey;
                            SetOptionChainKey(TERMINAL_COLUMN_CE_KEY, l_strFAOScripKey);
                            m_eventOptionChgInOIAnalysistouchlineData(this, l_nFTCode, l_btInstrument, l_nExpiryDate, l_nStrikePrice, l_btOptionType, l_nInstrumentTypes1);
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Finds the m_dtOptionChain row for reply row 0 by its primary key, with the expiry
        /// formatted exactly as ProcessWebRequest stored it. If no row matches, nothing is written.
        /// </summary>
        private void SetOptionChainKey(string f_strColumn, string f_strKey)
        {
            DataRow l_drResponse = m_objDataSetCopy.Tables[0].Rows[0];
            DataRow l_drRow = m_dtOptionChain.Rows.Find(new object[] { l_drResponse[TERMINAL_COLUMN_NFTCODE].ToString(), l_drResponse[TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString(), l_drResponse["sSymbol"].ToString(), CCommonFunctions.ConvertToDateTime(Convert.ToDouble(l_drResponse[TERMINAL_COLUMN_NEXPIRYDATE].ToString()), "4") });
            if (l_drRow != null)
            {
                l_drRow[f_strColumn] = f_strKey;
            }
        }

        /// <summary>
        /// Sends two broadcast batches covering every reply row: first all PE requests, then all CE
        /// requests. Each request is also appended to m_objNSEEQTouchlineDeleteBroadcastArrayList.
        /// </summary>
        private void SendFAOBroadCast()
        {
            if (m_objDataSetCopy.Tables.Count > 0 && m_objDataSetCopy.Tables[0].Rows.Count > 0)
            {
                m_objNSEFAOTouchlineArrayList.Clear();
                for (int i = 0; i < m_objDataSetCopy.Tables[0].Rows.Count; i++)
                {
                    if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE) && m_objDataSetCopy.Tables[0].Rows.Count > 0)
                    {
                        m_stInfoFeedNSEFAOProfileReq.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                    }
                    m_stInfoFeedNSEFAOProfileReq.MarketType = System.Convert.ToByte('N');
                    if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NEXPIRYDATE))
                    {
                        if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                        {
                            m_stInfoFeedNSEFAOProfileReq.ExpiryDate = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NEXPIRYDATE]);
                        }
                    }
                    else
                    {
                        m_stInfoFeedNSEFAOProfileReq.ExpiryDate = 0;
                    }
                    // If a row has no strike value, StrikePrice keeps the previous row's value,
                    // because the struct is reused.
                    if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE) && m_objDataSetCopy.Tables[0].Rows.Count > 0 && !Convert.IsDBNull(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                    {
                        Convert.ToDouble(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                        m_stInfoFeedNSEFAOProfileReq.StrikePrice = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                    }
                    m_stInfoFeedNSEFAOProfileReq.Instrument = new byte[7];
                    m_stInfoFeedNSEFAOProfileReq.OptionType = new byte[3];
                    string l_strPEFlag = TICKERPLANT_OPTION_CHAIN_ORDER_BY_PUT;
                    m_stInfoFeedNSEFAOProfileReq.OptionType = System.Text.Encoding.ASCII.GetBytes(l_strPEFlag);
                    if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME) && m_objDataSetCopy.Tables[0].Rows.Count > 0)
                    {
                        m_stInfoFeedNSEFAOProfileReq.Instrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                    }
                    // Adding the struct boxes a copy, so changing the fields for the next row
                    // leaves this entry as it is.
                    m_objNSEFAOTouchlineArrayList.Add(m_stInfoFeedNSEFAOProfileReq);
                    m_objNSEEQTouchlineDeleteBroadcastArrayList.Add(m_stInfoFeedNSEFAOProfileReq);
                }
                // The PE batch is sent, then the list is cleared so the second event carries only
                // CE requests.
                m_eventOptionchainBcast(m_objNSEFAOTouchlineArrayList, 1);
                m_objNSEFAOTouchlineArrayList.Clear();
                for (int i = 0; i < m_objDataSetCopy.Tables[0].Rows.Count; i++)
                {
                    if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                    {
                        m_stInfoFeedNSEFAOProfileReq.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                    }
                    m_stInfoFeedNSEFAOProfileReq.MarketType = System.Convert.ToByte('N');
                    if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NEXPIRYDATE))
                    {
                        m_stInfoFeedNSEFAOProfileReq.ExpiryDate = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NEXPIRYDATE]);
                    }
                    else
                    {
                        m_stInfoFeedNSEFAOProfileReq.ExpiryDate = 0;
                    }
                    if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE) && !Convert.IsDBNull(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                    {
                        Convert.ToDouble(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                        m_stInfoFeedNSEFAOProfileReq.StrikePrice = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                    }
                    m_stInfoFeedNSEFAOProfileReq.Instrument = new byte[7];
                    m_stInfoFeedNSEFAOProfileReq.OptionType = new byte[3];
                    m_stInfoFeedNSEFAOProfileReq.OptionType = System.Text.Encoding.ASCII.GetBytes("CE");
                    if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                    {
                        m_stInfoFeedNSEFAOProfileReq.Instrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                    }
                    m_objNSEFAOTouchlineArrayList.Add(m_stInfoFeedNSEFAOProfileReq);
                    m_objNSEEQTouchlineDeleteBroadcastArrayList.Add(m_stInfoFeedNSEFAOProfileReq);
                }
                m_eventOptionchainBcast(m_objNSEFAOTouchlineArrayList, 1);
            }
        }

        /// <summary>
        /// Grows the cell and header font by 2 points while the rounded size is at most 20, so the
        /// largest size reached is 22. A size of 8.25 rounds to 8 and becomes 10. The new size is
        /// stored in the workspace visual settings.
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
            catch (Exception l_Exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormTitle, "m_btnZoomIn_Click()", l_Exception.Message, (short)CGlobalVariables.g_eMessageType.INFO);
            }
        }

        /// <summary>
        /// Shrinks the font by 2 points while the rounded size is at least 10, so it stops at 8 or
        /// 9: 10 becomes 8, while 9 is left unchanged.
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
            catch (Exception l_Exception)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormTitle, "m_btnZoomOut_Click()", l_Exception.Message, (short)CGlobalVariables.g_eMessageType.INFO);
            }
        }
        #endregion : Event Methods
        #region : UpdateGrid
        /// <summary>
        /// Writes the cached strikes for one row through the Output filter. "Both" writes all four,
        /// and the single choices blank the other pair of columns. A zero cached value leaves its
        /// cell unchanged. The key must already be in m_dicOIAnalysis, or the lookup throws.
        /// </summary>
        private void UpdateGrid(int f_nRowCount, string f_strKey)
        {
            // The comparison is made in upper case, so it matches the texts FillOutput adds
            // whatever their case.
            if (m_TPComboBoxOutput.Text.ToUpper() == "BOTH")
            {
                if (m_dicOIAnalysis[f_strKey].m_nHighestCEStkPrice != 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE].Value = m_dicOIAnalysis[f_strKey].m_nHighestCEStkPrice;
                }
                if (m_dicOIAnalysis[f_strKey].m_nSecondHighestCEStkPrice != 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE].Value = m_dicOIAnalysis[f_strKey].m_nSecondHighestCEStkPrice;
                }
                if (m_dicOIAnalysis[f_strKey].m_nHighestPEStkPrice != 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE].Value = m_dicOIAnalysis[f_strKey].m_nHighestPEStkPrice;
                }
                if (m_dicOIAnalysis[f_strKey].m_nSecondHighestPEStkPrice != 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE].Value = m_dicOIAnalysis[f_strKey].m_nSecondHighestPEStkPrice;
                }
            }
            else if (m_TPComboBoxOutput.Text.ToUpper() == "HIGHEST CHG IN OI STK PRICE")
            {
                if (m_dicOIAnalysis[f_strKey].m_nHighestCEStkPrice != 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE].Value = m_dicOIAnalysis[f_strKey].m_nHighestCEStkPrice;
                }
                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE].Value = "";
                if (m_dicOIAnalysis[f_strKey].m_nHighestPEStkPrice != 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE].Value = m_dicOIAnalysis[f_strKey].m_nHighestPEStkPrice;
                }
                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE].Value = "";
            }
            else if (m_TPComboBoxOutput.Text.ToUpper() == "SECOND HIGHEST CHG IN OI STK PRICE")
            {
                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE].Value = "";
                if (m_dicOIAnalysis[f_strKey].m_nSecondHighestCEStkPrice != 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE].Value = m_dicOIAnalysis[f_strKey].m_nSecondHighestCEStkPrice;
                }
                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE].Value = "";
                if (m_dicOIAnalysis[f_strKey].m_nSecondHighestPEStkPrice != 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE].Value = m_dicOIAnalysis[f_strKey].m_nSecondHighestPEStkPrice;
                }
            }
        }
        #endregion : UpdateGrid

        /// <summary>
        /// Redraws every row that already has cached strikes under the new Output choice.
        /// </summary>
        private void m_TPComboBoxOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            string l_strKey = "";
            for (int l_nRowCount = 0; l_nRowCount < m_dgvGridView.Rows.Count; l_nRowCount++)
            {
                // Rebuilds the FTCode_expiry key for each row. A row with no entry in
                // m_dicOIAnalysis yet is skipped.
                int nDifferenceFTCode = Convert.ToInt32(m_dgvGridView.Rows[l_nRowCount].Cells[TERMINAL_COLUMN_NFTCODE].Value);
                double nExpiryDateDifference = CCommonFunctions.ConvertDateTimeToSeconds(Convert.ToDateTime(m_dgvGridView.Rows[l_nRowCount].Cells[TERMINAL_COLUMN_NEXPIRYDATE].Value.ToString()), "4");
                l_strKey = nDifferenceFTCode + "_" + nExpiryDateDifference;
                if (!m_dicOIAnalysis.ContainsKey(l_strKey))
                {
                    continue;
                }
                UpdateGrid(l_nRowCount, l_strKey);
            }
            // During workspace load the saved choice is kept, so that FillOutput selecting index 0
            // does not replace it before Load restores it.
            if (CheckWorkSpaceLoad != true)
            {
                m_strOutput = this.m_TPComboBoxOutput.Text.ToString();
            }
        }
    }
}
