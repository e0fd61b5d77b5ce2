using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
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

        // Live prices (046's Process*TouchlineScrip and m_objMasterDelegateToPumpData hand every open chart the
        // touchlines through ProcessMessage): a touchline of the chart's scrip becomes the point handed to the page's
        // UpdateChartdata (m_objArg: key, date, time, LTP, open, high, low, close, volume, OI, ATP), read there;
        // another scrip's is left.
        [Fact]
        public void SelectChartMakesThePointOfEachTouchlineOfItsScrip()
        {
            string strKey = "";
            global::TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(4, 1, 2885, Encoding.ASCII.GetBytes("EQ"), (byte)'N', ref strKey);
            global::VelviNor.CFrmSelectChart objWindow = new global::VelviNor.CFrmSelectChart(ChartTestData.LogOn(), "S1", strKey, 0, "", 4, "NSE RELIANCE-EQ", "NormalChart", 1000, 800, "", ChartTestData.NoProxy(), 0, false, true, "");
            try
            {
                // Not shown: its Load reads the page's Document (InitializeChartComponent), the host.
                object[] arrPoint = FormFields.Get<object[]>(objWindow, "m_objArg");
                Assert.Equal(0, objWindow.ProcessMessage(Touchline(2885, "RELIANCE", 251050, 1000, new DateTime(2026, 12, 11, 10, 15, 30)), 0));
                Assert.Equal(new object[] { "4|1|0|2885||RELIANCE|0|0||N", "20261211", "101530", "2510.50", "2480.00", "2520.00", "2470.00", "2500.00", "1000", "0", "2505.25" }, Point(arrPoint));

                Assert.Equal(0, objWindow.ProcessMessage(Touchline(2885, "RELIANCE", 251500, 1500, new DateTime(2026, 12, 11, 10, 16, 5)), 0));
                Assert.Equal(0, objWindow.ProcessMessage(Touchline(1594, "INFY", 150000, 700, new DateTime(2026, 12, 11, 10, 16, 9)), 0));
                Assert.Equal(new object[] { "4|1|0|2885||RELIANCE|0|0||N", "20261211", "101605", "2515.00", "2480.00", "2520.00", "2470.00", "2500.00", "1500", "0", "2505.25" }, Point(arrPoint));
            }
            finally
            {
                objWindow.Dispose();
            }
        }

        private static object[] Point(object[] f_arrArg)
        {
            object[] arrPoint = new object[11];
            Array.Copy(f_arrArg, arrPoint, 11);
            return arrPoint;
        }

        // An NSE equity touchline (EQ, normal market) at a time of the feed (seconds from 1980); prices in paise.
        private static global::TickerPlant_NSE.CTickerPlantNSEEQTouchline Touchline(int f_nFTCode, string f_strSymbol, int f_nLtp, int f_nVolume, DateTime f_dtTime)
        {
            global::TickerPlant_NSE.CTickerPlantNSEEQTouchline objTouchline = new global::TickerPlant_NSE.CTickerPlantNSEEQTouchline();
            objTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            objTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = (int)(f_dtTime - new DateTime(1980, 1, 1)).TotalSeconds;
            objTouchline.m_nFTCode = f_nFTCode;
            Encoding.ASCII.GetBytes(f_strSymbol).CopyTo(objTouchline.m_btSymbol, 0);
            Encoding.ASCII.GetBytes("EQ").CopyTo(objTouchline.m_btSeries, 0);
            objTouchline.m_btMarketType = (byte)'N';
            objTouchline.m_objTickerPlantNSEEQOHLC.m_nOpeningPrice = 248000;
            objTouchline.m_objTickerPlantNSEEQOHLC.m_nHighPrice = 252000;
            objTouchline.m_objTickerPlantNSEEQOHLC.m_nLowPrice = 247000;
            objTouchline.m_objTickerPlantNSEEQOHLC.m_nClosingPrice = f_nLtp;
            objTouchline.m_nPreviousClosePrice = 250000;
            objTouchline.m_nTotalTradedQty = f_nVolume;
            objTouchline.m_nAverageTradedPrice = 250525;
            return objTouchline;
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

        // Custom Chart's Float button: ticked, the chart leaves the main window and says so (m_eventFloatWindow);
        // unticked, it docks again and says so to whoever listens (m_eventUnFloatWindow): here no one does.
        [Fact]
        public void CustomChartDocksAgainWhenNoOneListensForTheDock()
        {
            global::VelviNor.CFrmCustomIndexChart objWindow = new global::VelviNor.CFrmCustomIndexChart(ChartTestData.LogOn(), null, "", 0, "", 0, "", "CompactChart", 0, 0, "", ChartTestData.NoProxy(), false, true, "", 0);
            int nFloated = 0;
            objWindow.m_eventFloatWindow += objFloated => nFloated++;
            try
            {
                ToolStripButton objFloat = FormFields.Get<ToolStripButton>(objWindow, "m_ToolStripButtonFloat");
                Assert.Throws<NullReferenceException>(() => objFloat.Checked = true);
                Assert.Equal(1, nFloated);
                Assert.Throws<NullReferenceException>(() => objFloat.Checked = false);
                Assert.Equal("Float", objFloat.ToolTipText);
            }
            finally
            {
                objWindow.Dispose();
            }
        }

        // Perf. Chart drawing one scrip's LTP and close (chart types 1 and 2): a touchline gives each its point, at the
        // tick's time less the feed's time zone offset (here 5:30); the last point made is read (m_objArg: key, date, time).
        [Fact]
        public void PerformanceChartTakesTheTimeZoneOffsetOffOnceForEachOfAScripsCharts()
        {
            // The page (m_HdnSearchKey, Chart) is given to the chart's browser with the browser engine's stand-in.
            string strEngine = Environment.GetEnvironmentVariable("MONO_BROWSER_ENGINE");
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
            global::VelviNor.CFrmPerformanceChart objWindow;
            try
            {
                objWindow = new global::VelviNor.CFrmPerformanceChart(ChartTestData.LogOn(), null, "", 0, "", 0, "", "CompactChart", 0, 0, "", ChartTestData.NoProxy(), false);
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", strEngine);
            }
            int nOffset = CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
            try
            {
                WebBrowser objBrowser = FormFields.Get<WebBrowser>(objWindow, "m_objWebBrowserChart");
                objBrowser.DocumentText = "<input id=\"m_HdnSearchKey\" value=\"\"><div id=\"Chart\"></div>";
                WindowDriver.Wait(() => objBrowser.Document != null && objBrowser.Document.GetElementById("Chart") != null);
                CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET = 19800;
                global::TickerPlant_NSE.CTickerPlantNSEEQTouchline objTouchline = Touchline(2885, "RELIANCE", 251050, 1000, new DateTime(2026, 12, 11, 15, 45, 30));
                objWindow.m_objChartHashTable["C1"] = global::TickerPlant_UI.CFrmTimeSales.GetKeyInfoForWindowMessages(objTouchline);
                objWindow.m_objChartTypeHashTable["C1"] = new ArrayList { "NSE RELIANCE<1", "NSE RELIANCE<2" };
                Assert.Equal(0, objWindow.ProcessMessage(objTouchline, 0));
                object[] arrPoint = FormFields.Get<object[]>(objWindow, "m_objArg");
                Assert.Equal(new object[] { "20261211", "101530" }, new[] { arrPoint[1], arrPoint[2] });
            }
            finally
            {
                CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET = nOffset;
                objWindow.Dispose();
            }
        }
    }
}
