/*
 * Pairs a message header with a scrip detail record and lets one instance be refreshed from
 * another. Both parts are created in the constructor, and CopyFrom writes into them in place, so
 * two instances never share a header or detail object. Unlike the BSECOM message classes, it has
 * no base class and no segment, instrument or message-code methods.
 */
namespace TickerPlant_BSECOM
{
    using System;
    using TickerPlant_Common;

    
    public class CTickerPlantBSECOMScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantBSECOMScripDetail m_objTickerPlantScripDetail;

        public CTickerPlantBSECOMScripInfo()
        {
            this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            this.m_objTickerPlantScripDetail = new CTickerPlantBSECOMScripDetail();
        }

        /// <summary>
        /// Copies the whole header but only eight detail fields: scrip code, expiry, FT code,
        /// strike, tick size, symbol, instrument type name and option type. Every other detail
        /// field, such as lot size and the dates, keeps this instance's earlier value. A null
        /// argument throws NullReferenceException.
        /// </summary>
        public void CopyFrom(CTickerPlantBSECOMScripInfo f_objTickerPlantBSECOMScripInfo)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBSECOMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBSECOMScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBSECOMScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBSECOMScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBSECOMScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBSECOMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies 12 version bytes; a shorter array on either side throws ArgumentException
            // with the header fields above already overwritten.
            Buffer.BlockCopy(f_objTickerPlantBSECOMScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            this.m_objTickerPlantScripDetail.m_nScripCode = f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nScripCode;
            this.m_objTickerPlantScripDetail.m_nExpiryDate = f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate;
            this.m_objTickerPlantScripDetail.m_nFTCode = f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
            this.m_objTickerPlantScripDetail.m_nStrikePrice = f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice;
            this.m_objTickerPlantScripDetail.m_nTickSize = f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_nTickSize;
            // The byte copies use the detail constructor's sizes 13, 7 and 3, so a shorter array
            // on either side throws.
            Buffer.BlockCopy(f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, this.m_objTickerPlantScripDetail.m_btSymbol, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_btInstrumentTypeName, 0, this.m_objTickerPlantScripDetail.m_btInstrumentTypeName, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantBSECOMScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, this.m_objTickerPlantScripDetail.m_btOptionType, 0, 3);
        }
    }
}
