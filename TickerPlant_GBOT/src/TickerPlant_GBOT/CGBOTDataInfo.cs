/*
 * Wraps the GBOT F&O scrip, index master, index, touchline and additional-detail stores behind one
 * object. Each method forwards to one or more stores, returns -1 when a store returns -1 (usually
 * after an error log) and returns 0 otherwise. Master files load straight into the main stores
 * through the Initialise...FileInfo methods. FTP files go to separate temp stores first, and the
 * matching AddOrUpdateTempToMain... call must follow that load to merge them into the main store.
 * Touchline and index structs are converted only after their additional detail is looked up, so
 * additional records added earlier feed into each conversion.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_GBOT
{
    /// <summary>
    /// Every store field is created in the constructor and never reassigned afterwards, so the
    /// forwarding methods call them directly.
    /// </summary>
    public class CGBOTDataInfo
    {
        //-------------------------------------------------------------------------------
        //Member Variables
        //-------------------------------------------------------------------------------
        private CGBOTFAOScripInfo					m_objGBOTFAOScripInfo;
        /// <summary>
        /// Main index master store: filled by InitialiseGBOTIndexMasterFileInfo and the target of
        /// AddOrUpdateTempToMainGBOTIndexFileInfo.
        /// </summary>
        private CGBOTIndexMasterInfo				m_objGBOTIndexScripInfo;
        private CGBOTIndexInfo						m_objGBOTIndexInfo;
        /// <summary>
        /// Temp F&amp;O scrip store: touched only by the FTP load, the temp min/max update-time
        /// getters and CleanupGBOT.
        /// </summary>
        private CGBOTFAOScripInfo                   m_objTempGBOTFAOScripInfo;
        private CGBOTFAOTouchlineInfo				m_objGBOTFAOTouchlineInfo;
        /// <summary>
        /// Temp index master store: filled by InitialiseGBOTIndexMasterFTPFileInfo with
        /// TEMP_TRANSFER_TYPE and read back in full by the index merge.
        /// </summary>
        private CGBOTIndexMasterInfo				m_objTempGBOTIndexScripInfo;
        private CGBOTFAOAdditionalInfo				m_objGBOTFAOAdditionalInfo;
        private CGBOTFAOIndexAdditionalInfo			m_objGBOTFAOIndexAdditionalInfo;
        /// <summary>
        /// Pending F&amp;O records: filled by InitialiseGBOTScripMasterFTPFileInfo and emptied by
        /// AddOrUpdateTempToMainGBOTFAOScripFileInfo only when its merge succeeds.
        /// </summary>
        private CLINKLIST                           m_objLinkListForTempGBOTFAORecords;

        //-------------------------------------------------------------------------------
        //Constructor
        //-------------------------------------------------------------------------------
        public CGBOTDataInfo()
        {
            // Main and temp stores of the same type are distinct instances, so FTP data held in a
            // temp store stays out of the main store until a merge call.
            m_objGBOTFAOScripInfo = new CGBOTFAOScripInfo();
            m_objTempGBOTFAOScripInfo = new CGBOTFAOScripInfo();
            m_objLinkListForTempGBOTFAORecords = new CLINKLIST();
            m_objGBOTFAOTouchlineInfo = new CGBOTFAOTouchlineInfo();
            m_objGBOTFAOAdditionalInfo = new CGBOTFAOAdditionalInfo();
            m_objGBOTIndexScripInfo = new CGBOTIndexMasterInfo();
            m_objGBOTIndexInfo = new CGBOTIndexInfo();
            m_objGBOTFAOIndexAdditionalInfo = new CGBOTFAOIndexAdditionalInfo();
            m_objTempGBOTIndexScripInfo = new CGBOTIndexMasterInfo();
        }

        /// <summary>
        /// Two-step load into the main F&amp;O store. The file is parsed into a local list, which
        /// is then loaded. Either step returning -1 stops the method with -1.
        /// </summary>
        public short InitialiseGBOTScripMasterFileInfo(string f_strFileName)
        {
            CLINKLIST objGBOTFAOScripMasterLinkList = new CLINKLIST();

            // A parse failure returns before LoadGBOTFAOScripMasterFileInfo runs.
            if (-1 == m_objGBOTFAOScripInfo.GetGBOTFAOScripMasterFileInfo(f_strFileName, objGBOTFAOScripMasterLinkList))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " InitialiseGBOTScripMasterFileInfo()", 
                    " GetGBOTFAOScripMasterFileInfo() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }
            // UNKNOWN marks a direct master load. The FTP path uses TEMP_TRANSFER_TYPE and the
            // merge uses MAIN_TRANSFER_TYPE.
            if (-1 == m_objGBOTFAOScripInfo.LoadGBOTFAOScripMasterFileInfo(objGBOTFAOScripMasterLinkList,
                (TransferType)TransferType.UNKNOWN))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " InitialiseGBOTScripMasterFileInfo()",
                    " LoadGBOTFAOScripMasterFileInfo() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }

            // The local list is emptied only on success; on the failure paths it is simply dropped
            // with the method.
            objGBOTFAOScripMasterLinkList.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Same parse-then-load sequence as the scrip master, aimed at the main index master store.
        /// </summary>
        public short InitialiseGBOTIndexMasterFileInfo(string f_strFileName)
        {
            CLINKLIST objGBOTIndexScripMasterLinkList = new CLINKLIST();

            if (-1 == m_objGBOTIndexScripInfo.GetGBOTIndexMasterFileInfo(f_strFileName, objGBOTIndexScripMasterLinkList))
            {
                CErrorLog.WriteLog(
                    "GBOTDataInfo.cs",
                    "InitialiseGBOTIndexMasterFileInfo()",
                    "GetMCXIndexMasterFileInfo() Failed.",
                    (short)en_ClientCdore.CLIENT_BSE);

                return -1;
            }

            if (-1 == m_objGBOTIndexScripInfo.LoadGBOTIndexMasterFileInfo(
                        objGBOTIndexScripMasterLinkList,
                        (TransferType)TransferType.UNKNOWN))
            {
                CErrorLog.WriteLog(
                    "GBOTDataInfo.cs",
                    " InitialiseGBOTIndexMasterFileInfo()",
                    " LoadMCXIndexMasterFileInfo() Failed.",
                    (short)en_ClientCdore.CLIENT_BSE);

                return -1;
            }
            objGBOTIndexScripMasterLinkList.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// The FTP file is parsed with the main store's parser. The records are then kept for a
        /// later merge and time-adjusted in the temp store; the main store's data is not loaded
        /// here.
        /// </summary>
        public short InitialiseGBOTScripMasterFTPFileInfo(string f_strFileName)
        {
            CLINKLIST objGBOTFAOScripMasterLinkList = new CLINKLIST();

            if (-1 == m_objGBOTFAOScripInfo.GetGBOTFAOScripMasterFileInfo(f_strFileName, objGBOTFAOScripMasterLinkList))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " InitialiseGBOTScripMasterFTPFileInfo()",
                    " GetGBOTFAOScripMasterFileInfo() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }


            // The pending list is filled before the time step and before the local list is
            // cleared. AddOrUpdateTempToMainGBOTFAOScripFileInfo later merges this pending list.
            m_objLinkListForTempGBOTFAORecords.CopyList(objGBOTFAOScripMasterLinkList);
            // The temp store receives the records with TEMP_TRANSFER_TYPE, and its min/max last
            // update times become readable through the GetTempGBOTFAO... getters.
            if (-1 == m_objTempGBOTFAOScripInfo.ModifyTimeParameterForGBOTFAOScripMasterFileInfo(objGBOTFAOScripMasterLinkList,
                (TransferType)TransferType.TEMP_TRANSFER_TYPE))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " InitialiseGBOTScripMasterFTPFileInfo()",
                    " ModifyTimeParameterForGBOTFAOScripMasterFileInfo() Failed.", 
                    (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }
            objGBOTFAOScripMasterLinkList.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Reads from the main store. The temp-store counterparts below reflect only the last FTP
        /// load.
        /// </summary>
        public int GetGBOTFAOMaxLastUpdateTime()
        {
            return m_objGBOTFAOScripInfo.GetMaxLastUpdateTime();
        }

        public int GetTempGBOTFAOMaxLastUpdateTime()
        {
            return m_objTempGBOTFAOScripInfo.GetMaxLastUpdateTime(); 
        }

        public int GetTempGBOTFAOMinLastUpdateTime()
        {
            return m_objTempGBOTFAOScripInfo.GetMinLastUpdateTime(); 
        }

        /// <summary>
        /// Checks against the main F&amp;O store. Only -1 counts as failure: a store result of 1 or
        /// -2 is returned as 0.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            if (-1 == m_objGBOTFAOScripInfo.CheckFileSizeIntegrity(f_nFileSize))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", "CheckFileSizeIntegrity()", 
                    "CheckFileSizeIntegrity() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Same check against the main index master store. The log entry reuses the F&amp;O method
        /// name.
        /// </summary>
        public short CheckIndexFileSizeIntegrity(long f_nFileSize)
        {
            if (-1 == m_objGBOTIndexScripInfo.CheckFileSizeIntegrity(f_nFileSize))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", "CheckFileSizeIntegrity()",
                    "CheckFileSizeIntegrity() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }
            else
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Clears only the main F&amp;O scrip store and always returns 0.
        /// </summary>
        public short CleanUpGBOTFAO()
        {
            if (m_objGBOTFAOScripInfo != null)
            {
                m_objGBOTFAOScripInfo.Cleanup();
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's object from the main store by FT code, underlying, expiry, strike and
        /// option type. No log is written, so a miss returns -1 quietly.
        /// </summary>
        public short GetGBOTFAOScripInfo(Int32 f_nFTCode, Int32 f_nIdentifierOfTheUnderLying,
                Int32 f_nContractExpiry,Int32 f_nStrikePrice, 
                Byte[] f_btOptionType,
                CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo)
        {

            if (-1 == m_objGBOTFAOScripInfo.GetGBOTFAOScripInfo(f_nFTCode,
                f_nIdentifierOfTheUnderLying, f_nContractExpiry, f_nStrikePrice,
                f_btOptionType, f_objTickerPlantGBOTScripInfo))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// Lookup by text fields instead of numeric codes; the store may replace the caller's
        /// reference since it is passed by ref.
        /// </summary>
        public short GetGBOTFAOQuickWatch(String f_strSymbol, Int32 f_nExpiryDate, String f_strStrumentType, String f_strOptionType, String f_strStrikePrice, ref CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo)
        {
            if (-1 == m_objGBOTFAOScripInfo.GetGBOTFAOQuickWatch(f_strSymbol, f_nExpiryDate, f_strStrumentType, f_strOptionType, f_strStrikePrice, ref f_objTickerPlantGBOTScripInfo))
            {
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// Expiry dates by symbol. The exact-match flag and the instrument and option-type filters
        /// are handed to the store unchanged.
        /// </summary>
        public short GetExpiryDates(String f_strSymbol, bool f_bExactmatch, String f_strInstrument, String f_strOptionType, ref ArrayList f_nArrayExpiryDates)
        {
            if (-1 == m_objGBOTFAOScripInfo.GetExpiryDates(f_strSymbol,f_bExactmatch,f_strInstrument,f_strOptionType,ref f_nArrayExpiryDates))
            {
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Reads symbol names from the main index master store for one instrument id.
        /// </summary>
        public short GetGBOTFAOIndexNames(int f_nInstrumentID, ref ArrayList f_strArrayListSymbol)
        {
            if (-1 == m_objGBOTIndexScripInfo.GetGBOTFAOIndexNames(f_nInstrumentID, ref f_strArrayListSymbol))
            {
                CErrorLog.WriteLog(
                    "GBOTDataInfo.cs",
                    "GetGBOTFAOIndexNames()",
                    "GetGBOTFAOIndexNames() Failed.",
                    (short)en_ClientCdore.CLIENT_BSE);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Only a negative contract type reaches the store. For example, m_nContractType 0 or 3
        /// returns 0 at once with the caller's list untouched, while -1 runs the lookup.
        /// </summary>
        public short GetGBOTFAOScripInfoForQuickWatch(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            ref CLINKLIST f_objLinkListGBOTFAOScripMaster)
        {
            if (f_objTickerPlantPortFolioInfo.m_nContractType >= 0)
            {
                return 0;
            }

            if (-1 == m_objGBOTFAOScripInfo.GetGBOTFAOScripInfoForQuickWatch(
                f_objTickerPlantPortFolioInfo,
                ref f_objLinkListGBOTFAOScripMaster))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " GetGBOTFAOScripInfo()",
                    "GetGBOTFAOScripInfo() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Same contract-type guard as the quick-watch variant, but it uses the store's general
        /// scrip lookup.
        /// </summary>
        public short GetGBOTFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                ref CLINKLIST f_objLinkListGBOTFAOScripMaster)
        {
            if (f_objTickerPlantPortFolioInfo.m_nContractType >= 0)
            {
                return 0;
            }

            if (-1 == m_objGBOTFAOScripInfo.GetGBOTFAOScripInfo(
                f_objTickerPlantPortFolioInfo,
                ref f_objLinkListGBOTFAOScripMaster))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " GetGBOTFAOScripInfo()",
                    "GetGBOTFAOScripInfo() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's touchline object from the touchline store, keyed by the same five
        /// fields as the scrip lookup.
        /// </summary>
        public short GetGBOTFAOTouchlineRecord(Int32 f_nFTCode, Int32 f_nIdentifierOfTheUnderlying, 
                        Int32 f_nExpiryDate, Int32 f_nStrikePrice, 
                        Byte[] f_btOptionType, CTickerPlantGBOTFAOTouchline f_objTickerPlantGBOTTouchline)
        {
            if (-1 == m_objGBOTFAOTouchlineInfo.GetGBOTFAOTouchlineInfo(f_nFTCode, 
                f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, 
                f_btOptionType, f_objTickerPlantGBOTTouchline))
            {
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Removes one touchline entry by the same five-field key; a -1 from the store is returned
        /// without logging.
        /// </summary>
        public short DeleteGBOTFAOTouchlineRecord(Int32 f_nFTCode, 
                Int32 f_nIdentifierOfTheUnderlying, 
                Int32 f_nExpiryDate, Int32 f_nStrikePrice, 
                Byte[] f_btOptionType)
        {            
            if (-1 == m_objGBOTFAOTouchlineInfo.DeleteGBOTFAOTouchlineInfo(f_nFTCode, 
                f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, 
                f_btOptionType))
            {                
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's list from the main F&amp;O store.
        /// </summary>
        public short GetContractTypeRecords(ref CLINKLIST f_objLinkListGBOTFAOScripMaster)
        {
            if (-1 == m_objGBOTFAOScripInfo.GetContractTypeRecords(ref
                        f_objLinkListGBOTFAOScripMaster))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", "GetContractTypeRecords()",
                    "GetContractTypeRecords() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same as GetContractTypeRecords but filtered by symbol, with exact or partial matching as
        /// the flag selects.
        /// </summary>
        public short GetContractTypeRecordsWithSymbol(String f_strSymbol, Boolean f_bExactmatch,
            ref CLINKLIST f_objLinkListGBOTFAOScripMaster)
        {
            if (-1 == m_objGBOTFAOScripInfo.GetContractTypeRecordsWithSymbol(f_strSymbol, f_bExactmatch, ref
                        f_objLinkListGBOTFAOScripMaster))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", "GetContractTypeRecordsWithSymbol()", 
                    "GetContractTypeRecordsWithSymbol() Failed.", 
                    (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Converts a raw index additional-info struct into its class form; storing it is a
        /// separate call to AddGBOTIndexAdditionalRecord.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedGBOTIndexAdditionalInfo f_stInfoFeedGBOTIndexAdditional,
                                CTickerPlantGBOTIndexAdditionalInfo f_objTickerPlantGBOTIndexAdditional)
        {
            if (-1 == m_objGBOTFAOIndexAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedGBOTIndexAdditional,
                f_objTickerPlantGBOTIndexAdditional))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " ConvertStructToClassInfo()",
                    "ConvertStructToClassInfo() Failed.", 
                    (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }            
            return 0;
        }

        /// <summary>
        /// Adds or updates the detail that the index ConvertStructToClassInfo overload later looks
        /// up.
        /// </summary>
        public short AddGBOTIndexAdditionalRecord(CTickerPlantGBOTIndexAdditionalInfo f_objTickerPlantGBOTindexAdditional)
        {
            if (-1 == m_objGBOTFAOIndexAdditionalInfo.
                AddOrUpdateGBOTIndexAdditionalDetail(f_objTickerPlantGBOTindexAdditional))
            {
                return -1;
            }

            return 0;

        }

        /// <summary>
        /// An index struct is converted in two steps: its additional detail is looked up first,
        /// then it is merged into the caller's object.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedGBOTIndex f_stInfoFeedGBOTIndex,
                                         CTickerPlantGBOTIndex f_objTickerPlantGBOTIndex)
        {
            // A fresh object per call keeps detail from an earlier message out of this conversion.
            CTickerPlantGBOTIndexAdditionalInfo objTempGBOTIndexAdditional = new CTickerPlantGBOTIndexAdditionalInfo();

            // Keyed by segment id and instrument type from the message header plus the FT code.
            // The lookup's return value is not checked, and conversion runs with the object as the
            // lookup left it.
            m_objGBOTFAOIndexAdditionalInfo.GetGBOTIndexAdditionalDetail(f_stInfoFeedGBOTIndex.InfoFeedMsgHeader.SegmentId,
                        f_stInfoFeedGBOTIndex.InfoFeedMsgHeader.InstrumentType,
                        f_stInfoFeedGBOTIndex.FTCode,
                        ref objTempGBOTIndexAdditional);


            if (-1 == m_objGBOTIndexInfo.ConvertStructToClassInfo(f_stInfoFeedGBOTIndex,
                objTempGBOTIndexAdditional, f_objTickerPlantGBOTIndex))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " ConvertStructToClassInfo()",
                    "ConvertStructToClassInfo() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills quote data from the main F&amp;O store by the five-field key and logs on -1.
        /// </summary>
        public short GetGBOTFAOGetQuoteScripDataInfo(Int32 f_nFTCode, Int32 f_nIdentifierOfTheUnderlying,  Int32 f_nExpiryDate, Int32 f_nStrikePrice, 
                                                Byte[] f_btOptionType, 
                                                ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            if (-1 == m_objGBOTFAOScripInfo.GetGBOTFAOGetQuoteScripDataInfo(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, 
            f_nStrikePrice, f_btOptionType,ref f_objGetQuoteScripDataInfo))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " GetGBOTFAOGetQuoteScripDataInfo()",
                    " GetGBOTFAOGetQuoteScripDataInfo() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Fills the caller's list with symbols from the main F&amp;O store.
        /// </summary>
        public short GetGBOTFAOSymbol(ref ArrayList f_strArraylistSymbol)
        {
            if (-1 == m_objGBOTFAOScripInfo.GetGBOTFAOSymbol(ref f_strArraylistSymbol))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// The int-plus-SortedList overload; the compiler picks it over the int-plus-ArrayList
        /// overload below by the type of the ref argument.
        /// </summary>
        public	short GetExpiryDates(int f_nUniqueIdentifier, 
                                     ref SortedList f_nSortedListExpiryDates)
        {
            if(-1 == m_objGBOTFAOScripInfo.GetExpiryDates(f_nUniqueIdentifier, 
                                                            ref f_nSortedListExpiryDates))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " GetExpiryDates()", 
                    " GetExpiryDates() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// The ArrayList overload, keyed by the underlying's identifier.
        /// </summary>
        public	short GetExpiryDates(int f_nIdentifierOfTheUnderLying, 
            ref ArrayList f_nArrayExpiryDates)
        {
            if(-1 == m_objGBOTFAOScripInfo.GetExpiryDates(f_nIdentifierOfTheUnderLying, 
                ref f_nArrayExpiryDates))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " GetExpiryDates()",
                    " GetExpiryDates() Failed.", (short)en_ClientCdore.CLIENT_GBX);
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Looks up the touchline's additional detail by seven fields: header segment id and
        /// instrument type, then FT code, underlying, expiry, strike and option type. It then
        /// converts the struct with that detail, in the same two-step pattern as the index
        /// overload, and does not check the lookup's result.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedGBOTFAOTouchline f_stInfoFeedGBOTFAOTouchline, 
                        CTickerPlantGBOTFAOTouchline f_objTickerPlantGBOTFAOTouchline)
        {
            CTickerPlantGBOTFAOAdditionalInfo  objTempGBOTFAOAdditional = 
                new CTickerPlantGBOTFAOAdditionalInfo();

            m_objGBOTFAOAdditionalInfo.GetGBOTFAOAdditionalDetail(f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.SegmentId,
                                                            f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.InstrumentType,
                                                            f_stInfoFeedGBOTFAOTouchline.FTCode, 
                                                            f_stInfoFeedGBOTFAOTouchline.IdentifierOfTheUnderlying,
                                                            f_stInfoFeedGBOTFAOTouchline.ExpiryDate, 
                                                            f_stInfoFeedGBOTFAOTouchline.StrikePrice,
                                                            f_stInfoFeedGBOTFAOTouchline.OptionType,
                                                            ref objTempGBOTFAOAdditional);
            
            
            if (-1 == m_objGBOTFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedGBOTFAOTouchline,
                                                        objTempGBOTFAOAdditional, 
                                                        f_objTickerPlantGBOTFAOTouchline))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " ConvertStructToClassInfo()", 
                    " ConvertStructToClassInfo() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Stores a converted touchline; a -1 from the touchline store is logged and returned.
        /// </summary>
        public short AddOrUpdateGBOTFAOTouchlineInfo(CTickerPlantGBOTFAOTouchline f_objTickerPlantGBOTFAOTouchline)
        {
            if (-1 == m_objGBOTFAOTouchlineInfo.AddOrUpdateGBOTFAOTouchlineInfo(f_objTickerPlantGBOTFAOTouchline))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " AddOrUpdateGBOTFAOTouchlineInfo()",
                    "AddOrUpdateGBOTFAOTouchlineInfo() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Identical to the previous touchline overload except that the NOMD flag is passed through
        /// unchanged to the touchline store's conversion.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedGBOTFAOTouchline f_stInfoFeedGBOTFAOTouchline, CTickerPlantGBOTFAOTouchline f_objTickerPlantGBOTFAOTouchline,
                                  bool f_bNOMDFlag)
        {

            CTickerPlantGBOTFAOAdditionalInfo objTempGBOTFAOAdditional = new CTickerPlantGBOTFAOAdditionalInfo();

            m_objGBOTFAOAdditionalInfo.GetGBOTFAOAdditionalDetail(f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.SegmentId,
                                                            f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.InstrumentType,
                                                            f_stInfoFeedGBOTFAOTouchline.FTCode, f_stInfoFeedGBOTFAOTouchline.IdentifierOfTheUnderlying,
                                                            f_stInfoFeedGBOTFAOTouchline.ExpiryDate, f_stInfoFeedGBOTFAOTouchline.StrikePrice,
                                                            f_stInfoFeedGBOTFAOTouchline.OptionType,
                                                            ref objTempGBOTFAOAdditional);
            
            
            if (-1 == m_objGBOTFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedGBOTFAOTouchline,
            objTempGBOTFAOAdditional, f_objTickerPlantGBOTFAOTouchline,f_bNOMDFlag))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Converts a raw F&amp;O additional-info struct. Storing it for later touchline
        /// conversions is done by AddGBOTFAOAdditionalInfo.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedGBOTFAOAdditionalInfo f_stInfoFeedGBOTFAOAdditionalInfo, CTickerPlantGBOTFAOAdditionalInfo f_objTickerPlantGBOTFAOAdditionalInfo)
        {
            if (-1 == m_objGBOTFAOAdditionalInfo.ConvertStructToClassInfo(              
                    f_stInfoFeedGBOTFAOAdditionalInfo, f_objTickerPlantGBOTFAOAdditionalInfo))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " ConvertStructToClassInfo()", 
                " ConvertStructToClassInfo() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Adds or updates the F&amp;O additional detail read by the touchline conversions.
        /// </summary>
        public short AddGBOTFAOAdditionalInfo(CTickerPlantGBOTFAOAdditionalInfo f_objTickerPlantGBOTFAOAdditionalInfo)
        {
            if (-1 == m_objGBOTFAOAdditionalInfo.AddOrUpdateGBOTFAOAdditionalDetail(f_objTickerPlantGBOTFAOAdditionalInfo))
            {

                CErrorLog.WriteLog("GBOTDataInfo.cs", "AddGBOTFAOAdditionalInfo()", 
                    "AddOrUpdateGBOTFAOAdditionalDetail() Failed.", 
                    (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Merges the pending FTP records into the main F&amp;O store. It relies on
        /// InitialiseGBOTScripMasterFTPFileInfo having filled the pending list, and an empty list
        /// is passed on as is.
        /// </summary>
        public short AddOrUpdateTempToMainGBOTFAOScripFileInfo()
        {
            // The records are entered in the main store's change hash before they are loaded with
            // MAIN_TRANSFER_TYPE. If this fails, nothing is loaded.
            if (-1 == m_objGBOTFAOScripInfo.AddInChangeRecordsHash(m_objLinkListForTempGBOTFAORecords))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " AddOrUpdateTempToMainGBOTFAOScripFileInfo()", 
                "AddInChangeRecordsHash() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }

            if (-1 == m_objGBOTFAOScripInfo.LoadGBOTFAOScripMasterFileInfo(m_objLinkListForTempGBOTFAORecords,
                (TransferType)TransferType.MAIN_TRANSFER_TYPE))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " AddOrUpdateTempToMainGBOTFAOScripFileInfo()", 
                    "LoadLIFFEScripMasterFileInfo() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }
            // Reached only after both steps succeed; a failed merge leaves the pending records in
            // place.
            m_objLinkListForTempGBOTFAORecords.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Returns the store's result unchanged, without mapping it to 0 or -1.
        /// </summary>
        public short WriteGBOTFAOScrip()
        {
            return (m_objGBOTFAOScripInfo.WriteGBOTFAOScrip());
        }

        /// <summary>
        /// Fills strike prices for one symbol, instrument, option type and expiry from the main
        /// F&amp;O store.
        /// </summary>
        public short GetStrikePrice(String f_strSymbol,
            String f_strInstrument, String f_strOptionType, Int32 f_nExpiryDate, ref ArrayList f_nArrayStrikePrice)
        {
            if (-1 == m_objGBOTFAOScripInfo.GetStrikePrice(f_strSymbol,
                f_strInstrument, f_strOptionType, f_nExpiryDate, ref f_nArrayStrikePrice))
            {
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Resolves an instrument id from a key string through the main F&amp;O store. The ref
        /// value is whatever the store sets.
        /// </summary>
        public short GetInstrumentID(string f_strGBOTKey, 
            ref int f_nInstrumentID)
        {
            if (-1 == m_objGBOTFAOScripInfo.GetInstrumentID(f_strGBOTKey, ref f_nInstrumentID))
            {
                return (-1);
            }

            return 0;
        }
        /// <summary>
        /// Index master lookup by symbol. The overload below uses segment, instrument type and FT
        /// code, and fills the caller's object without ref.
        /// </summary>
        public short GetGBOTIndexMasterRecord(String f_strSymbol, 
            ref CTickerPlantGBOTIndexMasterInfo f_objTickerPlantGBOTIndexMasterInfo)
        {
            if (-1 == m_objGBOTIndexScripInfo.GetGBOTIndexMasterRecord(f_strSymbol, 
                ref f_objTickerPlantGBOTIndexMasterInfo))
            {
                return (-1);
            }
            return 0;
        }

        public short GetGBOTIndexMasterRecord(Int32 f_nSegmentId, Int32 f_nInstrumenttype, 
            Int32 f_nFTCode, CTickerPlantGBOTIndexMasterInfo f_objTickerPlantGBOTIndexMasterInfo)
        {
            if (-1 == m_objGBOTIndexScripInfo.GetGBOTIndexMasterRecord(f_nSegmentId, 
            f_nInstrumenttype, f_nFTCode, f_objTickerPlantGBOTIndexMasterInfo))
            {
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Removes one entry from the index store by segment, instrument type and FT code.
        /// </summary>
        public short DeleteGBOTIndexInfoRecord(Int32 f_nSegmentId, 
            Int32 f_nInstrumentType, Int32 f_nFTCode)
        {
            if (-1 == m_objGBOTIndexInfo.DeleteGBOTIndexInfoRecord(f_nSegmentId,
                f_nInstrumentType, f_nFTCode))
            {
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's index object by segment, instrument type and FT code.
        /// </summary>
        public short GetGBOTIndexInfoRecord(int f_nSegmentId, 
            int f_nInstrumentType, int f_nFTCode, CTickerPlantGBOTIndex f_objTickerPlantGBOTIndex)
        {
            if (-1 == m_objGBOTIndexInfo.GetGBOTIndexInfoRecord(f_nSegmentId,
                f_nInstrumentType, f_nFTCode, f_objTickerPlantGBOTIndex))
            {
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Stores a converted index record and logs on -1.
        /// </summary>
        public short AddOrUpdateGBOTIndexInfo(CTickerPlantGBOTIndex f_objTickerPlantGBOTindex)
        {
            if (-1 == m_objGBOTIndexInfo.AddOrUpdateGBOTIndexInfo(f_objTickerPlantGBOTindex))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " AddOrUpdateGBOTIndexInfo()",
                    " AddOrUpdateGBOTIndexInfo() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes index additional detail through the additional-info store.
        /// </summary>
        public short DeleteGBOTIndexAdditionalInfoRecord(int f_nSegmentId,
            int f_nInstrumentType, int f_nFTCode)
        {
            if (-1 == m_objGBOTFAOIndexAdditionalInfo.DeleteGBOTIndexAdditionalInfo(f_nFTCode))
            {
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's list from the main index master store for the given portfolio entry.
        /// </summary>
        public short GetGBOTIndexMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST   f_objLinkListGBOTScripMaster)
        {
            if (-1 == m_objGBOTIndexScripInfo.GetGBOTIndexMasterInfo(f_objTickerPlantPortFolioInfo, f_objLinkListGBOTScripMaster))
            {
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Clears the four F&amp;O stores (main scrip, touchline, temp scrip, additional). The
        /// index store is cleared separately through CleanUpIndexInfo.
        /// </summary>
        public short CleanupGBOT()
        {
            m_objGBOTFAOScripInfo.Cleanup();
            m_objGBOTFAOTouchlineInfo.CleanUp();
            m_objTempGBOTFAOScripInfo.Cleanup();
            m_objGBOTFAOAdditionalInfo.CleanUp();
            return 0;
        }

        /// <summary>
        /// Resolves an instrument id from a key string through the main index master store.
        /// </summary>
        public short GetIndexInstrumentID(string f_strBFXKey, ref int f_nInstrumentID)
        {
            if (-1 == m_objGBOTIndexScripInfo.GetIndexInstrumentID(f_strBFXKey, ref f_nInstrumentID))
            {
                return (-1);
            }

            return 0;
        }

        /// <summary>
        /// Merges the temp index master store into the main one in three steps: read all temp
        /// records, add them to the change hash, then load them with MAIN_TRANSFER_TYPE. Any step
        /// returning -1 stops the merge.
        /// </summary>
        public short AddOrUpdateTempToMainGBOTIndexFileInfo()
        {
            CLINKLIST objGBOTScripLinkList = new CLINKLIST();
            // Unlike the F&O merge, no pending list is kept: the records are read back out of the
            // temp store each time.
            if (-1 == m_objTempGBOTIndexScripInfo.GetGBOTIndexMasterInfo(objGBOTScripLinkList))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " AddOrUpdateTempToMainGBOTIndexFileInfo()",
                "GetGBOTIndexMasterInfo() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }

            if (-1 == m_objGBOTIndexScripInfo.AddInChangeRecordsHash(objGBOTScripLinkList))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " AddOrUpdateTempToMainGBOTIndexFileInfo()",
                                "AddInChangeRecordsHash() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }

            if (-1 == m_objGBOTIndexScripInfo.LoadGBOTIndexMasterFileInfo(objGBOTScripLinkList,
                (TransferType)TransferType.MAIN_TRANSFER_TYPE))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " AddOrUpdateTempToMainGBOTIndexFileInfo()", 
                "LoadGBOTIndexMasterFileInfo() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Returns the index store's result unchanged.
        /// </summary>
        public short WriteGBOTIndex()
        {
            return (m_objGBOTIndexScripInfo.WriteGBOTIndex());
        }

        /// <summary>
        /// Reads from the main index master store. GetGBOTIndexTemp... reads the temp one.
        /// </summary>
        public	int GetGBOTIndexMaxLastUpdateTime()
        {
            return m_objGBOTIndexScripInfo.GetMaxLastUpdateTime();
        }

        /// <summary>
        /// Clears only the index store, not the index master stores.
        /// </summary>
        public void CleanUpIndexInfo()
        {
            m_objGBOTIndexInfo.Cleanup();
        }

        /// <summary>
        /// The FTP index file is parsed and loaded into the temp index master store only.
        /// AddOrUpdateTempToMainGBOTIndexFileInfo moves it to the main store later.
        /// </summary>
        public short InitialiseGBOTIndexMasterFTPFileInfo(string f_strFileName)
        {
            CLINKLIST objGBOTScripMasterLinkList = new CLINKLIST();

            if (-1 == m_objTempGBOTIndexScripInfo.GetGBOTIndexMasterFileInfo(f_strFileName, objGBOTScripMasterLinkList))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", "InitialiseGBOTIndexMasterFTPFileInfo()",
                "GetGBOTIndexMasterFileInfo() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }


            // TEMP_TRANSFER_TYPE keeps this load apart from direct master loads (UNKNOWN) and
            // merges (MAIN_TRANSFER_TYPE).
            if (-1 == m_objTempGBOTIndexScripInfo.LoadGBOTIndexMasterFileInfo(objGBOTScripMasterLinkList,
                (TransferType)TransferType.TEMP_TRANSFER_TYPE))
            {
                CErrorLog.WriteLog("GBOTDataInfo.cs", " InitialiseGBOTIndexMasterFTPFileInfo()",
                    " LoadGBOTIndexMasterFileInfo() Failed.", (short)en_ClientCdore.CLIENT_GBX);

                return -1;
            }

            objGBOTScripMasterLinkList.DeleteAllNodes();
            return 0;
        }

        public int GetGBOTIndexTempMaxLastUpdateTime()
        {
            return m_objTempGBOTIndexScripInfo.GetMaxLastUpdateTime();
        }

        public	int GetGBOTIndexTempMinLastUpdateTime()
        {
            return m_objTempGBOTIndexScripInfo.GetMinLastUpdateTime();
        }

        /// <summary>
        /// Unlike CheckIndexFileSizeIntegrity, this passes the store's result through unchanged and
        /// writes no log.
        /// </summary>
        public short CheckFileSizeIntegrityGBOTIndex(long f_nFileSize)
        {
            return (m_objGBOTIndexScripInfo.CheckFileSizeIntegrity(f_nFileSize));
        }

    }
}
