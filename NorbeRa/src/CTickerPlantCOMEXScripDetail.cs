/*
 * Holds one COMEX scrip record as public fields: integer codes, dates and prices, fixed-size byte
 * buffers for the symbols and option type, and a double multiplier.
 */
namespace NorbeRa
{
    public class CTickerPlantCOMEXScripDetail
    {
        public int       m_nFTCode;

        public byte[]    m_btSymbol;

        public byte[]    m_btExchangeSymbol;

        public int       m_nSettleDateLast;

        public int       m_nExpiryDate;

        public byte[]    m_btOptionType;

        public int       m_nStrikePrice;

        public int       m_nCurrencyCode;

        public int       m_nSettlementPrice;

        public int       m_nLastUpdateTime;

        public double    m_nStrikePriceMultiplier;

        public short	 m_nSessionIndicator;

        public short	 m_nRealTimeProcessFlag;
        
        public int      m_nFirstDeliveryDate;

        public int      m_nLastDeliveryDate;

        public short	 m_nIsBenchMarkContract;
        
        public short	 m_nTPPrecision;

        public int       m_nRecordNo;

        /// <summary>
        /// The byte arrays are 21, 3 and 21 bytes long, and CTickerPlantCOMEXScripInfo.CopyFrom
        /// copies exactly those counts, so resizing one means changing both.
        /// </summary>
        public CTickerPlantCOMEXScripDetail()
        {
            m_btExchangeSymbol = new byte[21];
            m_btOptionType = new byte[3];
            m_btSymbol = new byte[21];
        }
    }
}
