/*
 * Keeps an in-memory table of CSE equity index master records and mirrors it to a binary file of
 * fixed-size records. Each record is keyed by its segment, instrument type and FT code.
 * GetCSEEQIndexMasterFileInfo reads the file record by record into a linked list.
 * LoadCSEEQIndexMasterFileInfo then moves that list into the table through
 * AddorUpdateCSEEQIndexDetail, and the lookup methods copy records back out as lists, name
 * collections, a DataSet or single records. Changed records reach the file in two steps:
 * AddInChangeRecordsHash marks their keys, then WriteCSEEQIndex rewrites each marked record in
 * place at the slot given by its 1-based record number. The record counter m_nRecordNo and the
 * min/max last-update times are shared state that loading and adding keep up to date.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

using TickerPlant_Common;

namespace TickerPlant_CSE
{
    /// <summary>
    /// This is a collection class that contains all CSE Index detail in a hashtable.
    /// </summary>
    /// 
    [Serializable] 
    #region Public Class CCSEEQIndexMasterInfo
    /// <summary>
    /// CSE Index Master Info CSEEQEQIndex Collection
    /// </summary>
    public class CCSEEQIndexMasterInfo
    {
        /// <summary>
        /// Hashtable object which contains key value pair
        /// Key is "SegmentId|InstrumentID|FTCode" and Value is CCSEEQIndexMaster object class . 
        /// </summary>
        private Hashtable m_objCSEEQIndexHashtable = new Hashtable();
        
        /// <summary>
        /// This variable contains record number.		
        /// </summary>		
        private int m_nRecordNo = 0;
        
        /// <summary>
        /// HashTable Object that contains the updated key value pair .
        /// Key is "SegmentId|InstrumentId|FTCode" and Value is "SegmentId|InstrumentId|FTCode" . Used when writing into the file.
        /// </summary>
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();
        
        /// <summary>
        /// This variable contains Index Min Time.		
        /// </summary>	
        private int m_nMinTime =0;

        /// <summary>
        /// This variable contains Index Max Time.		
        /// </summary>	
        private int m_nMaxLastUpdatetime =0;

        /// <summary>
        /// This method returns Maximum time .
        /// </summary>
        /// <returns>Maximum time.</returns>
        public int GetMaxLastUpdateTime()
        {
            // Starts at 0 and is only ever raised, by AddorUpdateCSEEQIndexDetail when a record
            // with a later last-update time arrives. Cleanup and Clear leave it unchanged.
            return m_nMaxLastUpdatetime;
        }

        /// <summary>
        /// This method returns Minimum time
        /// </summary>
        /// <returns>Minimum Time</returns>
        public int GetMinLastUpdateTime()
        {
            // LoadCSEEQIndexMasterFileInfo seeds this value from the first loaded record, and
            // after that AddorUpdateCSEEQIndexDetail only lowers it. If records are added without
            // a load first, it keeps its initial 0 unless a time below 0 arrives.
            return m_nMinTime;
        }
        #region GetCSEEQIndexMasterFileInfo
        /// <summary>
        /// This method reads CSEEQIndexMaster file as chunk and adds to a LinkList.
        /// </summary>
        /// <param name="f_strFileName">File Name to be read</param>
        /// <param name="f_objCSEEQIndexMasterList">LinkList in which file data to be added</param>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        public Int16 GetCSEEQIndexMasterFileInfo(string f_strFileName, CLINKLIST f_objCSEEQIndexMasterList)
        {
            FileStream objFileStream;
            Object objObject;
            tagInfoFeedCSEEQIndexMasterInfo stInfoFeedCSEEQIndexMasterInfo;
            CTerminalCSEEQIndexMasterInfo objTerminalCSEEQIndexMasterInfo;
            // The file is always looked up in the MarketViewTerminalMasters folder under the
            // startup path. f_strFileName is only the file name within that folder.
            string strDirectoryName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters";
            string strFileName;
            BinaryReader objBinaryReader;
            byte[] stBytearray;
            IntPtr intptrChunk;

            if (strDirectoryName != null)
            {
                // Creating the folder first lets the empty-file creation below succeed on a first
                // run, when neither the folder nor the file exists yet.
                if (Directory.Exists(strDirectoryName) == false)
                {
                    Directory.CreateDirectory(strDirectoryName);
                }
            }
            // The separator is appended only when it is missing, so the joined path has a single
            // backslash between the folder and the file name.
            if (strDirectoryName.EndsWith(@"\") == false)
            {
                strDirectoryName = strDirectoryName + @"\";
            }
            strFileName = strDirectoryName + f_strFileName;
            // A missing file is created empty and then opened, so the read loop below runs zero
            // times. The list stays empty and the method still returns SUCCESS. Creating the file
            // also lets WriteCSEEQIndex open it later with FileMode.Open, when the same name is
            // used.
            if (File.Exists(strFileName) == false)
            {
                objFileStream = new FileStream(strFileName, FileMode.CreateNew);
                objFileStream.Close();
            }
            objFileStream = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
            objBinaryReader = new BinaryReader(objFileStream);

            // The buffer holds exactly one marshaled record, so each Read fetches at most one
            // record. CheckFileSizeIntegrity uses the same size to confirm that a file holds a
            // whole number of records.
            stBytearray = new byte[Marshal.SizeOf(typeof(tagInfoFeedCSEEQIndexMasterInfo))];
            // The loop ends when Read returns 0 at end of file. Example: a file exactly three
            // records long gives three iterations and three list nodes.
            while (objFileStream.Read(stBytearray, 0, stBytearray.Length) > 0)
            {
                //Process the records in chunk and assign to class member variables.
                stInfoFeedCSEEQIndexMasterInfo = new tagInfoFeedCSEEQIndexMasterInfo();
                objTerminalCSEEQIndexMasterInfo = new CTerminalCSEEQIndexMasterInfo();
                // The raw bytes are copied into unmanaged memory so that Marshal.PtrToStructure
                // can lay them out into the structure's fields, including its byte arrays.
                intptrChunk = Marshal.AllocCoTaskMem(Marshal.SizeOf(stInfoFeedCSEEQIndexMasterInfo));
                Marshal.Copy(stBytearray, 0, intptrChunk, Marshal.SizeOf(stInfoFeedCSEEQIndexMasterInfo));
                objObject = Marshal.PtrToStructure(intptrChunk, stInfoFeedCSEEQIndexMasterInfo.GetType());
                stInfoFeedCSEEQIndexMasterInfo = (tagInfoFeedCSEEQIndexMasterInfo)objObject;
                // DestroyStructure releases any unmanaged data the marshaler tied to the block.
                // The block itself is freed by FreeCoTaskMem once the record has been converted
                // and added to the list.
                Marshal.DestroyStructure(intptrChunk, stInfoFeedCSEEQIndexMasterInfo.GetType());
                // Each node gets its own new CTerminalCSEEQIndexMasterInfo, so the list entries
                // never share one holder object.
                ConvertStructToClassInfo(stInfoFeedCSEEQIndexMasterInfo, objTerminalCSEEQIndexMasterInfo);
                f_objCSEEQIndexMasterList.AddNode(objTerminalCSEEQIndexMasterInfo);
                Marshal.FreeCoTaskMem(intptrChunk);
            }
            objBinaryReader.Close();
            objFileStream.Close();
            // No exceptions are caught in this method, so an I/O error while creating, opening or
            // reading the file passes straight to the caller.
            return CCommonConstants.SUCCESS;
        }
        #endregion

        #region Convert Struct To Class
        /// <summary>
        /// This method helps to convert structures to class.
        /// </summary>
        /// <param name="f_stInfoFeedCSEEQIndexMasterInfo">structure object</param>
        /// <param name="f_objTerminalCSEEQIndexMasterInfo">class object</param>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        private Int16 ConvertStructToClassInfo(tagInfoFeedCSEEQIndexMasterInfo f_stInfoFeedCSEEQIndexMasterInfo,
                                                                    CTerminalCSEEQIndexMasterInfo f_objTerminalCSEEQIndexMasterInfo)
        {
            //TickerPlant Message Header Information

            f_objTerminalCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType =
                                                        f_stInfoFeedCSEEQIndexMasterInfo.InfoFeedMsgHeader.InstrumentType;

            f_objTerminalCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCategory =
                                                        f_stInfoFeedCSEEQIndexMasterInfo.InfoFeedMsgHeader.MsgCategory;

            f_objTerminalCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode =
                                                        f_stInfoFeedCSEEQIndexMasterInfo.InfoFeedMsgHeader.MsgCode;

            f_objTerminalCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength =
                                                        f_stInfoFeedCSEEQIndexMasterInfo.InfoFeedMsgHeader.MsgLength;
            f_objTerminalCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp =
                                                                 f_stInfoFeedCSEEQIndexMasterInfo.InfoFeedMsgHeader.MsgTimeStamp;

            f_objTerminalCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId =
                                                       f_stInfoFeedCSEEQIndexMasterInfo.InfoFeedMsgHeader.SegmentId;

            // Exactly 12 bytes are copied. Buffer.BlockCopy throws if either array is null or
            // shorter than that, so m_btMsgVersion must already be allocated with at least 12
            // bytes.
            Buffer.BlockCopy(f_stInfoFeedCSEEQIndexMasterInfo.InfoFeedMsgHeader.MsgVersion, 0,
                                       f_objTerminalCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,
                                      0, 12);

            //CSE eqIndex Information	

            f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nFTCode =
                                                                 f_stInfoFeedCSEEQIndexMasterInfo.IndexMasterRecord.FTCode;

            // IndexName is copied as its full 26 bytes, padding included. Several readers below
            // strip trailing nulls later with RemoveTrailingNullChar.
            Buffer.BlockCopy(f_stInfoFeedCSEEQIndexMasterInfo.IndexMasterRecord.IndexName, 0,
                                       f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexName,
                                       0, 26);

            // The long name is copied as 101 bytes. ConvertClassInfoToStruct copies the same
            // lengths back, so a record read from the file and written again keeps its byte layout
            // for these fields.
            Buffer.BlockCopy(f_stInfoFeedCSEEQIndexMasterInfo.IndexMasterRecord.IndexLName, 0,
                                       f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexLName,
                                       0, 101);

            // No record number is read from the structure. Records get their numbers from their
            // position in the list in LoadCSEEQIndexMasterFileInfo instead.
            f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nUpdateFlag =
                                                             f_stInfoFeedCSEEQIndexMasterInfo.IndexMasterRecord.UpdateFlag;

            f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nCreationTime =
                                                             f_stInfoFeedCSEEQIndexMasterInfo.IndexMasterRecord.CreationTime;

            // LastUpdateTime feeds the min/max tracking in LoadCSEEQIndexMasterFileInfo and
            // AddorUpdateCSEEQIndexDetail.
            f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nLastUpdateTime =
                                                            f_stInfoFeedCSEEQIndexMasterInfo.IndexMasterRecord.LastUpdateTime;

            return CCommonConstants.SUCCESS;
        }
        #endregion

        #region LoadCSEEQIndexMasterFileInfo
        /// <summary>
        /// This method add each record from linklist to hashtable 
        /// </summary>
        /// <param name="f_objCSEEQIndexMasterList">LinkList that contains records to be added </param>
        /// <param name="f_enumTransferType">transfer type </param>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        public Int16 LoadCSEEQIndexMasterFileInfo(CLINKLIST f_objCSEEQIndexMasterList, TransferType f_enumTransferType)
        {
            CTerminalCSEEQIndexMasterInfo objTerminalCSEEQEQIndexMasterInfo = null;
            // The node count is taken once, up front. The nodes are then walked with GetFirstNode
            // on the first pass and GetNextNode on each pass after it.
            int nNoOfRecords = f_objCSEEQIndexMasterList.GetNoOfNodes();
            for (int i = 0; i < nNoOfRecords; i++)
            {
                if (0 == i)
                {
                    objTerminalCSEEQEQIndexMasterInfo =
                        (CTerminalCSEEQIndexMasterInfo)f_objCSEEQIndexMasterList.GetFirstNode();
                }
                else
                {
                    objTerminalCSEEQEQIndexMasterInfo =
                         (CTerminalCSEEQIndexMasterInfo)f_objCSEEQIndexMasterList.GetNextNode();
                }

                // A null node is skipped but still uses up its loop index. With FULL_REFRESH, a
                // null at position i therefore leaves record number i+1 unassigned.
                if (null != objTerminalCSEEQEQIndexMasterInfo)
                {
                    if (0 == i)
                    {
                        // The minimum is seeded from the first node, so the lower-only check in
                        // AddorUpdateCSEEQIndexDetail starts from a real time rather than 0.
                        // Example: times 100, 90 and 120 give a minimum of 100 here, then 90 after
                        // the second add, and a maximum of 120 after the third.
                        m_nMinTime = objTerminalCSEEQEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nLastUpdateTime;
                    }
                    //Initial transfer
                    if (f_enumTransferType == TransferType.FULL_REFRESH)
                    {
                        // On a full refresh, the record number is the record's 1-based position in
                        // the list. When the list came from GetCSEEQIndexMasterFileInfo, that
                        // matches the record's slot in the file. m_nRecordNo is incremented rather
                        // than reset, so it ends equal to the record count only if it started at
                        // 0.
                        objTerminalCSEEQEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nRecordNo = i + 1;
                        m_nRecordNo++;
                    }
                    else if (f_enumTransferType == TransferType.REFRESH_PENDING)
                    {
                        // With REFRESH_PENDING, every record gets number 0 and the counter is set
                        // to -1. That -1 stops AddorUpdateCSEEQIndexDetail from handing out new
                        // numbers, so new keys keep 0. Any other transfer type leaves both the
                        // record's number and the counter as they were.
                        objTerminalCSEEQEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }
                    // Keys already in the table keep their stored record number. Example on a full
                    // refresh with keys A, B, A: A gets 1 and B gets 2. The second A is given 3
                    // here but has it replaced by 1 inside AddorUpdateCSEEQIndexDetail, while
                    // m_nRecordNo still reaches 3.
                    if (CCommonConstants.FAILURE == AddorUpdateCSEEQIndexDetail(objTerminalCSEEQEQIndexMasterInfo))
                    {
                        CErrorLog.WriteLog("CSEEQIndexMasterInfo.cs", "   LoadCSEEQEQIndexMasterFileInfo()",
                                                                            " AddorUpdateCSEEQEQIndexDetail() Failed.",
                                                                             (Int16)CAPIErrorLog.ERRORLOG_LEVEL.ERROR);
                        // Records added before the failure stay in the table and the counters keep
                        // their new values; the load is not rolled back.
                        return CCommonConstants.FAILURE;
                    }
                }
            }
            return CCommonConstants.SUCCESS;
        }
        #endregion

        #region AddorUpdateCSEEQEQIndexDetail
        /// <summary>
        /// This method add a record to hashtable
        /// </summary>
        /// <param name="f_objTerminalCSEEQIndexMasterInfo">CTerminalCSEEqIndexMasterInfo object to be added</param>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        public Int16 AddorUpdateCSEEQIndexDetail(CTerminalCSEEQIndexMasterInfo f_objTerminalCSEEQIndexMasterInfo)
        {
            string strIndexKey = "";
            CCSEEQIndexMaster objCSEEQIndexMaster;
            CTerminalCSEEQIndexMasterInfo objExistTerminalCSEEQIndexMasterInfo;

            // The time bounds are widened for every record passed in, whether it is new or
            // replaces an existing entry.
            if (f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                m_nMaxLastUpdatetime = f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nLastUpdateTime;
            }
            if (f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nLastUpdateTime < m_nMinTime)
            {
                m_nMinTime = f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nLastUpdateTime;
            }
            // The key has the form "segment|instrument type|FT code". For example, segment 3,
            // instrument type 1 and FT code 7 give "3|1|7".
            if (CCommonConstants.FAILURE ==
                 CreateKey(f_objTerminalCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                  f_objTerminalCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                  f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nFTCode, ref strIndexKey))
            {
                CErrorLog.WriteLog("CSEEQIndexMasterInfo.cs", " AddorUpdateCSEEQEQIndexDetail()",
                                                      "CreateKey() Failed.", (Int16)CAPIErrorLog.ERRORLOG_LEVEL.ERROR);
                return CCommonConstants.FAILURE;
            }

            // For an existing key, the incoming record takes over the stored record number before
            // UpdateCSEEQIndex runs. A replacement is therefore written back to the same file
            // slot, whatever number the caller gave it.
            if (CCommonConstants.KEY_EXIST == IsKeyExist(strIndexKey))
            {
                objCSEEQIndexMaster =
                    (CCSEEQIndexMaster)m_objCSEEQIndexHashtable[strIndexKey];
                if (null != objCSEEQIndexMaster)
                {
                    // A fresh holder is filled by GetCSEEQIndex here only so the stored record
                    // number can be read from it.
                    objExistTerminalCSEEQIndexMasterInfo = new CTerminalCSEEQIndexMasterInfo();
                    objCSEEQIndexMaster.GetCSEEQIndex(objExistTerminalCSEEQIndexMasterInfo);
                    f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nRecordNo
                        = objExistTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nRecordNo;
                    objCSEEQIndexMaster.UpdateCSEEQIndex(f_objTerminalCSEEQIndexMasterInfo);
                }
            }
            else
            {
                // A new key gets a new master, which is filled by UpdateCSEEQIndex and then stored
                // in the table under that key.
                objCSEEQIndexMaster = new CCSEEQIndexMaster();
                if (null != objCSEEQIndexMaster)
                {
                    //This applies only for subsequent transfer
                    if (0 == f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nRecordNo
                        && -1 != m_nRecordNo)
                            {
                                // A record arriving without a number takes the next value after
                                // the highest so far. Example: after a full refresh of 5 records
                                // m_nRecordNo is 5, so a new key gets 6, and WriteCSEEQIndex
                                // places it 5 record sizes into the file, just past the last
                                // record. While the counter is -1, the record keeps 0.
                                f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nRecordNo
                                    = ++m_nRecordNo;
                            }
                    objCSEEQIndexMaster.UpdateCSEEQIndex(f_objTerminalCSEEQIndexMasterInfo);
                    // Hashtable.Add throws on a duplicate key. The IsKeyExist check above keeps
                    // this branch to keys that are not yet present.
                    m_objCSEEQIndexHashtable.Add(strIndexKey, objCSEEQIndexMaster);
                }
            }
            return CCommonConstants.SUCCESS;
        }
        #endregion

        #region CreateKey
        /// <summary>
        /// This method creates key for hashtable from f_nSegmentId, f_nInstrumentType, f_nFTCode
        /// </summary>
        /// <param name="f_nSegmentId">Segment ID</param>
        /// <param name="f_nInstrumentType">Instrument Type</param>
        /// <param name="f_nFTCode">FT Code</param>
        /// <param name="f_strCSEEQEQIndexKey">Key created from the given parameteres</param>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, ref string f_strCSEEQEQIndexKey)
        {
            // The method is static and uses no instance state, so other code can build the same
            // key format. Because segment and instrument type are part of the key, records with
            // the same FT code in different segments or types get different keys.
            f_strCSEEQEQIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return CCommonConstants.SUCCESS;
        }
        #endregion

        #region IsKeyExist
        /// <summary>
        /// This method checks whether a key is exist or not in the hashtable
        /// </summary>
        /// <param name="f_strCSEEQEQIndexKey">Key to be checked</param>
        /// <returns>CCommonConstants.KEY_EXIST if the key is present, otherwise CCommonConstants.KEY_DOESNOT_EXIST</returns>
        private Int16 IsKeyExist(string f_strCSEEQEQIndexKey)
        {
            // The lookup is by exact key string, so the key must be built with CreateKey for it to
            // match a stored entry.
            if (false == m_objCSEEQIndexHashtable.ContainsKey(f_strCSEEQEQIndexKey))
            {
                return CCommonConstants.KEY_DOESNOT_EXIST;
            }
            else
            {
                return CCommonConstants.KEY_EXIST;
            }
        }
        #endregion

        #region Cleanup
        /// <summary>
        /// This method cleans up the hashtable of all assigned memory
        /// </summary>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        public Int16 Cleanup()
        {
            // Only the record table is emptied. The pending keys in m_objUpdatedKeyHashTable, the
            // record counter and the time bounds keep their values. Clear has the same effect on
            // the table.
            m_objCSEEQIndexHashtable.Clear();
            return CCommonConstants.SUCCESS;
        }
        #endregion

        #region GetCSEEQIndexMasterRecord (INT16 f_nFTCode)
        /// <summary>
        /// This method gets a particular index record with given Ftcode
        /// </summary>
        /// <param name="f_nFTCode">FT code of the record to be got</param>
        /// <param name="f_nExistStatus">Exist status</param>
        /// <param name="f_objTerminalCSEEQIndexMasterInfo">CTerminalCSEEQIndexMasterInfo</param>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        public Int16 GetCSEEQIndexMasterRecord(Int32 f_nFTCode, ref Int16 f_nExistStatus,
                                                                     CTerminalCSEEQIndexMasterInfo f_objTerminalCSEEQIndexMasterInfo)
        {
            string strKey = "";
            CCSEEQIndexMaster objCSEEQIndexMaster = new CCSEEQIndexMaster();
            // An FT code of 0 is rejected with FAILURE before any key is built or looked up.
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("CSEEQIndexMasterInfo.cs", " GetCSEEQEQIndexMasterRecord()",
                                                      " GetCSEEQEQIndexMasterRecord() Failed.",
                                                      (Int16)CAPIErrorLog.ERRORLOG_LEVEL.ERROR);
                return CCommonConstants.FAILURE;
            }
            // The segment and instrument type are fixed at 59 and 1 here, so only records stored
            // under those header values can be found by FT code alone. The three-value overload
            // takes both from the caller.
            if (CCommonConstants.SUCCESS
                != CreateKey(59, 1, f_nFTCode, ref strKey))
            {
                CErrorLog.WriteLog("CSEEQIndexMasterInfo.cs", "  GetCSEEQEQIndexMasterRecord()", 
                                                     " CreateKey() Failed.", (Int16)CAPIErrorLog.ERRORLOG_LEVEL.ERROR);
                return CCommonConstants.FAILURE;
            }
            // A missing key is not an error here. The method returns SUCCESS, reports the outcome
            // through f_nExistStatus and leaves the caller's object untouched.
            if (CCommonConstants.KEY_EXIST == IsKeyExist(strKey))
            {
                f_nExistStatus = CCommonConstants.KEY_EXIST;
                objCSEEQIndexMaster =
                    (CCSEEQIndexMaster)m_objCSEEQIndexHashtable[strKey];
                if (null != objCSEEQIndexMaster)
                {
                    // GetCSEEQIndex fills the caller's object, so the caller must pass in an
                    // allocated instance.
                    objCSEEQIndexMaster.GetCSEEQIndex(f_objTerminalCSEEQIndexMasterInfo);
                }
            }
            else
            {
                f_nExistStatus = CCommonConstants.KEY_DOESNOT_EXIST;
            }
            return CCommonConstants.SUCCESS;
        }
        #endregion

        #region GetCSEEQIndexMasterList(LinkList)
        /// <summary>
        /// This method retrieves all records from the hashtable to given linklist
        /// </summary>
        /// <param name="f_objLinkListCSEEQEQIndexMaster">LinkList to which record to be added</param>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        /// 
        public Int16 GetCSEEQIndexMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListCSEEQEQIndexMaster)
        {
            string strIndexName = "", strSymbol = "";
            CCSEEQIndexMaster objCSEEQIndexMaster;
            CTerminalCSEEQIndexMasterInfo objCSEEQIndexMasterInfo;

            // Each stored record is read into a new holder object before it is tested. The list
            // nodes are therefore separate objects from the masters held in the table.
            IDictionaryEnumerator objEnumerator = m_objCSEEQIndexHashtable.GetEnumerator();
            while (objEnumerator.MoveNext())
            {
                objCSEEQIndexMaster = (CCSEEQIndexMaster)objEnumerator.Value;
                objCSEEQIndexMasterInfo = new CTerminalCSEEQIndexMasterInfo();
                objCSEEQIndexMaster.GetCSEEQIndex(objCSEEQIndexMasterInfo);

                // Both names are decoded with ASCII over their full byte arrays, without stripping
                // trailing nulls. A record is added when its index name starts with the
                // portfolio's code symbol. Results come in Hashtable enumeration order, not load
                // order.
                strIndexName = Encoding.ASCII.GetString(objCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexName);
                
                strSymbol = Encoding.ASCII.GetString(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

                if(strIndexName.StartsWith(strSymbol))
                {
                    // The list is appended to and is not cleared first, so the matches are added
                    // after any nodes the caller already put in it.
                    f_objLinkListCSEEQEQIndexMaster.AddNode(objCSEEQIndexMasterInfo); 
                }
            }
            return CCommonConstants.SUCCESS;
        }

        /// <summary>
        /// This method retrieves all records from the hashtable to the given linklist
        /// </summary>
        /// <param name="f_objLinkListCSEEQIndexMaster">LinkList to which records are to be added</param>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        public Int16 GetCSEEQIndexMasterInfo(CLINKLIST f_objLinkListCSEEQIndexMaster)
        {
            CCSEEQIndexMaster objCSEEQIndexMaster;
            CTerminalCSEEQIndexMasterInfo objCSEEQIndexMasterInfo;
            // Every stored record is appended, in Hashtable enumeration order, after whatever the
            // list already holds.
            IDictionaryEnumerator objEnumerator = m_objCSEEQIndexHashtable.GetEnumerator();
            while (objEnumerator.MoveNext())
            {
                objCSEEQIndexMaster = (CCSEEQIndexMaster)objEnumerator.Value;
                objCSEEQIndexMasterInfo = new CTerminalCSEEQIndexMasterInfo();
                objCSEEQIndexMaster.GetCSEEQIndex(objCSEEQIndexMasterInfo);
                f_objLinkListCSEEQIndexMaster.AddNode(objCSEEQIndexMasterInfo);
            }
            return CCommonConstants.SUCCESS;
        }
        #endregion

        #region GetCSEEQIndexMasterList(HashTable or ArrayList of Index Names)

        /// <summary>
        /// This method returns an ArrayList of index names and their codes
        /// </summary>
        /// <param name="f_ArrayListCSEEQIndexMaster">ArrayList of index names and their codes</param>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        public Int16 GetCSEEQIndexNames(ref ArrayList f_ArrayListCSEEQIndexMaster)
        {
            CCSEEQIndexMaster objCSEEQIndexMaster;
            CTerminalCSEEQIndexMasterInfo objCSEEQIndexMasterInfo;

            IDictionaryEnumerator objEnumerator = m_objCSEEQIndexHashtable.GetEnumerator();
            while (objEnumerator.MoveNext())
            {
                objCSEEQIndexMaster = (CCSEEQIndexMaster)objEnumerator.Value;
                objCSEEQIndexMasterInfo = new CTerminalCSEEQIndexMasterInfo();
                objCSEEQIndexMaster.GetCSEEQIndex(objCSEEQIndexMasterInfo);

                // Names that are empty once trailing nulls are removed are skipped. There is no
                // duplicate check, so two keys with the same name add it twice, and the ArrayList
                // is appended to rather than replaced.
                if ("" != CCommonFunctions.RemoveTrailingNullChar
                                  (objCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexName))
                    f_ArrayListCSEEQIndexMaster.Add(CCommonFunctions.RemoveTrailingNullChar
                              (objCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexName));
            }
            return CCommonConstants.SUCCESS;
        }

        /// <summary>
        /// This method gets the CSEEQ Index Names from Hashtable to a given CSEEQIndex Hashtable
        /// </summary>
        /// <param name="f_objHashTableCSEEQIndexNames">CSEEQIndex Hashtable</param>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        public Int16 GetCSEEQIndexNames(ref Hashtable f_objHashTableCSEEQIndexNames)
        {
            CCSEEQIndexMaster objCSEEQIndexMaster;
            CTerminalCSEEQIndexMasterInfo objCSEEQIndexMasterInfo;

            IDictionaryEnumerator objEnumerator = m_objCSEEQIndexHashtable.GetEnumerator();
            while (objEnumerator.MoveNext())
            {
                objCSEEQIndexMaster = (CCSEEQIndexMaster)objEnumerator.Value;
                objCSEEQIndexMasterInfo = new CTerminalCSEEQIndexMasterInfo();
                objCSEEQIndexMaster.GetCSEEQIndex(objCSEEQIndexMasterInfo);               

                // Keys already in the caller's table are skipped. This keeps Hashtable.Add from
                // throwing and leaves existing entries as they are. The result maps each table
                // key, such as "3|1|7", to its trimmed index name.
                if (false==f_objHashTableCSEEQIndexNames.ContainsKey(objEnumerator.Key) 
                        && "" != CCommonFunctions.RemoveTrailingNullChar(objCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexName))
                {
                    f_objHashTableCSEEQIndexNames.Add(objEnumerator.Key.ToString(),
                       CCommonFunctions.RemoveTrailingNullChar(objCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexName));
                }
            }
            return CCommonConstants.SUCCESS;
        }

        #endregion

        #region GetCSEEQIndexMasterDataSet
        /// <summary>
        /// This method gets CSEEQIndexMasterInfo and populates into a dataset with table name "CSEEQIndexMaster"
        /// </summary>
        /// <param name="f_DataSetCSEEQIndexMaster">DataSet containing records</param>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        public Int16 GetCSEEQIndexDataSet(ref DataSet f_DataSetCSEEQIndexMaster)
        {
            // Neither column is given an explicit type, so DataColumn's default type of string
            // applies and FT codes are stored as text.
            DataTable objDataTable = new DataTable("CSEEQIndexMaster");
            DataColumn colFTCode = new DataColumn("FTCode");
            DataColumn colIndexName = new DataColumn("IndexName");
            objDataTable.Columns.Add(colFTCode);
            objDataTable.Columns.Add(colIndexName);

            CCSEEQIndexMaster objCSEEQIndexMaster;
            CTerminalCSEEQIndexMasterInfo objCSEEQIndexMasterInfo;
            IDictionaryEnumerator objEnumerator = m_objCSEEQIndexHashtable.GetEnumerator();
            while (objEnumerator.MoveNext())
            {
                objCSEEQIndexMaster = (CCSEEQIndexMaster)objEnumerator.Value;
                objCSEEQIndexMasterInfo = new CTerminalCSEEQIndexMasterInfo();
                objCSEEQIndexMaster.GetCSEEQIndex(objCSEEQIndexMasterInfo);
                
                DataRow objCSEEQIndexMasterRow = null;
                objCSEEQIndexMasterRow = objDataTable.NewRow();
                objCSEEQIndexMasterRow[colFTCode] = objCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nFTCode;            
                // The stored name has its trailing nulls removed, so an index name using all 26
                // bytes and a shorter padded name both appear without padding.
                objCSEEQIndexMasterRow[colIndexName] = CCommonFunctions.RemoveTrailingNullChar(objCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexName);            
                objDataTable.Rows.Add(objCSEEQIndexMasterRow);
            }

            // The table name is fixed, so adding to a DataSet that already holds a
            // CSEEQIndexMaster table throws DuplicateNameException.
            f_DataSetCSEEQIndexMaster.Tables.Add(objDataTable);
            return CCommonConstants.SUCCESS;
        }
        #endregion

        #region GetCSEEQIndexMasterRecord (INT16 f_nSegmentId,	INT16 f_nInstrumentType, INT32 f_nFTCode)
        /// <summary>
        /// This Method gets a particular record from its index name
        /// </summary>
        /// <param name="f_strSymbol">Index Name</param>
        /// <param name="f_objTerminalCSEEQIndexMasterInfo">CTerminalCSEEQIndexMasterInfo object where data is to be added.</param>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        public Int16 GetCSEEQIndexMasterRecord(String f_strSymbol,
                                                                    ref CTerminalCSEEQIndexMasterInfo f_objTerminalCSEEQIndexMasterInfo)
        {
            CCSEEQIndexMaster objCSEEQIndexMaster;
            CTerminalCSEEQIndexMasterInfo objCSEEQIndexMasterInfo;

            // This is a linear scan over the whole table. It compares each trimmed index name with
            // f_strSymbol using String.Equals, which is exact and case-sensitive, and the first
            // match in Hashtable order wins.
            IDictionaryEnumerator objEnumerator = m_objCSEEQIndexHashtable.GetEnumerator();
            while (objEnumerator.MoveNext())
            {
                objCSEEQIndexMaster = (CCSEEQIndexMaster)objEnumerator.Value;
                objCSEEQIndexMasterInfo = new CTerminalCSEEQIndexMasterInfo();
                objCSEEQIndexMaster.GetCSEEQIndex(objCSEEQIndexMasterInfo);
                if (f_strSymbol.Equals(CCommonFunctions.RemoveTrailingNullChar(objCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexName)))
                {
                    // The caller's reference is replaced by the new holder. If nothing matches,
                    // the reference keeps its old value and the method still returns SUCCESS, so
                    // callers must check the object themselves.
                    f_objTerminalCSEEQIndexMasterInfo = objCSEEQIndexMasterInfo;
                    break;
                }                
            }
            return CCommonConstants.SUCCESS;
        }

        /// <summary>
        /// This method retrieves a particular index record from hashtable
        /// </summary>
        /// <param name="f_nSegmentId">Segment ID</param>
        /// <param name="f_nInstrumenttype">Instrument Type</param>
        /// <param name="f_nFTCode">FT Code</param>
        /// <param name="f_objTerminalCSEEQIndexMasterInfo">CTerminalCSEEQIndexMasterInfo object where data is to be added</param>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        public Int16 GetCSEEQIndexMasterRecord(Int32 f_nSegmentId, Int32 f_nInstrumenttype, Int32 f_nFTCode,
                                                            CTerminalCSEEQIndexMasterInfo f_objTerminalCSEEQIndexMasterInfo)
        {
            string strKey = "";
            CCSEEQIndexMaster objCSEEQIndexMaster = new CCSEEQIndexMaster();
            // As in the FT-only overload, an FT code of 0 returns FAILURE, but here the segment
            // and instrument type come from the caller.
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("CSEEQIndexMasterInfo.cs", " GetCSEEQIndexMasterRecord()",
                       " GetCSEEQIndexMasterRecord() Failed.", (Int16)10);
                return CCommonConstants.FAILURE;
            }
            if (CCommonConstants.SUCCESS
                != CreateKey(f_nSegmentId, f_nInstrumenttype, f_nFTCode, ref strKey))
            {
                CErrorLog.WriteLog("CSEEQIndexMasterInfo.cs", " GetCSEEQIndexMasterRecord()",
                       " CreateKey() Failed.", (Int16)10);
                return CCommonConstants.FAILURE;
            }
            if (CCommonConstants.KEY_EXIST == IsKeyExist(strKey))
            {

                objCSEEQIndexMaster =
                    (CCSEEQIndexMaster)m_objCSEEQIndexHashtable[strKey];
                if (null != objCSEEQIndexMaster)
                {
                    objCSEEQIndexMaster.GetCSEEQIndex(f_objTerminalCSEEQIndexMasterInfo);
                }
            }
            else
            {
                // Unlike the FT-only overload, a missing key returns FAILURE here rather than
                // setting a status flag, and the caller's object is left as it was.
                return CCommonConstants.FAILURE;
            }
            return CCommonConstants.SUCCESS;
        }
        #endregion

        #region Clear
        /// <summary>
        /// This method cleans the hashtable of all data
        /// </summary>
        public void Clear()
        {
            // The count check only avoids clearing an already empty table. The pending keys, the
            // counter and the time bounds are untouched, as in Cleanup.
            if (0 != m_objCSEEQIndexHashtable.Count)
            {
                m_objCSEEQIndexHashtable.Clear();
            }
        }
        #endregion

        #region AddInChangeRecordsHash
        /// <summary>
        /// This method add all records of given linklist . It adds the key to the m_objUpdatedKeyHashTable
        /// </summary>
        /// <param name="f_objCSEEQEQIndexMasterList">LinkList to which records are to be added</param>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        public Int16 AddInChangeRecordsHash(CLINKLIST f_objCSEEQEQIndexMasterList)
        {
            CTerminalCSEEQIndexMasterInfo objTerminalCSEEQEQIndexMasterInfo = null;
            int nNoOfRecords = f_objCSEEQEQIndexMasterList.GetNoOfNodes();
            for (int i = 0; i < nNoOfRecords; i++)
            {
                if (0 == i)
                {
                    objTerminalCSEEQEQIndexMasterInfo =
                        (CTerminalCSEEQIndexMasterInfo)f_objCSEEQEQIndexMasterList.GetFirstNode();
                }
                else
                {
                    objTerminalCSEEQEQIndexMasterInfo =
                         (CTerminalCSEEQIndexMasterInfo)f_objCSEEQEQIndexMasterList.GetNextNode();
                }

                if (null != objTerminalCSEEQEQIndexMasterInfo)
                {
                    string strKey = "";
                    // Only keys are recorded, not the records themselves. WriteCSEEQIndex later
                    // reads each key's current data from the main table, so the records should be
                    // added with AddorUpdateCSEEQIndexDetail before writing.
                    if (CCommonConstants.SUCCESS !=CreateKey(objTerminalCSEEQEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                   objTerminalCSEEQEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                   objTerminalCSEEQEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nFTCode, ref strKey))
                    {
                        CErrorLog.WriteLog("CSEEQIndexMasterInfo.cs", " AddInChangeRecordsHash()",
                                       "CreateKey() Failed.", (Int16)CAPIErrorLog.ERRORLOG_LEVEL.ERROR);
                        return CCommonConstants.FAILURE;
                    }
                    // The Contains check makes repeated changes to one record collapse into a
                    // single pending write.
                    if (false == m_objUpdatedKeyHashTable.Contains(strKey))
                    {
                        m_objUpdatedKeyHashTable.Add(strKey, strKey);
                    }
                }
            }
            return CCommonConstants.SUCCESS;
        }

        #endregion

        #region CheckFileSizeIntegrity
        /// <summary>
        /// This method checks whethere file size is proper .
        /// </summary>
        /// <param name="f_nFileSize">file size </param>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        public Int16 CheckFileSizeIntegrity(long f_nFileSize)
        {
            // The file length must be a whole multiple of one marshaled record. Example: if a
            // record were 200 bytes, a 600-byte file would pass and a 650-byte file would fail; an
            // empty file always passes.
            if (0 == (f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedCSEEQIndexMasterInfo))))
            {
                return CCommonConstants.SUCCESS;
            }
            else
            {
                return CCommonConstants.FAILURE;
            }

        }
        #endregion

        #region WriteCSEEQIndex
        /// <summary>
        /// This method writes each record of the m_objUpdatedKeyHashTable to the CSE file.
        /// </summary>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        /// <remarks>At the end of writing od data to file the m_objUpdatedKeyHashTable is cleared</remarks>
        public Int16 WriteCSEEQIndex()
        {
            // The file name is fixed here, while the reader takes it as a parameter. The file must
            // already exist because it is opened with FileMode.Open, which
            // GetCSEEQIndexMasterFileInfo ensures when it is called with this name.
            string strFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + 
                                                   @"\MarketViewTerminalMasters\CSEIndexMaster.dat";
            FileStream objFileWrite = new FileStream(strFileName, FileMode.Open, FileAccess.Write);

            try
            {
                // One holder object is reused for every record, and each GetCSEEQIndex call
                // refills it before conversion.
                CTerminalCSEEQIndexMasterInfo objTerminalCSEEQIndexMasterInfo = 
                                                       new CTerminalCSEEQIndexMasterInfo();
                IDictionaryEnumerator enumuratorIndex = m_objUpdatedKeyHashTable.GetEnumerator();
                while (enumuratorIndex.MoveNext())
                {
                    string strIndexKey = enumuratorIndex.Value.ToString();
                    // A pending key with no record in the main table is skipped. It is still
                    // dropped when the pending table is cleared at the end.
                    if (m_objCSEEQIndexHashtable.ContainsKey(strIndexKey))
                    {
                        CCSEEQIndexMaster objCSEEQIndexMaster =
                                                              (CCSEEQIndexMaster)m_objCSEEQIndexHashtable[strIndexKey];
                        // When GetCSEEQIndex returns -1, the record is skipped without being
                        // written.
                        if (-1 == objCSEEQIndexMaster.GetCSEEQIndex(objTerminalCSEEQIndexMasterInfo))
                        {
                            continue;
                        }
                        tagInfoFeedCSEEQIndexMasterInfo stInfoFeedEQIndexMasterInfo = new tagInfoFeedCSEEQIndexMasterInfo();
                        ConvertClassInfoToStruct(objTerminalCSEEQIndexMasterInfo, ref stInfoFeedEQIndexMasterInfo);
                        // The record is marshaled to bytes through unmanaged memory, the reverse
                        // of the read path. This gives exactly the record size that the reader and
                        // CheckFileSizeIntegrity use.
                        int nsize = Marshal.SizeOf(stInfoFeedEQIndexMasterInfo);
                        byte[] bytearray = new byte[nsize];
                        IntPtr ptr = Marshal.AllocCoTaskMem(bytearray.Length);
                        Marshal.StructureToPtr(stInfoFeedEQIndexMasterInfo, ptr, true);
                        Marshal.Copy(ptr, bytearray, 0, bytearray.Length);
                        Marshal.FreeCoTaskMem(ptr);
                        // Record numbers are 1-based, so record n is written at offset (n-1) times
                        // the record size. Example: if a record were 200 bytes, record 6 would
                        // land at byte 1000, overwriting that slot or extending the file by one
                        // record.
                        objFileWrite.Seek((objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nRecordNo - 1) * nsize, SeekOrigin.Begin);
                        objFileWrite.Write(bytearray, 0, nsize);
                    }
                }
                // Pending keys are cleared only after every write has succeeded. On an exception,
                // the catch returns FAILURE and the keys stay pending for the next call.
                m_objUpdatedKeyHashTable.Clear();
                return CCommonConstants.SUCCESS;
            }
            catch (Exception)
            {
                return CCommonConstants.FAILURE;
            }
            finally
            {
                // The file is closed on every path, including after the return inside the try
                // block and after the catch.
                objFileWrite.Close();
            }
        }
        #endregion

        #region ConvertCSEEQIndex
        /// <summary>
        /// Converts class to structure information for file writing.
        /// </summary>
        /// <param name="f_objTerminalCSEEQIndexMasterInfo">CTerminalCSEEQIndexMasterInfo object</param>
        /// <param name="f_stInfoFeedCSEEQIndexMasterInfo">tagInfoFeedCSEEQIndexMasterInfo structure</param>
        /// <returns>CCommonConstants.SUCCESS if success, CCommonConstants.FAILURE or other in case of failure</returns>
        private Int16 ConvertClassInfoToStruct(CTerminalCSEEQIndexMasterInfo f_objTerminalCSEEQIndexMasterInfo,
                                                                    ref tagInfoFeedCSEEQIndexMasterInfo f_stInfoFeedCSEEQIndexMasterInfo)
        {
            //TickerPlant Message Header Information
            f_stInfoFeedCSEEQIndexMasterInfo.InfoFeedMsgHeader.InstrumentType = 
                                                     f_objTerminalCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

            f_stInfoFeedCSEEQIndexMasterInfo.InfoFeedMsgHeader.MsgCategory = 
                                                    f_objTerminalCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;

            f_stInfoFeedCSEEQIndexMasterInfo.InfoFeedMsgHeader.MsgCode = 
                                                    f_objTerminalCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode;

            f_stInfoFeedCSEEQIndexMasterInfo.InfoFeedMsgHeader.MsgLength = 
                                                    f_objTerminalCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            f_stInfoFeedCSEEQIndexMasterInfo.InfoFeedMsgHeader.MsgTimeStamp = 
                                                   f_objTerminalCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

            f_stInfoFeedCSEEQIndexMasterInfo.InfoFeedMsgHeader.SegmentId = 
                                                   f_objTerminalCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

            // A new structure starts with its array fields null, so each one is allocated here
            // with exactly the number of bytes copied into it.
            f_stInfoFeedCSEEQIndexMasterInfo.InfoFeedMsgHeader.MsgVersion = 
                                                 new byte[12];

            Buffer.BlockCopy(f_objTerminalCSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                                      f_stInfoFeedCSEEQIndexMasterInfo.InfoFeedMsgHeader.MsgVersion,
                                      0, 12);
           

            //CSE eqIndex Information
            f_stInfoFeedCSEEQIndexMasterInfo.IndexMasterRecord.FTCode = f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nFTCode;

            f_stInfoFeedCSEEQIndexMasterInfo.IndexMasterRecord.IndexName = 
                                               new byte[26];
            // The class arrays must hold at least 26 and 101 bytes, or Buffer.BlockCopy throws;
            // the exception reaches WriteCSEEQIndex, which returns FAILURE.
            Buffer.BlockCopy(f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexName, 0,
                                       f_stInfoFeedCSEEQIndexMasterInfo.IndexMasterRecord.IndexName, 
                                       0, 26);

            f_stInfoFeedCSEEQIndexMasterInfo.IndexMasterRecord.IndexLName =
                                               new byte[101];
            Buffer.BlockCopy(f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_btIndexLName, 0,
                                       f_stInfoFeedCSEEQIndexMasterInfo.IndexMasterRecord.IndexLName, 
                                       0, 101);

            
           
            f_stInfoFeedCSEEQIndexMasterInfo.IndexMasterRecord.UpdateFlag = 
                                                             f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nUpdateFlag;
            
            f_stInfoFeedCSEEQIndexMasterInfo.IndexMasterRecord.CreationTime =
                                                                 f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nCreationTime ;
            
            // No record number is assigned here. WriteCSEEQIndex conveys it through the seek
            // position instead.
            f_stInfoFeedCSEEQIndexMasterInfo.IndexMasterRecord.LastUpdateTime = 
                                                                    f_objTerminalCSEEQIndexMasterInfo.m_objTerminalCSEEQIndexMaster.m_nLastUpdateTime;

            return CCommonConstants.SUCCESS;
        }
        #endregion

    }
    #endregion
}
