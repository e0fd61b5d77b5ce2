/*
 * Subscribes the currency matrix to the spot pairs in a two-entry symbol table, feeds it built
 * touchlines, and checks each cell's rate and tool tip. A second matrix is then opened whose limit
 * callback reports the subscription limit reached; the test checks that it subscribes to nothing
 * and shows a message. The form calls GetEventBCastRequestEvnt to learn the limit and current
 * count, then SendEventBCastRequestEvnt with the keys to subscribe. The pair table is set before
 * Show because the subscriptions are checked right after the form opens.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TickerPlant_INTL_FOREX;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.Forex
{
    // The FX matrix (046: FX Matrix): one row and one column a currency; it subscribes to the spot pairs it knows
    // (the symbol-to-FT-code table the main program hands the UI) and shows each pair's touchline in its cell,
    // the change from the previous close in the cell's tool tip.
    public class CrossCurrencyMatrixWindowTests
    {
        /// <summary>
        /// The exchange symbol gets an "S" prefix, matching the suffix of the subscribed keys. The
        /// multiplier of 4 scales the integer rates by 10^4, so 11050 shows as 1.105 and 832500 as
        /// 83.25.
        /// </summary>
        private static CTickerPlantIntlFOREXTouchline Touchline(int f_nFTCode, string f_strPair, int f_nClose, int f_nPrevClose)
        {
            CTickerPlantIntlFOREXTouchline objTouchline = new CTickerPlantIntlFOREXTouchline();
            objTouchline.m_nFTCode = f_nFTCode;
            Encoding.ASCII.GetBytes("S" + f_strPair).CopyTo(objTouchline.m_btExchangeSymbol, 0);
            objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
            objTouchline.m_nPriceMultiplier = 4;
            objTouchline.m_objTickerPlantIntlFOREXOHLC.m_nCloseRate = f_nClose;
            objTouchline.m_nPreviousCloseRate = f_nPrevClose;
            // Bid and ask sit five units either side of the close; the checks below use only the
            // close and previous close.
            objTouchline.m_nBidRate = f_nClose - 5;
            objTouchline.m_nAskRate = f_nClose + 5;
            return objTouchline;
        }

        // The visual defaults 046 sets at logon when the preferences hold none (CMDITerminalApp.LoadPreferences).
        internal static void SetDefaultVisualSettings()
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

        [Fact]
        public void ShowsEachPairsRateInItsCellAndItsChangeInTheToolTip()
        {
            SetDefaultVisualSettings();
            Hashtable objPairs = new Hashtable();
            // Each value is "segment|instrument|FT code". The keys the form subscribes append "|S"
            // and the pair to it.
            objPairs["EURUSD"] = "12|2|305";
            objPairs["USDINR"] = "12|2|410";
            CUIFunctions.SetIntlFOREXSpotSymbolAndFTCodeInfo(objPairs);
            List<string> objSubscribed = new List<string>();

            using (CFrmCrossCurrencyMatrix objForm = new CFrmCrossCurrencyMatrix())
            {
                // The callback returns a limit of "100" with a current count of 0, so the form is
                // under the limit and subscribes.
                objForm.GetEventBCastRequestEvnt += delegate { return new ArrayList { "100", 0, new Hashtable() }; };
                objForm.SendEventBCastRequestEvnt += delegate (CFrmCrossCurrencyMatrix f_objForm, ArrayList f_arrKeys)
                {
                    foreach (object objKey in f_arrKeys) objSubscribed.Add((string)objKey);
                };
                objForm.Show();
                // Lets the form's opening work, including its subscriptions, run before the
                // asserts.
                Application.DoEvents();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                // Sorted because the subscription order follows the Hashtable's enumeration order,
                // which is unspecified.
                objSubscribed.Sort();
                Assert.Equal(new[] { "12|2|305|SEURUSD", "12|2|410|SUSDINR" }, objSubscribed);

                // Close 11050 against a previous close of 11000 gives the 0.4545% change checked
                // below.
                objForm.ProcessMessage(Touchline(305, "EURUSD", 11050, 11000));
                objForm.ProcessMessage(Touchline(410, "USDINR", 832500, 830000));

                // EUR row (3), USD column (7): 1.1050; (1.1050 - 1.1000) / 1.1000 = 0.4545%.
                DataGridViewCell objEurUsd = dgvGrid.Rows[3].Cells[7];
                // Converted because the cell's value type is not fixed here.
                Assert.Equal(1.105, Convert.ToDouble(objEurUsd.Value));
                // Contains is used because the tool tip holds other lines; the label's spacing
                // must match exactly.
                Assert.Contains("%Chg       :0.4545%", objEurUsd.ToolTipText);
                // USD row (7), INR column (5): 83.25, up (83.25 - 83.00) / 83.00 = 0.3012%.
                DataGridViewCell objUsdInr = dgvGrid.Rows[7].Cells[5];
                Assert.Equal(83.25, Convert.ToDouble(objUsdInr.Value));
                Assert.Contains("%Chg       :0.3012%", objUsdInr.ToolTipText);
            }

            // A second matrix when the main program's subscriptions are at their limit (1 of 1): it says so and
            // subscribes to nothing.
            objSubscribed.Clear();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmCrossCurrencyMatrix objForm = new CFrmCrossCurrencyMatrix())
            {
                // A limit of "1" with a count of 1 puts the form at its limit before it asks for
                // anything.
                objForm.GetEventBCastRequestEvnt += delegate { return new ArrayList { "1", 1, new Hashtable() }; };
                objForm.SendEventBCastRequestEvnt += delegate (CFrmCrossCurrencyMatrix f_objForm, ArrayList f_arrKeys)
                {
                    foreach (object objKey in f_arrKeys) objSubscribed.Add((string)objKey);
                };
                objForm.Show();
                Application.DoEvents();
                // At the limit, not even one pair is subscribed.
                Assert.Empty(objSubscribed);
                Assert.Contains(objBoxes.Texts, f_strText => f_strText.Contains("Maximum subscription limit exceeded."));
            }
        }
    }
}
