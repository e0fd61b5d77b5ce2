/*
 * Holds the detail part of a custom-index ticker message: a fixed name buffer and integer index
 * values.
 */
namespace Tickerplant_CustomIndex
{
    public class CTickerPlantTickerCustomIndexDetail
    {
        public int m_nFTCode;
        public byte[] m_btIndexName;
        public int m_nIndexValue;
        public int m_nOpenIndexValue;
        public int m_nHighIndexValue;
        public int m_nLowIndexValue;
        public int m_nPrevCloseIndexValue;

        public CTickerPlantTickerCustomIndexDetail()
        {
            // 501 bytes: CopyFrom moves the first 500, so the last byte is never overwritten by a
            // copy.
            this.m_btIndexName = new byte[(500 + 1)];
        }
    }
}
