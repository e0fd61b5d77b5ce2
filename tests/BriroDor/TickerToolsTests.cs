using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tests.SolveLia;
using TickerPlant_Common;
using TickerPlant_UI;
using Xunit;

namespace Tests.BriroDor
{
    // The Tools menu's ticker windows as a user opens them, in the main window logged on with FULL's
    // privileges (ReportWindowFaultTests.LogOn), with the start folder and the data sets run.sh serves.
    public class TickerToolsTests
    {
        // Tools > Ticker Forex shows the start folder's FOREX ticker page.
        [Fact]
        public void TickerForexShowsItsPage()
        {
            using (new MessageBoxCatcher())
            using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
            {
                FormFields.Get<ToolStripMenuItem>(objTerminal.App, "tickerForexToolStripMenuItem").PerformClick();
                using (FrmTickerFOREX objWindow = Application.OpenForms.OfType<FrmTickerFOREX>().Single())
                {
                    WebBrowser objBrowser = FormFields.Get<WebBrowser>(objWindow, "m_WebBrowserTickerFOREX");
                    Assert.Equal(Path.GetFullPath(Path.Combine(CCommonConstants.TERMINAL_APP_STARTUP_PATH, "TickerForex.html")), objBrowser.Url?.LocalPath);
                }
            }
        }

        // Tools > Ticker Audio asks for the new clips of the categories FULL may hear (segment 19, instruments 35 to 40),
        // then for the clip listed, which it writes to the AudioFiles folder and plays (STREAMING).
        [Fact]
        public void TickerAudioFetchesAndPlaysTheListedClip()
        {
            string strClip = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\AudioFiles\\MarketOpen.wav";
            File.Delete(strClip);
            try
            {
                using (new MessageBoxCatcher())
                using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
                {
                    // STREAMING shows for the clip's length (here a second), until the refresh timer's next poll: it is
                    // watched for from the click on, as a busy machine's pump can pass that second in one go
                    Form[] arrBefore = objTerminal.App.MdiChildren;
                    FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemAudio").PerformClick();
                    Label objStreaming = FormFields.Get<Label>(objTerminal.App.MdiChildren.Except(arrBefore).Single(), "lbl_DisplayLabelStream");
                    bool bStreamed = false;
                    objStreaming.VisibleChanged += (s, e) => bStreamed |= objStreaming.Visible && File.Exists(strClip);
                    ReportWindowFaultTests.PumpUntil(() => bStreamed);
                    Assert.True(bStreamed, "not streaming");
                    Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(strClip), 0, 4));
                }
            }
            finally
            {
                File.Delete(strClip);
            }
        }
    }
}
