/*
 * Four yield rates, open, high, low and close, held as doubles and all 0 on a new instance.
 */
namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILCALLOHLC
    {
        public double m_nOpenYieldRate;
        public double m_nHighYieldRate;
        public double m_nLowYieldRate;
        public double m_nCloseYieldRate;
    }
}
