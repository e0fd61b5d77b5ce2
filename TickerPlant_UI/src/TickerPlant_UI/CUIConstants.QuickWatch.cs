namespace TickerPlant_UI
{
    public partial class CUIConstants
    {
        // The quick watch's (046) instrument and instrument-type texts: each the text its combo boxes are filled with
        // (CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs): a commodity future "FUTURE" and spread "SPREAD" (ICE, Bursa Malaysia, GBOT/BFX,
        // as Common's Constants.CONSTInstFUTURE/CONSTInstSPREAD), DGCX's other two future types "FUTURES" and
        // "FUTURE.", an NSE index spread "SPREAD", the commodity future field "FUTCOM" (MCX, NCDEX, NMCE) and a currency
        // option "OPTCUR" (MCX-SX, NSE currency).
        public const string LORVADEX_INSTRUMENT_COMMODITY_FUT = TickerPlant_Common.Constants.CONSTInstFUTURE;
        public const string LORVADEX_INSTRUMENT_COMMODITY_SPREAD = TickerPlant_Common.Constants.CONSTInstSPREAD;
        public const string LORVADEX_INSTRUMENT_TYPE_FUTURES = "FUTURES";
        public const string LORVADEX_INSTRUMENT_TYPE_FUTURE = "FUTURE.";
        public const string LORVADEX_INSTRUMENT_TYPE_SPREAD = TickerPlant_Common.CTerminalConstants.LORVADEX_INSTRUMENT_NSE_NSEDERIVATIVESSPREAD;
        public const string LORVADEX_INSTRUMENT_FIELD_ID_FUTCOM = TickerPlant_Common.CTerminalConstants.LORVADEX_INSTRUMENT_MCX_FUTCOM;
        public const string LORVADEX_INSTRUMENT_FIELD_ID_OPT_CURR = "OPTCUR";

        // The instrument type of a quick-watch request that asks for spread expiries by instrument type
        // (CMDITerminalApp.QuickWatchExpiryDates.cs, NSE's spread lookup): 8, as the quick watch's NSE SPREAD branch hands it (CMDITerminalApp.QuickWatchSymbolData.cs; F&O 0).
        public const int LORVADEX_INSTRUMENT_NONE_INDEX = 8;

        // The instrument types of the get-quote chart's key (CMDITerminalApp.HistoricalEODAndQuoteKeys.cs): NDS-OM the CCIL NDS-OM
        // instrument (1, ENUM_CCIL_INSTRUMENTTYPE); no file gives the others: distinct.
        public enum eINSTRUMENT_TYPE
        {
            NDS_OM = ENUM_CCIL_INSTRUMENTTYPE.NDS_OM,
            FUTURE_OPTION = 2,
            INDEX = 3,
            SPOT = 4
        }
    }
}
