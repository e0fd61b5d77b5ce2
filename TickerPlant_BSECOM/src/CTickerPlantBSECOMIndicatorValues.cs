/*
 * Pairs one short indicator type code with its double value.
 */
namespace TickerPlant_BSECOM
{
    public class CTickerPlantBSECOMIndicatorValues
    {
        public short m_nIndicatorType;
        public double m_nIndicatorValues;
    }
}
