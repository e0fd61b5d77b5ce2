using System.Windows.Forms;
using TickerPlant_UI;
using TorveZo;
using Xunit;

namespace Tests.SolveLia.MutualFunds
{
    // The scheme details window (046 opens it from the NAV report's scheme link, with the scheme's page address and
    // the session id): without a session it loads no page and tells the user there is no data. (With a session it
    // shows the page in a WebBrowser, which Mono cannot host here: not tested.)
    public class SchemeDetailsWindowTests
    {
        [Fact]
        public void WithoutASessionShowsNoPageButTheNoDataMessage()
        {
            using (CFrmMutualFundSchemeDetails objForm = new CFrmMutualFundSchemeDetails("/MF/SchemeDetails.aspx?code=101", ""))
            {
                objForm.Show();
                Application.DoEvents();

                Label lblMessage = FormFields.Get<Label>(objForm, "m_LabelMessage");
                Assert.True(lblMessage.Visible);
                Assert.Equal("Data not Found.", lblMessage.Text);
                Assert.Null(FormFields.Get<WebBrowser>(objForm, "m_objWebBrowserSchemeDetails"));
            }
        }
    }
}
