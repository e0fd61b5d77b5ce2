using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using Tests.SolveLia;
using Xunit;

namespace Tests.NorviNor
{
    public class NewsBuzzDetailWindowTests
    {
        // A CMOTS story opened in the news detail window (046 opens it for a headline double-clicked in a news window):
        // its headline is shown at 12pt and its body at 9pt; Zoom In grows each by one point, the body to 10pt (it took
        // the headline's new size, 13pt).
        [Fact]
        public void ZoomInGrowsTheStoryBodyByOnePoint()
        {
            WindowDriver.SetVisualDefaults();
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes("NEWSUSER");
            stLogOn.UserPrivilegesResponseInfo.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];

            // The story is shown in the window's browser: the program runs with the browser engine's stand-in (README's
            // start command), which the browser takes when it is made; other tests' browsers are left without one.
            string strEngine = Environment.GetEnvironmentVariable("MONO_BROWSER_ENGINE");
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
            global::NorviNor.CFrmNewsBuzzDetail objWindow;
            try
            {
                objWindow = new global::NorviNor.CFrmNewsBuzzDetail(stLogOn, "CMOTS", "CM|20240105|000017", "Sensex ends higher");
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", strEngine);
            }
            objWindow.GetNewsserviceDataEvent += (object w, tagTerminalNewsRequest st, ref DataSet ds) =>
            {
                ds = new DataSet();
                DataTable objStory = ds.Tables.Add("News");
                foreach (string strColumn in new[] { "sIstTime", "sIstDate", "sHeadline", "xStory" })
                    objStory.Columns.Add(strColumn);
                objStory.Rows.Add("17:30", "05-Jan-2024", "Sensex ends higher", "Banks led the gains.");
            };
            objWindow.Show();
            try
            {
                WebBrowser objBrowser = FormFields.Get<WebBrowser>(objWindow, "m_WebBrowserNewsDetail");
                WindowDriver.Wait(() => objBrowser.DocumentText.Contains("Banks led the gains."));
                Assert.Contains("font-size: 12pt", objBrowser.DocumentText);
                Assert.Contains("font-size:9pt", objBrowser.DocumentText);

                FormFields.Get<Button>(objWindow, "m_btnZoomIn").PerformClick();
                Application.DoEvents();
                Assert.Contains("font-size:13pt", objBrowser.DocumentText);
                Assert.Contains("font-size:10pt", objBrowser.DocumentText);
            }
            finally
            {
                objWindow.Close();
            }
        }
    }
}
