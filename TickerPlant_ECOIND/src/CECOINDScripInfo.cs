/*
 * Loads economic-indicator scrip master records from fixed-size binary files and serves lookups
 * over the world master data. GetECOINDScripMasterFileInfo reads each record as raw bytes,
 * marshals the bytes into a tagInfoFeedECONDayScripInfo struct, converts the struct into a
 * CTickerPlantECONDayScripInfo object through ConvertStructToClassInfo and appends that object to
 * the caller's CLINKLIST. Almost every other public method passes its call to one of two
 * CECOINDWorldScripInfo instances. The main instance serves loading, lookups, clean-up and
 * writing. The temp instance serves the time-parameter download and the temp min/max update times.
 * Some wrappers reduce the callee's result to -1 or 0, while others return it unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_ECOIND
{
    public class CECOINDScripInfo
    {
        private CECOINDIndianScripInfo m_objECOINDIndianScripInfo;
        private CECOINDWorldScripInfo m_objECOINDWorldScripInfo;

        /// <summary>
        /// This second pair of objects keeps its own state apart from the main pair. In this class
        /// the temp world object is reached only through
        /// ModifyTimeParamForDownLoadECOINDWorldScripMasterFileInfo and the two Temp min/max
        /// getters.
        /// </summary>
        private CECOINDIndianScripInfo m_objTempECOINDIndianScripInfo;
        private CECOINDWorldScripInfo m_objTempECOINDWorldScripInfo;

        /// <summary>
        /// All four objects are created here, so every delegating method below can call its target
        /// without a null check.
        /// </summary>
        public CECOINDScripInfo()
        {
            m_objECOINDIndianScripInfo = new CECOINDIndianScripInfo();
            m_objECOINDWorldScripInfo = new CECOINDWorldScripInfo();

            m_objTempECOINDIndianScripInfo = new CECOINDIndianScripInfo();
            m_objTempECOINDWorldScripInfo = new CECOINDWorldScripInfo();
        }

        /*
            Purpose : To Convert Strct To Class
            Ouput : Returns 0
        */
        private short ConvertStructToClassInfo( tagInfoFeedECONDayScripInfo f_stInfoFeedECONDayScripInfo,CTickerPlantECONDayScripInfo f_objTickerPlantECONDayScripInfo)
        {		
            // Copies the message header fields one by one, then the scrip detail numbers, then the
            // fixed-size byte fields through Buffer.BlockCopy. BlockCopy throws if either array is
            // null or shorter than the count, so every destination array must already be allocated
            // at least as large as the count shown.
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId =    f_stInfoFeedECONDayScripInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType =    f_stInfoFeedECONDayScripInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory =    f_stInfoFeedECONDayScripInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode =     f_stInfoFeedECONDayScripInfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp =    f_stInfoFeedECONDayScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Exactly 12 version bytes are copied, so both the struct's MsgVersion array and
            // m_btMsgVersion must hold at least 12 bytes.
            Buffer.BlockCopy( f_stInfoFeedECONDayScripInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,0 ,12);
		    f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength =    f_stInfoFeedECONDayScripInfo.InfoFeedMsgHeader.MsgLength;
            //Scrip details
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventFlag = f_stInfoFeedECONDayScripInfo.ScripDetail.EventFlag;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHeaderId = f_stInfoFeedECONDayScripInfo.ScripDetail.EventHeaderId;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHouseCode = f_stInfoFeedECONDayScripInfo.ScripDetail.EventHouseCode;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventNewsFlag = f_stInfoFeedECONDayScripInfo.ScripDetail.EventNewsFlag;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventRepeatFlag = f_stInfoFeedECONDayScripInfo.ScripDetail.EventRepeatFlag;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventReportFlag = f_stInfoFeedECONDayScripInfo.ScripDetail.EventReportFlag;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventSectorCode = f_stInfoFeedECONDayScripInfo.ScripDetail.EventSectorCode;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nFTCode = f_stInfoFeedECONDayScripInfo.ScripDetail.FTCode;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime = f_stInfoFeedECONDayScripInfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nSerialNo = f_stInfoFeedECONDayScripInfo.ScripDetail.SerialNo;
            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nUpdateFlag = f_stInfoFeedECONDayScripInfo.ScripDetail.UpdateFlag;
            //Scrip Detail varables
            Buffer.BlockCopy( f_stInfoFeedECONDayScripInfo.ScripDetail.EventCategory, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCategory, 0, 201);
            Buffer.BlockCopy( f_stInfoFeedECONDayScripInfo.ScripDetail.EventCountryName, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCountryName, 0, 51);
            Buffer.BlockCopy( f_stInfoFeedECONDayScripInfo.ScripDetail.EventCurrencySymbol, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCurrencySymbol, 0, 6);
            Buffer.BlockCopy( f_stInfoFeedECONDayScripInfo.ScripDetail.EventDescription, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventDescription, 0, 3001);
            Buffer.BlockCopy( f_stInfoFeedECONDayScripInfo.ScripDetail.EventFrequencyName, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName, 0, 51);
            Buffer.BlockCopy( f_stInfoFeedECONDayScripInfo.ScripDetail.EventImportance, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventImportance, 0, 21);
            Buffer.BlockCopy( f_stInfoFeedECONDayScripInfo.ScripDetail.EventLocation, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventLocation, 0, 26);
            Buffer.BlockCopy( f_stInfoFeedECONDayScripInfo.ScripDetail.EventName, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventName, 0, 101);
            Buffer.BlockCopy( f_stInfoFeedECONDayScripInfo.ScripDetail.EventReportFSNNo, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventReportFSNNo, 0, 21);
            Buffer.BlockCopy( f_stInfoFeedECONDayScripInfo.ScripDetail.EventTypeIdList, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventTypeIdList, 0, 21);
            Buffer.BlockCopy( f_stInfoFeedECONDayScripInfo.ScripDetail.EventUnitName, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventUnitName, 0, 51);
            Buffer.BlockCopy( f_stInfoFeedECONDayScripInfo.ScripDetail.FootNotes, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btFootNotes, 0, 201);
            Buffer.BlockCopy( f_stInfoFeedECONDayScripInfo.ScripDetail.UniqueSymbol, 0, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btUniqueSymbol, 0, 51);

            // There is no failure return; a bad copy surfaces as an exception from BlockCopy.
            return 0;
        }
        /*
            Purpose : To Get ECOINDIAN or ECOINDWorld Master
            Resources : Reads Record From File
            Ouput : Returns 0
        */
        public short GetECOINDScripMasterFileInfo( string f_strFileName, CLINKLIST f_objECOINDScripMasterList)
        {
            // The masters folder sits under the terminal startup path and is created when missing.
            // Without it, the FileMode.CreateNew call in the generic branch would fail for a
            // missing directory.
            string l_strTerminalAppFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters";
            if (l_strTerminalAppFileName != null)
            {
                if (!System.IO.Directory.Exists(l_strTerminalAppFileName))
                {
                    System.IO.Directory.CreateDirectory(l_strTerminalAppFileName);
                }
            }
            // A backslash is added when the path does not end with one, so the file name
            // concatenated below lands inside the folder rather than being glued onto the folder
            // name.
            if (l_strTerminalAppFileName.EndsWith(@"\") == false)
            {
                l_strTerminalAppFileName += @"\";
            }

            string l_sFileName = l_strTerminalAppFileName + f_strFileName;


            // The names are compared with ordinal, case-sensitive string equality, so
            // "ecoindworldscripmaster.dat" does not match and falls through to the generic branch.
            if ((f_strFileName == "ECOINDINDIAScripMaster") || (f_strFileName == "ECOINDWorldScripMaster.dat"))
            {
                if (f_strFileName == "ECOINDINDIAScripMaster")
                {
                    
                }
                else if (f_strFileName == "ECOINDWorldScripMaster.dat")
                {
                    // When the world master file does not exist, the method returns 0 and leaves
                    // the list unchanged, which is the same code as a successful load.
                    if (System.IO.File.Exists(l_sFileName) == false)
                    {
                        return 0;
                    }
                    // The stream comes from the object returned by
                    // CGetECOINDWorldScripFromFile.GetObj_CGetECOINDWorldScripFromFile rather than
                    // being opened here, so this method neither opens nor disposes it. The seek to
                    // offset 0 makes each call start from the first record; without it, a second
                    // call would begin wherever the previous read stopped.
                    System.IO.FileStream l_ReadFile = CGetECOINDWorldScripFromFile.GetObj_CGetECOINDWorldScripFromFile().l_ReadFileECOINDWorld;
                    l_ReadFile.Seek(0, System.IO.SeekOrigin.Begin);
                    // Each record on disk is taken to be exactly the marshalled size of
                    // tagInfoFeedECONDayScripInfo, and the buffer is reused for every read.
                    byte[] l_ldata = new byte[Marshal.SizeOf(typeof(tagInfoFeedECONDayScripInfo))];
                    while (l_ReadFile.Read(l_ldata, 0, l_ldata.Length) > 0)
                    {
                        tagInfoFeedECONDayScripInfo l_objInfoFeedECONDayScripInfo = new tagInfoFeedECONDayScripInfo();
                        CTickerPlantECONDayScripInfo l_objTickerPlantECONDayScripInfo = new CTickerPlantECONDayScripInfo();
                        // The bytes go through unmanaged memory because PtrToStructure reads from
                        // a pointer. DestroyStructure then releases anything the marshaller
                        // allocated for the struct's fields, and FreeCoTaskMem releases the block
                        // itself at the end of the iteration.
                        IntPtr pnt = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_objInfoFeedECONDayScripInfo));
                        Marshal.Copy(l_ldata, 0, pnt, Marshal.SizeOf(l_objInfoFeedECONDayScripInfo));
                        object l_objInfoFeedECONDayScripInfoObj = Marshal.PtrToStructure(pnt, l_objInfoFeedECONDayScripInfo.GetType());
                        l_objInfoFeedECONDayScripInfo = (tagInfoFeedECONDayScripInfo)l_objInfoFeedECONDayScripInfoObj;
                        Marshal.DestroyStructure(pnt, l_objInfoFeedECONDayScripInfo.GetType());
                        // The returned 0 is ignored; the freshly filled object is then added to
                        // the caller's list.
                        ConvertStructToClassInfo(l_objInfoFeedECONDayScripInfo, l_objTickerPlantECONDayScripInfo);
                        f_objECOINDScripMasterList.AddNode(l_objTickerPlantECONDayScripInfo);
                        Marshal.FreeCoTaskMem(pnt);
                    }

                }

            }
            else
            {
                // For any other name, a missing file is first created empty, so the FileMode.Open
                // below does not throw FileNotFoundException. An empty file makes Read return 0 at
                // once, so the list is left unchanged and the method returns 0.
                if (System.IO.File.Exists(l_sFileName) == false)
                {
                    System.IO.FileStream l_objFs = new System.IO.FileStream(l_sFileName, System.IO.FileMode.CreateNew);
                    l_objFs.Close();
                }
                // Unlike the world branch, this stream is opened here read-only and is disposed by
                // the using block once the loop ends.
                using (System.IO.FileStream l_ReadFile = new System.IO.FileStream(l_sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    byte[] l_ldata = new byte[Marshal.SizeOf(typeof(tagInfoFeedECONDayScripInfo))];
                    while (l_ReadFile.Read(l_ldata, 0, l_ldata.Length) > 0)
                    {
                        tagInfoFeedECONDayScripInfo l_objInfoFeedECONDayScripInfo = new tagInfoFeedECONDayScripInfo();
                        CTickerPlantECONDayScripInfo l_objTickerPlantECONDayScripInfo = new CTickerPlantECONDayScripInfo();
                        IntPtr pnt = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_objInfoFeedECONDayScripInfo));
                        Marshal.Copy(l_ldata, 0, pnt, Marshal.SizeOf(l_objInfoFeedECONDayScripInfo));
                        object l_objInfoFeedECONDayScripInfoObj = Marshal.PtrToStructure(pnt, l_objInfoFeedECONDayScripInfo.GetType());
                        l_objInfoFeedECONDayScripInfo = (tagInfoFeedECONDayScripInfo)l_objInfoFeedECONDayScripInfoObj;
                        Marshal.DestroyStructure(pnt, l_objInfoFeedECONDayScripInfo.GetType());
                        ConvertStructToClassInfo(l_objInfoFeedECONDayScripInfo, l_objTickerPlantECONDayScripInfo);
                        f_objECOINDScripMasterList.AddNode(l_objTickerPlantECONDayScripInfo);
                        Marshal.FreeCoTaskMem(pnt);
                    }

                }
            }

            // Every path that does not throw ends here with 0, including the missing-file early
            // return above.
            return 0;
        }


        //****************************ECOIND WORLD*********************************** 
        /*
            Purpose : To Get ECOIND World File from the file
            Resources : Reads Record From File And Populate the List
            Ouput : Returns 0
        */
        public short LoadECOINDWorldScripMasterFileInfo(CLINKLIST f_objECOINDWorldScripMasterList , TransferType f_enumTransferType)

        {
            // The transfer type is passed through as given, and the callee's return value comes
            // back unchanged.
            return ( m_objECOINDWorldScripInfo.LoadECOINDWorldScripMasterFileInfo( f_objECOINDWorldScripMasterList, f_enumTransferType));
        }

        /*
             Purpose : To get Country List
             Resources : Reads Record From File And Populate the List
             Ouput : Returns 0
        */
        public short GetCountryName(string f_strInstrumentType, ref System.Collections.ArrayList f_nCountryName)
        {
             // Only -1 from the world object is kept; any other result becomes 0, so a callee
             // return of, say, 5 reaches the caller as 0.
             if(-1 == m_objECOINDWorldScripInfo.GetCountryName(f_strInstrumentType, ref f_nCountryName))
                return -1;
             else
                return 0; 
        }


        /*
             Purpose : To get Frequency List
             Resources : Reads Record From File And Populate the List
             Ouput : Returns 0
        */
        public short GetFrequencyName(string f_strCountryName, ref System.Collections.ArrayList f_nFrequencyName)
        {
            // This uses the same -1 / 0 reduction as GetCountryName, and the list is filled
            // through the ref parameter.
            if (-1 == m_objECOINDWorldScripInfo.GetFrequencyName(f_strCountryName, ref f_nFrequencyName))
                return -1;
            else
                return 0; 
        }

        /*
            Purpose : To get EconDataSymbol List
            Resources : Reads Record From File And Populate the List, if f_nCountryName or Frequency is NULL then By default Populate Master List.
            Ouput : Returns 0
        */
            public short GetEconDataSymbolList(string f_strCountryName, string f_strFrequencyName, ref System.Collections.ArrayList f_strArrayList)
        {
            // The same -1 / 0 reduction applies, and the symbols are returned in f_strArrayList by
            // reference.
            if (-1 == m_objECOINDWorldScripInfo.GetEconDataSymbolList(f_strCountryName,f_strFrequencyName , ref f_strArrayList))
                return -1;
            else
                return 0;
        }



        /*
             Purpose : To get Scrip Detail
             Resources : Reads Record From File And Populate the List,if f_nCountryName or Frequency or EcondataSymbol is NULL then By Default populate the master list
             Ouput : Returns 0
        */
        public short GetECOINDWorldQuickWatch(string f_strSymbol, string f_strInstrument, string f_strCountryName, string f_strFrequencyName, ref CTickerPlantECONDayScripInfo f_objTickerPlantECONDayScripInfo)
        {
            // The same -1 / 0 reduction applies. The scrip info is passed by ref, so the callee
            // may replace the caller's reference as well as fill the object.
            if (-1 == m_objECOINDWorldScripInfo.GetECOINDWorldQuickWatch(f_strSymbol, f_strInstrument, f_strCountryName, f_strFrequencyName, ref f_objTickerPlantECONDayScripInfo))
                return -1;
            else 
                return 0;
         }

        public short ModifyTimeParamForDownLoadECOINDWorldScripMasterFileInfo(CLINKLIST f_objECOINDWorldScripMasterList, TransferType f_enumTransferType)
        {
            // Whatever f_enumTransferType holds, TRANSFER_CHANGE_RECORDS is passed on. The call
            // goes to the temp world object, whose resulting times are read back by
            // GetECOINDWorldTempMaxLastUpdateTime and GetECOINDWorldTempMinLastUpdateTime.
            return (m_objTempECOINDWorldScripInfo.ModifyTimeParamForDownLoadECOINDWorldScripMasterFileInfo(f_objECOINDWorldScripMasterList, (TransferType)( TransferType.TRANSFER_CHANGE_RECORDS)));
        }

            /*
                Purpose : To get EconData of the selected symbol
                Resources : Reads Record From File And Populate the List
                Ouput : Returns 0
            */
        public short GetECOINDWorldScripInfo(int f_nFTCode, int f_nEventHeaderId, byte[] f_btEventCountryName, byte[] f_btEventFrequencyName, CTickerPlantECONDayScripInfo f_objTickerPlantECONDayScripInfo)
        {
            // This overload looks up by numeric codes and byte-array names, and it returns the
            // callee's result without the -1 / 0 reduction used by the string overload.
            return (m_objECOINDWorldScripInfo.GetECOINDWorldScripInfo(f_nFTCode, f_nEventHeaderId, f_btEventCountryName, f_btEventFrequencyName , f_objTickerPlantECONDayScripInfo));
        }

            /*
                Purpose : To get EconData of the selected symbol
                Resources : Reads Record From File And Populate the List
                Ouput : Returns 0
            */
        public short GetECOINDWorldScripInfo(string f_strCountryName, string f_strFrequencyName, string f_strEventName, CLINKLIST f_objLinkListScripDetail)
        {
            // This string-keyed overload collects the matches into f_objLinkListScripDetail and
            // reduces the result to -1 or 0.
            if (-1 == m_objECOINDWorldScripInfo.GetECOINDWorldScripInfo(f_strCountryName, f_strFrequencyName , f_strEventName, f_objLinkListScripDetail))
                return -1;
            else
                return 0;
        }

        /*
             Purpose : To get ECOINDWorld Max LastUpdateTime
             Ouput : Max LastUpdateTime
         */
	        public int GetECOINDWorldMaxLastUpdateTime()
	        {
		        // The main world object supplies this value, so it reflects the data loaded
		        // through LoadECOINDWorldScripMasterFileInfo, not the temp instance.
		        return m_objECOINDWorldScripInfo.GetMaxLastUpdateTime();
	        }

        /*
             Purpose : To get ECOINDWorld Min LastUpdateTime
             Ouput : Min LastUpdateTime
         */
	        public int GetECOINDWorldMinLastUpdateTime()
	        {
		        return m_objECOINDWorldScripInfo.GetMinLastUpdateTime();
	        }

                /*
                     Purpose : To get ECOINDWorld Temp Max LastUpdateTime
                     Ouput : Max LastUpdateTime
                 */
	                public int GetECOINDWorldTempMaxLastUpdateTime()
	                {
		                // These two getters read the temp world object, the one filled by
		                // ModifyTimeParamForDownLoadECOINDWorldScripMasterFileInfo.
		                return m_objTempECOINDWorldScripInfo.GetMaxLastUpdateTime();
	                }

                /*
                     Purpose : To get ECOINDWorld Temp Min LastUpdateTime
                     Ouput : Min LastUpdateTime
                 */
	                public int GetECOINDWorldTempMinLastUpdateTime()
	                {
		                return m_objTempECOINDWorldScripInfo.GetMinLastUpdateTime();
	                }



            /*
                Purpose : To Check ECOINDWorld FileSize Integrity
                Ouput : Returns 0 or -1
            */
            public short CheckECOINDWorldFileSizeIntegrity(long f_nFileSize)
            {
                // The size check is done by the main world object, and its code is returned
                // unchanged.
                return (m_objECOINDWorldScripInfo.CheckFileSizeIntegrity(f_nFileSize));
            }

            /*
                Purpose : To Clean Up ECOINDWorld List
            */
            public void CleanUpECOINDWorld()
            {
                // Only the main world object is cleaned up; the temp world object and both Indian
                // objects are left as they are by this call.
                m_objECOINDWorldScripInfo.Cleanup();
            }

            /*
                Purpose : To AddInChanges Into  Records Hash List
                Resources : Reads Records and Populate into the Hash List
                Ouput : Returns 0
            */
            public short  AddInChangeRecordsHash(CLINKLIST f_objECONINDWorldScripMasterList)
            {
                // The change records from the given list are merged by the main world object, and
                // its return value is passed back unchanged.
                return m_objECOINDWorldScripInfo.AddInChangeRecordsHash(f_objECONINDWorldScripMasterList);
            }

            /*
                Purpose : To Write ECONINDWORLD Scrips In File
                Ouput : Returns 0
            */
            public short WriteECONINDWorldScrip()
            {
                // The main world object's current records are written out, and its return code is
                // passed back unchanged.
                return m_objECOINDWorldScripInfo.WriteECONINDWorldScrip();
            }


    }
}
