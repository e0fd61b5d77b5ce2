using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.RolloverReport
{
    // The rollover report (046: Derivatives > Rollover Report). On opening (and on Apply) it asks the data web
    // service for the month picked (10060=MMM-yyyy) and gets each contract's rollover figures for the last five
    // expiries (E, and E1 the expiry before it); it offers the five expiries as buttons and shows the latest: the
    // index futures under "Indices", then the stock futures by name under "CONTRACT STOCKS", the rollover columns
    // headed by the two expiries' dates.
    public class RolloverReportWindowTests
    {
        private static readonly string[] EXPIRIES = { "2025-06-26", "2025-07-31", "2025-08-28", "2025-09-25", "2025-10-30", "2025-11-27" };

        private static DataSet Reply(bool f_bEmpty)
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rollover");
            foreach (string strColumn in new[] { "sSymbol", frmUIBase.TERMINAL_COLUMN_SINSTRUMENT, "E", "E1", "nLTP", "D1", "D2" })
                objRows.Columns.Add(strColumn);
            if (!f_bEmpty)
            {
                for (int i = 1; i < 5; i++)
                    objRows.Rows.Add("RELIANCE", "FUTSTK", EXPIRIES[i], EXPIRIES[i - 1], "1400.00", "80.00", "79.00");
                objRows.Rows.Add("NIFTY", "FUTIDX", EXPIRIES[5], EXPIRIES[4], "26000.00", "78.50", "77.10");
                objRows.Rows.Add("TCS", "FUTSTK", EXPIRIES[5], EXPIRIES[4], "3100.00", "91.20", "90.00");
                objRows.Rows.Add("BANKNIFTY", "FUTIDX", EXPIRIES[5], EXPIRIES[4], "59000.00", "74.00", "72.30");
                objRows.Rows.Add("INFY", "FUTSTK", EXPIRIES[5], EXPIRIES[4], "1550.00", "88.40", "87.00");
            }
            objReply.Tables.Add("Expiries").Columns.Add("E");
            return objReply;
        }

        private static string[] Column(DataGridView f_dgvGrid, string f_strColumn)
        {
            List<string> objValues = new List<string>();
            foreach (DataGridViewRow objRow in f_dgvGrid.Rows)
                objValues.Add(Convert.ToString(objRow.Cells[f_strColumn].Value));
            return objValues.ToArray();
        }

        [Fact]
        public void ShowsTheLatestExpirysRolloversIndicesThenStocks()
        {
            // The visual defaults 046 sets at log-on when the preferences hold none.
            CUIFunctions.EvenRowVS = CUIConstants.Terminal_frmUIBase_EvenRowColor;
            CUIFunctions.OddRowVS = CUIConstants.Terminal_frmUIBase_OddRowColor;
            CUIFunctions.ForecolorVS = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            CUIFunctions.ButtonFontVS = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            CUIFunctions.GridcolorVS = CUIConstants.Terminal_frmUIBase_GridColor;
            CUIFunctions.LblBackcolorVS = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            CUIFunctions.LblForecolorVS = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            CUIFunctions.LblButtonFontVS = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);

            List<string> objFilters = new List<string>();
            bool bEmpty = false;
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmRolloverReport objForm = new CFrmRolloverReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                        objFilters.Add(f_stRequest.l_nMsgCode + " " + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply(bEmpty);
                };
                objForm.Show();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                WindowDriver.Wait(() => objFilters.Count >= 1 && dgvGrid.Rows.Count == 6);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_ROLLOVER_REPORT + " 10060=" + DateTime.Now.ToString("MMM-yyyy"), objFilters[0]);
                Assert.Equal("27-Nov-2025 (E) ", FormFields.Get<Button>(objForm, "m_ButtonDate5").Text);
                Assert.Equal("31-Jul-2025 (E-4) ", FormFields.Get<Button>(objForm, "m_ButtonDate1").Text);
                // The two index futures in either order (the table's), the stocks by name.
                string[] arrSymbols = Column(dgvGrid, "sSymbol");
                string[] arrD1 = Column(dgvGrid, "D1");
                Assert.Equal(new[] { "Indices", "CONTRACT STOCKS", "INFY", "TCS" }, new[] { arrSymbols[0], arrSymbols[3], arrSymbols[4], arrSymbols[5] });
                Assert.Equal(new[] { "BANKNIFTY", "NIFTY" }, new[] { arrSymbols[1], arrSymbols[2] }.OrderBy(x => x).ToArray());
                Assert.Equal(arrSymbols[1] == "NIFTY" ? "78.50" : "74.00", arrD1[1]);
                Assert.Equal(new[] { "", "", "88.40", "91.20" }, new[] { arrD1[0], arrD1[3], arrD1[4], arrD1[5] });
                Assert.Equal("27-Nov", dgvGrid.Columns["D1"].HeaderText);
                Assert.Equal("30-Oct", dgvGrid.Columns["D2"].HeaderText);
                Assert.Equal("Symbol", dgvGrid.Columns["sSymbol"].HeaderText);

                // A month with no data: the user is told, and the expiry buttons go.
                bEmpty = true;
                WindowDriver.Click(objForm, "m_BtnApply");
                WindowDriver.Wait(() => objBoxes.Texts.Count > 0);
                Assert.Equal(new[] { "Data not available." }, objBoxes.Texts.ToArray());
                Assert.Equal("NA", FormFields.Get<Button>(objForm, "m_ButtonDate5").Text);
            }
        }
    }
}
