/*
 * Pairs a header with one REPO scrip detail and can copy another instance into itself. CopyFrom
 * writes six numeric header fields, four numeric detail fields and the 5-byte symbol into this
 * instance's own header and detail objects, so no nested object or buffer ends up shared with the
 * source.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILREPOScripInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantCCILREPOScripDetail m_objScripDetail;

        public CTickerPlantCCILREPOScripInfo()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objScripDetail = new TickerPlant_CCIL.CTickerPlantCCILREPOScripDetail();
        }

        /// <summary>
        /// The argument, its header, detail and symbol buffer must be non-null; a failure partway
        /// leaves the fields copied before it already overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILREPOScripInfo f_objTickerPlantCCILREPOScripInfo)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

            // Detail numbers are copied as values; the symbol array is copied byte by byte below
            // so the two instances keep separate buffers.
            this.m_objScripDetail.m_nCreationTime = f_objTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nCreationTime;
            this.m_objScripDetail.m_nFTCode = f_objTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nFTCode;
            this.m_objScripDetail.m_nLastUpdateTime = f_objTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nLastUpdateTime;
            this.m_objScripDetail.m_nPriceMultiplier = f_objTickerPlantCCILREPOScripInfo.m_objScripDetail.m_nPriceMultiplier;


            // Both symbol buffers must hold at least 5 bytes, or BlockCopy throws
            // ArgumentException after all numeric fields have already been copied.
            Buffer.BlockCopy(f_objTickerPlantCCILREPOScripInfo.m_objScripDetail.m_btCCILSymbol, 0, this.m_objScripDetail.m_btCCILSymbol, 0, 5);
            return;
        }
    }
}
