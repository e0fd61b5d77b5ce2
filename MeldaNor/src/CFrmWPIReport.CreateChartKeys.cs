/*
 * Builds pipe-delimited chart keys and chart labels on the rows of the form's data set, in four
 * report-specific variants. Each variant adds any missing output columns to table 0, and in some
 * cases to table 1, then walks the rows. For each row it copies a label column into
 * SymbolForChart, reads the segment, token and instrument-type cells, and for segment 38 writes a
 * key of the form segment|instrumentType|token|symbol|suffix. m_strSegmentId and m_nSegmentID are
 * form fields that each row overwrites, so they hold the last row's values afterwards. Two
 * variants clear m_objArrayKeyCollection first, and every variant logs and swallows its exceptions
 * through CErrorLog.
 */
using System;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        #region CreateChartKey

        /// <summary>
        /// Fills the chart columns of table 0. Only when m_bShowDefault is false does it repeat
        /// table 0 and then handle table 1. Each segment-38 row gets three keys: Key and
        /// KeyForMonth end in 2 and KeyForIndex ends in 1. Each key carries its own symbol, year,
        /// month or index, after the shared segment|instrument|token prefix. Rows of other segments
        /// get no keys at all.
        /// </summary>
        private void CreateChartKey()
        {
            try
            {
                // These locals live for the whole call rather than per row. When a table lacks a
                // source column, the matching local keeps the empty string or whatever an earlier
                // table set, and the key is built from that value.
                int nInstrumentType = 0;
                string strInstrumentType = "";
                int nToken = 0;
                string strToken = "";
                string strKey = "";
                string strKeyForIndex = "";
                string strKeyForMonth = "";
                string strSymbolforYear = "";
                string strSymbolforIndex = "";
                string strSymbolforMonth = "";

                // The shared key collection is emptied before any table is touched, so it ends up
                // empty even when table 0 has no rows or the data set lookup throws.
                m_objArrayKeyCollection.Clear();

                // An empty table 0 skips all column and key work for that table, so output columns
                // are only added to tables that actually have rows.
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    // DataColumnCollection.Add throws on a duplicate name, so each output column
                    // is added only when missing. That lets the method run again on the same data
                    // set and lets the second pass reuse these columns. Columns added this way
                    // hold strings and start as DBNull in every existing row.
                    if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("Key");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("KeyForIndex"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("KeyForIndex");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChartForIndex"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChartForIndex");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("KeyForMonth"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("KeyForMonth");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChartForMonth"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChartForMonth");
                    }

                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                    {
                        // Contains is tested per table, so a source column is read for every row
                        // of the table or for none. A missing column leaves both the label cell
                        // and the local symbol untouched.
                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbolforYear"))
                        {
                            strSymbolforYear = m_objDataSet.Tables[0].Rows[i]["sSymbolforYear"].ToString();
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strSymbolforYear;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbolforIndex"))
                        {
                            strSymbolforIndex = m_objDataSet.Tables[0].Rows[i]["sSymbolforIndex"].ToString();
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChartForIndex"] = strSymbolforIndex;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbolforMonth"))
                        {
                            strSymbolforMonth = m_objDataSet.Tables[0].Rows[i]["sSymbolforMonth"].ToString();
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChartForMonth"] = strSymbolforMonth;
                        }

                        // The title must match one of the two strings exactly, case included. For
                        // those titles, sSymbol overrides both the SymbolForChart label and the
                        // year symbol used in Key, replacing what sSymbolforYear supplied just
                        // above. The index and month keys are not affected.
                        if (m_strReportTitle == "Wholesale Price Index (WPI) - Monthly" || m_strReportTitle == "Wholesale Price Index (WPI) - Yearly")
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                            {
                                strSymbolforYear = m_objDataSet.Tables[0].Rows[i]["sSymbol"].ToString();
                                m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strSymbolforYear;
                            }
                        }
                        // Because the segment lives in form fields, a table without nSegmentId is
                        // tested below against whatever segment the fields held before, possibly
                        // from an earlier call.
                        if (m_objDataSet.Tables[0].Columns.Contains("nSegmentId"))
                        {
                            m_strSegmentId = m_objDataSet.Tables[0].Rows[i]["nSegmentId"].ToString();
                            // Convert.ToInt32 throws on a blank or non-numeric string, and a
                            // DBNull cell reads as an empty string. Such a cell jumps to the
                            // catch, so later rows stay unprocessed while earlier rows keep the
                            // keys already written.
                            m_nSegmentID = Convert.ToInt32(m_strSegmentId);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                        {
                            strToken = m_objDataSet.Tables[0].Rows[i]["nFTCode"].ToString();
                            // The key uses the token text exactly as read, not the parsed number.
                            // The parse still throws on a blank or non-numeric cell, with the same
                            // effect as for the segment.
                            nToken = Convert.ToInt32(strToken);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                        {
                            strInstrumentType = m_objDataSet.Tables[0].Rows[i]["nInstrumentType"].ToString();
                            nInstrumentType = Convert.ToInt32(strInstrumentType);
                        }

                        // Only segment 38 rows get keys. Other rows keep whatever Key, KeyForIndex
                        // and KeyForMonth already held, which is DBNull in freshly added columns.
                        if (m_nSegmentID == 38)
                        {
                            // Concatenation starts from a string and runs left to right, so every
                            // char and the trailing int become text. Segment "38", instrument "4",
                            // token "1001" and year symbol "WPIY" give "38|4|1001|WPIY|2".
                            strKey = m_strSegmentId + '|' + strInstrumentType + '|' + strToken + '|' + strSymbolforYear + (Convert.ToString('|')) + 2;
                            m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;

                            // Uses the same prefix as Key but the index symbol and suffix 1. With
                            // the values above and index symbol "IDX", this gives
                            // "38|4|1001|IDX|1".
                            strKeyForIndex = m_strSegmentId + '|' + strInstrumentType + '|' + strToken + '|' + strSymbolforIndex + (Convert.ToString('|')) + 1;
                            m_objDataSet.Tables[0].Rows[i]["KeyForIndex"] = strKeyForIndex;

                            // The month key shares suffix 2 with Key and differs only by its
                            // symbol. The two are identical whenever the month symbol equals the
                            // year symbol and no WPI sSymbol override applied.
                            strKeyForMonth = m_strSegmentId + '|' + strInstrumentType + '|' + strToken + '|' + strSymbolforMonth + (Convert.ToString('|')) + 2;
                            m_objDataSet.Tables[0].Rows[i]["KeyForMonth"] = strKeyForMonth;
                        }
                    }
                }

                // This second pass runs only when m_bShowDefault is false. It rebuilds table 0
                // with the same WPI title check as the first pass, so for WPI titles sSymbol
                // still feeds SymbolForChart and Key.
                if (!m_bShowDefault)
                {
                    // The columns already exist and the inputs are unchanged, so this repeat over
                    // table 0 writes the same labels and keys as the first pass.
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }
                        if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }
                        if (!m_objDataSet.Tables[0].Columns.Contains("KeyForIndex"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("KeyForIndex");
                        }
                        if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChartForIndex"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChartForIndex");
                        }
                        if (!m_objDataSet.Tables[0].Columns.Contains("KeyForMonth"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("KeyForMonth");
                        }
                        if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChartForMonth"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChartForMonth");
                        }

                        for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("sSymbolforYear"))
                            {
                                strSymbolforYear = m_objDataSet.Tables[0].Rows[i]["sSymbolforYear"].ToString();
                                m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strSymbolforYear;
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("sSymbolforIndex"))
                            {
                                strSymbolforIndex = m_objDataSet.Tables[0].Rows[i]["sSymbolforIndex"].ToString();
                                m_objDataSet.Tables[0].Rows[i]["SymbolForChartForIndex"] = strSymbolforIndex;
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("sSymbolforMonth"))
                            {
                                strSymbolforMonth = m_objDataSet.Tables[0].Rows[i]["sSymbolforMonth"].ToString();
                                m_objDataSet.Tables[0].Rows[i]["SymbolForChartForMonth"] = strSymbolforMonth;
                            }
                            if (m_strReportTitle == "Wholesale Price Index (WPI) - Monthly" || m_strReportTitle == "Wholesale Price Index (WPI) - Yearly")
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                                {
                                    strSymbolforYear = m_objDataSet.Tables[0].Rows[i]["sSymbol"].ToString();
                                    m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strSymbolforYear;
                                }
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nSegmentId"))
                            {
                                m_strSegmentId = m_objDataSet.Tables[0].Rows[i]["nSegmentId"].ToString();
                                m_nSegmentID = Convert.ToInt32(m_strSegmentId);
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                            {
                                strToken = m_objDataSet.Tables[0].Rows[i]["nFTCode"].ToString();
                                nToken = Convert.ToInt32(strToken);
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                            {
                                strInstrumentType = m_objDataSet.Tables[0].Rows[i]["nInstrumentType"].ToString();
                                nInstrumentType = Convert.ToInt32(strInstrumentType);
                            }

                            if (m_nSegmentID == 38)
                            {
                                strKey = m_strSegmentId + '|' + strInstrumentType + '|' + strToken + '|' + strSymbolforYear + (Convert.ToString('|')) + 2;
                                m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;

                                strKeyForIndex = m_strSegmentId + '|' + strInstrumentType + '|' + strToken + '|' + strSymbolforIndex + (Convert.ToString('|')) + 1;
                                m_objDataSet.Tables[0].Rows[i]["KeyForIndex"] = strKeyForIndex;

                                strKeyForMonth = m_strSegmentId + '|' + strInstrumentType + '|' + strToken + '|' + strSymbolforMonth + (Convert.ToString('|')) + 2;
                                m_objDataSet.Tables[0].Rows[i]["KeyForMonth"] = strKeyForMonth;
                            }
                        }
                    }


                    // Table 1 is handled only in this non-default branch. If the data set has no
                    // second table, indexing it throws and the catch logs the error after table 0
                    // is already filled.
                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        if (!m_objDataSet.Tables[1].Columns.Contains("Key"))
                        {
                            m_objDataSet.Tables[1].Columns.Add("Key");
                        }
                        if (!m_objDataSet.Tables[1].Columns.Contains("SymbolForChart"))
                        {
                            m_objDataSet.Tables[1].Columns.Add("SymbolForChart");
                        }
                        if (!m_objDataSet.Tables[1].Columns.Contains("KeyForIndex"))
                        {
                            m_objDataSet.Tables[1].Columns.Add("KeyForIndex");
                        }
                        if (!m_objDataSet.Tables[1].Columns.Contains("SymbolForChartForIndex"))
                        {
                            m_objDataSet.Tables[1].Columns.Add("SymbolForChartForIndex");
                        }
                        if (!m_objDataSet.Tables[1].Columns.Contains("KeyForMonth"))
                        {
                            m_objDataSet.Tables[1].Columns.Add("KeyForMonth");
                        }
                        if (!m_objDataSet.Tables[1].Columns.Contains("SymbolForChartForMonth"))
                        {
                            m_objDataSet.Tables[1].Columns.Add("SymbolForChartForMonth");
                        }

                        // Table 1 rows have no WPI title check, so their SymbolForChart and Key
                        // come only from sSymbolforYear. If table 1 lacks a source column, the
                        // local from table 0's last row is used.
                        for (int i = 0; i < m_objDataSet.Tables[1].Rows.Count; i++)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains("sSymbolforYear"))
                            {
                                strSymbolforYear = m_objDataSet.Tables[1].Rows[i]["sSymbolforYear"].ToString();
                                m_objDataSet.Tables[1].Rows[i]["SymbolForChart"] = strSymbolforYear;
                            }
                            if (m_objDataSet.Tables[1].Columns.Contains("sSymbolforIndex"))
                            {
                                strSymbolforIndex = m_objDataSet.Tables[1].Rows[i]["sSymbolforIndex"].ToString();
                                m_objDataSet.Tables[1].Rows[i]["SymbolForChartForIndex"] = strSymbolforIndex;
                            }
                            if (m_objDataSet.Tables[1].Columns.Contains("sSymbolforMonth"))
                            {
                                strSymbolforMonth = m_objDataSet.Tables[1].Rows[i]["sSymbolforMonth"].ToString();
                                m_objDataSet.Tables[1].Rows[i]["SymbolForChartForMonth"] = strSymbolforMonth;
                            }
                            if (m_objDataSet.Tables[1].Columns.Contains("nSegmentId"))
                            {
                                m_strSegmentId = m_objDataSet.Tables[1].Rows[i]["nSegmentId"].ToString();
                                m_nSegmentID = Convert.ToInt32(m_strSegmentId);
                            }
                            if (m_objDataSet.Tables[1].Columns.Contains("nFTCode"))
                            {
                                strToken = m_objDataSet.Tables[1].Rows[i]["nFTCode"].ToString();
                                nToken = Convert.ToInt32(strToken);
                            }
                            if (m_objDataSet.Tables[1].Columns.Contains("nInstrumentType"))
                            {
                                strInstrumentType = m_objDataSet.Tables[1].Rows[i]["nInstrumentType"].ToString();
                                nInstrumentType = Convert.ToInt32(strInstrumentType);
                            }

                            // Uses the same three key formats and suffixes as for table 0, so
                            // matching rows in both tables produce identical keys for identical
                            // cell values.
                            if (m_nSegmentID == 38)
                            {
                                strKey = m_strSegmentId + '|' + strInstrumentType + '|' + strToken + '|' + strSymbolforYear + (Convert.ToString('|')) + 2;
                                m_objDataSet.Tables[1].Rows[i]["Key"] = strKey;

                                strKeyForIndex = m_strSegmentId + '|' + strInstrumentType + '|' + strToken + '|' + strSymbolforIndex + (Convert.ToString('|')) + 1;
                                m_objDataSet.Tables[1].Rows[i]["KeyForIndex"] = strKeyForIndex;

                                strKeyForMonth = m_strSegmentId + '|' + strInstrumentType + '|' + strToken + '|' + strSymbolforMonth + (Convert.ToString('|')) + 2;
                                m_objDataSet.Tables[1].Rows[i]["KeyForMonth"] = strKeyForMonth;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with the form name and method name at ERROR_3 and then
                // swallowed. Callers get no signal, and the data set keeps every row processed
                // before the failure.
                CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", ex.Message, (short)eErrorType.ERROR_3);
            }
        }

        #endregion CreateChartKey

        #region CreateChartKeyForGDP

        /// <summary>
        /// Handles table 0 like the first pass of CreateChartKey but without the WPI title check.
        /// Table 1 is processed on every call and gets only Key and SymbolForChart. Its label comes
        /// from sDescription and its key symbol from sSymbol, with suffix 2.
        /// </summary>
        private void CreateChartKeyForGDP()
        {
            try
            {
                int nInstrumentType = 0;
                string strInstrumentType = "";
                int nToken = 0;
                string strToken = "";
                string strKey = "";
                string strKeyForIndex = "";
                string strKeyForMonth = "";
                string strSymbolforYear = "";
                string strSymbolforIndex = "";
                string strSymbolforMonth = "";
                string strSymbol = "";

                // Clears the shared key collection up front, as CreateChartKey does.
                m_objArrayKeyCollection.Clear();

                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("Key");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("KeyForIndex"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("KeyForIndex");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChartForIndex"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChartForIndex");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("KeyForMonth"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("KeyForMonth");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChartForMonth"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChartForMonth");
                    }

                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                    {
                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbolforYear"))
                        {
                            strSymbolforYear = m_objDataSet.Tables[0].Rows[i]["sSymbolforYear"].ToString();
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strSymbolforYear;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbolforIndex"))
                        {
                            strSymbolforIndex = m_objDataSet.Tables[0].Rows[i]["sSymbolforIndex"].ToString();
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChartForIndex"] = strSymbolforIndex;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbolforMonth"))
                        {
                            strSymbolforMonth = m_objDataSet.Tables[0].Rows[i]["sSymbolforMonth"].ToString();
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChartForMonth"] = strSymbolforMonth;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nSegmentId"))
                        {
                            m_strSegmentId = m_objDataSet.Tables[0].Rows[i]["nSegmentId"].ToString();
                            m_nSegmentID = Convert.ToInt32(m_strSegmentId);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                        {
                            strToken = m_objDataSet.Tables[0].Rows[i]["nFTCode"].ToString();
                            nToken = Convert.ToInt32(strToken);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                        {
                            strInstrumentType = m_objDataSet.Tables[0].Rows[i]["nInstrumentType"].ToString();
                            nInstrumentType = Convert.ToInt32(strInstrumentType);
                        }

                        if (m_nSegmentID == 38)
                        {
                            strKey = m_strSegmentId + '|' + strInstrumentType + '|' + strToken + '|' + strSymbolforYear + (Convert.ToString('|')) + 2;
                            m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;

                            strKeyForIndex = m_strSegmentId + '|' + strInstrumentType + '|' + strToken + '|' + strSymbolforIndex + (Convert.ToString('|')) + 1;
                            m_objDataSet.Tables[0].Rows[i]["KeyForIndex"] = strKeyForIndex;

                            strKeyForMonth = m_strSegmentId + '|' + strInstrumentType + '|' + strToken + '|' + strSymbolforMonth + (Convert.ToString('|')) + 2;
                            m_objDataSet.Tables[0].Rows[i]["KeyForMonth"] = strKeyForMonth;
                        }
                    }
                }

                // Table 1 is read unconditionally here, so a data set with only one table throws
                // at this line. The catch logs it, and table 0's columns are already filled by
                // then.
                if (m_objDataSet.Tables[1].Rows.Count > 0)
                {
                    if (!m_objDataSet.Tables[1].Columns.Contains("Key"))
                    {
                        m_objDataSet.Tables[1].Columns.Add("Key");
                    }
                    // Only two output columns are added to table 1, so KeyForIndex and KeyForMonth
                    // are never written to it by this method.
                    if (!m_objDataSet.Tables[1].Columns.Contains("SymbolForChart"))
                    {
                        m_objDataSet.Tables[1].Columns.Add("SymbolForChart");
                    }

                    for (int i = 0; i < m_objDataSet.Tables[1].Rows.Count; i++)
                    {
                        // sSymbol feeds only the key, while sDescription feeds the label. With
                        // sSymbol "GDPQ", segment "38", instrument "4" and token "1001", Key is
                        // "38|4|1001|GDPQ|2", and SymbolForChart holds the description text.
                        if (m_objDataSet.Tables[1].Columns.Contains("sSymbol"))
                        {
                            strSymbolforYear = m_objDataSet.Tables[1].Rows[i]["sSymbol"].ToString();
                        }
                        if (m_objDataSet.Tables[1].Columns.Contains("sDescription"))
                        {
                            strSymbol = m_objDataSet.Tables[1].Rows[i]["sDescription"].ToString();
                            m_objDataSet.Tables[1].Rows[i]["SymbolForChart"] = strSymbol;
                        }
                        if (m_objDataSet.Tables[1].Columns.Contains("nSegmentId"))
                        {
                            m_strSegmentId = m_objDataSet.Tables[1].Rows[i]["nSegmentId"].ToString();
                            m_nSegmentID = Convert.ToInt32(m_strSegmentId);
                        }
                        if (m_objDataSet.Tables[1].Columns.Contains("nFTCode"))
                        {
                            strToken = m_objDataSet.Tables[1].Rows[i]["nFTCode"].ToString();
                            nToken = Convert.ToInt32(strToken);
                        }
                        if (m_objDataSet.Tables[1].Columns.Contains("nInstrumentType"))
                        {
                            strInstrumentType = m_objDataSet.Tables[1].Rows[i]["nInstrumentType"].ToString();
                            nInstrumentType = Convert.ToInt32(strInstrumentType);
                        }

                        if (m_nSegmentID == 38)
                        {
                            // The year-style suffix 2 is used here too, so a GDP table 1 key and a
                            // table 0 Key differ only by the symbol text.
                            strKey = m_strSegmentId + '|' + strInstrumentType + '|' + strToken + '|' + strSymbolforYear + (Convert.ToString('|')) + 2;
                            m_objDataSet.Tables[1].Rows[i]["Key"] = strKey;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs under this method's own name and swallows the exception. A failure in table
                // 1 therefore leaves table 0's keys in place.
                CErrorLog.WriteLog(m_strFormName, "CreateChartKeyForGDP()", ex.Message, (short)eErrorType.ERROR_3);
            }
        }

        #endregion CreateChartKeyForGDP

        #region CreateChartKeyForRBI

        /// <summary>
        /// Works on table 0 only and writes a single Key with suffix 1, built from sSymbol, while
        /// the label comes from sDescription. Unlike the other variants it skips parsing blank
        /// numeric cells, so empty cells do not abort the loop. It does not clear
        /// m_objArrayKeyCollection.
        /// </summary>
        private void CreateChartKeyForRBI()
        {
            int nInstrumentType = 0;
            string strInstrumentType = "";
            int nToken = 0;
            string strToken = "";
            string strKey = "";
            string strSymbolforIndex = "";
            string strSymbol = "";

            try
            {
                int rowCount = this.m_dgvGridView.RowCount;
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("Key");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                    }
                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                    {
                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                        {
                            // Convert.ToString turns a DBNull cell into an empty string. The
                            // emptiness checks below then decide what happens with blank values.
                            strSymbolforIndex = Convert.ToString((m_objDataSet.Tables[0].Rows[i]["sSymbol"]));
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("sDescription"))
                        {
                            strSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sDescription"]);
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strSymbol;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nSegmentId"))
                        {
                            m_strSegmentId = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["nSegmentId"]);
                            // An empty segment does not change m_nSegmentID, so the row is tested
                            // against the segment from an earlier row or call. A row with an empty
                            // m_strSegmentId gets no key.
                            if (m_strSegmentId != "")
                            {
                                // Only non-blank segment text is parsed, so a DBNull segment cell
                                // no longer throws. The existing guard on the key line keeps such
                                // a row keyless.
                                m_nSegmentID = Convert.ToInt32(m_strSegmentId);
                            }
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                        {
                            strToken = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["nFTCode"]);
                            // A blank token is not parsed, and nToken keeps the previous row's
                            // number. The row still gets a key, with an empty token field.
                            if (strToken != "")
                            {
                                nToken = Convert.ToInt32(strToken);
                            }
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                        {
                            strInstrumentType = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["nInstrumentType"]);
                            // A blank instrument type is handled the same way: no parse, no
                            // exception, and an empty instrument field in the key.
                            if (strInstrumentType != "")
                            {
                                nInstrumentType = Convert.ToInt32(strInstrumentType);
                            }
                        }
                        if (m_nSegmentID == 38 && m_strSegmentId != "")
                        {
                            // With segment "38", blank instrument type and token, and symbol
                            // "RBI1", the key is "38|||RBI1|1".
                            strKey = m_strSegmentId + '|' + strInstrumentType + '|' + strToken + '|' + strSymbolforIndex + (Convert.ToString('|')) + 1;
                            m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs under this method's name and swallows the exception. Rows before the
                // failing one keep their keys.
                CErrorLog.WriteLog(m_strFormName, "CreateChartKeyForRBI()", ex.Message, (short)eErrorType.ERROR_3);
            }
        }

        #endregion CreateChartKeyForRBI

        #region CreateChartKeyForGOI

        /// <summary>
        /// Handles table 0 and then table 1, writing a single Key with suffix 1 and a label from
        /// sDescription. The key symbol comes from sSymbolforIndex on table 0 and from sSymbolBE on
        /// table 1. It does not clear m_objArrayKeyCollection, and unlike CreateChartKeyForRBI it
        /// parses numeric cells without a blank check.
        /// </summary>
        private void CreateChartKeyForGOI()
        {
            int nInstrumentType = 0;
            string strInstrumentType = "";
            int nToken = 0;
            string strToken = "";
            string strKey = "";
            string strSymbolforIndex = "";
            string strSymbol = "";

            try
            {
                int rowCount = this.m_dgvGridView.RowCount;
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("Key");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                    }

                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                    {
                        // If table 0 lacks sSymbolforIndex, every table 0 key is built with an
                        // empty symbol field, for example "38|4|1001||1".
                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbolforIndex"))
                        {
                            strSymbolforIndex = m_objDataSet.Tables[0].Rows[i]["sSymbolforIndex"].ToString();
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("sDescription"))
                        {
                            strSymbol = m_objDataSet.Tables[0].Rows[i]["sDescription"].ToString();
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strSymbol;
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("nSegmentId"))
                        {
                            m_strSegmentId = m_objDataSet.Tables[0].Rows[i]["nSegmentId"].ToString();
                            // There is no blank check here, so an empty nSegmentId, nFTCode or
                            // nInstrumentType cell throws. That stops the whole method at that
                            // row, table 1 included.
                            m_nSegmentID = Convert.ToInt32(m_strSegmentId);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                        {
                            strToken = m_objDataSet.Tables[0].Rows[i]["nFTCode"].ToString();
                            nToken = Convert.ToInt32(strToken);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                        {
                            strInstrumentType = m_objDataSet.Tables[0].Rows[i]["nInstrumentType"].ToString();
                            nInstrumentType = Convert.ToInt32(strInstrumentType);
                        }

                        if (m_nSegmentID == 38)
                        {
                            // Segment "38", instrument "4", token "1001" and index symbol "IDX"
                            // give "38|4|1001|IDX|1".
                            strKey = m_strSegmentId + '|' + strInstrumentType + '|' + strToken + '|' + strSymbolforIndex + (Convert.ToString('|')) + 1;
                            m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                        }
                    }
                }


                // Table 1 is read unconditionally. If it is absent, this line throws and the catch
                // logs it, with table 0 already keyed.
                if (m_objDataSet.Tables[1].Rows.Count > 0)
                {
                    if (!m_objDataSet.Tables[1].Columns.Contains("Key"))
                    {
                        m_objDataSet.Tables[1].Columns.Add("Key");
                    }
                    if (!m_objDataSet.Tables[1].Columns.Contains("SymbolForChart"))
                    {
                        m_objDataSet.Tables[1].Columns.Add("SymbolForChart");
                    }

                    for (int i = 0; i < m_objDataSet.Tables[1].Rows.Count; i++)
                    {
                        // sSymbolBE takes the place of the index symbol for table 1 rows. If table
                        // 1 lacks that column, strSymbolforIndex keeps the last value read from
                        // table 0.
                        if (m_objDataSet.Tables[1].Columns.Contains("sSymbolBE"))
                        {
                            strSymbolforIndex = m_objDataSet.Tables[1].Rows[i]["sSymbolBE"].ToString();
                        }
                        if (m_objDataSet.Tables[1].Columns.Contains("sDescription"))
                        {
                            strSymbol = m_objDataSet.Tables[1].Rows[i]["sDescription"].ToString();
                            m_objDataSet.Tables[1].Rows[i]["SymbolForChart"] = strSymbol;
                        }

                        if (m_objDataSet.Tables[1].Columns.Contains("nSegmentId"))
                        {
                            m_strSegmentId = m_objDataSet.Tables[1].Rows[i]["nSegmentId"].ToString();
                            m_nSegmentID = Convert.ToInt32(m_strSegmentId);
                        }
                        if (m_objDataSet.Tables[1].Columns.Contains("nFTCode"))
                        {
                            strToken = m_objDataSet.Tables[1].Rows[i]["nFTCode"].ToString();
                            nToken = Convert.ToInt32(strToken);
                        }
                        if (m_objDataSet.Tables[1].Columns.Contains("nInstrumentType"))
                        {
                            strInstrumentType = m_objDataSet.Tables[1].Rows[i]["nInstrumentType"].ToString();
                            nInstrumentType = Convert.ToInt32(strInstrumentType);
                        }

                        if (m_nSegmentID == 38)
                        {
                            // Uses the same format and suffix 1 as table 0, so the two tables'
                            // keys differ only by which symbol column fed them.
                            strKey = m_strSegmentId + '|' + strInstrumentType + '|' + strToken + '|' + strSymbolforIndex + (Convert.ToString('|')) + 1;
                            m_objDataSet.Tables[1].Rows[i]["Key"] = strKey;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs under this method's name and swallows the exception. The data set keeps
                // whatever keys and labels were written before the failure.
                CErrorLog.WriteLog(m_strFormName, "CreateChartKeyForGOI()", ex.Message, (short)eErrorType.ERROR_3);
            }
        }

        #endregion CreateChartKeyForGOI
    }
}
