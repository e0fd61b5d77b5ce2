using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// MCXSE equity index master: the records of the index master file
    /// (tagInfoFeedMCXSEEQIndexMasterInfo one after another, in MarketViewTerminalMasters like the
    /// scrip masters), kept by segment|instrument type|FT code for the symbol search and look-ups.
    /// Every method returns 0 on success and -1 on failure.
    /// </summary>
    internal class CMCXSE_EQIndexMasterInfo
    {
        private Hashtable m_objMCXSEEQIndexHashtable = new Hashtable();
        private int m_nMaxLastUpdateTime = 0;

        public int GetMaxLastUpdateTime()
        {
            return m_nMaxLastUpdateTime;
        }

        /// <summary>
        /// Loads every whole record of the index master file; a missing file is created empty.
        /// </summary>
        public short InitializeMCXSEEQIndexMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            FileStream objFileStream = null;
            try
            {
                string strMasterPath = "MarketViewTerminalMasters";
                if (!Directory.Exists(strMasterPath))
                {
                    Directory.CreateDirectory(strMasterPath);
                }
                string strFilePath = strMasterPath + @"\" + f_strFileName;
                if (!File.Exists(strFilePath))
                {
                    objFileStream = new FileStream(strFilePath, FileMode.CreateNew);
                    objFileStream.Close();
                }
                objFileStream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
                int nRecordSize = Marshal.SizeOf(typeof(tagInfoFeedMCXSEEQIndexMasterInfo));
                byte[] btRecord = new byte[nRecordSize];
                while (objFileStream.Read(btRecord, 0, nRecordSize) == nRecordSize)
                {
                    IntPtr ptrRecord = Marshal.AllocCoTaskMem(nRecordSize);
                    Marshal.Copy(btRecord, 0, ptrRecord, nRecordSize);
                    tagInfoFeedMCXSEEQIndexMasterInfo stIndexMasterInfo = (tagInfoFeedMCXSEEQIndexMasterInfo)Marshal.PtrToStructure(ptrRecord, typeof(tagInfoFeedMCXSEEQIndexMasterInfo));
                    Marshal.FreeCoTaskMem(ptrRecord);

                    CTickerPlantMCXSEEQIndexMasterInfo objIndexMasterInfo = new CTickerPlantMCXSEEQIndexMasterInfo();
                    objIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = stIndexMasterInfo.InfoFeedMsgHeader.SegmentId;
                    objIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = stIndexMasterInfo.InfoFeedMsgHeader.InstrumentType;
                    objIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode = stIndexMasterInfo.InfoFeedMsgHeader.MsgCode;
                    objIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = stIndexMasterInfo.InfoFeedMsgHeader.MsgCategory;
                    objIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = stIndexMasterInfo.InfoFeedMsgHeader.MsgTimeStamp;
                    objIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength = stIndexMasterInfo.InfoFeedMsgHeader.MsgLength;
                    objIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode = stIndexMasterInfo.IndexMasterRecord.FTCode;
                    Buffer.BlockCopy(stIndexMasterInfo.IndexMasterRecord.IndexName, 0, objIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName, 0, 13);
                    objIndexMasterInfo.m_objIndexMasterRecord.m_nLastUpdateTime = stIndexMasterInfo.IndexMasterRecord.LastUpdateTime;

                    if (stIndexMasterInfo.IndexMasterRecord.LastUpdateTime > m_nMaxLastUpdateTime)
                    {
                        m_nMaxLastUpdateTime = stIndexMasterInfo.IndexMasterRecord.LastUpdateTime;
                    }
                    m_objMCXSEEQIndexHashtable[CreateKey(stIndexMasterInfo.InfoFeedMsgHeader.SegmentId, stIndexMasterInfo.InfoFeedMsgHeader.InstrumentType, stIndexMasterInfo.IndexMasterRecord.FTCode)] = objIndexMasterInfo;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("MCXSE_EQIndexMasterInfo.cs", "InitializeMCXSEEQIndexMasterFileInfoForSymbolSearch()", "Failed. Exception : " + ex.Message, (short)10);
                return -1;
            }
            finally
            {
                if (objFileStream != null)
                {
                    objFileStream.Close();
                }
            }
            return 0;
        }

        public short GetMCXSEEQIndexNames(ArrayList f_ArrayListMCXSEIndexMaster)
        {
            foreach (CTickerPlantMCXSEEQIndexMasterInfo objIndexMasterInfo in m_objMCXSEEQIndexHashtable.Values)
            {
                string strIndexName = CCommonFunctions.RemoveTrailingNullChar(objIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName);
                if ("" != strIndexName)
                {
                    f_ArrayListMCXSEIndexMaster.Add(strIndexName);
                }
            }
            return 0;
        }

        public short GetMCXSEEQIndexDataSet(ref DataSet f_DataSetMCXSEIndexMaster)
        {
            DataTable objDataTable = new DataTable("MCXSEEQIndexMaster");
            objDataTable.Columns.Add("FTCode");
            objDataTable.Columns.Add("IndexName");
            foreach (CTickerPlantMCXSEEQIndexMasterInfo objIndexMasterInfo in m_objMCXSEEQIndexHashtable.Values)
            {
                objDataTable.Rows.Add(objIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode, CCommonFunctions.RemoveTrailingNullChar(objIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName));
            }
            f_DataSetMCXSEIndexMaster.Tables.Add(objDataTable);
            return 0;
        }

        /// <summary>
        /// Copies the record whose index name is the symbol; -1 when none is.
        /// </summary>
        public short GetMCXSEIndexMasterRecord(string f_strSymbol, ref CTickerPlantMCXSEEQIndexMasterInfo f_objTickerPlantMCXSEEQIndexMasterInfo)
        {
            foreach (CTickerPlantMCXSEEQIndexMasterInfo objIndexMasterInfo in m_objMCXSEEQIndexHashtable.Values)
            {
                if (f_strSymbol == CCommonFunctions.RemoveTrailingNullChar(objIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName))
                {
                    f_objTickerPlantMCXSEEQIndexMasterInfo.CopyFrom(objIndexMasterInfo);
                    return 0;
                }
            }
            return -1;
        }

        public short GetMCXSEIndexMasterRecord(int f_nSegmentId, int f_nInstrumenttype, int f_nFTCode, ref CTickerPlantMCXSEEQIndexMasterInfo f_objTickerPlantMCXSEEQIndexMasterInfo)
        {
            CTickerPlantMCXSEEQIndexMasterInfo objIndexMasterInfo = (CTickerPlantMCXSEEQIndexMasterInfo)m_objMCXSEEQIndexHashtable[CreateKey(f_nSegmentId, f_nInstrumenttype, f_nFTCode)];
            if (null == objIndexMasterInfo)
            {
                return -1;
            }
            f_objTickerPlantMCXSEEQIndexMasterInfo.CopyFrom(objIndexMasterInfo);
            return 0;
        }

        /// <summary>
        /// Adds to the list a copy of each record whose index name starts with the portfolio's
        /// symbol.
        /// </summary>
        public short GetMCXSEIndexMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListMCXSEEQIndexMaster)
        {
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            foreach (CTickerPlantMCXSEEQIndexMasterInfo objIndexMasterInfo in m_objMCXSEEQIndexHashtable.Values)
            {
                if (CCommonFunctions.RemoveTrailingNullChar(objIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName).StartsWith(strSymbol))
                {
                    CTickerPlantMCXSEEQIndexMasterInfo objCopy = new CTickerPlantMCXSEEQIndexMasterInfo();
                    objCopy.CopyFrom(objIndexMasterInfo);
                    f_objLinkListMCXSEEQIndexMaster.AddNode(objCopy);
                }
            }
            return 0;
        }

        private static string CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode)
        {
            return f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
        }
    }
}
