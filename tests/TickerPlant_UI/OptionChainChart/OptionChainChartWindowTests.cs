using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using Xunit;
using ZedGraph;

namespace Tests.SolveLia
{
    /// <summary>
    /// The option chain chart (opened by 046 from the option chain's chart event with the chain's keys and strikes):
    /// it asks the data web service for the volume, OI and % change in OI of each strike's call and put and draws them
    /// as two bar curves; picking another measure and Apply redraws from the same reply.
    /// </summary>
    public class OptionChainChartWindowTests
    {
        // Tables 0-5 as the service returns them: put and call volume, put and call OI, put and call % change in OI.
        // Strikes come as the chart shows them (commodity strikes in paise / 100).
        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            object[][] arrTables =
            {
                new object[] { "Strike Price Put", "put", new[] { "1500", "300" }, new[] { "1600", "2500" } },
                new object[] { "Strike Price Call", "call", new[] { "1500", "1200" }, new[] { "1600", "800" } },
                new object[] { "Strike Price Put", "put", new[] { "1500", "4000" } },
                new object[] { "Strike Price Call", "call", new[] { "1500", "9000" }, new[] { "1600", "6000" } },
                new object[] { "Strike Price Put", "%OIChge Put", new[] { "1500", "2.5" }, new[] { "1600", "-1.25" } },
                new object[] { "Strike Price Call", "%OIChge Call", new[] { "1500", "10" }, new[] { "1600", "4.75" } }
            };
            foreach (object[] arrTable in arrTables)
            {
                DataTable objTable = objReply.Tables.Add();
                objTable.Columns.Add((string)arrTable[0]);
                objTable.Columns.Add((string)arrTable[1]);
                for (int i = 2; i < arrTable.Length; i++)
                    objTable.Rows.Add((object[])arrTable[i]);
            }
            return objReply;
        }

        private static double[] Bars(ZedGraphControl f_objGraph, string f_strCurve)
        {
            CurveItem objCurve = f_objGraph.GraphPane.CurveList[f_strCurve];
            List<double> lstValues = new List<double>();
            for (int i = 0; i < objCurve.Points.Count; i++)
                lstValues.Add(objCurve.Points[i].Y);
            return lstValues.ToArray();
        }

        [Fact]
        public void DrawsEachStrikesCallAndPutVolumeThenItsOpenInterest()
        {
            List<string> objFilters = new List<string>();
            // The chain's strikes, calls then puts (the chart takes each once), of an MCX (commodity) option.
            ArrayList objStrikes = new ArrayList { 150000, 160000, 150000, 160000 };
            using (CFrmOptionChainChart objWindow = new CFrmOptionChainChart(new ArrayList { "k1", "k2" }, objStrikes, 1396051200, "OPTFUT", "GOLD", 2345, 2))
            {
                objWindow.GetWebServiceDataEvent += delegate (object f_objForm, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                        objFilters.Add(f_stRequest.l_nSegmentId + " " + f_stRequest.l_nInstrumentType + " " + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply();
                };
                objWindow.StartPosition = FormStartPosition.CenterScreen;
                objWindow.Show();
                ZedGraphControl objGraph = FormFields.Get<ZedGraphControl>(objWindow, "m_zedGraphControl");
                WindowDriver.Wait(() => objGraph.GraphPane.CurveList["call"] != null);

                Assert.StartsWith("2 2 |", objFilters[0]);
                Assert.Contains("=2345|", objFilters[0]);
                Assert.Contains("=OPTFUT|", objFilters[0]);
                Assert.Contains("=1396051200|", objFilters[0]);
                Assert.EndsWith("=150000~160000|", objFilters[0]);
                Assert.Equal(new[] { "1500", "1600" }, objGraph.GraphPane.XAxis.Scale.TextLabels);
                Assert.Equal(new[] { 1200.0, 800.0 }, Bars(objGraph, "call"));
                Assert.Equal(new[] { 300.0, 2500.0 }, Bars(objGraph, "put"));

                // Open interest: the 1600 put has none in the reply, so its bar stays at 0.
                FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxList").SelectedIndex = 1;
                WindowDriver.Click(objWindow, "m_btnApply");
                Assert.Equal(new[] { 9000.0, 6000.0 }, Bars(objGraph, "call"));
                Assert.Equal(new[] { 4000.0, 0.0 }, Bars(objGraph, "put"));
                Assert.Equal("OI", objGraph.GraphPane.YAxis.Title.Text);
                Assert.Single(objFilters);
            }
        }

        // A strike whose digits stand inside an earlier one's (50000 in 150000) is still asked for.
        [Fact]
        public void AsksForAStrikeWhoseDigitsStandInsideAnEarlierOne()
        {
            List<string> objFilters = new List<string>();
            using (CFrmOptionChainChart objWindow = new CFrmOptionChainChart(new ArrayList { "k1", "k2" }, new ArrayList { 150000, 50000 }, 1396051200, "OPTFUT", "GOLD", 2345, 2))
            {
                objWindow.GetWebServiceDataEvent += delegate (object f_objForm, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objFilters)
                        objFilters.Add(Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply();
                };
                objWindow.Show();
                WindowDriver.Wait(() => objFilters.Count > 0);
                Assert.EndsWith("=150000~50000|", objFilters[0]);
            }
        }
    }
}
