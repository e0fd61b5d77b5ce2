/*
 * Four public long fields: highest and second-highest CE and PE StkPrice.
 */
namespace TickerPlant_UI
{
    public class OIAnalysis
    {
        public long m_nHighestCEStkPrice;
        public long m_nHighestPEStkPrice;
        public long m_nSecondHighestCEStkPrice;
        public long m_nSecondHighestPEStkPrice;
    }
}
