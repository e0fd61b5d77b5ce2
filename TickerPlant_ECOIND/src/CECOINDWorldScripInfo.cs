#region refrences
using System;
using TickerPlant_Common;
using System.Collections;
using System.Runtime.InteropServices;
using System.IO;
#endregion

namespace TickerPlant_ECOIND
{
    /// <summary>
    /// Holds the in-memory economic indicator master. Scrips are keyed as
    /// SegmentId|InstrumentType|FTCode|EventHeaderId|Country|Frequency. Three lookup tables for
    /// country, country|frequency and country|frequency|event are built beside it, and a
    /// pending-change table feeds the rewrite of the fixed-size master file.
    /// </summary>
    public class CECOINDWorldScripInfo
    {
        #region Private Members
        /**
       * Hashtable that stores ECONIND WORLD Scrip Information
       */
        private Hashtable m_objECOINDWorldScripInfoHashtable = new Hashtable();

        /**
         * Hash table which stores the CountryName verses Frequency Name
         */
        private Hashtable m_objEconCountryDetailHashTable = new Hashtable();

        /**
         * Hash table which stores the CountryName '|' Frequency Name verses Event Name
         */
        private Hashtable m_objCountryNameAndFrequencyEventHashTable = new Hashtable();
        /**
         * Hash table which stores the CountryName '|' Frequency Name '|' EventName  
         */
        private Hashtable m_objECONINDEventScripInfoHashTable = new Hashtable();
                        //This variable store the latest RecordNo for processing
        private int m_nRecordNo = 0;
        /**
        * Hashtable that stores the keys of Updated Scrips
        */
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();
        /// <summary>
        /// Both bounds start at 0. The loaders seed the minimum from the first record of a list;
        /// otherwise a starting 0 would stay the minimum for any positive update times.
        /// </summary>
        private int m_nMinTime = 0;
        private int m_nMaxLastUpdatetime=0;
        #endregion

        /**
         * Purpose: Clears Hash Table.
         * Input: NA 
         * Return: result
         * Modified Date: 18-3-2008
         * Reason for modification: Added three hashtable for Econ...
         */
        public Int16 Cleanup()
        {
            // Only the tables are emptied. The record counter and the min/max update times keep
            // their values until the next load sets them again.
            m_objECOINDWorldScripInfoHashtable.Clear();
            m_objUpdatedKeyHashTable.Clear();
            m_objEconCountryDetailHashTable.Clear();
            m_objCountryNameAndFrequencyEventHashTable.Clear();
            m_objECONINDEventScripInfoHashTable.Clear();
            return Constants.SUCCESS;
        }

        /**
         * Purpose: Returns the time of record having the max last update time
         * Input:
         * Return:int maxlastupdate time
         */
        public int GetMaxLastUpdateTime()
        {
            return m_nMaxLastUpdatetime;
        }

        /**
         * Purpose: Returns the time of record having the min last update time
         * Input:
         * Return:int min last update time
         */
        public int GetMinLastUpdateTime()
        {
            return m_nMinTime;
        }
        /**
         * Purpose: Add A ECOINDWorldScrip Detail in class and its key in Hashtable
         * Input: Scrip Detail as input
         * Return: result
         * Modified Date: 25-3-2008
         * Reason for modification:changes are done as per structure msg changes
         */
        private Int16 AddOrUpdateECOINDWorldScrip(CTickerPlantECONDayScripInfo f_objTickerPlantECONDayScripInfo)
        {
            // Key built by CreateKey with segment 38 and instrument type 2 always, whatever the
            // record's own header holds.
            string l_strECOINDWorldScripKey = "";

            //Update the max and min last updatetime of the scrip
            if (f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                // The maximum only ever rises and the minimum only ever falls here, so one record
                // with an extreme time fixes the bound until a loader reseeds it.
                m_nMaxLastUpdatetime = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime;
            }
            if (f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                m_nMinTime = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime;
            }

            /**
            * Utilisation of Static CreateKey 
            * Input: Segment ID|InstrumentType|FTCode|HeaderId|EventCountryName|EventFrequencyName
            * Output: 38|2|55|110|USA|Monthly
            */

            if (CreateKey(38, 2, f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nFTCode,
                            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHeaderId,
                            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCountryName,
                            f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName,
                            ref l_strECOINDWorldScripKey) == Constants.FAILURE)
            {
                CErrorLog.WriteLog("ECOINDScripInfo.cs", " AddOrUpdateECOINDWorldScrip()", "CreateKey() Failed.", (short)ErrorLevel.HIGH);
                return Constants.FAILURE;
            }



            //checking the key exists in the hashtable
            if (IsKeyExist(l_strECOINDWorldScripKey) == Constants.IS_KEY_PRESENT)
            {

                // Existing key. The stored scrip is updated in place, and the derived lookup
                // tables below are not touched, so they keep the names seen when the key was first
                // added.
                CECOINDWorldScrip l_objECOINDWorldScrip = (CECOINDWorldScrip)m_objECOINDWorldScripInfoHashtable[l_strECOINDWorldScripKey];
                if (l_objECOINDWorldScrip != null)
                {

                    CTickerPlantECONDayScripInfo l_objECONDAYTickerPlantMsg = new CTickerPlantECONDayScripInfo();

                    // Reads the stored copy only to recover its record number.
                    l_objECOINDWorldScrip.GetECOINDWorldScrip(l_objECONDAYTickerPlantMsg);
                    //since the current record updated value comes as default i.1 0 copy the initial record no
                    f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nRecordNo = l_objECONDAYTickerPlantMsg.m_objTickerPlantECONDayScripDetail.m_nRecordNo;
                    l_objECOINDWorldScrip.UpdateECOINDWorldScrip(f_objTickerPlantECONDayScripInfo);

                }

            }
            else
            {
                // hashtable dont contain key
                CECOINDWorldScrip l_objECOINDWorldScrip = new CECOINDWorldScrip();

                if (l_objECOINDWorldScrip != null)
                {

                    /**
                    * if someone send record no as -1 and if key is not present then that record no will be retained as it is sent by sender
                    " if key is not present and record no sent by sender is 0 ( i.e 0 ) then that record no will be taken as already assigned record no i.e old record no incremented by 1
                    */
                    if (f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nRecordNo == 0 && m_nRecordNo != -1)
                    {
                        f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nRecordNo = m_nRecordNo = m_nRecordNo + 1;
                    }
                    l_objECOINDWorldScrip.UpdateECOINDWorldScrip(f_objTickerPlantECONDayScripInfo);
                    // Hashtable.Add would throw on a duplicate key. IsKeyExist above guarantees
                    // the key is new here.
                    m_objECOINDWorldScripInfoHashtable.Add(l_strECOINDWorldScripKey, l_objECOINDWorldScrip);


                    //CALCULATE THE ECONDAY_EVENT_COUNTRY_DETAIL STARTS HERE
                    string l_strEventCountryName = "";

                    // Country and frequency are compared after trailing NUL bytes are removed, so
                    // fixed-width padded names match the plain strings used by the query methods.
                    l_strEventCountryName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCountryName);

                    string l_strEventFrequencyName = "";
                    l_strEventFrequencyName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName);


                    // INDIA (any case) and an empty country are kept out of the
                    // country/frequency/event lookups. Such records are still stored in the main
                    // table.
                    if (l_strEventCountryName.ToUpper() != "INDIA" && l_strEventCountryName != "")
                    {
                        // if key is only countryName then only insert in hashtable
                        // if key is countryName then append frequency names
                        if (m_objEconCountryDetailHashTable.Contains(l_strEventCountryName) == true)
                        {
                            ArrayList l_FrequencyNameList = new ArrayList();
                            l_FrequencyNameList = (ArrayList)m_objEconCountryDetailHashTable[l_strEventCountryName];

                            // Frequencies are kept unique per country, and empty frequency names
                            // are skipped.
                            if (l_FrequencyNameList.Contains(l_strEventFrequencyName) == false && l_strEventFrequencyName != "")
                            {
                                l_FrequencyNameList.Add(l_strEventFrequencyName);
                            }
                            // The list is the same object held by the table, so this reassignment
                            // changes nothing. The Add above already updated it in place.
                            m_objEconCountryDetailHashTable[l_strEventCountryName] = l_FrequencyNameList;

                        }
                        else
                        {
                            // if key is not present then add the countryName
                            if (m_objEconCountryDetailHashTable.Contains(l_strEventCountryName) == false && l_strEventCountryName != "")
                            {
                                ArrayList l_FrequencyNameList = new ArrayList();

                                // A country is listed only once it has a non-empty frequency. A
                                // country seen only with empty frequencies never appears in
                                // GetCountryName.
                                if (l_strEventFrequencyName != "")
                                {
                                    l_FrequencyNameList.Add(l_strEventFrequencyName);
                                    m_objEconCountryDetailHashTable.Add(l_strEventCountryName, l_FrequencyNameList);
                                }
                            }
                        }
                    }//end of if (l_strEventCountryName != "INDIA")
                    //CALCULATE THE ECONDAY_EVENT_COUNTRY_DETAIL ENDS HERE

                    //CALCULATE THE ECONDAY_EVENTCOUNTRY_FREQUENCY_HASH STARTS HERE



                    if (l_strEventCountryName.ToUpper() != "INDIA" && l_strEventCountryName != "")
                    {
                        //creating key as Country | Frequency
                        string l_strKeyCountryFrequency = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCountryName) +
                                                            '|'.ToString() +
                                                            CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName);
                        //checking for the key whether it is present or absent
                        if (m_objCountryNameAndFrequencyEventHashTable.Contains(l_strKeyCountryFrequency) == false)
                        {
                            ArrayList l_EventNameList = new ArrayList();
                            // A country|frequency entry is created only with a non-empty event
                            // name, so every list in this table has at least one event.
                            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventName) != "")
                            {
                                l_EventNameList.Add(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventName));
                                m_objCountryNameAndFrequencyEventHashTable.Add(l_strKeyCountryFrequency, l_EventNameList);
                            }

                        }
                        else
                        {
                            ArrayList l_EventNameList = new ArrayList();
                            l_EventNameList = (ArrayList)m_objCountryNameAndFrequencyEventHashTable[l_strKeyCountryFrequency];

                            // Event names are kept unique within each country|frequency list.
                            if (l_EventNameList.Contains(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventName)) == false)
                            {
                                if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventName) != "")
                                {
                                    l_EventNameList.Add(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventName));
                                    m_objCountryNameAndFrequencyEventHashTable[l_strKeyCountryFrequency] = l_EventNameList;

                                }
                            }

                        }


                        //CALCULATE THE ECONDAY_EVENTCOUNTRY_FREQUENCY_HASH END HERE

                        // CALCULATE THE hashtable 3 keycountryname and frequency name and EventName STRT HERE
                        string l_strEventCountryFrequencyEvent = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCountryName) + '|'.ToString() +
                        CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName) + '|'.ToString() +
                        CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventName);

                        // check if the key is present in hashtable or not
                        if (m_objECONINDEventScripInfoHashTable.ContainsKey(l_strEventCountryFrequencyEvent) == false)
                        {
                            m_objECONINDEventScripInfoHashTable.Add(l_strEventCountryFrequencyEvent, f_objTickerPlantECONDayScripInfo);
                        }

                        // CALCULATE THE hashtable 3 keycountryname and frequency name and EventName END HERE
                    }//end of if (l_strEventCountryName != "INDIA")

                }
            }


            return Constants.SUCCESS;

        }


        /**
         * Purpose: Returns Key using fllowing parameters 
         * Input: Segment Id,Instrument Type,(FTCode,EventHeaderId,EventCountryName,EventFrequencyName)
         * Output: Key in form- SegmentId|InstrumentType|FTCode|EventHeaderId|EventCountryName|EventFrequencyName
         * Return: result
         */
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nEventHeaderId, byte[] f_btEventCountryName, byte[] f_btEventFrequencyName, ref string f_strECOINDWorldScripKey)
        {

            /*Key formed
              * SegmentId|InstrumentType|FTCode|EventHeaderId|EventCountryName|EventFrequencyName
              */

            f_strECOINDWorldScripKey = f_nSegmentId.ToString() + '|' +
                                        f_nInstrumentType.ToString() + '|' +
                                        f_nFTCode.ToString() + '|' +
                                        f_nEventHeaderId.ToString()+'|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btEventCountryName) + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btEventFrequencyName);

            return Constants.SUCCESS;
        }


        /**
         * Purpose: Checks whether the particular key exits in Hashtable or not.
         * Input: Key in form- SegmentId|InstrumentType|FTCode|EventHeaderId|EventCountryName|EventFrequencyName
         * Return: result .
         */
        private Int16 IsKeyExist(string f_strECOINDWorldScripKey)
        {
            // Only the main scrip table is checked. The derived lookup tables are not consulted.
            if (m_objECOINDWorldScripInfoHashtable.ContainsKey(f_strECOINDWorldScripKey) == false)
            {
                return Constants.IS_KEY_NOT_PRESENT;
            }
            return Constants.IS_KEY_PRESENT;
        }

        /**
         * Purpose: This methoed is calling the method to add or update the hashtable.
         * Input: Scrip Details.
         * Return: result
         * Modified Date: 25-3-2008
         * Reason for modification:changes are done as per structure msg changes
         */
        public Int16 UpdateECOINDWorldScripInfo(CTickerPlantECONDayScripInfo f_objTickerPlantECONDayScripInfo)
        {

            // Any record that fails to key stops the caller's load at that record. Records before
            // it stay stored.
            if (AddOrUpdateECOINDWorldScrip(f_objTickerPlantECONDayScripInfo) == Constants.FAILURE)
            {
                CErrorLog.WriteLog("ECOINDScripInfo.cs", " AddOrUpdateECOINDWorldScrip()", "UpdateECOINDWorldScripInfo() Failed.", (short)ErrorLevel.HIGH);

                return Constants.FAILURE;
            }
            return Constants.SUCCESS;

        }

        /**
         * Purpose: This method loads the file generated by the Processor that we have created . This file contains the scrip file for first time.
         * 1) It checks whether there are any records in the FIle or not, 2) then it fetches all the records and assigns the Record No to all the packets
         * After fetching the packets it is added or updated for the first time.
         * 3)After that Hash of Symbol and Scrip Record No is maintained here 4) Max and Min LastUpdateTime are calculated 
         * Input: List of Scrip,f_enumtransferType
         * Return: result
         * Modified Date: 14-03-2008
         * Modified Date : 27/6/12
         * Reason for modification:changes are done as per structure msg changes and for Inuse flag concept
         */
        public Int16 LoadECOINDWorldScripMasterFileInfo(CLINKLIST f_objECOINDWorldScripMasterList, TransferType f_enumTransferType)
        {
            /* Checks whether there are any records in file or not. If there are no records in the file then return SUCCESS ! */
            CTickerPlantECONDayScripInfo l_objECONDAYTickerPlantMsg = null;

            // The list is walked with GetFirstNode and then GetNextNode, so its cursor is moved by
            // this loop. An empty list returns SUCCESS and leaves all state unchanged, apart from
            // the counter reset for a whole-file load.
            int l_nNoOfSCrips = f_objECOINDWorldScripMasterList.GetNoOfNodes();

            // add node do not require the node that we are passing to LINKLIST should be removed
            if (f_enumTransferType == TransferType.WHOLE_FILE)
            {
                //Initialising the File Record No. 
                m_nRecordNo = 0;
            }

            for (int l_nCnt = 0; l_nCnt < l_nNoOfSCrips; l_nCnt++)
            {

                if (0 == l_nCnt)
                {

                    l_objECONDAYTickerPlantMsg = (CTickerPlantECONDayScripInfo)f_objECOINDWorldScripMasterList.GetFirstNode();
                }
                else
                {

                    l_objECONDAYTickerPlantMsg = (CTickerPlantECONDayScripInfo)f_objECOINDWorldScripMasterList.GetNextNode();
                }
                if (l_objECONDAYTickerPlantMsg != null)
                {

                    //Setting the Min Last Update Time
                    if (l_nCnt == 0)
                    {
                        m_nMinTime = l_objECONDAYTickerPlantMsg.m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime;
                    }

                    if (f_enumTransferType == TransferType.WHOLE_FILE)
                    {
                        //Here we are assigning the Record No
                        l_objECONDAYTickerPlantMsg.m_objTickerPlantECONDayScripDetail.m_nRecordNo = l_nCnt + 1;

                        // Increment the File Record No
                        m_nRecordNo++;
                    }
                    else if (f_enumTransferType == TransferType.PARTIAL)
                    {
                        // A partial transfer clears the record number and sets the counter to -1.
                        // New keys then keep 0 rather than take the next sequential number, and
                        // existing keys take their stored number in AddOrUpdateECOINDWorldScrip.
                        l_objECONDAYTickerPlantMsg.m_objTickerPlantECONDayScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }

                    // A failure stops the load at this record. Records processed before it remain
                    // stored.
                    if (-1 == UpdateECOINDWorldScripInfo(l_objECONDAYTickerPlantMsg))
                    {
                        CErrorLog.WriteLog("ECOINDScripInfo.cs", "LoadECOINDWorldScripMasterFileInfo()", "UpdateECOINDWorldScripInfo() Failed.", (short)ErrorLevel.HIGH);
                        return Constants.FAILURE;
                    }
                }
            }

            return Constants.SUCCESS;
        }



        /**
         * Purpose:It will return the values from the quick watch with selected parameters.
         * Input: Symbol,Instrument Type,Country Name,Frequency Name
         * Output: ScripDetail which you are searching.
         * Return: result
         * Modified Date: 25-3-2008
         * Reason for modification:changes are done as per structure msg changes
         */
        public Int16 GetECOINDWorldQuickWatch(string f_strSymbol, string f_strInstrument, string f_strCountryName, string f_strFrequencyName, ref CTickerPlantECONDayScripInfo f_objTickerPlantECONDayScripInfo)
        {

            // INITIALIZE 
            IDictionaryEnumerator l_objIDictionaryEnumerator = m_objECOINDWorldScripInfoHashtable.GetEnumerator();

            CLINKLIST l_objLinkListScripDetail = new CLINKLIST();
            CTickerPlantECONDayScripInfo l_objECONDAYTickerPlantMsg;

            // 1 for INDIA , 2 for WORLD
            int l_nInstrumentType = 0;
            switch (f_strInstrument)
            {
                case "INDIA":
                    l_nInstrumentType = 1;
                    break;
                case "WORLD":
                    l_nInstrumentType = 2;
                    break;
                default:
                    break;
            }

            // One buffer object is refilled for every scrip. On a match it is the object handed
            // back, and the loop stops at once, so no later refill overwrites it.
            l_objECONDAYTickerPlantMsg = new CTickerPlantECONDayScripInfo();
            while (l_objIDictionaryEnumerator.MoveNext())
            {

                CECOINDWorldScrip l_objECOINDWorldScrip = (CECOINDWorldScrip)l_objIDictionaryEnumerator.Value;
                l_objLinkListScripDetail = new CLINKLIST();
                l_objECOINDWorldScrip.GetECOINDWorldScrip(l_objECONDAYTickerPlantMsg);

                if (l_objECONDAYTickerPlantMsg != null)
                {
                    // Only WORLD queries are matched. An INDIA query scans the whole table and
                    // matches nothing.
                    if (l_nInstrumentType == 2)
                    {
                        // Event name, country and frequency must all match exactly after NUL
                        // trimming. Comparison is case-sensitive.
                        if (((CCommonFunctions.RemoveTrailingNullChar(l_objECONDAYTickerPlantMsg.m_objTickerPlantECONDayScripDetail.m_btEventName).Equals(f_strSymbol))
                             && (CCommonFunctions.RemoveTrailingNullChar(l_objECONDAYTickerPlantMsg.m_objTickerPlantECONDayScripDetail.m_btEventCountryName) == f_strCountryName))
                            && (CCommonFunctions.RemoveTrailingNullChar(l_objECONDAYTickerPlantMsg.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName) == f_strFrequencyName))
                        {
                            f_objTickerPlantECONDayScripInfo = l_objECONDAYTickerPlantMsg;
                            break;
                        }
                    }
                }
            }
            // SUCCESS is returned whether or not a match was found. With no match, the caller's
            // reference is left as it was passed in.
            return Constants.SUCCESS;
        }



        /**
         * Purpose:For getting the list of contracts in ECONDAY
         * Input: strInstrumentType,arrlist
         * Output: list converted from hashtable to arraylist
         * Return: result .
         */
        public Int16 GetCountryName(string f_strInstrumentType, ref ArrayList f_nCountryName)
        {
            try
            {
                // Keys are appended to the caller's list without clearing it first, so repeated
                // calls accumulate duplicates. The instrument type argument is not used.
                if (m_objEconCountryDetailHashTable.Count != 0)
                {
                    f_nCountryName.AddRange(m_objEconCountryDetailHashTable.Keys);
                }
                return Constants.SUCCESS;
            }

            catch (Exception)
            {
                return Constants.FAILURE;
            }
        }

        /**
        * Purpose:For getting the list of frequencies of a country in ECONDAY
        * Input: CountryName,arrlist
        * Output: list converted from hashtable to arraylist
        * Return: result .
        */
        public Int16 GetFrequencyName(string f_strCountryName, ref ArrayList f_nFrequencyName)
        {
            try
            {
                // Replaces the caller's reference. For an unknown country the Hashtable indexer
                // yields null, and SUCCESS is still returned. The returned list is the stored one,
                // so changes made to it alter the lookup table.
                f_nFrequencyName = (ArrayList)m_objEconCountryDetailHashTable[f_strCountryName];

                return Constants.SUCCESS;
            }
            catch (Exception)
            {
                return Constants.FAILURE;
            }
        }


        /**
        * Purpose:For getting the list of contracts in ECONDAY
        * Input: CountryName,FrequencyName,arrlist
        * Output: list converted from hashtable to arraylist
        * Return: result .
        */
        public Int16 GetEconDataSymbolList(string f_strCountryName, string f_strFrequencyName, ref ArrayList f_strArrayList)
        {
            // The " -SELECT- " placeholder (with its surrounding spaces) leaves the caller's list
            // untouched.
            if (f_strCountryName != " -SELECT- " && f_strFrequencyName != " -SELECT- ")
            {
                string l_strKey = f_strCountryName + '|'.ToString() + f_strFrequencyName;

                // An unknown country|frequency pair yields null. The list returned is the stored
                // one, not a copy.
                f_strArrayList = (ArrayList)m_objCountryNameAndFrequencyEventHashTable[l_strKey];
            }
            return Constants.SUCCESS;
        }


        /**
         * Purpose: From Key hashtable returns Scrip Detail
         * Input: FTCode,HeaderId,CountryName,FrequencyName,reference ScripDetail.
         * Output: Scrip Detail of particular record which you are requesting for.
         * Return: result
         * Modified Date: 25-3-2008
         * Reason for modification:changes are done as per structure msg changes
         */
        public Int16 GetECOINDWorldScripInfo(int f_nFTCode, int f_nEventHeaderId, byte[] f_btEventCountryName, byte[] f_btEventFrequencyName, CTickerPlantECONDayScripInfo f_objTickerPlantECONDayScripInfo)
        {

            string l_strECOINDWorldScripKey = "";

            CECOINDWorldScrip l_objECOINDWorldScrip = new CECOINDWorldScrip();

            /**
          * Utilisation of Static CreateKey 
          * Input: Segment ID, InstruemtnType ,FTCode,HearderId, EventCountryName,EventFrequencyName
          * Output: 38|2|32|110|SouthAfrica|GDPQoqAnn
          */
            if (CreateKey(38, 2, f_nFTCode, f_nEventHeaderId, f_btEventCountryName, f_btEventFrequencyName, ref l_strECOINDWorldScripKey) == Constants.FAILURE)
            {
                return Constants.FAILURE;
            }

            //checking whether it is present or absent
            if (IsKeyExist(l_strECOINDWorldScripKey) == Constants.IS_KEY_PRESENT)
            {
                // The result is copied into the caller's object through GetECOINDWorldScrip. An
                // unknown key returns FAILURE and leaves that object untouched.
                l_objECOINDWorldScrip = (CECOINDWorldScrip)m_objECOINDWorldScripInfoHashtable[l_strECOINDWorldScripKey];
                if (null != l_objECOINDWorldScrip)
                {
                    //this is the place whwere the object l_objScripMsgInfo is assigned out param and provided to the get req
                    if (-1 == l_objECOINDWorldScrip.GetECOINDWorldScrip(f_objTickerPlantECONDayScripInfo))
                        return Constants.FAILURE;
                }
            }
            else
            {
                return Constants.FAILURE;
            }
            return Constants.SUCCESS;
        }

        /**
        * Purpose: From Key hashtable returns Scrip Detail for particular EventName
        * Input: CountryName,FrequencyName,EventName,LinkList
        * Output: Scrip Detail of particular record which you are requesting for.
        * Return: result
        * Modified Date: 1-April-2008
        */
        public Int16 GetECOINDWorldScripInfo(string f_strCountryName, string f_strFrequencyName, string f_strEventName, CLINKLIST f_objLinkListScripDetail)
        {
            // The strings must match the NUL-trimmed names used when the table was built, for
            // example "USA|Monthly|CPI".
            string l_strEventCountryFrequencyEvent = f_strCountryName + '|'.ToString() +
                      f_strFrequencyName + '|'.ToString() +
                      f_strEventName;

            CTickerPlantECONDayScripInfo l_objTickerPlantECONDayScripInfo = (CTickerPlantECONDayScripInfo)m_objECONINDEventScripInfoHashTable[l_strEventCountryFrequencyEvent];
            CLINKLIST l_objScripDetail = new CLINKLIST();

            // The node added is whatever the table returns, which is null for a key that is not
            // present. SUCCESS is returned either way.
            f_objLinkListScripDetail.AddNode(l_objTickerPlantECONDayScripInfo);

            return Constants.SUCCESS;
        }


        /*
         * Purpose: This methoed is for transfering the whole file. 
         * Input : List of Scrip Details,f_enumtransferType
         * Return: result
         * Modified Date: 30-3-2008
         * Reason for modification:changes are done as per structure msg changes, also adding key for new record     
         */
        public Int16 ModifyTimeParamForDownLoadECOINDWorldScripMasterFileInfo(CLINKLIST f_objECOINDWorldScripMasterList, TransferType f_enumTransferType)
        {
            /* Checks whether there are any records in file or not. If there are no records in the file then return SUCCESS ! */
            CTickerPlantECONDayScripInfo l_objECONDAYTickerPlantMsg = null;

            int l_nNoOfSCrips = f_objECOINDWorldScripMasterList.GetNoOfNodes();

            // add node do not require the node that we are passing to LINKLIST should be removed
            if (f_enumTransferType == TransferType.WHOLE_FILE)
            {
                //Initialising the File Record No. 
                m_nRecordNo = 0;
            }

            for (int l_nCnt = 0; l_nCnt < l_nNoOfSCrips; l_nCnt++)
            {

                if (0 == l_nCnt)
                {

                    l_objECONDAYTickerPlantMsg = (CTickerPlantECONDayScripInfo)f_objECOINDWorldScripMasterList.GetFirstNode();
                }
                else
                {

                    l_objECONDAYTickerPlantMsg = (CTickerPlantECONDayScripInfo)f_objECOINDWorldScripMasterList.GetNextNode();
                }
                if (l_objECONDAYTickerPlantMsg != null)
                {

                    //Setting the Min Last Update Time
                    if (l_nCnt == 0)
                    {
                        m_nMinTime = l_objECONDAYTickerPlantMsg.m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime;
                    }

                    if (f_enumTransferType == TransferType.WHOLE_FILE)
                    {
                        //Here we are assigning the Record No
                        l_objECONDAYTickerPlantMsg.m_objTickerPlantECONDayScripDetail.m_nRecordNo = l_nCnt + 1;

                        // Increment the File Record No
                        m_nRecordNo++;
                    }
                    else if (f_enumTransferType == TransferType.PARTIAL)
                    {
                        // Same partial-transfer rule as the load: record number 0 and counter -1.
                        l_objECONDAYTickerPlantMsg.m_objTickerPlantECONDayScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }


                    // Getting the Max Last Update TIme and Min Last Update TIme
                    if (l_objECONDAYTickerPlantMsg.m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = l_objECONDAYTickerPlantMsg.m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime;
                    }
                    if (l_objECONDAYTickerPlantMsg.m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime < m_nMinTime)
                    {
                        m_nMinTime = l_objECONDAYTickerPlantMsg.m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime;
                    }
                }
            }//end of for loop
            return Constants.SUCCESS;
        }


        /**
         * Purpose: This method checks whether the File Size is proper.
         * Input: File SIze
         * Return: result
         *  Modified Date: 18-3-2008
         *  Reason for modification:Added for  Econday scrip master    
         */
        public Int16 CheckFileSizeIntegrity(long f_nFileSize)
        {
            // The file must hold a whole number of fixed-size records. An empty file (size 0)
            // passes.
            if (0 == f_nFileSize % (Marshal.SizeOf(typeof(tagInfoFeedECONDayScripInfo))))
            {
                return Constants.SUCCESS;
            }
            return Constants.FAILURE;
        }


        /**
         * Purpose: It converts CScripDetail to structure of type InfoFeedScripInfo.
         * Input: Struct of type InfoFeedScripInfo, Class of type CScripDetail.
         * Return: result
         *  Modified Date: 25-3-2008
         *  Reason for modification:changes are done as per structure msg changes
         */
        private Int16 ConvertClassToStructInfo(CTickerPlantECONDayScripInfo f_objTickerPlantECONDayScripInfo, ref tagInfoFeedECONDayScripInfo f_stInfoFeedECONDayScripinfo)
        {
            //CTickerPlantMsgHeader;
            f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

            // Each array is sized to the fixed field width of the file record, and the same count
            // is copied. Buffer.BlockCopy throws if a source array is shorter than that width, and
            // extra source bytes beyond it are dropped.
            f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.MsgVersion = new Byte[12];
            // Every field of the header and detail is copied, so the written record reflects the
            // updated object rather than the stored scrip.
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

            f_stInfoFeedECONDayScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            //CScripDetail
            f_stInfoFeedECONDayScripinfo.ScripDetail.CreationTime = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nCreationTime;
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventFlag = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventFlag;
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventHeaderId = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHeaderId;

            f_stInfoFeedECONDayScripinfo.ScripDetail.EventHeaderId = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHeaderId;
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventHouseCode = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHouseCode;
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventNewsFlag = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventNewsFlag;
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventRepeatFlag = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventRepeatFlag;
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventReportFlag = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventReportFlag;
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventSectorCode = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventSectorCode;
            f_stInfoFeedECONDayScripinfo.ScripDetail.FTCode = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nFTCode;
            f_stInfoFeedECONDayScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime;

            f_stInfoFeedECONDayScripinfo.ScripDetail.SerialNo = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nSerialNo;
            f_stInfoFeedECONDayScripinfo.ScripDetail.UpdateFlag = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nUpdateFlag;

            // Widths such as 201, 51 and 3001 must stay equal to the struct's marshalled sizes.
            // Otherwise Marshal.SizeOf and the record offsets computed from it no longer agree
            // with the file.
            f_stInfoFeedECONDayScripinfo.ScripDetail.EventCategory = new Byte[201];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCategory, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventCategory, 0, 201);

            f_stInfoFeedECONDayScripinfo.ScripDetail.EventCountryName = new Byte[51];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCountryName, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventCountryName, 0, 51);

            f_stInfoFeedECONDayScripinfo.ScripDetail.EventCurrencySymbol = new Byte[6];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCurrencySymbol, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventCurrencySymbol, 0, 6);

            f_stInfoFeedECONDayScripinfo.ScripDetail.EventDescription = new Byte[3001];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventDescription, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventDescription, 0, 3001);

            f_stInfoFeedECONDayScripinfo.ScripDetail.EventFrequencyName = new Byte[51];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventFrequencyName, 0, 51);

            f_stInfoFeedECONDayScripinfo.ScripDetail.EventImportance = new Byte[21];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventImportance, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventImportance, 0, 21);

            f_stInfoFeedECONDayScripinfo.ScripDetail.EventLocation = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventLocation, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventLocation, 0, 26);

            f_stInfoFeedECONDayScripinfo.ScripDetail.EventName = new Byte[101];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventName, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventName, 0, 101);

            f_stInfoFeedECONDayScripinfo.ScripDetail.EventReportFSNNo = new Byte[21];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventReportFSNNo, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventReportFSNNo, 0, 21);

            f_stInfoFeedECONDayScripinfo.ScripDetail.EventTypeIdList = new Byte[21];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventTypeIdList, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventTypeIdList, 0, 21);

            f_stInfoFeedECONDayScripinfo.ScripDetail.EventUnitName = new Byte[51];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventUnitName, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.EventUnitName, 0, 51);

            f_stInfoFeedECONDayScripinfo.ScripDetail.FootNotes = new Byte[201];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btFootNotes, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.FootNotes, 0, 201);

            f_stInfoFeedECONDayScripinfo.ScripDetail.UniqueSymbol = new Byte[51];
            Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedECONDayScripinfo.ScripDetail.UniqueSymbol, 0, 51);

            return Constants.SUCCESS;
        }


        /**
         * Purpose: This method takes the updated scrips, updates
         * their Record No. from the master and, using
         * that Record No., writes them at that Position in the File.
         * Input: 
         * Return: result
         *  Modified Date: 25-3-2008
         *  Reason for modification:changes are done as per structure msg changes    
         *  Modified Date: 25-7-2012     
         */
        public Int16 WriteECONINDWorldScrip()
        {
            try
            {
                
                // This path is built but not used. Writing goes through the stream that the file
                // reader object already holds open.
                string l_strECOINDWorldScripsPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\ECOINDWorldScripMaster.dat";

                // The stream is owned by the reader object and is not closed here. Writes land at
                // absolute offsets in that shared stream.
                FileStream l_streamECONDAYScripsWriter = CGetECOINDWorldScripFromFile.GetObj_CGetECOINDWorldScripFromFile().l_ReadFileECOINDWorld;
              
                IDictionaryEnumerator l_objIDictionaryEnumerator = m_objUpdatedKeyHashTable.GetEnumerator();

                // One record is written per pending key. The order of a Hashtable enumeration is
                // unspecified, which does not matter because each write seeks to its own slot.
                while (l_objIDictionaryEnumerator.MoveNext())
                {

                    string l_strECOINDWorldScripKey = l_objIDictionaryEnumerator.Key.ToString();

                    CTickerPlantECONDayScripInfo l_objTickerPlantECONDayScripInfo = new CTickerPlantECONDayScripInfo();

                    l_objTickerPlantECONDayScripInfo = (CTickerPlantECONDayScripInfo)l_objIDictionaryEnumerator.Value;

                    String l_strKey = "";

                    // The key is built from the record's own header segment and instrument type.
                    // It is found in the master only when these are 38 and 2, the values used when
                    // storing.
                    if (CreateKey(l_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                       l_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                       l_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nFTCode,
                                       l_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHeaderId,
                                       l_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCountryName,
                                       l_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName,
                                       ref l_strKey) == Constants.FAILURE)
                    {
                        // A keying failure is logged, and that record is skipped, not aborted.
                        CErrorLog.WriteLog("ECOINDScripInfo.cs", "  WriteECONINDWorldScrip()", "CreateKey() Failed.", (short)ErrorLevel.HIGH);
                    }
                    else if (m_objECOINDWorldScripInfoHashtable.ContainsKey(l_strKey))
                    {
                        //Updating the Master using latest information in the Key
                        CECOINDWorldScrip l_objECOINDWorldScrip = (CECOINDWorldScrip)m_objECOINDWorldScripInfoHashtable[l_strKey];

                        // This local shadows the class counter. The field used for file placement
                        // is left unchanged.
                        int m_nRecordNo = 0;
                        // The master's stored position decides where the record goes, overriding
                        // any record number the update arrived with.
                        m_nRecordNo = l_objECOINDWorldScrip.m_longPositionInFile;
                            
                            if (l_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nRecordNo == m_nRecordNo)
                            {

                            }  
                            else
                            {

                                l_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nRecordNo = m_nRecordNo;
                            }

                            tagInfoFeedECONDayScripInfo l_stInfoFeedECONDayScripInfo = new tagInfoFeedECONDayScripInfo();
                            ConvertClassToStructInfo(l_objTickerPlantECONDayScripInfo, ref l_stInfoFeedECONDayScripInfo);

                            // Every record takes the marshalled size of the struct, the same unit
                            // CheckFileSizeIntegrity divides by.
                            int l_nFileRecSize = Marshal.SizeOf(l_stInfoFeedECONDayScripInfo);
                            byte[] l_btArray = new byte[l_nFileRecSize];

                            // The struct is marshalled through unmanaged memory to get its exact
                            // on-disk byte layout, and that memory is freed right after the copy.
                            IntPtr l_objIntPtr = Marshal.AllocCoTaskMem(l_btArray.Length);
                            Marshal.StructureToPtr(l_stInfoFeedECONDayScripInfo, l_objIntPtr, true);
                            Marshal.Copy(l_objIntPtr, l_btArray, 0, l_btArray.Length);
                            Marshal.FreeCoTaskMem(l_objIntPtr);

                            // Record numbers are 1-based. Example: record 5 with a record size of
                            // S bytes is written at offset 4 * S. Record number 0 would give a
                            // negative offset, and Seek throws, which the catch below reports.
                            l_streamECONDAYScripsWriter.Seek((l_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nRecordNo - 1) * l_nFileRecSize, SeekOrigin.Begin);
                            l_streamECONDAYScripsWriter.Write(l_btArray, 0, l_nFileRecSize);
                            

                                           }
                    else
                    {
                        // If Key is not exist in the Hash 
                        CErrorLog.WriteLog("ECOINDScripInfo.cs", "  WriteECONINDWorldScrip()", "Key does not exist in Hash", (short)ErrorLevel.HIGH);
                        // Returning here leaves the pending table uncleared. Records already
                        // written stay written, and all pending entries are tried again on the
                        // next call.
                        return Constants.FAILURE;
                    }
                }
                // Clear the hashtable after updating the master file
                m_objUpdatedKeyHashTable.Clear();
                return Constants.SUCCESS;
            }
            catch (Exception objException)
            {
                // Any I/O or marshalling exception stops the batch, and the pending changes are
                // kept.
                CErrorLog.WriteLog("ECOINDScripInfo.cs", "  WriteECONINDWorldScrip()", objException.Message, (short)ErrorLevel.HIGH);

                return Constants.FAILURE;
            }
        }

        /* Purpose: Hash Updation
         * Input:List
         * Return:result   */

        public Int16 AddInChangeRecordsHash(CLINKLIST f_objECONINDWorldScripMasterList)
        {
            // The list cursor is moved by this walk. A null node is skipped.
            int l_nNoOfSCrips = f_objECONINDWorldScripMasterList.GetNoOfNodes();
            for (int l_nCnt = 0; l_nCnt < l_nNoOfSCrips; l_nCnt++)
            {
                CTickerPlantECONDayScripInfo l_objTickerPlantECONDayScripInfo = null;
                if (0 == l_nCnt)
                {
                    l_objTickerPlantECONDayScripInfo = (CTickerPlantECONDayScripInfo)f_objECONINDWorldScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantECONDayScripInfo = (CTickerPlantECONDayScripInfo)f_objECONINDWorldScripMasterList.GetNextNode();
                }
                if (l_objTickerPlantECONDayScripInfo != null)
                {
                    String l_strKey = "";
                    /*
                     * Utilisation of Static CreateKey 
                     * Input: Segment ID,InstrumentType,(FTCode,HeaderId,CountryName,FrequencyName)
                     * Output: SegmentId|InstrumentType|FTCode|HeaderId|CountryName|FrequencyName
                     */
                    if (CreateKey(l_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                    l_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                    l_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nFTCode,
                                    l_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHeaderId,
                                    l_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCountryName,
                                    l_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName,
                                    ref l_strKey) == Constants.FAILURE)
                    {
                        // A keying failure aborts the batch. Entries added before it remain
                        // pending.
                        CErrorLog.WriteLog("ECOINDScripInfo.cs", "  AddInChangeRecordsHash()", "CreateKey() Failed.", (short)ErrorLevel.HIGH);
                        return Constants.FAILURE;
                    }
                    // updating the key in the hashtable so that we can find out the changed or new records
                    if (m_objUpdatedKeyHashTable.Contains(l_strKey) == false)
                    {
                        // The object is kept by reference, so later changes to it before the write
                        // are the ones written.
                        m_objUpdatedKeyHashTable.Add(l_strKey,l_objTickerPlantECONDayScripInfo);
                    }
                }
            }
            return Constants.SUCCESS;
        }
    }
}
