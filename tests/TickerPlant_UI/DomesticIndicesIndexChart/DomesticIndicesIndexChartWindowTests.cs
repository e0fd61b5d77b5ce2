using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.Indices
{
    // The domestic indices chart window: sized from the main program's MDI area (45 % by 20 %), it shows the web
    // chart page for the session 046 gives it. Without a session it shows "Data not Found." and opens no page.
    // (The page itself needs a browser engine that Mono here has not: only the window's own check is run.)
    public class DomesticIndicesIndexChartWindowTests
    {
        [Fact]
        public void WithoutASessionItTellsThatThereIsNoData()
        {
            Size objOldMdi = CUIFunctions.MDISize;
            CUIFunctions.MDISize = new Size(1000, 800);
            bool bMenuTold = false;
            try
            {
                using (CFrmDomesticIndicesIndexChart objForm = new CFrmDomesticIndicesIndexChart(""))
                {
                    objForm.m_eventProcessMenutItemWindow += delegate (bool f_bActive) { bMenuTold = f_bActive; };
                    Assert.Equal(new Size(450, 160), objForm.Size);
                    objForm.Show();
                    Pump(200);
                    Assert.Equal(CUIConstants.TICKERPLANT_DATA_NOT_FOUND_MESSAGE, FormFields.Get<Label>(objForm, "m_LabelMessage").Text);
                    Assert.Null(FormFields.Get<WebBrowser>(objForm, "m_objwebIndexChart"));
                    Assert.True(bMenuTold);
                }
            }
            finally
            {
                CUIFunctions.MDISize = objOldMdi;
            }
        }
    }
}
