/*
 * Reads and writes fixed-size binary records in one data file through a single lazily created
 * instance that opens the file once for read and write, creating it if absent. Record n, counted
 * from 1, sits at byte offset (n-1) times the marshalled size of the record struct. A read copies
 * the record's bytes into unmanaged memory, marshals them into the struct and then copies the
 * struct field by field into the caller's class object; a write runs the same steps in reverse.
 * Every read and write goes through the same stream and moves its shared position, and the file
 * handle is released only by the finalizer.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace TickerPlant_ECOIND
{
    /// <summary>
    /// Fixed-record store for the info objects; get the instance only through
    /// GetObj_CGetECOINDWorldScripFromFile, since the constructor is private.
    /// </summary>
    public class CGetECOINDWorldScripFromFile
    {
        /// <summary>
        /// Holds the single instance; once set it keeps the object, and so the open stream,
        /// reachable for the rest of the run.
        /// </summary>
        private static CGetECOINDWorldScripFromFile m_objCGetECOINDWorldScripFromFile;

        /// <summary>
        /// Shared by reads and writes, so every call first seeks to its own record offset instead
        /// of relying on the current position.
        /// </summary>
        public FileStream l_ReadFileECOINDWorld;

        /// <summary>
        /// Holds the struct from the most recent read; its marshalled size, which depends only on
        /// its type, also sets the record length for writes.
        /// </summary>
        tagInfoFeedECONDayScripInfo m_stInfoFeedECOINDWorldScripInfo;
        /// <summary>
        /// Boxed result of the last unmarshal, kept only until it is unboxed into the struct field.
        /// </summary>
        private object l_objECOINDWorldScrip;
        /// <summary>
        /// The path is relative, so it resolves against the process's current directory;
        /// OpenOrCreate makes an empty file when none exists, but the folder itself must already
        /// exist or the open throws.
        /// </summary>
        private CGetECOINDWorldScripFromFile()
        {
            l_ReadFileECOINDWorld = new FileStream("MarketViewTerminalMasters\\ECOINDWorldScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }
        /// <summary>
        /// The first call opens the file; every later call returns that same instance and stream.
        /// </summary>
        public static CGetECOINDWorldScripFromFile GetObj_CGetECOINDWorldScripFromFile()
        {
            if (m_objCGetECOINDWorldScripFromFile == null)
            {
                m_objCGetECOINDWorldScripFromFile = new CGetECOINDWorldScripFromFile();
            }
            return m_objCGetECOINDWorldScripFromFile;
        }
        /// <summary>
        /// Fills the caller's existing object in place from record f_longPositionInFile and returns
        /// 0 when no exception is thrown.
        /// </summary>
        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantECONDayScripInfo f_objCTickerPlantECONDayScripInfo)
        {
            // Sizing the buffer from the struct's marshalled size keeps reads in step with the
            // record length used by WriteStructureFromFileStream.
            byte[] l_byReadBytes = new byte[Marshal.SizeOf((object)m_stInfoFeedECOINDWorldScripInfo)];
            // Example: with a record size of S bytes, record 1 starts at offset 0 and record 3 at
            // 2S; a record number of 0 gives a negative offset, which FileStream rejects with an
            // exception.
            l_ReadFileECOINDWorld.Seek(((f_longPositionInFile) - 1) * l_byReadBytes.Length, SeekOrigin.Begin);
            // The count of bytes read is not checked; if the file ends early, the rest of the
            // freshly zeroed buffer stays zero and is unmarshalled as such.
            l_ReadFileECOINDWorld.Read(l_byReadBytes, 0, l_byReadBytes.Length);
            m_stInfoFeedECOINDWorldScripInfo = new tagInfoFeedECONDayScripInfo();
            // PtrToStructure works from unmanaged memory, so the raw bytes are first copied into a
            // block of exactly the struct's size.
            IntPtr l_IntPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedECOINDWorldScripInfo));
            Marshal.Copy(l_byReadBytes, 0, l_IntPtr, Marshal.SizeOf(m_stInfoFeedECOINDWorldScripInfo));
            // PtrToStructure returns a boxed object when given a type, which the next line
            // unboxes.
            l_objECOINDWorldScrip = Marshal.PtrToStructure(l_IntPtr, m_stInfoFeedECOINDWorldScripInfo.GetType());
            m_stInfoFeedECOINDWorldScripInfo = (tagInfoFeedECONDayScripInfo)l_objECOINDWorldScrip;
            // DestroyStructure releases any sub-allocations described by the struct's layout and
            // must run before FreeCoTaskMem frees the block it reads from.
            Marshal.DestroyStructure(l_IntPtr, m_stInfoFeedECOINDWorldScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_IntPtr);
            // The class object is a reference, so it is filled in place; its record number is not
            // set here.
            ConvertStructToClassInfo(m_stInfoFeedECOINDWorldScripInfo, f_objCTickerPlantECONDayScripInfo);
            return 0;
        }

        /// <summary>
        /// Stores the class object as record f_longPositionInFile, overwriting that slot or, past
        /// the current end, making the file longer.
        /// </summary>
        public short WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantECONDayScripInfo f_objTickerPlantECOINDWorldScripInfo)
        {
            tagInfoFeedECONDayScripInfo l_stInfoFeedECOINDWorldScripInfo = new tagInfoFeedECONDayScripInfo();
            // Builds a separate struct so the shared read field is not overwritten by a write.
            ConvertClassToStructInfo(f_objTickerPlantECOINDWorldScripInfo, ref l_stInfoFeedECOINDWorldScripInfo);

            // The field and the local share one type, so either gives the same record length.
            byte[] l_byWriteBytes = new byte[Marshal.SizeOf((object)m_stInfoFeedECOINDWorldScripInfo)];
            IntPtr l_IntPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedECOINDWorldScripInfo));
            // false is passed because the block is fresh and holds no earlier structure to free.
            Marshal.StructureToPtr(l_stInfoFeedECOINDWorldScripInfo, l_IntPtr, false);
            Marshal.Copy(l_IntPtr, l_byWriteBytes, 0, l_byWriteBytes.Length);
            // Uses the same (n-1) times record-length offset as reading, so a record written as n
            // is read back as n.
            l_ReadFileECOINDWorld.Seek(((f_longPositionInFile) - 1) * l_byWriteBytes.Length, SeekOrigin.Begin);
            l_ReadFileECOINDWorld.Write(l_byWriteBytes, 0, l_byWriteBytes.Length);

            // Frees whatever StructureToPtr allocated for the struct's fields before the block
            // itself is released.
            Marshal.DestroyStructure(l_IntPtr, l_stInfoFeedECOINDWorldScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_IntPtr);

            return 0;

        }
        /// <summary>
        /// Copies scalar header and detail fields across, then gives each byte array field a new
        /// array of fixed length and copies exactly that many bytes from the class object's array.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantECONDayScripInfo f_objTickerPlantECONDayScripInfo, ref tagInfoFeedECONDayScripInfo f_stInfoFeedECONDayScripinfo)
        {
            f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // A new array per call keeps the struct from sharing buffers with the class object, so
            // later edits to either side do not leak into the other.
            f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            // BlockCopy throws ArgumentException if the source array holds fewer than 12 bytes, so
            // the class object's arrays must be at least these lengths.
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedECONDayScripinfo.ScripDetail.CreationTime = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nCreationTime;
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventFlag = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventFlag;
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventHeaderId = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHeaderId;
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventHeaderId = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHeaderId;
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventHouseCode = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHouseCode;
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventNewsFlag = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventNewsFlag;
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventRepeatFlag = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventRepeatFlag; 
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventReportFlag = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventReportFlag;
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventSectorCode = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventSectorCode;
            f_stInfoFeedECONDayScripinfo.ScripDetail.FTCode = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nFTCode;
            f_stInfoFeedECONDayScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime;
            f_stInfoFeedECONDayScripinfo.ScripDetail.SerialNo = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nSerialNo; 
            f_stInfoFeedECONDayScripinfo.ScripDetail.UpdateFlag = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nUpdateFlag;
            // The lengths used here (201, 51, 6, 3001, 51, 21, 26, 101, 21, 21, 51, 201, 51) must
            // match the reverse copies in ConvertStructToClassInfo for a round trip to keep every
            // byte.
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventCategory = new byte[201];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCategory, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventCategory, 0, 201);
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventCountryName =new byte[51];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCountryName, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventCountryName, 0, 51);
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventCurrencySymbol =new byte[6];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCurrencySymbol, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventCurrencySymbol, 0, 6);
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventDescription=new byte[3001];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventDescription, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventDescription, 0, 3001);
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventFrequencyName =new byte[51];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventFrequencyName, 0, 51);
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventImportance =new byte[21];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventImportance, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventImportance, 0, 21);
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventLocation=new byte[26];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventLocation, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventLocation, 0, 26);
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventName=new byte[101];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventName, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventName, 0, 101);
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventReportFSNNo =new byte[21];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventReportFSNNo, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventReportFSNNo, 0, 21);
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventTypeIdList=new byte[21];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventTypeIdList, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventTypeIdList, 0, 21);
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventUnitName =new byte[51];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventUnitName, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventUnitName, 0, 51);
            f_stInfoFeedECONDayScripinfo.ScripDetail.FootNotes =new byte[201];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btFootNotes, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.FootNotes, 0, 201);
            f_stInfoFeedECONDayScripinfo.ScripDetail.UniqueSymbol=new byte[51];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.UniqueSymbol, 0, 51);
            
            return 0;
        }
        /// <summary>
        /// Copies the struct back into the class object, overwriting scalars and filling its
        /// existing byte arrays rather than replacing them, so those arrays must already be
        /// allocated with at least the lengths copied; the record number field is left as it was.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedECONDayScripInfo f_stInfoFeedECONDayScripinfo, CTickerPlantECONDayScripInfo f_objTickerPlantECONDayScripInfo)
        {
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Only the first 12 bytes are copied, so any extra length in the destination array
            // keeps its earlier contents.
            Buffer.BlockCopy(f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nCreationTime = f_stInfoFeedECONDayScripinfo.ScripDetail.CreationTime;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventFlag = f_stInfoFeedECONDayScripinfo.ScripDetail.EventFlag;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHeaderId = f_stInfoFeedECONDayScripinfo.ScripDetail.EventHeaderId;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHouseCode = f_stInfoFeedECONDayScripinfo.ScripDetail.EventHouseCode;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventNewsFlag = f_stInfoFeedECONDayScripinfo.ScripDetail.EventNewsFlag;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventRepeatFlag = f_stInfoFeedECONDayScripinfo.ScripDetail.EventRepeatFlag;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventReportFlag = f_stInfoFeedECONDayScripinfo.ScripDetail.EventReportFlag;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventSectorCode = f_stInfoFeedECONDayScripinfo.ScripDetail.EventSectorCode;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nFTCode = f_stInfoFeedECONDayScripinfo.ScripDetail.FTCode;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime = f_stInfoFeedECONDayScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nUpdateFlag = f_stInfoFeedECONDayScripinfo.ScripDetail.UpdateFlag;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nSerialNo = f_stInfoFeedECONDayScripinfo.ScripDetail.SerialNo;
            Buffer.BlockCopy(f_stInfoFeedECONDayScripinfo.ScripDetail.EventCategory, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCategory, 0, 201);
            Buffer.BlockCopy(f_stInfoFeedECONDayScripinfo.ScripDetail.EventCountryName, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCountryName, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedECONDayScripinfo.ScripDetail.EventCurrencySymbol, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCurrencySymbol, 0, 6);
            Buffer.BlockCopy(f_stInfoFeedECONDayScripinfo.ScripDetail.EventDescription, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventDescription, 0, 3001);
            Buffer.BlockCopy(f_stInfoFeedECONDayScripinfo.ScripDetail.EventFrequencyName, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedECONDayScripinfo.ScripDetail.EventImportance, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventImportance, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedECONDayScripinfo.ScripDetail.EventLocation, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventLocation, 0, 26);
            Buffer.BlockCopy(f_stInfoFeedECONDayScripinfo.ScripDetail.EventName, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventName, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedECONDayScripinfo.ScripDetail.EventReportFSNNo, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventReportFSNNo, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedECONDayScripinfo.ScripDetail.EventTypeIdList, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventTypeIdList, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedECONDayScripinfo.ScripDetail.EventUnitName, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventUnitName, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedECONDayScripinfo.ScripDetail.FootNotes, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btFootNotes, 0, 201);
            Buffer.BlockCopy(f_stInfoFeedECONDayScripinfo.ScripDetail.UniqueSymbol, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btUniqueSymbol, 0, 51);
            return 0;
        }

        /// <summary>
        /// Also runs on an object whose constructor threw while opening the file, where the stream
        /// field is still null, which is why it is checked first.
        /// </summary>
        ~CGetECOINDWorldScripFromFile()
        {
            if (l_ReadFileECOINDWorld != null)
            {
                l_ReadFileECOINDWorld.Dispose();

            }
        }
    }
}
