/*
 * Stores SMX FAO contracts as fixed-size binary records and converts them to and from
 * CTickerPlantSMXScripInfo objects. Each record is a tagInfoFeedSMXScripInfo marshalled with no
 * padding, so record n starts at byte (n - 1) * RECORD_SIZE. Writes go through the one shared
 * instance and its stream, which the first GetObj_CGetSMXFAOScripFromFile call opens.
 * ReadAllRecords is static and reads whichever stream it is given. Both directions pass through an
 * unmanaged buffer (ToBytes, FromBytes) and a field-by-field copy in which Fixed forces every text
 * field to its declared width.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_SMX
{
    /// <summary>
    /// One SMX FAO contract of the scrip master file (MarketViewTerminalMasters\SMXFAOScripMaster.dat and the
    /// downloaded full and incremental files): fixed-size records packed with no padding, the header followed by the
    /// contract's fields in CTickerPlantSMXFAOScripDetail's order, text fields at the widths that class holds. No file
    /// gives the feed's layout of this master; the masters stand-in writes the same records.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedSMXScripInfo
    {
        /// <summary>
        /// Because of Pack = 1, a record is the header's marshalled size plus 217 bytes: nine ints
        /// (36), one short (2) and text arrays of 3, 26, 31, 101, 7 and 11 bytes (179).
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        public int UnderlyingUniqueIdentifier;
        public int ContractExpiry;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public int InstrumentId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] UnderlyingGroup;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] DisplaySymbol;
        public int UniqueIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] Description;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] RecordType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] ContractMonth;
        public short TPPrecision;
        public int TradableLot;
        public int ExpiryProcessDate;
        public int LastUpdateTime;
    }

    /// <summary>
    /// Reads and writes single records of the SMX FAO scrip master file by position (1-based record numbers), as
    /// GBOT's CGetGBOTFAOScripFromFile does for its master. One instance holds the file open; the main program
    /// closes and reopens l_ReadFileSMXFAO around replacing the file.
    /// </summary>
    public class CGetSMXFAOScripFromFile
    {
        /// <summary>
        /// Set on the first GetObj_CGetSMXFAOScripFromFile call; every later call returns this
        /// instance and so shares one open stream.
        /// </summary>
        private static CGetSMXFAOScripFromFile m_objCGetSMXFAOScripFromFile;
        /// <summary>
        /// Opened in the constructor with a relative path, which resolves against the process's
        /// current directory. OpenOrCreate makes an empty file when none exists.
        /// </summary>
        public FileStream l_ReadFileSMXFAO;

        /// <summary>Size in bytes of one record of the master file.</summary>
        public static readonly int RECORD_SIZE = Marshal.SizeOf(typeof(tagInfoFeedSMXScripInfo));

        private CGetSMXFAOScripFromFile()
        {
            l_ReadFileSMXFAO = new FileStream("MarketViewTerminalMasters\\SMXFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        public static CGetSMXFAOScripFromFile GetObj_CGetSMXFAOScripFromFile()
        {
            if (m_objCGetSMXFAOScripFromFile == null)
            {
                m_objCGetSMXFAOScripFromFile = new CGetSMXFAOScripFromFile();
            }
            return m_objCGetSMXFAOScripFromFile;
        }

        /// <summary>Writes one contract at its record number (1 is the file's first record).</summary>
        public Int16 WriteStructureFromFileStream(Int64 f_longPositionInFile, CTickerPlantSMXScripInfo f_objTickerPlantSMXScripInfo)
        {
            // The contract becomes exactly RECORD_SIZE bytes, so each write replaces one whole
            // record and leaves its neighbours untouched.
            byte[] l_btRecord = ToBytes(ConvertClassToStructInfo(f_objTickerPlantSMXScripInfo));
            // Record numbers start at 1. With RECORD_SIZE R, record 3 goes at byte 2R, and a
            // number past the end lengthens the file.
            l_ReadFileSMXFAO.Seek((f_longPositionInFile - 1) * RECORD_SIZE, SeekOrigin.Begin);
            l_ReadFileSMXFAO.Write(l_btRecord, 0, l_btRecord.Length);
            // Flushing moves the record out of the stream's buffer into the file before the method
            // returns. The result is always 0, and failures surface as exceptions.
            l_ReadFileSMXFAO.Flush();
            return 0;
        }

        /// <summary>
        /// Every record of a master file, read from its start, in file order. A file whose size is not a whole number
        /// of records gives -1 and no records.
        /// </summary>
        public static Int16 ReadAllRecords(Stream f_objStream, CLINKLIST f_objListSMXFAOScripInfo)
        {
            // The whole stream is loaded into one array sized by its length and read from the
            // start, whatever the current position.
            byte[] l_btFile = new byte[f_objStream.Length];
            f_objStream.Seek(0, SeekOrigin.Begin);
            int l_nRead = 0;
            // Read may return fewer bytes than asked, so it loops. A 0 return stops early and
            // leaves the rest of the array zero.
            while (l_nRead < l_btFile.Length)
            {
                int l_nCount = f_objStream.Read(l_btFile, l_nRead, l_btFile.Length - l_nRead);
                if (l_nCount <= 0)
                {
                    break;
                }
                l_nRead += l_nCount;
            }
            // The check is on the stream length and comes before any node is added, so a bad size
            // leaves the list unchanged. Example: a length of 2R passes and yields two records, at
            // offsets 0 and R.
            if (l_btFile.Length % RECORD_SIZE != 0)
            {
                return -1;
            }
            for (int l_nOffset = 0; l_nOffset < l_btFile.Length; l_nOffset += RECORD_SIZE)
            {
                tagInfoFeedSMXScripInfo l_stRecord = FromBytes(l_btFile, l_nOffset);
                // ConvertStructToClassInfo writes into the object's header and detail members, so
                // a fresh object must already hold both.
                CTickerPlantSMXScripInfo l_objInfo = new CTickerPlantSMXScripInfo();
                ConvertStructToClassInfo(l_stRecord, l_objInfo);
                f_objListSMXFAOScripInfo.AddNode(l_objInfo);
            }
            return 0;
        }

        /// <summary>
        /// Copies RECORD_SIZE bytes starting at the offset into an unmanaged block and marshals
        /// them into a struct. The caller's size check keeps offset + RECORD_SIZE within the array,
        /// and the finally frees the block even when marshalling throws.
        /// </summary>
        private static tagInfoFeedSMXScripInfo FromBytes(byte[] f_btData, int f_nOffset)
        {
            IntPtr l_ptr = Marshal.AllocCoTaskMem(RECORD_SIZE);
            try
            {
                Marshal.Copy(f_btData, f_nOffset, l_ptr, RECORD_SIZE);
                return (tagInfoFeedSMXScripInfo)Marshal.PtrToStructure(l_ptr, typeof(tagInfoFeedSMXScripInfo));
            }
            finally
            {
                Marshal.FreeCoTaskMem(l_ptr);
            }
        }

        private static byte[] ToBytes(tagInfoFeedSMXScripInfo f_stRecord)
        {
            byte[] l_btRecord = new byte[RECORD_SIZE];
            IntPtr l_ptr = Marshal.AllocCoTaskMem(RECORD_SIZE);
            try
            {
                // The flag is false because the block is newly allocated and holds no earlier
                // structure whose arrays would need freeing.
                Marshal.StructureToPtr(f_stRecord, l_ptr, false);
                Marshal.Copy(l_ptr, l_btRecord, 0, RECORD_SIZE);
            }
            finally
            {
                Marshal.FreeCoTaskMem(l_ptr);
            }
            return l_btRecord;
        }

        /// <summary>
        /// Returns a new array of exactly f_nSize bytes: a longer source is cut, a shorter one is
        /// zero-padded, and null gives all zeros. Example: a 40-byte source at size 31 keeps its
        /// first 31 bytes, and a 2-byte source at size 3 ends in one zero byte.
        /// </summary>
        private static byte[] Fixed(byte[] f_btSource, int f_nSize)
        {
            byte[] l_btField = new byte[f_nSize];
            if (f_btSource != null)
            {
                Buffer.BlockCopy(f_btSource, 0, l_btField, 0, Math.Min(f_nSize, f_btSource.Length));
            }
            return l_btField;
        }

        /// <summary>
        /// Copies each struct field into the existing header and detail objects. Text fields go
        /// through Fixed, so the objects get new arrays of the record's widths rather than the
        /// struct's own arrays.
        /// </summary>
        private static void ConvertStructToClassInfo(tagInfoFeedSMXScripInfo f_stRecord, CTickerPlantSMXScripInfo f_objInfo)
        {
            CTickerPlantMsgHeader l_objHeader = f_objInfo.m_objTickerPlantMsgHeader;
            l_objHeader.m_nSegmentId = f_stRecord.InfoFeedMsgHeader.SegmentId;
            l_objHeader.m_nMsgCategory = f_stRecord.InfoFeedMsgHeader.MsgCategory;
            l_objHeader.m_nInstrumentType = f_stRecord.InfoFeedMsgHeader.InstrumentType;
            l_objHeader.m_nMsgCode = f_stRecord.InfoFeedMsgHeader.MsgCode;
            l_objHeader.m_nMsgTimeStamp = f_stRecord.InfoFeedMsgHeader.MsgTimeStamp;
            l_objHeader.m_btMsgVersion = Fixed(f_stRecord.InfoFeedMsgHeader.MsgVersion, 12);
            l_objHeader.m_nMsgLength = f_stRecord.InfoFeedMsgHeader.MsgLength;

            CTickerPlantSMXFAOScripDetail l_objDetail = f_objInfo.m_objSMXFAOScripDetail;
            l_objDetail.m_nFTCode = f_stRecord.FTCode;
            l_objDetail.m_nUnderlyingUniqueIdentifier = f_stRecord.UnderlyingUniqueIdentifier;
            l_objDetail.m_nContractExpiry = f_stRecord.ContractExpiry;
            l_objDetail.m_nStrikePrice = f_stRecord.StrikePrice;
            l_objDetail.m_btOptionType = Fixed(f_stRecord.OptionType, 3);
            l_objDetail.m_nInstrumentId = f_stRecord.InstrumentId;
            l_objDetail.m_btUnderlyingGroup = Fixed(f_stRecord.UnderlyingGroup, 26);
            l_objDetail.m_btDisplaySymbol = Fixed(f_stRecord.DisplaySymbol, 31);
            l_objDetail.m_nUniqueIdentifier = f_stRecord.UniqueIdentifier;
            l_objDetail.m_btDescription = Fixed(f_stRecord.Description, 101);
            l_objDetail.m_btRecordType = Fixed(f_stRecord.RecordType, 7);
            l_objDetail.m_btContractMonth = Fixed(f_stRecord.ContractMonth, 11);
            l_objDetail.m_nTPPrecision = f_stRecord.TPPrecision;
            l_objDetail.m_nTradableLot = f_stRecord.TradableLot;
            l_objDetail.m_nExpiryProcessDate = f_stRecord.ExpiryProcessDate;
            l_objDetail.m_nLastUpdateTime = f_stRecord.LastUpdateTime;
        }

        private static tagInfoFeedSMXScripInfo ConvertClassToStructInfo(CTickerPlantSMXScripInfo f_objInfo)
        {
            // A new struct starts with null arrays. Fixed fills each one, so every array has
            // exactly the length its MarshalAs SizeConst declares before ToBytes marshals it.
            tagInfoFeedSMXScripInfo l_stRecord = new tagInfoFeedSMXScripInfo();
            CTickerPlantMsgHeader l_objHeader = f_objInfo.m_objTickerPlantMsgHeader;
            l_stRecord.InfoFeedMsgHeader.SegmentId = l_objHeader.m_nSegmentId;
            l_stRecord.InfoFeedMsgHeader.MsgCategory = l_objHeader.m_nMsgCategory;
            l_stRecord.InfoFeedMsgHeader.InstrumentType = l_objHeader.m_nInstrumentType;
            l_stRecord.InfoFeedMsgHeader.MsgCode = l_objHeader.m_nMsgCode;
            l_stRecord.InfoFeedMsgHeader.MsgTimeStamp = l_objHeader.m_nMsgTimeStamp;
            l_stRecord.InfoFeedMsgHeader.MsgVersion = Fixed(l_objHeader.m_btMsgVersion, 12);
            l_stRecord.InfoFeedMsgHeader.MsgLength = l_objHeader.m_nMsgLength;

            CTickerPlantSMXFAOScripDetail l_objDetail = f_objInfo.m_objSMXFAOScripDetail;
            l_stRecord.FTCode = l_objDetail.m_nFTCode;
            l_stRecord.UnderlyingUniqueIdentifier = l_objDetail.m_nUnderlyingUniqueIdentifier;
            l_stRecord.ContractExpiry = l_objDetail.m_nContractExpiry;
            l_stRecord.StrikePrice = l_objDetail.m_nStrikePrice;
            l_stRecord.OptionType = Fixed(l_objDetail.m_btOptionType, 3);
            l_stRecord.InstrumentId = l_objDetail.m_nInstrumentId;
            l_stRecord.UnderlyingGroup = Fixed(l_objDetail.m_btUnderlyingGroup, 26);
            l_stRecord.DisplaySymbol = Fixed(l_objDetail.m_btDisplaySymbol, 31);
            l_stRecord.UniqueIdentifier = l_objDetail.m_nUniqueIdentifier;
            l_stRecord.Description = Fixed(l_objDetail.m_btDescription, 101);
            l_stRecord.RecordType = Fixed(l_objDetail.m_btRecordType, 7);
            l_stRecord.ContractMonth = Fixed(l_objDetail.m_btContractMonth, 11);
            l_stRecord.TPPrecision = l_objDetail.m_nTPPrecision;
            l_stRecord.TradableLot = l_objDetail.m_nTradableLot;
            l_stRecord.ExpiryProcessDate = l_objDetail.m_nExpiryProcessDate;
            l_stRecord.LastUpdateTime = l_objDetail.m_nLastUpdateTime;
            return l_stRecord;
        }
    }
}
