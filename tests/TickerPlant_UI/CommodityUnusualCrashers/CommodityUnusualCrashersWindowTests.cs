using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.Commodity
{
    // The commodity unusuals and crashers window (046: COMDTY > Unusual/Crasher). It lists the commodity exchanges the
    // user may see, asks the data web service for the first one's report of the chosen kind (volume or open interest,
    // unusual or crasher) and shows the rows, the previous volume or the previous open interest beside them as the kind
    // asks.
    public class CommodityUnusualCrashersWindowTests
    {
        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            foreach (string strColumn in new[] { "sInstrumentName", "sExchangeSymbol", "sExpiryDateValue", "nTradedVolume", "nPrevTradedVolume",
                "nOpenInterest", "nPrevOpenInterest", "Key" })
                objRows.Columns.Add(strColumn);
            objRows.Rows.Add("FUTCOM", "GOLD", "05Feb2027", "15120", "5120", "900", "0", "2|1|217|GOLD");
            objRows.Rows.Add("FUTCOM", "CRUDEOIL", "19Jan2027", "98210", "48210", "3900", "3100", "2|1|294|CRUDEOIL");
            return objReply;
        }

        [Fact]
        public void AsksForTheChosenKindOfReportAndShowsItsRows()
        {
            LogOnWith(2, 1);   // MCX futures
            CUIFunctions.m_objExchangeList.Clear();
            CUIFunctions.m_objExchangeList["2"] = "MCX";
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmCommodityUnusualCrashers objForm = new CFrmCommodityUnusualCrashers())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    f_objDataSet = Reply();
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count == 2);

                // One request as it opens: its first showing asks nothing more (a second one, side by side, filled
                // the same data set).
                Assert.Single(objRequests);
                Assert.Equal("MCX", FormFields.Get<ComboBox>(objForm, "m_TPExchangeComboBox").Text);
                tagInfoFeedRequestStructure stLast = objRequests[objRequests.Count - 1];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_COMMODITY_UNUSUALS_CRASHERS, stLast.l_nMsgCode);
                Assert.StartsWith("1041=1|1170=1|", Encoding.ASCII.GetString(stLast.l_btFilterCriteria));
                Assert.Equal("CRUDEOIL", Convert.ToString(dgvGrid.Rows[1].Cells["sExchangeSymbol"].Value));
                Assert.Equal("48210", Convert.ToString(dgvGrid.Rows[1].Cells["nPrevTradedVolume"].Value));
                // MCX shows the instrument column under its instrument-name caption.
                Assert.Equal(frmUIBase.TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME, dgvGrid.Columns["sInstrumentName"].HeaderText);
                Assert.True(dgvGrid.Columns[frmUIBase.TERMINAL_COLUMN_N_PREVIOUS_VOLUME].Visible);
                Assert.False(dgvGrid.Columns[frmUIBase.TERMINAL_COLUMN_NPREV_OPEN_INTEREST].Visible);
                Assert.False(dgvGrid.Columns["Key"].Visible);

                // Open interest crashers: asked as kind 4, the previous open interest shown in place of the volume.
                int nAsked = objRequests.Count;
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxReportType").SelectedItem = "OI - Crasher";
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.Columns[frmUIBase.TERMINAL_COLUMN_NPREV_OPEN_INTEREST].Visible);
                Assert.StartsWith("1041=1|1170=4|", Encoding.ASCII.GetString(objRequests[objRequests.Count - 1].l_btFilterCriteria));
                Assert.False(dgvGrid.Columns[frmUIBase.TERMINAL_COLUMN_N_PREVIOUS_VOLUME].Visible);
            }
        }

        [Fact]
        public void AClosedWindowsRefreshLeavesNoRequestWaiting()
        {
            LogOnWith(2, 1);   // MCX futures
            CUIFunctions.m_objExchangeList.Clear();
            CUIFunctions.m_objExchangeList["2"] = "MCX";
            using (CFrmCommodityUnusualCrashers objForm = new CFrmCommodityUnusualCrashers())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    f_objDataSet = Reply();
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count == 2);
                objForm.Close();

                // The refresh timer ticks on after the window is gone (a reply that came late starts it again): the
                // request must not wait for a handle that never comes, holding a pool thread for good.
                FormFields.Call(objForm, "m_objRefreshTimer_Tick", null, EventArgs.Empty);
                Assert.True(FormFields.Get<System.Threading.ManualResetEvent>(objForm, "m_MREWndHandleSync").WaitOne(0),
                    "the closed window's request waits for its handle");
            }
        }
    }
}
