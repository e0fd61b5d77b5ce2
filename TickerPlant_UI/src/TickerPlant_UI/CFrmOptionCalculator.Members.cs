using System;
using System.Collections;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    /// <summary>
    /// Delegates and members of CFrmOptionCalculator; their shapes are those of the
    /// handlers 046 hands them (l_objFrmOptionCalculator_SendEventBCastRequestEvnt, GeneralWindow_BcastDeleteRequestevent,
    /// GeneralWindow_IndicesBcastDeleteRequestevent) and of frmUIBase.OpenExcelOPRC.
    /// </summary>
    public partial class CFrmOptionCalculator
    {
        public delegate void SendEventBCastRequest(CFrmOptionCalculator f_objFrmOptionClaculator, int f_nSegmentID, string f_strExpiryDate,
                                                   string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nMsgType,
                                                   string f_strSeries, double f_nStrikePrice, int f_nFTCode, string f_strKeyFAOInfo, string f_strKeyEqInfo);
        public delegate void SendEventDelBCastRequest(string[] f_strArrayKeyCollection, Int16 f_nControlBCastType);
        public delegate void SendEventDelBCastForIndices(string[] f_strArrayKeyCollection, Int16 f_nControlBCastType);
        private delegate void DelegateOpenExcelOPRCCalc(string f_strTitle, DataGridView f_dgvGridView, ArrayList f_objArrayListForExcelKeys);

        /// <summary>
        /// Trade date format of the grid's calculation date cell (read back by Convert.ToDateTime), the expiry format
        /// of the expiry and settlement text boxes, and the moneyness texts: as the sibling option windows give them
        /// (CFrmOptionIVandGreek, CUIConstants, Common's CCommonOptionCalFunctions).
        /// </summary>
        private const string INFOFEED_TRADE_DATE_FORMAT = "dd-MMM-yyyy HH:mm:ss";
        private const string INFOFEED_EXPIRY_DATE_FORMAT = CUIConstants.INFOFEED_EXPIRY_DATE_FORMAT;
        private const string INFOFEED_IN_THE_MONEY = "ITM";
        private const string INFOFEED_OUT_THE_MONEY = "OTM";
        private const string INFOFEED_AT_THE_MONEY = "ATM";
        /// <summary>The trade date picked later than the expiration date (the labels' names of the two fields).</summary>
        private const string INFOFEED_CALCULATION_DATE_VALIDATE = "Trade Date cannot be greater than Expiration Date.";
        /// <summary>The rate tables of a currency option, named and read as the option chain does (CUIConstants).</summary>
        private const string INFOFEED_TABLE_NAME_FIMMDARATE = CUIConstants.INFOFEED_TABLE_NAME_FIMMDARATE;
        private const string INFOFEED_TABLE_NAME_LIBORRATE = CUIConstants.INFOFEED_TABLE_NAME_LIBORRATE;
        private const string INFOFEED_COLUMN_NAME_NOOFDAYS = CUIConstants.INFOFEED_COLUMN_NAME_NOOFDAYS;

        /// <summary>The visual settings dialog the window closes once new settings are applied (as the other windows hold it).</summary>
        private CFrmUIVisualSettings m_objVisualSettings;

        /// <summary>
        /// Feed segments of the live messages (the segment ids 045's InfoFeedSegmentId gives): NSE 4, NCX (NSE currency) 35,
        /// TP contributors 17, MCX-SX 34, MCX 2, NCDEX 9. NSE cash and MCX-SX futures come on the same segments as NSE F&amp;O
        /// and MCX-SX's other instruments; the switch gives them cases of their own, so they take ids no message carries
        /// (-4, and -34 as Common's TICKERPLANT_SEGMENT_IDS.SEGMENT_ID_MCXSXFO): ProcessMessage turns NSE's instrument 1 to -4.
        /// </summary>
        private enum ESegment
        {
            SEGMENT_NSE_FO = 4,
            SEGMENT_NSE_CM = -4,
            SEGMENT_NSE_CD = 35,
            SEGMENT_NSE_CDS = 35,
            SEGMENT_TPCONTRIBUTORS = 17,
            SEGMENT_MCX_SX = 34,
            SEGMENT_MCX_FO = -34,
            SEGMENT_MCX = 2,
            SEGMENT_NCDEX = 9
        }

        /// <summary>
        /// Instrument types of the live messages, as the window's own keys give them (m_BtnAdd_Click): NSE's equity 1 and
        /// F&amp;O 2 (futures and options), MCX-SX's derivatives 4; the delay check asks for segment 35's currency F&amp;O (1).
        /// One number a name: the other exchanges' F&amp;O (1 on MCX, NCDEX, NCX, MCX-SX futures) and MCX-SX's equity (3) differ
        /// from these, and their ticks pass by the switch.
        /// </summary>
        private enum EInstrumentType
        {
            INSTRUMENT_TYPE_EQ = 1,
            INSTRUMENT_TYPE_FUTURE = 2,
            INSTRUMENT_TYPE_OPT = 4,
            INSTRUMENT_TYPE_US_OPT = 1
        }

        /// <summary>Message codes: the touchline 1, the index broadcasts 2 (NSE's multiple indices, MCX-SX's index).</summary>
        private enum EMsgCode
        {
            CODE_TOUCHLINE = 1,
            CODE_MULTIPLE_INDICES = 2,
            CODE_INDEX = 2
        }

        /// <summary>
        /// A row's underlying tag (m_bIsUnderLying, kept in m_ArrEquityForUnderLying): 2 a futures underlying, 0 the
        /// stock's or index's own touchline (046's eAsset.e_EQ), 1 a typed underlying price (no underlying tick asked for).
        /// </summary>
        private enum enumUnderLyingType
        {
            Equity = 0,
            Index = 1,
            Future = 2
        }

        /// <summary>
        /// The column count of a profile saved before the settlement date, foreign rho and exchange columns were added
        /// (the window's 24 data columns less those three): such a profile gets the settlement date put after the trade date.
        /// </summary>
        private enum TERMINAL_COLUMNS
        {
            OPTION_CALCULATOR_COLUMNS = 21
        }

        /// <summary>The broadcast rates request (msg code 195), as the option chain asks for the FIMMDA and LIBOR rates.</summary>
        private enum ENUM_MESSAGES
        {
            MSG_LIST_OF_BROADCAST_RATES = 195
        }

        /// <summary>The export privilege: the premium features' group 19 and its Excel export 5, as the other windows check it.</summary>
        private enum Privileges
        {
            CW_PRIV_OPTION_CALCULATOR_FEATURE = 19,
            CW_PRIV_OPTION_CALCULATOR_EXPORT_TO_EXCEL = 5
        }

        /// <summary>The log flag of the window's failures: the UI log (flag 3), where the windows of 031 log.</summary>
        private static class DataDecoders
        {
            public enum MessageLogLevels
            {
                ERRORLOG = 3
            }
        }
    }
}
