/*
 * Pairs a CTickerPlantMsgHeader with a scheme type master record and copies one pair into another
 * in place. CopyFrom copies the header's scalars and 12 version bytes, then the record's code,
 * times and flag. It copies the 21-byte type buffer into the target's own array, so neither object
 * holds the other's buffers.
 */
using System;
using TickerPlant_Common;


namespace TickerPlant_MutualFund
{
    public class CTickerPlantMutualFundSchemeTypeMasterScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantMutualFundSchemeTypeMasterScripDetail m_objMutualFundSchemeTypeMasterScripDetail;

        public CTickerPlantMutualFundSchemeTypeMasterScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objMutualFundSchemeTypeMasterScripDetail = new CTickerPlantMutualFundSchemeTypeMasterScripDetail();    
        }

        /// <summary>
        /// A null argument throws a NullReferenceException. m_nRecordNo is not among the copied
        /// fields, so the target's record number is left unchanged.
        /// </summary>
        public void CopyFrom(CTickerPlantMutualFundSchemeTypeMasterScripInfo f_objTickerPlantMutualFundSchemeTypeMasterScripInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMutualFundSchemeTypeMasterScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMutualFundSchemeTypeMasterScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMutualFundSchemeTypeMasterScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMutualFundSchemeTypeMasterScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMutualFundSchemeTypeMasterScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMutualFundSchemeTypeMasterScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Both headers' m_btMsgVersion arrays need at least 12 bytes, or Buffer.BlockCopy
            // throws an ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantMutualFundSchemeTypeMasterScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            m_objMutualFundSchemeTypeMasterScripDetail.m_nCreationTime = f_objTickerPlantMutualFundSchemeTypeMasterScripInfo.m_objMutualFundSchemeTypeMasterScripDetail.m_nCreationTime;
            m_objMutualFundSchemeTypeMasterScripDetail.m_nLastUpdateTime = f_objTickerPlantMutualFundSchemeTypeMasterScripInfo.m_objMutualFundSchemeTypeMasterScripDetail.m_nLastUpdateTime;
            m_objMutualFundSchemeTypeMasterScripDetail.m_nSchemeTypeCode = f_objTickerPlantMutualFundSchemeTypeMasterScripInfo.m_objMutualFundSchemeTypeMasterScripDetail.m_nSchemeTypeCode;
            m_objMutualFundSchemeTypeMasterScripDetail.m_nUpdateFlag = f_objTickerPlantMutualFundSchemeTypeMasterScripInfo.m_objMutualFundSchemeTypeMasterScripDetail.m_nUpdateFlag;
            // The count of 21 equals the size set in the detail constructor. A shorter array on
            // either side makes the copy throw, and a longer one leaves its extra bytes untouched.
            Buffer.BlockCopy(f_objTickerPlantMutualFundSchemeTypeMasterScripInfo.m_objMutualFundSchemeTypeMasterScripDetail.m_btSchemeType, 0, m_objMutualFundSchemeTypeMasterScripDetail.m_btSchemeType, 0, 21);
        }        

    }
}
