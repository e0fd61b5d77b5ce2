using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    /// <summary>
    /// The option strategy's details (Tools/Strategy/Option Strategy, a double-click on a strategy's name): the main
    /// program opens CFrmOptionStrategyDetails with what the strategy window hands on (the strategy, its row's key, the
    /// call and put quotes by strike, the spot), and the window shows the legs, the payoff by price at expiry and, in the
    /// chart's title, the maximum profit, the maximum loss and the break-even.
    /// </summary>
    public class OptionStrategyDetailsTests
    {
        // The key of a bull call spread row, as CFrmOptionStrategy builds it: symbol, 2 legs, buy strike, sell strike,
        // expiry, lot, break-even, strike step, max profit, max loss, option type, percentage.
        private static string Key(double f_nBuyStrike, double f_nSellStrike, string f_strExpiry)
        {
            return "NIFTY|2|" + f_nBuyStrike + "|" + f_nSellStrike + "|" + f_strExpiry + "|50|103.00|5|350.00|150.00|OPTIDX|5";
        }

        // The visual defaults 046 sets at logon when the preferences hold none (CMDITerminalApp.LoadPreferences).
        private static void SetDefaultVisualSettings()
        {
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

        private static CFrmOptionStrategyDetails Open(string f_strKey, Hashtable f_objCalls)
        {
            SetDefaultVisualSettings();
            CFrmOptionStrategyDetails objWindow = new CFrmOptionStrategyDetails(CFrmOptionStrategy.BULLLISH_BULL_CALL_SPREAD, f_strKey, f_objCalls, new Hashtable(), 104.0);
            objWindow.StartPosition = FormStartPosition.CenterScreen;
            objWindow.Show();
            Application.DoEvents();
            return objWindow;
        }

        [Fact]
        public void ShowsTheLegsAndThePayoffOfABullCallSpreadWorkedFromTheTypedQuotes()
        {
            string strExpiry = DateTime.Today.AddDays(30).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
            // Calls by strike: "bid|offer". The 100 call is bought at its offer (5), the 110 call sold at its bid (2).
            Hashtable objCalls = new Hashtable { { 100.0, "4.5|5" }, { 110.0, "2|2.5" } };

            using (CFrmOptionStrategyDetails objWindow = Open(Key(100, 110, strExpiry), objCalls))
            {
                DataTable objLegs = (DataTable)FormFields.Get<DataGridView>(objWindow, "m_dgvStrategy").DataSource;
                Assert.Equal(3, objLegs.Rows.Count);
                // leg: underlying, action, strike, premium (paid negative), lot, premium x lot
                Assert.Equal(new object[] { "NIFTY", "BUY", "100", "-5.00", "50", "-250.00" }, Leg(objLegs.Rows[0]));
                Assert.Equal(new object[] { "NIFTY", "SELL", "110", "2.00", "50", "100.00" }, Leg(objLegs.Rows[1]));
                Assert.Equal("-3.00", objLegs.Rows[2]["PREMIUM"]);
                Assert.Equal("-150.00", objLegs.Rows[2]["TOTAL_COST"]);
                // The legs' grid shows them under the window's built-in columns.
                DataGridView dgvStrategy = FormFields.Get<DataGridView>(objWindow, "m_dgvStrategy");
                Assert.Equal(3, dgvStrategy.Rows.Count);
                Assert.Equal("-250.00", Convert.ToString(dgvStrategy.Rows[0].Cells[frmUIBase.TERMINAL_COLUMN_TOTAL_COST].Value));

                // Net debit 3: max loss 3 x 50 = 150, max profit (110 - 100 - 3) x 50 = 350, break-even 100 + 3 = 103.
                // The payoff runs by the strike step 5 around 105 (103 rounded to the step): (S - 103) x 50 within those bounds.
                DataTable objPayOff = (DataTable)FormFields.Get<DataGridView>(objWindow, "m_dgvPayOff").DataSource;
                string[] arrExpected = { "80.00=-150.00", "85.00=-150.00", "90.00=-150.00", "95.00=-150.00", "100.00=-150.00", "105.00=100.00",
                                         "110.00=350.00", "115.00=350.00", "120.00=350.00", "125.00=350.00", "130.00=350.00" };
                Assert.Equal(arrExpected, Rows(objPayOff));
                Assert.Equal("Max Profit : 350.00    Max Loss : 150.00    BEP : 103.00", ChartTitle(objWindow));
            }

            // The sold strike has no quote: the window shows no legs and no payoff rather than figures of a missing leg.
            using (CFrmOptionStrategyDetails objWindow = Open(Key(100, 120, strExpiry), objCalls))
            {
                Assert.Equal(0, ((DataTable)FormFields.Get<DataGridView>(objWindow, "m_dgvStrategy").DataSource).Rows.Count);
                Assert.Null(FormFields.Get<DataGridView>(objWindow, "m_dgvPayOff").DataSource);
            }
        }

        // The strategy window itself (Tools/Strategy/Option Strategy): its reply to the strategy request (270) is the spot,
        // the calls and the puts by strike (bid, offer) and the lot size; a long straddle is built at the strike nearest
        // the spot and the strikes one step either side.
        [Fact]
        public void ALongStraddleOnQuarterStrikesIsBuiltAroundTheStrikeNearestTheSpot()
        {
            SetDefaultVisualSettings();
            DataSet objReply = new DataSet();
            objReply.Tables.Add("Spot").Columns.Add("sSymbol");
            objReply.Tables[0].Columns.Add("nSpotPrice", typeof(double));
            objReply.Tables[0].Rows.Add("USDINR", 83.30);
            foreach (string strTable in new[] { "Calls", "Puts" })
            {
                DataTable objQuotes = objReply.Tables.Add(strTable);
                objQuotes.Columns.Add("nStrikePrice", typeof(double));
                objQuotes.Columns.Add("sOptionType");
                objQuotes.Columns.Add("nBidPrice", typeof(double));
                objQuotes.Columns.Add("nAskPrice", typeof(double));
                objQuotes.Rows.Add(83.50, strTable == "Calls" ? "CE" : "PE", 0.20, 0.22);
                objQuotes.Rows.Add(83.25, strTable == "Calls" ? "CE" : "PE", 0.30, 0.32);
                objQuotes.Rows.Add(83.00, strTable == "Calls" ? "CE" : "PE", 0.45, 0.47);
            }
            objReply.Tables.Add("LotSize").Columns.Add("nLotSize", typeof(int));
            objReply.Tables[3].Rows.Add(1000);

            // the user's privilege of NSE-CUR options, as the log-on loads it
            tagInfoFeedUserPrivilageResponseInfo stPrivileges = new tagInfoFeedUserPrivilageResponseInfo();
            stPrivileges.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
            stPrivileges.SegmentAllowed[0] = new tagInfoFeedSegmentAllowed { SegmentId = 35, InstrumentType = 1 };
            stPrivileges.nNoOfRecord = 1;
            CUserPrivilegesInfo objPrivileges = new CUserPrivilegesInfo();
            Assert.Equal(0, objPrivileges.LoadUserPrivileges(stPrivileges));
            Hashtable objHash = new Hashtable();
            objPrivileges.GetUserPrivileges(ref objHash);
            CUIFunctions.m_objUserPrivilegesHash = objHash;

            using (CFrmOptionStrategy objWindow = new CFrmOptionStrategy())
            {
                objWindow.StartPosition = FormStartPosition.CenterScreen;
                objWindow.Show();
                Application.DoEvents();
                FormFields.Get<ComboBox>(objWindow, "m_TPComboTrend").Text = "NEUTRAL";
                Assert.Equal(CFrmOptionStrategy.NETURAL_LONG_STRADLE, FormFields.Get<ComboBox>(objWindow, "m_TPComboStrategy").Text);
                // what Apply keeps of the user's choice
                objWindow.StrExchange = "NSE-CUR";
                objWindow.StrSymbol = "USDINR";
                objWindow.StrStrategy = CFrmOptionStrategy.NETURAL_LONG_STRADLE;
                objWindow.StrExpiry = DateTime.Today.AddDays(30).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                objWindow.m_objDataSet = objReply;
                objWindow.CallBackOnMainThread();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                string[] arrDescriptions = new string[dgvGrid.Rows.Count];
                for (int i = 0; i < arrDescriptions.Length; i++)
                {
                    arrDescriptions[i] = Convert.ToString(dgvGrid.Rows[i].Cells["Description"].Value);
                }
                Assert.Equal(new[] { "(BUY)83 - (BUY)83", "(BUY)83.25 - (BUY)83.25", "(BUY)83.5 - (BUY)83.5" }, arrDescriptions.OrderBy(s => s).ToArray());
            }
        }

        private static object[] Leg(DataRow f_objRow)
        {
            return new object[] { f_objRow["sScripName"], f_objRow["sActionName"], f_objRow["nStrikePrice"], f_objRow["PREMIUM"], f_objRow["QTY"], f_objRow["TOTAL_COST"] };
        }

        private static string[] Rows(DataTable f_objTable)
        {
            string[] arrRows = new string[f_objTable.Rows.Count];
            for (int i = 0; i < arrRows.Length; i++)
            {
                arrRows[i] = f_objTable.Rows[i][0] + "=" + f_objTable.Rows[i][1];
            }
            return arrRows;
        }

        private static string ChartTitle(Form f_objWindow)
        {
            object objPane = FormFields.Get<object>(f_objWindow, "m_zedGraphControl").GetType().GetProperty("GraphPane").GetValue(FormFields.Get<object>(f_objWindow, "m_zedGraphControl"));
            object objTitle = objPane.GetType().GetProperty("Title").GetValue(objPane);
            return (string)objTitle.GetType().GetProperty("Text").GetValue(objTitle);
        }
    }
}
