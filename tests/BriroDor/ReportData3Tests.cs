using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.SolveLia;
using Xunit;
using MsgCode = TickerPlant_UI.WebServiceConstant.MsgCode;

namespace Tests.BriroDor
{
    // Two EQ/Markets windows opened as a user opens them (the main window started as Main starts it, the menu item clicked,
    // the window found among the MDI children): what they need before they can ask for their data.
    public class ReportData3Tests : IClassFixture<WrittenWindowsTests.MainProgram>
    {
        private readonly WrittenWindowsTests.MainProgram m_objMain;

        public ReportData3Tests(WrittenWindowsTests.MainProgram f_objMain)
        {
            m_objMain = f_objMain;
            m_objMain.Start();
        }

        private T Open<T>(string f_strMenuItem) where T : Form
        {
            ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>(f_strMenuItem);
            for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
            {
                objMenu.Enabled = true;
            }
            List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
            objItem.PerformClick();
            Application.DoEvents();
            return m_objMain.App.MdiChildren.Except(lstBefore).OfType<T>().Single();
        }

        // The data sets run.sh serves.
        private void ServeShipped()
        {
            foreach (string strFile in Directory.GetFiles(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../BriroDor/ReportData"))))
            {
                File.Copy(strFile, Path.Combine(m_objMain.Folder, Path.GetFileName(strFile)), true);
            }
        }

        private static bool Until(Func<bool> f_objDone)
        {
            for (DateTime dtUntil = DateTime.Now.AddSeconds(20); !f_objDone() && DateTime.Now < dtUntil; Thread.Sleep(20))
            {
                Application.DoEvents();
            }
            return f_objDone();
        }

        // EQ > Bank Report: it opens with its header (criterion, portfolio, Apply) shown; the exchange-wide portfolio picked
        // and Apply pressed, it asks for the LAS rates (TERMINAL_LAS_RATE_INFO, NSE) and lists the rows served.
        [Fact]
        public void BankReportListsTheRatesServedForThePortfolioPickedAndApply()
        {
            DataTable objServed = new DataTable("Table");
            objServed.Columns.Add("sCompanyName");
            objServed.Columns.Add("LASPrice", typeof(double));
            objServed.Rows.Add("Reliance Industries Ltd", 1206.07);
            objServed.Rows.Add("Infosys Ltd", 729.98);
            DataSet objData = new DataSet();
            objData.Tables.Add(objServed);
            string strFile = Path.Combine(m_objMain.Folder, "Data_" + (int)MsgCode.TERMINAL_LAS_RATE_INFO + "_4.xml");
            objData.WriteXml(strFile, XmlWriteMode.WriteSchema);
            using (new MessageBoxCatcher())
            using (Form objWindow = Open<TickerPlant_UI.CFrmLASReport>("m_MenuItemLASReportToolStrip"))
            {
                FormFields.Get<ComboBox>(objWindow, "m_TPPortfolioComboBox").SelectedItem = "NSEEQ";
                FormFields.Get<Button>(objWindow, "m_btnApply").PerformClick();
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                DateTime dtUntil = DateTime.Now.AddSeconds(20);
                while (objGrid.Rows.Count != 2 && DateTime.Now < dtUntil)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.Equal(new[] { "Reliance Industries Ltd 1206.07", "Infosys Ltd 729.98" },
                    objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sCompanyName"].Value + " " + r.Cells["LASPrice"].Value));
            }
            File.Delete(strFile);
        }

        // FX > FEDAI - Forex Revaluation Report: it opens (the menu's click returns) and lists the month's rates served
        // for its request (TERMINAL_FEDAI_NEW_REPORT, segment 47); the program hung on opening it.
        [Fact]
        public void FedaiRevaluationReportOpensAndListsTheRatesServed()
        {
            DataSet objData = new DataSet();
            DataTable objRates = objData.Tables.Add("Table");
            foreach (string strColumn in new[] { "Code", "SPOT", "1M", "2M", "3M", "4M", "5M", "6M", "7M", "8M", "9M", "12M", "nFTCode" })
                objRates.Columns.Add(strColumn);
            objRates.Rows.Add("USD", "84.6225", "84.78", "", "", "", "", "", "", "", "", "86.48", "30001");
            objRates.Rows.Add("EUR", "91.8150", "92.03", "", "", "", "", "", "", "", "", "94.40", "30002");
            objData.Tables.Add("Notes").Columns.Add("sNote");
            string strFile = Path.Combine(m_objMain.Folder, "Data_" + (int)MsgCode.TERMINAL_FEDAI_NEW_REPORT + "_47.xml");
            objData.WriteXml(strFile, XmlWriteMode.WriteSchema);
            using (new MessageBoxCatcher())
            using (Form objWindow = Open<TickerPlant_UI.CfrmFedaiReport_New>("m_ToolStripMenuItemFedai_Report"))
            {
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                DateTime dtUntil = DateTime.Now.AddSeconds(20);
                while (objGrid.Rows.Count != 2 && DateTime.Now < dtUntil)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.Equal(new[] { "USD 84.6225 86.48", "EUR 91.8150 94.40" },
                    objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Code"].Value + " " + r.Cells["SPOT"].Value + " " + r.Cells["12M"].Value));
            }
            File.Delete(strFile);
        }

        // Markets > Market Movement: its range starts at today's start and the window is set up to the end (its title,
        // which SetAttributes sets after the range); the range was written in a form its pickers refused.
        [Fact]
        public void MarketMovementOpensWithTodaysRange()
        {
            using (new MessageBoxCatcher())
            using (Form objWindow = Open<TickerPlant_UI.CFrmScripWatch>("m_MenuItemMarketMovementToolStrip"))
            {
                Assert.Equal(DateTime.Today, FormFields.Get<DateTimePicker>(objWindow, "m_TPDateTimePickerFromDate").Value);
                Assert.Equal("Market Movement", objWindow.Tag);
            }
        }

        // Corp. Info windows over the data sets run.sh serves: each list's item picked in turn as a user picks it (the
        // board meetings' view and symbol, a book closure date, the bulk deals' exchange, the DII trades' month) asks for its
        // own data set, and the grid shows that choice's rows.
        [Theory]
        [InlineData("m_ToolStripBoardMeetingsMenuItem", "m_comboboxSearch=ForthComing,m_ComboBoxSymbol=TCS", "sSymbol", "TCS")]
        [InlineData("m_ToolStripMenuItemBookClosure", "m_ComboBoxViewHistory=20-Dec-2026", "sSymbol", "ITC")]
        [InlineData("m_ToolStripMenuItemBulkDeals", "m_TPExchangeComboBox=BSE", "sSymbol", "INFY,TATASTEEL")]
        [InlineData("m_ToolStripMenuItemDIITrading", "m_ComboMonth=Dec", "dtDateTime", "2026-12-11,2026-12-14,2026-12-15")]
        public void CorpInfoWindowShowsTheRowsOfTheItemPicked(string f_strMenuItem, string f_strPicks, string f_strColumn, string f_strRows)
        {
            ServeShipped();
            using (new MessageBoxCatcher())
            using (Form objWindow = Open<Form>(f_strMenuItem))
            {
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                Assert.True(Until(() => objGrid.Rows.Count > 0));
                WindowDriver.Wait(WindowDriver.NoLoadOut);
                Application.DoEvents();
                foreach (string strPick in f_strPicks.Split(','))
                {
                    ComboBox objList = FormFields.Get<ComboBox>(objWindow, strPick.Split('=')[0]);
                    Assert.True(Until(() => objList.FindStringExact(strPick.Split('=')[1]) >= 0), strPick);
                    objList.SelectedIndex = objList.FindStringExact(strPick.Split('=')[1]);
                }
                Until(() => string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[f_strColumn].Value)) == f_strRows);
                Assert.Equal(f_strRows, string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[f_strColumn].Value)));
            }
        }

        // Corp. Info > Credit Rating, Search Company ticked, Browse: "RELI" searched (166, |1129=0|1119=RELI|) lists RELIANCE,
        // whose double click puts the company in the window, and Apply lists its ratings alone; so does an agency ticked alone.
        [Fact]
        public void CreditRatingSearchFindsRelianceAndApplyListsItsRatings()
        {
            ServeShipped();
            // the server's time, as the feed's time broadcast sets it (Apply refuses a To date after it): 16-Dec-2026, after the data's 11-Dec-2026
            int nTime = TickerPlant_Common.CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP;
            TickerPlant_Common.CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP = (int)(new DateTime(2026, 12, 16) - new DateTime(1980, 1, 1)).TotalSeconds;
            using (new MessageBoxCatcher())
            using (Form objWindow = Open<Form>("m_MenuItemCreditRatingToolStrip"))
            using (System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                Until(() => objGrid.Rows.Count == 4);
                Assert.Equal(4, objGrid.Rows.Count);
                string strFound = null;
                objTimer.Tick += (s, e) =>
                {
                    Form objSearch = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is global::SelveLor.CFrmCompanySearchWindow && f.Visible);
                    if (objSearch == null)
                    {
                        return;
                    }
                    objTimer.Stop();
                    FormFields.Get<TextBox>(objSearch, "m_TextBoxSrchSymbol").Text = "RELI";
                    FormFields.Get<Button>(objSearch, "m_BtnGO").PerformClick();
                    DataGridView objFound = FormFields.Get<DataGridView>(objSearch, "m_dgvGridView");
                    strFound = string.Join(",", objFound.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Symbol"].Value + " " + r.Cells["CompanyName"].Value));
                    if (objFound.Rows.Count > 0)
                    {
                        FormFields.Call(objSearch, "m_dgvGridView_CellDoubleClick", objFound, new DataGridViewCellEventArgs(0, 0));
                    }
                    objSearch.Close();
                };
                objTimer.Start();
                FormFields.Get<CheckBox>(objWindow, "m_checkBoxSearchCompany").Checked = true;
                FormFields.Get<Button>(objWindow, "m_btnBrowseCompany").PerformClick();
                Assert.Equal("RELIANCE RELIANCE INDUSTRIES LTD.", strFound);
                FormFields.Get<Button>(objWindow, "m_btnApply").PerformClick();
                Until(() => objGrid.Rows.Count == 1);
                Assert.Equal("Reliance Industries Ltd CRISIL", string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sCompanyName"].Value + " " + r.Cells["sAgencyName"].Value)));
                // Search Company unticked, the agencies' All unticked and CRISIL ticked as in the list (each item selected, then
                // checked), Apply lists CRISIL's ratings alone.
                FormFields.Get<CheckBox>(objWindow, "m_checkBoxSearchCompany").Checked = false;
                CheckedListBox objAgencies = FormFields.Get<CheckedListBox>(FormFields.Get<object>(objWindow, "m_TPComboBoxAgency"), "m_objCheckedListBox");
                objAgencies.SelectedIndex = 0;
                objAgencies.SetItemChecked(0, false);
                objAgencies.SelectedIndex = 1;
                objAgencies.SetItemChecked(1, true);
                FormFields.Get<Button>(objWindow, "m_btnApply").PerformClick();
                Until(() => objGrid.Rows.Count == 2);
                Assert.Equal("CRISIL,CRISIL", string.Join(",", objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sAgencyName"].Value)));
            }
            TickerPlant_Common.CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP = nTime;
        }

        // Corp. Info > NSE Announcements (the item the first commit hides; its shortcut opens it): the grid names its columns,
        // and a row's double click opens its details headed by the symbol and caption.
        [Fact]
        public void NSEAnnouncementsNameTheirColumnsAndOpenARowsDetails()
        {
            ServeShipped();
            m_objMain.Get<ToolStripMenuItem>("m_ToolStripNSEAnnouncementsMenuItem").Visible = true;
            using (new MessageBoxCatcher())
            using (Form objWindow = Open<Form>("m_ToolStripNSEAnnouncementsMenuItem"))
            {
                DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_DataGridViewAnnouncements");
                Assert.Equal("Date Time,Symbol,Company Name,Caption", string.Join(",", objGrid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText)));
                List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
                FormFields.Call(objWindow, "m_DataGridViewAnnouncements_CellDoubleClick", objGrid, new DataGridViewCellEventArgs(1, 0));
                using (Form objDetails = m_objMain.App.MdiChildren.Except(lstBefore).Single())
                {
                    Assert.Equal("RELIANCE : Board Meeting Intimation", FormFields.Get<Control>(objDetails, "m_RichTextBoxHeader").Text);
                }
            }
        }
    }
}
