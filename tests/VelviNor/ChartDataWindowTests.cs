using System;
using System.Linq;
using System.Windows.Forms;
using TickerPlant_Common;
using Tests.SolveLia;
using Xunit;

namespace Tests.VelviNor
{
    // Tools/Chart Data Window: the chart page hands the data under the cursor to its window (getData), which passes
    // it on through CChartAppletComm; 046 forwards it to the open data windows (UpdateData). The window shows each
    // line's heading and its "name  value" pairs.
    public class ChartDataWindowTests
    {
        [Fact]
        public void DataWindowShowsWhatTheChartHandsOn()
        {
            global::VelviNor.CFrmChartDataWindow objWindow = new global::VelviNor.CFrmChartDataWindow();
            global::VelviNor.CChartAppletComm.ChartDataReceivedEventHandler fnForward = e => objWindow.UpdateData(e);
            global::VelviNor.CChartAppletComm.GetInstance.DataReceived += fnForward;
            try
            {
                objWindow.Show();
                global::VelviNor.CChartAppletComm.GetInstance.WndDataReceived(new CDSChartDataWindow
                {
                    m_strData = "101#RELIANCE|FF0000~Open|000000|2450.10~Close|000000|2461.35#Volume|0000FF~Today|000000|125000"
                });
                RichTextBox objText = FormFields.Get<RichTextBox>(objWindow, "m_richTextBox");
                string[] arrLines = objText.Lines.Select(s => System.Text.RegularExpressions.Regex.Replace(s.Trim(), @"\s+", " ")).Where(s => s != "").ToArray();
                Assert.Equal(new[] { "RELIANCE", "Open 2450.10", "Close 2461.35", "Volume", "Today 125000" }, arrLines);

                // the same data again leaves the window as it is; new data replaces it
                global::VelviNor.CChartAppletComm.GetInstance.WndDataReceived(new CDSChartDataWindow { m_strData = "101#TCS|FF0000~Open|000000|3300.00" });
                arrLines = objText.Lines.Select(s => System.Text.RegularExpressions.Regex.Replace(s.Trim(), @"\s+", " ")).Where(s => s != "").ToArray();
                Assert.Equal(new[] { "TCS", "Open 3300.00" }, arrLines);
            }
            finally
            {
                global::VelviNor.CChartAppletComm.GetInstance.DataReceived -= fnForward;
                objWindow.Dispose();
            }
        }
    }
}
