using System;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // Tools > Calculators as a user fills them from the shipped masters, logged on as full with the example feed.
    public class CalculatorDataTests
    {
        // Parity: GOLD against MCX GOLD lists the future's expiries (the MCX master's GOLD contracts, looked up by the
        // calculator's underlying id of MCX GOLD) under NEAR and NEXT.
        [Fact]
        public void ParityListsGoldsFutureExpiries()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                ToolStripMenuItem objItem = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemParityCalcToolStrip");
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                    objMenu.Enabled = objMenu.Visible = true;
                objItem.PerformClick();
                CFrmParityCalculator objParity = objTerminal.App.MdiChildren.OfType<CFrmParityCalculator>().Single();
                FormFields.Get<ComboBox>(objParity, "m_TPComboBoxSymbol").SelectedItem = "GOLD";
                FormFields.Get<ComboBox>(objParity, "m_TPComboBoxFuture").SelectedItem = "MCX GOLD";
                Application.DoEvents();
                Assert.Equal(new[] { "NEAR", "NEXT", "31JAN2027", "28FEB2027" },
                    FormFields.Get<ComboBox>(objParity, "m_TPComboBoxFutureSymbol").Items.Cast<object>().Select(o => o.ToString()).ToArray());
            }
        }
        // Parity: GOLD, INTL.SPOT GOLD against MCX GOLD 31JAN2027 with the international forex spot USDINR, Apply: the row's
        // base value (the precious metals' spot gold 4907 C:SXAUUSDOZ\SP, 2401.50), future value (MCX GOLD under FT code 4907,
        // 76123.00) and parity (with USDINR 6069 SUSDINR's 83.25) come from the example feed.
        [Fact]
        public void ParityOfSpotGoldAgainstMCXGoldShowsTheFeedsValues()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                // the precious metal master loaded as the log-on's InitialiseFileInfo loads it for 13:1 (as ShippedMastersTests does)
                FormFields.Call(objTerminal.App, "InitializePRECIOUSMETALInfo");
                ToolStripMenuItem objItem = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemParityCalcToolStrip");
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                    objMenu.Enabled = objMenu.Visible = true;
                objItem.PerformClick();
                CFrmParityCalculator objParity = objTerminal.App.MdiChildren.OfType<CFrmParityCalculator>().Single();
                FormFields.Get<RadioButton>(objParity, "m_rdoBtnValuefromBCast").Checked = true;
                FormFields.Get<ComboBox>(objParity, "m_TPComboBoxSymbol").SelectedItem = "GOLD";
                FormFields.Get<ComboBox>(objParity, "m_TPComboBoxBase").SelectedItem = "INTL.SPOT";
                FormFields.Get<ComboBox>(objParity, "m_TPComboBoxFuture").SelectedItem = "MCX GOLD";
                FormFields.Get<ComboBox>(objParity, "m_TPComboBoxFutureSymbol").SelectedItem = "31JAN2027";
                Application.DoEvents();
                WindowDriver.Click(objParity, "m_BtnApply");
                DataGridView objGrid = FormFields.Get<DataGridView>(objParity, "m_dgvGridView");
                Func<string> objValues = () => objGrid.Rows.Count == 0 ? "" : string.Join(" ", new[] { "BASE_CONTRACT_VALUE", "FUTURE_CONTRACT_VALUE", "Parity/DisParity" }.Select(c => Convert.ToString(objGrid.Rows[0].Cells[c].Value)));
                FeedTests.WaitFor(() => !objValues().Split(' ').Contains(""), 20000);
                Assert.Equal("2401.5 76123 -10788.9761", objValues());
            }
        }
            // Option: it is filled from the quick watch bar, where NSE, F&O, OPTSTK, CE and RELIANCE (the served NSE options
        // master's) offer the option's expiries, and FUTSTK RELIANCE the future's under NEAR, NEXT and FAR.
        [Fact]
        public void QuickWatchBarListsRelianceOptionAndFutureExpiries()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedExchangesTests.ServedMasters objServed = new FeedExchangesTests.ServedMasters("NSEFAOScripMaster", "NSEOptionsScripMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExchange").SelectedItem = "NSE";
                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxInstrumentType").SelectedItem = "F&O";
                Func<string, string, string> objExpiries = (strInstrument, strOptionType) =>
                {
                    FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxInstrument").SelectedItem = strInstrument;
                    if (strOptionType != null)
                        FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxOptionType").SelectedItem = strOptionType;
                    ToolStripComboBox objSymbols = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxSymbol");
                    objSymbols.SelectedItem = objSymbols.Items.Cast<object>().First(o => o.ToString().Trim() == "RELIANCE");
                    Application.DoEvents();
                    return string.Join(",", FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExpiryDate").Items.Cast<object>());
                };
                Assert.Equal(" -SELECT- ,29 DEC 2026,26 DEC 2030", objExpiries("OPTSTK", "CE"));
                Assert.Equal(" -SELECT- ,NEAR,NEXT,FAR,29 DEC 2026,26 JAN 2027,23 FEB 2027", objExpiries("FUTSTK", null));
            }
        }
        // Option: the quick watch bar's NSE OPTSTK CE RELIANCE 26 DEC 2030 2450 (Enter) fills the calculator, Add: 046 asks the
        // feed for the row's underlying, RELIANCE's own touchline (the window's tag 0, eAsset.e_EQ), whose close (2450.50) prices
        // the row, and for the contract, whose touchline gives the market price; the contract's open interest, which the feed
        // sends too, is not handed to the window.
        [Fact]
        public void OptionRowAsksForTheUnderlyingAndTakesTheContractsTouchline()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedExchangesTests.ServedMasters objServed = new FeedExchangesTests.ServedMasters("NSEFAOScripMaster", "NSEOptionsScripMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                CFrmOptionCalculator objCalculator = OpenTheRelianceCall(objTerminal);
                DataGridView objGrid = FormFields.Get<DataGridView>(objCalculator, "m_dgvGridView");
                string strLogged = ReportData4Tests.UILogged(() =>
                {
                    WindowDriver.Click(objCalculator, "m_BtnAdd");
                    FeedTests.WaitFor(() => objGrid.Rows.Count == 1 && Convert.ToString(objGrid.Rows[0].Cells[frmUIBase.TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value) == "585.00"
                        && Convert.ToString(objGrid.Rows[0].Cells[frmUIBase.TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE].Value) != "", 20000);
                });
                Assert.Equal("2450.50 ITM", Convert.ToString(objGrid.Rows[0].Cells[frmUIBase.TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value) + " " + Convert.ToString(objGrid.Rows[0].Cells[frmUIBase.TERMINAL_COLUMN_NAME_SAIO].Value));
                lock (objTerminal.ServerLog)
                    Assert.Contains(objTerminal.ServerLog, l => l.Contains(" subscribed NSEEQ|2885|EQ|"));
                Assert.DoesNotContain("Specified cast is not valid.", strLogged);
            }
        }
        // Option: Delete of the row takes back its underlying and contract (each subscribed by the add as a fixed instance);
        // a row with a typed underlying added after it shows its own values, and its Delete and the close log nothing.
        [Fact]
        public void DeletedOptionRowUnsubscribesAndTheNextRowShowsItsOwn()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedExchangesTests.ServedMasters objServed = new FeedExchangesTests.ServedMasters("NSEFAOScripMaster", "NSEOptionsScripMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                CFrmOptionCalculator objCalculator = OpenTheRelianceCall(objTerminal);
                DataGridView objGrid = FormFields.Get<DataGridView>(objCalculator, "m_dgvGridView");
                string strRow = "";
                string strLogged = ReportData4Tests.UILogged(() =>
                {
                    WindowDriver.Click(objCalculator, "m_BtnAdd");
                    FeedTests.WaitFor(() => objGrid.Rows.Count == 1 && Convert.ToString(objGrid.Rows[0].Cells[frmUIBase.TERMINAL_COLUMN_NAME_NMARKET_PRICE].Value) == "585.00", 20000);
                    objGrid.Rows[0].Selected = true;
                    WindowDriver.Click(objCalculator, "m_BtnDelete");
                    FormFields.Get<CheckBox>(objCalculator, "m_chkBoxUnderlying").Checked = true;
                    FormFields.Get<TextBox>(objCalculator, "m_TxtBoxSpotPrice").Text = "2400";
                    WindowDriver.Click(objCalculator, "m_BtnAdd");
                    FeedTests.WaitFor(() => objGrid.Rows.Count == 1 && Convert.ToString(objGrid.Rows[0].Cells[frmUIBase.TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE].Value) != "", 20000);
                    strRow = Convert.ToString(objGrid.Rows[0].Cells[frmUIBase.TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value) + " " + Convert.ToString(objGrid.Rows[0].Cells[frmUIBase.TERMINAL_COLUMN_NAME_SAIO].Value);
                    objGrid.Rows[0].Selected = true;
                    WindowDriver.Click(objCalculator, "m_BtnDelete");
                    objCalculator.Close();
                    FeedTests.WaitFor(() => { lock (objTerminal.ServerLog) return objTerminal.ServerLog.Count(l => l.Contains(" unsubscribed NSEFAO|2885|OPTSTK|")) == 2; }, 10000);
                });
                Assert.Equal("2400.00 OTM", strRow);
                lock (objTerminal.ServerLog)
                    Assert.Contains(objTerminal.ServerLog, l => l.Contains(" unsubscribed NSEEQ|2885|EQ|"));
                Assert.Equal("", strLogged);
            }
        }

        // Option, with no market depth window open: the quick watch bar's NSE F&O OPTSTK CE RELIANCE 26 DEC 2030 2450 and
        // Enter in its instrument box fill the calculator, as Enter in the strike box does.
        [Fact]
        public void EnterInTheInstrumentBoxFillsTheOptionCalculator()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedExchangesTests.ServedMasters objServed = new FeedExchangesTests.ServedMasters("NSEFAOScripMaster", "NSEOptionsScripMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                ToolStripMenuItem objItem = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemOptionCalculator");
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                    objMenu.Enabled = objMenu.Visible = true;
                objItem.PerformClick();
                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExchange").SelectedItem = "NSE";
                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxInstrumentType").SelectedItem = "F&O";
                ToolStripComboBox objInstrument = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxInstrument");
                objInstrument.SelectedItem = "OPTSTK";
                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxOptionType").SelectedItem = "CE";
                ToolStripComboBox objSymbols = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxSymbol");
                objSymbols.SelectedItem = objSymbols.Items.Cast<object>().First(o => o.ToString().Trim() == "RELIANCE");
                FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExpiryDate").SelectedItem = "26 DEC 2030";
                ToolStripComboBox objStrikes = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxStrikePrice");
                objStrikes.SelectedItem = objStrikes.Items.Cast<object>().First(o => o.ToString().Trim() == "2450");
                FormFields.Call(objTerminal.App, "m_ComboBoxInstrument_KeyPress", objInstrument, new KeyPressEventArgs('\r'));
                CFrmOptionCalculator objCalculator = objTerminal.App.MdiChildren.OfType<CFrmOptionCalculator>().Single();
                Assert.Equal("2450", FormFields.Get<TextBox>(objCalculator, "m_TxtBoxStrikePrice").Text.Trim());
            }
        }

        // Tools > Calculators > Option, logged on as full; the quick watch bar's NSE F&O OPTSTK CE RELIANCE 26 DEC 2030 2450, Enter.
        private static CFrmOptionCalculator OpenTheRelianceCall(FeedTests.Terminal f_objTerminal)
        {
            FeedTests.LogOnWithTheExampleFeed(f_objTerminal, "full", "full123");
            ToolStripMenuItem objItem = FormFields.Get<ToolStripMenuItem>(f_objTerminal.App, "m_MenuItemOptionCalculator");
            for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                objMenu.Enabled = objMenu.Visible = true;
            objItem.PerformClick();
            FormFields.Get<ToolStripComboBox>(f_objTerminal.App, "m_ComboBoxExchange").SelectedItem = "NSE";
            FormFields.Get<ToolStripComboBox>(f_objTerminal.App, "m_ComboBoxInstrumentType").SelectedItem = "F&O";
            FormFields.Get<ToolStripComboBox>(f_objTerminal.App, "m_ComboBoxInstrument").SelectedItem = "OPTSTK";
            FormFields.Get<ToolStripComboBox>(f_objTerminal.App, "m_ComboBoxOptionType").SelectedItem = "CE";
            ToolStripComboBox objSymbols = FormFields.Get<ToolStripComboBox>(f_objTerminal.App, "m_ComboBoxSymbol");
            objSymbols.SelectedItem = objSymbols.Items.Cast<object>().First(o => o.ToString().Trim() == "RELIANCE");
            FormFields.Get<ToolStripComboBox>(f_objTerminal.App, "m_ComboBoxExpiryDate").SelectedItem = "26 DEC 2030";
            ToolStripComboBox objStrikes = FormFields.Get<ToolStripComboBox>(f_objTerminal.App, "m_ComboBoxStrikePrice");
            objStrikes.SelectedItem = objStrikes.Items.Cast<object>().First(o => o.ToString().Trim() == "2450");
            FormFields.Call(f_objTerminal.App, "m_ComboBoxStrikePrice_KeyDown", objStrikes, new KeyEventArgs(Keys.Enter));
            return f_objTerminal.App.MdiChildren.OfType<CFrmOptionCalculator>().Single();
        }
        // Hedge Ratio: the quick watch bar's MCX GOLD futures (31 JAN 2027 the base security, 28 FEB 2027 the base instrument,
        // each handed on by 046's HedgeRatioCalculatorAdd), 10 to hedge from 01 Dec 2026, Apply: the window asks the data
        // service for each contract's closes from that day (254, segment 2) and shows their correlation, the hedge ratio and
        // the contracts to hedge with.
        [Fact]
        public void HedgeRatioFromTheQuickWatchBarsGoldFutures()
        {
            WebServicesStandIn.CWebServicesStandIn objDataService = new WebServicesStandIn.CWebServicesStandIn(
                new Uri(TickerPlant_Common.CCommonFunctions.ConfigurationSettings("DataWebService")).Port, System.IO.Path.GetFullPath(System.IO.Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), 65536);
            objDataService.Start();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (CalendarPicker objPicker = new CalendarPicker())
                using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
                using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
                {
                    FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                    ToolStripMenuItem objItem = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemHedgeRatioCalculator");
                    for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                        objMenu.Enabled = objMenu.Visible = true;
                    objItem.PerformClick();
                    FrmHedgeRatioCalculator objHedge = objTerminal.App.MdiChildren.OfType<FrmHedgeRatioCalculator>().Single();
                    FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExchange").SelectedItem = "MCX";
                    FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxInstrumentType").SelectedItem = "F&O";
                    FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxInstrument").SelectedItem = "FUTCOM";
                    ToolStripComboBox objSymbols = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxSymbol");
                    objSymbols.SelectedItem = objSymbols.Items.Cast<object>().First(o => o.ToString().Trim() == "GOLD");
                    ToolStripComboBox objExpiry = FormFields.Get<ToolStripComboBox>(objTerminal.App, "m_ComboBoxExpiryDate");
                    foreach (string strExpiry in new[] { "31 JAN 2027", "28 FEB 2027" })
                    {
                        objExpiry.SelectedItem = strExpiry;
                        FormFields.Call(objTerminal.App, "m_ComboBoxExpiryDate_KeyDown", objExpiry, new KeyEventArgs(Keys.Enter));
                    }
                    FormFields.Get<TextBox>(objHedge, "m_txtQuntityToHedge").Text = "10";
                    objPicker.Dates.Enqueue(new DateTime(2026, 12, 1));
                    WindowDriver.Click(objHedge, "m_TPBtnFromDate");
                    WindowDriver.Click(objHedge, "m_btnApply");
                    FeedTests.WaitFor(() => FormFields.Get<TextBox>(objHedge, "m_txtCorrelation").Text != "", 20000);
                    // 10 days' closes, newest first; 10 lots of the January future (1 kg each, quoted per 10 g) against the February's
                    Assert.Equal("10 0.9994 1.0041 -9.96", string.Join(" ", new[] { "txt_NoOfDays", "m_txtCorrelation", "m_txtHedgeRatio", "m_txtNoOfContract" }.Select(c => FormFields.Get<TextBox>(objHedge, c).Text)));
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }
    }
}
