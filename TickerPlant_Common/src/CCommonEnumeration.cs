using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment and instrument numbers the touchline stores put into their keys.
    /// </summary>
    public partial class CCommonEnumeration
    {
        /// <summary>
        /// Money markets are feed segment 30.
        /// </summary>
        public enum ESegmentIdentifier
        {
            SEG_MONEY_MARKETS = 30
        }

        /// <summary>
        /// Numbered as the Tullett feed numbers its instrument types (spot 2, bond 4, FX option 5).
        /// </summary>
        public enum EInstrumentType
        {
            INST_TYPE_SPOT = 2,
            INST_TYPE_BOND = 4,
            INST_TYPE_FX_OPTION = 5
        }

        /// <summary>
        /// Log flag the option calculator (031) hands for a failure: the UI log (flag 3), where the windows log.
        /// </summary>
        public enum enumLOGTYPE
        {
            EXCEPTION = 3
        }
    }
}
