/*
 * Plots, against strike price, one option series' implied volatility, a chosen Greek, open
 * interest or change in open interest for the OPTIDX, OPTSTK or OPTCUR instruments, drawing calls
 * and puts as separate curves or bars. On load it fills the measure list, builds one call table
 * and one put table with a row per distinct strike, and raises its public events to subscribe to
 * the underlying's price and to every option key it was given. Broadcasts come back through
 * ProcessMessage. Spot messages update m_nSpotPrice. Option touchlines and OI messages for the
 * chosen expiry compute only the measure selected in the combo box, write it into that strike's
 * row and redraw through SetGraph. After the session end time, touchlines are also stored in a
 * snapshot table that is replayed whenever the selection changes. Closing the form raises the
 * delete events with the keys collected during subscription.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_NSE;
using TickerPlant_TPContributors;
using TickerPlant_NCX;
using ZedGraph;
namespace TickerPlant_UI
{
    /// <summary>
    /// This form collects data from the .dll and displays on the UI(Option chain,option greeks)
    /// </summary>
    public partial class CFrmOptionIVandGreeksChart : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// These display names do two jobs: they are the combo box items added in FillListComboBox,
        /// and they are the switch labels in the calculation methods and SetGraph. An item's text
        /// must equal its constant exactly, or nothing is computed or drawn for it.
        /// </summary>
        private const string LORVADEX_LIST_THETA             = "Theta";            
        private const string LORVADEX_LIST_GAMMA             = "Gamma";            
        private const string LORVADEX_LIST_DELTA             = "Delta";            
        private const string LORVADEX_LIST_IV_PERCENT        = "IV(%)";            
        private const string LORVADEX_LIST_RHO               = "Rho";              
        private const string LORVADEX_LIST_FRHO              = "F.Rho";            
        private const string LORVADEX_LIST_VEGA              = "Vega";             
        private const string LORVADEX_LIST_OI                = "OI";               
        private const string LORVADEX_LIST_CHGINOI           = "Chg In OI";        
        /// <summary>
        /// Instrument codes compared with m_strInstrument. They decide the subscription path in
        /// CreateBroadCastKey, the message type requested in CreateRequestForDataGridView, and
        /// whether F.Rho is offered in the combo box.
        /// </summary>
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT      = "OPTIDX";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT     = "OPTSTK";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT  = "OPTCUR";
        /// <summary>
        /// Name of the single value column in both the call table and the put table. It holds only
        /// the currently selected measure and is overwritten in place for each strike.
        /// </summary>
        private const string LORVADEX_OUTPUT_VALUE = "OutputValue";

        private DataSet m_objDataSet = new DataSet();
        private string m_strInstrument = "";
        private string m_strSymbol = "";
        private string m_strSymbolDesc = "";
        /// <summary>
        /// A '~'-joined list of the distinct raw strike values, built in the constructor.
        /// CreateTables splits it to create rows, and the combo handler splits it to find how many
        /// rows to reset.
        /// </summary>
        private string m_strStrikePrice = "";
        /// <summary>
        /// Option keys passed in by the caller. Each is a '|'-separated string whose fields 2 to 6
        /// are read, in that order, as FT code, instrument, expiry, strike and option type.
        /// </summary>
        private ArrayList m_strArrayKey = new ArrayList();
        private ArrayList m_strArrayStrikePrice = new ArrayList();
        private bool m_FirstTime;
        tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Expiry of the series on display. ProcessMessage ignores option messages with any other
        /// expiry date.
        /// </summary>
        private int m_nExpiry;
        private int m_nFTCode;
        private int m_nSegmentId;
        private string m_strSelectedGreeks = "";
        /// <summary>
        /// Per-strike tables for calls and puts. Each has a string primary key on "Strike Price"
        /// and one value column, and holds one row per strike, all added once in CreateTables.
        /// SetGraph plots column 0 against column 1.
        /// </summary>
        private DataTable l_objDataTableIVCall = new DataTable();
        private DataTable l_objDataTableIVPut = new DataTable();

        /// <summary>
        /// Previous-day open interest per raw (unscaled) strike value. The touchline handlers fill
        /// it from m_nPreviousOI, and the OI handlers read it to compute change in OI, so a strike
        /// has an entry only after its first touchline.
        /// </summary>
        public Hashtable m_objCallPreOIKeyValue = new Hashtable();
        public Hashtable m_objPUTPreOIKeyValue = new Hashtable();
        /// <summary>
        /// Spot price of the underlying in display units. ProcessMessage sets it from the equity
        /// last traded price, the index close or the forex close. Every calculation replaces it
        /// with m_nUnderlyingValue when that value is nonzero.
        /// </summary>
        public double m_nSpotPrice;
        /// <summary>
        /// Request list for the equity underlying's touchline. It is filled, handed to the
        /// subscribe event and cleared again within CreateBroadCastKey.
        /// </summary>
        private ArrayList l_objNSEEQTouchlineArrayList = new ArrayList();
        private tagInfoFeedNSEFAOProfileReq m_stInfoFeedNSEFAOProfileReq = new tagInfoFeedNSEFAOProfileReq();
        private tagInfoFeedNSEEQProfileReq l_stInfoFeedNSEEQProfileReq = new tagInfoFeedNSEEQProfileReq();
        /// <summary>
        /// Holds the equity underlying's delete key. FormClosing passes it to
        /// m_eventOptionchainEQDelcast.
        /// </summary>
        private ArrayList l_objNSEEQDeleteTouchlineArrayList = new ArrayList();
        /// <summary>
        /// Holds the index key built for OPTIDX when no underlying value was supplied. It is sent
        /// to m_eventOptionchainEQIndicesDelcast on load and again on close.
        /// </summary>
        private ArrayList l_objNSEFAODeleteFUTIDX = new ArrayList();
        /// <summary>
        /// Unique keys of every option subscribed by SendFAOBroadCast. FormClosing passes them to
        /// m_eventOptionchainDelcast.
        /// </summary>
        private ArrayList m_objNSEEQTouchlineDeleteBroadcastArrayList = new ArrayList();
        private ArrayList m_objNSEFAOTouchlineArrayList = new ArrayList();
        private ArrayList m_objNSEFAODeleteKeyArrayList = new ArrayList();
        /// <summary>
        /// Keyed by raw strike value. Only the keys matter: CreateTables scales them into the
        /// x-axis labels in array. The stored values stay 0.
        /// </summary>
        private Dictionary<double, double> m_dicCE = new Dictionary<double, double>();
        private Dictionary<double, double> m_dicPE = new Dictionary<double, double>();
        /// <summary>
        /// Maps each option's unique key to the total traded quantity last used for a calculation.
        /// ProcessMessage recomputes a touchline only when its traded quantity differs from the
        /// value held here.
        /// </summary>
        private Dictionary<string, double> m_dicOptionList = new Dictionary<string, double>();
        /// <summary>
        /// Rate inputs passed only on the NCX touchline path for IV, theta, gamma, delta and rho.
        /// The NSE and snapshot paths pass 0 for both.
        /// </summary>
        private double m_nInterestRate;
        private double m_nDividendYield;
        
        /// <summary>
        /// Post-session store of touchline fields, one row per option key ("sKey" is the primary
        /// key). OI fields are filled in later by the OI snapshot handlers, and every row is
        /// recalculated when the combo selection changes.
        /// </summary>
        private DataTable m_dtGreeksSnapShot = new DataTable();
        /// <summary>
        /// Session end time, held as object and cast to DateTime wherever it is used. Times after
        /// it switch message handling to the snapshot path.
        /// </summary>
        private object m_dtSessionEndTime;
        /// <summary>
        /// Settlement date as text. When nonempty, CalculateExpirationTime uses it in place of the
        /// expiry value.
        /// </summary>
        private string m_strCalenderDate = "";
        /// <summary>
        /// Underlying value supplied by the caller. When nonzero, it overrides m_nSpotPrice in
        /// every calculation, and on load it triggers the unsubscribe of the index key.
        /// </summary>
        private double m_nUnderlyingValue;
        /// <summary>
        /// When true, CreateBroadCastKey skips subscribing to the underlying and sends the option
        /// subscriptions at once, whatever the time.
        /// </summary>
        private bool m_bIsUnderlyingValue;
        /// <summary>
        /// X-axis text labels for SetGraph. CreateTables replaces this array with one sized to the
        /// number of strikes.
        /// </summary>
        string[] array = new string[30];

        /// <summary>
        /// Signatures of the requests this form raises. The subscriber receives the form, the FT
        /// code or key lists, and a subscribe-type flag telling it what to do.
        /// </summary>
        public delegate void DelOptionGreeksChartBcastEQIndex(CFrmOptionIVandGreeksChart form, string f_strSymbol, short f_nControlBCastType);
        public delegate void DelOptionGreeksChartEQTouchlinedata(ArrayList f_objNSEEQTouchlineProfileData, short f_nControlBCastType, CFrmOptionIVandGreeksChart form, int f_nFTCode, byte[] l_btSeries, byte f_btMarketType);
        public delegate void DelOptionchainBcast(ArrayList f_objNSEFAOTouchlineProfileData, short f_nControlBCastType);
        public delegate void DelOptionchainBcastEQIndex(CIndicesSegment f_objIndicesSegment, short f_nControlBCastType);
        public delegate void DelOptionchainTouchlinedata(CFrmOptionIVandGreeksChart form, int f_nFTCode, byte[] l_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType);
        public delegate void OptionChainBcastNSECUR(ArrayList f_objNCXFAOTouchlineProfileData, short f_nControlBCastType);
        public delegate void OptionChainBcastNSECURTouchlineData(CFrmOptionIVandGreeksChart form, int f_nFTCode, byte[] l_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType);
        public delegate void OptionGreeksChartTPForexSpot(CFrmOptionIVandGreeksChart form, int f_nFTCode);

        /// <summary>
        /// Each event is raised only after a null check, so a request is silently skipped when no
        /// handler is attached.
        /// </summary>
        public event DelOptionchainBcastEQIndex m_eventOptionchainBcastEQIndex;
        public event DelOptionGreeksChartBcastEQIndex m_eventOptionGreeksChartBcastEQIndex;
        public event DelOptionGreeksChartEQTouchlinedata m_eventOptionGreeksChartEQTouchlineData;
        public event DelOptionchainBcast m_eventOptionchainBcast;
        public event DelOptionchainBcast m_eventOptionchainDelcast;
        public event DelOptionchainBcast m_eventOptionchainEQBcast;
        public event DelOptionchainBcast m_eventOptionchainEQDelcast;
        public event DelOptionchainBcast m_eventOptionchainEQIndicesDelcast;
        public event DelOptionchainTouchlinedata m_eventOptionchaintouchlineData;
        public event OptionChainBcastNSECURTouchlineData m_eventOptionChainNSECURTouchlineData;
        public event OptionChainBcastNSECUR m_eventNCXOptionGreeksChartBcast;
        public event OptionChainBcastNSECUR m_eventOptionChainDelBcastNSECUR;
        public event OptionChainBcastNSECUR m_eventOptionChainDelBcastNSECURFUT;
        public event OptionGreeksChartTPForexSpot m_eventOptionGreeksChartTPForexSpot;

        /// <summary>
        /// NCX counterparts of the NSE lists. They hold the request list and the option and forex
        /// delete keys, all raised on close.
        /// </summary>
        private ArrayList m_objNCXFAOTouchlineArrayList = new ArrayList();
        private ArrayList m_objNCXFUTUREDelKeyArraylist = new ArrayList();
        private tagInfoFeedNCXFAOProfileReq m_stInfoFeedNCXFAOProfileReq = new tagInfoFeedNCXFAOProfileReq();
        private ArrayList m_objNCXFAODeleteKeyArrayList = new ArrayList();
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="f_strArrayKey"></param>
        /// <param name="f_strArrayStrikePrice"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_strInstrument"></param>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_strSymbolDesc"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_sCalenderDate"></param>
        /// <param name="f_objSessionEndTime"></param>
        /// <param name="f_nUnderlyingValue"></param>
        /// <param name="f_bIsUnderlyingValue"></param>
        /// <param name="f_nInterestRate"></param>
        /// <param name="f_nDividendYield"></param>
        public CFrmOptionIVandGreeksChart(ArrayList f_strArrayKey,ArrayList f_strArrayStrikePrice,int f_nExpiryDate,string f_strInstrument,string f_strSymbol,string f_strSymbolDesc,int f_nFTCode,int f_nSegmentId,
            string f_sCalenderDate,object f_objSessionEndTime,double f_nUnderlyingValue,bool f_bIsUnderlyingValue,double f_nInterestRate,double f_nDividendYield)
        {
            // Controls must exist before any field work, because InitializeComponent wires the
            // Load and SelectedIndexChanged handlers that read these fields.
            InitializeComponent();
            m_strArrayKey = f_strArrayKey;
            m_strInstrument = f_strInstrument;
            m_nExpiry = f_nExpiryDate;
            m_strSymbol = f_strSymbol;
            m_strSymbolDesc = f_strSymbolDesc;
            m_nFTCode = f_nFTCode;
            m_strArrayStrikePrice = f_strArrayStrikePrice;
            m_nSegmentId = f_nSegmentId;
            m_strCalenderDate = f_sCalenderDate;
            m_dtSessionEndTime = f_objSessionEndTime;
            m_nUnderlyingValue = f_nUnderlyingValue;
            m_bIsUnderlyingValue = f_bIsUnderlyingValue;
            m_nInterestRate = f_nInterestRate;
            m_nDividendYield = f_nDividendYield;
            // Builds m_strStrikePrice from the strike list. A value is appended only when its text
            // does not already occur anywhere in the string built so far. Example: 1500000,
            // 1550000, 1500000 gives "1500000~1550000~"; a later value such as 5000 would also be
            // skipped once 15000 is present.
            for (int i = 0; i < m_strArrayStrikePrice.Count; i++)
            {
                if (!m_strStrikePrice.Contains(Convert.ToString(m_strArrayStrikePrice[i])))
                {
                    m_strStrikePrice = (m_strStrikePrice + Convert.ToString(m_strArrayStrikePrice[i]) + '~');
                }
            }
            // Drops the trailing separator. An empty strike list leaves an empty string, which
            // CreateTables later splits into a single empty element.
            m_strStrikePrice = m_strStrikePrice.TrimEnd('~');
            
        }
        /// <summary>
        /// Create tables
        /// </summary>
        private void CreateTables()
        {
            //Create data table
            l_objDataTableIVCall.Columns.Add("Strike Price", typeof(string));            
            l_objDataTableIVCall.Columns.Add(LORVADEX_OUTPUT_VALUE + "", typeof(string));

            l_objDataTableIVPut.Columns.Add("Strike Price", typeof(string));            
            l_objDataTableIVPut.Columns.Add(LORVADEX_OUTPUT_VALUE + "", typeof(string));

            // Commits the new columns before the primary keys are set on them.
            l_objDataTableIVCall.AcceptChanges();
            l_objDataTableIVPut.AcceptChanges();
            // With strike text as the primary key, adding a second row with the same scaled strike
            // throws a ConstraintException. Nothing in CreateTables catches it.
            l_objDataTableIVCall.PrimaryKey = new DataColumn[] { l_objDataTableIVCall.Columns["Strike Price"] };
            l_objDataTableIVPut.PrimaryKey = new DataColumn[] { l_objDataTableIVPut.Columns["Strike Price"] };
            string[] l_SplitStrikePriceArray = m_strStrikePrice.Split('~');

            //Insert Strike Price
            for (int i = 0; i < l_SplitStrikePriceArray.Length; i++)
            {
                // Raw strikes are scaled to display units by segment: /100 for NSE F&O, /10000 for
                // NCX. Any other segment leaves 0. Examples: 1550000 becomes 15500; 825000 becomes
                // 82.5.
                double l_dFakeStrikePrice = 0;
                if (m_nSegmentId == (int)INFOFEED_SEGMENTS.INFOFEED_SEGMENTID_NSEFAO)
                {
                    l_dFakeStrikePrice = Convert.ToDouble(l_SplitStrikePriceArray[i]) / 100;
                }
                else if (m_nSegmentId == (int)INFOFEED_SEGMENTS.INFOFEED_SEGMENTID_NCX)
                {
                    l_dFakeStrikePrice = Convert.ToDouble(l_SplitStrikePriceArray[i]) / 10000;
                }

                DataRow l_objDataRowPE = l_objDataTableIVPut.NewRow();
                // The strike is stored as default double text. SelectCEDataRow and SelectPEDataRow
                // later match rows by comparing against this text.
                l_objDataRowPE["Strike Price"] = l_dFakeStrikePrice + "";                
                l_objDataTableIVPut.Rows.Add(l_objDataRowPE);
                // Indexing Rows[i] picks the row just added only because the table starts empty
                // and gains exactly one row per loop pass.
                l_objDataTableIVPut.Rows[i][LORVADEX_OUTPUT_VALUE] = 0;

                DataRow l_objDataRowCE = l_objDataTableIVCall.NewRow();
                l_objDataRowCE["Strike Price"] = l_dFakeStrikePrice + "";                
                l_objDataTableIVCall.Rows.Add(l_objDataRowCE);
                l_objDataTableIVCall.Rows[i][LORVADEX_OUTPUT_VALUE] = 0;

                // The dictionaries are keyed by the raw value, so their keys are scaled again
                // below to build the labels.
                if (!m_dicCE.ContainsKey(l_dFakeStrikePrice))
                    m_dicCE.Add(Convert.ToDouble(l_SplitStrikePriceArray[i]), 0);
                if (!m_dicPE.ContainsKey(l_dFakeStrikePrice))
                    m_dicPE.Add(Convert.ToDouble(l_SplitStrikePriceArray[i]), 0);
                // The label array is rebuilt on every pass. The final pass leaves one label per
                // key, in insertion order. Example: NSE keys 1500000 and 1550000 give labels
                // "15000" and "15500".
                ArrayList arrayList = new ArrayList();
                array = new string[m_dicCE.Count];
                foreach (double strikePrice in m_dicCE.Keys)
                {
                    double l_nStrikeKey = strikePrice;
                    double d_num = 0;
                    if (m_nSegmentId == (int)INFOFEED_SEGMENTS.INFOFEED_SEGMENTID_NSEFAO)
                    {
                        d_num = l_nStrikeKey / 100;
                    }
                    else if (m_nSegmentId == (int)INFOFEED_SEGMENTS.INFOFEED_SEGMENTID_NCX)
                    {
                        d_num = l_nStrikeKey / 10000;
                    }
                    arrayList.Add(d_num);
                }
                for (int j = 0; j < arrayList.Count; j++)
                {
                    array[j] = arrayList.ToArray().GetValue(j).ToString();
                }


            }

            // Each column is added only when absent, so a repeated call does not throw on
            // duplicate column names.
            if (!m_dtGreeksSnapShot.Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                m_dtGreeksSnapShot.Columns.Add(TERMINAL_COLUMN_NSTRIKE_PRICE);
            if (!m_dtGreeksSnapShot.Columns.Contains(TERMINAL_COLUMN_NCLOSING_PRICE))
                m_dtGreeksSnapShot.Columns.Add(TERMINAL_COLUMN_NCLOSING_PRICE);            
            if (!m_dtGreeksSnapShot.Columns.Contains("sOptionType"))
                m_dtGreeksSnapShot.Columns.Add("sOptionType");
            if (!m_dtGreeksSnapShot.Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                m_dtGreeksSnapShot.Columns.Add(TERMINAL_COLUMN_NMSG_TIME_STAMP);            
            if (!m_dtGreeksSnapShot.Columns.Contains("nTotalTradedQty"))
                m_dtGreeksSnapShot.Columns.Add("nTotalTradedQty");
            if (!m_dtGreeksSnapShot.Columns.Contains("nOI"))
                m_dtGreeksSnapShot.Columns.Add("nOI");
            if (!m_dtGreeksSnapShot.Columns.Contains("nPrevOI"))
                m_dtGreeksSnapShot.Columns.Add("nPrevOI");
            if (!m_dtGreeksSnapShot.Columns.Contains("nChgInOI"))
                m_dtGreeksSnapShot.Columns.Add("nChgInOI");            
            if (!m_dtGreeksSnapShot.Columns.Contains("sKey"))
                m_dtGreeksSnapShot.Columns.Add("sKey");

            // Keying the snapshot by option key means a second row for the same key throws a
            // ConstraintException. The store methods swallow it, so only the first post-session
            // touchline per option is kept.
            m_dtGreeksSnapShot.PrimaryKey = new DataColumn[] { m_dtGreeksSnapShot.Columns["sKey"] };            
        }

       
        /// <summary>
        /// Returns the class name as text, the same string GetWindowName gives.
        /// </summary>
        public static string GetOptionGreekChartString()
        {
            return "CFrmOptionIVandGreeksChart";
        }

        /// <summary>
        /// No need to implement in this version.
        /// All this functionality is developed and implemented in
        /// respective UI code itself.
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
        }
        /// <summary>
        /// Function called on form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmOptionIVandGreeksChart_Load(object sender, EventArgs e)
        {
            // Order matters. Setting SelectedIndex inside FillListComboBox fires
            // SelectedIndexChanged before CreateTables has run, and that handler's column checks
            // skip the tables while they still have no columns.
            FillListComboBox();
            // Tables and axis labels must exist before any subscription, because incoming messages
            // look up strike rows at once.
            CreateTables();
            // Raises the underlying and option subscriptions and collects the keys used to delete
            // them later.
            CreateBroadCastKey();
            // When the caller supplied an underlying value and an index key was collected, that
            // index subscription is dropped immediately.
            if (m_nUnderlyingValue != 0 && l_objNSEFAODeleteFUTIDX.Count != 0)
            {
                if (m_eventOptionchainEQIndicesDelcast != null)
                {
                    m_eventOptionchainEQIndicesDelcast(l_objNSEFAODeleteFUTIDX, (short)INFOFEED_BOARDCAST_SUBSCRIBE_TYPE.INFOFEED_BOARDCAST_UNSUBSCRIBE);
                }
            }
            // Requests initial data for each option last, once subscriptions are in place and
            // m_dicOptionList can be seeded.
            CreateRequestForDataGridView();
        }
        /// <summary>
        /// Click function of Apply button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Function required to poll data from InfoFeedSimulator 
        /// </summary>
        public override void ProcessFunctionAsync()
        {
        }
        /// <summary>
        /// Function which will be executed on call back from main thread
        /// </summary>
        public override void CallBackOnMainThread()
        {

        }
        /// <summary>
        /// Create broadcast key
        /// </summary>
        private void CreateBroadCastKey()
        {
            try
            {
                string l_strSecurityKey = "";
                // Starts each call with a fresh request object for the NSE option fields.
                m_stInfoFeedNSEFAOProfileReq = new tagInfoFeedNSEFAOProfileReq();
                if (m_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT
                    || m_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                {
                    if (m_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT)
                    {
                        // Subscribing to the index is needed only when no underlying value was
                        // supplied, since that value would replace the spot price anyway.
                        if (!m_bIsUnderlyingValue)
                        {
                            // The list is cleared here and again below, so it ends up holding only
                            // this call's index key.
                            l_objNSEFAODeleteFUTIDX.Clear();
                            CIndicesSegment l_objIndicesSegment = new CIndicesSegment();
                            l_objIndicesSegment.m_nFTCode = m_nFTCode;
                            l_objIndicesSegment.m_nSegmentId = m_nSegmentId;
                            l_objIndicesSegment.m_nInstrumentType = (int)(INFOFEED_INSTRUMENTTYPE.INFOFEED_INSTRUMENTTYPE_FUTIDX);
                            l_objIndicesSegment.m_nNoOfRecords = 1;
                            int l_nMsgCode = (int)(INFOFEED_MESSAGES.INFOFEED_MESSAGE_CODE_TOUCHLINE);
                            l_objNSEFAODeleteFUTIDX.Clear();
                            string l_strSymbol = "";
                            // Maps the symbol to the index name sent in the subscribe request.
                            // Symbols other than these two send an empty name.
                            if (m_strSymbol.Trim().ToUpper() == "BANKNIFTY")
                            {
                                l_strSymbol = "NIFTY BANK";
                            }
                            else if (m_strSymbol.Trim().ToUpper() == "NIFTY")
                            {
                                l_strSymbol = "NIFTY 50";

                            }
                            if (m_eventOptionGreeksChartBcastEQIndex != null)
                            {
                                m_eventOptionGreeksChartBcastEQIndex(this, l_strSymbol, (short)(INFOFEED_BOARDCAST_SUBSCRIBE_TYPE.INFOFEED_BOARDCAST_SUBSCRIBE));
                            }
                            // CreateKeyDelFUTIDXcast always returns 0, so the key from segment id,
                            // touchline message code and FT code is always added.
                            if (-1 == CreateKeyDelFUTIDXcast(m_nSegmentId, l_nMsgCode, m_nFTCode, ref l_strSecurityKey))
                            {
                                return;
                            }
                            l_objNSEFAODeleteFUTIDX.Add(l_strSecurityKey);
                        }
                    }
                    else if (m_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                    {
                        if (!m_bIsUnderlyingValue)
                        {
                            // Equity touchline request for the underlying stock, with market type
                            // N and series "EQ".
                            l_stInfoFeedNSEEQProfileReq = new tagInfoFeedNSEEQProfileReq();
                            l_stInfoFeedNSEEQProfileReq.FTCode = m_nFTCode;
                            l_stInfoFeedNSEEQProfileReq.MarketType = (byte)INFOFEED_MARKETTYPES.INFOFEED_MARKETTYPE_N;
                            l_stInfoFeedNSEEQProfileReq.Series = new byte[3];
                            // GetBytes returns a new two-byte array, replacing the three-byte
                            // array allocated on the line above.
                            l_stInfoFeedNSEEQProfileReq.Series = Encoding.ASCII.GetBytes("EQ");
                            l_objNSEEQTouchlineArrayList.Add(l_stInfoFeedNSEEQProfileReq);
                            l_objNSEEQDeleteTouchlineArrayList.Clear();
                            if (m_eventOptionGreeksChartEQTouchlineData != null)
                            {
                                m_eventOptionGreeksChartEQTouchlineData(l_objNSEEQTouchlineArrayList, (short)(INFOFEED_BOARDCAST_SUBSCRIBE_TYPE.INFOFEED_BOARDCAST_SUBSCRIBE), this, m_nFTCode, l_stInfoFeedNSEEQProfileReq.Series, l_stInfoFeedNSEEQProfileReq.MarketType);
                            }
                            // The delete key for the equity touchline is built from segment,
                            // touchline instrument type and FT code, with "EQ" and "N" appended.
                            if (-1 == CreateKeyDelcast(m_nSegmentId, (int)(INFOFEED_INSTRUMENTTYPE.INFOFEED_INSTRUMENTTYPE_TOUCHLINE), m_nFTCode, ref l_strSecurityKey))
                            {
                                return;
                            }
                            l_objNSEEQDeleteTouchlineArrayList.Add(l_strSecurityKey);
                            // The request list is only needed for the event call, so it is emptied
                            // afterwards.
                            l_objNSEEQTouchlineArrayList.Clear();
                        }
                    }

                    // With an underlying value supplied, option subscriptions go out at once.
                    // Otherwise they are sent only before the session end time.
                    if (m_bIsUnderlyingValue)
                    {
                        SendFAOBroadCast();
                    }
                    else
                    {
                        // Rebuilds the session end time with seconds dropped, then round-trips it
                        // through text in the current culture. Example: 15:30:45 becomes 15:30:00.
                        DateTime l_dtSessionEndTimeFormat = new DateTime(((DateTime)m_dtSessionEndTime).Year, ((DateTime)m_dtSessionEndTime).Month, ((DateTime)m_dtSessionEndTime).Day, ((DateTime)m_dtSessionEndTime).Hour, ((DateTime)m_dtSessionEndTime).Minute, 0);
                        DateTime l_dtSessionEndTimeFormatOne = Convert.ToDateTime(l_dtSessionEndTimeFormat.ToString());
                        //We should not process messages outside the trading hours - in historical playbacks when sending data outside market hours
                        if (DateTime.Compare(DateTime.Now, l_dtSessionEndTimeFormatOne) < 0)
                            SendFAOBroadCast();
                    }
                }
                else if (m_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT)
                {
                    // NCX currency options take their spot from the forex contributor feed instead
                    // of an equity or index touchline.
                    m_objNCXFUTUREDelKeyArraylist.Clear();
                    string l_strKey = "";
                    int l_nMsgCode = (int)(INFOFEED_MESSAGES.INFOFEED_MESSAGE_CODE_TOUCHLINE);
                    ArrayList l_objNCXFresKeys = new ArrayList();
                    // The forex symbol bytes go into the key passed to
                    // CTPContributorSpotTouchlineDetail.CreateKey.
                    string l_strTikerSymbol = "USDINRCOMP";
                    byte[] LorvaDex_contributors_FOREX_Symbol = new byte[41];
                    LorvaDex_contributors_FOREX_Symbol = Encoding.ASCII.GetBytes(l_strTikerSymbol);
                    if (m_eventOptionGreeksChartTPForexSpot != null)
                    {
                        m_eventOptionGreeksChartTPForexSpot(this, m_nFTCode);
                    }
                    m_objNCXFUTUREDelKeyArraylist.Clear();
                    // If the forex key cannot be built, the method returns before any option
                    // subscription is sent.
                    if (-1 == CTPContributorSpotTouchlineDetail.CreateKey((int)INFOFEED_CONTRIBUTORS_SEGMENT_ID.INFOFEED_CONTRIBUTORS_SEGMENT_ID_TP_CONTRIBUTORS_FOREX, l_nMsgCode, m_nFTCode, LorvaDex_contributors_FOREX_Symbol, ref l_strKey))
                    {
                        return;
                    }
                    m_objNCXFUTUREDelKeyArraylist.Add(l_strKey);
                    // NCX option subscriptions are sent whatever the session time.
                    SendNCXFAOBroadCast();
                }
            }
            catch (Exception exp)
            {
                // Any exception is logged and ends the method, so the remaining subscriptions for
                // that call are not sent.
                CErrorLog.WriteLog("CFrmOptionIVandGreeksChart", "CreateBroadCastKey()", exp.Message, (short)LORVADEX_SEVERITY.VIOLATION);
            }
        }
        /// <summary>
        /// Sends NCX FAO broad cast request
        /// </summary>
        private void SendNCXFAOBroadCast()
        {
            // Nothing is subscribed when no option keys were supplied.
            if (m_strArrayKey.Count > 0)
            {
                m_objNCXFAOTouchlineArrayList.Clear();
                for (int i = 0; i < m_strArrayKey.Count; i++)
                {
                    // Fields 2 to 6 of the key supply FT code, instrument, expiry, strike and
                    // option type for the request.
                    string[] l_strSaperateKey = m_strArrayKey[i].ToString().Split('|');
                    m_stInfoFeedNCXFAOProfileReq.FTCode = Convert.ToInt32(l_strSaperateKey[2]);
                    m_stInfoFeedNCXFAOProfileReq.MarketType = Convert.ToByte(INFOFEED_MARKETTYPES.INFOFEED_MARKETTYPE_N);
                    m_stInfoFeedNCXFAOProfileReq.ExpiryDate = Convert.ToInt32(l_strSaperateKey[4]);
                    m_stInfoFeedNCXFAOProfileReq.StrikePrice = Convert.ToInt32(l_strSaperateKey[5]);
                    m_stInfoFeedNCXFAOProfileReq.Instrument = new byte[7];
                    m_stInfoFeedNCXFAOProfileReq.OptionType = new byte[3];
                    m_stInfoFeedNCXFAOProfileReq.OptionType = Encoding.ASCII.GetBytes(l_strSaperateKey[6]);
                    m_stInfoFeedNCXFAOProfileReq.Instrument = Encoding.ASCII.GetBytes(l_strSaperateKey[3]);
                    m_objNCXFAOTouchlineArrayList.Add(m_stInfoFeedNCXFAOProfileReq);
                    string l_strKey = "";
                    // Key creation failure returns at once. The subscribe event is then never
                    // raised, though keys built so far stay in the delete list.
                    if (-1 == CNCXFAOTouchlineDetail.CreateKey((int)(INFOFEED_SEGMENTS.INFOFEED_SEGMENTID_NCX), (int)(INFOFEED_INSTRUMENTTYPE.INFOFEED_INSTRUMENTTYPE_OPTCUR), m_stInfoFeedNCXFAOProfileReq.FTCode, m_stInfoFeedNCXFAOProfileReq.Instrument, m_stInfoFeedNCXFAOProfileReq.ExpiryDate, m_stInfoFeedNCXFAOProfileReq.StrikePrice, m_stInfoFeedNCXFAOProfileReq.OptionType, ref l_strKey))
                    {
                        return;
                    }
                    m_objNCXFAODeleteKeyArrayList.Add(l_strKey);
                }
                // All collected requests go out in one subscribe event.
                if (m_eventNCXOptionGreeksChartBcast != null)
                {
                    m_eventNCXOptionGreeksChartBcast(m_objNCXFAOTouchlineArrayList, (short)(INFOFEED_BOARDCAST_SUBSCRIBE_TYPE.INFOFEED_BOARDCAST_SUBSCRIBE));
                }
            }
        }
        /// <summary>
        /// Sends FAO broadcast request
        /// </summary>
        private void SendFAOBroadCast()
        {
            // Same shape as the NCX version, but for NSE F&O options.
            if (m_strArrayKey.Count > 0)
            {
                m_objNSEFAOTouchlineArrayList.Clear();
                for (int i = 0; i < m_strArrayKey.Count; i++)
                {
                    string[] l_strSaperateKey = m_strArrayKey[i].ToString().Split('|');
                    m_stInfoFeedNSEFAOProfileReq.FTCode = Convert.ToInt32(l_strSaperateKey[2]);
                    m_stInfoFeedNSEFAOProfileReq.MarketType = Convert.ToByte(INFOFEED_MARKETTYPES.INFOFEED_MARKETTYPE_N);
                    m_stInfoFeedNSEFAOProfileReq.ExpiryDate = Convert.ToInt32(l_strSaperateKey[4]);
                    m_stInfoFeedNSEFAOProfileReq.StrikePrice = Convert.ToInt32(l_strSaperateKey[5]);
                    m_stInfoFeedNSEFAOProfileReq.Instrument = new byte[7];
                    m_stInfoFeedNSEFAOProfileReq.OptionType = new byte[3];
                    m_stInfoFeedNSEFAOProfileReq.OptionType = Encoding.ASCII.GetBytes(l_strSaperateKey[6]);
                    m_stInfoFeedNSEFAOProfileReq.Instrument = Encoding.ASCII.GetBytes(l_strSaperateKey[3]);
                    m_objNSEFAOTouchlineArrayList.Add(m_stInfoFeedNSEFAOProfileReq);

                    string l_strKey = "";
                    // The return value is not checked. Every key uses the OPTIDX instrument type,
                    // the same type ProcessMessage matches under the NSE F&O segment.
                    CNSEFAOTouchlineDetail.CreateKey((int)(INFOFEED_SEGMENTS.INFOFEED_SEGMENTID_NSEFAO), (int)(INFOFEED_INSTRUMENTTYPE.INFOFEED_INSTRUMENTTYPE_OPTIDX), m_stInfoFeedNSEFAOProfileReq.FTCode, m_stInfoFeedNSEFAOProfileReq.Instrument, m_stInfoFeedNSEFAOProfileReq.ExpiryDate, m_stInfoFeedNSEFAOProfileReq.StrikePrice, m_stInfoFeedNSEFAOProfileReq.OptionType, ref l_strKey);
                    // Collects the option keys that FormClosing passes to
                    // m_eventOptionchainDelcast.
                    m_objNSEEQTouchlineDeleteBroadcastArrayList.Add(l_strKey);
                }
                if (m_eventOptionchainBcast != null)
                {
                    m_eventOptionchainBcast(m_objNSEFAOTouchlineArrayList, (short)(INFOFEED_BOARDCAST_SUBSCRIBE_TYPE.INFOFEED_BOARDCAST_SUBSCRIBE));
                }
            }
        }
        //Creates required request
        public void CreateRequestForDataGridView()
        {
            try
            {
                int l_nFTCode;
                int l_nStrikePrice;
                int l_nExpiryDate;                
                byte[] l_btOptionType;
                byte[] l_btInstrument;
                int l_nMessageType = 0;
                // For each key it picks a message type, builds the unique key, seeds
                // m_dicOptionList and raises a per-option data request.
                if (m_strArrayKey.Count > 0)
                {
                    for (int i = 0; i < m_strArrayKey.Count; i++)
                    {
                        string[] l_strSaperateKey = m_strArrayKey[i].ToString().Split('|');
                        l_nFTCode = Convert.ToInt32(l_strSaperateKey[2]);
                        l_btInstrument = new byte[7];
                        l_btOptionType = new byte[3];
                        l_btOptionType = Encoding.ASCII.GetBytes(l_strSaperateKey[6]);                                               
                        l_btInstrument = Encoding.ASCII.GetBytes(l_strSaperateKey[3]);
                        l_nStrikePrice = Convert.ToInt32(l_strSaperateKey[5]);
                        l_nExpiryDate = Convert.ToInt32(l_strSaperateKey[4]);
                        // OPTIDX requests open interest. OPTSTK and OPTCUR request touchlines. Any
                        // other instrument leaves the type at 0.
                        if (m_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT)
                        {
                            l_nMessageType = (int)(INFOFEED_MESSAGES.INFOFEED_MESSAGE_CODE_OPENINTEREST);
                        }
                        if (m_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT || m_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT)
                        {
                            l_nMessageType = (int)(INFOFEED_MESSAGES.INFOFEED_MESSAGE_CODE_TOUCHLINE);
                        }
                        string l_strUniqueIDKey = "";
                        // The unique key must be built the same way ProcessMessage builds it, or
                        // the traded-quantity gate never finds the option.
                        if (m_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT)
                        {
                            CNCXFAOTouchlineDetail.CreateKey((int)(INFOFEED_SEGMENTS.INFOFEED_SEGMENTID_NCX), ((int)INFOFEED_INSTRUMENTTYPE.INFOFEED_INSTRUMENTTYPE_OPTCUR), l_nFTCode, l_btInstrument, l_nExpiryDate, l_nStrikePrice, l_btOptionType, ref l_strUniqueIDKey);
                        }
                        else
                        {
                            CNSEFAOTouchlineDetail.CreateKey((int)(INFOFEED_SEGMENTS.INFOFEED_SEGMENTID_NSEFAO), ((int)INFOFEED_INSTRUMENTTYPE.INFOFEED_INSTRUMENTTYPE_OPTIDX), l_nFTCode, l_btInstrument, l_nExpiryDate, l_nStrikePrice, l_btOptionType, ref l_strUniqueIDKey);
                        }
                        // Seeds the traded quantity with 0, so the first touchline carrying a
                        // nonzero quantity passes the gate in ProcessMessage.
                        if (!m_dicOptionList.ContainsKey(l_strUniqueIDKey))
                            m_dicOptionList.Add(l_strUniqueIDKey, 0);
                        // NCX requests go through the currency event. All others go through the
                        // NSE F&O event.
                        if (m_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT)
                        {
                            if (m_eventOptionChainNSECURTouchlineData != null)
                            {
                                m_eventOptionChainNSECURTouchlineData(this, l_nFTCode, l_btInstrument, l_nExpiryDate, l_nStrikePrice, l_btOptionType, l_nMessageType);
                            }
                        }
                        else
                        {
                            if (m_eventOptionchaintouchlineData != null)
                            {
                                m_eventOptionchaintouchlineData(this, l_nFTCode, l_btInstrument, l_nExpiryDate, l_nStrikePrice, l_btOptionType, l_nMessageType);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Processes an incoming broadcast message
        /// </summary>
        /// <returns>0/-1</returns>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
        {
            try
            {
                // Dispatch is by segment, then instrument type, then message code. Unmatched
                // combinations fall through to return 0.
                int l_nSegmentId = f_objGeneralMessage.GetSegmentId();
                int l_nInstrumentType = f_objGeneralMessage.GetInstrumentType();
                int l_nMsgCode = f_objGeneralMessage.GetMsgCode();
                // This is the underlying's FT code from the constructor, compared with the FT code
                // of spot messages.
                int l_nFTCode = m_nFTCode;
                switch (l_nSegmentId)
                {
                    case (int)INFOFEED_SEGMENTS.INFOFEED_SEGMENTID_NSEFAO:
                        switch (l_nInstrumentType)
                        {
                            case (int)INFOFEED_INSTRUMENTTYPE.INFOFEED_INSTRUMENTTYPE_OPTIDX:
                                switch (l_nMsgCode)
                                {
                                    case (int)INFOFEED_MESSAGES.INFOFEED_MESSAGE_CODE_OPENINTEREST:
                                        {
                                            #region OpenInterset
                                            string l_strUniqueID = "";
                                            
                                            //variable to hold OpenInterest
                                            CTickerPlantNSEFAOOpenInterestInfo l_objOpenInterest = (CTickerPlantNSEFAOOpenInterestInfo)f_objGeneralMessage;
                                            
                                            // A key failure returns -1. It is the only failure the
                                            // caller can see, because exceptions return 0.
                                            if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_objOpenInterest.m_objTickerPlantMsgHeader.m_nSegmentId, l_objOpenInterest.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objOpenInterest.m_nFTCode, l_objOpenInterest.m_btInstrument, l_objOpenInterest.m_nExpiryDate, l_objOpenInterest.m_nStrikePrice, l_objOpenInterest.m_btOptionType, ref l_strUniqueID))
                                            {
                                                return -1;
                                            }
                                            {
                                                // OI for the displayed expiry updates the OI or
                                                // change-in-OI cell at once.
                                                if (m_nExpiry == l_objOpenInterest.m_nExpiryDate)
                                                    CalculateOptionIVGreeksOI(f_objGeneralMessage, l_strUniqueID);
                                            }
                                            {
                                                // After the session end time, the OI is also written
                                                // into the option's snapshot row so a later replay
                                                // can show it.
                                                DateTime l_dtSessionEndTimeFormat = new DateTime(((DateTime)m_dtSessionEndTime).Year, ((DateTime)m_dtSessionEndTime).Month, ((DateTime)m_dtSessionEndTime).Day, ((DateTime)m_dtSessionEndTime).Hour, ((DateTime)m_dtSessionEndTime).Minute, 0);
                                                DateTime l_dtSessionEndTimeFormatOne = Convert.ToDateTime(l_dtSessionEndTimeFormat.ToString());
                                                if (DateTime.Compare(DateTime.Now, l_dtSessionEndTimeFormatOne) > 0)
                                                    GetOIFromSnapShot(f_objGeneralMessage, l_strUniqueID);
                                            }
                                            #endregion
                                        }
                                        break;
                                    case (int)INFOFEED_MESSAGES.INFOFEED_MESSAGE_CODE_TOUCHLINE:
                                        {
                                            #region Touchline
                                            CMarketWatchDataInfo l_data = new CMarketWatchDataInfo();
                                            CTickerPlantNSEFAOTouchline l_objOptionChain = (CTickerPlantNSEFAOTouchline)f_objGeneralMessage;
                                            string l_strUniqueID = "";                                            
                                            
                                            {
                                                if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_objOptionChain.m_objTickerPlantMsgHeader.m_nSegmentId, l_objOptionChain.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objOptionChain.m_nFTCode, l_objOptionChain.m_btInstrument, l_objOptionChain.m_nExpiryDate, l_objOptionChain.m_nStrikePrice, l_objOptionChain.m_btOptionType, ref l_strUniqueID))
                                                {
                                                    return -1;
                                                }
                                            }

                                            // Keys ending in "XX" are skipped, as are touchlines
                                            // for other expiries.
                                            if (!l_strUniqueID.EndsWith("XX") && l_objOptionChain.m_nExpiryDate == m_nExpiry)
                                            {
                                                m_nExpiry = l_objOptionChain.m_nExpiryDate;
                                                double l_nPreviousLastTradedVolume = 0;
                                                // TryGetValue leaves 0 for keys not seeded by
                                                // CreateRequestForDataGridView.
                                                m_dicOptionList.TryGetValue(l_strUniqueID, out l_nPreviousLastTradedVolume);

                                                // Recalculates only when traded quantity changed
                                                // since the last calculation and a session end time
                                                // exists. Example: stored 1200 and incoming 1200 is
                                                // skipped; incoming 1350 is processed, and
                                                // CalculateOptionIVGreeks then stores 1350.
                                                if (l_nPreviousLastTradedVolume != Convert.ToDouble(l_objOptionChain.m_nTotalTradedQty) && m_dtSessionEndTime != null)
                                                {
                                                    // The calculation runs before storing, so the live
                                                    // chart updates even after the session end time.
                                                    CalculateOptionIVGreeks(f_objGeneralMessage, l_strUniqueID);
                                                    DateTime l_dtSessionEndTimeFormat = new DateTime(((DateTime)m_dtSessionEndTime).Year, ((DateTime)m_dtSessionEndTime).Month, ((DateTime)m_dtSessionEndTime).Day, ((DateTime)m_dtSessionEndTime).Hour, ((DateTime)m_dtSessionEndTime).Minute, 0);
                                                    DateTime l_dtSessionEndTimeFormatOne = Convert.ToDateTime(l_dtSessionEndTimeFormat.ToString());
                                                    if (DateTime.Compare(DateTime.Now, l_dtSessionEndTimeFormatOne) > 0)
                                                        StoreOptionIVGreeksSnapShot(f_objGeneralMessage, l_strUniqueID);
                                                }
                                            }
                                            #endregion
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            // Equity and index spot messages arrive under the NSE F&O segment with
                            // the touchline instrument type and are handled here.
                            case (int)INFOFEED_INSTRUMENTTYPE.INFOFEED_INSTRUMENTTYPE_TOUCHLINE:
                                switch (l_nMsgCode)
                                {
                                    case (int)INFOFEED_MESSAGES.INFOFEED_MESSAGE_CODE_TOUCHLINE:
                                        {
                                            #region EQ Touchline
                                            CMarketWatchDataInfo l_data = new CMarketWatchDataInfo();
                                            CTickerPlantNSEEQTouchline l_objOptionChain = (CTickerPlantNSEEQTouchline)f_objGeneralMessage;
                                            // Only the underlying's own FT code with a nonzero
                                            // price updates the spot.
                                            if (l_objOptionChain.m_nFTCode == l_nFTCode && l_objOptionChain.m_nLastTradedPrice != 0)
                                            {
                                                // Prices arrive in hundredths. Example: 245050 gives
                                                // a spot of 2450.50.
                                                m_nSpotPrice = l_objOptionChain.m_nLastTradedPrice * 0.01;
                                                DateTime l_dtSessionEndTimeFormat = new DateTime(((DateTime)m_dtSessionEndTime).Year, ((DateTime)m_dtSessionEndTime).Month, ((DateTime)m_dtSessionEndTime).Day, ((DateTime)m_dtSessionEndTime).Hour, ((DateTime)m_dtSessionEndTime).Minute, 0);
                                                DateTime l_dtSessionEndTimeFormatOne = Convert.ToDateTime(l_dtSessionEndTimeFormat.ToString());
                                                // After the session end, each spot update re-sends
                                                // the option subscriptions that CreateBroadCastKey
                                                // skipped once the end time had passed.
                                                if (DateTime.Compare(DateTime.Now, l_dtSessionEndTimeFormatOne) > 0)
                                                    SendFAOBroadCast();
                                            }                                            
                                            #endregion
                                        }
                                        break;
                                    case (int)INFOFEED_MESSAGES.INFOFEED_MESSAGE_CODE_CLOSE_INDEX:
                                        {
                                            # region InvidualIndex
                                            CMarketWatchDataInfo l_data = new CMarketWatchDataInfo();
                                            CTickerPlantNSEEQMultipleIndicesBcast l_objOptionChain = (CTickerPlantNSEEQMultipleIndicesBcast)f_objGeneralMessage;
                                            if (l_objOptionChain.m_nFTCode == l_nFTCode && l_objOptionChain.m_nCloseIndexValue != 0)
                                            {
                                                // Index close also arrives in hundredths. Example:
                                                // 1987565 gives 19875.65.
                                                m_nSpotPrice = l_objOptionChain.m_nCloseIndexValue * 0.01;
                                                DateTime l_dtSessionEndTimeFormat = new DateTime(((DateTime)m_dtSessionEndTime).Year, ((DateTime)m_dtSessionEndTime).Month, ((DateTime)m_dtSessionEndTime).Day, ((DateTime)m_dtSessionEndTime).Hour, ((DateTime)m_dtSessionEndTime).Minute, 0);
                                                DateTime l_dtSessionEndTimeFormatOne = Convert.ToDateTime(l_dtSessionEndTimeFormat.ToString());
                                                if (DateTime.Compare(DateTime.Now, l_dtSessionEndTimeFormatOne) > 0)
                                                    SendFAOBroadCast();
                                            }
                                            #endregion
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            default:
                                break;                            
                        }
                        break;
                    // NCX handling matches the NSE path but uses the NCX message types, the NCX
                    // calculations and /10000 scaling.
                    case (int)INFOFEED_SEGMENTS.INFOFEED_SEGMENTID_NCX:
                        switch (l_nInstrumentType)
                        {
                            case (int)INFOFEED_INSTRUMENTTYPE.INFOFEED_INSTRUMENTTYPE_OPTCUR:
                                switch (l_nMsgCode)
                                { 
                                    case (int)INFOFEED_MESSAGES.INFOFEED_MESSAGE_CODE_OPENINTEREST:
                                        {
                                            #region OpenInterset
                                            string l_strUniqueID = "";
                                            
                                            //variable to hold OpenInterest
                                            CTickerPlantNCXFAOOpenInterestInfo l_objOpenInterest = (CTickerPlantNCXFAOOpenInterestInfo)f_objGeneralMessage;
                                            
                                            if (-1 == CNCXFAOTouchlineDetail.CreateKey(l_objOpenInterest.m_objTickerPlantMsgHeader.m_nSegmentId, l_objOpenInterest.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objOpenInterest.m_nFTCode, l_objOpenInterest.m_btInstrument, l_objOpenInterest.m_nExpiryDate, l_objOpenInterest.m_nStrikePrice, l_objOpenInterest.m_btOptionType, ref l_strUniqueID))
                                            {
                                                return -1;
                                            }
                                            {
                                                // NCX OI for the displayed expiry updates the chart
                                                // at once.
                                                if (m_nExpiry == l_objOpenInterest.m_nExpiryDate)
                                                    CalculateOptionIVGreeksNCXOI(f_objGeneralMessage, l_strUniqueID);
                                            }
                                            {
                                                // After the session end, NCX OI also goes into the
                                                // snapshot row.
                                                DateTime l_dtSessionEndTimeFormat = new DateTime(((DateTime)m_dtSessionEndTime).Year, ((DateTime)m_dtSessionEndTime).Month, ((DateTime)m_dtSessionEndTime).Day, ((DateTime)m_dtSessionEndTime).Hour, ((DateTime)m_dtSessionEndTime).Minute, 0);
                                                DateTime l_dtSessionEndTimeFormatOne = Convert.ToDateTime(l_dtSessionEndTimeFormat.ToString());
                                                if (DateTime.Compare(DateTime.Now, l_dtSessionEndTimeFormatOne) > 0)
                                                    GetNCXOIFromSnapShot(f_objGeneralMessage, l_strUniqueID);
                                            }
                                            #endregion
                                        }
                                        break;
                                    case (int)INFOFEED_MESSAGES.INFOFEED_MESSAGE_CODE_TOUCHLINE:
                                        {
                                            #region Touchline
                                            CTickerPlantNCXFAOTouchline l_objOptionChain = (CTickerPlantNCXFAOTouchline)f_objGeneralMessage;
                                            string l_strUniqueID = "";                                                
                                                //Form Key
                                                if (-1 == CNCXFAOTouchlineDetail.CreateKey(l_objOptionChain.m_objTickerPlantMsgHeader.m_nSegmentId, l_objOptionChain.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objOptionChain.m_nFTCode, l_objOptionChain.m_btInstrument, l_objOptionChain.m_nExpiryDate, l_objOptionChain.m_nStrikePrice, l_objOptionChain.m_btOptionType, ref l_strUniqueID))
                                                {
                                                    return -1;
                                                }

                                            // Same expiry and "XX" filters as the NSE touchline
                                            // path.
                                            if (!l_strUniqueID.EndsWith("XX") && l_objOptionChain.m_nExpiryDate == m_nExpiry)
                                            {
                                                m_nExpiry = l_objOptionChain.m_nExpiryDate;
                                                double l_nPreviousLastTradedVolume = 0;
                                                m_dicOptionList.TryGetValue(l_strUniqueID, out l_nPreviousLastTradedVolume);

                                                // Same traded-quantity gate as the NSE path.
                                                // CalculateOptionIVGreeksNCX writes the new quantity
                                                // back.
                                                if (l_nPreviousLastTradedVolume != Convert.ToDouble(l_objOptionChain.m_nTotalTradedQty) && m_dtSessionEndTime != null)
                                                {
                                                    CalculateOptionIVGreeksNCX(f_objGeneralMessage, l_strUniqueID);
                                                    DateTime l_dtSessionEndTimeFormat = new DateTime(((DateTime)m_dtSessionEndTime).Year, ((DateTime)m_dtSessionEndTime).Month, ((DateTime)m_dtSessionEndTime).Day, ((DateTime)m_dtSessionEndTime).Hour, ((DateTime)m_dtSessionEndTime).Minute, 0);
                                                    DateTime l_dtSessionEndTimeFormatOne = Convert.ToDateTime(l_dtSessionEndTimeFormat.ToString());
                                                    if (DateTime.Compare(DateTime.Now, l_dtSessionEndTimeFormatOne) > 0)
                                                        StoreOptionIVGreeksNCXSnapShot(f_objGeneralMessage, l_strUniqueID);
                                                }
                                            }
                                            #endregion
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                break;                            
                            default:
                                break;
                        }
                        break;
                    case (int)INFOFEED_CONTRIBUTORS_SEGMENT_ID.INFOFEED_CONTRIBUTORS_SEGMENT_ID_TP_CONTRIBUTORS_FOREX:
                        {
                            // The instrument type is overwritten, so every message in this segment
                            // takes the SPOT branch and is cast to the forex touchline type.
                            l_nInstrumentType = (int)(INFOFEED_INSTRUMENTTYPE.INFOFEED_INSTRUMENTTYPE_SPOT);
                            switch (l_nInstrumentType)
                            {
                                case (int)INFOFEED_INSTRUMENTTYPE.INFOFEED_INSTRUMENTTYPE_SPOT:
                                    {
                                        #region Touchline
                                        CLorvaDexTPContributorsFOREXTouchline l_objOptionChain = (CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;
                                        if (l_objOptionChain.m_nFTCode == l_nFTCode && l_objOptionChain.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice != 0)
                                        {
                                            // Forex close arrives in ten-thousandths. Example:
                                            // 832500 gives 83.25.
                                            m_nSpotPrice = Convert.ToDouble(l_objOptionChain.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice) * 0.0001;
                                        }
                                        #endregion
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    default:
                        break;
                }
                // A processed or ignored message both return 0.
                return 0;
            }
            catch (Exception)
            {
                // Exceptions are swallowed and reported as 0, including a missing strike row or
                // missing snapshot row.
                return 0;
            }
        }
        #region CreateKey
        /// <summary>
        /// Create key for  deleting 
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_strNSEFAOScripKey"></param>
        /// <returns></returns>
        public short CreateKeyDelFUTIDXcast(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNSEFAOScripKey)
        {
            // Builds "segment|code|FT" from the three integers and never fails.
            f_strNSEFAOScripKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode;
            return 0;
        }
        public short CreateKeyDelcast(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNSEFAOScripKey)
        {
            // Same as the FUTIDX key with "|EQ|N" appended, matching the equity request's series
            // and market type.
            f_strNSEFAOScripKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode + "|" + "EQ" + "|" + "N";
            return 0;
        }
        #endregion

        /// <summary>
        /// AS touchline comes its stored in dictonory to be sueed later for NCX
        /// </summary>
        /// <param name="f_objGeneralMessage"></param>
        /// <param name="f_strKeyInfo"></param>
        private void StoreOptionIVGreeksNCXSnapShot(CGeneralMessage f_objGeneralMessage, string f_strKeyInfo)
        {
            try
            {
                double l_nStrikePrice;
                double l_nClosingPrice;
                double l_nVolume;
                double l_nOI;
                string l_strOptionType;
                int l_nMsgTimeStamp;

                CTickerPlantNCXFAOTouchline l_objTouchline = (CTickerPlantNCXFAOTouchline)f_objGeneralMessage;
                // NCX strikes and prices are scaled by /10000 before storing, so the snapshot
                // holds display units.
                l_nStrikePrice = Convert.ToDouble(l_objTouchline.m_nStrikePrice) / 10000;
                l_nClosingPrice = Convert.ToDouble(l_objTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice) / 10000;
                l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTouchline.m_btOptionType);
                // The message timestamp is kept so CalculateOptionIVGreeksSnapShot can compute
                // time to expiry as of this touchline.
                l_nMsgTimeStamp = (Int32)l_objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                l_nVolume = Convert.ToDouble(l_objTouchline.m_nTotalTradedQty);
                //Considered Prevoius day OI to create IV for intial stage
                l_nOI = Convert.ToDouble(l_objTouchline.m_nPreviousOI);
                DataRow l_drTouchLine = m_dtGreeksSnapShot.NewRow(); ;
                l_drTouchLine[TERMINAL_COLUMN_NSTRIKE_PRICE] = l_nStrikePrice;
                l_drTouchLine[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nClosingPrice;                
                l_drTouchLine["sOptionType"] = l_strOptionType;
                l_drTouchLine[TERMINAL_COLUMN_NMSG_TIME_STAMP] = l_nMsgTimeStamp;                
                l_drTouchLine["nTotalTradedQty"] = l_nVolume;
                l_drTouchLine["nPrevOI"] = l_nOI;
                // OI and change in OI start at 0 and are filled by GetNCXOIFromSnapShot when OI
                // messages arrive.
                l_drTouchLine["nOI"] = 0;
                l_drTouchLine["nChgInOI"] = 0;
                l_drTouchLine["sKey"] = f_strKeyInfo;
                // Adding a second row with an existing key throws a ConstraintException, which the
                // empty catch discards.
                m_dtGreeksSnapShot.Rows.Add(l_drTouchLine);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// AS touchline comes its stored in dictonory to be sueed later
        /// </summary>
        /// <param name="f_objGeneralMessage"></param>
        /// <param name="f_strKeyInfo"></param>
        private void StoreOptionIVGreeksSnapShot(CGeneralMessage f_objGeneralMessage, string f_strKeyInfo)
        {
            try
            {
                double l_nStrikePrice;
                double l_nClosingPrice;
                double l_nVolume;
                double l_nOI;                
                string l_strOptionType;
                int l_nMsgTimeStamp;

                CTickerPlantNSEFAOTouchline l_objTouchline = (CTickerPlantNSEFAOTouchline)f_objGeneralMessage;
                // NSE strikes and prices are scaled by /100 before storing.
                l_nStrikePrice = Convert.ToDouble(l_objTouchline.m_nStrikePrice) / 100;
                l_nClosingPrice = Convert.ToDouble(l_objTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;
                l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTouchline.m_btOptionType);
                l_nMsgTimeStamp = l_objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;                
                l_nVolume = Convert.ToDouble(l_objTouchline.m_nTotalTradedQty);
                //Considered Prevoius day OI to create IV for intial stage
                l_nOI = Convert.ToDouble(l_objTouchline.m_nPreviousOI);
                DataRow l_drTouchLine = m_dtGreeksSnapShot.NewRow(); ;
                l_drTouchLine[TERMINAL_COLUMN_NSTRIKE_PRICE] = l_nStrikePrice;
                l_drTouchLine[TERMINAL_COLUMN_NCLOSING_PRICE] = l_nClosingPrice;                
                l_drTouchLine["sOptionType"] = l_strOptionType;
                l_drTouchLine[TERMINAL_COLUMN_NMSG_TIME_STAMP] = l_nMsgTimeStamp;                
                l_drTouchLine["nTotalTradedQty"] = l_nVolume;
                l_drTouchLine["nPrevOI"] = l_nOI;
                // OI fields wait for GetOIFromSnapShot.
                l_drTouchLine["nOI"] = 0;
                l_drTouchLine["nChgInOI"] = 0;
                l_drTouchLine["sKey"] = f_strKeyInfo;
                // A duplicate key is discarded the same way as in the NCX version.
                m_dtGreeksSnapShot.Rows.Add(l_drTouchLine);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Get data snap shot for OI
        /// </summary>
        /// <param name="f_objGeneralMessage"></param>
        /// <param name="f_strKeyInfo"></param>
        private void GetOIFromSnapShot(CGeneralMessage f_objGeneralMessage, string f_strKeyInfo)
        {
            double l_nOI = 0;
            double l_nPrevOI = 0;            
            CTickerPlantNSEFAOOpenInterestInfo l_objOI = (CTickerPlantNSEFAOOpenInterestInfo)f_objGeneralMessage;
            // Find uses the "sKey" primary key. It returns null when no touchline snapshot exists
            // yet, and the next line then throws, which ProcessMessage absorbs.
            DataRow l_drOpenInterest = m_dtGreeksSnapShot.Rows.Find(f_strKeyInfo);

            if (l_drOpenInterest.ItemArray.Length > 1)
            {
                l_nOI = Convert.ToDouble(l_objOI.m_nOpenInterest);
                l_drOpenInterest["nOI"] = l_nOI;
                l_nPrevOI = Convert.ToDouble(l_drOpenInterest["nPrevOI"]);
                // Change in OI is current minus previous-day OI. Example: 150000 against 120000
                // gives 30000.
                double l_nChangeOI = l_nOI - l_nPrevOI;
                // A zero OI leaves the stored change untouched.
                if (l_nOI != 0)
                    l_drOpenInterest["nChgInOI"] = l_nChangeOI;
            }

        }
        /// <summary>
        /// Calculate the value for snapshot
        /// </summary>
        /// <param name="f_drTouchLine"></param>
        private void CalculateOptionIVGreeksSnapShot(DataRow f_drTouchLine)
        {
            double l_nStrikePrice;
            double l_nClosingPrice;
            double l_nIV;
            double l_nVolume;
            double l_nOI;
            double l_nChgOI;
            string l_strOptionType;
            // Every snapshot row, NCX rows included, is valued with Black-Scholes with dividend
            // yield and interest rate passed as 0.
            string l_strMethodName = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;
            int l_nMsgTimeStamp;

            l_nStrikePrice = Convert.ToDouble(f_drTouchLine[TERMINAL_COLUMN_NSTRIKE_PRICE]);
            l_nClosingPrice = Convert.ToDouble(f_drTouchLine[TERMINAL_COLUMN_NCLOSING_PRICE]);
            l_strOptionType = f_drTouchLine["sOptionType"].ToString();
            l_nMsgTimeStamp = Convert.ToInt32(f_drTouchLine[TERMINAL_COLUMN_NMSG_TIME_STAMP]);            
            l_nVolume = Convert.ToDouble(f_drTouchLine["nTotalTradedQty"]);
            l_nOI = Convert.ToDouble(f_drTouchLine["nOI"]);
            l_nChgOI = Convert.ToDouble(f_drTouchLine["nChgInOI"]);

            // Time to expiry is measured from the stored message timestamp, not from the current
            // time.
            double l_nExptime = CalculateExpirationTime((int)l_nMsgTimeStamp, m_strCalenderDate, m_nExpiry);
            double l_nVega = 0, l_nTheta = 0, l_nDelta = 0, l_nRho = 0, l_nGamma = 0;

            // A supplied underlying value replaces whatever spot the feed set.
            if (m_nUnderlyingValue != 0)
                m_nSpotPrice = m_nUnderlyingValue;

            // IV is solved from the stored closing price, then rounded to 8 places before use in
            // the Greeks.
            l_nIV = CalculateImpliedVolatility(m_nSpotPrice, l_nStrikePrice, 0, l_nExptime, 0, l_nClosingPrice, l_strOptionType, l_strMethodName);
            l_nIV = System.Math.Round(l_nIV, 8);
            // Only the measure currently named in the combo box is computed. A strike missing from
            // the tables makes the row lookup throw, which ends the replay loop in the combo
            // handler.
            switch (m_TPComboBoxList.Text.Trim())
            {
                case LORVADEX_LIST_IV_PERCENT://"IV(%)":
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        // IV is shown as a percentage with two decimals. Example: 0.1834 becomes
                        // "18.34".
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = Convert.ToDouble(l_nIV * 100).ToString("0.00");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = Convert.ToDouble(l_nIV * 100).ToString("0.00");
                    }
                    break;
                case LORVADEX_LIST_THETA://"Theta":
                    l_nTheta = CalculateTheta(m_nSpotPrice, l_nStrikePrice, 0, l_nExptime, 0, l_nIV, l_strOptionType);
                    l_nTheta = System.Math.Round(l_nTheta, 8);
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nTheta.ToString("0.0000");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nTheta.ToString("0.0000");
                    }
                    break;
                case LORVADEX_LIST_GAMMA://"Gamma":
                    l_nGamma = CalculateGamma(m_nSpotPrice, l_nStrikePrice, 0, l_nExptime, 0, l_nIV, l_strOptionType);
                    l_nGamma = System.Math.Round(l_nGamma, 8);
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nGamma.ToString("0.000000");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nGamma.ToString("0.000000");
                    }
                    break;
                case LORVADEX_LIST_DELTA://"Delta":
                    l_nDelta = CalculateDelta(m_nSpotPrice, l_nStrikePrice, 0, l_nExptime, 0, l_nIV, l_strOptionType);
                    l_nDelta = System.Math.Round(l_nDelta, 8);
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nDelta.ToString("0.0000");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nDelta.ToString("0.0000");
                    }
                    break;
                case LORVADEX_LIST_RHO://"Rho":
                    l_nRho = CalculateRho(m_nSpotPrice, l_nStrikePrice, 0, l_nExptime, 0, l_nIV, l_strOptionType);
                    l_nRho = System.Math.Round(l_nRho, 8);
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nRho.ToString("0.0000");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nRho.ToString("0.0000");
                    }
                    break;
                case LORVADEX_LIST_FRHO://"F.Rho":
                    l_nVega = CalculateFRho(m_nSpotPrice, l_nStrikePrice, 0, l_nExptime, 0, l_nIV, l_strOptionType);
                    l_nVega = System.Math.Round(l_nVega, 8);
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nVega.ToString("0.0000");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nVega.ToString("0.0000");
                    }
                    break;
                case LORVADEX_LIST_VEGA://"Vega":
                    // CalculateVega does not read the option type, so passing "PE" gives the same
                    // value for calls and puts.
                    l_nVega = CalculateVega(m_nSpotPrice, l_nStrikePrice, 0, l_nExptime, 0, l_nIV, "PE");
                    l_nVega = System.Math.Round(l_nVega, 8);
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nVega.ToString("0.0000");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nVega.ToString("0.0000");
                    }
                    break;
                // OI and change in OI come from the values GetOIFromSnapShot stored, not from a
                // calculation.
                case LORVADEX_LIST_OI://"OI":
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nOI;
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nOI;
                    }
                    break;
                case LORVADEX_LIST_CHGINOI://"Chg In OI":
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nChgOI;
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nChgOI;
                    }
                    break;
            }
            // Redraws after every row, so a replay redraws once per snapshot row.
            SetGraph();
        }
        /// <summary>
        /// Function to get OI for NCX from SnapShot
        /// </summary>
        /// <param name="f_objGeneralMessage"></param>
        /// <param name="f_strKeyInfo"></param>
        private void GetNCXOIFromSnapShot(CGeneralMessage f_objGeneralMessage, string f_strKeyInfo)
        {
            double l_nOI = 0;
            double l_nPrevOI = 0;            
            CTickerPlantNCXFAOOpenInterestInfo l_objOI = (CTickerPlantNCXFAOOpenInterestInfo)f_objGeneralMessage;
            // Same lookup and null behaviour as GetOIFromSnapShot.
            DataRow l_drOpenInterest = m_dtGreeksSnapShot.Rows.Find(f_strKeyInfo);

            if (l_drOpenInterest.ItemArray.Length > 1)
            {
                l_nOI = Convert.ToDouble(l_objOI.m_nOpenInterest);
                l_drOpenInterest["nOI"] = l_nOI;
                l_nPrevOI = Convert.ToDouble(l_drOpenInterest["nPrevOI"]);
                double l_nChangeOI = l_nOI - l_nPrevOI;
                if (l_nOI != 0)
                    l_drOpenInterest["nChgInOI"] = l_nChangeOI;
            }

        }

        /// <summary>
        /// Calculation for NCX Open interest
        /// </summary>
        /// <param name="f_objGeneralMessage"></param>
        /// <param name="f_strKeyInfo"></param>
        private void CalculateOptionIVGreeksNCXOI(CGeneralMessage f_objGeneralMessage, string f_strKeyInfo)
        {
            double l_nStrikePrice;            
            double l_nOI;            
            string l_strOptionType;
            CTickerPlantNCXFAOOpenInterestInfo l_objOI = (CTickerPlantNCXFAOOpenInterestInfo)f_objGeneralMessage;
            // NCX strikes are scaled by /10000 to match the table's strike text.
            l_nStrikePrice = Convert.ToDouble(l_objOI.m_nStrikePrice) / 10000;
            l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objOI.m_btOptionType);
            l_nOI = Convert.ToDouble(l_objOI.m_nOpenInterest);
            // Only the OI and change-in-OI selections use OI messages. Other selections leave the
            // chart as is, apart from the redraw.
            switch (m_TPComboBoxList.Text.Trim())
            {
                case LORVADEX_LIST_OI://"OI":
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nOI;
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nOI;
                    }
                    break;
                case LORVADEX_LIST_CHGINOI://"Chg In OI":
                    if (l_strOptionType == "CE")
                    {
                        double l_nChgOI = 0;
                        // The previous OI is looked up by the raw strike the touchline stored.
                        // Without a prior touchline the change stays 0.
                        if (m_objCallPreOIKeyValue.ContainsKey(l_objOI.m_nStrikePrice))
                        {
                            double l_nPrevCallOI = Convert.ToDouble(m_objCallPreOIKeyValue[l_objOI.m_nStrikePrice]);
                            l_nChgOI = l_nOI - l_nPrevCallOI;
                            // The NCX path forces the change to 0 when the change, the previous OI
                            // or the current OI is zero. Example: OI 0 against previous 5000 shows
                            // 0, not -5000.
                            if ((l_nChgOI == 0) || (l_nPrevCallOI == 0) || (l_nOI == 0))
                                l_nChgOI = 0;
                        }
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nChgOI;
                    }
                    else if (l_strOptionType == "PE")
                    {
                        double l_nChgInOI = 0;
                        if (m_objPUTPreOIKeyValue.ContainsKey(l_objOI.m_nStrikePrice))
                        {
                            double l_nPrevPUTOI = Convert.ToDouble(m_objPUTPreOIKeyValue[l_objOI.m_nStrikePrice]);
                            l_nChgInOI = l_nOI - l_nPrevPUTOI;
                            if ((l_nChgInOI == 0) || (l_nPrevPUTOI == 0) || (l_nOI == 0))
                                l_nChgInOI = 0;
                        }
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nChgInOI;
                    }
                    break;
            }
            SetGraph();
        }


        /// <summary>
        /// Caculation for get input value
        /// </summary>
        /// <param name="f_objGeneralMessage"></param>
        /// <param name="f_strKeyInfo"></param>
        private void CalculateOptionIVGreeksNCX(CGeneralMessage f_objGeneralMessage, string f_strKeyInfo)
        {
            double l_nStrikePrice;
            double l_nClosingPrice;
            double l_nIV;
            double l_nVolume;
            double l_nOI;            
            string l_strOptionType;
            // NCX options are valued with German-Kohlhagen, using the dividend yield and interest
            // rate given to the constructor.
            string l_strMethodName = INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN;
            int l_nMsgTimeStamp;
            CTickerPlantNCXFAOTouchline l_objTouchline = (CTickerPlantNCXFAOTouchline)f_objGeneralMessage;
            l_nStrikePrice = Convert.ToDouble(l_objTouchline.m_nStrikePrice) * 1.0 / 10000;
            l_nClosingPrice = Convert.ToDouble(l_objTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice) / 10000;
            l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTouchline.m_btOptionType);
            l_nMsgTimeStamp = (Int32)l_objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;            
            l_nVolume = Convert.ToDouble(l_objTouchline.m_nTotalTradedQty);
            // The previous-day OI recorded below is what the OI handler compares against.
            l_nOI = Convert.ToDouble(l_objTouchline.m_nPreviousOI);
            // Time to expiry in years, measured from the message timestamp.
            double l_nExptime = CalculateExpirationTime((int)l_nMsgTimeStamp, m_strCalenderDate, m_nExpiry);
            double l_nVega = 0, l_nTheta = 0, l_nDelta = 0, l_nRho = 0, l_nGamma = 0;
            // Writes the new traded quantity only for keys seeded earlier. This is the value
            // ProcessMessage's gate compares against next time.
            if (m_dicOptionList.ContainsKey(f_strKeyInfo))
            {
                foreach (var key in m_dicOptionList)
                {
                    if (f_strKeyInfo == key.Key)
                    {
                        m_dicOptionList[f_strKeyInfo] = l_nVolume;
                        break;
                    }
                }
            }
            // Records previous-day OI by raw strike for the call side. The expiry check repeats
            // the filter ProcessMessage already applied.
            if (l_strOptionType == "CE")
            {
                if (m_nExpiry == l_objTouchline.m_nExpiryDate)
                {
                    if (m_objCallPreOIKeyValue.ContainsKey(l_objTouchline.m_nStrikePrice))
                    {
                        m_objCallPreOIKeyValue[l_objTouchline.m_nStrikePrice] = l_nOI;
                    }
                    else
                    {
                        m_objCallPreOIKeyValue.Add(l_objTouchline.m_nStrikePrice, l_nOI);
                    }
                }
            }
            else
            {
                if (m_nExpiry == l_objTouchline.m_nExpiryDate)
                {
                    if (m_objPUTPreOIKeyValue.ContainsKey(l_objTouchline.m_nStrikePrice))
                    {
                        m_objPUTPreOIKeyValue[l_objTouchline.m_nStrikePrice] = l_nOI;
                    }
                    else
                    {
                        m_objPUTPreOIKeyValue.Add(l_objTouchline.m_nStrikePrice, l_nOI);
                    }
                }
            }

            if (m_nUnderlyingValue != 0)
                m_nSpotPrice = m_nUnderlyingValue;

            // Unlike the NSE path, IV here uses the constructor's dividend yield and interest
            // rate.
            l_nIV = CalculateImpliedVolatility(m_nSpotPrice, l_nStrikePrice, m_nDividendYield, l_nExptime, m_nInterestRate, l_nClosingPrice, l_strOptionType, l_strMethodName);
            l_nIV = System.Math.Round(l_nIV, 8);
            switch (m_TPComboBoxList.Text.Trim())
            {
                case LORVADEX_LIST_IV_PERCENT:
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = Convert.ToDouble(l_nIV * 100).ToString("0.00");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = Convert.ToDouble(l_nIV * 100).ToString("0.00");
                    }
                    break;
                case LORVADEX_LIST_THETA:
                    l_nTheta = CalculateTheta(m_nSpotPrice, l_nStrikePrice, m_nDividendYield, l_nExptime, m_nInterestRate, l_nIV, l_strOptionType);
                    l_nTheta = System.Math.Round(l_nTheta, 8);
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nTheta.ToString("0.0000");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nTheta.ToString("0.0000");
                    }
                    break;
                case LORVADEX_LIST_GAMMA:
                    l_nGamma = CalculateGamma(m_nSpotPrice, l_nStrikePrice, m_nDividendYield, l_nExptime, m_nInterestRate, l_nIV, l_strOptionType);
                    l_nGamma = System.Math.Round(l_nGamma, 8);
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nGamma.ToString("0.000000");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nGamma.ToString("0.000000");
                    }
                    break;
                case LORVADEX_LIST_DELTA:
                    l_nDelta = CalculateDelta(m_nSpotPrice, l_nStrikePrice, m_nDividendYield, l_nExptime, m_nInterestRate, l_nIV, l_strOptionType);
                    l_nDelta = System.Math.Round(l_nDelta, 8);
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nDelta.ToString("0.0000");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nDelta.ToString("0.0000");
                    }
                    break;
                case LORVADEX_LIST_RHO:
                    l_nRho = CalculateRho(m_nSpotPrice, l_nStrikePrice, m_nDividendYield, l_nExptime, m_nInterestRate, l_nIV, l_strOptionType);
                    l_nRho = System.Math.Round(l_nRho, 8);
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nRho.ToString("0.0000");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nRho.ToString("0.0000");
                    }
                    break;
                case LORVADEX_LIST_FRHO:
                    // F.Rho and Vega on this path pass 0 for both rates, unlike IV and the other
                    // Greeks.
                    double l_nFrho = CalculateFRho(m_nSpotPrice, l_nStrikePrice, 0, l_nExptime, 0, l_nIV, l_strOptionType);
                    l_nFrho = System.Math.Round(l_nFrho, 8);
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nFrho.ToString("0.0000");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nFrho.ToString("0.0000");
                    }
                    break;
                case LORVADEX_LIST_VEGA:
                    l_nVega = CalculateVega(m_nSpotPrice, l_nStrikePrice, 0, l_nExptime, 0, l_nIV, "PE");
                    l_nVega = System.Math.Round(l_nVega, 8);
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nVega.ToString("0.0000");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nVega.ToString("0.0000");
                    }
                    break;
            }
            SetGraph();
        }
        /// <summary>
        /// Caculation for get input value
        /// </summary>
        /// <param name="f_objGeneralMessage"></param>
        /// <param name="f_strKeyInfo"></param>
        private void CalculateOptionIVGreeksOI(CGeneralMessage f_objGeneralMessage, string f_strKeyInfo)
        {
            double l_nStrikePrice;
            double l_nOI;            
            string l_strOptionType;
            CTickerPlantNSEFAOOpenInterestInfo l_objOI = (CTickerPlantNSEFAOOpenInterestInfo)f_objGeneralMessage;
            // NSE strikes are scaled by /100 to match the table's strike text.
            l_nStrikePrice = Convert.ToDouble(l_objOI.m_nStrikePrice) / 100;
            l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objOI.m_btOptionType);
            l_nOI = Convert.ToDouble(l_objOI.m_nOpenInterest);
            switch (m_TPComboBoxList.Text.Trim())
            {
                case LORVADEX_LIST_OI:
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nOI;
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nOI;
                    }
                    break;
                case LORVADEX_LIST_CHGINOI:
                    if (l_strOptionType == "CE")
                    {
                        double l_nChgOI = 0;
                        // Change in OI is current OI minus the previous-day OI stored by the
                        // touchline handler, with no zero rule. Without a prior touchline it stays
                        // 0.
                        if (m_objCallPreOIKeyValue.ContainsKey(l_objOI.m_nStrikePrice))
                        {
                            double l_nPrevCallOI = Convert.ToDouble(m_objCallPreOIKeyValue[l_objOI.m_nStrikePrice]);
                            l_nChgOI = l_nOI - l_nPrevCallOI;
                        }
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nChgOI;
                    }
                    else if (l_strOptionType == "PE")
                    {
                        double l_nChgInOI = 0;
                        if (m_objPUTPreOIKeyValue.ContainsKey(l_objOI.m_nStrikePrice))
                        {
                            double l_nPrevPUTOI = Convert.ToDouble(m_objPUTPreOIKeyValue[l_objOI.m_nStrikePrice]);
                            l_nChgInOI = l_nOI - l_nPrevPUTOI;
                        }
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nChgInOI;
                    }
                    break;
            }
            SetGraph();
        }
        /// <summary>
        /// Caculation for get input value
        /// </summary>
        /// <param name="f_objGeneralMessage"></param>
        /// <param name="f_strKeyInfo"></param>
        private void CalculateOptionIVGreeks(CGeneralMessage f_objGeneralMessage, string f_strKeyInfo)
        {
            double l_nStrikePrice;
            double l_nClosingPrice;
            double l_nIV;
            double l_nVolume;
            double l_nOI;            
            string l_strOptionType;
            // NSE options use Black-Scholes with dividend yield and interest rate passed as 0
            // throughout.
            string l_strMethodName = INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES;
            int l_nMsgTimeStamp;
            CTickerPlantNSEFAOTouchline l_objTouchline = (CTickerPlantNSEFAOTouchline)f_objGeneralMessage;
            l_nStrikePrice = Convert.ToDouble(l_objTouchline.m_nStrikePrice) / 100;
            l_nClosingPrice = Convert.ToDouble(l_objTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice) / 100;
            l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objTouchline.m_btOptionType);
            l_nMsgTimeStamp = l_objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;            
            l_nVolume = Convert.ToDouble(l_objTouchline.m_nTotalTradedQty);
            // Previous-day OI from the touchline, stored below for the change-in-OI calculation.
            l_nOI = Convert.ToDouble(l_objTouchline.m_nPreviousOI);
            double l_nExptime = CalculateExpirationTime((int)l_nMsgTimeStamp, m_strCalenderDate, m_nExpiry);
            double l_nVega = 0, l_nTheta = 0, l_nDelta = 0, l_nRho = 0, l_nGamma = 0;
            // Stores the traded quantity so the next touchline with the same quantity is skipped.
            if (m_dicOptionList.ContainsKey(f_strKeyInfo))
            {
                foreach (var key in m_dicOptionList)
                {
                    if (f_strKeyInfo == key.Key)
                    {
                        m_dicOptionList[f_strKeyInfo] = l_nVolume;
                        break;
                    }
                }
            }
            // Records previous OI per raw strike for calls, and for every non-"CE" type on the put
            // side.
            if (l_strOptionType == "CE")
            {
                if (m_nExpiry == l_objTouchline.m_nExpiryDate)
                {
                    if (m_objCallPreOIKeyValue.ContainsKey(l_objTouchline.m_nStrikePrice))
                    {
                        m_objCallPreOIKeyValue[l_objTouchline.m_nStrikePrice] = l_nOI;
                    }
                    else
                    {
                        m_objCallPreOIKeyValue.Add(l_objTouchline.m_nStrikePrice, l_nOI);
                    }
                }
            }
            else
            {
                if (m_nExpiry == l_objTouchline.m_nExpiryDate)
                {
                    if (m_objPUTPreOIKeyValue.ContainsKey(l_objTouchline.m_nStrikePrice))
                    {
                        m_objPUTPreOIKeyValue[l_objTouchline.m_nStrikePrice] = l_nOI;
                    }
                    else
                    {
                        m_objPUTPreOIKeyValue.Add(l_objTouchline.m_nStrikePrice, l_nOI);
                    }
                }
            }

            if (m_nUnderlyingValue != 0)
                m_nSpotPrice = m_nUnderlyingValue;

            // IV is bisected against the touchline closing price, then rounded to 8 places.
            l_nIV = CalculateImpliedVolatility(m_nSpotPrice, l_nStrikePrice, 0, l_nExptime, 0, l_nClosingPrice, l_strOptionType, l_strMethodName);
            l_nIV = System.Math.Round(l_nIV, 8);
            switch (m_TPComboBoxList.Text.Trim())
            {
                case LORVADEX_LIST_IV_PERCENT://"IV(%)":
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = Convert.ToDouble(l_nIV * 100).ToString("0.00");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = Convert.ToDouble(l_nIV * 100).ToString("0.00");
                    }
                    break;
                case LORVADEX_LIST_THETA://"Theta":
                    l_nTheta = CalculateTheta(m_nSpotPrice, l_nStrikePrice, 0, l_nExptime, 0, l_nIV, l_strOptionType);
                    l_nTheta = System.Math.Round(l_nTheta, 8);
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nTheta.ToString("0.0000");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nTheta.ToString("0.0000");
                    }
                    break;
                case LORVADEX_LIST_GAMMA://"Gamma":
                    l_nGamma = CalculateGamma(m_nSpotPrice, l_nStrikePrice, 0, l_nExptime, 0, l_nIV, l_strOptionType);
                    l_nGamma = System.Math.Round(l_nGamma, 8);
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nGamma.ToString("0.000000");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nGamma.ToString("0.000000");
                    }
                    break;
                case LORVADEX_LIST_DELTA://"Delta":
                    l_nDelta = CalculateDelta(m_nSpotPrice, l_nStrikePrice, 0, l_nExptime, 0, l_nIV, l_strOptionType);
                    l_nDelta = System.Math.Round(l_nDelta, 8);
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nDelta.ToString("0.0000");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nDelta.ToString("0.0000");
                    }
                    break;
                case LORVADEX_LIST_RHO://"Rho":
                    l_nRho = CalculateRho(m_nSpotPrice, l_nStrikePrice, 0, l_nExptime, 0, l_nIV, l_strOptionType);
                    l_nRho = System.Math.Round(l_nRho, 8);

                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nRho.ToString("0.0000");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nRho.ToString("0.0000");
                    }
                    break;
                case LORVADEX_LIST_VEGA://"Vega":
                    // As on the other paths, vega is computed once with "PE" because its formula
                    // does not depend on option type.
                    l_nVega = CalculateVega(m_nSpotPrice, l_nStrikePrice, 0, l_nExptime, 0, l_nIV, "PE");
                    l_nVega = System.Math.Round(l_nVega, 8);
                    if (l_strOptionType == "CE")
                    {
                        DataRow l_dtRowComp = SelectCEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nVega.ToString("0.0000");
                    }
                    else if (l_strOptionType == "PE")
                    {
                        DataRow l_dtRowComp = SelectPEDataRow(l_nStrikePrice);
                        l_dtRowComp[LORVADEX_OUTPUT_VALUE] = l_nVega.ToString("0.0000");
                    }
                    break;
            }
            // Redraws the whole chart from both tables after each touchline.
            SetGraph();
        }
        /// <summary>
        /// Get days until expiration
        /// </summary>
        /// <param name="f_objTradeDateTimeStamp"></param>
        /// <param name="f_objSettlementDate"></param>
        /// <returns></returns>
        private double GetDaysUntilExpiration(System.DateTime f_objTradeDateTimeStamp, System.DateTime f_objSettlementDate)
        {
            double l_nTimeDiff = 0.0;
            try
            {
                TimeSpan l_objTsTimeDiff;
                // Subtracting gives a negative span once the trade time is past settlement, and
                // TotalDays keeps the fractional part.
                l_objTsTimeDiff = (f_objSettlementDate - f_objTradeDateTimeStamp);
                l_nTimeDiff = l_objTsTimeDiff.TotalDays;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreeksChart", "GetDaysUntilExpiration()", exp.Message, (short)LORVADEX_SEVERITY.VIOLATION);
            }
            return l_nTimeDiff;
        }
        /// <summary>
        /// Calculation for Expiration of the Time
        /// </summary>
        /// <param name="f_nMsgTimeStamp"></param>
        /// <param name="f_strCalenderDate"></param>
        /// <param name="f_ExpiryDate"></param>
        /// <returns></returns>
        private double CalculateExpirationTime(int f_nMsgTimeStamp, string f_strCalenderDate, int f_ExpiryDate)
        {
            double l_nYears = 0;
            double l_totalMarketSeconds_applied = 0;
            double l_nCalendarUNIXStart = 0;
            System.DateTime l_objActualDatetime = new System.DateTime();
            System.DateTime l_objSettlementDatetime;
            // Timestamps are seconds counted from 1 January 1980. ConvertToDate uses the same
            // base.
            System.DateTime l_objUnixBaseDatetime = new System.DateTime(1980, 1, 1);
            // The timestamp is turned into date text and parsed back, both in the current culture.
            // A failed conversion gives "" and a start of 0.
            string l_strCalendarDate = ConvertToDate(f_nMsgTimeStamp);
            double l_nCalendarStart = 0;
            if (l_strCalendarDate == "")
            {
                l_nCalendarUNIXStart = 0;
            }
            else
            {
                l_objActualDatetime = Convert.ToDateTime(l_strCalendarDate);
                TimeSpan l_number = l_objActualDatetime - l_objUnixBaseDatetime;
                l_nCalendarUNIXStart = l_number.TotalSeconds;
            }
            // A settlement date given as text takes precedence. Otherwise the expiry value is
            // converted with the same seconds-since-1980 rule.
            if (f_strCalenderDate != "")
            {
                l_objSettlementDatetime = Convert.ToDateTime(f_strCalenderDate);

            }
            else
            {
                l_objSettlementDatetime = Convert.ToDateTime(ConvertToDate(f_ExpiryDate));
            }

            // l_nCalendarStart stays 0, so this picks the timestamp's seconds unless they are
            // negative.
            if (l_nCalendarStart > l_nCalendarUNIXStart)
            {
                l_totalMarketSeconds_applied = l_nCalendarStart;
            }
            else
            {
                l_totalMarketSeconds_applied = l_nCalendarUNIXStart;
            }
            System.DateTime l_objValidDateTime = l_objUnixBaseDatetime.AddSeconds(l_totalMarketSeconds_applied);
            // Example: a message 1.5 days before settlement gives 1.5 / 365 = 0.00410959 years
            // after rounding.
            double l_dDaysUntilExpiration = GetDaysUntilExpiration(l_objValidDateTime, l_objSettlementDatetime);
            l_nYears = l_dDaysUntilExpiration / 365.0;
            l_nYears = System.Math.Round(l_nYears, 8);
            return l_nYears;
        }
        /// <summary>
        /// Calculate theory price
        /// </summary>
        /// <param name="f_nSpotPrice"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_nDividendYield"></param>
        /// <param name="f_nExpirationTime"></param>
        /// <param name="f_nInterestRate"></param>
        /// <param name="f_nVolatility"></param>
        /// <param name="f_strOptionType"></param>
        /// <returns></returns>
        private double CalculateTheoreticalPrice(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield,
                                                       double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            try
            {
                // With no spot price it returns 0. In that case the IV bisection never sees a
                // price above the market and climbs toward its upper bound of 5.
                if (f_nSpotPrice != 0)
                {
                    double l_dDerivativeOne = 0;
                    double l_dDerivativeTwo = 0;
                    double l_dTheoreticalPrice = 0;
                    l_dDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    // d2 = d1 − σ√T, computed inline; CalculateDerivativeTwo does the same.
                    l_dDerivativeTwo = l_dDerivativeOne - f_nVolatility * System.Math.Sqrt(f_nExpirationTime);
                    if (f_strOptionType.StartsWith("C"))
                    {
                        double l_df1 = NormsDIST(l_dDerivativeOne);
                        double l_dF2 = NormsDIST(l_dDerivativeTwo);
                        // Call value: S·e^(−qT)·N(d1) − K·e^(−rT)·N(d2).
                        l_dTheoreticalPrice = f_nSpotPrice * l_df1 * System.Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) - f_nStrikePrice * l_dF2 * System.Math.Exp(-1 * f_nInterestRate * f_nExpirationTime);
                    }
                    else
                    {
                        double l_df1 = NormsDIST(-1 * l_dDerivativeOne);
                        double l_dF2 = NormsDIST(-1 * l_dDerivativeTwo);
                        // Put value: K·e^(−rT)·N(−d2) − S·e^(−qT)·N(−d1).
                        l_dTheoreticalPrice = f_nStrikePrice * l_dF2 * System.Math.Exp(-1 * f_nInterestRate * f_nExpirationTime) - f_nSpotPrice * l_df1 * System.Math.Exp(-1 * f_nDividendYield * f_nExpirationTime);
                    }
                    return l_dTheoreticalPrice;
                }
                else
                    return 0;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreeksChart", "CalculateTheoreticalPrice()", exp.Message, (short)LORVADEX_SEVERITY.VIOLATION);
                return 0;
            }
        }
        /// <summary>
        /// Calculate theory price
        /// </summary>
        /// <param name="f_nSpotPrice"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_nDividendYield"></param>
        /// <param name="f_nExpirationTime"></param>
        /// <param name="f_nInterestRate"></param>
        /// <param name="f_nVolatility"></param>
        /// <param name="f_strOptionType"></param>
        /// <returns></returns>
        private double CalculateTheoreticalPriceForCRR(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield,
                                                       double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            try
            {
                // A binomial tree with 10 steps. Each step lasts T/10, and prices move up by u =
                // e^(σ√dt) or down by d = 1/u.
                int n = 10;
                int i;
                double dt = 0;
                double u = 0;
                double d = 0;
                double p = 0;
                double q = 0;
                double a = 0;
                double disc = 0;

                double[] stockPriceArray = new double[n + 1];
                double[] optionValue = new double[n + 1];
                double[] optionValue_Put = new double[n + 1];

                dt = f_nExpirationTime / (double)n;
                u = System.Math.Exp(f_nVolatility * System.Math.Sqrt(dt));
                d = 1.0 / u;
                // p is the risk-neutral up weight (e^((r−q)dt) − d)/(u − d), and q its complement.
                // With very small dt, p may fall outside 0 to 1.
                p = (System.Math.Exp((f_nInterestRate - f_nDividendYield) * dt) - d) / (u - d);
                q = 1.0 - p;
                a = System.Math.Exp((f_nInterestRate - f_nDividendYield) * dt);
                disc = 1.0 / a;

                if (f_strOptionType.StartsWith("C"))
                {
                    //Initialize asset prices at maturity
                    for (i = 0; i <= n; i++)
                    {
                        // Terminal prices run from the top node S·u^10 at index 0 down to S·d^10
                        // at index 10, with payoffs max(0, S − K).
                        stockPriceArray[i] =
                              f_nSpotPrice * System.Math.Pow(u, n - i) * System.Math.Pow(d, i);
                        optionValue[i] =
                              System.Math.Max(0, stockPriceArray[i] - f_nStrikePrice);
                    }
                    // Rolls back one step at a time. Each node's value is the weighted mean of its
                    // two children, discounted by e^(−r·dt), then raised to intrinsic value if
                    // that is higher.
                    for (int k = n; k > 0; k--)
                    {
                        for (i = 0; i < k; i++)
                        {
                            stockPriceArray[i] = (p * stockPriceArray[i] + q * stockPriceArray[i + 1]) * disc;
                            optionValue[i] = (p * optionValue[i] + q * optionValue[i + 1]) * System.Math.Exp(-f_nInterestRate * dt);
                            optionValue[i] = System.Math.Max(optionValue[i], stockPriceArray[i] - f_nStrikePrice);
                        }                        
                    }
                    // The root value is the option price, floored at 0.
                    return System.Math.Max(optionValue[0], 0);
                }
                else
                {
                    //Initialize asset prices at maturity
                    for (i = 0; i <= n; i++)
                    {
                        stockPriceArray[i] =
                              f_nSpotPrice * System.Math.Pow(u, n - i) * System.Math.Pow(d, i);
                        // Put payoffs are max(0, K − S) at each terminal node.
                        optionValue_Put[i] =
                              System.Math.Max(0, f_nStrikePrice-stockPriceArray[i]);
                    }                    
                    for (int k = n; k > 0; k--)
                    {
                        for (i = 0; i < k; i++)
                        {
                            stockPriceArray[i] = (p * stockPriceArray[i] + q * stockPriceArray[i + 1]) * disc;
                            // Same backward step as for calls, but comparing with the put's
                            // intrinsic value K − S.
                            optionValue_Put[i] = (p * optionValue_Put[i] + q * optionValue_Put[i + 1]) * System.Math.Exp(-f_nInterestRate * dt);
                            optionValue_Put[i] = System.Math.Max(optionValue_Put[i], f_nStrikePrice - stockPriceArray[i]);
                        }
                    }
                    return System.Math.Max(optionValue_Put[0], 0);
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreeksChart", "CalculateTheoreticalPriceForCRR()", exp.Message, (short)LORVADEX_SEVERITY.VIOLATION);
                return 0;
            }
        }
        /// <summary>
        /// Calculate Delta
        /// </summary>
        /// <param name="f_nSpotPrice"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_nDividendYield"></param>
        /// <param name="f_nExpirationTime"></param>
        /// <param name="f_nInterestRate"></param>
        /// <param name="f_nVolatility"></param>
        /// <param name="f_strOptionType"></param>
        /// <returns></returns>
        private double CalculateDelta(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield,
                                                       double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            try
            {
                // A zero spot returns 0 without evaluating d1.
                if (f_nSpotPrice != 0)
                {
                    double l_nDerivativeOne = 0;
                    double l_nDelta = 0;

                    l_nDerivativeOne = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    // For a call, delta = e^(-qT)·N(d1). A put uses the same term minus e^(-qT), so a
                    // put delta falls between -1 and 0.
                    double l_nTemp = System.Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * NormsDIST(l_nDerivativeOne);
                    if (f_strOptionType.StartsWith("C"))
                    {
                        l_nDelta = l_nTemp;
                    }
                    else
                    {
                        l_nDelta = l_nTemp - System.Math.Exp(-1 * f_nDividendYield * f_nExpirationTime);
                    }
                    return l_nDelta;
                }
                else
                    return 0;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreeksChart", "CalculateDelta()", exp.Message, (short)LORVADEX_SEVERITY.VIOLATION);
                return 0;
            }
        }
        /// <summary>
        /// Calculate Vega
        /// </summary>
        /// <param name="f_nSpotPrice"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_nDividendYield"></param>
        /// <param name="f_nExpirationTime"></param>
        /// <param name="f_nInterestRate"></param>
        /// <param name="f_nVolatility"></param>
        /// <param name="f_strOptionType"></param>
        /// <returns></returns>
        private double CalculateVega(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield,
                                                       double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            try
            {
                if (f_nSpotPrice != 0)
                {
                    double l_nD1 = 0;
                    double l_nVega = 0;
                    l_nD1 = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    // Vega per one volatility point (the 0.01 factor): S·e^(−qT)·φ(d1)·√T / 100.
                    // The option type is not used.
                    l_nVega = 0.01 * f_nSpotPrice * System.Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * CalculateExponent(l_nD1) * System.Math.Sqrt(f_nExpirationTime);
                    return l_nVega;
                }
                else
                    return 0;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreeksChart", "CalculateVega()", exp.Message, (short)LORVADEX_SEVERITY.VIOLATION);
                return 0;
            }
        }
        /// <summary>
        /// Calculate Theta
        /// </summary>
        /// <param name="f_nSpotPrice"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_nDividendYield"></param>
        /// <param name="f_nExpirationTime"></param>
        /// <param name="f_nInterestRate"></param>
        /// <param name="f_nVolatility"></param>
        /// <param name="f_strOptionType"></param>
        /// <returns></returns>
        private double CalculateTheta(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield,
                                                       double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            double l_nTheta = 0.00;
            try
            {
                if (f_nSpotPrice != 0)
                {
                    double l_nD1 = 0;
                    double l_nD2 = 0;
                    double l_nFirst = 0;
                    double l_nSecond = 0;
                    double l_nThird = 0;
                    l_nD1 = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    l_nD2 = CalculateDerivativeTwo(l_nD1, f_nExpirationTime, f_nVolatility);
                    // The time-decay term shared by calls and puts: e^(−qT)·S·φ(d1)·σ / (2√T).
                    l_nFirst = System.Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * f_nSpotPrice * CalculateExponent(l_nD1) * f_nVolatility / (2 * System.Math.Sqrt(f_nExpirationTime));

                    if (f_strOptionType.StartsWith("C"))
                    {
                        l_nSecond = f_nInterestRate * f_nStrikePrice * NormsDIST(l_nD2) * System.Math.Exp(-1 * f_nInterestRate * f_nExpirationTime);
                        l_nThird = f_nDividendYield * f_nSpotPrice * System.Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * NormsDIST(l_nD1);
                        // Call theta per calendar day: the annual value divided by 365.
                        l_nTheta = (-1 * l_nFirst - l_nSecond + l_nThird) / 365;
                    }
                    else
                    {
                        l_nSecond = f_nInterestRate * f_nStrikePrice * NormsDIST(-1 * l_nD2) * System.Math.Exp(-1 * f_nInterestRate * f_nExpirationTime);
                        l_nThird = f_nDividendYield * f_nSpotPrice * System.Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * NormsDIST(-1 * l_nD1);
                        // Put theta per calendar day, with the rate and dividend terms
                        // sign-flipped and N(−d2) and N(−d1) in place of N(d2) and N(d1).
                        l_nTheta = (-1 * l_nFirst + l_nSecond - l_nThird) / 365;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreeksChart", "CalculateTheta()", exp.Message, (short)LORVADEX_SEVERITY.VIOLATION);
            }
            return l_nTheta;
        }
        /// <summary>
        /// Calculate gamma
        /// </summary>
        /// <param name="f_nSpotPrice"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_nDividendYield"></param>
        /// <param name="f_nExpirationTime"></param>
        /// <param name="f_nInterestRate"></param>
        /// <param name="f_nVolatility"></param>
        /// <param name="f_strOptionType"></param>
        /// <returns></returns>
        private double CalculateGamma(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield,
                                                       double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            double l_nGamma = 0;
            try
            {
                if (f_nSpotPrice != 0)
                {
                    double l_nD1 = 0;
                    l_nD1 = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    // Gamma: e^(−qT)·φ(d1) / (S·σ·√T). It is the same for calls and puts, so the
                    // option type is not read.
                    l_nGamma = System.Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * CalculateExponent(l_nD1) / (f_nSpotPrice * f_nVolatility * System.Math.Sqrt(f_nExpirationTime));
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreeksChart", "CalculateGamma()", exp.Message, (short)LORVADEX_SEVERITY.VIOLATION);
            }
            return l_nGamma;
        }
        /// <summary>
        /// Calculate rho
        /// </summary>
        /// <param name="f_nSpotPrice"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_nDividendYield"></param>
        /// <param name="f_nExpirationTime"></param>
        /// <param name="f_nInterestRate"></param>
        /// <param name="f_nVolatility"></param>
        /// <param name="f_strOptionType"></param>
        /// <returns></returns>
        private double CalculateRho(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield,
                                                       double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            double l_nRho = 0;
            try
            {
                if (f_nSpotPrice != 0)
                {
                    double l_nD1 = 0;
                    double l_nD2 = 0;
                    l_nD1 = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    l_nD2 = CalculateDerivativeTwo(l_nD1, f_nExpirationTime, f_nVolatility);
                    if (f_strOptionType.StartsWith("C"))
                    {
                        // Call rho per one percentage point of rate: K·T·e^(−rT)·N(d2)·0.01.
                        l_nRho = f_nStrikePrice * f_nExpirationTime * System.Math.Exp(-1 * f_nInterestRate * f_nExpirationTime) * NormsDIST(l_nD2) * 0.01;
                    }
                    else
                    {
                        // Put rho, negative: −K·T·e^(−rT)·N(−d2)·0.01.
                        l_nRho = -1 * f_nStrikePrice * f_nExpirationTime * System.Math.Exp(-1 * f_nInterestRate * f_nExpirationTime) * NormsDIST(-1 * l_nD2) * 0.01;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreeksChart", "CalculateRho()", exp.Message, (short)LORVADEX_SEVERITY.VIOLATION);
            }
            return l_nRho;
        }
        /// <summary>
        /// Calculate FRho
        /// </summary>
        /// <param name="f_nSpotPrice"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_nDividendYield"></param>
        /// <param name="f_nExpirationTime"></param>
        /// <param name="f_nInterestRate"></param>
        /// <param name="f_nVolatility"></param>
        /// <param name="f_strOptionType"></param>
        /// <returns></returns>
        private double CalculateFRho(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield,
                                                       double f_nExpirationTime, double f_nInterestRate, double f_nVolatility, string f_strOptionType)
        {
            double l_nFRho = 0;
            try
            {
                if (f_nSpotPrice != 0)
                {
                    double l_nD1 = 0;
                    double l_nD2 = 0;
                    l_nD1 = CalculateDerivativeOne(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, f_nVolatility);
                    l_nD2 = CalculateDerivativeTwo(l_nD1, f_nExpirationTime, f_nVolatility);
                    if (f_strOptionType.StartsWith("C"))
                    {
                        // Foreign-rate rho for calls, negative: −S·T·e^(−qT)·N(d1)·0.01, where the
                        // dividend-yield argument plays the foreign rate.
                        l_nFRho = f_nSpotPrice * 0.01 * -1 * System.Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * f_nExpirationTime * NormsDIST(l_nD1);
                    }
                    else
                    {
                        // Put foreign-rate rho, positive: S·T·e^(−qT)·N(−d1)·0.01.
                        l_nFRho = f_nSpotPrice * 0.01 * System.Math.Exp(-1 * f_nDividendYield * f_nExpirationTime) * f_nExpirationTime * NormsDIST(-1 * l_nD1);
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreeksChart", "CalculateFRho()", exp.Message, (short)LORVADEX_SEVERITY.VIOLATION);
            }
            return l_nFRho;
        }
        /// <summary>
        /// Exponential
        /// </summary>
        /// <param name="f_nValue"></param>
        /// <returns></returns>
        private double CalculateExponent(double f_nValue)
        {
            try
            {
                // Standard normal density φ(x) = e^(-x²/2)/√(2·pi).
                return System.Math.Exp(-1 * f_nValue * f_nValue * 0.5) / System.Math.Sqrt(2 * System.Math.PI);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreeksChart", "CalculateExponent()", exp.Message, (short)LORVADEX_SEVERITY.VIOLATION);
                return 0;
            }
        }
        /// <summary>
        /// Derivative One
        /// </summary>
        /// <param name="f_nSpotPrice"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_nDividendYield"></param>
        /// <param name="f_nExpirationTime"></param>
        /// <param name="f_nInterestRate"></param>
        /// <param name="f_nVolatility"></param>
        /// <returns></returns>
        private double CalculateDerivativeOne(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield,
                                                               double f_nExpirationTime, double f_nInterestRate, double f_nVolatility)
        {
            try
            {
                // d1 = (log(S/K) + (r − q + σ²/2)·T) / (σ·√T), with the logarithm's base taken
                // from INFOFEED_VALUE_EXPONENTIAL. A zero σ or T divides by zero and yields
                // infinity or NaN rather than throwing, so the catch does not fire.
                return (System.Math.Log((f_nSpotPrice / f_nStrikePrice), INFOFEED_VALUE_EXPONENTIAL)
                                + ((f_nInterestRate - f_nDividendYield + 0.5 * f_nVolatility * f_nVolatility) * f_nExpirationTime))
                                / (f_nVolatility * System.Math.Sqrt(f_nExpirationTime));
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreeksChart", "CalculateDerivativeOne()", exp.Message, (short)LORVADEX_SEVERITY.VIOLATION);
                return 0;
            }
        }
        /// <summary>
        /// Derivative Two
        /// </summary>
        /// <param name="f_nDerivativeOne"></param>
        /// <param name="f_nExpirationTime"></param>
        /// <param name="f_nVolatility"></param>
        /// <returns></returns>
        private double CalculateDerivativeTwo(double f_nDerivativeOne, double f_nExpirationTime, double f_nVolatility)
        {
            try
            {
                // d2 = d1 − σ√T. Theta, rho and F.Rho obtain d2 from here.
                return f_nDerivativeOne - f_nVolatility * System.Math.Sqrt(f_nExpirationTime);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreeksChart", "CalculateDerivativeTwo()", exp.Message, (short)LORVADEX_SEVERITY.VIOLATION);
                return 0;
            }
        }

        /// <summary>
        /// Caclulate IV volitality
        /// </summary>
        /// <param name="f_nSpotPrice"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_nDividendYield"></param>
        /// <param name="f_nExpirationTime"></param>
        /// <param name="f_nInterestRate"></param>
        /// <param name="f_nMarketPrice"></param>
        /// <param name="f_strOptionType"></param>
        /// <param name="f_strMethodName"></param>
        /// <returns></returns>
        private double CalculateImpliedVolatility(double f_nSpotPrice, double f_nStrikePrice, double f_nDividendYield, double f_nExpirationTime,
                                                           double f_nInterestRate, double f_nMarketPrice, string f_strOptionType, string f_strMethodName)
        {
            double l_nRetValue = 0;
            try
            {
                double l_nTheoreticalPrice = 0;
                // Bisection brackets the volatility between -0.0005 and 5, starting at the
                // midpoint 2.49975.
                double l_nHigh = 5;
                double l_nLow = -0.0005;
                double l_nVolitality = (l_nHigh + l_nLow) / 2;

                double l_nLoopCounter = l_nHigh - l_nLow;
                int iCount = 0;
                // The bracket halves each pass. A width of 5.0005 needs 16 passes to fall to
                // 0.0001 or below, after which it is about 0.000076.
                while (l_nLoopCounter > 0.0001)
                {
                    // The value returned is the midpoint tested at the start of the last pass, not
                    // the final midpoint.
                    l_nRetValue = l_nVolitality;
                    // Both closed-form model names use CalculateTheoreticalPrice. Any other method
                    // name uses the 10-step binomial tree.
                    if (f_strMethodName == INFOFEED_CALCULATION_METHOD_BLACK_SCHOLES || f_strMethodName == INFOFEED_CALCULATION_METHOD_GERMAN_KOHLHAGEN)
                    {
                        l_nTheoreticalPrice = CalculateTheoreticalPrice(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, l_nVolitality, f_strOptionType);
                    }
                    else
                    {
                        l_nTheoreticalPrice = CalculateTheoreticalPriceForCRR(f_nSpotPrice, f_nStrikePrice, f_nDividendYield, f_nExpirationTime, f_nInterestRate, l_nVolitality, f_strOptionType);
                    }
                    // Price rises with volatility, so a model price above the market price moves
                    // the upper bound down; otherwise the lower bound moves up.
                    if (l_nTheoreticalPrice > f_nMarketPrice)
                    {
                        l_nHigh = l_nVolitality;
                    }
                    else
                    {
                        l_nLow = l_nVolitality;
                    }
                    l_nLoopCounter = l_nHigh - l_nLow;
                    l_nVolitality = (l_nHigh + l_nLow) / 2;
                    iCount++;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreeksChart", "CalculateImpliedVolatility()", exp.Message, (short)LORVADEX_SEVERITY.VIOLATION);
            }
            return l_nRetValue;
        }

        /// <summary>
        /// Normal DIST function
        /// </summary>
        /// <param name="f_nValue"></param>
        /// <returns></returns>
        private double NormsDIST(double f_nValue)
        {
            double l_nRetValue = 0;
            try
            {
                // Polynomial approximation of the standard normal cumulative distribution in t =
                // 1/(1 + cV·x), using coefficients cA1 to cA5.
                if (f_nValue >= 0)
                {
                    double t = 1 / (1 + INFOFEED_INTEGRATION_CONSTANTS_cV * f_nValue);
                    // Standard normal density at x, with pi written as a literal.
                    double nn = System.Math.Exp(-1 * f_nValue * f_nValue * 0.5) / (System.Math.Sqrt(2 * 3.14159265358979));
                    l_nRetValue = 1 - nn * ((INFOFEED_INTEGRATION_CONSTANTS_cA1 * t) +
                        (INFOFEED_INTEGRATION_CONSTANTS_cA2 * System.Math.Pow(t, 2)) +
                        (INFOFEED_INTEGRATION_CONSTANTS_cA3 * System.Math.Pow(t, 3)) +
                        (INFOFEED_INTEGRATION_CONSTANTS_cA4 * System.Math.Pow(t, 4)) +
                        (INFOFEED_INTEGRATION_CONSTANTS_cA5 * System.Math.Pow(t, 5)));
                }
                else
                {
                    // Negative inputs use symmetry: the approximation is evaluated at |x|, and
                    // N(x) = 1 − N(|x|).
                    double t = 1 / (1 + INFOFEED_INTEGRATION_CONSTANTS_cV * -1 * f_nValue);
                    double nn = System.Math.Exp(-1 * f_nValue * f_nValue * 0.5) / (System.Math.Sqrt(2 * 3.14159265358979));
                    l_nRetValue = 1 - nn * ((INFOFEED_INTEGRATION_CONSTANTS_cA1 * t) +
                        (INFOFEED_INTEGRATION_CONSTANTS_cA2 * System.Math.Pow(t, 2)) +
                        (INFOFEED_INTEGRATION_CONSTANTS_cA3 * System.Math.Pow(t, 3)) +
                        (INFOFEED_INTEGRATION_CONSTANTS_cA4 * System.Math.Pow(t, 4)) +
                        (INFOFEED_INTEGRATION_CONSTANTS_cA5 * System.Math.Pow(t, 5)));
                    l_nRetValue = 1 - l_nRetValue;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmOptionIVandGreeksChart", "NormsDIST()", exp.Message, (short)LORVADEX_SEVERITY.VIOLATION);
            }
            return l_nRetValue;
        }
        #region Misc

        /// <summary>
        /// This method will convert the given data into Date
        /// </summary>
        /// <param name="f_dblSeconds">Seconds since base date</param>
        /// <returns>Date</returns>
        private string ConvertToDate(double f_dblSeconds)
        {
            string l_strRetValue = "";
            try
            {
                // Base date for the feed's second counts. The text is parsed with DateTime.Parse
                // under the current culture.
                string l_strUnixBase = "01/01/1980 00:00:00";
                DateTime l_dtUnixBase = DateTime.Parse(l_strUnixBase);
                double l_ddSeconds = Convert.ToDouble(f_dblSeconds);
                // The result is culture-formatted text, which callers parse back with
                // Convert.ToDateTime under the same culture.
                l_strRetValue = l_dtUnixBase.AddSeconds(l_ddSeconds).ToString();
            }
            catch (Exception)
            {
            }
            // A conversion failure returns "". CalculateExpirationTime checks for that case.
            return l_strRetValue.Trim();
        }
        #region ListComboBox
        /// <summary>
        /// Method to create List CombBox drop down
        /// </summary>
        private void FillListComboBox()
        {
            try
            {
                // Fills the list in a fixed display order. F.Rho appears only for the NCX
                // instrument.
                m_TPComboBoxList.Items.Clear();
                m_TPComboBoxList.Items.Add(LORVADEX_LIST_IV_PERCENT);
                m_TPComboBoxList.Items.Add(LORVADEX_LIST_DELTA);
                m_TPComboBoxList.Items.Add(LORVADEX_LIST_GAMMA);
                m_TPComboBoxList.Items.Add(LORVADEX_LIST_THETA);
                m_TPComboBoxList.Items.Add(LORVADEX_LIST_VEGA);
                if (m_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT)
                {
                    m_TPComboBoxList.Items.Add(LORVADEX_LIST_FRHO);
                }
                m_TPComboBoxList.Items.Add(LORVADEX_LIST_RHO);
                m_TPComboBoxList.Items.Add(LORVADEX_LIST_OI);
                m_TPComboBoxList.Items.Add(LORVADEX_LIST_CHGINOI);
                
                // Selecting the first item fires SelectedIndexChanged, which sets
                // m_strSelectedGreeks to "IV(%)" before any data arrives.
                m_TPComboBoxList.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        private DataRow SelectPEDataRow(double f_nStrkPrice)
        {
            DataRow l_dtRow = null;
            DataView l_dtView = l_objDataTableIVPut.DefaultView;
            // Matches a row by comparing strike text with the text stored in CreateTables.
            // Example: 15500 matches the row "15500".
            string l_strDataViewFilter = "[Strike Price]='" + f_nStrkPrice.ToString("G29") + "'";
            // The filter stays on the table's DefaultView after return. SetGraph reads copies of
            // the tables, which include every row whatever the filter.
            l_dtView.RowFilter = l_strDataViewFilter;
            // With no matching strike the view is empty and indexing it throws. Callers depend on
            // an enclosing catch.
            l_dtRow = l_dtView[0].Row;
            return l_dtRow;
        }
        private DataRow SelectCEDataRow(double f_nStrkPrice)
        {
            DataRow l_dtRow = null;
            DataView l_dtView = l_objDataTableIVCall.DefaultView;
            // Same lookup as SelectPEDataRow, on the call table.
            string l_strDataViewFilter = "[Strike Price]='" + f_nStrkPrice.ToString("G29") + "'";
            l_dtView.RowFilter = l_strDataViewFilter;
            l_dtRow = l_dtView[0].Row;
            return l_dtRow;
        }
        #endregion
        private void SetGraph()
        {
            try
            {
                GraphPane myPane = m_zedGraphControl.GraphPane;

                // Every redraw starts from an empty curve list, so old curves do not pile up.
                m_zedGraphControl.GraphPane.CurveList.Clear();

                myPane.Title.Text = m_strSymbolDesc;
                myPane.XAxis.Title.Text = "Strike Price";
                myPane.YAxis.Title.Text = m_strSelectedGreeks;
                // A text axis takes its labels from array, the scaled strikes built in
                // CreateTables.
                myPane.XAxis.Type = AxisType.Text;
                myPane.XAxis.Scale.TextLabels = array;
                m_zedGraphControl.IsShowCursorValues = false;
                // Point-value tooltips are turned on. PointValueFormat below sets their number
                // format per measure.
                m_zedGraphControl.IsShowPointValues = true;
                System.Drawing.Color theColor;
                theColor = new System.Drawing.Color();
                theColor = System.Drawing.Color.WhiteSmoke;
                m_zedGraphControl.GraphPane.Fill.Color = theColor;
                m_zedGraphControl.GraphPane.Chart.Fill.Color = theColor;
                m_zedGraphControl.GraphPane.Chart.Fill.Type = FillType.Solid;

                PointPairList list1 = new PointPairList();
                PointPairList list2 = new PointPairList();
                double[] xValues = new double[l_objDataTableIVPut.Rows.Count];
                double[] yValuesOne = new double[l_objDataTableIVPut.Rows.Count];
                DataTable l_objDataCETable = new DataTable();
                DataTable l_objDataPETable = new DataTable();
                // Plotting reads copies of both tables, so each redraw takes a fixed copy of the
                // current values.
                l_objDataCETable = l_objDataTableIVCall.Copy();
                l_objDataPETable = l_objDataTableIVPut.Copy();
                switch (m_strSelectedGreeks)
                {
                    case LORVADEX_LIST_THETA:
                    case LORVADEX_LIST_GAMMA:
                    case LORVADEX_LIST_IV_PERCENT:
                    case LORVADEX_LIST_RHO:
                    case LORVADEX_LIST_FRHO:
                    case LORVADEX_LIST_VEGA:
                        // Tooltip precision matches the table text: six decimals for gamma, two
                        // for IV, four otherwise.
                        if (m_strSelectedGreeks == LORVADEX_LIST_GAMMA)
                            m_zedGraphControl.PointValueFormat = "0.000000";
                        else if (m_strSelectedGreeks == LORVADEX_LIST_IV_PERCENT)
                            m_zedGraphControl.PointValueFormat = "0.00";
                        else
                            m_zedGraphControl.PointValueFormat = "0.0000";

                        for (int i = 0; i < l_objDataCETable.Rows.Count; i++)
                        {
                            double l_nOI = Convert.ToDouble(l_objDataCETable.Rows[i][1]);
                            // A value exactly equal to 499.99 is plotted as 0.
                            if (l_nOI == 499.99)
                            {
                                l_nOI = 0;
                            }
                            list1.Add(Convert.ToDouble(l_objDataCETable.Rows[i][0]), l_nOI);
                        }
                        // Calls are drawn as a green line with circle markers, puts as red.
                        LineItem myCurveOne = new LineItem("call", list1, System.Drawing.Color.Green, SymbolType.Circle, 2);
                        myPane.CurveList.Add(myCurveOne);

                        for (int i = 0; i < l_objDataPETable.Rows.Count; i++)
                        {
                            double l_nOI = Convert.ToDouble(l_objDataPETable.Rows[i][1]);

                            if (l_nOI == 499.99)
                            {
                                l_nOI = 0;
                            }
                            list2.Add(Convert.ToDouble(l_objDataPETable.Rows[i][0]), l_nOI);
                        }
                        LineItem myCurveTwo = new LineItem("put", list2, System.Drawing.Color.Red, SymbolType.Circle, 2);
                        myPane.CurveList.Add(myCurveTwo);
                        break;
                    // Delta is drawn as bars. Call values above 1 and put values above 0 are
                    // plotted as 0, keeping calls in 0 to 1 and puts at or below 0.
                    case LORVADEX_LIST_DELTA:
                        {
                            m_zedGraphControl.PointValueFormat = "0.0000";
                            for (int i = 0; i < l_objDataCETable.Rows.Count; i++)
                            {
                                double l_nOI = Convert.ToDouble(l_objDataCETable.Rows[i][1]);
                                if (l_nOI > 1)
                                    l_nOI = 0;
                                xValues[i] = Convert.ToDouble(l_objDataCETable.Rows[i][0]);
                                yValuesOne[i] = l_nOI;
                            }
                            // The call bars use xValues, which is sized from the put table's row
                            // count. Both tables have one row per strike.
                            myPane.AddBar("call", xValues, yValuesOne, Color.Green);
                            for (int i = 0; i < l_objDataPETable.Rows.Count; i++)
                            {
                                double l_nOI = Convert.ToDouble(l_objDataPETable.Rows[i][1]);
                                if (l_nOI > 0)
                                    l_nOI = 0;
                                list2.Add(Convert.ToDouble(l_objDataPETable.Rows[i][0]), l_nOI);
                            }
                            myPane.AddBar("put", list2, Color.Red);
                        }
                        break;
                    // OI and change in OI are plotted as bars exactly as stored, including
                    // negative changes.
                    case LORVADEX_LIST_OI:
                    case LORVADEX_LIST_CHGINOI:
                        {
                            for (int i = 0; i < l_objDataCETable.Rows.Count; i++)
                            {
                                double l_nOI = Convert.ToDouble(l_objDataCETable.Rows[i][1]);
                                xValues[i] = Convert.ToDouble(l_objDataCETable.Rows[i][0]);
                                yValuesOne[i] = l_nOI;
                            }
                            myPane.AddBar("call", xValues, yValuesOne, Color.Green);
                            for (int i = 0; i < l_objDataPETable.Rows.Count; i++)
                            {
                                double l_nOI = Convert.ToDouble(l_objDataPETable.Rows[i][1]);

                                list2.Add(Convert.ToDouble(l_objDataPETable.Rows[i][0]), l_nOI);
                            }

                            myPane.AddBar("put", list2, Color.Red);
                        }
                        break;
                    default:
                        break;
                }
                // A major step of 1 puts a tick and label at each text position.
                myPane.XAxis.Scale.MinorStep = 0f;
                myPane.XAxis.Scale.MajorStep = 1.0;
                myPane.XAxis.Scale.FontSpec.Size = 10;
                myPane.XAxis.MajorGrid.IsVisible = true;

                myPane.XAxis.MajorGrid.DashOn = 10;
                myPane.XAxis.MajorGrid.DashOff = 5;

                // Show the y axis grid
                myPane.YAxis.MajorGrid.IsVisible = true;

                // Set the grid to dahsed lines, with a 10 pixel dash followed by a 5 pixel space
                myPane.YAxis.MajorGrid.DashOn = 10;
                myPane.YAxis.MajorGrid.DashOff = 5;

                // Show the x axis minor grid as a dotted line
                myPane.XAxis.MinorGrid.IsVisible = true;
                myPane.XAxis.MinorGrid.DashOn = 1;
                myPane.XAxis.MinorGrid.DashOff = 2;

                myPane.YAxis.MinorGrid.IsVisible = true;
                myPane.YAxis.MinorGrid.DashOn = 1;
                myPane.YAxis.MinorGrid.DashOff = 2;

                YAxis yAxis = m_zedGraphControl.GraphPane.YAxis;
                // Fixing the Y magnitude at 0 shows values unscaled instead of with an automatic
                // power-of-ten factor.
                yAxis.Scale.Mag = 0;
                XAxis xAxis = m_zedGraphControl.GraphPane.XAxis;
                xAxis.Scale.Mag = 5;
                // Mouse zoom is switched off, keeping every strike in view.
                m_zedGraphControl.ZoomButtons = MouseButtons.None;
                m_zedGraphControl.ZoomStepFraction = 0.0f;
                // Attaches the point-value handler on each redraw. FormClosing detaches it with
                // -=.
                m_zedGraphControl.PointValueEvent += new ZedGraphControl.PointValueHandler(m_zedGraphControl_PointValueEvent);
                // AxisChange recomputes the scales for the new data before the control repaints.
                m_zedGraphControl.AxisChange();
                m_zedGraphControl.Invalidate();
                m_zedGraphControl.Refresh();
            }
            catch (Exception)
            {
            }
        }
        #region IGeneralUIWindow Members
        public string GetWindowName()
        {
            return "CFrmOptionIVandGreeksChart";
        }
        /// <summary>
        /// Get window rectangle
        /// </summary>
        /// <returns></returns>
        public Rectangle GetWindowRectangle()
        {
            // Reports the form's bounds and window state to callers through IGeneralUIWindow.
            return (Bounds);
        }

        public System.Windows.Forms.FormWindowState GetWindowState()
        {
            return (WindowState);
        }



        #endregion

        private void m_TPComboBoxList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the selection that SetGraph switches on. The calculation methods read the
                // combo text directly.
                m_strSelectedGreeks = m_TPComboBoxList.Text.Trim();
                // Resets every strike row to 0 so values from the previous measure are not mixed
                // with the new one.
                string[] l_strStrikePrice = m_strStrikePrice.Split('~');
                for (int i = 0; i < l_strStrikePrice.Length; i++)
                {
                    // The column checks skip the reset on the first call from FillListComboBox,
                    // which runs before CreateTables adds any columns.
                    if (l_objDataTableIVCall != null && l_objDataTableIVCall.Columns.Count > 0 && l_objDataTableIVCall.Columns.Contains(LORVADEX_OUTPUT_VALUE))
                    {
                        l_objDataTableIVCall.Rows[i][LORVADEX_OUTPUT_VALUE] = 0;
                    }
                    if (l_objDataTableIVPut != null && l_objDataTableIVPut.Columns.Count > 0 && l_objDataTableIVPut.Columns.Contains(LORVADEX_OUTPUT_VALUE))
                    {
                        l_objDataTableIVPut.Rows[i][LORVADEX_OUTPUT_VALUE] = 0;
                    }
                }
                // The same minute-truncated session end time is used here. A null end time makes
                // the cast throw, and the empty catch ends the handler.
                DateTime l_dtSessionEndTimeFormat = new DateTime(((DateTime)m_dtSessionEndTime).Year, ((DateTime)m_dtSessionEndTime).Month, ((DateTime)m_dtSessionEndTime).Day, ((DateTime)m_dtSessionEndTime).Hour, ((DateTime)m_dtSessionEndTime).Minute, 0);
                DateTime l_dtSessionEndTimeFormatOne = Convert.ToDateTime(l_dtSessionEndTimeFormat.ToString());
                // After the session end, no new touchlines pass the traded-quantity gate, so each
                // stored snapshot row is recalculated for the new selection.
                if (DateTime.Compare(DateTime.Now, l_dtSessionEndTimeFormatOne) > 0)
                {
                    for (int i = 0; i < m_dtGreeksSnapShot.Rows.Count; i++)
                    {
                        CalculateOptionIVGreeksSnapShot(m_dtGreeksSnapShot.Rows[i]);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Form closeing event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CFrmOptionIVandGreeksChart_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches the point-value handler.
            m_zedGraphControl.PointValueEvent -= new ZedGraphControl.PointValueHandler(m_zedGraphControl_PointValueEvent);
            // The NCX path hands back the option delete keys and the forex key. Other instruments
            // hand back the equity, option and index keys.
            if (m_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT)
            {
                if (m_eventOptionChainDelBcastNSECUR != null)
                {
                    // Both NCX lists are raised with the subscribe-type value shown here. The
                    // handler receives the keys to act on.
                    m_eventOptionChainDelBcastNSECUR(m_objNCXFAODeleteKeyArrayList, (short)(INFOFEED_BOARDCAST_SUBSCRIBE_TYPE.INFOFEED_BOARDCAST_SUBSCRIBE));
                }
                if (m_eventOptionChainDelBcastNSECURFUT != null)
                {
                    m_eventOptionChainDelBcastNSECURFUT(m_objNCXFUTUREDelKeyArraylist, (short)(INFOFEED_BOARDCAST_SUBSCRIBE_TYPE.INFOFEED_BOARDCAST_SUBSCRIBE));
                }
            }
            else
            {
                //Request to unsubscribe the broadcast key session
                if (m_eventOptionchainEQDelcast != null)
                {
                    // Equity underlying keys exist only when CreateBroadCastKey took the OPTSTK
                    // path without an underlying value.
                    m_eventOptionchainEQDelcast(l_objNSEEQDeleteTouchlineArrayList, (short)(INFOFEED_BOARDCAST_SUBSCRIBE_TYPE.INFOFEED_BOARDCAST_SUBSCRIBE));
                }
                if (m_eventOptionchainDelcast != null)
                {
                    // Every NSE option key collected by SendFAOBroadCast is passed to the delete
                    // event.
                    m_eventOptionchainDelcast(m_objNSEEQTouchlineDeleteBroadcastArrayList, (short)(INFOFEED_BOARDCAST_SUBSCRIBE_TYPE.INFOFEED_BOARDCAST_SUBSCRIBE));
                }
                // The index key is sent only when the OPTIDX path created one.
                if (l_objNSEFAODeleteFUTIDX.Count != 0)
                {
                    if (m_eventOptionchainEQIndicesDelcast != null)
                    {
                        m_eventOptionchainEQIndicesDelcast(l_objNSEFAODeleteFUTIDX, (short)(INFOFEED_BOARDCAST_SUBSCRIBE_TYPE.INFOFEED_BOARDCAST_SUBSCRIBE));
                    }
                }
            }
        }
    }
}
