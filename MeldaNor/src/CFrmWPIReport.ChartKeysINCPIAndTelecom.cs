/*
 * Adds chart key and chart symbol columns to one table of the form's data set and fills them row
 * by row, for two report layouts. Each method copies the year, index and month symbol columns into
 * the chart symbol columns. Then, for rows whose segment is 38, it joins segment, instrument type,
 * FT code and symbol with '|' and a trailing digit into three keys. The segment is kept in the
 * form fields m_strSegmentId and m_nSegmentID, so it carries from row to row and into the rest of
 * the class. Any exception is logged under the method's name and ends the pass.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;
using System.Data.SqlClient;



namespace MeldaNor
{
    public partial class CFrmWPIReport : TickerPlant_UI.frmUIBase
    {
        /// <summary>
        /// Works on m_objDataSet.Tables[f_nTableNumber], so the data set must already hold a table
        /// at that index; an index out of range throws inside the try and is only logged. Blank
        /// numeric cells are not guarded here, unlike in CreateChartKeyForTelecomSubscribers.
        /// </summary>
        private void CreateChartKeyForINCPI(int f_nTableNumber)
        {
            // These locals hold the last value read. A column's presence is the same on every row,
            // so if a source column is missing, its local stays empty for all rows.
            Int32 nInstrumentId = 0;
            string _strInstrumentType = "";
            Int32 nFTCode = 0;
            string _strFTCode = "";
            string strKey = "";
            string strKeyForIndex = "";
            string strKeyForMonth = "";
            string _strSymbol = "";
            string _strSymbolForIndex = "";
            string _strSymbolForMonth = "";

            try
            {
                // Columns.Add(string) makes string columns. The Contains checks let the method run
                // again on the same table without a duplicate-name exception.
                if (!m_objDataSet.Tables[f_nTableNumber].Columns.Contains("Key"))
                {
                    m_objDataSet.Tables[f_nTableNumber].Columns.Add("Key");
                }
                if (!m_objDataSet.Tables[f_nTableNumber].Columns.Contains("SymbolForChart"))
                {
                    m_objDataSet.Tables[f_nTableNumber].Columns.Add("SymbolForChart");
                }
                if (!m_objDataSet.Tables[f_nTableNumber].Columns.Contains("KeyForIndex"))
                {
                    m_objDataSet.Tables[f_nTableNumber].Columns.Add("KeyForIndex");
                }
                if (!m_objDataSet.Tables[f_nTableNumber].Columns.Contains("SymbolForChartForIndex"))
                {
                    m_objDataSet.Tables[f_nTableNumber].Columns.Add("SymbolForChartForIndex");
                }
                if (!m_objDataSet.Tables[f_nTableNumber].Columns.Contains("KeyForMonth"))
                {
                    m_objDataSet.Tables[f_nTableNumber].Columns.Add("KeyForMonth");
                }
                if (!m_objDataSet.Tables[f_nTableNumber].Columns.Contains("SymbolForChartForMonth"))
                {
                    m_objDataSet.Tables[f_nTableNumber].Columns.Add("SymbolForChartForMonth");
                }


                // Rows are handled in order, and an exception stops at the failing row. Rows
                // before it keep the values already written, and later rows get none.
                for (int rowCnt = 0; rowCnt < m_objDataSet.Tables[f_nTableNumber].Rows.Count; rowCnt++)
                {
                    if (m_objDataSet.Tables[f_nTableNumber].Columns.Contains("sSymbolforYear"))
                    {
                        _strSymbol = m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["sSymbolforYear"].ToString();
                        m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["SymbolForChart"] = _strSymbol;
                    }
                    // This is an exact, case-sensitive match on m_strReportType. Only this report
                    // takes its index symbol from sSymbolforIndex; every other report type reads
                    // sSymbol.
                    if ("India's Index of Industrial Production(IIP)".Equals(m_strReportType))
                    {


                        if (m_objDataSet.Tables[f_nTableNumber].Columns.Contains("sSymbolforIndex"))
                        {
                            _strSymbolForIndex = m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["sSymbolforIndex"].ToString();
                            m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["SymbolForChartForIndex"] = _strSymbolForIndex;
                        }
                    }
                    else
                    {
                        if (m_objDataSet.Tables[f_nTableNumber].Columns.Contains("sSymbol"))
                        {
                            _strSymbolForIndex = m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["sSymbol"].ToString();
                            m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["SymbolForChartForIndex"] = _strSymbolForIndex;
                        }

                    }

                    if (m_objDataSet.Tables[f_nTableNumber].Columns.Contains("sSymbolforMonth"))
                    {
                        _strSymbolForMonth = m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["sSymbolforMonth"].ToString();
                        m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["SymbolForChartForMonth"] = _strSymbolForMonth;
                    }

                    if (m_objDataSet.Tables[f_nTableNumber].Columns.Contains("nSegmentId"))
                    {
                        // Writes the class fields, not locals. Convert.ToInt32 throws on a blank
                        // or non-numeric cell, which jumps to the catch. If the table has no
                        // nSegmentId column, m_nSegmentID keeps whatever value it held before this
                        // call.
                        m_strSegmentId = m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["nSegmentId"].ToString();
                        m_nSegmentID = Convert.ToInt32(m_strSegmentId);

                    }
                    if (m_objDataSet.Tables[f_nTableNumber].Columns.Contains("nFTCode"))
                    {
                        _strFTCode = m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["nFTCode"].ToString();
                        // The keys below use the raw strings, not these numbers. Convert.ToInt32
                        // accepts surrounding spaces, so " 7" parses here but keeps its spaces in
                        // the key.
                        nFTCode = Convert.ToInt32(_strFTCode);
                    }
                    if (m_objDataSet.Tables[f_nTableNumber].Columns.Contains("nInstrumentType"))
                    {
                        _strInstrumentType = m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["nInstrumentType"].ToString();
                        nInstrumentId = Convert.ToInt32(_strInstrumentType);
                    }
                    // Only segment 38 rows get keys. Other rows keep the key columns as they were,
                    // which is null on a freshly added column.
                    if (m_nSegmentID == 38)
                    {

                        // The left operand is a string, so each '|' char and the final int are
                        // appended as text. Segment "38", instrument "5", FT code "7" and symbol
                        // "ABC" give "38|5|7|ABC|2". The year and month keys end in 2 and the
                        // index key ends in 1.
                        strKey = m_strSegmentId + '|' + _strInstrumentType + '|' + _strFTCode + '|' + _strSymbol + Convert.ToChar('|') + 2;
                        m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["Key"] = strKey;
                        strKeyForIndex = m_strSegmentId + '|' + _strInstrumentType + '|' + _strFTCode + '|' + _strSymbolForIndex + Convert.ToChar('|') + 1;
                        m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["KeyForIndex"] = strKeyForIndex;
                        strKeyForMonth = m_strSegmentId + '|' + _strInstrumentType + '|' + _strFTCode + '|' + _strSymbolForMonth + Convert.ToChar('|') + 2;
                        m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["KeyForMonth"] = strKeyForMonth;
                    }


                }
            }
            catch (Exception exc)
            {
                // Only the message is logged, under the form name and this method's name. The
                // exception is not rethrown, so the caller gets no sign that the table is only
                // partly keyed.
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CreateChartKeyForINCPI()", exc.Message, 3);
            }
        }
        /// <summary>
        /// Uses the same column setup and key format as CreateChartKeyForINCPI. Here the index
        /// symbol always comes from sSymbol, and blank segment, FT code and instrument type cells
        /// skip the parse instead of throwing.
        /// </summary>
        private void CreateChartKeyForTelecomSubscribers(int f_nTableNumber)
        {
            Int32 nInstrumentId = 0;
            string _strInstrumentType = "";
            Int32 nFTCode = 0;
            string _strFTCode = "";
            string strKey = "";
            string strKeyForIndex = "";
            string strKeyForMonth = "";
            string _strSymbol = "";
            string _strSymbolForIndex = "";
            string _strSymbolForMonth = "";

            try
            {
                // Same idempotent column setup as above; all six columns are strings.
                if (!m_objDataSet.Tables[f_nTableNumber].Columns.Contains("Key"))
                {
                    m_objDataSet.Tables[f_nTableNumber].Columns.Add("Key");
                }
                if (!m_objDataSet.Tables[f_nTableNumber].Columns.Contains("SymbolForChart"))
                {
                    m_objDataSet.Tables[f_nTableNumber].Columns.Add("SymbolForChart");
                }
                if (!m_objDataSet.Tables[f_nTableNumber].Columns.Contains("KeyForIndex"))
                {
                    m_objDataSet.Tables[f_nTableNumber].Columns.Add("KeyForIndex");
                }
                if (!m_objDataSet.Tables[f_nTableNumber].Columns.Contains("SymbolForChartForIndex"))
                {
                    m_objDataSet.Tables[f_nTableNumber].Columns.Add("SymbolForChartForIndex");
                }
                if (!m_objDataSet.Tables[f_nTableNumber].Columns.Contains("KeyForMonth"))
                {
                    m_objDataSet.Tables[f_nTableNumber].Columns.Add("KeyForMonth");
                }
                if (!m_objDataSet.Tables[f_nTableNumber].Columns.Contains("SymbolForChartForMonth"))
                {
                    m_objDataSet.Tables[f_nTableNumber].Columns.Add("SymbolForChartForMonth");
                }


                for (int rowCnt = 0; rowCnt < m_objDataSet.Tables[f_nTableNumber].Rows.Count; rowCnt++)
                {
                    // As above, a missing symbol column leaves its local empty, so that part of
                    // the key is empty on every row.
                    if (m_objDataSet.Tables[f_nTableNumber].Columns.Contains("sSymbolforYear"))
                    {
                        _strSymbol = m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["sSymbolforYear"].ToString();
                        m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["SymbolForChart"] = _strSymbol;
                    }


                    if (m_objDataSet.Tables[f_nTableNumber].Columns.Contains("sSymbol"))
                    {
                        _strSymbolForIndex = m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["sSymbol"].ToString();
                        m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["SymbolForChartForIndex"] = _strSymbolForIndex;
                    }


                    if (m_objDataSet.Tables[f_nTableNumber].Columns.Contains("sSymbolforMonth"))
                    {
                        _strSymbolForMonth = m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["sSymbolforMonth"].ToString();
                        m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["SymbolForChartForMonth"] = _strSymbolForMonth;
                    }

                    // Non-blank segment text that is not numeric still throws at the parse and
                    // ends the pass through the catch.
                    if (m_objDataSet.Tables[f_nTableNumber].Columns.Contains("nSegmentId"))
                    {
                        m_strSegmentId = m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["nSegmentId"].ToString();
                        // When the segment is blank, m_strSegmentId still takes the blank value
                        // while m_nSegmentID keeps the previous row's number. The 38 test below
                        // therefore also requires a non-blank segment.
                        if (m_strSegmentId.Trim() != "")
                            m_nSegmentID = Convert.ToInt32(m_strSegmentId);

                    }
                    if (m_objDataSet.Tables[f_nTableNumber].Columns.Contains("nFTCode"))
                    {
                        _strFTCode = m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["nFTCode"].ToString();
                        // A blank FT code skips the parse but still goes into the key as an empty
                        // field, for example "38|5||ABC|2".
                        if (_strFTCode.Trim() != "")
                            nFTCode = Convert.ToInt32(_strFTCode);
                    }
                    if (m_objDataSet.Tables[f_nTableNumber].Columns.Contains("nInstrumentType"))
                    {
                        _strInstrumentType = m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["nInstrumentType"].ToString();
                        // A blank instrument type is treated the same way and gives an empty
                        // second field in the key.
                        if (_strInstrumentType.Trim() != "")
                            nInstrumentId = Convert.ToInt32(_strInstrumentType);
                    }
                    if (m_nSegmentID == 38 && m_strSegmentId.Trim() != "")
                    {

                        // Built exactly as in CreateChartKeyForINCPI, with the year, index and
                        // month keys ending in 2, 1 and 2. Rows from either method therefore share
                        // one key layout.
                        strKey = m_strSegmentId + '|' + _strInstrumentType + '|' + _strFTCode + '|' + _strSymbol + Convert.ToChar('|') + 2;
                        m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["Key"] = strKey;
                        strKeyForIndex = m_strSegmentId + '|' + _strInstrumentType + '|' + _strFTCode + '|' + _strSymbolForIndex + Convert.ToChar('|') + 1;
                        m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["KeyForIndex"] = strKeyForIndex;
                        strKeyForMonth = m_strSegmentId + '|' + _strInstrumentType + '|' + _strFTCode + '|' + _strSymbolForMonth + Convert.ToChar('|') + 2;
                        m_objDataSet.Tables[f_nTableNumber].Rows[rowCnt]["KeyForMonth"] = strKeyForMonth;
                    }


                }
            }
            catch (Exception exc)
            {
                // Logged under this method's name so the entry can be told apart from the INCPI
                // pass. Rows keyed before the failure keep their values.
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CreateChartKeyForTelecomSubscribers()", exc.Message, 3);
            }
        }
    }
}
