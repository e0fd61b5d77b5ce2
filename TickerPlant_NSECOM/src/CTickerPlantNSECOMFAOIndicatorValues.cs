/*
 * One indicator entry: a short type code paired with a double value.
 */
namespace TickerPlant_NSECOM
{
    public class CTickerPlantNSECOMFAOIndicatorValues
    {
        public short m_nIndicatorType;
        public double m_nIndicatorValues;
    }
}
