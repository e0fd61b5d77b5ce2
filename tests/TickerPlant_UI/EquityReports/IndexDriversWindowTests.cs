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
    // The index drivers window (046: EQ > Index Drivers): the exchanges the user holds equity rights for, the indices
    // of the chosen exchange (the index masters 046 loads at start), and the stocks that drive the chosen index.
    public class IndexDriversWindowTests
    {
        private static DataSet Indices(params object[] f_arrNameCode)
        {
            DataSet objDataSet = new DataSet();
            DataTable objTable = objDataSet.Tables.Add("Index");
            objTable.Columns.Add("IndexName");
            objTable.Columns.Add("FTCode", typeof(int));
            for (int i = 0; i < f_arrNameCode.Length / 2; i++)
                objTable.Rows.Add(f_arrNameCode[2 * i], f_arrNameCode[2 * i + 1]);
            return objDataSet;
        }

        [Fact]
        public void AsksForTheChosenIndexsDriversAndShowsThem()
        {
            LogOnWith(4, 1, 3, 1);   // NSE equity, BSE equity
            CUIFunctions.SetNSEEQIndexMasterDataSet(Indices("NIFTY 50", 26, "NIFTY BANK", 23));
            CUIFunctions.SetBSEEQIndexMasterInfo(Indices("SENSEX", 1));
            List<string> objFilters = new List<string>();
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmIndexDrivers objForm = new CFrmIndexDrivers())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                    {
                        objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                        objRequests.Add(f_stRequest);
                    }
                    f_objDataSet = Reply(1765467100, new[] { "sSymbol", "nContribution" },
                        new[] { "RELIANCE", "12.50" }, new[] { "HDFCBANK", "0.00" });
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                ComboBox cboExchange = FormFields.Get<ComboBox>(objForm, "m_TPExchangeComboBox");
                PumpUntil(() => objFilters.Count >= 1 && dgvGrid.DataSource != null);

                // The exchanges the user may see, NSE first; its first index (by name) is asked for from the start.
                Assert.Equal(new[] { "NSE", "BSE" }, new[] { (string)cboExchange.Items[0], (string)cboExchange.Items[1] });
                Assert.Equal("|1001=26|1195=-1|", objFilters[0]);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_INDEX_DRIVERS, objRequests[0].l_nMsgCode);
                Assert.Equal(4, objRequests[0].l_nSegmentId);

                Assert.Equal("RELIANCE", Cell(dgvGrid, 0, "sSymbol"));
                Assert.Equal("12.50", Cell(dgvGrid, 0, "nContribution"));
                // A zero from the service is shown blank.
                Assert.Equal("", Cell(dgvGrid, 1, "nContribution"));

                // The refresh asks for what changed since the reply's newest time stamp; another index starts over.
                FormFields.Call(objForm, "FormAndProcessRequest");
                PumpUntil(() => objFilters.Count >= 2);
                Assert.Equal("|1001=26|1195=1765467100|", objFilters[1]);
                FormFields.Get<ComboBox>(objForm, "m_TPIndexComboBox").SelectedIndex = 1;
                PumpUntil(() => objFilters.Count >= 3);
                Assert.Equal("|1001=23|1195=-1|", objFilters[2]);
            }
        }

        [Fact]
        public void AsksForNothingWhenTheUserHoldsNoEquityRights()
        {
            LogOnWith(2, 2);         // MCX futures only
            int nRequests = 0;
            using (CFrmIndexDrivers objForm = new CFrmIndexDrivers())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    nRequests++;
                };
                objForm.Show();
                Pump(500);
                Assert.Equal(0, FormFields.Get<ComboBox>(objForm, "m_TPExchangeComboBox").Items.Count);
                Assert.Equal(0, nRequests);
            }
        }
    }
}
