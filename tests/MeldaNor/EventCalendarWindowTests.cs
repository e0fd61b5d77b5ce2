/*
 * Drives the economic calendar window through its two events and checks what it asks for and what
 * it shows. The time-stamp event fixes the window's "today". The web service event records every
 * request and answers it by message code with a canned masters, events or details data set. The
 * checks run in order over state they share: the request list grows with each step, so later
 * counts rely on earlier ones, and the handler reads bDisclaimer at each call, so flipping it
 * changes only the replies that follow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using Tests.SolveLia;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;
using static Tests.MeldaNor.EconDataTestData;

namespace Tests.MeldaNor
{
    // The economic calendar (046: EconData > Econ Calendar, CFrmEventCalendar(1)): for a user with economic data rights
    // it asks for its masters (countries, periods), then for the events of the next three months of every country,
    // and lists them; a double-click on an event asks for its details and shows them in the details window
    // (CFrmEventCalendarDetails); a from date after the to date is refused.
    public class EventCalendarWindowTests
    {
        /// <summary>
        /// The three empty tables fill positions 1 to 3, so Periods lands at index 4 and only
        /// positions 0 and 4 carry data.
        /// </summary>
        private static DataSet Masters()
        {
            DataSet objDataSet = new DataSet();
            DataTable objCountries = objDataSet.Tables.Add("Countries");
            objCountries.Columns.Add("nEventCountryCode", typeof(int));
            objCountries.Columns.Add("sEventCountryName");
            objCountries.Rows.Add(1, "India");
            objCountries.Rows.Add(2, "United States");
            for (int i = 1; i < 4; i++)
                objDataSet.Tables.Add("Unused" + i);
            DataTable objPeriods = objDataSet.Tables.Add("Periods");
            objPeriods.Columns.Add("nEventFrequencyId", typeof(int));
            objPeriods.Columns.Add("sEventFrequencyDesc");
            objPeriods.Rows.Add(1, "Monthly");
            objPeriods.Rows.Add(2, "Quarterly");
            return objDataSet;
        }

        /// <summary>
        /// The first event has flag 1 and the second flag 0; the test later expects a double-click
        /// on the first to ask for details and one on the second to ask for nothing.
        /// </summary>
        private static DataSet Events()
        {
            DataSet objDataSet = new DataSet();
            DataTable objEvents = objDataSet.Tables.Add("Events");
            objEvents.Columns.Add("nSerialNo", typeof(int));
            objEvents.Columns.Add("nEventStartDate");
            objEvents.Columns.Add("Location");
            objEvents.Columns.Add("sDescription");
            objEvents.Columns.Add("nPeriodMths");
            objEvents.Columns.Add("nEventFlag", typeof(int));
            objEvents.Rows.Add(11, "2026-12-14 10:00", "India", "WPI Inflation", "Monthly", 1);
            objEvents.Rows.Add(12, "2026-12-16 19:00", "United States", "Fed Rate Decision", "Monthly", 0);
            return objDataSet;
        }

        /// <summary>
        /// With f_bDisclaimer false, the Disclaimer table still exists with its column but holds no
        /// row. Of Detail's seven columns, six come back as rows of the details grid in the
        /// expected list; sUnused does not.
        /// </summary>
        private static DataSet Details(bool f_bDisclaimer)
        {
            DataSet objDataSet = new DataSet();
            DataTable objDetail = objDataSet.Tables.Add("Detail");
            foreach (string strColumn in new[] { "dtDate", "sSource", "sWebAddress", "sAuthor", "sDetails", "sUnused", "sHeader" })
                objDetail.Columns.Add(strColumn);
            objDetail.Rows.Add("14-Dec-2026 12:00", "Ministry of Commerce", "eaindustry.nic.in", "Office of the Economic Adviser", "WPI for November", "", "Wholesale Price Index");
            DataTable objDisclaimer = objDataSet.Tables.Add("Disclaimer");
            objDisclaimer.Columns.Add("sDisclaimerInfo");
            if (f_bDisclaimer)
                objDisclaimer.Rows.Add("Times are indicative.");
            return objDataSet;
        }

        [Fact]
        public void AsksForTheMastersAndEventsListsThemAndShowsAnEventsDetails()
        {
            SetDefaultVisualSettings();
            // The exchange list is static and shared, so it is cleared before the single economic
            // data exchange is set.
            CUIFunctions.m_objExchangeList.Clear();
            CUIFunctions.m_objExchangeList["38"] = "ECOIND";   // the user's exchanges after log-on: economic data
            CUIFunctions.m_objUserPrivilegesHash = new System.Collections.Hashtable();   // and no export privilege
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            List<string> objDetailCells = new List<string>();
            // The handler below captures this local and reads it on every details request, so
            // assigning it later changes the next reply.
            bool bDisclaimer = true;
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (global::MeldaNor.CFrmEventCalendar objForm = new global::MeldaNor.CFrmEventCalendar(1))
            {
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTimeStamp) { f_nTimeStamp = 1481673600; };  // 14 Dec 2026, seconds from 1 Jan 1980
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                    {
                        objRequests.Add(f_stRequest);
                    }
                    // Any code that is neither masters nor events is answered as a details
                    // request, so objRequests[2] is taken to be the details request.
                    if (f_stRequest.l_nMsgCode == (short)WebServiceConstant.MsgCode.TERMINAL_EVENT_CALANDER_MASTERS)
                        f_objDataSet = Masters();
                    else if (f_stRequest.l_nMsgCode == (short)WebServiceConstant.MsgCode.TERMINAL_EVENT_CALANDER)
                        f_objDataSet = Events();
                    else
                        f_objDataSet = Details(bDisclaimer);
                };
                objForm.Show();
                global::FennoRel.TickerPlantPagingDataGridView objPaging = FormFields.Get<global::FennoRel.TickerPlantPagingDataGridView>(objForm, "m_dgvGridView");
                // The grid is empty until its data source is set, so the wait covers both the
                // second request and the binding.
                PumpUntil(() => objRequests.Count >= 2 && objPaging.TPDataSource != null);

                // The masters of the economic calendar (1134=1), then its events: every country (1135=-1), from today
                // to three months on, in IST (1183=2).
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_EVENT_CALANDER_MASTERS, objRequests[0].l_nMsgCode);
                // Filter criteria are ASCII "|key=value|" pairs; the masters request carries only
                // key 1134.
                Assert.Equal("|1134=1|", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_EVENT_CALANDER, objRequests[1].l_nMsgCode);
                // The to date falls one day past the same day three calendar months after the from
                // date.
                Assert.Equal("|1134=1|1129=-1|1131=-1|1135=-1|1136=-1|1137=-1|1103=-1|1127=14DEC2026|1128=15MAR2027|1183=2|",
                    Encoding.ASCII.GetString(objRequests[1].l_btFilterCriteria));

                // The events listed under the window's columns.
                DataGridView dgvGrid = objPaging.m_dgvGridView;
                // The paging control wraps an inner grid, and the rows are read from that inner
                // grid.
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("WPI Inflation", Cell(dgvGrid, 0, "sDescription"));
                Assert.Equal("United States", Cell(dgvGrid, 1, "Location"));

                // A double-click on an event with details asks for them by its number and shows them, with the disclaimer.
                List<string> objShown = new List<string>();
                List<bool> objExportEnabled = new List<bool>();
                // The assertions follow the double-click call directly, so the ticks must run
                // inside that call's own message loop, which keeps pumping while the details
                // window is open.
                Timer objCatcher = new Timer { Interval = 50 };
                objCatcher.Tick += delegate
                {
                    foreach (Form objOpen in Application.OpenForms)
                    {
                        // The Visible test skips a details form that exists but is not yet on
                        // screen.
                        if (objOpen is global::TickerPlant_UI.CFrmEventCalendarDetails && objOpen.Visible)
                        {
                            DataGridView dgvDetails = FormFields.Get<DataGridView>(objOpen, "m_dgvGridView");
                            foreach (DataGridViewRow objRow in dgvDetails.Rows)
                                objShown.Add(objRow.Cells["Detail"].Value + ": " + objRow.Cells["Info"].Value);
                            objShown.Add(FormFields.Get<RichTextBox>(objOpen, "m_RichTextBoxFootNotes").Text);
                            // The Export Excel item is read while the menu is open, and the menu
                            // is closed before the form.
                            objOpen.ContextMenuStrip.Show(objOpen, new System.Drawing.Point(10, 10));
                            objExportEnabled.Add(FormFields.Get<ToolStripMenuItem>(objOpen, "m_ToolStripMenuItemExportExcel").Enabled);
                            objOpen.ContextMenuStrip.Close();
                            // Closing the details window lets the double-click call return. The
                            // break ends the loop, since closing changes OpenForms while it is
                            // being enumerated.
                            objOpen.Close();
                            break;
                        }
                    }
                };
                objCatcher.Start();
                // The private handler is invoked by name with the sDescription column of row 0, as
                // a real double-click would raise it.
                FormFields.Call(objForm, "m_dgvGridView_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(dgvGrid.Columns["sDescription"].Index, 0));
                objCatcher.Stop();
                // The details request carries only the event's nSerialNo, 11, under key 1129.
                Assert.Equal("|1129=11|", Encoding.ASCII.GetString(objRequests[2].l_btFilterCriteria));
                Assert.Equal(new[] { "Header: Wholesale Price Index", "Details: WPI for November", "Source: Ministry of Commerce",
                    "Web address (source): eaindustry.nic.in", "Author: Office of the Economic Adviser", "Date and Time: 14-Dec-2026 12:00",
                    "Times are indicative." }, objShown.ToArray());
                // Its menu, opened outside the grid by a user without the export privilege, offers no Export Excel.
                Assert.Equal(new[] { false }, objExportEnabled.ToArray());

                // An event without details (its flag 0) asks for nothing.
                FormFields.Call(objForm, "m_dgvGridView_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(dgvGrid.Columns["sDescription"].Index, 1));
                // The count stays at 3 because row 1's flag is 0.
                Assert.Equal(3, objRequests.Count);

                // A from date after the to date is refused with a message, nothing asked for.
                FormFields.Get<TextBox>(objForm, "m_TPTextBoxFromDate").Text = "01MAR2027";
                FormFields.Get<TextBox>(objForm, "m_TPTextBoxToDate").Text = "01FEB2027";
                FormFields.Get<Button>(objForm, "m_BtnApply").PerformClick();
                // MessageBoxCatcher records the message box's text instead of blocking, and the
                // loop pumps until that text is in.
                PumpUntil(() => objBoxes.Texts.Count >= 1);
                Assert.Equal(new[] { "From date cannot be greater than To date" }, objBoxes.Texts.ToArray());
                Assert.Equal(3, objRequests.Count);

                // Details whose disclaimer table holds no row are still shown.
                bDisclaimer = false;
                objShown.Clear();
                objCatcher.Start();
                FormFields.Call(objForm, "m_dgvGridView_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(dgvGrid.Columns["sDescription"].Index, 0));
                objCatcher.Stop();
                // Only a detail row is checked, since the footnote line depends on the empty
                // disclaimer table.
                Assert.Contains("Details: WPI for November", objShown);
            }
        }
    }
}
