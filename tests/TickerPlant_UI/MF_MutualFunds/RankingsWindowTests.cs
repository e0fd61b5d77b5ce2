using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using TorveZo;
using Xunit;
using static Tests.SolveLia.MutualFunds.MutualFundTestData;

namespace Tests.SolveLia.MutualFunds
{
    // The rankings windows (046: MF > Gainers, MF > Laggards) take one path: each asks the data web service for the
    // schemes that rose (1042=1) or fell (1042=2) most over the chosen period, for all scheme types and categories or
    // the ones picked, and shows them with their NAV date and the time of the data in the title.
    public class RankingsWindowTests
    {
        [Theory]
        [InlineData(false, WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_TOPGAINERS, 1, "Gainers")]
        [InlineData(true, WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_LAGGARDS, 2, "Laggards")]
        public void AsksForThePeriodAndCategoryChosenAndShowsTheSchemesWithTheirDate(bool f_bLaggards, WebServiceConstant.MsgCode f_eCode, int f_nOperation, string f_strTitle)
        {
            StoreMasters();
            // As 046's menu handler: the window, the main program's web service answering its requests, Show.
            using (frmUIBase objForm = f_bLaggards ? (frmUIBase)new CFrmMutualFundRankingsLaggards() : new CFrmMutualFundRankingsTopGainers())
            {
                List<Request> objRequests = Serve(objForm, r => Rankings("2026-12-11 15:30:00",
                    new[] { "Alpha Equity Fund - Growth", "-12.40", "2026-12-05" },
                    new[] { "Beta Debt Fund - Growth", "-3.15", "2026-12-04" }));
                objForm.Show();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.DataSource != null);
                // The reply is laid out under the window's built-in columns.

                // The first request: the window's code on the mutual fund segment, all types and categories, the
                // first period (one week, 2) and 15 records.
                Assert.Equal((short)f_eCode, objRequests[0].MsgCode);
                Assert.Equal(28, objRequests[0].SegmentId);
                Assert.StartsWith("|1042=" + f_nOperation + "|1003=15|1012=2|", objRequests[0].Filter);
                Assert.DoesNotContain("1036=", objRequests[0].Filter);
                Assert.Equal("Alpha Equity Fund - Growth", Convert.ToString(dgvGrid.Rows[0].Cells["SchemeName"].Value));
                Assert.Equal("-3.15", Convert.ToString(dgvGrid.Rows[1].Cells["nReturn"].Value));
                // The NAV date is shown as dd-MMM-yyyy; the title carries the data's time (no offset: IST).
                Assert.Equal("05-Dec-2026", Convert.ToString(dgvGrid.Rows[0].Cells["nLastTradedDT"].Value));
                Assert.Equal("Mutual Funds - Rankings - " + f_strTitle + "   LUT : 11-December-2026 15:30 IST", Convert.ToString(objForm.Tag));

                // Zero records is a mistake the window mends (back to 15); the category picked is sent by its code.
                FormFields.Get<TextBox>(objForm, "m_TPTextBoxNoOfRecords").Text = "0";
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxSchemeCategory").SelectedItem = "Debt";
                PumpUntil(() => objRequests.Count >= 2);
                Assert.StartsWith("|1042=" + f_nOperation + "|1003=15|1012=2|1036=20|", objRequests[objRequests.Count - 1].Filter);
                Assert.Equal("15", FormFields.Get<TextBox>(objForm, "m_TPTextBoxNoOfRecords").Text);
            }
        }
    }
}
