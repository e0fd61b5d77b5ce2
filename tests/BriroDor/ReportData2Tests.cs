using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TickerPlant_UI;
using Tests.SolveLia;
using Xunit;

namespace Tests.BriroDor
{
    // The report windows that offer the exchanges the user may see (CUIFunctions.IsExchangePrivilegeAllowed, fed by the
    // log-on's segment privileges) after a real log-on: the terminal and the feed's stand-in of FeedTests (its Terminal:
    // the feed server started on a free port, the main window started as Main starts it, File -> Login).
    public class ReportData2Tests
    {
        [Fact]
        public void CommodityTopGainersOffersTheExchangeOfTheLogOnsSegmentsAndAsksForIt()
        {
            Type objTerminalType = typeof(FeedTests).GetNestedType("Terminal", BindingFlags.NonPublic);
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (IDisposable objTerminal = (IDisposable)Activator.CreateInstance(objTerminalType, true))
            {
                // FeedTests' user demo holds NSE equity (4:1) and MCX futures (2:1)
                objTerminalType.GetMethod("LogOn").Invoke(objTerminal, new object[] { "demo", "demo123" });
                global::BriroDor.CMDITerminalApp objApp = (global::BriroDor.CMDITerminalApp)objTerminalType.GetField("App").GetValue(objTerminal);
                Stopwatch objWatch = Stopwatch.StartNew();
                while (!FormFields.Get<ToolStripMenuItem>(objApp, "m_MenuItemCommodities").Enabled)
                {
                    Assert.True(objWatch.ElapsedMilliseconds < 60000, "timed out");
                    Application.DoEvents();
                    Thread.Sleep(20);
                }

                int nAskedSegment = -1;
                objApp.MdiChildren.ToList().ForEach(f => f.Close());
                FormFields.Get<ToolStripMenuItem>(objApp, "m_MenuItemCommodityTopGainers").PerformClick();
                CFrmCommodityTopGainers objWindow = objApp.MdiChildren.OfType<CFrmCommodityTopGainers>().Single();
                objWindow.GetWebServiceDataEvent += (object w, TickerPlant_UI.tagInfoFeedRequestStructure st, ref System.Data.DataSet ds) => nAskedSegment = st.l_nSegmentId;
                FormFields.Call(objWindow, "FormAndProcessRequest");
                objWatch.Restart();
                while (nAskedSegment == -1 && objWatch.ElapsedMilliseconds < 10000)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }

                Assert.Equal("MCX", FormFields.Get<ComboBox>(objWindow, "m_TPComboBoxExchange").Text);
                Assert.Equal(2, nAskedSegment);
            }
        }
    }
}
