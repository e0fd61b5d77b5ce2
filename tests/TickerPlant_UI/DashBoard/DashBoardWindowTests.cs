using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.DashBoard
{
    // The dashboard (046: Tools > DashBoard). The user ticks technical indicators in its scheme list and drops a scrip
    // on it (046's drag-drop handler calls ShowInfoFromQuickWatch); it then asks the data web service for the scrip's
    // price history and lists one row per ticked indicator, one column per period, with the bullish / bearish counts
    // per period beside it, and heads itself with the scrip's name (046's GetSymbolInfoforChart). With no indicator
    // ticked it says so and asks nothing.
    public class DashBoardWindowTests
    {
        // The user clicks an entry of the scheme list (CheckOnClick): it becomes the selected item, then checked.
        private static void Tick(FrmDashBoard f_objForm, string f_strIndicator)
        {
            CheckedListBox objList = FormFields.Get<CheckedListBox>(FormFields.Get<Control>(f_objForm, "m_TPComboBoxSelectScheme"), "m_objCheckedListBox");
            for (int nIndex = 0; nIndex < objList.Items.Count; nIndex++)
            {
                if (objList.Items[nIndex].ToString() == f_strIndicator)
                {
                    objList.SelectedIndex = nIndex;
                    objList.SetItemChecked(nIndex, true);
                }
            }
        }

        // The history reply: intraday rows, daily rows (both empty here: a scrip with no trades yet).
        private static DataSet EmptyHistory()
        {
            DataSet objReply = new DataSet();
            foreach (string strTable in new[] { "Intraday", "Daily" })
            {
                DataTable objTable = objReply.Tables.Add(strTable);
                foreach (string strColumn in new[] { "dtDateTime", "nOpen", "nHigh", "nLow", "nClose", "nVolume", frmUIBase.TERMINAL_COLUMN_NMSG_TIME_STAMP })
                    objTable.Columns.Add(strColumn);
            }
            return objReply;
        }

        [Fact]
        public void ListsTheTickedIndicatorsForTheDroppedScripAndRefusesADropWithNoIndicator()
        {
            LogOnWith(4, 1);   // NSE equities
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            List<string> objTitleKeys = new List<string>();
            using (FrmDashBoard objForm = new FrmDashBoard())
            {
                objForm.m_objEventGetChartTitle += delegate (string f_strKey, ref string f_strSymbolInfo)
                {
                    objTitleKeys.Add(f_strKey);
                    f_strSymbolInfo = "NSE INFY EQ";
                    return 0;
                };
                objForm.m_EvntProcessDashBoardOnDragDrop += delegate (Form f_objForm, string f_strKey, int f_nContractType) { };
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    f_objDataSet = EmptyHistory();
                };
                // It shows the periods of its built-in column profile.
                objForm.Show();
                Application.DoEvents();

                // A scrip dropped before any indicator is ticked: the user is told, nothing is asked.
                using (MessageBoxCatcher objCatcher = new MessageBoxCatcher())
                {
                    objForm.ShowInfoFromQuickWatch(4, 1, 1, "4|1|1594|EQ");
                    Pump(200);
                    Assert.Equal(new[] { "Please select Indicator(s)." }, objCatcher.Texts.ToArray());
                }
                Assert.Empty(objRequests);

                Tick(objForm, "SMA-21");
                Tick(objForm, "10-20 SMA CROSS");
                Assert.Equal(new object[] { "SMA-21", "10-20 SMA CROSS" }, objForm.m_ArrayListCheck.ToArray());

                // A future of NSE, which the user may not see: nothing is asked, and the next drop is still served.
                objForm.ShowInfoFromQuickWatch(4, 2, 1, "4|2|35001|FUTSTK");
                Pump(200);
                Assert.Empty(objRequests);

                objForm.ShowInfoFromQuickWatch(4, 1, 1, "4|1|1594|EQ");
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                DataGridView dgvPeriods = FormFields.Get<DataGridView>(objForm, "m_dgvGridViewBearish_Bullish");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.Rows.Count == 2 && dgvPeriods.Rows.Count >= 7);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_DASHBOARD, objRequests[0].l_nMsgCode);
                Assert.Equal("|1182=4|1015=1|1242=4#1#1594#EQ|1183=0|1193=0|", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));

                Assert.Equal("SMA-21", Convert.ToString(dgvGrid.Rows[0].Cells[0].Value));
                Assert.Equal("10-20 SMA CROSS", Convert.ToString(dgvGrid.Rows[1].Cells[0].Value));
                // No history yet: each of the seven periods counts no bullish and no bearish signal (blank).
                Assert.Equal(7, dgvPeriods.Rows.Count);
                foreach (DataGridViewRow objRow in dgvPeriods.Rows)
                {
                    DataRowView objPeriod = (DataRowView)objRow.DataBoundItem;
                    Assert.Equal("", Convert.ToString(objPeriod[CUIConstants.TERMINAL_COLUMN_BULLISH]));
                    Assert.Equal("", Convert.ToString(objPeriod[CUIConstants.TERMINAL_COLUMN_BEARISH]));
                }
                // Two indicators over seven periods.
                Assert.Equal("Total No. Of Technical Indicators :14", FormFields.Get<Label>(objForm, "m_labelTechnicalIndicator").Text);
                Assert.Equal("DashBoard : NSE INFY EQ", objForm.Tag);
                Assert.Equal(new[] { "4|1|1594|EQ@@1" }, objTitleKeys.ToArray());
            }
        }
    }
}
