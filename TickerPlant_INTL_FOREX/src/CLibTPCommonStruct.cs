/*
 * Holds the in-memory form of one international FOREX scrip record, made of a message header and a
 * scrip detail. CopyFrom copies every header and detail field from another record into this
 * record's existing objects. Byte arrays are copied into the existing buffers rather than shared.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
    public class CTickerPlantIntlFOREXScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantIntlFOREXScripDetail m_objTickerPlantIntlFOREXScripDetail;

        /// <summary>
        /// Both parts are created here so that CopyFrom and the file conversion methods can write
        /// straight into them.
        /// </summary>
        public CTickerPlantIntlFOREXScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantIntlFOREXScripDetail = new CTickerPlantIntlFOREXScripDetail();
        }

        /// <summary>
        /// Copies values, not references, so later changes to the source leave this record
        /// untouched. Byte arrays are copied at fixed lengths of 12, 21, 21 and 65, so the arrays
        /// of both records must be at least that long. m_nRecordNo is copied here even though the
        /// file record does not store it.
        /// </summary>
        public void CopyFrom(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            m_objTickerPlantIntlFOREXScripDetail.m_nFTCode = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode;
            m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
            m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo;
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, 0, m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, 0, m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, 0, 21);
            m_objTickerPlantIntlFOREXScripDetail.m_nCreationTime = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nCreationTime;
            m_objTickerPlantIntlFOREXScripDetail.m_nUpdateFlag = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nUpdateFlag;
            m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag;
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btDescription, 0, m_objTickerPlantIntlFOREXScripDetail.m_btDescription, 0, 65);
        }
    }

    /// <summary>
    /// Scrip fields whose byte buffers are sized to match the file record: 21 bytes for each symbol
    /// and 65 for the description.
    /// </summary>
    public class CTickerPlantIntlFOREXScripDetail
    {
        public Int32 m_nFTCode;
        public Byte[] m_btSymbol;
        public Byte[] m_btExchangeSymbol;
        public Int32 m_nLastUpdateTime;
        public Int32 m_nCreationTime;
        public Int32 m_nUpdateFlag;
        public Int32 m_nRealTimeProcessFlag;
        public Byte[] m_btDescription;
        /// <summary>
        /// Not part of the marshalled file record; ConvertStructToClassInfo leaves it unchanged.
        /// </summary>
        public Int32 m_nRecordNo;

        public CTickerPlantIntlFOREXScripDetail()
        {
            m_btSymbol = new byte[21];
            m_btExchangeSymbol = new byte[21];
            m_btDescription = new Byte[65];
        }
    }
}
