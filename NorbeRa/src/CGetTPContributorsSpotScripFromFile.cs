/*
 * Reads and writes fixed-size records of the spot scrip master file
 * TPContributorsSpotScripMaster.dat under CGlobal.m_strMastersPath, converting between the
 * marshaled tagInfoFeedTPContributorsFOREXScripInfo layout and the
 * CTickerPlantTPContributorsFOREXScripInfo class. One shared instance, obtained through
 * GetObj_CGetTPContributorsSpotScripFromFile, owns a single FileStream field that every operation
 * reuses, reopens or closes. Records are addressed by a 1-based position, so record n starts at (n
 * - 1) times the marshaled struct size. A read copies the record bytes into unmanaged memory,
 * marshals them into the struct and then copies the fields into the class; a write runs the same
 * path in reverse and reopens the file for read/write. Both the read and the write close the
 * stream when they finish, so the next GetObj call finds a stream that cannot read and opens the
 * file again.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorbeRa
{
    public class CGetTPContributorsSpotScripFromFile
    {
        #region Private Data Members
        /// <summary>
        /// The one shared instance; GetObj creates it on first use and never replaces it
        /// afterwards.
        /// </summary>
        private static CGetTPContributorsSpotScripFromFile m_objCGetTPContributorsSpotScripFromFile;
        /// <summary>
        /// Stream over the master file that both reads and writes use; it is closed after each read
        /// or write and reopened on demand, so between calls it is normally closed.
        /// </summary>
        public FileStream l_ReadFileTPContributorsSpot;
        /// <summary>
        /// Holds the last record unmarshaled by GetStructureFromFileStream;
        /// WriteStructureFromFileStream also uses it to size its byte buffer, which works because
        /// it has the same struct type as the record being written.
        /// </summary>
        tagInfoFeedTPContributorsFOREXScripInfo m_stInfoFeedTPContributorsSpotScripInfo;
        private object l_objTPContributorsSpotScrip;
        #endregion //Private Data Members

        #region Constructors
        /// <summary>
        /// constructor of the spot scrip master file reader class
        /// </summary>
        private CGetTPContributorsSpotScripFromFile()
        {
            // The file is opened with FileShare.None, so while this stream is open no other stream
            // can open the file; if the file is missing, FileStream throws here and the instance
            // is not created.
            l_ReadFileTPContributorsSpot = new FileStream(CGlobal.m_strMastersPath + "TPContributorsSpotScripMaster.dat", FileMode.Open, FileAccess.Read, FileShare.None);
        }
        #endregion //Constructors

        #region Public Methods
        /// <summary>
        /// This function is used to get the single instance of the spot scrip master file reader class
        /// </summary>
        /// <returns></returns>
        public static CGetTPContributorsSpotScripFromFile GetObj_CGetTPContributorsSpotScripFromFile()
        {
            if (m_objCGetTPContributorsSpotScripFromFile == null)
            {
                m_objCGetTPContributorsSpotScripFromFile = new CGetTPContributorsSpotScripFromFile();
            }

            // A closed stream reports CanRead as false, and that is the normal state after any
            // read or write, so this branch reopens the file on most calls.
            if (m_objCGetTPContributorsSpotScripFromFile.l_ReadFileTPContributorsSpot == null || !m_objCGetTPContributorsSpotScripFromFile.l_ReadFileTPContributorsSpot.CanRead)
            {
                if (m_objCGetTPContributorsSpotScripFromFile.l_ReadFileTPContributorsSpot != null)
                {
                    m_objCGetTPContributorsSpotScripFromFile.l_ReadFileTPContributorsSpot.Close();
                }
                FileInfo l_objCheckFileExist = new FileInfo(CGlobal.m_strMastersPath + "TPContributorsSpotScripMaster.dat");
                // If CCommonFunctions.isFileLocked reports the file as locked, the method sleeps
                // 500 ms and calls itself, and it keeps repeating for as long as the check reports
                // a lock.
                if (!CCommonFunctions.isFileLocked(l_objCheckFileExist))
                {
                    m_objCGetTPContributorsSpotScripFromFile.l_ReadFileTPContributorsSpot = new FileStream(CGlobal.m_strMastersPath + "TPContributorsSpotScripMaster.dat", FileMode.Open, FileAccess.Read, FileShare.None);
                }
                else
                {
                    Thread.Sleep(500);
                    // The recursive call's return value is not needed, because that call stores
                    // its new stream in the shared instance, which this call then returns.
                    GetObj_CGetTPContributorsSpotScripFromFile();
                }
            }
            return m_objCGetTPContributorsSpotScripFromFile;
        }

        /// <summary>
        /// Loads the record at 1-based position f_longPositionInFile into the caller's object. It
        /// returns 0 on success and also when an exception is caught, in which case the caller's
        /// object is not filled or is filled only in part.
        /// </summary>
        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantTPContributorsFOREXScripInfo f_objCTickerPlantTPContributorsFOREXScripInfo)
        {// CC001
            try
            {
                // The buffer length equals the marshaled size of the struct, which is also the
                // distance between records in the file.
                byte[] l_szByteArray = new byte[Marshal.SizeOf(new tagInfoFeedTPContributorsFOREXScripInfo())];

                // A second reopen guard for callers that reach this method without going through
                // GetObj; this open uses the default sharing mode rather than FileShare.None.
                if (!l_ReadFileTPContributorsSpot.CanRead)
                {
                    l_ReadFileTPContributorsSpot = new FileStream(CGlobal.m_strMastersPath + "TPContributorsSpotScripMaster.dat", FileMode.Open, FileAccess.Read);
                }

                // Positions are 1-based: with a hypothetical 300-byte record, position 3 seeks to
                // (3 - 1) * 300 = 600. Position 0 or below gives a negative offset, Seek throws,
                // and the catch turns that into a return of 0.
                l_ReadFileTPContributorsSpot.Seek((f_longPositionInFile - 1) * l_szByteArray.Length, SeekOrigin.Begin);

                l_ReadFileTPContributorsSpot.Read(l_szByteArray, 0, l_szByteArray.Length);
                m_stInfoFeedTPContributorsSpotScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
                int l_nDataLen = Marshal.SizeOf(m_stInfoFeedTPContributorsSpotScripInfo);
                // Unmanaged block sized for one struct; the file bytes are copied into it so that
                // PtrToStructure can build the struct from its layout.
                IntPtr pDataBlob = Marshal.AllocCoTaskMem(l_nDataLen);

                // Copy data from bype array to IntPtr
                Marshal.Copy(l_szByteArray, 0, pDataBlob, l_nDataLen);

                // Get structure
                l_objTPContributorsSpotScrip = Marshal.PtrToStructure(pDataBlob, m_stInfoFeedTPContributorsSpotScripInfo.GetType());
                m_stInfoFeedTPContributorsSpotScripInfo = (tagInfoFeedTPContributorsFOREXScripInfo)l_objTPContributorsSpotScrip;
                // DestroyStructure releases unmanaged memory that the struct's marshaled fields
                // reference inside the block, and FreeCoTaskMem then frees the block itself.
                Marshal.DestroyStructure(pDataBlob, m_stInfoFeedTPContributorsSpotScripInfo.GetType());
                Marshal.FreeCoTaskMem(pDataBlob);
                // Copies the unmarshaled fields into the caller's class object; m_nRecordNo is not
                // part of this copy.
                ConvertStructToClassInfo(m_stInfoFeedTPContributorsSpotScripInfo, f_objCTickerPlantTPContributorsFOREXScripInfo);
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
            finally
            {
                // The stream is closed and disposed whether the read succeeded or not, leaving the
                // field holding a closed stream that the next GetObj or read call reopens.
                l_ReadFileTPContributorsSpot.Close();
                l_ReadFileTPContributorsSpot.Dispose();
            }
        }

        //CC009 Starts
        private short ConvertStructToClassInfo(tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            // Copies each header and scrip field from the struct into the class's existing objects
            // and arrays. Because the copy counts are fixed (12, 41, 21, 21, 65, 7, 11 and 26
            // bytes), each destination array must already be at least that long, or
            // Buffer.BlockCopy throws.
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

            // Symbol and text fields are copied as raw bytes, including any trailing null padding.
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, 41);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0, 65);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol, 0, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, 26);

            return 0;
        }
        //CC009 Ends

        private short ConvertClassToStructInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo)
        {
            // Fills a struct from the class so that it can be written. In a newly constructed
            // struct the byte-array fields are null, so each one is allocated at its fixed length
            // before the class bytes are copied in; a shorter source array makes Buffer.BlockCopy
            // throw.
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
        /// Writes the class as the record at 1-based position f_longPositionInFile, overwriting
        /// that slot in place; a position past the current end makes the file longer. Exceptions
        /// are not caught here, the finally block only frees the unmanaged buffer, and the method
        /// returns 0 after a successful write.
        /// </summary>
        public short WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantTPContributorsFOREXScripInfo f_objCTickerPlantTPContributorsFOREXScripInfo)
        {
            tagInfoFeedTPContributorsFOREXScripInfo l_stInfoFeedTPContributorsFOREXScripInfo;
            l_stInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
            ConvertClassToStructInfo(f_objCTickerPlantTPContributorsFOREXScripInfo, ref l_stInfoFeedTPContributorsFOREXScripInfo);
           
            // Sized from the shared struct field, which has the same type as the local struct, so
            // the buffer length matches the record being written.
            byte[] l_MsgBuffer = new byte[Marshal.SizeOf(m_stInfoFeedTPContributorsSpotScripInfo)];
            IntPtr l_pDataBlob;
            l_pDataBlob = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo));
            try
            {
                // fDeleteOld is false because the block is newly allocated and holds no earlier
                // structure to release.
                Marshal.StructureToPtr(l_stInfoFeedTPContributorsFOREXScripInfo, l_pDataBlob, false);
                Marshal.Copy(l_pDataBlob, l_MsgBuffer, 0, l_MsgBuffer.Length);
                // The shared stream, when open, holds the file with FileShare.None, so it is
                // closed first; otherwise the read/write open below would fail the sharing check.
                if (l_ReadFileTPContributorsSpot != null)
                {
                    l_ReadFileTPContributorsSpot.Close();
                }
                l_ReadFileTPContributorsSpot = new FileStream(CGlobal.m_strMastersPath + "TPContributorsSpotScripMaster.dat", FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                // Uses the same offset formula as the read, so a record written at position n is
                // read back from position n.
                l_ReadFileTPContributorsSpot.Seek((f_longPositionInFile - 1) * l_MsgBuffer.Length, SeekOrigin.Begin);
                l_ReadFileTPContributorsSpot.Write(l_MsgBuffer, 0, l_MsgBuffer.Length);
                Marshal.DestroyStructure(l_pDataBlob, l_stInfoFeedTPContributorsFOREXScripInfo.GetType()); 
                // After this close the shared field holds a closed stream, so the next read goes
                // through the reopen path.
                l_ReadFileTPContributorsSpot.Close();
            }
            finally
            {
                Marshal.FreeCoTaskMem(l_pDataBlob);
            }
            return 0;
        }
        #endregion //Public methods

        #region Destructor
        /// <summary>
        /// C# destructor
        /// </summary>
        ~CGetTPContributorsSpotScripFromFile()
        {
            // The finalizer disposes whatever stream the field still holds.
            if (l_ReadFileTPContributorsSpot != null)
            {
                l_ReadFileTPContributorsSpot.Dispose();
            }
        }
        #endregion //Destructors
    }
}
