/*
 * Reads and writes fixed-size binary records in TPContributorsFWDScripMaster.dat under
 * CGlobal.m_strMastersPath, through one shared instance that holds the file stream. Each record's
 * byte length is the marshalled size of tagInfoFeedTPContributorsFOREXScripInfo, and a record is
 * addressed by a 1-based position, so position p starts at (p - 1) times that length. A read turns
 * the bytes into that struct through unmanaged memory and copies its fields into a
 * CTickerPlantTPContributorsFOREXScripInfo; a write goes the other way. Both the read and the
 * write close the stream before they return, so a caller must fetch the instance through
 * GetObj_CGetTPContributorsFWDScripFromFile before each call, because that accessor reopens a
 * closed stream.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;

namespace NorbeRa 
{
    public class CGetTPContributorsFWDScripFromFile 
    {
        /// <summary>
        /// Created lazily by GetObj_CGetTPContributorsFWDScripFromFile; the constructor is private,
        /// so the accessor is the only way to get an instance.
        /// </summary>
        private static CGetTPContributorsFWDScripFromFile m_objCGetTPContributorsFWDScripFromFile;   // Singleton Design Pattern

        /// <summary>
        /// Public, and reassigned by both the accessor and the write method. After any read or
        /// write it is closed, and a closed stream's CanRead of false is what makes the accessor
        /// reopen it.
        /// </summary>
        public FileStream l_ReadFileTPContributorsFWD;
        /// <summary>
        /// Holds the last record read, and its marshalled size serves as the record length for both
        /// reads and writes.
        /// </summary>
        private tagInfoFeedTPContributorsFOREXScripInfo m_stInfoFeedTPContributorsFWDScripInfo;
        /// <summary>
        /// Boxed result of Marshal.PtrToStructure, kept only until it is unboxed into the struct
        /// field.
        /// </summary>
        private Object l_objTPContributorsFWDScrip;

        #region Constructor
        //*******************************************************************************
        //Function Name	:	CGetTPContributorsFWDScripFromFile
        //Description 	:	Constructor
        //Date Of Creation: 	8th July 2004
        //Return Type	:	Type: <NA>
        //Remarks       :   
        //*******************************************************************************
        private CGetTPContributorsFWDScripFromFile()
        {
            // FileMode.Open requires the file to exist. This overload opens read-only and lets
            // others read the file too, unlike the FileShare.None reopen in the accessor.
            l_ReadFileTPContributorsFWD = new FileStream (CGlobal.m_strMastersPath + "TPContributorsFWDScripMaster.dat", FileMode.Open, FileAccess.Read);
        }

        // Singleton Design Pattern
        public static CGetTPContributorsFWDScripFromFile GetObj_CGetTPContributorsFWDScripFromFile ()
        {
            // The first call creates the instance, and the constructor opens the stream.
            if (m_objCGetTPContributorsFWDScripFromFile == null)
            {
                m_objCGetTPContributorsFWDScripFromFile = new CGetTPContributorsFWDScripFromFile();
            }

            // A stream closed by an earlier read or write reports CanRead as false, so this branch
            // runs on the first accessor call after every read or write.
            if ((m_objCGetTPContributorsFWDScripFromFile.l_ReadFileTPContributorsFWD == null) || (!(m_objCGetTPContributorsFWDScripFromFile.l_ReadFileTPContributorsFWD.CanRead)))
            {
                m_objCGetTPContributorsFWDScripFromFile.l_ReadFileTPContributorsFWD.Close();  // Close the fileStream
                FileInfo l_objFileInfo = new FileInfo(CGlobal.m_strMastersPath + "TPContributorsFWDScripMaster.dat");

                // The file is reopened only when CCommonFunctions.isFileLocked reports it free.
                // Otherwise the else branch sleeps 500 ms and calls this accessor again, and keeps
                // doing so until the file is free. The nested call's return value is dropped, but
                // the nested call stores the new stream in the static field, which the final
                // return reads.
                if (!(CCommonFunctions.isFileLocked(l_objFileInfo)))
                {
                    // FileShare.None makes other opens of the file fail while this stream stays
                    // open.
                    m_objCGetTPContributorsFWDScripFromFile.l_ReadFileTPContributorsFWD = new FileStream (CGlobal.m_strMastersPath + "TPContributorsFWDScripMaster.dat", FileMode.Open, FileAccess.Read, FileShare.None);
                }
                else
                {
                    // Wait for 500 milliseconds before trying to open the FileStream again
                    Thread.Sleep (500);

                    // Recursive call to GetObj_CGetTPContributorsFWDScripFromFile.
                    GetObj_CGetTPContributorsFWDScripFromFile();
                }
            }
            
            // With a locked file, this is reached only after a nested call has reopened the
            // stream.
            return m_objCGetTPContributorsFWDScripFromFile;
        }

        #endregion

        #region Member functions
        //*******************************************************************************
        //Function Name	:	GetStructureFromFileStream
        //Description 	:	Function to get structure from file.
        //                  StreamReader used for storage of structure in file
        //Date Of Creation: 	8th July 2004
        //Return Type	:	Type: <short> Range : (-32768 to 32767)
        //Remarks       :   Update the values of f_objCLorvaDexTPContributorsFOREXScripInfo
        //*******************************************************************************
        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantTPContributorsFOREXScripInfo f_objCLorvaDexTPContributorsFOREXScripInfo)
        {
            Int32 l_nLengthInBytes = 0;
            Byte[] l_btBuffer;
            IntPtr l_ptrBytePtr;

            // Record length in bytes, taken from the marshalled size of the struct.
            l_nLengthInBytes = Marshal.SizeOf(m_stInfoFeedTPContributorsFWDScripInfo);
            l_btBuffer = new Byte[l_nLengthInBytes];
            // Positions are 1-based. Position 1 reads from offset 0, and with a record length of
            // 200 bytes, position 3 would start at offset 400. A position of 0 or less gives a
            // negative offset, which Seek rejects with an exception.
            l_ReadFileTPContributorsFWD.Seek((((f_longPositionInFile - 1)) * (l_nLengthInBytes)), SeekOrigin.Begin);
            // A position past the end of the file, or a short read, closes the stream and returns
            // -1 without changing the caller's object.
            if (l_ReadFileTPContributorsFWD.Read (l_btBuffer, 0, l_nLengthInBytes) < l_nLengthInBytes)
            {
                l_ReadFileTPContributorsFWD.Close();
                return -1;
            }
            // The bytes are copied into unmanaged memory so that Marshal.PtrToStructure can build
            // the struct from them.
            m_stInfoFeedTPContributorsFWDScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
            l_ptrBytePtr = Marshal.AllocCoTaskMem(Marshal.SizeOf (m_stInfoFeedTPContributorsFWDScripInfo));
            Marshal.Copy(l_btBuffer, 0, l_ptrBytePtr, Marshal.SizeOf(m_stInfoFeedTPContributorsFWDScripInfo));
            l_objTPContributorsFWDScrip = Marshal.PtrToStructure(l_ptrBytePtr, m_stInfoFeedTPContributorsFWDScripInfo.GetType());
            m_stInfoFeedTPContributorsFWDScripInfo = (tagInfoFeedTPContributorsFOREXScripInfo)l_objTPContributorsFWDScrip;
            // DestroyStructure needs the block still allocated, so FreeCoTaskMem must come after
            // it. Neither runs on the short-read return above, which happens before the block is
            // allocated.
            Marshal.DestroyStructure (l_ptrBytePtr, m_stInfoFeedTPContributorsFWDScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_ptrBytePtr);
            // Fills the caller's existing object in place, and the ref parameter is never
            // reassigned. The object's header, scrip detail and byte arrays must therefore already
            // exist at the sizes copied.
            ConvertStructToClassInfo (m_stInfoFeedTPContributorsFWDScripInfo, f_objCLorvaDexTPContributorsFOREXScripInfo);
            // The stream is closed after a successful read too, so the next read again depends on
            // the accessor reopening it.
            l_ReadFileTPContributorsFWD.Close();
            return 0;
        }

        //*******************************************************************************
        //Function Name	:	ConvertStructToClassInfo
        //Description 	:	Fiiling In Class 
        //Date Of Creation: 	8th July 2004
        //Return Type	:	Type: <short> Range : (-32768 to 32767)
        //Remarks       :   
        //*******************************************************************************
        private short ConvertStructToClassInfo (tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo, CTickerPlantTPContributorsFOREXScripInfo f_objLorvaDexTPContributorsFOREXScripInfo)
        {
            // Copies the header fields, then the scrip detail fields. Each Buffer.BlockCopy moves
            // a fixed byte count (12, 41, 21, 21, 7, 11, 65, 26), so both the struct's arrays and
            // the object's arrays must be at least that long, or BlockCopy throws; a null array
            // throws as well. The method always returns 0.
            f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nSegmentId = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId;
	        f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType;
	        f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCategory = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory;
	        f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCode = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode;
	        f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
	        Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_btMsgVersion, 0, 12);
	        f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgLength = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgLength;
	        f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CityCode;
	        f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ContributorCode;
	        f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ConversionMultiplier;
	        f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.FTCode;
	        f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.LastUpdateTime;
	        f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.PriceMultiplier;
	        f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.RegionCode;
	        Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol, 0, f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, 41);
	        Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol, 0, f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, 21);
	        Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source, 0, f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 0, 21);
	        Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName, 0, f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName, 0, 7);
	        Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol, 0, f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0, 11);
	        Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description, 0, f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0, 65);
	        Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol, 0, f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, 26);
	        return 0;
        }


        //*******************************************************************************
        //Function Name	:	ConvertClassToStructInfo
        //Description 	:	Fiiling In struct
        //Date Of Creation: 	8th July 2004
        //Return Type	:	Type: <short> Range : (-32768 to 32767)
        //Remarks       :   
        //*******************************************************************************
        private short ConvertClassToStructInfo (CTickerPlantTPContributorsFOREXScripInfo f_objLorvaDexTPContributorsFOREXScripInfo, ref tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo )
        {
            // Does the reverse of ConvertStructToClassInfo, writing into a struct passed by ref.
            // Without ref, the assignments would land on a copy and the caller's struct would stay
            // unfilled.
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId= f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nSegmentId;
	        f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType = f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;
	        f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory = f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCategory;
	        f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode = f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCode;
	        f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
	        // A newly created struct's array fields are null, so each array is allocated at its
	        // fixed size before BlockCopy fills it. The sizes match the counts
	        // ConvertStructToClassInfo reads back.
	        f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion = new Byte[12];
	        Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_btMsgVersion, 0, f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
	        f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgLength = f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgLength;
	        f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CityCode = f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode;
	        f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ContributorCode = f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode;
	        f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ConversionMultiplier = f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier;
	        f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.FTCode = f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;
	        f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.LastUpdateTime = f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
	        f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.PriceMultiplier = f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier;
	        f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.RegionCode = f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode;
	        f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol = new Byte[41];
	        Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol, 0, 41);
	        f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol = new Byte[21];
	        Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol, 0, 21);
	        f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source = new Byte[21];
	        Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source, 0, 21);
	        f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description = new Byte[65];
	        Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description, 0, 65);
	        f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName = new Byte[7];
	        Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName, 0, 7);
	        f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol = new Byte[11];
	        Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol, 0, 11);
	        f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol = new Byte[26];
	        Buffer.BlockCopy(f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol, 0, 26);
	        return 0;
        }


        //*******************************************************************************
        //Function Name	:	WriteStructureFromFileStream
        //Description 	:	Function to write structure from file.
        //                  StreamReader used for storage of structure in file
        //Date Of Creation: 	8th July 2004
        //Return Type	:	Type: <short> Range : (-32768 to 32767)
        //Remarks       :   
        //*******************************************************************************
        public short WriteStructureFromFileStream (long f_longPositionInFile, CTickerPlantTPContributorsFOREXScripInfo f_objCLorvaDexTPContributorsFOREXScripInfo)
        {
            Int32 l_nLengthInBytes = 0;
            Byte[] l_btBuffer;
            IntPtr l_ptrBytePtr;
            tagInfoFeedTPContributorsFOREXScripInfo l_stInfoFeedTPContributorsFOREXScripInfo;
            l_stInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
            // The struct is built from the caller's object first, so that object's arrays must
            // hold at least the fixed byte counts.
            ConvertClassToStructInfo(f_objCLorvaDexTPContributorsFOREXScripInfo, ref l_stInfoFeedTPContributorsFOREXScripInfo);
            // The length comes from the same struct type the read uses, so write offsets line up
            // with read offsets.
            l_nLengthInBytes = Marshal.SizeOf(m_stInfoFeedTPContributorsFWDScripInfo);
            l_btBuffer = new Byte[l_nLengthInBytes];
            l_ptrBytePtr = Marshal.AllocCoTaskMem (Marshal.SizeOf(l_stInfoFeedTPContributorsFOREXScripInfo));
            // fDeleteOld is false because the block was just allocated and holds no earlier
            // structure to free.
            Marshal.StructureToPtr(l_stInfoFeedTPContributorsFOREXScripInfo, l_ptrBytePtr, false);
            Marshal.Copy(l_ptrBytePtr, l_btBuffer, 0, l_btBuffer.Length);
            // The shared stream is closed and replaced by a read-write stream with FileShare.None.
            // If any other handle has the file open, this open throws.
            l_ReadFileTPContributorsFWD.Close();
            l_ReadFileTPContributorsFWD = new FileStream (CGlobal.m_strMastersPath + "TPContributorsFWDScripMaster.dat", FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            // Uses the same 1-based offset formula as the read, so writing position p overwrites
            // the record that GetStructureFromFileStream reads at p.
            l_ReadFileTPContributorsFWD.Seek((((f_longPositionInFile - 1)) * (l_nLengthInBytes)), SeekOrigin.Begin);
            l_ReadFileTPContributorsFWD.Write(l_btBuffer, 0, (l_btBuffer.Length));
            Marshal.DestroyStructure(l_ptrBytePtr, l_stInfoFeedTPContributorsFOREXScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_ptrBytePtr);
            // The stream is left closed, so the next read again goes through the accessor to
            // reopen it.
            l_ReadFileTPContributorsFWD.Close();
            // Always returns 0, and nothing here catches exceptions, so I/O failures reach the
            // caller as exceptions.
            return 0;
        }
        #endregion

        // Destructor
        ~CGetTPContributorsFWDScripFromFile()
        {
            // The finalizer disposes whatever stream is held, and disposing an already closed
            // stream does nothing more.
            if (l_ReadFileTPContributorsFWD != null)
                l_ReadFileTPContributorsFWD.Dispose();
        }

    }
}
