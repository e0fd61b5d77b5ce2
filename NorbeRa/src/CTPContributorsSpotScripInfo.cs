using System;
using System.IO;
using System.Collections;

namespace NorbeRa
{
   public class CTPContributorsSpotScripInfo
    {

        /// Class level hashtable to maintain the updated records
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();

        /// Class level hashtable to maintain the TP contributor spot source information
        private Hashtable m_objTPContributorsSpotSourceHash = new Hashtable();

        /// Class level hashtable to maintain the TP contributor spot scrip information
        private Hashtable m_objTPContributorsSpotScripInfoHashTable = new Hashtable();

        /// Class level hashtable to maintain the TP contributor spot symbols and their FT codes
        private Hashtable m_objTPContributorSpotSymbolHashTable = new Hashtable();

        /// Private class level variable to store the record no for giving incremental record no to the each scrip
        private int m_nRecordNo;

        /// Private class level variable to store the Minimum Time Stamp
        private int m_nMinTime;

        /// Private class level variable to store the Maximum Time Stamp
        private int m_nMaxLastUpdatetime;

        public int GetMaxLastUpdateTime()
        {
            return m_nMaxLastUpdatetime;
        }

        public int GetMinLastUpdateTime()
        {
            return m_nMinTime;
        }

        /// <summary>
        /// This function does cleanup work by deleting all records
        /// This function removes all the entries from the hashtables
        /// </summary>
        /// <returns>Returns short type as success or failure.
        /// On success this function returns 0.
        /// On failure this function returns negative value.</returns>
        public short Cleanup()
        {
            // Clears all four tables, including changes not yet written. The record counter and
            // the time bounds are left unchanged.
            this.m_objUpdatedKeyHashTable.Clear();
            this.m_objTPContributorSpotSymbolHashTable.Clear();
            this.m_objTPContributorsSpotScripInfoHashTable.Clear();
            this.m_objTPContributorsSpotSourceHash.Clear();

            return 0;
        }

        /// <summary>
        /// This function is generic
        /// This function is used to create the unique key
        /// </summary>
        /// <param name="f_nSegmentId">Contains segment id of tp contributor scrip information</param>
        /// <param name="f_nInstrumentType">Contains Type of TP Contributor Scrip information</param>
        /// <param name="f_nFTCode">Contains TP Contiributors Scrip Code</param>
        /// <param name="f_strTPContributorsSpotScripKey">Ref param to return concatenated key</param>
        /// <returns>Returns short type as success or failure.
        /// On success this function returns 0.
        /// On failure this function returns negative value.</returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strTPContributorsSpotScripKey)
        {
            // The key takes the form "segment|type|code", for example 17, 1 and 5004 give
            // "17|1|5004". The separator keeps "1|11|…" apart from "11|1|…". This method never
            // returns anything but 0, so callers' -1 checks never trigger.
            f_strTPContributorsSpotScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// This function used to check whether key exist for TP contributor scrip information in hashtable
        /// </summary>
        /// <param name="f_strTPContributorsSpotScripKey">Contains unique key of TP Contributors Spot Scrip</param>
        ///  <returns>Returns integer type.Returns 1 if value is present in hashtable. 
        /// On failure returns 0. </returns>
        private short IsKeyExist(string f_strTPContributorsSpotScripKey)
        {
            if (this.m_objTPContributorsSpotScripInfoHashTable.ContainsKey(f_strTPContributorsSpotScripKey) != true)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// This function is used to add or update TP Contributors scrip information
        /// This function is used to create unique key for a scrip 
        /// </summary>
        /// <param name="f_objTickerPlantTPContributorsFOREXScripInfo">Contains TP Contributors Spot Scrip Information</param>
        /// <returns>Returns short argument containing 0 on success and negative values on failure</returns>
        private short AddOrUpdateTPContributorsSpotScripInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string l_strTPContributorsSpotScripKey = "";

            // The max and min times are updated before the key is built, so they take in every
            // incoming record, including ones that only update an existing scrip.
            if (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime > this.m_nMaxLastUpdatetime)
            {
                this.m_nMaxLastUpdatetime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            }

            // m_nMinTime starts at 0 and is only lowered here. It becomes meaningful only after a
            // load method seeds it from the first record.
            if (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime < this.m_nMinTime)
            {
                this.m_nMinTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            }

            // The segment is always 17 and the instrument type always 1 here, so keys built for
            // lookup are "17|1|<FTCode>". The writer builds its key from the message header
            // instead, so the header must carry 17 and 1, or WriteTPContributorsSpotScrip finds no
            // entry and returns -1.
            if (-1 == CTPContributorsSpotScripInfo.CreateKey(17, 1, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode, ref l_strTPContributorsSpotScripKey))
            {
                return -1;
            }

            if (1 == this.IsKeyExist(l_strTPContributorsSpotScripKey))
            {
                // Read  existing object for the given key from the Hash Table
                CTPContributorsSpotScripDetail objTPContributorsSpotScripDetail = (CTPContributorsSpotScripDetail)this.m_objTPContributorsSpotScripInfoHashTable[l_strTPContributorsSpotScripKey];

                if (objTPContributorsSpotScripDetail != null)
                {
                    // Updates the object details of TP Contributors Spot Scrip detail
                    objTPContributorsSpotScripDetail.UpdateTPContributorsSpotScripDetail(f_objTickerPlantTPContributorsFOREXScripInfo, ref this.m_nRecordNo);
                }
            }
            else
            {
                // Create new object if the scrip is not found in hashtable
                CTPContributorsSpotScripDetail objTPContributorsSpotScripDetail = new CTPContributorsSpotScripDetail();

                if (objTPContributorsSpotScripDetail != null)
                {
                    // Updates the object details of TP Contributors Spot Scrip detail
                    objTPContributorsSpotScripDetail.UpdateTPContributorsSpotScripDetail(f_objTickerPlantTPContributorsFOREXScripInfo, ref this.m_nRecordNo);

                    // Adds TP contributor spot scrip info in a hashtable
                    this.m_objTPContributorsSpotScripInfoHashTable.Add(l_strTPContributorsSpotScripKey, objTPContributorsSpotScripDetail);
                }
            }

            return 0;

        }

        private short AddorUpdateTPContributorSpotSource(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string l_strSource = "";
            l_strSource = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource);

            string l_strSourceShortName = "";
            l_strSourceShortName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName);

            // Only the first short name seen for a source is kept. Later records with a different
            // short name for the same source do not replace it.
            if (!this.m_objTPContributorsSpotSourceHash.Contains(l_strSource))
            {
                this.m_objTPContributorsSpotSourceHash.Add(l_strSource, l_strSourceShortName);
            }

            return 0;
        }

        public short GetTPContributorSpotSourceListInfo(ref ArrayList f_objTPContributorsSpotSourceArrayList)
        {
            if (this.m_objTPContributorsSpotSourceHash.Count > 0)
            {
                // Keys come out in hashtable order, not in insertion order, and they are appended
                // to whatever the caller's list already holds.
                f_objTPContributorsSpotSourceArrayList.AddRange(this.m_objTPContributorsSpotSourceHash.Keys);
            }

            return 0;
        }

        public short GetTPContributorSpotSourceShortName(string f_strSource, ref string f_strSourceShortName)
        {
            if (this.m_objTPContributorsSpotSourceHash.Count > 0 && (this.m_objTPContributorsSpotSourceHash.Contains(f_strSource)))
            {
                // The output stays unchanged when the source is unknown, so the caller's initial
                // value acts as the default.
                f_strSourceShortName = this.m_objTPContributorsSpotSourceHash[f_strSource].ToString();
            }

            return 0;
        }

        private short AddorUpdateTPContributorSymbol(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string l_strSymbol = "";


            // A null record has already been dereferenced in
            // AddOrUpdateTPContributorsSpotScripInfo, so this guard is never what stops a null
            // here.
            if (f_objTickerPlantTPContributorsFOREXScripInfo != null)
            {
                l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);

                // A symbol is mapped to the code of the first record that carries it. Later
                // records with the same symbol but another code do not change the mapping.
                if (1 != this.IsSymbolKeyExist(l_strSymbol))
                {
                    this.m_objTPContributorSpotSymbolHashTable.Add(l_strSymbol, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode);
                }
            }


            return 0;
        }

        /// <summary>
        /// This function is used to check whether key exist for symbol in a hashtable
        /// </summary>
        /// <param name="f_strSymbolKey">Contains Symbol Key</param>
        /// <returns>Returns integer type.Returns 1 if key is exist. Otherwise returns 0.</returns>
        private short IsSymbolKeyExist(string f_strSymbolKey)
        {
            if (this.m_objTPContributorSpotSymbolHashTable.ContainsKey(f_strSymbolKey) != true)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }


        /// <summary>
        /// This function is used to call add or update function and assign values in hashtable
        /// </summary>
        /// <param name="f_objTickerPlantTPContributorsFOREXScripInfo">Contains TP Contributors Spot Scrip Information</param>
        /// <returns>Returns short argument containing 0 on success and negative values on failure</returns>
        public short UpdateTPContributorsSpotScripInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {

            // Updates Spot Scrip Info for given scrip
            if (-1 == this.AddOrUpdateTPContributorsSpotScripInfo(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1;
            }

            // Updates composite symbol information
            if (-1 == this.AddorUpdateTPContributorSymbol(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1;
            }

            // Updates Source and short Name of Source information
            if (-1 == this.AddorUpdateTPContributorSpotSource(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This function gets TP Contributors Spot Scrip information
        /// This function is used to create unique key for a scrip
        /// This function retrieves object for the given key
        /// The out param is filled and class object should be passed in out param
        /// </summary>
        /// <param name="f_nFTCode">Contains TP Contributors FT Code</param>
        /// <param name="f_btCompositeSymbol">Contains TP Contributor Composite Symbol</param>
        /// <param name="f_objTickerPlantTPContributorsFOREXScripInfo">Ref param to return TP Contributors Spot Scrip Information</param>
        /// <returns>Returns short type as success or failure.
        /// On success this function returns 0.
        /// On failure this function returns negative value.</returns>
        public short GetTPContributorsSpotScripInfo(int f_nFTCode, Byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string l_strKey = "";

            CTPContributorsSpotScripDetail objTPContributorsSpotScripDetail = new CTPContributorsSpotScripDetail();


            // Creates unique key
            if (-1 == CTPContributorsSpotScripInfo.CreateKey(17, 1, f_nFTCode, ref l_strKey))
            {
                return -1;
            }

            if (1 == this.IsKeyExist(l_strKey))
            {
                // gets the details info of TP Contributors Spot Scrip Detail
                objTPContributorsSpotScripDetail = (CTPContributorsSpotScripDetail)this.m_objTPContributorsSpotScripInfoHashTable[l_strKey];

                if (objTPContributorsSpotScripDetail != null)
                {
                    if (-1 == objTPContributorsSpotScripDetail.GetTPContributorsSpotScripDetail(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                // An unknown code gives -1. An existing key holding a null value still gives 0
                // with the output left unfilled.
                return -1;
            }

            return 0;
        }


        /// <summary>
        /// This function gets all TP Contributors Spot Scrip information
        /// The out param is filled and class object should be passed in out param
        /// </summary>
        /// <param name="f_objLinkListTPContributorsSpotScripMaster">Ref param contains linklist of all TP Contributors Spot Scrip Info</param>
        /// <param name="f_objTickerPlantPortFolioInfo">Ref param to return Tickerplant Portfolio Info</param>
        /// <returns>Returns short type as success or failure.
        /// On success this function returns 0.
        /// On failure this function returns negative value.</returns>
        public short GetTPContributorsSpotScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsSpotScripMaster)
        {
            // Gets whole TP Contributors Spot Scrip Info for all scrips into a linklist
            if (-1 == this.GetTPContributorsSpotAllInfoLinkList(ref f_objLinkListTPContributorsSpotScripMaster, f_objTickerPlantPortFolioInfo))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This function is used to get the information of TP contributor spot
        /// </summary>
        /// <param name="f_objLinkListTPContributorsSpotScripMaster">Contains linklist of TP Contributor spot scrip</param>
        /// <param name="f_objTickerPlantPortFolioInfo">Contains information of ticker plant portfolioinfo</param>
        /// <returns>Returns integer type as success or failure.
        /// On success this function returns 0.
        /// On failure this function returns negative value.</returns>
        public short GetTPContributorsSpotAllInfoLinkList(ref CLINKLIST f_objLinkListTPContributorsSpotScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
        {
            // Gets enumerator
            IDictionaryEnumerator objEnumerator = this.m_objTPContributorsSpotScripInfoHashTable.GetEnumerator();

            CLINKLIST objTPContribuorsSpotDetailInfoList = new CLINKLIST();

            // Iterates till end of hashtable            
            while (objEnumerator.MoveNext())
            {
                CTickerPlantTPContributorsFOREXScripInfo l_Object;

                // Gets the details of TP Contributors Spot Scrip.
                CTPContributorsSpotScripDetail objTPContributorsSpotScripDetail = (CTPContributorsSpotScripDetail)objEnumerator.Value;


                // A new list is made for each scrip detail, so records from different details are
                // never mixed. The list made before the loop goes unused.
                objTPContribuorsSpotDetailInfoList = new CLINKLIST();

                //Gets linklist of of TPContributor Spot Info
                objTPContributorsSpotScripDetail.GetTPContributorsSpotDetailRecords(objTPContribuorsSpotDetailInfoList);

                //Getting details of all TPContributor Spot Scrip
                for (int i = 0; i < objTPContribuorsSpotDetailInfoList.GetNoOfNodes(); i++)
                {

                    l_Object = new CTickerPlantTPContributorsFOREXScripInfo();

                    if (i == 0)
                    {
                        l_Object = (CTickerPlantTPContributorsFOREXScripInfo)objTPContribuorsSpotDetailInfoList.GetNode(i);
                    }
                    else
                    {
                        l_Object = (CTickerPlantTPContributorsFOREXScripInfo)objTPContribuorsSpotDetailInfoList.GetNode(i);
                    }

                    if (l_Object != null)
                    {
                        //Checking whether portfolio scrip is started with TPContributor composite symbol
                        String l_strInput = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
                        String l_strInput1 = CCommonFunctions.RemoveTrailingNullChar(l_Object.m_objScripDetail.m_btCompositeSymbol);
                        // This is a prefix match against the portfolio code symbol. An empty
                        // portfolio symbol matches every record, and the match is case-sensitive,
                        // using the current culture.
                        if (l_strInput1.StartsWith(l_strInput))
                        {
                            f_objLinkListTPContributorsSpotScripMaster.AddNode(l_Object);
                        }
                    }
                }
                objTPContribuorsSpotDetailInfoList.DeleteAllNodes();
            }
            return 0;
        }

        /// <summary>
        /// This function is used to retrieve the array of string that contains portfolio scrip and composite symbols in TP Contributor Spot
        /// </summary>
        /// <param name="f_strArrayList">Contains array of string as ref prams. Returns symbols. Client have to display this in combo box.</param>
        /// <returns>Returns integer type as success or failure.
        /// On success this function returns 0.
        /// On failure this function returns negative value.</returns>
        public short GetTPContributorSpotSymbol(ref ArrayList f_strArrayList)
        {
            // Gets all symbols from hashtable and adds them into arraylist
            f_strArrayList.AddRange(this.m_objTPContributorSpotSymbolHashTable.Keys);
            return 0;
        }

        /// <summary>
        /// This function gets TP Contributor Spot Scrip Info for a composite symbol
        /// The out param is filled and object should be passed in out param
        /// This function retrieves scrip info object for the given key
        /// </summary>
        /// <param name="f_btCompositeSymbol">Contains composite symbol</param>
        /// <param name="f_objTickerPlantTPContributorsFOREXScripInfo">Ref param contains all information of TP Contributor spot scrip</param>
        /// <returns>Returns short type as success or failure.
        /// On success this function returns 0.
        /// On failure this function returns negative value.</returns>
        public short GetTPContributorSpotScripInfo(Byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {

            // Gets enumerator of hashtable
            IDictionaryEnumerator l_objEnumerator = m_objTPContributorSpotSymbolHashTable.GetEnumerator();
            string symbol = CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);

            // An unknown symbol returns 0 with the output untouched, so callers cannot tell "not
            // found" from success by the return value alone.
            if (this.m_objTPContributorSpotSymbolHashTable.Contains(symbol))
            {
                String l_Key = "";

                int l_code = (int)this.m_objTPContributorSpotSymbolHashTable[symbol];

                if (-1 == CTPContributorsSpotScripInfo.CreateKey(17, 1, l_code, ref l_Key))
                {
                    return -1;
                }

                // Checks whether the key exits in hashtable
                if (m_objTPContributorsSpotScripInfoHashTable.ContainsKey(l_Key))
                {
                    //  Gets Details of TP Contributor scrip
                    CTPContributorsSpotScripDetail l_objTPContributorsScripDetail = new CTPContributorsSpotScripDetail();

                    l_objTPContributorsScripDetail = (CTPContributorsSpotScripDetail)m_objTPContributorsSpotScripInfoHashTable[l_Key];

                    if (-1 == l_objTPContributorsScripDetail.GetTPContributorsSpotScripDetail(l_code, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
                    {
                        return -1;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// This function is used to Load TickerPlant Spot Scrip Master records
        /// </summary>
        /// <param name="f_objTPContributorScripMasterList">Contains TPContributor scrip info</param>
        /// <param name="f_enumTransferType">Contains Transfer Type</param>
        /// <returns>Returns integer type as success or failure.
        /// On success this function returns 0.
        /// On failure this function returns negative value.</returns>
        public short LoadTPContributorSpotScripMasterFileInfo(CLINKLIST f_objTPContributorScripMasterList, CCommonConstants.TransferType f_enumTransferType)
        {
            CTickerPlantTPContributorsFOREXScripInfo l_objTPContributorScripMaster = null;
            Int32 l_nNodeCount = f_objTPContributorScripMasterList.GetNoOfNodes();

            // Setting default values in class members to restore entire file
            if (CCommonConstants.TransferType.Ans == f_enumTransferType)
            {
                this.m_nRecordNo = 0;
            }
            for (Int32 l_count = 0; l_count < l_nNodeCount; l_count++)
            {
                if (l_count == 0)
                {
                    l_objTPContributorScripMaster = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTPContributorScripMaster = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorScripMasterList.GetNextNode();
                }

                if (l_objTPContributorScripMaster != null)
                {
                    // The minimum is reseeded from the first record of each load, so a reload
                    // forgets earlier minima. The maximum is never reset, so it only grows across
                    // loads.
                    if (l_count == 0)
                    {
                        this.m_nMinTime = l_objTPContributorScripMaster.m_objScripDetail.m_nLastUpdateTime;
                    }
                    if (CCommonConstants.TransferType.Ans == f_enumTransferType)
                    {
                        // The number is l_count + 1, not the counter, so a null node still uses up
                        // its slot number. The counter only counts non-null nodes.
                        l_objTPContributorScripMaster.m_objScripDetail.m_nRecordNo = l_count + 1;
                        this.m_nRecordNo++;

                    }
                    else if (f_enumTransferType == CCommonConstants.TransferType.Temp)
                    {
                        l_objTPContributorScripMaster.m_objScripDetail.m_nRecordNo = 0;
                        this.m_nRecordNo = -1;
                    }
                    else
                    {
                        // do nothing
                    }

                    // Updates TP contributor scrip master file
                    if (-1 == this.UpdateTPContributorsSpotScripInfo(l_objTPContributorScripMaster))
                    {
                        return -1;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// This function is used to set record numbers and update the minimum and maximum time stamps of TP Contributor Spot Scrip Master records 
        /// </summary>
        /// <param name="f_objTPContributorsScripMasterList">Contains list of TP contributor spot scrip info</param>
        /// <param name="f_enumTransferType">Contains Transfer Type</param>
        /// <returns>Returns integer type as success or failure.
        /// On success this function returns 0.
        /// On failure this function returns negative value.</returns>

        public short ModifyTimeParamForDownLoadTPContributorsSpotScripMasterFileInfo(CLINKLIST f_objTPContributorsScripMasterList, CCommonConstants.TransferType f_enumTransferType)
        {
            CTickerPlantTPContributorsFOREXScripInfo l_objTPContributorsScripMaster = null;
            Int32 l_nNodeCount = f_objTPContributorsScripMasterList.GetNoOfNodes();

            // Setting default values in class members to restore entire file
            if (CCommonConstants.TransferType.Ans == f_enumTransferType)
            {
                this.m_nRecordNo = 0;
            }
            for (Int32 l_count = 0; l_count < l_nNodeCount; l_count++)
            {
                if (l_count == 0)
                {
                    l_objTPContributorsScripMaster = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTPContributorsScripMaster = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsScripMasterList.GetNextNode();
                }

                if (l_objTPContributorsScripMaster != null)
                {
                    if (l_count == 0)
                    {
                        this.m_nMinTime = l_objTPContributorsScripMaster.m_objScripDetail.m_nLastUpdateTime;
                    }
                    if (CCommonConstants.TransferType.Ans == f_enumTransferType)
                    {
                        l_objTPContributorsScripMaster.m_objScripDetail.m_nRecordNo = l_count + 1;
                        this.m_nRecordNo++;

                    }
                    else if (f_enumTransferType == CCommonConstants.TransferType.Temp)
                    {
                        l_objTPContributorsScripMaster.m_objScripDetail.m_nRecordNo = 0;
                        this.m_nRecordNo = -1;
                    }
                    else
                    {
                        // do nothing
                    }

                    if (l_objTPContributorsScripMaster.m_objScripDetail.m_nLastUpdateTime > this.m_nMaxLastUpdatetime)
                    {
                        this.m_nMaxLastUpdatetime = l_objTPContributorsScripMaster.m_objScripDetail.m_nLastUpdateTime;
                    }

                    if (l_objTPContributorsScripMaster.m_objScripDetail.m_nLastUpdateTime < this.m_nMinTime)
                    {
                        this.m_nMinTime = l_objTPContributorsScripMaster.m_objScripDetail.m_nLastUpdateTime;
                    }
                }

            }

            return 0;
        }

        /// <summary>
        /// This function used to add records int o hash table
        /// </summary>
        /// <param name="f_objTPContributorsSpotScripMasterList">Contains list of TP contributor spot scrip</param>
        /// <returns>Returns short type as success or failure.
        /// On success this function returns 0.
        /// On failure this function returns negative value.</returns>
        public short AddInChangeRecordsHash(CLINKLIST f_objTPContributorsSpotScripMasterList)
        {

            CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo = null;
            string l_strKey = "";
            int l_nNodeCount = f_objTPContributorsSpotScripMasterList.GetNoOfNodes();

            for (int l_nNodeIndex = 0; l_nNodeIndex < l_nNodeCount; l_nNodeIndex++)
            {
                if (l_nNodeIndex == 0)
                {
                    l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsSpotScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)f_objTPContributorsSpotScripMasterList.GetNextNode();
                }

                if (l_objTickerPlantTPContributorsFOREXScripInfo != null)
                {
                    //Create a Key for Updated References of Spot Scrips.
                    // Create Key
                    if (-1 == CTPContributorsSpotScripDetail.CreateSourceKey(l_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode, l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, ref l_strKey))
                    {
                        return -1;
                    }

                    // Check If Key Does Not Exists Add Hash Table
                    if (!this.m_objUpdatedKeyHashTable.Contains(l_strKey))
                    {
                        // Add In Hash Table
                        this.m_objUpdatedKeyHashTable.Add(l_strKey, l_objTickerPlantTPContributorsFOREXScripInfo);

                    }
                    else
                    {
                        // Replace with the latest changed record
                        this.m_objUpdatedKeyHashTable[l_strKey] = l_objTickerPlantTPContributorsFOREXScripInfo;
                    }

                }

            }

            return 0;
        }

        /// <summary>
        /// This function is used to write TP contributor spot records
        /// </summary>       
        /// <returns>Returns short type as success or failure.
        /// On success this function returns 0.
        /// On failure this function returns negative value.</returns>
        public short WriteTPContributorsSpotScrip()
        {

            try
            {
                FileStream l_readTPContributorsSpotScrip = CGetTPContributorsSpotScripFromFile.GetObj_CGetTPContributorsSpotScripFromFile().l_ReadFileTPContributorsSpot;


                IDictionaryEnumerator l_ObjEnumerator = m_objUpdatedKeyHashTable.GetEnumerator();

                while (l_ObjEnumerator.MoveNext())
                {
                    String l_strKey = l_ObjEnumerator.Key.ToString();

                    //Getting Details of TPContributors FOREX Scrip Details object
                    CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                    l_objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)l_ObjEnumerator.Value;

                    String l_strScripKey = "";

                    //Create a Key for Spot Scrips.
                    // Create Key
                    if (-1 == CTPContributorsSpotScripInfo.CreateKey(l_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode, ref l_strScripKey))
                    {
                        continue;
                    }

                    // Getting values respective to the key from Hash Table
                    if (m_objTPContributorsSpotScripInfoHashTable.ContainsKey(l_strScripKey))
                    {
                        CTPContributorsSpotScripDetail objWriteTPContributorsDetailsToFile = (CTPContributorsSpotScripDetail)m_objTPContributorsSpotScripInfoHashTable[l_strScripKey];

                        Int32 l_nRecordNo = 0;


                        // The per-source key looks up the record number held by the scrip detail.
                        // When that lookup returns -1 the record is skipped silently, and it still
                        // stays in the changed-records hash until the hash is cleared at the end.
                        if (-1 != objWriteTPContributorsDetailsToFile.GetTPContributorsSpotScripDetail(l_strKey, ref l_nRecordNo))
                        {

                            //ChecK whether record no of object is same as record no obtained from above function
                            if (l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo != l_nRecordNo)
                            {

                                //Update record no of TP Contributors Spot Scrip
                                l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = l_nRecordNo;
                            }



                            tagInfoFeedTPContributorsFOREXScripInfo l_objInfoFeedTPContributorsFOREXScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();


                            // Convert Class to Structure
                            this.ConvertClassToStructInfo(l_objTickerPlantTPContributorsFOREXScripInfo, ref l_objInfoFeedTPContributorsFOREXScripInfo);

                            // UnManaged Code (Pointer allocation) to convert Class to Byte
                            Int32 l_nSize = System.Runtime.InteropServices.Marshal.SizeOf(l_objInfoFeedTPContributorsFOREXScripInfo);

                            // Reserved memory is called
                            System.IntPtr l_utBuffer;


                            // byets allocated is called
                            Byte[] l_btData = new Byte[l_nSize];

                            // Initialization
                            l_utBuffer = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(l_btData.Length);

                            // Sets marshaledmetstruct data
                            System.Runtime.InteropServices.Marshal.StructureToPtr(l_objInfoFeedTPContributorsFOREXScripInfo, l_utBuffer, true);


                            // Byte data is set
                            System.Runtime.InteropServices.Marshal.Copy(l_utBuffer, l_btData, 0, l_btData.Length);

                            // releases memory
                            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(l_utBuffer);


                            // Position to respective record
                            l_readTPContributorsSpotScrip.Seek((l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo - 1) * l_nSize, SeekOrigin.Begin);

                            // Write to file in appropriate position
                            l_readTPContributorsSpotScrip.Write(l_btData, 0, l_nSize);

                        }

                    }
                    else
                    {
                        // A changed record whose code key is not in the scrip table stops the
                        // whole write at this point. The file is not closed and the
                        // changed-records hash is not cleared, so a later call retries every
                        // pending record.
                        return -1;
                    }

                }

                //Close  TP Contributors Spot Scrip File Stream
                CGetTPContributorsSpotScripFromFile.GetObj_CGetTPContributorsSpotScripFromFile().l_ReadFileTPContributorsSpot.Close();


                // Close read file stream
                l_readTPContributorsSpotScrip.Close();

                // Clear the Complete Updated  Spot Key Hash Table
                this.m_objUpdatedKeyHashTable.Clear();

                return 0;
            }

            catch (Exception)
            {
                return -1;
            }
        }


        /// <summary>
        /// This function gets TP contributors spot scrip information
        /// This function gets whole TP contributors spot scrip info for all scrips for writing it onto a temp file
        /// This function iterates through the hashtable and gets each object.
        /// It calls function of other class to fill linlist with records
        /// The out param is filled and class object should be passed in out param
        /// </summary>
        /// <param name="f_objLinkListTPContributorsSpotScripMaster">Ref param to return TP Contributors Spot Scrip info</param>
        /// <returns>Returns short type as success or failure.
        /// On success this function returns 0.
        /// On failure this function returns negative value.</returns>
        public short GetTPContributorsSpotScripInfo(CLINKLIST f_objLinkListTPContributorsSpotScripMaster)
        {
            //Getting all the TPContributors FOREX SCRIP objects from a hashtable and filling into a linklist
            // Gets enumerator
            IDictionaryEnumerator l_Enumerator = this.m_objTPContributorsSpotScripInfoHashTable.GetEnumerator();

            // Clears all records in linklist
            f_objLinkListTPContributorsSpotScripMaster.DeleteAllNodes();

            while (l_Enumerator.MoveNext())
            {
                // Gets the details of TP Contributors Spot SCrip Details
                CTPContributorsSpotScripDetail l_objTPContributorsSpotScripDetail = (CTPContributorsSpotScripDetail)l_Enumerator.Value;

                // Gets linklist of TP Contributors Spot SCrip details of records 
                l_objTPContributorsSpotScripDetail.GetTPContributorsSpotDetailRecords(f_objLinkListTPContributorsSpotScripMaster);
            }

            return 0;
        }


        /// <summary>
        /// This function Converts Class to Structure 
        /// </summary>
        /// <param name="f_objTickerPlantTPContributorsFOREXScripInfo">Contains TP Contributors FOREX Scrip Object</param>
        /// <param name="f_stInfoFeedTPContributorsFOREXScripInfo">Ref param contains TP Contributors Structure Object</param>
        /// <returns>Returns integer argument containing 0 on success and negative values on failure</returns>
        private short ConvertClassToStructInfo(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo)
        {
            //Copying Message Header Info
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // Each fixed-length array is allocated and then filled by BlockCopy with exactly that
            // many bytes. A source array shorter than the length, such as 41 for the composite
            // symbol, throws ArgumentException. Longer arrays are cut off.
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion = new Byte[12];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            //Copying Scrip Detail Info
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CityCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ContributorCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ConversionMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.FTCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.PriceMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.RegionCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol = new Byte[41];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol, 0, 41);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol = new Byte[21];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source = new Byte[21];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source, 0, 21);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName = new Byte[7];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName, 0, 7);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol = new Byte[11];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol, 0, 11);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol, 0, 26);
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description = new Byte[65];
            Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description, 0, 65);

            return 0;
        }

    }
    /// <summary>
    /// Holds one forward scrip's record number as its file position. It is filled by
    /// UpdateTPContributorsFWDScrip and read back through the shared forward-file reader.
    /// </summary>
    public class CTPContributorsFWDScrip
    {
        public CTPContributorsFWDScrip()
        {
        }


        public long m_longPositionInFile;

        public void UpdateTPContributorsFWDScrip(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            m_longPositionInFile = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo;
        }
        public short GetTPContributorsFWDScrip(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            CGetTPContributorsFWDScripFromFile.GetObj_CGetTPContributorsFWDScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantTPContributorsFOREXScripInfo);
            // The stored position is cast back to Int32 so the returned record keeps the same
            // record number it had when it was stored.
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = (Int32)m_longPositionInFile;
            return 0;
        }
    }
}
