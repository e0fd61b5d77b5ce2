/*
 * Defines a fixed-layout index master record for the CSE equity segment and a wrapper that pairs
 * it with a ticker plant message header. Both classes use sequential layout with Pack = 1, so
 * field order and array sizes fix the marshaled byte layout. The constructors preallocate every
 * byte array and nested object to the sizes the MarshalAs attributes declare. CopyFrom fills an
 * existing instance from another one, field by field, and writes bytes into the target's own
 * arrays instead of taking the source's references.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_CSE
{
    /// <summary>
    /// With Pack = 1 there is no padding, so these fields take 26 + 101 + 2 + 4×5 = 149 bytes in
    /// declaration order. Reordering or resizing any field shifts every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class CTerminalCSEEQIndexMaster
    {

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
        public Byte[] m_btIndexName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101)]
        public Byte[] m_btIndexLName;
        public Int16 m_nUpdateFlag;
        public Int32 m_nCreationTime;
        public Int32 m_nLastUpdateTime;
        public Int32 m_nFTCode;
        public Int32 m_nRecordNo;

        /// <summary>
        /// Both arrays are sized to match their SizeConst, so marshaling and the fixed-length
        /// copies in CopyFrom find buffers of the expected length.
        /// </summary>
        public CTerminalCSEEQIndexMaster()
        {
            m_btIndexName = new Byte[26];
            m_btIndexLName = new Byte[101];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class CTerminalCSEEQIndexMasterInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTerminalCSEEQIndexMaster m_objTerminalCSEEQIndexMaster;
        /// <summary>
        /// Both nested objects are created here, so CopyFrom can write into them without null
        /// checks.
        /// </summary>
        public CTerminalCSEEQIndexMasterInfo()
        {
            m_objTerminalCSEEQIndexMaster = new CTerminalCSEEQIndexMaster();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }

        /// <summary>
        /// The header version is copied as a fixed 12-byte block, so both headers' m_btMsgVersion
        /// arrays must hold at least 12 bytes or Buffer.BlockCopy throws. A null argument throws
        /// before anything is written. A null nested member throws partway through and leaves the
        /// target partly updated. The two name buffers need at least 101 and 26 bytes on both
        /// sides.
        /// </summary>
        public void CopyFrom(CTerminalCSEEQIndexMasterInfo f_objTerminalCSEIndexMasterInfo)
        {
            Buffer.BlockCopy(f_objTerminalCSEIndexMasterInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTerminalCSEIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTerminalCSEIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTerminalCSEIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTerminalCSEIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTerminalCSEIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTerminalCSEIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

            m_objTerminalCSEEQIndexMaster.m_nFTCode = f_objTerminalCSEIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nFTCode;
            Buffer.BlockCopy(f_objTerminalCSEIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexLName, 0, m_objTerminalCSEEQIndexMaster.m_btIndexLName, 0, 101);
            Buffer.BlockCopy(f_objTerminalCSEIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexName, 0, m_objTerminalCSEEQIndexMaster.m_btIndexName, 0, 26);
            m_objTerminalCSEEQIndexMaster.m_nUpdateFlag = f_objTerminalCSEIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nUpdateFlag;
            m_objTerminalCSEEQIndexMaster.m_nCreationTime = f_objTerminalCSEIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nCreationTime;
            m_objTerminalCSEEQIndexMaster.m_nLastUpdateTime = f_objTerminalCSEIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nLastUpdateTime;
            m_objTerminalCSEEQIndexMaster.m_nFTCode = f_objTerminalCSEIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nFTCode;
            m_objTerminalCSEEQIndexMaster.m_nRecordNo = f_objTerminalCSEIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nRecordNo;
        }
    }
}
