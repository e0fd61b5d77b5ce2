/*
 * Holds one money-market type-code master record: a 3-byte code, a 101-byte description, creation
 * and update times, and an update flag.
 */
namespace TickerPlant_MoneyMarket
{
    public class CTickerPlantMoneyMarketsTypeCodeMasterDetail
    {
        public byte[] m_btMoneyMarketTypeCode;
        public byte[] m_btDescription;
        public int m_nCreationTime;
        public int m_nLastUpdateTime;
        public int m_nUpdateFlag;

        public CTickerPlantMoneyMarketsTypeCodeMasterDetail()
        {
            m_btMoneyMarketTypeCode = new byte[3];
            m_btDescription = new byte[101];
        }
    }
}
