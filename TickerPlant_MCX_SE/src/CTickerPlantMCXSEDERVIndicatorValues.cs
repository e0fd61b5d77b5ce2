using System;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// This class defines Indicator message structure for MCX_SE Futures & Options
    /// </summary>
    public class CTickerPlantMCXSEDERVIndicatorValues
    {
        /// <summary>
        /// A short, narrower than the int fields around it.
        /// </summary>
        public Int16 m_nIndicatorType;       //Type of the Indicator
        /// <summary>
        /// A double, so indicator values are not in the scaled int form used for prices.
        /// </summary>
        public double m_nIndicatorValues;     //Value of the Indicator
    }
}
