/*
 * Loads report data through the base class into the shared m_objDataSet. It then either hands that
 * data to the two-grid CPI/PPI view or binds table 0 to a single grid, taking header notes and a
 * last-update stamp from table 1 and a 100-row paging state from table 2. The key builders append
 * key and chart-symbol columns to the tables, joining segment, instrument type, FT code and a
 * symbol with '|' for segment 38 rows. The zero-to-blank passes walk grid cells and replace
 * numeric zeros with DBNull, sparing some index and percent columns. The methods share
 * m_objDataSet and the segment fields, and in the single-grid path keys are built before binding
 * while blanking follows it.
 */
using System;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;
namespace MeldaNor
{
    public partial class CFrmCPIReport : frmUIBase
    {
        /// <summary>
        /// Refreshes the form for one info-feed request. The base class fills m_objDataSet by
        /// reference, and the data then goes either to the CPI/PPI grids or to the single grid with
        /// its notes, stamp and paging. Any exception is logged, and the steps after the failing
        /// line are skipped.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Resets the last-update text first, so the title carries no stamp from an earlier
                // load when the new data has no usable nMsgTimeStamp.
                m_strLastUpdateTime = "";
                // The CPI footnote panel is shown on every call before any data check, while the
                // Fed-rate panel is hidden only in the no-rows branches below.
                m_PanelCPIFootNotes.Visible = true;

                if (IsTitleVisible)
                {
                    // The caption changes only when IsTitleVisible is set, but Tag is always
                    // updated, so Tag keeps the current title even when the caption is hidden.
                    this.Text = m_strReportTitle + m_strLastUpdateTime;
                }
                this.Tag = m_strReportTitle + m_strLastUpdateTime;

                // DataSet.Clear removes rows but keeps the tables and their columns. Key columns
                // added by an earlier load stay in the schema, which is why the key builders test
                // Contains before adding them.
                m_objDataSet.Clear();
                //You're forwarding a call to the base class of your current class - In effect saying - "Hey you deal with this" 
                base.RaiseBaseEvent((object)f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);
                // When m_bShowDefault is false, all work is handed to FillCPIandPPIGridViews, and
                // none of the notes, stamp or paging logic below runs.
                if (!m_bShowDefault)
                    FillCPIandPPIGridViews();

                else
                {
                    // Header values are read only from the first row of table 1, and only when
                    // table 0 also has rows.
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("nReleaseTimeStamp"))
                                    {
                                        // A database null is DBNull, not null, so this test passes
                                        // for it. DBNull.ToString() returns "", so the
                                        // empty-string check that follows is what skips such
                                        // values.
                                        if (m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != null)
                                        {
                                            if (m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"].ToString() != "")
                                            {
                                                // The header becomes a three-letter month followed
                                                // directly by a four-digit year. Convert.ToDateTime
                                                // parses with the current culture, and if parsing
                                                // fails it throws, so the catch skips binding,
                                                // footers and paging for this load.
                                                m_strIndexValueHeaderText = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"].ToString()).ToString("MMMyyyy");

                                            }
                                        }
                                    }
                                    if (m_objDataSet.Tables[1].Columns.Contains("nPostTimeStamp"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"] != null)
                                        {
                                            if (m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString() != "")
                                            {
                                                // The label text is built from fixed spacing and a
                                                // dd-MMM-yyyy date, with no parsing of any time
                                                // zone.
                                                m_LabelFEDRATETopNotes.Text = "US Federal Funds rate in pct            " + "Updated On : " + Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nPostTimeStamp"].ToString()).ToString("dd-MMM-yyyy");

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The grid is unbound before the new table is attached. Key and SymbolForChart
                    // are hidden only if those columns exist on the grid at this point.
                    m_dgvSingleGridView.DataSource = null;
                    if (m_dgvSingleGridView.Columns.Contains("Key"))
                    {
                        m_dgvSingleGridView.Columns["Key"].Visible = false;
                    }
                    if (m_dgvSingleGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvSingleGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            // Keys are built before binding, so the Key and SymbolForChart columns
                            // already exist on table 0 when it becomes the grid's DataSource.
                            CreateChartKeyForSingleGrid();
                            // Table 0 becomes the grid's data only when it has at least one row.
                            // Otherwise the grid stays unbound and the Fed-rate footnote panel is
                            // hidden.
                            m_dgvSingleGridView.DataSource = m_objDataSet.Tables[0];
                            // Blanking runs after binding because it walks the grid's cells, not
                            // the DataTable.
                            SetZeroToBlankForSinglegrid();
                            m_RichTextBoxFEDRATEFootNotes.Text = "Source : The Federal Reserve Board";
                            // The footer text is copied into m_strFooterText after the rich text
                            // box is set, so both hold the same source line.
                            m_strFooterText = m_RichTextBoxFEDRATEFootNotes.Text;
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != null)
                                        {
                                            if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                            {
                                                // "HH" is a 24-hour clock, and
                                                // " IST" is appended as fixed text, not converted
                                                // from the source time zone.
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                                // The stamp is joined to the title with "   LUT : ".
                                                // Without an nMsgTimeStamp value, the title set at
                                                // the top of the method remains.
                                                if (IsTitleVisible)
                                                {
                                                    this.Text = m_strReportTitle + "   LUT : " + m_strLastUpdateTime;
                                                }
                                                this.Tag = m_strReportTitle + "   LUT : " + m_strLastUpdateTime;
                                            }
                                        }
                                    }
                                }
                            }
                            // Paging state comes only from table 2. If there is no third table or
                            // it has no rows, the paging controls keep whatever visibility they
                            // had before this call.
                            if (m_objDataSet.Tables.Count > 2)
                            {
                                if (m_objDataSet.Tables[2].Rows.Count > 0)
                                {
                                    // Cell [0][0] of table 2 holds the total row count. A DBNull
                                    // converts to "", and Convert.ToInt32("") throws, which sends
                                    // control to the catch.
                                    string strRowCount = Convert.ToString(m_objDataSet.Tables[2].Rows[0][0]);
                                    m_nResultantRowNumber = Convert.ToInt32(strRowCount);
                                    // Paging appears only above 100 rows. Exactly 100 rows fit on
                                    // one page and take the hiding branch.
                                    if (m_nResultantRowNumber > 100)
                                    {
                                        m_btnPreviousPage.Visible = true;
                                        m_btnNextPage.Visible = true;
                                        m_TPTextBoxCurrentPage.Visible = true;
                                        m_LabelCurrentPage.Visible = true;
                                        m_btnGo.Visible = true;


                                        // This is a ceiling division by 100. For 250 rows, 250 /
                                        // 100 = 2 with remainder 50, so the count becomes 3. For
                                        // 300 rows the remainder is 0 and the count stays 3.
                                        int nPageCount = m_nResultantRowNumber / 100;
                                        if ((m_nResultantRowNumber % 100) == 0)
                                        {
                                            m_nResultantPageCount = nPageCount;
                                            m_LabelCurrentPage.Text = "Of " + nPageCount + " Pages";
                                        }
                                        else
                                        {
                                            nPageCount = nPageCount + 1;
                                            m_nResultantPageCount = nPageCount;
                                            m_LabelCurrentPage.Text = "Of " + nPageCount + " Pages";
                                        }
                                        // The current page is taken from the "Sr No" of the last
                                        // row shown. If that column is absent, m_nCurrentPageCount
                                        // and the page box are not updated.
                                        if (m_objDataSet.Tables[0].Columns.Contains("Sr No"))
                                        {
                                            // Sr No must convert to an integer. A blank or
                                            // non-numeric value throws, and the catch logs it.
                                            string strLastSequenceNumber = Convert.ToString(m_objDataSet.Tables[0].Rows[m_objDataSet.Tables[0].Rows.Count - 1]["Sr No"]);
                                            int nLastSequenceNumber = Convert.ToInt32(strLastSequenceNumber);
                                            // This is the same ceiling rule. A last Sr No of 150
                                            // gives 1 with remainder 50, so the page is 2. A last
                                            // Sr No of 200 gives exactly 2, so the page is 2.
                                            int nCurrentPage = nLastSequenceNumber / 100;
                                            if ((nLastSequenceNumber % 100) == 0)
                                            {
                                                m_TPTextBoxCurrentPage.Text = Convert.ToString(nCurrentPage);
                                            }
                                            else
                                            {
                                                nCurrentPage = nCurrentPage + 1;
                                                m_TPTextBoxCurrentPage.Text = Convert.ToString(nCurrentPage);

                                            }
                                            m_nCurrentPageCount = nCurrentPage;
                                        }
                                    }

                                    else
                                    {
                                        // With 100 rows or fewer, all five paging controls are
                                        // hidden together.
                                        m_btnPreviousPage.Visible = false;
                                        m_btnNextPage.Visible = false;
                                        m_TPTextBoxCurrentPage.Visible = false;
                                        m_LabelCurrentPage.Visible = false;
                                        m_btnGo.Visible = false;
                                    }




                                }
                            }
                        }
                        else
                        {
                            // When table 0 has no rows, or there are no tables, only the Fed-rate
                            // footnote panel is hidden. Grid, title and paging keep the state set
                            // earlier in this call or by an earlier load.
                            m_PanelFedRateFootNotes.Visible = false;
                        }
                    }
                    else
                    {
                        m_PanelFedRateFootNotes.Visible = false;
                    }
                }

            }
            catch (Exception ex)
            {
                // The failure is logged at fatal level under this form's name and is not rethrown,
                // so the form stays in whatever partial state it reached.
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, (short)eMessageLevel.P_FATAL_LEVEL);
            }
        }
        /// <summary>
        /// Replaces numeric zeros in both the seasonally adjusted grid and the NSA grid with
        /// DBNull, so they show as empty cells. m_bDataFlag chooses whether every column is blanked
        /// or some index and percent columns are left as they are.
        /// </summary>
        private void SetZeroToBlank()
        {
            if (!m_bDataFlag)
            {
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    for (int j = 0; j < m_dgvGridView.Columns.Count; j++)
                    {
                        try
                        {
                            // Convert.ToDecimal returns 0 for a null cell and parses strings, so
                            // null and text like "0.00" are both blanked. DBNull or non-numeric
                            // text throws, and the empty catch leaves that cell as it is.
                            if (Convert.ToDecimal(m_dgvGridView.Rows[i].Cells[j].Value) == 0)
                            {
                                m_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                            }
                        }
                        catch (Exception ex)
                        { }
                    }
                }
                // The NSA grid gets the same all-column pass as the main grid when m_bDataFlag is
                // false.
                for (int i = 0; i < m_dgvGridViewNSA.Rows.Count; i++)
                {
                    for (int j = 0; j < m_dgvGridViewNSA.Columns.Count; j++)
                    {
                        try
                        {
                            if (Convert.ToDecimal(m_dgvGridViewNSA.Rows[i].Cells[j].Value) == 0)
                            {
                                m_dgvGridViewNSA.Rows[i].Cells[j].Value = DBNull.Value;
                            }
                        }
                        catch (Exception ex)
                        { }
                    }
                }

            }
            else
            {
                // With m_bDataFlag set, zeros in nIndexValue, %ChngM, %ChngQ and nPercentChange
                // stay visible, while zeros in any other column are blanked as before.
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    for (int j = 0; j < m_dgvGridView.Columns.Count; j++)
                    {
                        if (m_dgvGridView.Columns[j].Name != "nIndexValue" && m_dgvGridView.Columns[j].Name != "%ChngM" && m_dgvGridView.Columns[j].Name != "%ChngQ" && m_dgvGridView.Columns[j].Name != "nPercentChange")
                        {
                            try
                            {
                                if (Convert.ToDecimal(m_dgvGridView.Rows[i].Cells[j].Value) == 0)
                                {
                                    m_dgvGridView.Rows[i].Cells[j].Value = DBNull.Value;
                                }
                            }
                            catch (Exception ex)
                            { }
                        }
                    }
                }
                for (int i = 0; i < m_dgvGridViewNSA.Rows.Count; i++)
                {
                    for (int j = 0; j < m_dgvGridViewNSA.Columns.Count; j++)
                    {
                        // The NSA list has no %ChngQ, so a zero in an NSA %ChngQ column is blanked
                        // while the same value in the main grid is kept.
                        if (m_dgvGridViewNSA.Columns[j].Name != "nIndexValue" && m_dgvGridViewNSA.Columns[j].Name != "%ChngM" && m_dgvGridViewNSA.Columns[j].Name != "nPercentChange")
                        {
                            try
                            {
                                if (Convert.ToDecimal(m_dgvGridViewNSA.Rows[i].Cells[j].Value) == 0)
                                {
                                    m_dgvGridViewNSA.Rows[i].Cells[j].Value = DBNull.Value;
                                }
                            }
                            catch (Exception ex)
                            { }
                        }
                    }
                }

            }
        }
        /// <summary>
        /// The single-grid version of the zero blanking. Every column except nIndexValue is blanked
        /// when it converts to zero, with the same null, DBNull and text handling as
        /// SetZeroToBlank.
        /// </summary>
        private void SetZeroToBlankForSinglegrid()
        {
            for (int i = 0; i < m_dgvSingleGridView.Rows.Count; i++)
            {
                for (int j = 0; j < m_dgvSingleGridView.Columns.Count; j++)
                {
                    if (m_dgvSingleGridView.Columns[j].Name != "nIndexValue")
                    {
                        try
                        {
                            if (Convert.ToDecimal(m_dgvSingleGridView.Rows[i].Cells[j].Value) == 0)
                            {
                                m_dgvSingleGridView.Rows[i].Cells[j].Value = DBNull.Value;
                            }
                        }
                        catch (Exception ex)
                        { }
                    }
                }
            }

        }
        /// <summary>
        /// Adds key and chart-symbol columns to tables 0 and 1 and fills them for each row. Each
        /// key is built as segment|instrument type|FT code|symbol|suffix, with suffix 2 for the
        /// year and month keys and 1 for the index key. Keys are written only for rows whose own
        /// segment is 38.
        /// </summary>
        private void CreateChartKey()
        {

            try
            {
                int nSegID = 0;
                int nInstType = 0;
                string strInstType = "";
                int nFTCode = 0; string strFTCode = "";
                string strKey = "";
                string strKeyForIndex = "";
                string strKeyForMonth = "";
                string strSymbolForYear = "";
                string strSymbolForIndex = "";
                string strSymbolForMonth = "";
                // The key collection is emptied here, and this method adds no entries to it.
                m_objArrayKeyCollection.Clear();


                int nRowCount = m_dgvGridView.RowCount;
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    // The column checks let the method run again on a dataset that still has these
                    // columns from an earlier load, since Columns.Add would throw on a duplicate
                    // name.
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
                        // When a symbol column is absent, its symbol stays "" for every row, so
                        // the key still forms with an empty symbol part, for example 38|5|12||2.
                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbolforYear"))
                        {
                            strSymbolForYear = m_objDataSet.Tables[0].Rows[i]["sSymbolforYear"].ToString();
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strSymbolForYear;
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbolforIndex"))
                        {
                            strSymbolForIndex = m_objDataSet.Tables[0].Rows[i]["sSymbolforIndex"].ToString();
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChartForIndex"] = strSymbolForIndex;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbolforMonth"))
                        {
                            strSymbolForMonth = m_objDataSet.Tables[0].Rows[i]["sSymbolforMonth"].ToString();
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChartForMonth"] = strSymbolForMonth;

                        }

                        // m_strSegmentId and m_nSegmentID are form fields and keep the last row's
                        // values after this method returns. A blank segment leaves the previous
                        // m_nSegmentID but sets m_strSegmentId to "".
                        if (m_objDataSet.Tables[0].Columns.Contains("nSegmentId"))
                        {
                            m_strSegmentId = m_objDataSet.Tables[0].Rows[i]["nSegmentId"].ToString();
                            if (m_strSegmentId != "")
                                m_nSegmentID = Convert.ToInt32(m_strSegmentId);
                        }
                        // The FT code and instrument type are parsed to integers, but the keys use
                        // their text forms. A non-numeric value throws, and the catch ends key
                        // building for all later rows.
                        if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                        {
                            strFTCode = m_objDataSet.Tables[0].Rows[i]["nFTCode"].ToString();
                            if (strFTCode != "")
                                nFTCode = Convert.ToInt32(strFTCode);


                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                        {
                            strInstType = m_objDataSet.Tables[0].Rows[i]["nInstrumentType"].ToString();
                            if (strInstType != "")
                                nInstType = Convert.ToInt32(strInstType);

                        }
                        // Checking m_strSegmentId as well keeps a row with a blank segment from
                        // getting keys because of a 38 left from an earlier row.
                        if (m_nSegmentID == 38 && m_strSegmentId != "")
                        {
                            // The string operands turn each char into text, so
                            // Convert.ToString('|') + 2 adds "|2". For segment 38, type 5, FT code
                            // 12 and symbol ABC, the key is 38|5|12|ABC|2.
                            strKey = m_strSegmentId + '|' + strInstType + '|' +
                            strFTCode + '|' + strSymbolForYear + Convert.ToString('|') + 2;
                            m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;

                            // The index key uses the same pattern with the index symbol and suffix
                            // 1, giving 38|5|12|XYZ|1 for index symbol XYZ.
                            strKeyForIndex = m_strSegmentId + '|' + strInstType + '|' +
                             strFTCode + '|' + strSymbolForIndex + Convert.ToString('|') + 1;
                            m_objDataSet.Tables[0].Rows[i]["KeyForIndex"] = strKeyForIndex;

                            strKeyForMonth = m_strSegmentId + '|' + strInstType + '|' +
                           strFTCode + '|' + strSymbolForMonth + Convert.ToString('|') + 2;
                            m_objDataSet.Tables[0].Rows[i]["KeyForMonth"] = strKeyForMonth;
                        }
                    }
                }
                nRowCount = m_dgvGridViewNSA.RowCount;
                // Table 1 is indexed without checking how many tables exist. With only one table
                // this throws after table 0 is finished, and the catch logs it.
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

                    // The pass over table 1 reuses the locals from table 0. strFTCode and
                    // strInstType carry over only when table 1 lacks those columns.
                    for (int i = 0; i < m_objDataSet.Tables[1].Rows.Count; i++)
                    {
                        if (m_objDataSet.Tables[1].Columns.Contains("sSymbolforYear"))
                        {
                            strSymbolForYear = m_objDataSet.Tables[1].Rows[i]["sSymbolforYear"].ToString();
                            m_objDataSet.Tables[1].Rows[i]["SymbolForChart"] = strSymbolForYear;
                        }

                        if (m_objDataSet.Tables[1].Columns.Contains("sSymbolforIndex"))
                        {
                            strSymbolForIndex = m_objDataSet.Tables[1].Rows[i]["sSymbolforIndex"].ToString();
                            m_objDataSet.Tables[1].Rows[i]["SymbolForChartForIndex"] = strSymbolForIndex;
                        }
                        if (m_objDataSet.Tables[1].Columns.Contains("sSymbolforMonth"))
                        {
                            strSymbolForMonth = m_objDataSet.Tables[1].Rows[i]["sSymbolforMonth"].ToString();
                            m_objDataSet.Tables[1].Rows[i]["SymbolForChartForMonth"] = strSymbolForMonth;

                        }

                        if (m_objDataSet.Tables[1].Columns.Contains("nSegmentId"))
                        {
                            m_strSegmentId = m_objDataSet.Tables[1].Rows[i]["nSegmentId"].ToString();
                            if (m_strSegmentId != "")
                                m_nSegmentID = Convert.ToInt32(m_strSegmentId);
                        }
                        if (m_objDataSet.Tables[1].Columns.Contains("nFTCode"))
                        {
                            strFTCode = m_objDataSet.Tables[1].Rows[i]["nFTCode"].ToString();
                            if (strFTCode != "")
                                nFTCode = Convert.ToInt32(strFTCode);


                        }
                        if (m_objDataSet.Tables[1].Columns.Contains("nInstrumentType"))
                        {
                            strInstType = m_objDataSet.Tables[1].Rows[i]["nInstrumentType"].ToString();
                            if (strInstType != "")
                                nInstType = Convert.ToInt32(strInstType);

                        }
                        // The same segment 38 rule applies here, using the field values that the
                        // table 1 rows have just set.
                        if (m_nSegmentID == 38 && m_strSegmentId != "")
                        {
                            strKey = m_strSegmentId + '|' + strInstType + '|' +
                            strFTCode + '|' + strSymbolForYear + Convert.ToString('|') + 2;
                            m_objDataSet.Tables[1].Rows[i]["Key"] = strKey;

                            strKeyForIndex = m_strSegmentId + '|' + strInstType + '|' +
                             strFTCode + '|' + strSymbolForIndex + Convert.ToString('|') + 1;
                            m_objDataSet.Tables[1].Rows[i]["KeyForIndex"] = strKeyForIndex;

                            strKeyForMonth = m_strSegmentId + '|' + strInstType + '|' +
                           strFTCode + '|' + strSymbolForMonth + Convert.ToString('|') + 2;
                            m_objDataSet.Tables[1].Rows[i]["KeyForMonth"] = strKeyForMonth;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", ex.Message, (short)eMessageLevel.P_FATAL_LEVEL);
            }

        }
        /// <summary>
        /// Builds one key per row of table 0 for the single grid. The key format is
        /// segment|instrument type|FT code|sSymbol|1, and SymbolForChart is filled from
        /// sDescription rather than from the symbol.
        /// </summary>
        private void CreateChartKeyForSingleGrid()
        {
            int nSegID = 0;
            int nInstType = 0;
            string strInstType = "";
            int nFTCode = 0; string strFTCode = "";
            string strKey = "";
            string strSymbol = "";
            string strDesc = "";

            try
            {
                int nRowCount = m_dgvSingleGridView.RowCount;
                // Table 0 is read without checking the table count. ProcessWebRequest calls this
                // only after it has confirmed that table 0 has rows.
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
                            // If the sSymbol column is absent, strSymbol stays "" and keys end in
                            // ||1.
                            strSymbol = m_objDataSet.Tables[0].Rows[i]["sSymbol"].ToString();
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("sDescription"))
                        {
                            strDesc = m_objDataSet.Tables[0].Rows[i]["sDescription"].ToString();
                            // The chart label comes from the description, while the key uses
                            // sSymbol, so the two columns can hold different text for the same
                            // row.
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strDesc;
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("nSegmentId"))
                        {
                            m_strSegmentId = m_objDataSet.Tables[0].Rows[i]["nSegmentId"].ToString();
                            // As in the CPI versions, empty values are skipped. A non-numeric
                            // segment, FT code or instrument type throws. The
                            // catch then stops key building for all remaining rows.
                            if (m_strSegmentId != "")
                                m_nSegmentID = Convert.ToInt32(m_strSegmentId);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                        {
                            strFTCode = m_objDataSet.Tables[0].Rows[i]["nFTCode"].ToString();
                            if (strFTCode != "")
                                nFTCode = Convert.ToInt32(strFTCode);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                        {
                            strInstType = m_objDataSet.Tables[0].Rows[i]["nInstrumentType"].ToString();
                            if (strInstType != "")
                                nInstType = Convert.ToInt32(strInstType);
                        }

                        if (m_nSegmentID == 38 && m_strSegmentId != "")
                        {
                            // Here the suffix is always 1. Segment 38, type 5, FT code 12 and
                            // symbol ABC give 38|5|12|ABC|1.
                            strKey = m_strSegmentId + '|' + strInstType + '|' +
                            strFTCode + '|' + strSymbol + Convert.ToString('|') + 1;
                            m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CreateChartKeyForSingleGrid()", ex.Message, (short)eMessageLevel.P_FATAL_LEVEL);
            }

        }
        /// <summary>
        /// A table-0-only version of CreateChartKey. It adds just the year and index columns and
        /// builds the year key with suffix 2 and the index key with suffix 1, with no month key and
        /// no pass over table 1.
        /// </summary>
        private void CreateChartKeyCAYearly()
        {

            try
            {
                int nSegID = 0;
                int nInstType = 0;
                string strInstType = "";
                int nFTCode = 0; string strFTCode = "";
                string strKey = "";
                string strKeyForIndex = "";
                string strKeyForMonth = "";
                string strSymbolForYear = "";
                string strSymbolForIndex = "";
                string strSymbolForMonth = "";
                // The same key collection cleared by CreateChartKey is cleared here, and this
                // method adds nothing to it.
                m_objArrayKeyCollection.Clear();


                int nRowCount = m_dgvGridView.RowCount;
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    // As in CreateChartKey, the Contains checks prevent duplicate-column errors
                    // when the dataset keeps columns from an earlier load.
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

                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                    {
                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbolforYear"))
                        {
                            strSymbolForYear = m_objDataSet.Tables[0].Rows[i]["sSymbolforYear"].ToString();
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strSymbolForYear;
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbolforIndex"))
                        {
                            strSymbolForIndex = m_objDataSet.Tables[0].Rows[i]["sSymbolforIndex"].ToString();
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChartForIndex"] = strSymbolForIndex;
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("nSegmentId"))
                        {
                            m_strSegmentId = m_objDataSet.Tables[0].Rows[i]["nSegmentId"].ToString();
                            if (m_strSegmentId != "")
                                m_nSegmentID = Convert.ToInt32(m_strSegmentId);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                        {
                            strFTCode = m_objDataSet.Tables[0].Rows[i]["nFTCode"].ToString();
                            if (strFTCode != "")
                                nFTCode = Convert.ToInt32(strFTCode);


                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                        {
                            strInstType = m_objDataSet.Tables[0].Rows[i]["nInstrumentType"].ToString();
                            if (strInstType != "")
                                nInstType = Convert.ToInt32(strInstType);

                        }
                        // As in CreateChartKey, only segment 38 rows get keys. A row whose own
                        // segment is blank gets none.
                        if (m_nSegmentID == 38 && m_strSegmentId != "")
                        {
                            // For segment 38, type 5, FT code 12 and year symbol ABC, the key is
                            // 38|5|12|ABC|2.
                            strKey = m_strSegmentId + '|' + strInstType + '|' +
                            strFTCode + '|' + strSymbolForYear + Convert.ToString('|') + 2;
                            m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;

                            // The index key differs from the year key only in the symbol and the
                            // trailing 1.
                            strKeyForIndex = m_strSegmentId + '|' + strInstType + '|' +
                             strFTCode + '|' + strSymbolForIndex + Convert.ToString('|') + 1;
                            m_objDataSet.Tables[0].Rows[i]["KeyForIndex"] = strKeyForIndex;


                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Log entries from this method carry the name CreateChartKey(), so they read the
                // same as entries from CreateChartKey.
                CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", ex.Message, (short)eMessageLevel.P_FATAL_LEVEL);
            }

        }

    }
}
