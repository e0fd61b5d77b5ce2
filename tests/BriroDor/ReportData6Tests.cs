/*
 * Drives report windows of the running terminal through their menu items and checks what their
 * grids show against the data sets copied into the program's folder. The shared fixture supplies
 * the started program. The constructor widens the log-on response's allowed segments and loads
 * privileges, file info and masters once for the class's run, then copies every data file into the
 * program folder before each test. Each test enables the menu path, clicks the item, finds the new
 * MDI child as the one absent before the click, and pumps messages until the grid matches or 20
 * seconds pass. Logged measures what the log files gain by comparing their lengths before and
 * after an action.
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
    // Report windows whose requests got no data set, or one in another shape than they read,
    // opened from their menus as ReportData4Tests opens its windows, over the data sets run.sh serves: each shows the
    // rows served, and the program's logs gain no line while it opens and subscribes them.
    public class ReportData6Tests : IClassFixture<WrittenWindowsTests.MainProgram>, IClassFixture<ShippedMastersTests.Masters>
    {
        /// <summary>
        /// Static so the log-on widening runs once; a second pass would append the four pairs again
        /// after nNoOfRecord and the loaders would run a second time.
        /// </summary>
        private static bool s_bLoaded;
        private readonly WrittenWindowsTests.MainProgram m_objMain;

        public ReportData6Tests(WrittenWindowsTests.MainProgram f_objMain, ShippedMastersTests.Masters f_objMasters)
        {
            m_objMain = f_objMain;
            m_objMain.Start();
            if (!s_bLoaded)
            {
                // the LME metal, international spot and forex pairs (7, 1; 13, 1; 12, 1 and 2) of FULL's log-on, and the masters loaded as after it (ShippedMastersTests)
                s_bLoaded = true;
                // The response is edited as a local value and written back with Set before the
                // three loaders below run.
                TickerPlant_Global.tagInfoFeedUserLogOnResponse stResponse = m_objMain.Get<TickerPlant_Global.tagInfoFeedUserLogOnResponse>("m_stInfoFeedUserLogOnResponse");
                foreach (int[] arrPair in new[] { new[] { 7, 1 }, new[] { 13, 1 }, new[] { 12, 1 }, new[] { 12, 2 } })
                {
                    // Each pair is written at index nNoOfRecord, and the post-increment on the
                    // next line moves the count on only after both fields are set; with 5 records,
                    // 7|1 fills slot 5 and the count becomes 6, so after the four pairs it is 9.
                    // SegmentAllowed needs room for four more entries past the count, or this
                    // indexing throws.
                    stResponse.UserPrivilegesResponseInfo.SegmentAllowed[stResponse.UserPrivilegesResponseInfo.nNoOfRecord].SegmentId = arrPair[0];
                    stResponse.UserPrivilegesResponseInfo.SegmentAllowed[stResponse.UserPrivilegesResponseInfo.nNoOfRecord++].InstrumentType = arrPair[1];
                }
                m_objMain.Set("m_stInfoFeedUserLogOnResponse", stResponse);
                // Each loader must return 0. The flag is already set, so a failing loader fails
                // this test and later tests of the run skip the setup rather than retrying it.
                Assert.Equal((short)0, FormFields.Call(m_objMain.App, "SetPrivilegesSettings"));
                Assert.Equal((short)0, FormFields.Call(m_objMain.App, "InitialiseFileInfo"));
                Assert.Equal((short)0, FormFields.Call(m_objMain.App, "DownloadMastersAsync"));
                // the feed's interface, as the log-on makes it (not connected here: the subscriptions are made, not sent)
                m_objMain.Set("m_objCommCliInterfaceInfo", new TickerPlant_Common.CCommCliInterfaceInfo());
            }
            foreach (string strFile in Directory.GetFiles(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData"))))
            {
                // Overwrites on every test, so a data file changed by an earlier test is restored;
                // the copy throws an IOException if the program still holds the target open
                // without sharing.
                File.Copy(strFile, Path.Combine(m_objMain.Folder, Path.GetFileName(strFile)), true);
            }
        }

        // What the program's logs (every file of CErrorLog's folder) gain while f_objDo runs.
        private static string Logged(Action f_objDo)
        {
            // The private instance field is read by reflection from a fresh CErrorLog and is
            // treated below as a path prefix, not as a folder.
            string strFolder = (string)typeof(TickerPlant_Common.CErrorLog).GetField("m_strErrorLogPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(new TickerPlant_Common.CErrorLog());
            // The folder is the directory of the prefix plus "x", and the pattern is the prefix's
            // file part plus "*.log". A prefix ending in a separator, such as "Logs\", gives
            // folder "Logs" and pattern "*.log"; a prefix "Logs\Err" gives folder "Logs" and
            // pattern "Err*.log".
            Func<Dictionary<string, long>> objSizes = () => Directory.GetFiles(Path.GetDirectoryName(strFolder + "x"), Path.GetFileName(strFolder + "*.log"))
                .ToDictionary(f => f, f => new FileInfo(f).Length);
            // Lengths before the action; a log created during the action has no entry here and is
            // read from offset 0.
            Dictionary<string, long> dictBefore = objSizes();
            f_objDo();
            string strGained = "";
            // Each log is read from its old length onward, so only text added during the action is
            // collected; a log cut below its old length yields nothing, since reading past the end
            // returns empty.
            foreach (KeyValuePair<string, long> objFile in objSizes())
            {
                // FileShare.ReadWrite lets the read go ahead while the program still holds the log
                // open for writing.
                using (FileStream objLog = new FileStream(objFile.Key, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader objReader = new StreamReader(objLog))
                {
                    // The seek comes before the reader's first read, so its buffer starts at the
                    // new offset.
                    objLog.Seek(dictBefore.ContainsKey(objFile.Key) ? dictBefore[objFile.Key] : 0, SeekOrigin.Begin);
                    strGained += objReader.ReadToEnd();
                }
            }
            // An empty result means no matching log grew or appeared.
            return strGained;
        }

        // Each window opened from its menu item: its grid's column shows the rows served, and (its rows' scrips, or the
        // summary's fixed contracts 7|1|4894|F2:AH\3M ..., looked up in the LME master and subscribed) no log gains a line.
        [Theory]
        [InlineData("m_MenuItemLMEReportRing", "sDescription", "ALUMINIUM 3M RING")]
        [InlineData("m_MenuItemLMEReportMorningEvaluation", "sDescription", "ALUMINIUM 3M OFFICIAL")]
        [InlineData("m_MenuItemLMEReportEveningEvaluation", "sDescription", "ALUMINIUM 3M UNOFFICIAL")]
        [InlineData("m_ToolStripMenuItemMonthlyAverage", "SETTLEMENT_RATE", "2552.00,2557.50,2561.00,,2556.8333")]
        [InlineData("promptDatesReportsToolStripMenuItem", "sDescription", "ALUMINIUM 3M 11-Mar-2027")]
        [InlineData("m_ToolStripMenuLMESummary", "LME_SUMMARY5_BID_ASK", "2583.00/2584.00,2391.00/2392.00,24301.00/24302.00,9416.00/9417.00,2041.00/2042.00,15851.00/15852.00,29101.00/29102.00,3051.00/3052.00")]
        [InlineData("m_MenuItemIntlSpotMarketReport", "sDescription", "Gold London AM Fix")]
        [InlineData("m_MenuItemWorldIndices", "INDEX_PERCENTCHANGE", "0.32,-0.24,0.20,-0.26,0.24")]
        [InlineData("m_MenuItemKeyIndices", "INDEX_PERCENTCHANGE", "-0.15,0.14,-0.17,0.05")]
        [InlineData("m_MenuItemForexReport", "BEST_BUY_PRICE", "84.6150,91.8025,107.2225,56.1350")]
        [InlineData("m_ToolStripMenuItemNAVReport", "sPolicyName", "Jeevan Plus Growth,Jeevan Plus Balanced,Bima Gold Growth")]
        public void ReportShowsTheRowsServedAndLogsNothing(string f_strMenuItem, string f_strColumn, string f_strRows)
        {
            // Opening, subscribing and waiting for the rows all run inside Logged, so a log line
            // written at any of these steps fails the assertion at the end.
            string strLogged = Logged(() =>
            {
                using (new MessageBoxCatcher())
                {
                    ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>(f_strMenuItem);
                    // Walks from the item up through OwnerItem to the top menu, enabling and
                    // showing each level so the click below reaches the item whatever state the
                    // menu was left in.
                    for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                    {
                        objMenu.Enabled = true;
                        objMenu.Visible = true;
                    }
                    // Snapshot of the MDI children, so the window the click opens is found as the
                    // one new child; Single throws if the click opened none or more than one.
                    List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
                    objItem.PerformClick();
                    Application.DoEvents();
                    // The using disposes the window at the end of the case, so the next case
                    // starts without it.
                    using (Form objWindow = m_objMain.App.MdiChildren.Except(lstBefore).Single())
                    {
                        DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                        // Expected row count is the number of comma entries;
                        // "2552.00,2557.50,2561.00,,2556.8333" gives 5, the empty entry standing
                        // for a row whose cell is null or empty.
                        int nRows = f_strRows.Split(',').Length;
                        DateTime dtUntil = DateTime.Now.AddSeconds(20);
                        // Pumps messages every 20 ms so replies can be bound, until the count
                        // matches or 20 seconds pass; the assertion runs either way and reports
                        // the mismatch.
                        while (objGrid.Rows.Count != nRows && DateTime.Now < dtUntil)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                        // A column name the grid lacks makes the cell lookup throw, failing the
                        // case before the log check.
                        Assert.Equal(f_strRows, string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[f_strColumn].Value)));
                    }
                }
            });
            Assert.Equal("", strLogged);
        }

        // MF > NAV Report: a fund house applied (SBI: one of each list; HDFC: every item of each) shows
        // its schemes, and the first row's Chart opens that scheme's chart.
        [Theory]
        [InlineData("SBI Mutual Fund", "Open Ended", "Regular", "Equity", "Large Cap", "SBI Bluechip Fund - Growth 88.125,SBI Bluechip Fund - IDCW 52.4137")]
        [InlineData("HDFC Mutual Fund", "Select All", "Select All", "Select All", "Select All", "HDFC Top 100 Fund - Growth 1085.4321")]
        public void NAVReportShowsTheFundHousesSchemesAndChartsTheFirst(string f_strFund, string f_strType, string f_strPlan, string f_strCategory, string f_strSubCategory, string f_strRows)
        {
            // Stores the mutual fund masters and registers the two fund houses the cases pick
            // before the window opens.
            Tests.SolveLia.MutualFunds.MutualFundTestData.StoreMasters();
            System.Collections.Hashtable objFundHouses = new System.Collections.Hashtable { { "28|7|HDFC Mutual Fund", "7" }, { "28|9|SBI Mutual Fund", "9" } };
            TickerPlant_UI.CUIFunctions.SetMutualFundScripInfo(ref objFundHouses);
            m_objMain.Set("m_nAppInitialised", (short)1);
            using (new MessageBoxCatcher())
            {
                ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>("m_MenuItemNAVReport");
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
                    ComboBox objCategory = FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxMainSchemeCategory");
                    DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    // Pumps and sleeps 20 ms per pass until the condition holds or 20 seconds
                    // pass, then evaluates it once more; the callers here ignore the result and
                    // rely on the assertions that follow.
                    Func<Func<bool>, bool> objWait = f_objDone =>
                    {
                        for (DateTime dtUntil = DateTime.Now.AddSeconds(20); !f_objDone() && DateTime.Now < dtUntil; Thread.Sleep(20))
                        {
                            Application.DoEvents();
                        }
                        return f_objDone();
                    };
                    // Waits until the main category list holds more than one item before any list
                    // is checked.
                    objWait(() => objCategory.Items.Count > 1);
                    Action<string, string> objCheck = (f_strList, f_strItem) =>
                    {
                        // Each check combo keeps its items in a CheckedListBox field, reached by
                        // reflection; the wanted item is found by its text.
                        CheckedListBox objList = FormFields.Get<CheckedListBox>(FormFields.Get<ComboBox>(objWindow, f_strList), "m_objCheckedListBox");
                        // IndexOf gives -1 for a text the list lacks, and SetItemChecked(-1) then
                        // throws ArgumentOutOfRangeException, so an unknown name fails the case.
                        objList.SelectedIndex = objList.Items.Cast<object>().Select(Convert.ToString).ToList().IndexOf(f_strItem);
                        objList.SetItemChecked(objList.SelectedIndex, true);
                    };
                    objCheck("m_TPComboBoxMutualFundName", f_strFund);
                    objCheck("m_TPCheckComboBoxSchemeType", f_strType);
                    objCheck("m_TPCheckComboBoxPlan", f_strPlan);
                    objCategory.SelectedItem = f_strCategory;
                    objCheck("m_TPCheckComboBoxSchemeCategory", f_strSubCategory);
                    FormFields.Get<Button>(objWindow, "m_BtnApply").PerformClick();
                    // Waits for as many rows as comma entries; the SBI case expects 2.
                    objWait(() => objGrid.Rows.Count == f_strRows.Split(',').Length);
                    // Each row is rendered as its scheme name, a space and its NAV.
                    Assert.Equal(f_strRows, string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sSchemeName"].Value + " " + r.Cells["nNAV"].Value)));
                    // Snapshot retaken so the chart window, not the report, is the one new child
                    // after Chart is clicked.
                    lstBefore = m_objMain.App.MdiChildren.ToList();
                    // The first row is selected before Chart is clicked, and the chart's title
                    // must be "Mutual Fund " plus that row's scheme name.
                    objGrid.Rows[0].Selected = true;
                    FormFields.Get<ToolStripMenuItem>(objWindow, "m_ToolStripMenuItemChart").PerformClick();
                    using (Form objChart = m_objMain.App.MdiChildren.Except(lstBefore).Single())
                    {
                        Assert.Equal("Mutual Fund " + objGrid.Rows[0].Cells["sSchemeName"].Value, objChart.Text);
                    }
                }
            }
        }

        // MF > Compare Funds: the two scheme codes typed, against NIFTY 50, show those two schemes.
        [Fact]
        public void CompareFundsShowsTheSchemesTyped()
        {
            using (new MessageBoxCatcher())
            {
                ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>("m_MenuItemCompareFunds");
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                {
                    objMenu.Enabled = objMenu.Visible = true;
                }
                List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
                objItem.PerformClick();
                Application.DoEvents();
                using (Form objWindow = m_objMain.App.MdiChildren.Except(lstBefore).Single())
                {
                    // Two codes separated by a comma and a space, read by the window as typed.
                    FormFields.Get<TextBox>(objWindow, "m_TextBoxSchemeCodes").Text = "HDF001, SBI001";
                    FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxBenchmark").SelectedItem = "NIFTY 50";
                    // Declared null first so the lambda can call itself; it yields every
                    // descendant control depth first, each control before its own children.
                    Func<Control, IEnumerable<Control>> objAll = null;
                    objAll = c => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(objAll(k)));
                    // Found by caption rather than by name; Single requires exactly one button
                    // captioned "Compare" anywhere in the window.
                    objAll(objWindow).OfType<Button>().Single(b => b.Text == "Compare").PerformClick();
                    // Exactly one grid must exist among all descendants, or Single throws.
                    DataGridView objGrid = objAll(objWindow).OfType<DataGridView>().Single();
                    for (DateTime dtUntil = DateTime.Now.AddSeconds(20); objGrid.Rows.Count != 2 && DateTime.Now < dtUntil; Thread.Sleep(20))
                    {
                        Application.DoEvents();
                    }
                    // The NAV column here is dNAV, not the NAV report's nNAV.
                    Assert.Equal("HDFC Top 100 Fund - Growth 1085.4321,SBI Bluechip Fund - Growth 88.125",
                        string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sSchemeName"].Value + " " + r.Cells["dNAV"].Value)));
                }
            }
        }

        // MF > Research Report: Apply keeps the source and dates chosen (only the opening reply lists the
        // sources), and the attachment chosen from a report's Attachment cell is saved under its name for its viewer.
        [Fact]
        public void ResearchReportKeepsTheChoiceAppliedAndSavesTheAttachmentChosen()
        {
            // Sets the private time stamp by reflection to the seconds from 1 Jan 1980 to noon
            // today; ChangeType converts the double to the field's own type and throws
            // OverflowException if that type is too small.
            System.Reflection.FieldInfo objTime = typeof(global::BriroDor.CMDITerminalApp).GetField("m_nTimeStamp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            objTime.SetValue(m_objMain.App, Convert.ChangeType((DateTime.Today.AddHours(12) - new DateTime(1980, 1, 1)).TotalSeconds, objTime.FieldType));
            string strUserId = "";
            TickerPlant_UI.CUIFunctions.GetUserId(ref strUserId);
            // The expected save path is the startup path, then the user id's folder, then
            // ResearchAttachments and the attachment's name.
            string strSaved = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + strUserId + "\\ResearchAttachments\\RIL_Q3_Preview.pdf";
            // Deleting a file that does not exist does not throw, so any earlier copy is removed
            // and the Exists check below proves a new save; the folder itself must exist, or
            // Delete throws DirectoryNotFoundException.
            File.Delete(strSaved);
            using (new MessageBoxCatcher())
            {
                ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>("m_ToolStripMenuItemMFResearchReport");
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                {
                    objMenu.Enabled = objMenu.Visible = true;
                }
                List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
                objItem.PerformClick();
                Application.DoEvents();
                using (Form objWindow = m_objMain.App.MdiChildren.Except(lstBefore).Single())
                {
                    ComboBox objSource = FormFields.Get<ComboBox>(objWindow, "m_TPSourceComboBox");
                    Button objApply = FormFields.Get<Button>(objWindow, "m_btnApply");
                    Func<Func<bool>, bool> objWait = f_objDone =>
                    {
                        for (DateTime dtUntil = DateTime.Now.AddSeconds(20); !f_objDone() && DateTime.Now < dtUntil; Thread.Sleep(20))
                        {
                            Application.DoEvents();
                        }
                        return f_objDone();
                    };
                    // Waits until the opening reply has filled three sources and Apply is enabled.
                    objWait(() => objSource.Items.Count == 3 && objApply.Enabled);
                    objSource.SelectedIndex = 1;
                    // The from date is typed as day, upper-cased month abbreviation and four-digit
                    // year, six days before today.
                    FormFields.Get<TextBox>(objWindow, "m_TPTextBoxFromDate").Text = DateTime.Today.AddDays(-6).ToString("ddMMMyyyy").ToUpper();
                    objApply.PerformClick();
                    // Waits for Apply to be enabled again after its request, before the kept
                    // choice is read back.
                    objWait(() => objApply.Enabled);
                    // Both the source text and the typed date must survive the reply to Apply.
                    Assert.Equal("Ticker Research " + DateTime.Today.AddDays(-6).ToString("ddMMMyyyy").ToUpper(), objSource.Text + " " + FormFields.Get<TextBox>(objWindow, "m_TPTextBoxFromDate").Text);

                    DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    // Calls the grid's click handler directly with the Attachment column's index
                    // and row 0, which must fill the attachments menu used next.
                    FormFields.Call(objWindow, "m_dgvGridView_CellContentClick", objGrid, new DataGridViewCellEventArgs(objGrid.Columns["Attachment"].Index, 0));
                    FormFields.Get<ContextMenuStrip>(objWindow, "m_ContextMenuAttachments").Items[0].PerformClick();
                    Assert.True(File.Exists(strSaved));
                    // The saved bytes must equal the served file copied into the program folder.
                    Assert.Equal(File.ReadAllBytes(Path.Combine(m_objMain.Folder, "RIL_Q3_Preview.pdf")), File.ReadAllBytes(strSaved));
                }
            }
        }

        // Daily Unofficial Prices with another metal picked shows that metal's rows (NI's served ones), or none (CO, served
        // none), not aluminium's.
        [Fact]
        public void DailyUnofficialPricesShowThePickedMetalsRowsOrNone()
        {
            using (new MessageBoxCatcher())
            {
                // This menu item opens the daily unofficial prices window.
                ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>("m_MenuItemLMEReportEveningEvaluation");
                for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                    objMenu.Enabled = objMenu.Visible = true;
                List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
                objItem.PerformClick();
                Application.DoEvents();
                using (Form objWindow = m_objMain.App.MdiChildren.Except(lstBefore).Single())
                {
                    DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    ComboBox objSymbol = FormFields.Get<ComboBox>(objWindow, "m_TPSymbolComboBox");
                    // Each row is rendered as its description, a space and its best buy price.
                    Func<string> objRows = () => string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sDescription"].Value + " " + r.Cells["nBestBuyPrice"].Value));
                    // Waits for the opening aluminium row, so the opening reply is in before
                    // another metal is picked.
                    ReportWindowFaultTests.PumpUntil(() => objRows() == "ALUMINIUM 3M UNOFFICIAL 2585.50");
                    objSymbol.SelectedItem = "NI";
                    ReportWindowFaultTests.PumpUntil(() => objRows() == "NICKEL 3M UNOFFICIAL 15850.50");
                    Assert.Equal("NICKEL 3M UNOFFICIAL 15850.50", objRows());
                    objSymbol.SelectedItem = "CO";
                    // CO is served no rows, so the grid must end up empty.
                    ReportWindowFaultTests.PumpUntil(() => objRows() == "");
                    Assert.Equal("", objRows());
                }
            }
        }

        // The summary and the cash price report opened from their menu items: another exchange's touchline, handed on to
        // the open windows, does not reach them (their ProcessMessage reads every message as an LME touchline), and once
        // closed they are off their pumps.
        [Theory]
        [InlineData("m_ToolStripMenuLMESummary", "m_objMasterDelegateToPumpDataToLMESummaryReportEvnt")]
        [InlineData("m_MenuItemLMECashPriceReport", "m_objMasterDelegateToPumpDataToLMECashPriceeReportEvnt")]
        public void LmeWindowTakesOnlyLmeTouchlinesAndLeavesItsPumpAtClose(string f_strMenuItem, string f_strPump)
        {
            // Clears the pump first, so the null checked at the end shows that the window detached
            // itself at close.
            m_objMain.Set(f_strPump, null);
            using (new MessageBoxCatcher())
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
                // Not in a using, because the window is closed explicitly after it is activated.
                Form objWindow = m_objMain.App.MdiChildren.Except(lstBefore).Single();
                // A COMEX touchline handed to the open windows with 0 must write no log line.
                Assert.Equal("", Logged(() => FormFields.Call(m_objMain.App, "ProcessOtherWindowMessages", new TickerPlant_COMEX.CTickerPlantCOMEXTouchline(), 0)));
                objWindow.Activate();
                // Pumps once after activation and again after Close, so the activation and close
                // messages run before the pump is read.
                Application.DoEvents();
                objWindow.Close();
                Application.DoEvents();
            }
            // The pump must be null again after the window closed.
            Assert.Null(m_objMain.Get<Delegate>(f_strPump));
        }
    }
}
