/*
 * Reads fixed-size binary contributor records from IntlContributorMaster.dat into a CLINKLIST and
 * then indexes them for lookup by contributor, city and region codes.
 * GetIntlContributorMasterFileInfo fills the list, and LoadIntlContributorMasterFileInfo walks it,
 * passing each record to AddorUpdateIntlContributorRecordDetail, which fills five hash tables and
 * raises the max last update time. GetIntlContributorScripInfo picks a record through the
 * per-contributor count: a lone record is returned outright, otherwise a contributor-and-city key
 * or the full three-part key decides. Cleanup empties all five tables.
 */
using System;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_Global
{
    /// <summary>
    /// all contributor masters for international markets.
    /// </summary>
    public class CIntlContributorMasterInfo
    {
        /// <summary>
        /// Passed as the source name to CErrorLog.WriteLog when loading fails.
        /// </summary>
        public const string TERMINAL_FILE_NAME_INTL_CONTRIBUOTR_MASTER_INFO = "IntlContributorMasterInfo.cs";

        #region Variable Declaration

        /// <summary>
        /// Maps the full "contributor|city|region" key to the record object stored for it.
        /// </summary>
        private System.Collections.Hashtable m_objIntlContributorMasterHashTable = new System.Collections.Hashtable();
        //hash table contain contributor key and contributor source name. 
        private System.Collections.Hashtable m_objIntlContributorSourceHashTable = new System.Collections.Hashtable();			
        //contain max maxupdate time calculated from record.
        private int m_nIntlContributorMasterMaxLastUpdateTime;

        /// <summary>
        /// Maps the contributor code, stored as a boxed int, to the first record seen for that
        /// code; lookups must use an int, since an int key and its string form are different
        /// Hashtable keys.
        /// </summary>
        private System.Collections.Hashtable m_objContributorCodeHashTable = new System.Collections.Hashtable();
        //To store the entry of contributor master by contributor code and city code
        private System.Collections.Hashtable m_objContributorAndCityCodeHashTable = new System.Collections.Hashtable();

        //Keep the count of records for each contributor code
        private System.Collections.Hashtable m_objContributorCountHashTable = new System.Collections.Hashtable();
        #endregion

        #region Public Property

        /// <summary>
        /// property returns the maximum last update time.
        /// </summary>
        public int IntlContributorMasterMaxLastUpdateTime
        {
            get
            {
                // Starts at 0 and only rises as records are added; Cleanup does not reset it.
                return m_nIntlContributorMasterMaxLastUpdateTime;
            }
        }
        #endregion

        /// <summary>
        /// Function to Get the contributor details from the file.
        /// </summary>
        /// <returns></returns>
        public short GetIntlContributorMasterFileInfo(CLINKLIST f_objIntlContributorMasterList)
        {
            FileStream objIntlContributorMasterFileStream;
            object objItem;
            tagTerminalIntlContributorScripInfo stContributorMaster = new tagTerminalIntlContributorScripInfo();
            CTickerPlantIntlContributorScripInfo objIntlContributorMasterInfo;

            string strPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            // The folder is created on first use so the file checks below have a directory to work
            // in.
            if ((strPath != null) && !Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }
            if (!strPath.EndsWith("\\"))
            {
                strPath += "\\";
            }

            string strFile = strPath + "IntlContributorMaster.dat";
            // A missing file is created empty so the open succeeds; an empty file adds nothing to
            // the list and the method returns 0.
            if (!File.Exists(strFile))
            {
                objIntlContributorMasterFileStream = new FileStream(strFile, FileMode.CreateNew);
                objIntlContributorMasterFileStream.Close();
            }

            objIntlContributorMasterFileStream = new FileStream(strFile, FileMode.Open, FileAccess.Read);
            BinaryReader objBinaryReader = new BinaryReader(objIntlContributorMasterFileStream);

            // One record is exactly the marshalled size of the struct, so the file must be a plain
            // run of records in that layout.
            byte[] btBuffer = new byte[Marshal.SizeOf(stContributorMaster)];
            // Each pass reads one fixed-size record; a short final read ends the loop without
            // being marshalled.
            while (objIntlContributorMasterFileStream.Read(btBuffer, 0, btBuffer.Length) == btBuffer.Length)
            {
                stContributorMaster = new tagTerminalIntlContributorScripInfo();
                objIntlContributorMasterInfo = new CTickerPlantIntlContributorScripInfo();
                IntPtr ptrIntClient;
                // The record bytes are copied into unmanaged memory so PtrToStructure can build
                // the struct; DestroyStructure frees memory owned by marshalled fields and
                // FreeCoTaskMem frees the block after the node is added.
                ptrIntClient = Marshal.AllocCoTaskMem(Marshal.SizeOf(stContributorMaster));
                Marshal.Copy(btBuffer, 0, ptrIntClient, Marshal.SizeOf(stContributorMaster));
                objItem = Marshal.PtrToStructure(ptrIntClient, stContributorMaster.GetType());
                stContributorMaster = (tagTerminalIntlContributorScripInfo)objItem;
                Marshal.DestroyStructure(ptrIntClient, stContributorMaster.GetType());

                //Convert the structure to corresponding class data member ...
                ConvertStructToClassInfo(stContributorMaster, objIntlContributorMasterInfo);

                // A new class object is made for each record, so list nodes never share field
                // storage.
                f_objIntlContributorMasterList.AddNode(objIntlContributorMasterInfo);

                Marshal.FreeCoTaskMem(ptrIntClient);
            }

            // BinaryReader.Close also closes the underlying stream, so the second Close has
            // nothing more to release.
            objBinaryReader.Close();
            objIntlContributorMasterFileStream.Close();
            return 0;
        }
        ///<summary>
        /// to convert structure contains Contributor Master file entries 
        /// to the corresponding class 
        ///</summary>
        ///
        private short ConvertStructToClassInfo(tagTerminalIntlContributorScripInfo f_stTerminalIntlContributorScripInfo, CTickerPlantIntlContributorScripInfo f_objTickerPlantIntlContributorScripInfo)
        {						
			// Fill  ClassData From InfoFeedMsg Header
			f_objTickerPlantIntlContributorScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stTerminalIntlContributorScripInfo.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantIntlContributorScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stTerminalIntlContributorScripInfo.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantIntlContributorScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stTerminalIntlContributorScripInfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantIntlContributorScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stTerminalIntlContributorScripInfo.InfoFeedMsgHeader.MsgCode;
			f_objTickerPlantIntlContributorScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stTerminalIntlContributorScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
			// The version bytes copy exactly 12 bytes, so both the struct array and the class
			// array m_btMsgVersion must hold at least 12 or Buffer.BlockCopy throws.
			Buffer.BlockCopy(f_stTerminalIntlContributorScripInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantIntlContributorScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			f_objTickerPlantIntlContributorScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stTerminalIntlContributorScripInfo.InfoFeedMsgHeader.MsgLength;

			// Fill  ClassData From ScripDetail
			f_objTickerPlantIntlContributorScripInfo.m_objTerminalIntlContributorScripDetail.m_nContributorCode = f_stTerminalIntlContributorScripInfo.ScripDetail.ContributorCode;
			// Descriptions copy fixed counts of 11, 11 and 11 bytes, the source name 101 and the
			// short name 7; every source and target array must be at least that long or
			// Buffer.BlockCopy throws ArgumentException.
			Buffer.BlockCopy(f_stTerminalIntlContributorScripInfo.ScripDetail.ContributorCodeDescription, 0, f_objTickerPlantIntlContributorScripInfo.m_objTerminalIntlContributorScripDetail.m_btContributorCodeDescription, 0, 11);
			f_objTickerPlantIntlContributorScripInfo.m_objTerminalIntlContributorScripDetail.m_nCityCode = f_stTerminalIntlContributorScripInfo.ScripDetail.CityCode;
			Buffer.BlockCopy(f_stTerminalIntlContributorScripInfo.ScripDetail.CityCodeDescription, 0, f_objTickerPlantIntlContributorScripInfo.m_objTerminalIntlContributorScripDetail.m_btCityCodeDescription, 0, 11);
			f_objTickerPlantIntlContributorScripInfo.m_objTerminalIntlContributorScripDetail.m_nRegionCode = f_stTerminalIntlContributorScripInfo.ScripDetail.RegionCode;
			Buffer.BlockCopy(f_stTerminalIntlContributorScripInfo.ScripDetail.RegionCodeDescription, 0, f_objTickerPlantIntlContributorScripInfo.m_objTerminalIntlContributorScripDetail.m_btRegionCodeDescription, 0, 11);
			Buffer.BlockCopy(f_stTerminalIntlContributorScripInfo.ScripDetail.SourceName, 0, f_objTickerPlantIntlContributorScripInfo.m_objTerminalIntlContributorScripDetail.m_btSourceName, 0, 101);
			Buffer.BlockCopy(f_stTerminalIntlContributorScripInfo.ScripDetail.ShortSourceName, 0, f_objTickerPlantIntlContributorScripInfo.m_objTerminalIntlContributorScripDetail.m_btShortSourceName, 0, 7);
			f_objTickerPlantIntlContributorScripInfo.m_objTerminalIntlContributorScripDetail.m_nLastUpdateTime = f_stTerminalIntlContributorScripInfo.ScripDetail.LastUpdateTime;		
	
            return 0;
        }

        /// <summary>
        /// Load all contributor records into hash tables
        /// </summary>
        /// <param name="f_objIntlContributorMasterLinkList">contains all contributor master records in link list.</param>
        /// <returns>-1 when failed, 0 when success</returns>
        public short LoadIntlContributorMasterFileInfo(CLINKLIST f_objIntlContributorMasterLinkList)
        {
            CTickerPlantIntlContributorScripInfo objTickerPlantIntlContributorMasterInfo = null;

            // The node count is read once, and the loop runs exactly that many passes.
            int nNoOfRequestNode = f_objIntlContributorMasterLinkList.GetNoOfNodes();

            for (int nLoopCounter = 0; nLoopCounter < nNoOfRequestNode; nLoopCounter++)
            {
                // The first pass starts at the head with GetFirstNode, and later passes step
                // forward with GetNextNode.
                if (nLoopCounter == 0)
                {
                    objTickerPlantIntlContributorMasterInfo = (CTickerPlantIntlContributorScripInfo)f_objIntlContributorMasterLinkList.GetFirstNode();
                }
                else
                {
                    objTickerPlantIntlContributorMasterInfo = (CTickerPlantIntlContributorScripInfo)f_objIntlContributorMasterLinkList.GetNextNode();
                }

                // A null node is skipped; a failing add is logged at HIGH level and stops the
                // load, leaving records already added in the tables.
                if ((objTickerPlantIntlContributorMasterInfo != null) &&
                  (-1 == AddorUpdateIntlContributorRecordDetail(objTickerPlantIntlContributorMasterInfo)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INTL_CONTRIBUOTR_MASTER_INFO, " LoadIntlContributorMasterFileInfo()",
                     "AddorUpdateIntlContributorRecordDetail() Failed.", (short)ErrorLevel.HIGH);
                    return -1;
                }
            }
            return 0;
        }



        /// <summary>
        ///  add or update contributor hash tables with record.
        /// </summary>
        /// <param name="f_objTickerPlantIntlContributorScripInfo">contains contributor master info</param>
        /// <returns>-1 when failed, 0 when successful.</returns>
        private short AddorUpdateIntlContributorRecordDetail(CTickerPlantIntlContributorScripInfo f_objTickerPlantIntlContributorScripInfo)
        {

            // A null record changes nothing and still returns 0.
            if (f_objTickerPlantIntlContributorScripInfo != null)
            {

                string strIntlContributorKey = "";


                //get the contributor details from the class obj .
                int nContributorCode = f_objTickerPlantIntlContributorScripInfo.m_objTerminalIntlContributorScripDetail.m_nContributorCode;
                int nCityCode = f_objTickerPlantIntlContributorScripInfo.m_objTerminalIntlContributorScripDetail.m_nCityCode;
                int nRegionCode = f_objTickerPlantIntlContributorScripInfo.m_objTerminalIntlContributorScripDetail.m_nRegionCode;
                string strConributorName;
                // The source name is stored as a string in the source table, after
                // RemoveTrailingNullChar.
                strConributorName = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantIntlContributorScripInfo.m_objTerminalIntlContributorScripDetail.m_btSourceName);
                //pick out the max last update time .
                if (m_nIntlContributorMasterMaxLastUpdateTime < f_objTickerPlantIntlContributorScripInfo.m_objTerminalIntlContributorScripDetail.m_nLastUpdateTime)
                    m_nIntlContributorMasterMaxLastUpdateTime = f_objTickerPlantIntlContributorScripInfo.m_objTerminalIntlContributorScripDetail.m_nLastUpdateTime;

                //generate key for hash table 
                if (-1 == CreateKey(nContributorCode,
                                         nCityCode,
                                         nRegionCode,
                                         ref strIntlContributorKey))
                {
                    // Nothing is added for this record when the key cannot be built.
                    return -1;
                }

                //add the record into the contributor database..
                if (IsKeyExist(strIntlContributorKey) == 0)
                {
                    // Added only when IsKeyExist returns 0; Hashtable.Add throws if the key is
                    // already present.
                    m_objIntlContributorMasterHashTable.Add(strIntlContributorKey, f_objTickerPlantIntlContributorScripInfo);
                }

                // Worked example: records (5,10,1), (5,10,2) and (5,20,1) leave code 5 mapped to
                // the first record with a count of 3, and "5|10" and "5|20" mapped to the first
                // and third records.
                if (!m_objContributorCodeHashTable.ContainsKey(nContributorCode))
                {
                    m_objContributorCodeHashTable.Add(nContributorCode, f_objTickerPlantIntlContributorScripInfo);
                    m_objContributorCountHashTable.Add(nContributorCode, 1);
                }
                else
                {
                    // The count rises for every record with this code, including ones whose full
                    // key repeats an earlier record.
                    m_objContributorCountHashTable[nContributorCode] = Convert.ToInt32(m_objContributorCountHashTable[nContributorCode].ToString()) + 1;
                }

                // Contributor and city only, such as "5|10", so the first record for that pair
                // serves lookups that give no region.
                string strKey = nContributorCode.ToString() + '|' + nCityCode.ToString();

                if (!m_objContributorAndCityCodeHashTable.ContainsKey(strKey))
                {
                    m_objContributorAndCityCodeHashTable.Add(strKey, f_objTickerPlantIntlContributorScripInfo);
                }

                // The first source name seen for a full key is kept; later records with the same
                // key do not replace it.
                if (!m_objIntlContributorSourceHashTable.ContainsKey(strIntlContributorKey))
                {
                    m_objIntlContributorSourceHashTable.Add(strIntlContributorKey, strConributorName);
                }

            }
            return 0;
        }


        #region Common , Public , Private Methods

        /// <summary>
        /// Function to check whether entry exist in the hash table.
        /// </summary>
        /// <param name="f_strIntlContributorKey">key to find in the hash table</param>
        /// <returns>YES or NO</returns>
        private short IsKeyExist(string f_strIntlContributorKey)
        {
            if (!m_objIntlContributorMasterHashTable.ContainsKey(f_strIntlContributorKey))
                return (short)(BoolValue.BOOL_NO);
            else
                return (short)(BoolValue.BOOL_YES);
        }

        /// <summary>
        /// Common Function which generates a key for the contributor hash table
        /// </summary>
        /// <param name="f_strIntlContributorKey">Key to be Generated</param>
        public static short CreateKey(int f_nContributorCode, int f_nCityCode,int f_nRegionCode, ref string f_strIntlContributorKey)
        {
            // Codes are joined with '|', such as 5, 10 and 2 giving "5|10|2"; the same form is
            // used when loading and when looking up.
            f_strIntlContributorKey = f_nContributorCode.ToString() + '|' +
                                         f_nCityCode.ToString() + '|' + f_nRegionCode.ToString();
            return 0;
        }
        /// <summary>
        /// Function : Get the contributor record for the given contributor code , city code and region code
        /// </summary>
        /// <param name="f_nContributorCode"></param>
        /// <param name="f_nCityCode"></param>
        /// <param name="f_nRegionCode"></param>
        /// <param name="f_objTickerPlantIntlContributorScripInfo"></param>
        /// <returns></returns>
        public short GetIntlContributorScripInfo(int f_nContributorCode, int f_nCityCode,int f_nRegionCode, 
            ref CTickerPlantIntlContributorScripInfo f_objTickerPlantIntlContributorScripInfo)
        {
            string strIntContributorKey = "";

            if (-1 == CreateKey(f_nContributorCode, f_nCityCode, f_nRegionCode, ref strIntContributorKey))
            {
                return -1;
            }
            // An unknown contributor code leaves the ref argument unchanged and still returns 0.
            if (m_objContributorCountHashTable.ContainsKey(f_nContributorCode))
            {
                int nContributorCount = Convert.ToInt32(m_objContributorCountHashTable[f_nContributorCode]);
                // With one record for the code, that record is returned whatever city and region
                // were asked for.
                if (nContributorCount == 1)
                {
                    f_objTickerPlantIntlContributorScripInfo = (CTickerPlantIntlContributorScripInfo)m_objContributorCodeHashTable[f_nContributorCode];
                }
                else
                {
                    string strKey = f_nContributorCode.ToString() + '|' + f_nCityCode.ToString();

                    // A region of 0 or less means any region: with records (5,10,1) and (5,10,2),
                    // asking for (5,10,0) returns the first, (5,10,1).
                    if ((f_nRegionCode <= 0) && (m_objContributorAndCityCodeHashTable.ContainsKey(strKey)))
                    {
                        f_objTickerPlantIntlContributorScripInfo = (CTickerPlantIntlContributorScripInfo)m_objContributorAndCityCodeHashTable[strKey];
                        return 0;
                    }

                    // Otherwise only an exact full-key match is returned; with no match the ref
                    // argument is left unchanged and 0 is still returned.
                    if ((short)BoolValue.BOOL_YES == IsKeyExist(strIntContributorKey))
                    {
                        f_objTickerPlantIntlContributorScripInfo = (CTickerPlantIntlContributorScripInfo)m_objIntlContributorMasterHashTable[strIntContributorKey];
                    }
                }
            }
            return 0;
        }
       
        /// <summary>
        /// Function to get the Contributor Hash Table which contains contributor keys and source names..
        /// </summary>
        public short GetIntlContributorScripInfo(ref Hashtable f_objIntlContributorMasterHashTable)
        {
            // The caller receives a reference to the internal source table, not a copy, so its
            // changes affect this object and Cleanup empties what the caller holds.
            f_objIntlContributorMasterHashTable = m_objIntlContributorSourceHashTable;
            return 0;
        }

        /// <summary>
        /// Function to clean up  hash table...
        /// </summary>
        public short Cleanup()
        {
            // All five tables are cleared, but the max last update time is left as it is.
            m_objContributorCodeHashTable.Clear();
            m_objContributorCountHashTable.Clear();
            m_objIntlContributorMasterHashTable.Clear();
            m_objContributorAndCityCodeHashTable.Clear();
            m_objIntlContributorSourceHashTable.Clear();
            return 0;
        }
        #endregion
    }

}
