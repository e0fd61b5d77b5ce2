using System;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    /// <summary>
    /// The fair value calculator (Tools/Calculators/Fair Value): the user types the present value, the interest rate and
    /// the dividend yield, picks the trade and settlement dates in the calendar, and Calculate shows
    /// present value x e^((rate - yield) x days / 365).
    /// </summary>
    public class FairValueCalculatorTests
    {
        [Fact]
        public void CalculatesTheFairValueOfTheTypedValuesOverTheDaysBetweenThePickedDates()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CalendarPicker objPicker = new CalendarPicker())
            using (CFrmFairValueCalculator objWindow = new CFrmFairValueCalculator())
            {
                objWindow.StartPosition = FormStartPosition.CenterScreen;
                objWindow.Show();

                // no present value: refused
                WindowDriver.Click(objWindow, "m_BtnCalculate");
                Assert.Equal(new[] { "Please enter valid Present Value" }, objBoxes.Texts);

                objPicker.Dates.Enqueue(new DateTime(2024, 1, 15));
                WindowDriver.Click(objWindow, "m_TPBtnTradeDate");
                objPicker.Dates.Enqueue(new DateTime(2024, 7, 15));
                WindowDriver.Click(objWindow, "m_TPBtnSettlementDate");
                Assert.Equal("182.0000", FormFields.Get<TextBox>(objWindow, "m_TxtBoxDays").Text);

                TextBox txtFairValue = FormFields.Get<TextBox>(objWindow, "m_TxtBoxFairValueValue");
                // 1000 x e^((0.10 - 0.02) x 182 / 365) = 1040.6967; 2500.5 x e^(0.065 x 182 / 365) = 2582.8713
                foreach (string[] arrCase in new[] { new[] { "1000", "10", "2", "1040.6967" }, new[] { "2500.5", "6.5", "0", "2582.8713" } })
                {
                    FormFields.Get<TextBox>(objWindow, "m_TxtBoxPresentValue").Text = arrCase[0];
                    FormFields.Get<TextBox>(objWindow, "m_TxtBoxInterestRatePercent").Text = arrCase[1];
                    FormFields.Get<TextBox>(objWindow, "m_TxtboxDividendYieldPercent").Text = arrCase[2];
                    WindowDriver.Click(objWindow, "m_BtnCalculate");
                    Assert.Equal(arrCase[3], txtFairValue.Text);
                }
                Assert.Single(objBoxes.Texts);
            }
        }
    }
}
