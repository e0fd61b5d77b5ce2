using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.Commodity
{
    // The Bombay Metal Exchange report (046: COMDTY > Bombay Metal Exchange): on opening it asks the data web service for
    // the day's rates and shows the virgin metals and the scrap metals in two grids, with the latest day the service has
    // data for; a day chosen later is refused if it falls on a weekend, and a weekday is asked for on Apply.
    // CFrmCottonAssociationIndia (COMDTY > Cotton Association of India) takes the same path (its one grid, segment 38,
    // TERMINAL_COTTON_ASSOCIATION_OF_INDIA_MSG_CODE): this test stands for both.
    public class BombayMetalExchangeWindowTests
    {
        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objVirgin = objReply.Tables.Add("Virgin");
            objVirgin.Columns.Add("sSymbolDescription");
            objVirgin.Columns.Add("nRate");
            objVirgin.Rows.Add("Copper Wire Bars", "812500");
            objVirgin.Rows.Add("Zinc Slab", "265000");
            DataTable objScrap = objReply.Tables.Add("Scrap");
            objScrap.Columns.Add("sSymbolDescription");
            objScrap.Columns.Add("nRate");
            objScrap.Rows.Add("Copper Heavy Scrap", "745000");
            DataTable objDates = objReply.Tables.Add("Dates");
            objDates.Columns.Add("nLastUpdatedDate");
            objDates.Columns.Add("nReleaseTimeStamp");
            objDates.Rows.Add("11-Dec-2026", "11-Dec-2026");
            DataTable objLatest = objReply.Tables.Add("Latest");
            objLatest.Columns.Add("nLastUpdatedDate");
            objLatest.Rows.Add("11-Dec-2026");
            return objReply;
        }

        [Fact]
        public void ShowsVirginAndScrapRatesAndRefusesAWeekend()
        {
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmBombayMetalExchange objForm = new CFrmBombayMetalExchange())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    f_objDataSet = Reply();
                };
                objForm.Show();
                DataGridView dgvVirgin = FormFields.Get<DataGridView>(objForm, "m_dgvGridViewVirginMetals");
                DataGridView dgvScrap = FormFields.Get<DataGridView>(objForm, "m_dgvGridViewScrapMetals");
                PumpUntil(() => dgvVirgin.DataSource is DataTable && dgvScrap.DataSource is DataTable);

                Assert.Single(objRequests);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_BOMBAY_METAL_EXCHANGE_MSG_CODE, objRequests[0].l_nMsgCode);
                Assert.StartsWith("1114=", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));
                // Both grids under the window's built-in columns.
                Assert.Equal(new[] { "Copper Wire Bars", "Zinc Slab" },
                    new[] { Convert.ToString(dgvVirgin.Rows[0].Cells["sSymbolDescription"].Value), Convert.ToString(dgvVirgin.Rows[1].Cells["sSymbolDescription"].Value) });
                Assert.Equal("Copper Heavy Scrap", Convert.ToString(dgvScrap.Rows[0].Cells["sSymbolDescription"].Value));
                Assert.Equal("745000", Convert.ToString(((DataTable)dgvScrap.DataSource).Rows[0]["nRate"]));
                // The latest day with data is shown as the day reported on.
                Assert.Equal("11-DEC-2026", FormFields.Get<Label>(objForm, "m_LableReportedDateValue").Text);

                // Saturday 5 Dec 2026: a holiday, so nothing is asked on Apply.
                Control ctlDate = FormFields.Get<Control>(objForm, "m_DTPSelectDate");
                ctlDate.Text = "05DEC2026";
                using (MessageBoxCatcher objCatcher = new MessageBoxCatcher())
                {
                    FormFields.Call(objForm, "m_BtnSelectDate_Click", null, EventArgs.Empty);
                    Pump(300);
                    Assert.Equal(new[] { "Selected Date is a Holiday" }, objCatcher.Texts.ToArray());
                }
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                Pump(300);
                Assert.Single(objRequests);

                // Wednesday 9 Dec 2026 is asked for.
                ctlDate.Text = "09DEC2026";
                FormFields.Call(objForm, "m_BtnSelectDate_Click", null, EventArgs.Empty);
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objRequests.Count == 2);
                Assert.Equal(2, objRequests.Count);
            }
        }
    }
}
