/*
 * Defines a master record for one index, a single-record message that pairs a header with one such
 * record, and a multi-record message with a count and ten pre-built records. The record holds a
 * code, short and long names, an update flag, creation and last-update times, segment, instrument
 * type, order, id and record number. The single-record type's CopyFrom copies header and record
 * field by field into objects its constructor created, so source and target share no arrays.
 */
using System;

namespace TickerPlant_GBOT
{
    /// <summary>
    /// Plain record with no header. It is used both inside the single-record message and as an
    /// element of the ten-slot array.
    /// </summary>
    public class CTickerPlantGBOTIndexMaster
    {
        public int m_nFTCode;
        public Byte[] m_btIndexName = null;
        public Byte[] m_btIndexLName = null;
        public Int16  m_nUpdateFlag;
        public int m_nCreationTime;
        public int m_nLastUpdateTime;
        public int m_nSegmentId;
        public int m_nInstrumentType;
        public int m_nIndexOrder;
        public int m_nInstrumentId;
        public int m_nRecordNo;

        /// <summary>
        /// Sizes the names to 51 and 101 bytes, the counts that the single-record CopyFrom copies.
        /// </summary>
        public CTickerPlantGBOTIndexMaster()
        { 
            m_btIndexName = new Byte[51];
            m_btIndexLName = new Byte[101];
        }
    }

    public class CTickerPlantGBOTIndexMasterInfo
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader = null;
        public CTickerPlantGBOTIndexMaster m_objTickerPlantIndexMaster = null;
        public CTickerPlantGBOTIndexMasterInfo()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objTickerPlantIndexMaster = new CTickerPlantGBOTIndexMaster();
        }
        /// <summary>
        /// Starts with the header's segment id and uses its own field order. Since each line writes
        /// a distinct field, the order does not matter. A null argument throws
        /// NullReferenceException before any write, and short arrays make Buffer.BlockCopy throw
        /// after earlier fields are updated.
        /// </summary>
        public void CopyFrom(CTickerPlantGBOTIndexMasterInfo f_objTickerPlantGBOTIndexMasterInfo)
        {
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            Buffer.BlockCopy(f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            // The nested record is updated in place, so a reference to this instance's
            // m_objTickerPlantIndexMaster taken earlier sees the new values.
            this.m_objTickerPlantIndexMaster.m_nLastUpdateTime = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nLastUpdateTime;
            this.m_objTickerPlantIndexMaster.m_nFTCode = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nFTCode;
            this.m_objTickerPlantIndexMaster.m_nSegmentId = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nSegmentId;
            this.m_objTickerPlantIndexMaster.m_nInstrumentId = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentId;
            this.m_objTickerPlantIndexMaster.m_nCreationTime = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nCreationTime;
            this.m_objTickerPlantIndexMaster.m_nIndexOrder = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nIndexOrder;
            this.m_objTickerPlantIndexMaster.m_nInstrumentType = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentType;
            this.m_objTickerPlantIndexMaster.m_nRecordNo = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nRecordNo;
            this.m_objTickerPlantIndexMaster.m_nUpdateFlag = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nUpdateFlag;
            // The 51 and 101 byte counts match the record constructor's sizes. A replacement array
            // shorter than that on either side makes the copy throw.
            Buffer.BlockCopy(f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName, 0, this.m_objTickerPlantIndexMaster.m_btIndexName, 0, 51);
            Buffer.BlockCopy(f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexLName, 0, this.m_objTickerPlantIndexMaster.m_btIndexLName, 0, 101);

        }
    }

    public class CTickerPlantGBOTMultiIndexMaster
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader = null;
        public int m_nNoOfRecords;
        public CTickerPlantGBOTIndexMaster[] m_objTickerPlantIndexMaster;
        public CTickerPlantGBOTMultiIndexMaster()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            // Creates ten slots, each with its own record and name buffers. m_nNoOfRecords is a
            // separate field that this code neither sets nor checks against the array length.
            m_objTickerPlantIndexMaster = new CTickerPlantGBOTIndexMaster[10];
            for (int i = 0; i < 10; i++)
            {
                m_objTickerPlantIndexMaster[i] = new CTickerPlantGBOTIndexMaster();
            }
        }
    }

}
