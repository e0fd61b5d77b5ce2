/*
 * A toolbar text box for strike prices that accepts keystrokes only if its KeyPress handler, wired
 * in the constructor, lets them through, so typing yields digits and at most one decimal point,
 * within ten characters.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace FennoRel
{
    public class CLorvaDexQuickWatchTextBoxStrikePrice : ToolStripTextBox
    {

        public CLorvaDexQuickWatchTextBoxStrikePrice():base()
        {
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CLorvaDexTextBoxStrikePrice_KeyPress);
            Height = 18;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Font = new System.Drawing.Font("Tahoma", (float)(8.25), System.Drawing.FontStyle.Regular);
            MaxLength = 10;
        }
        private void CLorvaDexTextBoxStrikePrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            int intAscii = e.KeyChar;

            // Digits, backspace and the point pass this first test; any other key, a letter or a
            // minus sign included, is swallowed by setting Handled.
            if ((intAscii >= CUICommonConstants.VAL_ASCII_0 && intAscii <= CUICommonConstants.VAL_ASCII_9) || intAscii == CUICommonConstants.VAL_ASCII_BACKSPACE || intAscii == CUICommonConstants.VAL_ASCII_Point)
            {
                if (intAscii == CUICommonConstants.VAL_ASCII_Point)
                {
                    string stText = this.Text;
                    // A point is refused when the box already holds one or is still empty, so "12"
                    // accepts it while "" or "1.5" does not.
                    if (stText.Contains(".") || stText == "")
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
