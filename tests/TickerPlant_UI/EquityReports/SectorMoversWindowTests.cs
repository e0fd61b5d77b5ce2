using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.EquityReports
{
    // The sector gainers and losers windows (046: EQ > Sector Movers): they take the same path. Each asks the data web
    // service for its sectors on the exchange the user holds equity rights for, shows them, and a double-click on
    // a sector's name hands its (hidden) sector code to the main program, which opens that sector's market watch.
    public class SectorMoversWindowTests
    {
        [Theory]
        [InlineData("CFrmSectorGainers", "NSE", 4, WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_SECTOR_GAINERS, "|1069=1|1195=-1|")]
        [InlineData("CFrmSectorLosers", "BSE", 3, WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_SECTOR_LOSERS, "|1003=15|1195=-1|")]
        public void ShowsTheSectorsAndOpensTheDoubleClickedOne(string f_strWindow, string f_strExchange, int f_nSegment, WebServiceConstant.MsgCode f_enMsgCode, string f_strFilter)
        {
            LogOnWith(4, 1, 3, 1);   // NSE equity, BSE equity
            List<string> objFilters = new List<string>();
            List<short> objCodes = new List<short>();
            List<int> objOpened = new List<int>();
            bool bStampless = false;
            Form objForm;
            if (f_strWindow == "CFrmSectorGainers")
            {
                CFrmSectorGainers objGainers = new CFrmSectorGainers();
                objGainers.m_eventSectorToMarketWatch += delegate (int f_nSectorCode) { objOpened.Add(f_nSectorCode); };
                objForm = objGainers;
            }
            else
            {
                CFrmSectorLosers objLosers = new CFrmSectorLosers();
                objLosers.m_eventSectorToMarketWatch += delegate (int f_nSectorCode) { objOpened.Add(f_nSectorCode); };
                objForm = objLosers;
            }
            using (objForm)
            {
                ((frmUIBase)objForm).GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                    {
                        objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                        objCodes.Add(f_stRequest.l_nSegmentId == f_nSegment ? f_stRequest.l_nMsgCode : (short)-1);
                    }
                    f_objDataSet = Reply(1765467200, new[] { "SECTOR_NAME", "nPercChange", "SecCode" },
                        new[] { "Banking", "2.35", "17" }, new[] { "Cement", "0.00", "" });
                    if (bStampless)
                        f_objDataSet.Tables[1].Rows.Clear();   // a reply without its time stamps
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objFilters.Count >= 1 && dgvGrid.DataSource != null);

                Assert.Equal(f_strExchange, FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").Text);
                Assert.Equal(f_strFilter, objFilters[0]);
                Assert.Equal((short)f_enMsgCode, objCodes[0]);

                // The timer's refresh answered without time stamps: the window still refreshes on.
                Timer objTimer = FormFields.Get<Timer>(objForm, "m_objRefreshTimer");
                bStampless = true;
                FormFields.Call(objForm, "m_objRefreshTimer_Tick", objTimer, EventArgs.Empty);
                PumpUntil(() => objFilters.Count >= 2 && objTimer.Enabled);
                bStampless = false;

                // Under the window's built-in columns; the refresh (the window's timer) asks only for
                // what changed since the reply's newest time stamp and shows it under them.
                FormFields.Call(objForm, "FormAndProcessRequest");
                PumpUntil(() => objFilters.Count >= 2 && dgvGrid.Rows.Count == 2 && Cell(dgvGrid, 0, "SECTOR_NAME") != "");
                Assert.Equal(f_strFilter.Replace("=-1", "=1765467200"), objFilters[1]);
                Assert.Equal("Banking", Cell(dgvGrid, 0, "SECTOR_NAME"));
                Assert.Equal("2.35", Cell(dgvGrid, 0, "nPercChange"));
                Assert.Equal("", Cell(dgvGrid, 1, "nPercChange"));   // a zero is shown blank
                Assert.False(dgvGrid.Columns["SecCode"].Visible);

                // The sector's name opens its market watch; a sector without a code, or another column, opens none.
                int nName = dgvGrid.Columns["SECTOR_NAME"].Index;
                FormFields.Call(objForm, "m_dgvGridView_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(nName, 0));
                FormFields.Call(objForm, "m_dgvGridView_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(nName, 1));
                FormFields.Call(objForm, "m_dgvGridView_CellDoubleClick", dgvGrid, new DataGridViewCellEventArgs(dgvGrid.Columns["nPercChange"].Index, 0));
                Assert.Equal(new[] { 17 }, objOpened.ToArray());
            }
        }
    }
}
