/*
 * Gives the spot rate calculator the symbol tables it reads at log-on and applies the pair it
 * picks. Then it checks the two subscription keys it sends and the rupee rates it shows after one
 * tick of each leg. Each tick goes straight to ProcessMessage, and the test expects 0 back for
 * both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_INTL_FOREX;
using TickerPlant_TPContributors;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.RateCalculators
{
    // The spot rate calculator (restored from a workspace by 046): Apply subscribes the dollar/rupee composite and the
    // chosen rupee pair's dollar cross, and each tick of either leg gives the pair's rupee rates, the product of the
    // two legs for a currency quoted in dollars (GBPUSD x USDINR = GBPINR).
    public class SpotRateCalculatorWindowTests
    {
        /// <summary>
        /// Builds a zero-padded fixed-width symbol field as the touchlines carry it; text longer
        /// than the width makes CopyTo throw.
        /// </summary>
        private static byte[] Bytes(string f_strText, int f_nLength)
        {
            byte[] btText = new byte[f_nLength];
            Encoding.ASCII.GetBytes(f_strText).CopyTo(btText, 0);
            return btText;
        }

        [Fact]
        public void GivesTheRupeeRatesOfAPairFromItsDollarCrossAndTheDollarRupeeComposite()
        {
            WindowDriver.SetVisualDefaults();
            LogOnWith(12, 2, 17, 1);   // international forex spot, contributors' forex
            // A symbol-to-code table; 7536 and 305 reappear as the third field of the subscription
            // keys below.
            CUIFunctions.SetIntlFOREXSpotSymbolAndFTCodeInfo(new Hashtable { { "USDINR", 7536 }, { "GBPINR", 7540 }, { "GBPUSD", 305 } });
            DataSet objLeftSymbols = new DataSet();
            DataTable objSymbols = objLeftSymbols.Tables.Add("Symbols");
            objSymbols.Columns.Add("SYMBOL");
            objSymbols.Columns.Add("DESCRIPTION");
            objSymbols.Rows.Add("GBP", "Pound Sterling");
            // This one left symbol's description gives the grid's "Pound Sterling Vs India Rupee".
            CUIFunctions.SetIntlFOREXSpotLeftSymbolInfo(objLeftSymbols);

            List<string> objSubscribed = new List<string>();
            using (CFrmSpotRateCalculator objForm = new CFrmSpotRateCalculator())
            {
                // These stand in for the main program's broadcast handling: only subscriptions are
                // recorded, and deletions are ignored.
                objForm.GetEventBCastRequestEvnt += delegate { return new ArrayList { 500, 0, new Hashtable() }; };
                objForm.SendEventBCastRequestEvnt += delegate (CFrmSpotRateCalculator f_objWindow, string f_strKey) { objSubscribed.Add(f_strKey); };
                objForm.SendEventDelBCastRequestEvnt += delegate { };
                objForm.Show();
                Application.DoEvents();
                Assert.Equal("GBPINR", FormFields.Get<ComboBox>(objForm, "m_TPComboBoxCurrencyName").Text);

                FormFields.Call(objForm, "m_btnApply_Click", null, EventArgs.Empty);
                // Each key holds the two numbers given to LogOnWith for that feed, the code from
                // the table above, and the symbol. The composite comes first, then the cross,
                // whose symbol carries a leading S.
                Assert.Equal(new[] { "17|1|7536|USDINRCOMP", "12|2|305|SGBPUSD" }, objSubscribed.ToArray());

                // The composite: 83.0000 / 83.0100 (contributors' prices in ten-thousandths).
                CLorvaDexTPContributorsFOREXTouchline objComposite = new CLorvaDexTPContributorsFOREXTouchline();
                // Instrument type 1 and code 7536 are the same as in the composite's subscription
                // key.
                objComposite.m_objLorvaDexMsgHeader.m_nInstrumentType = 1;
                objComposite.m_nFTCode = 7536;
                objComposite.m_btCompositeSymbol = Bytes("USDINRCOMP", 41);
                objComposite.m_nPriceMultiplier = 0.0001;
                // 830000 × 0.0001 = 83.0000, and 830100 × 0.0001 = 83.0100.
                objComposite.m_nBestBuyOrderPrice = 830000;
                objComposite.m_nBestSellOrderPrice = 830100;
                objComposite.m_nPreviousCloseRate = 828000;
                objComposite.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice = 830050;
                objComposite.m_objLorvaDexTPContributorsFOREXOHLC.m_nHighPrice = 831000;
                objComposite.m_objLorvaDexTPContributorsFOREXOHLC.m_nLowPrice = 829000;
                Assert.Equal(0, objForm.ProcessMessage(objComposite));

                // The cross: 1.2500 / 1.2510 (international forex prices with four decimals, multiplier 10^4).
                CTickerPlantIntlFOREXTouchline objCross = new CTickerPlantIntlFOREXTouchline();
                // Type 2, code 305 and the symbol are the same as in the cross's subscription key.
                objCross.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                objCross.m_nFTCode = 305;
                objCross.m_btExchangeSymbol = Bytes("SGBPUSD", 21);
                // Here the multiplier counts decimals: 12500 / 10^4 = 1.2500, and 12510 / 10^4 =
                // 1.2510.
                objCross.m_nPriceMultiplier = 4;
                objCross.m_nBidRate = 12500;
                objCross.m_nAskRate = 12510;
                objCross.m_nPreviousCloseRate = 12400;
                objCross.m_objTickerPlantIntlFOREXOHLC.m_nCloseRate = 12505;
                objCross.m_objTickerPlantIntlFOREXOHLC.m_nHighRate = 12550;
                objCross.m_objTickerPlantIntlFOREXOHLC.m_nLowRate = 12450;
                Assert.Equal(0, objForm.ProcessMessage(objCross));

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // There is one row, for the one pair picked.
                Assert.Equal(1, dgvGrid.Rows.Count);
                Assert.Equal("Pound Sterling Vs India Rupee", Convert.ToString(dgvGrid.Rows[0].Cells["Description"].Value));
                // 1.25 x 83.00 and 1.251 x 83.01.
                Assert.Equal(103.75, Convert.ToDouble(dgvGrid.Rows[0].Cells[frmUIBase.TERMINAL_COLUMN_NBID_RATE].Value), 4);
                // Ask: 1.2510 × 83.0100 = 103.84551, which is 103.8455 to the four decimals
                // compared; the bid above is 1.25 × 83.00 = 103.75.
                Assert.Equal(103.8455, Convert.ToDouble(dgvGrid.Rows[0].Cells[frmUIBase.TERMINAL_COLUMN_NASK_RATE].Value), 4);
            }
        }
    }
}
