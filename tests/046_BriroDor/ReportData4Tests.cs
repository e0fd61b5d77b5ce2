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
    // criteria, opened from their menu items as ReportData3Tests opens its windows: the stand-in serves
    // Data_<MsgCode>_<SegmentId>_<criteria>.xml for a request (the criteria made file-name safe), else
    // Data_<MsgCode>_<SegmentId>.xml, here the data sets that run.sh serves (046_BriroDor/ReportData); each grid shows
    // the rows of the data set its own request names.
    public class ReportData4Tests : IClassFixture<WrittenWindowsTests.MainProgram>
    {
        private readonly WrittenWindowsTests.MainProgram m_objMain;

        public ReportData4Tests(WrittenWindowsTests.MainProgram f_objMain)
        {
            m_objMain = f_objMain;
            m_objMain.Start();
            foreach (string strFile in Directory.GetFiles(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../046_BriroDor/ReportData"))))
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

        // Ticker commentary: the experts (|1005=0|), then the stories of the expert picked and submitted (|1005=1|...).
        [Fact]
        public void TickerCommentaryListsTheStoriesOfTheExpertPicked()
        {
            using (new MessageBoxCatcher())
            using (Form objWindow = Open("comentryToolStripMenuItem"))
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

        // MF > NAV Report (|1042=1|: a page of NAVs) and MF > MF Screener (no criteria: every scheme and the category
        // lists) ask the one NAV report code; the scheme masters and fund houses as the log-on hands them to the windows.
        [Fact]
        public void NAVReportAndMFScreenerEachShowTheirOwnDataSet()
        {
            Tests.SolveLia.MutualFunds.MutualFundTestData.StoreMasters();
            System.Collections.Hashtable objFundHouses = new System.Collections.Hashtable { { "28|7|HDFC Mutual Fund", "7" }, { "28|9|SBI Mutual Fund", "9" } };
            TickerPlant_UI.CUIFunctions.SetMutualFundScripInfo(ref objFundHouses);
            using (new MessageBoxCatcher())
            {
                using (Form objWindow = Open("m_MenuItemNAVReport"))
                {
                    Assert.Equal(new[] { "HDFC Top 100 Fund - Growth 1085.4321 11-Dec-2026", "SBI Bluechip Fund - Growth 88.125 11-Dec-2026", "SBI Magnum Gilt Fund - Growth 64.3012 11-Dec-2026" },
                        Shown(objWindow, 3, "sSchemeName", "nNAV", "sDTTime"));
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
