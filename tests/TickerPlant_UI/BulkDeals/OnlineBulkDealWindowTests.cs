using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.BulkDeals
{
    // The portfolio bulk deal window (046: Markets > Online Bulk Deals > Portfolio). The main program puts the key of each
    // scrip of the chosen portfolio into m_objEventBCastHash (ProcessBulkDealPortfolioInfo) and pumps every block deal
    // the feed sends into ProcessMessage; the window shows, newest first, the portfolio's deals that reach the
    // configured quantity and value (NSE equity by default: 1 share, Rs 500000), the traded value in crores.
    public class OnlineBulkDealWindowTests
    {
        private static CTickerPlantBlockDealInfo NseEquityDeal(int f_nFTCode, string f_strSymbol, int f_nPrice, int f_nQty, char f_cBuySell)
        {
            CTickerPlantBlockDealInfo objDeal = new CTickerPlantBlockDealInfo();
            objDeal.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            objDeal.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objDeal.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = 1449223200;   // seconds from 1980: 03-Dec-2025 10:00
            objDeal.m_nFTCode = f_nFTCode;
            Encoding.ASCII.GetBytes(f_strSymbol).CopyTo(objDeal.m_btSymbol, 0);
            Encoding.ASCII.GetBytes("EQ").CopyTo(objDeal.m_btSeries, 0);
            objDeal.m_btMarketType = (byte)'N';
            objDeal.BuySellIndicator = (byte)f_cBuySell;
            objDeal.m_nLastTradedPrice = f_nPrice;
            objDeal.m_nClosePrice = f_nPrice;
            objDeal.m_nHighPrice = f_nPrice + 1000;
            objDeal.m_nLowPrice = f_nPrice - 1000;
            objDeal.m_nAvgPrice = f_nPrice;
            objDeal.PreviousBDLTP = f_nPrice - f_nPrice / 21;
            objDeal.m_nLastBlockDealQty = f_nQty;
            objDeal.m_nTotalVolume = f_nQty * 3;
            return objDeal;
        }

        [Fact]
        public void ShowsThePortfoliosDealsThatReachTheThresholdsNewestFirst()
        {
            List<string> objProfiles = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmOnlineBulkDeal objForm = new CFrmOnlineBulkDeal())
            {
                objForm.m_eventApplyProfile += (f_strProfile, f_objWindow) => objProfiles.Add(f_strProfile);
                objForm.Show();
                Application.DoEvents();

                // The portfolio holds RELIANCE (2885) and INFY (1594) on NSE equity, keyed as 046 keys them.
                foreach (int nFTCode in new[] { 2885, 1594 })
                {
                    string strKey = "";
                    TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(4, 1, nFTCode, Encoding.ASCII.GetBytes("EQ"), (byte)'N', ref strKey);
                    objForm.m_objEventBCastHash.Add(strKey, "4|1|1|" + nFTCode + "|EQ");
                }

                Assert.Equal(0, objForm.ProcessMessage(NseEquityDeal(2885, "RELIANCE", 250000, 1000, 'B')));
                // Below the value threshold (100 x 10.00), and a scrip outside the portfolio: not shown.
                Assert.Equal(0, objForm.ProcessMessage(NseEquityDeal(1594, "INFY", 1000, 100, 'S')));
                Assert.Equal(0, objForm.ProcessMessage(NseEquityDeal(11536, "TCS", 400000, 5000, 'B')));
                Assert.Equal(0, objForm.ProcessMessage(NseEquityDeal(1594, "INFY", 150000, 20000, 'S')));

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal("INFY", BulkDealGrid.Cell(dgvGrid, 0, "sSymbol"));
                Assert.Equal("INFY EQ", BulkDealGrid.Cell(dgvGrid, 0, "SSYMBOL_INFO"));
                Assert.Equal("S", BulkDealGrid.Cell(dgvGrid, 0, "BUY_SELL_INDICATOR"));
                Assert.Equal("1500.00", BulkDealGrid.Cell(dgvGrid, 0, "nLastTradedPrice"));
                Assert.Equal("20000", BulkDealGrid.Cell(dgvGrid, 0, "NDIFF_VOLUME"));
                Assert.Equal("3.00", BulkDealGrid.Cell(dgvGrid, 0, "nTradedValue"));           // 1500 x 20000 = 3 crore
                Assert.Equal("RELIANCE", BulkDealGrid.Cell(dgvGrid, 1, "sSymbol"));
                Assert.Equal("0.25", BulkDealGrid.Cell(dgvGrid, 1, "nTradedValue"));
                Assert.Equal("5.00", BulkDealGrid.Cell(dgvGrid, 1, "%Change"));                 // against the previous deal's 2380.96
                Assert.Equal("03-Dec-2025 10:00:00", BulkDealGrid.Cell(dgvGrid, 1, "dtDateTime"));

                // Applying a typed portfolio with every filter cleared is refused; with the filters back the main
                // program is asked for the portfolio.
                ComboBox cboProfiles = FormFields.Get<ComboBox>(objForm, "m_ComboBoxProfiles");
                global::FennoRel.CTickerPlantCheckComboBoxMVT cboFilter = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objForm, "m_TPComboBoxFilter");
                cboProfiles.Text = "Banks";
                cboFilter.ClearSelection();
                WindowDriver.Click(objForm, "m_BtnApply");
                WindowDriver.Wait(() => objBoxes.Texts.Count > 0);
                Assert.Equal(new[] { "Please select Filter(s)." }, objBoxes.Texts.ToArray());
                Assert.Empty(objProfiles);

                cboFilter.selectAllItems();
                WindowDriver.Click(objForm, "m_BtnApply");
                Assert.Equal(new[] { "Banks" }, objProfiles.ToArray());
            }
        }

        // The grid holds the 100 newest deals: once full, a deal outside the configured LTP range takes no row away; a
        // deal inside it goes on top and the oldest row goes.
        [Fact]
        public void AFullGridKeepsItsRowsWhenADealFailsTheFilter()
        {
            using (CFrmOnlineBulkDeal objForm = new CFrmOnlineBulkDeal())
            {
                objForm.Show();
                Application.DoEvents();
                string strKey = "";
                TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(4, 1, 2885, Encoding.ASCII.GetBytes("EQ"), (byte)'N', ref strKey);
                objForm.m_objEventBCastHash.Add(strKey, "4|1|1|2885|EQ");
                objForm.m_objEventTrackerConfiguration_m_EventConfApply(new CEventTrackerConfiguration { m_strLTPMoreThan = "2000", m_strLTPLessThan = "3000" });
                for (int nDeal = 0; nDeal < 100; nDeal++)
                    Assert.Equal(0, objForm.ProcessMessage(NseEquityDeal(2885, "RELIANCE", 250000 + nDeal * 100, 1000, 'B')));
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal(100, dgvGrid.Rows.Count);

                Assert.Equal(0, objForm.ProcessMessage(NseEquityDeal(2885, "RELIANCE", 150000, 1000, 'S')));
                Assert.Equal(100, dgvGrid.Rows.Count);
                Assert.Equal("2500.00", BulkDealGrid.Cell(dgvGrid, 99, "nLastTradedPrice"));

                Assert.Equal(0, objForm.ProcessMessage(NseEquityDeal(2885, "RELIANCE", 260000, 1000, 'B')));
                Assert.Equal(100, dgvGrid.Rows.Count);
                Assert.Equal("2600.00", BulkDealGrid.Cell(dgvGrid, 0, "nLastTradedPrice"));
                Assert.Equal("2501.00", BulkDealGrid.Cell(dgvGrid, 99, "nLastTradedPrice"));
            }
        }

        // The log-on's privileges delay NSE and BSE equity but not MCX-SX: the predefined portfolios stay offered.
        [Fact]
        public void OffersThePredefinedPortfoliosWhileMcxSxEquityIsLive()
        {
            System.Collections.Hashtable objPrivileges = CCommonFunctions.m_objUserPrivilegesHash;
            CCommonFunctions.m_objUserPrivilegesHash = new System.Collections.Hashtable { { "3|1", "15" }, { "4|1", "15" }, { "34|3", "0" } };
            try
            {
                using (CFrmOnlineBulkDeal objForm = new CFrmOnlineBulkDeal())
                {
                    objForm.Show();
                    Application.DoEvents();
                    FormFields.Call(objForm, "m_ContextMenuStrip_Opening", null, new System.ComponentModel.CancelEventArgs());
                    Assert.True(FormFields.Get<ToolStripMenuItem>(objForm, "m_ToolStripMenuItemPredefinedPortfolio").Enabled);
                }
            }
            finally
            {
                CCommonFunctions.m_objUserPrivilegesHash = objPrivileges;
            }
        }
    }
}
