/*
 * Defines a CBLO scrip record and a message that pairs it with a message header. The message
 * constructor creates both parts, and the detail constructor creates its five byte buffers, so a
 * new instance can be filled or copied into without null checks. CopyFrom moves a source message
 * into this one value by value. It assigns the numbers and copies the byte buffers with
 * Buffer.BlockCopy into this instance's own arrays, so afterward the two objects share no buffers.
 */
using System;

namespace TickerPlant_CCIL
{
    /// <summary>
    /// Holds one scrip's attributes, with several fixed-width byte fields whose lengths are set in
    /// the constructor and relied on by the copy counts in CopyFrom.
    /// </summary>
    public class CTickerPlantCCILCBLOScripDetail
    {
        //BYTE 0-15
        //MSgHeader

        //BYtes 16 - 263
        //Scrip Details
        public Int32 m_nFTCode;//Bytes: 0-3
        public Byte[] m_btCBLOID;//Bytes: 4 - 15 (12 Bytes)
        public Byte[] m_btMarketType;//Bytes: 16-20 (5 Bytes)
        public Byte[] m_btBookIndicator;//Byte: 21-24. FC
        public Byte[] m_btSettlementIndicator;//Bytes:25-30
        public double m_nPriceMultiplier;//Byte: 31-34 (4 BYTES)
        public Int32 m_nSettlementDate;//Bytes:35-38 
        public Int32 m_nMaturityDate;//Bytes :39-42 (4 Bytes)
        public Byte[] m_btStatus;//Bytes: 43 - 47 (5 Bytes)
        public Int32 m_nLastUpdateTime;//Bytes:48-51 
        public Int32 m_nCreationTime;//Bytes:52-55
        public Int32 m_nRecordNo;//Bytes 56-59 (4 Bytes)

        /// <summary>
        /// Only the byte arrays need creating here, because the numeric fields start at zero by
        /// language default.
        /// </summary>
        public CTickerPlantCCILCBLOScripDetail()
        {
            m_btCBLOID = new byte[12];
            m_btMarketType = new byte[5];
            m_btBookIndicator = new byte[5];
            m_btSettlementIndicator = new byte[5];
            m_btStatus = new byte[5];
        }
    }

    public class CTickerPlantCCILCBLOScripInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;//Bytes: 0-15
        public CTickerPlantCCILCBLOScripDetail m_objScripDetail;//Bytes 16-64

        public CTickerPlantCCILCBLOScripInfo()
        {

            m_objScripDetail = new CTickerPlantCCILCBLOScripDetail();
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
        }

        /// <summary>
        /// Copies the header and the detail field by field instead of replacing references, so the
        /// destination keeps and reuses its own objects. It covers every field declared on the
        /// detail class, so a new field added there needs a matching line here.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILCBLOScripInfo
            f_objTickerPlantCCILCBLOScripInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp; //Log time (LTT)
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies exactly 12 bytes, so both header version arrays must be at least that long.
            // Otherwise Buffer.BlockCopy throws ArgumentException after the header numbers above
            // are already written.
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            m_objScripDetail.m_nCreationTime = f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nCreationTime;
            m_objScripDetail.m_nFTCode = f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nFTCode;
            m_objScripDetail.m_nLastUpdateTime = f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nLastUpdateTime;
            m_objScripDetail.m_nMaturityDate = f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nMaturityDate;
            m_objScripDetail.m_nPriceMultiplier = f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nPriceMultiplier;
            m_objScripDetail.m_nSettlementDate = f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nSettlementDate;
            m_objScripDetail.m_nRecordNo = f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_nRecordNo;
            // The counts 5, 12, 5, 5 and 5 match the lengths the detail constructor creates.
            // Changing an array size without changing its count here would either copy only part
            // of the field or throw.
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btBookIndicator, 0, m_objScripDetail.m_btBookIndicator, 0, 5);
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btCBLOID, 0, m_objScripDetail.m_btCBLOID, 0, 12);
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btMarketType, 0, m_objScripDetail.m_btMarketType, 0, 5);
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btSettlementIndicator, 0, m_objScripDetail.m_btSettlementIndicator, 0, 5);
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOScripInfo.m_objScripDetail.m_btStatus, 0, m_objScripDetail.m_btStatus, 0, 5);

        }
    }
}
