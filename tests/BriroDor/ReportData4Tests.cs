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
    // The report windows that ask one message code for two things, their requests differing only in their filter
    // criteria, and others that take the data sets run.sh serves in the shape they read, opened from their menu items as
    // ReportData3Tests opens its windows: the stand-in serves
    // Data_<MsgCode>_<SegmentId>_<criteria>.xml for a request (the criteria made file-name safe), else
    // Data_<MsgCode>_<SegmentId>.xml, here the data sets that run.sh serves (BriroDor/ReportData); each grid shows
    // the rows of the data set its own request names.
    public class ReportData4Tests : IClassFixture<WrittenWindowsTests.MainProgram>
    {
        private readonly WrittenWindowsTests.MainProgram m_objMain;

        public ReportData4Tests(WrittenWindowsTests.MainProgram f_objMain)
        {
            m_objMain = f_objMain;
            m_objMain.Start();
            foreach (string strFile in Directory.GetFiles(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData"))))
            {
                File.Copy(strFile, Path.Combine(m_objMain.Folder, Path.GetFileName(strFile)), true);
            }
        }

        private Form Open(string f_strMenuItem)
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
            return m_objMain.App.MdiChildren.Except(lstBefore).Single();
        }

        // The window's one grid, once it holds f_nRows rows: the cells of the columns named, one line a row.
        private static string[] Shown(Control f_objWindow, int f_nRows, params string[] f_arrColumns)
        {
            Func<Control, IEnumerable<Control>> objAll = null;
            objAll = c => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(objAll(k)));
            DataGridView objGrid = objAll(f_objWindow).OfType<DataGridView>().Single();
            DateTime dtUntil = DateTime.Now.AddSeconds(20);
            while (objGrid.Rows.Count != f_nRows && DateTime.Now < dtUntil)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return objGrid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", f_arrColumns.Select(c => r.Cells[c].Value))).ToArray();
        }

        // What the UI's log (CErrorLog flag 3) gains while f_objDo runs.
        internal static string UILogged(Action f_objDo)
        {
            string strLog = (string)typeof(TickerPlant_Common.CErrorLog).GetField("m_strErrorLogPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(new TickerPlant_Common.CErrorLog()) + DateTime.Now.ToString("dd-MM-yy") + "-UIErrorLog.log";
            long nLogAt = File.Exists(strLog) ? new FileInfo(strLog).Length : 0;
            f_objDo();
            if (!File.Exists(strLog))
            {
                return "";
            }
            using (FileStream objLog = new FileStream(strLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader objReader = new StreamReader(objLog))
            {
                objLog.Seek(nLogAt, SeekOrigin.Begin);
                return objReader.ReadToEnd();
            }
        }

        // Ticker commentary: the experts (|1005=0|), then the stories of the expert picked and submitted (|1005=1|...); its
        // grid takes its row colours with no error logged.
        [Fact]
        public void TickerCommentaryListsTheStoriesOfTheExpertPicked()
        {
            using (new MessageBoxCatcher())
            {
                Form objWindow = null;
                Assert.Equal("", UILogged(() => objWindow = Open("comentryToolStripMenuItem")));
                using (objWindow)
                {
                    ComboBox objExperts = FormFields.Get<ComboBox>(objWindow, "m_TICommentryExpertComboBox");
                    DateTime dtUntil = DateTime.Now.AddSeconds(20);
                    while (objExperts.Items.Count != 4 && DateTime.Now < dtUntil)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    objExperts.SelectedIndex = 2;
                    FormFields.Get<Button>(objWindow, "cTickerPlantButton1").PerformClick();
                    Assert.Equal(new[] { "10:05 M. Shah Gold holds its range", "14:30 M. Shah Crude slips on stock build" },
                        Shown(objWindow, 2, "sTime", "sExpertName", "sTitle"));
                }
            }
        }

        // Corp. Info > DII Trading: the years and the latest month (operation 1), then that month's days (operation 2).
        [Fact]
        public void DIITradingListsTheDaysOfTheLatestMonth()
        {
            using (new MessageBoxCatcher())
            using (Form objWindow = Open("m_ToolStripMenuItemDIITrading"))
            {
                Assert.Equal(new[] { "2026-11-26 2365.48", "2026-11-27 -430.72", "2026-11-28 3057.42" },
                    Shown(objWindow, 3, "dtDateTime", "nNetPurchaseSales"));
                Assert.Equal("Nov 2026", FormFields.Get<ComboBox>(objWindow, "m_ComboMonth").Text + " " + FormFields.Get<ComboBox>(objWindow, "m_ComboYear").Text);
            }
        }

        // MF > NAV Report: its first request (|1042=1|) brings its filter lists (the parent categories, each one's
        // sub-categories), and Apply with a fund, type, plan, category and sub-category checked (|1042=2| with their names)
        // the page of NAVs of that choice; MF > MF Screener (no criteria: every scheme and the category lists) asks the same
        // code; the scheme masters and fund houses as the log-on hands them to the windows.
        [Fact]
        public void NAVReportListsItsCategoriesAndAppliesAChoiceAndMFScreenerShowsItsDataSet()
        {
            Tests.SolveLia.MutualFunds.MutualFundTestData.StoreMasters();
            System.Collections.Hashtable objFundHouses = new System.Collections.Hashtable { { "28|7|HDFC Mutual Fund", "7" }, { "28|9|SBI Mutual Fund", "9" } };
            TickerPlant_UI.CUIFunctions.SetMutualFundScripInfo(ref objFundHouses);
            using (new MessageBoxCatcher())
            {
                using (Form objWindow = Open("m_MenuItemNAVReport"))
                {
                    ComboBox objCategory = FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxMainSchemeCategory");
                    DateTime dtUntil = DateTime.Now.AddSeconds(20);
                    while (objCategory.Items.Count < 2 && DateTime.Now < dtUntil)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.Equal(new[] { "Select All", "Equity", "Hybrid", "Debt", "SolutionOriented", "Other" }, objCategory.Items.Cast<object>().Select(Convert.ToString));
                    // each list checked as a click on its item checks it (the window reads the item selected)
                    Action<string, string> objCheck = (f_strList, f_strItem) =>
                    {
                        CheckedListBox objList = FormFields.Get<CheckedListBox>(FormFields.Get<ComboBox>(objWindow, f_strList), "m_objCheckedListBox");
                        objList.SelectedIndex = objList.Items.Cast<object>().Select(Convert.ToString).ToList().IndexOf(f_strItem);
                        objList.SetItemChecked(objList.SelectedIndex, true);
                    };
                    objCheck("m_TPComboBoxMutualFundName", "SBI Mutual Fund");
                    objCheck("m_TPCheckComboBoxSchemeType", "Open Ended");
                    objCheck("m_TPCheckComboBoxPlan", "Regular");
                    objCategory.SelectedItem = "Equity";
                    objCheck("m_TPCheckComboBoxSchemeCategory", "Large Cap");
                    FormFields.Get<Button>(objWindow, "m_BtnApply").PerformClick();
                    Assert.Equal(new[] { "SBI Bluechip Fund - Growth 88.125 11-Dec-2026", "SBI Bluechip Fund - IDCW 52.4137 11-Dec-2026" },
                        Shown(objWindow, 2, "sSchemeName", "nNAV", "sDTTime"));
                }
                using (Form objWindow = Open("m_MenuItemMFScreener"))
                {
                    Assert.Equal(new[] { "HDFC Top 100 Fund - Growth 1085.4321", "SBI Bluechip Fund - Growth 88.125", "SBI Magnum Gilt Fund - Growth 64.3012" },
                        Shown(objWindow, 3, "sSchemeName", "nCurrentNAVValue"));
                }
            }
        }

        // FI&MM > Bank Deposit Rates > MCLR: its sector and bank masters (the deposit rate master, report -1), then the
        // rates of the banks checked.
        [Fact]
        public void MCLRListsTheRatesOfTheBanksOfItsMasters()
        {
            using (new MessageBoxCatcher())
            using (Form objWindow = Open("m_MenuItemBankMCLRDepositeRatesToolStrip"))
            {
                Assert.Equal(new[] { "State Bank of India 9", "Bank of Baroda 9.05", "HDFC Bank 9.15" }, Shown(objWindow, 3, "BankName", "1Y"));
            }
        }

        // FI&MM > Bench Mark Rates: BSE, the exchange it opens with, asks for its rates at once (SNAPSHOT_Debt, segment 3),
        // its date boxes the reply's last day (moved here to the last working day up to today: the window takes a From date
        // in the week up to today, and no later than the data); a From date before that week is refused. FBIL, picked, asks
        // for its first index (SNAPSHOT_FBIL, segment 67) and shows its rates.
        [Fact]
        public void BenchMarkRatesShowsBSEsAndFBILsRatesAndRefusesAFromDateBeforeTheWeek()
        {
            DateTime dtLast = DateTime.Today.AddDays(DateTime.Today.DayOfWeek == DayOfWeek.Sunday ? -2 : DateTime.Today.DayOfWeek == DayOfWeek.Saturday ? -1 : 0);
            string strFile = Path.Combine(m_objMain.Folder, "Data_64_3.xml");
            System.Data.DataSet objServed = new System.Data.DataSet();
            objServed.ReadXml(strFile);
            objServed.Tables[1].Rows[0]["nMsgTimeStamp"] = dtLast.ToString("yyyy-MM-dd") + " 17:30:00";
            objServed.WriteXml(strFile, System.Data.XmlWriteMode.WriteSchema);
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CalendarPicker objCalendar = new CalendarPicker())
            using (Form objWindow = Open("m_MenuItemDebtMoneyBenchMarkRates"))
            {
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                Func<int, string[]> objRates = f_nRows =>
                {
                    DateTime dtUntil = DateTime.Now.AddSeconds(20);
                    while (objGrid.Rows.Count != f_nRows && DateTime.Now < dtUntil)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    return objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sIndexName"].Value + " " + r.Cells["sCurrencyRate"].Value).ToArray();
                };
                Assert.Equal(new[] { "BSE Repo 6.42", "BSE Tri-Party Repo 6.45" }, objRates(2));
                TextBox objFrom = FormFields.Get<TextBox>(objWindow, "m_TPTextBoxFromDate");
                Assert.Equal(dtLast.ToString("ddMMMyyyy"), objFrom.Text, true);

                objCalendar.Dates.Enqueue(dtLast);
                FormFields.Get<Button>(objWindow, "m_TPBtnFromDate").PerformClick();
                Assert.Equal(2, objRates(2).Length);
                Assert.Empty(objBoxes.Texts);
                objCalendar.Dates.Enqueue(DateTime.Today.AddDays(-7));
                FormFields.Get<Button>(objWindow, "m_TPBtnFromDate").PerformClick();
                Assert.Equal(new[] { "Incorrect \"From Date\", Data Available From " + DateTime.Today.AddDays(-6).ToString("ddMMMyyyy") }, objBoxes.Texts);
                Assert.Equal(dtLast.ToString("ddMMMyyyy"), objFrom.Text, true);

                FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExchange").SelectedItem = "FBIL";
                Assert.Equal(new[] { "CD 3M 7.15", "CD 6M 7.40", "CD 12M 7.62" }, objRates(3));
            }
        }

        // Corp. Info > Corporate Fundamentals: "RELI" searched (Go) lists the companies of the company catalog master (as the
        // masters' download puts it in place) whose symbol or name starts so; RELIANCE chosen, the window asks for its
        // profile (|1019=<FT code>|) and shows it.
        [Fact]
        public void CorporateFundamentalsFindsRelianceInTheCatalogAndShowsItsProfile()
        {
            string[] arrCatalog = { "MarketViewTerminalMasters\\CompanyCatalogMasterData.dbf", Application.StartupPath + "\\MarketViewTerminalMasters\\CompanyCatalogMasterData.dbf" };
            foreach (string strTarget in arrCatalog)
            {
                File.Copy(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/Masters/CompanyCatalogMasterData.dbf")), strTarget, true);
            }
            try
            {
                using (new MessageBoxCatcher())
                using (Form objWindow = Open("m_MenuItemCorporateFundamental"))
                {
                    FormFields.Get<TextBox>(objWindow, "m_TextBoxSrchSymbol").Text = "RELI";
                    FormFields.Get<Button>(objWindow, "m_BtnGO").PerformClick();
                    Application.DoEvents();
                    Form objSearch = m_objMain.Get<Form>("m_objFrmCorpSearchWindow");
                    ListView objFound = FormFields.Get<ListView>(objSearch, "m_objListViewSearch");
                    Assert.Equal(new[] { "RELIANCE RELIANCE INDUSTRIES LTD. 2885" },
                        objFound.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                    objFound.Items[0].Selected = true;
                    FormFields.Call(objSearch, "m_objListViewSearch_DoubleClick", objFound, EventArgs.Empty);
                    Label objChairman = FormFields.Get<Label>(objWindow, "m_LabelChairmanValue");
                    DateTime dtUntil = DateTime.Now.AddSeconds(20);
                    while (objChairman.Text == "" && DateTime.Now < dtUntil)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.Equal(new[] { "RELIANCE INDUSTRIES LTD.", "Mukesh D Ambani", "RELIANCE", "INE002A01018" },
                        new[] { "m_LabelCompanyName", "m_LabelChairmanValue", "m_LabelNSESymbolValue", "m_LabelISINValue" }.Select(l => FormFields.Get<Label>(objWindow, l).Text));
                    // Balance Sheet, Profit and Loss, Share Holding Pattern, Key Financial Ratios (80, 91, 81, 135) and the Working
                    // Results' Quarter (82) list their rows, and the quarter's periods fill the Select Options list.
                    TabControl objTabs = FormFields.Get<TabControl>(objWindow, "m_TabControlCorpInfo");
                    DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    string[] arrFirst = { "", "", "Sources Of Funds", "Income", "Net Sales", "Promoters", "Per Share Ratios" };
                    foreach (int nTab in new[] { 2, 3, 5, 6, 4 })
                    {
                        objTabs.SelectedIndex = nTab;
                        if (nTab == 4)
                        {
                            FormFields.Call(objWindow, "toolStripMenuItem1_Click_1", null, EventArgs.Empty);
                        }
                        for (dtUntil = DateTime.Now.AddSeconds(20); DateTime.Now < dtUntil && !(objGrid.Rows.Count > 0 && arrFirst[nTab].Equals(objGrid.Rows[0].Cells["Particular"].Value)); Thread.Sleep(20))
                        {
                            Application.DoEvents();
                        }
                        Assert.Equal(arrFirst[nTab], objGrid.Rows.Count > 0 ? objGrid.Rows[0].Cells[0].Value : null);
                    }
                    Assert.Equal("Select All,September 2026,June 2026", string.Join(",", FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objWindow, "m_TPcomboBoxViewHistory").Items.Cast<object>()));
                }
            }
            finally
            {
                Array.ForEach(arrCatalog, File.Delete);
            }
        }

        // Report windows whose served data sets were not in the shape they read (the LIBOR fixings without their key
        // columns, the FII derivative trades without their dates, the market report without its instrument lists, the
        // primary issuances under other columns) or not served (MF AUM and rankings, FCNR and term deposit rates, NSE WDM market
        // statistics): opened from their menus (with the log-on's pairs that their lists check, and the sector master that
        // the market statistics' sector list reads before it asks), each shows its rows and logs no error.
        [Theory]
        [InlineData("m_ToolStripMenuItemLIBORReport", "Key", "27|1|101|SOFR,27|1|102|SONIA,27|1|103|ESTR,27|1|104|TONA", "")]
        [InlineData("m_ToolStripFIIsDerivativeTradesMenuItem", "sSymbolDescription", "Index Futures,Index Options,Stock Futures,Stock Options", "")]
        [InlineData("m_MenuItemMoneyMktReport", "sInstrument", "CALL,TREP,TBILL91,MIBOR", "47|5,16|1,19|1,67|1")]
        [InlineData("m_MenuItemPrimaryIssuances", "NISSUE_SIZE", "Bajaj Finance Ltd,Shriram Finance Ltd,Muthoot Finance Ltd", "")]
        [InlineData("m_MenuItemAUMReport", "sMutualFundName", "HDFC Mutual Fund,SBI Mutual Fund", "")]
        [InlineData("m_MenuItemRankingsTopGainers", "SchemeName", "HDFC Top 100 Fund - Growth,SBI Bluechip Fund - Growth", "")]
        [InlineData("m_MenuItemFCNRBankDepositeRatesToolStrip", "sCompanyName", "State Bank of India,HDFC Bank", "")]
        [InlineData("m_MenuItemBankTermDepositeRatesToolStrip", "sDescription", "Below Rs 3 Crore,Below Rs 3 Crore", "")]
        [InlineData("m_MenuItemDebtMoneyMarketStastics", "Symbol", "726GS2033,PFC2029", "4|4")]
        public void ReportShowsTheRowsServedInTheShapeItReads(string f_strMenuItem, string f_strColumn, string f_strRows, string f_strPairs)
        {
            string[] arrPairs = f_strPairs.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            Array.ForEach(arrPairs, p => TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash[p] = p);
            // the scheme masters and AUM months as the log-on hands them to the MF windows; the menu's items enabled as
            // after the log-on (FIIs Derivative Trades checks its neighbour's)
            Tests.SolveLia.MutualFunds.MutualFundTestData.StoreMasters();
            TickerPlant_UI.CUIFunctions.SetMutualFundAUMMonth(new System.Collections.Hashtable { { 1, "01-Mar-2011" } });
            bool bSectors = TickerPlant_UI.CUIFunctions.m_objSectorMasterDataSet == null;
            if (bSectors)
            {
                System.Data.DataSet objSectors = new System.Data.DataSet();
                objSectors.Tables.Add("Sector").Columns.Add("SecCode", typeof(int));
                objSectors.Tables[0].Columns.Add("SecLName");
                objSectors.Tables[0].Rows.Add(12, "Finance");
                TickerPlant_UI.CUIFunctions.m_objSectorMasterDataSet = objSectors;
            }
            foreach (ToolStripItem objItem in m_objMain.Get<ToolStripMenuItem>(f_strMenuItem).Owner.Items)
            {
                objItem.Enabled = true;
            }
            try
            {
                Assert.Equal("", UILogged(() =>
                {
                    using (new MessageBoxCatcher())
                    using (Form objWindow = Open(f_strMenuItem))
                    {
                        // a paging grid (Market Statistics) holds its grid in a field of the same name
                        object objField = FormFields.Get<object>(objWindow, "m_dgvGridView");
                        DataGridView objGrid = objField as DataGridView ?? FormFields.Get<DataGridView>(objField, "m_dgvGridView");
                        int nRows = f_strRows.Split(',').Length;
                        DateTime dtUntil = DateTime.Now.AddSeconds(20);
                        while (objGrid.Rows.Count != nRows && DateTime.Now < dtUntil)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                        Assert.Equal(f_strRows, string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[f_strColumn].Value)));
                    }
                }));
            }
            finally
            {
                Array.ForEach(arrPairs, p => TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash.Remove(p));
                if (bSectors)
                {
                    TickerPlant_UI.CUIFunctions.m_objSectorMasterDataSet = null;
                }
            }
        }

        // EQ > Pivot Point, BSE, Apply: the served BSE scrips (Data_213_3, latest first) described by
        // symbol and group, as the report's BSE rows read them.
        [Fact]
        public void EquityPivotPointDescribesTheServedBSEScrips()
        {
            using (new MessageBoxCatcher())
            using (Form objWindow = Open("m_MenuItemEquityPivotPoint"))
            {
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                Func<string> objShown = () => string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sDescription"].Value));
                FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExchange").Text = "BSE";
                FormFields.Call(objWindow, "m_BtnApply_Click", null, EventArgs.Empty);
                ReportWindowFaultTests.PumpUntil(() => objShown() == "SBIN A,ICICIBANK A,HDFCBANK A,INFY A,TCS A,RELIANCE A");
                Assert.Equal("SBIN A,ICICIBANK A,HDFCBANK A,INFY A,TCS A,RELIANCE A", objShown());
            }
        }

        // EconData > Econ Calendar, for a user with the economic data right (segment 38, which the fixture's log-on
        // lacks): the economic calendar's masters (|1134=1|), then its events.
        [Fact]
        public void EconCalendarListsTheEventsAfterItsMasters()
        {
            TickerPlant_UI.CUIFunctions.m_objExchangeList["38"] = "ECOIND";
            try
            {
                using (new MessageBoxCatcher())
                using (Form objWindow = Open("m_MenuItemECONCalendarToolStrip"))
                {
                    Assert.Equal(new[] { "2026-12-14 12:00 WPI Inflation", "2026-12-17 00:30 Fed Interest Rate Decision", "2027-01-12 17:30 CPI Inflation" },
                        Shown(objWindow, 3, "nEventStartDate", "sDescription"));
                }
            }
            finally
            {
                TickerPlant_UI.CUIFunctions.m_objExchangeList.Remove("38");
            }
        }
    }
}
