/*
 * Keeps an in-memory index of international FOREX spot scrips built from ticker plant records, and
 * writes queued changes back into a master file of fixed-size records.
 * LoadIntlFOREXScripMasterFileInfo or UpdateIntlFOREXSpotScripInfo fill two tables. The first maps
 * a "segment|type|FT code" key to a CINTL_FOREXSpotScripDetail. The second maps a symbol to that
 * key, so lookups can go by FT code or by symbol. Each loaded record's description is also split
 * into left and right currency tables for quick-watch lists. AddInChangeRecordsHash queues changed
 * records and WriteIntlFOREXSpotScrip flushes them, so the scrip table must be loaded before a
 * write, because the write finds each record's file slot through it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;

namespace NorbeRa
{
    public class CINTL_FOREXSpotScripInfo
    {

        #region Member Variables

        /// <summary>
        /// Main store, keyed by CreateKey's "segment|type|FT code" string, holding one
        /// CINTL_FOREXSpotScripDetail per key; the detail object holds the actual records.
        /// </summary>
        private Hashtable m_objIntlFOREXSpotScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Maps a symbol, with trailing NULs removed, to the scrip key of the first record that
        /// carried it; later records with the same symbol do not replace it.
        /// </summary>
        private Hashtable m_objIntlFOREXSpotSymbolAndFTCodeHashTable = new Hashtable();
        /// <summary>
        /// Maps the text before " Vs " in a description to the first three characters of the
        /// symbol; the first entry seen for a description is kept.
        /// </summary>
        private Hashtable m_objIntlFOREXLeftSpotDescriptionInfoHashtable = new Hashtable();
        /// <summary>
        /// Maps the text after " Vs " in a description to the symbol from its fourth character on;
        /// the first entry seen for a description is kept.
        /// </summary>
        private Hashtable m_objIntlFOREXRightSpotDescriptionInfoHashtable = new Hashtable();
        /// <summary>
        /// Queue of changed records keyed by CINTL_FOREXSpotScripDetail.CreateKey, filled by
        /// AddInChangeRecordsHash and emptied only by a WriteIntlFOREXSpotScrip run that completes.
        /// </summary>
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();

        /// <summary>
        /// Running record counter shared with the detail objects, which receive it by ref; the load
        /// methods increment it for Regular transfers and set it to -1 for Temp transfers.
        /// </summary>
        private int m_nRecordNo;
        /// <summary>
        /// Starts at 0 and is only lowered by AddOrUpdateIntlFOREXSpotScrip, so it holds a real
        /// record time only after one of the load methods seeds it from a record.
        /// </summary>
        private int m_nMinTime;
        /// <summary>
        /// Starts at 0 and only ever rises, so it is the latest m_nLastUpdateTime seen since
        /// construction; CleanUp does not reset it.
        /// </summary>
        private int m_nMaxLastUpdatetime;

        #endregion

        #region Public Method

        public int GetMaxLastUpdateTime()
        {
            return m_nMaxLastUpdatetime;
        }

        public int GetMinLastUpdateTime()
        {
            return m_nMinTime;
        }
        /// <summary>
        /// Joins the three numbers with '|': segment 7, type 3, FT code 1001 give "7|3|1001".
        /// GetIntlFOREXSpotScripforQuickWatch splits on '|' and reads field 2 back as the FT code,
        /// so the field order must stay as it is. The method always returns SUCCESS.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strIntlFOREXSpotScripKey)
        {
            f_strIntlFOREXSpotScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return CCommonConstants.SUCCESS;

        }

        private short IsKeyExist(string f_strIntlFOREXSpotScripKey)
        {
            if (!(m_objIntlFOREXSpotScripInfoHashtable.ContainsKey(f_strIntlFOREXSpotScripKey)))
                return CCommonConstants.KEY_DOES_NOT_EXIST;
            return CCommonConstants.KEY_ALREADY_EXIST;

        }

        public short IsSymbolExist(string f_strSymbolKey)
        {
            if (!(m_objIntlFOREXSpotSymbolAndFTCodeHashTable.ContainsKey(f_strSymbolKey)))
                return CCommonConstants.KEY_DOES_NOT_EXIST;
            return CCommonConstants.KEY_ALREADY_EXIST;

        }
        /// <summary>
        /// Tracks the min and max update times, then creates or refreshes the detail object stored
        /// under this record's FT code. Segment and instrument type come from the FOREX spot
        /// constants, not from the record's header. Both branches hand m_nRecordNo by ref to the
        /// detail, so the detail can read or change the shared counter.
        /// </summary>
        public short AddOrUpdateIntlFOREXSpotScrip(CTickerPlantIntlFOREXScripInfo f_objTickerPlantintlFOREXScripInfo)
        {
            string strIntlFOREXSpotScripKey = "";
            // Times are compared before the key is built, so they move even if key creation were
            // to fail.
            if (f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                m_nMaxLastUpdatetime = f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
            }
            if (f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                m_nMinTime = f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
            }
            if (CCommonConstants.SUCCESS == CreateKey(Convert.ToInt32(CCommonConstants.E_SegmentID.INTL_FOREXSPOT_SEGMENT),
                Convert.ToInt32(CCommonConstants.E_INSTRUMENTTYPE.INTL_FOREXSPOT_INSTRUMENTTYPE), f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode, ref strIntlFOREXSpotScripKey))
            {

                CINTL_FOREXSpotScripDetail objIntlFOREXSpotScripDetail;
                // An existing key gets the new record merged into its current detail object, while
                // a new key gets a fresh detail object that is filled before it is added to the
                // table.
                if (CCommonConstants.KEY_ALREADY_EXIST == IsKeyExist(strIntlFOREXSpotScripKey))
                {
                    objIntlFOREXSpotScripDetail = (CINTL_FOREXSpotScripDetail)(m_objIntlFOREXSpotScripInfoHashtable[strIntlFOREXSpotScripKey]);
                    if (objIntlFOREXSpotScripDetail != null)
                    {

                        objIntlFOREXSpotScripDetail.UpdateIntlFOREXSpotScripDetail(f_objTickerPlantintlFOREXScripInfo, ref m_nRecordNo);
                    }
                }
                else
                {
                    objIntlFOREXSpotScripDetail = new CINTL_FOREXSpotScripDetail();

                    if (objIntlFOREXSpotScripDetail != null)
                    {
                        objIntlFOREXSpotScripDetail.UpdateIntlFOREXSpotScripDetail(f_objTickerPlantintlFOREXScripInfo, ref m_nRecordNo);
                        m_objIntlFOREXSpotScripInfoHashtable.Add(strIntlFOREXSpotScripKey, objIntlFOREXSpotScripDetail);
                    }
                }
                return CCommonConstants.SUCCESS;

            }
            else
            {
                return CCommonConstants.FAILURE;
            }

        }
        /// <summary>
        /// Records the symbol-to-key mapping for quick-watch lookups. The symbol is taken from the
        /// record's fixed byte buffer with trailing NULs removed. Only the first record for a
        /// symbol is kept; a second FT code with the same symbol leaves the map pointing at the
        /// first key. The method returns SUCCESS whether or not a mapping was added.
        /// </summary>
        public short AddOrUpdateIntlFOREXSpotSymbolAndFTCode(CTickerPlantIntlFOREXScripInfo f_objTickerPlantintlFOREXScripInfo)
        {
            string strIntlFOREXSpotScripKey = "";
            if (CCommonConstants.SUCCESS == CreateKey(Convert.ToInt32(CCommonConstants.E_SegmentID.INTL_FOREXSPOT_SEGMENT),
                Convert.ToInt32(CCommonConstants.E_INSTRUMENTTYPE.INTL_FOREXSPOT_INSTRUMENTTYPE), f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode, ref strIntlFOREXSpotScripKey))
            {
                string strSymbol = "";

                if (f_objTickerPlantintlFOREXScripInfo != null)
                {
                    strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantintlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol);
                    if (CCommonConstants.KEY_ALREADY_EXIST != IsSymbolExist(strSymbol))
                    {
                        m_objIntlFOREXSpotSymbolAndFTCodeHashTable.Add(strSymbol, strIntlFOREXSpotScripKey);
                    }
                }
            }
            else
            {
                return CCommonConstants.FAILURE;
            }
            return CCommonConstants.SUCCESS;
        }
        /// <summary>
        /// Stores the scrip first and only then maps its symbol, so a symbol is never mapped to a
        /// key that failed to be stored.
        /// </summary>
        public short UpdateIntlFOREXSpotScripInfo(CTickerPlantIntlFOREXScripInfo f_objTickerPlantintlFOREXScripInfo)
        {
            if (CCommonConstants.FAILURE == AddOrUpdateIntlFOREXSpotScrip(f_objTickerPlantintlFOREXScripInfo))
            {
                return CCommonConstants.FAILURE;
            }


            if (CCommonConstants.FAILURE == AddOrUpdateIntlFOREXSpotSymbolAndFTCode(f_objTickerPlantintlFOREXScripInfo))
            {
                return CCommonConstants.FAILURE;
            }

            return CCommonConstants.SUCCESS;
        }
        /// <summary>
        /// Thin wrapper around GetIntlFOREXAllInfoLinkList. The list passed by ref is the one
        /// filled; the method returns FAILURE only if the wrapped call does.
        /// </summary>
        public short GetIntlFOREXSpotScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLINKLIST)
        {

            if (CCommonConstants.FAILURE == GetIntlFOREXAllInfoLinkList(f_objTickerPlantPortFolioInfo, f_objLINKLIST))
            {
                return CCommonConstants.FAILURE;
            }

            return CCommonConstants.SUCCESS;
        }
        /// <summary>
        /// Appends to the caller's list every stored record whose symbol starts with the
        /// portfolio's code symbol, after NULs are trimmed from both. For example, "EUR" matches
        /// "EURUSD" and "EURJPY". Each detail object's records are first copied into a fresh
        /// temporary list, and each record is then tested. The output is appended to, not cleared,
        /// and its order follows Hashtable enumeration, which is not defined.
        /// </summary>
        public short GetIntlFOREXAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListInfo)
        {
            IDictionaryEnumerator objIntlFOREXSpotScripInfoHashtableEnumerator = m_objIntlFOREXSpotScripInfoHashtable.GetEnumerator();
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            CLINKLIST objCLINKLIST = new CLINKLIST();
            CLINKLIST objCLINKLIST1 = new CLINKLIST();

            while (objIntlFOREXSpotScripInfoHashtableEnumerator.MoveNext())
            {

                CTickerPlantIntlFOREXScripInfo objTickerPlantIntlFOREXScripInfo;
                CINTL_FOREXSpotScripDetail objIntlFOREXSpotScripDetail = (CINTL_FOREXSpotScripDetail)objIntlFOREXSpotScripInfoHashtableEnumerator.Value;
                // A new list for each detail object keeps one object's records from being counted
                // again under the next object.
                objCLINKLIST = new CLINKLIST();

                objIntlFOREXSpotScripDetail.GetIntlForexDetailRecords(objCLINKLIST);
                for (int nRecordIndex = 0; nRecordIndex < objCLINKLIST.GetNoOfNodes(); nRecordIndex++)
                {
                    objTickerPlantIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                    objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)objCLINKLIST.GetNode(nRecordIndex);
                    if (objTickerPlantIntlFOREXScripInfo != null)
                    {
                        objCLINKLIST1.AddNode(objTickerPlantIntlFOREXScripInfo);
                    }
                    string strSymbolName = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol);
                    if (strSymbolName.StartsWith(strSymbol))
                    {
                        f_objLinkListInfo.AddNode(objTickerPlantIntlFOREXScripInfo);
                    }
                }

            }

            return CCommonConstants.SUCCESS;
        }
        /// <summary>
        /// Finds the detail object for this FT code and lets it fill the caller's object for the
        /// given exchange symbol. It returns FAILURE when no detail object exists for the code,
        /// because the Hashtable indexer returns null for a missing key, or when the detail reports
        /// no match.
        /// </summary>
        public short GetIntlFOREXSpotScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            CINTL_FOREXSpotScripDetail objIntlFOREXSpotScripDetail;
            string strIntlFOREXSpotScripKey = "";
            if (CCommonConstants.SUCCESS == CreateKey(Convert.ToInt32(CCommonConstants.E_SegmentID.INTL_FOREXSPOT_SEGMENT),
                Convert.ToInt32(CCommonConstants.E_INSTRUMENTTYPE.INTL_FOREXSPOT_INSTRUMENTTYPE), f_nFTCode, ref strIntlFOREXSpotScripKey))
            {
                objIntlFOREXSpotScripDetail = (CINTL_FOREXSpotScripDetail)(m_objIntlFOREXSpotScripInfoHashtable[strIntlFOREXSpotScripKey]);
                if (objIntlFOREXSpotScripDetail != null)
                {
                    if (CCommonConstants.FAILURE == objIntlFOREXSpotScripDetail.GetIntlFOREXSpotDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo))
                    {
                        return CCommonConstants.FAILURE;
                    }
                }
                else
                {
                    return CCommonConstants.FAILURE;
                }

            }

            else
            {
                return CCommonConstants.FAILURE;
            }
            return CCommonConstants.SUCCESS;
        }

        /// <summary>
        /// Appends every known symbol to the caller's list without clearing it first; the order
        /// follows Hashtable key enumeration.
        /// </summary>
        public short GetIntlFOREXSpotSymbol(ref ArrayList f_strArrayListSymbol)
        {
            f_strArrayListSymbol.AddRange(m_objIntlFOREXSpotSymbolAndFTCodeHashTable.Keys);
            return CCommonConstants.SUCCESS;
        }
        /// <summary>
        /// Resolves a symbol in two steps: first the symbol map gives the scrip key, then the scrip
        /// table gives the detail object. The FT code is parsed from the key's third field, so
        /// "7|3|1001" gives 1001. Any miss along the chain returns FAILURE, and the caller's object
        /// is left as it was.
        /// </summary>
        public short GetIntlFOREXSpotScripforQuickWatch(string f_strSymbol, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            if (m_objIntlFOREXSpotSymbolAndFTCodeHashTable.ContainsKey(f_strSymbol))
            {
                string strKey1 = (string)m_objIntlFOREXSpotSymbolAndFTCodeHashTable[f_strSymbol];

                if (m_objIntlFOREXSpotScripInfoHashtable.ContainsKey(strKey1))
                {
                    CINTL_FOREXSpotScripDetail objIntlFOREXSpotScripDetail = (CINTL_FOREXSpotScripDetail)(m_objIntlFOREXSpotScripInfoHashtable[strKey1]);
                    string[] strKeyArray = strKey1.Split('|');
                    int nftCode = Convert.ToInt32(strKeyArray[2]);
                    if (CCommonConstants.FAILURE == objIntlFOREXSpotScripDetail.GetIntlFOREXSpotDetail(nftCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo))
                    {
                        return CCommonConstants.FAILURE;
                    }

                }
                else
                {
                    return CCommonConstants.FAILURE;
                }

            }
            else
            {
                return CCommonConstants.FAILURE;
            }

            return CCommonConstants.SUCCESS;


        }

        /// <summary>
        /// Loads a master list into the tables. Every node is first offered to the description
        /// tables, and only nodes with a nonzero m_nRealTimeProcessFlag are stored. For Regular
        /// transfers a record's number is its 1-based position in the list, counting nodes that
        /// were skipped, so the third node gets 3. For Temp transfers the number is 0 and the
        /// counter becomes -1. The first store failure stops the load, and records already stored
        /// stay in the tables.
        /// </summary>
        public short LoadIntlFOREXScripMasterFileInfo(CLINKLIST f_objIntlFOREXSpotScripMasterList, CCommonConstants.TransferType f_enumTransferType)
        {
            int nNoOfNodes = f_objIntlFOREXSpotScripMasterList.GetNoOfNodes();
            CTickerPlantIntlFOREXScripInfo objTickerPlantIntlFOREXScripInfo = null;
            bool bMinTimeSeeded = false;
            for (int nRecordIndex = 0; nRecordIndex < nNoOfNodes; nRecordIndex++)
            {

                // The list is read with its own first/next cursor, so GetFirstNode must come first
                // and the nodes are visited in list order.
                if (nRecordIndex == 0)
                {
                    objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXSpotScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXSpotScripMasterList.GetNextNode();
                }

                AddorUpdateInSymbolDescriptionTable(objTickerPlantIntlFOREXScripInfo);

                if ((objTickerPlantIntlFOREXScripInfo != null) && (objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag != 0))
                {
                    // The minimum is seeded by the first record that passes the filter.
                    if (!bMinTimeSeeded)
                    {
                        m_nMinTime = objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
                        bMinTimeSeeded = true;
                    }
                    if (f_enumTransferType == CCommonConstants.TransferType.Regular)
                    {
                        objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = nRecordIndex + 1;
                        m_nRecordNo++;
                    }
                    else if (f_enumTransferType == CCommonConstants.TransferType.Temp)
                    {
                        objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }
                    // m_nRecordNo is set before this call because UpdateIntlFOREXSpotScripDetail
                    // receives it by ref.
                    if (CCommonConstants.FAILURE == UpdateIntlFOREXSpotScripInfo(objTickerPlantIntlFOREXScripInfo))
                    {
                        return CCommonConstants.FAILURE;
                    }
                }

            }
            return CCommonConstants.SUCCESS;
        }

        /// <summary>
        /// Runs the same walk as LoadIntlFOREXScripMasterFileInfo, and the nodes also feed the
        /// description tables. Unlike that method, it has no real-time filter and stores nothing in
        /// the scrip or symbol tables. It only assigns record numbers, advances m_nRecordNo and
        /// recomputes the min and max update times. The minimum is seeded only when the node at
        /// index 0 is non-null; if that node is null, the minimum keeps its earlier value.
        /// </summary>
        public short ModifyTimeParamForDownLoadIntlFOREXSpotScripMasterFileInfo(CLINKLIST f_objIntlFOREXSpotScripMasterList, CCommonConstants.TransferType f_enumTransferType)
        {
            int nNoOfNodes = f_objIntlFOREXSpotScripMasterList.GetNoOfNodes();
            CTickerPlantIntlFOREXScripInfo objTickerPlantIntlFOREXScripInfo = null;
            for (int nRecordIndex = 0; nRecordIndex < nNoOfNodes; nRecordIndex++)
            {

                if (nRecordIndex == 0)
                {
                    objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXSpotScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXSpotScripMasterList.GetNextNode();
                }

                AddorUpdateInSymbolDescriptionTable(objTickerPlantIntlFOREXScripInfo);

                if (objTickerPlantIntlFOREXScripInfo != null)
                {
                    if (nRecordIndex == 0)
                    {
                        m_nMinTime = objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
                    }
                    if (f_enumTransferType == CCommonConstants.TransferType.Regular)
                    {
                        objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = nRecordIndex + 1;
                        m_nRecordNo++;
                    }
                    else if (f_enumTransferType == CCommonConstants.TransferType.Temp)
                    {
                        objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }

                    if (objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
                    }
                    if (objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime < m_nMinTime)
                    {
                        m_nMinTime = objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
                    }
                }
            }
            return CCommonConstants.SUCCESS;
        }

        /// <summary>
        /// Copies a record into the marshalable structure field by field. Buffer.BlockCopy copies
        /// exactly 12, 21, 21 and 65 bytes, so each source array must be at least that long, or
        /// BlockCopy throws an ArgumentException. Inside WriteIntlFOREXSpotScrip that exception is
        /// caught and the write returns FAILURE.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo, ref tagInfoFeedIntlFOREXScripInfo f_stInfoFeedIntlFOREXScripinfo)
        {
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.FTCode = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, 0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol, 0, 21);
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.CreationTime = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nCreationTime;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.UpdateFlag = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nUpdateFlag;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description = new byte[65];
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btDescription, 0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description, 0, 65);

            return CCommonConstants.SUCCESS;
        }

        /// <summary>
        /// Queues each non-null node of the list for the next WriteIntlFOREXSpotScrip. The queued
        /// value is the node object itself, so later changes to that object are what gets written.
        /// If a key cannot be built, the method returns FAILURE, and nodes queued before it stay in
        /// the queue.
        /// </summary>
        public short AddInChangeRecordsHash(CLINKLIST f_objIntlFOREXSpotScripMasterList)
        {
            int nNoOfNodes = f_objIntlFOREXSpotScripMasterList.GetNoOfNodes();
            CTickerPlantIntlFOREXScripInfo objTickerPlantIntlFOREXScripInfo = null;
            for (int nRecordIndex = 0; nRecordIndex < nNoOfNodes; nRecordIndex++)
            {

                if (nRecordIndex == 0)
                {
                    objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXSpotScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantIntlFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)f_objIntlFOREXSpotScripMasterList.GetNextNode();
                }

                if (objTickerPlantIntlFOREXScripInfo != null)
                {
                    string strIntlFOREXSpotScripKey = "";


                    // The change table is keyed through CINTL_FOREXSpotScripDetail.CreateKey,
                    // which also takes the exchange symbol, so its keys have a different form from
                    // the segment|type|code keys that this class builds. A later change for the
                    // same key replaces the queued one until WriteIntlFOREXSpotScrip clears the
                    // table.
                    if (CCommonConstants.FAILURE == CINTL_FOREXSpotScripDetail.CreateKey(
                        Convert.ToInt32(CCommonConstants.E_SegmentID.INTL_FOREXSPOT_SEGMENT),
                        Convert.ToInt32(CCommonConstants.E_INSTRUMENTTYPE.INTL_FOREXSPOT_INSTRUMENTTYPE),
                        objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode,
                        objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, ref strIntlFOREXSpotScripKey))
                    {
                        return CCommonConstants.FAILURE;
                    }
                    if (!m_objUpdatedKeyHashTable.Contains(strIntlFOREXSpotScripKey))
                    {
                        m_objUpdatedKeyHashTable.Add(strIntlFOREXSpotScripKey, objTickerPlantIntlFOREXScripInfo);
                    }
                    else
                    {
                        m_objUpdatedKeyHashTable[strIntlFOREXSpotScripKey] = objTickerPlantIntlFOREXScripInfo;
                    }
                }

            }

            // Returns the literal 0 rather than a named constant once all nodes are queued.
            return 0;
        }

        /// <summary>
        /// Flushes the change queue into the master file that the CGetINTL_FOREXSpotScripFromFile
        /// singleton has open. For each change, the key is rebuilt from the record's own header
        /// segment and instrument type, and the stored detail object is looked up. That object
        /// supplies the record number, which places the marshaled bytes in the file. The queue is
        /// cleared and the stream closed only after every entry is handled.
        /// </summary>
        public short WriteIntlFOREXSpotScrip()
        {
            try
            {
                string strIntlFOREXSpotMasterFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\IntlFOREXSpotScripMaster.dat";
                System.IO.FileStream objFileStreamIntlFOREXSpot = CGetINTL_FOREXSpotScripFromFile.GetINTL_FOREXSpotScripFromFile().l_ReadFileINTLFOREXSpot;
                IDictionaryEnumerator objIntlFOREXSpotScripUpdateHashtableEnumerator = m_objUpdatedKeyHashTable.GetEnumerator();

                while (objIntlFOREXSpotScripUpdateHashtableEnumerator.MoveNext())
                {

                    string strIntlFOREXScripKey = objIntlFOREXSpotScripUpdateHashtableEnumerator.Key.ToString();
                    CTickerPlantIntlFOREXScripInfo objTickerPlantIntlFOREXScripInfoForWriting = new CTickerPlantIntlFOREXScripInfo();
                    objTickerPlantIntlFOREXScripInfoForWriting = (CTickerPlantIntlFOREXScripInfo)objIntlFOREXSpotScripUpdateHashtableEnumerator.Value;
                    string strIntlFOREXSpotScripKey = "";
                    // This key uses the header's segment and instrument type, so it matches the
                    // stored key only when those equal the FOREX spot constants used when storing.
                    if (CCommonConstants.FAILURE != CreateKey(objTickerPlantIntlFOREXScripInfoForWriting.m_objTickerPlantMsgHeader.m_nSegmentId, objTickerPlantIntlFOREXScripInfoForWriting.m_objTickerPlantMsgHeader.m_nInstrumentType, objTickerPlantIntlFOREXScripInfoForWriting.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode, ref strIntlFOREXSpotScripKey))
                    {
                        if (m_objIntlFOREXSpotScripInfoHashtable.ContainsKey(strIntlFOREXSpotScripKey))
                        {
                            CINTL_FOREXSpotScripDetail objIntlFOREXSpotScripDetail = (CINTL_FOREXSpotScripDetail)(m_objIntlFOREXSpotScripInfoHashtable[strIntlFOREXSpotScripKey]);
                            int nRecordNo = 0;
                            // The record number comes from the detail object, looked up by the
                            // change-queue key, and replaces any number the queued record carried.
                            // If the detail has no entry for that key, the record is skipped
                            // without a write.
                            if (CCommonConstants.FAILURE != objIntlFOREXSpotScripDetail.GetIntlFOREXSpotDetail(strIntlFOREXScripKey, ref nRecordNo))
                            {
                                if (objTickerPlantIntlFOREXScripInfoForWriting.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo != nRecordNo)
                                {
                                    objTickerPlantIntlFOREXScripInfoForWriting.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = nRecordNo;
                                }

                                tagInfoFeedIntlFOREXScripInfo struntFOREXSpotscripinfo = new tagInfoFeedIntlFOREXScripInfo();
                                ConvertClassToStructInfo(objTickerPlantIntlFOREXScripInfoForWriting, ref struntFOREXSpotscripinfo);
                                // Marshal.SizeOf gives the unmanaged size of one structure, which
                                // is also the stride between records in the file.
                                int Structsize = System.Runtime.InteropServices.Marshal.SizeOf(struntFOREXSpotscripinfo);
                                IntPtr buffer;
                                byte[] bytes = new byte[Structsize];
                                // The structure is marshaled into unmanaged memory and copied back
                                // out to get its raw bytes; the unmanaged block is freed before
                                // the file is touched.
                                buffer = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(bytes.Length);
                                System.Runtime.InteropServices.Marshal.StructureToPtr(struntFOREXSpotscripinfo, buffer, true);
                                System.Runtime.InteropServices.Marshal.Copy(buffer, bytes, 0, bytes.Length);
                                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(buffer);
                                // Records are 1-based, so record n starts at (n - 1) * size; with
                                // a 200-byte structure, record 3 is written at offset 400.
                                objFileStreamIntlFOREXSpot.Seek((objTickerPlantIntlFOREXScripInfoForWriting.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo - 1) * Structsize, System.IO.SeekOrigin.Begin);
                                objFileStreamIntlFOREXSpot.Write(bytes, 0, Structsize);



                            }
                        }
                        else
                        {
                            // A change whose scrip key is missing ends the flush at once, so the
                            // queue is not cleared and the stream is not closed on this path.
                            return CCommonConstants.FAILURE;
                        }
                    }
                }
                m_objUpdatedKeyHashTable.Clear();
                CGetINTL_FOREXSpotScripFromFile.GetINTL_FOREXSpotScripFromFile().l_ReadFileINTLFOREXSpot.Close();
                objFileStreamIntlFOREXSpot.Close();
                objFileStreamIntlFOREXSpot.Dispose();
                return CCommonConstants.SUCCESS;
            }
            catch (Exception)
            {
                return CCommonConstants.FAILURE;
            }

        }
        /// <summary>
        /// Clears the caller's list and then refills it with the records of every detail object.
        /// The order follows Hashtable enumeration.
        /// </summary>
        public short GetIntlFOREXSpotScripInfo(CLINKLIST f_objLinkListIntlFOREXSpotScripMaster)
        {
            CINTL_FOREXSpotScripDetail objIntlFOREXSpotScripDetail;
            IDictionaryEnumerator objIntlFOREXSpotScripInfoHashtableEnumerator = m_objIntlFOREXSpotScripInfoHashtable.GetEnumerator();
            f_objLinkListIntlFOREXSpotScripMaster.DeleteAllNodes();
            while (objIntlFOREXSpotScripInfoHashtableEnumerator.MoveNext())
            {
                objIntlFOREXSpotScripDetail = (CINTL_FOREXSpotScripDetail)objIntlFOREXSpotScripInfoHashtableEnumerator.Value;
                objIntlFOREXSpotScripDetail.GetIntlForexDetailRecords(f_objLinkListIntlFOREXSpotScripMaster);

            }

            return CCommonConstants.SUCCESS;
        }

        #endregion
        #region "CleanUp and Destructor"

        /// <summary>
        /// Empties only the scrip and symbol tables. The description tables, change queue, update
        /// times and record counter keep their values.
        /// </summary>
        public void CleanUp()
        {
            m_objIntlFOREXSpotScripInfoHashtable.Clear();

            m_objIntlFOREXSpotSymbolAndFTCodeHashTable.Clear();

        }

        #endregion


        #region BSE Quick Watch
        /// <summary>
        /// Splits a pair description of the form "X Vs Y" into left and right parts and stores each
        /// part against its half of the symbol. For example, "Euro Vs US Dollar" with symbol
        /// "EURUSD" stores "Euro"-&gt;"EUR" and "US Dollar"-&gt;"USD". The symbol must have at
        /// least three characters, and the description must contain " Vs ". The method is called
        /// for each node during the loads.
        /// </summary>
        private short AddorUpdateInSymbolDescriptionTable(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            string strSymbol = "";
            string strDescriptionKey = "";
            string strLeftSymbol = "";
            string strRightSymbol = "";
            string strLeftDescriptionKey = "";
            string strRightDescriptionKey = "";

            if (CCommonConstants.FAILURE == CreateSymbolDescriptionKey(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btDescription, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, ref strSymbol, ref strDescriptionKey))
            {
                return CCommonConstants.FAILURE;
            }
            // For instrument types other than FOREX spot, CreateSymbolDescriptionKey leaves the
            // description key at its initial "", so those records are skipped here, as are
            // descriptions that are empty or "0".
            if (strDescriptionKey != "" && strDescriptionKey != "0")
            {
                strLeftDescriptionKey = strDescriptionKey.Substring(0, strDescriptionKey.IndexOf(" Vs ")).ToString().Trim();
                // The 4 skipped after IndexOf is the length of " Vs ", so the right part starts
                // just after the separator.
                strRightDescriptionKey = strDescriptionKey.Substring(strDescriptionKey.IndexOf(" Vs ") + 4, strDescriptionKey.Length - strDescriptionKey.IndexOf(" Vs ") - 4).ToString().Trim();
                strLeftSymbol = strSymbol.Substring(0, 3);
                strRightSymbol = strSymbol.Substring(3, strSymbol.Length - 3);
                if (IsLeftSymbolDescriptionKeyExist(strLeftDescriptionKey) == CCommonConstants.KEY_DOES_NOT_EXIST)
                {
                    m_objIntlFOREXLeftSpotDescriptionInfoHashtable.Add(strLeftDescriptionKey, strLeftSymbol);
                }
                if (IsRightSymbolDescriptionKeyExist(strRightDescriptionKey) == CCommonConstants.KEY_DOES_NOT_EXIST)
                {
                    m_objIntlFOREXRightSpotDescriptionInfoHashtable.Add(strRightDescriptionKey, strRightSymbol);
                }
            }

            return CCommonConstants.SUCCESS;
        }

        /// <summary>
        /// Decodes both byte buffers as ASCII and removes NUL characters from both ends. Only the
        /// FOREX spot instrument type fills the keys; any other type sets the symbol to "" and
        /// leaves the description key as the caller passed it. The method always returns SUCCESS.
        /// </summary>
        public static short CreateSymbolDescriptionKey(int f_dtInstrumentType, byte[] f_btDescription, byte[] f_btSymbol, ref string f_strSymbolKey, ref string f_strDescriptionKey)
        {
            if (f_dtInstrumentType == (int)CCommonConstants.E_INSTRUMENTTYPE.INTL_FOREXSPOT_INSTRUMENTTYPE)
            {
                f_strSymbolKey = System.Text.Encoding.ASCII.GetString(f_btSymbol).Trim('\0');
                f_strDescriptionKey = System.Text.Encoding.ASCII.GetString(f_btDescription).Trim('\0');
            }
            else
            {
                f_strSymbolKey = "";
            }

            return CCommonConstants.SUCCESS;

        }

        private short IsLeftSymbolDescriptionKeyExist(string f_strSymbolKey)
        {
            if (!(m_objIntlFOREXLeftSpotDescriptionInfoHashtable.ContainsKey(f_strSymbolKey)))
                return CCommonConstants.KEY_DOES_NOT_EXIST;
            return CCommonConstants.KEY_ALREADY_EXIST;
        }
        private short IsRightSymbolDescriptionKeyExist(string f_strSymbolKey)
        {
            if (!(m_objIntlFOREXRightSpotDescriptionInfoHashtable.ContainsKey(f_strSymbolKey)))
                return CCommonConstants.KEY_DOES_NOT_EXIST;
            return CCommonConstants.KEY_ALREADY_EXIST;
        }

        /// <summary>
        /// Hands out a reference to the live symbol map, not a copy, so changes the caller makes to
        /// it affect this object's lookups. The method always returns SYMBOL_FOUND.
        /// </summary>
        public short GetSymbolAndFTCodeInfo(ref Hashtable f_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable)
        {
            f_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable = m_objIntlFOREXSpotSymbolAndFTCodeHashTable;
            return CCommonConstants.SYMBOL_FOUND;
        }

        /// <summary>
        /// Builds a new DESCRIPTION/SYMBOL table from the left description map and adds it to the
        /// caller's DataSet. Tables already in the DataSet are kept. The method returns
        /// SYMBOL_FOUND even when the map is empty.
        /// </summary>
        public short GetLeftSymbolDescriptionInfo(ref DataSet  f_objIntlFOREXLeftSpotDescriptionInfoDataSet)
        {
            string strSymbol = "";
            string strDescriptionKey = "";
            DataTable objTable = new DataTable();
            DataColumn objColumn1 = new DataColumn("DESCRIPTION");
            DataColumn objColumn2 = new DataColumn("SYMBOL");
            objTable.Columns.Add(objColumn1);
            objTable.Columns.Add(objColumn2);
            IDictionaryEnumerator objIntlFOREXLeftSpotDescriptionInfoHashtableEnumerator = m_objIntlFOREXLeftSpotDescriptionInfoHashtable.GetEnumerator();
            while (objIntlFOREXLeftSpotDescriptionInfoHashtableEnumerator.MoveNext())
            {
                strDescriptionKey = (string)objIntlFOREXLeftSpotDescriptionInfoHashtableEnumerator.Key;
                strSymbol = (string)objIntlFOREXLeftSpotDescriptionInfoHashtableEnumerator.Value;
                objTable.Rows.Add(new object[] { strDescriptionKey, strSymbol });
            }
            f_objIntlFOREXLeftSpotDescriptionInfoDataSet.Tables.Add(objTable);
            return CCommonConstants.SYMBOL_FOUND;
        }

        /// <summary>
        /// Builds a new DESCRIPTION/SYMBOL table from the right description map, the same way as
        /// GetLeftSymbolDescriptionInfo, and adds it to the caller's DataSet.
        /// </summary>
        public short GetRightSymbolDescriptionInfo(ref DataSet  f_objIntlFOREXRightSpotDescriptionInfoDataSet)
        {
            string strSymbol = "";
            string strDescriptionKey = "";
            DataTable objTable = new DataTable();
            DataColumn objColumn1 = new DataColumn("DESCRIPTION");
            DataColumn objColumn2 = new DataColumn("SYMBOL");
            objTable.Columns.Add(objColumn1);
            objTable.Columns.Add(objColumn2);
            IDictionaryEnumerator objIntlFOREXRightSpotDescriptionInfoHashtableEnumerator = m_objIntlFOREXRightSpotDescriptionInfoHashtable.GetEnumerator();
            while (objIntlFOREXRightSpotDescriptionInfoHashtableEnumerator.MoveNext())
            {
                strDescriptionKey = (string)objIntlFOREXRightSpotDescriptionInfoHashtableEnumerator.Key;
                strSymbol = (string)objIntlFOREXRightSpotDescriptionInfoHashtableEnumerator.Value;
                objTable.Rows.Add(new object[] { strDescriptionKey, strSymbol });
            }
            f_objIntlFOREXRightSpotDescriptionInfoDataSet.Tables.Add(objTable);
            return CCommonConstants.SYMBOL_FOUND;
        }
        #endregion
    }

}
