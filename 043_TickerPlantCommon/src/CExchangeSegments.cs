using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment ids of the feed as CExchangeSegments.X (BURSA MALAYSIA's financial spreads are
    /// keyed under the BURSA MALAYSIA segment, 50).
    /// </summary>
    public class CExchangeSegments
    {
        public const int FINANCIALSPREAD = 50;
        /// <summary>
        /// The cash segments the equity screener asks for: NSE (4), BSE (3) and MCX-SX (34), as the UI's
        /// ENUM_TICKERPLANT_SEGMENT_ID numbers them.
        /// </summary>
        public const int nsecmid = 4;
        public const int bsecmid = 3;
        public const int com = 34;
    }

    /// <summary>
    /// Instrument types of the feed as CInstrumentType.X (BURSA MALAYSIA's financial spreads are
    /// instrument type 4; the NSECOM futures that the NSECOM touchline store keys are type 1).
    /// </summary>
    public class CInstrumentType
    {
        public const int FINANCIALSPREAD = 4;
        public const int FUTIDX = 1;
    }
}
