/*
 * Feeds characters through each entry box's KeyPress filter and checks which ones reach the text.
 * One theory covers the general box kinds; two more tests cover the strike-price box's sign and
 * point rules.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using FennoRel;
using Xunit;

namespace Tests.FennoRel
{
    /// <summary>
    /// Keys typed into the terminal's entry boxes: each key goes through the box's KeyPress
    /// filter, and only a key the filter lets through reaches the text, as the edit control does.
    /// </summary>
    public class KeyFilterBoxTests
    {
        internal static void Type(TextBox f_objBox, string f_strKeys)
        {
            // OnKeyPress is protected, so it is invoked by reflection to run the box's own
            // KeyPress handling.
            MethodInfo objOnKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char chKey in f_strKeys)
            {
                KeyPressEventArgs objArgs = new KeyPressEventArgs(chKey);
                objOnKeyPress.Invoke(f_objBox, new object[] { objArgs });
                if (!objArgs.Handled)
                {
                    // An unhandled key replaces the selection at the caret, as typing would.
                    f_objBox.SelectedText = objArgs.KeyChar.ToString();
                }
            }
        }

        [Theory]
        [InlineData(typeof(CLorvaDexTextBoxNumeric), "1a2.-3", "123")]
        [InlineData(typeof(CLorvaDexTextBoxDecimal), "1.2.3x", "1.23")]
        [InlineData(typeof(CLorvaDexTextBoxAlphaNum), "ab-1 C", "ab1C")]
        [InlineData(typeof(CTickerPlantTextBoxAlphabet), "ab1 C.", "abC")]
        [InlineData(typeof(CTickerPlantTextBoxPassword), "a b<c&d>", "abcd")]
        [InlineData(typeof(CTickerPlantTextBoxIPAddr), "192.168.1.10x", "192.168.1.10")]
        public void BoxKeepsOnlyTheKeysOfItsKind(Type f_objBoxType, string f_strTyped, string f_strExpected)
        {
            // Each box type needs a public parameterless constructor.
            TextBox objBox = (TextBox)Activator.CreateInstance(f_objBoxType);
            Type(objBox, f_strTyped);
            Assert.Equal(f_strExpected, objBox.Text);
        }

        /// <summary>
        /// ".12.5.x" loses its leading point, its second point and the x; "-.7" loses the point,
        /// which does not follow a digit.
        /// </summary>
        [Theory]
        [InlineData(".12.5.x", "12.5")]
        [InlineData("-3-.5", "-3.5")]
        [InlineData("-.7", "-7")]
        public void StrikePriceBoxTakesOneLeadingMinusAndOnePointAfterADigit(string f_strTyped, string f_strExpected)
        {
            CTickerPlantTextBoxStrikePrice objBox = new CTickerPlantTextBoxStrikePrice();
            Type(objBox, f_strTyped);
            Assert.Equal(f_strExpected, objBox.Text);
        }

        [Fact]
        public void StrikePriceBoxRefusesAMinusOnceTextFollowsTheCaret()
        {
            CTickerPlantTextBoxStrikePrice objBox = new CTickerPlantTextBoxStrikePrice();
            Type(objBox, "-5");
            // Moves the caret in front of the existing "-5", so the next minus has text after it.
            objBox.SelectionStart = 0;
            objBox.SelectionLength = 0;
            Type(objBox, "-");
            Assert.Equal("-5", objBox.Text);
        }
    }
}
