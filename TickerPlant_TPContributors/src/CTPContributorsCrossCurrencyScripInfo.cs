/*
 * Keeps an in-memory master of cross-currency contributor scrip records and writes changed records
 * back into a file of fixed-size records. Each incoming record is filed three ways: a detail
 * object under the key segment|instrument type|FT code, its composite symbol mapped to its FT
 * code, and its source mapped to a source short name. Every key built in this class uses segment
 * 17 and instrument type 3, so only the FT code tells entries apart. Loading walks a linked list
 * of records, sets record numbers by transfer type and tracks the smallest and largest last update
 * time. Lookups read back through the symbol and key hashes. Changes are queued by
 * AddInChangeRecordsHash and reach the file only when WriteTPContributorsCrossCurrencyScrip runs,
 * which takes each record's slot number from its detail object.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    /// <summary>
    /// this is cs file for TPContributors ScripInfo master
    /// All the master file handling routine & interface function is written in this file
    /// </summary>
    public class CTPContributorsCrossCurrencyScripInfo
    {
        #region Private Data members
        /// <summary>
        /// Running record counter passed by reference into each detail's update call. The loaders
        /// raise it by one per DOWNLOAD record and set it to -1 for DOWNLOADALL, and the detail
        /// update may change it further.
        /// </summary>
        private int m_nRecordNo;
        /// <summary>
        /// Smallest last update time seen. It starts at zero, is seeded from the first record of
        /// each load or time pass, and after that is only lowered.
        /// </summary>
        private int m_nMinTime;
        /// <summary>
        /// Largest last update time seen. Nothing in this class resets it, so it only grows across
        /// loads, updates and time passes.
        /// </summary>
        private int m_nMaxLastUpdatetime;
        #endregion

        /// <summary>
        /// get the Min and Max Last Update time of tpcontribtuers cross currency Scrip
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            // Returns the value gathered by the add path and by the time pass; it stays zero until
            // a record with a positive last update time is seen.
            return m_nMaxLastUpdatetime;
        }

        /// <summary>
        /// Reports the minimum as last seeded and lowered; read before any load has run, it is
        /// zero.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            return m_nMinTime;
        }

        #region Hash Key and Key handling
        /// <summary>
        /// this Function returns Key built from segment, instrument type and ftcode
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, 
            int f_nFTCode, ref string f_strTPContributorsCrossCurrencyScripKey)
        {
            // Joins the three numbers with '|', so segment 17, type 3 and FT code 5012 give
            // "17|3|5012"; the key depends on nothing else.
            f_strTPContributorsCrossCurrencyScripKey = f_nSegmentId.ToString()
                + '|' + f_nInstrumentType.ToString()
                + '|' + f_nFTCode.ToString();
            // Returns 0 for every input, so the string placed in the ref argument is the real
            // result.
            return(0);
        }

        private short IsKeyExist(string f_strTPContributorsCrossCurrencyScripKey)
        {
            // Reports presence in the scrip info hash as 1 or 0, matching the short status codes
            // the rest of the class compares against.
            if(false == m_objTPContributorsCrossCurrencyScripInfoHashTable.ContainsKey(f_strTPContributorsCrossCurrencyScripKey))
            {
                return (0);
            }
            return(1);
        }

        /// <summary>
        /// this function will cleanup the memory resources
        /// </summary>
        public short Cleanup()
        {
            // Only the scrip info hash is emptied. The symbol, source and change hashes and the
            // time and record counters keep their values, so a symbol lookup afterwards finds an
            // FT code with no detail and returns 0 without filling its output.
            m_objTPContributorsCrossCurrencyScripInfoHashTable.Clear();
            return(0);
        }

        #endregion

        #region Scrip Detail Master

        /// <summary>
        /// this function create an entry in Hash of tpcontribtuer cross currency Scripinfo master
        /// </summary>
        private short AddOrUpdateTPContributorsCrossCurrencyScripInfo(CTickerPlantTPContributorsFOREXScripInfo
            f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string strKeyTPContributorsCrossCurrencyScripInfo = "";

            // Min and max are updated before the key is built, so they take in every record passed
            // here, whether it creates a new entry or updates an existing one.
            if(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime 
                    > m_nMaxLastUpdatetime)
            {
                m_nMaxLastUpdatetime = 
                f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            }

            // Because m_nMinTime starts at zero, this lowers it only after a load has seeded it
            // from a first record, or for a negative time.
            if(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime 
                < m_nMinTime)
            {
                m_nMinTime = 
                    f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime ;
            }
            
            // Segment and instrument type are fixed at 17 and 3 here instead of being read from
            // the record's message header. The lookups and the writer build their keys the same
            // way, so all of them meet in one key space keyed by FT code.
            if (-1 == CTPContributorsCrossCurrencyScripInfo.CreateKey(17 
                , 3
                ,f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode
                ,ref strKeyTPContributorsCrossCurrencyScripInfo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", 
                    " AddOrUpdateTPContributorsCrossCurrencyScripInfo()",
                    "CreateKey() Failed.", 14);
                return(-1);						
            }

            // A known FT code sends the record to the detail object already stored, so all records
            // for one FT code go to the same detail; the detail receives m_nRecordNo by reference
            // and may change it.
            if (1 == IsKeyExist(strKeyTPContributorsCrossCurrencyScripInfo))
            {
                CTPContributorsCrossCurrencyScripDetail objTPContributorsCrossCurrencyScripDetail = (CTPContributorsCrossCurrencyScripDetail)
                    m_objTPContributorsCrossCurrencyScripInfoHashTable[strKeyTPContributorsCrossCurrencyScripInfo];
                if(null != objTPContributorsCrossCurrencyScripDetail)
                {
                    objTPContributorsCrossCurrencyScripDetail.UpdateTPContributorsCrossCurrencyScripDetail(
                        f_objTickerPlantTPContributorsFOREXScripInfo
                        ,ref m_nRecordNo);
                }				
            }
            else
            {
				// A first record for this FT code gets a new detail, which is filled before it is
				// added, so the hash is given a populated detail on this path.
				CTPContributorsCrossCurrencyScripDetail objTPContributorsCrossCurrencyScripDetail 
													= new CTPContributorsCrossCurrencyScripDetail();
				if (null != objTPContributorsCrossCurrencyScripDetail )
				{
                    objTPContributorsCrossCurrencyScripDetail.UpdateTPContributorsCrossCurrencyScripDetail(
                        f_objTickerPlantTPContributorsFOREXScripInfo, ref m_nRecordNo);                     
                 
                   m_objTPContributorsCrossCurrencyScripInfoHashTable.Add( strKeyTPContributorsCrossCurrencyScripInfo 
                                                     ,objTPContributorsCrossCurrencyScripDetail);
				}
            }
            return(0);
        }

        /// <summary>
        /// this function updates the scrip info, symbol and source hashes
        /// with the given record
        /// </summary>
        public short UpdateTPContributorsCrossCurrencyScripInfo(CTickerPlantTPContributorsFOREXScripInfo
            f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            // The three hashes are filled in a fixed order: scrip info, then symbol, then source.
            // A failure stops the chain, and whatever the earlier steps stored stays in place.
            if (-1 == AddOrUpdateTPContributorsCrossCurrencyScripInfo(
                f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", 
                    " UpdateTPContributorsCrossCurrencyScripInfo()",
                    "AddOrUpdateTPContributorsCrossCurrencyScripInfo() Failed.", 
                    14);
                return (-1);			
            }
            //  Creating Symbol Hash
            if (-1 == AddorUpdateTPContributorCrossCurrencySymbol(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", 
                    " UpdateTPContributorsCrossCurrencyScripInfo()",
                    "AddorUpdateTPContributorCrossCurrencySymbol() Failed.", 
                    14);
                return (-1);			
            }

			//	Updating Source Hash
            if (-1 == AddorUpdateTPContributorCrossCurrencySource(f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", 
                    " UpdateTPContributorsCrossCurrencyScripInfo()",
                    "AddorUpdateTPContributorCrossCurrencySource() Failed.", 
                    14);
                return (-1);			
            }
            return(0);
        }

		/// <summary>
		/// This function adding Source and Source short name to Hash
		/// </summary>
		private short AddorUpdateTPContributorCrossCurrencySource(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
		{
			string strSource = "";
			// Both byte arrays are turned into strings by RemoveTrailingNullChar before they are
			// used as hash key and value.
			strSource = CCommonFunctions.RemoveTrailingNullChar( f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource );
			
			string strSourceShortName = "";
			strSourceShortName = CCommonFunctions.RemoveTrailingNullChar( f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName );
			// Only the first short name seen for a source is kept; a later record with the same
			// source but another short name leaves the hash unchanged.
			if (!m_objTPContributorsCrossCurrencySourceHash.Contains(strSource) )
			{
				m_objTPContributorsCrossCurrencySourceHash.Add( strSource, strSourceShortName);
			}
			return (0);
		}

		/// <summary>
		/// This function returns the source list
		/// </summary>
		public short GetTPContributorCrossCurrencySourceListInfo(ref ArrayList f_objTPContributorsCrossCurrencySourceArrayList)
		{
			// Appends the source names to the caller's list without clearing it first. The list
			// must already exist, and the names come in Hashtable order, which has no set
			// sequence.
			if (0 < m_objTPContributorsCrossCurrencySourceHash.Count)
			{
				f_objTPContributorsCrossCurrencySourceArrayList.AddRange( m_objTPContributorsCrossCurrencySourceHash.Keys );                
			}

			return (0);
		}

		public short GetTPContributorCrossCurrencySourceShortName(string f_strSource, ref string f_strSourceShortName)
		{
			// When the source is unknown, the ref argument keeps whatever the caller put in it and
			// the method still returns 0, so a caller has to preset it to tell a miss from a hit.
			if (m_objTPContributorsCrossCurrencySourceHash.Count > 0 && m_objTPContributorsCrossCurrencySourceHash.Contains( f_strSource ))
			{
				f_strSourceShortName = m_objTPContributorsCrossCurrencySourceHash[f_strSource].ToString();
			}
			return (0);
		}

        /// <summary>
        /// This function adding composite symbol fp corresonding ftcode to Hash
        /// </summary>
        private short AddorUpdateTPContributorCrossCurrencySymbol(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string strCompositeSymbol = "";
            if (null != f_objTickerPlantTPContributorsFOREXScripInfo)
            {
                strCompositeSymbol = CCommonFunctions.RemoveTrailingNullChar( 
                    f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol );
                //Check for Existance of key in hash

                if (1 != IsSymbolKeyExist( strCompositeSymbol) )
                {
                    m_objTPContributorCrossCurrencySymbolHash.Add( strCompositeSymbol,
                        f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode );
                }		
            }
            return (0);
        }

        /// <summary>
        /// This function returns whether the key is exist in Hash or not
        /// </summary>
        private short IsSymbolKeyExist(string f_strSymbolKey)
        {
            // Checking for the key in hash
            if (false == m_objTPContributorCrossCurrencySymbolHash.ContainsKey( f_strSymbolKey) )
            {
                return (0);
            }
            return (1);
        }

        /// <summary>
        /// this function gives the handle of CTickerPlantContributorsScripInfo with Scrip information 
        /// represented by ftcode and composite symbol
        /// </summary>
        public short GetTPContributorsCrossCurrencyScripInfo(int f_nFTCode, byte [] 
            f_btCompositeSymbol, 
            CTickerPlantTPContributorsFOREXScripInfo 
            f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string strTPContributorsCrossCurrencyScripKey = "";
            CTPContributorsCrossCurrencyScripDetail objTPContributorsCrossCurrencyScripDetail
                                                   = new CTPContributorsCrossCurrencyScripDetail();

            // The key is rebuilt as on the add path, with segment 17, type 3 and the caller's FT
            // code, so only the FT code decides the match.
            if (-1 == CTPContributorsCrossCurrencyScripInfo.CreateKey(17 
                , 3        
                ,f_nFTCode
                ,ref strTPContributorsCrossCurrencyScripKey))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", 
                    " GetTPContributorsCrossCurrencyScripInfo()",
                    "CreateKey() Failed.", 14);
                return (-1);						
            }

            // An unknown FT code returns -1 without a log entry. A known one hands the FT code and
            // composite symbol to the detail, which fills the caller's object and can itself
            // return -1.
            if (1 == IsKeyExist(strTPContributorsCrossCurrencyScripKey))
            {
                objTPContributorsCrossCurrencyScripDetail = (CTPContributorsCrossCurrencyScripDetail)
                    m_objTPContributorsCrossCurrencyScripInfoHashTable[strTPContributorsCrossCurrencyScripKey];

                // A stored null entry is passed over, and the method then returns 0 with the
                // caller's object untouched.
                if (null != objTPContributorsCrossCurrencyScripDetail)
                {
                    if (-1 == objTPContributorsCrossCurrencyScripDetail.GetTPContributorsCrossCurrencyScripDetail(
                        f_nFTCode,f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
                    {
                        return (-1);
                    }
                }
            }
            else
            {
				return (-1);
			}
            return(0);
        }

        /// <summary>
        /// this function gives all the handle of TPCoontributors Scripinfo Master with Scrip information 
        /// whose composite symbol starts with the portfolio code symbol
        /// </summary>
        public short GetTPContributorsCrossCurrencyScripInfo(
            CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
            ref CLINKLIST f_objLinkListTPContributorsCrossCurrencyScripMaster)
        {
            // The search fills the caller's list with every record whose composite symbol begins
            // with the portfolio's code symbol; a failure is logged and returned as -1.
            if (-1 == GetTPContributorsCrossCurrencyAllInfoLinkList(
                ref f_objLinkListTPContributorsCrossCurrencyScripMaster,f_objTickerPlantPortFolioInfo))
            {
                CErrorLog.WriteLog("TPContributorsScripInfo.cs", 
                    " GetTPContributorsCrossCurrencyScripInfo()",
                    "CreateKey() Failed.", 14);
                return (-1);						
            }
            return(0);
        }

        public short GetTPContributorsCrossCurrencyAllInfoLinkList(
            ref CLINKLIST f_objLinkListTPContributorsCrossCurrencyScripMaster,
            CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
        {
            // Walks every detail in the scrip info hash. Matches from different FT codes arrive in
            // Hashtable order, which has no set sequence.
            IDictionaryEnumerator myEnumerator = this.m_objTPContributorsCrossCurrencyScripInfoHashTable.GetEnumerator();
            CTPContributorsCrossCurrencyScripDetail objTPContributorsCrossCurrencyScripDetail;
            CLINKLIST objTPContributorsCrossCurrencyScripMaster  = new CLINKLIST();

            while (myEnumerator.MoveNext())
            {			
                objTPContributorsCrossCurrencyScripDetail
                    = (CTPContributorsCrossCurrencyScripDetail  )myEnumerator.Value;

                // A fresh temporary list for each detail keeps one detail's records apart from the
                // next. It is emptied after its matches have been copied across.
                objTPContributorsCrossCurrencyScripMaster
                     = new CLINKLIST();

                objTPContributorsCrossCurrencyScripDetail.GetTPContributorsCrossCurrencyDetailRecords(
                    objTPContributorsCrossCurrencyScripMaster);

                // The node count is read on each pass, but the temporary list is not changed
                // inside the loop, so the count stays the same.
                for(int nLoopIndex =0; nLoopIndex <objTPContributorsCrossCurrencyScripMaster.GetNoOfNodes(); nLoopIndex++)
                {
                    CTickerPlantTPContributorsFOREXScripInfo objTickerPlantTPContributorsFOREXScripInfo;
                    if (0 == nLoopIndex)
                    {
                        objTickerPlantTPContributorsFOREXScripInfo
                            = new CTickerPlantTPContributorsFOREXScripInfo();

                        objTickerPlantTPContributorsFOREXScripInfo 
                            = (CTickerPlantTPContributorsFOREXScripInfo  )objTPContributorsCrossCurrencyScripMaster.GetNode(nLoopIndex);
                    }
                    else
                    {
                        objTickerPlantTPContributorsFOREXScripInfo
                            = new CTickerPlantTPContributorsFOREXScripInfo();

                        objTickerPlantTPContributorsFOREXScripInfo
                            = (CTickerPlantTPContributorsFOREXScripInfo)objTPContributorsCrossCurrencyScripMaster.GetNode(nLoopIndex);
                    }				
                
                    if (null != objTickerPlantTPContributorsFOREXScripInfo)
                    {
                        // The portfolio's code symbol works as a prefix: code symbol "EUR" selects
                        // "EURUSD" and "EURINR" but not "USDEUR". The comparison is
                        // string.StartsWith(string), which is case-sensitive and uses the current
                        // culture.
                        string strCompositeSymbol 
                            = CCommonFunctions.RemoveTrailingNullChar(
                                f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
                        
                        string strSymbol 
                            = CCommonFunctions.RemoveTrailingNullChar(
                                objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);
                        
                        if (strSymbol.StartsWith(strCompositeSymbol))
                        {
                            // Matches are appended to the caller's list, which is not cleared
                            // first, so repeated calls add to the results already there.
                            f_objLinkListTPContributorsCrossCurrencyScripMaster.AddNode(
                                        objTickerPlantTPContributorsFOREXScripInfo);
                        }

                    }
                }
                objTPContributorsCrossCurrencyScripMaster.DeleteAllNodes();
            }
            return(0);
        }
		
    	public short GetTPContributorCrossCurrencySymbol(ref ArrayList f_strArrayList)
        {
			// Appends every known composite symbol to the caller's list without clearing it, in no
			// set order. Symbols stay listed after Cleanup because that method leaves this hash
			// alone.
			f_strArrayList.AddRange( m_objTPContributorCrossCurrencySymbolHash.Keys );
            return (0);
        }
			
        /// <summary>
        /// this function gives the handle of CTickerPlantContributorsScripInfo with Scrip information 
        /// represented by  composite symbol
        /// </summary>
        public short GetTPContributorCrossCurrencyScripInfo(byte [] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo 
                                                    f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            IDictionaryEnumerator myEnumerator = this.m_objTPContributorCrossCurrencySymbolHash.GetEnumerator();

            // The symbol is turned into a string the same way it was when stored, so the byte
            // array the caller passes is compared on the same terms.
            string strCompositeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);

            // An unknown symbol returns 0 and leaves the caller's object untouched, which is the
            // same code a successful lookup returns.
            if (true == this.m_objTPContributorCrossCurrencySymbolHash.Contains(strCompositeSymbol))
            {
                string strKeyTPContributorsCrossCurrencyScripInfo="";
                // The symbol hash holds the FT code as a boxed int; Convert.ToInt32 turns it back
                // into a number for building the key.
                int nFTCode = Convert.ToInt32(this.m_objTPContributorCrossCurrencySymbolHash[ strCompositeSymbol]);

                if (-1 == CTPContributorsCrossCurrencyScripInfo.CreateKey(17 
                    , 3
                    ,nFTCode 
                    ,ref strKeyTPContributorsCrossCurrencyScripInfo))
                {
                    return (-1);						
                }

                // When the FT code has no detail entry, the method also returns 0 without filling
                // the output.
                if (true == m_objTPContributorsCrossCurrencyScripInfoHashTable.ContainsKey(strKeyTPContributorsCrossCurrencyScripInfo))
                {
                    CTPContributorsCrossCurrencyScripDetail objTPContributorsCrossCurrencyScripDetail 
                                                    = new CTPContributorsCrossCurrencyScripDetail();
                                                    
                    objTPContributorsCrossCurrencyScripDetail 
                        = (CTPContributorsCrossCurrencyScripDetail 
                        )this.m_objTPContributorsCrossCurrencyScripInfoHashTable[ strKeyTPContributorsCrossCurrencyScripInfo];
                    
                    // The detail is given both the FT code and the raw composite symbol bytes and
                    // fills the caller's object; a -1 from it is passed up unchanged.
                    if( -1 == (objTPContributorsCrossCurrencyScripDetail).GetTPContributorsCrossCurrencyScripDetail(
                        nFTCode,
                        f_btCompositeSymbol, 
                        f_objTickerPlantTPContributorsFOREXScripInfo))
                    {
                        return (-1);
                    }
                }
            }
            return(0);
        }

        #endregion

        #region Master File Handling

        /// <summary>
        /// this function will load all the contents
        /// of master file in Hash during initialisation
        /// </summary>
        public short LoadTPContributorsCrossCurrencyScripMasterFileInfo(CLINKLIST f_objTPContributorsScripMasterList, TransferType f_enumTransferType)
        {
            CTickerPlantTPContributorsFOREXScripInfo 
                objTickerPlantTPContributorsFOREXScripInfo= null;
            int nLoop = 0;
            int nTotalCount = 0;
            // The count is read once, and the nodes are then taken in order with GetFirstNode for
            // the first pass and GetNextNode after that.
            nTotalCount = f_objTPContributorsScripMasterList.GetNoOfNodes();
            for(; nLoop < nTotalCount ;++nLoop)
            {
                if (0 == nLoop)
                {
                    objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo )
                        f_objTPContributorsScripMasterList.GetFirstNode();
                    
                }
                else
                {
                    objTickerPlantTPContributorsFOREXScripInfo= (CTickerPlantTPContributorsFOREXScripInfo )
                        f_objTPContributorsScripMasterList.GetNextNode();
                }
                
                // A null node is skipped, but nLoop still advances. In DOWNLOAD mode it uses up a
                // record number, and if it is the first node the minimum time is not seeded.
                if (null != objTickerPlantTPContributorsFOREXScripInfo)
                {
                    if (0== nLoop)
                    {
                        //setting the first Record Last Update time as MinTime
                        m_nMinTime 
                            = objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
                    }

                    // In DOWNLOAD mode record numbers are 1-based positions in the list: the third
                    // node gets record number 3. m_nRecordNo rises by one for each non-null record
                    // before it is passed into the detail update.
                    if (f_enumTransferType == TransferType.DOWNLOAD)
                    {
                        objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = nLoop + 1;
                        ++m_nRecordNo;
                    }
                    else if (f_enumTransferType == TransferType.DOWNLOADALL)
                    {
                        // DOWNLOADALL sets every record number to 0 and sets the shared counter to
                        // -1 before each update.
                        objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }
                    else
                    {
                        //TRANSFER_UPDATE
                    }
                    // For any other transfer type the record keeps the number it arrived with.
                    // Each record is then filed into all three hashes; the first failure stops the
                    // load and returns -1, and the records already filed stay in the hashes.
                    if (-1 == UpdateTPContributorsCrossCurrencyScripInfo(objTickerPlantTPContributorsFOREXScripInfo))
                    {
                        CErrorLog.WriteLog("TPContributorsScripInfo.cs",
                            " LoadTPContributorsCrossCurrencyScripMasterFileInfo()", " UpdateTPContributorsCrossCurrencyScripInfo() Failed." ,14);
                        return (-1);
                    }
                }
            }		
            return(0);
        }

        /// <summary>
        /// this function will update the Min and Max Last Update Time
        /// of master file in Hash during initialisation
        /// </summary>
        public short ModifyTimeParamForDownLoadTPContributorsCrossCurrencyScripMasterFileInfo(CLINKLIST f_objTPContributorsScripMasterList, TransferType f_enumTransferType)
        {
            CTickerPlantTPContributorsFOREXScripInfo 
                objTickerPlantTPContributorsFOREXScripInfo= null;
            int nLoop = 0;
            int nTotalCount = 0;
            // Runs the same walk, record numbering and seeding of the minimum as the loader, but
            // files nothing into the hashes. Only the record objects and the time and counter
            // fields change.
            nTotalCount = f_objTPContributorsScripMasterList.GetNoOfNodes();

            for(; nLoop < nTotalCount ;++nLoop)
            {
                if (0 == nLoop)
                {
                    objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo )
                        f_objTPContributorsScripMasterList.GetFirstNode();
                    
                }
                else
                {
                    objTickerPlantTPContributorsFOREXScripInfo= (CTickerPlantTPContributorsFOREXScripInfo )
                        f_objTPContributorsScripMasterList.GetNextNode();
                }
                
                if (null != objTickerPlantTPContributorsFOREXScripInfo)
                {
                    if (0== nLoop)
                    {
                        //setting the first Record Last Update time as MinTime
                        m_nMinTime 
                            = objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
                    }

                    if (f_enumTransferType == TransferType.DOWNLOAD)
                    {
                        objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = nLoop + 1;
                        ++m_nRecordNo;
                    }
                    else if (f_enumTransferType == TransferType.DOWNLOADALL)
                    {
                        objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }
                    else
                    {
                        //TRANSFER_UPDATE
                    }

                    // The loader leaves min and max to the add path, but this pass updates both
                    // itself. The minimum is reset to the first record on each call, while the
                    // maximum only keeps rising.
                    if(objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime 
                            > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = 
                            objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
                    }

                    if(objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime 
                        < m_nMinTime)
                    {
                        m_nMinTime = 
                            objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime ;
                    }
                }
            }		
            return(0);
        }
        
        /// <summary>
        /// this function will add records in ChangeRecordHash to write into file
        /// </summary>
        public short AddInChangeRecordsHash(CLINKLIST f_objTPContributorsScripMasterList)
        {
            CTickerPlantTPContributorsFOREXScripInfo 
                objTickerPlantTPContributorsFOREXScripInfo= null;
            int nLoop = 0;
            int nTotalCount = 0;
  
            // Queues each record of the list under its source key; nothing reaches the file until
            // WriteTPContributorsCrossCurrencyScrip runs.
            nTotalCount = f_objTPContributorsScripMasterList.GetNoOfNodes();
           
            for(; nLoop < nTotalCount ;++nLoop)
            {
                if (0 == nLoop)
                {
                    objTickerPlantTPContributorsFOREXScripInfo 
                        = (CTickerPlantTPContributorsFOREXScripInfo )f_objTPContributorsScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantTPContributorsFOREXScripInfo
                        = (CTickerPlantTPContributorsFOREXScripInfo )f_objTPContributorsScripMasterList.GetNextNode();
                }
                // Null nodes are skipped. A source key failure returns -1 at once, and the records
                // queued before it stay in the change hash.
                if (null != objTickerPlantTPContributorsFOREXScripInfo)
                {
                    string strMessageSourceKey = "";
                    // The same fixed segment 17 and type 3 as the detail's source keys.
                    if (-1 == CTPContributorsCrossCurrencyScripDetail.CreateSourceKey(
                        17,
                        3, 
                        objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode, 
                        objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 
                        objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, ref strMessageSourceKey))
                    {
                        CErrorLog.WriteLog("TPContributorsScripInfo.cs",
                            "  AddInChangeRecordsHash()",
                            "CreateSourceKey() Failed.", 14);
                        return (-1);
                    }
                    
                    // When the same source key is queued twice before a write, the later record
                    // replaces the one queued earlier.
                    m_objUpdatedKeyHashTable[strMessageSourceKey] = objTickerPlantTPContributorsFOREXScripInfo;
                }
            }	
            return(0);
        }

        /// <summary>
        /// this function will write the records in Hash to file during auto update
        /// </summary>
        public short WriteTPContributorsCrossCurrencyScrip()
        {
            try
            {
                // The file stream comes from the shared reader object. Records are overwritten in
                // place within it, and it is closed at the end of a pass that completes.
                System.IO.FileStream objreadFileTPContributorsCrossCurrency 
                    = CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().l_ReadFileTPContributorsCrossCurrency;
                // Each entry pairs a source key with the latest record queued for it.
                IDictionaryEnumerator myEnumerator = this.m_objUpdatedKeyHashTable.GetEnumerator();
                bool bKeyMissing = false;
            
                while (myEnumerator.MoveNext())
                {			
                    string strKey = myEnumerator.Key.ToString();
                    CTickerPlantTPContributorsFOREXScripInfo  objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                    objTickerPlantTPContributorsFOREXScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)myEnumerator.Value;
                
                    string strKeyTPContributorsCrossCurrencyScripInfo="";
                    // This key uses the same fixed pair 17 and 3 as the add path, whatever the
                    // record's header holds.
                    if (-1 == CTPContributorsCrossCurrencyScripInfo.CreateKey(17
                                  , 3
                                  , objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode
                                  ,ref strKeyTPContributorsCrossCurrencyScripInfo))
                    {
                        CErrorLog.WriteLog("TPContributorsScripInfo.cs",
                            "  WriteTPContributorsCrossCurrencyScrip()",
                            "CreateKey() Failed.", 14);
                    }
                    else if (m_objTPContributorsCrossCurrencyScripInfoHashTable.ContainsKey(strKeyTPContributorsCrossCurrencyScripInfo))
                    {
                        CTPContributorsCrossCurrencyScripDetail objTPContributorsCrossCurrencyScripDetail =
                            (CTPContributorsCrossCurrencyScripDetail)m_objTPContributorsCrossCurrencyScripInfoHashTable[(strKeyTPContributorsCrossCurrencyScripInfo)];

                        int nRecordNo = 0;
                        // The detail looks up its stored record number for this source key. When
                        // that returns -1, the record is skipped without a log entry and without
                        // marking the pass as failed.
                        if (-1 != objTPContributorsCrossCurrencyScripDetail.GetTPContributorsCrossCurrencyScripDetail(strKey,ref nRecordNo))
                        {
                            // The stored number replaces the number carried by the queued record,
                            // so the file slot comes from the master and not from the incoming
                            // message.
                            if (objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo != nRecordNo)
                            {
                                objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = nRecordNo;
                            }
                            tagInfoFeedTPContributorsFOREXScripInfo objstTPConCCurScripInfo = new tagInfoFeedTPContributorsFOREXScripInfo();
                            ConvertClassToStructInfo(objTickerPlantTPContributorsFOREXScripInfo, ref objstTPConCCurScripInfo);

                            // Marshal.SizeOf gives the struct's unmanaged size, which serves as
                            // the record length of the file and as the byte count of each write.
                            int nSizeOfStruct = System.Runtime.InteropServices.Marshal.SizeOf(objstTPConCCurScripInfo);
                            IntPtr ptrIntPtr = new System.IntPtr();
                            byte[] arrByte = new byte[nSizeOfStruct];
                            // The struct is marshalled into unmanaged memory and copied back into
                            // the byte array, which gives its unmanaged byte layout for writing.
                            // The unmanaged memory is freed before the file is touched.
                            ptrIntPtr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(arrByte.Length);
                            System.Runtime.InteropServices.Marshal.StructureToPtr(objstTPConCCurScripInfo, ptrIntPtr, true);
                            System.Runtime.InteropServices.Marshal.Copy(ptrIntPtr, arrByte, 0, arrByte.Length);
                            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrIntPtr);

                            // Record numbers are 1-based slots of equal size: with a 200-byte
                            // struct, record 3 is written at offset (3 - 1) * 200 = 400, over the
                            // bytes already in that slot.
                            objreadFileTPContributorsCrossCurrency.Seek((objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo - 1) * (nSizeOfStruct), System.IO.SeekOrigin.Begin);
                            objreadFileTPContributorsCrossCurrency.Write(arrByte, 0, (nSizeOfStruct));
                        }

                    }
                    else
                    {
                        // A queued record whose key has no master entry is skipped and logged.
                        // The other records are still written, and the pass returns -1 at the end.
                        CErrorLog.WriteLog("TPContributorsScripInfo.cs",
                            "  WriteTPContributorsCrossCurrencyScrip()",
                            "Key does not exist in Hash", 14);
                        bKeyMissing = true;
                    }

                }

                // The change hash is cleared only after every queued record has been handled, so a
                // pass that throws leaves all entries queued for the next call.
                m_objUpdatedKeyHashTable.Clear();
                // The stream is closed only on this path; the catch below logs the error and
                // returns without closing it.
                objreadFileTPContributorsCrossCurrency.Close();
                // A record with no master entry makes the pass return -1, even though the other
                // records were written and the queue is now empty.
                if (bKeyMissing)
                {
                    return (-1);
                }
                return (0);
            }
            catch (Exception ex)
            {
                // Any exception from the marshalling, the seek or the write, or from BlockCopy
                // inside the conversion, is logged and returned as -1.
                CErrorLog.WriteLog("TPContributorsScripInfo.cs",
                    "  WriteTPContributorsCrossCurrencyScrip()",
                    ex.Message, 14);
                return (-1);
            }
        }

        #endregion

        #region Get Status Info Related part

        public short GetTPContributorsCrossCurrencyScripInfo(CLINKLIST f_objLinkListTPContributorscrosscurrencyScripMaster)
        {
            IDictionaryEnumerator myEnumerator = this.m_objTPContributorsCrossCurrencyScripInfoHashTable.GetEnumerator();
            CTPContributorsCrossCurrencyScripDetail objTPContributorsCrossCurrencyScripDetail;

            // Clears the caller's list first, then appends the records of every detail in
            // Hashtable order, so the list ends up holding the whole master.
            f_objLinkListTPContributorscrosscurrencyScripMaster.DeleteAllNodes();
            while (myEnumerator.MoveNext())
            {			
                objTPContributorsCrossCurrencyScripDetail
                    = (CTPContributorsCrossCurrencyScripDetail  )myEnumerator.Value;
        
                objTPContributorsCrossCurrencyScripDetail.GetTPContributorsCrossCurrencyDetailRecords(
                    f_objLinkListTPContributorscrosscurrencyScripMaster);
            }
            return(0);
        }

        #endregion

        /// <summary>
        /// This method converts the Class to Structure
        /// </summary>
        /// <param name="f_objTickerPlantTPContributorsFOREXScripInfo">Passing Tickerplant cross currency Source</param>
        /// <param name="f_stInfoFeedTPContributorsFOREXScripInfo">Structure that will hold the converted value</param>
        /// <returns>Return 0 in case of success</returns>
        private short ConvertClassToStructInfo(CTickerPlantTPContributorsFOREXScripInfo
            f_objTickerPlantTPContributorsFOREXScripInfo, ref tagInfoFeedTPContributorsFOREXScripInfo f_stInfoFeedTPContributorsFOREXScripInfo)
        {
            // Copies the message header from the class into the struct one field at a time.
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;

            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;

            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

            // Each byte field gets a new array of fixed length, filled by Buffer.BlockCopy with
            // exactly that many bytes. If a source array on the record is shorter, BlockCopy
            // throws ArgumentException, which the writer's catch turns into -1.
            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            System.Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

            f_stInfoFeedTPContributorsFOREXScripInfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantTPContributorsFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            // Only the scrip detail fields listed here are copied. The record number is not among
            // them; in the writer it only chooses the file offset.
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CityCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nCityCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ContributorCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nContributorCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ConversionMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nConversionMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.FTCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.PriceMultiplier = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nPriceMultiplier;
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.RegionCode = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRegionCode;

            // The composite symbol is copied as 41 bytes, padding included, so any bytes past the
            // symbol's text go into the file unchanged.
            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol = new byte[41];
            System.Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.CompositeSymbol, 0, 41);

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol = new byte[21];
            System.Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ExchangeSymbol, 0, 21);

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source = new byte[21];
            System.Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Source, 0, 21);

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName = new byte[7];
            System.Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSourceShortName, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.SourceShortName, 0, 7);

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol = new byte[11];
            System.Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btShortSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.ShortSymbol, 0, 11);

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol = new byte[26];
            System.Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.UniqueSymbol, 0, 26);

            f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description = new byte[65];
            System.Buffer.BlockCopy(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btDescription, 0, f_stInfoFeedTPContributorsFOREXScripInfo.ScripDetail.Description, 0, 65);
                        
            // Returns 0 in every case; a failure here only shows up as an exception from
            // BlockCopy.
            return (0); 
        }

        #region Private Data Members
        /// <summary>
        /// m_objUpdatedKeyHashTable - Hash of updated records, to be written into file during auto update
        /// </summary>
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();
        /// <summary>
        /// m_objTPContributorsCrossCurrencyScripInfoHashTable Hash containing the TPContributorsScripInfo identified by segment, instrument type and ftcode
        /// </summary>
        private Hashtable m_objTPContributorsCrossCurrencyScripInfoHashTable = new Hashtable();

        /// <summary>
        /// m_objTPContributorCrossCurrencySymbolHash Hash containing the CrossCurreny symbol information to give search selection
        /// </summary>
        private Hashtable m_objTPContributorCrossCurrencySymbolHash = new Hashtable();

		/// <summary>
		/// m_objTPContributorsCrossCurrencySourceHash Hash containing the cross currency Source and Source Name
		/// </summary>
		private Hashtable m_objTPContributorsCrossCurrencySourceHash = new Hashtable();

        #endregion
    }
}
