using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // The symbol colour bands that the Market Watch visual settings open (CFrmVisualSettings.m_BtnSymbolSetting_Click,
    // the Arbitrage Watch's the same way): five boundaries (each band's Min is the next band's Max) and six colours.
    public class SymbolColorTests
    {
        [Fact]
        public void ShowsTheBandsKeepsThemInOrderAndHandsThemBackOnOk()
        {
            FrmSymbolColor objBack = null;
            using (FrmSymbolColor objColor = new FrmSymbolColor())
            {
                // As CFrmVisualSettings seeds it from its pending values.
                double[] arrBounds = { -2, -0.5, 0, 0.5, 2 };
                objColor.m_nMax1 = arrBounds[0]; objColor.m_nMin1 = arrBounds[0];
                objColor.m_nMax2 = arrBounds[1]; objColor.m_nMin2 = arrBounds[1];
                objColor.m_nMax3 = arrBounds[2]; objColor.m_nMin3 = arrBounds[2];
                objColor.m_nMax4 = arrBounds[3]; objColor.m_nMin4 = arrBounds[3];
                objColor.m_nMax5 = arrBounds[4]; objColor.m_nMin5 = arrBounds[4];
                objColor.FontColor1 = Color.Red;
                objColor.FontColor3 = Color.White;
                objColor.FontColor6 = Color.Lime;
                objColor.m_eventSymbolSettings += objSent => objBack = objSent;
                objColor.Show();

                Assert.Equal(-2m, FormFields.Get<NumericUpDown>(objColor, "m_UpDwnMin1").Value);
                Assert.Equal(-0.5m, FormFields.Get<NumericUpDown>(objColor, "m_UpDwnMax2").Value);
                Assert.Equal(0.5m, FormFields.Get<NumericUpDown>(objColor, "m_UpDwnMin4").Value);
                Assert.Equal(2m, FormFields.Get<NumericUpDown>(objColor, "m_UpDwnMax5").Value);
                Assert.Equal(Color.Red, FormFields.Get<Button>(objColor, "m_BtnLblBackColor1").BackColor);
                Assert.Equal(Color.White, FormFields.Get<Button>(objColor, "m_BtnLblBackColor3").BackColor);
                Assert.Equal(Color.Lime, FormFields.Get<Button>(objColor, "m_BtnLblBackColor6").BackColor);

                // The user raises the first boundary above the next three: they follow it up, the last stays.
                FormFields.Get<NumericUpDown>(objColor, "m_UpDwnMax1").Value = 1m;
                FormFields.Call(objColor, "m_BtnOK_Click", null, EventArgs.Empty);
            }
            Assert.NotNull(objBack);
            Assert.Equal(new[] { 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 2.0, 2.0 },
                new[] { objBack.m_nMax1, objBack.m_nMin1, objBack.m_nMax2, objBack.m_nMin2, objBack.m_nMax3, objBack.m_nMin3,
                    objBack.m_nMax4, objBack.m_nMin4, objBack.m_nMax5, objBack.m_nMin5 });
            Assert.Equal(Color.Red, objBack.FontColor1);
            Assert.Equal(Color.Lime, objBack.FontColor6);
        }

        // Band 2 may start above band 1's end (a change between them takes no band colour): the form keeps that lower
        // limit as given, and when the user lowers band 1's end below it.
        [Fact]
        public void KeepsTheSecondBandsLowerLimitAboveTheFirstBandsEnd()
        {
            FrmSymbolColor objBack = null;
            using (FrmSymbolColor objColor = new FrmSymbolColor())
            {
                objColor.m_nMax1 = -2; objColor.m_nMin1 = -1.5;
                objColor.m_eventSymbolSettings += objSent => objBack = objSent;
                objColor.Show();
                Assert.Equal(-1.5m, FormFields.Get<NumericUpDown>(objColor, "m_UpDwnMin1").Value);

                FormFields.Get<NumericUpDown>(objColor, "m_UpDwnMax1").Value = -3m;
                FormFields.Call(objColor, "m_BtnOK_Click", null, EventArgs.Empty);
            }
            Assert.Equal(new[] { -3.0, -1.5 }, new[] { objBack.m_nMax1, objBack.m_nMin1 });
        }
    }
}
