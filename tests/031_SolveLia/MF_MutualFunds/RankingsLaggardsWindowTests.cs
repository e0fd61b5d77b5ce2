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
    // The laggards window (046: MF > Laggards): it asks the data web service for the schemes that fell most over the
    // chosen period, for all scheme types and categories or the ones picked, and shows them with their NAV date.
    public class RankingsLaggardsWindowTests
    {
        [Fact]
        public void AsksForThePeriodAndCategoryChosenAndShowsTheSchemesWithTheirDate()
        {
            StoreMasters();
            using (CFrmMutualFundRankingsLaggards objForm = new CFrmMutualFundRankingsLaggards())
            {
                List<Request> objRequests = Serve(objForm, r => Rankings("2026-12-11 15:30:00",
                    new[] { "Alpha Equity Fund - Growth", "-12.40", "2026-12-05" },
                    new[] { "Beta Debt Fund - Growth", "-3.15", "2026-12-04" }));
                objForm.Show();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.Rows.Count == 2);

                // The first request: the laggards' code on the mutual fund segment, all types and categories,
                // the first period (one week, 2), 15 records and the time zone offset.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_LAGGARDS, objRequests[0].MsgCode);
                Assert.Equal((short)28, objRequests[0].SegmentId);
                Assert.Equal("|1042=2|1003=15|1012=2|1221=0|", objRequests[0].Filter);
                Assert.Equal("Alpha Equity Fund - Growth", Convert.ToString(dgvGrid.Rows[0].Cells["SchemeName"].Value));
                Assert.Equal("-3.15", Convert.ToString(dgvGrid.Rows[1].Cells["nReturn"].Value));
                // The NAV date is shown as dd-MMM-yyyy, the title carries the data's time.
                Assert.Equal("05-Dec-2026", Convert.ToString(dgvGrid.Rows[0].Cells["nLastTradedDT"].Value));
                Assert.Equal("Mutual Funds - Rankings - Laggards   LUT : 11-December-2026 15:30 IST", Convert.ToString(objForm.Tag));

                // Zero records is a mistake the window mends (back to 15); the category picked is sent by its code.
                FormFields.Get<TextBox>(objForm, "m_TPTextBoxNoOfRecords").Text = "0";
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxSchemeCategory").SelectedItem = "Debt";
                PumpUntil(() => objRequests.Count >= 2);
                Assert.Equal("|1042=2|1003=15|1012=2|1036=20|1221=0|", objRequests[objRequests.Count - 1].Filter);
                Assert.Equal("15", FormFields.Get<TextBox>(objForm, "m_TPTextBoxNoOfRecords").Text);
            }
        }
    }
}
