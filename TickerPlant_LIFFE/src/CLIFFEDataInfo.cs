using System;
using System.Collections;
using System.Collections.Generic;
using TickerPlant_Common;

namespace TickerPlant_LIFFE
{
    /// <summary>
    /// Front object for the LIFFE market data store. It routes touchline calls to the touchline
    /// cache, additional-detail calls to the additional-info cache, and scrip-master calls to the
    /// scrip cache. Only the scrip-master calls run under m_objMRELIFFEFAOScrip. Touchline and
    /// additional-info calls rely on whatever locking their own classes do.
    /// </summary>
    public class CLIFFEDataInfo
    {
        /// <param name="m_objLIFFEFAOScripInfo">Object to CLIFFEFAOScripInfo</param>
        private CLIFFEFAOScripInfo m_objLIFFEFAOScripInfo;

        /// <param name="m_objTempLIFFEFAOScripInfo">Object to Temporary CLIFFEFAOScripInfo</param>
        private CLIFFEFAOScripInfo m_objTempLIFFEFAOScripInfo;

        /// <param name="m_objLIFFETouchlineInfo">Object to CLIFFETouchlineInfo</param>
        private CLIFFETouchlineInfo m_objLIFFETouchlineInfo;

        /// <param name="m_objLinkListForTempLIFFEFAORecords">Object to CLINKLIST</param>
        private CLINKLIST m_objLinkListForTempLIFFEFAORecords;

        /// <param name="m_objLIFFEAdditionalInfo">Object to CLIFFEAdditionalInfo</param>
        private CLIFFEAdditionalInfo m_objLIFFEAdditionalInfo;

        /// <summary>
        /// mutex for invovling multiple threads 
        /// </summary>
        public static Object m_objMRELIFFEFAOScrip = 1;

        /// <summary>
        /// This function is used to Initializes the CLIFFEDataInfo Class object
        /// </summary>
        public CLIFFEDataInfo()
        {
            // The scrip cache serves every lookup and master-file call below, including the
            // temporary update times. The second scrip object, the temporary link list and the
            // temporary fields are only created here.
            m_objLIFFEFAOScripInfo = new CLIFFEFAOScripInfo();
            m_objTempLIFFEFAOScripInfo = new CLIFFEFAOScripInfo();
            m_objLIFFETouchlineInfo = new CLIFFETouchlineInfo();
            m_objLinkListForTempLIFFEFAORecords = new CLINKLIST();
            m_objLIFFEAdditionalInfo = new CLIFFEAdditionalInfo();
        }

        /// <summary>
        /// Convert Structure Touchline Information into Class Stucture Information.
        /// </summary>
        /// <param name="f_stInfoFeedLIFFETouchline"> Structure object of tagInfoFeedLIFFETouchline</param>
        /// <param name="f_objTickerPlantLIFFETouchline">Class Contents Touchline Information</param>
        /// <returns>0 on success -1 on failure</returns>
        public short ConvertStructToClassInfo(tagInfoFeedLIFFETouchline f_stInfoFeedLIFFETouchline, CTickerPlantLIFFETouchline f_objTickerPlantLIFFETouchline)
        {
            // A fresh additional-detail object is made on each call, so a conversion never sees
            // data left over from an earlier record.
            CTickerPlantLIFFEAdditional f_objLIFFEAdditonal = new CTickerPlantLIFFEAdditional();

            // The additional detail is looked up before the conversion because the touchline
            // conversion takes it as an input. The lookup key is segment, instrument type, FTCode
            // and exchange symbol. Its return value is not checked, so the conversion proceeds
            // with the object as the lookup left it.
            m_objLIFFEAdditionalInfo.GetLIFFEAdditionalDetail(f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.SegmentId,
                              f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.InstrumentType,
                              f_stInfoFeedLIFFETouchline.FTCode, f_stInfoFeedLIFFETouchline.ExchangeSymbol, ref f_objLIFFEAdditonal);

            // Only -1 counts as failure here. Any other return from the touchline conversion is
            // reported as success.
            if (-1 == m_objLIFFETouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedLIFFETouchline, f_objLIFFEAdditonal, f_objTickerPlantLIFFETouchline))
            {
                CErrorLog.WriteLog("LIFFEDataInfo.cs", " ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", (short)EnumLogLevel.ERROR);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Convert Structure NOMD Touchline Information into Class Stucture Information.
        /// </summary>
        /// <param name="f_stInfoFeedLIFFETouchline"> Structure object of tagInfoFeedLIFFETouchline</param>
        /// <param name="f_objTickerPlantLIFFETouchline">Class Contents Touchline Information</param>
        /// <returns>0 on success -1 on failure</returns>
        public short ConvertStructToClassInfo(tagInfoFeedLIFFETouchline f_stInfoFeedLIFFETouchline, CTickerPlantLIFFETouchline f_objTickerPlantLIFFETouchline, bool f_bNOMDFlag)
        {
            // This overload matches the one above but passes the NOMD flag, so the touchline class
            // can convert NOMD records differently.
            CTickerPlantLIFFEAdditional f_objLIFFEAdditonal = new CTickerPlantLIFFEAdditional();

            m_objLIFFEAdditionalInfo.GetLIFFEAdditionalDetail(f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.SegmentId,
                              f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.InstrumentType,
                              f_stInfoFeedLIFFETouchline.FTCode, f_stInfoFeedLIFFETouchline.ExchangeSymbol, ref f_objLIFFEAdditonal);             

            // The NOMD flag is handed through unchanged. Failure is again detected only by -1.
            if (-1 == m_objLIFFETouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedLIFFETouchline, f_objLIFFEAdditonal, f_objTickerPlantLIFFETouchline, f_bNOMDFlag))
            {
                CErrorLog.WriteLog("LIFFEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", (short)EnumLogLevel.ERROR);
                return -1;
            }
            return 0;
        }

       /// <summary>
        /// The purpose of this function is to add info sent by broadcast feed 
        /// in Hash table if record is not present in hash table else 
        /// update the info sent by broadcast
        /// </summary>
        /// <param name="f_objTickerPlantLIFFETouchline">It is a strut that encapsulates 
        /// LIFFE touchline info received from info feed server</param>
        /// <returns>0 on success and -1 on failure</returns>
        public short AddOrUpdateLIFFETouchlineInfo(CTickerPlantLIFFETouchline f_objTickerPlantLIFFETouchline)
        {
            // Touchline adds and updates are not made under m_objMRELIFFEFAOScrip. They can run at
            // the same time as scrip-master lookups and incremental updates.
            if (-1 == m_objLIFFETouchlineInfo.AddOrUpdateLIFFETouchlineInfo(f_objTickerPlantLIFFETouchline))
            {
                CErrorLog.WriteLog("LIFFETouchlineInfo.cs", "AddOrUpdateLIFFETouchlineInfo()",
                    "AddOrUpdateLIFFETouchlineInfo()for TullettBond Failed.", (short)EnumLogLevel.ERROR);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This function is used to achieve deletion of a LIFFE touchline record. 
        /// Record will be considered to be uniquely seleceted by using  f_nFTCode and  f_btExchangeSymbol.
        /// </summary>
        /// <param name="f_nFTCode">FTCode of Instrument</param>
        /// <param name="f_btExchangeSymbol">ExchangeSymbol of Instrument</param>
        /// <returns>0 on success and -1 on failure</returns>
        public short DeleteLIFFEFAOTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            // A failed delete returns -1 without logging. Callers that need a trace must log it
            // themselves.
            if (-1 == m_objLIFFETouchlineInfo.DeleteLIFFEFAOTouchlineRecord(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }            

        /// <summary>
        /// This function is used to achieve fetching of a LIFFE touchline record. 
        /// Record will be considered to be uniquely seleceted by using f_nFTCode and  f_btExchangeSymbol.
        /// </summary>
        /// <param name="f_nFTCode">FTCode of Instrument</param>
        /// <param name="f_btExchangeSymbol">ExchangeSymbol of Instrument</param>
        /// <param name="f_objTickerPlantLIFFETouchline">Object of CTickerPlantLIFFETouchline class</param>
        /// <returns>0 on success and -1 on failure</returns>
        public short GetLIFFEFAOTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantLIFFETouchline f_objTickerPlantLIFFETouchline)
        {
            // The record is written into the caller's object. On -1, the contents of that object
            // are whatever the touchline class left there.
            short retval = m_objLIFFETouchlineInfo.GetLIFFEFAOTouchlineRecord(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantLIFFETouchline);

            if (-1 == retval)
            {
                return -1;
            }            
            return 0;
        }

        /// <summary>
        /// This fucntion is used to clean up the touchline info
        /// </summary>
        public void CleanUp()
        {
            // Only the touchline cache is cleaned. Scrip master and additional info stay as they
            // are.
            m_objLIFFETouchlineInfo.CleanUp();
        }

        /// <summary>
        /// This function is used to check the integrity of the LIFFE FullFeed Master file Size
        /// </summary>
        /// <param name="f_nFileSize">FileSize to whic must be matched</param>
        /// <returns>0 on success else -1</returns>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            // The size check reads the scrip cache without taking m_objMRELIFFEFAOScrip. Unlike
            // the lookups, it is not serialized with incremental updates.
            if (-1 == m_objLIFFEFAOScripInfo.CheckFileSizeIntegrity(f_nFileSize))
            {
                CErrorLog.WriteLog("LIFFEDataInfo.cs", "CheckFileSizeIntegrity()", "CheckFileSizeIntegrity() Failed.", (short)EnumLogLevel.ERROR);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Convert Structure Information into Class Stucture Information.
        /// </summary>
        /// <param name="f_stInfoFeedLIFFEAdditionalInfo">Additional Information</param>
        /// <param name="f_objTickerPlantLIFFEAdditional">Class Contents Additional Information </param>
        /// <returns>0 on success else -1</returns>
        public short ConvertStructToClassInfo(tagInfoFeedLIFFEAdditionalInfo f_stInfoFeedLIFFEAdditionalInfo, CTickerPlantLIFFEAdditional f_objTickerPlantLIFFEAdditional)
        {
            // This overload converts an additional-info record, not a touchline. It is chosen by
            // the type of the first argument.
            if (-1 == m_objLIFFEAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedLIFFEAdditionalInfo, f_objTickerPlantLIFFEAdditional))
            {
                CErrorLog.WriteLog("LIFFEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", (short)EnumLogLevel.ERROR);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This function is used to Add LIFFE FAo Additional Info to the Hashtable.
        /// </summary>
        /// <param name="f_objTickerPlantLIFFEAdditional">Object of CTickerPlantLIFFEAdditionalInfo class with LIFFE additinal info</param>
        /// <returns>0 on success and -1 on failure</returns>
        public short AddLIFFEFAOAdditionalInfo(CTickerPlantLIFFEAdditional f_objTickerPlantLIFFEAdditional)
        {
            // The add goes to an add-or-update call, so a key that is already present is
            // overwritten rather than rejected.
            if (-1 == m_objLIFFEAdditionalInfo.AddOrUpdateLIFFEAdditionalDetail(f_objTickerPlantLIFFEAdditional))
            {
                CErrorLog.WriteLog("LIFFEDataInfo.cs", "AddLIFFEFAOAdditionalInfo()", "AddOrUpdateLIFFEAdditionalDetail() Failed.", (short)EnumLogLevel.ERROR);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This function is used to Delete the LIFFE Additional Info from Hashtable LIFFE.
        /// </summary>
        /// <param name="f_nSegmentId">SegmentId to which FIFFE FAO Record belongs</param>
        /// <param name="f_nInstrumentType">InstrumentId of the LIFFE FAO Record</param>
        /// <param name="f_nFTCode">FTCode of the LIFFE FAO Record</param>
        /// <param name="f_btExchangeSymbol">ExchangeSymbol of the LIFFE FAO Record</param>
        /// <returns>0</returns>
        public short DeleteLIFFEAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            // The result of the delete is discarded. This method always returns 0, even when no
            // record matched the key.
            m_objLIFFEAdditionalInfo.DeleteLIFFEAdditionalInfo(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol);
            return 0;
        }

        /// <summary>
        /// This function is used Get the LIFFE FAO Scrip Info 
        /// </summary>
        /// <param name="f_nFTCode">f_nFTCode as key for to get LIFFE FAO ScripInfo</param>
        /// <param name="f_btExchangeSymbol">f_btExchangeSymbol as key to get LIFFE FAO ScripInfo</param>
        /// <param name="f_objTickerPlantLIFFEScripInfo">Object of CTickerPlantLIFFEScripInfo class</param>
        /// <returns>0 on success and -1 on failure</returns>
        public short GetLIFFEFAOScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantLIFFEScripInfo f_objTickerPlantLIFFEScripInfo)
        {
            // The lock keeps the lookup from seeing the scrip tables halfway through an
            // incremental update, which holds the same lock.
            lock (m_objMRELIFFEFAOScrip)
            {
                if (-1 == m_objLIFFEFAOScripInfo.GetLIFFEFAOScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objTickerPlantLIFFEScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function is used get the LIFFE Symbol for the portfolio.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">Object  of CTickerPlantPortFolioInfo class</param>
        /// <param name="f_strArrayListSymbol">Arraylist containing the LIFFE symbol</param>
        /// <returns>0 on success and -1 on failure</returns>
        public short GetLIFFEFAOSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            // Symbols are appended to the caller's list inside the lock. Whatever the list already
            // held before the call stays in it.
            lock (m_objMRELIFFEFAOScrip)
            {
                if (-1 == m_objLIFFEFAOScripInfo.GetLIFFEFAOSymbol(f_objTickerPlantPortFolioInfo, ref f_strArrayListSymbol))
                {
                    CErrorLog.WriteLog("LIFFEDataInfo.cs", " GetLIFFEFAOSymbol()", "GetLIFFEFAOSymbol() Failed.", (short)EnumLogLevel.ERROR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function is used Get the ExpiryDates for LIFFE FAO and Spread Contracts.
        /// </summary>
        /// <param name="f_strSymbol">f_strSymbol for to iterate throught LIFFE FAO Records</param>
        /// <param name="f_nInstrumentType">f_nInstrumentType for to iterate throught LIFFE FAO Records</param>
        /// <param name="f_strOptionType">f_strOptionType for to iterate throught LIFFE FAO Records</param>
        /// <param name="f_strInstrument">f_strInstrument for to iterate throught LIFFE FAO Records</param>
        /// <param name="f_nSesssionIndicator">f_nSesssionIndicator for to iterate throught LIFFE FAO Records</param>
        /// <param name="f_bExactmatch">f_bExactmatch of te symbol</param>
        /// <param name="f_nArrayExpiryDates">ArrayList containing the expiry dates</param>
        /// <returns>0 on success and -1 on failure</returns>
        public short GetExpiryDates(string f_strSymbol, int f_nInstrumentType, string f_strOptionType, string f_strInstrument, int f_nSesssionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            // Only the future instrument ID is handled. Any other instrument type skips the switch
            // and returns 0 with the list unchanged, so an empty result does not mean failure.
            switch (f_nInstrumentType)
            {
                case (int)EnumLIFFEStandards.EnumInfoFeedLIFFEInstrumentID.INFOFEED_LIFFE_INTRUMENT_ID_FUTURE:
                    {
                        // The lock is taken only inside the future case, so unhandled types never
                        // wait on an incremental update.
                        lock (m_objMRELIFFEFAOScrip)
                        {
                            if (-1 == m_objLIFFEFAOScripInfo.GetExpiryDatesForLIFFEFAO(f_strSymbol, f_strOptionType, f_strInstrument, f_nSesssionIndicator, f_bExactmatch, ref f_nArrayExpiryDates))
                            {
                                CErrorLog.WriteLog("LIFFEDataInfo.cs", " GetExpiryDates()", "GetExpiryDates() Failed.", (short)EnumLogLevel.ERROR);
                                return -1;
                            }
                        }
                        break;
                    }
            }
            return 0;
        }

        /// <summary>
        /// This function is used Get the ExpiryDates for LIFFE FAO and Spread
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">Object of CTickerPlantPortFolioInfo class</param>
        /// <param name="f_strSymbol">f_strSymbol key for retriving the information</param>
        /// <param name="f_nArrayExpiryDates">arraylist containing the data</param>
        /// <returns>0 on success and -1 on failure</returns>
        public short GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            // This overload takes its filters from the portfolio object, not from separate
            // arguments.
            lock (m_objMRELIFFEFAOScrip)
            {
                if (-1 == m_objLIFFEFAOScripInfo.GetExpiryDates(f_objTickerPlantPortFolioInfo, f_strSymbol, ref f_nArrayExpiryDates))
                {
                    CErrorLog.WriteLog("LIFFEDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", (short)EnumLogLevel.ERROR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function is used Get the Expiry Date for the LIFFE FAO and Spread.
        /// </summary>
        /// <param name="f_nFTCode">f_nFTCode as key to get the Expiry Date</param>
        /// <param name="f_btExchangeSymbol">f_btExchangeSymbol as key to get the Expiry Date</param>
        /// <param name="f_nExpiryDate">Expiry Date of the LIFFE FAO and Spread Record to retrive.</param>
        /// <returns>0 on success and -1 on failure</returns>
        public short GetExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            // This lookup fills a single expiry date keyed by FTCode and byte exchange symbol.
            // f_nExpiryDate keeps its incoming value when the call fails.
            lock (m_objMRELIFFEFAOScrip)
            {
                if (-1 == m_objLIFFEFAOScripInfo.GetExpiryDate(f_nFTCode, f_btExchangeSymbol, ref f_nExpiryDate))
                {
                    CErrorLog.WriteLog("LIFFEDataInfo.cs", " GetExpiryDate()", " GetExpiryDate() Failed.", (short)EnumLogLevel.ERROR);
                    return -1;
                }
            }
            return 0;
        }

         /// <summary>
        /// This function is used get the frame work for the LIFFE FAO 
        /// Quick Watch including the ScripInfo and LIFFE Additional Info
        /// </summary>
        /// <param name="f_strInstrument">Instrument as key for data retrival </param>
        /// <param name="f_strSymbol">Symbol as key for data retrival </param>
        /// <param name="f_strOptionType">Option Type as key for data retrival </param>
        /// <param name="f_strStrikePrice">Strike Price as key for data retrival </param>
        /// <param name="f_nExpiryDate">Expiry Date as key for data retrival</param>
        /// <param name="f_nSessionIndicator">Session as key for data retrival </param>
        /// <param name="f_objTickerPlantLIFFEFAOScripInfo">Structure Object of CTickerPlantLIFFEScripInfo</param>
        /// <returns>
        /// 0 on Success else -1
        /// </returns>
        public short GetLIFFEFAOQuickWatch(string f_strInstrument, string f_strSymbol,
            string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate,
            int f_nSessionIndicator, ref CTickerPlantLIFFEScripInfo f_objTickerPlantLIFFEFAOScripInfo)
        {
            // All six keys are passed through unchanged. The strike price stays a string, so its
            // format must match the form stored in the scrip cache.
            lock (m_objMRELIFFEFAOScrip)
            {
                if (-1 == m_objLIFFEFAOScripInfo.GetLIFFEFAOQuickWatch(f_strInstrument, f_strSymbol, f_strOptionType,
                    f_strStrikePrice, f_nExpiryDate, f_nSessionIndicator, ref f_objTickerPlantLIFFEFAOScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function is used to get all the LIFFE/FAO/spread master records 
        /// for the selected symbol.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">object of CTickerPlantPortFolioInfo</param>
        /// <param name="f_objLinkListLIFFEFAOScripMaster">object of CLINKLIST</param>
        /// <returns>
        /// 0 on success and -1 on failure
        /// </returns>
        public short GetLIFFEFAOScripInfo
             (CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
             ref CLINKLIST f_objLinkListLIFFEFAOScripMaster)
        {
            // A negative contract type selects every master record for the symbol. Zero or any
            // positive value selects the contract-specific lookup. Both branches lock, so both are
            // serialized with incremental updates.
            if (f_objTickerPlantPortFolioInfo.m_nContractType < 0)
            {
                lock (m_objMRELIFFEFAOScrip)
                {
                    if (-1 == m_objLIFFEFAOScripInfo.GetLIFFEFAOScripInfo
                         (f_objTickerPlantPortFolioInfo,
                         ref f_objLinkListLIFFEFAOScripMaster))
                    {
                        CErrorLog.WriteLog("LIFFEDataInfo.cs", " GetLIFFEFAOScripInfo()",
                            "GetLIFFEFAOScripInfo() Failed.", (short)EnumLogLevel.ERROR);
                        return -1;
                    }
                }
            }
            else
            {
                lock (m_objMRELIFFEFAOScrip)
                {
                    if (-1 == m_objLIFFEFAOScripInfo.GetLIFFEFAOContractScripInfo
                         (f_objTickerPlantPortFolioInfo,
                         ref f_objLinkListLIFFEFAOScripMaster))
                    {
                        CErrorLog.WriteLog("LIFFEDataInfo.cs", " GetLIFFEFAOScripInfo()",
                            " GetLIFFEFAOContractScripInfo() Failed.", (short)EnumLogLevel.ERROR);
                        return -1;
                    }
                }
            }
            return 0;
       }

        /// <summary>
        /// This function is used Get the Strike Price for LIFFE FAO and Spread
        /// </summary>
        /// <param name="f_strInstrument">f_strInstrument as key for data retrival </param>
        /// <param name="f_strSymbol">f_strSymbol as key for data retrival </param>
        /// <param name="f_strOptionType">f_strOptionType as key for data retrival </param>
        /// <param name="f_strSessionIndicator">f_strSessionIndicator as key for data retrival </param>
        /// <param name="f_nExpiryDate">f_nExpiryDate as key for data retrival </param>
        /// <param name="f_nArrayStrikePrices">Array List containing the LIFFE FAO Data.</param>
        /// <returns>0 on success and -1 on failure</returns>
        public short GetLIFFEFAOStrikePrice(string f_strSymbol, string f_strInstrument, 
            string f_strOptionType, string f_strSessionIndicator,
            int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            // Failure returns -1 without a log entry, unlike the expiry-date lookups.
            lock (m_objMRELIFFEFAOScrip)
            {
                if (-1 == m_objLIFFEFAOScripInfo.GetLIFFEFAOStrikePrice(f_strSymbol,
                    f_strInstrument, f_strOptionType, f_strSessionIndicator, 
                    f_nExpiryDate, ref f_nArrayStrikePrices))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function is used get the Max Important Date NOMD ModifiedLastUpdateTime 
        /// </summary>
        /// <returns>Max LastUpdateTime</returns>
        public int GetLIFFEFAOMaxLastUpdateTime()
        {
            // The result is read under the lock so it cannot reflect an incremental file that is
            // only partly applied.
            int retVal = 0;
            lock (m_objMRELIFFEFAOScrip)
            {
                retVal = m_objLIFFEFAOScripInfo.GetMaxLastUpdateTime();
            }
            return retVal;
        }

        /// <summary>
        /// This function is used get the Min Important Date NOMD ModifiedLastUpdateTime 
        /// </summary>
        /// <returns>Min LastUpdateTime</returns>
        public int GetLIFFEFAOMinLastUpdateTime()
        {
            int retVal = 0;
            lock (m_objMRELIFFEFAOScrip)
            {
                retVal = m_objLIFFEFAOScripInfo.GetMinLastUpdateTime();
            }
            return retVal;
        }

        /// <summary>
        /// This function is used to sget the temporary MaxLastUpdateTime
        /// </summary>
        /// <returns>MaxLastUpdateTime</returns>
        public int GetTempLIFFEFAOMaxLastUpdateTime()
        {
            // Despite the name, this reads the temporary maximum from the main scrip object, not
            // from m_objTempLIFFEFAOScripInfo.
            int retVal = 0;
            lock (m_objMRELIFFEFAOScrip)
            {
                retVal = m_objLIFFEFAOScripInfo.GetLIFFETempMaxLastUpdateTime();
            }
            return retVal;
        }

        /// <summary>
        /// This function is used to get the Temporary MinLastUpdateTime
        /// </summary>
        /// <returns>MinLastUpdateTime</returns>
        public int GetTempLIFFEFAOMinLastUpdateTime()
        {
            // Like the method above, this reads the temporary minimum through the main scrip
            // object.
            int retVal = 0;
            lock (m_objMRELIFFEFAOScrip)
            {
                retVal = m_objLIFFEFAOScripInfo.GetLIFFETempMinLastUpdateTime();
            }
            return retVal;
        }

        /// <summary>
        /// This function is used Get the LIFFE FAO and & Spread Symbol & Symbol Details.
        /// </summary>
        /// <param name="f_strInstrument">f_strInstrument as key to get the parameter value</param>
        /// <param name="f_strOptionType">f_strOptionType as key to get the parameter value</param>
        /// <param name="f_nSessionIndicator">f_nSessionIndicator as key to get the parameter value</param>
        /// <param name="f_objSymbolFTCodeExchSymbolHashTable">Hashtable containing the input FTCode and Exchange Symbol </param>
        /// <returns>0 on success and -1 on failure</returns>
        public short GetLIFFEFAOSymbolAndDetails(string f_strInstrument, string f_strOptionType,
           int f_nSessionIndicator, ref Hashtable f_objSymbolFTCodeExchSymbolHashTable)
        {
            // Results go into the caller's hashtable, keyed by symbol with FTCode and
            // exchange-symbol details. Entries already present are not cleared here.
            lock (m_objMRELIFFEFAOScrip)
            {
                if (-1 == m_objLIFFEFAOScripInfo.GetLIFFEFAOSymbolAndDetails(f_strInstrument, f_strOptionType, f_nSessionIndicator, ref f_objSymbolFTCodeExchSymbolHashTable))
                {
                    CErrorLog.WriteLog("LIFFEDataInfo.cs", " GetLIFFEFAOSymbolAndDetails()", " GetLIFFEFAOSymbolAndDetails() Failed.", (short)EnumLogLevel.ERROR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function is used get the LIFFE FAO Expiry Date for
        /// corresponding FTCode and Exchange Symbol.
        /// </summary>
        /// <param name="f_nFTCode">FTCode of the LIFFE FAO Script</param>
        /// <param name="f_btExchangeSymbol">Exchange Symbol of the LIFFE FAO Script</param>
        /// <param name="f_nExpiryDate">Expiry Date returned </param>
        /// <returns>0 on success and -1 on failure</returns>
        public short GetLIFFEFAOExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            // This is a separate entry point from GetExpiryDate(int, byte[], ref int) and calls a
            // different scrip method, although the arguments are the same.
            lock (m_objMRELIFFEFAOScrip)
            {
                if (-1 == m_objLIFFEFAOScripInfo.GetLIFFEFAOExpiryDate(f_nFTCode, f_btExchangeSymbol, ref f_nExpiryDate))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function is used to get the Expiry Dates for the
        /// LIFFE FAO Scrip sequenced by Expiry Dates.
        /// </summary>
        /// <param name="f_nFTCode">FTCode of the CTickerPlantLIFFEScripInfo Class</param>
        /// <param name="f_strExchangeSymbol"> ExchangeSymbol of the CTickerPlantLIFFEScripInfo Class</param>
        /// <param name="f_nSortedExpiryDates"> Sorted ExpiryDates of the CTickerPlantLIFFEScripInfo Class</param>
        /// <returns>0 on success else -1</returns>
        public short GetExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedExpiryDates)
        
        {
            // The string exchange symbol chooses this overload over the byte-array one. The dates
            // come back in a SortedList, so they are ordered by key.
            lock (m_objMRELIFFEFAOScrip)
            {
                if (-1 == m_objLIFFEFAOScripInfo.GetExpiryDates(f_nFTCode, f_strExchangeSymbol, ref f_nSortedExpiryDates))

                {
                    // This failure is logged at INFO, not ERROR, so it does not show at error-only
                    // log levels.
                    CErrorLog.WriteLog("LIFFEDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", (short)EnumLogLevel.INFO);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function is used to Get the      parameter value based on the input paramete.
        /// </summary>
        /// <param name="f_nFTCode">FTCode of the requested data</param>
        /// <param name="f_strExchangeSymbol">Exchange Symbol  of the requested data</param>
        /// <param name="f_nSortedlistExpiryDates">Output Sorted list of Expiry Dates </param>
        /// <returns>0 on success and -1 on failure</returns>
        public short GetExpiryDate(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {
            // This has the same signature shape as the GetExpiryDates overload above, but it calls
            // the scrip cache's GetExpiryDate.
            lock (m_objMRELIFFEFAOScrip)
            {
                if (-1 == m_objLIFFEFAOScripInfo.GetExpiryDate(f_nFTCode, f_strExchangeSymbol, ref f_nSortedlistExpiryDates))
                {
                    CErrorLog.WriteLog("LIFFEDataInfo.cs", " GetExpiryDate()", " GetExpiryDate() Failed.", (short)EnumLogLevel.ERROR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function is used Get the ExpiryDates for LIFFE FAO and Spread.
        /// </summary>
        /// <param name="f_strSymbol">f_strSymbol as key to get the parameter value</param>
        /// <param name="f_bExactmatch">Exactmatch = true otherwiae false</param>
        /// <param name="f_strInstrument">f_strInstrument as key to get the parameter value</param>
        /// <param name="f_nSessionIndicator">f_nSessionIndicator as key to get the parameter value</param>
        /// <param name="f_nArrayExpiryDates">Array list of expiry dates</param>
        /// <returns> 0 on success and -1 on failure</returns>
        public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, string f_strInstrument, 
            int f_nSessionIndicator, ref ArrayList f_nArrayExpiryDates)
        {
            // The exact-match flag goes to the scrip cache, which decides whether a symbol must
            // match fully or only in part.
            lock (m_objMRELIFFEFAOScrip)
            {
                if (-1 == m_objLIFFEFAOScripInfo.GetExpiryDates(f_strSymbol, f_bExactmatch, f_strInstrument, f_nSessionIndicator, ref f_nArrayExpiryDates))
                {
                    CErrorLog.WriteLog("LIFFEDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", (short)EnumLogLevel.ERROR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function is used for Add or Update the scrip master incremental file
        /// informaiton in the hashtable
        /// </summary>
        /// <param name="f_strFileName">incremental file name</param>
        /// <returns>0 on success and -1 on failure</returns>
        public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // The whole incremental file is applied while holding the lock, so every scrip lookup
            // waits until the update ends. A long file stalls readers for the whole time it takes.
            lock (m_objMRELIFFEFAOScrip)
            {
                if (-1 == m_objLIFFEFAOScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
                {
                    CErrorLog.WriteLog("LIFFEDataInfo.cs", " UpdateScripMasterIncrementalFileInfo()", " UpdateScripMasterIncrementalFileInfo() Failed.", (short)EnumLogLevel.ERROR);
                    return -1;
                }
            }
            return 0;
        }
    }
}
