/*
 * Drives the option IV and Greeks window under xUnit. Each test writes the NSE options scrip
 * master, stores NIFTY touchlines in an NSE store and shows the window with every feed event given
 * an empty handler. The touchline event answers from the store through ProcessMessage, and the
 * web-service event returns a one-strike chain. After the user inputs are set and Apply is
 * clicked, the test waits for the grids and checks the solved volatility, delta, LTP and days to
 * expiry against hand-worked figures, including the refused empty underlying and an expired quote.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_UI;
using Tests.OleDb;
using Xunit;

namespace Tests.SolveLia
{
    /// <summary>
    /// The option OI, IV and Greeks window (046: Ticker Intelligence/Option IV and Greeks): the user picks NSE, OPTIDX, a
    /// symbol and an expiry of the options scrip master, types the underlying price and the interest rate, and Apply asks
    /// the data web service for the chain (calls, puts); for each contract the main program hands back its touchline from
    /// the NSE store (ProcessMessage, snapshot), and the window solves the implied volatility from the option's price and
    /// shows it with the Greeks.
    /// </summary>
    public class OptionIVandGreekWindowTests
    {
        /// <summary>
        /// Codes of the one call and the one put, both at STRIKE. The master, the store, the chain
        /// reply and the asserts all use these values.
        /// </summary>
        private const int NIFTY_CE = 35001, NIFTY_PE = 35002, STRIKE = 1000000;   // strike 10000.00 in paise

        /// <summary>
        /// Copies the ASCII bytes of f_str into a zero-filled array of f_nSize bytes; "NIFTY" into
        /// 11 bytes leaves six trailing zeros. A longer string makes GetBytes throw
        /// ArgumentException.
        /// </summary>
        private static byte[] Bytes(string f_str, int f_nSize)
        {
            byte[] bt = new byte[f_nSize];
            Encoding.ASCII.GetBytes(f_str, 0, f_str.Length, bt, 0);
            return bt;
        }

        /// <summary>
        /// Whole seconds between the two instants; the int cast drops any fraction.
        /// </summary>
        private static int Seconds(DateTime f_dtFrom, DateTime f_dtTo)
        {
            return (int)(f_dtTo - f_dtFrom).TotalSeconds;
        }

        // The touchline the feed sent for a contract, as the main program keeps it in its NSE store.
        private static CTickerPlantNSEFAOTouchline Touchline(CNSEDataInfo f_objStore, int f_nFTCode, string f_strType, int f_nExpiry, int f_nTime, int f_nClose)
        {
            // Strike is fixed at STRIKE and traded quantity at 1500. The close goes into both last
            // traded and closing price, and no best buy or sell block is set.
            tagInfoFeedNSEFAOTouchline st = new tagInfoFeedNSEFAOTouchline
            {
                InfoFeedMsgHeader = new tagInfoFeedMsgHeader { SegmentId = 4, InstrumentType = 2, MsgCode = 1, MsgTimeStamp = f_nTime, MsgVersion = new byte[12] },
                FTCode = f_nFTCode, Instrument = Bytes("OPTIDX", 7), Symbol = Bytes("NIFTY", 11), ExpiryDate = f_nExpiry, StrikePrice = STRIKE,
                OptionType = Bytes(f_strType, 3), MarketType = (byte)'N', TotalTradedQty = 1500, LastTradedPrice = f_nClose,
                InfoFeedNSEFAOOHLC = new tagInfoFeedNSEFAOOHLC { ClosingPrice = f_nClose }
            };
            CTickerPlantNSEFAOTouchline objTouchline = new CTickerPlantNSEFAOTouchline();
            // Both the conversion and the store update must return 0, so a setup failure stops the
            // test here.
            Assert.Equal(0, f_objStore.ConvertStructToClassInfo(st, objTouchline));
            Assert.Equal(0, f_objStore.AddOrUpdateNSEFAOTouchlineInfo(objTouchline));
            // Returns the converted record, which is also stored.
            return objTouchline;
        }

        // The chain the data web service returns: table 0 the calls, table 1 the puts, one strike each.
        private static DataSet Chain(int f_nExpiry)
        {
            // Unlike the chain window's reply, each table here has an nSegmentId column holding
            // "4", and DisplayStrikePrice comes after nStrikePrice. The eight Rows.Add values
            // follow that column order.
            DataSet objReply = new DataSet();
            foreach (object[] arrContract in new[] { new object[] { NIFTY_CE, "CE" }, new object[] { NIFTY_PE, "PE" } })
            {
                DataTable objTable = objReply.Tables.Add();
                foreach (string strColumn in new[] { "sSymbol", "nSegmentId", "nFTCode", "sInstrumentName", "sOptionType", "sExpiryDate" })
                    objTable.Columns.Add(strColumn);
                objTable.Columns.Add("nStrikePrice", typeof(int));
                objTable.Columns.Add("DisplayStrikePrice");
                objTable.Rows.Add("NIFTY", "4", arrContract[0].ToString(), "OPTIDX", arrContract[1], f_nExpiry.ToString(), STRIKE, "10000.00");
            }
            return objReply;
        }

        // The visual defaults 046 sets at logon when the preferences hold none (CMDITerminalApp.LoadPreferences).
        private static void SetDefaultVisualSettings()
        {
            // Every assignment goes to a static member of CUIFunctions, so the values hold for
            // each window built later in the process. Each test calls this before building its
            // window.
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
        public void SolvesTheImpliedVolatilityAndDeltaOfEachContractFromTheTypedUnderlyingAndRate()
        {
            SetDefaultVisualSettings();
            // Expiry 28 Mar 2024, in seconds from 1980 (NSE F&O's) in the options scrip master, the feed and the web service.
            DateTime dtExpiry = new DateTime(2024, 3, 28);
            MasterTable.Write("NSEOptionsScripMaster", "sSymbol C 10 0, nFTCode N 10 0, sInstName C 6 0, sOptType C 2 0, nStrikePr N 10 0, nExpryDate N 10 0",
                new object[] { "NIFTY", 26000, "OPTIDX", "CE", STRIKE, Seconds(new DateTime(1980, 1, 1), dtExpiry) },
                new object[] { "NIFTY", 26000, "OPTIDX", "PE", STRIKE, Seconds(new DateTime(1980, 1, 1), dtExpiry) });
            MasterTable.OpenDataLayer();
            // The same expiry value as the master rows, reused for the store and the chain reply.
            int nExpiry = Seconds(new DateTime(1980, 1, 1), dtExpiry);
            // Quotes stamped 36.5 days before expiry: T = 0.1 year. Prices are Black-Scholes at 20 % volatility for
            // S = K = 10000, r = 10 %, T = 0.1: d1 = (0.10 + 0.02) x 0.1 / (0.2 x sqrt(0.1)) = 0.189737, d2 = 0.126491,
            // call = 10000 N(d1) - 10000 e^-0.01 N(d2) = 303.90, put = 10000 e^-0.01 N(-d2) - 10000 N(-d1) = 204.40;
            // call delta N(d1) = 0.5752, put delta N(d1) - 1 = -0.4248.
            int nQuoteTime = Seconds(new DateTime(1980, 1, 1), dtExpiry.AddDays(-36.5));
            CNSEDataInfo objStore = new CNSEDataInfo();
            // Closes in paise: 30390 is the call's 303.90 and 20440 the put's 204.40.
            Touchline(objStore, NIFTY_CE, "CE", nExpiry, nQuoteTime, 30390);
            Touchline(objStore, NIFTY_PE, "PE", nExpiry, nQuoteTime, 20440);

            // Each request logged as segment id, a space and the filter text.
            List<string> objAsked = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmOptionIVandGreek objWindow = new CFrmOptionIVandGreek())
            {
                // The main program's handlers: the feed subscriptions (not needed here) and the touchline of each contract.
                objWindow.m_eventOptionchainBcast += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionchainDelcast += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionchainEQBcast += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionchainEQDelcast += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionchainBcastEQIndex += delegate (CIndicesSegment f_objIndex, short f_nType) { };
                objWindow.m_eventOptionGreeksBcastEQIndex += delegate (CFrmOptionIVandGreek f_objForm, string f_strSymbol, short f_nType) { };
                objWindow.m_eventOptionchainEQIndicesDelcast += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionGreeksEQTouchlineData += delegate (ArrayList f_objList, short f_nType, CFrmOptionIVandGreek f_objForm, int f_nFTCode, byte[] f_btSeries, byte f_btMarket) { };
                objWindow.m_eventOptionChainDelBcastNSECUR += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionChainDelBcastNSECURFUT += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionChainBcastNSECUR += delegate (ArrayList f_objList, short f_nType) { };
                // Looks up the requested contract in the store. Only on a 0 return does it hand
                // the record back through ProcessMessage with type 0.
                objWindow.m_eventOptionchaintouchlineData += delegate (CFrmOptionIVandGreek f_objForm, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType)
                {
                    CTickerPlantNSEFAOTouchline objRecord = new CTickerPlantNSEFAOTouchline();
                    if (objStore.GetNSEFAOTouchlineRecord(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, objRecord) == 0)
                    {
                        f_objForm.ProcessMessage(objRecord, 0);
                    }
                };
                // Logs the request and replaces the ref DataSet with the one-strike chain.
                objWindow.GetWebServiceDataEvent += delegate (object f_objForm, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    objAsked.Add(f_stRequest.l_nSegmentId + " " + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Chain(nExpiry);
                };
                objWindow.StartPosition = FormStartPosition.CenterScreen;
                objWindow.Show();
                // Showing the form and pumping pending messages once lets its Load handling fill
                // the combo boxes before they are read.
                Application.DoEvents();

                ComboBox cmbSymbol = FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxSymbol");
                ComboBox cmbExpiry = FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExpiry");
                Assert.Equal("NSE", FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExchange").Text);
                Assert.Equal("OPTIDX", FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxInstrument").Text);
                // SelectedIndexChanged fires as for a user pick; the symbol is set before the
                // expiry.
                cmbSymbol.SelectedIndex = 1;
                Assert.Equal("NIFTY", cmbSymbol.Text);
                cmbExpiry.SelectedIndex = 1;
                Assert.Equal("28 MAR 2024", cmbExpiry.Text);

                // The typed underlying chosen but left empty: refused, nothing asked.
                FormFields.Get<CheckBox>(objWindow, "m_chkBoxUnderlying").Checked = true;
                WindowDriver.Click(objWindow, "m_BtnApply");
                // Exactly this box text and no request.
                Assert.Equal(new[] { "Please Enter Underlying Price" }, objBoxes.Texts);
                Assert.Empty(objAsked);

                // The rate is typed as a percent, 10, which is r = 0.10 in the hand working.
                FormFields.Get<TextBox>(objWindow, "m_txtUnderlying").Text = "10000";
                FormFields.Get<TextBox>(objWindow, "m_TxtBoxInterestRatePercent").Text = "10";
                WindowDriver.Click(objWindow, "m_BtnApply");
                DataGridView dgvCall = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView_Call");
                DataGridView dgvPut = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView_Put");
                // Rows arrive as touchlines are processed, so the test polls until each grid has
                // at least one row.
                WindowDriver.Wait(() => dgvCall.Rows.Count > 0 && dgvPut.Rows.Count > 0);

                // NSE F&O options of NIFTY (its code in the master) for the picked expiry.
                Assert.StartsWith("4 |", objAsked[0]);
                // The logged text begins "4 |", so the filter text itself begins with a bar. The
                // code 26000 comes from the master.
                Assert.Contains("=OPTIDX|", objAsked[0]);
                Assert.Contains("=" + nExpiry + "|", objAsked[0]);
                Assert.Contains("=26000|", objAsked[0]);
                // The label shows the span from quote stamp to expiry stamp in days, with four
                // decimals: 36.5000.
                Assert.Equal("Days to Expiry : 36.5000", FormFields.Get<Label>(objWindow, "lblDaysToExpiry").Text);
                // The window solves the volatility by halving to 0.0001, so it shows the hand-worked 20 % and deltas to
                // within that step.
                foreach (object[] arrCase in new[] { new object[] { dgvCall, 0.5752 }, new object[] { dgvPut, -0.4248 } })
                {
                    DataGridViewRow objRow = ((DataGridView)arrCase[0]).Rows[0];
                    // The volatility is shown in percent here, 19.99 to 20.01, not as a fraction.
                    Assert.InRange(Convert.ToDouble(objRow.Cells["NIMPLIED_VOLATILITY"].Value), 19.99, 20.01);
                    // Delta within 0.0002 of the hand value, for example 0.5752 for the call and
                    // 0.5752 - 1 = -0.4248 for the put.
                    Assert.InRange(Convert.ToDouble(objRow.Cells["NDELTA"].Value), (double)arrCase[1] - 0.0002, (double)arrCase[1] + 0.0002);
                }
                // The LTP cells show the stored closes with two decimals.
                Assert.Equal("303.90", dgvCall.Rows[0].Cells["nLTP"].Value.ToString());
                Assert.Equal("204.40", dgvPut.Rows[0].Cells["nLTP"].Value.ToString());
                // Still only the refusal box from the empty underlying.
                Assert.Single(objBoxes.Texts);
            }
        }

        [Fact]
        public void SolvesNoVolatilityForAContractQuotedAfterItsExpiry()
        {
            SetDefaultVisualSettings();
            DateTime dtExpiry = new DateTime(2024, 3, 28);
            int nExpiry = Seconds(new DateTime(1980, 1, 1), dtExpiry);
            MasterTable.Write("NSEOptionsScripMaster", "sSymbol C 10 0, nFTCode N 10 0, sInstName C 6 0, sOptType C 2 0, nStrikePr N 10 0, nExpryDate N 10 0",
                new object[] { "NIFTY", 26000, "OPTIDX", "CE", STRIKE, nExpiry },
                new object[] { "NIFTY", 26000, "OPTIDX", "PE", STRIKE, nExpiry });
            MasterTable.OpenDataLayer();
            // The call's quote is stamped a day after its expiry: it has expired, and no volatility is solved for it.
            CNSEDataInfo objStore = new CNSEDataInfo();
            // Only the call is stored, stamped one day after its expiry. The put's lookup returns
            // non-zero, so only the call gets a ProcessMessage.
            Touchline(objStore, NIFTY_CE, "CE", nExpiry, Seconds(new DateTime(1980, 1, 1), dtExpiry.AddDays(1)), 30390);

            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmOptionIVandGreek objWindow = new CFrmOptionIVandGreek())
            {
                objWindow.m_eventOptionchainBcast += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionchainDelcast += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionchainEQBcast += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionchainEQDelcast += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionchainBcastEQIndex += delegate (CIndicesSegment f_objIndex, short f_nType) { };
                objWindow.m_eventOptionGreeksBcastEQIndex += delegate (CFrmOptionIVandGreek f_objForm, string f_strSymbol, short f_nType) { };
                objWindow.m_eventOptionchainEQIndicesDelcast += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionGreeksEQTouchlineData += delegate (ArrayList f_objList, short f_nType, CFrmOptionIVandGreek f_objForm, int f_nFTCode, byte[] f_btSeries, byte f_btMarket) { };
                objWindow.m_eventOptionChainDelBcastNSECUR += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionChainDelBcastNSECURFUT += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionChainBcastNSECUR += delegate (ArrayList f_objList, short f_nType) { };
                objWindow.m_eventOptionchaintouchlineData += delegate (CFrmOptionIVandGreek f_objForm, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType)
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
                FormFields.Get<CheckBox>(objWindow, "m_chkBoxUnderlying").Checked = true;
                FormFields.Get<TextBox>(objWindow, "m_txtUnderlying").Text = "10000";
                // No interest rate is typed in this test.
                WindowDriver.Click(objWindow, "m_BtnApply");
                DataGridView dgvCall = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView_Call");
                // Waits until the call's LTP reads 303.90, which shows its touchline was
                // processed, before the volatility cell is read.
                WindowDriver.Wait(() => dgvCall.Rows.Count > 0 && Convert.ToString(dgvCall.Rows[0].Cells["nLTP"].Value) == "303.90");

                // For the expired call the volatility cell is empty text, not 0.
                Assert.Equal("", Convert.ToString(dgvCall.Rows[0].Cells["NIMPLIED_VOLATILITY"].Value));
                // No box, because the underlying is typed before the only Apply.
                Assert.Empty(objBoxes.Texts);
            }
        }
    }
}
