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
    // The stock trends window (046: EQ > Stock Trends): for the chosen exchange, index / sector / group and trend it
    // asks the data web service for the scrips in that trend and shows as many as its "records" box says, in the
    // reply's order.
    public class StockTrendWindowTests
    {
        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            foreach (string strColumn in new[] { "sSymbol", "LastTradedPrice", frmUIBase.TERMINAL_COLUMN_NOPEN_GAP })
                objRows.Columns.Add(strColumn);
            objRows.Rows.Add("TCS", "3520.5", "4.1");
            objRows.Rows.Add("INFY", "1510", "3.2");
            objRows.Rows.Add("WIPRO", "402.3", "2.5");
            return objReply;
        }

        [Fact]
        public void ShowsTheFirstScripsOfTheChosenTrendAndRefusesAnInvertedGapRange()
        {
            LogOnWith(4, 1);   // NSE equity
            DataSet objIndices = new DataSet();
            objIndices.Tables.Add("Index").Columns.Add("IndexName");
            objIndices.Tables[0].Columns.Add(frmUIBase.TERMINAL_COLUMN_FTCODE, typeof(int));
            objIndices.Tables[0].Rows.Add("NIFTY 50", 26);
            CUIFunctions.SetNSEEQIndexMasterDataSet(objIndices);
            DataSet objSectors = new DataSet();
            objSectors.Tables.Add("Sector").Columns.Add(frmUIBase.TERMINAL_COLUMN_SEC_CODE, typeof(int));
            objSectors.Tables[0].Columns.Add("SecLName");
            objSectors.Tables[0].Rows.Add(12, "IT");
            CUIFunctions.SetSectorMasterInfo(objSectors);

            // The window's constructor reads the chart address (ChartWebPathURL) from the main program's settings: the
            // test assembly's configuration gives it (tests/App.config).
            List<string> objFilters = new List<string>();
            using (CFrmStockTrend objForm = new CFrmStockTrend())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                        objFilters.Add(f_stRequest.l_nMsgCode + ":" + f_stRequest.l_nSegmentId + ":" + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply();
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objFilters.Count >= 1);
                Pump(300);

                FormFields.Get<TextBox>(objForm, "m_TPTextBoxNoOfRecords").Text = "2";
                int nAsked = objFilters.Count;
                FormFields.Get<ComboBox>(objForm, "m_TPStockTrendCombo").Text = "Open Gap Up";
                PumpUntil(() => objFilters.Count > nAsked && dgvGrid.Rows.Count == 2 && Cell(dgvGrid, 0, "sSymbol") == "TCS");

                // NSE (4), every group, index and sector, two records, the seventh trend with its gap ">=" 2 %.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_STOCK_TREND + ":4:|1000=ALL|1001=-1|1002=-1|1003=2|1111=7|1020=2|1177=2|1195=-1|", objFilters[objFilters.Count - 1]);
                Assert.Equal(new[] { "TCS", "INFY" }, new[] { Cell(dgvGrid, 0, "sSymbol"), Cell(dgvGrid, 1, "sSymbol") });
                Assert.Equal("3520.5", Cell(dgvGrid, 0, "LastTradedPrice"));
                Assert.True(dgvGrid.Columns[frmUIBase.TERMINAL_COLUMN_NOPEN_GAP].Visible);
                Assert.Equal("4.10", Cell(dgvGrid, 0, frmUIBase.TERMINAL_COLUMN_NOPEN_GAP));   // shown to two decimals

                // A gap range whose upper bound is below its lower one: the user is told, and nothing is asked.
                FormFields.Get<ComboBox>(objForm, "m_ComboBoxRange").SelectedItem = "Between";
                Pump(300);
                FormFields.Get<TextBox>(objForm, "m_TxtBoxFrom").Text = "10";
                FormFields.Get<TextBox>(objForm, "m_TxtBoxTo").Text = "5";
                nAsked = objFilters.Count;
                using (MessageBoxCatcher objCatcher = new MessageBoxCatcher())
                {
                    FormFields.Call(objForm, "m_TxtBoxFrom_KeyPress", null, new KeyPressEventArgs('\r'));
                    Pump(300);
                    Assert.Equal(new[] { "Maximum Range Value Can Not Be Less Than Minimum Range Value" }, objCatcher.Texts.ToArray());
                }
                Assert.Equal(nAsked, objFilters.Count);

                // The X of "LTP > Today's Low By X %": a third decimal typed right after the point is refused, and a
                // single zero is refused on Enter with nothing asked.
                TextBox txtX = FormFields.Get<TextBox>(objForm, "m_TPTextBoxX");
                txtX.Text = "1.23";
                txtX.SelectionStart = 2;
                KeyPressEventArgs objDigit = new KeyPressEventArgs('4');
                FormFields.Call(objForm, "m_TPTextBoxX_KeyPress", txtX, objDigit);
                Assert.True(objDigit.Handled);
                txtX.Text = "0";
                nAsked = objFilters.Count;
                using (MessageBoxCatcher objCatcher = new MessageBoxCatcher())
                {
                    FormFields.Call(objForm, "m_TPTextBoxX_KeyPress", txtX, new KeyPressEventArgs('\r'));
                    Pump(300);
                    Assert.Equal(new[] { "Minimum Open Range Value Cannot Be Zero" }, objCatcher.Texts.ToArray());
                }
                Assert.Equal(nAsked, objFilters.Count);
            }
        }
    }
}
