/*
 * Translates numbered records of a master file between the marshalled struct
 * tagInfoFeedTPContributorsFOREXScripInfo and the CTickerPlantTPContributorsFOREXScripInfo class.
 * A record's size is the marshalled size of that struct, and record n, counted from 1, sits at
 * offset (n-1) times that size. GetStructureFromFileStream and WriteStructureFromFileStream close
 * the shared stream on their normal returns. The next call should therefore fetch the instance
 * again through GetObj_CGetTPContributorsCrossCurrencyScripFromFile, which reopens the file once
 * the stream can no longer read. The conversion methods copy fields one by one and byte arrays by
 * fixed lengths.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using TickerPlant_Common;


namespace TickerPlant_TPContributors
{
    /// <summary>
    /// Reads and writes fixed-size instrument records in TPContributorsCrossCurrencyScripMaster.dat
    /// under MarketViewTerminalMasters. A single shared instance holds the stream.
    /// </summary>
    public class CGetTPContributorsCrossCurrencyScripFromFile
    {
        /// <summary>
        /// The shared stream, opened for reading and writing. After the read and write methods
        /// close it, CanRead is false and GetObj reopens it.
        /// </summary>
        public System.IO.FileStream l_ReadFileTPContributorsCrossCurrency; 
        /// <summary>
        /// The single instance, created on the first GetObj call.
        /// </summary>
        private static CGetTPContributorsCrossCurrencyScripFromFile m_objCGetTPContributorsCrossCurrencyScripFromFile;
        /// <summary>
        /// Serves as the size template for Marshal.SizeOf in both directions and also holds the
        /// last struct read from the file.
        /// </summary>
        tagInfoFeedTPContributorsFOREXScripInfo m_stInfoFeedTPContributorsCrossCurrencyScripInfo;
 
        /// <summary>
        /// Holds the boxed struct returned by Marshal.PtrToStructure until it is unboxed into the
        /// field above.
        /// </summary>
        Object l_objTPContributorsCrossCurrencyScrip;

        private CGetTPContributorsCrossCurrencyScripFromFile()
        {
            // Opens the file for reading and writing. It throws if the file does not exist.
            l_ReadFileTPContributorsCrossCurrency = new FileStream("MarketViewTerminalMasters\\TPContributorsCrossCurrencyScripMaster.dat", System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
        }

        /// <summary>
        /// Returns the single instance, creating it on first use. If the file is missing, the
        /// constructor's FileMode.Open throws FileNotFoundException and no instance is stored.
        /// </summary>
        public static CGetTPContributorsCrossCurrencyScripFromFile GetObj_CGetTPContributorsCrossCurrencyScripFromFile()
        {
            if (m_objCGetTPContributorsCrossCurrencyScripFromFile == null)
            {
                m_objCGetTPContributorsCrossCurrencyScripFromFile = new CGetTPContributorsCrossCurrencyScripFromFile();
            }
            // A closed FileStream reports CanRead as false, which is the state a completed read or
            // write leaves behind, so this branch reopens the file.
            if (m_objCGetTPContributorsCrossCurrencyScripFromFile.l_ReadFileTPContributorsCrossCurrency == null || !m_objCGetTPContributorsCrossCurrencyScripFromFile.l_ReadFileTPContributorsCrossCurrency.CanRead)
            {
                m_objCGetTPContributorsCrossCurrencyScripFromFile.l_ReadFileTPContributorsCrossCurrency.Close();
                FileInfo TempFile = new FileInfo("MarketViewTerminalMasters\\TPContributorsCrossCurrencyScripMaster.dat");
                // When isFileLocked reports the file free, the stream is reopened at once;
                // otherwise the wait loop below runs first.
                if (!CCommonFunctions.isFileLocked(TempFile))
                {
                    m_objCGetTPContributorsCrossCurrencyScripFromFile.l_ReadFileTPContributorsCrossCurrency = new FileStream("MarketViewTerminalMasters\\TPContributorsCrossCurrencyScripMaster.dat", System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
                }
                    else 
                {
                    // While another process holds the file, it waits half a second at a time and
                    // checks again in a loop, with no limit on the number of tries, then opens it.
                    do
                    {
                        System.Threading.Thread.Sleep(500);
                    } while (CCommonFunctions.isFileLocked(TempFile));
                    m_objCGetTPContributorsCrossCurrencyScripFromFile.l_ReadFileTPContributorsCrossCurrency = new FileStream("MarketViewTerminalMasters\\TPContributorsCrossCurrencyScripMaster.dat", System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
                }
            }
            return m_objCGetTPContributorsCrossCurrencyScripFromFile;
        }

        /// <summary>
        /// Reads the record numbered f_longPositionInFile, counted from 1, into the caller's object
        /// in place. Example: with a record size of S bytes, record 1 is read from offset 0 and
        /// record 3 from offset 2*S. A record number of 0 or less gives a negative offset, which
        /// Seek rejects with an IOException. Returns -1 when fewer than S bytes come back, as for a
        /// record past the end of the file, and 0 otherwise. The stream is closed on both returns.
        /// </summary>
        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantTPContributorsFOREXScripInfo f_objCTickerPlantTPContributorsFOREXScripInfo)
        {
            byte[] l_byTPContributorsFOREXScripInfo = new byte[Marshal.SizeOf(m_stInfoFeedTPContributorsCrossCurrencyScripInfo)];

            l_ReadFileTPContributorsCrossCurrency.Seek(((f_longPositionInFile - 1) * l_byTPContributorsFOREXScripInfo.Length), System.IO.SeekOrigin.Begin);
            // A single Read call is checked against the full record length, and any shorter result
            // counts as failure.
            if (l_ReadFileTPContributorsCrossCurrency.Read(l_byTPContributorsFOREXScripInfo, 0, l_byTPContributorsFOREXScripInfo.Length) < l_byTPContributorsFOREXScripInfo.Length)
            {
                l_ReadFileTPContributorsCrossCurrency.Close();
                return -1;
            }

            m_stInfoFeedTPContributorsCrossCurrencyScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
            // The raw bytes are copied into unmanaged memory because Marshal.PtrToStructure builds
            // the struct from a pointer, not from a managed array.
            IntPtr pnt = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedTPContributorsCrossCurrencyScripInfo));
            Marshal.Copy(l_byTPContributorsFOREXScripInfo, 0, pnt, Marshal.SizeOf(m_stInfoFeedTPContributorsCrossCurrencyScripInfo));

            l_objTPContributorsCrossCurrencyScrip = (tagInfoFeedTPContributorsFOREXScripInfo)Marshal.PtrToStructure(pnt, m_stInfoFeedTPContributorsCrossCurrencyScripInfo.GetType());
            m_stInfoFeedTPContributorsCrossCurrencyScripInfo = (tagInfoFeedTPContributorsFOREXScripInfo)l_objTPContributorsCrossCurrencyScrip;

            // PtrToStructure has already copied the struct into managed memory. DestroyStructure
            // then releases unmanaged memory held by the struct's fields at that address, before
            // FreeCoTaskMem frees the block itself.
            Marshal.DestroyStructure(pnt, m_stInfoFeedTPContributorsCrossCurrencyScripInfo.GetType());
            Marshal.FreeCoTaskMem(pnt);
           

            // Fills the caller's object in place, so its header, detail and byte-array members
            // must already exist for the copies to write into.
            ConvertStructToClassInfo(m_stInfoFeedTPContributorsCrossCurrencyScripInfo, f_objCTickerPlantTPContributorsFOREXScripInfo);
            
            l_ReadFileTPContributorsCrossCurrency.Close();
            return 0;
        }
        /// <summary>
        /// Copies each header and scrip-detail field from the struct into the class object, and
        /// copies the byte arrays with fixed counts between 7 and 65 bytes. Buffer.BlockCopy throws
        /// ArgumentException if either array is shorter than its count and ArgumentNullException if
        /// either is null. Returns 0 after the copy.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgLength;

            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CityCode;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ContributorCode;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ConversionMultiplier;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.FTCode;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.PriceMultiplier;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.RegionCode;

            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, 41);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0, 65);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, 26);

            return 0;
        }
        /// <summary>
        /// Reverse of ConvertStructToClassInfo. Each array field of the struct first gets a new
        /// array of exactly the copied length, because a freshly constructed struct holds null
        /// arrays and BlockCopy needs an existing target. The class object's arrays must be at
        /// least that long. Returns 0 after the copy.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo)
        {
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CityCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ContributorCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ConversionMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.FTCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.PriceMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.RegionCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode;

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol = new byte[41];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol, 0, 41);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source, 0, 21);

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description = new byte[65];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description, 0, 65);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName = new byte[7];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName, 0, 7);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol, 0, 11);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol, 0, 26);


            return 0;
        }
        

        /// <summary>
        /// Writes the object as record number f_longPositionInFile (1-based) and then closes the
        /// stream.
        /// </summary>
        public short WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantTPContributorsFOREXScripInfo f_objCTickerPlantTPContributorsFOREXScripInfo)
        {
            tagInfoFeedTPContributorsFOREXScripInfo l_stInfoFeedTPContributorsCrossCurrencyScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();

            ConvertClassToStructInfo(f_objCTickerPlantTPContributorsFOREXScripInfo, ref l_stInfoFeedTPContributorsCrossCurrencyScripInfo);
            // The buffer size comes from the field template and the unmanaged block size from the
            // local struct; both are the same struct type, so the two sizes match.
            byte[] l_byTPContributorsFOREXScripInfo = new byte[Marshal.SizeOf(m_stInfoFeedTPContributorsCrossCurrencyScripInfo)];

            IntPtr pnt = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedTPContributorsCrossCurrencyScripInfo));
            // fDeleteOld is false because the block was just allocated and holds no earlier
            // structure to release.
            Marshal.StructureToPtr(l_stInfoFeedTPContributorsCrossCurrencyScripInfo, pnt, false);
            Marshal.Copy(pnt, l_byTPContributorsFOREXScripInfo, 0, l_byTPContributorsFOREXScripInfo.Length);
            
            try
            {
                // Uses the same offset rule as the read, so record n is overwritten in place at
                // (n-1) times the record size. Seeking past the current end and writing extends
                // the file.
                l_ReadFileTPContributorsCrossCurrency.Seek(((f_longPositionInFile - 1) * l_byTPContributorsFOREXScripInfo.Length), System.IO.SeekOrigin.Begin);
                l_ReadFileTPContributorsCrossCurrency.Write(l_byTPContributorsFOREXScripInfo, 0, l_byTPContributorsFOREXScripInfo.Length);
            }
            finally
            {
                // Runs even if Seek or Write throws, so the unmanaged block is released; in that
                // case the exception leaves the method before the stream is closed.
                Marshal.DestroyStructure(pnt, l_stInfoFeedTPContributorsCrossCurrencyScripInfo.GetType());
                Marshal.FreeCoTaskMem(pnt);
            }

            // Closing after each write flushes the bytes to the file and leaves the stream for
            // GetObj to reopen on the next call.
            l_ReadFileTPContributorsCrossCurrency.Close();
            return 0;
        } 

        /// <summary>
        /// Disposes the stream if the instance is collected; disposing a stream that is already
        /// closed has no further effect.
        /// </summary>
        ~CGetTPContributorsCrossCurrencyScripFromFile()
        {
            if (l_ReadFileTPContributorsCrossCurrency != null)
            {
                l_ReadFileTPContributorsCrossCurrency.Dispose();
            }
        }
    }
}
