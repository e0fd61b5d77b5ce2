/*
 * A FOREX spot profile request: a code plus an 11-byte symbol buffer allocated by the constructor,
 * with no header of its own.
 */
namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILFOREXSpotProfileReq
    {
        public int m_nFTCode;
        public byte[] m_btCompositeSymbol;

        public CTickerPlantCCILFOREXSpotProfileReq()
        {
            m_btCompositeSymbol = new byte[11];
        }
    }
}
