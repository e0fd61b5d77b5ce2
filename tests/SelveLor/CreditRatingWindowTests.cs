/*
 * Drives the credit rating window with a handler that logs each request as code and filter, and
 * answers every request with the same multi-table reply. A clock event pins the window's current
 * time to a fixed day. The test checks the opening request, the grid, the page counter, the date
 * boxes and the agency list. It then calls the private Apply handler three times: once with dates
 * too far apart, which shows a message and asks nothing; once with a valid range; and once after
 * one action is unticked. The filter has numbered fields 1 to 13, and -1 stands for every item of
 * a list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Tests.SolveLia;
using TickerPlant_UI;
using Xunit;
using static Tests.SelveLor.CorpInfoTestData;

namespace Tests.SelveLor
{
    // The credit rating window (046: Corp. Info > Credit Rating): on opening it asks the data web service for the latest
    // ratings with every filter open ("|1=0|...|13=1|", page 1), shows them with the page counter, fills its date boxes and its
    // agency, rating, outlook, action, instrument and sector lists from the reply; Apply asks for the dates typed (at
    // most three months apart), every item of each list checked ("-1").
    public class CreditRatingWindowTests
    {
        /// <summary>
        /// One reply serves every request, so each Apply fills the grid again with the same two
        /// rows; the first two tables are the ratings and the paging, and the rest fill the filter
        /// lists.
        /// </summary>
        private static DataSet Reply()
        {
            DataSet objDataSet = new DataSet();
            Table(objDataSet, "Ratings", new[] { "sCompanyName", "sAgencyName", "sRatingCode", "nAmount:double" },
                new object[] { "Tata Steel Ltd", "CRISIL", "AA+", 2500.0 }, new object[] { "Zee Entertainment", "ICRA", "A1+", 0.0 });
            // One page holding rows 1 to 2 of 2 gives the counter "1 To 2 Of 2"; the start and max
            // dates fill the from and to boxes.
            Table(objDataSet, "Pages", new[] { "nTotalPageCount:int", "nCurrentPageStartNumber:int", "nCurrentPageLastNumber:int", "nTotalRowCount:int", "sStartDate", "sMaxDate" },
                new object[] { 1, 1, 2, 2, "05-Sep-2025", "05-Dec-2025" });
            // There are two agencies here, yet the assertion below expects three checked entries
            // in the agency box.
            Table(objDataSet, "Agencies", new[] { "nAgencyCode:int", "sAgencyName" }, new object[] { 1, "CRISIL" }, new object[] { 2, "ICRA" });
            Table(objDataSet, "RatingMaster", new[] { "nAgencyCode:int", "nRatingId:int", "sRatingCode" }, new object[] { 1, 11, "AA+" }, new object[] { 2, 21, "A1+" });
            Table(objDataSet, "Outlooks", new[] { "nOutLookCode:int", "sOutLookName" }, new object[] { 1, "Stable" });
            // The second action's name contains an ampersand; its code, 2, is what the last
            // request must carry in field 10.
            Table(objDataSet, "Actions", new[] { "nActionCode:int", "sActionName" }, new object[] { 1, "Reaffirmed" }, new object[] { 2, "Upgrade & Outlook" });
            Table(objDataSet, "Instruments", new[] { "nInstrumentId:int", "sInstrumentName" }, new object[] { 1, "Long Term Loan" });
            Table(objDataSet, "Sectors", new[] { "nSecName" }, new object[] { "Steel" });
            return objDataSet;
        }

        [Fact]
        public void ShowsTheLatestRatingsAndAsksForTheDatesTypedAtMostThreeMonthsApart()
        {
            List<string> objRequests = new List<string>();
            WindowDriver.SetVisualDefaults();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (global::SelveLor.CFrmCreditRating objForm = new global::SelveLor.CFrmCreditRating())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest.l_nMsgCode + ":" + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply();
                };
                // The main program's clock: 05-Dec-2025 (seconds from 1980).
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTimeStamp) { f_nTimeStamp = (int)(new DateTime(2025, 12, 5) - new DateTime(1980, 1, 1)).TotalSeconds; };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                TextBox txtFrom = FormFields.Get<TextBox>(objForm, "m_TPTextBoxFromDate");
                TextBox txtTo = FormFields.Get<TextBox>(objForm, "m_TPTextBoxToDate");
                // The window is taken as done with the reply once both rows are in the grid and
                // the to box holds a date.
                PumpUntil(() => dgvGrid.Rows.Count == 2 && txtTo.Text != "");

                // The cast to short makes the prefix print the code's number, not the enum's name.
                string strCode = (short)WebServiceConstant.MsgCode.TERMINAL_CREDIT_RATING + ":";
                // On opening, field 1 is 0, fields 2 to 12 are -1 and field 13, the page, is 1.
                Assert.Equal(strCode + "|1=0|2=-1|3=-1|4=-1|5=-1|6=-1|7=-1|8=-1|9=-1|10=-1|11=-1|12=-1|13=1|", objRequests[0]);
                Assert.Equal("Tata Steel Ltd", Cell(dgvGrid, 0, "sCompanyName"));
                Assert.Equal("A1+", Cell(dgvGrid, 1, "sRatingCode"));
                Assert.Equal("1 To 2 Of 2", FormFields.Get<TextBox>(objForm, "m_TxtBoxCounter").Text);
                Assert.Equal(new[] { "05-Sep-2025", "05-Dec-2025" }, new[] { txtFrom.Text, txtTo.Text });
                Assert.Equal(3, FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPComboBoxAgency").CheckedItems.Count);

                // Dates more than three months apart: the window says so and asks nothing.
                txtFrom.Text = "01-Jan-2025";
                // The private click handler is invoked directly, with a null sender and empty
                // event args.
                FormFields.Call(objForm, "m_btnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objBoxes.Texts.Count > 0);
                Assert.Equal("Date range should not exceed 3 months", objBoxes.Texts[0]);
                // Only the opening request is logged, so a range that is too wide sends nothing.
                Assert.Single(objRequests);

                // With the from date moved within three months of the to date, Apply goes through.
                txtFrom.Text = "01-Nov-2025";
                FormFields.Call(objForm, "m_btnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objRequests.Count == 2);
                // After Apply, field 1 becomes 1, fields 3 and 4 carry the typed from and to
                // dates, and the rest stay -1.
                Assert.Equal(strCode + "|1=1|2=-1|3=01-Nov-2025|4=05-Dec-2025|5=-1|6=-1|7=-1|8=-1|9=-1|10=-1|11=-1|12=-1|13=1|", objRequests[1]);

                // Only the action with an ampersand left checked, as the user unticks the other: asked for by its code.
                CheckedListBox lstActions = FormFields.Get<CheckedListBox>(FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPComboBoxAction"), "m_objCheckedListBox");
                lstActions.SelectedIndex = 1;
                // Unticking index 1 leaves the ampersand action as the only action checked, so the
                // request names its code instead of -1.
                lstActions.SetItemChecked(1, false);
                FormFields.Call(objForm, "m_btnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objRequests.Count == 3);
                // Only field 10 differs from the previous request, so the name's ampersand does
                // not stop its code from being sent.
                Assert.Equal(strCode + "|1=1|2=-1|3=01-Nov-2025|4=05-Dec-2025|5=-1|6=-1|7=-1|8=-1|9=-1|10=2|11=-1|12=-1|13=1|", objRequests[2]);
            }
        }
    }
}
