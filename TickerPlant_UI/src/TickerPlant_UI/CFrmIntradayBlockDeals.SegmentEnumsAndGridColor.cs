/*
 * Colors the intraday block deal grid by trade side, and declares the segment, exchange and
 * instrument codes and the window size and position fields used elsewhere in the form.
 * SetGridColor walks every row of m_dgvGridView and sets a per-cell fore color on a fixed set of
 * columns. When m_chkSetForeColor is checked, a row whose buy/sell cell reads "B" gets
 * m_UpTickColor and one reading "S" gets m_DownTickColor; when it is unchecked, every row is reset
 * to m_RowForeColor. m_objDataSet only gates whether a pass runs, while the colors are decided
 * from the grid cells themselves. The VisibleChanged handler reruns the pass each time the form is
 * shown and logs any failure to the error log.
 */
using System;
using System.Net.Mail;
using System.Xml.Serialization;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmIntradayBlockDeals : frmUIBaseAsync
    {
        #region Fields
        // Segment ids and instrument types the deals are sorted by (the TER_MSGSEGMENT_* ids of CCommonConstants; equity
        // is instrument type 1 on BSE and NSE, as the delay checks (IsDelayExists(3, 1), (4, 1)) have it, 3 on MCX-SX
        // (CMCX_SE_Constants.MCXSEInstrumentType.EQUITY)).
        private enum SegmentId { BSEEQ = 3, NSEEQ = 4, MCX_SX = 34 }
        /// <summary>
        /// Uses the same numeric codes as SegmentId, so casting through int keeps the exchange:
        /// (eExchangeCode)(int)SegmentId.NSEEQ gives NSE, both 4.
        /// </summary>
        private enum eExchangeCode { BSE = 3, NSE = 4, MCX_SX = 34 }
        /// <summary>
        /// The new modifier makes this enum hide any member named InstrumentType inherited from
        /// frmUIBaseAsync, so unqualified uses of the name inside this class resolve to this enum.
        /// </summary>
        private new enum InstrumentType { EQUITY = 1, MCX_SX_EQUITY = 3 }
        /// <summary>
        /// Cast to Int16 and passed as the last argument of CErrorLog.WriteLog in the
        /// VisibleChanged handler below.
        /// </summary>
        private enum enumERROR_TYPES { SystemError = 3 } // the UI error log (flag 3)
        private System.Drawing.Size m_objOldSize;          // size before the window is maximised
        private System.Drawing.Point m_objMDIOldLocation;  // MDI position before the window floats
        private System.Drawing.Size m_objCurrentSize;
        #endregion

        #region Delegates

        /// <summary>
        /// Handler signature taking a segment id as a plain int rather than a SegmentId, so callers
        /// pass the numeric code directly.
        /// </summary>
        public delegate void SendEventBCastRequest(int f_nSegmentId);
        /// <summary>
        /// Same shape as SendEventBCastRequest, again taking only an int segment id.
        /// </summary>
        public delegate void SendEventDelBCastRequest(int f_nSegmentId);

        #endregion

        #region Methods

        /// <summary>
        /// This method is used for SetGridColor, sets to grid its update,down tick and no tick colors
        /// </summary>
        private void SetGridColor()
        {
            // Any exception ends the pass where it occurs, so rows already visited keep their new
            // colors and later rows keep their old ones; the catch shows the exception text in a
            // message box instead of logging it.
            try
            {
                // The checkbox chooses between side-based coloring and a uniform reset, and the
                // method must run again after it changes for the grid to follow.
                if (m_chkSetForeColor.Checked)
                {
                    // Only the table count gates this branch, so a dataset with an empty first
                    // table still lets the loop run over whatever rows the grid holds.
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // Rows are addressed by index and the column is addressed by name, so the
                        // loop covers every displayed row, including any that come from sorting or
                        // filtering the bound data.
                        for (int nRow = 0; m_dgvGridView.Rows.Count > nRow; nRow++)
                        {
                            if (m_dgvGridView.Rows.Count > 0)
                            {
                                // The indicator cell is read without a Columns.Contains check, so
                                // the grid must have this column and its cells must hold a value.
                                // The comparison is exact and case-sensitive: "B" matches, but "b"
                                // or "B " falls through to the "S" test and then leaves the row's
                                // colors as they were.
                                if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, nRow].Value.ToString() == "B")
                                {
                                    // Each column is colored only when the grid has it, so a
                                    // layout with fewer columns skips the missing ones instead of
                                    // throwing on the name indexer.
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE) && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                    {
                                        // Setting Style.ForeColor on the cell overrides the row
                                        // and grid default styles for that cell, and the color
                                        // stays until it is set again.
                                        m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, nRow].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol") && m_dgvGridView.Columns.Contains("sSymbol"))
                                    {
                                        // The buy rows color the same fourteen columns, in the
                                        // same order, as the sell rows and the reset branch below,
                                        // so a column added to one list must be added to all three
                                        // or it will keep a stale color.
                                        m_dgvGridView["sSymbol", nRow].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR) && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, nRow].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLastTradedPrice") && m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                    {
                                        m_dgvGridView["nLastTradedPrice", nRow].Style.ForeColor = m_UpTickColor;
                                    }
                                    // "%Change" is a literal column name, so a header renamed
                                    // elsewhere would stop this cell from being colored, with no
                                    // error raised.
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("%Change") && m_dgvGridView.Columns.Contains("%Change"))
                                    {
                                        m_dgvGridView["%Change", nRow].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME) && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, nRow].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE) && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, nRow].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nAverage") && m_dgvGridView.Columns.Contains("nAverage"))
                                    {
                                        m_dgvGridView["nAverage", nRow].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Key") && m_dgvGridView.Columns.Contains("Key"))
                                    {
                                        m_dgvGridView["Key", nRow].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("SymbolForChart") && m_dgvGridView.Columns.Contains("SymbolForChart"))
                                    {
                                        m_dgvGridView["SymbolForChart", nRow].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("SeriesForChart") && m_dgvGridView.Columns.Contains("SeriesForChart"))
                                    {
                                        m_dgvGridView["SeriesForChart", nRow].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime") && m_dgvGridView.Columns.Contains("dtDateTime"))
                                    {
                                        m_dgvGridView["dtDateTime", nRow].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nHighPrice") && m_dgvGridView.Columns.Contains("nHighPrice"))
                                    {
                                        m_dgvGridView["nHighPrice", nRow].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLowPrice") && m_dgvGridView.Columns.Contains("nLowPrice"))
                                    {
                                        m_dgvGridView["nLowPrice", nRow].Style.ForeColor = m_UpTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume") && m_dgvGridView.Columns.Contains("Volume"))
                                    {
                                        m_dgvGridView["Volume", nRow].Style.ForeColor = m_UpTickColor;
                                    }
                                }
                                else if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, nRow].Value.ToString() == "S")
                                {
                                    // Mirrors the "B" branch cell for cell with m_DownTickColor;
                                    // for example, a row reading "S" turns sSymbol,
                                    // nLastTradedPrice and Volume to the down-tick color, and any
                                    // other value leaves the row untouched.
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE) && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, nRow].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol") && m_dgvGridView.Columns.Contains("sSymbol"))
                                    {
                                        m_dgvGridView["sSymbol", nRow].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR) && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                    {
                                        // The indicator cell is recolored too, so the B or S text
                                        // shows in the same color as the rest of the row.
                                        m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, nRow].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLastTradedPrice") && m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                    {
                                        m_dgvGridView["nLastTradedPrice", nRow].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("%Change") && m_dgvGridView.Columns.Contains("%Change"))
                                    {
                                        m_dgvGridView["%Change", nRow].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME) && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, nRow].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE) && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, nRow].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nAverage") && m_dgvGridView.Columns.Contains("nAverage"))
                                    {
                                        m_dgvGridView["nAverage", nRow].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Key") && m_dgvGridView.Columns.Contains("Key"))
                                    {
                                        m_dgvGridView["Key", nRow].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("SymbolForChart") && m_dgvGridView.Columns.Contains("SymbolForChart"))
                                    {
                                        m_dgvGridView["SymbolForChart", nRow].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("SeriesForChart") && m_dgvGridView.Columns.Contains("SeriesForChart"))
                                    {
                                        m_dgvGridView["SeriesForChart", nRow].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime") && m_dgvGridView.Columns.Contains("dtDateTime"))
                                    {
                                        m_dgvGridView["dtDateTime", nRow].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nHighPrice") && m_dgvGridView.Columns.Contains("nHighPrice"))
                                    {
                                        m_dgvGridView["nHighPrice", nRow].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLowPrice") && m_dgvGridView.Columns.Contains("nLowPrice"))
                                    {
                                        m_dgvGridView["nLowPrice", nRow].Style.ForeColor = m_DownTickColor;
                                    }
                                    if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume") && m_dgvGridView.Columns.Contains("Volume"))
                                    {
                                        m_dgvGridView["Volume", nRow].Style.ForeColor = m_DownTickColor;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Unlike the checked branch, the reset also needs rows in the first table, so
                    // with an empty table the grid keeps any buy/sell colors set earlier.
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Cell styles persist until they are overwritten, so turning the option
                        // off only removes the side colors because this loop rewrites each of the
                        // fourteen columns to m_RowForeColor.
                        for (int nRow = 0; m_dgvGridView.Rows.Count > nRow; ++nRow)
                        {
                            // The reset ignores the buy/sell value, so rows with "B", "S" or any
                            // other indicator all get the same plain color.
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE) && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                            {
                                m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, nRow].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("sSymbol") && m_dgvGridView.Columns.Contains("sSymbol"))
                            {
                                m_dgvGridView["sSymbol", nRow].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR) && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                            {
                                m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, nRow].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLastTradedPrice") && m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                            {
                                m_dgvGridView["nLastTradedPrice", nRow].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("%Change") && m_dgvGridView.Columns.Contains("%Change"))
                            {
                                m_dgvGridView["%Change", nRow].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME) && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                            {
                                m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, nRow].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE) && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                            {
                                m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, nRow].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nAverage") && m_dgvGridView.Columns.Contains("nAverage"))
                            {
                                m_dgvGridView["nAverage", nRow].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Key") && m_dgvGridView.Columns.Contains("Key"))
                            {
                                m_dgvGridView["Key", nRow].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("SymbolForChart") && m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                m_dgvGridView["SymbolForChart", nRow].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("SeriesForChart") && m_dgvGridView.Columns.Contains("SeriesForChart"))
                            {
                                m_dgvGridView["SeriesForChart", nRow].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("dtDateTime") && m_dgvGridView.Columns.Contains("dtDateTime"))
                            {
                                m_dgvGridView["dtDateTime", nRow].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nHighPrice") && m_dgvGridView.Columns.Contains("nHighPrice"))
                            {
                                m_dgvGridView["nHighPrice", nRow].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("nLowPrice") && m_dgvGridView.Columns.Contains("nLowPrice"))
                            {
                                m_dgvGridView["nLowPrice", nRow].Style.ForeColor = m_RowForeColor;
                            }
                            if (m_dgvGridView.Rows.Count > 0 && m_dgvGridView.Columns.Contains("Volume") && m_dgvGridView.Columns.Contains("Volume"))
                            {
                                // Volume is the last of the fourteen columns; every branch ends
                                // with it, so all three lists cover the same cells.
                                m_dgvGridView["Volume", nRow].Style.ForeColor = m_RowForeColor;
                            }
                        }
                    }
                }
            }
            catch (Exception f_exceptionOBJ)
            {
                // The message box shows the exception's full ToString text after a fixed prefix,
                // and it blocks the UI thread until it is dismissed.
                MessageBox.Show("show error" + f_exceptionOBJ);
            }
        }

        /// <summary>
        /// This method is used to call set grid color method when the form becomes visible.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void CFrmIntradayBlockDeals_VisibleChanged(object sender, EventArgs e)
        {
            // Errors here go to CErrorLog rather than to a message box, so a failure while the
            // form is being shown does not interrupt the user.
            try
            {
                // The cast assumes the sender is this form type; a different sender type throws
                // InvalidCastException, and the catch below logs it.
                if (((CFrmIntradayBlockDeals)sender).Visible)
                {
                    // The colors are reapplied only when the form becomes visible; hiding it
                    // raises the same event but changes no colors.
                    SetGridColor();
                }
            }
            catch (Exception f_exception)
            {
                // The class and method names go in as fixed strings, with the exception message
                // and the SystemError flag 3 cast to Int16, so log entries from this handler can
                // be traced to it.
                CErrorLog.WriteLog("CFrmIntradayBlockDeals", " CFrmIntradayBlockDeals_VisibleChanged()", f_exception.Message, (Int16)enumERROR_TYPES.SystemError);
            }
        }

        #endregion
    }
}
