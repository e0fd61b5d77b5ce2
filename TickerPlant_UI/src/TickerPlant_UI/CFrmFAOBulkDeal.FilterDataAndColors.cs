/*
 * Turns the event-tracker threshold settings into a single filter-mode flag and paints grid cell
 * text by buy or sell side. FilterData parses four thresholds from m_objEventTrackerConfiguration,
 * clears every mode flag, then sets the first flag whose combination of non-zero thresholds
 * matches and returns. ColorText and SetGridColor walk m_dgvGridView row by row and set the
 * ForeColor of a fixed list of columns: m_UpTickColor for "B" rows, m_DownTickColor for sell rows,
 * or m_RowForeColor when the colour checkbox is off. The checkbox handler and the visibility
 * handler both repaint through SetGridColor, and the checkbox handler then copies the checkbox
 * state into m_stFilterCriteria. Dispose releases the designer component container before calling
 * the base form.
 */
using System;
using System.Windows.Forms;


using Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    public partial class CFrmFAOBulkDeal : frmUIBaseAsync
    { 
        /// <summary>
        /// Picks the filter mode from the current configuration. A threshold of zero means that
        /// criterion is off, and any other value, negative included, means it is on. After a normal
        /// run, exactly one of the flags cleared below is true: the first combination matched in
        /// the order shown, or m_bNone if no threshold is set.
        /// </summary>
        public void FilterData()
        {
            // All four conversions run before any flag is touched. If one value cannot be
            // converted, the exception leaves the previous mode flags exactly as they were.
            m_nFilterVolume = Convert.ToInt32(m_objEventTrackerConfiguration.m_strVolume);
            // The two price bounds are doubles, so each is tested against zero exactly. A value
            // such as 0.0001 counts as set.
            m_dFilterLTPMoreThan = Convert.ToDouble(m_objEventTrackerConfiguration.m_strLTPMoreThan);
            m_dFilterLTPLessThan = Convert.ToDouble(m_objEventTrackerConfiguration.m_strLTPLessThan);
            // The contract-price threshold comes from a member converted with Convert.ToInt32 like
            // the volume. It is compared only against zero, just as the others are.
            m_nFilterContractPrice = Convert.ToInt32(m_objEventTrackerConfiguration.m_nFilterContractPriceMoreThan); 

            // Every flag is reset first so the method's result depends only on this call's
            // thresholds. Without the reset, a flag left from an earlier configuration could stay
            // true alongside the new one.
            m_bAll = false;
            m_bOnlyLTPGreater = false;
            m_bOnlyLTPLesser = false;
            m_bOnlyVolGreater = false;
            m_bVolLTPGreater = false;
            m_bVolLTPLesser = false;
            m_bBothLTP = false;
            m_bVolBothLTP = false;
            m_bNone = false;

            // This second group holds the combinations that involve the contract-price threshold.
            // It is cleared for the same reason as the first group.
            m_bBothVolContractTraded = false;
            m_bOnlyContractTradedGreater = false;
            m_bContractTradedLTPGreater = false;
            m_bContractTradedLTPLesser = false;
            m_bContractTradedBothLTP = false;
            m_bvolContractTradedLTPGreater = false;
            m_bvolContractTradedLTPLesser = false;


            // This test runs first because it requires all four thresholds. Any narrower test
            // placed above it would claim the four-criteria case first. Example: volume 500,
            // more-than 100, less-than 200 and contract 50 set m_bAll and stop here.
            if ((m_nFilterVolume != 0) && (m_dFilterLTPMoreThan != 0) && (m_dFilterLTPLessThan != 0 && m_nFilterContractPrice!=0))
            {
                m_bAll = true;
                return;
            }

            // This branch covers volume with both price bounds, where contract price is zero.
            // Example: volume 500, more-than 100, less-than 200 and contract 0 fail the first test
            // on contract and land here.
            if (m_bAll == false && (m_nFilterVolume != 0) && (m_dFilterLTPMoreThan != 0) && (m_dFilterLTPLessThan != 0))
            {
                m_bVolBothLTP = true;
                return;
            }
            
            // This branch covers contract price with both price bounds, where volume is zero.
            // Because it comes after the volume-and-both-bounds test, that test wins whenever
            // volume is also set.
            if (m_bAll == false && (m_nFilterContractPrice != 0) && (m_dFilterLTPMoreThan != 0) && (m_dFilterLTPLessThan != 0))
            {
                m_bContractTradedBothLTP = true;
                return;
            } 
            
            // This branch covers contract price, volume and the less-than bound, where the
            // more-than bound is zero. If more-than were also set, the four-criteria test would
            // already have matched.
            if (m_bAll == false && (m_nFilterContractPrice != 0)&&(m_nFilterVolume!=0) && (m_dFilterLTPLessThan != 0))
            {
                m_bvolContractTradedLTPLesser = true;
                return;
            } 

            // This branch covers contract price, volume and the more-than bound, where the
            // less-than bound is zero. Once three criteria are present, these first five tests
            // decide every case.
            if (m_bAll == false && (m_nFilterContractPrice != 0)&&(m_nFilterVolume!=0) && (m_dFilterLTPMoreThan != 0))
            {
                m_bvolContractTradedLTPGreater= true;
                return;
            }

            // This branch covers volume and contract price with no price bound. It is reached only
            // when both price bounds are zero, since every three-criteria mix containing these two
            // was tested above.
            if (m_bAll == false && (m_nFilterVolume != 0) && (m_nFilterContractPrice != 0))
            {
                m_bBothVolContractTraded = true;
                return;
            }

            // Both price bounds with neither volume nor contract price land here. Example:
            // more-than 100, less-than 200, volume 0 and contract 0 set m_bBothLTP.
            if (m_bAll == false && (m_dFilterLTPMoreThan != 0) && (m_dFilterLTPLessThan != 0))
            {
                m_bBothLTP = true;
                return;
            }
            
            // Two-criteria pairs are tested from here on. Example: volume 500, more-than 100,
            // less-than 0 and contract 0 fail every test above and set m_bVolLTPGreater.
            if (m_bAll == false && (m_nFilterVolume != 0) && (m_dFilterLTPMoreThan != 0))
            {
                m_bVolLTPGreater = true;
                return;
            }
            
            // Volume with only the less-than bound lands here. The volume-and-more-than pair was
            // already ruled out just above.
            if (m_bAll == false && (m_nFilterVolume != 0) && (m_dFilterLTPLessThan != 0))
            {
                m_bVolLTPLesser = true;
                return;
            }

            // Contract price with only the more-than bound lands here. It is reached only when
            // volume is zero, because any volume pair matched earlier.
            if (m_bAll == false && (m_nFilterContractPrice != 0) && (m_dFilterLTPMoreThan != 0))
            {
                m_bContractTradedLTPGreater = true;
                return;
            }

            
            // Contract price with only the less-than bound lands here. With this test, every
            // two-criteria combination has its own flag.
            if (m_bAll == false && (m_nFilterContractPrice != 0) && (m_dFilterLTPLessThan != 0))
            {
                m_bContractTradedLTPLesser = true;
                return;
            }

            // Single-criterion cases start here. Only the more-than bound is non-zero at this
            // point, since any pairing of it with another threshold returned earlier.
            if (m_bAll == false && m_bBothLTP == false && m_dFilterLTPMoreThan != 0)
            {
                m_bOnlyLTPGreater = true;
                return;
            }

            // Only the less-than bound is non-zero when this test succeeds.
            if (m_bAll == false && m_bBothLTP == false && m_dFilterLTPLessThan != 0)
            {
                m_bOnlyLTPLesser = true;
                return;
            }

            // Only volume is non-zero when this test succeeds. The extra flag tests cannot block
            // it, because both flags were cleared above and no branch that sets them has run
            // without returning.
            if (m_bAll == false && m_bVolLTPGreater == false && m_bVolLTPLesser == false && m_nFilterVolume != 0)
            {
                m_bOnlyVolGreater = true;
                return;
            }

            // Only contract price remains. Example: volume 0, more-than 0, less-than 0 and
            // contract 200 fall through every earlier test and set m_bOnlyContractTradedGreater.
            if (m_bAll == false && m_bBothLTP == false && m_nFilterContractPrice != 0)
            {
                m_bOnlyContractTradedGreater = true;
                return;
            }
            

            // Reached only when all four thresholds are zero. m_bNone then becomes the single true
            // flag.
            m_bNone = true;
            

        }

        /// <summary>
        /// Paints cell text by the buy/sell indicator. With the checkbox on, it colours every row:
        /// "B" rows get m_UpTickColor, "S" rows get m_DownTickColor, and rows with any other
        /// indicator are left unchanged. With the checkbox off, it colours only the indicator and
        /// last-traded-price cells of row 0.
        /// </summary>
        private void ColorText()
        {
            // The guard looks only at whether the data set has a table, not at the grid. An empty
            // grid is still handled, because the loop below runs zero times.
            if (m_objDataSet.Tables.Count > 0)
            {
                // The checkbox is read on each call, so the same method paints the full grid or
                // only the first row depending on its current state.
                if (m_chkSetForeColor.Checked)
                {
                    // Rows.Count is re-read on every pass, so the loop follows the grid's row
                    // count at the moment of each test.
                    for (int i = 0; m_dgvGridView.Rows.Count > i; i++)
                    {
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            // The indicator cell is read before any Columns.Contains check. That
                            // column must therefore exist, and each row's value must be non-null,
                            // for ToString to succeed. The comparison is exact and case-sensitive,
                            // so "b" matches neither branch.
                            if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, i].Value.ToString() == "B")
                            {
                                // Each cell assignment is guarded by Columns.Contains, so a grid
                                // that lacks one of the listed columns just skips that cell.
                                // Assigning Style.ForeColor sets a per-cell style that takes
                                // precedence over the column and row defaults for that cell.
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, i].Style.ForeColor = m_UpTickColor;
                                    }
                                
                                // Some columns are named by constants and others by literal
                                // strings such as this one. A literal must match the grid column's
                                // Name exactly, or the Contains test quietly skips it.
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                    {
                                        m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = m_UpTickColor;
                                    }
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, i].Style.ForeColor = m_UpTickColor;
                                    } 
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol"))
                                    if (m_dgvGridView.Columns.Contains("sSymbol"))
                                    {
                                        m_dgvGridView["sSymbol", i].Style.ForeColor = m_UpTickColor;
                                    }
                                // The "%Change" column is looked up by its full name, including
                                // the percent sign.
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("%Change"))
                                    if (m_dgvGridView.Columns.Contains("%Change"))
                                    {
                                        m_dgvGridView["%Change", i].Style.ForeColor = m_UpTickColor;
                                    }
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, i].Style.ForeColor = m_UpTickColor;
                                    }
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nAverage"))
                                    if (m_dgvGridView.Columns.Contains("nAverage"))
                                    {
                                        m_dgvGridView["nAverage", i].Style.ForeColor = m_UpTickColor;
                                    }
                                // The contracts-traded and traded-value cells are coloured like
                                // the price columns, so every listed cell in a buy row shares one
                                // colour.
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nContractsTraded"))
                                    if (m_dgvGridView.Columns.Contains("nContractsTraded"))
                                    {
                                        m_dgvGridView["nContractsTraded", i].Style.ForeColor = m_UpTickColor;
                                    }

                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, i].Style.ForeColor = m_UpTickColor;
                                    }
        
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nHighPrice"))
                                    if (m_dgvGridView.Columns.Contains("nHighPrice"))
                                    {
                                        m_dgvGridView["nHighPrice", i].Style.ForeColor = m_UpTickColor;
                                    }
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime"))
                                    if (m_dgvGridView.Columns.Contains("dtDateTime"))
                                    {
                                        m_dgvGridView["dtDateTime", i].Style.ForeColor = m_UpTickColor;
                                    }
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLowPrice"))
                                    if (m_dgvGridView.Columns.Contains("nLowPrice"))
                                    {
                                        m_dgvGridView["nLowPrice", i].Style.ForeColor = m_UpTickColor;
                                    }

                                // The symbol-info column is coloured in both the buy and sell
                                // branches, keeping the two branches' column lists identical.
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SSYMBOL_INFO, i].Style.ForeColor = m_UpTickColor;
                                    }


                                // "Volume" is the last column in the list. Any column not listed
                                // here keeps its previous colour in both branches.
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume"))
                                    if (m_dgvGridView.Columns.Contains("Volume"))
                                    {
                                        m_dgvGridView["Volume", i].Style.ForeColor = m_UpTickColor;
                                    }

                            }
                            else if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, i].Value.ToString() == "S")
                            {
                                // The sell branch paints the same columns as the buy branch, using
                                // m_DownTickColor. It runs only for an exact "S", so other
                                // indicator values leave the row's colours as they were.
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, i].Style.ForeColor = m_DownTickColor;
                                    }

                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                    {
                                        m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = m_DownTickColor;
                                    }
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, i].Style.ForeColor = m_DownTickColor;
                                    }
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol"))
                                    if (m_dgvGridView.Columns.Contains("sSymbol"))
                                    {
                                        m_dgvGridView["sSymbol", i].Style.ForeColor = m_DownTickColor;
                                    }
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("%Change"))
                                    if (m_dgvGridView.Columns.Contains("%Change"))
                                    {
                                        m_dgvGridView["%Change", i].Style.ForeColor = m_DownTickColor;
                                    }
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, i].Style.ForeColor = m_DownTickColor;
                                    }
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nAverage"))
                                    if (m_dgvGridView.Columns.Contains("nAverage"))
                                    {
                                        m_dgvGridView["nAverage", i].Style.ForeColor = m_DownTickColor;
                                    }
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nContractsTraded"))
                                    if (m_dgvGridView.Columns.Contains("nContractsTraded"))
                                    {
                                        m_dgvGridView["nContractsTraded", i].Style.ForeColor = m_DownTickColor;
                                    }

                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, i].Style.ForeColor = m_DownTickColor;
                                    }

                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nHighPrice"))
                                    if (m_dgvGridView.Columns.Contains("nHighPrice"))
                                    {
                                        m_dgvGridView["nHighPrice", i].Style.ForeColor = m_DownTickColor;
                                    }
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime"))
                                    if (m_dgvGridView.Columns.Contains("dtDateTime"))
                                    {
                                        m_dgvGridView["dtDateTime", i].Style.ForeColor = m_DownTickColor;
                                    }
                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLowPrice"))
                                    if (m_dgvGridView.Columns.Contains("nLowPrice"))
                                    {
                                        m_dgvGridView["nLowPrice", i].Style.ForeColor = m_DownTickColor;
                                    }

                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SSYMBOL_INFO, i].Style.ForeColor = m_DownTickColor;
                                    }


                                if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume"))
                                    if (m_dgvGridView.Columns.Contains("Volume"))
                                    {
                                        m_dgvGridView["Volume", i].Style.ForeColor = m_DownTickColor;
                                    }
                            }
                        }
                    }
                }
                else
                {
                    // With the checkbox off, only row 0 is touched, and only when the grid has at
                    // least one row. All other rows keep whatever colours they already had.
                    if (m_dgvGridView.Rows.Count > 0)
                    {
                        // Unlike the checked path, anything other than "B" here counts as a sell,
                        // including values that are neither "B" nor "S".
                        if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Value.ToString() == "B")
                        {
                            // Only the indicator and last-traded-price cells of the first row are
                            // coloured in this path.
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                            {
                                m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_UpTickColor;
                            }
                            if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                            {
                                m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_UpTickColor;
                            }
                        }
                        else
                        {
                            // This is the non-"B" case for row 0. It uses the same two columns
                            // with m_DownTickColor.
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                            {
                                m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_DownTickColor;
                            }
                            if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                            {
                                m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_DownTickColor;
                            }
                        }


                    }
                }
            }
        }
        #region Member Functions
        /// <summary>
        /// Responds to the user toggling the colour checkbox. It repaints the grid first, then
        /// records the new state in m_stFilterCriteria.m_bColor, so the stored criteria match what
        /// is on screen.
        /// </summary>
        private void m_chkSetForeColor_CheckedChanged(object sender, EventArgs e)
        {
            // SetGridColor catches its own exceptions, so the assignment below still runs even if
            // repainting fails partway.
            SetGridColor();

            // The flag is stored after painting. Code that later reads m_stFilterCriteria sees the
            // same state the grid was just painted with.
            m_stFilterCriteria.m_bColor = m_chkSetForeColor.Checked;
        }

        /// <summary>
        /// Repaints the whole grid to match the checkbox. When it is on, "B" rows get m_UpTickColor
        /// and every other row gets m_DownTickColor. When it is off, every listed cell returns to
        /// m_RowForeColor. Any exception is caught and shown to the user, and no exception escapes
        /// to the caller.
        /// </summary>
        private void SetGridColor()
        {

            // The try block covers the whole repaint. If an exception occurs in row n, the rows
            // before n keep their new colours and the later rows keep their old ones.
            try
            {
                // The checkbox decides between buy/sell colouring and resetting to the plain row
                // colour.
                if (m_chkSetForeColor.Checked)
                {
                    // The coloured path needs only that a table exists. It does not require the
                    // first table to have rows.
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // The loop walks grid rows, not data-table rows, so it follows what the
                        // grid currently shows.
                        for (int i = 0; m_dgvGridView.Rows.Count > i; i++)
                        {
                            if (m_dgvGridView.Rows.Count > 0)
                            {
                                // Here every value other than "B" falls to the else branch and is
                                // coloured as a sell. ColorText differs: it colours only an exact
                                // "S" and leaves other values alone. A null indicator value throws
                                // on ToString and ends up in the catch block below.
                                if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, i].Value.ToString() == "B")
                                {
                                    // Each cell is guarded by Columns.Contains, so a missing
                                    // column is skipped instead of throwing.
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                        {
                                            m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, i].Style.ForeColor = m_UpTickColor;
                                        }

                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                        if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                        {
                                            m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = m_UpTickColor;
                                        }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                        {
                                            m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, i].Style.ForeColor = m_UpTickColor;
                                        }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol"))
                                        if (m_dgvGridView.Columns.Contains("sSymbol"))
                                        {
                                            m_dgvGridView["sSymbol", i].Style.ForeColor = m_UpTickColor;
                                        }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("%Change"))
                                        if (m_dgvGridView.Columns.Contains("%Change"))
                                        {
                                            m_dgvGridView["%Change", i].Style.ForeColor = m_UpTickColor;
                                        }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                        {
                                            m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, i].Style.ForeColor = m_UpTickColor;
                                        }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nAverage"))
                                        if (m_dgvGridView.Columns.Contains("nAverage"))
                                        {
                                            m_dgvGridView["nAverage", i].Style.ForeColor = m_UpTickColor;
                                        }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nContractsTraded"))
                                        if (m_dgvGridView.Columns.Contains("nContractsTraded"))
                                        {
                                            m_dgvGridView["nContractsTraded", i].Style.ForeColor = m_UpTickColor;
                                        }

                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                        {
                                            m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, i].Style.ForeColor = m_UpTickColor;
                                        }

                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nHighPrice"))
                                        if (m_dgvGridView.Columns.Contains("nHighPrice"))
                                        {
                                            m_dgvGridView["nHighPrice", i].Style.ForeColor = m_UpTickColor;
                                        }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime"))
                                        if (m_dgvGridView.Columns.Contains("dtDateTime"))
                                        {
                                            m_dgvGridView["dtDateTime", i].Style.ForeColor = m_UpTickColor;
                                        }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLowPrice"))
                                        if (m_dgvGridView.Columns.Contains("nLowPrice"))
                                        {
                                            m_dgvGridView["nLowPrice", i].Style.ForeColor = m_UpTickColor;
                                        }

                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                                        {
                                            m_dgvGridView[TERMINAL_COLUMN_SSYMBOL_INFO, i].Style.ForeColor = m_UpTickColor;
                                        }


                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume"))
                                        if (m_dgvGridView.Columns.Contains("Volume"))
                                        {
                                            m_dgvGridView["Volume", i].Style.ForeColor = m_UpTickColor;
                                        }

                                }
                                else
                                {
                                    // The first two cells of the sell branch use a single Contains
                                    // test instead of the nested pair used elsewhere. Both forms
                                    // give the same result.
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, i].Style.ForeColor = m_DownTickColor;
                                    }

                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                    {
                                        m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = m_DownTickColor;
                                    }
                                    // From here, the sell branch lists the same columns as the buy
                                    // branch, in the same order, so a buy row and a sell row
                                    // differ only in colour.
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                        {
                                            m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, i].Style.ForeColor = m_DownTickColor;
                                        }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol"))
                                        if (m_dgvGridView.Columns.Contains("sSymbol"))
                                        {
                                            m_dgvGridView["sSymbol", i].Style.ForeColor = m_DownTickColor;
                                        }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("%Change"))
                                        if (m_dgvGridView.Columns.Contains("%Change"))
                                        {
                                            m_dgvGridView["%Change", i].Style.ForeColor = m_DownTickColor;
                                        }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                        {
                                            m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, i].Style.ForeColor = m_DownTickColor;
                                        }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nAverage"))
                                        if (m_dgvGridView.Columns.Contains("nAverage"))
                                        {
                                            m_dgvGridView["nAverage", i].Style.ForeColor = m_DownTickColor;
                                        }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nContractsTraded"))
                                        if (m_dgvGridView.Columns.Contains("nContractsTraded"))
                                        {
                                            m_dgvGridView["nContractsTraded", i].Style.ForeColor = m_DownTickColor;
                                        }

                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                        {
                                            m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, i].Style.ForeColor = m_DownTickColor;
                                        }

                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nHighPrice"))
                                        if (m_dgvGridView.Columns.Contains("nHighPrice"))
                                        {
                                            m_dgvGridView["nHighPrice", i].Style.ForeColor = m_DownTickColor;
                                        }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime"))
                                        if (m_dgvGridView.Columns.Contains("dtDateTime"))
                                        {
                                            m_dgvGridView["dtDateTime", i].Style.ForeColor = m_DownTickColor;
                                        }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLowPrice"))
                                        if (m_dgvGridView.Columns.Contains("nLowPrice"))
                                        {
                                            m_dgvGridView["nLowPrice", i].Style.ForeColor = m_DownTickColor;
                                        }

                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                                        {
                                            m_dgvGridView[TERMINAL_COLUMN_SSYMBOL_INFO, i].Style.ForeColor = m_DownTickColor;
                                        }


                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume"))
                                        if (m_dgvGridView.Columns.Contains("Volume"))
                                        {
                                            m_dgvGridView["Volume", i].Style.ForeColor = m_DownTickColor;
                                        }
                                }
                            }
                        }
                    }

                }
                else
                {
                    // The reset path also requires the first table to have rows. With an empty
                    // first table, the grid keeps whatever colours it had.
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Every grid row is reset without reading its indicator, so no cell value
                        // needs to be non-null in this path.
                        for (int i = 0; m_dgvGridView.Rows.Count > i; i++)
                        {
                            // Each listed cell goes back to m_RowForeColor, which undoes the
                            // up-tick and down-tick colours set by the checked path.
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, i].Style.ForeColor = m_RowForeColor;
                                }
                            
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                {
                                    m_dgvGridView["nLastTradedPrice", i].Style.ForeColor = m_RowForeColor;
                                }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, i].Style.ForeColor = m_RowForeColor;
                                }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol"))
                                if (m_dgvGridView.Columns.Contains("sSymbol"))
                                {
                                    m_dgvGridView["sSymbol", i].Style.ForeColor = m_RowForeColor;
                                }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("%Change"))
                                if (m_dgvGridView.Columns.Contains("%Change"))
                                {
                                    m_dgvGridView["%Change", i].Style.ForeColor = m_RowForeColor;
                                }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, i].Style.ForeColor = m_RowForeColor;
                                }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nAverage"))
                                if (m_dgvGridView.Columns.Contains("nAverage"))
                                {
                                    m_dgvGridView["nAverage", i].Style.ForeColor = m_RowForeColor;
                                }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nContractsTraded"))
                                if (m_dgvGridView.Columns.Contains("nContractsTraded"))
                                {
                                    m_dgvGridView["nContractsTraded", i].Style.ForeColor = m_RowForeColor;
                                }

                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, i].Style.ForeColor = m_RowForeColor;
                                }

                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nHighPrice"))
                                if (m_dgvGridView.Columns.Contains("nHighPrice"))
                                {
                                    m_dgvGridView["nHighPrice", i].Style.ForeColor = m_RowForeColor;
                                }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime"))
                                if (m_dgvGridView.Columns.Contains("dtDateTime"))
                                {
                                    m_dgvGridView["dtDateTime", i].Style.ForeColor = m_RowForeColor;
                                }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLowPrice"))
                                if (m_dgvGridView.Columns.Contains("nLowPrice"))
                                {
                                    m_dgvGridView["nLowPrice", i].Style.ForeColor = m_RowForeColor;
                                }

                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_SSYMBOL_INFO, i].Style.ForeColor = m_RowForeColor;
                                }


                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume"))
                                if (m_dgvGridView.Columns.Contains("Volume"))
                                {
                                    m_dgvGridView["Volume", i].Style.ForeColor = m_RowForeColor;
                                }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The message includes the exception's full text, and then the method returns
                // normally. A failing repaint therefore never reaches the checkbox or visibility
                // handlers.
                MessageBox.Show("show error" + e);
            }
        }

        #endregion Member Functions

        /// <summary>
        /// Repaints when the form becomes visible, so cell colours match the checkbox each time the
        /// form is shown. Hiding the form does nothing.
        /// </summary>
        private void CFrmFAOBulkDeal_VisibleChanged(object sender, EventArgs e)
        {
            // Any exception, including one from the cast of sender to Form, is caught and logged
            // rather than shown.
            try
            {
                // The handler reads the visibility of the sender rather than this, so it expects
                // to be attached to a Form's VisibleChanged event.
                if (((Form)sender).Visible == true)
                {
                    // SetGridColor handles its own exceptions with a message box, so the catch
                    // below mainly sees failures that occur before the call.
                    this.SetGridColor();
                }
            }
            catch (Exception err)
            {
                // The failure is written to the common error log with the class name, method name
                // and exception message, and the form keeps running.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmFAOBulkDeal", " CFrmFAOBulkDeal_VisibleChanged()", err.Message, 1);
            }
        }

        /// <summary>
        /// Standard dispose override for the form. Managed components are released only when
        /// disposing is true, and the base form is always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is the designer's container. It stays null when the form has no
            // non-visual components, hence the null check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs on both the disposing and finalizing paths, so base-class cleanup
            // happens either way.
            base.Dispose(disposing);
        }
    }
}
