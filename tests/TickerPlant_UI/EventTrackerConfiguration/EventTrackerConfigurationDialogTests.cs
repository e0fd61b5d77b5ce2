/*
 * Drives the event tracker's filter dialog from the online bulk deal window, then checks that the
 * window honours the filter. Each test shows the window and opens the dialog through the Config
 * button handler, while a ModalDialog callback works the open dialog: it types values, clicks
 * Apply and waits on the MessageBoxCatcher for the refusal. The first test registers two NSE
 * equity keys in the window's broadcast hash, sees an inverted LTP range refused and a valid one
 * applied, then sends two deals through ProcessMessage and expects only the one inside the range
 * in the grid. The second test sees a decimal contracts value refused.
 */
using System.Text;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_UI;
using Tests.SolveLia.BulkDeals;
using Xunit;

namespace Tests.SolveLia.EventTrackerConfiguration
{
    // The event tracker's filter dialog (CFrmEventTrackerConfiguration), as the portfolio bulk deal window's Config button
    // opens it (the Market Eye and the other bulk deal windows open it the same way): the user types the LTP range (and, for
    // the bulk deal windows, the contracts traded); a range whose lower end passes the upper one is refused; on Apply the
    // window keeps only the deals inside the range.
    public class EventTrackerConfigurationDialogTests
    {
        /// <summary>
        /// Prices are in hundredths: 150000 is 1500 and 250000 shows as "2500.00". Segment,
        /// instrument, series and market type match the keys the test registers, so only the code
        /// tells the deals apart.
        /// </summary>
        private static CTickerPlantBlockDealInfo NseEquityDeal(int f_nFTCode, string f_strSymbol, int f_nPrice, int f_nQty)
        {
            CTickerPlantBlockDealInfo objDeal = new CTickerPlantBlockDealInfo();
            objDeal.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            objDeal.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objDeal.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = 1449223200;   // seconds from 1980: 03-Dec-2025 10:00
            objDeal.m_nFTCode = f_nFTCode;
            Encoding.ASCII.GetBytes(f_strSymbol).CopyTo(objDeal.m_btSymbol, 0);
            Encoding.ASCII.GetBytes("EQ").CopyTo(objDeal.m_btSeries, 0);
            objDeal.m_btMarketType = (byte)'N';
            objDeal.BuySellIndicator = (byte)'B';
            objDeal.m_nLastTradedPrice = f_nPrice;
            objDeal.m_nAvgPrice = f_nPrice;
            objDeal.m_nLastBlockDealQty = f_nQty;
            objDeal.m_nTotalVolume = f_nQty;
            return objDeal;
        }

        [Fact]
        public void RefusesAnInvertedLtpRangeAndTheWindowKeepsOnlyDealsInsideTheRange()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmOnlineBulkDeal objForm = new CFrmOnlineBulkDeal())
            {
                objForm.Show();
                Application.DoEvents();
                // Each deal sent later uses one of these two codes, so its key is registered here;
                // the hash maps the key CreateKey returns through strKey to a bar-joined value.
                foreach (int nFTCode in new[] { 2885, 1594 })
                {
                    string strKey = "";
                    TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(4, 1, nFTCode, Encoding.ASCII.GetBytes("EQ"), (byte)'N', ref strKey);
                    objForm.m_objEventBCastHash.Add(strKey, "4|1|1|" + nFTCode + "|EQ");
                }

                // Both values are set inside the dialog callback and checked only after the Config
                // handler returns.
                bool bContractsShown = false;
                int nRefusals = 0;
                using (ModalDialog<CFrmEventTrackerConfiguration> objDialog = new ModalDialog<CFrmEventTrackerConfiguration>(f_objDialog =>
                {
                    bContractsShown = FormFields.Get<TextBox>(f_objDialog, "m_TextBoxContractTrdLessThan").Visible;
                    // A lower end of 2000 above an upper end of 1000 makes the range inverted, so
                    // this Apply must show one message and leave the dialog open.
                    FormFields.Get<TextBox>(f_objDialog, "m_TextBoxLTPMoreThan").Text = "2000";
                    FormFields.Get<TextBox>(f_objDialog, "m_TextBoxLTPLessThan").Text = "1000";
                    FormFields.Get<Button>(f_objDialog, "m_BtnApply").PerformClick();
                    // The refusal's message box is caught rather than shown, so the wait ends once
                    // its text is recorded.
                    WindowDriver.Wait(() => objBoxes.Texts.Count > 0);
                    nRefusals = objBoxes.Texts.Count;
                    Assert.True(f_objDialog.Visible);
                    // Raising the upper end to 3000 gives a valid range of 2000 to 3000; this
                    // Apply adds no further message.
                    FormFields.Get<TextBox>(f_objDialog, "m_TextBoxLTPLessThan").Text = "3000";
                    FormFields.Get<Button>(f_objDialog, "m_BtnApply").PerformClick();
                }))
                {
                    // Opens the dialog modally, so the call returns only once the dialog closes;
                    // Rethrow is called after that, when the callback's steps have run.
                    FormFields.Call(objForm, "m_BtnConfig_Click", null, System.EventArgs.Empty);
                    objDialog.Rethrow();
                }
                Assert.True(bContractsShown);
                Assert.Equal(1, nRefusals);
                // The single caught text is the LTP strategy text from the refused Apply.
                Assert.Equal(new[] { CFrmEventTrackerConfiguration.STRATEGY_LTP_DISPLAY_TEXT }, objBoxes.Texts.ToArray());

                // 1500 is below the range, 2500 inside it.
                Assert.Equal(0, objForm.ProcessMessage(NseEquityDeal(1594, "INFY", 150000, 20000)));
                // ProcessMessage returns 0 for the filtered deal just as for the shown one, so
                // only the grid tells them apart.
                Assert.Equal(0, objForm.ProcessMessage(NseEquityDeal(2885, "RELIANCE", 250000, 1000)));
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal(1, dgvGrid.Rows.Count);
                Assert.Equal("RELIANCE", BulkDealGrid.Cell(dgvGrid, 0, "sSymbol"));
                Assert.Equal("2500.00", BulkDealGrid.Cell(dgvGrid, 0, "nLastTradedPrice"));
            }
        }

        // A contracts traded value with decimals is refused with the format message and the dialog stays open, as the
        // window keeps the contracts as a whole number.
        [Fact]
        public void RefusesADecimalContractsTradedValue()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmOnlineBulkDeal objForm = new CFrmOnlineBulkDeal())
            {
                objForm.Show();
                Application.DoEvents();
                bool bOpenAfterRefusal = false;
                using (ModalDialog<CFrmEventTrackerConfiguration> objDialog = new ModalDialog<CFrmEventTrackerConfiguration>(f_objDialog =>
                {
                    // The value 1.5 is refused, and the dialog's visibility is read inside the
                    // callback while the dialog is still open.
                    FormFields.Get<TextBox>(f_objDialog, "m_TextBoxContractTrdLessThan").Text = "1.5";
                    FormFields.Get<Button>(f_objDialog, "m_BtnApply").PerformClick();
                    WindowDriver.Wait(() => objBoxes.Texts.Count > 0);
                    bOpenAfterRefusal = f_objDialog.Visible;
                }))
                {
                    FormFields.Call(objForm, "m_BtnConfig_Click", null, System.EventArgs.Empty);
                    objDialog.Rethrow();
                }
                Assert.True(bOpenAfterRefusal);
                Assert.Equal(new[] { "Contract Traded is not in Correct Format" }, objBoxes.Texts.ToArray());
            }
        }
    }
}
