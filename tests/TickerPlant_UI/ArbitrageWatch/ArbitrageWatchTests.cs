/*
 * Opens the arbitrage watch and drives its configuration window to choose the NSE/BSE pairing and
 * a set of columns. It then feeds the watch NSE touchline and BSE market-picture messages built
 * here, and reads the cells it draws. The configuration event handler wired in OpenConfigured
 * rebuilds the watch with the chosen columns, so every test reaches a configured watch only
 * through that round trip. Cells are read from the watch's owner-draw hashtable by row key and
 * column header, so the tests check the text it would draw rather than the list view items.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.ArbitrageWatch
{
    // The arbitrage watch (046: Markets > Arbitrage Watch > EQ): the user picks a pairing and its fields in the
    // configuration window; the watch then shows, per scrip, each exchange's touchline and the spreads between them,
    // refreshed as the broadcasts come (046 adds a scrip with ProcessMessage(msg, 0), live updates come with flag 1).
    // Its constructor reads the chart address from the settings (MarketWatch/App.config, as 046's holds it).
    public class ArbitrageWatchTests
    {
        /// <summary>
        /// Builds an NSE equity touchline with segment 4 and instrument type 1; the price passed as
        /// LTP goes into the OHLC closing price field, and the assertions show the watch draws that
        /// field under NSE LTP.
        /// </summary>
        private static CTickerPlantNSEEQTouchline Nse(int f_nFTCode, string f_strName, int f_nBid, int f_nAsk, int f_nLtp)
        {
            CTickerPlantNSEEQTouchline objMsg = new CTickerPlantNSEEQTouchline();
            objMsg.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            objMsg.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objMsg.m_nFTCode = f_nFTCode;
            objMsg.m_btSeries = Encoding.ASCII.GetBytes("EQ");
            objMsg.m_btMarketType = (byte)'N';
            objMsg.m_objTickerPlantNSEEQBestBuySell.m_nBestBuyOrderPrice = f_nBid;
            objMsg.m_objTickerPlantNSEEQBestBuySell.m_nBestSellOrderPrice = f_nAsk;
            objMsg.m_objTickerPlantNSEEQOHLC.m_nClosingPrice = f_nLtp;
            objMsg.m_nTotalTradedQty = 1200;
            // CopyTo writes the name from offset 0 into the message's existing description buffer,
            // so the name must be no longer than that buffer.
            Encoding.ASCII.GetBytes(f_strName).CopyTo(objMsg.m_btFTDescription, 0);
            return objMsg;
        }

        /// <summary>
        /// Builds the BSE counterpart with segment 3, taking bid and ask from the first best
        /// buy/sell level and again carrying the LTP in the closing rate.
        /// </summary>
        private static CTickerPlantBSEEQMarketPictureInfo Bse(int f_nFTCode, string f_strName, int f_nBid, int f_nAsk, int f_nLtp)
        {
            CTickerPlantBSEEQMarketPictureInfo objMsg = new CTickerPlantBSEEQMarketPictureInfo();
            objMsg.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
            objMsg.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objMsg.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode = f_nFTCode;
            objMsg.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nBuyRate = f_nBid;
            objMsg.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQBestBuySell[0].m_nSellRate = f_nAsk;
            objMsg.m_objTickerPlantBSEEQMarketPictureDetail.m_objTickerPlantBSEEQOHLC.m_nCloseRate = f_nLtp;
            objMsg.m_objTickerPlantBSEEQMarketPictureDetail.m_nTradedVolume = 800;
            Encoding.ASCII.GetBytes(f_strName).CopyTo(objMsg.m_objTickerPlantBSEEQMarketPictureDetail.m_btFTDescription, 0);
            return objMsg;
        }

        // The text the watch shows for a scrip's row under a column header.
        private static string Cell(CfrmArbitrageWatch f_objWatch, string f_strRow, string f_strHeader)
        {
            // The owner-draw hashtable maps a row key, here the FT code as a string, to the cells
            // drawn for that row; a missing key gives null, which is how the tests tell that a row
            // is absent.
            m_stSubitem[] arrCells = (m_stSubitem[])f_objWatch.m_objMarketPictureHashforOwnerDraw[f_strRow];
            if (arrCells == null)
                return null;
            foreach (ColumnHeader objHeader in f_objWatch.MarketWatchListView.Columns)
            {
                if (objHeader.Text == f_strHeader)
                    return arrCells[objHeader.Index].text;
            }
            // A header the watch does not have throws instead of returning null, so a misspelt
            // column name cannot pass as an absent row.
            throw new ArgumentException("no column " + f_strHeader);
        }

        // Opens the watch as 046's menu handler does and configures it as the configuration window hands it back
        // (046's fields-process handler: re-initialise the watch with the chosen columns and pairing).
        private static CfrmArbitrageWatch OpenConfigured(string[] f_arrFields, out string f_strConfiguration)
        {
            CArbitrageWatchAttribute objAttribute = new CArbitrageWatchAttribute();
            objAttribute.PortFolioName = "";
            CfrmArbitrageWatch objWatch = new CfrmArbitrageWatch(new CColumnInfo(), objAttribute, 0, new MarketWatchProperties(), 1);
            string strConfiguration = null;
            // The whole configuration round trip runs inside this handler: it opens the
            // configuration window, ticks the fields, presses OK and disposes the window before
            // returning.
            objWatch.m_eventArbitrageWatchConfiguration += delegate (CArbitrageWatchAttribute f_objAttr, string f_strSelected, CColumnInfo f_objColumns, object f_objWindow, short f_nType)
            {
                using (CFrmArbitrageWatchConfiguration objConfiguration = new CFrmArbitrageWatchConfiguration(f_objAttr, f_strSelected, f_objColumns, f_nType))
                {
                    objConfiguration.m_eventConfigurationFieldsProcess += delegate (object f_objSender, CColumnInfo f_objColumnInfo, CArbitrageWatchAttribute f_objAttribute, string f_strChosen)
                    {
                        strConfiguration = f_strChosen;
                        // An empty pairing, which OK hands back when no field is ticked, leaves
                        // the watch as it was.
                        if (f_strChosen == "")
                            return;
                        CfrmArbitrageWatch objTarget = (CfrmArbitrageWatch)f_objWindow;
                        // The watch is torn down before it is initialised again with the columns
                        // and attribute that OK handed back; the pairing is set last, and the
                        // Selected Configuration label later shows it.
                        objTarget.DeInitializeMarketWatch(true);
                        objTarget.SetMarketWatchTitle("");
                        objTarget.InitializeMarketWatch(f_objColumnInfo, f_objAttribute);
                        objTarget.SetSelectedArbitrageConfiguration(f_strChosen);
                    };
                    objConfiguration.Show();
                    Application.DoEvents();
                    // The user picks NSE against BSE and ticks the fields.
                    FormFields.Get<RadioButton>(objConfiguration, "m_radioBtnNSEVsBSE").Checked = true;
                    ListView lstFields = FormFields.Get<ListView>(objConfiguration, "m_ListViewControlSelectFields");
                    // Each name must match an item key in the field list; an unknown name makes
                    // the indexer return null and the Checked assignment throw.
                    foreach (string strField in f_arrFields)
                        lstFields.Items[strField].Checked = true;
                    FormFields.Call(objConfiguration, "m_BtnOK_Click", null, EventArgs.Empty);
                }
            };
            objWatch.Show();
            Application.DoEvents();
            // The button raises the configuration event through the handler above, so the pairing
            // has been captured by the time it is copied out; it stays null if OK never raises the
            // fields event.
            FormFields.Call(objWatch, "m_btnConfiguration_Click", null, EventArgs.Empty);
            f_strConfiguration = strConfiguration;
            return objWatch;
        }

        [Fact]
        public void ShowsBothExchangesTouchlinesAndTheirSpreadForEachScrip()
        {
            string strConfiguration;
            using (CfrmArbitrageWatch objWatch = OpenConfigured(new[] { "Description", "NSE Bid", "NSE LTP", "BSE Ask", "BSE LTP",
                "NSE LTP-BSE LTP", "(NSE LTP-BSE LTP)%", "NSE Bid-BSE Ask" }, out strConfiguration))
            {
                Assert.Equal("NSE/BSE", strConfiguration);
                Assert.Equal("Selected Configuration: NSE/BSE", FormFields.Get<Label>(objWatch, "m_LblSelectedConfiguration").Text);

                // 046 adds two scrips, each with both exchanges' touchlines (prices in paise).
                Assert.Equal(0, objWatch.ProcessMessage(Nse(2885, "RELIANCE", 250010, 250060, 250050), 0));
                // The NSE and BSE messages for a scrip share one FT code, and the watch merges
                // them into one row under that code, so four messages give two rows.
                Assert.Equal(0, objWatch.ProcessMessage(Bse(2885, "RELIANCE", 249800, 249900, 249800), 0));
                Assert.Equal(0, objWatch.ProcessMessage(Nse(1594, "INFY", 150000, 150020, 150010), 0));
                Assert.Equal(0, objWatch.ProcessMessage(Bse(1594, "INFY", 150100, 150150, 150120), 0));
                Application.DoEvents();

                Assert.Equal(2, objWatch.GetNoOfItemsInArbitrageWatch());
                Assert.Equal("RELIANCE", Cell(objWatch, "2885", "Description"));
                // Prices come in paise: 250050 shows as 2500.50 and 249800 as 2498.00, so the
                // spread is 2.50, which is 0.10 as a percentage of either price; NSE Bid 2500.10
                // less BSE Ask 2499.00 gives 1.10.
                Assert.Equal("2500.50", Cell(objWatch, "2885", "NSE LTP"));
                Assert.Equal("2498.00", Cell(objWatch, "2885", "BSE LTP"));
                Assert.Equal("2.50", Cell(objWatch, "2885", "NSE LTP-BSE LTP"));
                Assert.Equal("0.10", Cell(objWatch, "2885", "(NSE LTP-BSE LTP)%"));
                Assert.Equal("1.10", Cell(objWatch, "2885", "NSE Bid-BSE Ask"));
                // For INFY the spreads turn negative: 1500.10 - 1501.20 = -1.10 and 1500.00 -
                // 1501.50 = -1.50.
                Assert.Equal("-1.10", Cell(objWatch, "1594", "NSE LTP-BSE LTP"));
                Assert.Equal("-1.50", Cell(objWatch, "1594", "NSE Bid-BSE Ask"));

                // A live BSE trade moves the spread; a live touchline of a scrip not in the watch adds nothing.
                Assert.Equal(0, objWatch.ProcessMessage(Bse(2885, "RELIANCE", 249800, 249900, 250200), 1));
                Assert.Equal(0, objWatch.ProcessMessage(Nse(500, "TCS", 300000, 300100, 300050), 1));
                // The live BSE message changes only the LTP, to 2502.00, so the spread becomes
                // 2500.50 - 2502.00 = -1.50.
                Assert.Equal("2502.00", Cell(objWatch, "2885", "BSE LTP"));
                Assert.Equal("-1.50", Cell(objWatch, "2885", "NSE LTP-BSE LTP"));
                // TCS arrived only as a live message, which adds no row, so Cell finds no key and
                // returns null.
                Assert.Null(Cell(objWatch, "500", "NSE LTP"));
                Assert.Equal(2, objWatch.GetNoOfItemsInArbitrageWatch());

                // The user deletes RELIANCE's row: it goes, and both its legs are released.
                string[] arrReleased = null;
                objWatch.BcastDeleteRequestevent += delegate (string[] f_arrKeys, short f_nType) { arrReleased = f_arrKeys; };
                // Rows are named by FT code, so the first row is RELIANCE's, and the Delete key
                // acts on the focused item.
                objWatch.MarketWatchListView.FocusedItem = objWatch.MarketWatchListView.Items[0];
                Assert.Equal("2885", objWatch.MarketWatchListView.FocusedItem.Name);
                FormFields.Call(objWatch, "m_ListViewControl_KeyDown", null, new KeyEventArgs(Keys.Delete));
                Assert.Equal(1, objWatch.GetNoOfItemsInArbitrageWatch());
                Assert.Null(Cell(objWatch, "2885", "NSE LTP"));
                // Two keys come back for the one row, matching its NSE and BSE legs.
                Assert.Equal(2, arrReleased.Length);
            }
        }

        [Fact]
        public void ReopenedConfigurationTicksTheWatchsSpreadColumns()
        {
            string strConfiguration;
            // The second configuration window is built from the watch's own columns through
            // FillSelectFields, with the pairing passed as NSE/BSE.
            using (CfrmArbitrageWatch objWatch = OpenConfigured(new[] { "Description", "NSE LTP-BSE LTP", "(NSE LTP-BSE LTP)%" }, out strConfiguration))
            using (CFrmArbitrageWatchConfiguration objConfiguration = new CFrmArbitrageWatchConfiguration(new CArbitrageWatchAttribute(), "NSE/BSE", objWatch.FillSelectFields(), 1))
            {
                // The user opens the configuration again: the watch's columns are ticked, no other.
                objConfiguration.Show();
                Application.DoEvents();
                ListView lstFields = FormFields.Get<ListView>(objConfiguration, "m_ListViewControlSelectFields");
                Assert.True(lstFields.Items["NSE LTP-BSE LTP"].Checked);
                Assert.True(lstFields.Items["(NSE LTP-BSE LTP)%"].Checked);
                Assert.False(lstFields.Items["NSE Bid"].Checked);
            }
        }

        [Fact]
        public void ConfigurationWithNoFieldTickedHandsBackNoPairing()
        {
            string strConfiguration;
            // No field is ticked, so OK hands back an empty pairing and the handler returns before
            // re-initialising the watch.
            using (CfrmArbitrageWatch objWatch = OpenConfigured(new string[0], out strConfiguration))
            {
                Assert.Equal("", strConfiguration);
                // the watch keeps no column but its blank first one
                Assert.Equal(1, objWatch.MarketWatchListView.Columns.Count);
            }
        }
    }
}
