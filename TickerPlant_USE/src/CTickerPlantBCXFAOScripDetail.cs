/*
 * Holds scrip reference values as public integers and fixed-length byte arrays; it has no
 * behaviour beyond allocating those arrays.
 */
namespace TickerPlant_USE
{
    public class CTickerPlantBCXFAOScripDetail
    {
        public int m_nFTCode;
        public int m_nScripCode;
        public int m_nAssetToken;
        public int m_nProductId;
        public byte[] m_btInstrumentTypeName;
        public byte[] m_btSymbol;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public byte[] m_btPrecision;
        public int m_nPartionId;
        public int m_nContractStartDate;
        public int m_nSettlementDate;
        public int ProductId;
        public int m_nMinimumLotSize;
        public int m_nBoardLotQuantity;
        public int m_nTickSize;
        public int m_nInstrumentId;
        public int m_nContractExcStartDate;
        public int m_nContractExcEndDate;
        public int m_nQuantityMultiplier;
        public byte[] m_btInstrumentName;
        public int m_nUnderlyingMarket;
        public byte[] m_btContractType;
        public int m_nBasePrice;
        public byte[] m_btDeleteFlag; 
        public int m_nLastUpdateTime;
        public byte[] m_btmarketType;
        public int m_nRecordNo;

        /// <summary>
        /// Allocates each byte array at a fixed length so that data can be copied into it in place,
        /// and the integer fields start at zero. The instrument type name is 7 bytes here but 27
        /// bytes in the market picture detail, so a copy between the two needs an explicit byte
        /// count.
        /// </summary>
        public CTickerPlantBCXFAOScripDetail()
        {

            m_btInstrumentTypeName = new byte[7];
            m_btSymbol = new byte[11];
            m_btOptionType = new byte[3];
            m_btPrecision = new byte[2];
            m_btInstrumentName = new byte[27];
            m_btContractType = new byte[2];
            m_btDeleteFlag = new byte[2];
            m_btmarketType = new byte[2];

        }

    }
}
