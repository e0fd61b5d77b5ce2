/// <summary>
/// Holds the shared constants of the BURSA MALAYSIA ticker plant: field lengths, log file names,
/// feed strings and numeric codes. Touchline code uses several of them. The symbol, option type and
/// exchange symbol lengths plus one give the byte counts copied. The COMMODITY_FAO_INST value forms
/// part of every FAO key. The terminal touchline message code is written into converted headers.
/// The touchline info file name is where key and update failures are logged.
/// </summary>
public class CBURSAMALAYSIAConstants
{
    /// <summary>
    /// These key Lengths are to be used to generate unique string type keys for Instrument Information Storage
    /// </summary>
    /// 
    public const int TERMINAL_BURSAMALAYSIA_SYMBOL_LEN = 20;
    /// <summary>
    /// Used with one added as the byte count for exchange symbol copies. That symbol is also the
    /// last part of the detail-level key.
    /// </summary>
    public const int TERMINAL_BURSAMALAYSIA_EXCHANGE_SYMBOL_LEN = 20;
    public const int TERMINAL_BURSAMALAYSIA_OPTION_TYPE_LEN = 2;
    public const int TERMINAL_BURSAMALAYSIA_DESCRIPTION_LEN = 100;
    public const int TERMINAl_BURSAMALAYSIA_SHORT_SYMBOL_LEN = 10;
    public const int TERMINAL_BURSAMALAYSIA_UNIQUE_SYMBOL_LEN = 25;
    public const int TERMINAL_BURSAMALAYSIA_EXCHANGE_DESCRIPTION_LEN = 100;
    public const int TERMINAL_BURSAMALAYSIA_ISIN_LEN = 20;
    public const int TERMINAL_BURSAMALAYSIA_INSTRUMENT_NAME_LEN = 15;
    public const int TERMINAL_BURSAMALAYSIA_DISPLAY_SYMBOL_LEN = 50;
    public const int TERMINAL_BURSAMALAYSIA_SYMBOL_DESCRIPTION_LEN = 100;
    public const string TERMINAL_FILE_NAME_BURSA_MALAYSIA_SCRIP_INFO  = "BURSAMALAYSIAScripInfo.cs";
    public const string TERMINAL_FILE_NAME_BURSA_MALAYSIA_DATA_INFO   = "BURSAMALAYSIADataInfo.cs";
    /// <summary>
    /// Passed as the first argument to CErrorLog.WriteLog by the FAO touchline info and detail
    /// methods.
    /// </summary>
    public const string TERMINAL_FILE_NAME_BURSA_MALAYSIA_TOUCHLINE_INFO = "BURSAMALAYSIATouchlineInfo.cs";
    public const string TERMINAL_FILE_NAME_BURSAMALAYSIAADDITIONLINFO = "BURSAMALAYSIAAdditionalInfo.cs";
 
    public const string INFOFEED_BURSA_MALAYSIA_INTRUMENT_F = "F";
    public const string INFOFEED_BURSA_MALAYSIA_INTRUMENT_O = "O";
    public const string INFOFEED_BURSA_MALAYSIA_INSTRUMENT_S = "S";
   
   
    /// <summary>
    /// These defines will be obtained from the Feed
    /// </summary>
    /// 
    public const string INFOFEED_BURSA_MALAYSIA_INTRUMENTTYPE_COMMODITY_FAO = "COMMODITYFAO";
    public const string INFOFEED_BURSA_MALAYSIA_INTRUMENTTYPE_COMMODITY_SPREAD = "COMMODITYSPREAD";
    public const string INFOFEED_BURSA_MALAYSIA_INSTRUMENTTYPE_FINANCIAL_FAO = "FINANCIALFAO";
    public const string INFOFEED_BURSA_MALAYSIA_INSTRUMENTYPE_FINANCIAL_SPREAD = "FINANCIALSPREAD";
    public const string INFOFEED_BURSA_MALAYSIA_INTRUMENT_FUTURE = "FUTURE";
    public const string INFOFEED_BURSA_MALAYSIA_INTRUMENT_OPTION = "OPTION";
    public const string INFOFEED_BURSA_MALAYSIA_INSTRUMENT_SPREAD = "SPREAD";
    public const string INFOFEED_BURSA_MALAYSIA_RTH = "RTH";
    public const string INFOFEED_BURSA_MALAYSIA_ETH = "ETH";
    public const string INFOFEED_BURSA_MALAYSIA_COMP = "COMP";

    public const string INFOFEED_BURSA_MALAYSIA_INTRUMENTTYPE_COMMODITY = "COMMODITY";
    public const string INFOFEED_BURSA_MALAYSIA_INSTRUMENTTYPE_FINANCIAL = "FINANCIAL";

    /// <summary>
    /// Numeric session indicator values. In this file they are not tied to the "RTH", "ETH" and
    /// "COMP" strings above.
    /// </summary>
    public const int INFOFEED_BURSA_MALAYSIA_SESSION_INDICATOR_RTH = 1;     //Session Indicators.
    public const int INFOFEED_BURSA_MALAYSIA_SESSION_INDICATOR_ETH =2;
    public const int INFOFEED_BURSA_MALAYSIA_SESSION_INDICATOR_COMP = 0;
    public const string INFOFEED_BURSA_MALAYSIA_OPTION_TYPE_CA = "CA";
    public const string INFOFEED_BURSA_MALAYSIA_OPTION_TYPE_PA = "PA";

    public const int TERMINAL_INSTRUMENT_BURSA_MALAYSIA_CUR_FAO = 1;
    public const int TERMINAL_INSTRUMENT_BURSA_MALAYSIA_CUR_IRD = 2;

    public enum InfoFeedBURSAMALAYSIAMsgCode
    {
        INFOFEED_BURSA_MALAYSIA_TOUCHLINE_MSG_CODE = 1,
        INFOFEED_BURSA_MALAYSIA_SCRIP_MASTER_MSG_CODE = 2,
    }
    public enum InfoFeddBURSAMALAYSIAInstrumentType
    {
        /// <summary>
        /// The hashtable keys use this member's GetHashCode, which for an int enum is its value. So
        /// commodity FAO keys carry 1 as their second part.
        /// </summary>
        INFOFEED_BURSA_MALAYSIA_COMMODITY_FAO_INST = 1,
        INFOFEED_BURSA_MALAYSIA_COMMODITY_SPREAD_INST = 2,
        INFOFEED_BURSA_MALAYSIA_FINANCIAL_FAO_INST = 3,
        INFOFEED_BURSA_MALAYSIA_FINANCIAL_SPREAD_INST = 4,
    }

    public enum TerminalBURSAMALAYSIAMsgCode
    {
        /// <summary>
        /// ConvertStructToClassInfo assigns this value (1) to the header's m_nMsgCode, whatever
        /// code the feed header carried.
        /// </summary>
        TERMINAL_BURSA_MALAYSIA_TOUCHLINE_MSG_CODE          = 1,                                //Touchline
        TERMINAL_BURSA_MALAYSIA_SCRIP_MASTER_MSG_CODE = 2,
    }
    public enum TerminalBURSAMALAYSIAAdditionalMsgTypes
    {
        INFOFEED_USER_BURSAMALAYSIA_ADDITIONAL_INFO_MSG_CODE = 90025,	        //   As per the excel dated 19-Mar-2012 New Message Code has been added
    }
}
