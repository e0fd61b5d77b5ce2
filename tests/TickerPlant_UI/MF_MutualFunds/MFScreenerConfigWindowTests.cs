using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using TickerPlant_UI;
using TorveZo;
using Xunit;

namespace Tests.SolveLia.MutualFunds
{
    // The screener's filter window (CFrmMutualFundScreener's Filters button opens it with the ranges it holds): OK
    // hands the ranges typed back through its apply event, unless a range runs backwards or has more than four
    // decimals, which it tells the user and keeps the window open.
    public class MFScreenerConfigWindowTests
    {
        [Fact]
        public void HandsBackTheRangesTypedAndRefusesABackwardRangeOrTooManyDecimals()
        {
            CMFScreenerConfig objStart = new CMFScreenerConfig();
            foreach (FieldInfo objField in typeof(CMFScreenerConfig).GetFields())
                if (objField.FieldType == typeof(string))
                    objField.SetValue(objStart, "");
            objStart.m_str1YRFrom = "5";
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (CFrmMFScreenerConfig objForm = new CFrmMFScreenerConfig(objStart))
            {
                List<CMFScreenerConfig> objApplied = new List<CMFScreenerConfig>();
                objForm.m_eventApplyMFScreenerConfig += objApplied.Add;
                objForm.Show();

                // It shows the ranges it was given.
                Assert.Equal("5", FormFields.Get<TextBox>(objForm, "m_TxtBox1YRFrom").Text);

                TextBox txtFrom = FormFields.Get<TextBox>(objForm, "m_TxtBoxLatestNAVFrom");
                TextBox txtTo = FormFields.Get<TextBox>(objForm, "m_TxtBoxLatestNAVTo");
                txtFrom.Text = "120";
                txtTo.Text = "30";
                FormFields.Call(objForm, "m_btnOK_Click", objForm, EventArgs.Empty);
                txtFrom.Text = "30";
                txtTo.Text = "120.12345";
                FormFields.Call(objForm, "m_btnOK_Click", objForm, EventArgs.Empty);
                Assert.Equal(new[] { "Not a valid NAV range", "Precision should be 4 digits" }, objBoxes.Texts.ToArray());
                Assert.Empty(objApplied);

                txtTo.Text = "120.5";
                FormFields.Call(objForm, "m_btnOK_Click", objForm, EventArgs.Empty);
                Assert.Single(objApplied);
                Assert.Equal("30", objApplied[0].m_strLatestNAVFrom);
                Assert.Equal("120.5", objApplied[0].m_strLatestNAVTo);
                Assert.Equal("5", objApplied[0].m_str1YRFrom);
            }
        }
    }
}
