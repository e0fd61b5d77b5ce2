namespace TickerPlant_TPContributors
{
    using System;
    using System.Collections;
    using TickerPlant_Common;

    /// <summary>
    /// Two indexes map keys to file positions. One key is segment|type|FT code|symbol; the other
    /// adds |source. The second therefore keeps one entry per contributing source of an instrument.
    /// </summary>
    public class CTPContributorsCrossCurrencyScripDetail
    {
        /// <summary>
        ///
        /// This is a public function used to create the key based on the input parameter. This key
        /// is then used to store of retrive the object of CTPContributorsCrossCurrencyScrip class
        /// </summary>
        /// <param name="" f_nSegmentId="nSegmentId">holds the segment id</param>
        /// <param name="" f_nInstrumentType="nInstrumentType">holds the instrument type</param>
        /// <param name="" f_nFTCode="nFTCode">holds the future id</param>
        /// <param name="" f_btCompositeSymbol="btCompositeSymbol">holds the composite symbol</param>
        /// <param name="" f_strTPContributorsCrossCurrencyScripKey="TPContributorsCrossCurrencyScripKey">holds the key</param>
        /// <returns>0 on success</returns>
        public static short CreateKey(int f_nSegmentId,
                                        int f_nInstrumentType,
                                        int f_nFTCode,
                                        Byte[] f_btCompositeSymbol,
                                        ref string f_strTPContributorsCrossCurrencyScripKey)
        {

            // The key is segment, type, FT code and trimmed symbol joined by '|', for example
            // "17|3|42|EURUSD". A symbol containing '|' could make two different inputs produce
            // the same key.
            f_strTPContributorsCrossCurrencyScripKey = f_nSegmentId.ToString() + '|' +
                                                       f_nInstrumentType.ToString() + '|' +
                                                       f_nFTCode.ToString() + '|' +
                                                       CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);

            // The method always returns 0, so callers' checks for -1 never trigger.
            return 0;

        }//CreateKey

        /// <summary>
        ///
        /// This is a private function used to check the key already exists in the Key-Value pair for
        /// this class.
        ///
        /// </summary>
        /// <param name="" f_strTPContributorsCrossCurrencyScripKey="TPContributorsCrossCurrencyScripKey">holds the key</param>
        /// <returns>1 if the key exists, otherwise 0</returns>
        private short IsKeyExist(string f_strTPContributorsCrossCurrencyScripKey)
        {
            // Returns 1 or 0 instead of a bool; callers compare against 1.
            if (!m_objTPContributorsCrossCurrencyScripDetailHashTable.ContainsKey(f_strTPContributorsCrossCurrencyScripKey))
            {
                return 0;
            }
            return 1;

        }//IsKeyExist

        /// <summary>
        ///
        /// This is a public function used to create the key based on the input parameter. This key
        /// is then used to store of retrive the object of CTPContributorsCrossCurrencyScrip class
        /// </summary>
        /// <param name="" f_nSegmentId="nSegmentId">holds the segment id</param>
        /// <param name="" f_nInstrumentType="nInstrumentType">holds the instrument type</param>
        /// <param name="" f_nFTCode="nFTCode">holds the future id</param>
        /// <param name="" f_btCompositeSymbol="btCompositeSymbol">holds the composite symbol</param>
        /// <param name="" f_btSource="f_btSource">holds the source</param>
        /// <param name="" f_strTPContributorsCrossCurrencyScripWithSourceKey="TPContributorsCrossCurrencyScripKeyWithSource">holds the key</param>
        /// <returns>0 on success</returns>
        public static short CreateSourceKey(int f_nSegmentId,
                                              int f_nInstrumentType,
                                              int f_nFTCode,
                                              Byte[] f_btCompositeSymbol,
                                              Byte[] f_btSource,
                                              ref string f_strTPContributorsCrossCurrencyScripWithSourceKey)
        {
            // This is the same key as CreateKey with the source appended, for example
            // "17|3|42|EURUSD|SRC".
            f_strTPContributorsCrossCurrencyScripWithSourceKey = f_nSegmentId.ToString() + '|' +
                                                                    f_nInstrumentType.ToString() + '|' +
                                                                    f_nFTCode.ToString() + '|' +
                                                                    CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol) + '|' +
                                                                    CCommonFunctions.RemoveTrailingNullChar(f_btSource);

            return 0;

        }//CreateSourceKey

        /// <summary>
        ///
        /// This is a private function used to check the key already exists in the Key-Value pair for
        /// this class.
        ///
        /// </summary>
        /// <param name="" f_strTPContributorsCrossCurrencyScripWithSourceKey="TPContributorsCrossCurrencyScripkeyWithSource">holds the key</param>
        /// <returns>1 if the key exists, otherwise 0</returns>

        private short IsSourceKeyExist(string f_strTPContributorsCrossCurrencyScripWithSourceKey)
        {

            if (!m_objTPContributorsCrossCurrencyScripDetailWithSourceHashTable.ContainsKey(f_strTPContributorsCrossCurrencyScripWithSourceKey))
            {
                return 0;
            }
            return 1;
        }//IsSourceKeyExist

        /// <summary>
        /// This is a public function used to cleanup all the allocated memory for the hash table
        /// </summary>
        /// <returns>0 on success</returns>
        public short Cleanup()
        {
            // Cleanup the Hash Table
            m_objTPContributorsCrossCurrencyScripDetailHashTable.Clear();
            // Only the in-memory indexes are cleared. The master file and the all-forex symbol
            // tree keep their entries.
            m_objTPContributorsCrossCurrencyScripDetailWithSourceHashTable.Clear();

            return 0;
        }//Cleanup

        /// <summary>
        ///
        /// This is a private function used to Add/Update the CTPContributorsCrossCurrencyScrip class.
        /// It first creates a key for the class and checks if the key already exists in the hash
        /// table. If key exists, then it updates those many number of members from the structure
        /// CTPContributorsCrossCurrencyScrip objects.
        ///
        /// </summary>
        /// <param name="" f_objTickerPlantTPContributorsFOREXScripInfo="f_objTickerPlantTPContributorFWDFOREXScripInfo">holds the CTickerPlantTPContributorFOREXScripInfo object</param>
        /// <returns>0 on success</returns>
        private short AddOrUpdateTPContributorsCrossCurrencyScrip(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref int f_nRecordNo)
        {
            // f_nRecordNo is the caller's running count of allocated slots. It advances only when
            // a new source key gets a fresh slot.
            string l_strTPContributorsCrossCurrencyScripKey = "";
            string l_strTPContributorsCrossCurrencyScripKeyWithSource = "";
            string l_strSymbolWithSegmentOnly = "";

            CTPContributorsCrossCurrencyScrip l_objCTPContributorsCrossCurrencyScrip;


            // Segment 17 and instrument type 3 are fixed for every key here, whatever the header
            // on the incoming record says, so lookups must use the same pair.
            if (-1 == CreateKey(17,
                                 3,
                                f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,
                                f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol,
                                ref l_strTPContributorsCrossCurrencyScripKey))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTPContributorsCrossCurrencyScrip()",
                                    "CreateKey() Failed.", (short)CCommonFunctions.SeverityLevel.major);
                return -1;
            }

            // Only the first record seen for an instrument fills the source-less index. Later
            // sources never replace it.
            if (1 != IsKeyExist(l_strTPContributorsCrossCurrencyScripKey))
            {
                l_objCTPContributorsCrossCurrencyScrip = new CTPContributorsCrossCurrencyScrip();

                if (l_objCTPContributorsCrossCurrencyScrip != null)
                {
                    // A record with no slot yet (record number 0) is given the next slot, count+1.
                    // The counter is not advanced here; the source-key branch below does that, so
                    // both indexes point to the same slot.
                    if (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo == 0 && f_nRecordNo != -1)
                    {
                        f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = f_nRecordNo + 1;
                        l_objCTPContributorsCrossCurrencyScrip.UpdateTPContributorsCrossCurrencyScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                        // The record number is reset to 0 so that the source-key branch below
                        // still sees a new record and allocates the same slot while advancing the
                        // counter.
                        f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = 0;
                    }
                    else
                    {
                        l_objCTPContributorsCrossCurrencyScrip.UpdateTPContributorsCrossCurrencyScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                    }
                    m_objTPContributorsCrossCurrencyScripDetailHashTable.Add(l_strTPContributorsCrossCurrencyScripKey, l_objCTPContributorsCrossCurrencyScrip);
                }
            }

            // Only non-empty symbols go into the shared symbol tree. It is skipped when the tree
            // has not been created.
            if ((CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol) != "") &&
                null != CCommonFunctions.m_objSymbolDescrAllForex)
            {
                // The uppercased symbol gets the suffix ".FX", for example "eurusd" becomes
                // "EURUSD.FX". This places all these scrips under one common segment name for
                // searching.
                l_strSymbolWithSegmentOnly = (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol) +
                                              ".FX").ToUpper();
                //'FX' is used for consistency in order to get all FWD and other scrips to search from same segment
                //This will need special consideration if there is any change with segment id
                CCommonFunctions.m_objSymbolDescrAllForex.AddOrUpdateNode(l_strSymbolWithSegmentOnly, l_strTPContributorsCrossCurrencyScripKey + "@@" + '1');
            }

            if (-1 == CreateSourceKey(17,
                                       3,
                                      f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,
                                      f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol,
                                      f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, //Source
                                      ref l_strTPContributorsCrossCurrencyScripKeyWithSource))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " AddOrUpdateTPContributorsCrossCurrencyScrip()",
                                    "CreateSourceKey() Failed.", (short)CCommonFunctions.SeverityLevel.major);
                return -1;
            }

            // For an existing source key the current slot is read back from the file and reused,
            // so updates overwrite the record in place instead of appending.
            if (1 == IsSourceKeyExist(l_strTPContributorsCrossCurrencyScripKeyWithSource))
            {
                l_objCTPContributorsCrossCurrencyScrip =
                                       (CTPContributorsCrossCurrencyScrip)m_objTPContributorsCrossCurrencyScripDetailWithSourceHashTable
                                       [l_strTPContributorsCrossCurrencyScripKeyWithSource];

                if (l_objCTPContributorsCrossCurrencyScrip != null)
                {
                    CTickerPlantTPContributorsFOREXScripInfo l_objCTickerPlantTPContributorsFOREXScripInfo =
                                                                            new CTickerPlantTPContributorsFOREXScripInfo();

                    // This reads the record from disk only to recover its record number, which is
                    // already held in m_longPositionInFile.
                    l_objCTPContributorsCrossCurrencyScrip.GetTPContributorsCrossCurrencyScrip(l_objCTickerPlantTPContributorsFOREXScripInfo);

                    f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo =
                                                                     l_objCTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo;

                    l_objCTPContributorsCrossCurrencyScrip.UpdateTPContributorsCrossCurrencyScrip(f_objTickerPlantTPContributorsFOREXScripInfo);

                }
            }
            else
            {
                l_objCTPContributorsCrossCurrencyScrip = new CTPContributorsCrossCurrencyScrip();

                if (l_objCTPContributorsCrossCurrencyScrip != null)
                {
                    if (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo == 0 && f_nRecordNo != -1)
                    {
                        // A new source key takes the next slot and advances the caller's counter
                        // through the ref parameter. For example, with a count of 5, the record
                        // goes to slot 6 and the count becomes 6.
                        f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = f_nRecordNo = f_nRecordNo + 1;
                    }
                    // When a record number was already set, or the counter is -1, the record keeps
                    // its given number and the counter does not move.
                    l_objCTPContributorsCrossCurrencyScrip.UpdateTPContributorsCrossCurrencyScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                    m_objTPContributorsCrossCurrencyScripDetailWithSourceHashTable.Add(l_strTPContributorsCrossCurrencyScripKeyWithSource,
                                                             l_objCTPContributorsCrossCurrencyScrip);

                }
            }

            return 0;
        }//AddOrUpdateTPContributorsCrossCurrencyScrip

        /// <summary>
        ///
        /// This is a public function used to update the members of the CTickerPlantTPContributorFOREXScripInfo
        /// structure in CTPContributorsCrossCurrencyScrip object and add or update the resultent
        /// CTPContributorsCrossCurrencyScrip object in the hash table.
        ///
        /// </summary>
        /// <param name="" f_objTickerPlantTPContributorsFOREXScripInfo="f_objTickerPlantTPContributorFWDFOREXScripInfo">holds the members of the CTickerPlantTPContributorFOREXScripInfo structure</param>
        /// <returns>0 on success</returns>
        public short UpdateTPContributorsCrossCurrencyScripDetail(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref int f_nRecordNo)
        {
            if (-1 == AddOrUpdateTPContributorsCrossCurrencyScrip(f_objTickerPlantTPContributorsFOREXScripInfo, ref f_nRecordNo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " UpdateTPContributorsCrossCurrencyScripDetail()",
                                    "AddOrUpdateTPContributorsCrossCurrencyScrip() Failed.", (short)CCommonFunctions.SeverityLevel.major);
                return -1;
            }
            return 0;
        }//UpdateTPContributorsCrossCurrencyScripDetail

        /// <summary>
        ///
        /// This is a public function used to retrive the members of CTickerPlantTPContributorFOREXScripInfo
        /// structure from the CTPContributorsCrossCurrencyScrip object
        ///
        /// </summary>
        /// <param name="" f_nFTCode="nFTCode">holding the value of FT code</param>
        /// <param name="" f_btCompositeSymbol="btCompositeSymbol">holding the value of composite symbol</param>
        /// <param name="" f_objTickerPlantTPContributorsFOREXScripInfo="f_objTickerPlantTPContributorsFOREXScripInfo">object of CTickerPlantTPContributorFOREXScripInfo structure</param>
        /// <returns>0 on success</returns>
        public short GetTPContributorsCrossCurrencyScripDetail(int f_nFTCode,
                                                                Byte[] f_btCompositeSymbol,
                                                                CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            // Looks up by the source-less key, so it returns whichever source's record was indexed
            // first.
            string l_strTPContributorsCrossCurrencyScripKey = "";
            CTPContributorsCrossCurrencyScrip l_objownTPContributorsCrossCurrencyScrip = new CTPContributorsCrossCurrencyScrip();

            if (-1 == CreateKey(17,
                                 3,
                                 f_nFTCode,
                                 f_btCompositeSymbol,
                                 ref l_strTPContributorsCrossCurrencyScripKey))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", " GetTPContributorsCrossCurrencyScripDetail()",
                                    "CreateKey() Failed.", (short)CCommonFunctions.SeverityLevel.major);
                return -1;
            }

            if (1 == IsKeyExist(l_strTPContributorsCrossCurrencyScripKey))
            {
                l_objownTPContributorsCrossCurrencyScrip = (CTPContributorsCrossCurrencyScrip)m_objTPContributorsCrossCurrencyScripDetailHashTable[l_strTPContributorsCrossCurrencyScripKey];

                if (l_objownTPContributorsCrossCurrencyScrip != null)
                {
                    l_objownTPContributorsCrossCurrencyScrip.GetTPContributorsCrossCurrencyScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                }
            }
            else
            {
                // -1 means no instrument with this FT code and symbol has been indexed.
                return -1;
            }

            return 0;

        }//GetTPContributorsCrossCurrencyScripDetail

        /// <summary>
        ///
        /// This is a public function used to retrive the members of CTickerPlantTPContributorFOREXScripInfo
        /// structure from the CTPContributorsCrossCurrencyScrip object
        ///
        /// </summary>
        /// <param name="" f_strTPContributorsCrossCurrencyKey="strTPContributorsCrossCurrencyScripKey">holding the key</param>
        /// <param name="" f_objTickerPlantTPContributorsCrossCurrencyScripInfo="f_objTickerPlantTPContributorsCrossCurrencyScripInfo">object of CTickerPlantTPContributorFOREXScripInfo structure</param>
        /// <returns>0 on success</returns>
        public short GetTPContributorsCrossCurrencyScripDetail(string f_strTPContributorsCrossCurrencyKey,
                                                                CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsCrossCurrencyScripInfo)
        {
            // The key must be in the exact CreateKey format, with segment 17 and type 3.
            string l_strTPContributorsCrossCurrencyScripKey = f_strTPContributorsCrossCurrencyKey;
            CTPContributorsCrossCurrencyScrip l_objownTPContributorsCrossCurrencyScrip = new CTPContributorsCrossCurrencyScrip();

            if (1 == IsKeyExist(l_strTPContributorsCrossCurrencyScripKey))
            {
                l_objownTPContributorsCrossCurrencyScrip = (CTPContributorsCrossCurrencyScrip)m_objTPContributorsCrossCurrencyScripDetailHashTable[l_strTPContributorsCrossCurrencyScripKey];

                if (l_objownTPContributorsCrossCurrencyScrip != null)
                {
                    l_objownTPContributorsCrossCurrencyScrip.GetTPContributorsCrossCurrencyScrip(f_objTickerPlantTPContributorsCrossCurrencyScripInfo);
                }
            }
            else
            {
                return -1;
            }

            return 0;

        }//GetTPContributorsCrossCurrencyScripDetail

        /// <summary>
        ///
        /// This is a public function used to retrive the members of CTickerPlantTPContributorFOREXScripInfo
        /// structure from the CTPContributorsCrossCurrencyScrip object
        ///
        /// </summary>
        /// <param name="" f_objPortFolioInfo="CTickerPlantPortFolioInfo">object of CTickerPlantPortfolioInfo</param>
        /// <param name="" f_objLinkListTPContributorsFOREXScripMasterDetail="LinkListTPContributorsCrossCurrency">objcect of CLinkList</param>
        public short GetTPContributorsCrossCurrencyScripDetail(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                                                CLINKLIST f_objLinkListTPContributorsCrossCurrencyScripMaster)
        {
            CTPContributorsCrossCurrencyScrip l_objTPContributorsCrossCurrencyScrip;
            CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorFOREXScripInfo;

            // Each indexed record is read from disk, but the results are discarded and both
            // parameters are never used.
            IDictionaryEnumerator l_objEnumDictionary = m_objTPContributorsCrossCurrencyScripDetailHashTable.GetEnumerator();

            while (l_objEnumDictionary.MoveNext())
            {
                l_objTPContributorsCrossCurrencyScrip = (CTPContributorsCrossCurrencyScrip)l_objEnumDictionary.Value;
                l_objTickerPlantTPContributorFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

                l_objTPContributorsCrossCurrencyScrip.GetTPContributorsCrossCurrencyScrip(l_objTickerPlantTPContributorFOREXScripInfo);
            }
            return 0;
        }//GetTPContributorsCrossCurrencyScripDetail

        /// <summary>
        ///
        /// This function gets the info for TPContributor scrip and adds to the DLL's
        /// internal list for preparing the index list.
        ///
        /// </summary>
        /// <param name="" f_objListTPContributorsFOREXScripMasterDetail="f_objListTPContributorsFWDScripMasterDetail">holding the FWD scrip records</param>
        /// <returns>0 on success</returns>
        public short GetTPContributorsCrossCurrencyDetailRecords(CLINKLIST f_objListTPContributorsCrossCurrencyScripMasterDetail)
        {
            // Only the source-less index is listed, so each instrument appears once, whatever the
            // number of sources.
            IDictionaryEnumerator l_objEnumDictionary =
                                            m_objTPContributorsCrossCurrencyScripDetailHashTable.GetEnumerator();

            CTPContributorsCrossCurrencyScrip l_objTPContributorsCrossCurrency;
            CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorFOREXScripInfo
                                                                                 = new CTickerPlantTPContributorsFOREXScripInfo();

            while (l_objEnumDictionary.MoveNext())
            {
                // A fresh object is made for each entry, because the list keeps references and
                // reusing one object would leave every node pointing to the last record.
                l_objTickerPlantTPContributorFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

                l_objTPContributorsCrossCurrency = (CTPContributorsCrossCurrencyScrip)l_objEnumDictionary.Value;

                l_objTPContributorsCrossCurrency.GetTPContributorsCrossCurrencyScrip(l_objTickerPlantTPContributorFOREXScripInfo);

                if (l_objTickerPlantTPContributorFOREXScripInfo != null)
                {
                    f_objListTPContributorsCrossCurrencyScripMasterDetail.AddNode(l_objTickerPlantTPContributorFOREXScripInfo);
                }
            }
            return 0;
        }//GetTPContributorsCrossCurrencyDetailRecords

        /// <summary>
        ///
        /// This is a public function used to retrive the record position of the
        /// CTPContributorsCrossCurrencyScrip object stored against the key with source
        ///
        /// </summary>
        /// <param name="" f_strTPContributorsCrossCurrencyWithSourceKey="strTPContributorsCrossCurrencyScripKeyWithSource">string of holding the key</param>
        /// <param name="" f_nRecordPosition="f_nRecordPosition">receives the record position in file</param>
        /// <returns>0 on success</returns>
        public short GetTPContributorsCrossCurrencyScripDetail(string f_strTPContributorsCrossCurrencyWithSourceKey, ref int f_nRecordPosition)
        {
            CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

            string l_strTPContributorsCrossCurrencyScripKeyWithSource = f_strTPContributorsCrossCurrencyWithSourceKey;

            CTPContributorsCrossCurrencyScrip l_objownTPContributorsCrossCurrencyScrip = new CTPContributorsCrossCurrencyScrip();

            // The key must be in the CreateSourceKey format.
            if (1 == IsSourceKeyExist(l_strTPContributorsCrossCurrencyScripKeyWithSource))
            {
                l_objownTPContributorsCrossCurrencyScrip = (CTPContributorsCrossCurrencyScrip)m_objTPContributorsCrossCurrencyScripDetailWithSourceHashTable[l_strTPContributorsCrossCurrencyScripKeyWithSource];

                if (l_objownTPContributorsCrossCurrencyScrip != null)
                {
                    // The position comes from the in-memory entry; the writer holds the file open
                    // while it asks, so nothing is read here.
                    f_nRecordPosition = (int)l_objownTPContributorsCrossCurrencyScrip.m_longPositionInFile;
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }//GetTPContributorsCrossCurrencyScripDetail

        /// =============
        /// member fields
        /// =============

        private Hashtable m_objTPContributorsCrossCurrencyScripDetailHashTable = new Hashtable();
        private Hashtable m_objTPContributorsCrossCurrencyScripDetailWithSourceHashTable = new Hashtable();
    }
}
