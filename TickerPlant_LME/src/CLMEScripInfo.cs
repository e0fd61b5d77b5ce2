/*
 * Loads LME scrip and reference master data from fixed-size binary record files, stores it in
 * database tables through CDataLayer and in in-memory tables, and answers the terminal's lookups
 * of symbols, expiries, strike prices and full scrip details. UpdateScripMasterIncrementalFileInfo
 * upserts incremental scrip files row by row and records, per target table, the smallest and
 * largest last-update time it wrote; the Temp getters read those values back. Reference masters
 * are loaded in two steps: a Get*Master call fills a CLINKLIST from its .dat file, then the
 * matching Load*FileInfo call builds the month-code view, grade-code hashtable or location table
 * that later lookups read. Scrip queries pick a table from instrument type, instrument code and
 * session indicator, or from the exchange symbol's prefix, and several of them pass their rows
 * through ModifyScripInfo to drop expired contracts. One data reader field is shared by every
 * query method.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using System.Collections;

namespace TickerPlant_LME
{
    /// <summary>
    /// One instance holds the per-table update-time trackers, a scrip cache and the
    /// reference-master tables. The lookups read state that the load calls fill, so both must run
    /// on the same instance.
    /// </summary>
    public class CLMEScripInfo
    {
        /// <summary>
        /// Shared data layer. Every SQL string runs through its ExecuteQuery, and the result is
        /// cast to OleDbDataReader. A null result is treated as "no rows" throughout this class.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Every query method reuses this one field. Each method overwrites it, reads it to the
        /// end, then closes and disposes it before returning on the normal path. One query must
        /// therefore finish before the next one starts on the same instance.
        /// </summary>
        private System.Data.OleDb.OleDbDataReader m_objDataReader;
        /// <summary>
        /// Cache of scrip details filled by GetLMEScripInfo(Int32, Int32, byte[], ref ...), keyed
        /// by the CreateKey string. CleanUp does not clear it, so once a key is stored, later
        /// requests for it are answered from here for the life of the instance and run no query.
        /// </summary>
        Hashtable m_objScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Min/max pairs: one for the main metal table, one for each of the seven spreads session
        /// tables, then plastic and steel. UpdateScripMasterIncrementalFileInfo sets all of them to
        /// zero and then widens each pair from the records it writes. A Min value of 0 means no
        /// record has been seen yet.
        /// </summary>
        int m_nMaxLMEMetalTempLastUpdatetime = 0;
        int m_nMinLMEMetalTempLastUpdatetime = 0;
        int m_nMaxLMEMetalSpreadsRingKerbTempLastUpdatetime = 0;
        int m_nMinLMEMetalSpreadsRingKerbTempLastUpdatetime = 0;
        int m_nMaxLMEMetalSpreadsRingTempLastUpdatetime = 0;
        int m_nMinLMEMetalSpreadsRingTempLastUpdatetime = 0;
        int m_nMaxLMEMetalSpreadsKerbTempLastUpdatetime = 0;
        int m_nMinLMEMetalSpreadsKerbTempLastUpdatetime = 0;
        int m_nMaxLMEMetalSpreadsSelectTempLastUpdatetime = 0;
        int m_nMinLMEMetalSpreadsSelectTempLastUpdatetime = 0;
        int m_nMaxLMEMetalSpreadsReportTempLastUpdatetime = 0;
        int m_nMinLMEMetalSpreadsReportTempLastUpdatetime = 0;
        int m_nMaxLMEMetalSpreadsInterOfficeTempLastUpdatetime = 0;
        int m_nMinLMEMetalSpreadsInterOfficeTempLastUpdatetime = 0;
        int m_nMaxLMEMetalSpreadsAdministrationTempLastUpdatetime = 0;
        int m_nMinLMEMetalSpreadsAdministrationTempLastUpdatetime = 0;
        int m_nMaxLMEPlasticTempLastUpdatetime = 0;
        int m_nMinLMEPlasticTempLastUpdatetime = 0;
        int m_nMaxLMESteelTempLastUpdatetime = 0;
        int m_nMinLMESteelTempLastUpdatetime = 0;
        /// <summary>
        /// Folder for the reference-master .dat files. The Get*Master readers create it if it is
        /// missing and append a backslash to this field on the first call, so later calls find the
        /// path already terminated.
        /// </summary>
        private string m_strWELNORIXMastersLogPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
        /// <summary>
        /// Month codes with the columns sMonthCode, sOptionType and sMonthDesc, which the
        /// constructor adds. LoadLMEMonthCodeMasterFileInfo clears and refills its rows.
        /// </summary>
        private DataTable m_dtMonthCodeMaster = new DataTable();
        /// <summary>
        /// Grade codes grouped by the upper-cased metal name that CreateGradeCodeKey returns. Each
        /// value is a DataSet holding one GradeCodeMaster table with every grade of that metal.
        /// </summary>
        private Hashtable m_objLMEWareHouseGradeCodeHashTable = new Hashtable();
        private Hashtable m_objLMEWareHouseLocationCodeHashTable = new Hashtable();
        /// <summary>
        /// Default view of m_dtMonthCodeMaster, set by LoadLMEMonthCodeMasterFileInfo. The month
        /// lookups change its RowFilter and leave the filter in place.
        /// </summary>
        DataView m_objDataViewMonthCodeMaster;
        /// <summary>
        /// Location rows. The two columns below are attached on the first
        /// AddorUpdateInLMEWareHouseLocationCodeTable call, guarded by m_StatusFlag. Clear removes
        /// rows but keeps the columns.
        /// </summary>
        private DataTable m_objDataTableLMEWareHouseLocationMasterName = new DataTable("LocationCodeMaster");
        private DataColumn m_DataColumLocationCode = new DataColumn("sLocationCode");
        private DataColumn m_DataColumnLocationDesc = new DataColumn("sLocationDesc");
        /// <summary>
        /// Wrapper DataSet that GetLMEWareHouseLocationDataSet hands out, holding the location
        /// table.
        /// </summary>
        private DataSet m_objDataSetLocationMaster = new DataSet();
        /// <summary>
        /// Becomes true once the location columns are attached. Nothing clears those columns, so
        /// nothing resets the flag either.
        /// </summary>
        private bool m_StatusFlag = false;

        private int m_nLMECurrencyCodeMaxLastUpdateTime = 0;
        private int m_nLMEPromptDateMasterMaxLastUpdateTime = 0;
        /// <summary>
        /// Highest month-code creation time seen by LoadLMEMonthCodeMasterFileInfo. It is only ever
        /// raised, never reset, so across reloads it keeps the largest value seen.
        /// </summary>
        private int m_nLMEMonthCodeMasterMaxLastUpdateTime = 0;
        private int m_nLMEWarehouseGradeCodeMasterMaxLastUpdateTime = 0;
        private int m_nLMEWarehouseLocationMasterMaxLastUpadateTime = 0;        

        /// <summary>
        /// Only the month-code table needs its columns before any rows arrive. The location table
        /// gets its columns lazily, on its first row.
        /// </summary>
        public CLMEScripInfo()
        {
            InitilizeTablesForOtherMasters();
        }

        /// <summary>
        /// Runs once from the constructor. Adding these column names to the same table a second
        /// time would throw a DuplicateNameException.
        /// </summary>
        private void InitilizeTablesForOtherMasters()
        {           

            DataColumn objDataColumnMonthCode = new DataColumn("sMonthCode");
            DataColumn objDataColumnOptionType = new DataColumn("sOptionType");
            DataColumn objDataColumnDescription = new DataColumn("sMonthDesc");
            // The column order here must match the three-value object arrays that
            // LoadLMEMonthCodeMasterFileInfo passes to Rows.Add: code, option type, description.
            m_dtMonthCodeMaster.Columns.AddRange(new DataColumn[3] { objDataColumnMonthCode, objDataColumnOptionType, objDataColumnDescription });
        }

        /// <summary>
        /// Doubles each single quote so the value can be placed inside a quoted SQL literal; for
        /// example, a'b becomes a''b. Null is returned unchanged and then concatenates as an empty
        /// string.
        /// </summary>
        private static string EscapeSingleQuote(string f_strValue)
        {
            if (f_strValue == null)
                return null;
            return f_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Maps an instrument code and session indicator to the metal scrip table to query. The
        /// SPREADS code selects one of seven per-session spreads tables; any other code selects the
        /// main metal table, whatever the session. Example: SPREADS with session 6 gives the
        /// spreads ring table, while a non-spread code with session 6 gives the main metal table.
        /// </summary>
        public string GetTableName(string f_strInstrumentCode, int f_nSessionIndicator)
        {
            if (f_strInstrumentCode == CTickerPlantLMESocketMessage.SPREADS)
            {
                switch (f_nSessionIndicator)
                {
                    case 1:
                        {
                            return CLMEConstants.TERMINAL_LME_METAL_SPREADSRINGKERB_SCRIP_FILENAME;
                        }
                    case 6:
                        {
                            return CLMEConstants.TERMINAL_LME_METAL_SPREADSRING_SCRIP_FILENAME;
                        }
                    case 7:
                        {
                            return CLMEConstants.TERMINAL_LME_METAL_SPREADSKERB_SCRIP_FILENAME;
                        }  
                    case 2:
                        {
                            return CLMEConstants.TERMINAL_LME_METAL_SPREADSSELECT_SCRIP_FILENAME;
                        }
                    case 4:
                        {
                            return CLMEConstants.TERMINAL_LME_METAL_SPREADSREPORT_SCRIP_FILENAME;
                        }
                    case 5:
                        {
                            return CLMEConstants.TERMINAL_LME_METAL_SPREADSADMINISTRATION_SCRIP_FILENAME;
                        }  
                     case 3:
                        {
                            return CLMEConstants.TERMINAL_LME_METAL_SPREADSINTEROFFICE_SCRIP_FILENAME;
                        }  
                    // A spreads session outside 1 to 7 yields an empty table name, so any query
                    // built from it names no table after "from".
                    default:
                        {
                            return "";
                        }
                }
            }            
            return CLMEConstants.TERMINAL_LME_METAL_SCRIP_FILENAME;
        }

        /// <summary>
        /// Gets the last update time of the LMEMetalScripMaster.
        /// </summary>
        /// <returns>Returns the last update time of the LMEMetalScripMaster.</returns>
        public Int32 GetLMEMetalMaxLastUpdateTime(string f_strInstrumentCode, int f_nSessionIndicator)
        {
            // Reads MAX(nLstUpdTim) from the table that GetTableName picks for this code and
            // session, so the spreads sessions are measured table by table.
            string strTableName = GetTableName(f_strInstrumentCode, f_nSessionIndicator);
            Int32 nLastUpdateTime = 0;
            string strQuery = "";
            strQuery = "select max(nLstUpdTim) as maxtime from " + strTableName;

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);
            // A null reader leaves the result at 0.
            if (m_objDataReader != null)
            {
                // The aggregate returns a single row. On an empty table its value is NULL, which
                // the IsDBNull check turns into the result 0.
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }

                // Close and Dispose release the shared reader before the next query can reuse the
                // field.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nLastUpdateTime;
        }

        /// <summary>
        /// Gets the last update time of the LMEMetalScripMaster.
        /// </summary>
        /// <returns>Returns the last update time of the LMEMetalScripMaster.</returns>
        public Int32 GetLMEMetalMinLastUpdateTime(string f_strInstrumentCode, int f_nSessionIndicator)
        {
            // Same as the max query, but with MIN(nLstUpdTim). Here too, 0 stands for an empty
            // table or a null reader.
            string strTableName = GetTableName(f_strInstrumentCode, f_nSessionIndicator);
            Int32 nLastUpdateTime = 0;
            string strQuery = "";
            strQuery = "select min(nLstUpdTim) as mintime from " + strTableName;

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nLastUpdateTime;
        }

        /// <summary>
        /// Gets the last update time of the LMEPlasticScripMaster.
        /// </summary>
        /// <returns>Returns the last update time of the LMEPlasticScripMaster.</returns>
        public Int32 GetLMEPlasticMaxLastUpdateTime()
        {
            // Plastic has a single table, so no code or session is needed. An empty table or a
            // null reader gives 0.
            Int32 nLastUpdateTime = 0;
            string strQuery = "";
            strQuery = "select max(nLstUpdTim) as maxtime from " + CCommonConstants.LMEPLASTICSCRIPMASTER_TABLE_NAME;

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nLastUpdateTime;
        }

        /// <summary>
        /// Gets the last update time of the LMEPlasticScripMaster.
        /// </summary>
        /// <returns>Returns the last update time of the LMEPlasticScripMaster.</returns>
        public Int32 GetLMEPlasticMinLastUpdateTime()
        {
            // Minimum counterpart of the plastic query. A NULL aggregate on an empty table comes
            // back as 0.
            Int32 nLastUpdateTime = 0;
            string strQuery = "";
            strQuery = "select min(nLstUpdTim) as mintime from " + CCommonConstants.LMEPLASTICSCRIPMASTER_TABLE_NAME;

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nLastUpdateTime;
        }

        /// <summary>
        /// Gets the last update time of the LMESteelScripMaster.
        /// </summary>
        /// <returns>Returns the last update time of the LMESteelScripMaster.</returns>
        public Int32 GetLMESteelMaxLastUpdateTime()
        {
            // Steel also has a single table. An empty table or a null reader gives 0.
            Int32 nLastUpdateTime = 0;
            string strQuery = "";
            strQuery = "select max(nLstUpdTim) as maxtime from " + CCommonConstants.LMESTEELSCRIPMASTER_TABLE_NAME;

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nLastUpdateTime;
        }

        /// <summary>
        /// Gets the last update time of the LMESteelScripMaster.
        /// </summary>
        /// <returns>Returns the last update time of the LMESteelScripMaster.</returns>
        public Int32 GetLMESteelMinLastUpdateTime()
        {
            // Minimum counterpart of the steel query, with the same 0 fallback.
            Int32 nLastUpdateTime = 0;
            string strQuery = "";
            strQuery = "select min(nLstUpdTim) as mintime from " + CCommonConstants.LMESTEELSCRIPMASTER_TABLE_NAME;

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nLastUpdateTime;
        }

        /// <summary>
        /// Gets the max. last update time from temporary LME metal scrip details.
        /// </summary>
        /// <returns>Last update time of temporary LME metal scrip details.</returns>
        public Int32 GetLMEMetalTempMaxLastUpdateTime(string f_strInstrumentCode, int f_nSessionIndicator)
        {
            // Returns the in-memory maximum recorded by the last
            // UpdateScripMasterIncrementalFileInfo call. It uses the same code/session switch as
            // GetTableName, so each table and its tracker pair up: 1 ring kerb, 6 ring, 7 kerb, 2
            // select, 3 inter office, 4 report, 5 administration.
            if (f_strInstrumentCode == CTickerPlantLMESocketMessage.SPREADS)
            {
                switch (f_nSessionIndicator)
                {
                    case 1:
                        {
                            return m_nMaxLMEMetalSpreadsRingKerbTempLastUpdatetime;
                        }
                    case 6:
                        {
                            return m_nMaxLMEMetalSpreadsRingTempLastUpdatetime;
                        }
                    case 7:
                        {
                            return m_nMaxLMEMetalSpreadsKerbTempLastUpdatetime;
                        }
                    case 2:
                        {
                            return m_nMaxLMEMetalSpreadsSelectTempLastUpdatetime;
                        }

                    case 3:
                        {
                            return m_nMaxLMEMetalSpreadsInterOfficeTempLastUpdatetime;
                        }
                    case 4:
                        {
                            return m_nMaxLMEMetalSpreadsReportTempLastUpdatetime;
                        }
                    case 5:
                        {
                            return m_nMaxLMEMetalSpreadsAdministrationTempLastUpdatetime;
                        }
                    // An unknown spreads session reads as 0, the same value as "nothing loaded".
                    default:
                        {
                            return 0;
                        }
                }
            }
            // Any code other than SPREADS reads the main metal tracker, matching GetTableName's
            // fallback.
            return m_nMaxLMEMetalTempLastUpdatetime;
        }

        /// <summary>
        /// Gets the min. last update time from temporary LME metal scrip details.
        /// </summary>
        /// <returns>Last update time of temporary LME metal scrip details.</returns>
        public Int32 GetLMEMetalTempMinLastUpdateTime(string f_strInstrumentCode, int f_nSessionIndicator)
        {
            // Minimum counterpart of the switch above. A value of 0 can mean either that no record
            // arrived or that the session is unknown.
            if (f_strInstrumentCode == CTickerPlantLMESocketMessage.SPREADS)
            {
                switch (f_nSessionIndicator)
                {
                    case 1:
                        {
                            return m_nMinLMEMetalSpreadsRingKerbTempLastUpdatetime;
                        }
                    case 6:
                        {
                            return m_nMinLMEMetalSpreadsRingTempLastUpdatetime;
                        }
                    case 7:
                        {
                            return m_nMinLMEMetalSpreadsKerbTempLastUpdatetime;
                        }
                    case 2:
                        {
                            return m_nMinLMEMetalSpreadsSelectTempLastUpdatetime;
                        }

                    case 3:
                        {
                            return m_nMinLMEMetalSpreadsInterOfficeTempLastUpdatetime;
                        }
                    case 4:
                        {
                            return m_nMinLMEMetalSpreadsReportTempLastUpdatetime;
                        }
                    case 5:
                        {
                            return m_nMinLMEMetalSpreadsAdministrationTempLastUpdatetime;
                        }
                    default:
                        {
                            return 0;
                        }
                }
            }
            return m_nMinLMEMetalTempLastUpdatetime;
        }

        /// <summary>
        /// Direct accessors, one tracker each, for callers that already know the spreads session.
        /// They return the same values the switches above return for sessions 1, 6, 7, 2, 4, 3 and
        /// 5.
        /// </summary>
        public Int32 GetLMEMetalSpreadsRingKerbTempMaxLastUpdateTime()
        {
            return m_nMaxLMEMetalSpreadsRingKerbTempLastUpdatetime;
        }

        public Int32 GetLMEMetalSpreadsRingKerbTempMinLastUpdateTime()
        {
            return m_nMinLMEMetalSpreadsRingKerbTempLastUpdatetime;
        }

        public Int32 GetLMEMetalSpreadsRingTempMaxLastUpdateTime()
        {
            return m_nMaxLMEMetalSpreadsRingTempLastUpdatetime;
        }

        public Int32 GetLMEMetalSpreadsRingTempMinLastUpdateTime()
        {
            return m_nMinLMEMetalSpreadsRingTempLastUpdatetime;
        }

        public Int32 GetLMEMetalSpreadsKerbTempMaxLastUpdateTime()
        {
            return m_nMaxLMEMetalSpreadsKerbTempLastUpdatetime;
        }

        public Int32 GetLMEMetalSpreadsKerbTempMinLastUpdateTime()
        {
            return m_nMinLMEMetalSpreadsKerbTempLastUpdatetime;
        }

        public Int32 GetLMEMetalTempSpreadsSelectMaxLastUpdateTime()
        {
            return m_nMaxLMEMetalSpreadsSelectTempLastUpdatetime;
        }

        public Int32 GetLMEMetalSpreadsSelectTempMinLastUpdateTime()
        {
            return m_nMinLMEMetalSpreadsSelectTempLastUpdatetime;
        }

        public Int32 GetLMEMetalSpreadsReportTempMaxLastUpdateTime()
        {
            return m_nMaxLMEMetalSpreadsReportTempLastUpdatetime;
        }

        public Int32 GetLMEMetalSpreadsReportTempMinLastUpdateTime()
        {
            return m_nMinLMEMetalSpreadsReportTempLastUpdatetime;
        }

        public Int32 GetLMEMetalSpreadsInterOfficeTempMaxLastUpdateTime()
        {
            return m_nMaxLMEMetalSpreadsInterOfficeTempLastUpdatetime;
        }

        public Int32 GetLMEMetalSpreadsInterOfficeTempMinLastUpdateTime()
        {
            return m_nMinLMEMetalSpreadsInterOfficeTempLastUpdatetime;
        }

        public Int32 GetLMEMetalSpreadsAdministrationTempMaxLastUpdateTime()
        {
            return m_nMaxLMEMetalSpreadsAdministrationTempLastUpdatetime;
        }

        public Int32 GetLMEMetalSpreadsAdministrationTempMinLastUpdateTime()
        {
            return m_nMinLMEMetalSpreadsAdministrationTempLastUpdatetime;
        }        

        /// <summary>
        /// Gets the max. last update time from temporary LME plastic scrip details.
        /// </summary>
        /// <returns>Last update time of temporary LME plastic scrip details.</returns>
        public Int32 GetLMEPlasticTempMaxLastUpdateTime()
        {
            // Stays 0 until an incremental file containing plastic records has been processed.
            return m_nMaxLMEPlasticTempLastUpdatetime;
        }

        /// <summary>
        /// Gets the min. last update time from temporary LME plastic scrip details.
        /// </summary>
        /// <returns>Last update time of temporary LME plastic scrip details.</returns>
        public Int32 GetLMEPlasticTempMinLastUpdateTime()
        {
            // Seeded by the first plastic record and lowered by any earlier time that follows.
            return m_nMinLMEPlasticTempLastUpdatetime;
        }

        /// <summary>
        /// Gets the max. last update time from temporary LME steel scrip details.
        /// </summary>
        /// <returns>Last update time of temporary LME steel scrip details.</returns>
        public Int32 GetLMESteelTempMaxLastUpdateTime()
        {
            // Stays 0 until an incremental file containing steel records has been processed.
            return m_nMaxLMESteelTempLastUpdatetime;
        }

        /// <summary>
        /// Gets the min. last update time from temporary LME steel scrip details.
        /// </summary>
        /// <returns>Last update time of temporary LME steel scrip details.</returns>
        public Int32 GetLMESteelTempMinLastUpdateTime()
        {
            // Seeded by the first steel record and lowered by any earlier time that follows.
            return m_nMinLMESteelTempLastUpdatetime;
        }


        /// <summary>
        /// Updates the scrip Master from Archive file.
        /// </summary>
        /// <param name="f_strFileName">Archive file to open and update from</param>
        public Int16 UpdateScripMasterIncrementalFileInfo(string f_strFileName, string f_strInstrumentCode, int f_nSessionIndicator)
        {
            // Upserts every fixed-size scrip record of an incremental file into its database table
            // and records, per table, the smallest and largest LastUpdateTime written. Each record
            // is first deleted by FT code and exchange symbol and then inserted, so a record seen
            // again replaces its earlier row instead of adding a second one. Returns 0 when the
            // file has been read through.
            int lnonodes = 0;
            string strQuery = "";

            // All trackers restart at 0 here, so the Temp getters describe only the most recent
            // file, not a running total across calls.
            m_nMaxLMEMetalTempLastUpdatetime = 0;
            m_nMinLMEMetalTempLastUpdatetime = 0;

            m_nMaxLMEMetalSpreadsRingKerbTempLastUpdatetime = 0;
            m_nMinLMEMetalSpreadsRingKerbTempLastUpdatetime = 0;

            m_nMaxLMEMetalSpreadsRingTempLastUpdatetime = 0;
            m_nMinLMEMetalSpreadsRingTempLastUpdatetime = 0;

            m_nMaxLMEMetalSpreadsKerbTempLastUpdatetime = 0;
            m_nMinLMEMetalSpreadsKerbTempLastUpdatetime = 0;

            m_nMaxLMEMetalSpreadsSelectTempLastUpdatetime = 0;
            m_nMinLMEMetalSpreadsSelectTempLastUpdatetime = 0;

            m_nMaxLMEMetalSpreadsReportTempLastUpdatetime = 0;
            m_nMinLMEMetalSpreadsReportTempLastUpdatetime = 0;

            m_nMaxLMEMetalSpreadsInterOfficeTempLastUpdatetime = 0;
            m_nMinLMEMetalSpreadsInterOfficeTempLastUpdatetime = 0;

            m_nMaxLMEMetalSpreadsAdministrationTempLastUpdatetime = 0;
            m_nMinLMEMetalSpreadsAdministrationTempLastUpdatetime = 0;

            m_nMaxLMEPlasticTempLastUpdatetime = 0;
            m_nMinLMEPlasticTempLastUpdatetime = 0;

            m_nMaxLMESteelTempLastUpdatetime = 0;
            m_nMinLMESteelTempLastUpdatetime = 0;

            // The stream is opened twice: once to create a missing file and once to read it.
            FileStream inStream;
            object objObject;

            string strTableName = "";
            strQuery = "";
            tagInfoFeedLMEScripInfo stInfoFeedLMEScripinfo;

            // This masters folder is relative to the current working directory, unlike
            // m_strWELNORIXMastersLogPath, which is rooted at the startup path.
            string strMastersPath = "MarketViewTerminalMasters";
            if (strMastersPath != null && !Directory.Exists(strMastersPath))
            {
                Directory.CreateDirectory(strMastersPath);
            }
            if (!strMastersPath.EndsWith("\\"))
            {
                strMastersPath += "\\";
            }
            string strFileName = strMastersPath + f_strFileName;
            // A missing file is created empty so that opening it for reading succeeds. The loop
            // below then runs zero times and every tracker stays at 0.
            if (!File.Exists(strFileName))
            {
                inStream = new FileStream(strFileName, FileMode.CreateNew);// CreateNew
                inStream.Close();
            }
            // Read-only access: this method never writes to the incremental file itself.
            inStream = new FileStream(strFileName, FileMode.Open, FileAccess.Read);

            // Buffer to read from archive from
            byte[] inBuf = new byte[Marshal.SizeOf(typeof(tagInfoFeedLMEScripInfo))];

            // Each pass reads one record's worth of bytes, and Read returning 0 at end of file
            // stops the loop. CheckFileSizeIntegrity lets a caller confirm beforehand that the
            // file length is a whole number of records.
            while (inStream.Read(inBuf, 0, inBuf.Length) > 0)
            {
                // A fresh structure for each record, whose size also sizes the unmanaged block
                // below.
                stInfoFeedLMEScripinfo = new tagInfoFeedLMEScripInfo();

                // The bytes are copied into unmanaged memory and marshalled back into the
                // structure, which turns the fixed-layout record into managed fields.
                // DestroyStructure releases anything the marshaller allocated for those fields,
                // and FreeCoTaskMem at the end of the pass frees the block itself.
                IntPtr buff = Marshal.AllocCoTaskMem(Marshal.SizeOf(stInfoFeedLMEScripinfo));
                Marshal.Copy(inBuf, 0, buff, Marshal.SizeOf(stInfoFeedLMEScripinfo));
                objObject = Marshal.PtrToStructure(buff, stInfoFeedLMEScripinfo.GetType());
                stInfoFeedLMEScripinfo = (tagInfoFeedLMEScripInfo)objObject;
                Marshal.DestroyStructure(buff, stInfoFeedLMEScripinfo.GetType());

                // The record's own instrument type picks the family: 1 metal, 2 plastic, 3 steel.
                // For metal, the target table and tracker come from the method's arguments rather
                // than from the record, so all metal records of one call go to the same table.
                switch (stInfoFeedLMEScripinfo.InfoFeedMsgHeader.InstrumentType)
                {
                    case 1: //Metal
                        if (f_strInstrumentCode == CTickerPlantLMESocketMessage.SPREADS)
                        {
                            switch (f_nSessionIndicator)
                            {
                                case 1:
                                    {
                                        // The table name computed here is the one the delete and
                                        // insert below use.
                                        strTableName = GetTableName(f_strInstrumentCode, f_nSessionIndicator);
                                        strQuery = strTableName + "";

                                        // Min starts at 0, meaning unset, so the first record
                                        // seeds it before the usual comparisons. Trace with times
                                        // 500, 300, 800: the first record sets min 500 and max
                                        // 500, the second lowers min to 300, and the third raises
                                        // max to 800.
                                        if (0 == m_nMinLMEMetalSpreadsRingKerbTempLastUpdatetime)
                                        {
                                            m_nMinLMEMetalSpreadsRingKerbTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime > m_nMaxLMEMetalSpreadsRingKerbTempLastUpdatetime)
                                        {
                                            m_nMaxLMEMetalSpreadsRingKerbTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime < m_nMinLMEMetalSpreadsRingKerbTempLastUpdatetime)
                                        {
                                            m_nMinLMEMetalSpreadsRingKerbTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        break;
                                    }
                                // Session 6: the same seed-then-widen steps, applied to the
                                // spreads ring table and its tracker pair.
                                case 6:
                                    {
                                        strTableName = GetTableName(f_strInstrumentCode, f_nSessionIndicator);
                                        strQuery = strTableName + "";

                                        if (0 == m_nMinLMEMetalSpreadsRingTempLastUpdatetime)
                                        {
                                            m_nMinLMEMetalSpreadsRingTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime > m_nMaxLMEMetalSpreadsRingTempLastUpdatetime)
                                        {
                                            m_nMaxLMEMetalSpreadsRingTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime < m_nMinLMEMetalSpreadsRingTempLastUpdatetime)
                                        {
                                            m_nMinLMEMetalSpreadsRingTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        break;
                                    }
                                // Session 7: the spreads kerb table and its tracker pair.
                                case 7:
                                    {
                                        strTableName = GetTableName(f_strInstrumentCode, f_nSessionIndicator);
                                        strQuery = strTableName + "";

                                        if (0 == m_nMinLMEMetalSpreadsKerbTempLastUpdatetime)
                                        {
                                            m_nMinLMEMetalSpreadsKerbTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime > m_nMaxLMEMetalSpreadsKerbTempLastUpdatetime)
                                        {
                                            m_nMaxLMEMetalSpreadsKerbTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime < m_nMinLMEMetalSpreadsKerbTempLastUpdatetime)
                                        {
                                            m_nMinLMEMetalSpreadsKerbTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        break;
                                    }                                

                                // Session 4: the spreads report table and its tracker pair.
                                case 4:
                                    {
                                        strTableName = GetTableName(f_strInstrumentCode, f_nSessionIndicator);
                                        strQuery = strTableName + "";

                                        if (0 == m_nMinLMEMetalSpreadsReportTempLastUpdatetime)
                                        {
                                            m_nMinLMEMetalSpreadsReportTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime > m_nMaxLMEMetalSpreadsReportTempLastUpdatetime)
                                        {
                                            m_nMaxLMEMetalSpreadsReportTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime < m_nMinLMEMetalSpreadsReportTempLastUpdatetime)
                                        {
                                            m_nMinLMEMetalSpreadsReportTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        break;
                                    }
                                // Session 2: the spreads select table and its tracker pair.
                                case 2:
                                    {
                                        strTableName = GetTableName(f_strInstrumentCode, f_nSessionIndicator);
                                        strQuery = strTableName + "";

                                        if (0 == m_nMinLMEMetalSpreadsSelectTempLastUpdatetime)
                                        {
                                            m_nMinLMEMetalSpreadsSelectTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime > m_nMaxLMEMetalSpreadsSelectTempLastUpdatetime)
                                        {
                                            m_nMaxLMEMetalSpreadsSelectTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime < m_nMinLMEMetalSpreadsSelectTempLastUpdatetime)
                                        {
                                            m_nMinLMEMetalSpreadsSelectTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        break;
                                    }
                                // Session 3: the spreads inter office table and its tracker pair.
                                case 3:
                                    {
                                        strTableName = GetTableName(f_strInstrumentCode, f_nSessionIndicator);
                                        strQuery = strTableName + "";

                                        if (0 == m_nMinLMEMetalSpreadsInterOfficeTempLastUpdatetime)
                                        {
                                            m_nMinLMEMetalSpreadsInterOfficeTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime > m_nMaxLMEMetalSpreadsInterOfficeTempLastUpdatetime)
                                        {
                                            m_nMaxLMEMetalSpreadsInterOfficeTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime < m_nMinLMEMetalSpreadsInterOfficeTempLastUpdatetime)
                                        {
                                            m_nMinLMEMetalSpreadsInterOfficeTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        break;
                                    }
                                // Session 5: the spreads administration table and its tracker
                                // pair.
                                case 5:
                                    {
                                        strTableName = GetTableName(f_strInstrumentCode, f_nSessionIndicator);
                                        strQuery = strTableName + "";

                                        if (0 == m_nMinLMEMetalSpreadsAdministrationTempLastUpdatetime)
                                        {
                                            m_nMinLMEMetalSpreadsAdministrationTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime > m_nMaxLMEMetalSpreadsAdministrationTempLastUpdatetime)
                                        {
                                            m_nMaxLMEMetalSpreadsAdministrationTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime < m_nMinLMEMetalSpreadsAdministrationTempLastUpdatetime)
                                        {
                                            m_nMinLMEMetalSpreadsAdministrationTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                                        }
                                        break;
                                    }
                                // Any other spreads session updates no tracker.
                                default:
                                    {
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // Non-spread metal records go to the main metal table, because
                            // GetTableName ignores the session for them.
                            strTableName = GetTableName(f_strInstrumentCode, f_nSessionIndicator);
                            strQuery = strTableName + "";

                            // The same seed-then-widen pattern as in the spreads branches, applied
                            // here to the main metal tracker pair.
                            if (0 == m_nMinLMEMetalTempLastUpdatetime)
                            {
                                m_nMinLMEMetalTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                            }
                            if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime > m_nMaxLMEMetalTempLastUpdatetime)
                            {
                                m_nMaxLMEMetalTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                            }
                            if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime < m_nMinLMEMetalTempLastUpdatetime)
                            {
                                m_nMinLMEMetalTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                            }
                        }
                        break;

                    case 2: //Plastic
                        // Plastic and steel each have one table named in CCommonConstants, plus
                        // their own tracker pair.
                        strTableName = CCommonConstants.LMEPLASTICSCRIPMASTER_TABLE_NAME;
                        strQuery = strTableName + "";

                        // An unset plastic minimum is seeded by this record, then both bounds are
                        // compared as above.
                        if (0 == m_nMinLMEPlasticTempLastUpdatetime)
                        {
                            m_nMinLMEPlasticTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                        }
                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime > m_nMaxLMEPlasticTempLastUpdatetime)
                        {
                            m_nMaxLMEPlasticTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                        }
                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime < m_nMinLMEPlasticTempLastUpdatetime)
                        {
                            m_nMinLMEPlasticTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                        }
                        break;

                    case 3: //Steel
                        // Steel uses its fixed table, with the same seeding and widening as
                        // plastic.
                        strTableName = CCommonConstants.LMESTEELSCRIPMASTER_TABLE_NAME;
                        strQuery = strTableName + "";

                        if (0 == m_nMinLMESteelTempLastUpdatetime)
                        {
                            m_nMinLMESteelTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                        }
                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime > m_nMaxLMESteelTempLastUpdatetime)
                        {
                            m_nMaxLMESteelTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                        }
                        if (stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime < m_nMinLMESteelTempLastUpdatetime)
                        {
                            m_nMinLMESteelTempLastUpdatetime = stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime;
                        }
                        break;
                }

                // The delete runs first so that the insert below does not add a second row for the
                // same FT code and exchange symbol. The symbol passes through
                // RemoveTrailingNullCharAndHandleSingleQoute before it is quoted.
                strQuery = "delete " + " from " + strTableName
                + " where nFTCode = " + stInfoFeedLMEScripinfo.ScripDetail.FTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedLMEScripinfo.ScripDetail.ExchangeSymbol) + "'";
                // The delete returns no rows. Any reader it yields is closed at once so the shared
                // field is free for the insert.
                m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

                // Counts the records processed in this call.
                lnonodes++;

                // Values are positional, so their order must match the table's column order: FT
                // code, symbol, exchange symbol, option type, expiry, strike price, strike
                // multiplier, currency code, last update time, session indicator, update flag,
                // realtime process flag, symbol detail info and instrument code. Text fields have
                // trailing nulls removed and quotes escaped; numbers are written as they are.
                strQuery = "insert into " + strTableName + " values("
                + stInfoFeedLMEScripinfo.ScripDetail.FTCode + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedLMEScripinfo.ScripDetail.Symbol) + "','"
                + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedLMEScripinfo.ScripDetail.ExchangeSymbol) + "','"
                + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedLMEScripinfo.ScripDetail.OptionType)
                + "'," + stInfoFeedLMEScripinfo.ScripDetail.ExpiryDate + "," + stInfoFeedLMEScripinfo.ScripDetail.StrikePrice + "," + stInfoFeedLMEScripinfo.ScripDetail.StrikePriceMultiplier + ", "
                + stInfoFeedLMEScripinfo.ScripDetail.CurrencyCode + ", " + stInfoFeedLMEScripinfo.ScripDetail.LastUpdateTime + "," + stInfoFeedLMEScripinfo.ScripDetail.SessionIndicator + "," + stInfoFeedLMEScripinfo.ScripDetail.UpdateFlag + ", "
                + stInfoFeedLMEScripinfo.ScripDetail.RealtimeProcessFlag + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedLMEScripinfo.ScripDetail.SymbolDetailInfo) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedLMEScripinfo.ScripDetail.InstrumentCode) + "')";

                // As with the delete, any reader returned by the insert is closed straight away.
                m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                // The unmanaged block is freed at the end of each pass, after the record's fields
                // have gone into the insert.
                Marshal.FreeCoTaskMem(buff);
            }
            // The stream is closed once the last record has been read.
            inStream.Close();

            return 0;
        }

        /// <summary>
        /// Reads every currency-code record from its .dat file in the masters folder and appends
        /// one CTickerPlantLMECurrencyCodeScripInfo per record to the caller's list. The list is
        /// not cleared first. A missing file is created empty and yields no nodes. The other four
        /// Get*Master methods below follow the same steps with their own record type and file name.
        /// </summary>
        public short GetLMECurrencyCodeMaster(CLINKLIST f_objLMECurrencyCodeMasterList)
        {
            // Creates the folder on first use. The backslash check that follows changes the shared
            // path field, so it affects every later Get*Master call.
            if (m_strWELNORIXMastersLogPath != null && !Directory.Exists(m_strWELNORIXMastersLogPath))
            {
                Directory.CreateDirectory(m_strWELNORIXMastersLogPath);
            }
            if (!m_strWELNORIXMastersLogPath.EndsWith("\\"))
            {
                m_strWELNORIXMastersLogPath += "\\";
            }
            FileStream inStream;
            object objObject;
            tagInfofeedLMECurrencyCodeScripInfo stInfoFeedLMECurrencyCodeScripinfo;
            CTickerPlantLMECurrencyCodeScripInfo objJaldaNorCurrencyCodeScripInfo;

            // The file name comes from CCommonConstants and is joined to the now-terminated folder
            // path.
            string strFileName = m_strWELNORIXMastersLogPath + CCommonConstants.LMECURRENCYCODEMASTERDAT_FILE_NAME;

            if (!File.Exists(strFileName))
            {
                inStream = new FileStream(strFileName, FileMode.CreateNew);// CreateNew
                inStream.Close();
            }
            // Opened for reading only. A just-created file is empty, so the loop does not run.
            inStream = new FileStream(strFileName, FileMode.Open, FileAccess.Read);

            // Buffer to read from archive from
            byte[] inBuf = new byte[Marshal.SizeOf(typeof(tagInfofeedLMECurrencyCodeScripInfo))];

            // Fixed-size reads, one record per pass, until Read returns 0.
            while (inStream.Read(inBuf, 0, inBuf.Length) > 0)
            {
                stInfoFeedLMECurrencyCodeScripinfo = new tagInfofeedLMECurrencyCodeScripInfo();
                objJaldaNorCurrencyCodeScripInfo = new CTickerPlantLMECurrencyCodeScripInfo();

                // Each record is marshalled through its own unmanaged block, which is freed at the
                // end of the pass.
                IntPtr buff = Marshal.AllocCoTaskMem(Marshal.SizeOf(stInfoFeedLMECurrencyCodeScripinfo));

                Marshal.Copy(inBuf, 0, buff, Marshal.SizeOf(stInfoFeedLMECurrencyCodeScripinfo));

                objObject = Marshal.PtrToStructure(buff, stInfoFeedLMECurrencyCodeScripinfo.GetType());
                stInfoFeedLMECurrencyCodeScripinfo = (tagInfofeedLMECurrencyCodeScripInfo)objObject;
                Marshal.DestroyStructure(buff, stInfoFeedLMECurrencyCodeScripinfo.GetType());

                // Copies the creation time, last update time, update flag, currency code and a
                // 51-byte description into the class object before it is linked.
                ConvertStructToClassInfo(stInfoFeedLMECurrencyCodeScripinfo, objJaldaNorCurrencyCodeScripInfo);
                // Nodes are added in file order; CLINKLIST keeps whatever order AddNode gives it.
                f_objLMECurrencyCodeMasterList.AddNode(objJaldaNorCurrencyCodeScripInfo);
                Marshal.FreeCoTaskMem(buff);
            }
            inStream.Close();
            return 0;
        }

        /// <summary>
        /// The same read-and-link loop for prompt-date records. ConvertStructToClassInfo copies
        /// their code, display and description fields.
        /// </summary>
        public short GetLMEPromptDateMaster(CLINKLIST f_objLMEPromptDateMasterList)
        {
            if (m_strWELNORIXMastersLogPath != null && !Directory.Exists(m_strWELNORIXMastersLogPath))
            {
                Directory.CreateDirectory(m_strWELNORIXMastersLogPath);
            }
            if (!m_strWELNORIXMastersLogPath.EndsWith("\\"))
            {
                m_strWELNORIXMastersLogPath += "\\";
            }
            FileStream inStream;
            object objObject;
            tagInfofeedLMEPromptDateCodeScripInfo stInfoFeedLMEPromptDateCodeScripinfo;
            CTickerPlantLMEPromptDateCodeScripInfo objJaldaNorPromptDateCodeScripInfo;

            // The prompt-date file name comes from CCommonConstants, in the same folder as the
            // currency file.
            string strFileName = m_strWELNORIXMastersLogPath + CCommonConstants.LMEPROMPTDATEMASTERDAT_FILE_NAME;

            if (!File.Exists(strFileName))
            {
                inStream = new FileStream(strFileName, FileMode.CreateNew);// CreateNew
                inStream.Close();
            }
            inStream = new FileStream(strFileName, FileMode.Open, FileAccess.Read);

            byte[] inBuf = new byte[Marshal.SizeOf(typeof(tagInfofeedLMEPromptDateCodeScripInfo))];

            while (inStream.Read(inBuf, 0, inBuf.Length) > 0)
            {
                stInfoFeedLMEPromptDateCodeScripinfo = new tagInfofeedLMEPromptDateCodeScripInfo();
                objJaldaNorPromptDateCodeScripInfo = new CTickerPlantLMEPromptDateCodeScripInfo();

                IntPtr buff = Marshal.AllocCoTaskMem(Marshal.SizeOf(stInfoFeedLMEPromptDateCodeScripinfo));
                Marshal.Copy(inBuf, 0, buff, Marshal.SizeOf(stInfoFeedLMEPromptDateCodeScripinfo));
                objObject = Marshal.PtrToStructure(buff, stInfoFeedLMEPromptDateCodeScripinfo.GetType());
                stInfoFeedLMEPromptDateCodeScripinfo = (tagInfofeedLMEPromptDateCodeScripInfo)objObject;
                Marshal.DestroyStructure(buff, stInfoFeedLMEPromptDateCodeScripinfo.GetType());

                // Each converted record becomes one node in the caller's list.
                ConvertStructToClassInfo(stInfoFeedLMEPromptDateCodeScripinfo, objJaldaNorPromptDateCodeScripInfo);
                f_objLMEPromptDateMasterList.AddNode(objJaldaNorPromptDateCodeScripInfo);
                Marshal.FreeCoTaskMem(buff);
            }
            inStream.Close();

            return 0;
        }

        /// <summary>
        /// Creates the hashtable key.
        /// </summary>
        /// <returns>
        /// Returns 0 for Success 
        /// </returns>
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol,
                                        ref string f_strScripKey)
        {
            // Builds segment|type|FTcode|symbol, with trailing nulls removed from the symbol.
            // Example: segment 7, type 1, FT code 1234 and symbol bytes ABC followed by nulls give
            // 7|1|1234|ABC. The result is the key used by m_objScripInfoHashtable, and the method
            // returns 0.
            f_strScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' +
                            CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);

            return 0;
        }


        /// <summary>
        /// Reads month-code records into the caller's list. LoadLMEMonthCodeMasterFileInfo must run
        /// afterwards to copy them into m_dtMonthCodeMaster, whose view the month lookups need.
        /// </summary>
        public short GetLMEMonthCodeMaster(CLINKLIST f_objLMEMonthCodeMasterList)
        {
            if (m_strWELNORIXMastersLogPath != null && !Directory.Exists(m_strWELNORIXMastersLogPath))
            {
                Directory.CreateDirectory(m_strWELNORIXMastersLogPath);
            }
            if (!m_strWELNORIXMastersLogPath.EndsWith("\\"))
            {
                m_strWELNORIXMastersLogPath += "\\";
            }
            FileStream inStream;
            object objObject;
            tagInfofeedLMEMonthCodeScripInfo stInfoFeedLMEMonthCodeScripinfo;
            CTickerPlantLMEMonthCodeScripInfo objJaldaNorMonthCodeScripInfo;

            // Month-code file name from CCommonConstants, in the shared masters folder.
            string strFileName = m_strWELNORIXMastersLogPath + CCommonConstants.LMEMONTHCODEMASTERDAT_FILE_NAME;

            if (!File.Exists(strFileName))
            {
                inStream = new FileStream(strFileName, FileMode.CreateNew);// CreateNew
                inStream.Close();
            }

            inStream = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
            byte[] inBuf = new byte[Marshal.SizeOf(typeof(tagInfofeedLMEMonthCodeScripInfo))];

            // One fixed-size month-code record per pass, until end of file.
            while (inStream.Read(inBuf, 0, inBuf.Length) > 0)
            {
                stInfoFeedLMEMonthCodeScripinfo = new tagInfofeedLMEMonthCodeScripInfo();
                objJaldaNorMonthCodeScripInfo = new CTickerPlantLMEMonthCodeScripInfo();

                IntPtr buff = Marshal.AllocCoTaskMem(Marshal.SizeOf(stInfoFeedLMEMonthCodeScripinfo));
                Marshal.Copy(inBuf, 0, buff, Marshal.SizeOf(stInfoFeedLMEMonthCodeScripinfo));
                objObject = Marshal.PtrToStructure(buff, stInfoFeedLMEMonthCodeScripinfo.GetType());
                stInfoFeedLMEMonthCodeScripinfo = (tagInfofeedLMEMonthCodeScripInfo)objObject;
                Marshal.DestroyStructure(buff, stInfoFeedLMEMonthCodeScripinfo.GetType());

                ConvertStructToClassInfo(stInfoFeedLMEMonthCodeScripinfo, objJaldaNorMonthCodeScripInfo);
                f_objLMEMonthCodeMasterList.AddNode(objJaldaNorMonthCodeScripInfo);
                Marshal.FreeCoTaskMem(buff);
            }
            inStream.Close();

            return 0;
        }


        /// <summary>
        /// Reads warehouse grade-code records into the caller's list.
        /// LoadLMEWarehouseGradeCodeMasterFileInfo then groups them by metal name.
        /// </summary>
        public short GetLMEWarehouseGradeCodeMaster(CLINKLIST f_objLMEWarehouseGradeCodeMasterList)
        {
            if (m_strWELNORIXMastersLogPath != null && !Directory.Exists(m_strWELNORIXMastersLogPath))
            {
                Directory.CreateDirectory(m_strWELNORIXMastersLogPath);
            }
            if (!m_strWELNORIXMastersLogPath.EndsWith("\\"))
            {
                m_strWELNORIXMastersLogPath += "\\";
            }
            FileStream inStream;
            object objObject;
            tagInfofeedLMEWarehouseGradeCodeScripInfo stInfoFeedLMEWarehouseGradeCodeScripinfo;
            CTickerPlantLMEWarehouseGradeCodeScripInfo objJaldaNorWarehouseGradeCodeScripInfo;

            // Grade-code file name from CCommonConstants, in the shared masters folder.
            string strFileName = m_strWELNORIXMastersLogPath + CCommonConstants.LMEWAREHOUSEGRADECODEMASTERDAT_FILE_NAME;

            if (!File.Exists(strFileName))
            {
                inStream = new FileStream(strFileName, FileMode.CreateNew);// CreateNew
                inStream.Close();
            }

            inStream = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
            byte[] inBuf = new byte[Marshal.SizeOf(typeof(tagInfofeedLMEWarehouseGradeCodeScripInfo))];

            // One fixed-size grade-code record per pass, each converted and appended as a node.
            while (inStream.Read(inBuf, 0, inBuf.Length) > 0)
            {
                stInfoFeedLMEWarehouseGradeCodeScripinfo = new tagInfofeedLMEWarehouseGradeCodeScripInfo();
                objJaldaNorWarehouseGradeCodeScripInfo = new CTickerPlantLMEWarehouseGradeCodeScripInfo();
                IntPtr buff = Marshal.AllocCoTaskMem(Marshal.SizeOf(stInfoFeedLMEWarehouseGradeCodeScripinfo));
                Marshal.Copy(inBuf, 0, buff, Marshal.SizeOf(stInfoFeedLMEWarehouseGradeCodeScripinfo));
                objObject = Marshal.PtrToStructure(buff, stInfoFeedLMEWarehouseGradeCodeScripinfo.GetType());
                stInfoFeedLMEWarehouseGradeCodeScripinfo = (tagInfofeedLMEWarehouseGradeCodeScripInfo)objObject;
                Marshal.DestroyStructure(buff, stInfoFeedLMEWarehouseGradeCodeScripinfo.GetType());

                ConvertStructToClassInfo(stInfoFeedLMEWarehouseGradeCodeScripinfo, objJaldaNorWarehouseGradeCodeScripInfo);
                f_objLMEWarehouseGradeCodeMasterList.AddNode(objJaldaNorWarehouseGradeCodeScripInfo);
                Marshal.FreeCoTaskMem(buff);
            }
            inStream.Close();

            return 0;
        }

        /// <summary>
        /// Reads warehouse location records into the caller's list.
        /// LoadLMEWarehouseLocationMasterFileInfo then turns them into rows of the location table.
        /// </summary>
        public short GetLMEWarehouseLocationMaster(CLINKLIST f_objLMEWarehouseLocationMasterList)
        {
            if (m_strWELNORIXMastersLogPath != null && !Directory.Exists(m_strWELNORIXMastersLogPath))
            {
                Directory.CreateDirectory(m_strWELNORIXMastersLogPath);
            }
            if (!m_strWELNORIXMastersLogPath.EndsWith("\\"))
            {
                m_strWELNORIXMastersLogPath += "\\";
            }
            FileStream inStream;
            object objObject;
            tagInfofeedLMEWarehouseLocationScripInfo stInfoFeedLMEWarehouseLocationScripInfo;
            CTickerPlantLMEWarehouseLocationScripInfo objJaldaNorWarehouseLocationScripInfo;

            // Unlike the other masters, this file name is written inline rather than taken from
            // CCommonConstants.
            string strFileName = m_strWELNORIXMastersLogPath + "LMEWarehouseLocationMaster.dat";

            if (!File.Exists(strFileName))
            {
                inStream = new FileStream(strFileName, FileMode.CreateNew); // CreateNew
                inStream.Close();
            }

            inStream = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
            byte[] inBuf = new byte[Marshal.SizeOf(typeof(tagInfofeedLMEWarehouseLocationScripInfo))];

            // One fixed-size location record per pass, each converted and appended as a node.
            while (inStream.Read(inBuf, 0, inBuf.Length) > 0)
            {
                stInfoFeedLMEWarehouseLocationScripInfo = new tagInfofeedLMEWarehouseLocationScripInfo();
                objJaldaNorWarehouseLocationScripInfo = new CTickerPlantLMEWarehouseLocationScripInfo();
                IntPtr buff = Marshal.AllocCoTaskMem(Marshal.SizeOf(stInfoFeedLMEWarehouseLocationScripInfo));
                Marshal.Copy(inBuf, 0, buff, Marshal.SizeOf(stInfoFeedLMEWarehouseLocationScripInfo));
                objObject = Marshal.PtrToStructure(buff, stInfoFeedLMEWarehouseLocationScripInfo.GetType());
                stInfoFeedLMEWarehouseLocationScripInfo = (tagInfofeedLMEWarehouseLocationScripInfo)objObject;
                Marshal.DestroyStructure(buff, stInfoFeedLMEWarehouseLocationScripInfo.GetType());

                ConvertStructToClassInfo(stInfoFeedLMEWarehouseLocationScripInfo, objJaldaNorWarehouseLocationScripInfo);
                f_objLMEWarehouseLocationMasterList.AddNode(objJaldaNorWarehouseLocationScripInfo);
                Marshal.FreeCoTaskMem(buff);
            }
            inStream.Close();

            return 0;
        }

        public Int32 LMECurrencyCodeMaxLastUpdateTime
        {
            get
            {
                return m_nLMECurrencyCodeMaxLastUpdateTime;
            }
        }

        public Int32 LMEPromptDateMasterMaxLastUpdateTime
        {
            get
            {
                return m_nLMEPromptDateMasterMaxLastUpdateTime;
            }
        }

        /// <summary>
        /// Highest creation time among the month-code records loaded so far. It stays 0 until
        /// LoadLMEMonthCodeMasterFileInfo has seen a record.
        /// </summary>
        public Int32 LMEMonthCodeMasterMaxLastUpdateTime
        {
            get
            {
                return m_nLMEMonthCodeMasterMaxLastUpdateTime;
            }
        }

        public Int32 LMEWarehouseGradeCodeMasterMaxLastUpdateTime
        {
            get
            {
                return m_nLMEWarehouseGradeCodeMasterMaxLastUpdateTime;
            }
        }

        public Int32 LMEWarehouseLocationMasterMaxLastUpadateTime
        {
            get
            {
                return m_nLMEWarehouseLocationMasterMaxLastUpadateTime;
            }
        }

        /// <summary>
        /// Rebuilds m_dtMonthCodeMaster from a list filled by GetLMEMonthCodeMaster and exposes its
        /// default view for GetLMEMonthDescription and GetLMEOptionTypeForOptionAndTapo. Rows are
        /// cleared first, so a reload replaces the table's contents rather than adding to them.
        /// </summary>
        public Int16 LoadLMEMonthCodeMasterFileInfo(CLINKLIST f_objLMEMonthCodeMasterList)
        {
            CTickerPlantLMEMonthCodeScripInfo objTempJaldaNorMonthCodeScripInfo = null;
            m_dtMonthCodeMaster.Clear();
            int nNoofNode = f_objLMEMonthCodeMasterList.GetNoOfNodes();

            // The first index uses GetFirstNode and every later one uses GetNextNode, so the walk
            // depends on the list's own iteration position and visits each node once.
            for (int nCnt = 0; nCnt < nNoofNode; nCnt++)
            {
                if (nCnt == 0)
                {
                    objTempJaldaNorMonthCodeScripInfo = (CTickerPlantLMEMonthCodeScripInfo)f_objLMEMonthCodeMasterList.GetFirstNode();
                }
                else
                {
                    objTempJaldaNorMonthCodeScripInfo = (CTickerPlantLMEMonthCodeScripInfo)f_objLMEMonthCodeMasterList.GetNextNode();
                }

                // A null node is skipped rather than added as an empty row.
                if (null != objTempJaldaNorMonthCodeScripInfo)
                {
                    // Trailing nulls are removed from each fixed-width byte field before it is
                    // stored as text, so the RowFilter comparisons in the month lookups match
                    // plain strings.
                    string strMonthCode = CCommonFunctions.RemoveTrailingNullChar(objTempJaldaNorMonthCodeScripInfo.m_objMonthCodeScripDetail.m_btMonthCode);
                    string strOptionType = CCommonFunctions.RemoveTrailingNullChar(objTempJaldaNorMonthCodeScripInfo.m_objMonthCodeScripDetail.m_btOptionType);
                    string strMonthDescription = CCommonFunctions.RemoveTrailingNullChar(objTempJaldaNorMonthCodeScripInfo.m_objMonthCodeScripDetail.m_btMonthDescription);
                    this.m_dtMonthCodeMaster.Rows.Add(new object[3] { strMonthCode, strOptionType, strMonthDescription });

                    // Keeps the highest creation time seen. The field is not reset here, so across
                    // reloads it only grows.
                    if (m_nLMEMonthCodeMasterMaxLastUpdateTime < objTempJaldaNorMonthCodeScripInfo.m_objMonthCodeScripDetail.m_nCreationTime)
                        m_nLMEMonthCodeMasterMaxLastUpdateTime = objTempJaldaNorMonthCodeScripInfo.m_objMonthCodeScripDetail.m_nCreationTime;
                }
            }

            // The view is created after the rows are in place. Until this line runs,
            // m_objDataViewMonthCodeMaster is null.
            m_objDataViewMonthCodeMaster = this.m_dtMonthCodeMaster.DefaultView;
            return 0;
        }

        /// <summary>
        /// Rebuilds the grade-code hashtable from a list filled by GetLMEWarehouseGradeCodeMaster.
        /// The table is cleared first, so metals missing from the new list disappear.
        /// </summary>
        public Int16 LoadLMEWarehouseGradeCodeMasterFileInfo(CLINKLIST f_objLMEWarehouseGradeCodeMasterList)
        {
            CTickerPlantLMEWarehouseGradeCodeScripInfo objTempJaldaNorWarehouseGradeCodeScripInfo = null;

            int nNoofNode = f_objLMEWarehouseGradeCodeMasterList.GetNoOfNodes();
            m_objLMEWareHouseGradeCodeHashTable.Clear();

            // Walks the list with GetFirstNode and then GetNextNode, the same pattern as the
            // month-code load.
            for (int nCntLMEWarehouseGradeCode = 0; nCntLMEWarehouseGradeCode < nNoofNode; nCntLMEWarehouseGradeCode++)
            {
                if (nCntLMEWarehouseGradeCode == 0)
                {
                    objTempJaldaNorWarehouseGradeCodeScripInfo = (CTickerPlantLMEWarehouseGradeCodeScripInfo)f_objLMEWarehouseGradeCodeMasterList.GetFirstNode();
                }
                else
                {
                    objTempJaldaNorWarehouseGradeCodeScripInfo = (CTickerPlantLMEWarehouseGradeCodeScripInfo)f_objLMEWarehouseGradeCodeMasterList.GetNextNode();
                }

                // Each node is added to the DataSet for its metal name; that DataSet is created
                // the first time the metal appears.
                AddorUpdateInLMEWareHouseGradeCodeTable(objTempJaldaNorWarehouseGradeCodeScripInfo);
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds the location table's rows from a list filled by GetLMEWarehouseLocationMaster.
        /// Clear drops only the rows; the columns stay attached.
        /// </summary>
        public Int16 LoadLMEWarehouseLocationMasterFileInfo(CLINKLIST f_objLMEWarehouseLocationMasterList)
        {
            CTickerPlantLMEWarehouseLocationScripInfo objTempJaldaNorWarehouseLocationScripInfo = null;

            int nNoofNode = f_objLMEWarehouseLocationMasterList.GetNoOfNodes();
            m_objDataTableLMEWareHouseLocationMasterName.Clear();

            for (int nCntLMEWarehouseLocation = 0; nCntLMEWarehouseLocation < nNoofNode; nCntLMEWarehouseLocation++)
            {
                if (nCntLMEWarehouseLocation == 0)
                {
                    objTempJaldaNorWarehouseLocationScripInfo = (CTickerPlantLMEWarehouseLocationScripInfo)f_objLMEWarehouseLocationMasterList.GetFirstNode();
                }
                else
                {
                    objTempJaldaNorWarehouseLocationScripInfo = (CTickerPlantLMEWarehouseLocationScripInfo)f_objLMEWarehouseLocationMasterList.GetNextNode();
                }
                // Appends one row per node. No key check is made, so a location repeated in the
                // list appears twice.
                AddorUpdateInLMEWareHouseLocationCodeTable(objTempJaldaNorWarehouseLocationScripInfo);
            }

            return 0;
        }

        /// <summary>
        /// Copies one marshalled currency record into its class form. The description copy is a
        /// fixed 51 bytes, so both arrays must be at least that long or Buffer.BlockCopy throws.
        /// </summary>
        private Int16 ConvertStructToClassInfo(tagInfofeedLMECurrencyCodeScripInfo f_stInfoFeedLMECurrencyCodeScripinfo, CTickerPlantLMECurrencyCodeScripInfo f_objJaldaNorCurrencyCodeScripInfo)
        {
            f_objJaldaNorCurrencyCodeScripInfo.m_objCurrencyCodeScripDetail.m_nCreationTime = f_stInfoFeedLMECurrencyCodeScripinfo.ScripDetail.CreationTime;
            f_objJaldaNorCurrencyCodeScripInfo.m_objCurrencyCodeScripDetail.m_nLastUpdateTime = f_stInfoFeedLMECurrencyCodeScripinfo.ScripDetail.LastUpdateTime;
            f_objJaldaNorCurrencyCodeScripInfo.m_objCurrencyCodeScripDetail.m_nUpdateFlag = f_stInfoFeedLMECurrencyCodeScripinfo.ScripDetail.UpdateFlag;
            f_objJaldaNorCurrencyCodeScripInfo.m_objCurrencyCodeScripDetail.m_btCurrencyCode = f_stInfoFeedLMECurrencyCodeScripinfo.ScripDetail.CurrencyCode;
            Buffer.BlockCopy(f_stInfoFeedLMECurrencyCodeScripinfo.ScripDetail.CurrencyDescription, 0, f_objJaldaNorCurrencyCodeScripInfo.m_objCurrencyCodeScripDetail.m_btCurrencyDescription, 0, 51);
            return 0;
        }

        /// <summary>
        /// Copies the times and update flag, then the fixed 3-, 11- and 31-byte prompt date code,
        /// display and description. These are the same sizes as DATA_SIZE_THREE, DATA_SIZE_ELEVEN
        /// and DATA_SIZE_THIRTY_ONE.
        /// </summary>
        private Int16 ConvertStructToClassInfo(tagInfofeedLMEPromptDateCodeScripInfo f_stInfoFeedLMEPromptDateCodeScripinfo, CTickerPlantLMEPromptDateCodeScripInfo f_objJaldaNorPromptDateCodeScripInfo)
        {
            f_objJaldaNorPromptDateCodeScripInfo.m_objPromptDateCodeScripDetail.m_nCreationTime = f_stInfoFeedLMEPromptDateCodeScripinfo.ScripDetail.CreationTime;
            f_objJaldaNorPromptDateCodeScripInfo.m_objPromptDateCodeScripDetail.m_nLastUpdateTime = f_stInfoFeedLMEPromptDateCodeScripinfo.ScripDetail.LastUpdateTime;
            f_objJaldaNorPromptDateCodeScripInfo.m_objPromptDateCodeScripDetail.m_nUpdateFlag = f_stInfoFeedLMEPromptDateCodeScripinfo.ScripDetail.UpdateFlag;
            Buffer.BlockCopy(f_stInfoFeedLMEPromptDateCodeScripinfo.ScripDetail.PromptDateCode, 0, f_objJaldaNorPromptDateCodeScripInfo.m_objPromptDateCodeScripDetail.m_btPromptDateCode, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedLMEPromptDateCodeScripinfo.ScripDetail.PromptDateDisplay, 0, f_objJaldaNorPromptDateCodeScripInfo.m_objPromptDateCodeScripDetail.m_btPromptDateDisplay, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedLMEPromptDateCodeScripinfo.ScripDetail.PromptDateDescription, 0, f_objJaldaNorPromptDateCodeScripInfo.m_objPromptDateCodeScripDetail.m_btPromptDateDescription, 0, 31);
            return 0;
        }

        private Int16 ConvertStructToClassInfo(tagInfofeedLMEMonthCodeScripInfo f_stInfofeedLMEMonthCodeScripInfo, CTickerPlantLMEMonthCodeScripInfo f_objJaldaNorMonthCodeScripInfo)
        {
            f_objJaldaNorMonthCodeScripInfo.m_objMonthCodeScripDetail.m_nCreationTime = f_stInfofeedLMEMonthCodeScripInfo.ScripDetail.CreationTime;
            f_objJaldaNorMonthCodeScripInfo.m_objMonthCodeScripDetail.m_btOptionType = f_stInfofeedLMEMonthCodeScripInfo.ScripDetail.OptionType;
            f_objJaldaNorMonthCodeScripInfo.m_objMonthCodeScripDetail.m_btMonthCode = f_stInfofeedLMEMonthCodeScripInfo.ScripDetail.MonthCode;
            Buffer.BlockCopy(f_stInfofeedLMEMonthCodeScripInfo.ScripDetail.OptionType, 0, f_objJaldaNorMonthCodeScripInfo.m_objMonthCodeScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfofeedLMEMonthCodeScripInfo.ScripDetail.MonthDescription, 0, f_objJaldaNorMonthCodeScripInfo.m_objMonthCodeScripDetail.m_btMonthDescription, 0, 21);
            return 0;
        }

        /// <summary>
        /// Copies the grade code (5 bytes), the metal code (3), and the metal name and grade
        /// description (51 each) with the times and flag. The metal name later becomes the grouping
        /// key.
        /// </summary>
        private Int16 ConvertStructToClassInfo(tagInfofeedLMEWarehouseGradeCodeScripInfo f_stInfofeedLMEWarehouseGradeCodeScripInfo, CTickerPlantLMEWarehouseGradeCodeScripInfo f_objJaldaNorWarehouseGradeCodeScripInfo)
        {
            f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_nCreationTime = f_stInfofeedLMEWarehouseGradeCodeScripInfo.ScripDetail.CreationTime;
            f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_nLastUpdateTime = f_stInfofeedLMEWarehouseGradeCodeScripInfo.ScripDetail.LastUpdateTime;
            f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_nUpdateFlag = f_stInfofeedLMEWarehouseGradeCodeScripInfo.ScripDetail.UpdateFlag;
            Buffer.BlockCopy(f_stInfofeedLMEWarehouseGradeCodeScripInfo.ScripDetail.GradeCode, 0, f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btGradeCode, 0, 5);
            Buffer.BlockCopy(f_stInfofeedLMEWarehouseGradeCodeScripInfo.ScripDetail.MetalCode, 0, f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btMetalCode, 0, 3);
            Buffer.BlockCopy(f_stInfofeedLMEWarehouseGradeCodeScripInfo.ScripDetail.MetalName, 0, f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btMetalName, 0, 51);
            Buffer.BlockCopy(f_stInfofeedLMEWarehouseGradeCodeScripInfo.ScripDetail.GradeDescription, 0, f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btGradeDescription, 0, 51);
            return 0;
        }

        /// <summary>
        /// Copies the 5-byte location code and the 51-byte description, together with the creation
        /// time, last update time and update flag.
        /// </summary>
        private Int16 ConvertStructToClassInfo(tagInfofeedLMEWarehouseLocationScripInfo f_stInfofeedLMEWarehouseLocationScripInfo, CTickerPlantLMEWarehouseLocationScripInfo f_objJaldaNorWarehouseLocationScripInfo)
        {
            f_objJaldaNorWarehouseLocationScripInfo.m_objWarehouseLocationScripDetail.m_nCreationTime = f_stInfofeedLMEWarehouseLocationScripInfo.ScripDetail.CreationTime;
            f_objJaldaNorWarehouseLocationScripInfo.m_objWarehouseLocationScripDetail.m_nLastUpdateTime = f_stInfofeedLMEWarehouseLocationScripInfo.ScripDetail.LastUpdateTime;
            f_objJaldaNorWarehouseLocationScripInfo.m_objWarehouseLocationScripDetail.m_nUpdateFlag = f_stInfofeedLMEWarehouseLocationScripInfo.ScripDetail.UpdateFlag;
            Buffer.BlockCopy(f_stInfofeedLMEWarehouseLocationScripInfo.ScripDetail.LocationCode, 0, f_objJaldaNorWarehouseLocationScripInfo.m_objWarehouseLocationScripDetail.m_btLocationCode, 0, 5);
            Buffer.BlockCopy(f_stInfofeedLMEWarehouseLocationScripInfo.ScripDetail.LocationDescription, 0, f_objJaldaNorWarehouseLocationScripInfo.m_objWarehouseLocationScripDetail.m_btLocationDescription, 0, 51);
            return 0;
        }

        /// <summary>
        /// Adds one grade row to the DataSet for this record's metal. The first record of a metal
        /// creates a DataSet with a GradeCodeMaster table whose columns are sGradeCode, sMetalCode,
        /// sGradeDesc and CodeDesc; later records append rows to that same table. CodeDesc joins
        /// description and code with a dash: description Alpha and code A1 give Alpha-A1.
        /// </summary>
        private Int16 AddorUpdateInLMEWareHouseGradeCodeTable(CTickerPlantLMEWarehouseGradeCodeScripInfo f_objJaldaNorWarehouseGradeCodeScripInfo)
        {
            string strGradeCodeKey = "";
            // The key is built from the metal name, not the grade code, so all grades of one metal
            // share one table.
            if (-1 == CreateGradeCodeKey(f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btMetalName, ref strGradeCodeKey))
            {
                CErrorLog.WriteLog("LMEScripInfo.cs", " AddorUpdateInLMEWareHouseGradeCodeTable()", CCommonConstants.CREATE_GROUP_CODE_KEY_FAIL, (Int16)LOG_TYPE.ERROR);
                return -1;
            }

            DataSet objLMEDataSetGradeCode;
            DataColumn objDataColumnGrdC, objDataColumnMetC, objDataColumnGrdDesc, objDataColumnCodeDesc;
            DataTable objDataTableLMECodeMasterName;
            DataRow objDataRowLMECodeMasterName;
            // A result of 0 means the key is absent, so this branch creates the DataSet and then
            // stores it under the key.
            if (IsGradeCodeKeyExist(strGradeCodeKey) == 0)
            {
                objLMEDataSetGradeCode = new DataSet();
                objDataTableLMECodeMasterName = new DataTable("GradeCodeMaster");
                objDataColumnGrdC = new DataColumn("sGradeCode");
                objDataColumnMetC = new DataColumn("sMetalCode");
                objDataColumnGrdDesc = new DataColumn("sGradeDesc");
                objDataColumnCodeDesc = new DataColumn("CodeDesc");
                objDataTableLMECodeMasterName.Columns.Add(objDataColumnGrdC);
                objDataTableLMECodeMasterName.Columns.Add(objDataColumnMetC);
                objDataTableLMECodeMasterName.Columns.Add(objDataColumnGrdDesc);
                objDataTableLMECodeMasterName.Columns.Add(objDataColumnCodeDesc);

                objDataRowLMECodeMasterName = null;
                objDataRowLMECodeMasterName = objDataTableLMECodeMasterName.NewRow();
                // RemoveTrailingNullChar is followed by a Trim of any null characters still left
                // at either end.
                objDataRowLMECodeMasterName[objDataColumnGrdC] = CCommonFunctions.RemoveTrailingNullChar(f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btGradeCode).Trim(new char[1] { '\0' });
                objDataRowLMECodeMasterName[objDataColumnMetC] = CCommonFunctions.RemoveTrailingNullChar(f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btMetalCode).Trim(new char[1] { '\0' });
                objDataRowLMECodeMasterName[objDataColumnGrdDesc] = CCommonFunctions.RemoveTrailingNullChar(f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btGradeDescription).Trim(new char[1] { '\0' });
                objDataRowLMECodeMasterName[objDataColumnCodeDesc] = CCommonFunctions.RemoveTrailingNullChar(f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btGradeDescription).Trim(new char[1] { '\0' }) + "-" + CCommonFunctions.RemoveTrailingNullChar(f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btGradeCode).Trim(new char[1] { '\0' });
                // The row is added to the table before the table joins the DataSet, and the
                // DataSet is stored in the hashtable last.
                objDataTableLMECodeMasterName.Rows.Add(objDataRowLMECodeMasterName);
                objLMEDataSetGradeCode.Tables.Add(objDataTableLMECodeMasterName);
                m_objLMEWareHouseGradeCodeHashTable.Add(strGradeCodeKey, objLMEDataSetGradeCode);
            }
            else
            {
                // An existing metal reuses its table and looks up its columns by name, so these
                // names must match the ones created in the branch above.
                objLMEDataSetGradeCode = (DataSet)m_objLMEWareHouseGradeCodeHashTable[strGradeCodeKey];
                objDataTableLMECodeMasterName = objLMEDataSetGradeCode.Tables["GradeCodeMaster"];
                objDataRowLMECodeMasterName = null;
                objDataRowLMECodeMasterName = objDataTableLMECodeMasterName.NewRow();
                objDataColumnGrdC = objDataTableLMECodeMasterName.Columns["sGradeCode"];
                objDataColumnMetC = objDataTableLMECodeMasterName.Columns["sMetalCode"];
                objDataColumnGrdDesc = objDataTableLMECodeMasterName.Columns["sGradeDesc"];
                objDataColumnCodeDesc = objDataTableLMECodeMasterName.Columns["CodeDesc"];
                objDataRowLMECodeMasterName[objDataColumnGrdC] = CCommonFunctions.RemoveTrailingNullChar(f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btGradeCode);
                objDataRowLMECodeMasterName[objDataColumnMetC] = CCommonFunctions.RemoveTrailingNullChar(f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btMetalCode);
                objDataRowLMECodeMasterName[objDataColumnGrdDesc] = CCommonFunctions.RemoveTrailingNullChar(f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btGradeDescription);
                objDataRowLMECodeMasterName[objDataColumnCodeDesc] = CCommonFunctions.RemoveTrailingNullChar(f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btGradeDescription).Trim(new char[1] { '\0' }) + "-" + CCommonFunctions.RemoveTrailingNullChar(f_objJaldaNorWarehouseGradeCodeScripInfo.m_objWarehouseGradeCodeScripDetail.m_btGradeCode).Trim(new char[1] { '\0' });
                // The row joins the metal's existing table; the DataSet stored in the hashtable
                // shows it at once.
                objDataTableLMECodeMasterName.Rows.Add(objDataRowLMECodeMasterName);
            }
            return 0;
        }

        /// <summary>
        /// Upper-cases the null-trimmed bytes, so names that differ only in case share a key.
        /// Returns 0.
        /// </summary>
        public static Int16 CreateGradeCodeKey(byte[] f_btGradeCode, ref string f_strGradeCodeKey)
        {
            f_strGradeCodeKey = CCommonFunctions.RemoveTrailingNullChar(f_btGradeCode).ToUpper();

            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 when it is not.
        /// </summary>
        private Int16 IsGradeCodeKeyExist(string f_strGradeCodeKey)
        {
            if (false == m_objLMEWareHouseGradeCodeHashTable.ContainsKey(f_strGradeCodeKey))
                return 0;
            else return 1;
        }

        /// <summary>
        /// Hands out the live hashtable itself, so later loads and CleanUp change what the caller
        /// holds.
        /// </summary>
        public Int16 GetLMEGradeCodeWareHouse(ref Hashtable f_objLMEWareHouseGradeCodeHashTable)
        {
            f_objLMEWareHouseGradeCodeHashTable = this.m_objLMEWareHouseGradeCodeHashTable;
            return 0;
        }

        /// <summary>
        /// Appends one location row. The first call attaches the two column objects, which is why
        /// the columns are fields rather than locals.
        /// </summary>
        private Int16 AddorUpdateInLMEWareHouseLocationCodeTable(CTickerPlantLMEWarehouseLocationScripInfo f_objLMEWarehouseLocationScripInfo)
        {
            if (false == m_StatusFlag)
            {
                m_objDataTableLMEWareHouseLocationMasterName.Columns.Add(m_DataColumLocationCode);
                m_objDataTableLMEWareHouseLocationMasterName.Columns.Add(m_DataColumnLocationDesc);
                m_StatusFlag = true;
            }
            DataRow DataRowLMEMonthCode = null;
            DataRowLMEMonthCode = m_objDataTableLMEWareHouseLocationMasterName.NewRow();
            // Location code and description are stored with nulls removed, in the column order
            // attached above.
            DataRowLMEMonthCode[m_DataColumLocationCode] = CCommonFunctions.RemoveTrailingNullChar(f_objLMEWarehouseLocationScripInfo.m_objWarehouseLocationScripDetail.m_btLocationCode).Trim(new char[1] { '\0' });
            DataRowLMEMonthCode[m_DataColumnLocationDesc] = CCommonFunctions.RemoveTrailingNullChar(f_objLMEWarehouseLocationScripInfo.m_objWarehouseLocationScripDetail.m_btLocationDescription).Trim(new char[1] { '\0' });
            m_objDataTableLMEWareHouseLocationMasterName.Rows.Add(DataRowLMEMonthCode);
            return 0;
        }

        /// <summary>
        /// Clears the DataSet's tables before adding the location table, because adding a table
        /// that already belongs to that DataSet would throw. The caller receives the shared DataSet
        /// object itself.
        /// </summary>
        public Int16 GetLMEWareHouseLocationDataSet(ref DataSet f_objtLMEWareHouseLocationDataSet)
        {
            m_objDataSetLocationMaster.Tables.Clear();
            m_objDataSetLocationMaster.Tables.Add(m_objDataTableLMEWareHouseLocationMasterName);
            f_objtLMEWareHouseLocationDataSet = m_objDataSetLocationMaster;
            return 0;
        }

        /// <summary>
        /// Loads the LME metal scrip details into the given ArrayList.
        /// </summary>
        /// <param name="f_strArrayListSymbol">Symbol Code</param>
        /// <returns>
        /// Returns 0 for Success 
        /// </returns>
        public short GetLMEMetalScripInfo(ref ArrayList f_strArrayListSymbol)
        {
            // Appends each distinct symbol of the main metal table, trimmed, to the caller's list.
            // The list is not cleared, so calling twice with the same list repeats the entries.
            string strQuery = "";
            string strScripInfo = "";

            strQuery = "select distinct(sSymbol) as Symbol from " + CLMEConstants.TERMINAL_LME_METAL_SCRIP_FILENAME + "  ";

            // A null reader leaves the list unchanged and still returns 0.
            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strScripInfo = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
                    f_strArrayListSymbol.Add(strScripInfo);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }

        /// <summary>
        /// Same as the metal symbol list, but limited to rows whose instrument code is INDEX.
        /// </summary>
        public short GetLMEMetalINDEXScripInfo(ref ArrayList f_strArrayListSymbol)
        {
            string strQuery = "";
            string strScripInfo = "";

            strQuery = "select distinct(sSymbol) as Symbol from " + CLMEConstants.TERMINAL_LME_METAL_SCRIP_FILENAME + " where sinstcode = 'INDEX'";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strScripInfo = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
                    f_strArrayListSymbol.Add(strScripInfo);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }

        /// <summary>
        /// Loads the LME plastic scrip details into the given ArrayList.
        /// </summary>
        /// <param name="f_strArrayListSymbol">Symbol Code</param>
        /// <returns>
        /// Returns 0 for Success 
        /// </returns>
        public short GetLMEPlasticScripInfo(ref ArrayList f_strArrayListSymbol)
        {
            // Distinct plastic symbols, trimmed and appended in reader order.
            string strQuery = "";
            string strScripInfo = "";

            strQuery = "select distinct(sSymbol) as Symbol from " + CCommonConstants.LMEPLASTICSCRIPMASTER_TABLE_NAME + "  ";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strScripInfo = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
                    f_strArrayListSymbol.Add(strScripInfo);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }

        /// <summary>
        /// Loads the LME steel scrip details into the given ArrayList.
        /// </summary>
        /// <param name="f_strArrayListSymbol">Symbol Code</param>
        /// <returns>
        /// Returns 0 for Success 
        /// </returns>
        public short GetLMESteelScripInfo(ref ArrayList f_strArrayListSymbol)
        {
            // Steel symbols are limited to rows with update flag 0, unlike the metal and plastic
            // lists.
            string strQuery = "";
            string strScripInfo = "";

            strQuery = "select distinct(sSymbol) as Symbol from " + CCommonConstants.LMESTEELSCRIPMASTER_TABLE_NAME + "  where nupdflag=0 ";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strScripInfo = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("Symbol")).ToString().Trim();
                    f_strArrayListSymbol.Add(strScripInfo);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }

        /// <summary>
        /// Collects the distinct non-zero expiry dates of realtime-enabled scrips that match a
        /// portfolio entry's symbol, instrument, session, currency and option type. Each date is
        /// added only if the caller's list does not already hold it.
        /// </summary>
        public short GetExpiryDates(CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo, ref ArrayList f_nArrayExpiryDates, bool f_bStartsWith)
        {
            string strQuery = "";
            string f_strTableName = "";
            string sInstrumentName = "";
            string sInstrumentCode = "";
            string sCurrencyName = "";
            int nCurrencyCode;
            int nExpDate;

            // Metal resolves its table through GetTableName using the entry's instrument and
            // session. Plastic and steel use their single tables. Any other type leaves the table
            // name empty.
            switch (f_objLorvaDexPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                case CCommonConstants.METAL:
                    string strInstrumentname = "";
                    int f_nSessionIndicator = 0;
                    strInstrumentname = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btInstrument);
                    f_nSessionIndicator = f_objLorvaDexPortfolioInfo.m_nSessionIndicator;
                    f_strTableName = this.GetTableName(strInstrumentname, f_nSessionIndicator);
                    break;

                case CCommonConstants.PLASTIC:
                    f_strTableName = CCommonConstants.LMEPLASTICSCRIPMASTER_TABLE_NAME;
                    break;

                case CCommonConstants.STEEL:
                    f_strTableName = CCommonConstants.LMESTEELSCRIPMASTER_TABLE_NAME;
                    break;
            }

            sInstrumentName = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btInstrument);
            sInstrumentCode = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objLorvaDexPortfolioInfo.m_btCodeSymbol);
            string sOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btOptionType);

            // An empty option type becomes XX for the LIKE match. Rows whose option type is ALL
            // match whatever is asked.
            if (sOptionType == "")
            {
                sOptionType = "XX";
            }

            sCurrencyName = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btCurrencyName);
            // Unknown or empty currency names map to USD through GetCurrencyCode.
            nCurrencyCode = GetCurrencyCode(sCurrencyName);

            // No wildcard is added to the symbol, so it is matched as given, unlike the prefix
            // match in GetLMEScripInfo. nExpiryDat != 0 leaves out undated contracts.
            strQuery = "select nFTCode, sSymbol,sExSymbol, nExpiryDat " +
            " from " + f_strTableName + "" +
            "  where sSymbol like " + "'" + sInstrumentCode + "' and " +
            " sInstCode like '" + EscapeSingleQuote(sInstrumentName) + "' and nRTProFlag = 1 and nSessIndi = " + f_objLorvaDexPortfolioInfo.m_nSessionIndicator + " and nCurrCode = " + nCurrencyCode + " and nExpiryDat != 0 and (sOptionTyp " +
            " like '" + EscapeSingleQuote(sOptionType) + "' or sOptionTyp like 'ALL')";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nExpDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpiryDat"));
                    // Contains compares boxed integers by value, so each date appears once, in the
                    // order first read.
                    if (false == f_nArrayExpiryDates.Contains(nExpDate))
                        f_nArrayExpiryDates.Add(nExpDate);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }

        /// <summary>
        /// Builds the list of realtime-enabled scrips for a portfolio entry. After ModifyScripInfo
        /// has removed expired contracts, the caller's list reference is replaced with the new
        /// list.
        /// </summary>
        public short GetLMEScripInfo(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo, ref CLINKLIST f_objLinkListLMEMetalScripMaster)
        {
            string strQuery = "";
            CLINKLIST objLinkListLMEScripInfo = new CLINKLIST();
            string sOptionType;
            string f_strTableName = "";
            switch (f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                case 1:
                    string strInstrumentname = "";
                    int f_nSessionIndicator = 0;
                    strInstrumentname = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btInstrument);
                    f_nSessionIndicator = f_objLorvaDexPortFolioInfo.m_nSessionIndicator;
                    f_strTableName = this.GetTableName(strInstrumentname, f_nSessionIndicator);
                    break;

                case 2:
                    f_strTableName = CCommonConstants.LMEPLASTICSCRIPMASTER_TABLE_NAME;
                    break;

                case 3:
                    f_strTableName = CCommonConstants.LMESTEELSCRIPMASTER_TABLE_NAME;
                    break;
            }

            // An expiry of 0 or less asks for all expiries: at most 2000 rows, sorted by expiry. A
            // positive expiry asks for that expiry alone.
            int nExpDate = f_objLorvaDexPortFolioInfo.m_nExpiryDate;
            string f_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objLorvaDexPortFolioInfo.m_btCodeSymbol);
            sOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btOptionType);

            if (sOptionType == "")
            {
                sOptionType = "XX";
            }

            // ALL becomes %%, which LIKE matches against any option type.
            if (sOptionType == "ALL")
            {
                sOptionType = "%%";
            }

            CTickerPlantLMEScripInfo objJaldaNorScripInfo;

            string sInstrumentName = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btInstrument);
            string sCurrencyName = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btCurrencyName);

            // Currency names are compared as stored codes, and unknown names count as USD.
            int nCurrencyCode = GetCurrencyCode(sCurrencyName);

            if (nExpDate <= 0)
            {
                // The symbol gets a trailing %, so this is a prefix match: ABC also finds ABCD.
                strQuery = "select top(2000) nFTCode,nRTProFlag,sSymDetInf, sSymbol,sExSymbol, nExpiryDat,sOptionTyp,nStrkPrc," +
                "nStkPrcMul,nCurrCode, nSessIndi, sInstCode " +
                " from " + f_strTableName + "" +
                "  where sSymbol like '" + f_strSymbol + "%' and " + " sInstCode like '" + EscapeSingleQuote(sInstrumentName) + "' and nRTProFlag = 1 and nSessIndi = " + f_objLorvaDexPortFolioInfo.m_nSessionIndicator + " and nCurrCode = " + nCurrencyCode + " and (sOptionTyp " +
                " like '" + EscapeSingleQuote(sOptionType) + "' or sOptionTyp like 'ALL') order by nexpirydat";
            }
            else
            {
                // select * relies on the table having every column that the loop below reads by
                // name.
                strQuery = "select *" +
                " from " + f_strTableName + "" +
                "  where sSymbol like '" + f_strSymbol + "%' and " + " sInstCode like '" + EscapeSingleQuote(sInstrumentName) + "' and nRTProFlag = 1 and nSessIndi = " + f_objLorvaDexPortFolioInfo.m_nSessionIndicator + " and nCurrCode = " + nCurrencyCode +
                " and " + " nExpiryDat = " + nExpDate + " and (sOptionTyp " +
                " like '" + EscapeSingleQuote(sOptionType) + "' or sOptionTyp like 'ALL')";
            }

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);
            // Any exception while reading is swallowed, and the rows read so far are kept.
            try
            {

                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        objJaldaNorScripInfo = new CTickerPlantLMEScripInfo();

                        // The header gets the LME segment and the request's instrument type; the
                        // scrip fields come from the row.
                        objJaldaNorScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)SEGMENT.LME;
                        objJaldaNorScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                        objJaldaNorScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        // Names are copied as ASCII bytes, for their trimmed length, into fixed
                        // arrays, leaving the rest of each array untouched. A value longer than
                        // its array makes BlockCopy throw.
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(sInstrumentName.Trim()), 0, objJaldaNorScripInfo.m_objScripDetail.m_btInstrumentName, 0, sInstrumentName.Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(sCurrencyName.Trim()), 0, objJaldaNorScripInfo.m_objScripDetail.m_btCurrencyName, 0, sCurrencyName.Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objJaldaNorScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, objJaldaNorScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim()), 0, objJaldaNorScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDetInf")).ToString().Trim()), 0, objJaldaNorScripInfo.m_objScripDetail.m_btSymbolDetailInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDetInf")).ToString().Trim().Length);
                        objJaldaNorScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpiryDat"));
                        objJaldaNorScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));
                        objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul"));
                        // nStkPrcMul holds a power of ten, which becomes its reciprocal: 2 gives
                        // 1/10^2 = 0.01, and 0 gives 1.
                        objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier = 1 / (double)Math.Pow(10, objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier);
                        objJaldaNorScripInfo.m_objScripDetail.m_nRealtimeProcessFlag = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag"));
                        objJaldaNorScripInfo.m_objScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                        objJaldaNorScripInfo.m_objScripDetail.m_nSessionIndicator = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSessIndi"));
                        // The row's instrument code is copied over the start of the instrument
                        // name written from the request above.
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, objJaldaNorScripInfo.m_objScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                        // Fills the currency name bytes from the row's currency code.
                        GetCurrencyName(ref objJaldaNorScripInfo);

                        objLinkListLMEScripInfo.AddNode(objJaldaNorScripInfo);
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            catch (Exception)
            {
            }

            // Second pass: entries that ModifyScripInfo marks inactive are left out of the list
            // handed back.
            CLINKLIST LstTmp = new CLINKLIST();
            for (int i = 0; i < objLinkListLMEScripInfo.GetNoOfNodes(); i++)
            {
                objJaldaNorScripInfo = (CTickerPlantLMEScripInfo)objLinkListLMEScripInfo.GetNode(i);
                bool bActive = true;
                ModifyScripInfo(ref objJaldaNorScripInfo, ref bActive);
                if (bActive == true)
                {
                    LstTmp.AddNode(objJaldaNorScripInfo);
                }
            }

            f_objLinkListLMEMetalScripMaster = LstTmp;

            return (0);
        }

        /// <summary>
        /// Looks up scrips by exchange symbol in a table chosen as in GetLMEScripInfo, with no
        /// realtime, session or currency filter. Expired ones are then dropped in the same way.
        /// </summary>
        public short GetLMEScripInfoForMarketDepth(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo, ref CLINKLIST f_objLinkListLMEMetalScripMaster)
        {
            string strQuery = "";
            CLINKLIST objLinkListLMEScripInfo = new CLINKLIST();
            string f_strTableName = "";
            switch (f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                case 1:
                    string strInstrumentname = "";
                    int f_nSessionIndicator = 0;
                    strInstrumentname = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btInstrument);
                    f_nSessionIndicator = f_objLorvaDexPortFolioInfo.m_nSessionIndicator;
                    f_strTableName = this.GetTableName(strInstrumentname, f_nSessionIndicator);
                    break;

                case 2:
                    f_strTableName = CCommonConstants.LMEPLASTICSCRIPMASTER_TABLE_NAME;
                    break;

                case 3:
                    f_strTableName = CCommonConstants.LMESTEELSCRIPMASTER_TABLE_NAME;
                    break;
            }

            // The exchange symbol is stripped of nulls and quote-escaped before being used as the
            // LIKE pattern.
            string f_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objLorvaDexPortFolioInfo.m_btExchangeSymbol);

            strQuery = "select nFTCode,sSymDetInf,nRTProFlag, sSymbol,sExSymbol, nExpiryDat,sOptionTyp,nStrkPrc " +
                ",nStkPrcMul,nCurrCode, nSessIndi, sInstCode " +
                "from " + f_strTableName + "" +
                "  where sExSymbol like '" + f_strExchangeSymbol + "' ";

            CTickerPlantLMEScripInfo objJaldaNorScripInfo;

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);

            if (m_objDataReader != null)
            {
                // Each matching row becomes a new scrip object. The instrument name comes only
                // from the row's sInstCode here.
                while (m_objDataReader.Read())
                {
                    objJaldaNorScripInfo = new CTickerPlantLMEScripInfo();

                    objJaldaNorScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)SEGMENT.LME;
                    objJaldaNorScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                    objJaldaNorScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objJaldaNorScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, objJaldaNorScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim()), 0, objJaldaNorScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDetInf")).ToString().Trim()), 0, objJaldaNorScripInfo.m_objScripDetail.m_btSymbolDetailInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDetInf")).ToString().Trim().Length);
                    objJaldaNorScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpiryDat"));
                    objJaldaNorScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));
                    objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul"));
                    // The same exponent-to-multiplier conversion as in GetLMEScripInfo: an
                    // exponent n becomes 1/10^n.
                    objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier = 1 / (double)Math.Pow(10, objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier);
                    objJaldaNorScripInfo.m_objScripDetail.m_nRealtimeProcessFlag = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag"));
                    objJaldaNorScripInfo.m_objScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                    objJaldaNorScripInfo.m_objScripDetail.m_nSessionIndicator = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSessIndi"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, objJaldaNorScripInfo.m_objScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    GetCurrencyName(ref objJaldaNorScripInfo);

                    objLinkListLMEScripInfo.AddNode(objJaldaNorScripInfo);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Expired contracts are filtered exactly as in GetLMEScripInfo.
            CLINKLIST LstTmp = new CLINKLIST();
            for (int i = 0; i < objLinkListLMEScripInfo.GetNoOfNodes(); i++)
            {
                objJaldaNorScripInfo = (CTickerPlantLMEScripInfo)objLinkListLMEScripInfo.GetNode(i);
                bool bActive = true;
                ModifyScripInfo(ref objJaldaNorScripInfo, ref bActive);
                if (bActive == true)
                {
                    LstTmp.AddNode(objJaldaNorScripInfo);
                }
            }

            f_objLinkListLMEMetalScripMaster = LstTmp;

            return (0);
        }

        /// <summary>
        /// Fills the caller's scrip object for one FT code and exchange symbol, and answers repeat
        /// requests from m_objScripInfoHashtable. Returns 0 when a scrip was found and is still
        /// active; returns -1 when nothing matched, the read failed, or ModifyScripInfo marked it
        /// expired.
        /// </summary>
        public short GetLMEScripInfo(Int32 f_nInstrumentType, Int32 f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantLMEScripInfo f_objJaldaNorScripInfo)
        {
            short nRetVal = 0;
            string strScripKey = "";
            string strQuery = "";
            string f_strTableName = "";

            if (-1 == CreateKey((int)SEGMENT.LME, f_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref strScripKey))
            {
                CErrorLog.WriteLog("LMETouchlineInfo.cs", " GetLMEScripInfo()", CCommonConstants.CREATE_KEY_FAIL, (Int16)LOG_TYPE.ERROR);
                return -1;
            }

            // For metal, the table is read from the exchange symbol. Symbols starting with S are
            // spreads unless they contain \3M\ or end in \3M; those stay in the main metal table.
            switch (f_nInstrumentType)
            {
                case CCommonConstants.METAL:
                    string strExchangeSYmbol = CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);

                    if (strExchangeSYmbol.StartsWith("S") && !strExchangeSYmbol.Contains("\\3M\\") && !strExchangeSYmbol.EndsWith("\\3M"))
                    {
                        // Prefix to table: S: report, S1: ring kerb, S2: select, S3: inter office,
                        // S4: ring, S5: kerb, S6: administration. These digits are not the session
                        // indicators GetTableName uses; for example, S4: and session 6 both reach
                        // the ring spreads table. An S symbol with none of these prefixes leaves
                        // the table name empty.
                        if (strExchangeSYmbol.StartsWith("S:"))
                        {
                            f_strTableName = CLMEConstants.TERMINAL_LME_METAL_SPREADSREPORT_SCRIP_FILENAME;
                        }
                        if (strExchangeSYmbol.StartsWith("S1:"))
                        {
                            f_strTableName = CLMEConstants.TERMINAL_LME_METAL_SPREADSRINGKERB_SCRIP_FILENAME;
                        }
                        if (strExchangeSYmbol.StartsWith("S2:"))
                        {
                            f_strTableName = CLMEConstants.TERMINAL_LME_METAL_SPREADSSELECT_SCRIP_FILENAME;
                        }
                        if (strExchangeSYmbol.StartsWith("S3:"))
                        {
                            f_strTableName = CLMEConstants.TERMINAL_LME_METAL_SPREADSINTEROFFICE_SCRIP_FILENAME;
                        }
                        if (strExchangeSYmbol.StartsWith("S4:"))
                        {
                            f_strTableName = CLMEConstants.TERMINAL_LME_METAL_SPREADSRING_SCRIP_FILENAME;
                        }
                        if (strExchangeSYmbol.StartsWith("S5:"))
                        {
                            f_strTableName = CLMEConstants.TERMINAL_LME_METAL_SPREADSKERB_SCRIP_FILENAME;
                        }
                        if (strExchangeSYmbol.StartsWith("S6:"))
                        {
                            f_strTableName = CLMEConstants.TERMINAL_LME_METAL_SPREADSADMINISTRATION_SCRIP_FILENAME;
                        }
                    }
                    else
                    {
                        f_strTableName = CLMEConstants.TERMINAL_LME_METAL_SCRIP_FILENAME;
                    }
                    break;

                case CCommonConstants.PLASTIC:
                    f_strTableName = CCommonConstants.LMEPLASTICSCRIPMASTER_TABLE_NAME;
                    break;

                case CCommonConstants.STEEL:
                    f_strTableName = CCommonConstants.LMESTEELSCRIPMASTER_TABLE_NAME;
                    break;
            }
            // The exchange symbol is quote-escaped for the query, while the cache key uses the
            // unescaped bytes.
            string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol);

            // A cache hit replaces the caller's reference and runs no query.
            if (m_objScripInfoHashtable.Contains(strScripKey))
            {
                nRetVal = 1;
                f_objJaldaNorScripInfo = (CTickerPlantLMEScripInfo)m_objScripInfoHashtable[strScripKey];
            }
            else
            {
                // Both the FT code and the exchange symbol must match.
                strQuery = "select nFTCode,sSymDetInf,nRTProFlag, sSymbol,sExSymbol, nExpiryDat,sOptionTyp,nStrkPrc " +
                ",nStkPrcMul,nCurrCode, nSessIndi, sInstCode, sInstCode " +
                 "from " + f_strTableName + "" +
                "  where nFTCode = " + f_nFTCode + " and sExSymbol like '" + strExchangeSymbol + "' ";

                m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);

                if (m_objDataReader != null)
                {
                    try
                    {
                        // Each matching row overwrites the caller's object. The ContainsKey check
                        // below stores the key only once.
                        while (m_objDataReader.Read())
                        {
                            f_objJaldaNorScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)SEGMENT.LME;
                            f_objJaldaNorScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_nInstrumentType;
                            f_objJaldaNorScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim().Length);
                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDetInf")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btSymbolDetailInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDetInf")).ToString().Trim().Length);
                            f_objJaldaNorScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpiryDat"));
                            f_objJaldaNorScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));
                            f_objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul"));
                            // The same exponent-to-multiplier conversion as in the list lookups.
                            f_objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier = 1 / (double)Math.Pow(10, f_objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier);
                            f_objJaldaNorScripInfo.m_objScripDetail.m_nRealtimeProcessFlag = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag"));
                            f_objJaldaNorScripInfo.m_objScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                            f_objJaldaNorScripInfo.m_objScripDetail.m_nSessionIndicator = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSessIndi"));
                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                            GetCurrencyName(ref f_objJaldaNorScripInfo);
                            nRetVal = 1;
                            if (false == m_objScripInfoHashtable.ContainsKey(strScripKey))
                            {
                                m_objScripInfoHashtable.Add(strScripKey, f_objJaldaNorScripInfo);
                            }
                        }
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                    catch (Exception objException)
                    {
                        // A read failure is logged and returns -1 before ModifyScripInfo runs.
                        CErrorLog.WriteLog("LMETouchlineInfo.cs", "GetLMEScripInfo()", "GetLMEScripInfo  inside  Failed. + Exception : " + objException.Message, (Int16)LOG_TYPE.ERROR);
                        return -1;
                    }
                }
            }
            // Expiry is checked for both cached and freshly read scrips.
            bool bActive = true;
            ModifyScripInfo(ref f_objJaldaNorScripInfo, ref bActive);
            string strSymbolDetailInfo = CCommonFunctions.RemoveTrailingNullChar(f_objJaldaNorScripInfo.m_objScripDetail.m_btSymbolDetailInfo);
            if (false == bActive)
            {
                return -1;
            }
            // nRetVal is 1 only if the cache held the key or a row was read.
            if (nRetVal == 1)
                return 0;
            else
                return -1;

        }

        /// <summary>
        /// Finds one scrip from user-entered fields. The strike price arrives in display units and
        /// is scaled to the stored integer form before the lookup. Returns 0 whether or not a row
        /// was found; when nothing matches, the object is left unchanged.
        /// </summary>
        public short GetLMEQuickWatch(Int32 f_nInstrumentType, string f_strInstrument, string f_strSymbol,
                        string f_strOptionType, string f_strStrikePrice, Int32 f_nExpiryDate, Int32 f_nSessionIndicator, string f_strCurrencyName,
                        ref CTickerPlantLMEScripInfo f_objJaldaNorScripInfo)
        {
            string strQuery = "";
            string strTableName = "";

            int nExpiryDate;
            string strSymbol;
            string strOptionType;
            double dbStrikePrice;
            string strInstrument;
            string strCurrencyName;
            int nCurrencyCode;
            int nDecimalPointPosition = 0;

            // Metal always reads the main metal table here; this overload does not search the
            // spreads tables.
            switch (f_nInstrumentType)
            {
                case CCommonConstants.METAL:
                    strTableName = CLMEConstants.TERMINAL_LME_METAL_SCRIP_FILENAME;
                    break;

                case CCommonConstants.PLASTIC:
                    strTableName = CCommonConstants.LMEPLASTICSCRIPMASTER_TABLE_NAME;
                    break;

                case CCommonConstants.STEEL:
                    strTableName = CCommonConstants.LMESTEELSCRIPMASTER_TABLE_NAME;
                    break;
            }
            nExpiryDate = f_nExpiryDate;
            strSymbol = f_strSymbol;
            strOptionType = f_strOptionType;
            dbStrikePrice = Convert.ToDouble(f_strStrikePrice);
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }
            strInstrument = f_strInstrument;
            strCurrencyName = f_strCurrencyName;
            nDecimalPointPosition = 0;
            nCurrencyCode = GetCurrencyCode(strCurrencyName);
            char chInstrumentShortName = GetInstrumentShortName(strInstrument);

            // The first query fetches only the strike multiplier exponent of the matching
            // contract, and the first row is enough.
            strQuery = "select nStkPrcMul " +
            " from " + strTableName + "" +
            "  where sSymbol like " + "'" + EscapeSingleQuote(strSymbol) + "' and " + " sInstCode like '" + EscapeSingleQuote(strInstrument) + "' and nRTProFlag = 1 and nSessIndi = "
            + f_nSessionIndicator + " and nCurrCode = " + nCurrencyCode + " and (sOptionTyp " +
            " like '" + EscapeSingleQuote(strOptionType) + "' or sOptionTyp like 'ALL') and nexpirydat =" + nExpiryDate + "";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nDecimalPointPosition = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul"));

                    break;
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Scaling example: strike 12.5 with exponent 2 becomes 1250, which the next query
            // compares with nStrkPrc. Exponent 0 leaves the price unchanged.
            if (0 != nDecimalPointPosition)
            {
                dbStrikePrice = dbStrikePrice * Math.Pow(10, nDecimalPointPosition);
            }

            // The second query adds the scaled strike to the same filters. Each row read
            // overwrites the caller's object.
            strQuery = "select nFTCode,nRTProFlag,sSymDetInf, sSymbol,sExSymbol, nExpiryDat,sOptionTyp,nStrkPrc," +
            "nStkPrcMul,nCurrCode, nSessIndi, sInstCode " +
            " from " + strTableName + "" +
            "  where sSymbol like " + "'" + EscapeSingleQuote(strSymbol) + "' and " + " sInstCode like '" + EscapeSingleQuote(strInstrument) + "' and nRTProFlag = 1 and nSessIndi = " + f_nSessionIndicator + " and nCurrCode = " + nCurrencyCode + " and (sOptionTyp " +
            " like '" + EscapeSingleQuote(strOptionType) + "' or sOptionTyp like 'ALL')  and nexpirydat =" + nExpiryDate + " and nStrkPrc =" + dbStrikePrice + "";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objJaldaNorScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)SEGMENT.LME;
                    f_objJaldaNorScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_nInstrumentType;
                    f_objJaldaNorScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(strInstrument.Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btInstrumentName, 0, strInstrument.Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(strCurrencyName.Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btCurrencyName, 0, strCurrencyName.Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDetInf")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btSymbolDetailInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDetInf")).ToString().Trim().Length);
                    f_objJaldaNorScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpiryDat"));
                    f_objJaldaNorScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));
                    f_objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul"));
                    f_objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier = 1 / (double)Math.Pow(10, f_objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier);
                    f_objJaldaNorScripInfo.m_objScripDetail.m_nRealtimeProcessFlag = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag"));
                    f_objJaldaNorScripInfo.m_objScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                    f_objJaldaNorScripInfo.m_objScripDetail.m_nSessionIndicator = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSessIndi"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    GetCurrencyName(ref f_objJaldaNorScripInfo);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return (0);
        }

        /// <summary>
        /// Finds a scrip by exchange symbol alone. The table is chosen by instrument type and, for
        /// metal, by the symbol's spreads prefix, exactly as GetLMEScripInfo(Int32, Int32, byte[],
        /// ...) does. Returns -1 only if an exception is thrown; no match still returns 0 and
        /// leaves the object untouched.
        /// </summary>
        public short GetLMEQuickWatch(Int32 f_nInstrumentType, string f_strInstrument, string f_strSymbol, byte[] f_btExchangeSymbol,
                                    Int32 f_nSessionIndicator, string f_strCurrencyName, ref CTickerPlantLMEScripInfo f_objJaldaNorScripInfo)
        {
            try
            {
                string strQuery = "";
                string strTableName = "";
                string strExchangeSymbol;

                switch (f_nInstrumentType)
                {
                    case CCommonConstants.METAL:
                        string strExchangeSYmbol = CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);

                        // The same S-prefix rule: \3M spreads stay in the main metal table, and
                        // the S: and S1: to S6: prefixes pick the session tables.
                        if (strExchangeSYmbol.StartsWith("S") && !strExchangeSYmbol.Contains("\\3M\\") && !strExchangeSYmbol.EndsWith("\\3M"))
                        {
                            if (strExchangeSYmbol.StartsWith("S:"))
                            {
                                strTableName = CLMEConstants.TERMINAL_LME_METAL_SPREADSREPORT_SCRIP_FILENAME;
                            }
                            if (strExchangeSYmbol.StartsWith("S1:"))
                            {
                                strTableName = CLMEConstants.TERMINAL_LME_METAL_SPREADSRINGKERB_SCRIP_FILENAME;
                            }
                            if (strExchangeSYmbol.StartsWith("S2:"))
                            {
                                strTableName = CLMEConstants.TERMINAL_LME_METAL_SPREADSSELECT_SCRIP_FILENAME;
                            }
                            if (strExchangeSYmbol.StartsWith("S3:"))
                            {
                                strTableName = CLMEConstants.TERMINAL_LME_METAL_SPREADSINTEROFFICE_SCRIP_FILENAME;
                            }
                            if (strExchangeSYmbol.StartsWith("S4:"))
                            {
                                strTableName = CLMEConstants.TERMINAL_LME_METAL_SPREADSRING_SCRIP_FILENAME;
                            }
                            if (strExchangeSYmbol.StartsWith("S5:"))
                            {
                                strTableName = CLMEConstants.TERMINAL_LME_METAL_SPREADSKERB_SCRIP_FILENAME;
                            }
                            if (strExchangeSYmbol.StartsWith("S6:"))
                            {
                                strTableName = CLMEConstants.TERMINAL_LME_METAL_SPREADSADMINISTRATION_SCRIP_FILENAME;
                            }
                        }
                        else
                        {
                            strTableName = CLMEConstants.TERMINAL_LME_METAL_SCRIP_FILENAME;
                        }
                        break;

                    case CCommonConstants.PLASTIC:
                        strTableName = CCommonConstants.LMEPLASTICSCRIPMASTER_TABLE_NAME;
                        break;

                    case CCommonConstants.STEEL:
                        strTableName = CCommonConstants.LMESTEELSCRIPMASTER_TABLE_NAME;
                        break;
                }
                // Nulls are removed and quotes escaped before the symbol becomes the LIKE pattern.
                strExchangeSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol);
                strQuery = "select nFTCode,nRTProFlag,sSymDetInf, sSymbol,sExSymbol, nExpiryDat,sOptionTyp,nStrkPrc,nStkPrcMul, nCurrCode, nSessIndi, sInstCode " +
                " from " + strTableName + "" +
                "  where sExSymbol like '" + strExchangeSymbol + "'";

                m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);

                if (m_objDataReader != null)
                {
                    // The last matching row wins, since each row overwrites the same object.
                    while (m_objDataReader.Read())
                    {
                        f_objJaldaNorScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)SEGMENT.LME;
                        f_objJaldaNorScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDetInf")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btSymbolDetailInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDetInf")).ToString().Trim().Length);
                        f_objJaldaNorScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpiryDat"));
                        f_objJaldaNorScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));
                        f_objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul"));
                        f_objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier = 1 / (double)Math.Pow(10, f_objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier);
                        f_objJaldaNorScripInfo.m_objScripDetail.m_nRealtimeProcessFlag = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag"));
                        f_objJaldaNorScripInfo.m_objScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                        f_objJaldaNorScripInfo.m_objScripDetail.m_nSessionIndicator = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSessIndi"));
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                        GetCurrencyName(ref f_objJaldaNorScripInfo);
                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

                return (0);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Writes the name for the scrip's currency code into the start of its currency name array.
        /// An unknown code leaves the array as it was, and a name longer than the array makes
        /// CopyTo throw.
        /// </summary>
        private void GetCurrencyName(ref CTickerPlantLMEScripInfo f_objJaldaNorScripInfo)
        {
            switch (f_objJaldaNorScripInfo.m_objScripDetail.m_nCurrencyCode)
            {
                case CCommonConstants.USD:
                    System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_CURRENCY_NAME_US_DOLLAR).CopyTo(f_objJaldaNorScripInfo.m_objScripDetail.m_btCurrencyName, 0);
                    break;

                case CCommonConstants.STERLING:
                    System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_CURRENCY_NAME_STERLING).CopyTo(f_objJaldaNorScripInfo.m_objScripDetail.m_btCurrencyName, 0);
                    break;

                case CCommonConstants.YEN:
                    System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_CURRENCY_NAME_JAPANESE_YEN).CopyTo(f_objJaldaNorScripInfo.m_objScripDetail.m_btCurrencyName, 0);
                    break;

                case CCommonConstants.EURO:
                    System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_CURRENCY_NAME_EURO).CopyTo(f_objJaldaNorScripInfo.m_objScripDetail.m_btCurrencyName, 0);
                    break;

                case CCommonConstants.AGGREGATETOTAL:
                    System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_CURRENCY_NAME_AGGREGATED_TOTAL).CopyTo(f_objJaldaNorScripInfo.m_objScripDetail.m_btCurrencyName, 0);
                    break;
            }
        }

        /// <summary>
        /// Lists the distinct strike prices, in display units, of realtime scrips that match the
        /// entry's symbol, instrument, session, currency, option type and exact expiry.
        /// </summary>
        public short GetLMEStrikePriceFromExpiry(CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo, ref ArrayList f_objArrayListExpiryDate)
        {
            string strQuery = "";
            string strTableName = "";

            switch (f_objLorvaDexPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                case CCommonConstants.METAL:
                    string strInstrumentname = "";
                    int f_nSessionIndicator = 0;
                    strInstrumentname = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btInstrument);
                    f_nSessionIndicator = f_objLorvaDexPortfolioInfo.m_nSessionIndicator;
                    strTableName = this.GetTableName(strInstrumentname, f_nSessionIndicator);
                    break;

                case CCommonConstants.PLASTIC:
                    strTableName = CCommonConstants.LMEPLASTICSCRIPMASTER_TABLE_NAME;
                    break;

                case CCommonConstants.STEEL:
                    strTableName = CCommonConstants.LMESTEELSCRIPMASTER_TABLE_NAME;
                    break;
            }

            int nExpiryDate = f_objLorvaDexPortfolioInfo.m_nExpiryDate;

            // The symbol is matched as given, with no wildcard appended.
            string sSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objLorvaDexPortfolioInfo.m_btCodeSymbol);

            string sOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btOptionType);

            if (sOptionType == "")
            {
                sOptionType = "XX";
            }

            string sInstrumentName = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btInstrument);
            string sCurrencyName = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortfolioInfo.m_btCurrencyName);
            int nCurrencyCode = GetCurrencyCode(sCurrencyName);

            strQuery = "select nFTCode,nStrkPrc,nStkPrcMul, sOptionTyp,sSymbol,sExSymbol, nExpiryDat " +
            " from " + strTableName + "" +
            "  where sSymbol like " + "'" + sSymbol + "' and " + " sInstCode like '" + EscapeSingleQuote(sInstrumentName) + "' and nRTProFlag = 1 and nSessIndi = " + f_objLorvaDexPortfolioInfo.m_nSessionIndicator + " and nCurrCode = " + nCurrencyCode + " and nExpiryDat = " + nExpiryDate + "" +
            "  and (sOptionTyp " +
            " like '" + EscapeSingleQuote(sOptionType) + "' or sOptionTyp like 'ALL')";

            m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    int nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));
                    int nStrikePriceMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul"));
                    double Strikeprice = 0;
                    if (nStrikePriceMultiplier != 0)
                    {
                        // The stored strike is divided by ten to the power of the exponent and
                        // rounded to four places: 1250 with exponent 2 gives 12.5.
                        Strikeprice = Math.Round(nStrikePrice / (double)Math.Pow(10, nStrikePriceMultiplier), 4);
                    }
                    // Contains compares boxed doubles by value, so each strike appears once.
                    if (false == f_objArrayListExpiryDate.Contains(Strikeprice))
                    {
                        f_objArrayListExpiryDate.Add(Strikeprice);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return (0);
        }


        /// <summary>
        /// Gets the unique information about the specified symbol.
        /// </summary>
        /// <returns>
        /// Returns 0 for Success 
        /// </returns>
        public short GetLMEUniqueInfo(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo, ArrayList f_objSortedListSymbolDetailInfo)
        {
            // Gathers the live contracts for a portfolio entry into the caller's list: undated
            // ones first, in read order, then dated ones in ascending expiry. Exceptions are
            // swallowed and 0 is returned.
            string strQuery = "";
            try
            {
                Hashtable hashscrip = new Hashtable();
                string f_strTableName = "";
                // The table is picked as in GetExpiryDates: GetTableName for metal, single tables
                // for plastic and steel.
                switch (f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                {
                    case CCommonConstants.METAL:
                        string strInstrumentname = "";
                        int f_nSessionIndicator = 0;
                        strInstrumentname = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btInstrument);
                        f_nSessionIndicator = f_objLorvaDexPortFolioInfo.m_nSessionIndicator;
                        f_strTableName = this.GetTableName(strInstrumentname, f_nSessionIndicator);
                        break;

                    case CCommonConstants.PLASTIC:
                        f_strTableName = CCommonConstants.LMEPLASTICSCRIPMASTER_TABLE_NAME;
                        break;

                    case CCommonConstants.STEEL:
                        f_strTableName = CCommonConstants.LMESTEELSCRIPMASTER_TABLE_NAME;
                        break;
                }

                int nExpiryDate = f_objLorvaDexPortFolioInfo.m_nExpiryDate;

                string sSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objLorvaDexPortFolioInfo.m_btCodeSymbol);

                string sOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btOptionType);

                //Replacing N/A with XX
                if (sOptionType == ""
                    || sOptionType == CCommonConstants.NA)
                {
                    sOptionType = "XX";
                }

                string sInstrumentName = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btInstrument);
                string sCurrencyName = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btCurrencyName);
                int nCurrencyCode = GetCurrencyCode(sCurrencyName);
                char chInstrumentShortName = TickerPlant_LME.CLMEScripInfo.GetInstrumentShortName(sInstrumentName);

                // Today's date at midnight. Expiries are compared as seconds since 1 January 1980,
                // the same reference ModifyScripInfo uses. The date string reads the same
                // whichever of day and month comes first.
                DateTime Currentdate = Convert.ToDateTime("01/01/1980");
                Currentdate = DateTime.Now.Date;
                DateTime olddate = Convert.ToDateTime("01/01/1980");

                SortedList LstTmp = new SortedList();

                // Keeps rows with no expiry or an expiry from today on, plus rows whose exchange
                // symbol contains \C\, ends in \C or contains \TOM, or whose instrument is
                // WAREHOUSE, whatever their expiry. Example: on 2 January 1980 the threshold is
                // 86400 seconds.
                strQuery = "select *" +
                " from " + f_strTableName + "" +
                "  where sSymbol like " + "'" + sSymbol + "' and " + " sInstCode like '" + EscapeSingleQuote(sInstrumentName) + "' and nRTProFlag = 1 and nSessIndi = " + f_objLorvaDexPortFolioInfo.m_nSessionIndicator + " and nCurrCode = " + nCurrencyCode + " and (sOptionTyp " +
                " like '" + EscapeSingleQuote(sOptionType) + "' or sOptionTyp like 'ALL') and ((nExpirydat = 0 OR nExpirydat >= " + Currentdate.Subtract(olddate).TotalSeconds + ") or (sExSymbol like '%\\C\\%' or sExSymbol like '%\\C' or sExSymbol like '%\\TOM%' or sInstCode like 'WAREHOUSE'))";

                m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);

                if (m_objDataReader != null)
                {
                    CTickerPlantLMEScripInfo f_objJaldaNorScripInfo;

                    // Each row becomes a new scrip object, filled the same way as in
                    // GetLMEScripInfo.
                    while (m_objDataReader.Read())
                    {
                        f_objJaldaNorScripInfo = new CTickerPlantLMEScripInfo();

                        f_objJaldaNorScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)SEGMENT.LME;
                        f_objJaldaNorScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                        f_objJaldaNorScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(sInstrumentName.Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btInstrumentName, 0, sInstrumentName.Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(sCurrencyName.Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btCurrencyName, 0, sCurrencyName.Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptionTyp")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDetInf")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btSymbolDetailInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymDetInf")).ToString().Trim().Length);
                        f_objJaldaNorScripInfo.m_objScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpiryDat"));
                        f_objJaldaNorScripInfo.m_objScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrc"));
                        f_objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul"));
                        f_objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier = 1 / (double)Math.Pow(10, f_objJaldaNorScripInfo.m_objScripDetail.m_nStrikePriceMultiplier);
                        f_objJaldaNorScripInfo.m_objScripDetail.m_nRealtimeProcessFlag = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRTProFlag"));
                        f_objJaldaNorScripInfo.m_objScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                        f_objJaldaNorScripInfo.m_objScripDetail.m_nSessionIndicator = (Int16)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSessIndi"));
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim()), 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btInstrumentName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                        GetCurrencyName(ref f_objJaldaNorScripInfo);
                        if (false == hashscrip.Contains(f_objJaldaNorScripInfo.m_objScripDetail.m_btExchangeSymbol))
                        {
                            hashscrip.Add(f_objJaldaNorScripInfo.m_objScripDetail.m_btExchangeSymbol, f_objJaldaNorScripInfo);
                        }

                        Int64 nExpDate = f_objJaldaNorScripInfo.m_objScripDetail.m_nExpiryDate;
                        String nSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objJaldaNorScripInfo.m_objScripDetail.m_btSymbolDetailInfo);
                        // Rows with empty symbol detail text are dropped from the result.
                        if ("" != nSymbol)
                        {
                            if (0 == nExpDate)
                            {
                                f_objSortedListSymbolDetailInfo.Add(f_objJaldaNorScripInfo);
                            }
                            else
                            {
                                // Expiry is the sort key, so a clash is resolved by moving up one
                                // second until a free key is found. Three rows expiring at 1000
                                // get keys 1000, 1001 and 1002, so all are kept, in expiry order.
                                while (true)
                                {
                                    if (false == LstTmp.ContainsKey(nExpDate))
                                    {
                                        break;
                                    }
                                    nExpDate = nExpDate + 1;
                                }
                                LstTmp.Add(nExpDate, f_objJaldaNorScripInfo);
                            }
                        }
                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                // Dated rows follow the undated ones already appended, in key order.
                f_objSortedListSymbolDetailInfo.AddRange(LstTmp.Values);
            }
            catch (Exception)
            {
            }
            return (0);
        }

        /// <summary>
        /// Gets LME currency code.
        /// </summary>
        /// <param name="f_strCurrencyName">Currency Name.</param>
        /// <returns></returns>
        static int GetCurrencyCode(string f_strCurrencyName)
        {
            // Maps a currency name to its code. A null, empty or unknown name falls through to the
            // default and comes back as USD.
            int nReturn = CCommonConstants.USD;

            switch (f_strCurrencyName)
            {
                case CLMEConstants.INFOFEED_CURRENCY_NAME_STERLING:
                    nReturn = CCommonConstants.STERLING;
                    break;

                case CLMEConstants.INFOFEED_CURRENCY_NAME_US_DOLLAR:
                    nReturn = CCommonConstants.USD;
                    break;

                case CLMEConstants.INFOFEED_CURRENCY_NAME_JAPANESE_YEN:
                    nReturn = CCommonConstants.YEN;
                    break;

                case CLMEConstants.INFOFEED_CURRENCY_NAME_EURO:
                    nReturn = CCommonConstants.EURO;
                    break;

                case CLMEConstants.INFOFEED_CURRENCY_NAME_AGGREGATED_TOTAL:
                    nReturn = CCommonConstants.AGGREGATETOTAL;
                    break;

                default:
                    nReturn = CCommonConstants.USD;
                    break;
            }

            return nReturn;
        }

        /// <summary>
        /// Find the exchange symbol based on the conditions specified.
        /// </summary>
        /// <param name="f_btExchangeSymbol">Exchange symbol of the scrip.</param>
        /// <param name="f_nInstrumentName">Instrument name of the scrip.</param>
        /// <param name="f_btOptionType">Option type of the scrip</param>
        /// <param name="f_IsActive">Flag indicating the whether the scrip</param>
        /// <param name="f_nExpiryDate">Expiry date of the scrip</param>
        public void GetLMEExchangeSymbolInfo(byte[] f_btExchangeSymbol, int f_nInstrumentName, byte[] f_btOptionType,
                                                ref bool f_IsActive, ref Int64 f_nExpiryDate)
        {
            // Clears f_IsActive when a dated contract expired before today. It never sets the flag
            // to true, so otherwise the caller's starting value stands.
            try
            {
                string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
                string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
                char[] chInstrumentType = strExchangeSymbol.ToCharArray();
                DateTime olddate = Convert.ToDateTime("01/01/1980");
                DateTime currentDate = Convert.ToDateTime("01/01/1980");

                Int64 lngexpirytimestamps = (Int64)f_nExpiryDate;
                currentDate = DateTime.Now.Date;

                // Empty or N-prefixed symbols, and contracts with expiry 0, are left active.
                if (strExchangeSymbol == "" || strExchangeSymbol.StartsWith("N"))
                {
                    return;
                }
                if (lngexpirytimestamps == 0)
                {
                    return;
                }
                // Expiry counts seconds from 1 January 1980, so anything below today's midnight
                // count has expired.
                if (lngexpirytimestamps < currentDate.Subtract(olddate).TotalSeconds)
                {
                    f_IsActive = false;
                    return;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gets the corresponding month description.
        /// </summary>
        /// <param name="f_strMonthCode">Month Code.</param>
        /// <param name="f_strOptionType">Option Type.</param>
        /// <param name="f_strMonthDesc">Month description.</param>
        private void GetLMEMonthDescription(string f_strMonthCode, string f_strOptionType, ref string f_strMonthDesc)
        {
            // Looks up the description for a month code and option type in the month-code view. If
            // the view has not been built or nothing matches, f_strMonthDesc keeps its value. The
            // RowFilter stays set afterwards.
            if (null != m_objDataViewMonthCodeMaster)
            {
                this.m_objDataViewMonthCodeMaster.RowFilter = "[sMonthCode]='" + f_strMonthCode.Trim() + "'" + " AND [sOptionType]='" + f_strOptionType.Trim() + "'";
                if (m_objDataViewMonthCodeMaster.Count > 0)
                {
                    f_strMonthDesc = this.m_objDataViewMonthCodeMaster[0]["sMonthDesc"].ToString();
                }
            }
        }

        public string GetLMEOptionTypeForOptionAndTapo(string f_strMonthCode, ref string f_strOptionType)
        {
            // Needs LoadLMEMonthCodeMasterFileInfo to have run first, because the view is used
            // without a null check. Returns the option type of the first row with this month code,
            // trimmed; if nothing matches, it returns the caller's value, trimmed.
            this.m_objDataViewMonthCodeMaster.RowFilter = "[sMonthCode]='" + f_strMonthCode.Trim() + "'";
            if (m_objDataViewMonthCodeMaster.Count > 0)
            {
                f_strOptionType = this.m_objDataViewMonthCodeMaster[0]["sOptionType"].ToString();
            }
            return f_strOptionType.Trim();
        }

        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            // Returns 0 when the length is a whole number of scrip records, including an empty
            // file, and -1 otherwise. For records of R bytes, a length of 3R passes and 3R + 1
            // fails.
            if (f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedLMEScripInfo)) == 0)
                return 0;

            return -1;
        }

        /// <summary>
        /// Gets the max. last update time from temporary LME metal scrip details.
        /// </summary>
        /// <returns>Last update time of temporary LME metal scrip details.</returns>
        public Int32 GetTempLMEMetalMaxLastUpdateTime(string f_strInstrumentCode, int f_nSessionIndicator)
        {
            return 0;
        }

      

        /// <summary>
        /// Gets the min. last update time from temporary LME metal scrip details.
        /// </summary>
        /// <returns>Last update time of temporary LME metal scrip details.</returns>
        public Int32 GetTempLMEMetalMinLastUpdateTime(string f_strInstrumentCode, int f_nSessionCode)
        {
            return 0;
        }

        /// <summary>
        /// Gets the max. last update time from temporary LME plastic scrip details.
        /// </summary>
        /// <returns>Last update time of temporary LME plastic scrip details.</returns>
        public Int32 GetTempLMEPlasticMaxLastUpdateTime()
        {
            return 0;
        }

        /// <summary>
        /// Gets the min. last update time from temporary LME plastic scrip details.
        /// </summary>
        /// <returns>Last update time of temporary LME plastic scrip details.</returns>
        public Int32 GetTempLMEPlasticMinLastUpdateTime()
        {
            return 0;
        }

        public void CleanUp()
        {
            // Empties the grade-code hashtable, the location rows and the location DataSet's
            // tables. The month-code table, its view and the scrip cache are kept.
            m_objLMEWareHouseGradeCodeHashTable.Clear();
            m_objDataTableLMEWareHouseLocationMasterName.Clear();
            m_objDataSetLocationMaster.Tables.Clear();
        }

        /// <summary>
        /// Marks a scrip inactive when its expiry, counted in seconds since 1 January 1980, falls
        /// before today. It only ever sets the flag to false, so callers start it at true.
        /// </summary>
        public short ModifyScripInfo(ref CTickerPlantLMEScripInfo f_objJaldaNorScripInfo, ref bool f_bActive)
        {
            string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objJaldaNorScripInfo.m_objScripDetail.m_btExchangeSymbol);
            // Symbols that start with N, end in \C, contain \C\ or contain \TOM are never marked
            // expired.
            if (strExchangeSymbol.StartsWith("N")  || strExchangeSymbol.EndsWith("\\C") || strExchangeSymbol.Contains("\\C\\") || strExchangeSymbol.Contains("\\TOM"))
            {
                return 0;
            }

            // An FT code of 0 or an expiry of 0 also leaves the scrip active.
            if (f_objJaldaNorScripInfo.m_objScripDetail.m_nFTCode != 0)
            {
                DateTime olddate = Convert.ToDateTime("01/01/1980");
                DateTime Currentdate = Convert.ToDateTime("01/01/1980");
                Currentdate = DateTime.Now.Date;

                if (f_objJaldaNorScripInfo.m_objScripDetail.m_nExpiryDate != 0)
                {
                    if (f_objJaldaNorScripInfo.m_objScripDetail.m_nExpiryDate < Currentdate.Subtract(olddate).TotalSeconds)
                    {
                        f_bActive = false;
                    }
                }
            }

            return 0;
        }


        /// <summary>
        /// Maps an instrument name to the one-letter code that FillInstrumentNameAndCurrencyName
        /// reads back from an exchange symbol. An unknown name gives a space.
        /// </summary>
        public static char GetInstrumentShortName(string f_strInstrumentName)
        {
            char chInstrumentShortName = ' ';
            switch (f_strInstrumentName)
            {
                case CLMEConstants.INFOFEED_INSTRUMENT_FWD_OUTRIGHT:
                    chInstrumentShortName = 'F';
                    break;
                case CLMEConstants.INFOFEED_INSTRUMENT_FWD_OFFICIAL:
                    chInstrumentShortName = 'O';
                    break;
                case CLMEConstants.INFOFEED_INSTRUMENT_FWD_UNOFFICIAL:
                    chInstrumentShortName = 'U';
                    break;
                case CLMEConstants.INFOFEED_INSTRUMENT_OPTION:
                    chInstrumentShortName = 'P';
                    break;
                case CLMEConstants.INFOFEED_INSTRUMENT_TAPO:
                    chInstrumentShortName = 'T';
                    break;
                case CLMEConstants.INFOFEED_INSTRUMENT_WAREHOUSE:
                    chInstrumentShortName = 'W';
                    break;
                case CLMEConstants.INFOFEED_INSTRUMENT_SPREAD3M:
                    chInstrumentShortName = 'S';
                    break;
                case CLMEConstants.INFOFEED_INSTRUMENT_SPREADS:
                    chInstrumentShortName = 'E';
                    break;
            }
            return chInstrumentShortName;
        }

        /// <summary>
        /// Maps a currency name to the one-letter code found at the fifth position of an exchange
        /// symbol. An unknown name gives a space.
        /// </summary>
        public static char GetCurrencyShortName(string f_strCurrencyName)
        {
            char chCurrencyShortName = ' ';
            switch (f_strCurrencyName)
            {
                case CLMEConstants.INFOFEED_CURRENCY_NAME_STERLING:
                    chCurrencyShortName = 'S';
                    break;
                case CLMEConstants.INFOFEED_CURRENCY_NAME_US_DOLLAR:
                    chCurrencyShortName = 'D';
                    break;
                case CLMEConstants.INFOFEED_CURRENCY_NAME_JAPANESE_YEN:
                    chCurrencyShortName = 'Y';
                    break;
                case CLMEConstants.INFOFEED_CURRENCY_NAME_EURO:
                    chCurrencyShortName = 'E';
                    break;
                case CLMEConstants.INFOFEED_CURRENCY_NAME_AGGREGATED_TOTAL:
                    chCurrencyShortName = 'T';
                    break;
            }
            return chCurrencyShortName;

        }

        /// <summary>
        /// Rebuilds a scrip's instrument and currency name bytes from letters inside its exchange
        /// symbol. The second character is the instrument code and, for F, O, U, P, T, S and E, the
        /// fifth character is the currency code. Example: a symbol whose second character is F and
        /// fifth is D gets the forward outright instrument name and the US dollar currency name.
        /// </summary>
        public void FillInstrumentNameAndCurrencyName(CTickerPlantLMEScripInfo f_objJaldaNorScripInfo)
        {
            // Both buffers start as 26 zero bytes and keep that content when no letter matches.
            byte[] btInstrumentName = new byte[26];
            byte[] btCurrencyName = new byte[26];
            char chInstrumentShortName = ' ';
            char chCurrencyShortName;
            string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objJaldaNorScripInfo.m_objScripDetail.m_btExchangeSymbol);
            // Symbols shorter than two characters skip the letter lookup, so both buffers stay
            // zero-filled and clear the start of the target fields.
            if(strExchangeSymbol != "" && strExchangeSymbol.Length > 1)
            { 
            chInstrumentShortName = Convert.ToChar(strExchangeSymbol.Substring(1, 1));
            switch (chInstrumentShortName)
            {
                case 'F':
                case 'O':
                case 'U':
                case 'P':
                case 'T':
                case 'S':
                case 'E':
                {
                    // Substring(4, 1) needs at least five characters; a shorter symbol carrying
                    // one of these letters throws ArgumentOutOfRangeException.
                    chCurrencyShortName = Convert.ToChar(strExchangeSymbol.Substring(4, 1));
                    switch (chCurrencyShortName)
                    {
                        case 'S':
                            btCurrencyName = System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_CURRENCY_NAME_STERLING);
                            break;
                        case 'D':
                            btCurrencyName = System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_CURRENCY_NAME_US_DOLLAR);
                            break;
                        case 'Y':
                            btCurrencyName = System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_CURRENCY_NAME_JAPANESE_YEN);
                            break;
                        case 'E':
                            btCurrencyName = System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_CURRENCY_NAME_EURO);
                            break;
                        case 'T':
                            btCurrencyName = System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_CURRENCY_NAME_AGGREGATED_TOTAL);
                            break;
                    }
                    break;
                }
            }

            switch (chInstrumentShortName)
            {
                // Q, R and V keep the zero-filled instrument name. W gets the warehouse name below
                // but is not in the currency switch above, so its currency stays zero-filled.
                case 'Q':
                case 'R':
                case 'V':
                    break;
                case 'F':
                    btInstrumentName = System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_INSTRUMENT_FWD_OUTRIGHT);
                    break;
                case 'O':
                    btInstrumentName = System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_INSTRUMENT_FWD_OFFICIAL);
                    break;
                case 'U':
                    btInstrumentName = System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_INSTRUMENT_FWD_UNOFFICIAL);
                    break;
                case 'P':
                    btInstrumentName = System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_INSTRUMENT_OPTION);
                    break;
                case 'T':
                    btInstrumentName = System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_INSTRUMENT_TAPO);
                    break;
                case 'W':
                    btInstrumentName = System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_INSTRUMENT_WAREHOUSE);
                    break;
                case 'S':
                    btInstrumentName = System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_INSTRUMENT_SPREAD3M);
                    break;
                case 'E':
                    btInstrumentName = System.Text.Encoding.ASCII.GetBytes(CLMEConstants.INFOFEED_INSTRUMENT_SPREADS);
                    break;
            }
            }
            // The whole source array is copied: a matched name copies its own length, and an
            // unmatched one copies 26 zero bytes, so the target arrays must be at least that long.
            Buffer.BlockCopy(btInstrumentName, 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btInstrumentName, 0, btInstrumentName.Length);
            Buffer.BlockCopy(btCurrencyName, 0, f_objJaldaNorScripInfo.m_objScripDetail.m_btCurrencyName, 0, btCurrencyName.Length);
        }   
    }
}
