/*
 * Holds the descriptive fields of one COMEX contract, such as symbol, expiry, strike, delivery
 * dates and settlement data, together with a message header. CTickerPlantCOMEXScripInfo owns one
 * header and one detail, and its constructor creates both. CopyFrom writes another instance's
 * values into those existing objects, so two instances never share a detail object or its byte
 * buffers.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_COMEX
{
    public class CTickerPlantCOMEXScripDetail
    {
        //
        // For Ticker Plant COMEX ScripInfo 
        //

        public int m_nFTCode;
        /// <summary>
        /// The byte arrays hold fixed-width text. The constructor makes each one byte longer than
        /// its field-length constant.
        /// </summary>
        public Byte[] m_btSymbol;
        public Byte[] m_btExchangeSymbol;
        public int m_nSettleDateLast;
        public int m_nExpiryDate;
        public byte[] m_btOptionType;
        public int m_nStrikePrice;
        public int m_nCurrencyCode;
        public int m_nSettlementPrice;
        public int m_nLastUpdateTime;
        public Double m_nStrikePriceMultiplier;
        public short m_nSessionIndicator;

        public short m_nRealTimeProcessFlag;
        public int m_nFirstDeliveryDate;
        public int m_nLastDeliveryDate;
        public Int16 m_nIsBenchMarkContract;
        public short m_nTPPrecision;
        public int m_nRecordNo;


        /// <summary>
        /// Allocates the three byte buffers. CopyFrom copies exactly these lengths, so swapping in
        /// shorter arrays would make it throw. The exchange-symbol length comes from
        /// CTPSACXConstants, and the other two lengths come from CCOMEXConstants.
        /// </summary>
        public CTickerPlantCOMEXScripDetail()
        {
            m_btExchangeSymbol = new byte[(int)CTPSACXConstants.INFOFEED_COMEX_EXCHANGE_SYMBOL_LEN + 1];
            m_btOptionType = new byte[(int)TickerPlant_COMEX.CCOMEXConstants.INFOFEED_COMEX_OPTION_TYPE_LEN + 1];
            m_btSymbol = new byte[(int)TickerPlant_COMEX.CCOMEXConstants.INFOFEED_COMEX_SYMBOL_LEN + 1];
        }
    }

    public class CTickerPlantCOMEXScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantCOMEXScripDetail m_objTickerPlantCOMEXScripDetail;

        /// <summary>
        /// Creates the detail and the header up front, so CopyFrom can write into them without null
        /// checks.
        /// </summary>
        public CTickerPlantCOMEXScripInfo()
        {
            m_objTickerPlantCOMEXScripDetail = new CTickerPlantCOMEXScripDetail();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }

        /// <summary>
        /// Copies every detail field and the header from the given instance into this instance's
        /// existing objects. Byte arrays are copied by value into this instance's buffers,
        /// including the extra trailing byte, so later changes to the source do not show here. The
        /// source's buffers must be at least as long as these, which holds for any instance built
        /// by the constructor.
        /// </summary>
        public void CopyFrom(CTickerPlantCOMEXScripInfo f_objTickerPlantCOMEXScripInfo)
        {
            // The header is copied through its own CopyFrom rather than by reference, so this
            // instance keeps its own header object.
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader);
            m_objTickerPlantCOMEXScripDetail.m_nCurrencyCode = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nCurrencyCode;
            m_objTickerPlantCOMEXScripDetail.m_nExpiryDate = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate;
            m_objTickerPlantCOMEXScripDetail.m_nFTCode = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode;
            m_objTickerPlantCOMEXScripDetail.m_nLastUpdateTime = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nLastUpdateTime;
            m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator;
            m_objTickerPlantCOMEXScripDetail.m_nSettleDateLast = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSettleDateLast;
            m_objTickerPlantCOMEXScripDetail.m_nSettlementPrice = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSettlementPrice;
            m_objTickerPlantCOMEXScripDetail.m_nStrikePrice = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePrice;
            m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier;

            m_objTickerPlantCOMEXScripDetail.m_nRealTimeProcessFlag = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nRealTimeProcessFlag;
            m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate;
            m_objTickerPlantCOMEXScripDetail.m_nLastDeliveryDate = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nLastDeliveryDate;

            Buffer.BlockCopy(f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, 0, m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, 0, (int)CTPSACXConstants.INFOFEED_COMEX_EXCHANGE_SYMBOL_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btOptionType, 0, m_objTickerPlantCOMEXScripDetail.m_btOptionType, 0, (int)TickerPlant_COMEX.CCOMEXConstants.INFOFEED_COMEX_OPTION_TYPE_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol, 0, m_objTickerPlantCOMEXScripDetail.m_btSymbol, 0, (int)TickerPlant_COMEX.CCOMEXConstants.INFOFEED_COMEX_SYMBOL_LEN + 1);
            m_objTickerPlantCOMEXScripDetail.m_nRecordNo = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nRecordNo;
            m_objTickerPlantCOMEXScripDetail.m_nIsBenchMarkContract = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nIsBenchMarkContract;
            m_objTickerPlantCOMEXScripDetail.m_nTPPrecision = f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nTPPrecision;
        }
    }
}
