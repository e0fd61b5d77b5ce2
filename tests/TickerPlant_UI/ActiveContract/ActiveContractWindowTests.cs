using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.ActiveContract
{
    // The commodity active contracts window (046: COMDTY > Active Contracts). It lists the commodity exchanges the user
    // may see, asks the data web service for the most active contracts of the first (with the last update time it holds,
    // -1 for all), shows the rows in its own columns (zeros blank), keys each row for the chart and the market watch
    // as the exchange's store keys its contracts, shows the reply's last update time in its title and, on its refresh
    // timer, asks only for what is newer than the reply's time stamp.
    public class ActiveContractWindowTests
    {
        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("ActiveContracts");
            foreach (string strColumn in new[] { "Segment", frmUIBase.TERMINAL_COLUMN_SINSTRUMENT_NAME, "sSymbol", "ExpiryDate", "nTradedVolume",
                "nContractsTraded", frmUIBase.TERMINAL_COLUMN_NTRADED_VALUE, "nLastTradedPrice", frmUIBase.TERMINAL_COLUMN_NOPENING_PRICE,
                "nLowPrice", "nHighPrice", frmUIBase.TERMINAL_COLUMN_FTCODE, frmUIBase.TERMINAL_COLUMN_IDENTIFIER_OF_UNDERLYING })
                objRows.Columns.Add(strColumn);
            objRows.Rows.Add("MCX", "FUTCOM", "GOLD", "2026-02-05", "5120", "5120", "3650.25", "71250", "71010", "70950", "71400", "217", "900");
            objRows.Rows.Add("MCX", "FUTCOM", "CRUDEOIL", "2026-01-19", "48210", "48210", "2870.10", "5962", "0", "5901", "6010", "294", "1200");
            DataTable objTimes = objReply.Tables.Add("LastUpdate");
            objTimes.Columns.Add("MaxTimeStamp");
            objTimes.Columns.Add("MaxDateTime");
            objTimes.Rows.Add("1418476500", "2026-12-13 15:55:00");
            return objReply;
        }

        private static int SecondsFrom1970(int f_nYear, int f_nMonth, int f_nDay)
        {
            return (int)new DateTime(f_nYear, f_nMonth, f_nDay).Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
        }

        [Fact]
        public void ShowsTheMostActiveContractsOfTheFirstAllowedExchangeAndAsksForNewerOnes()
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

            // The exchanges the user may see, as 046 loads them after logging on: MCX (2) and NSE (4, not a commodity one).
            CUIFunctions.m_objExchangeList.Clear();
            CUIFunctions.m_objExchangeList["2"] = "MCX";
            CUIFunctions.m_objExchangeList["4"] = "NSE";
            List<tagInfoFeedRequestStructure> lstRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmActiveContract objForm = new CFrmActiveContract())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (lstRequests)
                        lstRequests.Add(f_stRequest);
                    f_objDataSet = Reply();
                };
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                WindowDriver.Wait(() => dgvGrid.Rows.Count == 2 && Convert.ToString(objForm.Tag).Contains("LUT"));
                ComboBox cmbExchange = FormFields.Get<ComboBox>(objForm, "m_TPExchangeComboBox");
                Assert.Equal(1, cmbExchange.Items.Count);
                Assert.Equal("MCX", cmbExchange.Text);
                tagInfoFeedRequestStructure stFirst = lstRequests[0];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_COMMODITY_MOST_ACTIVE_CONTRACT, stFirst.l_nMsgCode);
                Assert.Equal(2, stFirst.l_nSegmentId);
                Assert.Equal(1, stFirst.l_nInstrumentType);
                Assert.Equal("|1041=2|1195=-1|", Encoding.ASCII.GetString(stFirst.l_btFilterCriteria));

                Assert.Equal("GOLD", Convert.ToString(dgvGrid.Rows[0].Cells["sSymbol"].Value));
                Assert.Equal("71250", Convert.ToString(dgvGrid.Rows[0].Cells["nLastTradedPrice"].Value));
                Assert.Equal("5962", Convert.ToString(dgvGrid.Rows[1].Cells["nLastTradedPrice"].Value));
                Assert.Equal("", Convert.ToString(dgvGrid.Rows[1].Cells[frmUIBase.TERMINAL_COLUMN_NOPENING_PRICE].Value));
                Assert.Equal("Value(Crs)", dgvGrid.Columns[frmUIBase.TERMINAL_COLUMN_NTRADED_VALUE].HeaderText);
                Assert.Equal("LTP", dgvGrid.Columns["nLastTradedPrice"].HeaderText);
                // The MCX futures store's key: segment|instrument type|FT code|underlying|expiry (s from 1970)|strike|option.
                Assert.Equal("2|1|217|900|" + SecondsFrom1970(2026, 2, 5) + "|0|XX", Convert.ToString(dgvGrid.Rows[0].Cells["Key"].Value));
                Assert.Equal("2|1|294|1200|" + SecondsFrom1970(2026, 1, 19) + "|0|XX", Convert.ToString(dgvGrid.Rows[1].Cells["Key"].Value));
                Assert.False(dgvGrid.Columns["Key"].Visible);
                // The title (shown when the title bar is on, and printed) with the reply's last update time.
                Assert.Equal("Commodity - Active Contracts   LUT : 13-December-2026 15:55 IST", objForm.Tag);

                // The refresh timer's tick asks for the same contracts, newer than the reply's time stamp.
                FormFields.Call(objForm, "m_objRefreshTimer_Tick", null, EventArgs.Empty);
                WindowDriver.Wait(() => lstRequests.Count >= 2);
                Assert.Equal("|1041=2|1195=1418476500|", Encoding.ASCII.GetString(lstRequests[lstRequests.Count - 1].l_btFilterCriteria));
            }
        }

        [Fact]
        public void ListsNoExchangeAndAsksForNothingWhenNoCommodityExchangeIsAllowed()
        {
            CUIFunctions.m_objExchangeList.Clear();
            CUIFunctions.m_objExchangeList["4"] = "NSE";
            List<tagInfoFeedRequestStructure> lstRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmActiveContract objForm = new CFrmActiveContract())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (lstRequests)
                        lstRequests.Add(f_stRequest);
                    f_objDataSet = Reply();
                };
                objForm.Show();
                DateTime dtEnd = DateTime.Now.AddSeconds(2);
                WindowDriver.Wait(() => lstRequests.Count > 0 || DateTime.Now > dtEnd);
                Assert.Empty(lstRequests);
                Assert.Empty(FormFields.Get<ComboBox>(objForm, "m_TPExchangeComboBox").Items);
                Assert.Equal(0, FormFields.Get<DataGridView>(objForm, "m_dgvGridView").Rows.Count);
            }
        }
    }
}
