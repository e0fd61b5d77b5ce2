using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using TorveZo;
using Xunit;
using static Tests.SolveLia.MutualFunds.MutualFundTestData;

namespace Tests.SolveLia.MutualFunds
{
    // The AUM report (046: MF > AUM Report): the periods it offers are the AUM months 046 stores (monthly up to
    // September 2010, quarterly after), newest first; it asks the data web service for the assets under management of
    // each fund house in the period chosen and shows them.
    public class AUMReportWindowTests
    {
        private static DataSet Assets(params string[][] f_arrRows)
        {
            DataSet objDataSet = new DataSet();
            DataTable objRows = objDataSet.Tables.Add("AUM");
            objRows.Columns.Add("nMutualFundID");
            objRows.Columns.Add("sMutualFundName");
            objRows.Columns.Add("nAUM");
            foreach (string[] arrRow in f_arrRows)
                objRows.Rows.Add(arrRow);
            objDataSet.Tables.Add("Totals");
            objDataSet.Tables.Add("Time");
            return objDataSet;
        }

        [Fact]
        public void OffersTheStoredPeriodsAndShowsTheFundHousesAssetsForThePeriodChosen()
        {
            StoreMasters();
            Hashtable objMonths = new Hashtable();
            objMonths.Add(1, "01-Sep-2010");
            objMonths.Add(2, "01-Dec-2010");
            objMonths.Add(3, "01-Mar-2011");
            CUIFunctions.SetMutualFundAUMMonth(objMonths);
            using (CFrmAUMReport objForm = new CFrmAUMReport())
            {
                List<Request> objRequests = Serve(objForm, r => Assets(
                    new[] { "7", "HDFC Mutual Fund", "215340.12" },
                    new[] { "9", "SBI Mutual Fund", "98765.40" }));
                objForm.Show();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.DataSource != null);

                // Quarters after September 2010 run over three months; the newest is asked for first, by its
                // first month.
                ComboBox cmbPeriod = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxMonthYear");
                Assert.Equal(new object[] { "Mar2011-May2011", "Dec2010-Feb2011", "Sep2010" }, new ArrayList(cmbPeriod.Items).ToArray());
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_MUTUALFUND_AUM_REPORT, objRequests[0].MsgCode);
                Assert.Equal("|1037=Mar-2011|", objRequests[0].Filter);
                Assert.Equal("HDFC Mutual Fund", Convert.ToString(dgvGrid.Rows[0].Cells["sMutualFundName"].Value));
                Assert.Equal("98765.40", Convert.ToString(dgvGrid.Rows[1].Cells["nAUM"].Value));

                // A monthly period is asked for as it stands.
                cmbPeriod.SelectedIndex = 2;
                PumpUntil(() => objRequests.Count >= 2);
                Assert.Equal("|1037=Sep-2010|", objRequests[objRequests.Count - 1].Filter);
            }
        }
    }
}
