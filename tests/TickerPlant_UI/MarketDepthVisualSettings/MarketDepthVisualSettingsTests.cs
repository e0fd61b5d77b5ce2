using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // Market Depth's Visual Settings menu (CFrmMarketDepth.m_MenuItemVisualSettings_Click) opens this dialog on the
    // depth window: it shows the window's stored settings (fallbacks for those never set) and writes them back on OK.
    public class MarketDepthVisualSettingsTests
    {
        [Fact]
        public void ShowsTheStoredSettingsWithFallbacksAndWritesThemBackOnOk()
        {
            // The depth window itself can't be built here: its designer reads its icon from CFrmMarketDepth.resources,
            // which the build has no .resx for. The dialog only reads and writes its m_stMarketDepthVisualSetting, so it
            // gets a depth window whose constructor has not run.
            CFrmMarketDepth objDepth = (CFrmMarketDepth)FormatterServices.GetUninitializedObject(typeof(CFrmMarketDepth));
            GC.SuppressFinalize(objDepth);
            CFrmMarketDepth.tagMarketDepthVisualSetting stStored = new CFrmMarketDepth.tagMarketDepthVisualSetting();
            stStored.m_objSellForeColor = Color.Orange;
            stStored.m_strFontName = "Verdana";
            stStored.m_nFontSize = 10F;
            stStored.m_bCheckUpTickDownTick = true;
            stStored.m_objUpTick = Color.Lime;
            stStored.m_objDownTick = Color.Magenta;
            objDepth.m_stMarketDepthVisualSetting = stStored;

            using (CFrmMarketDepthVisualSettings objSettings = new CFrmMarketDepthVisualSettings(objDepth))
            {
                objSettings.Show();
                // No buy colour stored: blue is shown.
                Assert.Equal(Color.Blue, FormFields.Get<Button>(objSettings, "m_BtnBuyForeColor").BackColor);
                Assert.Equal(Color.Orange, FormFields.Get<Button>(objSettings, "m_BtnSellForeColor").BackColor);
                Assert.Equal("Verdana", FormFields.Get<Button>(objSettings, "m_BtnFont").Text);
                CheckBox objTicks = FormFields.Get<CheckBox>(objSettings, "m_ChkBoxUpTickDownTick");
                Assert.True(objTicks.Checked);
                Assert.Equal(Color.Lime, FormFields.Get<Button>(objSettings, "m_BtnUptick").BackColor);

                // The user turns tick colours off and presses OK.
                objTicks.Checked = false;
                FormFields.Call(objSettings, "m_BtnOK_Click", null, EventArgs.Empty);
            }
            CFrmMarketDepth.tagMarketDepthVisualSetting stBack = objDepth.m_stMarketDepthVisualSetting;
            Assert.Equal(Color.Blue, stBack.m_objBuyForeColor);
            Assert.Equal(Color.Orange, stBack.m_objSellForeColor);
            Assert.Equal("Verdana", stBack.m_strFontName);
            Assert.Equal(10F, stBack.m_nFontSize);
            Assert.False(stBack.m_bCheckUpTickDownTick);
            Assert.Equal(Color.Empty, stBack.m_objUpTick);
        }
    }
}
