namespace TickerPlant_TPContributors
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using TickerPlant_Common;
    ///
    /// This is a singleton implementation to create the obyect of the class which is used to read the
    /// the CTickerPlantTPContributorFOREXScripInfo structure for forward (other scrips е.f.
    /// EURUSD, CA DOLLAR etc) from the file: TPContributorsFWDScripMaster.dat
    ///
    public class CGetTPContributorsFWDScripFromFile
    {

        /// <summary>
        ///
        /// This is an constructor for the class CGetTPContributorFWDFOREXScripFromFile.
        /// It initializes the file streams for the data file and provides a singleton class
        /// </summary>
        private CGetTPContributorsFWDScripFromFile()
        {
            // The constructor is private so that instances come only from the accessor below.
            // OpenOrCreate means a missing master file is created empty instead of failing, and
            // the relative path resolves against the process's current directory.
            l_ReadFileTPContributorsFWD = new FileStream("MarketViewTerminalMasters\\TPContributorsFWDScripMaster.dat",
                                                          FileMode.OpenOrCreate,
                                                          FileAccess.ReadWrite);
        }
        /// 
        /// This method provides a public function used to access the static and private
        /// object of this class
        /// 
        /// 
        /// It return the object of the class 'CGetTPContributorsFWDScripFromFile'
        /// 
        public static CGetTPContributorsFWDScripFromFile GetObj_CGetTPContributorsFWDScripFromFile()
        {
            // The check and the assignment are not locked, so two threads entering together can
            // each construct an instance and open the file twice.
            if (m_objCGetTPContributorsFWDScripFromFile == null)
            {
                m_objCGetTPContributorsFWDScripFromFile = new CGetTPContributorsFWDScripFromFile();
            }

            // The stream is reopened whenever it has been closed. Both GetStructureFromFileStream
            // and callers close it after a read, so almost every later call goes through this
            // branch.
            if (m_objCGetTPContributorsFWDScripFromFile.l_ReadFileTPContributorsFWD == null ||
               !m_objCGetTPContributorsFWDScripFromFile.l_ReadFileTPContributorsFWD.CanRead)
            {
                // Close is called on the old stream before it is replaced. If the field were null,
                // this call would throw before the reopen could happen.
                m_objCGetTPContributorsFWDScripFromFile.l_ReadFileTPContributorsFWD.Close();

                // The path must stay identical to the one in the constructor, or the lock check
                // would look at a different file from the one being opened.
                FileInfo l_FileInfoTPContributorsFWD = new FileInfo("MarketViewTerminalMasters\\TPContributorsFWDScripMaster.dat");

                // The file is only reopened when no other handle holds it. Opening a locked file
                // with ReadWrite access would throw an IOException.
                if (!CCommonFunctions.isFileLocked(l_FileInfoTPContributorsFWD))
                {
                    m_objCGetTPContributorsFWDScripFromFile.l_ReadFileTPContributorsFWD =
                                new FileStream("MarketViewTerminalMasters\\TPContributorsFWDScripMaster.dat",
                                                FileMode.OpenOrCreate, FileAccess.ReadWrite);
                }
                else
                {
                    // If the file is locked, the method waits half a second at a time and checks
                    // again in a loop, with no limit on the number of retries, then opens the file.
                    do
                    {
                        Thread.Sleep(500);
                    } while (CCommonFunctions.isFileLocked(l_FileInfoTPContributorsFWD));
                    m_objCGetTPContributorsFWDScripFromFile.l_ReadFileTPContributorsFWD =
                                new FileStream("MarketViewTerminalMasters\\TPContributorsFWDScripMaster.dat",
                                                FileMode.OpenOrCreate, FileAccess.ReadWrite);
                }
            }

            return m_objCGetTPContributorsFWDScripFromFile;
        }

        /// <summary>
        /// This is a public function to read the TPContributorsFWDScripMaster.dat at the specified position as given by the
        /// user and return the contents of CTickerPlantTPContributorFOREXScripInfo structure.
        /// </summary>
        /// <param name="" f_longPositionInFile="f_longPositionInFile">position</param>
        /// <param name="" f_objCTickerPlantTPContributorsFOREXScripInfo="f_objCTickerPlantTPContributorsFOREXScripInfo">the required CTickerPlantTPContributorFOREXScripInfo</param>
        /// <returns>0 on success</returns>
        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantTPContributorsFOREXScripInfo f_objCTickerPlantTPContributorsFOREXScripInfo)
        {
            // One record is exactly the marshalled size of the structure. The file is treated as
            // an array of these fixed-size slots, with no header.
            Byte[] l_btScripInfo = new Byte[Marshal.SizeOf(m_stInfoFeedTPContributorsFWDScripInfo)];
            // Positions are 1-based, so record 1 starts at offset 0. For example, with a 300-byte
            // record, position 3 seeks to (3-1)*300 = 600. Position 0 would seek to a negative
            // offset and throw.
            l_ReadFileTPContributorsFWD.Seek((f_longPositionInFile - 1) * l_btScripInfo.Length, SeekOrigin.Begin);
            // A position past the end of the file, or a short read, closes the stream and returns
            // -1 without changing the caller's object.
            if (l_ReadFileTPContributorsFWD.Read(l_btScripInfo, 0, l_btScripInfo.Length) < l_btScripInfo.Length)
            {
                l_ReadFileTPContributorsFWD.Close();
                return -1;
            }

            // TPContributorFOREXScripInfo is a structure, so to get it from the bytes read we
            // allocate memory through interop service, use the Marshal Copy to store the data
            // into these memory location and then with the help of PtrToStructure we can do the
            // conversion.
            m_stInfoFeedTPContributorsFWDScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
            // Unmanaged memory is used as a staging area so that PtrToStructure can apply the
            // struct's marshalling layout, including the fixed-length byte arrays.
            IntPtr l_PtrToScripInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedTPContributorsFWDScripInfo));
            Marshal.Copy(l_btScripInfo, 0, l_PtrToScripInfo, Marshal.SizeOf(m_stInfoFeedTPContributorsFWDScripInfo));
            l_objTPContributorsFWDScrip = Marshal.PtrToStructure(l_PtrToScripInfo, m_stInfoFeedTPContributorsFWDScripInfo.GetType());
            m_stInfoFeedTPContributorsFWDScripInfo = (tagInfoFeedTPContributorsFOREXScripInfo)l_objTPContributorsFWDScrip;
            // DestroyStructure frees any unmanaged sub-allocations the marshalled layout created
            // before the block itself is released. The structure copied out above is unaffected.
            Marshal.DestroyStructure(l_PtrToScripInfo, m_stInfoFeedTPContributorsFWDScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_PtrToScripInfo);

            // The record is copied into the caller's object field by field, so the object passed
            // in must already have its header, detail and byte arrays allocated.
            ConvertStructToClassInfo(m_stInfoFeedTPContributorsFWDScripInfo, f_objCTickerPlantTPContributorsFOREXScripInfo);
            // Every read closes the shared stream, which forces the next GetObj call to reopen it.
            // Any other holder of this stream must not expect it to still be open.
            l_ReadFileTPContributorsFWD.Close();
            return 0;

        }//GetStructureFromFileStream

        /// <summary>
        /// This is a private function used to convert the tagInfoFeedTPContributorsFOREXScripInfo
        /// structure
        /// to CTickerPlantTPContributorsFOREXScripInfo structure
        /// </summary>
        /// <param name="" f_stInfoFeedTPContributorsFOREXScripInfo="f_stInfoFeedTPContributorsFOREXScripInfo">structure object</param>
        /// <param name="" f_objTickerPlantTPContributorsFOREXScripInfo="f_objTickerPlantTPContributorsFOREXScripInfo">class object</param>
        /// <returns>0 on success</returns>
        private short ConvertStructToClassInfo(tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo,
                                             CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            // Each field is copied one by one. A field added to either type will not be carried
            // across unless it is also added here and in ConvertClassToStructInfo.
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // The byte counts used in these copies must match the fixed array sizes of both types.
            // A shorter destination array throws an ArgumentException.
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
        }//ConvertStructToClassInfo

        /// <summary>
        /// This is a private function used to convert the CTickerPlantTPContributorsFOREXScripInfo
        /// structure
        /// to tagInfoFeedTPContributorsFOREXScripInfo structure
        /// </summary>
        /// <param name="" f_objTickerPlantTPContributorsFOREXScripInfo="f_objTickerPlantTPContributorsFOREXScripInfo">class object</param>
        /// <param name="" f_stInfoFeedTPContributorsFOREXScripInfo="f_stInfoFeedTPContributorsFOREXScripInfo">structure object</param>
        /// <returns>0 on success</returns>
        private short ConvertClassToStructInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo,
                                              ref tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo)
        {
            // The reverse mapping must stay symmetric with ConvertStructToClassInfo so that a
            // written record reads back unchanged.
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // Each array is allocated at its exact marshalled length before copying.
            // StructureToPtr rejects a fixed-size array field that is null or sized differently.
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion = new Byte[12];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CityCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ContributorCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ConversionMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.FTCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.PriceMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.RegionCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode;
            // The source arrays on the class object must hold at least the copied length, here 41
            // bytes, or BlockCopy throws.
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol = new Byte[41];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol, 0, 41);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol = new Byte[21];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source = new Byte[21];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source, 0, 21);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description = new Byte[65];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description, 0, 65);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName = new Byte[7];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName, 0, 7);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol = new Byte[11];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol, 0, 11);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol, 0, 26);

            return 0;
        }//ConvertClassToStructInfo

        /// <summary>
        /// This is a public function to write the CTickerPlantTPContributorFOREXScripInfo structure into
        /// TPContributorsFWDScripMaster.dat file at the specified region location as given by the user
        /// </summary>
        /// <param name="" f_longPositionInFile="f_longPositionInFile">position</param>
        /// <param name="" f_objCTickerPlantTPContributorsFOREXScripInfo="f_objCTickerPlantTPContributorsFOREXScripInfo">the required TickerPlantTPContributorFOREXScripInfo</param>
        /// <returns>0 on success</returns>
        public short WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantTPContributorsFOREXScripInfo f_objCTickerPlantTPContributorsFOREXScripInfo)
        {
            // The record number is not part of the struct mapping, so it is never stored in the
            // file. Position is known only from the slot offset.
            tagInfoFeedTPContributorsFOREXScripInfo l_stInfoFeedTPContributorsFWDScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
            ConvertClassToStructInfo(f_objCTickerPlantTPContributorsFOREXScripInfo, ref l_stInfoFeedTPContributorsFWDScripInfo);

            // The buffer size is taken from a fresh structure, so it always equals the record size
            // used by the reader.
            Byte[] l_btScripInfo = new Byte[Marshal.SizeOf(new tagInfoFeedTPContributorsFOREXScripInfo())];

            // TPContributorFOREXScripInfo is a structure, so to get its bytes we allocate memory
            // through interop service, marshal the structure into these memory location and then
            // use the Marshal Copy to take the data into the byte array.
            IntPtr l_PtrToScripInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedTPContributorsFWDScripInfo));
            // fDeleteOld is false because the block is freshly allocated and holds nothing to
            // free.
            Marshal.StructureToPtr(l_stInfoFeedTPContributorsFWDScripInfo, l_PtrToScripInfo, false);
            Marshal.Copy(l_PtrToScripInfo, l_btScripInfo, 0, l_btScripInfo.Length);
            // The same 1-based slot arithmetic as the reader is used, so position n overwrites
            // record n. A position past the end extends the file.
            try
            {
                l_ReadFileTPContributorsFWD.Seek((f_longPositionInFile - 1) * l_btScripInfo.Length, SeekOrigin.Begin);
                // The stream is left open and not flushed here, unlike the reader, which closes it
                // after each read.
                l_ReadFileTPContributorsFWD.Write(l_btScripInfo, 0, l_btScripInfo.Length);
            }
            finally
            {
                // Cleanup runs even if seek or write throws, so the unmanaged block is always
                // released.
                Marshal.DestroyStructure(l_PtrToScripInfo, l_stInfoFeedTPContributorsFWDScripInfo.GetType());
                Marshal.FreeCoTaskMem(l_PtrToScripInfo);
            }

            return 0;
        }//WriteStructureFromFileStream

        /// 
        /// This is a destructor for this class. 
        /// This is used to close the file stream reader if exits.
        /// 
        ~CGetTPContributorsFWDScripFromFile()
        {
            // The finalizer only disposes the stream. Since the singleton is held in a static
            // field, this runs only at process shutdown.
            if (l_ReadFileTPContributorsFWD != null)
            {
                l_ReadFileTPContributorsFWD.Dispose();
            }
        }

        //static & private field
        private static CGetTPContributorsFWDScripFromFile m_objCGetTPContributorsFWDScripFromFile = null;
        /// <summary>
        /// The field is public, so other code may close or replace the stream; GetObj reopens it
        /// when that happens.
        /// </summary>
        public FileStream l_ReadFileTPContributorsFWD;
        private tagInfoFeedTPContributorsFOREXScripInfo m_stInfoFeedTPContributorsFWDScripInfo;
        private Object l_objTPContributorsFWDScrip;
    }//CGetTPContributorsFWDScripFromFile
}
