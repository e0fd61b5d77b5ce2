namespace DalvaRix
{
    // Names the LIBOR report's (and the benchmark rates') pieces use and no file declares.

    /// <summary>
    /// The FI&amp;MM report views (the currency combo's texts) whose cells each hold an instrument key, the key columns of
    /// the other views, and the benchmark rates window's log flag (the UI log, 3). The texts are the ones the benchmark
    /// rates window lists; the key columns the ones its grids carry ("Key", "MiborRTKey").
    /// </summary>
    public static class Global
    {
        public const string SDLPrices_Daily = "SDL Prices-Daily";
        public const string SDLPrices_Monthly = "SDL Prices-Monthly";
        public const string SPLPrices_Daily = "SPL Prices-Daily";
        public const string SPLPrices_Monthly = "SPL Prices-Monthly";
        public const string YieldCurvesBANKAN = "Yield-Curves-BANK-AN";
        public const string YieldCurvesCORPAN = "Yield-Curves-CORP-AN";
        public const string YieldCurvesNBFCAN = "Yield-Curves-NBFC-AN";
        public const string YieldCurvesPSUFIAN = "Yield-Curves-PSU&FI-AN";
        public const string ZCYCCurvesBANKAN = "ZCYC-Curves-BANK-AN";
        public const string ZCYCCurvesCORPAN = "ZCYC-Curves-CORP-AN";
        public const string ZCYCCurvesNBFCAN = "ZCYC-Curves-NBFC-AN";
        public const string ZCYCCurvesPSUFIAN = "ZCYC-Curves-PSU&FI-AN";
        public const string KEY = "Key";
        public const string MIBORRTKEY = "MiborRTKey";

        public enum EErrorType : short { ERROR = 3 }
    }

    /// <summary>The key columns of the LIBOR matrix grid (their names are the members' names).</summary>
    public static class enumCommon
    {
        public enum Key { Key, Category, nFTCode, nSegmentId, nInstrumentType }
    }

    /// <summary>The columns of the LIBOR and benchmark grids (their names are the members' names).</summary>
    public enum enumLiborBenchMarkColumn { sCurrencyName, sCategory, sCurrencyRate, sLongDescription, MidRate }
    public enum enumDebtMoney_UI { sIndexName }
    public enum enumCorpBondTraded { sBenchmarkStatus }
    /// <summary>A benchmark bond's status value ("B").</summary>
    public enum enumBenchmarkStatus { B }
    /// <summary>The currencies of the LIBOR matrix whose columns the window hides.</summary>
    public enum enumCurrencyName { AUD, CAD, DKK, NZD, SEK }

    /// <summary>
    /// The segments of a chart key's first field: FBIL's exchange rates (67), the money market (30) and LIBOR (27), as
    /// CCommonFunctions.GetStringForSegment names them.
    /// </summary>
    public enum enumSegment { ExchangeRates = 67, DebtMoney = 30, LIBOR = 27 }

    /// <summary>The LIBOR window's matrix view (2, as its ViewLIBOR.LIBOR_MATRIX).</summary>
    public enum en_FimmdaViewType { FIMMDALibor_Matrix = 2 }

    /// <summary>Excel's text column format (xlTextFormat, 2), the format of the exported CSV's column.</summary>
    public enum en_ExportToExcelColumnFormat { TEXT_FORMAT = 2 }

    /// <summary>
    /// The LIBOR window's export check: the FI&amp;MM export privilege (19, 21) that CFrmBankDepositRates checks.
    /// </summary>
    public enum Color_UserPriviledges { COLOR_WS_ITEM_MENTOR = 19, COLOR_EXPORT = 21 }

    /// <summary>Log flags of the LIBOR window's failures: the UI log (flag 3).</summary>
    public enum en_ErrorLevel : short { ExInfo = 3, Exception = 3 }
    public enum severity : short { WARN = 3, EXCEPTION = 3 }
    public static class MessageType
    {
        public const short Error = 3;
    }
}

namespace TickerPlant_GeneralFeed
{
    /// <summary>
    /// The MIBID/MIBOR view's name (the currency combo's text) as 005's LIBOR report names it under the general feed.
    /// </summary>
    public static class Global
    {
        public const string MIBID_MIBOR = "MIBID-MIBOR";
    }
}
