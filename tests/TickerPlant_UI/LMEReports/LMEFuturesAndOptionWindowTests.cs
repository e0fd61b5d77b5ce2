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
    // The LME futures and options volumes / OI window (046: COMDTY > LME Report > Futures Volumes & OI Details; the
    // options and market open interest items open the same window with their own menu text): the user picks the
    // commodity and the metal, Apply asks the data web service for the report, the window shows its rows and a total.
    public class LMEFuturesAndOptionWindowTests
    {
        [Fact]
        public void AsksForThePickedMetalsFuturesAndShowsThemWithATotal()
        {
            // The user may see LME (7) metals (1).
            EquityReports.EquityReportsTestData.LogOnWith(7, 1);
            List<string> lstFilters = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmLMEFuturesAndOptionReport objForm = new CFrmLMEFuturesAndOptionReport("Futures Volumes && OI Details"))
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (lstFilters)
                    {
                        lstFilters.Add(f_stRequest.l_nMsgCode + " " + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    }
                    DataSet objReply = new DataSet();
                    DataTable objRows = objReply.Tables.Add("Rows");
                    objRows.Columns.Add("ExpiryDate");
                    objRows.Columns.Add("nTradedVolume");
                    objRows.Columns.Add("nOpenInterest");
                    objRows.Rows.Add("15-Jan-2027", "120", "900");
                    objRows.Rows.Add("17-Mar-2027", "80", "400");
                    objReply.Tables.Add("Time").Columns.Add("LastUpdateTime");
                    objReply.Tables[1].Rows.Add("2026-12-11 10:30:00");
                    DataTable objTotal = objReply.Tables.Add("Total");
                    objTotal.Columns.Add("TotalOpenInterest");
                    objTotal.Columns.Add("TotalVolume");
                    objTotal.Rows.Add("1300", "200");
                    f_objDataSet = objReply;
                };
                // 046 hands the metals it holds for the commodity picked.
                objForm.m_eventFillLMESymbolName += delegate (int f_nInstrumentType, ref ArrayList f_lstSymbols)
                {
                    f_lstSymbols.Add("CU");
                    f_lstSymbols.Add("AL");
                };
                objForm.Show();

                // Apply with no commodity picked: the window says so and asks nothing.
                WindowDriver.Click(objForm, "m_BtnApply");
                WindowDriver.Wait(() => objBoxes.Texts.Count > 0);
                Assert.Contains("Please Select Commodity", objBoxes.Texts[0]);
                Assert.Empty(lstFilters);

                ComboBox cmbCommodity = FormFields.Get<ComboBox>(objForm, "m_ComboCommodity");
                cmbCommodity.SelectedValue = "1";
                ComboBox cmbSymbol = FormFields.Get<ComboBox>(objForm, "m_ComboSymbol");
                cmbSymbol.Text = "CU";
                WindowDriver.Click(objForm, "m_BtnApply");
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                WindowDriver.Wait(() => dgvGrid.Rows.Count >= 4);


                Assert.Equal("METAL", cmbCommodity.Text);
                Assert.Equal(new[] { (short)WebServiceConstant.MsgCode.TERMINAL_LME_FUTURE_OPTION_REPORT + " |7|1|'CU'||||" + DateTime.Now.Year + "|'Future'" }, lstFilters.ToArray());
                Assert.Equal(4, dgvGrid.Rows.Count);
                Assert.Equal("17-Mar-2027", Convert.ToString(dgvGrid.Rows[1].Cells["ExpiryDate"].Value));
                Assert.Equal(new[] { "TOTAL", "200", "1300" }, new[] { Convert.ToString(dgvGrid.Rows[3].Cells["ExpiryDate"].Value),
                    Convert.ToString(dgvGrid.Rows[3].Cells["nTradedVolume"].Value), Convert.ToString(dgvGrid.Rows[3].Cells["nOpenInterest"].Value) });
                Assert.Contains("11-December-2026 10:30", Convert.ToString(objForm.Tag));
            }
        }
    }
}
