/*
 * Pairs a message header with a scrip detail record and copies one such pair into another. The
 * constructor creates both parts, so CopyFrom can write into them directly. CopyFrom overwrites
 * values in place instead of swapping object references, so code holding this instance's header or
 * detail keeps seeing the same objects, now with the new values.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_MoneyMarket
{
    public class CTickerPlantMoneyMarketScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantMoneyMarketScripDetail m_objTickerPlantMoneyMarketScripDetail;

        public CTickerPlantMoneyMarketScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantMoneyMarketScripDetail = new CTickerPlantMoneyMarketScripDetail();
        }
        /// <summary>
        /// Copies six header fields and 12 version bytes, then m_nRecordNo, m_nLastUpdateTime,
        /// m_nFTCode and the three symbol buffers. The detail's creation time and its two flags are
        /// not copied and keep this instance's values. A null argument, or a source buffer shorter
        /// than the byte count, throws, and by then the fields copied before it are already
        /// overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantMoneyMarketScripInfo f_objTickerPlantMoneyMarketScripInfo)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Byte arrays are copied into this instance's own buffers, so the two objects share no
            // arrays afterwards.
            Buffer.BlockCopy(f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            this.m_objTickerPlantMoneyMarketScripDetail.m_nRecordNo = f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_nRecordNo;
            this.m_objTickerPlantMoneyMarketScripDetail.m_nLastUpdateTime = f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_nLastUpdateTime;
            this.m_objTickerPlantMoneyMarketScripDetail.m_nFTCode = f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btSymbol, 0, this.m_objTickerPlantMoneyMarketScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btExchangeSymbol, 0, this.m_objTickerPlantMoneyMarketScripDetail.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btSymbolInfo, 0, this.m_objTickerPlantMoneyMarketScripDetail.m_btSymbolInfo, 0, 65);
        }
    }
}
