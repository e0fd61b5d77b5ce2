using System;
using System.Collections;
using System.IO;
using System.Collections.Generic; 
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
    /* Structure - Forwards and Spot */
    public class CINTL_FOREXScripInfo
    {
        /// <summary>
        /// The temporary stores serve the Temp loaders, ModifyTimeParam calls and the Temp min/max
        /// update times. The main stores below serve lookups, writes and clean-up.
        /// </summary>
        CINTL_FOREXFwdScripInfo m_objTempINTL_FOREXFwdScripInfo;
        CINTL_FOREXSpotScripInfo m_objTempINTL_FOREXSpotScripInfo;
     
        CINTL_FOREXFwdScripInfo m_objINTL_FOREXFwdScripInfo;
        CINTL_FOREXSpotScripInfo m_objINTL_FOREXSpotScripInfo;

        /// <summary>
        /// All four stores are created here, so no delegating method finds a null store.
        /// </summary>
        public CINTL_FOREXScripInfo()
        {
            m_objINTL_FOREXFwdScripInfo = new CINTL_FOREXFwdScripInfo();
            m_objINTL_FOREXSpotScripInfo = new CINTL_FOREXSpotScripInfo();
            m_objTempINTL_FOREXFwdScripInfo = new CINTL_FOREXFwdScripInfo ();
            m_objTempINTL_FOREXSpotScripInfo = new CINTL_FOREXSpotScripInfo();
        }
        /*---------------------*
         * Utility Functions
         *---------------------*/
        short ConvertStructToClassInfo(tagInfoFeedIntlFOREXScripInfo f_stInfoFeedIntlFOREXScripinfo, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            /* Message Header */
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.SegmentId;
            // Header fields are copied one by one from the marshalled record into the class form
            // used by the rest of the terminal.
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies exactly 12 bytes, so both version arrays must be at least that long or
            // BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgLength;

            /* Scrip Details */
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.FTCode;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.LastUpdateTime;

            // 21 bytes is INFOFEED_INTL_FOREX_SYMBOL_LEN (20) plus one terminating byte, the same
            // size the touchline constructor allocates.
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, 0, 21);
            // 21 is INFOFEED_INTL_FOREX_EXCHANGE_SYMBOL_LEN (20) plus one.
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, 0, 21);
           
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nCreationTime = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.CreationTime;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nUpdateFlag = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.UpdateFlag;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.RealTimeProcessFlag;
      
            // 65 is INFOFEED_INTL_FOREX_DESCRIPTION_LEN (64) plus one.
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btDescription, 0, 65);

            // Always returns 0, and the callers below ignore the value.
            return 0;
        }
        /// <summary>
        /// Reads the named master file as back-to-back fixed-size records and appends one node per
        /// record to the list. Returns 0 on success, or when a Fwd or Spot file is absent. Returns
        /// -1 on any exception, and nodes appended before the failure stay in the list.
        /// </summary>
        public short GetIntlFOREXScripMasterFileInfo(string f_strFileName, CLINKLIST f_objIntlFOREXScripMasterList)
        {
            FileStream l_ReadFile = null;
            FileStream l_WriteFile = null;

            // The masters folder sits under the startup path and is created on first use.
            string l_strIntlFOREXScripMasters_DIR = CCommonConstants.TERMINAL_APP_STARTUP_PATH+"\\"+"MarketViewTerminalMasters";
            if (l_strIntlFOREXScripMasters_DIR != null && !Directory.Exists(l_strIntlFOREXScripMasters_DIR))
            {
                Directory.CreateDirectory(l_strIntlFOREXScripMasters_DIR);
            }
            // Makes sure there is a trailing separator so the file name is not glued onto the
            // folder name.
            if (!l_strIntlFOREXScripMasters_DIR.EndsWith("\\"))
            {
                l_strIntlFOREXScripMasters_DIR = l_strIntlFOREXScripMasters_DIR + "\\";
            }
            string strIntlFOREXScripMasters_DATA = l_strIntlFOREXScripMasters_DIR + f_strFileName;

            /*
             * Forward and Spot Scrip Masters are taken from Another Serevr - IntlFOREXFwdSpotServer
             */
            if (f_strFileName == "IntlFOREXFwdScripMaster.dat" ||
                f_strFileName == "IntlFOREXSpotScripMaster.dat")
            {
                // Only one of the two name checks can match, so at most one block runs per call.
                if (f_strFileName == "IntlFOREXFwdScripMaster.dat")
                {
                    //If the Forwards Master File does not Exist we should not do anything. The Master File will be DownLoaded from another
                    //Server - IntlFOREXFwdSpot Server
                    if (!File.Exists(strIntlFOREXScripMasters_DATA))
                        return 0;

                    try
                    {
                        // Uses the stream held by the forward file holder rather than opening the
                        // file here. The finally block closes and disposes that stream, so the
                        // holder's stream is closed once this call returns.
                        l_ReadFile = CGetINTL_FOREXFwdScripFromFile.GetINTL_FOREXFwdScripFromFile().l_ReadFileINTLFOREXFwd;
                        // Rewinds because the shared stream may already be positioned elsewhere.
                        // Without this the list would start mid-file.
                        l_ReadFile.Seek(0L, SeekOrigin.Begin);
                        // One buffer holds one record of the marshalled size of
                        // tagInfoFeedIntlFOREXScripInfo. The file is expected to be a whole number
                        // of such records (see CheckFileSizeIntegrity).
                        byte[] btBuffer = new byte[Marshal.SizeOf(typeof(tagInfoFeedIntlFOREXScripInfo))];

                        // The loop ends at the first read that does not fill a whole record, so an
                        // empty file adds nothing and a trailing partial record is not parsed.
                        while (l_ReadFile.Read(btBuffer, 0, btBuffer.Length) == btBuffer.Length)
                        {
                            tagInfoFeedIntlFOREXScripInfo l_stInfoFeedIntlFOREXScripinfo = new tagInfoFeedIntlFOREXScripInfo();
                            CTickerPlantIntlFOREXScripInfo l_objTickerPlantIntlFOREXScripinfo = new CTickerPlantIntlFOREXScripInfo();

                            // The raw bytes go through unmanaged memory so that PtrToStructure can
                            // apply the struct's marshalling layout.
                            IntPtr unmanagedPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedIntlFOREXScripinfo));		// Create an unmanaged ptr to memme	

                            Marshal.Copy(btBuffer, 0, unmanagedPointer, Marshal.SizeOf(l_stInfoFeedIntlFOREXScripinfo));

                            Object thisBoxed = Marshal.PtrToStructure(unmanagedPointer, l_stInfoFeedIntlFOREXScripinfo.GetType());

                            l_stInfoFeedIntlFOREXScripinfo = (tagInfoFeedIntlFOREXScripInfo)thisBoxed;
                            // Releases whatever the marshalled fields own inside the block before
                            // the block itself is freed below.
                            Marshal.DestroyStructure(unmanagedPointer, l_stInfoFeedIntlFOREXScripinfo.GetType());

                            ConvertStructToClassInfo(l_stInfoFeedIntlFOREXScripinfo, l_objTickerPlantIntlFOREXScripinfo);

                            // Records are appended in file order, and duplicate records in the
                            // file appear twice.
                            f_objIntlFOREXScripMasterList.AddNode(l_objTickerPlantIntlFOREXScripinfo);


                            // Freed once per record, after the copy into the managed node is
                            // complete.
                            Marshal.FreeCoTaskMem(unmanagedPointer);
                        }
                    }
                    catch (Exception)
                    {
                        // The finally block still runs, so the stream is closed on both paths.
                        return -1;
                    }
                    finally
                    {
                        if (l_ReadFile != null)
                        {
                            l_ReadFile.Close();
                            l_ReadFile.Dispose();
                            l_ReadFile = null;
                        }
                    }
                }
                if (f_strFileName == "IntlFOREXSpotScripMaster.dat")
                {
                    //If the Spot Master File does not Exist we should not do anything. The Master File will be DownLoaded from another
                    //Server - IntlFOREXFwdSpot Server
                    if (!File.Exists(strIntlFOREXScripMasters_DATA))
                        return 0;

                    try
                    {
                        // Same steps as the forward branch, but using the stream held by the spot
                        // file holder.
                        l_ReadFile = CGetINTL_FOREXSpotScripFromFile.GetINTL_FOREXSpotScripFromFile().l_ReadFileINTLFOREXSpot;
                        // Rewound for the same reason as the forward stream.
                        l_ReadFile.Seek(0L, SeekOrigin.Begin);
                        byte[] btBuffer = new byte[Marshal.SizeOf(typeof(tagInfoFeedIntlFOREXScripInfo))];

                        while (l_ReadFile.Read(btBuffer, 0, btBuffer.Length) == btBuffer.Length)
                        {
                            tagInfoFeedIntlFOREXScripInfo l_stInfoFeedIntlFOREXScripinfo = new tagInfoFeedIntlFOREXScripInfo();
                            CTickerPlantIntlFOREXScripInfo l_objTickerPlantIntlFOREXScripinfo = new CTickerPlantIntlFOREXScripInfo();

                            IntPtr unmanagedPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedIntlFOREXScripinfo));		// Create an unmanaged ptr to memme	

                            Marshal.Copy(btBuffer, 0, unmanagedPointer, Marshal.SizeOf(l_stInfoFeedIntlFOREXScripinfo));

                            Object thisBoxed = Marshal.PtrToStructure(unmanagedPointer, l_stInfoFeedIntlFOREXScripinfo.GetType());

                            l_stInfoFeedIntlFOREXScripinfo = (tagInfoFeedIntlFOREXScripInfo)thisBoxed;
                            Marshal.DestroyStructure(unmanagedPointer, l_stInfoFeedIntlFOREXScripinfo.GetType());

                            ConvertStructToClassInfo(l_stInfoFeedIntlFOREXScripinfo, l_objTickerPlantIntlFOREXScripinfo);

                            f_objIntlFOREXScripMasterList.AddNode(l_objTickerPlantIntlFOREXScripinfo);

                            Marshal.FreeCoTaskMem(unmanagedPointer);
                        }
                    }
                    catch (Exception)
                    {
                        return -1;
                    }
                    finally
                    {
                        if (l_ReadFile != null)
                        {
                            l_ReadFile.Close();
                            l_ReadFile.Dispose();
                            l_ReadFile = null;
                        }
                    }
                }
            }
            /*
             * Temporary Forward Scrip Master file is created to check whether there is any Downloaded Records Upon Logout,
             * rather than checking these records with the actual Masters.
             */
            else
            {
                // Any other name is a temporary master. It is created empty if absent, so the read
                // below finds no records and the list is left unchanged.
                if (!File.Exists(strIntlFOREXScripMasters_DATA))
                {
                    l_WriteFile = new FileStream(strIntlFOREXScripMasters_DATA, FileMode.CreateNew);
                    l_WriteFile.Close();
                    l_WriteFile.Dispose();
                    l_WriteFile = null;
                }
                try
                {
                    // This stream is opened read-only here and owned by this method, so closing it
                    // affects no other holder.
                    l_ReadFile = new FileStream(strIntlFOREXScripMasters_DATA, FileMode.Open, FileAccess.Read);
                    byte[] btBuffer = new byte[Marshal.SizeOf(typeof(tagInfoFeedIntlFOREXScripInfo))];

                    while (l_ReadFile.Read(btBuffer, 0, btBuffer.Length) == btBuffer.Length)
                    {
                        tagInfoFeedIntlFOREXScripInfo l_stInfoFeedIntlFOREXScripinfo = new tagInfoFeedIntlFOREXScripInfo();
                        CTickerPlantIntlFOREXScripInfo l_objTickerPlantIntlFOREXScripinfo = new CTickerPlantIntlFOREXScripInfo();

                        IntPtr unmanagedPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedIntlFOREXScripinfo));		// Create an unmanaged ptr to memme	

                        Marshal.Copy(btBuffer, 0, unmanagedPointer, Marshal.SizeOf(l_stInfoFeedIntlFOREXScripinfo));

                        Object thisBoxed = Marshal.PtrToStructure(unmanagedPointer, l_stInfoFeedIntlFOREXScripinfo.GetType());

                        l_stInfoFeedIntlFOREXScripinfo = (tagInfoFeedIntlFOREXScripInfo)thisBoxed;
                        Marshal.DestroyStructure(unmanagedPointer, l_stInfoFeedIntlFOREXScripinfo.GetType());

                        ConvertStructToClassInfo(l_stInfoFeedIntlFOREXScripinfo, l_objTickerPlantIntlFOREXScripinfo);

                        f_objIntlFOREXScripMasterList.AddNode(l_objTickerPlantIntlFOREXScripinfo);

                        Marshal.FreeCoTaskMem(unmanagedPointer);
                    }
                }
                catch (Exception)
                {
                    return -1;
                }
                finally
                {
                    if (l_ReadFile != null)
                    {
                        l_ReadFile.Close();
                        l_ReadFile.Dispose();
                    }
                }
            }
            // 0 also covers an empty or newly created file.
            return 0;
        }

        /// <summary>
        /// Builds "segment|instrument|FTCode" into the ref argument, e.g. 12, 1, 305 gives
        /// "12|1|305". Always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strIntlFOREXFwdScripKey)
        {
            f_strIntlFOREXFwdScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /*
         * This API is used to get the list of all the intlFOREXFwds which has been added to the PortFolio. 
         * The list of all the Scrips are filled in the 'LinkedList'.
         */
        public short GetIntlFOREXFwdScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLINKLIST)
        {
            // Only -1 from the store is passed on. Any other value, including other negative
            // codes, becomes 0. The delegating methods below follow the same rule.
            if (m_objINTL_FOREXFwdScripInfo.GetIntlFOREXFwdScrip(f_objTickerPlantPortFolioInfo, ref f_objLINKLIST) == -1)
                return -1;
            else
                return 0;

        }
        /*
        * This API is used to get the details of a Forward Scrip.Code should be given as input
        */

        public short GetIntlFOREXFwdScrip(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            // Looks up by FTCode and exchange symbol in the main forward store and fills the given
            // object.
            if (m_objINTL_FOREXFwdScripInfo.GetIntlFOREXFwdScripInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo) == -1)
                return -1;
            else
                return 0;
            
        }

        /*
         * This API is used to get the list of all the intlFOREXSpots which has been added to the PortFolio. 
         * The list of all the Scrips are filled in the 'LinkedList'.
         */
        public short GetIntlFOREXSpotScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLINKLIST)
        {
            if (m_objINTL_FOREXSpotScripInfo.GetIntlFOREXSpotScrip(f_objTickerPlantPortFolioInfo, ref f_objLINKLIST) == -1)
                return -1;
            else
                return 0;
        }

        /*
         * This API is used to get the details of a Spot Scrip.Code should be given as input
         */
        public short GetIntlFOREXSpotScrip(int f_nFTCode,byte[] f_btExchangeSymbol,CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
            {

                // Calls the same store method as GetIntlFOREXSpotScripInfo, so the two public
                // methods behave identically.
                if (m_objINTL_FOREXSpotScripInfo.GetIntlFOREXSpotScripInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo) == -1)
                    return -1;
                else
                    return 0;
            }

        /*
        * This API is used to get all the Exchange Symbol. Based upon Symbol the details of a Forwards can be obtained.
        */
        public short GetIntlFOREXFwdSymbol(ref ArrayList f_strArrayListSymbol)
        {
            if (m_objINTL_FOREXFwdScripInfo.GetIntlFOREXFwdSymbol( ref f_strArrayListSymbol) == -1)
                return -1;
            else
                return 0;
        }

        /*
         * This API is used to get all the Exchange Symbol. Based upon Symbol the details of a Spot can be obtained.
         */
        public short GetIntlFOREXSpotSymbol(ref ArrayList f_strArrayListSymbol)
        {
            if (m_objINTL_FOREXSpotScripInfo.GetIntlFOREXSpotSymbol(ref f_strArrayListSymbol) == -1)
                return -1;
            else
                return 0;
          
        }

        /*
          * This API is used to get the details of a Spot Scrip.Code and Exchange Symbol should be given as input
         */
        public short GetIntlFOREXSpotScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {

            if (m_objINTL_FOREXSpotScripInfo.GetIntlFOREXSpotScripInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo) == -1)
                return -1;
            else
                return 0;
        }

        /*
              * This API is used to get the details of a Forward Scrip
              */
        public short GetIntlFOREXFwdScripforQuickWatch(string f_strExchangeSymbol, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            // The string symbol and the byte symbol are both passed through unchanged to the
            // forward store.
            if (m_objINTL_FOREXFwdScripInfo.GetIntlFOREXFwdScripforQuickWatch(f_strExchangeSymbol, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo) == -1)
                return -1;
            else
                return 0;

        }

        /*
         * This API is used to get the details of a Spot Scrip
         */
        public short GetIntlFOREXSpotScripforQuickWatch(string f_strSymbol, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            if (m_objINTL_FOREXSpotScripInfo.GetIntlFOREXSpotScripforQuickWatch(f_strSymbol, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo) == -1)
                return -1;
            else
                return 0;
        }

        /*------------------------------------------------------------------------------
        	Function		:	CheckFileSizeIntegrity
        	In Parameters	:	file size 
        	Out Parameters	:	Returns short
        	Purpose			:	Check for File Size Integrity
        ------------------------------------------------------------------------------*/
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            // A valid size is a whole multiple of the record size, and 0 passes. For example, with
            // a 200-byte record, 600 passes and 650 fails.
            if ((f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedIntlFOREXScripInfo))) != 0)
                return -1;
            else
                return 0;
        }

        public short GetIntlFOREXFwdScripInfo(CLINKLIST f_objLinkListIntlFOREXFwdScripMaster)
        {
            // Fills the list from the temporary forward store, not the main one.
            return m_objTempINTL_FOREXFwdScripInfo.GetIntlFOREXFwdScripInfo(f_objLinkListIntlFOREXFwdScripMaster);
        }

        public short GetIntlFOREXSpotScripInfo(CLINKLIST f_objLinkListIntlFOREXSpotScripMaster)
        {
            return m_objTempINTL_FOREXSpotScripInfo.GetIntlFOREXSpotScripInfo(f_objLinkListIntlFOREXSpotScripMaster);
        }

        public int GetTempIntlFOREXFwdMaxLastUpdateTime()
        {
            // Read from the temporary store; GetIntlFOREXFwdMaxLastUpdateTime reads the main
            // store.
            return m_objTempINTL_FOREXFwdScripInfo.GetMaxLastUpdateTime();
        }

        public int GetTempIntlFOREXFwdMinLastUpdateTime()
        {
            return m_objTempINTL_FOREXFwdScripInfo.GetMinLastUpdateTime();
        }

        public int GetTempIntlFOREXSpotMaxLastUpdateTime()
        {
            return m_objTempINTL_FOREXSpotScripInfo.GetMaxLastUpdateTime();
        }

        public int GetTempIntlFOREXSpotMinLastUpdateTime()
        {
            return m_objTempINTL_FOREXSpotScripInfo.GetMinLastUpdateTime();
        }
       
       /*------------------------------------------Populate in the List-----------------------------------------
      	Function		:	LoadIntlFOREXFwdScripMasterFileInfo
      	In Parameters	:	CLINKLIST, transfer type
      	Out Parameters	:	Returns short
      	Purpose			:	Download Scrip Master
      ------------------------------------------------------------------------------------------------------------*/
        public short LoadIntlFOREXFwdScripMasterFileInfo(CLINKLIST f_objIntlFOREXfwdScripMasterList, TransferType f_enumTransferType)
        {
            // Loads into the main forward store, whose content the lookups and
            // WriteIntlFOREXFwdScrip use.
            return m_objINTL_FOREXFwdScripInfo.LoadIntlFOREXScripMasterFileInfo(f_objIntlFOREXfwdScripMasterList, f_enumTransferType);
        }

        /*------------------------------------------Populate in the List-----------------------------------------
      Function		:	ModifyTimeParamForDownLoadIntlFOREXFwdScripMasterFileInfo
      In Parameters	:	CLINKLIST, transfer type
      Out Parameters	:	Returns short
      Purpose			:	Download Scrip Master
      ------------------------------------------------------------------------------------------------------------*/
        public short ModifyTimeParamForDownLoadIntlFOREXFwdScripMasterFileInfo(CLINKLIST f_objIntlFOREXfwdScripMasterList, TransferType f_enumTransferType)
        {
            // Acts on the temporary forward store only.
            return this.m_objTempINTL_FOREXFwdScripInfo.ModifyTimeParamForDownLoadIntlFOREXFwdScripMasterFileInfo(f_objIntlFOREXfwdScripMasterList, f_enumTransferType);
        }

        public short AddInChangeIntlFOREXFwdRecordsHash(CLINKLIST f_objIntlFOREXFwdScripMasterList)
        {
            // Acts on the main forward store.
            return m_objINTL_FOREXFwdScripInfo.AddInChangeRecordsHash(f_objIntlFOREXFwdScripMasterList);
        }

        public short LoadIntlFOREXSpotScripMasterFileInfo(CLINKLIST f_objIntlFOREXSpotScripMasterList, TransferType f_enumTransferType)
        {
            return m_objINTL_FOREXSpotScripInfo.LoadIntlFOREXScripMasterFileInfo(f_objIntlFOREXSpotScripMasterList, f_enumTransferType);
        }

        /*------------------------------------------Populate in the List-----------------------------------------
                      Function		:	ModifyTimeParamForDownLoadIntlFOREXSpotScripMasterFileInfo
                      In Parameters	:	CLINKLIST, transfer type
                      Out Parameters	:	Returns short
                      Purpose			:	Download Scrip Master
                      ------------------------------------------------------------------------------------------------------------*/
        public short ModifyTimeParamForDownLoadIntlFOREXSpotScripMasterFileInfo(CLINKLIST f_objIntlFOREXSpotScripMasterList, TransferType f_enumTransferType)
        {
            return this.m_objTempINTL_FOREXSpotScripInfo.ModifyTimeParamForDownLoadIntlFOREXSpotScripMasterFileInfo(f_objIntlFOREXSpotScripMasterList, f_enumTransferType);
        }

        /*------------------------------------------Populate in the List-----------------------------------------
                              Function		:	LoadTempIntlFOREXSpotScripMasterFileInfo
                              In Parameters	:	CLINKLIST, transfer type
                              Out Parameters	:	Returns short
                              Purpose			:	Download Scrip Master
                              ------------------------------------------------------------------------------------------------------------*/
        public short LoadTempIntlFOREXSpotScripMasterFileInfo(CLINKLIST f_objIntlFOREXSpotScripMasterList, TransferType f_enumTransferType)
        {
            // Loads into the temporary spot store, which the main spot lookups never read.
            return this.m_objTempINTL_FOREXSpotScripInfo.LoadIntlFOREXScripMasterFileInfo(f_objIntlFOREXSpotScripMasterList, f_enumTransferType);
        }

        /*------------------------------------------Populate in the List-----------------------------------------
                             Function		:	LoadTempIntlFOREXFwdScripMasterFileInfo
                             In Parameters	:	CLINKLIST, transfer type
                             Out Parameters	:	Returns short
                             Purpose			:	Download Scrip Master
                             ------------------------------------------------------------------------------------------------------------*/
        public short LoadTempIntlFOREXFwdScripMasterFileInfo(CLINKLIST f_objIntlFOREXfwdScripMasterList, TransferType f_enumTransferType)
        {
            // Loads into the temporary forward store.
            return m_objTempINTL_FOREXFwdScripInfo.LoadIntlFOREXScripMasterFileInfo(f_objIntlFOREXfwdScripMasterList, f_enumTransferType);
        }


        public short AddInChangeInlFOREXSpotRecordsHash(CLINKLIST f_objIntlFOREXSpotScripMasterList)
        {
            return m_objINTL_FOREXSpotScripInfo.AddInChangeRecordsHash(f_objIntlFOREXSpotScripMasterList);
        }

        /*-------------------------------------------------------------------------------------------------
           Function		:	WriteIntlFOREXFwdScrip()
           Out Parameters	:	Returns short
           ------------------------------------------------------------------------------------------------------------*/
        public short WriteIntlFOREXFwdScrip()
        {
            // Writes the main forward store; temporary store content is not written here.
            return m_objINTL_FOREXFwdScripInfo.WriteIntlFOREXFwdScrip();
        }


        /*-------------------------------------------------------------------------------------------------
            Function		:	WriteIntlFOREXSpotScrip()
            Out Parameters	:	Returns short
            ------------------------------------------------------------------------------------------------------------*/
        public short WriteIntlFOREXSpotScrip()
        {
            return m_objINTL_FOREXSpotScripInfo.WriteIntlFOREXSpotScrip();
        }

        /*
               Function		 : GetIntlFOREXFwdMaxLastUpdateTime()
               OutParameters : Returns the Max of LastUpdateTime.
               */
        public int GetIntlFOREXFwdMaxLastUpdateTime()
        {
            // Main store value, distinct from GetTempIntlFOREXFwdMaxLastUpdateTime.
            return m_objINTL_FOREXFwdScripInfo.GetMaxLastUpdateTime();
        }

        /*
              Function		 : GetIntlFOREXSpotMaxLastUpdateTime()
              OutParameters : Returns the Max of LastUpdateTime.
              */
        public int GetIntlFOREXSpotMaxLastUpdateTime()
        {
            return m_objINTL_FOREXSpotScripInfo.GetMaxLastUpdateTime();
        }

        /*------------------------------------------------------------------------------
                        	Function		:	CleanUpFwd
                        	Out Parameters	:	void
                        	Purpose			:	Cleaning up
                        ------------------------------------------------------------------------------*/
        public void CleanUpFwd()
        {
            // Cleans only the main forward store, so the temporary forward store keeps its data.
            m_objINTL_FOREXFwdScripInfo.CleanUp();
        }

        /*------------------------------------------------------------------------------
                        	Function		:	CleanUpSpot
                        	Out Parameters	:	void
                        	Purpose			:	Cleaning up
                        ------------------------------------------------------------------------------*/
        public void CleanUpSpot()
        {
            // Cleans only the main spot store. Unlike CleanUpFwd, this is internal to the
            // assembly.
            m_objINTL_FOREXSpotScripInfo.CleanUp();


        }
    }
}
