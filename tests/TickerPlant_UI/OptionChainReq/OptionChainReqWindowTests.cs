/*
 * Drives the option chain window from end to end under xUnit. Each test writes a scrip master
 * table, opens the data layer and prepares touchlines, either in an NSE store or built by hand in
 * the handler. It then shows the window and wires its events, so that the web-service request
 * returns a fixed chain and each contract's touchline request is answered through ProcessMessage.
 * The test picks exchange, symbol and expiry, types the gap and underlying, clicks Apply, waits
 * for the call and put grids to fill and checks the cells against hand-worked Black-Scholes
 * figures. Expiries and quote stamps are seconds from the start of 1980, and NSE F&O prices and
 * strikes are in paise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_UI;
using Tests.OleDb;
using Xunit;

namespace Tests.SolveLia.OptionChainReq
{
    /// <summary>
    /// The option chain window (046: Markets/Option Chain): the user picks NSE, OPTIDX, a symbol and an expiry of the
    /// options scrip master, and Apply asks the data web service for the chain around the money (table 0 the calls,
    /// table 1 the puts); the strike grid lists the strikes, and for each contract the main program hands back its
    /// touchline from the NSE store (ProcessMessage, snapshot), which the window files as a row of the call or the put
    /// grid, in the columns of its built-in profile, with the implied volatility and Greeks it solves from the typed
    /// underlying price.
    /// </summary>
    public class OptionChainReqWindowTests
    {
        /// <summary>
        /// Copies the ASCII form of f_str into a zero-filled array of f_nSize bytes, the fixed
        /// width of a feed text field: "OPTIDX" into 7 bytes gives six letters and one zero byte. A
        /// string longer than f_nSize makes GetBytes throw ArgumentException.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nSize)
        {
            byte[] bt = new byte[f_nSize];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// Whole seconds between the two instants, with the fraction dropped by the int cast. An
        /// int holds about 68 years of seconds, so every instant used here fits when counted from
        /// the 1980 base.
        /// </summary>
        private static int Seconds(DateTime f_dtFrom, DateTime f_dtTo)
        {
            return (int)(f_dtTo - f_dtFrom).TotalSeconds;
        }

        // The touchline the feed sent for a contract, as the main program keeps it in its NSE store (prices in paise).
        private static void Touchline(CNSEDataInfo f_objStore, int f_nFTCode, string f_strType, int f_nStrike, int f_nExpiry, int f_nTime,
            int f_nClose, int f_nBid, int f_nAsk, int f_nVolume)
        {
            // The header carries the quote time as its timestamp. Symbol and instrument are fixed
            // to NIFTY and OPTIDX, the best bid quantity to 750 and the best ask quantity to 1500,
            // which the first test reads back from the grids. The close is written both as last
            // traded and as closing price.
            tagInfoFeedNSEFAOTouchline st = new tagInfoFeedNSEFAOTouchline
            {
                InfoFeedMsgHeader = new tagInfoFeedMsgHeader { SegmentId = 4, InstrumentType = 2, MsgCode = 1, MsgTimeStamp = f_nTime, MsgVersion = new byte[12] },
                FTCode = f_nFTCode, Instrument = Bytes("OPTIDX", 7), Symbol = Bytes("NIFTY", 11), ExpiryDate = f_nExpiry, StrikePrice = f_nStrike,
                OptionType = Bytes(f_strType, 3), MarketType = (byte)'N', TotalTradedQty = f_nVolume, LastTradedPrice = f_nClose,
                InfoFeedNSEFAOBestBuySell = new tagInfoFeedNSEFAOBestBuySell { BestBuyOrderPrice = f_nBid, BestBuyOrderQty = 750, BestSellOrderPrice = f_nAsk, BestSellOrderQty = 1500 },
                InfoFeedNSEFAOOHLC = new tagInfoFeedNSEFAOOHLC { ClosingPrice = f_nClose }
            };
            // The struct is converted to the store's class form and then stored. Both calls must
            // return 0, so a failure stops the test during setup instead of surfacing later as an
            // empty grid.
            CTickerPlantNSEFAOTouchline objTouchline = new CTickerPlantNSEFAOTouchline();
            Assert.Equal(0, f_objStore.ConvertStructToClassInfo(st, objTouchline));
            Assert.Equal(0, f_objStore.AddOrUpdateNSEFAOTouchlineInfo(objTouchline));
        }

        // The chain the data web service returns: table 0 the calls, table 1 the puts, two strikes each.
        private static DataSet Chain(int f_nExpiry)
        {
            // One table per side, calls first with codes 35001 and 35003, then puts with 35002 and
            // 35004. These match the codes the first test stores, so every chain row can be
            // answered from the store. Every column but nStrikePrice is text. DisplayStrikePrice
            // is what the strike grid shows, and nStrikePrice (1000000 for 10000.00) has to equal
            // the stored touchline's strike for the store lookup to find it.
            DataSet objReply = new DataSet();
            foreach (object[] arrSide in new[] { new object[] { "CE", 35001 }, new object[] { "PE", 35002 } })
            {
                DataTable objTable = objReply.Tables.Add();
                foreach (string strColumn in new[] { "sSymbol", "nFTCode", "sInstrumentName", "sOptionType", "sExpiryDate", "DisplayStrikePrice" })
                    objTable.Columns.Add(strColumn);
                objTable.Columns.Add("nStrikePrice", typeof(int));
                objTable.Rows.Add("NIFTY", arrSide[1].ToString(), "OPTIDX", arrSide[0], f_nExpiry.ToString(), "10000.00", 1000000);
                // The second strike's code is the side's code plus 2: 35001 + 2 = 35003 for the
                // call and 35002 + 2 = 35004 for the put.
                objTable.Rows.Add("NIFTY", ((int)arrSide[1] + 2).ToString(), "OPTIDX", arrSide[0], f_nExpiry.ToString(), "10200.00", 1020000);
            }
            return objReply;
        }

        [Fact]
        public void ShowsEachStrikesCallAndPutQuotesWithTheGreeksSolvedFromTheTypedUnderlying()
        {
            WindowDriver.SetVisualDefaults();
            // Expiry 28 Mar 2024; the window reads NSE F&O expiries (master, feed, web service) in seconds from 1980.
            DateTime dtExpiry = new DateTime(2024, 3, 28);
            // The same int is used for the master rows, every touchline and the chain reply, so
            // the expiry compares equal wherever the window matches on it.
            int nExpiry = Seconds(new DateTime(1980, 1, 1), dtExpiry);
            // A call and a put at each of two strikes, all under symbol code 26000; each entry of
            // the column spec gives a name, a type letter and a width. Index 1 of the symbol and
            // expiry lists is where NIFTY and this expiry appear below.
            MasterTable.Write("NSEOptionsScripMaster", "sSymbol C 10 0, nFTCode N 10 0, sInstName C 6 0, sOptType C 2 0, nStrikePr N 10 0, nExpryDate N 10 0",
                new object[] { "NIFTY", 26000, "OPTIDX", "CE", 1000000, nExpiry },
                new object[] { "NIFTY", 26000, "OPTIDX", "PE", 1000000, nExpiry },
                new object[] { "NIFTY", 26000, "OPTIDX", "CE", 1020000, nExpiry },
                new object[] { "NIFTY", 26000, "OPTIDX", "PE", 1020000, nExpiry });
            MasterTable.OpenDataLayer();
            // Quotes stamped 36.5 days before the 16:30 close of expiry day: T = 0.1 year. Prices are Black-Scholes at 20 %
            // volatility for S = 10000, r = q = 0 (the window solves with none): K = 10000: d1 = 0.02 x 0.1 / (0.2 x sqrt(0.1))
            // = 0.031623, call = put = 10000 (N(d1) - N(d1 - 0.063246)) = 252.27, call delta N(d1) = 0.5126, put -0.4874;
            // K = 10200: d1 = (ln(10000/10200) + 0.002) / 0.063246 = -0.281484, call = 167.18, put = 367.18, call delta
            // 0.3892, put -0.6108.
            int nQuoteTime = Seconds(new DateTime(1980, 1, 1), dtExpiry.AddHours(16.5).AddDays(-36.5));
            // A fresh store holds the four touchlines the window will ask for. Prices are in
            // paise, so 25227 is the hand-worked premium 252.27.
            CNSEDataInfo objStore = new CNSEDataInfo();
            // Call at 10000: close 252.27, bid 252.00, ask 252.50, volume 4200; the next three
            // calls follow the same argument order.
            Touchline(objStore, 35001, "CE", 1000000, nExpiry, nQuoteTime, 25227, 25200, 25250, 4200);
            Touchline(objStore, 35003, "CE", 1020000, nExpiry, nQuoteTime, 16718, 16700, 16740, 3100);
            Touchline(objStore, 35002, "PE", 1000000, nExpiry, nQuoteTime, 25227, 25210, 25240, 3900);
            Touchline(objStore, 35004, "PE", 1020000, nExpiry, nQuoteTime, 36718, 36690, 36730, 1800);

            // Every request the window sends to the web service, so the test can check that none
            // follows the refused Apply and exactly one follows the accepted Apply.
            List<tagInfoFeedRequestStructure> objAsked = new List<tagInfoFeedRequestStructure>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmOptionChainReq objWindow = new CFrmOptionChainReq())
            {
                // 046's handlers: the feed subscriptions and the other exchanges' look-ups (doing nothing here), and the
                // touchline of each contract of the chain, handed back from the store as a snapshot.
                foreach (EventInfo objEvent in typeof(CFrmOptionChainReq).GetEvents(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    // Every public event the window declares whose name starts with m_event gets a
                    // handler with an empty body. It is built as an expression tree and compiled,
                    // so the test need not name each delegate type. The touchline event is skipped
                    // here because it gets the real handler below.
                    if (objEvent.Name.StartsWith("m_event") && objEvent.Name != "m_eventOptionchaintouchlineData")
                    {
                        // The parameter types come from the delegate's Invoke method, so the
                        // compiled lambda matches whatever signature the event's delegate type
                        // declares.
                        ParameterInfo[] arrParameters = objEvent.EventHandlerType.GetMethod("Invoke").GetParameters();
                        objEvent.AddEventHandler(objWindow, Expression.Lambda(objEvent.EventHandlerType, Expression.Empty(),
                            Array.ConvertAll(arrParameters, objParameter => Expression.Parameter(objParameter.ParameterType))).Compile());
                    }
                }
                // Looks up the requested contract in the store by code, instrument, expiry, strike
                // and option type. Only on a 0 return does it hand the record back through
                // ProcessMessage with type 0; a contract missing from the store gets no call.
                objWindow.m_eventOptionchaintouchlineData += delegate (CFrmOptionChainReq f_objForm, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType)
                {
                    CTickerPlantNSEFAOTouchline objRecord = new CTickerPlantNSEFAOTouchline();
                    if (objStore.GetNSEFAOTouchlineRecord(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, objRecord) == 0)
                    {
                        f_objForm.ProcessMessage(objRecord, 0);
                    }
                };
                // Logs the request and replaces the ref DataSet with the fixed two-strike chain;
                // the window reads whatever DataSet the handler leaves in that reference.
                objWindow.GetWebServiceDataEvent += delegate (object f_objForm, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    objAsked.Add(f_stRequest);
                    f_objDataSet = Chain(nExpiry);
                };
                objWindow.StartPosition = FormStartPosition.CenterScreen;
                // Showing the form and pumping pending messages once lets its Load handling run,
                // so its combo boxes are filled before the test reads them.
                objWindow.Show();
                Application.DoEvents();

                ComboBox cmbSymbol = FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxSymbol");
                ComboBox cmbExpiry = FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExpiry");
                // The window opens on NSE and OPTIDX without user input. The test asserts these
                // defaults rather than setting them.
                Assert.Equal("NSE", FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExchange").Text);
                Assert.Equal("OPTIDX", FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxInstrument").Text);
                // Setting SelectedIndex raises SelectedIndexChanged, as a user's pick would. The
                // symbol is picked before the expiry.
                cmbSymbol.SelectedIndex = 1;
                Assert.Equal("NIFTY", cmbSymbol.Text);
                cmbExpiry.SelectedIndex = 1;
                Assert.Equal("28 MAR 2024", cmbExpiry.Text);

                // A gap of zero: refused, nothing asked.
                TextBox txtGap = FormFields.Get<TextBox>(objWindow, "m_txtGap");
                txtGap.Text = "0";
                WindowDriver.Click(objWindow, "m_BtnApply");
                // The box text is read back from objBoxes.Texts; this one entry is the whole
                // expected list.
                Assert.Equal(new[] { "Gap cannot be zero" }, objBoxes.Texts);
                Assert.Empty(objAsked);

                // Gap 200 matches the 200-point spacing of the two strikes. Ticking the underlying
                // box has the window take the typed 10000 as S.
                txtGap.Text = "200";
                FormFields.Get<CheckBox>(objWindow, "m_chkBoxUnderlying").Checked = true;
                FormFields.Get<TextBox>(objWindow, "m_txtUnderlying").Text = "10000";
                WindowDriver.Click(objWindow, "m_BtnApply");
                DataGridView dgvCall = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView_Call");
                DataGridView dgvStrike = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView_StrikePrice");
                DataGridView dgvPut = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView_Put");
                // Rows arrive as touchlines are processed, so the test polls until both grids hold
                // two rows instead of checking right after the click.
                WindowDriver.Wait(() => dgvCall.Rows.Count == 2 && dgvPut.Rows.Count == 2);

                // The chain at the money of NIFTY (its code in the master) for the picked expiry and gap, on NSE F&O.
                Assert.Single(objAsked);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_OPTION_CHAIN_AT_THE_MONEY, objAsked[0].l_nMsgCode);
                Assert.Equal(4, objAsked[0].l_nSegmentId);
                // The filter is ASCII text of entries that each end in a bar. The test only checks
                // that each expected value appears after an equals sign and before a bar, not the
                // entries' names or order.
                string strFilter = Encoding.ASCII.GetString(objAsked[0].l_btFilterCriteria);
                // 26000 is the symbol's code from the master rows written above; the chain reply
                // does not carry it.
                foreach (string strPart in new[] { "=OPTIDX|", "=" + nExpiry + "|", "=200|", "=26000|" })
                    Assert.Contains(strPart, strFilter);

                // The strike grid shows the DisplayStrikePrice text as given, one row per strike,
                // lower strike first.
                Assert.Equal(new[] { "10000.00", "10200.00" }, dgvStrike.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Strike Price"].Value.ToString()).ToArray());
                // Only the visible columns are compared, in the order of the Columns collection,
                // so hidden columns of the profile do not affect the check.
                Assert.Equal(new[] { "OI", "Net Chg OI", "% Chg OI", "Volume", "% Chg Vol", "IV", "DELTA", "GAMMA", "THETA", "LTP", "BIDQTY", "BIDPRICE",
                    "ASKPRICE", "ASKQTY", "Underlying Price" }, dgvPut.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray());
                // Each case gives the grid, the row, LTP, bid, ask, volume and the expected delta.
                // Bid and ask lose their trailing zeros (25200 → 252, 25250 → 252.5), while LTP
                // keeps two decimals (25227 → 252.27).
                foreach (object[] arrCase in new[]
                {
                    new object[] { dgvCall, 0, "252.27", "252", "252.5", "4200", 0.5126 },
                    new object[] { dgvCall, 1, "167.18", "167", "167.4", "3100", 0.3892 },
                    new object[] { dgvPut, 0, "252.27", "252.1", "252.4", "3900", -0.4874 },
                    new object[] { dgvPut, 1, "367.18", "366.9", "367.3", "1800", -0.6108 }
                })
                {
                    DataGridViewRow objRow = ((DataGridView)arrCase[0]).Rows[(int)arrCase[1]];
                    // Bid and ask quantities are 750 and 1500 for every contract, as set in
                    // Touchline. COMMODITY_SPOT_PRICE shows the typed underlying, 10000.
                    Assert.Equal(new[] { (string)arrCase[2], "750", (string)arrCase[3], (string)arrCase[4], "1500", (string)arrCase[5], "10000" },
                        new[] { "nLTP", "nBestBuyQty", "Bid", "Ask", "nBestSellQty", "Volume", "COMMODITY_SPOT_PRICE" }.Select(c => Convert.ToString(objRow.Cells[c].Value)).ToArray());
                    // The window solves the volatility by halving to 0.0001 and shows it as a fraction.
                    Assert.InRange(Convert.ToDouble(objRow.Cells["NIMPLIED_VOLATILITY"].Value), 0.1998, 0.2002);
                    // Delta must lie within 0.0005 of the hand value, for example 0.5126 for the
                    // at-the-money call and 0.5126 - 1 = -0.4874 for its put.
                    Assert.InRange(Convert.ToDouble(objRow.Cells["NDELTA"].Value), (double)arrCase[6] - 0.0005, (double)arrCase[6] + 0.0005);
                }
                // Still only the gap box: the accepted Apply and the four touchlines added no
                // message.
                Assert.Single(objBoxes.Texts);
            }
        }

        /// <summary>
        /// One call and one put at the same strike, price and expiry, differing only in when they
        /// were quoted. The call row must get a solved volatility and the put row must not.
        /// </summary>
        [Fact]
        public void SolvesTheVolatilityThroughTheExpiryDayAndNotForAContractPastIt()
        {
            WindowDriver.SetVisualDefaults();
            DateTime dtExpiry = new DateTime(2024, 3, 28);
            DateTime dtBase = new DateTime(1980, 1, 1);
            int nExpiry = Seconds(dtBase, dtExpiry);
            MasterTable.Write("NSEOptionsScripMaster", "sSymbol C 10 0, nFTCode N 10 0, sInstName C 6 0, sOptType C 2 0, nStrikePr N 10 0, nExpryDate N 10 0",
                new object[] { "NIFTY", 26000, "OPTIDX", "CE", 1000000, nExpiry },
                new object[] { "NIFTY", 26000, "OPTIDX", "PE", 1000000, nExpiry });
            MasterTable.OpenDataLayer();
            // The call is quoted at 10:00 of its expiry day, 6.5 hours before the 16:30 close: T = 0.00074201 year, and at
            // 20 % volatility S = K = 10000 give 10000 (2 N(0.002724) - 1) = 21.73. The put is quoted at 10:00 of the day
            // after: it has expired, and no volatility is solved for it.
            CNSEDataInfo objStore = new CNSEDataInfo();
            // Call stamped at expiry midnight + 10 h, inside expiry day and before the close;
            // close 21.73 in paise.
            Touchline(objStore, 35001, "CE", 1000000, nExpiry, Seconds(dtBase, dtExpiry.AddHours(10)), 2173, 2170, 2175, 4200);
            // Put stamped at expiry midnight + 34 h, which is 10:00 the next day and past the
            // close, with the same prices.
            Touchline(objStore, 35002, "PE", 1000000, nExpiry, Seconds(dtBase, dtExpiry.AddHours(34)), 2173, 2170, 2175, 3900);

            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmOptionChainReq objWindow = new CFrmOptionChainReq())
            {
                foreach (EventInfo objEvent in typeof(CFrmOptionChainReq).GetEvents(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    if (objEvent.Name.StartsWith("m_event") && objEvent.Name != "m_eventOptionchaintouchlineData")
                    {
                        ParameterInfo[] arrParameters = objEvent.EventHandlerType.GetMethod("Invoke").GetParameters();
                        objEvent.AddEventHandler(objWindow, Expression.Lambda(objEvent.EventHandlerType, Expression.Empty(),
                            Array.ConvertAll(arrParameters, objParameter => Expression.Parameter(objParameter.ParameterType))).Compile());
                    }
                }
                objWindow.m_eventOptionchaintouchlineData += delegate (CFrmOptionChainReq f_objForm, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType)
                {
                    CTickerPlantNSEFAOTouchline objRecord = new CTickerPlantNSEFAOTouchline();
                    if (objStore.GetNSEFAOTouchlineRecord(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, objRecord) == 0)
                    {
                        f_objForm.ProcessMessage(objRecord, 0);
                    }
                };
                objWindow.GetWebServiceDataEvent += delegate (object f_objForm, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    f_objDataSet = Chain(nExpiry);
                };
                objWindow.StartPosition = FormStartPosition.CenterScreen;
                objWindow.Show();
                Application.DoEvents();

                FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxSymbol").SelectedIndex = 1;
                FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExpiry").SelectedIndex = 1;
                FormFields.Get<TextBox>(objWindow, "m_txtGap").Text = "200";
                FormFields.Get<CheckBox>(objWindow, "m_chkBoxUnderlying").Checked = true;
                FormFields.Get<TextBox>(objWindow, "m_txtUnderlying").Text = "10000";
                WindowDriver.Click(objWindow, "m_BtnApply");
                DataGridView dgvCall = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView_Call");
                DataGridView dgvPut = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView_Put");
                // The chain reply still lists two strikes per side, but only the 10000 contracts
                // are in the master and the store, and the grids are expected to settle at one row
                // each.
                WindowDriver.Wait(() => dgvCall.Rows.Count == 1 && dgvPut.Rows.Count == 1);

                // The call solved from 21.73 at T = 0.00074201 must come within 0.199 to 0.201.
                Assert.InRange(Convert.ToDouble(dgvCall.Rows[0].Cells["NIMPLIED_VOLATILITY"].Value), 0.199, 0.201);
                // The expired put's volatility cell holds 0, not an empty value.
                Assert.Equal("0", Convert.ToString(dgvPut.Rows[0].Cells["NIMPLIED_VOLATILITY"].Value));
                // No box at all, because a valid gap and underlying are typed before the only
                // Apply.
                Assert.Empty(objBoxes.Texts);
            }
        }

        [Fact]
        public void ShowsTheGreeksOfAnNseCurrencyOptionSolvedFromTheTypedUnderlying()
        {
            WindowDriver.SetVisualDefaults();
            DateTime dtBase = new DateTime(1980, 1, 1);
            DateTime dtExpiry = new DateTime(2024, 3, 26);
            int nExpiry = Seconds(dtBase, dtExpiry);
            // The NCX master has no code column; the symbol's code comes from the
            // m_eventCallNCXSymbol handler below. Strike 900000 is shown as 90.0000.
            MasterTable.Write("NCXFAOScripMaster", "sSymbol C 10 0, sInstName C 6 0, sOptType C 2 0, nStkPrice N 10 0, nExpDate N 10 0",
                new object[] { "EURINR", "OPTCUR", "CE", 900000, nExpiry },
                new object[] { "EURINR", "OPTCUR", "PE", 900000, nExpiry });
            MasterTable.OpenDataLayer();
            // Quoted 36.5 days before the 17:00 close of expiry day: T = 0.1 year. At 10 % volatility S = K = 90 give
            // call = put = 90 (N(0.015811) - N(-0.015811)) = 1.1354; at 1.14 the volatility is 10.04 %, call delta 0.5063.
            int nQuoteTime = Seconds(dtBase, dtExpiry.AddHours(17).AddDays(-36.5));

            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmOptionChainReq objWindow = new CFrmOptionChainReq())
            {
                foreach (EventInfo objEvent in typeof(CFrmOptionChainReq).GetEvents(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    // No event is skipped here, so the two events given real handlers below also
                    // get the empty one. A multicast event keeps both handlers, and the empty one
                    // does nothing when raised.
                    if (objEvent.Name.StartsWith("m_event"))
                    {
                        ParameterInfo[] arrParameters = objEvent.EventHandlerType.GetMethod("Invoke").GetParameters();
                        objEvent.AddEventHandler(objWindow, Expression.Lambda(objEvent.EventHandlerType, Expression.Empty(),
                            Array.ConvertAll(arrParameters, objParameter => Expression.Parameter(objParameter.ParameterType))).Compile());
                    }
                }
                // Fills the table the window passes by reference with code 44001 for EURINR, the
                // only symbol offered.
                objWindow.m_eventCallNCXSymbol += delegate (string f_strInstrument, ref System.Collections.Hashtable f_objSymbols)
                {
                    f_objSymbols.Add("44001", "EURINR");
                };
                // The touchline of each contract, as 046 hands it back from its NCX store.
                objWindow.m_eventOptionChainNSECURTouchlineData += delegate (CFrmOptionChainReq f_objForm, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType)
                {
                    // The record is built by hand from the requested code, expiry, strike and
                    // option type and stamped at nQuoteTime, so whichever contract is asked for
                    // comes back quoted.
                    CTickerPlantNCXFAOTouchline objRecord = new CTickerPlantNCXFAOTouchline();
                    objRecord.m_objTickerPlantMsgHeader.m_nSegmentId = 35;
                    objRecord.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    objRecord.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                    objRecord.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = nQuoteTime;
                    objRecord.m_nFTCode = f_nFTCode;
                    objRecord.m_nExpiryDate = f_nExpiryDate;
                    objRecord.m_nStrikePrice = f_nStrikePrice;
                    // Copies the option type into the record's own array, which must be at least
                    // as long as the requested bytes or Array.Copy throws.
                    Array.Copy(f_btOptionType, objRecord.m_btOptionType, f_btOptionType.Length);
                    // Gives every best buy and best sell level a new empty object. The loop runs
                    // over the buy array's length, so the sell array must be at least as long.
                    for (int nLevel = 0; nLevel < objRecord.m_objTickerPlantNCXFAOBestBuy.Length; nLevel++)
                    {
                        objRecord.m_objTickerPlantNCXFAOBestBuy[nLevel] = new CTickerPlantNCXFAOBestBuy();
                        objRecord.m_objTickerPlantNCXFAOBestSell[nLevel] = new CTickerPlantNCXFAOBestSell();
                    }
                    // Closing price 114, the 1.14 from which the 10.04 % volatility is worked, for
                    // both call and put. No last traded price is set.
                    objRecord.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice = 114;
                    f_objForm.ProcessMessage(objRecord, 0);
                };
                // One call (44101) and one put (44102) at 900000, displayed as 90.0000, with the
                // expiry written as text.
                objWindow.GetWebServiceDataEvent += delegate (object f_objForm, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    f_objDataSet = new DataSet();
                    foreach (object[] arrSide in new[] { new object[] { "CE", "44101" }, new object[] { "PE", "44102" } })
                    {
                        DataTable objTable = f_objDataSet.Tables.Add();
                        foreach (string strColumn in new[] { "sSymbol", "nFTCode", "sInstrumentName", "sOptionType", "sExpiryDate", "DisplayStrikePrice" })
                            objTable.Columns.Add(strColumn);
                        objTable.Columns.Add("nStrikePrice", typeof(int));
                        objTable.Rows.Add("EURINR", arrSide[1], "OPTCUR", arrSide[0], nExpiry.ToString(), "90.0000", 900000);
                    }
                };
                objWindow.StartPosition = FormStartPosition.CenterScreen;
                objWindow.Show();
                Application.DoEvents();

                // Exchange and instrument are set through their Text. Symbol and expiry then take
                // index 1, as in the NSE tests.
                FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExchange").Text = "NSE-CUR";
                FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxInstrument").Text = "OPTCUR";
                FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxSymbol").SelectedIndex = 1;
                FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExpiry").SelectedIndex = 1;
                // Gap 1 and underlying 90, so the typed S equals the strike and both contracts are
                // at the money.
                FormFields.Get<TextBox>(objWindow, "m_txtGap").Text = "1";
                FormFields.Get<CheckBox>(objWindow, "m_chkBoxUnderlying").Checked = true;
                FormFields.Get<TextBox>(objWindow, "m_txtUnderlying").Text = "90";
                WindowDriver.Click(objWindow, "m_BtnApply");
                DataGridView dgvCall = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView_Call");
                DataGridView dgvPut = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView_Put");
                WindowDriver.Wait(() => dgvCall.Rows.Count == 1 && dgvPut.Rows.Count == 1);

                // Volatility as a fraction around 0.1004. Call delta is 0.5063 ± 0.001 and put
                // delta 0.5063 - 1 = -0.4937 ± 0.001.
                Assert.InRange(Convert.ToDouble(dgvCall.Rows[0].Cells["NIMPLIED_VOLATILITY"].Value), 0.0995, 0.1015);
                Assert.InRange(Convert.ToDouble(dgvCall.Rows[0].Cells["NDELTA"].Value), 0.5053, 0.5073);
                Assert.InRange(Convert.ToDouble(dgvPut.Rows[0].Cells["NDELTA"].Value), -0.4947, -0.4927);
                Assert.Empty(objBoxes.Texts);
            }
        }
    }
}
