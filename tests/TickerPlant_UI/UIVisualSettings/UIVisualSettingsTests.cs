/*
 * Shows the visual settings dialog over an owner window, presses OK and captures the settings it
 * hands back, once for an owner tagged as a tick window and once for one that is not. Grid colours
 * and fonts are expected back unchanged in both cases, while the up and down tick colours come
 * back only for the tick window and are empty otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // The Visual Settings dialog the report windows open: it shows the window's colours and fonts and hands them
    // back on OK; only the windows that colour ticks (Time & Sales, Get Quotes …) get tick colours back.
    public class UIVisualSettingsTests
    {
        /// <summary>
        /// Returns what the dialog raised on OK, or null if the event never fired; the owner's Tag
        /// is the only input that differs between the two calls.
        /// </summary>
        private static CVisualSettingStructure RoundTrip(string f_strOwnerTag, CVisualSettingStructure f_objSettings)
        {
            CVisualSettingStructure objBack = null;
            using (Form objOwner = new Form())
            using (CFrmUIVisualSettings objSettings = new CFrmUIVisualSettings())
            {
                objOwner.Tag = f_strOwnerTag;
                objOwner.Show();
                // As a window opens it: owner first, then its settings, then the handler.
                objSettings.Owner = objOwner;
                objSettings.SetVisualSettings(f_objSettings);
                // Attached before Show and OK, the handler keeps only the settings and ignores the
                // save flag.
                objSettings.IntializeNewVisualSettings += (objNew, bSave) => objBack = objNew;
                objSettings.Show();
                // Calls the OK button's click handler directly, with no sender, instead of
                // clicking through the UI.
                FormFields.Call(objSettings, "m_BtnOK_Click", null, EventArgs.Empty);
            }
            return objBack;
        }

        [Fact]
        public void SettingsComeBackOnOkWithTickColoursOnlyForTickWindows()
        {
            CVisualSettingStructure objSettings = new CVisualSettingStructure();
            objSettings.m_stColorEvenColor = Color.FromArgb(10, 20, 30);
            objSettings.m_stColorOddColor = Color.FromArgb(40, 50, 60);
            objSettings.m_stColorForeColor = Color.White;
            objSettings.m_stGridColor = Color.DarkGray;
            objSettings.m_stColorUpTick = Color.Lime;
            objSettings.m_stColorDownTick = Color.Red;
            objSettings.m_strFontName = "Tahoma";
            objSettings.m_nFontSize = 9F;
            objSettings.m_nFontStyle = FontStyle.Bold;
            objSettings.m_strLblFontName = "Tahoma";
            objSettings.m_nLblFontSize = 12F;

            CVisualSettingStructure objTicks = RoundTrip("Time & Sales", objSettings);
            Assert.Equal(Color.FromArgb(10, 20, 30), objTicks.m_stColorEvenColor);
            Assert.Equal(Color.FromArgb(40, 50, 60), objTicks.m_stColorOddColor);
            Assert.Equal(Color.DarkGray, objTicks.m_stGridColor);
            Assert.Equal("Tahoma", objTicks.m_strFontName);
            Assert.Equal(9F, objTicks.m_nFontSize);
            Assert.Equal(FontStyle.Bold, objTicks.m_nFontStyle);
            Assert.Equal(Color.Lime, objTicks.m_stColorUpTick);
            Assert.Equal(Color.Red, objTicks.m_stColorDownTick);

            CVisualSettingStructure objNews = RoundTrip("FlareNews", objSettings);
            Assert.Equal(Color.FromArgb(10, 20, 30), objNews.m_stColorEvenColor);
            // Color.Empty is the default Color value, so the Lime and Red set above are not
            // carried over for this owner.
            Assert.Equal(Color.Empty, objNews.m_stColorUpTick);
            Assert.Equal(Color.Empty, objNews.m_stColorDownTick);
        }
    }
}
