using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.Indices
{
    // The world indices window (046: Markets > Indices > World): it asks the data web service for the indices of
    // the region chosen in its combo ("|1044=<region>|1003=-1|1195=<last time stamp>|1005=0|") and shows them,
    // each row keyed "19|4|<region>|<NFT code>|<symbol>" for its chart.
    public class WorldIndicesWindowTests
    {
        private static DataSet Reply(long f_nMaxTimeStamp, params object[][] f_arrRows)
        {
            DataSet objDataSet = new DataSet();
            DataTable objRows = objDataSet.Tables.Add("Indices");
            objRows.Columns.Add("IndexName");
            objRows.Columns.Add("INDEX_VALUE");
            objRows.Columns.Add("nFTCode");
            objRows.Columns.Add("RegionCode");
            objRows.Columns.Add("SINDEX_SYMBOL");
            foreach (object[] arrRow in f_arrRows)
                objRows.Rows.Add(arrRow);
            DataTable objStamps = objDataSet.Tables.Add("Stamps");
            objStamps.Columns.Add("MaxTimeStamp");
            objStamps.Rows.Add(f_nMaxTimeStamp.ToString());
            return objDataSet;
        }

        private static void PumpUntil(Func<bool> f_objDone, [System.Runtime.CompilerServices.CallerArgumentExpression("f_objDone")] string f_strAwaited = "")
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(10);
            while (!f_objDone() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Xunit.Assert.True(f_objDone(), "Waited 10 s for what did not come: " + f_strAwaited);
        }

        [Fact]
        public void ShowsTheRegionsIndicesKeyedForTheChartAndAsksNextForWhatChanged()
        {
            List<string> objFilters = new List<string>();
            List<short> objCodes = new List<short>();
            using (CFrmWorldIndices objForm = new CFrmWorldIndices())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                    {
                        objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                        objCodes.Add(f_stRequest.l_nMsgCode);
                    }
                    f_objDataSet = Reply(1765467000,
                        new object[] { "DOW   JONES", "48210.5", "17", "1", "DJI" },
                        new object[] { "NASDAQ", "0", "18", "1", "IXIC" });
                };
                objForm.Show();

                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => dgvGrid.Rows.Count == 2);

                Assert.Equal(2, dgvGrid.Rows.Count);
                DataTable objShown = (DataTable)dgvGrid.DataSource;
                // The name's runs of blanks are folded, a zero value is shown blank, and each row has its chart key.
                Assert.Equal("DOW JONES ", Convert.ToString(objShown.Rows[0]["IndexName"]));
                Assert.Equal("48210.5", Convert.ToString(objShown.Rows[0]["INDEX_VALUE"]));
                Assert.Equal(DBNull.Value, objShown.Rows[1]["INDEX_VALUE"]);
                Assert.Equal("19|4|1|17|DJI", Convert.ToString(objShown.Rows[0]["Key"]));
                Assert.Equal("19|4|1|18|IXIC", Convert.ToString(objShown.Rows[1]["Key"]));
                // The first request is for the U S region (the combo's first item), everything since -1.
                Assert.Equal("|1044=1|1003=-1|1195=-1|1005=0|", objFilters[0]);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_INDICES_WORLDINDICES_INFO, objCodes[0]);

                // The next request (the refresh) asks only for what changed after the reply's newest time stamp.
                int nAsked = objFilters.Count;
                FormFields.Call(objForm, "FormAndProcessRequest");
                PumpUntil(() => objFilters.Count > nAsked);
                Assert.Equal("|1044=1|1003=-1|1195=1765467000|1005=0|", objFilters[objFilters.Count - 1]);

                // Choosing Europe starts again from a full snapshot of that region.
                ComboBox cmbRegion = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxWorldIndices");
                nAsked = objFilters.Count;
                cmbRegion.SelectedIndex = 1;
                PumpUntil(() => objFilters.Count > nAsked);
                Assert.Equal("|1044=2|1003=-1|1195=-1|1005=0|", objFilters[objFilters.Count - 1]);
            }
        }
    }
}
