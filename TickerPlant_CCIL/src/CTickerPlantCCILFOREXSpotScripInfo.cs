/*
 * Pairs a header with one FOREX spot scrip detail and can refresh itself from another instance.
 * CopyFrom first copies the header's numeric fields and its 12-byte version block, then the
 * detail's numbers, then the four 11-byte text buffers, writing each time into objects this
 * instance already holds so no array or nested object is shared with the source.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILFOREXSpotScripInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantCCILFOREXSpotScripDetail m_objTickerPlantScripDetail;

        public CTickerPlantCCILFOREXSpotScripInfo()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objTickerPlantScripDetail = new TickerPlant_CCIL.CTickerPlantCCILFOREXSpotScripDetail();
        }

        /// <summary>
        /// The argument and every nested object and buffer it reaches must be non-null; a null
        /// argument fails with NullReferenceException on the first line before anything is written,
        /// but a null buffer later on leaves this instance partly overwritten, since no step is
        /// undone.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILFOREXSpotScripInfo f_objTickerPlantCCILFOREXSpotScripInfo)
        {
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            // Copies 12 bytes of version data; both header buffers must be at least that long, or
            // BlockCopy throws ArgumentException after the numeric header fields have already been
            // replaced.
            Buffer.BlockCopy(f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Numeric detail fields are copied by value; the text buffers come after them because
            // they need byte copies rather than reference assignment.
            this.m_objTickerPlantScripDetail.m_nFTCode = f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
            this.m_objTickerPlantScripDetail.m_nPriceMultiplier = f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nPriceMultiplier;
            this.m_objTickerPlantScripDetail.m_nConversionMultiplier = f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nConversionMultiplier;
            this.m_objTickerPlantScripDetail.m_nLastUpdateTime = f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime;
            this.m_objTickerPlantScripDetail.m_nNoOfRecords = f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nNoOfRecords;

            // Each text buffer is copied in full as 11 bytes, matching the sizes set in the detail
            // constructor, so any trailing padding or terminator bytes carry over unchanged.
            Buffer.BlockCopy(f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btSource, 0, this.m_objTickerPlantScripDetail.m_btSource, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btTradeType, 0, this.m_objTickerPlantScripDetail.m_btTradeType, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btExchangeSymbol, 0, this.m_objTickerPlantScripDetail.m_btExchangeSymbol, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btCompositeSymbol, 0, this.m_objTickerPlantScripDetail.m_btCompositeSymbol, 0, 11);
        }
    }
}
