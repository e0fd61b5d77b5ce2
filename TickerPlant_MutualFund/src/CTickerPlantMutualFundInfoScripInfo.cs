/*
 * Bundles a CTickerPlantMsgHeader with a CTickerPlantMutualFundInfoScripDetail quote record and
 * copies one bundle into another. The constructor allocates both parts and their byte buffers, and
 * CopyFrom overwrites those existing objects in place. It copies the header scalars and 12 version
 * bytes first, then each price, date and code field, then the two name buffers. Because bytes are
 * copied rather than array references assigned, later edits to the source do not show up in the
 * target.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_MutualFund
{
    public class CTickerPlantMutualFundInfoScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantMutualFundInfoScripDetail m_objMutualFundInfoScripDetail;

        public CTickerPlantMutualFundInfoScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objMutualFundInfoScripDetail = new CTickerPlantMutualFundInfoScripDetail();    
        }

        /// <summary>
        /// A null argument throws a NullReferenceException on the first line, before anything is
        /// copied. m_nRecordNo is not among the copied fields, so the target's record number stays
        /// as it was.
        /// </summary>
        public void CopyFrom(CTickerPlantMutualFundInfoScripInfo f_objTickerPlantMutualFundScripInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMutualFundScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMutualFundScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMutualFundScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMutualFundScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMutualFundScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMutualFundScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Both m_btMsgVersion arrays must hold at least 12 bytes, or Buffer.BlockCopy throws
            // an ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantMutualFundScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // After m_nFTCode, the scalars are assigned in alphabetical rather than declaration
            // order. Any new field in the detail class needs its own line here, since nothing
            // copies fields generically.
            m_objMutualFundInfoScripDetail.m_nFTCode = f_objTickerPlantMutualFundScripInfo.m_objMutualFundInfoScripDetail.m_nFTCode;
            m_objMutualFundInfoScripDetail.m_nBuyPrice = f_objTickerPlantMutualFundScripInfo.m_objMutualFundInfoScripDetail.m_nBuyPrice;
            m_objMutualFundInfoScripDetail.m_nClosePrice = f_objTickerPlantMutualFundScripInfo.m_objMutualFundInfoScripDetail.m_nClosePrice;
            m_objMutualFundInfoScripDetail.m_nCurrentNAV = f_objTickerPlantMutualFundScripInfo.m_objMutualFundInfoScripDetail.m_nCurrentNAV;
            m_objMutualFundInfoScripDetail.m_nHighPrice = f_objTickerPlantMutualFundScripInfo.m_objMutualFundInfoScripDetail.m_nHighPrice;
            m_objMutualFundInfoScripDetail.m_nLastTradedDate = f_objTickerPlantMutualFundScripInfo.m_objMutualFundInfoScripDetail.m_nLastTradedDate;
            m_objMutualFundInfoScripDetail.m_nLastTradeTimeStamp = f_objTickerPlantMutualFundScripInfo.m_objMutualFundInfoScripDetail.m_nLastTradeTimeStamp;
            m_objMutualFundInfoScripDetail.m_nLaunchDate = f_objTickerPlantMutualFundScripInfo.m_objMutualFundInfoScripDetail.m_nLaunchDate;
            m_objMutualFundInfoScripDetail.m_nLowPrice = f_objTickerPlantMutualFundScripInfo.m_objMutualFundInfoScripDetail.m_nLowPrice;
            m_objMutualFundInfoScripDetail.m_nOpenPrice = f_objTickerPlantMutualFundScripInfo.m_objMutualFundInfoScripDetail.m_nOpenPrice;
            m_objMutualFundInfoScripDetail.m_nPreviousDayNAV = f_objTickerPlantMutualFundScripInfo.m_objMutualFundInfoScripDetail.m_nPreviousDayNAV;
            // The double multiplier is copied alongside the integer prices with no conversion
            // between them.
            m_objMutualFundInfoScripDetail.m_nPriceMultiplier = f_objTickerPlantMutualFundScripInfo.m_objMutualFundInfoScripDetail.m_nPriceMultiplier;
            m_objMutualFundInfoScripDetail.m_nSchemeCategory = f_objTickerPlantMutualFundScripInfo.m_objMutualFundInfoScripDetail.m_nSchemeCategory;
            m_objMutualFundInfoScripDetail.m_nSchemeType = f_objTickerPlantMutualFundScripInfo.m_objMutualFundInfoScripDetail.m_nSchemeType;
            m_objMutualFundInfoScripDetail.m_nSellPrice = f_objTickerPlantMutualFundScripInfo.m_objMutualFundInfoScripDetail.m_nSellPrice;
            // The counts of 101 and 151 match the array sizes set in the detail constructor, so
            // whole buffers are copied, including any bytes after the text.
            Buffer.BlockCopy(f_objTickerPlantMutualFundScripInfo.m_objMutualFundInfoScripDetail.m_btMutualFundName, 0, m_objMutualFundInfoScripDetail.m_btMutualFundName, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantMutualFundScripInfo.m_objMutualFundInfoScripDetail.m_btSchemeName, 0, m_objMutualFundInfoScripDetail.m_btSchemeName, 0, 151);
        }
    }
}
