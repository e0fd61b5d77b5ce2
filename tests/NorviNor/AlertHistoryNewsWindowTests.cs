/*
 * Drives the news alert history window. The test builds a log-on response that grants two segments
 * and a Hashtable of three alerts keyed by their keys, shows the window, and reads its grid. It
 * checks that only today's alerts are listed, earliest time first, and that choosing a source in
 * the combo box narrows the rows to that source. The expected text also shows that K2's curly
 * apostrophe appears as a plain one and that K1's trailing line break is gone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.NorviNor
{
    public class AlertHistoryNewsWindowTests
    {
        /// <summary>
        /// Every alert gets the filter "Banks". The day is written as dd-MMM-yyyy, so whether an
        /// alert is today's depends on the day passed here, not on the time string.
        /// </summary>
        private static CAlertHistoryForNews Alert(string f_strSource, DateTime f_dtDay, string f_strTime, string f_strHeadline, string f_strKey)
        {
            return new CAlertHistoryForNews { m_strExchange = f_strSource, m_strDate = f_dtDay.ToString("dd-MMM-yyyy"), m_strTime = f_strTime,
                m_strFilter = "Banks", m_strHeadLine = f_strHeadline, m_strKey = f_strKey };
        }

        [Fact]
        public void TodaysNewsAlertsAreListedByTimeAndBySource()
        {
            WindowDriver.SetVisualDefaults();
            // The log-on response with the Dow Jones and ticker wire news segments, and the news alerts 046 keeps (one of
            // yesterday, which the window leaves out).
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("NEWSUSER");
            // The array is sized 500, but only the first nNoOfRecord entries are filled. With 2,
            // segments 6 and 11 (instrument type 1) are the user's only grants.
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[0] = new tagInfoFeedSegmentAllowed { SegmentId = 6, InstrumentType = 1 };
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed[1] = new tagInfoFeedSegmentAllowed { SegmentId = 11, InstrumentType = 1 };
            stLogOn.UserPrivilegesResponseInfo.nNoOfRecord = 2;
            Hashtable objAlerts = new Hashtable();
            objAlerts["K1"] = Alert("DowJones", DateTime.Today, "11:05", "Bank stocks rally\r\n", "K1");
            objAlerts["K2"] = Alert("TickerNews", DateTime.Today, "09:40", "RBI\u2019s rate call due", "K2");
            objAlerts["K3"] = Alert("DowJones", DateTime.Today.AddDays(-1), "10:00", "Yesterday's bank news", "K3");

            global::NorviNor.CFrmAlertHistoryNews objWindow = new global::NorviNor.CFrmAlertHistoryNews(stLogOn, objAlerts);
            objWindow.Show();
            // Lets the shown window handle its pending load messages, so the grid is filled before
            // it is read.
            Application.DoEvents();
            try
            {
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_DataGridViewAlert");
                Assert.Equal(new[] { "TickerNews 09:40 RBI's rate call due K2", "DowJones 11:05 Bank stocks rally K1" }, Rows(objGrid));

                // Picking a source lists that source's alerts only.
                FormFields.Get<ComboBox>(objWindow, "m_ComboBoxExchange").SelectedItem = "DowJones";
                // Processes the selection change so the grid is re-filled before the second read.
                Application.DoEvents();
                Assert.Equal(new[] { "DowJones 11:05 Bank stocks rally K1" }, Rows(objGrid));
            }
            finally
            {
                objWindow.Close();
            }
        }

        // Source, time, headline and key of each row.
        private static List<string> Rows(DataGridView f_objGrid)
        {
            List<string> objRows = new List<string>();
            foreach (DataGridViewRow objRow in f_objGrid.Rows)
            {
                // Skips the grid's blank row for adding new entries. Cells 0, 2, 4 and 5 are
                // taken; cells 1 and 3 are left out of the compared text.
                if (!objRow.IsNewRow)
                    objRows.Add(objRow.Cells[0].Value + " " + objRow.Cells[2].Value + " " + objRow.Cells[4].Value + " " + objRow.Cells[5].Value);
            }
            return objRows;
        }
    }
}
