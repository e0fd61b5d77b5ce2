/*
 * Rebuilds the year and month pickers of the monthly benchmark view from the date bounds in
 * m_objDataSet, and sets the footnote text for the monthly price segments. It also sends the Apply
 * button to one of two request paths, chosen by the selected segment. The Apply handler stores the
 * chosen month and year in m_strMonth and m_strYear and clears m_bIsNewRequest; the year-filling
 * method reads all three so that a refill keeps the user's choice instead of jumping to the latest
 * year. Helper overloads blank out zero cells, splitter handlers either save or restore the main
 * split distance depending on CheckWorkSpaceLoad, and the Libor-matrix and annual-spreads grid
 * handlers set the cursor, select right-clicked cells and open a chart from a double-clicked
 * spread cell.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {
        #region DELEGATES
       
        #endregion

        #region FIMMDA Methods from frmUIBase_Windows
        /// <summary>
        /// Reads sMaxDate and sFirstDate from row 0 of table 2 and fills the year combo box with
        /// every year from the later one down to the earlier one. It selects the month of the later
        /// date and builds the dealt-date text from that month and the selected year. For the GOI,
        /// SDL and SPL monthly segments it also writes the footnotes into the rich text box, into
        /// m_strFooterText and into the static footnote fields.
        /// </summary>
        private void FillYearComboBoxForFIMMDAMonthly()
        {
            try
            {
                // Captured before Items.Clear further down, which drops the current selection;
                // this saved text is what lets a non-new request restore the year the user was
                // viewing.
                this.m_strCurrentYear = m_ComboBoxYear.Text;

                // Table 2 holds the date bounds and table 1 holds the timestamp, so at least three
                // tables are needed; with fewer, the pickers and footnotes are left untouched.
                if (m_objDataSet.Tables.Count > 2)
                {
                    if (m_objDataSet.Tables[2].Columns.Contains("sMaxDate") && m_objDataSet.Tables[2].Columns.Contains("sFirstDate"))
                    {
                        int nEndYear, nStartYear;

                        string strMaxDate = Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sMaxDate"]);

                        string strFirstDate = Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sFirstDate"]);

                        // Only a non-null, non-empty timestamp replaces m_strMonthlyLUD, formatted
                        // as day, short month name and four-digit year; otherwise the previous
                        // value stays.
                        if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != DBNull.Value && System.Convert.ToString(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]) != "")
                        {

                            this.m_strMonthlyLUD = System.Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("dd-MMM-yyyy");
                        }
                        // The three segment checks compare the exact combo box text and are
                        // independent; for any other segment the footnote box, m_strFooterText and
                        // the static fields keep their earlier values.
                        if (m_ComboBoxCurrency.Text == "GOI Prices-Monthly")
                        {
                            m_RichTextBoxFootNotes.Text = "The above securities have been valued using FIMMDA's Cubic Spline Methodology" +
                           "\n1.SPL (Non SLR) securities are to be valued by adding 25 basis points (bps) to the Base Yield Curve of Central Government Securities." +
                           "\n2.Prices are for marketable lot of Rs 5.00 crores." +
                           "\n3.Definitions :" +
                           "\nBenchmark Securities with 100 Trades and Rs.1000 crores Turnover per month in each tenor" +
                           "\n(P Benchmark) Pseudo Benchmark: Highest Turnover and Trades in maturity tenors 1-7 yrs (regardless of volumes & trades)" +
                           "\n(***)Securities with 100 Trades & 1000 Crores Turnover per month" +
                           "\n(**)Securities with more than 25 Crores but less than 1000 Crores turnover and less than 100 Trades in a month" +
                           "\n(*)Securities with less than 25 Crores Turnover in a month" +
                           "\n(#)Securities with no Trades in the past three months" +
                           "\nThere will be only one Benchmark per tenor" +
                           "\nWhile a Benchmark has to be (***) security, all (***) securities are not Benchmarks" +
                           "\n4.Prices of FRBs are calculated on the basis of valuation model suggested on FIMMDA website." +
                           "\n5.Every effort has been made to ensure that the figures and information given about is correct.Any reliance on information is completely at the risk of the user." +
                           "\n6.Prices and Yields in bold indicate LTP and LTY of securities (including those which is  traded the most) during the day which have atleast 2.82% of number of trades and 4.90% of volume of the most liquid security" +
                           "\n7.(i) If Benchmarks are traded their LTP and LTY is indicated even if criteria in (6) above is not satisfied" +
                           "\n(ii) If Benchmarks are not traded their 'Proxy Yield'  and 'Proxy Price' is calculated according to the FIMMDA Valuation Methodology";

                            // The same notes are also split into the numbered static fields of
                            // frmUIBase, so every form reading them sees the last values written.
                            // The GOI text fills eight fields while SDL and SPL fill six, so
                            // fields 7 and 8 keep whatever a previous GOI fill left there.
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes1 = "The above securities have been valued using FIMMDA's Cubic Spline Methodology";
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes2 = "1.SPL (Non SLR) securities are to be valued by adding 25 basis points (bps) to the Base Yield Curve of Central Government Securities.";
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes3 = "2.Prices are for marketable lot of Rs 5.00 crores.";
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes4 = "3.Definitions :" + "\nBenchmark Securities with 100 Trades and Rs.1000 crores Turnover per month in each tenor" +
                                                                                "\n(P Benchmark) Pseudo Benchmark: Highest Turnover and Trades in maturity tenors 1-7 yrs (regardless of volumes & trades)" +
                                                                                "\n(***)Securities with 100 Trades & 1000 Crores Turnover per month" +
                                                                                "\n(**)Securities with more than 25 Crores but less than 1000 Crores turnover and less than 100 Trades in a month" +
                                                                                "\n(*)Securities with less than 25 Crores Turnover in a month" +
                                                                                "\n(#)Securities with no Trades in the past three months" +
                                                                                "\nThere will be only one Benchmark per tenor" +
                                                                                "\nWhile a Benchmark has to be (***) security, all (***) securities are not Benchmarks";
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes5 = "4.Prices of FRBs are calculated on the basis of valuation model suggested on FIMMDA website.";
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes6 = "5.Every effort has been made to ensure that the figures and information given about is correct.Any reliance on information is completely at the risk of the user.";
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes7 = "6.Prices and Yields in bold indicate LTP and LTY of securities (including those which is  traded the most) during the day which have atleast 2.82% of number of trades and 4.90% of volume of the most liquid security";
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes8 = "7.(i) If Benchmarks are traded their LTP and LTY is indicated even if criteria in (6) above is not satisfied" +
                                                                             "\n(ii) If Benchmarks are not traded their 'Proxy Yield'  and 'Proxy Price' is calculated according to the FIMMDA Valuation Methodology";

                            // The footer copy is taken from the box after it is set, so it matches
                            // the displayed notes exactly.
                            m_strFooterText = m_RichTextBoxFootNotes.Text;

                        }
                        if (m_ComboBoxCurrency.Text == "SDL Prices-Monthly")
                        {
                            m_RichTextBoxFootNotes.Text = "The above securities have been valued using FIMMDA's Cubic Spline Methodology" +
                           "\nFollowing points may be noted:" +
                           "\n1. SDL securities have been valued by adding 25 basis points (bps) to the Par/Base Yield Curve of Central Government Securities." +
                           "\n2. Prices are for marketable lot of Rs 5.00 crores." +
                            "\n3. Every effort has been made to ensure that the figures and information given about is correct." +
                          "\nAny reliance on information is completely at the risk of the user.";

                            // Note numbering in these fields is offset from the GOI layout: field
                            // 2 holds the lead-in line, and the numbered points start at field 3.
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes1 = "The above securities have been valued using FIMMDA's Cubic Spline Methodology";
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes2 = "Following points may be noted:";
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes3 = "1. SDL securities have been valued by adding 25 basis points (bps) to the Par/Base Yield Curve of Central Government Securities.";
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes4 = "2. Prices are for marketable lot of Rs 5.00 crores.";
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes5 = "3. Every effort has been made to ensure that the figures and information given about is correct.";
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes6 = "Any reliance on information is completely at the risk of the user.";

                            m_strFooterText = m_RichTextBoxFootNotes.Text;

                        }
                        if (m_ComboBoxCurrency.Text == "SPL Prices-Monthly")
                        {
                            m_RichTextBoxFootNotes.Text = "The above securities have been valued using FIMMDA's Cubic Spline Methodology" +
                           "\nFollowing points may be noted:" +
                           "\n1. Special Securities  have been valued by adding 25 basis points (bps) to the Par/Base Yield Curve of Central Government Securities." +
                           "\n2. Prices are for marketable lot of Rs 5.00 crores." +
                            "\n3. Every effort has been made to ensure that the figures and information given about is correct." +
                          "\nAny reliance on information is completely at the risk of the user.";

                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes1 = "The above securities have been valued using FIMMDA's Cubic Spline Methodology";
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes2 = "Following points may be noted:";
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes3 = "1. Special Securities  have been valued by adding 25 basis points (bps) to the Par/Base Yield Curve of Central Government Securities.";
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes4 = "2. Prices are for marketable lot of Rs 5.00 crores.";
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes5 = "3. Every effort has been made to ensure that the figures and information given about is correct.";
                            TickerPlant_UI.frmUIBase.m_strFIMMDAGOIFootNotes6 = "Any reliance on information is completely at the risk of the user.";

                            m_strFooterText = m_RichTextBoxFootNotes.Text;
                        }
                        // Both bounds must be non-empty. Splitting on '-' with empty entries
                        // removed turns "15-Mar-2021" into ["15", "Mar", "2021"], so index 1 is
                        // the month text and index 2 the year; a date without three parts throws
                        // and is logged below.
                        if (strMaxDate != "" && strFirstDate != "")
                        {
                            string[] words1 = strMaxDate.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                            string[] words2 = strFirstDate.Split(new Char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                            string strMaxMonth = Convert.ToString(words1[1]);
                            nEndYear = Convert.ToInt32(words1[2]);
                            nStartYear = Convert.ToInt32(words2[2]);
                            // The years are added as int values, not strings, which is why the
                            // lookups below convert the saved text with Convert.ToInt32 before
                            // calling Contains.
                            m_ComboBoxYear.Items.Clear();
                           // Years are added in descending order, so index 0 is always the latest
                           // year. For example, a first date in 2018 and a max date in 2021 give
                           // 2021, 2020, 2019, 2018.
                           for ( int nCount = nEndYear ; nCount >= nStartYear ; nCount--)
                            {
                                m_ComboBoxYear.Items.Add(nCount);
                            }
                            // A new request, or a request with no saved year, jumps to the latest
                            // year. Otherwise the saved year is kept only if it is still within
                            // the new range; for example, a saved "2017" against the range
                            // 2021..2018 falls back to 2021.
                            if (m_bIsNewRequest)
                            {
                                m_ComboBoxYear.SelectedIndex = 0;
                            }
                            else
                            {
                                if (m_strCurrentYear == "")
                                {
                                    m_ComboBoxYear.SelectedIndex = 0;
                                }
                                else
                                {
                                    if (m_ComboBoxYear.Items.Contains(Convert.ToInt32(m_strCurrentYear)))
                                    {
                                        m_ComboBoxYear.Text = m_strCurrentYear;
                                    }
                                    else
                                    {
                                        m_ComboBoxYear.SelectedIndex = 0;
                                    }
                                }
                            }
                            // The month is selected only when an item matches the split text
                            // exactly, including case; otherwise the month combo keeps its
                            // previous selection.
                            if (m_ComboBoxMonth.Items.Contains(strMaxMonth))
                            {
                                m_ComboBoxMonth.SelectedItem = strMaxMonth;
                            }
                            // Built from the max-date month, not from the month picker. For
                            // example, "Mar" and a selected year of 2021 give "01MAR2021".
                            m_TxtBoxDateDealt.Text = "01" + strMaxMonth.ToUpper() + m_ComboBoxYear.Text;
                        }

                        // Restores the month and year stored by the Apply handler, overriding the
                        // selections made above. The dealt-date text built just before is not
                        // rebuilt to match them.
                        if (m_strMonth != "" && m_strYear != "")
                        {
                            if (m_ComboBoxMonth.Items.Contains(m_strMonth))
                            {
                                m_ComboBoxMonth.SelectedItem = m_strMonth;
                            }
                            if (m_ComboBoxYear.Items.Contains(Convert.ToInt32(m_strYear)))
                            {
                                m_ComboBoxYear.SelectedItem = Convert.ToInt32(m_strYear);
                            }
                        }
                    }
                }
            }
            catch ( Exception ex)
            {
                // Any failure, such as a missing row, a short date or a non-numeric year, stops
                // the fill at that point and is only logged, so the controls can be left partly
                // updated.
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillYearComboBoxForFIMMDAMonthly()", ex.Message, (short)Global.EErrorType.ERROR);
            }

        }


        /// <summary>
        /// Handles Apply for the monthly and corporate views. It only acts when the exchange combo
        /// shows FIMMDA; the selected segment then chooses the request path, and any segment not
        /// listed does nothing.
        /// </summary>
        private void m_BtnFIMMDACorpBenchmarkApply_Click(object sender, EventArgs e)
        {
            // Marks every later fill as not new, so the year-filling method restores the user's
            // year instead of resetting to index 0.
            m_bIsNewRequest = false;
            if (m_TPComboBoxExchange.SelectedItem.ToString() == "FIMMDA")
            {
                string strReplacedTopic = "";
                // Saved so that the year-filling method can reselect this month and year once the
                // new data arrives.
                m_strMonth = m_ComboBoxMonth.Text;
                m_strYear = m_ComboBoxYear.Text;
                // The corporate spread, yield-curve and zero-coupon curve segments go through
                // FormAndProcessFIMMDARequest without building a filter first.
                if (m_ComboBoxCurrency.SelectedItem.ToString() == "Corp Bonds Benchmark" || m_ComboBoxCurrency.SelectedItem.ToString() == "Spreads for Corporates" || m_ComboBoxCurrency.SelectedItem.ToString() == "Spreads for bonds of NBFCs" || m_ComboBoxCurrency.SelectedItem.ToString() == "Spreads for bonds of Banks" || m_ComboBoxCurrency.SelectedItem.ToString() == "Spreads for bonds of PSUs & FIs" || m_ComboBoxCurrency.SelectedItem.ToString() == "Yield-Curves-BANK-AN" || m_ComboBoxCurrency.SelectedItem.ToString() == "Yield-Curves-CORP-AN" || m_ComboBoxCurrency.SelectedItem.ToString() == "Yield-Curves-NBFC-AN" || m_ComboBoxCurrency.SelectedItem.ToString() == "Yield-Curves-PSU&FI-AN" ||
                    m_ComboBoxCurrency.SelectedItem.ToString() == "ZCYC-Curves-BANK-AN" ||
                    m_ComboBoxCurrency.SelectedItem.ToString() == "ZCYC-Curves-CORP-AN" ||
                    m_ComboBoxCurrency.SelectedItem.ToString() == "ZCYC-Curves-NBFC-AN" ||
                    m_ComboBoxCurrency.SelectedItem.ToString() == "ZCYC-Curves-PSU&FI-AN")
                {
                    FormAndProcessFIMMDARequest();
                }
                else if (m_ComboBoxCurrency.SelectedItem.ToString() == "GOI Prices-Monthly" || m_ComboBoxCurrency.SelectedItem.ToString() == "ZCYCSA(M)" || m_ComboBoxCurrency.SelectedItem.ToString() == "TB-Benchmark-Monthly" || m_ComboBoxCurrency.SelectedItem.ToString() == "Yield-Curves-CG-AN(M)" ||
                    m_ComboBoxCurrency.SelectedItem.ToString() == "Yield-Curves-CG-SA(M)" ||
                    m_ComboBoxCurrency.SelectedItem.ToString() == "Yield-Curves-SG-AN(M)" ||
                    m_ComboBoxCurrency.SelectedItem.ToString() == "Yield-Curves-SG-SA(M)" ||
                    m_ComboBoxCurrency.SelectedItem.ToString() == "GOI CS-Monthly" ||
                    m_ComboBoxCurrency.SelectedItem.ToString() == "GOI PS-Monthly" ||
                    m_ComboBoxCurrency.SelectedItem.ToString() == "ZCYCAN(M)"||
                    m_ComboBoxCurrency.SelectedItem.ToString() == "SDL Prices-Monthly"||
                    m_ComboBoxCurrency.SelectedItem.ToString() == "SPL Prices-Monthly")

                {
                   
                   // The government and state monthly segments first set the binding flag and
                   // build the filter criteria, which also fills strReplacedTopic; the order
                   // matters because the filter must be ready before the request is formed.
                   m_bIsBinded = true;
                    FillFilterCriteria(ref strReplacedTopic);
                    // Cleared so that the request is handled as user-initiated rather than as one
                    // raised by the refresh timer.
                    m_bIsReqByRefreshTimer = false;
                    FormAndProcessRequest();
                }
            }

        }

        #endregion
        #region USER DEFINED METHODS

        /// <summary>
        /// Walks every cell of the grid and replaces any value that converts to decimal zero with
        /// DBNull, so it shows as blank. Convert.ToDecimal returns 0 for a null value, so empty
        /// cells are set to DBNull as well.
        /// </summary>
        private void SetZeroToBlank(System.Windows.Forms.DataGridView f_dgvGridView)
        { /* If the total is zero, than it sets blank to that particular column*/

            for (int nRowCount = 0; nRowCount < f_dgvGridView.Rows.Count; nRowCount++)
            {
                for (int nColumnCount = 0; nColumnCount < f_dgvGridView.Columns.Count; nColumnCount++)
                {
                    // The try wraps each cell separately: a DBNull value or non-numeric text such
                    // as "N.A." throws, is ignored, and the scan moves on to the next cell,
                    // leaving that cell unchanged.
                    try
                    {

                        if (Convert.ToDecimal(f_dgvGridView.Rows[nRowCount].Cells[nColumnCount].Value) == 0)
                        {
                            f_dgvGridView.Rows[nRowCount].Cells[nColumnCount].Value = (System.Object)System.DBNull.Value;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Same zero-to-DBNull pass over a DataTable, applied before the data is shown. For
        /// example, a cell holding 0.00 becomes DBNull, while a cell holding 0.25 is left alone.
        /// </summary>
        private void SetZeroToBlank(System.Data.DataTable f_objDataTable)
        { /* If the total is zero, than it sets blank to that particular column*/

            for (int nRowCount = 0; nRowCount < f_objDataTable.Rows.Count; nRowCount++)
            {
                for (int nColumnCount = 0; nColumnCount < f_objDataTable.Columns.Count; nColumnCount++)
                {
                    try
                    {
                        // For the LIBOR segment nothing is blanked, so a zero rate still shows as
                        // 0. The segment test comes first, which skips the conversion for that
                        // segment entirely.
                        if (m_stFilterCriteria.m_strSegmentName != "LIBOR" && Convert.ToDecimal(f_objDataTable.Rows[nRowCount][nColumnCount]) == 0)
                        {
                            f_objDataTable.Rows[nRowCount][nColumnCount] = (System.Object)System.DBNull.Value;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }
        #endregion
        #region SPLIT CONTAINER METHODS

        /// <summary>
        /// Saves the splitter position into the filter criteria, but only while no workspace is
        /// loading, so positions applied during a restore do not overwrite the saved value.
        /// </summary>
        private void m_SplitContainerMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                if (base.CheckWorkSpaceLoad == false)
                {
                    m_stFilterCriteria.m_nSplitterMainSplitterDistance = e.SplitY;
                }
            } catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_SplitContainerMain_SplitterMoved()", ex.Message, (short)Global.EErrorType.ERROR);
            }
            
        }
        /// <summary>
        /// During a workspace load, applies the saved main splitter distance once it is greater
        /// than 0 and less than the form height; for example, a saved 250 on a 600-high form is
        /// applied, while 0 or 700 is ignored.
        /// </summary>
        private void m_SplitContainerMain_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (base.CheckWorkSpaceLoad == true)
                {
                    int nDistance = base.MainSplitterDistance;
                    if (base.MainSplitterDistance > 0)
                    {
                        if (base.MainSplitterDistance < base.Height)
                        {
                            // The flag is set before SplitterDistance is assigned, so it is
                            // already true when that assignment runs.
                            m_bSetMainSplitDistance = true;
                            m_SplitContainerMain.SplitterDistance = base.MainSplitterDistance;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region GRIDVIEW EVENTS

        /// <summary>
        /// On a right-click, prepares the context menu and selects the cell under the pointer; left
        /// and middle clicks do nothing here.
        /// </summary>
        private void m_dgvGridViewLiborMatrix_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // Called directly with null sender and null arguments, so the opening handler
                    // must not use either parameter.
                    m_ContextMenuStrip_Opening(null, null);

                    // Select the clicked cell, for instance.
                    var hti = m_dgvGridViewLiborMatrix.HitTest(e.X, e.Y);
                    // Clicks on the column header row or the row header give index -1 and select nothing.
                    if (hti.RowIndex >= 0 && hti.ColumnIndex >= 0)
                        this.m_dgvGridViewLiborMatrix[hti.ColumnIndex, hti.RowIndex].Selected = true;
                }
            }
            catch ( Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewLiborMatrix_MouseDown()", ex.Message, (short)Global.EErrorType.ERROR);
            }
        }
       
        /// <summary>
        /// This event gets triggered when mouse cursor moves over Gridcell; it shows the hand cursor on every column except "Category".
        /// </summary>
        /// <param name="sender">Object for sender.</param>
        /// <param name="e"> e is of type DataGridViewCellMouseEventArgs containing event data.</param>
        /// <returns>void</returns>
        private void m_dgvGridViewLiborMatrix_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Header cells report an index of -1; skipping them also means that at least one
                // row exists whenever row 0 is read below.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;

               {
                    string strSelectedColumnName = "";

                    if (this.m_dgvGridViewLiborMatrix.Columns.Count != 0)
                    {
                         if (m_dgvGridViewLiborMatrix.Columns.Contains("Category"))
                        {
                            // The column name is read only when row 0 has a Category value. When
                            // it has none, the name stays empty, so the hand cursor shows even
                            // over the Category column.
                            if (this.m_dgvGridViewLiborMatrix.Rows[0].Cells["Category"].Value != null)
                            {
                                strSelectedColumnName = this.m_dgvGridViewLiborMatrix.Columns[e.ColumnIndex].Name.ToString();
                            }

                           if (strSelectedColumnName == "Category")
                            {
                                // Cursor.Current is set again on every move event, so the cursor
                                // follows the column under the pointer.
                                Cursor.Current = System.Windows.Forms.Cursors.Default;

                            }
                            else
                           {
                                Cursor.Current = System.Windows.Forms.Cursors.Hand;
                            }
                        }
                    }
   
                }
            }
            catch(Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewLiborMatrix_CellMouseMove()", ex.Message, (short)Global.EErrorType.ERROR);
            }
        }

        /// <summary>
        /// Opens a chart for the double-clicked spread cell. It only applies to the corporate, NBFC
        /// and PSU spread segments. Errors are logged, and nothing opens.
        /// </summary>
        private void m_dgvGridViewAnnualSpreads_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only the corporate, NBFC and PSU spread segments open a chart; bank spreads and
                // all other segments are ignored.
                if ( m_ComboBoxCurrency.Text == "Spreads for Corporates" ||
                   m_ComboBoxCurrency.Text == "Spreads for bonds of NBFCs" ||
                   m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs"
                   )
                {

                    // The message type is captured at click time and passed unchanged to the chart
                    // event.
                    int nMsgType = m_nMsgType;
                    string strFormName = "";
                    string strTopic = "";

                    string strInstType = "";

                    int nScripIndex = 0;
                    int nTermCount = 0;
                    int nDataIndex=0;

                    string strLinker = "";
                    string strFuncName = "";

                    // An empty grid cell ends the handler with no chart. The lookups below use the
                    // first selected cell rather than the event's indexes, so they assume the
                    // double-clicked cell is the selected one.
                    if (Convert.ToString(m_dgvGridViewAnnualSpreads[e.ColumnIndex, e.RowIndex].Value) == "")
                    {
                        return;
                    }

                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // Fortnightly and Monthly data for all three segments use table 3. For
                        // Daily data, PSUs use table 3 while NBFCs and Corporates use table 2. The
                        // selected cell's row and column index the table directly, so the grid and
                        // the table must keep the same row and column order.
                        if ((m_ComboBoxCurrency.Text == "Spreads for Corporates" ||
                             m_ComboBoxCurrency.Text == "Spreads for bonds of NBFCs" ||
                             m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs") 
                             && (m_TPComboBoxType.Text == "Fortnightly" || m_TPComboBoxType.Text == "Monthly"))
                        {
                           
                            if ( m_objDataSet.Tables[3].Rows.Count > 0)
                            {
                                nScripIndex = m_dgvGridViewAnnualSpreads.SelectedCells[0].RowIndex;
                                nDataIndex = m_dgvGridViewAnnualSpreads.SelectedCells[0].ColumnIndex;
                                // Column 1 never opens a chart; the handler returns at once.
                                if (nDataIndex != 1)
                                {
                                    if (m_objDataSet.Tables[3].Rows[nScripIndex][nDataIndex].ToString() != "")
                                    {

                                        // The column name of the clicked cell is kept as the
                                        // linker and is checked after the lookup.
                                        strLinker = m_objDataSet.Tables[3].Columns[nDataIndex].ToString();

                                        string strTemp = m_objDataSet.Tables[3].Rows[nScripIndex][nDataIndex].ToString();

                                        // A topic is a '|' separated string whose fourth field is
                                        // the instrument type. The check only requires two fields,
                                        // so a topic with two or three fields throws and is
                                        // logged.
                                        string[] words = strTemp.Split('|');
                                        if (words.Length > 1)
                                        {
                                            strInstType = words[3];

                                            strTopic = m_objDataSet.Tables[3].Rows[nScripIndex][nDataIndex].ToString();
                                            // The function name is filled only when d is set and
                                            // the instrument type is non-empty; otherwise
                                            // strFuncName stays empty and the form name holds only
                                            // the prefix and a trailing space.
                                            if (d != null)
                                            {
                                                if (strInstType != "")
                                                {
                                                    d(strInstType, ref strFuncName);
                                                }
                                            }
                                            strFormName = "FIMMDA " + strFuncName;
                                        }
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }

                        else  if (m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs" && m_TPComboBoxType.Text == "Daily")
                            {
                                // Same lookup as above for daily PSU spreads, also reading table
                                // 3.
                                if (m_objDataSet.Tables[3].Rows.Count > 0)
                                {
                                    nScripIndex = m_dgvGridViewAnnualSpreads.SelectedCells[0].RowIndex;
                                    nDataIndex = m_dgvGridViewAnnualSpreads.SelectedCells[0].ColumnIndex;
                                    if (nDataIndex != 1)
                                    {
                                        if (m_objDataSet.Tables[3].Rows[nScripIndex][nDataIndex].ToString() != "")
                                        {
                                            strLinker = m_objDataSet.Tables[3].Columns[nDataIndex].ToString();

                                            string strTemp = m_objDataSet.Tables[3].Rows[nScripIndex][nDataIndex].ToString();

                                            string[] words = strTemp.Split('|');
                                            if (words.Length > 1)
                                            {
                                                strInstType = words[3];

                                                strTopic = m_objDataSet.Tables[3].Rows[nScripIndex][nDataIndex].ToString();
                                                if (d != null)
                                                {
                                                    if (strInstType != "")
                                                    {
                                                        d(strInstType, ref strFuncName);
                                                    }
                                                }
                                                strFormName = "FIMMDA " + strFuncName;
                                            }

                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                            else if ((m_ComboBoxCurrency.Text == "Spreads for bonds of NBFCs" || m_ComboBoxCurrency.Text == "Spreads for Corporates") && m_TPComboBoxType.Text == "Daily")
                            {
                                // Daily NBFC and corporate spreads keep their topics in table 2
                                // instead of table 3.
                                if (m_objDataSet.Tables[2].Rows.Count > 0)
                                {
                                    nScripIndex = m_dgvGridViewAnnualSpreads.SelectedCells[0].RowIndex;
                                    nDataIndex = m_dgvGridViewAnnualSpreads.SelectedCells[0].ColumnIndex;
                                    if (nDataIndex != 1)
                                    {
                                        if (m_objDataSet.Tables[2].Rows[nScripIndex][nDataIndex].ToString() != "")
                                        {
                                            strLinker = m_objDataSet.Tables[2].Columns[nDataIndex].ToString();

                                            string strTemp = m_objDataSet.Tables[2].Rows[nScripIndex][nDataIndex].ToString();

                                            string[] words = strTemp.Split('|');
                                            if (words.Length > 1)
                                            {
                                                strInstType = words[3];

                                                strTopic = m_objDataSet.Tables[2].Rows[nScripIndex][nDataIndex].ToString();
                                                if (d != null)
                                                {
                                                    if (strInstType != "")
                                                    {
                                                        d(strInstType, ref strFuncName);
                                                    }
                                                }
                                                strFormName = "FIMMDA " + strFuncName;
                                            }

                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                        }

                     // Cells under the AnnualisedYieldCurve column never open a chart. This check
                     // runs after the lookups, so when no branch matched or the table had no rows,
                     // strLinker is still empty and the chart event fires with an empty topic and
                     // form name.
                     if ( strLinker == "AnnualisedYieldCurve")
                        {
                            return;
                        }


                    
                    // The chart request carries the captured message type, the form's current view
                    // type, the topic string taken from the table and the built form name.
                    fireApplychartevent(nMsgType, m_strViewType, strTopic, strFormName);
                }
            }
            catch ( Exception ex)
            {
                // An error is only logged with the handler name, and no chart opens.
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewAnnualSpreads_CellDoubleClick()", ex.Message, (short)Global.EErrorType.ERROR);
            }
        }
        #endregion

    }
}
