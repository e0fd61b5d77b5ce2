/*
 * Holds one CBOT scrip-detail message split into two objects: a message header and a detail record
 * of symbol buffers, dates, prices, flags and a record number. Unlike the touchline and additional
 * classes, the outer class does not derive from CGeneralMessage, so it has no segment,
 * instrument-type or message-code overrides. The constructor allocates both parts and the detail's
 * byte buffers. CopyFrom then fills those existing objects field by field from another instance,
 * so each instance keeps its own nested objects and arrays.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_CBOT
{
    /// <summary>
    /// Represents script detail message structure for CBOT Exchange
    /// </summary>
    public class CTickerPlantCBOTScripDetail
    {
        public Int32 m_nFTCode;
        /// <summary>
        /// Allocated as 21 bytes by the constructor. The outer CopyFrom copies exactly 21 bytes
        /// into it, so replacing it with a shorter array makes that copy throw.
        /// </summary>
        public Byte[] m_btSymbol;
        public Byte[] m_btExchangeSymbol;
        public Int32 m_nSettleDateLast;
        public Int32 m_nExpiryDate;
        /// <summary>
        /// Allocated as 3 bytes and copied as exactly 3 bytes by the outer CopyFrom.
        /// </summary>
        public Byte[] m_btOptionType;
        public Int32 m_nStrikePrice;
        public Int32 m_nCurrencyCode;
        public Int32 m_nSettlementPrice;
        public Int32 m_nLastUpdateTime;
        /// <summary>
        /// Int16, like the session indicator and real-time flag that follow; all the other numeric
        /// fields in the record are Int32.
        /// </summary>
        public Int16 m_nStrikePriceMultiplier;
        public Int16 m_nSessionIndicator;
        public Int16 m_nRealTimeProcessFlag;
        public Int32 m_nFirstDeliveryDate;
        public Int32 m_nLastDeliveryDate;
        public Int32 m_nRecordNo;

        /// <summary>
        /// Constructor
        /// </summary>
        public CTickerPlantCBOTScripDetail()
        {
            // These buffer sizes must stay in step with the byte counts used in
            // CTickerPlantCBOTScripInfo.CopyFrom.
            this.m_btExchangeSymbol = new Byte[21];
            this.m_btOptionType = new Byte[3];
            this.m_btSymbol = new Byte[21];
        }
    }

    /// <summary>
    /// Represents script detail message structure for CBOT Exchange
    /// </summary>
    public class CTickerPlantCBOTScripInfo
    {
        /// <summary>
        /// Both nested objects are created once in the constructor and kept for the instance's
        /// lifetime. CopyFrom writes into them rather than replacing them.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantCBOTScripDetail m_objTickerPlantCBOTScripDetail;

        /// <summary>
        /// Constructor
        /// </summary>
        public CTickerPlantCBOTScripInfo()
        {
            this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            this.m_objTickerPlantCBOTScripDetail = new CTickerPlantCBOTScripDetail();
        }

        /// <summary>
        /// Copies all fields from another instance
        /// </summary>
        /// <param name="f_objTickerPlantCBOTScripInfo"></param>
        public void CopyFrom(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTScripInfo)
        {
            // The header is copied first, one field at a time. A null argument throws
            // NullReferenceException here before anything changes.
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantCBOTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantCBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantCBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantCBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantCBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantCBOTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies a fixed 12-byte version. A shorter array on either side makes
            // Buffer.BlockCopy throw after the header fields above are already overwritten.
            Buffer.BlockCopy(f_objTickerPlantCBOTScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Detail fields follow, copied into this instance's own detail object. The byte
            // buffers are copied by content, so the source and this instance never share an array.
            // Any field added to the detail class must also be added here.
            this.m_objTickerPlantCBOTScripDetail.m_nFTCode = f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol, 0, this.m_objTickerPlantCBOTScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol, 0, this.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol, 0, 21);
            this.m_objTickerPlantCBOTScripDetail.m_nSettleDateLast = f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettleDateLast;
            this.m_objTickerPlantCBOTScripDetail.m_nExpiryDate = f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
            Buffer.BlockCopy(f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType, 0, this.m_objTickerPlantCBOTScripDetail.m_btOptionType, 0, 3);
            this.m_objTickerPlantCBOTScripDetail.m_nStrikePrice = f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice;
            this.m_objTickerPlantCBOTScripDetail.m_nCurrencyCode = f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nCurrencyCode;
            this.m_objTickerPlantCBOTScripDetail.m_nSettlementPrice = f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettlementPrice;
            this.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime = f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
            this.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier = f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier;
            this.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator = f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator;
            this.m_objTickerPlantCBOTScripDetail.m_nRealTimeProcessFlag = f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nRealTimeProcessFlag;
            this.m_objTickerPlantCBOTScripDetail.m_nFirstDeliveryDate = f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nFirstDeliveryDate;
            this.m_objTickerPlantCBOTScripDetail.m_nLastDeliveryDate = f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastDeliveryDate;
            this.m_objTickerPlantCBOTScripDetail.m_nRecordNo = f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo;
        }
    }
}
