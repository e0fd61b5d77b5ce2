using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // A chart's custom timings (CFrmCustomIndexChart opens it on its "start|end|days" string, times in seconds since
    // midnight, days 1 = Sunday … 7 = Saturday): it shows them as hh:mm and day names and hands back the edited string.
    public class ChartCustomTimeSettingsTests
    {
        [Fact]
        public void ShowsTheTimingsRefusesAnEndBeforeTheStartAndHandsBackTheEditedString()
        {
            List<string> arrApplied = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (FrmChartCustomTimeSettings objSettings = new FrmChartCustomTimeSettings("33300|55800|1~7", false))
            {
                objSettings.m_evtSetChartTimeSettings += (strTimings, bDefaults) => arrApplied.Add(strTimings + " " + bDefaults);
                objSettings.Show();
                TextBox objStart = FormFields.Get<TextBox>(objSettings, "m_TxtBoxChartStartTime");
                TextBox objEnd = FormFields.Get<TextBox>(objSettings, "m_TxtBoxChartEndTime");
                Assert.Equal("09:15", objStart.Text);
                Assert.Equal("15:30", objEnd.Text);
                Assert.Equal("( Sun,Sat )", FormFields.Get<Label>(objSettings, "m_LabelDaysSelectedText").Text);

                // An end before the start: the user is told, nothing is handed on.
                objEnd.Text = "09:00";
                FormFields.Call(objSettings, "m_BtnOK_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Start Time must be less than End Time." }, objBoxes.Texts);
                Assert.Empty(arrApplied);

                // A pasted end with a letter: the user is told the format, nothing is handed on.
                objEnd.Text = "1a:00";
                FormFields.Call(objSettings, "m_BtnOK_Click", null, EventArgs.Empty);
                Assert.Equal("Time should be in hh:mm format.", objBoxes.Texts[1]);
                Assert.Empty(arrApplied);

                // Ends at 16:00 and Monday ignored too.
                objEnd.Text = "16:00";
                global::FennoRel.CTickerPlantCheckComboBoxMVT objDays = FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(objSettings, "m_CkhListBoxDaysToIgnor");
                objDays.SetItemChecked(1, true);
                FormFields.Call(objSettings, "m_BtnOK_Click", null, EventArgs.Empty);
            }
            Assert.Equal(new[] { "33300|57600|1~2~7 False" }, arrApplied);
        }
    }
}
