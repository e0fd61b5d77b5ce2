using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.Commodity
{
    // The LME evening evaluation prices window (046: COMDTY > LME Report > Evening Evaluation Prices): as it loads it
    // asks the data web service for the latest prices of the first metal (FWD), shows them and puts the reply's date in
    // its date field; Apply asks again for the date the user types, but not for a date after the server's day.
    public class LMECompositeEvaluationWindowTests
    {
        [Fact]
        public void AsksForTheLatestThenForTheDateTypedButNotForADateAfterTheServersDay()
        {
            DateTime dtServerDay = new DateTime(2026, 12, 11, 18, 0, 0);
            List<string> lstFilters = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmLMEReportCompositeEvaluation objForm = new CFrmLMEReportCompositeEvaluation())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (lstFilters)
                    {
                        lstFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    }
                    DataSet objReply = new DataSet();
                    DataTable objRows = objReply.Tables.Add("Prices");
                    objRows.Columns.Add("sDescription");
                    objRows.Columns.Add("nClosePrice");
                    objRows.Rows.Add("Aluminium 3M", "2255");
                    objRows.Rows.Add("Aluminium Cash", "2238");
                    objReply.Tables.Add("Time").Columns.Add("MaxDateTime");
                    objReply.Tables[1].Rows.Add(dtServerDay.ToString("yyyy-MM-dd HH:mm:ss"));
                    f_objDataSet = objReply;
                };
                // What 046 hands it: the server's time stamp (seconds from 1980) and the LME metals it holds.
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTimeStamp)
                {
                    f_nTimeStamp = (int)(dtServerDay - new DateTime(1980, 1, 1)).TotalSeconds;
                };
                objForm.m_eventGetLMESymbol += delegate (TickerPlant_Common.CTickerPlantPortFolioInfo f_objInfo, ref ArrayList f_lstSymbols)
                {
                    f_lstSymbols.Add("CU");
                    f_lstSymbols.Add("AL");
                };
                objForm.Show();
                TextBox txtDate = FormFields.Get<TextBox>(objForm, "m_TPTextBoxFromDate");
                WindowDriver.Wait(() => txtDate.Text != "");
                FormFields.Call(objForm, "m_objFrmUISelectFields_m_eventApplySelectFields",
                    EquityReports.EquityReportsTestData.Columns("sDescription", "Instrument", "nClosePrice", "Price"));
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");

                // From and to date (1127, 1128) -1 for the latest, the first metal (sorted).
                Assert.StartsWith("|1127=-1|1128=-1|1173=AL|", lstFilters[0]);
                Assert.Equal("11DEC2026", txtDate.Text);

                // A day after the server's: the window says so and asks nothing.
                txtDate.Text = "12DEC2026";
                WindowDriver.Click(objForm, "m_TPBtnApply");
                WindowDriver.Wait(() => objBoxes.Texts.Count > 0);
                Assert.Contains("Date Should Not Be Greater Than Current Date", objBoxes.Texts[0]);
                Assert.Single(lstFilters);

                txtDate.Text = "10DEC2026";
                WindowDriver.Click(objForm, "m_TPBtnApply");
                // The window keeps the old binding on the field chooser's Apply; this load lays its rows under the columns.
                WindowDriver.Wait(() => lstFilters.Count >= 2 && dgvGrid.Rows.Count >= 2 && Convert.ToString(dgvGrid.Rows[1].Cells["sDescription"].Value) != "");
                string strDay = new DateTime(2026, 12, 10).ToString("d");
                Assert.Equal("Aluminium Cash", Convert.ToString(dgvGrid.Rows[1].Cells["sDescription"].Value));
                Assert.Equal("2255", Convert.ToString(dgvGrid.Rows[0].Cells["nClosePrice"].Value));
                Assert.StartsWith("|1127=" + strDay + "|1128=" + strDay + "|1173=AL|", lstFilters[1]);
            }
        }

        // Each loaded row gets its contract's key (as the LME touchline store builds it), which its chart, quote and live
        // subscription go by.
        [Fact]
        public void EachLoadedRowGetsItsContractsKey()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmLMEReportCompositeEvaluation objForm = new CFrmLMEReportCompositeEvaluation())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    DataSet objReply = new DataSet();
                    DataTable objRows = objReply.Tables.Add("Prices");
                    foreach (string strColumn in new[] { "sDescription", "nSegmentId", "nInstrumentType", "nFTCode", "sExchangeSymbol", "nClosePrice", "nNetChange" })
                        objRows.Columns.Add(strColumn);
                    objRows.Rows.Add("Copper 3M", "27", "1", "4900", @"F2:CA\3M", "9420", "12");
                    objReply.Tables.Add("Time").Columns.Add("MaxDateTime");
                    objReply.Tables[1].Rows.Add("2026-12-11 18:00:00");
                    f_objDataSet = objReply;
                };
                objForm.m_eventGetLMESymbol += delegate (TickerPlant_Common.CTickerPlantPortFolioInfo f_objInfo, ref ArrayList f_lstSymbols)
                {
                    f_lstSymbols.Add("CU");
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                WindowDriver.Wait(() => dgvGrid.Rows.Count >= 1 && FormFields.Get<TextBox>(objForm, "m_TPTextBoxFromDate").Text != "");
                string strKey = "";
                TickerPlant_LME.CLMEMetalTouchlineDetail.CreateKey(27, 1, 4900, Encoding.ASCII.GetBytes(@"F2:CA\3M"), ref strKey);
                Assert.NotEqual("", strKey);
                DataTable dtShown = (DataTable)dgvGrid.DataSource;
                Assert.True(dtShown.Columns.Contains("Key"));
                Assert.Equal(strKey, Convert.ToString(dtShown.Rows[0]["Key"]));
            }
        }
    }
}
