using System;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia.RateCalculators
{
    public class SmokeTests
    {
        [Fact]
        public void Opens()
        {
            using (CFrmPrimaryIssuances objForm = new CFrmPrimaryIssuances())
            {
                objForm.Show();
                Application.DoEvents();
            }
            using (CFrmFWDRateCalculator objForm = new CFrmFWDRateCalculator())
            {
                objForm.Show();
                Application.DoEvents();
            }
        }
    }
}
