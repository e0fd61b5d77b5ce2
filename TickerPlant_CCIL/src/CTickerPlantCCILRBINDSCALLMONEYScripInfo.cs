/*
 * Pairs a message header with one call money scrip detail, and the constructor creates both.
 * CopyFrom brings another instance's values into this one. It assigns the numeric fields and
 * copies the byte fields with Buffer.BlockCopy into the buffers this instance already holds, so
 * the copy shares no arrays with its source.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILRBINDSCALLMONEYScripInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader; //Bytes: 0-15
        public CTickerPlantCCILRBINDSCALLMONEYScripDetail m_objScripDetail; //Bytes 16-64

        public CTickerPlantCCILRBINDSCALLMONEYScripInfo()
        {

            m_objScripDetail = new CTickerPlantCCILRBINDSCALLMONEYScripDetail();
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
        }

        /// <summary>
        /// The header's segment ID is copied first, then the other header fields and the version
        /// bytes, then the detail. If a copy throws partway, every field written before it stays
        /// written.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILRBINDSCALLMONEYScripInfo
            f_objTickerPlantCCILRBINDSCALLMONEYScripInfo)
        {
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp; //Log time (LTT)
            // Copies 12 version bytes, so both header arrays must be at least that long or
            // Buffer.BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            m_objScripDetail.m_nCreationTime = f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nCreationTime;
            m_objScripDetail.m_nFTCode = f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nFTCode;
            m_objScripDetail.m_nLastUpdateTime = f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nLastUpdateTime;
            m_objScripDetail.m_nMaturityDate = f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nMaturityDate;
            m_objScripDetail.m_nPriceMultiplier = f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nPriceMultiplier;
            m_objScripDetail.m_nSettlementDate = f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nSettlementDate;
            m_objScripDetail.m_nNoOfRecords = f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nNoOfRecords;
            // The counts of 21, 5 and 5 bytes assume the detail's buffers are at least those
            // lengths on both objects. Buffer.BlockCopy throws ArgumentException if either array
            // is shorter.
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIdentity, 0, m_objScripDetail.m_btInstrumentIdentity, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIndicator, 0, m_objScripDetail.m_btInstrumentIndicator, 0, 5);
            Buffer.BlockCopy(f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btSettlementIndicator, 0, m_objScripDetail.m_btSettlementIndicator, 0, 5);
        }

    }
}
