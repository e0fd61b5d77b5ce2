using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.DashBoardConfig
{
    // The dashboard's indicator settings (FrmDashBoard opens it on a double-click of an indicator's cell): captioned
    // with the indicator, it fills its boxes from the settings it is handed and enables those the indicator takes;
    // Apply hands the dashboard the periods typed and the indicator's new name, and closes. A zero or blank period is
    // refused with a warning, and the dialog stays open.
    public class DashBoardConfigWindowTests
    {
        [Fact]
        public void HandsBackTheTypedPeriodsUnderTheIndicatorsNewNameAndRefusesAZeroPeriod()
        {
            List<FrmDashBoardConfig.DashBoardIndicators> objApplied = new List<FrmDashBoardConfig.DashBoardIndicators>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (FrmDashBoardConfig objForm = new FrmDashBoardConfig())
            {
                // As FrmDashBoard.m_dgvGridView_CellDoubleClick does: the caption, the stored settings, the event.
                objForm.Text = "MACD 12-26-9";
                objForm.MovAvg1 = 12;
                objForm.MovAvg2 = 26;
                objForm.MovAvg3 = 9;
                objForm.FillStructureEvent += f_stIndicators => objApplied.Add(f_stIndicators);
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Show();
                Application.DoEvents();

                TextBox txtShort = FormFields.Get<TextBox>(objForm, "m_TPTextBoxMovAvg1");
                TextBox txtLong = FormFields.Get<TextBox>(objForm, "m_TPTextBoxMovAvg2");
                TextBox txtSignal = FormFields.Get<TextBox>(objForm, "m_TPTextBoxMovAvg3");
                TextBox txtFourth = FormFields.Get<TextBox>(objForm, "m_TPTextBoxMovAvg4");
                Assert.Equal(new[] { "12", "26", "9" }, new[] { txtShort.Text, txtLong.Text, txtSignal.Text });
                Assert.Equal(new[] { true, true, true, false }, new[] { txtShort.Enabled, txtLong.Enabled, txtSignal.Enabled, txtFourth.Enabled });
                Assert.Equal("Signal Period", FormFields.Get<Label>(objForm, "m_lblParameter3").Text);

                // A zero signal period: refused, nothing handed back.
                txtShort.Text = "8";
                txtLong.Text = "21";
                txtSignal.Text = "0";
                objForm.m_TPBtnApply_Click(null, System.EventArgs.Empty);
                Assert.Empty(objApplied);
                Assert.Equal(new[] { "Indicator(s) value should not be zero or blank" }, objBoxes.Texts);

                txtSignal.Text = "5";
                objForm.m_TPBtnApply_Click(null, System.EventArgs.Empty);
                Assert.Single(objApplied);
                Assert.Equal(new[] { 8, 21, 5 }, new[] { objApplied[0].l_movAvg1, objApplied[0].l_movAvg2, objApplied[0].l_movAvg3 });
                Assert.Equal("MACD 8-21-5", objApplied[0].l_indicatorName);
                Assert.Single(objBoxes.Texts);
            }
        }
    }
}
