using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.EquityReports
{
    // The ADR prices window (046: EQ > ADR Prices): it asks the data web service for the Indian ADRs changed since
    // its last reply ("1195=<last time stamp>", -1 the first time) and shows the rows that come back.
    public class ADRPricesWindowTests
    {
        // What the service answers: the ADRs, then the reply's time stamps (the newest change, the server time).
        private static DataSet Reply(long f_nMaxTimeStamp, params string[][] f_arrRows)
        {
            DataSet objDataSet = new DataSet();
            DataTable objRows = objDataSet.Tables.Add("ADR");
            objRows.Columns.Add("sCompanyName");
            objRows.Columns.Add("nLTP");
            foreach (string[] arrRow in f_arrRows)
                objRows.Rows.Add(arrRow[0], arrRow[1]);
            DataTable objStamps = objDataSet.Tables.Add("Stamps");
            objStamps.Columns.Add("MaxTimeStamp");
            objStamps.Columns.Add("nMsgTimeStamp");
            objStamps.Rows.Add(f_nMaxTimeStamp.ToString(), "2026-12-11 15:30:00");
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
        public void ShowsTheADRsAndAsksNextForThoseChangedSinceTheReply()
        {
            List<string> objFilters = new List<string>();
            List<short> objCodes = new List<short>();
            using (CFrmADRPrices objForm = new CFrmADRPrices())
            {
                // As 046's menu handler: the window, then the main program's web service answering its requests.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                    {
                        objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                        objCodes.Add(f_stRequest.l_nMsgCode);
                    }
                    f_objDataSet = Reply(1765467000, new[] { "Infosys Ltd ADR", "18.42" }, new[] { "Wipro Ltd ADR", "3.05" });
                };
                objForm.Show();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objFilters.Count >= 1 && dgvGrid.DataSource != null);

                // The window lays the reply out under its built-in column profile (the company, its LTP).
                // The first request asked for everything, under the ADR prices message code, and the title
                // carries the reply's server time.
                Assert.Equal("1195=-1", objFilters[0]);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_EQUITY_ADR_PRICES_INDIAN_ADRS, objCodes[0]);
                Assert.Contains("Equity - ADR Prices", Convert.ToString(objForm.Tag));
                Assert.Contains("11-December-2026", Convert.ToString(objForm.Tag));

                // The refresh (the window's timer) asks only for what changed after the newest time stamp of the
                // reply, and shows the rows under the chosen columns.
                FormFields.Call(objForm, "FormAndProcessRequest");
                PumpUntil(() => objFilters.Count >= 2 && dgvGrid.Rows.Count == 2 && Convert.ToString(dgvGrid.Rows[1].Cells["nLTP"].Value) != "");
                Assert.Equal("1195=1765467000", objFilters[1]);
                Assert.Equal(new[] { "Company", "LTP" }, new[] { dgvGrid.Columns[0].HeaderText, dgvGrid.Columns[1].HeaderText });
                Assert.Equal("Infosys Ltd ADR", Convert.ToString(dgvGrid.Rows[0].Cells["sCompanyName"].Value));
                Assert.Equal("3.05", Convert.ToString(dgvGrid.Rows[1].Cells["nLTP"].Value));
            }
        }
    }
}
