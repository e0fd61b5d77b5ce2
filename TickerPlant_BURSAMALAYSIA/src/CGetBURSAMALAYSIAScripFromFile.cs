/*
 * Reads single fixed-size binary scrip records from four BURSA MALAYSIA master files and copies
 * them into the caller's CTickerPlantBURSAMALAYSIAScripInfo. Each of the four classes keeps one
 * lazily created instance, which opens its file once and holds the stream for later reads. A read
 * goes from GetStructureFromFileStream to ReadRecord. ReadRecord seeks to the record and marshals
 * the raw bytes into tagInfoFeedBURSAMALAYSIAScripInfo. ConvertStructToClassInfo then writes the
 * header and detail fields into objects the caller's instance already holds. Every read moves the
 * shared stream's position, because each call seeks from the start of the file before reading.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_BURSAMALAYSIA
{
    /// <summary>
    /// Reading of one fixed-size tagInfoFeedBURSAMALAYSIAScripInfo record, shared by the four
    /// BURSA MALAYSIA scrip master file classes. Record n starts at (n - 1) * record size.
    /// </summary>
    internal static class CBURSAMALAYSIAScripFile
    {
        /// <summary>
        /// Takes a 1-based record number: position 1 seeks to offset 0, and position 3 seeks to
        /// twice the record size. A position of 0 or less gives a negative offset, which
        /// FileStream.Seek rejects with an IOException. The method returns 0 whenever it completes,
        /// and failures surface as exceptions.
        /// </summary>
        public static short ReadRecord(FileStream f_objFileStream, long f_longPositionInFile, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            tagInfoFeedBURSAMALAYSIAScripInfo l_stInfoFeedBURSAMALAYSIAScripInfo = new tagInfoFeedBURSAMALAYSIAScripInfo();
            // The unmanaged size of the struct is used as the record length, so the file layout
            // must match the struct's marshaling layout byte for byte.
            int l_nRecordSize = Marshal.SizeOf(l_stInfoFeedBURSAMALAYSIAScripInfo);
            byte[] l_btReadBuffer = new byte[l_nRecordSize];
            f_objFileStream.Seek((f_longPositionInFile - 1) * l_nRecordSize, SeekOrigin.Begin);
            // Near or past the end of the file fewer bytes may arrive; the rest of the freshly
            // allocated buffer holds zeros, so those fields come out as zero.
            f_objFileStream.Read(l_btReadBuffer, 0, l_nRecordSize);

            // The bytes are staged in unmanaged memory because PtrToStructure builds the managed
            // struct, including its fixed-length byte arrays, from a native pointer.
            IntPtr l_ptrRecord = Marshal.AllocCoTaskMem(l_nRecordSize);
            Marshal.Copy(l_btReadBuffer, 0, l_ptrRecord, l_nRecordSize);
            l_stInfoFeedBURSAMALAYSIAScripInfo = (tagInfoFeedBURSAMALAYSIAScripInfo)Marshal.PtrToStructure(l_ptrRecord, typeof(tagInfoFeedBURSAMALAYSIAScripInfo));
            // DestroyStructure releases anything the struct's layout allocated within the block,
            // and FreeCoTaskMem then frees the block itself; the managed copy made on the previous
            // line stays valid.
            Marshal.DestroyStructure(l_ptrRecord, typeof(tagInfoFeedBURSAMALAYSIAScripInfo));
            Marshal.FreeCoTaskMem(l_ptrRecord);

            ConvertStructToClassInfo(l_stInfoFeedBURSAMALAYSIAScripInfo, f_objTickerPlantBURSAMALAYSIAScripInfo);
            return 0;
        }

        /// <summary>
        /// Copies field by field into objects reached through the target, so its
        /// m_objTickerPlantMsgHeader and m_objTickerPlantBURSAMALAYSIAScripDetail must already
        /// exist; they are updated in place, not replaced.
        /// </summary>
        private static void ConvertStructToClassInfo(tagInfoFeedBURSAMALAYSIAScripInfo f_stInfoFeedBURSAMALAYSIAScripInfo, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            CTickerPlantMsgHeader l_objMsgHeader = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantMsgHeader;
            CTickerPlantBURSAMALAYSIAScripDetail l_objScripDetail = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail;
            tagInfoFeedBURSAMALAYSIAScripDetail l_stScripDetail = f_stInfoFeedBURSAMALAYSIAScripInfo.ScripDetail;

            l_objMsgHeader.m_nSegmentId = f_stInfoFeedBURSAMALAYSIAScripInfo.InfoFeedMsgHeader.SegmentId;
            l_objMsgHeader.m_nInstrumentType = f_stInfoFeedBURSAMALAYSIAScripInfo.InfoFeedMsgHeader.InstrumentType;
            l_objMsgHeader.m_nMsgCategory = f_stInfoFeedBURSAMALAYSIAScripInfo.InfoFeedMsgHeader.MsgCategory;
            l_objMsgHeader.m_nMsgCode = f_stInfoFeedBURSAMALAYSIAScripInfo.InfoFeedMsgHeader.MsgCode;
            l_objMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBURSAMALAYSIAScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
            l_objMsgHeader.m_nMsgLength = f_stInfoFeedBURSAMALAYSIAScripInfo.InfoFeedMsgHeader.MsgLength;
            // BlockCopy moves a fixed 12 bytes and throws ArgumentException if either array is
            // shorter, so the header's version array must hold at least 12 bytes.
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAScripInfo.InfoFeedMsgHeader.MsgVersion, 0, l_objMsgHeader.m_btMsgVersion, 0, 12);

            l_objScripDetail.m_nFTCode = l_stScripDetail.FTCode;
            l_objScripDetail.m_nSettleDateLast = l_stScripDetail.SettleDateLast;
            l_objScripDetail.m_nExpiryDate = l_stScripDetail.ExpiryDate;
            l_objScripDetail.m_nStrikePrice = l_stScripDetail.StrikePrice;
            l_objScripDetail.m_nCurrencyCode = l_stScripDetail.CurrencyCode;
            l_objScripDetail.m_nSettlementPrice = l_stScripDetail.SettlementPrice;
            l_objScripDetail.m_nLastUpdateTime = l_stScripDetail.LastUpdateTime;
            l_objScripDetail.m_nStrikePriceMultiplier = l_stScripDetail.StrikePriceMultiplier;
            l_objScripDetail.m_nSessionIndicator = l_stScripDetail.SessionIndicator;
            l_objScripDetail.m_nRealTimeProcessFlag = l_stScripDetail.RealTimeProcessFlag;
            l_objScripDetail.m_nFirstDeliveryDate = l_stScripDetail.FirstDeliveryDate;
            l_objScripDetail.m_nLastDeliveryDate = l_stScripDetail.LastDeliveryDate;
            // Text fields are copied as raw bytes with fixed lengths of 21, 21, 3, 101, 11, 26,
            // 101, 51 and 21. Each target array on the detail object must be at least that long,
            // and nothing is decoded to strings here.
            Buffer.BlockCopy(l_stScripDetail.Symbol, 0, l_objScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(l_stScripDetail.ExchangeSymbol, 0, l_objScripDetail.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(l_stScripDetail.OptionType, 0, l_objScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(l_stScripDetail.Description, 0, l_objScripDetail.m_btDescription, 0, 101);
            Buffer.BlockCopy(l_stScripDetail.ShortSymbol, 0, l_objScripDetail.m_btShortSymbol, 0, 11);
            Buffer.BlockCopy(l_stScripDetail.UniqueSymbol, 0, l_objScripDetail.m_btUniqueSymbol, 0, 26);
            Buffer.BlockCopy(l_stScripDetail.ExchangeDescription, 0, l_objScripDetail.m_btExchangeDescription, 0, 101);
            Buffer.BlockCopy(l_stScripDetail.DisplaySymbol, 0, l_objScripDetail.m_btDisplaySymbol, 0, 51);
            Buffer.BlockCopy(l_stScripDetail.ISIN, 0, l_objScripDetail.m_btISIN, 0, 21);
        }
    }

    /// <summary>
    /// The commodity futures scrip master file. One shared instance owns the one stream, relative
    /// to the working directory; OpenOrCreate creates an empty file when none exists.
    /// </summary>
    public class CGetBURSAMALAYSIACOMMODITYFAOScripFromFile
    {
        /// <summary>
        /// Holds the one instance, which is created on the first call to
        /// GetObj_CGetBURSAMALAYSIAScripFromFile and reused afterwards.
        /// </summary>
        private static CGetBURSAMALAYSIACOMMODITYFAOScripFromFile m_objCGetBURSAMALAYSIAScripFromFile;
        /// <summary>
        /// Public, so other code can reach the open stream; ReadRecord moves its position on every
        /// read.
        /// </summary>
        public FileStream l_ReadFileBURSAMALAYSIAFAO;

        private CGetBURSAMALAYSIACOMMODITYFAOScripFromFile()
        {
            // The path is relative, so it resolves against the process's current directory. The
            // MarketViewTerminalMasters folder must exist, or the constructor throws
            // DirectoryNotFoundException. The stream stays open for the life of the instance.
            l_ReadFileBURSAMALAYSIAFAO = new FileStream(@"MarketViewTerminalMasters\BURSAMALAYSIACommodityFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        public static CGetBURSAMALAYSIACOMMODITYFAOScripFromFile GetObj_CGetBURSAMALAYSIAScripFromFile()
        {
            // The first call opens the file; every later call returns the same instance and
            // therefore the same stream.
            if (null == m_objCGetBURSAMALAYSIAScripFromFile)
            {
                m_objCGetBURSAMALAYSIAScripFromFile = new CGetBURSAMALAYSIACOMMODITYFAOScripFromFile();
            }
            return m_objCGetBURSAMALAYSIAScripFromFile;
        }

        /// <summary>
        /// Fills the caller's object from the 1-based record f_longPositionInFile.
        /// </summary>
        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            // The ref argument is passed on as a plain reference. The object is filled in place,
            // and the caller's variable keeps pointing at it.
            return CBURSAMALAYSIAScripFile.ReadRecord(l_ReadFileBURSAMALAYSIAFAO, f_longPositionInFile, f_objTickerPlantBURSAMALAYSIAScripInfo);
        }
    }

    /// <summary>
    /// The commodity spread scrip master file, kept as the commodity futures one.
    /// </summary>
    public class CGetBURSAMALAYSIACOMMODITYSPREADScripFromFile
    {
        private static CGetBURSAMALAYSIACOMMODITYSPREADScripFromFile m_objCGetBURSAMALAYSIAScripFromFile;
        /// <summary>
        /// Stream used by every spread read made through this instance.
        /// </summary>
        public FileStream l_ReadFileBURSAMALAYSIASPREAD;

        private CGetBURSAMALAYSIACOMMODITYSPREADScripFromFile()
        {
            // Resolves against the current directory like the commodity futures path, and needs
            // the same folder to exist.
            l_ReadFileBURSAMALAYSIASPREAD = new FileStream(@"MarketViewTerminalMasters\BURSAMALAYSIACommoditySPREADScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        public static CGetBURSAMALAYSIACOMMODITYSPREADScripFromFile GetObj_CGetBURSAMALAYSIAScripFromFile()
        {
            // Lazy creation, so the spread file is opened only when first requested.
            if (null == m_objCGetBURSAMALAYSIAScripFromFile)
            {
                m_objCGetBURSAMALAYSIAScripFromFile = new CGetBURSAMALAYSIACOMMODITYSPREADScripFromFile();
            }
            return m_objCGetBURSAMALAYSIAScripFromFile;
        }

        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            // Uses the same 1-based record numbering and seek rule as the other files.
            return CBURSAMALAYSIAScripFile.ReadRecord(l_ReadFileBURSAMALAYSIASPREAD, f_longPositionInFile, f_objTickerPlantBURSAMALAYSIAScripInfo);
        }
    }

    /// <summary>
    /// The financial futures scrip master file, kept as the commodity futures one.
    /// </summary>
    public class CGetBURSAMALAYSIAFINANCIALFAOScripFromFile
    {
        private static CGetBURSAMALAYSIAFINANCIALFAOScripFromFile m_objCGetBURSAMALAYSIAScripFromFile;
        public FileStream l_ReadFileBURSAMALAYSIAFINANCIALFAO;

        private CGetBURSAMALAYSIAFINANCIALFAOScripFromFile()
        {
            // The financial futures file is opened once here and kept open for every later read.
            l_ReadFileBURSAMALAYSIAFINANCIALFAO = new FileStream(@"MarketViewTerminalMasters\BURSAMALAYSIAFinancialFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        public static CGetBURSAMALAYSIAFINANCIALFAOScripFromFile GetObj_CGetBURSAMALAYSIAScripFromFile()
        {
            // Later calls return the instance created on the first call.
            if (null == m_objCGetBURSAMALAYSIAScripFromFile)
            {
                m_objCGetBURSAMALAYSIAScripFromFile = new CGetBURSAMALAYSIAFINANCIALFAOScripFromFile();
            }
            return m_objCGetBURSAMALAYSIAScripFromFile;
        }

        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            // The record number is 1-based, as in the commodity files.
            return CBURSAMALAYSIAScripFile.ReadRecord(l_ReadFileBURSAMALAYSIAFINANCIALFAO, f_longPositionInFile, f_objTickerPlantBURSAMALAYSIAScripInfo);
        }
    }

    /// <summary>
    /// The financial spread scrip master file, kept as the commodity futures one.
    /// </summary>
    public class CGetBURSAMALAYSIAFINANCIALSPREADScripFromFile
    {
        private static CGetBURSAMALAYSIAFINANCIALSPREADScripFromFile m_objCGetBURSAMALAYSIAScripFromFile;
        public FileStream l_ReadFileBURSAMALAYSIAFINANCIALSPREAD;

        private CGetBURSAMALAYSIAFINANCIALSPREADScripFromFile()
        {
            // The financial spread file follows the same relative path rule and open mode.
            l_ReadFileBURSAMALAYSIAFINANCIALSPREAD = new FileStream(@"MarketViewTerminalMasters\BURSAMALAYSIAFinancialSPREADScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        public static CGetBURSAMALAYSIAFINANCIALSPREADScripFromFile GetObj_CGetBURSAMALAYSIAScripFromFile()
        {
            // Creates the instance on first use and returns it afterwards.
            if (null == m_objCGetBURSAMALAYSIAScripFromFile)
            {
                m_objCGetBURSAMALAYSIAScripFromFile = new CGetBURSAMALAYSIAFINANCIALSPREADScripFromFile();
            }
            return m_objCGetBURSAMALAYSIAScripFromFile;
        }

        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            // Fills the caller's object from this file's record at the given 1-based position.
            return CBURSAMALAYSIAScripFile.ReadRecord(l_ReadFileBURSAMALAYSIAFINANCIALSPREAD, f_longPositionInFile, f_objTickerPlantBURSAMALAYSIAScripInfo);
        }
    }
}
