/*
 * Keeps an in-memory index of global index scrip records read from fixed-size binary master files,
 * and writes changed records back in place. GetGlobalIndicesScripMasterFileInfo reads a file one
 * record at a time, marshals each block into a tagInfoFeedGlobalIndicesScripInfo and converts it
 * to a CTickerPlantGlobalIndicesScripInfo node in a link list.
 * LoadGlobalIndicesScripMasterFileInfo then walks that list, numbers the records, tracks the
 * lowest and highest last update time, and stores records through AddOrUpdateGlobalIndicesScrip
 * into three hashtables. AddInChangeRecordsHash collects changed records, and
 * WriteGlobalIndicesScrip later overwrites each one at its record slot in the shared master file
 * stream, then empties that collection.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;

using TickerPlant_Common;

namespace TickerPlant_GlobalIndices
{
    /// <summary>
    /// This class actually updates and stores implemented data structure in the memory for the given request
    /// </summary>
    public class CGlobalIndicesScripInfo
    {
        /// <summary>
        /// Lowest LastUpdateTime from the latest pass of LoadGlobalIndicesScripMasterFileInfo or
        /// ModifyTimeParamForDownLoadGlobalIndicesScripMasterFileInfo; each pass re-seeds it from
        /// the first node, so it reflects only that pass.
        /// </summary>
        private int m_nMinLastUpdateTime;
        /// <summary>
        /// Highest LastUpdateTime seen; it is only ever raised, and neither a new pass nor Cleanup
        /// lowers it, so it covers every list loaded since the object was created.
        /// </summary>
        private int m_nMaxLastUpdatetime;
        /// <summary>
        /// Running record counter passed by ref into
        /// CGlobalIndicesScripDetail.UpdateGlobalIndicesScripDetail; a Full pass resets it to 0 and
        /// adds one per record, a Delta pass sets it to -1.
        /// </summary>
        private int m_nRecordNo;

        /// <summary>
        /// Composite key "42|instrumentType|FTCode" built by CreateKey, mapped to the
        /// CGlobalIndicesScripDetail that holds the records for that key.
        /// </summary>
        private Hashtable m_objGlobalIndicesScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Trimmed index name mapped to the FTCode of the first stored record with that name; later
        /// records with the same name do not replace it.
        /// </summary>
        private Hashtable m_objGlobalIndicesSymbolHashTable = new Hashtable();
        /// <summary>
        /// Trimmed index name mapped to the instrument type of the first stored record with that
        /// name; together with the FTCode table it lets a symbol be turned back into a composite
        /// key.
        /// </summary>
        public Hashtable m_objGlobalIndicesHashTable = new Hashtable();
        /// <summary>
        /// Pending changes keyed by CGlobalIndicesScripDetail.CreateKey (segment, instrument type,
        /// FTCode, index code); WriteGlobalIndicesScrip consumes and clears it.
        /// </summary>
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();

        /// <summary>
        /// Clean up all the objects and HaspTable
        /// </summary>
        /// <returns>0-Success</returns>
        public short Cleanup()
        {
            // Only the four tables are cleared; the last-update-time bounds and the record counter
            // keep their values.
            m_objGlobalIndicesScripInfoHashtable.Clear();
            m_objGlobalIndicesSymbolHashTable.Clear();
            m_objGlobalIndicesHashTable.Clear();
            m_objUpdatedKeyHashTable.Clear();
            return CErrorCodes.SUCCESS;
        }


        /// <summary>
        /// Converts struct data of GlobalIndices scrip to class
        /// </summary>
        /// <param name="f_stInfoFeedGlobalIndicesScripInfo">GlobalIndices scrip info using struct</param>
        /// <param name="f_objTickerPlantGlobalIndicesScripInfo">GlobalIndices scrip info using class</param>
        /// <returns>0-Success</returns>
        private short ConvertStructToClassInfo(tagInfoFeedGlobalIndicesScripInfo f_stInfoFeedGlobalIndicesScripInfo,
            CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo)
        {
            //---tagInfoFeedMsgHeader---
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.SegmentId;
            // Header fields are copied field by field from the marshalled struct into the class
            // instance supplied by the caller.
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies exactly 12 bytes into the class's existing array, so m_btMsgVersion must
            // already be allocated with at least 12 bytes or Buffer.BlockCopy throws.
            Buffer.BlockCopy(f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.MsgVersion, 0,
                f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                12);
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.MsgLength;

            //---tagInfoFeedGlobalIndicesScripDetail---
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nBourseCode = f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.BourseCode;
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nValoren = f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.Valoren;
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nFTCode = f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.FTCode;
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nIndexCode = f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.IndexCode;
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime = f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.LastUpdateTime;
            // Index name and long name use fixed widths of 21 and 41 bytes, the same widths
            // ConvertClassToStructInfo allocates for the reverse direction.
            Buffer.BlockCopy(f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.IndexName, 0,
                f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.IndexLName, 0,
                f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexLName, 0, 41);
            // Always returns 0, and the callers ignore the result.
            return 0;
        }

        /// <summary>
        /// Converts class data of GlobalIndices scrip to struct 
        /// </summary>
        /// <param name="f_objTickerPlantGlobalIndicesScripInfo">GlobalIndices scrip info using class</param>
        /// <param name="f_stInfoFeedGlobalIndicesScripInfo">GlobalIndices scrip info using struct</param>
        /// <returns>0-Success</returns>
        private short ConvertClassToStructInfo(CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo,
            ref tagInfoFeedGlobalIndicesScripInfo f_stInfoFeedGlobalIndicesScripInfo)
        {
            //---tagInfoFeedMsgHeader---
            f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Reverse of ConvertStructToClassInfo, used by WriteGlobalIndicesScrip to rebuild the
            // on-disk layout before marshalling; the struct is passed by ref so the caller's copy
            // is filled.
            f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // Fresh arrays of the exact declared widths are created before copying, since a new
            // struct starts with null arrays and BlockCopy needs a destination.
            f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            //---tagInfoFeedGlobalIndicesScripDetail---
            f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.BourseCode = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nBourseCode;
            f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.FTCode = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nFTCode;
            f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.IndexCode = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nIndexCode;
            f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.Valoren = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nValoren;
            // Name widths 21 and 41 mirror the struct-to-class copy, so a round trip keeps every
            // byte of both names.
            f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.IndexName = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName, 0,
                f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.IndexName, 0, 21);
            f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.IndexLName = new byte[41];
            Buffer.BlockCopy(f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexLName, 0,
                f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.IndexLName, 0, 41);
            // The record number is not written into the struct; it only decides the file offset in
            // WriteGlobalIndicesScrip.
            f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime;
            return 0;
        }

        /// <summary>
        /// Get GlobalIndices file in file and writes by creating linklist
        /// </summary>
        /// <param name="f_strFileName">GlobalIndices full or change file</param>
        /// <param name="f_objGlobalIndicesScripMasterList">GlobalIndices linklist</param>
        /// <returns>0-Success, -1-Failure</returns>
        public short GetGlobalIndicesScripMasterFileInfo(string f_strFileName, ref CLINKLIST f_objGlobalIndicesScripMasterList)
        {
            FileStream l_objGlobalIndicesScripFileStream;
            FileStream l_objGlobalIndicesScripErrorFileStream;

            object objGlobalIndicesScripInfoTemp;
            tagInfoFeedGlobalIndicesScripInfo stInfoFeedGlobalIndicesScripInfoTemp;
            CTickerPlantGlobalIndicesScripInfo objTickerPlantGlobalIndicesScripInfo;
            // Both the full master and change files live in the MarketViewTerminalMasters folder
            // under the application startup path.
            string strGlobalIndicesScripMasterPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters";
            // The folder is created if absent so a missing change file can be created inside it
            // further down.
            if (strGlobalIndicesScripMasterPath != null)
            {
                if (Directory.Exists(strGlobalIndicesScripMasterPath) == false)
                    Directory.CreateDirectory(strGlobalIndicesScripMasterPath);
            }
            // Ensures a trailing backslash so the file name is appended as a file inside the
            // folder, e.g. "...\MarketViewTerminalMasters\" + "GlobalIndicesScripMaster.dat".
            if (strGlobalIndicesScripMasterPath.EndsWith(@"\") == false)
            {
                strGlobalIndicesScripMasterPath += @"\";
            }

            string strGlobalIndicesScripFullPath = strGlobalIndicesScripMasterPath + f_strFileName; ;
            // The full master file is read through the stream held by the
            // CGetGlobalIndicesScripFromFile singleton, the same stream WriteGlobalIndicesScrip
            // writes to, so it is neither opened nor closed here; any other name is treated as a
            // change file opened locally.
            if (f_strFileName == "GlobalIndicesScripMaster.dat")
            {
                // A missing full master file is not an error: success is returned with nothing
                // added to the list.
                if (!File.Exists(strGlobalIndicesScripFullPath))
                {
                    return CErrorCodes.SUCCESS;
                }

                l_objGlobalIndicesScripFileStream = CGetGlobalIndicesScripFromFile.GetObj_CGetGlobalIndicesScripFromFile().l_ReadFileGlobalIndices;

                // Rewinds the shared stream, whose position may have been left elsewhere by
                // earlier reads or by in-place writes.
                l_objGlobalIndicesScripFileStream.Seek(0, SeekOrigin.Begin);
                // The buffer holds exactly one marshalled record, so each Read call yields one
                // record.
                byte[] buffer = new byte[Marshal.SizeOf(typeof(tagInfoFeedGlobalIndicesScripInfo))];

                // The loop stops when Read returns 0; a short final read is still converted as a
                // full buffer, so the file is expected to hold whole records, which
                // CheckFileSizeIntegrity tests.
                while ((l_objGlobalIndicesScripFileStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    stInfoFeedGlobalIndicesScripInfoTemp = new tagInfoFeedGlobalIndicesScripInfo();
                    objTickerPlantGlobalIndicesScripInfo = new CTickerPlantGlobalIndicesScripInfo();
                    // Bytes go into an unmanaged block and PtrToStructure builds the managed
                    // struct, including its fixed-size arrays, from that block.
                    IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(stInfoFeedGlobalIndicesScripInfoTemp));
                    Marshal.Copy(buffer, 0, ptr, Marshal.SizeOf(stInfoFeedGlobalIndicesScripInfoTemp));
                    objGlobalIndicesScripInfoTemp = Marshal.PtrToStructure(ptr, stInfoFeedGlobalIndicesScripInfoTemp.GetType());
                    stInfoFeedGlobalIndicesScripInfoTemp = (tagInfoFeedGlobalIndicesScripInfo)objGlobalIndicesScripInfoTemp;
                    // The managed struct is already built, so the unmanaged block can be released;
                    // FreeCoTaskMem below frees the block itself.
                    Marshal.DestroyStructure(ptr, stInfoFeedGlobalIndicesScripInfoTemp.GetType());
                    ConvertStructToClassInfo(stInfoFeedGlobalIndicesScripInfoTemp, objTickerPlantGlobalIndicesScripInfo);
                    // Each record becomes a new node appended to the caller's list; the list is
                    // not cleared here, so a fresh read needs an empty list.
                    f_objGlobalIndicesScripMasterList.AddNode(objTickerPlantGlobalIndicesScripInfo);
                    Marshal.FreeCoTaskMem(ptr);
                }
            }
            else
            {
                // A missing change file is created empty, so the read below finds no bytes and the
                // list stays unchanged.
                if (!File.Exists(strGlobalIndicesScripFullPath))
                {
                    l_objGlobalIndicesScripErrorFileStream = new FileStream(strGlobalIndicesScripFullPath, FileMode.CreateNew);
                    l_objGlobalIndicesScripErrorFileStream.Close();
                }

                // The change file is opened read-only and closed after the loop, unlike the full
                // master stream which stays open.
                l_objGlobalIndicesScripErrorFileStream = new FileStream(strGlobalIndicesScripFullPath, FileMode.Open, FileAccess.Read);
                byte[] buffer = new byte[Marshal.SizeOf(typeof(tagInfoFeedGlobalIndicesScripInfo))];

                // Same record-by-record marshalling as the full master branch above.
                while ((l_objGlobalIndicesScripErrorFileStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    stInfoFeedGlobalIndicesScripInfoTemp = new tagInfoFeedGlobalIndicesScripInfo();
                    objTickerPlantGlobalIndicesScripInfo = new CTickerPlantGlobalIndicesScripInfo();
                    IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(stInfoFeedGlobalIndicesScripInfoTemp));
                    Marshal.Copy(buffer, 0, ptr, Marshal.SizeOf(stInfoFeedGlobalIndicesScripInfoTemp));
                    objGlobalIndicesScripInfoTemp = Marshal.PtrToStructure(ptr, stInfoFeedGlobalIndicesScripInfoTemp.GetType());
                    stInfoFeedGlobalIndicesScripInfoTemp = (tagInfoFeedGlobalIndicesScripInfo)objGlobalIndicesScripInfoTemp;
                    Marshal.DestroyStructure(ptr, stInfoFeedGlobalIndicesScripInfoTemp.GetType());
                    ConvertStructToClassInfo(stInfoFeedGlobalIndicesScripInfoTemp, objTickerPlantGlobalIndicesScripInfo);
                    f_objGlobalIndicesScripMasterList.AddNode(objTickerPlantGlobalIndicesScripInfo);
                    Marshal.FreeCoTaskMem(ptr);
                }
                l_objGlobalIndicesScripErrorFileStream.Close();
            }

            return CErrorCodes.SUCCESS;
        }

        /// <summary>
        /// Load GLobalIndices scrip info in the memory
        /// </summary>
        /// <param name="f_objGlobalIndicesScripMasterList">GlobalIndices linklist</param>
        /// <param name="f_objPrivilegeInstrumentHash">Instrument information hash</param>
        /// <returns>0-Success</returns>
        public short LoadGlobalIndicesScripMasterFileInfo(CLINKLIST f_objGlobalIndicesScripMasterList, Hashtable f_objPrivilegeInstrumentHash,
            TransferType f_enumTransferType)
        {
            CTickerPlantGlobalIndicesScripInfo objTickerPlantGlobalIndicesScripInfo = null;

            // The node count is read once and the list is walked with GetFirstNode then
            // GetNextNode, relying on the list's own cursor.
            int l_nNoOfNodes = f_objGlobalIndicesScripMasterList.GetNoOfNodes();
            // Only a Full transfer restarts numbering; a Delta pass leaves the counter for the
            // per-record branch below to set.
            if (f_enumTransferType == TransferType.Full)
                m_nRecordNo = 0;

            for (int i = 0; i < l_nNoOfNodes; ++i)
            {
                if (i == 0)
                    objTickerPlantGlobalIndicesScripInfo = (CTickerPlantGlobalIndicesScripInfo)f_objGlobalIndicesScripMasterList.GetFirstNode();
                else
                    objTickerPlantGlobalIndicesScripInfo = (CTickerPlantGlobalIndicesScripInfo)f_objGlobalIndicesScripMasterList.GetNextNode();

                if (objTickerPlantGlobalIndicesScripInfo != null)
                {
                    // The lowest time is seeded from the first node so the bounds of this pass do
                    // not carry over from an earlier one.
                    if (i == 0)
                    {
                        m_nMinLastUpdateTime = objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime;
                    }
                    // In a Full pass the record number is the 1-based list position, e.g. the
                    // third node gets 3, matching the file slot (3 - 1) * size that
                    // WriteGlobalIndicesScrip seeks to.
                    if (f_enumTransferType == TransferType.Full)
                    {
                        objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nRecordNo = i + 1;
                        ++m_nRecordNo;
                    }
                    else if (f_enumTransferType == TransferType.Delta)
                    {
                        objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }
                    // Example: last update times 500, 300, 700 give a minimum of 300 and raise the
                    // maximum to 700 if it was lower.
                    if (objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime;
                    }
                    if (objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime < m_nMinLastUpdateTime)
                    {
                        m_nMinLastUpdateTime = objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime;
                    }

                    // This if condition is added if user doesn't get respective to some segment. 
                    if (f_objPrivilegeInstrumentHash.Contains(objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType))
                    {
                        // The first failing record ends the pass with an error; records stored
                        // before it stay in the tables.
                        if (-1 == UpdateGlobalIndicesScripInfo(objTickerPlantGlobalIndicesScripInfo))
                        {
                            CErrorLog.WriteLog("GlobalIndicesScripInfo.cs", "LoadGlobalIndicesScripMasterFileInfo()",
                                "UpdateGlobalIndicesScripInfo() Failed.", 26);
                            return CErrorCodes.ERROR;
                        }
                    }
                }
            }
            return CErrorCodes.SUCCESS;
        }

        /// <summary>
        /// Updates
        /// </summary>
        /// <param name="f_objTickerPlantGlobalIndicesScripInfo">Class of one GlobalIndices scrip</param>
        /// <returns>0-Success, -1-Failure</returns>
        public short UpdateGlobalIndicesScripInfo(CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo)
        {
            // Logs and passes on a failure from AddOrUpdateGlobalIndicesScrip; otherwise reports
            // success.
            if (-1 == AddOrUpdateGlobalIndicesScrip(f_objTickerPlantGlobalIndicesScripInfo))
            {
                CErrorLog.WriteLog("GlobalIndicesScripInfo.cs", " UpdateGlobalIndicesScripInfo()",
                    " AddOrUpdateGlobalIndicesScrip() Failed.", 26);
                return CErrorCodes.ERROR;
            }
            return CErrorCodes.SUCCESS;
        }

        /// <summary>
        /// Add or update GlobalIndices scrip info to memory
        /// </summary>
        /// <param name="f_objTickerPlantGlobalIndicesScripInfo">Class of one GlobalIndices scrip</param>
        /// <returns>0-Success, -1 - Failure</returns>
        private short AddOrUpdateGlobalIndicesScrip(CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo)
        {
            string l_strGlobalIndicesScripKey = "";
            // The key always uses segment 42 rather than the header's segment id, e.g. instrument
            // type 5 and FTCode 1001 give "42|5|1001".
            if (-1 == CreateKey(42, f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nFTCode, ref l_strGlobalIndicesScripKey))
            {
                CErrorLog.WriteLog("GlobalIndicesScripInfo.cs", " AddOrUpdateGlobalIndicesScrip()",
                    " CreateKey() Failed.", 26);
                return CErrorCodes.ERROR;
            }
            CGlobalIndicesScripDetail objGlobalIndicesScripDetail;
            // An existing detail is updated in place; otherwise a new detail is updated first and
            // then added under the key, so the table only holds updated details.
            if (IsKeyExist(l_strGlobalIndicesScripKey) == CTickerPlantTrueFalse.TRUE)
            {
                objGlobalIndicesScripDetail = (CGlobalIndicesScripDetail)m_objGlobalIndicesScripInfoHashtable[l_strGlobalIndicesScripKey];
                if (objGlobalIndicesScripDetail != null)
                    objGlobalIndicesScripDetail.UpdateGlobalIndicesScripDetail(f_objTickerPlantGlobalIndicesScripInfo, ref m_nRecordNo);
            }
            else
            {
                objGlobalIndicesScripDetail = new CGlobalIndicesScripDetail();
                if (objGlobalIndicesScripDetail != null)
                {
                    objGlobalIndicesScripDetail.UpdateGlobalIndicesScripDetail(f_objTickerPlantGlobalIndicesScripInfo, ref m_nRecordNo);
                    m_objGlobalIndicesScripInfoHashtable.Add(l_strGlobalIndicesScripKey, objGlobalIndicesScripDetail);
                }
            }

            // The name table is keyed by the index name with trailing null characters removed; the
            // first record for a name wins, and later ones with a different FTCode leave the entry
            // as it is.
            if (m_objGlobalIndicesSymbolHashTable.Contains(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName)) == false)
            {
                m_objGlobalIndicesSymbolHashTable.Add(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName),
                    f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nFTCode);
            }

            // Filled under the same rule as the FTCode table, so both tables normally hold the
            // same set of names.
            if (m_objGlobalIndicesHashTable.Contains(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName)) == false)
            {
                m_objGlobalIndicesHashTable.Add(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName),
                    f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType);
            }

            return CErrorCodes.SUCCESS;
        }

        /// <summary>
        /// Creates key form segment it, instrument type and FTCode
        /// </summary>
        /// <param name="f_nSegmentId">Segment id</param>
        /// <param name="f_nInstrumentType">Instrument</param>
        /// <param name="f_nFTCode">FTCode</param>
        /// <param name="f_strGlobalIndicesScripKey">GlobalIndices scrip key</param>
        /// <returns>0-Success</returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strGlobalIndicesScripKey)
        {
            // Builds the key by joining the three numbers with '|', e.g. segment 42, instrument
            // type 3, FTCode 77 give "42|3|77"; it always returns SUCCESS.
            f_strGlobalIndicesScripKey = Convert.ToString(f_nSegmentId) + '|' + Convert.ToString(f_nInstrumentType) + '|' + Convert.ToString(f_nFTCode);
            return CErrorCodes.SUCCESS;
        }

        /// <summary>
        /// Determines whether given key already exists in GlobalIndices scrip hash or not 
        /// </summary>
        /// <param name="f_strGlobalIndicesScripKey">GlobalIndices key</param>
        /// <returns>0-False, 1-True</returns>
        private short IsKeyExist(string f_strGlobalIndicesScripKey)
        {
            // Checks only the composite-key table, not the name tables.
            if (m_objGlobalIndicesScripInfoHashtable.ContainsKey(f_strGlobalIndicesScripKey) == false)
                return CTickerPlantTrueFalse.FALSE;

            return CTickerPlantTrueFalse.TRUE;
        }

        /// <summary>
        /// Get GlobalIndices instrument type for the requested GlobalIndices symbol
        /// </summary>
        /// <param name="f_strSymbol">GlobalIndices symbol</param>
        /// <param name="f_nInstrumentType">GlobalIndices instrument type</param>
        /// <returns>0-Success</returns>
        public short GetGlobalIndicesInstrumentType(string f_strSymbol, ref int f_nInstrumentType)
        {
            // An unknown symbol leaves f_nInstrumentType unchanged and still returns success, so
            // the caller's initial value is what it gets back.
            if (m_objGlobalIndicesHashTable.ContainsKey(f_strSymbol))
            {
                f_nInstrumentType = (int)m_objGlobalIndicesHashTable[f_strSymbol];
            }
            return CErrorCodes.SUCCESS;
        }

        /// <summary>
        /// Get GlobalIndices symbol for the requested GlobalIndices type
        /// </summary>
        /// <param name="f_nInstrumentType">GlobalIndices instrument type</param>
        /// <param name="f_strSymbol">GlobalIndices symbol</param>
        /// <returns>0-Success</returns>
        public short GetGlobalIndicesSymbol(int f_nInstrumentType, ref string f_strSymbol)
        {
            // Scans every entry; when several names share the instrument type, the last one
            // enumerated is returned, and Hashtable enumeration order is not defined. With no
            // match the out string is left unchanged.
            foreach (DictionaryEntry entry in m_objGlobalIndicesHashTable)
            {
                if (f_nInstrumentType == (int)entry.Value)
                {
                    f_strSymbol = (string)entry.Key;
                }
            }
            return CErrorCodes.SUCCESS;
        }

        /// <summary>
        /// Get GlobalIndices symbol
        /// </summary>
        /// <param name="f_strArrayList">Array list</param>
        /// <returns>0-Success</returns>
        public short GetGlobalIndicesSymbol(ref ArrayList f_strArrayList)
        {
            // Appends the stored trimmed index names to the caller's list without clearing it
            // first; their order follows Hashtable enumeration.
            if (m_objGlobalIndicesSymbolHashTable.Count != 0)
                f_strArrayList.AddRange(m_objGlobalIndicesSymbolHashTable.Keys);

            return CErrorCodes.SUCCESS;
        }

        /// <summary>
        /// returns GlobalIndices scrip info as multiple linklist for the given portfolio info
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">Portfolio information</param>
        /// <param name="f_nInstrumentType">Instrument Id</param>
        /// <param name="f_objLinkListGetGlobalIndicesScripMaster">LinkList</param>
        /// <returns>0-Success</returns>
        public short GetGlobalIndicesScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, int f_nInstrumentType, ref CLINKLIST f_objLinkListGetGlobalIndicesScripMaster)
        {
            // Visits every stored detail and gathers the records that match both the instrument
            // type and the portfolio's instrument identity.
            IDictionaryEnumerator l_objGlobalIndicesDictionaryEnumerator = m_objGlobalIndicesScripInfoHashtable.GetEnumerator();
            CLINKLIST l_objLinkListGetGlobalIndicesScripMasterTemp = new CLINKLIST();

            while (l_objGlobalIndicesDictionaryEnumerator.MoveNext())
            {
                CTickerPlantGlobalIndicesScripInfo objGlobalIndicesScripMasterTemp;
                CGlobalIndicesScripDetail objGlobalIndicesScripDetail = (CGlobalIndicesScripDetail)l_objGlobalIndicesDictionaryEnumerator.Value;

                // A fresh temporary list per detail keeps the records of one detail from mixing
                // with those of the next.
                l_objLinkListGetGlobalIndicesScripMasterTemp = new CLINKLIST();
                objGlobalIndicesScripDetail.GetGlobalIndicesDetailRecords(l_objLinkListGetGlobalIndicesScripMasterTemp, f_nInstrumentType);
                for (int i = 0; i < l_objLinkListGetGlobalIndicesScripMasterTemp.GetNoOfNodes(); i++)
                {
                    objGlobalIndicesScripMasterTemp = new CTickerPlantGlobalIndicesScripInfo();

                    if (i == 0)
                        objGlobalIndicesScripMasterTemp = (CTickerPlantGlobalIndicesScripInfo)l_objLinkListGetGlobalIndicesScripMasterTemp.GetNode(i);
                    else
                        objGlobalIndicesScripMasterTemp = (CTickerPlantGlobalIndicesScripInfo)l_objLinkListGetGlobalIndicesScripMasterTemp.GetNode(i);

                    if (objGlobalIndicesScripMasterTemp != null)
                    {
                        // A record is added only when its instrument type equals the requested one
                        // and its trimmed index name equals the trimmed portfolio instrument
                        // identity.
                        if (f_nInstrumentType == objGlobalIndicesScripMasterTemp.m_objTickerPlantMsgHeader.m_nInstrumentType)
                        {
                            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrumentIdentity);
                            string strIndexName = CCommonFunctions.RemoveTrailingNullChar(objGlobalIndicesScripMasterTemp.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName);
                            if (strIndexName.Equals(strSymbol))
                            {
                                // Matching records are appended to the caller's list, which is not
                                // cleared here, so calling twice on one list repeats the results.
                                f_objLinkListGetGlobalIndicesScripMaster.AddNode(objGlobalIndicesScripMasterTemp);
                            }
                        }
                    }
                }
                // Empties the temporary list before the next detail is visited.
                l_objLinkListGetGlobalIndicesScripMasterTemp.DeleteAllNodes();
            }
            return CErrorCodes.SUCCESS;
        }

        /// <summary>
        /// returns GlobalIndices scrip info for the given FTCode, indexcode and instrument type
        /// </summary>
        /// <param name="f_nFTCode">FtCode</param>
        /// <param name="f_nIndexCode">IndexCode</param>
        /// <param name="f_nInstrumentType">Instrument Id</param>
        /// <param name="f_objTickerPlantGlobalIndicesScripInfo">CTickerPlantGlobalIndicesScripInfo of same instrument type</param>
        /// <returns>0-Success, -1-Failure</returns>
        public short GetGlobalIndicesScripInfo(int f_nFTCode, short f_nIndexCode, int f_nInstrumentType,
             CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo)
        {
            String l_strGlobalIndicesScripKey = "";
            CGlobalIndicesScripDetail l_objGlobalIndicesScripDetail = new CGlobalIndicesScripDetail();

            // Uses the same fixed segment 42 as AddOrUpdateGlobalIndicesScrip so the key matches
            // stored entries.
            if (-1 == CreateKey(42, f_nInstrumentType, f_nFTCode, ref l_strGlobalIndicesScripKey))
            {
                CErrorLog.WriteLog("GlobalIndicesScripInfo.cs", " GetGlobalIndicesScripInfo()",
                    "CreateKey() Failed.", 26);
                return CErrorCodes.ERROR;
            }
            // A missing key returns an error; when the key is found the detail fills the
            // caller-supplied object.
            if (IsKeyExist(l_strGlobalIndicesScripKey) == CTickerPlantTrueFalse.TRUE)
            {
                l_objGlobalIndicesScripDetail = (CGlobalIndicesScripDetail)m_objGlobalIndicesScripInfoHashtable[l_strGlobalIndicesScripKey];
                // A key that maps to a null detail returns success without filling the caller's
                // object.
                if (l_objGlobalIndicesScripDetail != null)
                {
                    if (-1 == l_objGlobalIndicesScripDetail.GetGlobalIndicesScripDetail(f_nFTCode, f_nIndexCode, f_nInstrumentType, f_objTickerPlantGlobalIndicesScripInfo))
                        return CErrorCodes.ERROR;
                }
            }
            else
                return CErrorCodes.ERROR;

            return CErrorCodes.SUCCESS;
        }

        /// <summary>
        /// Return data for the requested GlobalIndices symbol
        /// </summary>
        /// <param name="f_strSymbol">GlobalIndices symbol name</param>
        /// <param name="f_objTickerPlantGlobalIndicesScripInfo">GlobalIndices scrip info</param>
        /// <returns>0-Success, -1-Failure</returns>
        public short GetGlobalIndicesForQuickWatch(string f_strSymbol, ref CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo)
        {
            // The symbol must be in the FTCode table or an error is returned; if it is there but
            // not in the instrument table, instrument type 0 is used for the key.
            int l_nInstrumentType = 0, l_nFTCode = 0;
            if (m_objGlobalIndicesHashTable.ContainsKey(f_strSymbol))
            {
                l_nInstrumentType = (int)m_objGlobalIndicesHashTable[f_strSymbol];
            }
            if (m_objGlobalIndicesSymbolHashTable.ContainsKey(f_strSymbol))
            {
                l_nFTCode = (int)m_objGlobalIndicesSymbolHashTable[f_strSymbol];
            }
            else
                return CErrorCodes.ERROR;

            //this will create global indices key
            string l_strGlobalIndicesKey = "";
            // Example: a symbol stored with instrument type 5 and FTCode 1001 is looked up as
            // "42|5|1001".
            if (-1 == CreateKey(42, l_nInstrumentType, l_nFTCode, ref l_strGlobalIndicesKey))
                return CErrorCodes.ERROR;

            if (-1 == IsKeyExist(l_strGlobalIndicesKey))
                return CErrorCodes.ERROR;

            // The detail stored under the key receives the symbol and fills the caller's record
            // object.
            CGlobalIndicesScripDetail l_objGlobalIndicesScripDetail = (CGlobalIndicesScripDetail)m_objGlobalIndicesScripInfoHashtable[l_strGlobalIndicesKey];
            if (-1 == l_objGlobalIndicesScripDetail.GetGlobalIndicesForQuickWatch(f_strSymbol, ref f_objTickerPlantGlobalIndicesScripInfo))
            {
                CErrorLog.WriteLog("GlobalIndicesScripInfo.cs", "GetGlobalIndicesForQuickWatch()",
                    "GetGlobalIndicesForQuickWatch() Failed.", 26);
                return CErrorCodes.ERROR;
            }

            return CErrorCodes.SUCCESS;
        }

        /// <summary>
        /// Returns maximum last updated time for the GlobalIndices
        /// </summary>
        /// <returns></returns>
        public int GetMaxLastUpdateTime()
        {
            // Highest LastUpdateTime across every pass since creation.
            return m_nMaxLastUpdatetime;
        }

        /// <summary>
        /// Returns minimum last updated time for the GlobalIndices
        /// </summary>
        /// <returns></returns>
        public int GetMinLastUpdateTime()
        {
            // Lowest LastUpdateTime from the most recent pass only.
            return m_nMinLastUpdateTime;
        }

        /// <summary>
        /// Returns whether file size is valid or not for the GlobalIndices file    
        /// </summary>
        /// <param name="f_nFileSize">GlobalIndices File size</param>
        /// <returns>0-Success</returns>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            // The file is accepted only if its length is a whole number of marshalled records: a
            // length of three records passes, one byte more fails, and length 0 passes.
            if (f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedGlobalIndicesScripInfo)) == 0)
                return CErrorCodes.SUCCESS;
            return CErrorCodes.ERROR;
        }

        /// <summary>
        /// set LastUpdateTime, Record No for the modified records for global_indices_scrip_Masterfile.dat
        /// </summary>
        /// <param name="f_objGlobalIndicesScripMasterList">GlobalIndices linklist</param>
        /// <param name="f_enumTransferType">Transfer type(Delta/Full)</param>
        /// <returns>0-Success</returns>
        public short ModifyTimeParamForDownLoadGlobalIndicesScripMasterFileInfo(CLINKLIST f_objGlobalIndicesScripMasterList, TransferType f_enumTransferType)
        {
            // Applies the same numbering and time-bound tracking as
            // LoadGlobalIndicesScripMasterFileInfo to a list, but stores nothing in the
            // hashtables.
            CTickerPlantGlobalIndicesScripInfo objTickerPlantGlobalIndicesScripInfo = null;

            int l_nNoOfNodes = f_objGlobalIndicesScripMasterList.GetNoOfNodes();
            if (f_enumTransferType == TransferType.Full)
                m_nRecordNo = 0;

            for (int i = 0; i < l_nNoOfNodes; ++i)
            {
                if (i == 0)
                    objTickerPlantGlobalIndicesScripInfo = (CTickerPlantGlobalIndicesScripInfo)f_objGlobalIndicesScripMasterList.GetFirstNode();
                else
                    objTickerPlantGlobalIndicesScripInfo = (CTickerPlantGlobalIndicesScripInfo)f_objGlobalIndicesScripMasterList.GetNextNode();

                if (objTickerPlantGlobalIndicesScripInfo != null)
                {
                    if (i == 0)
                    {
                        m_nMinLastUpdateTime = objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime;
                    }
                    // Full gives 1-based list positions as record numbers and counts them; Delta
                    // sets each record number to 0 and the counter to -1.
                    if (f_enumTransferType == TransferType.Full)
                    {
                        objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nRecordNo = i + 1;
                        ++m_nRecordNo;
                    }
                    else if (f_enumTransferType == TransferType.Delta)
                    {
                        objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }
                    if (objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime;
                    }
                    if (objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime < m_nMinLastUpdateTime)
                    {
                        m_nMinLastUpdateTime = objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime;
                    }
                }
            }
            return CErrorCodes.SUCCESS;
        }

        /// <summary>
        /// Checks whether give scrip already present in the hash table for the purpose of updating changes in single go
        /// </summary>
        /// <param name="f_objGlobalIndicesScripMasterList">GlobalIndicesSCrip linklist</param>
        /// <returns>0-Success</returns>
        public short AddInChangeRecordsHash(CLINKLIST f_objGlobalIndicesScripMasterList)
        {
            // Queues changed records so WriteGlobalIndicesScrip can write them all in one call.
            CTickerPlantGlobalIndicesScripInfo objTickerPlantGlobalIndicesScripInfo = null;
            int l_nNoOfNodes = f_objGlobalIndicesScripMasterList.GetNoOfNodes();

            for (int i = 0; i < l_nNoOfNodes; ++i)
            {
                if (i == 0)
                    objTickerPlantGlobalIndicesScripInfo = (CTickerPlantGlobalIndicesScripInfo)f_objGlobalIndicesScripMasterList.GetFirstNode();
                else
                    objTickerPlantGlobalIndicesScripInfo = (CTickerPlantGlobalIndicesScripInfo)f_objGlobalIndicesScripMasterList.GetNextNode();

                if (objTickerPlantGlobalIndicesScripInfo != null)
                {
                    string l_strGlobalIndicesScripKey = "";

                    // This key adds the index code and uses the header's own segment id, so it
                    // differs from the composite key used by the in-memory table.
                    if (-1 == CGlobalIndicesScripDetail.CreateKey(objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                        objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                        objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nFTCode,
                        objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nIndexCode,
                        ref l_strGlobalIndicesScripKey))
                    {
                        CErrorLog.WriteLog("GlobalIndicesScripInfo.cs", "  AddInChangeRecordsHash()",
                            "CreateKey() Failed.", 26);
                        return CErrorCodes.ERROR;
                    }

                    // Only the first record queued under a key is kept; later changes with the
                    // same key are ignored until WriteGlobalIndicesScrip clears the queue.
                    if (!m_objUpdatedKeyHashTable.Contains(l_strGlobalIndicesScripKey))
                    {
                        m_objUpdatedKeyHashTable.Add(l_strGlobalIndicesScripKey, objTickerPlantGlobalIndicesScripInfo);
                    }
                }
            }
            return CErrorCodes.SUCCESS;
        }

        /// <summary>
        /// This function will go through in the changed records and write in the file only at the place of that record no
        /// </summary>
        /// <returns> 0-Success , -1-Failure</returns>
        public short WriteGlobalIndicesScrip()
        {
            try
            {
                // Writes go through the same singleton stream that
                // GetGlobalIndicesScripMasterFileInfo reads the full master file from.
                FileStream l_objGlobalIndicesScripFileStream = CGetGlobalIndicesScripFromFile.GetObj_CGetGlobalIndicesScripFromFile().l_ReadFileGlobalIndices;
                IDictionaryEnumerator emuUpdatedKeyHashTable = m_objUpdatedKeyHashTable.GetEnumerator();
                while (emuUpdatedKeyHashTable.MoveNext())
                {
                    // The queue key (including index code) is kept to ask the stored detail for
                    // its record number.
                    String l_strGlobalIndicesScripKey = emuUpdatedKeyHashTable.Key.ToString();
                    CTickerPlantGlobalIndicesScripInfo objTickerPlantGlobalIndicesScripInfo = new CTickerPlantGlobalIndicesScripInfo();
                    objTickerPlantGlobalIndicesScripInfo = (CTickerPlantGlobalIndicesScripInfo)emuUpdatedKeyHashTable.Value;
                    string strGlobalIndicesScripKey = "";
                    // The lookup key is rebuilt from the record's own segment id, while stored
                    // keys always use 42, so only records whose header segment id is 42 find their
                    // stored entry.
                    if (-1 == CreateKey(objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                        objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                        objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nFTCode,
                        ref strGlobalIndicesScripKey))
                    {
                        CErrorLog.WriteLog("GlobalIndicesScripInfo.cs", "  WriteGlobalIndicesScrip()",
                            "CreateKey() Failed.", 26);
                    }
                    else if (m_objGlobalIndicesScripInfoHashtable.ContainsKey(strGlobalIndicesScripKey))
                    {
                        CGlobalIndicesScripDetail objGlobalIndicesScripDetail = (CGlobalIndicesScripDetail)m_objGlobalIndicesScripInfoHashtable[strGlobalIndicesScripKey];
                        int l_nRecordNoTemp = 0;
                        // The stored detail supplies the record number for this queue key, and the
                        // queued record takes that number so the write lands on the stored
                        // record's slot rather than on a number from the change file.
                        if (-1 != objGlobalIndicesScripDetail.GetGlobalIndicesScripDetail(l_strGlobalIndicesScripKey, ref l_nRecordNoTemp))
                        {
                            if (objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nRecordNo != l_nRecordNoTemp)
                            {
                                objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nRecordNo = l_nRecordNoTemp;
                            }

                            tagInfoFeedGlobalIndicesScripInfo l_stInfoFeedGlobalIndicesScripInfoTemp = new tagInfoFeedGlobalIndicesScripInfo();
                            l_stInfoFeedGlobalIndicesScripInfoTemp = new tagInfoFeedGlobalIndicesScripInfo();
                            // The class is converted back to the struct layout, then marshalled to
                            // a byte array of the exact record size.
                            ConvertClassToStructInfo(objTickerPlantGlobalIndicesScripInfo, ref l_stInfoFeedGlobalIndicesScripInfoTemp);

                            int size = Marshal.SizeOf(l_stInfoFeedGlobalIndicesScripInfoTemp);
                            IntPtr pStruct;
                            byte[] byteStructArray = new byte[size];
                            pStruct = Marshal.AllocCoTaskMem(byteStructArray.Length);
                            // StructureToPtr writes the struct into the unmanaged block, and
                            // Marshal.Copy pulls those bytes into the managed array before the
                            // block is freed.
                            Marshal.StructureToPtr(l_stInfoFeedGlobalIndicesScripInfoTemp, pStruct, true);
                            Marshal.Copy(pStruct, byteStructArray, 0, byteStructArray.Length);
                            Marshal.FreeCoTaskMem(pStruct);

                            // Code for writing updated record
                            l_objGlobalIndicesScripFileStream.Seek((objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nRecordNo - 1) * size, SeekOrigin.Begin);
                            // Overwrites exactly one record in place; the file length only changes
                            // when the slot lies at or past the current end.
                            l_objGlobalIndicesScripFileStream.Write(byteStructArray, 0, size);
                        }
                    }
                    else
                    {
                        // A queued record with no stored entry ends the call with an error;
                        // records already written stay written and the queue is kept, so the
                        // remaining entries are tried again on the next call.
                        CErrorLog.WriteLog("GlobalIndicesScripInfo.cs", "  WriteGlobalIndicesScrip()",
                            "Key does not exist in Hash", 26);
                        return CErrorCodes.ERROR;
                    }
                }
                // The queue is cleared only after every entry was processed without returning
                // early.
                m_objUpdatedKeyHashTable.Clear();
                return CErrorCodes.SUCCESS;
            }
            catch (Exception e)
            {
                // Any I/O or marshalling exception is logged and reported as an error, and the
                // queue is left uncleared.
                CErrorLog.WriteLog("GlobalIndicesScripInfo.cs", "  WriteGlobalIndicesScrip()",
                    e.Message, 26);
                return CErrorCodes.ERROR;
            }
        }
    }
}
