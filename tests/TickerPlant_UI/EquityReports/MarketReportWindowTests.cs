using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.EquityReports
{
    // The international spot market report (046: COMDTY > International Spot > Market Report): it lists the precious
    // metals of the symbol master, asks the data web service for the international spot report and shows the chosen
    // metal's rows, each keyed for its chart (segment 13, instrument 1, FT code, commodity).
    public class MarketReportWindowTests
    {
        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            foreach (string strColumn in new[] { "Symbol", "sDescription", "sSource", "Segment", "Instrument", "FTCode", "CommodityName", "nBid", "nAsk" })
                objRows.Columns.Add(strColumn);
            objRows.Rows.Add("GOLD", "Gold London AM Fix", "LBMA", "INTL.SPOT", "SPOT", "4021", "GOLD LONDON", "2401.50", "2402.10");
            objRows.Rows.Add("SILVER", "Silver London Fix", "LBMA", "INTL.SPOT", "SPOT", "4031", "SILVER LONDON", "28.41", "28.47");
            objRows.Rows.Add("GOLD", "Gold Zurich", "ZKB", "INTL.SPOT", "SPOT", "4022", "GOLD ZURICH", "2400.90", "0");
            DataTable objStamps = objReply.Tables.Add("Stamps");
            objStamps.Columns.Add("MaxTimeStamp");
            objStamps.Columns.Add("MaxDateTime");
            objStamps.Rows.Add("1765467400", "2026-12-11 15:40:00");
            return objReply;
        }

        private static object Bound(DataGridView f_dgvGrid, int f_nRow, string f_strColumn)
        {
            return ((DataRowView)f_dgvGrid.Rows[f_nRow].DataBoundItem)[f_strColumn];
        }

        [Fact]
        public void ShowsTheChosenMetalsRowsKeyedForTheirCharts()
        {
            // The precious metals symbol master, as the main program hands it to the UI.
            CUIFunctions.SetSymbolMasterInfo(new ArrayList { "SILVER", "GOLD" });
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmMarketReport objForm = new CFrmMarketReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Reply();
                };
                objForm.m_eventGetSourceList += delegate (ref Hashtable f_objContributors) { };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                ComboBox cmbSymbol = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxSymbol");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.DataSource != null);

                // The metals in order, the first chosen; the whole international spot report asked for.
                Assert.Equal(new[] { "GOLD", "SILVER" }, new[] { Convert.ToString(cmbSymbol.Items[0]), Convert.ToString(cmbSymbol.Items[1]) });
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_INTLSPOT_MARKET_REPORT, objRequests[0].l_nMsgCode);
                Assert.Equal(new[] { 13, 1 }, new[] { objRequests[0].l_nSegmentId, objRequests[0].l_nInstrumentType });
                Assert.Equal("1195=-1", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));

                // Under the window's built-in columns: gold's two rows, a zero shown blank, each keyed for its chart.
                PumpUntil(() => dgvGrid.Rows.Count == 2 && Cell(dgvGrid, 0, "sDescription") != "");
                Assert.Equal(new[] { "Gold London AM Fix", "Gold Zurich" }, new[] { Cell(dgvGrid, 0, "sDescription"), Cell(dgvGrid, 1, "sDescription") });
                Assert.Equal("2401.50", Cell(dgvGrid, 0, "nBid"));
                Assert.Equal("", Cell(dgvGrid, 1, "nAsk"));
                Assert.Equal("13|1|4021|GOLD LONDON", Convert.ToString(Bound(dgvGrid, 0, "Key")));
                Assert.Contains("11-December-2026 15:40", Convert.ToString(objForm.Tag));

                // Silver: asked for from the whole again, its row shown.
                cmbSymbol.SelectedIndex = 1;
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 1);
                Assert.Equal("1195=-1", Encoding.ASCII.GetString(objRequests[1].l_btFilterCriteria));
                Assert.Equal("Silver London Fix", Cell(dgvGrid, 0, "sDescription"));
            }
        }
    }
}
