using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // Further report windows over the data sets that run.sh serves, each opened from its menu and
    // read as ReportData5Tests opens and reads its windows (its steps, in this class's own process).
    public class ReportData8Tests : IClassFixture<WrittenWindowsTests.MainProgram>, IClassFixture<ShippedMastersTests.Masters>
    {
        private readonly WrittenWindowsTests.MainProgram m_objMain;
        private readonly ShippedMastersTests.Masters m_objMasters;
        private readonly ReportData5Tests m_objReports;

        public ReportData8Tests(WrittenWindowsTests.MainProgram f_objMain, ShippedMastersTests.Masters f_objMasters)
        {
            m_objMain = f_objMain;
            m_objMasters = f_objMasters;
            m_objReports = new ReportData5Tests(f_objMain);
        }

        [Theory]
        [InlineData("m_MenuItemMktAnalysisOIGainers", "MCX", "sSymbol,nOpenInterest,nPercentChangeOI", "GOLD 15200 9.60,SILVER 13500 8.20,CRUDEOIL 11800 6.80,NATURALGAS 10100 5.40,COPPER 8400 4.00,ZINC 6700 2.60", "2=MCX,9=NCDEX")]
        public void ReportShowsTheRowsServedForTheExchangePicked(string f_strMenuItem, string f_strExchange, string f_strColumns, string f_strRows, string f_strPairs)
        {
            m_objReports.ReportShowsTheRowsServedForTheExchangePicked(f_strMenuItem, f_strExchange, f_strColumns, f_strRows, f_strPairs);
        }

        // The LME window whose rows are subscribed by their contracts, looked up in the LME master (ReportData6Tests' steps, with
        // its log-on of the LME pair): the rows served, and no log line.
        [Theory]
        [InlineData("m_MenuItemLMEReportSelect", "sDescription", "COPPER,ALUMINIUM,ZINC")]
        [InlineData("m_MenuItemLMECashPriceReport", "sScripName", "COPPER,ALUMINIUM,ZINC")]
        public void LMEReportShowsTheRowsServedAndLogsNothing(string f_strMenuItem, string f_strColumn, string f_strRows)
        {
            new ReportData6Tests(m_objMain, m_objMasters).ReportShowsTheRowsServedAndLogsNothing(f_strMenuItem, f_strColumn, f_strRows);
        }

        // Corp. Info > BSE Announcements > Report over Data_106_3.xml: in the form's layout, scaled to its font, Apply stands
        // clear of the Portfolio box and the "Symbol :" label clear of the day box; a row double-clicked opens its detail,
        // headed by its symbol and caption.
        [Fact]
        public void BSEAnnouncementsReportsApplyStandsClearAndARowsDetailOpens()
        {
            for (ToolStripItem objMenu = m_objMain.Get<ToolStripMenuItem>("m_ToolStripMenuItemBSEAnnouncementReport"); objMenu != null; objMenu = objMenu.OwnerItem)
            {
                objMenu.Visible = true;
                objMenu.Enabled = true;
            }
            using (new MessageBoxCatcher())
            {
                Form[] arrBefore = m_objMain.App.MdiChildren;
                FormFields.Call(m_objMain.App, "m_ToolStripMenuItemBSEAnnouncementReport_Click", null, EventArgs.Empty);
                using (Form objWindow = m_objMain.App.MdiChildren.Except(arrBefore).Single())
                {
                    DataGridView objGrid = FormFields.Get<DataGridView>(objWindow, "m_dgvGridView");
                    DateTime dtUntil = DateTime.Now.AddSeconds(20);
                    while (objGrid.Rows.Count != 4 && DateTime.Now < dtUntil)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Func<string, System.Drawing.Rectangle> objBounds = f_strName => FormFields.Get<Control>(objWindow, f_strName).Bounds;
                    Assert.False(objBounds("m_BtnGO").IntersectsWith(objBounds("m_TPComboBoxPortfolio")));
                    Assert.False(objBounds("m_LabelSymbol").IntersectsWith(objBounds("m_ComboViewHistory")));

                    string strHeader = null;
                    EventHandler objIdle = null;
                    objIdle = delegate
                    {
                        Form objDetail = Application.OpenForms.OfType<global::SelveLor.CFrmBSEAnnouncementsOnlineDetails>().FirstOrDefault();
                        if (objDetail == null || !objDetail.Visible)
                            return;
                        Application.Idle -= objIdle;
                        strHeader = FormFields.Get<Control>(objDetail, "m_RichTextBoxHeader").Text;
                        objDetail.Close();
                    };
                    Application.Idle += objIdle;
                    FormFields.Call(objWindow, "m_dgvGridView_CellDoubleClick", objGrid, new DataGridViewCellEventArgs(0, 0));
                    Application.Idle -= objIdle;
                    Assert.Equal("RELIANCE : Board Meeting Intimation", strHeader);
                }
            }
        }

        // COMDTY > Market Statistics opens on NSE, the first exchange of a user with NSE's and MCX's pairs, and shows the rows
        // of Data_108_4.xml in its paged grid.
        [Fact]
        public void MarketStatisticsShowsNSEsRowsOnItsDefaultExchange()
        {
            TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash["4|1"] = "4|1";
            TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash["2|1"] = "2|1";
            ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>("m_ToolStripMenuItemCommodityMarketStatistics");
            for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
            {
                objMenu.Enabled = true;
            }
            using (new MessageBoxCatcher())
            {
                Form[] arrBefore = m_objMain.App.MdiChildren;
                objItem.PerformClick();
                using (Form objWindow = m_objMain.App.MdiChildren.Except(arrBefore).Single())
                {
                    DataGridView objGrid = FormFields.Get<global::FennoRel.TickerPlantPagingDataGridView>(objWindow, "m_dgvGridView").m_dgvGridView;
                    Func<string> objShown = () => FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExchange").Text + ": " + string.Join(",", objGrid.Rows.Cast<DataGridViewRow>()
                        .Select(r => string.Join(" ", new[] { "SSYMBOLCODE", "nLTP" }.Select(c => objGrid.Columns.Contains(c) ? Convert.ToString(r.Cells[c].Value) : "-"))));
                    string strRows = "NSE: GOLDM 76210.00,SILVERM 91050.00,CRUDEOIL 6208.00,NATURALGAS 264.90,COPPER 811.60";
                    DateTime dtUntil = DateTime.Now.AddSeconds(20);
                    while (objShown() != strRows && DateTime.Now < dtUntil)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.Equal(strRows, objShown());
                }
            }
        }

        // The FI&MM windows, opened from their menus as the user does, each read when what it shows is f_strShown.
        private string Shown(string f_strMenuItem, Func<Form, string> f_objAct, Func<Form, string> f_objShown, string f_strShown)
        {
            ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>(f_strMenuItem);
            for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
            {
                objMenu.Enabled = true;
                objMenu.Visible = true;
            }
            using (new MessageBoxCatcher())
            {
                Form[] arrBefore = m_objMain.App.MdiChildren;
                objItem.PerformClick();
                using (Form objWindow = m_objMain.App.MdiChildren.Except(arrBefore).Single())
                {
                    string strActed = f_objAct(objWindow);
                    DateTime dtUntil = DateTime.Now.AddSeconds(20);
                    while (strActed + f_objShown(objWindow) != f_strShown && DateTime.Now < dtUntil)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                        strActed = strActed == "" ? "" : f_objAct(objWindow);
                    }
                    return strActed + f_objShown(objWindow);
                }
            }
        }

        private static string Rows(DataGridView f_objGrid, string f_strColumn)
        {
            return string.Join(",", f_objGrid.Rows.Cast<DataGridViewRow>().Select(r => f_objGrid.Columns.Contains(f_strColumn) ? Convert.ToString(r.Cells[f_strColumn].Value) : "-"));
        }

        // Bank Deposit Rates > Savings: its slab, sector and bank lists from its masters (143, segment 1, |1=5|).
        [Fact]
        public void SavingsListsTheSlabsOfItsMasters()
        {
            string strSlabs = "ALL,Up to Rs 1 Lakh,Above Rs 1 Lakh,Up to Rs 50 Lakh,Above Rs 50 Lakh,Up to Rs 10 Crore,Above Rs 10 Crore";
            Assert.Equal(strSlabs, Shown("m_MenuItemBankSAVINGSDepositeRatesToolStrip", w => "",
                w => string.Join(",", FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(w, "m_TPSlabCheckComboBox").Items.Cast<object>()), strSlabs));
        }

        // RBI Report, 01DEC2026 to 16DEC2026, type Weekly Statistical Supplement: that report alone (the filter on nLastUpdateTime).
        [Fact]
        public void RBIReportListsTheChosenTypesReportsOfThePeriod()
        {
            Assert.Equal("Weekly Statistical Supplement", Shown("m_MenuItemDebtMoneyRBIReport", w =>
            {
                // the reply first (the opening week's rows, which a later day finds none of, are not waited for)
                if (FormFields.Get<System.Data.DataSet>(w, "m_objDataSet").Tables.Count == 0)
                {
                    return "waiting ";
                }
                FormFields.Get<TextBox>(w, "m_TPTextBoxFromDate").Text = "01DEC2026";
                FormFields.Get<TextBox>(w, "m_TPTextBoxToDate").Text = "16DEC2026";
                FormFields.Get<ComboBox>(w, "m_TPComboBoxReportType").SelectedItem = "Weekly Statistical Supplement";
                return "";
            }, w => Rows(FormFields.Get<DataGridView>(w, "m_dgvGridView"), "ReportName"), "Weekly Statistical Supplement"));
        }

        // Market Statistics for a user with NSE WDM's, BSE's and CCIL's corporate bond rights: the rows served for the exchange
        // picked (CCIL's right lists FIMMDA, the exchange its request and columns name), and Apply under no other control.
        [Theory]
        [InlineData("NSE", "Symbol", "726GS2033,PFC2029")]
        [InlineData("BSE", "sScripID", "PFC29,HDFCB31")]
        [InlineData("FIMMDA", "InstrumentDescription", "7.40% NABARD 2030,7.65% REC 2028")]
        public void MarketStatisticsShowsTheExchangesRowsWithApplyInSight(string f_strExchange, string f_strColumn, string f_strRows)
        {
            string[] arrPairs = { "4|4", "3|1", "24|1" };
            Array.ForEach(arrPairs, p => TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash[p] = p);
            // the sector master that NSE WDM's sector list reads before it asks, as the log-on hands it over
            System.Data.DataSet objSectors = new System.Data.DataSet();
            objSectors.Tables.Add("Sector").Columns.Add("SecCode", typeof(int));
            objSectors.Tables[0].Columns.Add("SecLName");
            objSectors.Tables[0].Rows.Add(12, "Finance");
            TickerPlant_UI.CUIFunctions.m_objSectorMasterDataSet = TickerPlant_UI.CUIFunctions.m_objSectorMasterDataSet ?? objSectors;
            try
            {
                Func<Form, DataGridView> objGrid = w => FormFields.Get<global::FennoRel.TickerPlantPagingDataGridView>(w, "m_dgvGridView").m_dgvGridView;
                Assert.Equal(f_strRows + " clear", Shown("m_MenuItemDebtMoneyMarketStastics", w =>
                {
                    // the opening exchange's reply first, so that it cannot come in after the picked one's
                    if (objGrid(w).Rows.Count == 0)
                    {
                        return "waiting ";
                    }
                    FormFields.Get<ComboBox>(w, "m_TPComboBoxExchange").SelectedItem = f_strExchange;
                    return "";
                }, w =>
                {
                    Button objApply = FormFields.Get<Button>(w, "m_ButtonApplyNSEWDM");
                    bool bClear = objApply.Parent.Controls.Cast<Control>().All(c => c == objApply || !c.Visible || !c.Bounds.IntersectsWith(objApply.Bounds));
                    return Rows(objGrid(w), f_strColumn) + (bClear ? " clear" : " covered");
                }, f_strRows + " clear"));
            }
            finally
            {
                Array.ForEach(arrPairs, p => TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash.Remove(p));
            }
        }

        // Most Active for a user with BSE's debt and CCIL's call-money and dealt-level rights: the exchange and type picked show
        // the rows served for them under the columns the window builds (CCIL's rights list FIMMDA, the exchange its requests
        // name), BSE's with their TOTAL row.
        [Theory]
        [InlineData("BSE", "CORPORATE BONDS", "sScripID", "PFC29,HDFCB31,TOTAL")]
        [InlineData("FIMMDA", "CD DEALT LEVEL", "sISIN", "INE028A16GK4,INE090A16ZT5,")]
        public void MostActiveShowsTheRowsServedForTheExchangeAndTypePicked(string f_strExchange, string f_strType, string f_strColumn, string f_strRows)
        {
            string[] arrPairs = { "3|3", "24|2", "24|6" };
            Array.ForEach(arrPairs, p => TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash[p] = p);
            try
            {
                Assert.Equal(f_strRows, Shown("m_MenuItemDebtMoneyMostActive", w =>
                {
                    FormFields.Get<ComboBox>(w, "m_TPComboBoxExchange").SelectedItem = f_strExchange;
                    FormFields.Get<ComboBox>(w, "m_TPComboBoxInstrumentType").SelectedItem = f_strType;
                    return "";
                }, w => Rows(FormFields.Get<DataGridView>(w, "m_dgvGridView"), f_strColumn), f_strRows));
            }
            finally
            {
                Array.ForEach(arrPairs, p => TickerPlant_UI.CUIFunctions.m_objUserPrivilegesHash.Remove(p));
            }
        }

        // EconData > India's WPI, Monthly (as it opens) and Yearly: the rows served, and Apply in sight beside the Year panel
        // that the window brings to the front (what a click on Apply's middle meets in the header).
        [Theory]
        [InlineData("Wholesale Price Index (WPI) - Monthly", "YrAgo", "151.6,186.1,196.6,151.7,156.7,141.6,137.9")]
        [InlineData("Wholesale Price Index (WPI) - Yearly", "OneYrBeforePerChg", "2.18,3.97,5.13,-1.84,-2.85,1.34,0.65")]
        public void WPIShowsTheRowsServedWithApplyInSight(string f_strReport, string f_strColumn, string f_strRows)
        {
            Assert.Equal(f_strRows + " clear", Shown("m_MenuItemWPIReportToolStrip", w =>
            {
                if (FormFields.Get<DataGridView>(w, "m_dgvGridView").Rows.Count == 0)
                {
                    return "waiting ";
                }
                FormFields.Get<ComboBox>(w, "m_TPReportTypeCombo").SelectedItem = f_strReport;
                return "";
            }, w =>
            {
                Button objApply = FormFields.Get<Button>(w, "m_BtnApply");
                Control objHeader = objApply.Parent.Parent;
                System.Drawing.Point ptMiddle = objHeader.PointToClient(objApply.PointToScreen(new System.Drawing.Point(objApply.Width / 2, objApply.Height / 2)));
                bool bClear = objHeader.GetChildAtPoint(ptMiddle, GetChildAtPointSkip.Invisible) == objApply.Parent;
                return Rows(FormFields.Get<DataGridView>(w, "m_dgvGridView"), f_strColumn) + (bClear ? " clear" : " covered");
            }, f_strRows + " clear"));
        }
    }
}
