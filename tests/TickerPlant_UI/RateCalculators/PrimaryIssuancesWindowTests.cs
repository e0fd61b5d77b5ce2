using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.RateCalculators
{
    // The primary issuances window (046: Debt/Money > Primary Issuances): it asks the data web service for the
    // issues of the picked market (CP or CD) and instrument between the two dealt dates, and shows what comes back.
    public class PrimaryIssuancesWindowTests
    {
        // What the data web service answers for a CP request: two issues, their report dates as the service sends them.
        private static DataSet Issues()
        {
            DataSet objDataSet = new DataSet();
            DataTable objTable = objDataSet.Tables.Add("Issues");
            objTable.Columns.Add("sReportDate");
            objTable.Columns.Add("NISSUE_SIZE");
            objTable.Columns.Add("NAMOUNT");
            objTable.Rows.Add("2026-12-01", "Alpha Finance Ltd", "250.00");
            objTable.Rows.Add("2026-12-03", "Beta Capital Ltd", "75.50");
            return objDataSet;
        }

        private static void PumpUntil(Func<bool> f_objDone, [System.Runtime.CompilerServices.CallerArgumentExpression("f_objDone")] string f_strAwaited = "")
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(10);
            while (!f_objDone() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Xunit.Assert.True(f_objDone(), "Waited 10 s for what did not come: " + f_strAwaited);
        }

        [Fact]
        public void ShowsTheIssuesTheServiceSendsAndRefusesAFromDateAfterTheToDate()
        {
            List<string> objFilters = new List<string>();
            using (CFrmPrimaryIssuances objForm = new CFrmPrimaryIssuances())
            {
                // As 046's menu handler: the window, then the main program's web service answering its requests.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                    {
                        objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    }
                    f_objDataSet = Issues();
                };
                objForm.Show();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count == 2 && Convert.ToString(dgvGrid.Rows[1].Cells["NAMOUNT"].Value) != "");

                // The first market (CP) and its first instrument (NBFC) were asked for, and both issues are shown,
                // their report dates turned into the terminal's dd-MMM-yyyy.
                Assert.Contains("|1129=2|", objFilters[0]);
                Assert.Contains("|1002=NBFC|", objFilters[0]);
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("Dealt Date", dgvGrid.Columns["sReportDate"].HeaderText);
                Assert.Equal("Issuer", dgvGrid.Columns["NISSUE_SIZE"].HeaderText);
                Assert.Equal("75.50", Convert.ToString(dgvGrid.Rows[1].Cells["NAMOUNT"].Value));
                Assert.Equal("01-Dec-2026", Convert.ToString(dgvGrid.Rows[0].Cells["sReportDate"].Value));
                Assert.Equal("Alpha Finance Ltd", Convert.ToString(dgvGrid.Rows[0].Cells["NISSUE_SIZE"].Value));
                Assert.Equal("03-Dec-2026", Convert.ToString(dgvGrid.Rows[1].Cells["sReportDate"].Value));
                Assert.Equal("Beta Capital Ltd", Convert.ToString(dgvGrid.Rows[1].Cells["NISSUE_SIZE"].Value));

                // A dealt-from date after the dealt-to date: the window says so and asks the service nothing.
                DateTimePicker objFrom = FormFields.Get<DateTimePicker>(objForm, "m_DateTimeDealtDate");
                DateTimePicker objTo = FormFields.Get<DateTimePicker>(objForm, "m_DateTimeDealtToDate");
                objTo.Value = new DateTime(2026, 12, 1);
                objFrom.Value = new DateTime(2026, 12, 5);
                int nRequests = objFilters.Count;
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                {
                    ComboBox objInstrument = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxInstrumentType");
                    objInstrument.SelectedIndex = 1;
                    Assert.Contains("Dealt From Date is greater than Dealt To Date", objBoxes.Texts);
                }
                Assert.Equal(nRequests, objFilters.Count);
            }
        }
    }
}
