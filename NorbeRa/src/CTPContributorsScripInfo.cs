/*
 * Holds the main spot, forward and cross-currency contributor scrip masters, loads them from
 * binary files of fixed-size records, and passes lookups on to them. Each record is copied into
 * unmanaged memory and marshaled into tagInfoFeedTPContributorsFOREXScripInfo. It is then copied
 * field by field into a new CTickerPlantTPContributorsFOREXScripInfo, which is appended to a
 * CLINKLIST. The plain Initialize methods read a file and load the list into a main object with
 * TransferType.Main. The FTP variants apply the list to separate temp objects and keep a copy,
 * which the matching AddOrUpdateTempToMain method merges into the main object with
 * TransferType.TempToMain; so each FTP initialize has to run before its merge.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace NorbeRa
{
	public class CTPContributorsScripInfo
	{
		// objects for write access to object model
        private CTPContributorsFWDScripInfo m_objTPContributorsFWDScripInfo;
		/// <summary>
		/// Main spot master: LoadTPContributorsScripMasterFileInfo sends SPOT records here, as it
		/// sends FORWARD records to the object above, and the source, symbol and lookup getters
		/// read from it.
		/// </summary>
		private CTPContributorsSpotScripInfo m_objTPContributorsSpotScripInfo;

        //Temp Records that are downloaded via FTP
        private CTPContributorsFWDScripInfo m_objTempTPContributorsFWDScripInfo;
        /// <summary>
        /// The temp objects are filled only by the FTP initialize methods and are read only by the
        /// Temp min/max last-update-time getters.
        /// </summary>
        private CTPContributorsSpotScripInfo m_objTempTPContributorsSpotScripInfo;

        //object used in reload of the cross currency scrip master
        private CTPContributorsCrossCurrencyScripInfo m_objTPContributorsCrossCurrencyScripInfo;

        //Object that is Linklist containing records from disc to be used on Temp file of master
        private CLINKLIST m_objLinkListForTempSpotRecords;
        /// <summary>
        /// These lists hold the records from the last FTP read until the merge; CopyList fills them
        /// and each AddOrUpdateTempToMain method empties its list after both merge steps succeed.
        /// </summary>
        private CLINKLIST m_objLinkListForTempFWDRecords;

		/// <summary>
		/// Every object is created here, so no field is null after construction and each FTP list
		/// starts out new.
		/// </summary>
		public CTPContributorsScripInfo()
		{
            m_objTPContributorsFWDScripInfo = new CTPContributorsFWDScripInfo();
			m_objTPContributorsSpotScripInfo  = new CTPContributorsSpotScripInfo();

            //Temp Records that are downloaded via FTP
            m_objTempTPContributorsFWDScripInfo = new CTPContributorsFWDScripInfo();
            m_objTempTPContributorsSpotScripInfo = new CTPContributorsSpotScripInfo();
            

            // Only InitializeTPContributorsCrossCurrencyScripMasterFileInfo uses the
            // cross-currency object.
            m_objTPContributorsCrossCurrencyScripInfo = new CTPContributorsCrossCurrencyScripInfo();

            //Object that is Linklist containing records from disc to be used on Temp file of master
            m_objLinkListForTempSpotRecords = new CLINKLIST();
            m_objLinkListForTempFWDRecords = new CLINKLIST();
		
		}

        /// <summary>
        /// Copies the marshaled header and scrip detail into the class object. Numeric fields are
        /// assigned, and byte-array fields are copied with fixed byte counts into the arrays
        /// already in the destination, so Buffer.BlockCopy throws if an array is null or shorter
        /// than its count. The record number is not among the fields set here. Always returns 0.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo, CTickerPlantTPContributorsFOREXScripInfo f_objLorvaDexTPContributorsFOREXScripInfo)
        {
            //MsgHeader
            f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nSegmentId = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId;
            f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType;
            f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCategory = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory;
            f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCode = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode;
            f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_btMsgVersion, 0, 12);
            f_objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgLength = f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgLength;
            //Scrip Details
            f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CityCode;
            f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ContributorCode;
            f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ConversionMultiplier;
            f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.FTCode;
            f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.LastUpdateTime;
            f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.PriceMultiplier;
            f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode = f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.RegionCode;

            // Each count below must not exceed the length of either the struct's source array or
            // the class's destination array.
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol, 0, f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, 41);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol, 0, f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source, 0, f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description, 0, f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0, 65);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName, 0, f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol, 0, f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol, 0, f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, 26);
            return 0;
        }

        /// <summary>
        /// Reads the cross-currency file into a local list and loads it into the cross-currency
        /// object as Main data. The method returns -1 at the first failing step, and the list is
        /// emptied only after a successful load.
        /// </summary>
        public short InitializeTPContributorsCrossCurrencyScripMasterFileInfo(string f_strFileName)
        {
            //Temporary LinkList to hold the RTD Scrip Information
            CLINKLIST objScripInfo = new CLINKLIST();
            // A read failure returns before the load, so the cross-currency object is not touched
            // by this call.
            if (-1 == GetTPContributorsScripMasterFileInfo(f_strFileName, objScripInfo))
            {
                return -1;
            }

            if (-1 == m_objTPContributorsCrossCurrencyScripInfo.LoadTPContributorsCrossCurrencyScripMasterFileInfo(objScripInfo, CCommonConstants.TransferType.Main))
            {
                return -1;
            }

            //if the file download happens the next time the scrip list wont be inconsistent
            objScripInfo.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Same read-then-load sequence as the cross-currency method, aimed at the main spot
        /// object.
        /// </summary>
        public short InitializeTPContributorsSpotScripMasterFileInfo(string f_strFileName)
        {
            //Temporary LinkList to hold the RTD Scrip Information
            CLINKLIST objScripInfo = new CLINKLIST();
            if (-1 == GetTPContributorsScripMasterFileInfo(f_strFileName, objScripInfo))
            {
                return -1;
            }

            if (-1 == m_objTPContributorsSpotScripInfo.LoadTPContributorSpotScripMasterFileInfo(objScripInfo, CCommonConstants.TransferType.Main))
            {
                return -1;
            }

            //if the file download happens the next time the scrip list wont be inconsistent
            objScripInfo.DeleteAllNodes();
            return 0;

        }

        /// <summary>
        /// Same read-then-load sequence, aimed at the main forward object.
        /// </summary>
        public short InitializeTPContributorsFwdScripMasterFileInfo(string f_strFileName)
        {
            //Temporary LinkList to hold the RTD Scrip Information
            CLINKLIST objScripInfo = new CLINKLIST();
            if (-1 == GetTPContributorsScripMasterFileInfo(f_strFileName, objScripInfo))
            {
                return -1;
            }

            if (-1 == m_objTPContributorsFWDScripInfo.LoadTPContributorsFWDScripMasterFileInfo(objScripInfo, CCommonConstants.TransferType.Main))
            {
                return -1;
            }

            //if the file download happens the next time the scrip list wont be inconsistent
            objScripInfo.DeleteAllNodes();
            return 0;

        }

        /// <summary>
        /// Fills the caller's list from the forward object's source list. The caller's reference is
        /// replaced only when at least one source came back; with zero sources it keeps whatever it
        /// already held, which may be null.
        /// </summary>
        public short GetTPContributorFWDSourceList(ref ArrayList f_objArrayTPContributorsFWDSourceListInfo)
        {
            ArrayList arrSourceList= new ArrayList();
            if(-1 == m_objTPContributorsFWDScripInfo.GetTPContributorFWDSourceListInfo(ref arrSourceList))
            {
                return -1;
            }

            if(arrSourceList.Count>0)
            {
                f_objArrayTPContributorsFWDSourceListInfo=arrSourceList;
            }

            return 0;
        }

        /// <summary>
        /// Spot counterpart of the forward source-list method, with the same rule that an empty
        /// result leaves the caller's list as it was.
        /// </summary>
        public short GetTPContributorSpotSourceList(ref ArrayList f_objArrayTPContributorsSpotSourceListInfo)
        {
            ArrayList arrSourceList= new ArrayList();
            if(-1 == m_objTPContributorsSpotScripInfo.GetTPContributorSpotSourceListInfo(ref arrSourceList))
            {
                return -1;
            }

            if(arrSourceList.Count > 0)
            {
                f_objArrayTPContributorsSpotSourceListInfo = arrSourceList;
            }
	
            return 0;
        }


        /// <summary>
        /// Chooses the master by instrument type: FORWARD asks the forward object and SPOT asks the
        /// spot object. Any other type returns -1 without touching f_strSourceShortName.
        /// </summary>
        public short GetTPContributorSourceShortName(int f_nInstType, string f_strSource, ref string f_strSourceShortName)
        {
	
            if(f_nInstType == (int)EPrice_Ts.FORWARD)
            {
                if(-1 == m_objTPContributorsFWDScripInfo.GetTPContributorFWDSourceShortName(f_strSource, ref f_strSourceShortName))
                {
                    return -1;
                }
                return 0;
            }
            else if(f_nInstType == (int)EPrice_Ts.SPOT)
            {
                if(-1 == m_objTPContributorsSpotScripInfo.GetTPContributorSpotSourceShortName(f_strSource, ref f_strSourceShortName))
                {
                    return -1;
                }
                return 0;
	
            }
            return -1;
        }

        /// <summary>
        /// Reads every fixed-size record of a master file into the given list and returns 0, or -1
        /// on an exception. The spot, forward and cross-currency files are read through streams
        /// held by singleton readers rather than opened here. Any other file name gets its own
        /// read-only stream, and an empty file is created first if it is missing. If one of the
        /// three named files is missing, the method returns 0 and adds nothing.
        /// </summary>
        public short GetTPContributorsScripMasterFileInfo(string f_strFileName, CLINKLIST f_objTPContributorsScripMasterList)
        {
            try
            {
                // The masters folder is created on demand and a trailing backslash is added, so a
                // folder Data and file TPContributorsFWDScripMaster.dat give
                // Data\TPContributorsFWDScripMaster.dat.
                string l_strMastersPath = CGlobal.m_strMastersPath;
                if (l_strMastersPath != null && !Directory.Exists(l_strMastersPath))
                {
                    Directory.CreateDirectory(l_strMastersPath);
                }
                if (!l_strMastersPath.EndsWith("\\"))
                {
                    l_strMastersPath += "\\";
                }
                string l_strFilePath = l_strMastersPath + f_strFileName;

                // The FOREX file name passes this outer check but matches none of the inner
                // branches, so it reads nothing and returns 0.
                if (f_strFileName == "TPContributorsSpotScripMaster.dat" || f_strFileName == "TPContributorsFWDScripMaster.dat" || f_strFileName == "TPContributorsCrossCurrencyScripMaster.dat" || f_strFileName == "TPContributorsFOREXScripMaster.dat")
                {
                    if (f_strFileName == "TPContributorsSpotScripMaster.dat")
                    {
                        // The existence check only decides whether to read. The records come from
                        // the singleton's stream, which is rewound to the start so earlier reads
                        // do not shift where each record begins.
                        if (!File.Exists(l_strFilePath))
                        {
                            return 0;
                        }
                        FileStream objReadFileTPContributorsSpot;
                        objReadFileTPContributorsSpot = CGetTPContributorsSpotScripFromFile.GetObj_CGetTPContributorsSpotScripFromFile().l_ReadFileTPContributorsSpot;
                        objReadFileTPContributorsSpot.Seek(0, System.IO.SeekOrigin.Begin);
                        // The buffer holds exactly one marshaled record, so each Read takes the
                        // next record, and the loop ends when Read returns 0 at end of file.
                        byte[] l_btTPContributorsSpotInfo = new byte[Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXScripInfo))];

                        while (objReadFileTPContributorsSpot.Read(l_btTPContributorsSpotInfo, 0, l_btTPContributorsSpotInfo.Length) > 0)
                        {
                            tagInfoFeedTPContributorsFOREXScripInfo stInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
                            int l_nSizeOfTagInfoFeedTPContributorsFOREXScripInfo;
                            l_nSizeOfTagInfoFeedTPContributorsFOREXScripInfo = Marshal.SizeOf(stInfoFeedTPContributorsFOREXScripInfo);

                            CTickerPlantTPContributorsFOREXScripInfo objLorvaDexTPContributorsFOREXScripInfo;
                            // A new class object for each record keeps the list nodes separate
                            // from one another.
                            objLorvaDexTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

                            // The record bytes go into newly allocated unmanaged memory and are
                            // marshaled back as the struct. DestroyStructure releases the struct's
                            // marshaled fields, and the block itself is freed only after the node
                            // has been added.
                            IntPtr p_stInfoFeedTPContributorsFOREXScripInfo = IntPtr.Zero;
                            p_stInfoFeedTPContributorsFOREXScripInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(stInfoFeedTPContributorsFOREXScripInfo));
                            System.Runtime.InteropServices.Marshal.Copy(l_btTPContributorsSpotInfo, 0, p_stInfoFeedTPContributorsFOREXScripInfo, Marshal.SizeOf(stInfoFeedTPContributorsFOREXScripInfo));
                            object l_objTPContributorsSpotScripInfo = Marshal.PtrToStructure(p_stInfoFeedTPContributorsFOREXScripInfo, stInfoFeedTPContributorsFOREXScripInfo.GetType());
                            stInfoFeedTPContributorsFOREXScripInfo = (tagInfoFeedTPContributorsFOREXScripInfo)(l_objTPContributorsSpotScripInfo);
                            Marshal.DestroyStructure(p_stInfoFeedTPContributorsFOREXScripInfo, stInfoFeedTPContributorsFOREXScripInfo.GetType());
                            ConvertStructToClassInfo(stInfoFeedTPContributorsFOREXScripInfo, objLorvaDexTPContributorsFOREXScripInfo);

                            f_objTPContributorsScripMasterList.AddNode(objLorvaDexTPContributorsFOREXScripInfo);
                            Marshal.FreeCoTaskMem(p_stInfoFeedTPContributorsFOREXScripInfo);
                        }

                        // The singleton's stream is closed and disposed once the spot records are
                        // read.
                        objReadFileTPContributorsSpot.Close();
                        objReadFileTPContributorsSpot.Dispose();
                    }
                    else if (f_strFileName == "TPContributorsFWDScripMaster.dat")
                    {
                        // In this branch the read is inside a try, so any exception returns -1,
                        // and the finally closes the stream whether or not reading succeeded.
                        FileStream objReadFileTPContributorsFWD = null;
                        if (!File.Exists(l_strFilePath))
                        {
                            return 0;
                        }
                        try
                        {
                            objReadFileTPContributorsFWD = CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().l_ReadFileTPContributorsFWD;
                            objReadFileTPContributorsFWD.Seek(0, System.IO.SeekOrigin.Begin);
                            byte[] l_btTPContributorsFWDInfo = new byte[Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXScripInfo))];

                            while (objReadFileTPContributorsFWD.Read(l_btTPContributorsFWDInfo, 0, l_btTPContributorsFWDInfo.Length) > 0)
                            {

                                tagInfoFeedTPContributorsFOREXScripInfo stInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();

                                CTickerPlantTPContributorsFOREXScripInfo objLorvaDexTPContributorsFOREXScripInfo;
                                objLorvaDexTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

                                IntPtr p_stInfoFeedTPContributorsFOREXScripInfo = IntPtr.Zero;
                                p_stInfoFeedTPContributorsFOREXScripInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(stInfoFeedTPContributorsFOREXScripInfo));
                                System.Runtime.InteropServices.Marshal.Copy(l_btTPContributorsFWDInfo, 0, p_stInfoFeedTPContributorsFOREXScripInfo, Marshal.SizeOf(stInfoFeedTPContributorsFOREXScripInfo));
                                object l_objTPContributorsFWDScripInfo = Marshal.PtrToStructure(p_stInfoFeedTPContributorsFOREXScripInfo, stInfoFeedTPContributorsFOREXScripInfo.GetType());
                                stInfoFeedTPContributorsFOREXScripInfo = (tagInfoFeedTPContributorsFOREXScripInfo)(l_objTPContributorsFWDScripInfo);
                                Marshal.DestroyStructure(p_stInfoFeedTPContributorsFOREXScripInfo, stInfoFeedTPContributorsFOREXScripInfo.GetType());
                                ConvertStructToClassInfo(stInfoFeedTPContributorsFOREXScripInfo, objLorvaDexTPContributorsFOREXScripInfo);

                                f_objTPContributorsScripMasterList.AddNode(objLorvaDexTPContributorsFOREXScripInfo);
                                Marshal.FreeCoTaskMem(p_stInfoFeedTPContributorsFOREXScripInfo);
                            }
                        }
                        catch (Exception)
                        {
                            return -1;
                        }
                        finally
                        {
                            // Closes the stream held by the singleton, then the local reference
                            // taken from it at the start of the try.
                            CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().l_ReadFileTPContributorsFWD.Close();
                            objReadFileTPContributorsFWD.Close();
                            objReadFileTPContributorsFWD.Dispose();
                        }
                    }
                    else if (f_strFileName == "TPContributorsCrossCurrencyScripMaster.dat")
                    {
                        if (!File.Exists(l_strFilePath))
                        {
                            return 0;
                        }
                        // Same per-record read as the forward branch, except that records whose
                        // composite symbol is USDINRCOMP are left out of the list.
                        FileStream objReadFileTPContributorsCrossCurrency = CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().l_ReadFileTPContributorsCrossCurrency;
                        try
                        {
                            objReadFileTPContributorsCrossCurrency.Seek(0, System.IO.SeekOrigin.Begin);
                            byte[] l_btTPContributorsFWDInfo = new byte[Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXScripInfo))];

                            while (objReadFileTPContributorsCrossCurrency.Read(l_btTPContributorsFWDInfo, 0, l_btTPContributorsFWDInfo.Length) > 0)
                            {
                                tagInfoFeedTPContributorsFOREXScripInfo stInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();

                                CTickerPlantTPContributorsFOREXScripInfo objLorvaDexTPContributorsFOREXScripInfo;
                                objLorvaDexTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

                                IntPtr p_stInfoFeedTPContributorsFOREXScripInfo = IntPtr.Zero;
                                p_stInfoFeedTPContributorsFOREXScripInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(stInfoFeedTPContributorsFOREXScripInfo));
                                System.Runtime.InteropServices.Marshal.Copy(l_btTPContributorsFWDInfo, 0, p_stInfoFeedTPContributorsFOREXScripInfo, Marshal.SizeOf(stInfoFeedTPContributorsFOREXScripInfo));
                                object l_objTPContributorsFWDScripInfo = Marshal.PtrToStructure(p_stInfoFeedTPContributorsFOREXScripInfo, stInfoFeedTPContributorsFOREXScripInfo.GetType());
                                stInfoFeedTPContributorsFOREXScripInfo = (tagInfoFeedTPContributorsFOREXScripInfo)(l_objTPContributorsFWDScripInfo);
                                Marshal.DestroyStructure(p_stInfoFeedTPContributorsFOREXScripInfo, stInfoFeedTPContributorsFOREXScripInfo.GetType());
                                ConvertStructToClassInfo(stInfoFeedTPContributorsFOREXScripInfo, objLorvaDexTPContributorsFOREXScripInfo);
                                // The composite symbol bytes are decoded as ASCII and NUL padding
                                // is trimmed from both ends before comparing. For example,
                                // USDINRCOMP followed by NULs compares equal and the record is
                                // skipped, while any other symbol is added.
                                String l_strCompositeSymbol = System.Text.Encoding.ASCII.GetString(objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);

                                if (l_strCompositeSymbol.Trim('\0') != "USDINRCOMP")
                                {
                                    f_objTPContributorsScripMasterList.AddNode(objLorvaDexTPContributorsFOREXScripInfo);
                                }


                                Marshal.FreeCoTaskMem(p_stInfoFeedTPContributorsFOREXScripInfo);
                            }
                            objReadFileTPContributorsCrossCurrency.Close();
                        }
                        catch (Exception)
                        {
                            return -1;
                        }
                    }
                }
                else
                {
                    // Any file name other than the four named ones is opened directly from the
                    // masters folder.
                    FileStream objFileStream = null;

                    //------ to bypass Scrip Master File not existing in the begining  ---
                    if (!File.Exists(l_strFilePath))
                    {
                        // Creating an empty file lets the open below succeed; an empty file yields
                        // zero records and the method returns 0.
                        objFileStream = new System.IO.FileStream(l_strFilePath, FileMode.CreateNew);
                        objFileStream.Close();
                        objFileStream.Dispose();
                    }  
                    
                    try
                    {
                        // Opened read-only; the finally closes and disposes it on both success and
                        // failure.
                        objFileStream = new System.IO.FileStream(l_strFilePath, FileMode.Open, System.IO.FileAccess.Read);
                        byte[] l_btTPContributorsInfo = new byte[Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXScripInfo))];

                        while (objFileStream.Read(l_btTPContributorsInfo, 0, l_btTPContributorsInfo.Length) > 0)
                        {

                            tagInfoFeedTPContributorsFOREXScripInfo stInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();

                            CTickerPlantTPContributorsFOREXScripInfo objLorvaDexTPContributorsFOREXScripInfo;
                            objLorvaDexTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

                            IntPtr p_stInfoFeedTPContributorsFOREXScripInfo = IntPtr.Zero;
                            p_stInfoFeedTPContributorsFOREXScripInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(stInfoFeedTPContributorsFOREXScripInfo));
                            System.Runtime.InteropServices.Marshal.Copy(l_btTPContributorsInfo, 0, p_stInfoFeedTPContributorsFOREXScripInfo, Marshal.SizeOf(stInfoFeedTPContributorsFOREXScripInfo));
                            object l_objTPContributorsScripInfo = Marshal.PtrToStructure(p_stInfoFeedTPContributorsFOREXScripInfo, stInfoFeedTPContributorsFOREXScripInfo.GetType());
                            stInfoFeedTPContributorsFOREXScripInfo = (tagInfoFeedTPContributorsFOREXScripInfo)(l_objTPContributorsScripInfo);
                            Marshal.DestroyStructure(p_stInfoFeedTPContributorsFOREXScripInfo, stInfoFeedTPContributorsFOREXScripInfo.GetType());

                            // This branch alone checks the conversion result before adding, but
                            // ConvertStructToClassInfo returns 0 in every case, so every record
                            // read is added.
                            if (ConvertStructToClassInfo(stInfoFeedTPContributorsFOREXScripInfo, objLorvaDexTPContributorsFOREXScripInfo) == 0)
                            {
                                f_objTPContributorsScripMasterList.AddNode(objLorvaDexTPContributorsFOREXScripInfo);
                            }
                            Marshal.FreeCoTaskMem(p_stInfoFeedTPContributorsFOREXScripInfo);
                        }
                    }
                    catch (Exception)
                    {
                        return -1;
                    }
                    finally
                    {
                        objFileStream.Close();
                        objFileStream.Dispose();
                    }
                }
            }
            catch (Exception)
            {
                // Catches exceptions outside the inner handlers, such as a failure creating the
                // masters folder or any error in the spot branch, and reports -1.
                return -1;
            }
            return 0;
	    }

        /// <summary>
        /// Walks the list by its node count, taking the first node at index 0 and the next node
        /// after that. Each record is routed by its header instrument type: FORWARD to the forward
        /// object, SPOT to the spot object, and other types are ignored. Null nodes are skipped,
        /// and an empty list returns 0 at once. The first update that returns -1 stops the walk and
        /// returns -1, and the records applied before it stay applied.
        /// </summary>
        public short LoadTPContributorsScripMasterFileInfo(CLINKLIST f_objTPContributorsScripMasterList)
        {
            CTickerPlantTPContributorsFOREXScripInfo objLorvaDexTPContributorsFOREXScripInfo = null;

            int l_nContributorsSpotRecordsRec = f_objTPContributorsScripMasterList.GetNoOfNodes();

            for (int l_nTPContributorRecordsIndex = 0; l_nTPContributorRecordsIndex < l_nContributorsSpotRecordsRec; l_nTPContributorRecordsIndex++)
            {

                if (l_nTPContributorRecordsIndex == 0)
                {
                    objLorvaDexTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)(f_objTPContributorsScripMasterList.GetFirstNode());
                }
                else
                {
                    objLorvaDexTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)(f_objTPContributorsScripMasterList.GetNextNode());
                }
                
                if (objLorvaDexTPContributorsFOREXScripInfo != null)
                {
                    
                    if (objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == (int)EPrice_Ts.FORWARD)
                    {
                        if (-1 == m_objTPContributorsFWDScripInfo.UpdateTPContributorsFWDScripInfo(objLorvaDexTPContributorsFOREXScripInfo))
                        {
                            return -1;
                        }

                    }
                    else if (objLorvaDexTPContributorsFOREXScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == (int)EPrice_Ts.SPOT)
                    {
                        if (-1 == m_objTPContributorsSpotScripInfo.UpdateTPContributorsSpotScripInfo(objLorvaDexTPContributorsFOREXScripInfo))
                        {
                            return -1;
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Pass-through to the forward object: -1 from it becomes -1 here, and any other result
        /// becomes 0.
        /// </summary>
        public short GetTPContributorsFWDScripInfo(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsFWDScripMaster)
        {
            if (-1 == m_objTPContributorsFWDScripInfo.GetTPContributorsFWDScripInfo(f_objLorvaDexPortFolioInfo, ref f_objLinkListTPContributorsFWDScripMaster))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Looks up a forward record by FT code and composite symbol and fills the caller's object,
        /// with the same -1/0 mapping.
        /// </summary>
        public short GetTPContributorsFWDScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objLorvaDexTPContributorsFOREXScripInfo)
        {
            if (-1 == m_objTPContributorsFWDScripInfo.GetTPContributorsFWDScripInfo(f_nFTCode, f_btCompositeSymbol, f_objLorvaDexTPContributorsFOREXScripInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Spot counterparts of the two forward lookups above, with the same result mapping.
        /// </summary>
        public short GetTPContributorsSpotScripInfo(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsSpotScripMaster)
        {
            if (-1 == m_objTPContributorsSpotScripInfo.GetTPContributorsSpotScripInfo(f_objLorvaDexPortFolioInfo, ref f_objLinkListTPContributorsSpotScripMaster))
            {
                return -1;
            }
            return 0;
        }
        public short GetTPContributorsSpotScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objLorvaDexTPContributorsFOREXScripInfo)
        {
            if (-1 == m_objTPContributorsSpotScripInfo.GetTPContributorsSpotScripInfo(f_nFTCode, f_btCompositeSymbol, f_objLorvaDexTPContributorsFOREXScripInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The caller's list is passed by ref, so the inner object can fill it or replace it.
        /// </summary>
        public short GetTPContributorFWDSymbol(ref ArrayList f_strArrayList)
        {
            if (-1 == m_objTPContributorsFWDScripInfo.GetTPContributorFWDSymbol(ref f_strArrayList))
            {
                return -1;
            }
            return 0;
        }

        public short GetTPContributorSpotSymbol(ref ArrayList f_strArrayList)
        {
            if (-1 == m_objTPContributorsSpotScripInfo.GetTPContributorSpotSymbol(ref f_strArrayList))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Looks up by composite symbol alone and fills the caller's object.
        /// </summary>
        public short GetTPContributorFWDScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objLorvaDexTPContributorsFOREXScripInfo)
        {
            if (-1 == m_objTPContributorsFWDScripInfo.GetTPContributorFWDScripInfo(f_btCompositeSymbol, f_objLorvaDexTPContributorsFOREXScripInfo))
            {
                return -1;
            }
            return 0;
        }

        public short GetTPContributorSpotScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objLorvaDexTPContributorsFOREXScripInfo)
        {
            if (-1 == m_objTPContributorsSpotScripInfo.GetTPContributorSpotScripInfo(f_btCompositeSymbol, f_objLorvaDexTPContributorsFOREXScripInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Accepts a file size only when it is an exact multiple of one marshaled record. With a
        /// record size of S bytes, sizes 0 and 3*S return 0, while 3*S+1 leaves a remainder of 1
        /// and returns -1.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            if (f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedTPContributorsFOREXScripInfo)) == 0)
            {
                return 0;
            }
            return -1;
            
        }

        /// <summary>
        /// Reads a downloaded forward file, keeps a copy of its records for the later merge, and
        /// applies the list to the temp forward object as Temp data instead of to the main master.
        /// CopyList runs before the temp update, so if that update fails the copied records are
        /// still kept.
        /// </summary>
        public short InitializeTPContributorsFWDScripMasterFTPFileInfo(string f_strFileName)
        {
            //Temporary LinkList to hold the RTD Scrip Information
            CLINKLIST objScripInfo = new CLINKLIST();
            if (-1 == GetTPContributorsScripMasterFileInfo(f_strFileName, objScripInfo))
            {
                return -1;
            }
            //Maintaing a record of the linklist Scrips downloaded and used to update the Temp Scrip Array after SaveFile Success
            m_objLinkListForTempFWDRecords.CopyList(objScripInfo);
            if (-1 == m_objTempTPContributorsFWDScripInfo.ModifyTimeParamForDownLoadTPContributorsFWDScripMasterFileInfo(objScripInfo, CCommonConstants.TransferType.Temp))
            {
                return -1;
            }

            //if the file download happens the next time the scrip list wont be inconsistent
            objScripInfo.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Spot counterpart of the forward FTP initialize, with the same order: copy the records
        /// for the merge first, then update the temp spot object.
        /// </summary>
        public short InitializeTPContributorsSpotScripMasterFTPFileInfo(string f_strFileName)
        {
            //Temporary LinkList to hold the RTD Scrip Information
            CLINKLIST objScripInfo = new CLINKLIST();
            if (-1 == GetTPContributorsScripMasterFileInfo(f_strFileName, objScripInfo))
            {
                return -1;
            }
            //Maintaing a record of the linklist Scrips downloaded and used to update the Temp Scrip Array after SaveFile Success
            m_objLinkListForTempSpotRecords.CopyList(objScripInfo);
            if (-1 == m_objTempTPContributorsSpotScripInfo.ModifyTimeParamForDownLoadTPContributorsSpotScripMasterFileInfo(objScripInfo, CCommonConstants.TransferType.Temp))
            {
                return -1;
            }

            //if the file download happens the next time the scrip list wont be inconsistent
            objScripInfo.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Merges the kept forward records into the main master. It first registers them with
        /// AddInChangeRecordsHash, then loads them with TempToMain. The list is emptied only when
        /// both steps succeed, so a repeat call after a failure processes the same records again.
        /// </summary>
        public short AddOrUpdateTempToMainTPContributorsFWDScripFileInfo()
        {
            
            if (-1 == m_objTPContributorsFWDScripInfo.AddInChangeRecordsHash(m_objLinkListForTempFWDRecords))
            {
                return -1;
            }

            if (-1 == m_objTPContributorsFWDScripInfo.LoadTPContributorsFWDScripMasterFileInfo(m_objLinkListForTempFWDRecords, CCommonConstants.TransferType.TempToMain))
            {
                return -1;
            }

            m_objLinkListForTempFWDRecords.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Spot counterpart of the forward merge, with the same order and the same rule for
        /// emptying the list.
        /// </summary>
        public short AddOrUpdateTempToMainTPContributorsSpotScripFileInfo()
        {

            if (-1 == m_objTPContributorsSpotScripInfo.AddInChangeRecordsHash(m_objLinkListForTempSpotRecords))
            {
                return -1;
            }

            if (-1 == m_objTPContributorsSpotScripInfo.LoadTPContributorSpotScripMasterFileInfo(m_objLinkListForTempSpotRecords, CCommonConstants.TransferType.TempToMain))
            {
                return -1;
            }

            m_objLinkListForTempSpotRecords.DeleteAllNodes();
            return 0;

        }

        /// <summary>
        /// Main and temp last-update-time bounds come from separate objects: main forward maximum
        /// here, then temp forward maximum and minimum, then the same three for spot.
        /// </summary>
        public int GetTPContributorsFWDMaxLastUpdateTime()
        {
            return m_objTPContributorsFWDScripInfo.GetMaxLastUpdateTime();
        }
        public int GetTempTPContributorsFWDMaxLastUpdateTime()
        {
            return m_objTempTPContributorsFWDScripInfo.GetMaxLastUpdateTime();
        }
        public int GetTempTPContributorsFWDMinLastUpdateTime()
        {
            return m_objTempTPContributorsFWDScripInfo.GetMinLastUpdateTime();
        }
        public int GetTPContributorsSpotMaxLastUpdateTime()
        {
            return m_objTPContributorsSpotScripInfo.GetMaxLastUpdateTime();
        }
        public int GetTempTPContributorsSpotMaxLastUpdateTime()
        {
            return m_objTempTPContributorsSpotScripInfo.GetMaxLastUpdateTime();
        }
        public int GetTempTPContributorsSpotMinLastUpdateTime()
        {
            return m_objTempTPContributorsSpotScripInfo.GetMinLastUpdateTime();
        }

        /// <summary>
        /// Writing acts only on the main masters, never on the temp objects.
        /// </summary>
        public short WriteTPContributorsFWDScrip()
        {
            if (-1 == m_objTPContributorsFWDScripInfo.WriteTPContributorsFWDScrip())
            {
                return -1;
            }

            return 0;
        }

        public short WriteTPContributorsSpotScrip()
        {
            if (-1 == m_objTPContributorsSpotScripInfo.WriteTPContributorsSpotScrip())
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Cleanup reaches only the main spot and forward objects; the temp objects, the
        /// cross-currency object and the kept lists are left as they are.
        /// </summary>
        public void CleanUpSpot()
        {
            m_objTPContributorsSpotScripInfo.Cleanup();
        }

        public void CleanUpFwd()
        {
            m_objTPContributorsFWDScripInfo.Cleanup();
        }
	}
}
