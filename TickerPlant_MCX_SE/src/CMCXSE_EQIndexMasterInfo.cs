/*
 * Reads the MCX-SX equity index master table through the shared data layer and turns its rows into
 * several shapes: the latest update time, symbol-search entries, a name list, a DataSet table, and
 * filled index records. All query methods share one reader field. FillRecord copies whichever row
 * that reader is currently on, so it is only called inside a read loop. Only the FT code lookup
 * uses the in-memory cache; the other methods query the table each time.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Text;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// MCX-SX equity index master: the table MCXSXIndexMaster (nFTCode, sIndexName, nLstUpdTim)
    /// of the masters' data folder, read through the data layer like the FT code link and market
    /// breadth masters. Its records are keyed 34|3|FTCode. Every method returns 0 on success and
    /// -1 on failure.
    /// </summary>
    public class CMCXSE_EQIndexMasterInfo
    {
        // The index toolbar's default MCX-SX index (the main program, 046): the primary equity index's FT code, under
        // the instrument type (3) this master keys its rows with.
        public enum FTCODE { ACTIVE_MCXSE_INDICES_FT_CODE = CMCX_SE_Constants.TERMINAL_MCXSE_EQ_PRIMARY_INDEX_FTCODE }
        /// <summary>
        /// Its value matches the instrument type that CreateKey and FillRecord use for this master.
        /// </summary>
        public enum SUBCATEGORY { ACTIVE_MCXSE_INDICES_SUBCATEGORY_CODE = 3 }
        /// <summary>
        /// Each method overwrites this query text before it runs its query.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// This reader is shared by every query method and read by FillRecord. It is closed and
        /// disposed at the end of each method that opens it.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Records found by code, keyed like CreateKey; a cache hit hands back the stored object.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();

        /// <summary>
        /// Builds the key as segment|instrument type|FT code. For example, 34, 3 and 101 give
        /// "34|3|101". It never validates its inputs and always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strMCXSEEQIndexKey)
        {
            f_strMCXSEEQIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns the largest nLstUpdTim in the table. It returns 0 when the table is empty or the
        /// query yields no reader.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            int nMaxLastUpdateTime = 0;
            m_strQueryString = "select max(nLstUpdTim) as maxtime from MCXSXIndexMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // MAX over an empty table comes back as DBNull, so the value is read only when
                    // one is present.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                    {
                        nMaxLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMaxLastUpdateTime;
        }

        /// <summary>
        /// Adds each index of the master to the symbol search as "NAME.SX", valued with its key
        /// and "@@2"; -1 when the master's file is missing.
        /// </summary>
        public short InitializeMCXSEEQIndexMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            // The file is only checked for existence here. The rows themselves are read through
            // the data layer query.
            if (-1 == CCommonFunctions.CheckFileExists(f_strFileName))
            {
                CErrorLog.WriteLog("MCXSEIndexMasterInfo.cs", " InitializeMCXSEEQIndexMasterFileInfoForSymbolSearch()", " CheckFileExists() Failed.", 17);
                return -1;
            }
            string strKey = "";
            m_strQueryString = "select * from MCXSXIndexMaster ";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    int nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    string strIndexName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim();
                    // The segment and instrument type are fixed at 34 and 3, the same pair
                    // FillRecord writes into each record.
                    CreateKey(34, 3, nFTCode, ref strKey);
                    // Rows with an empty trimmed name are skipped. Nothing is added when the
                    // equity symbol tree is not set up.
                    if (CCommonFunctions.m_objSymbolDescrAllEquity != null && strIndexName != "")
                    {
                        // For example, name "ABC" with FT code 101 adds the node "ABC.SX" with the
                        // value "34|3|101@@2".
                        CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strIndexName + ".SX", strKey + "@@" + 2);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public short GetMCXSEEQIndexNames(ArrayList f_ArrayListMCXSEIndexMaster)
        {
            // DISTINCT is applied to the stored names before they are trimmed, so names that
            // differ only in padding can appear twice in the list.
            m_strQueryString = "select distinct(sIndexName) as IndexName from MCXSXIndexMaster ";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The caller's list is appended to, never cleared.
                    f_ArrayListMCXSEIndexMaster.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("IndexName")).ToString().Trim());
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public short GetMCXSEEQIndexDataSet(ref DataSet f_DataSetMCXSEIndexMaster)
        {
            // Both columns are added without a type, so they default to string and the FT code is
            // stored as text.
            DataTable objDataTable = new DataTable("MCXSXIndexMaster");
            objDataTable.Columns.Add("FTCode");
            objDataTable.Columns.Add("IndexName");
            m_strQueryString = "select * from MCXSXIndexMaster ";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    objDataTable.Rows.Add(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode")),
                                          m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim());
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // The DataSet must not be null and must not already hold a table named
            // MCXSXIndexMaster, or Add throws.
            f_DataSetMCXSEIndexMaster.Tables.Add(objDataTable);
            return 0;
        }

        /// <summary>
        /// Fills the record whose index name is the symbol; the record is left as it was when
        /// none is.
        /// </summary>
        public short GetMCXSEIndexMasterRecord(string f_strSymbol, ref CTickerPlantMCXSEEQIndexMasterInfo f_objTickerPlantMCXSEEQIndexMasterInfo)
        {
            m_strQueryString = "select * from MCXSXIndexMaster where sIndexName = ?";
            // The symbol is passed as the query parameter, so it must match sIndexName exactly.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString, f_strSymbol);
            if (m_objDataReader != null)
            {
                // Each matching row refills the same object, so the last row wins. The method
                // returns 0 even when no row matches.
                while (m_objDataReader.Read())
                {
                    FillRecord(f_objTickerPlantMCXSEEQIndexMasterInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Fills the record of the FT code (segment 34, instrument type 3); -1 when the master
        /// holds none.
        /// </summary>
        public short GetMCXSEIndexMasterRecord(int f_nSegmentId, int f_nInstrumenttype, int f_nFTCode, ref CTickerPlantMCXSEEQIndexMasterInfo f_objTickerPlantMCXSEEQIndexMasterInfo)
        {
            short nStatus = 0;
            string strKey = "";
            // The segment and instrument type arguments are not used. The key is always built with
            // 34 and 3.
            CreateKey(34, 3, f_nFTCode, ref strKey);
            if (m_objScripInfoHashtable.Contains(strKey))
            {
                nStatus = 1;
                // On a cache hit, the caller's reference is replaced by the cached object itself,
                // not by a copy.
                f_objTickerPlantMCXSEEQIndexMasterInfo = (CTickerPlantMCXSEEQIndexMasterInfo)m_objScripInfoHashtable[strKey];
            }
            else
            {
                m_strQueryString = "select * from MCXSXIndexMaster where nFTCode = ?";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString, f_nFTCode);
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // The caller's object is filled and then cached by reference. Later
                        // lookups of this FT code therefore get back this same object, including
                        // any changes made to it afterwards.
                        FillRecord(f_objTickerPlantMCXSEEQIndexMasterInfo);
                        nStatus = 1;
                        if (!m_objScripInfoHashtable.Contains(strKey))
                        {
                            m_objScripInfoHashtable.Add(strKey, f_objTickerPlantMCXSEEQIndexMasterInfo);
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // Status 1 means a cache hit or at least one matching row, and maps to 0. Anything
            // else maps to -1.
            return (short)((1 == nStatus) ? 0 : -1);
        }

        /// <summary>
        /// Adds to the list a new record for each index whose name starts with the portfolio's
        /// symbol.
        /// </summary>
        public short GetMCXSEIndexMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListMCXSEEQIndexMaster)
        {
            // The symbol bytes have their trailing null characters removed before use as a prefix.
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            m_strQueryString = "select * from MCXSXIndexMaster where sIndexName like ?";
            // Appending "%" makes this a prefix match. For example, "ABC" matches every name that
            // starts with ABC.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString, strSymbol + "%");
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A new record is created for each row, so list nodes never share an object.
                    CTickerPlantMCXSEEQIndexMasterInfo objIndexMasterInfo = new CTickerPlantMCXSEEQIndexMasterInfo();
                    FillRecord(objIndexMasterInfo);
                    f_objLinkListMCXSEEQIndexMaster.AddNode(objIndexMasterInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Copies the reader's current row into the record and sets segment 34 and instrument type
        /// 3. The reader must be positioned on a row when this is called.
        /// </summary>
        private void FillRecord(CTickerPlantMCXSEEQIndexMasterInfo f_objIndexMasterInfo)
        {
            f_objIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
            f_objIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
            f_objIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
            f_objIndexMasterInfo.m_objIndexMasterRecord.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
            // Encoding.ASCII turns each non-ASCII character into '?'.
            byte[] btIndexName = Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim());
            // The name field is zeroed first, so a shorter name does not leave bytes from an
            // earlier name behind.
            Array.Clear(f_objIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName, 0, f_objIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName.Length);
            // The copy is cut to the field's length. For example, a 20-byte name in a 16-byte
            // field keeps only its first 16 bytes, with no terminating zero.
            Buffer.BlockCopy(btIndexName, 0, f_objIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName, 0, Math.Min(btIndexName.Length, f_objIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName.Length));
        }
    }
}
