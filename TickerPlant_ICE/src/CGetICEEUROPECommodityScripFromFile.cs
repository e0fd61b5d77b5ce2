/*
 * Reads and writes fixed-size scrip records in
 * MarketViewTerminalMasters\ICECommodityEURScripMaster.dat. It converts between the marshalled
 * tagInfoFeedICEFuturesScripInfo layout stored on disk and the CTickerPlantICEFutureScripInfo
 * object used elsewhere. A single instance from GetObj_CGetICEEUROPECommodityScripFromFile owns
 * one FileStream opened for reading and writing, so all callers share its position. A read seeks
 * to the record, stages its bytes in unmanaged memory, marshals them into the struct and copies
 * the struct field by field into the caller's object. A write runs the same steps in reverse.
 * Record numbers start at 1, and each record is the marshalled size of the struct.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

using TickerPlant_Common;

namespace TickerPlant_ICE
{
    /// <summary>
    /// Shared accessor for the scrip master file; callers go through
    /// GetObj_CGetICEEUROPECommodityScripFromFile because the constructor is private.
    /// </summary>
    public class CGetICEEUROPECommodityScripFromFile
    {
        /// <summary>
        /// The one instance, created on the first call to the accessor; nothing in this class
        /// resets it afterwards.
        /// </summary>
        static CGetICEEUROPECommodityScripFromFile m_objCGetICEEUROPECommodityScripFromFile = null;
        /// <summary>
        /// Shared read/write handle whose position every operation moves, so a seek and the Read or
        /// Write that follows it belong together and must not be split by another call on this
        /// instance.
        /// </summary>
        public FileStream l_ReadFileICEEUROPECommodity = null;
        /// <summary>
        /// Reused by GetStructureFromFileStream to hold the last record read; its marshalled size
        /// also fixes the record length on both the read and write paths.
        /// </summary>
        tagInfoFeedICEFuturesScripInfo m_stInfoFeedICEEUROPECommodityScripInfo = new tagInfoFeedICEFuturesScripInfo();

        Object l_objICEEUROPECommodityScrip = null;

        private CGetICEEUROPECommodityScripFromFile()
        {
            // The path is relative, so it resolves against the process's current directory;
            // OpenOrCreate creates an empty file when none exists, and reads from it then see no
            // stored bytes.
            l_ReadFileICEEUROPECommodity = new FileStream("MarketViewTerminalMasters\\ICECommodityEURScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);

        }

        /// <summary>
        /// Opens the file on the first call, through the constructor, and returns the same instance
        /// on later calls; a failure to open the file surfaces here as an exception.
        /// </summary>
        public static CGetICEEUROPECommodityScripFromFile GetObj_CGetICEEUROPECommodityScripFromFile()
        {
            if (m_objCGetICEEUROPECommodityScripFromFile == null)
            {
                m_objCGetICEEUROPECommodityScripFromFile = new CGetICEEUROPECommodityScripFromFile();
            }

            return m_objCGetICEEUROPECommodityScripFromFile;
        }

        /// <summary>
        /// Loads the 1-based record f_longPositionInFile into the caller's object in place and
        /// always returns 0; file and marshalling errors propagate as exceptions.
        /// </summary>
        public Int16 GetStructureFromFileStream(Int64 f_longPositionInFile,ref CTickerPlantICEFutureScripInfo f_objCTickerPlantICEEUROPECommodityScripInfo)
        {
            Byte[] strBuffer = null;
            IntPtr pBuffer = IntPtr.Zero;

            // One record is exactly the marshalled struct size, so this buffer length is also the
            // stride between records.
            strBuffer = new Byte[Marshal.SizeOf(m_stInfoFeedICEEUROPECommodityScripInfo)];

            // Turns the 1-based record number into a byte offset: with a 400-byte record, record 3
            // starts at (3 - 1) * 400 = 800. Record 0 gives a negative offset, which Seek rejects
            // with an exception.
            l_ReadFileICEEUROPECommodity.Seek((f_longPositionInFile - 1) * strBuffer.Length, SeekOrigin.Begin);
            // Bytes beyond the end of the file stay zero from the new array, so a record number
            // past the last written record decodes from zeros.
            l_ReadFileICEEUROPECommodity.Read(strBuffer, 0, strBuffer.Length);

            m_stInfoFeedICEEUROPECommodityScripInfo = new tagInfoFeedICEFuturesScripInfo();

            // PtrToStructure needs its source in unmanaged memory, so the bytes are staged in a
            // CoTaskMem block of the same size.
            pBuffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedICEEUROPECommodityScripInfo));
            Marshal.Copy(strBuffer, 0, pBuffer, Marshal.SizeOf(m_stInfoFeedICEEUROPECommodityScripInfo));
            l_objICEEUROPECommodityScrip = Marshal.PtrToStructure(pBuffer, m_stInfoFeedICEEUROPECommodityScripInfo.GetType());
            m_stInfoFeedICEEUROPECommodityScripInfo = (tagInfoFeedICEFuturesScripInfo)l_objICEEUROPECommodityScrip;
            // Releases any unmanaged memory attached to the block's fields before the block itself
            // is freed; the unboxed struct already holds managed copies of the data.
            Marshal.DestroyStructure(pBuffer, m_stInfoFeedICEEUROPECommodityScripInfo.GetType());
            Marshal.FreeCoTaskMem(pBuffer);

            // m_nRecordNo is not among the copied fields; the caller's object gets it from
            // CICEEUROPECommodityScrip after this read.
            ConvertStructToClassInfo(m_stInfoFeedICEEUROPECommodityScripInfo, f_objCTickerPlantICEEUROPECommodityScripInfo);

            return 0;
        }

        /// <summary>
        /// Stores the caller's object as record f_longPositionInFile, using the same 1-based offset
        /// rule as the read, and always returns 0; a record past the current end extends the file.
        /// </summary>
        public Int16 WriteStructureFromFileStream(Int64 f_longPositionInFile, CTickerPlantICEFutureScripInfo f_objTickerPlantICEEUROPECommodityScripInfo)
        {
            Byte[] strBuffer = null;
            IntPtr pBuffer = IntPtr.Zero;

            // A local struct is used, so writing never disturbs the field that holds the last
            // record read.
            tagInfoFeedICEFuturesScripInfo l_stInfoFeedICEEUROPECommodityScripInfo = new tagInfoFeedICEFuturesScripInfo();
            ConvertClassToStructInfo(f_objTickerPlantICEEUROPECommodityScripInfo, ref l_stInfoFeedICEEUROPECommodityScripInfo);

            strBuffer = new Byte[Marshal.SizeOf(m_stInfoFeedICEEUROPECommodityScripInfo)];

            pBuffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedICEEUROPECommodityScripInfo));
            // fDeleteOld is false because the block is freshly allocated and holds no earlier
            // structure to release.
            Marshal.StructureToPtr(l_stInfoFeedICEEUROPECommodityScripInfo, pBuffer, false);
            Marshal.Copy(pBuffer, strBuffer, 0, strBuffer.Length);

            // The seek sits directly before the write because reads move the same shared stream
            // position.
            l_ReadFileICEEUROPECommodity.Seek((f_longPositionInFile - 1) * strBuffer.Length, SeekOrigin.Begin);
            l_ReadFileICEEUROPECommodity.Write(strBuffer, 0, strBuffer.Length);
            // Frees memory StructureToPtr may have attached to the struct's fields and then the
            // block; the bytes were already copied into strBuffer and written.
            Marshal.DestroyStructure(pBuffer, l_stInfoFeedICEEUROPECommodityScripInfo.GetType());
            Marshal.FreeCoTaskMem(pBuffer);

            return 0;
        }

        /// <summary>
        /// Copies each header and detail field from the struct into the caller's class instance and
        /// returns 0. The byte arrays are copied with fixed counts into the class's existing
        /// arrays, so every source and destination array must exist and be at least that long, or
        /// BlockCopy throws.
        /// </summary>
        Int16 ConvertStructToClassInfo(tagInfoFeedICEFuturesScripInfo f_stInfoFeedICEEUROPECommodityScripinfo, CTickerPlantICEFutureScripInfo f_objTickerPlantICEEuropeCommodityScripInfo)
        {
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.SegmentId;
            // This copies 12 bytes, the same as the write path, so every version byte read
            // from disk is carried into the class.
            Buffer.BlockCopy(f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nCurrencyCode = f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.CurrencyCode;
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate = f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.ExpiryDate;
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode = f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.FTCode;
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime = f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator = f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SessionIndicator;
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettleDateLast = f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SettleDateLast;
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettlementPrice = f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SettlementPrice;
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice = f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate = f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastDeliveryDate = f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.LastDeliveryDate;
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.RealtimeProcessFlag;
            // The counts 21, 3, 21, 51, 101 and 26 match ConvertClassToStructInfo, so a record
            // written and read back keeps every byte of these arrays.
            Buffer.BlockCopy(f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId = f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.InstrumentId;
            f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nTPPrecision = f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.TPPrecision;
            Buffer.BlockCopy(f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.Description, 0, f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SpreadMonth, 0, f_objTickerPlantICEEuropeCommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSpreadMonth, 0, 26);

            return 0;
        }

        /// <summary>
        /// Fills the caller's struct from the class and returns 0; the struct is passed by ref so
        /// the assignments reach the caller's copy.
        /// </summary>
        Int16 ConvertClassToStructInfo(CTickerPlantICEFutureScripInfo f_objTickerPlantICEEUROPECommodityScripInfo, ref tagInfoFeedICEFuturesScripInfo f_stInfoFeedICEEUROPECommodityScripinfo)
        {
            f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // A new struct starts with null array fields, so each one is allocated at its fixed
            // length before BlockCopy, which throws on a null destination.
            f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedICEEUROPECommodityScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.CurrencyCode = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nCurrencyCode;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.FTCode = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SettleDateLast = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettleDateLast;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SettlementPrice = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettlementPrice;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.StrikePrice = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.FirstDeliveryDate = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.LastDeliveryDate = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastDeliveryDate;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.RealtimeProcessFlag = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRealTimeProcessFlag;
            // The class's source arrays must hold at least as many bytes as are copied, or
            // BlockCopy throws.
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol, 0, f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.Symbol, 0, 21);
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType, 0, f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.InstrumentId = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.TPPrecision = f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nTPPrecision;
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.DisplaySymbol = new byte[51];
            Buffer.BlockCopy(f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.DisplaySymbol, 0, 51);
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.Description = new byte[101];
            Buffer.BlockCopy(f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription, 0, f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.Description, 0, 101);
            f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SpreadMonth = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSpreadMonth, 0, f_stInfoFeedICEEUROPECommodityScripinfo.ScripDetail.SpreadMonth, 0, 26);

            return 0;
        }

        /// <summary>
        /// Closes the file handle on finalization; the null check matters because a finalizer still
        /// runs when the constructor threw before the stream was assigned.
        /// </summary>
        ~CGetICEEUROPECommodityScripFromFile()
        {
            if (l_ReadFileICEEUROPECommodity != null)
                l_ReadFileICEEUROPECommodity.Dispose();
        }
     }
}
