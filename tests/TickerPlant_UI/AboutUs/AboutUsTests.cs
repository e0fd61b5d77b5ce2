using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // Help/About and the start screen the main program shows while it starts: both show the program's version.
    public class AboutUsTests
    {
        [Fact]
        public void AboutBoxAndStartScreenShowTheVersion()
        {
            using (CFrmAboutUs objAbout = new CFrmAboutUs())
            {
                objAbout.Show();
                Assert.Equal("Ticker MVT™ \r\nVersion   9.0.1.0\r\nPowered by LorvaDex\r\n", FormFields.Get<Label>(objAbout, "m_LabelVersion").Text);
                // The logo is drawn from the program's resources.
                Assert.NotNull(FormFields.Get<PictureBox>(objAbout, "m_PictureBoxLogo").Image);
            }
            using (CFrmStatScreen objStart = new CFrmStatScreen())
            {
                objStart.Show();
                Assert.Equal("Ticker MVT™  Version  9.0.1.0", objStart.Text);
            }
        }
    }
}
