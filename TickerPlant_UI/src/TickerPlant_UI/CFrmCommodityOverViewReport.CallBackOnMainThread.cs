/*
 * Rebuilds the commodity overview grids from the first table of m_objDataSet. CallBackOnMainThread
 * copies that table, fills each daily row's total open interest, total volume and three
 * close-price spreads, and inserts summary rows as it walks down the copy. A weekly row goes in
 * above a row whose weekday is later than that of the dated row above it. A contractual row goes
 * in where the first-contract date changes. A summary row built by a backward walk takes opens
 * from the row above the boundary, plus closes, summed volumes, open interest and high and low
 * extremes from earlier rows. The result feeds four grids and m_objDataSetForExcel.
 */
using System;
using System.Windows.Forms;
using System.Data;

using FennoRel;

using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityOverViewReport : frmUIBaseAsync
    {
        /// <summary>
        /// Sets grid DataSource properties, the front panel and a message box directly, which
        /// Windows Forms allows only on the thread that created those controls. All work happens in
        /// one synchronous pass and nothing is returned. The visible result is the rebuilt table
        /// bound to the grids and stored for Excel export.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                // The lock on m_objDataSet is held for the whole pass, including the copy, the row
                // walks and the rebinding. Other code that locks the same object waits until this
                // method has finished with the table.
                lock (m_objDataSet)
                {
                    // With no table, or a first table without rows, nothing is copied or rebound:
                    // the grids keep their previous data source and only the front panel is
                    // hidden. Only Tables[0] is read; further tables in the set play no part.
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // DataTable.Copy gives a separate table with the same columns and rows.
                        // The totals written below and the inserted weekly and contractual rows
                        // therefore change only this copy, and m_objDataSet's table stays as it
                        // was loaded. A new copy is taken on every call, so summary rows inserted
                        // by a previous pass are not carried into this one.
                        dtDetailGridView = m_objDataSet.Tables[0].Copy();
                        // The main grid is bound to the copy before the pass starts. It is bound
                        // again to the same table once the pass is done, together with the three
                        // per-contract grids.
                        m_dgvGridView.DataSource = dtDetailGridView;
                        // Counts weekly rows inserted in this pass. While it is zero, a weekly
                        // summary walks back to the top of the table. Once a weekly row exists,
                        // later weekly summaries stop their walk at the previous weekly row, so
                        // the rows of one block are not added into the next.
                        int nWeekly = 0;
                        // Checked when a contractual row is about to be built: the full backward
                        // aggregation for that row runs only while this counter is zero.
                        int nMonthly = 0;
                        // Rows.Count is read again on every test, because rows are inserted while
                        // the loop runs. After each insert, i is advanced by one, so it still
                        // names the daily row being handled, and the loop's own i++ then moves to
                        // the next daily row. Inserted rows are therefore passed over and never
                        // get the per-row totals and spreads computed below.
                        for (int i = 0; i < dtDetailGridView.Rows.Count; i++)
                        {
                            // Per-row results, reset to zero for every row. Zero also means
                            // nothing to write: spreads are set only when non-zero and totals only
                            // when positive, so a row with no usable numbers keeps the cells it
                            // was loaded with.
                            double dOpenInterest = 0d;
                            // Volume total for the row, built the same way as dOpenInterest from
                            // the three contract volume cells.
                            double dVolume = 0d;
                            double dFirstandSecondContractDiff = 0d;
                            double dSecondandThirdContractDiff = 0d;
                            double dFirstandThirdContractDiff = 0d;
                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_FIRST_CONTRACT_OI])))
                            {
                                dOpenInterest += Convert.ToDouble(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_FIRST_CONTRACT_OI]));
                            }
                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_SECOND_CONTRACT_OI])))
                            {
                                dOpenInterest += Convert.ToDouble(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_SECOND_CONTRACT_OI]));
                            }
                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_THIRD_CONTRACT_OI])))
                            {
                                dOpenInterest += Convert.ToDouble(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_THIRD_CONTRACT_OI]));
                            }
                            // Volume is totalled like open interest: each non-empty contract
                            // volume is parsed and added, so 1200, 300 and an empty third volume
                            // give 1500.
                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME])))
                            {
                                dVolume += Convert.ToDouble(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME]));
                            }
                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME])))
                            {
                                dVolume += Convert.ToDouble(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME]));
                            }
                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME])))
                            {
                                dVolume += Convert.ToDouble(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME]));
                            }
                            // A spread needs both closes present; if either is empty, the spread
                            // stays zero and its cell is left untouched. This spread is the third
                            // contract's close minus the first contract's close.
                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE])) && !string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE])))
                            {
                                // Example: a first close of 100.25 and a third close of 102.50
                                // give 2.25, which is written to the 1M3M column. A third close
                                // below the first gives a negative spread, and the sign is kept.
                                dSecondandThirdContractDiff = Convert.ToDouble(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE])) - Convert.ToDouble(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE]));
                            }
                            // Second close minus first close, with both required. A first close of
                            // 100.25 and a second close of 101.00 give 0.75, which is written to
                            // the 1M2M column.
                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE])) && !string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE])))
                            {
                                dFirstandSecondContractDiff = Convert.ToDouble(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE])) - Convert.ToDouble(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE]));
                            }
                            // Third close minus second close, with both required. A second close
                            // of 101.00 and a third of 102.50 give 1.50, which goes to the 2M3M
                            // column.
                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE])) && !string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE])))
                            {
                                dFirstandThirdContractDiff = Convert.ToDouble(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE])) - Convert.ToDouble(Convert.ToString(dtDetailGridView.Rows[i][TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE]));
                            }

                            // A spread of exactly zero is treated like a missing one. Two equal
                            // closes therefore leave the 1M3M cell as it was loaded instead of
                            // writing 0.00.
                            if (dSecondandThirdContractDiff != 0d)
                            {
                                // Stored as text with two decimals, so 2.25 becomes "2.25" and 2
                                // becomes "2.00". The decimal separator follows the current
                                // culture.
                                dtDetailGridView.Rows[i][TERMINAL_COLUMN_FIRST_CONTRACT_1M3M_DIFF] = dSecondandThirdContractDiff.ToString("0.00");
                            }

                            // Same rule for the 1M2M spread: it is written only when non-zero,
                            // with two decimals.
                            if (dFirstandSecondContractDiff != 0d)
                            {
                                dtDetailGridView.Rows[i][TERMINAL_COLUMN_FIRST_CONTRACT_1M2M_DIFF] = dFirstandSecondContractDiff.ToString("0.00");
                            }

                            // The third-minus-second spread lands in the column named for the
                            // second contract's 2M3M difference.
                            if (dFirstandThirdContractDiff != 0d)
                            {
                                dtDetailGridView.Rows[i][TERMINAL_COLUMN_SECOND_CONTRACT_2M3M_DIFF] = dFirstandThirdContractDiff.ToString("0.00");
                            }
                            // Totals are written only when positive, as plain ToString text, so
                            // 7500 is stored as "7500" and a fractional total keeps all its
                            // digits. The weekly and contractual walks later read these totals
                            // back from the rows they visit. That is why they are filled for row i
                            // before any summary row is built at row i.
                            if (dOpenInterest > 0)
                            {
                                // nOpenInterest is addressed by a literal column name rather than
                                // a constant. The summary walks read and write the same literal,
                                // so the name has to match in all these places.
                                dtDetailGridView.Rows[i]["nOpenInterest"] = dOpenInterest.ToString();
                            }
                            // Same rule for the combined volume: only a positive total replaces
                            // the loaded cell.
                            if (dVolume > 0)
                            {
                                dtDetailGridView.Rows[i][TERMINAL_COLUMN_CONTRACT_VOLUME] = dVolume.ToString();
                            }

                            // A summary row can be inserted only from the second row on, and only
                            // when the row above carries a Date, so row 0 never starts a new
                            // block. Because inserted rows sit above the daily row that caused
                            // them, row i-1 here is the daily row handled in the previous
                            // iteration. Row i's own Date is not tested, so an empty Date on row i
                            // makes Convert.ToDateTime throw below.
                            if (i > 0 && (dtDetailGridView.Rows[i - 1]["Date"] != null && !string.IsNullOrEmpty(dtDetailGridView.Rows[i - 1]["Date"].ToString())))
                            {
                                // Both dates are parsed by Convert.ToDateTime under the current
                                // culture. Upper-casing changes only letters, such as month names,
                                // before parsing.
                                DateTime d1 = Convert.ToDateTime(dtDetailGridView.Rows[i - 1]["Date"].ToString().ToUpper());
                                DateTime d2 = Convert.ToDateTime(dtDetailGridView.Rows[i]["Date"].ToString().ToUpper());
                                // DayOfWeek runs from Sunday (0) to Saturday (6), and CompareTo
                                // gives -1 when the row above falls on an earlier weekday than row
                                // i. A Monday above a Friday gives -1 and opens a weekly row. A
                                // Friday above a Thursday gives 1, and a Tuesday above a Tuesday
                                // gives 0; neither inserts anything. Only weekdays are compared,
                                // not full dates.
                                if (d1.DayOfWeek.CompareTo(d2.DayOfWeek) == -1)
                                {
                                    // NewRow creates a detached row with this table's columns, and
                                    // it joins the table only at the InsertAt below, after its
                                    // cells are filled. Cells that are never set keep the column
                                    // default. The high and low checks further down seed a cell
                                    // whenever its text is empty.
                                    DataRow dr = dtDetailGridView.NewRow();
                                    // The Day label is what marks this row as a weekly summary.
                                    // Later walks test Day to skip summary rows or stop at them,
                                    // and the contractual check further down uses it to tell
                                    // whether row i-1 is the weekly row just inserted.
                                    dr["Day"] = TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY;
                                    // No weekly row has been inserted yet, so this branch gathers
                                    // figures from the top of the table down to row i-1.
                                    if (nWeekly == 0)
                                    {
                                        // Running sums for this summary: one per contract for
                                        // volume and open interest, plus the combined totals read
                                        // from nOpenInterest and the contract volume column. They
                                        // start at zero for every weekly row.
                                        double dblFirstVolume = 0d;
                                        double dblSecondVolume = 0d;
                                        double dblThirdVolume = 0d;
                                        double dblFirstOI = 0d;
                                        double dblSecondOI = 0d;
                                        double dblThirdOI = 0d;
                                        double dblTotalOI = 0d;
                                        double dblTotalVolume = 0d;
                                        // x counts down from i, so the upper-bound test never ends
                                        // the loop; it ends in the else branch once x has passed
                                        // 0. Traced with i = 3: x = 3 takes opens, closes, totals
                                        // and extremes from row 2 but no per-contract sums. x = 2
                                        // sums row 2 and reads totals from row 1. x = 1 sums row 1
                                        // and reads row 0. x = 0 sums row 0, and x = -1 breaks.
                                        // Rows 0 to 2 are each counted once.
                                        for (int x = i; x < dtDetailGridView.Rows.Count; x--)
                                        {
                                            // For x above 0, each step looks at two rows: row x
                                            // for the per-contract sums, and row x-1 for closes,
                                            // combined totals and high and low extremes.
                                            if (x > 0)
                                            {
                                                {
                                                    if (i < 0)
                                                    {
                                                        break;
                                                    }
                                                    // Opens come from row i-1, the last daily row before
                                                    // the weekly boundary, so every step writes the same
                                                    // values. The summary's opens are that row's opens.
                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_FIRST_CONTRACT_OPEN])))
                                                    {
                                                        // A first-contract open held as the exact text
                                                        // "0.00" is not copied, which leaves the summary's
                                                        // first open empty. The second and third opens are
                                                        // copied whenever they are not empty.
                                                        if (Convert.ToString(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_FIRST_CONTRACT_OPEN]) != "0.00")
                                                        {
                                                            // The open is copied as the cell's text, not parsed,
                                                            // so its formatting carries over unchanged.
                                                            dr[TERMINAL_COLUMN_FIRST_CONTRACT_OPEN] = dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_FIRST_CONTRACT_OPEN].ToString();
                                                        }
                                                    }
                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_SECOND_CONTRACT_OPEN])))
                                                    {
                                                        dr[TERMINAL_COLUMN_SECOND_CONTRACT_OPEN] = dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_SECOND_CONTRACT_OPEN].ToString();
                                                    }
                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_THIRD_CONTRACT_OPEN])))
                                                    {
                                                        dr[TERMINAL_COLUMN_THIRD_CONTRACT_OPEN] = dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_THIRD_CONTRACT_OPEN].ToString();
                                                    }

                                                    // Closes are overwritten at every step from row x-1,
                                                    // so when the walk ends they hold the values of row
                                                    // 0, the top of the table. If a later row has an
                                                    // empty close, the value from the step before stays
                                                    // in place.
                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE])))
                                                    {
                                                        dr[TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE] = dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE].ToString();
                                                    }
                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE])))
                                                    {
                                                        dr[TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE] = dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE].ToString();
                                                    }
                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE])))
                                                    {
                                                        dr[TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE] = dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE].ToString();
                                                    }
                                                    if (dtDetailGridView.Rows[x]["Day"] != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                    {
                                                        // Row i and contractual rows are left out of the
                                                        // per-contract sums. Row i ends up below the weekly
                                                        // row once that row is inserted, so it belongs to
                                                        // the next block.
                                                        if (!(i == x || dtDetailGridView.Rows[x]["Day"].ToString() == TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL))
                                                        {
                                                            // When x is i-1, the sums read row i-1 by that
                                                            // index; for smaller x, they read row x. Either way
                                                            // the row added at a step is row x, so with i = 5
                                                            // the steps add rows 4, 3, 2 and 1 in turn, and row
                                                            // 0 follows in the else branch.
                                                            if (i - x == 1)
                                                            {
                                                                if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME])))
                                                                {
                                                                    // Per-contract volume grows step by step:
                                                                    // first-contract volumes of 1200, empty and 800 on
                                                                    // successive rows leave the running sum at 1200,
                                                                    // 1200 and then 2000.
                                                                    dblFirstVolume = dblFirstVolume + Convert.ToDouble(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME]);
                                                                }
                                                                // The cell is rewritten after each addition, so it
                                                                // shows the running sum. It stays unset while the
                                                                // sum is still zero.
                                                                if (dblFirstVolume > 0)
                                                                {
                                                                    dr[TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME] = dblFirstVolume.ToString();
                                                                }

                                                                if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME])))
                                                                {
                                                                    dblSecondVolume = dblSecondVolume + Convert.ToDouble(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME]);
                                                                }
                                                                if (dblSecondVolume > 0)
                                                                {
                                                                    dr[TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME] = dblSecondVolume.ToString();
                                                                }
                                                                if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME])))
                                                                {
                                                                    dblThirdVolume = dblThirdVolume + Convert.ToDouble(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME]);
                                                                }
                                                                if (dblThirdVolume > 0)
                                                                {
                                                                    dr[TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME] = dblThirdVolume.ToString();
                                                                }

                                                                // Open interest per contract is summed the same way:
                                                                // 3000, 2800 and 2900 on three rows put 8700 in the
                                                                // summary's first-contract open interest.
                                                                if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_FIRST_CONTRACT_OI])))
                                                                {
                                                                    dblFirstOI = dblFirstOI + Convert.ToDouble(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_FIRST_CONTRACT_OI]);
                                                                }
                                                                if (dblFirstOI > 0)
                                                                {
                                                                    dr[TERMINAL_COLUMN_FIRST_CONTRACT_OI] = dblFirstOI.ToString();
                                                                }

                                                                if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_SECOND_CONTRACT_OI])))
                                                                {
                                                                    dblSecondOI = dblSecondOI + Convert.ToDouble(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_SECOND_CONTRACT_OI]);
                                                                }
                                                                if (dblSecondOI > 0)
                                                                {
                                                                    dr[TERMINAL_COLUMN_SECOND_CONTRACT_OI] = dblSecondOI.ToString();
                                                                }
                                                                if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_THIRD_CONTRACT_OI])))
                                                                {
                                                                    dblThirdOI = dblThirdOI + Convert.ToDouble(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_THIRD_CONTRACT_OI]);
                                                                }
                                                                if (dblThirdOI > 0)
                                                                {
                                                                    dr[TERMINAL_COLUMN_THIRD_CONTRACT_OI] = dblThirdOI.ToString();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME])))
                                                                {
                                                                    dblFirstVolume = dblFirstVolume + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME]);
                                                                }
                                                                if (dblFirstVolume > 0)
                                                                {
                                                                    dr[TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME] = dblFirstVolume.ToString();
                                                                }
                                                                if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME])))
                                                                {
                                                                    dblSecondVolume = dblSecondVolume + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME]);
                                                                }
                                                                if (dblSecondVolume > 0)
                                                                {
                                                                    dr[TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME] = dblSecondVolume.ToString();
                                                                }
                                                                if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME])))
                                                                {
                                                                    dblThirdVolume = dblThirdVolume + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME]);
                                                                }
                                                                if (dblThirdVolume > 0)
                                                                {
                                                                    dr[TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME] = dblThirdVolume.ToString();
                                                                }

                                                                if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_OI])))
                                                                {
                                                                    dblFirstOI = dblFirstOI + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_OI]);
                                                                }
                                                                if (dblFirstOI > 0)
                                                                {
                                                                    dr[TERMINAL_COLUMN_FIRST_CONTRACT_OI] = dblFirstOI.ToString();
                                                                }

                                                                if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_OI])))
                                                                {
                                                                    dblSecondOI = dblSecondOI + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_OI]);
                                                                }
                                                                if (dblSecondOI > 0)
                                                                {
                                                                    dr[TERMINAL_COLUMN_SECOND_CONTRACT_OI] = dblSecondOI.ToString();
                                                                }

                                                                if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_OI])))
                                                                {
                                                                    dblThirdOI = dblThirdOI + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_OI]);
                                                                }
                                                                if (dblThirdOI > 0)
                                                                {
                                                                    dr[TERMINAL_COLUMN_THIRD_CONTRACT_OI] = dblThirdOI.ToString();
                                                                }

                                                            }
                                                        }
                                                        // Combined totals come from row x-1 and skip
                                                        // contractual rows, so with i = 3 they add the
                                                        // nOpenInterest and contract volume cells of rows 2,
                                                        // 1 and 0. A row whose per-row total was never
                                                        // written, because its contract cells were empty or
                                                        // summed to zero, adds nothing.
                                                        if (x > 0 && dtDetailGridView.Rows[x - 1]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL)
                                                        {
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x - 1]["nOpenInterest"])))
                                                            {
                                                                dblTotalOI = dblTotalOI + Convert.ToDouble(dtDetailGridView.Rows[x - 1]["nOpenInterest"]);
                                                            }
                                                            if (dblTotalOI > 0)
                                                            {
                                                                dr["nOpenInterest"] = dblTotalOI.ToString();
                                                            }

                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_CONTRACT_VOLUME])))
                                                            {
                                                                dblTotalVolume = dblTotalVolume + Convert.ToDouble(dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_CONTRACT_VOLUME]);
                                                            }
                                                            if (dblTotalVolume > 0)
                                                            {
                                                                dr[TERMINAL_COLUMN_CONTRACT_VOLUME] = dblTotalVolume.ToString();
                                                            }
                                                        }
                                                        // Tracks the highest first-contract high over rows
                                                        // x-1, leaving out summary rows by their Day label.
                                                        // The first non-empty high seeds the cell and a
                                                        // larger one replaces it, so highs of 105.50, 107.25
                                                        // and 106.00 leave 107.25.
                                                        if ((x > 0) && !string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_FIRST_CONTRACT_HIGH])) && dtDetailGridView.Rows[x - 1]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x - 1]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                        {
                                                            // Seeding an empty summary cell gives the comparison
                                                            // below a number to parse on the first row that has
                                                            // a high.
                                                            if (string.IsNullOrEmpty(dr[TERMINAL_COLUMN_FIRST_CONTRACT_HIGH].ToString()))
                                                            {
                                                                // Right after seeding, the comparison finds the two
                                                                // values equal and leaves the cell as it is.
                                                                dr[TERMINAL_COLUMN_FIRST_CONTRACT_HIGH] = dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_FIRST_CONTRACT_HIGH].ToString();
                                                            }
                                                            // Values are compared as doubles, not as text. Of
                                                            // 99.5 and 100.25, the higher 100.25 wins, even
                                                            // though "99.5" sorts after "100.25" as a string.
                                                            if (Convert.ToDouble(dr[TERMINAL_COLUMN_FIRST_CONTRACT_HIGH]) < Convert.ToDouble(dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_FIRST_CONTRACT_HIGH].ToString()))
                                                            {
                                                                dr[TERMINAL_COLUMN_FIRST_CONTRACT_HIGH] = dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_FIRST_CONTRACT_HIGH].ToString();
                                                            }
                                                        }
                                                        // The second-contract high follows the same
                                                        // seed-then-maximum rule over the same rows.
                                                        if (x > 0 && !string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_SECOND_CONTRACT_HIGH])) && dtDetailGridView.Rows[x - 1]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x - 1]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                        {
                                                            if (string.IsNullOrEmpty(dr[TERMINAL_COLUMN_SECOND_CONTRACT_HIGH].ToString()))
                                                            {
                                                                dr[TERMINAL_COLUMN_SECOND_CONTRACT_HIGH] = dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_SECOND_CONTRACT_HIGH].ToString();
                                                            }
                                                            if (Convert.ToDouble(dr[TERMINAL_COLUMN_SECOND_CONTRACT_HIGH]) < Convert.ToDouble(dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_SECOND_CONTRACT_HIGH].ToString()))
                                                            {
                                                                dr[TERMINAL_COLUMN_SECOND_CONTRACT_HIGH] = dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_SECOND_CONTRACT_HIGH].ToString();
                                                            }
                                                        }
                                                        // The third-contract high follows the same rule.
                                                        if ((x > 0) && !string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_THIRD_CONTRACT_HIGH])) && dtDetailGridView.Rows[x - 1]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x - 1]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                        {
                                                            if (string.IsNullOrEmpty(dr[TERMINAL_COLUMN_THIRD_CONTRACT_HIGH].ToString()))
                                                            {
                                                                dr[TERMINAL_COLUMN_THIRD_CONTRACT_HIGH] = dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_THIRD_CONTRACT_HIGH].ToString();
                                                            }
                                                            if (Convert.ToDouble(dr[TERMINAL_COLUMN_THIRD_CONTRACT_HIGH]) < Convert.ToDouble(dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_THIRD_CONTRACT_HIGH].ToString()))
                                                            {
                                                                dr[TERMINAL_COLUMN_THIRD_CONTRACT_HIGH] = dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_THIRD_CONTRACT_HIGH].ToString();
                                                            }
                                                        }
                                                        // Lows use the opposite comparison: the cell is
                                                        // seeded from the first non-empty low, then replaced
                                                        // by any smaller one. Lows of 98.75, 97.50 and 99.00
                                                        // leave 97.50.
                                                        if (x > 0 && !string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_FIRST_CONTRACT_LOW])) && dtDetailGridView.Rows[x - 1]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x - 1]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                        {
                                                            if (string.IsNullOrEmpty(dr[TERMINAL_COLUMN_FIRST_CONTRACT_LOW].ToString()))
                                                            {
                                                                dr[TERMINAL_COLUMN_FIRST_CONTRACT_LOW] = dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_FIRST_CONTRACT_LOW].ToString();
                                                            }
                                                            // Greater-than here, against less-than for the
                                                            // highs. Swapping it would turn the low into a
                                                            // second maximum.
                                                            if (Convert.ToDouble(dr[TERMINAL_COLUMN_FIRST_CONTRACT_LOW]) > Convert.ToDouble(dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_FIRST_CONTRACT_LOW].ToString()))
                                                            {
                                                                dr[TERMINAL_COLUMN_FIRST_CONTRACT_LOW] = dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_FIRST_CONTRACT_LOW].ToString();
                                                            }
                                                        }
                                                        if (x > 0 && !string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_SECOND_CONTRACT_LOW])) && dtDetailGridView.Rows[x - 1]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x - 1]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                        {
                                                            if (string.IsNullOrEmpty(dr[TERMINAL_COLUMN_SECOND_CONTRACT_LOW].ToString()))
                                                            {
                                                                dr[TERMINAL_COLUMN_SECOND_CONTRACT_LOW] = dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_SECOND_CONTRACT_LOW].ToString();
                                                            }
                                                            if (Convert.ToDouble(dr[TERMINAL_COLUMN_SECOND_CONTRACT_LOW]) > Convert.ToDouble(dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_SECOND_CONTRACT_LOW].ToString()))
                                                            {
                                                                dr[TERMINAL_COLUMN_SECOND_CONTRACT_LOW] = dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_SECOND_CONTRACT_LOW].ToString();
                                                            }
                                                        }
                                                        if (x > 0 && !string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_THIRD_CONTRACT_LOW])) && dtDetailGridView.Rows[x - 1]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x - 1]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                        {
                                                            if (string.IsNullOrEmpty(dr[TERMINAL_COLUMN_THIRD_CONTRACT_LOW].ToString()))
                                                            {
                                                                dr[TERMINAL_COLUMN_THIRD_CONTRACT_LOW] = dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_THIRD_CONTRACT_LOW].ToString();
                                                            }
                                                            if (Convert.ToDouble(dr[TERMINAL_COLUMN_THIRD_CONTRACT_LOW]) > Convert.ToDouble(dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_THIRD_CONTRACT_LOW].ToString()))
                                                            {
                                                                dr[TERMINAL_COLUMN_THIRD_CONTRACT_LOW] = dtDetailGridView.Rows[x - 1][TERMINAL_COLUMN_THIRD_CONTRACT_LOW].ToString();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Row 0 gets its per-contract volumes and open
                                                // interest added only in this branch. Its close,
                                                // combined totals, high and low were taken at the x
                                                // = 1 step through row x-1. After this step x
                                                // becomes -1, and the break below ends the walk.
                                                if (x == 0)
                                                {
                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME])))
                                                    {
                                                        dblFirstVolume = dblFirstVolume + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME]);
                                                    }
                                                    if (dblFirstVolume > 0)
                                                    {
                                                        dr[TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME] = dblFirstVolume.ToString();
                                                    }
                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME])))
                                                    {
                                                        dblSecondVolume = dblSecondVolume + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME]);
                                                    }
                                                    if (dblSecondVolume > 0)
                                                    {
                                                        dr[TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME] = dblSecondVolume.ToString();
                                                    }
                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME])))
                                                    {
                                                        dblThirdVolume = dblThirdVolume + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME]);
                                                    }
                                                    if (dblThirdVolume > 0)
                                                    {
                                                        dr[TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME] = dblThirdVolume.ToString();
                                                    }

                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_OI])))
                                                    {
                                                        dblFirstOI = dblFirstOI + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_OI]);
                                                    }
                                                    if (dblFirstOI > 0)
                                                    {
                                                        dr[TERMINAL_COLUMN_FIRST_CONTRACT_OI] = dblFirstOI.ToString();
                                                    }

                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_OI])))
                                                    {
                                                        dblSecondOI = dblSecondOI + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_OI]);
                                                    }
                                                    if (dblSecondOI > 0)
                                                    {
                                                        dr[TERMINAL_COLUMN_SECOND_CONTRACT_OI] = dblSecondOI.ToString();
                                                    }

                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_OI])))
                                                    {
                                                        dblThirdOI = dblThirdOI + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_OI]);
                                                    }
                                                    if (dblThirdOI > 0)
                                                    {
                                                        dr[TERMINAL_COLUMN_THIRD_CONTRACT_OI] = dblThirdOI.ToString();
                                                    }
                                                }
                                                else
                                                    break;
                                            }
                                        }
                                    }
                                    else
                                    {

                                        // Later weekly rows: the same kinds of sums, restarted at
                                        // zero, but gathered only back to the previous weekly row.
                                        double dblFirstVolume = 0d;
                                        double dblSecondVolume = 0d;
                                        double dblThirdVolume = 0d;
                                        double dblFirstOI = 0d;
                                        double dblSecondOI = 0d;
                                        double dblThirdOI = 0d;
                                        double dblTotalOI = 0d;
                                        double dblTotalVolume = 0d;
                                        // Walks down from i until it meets the weekly row inserted
                                        // earlier, or reaches row 0. With a weekly row at index 6
                                        // and i = 11, rows 10 to 7 are summed and the step at x =
                                        // 6 breaks.
                                        for (int x = i; x < dtDetailGridView.Rows.Count; x--)
                                        {
                                            // This value comparison on Day stops the walk at the
                                            // previous weekly row, so that week's rows are not
                                            // counted again.
                                            if (dtDetailGridView.Rows[x]["Day"].ToString() == TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                            {
                                                break;
                                            }
                                            // Contractual rows are stepped over without touching
                                            // the summary, and the walk continues above them.
                                            if (dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL)
                                            {
                                                // Row 0 is never read in this branch, because the
                                                // walk ends when x reaches 0. Rows above the first
                                                // weekly row were already gathered by the first
                                                // weekly summary.
                                                if (x > 0)
                                                {
                                                    if (i < 0)
                                                    {
                                                        break;
                                                    }
                                                    // As in the first branch, opens come from row i-1,
                                                    // the daily row directly above the new boundary.
                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_FIRST_CONTRACT_OPEN])))
                                                    {
                                                        if (Convert.ToString(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_FIRST_CONTRACT_OPEN]) != "0.00")
                                                        {
                                                            dr[TERMINAL_COLUMN_FIRST_CONTRACT_OPEN] = dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_FIRST_CONTRACT_OPEN].ToString();
                                                        }
                                                    }
                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_SECOND_CONTRACT_OPEN])))
                                                    {
                                                        dr[TERMINAL_COLUMN_SECOND_CONTRACT_OPEN] = dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_SECOND_CONTRACT_OPEN].ToString();
                                                    }
                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_THIRD_CONTRACT_OPEN])))
                                                    {
                                                        dr[TERMINAL_COLUMN_THIRD_CONTRACT_OPEN] = dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_THIRD_CONTRACT_OPEN].ToString();
                                                    }

                                                    // Closes read row x itself, starting with row i, and
                                                    // are overwritten at each later step. They end with
                                                    // the closes of the last row visited that has them,
                                                    // which in the example is row 7, just below the
                                                    // previous weekly row.
                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE])))
                                                    {
                                                        dr[TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE].ToString();
                                                    }
                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE])))
                                                    {
                                                        dr[TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE].ToString();
                                                    }
                                                    if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE])))
                                                    {
                                                        dr[TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE].ToString();
                                                    }
                                                    if (dtDetailGridView.Rows[x]["Day"] != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                    {
                                                        // Row i and contractual rows are kept out of every
                                                        // sum and extreme below. Only rows above row i and
                                                        // below the previous weekly row count.
                                                        if (!(i == x || dtDetailGridView.Rows[x]["Day"].ToString() == TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL))
                                                        {
                                                            // Per-contract volume and open interest are taken
                                                            // from row x, and the running sums are written back
                                                            // at each step, as in the first weekly branch.
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME])))
                                                            {
                                                                dblFirstVolume = dblFirstVolume + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME]);
                                                            }
                                                            if (dblFirstVolume > 0)
                                                            {
                                                                dr[TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME] = dblFirstVolume.ToString();
                                                            }
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME])))
                                                            {
                                                                dblSecondVolume = dblSecondVolume + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME]);
                                                            }
                                                            if (dblSecondVolume > 0)
                                                            {
                                                                dr[TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME] = dblSecondVolume.ToString();
                                                            }
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME])))
                                                            {
                                                                dblThirdVolume = dblThirdVolume + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME]);
                                                            }
                                                            if (dblThirdVolume > 0)
                                                            {
                                                                dr[TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME] = dblThirdVolume.ToString();
                                                            }

                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_OI])))
                                                            {
                                                                dblFirstOI = dblFirstOI + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_OI]);
                                                            }
                                                            if (dblFirstOI > 0)
                                                            {
                                                                dr[TERMINAL_COLUMN_FIRST_CONTRACT_OI] = dblFirstOI.ToString();
                                                            }

                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_OI])))
                                                            {
                                                                dblSecondOI = dblSecondOI + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_OI]);
                                                            }
                                                            if (dblSecondOI > 0)
                                                            {
                                                                dr[TERMINAL_COLUMN_SECOND_CONTRACT_OI] = dblSecondOI.ToString();
                                                            }

                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_OI])))
                                                            {
                                                                dblThirdOI = dblThirdOI + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_OI]);
                                                            }
                                                            if (dblThirdOI > 0)
                                                            {
                                                                dr[TERMINAL_COLUMN_THIRD_CONTRACT_OI] = dblThirdOI.ToString();
                                                            }
                                                            // Unlike the first branch, the combined totals here
                                                            // are read from row x, the same row as the
                                                            // per-contract sums. nOpenInterest values of 7500,
                                                            // 7400 and 7600 on three rows give 22500.
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x]["nOpenInterest"])))
                                                            {
                                                                dblTotalOI = dblTotalOI + Convert.ToDouble(dtDetailGridView.Rows[x]["nOpenInterest"]);
                                                            }
                                                            if (dblTotalOI > 0)
                                                            {
                                                                dr["nOpenInterest"] = dblTotalOI.ToString();
                                                            }

                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_CONTRACT_VOLUME])))
                                                            {
                                                                dblTotalVolume = dblTotalVolume + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_CONTRACT_VOLUME]);
                                                            }
                                                            if (dblTotalVolume > 0)
                                                            {
                                                                dr[TERMINAL_COLUMN_CONTRACT_VOLUME] = dblTotalVolume.ToString();
                                                            }

                                                            // High extremes over the same rows, seeded from the
                                                            // first non-empty value and then kept at the
                                                            // maximum.
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_HIGH])) && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                            {
                                                                if (string.IsNullOrEmpty(dr[TERMINAL_COLUMN_FIRST_CONTRACT_HIGH].ToString()))
                                                                {
                                                                    dr[TERMINAL_COLUMN_FIRST_CONTRACT_HIGH] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_HIGH].ToString();
                                                                }
                                                                if (Convert.ToDouble(dr[TERMINAL_COLUMN_FIRST_CONTRACT_HIGH]) < Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_HIGH].ToString()))
                                                                {
                                                                    dr[TERMINAL_COLUMN_FIRST_CONTRACT_HIGH] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_HIGH].ToString();
                                                                }
                                                            }
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_HIGH])) && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                            {
                                                                if (string.IsNullOrEmpty(dr[TERMINAL_COLUMN_SECOND_CONTRACT_HIGH].ToString()))
                                                                {
                                                                    dr[TERMINAL_COLUMN_SECOND_CONTRACT_HIGH] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_HIGH].ToString();
                                                                }
                                                                if (Convert.ToDouble(dr[TERMINAL_COLUMN_SECOND_CONTRACT_HIGH]) < Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_HIGH].ToString()))
                                                                {
                                                                    dr[TERMINAL_COLUMN_SECOND_CONTRACT_HIGH] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_HIGH].ToString();
                                                                }
                                                            }
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_HIGH])) && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                            {
                                                                if (string.IsNullOrEmpty(dr[TERMINAL_COLUMN_THIRD_CONTRACT_HIGH].ToString()))
                                                                {
                                                                    dr[TERMINAL_COLUMN_THIRD_CONTRACT_HIGH] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_HIGH].ToString();
                                                                }
                                                                if (Convert.ToDouble(dr[TERMINAL_COLUMN_THIRD_CONTRACT_HIGH]) < Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_HIGH].ToString()))
                                                                {
                                                                    dr[TERMINAL_COLUMN_THIRD_CONTRACT_HIGH] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_HIGH].ToString();
                                                                }
                                                            }
                                                            // Low extremes: seeded from the first non-empty low,
                                                            // then kept at the minimum.
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_LOW])) && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                            {
                                                                if (string.IsNullOrEmpty(dr[TERMINAL_COLUMN_FIRST_CONTRACT_LOW].ToString()))
                                                                {
                                                                    dr[TERMINAL_COLUMN_FIRST_CONTRACT_LOW] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_LOW].ToString();
                                                                }
                                                                // The seed is replaced whenever row x has a smaller
                                                                // value, so 98.75 followed by 97.50 leaves 97.50.
                                                                if (Convert.ToDouble(dr[TERMINAL_COLUMN_FIRST_CONTRACT_LOW]) > Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_LOW].ToString()))
                                                                {
                                                                    dr[TERMINAL_COLUMN_FIRST_CONTRACT_LOW] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_LOW].ToString();
                                                                }
                                                            }
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_LOW])) && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                            {
                                                                if (string.IsNullOrEmpty(dr[TERMINAL_COLUMN_SECOND_CONTRACT_LOW].ToString()))
                                                                {
                                                                    dr[TERMINAL_COLUMN_SECOND_CONTRACT_LOW] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_LOW].ToString();
                                                                }
                                                                if (Convert.ToDouble(dr[TERMINAL_COLUMN_SECOND_CONTRACT_LOW]) > Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_LOW].ToString()))
                                                                {
                                                                    dr[TERMINAL_COLUMN_SECOND_CONTRACT_LOW] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_LOW].ToString();
                                                                }
                                                            }
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_LOW])) && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                            {
                                                                if (string.IsNullOrEmpty(dr[TERMINAL_COLUMN_THIRD_CONTRACT_LOW].ToString()))
                                                                {
                                                                    dr[TERMINAL_COLUMN_THIRD_CONTRACT_LOW] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_LOW].ToString();
                                                                }
                                                                if (Convert.ToDouble(dr[TERMINAL_COLUMN_THIRD_CONTRACT_LOW]) > Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_LOW].ToString()))
                                                                {
                                                                    dr[TERMINAL_COLUMN_THIRD_CONTRACT_LOW] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_LOW].ToString();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                    break;
                                            }
                                        }
                                    }
                                    // Incremented before the insert, so every later weekly row in
                                    // this pass takes the bounded walk.
                                    nWeekly = nWeekly + 1;

                                    // InsertAt places the summary at index i, directly above the
                                    // daily row that starts the new block, and moves that daily
                                    // row and all rows below it down by one.
                                    dtDetailGridView.Rows.InsertAt(dr, i);
                                    // Moves i back onto the daily row, now one index further down.
                                    // The contractual check below then sees the weekly row at i-1
                                    // and the daily row above it at i-2.
                                    i++;
                                }
                                // After a weekly insert, row i-1 is the new weekly row. That row
                                // has no contract date, so the row above it is compared instead.
                                if (!string.IsNullOrEmpty(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_FIRST_CONTRACT_DATE].ToString()) || (Convert.ToString(dtDetailGridView.Rows[i - 1]["Day"]) == TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY && !string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[i - 2][TERMINAL_COLUMN_FIRST_CONTRACT_DATE]))))
                                {
                                    // Normal case: row i-1 is the daily row above, so the
                                    // first-contract dates of the two daily rows are compared
                                    // directly.
                                    if (Convert.ToString(dtDetailGridView.Rows[i - 1]["Day"]) != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                    {
                                        // Dates are compared as text, so any difference in the
                                        // stored strings, formatting included, counts as a change
                                        // and inserts a contractual row above row i.
                                        if (dtDetailGridView.Rows[i][TERMINAL_COLUMN_FIRST_CONTRACT_DATE].ToString() != dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_FIRST_CONTRACT_DATE].ToString())
                                        {
                                            // The contractual summary is built detached, like the
                                            // weekly one, and joins the table at index i once it
                                            // is filled.
                                            DataRow drm = dtDetailGridView.NewRow();
                                            drm["Day"] = TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL;
                                            // While this counter is zero, the row gets the full
                                            // backward aggregation. Otherwise only its Day label
                                            // is set before the insert.
                                            if (nMonthly == 0)
                                            {
                                                // Running sums for the contractual row, restarted at
                                                // zero for each one.
                                                double dblFirstVolume = 0d;
                                                double dblSecondVolume = 0d;
                                                double dblThirdVolume = 0d;
                                                double dblFirstOI = 0d;
                                                double dblSecondOI = 0d;
                                                double dblThirdOI = 0d;
                                                double dblTotalOI = 0d;
                                                double dblTotalVolume = 0d;
                                                // Walks down from row i and stops once x falls below
                                                // 0 or row x is a contractual row.
                                                for (int x = i; x < dtDetailGridView.Rows.Count; x--)
                                                {
                                                    // x < 0 is tested first, so the short-circuit ends
                                                    // the walk before Rows[-1] would be read.
                                                    if (x < 0 || dtDetailGridView.Rows[x]["Day"] == TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL)
                                                    {
                                                        break;
                                                    }
                                                    if (dtDetailGridView.Rows[x]["Day"] != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                    {
                                                        // Opens are copied from row i-1, the daily row
                                                        // directly above the date change.
                                                        if (!string.IsNullOrEmpty(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_FIRST_CONTRACT_OPEN].ToString()))
                                                        {
                                                            if (Convert.ToString(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_FIRST_CONTRACT_OPEN]) != "0.00")
                                                            {
                                                                drm[TERMINAL_COLUMN_FIRST_CONTRACT_OPEN] = dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_FIRST_CONTRACT_OPEN].ToString();
                                                            }
                                                        }
                                                        if (!string.IsNullOrEmpty(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_SECOND_CONTRACT_OPEN].ToString()))
                                                        {
                                                            drm[TERMINAL_COLUMN_SECOND_CONTRACT_OPEN] = dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_SECOND_CONTRACT_OPEN].ToString();
                                                        }
                                                        if (!string.IsNullOrEmpty(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_THIRD_CONTRACT_OPEN].ToString()))
                                                        {
                                                            drm[TERMINAL_COLUMN_THIRD_CONTRACT_OPEN] = dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_THIRD_CONTRACT_OPEN].ToString();
                                                        }
                                                        // Closes are overwritten from row x at each step, so
                                                        // the last row visited that has a close decides the
                                                        // value.
                                                        if (!string.IsNullOrEmpty(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE].ToString()))
                                                        {
                                                            drm[TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE].ToString();
                                                        }
                                                        if (!string.IsNullOrEmpty(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE].ToString()))
                                                        {
                                                            drm[TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE].ToString();
                                                        }
                                                        if (!string.IsNullOrEmpty(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE].ToString()))
                                                        {
                                                            drm[TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE].ToString();
                                                        }
                                                        if (dtDetailGridView.Rows[x]["Day"] == TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                        {
                                                            break;
                                                        }
                                                        // Row i is excluded from sums and extremes because
                                                        // it is the first row carrying the new
                                                        // first-contract date.
                                                        if (i != x)
                                                        {
                                                            // Per-contract volume from row x: volumes of 1000,
                                                            // 900 and 1100 on three rows move the cell through
                                                            // 1000, 1900 and 3000.
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME])))
                                                            {
                                                                dblFirstVolume = dblFirstVolume + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME]);
                                                            }
                                                            if (dblFirstVolume > 0)
                                                            {
                                                                drm[TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME] = dblFirstVolume.ToString();
                                                            }
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME])))
                                                            {
                                                                dblSecondVolume = dblSecondVolume + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME]);
                                                            }
                                                            if (dblSecondVolume > 0)
                                                            {
                                                                drm[TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME] = dblSecondVolume.ToString();
                                                            }
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME])))
                                                            {
                                                                dblThirdVolume = dblThirdVolume + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME]);
                                                            }
                                                            if (dblThirdVolume > 0)
                                                            {
                                                                drm[TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME] = dblThirdVolume.ToString();
                                                            }

                                                            // Per-contract open interest is summed the same way,
                                                            // one running sum per contract.
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_OI])))
                                                            {
                                                                dblFirstOI = dblFirstOI + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_OI]);
                                                            }
                                                            if (dblFirstOI > 0)
                                                            {
                                                                drm[TERMINAL_COLUMN_FIRST_CONTRACT_OI] = dblFirstOI.ToString();
                                                            }

                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_OI])))
                                                            {
                                                                dblSecondOI = dblSecondOI + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_OI]);
                                                            }
                                                            if (dblSecondOI > 0)
                                                            {
                                                                drm[TERMINAL_COLUMN_SECOND_CONTRACT_OI] = dblSecondOI.ToString();
                                                            }

                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_OI])))
                                                            {
                                                                dblThirdOI = dblThirdOI + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_OI]);
                                                            }
                                                            if (dblThirdOI > 0)
                                                            {
                                                                drm[TERMINAL_COLUMN_THIRD_CONTRACT_OI] = dblThirdOI.ToString();
                                                            }

                                                            // Combined totals are also read from row x here. A
                                                            // row whose nOpenInterest was never written, because
                                                            // its three open interest cells were empty, adds
                                                            // nothing.
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x]["nOpenInterest"])))
                                                            {
                                                                dblTotalOI = dblTotalOI + Convert.ToDouble(dtDetailGridView.Rows[x]["nOpenInterest"]);
                                                            }
                                                            if (dblTotalOI > 0)
                                                            {
                                                                drm["nOpenInterest"] = dblTotalOI.ToString();
                                                            }

                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_CONTRACT_VOLUME])))
                                                            {
                                                                dblTotalVolume = dblTotalVolume + Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_CONTRACT_VOLUME]);
                                                            }
                                                            if (dblTotalVolume > 0)
                                                            {
                                                                drm[TERMINAL_COLUMN_CONTRACT_VOLUME] = dblTotalVolume.ToString();
                                                            }

                                                            // Highs and lows cover the same rows as the sums,
                                                            // with summary rows left out by their Day label and
                                                            // each cell seeded from its first non-empty value.
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_HIGH])) && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                            {
                                                                if (string.IsNullOrEmpty(drm[TERMINAL_COLUMN_FIRST_CONTRACT_HIGH].ToString()))
                                                                {
                                                                    drm[TERMINAL_COLUMN_FIRST_CONTRACT_HIGH] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_HIGH].ToString();
                                                                }
                                                                if (Convert.ToDouble(drm[TERMINAL_COLUMN_FIRST_CONTRACT_HIGH]) < Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_HIGH].ToString()))
                                                                {
                                                                    drm[TERMINAL_COLUMN_FIRST_CONTRACT_HIGH] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_HIGH].ToString();
                                                                }
                                                            }
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_HIGH])) && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                            {
                                                                if (string.IsNullOrEmpty(drm[TERMINAL_COLUMN_SECOND_CONTRACT_HIGH].ToString()))
                                                                {
                                                                    drm[TERMINAL_COLUMN_SECOND_CONTRACT_HIGH] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_HIGH].ToString();
                                                                }
                                                                if (Convert.ToDouble(drm[TERMINAL_COLUMN_SECOND_CONTRACT_HIGH]) < Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_HIGH].ToString()))
                                                                {
                                                                    drm[TERMINAL_COLUMN_SECOND_CONTRACT_HIGH] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_HIGH].ToString();
                                                                }
                                                            }
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_HIGH])) && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                            {
                                                                if (string.IsNullOrEmpty(drm[TERMINAL_COLUMN_THIRD_CONTRACT_HIGH].ToString()))
                                                                {
                                                                    drm[TERMINAL_COLUMN_THIRD_CONTRACT_HIGH] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_HIGH].ToString();
                                                                }
                                                                if (Convert.ToDouble(drm[TERMINAL_COLUMN_THIRD_CONTRACT_HIGH]) < Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_HIGH].ToString()))
                                                                {
                                                                    drm[TERMINAL_COLUMN_THIRD_CONTRACT_HIGH] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_HIGH].ToString();
                                                                }
                                                            }
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_LOW])) && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                            {
                                                                if (string.IsNullOrEmpty(drm[TERMINAL_COLUMN_FIRST_CONTRACT_LOW].ToString()))
                                                                {
                                                                    drm[TERMINAL_COLUMN_FIRST_CONTRACT_LOW] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_LOW].ToString();
                                                                }
                                                                // The smaller value wins for lows. A low of 0 in the
                                                                // data becomes the minimum, since zero is not
                                                                // filtered here.
                                                                if (Convert.ToDouble(drm[TERMINAL_COLUMN_FIRST_CONTRACT_LOW]) > Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_LOW].ToString()))
                                                                {
                                                                    drm[TERMINAL_COLUMN_FIRST_CONTRACT_LOW] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_FIRST_CONTRACT_LOW].ToString();
                                                                }
                                                            }
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_LOW])) && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                            {
                                                                if (string.IsNullOrEmpty(drm[TERMINAL_COLUMN_SECOND_CONTRACT_LOW].ToString()))
                                                                {
                                                                    drm[TERMINAL_COLUMN_SECOND_CONTRACT_LOW] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_LOW].ToString();
                                                                }
                                                                if (Convert.ToDouble(drm[TERMINAL_COLUMN_SECOND_CONTRACT_LOW]) > Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_LOW].ToString()))
                                                                {
                                                                    drm[TERMINAL_COLUMN_SECOND_CONTRACT_LOW] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_SECOND_CONTRACT_LOW].ToString();
                                                                }
                                                            }
                                                            if (!string.IsNullOrEmpty(Convert.ToString(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_LOW])) && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL && dtDetailGridView.Rows[x]["Day"].ToString() != TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                                                            {
                                                                if (string.IsNullOrEmpty(drm[TERMINAL_COLUMN_THIRD_CONTRACT_LOW].ToString()))
                                                                {
                                                                    drm[TERMINAL_COLUMN_THIRD_CONTRACT_LOW] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_LOW].ToString();
                                                                }
                                                                if (Convert.ToDouble(drm[TERMINAL_COLUMN_THIRD_CONTRACT_LOW]) > Convert.ToDouble(dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_LOW].ToString()))
                                                                {
                                                                    drm[TERMINAL_COLUMN_THIRD_CONTRACT_LOW] = dtDetailGridView.Rows[x][TERMINAL_COLUMN_THIRD_CONTRACT_LOW].ToString();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // Inserted directly above row i, the first row with
                                            // the new first-contract date.
                                            dtDetailGridView.Rows.InsertAt(drm, i);
                                            // Keeps i on the daily row after the insert, so the
                                            // loop's increment moves on to the next daily row.
                                            i++;
                                        }
                                    }
                                    else if (dtDetailGridView.Rows[i][TERMINAL_COLUMN_FIRST_CONTRACT_DATE].ToString() != dtDetailGridView.Rows[i - 2][TERMINAL_COLUMN_FIRST_CONTRACT_DATE].ToString())
                                    {
                                        // This contractual row carries only its Day label and
                                        // closes. No opens, volumes, open interest or extremes are
                                        // gathered for it.
                                        DataRow drm = dtDetailGridView.NewRow();
                                        drm["Day"] = TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL;
                                        // The closes are copied from the weekly row just inserted,
                                        // which took them from its own backward walk. A close the
                                        // weekly row never received stays empty here too.
                                        if (!string.IsNullOrEmpty(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE].ToString()))
                                        {
                                            drm[TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE] = dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE].ToString();
                                        }
                                        if (!string.IsNullOrEmpty(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE].ToString()))
                                        {
                                            drm[TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE] = dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE].ToString();
                                        }
                                        if (!string.IsNullOrEmpty(dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE].ToString()))
                                        {
                                            drm[TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE] = dtDetailGridView.Rows[i - 1][TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE].ToString();
                                        }
                                        // Inserted at i, below the weekly row, so the order
                                        // becomes the weekly row, then the contractual row, then
                                        // the daily row.
                                        dtDetailGridView.Rows.InsertAt(drm, i);
                                        // Keeps i on the daily row so the loop's increment moves
                                        // past it to the next daily row.
                                        i++;
                                    }
                                }
                            }
                        }
                        // After the pass, the main grid is bound again. The three contract grids
                        // are bound to the same table, so all four show one set of rows, inserted
                        // summaries included.
                        m_dgvGridView.DataSource = dtDetailGridView;
                        m_dvgFirstContractView.DataSource = dtDetailGridView;
                        m_dgvSecondContractView.DataSource = dtDetailGridView;
                        m_dgvThirdContractView.DataSource = dtDetailGridView;

                        // Clearing first removes the table the previous pass added. Add then
                        // accepts this pass's copy, which belongs to no DataSet yet, because a
                        // DataTable can sit in only one DataSet at a time.
                        m_objDataSetForExcel.Tables.Clear();
                        // The Excel data set holds the same table object the grids display, not a
                        // copy, so a later change to dtDetailGridView shows in both.
                        m_objDataSetForExcel.Tables.Add(dtDetailGridView);
                    }
                }
                // The loading panel is hidden when the pass finishes. Any exception above
                // jumps to the catch, which hides the panel and shows the message.
                m_PanelFront.SendToBack();
                // Hidden on the normal path, including when the data set was empty and nothing was
                // rebound.
                m_PanelFront.Visible = false;
            }
            catch (Exception ex)
            {
                // The catch hides the panel the same way, so a failed pass does not leave the form
                // covered.
                m_PanelFront.SendToBack();
                m_PanelFront.Visible = false;
                // Only the exception's message is shown. Nothing is retried, and dtDetailGridView
                // stays in whatever state the pass had reached.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
