using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.Commodity
{
    // The commodity top gainers window (046: COMDTY > Market Report > Top Gainers; Top Losers and the OI ones are the
    // same window with another IndexName): it lists the exchanges the user may see, asks the data web service for the
    // report of the first one and shows the rows it returns.
    public class CommodityTopGainersTests
    {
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

        // Opens the window as 046's menu handler does, answering its requests as the data web service would.
        private static CFrmCommodityTopGainers Open(List<tagInfoFeedRequestStructure> f_lstRequests)
        {
            CFrmCommodityTopGainers objForm = new CFrmCommodityTopGainers();
            objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
            {
                lock (f_lstRequests)
                {
                    f_lstRequests.Add(f_stRequest);
                }
                DataSet objReply = new DataSet();
                DataTable objRows = objReply.Tables.Add("Gainers");
                objRows.Columns.Add("sExchangeSymbol");
                objRows.Columns.Add("nLTP");
                objRows.Columns.Add("nPercentChange");
                objRows.Rows.Add("GOLD", "71250", "2.15");
                objRows.Rows.Add("SILVER", "88120", "1.40");
                f_objDataSet = objReply;
            };
            objForm.IndexName = "Commodity Top Gainers";
            objForm.Show();
            return objForm;
        }

        [Fact]
        public void AsksForTheTopGainersOfTheAllowedExchangeAndShowsThem()
        {
            // The exchanges the user may see, as the main program loads them after logging on: MCX (2) and NCDEX (9).
            CUIFunctions.m_objExchangeList.Clear();
            CUIFunctions.m_objExchangeList["2"] = "MCX";
            CUIFunctions.m_objExchangeList["9"] = "NCDEX";
            List<tagInfoFeedRequestStructure> lstRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmCommodityTopGainers objForm = Open(lstRequests))
            {
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count >= 2);

                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("GOLD", Convert.ToString(dgvGrid.Rows[0].Cells["sExchangeSymbol"].Value));
                Assert.Equal("SILVER", Convert.ToString(dgvGrid.Rows[1].Cells["sExchangeSymbol"].Value));
                // The price under the window's built-in columns.
                Assert.Equal("88120", Convert.ToString(dgvGrid.Rows[1].Cells["nLTP"].Value));
                // Setting IndexName asks once before the exchanges are listed (no segment); the request of the shown
                // report names the first exchange allowed, MCX.
                tagInfoFeedRequestStructure stLast = lstRequests[lstRequests.Count - 1];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_COMMODITY_MARKET_REPORT_TOP_GAINERS, stLast.l_nMsgCode);
                Assert.Equal(2, stLast.l_nSegmentId);
                Assert.Equal("MCX", FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").Text);
            }
        }

        [Fact]
        public void ListsNoExchangeAndAsksForNoneWhenNoCommodityExchangeIsAllowed()
        {
            CUIFunctions.m_objExchangeList.Clear();
            CUIFunctions.m_objExchangeList["4"] = "NSE";
            List<tagInfoFeedRequestStructure> lstRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmCommodityTopGainers objForm = Open(lstRequests))
            {
                PumpUntil(() => lstRequests.Count > 1);
                Assert.All(lstRequests, stRequest => Assert.Equal(0, stRequest.l_nSegmentId));
                Assert.Equal(0, FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").Items.Count);
            }
        }
    }
}
