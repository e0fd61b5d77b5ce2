using System;
using System.Collections;
using TickerPlant_Common;
namespace TickerPlant_ICE
{
    /*
    //-------------------------------
    // typdef Structure for ICEFAOScrip 
    //-------------------------------
    // This Structure Contain Information About ICEFAOScrip  
    */
    /// <summary>
    /// Summary description for CICEFAOScripDetail.
    /// </summary>
    public class CICEFAOScripDetail
    {
        /* global variable to udate futureScripInfo hash table*/
        private Hashtable m_objICEFAOScripDetailHashtable = new Hashtable();

        /*Function to Add or Update ScripInfo in hashtable 
        Adjusts RecordNo field in FAOScrip structure*/
        private short AddOrUpdateICEFAOScrip(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo, ref int f_nRecordNo)
        {
            string l_strICEFAOScripKey = "";
            // Segment 46 and instrument type 1 are fixed parts of the key and must match the
            // values used in GetICEFAOScripDetail, or lookups miss. For example, FT code 123 and
            // symbol "ABC" give the key "46|1|123|ABC".
            if (-1 == CreateKey(46, 1, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, ref l_strICEFAOScripKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " AddOrUpdateICEFAOScrip()", "CreateKey() Failed.", (short)31);
                return (-1);
            }
            CICEFAOScrip l_objICEFAOScrip;
            // For an existing key, the record number already held in the index wins over whatever
            // number the caller passed in.
            if (1 == IsKeyExist(l_strICEFAOScripKey)) // Scrip exist, thus update
            {
                // Getting Object
                l_objICEFAOScrip = (CICEFAOScrip)(m_objICEFAOScripDetailHashtable[l_strICEFAOScripKey]);
                // Adjusting RecordNO
                if (l_objICEFAOScrip != null)
                {
                    // The existing record is read back only to get its record number, which is
                    // then copied into the incoming object before the index entry is refreshed.
                    CTickerPlantICEFutureScripInfo objTemp = new CTickerPlantICEFutureScripInfo();
                    l_objICEFAOScrip.GetICEFAOScrip(objTemp);
                    f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = objTemp.m_objTickerPlantICEFutureScripDetail.m_nRecordNo;
                    l_objICEFAOScrip.UpdateICEFAOScrip(f_objTickerPlantICEFutureScripInfo);
                }
            }
            else // else Add the new Index 
            {
                l_objICEFAOScrip = new CICEFAOScrip();
                if (l_objICEFAOScrip != null)
                {
                    // Checking if the f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo is assigned or not and stroring into f_nRecordNo 

                    if (f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo == 0 && f_nRecordNo != -1)
                    {
                        // A new key with no record number takes the next value from the caller's
                        // counter. A counter of 7 gives record 8 and leaves the counter at 8. A
                        // counter of -1 stops assignment, and the record keeps number 0.
                        f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = ++f_nRecordNo;
                    }
                    l_objICEFAOScrip.UpdateICEFAOScrip(f_objTickerPlantICEFutureScripInfo);
                    // Hashtable.Add throws on a duplicate key; the existence check above prevents
                    // that.
                    m_objICEFAOScripDetailHashtable.Add(l_strICEFAOScripKey, l_objICEFAOScrip);
                }
            }
            return 0;
        }

        /*Function to Create Key for utility*/
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strICEFAOScripKey)
        {
            // Trailing nulls are trimmed so padded symbol arrays of different fill produce the
            // same key.
            f_strICEFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            // Always returns 0, so the -1 checks made by callers never fire.
            return 0;
        }
        /*Function to check key exist in Utility*/
        private short IsKeyExist(string f_strICEFAOScripKey)
        {
            // Returns 1 when the key is present and 0 when it is not, rather than a bool.
            if (false == m_objICEFAOScripDetailHashtable.ContainsKey(f_strICEFAOScripKey))
            {
                return 0;
            }
            return 1;
        }
        /* Function to clean FutureFAOScrip hash table*/
        public short CleanUp()
        {
            // Only the in-memory index is cleared; records already in the file remain.
            m_objICEFAOScripDetailHashtable.Clear();
            return 0;
        }
        /* Function to Extract future FAO ScripStructure And Packet No*/
        public short GetICEFAOScripDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            // Variable to hold Key 
            string l_strICEFAOKey = "";
            if (-1 == CreateKey(46, 1, f_nFTCode, f_btExchangeSymbol, ref l_strICEFAOKey))
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEFAOScripDetail()", "CreateKey() Failed.", (short)31);
                return -1;
            }
            // Check whether Key exist or not
            if (1 == IsKeyExist(l_strICEFAOKey))
            {
                // Extracting Object
                CICEFAOScrip l_objICEFAOScrip = (CICEFAOScrip)(m_objICEFAOScripDetailHashtable[l_strICEFAOKey]);
                // Get Object
                if (l_objICEFAOScrip != null)
                {
                    // A null entry still returns 0 and leaves the caller's object unfilled.
                    l_objICEFAOScrip.GetICEFAOScrip(f_objTickerPlantICEFutureScripInfo);
                }
            }
            else	// Key Not Exist
            {
                return (-1);
            }
            return (0);
        }

        /* Function to get  in FAOScrip by Key*/
        public short GetICEFAOScripDetail(string f_strICEFAOKey, CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {

            string l_strICEFAOKey = f_strICEFAOKey;

            // Check whether Key exist or not
            if (1 == IsKeyExist(l_strICEFAOKey))
            {
                // Extracting Object
                CICEFAOScrip l_objICEFAOScrip = (CICEFAOScrip)(m_objICEFAOScripDetailHashtable[l_strICEFAOKey]);
                // Get Object
                if (l_objICEFAOScrip != null)
                {
                    l_objICEFAOScrip.GetICEFAOScrip(f_objTickerPlantICEFutureScripInfo);
                }
            }
            else	// Key Not Exist
            {
                return (-1);
            }
            return (0);
        }
        /* Function to get Record Position in FAOScrip by Key*/
        public short GetICEFAOScripDetail(string f_strICEFAOKey, ref int f_nRecordPosition)
        {
            CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
            string l_strICEFAOKey = f_strICEFAOKey;
            //Check whether Key exist or not
            if (1 == IsKeyExist(l_strICEFAOKey))
            {
                //Extracting Object
                CICEFAOScrip l_objICEFAOScrip = (CICEFAOScrip)(m_objICEFAOScripDetailHashtable[l_strICEFAOKey]);
                //  Get Object 
                if (l_objICEFAOScrip != null)
                {

                    l_objICEFAOScrip.GetICEFAOScrip(objTickerPlantICEFutureScripInfo);
                    // The position is taken from the index, not from the record just read.
                    f_nRecordPosition = (int)l_objICEFAOScrip.m_longPositionInFile;

                }
            }
            else	// Key Not Exist
            {
                return (-1);
            }
            return (0);
        }
        /* Function to Update inn FAOScrip*/
        public short UpdateICEFAOScripDetail(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo, ref int f_nRecordNo)
        {

            if (-1 == AddOrUpdateICEFAOScrip(f_objTickerPlantICEFutureScripInfo, ref f_nRecordNo))   // Checking f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo
            {
                CErrorLog.WriteLog("ICEScripInfo.cs", " UpdateICEFAOScripDetail()", "AddOrUpdateICEFAOScrip() Failed.", (short)31);
                return (-1);
            }
            return (0);
        }
        /// <summary>
        /// To get all the current scripts from the file.
        /// This function is used when publishing full file contents.
        /// </summary>
        /// <param name="f_objLinkListICEFAOScripMaster">For all scrips from the file</param>
        /// <returns></returns>
        public short GetICEFAODetailRecords(CLINKLIST f_objLinkListICEFAOScripMaster)
        {
            // Hashtable enumeration order is arbitrary, so the published list is unordered. Each
            // entry costs one seek and read of the file.
            IDictionaryEnumerator Enumerator = m_objICEFAOScripDetailHashtable.GetEnumerator();
            while (Enumerator.MoveNext())
            {
                CICEFAOScrip l_objICEFAOScrip;
                CTickerPlantICEFutureScripInfo objTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                l_objICEFAOScrip = (CICEFAOScrip)(Enumerator.Value);
                l_objICEFAOScrip.GetICEFAOScrip(objTickerPlantICEFutureScripInfo);
                // The object was created just above, so this check never skips a node.
                if (objTickerPlantICEFutureScripInfo != null)
                    f_objLinkListICEFAOScripMaster.AddNode(objTickerPlantICEFutureScripInfo);
            }
            return (0);
        }
    }
}
