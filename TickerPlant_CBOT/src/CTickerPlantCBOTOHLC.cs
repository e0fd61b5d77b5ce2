using System;

namespace TickerPlant_CBOT
{
    /// <summary>
    /// OHLC info block inside touch line
    /// </summary>
    public class CTickerPlantCBOTOHLC
    {
        /// <summary>
        /// Four integer rates with no scaling of their own; they are copied field by field in
        /// CopyFrom of the owning touchline.
        /// </summary>
        public Int32 m_nOpenRate;
        public Int32 m_nHighRate;
        public Int32 m_nLowRate;
        public Int32 m_nCloseRate;
    }
}
