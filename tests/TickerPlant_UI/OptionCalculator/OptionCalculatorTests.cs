/*
 * Drives the option calculator window through its public entry points and private controls, with
 * message boxes caught by MessageBoxCatcher so their texts can be asserted. One test adds a call
 * and a put through the quick-watch handoff and typed inputs, then feeds each contract a touchline
 * and checks the theoretical price, market price and moneyness columns. The other checks that Add
 * refuses bad volatility and underlying inputs and adds no row. Touchline builds the feed tick
 * with prices in paise, sharing FT_CODE with the added rows.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TickerPlant_NSE;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    /// <summary>
    /// The option calculator (Tools/Calculators/Option): 046's quick watch hands it an NSE option contract
    /// (ShowInfoFromQuickWatch), the user ticks Underlying and types the underlying price, volatility, rate and yield,
    /// and Add puts a row in the grid; the contract's touchline (ProcessMessage) prices the row by Black-Scholes from
    /// the tick's time to the settlement date.
    /// </summary>
    public class OptionCalculatorTests
    {
        /// <summary>
        /// The one FT code given both to ShowInfoFromQuickWatch and to every Touchline, so the
        /// ticks carry the same code as the rows they should price.
        /// </summary>
        private const int FT_CODE = 2885;

        [Fact]
        public void PricesEachAddedContractByBlackScholesWhenItsTouchlineComes()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmOptionCalculator objWindow = new CFrmOptionCalculator())
            {
                objWindow.StartPosition = FormStartPosition.CenterScreen;
                objWindow.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");

                // S 100, r 7%, q 1%, vol 25%, settlement 30 Jan 2025, tick at 2 Oct 2024: T = 120 / 365 = 0.32876712.
                // Call K 105: d1 = (ln(100/105) + (0.07 - 0.01 + 0.25^2/2) T) / (0.25 sqrt T) = -0.131083, d2 = -0.274428;
                // 100 e^(-qT) N(d1) - 105 e^(-rT) N(d2) = 4.4275. Put K 95: 95 e^(-rT) N(-d2) - 100 e^(-qT) N(-d1) = 2.7433.
                foreach (string[] arrCase in new[] { new[] { "CE", "105", "10500" }, new[] { "PE", "95", "9500" } })
                {
                    // The strike goes in twice: as a number (105) and as the text the window shows
                    // ("105"); the touchline later carries it in paise (10500).
                    objWindow.ShowInfoFromQuickWatch("NSE", "RELIANCE", arrCase[0], "30 Jan 2025", Convert.ToDouble(arrCase[1]), 1, FT_CODE,
                                                     "OPTSTK", "EQ", 0, arrCase[1]);
                    FormFields.Get<CheckBox>(objWindow, "m_chkBoxUnderlying").Checked = true;
                    FormFields.Get<TextBox>(objWindow, "m_TxtBoxSpotPrice").Text = "100";
                    FormFields.Get<TextBox>(objWindow, "m_TxtBoxVolatilityPercent").Text = "25";
                    FormFields.Get<TextBox>(objWindow, "m_TxtBoxInterestRatePercent").Text = "7";
                    FormFields.Get<TextBox>(objWindow, "m_TxtboxDividendYieldPercent").Text = "1";
                    // Only the put pass first tries Add with the interest rate cleared, so exactly
                    // one refusal message is expected over the whole loop.
                    if (arrCase[0] == "PE")
                    {
                        // no interest rate: refused, no row
                        FormFields.Get<TextBox>(objWindow, "m_TxtBoxInterestRatePercent").Text = "";
                        WindowDriver.Click(objWindow, "m_BtnAdd");
                        Assert.Equal(new[] { "Please enter valid interest rate value within range -1000 to +1000" }, objBoxes.Texts);
                        // One row: the call added in the first pass stays, and the refused put
                        // adds nothing.
                        Assert.Equal(1, dgvGrid.RowCount);
                        // The rate is restored so that the Add after this block accepts the put.
                        FormFields.Get<TextBox>(objWindow, "m_TxtBoxInterestRatePercent").Text = "7";
                    }
                    WindowDriver.Click(objWindow, "m_BtnAdd");
                }
                Assert.Equal(2, dgvGrid.RowCount);
                // Until a touchline arrives the row has no theoretical price, only an empty cell.
                Assert.Equal("", dgvGrid.Rows[0].Cells["NTHEORETICAL_PRICE"].Value);

                // Both times are seconds since 1 Jan 1980, the form the touchline header and
                // expiry take; their difference is 120 days, the T used above.
                int nExpiry = (int)(new DateTime(2025, 1, 30) - new DateTime(1980, 1, 1)).TotalSeconds;
                int nTickTime = (int)(new DateTime(2024, 10, 2) - new DateTime(1980, 1, 1)).TotalSeconds;
                // The close of 450 paise becomes the market price 4.50 checked below.
                objWindow.ProcessMessage(Touchline("CE", 10500, nExpiry, nTickTime, 450), 1);
                objWindow.ProcessMessage(Touchline("PE", 9500, nExpiry, nTickTime, 260), 1);

                Assert.Equal("4.4275", dgvGrid.Rows[0].Cells["NTHEORETICAL_PRICE"].Value);
                Assert.Equal("2.7433", dgvGrid.Rows[1].Cells["NTHEORETICAL_PRICE"].Value);
                Assert.Equal("4.50", dgvGrid.Rows[0].Cells["NMARKET_PRICE"].Value);
                // Both rows are out of the money at S 100: the call's strike 105 is above it, and
                // the put's strike 95 is below it.
                Assert.Equal("OTM", dgvGrid.Rows[0].Cells["SAIO"].Value);
                Assert.Equal("OTM", dgvGrid.Rows[1].Cells["SAIO"].Value);
                // Neither the second Add nor the pricing raised a message; the one box is the
                // interest-rate refusal.
                Assert.Single(objBoxes.Texts);
            }
        }

        [Fact]
        public void RefusesANegativeVolatilityAndAMistypedUnderlyingPrice()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmOptionCalculator objWindow = new CFrmOptionCalculator())
            {
                objWindow.StartPosition = FormStartPosition.CenterScreen;
                objWindow.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                objWindow.ShowInfoFromQuickWatch("NSE", "RELIANCE", "CE", "30 Jan 2025", 105, 1, FT_CODE, "OPTSTK", "EQ", 0, "105");
                FormFields.Get<CheckBox>(objWindow, "m_chkBoxUnderlying").Checked = true;
                FormFields.Get<TextBox>(objWindow, "m_TxtBoxSpotPrice").Text = "100";
                // A negative volatility must be refused before any row is added.
                FormFields.Get<TextBox>(objWindow, "m_TxtBoxVolatilityPercent").Text = "-25";
                FormFields.Get<TextBox>(objWindow, "m_TxtBoxInterestRatePercent").Text = "7";
                FormFields.Get<TextBox>(objWindow, "m_TxtboxDividendYieldPercent").Text = "1";
                WindowDriver.Click(objWindow, "m_BtnAdd");
                Assert.Equal(1, objBoxes.Texts.Count);
                Assert.StartsWith("Please enter valid volatility value", objBoxes.Texts[0]);
                // No row at all, since nothing was added earlier in this test.
                Assert.Equal(0, dgvGrid.RowCount);

                // the price box takes digits and points: "1..5" is no number
                FormFields.Get<TextBox>(objWindow, "m_TxtBoxVolatilityPercent").Text = "25";
                FormFields.Get<TextBox>(objWindow, "m_TxtBoxSpotPrice").Text = "1..5";
                WindowDriver.Click(objWindow, "m_BtnAdd");
                // GetRange skips the volatility message, so only the message raised by this Add is
                // compared.
                Assert.Equal(new[] { "Please enter valid underlying value greater than zero" }, objBoxes.Texts.GetRange(1, objBoxes.Texts.Count - 1));
                Assert.Equal(0, dgvGrid.RowCount);

                FormFields.Get<TextBox>(objWindow, "m_TxtBoxSpotPrice").Text = "100";
                WindowDriver.Click(objWindow, "m_BtnAdd");
                // With every input valid, the same contract is accepted on the third try.
                Assert.Equal(1, dgvGrid.RowCount);
            }
        }

        // An NSE F&O touchline of the contract, as the feed's NSE part builds it (prices in paise).
        private static CTickerPlantNSEFAOTouchline Touchline(string f_strOptionType, int f_nStrike, int f_nExpiry, int f_nTime, int f_nClose)
        {
            // The header and contract fields mirror those given to ShowInfoFromQuickWatch; strike
            // and close are in paise, e.g. strike 10500 for 105.00 and close 450 for 4.50.
            CTickerPlantNSEFAOTouchline objTouchline = new CTickerPlantNSEFAOTouchline();
            objTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
            objTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_nTime;
            objTouchline.m_nFTCode = FT_CODE;
            objTouchline.m_btInstrument = Encoding.ASCII.GetBytes("OPTSTK");
            objTouchline.m_nExpiryDate = f_nExpiry;
            objTouchline.m_nStrikePrice = f_nStrike;
            objTouchline.m_btOptionType = Encoding.ASCII.GetBytes(f_strOptionType);
            // The closing price is the only price set, and it is the one shown as the row's market
            // price.
            objTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice = f_nClose;
            return objTouchline;
        }
    }
}
