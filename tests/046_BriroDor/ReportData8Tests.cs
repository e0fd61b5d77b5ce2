using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // Issue 67's report windows (items 5-7, their rest) over the data sets that run.sh serves, each opened from its menu and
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
    }
}
