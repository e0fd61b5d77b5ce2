using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_Common;
using Tests.SolveLia;
using Xunit;

namespace Tests.VelviNor
{
    // Markets/Charts: the performance chart and the chart selection, opened as 046 opens them. What each computes
    // up to the call that hands it to the chart page (m_objWebBrowserChart.Document, which stays null under Mono:
    // the page and its applet are the host) is read there; the call itself throws NullReferenceException.
    public class ChartWindowTests
    {
        public ChartWindowTests()
        {
            // 046 reads it from the user's settings: the chart's page is loaded when the window is shown, not built
            // (else the constructor reads the page's document at once).
            CCommonFunctions.IsDefaultChartLoadConfig = 1;
        }

        // Perf. Chart: a scrip from the market watch, with the data type chosen in the data chooser, becomes the
        // chart's formula (its title with the type) and its scrip; the exchange name in the title gives the symbol.
        [Fact]
        public void PerformanceChartTakesTheScripWithTheChosenDataType()
        {
            global::VelviNor.CFrmPerformanceChart objWindow = new global::VelviNor.CFrmPerformanceChart(ChartTestData.LogOn(), null, "", 0, "", 0, "", "CompactChart", 0, 0, "", ChartTestData.NoProxy(), false);
            try
            {
                objWindow.Exchange = "NSE";
                using (DialogAnswerer objAnswers = new DialogAnswerer(DialogAnswerer.Choose("BID"), DialogAnswerer.Choose("ASK")))
                {
                    Assert.Throws<NullReferenceException>(() => objWindow.OpenChartFromQuickWatch("4|1|2885", "4|1|2885|2", "NSE RELIANCE-EQ", 4));
                    Assert.Equal("NSE RELIANCEEQ BID", objWindow.m_strFormula);
                    Assert.Equal("RELIANCE-EQ", objWindow.Symbol);
                    Assert.Equal(3, global::VelviNor.CFrmPerformanceChart.m_nTypeOfData);

                    // a contract (five-argument form): the scrip is kept with its data type before the page is told
                    Assert.Throws<NullReferenceException>(() => objWindow.OpenChartFromQuickWatch("3|1|500325", "3|1|500325|2", "BSE RELIANCE", 3, 1));
                    Hashtable objScrips = FormFields.Get<Hashtable>(objWindow, "m_objScripDetailsHashTable");
                    global::VelviNor.CScripDetails objScrip = (global::VelviNor.CScripDetails)objScrips["BSE RELIANCE ASK"];
                    Assert.Equal(new object[] { "3|1|500325|2", "3|1|500325", 4, 1 }, new object[] { objScrip.m_strChartKey, objScrip.m_strKey, objScrip.m_nTypeOfData, objScrip.m_nContractType });
                    Assert.Single(objScrips);
                    Assert.Equal(new[] { "CFrmDataChoser", "CFrmDataChoser" }, objAnswers.Seen.ToArray());
                }
            }
            finally
            {
                objWindow.Dispose();
            }
        }

        // Chart selection: a new scrip for an open chart first hands back the chart's old scrip, so that the main
        // program drops its broadcast (BcastDeleteRequestevent; the chart key's field 2 is its segment, NSE here), then
        // asks the page for its chart type.
        [Fact]
        public void SelectChartHandsBackItsScripBeforeTakingANewOne()
        {
            global::VelviNor.CFrmSelectChart objWindow = new global::VelviNor.CFrmSelectChart(ChartTestData.LogOn(), "S1", "4|1|2885", 0, "1|1|4|2885", 4, "NSE RELIANCE-EQ", "NormalChart", 1000, 800, "", ChartTestData.NoProxy(), 0, false, true, "");
            List<string> lstDropped = new List<string>();
            objWindow.BcastDeleteRequestevent += (keys, type) => lstDropped.AddRange(keys);
            try
            {
                Assert.Throws<NullReferenceException>(() => objWindow.OpenChartFromQuickWatch("4|1|1594", "1|1|4|1594", "NSE INFY-EQ", 4));
                Assert.Equal(new[] { "4|1|2885" }, lstDropped.ToArray());
            }
            finally
            {
                objWindow.Dispose();
            }
        }

        // Markets/Charts/Custom Chart: the scrips of a custom index (title -> key, the key's first field the kind
        // of instrument, the title's last word the data type) become the chart's scrips, each with the chart key
        // built from its key, and the formula over their titles is what the chart draws; the page gets the formula
        // and the number of scrips (setCustomFormulaExpression).
        [Fact]
        public void CustomChartBuildsItsScripsAndFormula()
        {
            global::VelviNor.CFrmCustomIndexChart objWindow = new global::VelviNor.CFrmCustomIndexChart(ChartTestData.LogOn(), null, "", 0, "", 0, "", "CompactChart", 0, 0, "", ChartTestData.NoProxy(), false, true, "", 0);
            try
            {
                Hashtable objScrips = new Hashtable { { "NSE RELIANCE LTP", "1|4|2885|1" }, { "NSE TCS BID", "1|4|11536|1" } };
                Assert.Throws<NullReferenceException>(() => objWindow.CalculateScriptData(objScrips, "NSE_RELIANCE LTP/NSE TCS BID", new Hashtable(), new Hashtable()));
                Hashtable objDetails = FormFields.Get<Hashtable>(objWindow, "m_objScripDetailsHashTable");
                global::VelviNor.CScripDetails objReliance = (global::VelviNor.CScripDetails)objDetails["NSE RELIANCE LTP"];
                global::VelviNor.CScripDetails objTcs = (global::VelviNor.CScripDetails)objDetails["NSE TCS BID"];
                Assert.Equal(new object[] { "1|4|0|2885|1", 1 }, new object[] { objReliance.m_strChartKey, objReliance.m_nTypeOfData });
                Assert.Equal(new object[] { "1|4|0|11536|1", 3 }, new object[] { objTcs.m_strChartKey, objTcs.m_nTypeOfData });
                Assert.Equal("NSE.RELIANCE LTP/NSE TCS BID", objWindow.m_strFormula);
                Assert.Equal(2, objWindow.m_nCount);
            }
            finally
            {
                objWindow.Dispose();
            }
        }
    }
}
