/*
 * Tests the spot prices report against one fixed three-row reply. Each test resets the shared
 * visual settings, loads a three-key scrip master into CUIFunctions, opens the window with a
 * handler that returns Reply, and waits until the paging grid's TPDataSource holds all three rows.
 * It then sets combo text and reads back, through Prices, the rows left in TPDataSource. The first
 * test also counts requests, to show that later filtering works on the prices already fetched. The
 * second shows that a symbol and grade matching nothing leave the grid empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.Commodity
{
    // The commodity spot prices report (046: COMDTY > Spot Prices): its symbol, group, grade and location combos list
    // what the AgriWatch scrip master holds (046 hands it over after logging on, keys segment|type|symbol|group|grade|
    // location); it asks the data web service for the spot prices once and shows the rows the chosen combos match.
    public class CommoditySpotPricesReportWindowTests
    {
        /// <summary>
        /// Holds two GUAR grades at one location and one CHANA FAQ row, so grade FAQ matches two
        /// rows and GUAR with FAQ matches one.
        /// </summary>
        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            foreach (string strColumn in new[] { "sSymbol", "sGroup", "sGrade", "sLocation", "nPrice" })
                objRows.Columns.Add(strColumn);
            objRows.Rows.Add("GUAR", "PULSES", "FAQ", "JODHPUR", "5400");
            objRows.Rows.Add("GUAR", "PULSES", "PREMIUM", "JODHPUR", "5600");
            objRows.Rows.Add("CHANA", "PULSES", "FAQ", "DELHI", "6100");
            return objReply;
        }

        /// <summary>
        /// Reads the paging grid's TPDataSource table rather than its cells and keeps the table's
        /// row order. Each row becomes symbol, grade and price joined by spaces, for example "GUAR
        /// FAQ 5400".
        /// </summary>
        private static string[] Prices(global::FennoRel.TickerPlantPagingDataGridView f_dgvGrid)
        {
            List<string> lst = new List<string>();
            foreach (DataRow dr in f_dgvGrid.TPDataSource.Rows)
                lst.Add(dr["sSymbol"] + " " + dr["sGrade"] + " " + dr["nPrice"]);
            return lst.ToArray();
        }

        // The visual defaults 046 sets at logon when the preferences hold none (CMDITerminalApp.LoadPreferences); this
        // window's SetAttributes stops at an empty colour.
        private static void SetDefaultVisualSettings()
        {
            // These are static settings on CUIFunctions that every window shares, so each test
            // sets them first rather than relying on another test having run before it.
            CUIFunctions.EvenRowVS = CUIConstants.Terminal_frmUIBase_EvenRowColor;
            CUIFunctions.OddRowVS = CUIConstants.Terminal_frmUIBase_OddRowColor;
            CUIFunctions.ForecolorVS = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            CUIFunctions.ButtonFontVS = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            CUIFunctions.GridcolorVS = CUIConstants.Terminal_frmUIBase_GridColor;
            CUIFunctions.UptickVS = CUIConstants.Terminal_MarketWatch_Default_UpTickColor;
            CUIFunctions.DownTickVS = CUIConstants.Terminal_MarketWatch_Default_DownTickColor;
            CUIFunctions.LblBackcolorVS = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            CUIFunctions.LblForecolorVS = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            CUIFunctions.LblButtonFontVS = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
        }

        [Fact]
        public void ShowsTheSpotPricesOfTheChosenSymbolAndGrade()
        {
            SetDefaultVisualSettings();
            // Only the keys matter here and the values stay null. Each key is segment 29, type 1,
            // then symbol, group, grade and location. The segment matches the 29 that the request
            // handler expects.
            Hashtable objMaster = new Hashtable();
            objMaster["29|1|GUAR|PULSES|FAQ|JODHPUR"] = null;
            objMaster["29|1|GUAR|PULSES|PREMIUM|JODHPUR"] = null;
            objMaster["29|1|CHANA|PULSES|FAQ|DELHI"] = null;
            CUIFunctions.SetAgriWatchInfo(objMaster);
            int nAsked = 0;
            using (CFrmCommoditySpotPricesReport objForm = new CFrmCommoditySpotPricesReport())
            {
                // The handler checks each request as it arrives. It counts with Interlocked
                // because it may be raised off the test's thread.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_COMMODITY_SPOT_PRICES_REPORT, f_stRequest.l_nMsgCode);
                    Assert.Equal(29, f_stRequest.l_nSegmentId);
                    System.Threading.Interlocked.Increment(ref nAsked);
                    f_objDataSet = Reply();
                };
                objForm.Show();
                global::FennoRel.TickerPlantPagingDataGridView dgvGrid = FormFields.Get<global::FennoRel.TickerPlantPagingDataGridView>(objForm, "m_dgvGridView");
                // Waiting for all three rows makes sure the later combo changes filter loaded data
                // rather than racing the first reply.
                PumpUntil(() => dgvGrid.TPDataSource != null && dgvGrid.TPDataSource.Rows.Count == 3);

                ComboBox cmbSymbol = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxSymbol");
                ComboBox cmbGrade = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxGrade");
                // The combos come out sorted with ALL first, although a Hashtable keeps no order.
                // FAQ is listed once even though two keys hold it.
                Assert.Equal(new object[] { "ALL", "CHANA", "GUAR" }, new[] { cmbSymbol.Items[0], cmbSymbol.Items[1], cmbSymbol.Items[2] });
                Assert.Equal(new object[] { "ALL", "FAQ", "PREMIUM" }, new[] { cmbGrade.Items[0], cmbGrade.Items[1], cmbGrade.Items[2] });
                Assert.Equal(3, Prices(dgvGrid).Length);
                // Shown under the window's built-in columns.
                Assert.Equal(Convert.ToString(dgvGrid.TPDataSource.Rows[0]["nPrice"]), Convert.ToString(dgvGrid.m_dgvGridView.Rows[0].Cells["nPrice"].Value));

                // Grade FAQ: the rows of that grade, from the prices already asked for.
                cmbGrade.Text = "FAQ";
                // A fixed wait is used because filtering raises no request to wait on.
                Pump(200);
                Assert.Equal(new[] { "GUAR FAQ 5400", "CHANA FAQ 6100" }, Prices(dgvGrid));
                // And symbol GUAR: its one row.
                cmbSymbol.Text = "GUAR";
                Pump(200);
                Assert.Equal(new[] { "GUAR FAQ 5400" }, Prices(dgvGrid));
                // The two combo changes asked nothing more, so only the request made on opening
                // was sent.
                Assert.Equal(1, nAsked);
            }
        }

        [Fact]
        public void ShowsNoRowsWhenTheChosenSymbolAndGradeMatchNone()
        {
            SetDefaultVisualSettings();
            Hashtable objMaster = new Hashtable();
            objMaster["29|1|GUAR|PULSES|FAQ|JODHPUR"] = null;
            objMaster["29|1|GUAR|PULSES|PREMIUM|JODHPUR"] = null;
            objMaster["29|1|CHANA|PULSES|FAQ|DELHI"] = null;
            CUIFunctions.SetAgriWatchInfo(objMaster);
            using (CFrmCommoditySpotPricesReport objForm = new CFrmCommoditySpotPricesReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    f_objDataSet = Reply();
                };
                objForm.Show();
                global::FennoRel.TickerPlantPagingDataGridView dgvGrid = FormFields.Get<global::FennoRel.TickerPlantPagingDataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.TPDataSource != null && dgvGrid.TPDataSource.Rows.Count == 3);

                ComboBox cmbSymbol = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxSymbol");
                ComboBox cmbGrade = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxGrade");
                // Choosing the symbol first narrows the grid to CHANA's single FAQ row, so the
                // grade change that follows starts from a non-empty grid.
                cmbSymbol.Text = "CHANA";
                Pump(200);
                Assert.Equal(new[] { "CHANA FAQ 6100" }, Prices(dgvGrid));
                // CHANA has no PREMIUM price: the grid is emptied, not left showing CHANA's FAQ row.
                cmbGrade.Text = "PREMIUM";
                Pump(200);
                Assert.Empty(Prices(dgvGrid));
            }
        }
    }
}
