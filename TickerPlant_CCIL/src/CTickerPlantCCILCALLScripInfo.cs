/*
 * Pairs a header with one CALL scrip detail and can overwrite itself from another instance field
 * by field. CopyFrom writes into the header and detail objects this instance already holds instead
 * of taking the source's references, so the two instances do not end up sharing those objects or
 * the symbol buffer.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILCALLScripInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantCCILCALLScripDetail m_objCCILCALLScripDetail;

        public CTickerPlantCCILCALLScripInfo()
        {
            m_objCCILCALLScripDetail = new TickerPlant_CCIL.CTickerPlantCCILCALLScripDetail();
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
        }

        /// <summary>
        /// The argument, its header, its detail and its symbol buffer must be non-null; a null
        /// argument throws NullReferenceException on the first line, and a failure further on
        /// leaves the earlier fields already overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILCALLScripInfo f_objTickerPlantCCILCALLScripInfo)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantCCILCALLScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantCCILCALLScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantCCILCALLScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantCCILCALLScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantCCILCALLScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantCCILCALLScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

            // Detail numbers are plain value copies; the symbol bytes follow separately because
            // assigning the array would make both instances share one buffer.
            this.m_objCCILCALLScripDetail.m_nCreationTime = f_objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nCreationTime;
            this.m_objCCILCALLScripDetail.m_nFTCode = f_objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nFTCode;
            this.m_objCCILCALLScripDetail.m_nLastUpdateTime = f_objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nLastUpdateTime;
            this.m_objCCILCALLScripDetail.m_nPriceMultiplier = f_objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nPriceMultiplier;
            this.m_objCCILCALLScripDetail.m_nRecordNo = f_objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nRecordNo;
            this.m_objCCILCALLScripDetail.m_nMarketLot = f_objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nMarketLot;

            // Copies exactly 5 bytes, the size the detail constructor allocates; if either buffer
            // has been replaced by a shorter array, BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantCCILCALLScripInfo.m_objCCILCALLScripDetail.m_btCCILSymbol, 0, this.m_objCCILCALLScripDetail.m_btCCILSymbol, 0, 5);
        }
    }
}
