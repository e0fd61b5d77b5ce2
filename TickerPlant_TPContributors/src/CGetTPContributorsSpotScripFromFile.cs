/*
 * Reads and writes fixed-size scrip records in a binary master file, treating it as an array of
 * marshalled tagInfoFeedTPContributorsFOREXScripInfo structures addressed by one-based record
 * position. One shared instance owns the FileStream; GetObj_CGetTPContributorsSpotScripFromFile
 * returns it and reopens the stream for exclusive access whenever the stream can no longer read.
 * Each read or write seeks to (position - 1) times the marshalled structure size and passes the
 * bytes through unmanaged memory to or from the structure. It then copies fields to or from a
 * CTickerPlantTPContributorsFOREXScripInfo object and closes the stream. Callers must therefore
 * fetch the instance through the accessor before every read or write.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;

using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    /// <summary>
    /// Instances come only from GetObj_CGetTPContributorsSpotScripFromFile, because the constructor
    /// is private, so every caller shares one stream field.
    /// </summary>
    public class CGetTPContributorsSpotScripFromFile
    {
        /// <summary>
        /// The path is relative, so it is resolved against the process's current directory; with
        /// OpenOrCreate a missing file is created empty, and every read from it then returns -1.
        /// </summary>
        private const string TRADER_CONNECT_SPOT_MASTER_BINARY_FILE = "MarketViewTerminalMasters\\TPContributorsSpotScripMaster.dat";
        /// <summary>
        /// Byte counts copied for each fixed-length array field in both conversions; Source and
        /// ExchangeSymbol share EXCHANGE_NAME_LEN and SourceShortName uses CITY_NAME_LEN. The
        /// class-side arrays must be at least this long, or Buffer.BlockCopy throws
        /// ArgumentException.
        /// </summary>
        private const int FEEDSERVER_PROTOCOL_VERSION_NO_LEN = 12;
        private const int COMPOSITE_SYMBOL_LEN = 41;
        private const int EXCHANGE_NAME_LEN = 21;
        private const int SCRIP_DES_LEN = 65;
        private const int CITY_NAME_LEN = 7;
        private const int SHORT_SYMBOL_LEN = 11;
        private const int UNIQUE_SYMBOL_LEN = 26;

        /// <summary>
        /// Shared instance, created on the first accessor call and then kept in this static field.
        /// </summary>
        private static CGetTPContributorsSpotScripFromFile m_objCGetTPContributorsSpotScripFromFile;
        /// <summary>
        /// Public so other code can close it; after each read and each completed write it is left
        /// closed, and the accessor reopens it.
        /// </summary>
        public FileStream l_ReadFileTPContributorsSpot;

        /// <summary>
        /// Holds the structure from the most recent read; each read overwrites it, so it carries no
        /// per-call state between callers.
        /// </summary>
        tagInfoFeedTPContributorsFOREXScripInfo m_stInfoFeedTPContributorsSpotScripInfo;
        /// <summary>
        /// Boxed result of Marshal.PtrToStructure, kept only until it is unboxed into the field
        /// above.
        /// </summary>
        object l_objTPContributorsSpotScrip;

        private CGetTPContributorsSpotScripFromFile()
        {
            // This overload opens with the default FileShare.Read, unlike the accessor's reopen
            // path, which asks for FileShare.None.
            l_ReadFileTPContributorsSpot = new FileStream(TRADER_CONNECT_SPOT_MASTER_BINARY_FILE, FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }
        /// <summary>
        /// Returns the shared instance with a readable stream: it creates the instance on first
        /// use, and when the stream has been closed it waits until isFileLocked reports the file
        /// free and reopens it for read-write access.
        /// </summary>
        public static CGetTPContributorsSpotScripFromFile GetObj_CGetTPContributorsSpotScripFromFile()
        {
            if (null == m_objCGetTPContributorsSpotScripFromFile)
            {
                m_objCGetTPContributorsSpotScripFromFile = new CGetTPContributorsSpotScripFromFile();
            }

            // A FileStream reports CanRead false once closed, so a stream closed by an earlier
            // GetStructureFromFileStream or WriteStructureFromFileStream lands here; a freshly
            // constructed instance skips the reopen.
            if (null == m_objCGetTPContributorsSpotScripFromFile.l_ReadFileTPContributorsSpot || true != m_objCGetTPContributorsSpotScripFromFile.l_ReadFileTPContributorsSpot.CanRead)
            {
                m_objCGetTPContributorsSpotScripFromFile.l_ReadFileTPContributorsSpot.Close();
                // The FileInfo is built only so that isFileLocked can test the path before the
                // reopen.
                FileInfo f_objFileInfo = new FileInfo(TRADER_CONNECT_SPOT_MASTER_BINARY_FILE);
                if (true != CCommonFunctions.isFileLocked(f_objFileInfo))
                {
                    // FileShare.None means no other handle can open the file while this stream is
                    // open.
                    m_objCGetTPContributorsSpotScripFromFile.l_ReadFileTPContributorsSpot = new FileStream(TRADER_CONNECT_SPOT_MASTER_BINARY_FILE, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                }
                else
                {
                    // While the file is locked, this waits half a second at a time and checks
                    // again in a loop, with no limit on the number of retries, then opens the file.
                    do
                    {
                        Thread.Sleep(500);
                    } while (true == CCommonFunctions.isFileLocked(f_objFileInfo));
                    m_objCGetTPContributorsSpotScripFromFile.l_ReadFileTPContributorsSpot = new FileStream(TRADER_CONNECT_SPOT_MASTER_BINARY_FILE, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                }
            }

            // The caller gets the same object every time; only its stream field may have been
            // replaced.
            return m_objCGetTPContributorsSpotScripFromFile;
        }

        /// <summary>
        /// Fills the caller's object from the record at a one-based position and returns E_RET_OK,
        /// or -1 when fewer bytes than one record remain. The object's array fields must already
        /// exist, because ConvertStructToClassInfo copies into them instead of allocating them.
        /// </summary>
        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantTPContributorsFOREXScripInfo f_objCTickerPlantTPContributorsFOREXScripInfo)
        {
            // The buffer is one marshalled record long, and that length is also the stride, so
            // position n starts at (n - 1) times the size: position 1 reads from offset 0 and
            // position 3 from twice the size. Position 0 would give a negative offset, which Seek
            // rejects with an IOException.
            Byte[] l_bySpotData = new byte[Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXScripInfo))];
            l_ReadFileTPContributorsSpot.Seek((f_longPositionInFile - 1) * (Int64)l_bySpotData.Length, SeekOrigin.Begin);
            // A position past the end of the file, or a short read, closes the stream and returns
            // -1 without changing the caller's object.
            if (l_ReadFileTPContributorsSpot.Read(l_bySpotData, 0, l_bySpotData.Length) < l_bySpotData.Length)
            {
                l_ReadFileTPContributorsSpot.Close();
                return -1;
            }

            // The bytes go into an unmanaged block of the structure's size, from which
            // PtrToStructure builds a managed copy of the structure.
            m_stInfoFeedTPContributorsSpotScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
            IntPtr ptrInitialSpotData = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedTPContributorsSpotScripInfo));
            Marshal.Copy(l_bySpotData, 0, ptrInitialSpotData, Marshal.SizeOf(m_stInfoFeedTPContributorsSpotScripInfo));
            l_objTPContributorsSpotScrip = Marshal.PtrToStructure(ptrInitialSpotData, m_stInfoFeedTPContributorsSpotScripInfo.GetType());

            m_stInfoFeedTPContributorsSpotScripInfo = (tagInfoFeedTPContributorsFOREXScripInfo)l_objTPContributorsSpotScrip;
            // DestroyStructure releases any memory that the marshalled layout points to, before
            // FreeCoTaskMem frees the block itself.
            Marshal.DestroyStructure(ptrInitialSpotData, m_stInfoFeedTPContributorsSpotScripInfo.GetType());
            Marshal.FreeCoTaskMem(ptrInitialSpotData);

            // The conversion's return code is not checked; it returns E_RET_OK in every case.
            ConvertStructToClassInfo(m_stInfoFeedTPContributorsSpotScripInfo, f_objCTickerPlantTPContributorsFOREXScripInfo);
            // Closing here is what makes the next accessor call reopen the stream.
            l_ReadFileTPContributorsSpot.Close();
            return (short)enumRetCode.E_RET_OK;
        }
        /// <summary>
        /// Copies every header and scrip-detail field from the structure into the caller's object,
        /// writing into the arrays that object already holds rather than replacing them.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo,
                                               CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Exactly FEEDSERVER_PROTOCOL_VERSION_NO_LEN bytes are copied; any longer tail of the
            // destination array keeps its old contents.
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion, 0,
                             f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                             FEEDSERVER_PROTOCOL_VERSION_NO_LEN);
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgLength;

            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CityCode;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ContributorCode;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ConversionMultiplier;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.FTCode;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.PriceMultiplier;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.RegionCode;
            // Each symbol and text field is copied as a fixed count of raw bytes, trailing nulls
            // included; no conversion to string happens here.
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol, 0,
                             f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0,
                             COMPOSITE_SYMBOL_LEN);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol, 0,
                             f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0,
                             EXCHANGE_NAME_LEN);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source, 0,
                             f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 0,
                             EXCHANGE_NAME_LEN);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description, 0,
                             f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0,
                             SCRIP_DES_LEN);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName, 0,
                             f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName, 0,
                             CITY_NAME_LEN);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol, 0,
                             f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0,
                             SHORT_SYMBOL_LEN);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol, 0,
                             f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0,
                             UNIQUE_SYMBOL_LEN);
            
            return (short)enumRetCode.E_RET_OK;
        }
        /// <summary>
        /// Reverse of ConvertStructToClassInfo: it copies the scalars across and gives each array
        /// field of the structure a new array of its fixed length before filling it, so the
        /// structure never shares a buffer with the class object.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo,
                                               ref tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo)
        {
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // The source array m_btMsgVersion must hold at least
            // FEEDSERVER_PROTOCOL_VERSION_NO_LEN bytes; a shorter one makes Buffer.BlockCopy
            // throw.
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion = new byte[FEEDSERVER_PROTOCOL_VERSION_NO_LEN];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                             f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion, 0,
                             FEEDSERVER_PROTOCOL_VERSION_NO_LEN);
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CityCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ContributorCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ConversionMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.FTCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.PriceMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.RegionCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol = new byte[COMPOSITE_SYMBOL_LEN];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0,
                             f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol, 0,
                             COMPOSITE_SYMBOL_LEN);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol = new byte[EXCHANGE_NAME_LEN];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0,
                             f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol, 0,
                             EXCHANGE_NAME_LEN);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source = new byte[EXCHANGE_NAME_LEN];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 0,
                             f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source, 0,
                             EXCHANGE_NAME_LEN);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description = new byte[SCRIP_DES_LEN];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0,
                             f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description, 0,
                             SCRIP_DES_LEN);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName = new byte[CITY_NAME_LEN];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName, 0,
                             f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName, 0,
                             CITY_NAME_LEN);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol = new byte[SHORT_SYMBOL_LEN];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0,
                             f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol, 0,
                             SHORT_SYMBOL_LEN);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol = new byte[UNIQUE_SYMBOL_LEN];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0,
                             f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol, 0,
                             UNIQUE_SYMBOL_LEN);
            return (short)enumRetCode.E_RET_OK;
        }

        /// <summary>
        /// Marshals the class object into one record and writes it at a one-based position, using
        /// the same stride as GetStructureFromFileStream so that the record reads back at that
        /// position. A position past the end extends the file. It returns E_RET_OK, and exceptions
        /// from Seek or Write reach the caller.
        /// </summary>
        public short WriteStructureFromFileStream(long f_longPositionInFile,
                                                  CTickerPlantTPContributorsFOREXScripInfo f_objCTickerPlantTPContributorsFOREXScripInfo)
        {
            tagInfoFeedTPContributorsFOREXScripInfo l_stInfoFeedTPContributorsFOREXScripInfo;
            l_stInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();

            ConvertClassToStructInfo(f_objCTickerPlantTPContributorsFOREXScripInfo, ref l_stInfoFeedTPContributorsFOREXScripInfo);

            // Record-sized buffer; Marshal.Copy later fills exactly this many bytes from the
            // unmanaged block.
            byte[] l_InitialIndicesData = new byte[Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXScripInfo))];
            
            IntPtr ptrInitialSpotData = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo));
            // fDeleteOld is false because the block was just allocated and holds no earlier
            // structure to release.
            Marshal.StructureToPtr(l_stInfoFeedTPContributorsFOREXScripInfo, ptrInitialSpotData, false);
            Marshal.Copy(ptrInitialSpotData, l_InitialIndicesData, 0, l_InitialIndicesData.Length);
            
            try
            {
                // Position 4 writes from an offset of three times the record size; position 0
                // gives a negative offset, and Seek throws.
                l_ReadFileTPContributorsSpot.Seek((f_longPositionInFile - 1) * (Int64)l_InitialIndicesData.Length, SeekOrigin.Begin);
                l_ReadFileTPContributorsSpot.Write(l_InitialIndicesData, 0, l_InitialIndicesData.Length);
            }
            finally
            {
                // The finally releases the unmanaged block whether or not the seek and the write
                // succeed.
                Marshal.DestroyStructure(ptrInitialSpotData, l_stInfoFeedTPContributorsFOREXScripInfo.GetType());
                Marshal.FreeCoTaskMem(ptrInitialSpotData);
            }

            // Closed after writing, as in the read path, so the next caller must go through the
            // accessor again.
            l_ReadFileTPContributorsSpot.Close();
            return (short)enumRetCode.E_RET_OK;
        }
        /// <summary>
        /// Finalizer that closes and disposes the stream when the field still holds one; closing an
        /// already closed FileStream has no further effect.
        /// </summary>
        ~CGetTPContributorsSpotScripFromFile()
        {
            if (null != l_ReadFileTPContributorsSpot)
            {
                l_ReadFileTPContributorsSpot.Close();
                l_ReadFileTPContributorsSpot.Dispose();
                l_ReadFileTPContributorsSpot = null;
            }
        }
    }
}
