/*
 * Pairs a CTickerPlantMsgHeader with a scheme category master record and copies one pair into
 * another. The constructor creates both parts. CopyFrom copies the header's scalars and 12 version
 * bytes, then the record's code, times and flag. It copies the 26-byte category buffer into the
 * target's own array, so the two objects do not share it.
 */
using System;
using TickerPlant_Common;


namespace TickerPlant_MutualFund
{
    public class CTickerPlantMutualFundSchemeCategoryMasterScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantMutualFundSchemeCategoryMasterScripDetail m_objMutualFundSchemeCategoryMasterScripDetail;

        public CTickerPlantMutualFundSchemeCategoryMasterScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objMutualFundSchemeCategoryMasterScripDetail = new CTickerPlantMutualFundSchemeCategoryMasterScripDetail();    
        }

        /// <summary>
        /// Throws a NullReferenceException on a null argument. m_nRecordNo is not copied, so the
        /// target keeps its own record number.
        /// </summary>
        public void CopyFrom(CTickerPlantMutualFundSchemeCategoryMasterScripInfo f_objTickerPlantMutualFundSchemeCategoryMasterScripInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMutualFundSchemeCategoryMasterScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMutualFundSchemeCategoryMasterScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMutualFundSchemeCategoryMasterScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMutualFundSchemeCategoryMasterScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMutualFundSchemeCategoryMasterScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMutualFundSchemeCategoryMasterScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Needs at least 12 bytes in both m_btMsgVersion arrays, or Buffer.BlockCopy throws an
            // ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantMutualFundSchemeCategoryMasterScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            m_objMutualFundSchemeCategoryMasterScripDetail.m_nCreationTime = f_objTickerPlantMutualFundSchemeCategoryMasterScripInfo.m_objMutualFundSchemeCategoryMasterScripDetail.m_nCreationTime;
            m_objMutualFundSchemeCategoryMasterScripDetail.m_nLastUpdateTime = f_objTickerPlantMutualFundSchemeCategoryMasterScripInfo.m_objMutualFundSchemeCategoryMasterScripDetail.m_nLastUpdateTime;
            m_objMutualFundSchemeCategoryMasterScripDetail.m_nSchemeCategoryCode = f_objTickerPlantMutualFundSchemeCategoryMasterScripInfo.m_objMutualFundSchemeCategoryMasterScripDetail.m_nSchemeCategoryCode;
            m_objMutualFundSchemeCategoryMasterScripDetail.m_nUpdateFlag = f_objTickerPlantMutualFundSchemeCategoryMasterScripInfo.m_objMutualFundSchemeCategoryMasterScripDetail.m_nUpdateFlag;
            // The count of 26 matches the buffer size set in the detail constructor, so if that
            // size changes, this count must change with it. Otherwise the copy throws when the
            // array is smaller, or leaves trailing bytes uncopied when it is larger.
            Buffer.BlockCopy(f_objTickerPlantMutualFundSchemeCategoryMasterScripInfo.m_objMutualFundSchemeCategoryMasterScripDetail.m_btSchemeCategory, 0, m_objMutualFundSchemeCategoryMasterScripDetail.m_btSchemeCategory, 0, 26);
        }  

    }
}
