/*
 * Reads and writes fixed-size records of the forward scrip master file, where each record is the
 * marshaled byte image of tagInfoFeedIntlFOREXScripInfo. One shared instance holds a single
 * FileStream opened with FileShare.None. Callers get that instance through
 * GetINTL_FOREXFwdScripFromFile, which reopens the stream when it is missing or can no longer be
 * read. A read seeks to a 1-based record slot, unmarshals the bytes into the struct and copies the
 * fields into a CTickerPlantIntlFOREXScripInfo, and a write runs the same path in reverse. A read
 * closes the stream when it finishes, so the next caller must come back through the accessor to
 * reopen it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
    public class CGetINTL_FOREXFwdScripFromFile
    {
        /// <summary>
        /// The one shared instance, created lazily by GetINTL_FOREXFwdScripFromFile; no lock guards
        /// its creation.
        /// </summary>
        private static CGetINTL_FOREXFwdScripFromFile m_objCGetINTL_FOREXFwdScripFromFile;

        /// <summary>
        /// Opened read-write with FileShare.None, so while it is open no other handle, in this
        /// process or another, can open the master file.
        /// </summary>
        public System.IO.FileStream l_ReadFileINTLFOREXFwd;

        /// <summary>
        /// Holds the struct from the most recent read; it is filled and used only inside
        /// GetStructureFromFileStream.
        /// </summary>
        private tagInfoFeedIntlFOREXScripInfo m_stInfoFeedINTLFOREXFwdScripInfo;
        private Object l_objINTLFOREXFwdScrip;

        private CGetINTL_FOREXFwdScripFromFile()
        {
            // OpenOrCreate turns a missing file into an empty one, and the relative path resolves
            // against the process's current directory.
            l_ReadFileINTLFOREXFwd = new System.IO.FileStream("MarketViewTerminalMasters\\IntlFOREXFwdScripMaster.dat", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
        }
        /// <summary>
        /// Returns the shared instance, creating it on first use and reopening its stream whenever
        /// the stream is absent or unreadable.
        /// </summary>
        public static CGetINTL_FOREXFwdScripFromFile GetINTL_FOREXFwdScripFromFile()
        {
            if (m_objCGetINTL_FOREXFwdScripFromFile == null)
            {
                m_objCGetINTL_FOREXFwdScripFromFile = new CGetINTL_FOREXFwdScripFromFile();
            }
            // A stream closed by GetStructureFromFileStream reports CanRead as false, and that is
            // what sends later callers into this reopen branch.
            if(m_objCGetINTL_FOREXFwdScripFromFile.l_ReadFileINTLFOREXFwd == null || !m_objCGetINTL_FOREXFwdScripFromFile.l_ReadFileINTLFOREXFwd.CanRead)
            {
                m_objCGetINTL_FOREXFwdScripFromFile.l_ReadFileINTLFOREXFwd.Close();
                FileInfo l_objFileInfo = new FileInfo("MarketViewTerminalMasters\\IntlFOREXFwdScripMaster.dat");
                // If another handle still holds the file, this waits 500 ms and recurses. The
                // recursive call stores the reopened stream in the shared field, so the return
                // below hands it back even though the call's result is ignored. The retries go on
                // for as long as the file stays locked.
                if (!CCommonFunctions.isFileLocked(l_objFileInfo))
                {
                    m_objCGetINTL_FOREXFwdScripFromFile.l_ReadFileINTLFOREXFwd = new System.IO.FileStream("MarketViewTerminalMasters\\IntlFOREXFwdScripMaster.dat", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
                }
                else
                {
                    System.Threading.Thread.Sleep(500);
                    GetINTL_FOREXFwdScripFromFile();
                }
            }
            return m_objCGetINTL_FOREXFwdScripFromFile;
        }

        public short GetStructureFromFileStream(Int64 f_longPositionInFile, ref CTickerPlantIntlFOREXScripInfo f_objCTickerPlantINTLFOREXFwdScripInfo)
        {
            // The buffer length is the marshaled size of the struct, which is also the record
            // stride in the file.
            Byte[] l_btArrayTickerPlantIntlFOREXScripInfo = new Byte[Marshal.SizeOf(default(tagInfoFeedIntlFOREXScripInfo))];
            // Records are numbered from 1: position 1 seeks to offset 0, and position 3 with a
            // 200-byte record seeks to offset 400. Position 0 or less gives a negative offset,
            // which Seek rejects with an exception.
            this.l_ReadFileINTLFOREXFwd.Seek((f_longPositionInFile - 1) * l_btArrayTickerPlantIntlFOREXScripInfo.Length, SeekOrigin.Begin);
            
            // A slot at or past the end of the file reads fewer bytes or none, and the unread tail
            // of the buffer stays zero.
            this.l_ReadFileINTLFOREXFwd.Read(l_btArrayTickerPlantIntlFOREXScripInfo, 0, l_btArrayTickerPlantIntlFOREXScripInfo.Length);

            m_stInfoFeedINTLFOREXFwdScripInfo = new tagInfoFeedIntlFOREXScripInfo();
            // The bytes are copied into unmanaged memory so PtrToStructure can rebuild the struct,
            // including its byte-array fields, from the raw layout.
            IntPtr myIntPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedINTLFOREXFwdScripInfo));
            Marshal.Copy(l_btArrayTickerPlantIntlFOREXScripInfo, 0, myIntPtr, Marshal.SizeOf(m_stInfoFeedINTLFOREXFwdScripInfo));
            l_objINTLFOREXFwdScrip = Marshal.PtrToStructure(myIntPtr, m_stInfoFeedINTLFOREXFwdScripInfo.GetType());
            m_stInfoFeedINTLFOREXFwdScripInfo = (tagInfoFeedIntlFOREXScripInfo)l_objINTLFOREXFwdScrip;
            // DestroyStructure frees any unmanaged memory the marshaler attached to fields in the
            // block, and FreeCoTaskMem then frees the block itself; the managed struct already
            // holds its own copy of the data.
            Marshal.DestroyStructure(myIntPtr, m_stInfoFeedINTLFOREXFwdScripInfo.GetType());
            Marshal.FreeCoTaskMem(myIntPtr);

            // Fills the caller's object in place, so its byte arrays must already exist.
            ConvertStructToClassInfo(m_stInfoFeedINTLFOREXFwdScripInfo, f_objCTickerPlantINTLFOREXFwdScripInfo);

            // Closing here ends the shared stream, and the next caller must go through
            // GetINTL_FOREXFwdScripFromFile to reopen it.
            this.l_ReadFileINTLFOREXFwd.Close();

            return 0;
        }
        /// <summary>
        /// Serializes the caller's object into the record at the same 1-based slot that reads use,
        /// overwriting it or extending the file when the slot lies past the end. Unlike a read,
        /// this leaves the stream open; the bytes reach disk when FileStream flushes its buffer or
        /// the stream is closed.
        /// </summary>
        public short WriteStructureFromFileStream(Int64 f_longPositionInFile, CTickerPlantIntlFOREXScripInfo f_objCTickerPlantINTLFOREXFwdScripInfo)
        {
            tagInfoFeedIntlFOREXScripInfo m_stInfoFeedINTLFOREXFwdScripInfo = new tagInfoFeedIntlFOREXScripInfo();
            ConvertClassToStructInfo(f_objCTickerPlantINTLFOREXFwdScripInfo, ref m_stInfoFeedINTLFOREXFwdScripInfo);
            Byte[] l_btArrayTickerPlantIntlFOREXFwdScripInfo = new Byte[Marshal.SizeOf(default(tagInfoFeedIntlFOREXScripInfo))];
            IntPtr myIntPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedINTLFOREXFwdScripInfo));
            // fDeleteOld is false because the block is freshly allocated and holds no earlier
            // structure to free.
            Marshal.StructureToPtr(m_stInfoFeedINTLFOREXFwdScripInfo, myIntPtr, false);

            Marshal.Copy(myIntPtr, l_btArrayTickerPlantIntlFOREXFwdScripInfo, 0, l_btArrayTickerPlantIntlFOREXFwdScripInfo.Length);

            this.l_ReadFileINTLFOREXFwd.Seek((f_longPositionInFile - 1) * l_btArrayTickerPlantIntlFOREXFwdScripInfo.Length, SeekOrigin.Begin);
            this.l_ReadFileINTLFOREXFwd.Write(l_btArrayTickerPlantIntlFOREXFwdScripInfo, 0, l_btArrayTickerPlantIntlFOREXFwdScripInfo.Length);
            Marshal.DestroyStructure(myIntPtr, m_stInfoFeedINTLFOREXFwdScripInfo.GetType());
            Marshal.FreeCoTaskMem(myIntPtr);
            
            return 0;
        }

        /// <summary>
        /// Gives each fixed-width byte field a new array of exactly the width the record uses (12,
        /// 21, 21 and 65 bytes) before copying into it. BlockCopy throws ArgumentException if the
        /// class-side array is shorter than that width, and any bytes beyond the width are dropped.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo, ref tagInfoFeedIntlFOREXScripInfo f_stInfoFeedIntlFOREXScripinfo)
        {
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion = new Byte[12];
            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.FTCode = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol = new Byte[21];
            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol,0,f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol,0,21);
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol = new Byte[21];
            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol,0,f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol,0,21);
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.CreationTime = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nCreationTime;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.UpdateFlag = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nUpdateFlag;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description = new Byte[65];
            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btDescription,0,f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description,0,65);

            return 0;
        }

        /// <summary>
        /// Copies the same fields back the other way. The byte fields are written into the class
        /// object's existing arrays, so those arrays must already be allocated with at least 12,
        /// 21, 21 and 65 bytes.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedIntlFOREXScripInfo f_stInfoFeedIntlFOREXScripinfo, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            System.Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);  
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.FTCode;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.LastUpdateTime;
            System.Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, 0, 21);
            System.Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nCreationTime = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.CreationTime;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nUpdateFlag = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.UpdateFlag;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.RealTimeProcessFlag;
            System.Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btDescription, 0, 65);  
            return 0;
        }

        /// <summary>
        /// Releases the stream's file handle if the instance is ever finalized; the static field
        /// keeps the shared instance reachable.
        /// </summary>
        ~CGetINTL_FOREXFwdScripFromFile()
        {
            if (l_ReadFileINTLFOREXFwd != null)
                l_ReadFileINTLFOREXFwd.Dispose();
        }
    }
}
