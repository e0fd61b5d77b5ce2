/*
 * Reads and writes fixed-size binary scrip records in IntlFOREXFwdScripMaster.dat under the
 * masters path, addressing each record by a 1-based position. One shared instance holds the file
 * stream, and callers get that instance through GetINTL_FOREXFwdScripFromFile, which reopens the
 * stream when it is missing or closed. A read seeks to the record and copies its bytes through
 * unmanaged memory into the tagInfoFeedIntlFOREXScripInfo layout. It then copies each field into a
 * CTickerPlantIntlFOREXScripInfo, and a write follows the same path in reverse. Both the read and
 * the write close the stream when they finish, so each of them must be preceded by a fresh call to
 * the accessor.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;

namespace NorbeRa
{
    public class CGetINTL_FOREXFwdScripFromFile
    {
        #region Global variable declaration section

        /// <summary>
        /// The one shared instance, created on the first call to the accessor and reused
        /// afterwards.
        /// </summary>
        private static CGetINTL_FOREXFwdScripFromFile m_objCGetINTL_FOREXFwdScripFromFile;
        /// <summary>
        /// Stream over the master file used by both reads and writes; each of them closes it at the
        /// end, and the accessor reopens it once CanRead turns false.
        /// </summary>
        public FileStream l_ReadFileINTLFOREXFwd;
        /// <summary>
        /// Holds the last record decoded by GetStructureFromFileStream; its marshalled size also
        /// sets the record length used for seeking.
        /// </summary>
        tagInfoFeedIntlFOREXScripInfo m_stInfoFeedINTLFOREXFwdScripInfo;
        /// <summary>
        /// Boxed result of PtrToStructure, which is unboxed straight back into the struct field.
        /// </summary>
        Object l_objINTLFOREXFwdScrip;

        #endregion

        #region Structure declaration TickerPlant ScripInfo from file

        /// <summary>
        /// Record body as it is laid out in the file; the sequential field order and the fixed
        /// array sizes set the byte layout, so changing either one shifts every record after the
        /// first.
        /// </summary>
        struct ScripDetail
        {
            public Int32 FTCode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]//Max allowed Fo Symbol size is 20. Therefore configuring max size to 21
            public Byte[] Symbol;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]//Max allowed Fo Symbol size is 20. Therefore configuring max size to 21
            public Byte[] ExchangeSymbol;
            public Int32 LastUpdateTime;
            public Int32 CreationTime;
            public Int32 UpdateFlag;
            public Int32 RealTimeProcessFlag;
            /// <summary>
            /// Fixed 65-byte description buffer; both conversion methods copy exactly 65 bytes to
            /// match it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
            public Byte[] Description;
        }

        /// <summary>
        /// Message header stored after the scrip detail in each record; MsgVersion is a fixed
        /// 12-byte block.
        /// </summary>
        struct MsgHeader
        {
            public Int32 SegmentId;
            public Int32 InstrumentType;
            public Int32 MsgCategory;
            public Int32 MsgCode;
            public Int32 MsgTimeStamp;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
            public Byte[] MsgVersion;
            public Int32 MsgLength;
        }

        /// <summary>
        /// One whole file record, with the scrip detail first and the header second, so the fields
        /// cannot be reordered without rewriting the file; Marshal.SizeOf of this struct is the
        /// record length.
        /// </summary>
        struct tagInfoFeedIntlFOREXScripInfo
        {
            public ScripDetail ScripDetail;
            public MsgHeader InfoFeedMsgHeader;
        }
        #endregion

        #region Function Prototype

        /// <summary>
        /// Loads record number f_longPositionInFile (1-based) into the caller's object and returns
        /// 0. With a record size S, the offset is (position - 1) * S, so position 1 reads from byte
        /// 0 and position 3 reads from byte 2*S. The read bytes are marshalled into the struct, and
        /// the struct is then copied field by field into the object's existing arrays.
        /// </summary>
        public short GetStructureFromFileStream(Int64 f_longPositionInFile, ref CTickerPlantIntlFOREXScripInfo f_objCTickerPlantINTLFOREXFwdScripInfo)
        {
            // Buffer sized to one marshalled record; the same length is used for both the seek and
            // the read.
            byte[] bytes = new byte[Marshal.SizeOf(m_stInfoFeedINTLFOREXFwdScripInfo)];

            l_ReadFileINTLFOREXFwd.Seek((f_longPositionInFile - 1) * bytes.Length, SeekOrigin.Begin);
            l_ReadFileINTLFOREXFwd.Read(bytes, 0, bytes.Length);
            m_stInfoFeedINTLFOREXFwdScripInfo = new tagInfoFeedIntlFOREXScripInfo();
            // The bytes go through an unmanaged block because PtrToStructure only reads from a
            // pointer; the block is released right after the struct is built.
            IntPtr l_ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedINTLFOREXFwdScripInfo));
            Marshal.Copy(bytes, 0, l_ptr, Marshal.SizeOf(m_stInfoFeedINTLFOREXFwdScripInfo));
            l_objINTLFOREXFwdScrip = Marshal.PtrToStructure(l_ptr, m_stInfoFeedINTLFOREXFwdScripInfo.GetType());
            m_stInfoFeedINTLFOREXFwdScripInfo = (tagInfoFeedIntlFOREXScripInfo)l_objINTLFOREXFwdScrip;
            Marshal.DestroyStructure(l_ptr, m_stInfoFeedINTLFOREXFwdScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_ptr);

            // Fills the caller's object in place; m_nRecordNo is not part of the record and keeps
            // its previous value.
            ConvertStructToClassInfo(m_stInfoFeedINTLFOREXFwdScripInfo, f_objCTickerPlantINTLFOREXFwdScripInfo);

            // Closing here makes CanRead false, so the next GetINTL_FOREXFwdScripFromFile call
            // opens a new stream.
            l_ReadFileINTLFOREXFwd.Close();
            l_ReadFileINTLFOREXFwd.Dispose();

            return 0;
        }

        #endregion
        /// <summary>
        /// Writes the object as record number f_longPositionInFile (1-based) by overwriting the S
        /// bytes at offset (position - 1) * S, then closes the stream and returns 0.
        /// </summary>
        public short WriteStructureFromFileStream(Int64 f_longPositionInFile, CTickerPlantIntlFOREXScripInfo f_objCTickerPlantINTLFOREXFwdScripInfo)
        {
            // The new struct starts with null arrays; ConvertClassToStructInfo gives it the
            // fixed-size arrays that the marshaller expects.
            tagInfoFeedIntlFOREXScripInfo l_stInfoFeedIntlFwdScripInfo = new tagInfoFeedIntlFOREXScripInfo();
            ConvertClassToStructInfo(f_objCTickerPlantINTLFOREXFwdScripInfo, ref l_stInfoFeedIntlFwdScripInfo);
            byte[] l_btarrTempArray = new byte[Marshal.SizeOf(new tagInfoFeedIntlFOREXScripInfo())];
            IntPtr l_ptrPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedIntlFwdScripInfo));
            // Marshals the struct into unmanaged memory, then copies that block back into a byte
            // array that matches the file layout.
            Marshal.StructureToPtr(l_stInfoFeedIntlFwdScripInfo, l_ptrPointer, false);
            Marshal.Copy(l_ptrPointer, l_btarrTempArray, 0, l_btarrTempArray.Length);

            l_ReadFileINTLFOREXFwd.Seek((f_longPositionInFile - 1) * l_btarrTempArray.Length, SeekOrigin.Begin);
            l_ReadFileINTLFOREXFwd.Write(l_btarrTempArray, 0, l_btarrTempArray.Length);
            Marshal.DestroyStructure(l_ptrPointer, l_stInfoFeedIntlFwdScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_ptrPointer);
            l_ReadFileINTLFOREXFwd.Close();
            l_ReadFileINTLFOREXFwd.Dispose();
            return 0;
        }

        /// <summary>
        /// Copies header and detail fields from the object into the struct. It allocates new 12,
        /// 21, 21 and 65-byte arrays and copies exactly that many bytes into each, so every source
        /// array must be at least that long. m_nRecordNo is not copied. Returns 0.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo,ref tagInfoFeedIntlFOREXScripInfo f_stInfoFeedIntlFOREXScripinfo)
        {
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            System.Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.FTCode = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, 0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol, 0, 21);
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.CreationTime = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nCreationTime;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.UpdateFlag = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nUpdateFlag;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description = new byte[65];
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btDescription, 0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description, 0, 65);
            return 0;
        }

        /// <summary>
        /// Reverse of ConvertClassToStructInfo: copies the struct fields into the object, writing
        /// bytes into the object's existing arrays rather than replacing them. Returns 0.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedIntlFOREXScripInfo f_stInfoFeedIntlFOREXScripinfo, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgLength;

            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.FTCode;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.LastUpdateTime;
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nCreationTime = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.CreationTime;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nUpdateFlag = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.UpdateFlag;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.RealTimeProcessFlag;
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btDescription, 0, 65);
            return 0;
        }

        #region Default consructor and destructor section

        /// <summary>
        /// Private so that instances come only from the accessor; the first stream is opened
        /// read-write and still lets others read the file.
        /// </summary>
        private CGetINTL_FOREXFwdScripFromFile()
        {
            l_ReadFileINTLFOREXFwd = new FileStream(CGlobal.m_strMastersPath + "IntlFOREXFwdScripMaster.dat", FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
        }

        /// <summary>
        /// Returns the shared instance with an open stream. If the stream is null or no longer
        /// readable, it is closed and reopened read-write with no sharing. That reopen happens only
        /// when CCommonFunctions.isFileLocked reports the file free; otherwise the method waits 500
        /// ms and calls itself again, repeating until the file can be opened.
        /// </summary>
        public static CGetINTL_FOREXFwdScripFromFile GetINTL_FOREXFwdScripFromFile()
        {
            if (m_objCGetINTL_FOREXFwdScripFromFile == null)
            {
                m_objCGetINTL_FOREXFwdScripFromFile = new CGetINTL_FOREXFwdScripFromFile();
            }
            if (m_objCGetINTL_FOREXFwdScripFromFile.l_ReadFileINTLFOREXFwd == null || (!m_objCGetINTL_FOREXFwdScripFromFile.l_ReadFileINTLFOREXFwd.CanRead))
            {
                if (m_objCGetINTL_FOREXFwdScripFromFile.l_ReadFileINTLFOREXFwd != null)
                    m_objCGetINTL_FOREXFwdScripFromFile.l_ReadFileINTLFOREXFwd.Close();
                FileInfo l_objFileInfo = new FileInfo(CGlobal.m_strMastersPath + "IntlFOREXFwdScripMaster.dat");
                if (!CCommonFunctions.isFileLocked(l_objFileInfo))
                {
                    m_objCGetINTL_FOREXFwdScripFromFile.l_ReadFileINTLFOREXFwd = new FileStream(CGlobal.m_strMastersPath + "IntlFOREXFwdScripMaster.dat", FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                }
                else
                {
                    Thread.Sleep(500);
                    GetINTL_FOREXFwdScripFromFile();
                }
            }
            return m_objCGetINTL_FOREXFwdScripFromFile;
        }

        /// <summary>
        /// Releases the stream if the instance is collected while the stream is still set.
        /// </summary>
        ~CGetINTL_FOREXFwdScripFromFile()
        {
            if (l_ReadFileINTLFOREXFwd != null)
            {
                l_ReadFileINTLFOREXFwd.Dispose();
            }
        }
        #endregion

    }
}
