/*
 * Opens the alert history window with a log-on response and a table of raised alerts, then checks
 * which alerts reach its grid and how its exchange box filters them. The log-on response allows
 * two exchanges. The box lists All, then BSE before NSE, even though NSE comes first in the
 * response. Only alerts matched today are shown, and they appear in matched-time order. The alerts
 * are keys of a Hashtable, and a Hashtable's order of enumeration is not defined. Choosing BSE in
 * the box narrows the grid to that exchange's single hit, without any message pumping in between.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.Alerts
{
    // The alert history (046: Tools > Alerts > Alert History): today's raised alerts, for all the user's exchanges or
    // the one chosen in its exchange box (the exchanges the log-on response allows).
    public class AlertHistoryWindowTests
    {
        /// <summary>
        /// Builds one history entry and formats its matched time as yyyy-MM-dd HH:mm:ss. Criteria,
        /// message, placed time and the continuous flag are fixed, so entries differ only in
        /// exchange, symbol, matched time and matched value.
        /// </summary>
        private static CAlertHistoryInfo Hit(string f_strExchange, string f_strSymbol, DateTime f_dtMatched, string f_strValue)
        {
            CAlertHistoryInfo objHit = new CAlertHistoryInfo();
            objHit.m_strExchange = f_strExchange;
            objHit.m_strSymbolInfo = f_strSymbol;
            objHit.m_objMatchedTime = f_dtMatched.ToString("yyyy-MM-dd HH:mm:ss");
            objHit.m_strMatchedValue = f_strValue;
            objHit.m_strCriteria = "LTP >= 1500";
            objHit.m_strMessage = f_strSymbol + " up";
            objHit.m_strPlacedTime = "09:15:00";
            objHit.m_strIsContinous = "No";
            return objHit;
        }

        [Fact]
        public void ShowsTodaysHitsForAllOrTheChosenExchange()
        {
            // The log-on response allows NSE equity (4|1) and BSE equity (3|1).
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            // The array has 500 slots, but only the first two are filled, and nNoOfRecord is set
            // to 2 to match.
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[0] = new tagInfoFeedSegmentAllowed { SegmentId = 4, InstrumentType = 1 };
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[1] = new tagInfoFeedSegmentAllowed { SegmentId = 3, InstrumentType = 1 };
            stLogOn.UserPrivilegesResponseInfo.nNoOfRecord = 2;

            // DateTime.Today is midnight, so AddHours(10) gives 10:00 today and the WIPRO entry
            // lands at 10:00 yesterday.
            DateTime dtToday = DateTime.Today;
            // The entries are stored as keys with null values.
            Hashtable objHistory = new Hashtable();
            objHistory[Hit("NSE", "INFY", dtToday.AddHours(10), "1501.50")] = null;
            objHistory[Hit("BSE", "TCS", dtToday.AddHours(11), "3311.00")] = null;
            // Yesterday's hit is not shown.
            objHistory[Hit("NSE", "WIPRO", dtToday.AddDays(-1).AddHours(10), "455.00")] = null;

            using (CFrmAlertHistory objForm = new CFrmAlertHistory(stLogOn, objHistory))
            {
                objForm.Show();
                // Pumps pending window messages so the shown form has run its loading before the
                // grid and box are read.
                Application.DoEvents();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_DataGridViewAlert");
                ComboBox cboExchange = FormFields.Get<ComboBox>(objForm, "m_ComboBoxExchange");

                // All comes first, then BSE (segment 3) ahead of NSE (segment 4), even though the
                // response lists NSE first.
                Assert.Equal(new[] { "All", "BSE", "NSE" }, new[] { (string)cboExchange.Items[0], (string)cboExchange.Items[1], (string)cboExchange.Items[2] });
                Assert.Equal(2, dgvGrid.Rows.Count);
                // In the order they were hit.
                Assert.Equal("INFY", Convert.ToString(dgvGrid.Rows[0].Cells["Symbol"].Value));
                Assert.Equal("TCS", Convert.ToString(dgvGrid.Rows[1].Cells["Symbol"].Value));

                // The grid is checked straight after this assignment, so the selection change
                // refills it synchronously.
                cboExchange.SelectedItem = "BSE";
                Assert.Equal(1, dgvGrid.Rows.Count);
                Assert.Equal("TCS", Convert.ToString(dgvGrid.Rows[0].Cells["Symbol"].Value));
                // Column index 4 holds the matched value, which is 3311.00 for TCS.
                Assert.Equal("3311.00", Convert.ToString(dgvGrid.Rows[0].Cells[4].Value));
            }
        }
    }
}
