/*
 * Drives the program's report windows through their menus and checks what each shows. The
 * constructor adds four segment rights to the stored log-on reply and runs the privilege,
 * file-info and master-download steps, once per process. Before every test it copies the served
 * data files into the program's folder. Each test enables its menu item and that item's parents,
 * clicks it, and takes the single new MDI child. It may then pick combo entries and apply, and it
 * polls the message loop for up to twenty seconds until a grid or label matches. Tests that change
 * the shared privilege table restore it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // Report windows opened from their menus over the data sets run.sh serves, as
    // ReportData6Tests opens its windows: each shows the rows served, and the program's logs gain no line.
    public class ReportData7Tests : IClassFixture<WrittenWindowsTests.MainProgram>, IClassFixture<ShippedMastersTests.Masters>
    {
        /// <summary>
        /// Static, so it is shared by every instance in the process; xUnit builds a new instance
        /// per test, and this flag keeps the log-on edit and master download to the first
        /// construction only.
        /// </summary>
        private static bool s_bLoaded;
        /// <summary>
        /// The shared program fixture; every test reads and sets the program's private members
        /// through it.
        /// </summary>
        private readonly WrittenWindowsTests.MainProgram m_objMain;

        /// <summary>
        /// Both fixtures are created by xUnit before the first test of the class and reused for the
        /// rest; the masters fixture is only taken as a parameter here.
        /// </summary>
        public ReportData7Tests(WrittenWindowsTests.MainProgram f_objMain, ShippedMastersTests.Masters f_objMasters)
        {
            // Start runs on every construction, before the one-time setup and the file copy.
            m_objMain = f_objMain;
            m_objMain.Start();
            if (!s_bLoaded)
            {
                // the currency derivatives segments (MCX-SX 34, NSE-CUR 35), MCX-SX equity (34, 3) and the mutual funds (28) of
                // FULL's log-on, and the masters loaded as after it
                s_bLoaded = true;
                // Reads the stored log-on reply so segments can be appended after the ones it
                // already lists.
                TickerPlant_Global.tagInfoFeedUserLogOnResponse stResponse = m_objMain.Get<TickerPlant_Global.tagInfoFeedUserLogOnResponse>("m_stInfoFeedUserLogOnResponse");
                foreach (int[] arrSegment in new[] { new[] { 34, 1 }, new[] { 35, 1 }, new[] { 28, 1 }, new[] { 34, 3 } })
                {
                    // Both writes index the same slot: the count is only incremented in the
                    // second. Starting from a count of n, segment 34 goes to slot n with
                    // instrument type 1 and the count becomes n+1. The fourth pair, (34, 3), ends
                    // in slot n+3 with a count of n+4.
                    stResponse.UserPrivilegesResponseInfo.SegmentAllowed[stResponse.UserPrivilegesResponseInfo.nNoOfRecord].SegmentId = arrSegment[0];
                    stResponse.UserPrivilegesResponseInfo.SegmentAllowed[stResponse.UserPrivilegesResponseInfo.nNoOfRecord++].InstrumentType = arrSegment[1];
                }
                // The edited reply is written back into the field before the three setup calls, so
                // the additions reach the program whether Get handed out a copy or the field's own
                // object.
                m_objMain.Set("m_stInfoFeedUserLogOnResponse", stResponse);
                // Each call must return 0; the privileges are set from the edited reply first,
                // then file information, then the master download.
                Assert.Equal((short)0, FormFields.Call(m_objMain.App, "SetPrivilegesSettings"));
                Assert.Equal((short)0, FormFields.Call(m_objMain.App, "InitialiseFileInfo"));
                Assert.Equal((short)0, FormFields.Call(m_objMain.App, "DownloadMastersAsync"));
                // Replaces the communication interface object with a freshly constructed one after
                // the one-time setup.
                m_objMain.Set("m_objCommCliInterfaceInfo", new TickerPlant_Common.CCommCliInterfaceInfo());
            }
            // Runs for every test: each file in the ReportData folder three levels above the
            // startup path is copied into the program's folder, overwriting, so each test starts
            // from the same served data.
            foreach (string strFile in Directory.GetFiles(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData"))))
            {
                File.Copy(strFile, Path.Combine(m_objMain.Folder, Path.GetFileName(strFile)), true);
            }
        }

        // Each window opened from its menu item: its grid's column shows the rows served, and no log gains a line.
        [Theory]
        [InlineData("m_MenuItemForexFuturesReport", "Symbol", "USDINR 29DEC2026,USDINR 28JAN2027,USDINR 25FEB2027,FUTCUR TOTAL")]
        [InlineData("m_ToolStripMenuItemFOREXFAOMarketStatistic", "Symbol", "USDINR,USDINR,USDINR")]
        public void ReportShowsTheRowsServedAndLogsNothing(string f_strMenuItem, string f_strColumn, string f_strRows)
        {
            // Reads the private log path from a new CErrorLog instance through reflection.
            string strFolder = (string)typeof(TickerPlant_Common.CErrorLog).GetField("m_strErrorLogPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(new TickerPlant_Common.CErrorLog());
            // Appending "x" keeps the path's last part out of the directory name: for a path
            // ending "logs\Err" the folder is "logs" and the pattern "Err*.log"; for one ending
            // "logs\" the pattern is "*.log". The sum of the matching files' lengths grows with
            // any new log line.
            Func<long> objLogged = () => Directory.GetFiles(Path.GetDirectoryName(strFolder + "x"), Path.GetFileName(strFolder + "*.log")).Sum(f => new FileInfo(f).Length);
            long nBefore = objLogged();
            using (new MessageBoxCatcher())
            {
                ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>(f_strMenuItem);
                // ToolStripItem.PerformClick does nothing on a disabled or unavailable item, so
                // the item and each owner up to the top menu are enabled and shown first.
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                {
                    objMenu.Enabled = true;
                    objMenu.Visible = true;
                }
                // Snapshot of the open MDI children; the new window is found as the difference,
                // and Single fails if the click opened none or more than one.
                List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
                objItem.PerformClick();
                // Lets the messages queued by the click run so the window is created and listed.
                Application.DoEvents();
                // Disposing the window afterwards closes it, keeping later tests' set difference
                // to their own window.
                using (Form objWindow = m_objMain.App.MdiChildren.Except(lstBefore).Single())
                {
                    DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    DateTime dtUntil = DateTime.Now.AddSeconds(20);
                    // Waits until the row count equals the number of comma-separated expected
                    // values (four for the first case). The loop ends silently at the deadline and
                    // the assert below reports the mismatch.
                    while (objGrid.Rows.Count != f_strRows.Split(',').Length && DateTime.Now < dtUntil)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    // A null cell value joins as an empty entry, so missing values still show up
                    // in the compared string.
                    Assert.Equal(f_strRows, string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[f_strColumn].Value)));
                }
            }
            // The logs' total size must be unchanged by opening the report.
            Assert.Equal(nBefore, objLogged());
        }

        // FX > Market Report, NSE-CUR picked and applied: the window asks for segment 35's report (58, |1=2||2=6069|) and shows
        // its contracts with their total, and the rate strip the RBI reference rate and the spot rate; MCX-SX's OPTCUR (its
        // first option type, CE) applied: the same report's CE contracts (the window keeps the rows of that option name).
        [Theory]
        [InlineData("NSE-CUR", "FUTCUR", "USDINR 29DEC2026 2456120,USDINR 27JAN2027 384210,USDINR 24FEB2027 65480,TOTAL 2905810")]
        [InlineData("MCX-SX", "OPTCUR", "USDINR 29DEC2026 83.00 CE 182450,USDINR 29DEC2026 83.50 CE 96210,OPTCUR TOTAL 278660")]
        public void ForexMarketReportShowsTheAppliedRows(string f_strExchange, string f_strInstrument, string f_strRows)
        {
            // the strip's spot rate is the forex segment's (12; 1, or 3 for a pair not yet applied): the window asks for it
            // before it ends a reply
            TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash["12|1"] = "12|1";
            // These entries are put in the shared static privilege table and removed in the
            // finally block even when an assert fails.
            TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash["12|3"] = "12|3";
            try
            {
                using (new MessageBoxCatcher())
                {
                    ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>("m_MenuItemForexFuturesReport");
                    for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                    {
                        objMenu.Enabled = true;
                        objMenu.Visible = true;
                    }
                    List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
                    objItem.PerformClick();
                    Application.DoEvents();
                    using (Form objWindow = m_objMain.App.MdiChildren.Except(lstBefore).Single())
                    {
                        DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                        Func<string> objRows = () => string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Symbol"].Value + " " + r.Cells["nContractsTraded"].Value));
                        DateTime dtUntil = DateTime.Now.AddSeconds(20);
                        // First waits for the window's opening load, whose first row has the given
                        // symbol and contract count, so that the applied result is not mixed with
                        // it.
                        while (!objRows().StartsWith("USDINR 29DEC2026 1284510") && DateTime.Now < dtUntil)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                        // Setting SelectedItem to a string that is not in the combo's items leaves
                        // the selection unchanged, so a wrong name shows up as a row mismatch.
                        FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExchange").SelectedItem = f_strExchange;
                        FormFields.Get<ComboBox>(objWindow, "m_TPInstrumentNameComboBox").SelectedItem = f_strInstrument;
                        FormFields.Get<Button>(objWindow, "m_BtnMCXSEApply").PerformClick();
                        dtUntil = DateTime.Now.AddSeconds(20);
                        // Polls until the whole joined string equals the expected rows, not just
                        // the count.
                        while (objRows() != f_strRows && DateTime.Now < dtUntil)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                        Assert.Equal(f_strRows, objRows());
                        // The two rate labels are joined with one space and checked together.
                        Assert.Equal("83.2100 83.2450", FormFields.Get<Label>(objWindow, "m_LabelPrice").Text + " " + FormFields.Get<Label>(objWindow, "m_LabelLTP").Text);
                    }
                }
            }
            finally
            {
                TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash.Remove("12|1");
                TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash.Remove("12|3");
            }
        }

        // FX > Market Statistics of a user who may see USE (36) alone: the window lists USE's instruments and
        // shows segment 36's rows, and again once USE is applied.
        [Fact]
        public void ForexMarketStatisticsShowsUSEsRows()
        {
            // Leaves only segment 36 of these three allowed while the window opens; the finally
            // block removes 36 and puts 34 and 35 back in the table.
            TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash.Remove("34|1");
            TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash.Remove("35|1");
            TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash["36|1"] = "36|1";
            try
            {
                using (new MessageBoxCatcher())
                {
                    ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>("m_ToolStripMenuItemFOREXFAOMarketStatistic");
                    for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                    {
                        objMenu.Enabled = true;
                        objMenu.Visible = true;
                    }
                    List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
                    objItem.PerformClick();
                    Application.DoEvents();
                    using (Form objWindow = m_objMain.App.MdiChildren.Except(lstBefore).Single())
                    {
                        // Checked right after opening, before any data arrives: with only segment
                        // 36 allowed, the exchange combo and its instrument list are filled from
                        // it.
                        Assert.Equal("USE", FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExchange").Text);
                        Assert.Equal("FUTCUR,OPTCUR,FUTIRT,FUTIRD", string.Join(",", FormFields.Get<ComboBox>(objWindow, "m_TPInstrumentNameComboBox").Items.Cast<object>()));
                        DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                        DateTime dtUntil = DateTime.Now.AddSeconds(20);
                        // Waits for the opening load's two rows.
                        while (objGrid.Rows.Count != 2 && DateTime.Now < dtUntil)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                        // The data source shown before Apply is kept so the next wait needs a new
                        // source; the two opening rows alone would end it at once.
                        object objShown = objGrid.DataSource;
                        FormFields.Get<Button>(objWindow, "m_btnApply").PerformClick();
                        dtUntil = DateTime.Now.AddSeconds(20);
                        while ((objGrid.Rows.Count != 2 || objGrid.DataSource == objShown) && DateTime.Now < dtUntil)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                        // Compares symbol and close price of both rows after the applied load.
                        Assert.Equal("USDINR 83.3125,EURINR 90.1375", string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Symbol"].Value + " " + r.Cells["CLOSE_PRICE"].Value)));
                    }
                }
            }
            finally
            {
                TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash.Remove("36|1");
                TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash["34|1"] = "34|1";
                TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash["35|1"] = "35|1";
            }
        }

        // FX > Market Statistics, OPTCUR with a call or put type picked and applied: the window keeps the reply's
        // rows of that instrument and option type (the data sets held futures alone, so the grid stayed empty).
        [Theory]
        [InlineData("MCX-SX", "CE", "USDINR 83 CE,USDINR 84 CE")]
        [InlineData("NSE-CUR", "PE", "USDINR 83 PE,USDINR 82 PE")]
        public void ForexMarketStatisticsShowsTheOptionRowsOfTheTypePicked(string f_strExchange, string f_strOptionType, string f_strRows)
        {
            // Unlike the tests above, this one checks no log size.
            using (new MessageBoxCatcher())
            {
                ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>("m_ToolStripMenuItemFOREXFAOMarketStatistic");
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                {
                    objMenu.Enabled = true;
                    objMenu.Visible = true;
                }
                List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
                objItem.PerformClick();
                Application.DoEvents();
                using (Form objWindow = m_objMain.App.MdiChildren.Except(lstBefore).Single())
                {
                    DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    Func<string> objRows = () => string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Symbol"].Value + " " + r.Cells["nStrikePrice"].Value + " " + r.Cells["sOptionType"].Value));
                    DateTime dtUntil = DateTime.Now.AddSeconds(20);
                    // Waits for any rows of the opening load before changing the choices; if none
                    // arrive within twenty seconds it proceeds anyway.
                    while (objGrid.Rows.Count == 0 && DateTime.Now < dtUntil)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExchange").SelectedItem = f_strExchange;
                    FormFields.Get<ComboBox>(objWindow, "m_TPInstrumentNameComboBox").SelectedItem = "OPTCUR";
                    // The option type combo is set after the instrument, so OPTCUR is already
                    // selected when the type is picked.
                    FormFields.Get<ComboBox>(objWindow, "m_TPOptionComboBox").SelectedItem = f_strOptionType;
                    FormFields.Get<Button>(objWindow, "m_btnApply").PerformClick();
                    dtUntil = DateTime.Now.AddSeconds(20);
                    // The expected rows list each strike with the picked option type, so the wait
                    // ends only when just rows of that type are shown.
                    while (objRows() != f_strRows && DateTime.Now < dtUntil)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.Equal(f_strRows, objRows());
                }
            }
        }

        // COMDTY > Bombay Metal Exchange and Cotton Association of India: the served report's date (11-Dec-2026) is put in
        // the date picker as its custom format reads it, and shown as the reported date; no log line.
        [Theory]
        [InlineData("m_ToolStripMenuItemBombayMetalExchnage")]
        [InlineData("m_ToolStripMenuItemCottonAssociationIndia")]
        public void ReportedDateIsShown(string f_strMenuItem)
        {
            // Same log-size measure as in the first test.
            string strFolder = (string)typeof(TickerPlant_Common.CErrorLog).GetField("m_strErrorLogPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(new TickerPlant_Common.CErrorLog());
            Func<long> objLogged = () => Directory.GetFiles(Path.GetDirectoryName(strFolder + "x"), Path.GetFileName(strFolder + "*.log")).Sum(f => new FileInfo(f).Length);
            long nBefore = objLogged();
            ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>(f_strMenuItem);
            for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
            {
                objMenu.Enabled = true;
                objMenu.Visible = true;
            }
            List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
            // No message pump runs here before the window is looked up, so the window must be
            // listed as an MDI child as soon as the click returns.
            objItem.PerformClick();
            using (Form objWindow = m_objMain.App.MdiChildren.Except(lstBefore).Single())
            {
                Label objDate = FormFields.Get<Label>(objWindow, "m_LableReportedDateValue");
                DateTime dtUntil = DateTime.Now.AddSeconds(20);
                // Polls until the reported-date label holds the expected text, and the assert then
                // checks it exactly.
                while (objDate.Text != "11-DEC-2026" && DateTime.Now < dtUntil)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.Equal("11-DEC-2026", objDate.Text);
            }
            Assert.Equal(nBefore, objLogged());
        }

        // Insurance > Portfolio (MF > Portfolio) lists the market watch portfolios, among them one of LIC policies (HDFC
        // schemes) saved as the portfolio search writes it ("<segment>|<instrument>|1|<FT code>|<code>"); chosen and
        // applied, the program reads its rows and the window asks for them (184, segment 43; 183, segment 28) and shows them.
        [Theory]
        [InlineData("m_MenuItemProfileBasedInsurance", "43|1|1|6598|LIC01,43|1|1|6598|LIC02", "sPolicyName", "Jeevan Plus Growth,Jeevan Plus Balanced")]
        [InlineData("m_MenuItemProfileBasedInsurance", "43|1|1|6598|LIC01,43|1|1|6598|LIC02,43|1|1|6598|LIC03", "sPolicyName", "Jeevan Plus Growth,Jeevan Plus Balanced,Bima Gold Growth")]
        [InlineData("m_MenuItemProfileBasedMutualFund", "28|1|1|8001|HDF001", "sSchemeName", "HDFC Top 100 Fund - Growth")]
        public void PortfolioWindowShowsTheSavedPortfoliosRows(string f_strMenuItem, string f_strKeys, string f_strColumn, string f_strRows)
        {
            // In a regular string literal "\\\\" is two backslashes, so the path holds a doubled
            // separator, which Windows treats as one.
            string strFolder = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\\\Portfolio\\Market Watch";
            Directory.CreateDirectory(strFolder);
            // One active DATA element per key inside a root named after the portfolio; the mutual
            // fund case writes "<INSPF><DATA Active=\"Yes\">28|1|1|8001|HDF001</DATA></INSPF>".
            File.WriteAllText(strFolder + "\\INSPF.pf", "<INSPF>" + string.Concat(f_strKeys.Split(',').Select(k => "<DATA Active=\"Yes\">" + k + "</DATA>")) + "</INSPF>");
            // Points the program's portfolio path at the startup folder, with a trailing
            // separator, so the file written above is the one it lists.
            m_objMain.Set("m_strPortFolioFilePath", TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\");
            try
            {
                ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>(f_strMenuItem);
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                {
                    objMenu.Enabled = true;
                    objMenu.Visible = true;
                }
                List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
                objItem.PerformClick();
                Application.DoEvents();
                using (Form objWindow = m_objMain.App.MdiChildren.Except(lstBefore).Single())
                {
                    // The portfolio is listed under the name INSPF, matching the file name and the
                    // root element written above.
                    FormFields.Get<ComboBox>(objWindow, "m_ComboBoxProfiles").SelectedItem = "INSPF";
                    FormFields.Get<Button>(objWindow, "m_BtnApply").PerformClick();
                    DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    DateTime dtUntil = DateTime.Now.AddSeconds(20);
                    // Waits for as many rows as expected values: two, three or one for the three
                    // cases.
                    while (objGrid.Rows.Count != f_strRows.Split(',').Length && DateTime.Now < dtUntil)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.Equal(f_strRows, string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[f_strColumn].Value)));
                }
            }
            finally
            {
                // Only the portfolio file is removed; the folder is left in place for the next
                // case.
                File.Delete(strFolder + "\\INSPF.pf");
            }
        }

        // EconData > India's WPI Monthly (its data set now holds the columns the window shows) and windows
        // asked, for the exchange or metal chosen, a request that had no data set (EQ > Quantitative Analysis > Price and
        // Screener > Price Performance, BSE; COMDTY > Commodity Underlyings, NCDEX; LME 24 Hours Brokers Quote, CU; LME
        // Monthly Average, CU; DERV > Market TurnOver, MCX-SX; FX > Pivot Point, NSE-CUR; WPI, Yearly chosen in
        // its report list, with each index's YoY change; COMDTY > Pivot Point, NCDEX; Price on BSE and MCX-SX
        // and EQ > Stock Trends on NSE, BSE and MCX-SX, each with the exchange's index portfolio picked): each shows the rows
        // served (of the index's members).
        [Theory]
        [InlineData("m_MenuItemWPIReportToolStrip", null, null, null, "YrAgo", "151.6,186.1,196.6,151.7,156.7,141.6,137.9")]
        [InlineData("dailyPriceTrendsToolStripMenuItem", "m_TPComboBoxExchange", "BSE", "m_BtnApply_Click", "n5DayChange", "3.1,2.4,1.5,0.6,-0.3,-1.2,-2.1,-3")]
        [InlineData("m_MenuItemEquityStockScreenerPricePreformanceToolStrip", "m_TPComboBoxExchange", "BSE", "m_BtnApply_Click", "sDescription", "LT A,ITC A,SBIN A,ICICIBANK A,HDFCBANK A,INFY A,TCS A,RELIANCE A")]
        [InlineData("m_MenuItemCommodityUnderlyings", "m_TPComboBoxExchange", "NCDEX", null, "sSymbol", "SOYBEAN,CHANA,GUARSEED10,DHANIYA,JEERAUNJHA,TMCFGRNZM")]
        [InlineData("m_MenuItem24HrsBrokersQuote", "m_TPSymbolComboBox", "CU", null, "sDescription", "COPPER 3M,CA USD 3 M OUTRIGHT")]
        [InlineData("m_ToolStripMenuItemMonthlyAverage", "m_TPSymbolComboBox", "CU", null, "CASH_NBID_RATE", "9381.00,9386.50,9390.00,,9385.8333")]
        [InlineData("m_MenuItemDerivativesMarketTurnOver", "m_TPComboBoxExchange", "MCX-SX", "m_BtnApply_Click", "sDescription", "Currency Futures,Currency Options,Interest Rate Futures,Total")]
        [InlineData("m_MenuItemForexPivotPointToolStrip", "m_TPComboBoxExchange", "NSE-CUR", "m_BtnApply_Click", "R1", "56.2984,107.5742,92.0779,84.8889")]
        [InlineData("m_MenuItemWPIReportToolStrip", "m_TPReportTypeCombo", "Wholesale Price Index (WPI) - Yearly", null, "OneYrBeforePerChg", "2.18,3.97,5.13,-1.84,-2.85,1.34,0.65")]
        [InlineData("m_MenuItemCommodityPivotPointToolStrip", "m_TPComboBoxExchange", "NCDEX", "m_BtnApply_Click", "R1", "13978.40,24361.20,5374.21,4557.12")]
        [InlineData("dailyPriceTrendsToolStripMenuItem", "m_TPComboBoxExchange", "BSE", "m_BtnApply_Click", "sSymbol", "RELIANCE", "#SENSEX.B")]
        [InlineData("dailyPriceTrendsToolStripMenuItem", "m_TPComboBoxExchange", "MCX-SX", "m_BtnApply_Click", "sSymbol", "RELIANCE,TCS,INFY", "#SX40.SX")]
        [InlineData("m_ToolStripMenuItemStockTrend", "m_TPExchangeComboBox", "NSE", "m_BtnApply_Click", "sSymbol", "RELIANCE", "#NIFTY 50.N")]
        [InlineData("m_ToolStripMenuItemStockTrend", "m_TPExchangeComboBox", "BSE", "m_BtnApply_Click", "sSymbol", "RELIANCE", "#SENSEX.B")]
        [InlineData("m_ToolStripMenuItemStockTrend", "m_TPExchangeComboBox", "MCX-SX", "m_BtnApply_Click", "sSymbol", "RELIANCE,TCS,INFY", "#SX40.SX")]
        public void ReportShowsTheRowsServedForItsChoice(string f_strMenuItem, string f_strCombo, string f_strChoice, string f_strApply, string f_strColumn, string f_strRows, string f_strPortfolio = null)
        {
            // an index portfolio's members: the masters that FULL's log-on downloads (the MCX-SX indices, the index links and
            // the equity scrips), loaded as after it
            using (new MessageBoxCatcher())
            using (f_strPortfolio == null ? null : new FeedExchangesTests.ServedMasters("GarnoTecFTCodeLinkMaster", "BSEEQScripMaster", "NSEIndexFTCodeLinkMaster",
                "MCXSXIndexMaster", "MCXSXIndexFTCodeLinkMaster", "MCXSXEQScripMaster"))
            {
                // With no portfolio the second using takes null, which C# allows and skips on
                // disposal, so the served masters exist only for the index portfolio cases. The
                // last parameter defaults to null for the cases that give six values.
                ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>(f_strMenuItem);
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                {
                    objMenu.Enabled = true;
                    objMenu.Visible = true;
                }
                // The masters are loaded again while the served master files are in place, before
                // the window opens and fills its portfolio list.
                if (f_strPortfolio != null)
                    FormFields.Call(m_objMain.App, "InitializeOtherMastersInfo");
                List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
                objItem.PerformClick();
                Application.DoEvents();
                using (Form objWindow = m_objMain.App.MdiChildren.Except(lstBefore).Single())
                {
                    DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    // A grid without the named column yields a null per row instead of throwing,
                    // so the comparison fails with a readable string.
                    Func<string> objRows = () => string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => objGrid.Columns.Contains(f_strColumn) ? r.Cells[f_strColumn].Value : null));
                    WindowDriver.Wait(WindowDriver.NoLoadOut);
                    // With no choice to make the opening load is the result and gets twenty
                    // seconds. When a choice follows, this is only a three-second wait for the
                    // first rows, and an empty grid is accepted.
                    DateTime dtUntil = DateTime.Now.AddSeconds(f_strCombo == null ? 20 : 3);
                    while (objGrid.Rows.Count == 0 && DateTime.Now < dtUntil)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    // The choice and the portfolio are set after the opening rows arrive, so the
                    // applied request follows the opening one.
                    if (f_strCombo != null)
                        FormFields.Get<ComboBox>(objWindow, f_strCombo).SelectedItem = f_strChoice;
                    if (f_strPortfolio != null)
                        FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxPortfolio").SelectedItem = f_strPortfolio;
                    WindowDriver.Wait(WindowDriver.NoLoadOut);
                    Application.DoEvents();
                    if (f_strApply != null)
                        FormFields.Call(objWindow, f_strApply, null, EventArgs.Empty);
                    dtUntil = DateTime.Now.AddSeconds(20);
                    // Polls until the joined column equals the expected string, so several rows
                    // with identical values must also match in order.
                    while (objRows() != f_strRows && DateTime.Now < dtUntil)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.Equal(f_strRows, objRows());
                }
            }
        }

        // EconData > Bangladesh, Key Economic Indicator: the document served for its request (325, |1=2|) is written to the
        // user's folder as Econ.pdf, which the window's page shows.
        [Fact]
        public void BangladeshKeyEconomicIndicatorWritesTheServedDocument()
        {
            using (new MessageBoxCatcher())
            {
                ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>("bangladeshToolStripMenuItem");
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                {
                    objMenu.Enabled = true;
                    objMenu.Visible = true;
                }
                List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
                objItem.PerformClick();
                Application.DoEvents();
                using (Form objWindow = m_objMain.App.MdiChildren.Except(lstBefore).Single())
                {
                    // The user folder name is a non-public property read through reflection from
                    // the window's base class and joined to the startup path.
                    string strFile = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + typeof(TickerPlant_UI.frmUIBase)
                        .GetProperty("m_strUserFolderName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(objWindow) + "\\Econ.pdf";
                    // Deleting first means a file left by an earlier run cannot pass the check.
                    File.Delete(strFile);
                    // No wait follows, so the document must be written by the time the
                    // SelectedItem setter returns.
                    FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxBangladeshReport").SelectedItem = "Key Economic Indicator";
                    // "%PDF" is the PDF header; a missing file gives an empty string, which fails
                    // the check.
                    Assert.StartsWith("%PDF", File.Exists(strFile) ? File.ReadAllText(strFile) : "");
                }
            }
        }
    }
}
