/*
 * Pairs a CTickerPlantMsgHeader with a CTickerPlantMFScripDetail and copies one such pair into
 * another field by field. The constructor creates both parts so that CopyFrom can write straight
 * into them. CopyFrom first copies the header's scalar fields and 12 version bytes, then the
 * detail's scalars and byte arrays. Bytes go into this object's own arrays instead of taking the
 * source's array references, so afterwards the two objects share no buffers.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_MutualFund
{
    public class CTickerPlantMFScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantMFScripDetail m_objTickerPlantMFScripDetail;

        /// <summary>
        /// CopyFrom writes into these two objects rather than replacing them, so setting either
        /// part to null after construction makes CopyFrom throw a NullReferenceException.
        /// </summary>
        public CTickerPlantMFScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantMFScripDetail = new CTickerPlantMFScripDetail();    
        }

        /// <summary>
        /// Overwrites this object's contents with the argument's, and a null argument throws a
        /// NullReferenceException. m_nRecordNo is not among the copied fields, so the target keeps
        /// its own record number.
        /// </summary>
        public void CopyFrom(CTickerPlantMFScripInfo f_objTickerPlantMFScripInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMFScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMFScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMFScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMFScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMFScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMFScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // The count of 12 must not exceed the length of either header's m_btMsgVersion array,
            // or Buffer.BlockCopy throws an ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantMFScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            m_objTickerPlantMFScripDetail.m_nFTCode = f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nFTCode;
            m_objTickerPlantMFScripDetail.m_nSchemeCode = f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nSchemeCode;
            // Each byte count below equals the array size allocated in CTickerPlantMFScripDetail's
            // constructor, for example 101 for the fund name, so each whole buffer is copied,
            // including any bytes after shorter text.
            Buffer.BlockCopy(f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btMutualFundName, 0, m_objTickerPlantMFScripDetail.m_btMutualFundName, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btSchemeName, 0, m_objTickerPlantMFScripDetail.m_btSchemeName, 0, 151);
            m_objTickerPlantMFScripDetail.m_nSchemeType = f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nSchemeType;
            m_objTickerPlantMFScripDetail.m_nSchemeCategory = f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nSchemeCategory;
            m_objTickerPlantMFScripDetail.m_nLaunchDate = f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nLaunchDate;
            Buffer.BlockCopy(f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btObjectiveOfScheme, 0, m_objTickerPlantMFScripDetail.m_btObjectiveOfScheme, 0, 601);
            Buffer.BlockCopy(f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btIndicateLoadSeparately, 0, m_objTickerPlantMFScripDetail.m_btIndicateLoadSeparately, 0, 401);
            Buffer.BlockCopy(f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btMinimumSubscriptionAmount, 0, m_objTickerPlantMFScripDetail.m_btMinimumSubscriptionAmount, 0, 151);
            m_objTickerPlantMFScripDetail.m_nPriceMultiplier = f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nPriceMultiplier;
            m_objTickerPlantMFScripDetail.m_nLastTradeTimeStamp = f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nLastTradeTimeStamp;
            Buffer.BlockCopy(f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btSourceSiteName, 0, m_objTickerPlantMFScripDetail.m_btSourceSiteName, 0, 51);
            Buffer.BlockCopy(f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btMutualFundUpdate, 0, m_objTickerPlantMFScripDetail.m_btMutualFundUpdate, 0, 401);
            // m_btTPSchemeCode is only 8 bytes wide, unlike the 21-byte ISIN and unique symbol
            // buffers copied next, so its count must stay at 8 to match its allocation.
            Buffer.BlockCopy(f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btTPSchemeCode, 0, m_objTickerPlantMFScripDetail.m_btTPSchemeCode, 0, 8);
            Buffer.BlockCopy(f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btISINCode, 0, m_objTickerPlantMFScripDetail.m_btISINCode, 0, 21);
            m_objTickerPlantMFScripDetail.m_nAMFCode = f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_nAMFCode;
            Buffer.BlockCopy(f_objTickerPlantMFScripInfo.m_objTickerPlantMFScripDetail.m_btUniqueSymbol, 0, m_objTickerPlantMFScripDetail.m_btUniqueSymbol, 0, 21);
        }

    }
}
