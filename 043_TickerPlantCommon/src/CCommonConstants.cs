using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Constants and shared settings of the terminal that the parts read as CCommonConstants.
    /// </summary>
    public class CCommonConstants
    {
        /// <summary>
        /// The server's time, in seconds from the segment's baseline, as the feed last sent it.
        /// </summary>
        public static int TICKERPLANT_ACTUAL_SERVER_TIME_STAMP = 0;

        /// <summary>
        /// Folder of the running program (Application.StartupPath), read once when the class is
        /// first used; scrip master files are kept under it.
        /// </summary>
        public static readonly string TERMINAL_APP_STARTUP_PATH = System.Windows.Forms.Application.StartupPath;

        /// <summary>
        /// Segment ids of the feed (the same numbers as the segment id in the message header).
        /// </summary>
        public enum SEGMENT_ID
        {
            NMCE = 15
        }

        /// <summary>
        /// Instrument types of the TP Contributors segment (17): spot 1 (kept as EQUITY),
        /// forwards 2, cross currency 3, MIFOR 4, MIOIS 5, TDR 6.
        /// </summary>
        public const int INSTRUMENT_TYPE_EQUITY = 1;
        public const int INSTRUMENT_TYPE_FORWARDS = 2;
        public const int INSTRUMENT_TYPE_CROSS_CURRENCY = 3;
        public const int INSTRUMENT_TYPE_FOREX_MIFOR = 4;
        public const int INSTRUMENT_TYPE_FOREX_MIOIS = 5;
        public const int INSTRUMENT_TYPE_FOREX_TDR = 6;

        /// <summary>
        /// Return codes of the stores (SUCCESS 0, FAILURE -1) and the answers of their IsKeyExist
        /// (KEY_EXIST 1, KEY_DOESNOT_EXIST 0).
        /// </summary>
        public const short SUCCESS = 0;
        public const short FAILURE = -1;
        public const short KEY_EXIST = 1;
        public const short KEY_DOESNOT_EXIST = 0;

        /// <summary>
        /// Return codes of the CME IRD scrip store.
        /// </summary>
        public enum enumErrorCodes
        {
            SUCCESS = 0,
            FAILURE = -1
        }

        /// <summary>
        /// Segment of the CME IRD scrip store keys: the CME segment, 49.
        /// </summary>
        public enum enumSegment_Index
        {
            CME_SEGMENT_ID = 49
        }

        /// <summary>
        /// Instrument type of the CME IRD scrip store keys: its records are kept and looked up
        /// under the IRD instrument type 2 (tagInstrumentType.CM_INSTRUMENT_CURR_IRD).
        /// </summary>
        public enum enumScrip_Instrument_Type
        {
            CHARACTERISTIC_RECORD = 2,
            CURFUT_RECORD = 2
        }

        /// <summary>
        /// Instrument types of the commodity (agri) feeds: 1 futures, 2 spot.
        /// </summary>
        public enum INSTRUMENT_TYPE_AGRI
        {
            FUTURES = 1,
            SPOT = 2
        }

        /// <summary>
        /// Result of a key look-up in a store: 1 the key is there, 0 it is not.
        /// </summary>
        public enum RESULT
        {
            NOT_EXIST = 0,
            EXIST = 1
        }

        /// <summary>
        /// Source a commodity symbol-list entry comes from, written after "@@" in its key.
        /// </summary>
        public enum SYMBOLLIST_LIST_COMMODITY
        {
            SYM_SRC_NCDEX = 2
        }

        /// <summary>
        /// LME: instrument types of the header (metal 1, plastic 2, steel 3), currency codes of a
        /// scrip (CLMEConstants.InfoFeedLMECurrencyCode), the plastic and steel scrip master tables
        /// and the master files of the other LME lists (as the download writes them).
        /// </summary>
        public const int METAL = 1;
        public const int PLASTIC = 2;
        public const int STEEL = 3;
        public const int USD = 1;
        public const int EURO = 2;
        public const int STERLING = 3;
        public const int AGGREGATETOTAL = 4;
        public const int YEN = 5;
        public const string LMEPLASTICSCRIPMASTER_TABLE_NAME = "LMEPlasticScripMaster";
        public const string LMESTEELSCRIPMASTER_TABLE_NAME = "LMESteelScripMaster";
        public const string LMECURRENCYCODEMASTERDAT_FILE_NAME = "LMECurrencyCodeMaster.dat";
        public const string LMEPROMPTDATEMASTERDAT_FILE_NAME = "LMEPromptDateMaster.dat";
        public const string LMEMONTHCODEMASTERDAT_FILE_NAME = "LMEMonthCodeMaster.dat";
        public const string LMEWAREHOUSEGRADECODEMASTERDAT_FILE_NAME = "LMEWarehouseGradeCodeMaster.dat";

        /// <summary>
        /// Option type a portfolio shows for a contract without one (read back as "XX").
        /// </summary>
        public const string NA = "N/A";

        /// <summary>
        /// Log texts of a failed store key.
        /// </summary>
        public const string CREATE_KEY_FAIL = " CreateKey() Failed.";
        public const string CREATE_GROUP_CODE_KEY_FAIL = " CreateGradeCodeKey() Failed.";

        /// <summary>
        /// MCX-SX derivatives: the futures and options scrip master tables, and the place of a
        /// future among its symbol's expiries (near 1, next 2, far 3) as the symbol search keys
        /// write it after ':'.
        /// </summary>
        public const string SX_MCXSE_SX_DER_FUTURE = "MCXSXDERFuturesScripMaster";
        public const string SX_MCXSE_SX_DER_OPTION = "MCXSXDEROptionsScripMaster";
        public const int EXPIRY_SERIES_NEAR = 1;
        public const int EXPIRY_SERIES_NEXT = 2;
        public const int EXPIRY_SERIES_FAR = 3;
    }
}
