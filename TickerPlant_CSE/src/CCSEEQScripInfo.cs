using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Data;
using TickerPlant_Common;

namespace TickerPlant_CSE
{
    /// <summary>
    /// This Class Implements the CSE EQScrip Master File Operations
    /// </summary>
    public class CCSEEQScripInfo
    {
        ///Member Variables
        private int m_nRecordNo = 0;
        private int m_nMinTime = 0;
        private int m_nMaxLastUpdatetime = 0;
        private CLINKLIST m_objLinkListForTempEQRecords = new CLINKLIST();
        private CCSEEQScripInfo m_objTempCSEEQScripInfo;

       
        //Hashtable

        /// <summary>
        /// CSE EQScrip Hash Table
        /// </summary>
        private Hashtable m_objCSEEQScripInfoHashtable = new Hashtable();

        /// <summary>
        /// Issue Type Hash Table
        /// </summary>
        private Hashtable m_objIssueTypeHashTable = new Hashtable();

        /// <summary>
        /// Issue Type And Symbol Hash Table
        /// </summary>
        private Hashtable m_objIssueTypeAndSymbolHashTable = new Hashtable();

        /// <summary>
        /// Updated Key Hash Table
        /// </summary>
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();

        /// <summary>
        /// Short Symbol And FT Code Hash Table
        /// </summary>
        private Hashtable m_objCSEEQShortSymbolandFTCodeHashTable = new Hashtable();

        /// <summary>
	    /// Short Symbol And Symbol Hash Table
	    /// </summary>
        private Hashtable m_objCSEEQShortSymbolAndSymbolHashTable = new Hashtable();


        /// <summary>
        /// This method returns MaxLastupdateTime of Retrieved Scrip 
        /// </summary>
        /// <returns>MaxLastupdateTime of Retrieved Scrip</returns>
        public int GetCSEEQMaxLastUpdateTime()
        {
            return m_nMaxLastUpdatetime;
        }

        /// <summary>
        /// This method returns MinLastupdateTime of Retrieved Scrip 
        /// </summary>
        /// <returns>MinLastupdateTime of Retrieved Scrip</returns>
        public int GetCSEEQMinLastUpdateTime()
        {
            return m_nMinTime;
        }

        /// <summary>
        /// This method is for Cleanup of the Hashtables.
        /// </summary>
        public void CleanUp()
        {
            // The pending-change table is not cleared here, so changes waiting for WriteCSEEQScrip
            // survive a cleanup.
            if (0 != m_objCSEEQScripInfoHashtable.Count)
            {
                m_objCSEEQScripInfoHashtable.Clear();
            }
            if (0 != m_objCSEEQShortSymbolandFTCodeHashTable.Count)
            {
                m_objCSEEQShortSymbolandFTCodeHashTable.Clear();
            }

            if (0 != m_objIssueTypeHashTable.Count)
            {
                m_objIssueTypeHashTable.Clear();
            }
            if (0 != m_objIssueTypeAndSymbolHashTable.Count)
            {
                m_objIssueTypeAndSymbolHashTable.Clear();
            }
            if (0 != m_objCSEEQShortSymbolAndSymbolHashTable.Count)
            {
                m_objCSEEQShortSymbolAndSymbolHashTable.Clear();
            }

        }

        /// <summary>
        /// Converts the InfoFeed Structure to TickerPlantCSEEQScripInfo class Structure
        /// </summary>
        /// <param name="f_stInfoFeedCSEEQScripInfo">Returns the modified TagInfo Structure</param>
        /// <param name="f_objTickerPlantCSEEQScripInfo">Gives required CTickerPlantCSEEQScripInfo Object</param>
        /// <returns>returns 0 on success</returns>
        private Int16 ConvertStructToClassInfo(tagInfoFeedCSEEQScripInfo f_stInfoFeedCSEEQScripInfo, CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo)
        {
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // The fixed byte lengths must match the array sizes on both sides. Buffer.BlockCopy
            // throws if either array is shorter.
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nAcceptRate = f_stInfoFeedCSEEQScripInfo.ScripDetail.AcceptRate;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nForeignPercent = f_stInfoFeedCSEEQScripInfo.ScripDetail.ForeignPercent;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nFTCode = f_stInfoFeedCSEEQScripInfo.ScripDetail.FTCode;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nHighPx = f_stInfoFeedCSEEQScripInfo.ScripDetail.HighPx;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nIssueDate = f_stInfoFeedCSEEQScripInfo.ScripDetail.IssueDate;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nIssuedPrice = f_stInfoFeedCSEEQScripInfo.ScripDetail.IssuedPrice;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nIssuedQty = f_stInfoFeedCSEEQScripInfo.ScripDetail.IssuedQty;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLastUpdateTime = f_stInfoFeedCSEEQScripInfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nListingDate = f_stInfoFeedCSEEQScripInfo.ScripDetail.ListingDate;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLowPx = f_stInfoFeedCSEEQScripInfo.ScripDetail.LowPx;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nParValue = f_stInfoFeedCSEEQScripInfo.ScripDetail.ParValue;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nPriceTicks = f_stInfoFeedCSEEQScripInfo.ScripDetail.PriceTicks;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nSectorID = f_stInfoFeedCSEEQScripInfo.ScripDetail.SectorID;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nSecurityStatus = f_stInfoFeedCSEEQScripInfo.ScripDetail.SecurityStatus;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nXC = f_stInfoFeedCSEEQScripInfo.ScripDetail.XC;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nXD = f_stInfoFeedCSEEQScripInfo.ScripDetail.XD;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nXR = f_stInfoFeedCSEEQScripInfo.ScripDetail.XR;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btIssueType = f_stInfoFeedCSEEQScripInfo.ScripDetail.IssueType;
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btDisplaySymbol, 0, 26);
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.ISIN, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btISIN, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.Issuer, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btIssuer, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.IssueTypeDescription, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btIssueTypeDescription, 0, 26);
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.Remarks, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btRemarks, 0, 26);
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.SecurityCode, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSecurityCode, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.ShortSymbol, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btShortSymbol, 0, 26);
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.SubType, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSubType, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.Symbol, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSymbol, 0, 26);
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.SymbolDescription, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSymbolDescription, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.UniqueSymbol, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btUniqueSymbol, 0, 26);
            return 0;
        }

        /// <summary>
        /// This function is for Initialisation of scrip Hashtable 
        /// </summary>
        /// <param name="f_strFileName">CSE Scrip Master File</param>
        /// <returns>0 on Success -1 on Failure</returns>
        public Int16 InitialiseCSEEQScripMasterFileInfo(string f_strFileName)
        {
            //Initialise LinkList
            CLINKLIST l_objCSEEQScripMasterList = new CLINKLIST();

            //Load the scrip master from the the master file
            if (-1 == GetCSEEQScripMasterFileInfo(f_strFileName, l_objCSEEQScripMasterList))
            {
                CErrorLog.WriteLog("CSEScripInfo.cs", " InitializeCSEEQScripMasterFileInfo()", " GetCSEEQScripMasterFileInfo() Failed.");
                return -1;
            }

            //Load Hashtables
            if (-1 == LoadCSEEQScripMasterFileInfo(l_objCSEEQScripMasterList, TransferType.COMPLETE))
            {
                CErrorLog.WriteLog("CSEScripInfo.cs", " InitializeCSEEQScripMasterFileInfo()", " LoadCSEEQScripMasterFileInfo() Failed.");
                return -1;
            }

            //Delete Linked List Records
            l_objCSEEQScripMasterList.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// This method will retrieve the header and other attributes from existing master file
        /// </summary>
        /// <param name="f_strFileName">Name of the CSE Master File to be opened</param>
        /// <param name="f_objCSEEQScripMasterList">Will get the list of scrips retrieved from the master file</param>
        /// <returns>returns 0 on sucess</returns>
        public short GetCSEEQScripMasterFileInfo(string f_strFileName, CLINKLIST f_objCSEEQScripMasterList)
        {
            string l_strMastersFolder = "MarketViewTerminalMasters";
            if (null != l_strMastersFolder)
            {
                if (!System.IO.Directory.Exists(l_strMastersFolder))
                {
                    //Creating DIRECTORY
                    System.IO.Directory.CreateDirectory(l_strMastersFolder);
                }
            }
            // The folder name is relative, so the path depends on the current working directory of
            // the process.
            if (false == l_strMastersFolder.EndsWith(@"\"))
            {
                l_strMastersFolder += @"\";
            }
            string l_strFileNameWithPath = l_strMastersFolder + f_strFileName;
            FileStream l_ReadFile;
            Object L_TempObject;
            tagInfoFeedCSEEQScripInfo l_InfoFeedCSEEQScripInfo;
            CTickerPlantCSEEQScripInfo l_objCSEEQScripInfo;
            if (f_strFileName == "CSEEQScripMaster.dat")
            {
                // A missing main master file is not an error: the caller gets 0 and an empty list,
                // so nothing is indexed.
                if (!File.Exists(l_strFileNameWithPath))
                    return 0;

                l_ReadFile = CGetCSEEQScripFromFile.GetObj_CGetCSEEQScripFromFile().l_ReadFileCSEEQ;
                // The shared stream may have been left at any position by an earlier read or an
                // in-place write, so reading has to restart at offset 0.
                l_ReadFile.Seek(0, SeekOrigin.Begin);
                byte[] l_ReadBuffer = new byte[Marshal.SizeOf(typeof(tagInfoFeedCSEEQScripInfo))];
                // Each pass reads one record-sized block. A short final read still goes through,
                // and its tail holds bytes from the previous record; CheckFileSizeIntegrity exists
                // to catch a file whose length is not a whole number of records.
                while (l_ReadFile.Read(l_ReadBuffer, 0, l_ReadBuffer.Length) > 0)
                {
                    l_InfoFeedCSEEQScripInfo = new tagInfoFeedCSEEQScripInfo();
                    l_objCSEEQScripInfo = new CTickerPlantCSEEQScripInfo();
                    // Unmanaged memory is used because PtrToStructure needs a pointer. One block
                    // is allocated per record and freed at the end of the same pass.
                    IntPtr structPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_InfoFeedCSEEQScripInfo));
                    Marshal.Copy(l_ReadBuffer, 0, structPointer, Marshal.SizeOf(l_InfoFeedCSEEQScripInfo));
                    L_TempObject = Marshal.PtrToStructure(structPointer, l_InfoFeedCSEEQScripInfo.GetType());
                    l_InfoFeedCSEEQScripInfo = (tagInfoFeedCSEEQScripInfo)L_TempObject;
                    // DestroyStructure runs before FreeCoTaskMem so that any marshalled
                    // sub-allocations held by the struct are released before the block itself.
                    Marshal.DestroyStructure(structPointer, l_InfoFeedCSEEQScripInfo.GetType());
                    ConvertStructToClassInfo(l_InfoFeedCSEEQScripInfo, l_objCSEEQScripInfo);
                    f_objCSEEQScripMasterList.AddNode(l_objCSEEQScripInfo);
                    Marshal.FreeCoTaskMem(structPointer);
                }
            }
            else
            {
                // For any other file name, a missing file is created empty, so the read below
                // finds no records instead of throwing.
                if (!File.Exists(l_strFileNameWithPath))
                {
                    FileStream file = new FileStream(l_strFileNameWithPath, FileMode.CreateNew);
                    file.Close();
                }
                FileStream l_description = new FileStream(l_strFileNameWithPath, FileMode.Open, FileAccess.Read);
                byte[] l_ReadBuffer1 = new byte[Marshal.SizeOf(typeof(tagInfoFeedCSEEQScripInfo))];

                while (l_description.Read(l_ReadBuffer1, 0, l_ReadBuffer1.Length) > 0)
                {
                    l_InfoFeedCSEEQScripInfo = new tagInfoFeedCSEEQScripInfo();
                    l_objCSEEQScripInfo = new CTickerPlantCSEEQScripInfo();
                    IntPtr structPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_InfoFeedCSEEQScripInfo));
                    Marshal.Copy(l_ReadBuffer1, 0, structPointer, Marshal.SizeOf(l_InfoFeedCSEEQScripInfo));
                    L_TempObject = Marshal.PtrToStructure(structPointer, l_InfoFeedCSEEQScripInfo.GetType());
                    l_InfoFeedCSEEQScripInfo = (tagInfoFeedCSEEQScripInfo)L_TempObject;
                    Marshal.DestroyStructure(structPointer, l_InfoFeedCSEEQScripInfo.GetType());
                    ConvertStructToClassInfo(l_InfoFeedCSEEQScripInfo, l_objCSEEQScripInfo);
                    f_objCSEEQScripMasterList.AddNode(l_objCSEEQScripInfo);
                    Marshal.FreeCoTaskMem(structPointer);
                }
                l_description.Close();
            }
            return 0;
        }

        
        /// <summary>
        /// This method updates the Master CSE EQ File Information. It sets max and minimum last update time value.
        /// It assigns the scrip record number which is found in the master file and modifies in case of complete
        /// download scrip record number should be from 1 discontinues order. In case of complete download in append mode
        /// ie (in case of daily download) acceptable scrip record number range 1-32K and for logical contenous scrip record n
        /// number greater than 32K should be assigned.
        /// </summary>
        /// <param name="f_objCSEEQScripMasterList">Listof scrips to be modified</param>
        /// <param name="f_enumTransferType">Type of transfer complete,incremental or changerecord</param>
        /// <returns>Success or failure</returns>
        public short ModifyTimeParamForDownLoadCSEEQScripMasterFileInfo(CLINKLIST f_objCSEEQScripMasterList, TransferType f_enumTransferType)
        {

            CTickerPlantCSEEQScripInfo l_objTickerPlantCSEEQScripInfo = null;
            int l_nTotalNoOfRecords = f_objCSEEQScripMasterList.GetNoOfNodes();
            for (int n = 0; n < l_nTotalNoOfRecords; n++)
            {
                if (0 == n)
                {
                    l_objTickerPlantCSEEQScripInfo = (CTickerPlantCSEEQScripInfo)f_objCSEEQScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantCSEEQScripInfo = (CTickerPlantCSEEQScripInfo)f_objCSEEQScripMasterList.GetNextNode();
                }
                //getting max and lastupdatetime of records retrived from master file
                if (null != l_objTickerPlantCSEEQScripInfo)
                {
                    //for comparing minimum after getting first record
                    if (n == 0)
                    {
                        // The minimum is seeded from the first record rather than left at 0.
                        // Otherwise an initial value of 0 would always remain the minimum.
                        m_nMinTime = l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLastUpdateTime;
                    }
                    if (TransferType.COMPLETE == f_enumTransferType)
                    {
                        // Under COMPLETE, record numbers become 1, 2, 3 in list order, matching
                        // each record's position in a freshly written file. m_nRecordNo counts up
                        // in step with them.
                        l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nRecordNo = n + 1;

                        m_nRecordNo++;
                    }
                    else if (TransferType.INCREMENTAL == f_enumTransferType)
                    {
                        // Under INCREMENTAL, the record number is reset to 0 and the counter to
                        // -1. It is left to UpdateCSEEQScripDetail, through the ref counter, to
                        // decide the slot.
                        l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;

                    }

                    // The maximum is never reset here, so it keeps growing across calls. The
                    // minimum, by contrast, is re-seeded on each call that has records.
                    if (l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLastUpdateTime;
                    }
                    if (l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLastUpdateTime < m_nMinTime)
                    {
                        m_nMinTime = l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLastUpdateTime;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// This method adds the all modified CSEEQScrips to the Hashtable.
        /// </summary>
        /// <param name="f_objCSEEQScripMasterList">all modified CSEEQScrips security</param>
        /// <returns>0 on success, -1 on failure</returns>
        public short AddInChangeRecordsHash(CLINKLIST f_objCSEEQScripMasterList)
        {

            CTickerPlantCSEEQScripInfo l_objTickerPlantCSEEQScripInfo = null;
            int l_nTotalNoOfRecords = f_objCSEEQScripMasterList.GetNoOfNodes();

            for (int n = 0; n < l_nTotalNoOfRecords; n++)
            {
                if (0 == n)
                {
                    l_objTickerPlantCSEEQScripInfo = (CTickerPlantCSEEQScripInfo)f_objCSEEQScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantCSEEQScripInfo = (CTickerPlantCSEEQScripInfo)f_objCSEEQScripMasterList.GetNextNode();
                }

                // Check if record is valid
                if (l_objTickerPlantCSEEQScripInfo != null)
                {
                    string l_strCSEEQScripKey = "";
                    // This uses the static CreateKey of CCSEEQScripDetail, which also takes the
                    // symbol. The key therefore identifies a single symbol, unlike the instance
                    // CreateKey, and WriteCSEEQScrip passes it back to the detail record to find
                    // the record number.
                    if (-1 == CCSEEQScripDetail.CreateKey(l_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nFTCode, l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSymbol, ref l_strCSEEQScripKey))
                    {
                        CErrorLog.WriteLog("CSEScripInfo.cs", "  AddInChangeRecordsHash()", "CreateKey() Failed.", 10);
                        return -1;
                    }

                    // When a scrip is changed more than once before a write, the first pending
                    // change is kept and later ones are dropped.
                    if (!m_objUpdatedKeyHashTable.Contains(l_strCSEEQScripKey))
                    {
                        m_objUpdatedKeyHashTable.Add(l_strCSEEQScripKey, l_objTickerPlantCSEEQScripInfo);
                    }

                }
            }
            return 0;
        }

        /// <summary>
        /// This method loads the the scrip information data present in the file into member hashtable
        /// </summary>
        /// <param name="f_objCSEEQScripMasterList">Member hastable to be loaded with the scrip information</param>
        /// <param name="f_enumTransferType">Type of transfer complete,incremental or changerecord</param>
        /// <returns>Success or failure</returns>
        public short LoadCSEEQScripMasterFileInfo(CLINKLIST f_objCSEEQScripMasterList, TransferType f_enumTransferType)
        {
            CTickerPlantCSEEQScripInfo l_objTickerPlantCSEEQScripInfo = null;
            int l_nTotalNoOfRecords = f_objCSEEQScripMasterList.GetNoOfNodes();
            //In case of complete transfer since Fresh masterfile will be generated
            if (TransferType.COMPLETE == f_enumTransferType)
            {
                // A complete transfer renumbers from scratch, so the running counter starts at 0
                // before the loop increments it once per record.
                m_nRecordNo = 0;
            }

            for (int n = 0; n < l_nTotalNoOfRecords; n++)
            {
                if (0 == n)
                {
                    l_objTickerPlantCSEEQScripInfo = (CTickerPlantCSEEQScripInfo)f_objCSEEQScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantCSEEQScripInfo = (CTickerPlantCSEEQScripInfo)f_objCSEEQScripMasterList.GetNextNode();
                }

                if (null != l_objTickerPlantCSEEQScripInfo)
                {
                    //for comparing minimum after getting first record
                    if (n == 0)
                    {
                        // The minimum is re-seeded from the first record of this batch, so after a
                        // load it reflects only this batch and not earlier loads.
                        m_nMinTime = l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLastUpdateTime;
                    }
                    if (TransferType.COMPLETE == f_enumTransferType)
                    {
                        l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nRecordNo = n + 1;

                        m_nRecordNo++;
                    }
                        //for reducing transfer of scrip details record numbers are reinitialised
                    else if (TransferType.INCREMENTAL == f_enumTransferType)
                    {
                        l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;

                    }


                    // Processing stops at the first record that fails, leaving the records before
                    // it in the hashtables.
                    if (-1 == UpdateCSEEQScripInfo(l_objTickerPlantCSEEQScripInfo))
                    {
                        CErrorLog.WriteLog("CSEScripInfo.cs", " LoadCSEEQScripMasterFileInfo()", " UpdateCSEEQScripInfo() Failed.");
                        return -1;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// This method gets the individual scrip information and updates the Hashtable
        /// </summary>
        /// <param name="l_objTickerPlantCSEEQScripInfo">individual scrip having the detailed information</param>
        /// <returns>success or failure</returns>
        private Int16 UpdateCSEEQScripInfo(CTickerPlantCSEEQScripInfo l_objTickerPlantCSEEQScripInfo)
        {

            if (-1 == AddOrUpdateCSEEQScripDetail(l_objTickerPlantCSEEQScripInfo))
            {
                CErrorLog.WriteLog("CSEScripInfo.cs", " UpdateCSEEQScripInfo()", " AddOrUpdateCSEEQScripDetail() Failed.");
                return -1;
            }
            if (-1 == AddOrUpdateCSEEQSymbol(l_objTickerPlantCSEEQScripInfo))
            {
                CErrorLog.WriteLog("CSEScripInfo.cs", " UpdateCSEEQScripInfo()", " AddOrUpdateCSESymbolDetail() Failed.");
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This method does the updation of individal scrip details into the Hashtable
        /// </summary>
        /// <param name="f_objTickerPlantCSEEQScripInfo">individual scrip having the detailed information</param>
        /// <returns>success or failure</returns>
        private Int16 AddOrUpdateCSEEQScripDetail(CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo)
        {
            string l_strCSEEQScripKey = "";
            CCSEEQScripDetail l_objCSEEQScripDetail;

            //getting max and lastupdatetime of records retrived from master file
            if (f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                m_nMaxLastUpdatetime = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLastUpdateTime;
            }

            if (f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                m_nMinTime = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLastUpdateTime;
            }

            //Create the Key
            if (-1 == CreateKey(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nFTCode, ref l_strCSEEQScripKey))
            {
                CErrorLog.WriteLog("CSEScripInfo.cs", " AddOrUpdateCSEEQScripDetail()", " CreateKey() Failed.");
                return -1;
            }

            //Check if the Scrip Record is already available
            if (1 == IsKeyExist(l_strCSEEQScripKey))
            {
                l_objCSEEQScripDetail = (CCSEEQScripDetail)m_objCSEEQScripInfoHashtable[l_strCSEEQScripKey];
                if (null != l_objCSEEQScripDetail)
                {
                    // Existing and new entries both go through UpdateCSEEQScripDetail with the
                    // shared record counter, so record numbering is decided there for both cases.
                    l_objCSEEQScripDetail.UpdateCSEEQScripDetail(f_objTickerPlantCSEEQScripInfo, ref m_nRecordNo);
                }
            }
            else
            {
                l_objCSEEQScripDetail = new CCSEEQScripDetail();
                if (null != l_objCSEEQScripDetail)
                {
                    l_objCSEEQScripDetail.UpdateCSEEQScripDetail(f_objTickerPlantCSEEQScripInfo, ref m_nRecordNo);
                    //Add the Key and value of Security Structure to HashTable
                    m_objCSEEQScripInfoHashtable.Add(l_strCSEEQScripKey, l_objCSEEQScripDetail);
                }
            }

            return 0;

        }

        /// <summary>
        /// This method does the updation of individal scrip ifo structure into the EQ Share Quote Hashtable
        /// </summary>
        /// <param name="f_objTickerPlantCSEEQScripInfo">individual scrip having the detailed information</param>
        /// <returns>0 success,-1 Failure</returns>
        private Int16 AddOrUpdateCSEEQSymbol(CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo)
        {
            string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSymbol);
            string l_strShortSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btShortSymbol);
            int l_nFTCode = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nFTCode;

            //Update the Hashtable Member variable with Short Symbol as Key and FTCode as data
            if (0 == IsShortSymbolKeyExist(l_strShortSymbol))
            {
                m_objCSEEQShortSymbolandFTCodeHashTable.Add(l_strShortSymbol, l_nFTCode);
            }

            if (!m_objCSEEQShortSymbolAndSymbolHashTable.Contains(l_strShortSymbol))
            {
                ArrayList l_strSymbolAL = new ArrayList();
                l_strSymbolAL.Add(l_strSymbol);
                m_objCSEEQShortSymbolAndSymbolHashTable.Add(l_strShortSymbol, l_strSymbolAL);
            }
            else
            {
                ArrayList l_SymbolArraylist = (ArrayList)m_objCSEEQShortSymbolAndSymbolHashTable[l_strShortSymbol];
                // Symbol lists under a short symbol or issue type hold no duplicates. Records that
                // repeat a symbol add nothing.
                if (!l_SymbolArraylist.Contains(l_strSymbol))
                {
                    l_SymbolArraylist.Add(l_strSymbol);
                    m_objCSEEQShortSymbolAndSymbolHashTable[l_strShortSymbol] = l_SymbolArraylist;
                }
            }



            //Update the Hashtable Member variable with IssueType as Key and Symbol as value.
            string l_strIssueType = "";
            // An empty issue-type description still becomes a key, namely the empty string.
            l_strIssueType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btIssueTypeDescription);

            //Update issueTypeHashTable
            if (false == m_objIssueTypeHashTable.Contains(l_strIssueType))
            {
                m_objIssueTypeHashTable.Add(l_strIssueType, l_strIssueType);
            }

            //Update IssuetypeAndSymbol hashtable
            if (!m_objIssueTypeAndSymbolHashTable.Contains(l_strIssueType))
            {
                ArrayList l_strSymbolArrayList = new ArrayList();
                l_strSymbolArrayList.Add(l_strSymbol);
                m_objIssueTypeAndSymbolHashTable.Add(l_strIssueType, l_strSymbolArrayList);
            }
            else
            {
                ArrayList l_SymbolArrayList = (ArrayList)m_objIssueTypeAndSymbolHashTable[l_strIssueType];
                if (!l_SymbolArrayList.Contains(l_strSymbol))
                {
                    l_SymbolArrayList.Add(l_strSymbol);
                    m_objIssueTypeAndSymbolHashTable[l_strIssueType] = (object)l_SymbolArrayList;
                }
            }

            return 0;
        }

        /// <summary>
        /// This function creates the Key value from  input values.
        /// </summary>
        /// <param name="f_nSegmentId">in variable segment id</param>
        /// <param name="f_nInstrumentType">in variable instrument type</param>
        /// <param name="f_nFTCode">in variable FT Code</param>
        /// <param name="f_strCSEEQScripKey">out variable - Key Generated</param>
        /// <returns>returns 0 on success</returns>
        public Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, ref string f_strCSEEQScripKey)
        {
            // Produces "segment|instrument|FTCode". For example, 59, 1 and 1234 give "59|1|1234".
            // It never fails, so the -1 checks made by callers never fire.
            f_strCSEEQScripKey = (f_nSegmentId.ToString()).ToString() + '|' + (f_nInstrumentType.ToString()).ToString() + '|' + (f_nFTCode.ToString()).ToString();
            return 0;
        }

        /// <summary>
        /// This method checks if the key generated already exists in the Hashtable
        /// </summary>
        /// <param name="f_strCSEEQScripKey">Key </param>
        /// <returns>Success or Failure</returns>
        private Int16 IsKeyExist(string f_strCSEEQScripKey)
        {
            if (false == m_objCSEEQScripInfoHashtable.ContainsKey(f_strCSEEQScripKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// This method checks if the short symbol already exists in the Hashtable
        /// </summary>
        /// <param name="f_strShortSymbol">Short Symbol</param>
        /// <returns>Success or Failure</returns>
        private Int16 IsShortSymbolKeyExist(string f_strShortSymbol)
        {
            if (false == m_objCSEEQShortSymbolandFTCodeHashTable.ContainsKey(f_strShortSymbol))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// gets the list of scrips of particular portfolio and add to linkedlist
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">portfolio information, code symbol is a part of the structure</param>
        /// <param name="f_objLinkListCSEEQScripMaster">o/p linked list to be returned with the various scrips</param>
        /// <returns>0 on success, -1 on failure</returns>
        public Int16 GetCSEEQScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCSEEQScripMaster)
        {
            //Initialise HashtableEnumerator 
            IDictionaryEnumerator l_objCSEEQScripEnumerator = m_objCSEEQScripInfoHashtable.GetEnumerator();
            IDictionaryEnumerator l_objCSEEQShortSymFTCodeEnumerator = m_objCSEEQShortSymbolandFTCodeHashTable.GetEnumerator();
            Hashtable l_objSymbolandFTCodeEnumerator = new Hashtable();
            Hashtable l_objCSEEQScripInfo = new Hashtable();

            CLINKLIST l_objTempCSELinkList = new CLINKLIST();

            //Structure 
            CTickerPlantCSEEQScripInfo l_objTickerPlantCSEEQScripInfo;

            String l_strPortFolioCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strSortSymbol = "";
            string l_strTempSymbol = "";
            int l_nFTCode = 0;

            // Retrieves all the Symbols from the Portfolio
            while (l_objCSEEQShortSymFTCodeEnumerator.MoveNext())
            {
                l_strTempSymbol = (string)l_objCSEEQShortSymFTCodeEnumerator.Key;
                //check if the symbols matches the symbol present in the portfolio file
                if (true == l_strTempSymbol.StartsWith(l_strPortFolioCodeSymbol))
                {
                    l_nFTCode = (int)l_objCSEEQShortSymFTCodeEnumerator.Value;
                    if (false == l_objSymbolandFTCodeEnumerator.Contains(l_nFTCode.ToString()))
                    {
                        l_objSymbolandFTCodeEnumerator.Add(l_nFTCode.ToString(), l_nFTCode);
                    }


                }
            }

            // No matching short symbol means the output list is left unchanged and success is
            // reported.
            if (0 == l_objSymbolandFTCodeEnumerator.Count)
            {
                return 0;
            }

            IDictionaryEnumerator l_objTempEnumerator = l_objSymbolandFTCodeEnumerator.GetEnumerator();
            while (l_objTempEnumerator.MoveNext())
            {
                int l_nFTCodeAndScripGroup = (int)l_objTempEnumerator.Value;
                String l_strCSEEQScripKey = "";
                // Lookups fix segment 59 and instrument type 1, so only scrips stored under that
                // pair are found here.
                if (-1 == CreateKey(59, 1, l_nFTCodeAndScripGroup, ref l_strCSEEQScripKey))
                {
                    continue;
                }
                CCSEEQScripDetail l_objCSEEQScripDetail = new CCSEEQScripDetail();
                // For a key that is not in the table, the freshly created empty detail is used and
                // adds no records.
                if (1 == IsKeyExist(l_strCSEEQScripKey))
                {
                    l_objCSEEQScripDetail = (CCSEEQScripDetail)m_objCSEEQScripInfoHashtable[l_strCSEEQScripKey];
                }
                   CLINKLIST l_objCSEEQScripDetaillist = new CLINKLIST();

                l_objCSEEQScripDetail.GetCSEEQDetailRecords(l_objCSEEQScripDetaillist);
                for (int k = 0; k < l_objCSEEQScripDetaillist.GetNoOfNodes(); k++)
                {
                    l_objTickerPlantCSEEQScripInfo = new CTickerPlantCSEEQScripInfo();
                    l_objTickerPlantCSEEQScripInfo = (CTickerPlantCSEEQScripInfo)l_objCSEEQScripDetaillist.GetNode(k);

                    l_strSortSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btShortSymbol);
                    // The FT-code map keeps only one short symbol per code, so each record is
                    // tested again against the prefix. A non-zero portfolio FT code narrows the
                    // match further to that code.
                    if (true == l_strSortSymbol.StartsWith(l_strPortFolioCodeSymbol))
                    {
                        if (f_objTickerPlantPortFolioInfo.m_nFTCode != 0)
                        {
                            if (f_objTickerPlantPortFolioInfo.m_nFTCode == l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nFTCode)
                            {
                                f_objLinkListCSEEQScripMaster.AddNode(l_objTickerPlantCSEEQScripInfo);
                            }
                        }
                        else
                        {
                            f_objLinkListCSEEQScripMaster.AddNode(l_objTickerPlantCSEEQScripInfo);
                        }
                    }
                }
            }


            return 0;
        }

        /// <summary>
        /// gets the list of scrips of particular portfolio and add to linkedlist
        /// </summary>
        /// <param name="f_nFTCode">sorting parametes</param>
        /// <param name="f_btSymbol">sorting parametes</param>
        /// <param name="f_nExistStatus">sorting parametes</param>
        ///  <param name="f_objTickerPlantCSEEQScripInfo">o/p linked list to be returned with the various scrips</param>
        /// <returns>0 on success, -1 on failure</returns>
        public Int16 GetCSEEQScripInfo(Int32 f_nFTCode, byte[] f_btSymbol, ref Int16 f_nExistStatus, CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo)
        {
            f_nExistStatus = 0;
            string l_strCSEEQScripKey = "";
            CCSEEQScripDetail l_objCSEEQScripDetail = new CCSEEQScripDetail();

            // Create the Key for the Hashtable
            if (-1 == CreateKey(59, 1, f_nFTCode, ref l_strCSEEQScripKey))
            {
                CErrorLog.WriteLog("CSEScripInfo.cs", " GetCSEEQScripInfo()", "  CreateKey() Failed.");
                return -1;
            }

            if (1 == IsKeyExist(l_strCSEEQScripKey))
            {
                l_objCSEEQScripDetail = (CCSEEQScripDetail)m_objCSEEQScripInfoHashtable[l_strCSEEQScripKey];
                if (null != l_objCSEEQScripDetail)
                {
                    if (-1 == l_objCSEEQScripDetail.GetCSEEQScripDetail(f_nFTCode, f_btSymbol, f_objTickerPlantCSEEQScripInfo))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// gets scrip from hash table using symbol
        /// </summary>
        /// <param name="f_nFTCode">sorting parametes</param>
        /// <param name="f_btSymbol">sorting parametes</param>
        /// <param name="f_nExistStatus">sorting parametes</param>
        /// <param name="f_objTickerPlantCSEEQScripInfo">o/p linked list to be returned with the various scrips</param>
        /// <returns>0 on success, -1 on failure</returns>
        public Int16 GetCSEEQScrip(Int32 f_nFTCode, byte[] f_btSymbol, ref Int16 f_nExistStatus, CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo)
        {
            f_nExistStatus = 0;
            String l_strCSEEQScripKey = "";
            CCSEEQScripDetail l_objCSEEQScripDetail = new CCSEEQScripDetail();
            // An FT code of 0 is rejected before any lookup is made.
            if (0 == f_nFTCode)
            {
                CErrorLog.WriteLog("CSEScripInfo.cs", " GetCSEEQScrip()", " GetCSEEQScrip() Failed.");
                return -1;
            }
            // Create the Key for the Hashtable
            if (-1 == CreateKey(59, 1, f_nFTCode, ref l_strCSEEQScripKey))
            {
                CErrorLog.WriteLog("CSEScripInfo.cs", " GetCSEEQScrip()", "CreateKey() Failed.");
                return -1;
            }

            if (1 == IsKeyExist(l_strCSEEQScripKey))
            {
                l_objCSEEQScripDetail = (CCSEEQScripDetail)m_objCSEEQScripInfoHashtable[l_strCSEEQScripKey];
                if (null != l_objCSEEQScripDetail)
                {
                    if (-1 == l_objCSEEQScripDetail.GetCSEEQScripDetail(f_nFTCode, f_btSymbol, f_objTickerPlantCSEEQScripInfo))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// gets all the issue types from the scrip master
        /// </summary>
        /// <param name="f_objArrayListIssueType">Issue Type</param>
        /// <returns>0 on success</returns>
        public Int16 GetCSEEQIssueType(ref ArrayList f_objArrayListIssueType)
        {
            ICollection myKeys = m_objIssueTypeHashTable.Keys;
            // Issue types come from hashtable keys, which have no order, so they are sorted before
            // being returned.
            f_objArrayListIssueType.AddRange(myKeys);
            f_objArrayListIssueType.Sort();
            return 0;
        }

        /// <summary>
        /// returns symbols based on the index type
        /// </summary>
        /// <param name="f_strIssueType">Issue Type</param>
        /// <param name="f_strSymbolArraylist">Symbol retrived for the issue type</param>
        /// <returns></returns>
        public Int16 GetCSESymbolforQuickWatch(string f_strIssueType, ref ArrayList f_strSymbolArraylist)
        {
            ICollection myKeys = (ICollection)m_objIssueTypeAndSymbolHashTable[f_strIssueType];
            // An unknown issue type adds nothing and still returns 0.
            if (null != myKeys)
            {
                f_strSymbolArraylist.AddRange(myKeys);
            }
            return 0;
        }

        /// <summary>
        ///  returns CSEQuoteScrip Strucutre based on Symbol
        /// </summary>
        /// <param name="f_strSymbol">Required Symbol</param>
        /// <param name="f_objTickerPlantCSEEQScripInfo">o/p record structure</param>
        /// <returns>0 on success and -1 on failure</returns>
        public Int16 GetCSEEQScripForQuickWatch(string f_strSymbol, CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo)
        {
            String l_strCSEEQScripKey = "";
            CCSEEQScripDetail l_objCSEEQScripDetail;

            IDictionaryEnumerator myEnumerator = m_objCSEEQScripInfoHashtable.GetEnumerator();

            while (myEnumerator.MoveNext())
            {
                l_strCSEEQScripKey = (string)myEnumerator.Key;
                string[] l_strTempParst = l_strCSEEQScripKey.Split('|');
                // The third key part is the FT code, as built by CreateKey.
                Int32 l_nTempCode = Convert.ToInt32(l_strTempParst[2]);
                l_objCSEEQScripDetail = (CCSEEQScripDetail)myEnumerator.Value;
                if (-1 == l_objCSEEQScripDetail.GetCSEEQScripDetail(l_nTempCode, Encoding.ASCII.GetBytes(f_strSymbol), f_objTickerPlantCSEEQScripInfo))
                {
                    continue;
                }

                // The search stops at the first entry whose detail holds the symbol.
                return 0;
            }
            return -1;
        }

        /// <summary>
        ///  returns GetQuoteScripDataInfo Structure based on token and symbol
        /// </summary>
        /// <param name="f_nFTCode">Required Token</param>
        /// <param name="f_strSymbol">Required Symbol</param>
        /// <param name="f_objGetQuoteScripDataInfo">o/p GetQuoteScripDataInfo structure</param>
        /// <returns></returns>
        public Int16 GetCSEEQGetQuoteScripDataInfo(Int32 f_nFTCode, string f_strSymbol, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            IDictionaryEnumerator myEnumerator = m_objCSEEQScripInfoHashtable.GetEnumerator();
            CLINKLIST l_objTempEQScripDetaillist = new CLINKLIST();
            CTickerPlantCSEEQScripInfo l_objTempEQScripDetail;
            ArrayList l_strTempSymbolList = new ArrayList();
            String l_strSymbol = "";
            while (myEnumerator.MoveNext())
            {
                CCSEEQScripDetail l_objCSEEQScripDetail = (CCSEEQScripDetail)myEnumerator.Value;
                l_objTempEQScripDetaillist = new CLINKLIST();
                l_objCSEEQScripDetail.GetCSEEQDetailRecords(l_objTempEQScripDetaillist);
                for (int k = 0; k < l_objTempEQScripDetaillist.GetNoOfNodes(); k++)
                {
                    l_objTempEQScripDetail = new CTickerPlantCSEEQScripInfo();
                    l_objTempEQScripDetail = (CTickerPlantCSEEQScripInfo)l_objTempEQScripDetaillist.GetNode(k);
                    if (null != l_objTempEQScripDetail)
                    {
                        l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTempEQScripDetail.m_objTickerPlantCSEScripDetail.m_btSymbol);
                        // A match needs both the FT code and the trimmed symbol. The break ends
                        // only the inner loop, so the scan goes on through the remaining hashtable
                        // entries.
                        if ((f_nFTCode == l_objTempEQScripDetail.m_objTickerPlantCSEScripDetail.m_nFTCode) && (l_strSymbol == f_strSymbol))
                        {
                            f_objGetQuoteScripDataInfo.m_nTickSize = l_objTempEQScripDetail.m_objTickerPlantCSEScripDetail.m_nPriceTicks;
                            // The issued price goes into the issued capital field, copied as it
                            // stands.
                            f_objGetQuoteScripDataInfo.m_nIssuedCapital = l_objTempEQScripDetail.m_objTickerPlantCSEScripDetail.m_nIssuedPrice;
                            break;

                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// this function cheks if the file size is proper and there are no junk data
        /// </summary>
        /// <param name="f_nFileSize">input file size</param>
        /// <returns>0 on success and -1 on failure</returns>
        public Int16 CheckFileSizeIntegrity(Int64 f_nFileSize)
        {
            // A valid file length is a whole multiple of the record size. For example, with a
            // 600-byte record, 1800 bytes passes as three records and 1801 bytes fails.
            if ((f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedCSEEQScripInfo))) == (Int64)0)
            {
                return 0;
            }
            else
                return -1;
        }
        /// <summary>
        /// writes the scrip information to the EQScripMaster file
        /// </summary>
        /// <returns>0 on success and -1 on failure</returns>
        public Int16 WriteCSEEQScrip()
        {
            try
            {
                // The write reuses the shared stream that GetCSEEQScripMasterFileInfo reads from,
                // so a write moves the position that a later read would start from. The read path
                // seeks to the start first for this reason.
                FileStream l_ReadFile = CGetCSEEQScripFromFile.GetObj_CGetCSEEQScripFromFile().l_ReadFileCSEEQ;
                IDictionaryEnumerator myEnumerator = m_objUpdatedKeyHashTable.GetEnumerator();
                while (myEnumerator.MoveNext())
                {
                    string l_strTempKey = myEnumerator.Key.ToString();
                    string l_strCSEEQScripKeyHashKey = "";

                    CTickerPlantCSEEQScripInfo l_objTickerPlantCSEEQScripInfo = new CTickerPlantCSEEQScripInfo();
                    l_objTickerPlantCSEEQScripInfo = (CTickerPlantCSEEQScripInfo)myEnumerator.Value;
                    //Get the EQ Scrip Key
                    if (-1 == CreateKey(l_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nFTCode, ref l_strCSEEQScripKeyHashKey))
                    {
                        CErrorLog.WriteLog("CSEScripInfo.cs", "  WriteCSEEQScrip()", "CreateKey() Failed.", 10);
                        return -1;
                    }

                    if (true == m_objCSEEQScripInfoHashtable.ContainsKey(l_strCSEEQScripKeyHashKey))
                    {
                        //Get the detail Scrip Record
                        CCSEEQScripDetail l_objCSEEQScripDetail = (CCSEEQScripDetail)m_objCSEEQScripInfoHashtable[l_strCSEEQScripKeyHashKey];
                        int l_nRecordNumber = 0;

                        // A key that the detail record cannot resolve is skipped rather than
                        // failing the whole write, so other pending changes still reach the file.
                        if (-1 == l_objCSEEQScripDetail.GetCSEEQScripDetail(l_strTempKey, ref l_nRecordNumber))
                        {
                            continue;
                        }
                        // Assign the Record No. Assigned in Hashtable
                        if (l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nRecordNo != l_nRecordNumber)
                        {
                            l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nRecordNo = l_nRecordNumber;
                        }
                        tagInfoFeedCSEEQScripInfo l_stInfoFeedCSEEQScripInfo = new tagInfoFeedCSEEQScripInfo();
                        //Update the scrip record in master file
                        ConvertClassToStructInfo(l_objTickerPlantCSEEQScripInfo, ref l_stInfoFeedCSEEQScripInfo);
                        Int32 l_nScripStructSize = Marshal.SizeOf(l_stInfoFeedCSEEQScripInfo);
                        Byte[] l_ReadBuffer = new Byte[l_nScripStructSize];
                        IntPtr l_Ptr = Marshal.AllocCoTaskMem(l_ReadBuffer.Length);
                        Marshal.StructureToPtr(l_stInfoFeedCSEEQScripInfo, l_Ptr, true);
                        Marshal.Copy(l_Ptr, l_ReadBuffer, 0, l_ReadBuffer.Length);
                        Marshal.FreeCoTaskMem(l_Ptr);
                        // Records are fixed-size and the record number is 1-based, so record 1
                        // starts at offset 0 and record 3 starts at 2 * struct size. A record
                        // number of 0, as set for incremental loads, gives a negative offset, and
                        // Seek throws on it; the catch below turns that into -1.
                        l_ReadFile.Seek((l_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nRecordNo - 1) * l_nScripStructSize, SeekOrigin.Begin);
                        l_ReadFile.Write(l_ReadBuffer, 0, l_nScripStructSize);
                    }
                    else
                    {
                        CErrorLog.WriteLog("CSEScripInfo.cs", "  WriteCSEEQScrip()", "Key does not exist in Hash", 10);
                        return -1;
                    }

                }

                //Clear the Hash Table
                m_objUpdatedKeyHashTable.Clear();
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// This method retrieve the max last update time in the CSE EQ Scrip Detail
        /// </summary>
        /// <returns>The max last updatetime</returns>
        public int GetMaxLastUpdateTime()
        {
            return m_nMaxLastUpdatetime;
        }

        /// <summary>
        /// Converts the Class CTickerPlantCSEEQScripInfo to Struct tagInfoFeedCSEEQScripInfo
        /// </summary>
        /// <param name="f_objTickerPlantCSEEQScripInfo">Gives input CTickerPlantCSEEQScripInfo Object</param>
        /// <param name="f_stInfoFeedCSEEQScripInfo">Returns the modified TagInfo Structure</param>
        /// <returns>returns 0</returns>
        private Int16 ConvertClassToStructInfo(CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo, ref tagInfoFeedCSEEQScripInfo f_stInfoFeedCSEEQScripInfo)
        {
            f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // Every byte array in the struct is allocated at its marshalled length before copying,
            // so that StructureToPtr sees arrays of the declared size.
            f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgVersion = new Byte[12];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            f_stInfoFeedCSEEQScripInfo.ScripDetail.AcceptRate = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nAcceptRate;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.ForeignPercent = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nForeignPercent;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.FTCode = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nFTCode;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.HighPx = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nHighPx;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.IssueDate = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nIssueDate;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.IssuedPrice = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nIssuedPrice;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.IssuedQty = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nIssuedQty;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLastUpdateTime;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.ListingDate = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nListingDate;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.LowPx = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLowPx;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.ParValue = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nParValue;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.PriceTicks = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nPriceTicks;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.SectorID = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nSectorID;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.SecurityStatus = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nSecurityStatus;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.XC = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nXC;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.XD = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nXD;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.XR = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nXR;

            f_stInfoFeedCSEEQScripInfo.ScripDetail.Symbol = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSymbol, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.Symbol, 0, 26);
            f_stInfoFeedCSEEQScripInfo.ScripDetail.DisplaySymbol = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.DisplaySymbol, 0, 26);
            f_stInfoFeedCSEEQScripInfo.ScripDetail.ISIN = new Byte[51];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btISIN, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.ISIN, 0, 51);
            f_stInfoFeedCSEEQScripInfo.ScripDetail.Remarks = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btRemarks, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.Remarks, 0, 26);
            f_stInfoFeedCSEEQScripInfo.ScripDetail.Issuer = new Byte[51];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btIssuer, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.Issuer, 0, 51);
            f_stInfoFeedCSEEQScripInfo.ScripDetail.IssueType = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btIssueType;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.IssueTypeDescription = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btIssueTypeDescription, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.IssueTypeDescription, 0, 26);
            f_stInfoFeedCSEEQScripInfo.ScripDetail.SecurityCode = new Byte[11];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSecurityCode, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.SecurityCode, 0, 11);
            f_stInfoFeedCSEEQScripInfo.ScripDetail.ShortSymbol = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btShortSymbol, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.ShortSymbol, 0, 26);
            f_stInfoFeedCSEEQScripInfo.ScripDetail.SubType = new Byte[11];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSubType, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.SubType, 0, 11);
            f_stInfoFeedCSEEQScripInfo.ScripDetail.Symbol = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSymbol, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.Symbol, 0, 26);
            f_stInfoFeedCSEEQScripInfo.ScripDetail.SymbolDescription = new Byte[101];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSymbolDescription, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.SymbolDescription, 0, 101);
            f_stInfoFeedCSEEQScripInfo.ScripDetail.UniqueSymbol = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.UniqueSymbol, 0, 26);
            return 0;
        }

        /*********************Dual Server Implementation - Start*******************/
        /// <summary>
        /// This function is for Initialisation of scrip Hashtable 
        /// </summary>
        /// <param name="f_strFileName">CSE Scrip Master File</param>
        /// <returns>0 on Success -1 on Failure</returns>
        public Int16 InitializeCSEEQScripMasterFTPFileInfo(string f_strFileName)
        {
            //Initialise LinkList
            CLINKLIST l_objCSEEQScripMasterList = new CLINKLIST();

            // load the scrip master to Linked list from the master file itself
            if (-1 == GetCSEEQScripMasterFileInfo(f_strFileName, l_objCSEEQScripMasterList))
            {
                CErrorLog.WriteLog("CSEScripInfo.cs", " InitializeCSEEQScripMasterFTPFileInfo()", " GetCSEEQScripMasterFileInfo() Failed.");
                return -1;
            }

            //Add linked list to a DataMember Linked list.
            m_objLinkListForTempEQRecords.CopyList(l_objCSEEQScripMasterList);

            //Recalculate update times and record numbers in the Linked List
            if (-1 == ModifyTimeParamForDownLoadCSEEQScripMasterFileInfo(l_objCSEEQScripMasterList, TransferType.INCREMENTAL))
            {
                CErrorLog.WriteLog("CSEScripInfo.cs", " InitializeCSEEQScripMasterFTPFileInfo()", " ModifyTimeParamForDownLoadCSEEQScripMasterFileInfo() Failed.");
                return -1;
            }

            //Delete Linked List Records
            l_objCSEEQScripMasterList.DeleteAllNodes();
            return 0;
        }
        /*********************Dual Server Implementation - End*******************/



    }
}
