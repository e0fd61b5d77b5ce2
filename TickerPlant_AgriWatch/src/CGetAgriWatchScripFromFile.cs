/*
 * Reads and writes fixed-size AgriWatch scrip records in a master file on disk, addressed by a
 * 1-based record number. One shared instance owns a single FileStream that serves both directions.
 * A read seeks to the record, copies its bytes through unmanaged memory into the marshalled
 * struct, then copies the struct's fields into the caller's CTickerPlantAgriWatchScripInfo, and a
 * write runs the same path in reverse. The record size is the marshalled size of
 * tagInfofeedAgriWatchScripInfo, so the file layout follows that struct's layout.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace TickerPlant_AgriWatch
{
   public class CGetAgriWatchScripFromFile
    {
        /// <summary>
        /// The one shared instance, created on the first request by
        /// GetObj_CGetAgriWatchScripFromFile; the private constructor keeps other code from opening
        /// a second stream on the same file.
        /// </summary>
        static CGetAgriWatchScripFromFile m_objCGetAgriWatchScripFromFile = null;
        /// <summary>
        /// Used for both reads and writes, so every call moves its position; each method therefore
        /// seeks before it touches the file.
        /// </summary>
        public FileStream l_ReadFileAgriWatch;
        /// <summary>
        /// Holds the struct from the most recent read; each read overwrites it, while writes use a
        /// local struct instead.
        /// </summary>
        tagInfofeedAgriWatchScripInfo m_stInfoFeedAgriWatchScripInfo;
        Object l_objAgriWatchScrip;

        private CGetAgriWatchScripFromFile()
        {
            // The path is built from the startup path, as in CAgriWatchScripInfo.
            // OpenOrCreate lets a first run start with an empty file instead of failing. ReadWrite
            // lets the same stream serve both reads and writes.
            l_ReadFileAgriWatch = new FileStream(TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\AgriWatchScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        public static CGetAgriWatchScripFromFile GetObj_CGetAgriWatchScripFromFile()
        {
            if (m_objCGetAgriWatchScripFromFile == null)
            {
                m_objCGetAgriWatchScripFromFile = new CGetAgriWatchScripFromFile();
            }

            return m_objCGetAgriWatchScripFromFile;
        }



        /// <summary>
        /// Fills the caller's object in place from record f_longPositionInFile and returns 0.
        /// Numbering starts at 1: with a record size of S bytes, record 1 begins at offset 0 and
        /// record 3 at 2*S.
        /// </summary>
        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantAgriWatchScripInfo f_objCTickerPlantAgriWatchScripInfo)
        {
            byte[] l_buffer = new byte[Marshal.SizeOf(typeof(tagInfofeedAgriWatchScripInfo))];

            // A position of 0 or less gives a negative offset, which FileStream.Seek rejects by
            // throwing.
            l_ReadFileAgriWatch.Seek((f_longPositionInFile - 1) * (l_buffer.Length), SeekOrigin.Begin);
            // A record past the end of the file reads short or empty, leaving the rest of the
            // buffer zero, so the struct is then built from zero bytes.
            l_ReadFileAgriWatch.Read(l_buffer, 0, (int)l_buffer.Length);

            m_stInfoFeedAgriWatchScripInfo = new tagInfofeedAgriWatchScripInfo();
            IntPtr l_IntPtrqReadScripStructurePointer = new IntPtr();
            int l_nLnReadScripSize = Marshal.SizeOf(m_stInfoFeedAgriWatchScripInfo);

            // The bytes go through unmanaged memory because PtrToStructure needs a pointer; it
            // applies the struct's marshalling layout to build the managed value.
            l_IntPtrqReadScripStructurePointer = Marshal.AllocCoTaskMem(l_nLnReadScripSize);
            Marshal.Copy(l_buffer, 0, l_IntPtrqReadScripStructurePointer, l_nLnReadScripSize);
            l_objAgriWatchScrip = (tagInfofeedAgriWatchScripInfo)Marshal.PtrToStructure(l_IntPtrqReadScripStructurePointer, m_stInfoFeedAgriWatchScripInfo.GetType());
            m_stInfoFeedAgriWatchScripInfo = (tagInfofeedAgriWatchScripInfo)l_objAgriWatchScrip;
            // Frees anything the marshalled fields refer to, then the block itself; the block
            // cannot be used after FreeCoTaskMem.
            Marshal.DestroyStructure(l_IntPtrqReadScripStructurePointer, m_stInfoFeedAgriWatchScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_IntPtrqReadScripStructurePointer);

            // The record number is not among the copied fields; CAgriWatchScrip.GetAgriWatchScrip
            // sets it after this call.
            ConvertStructToClassInfo(m_stInfoFeedAgriWatchScripInfo, f_objCTickerPlantAgriWatchScripInfo);
            return 0;
        }

        /// <summary>
        /// Stores the caller's object as record f_longPositionInFile, using the same 1-based offset
        /// as the read, and returns 0. Writing at or past the end of the file extends it.
        /// </summary>
        public short WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantAgriWatchScripInfo f_objCTickerPlantAgriWatchScripInfo)
        {
            tagInfofeedAgriWatchScripInfo l_stInfoFeedAgriWatchScripInfo = new tagInfofeedAgriWatchScripInfo();
            ConvertClassInfoToStruct(f_objCTickerPlantAgriWatchScripInfo, ref l_stInfoFeedAgriWatchScripInfo);

            byte[] l_buffer = new byte[Marshal.SizeOf(typeof(tagInfofeedAgriWatchScripInfo))];


            IntPtr l_IntPtrqWriteScripStructurePointer = new IntPtr();
            l_IntPtrqWriteScripStructurePointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedAgriWatchScripInfo));
            // fDeleteOld is false because the block is freshly allocated and holds no earlier
            // structure whose pointers would need freeing.
            Marshal.StructureToPtr(l_stInfoFeedAgriWatchScripInfo, l_IntPtrqWriteScripStructurePointer, false);
            // Copies the marshalled bytes back out, so the record on disk is exactly the unmanaged
            // layout that the read path parses.
            Marshal.Copy(l_IntPtrqWriteScripStructurePointer, l_buffer, 0, l_buffer.Length);
            l_ReadFileAgriWatch.Seek((f_longPositionInFile - 1) * (l_buffer.Length), SeekOrigin.Begin);
            l_ReadFileAgriWatch.Write(l_buffer, 0, (int)l_buffer.Length);

            // Released only after the buffer is filled; DestroyStructure frees memory
            // StructureToPtr allocated for the fields before the block itself is freed.
            Marshal.DestroyStructure(l_IntPtrqWriteScripStructurePointer, l_stInfoFeedAgriWatchScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_IntPtrqWriteScripStructurePointer);

            return 0;
        }

        /// <summary>
        /// Copies the header fields and the scrip detail fields into the struct; the record number
        /// is not among them. Each byte array is copied at a fixed length, so the source arrays
        /// must hold at least 12, 21, 31, 41, 51, 41 and 41 bytes in the order copied, or
        /// Buffer.BlockCopy throws ArgumentException; a null source throws ArgumentNullException.
        /// </summary>
        private short ConvertClassInfoToStruct(CTickerPlantAgriWatchScripInfo f_objTickerPlantAgriWatchScripInfo, ref tagInfofeedAgriWatchScripInfo f_stInfoFeedAgriWatchScripInfo)
        {
            f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.InstrumentType = f_objTickerPlantAgriWatchScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgCategory = f_objTickerPlantAgriWatchScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgCode = f_objTickerPlantAgriWatchScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgLength = f_objTickerPlantAgriWatchScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgTimeStamp = f_objTickerPlantAgriWatchScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.SegmentId = f_objTickerPlantAgriWatchScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Fresh arrays are needed because the array fields of a new struct start as null.
            f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantAgriWatchScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgVersion, 0, 12);

            f_stInfoFeedAgriWatchScripInfo.ScripDetail.FTCode = f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nFTCode;

            f_stInfoFeedAgriWatchScripInfo.ScripDetail.Group = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_btGroup, 0, f_stInfoFeedAgriWatchScripInfo.ScripDetail.Group, 0, 21);

            f_stInfoFeedAgriWatchScripInfo.ScripDetail.Symbol = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_btSymbol, 0, f_stInfoFeedAgriWatchScripInfo.ScripDetail.Symbol, 0, 31);

            f_stInfoFeedAgriWatchScripInfo.ScripDetail.Grade = new byte[41];
            Buffer.BlockCopy(f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_btGrade, 0, f_stInfoFeedAgriWatchScripInfo.ScripDetail.Grade, 0, 41);

            f_stInfoFeedAgriWatchScripInfo.ScripDetail.Location = new byte[51];
            Buffer.BlockCopy(f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_btLocation, 0, f_stInfoFeedAgriWatchScripInfo.ScripDetail.Location, 0, 51);

            f_stInfoFeedAgriWatchScripInfo.ScripDetail.PriceMultiplier = f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nPriceMultiplier;

            f_stInfoFeedAgriWatchScripInfo.ScripDetail.PriceUnit = new byte[41];
            Buffer.BlockCopy(f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_btPriceUnit, 0, f_stInfoFeedAgriWatchScripInfo.ScripDetail.PriceUnit, 0, 41);

            f_stInfoFeedAgriWatchScripInfo.ScripDetail.ArrivalUnit = new byte[41];
            Buffer.BlockCopy(f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_btArrivalUnit, 0, f_stInfoFeedAgriWatchScripInfo.ScripDetail.ArrivalUnit, 0, 41);

            f_stInfoFeedAgriWatchScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nLastUpdateTime;
            f_stInfoFeedAgriWatchScripInfo.ScripDetail.CreatiionTime = f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nCreatiionTime;
            f_stInfoFeedAgriWatchScripInfo.ScripDetail.UpdateFlag = f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nUpdateFlag;

            return 0;
        }

        /// <summary>
        /// Fills the caller's object in place rather than creating a new one, so its header and
        /// detail sub-objects and their byte arrays must already exist with at least the lengths
        /// copied here; the arrays are filled, not replaced.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfofeedAgriWatchScripInfo f_stInfoFeedAgriWatchScripInfo, CTickerPlantAgriWatchScripInfo f_objTickerPlantAgriWatchInfoScripInfo)
        {

            f_objTickerPlantAgriWatchInfoScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.InstrumentType;
            f_objTickerPlantAgriWatchInfoScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgCategory;
            f_objTickerPlantAgriWatchInfoScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgCode;
            f_objTickerPlantAgriWatchInfoScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgLength;
            f_objTickerPlantAgriWatchInfoScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantAgriWatchInfoScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.SegmentId;
            Buffer.BlockCopy(f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgVersion, 0, f_objTickerPlantAgriWatchInfoScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_nCreatiionTime = f_stInfoFeedAgriWatchScripInfo.ScripDetail.CreatiionTime;
            f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_nFTCode = f_stInfoFeedAgriWatchScripInfo.ScripDetail.FTCode;
            f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_nLastUpdateTime = f_stInfoFeedAgriWatchScripInfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_nPriceMultiplier = f_stInfoFeedAgriWatchScripInfo.ScripDetail.PriceMultiplier;
            f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_nUpdateFlag = f_stInfoFeedAgriWatchScripInfo.ScripDetail.UpdateFlag;
            Buffer.BlockCopy(f_stInfoFeedAgriWatchScripInfo.ScripDetail.Grade, 0, f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btGrade, 0, 41);
            Buffer.BlockCopy(f_stInfoFeedAgriWatchScripInfo.ScripDetail.Group, 0, f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btGroup, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedAgriWatchScripInfo.ScripDetail.Symbol, 0, f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btSymbol, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedAgriWatchScripInfo.ScripDetail.Location, 0, f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btLocation, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedAgriWatchScripInfo.ScripDetail.PriceUnit, 0, f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btPriceUnit, 0, 41);
            Buffer.BlockCopy(f_stInfoFeedAgriWatchScripInfo.ScripDetail.ArrivalUnit, 0, f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btArrivalUnit, 0, 41);

            
            return 0;
        }
       
       /// <summary>
       /// Releases the file handle when the shared instance is finalized; while the static field
       /// still refers to the instance, it is not collected.
       /// </summary>
       ~CGetAgriWatchScripFromFile()
        {
            if (l_ReadFileAgriWatch != null)
            {
                l_ReadFileAgriWatch.Dispose();
            }
        }
    }
}
