using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // The Tools menu's windows as a user opens them, logged on as full with the example feed and the shipped masters
    // (FeedTests.LogOnWithTheExampleFeed).
    public class ToolsMenuTests
    {
        // Tools > Calculators > Parity (its menus shown and enabled as ReportData4Tests does) opens at 60 % of the MDI
        // area's height, not as a bare title bar (22 px, with no MDI size handed to it).
        [Fact]
        public void ParityCalculatorOpensAtItsHeight()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                ToolStripMenuItem objItem = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemParityCalcToolStrip");
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                {
                    objMenu.Enabled = true;
                    objMenu.Visible = true;
                }
                objItem.PerformClick();
                CFrmParityCalculator objParity = objTerminal.App.MdiChildren.OfType<CFrmParityCalculator>().Single();
                Assert.True(objParity.Height > 100, "height " + objParity.Height);
            }
        }

        // Tools > ColumnProfile follows the active window: enabled with a market watch, disabled with the option calculator
        // over it, enabled again once the calculator is closed and the watch is active again.
        [Fact]
        public void ColumnProfileIsEnabledAgainWhenTheWatchIsActiveAgain()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                ToolStripMenuItem objProfile = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemColumnProfile");
                FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemMarketwatch").PerformClick();
                FeedTests.WaitFor(() => objProfile.Enabled, 10000);
                ToolStripMenuItem objItem = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemOptionCalculator");
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                    objMenu.Enabled = objMenu.Visible = true;
                objItem.PerformClick();
                FeedTests.WaitFor(() => !objProfile.Enabled, 10000);
                objTerminal.App.MdiChildren.OfType<CFrmOptionCalculator>().Single().Close();
                FeedTests.WaitFor(() => objProfile.Enabled, 10000);
            }
        }

        // Tools > Calculators > Curve Analysis (the content curve) on COMEX, its first segment, applied: the served COMEX
        // master's gold futures (session ETH) give the curve's row, GOLD GC with the front contract's FT code.
        [Fact]
        public void CurveAnalysisShowsTheServedCOMEXFutures()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
            using (FeedExchangesTests.ServedMasters objServed = new FeedExchangesTests.ServedMasters("COMEXScripMaster"))
            using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
            {
                FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                ToolStripMenuItem objItem = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemContentViewer");
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                {
                    objMenu.Enabled = true;
                    objMenu.Visible = true;
                }
                objItem.PerformClick();
                global::VelviNor.CFrmContentCurve objCurve = objTerminal.App.MdiChildren.OfType<global::VelviNor.CFrmContentCurve>().Single();
                Assert.Equal("COMEX", FormFields.Get<ComboBox[]>(objCurve, "m_TPComboBoxSegments")[0].Text);
                FormFields.Get<Button>(objCurve, "m_BtnApply").PerformClick();
                DataGridView objGrid = FormFields.Get<DataGridView>(objCurve, "m_dgvGridView");
                Assert.Equal(new[] { "GOLD GC 5001" }, objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Symbol"].Value + " " + r.Cells["FT Code"].Value).ToArray());
            }
        }

        // Tools > DashBoard, SMA-21 ticked, RELIANCE dropped on it (046's drag-drop handler): the data web service's price
        // history for it (251, segment 1, ReportData's data set for its criteria) makes the candles of each period, and each
        // period counts its last close against its 21-candle average: bullish or bearish. Its title names the scrip.
        [Fact]
        public void DashBoardCountsTheServedHistorysSignals()
        {
            WebServicesStandIn.CWebServicesStandIn objDataService = new WebServicesStandIn.CWebServicesStandIn(
                new System.Uri(TickerPlant_Common.CCommonFunctions.ConfigurationSettings("DataWebService")).Port, System.IO.Path.GetFullPath(System.IO.Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), 65536);
            objDataService.Start();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
                using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
                {
                    FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                    FormFields.Get<ToolStripMenuItem>(objTerminal.App, "dashBoardToolStripMenuItem").PerformClick();
                    FrmDashBoard objDashBoard = objTerminal.App.MdiChildren.OfType<FrmDashBoard>().Single();
                    CheckedListBox objSchemes = FormFields.Get<CheckedListBox>(FormFields.Get<Control>(objDashBoard, "m_TPComboBoxSelectScheme"), "m_objCheckedListBox");
                    objSchemes.SelectedIndex = objSchemes.Items.Cast<object>().ToList().FindIndex(o => o.ToString() == "SMA-21");
                    objSchemes.SetItemChecked(objSchemes.SelectedIndex, true);
                    FormFields.Call(objTerminal.App, "l_objFrmDashBoard_m_EvntProcessDashBoardOnDragDrop", objDashBoard, "4|1|2885|EQ|N", 0);
                    DataGridView objPeriods = FormFields.Get<DataGridView>(objDashBoard, "m_dgvGridViewBearish_Bullish");
                    System.Func<string, string[]> objCounts = c => objPeriods.Rows.Cast<DataGridViewRow>().Select(r => System.Convert.ToString(((System.Data.DataRowView)r.DataBoundItem)[c])).ToArray();
                    FeedTests.WaitFor(() => objCounts(CUIConstants.TERMINAL_COLUMN_BULLISH).Count(c => c == "1") == 5, 20000);
                    // the last close, 2449.46, is below the 5 and 10 minute candles' averages (2452.62, 2450.28) and above the longer ones'
                    Assert.Equal(new[] { "", "", "1", "1", "1", "1", "1" }, objCounts(CUIConstants.TERMINAL_COLUMN_BULLISH));
                    Assert.Equal(new[] { "1", "1", "", "", "", "", "" }, objCounts(CUIConstants.TERMINAL_COLUMN_BEARISH));
                    // and heads itself with the scrip's name (GetSymbolInfoforChart, the key's type 1 a broadcast)
                    Assert.Equal("DashBoard : NSE RELIANCE EQ", objDashBoard.Tag);
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }

        // Tools > IntraDay History, MYPF's RELIANCE row ticked, its Delay (5) and Sort (DESC) picked in their drop-downs and
        // Export: the data service's history of the ticked scrip (94, segment 1) is exported, a sheet under the scrip's name.
        [Fact]
        public void IntraDayHistoryExportsTheTickedScripsHistory()
        {
            WorkSpaceTests.DeleteUserEntries("Portfolio", "full");
            Directory.CreateDirectory(Application.StartupPath + "\\full\\Portfolio\\Market Watch");
            File.WriteAllText(Application.StartupPath + "\\full\\Portfolio\\Market Watch\\MYPF.pf", "<MYPF><DATA>4|1|1|2885|EQ|N</DATA></MYPF>");
            WebServicesStandIn.CWebServicesStandIn objDataService = new WebServicesStandIn.CWebServicesStandIn(
                new System.Uri(TickerPlant_Common.CCommonFunctions.ConfigurationSettings("DataWebService")).Port, Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), 65536);
            objDataService.Start();
            string strFile = Path.Combine(Path.GetTempPath(), "intraday-" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
                using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
                {
                    FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                    WorkSpaceTests.Click(objTerminal.App, "m_MenuItemIntraDayHistoryToolStrip");
                    CFrmIntradayHistory objHistory = objTerminal.App.MdiChildren.OfType<CFrmIntradayHistory>().Single();
                    FormFields.Get<ComboBox>(objHistory, "m_TPComboBoxSelectProfile").SelectedItem = "MYPF";
                    DataGridView objGrid = FormFields.Get<DataGridView>(objHistory, "m_dgvGridView");
                    objGrid.Rows[0].Cells["m_ColumnSelect"].Value = true;
                    foreach (string[] arrChoice in new[] { new[] { "m_ColumnDelay", "5" }, new[] { "m_ColumnSort", "DESC" } })
                    {
                        objGrid.CurrentCell = objGrid.Rows[0].Cells[arrChoice[0]];
                        Assert.True(objGrid.BeginEdit(true), arrChoice[0] + " opens no drop-down");
                        ((ComboBox)objGrid.EditingControl).SelectedItem = arrChoice[1];
                        objGrid.EndEdit();
                    }
                    Button objExport = FormFields.Get<Button>(objHistory, "m_ButtonExport");
                    objExport.Enabled = true;
                    objExport.PerformClick();
                    frmUIBase.m_objWorkbook.SaveAs(strFile);
                    Assert.Equal(new[] { "IntraDay History >> RELIANCE", "" }, File.ReadAllLines(strFile).Take(2));
                    Assert.Contains("09:19\tNSE\t2448.35\t9.70\t2448.30\t2448.40\t2441.00\t2448.60\t2440.50\t2438.65", File.ReadAllLines(strFile));
                }
            }
            finally
            {
                objDataService.Stop();
                frmUIBase.m_objWorkbook?.Close(false, Type.Missing, Type.Missing);
                File.Delete(strFile);
                WorkSpaceTests.DeleteUserEntries("Portfolio", "full");
            }
        }

        // Tools > Calculators > Derivative Pricer: an IRS in INR on 1 crore, receiving 7 % and paying 6.5 % annually, dealt
        // and valued on 01-DEC-2026 for one year (ACT/365), computed: the served MIFOR curves of that day value both legs
        // through the risk library (the receiving leg near +1.0e7 above the paying one's -1.0e7), and the curves are shown.
        [Fact]
        public void DerivativePricerValuesAnIRSFromTheServedCurves()
        {
            WebServicesStandIn.CWebServicesStandIn objDataService = new WebServicesStandIn.CWebServicesStandIn(
                new Uri(TickerPlant_Common.CCommonFunctions.ConfigurationSettings("DataWebService")).Port, Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), 65536);
            objDataService.Start();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (CalendarPicker objPicker = new CalendarPicker())
                using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
                using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
                {
                    FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                    // the pricer's privileges (its window's check), which users.txt's FULL holds and the example feed's full lacks
                    foreach (string strKey in new[] { "19|25", "47|5", "26|2" })
                        CUIFunctions.m_objUserPrivilegesHash[strKey] = "0";
                    ToolStripMenuItem objItem = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemDerivativePricer");
                    for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                        objMenu.Enabled = objMenu.Visible = true;
                    objItem.PerformClick();
                    FrmDerivativePricer objWindow = objTerminal.App.MdiChildren.OfType<FrmDerivativePricer>().Single();
                    DateTime dtDay = new DateTime(2026, 12, 1);
                    FormFields.Get<TextBox>(objWindow, "m_txtDealID").Text = "IRS1";
                    FormFields.Get<ComboBox>(objWindow, "m_comboDealType").SelectedItem = "IRS";
                    objPicker.Dates.Enqueue(dtDay);
                    WindowDriver.Click(objWindow, "m_TickerbtnDealDate");
                    objPicker.Dates.Enqueue(dtDay);
                    WindowDriver.Click(objWindow, "m_TickerbtnIssueDate");
                    objPicker.Dates.Enqueue(dtDay.AddYears(1));
                    WindowDriver.Click(objWindow, "m_TickerbtnMaturityDate");
                    FormFields.Get<ComboBox>(objWindow, "m_ComboReceivingCurrencyCode").SelectedItem = "INR";
                    foreach (string strLeg in new[] { "Paying", "Receiving" })
                    {
                        FormFields.Get<TextBox>(objWindow, "m_txt" + strLeg + "NotionalAmt").Text = "10000000";
                        FormFields.Get<ComboBox>(objWindow, "m_Combo" + strLeg + "CPNFreq").SelectedItem = "Annually";
                        FormFields.Get<ComboBox>(objWindow, "m_combo" + strLeg + "Tenor").SelectedItem = "ACT/365";
                    }
                    FormFields.Get<TextBox>(objWindow, "m_txtReceivingLegIntRate").Text = "7";
                    FormFields.Get<TextBox>(objWindow, "m_txtPayingLegIntRate").Text = "6.5";
                    WindowDriver.Click(objWindow, "m_btnCompute");
                    DataGridView objValues = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    WindowDriver.Wait(() => objValues.DataSource is DataTable && ((DataTable)objValues.DataSource).Rows.Count == 2);
                    double[] arrValues = objValues.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDouble(r.Cells["dblMarketValue"].Value)).ToArray();
                    Assert.InRange(arrValues[0], 9.9e6, 1.01e7);
                    Assert.InRange(arrValues[1], -1.0e7, -9.8e6);
                    Assert.True(arrValues[0] + arrValues[1] > 0);
                    Assert.Equal(5, FormFields.Get<DataGridView>(objWindow, "m_dgvGridViewReceivingCurve").Rows.Count);
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }

        // Tools > Bond Sensitivity Analysis > SEARCH, a shipped CCIL NDS-OM bond (07.18 GS 2033) ticked and ADD: the window
        // asks the data service for the bond's terms (179, segment 24, |3=07.18 GS 2033|4=IN0020230085|2=1|), sets its day
        // convention and adds the bond's row, its coupon period taken from the shipped schedule (BondScheduleInfo); the example
        // feed's NDS-OM touchline of the bond (FT code 5611, 1014200 times its PriceMultiplier 0.0001) then prices the row.
        [Fact]
        public void BondSensitivityAnalysisAddsAShippedBond()
        {
            WebServicesStandIn.CWebServicesStandIn objDataService = new WebServicesStandIn.CWebServicesStandIn(
                new Uri(TickerPlant_Common.CCommonFunctions.ConfigurationSettings("DataWebService")).Port, Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), 65536);
            objDataService.Start();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
                using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
                {
                    FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                    FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_ToolStripMenuItemBondSensitiveAnalysis").PerformClick();
                    CFrmBondCalculator objBond = objTerminal.App.MdiChildren.OfType<CFrmBondCalculator>().Single();
                    FeedTests.WaitFor(() => FormFields.Get<ComboBox>(objBond, "m_TPComboBoxDayConvention").Items.Count > 0, 20000);
                    AddTheShippedBond<FrmBondSearch>(objBond);
                    DataGridView objGrid = FormFields.Get<DataGridView>(objBond, "m_dgvGridView");
                    Assert.Equal(1, objGrid.Rows.Count);
                    DataRowView objRow = (DataRowView)objGrid.Rows[0].DataBoundItem;
                    // the shipped schedule's coupons around the settlement day, about today (the bond's 14 Feb and 14 Aug)
                    Assert.Equal("CCIL 07.18 GS 2033 IN0020230085 7.18 30/360 14-Aug-2033",
                        string.Join(" ", new[] { "sExchange", "BOND_DESC", "sISIN", "CpnRate", "DAY_CONV" }.Select(c => Convert.ToString(objRow[c]))
                            .Concat(new[] { Convert.ToDateTime(objRow["REDEM_DT"]).ToString("dd-MMM-yyyy") })));
                    DateTime dtLast = Convert.ToDateTime(objRow["LC_DT"]), dtNext = Convert.ToDateTime(objRow["NC_DT"]);
                    Assert.True(dtLast <= DateTime.Today.AddDays(7) && DateTime.Today.AddDays(-7) < dtNext && dtLast.Day == 14 && dtLast.AddMonths(6) == dtNext, dtLast + " " + dtNext);
                    // the example feed's NDS-OM touchline of the bond (price 101.42) prices the row and gives its yield
                    FeedTests.WaitFor(() => Convert.ToString(objRow["nYTM"]) != "", 20000);
                    Assert.Equal("101.42", Convert.ToDouble(objRow["nPrice"]).ToString("0.00"));
                    // the yield to maturity runs from the settlement day, today's: 6.9079 on 16 Dec 2026, a little less a day later
                    Assert.InRange(Convert.ToDouble(objRow["nYTM"]), 6.85, 6.95);
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }

        // Markets > Bond Sensitivity View > Search, the same bond added: the view asks the same (179, segment 24) and shows the
        // bond's terms and its day convention, from the day conventions it reads in that reply's second table, and, with Auto
        // Update, the price of the bond's touchline and what it works from it.
        [Fact]
        public void BondSensitivityViewShowsAShippedBond()
        {
            WebServicesStandIn.CWebServicesStandIn objDataService = new WebServicesStandIn.CWebServicesStandIn(
                new Uri(TickerPlant_Common.CCommonFunctions.ConfigurationSettings("DataWebService")).Port, Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData")), 65536);
            objDataService.Start();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
                using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
                {
                    FeedTests.LogOnWithTheExampleFeed(objTerminal, "full", "full123");
                    ToolStripMenuItem objItem = FormFields.Get<ToolStripMenuItem>(objTerminal.App, "toolStripMenuItem2");
                    for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                        objMenu.Enabled = true;
                    objItem.PerformClick();
                    CFrmBondCalcView objView = objTerminal.App.MdiChildren.OfType<CFrmBondCalcView>().Single();
                    AddTheShippedBond<FrmBondViewSearch>(objView);
                    Assert.Equal("CCIL - 07.18 GS 2033/BULLET/FIXED/HALF YEARLY IN0020230085 30/360 7.18% HALF YEARLY 100",
                        objView.Text + " " + string.Join(" ", new[] { "m_labelISIN", "m_TPComboBoxDayConvention", "m_LabelCouponRate", "m_LabelPaymentFrequency", "m_LabelFaceValue" }.Select(c => FormFields.Get<Control>(objView, c).Text)));
                    // with Auto Update, the example feed's touchline of the bond: its price and the yield worked from it
                    Label objYield = FormFields.Get<Label>(objView, "m_LabelCurrentYield");
                    FeedTests.WaitFor(() => objYield.Text != "", 20000);
                    Assert.Equal("101.42 7.0795", string.Join(" ", new[] { "m_TPTextBoxLTP", "m_LabelCurrentYield" }.Select(c => FormFields.Get<Control>(objView, c).Text)));
                    Assert.InRange(Convert.ToDouble(FormFields.Get<Control>(objView, "m_TPtextBoxYTMValue").Text), 6.85, 6.95);
                }
            }
            finally
            {
                objDataService.Stop();
            }
        }

        // The window's SEARCH as a user uses it: its search dialog (046 opens it modal) searches ALL, 07.18 GS 2033 ticked, ADD.
        private static void AddTheShippedBond<T>(Form f_objWindow) where T : Form
        {
            EventHandler objIdle = null;
            objIdle = delegate
            {
                T objSearch = Application.OpenForms.Cast<Form>().OfType<T>().FirstOrDefault();
                if (objSearch == null || !objSearch.Visible)
                    return;
                Application.Idle -= objIdle;
                FormFields.Call(objSearch, "m_btnSearch_Click", null, EventArgs.Empty);
                DataGridView objFound = FormFields.Get<DataGridView>(objSearch, "m_dgvGridView");
                FormFields.Get<System.Collections.ArrayList>(objSearch, "m_objKeyList").Add(Convert.ToString(objFound.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["ISIN"].Value) == "IN0020230085").Cells["Key"].Value));
                FormFields.Call(objSearch, "m_btnAdd_Click", null, EventArgs.Empty);
            };
            Application.Idle += objIdle;
            FormFields.Call(f_objWindow, "m_btnSearch_Click", null, EventArgs.Empty);
            Application.Idle -= objIdle;
        }
    }
}
