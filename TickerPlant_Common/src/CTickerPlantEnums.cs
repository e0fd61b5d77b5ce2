using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Enums the parts name as TickerPlant_Common.CTickerPlantEnums.X.
    /// </summary>
    public class CTickerPlantEnums
    {
        /// <summary>
        /// Log flag handed to CErrorLog.WriteLog; both go to the application log (flag 1).
        /// </summary>
        public enum EnLogLevel
        {
            DETAIL = 1,
            SEVERE = 1
        }

        /// <summary>
        /// Instrument type of an F&amp;O contract type search: index futures.
        /// </summary>
        public enum EnFAOInstrumentType
        {
            FUTIDX = 1
        }
    }
}
