/*
 * Reads fixed-size binary commodity catalog records from CommodityCatalogMasterData.dat, turns
 * each into a CTickerPlantFTMasterRecord and keeps them in a Hashtable keyed by segment,
 * instrument type and FT code. GetCommodityCatalogMasterFileInfo fills a caller's CLINKLIST from
 * the file. LoadCommodityCatalogMasterFileInfo then walks such a list and adds or refreshes one
 * CCommodityCatalogMasterDetail per key. Lookups read that table: GetCommodityCatalogMaster
 * collects records whose aliases contain a portfolio code symbol, and GetCommodityName fetches the
 * symbol for an FT code under segment 1, instrument 1. Cleanup empties the table, so lookups find
 * nothing until the next load.
 */
using System;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;

namespace TickerPlant_Global
{
    /// <summary>
    /// Holds one catalog record per Hashtable entry. The held instance is created once and never
    /// replaced, and every update and read goes through CopyFrom on it, so the table never keeps a
    /// reference to the caller's record object.
    /// </summary>
    class CCommodityCatalogMasterDetail
    {
        private CTickerPlantFTMasterRecord m_objLorvaDexFTMasterRecord;

        public CCommodityCatalogMasterDetail()
        {
            m_objLorvaDexFTMasterRecord = new CTickerPlantFTMasterRecord();
        }

        public void UpdateCommodityCatalogMaster(CTickerPlantFTMasterRecord f_objLorvaDexFTMasterRecord)
        {
            m_objLorvaDexFTMasterRecord.CopyFrom(f_objLorvaDexFTMasterRecord);
        }

        /// <summary>
        /// Always returns 0. The caller supplies the record to be filled, so it must not be null.
        /// </summary>
        public short GetCommodityCatalogMaster(CTickerPlantFTMasterRecord f_objLorvaDexFTMasterRecord)
        {
            f_objLorvaDexFTMasterRecord.CopyFrom(m_objLorvaDexFTMasterRecord);
            return 0;
        }
    }
    public class CCommodityCatalogMasterInfo
    {

        #region Private Variables

        /// <summary>
        /// Maps keys of the form "segment|instrument|FTCode" to CCommodityCatalogMasterDetail
        /// values, one entry per key; a later load for the same key overwrites the values in place.
        /// </summary>
        private Hashtable m_objCommodityCatalogMasterHashtable = new Hashtable();

        #endregion Private Variables

        public CCommodityCatalogMasterInfo()
        {

        }

        /// <summary>
        /// Creates the MarketViewTerminalMasters folder and an empty data file when either is
        /// missing, so opening for read does not fail on a first run; an empty file adds no nodes.
        /// Nodes are appended in file order, and the Hashtable is not touched here. Always returns
        /// 0.
        /// </summary>
        public short GetCommodityCatalogMasterFileInfo(
            TickerPlant_Common.CLINKLIST f_objCommodityCatalogMasterList)
        {
            string strFileName = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH +
                    "\\MarketViewTerminalMasters";

            if ((null != strFileName) && (false == Directory.Exists(strFileName)))
            {
                Directory.CreateDirectory(strFileName);
            }
            // The folder string built above has no trailing backslash, so one is appended before
            // the file name is joined on.
            if (!strFileName.EndsWith("\\"))
            {
                strFileName = strFileName + "\\";
            }
            string f_strScripMasterFileName = strFileName + "CommodityCatalogMasterData.dat";

            if (!File.Exists(f_strScripMasterFileName))
            {
                FileStream objFileStream = new FileStream(f_strScripMasterFileName,
                    FileMode.CreateNew);
                objFileStream.Close();
            }

            // Instantiate the stream.
            FileStream objFileStreamEurolc = new FileStream(f_strScripMasterFileName,
                FileMode.Open, FileAccess.Read);

            BinaryReader objBinaryReader = new BinaryReader(objFileStreamEurolc);

            // One buffer sized to the marshalled layout of tagInfoFeedFTMasterRecord. Each read
            // pulls one record's worth of bytes, so the file format is tied to that struct's
            // definition, and changing its fields changes the record size.
            Byte[] m_btTemp = new Byte[Marshal.SizeOf(typeof(tagInfoFeedFTMasterRecord))];

            while (objFileStreamEurolc.Read(m_btTemp, 0, m_btTemp.Length) > 0)
            {
                tagInfoFeedFTMasterRecord stTemp = new tagInfoFeedFTMasterRecord();
                CTickerPlantFTMasterRecord infoTemp = new CTickerPlantFTMasterRecord();
                // Each record passes through unmanaged memory. The bytes are copied in and
                // PtrToStructure builds the managed struct. DestroyStructure then releases
                // anything the marshaller allocated inside the block, and FreeCoTaskMem frees the
                // block itself once the node is added.
                IntPtr m_IntPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(stTemp));
                Marshal.Copy(m_btTemp, 0, m_IntPtr, Marshal.SizeOf(stTemp));
                object objTemp = Marshal.PtrToStructure(m_IntPtr, stTemp.GetType());
                stTemp = (tagInfoFeedFTMasterRecord)objTemp;
                Marshal.DestroyStructure(m_IntPtr, stTemp.GetType());
                ConvertStructToClassInfo(stTemp, infoTemp);
                f_objCommodityCatalogMasterList.AddNode(infoTemp);
                Marshal.FreeCoTaskMem(m_IntPtr);
            }

            objBinaryReader.Close();
            objFileStreamEurolc.Close();

            return 0;
        }

        /// <summary>
        /// Walks the list with its own cursor: GetFirstNode at index 0 and GetNextNode after that,
        /// so nothing else may move that cursor during the loop. Null nodes are skipped. The first
        /// failed add logs and returns -1, and records added before it stay in the table. Example:
        /// with three records where two share segment 1, instrument 1 and FT code 250, the table
        /// ends with two entries, and 1|1|250 holds the later record's values.
        /// </summary>
        public short LoadCommodityCatalogMasterFileInfo(
            TickerPlant_Common.CLINKLIST f_objCommodityCatalogMasterList)
        {
            CTickerPlantFTMasterRecord objTemp = null;

            for (int i = 0; i < f_objCommodityCatalogMasterList.GetNoOfNodes(); i++)
            {
                if (0 == i)
                {
                    objTemp = ((CTickerPlantFTMasterRecord)
                                f_objCommodityCatalogMasterList.GetFirstNode());
                }
                else
                {
                    objTemp = ((CTickerPlantFTMasterRecord)
                                f_objCommodityCatalogMasterList.GetNextNode());
                }

                if (null != objTemp)
                {
                    if (-1 == AddorUpdateFTMasterRecordDetail(objTemp))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_COMMODITY_CATALOG_MASTER_INFO,
                            " LoadCommodityCatalogMasterFileInfo()",
                             "AddorUpdateFTMasterRecordDetail() Failed.",
                             4);
                        return -1;
                    } // if Add op fails
                } // if FT Master not null
            }
            return 0;
        }


        /// <summary>
        /// Copies header and body field by field. Each byte field copies its length constant plus
        /// one byte: symbol 21, description 101, aliases 513 and ISIN 21, plus 12 for the version.
        /// Source and destination arrays must be at least that long, or Buffer.BlockCopy throws.
        /// Always returns 0.
        /// </summary>
        private short ConvertStructToClassInfo(
            tagInfoFeedFTMasterRecord f_stInfoFeedFTMasterRecord,
            CTickerPlantFTMasterRecord f_objLorvaDexFTMasterRecord)
        {
            f_objLorvaDexFTMasterRecord.m_objTickerPlantMsgHeader.m_nSegmentId =
                f_stInfoFeedFTMasterRecord.InfoFeedMsgHeader.SegmentId;
            f_objLorvaDexFTMasterRecord.m_objTickerPlantMsgHeader.m_nMsgCategory =
                f_stInfoFeedFTMasterRecord.InfoFeedMsgHeader.MsgCategory;
            f_objLorvaDexFTMasterRecord.m_objTickerPlantMsgHeader.m_nInstrumentType =
                f_stInfoFeedFTMasterRecord.InfoFeedMsgHeader.InstrumentType;
            f_objLorvaDexFTMasterRecord.m_objTickerPlantMsgHeader.m_nMsgCode =
                f_stInfoFeedFTMasterRecord.InfoFeedMsgHeader.MsgCode;
            f_objLorvaDexFTMasterRecord.m_objTickerPlantMsgHeader.m_nMsgTimeStamp =
                f_stInfoFeedFTMasterRecord.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedFTMasterRecord.InfoFeedMsgHeader.MsgVersion, 0,
                f_objLorvaDexFTMasterRecord.m_objTickerPlantMsgHeader.m_btMsgVersion,
                0, 12);
            f_objLorvaDexFTMasterRecord.m_objTickerPlantMsgHeader.m_nMsgLength =
                f_stInfoFeedFTMasterRecord.InfoFeedMsgHeader.MsgLength;

            f_objLorvaDexFTMasterRecord.m_nFTCode =
                f_stInfoFeedFTMasterRecord.FTCode;
            Buffer.BlockCopy(f_stInfoFeedFTMasterRecord.FTSymbol, 0,
                f_objLorvaDexFTMasterRecord.m_btFTSymbol,
                    0, TickerPlant_Global.CGlobalConstants.INFOFEED_FT_SYMBOL_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedFTMasterRecord.FTDescription, 0,
                f_objLorvaDexFTMasterRecord.m_btFTDescription,
                    0, TickerPlant_Global.CGlobalConstants.INFOFEED_FT_DESCRIPTION_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedFTMasterRecord.Aliases, 0,
                f_objLorvaDexFTMasterRecord.m_btAliases,
                    0, TickerPlant_Global.CGlobalConstants.INFOFEED_FT_ALIASES_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedFTMasterRecord.ISINCode, 0,
                f_objLorvaDexFTMasterRecord.m_btISINCode,
                    0, TickerPlant_Global.CGlobalConstants.INFOFEED_FT_ISINCODE_LEN + 1);
            f_objLorvaDexFTMasterRecord.m_nFTCatalogCode =
                f_stInfoFeedFTMasterRecord.FTCatalogCode;
            f_objLorvaDexFTMasterRecord.m_nUpdateFlag =
                f_stInfoFeedFTMasterRecord.UpdateFlag;
            f_objLorvaDexFTMasterRecord.m_nStatus =
                f_stInfoFeedFTMasterRecord.Status;
            f_objLorvaDexFTMasterRecord.m_nCreationTime =
                f_stInfoFeedFTMasterRecord.CreationTime;
            f_objLorvaDexFTMasterRecord.m_nLastUpdateTime =
                f_stInfoFeedFTMasterRecord.LastUpdateTime;
            return 0;
        } // ConvertStructToClassInfo()

        /// <summary>
        /// Builds the key, then either refreshes the existing detail in place or creates a new one
        /// and adds it. The IsKeyExist check before Add keeps Hashtable.Add from throwing on a key
        /// that is already present.
        /// </summary>
        private short AddorUpdateFTMasterRecordDetail(
            CTickerPlantFTMasterRecord f_objLorvaDexFTMasterRecord)
        {
            string strCommodityCatalogMasterKey = "";

            if (-1 == CreateKey(
                        f_objLorvaDexFTMasterRecord.m_objTickerPlantMsgHeader.m_nSegmentId,
                        f_objLorvaDexFTMasterRecord.m_objTickerPlantMsgHeader.m_nInstrumentType,
                        f_objLorvaDexFTMasterRecord.m_nFTCode,
                        ref strCommodityCatalogMasterKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_COMMODITY_CATALOG_MASTER_INFO,
                            " AddorUpdateFTMasterRecordDetail()",
                            "CreateKey() Failed.",
                            4);
                return -1;
            } // if CreateKey is unsuccessful

            if (1 == IsKeyExist(strCommodityCatalogMasterKey))
            {
                CCommodityCatalogMasterDetail objCatalogDetail = 
                    (CCommodityCatalogMasterDetail)m_objCommodityCatalogMasterHashtable[
                    strCommodityCatalogMasterKey];

                if (null != objCatalogDetail)
                {
                    objCatalogDetail.UpdateCommodityCatalogMaster(f_objLorvaDexFTMasterRecord);
                } // if Commodity Catalog deatils not null
            } // if Master Record exists
            else
            {
                CCommodityCatalogMasterDetail objCatalogDetail = new CCommodityCatalogMasterDetail();
                if (null != objCatalogDetail)
                {
                    objCatalogDetail.UpdateCommodityCatalogMaster(f_objLorvaDexFTMasterRecord);
                    m_objCommodityCatalogMasterHashtable.Add(
                        strCommodityCatalogMasterKey, objCatalogDetail);
                } // if detail created
            } // if ticker record not present in Hashtable
            return 0;
        }

        /// <summary>
        /// Joins the three numbers with '|'. For example, segment 1, instrument 1 and FT code 250
        /// give "1|1|250". The separator keeps 1,12,3 and 11,2,3 from producing the same key.
        /// Returns 0.
        /// </summary>
        private static short CreateKey(int f_nSegmentId, int f_nInstrumentType,
            int f_nFTCode, ref string f_strCommodityCatalogMasterKey)
        {
            f_strCommodityCatalogMasterKey = f_nSegmentId.ToString() +
                                        '|' + f_nInstrumentType.ToString() +
                                        '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is in the table and 0 otherwise; callers compare against these
        /// two values.
        /// </summary>
        private short IsKeyExist(string f_strCommodityCatalogMasterKey)
        {
            if (false == m_objCommodityCatalogMasterHashtable.ContainsKey(f_strCommodityCatalogMasterKey))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Drops every entry. Lookups then find nothing until LoadCommodityCatalogMasterFileInfo
        /// runs again.
        /// </summary>
        public short Cleanup()
        {
            m_objCommodityCatalogMasterHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Scans every table entry in Hashtable order, which is unspecified, so matches reach the
        /// list in no set order. Both byte arrays are decoded in full as ASCII, trailing zero bytes
        /// included. A record is added when the code-symbol text occurs anywhere in its aliases
        /// text. Each match gets its own new record object, so list nodes never share an instance.
        /// Returns 0 even when nothing matches.
        /// </summary>
        public short GetCommodityCatalogMaster(
            TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo,
            TickerPlant_Common.CLINKLIST f_objLinkListCommodityCatalogMaster)
        {
            string strAliases = "";
            string strPortFolioLine = "";
       
            IDictionaryEnumerator objCommodityCatalogMasterIter = m_objCommodityCatalogMasterHashtable.GetEnumerator();
            CCommodityCatalogMasterDetail objCommodityCatalogMasterRecord;
            CTickerPlantFTMasterRecord objLorvaDexFTMasterRecord = 
                new CTickerPlantFTMasterRecord();
            
            while (objCommodityCatalogMasterIter.MoveNext())
            {
                objCommodityCatalogMasterRecord = (CCommodityCatalogMasterDetail)objCommodityCatalogMasterIter.Value;
                objLorvaDexFTMasterRecord = new CTickerPlantFTMasterRecord();
                objCommodityCatalogMasterRecord.GetCommodityCatalogMaster(objLorvaDexFTMasterRecord);
                strAliases = System.Text.Encoding.ASCII.GetString(objLorvaDexFTMasterRecord.m_btAliases, 0,
                                objLorvaDexFTMasterRecord.m_btAliases.Length);
                strPortFolioLine = System.Text.Encoding.ASCII.GetString(f_objLorvaDexPortFolioInfo.m_btCodeSymbol, 0,
                                        f_objLorvaDexPortFolioInfo.m_btCodeSymbol.Length);

                if (-1 != strAliases.IndexOf(strPortFolioLine))
                {
                    f_objLinkListCommodityCatalogMaster.AddNode(objLorvaDexFTMasterRecord);
                }
            }
            return 0;
        }

        /// <summary>
        /// Looks only under segment 1 and instrument type 1; for example, FT code 250 looks up
        /// "1|1|250". On a hit, the symbol bytes with trailing nulls removed go to the ref string.
        /// On a miss, the string is left as passed in. Returns 0 either way.
        /// </summary>
        public short GetCommodityName(int f_nFTCode, ref string f_strCommmodityName)
        {
            string strCommodityCatalogMasterKey = "";
            if (-1 == CreateKey(1,
                                        1,
                                        f_nFTCode, ref strCommodityCatalogMasterKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_COMMODITY_CATALOG_MASTER_INFO,
                            " AddorUpdateFTMasterRecordDetail()",
                            "CreateKey() Failed.",
                            4);
                return -1;
            } // if CreateKey is unsuccessful

            if (1 == IsKeyExist(strCommodityCatalogMasterKey))
            {
                CCommodityCatalogMasterDetail objCatalogDetail = new CCommodityCatalogMasterDetail();
                    
                objCatalogDetail = (CCommodityCatalogMasterDetail)m_objCommodityCatalogMasterHashtable[
                                                    strCommodityCatalogMasterKey];
                CTickerPlantFTMasterRecord objLorvaDexFTMasterRecord = new CTickerPlantFTMasterRecord();
                objCatalogDetail.GetCommodityCatalogMaster(objLorvaDexFTMasterRecord);
                f_strCommmodityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objLorvaDexFTMasterRecord.m_btFTSymbol);
            }
            return 0;
        }

        /// <summary>
        /// Source name that this class passes to CErrorLog.WriteLog in its log entries.
        /// </summary>
        public const string TERMINAL_FILE_NAME_COMMODITY_CATALOG_MASTER_INFO
            = "CommodityCatalogMasterinfo.cs";
    } // public class CCommodityCatalogMasterInfo
} // namespace NorneRen
