/*
 * Declares delegate signatures and a filter enum for the bulk-deal form, and colours the form's
 * grid rows by buy or sell side. When the form becomes visible, the visibility handler reapplies
 * the grid colour through SetGridColor. ColorText reads the buy/sell indicator cell of each row
 * and sets the cell fore colour to m_UpTickColor for "B" or m_DownTickColor for "S". The
 * m_chkSetForeColor checkbox picks the scope. When checked, every row and many columns are
 * recoloured; when unchecked, only the first row's indicator and last-traded-price cells change.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ZedGraph;						// graph for charts
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using Excel = Microsoft.Office.Interop.Excel;
using System.Collections.Concurrent;
using FennoRel;

namespace TickerPlant_UI 
{
    public partial class CFrmOnlineBulkDeal : frmUIBase
    {
        /// <summary>
        /// Signature for a callback that takes a symbol, segment id and expiry date and returns an
        /// int.
        /// </summary>
        public delegate int GetDelEventExpiryListForNearNextFar(string f_strSymbol, int f_nSegmentId, int f_nExpiryDate);
        /// <summary>
        /// Signature for a callback that receives only a segment id.
        /// </summary>
        public delegate void SendEventBCastRequest(int f_nSegmentId);
        /// <summary>
        /// Signature for a callback that receives a segment id, an instrument type and an event id.
        /// </summary>
        public delegate void SendEventDelBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nEventID);

        /// <summary>
        /// Handles the form's VisibleChanged event, which fires both when the form is shown and
        /// when it is hidden.
        /// </summary>
        void CFrmOnlineBulkDeal_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Recolours only on the transition to visible, so hiding the form does no grid
                // work.
                if (this.Visible == true)
                {
                    SetGridColor();
                }
            }
            catch (Exception ex)
            {
                // Any exception from SetGridColor is written to the error log and not rethrown, so
                // a colouring failure does not break showing the form.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOnlineBulkDeal", " CFrmOnlineBulkDeal_VisibleChanged()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Applies buy/sell text colours to m_dgvGridView cells, taking each row's side from the
        /// value in the TERMINAL_COLUMN_BUY_SELL_INDICATOR column. Each target column is checked
        /// with Columns.Contains before it is written, so absent columns are skipped. The checkbox
        /// state decides whether all rows or only row 0 are touched.
        /// </summary>
        private void ColorText()
        {
            // Does nothing while the backing data set has no tables, even if the grid itself has
            // rows.
            if (m_objDataSet.Tables.Count > 0)
            {
                // When checked, the full-row branch runs. For example, a row whose indicator is
                // "B" gets m_UpTickColor on each listed column the grid contains, such as sSymbol,
                // nLastTradedPrice, %Change and Volume.
                if (m_chkSetForeColor.Checked == true)
                {
                    // Walks every grid row by index; with zero rows the loop body never runs.
                    for (int nRow = 0; m_dgvGridView.Rows.Count > nRow; nRow++)
                    {
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            // The indicator cell value is compared as text against "B". Any other
                            // value falls through to the "S" test below.
                            if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, nRow].Value.ToString() == "B")
                            {
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                    m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, nRow].Style.ForeColor = m_UpTickColor;
                                if (m_dgvGridView.Columns.Contains("sSymbol"))
                                    m_dgvGridView["sSymbol", nRow].Style.ForeColor = m_UpTickColor;
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                                    m_dgvGridView[TERMINAL_COLUMN_SSYMBOL_INFO, nRow].Style.ForeColor = m_UpTickColor;
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                    m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, nRow].Style.ForeColor = m_UpTickColor;
                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                    m_dgvGridView["nLastTradedPrice", nRow].Style.ForeColor = m_UpTickColor;
                                if (m_dgvGridView.Columns.Contains("%Change"))
                                    m_dgvGridView["%Change", nRow].Style.ForeColor = m_UpTickColor;
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                    m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, nRow].Style.ForeColor = m_UpTickColor;
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                    m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, nRow].Style.ForeColor = m_UpTickColor;
                                if (m_dgvGridView.Columns.Contains("nAverage"))
                                    m_dgvGridView["nAverage", nRow].Style.ForeColor = m_UpTickColor;
                                if (m_dgvGridView.Columns.Contains("nContractsTraded"))
                                    m_dgvGridView["nContractsTraded", nRow].Style.ForeColor = m_UpTickColor;
                                if (m_dgvGridView.Columns.Contains("Key"))
                                    m_dgvGridView["Key", nRow].Style.ForeColor = m_UpTickColor;
                                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                    m_dgvGridView["SymbolForChart", nRow].Style.ForeColor = m_UpTickColor;
                                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                    m_dgvGridView["SeriesForChart", nRow].Style.ForeColor = m_UpTickColor;
                                if (m_dgvGridView.Columns.Contains("dtDateTime"))
                                    m_dgvGridView["dtDateTime", nRow].Style.ForeColor = m_UpTickColor;
                                if (m_dgvGridView.Columns.Contains("nHighPrice"))
                                    m_dgvGridView["nHighPrice", nRow].Style.ForeColor = m_UpTickColor;
                                if (m_dgvGridView.Columns.Contains("nLowPrice"))
                                    m_dgvGridView["nLowPrice", nRow].Style.ForeColor = m_UpTickColor;
                                if (m_dgvGridView.Columns.Contains("Volume"))
                                    m_dgvGridView["Volume", nRow].Style.ForeColor = m_UpTickColor;
                            }
                            else if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, nRow].Value.ToString() == "S" && m_dgvGridView.Rows.Count > 0)
                            {
                                // The sell branch colours the same column list as the buy branch
                                // with m_DownTickColor. A row whose indicator is neither "B" nor
                                // "S" keeps whatever colour it already had.
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                                    m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE_SYMBOL, nRow].Style.ForeColor = m_DownTickColor;
                                if (m_dgvGridView.Columns.Contains("sSymbol"))
                                    m_dgvGridView["sSymbol", nRow].Style.ForeColor = m_DownTickColor;
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                                    m_dgvGridView[TERMINAL_COLUMN_SSYMBOL_INFO, nRow].Style.ForeColor = m_DownTickColor;
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                    m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, nRow].Style.ForeColor = m_DownTickColor;
                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                    m_dgvGridView["nLastTradedPrice", nRow].Style.ForeColor = m_DownTickColor;
                                if (m_dgvGridView.Columns.Contains("%Change"))
                                    m_dgvGridView["%Change", nRow].Style.ForeColor = m_DownTickColor;
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_VOLUME))
                                    m_dgvGridView[TERMINAL_COLUMN_NDIFF_VOLUME, nRow].Style.ForeColor = m_DownTickColor;
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                                    m_dgvGridView[TERMINAL_COLUMN_NTRADED_VALUE, nRow].Style.ForeColor = m_DownTickColor;
                                if (m_dgvGridView.Columns.Contains("nAverage"))
                                    m_dgvGridView["nAverage", nRow].Style.ForeColor = m_DownTickColor;
                                if (m_dgvGridView.Columns.Contains("nContractsTraded"))
                                    m_dgvGridView["nContractsTraded", nRow].Style.ForeColor = m_DownTickColor;
                                if (m_dgvGridView.Columns.Contains("Key"))
                                    m_dgvGridView["Key", nRow].Style.ForeColor = m_DownTickColor;
                                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                    m_dgvGridView["SymbolForChart", nRow].Style.ForeColor = m_DownTickColor;
                                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                    m_dgvGridView["SeriesForChart", nRow].Style.ForeColor = m_DownTickColor;
                                if (m_dgvGridView.Columns.Contains("dtDateTime"))
                                    m_dgvGridView["dtDateTime", nRow].Style.ForeColor = m_DownTickColor;
                                if (m_dgvGridView.Columns.Contains("nHighPrice"))
                                    m_dgvGridView["nHighPrice", nRow].Style.ForeColor = m_DownTickColor;
                                if (m_dgvGridView.Columns.Contains("nLowPrice"))
                                    m_dgvGridView["nLowPrice", nRow].Style.ForeColor = m_DownTickColor;
                                if (m_dgvGridView.Columns.Contains("Volume"))
                                    m_dgvGridView["Volume", nRow].Style.ForeColor = m_DownTickColor;
                            }
                        }
                    }
                }
                else
                {
                    // Unchecked mode touches only row 0 and only its indicator and
                    // nLastTradedPrice cells. Other rows, and other columns of row 0, keep their
                    // existing colours.
                    if (m_dgvGridView.Rows.Count > 0)
                    {
                        // Unlike the checked branch, this test has no "S" case. Any indicator
                        // other than "B", for example "X", is coloured with m_DownTickColor.
                        if (m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Value.ToString() == "B")
                        {
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_UpTickColor;
                            if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_UpTickColor;
                        }
                        else
                        {
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                                m_dgvGridView[TERMINAL_COLUMN_BUY_SELL_INDICATOR, 0].Style.ForeColor = m_DownTickColor;
                            if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                m_dgvGridView["nLastTradedPrice", 0].Style.ForeColor = m_DownTickColor;
                        }
                    }
                }

            }
        }




        /// <summary>
        /// Six named filter choices: three relative expiries (NEAR, NEXT, FAR) and three instrument
        /// kinds (FUTURE, OPTION, EQ), numbered 0 to 5 in declaration order.
        /// </summary>
        private enum Filter
        {
            NEAR,
            NEXT,
            FAR,
            FUTURE,
            OPTION,
            EQ
        };
        /// <summary>
        /// Callback signatures that pass a Windows Forms Form, one named for linking and one for
        /// unlinking.
        /// </summary>
        public delegate void m_DelLinked(System.Windows.Forms.Form m_objForm);
        public delegate void m_DelUnlinked(System.Windows.Forms.Form m_objForm);

        /// <summary>
        /// Signature that pairs a profile name with the bulk-deal form instance it applies to.
        /// </summary>
        public delegate void m_objApplyProfile(string f_strProfileName, CFrmOnlineBulkDeal f_objFrmOnlineBulkDeal);
        /// <summary>
        /// Event-style signature carrying a sender object, a profile name, a view type string and
        /// EventArgs.
        /// </summary>
        public delegate void m_objFilteredScripPortfolioProcess(object f_objOnlineBulkDeal, string f_strProfileName, string f_strViewType, EventArgs e);
    }
}
