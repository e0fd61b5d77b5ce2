using System;

namespace TickerPlant_UI
{
    // Exchanges, segments and instrument types the market watch bulk deal window reads a scrip's key by: the
    // feed's segment ids (ENUM_TICKERPLANT_SEGMENT_ID: MCX 2, BSE 3, NSE 4, NCDEX 9, MCX-SX 34, NSE currency 35)
    // and the segment's instrument types (equity 1, NSE futures and options 2, as ENUM_NSE_INSTRUMENTTYPE).
    public enum EXCHANGE
    {
        MCX = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX,
        BSE = (int)ENUM_TICKERPLANT_SEGMENT_ID.BSE,
        NSE = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE,
        NCDEX = (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX,
        MCX_SX = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX,
        NSE_CURRENCY = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECurrency,
        // The select chart's (032) names for the exchange field of a chart key: NSE F&O and cash (both the NSE
        // segment; the chart takes NSE equity keys as F&O), MCX-SX, and the commodity futures of MCX.
        NSE_FO = NSE,
        NSE_CM = NSE,
        MCXSX = MCX_SX,
        COMFUT = MCX
    }

    public enum EXCHANGE_SEGMENT
    {
        MCX = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX,
        BSECM = (int)ENUM_TICKERPLANT_SEGMENT_ID.BSE,
        NSECM = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE,
        NCDEX = (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX,
        MCX_SX = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX,
        NCX = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECurrency
    }

    public enum LORVADEX_INSTRUMENT
    {
        Equity = (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY,
        F_AND_O = (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES
    }

    public enum EXCHANGE_INSTRUMENT_TYPE
    {
        EQ = (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY,
        FUTIDX = (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES
    }

    /// <summary>
    /// Tags of the bulk deal request's filter ("|tag=value|..."), the data web service's filter criteria for
    /// a scrip (WebServiceConstant.FilterCriteria: the time and sales scrip fields, the equity operation code,
    /// the market watch bulk deal minimum value and volume).
    /// </summary>
    public enum LORVADEX_LANG
    {
        nFTCode = (int)WebServiceConstant.FilterCriteria.TERMINAL_TIMES_SALES_FTCODE,
        sInstrument = (int)WebServiceConstant.FilterCriteria.TERMINAL_TIMES_SALES_INSTRUMENT,
        nUnderlyingUniqueIdentifier = (int)WebServiceConstant.FilterCriteria.TERMINAL_TIMES_SALES_UNDERLYING_UNIQUE_IDENTIFIER,
        nExpiryDate = (int)WebServiceConstant.FilterCriteria.TERMINAL_TIMES_SALES_EXPIRY_DATE,
        nStrikePrice = (int)WebServiceConstant.FilterCriteria.TERMINAL_TIMES_SALES_STRIKE_PRICE,
        nOptionType = (int)WebServiceConstant.FilterCriteria.TERMINAL_TIMES_SALES_OPTION_TYPE,
        nOprationCode = (int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_OPERATIONCODE,
        nMinfaoValue = (int)WebServiceConstant.FilterCriteria.TERMINAL_MARKETWATCH_BULKDEAL_MIN_VALUE,
        nMinfaoVolume = (int)WebServiceConstant.FilterCriteria.TERMINAL_MARKETWATCH_BULKDEAL_MIN_VOLUME
    }

    /// <summary>
    /// A scrip key's exchange and segment fields (the feed's segment id and the segment's instrument type) and
    /// the log levels of the bulk deal windows (error and the conversion error: the application log, 1; info 3,
    /// the UI log as CCommonConstants.ERROR).
    /// </summary>
    public static class CommonConstants
    {
        public enum TERMINAL_EXCHANGE_SEGMENTS { BSE = (int)ENUM_TICKERPLANT_SEGMENT_ID.BSE, NSE = ENUM_TICKERPLANT_SEGMENT_ID.NSE }
        public enum TERMINAL_SEGMENTS { BSE_CM = (int)ENUM_BSE_INSTRUMENTTYPE.EQUITY, NSE_CM = ENUM_NSE_INSTRUMENTTYPE.EQUITY }
        public enum ErrorType { Error = 1, Info = 3 }
        // 005's volume toppers window: the CCIL segment (24) and the label box's prompt, "Enter Heading Here" (the text
        // the other windows' label boxes test for).
        public const int Segment_CCIL_RBI_NDS_OM = TickerPlant_Common.CSegmentConstants.VAL_SEGMENT_CCIL;
        public const string LABELTEXT = "Enter Heading Here";
    }

    public enum GLOBAL_ERROR_TYPES { CONVERTER_ERROR = 1 }
}
