using System;
using TickerPlant_Common;

namespace TickerPlant_SGX
{
    /// <summary>
    /// One SGX FAO scrip master record as the windows use it: the message header and the scrip
    /// detail, each owned by this object.
    /// </summary>
    public class CTickerPlantSGXScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantSGXScripDetail m_objTickerPlantSGXScripDetail;

        public CTickerPlantSGXScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantSGXScripDetail = new CTickerPlantSGXScripDetail();
        }
    }

    /// <summary>
    /// Scrip detail of one SGX FAO contract. m_nRecordNo is the record's 1-based position in
    /// SGXFAOScripMaster.dat (0 when it has none); it is not part of the wire record.
    /// </summary>
    public class CTickerPlantSGXScripDetail
    {
        public int m_nFTCode;
        public byte[] m_btSymbol;
        public byte[] m_btExchangeSymbol;
        public int m_nSettleDateLast;
        public int m_nExpiryDate;
        public byte[] m_btOptionType;
        public int m_nStrikePrice;
        public int m_nCurrencyCode;
        public int m_nSettlementPrice;
        public int m_nLastUpdateTime;
        public short m_nStrikePriceMultiplier;
        public short m_nSessionIndicator;
        public short m_nRealTimeProcessFlag;
        public int m_nFirstDeliveryDate;
        public int m_nLastDeliveryDate;
        public short m_nCheckExpiryFlag;
        public int m_nRecordNo;

        public CTickerPlantSGXScripDetail()
        {
            m_btSymbol = new byte[21];
            m_btExchangeSymbol = new byte[21];
            m_btOptionType = new byte[3];
        }
    }
}
