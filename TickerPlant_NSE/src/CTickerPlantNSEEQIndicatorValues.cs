/*
 * Plain pair of one indicator type and its double-precision value.
 */
using System;

namespace TickerPlant_NSE
{
    public class CTickerPlantNSEEQIndicatorValues
    {
        public Int16 m_nIndicatorType;
        public double m_nIndicatorValues;

        public CTickerPlantNSEEQIndicatorValues()
        {
        }
    }
}
