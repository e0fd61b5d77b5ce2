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
