/*
 * Wraps a CTickerPlantMsgHeader and a CTickerPlantMonthlyFundwiseMFAUMInfoMasterScripDetail so
 * that an AUM record travels with its header, and copies one such wrapper into another. The
 * constructor builds both parts. CopyFrom then writes into them field by field, copying byte
 * arrays into the existing buffers, so the target never holds the source's arrays.
 */
using System;
using TickerPlant_Common;


namespace TickerPlant_MutualFund
{
    public class CTickerPlantMonthlyFundwiseMFAUMInfoMasterScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantMonthlyFundwiseMFAUMInfoMasterScripDetail m_objMonthlyFundwiseMFAUMInfoMasterScripDetail;

        public CTickerPlantMonthlyFundwiseMFAUMInfoMasterScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objMonthlyFundwiseMFAUMInfoMasterScripDetail = new CTickerPlantMonthlyFundwiseMFAUMInfoMasterScripDetail();    
        }

        /// <summary>
        /// Copies the header and then the detail; the order has no effect, since no step reads a
        /// field written earlier. A null argument throws a NullReferenceException. m_nRecordNo is
        /// not copied, so the target keeps its own value.
        /// </summary>
        public void CopyFrom(CTickerPlantMonthlyFundwiseMFAUMInfoMasterScripInfo f_objTickerPalntMonthlyFundwiseMFAUMInfoMasterScripInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPalntMonthlyFundwiseMFAUMInfoMasterScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPalntMonthlyFundwiseMFAUMInfoMasterScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPalntMonthlyFundwiseMFAUMInfoMasterScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPalntMonthlyFundwiseMFAUMInfoMasterScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPalntMonthlyFundwiseMFAUMInfoMasterScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPalntMonthlyFundwiseMFAUMInfoMasterScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies exactly 12 version bytes, so both headers' m_btMsgVersion arrays need at
            // least that length, or Buffer.BlockCopy throws an ArgumentException.
            Buffer.BlockCopy(f_objTickerPalntMonthlyFundwiseMFAUMInfoMasterScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // The detail scalars are assigned in a different order from their declaration. When a
            // field is added to the detail class, compare this block against the field list,
            // because nothing here copies fields generically.
            m_objMonthlyFundwiseMFAUMInfoMasterScripDetail.m_nLastUpdateTime = f_objTickerPalntMonthlyFundwiseMFAUMInfoMasterScripInfo.m_objMonthlyFundwiseMFAUMInfoMasterScripDetail.m_nLastUpdateTime;
            m_objMonthlyFundwiseMFAUMInfoMasterScripDetail.m_nAvgExcludingFundOfFunds = f_objTickerPalntMonthlyFundwiseMFAUMInfoMasterScripInfo.m_objMonthlyFundwiseMFAUMInfoMasterScripDetail.m_nAvgExcludingFundOfFunds;
            m_objMonthlyFundwiseMFAUMInfoMasterScripDetail.m_nAvgFundOfFunds = f_objTickerPalntMonthlyFundwiseMFAUMInfoMasterScripInfo.m_objMonthlyFundwiseMFAUMInfoMasterScripDetail.m_nAvgFundOfFunds;
            m_objMonthlyFundwiseMFAUMInfoMasterScripDetail.m_nFTCode = f_objTickerPalntMonthlyFundwiseMFAUMInfoMasterScripInfo.m_objMonthlyFundwiseMFAUMInfoMasterScripDetail.m_nFTCode;
            m_objMonthlyFundwiseMFAUMInfoMasterScripDetail.m_nMutualFundId = f_objTickerPalntMonthlyFundwiseMFAUMInfoMasterScripInfo.m_objMonthlyFundwiseMFAUMInfoMasterScripDetail.m_nMutualFundId;
            // The counts 21 and 101 equal the sizes the detail constructor allocates for the month
            // and name, so each buffer is copied whole.
            Buffer.BlockCopy(f_objTickerPalntMonthlyFundwiseMFAUMInfoMasterScripInfo.m_objMonthlyFundwiseMFAUMInfoMasterScripDetail.m_btAUMMonth, 0, m_objMonthlyFundwiseMFAUMInfoMasterScripDetail.m_btAUMMonth, 0, 21);
            Buffer.BlockCopy(f_objTickerPalntMonthlyFundwiseMFAUMInfoMasterScripInfo.m_objMonthlyFundwiseMFAUMInfoMasterScripDetail.m_btMutualFundName, 0, m_objMonthlyFundwiseMFAUMInfoMasterScripDetail.m_btMutualFundName, 0, 101);
            // The flag is a single Byte, so plain assignment copies it and no buffer is involved.
            m_objMonthlyFundwiseMFAUMInfoMasterScripDetail.m_btAUMValueFlag = f_objTickerPalntMonthlyFundwiseMFAUMInfoMasterScripInfo.m_objMonthlyFundwiseMFAUMInfoMasterScripDetail.m_btAUMValueFlag;
        }  

    }
}
