namespace TickerPlant_UI
{
    public partial class CGlobalVariables
    {
        /// <summary>
        /// Segments whose event messages the portfolio market eye shows, by feed segment id
        /// (ENUM_TICKERPLANT_SEGMENT_ID).
        /// </summary>
        public enum Segments
        {
            MCX = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX,
            BSE = (int)ENUM_TICKERPLANT_SEGMENT_ID.BSE,
            NSE = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE,
            NCDEX = (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX,
            MCX_SX = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX,
            NSE_CUR = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECurrency
        }

        /// <summary>
        /// Their instrument types, as the window splits NSE (capital = equity 1, futures = derivatives 2) and
        /// MCX-SX (its comments: options carry equity and index events = equity 3, CTCL derivatives 4, capital
        /// the F&amp;O events with four-decimal prices = its currency futures and options 1).
        /// </summary>
        public enum InstrumentTypes
        {
            Capital = (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY,
            Futures = (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES,
            Options = (int)ENUM_MCXSE_INSTRUMENTTYPE.EQUITY,
            CTCL = (int)ENUM_MCXSE_INSTRUMENTTYPE.DERIVATIVE
        }
    }
}
