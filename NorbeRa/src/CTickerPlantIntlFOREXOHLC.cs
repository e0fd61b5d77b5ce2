/*
 * Holds a FOREX rate bar's open, high, low and close as integers.
 */
namespace NorbeRa
{
    public class CTickerPlantIntlFOREXOHLC
    {
        public int m_nOpenRate;

        public int m_nHighRate;

        public int m_nLowRate;

        public int m_nCloseRate;
    }
}
