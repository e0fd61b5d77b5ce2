/*
 * Tool strip combo box whose KeyPress handler uppercases typed lowercase letters and lets only
 * digits, uppercase letters and backspace through.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace FennoRel
{
    /// <summary>
    /// CUSTOM COMBOBOX FOR QUICK WATCH
    /// </summary>
    public class CLorvaDexQuickWatchComboBox : ToolStripComboBox
    {
        public CLorvaDexQuickWatchComboBox()
        {            
            this.KeyPress += new KeyPressEventHandler(this.CLorvaDexQuickWatchComboBox_KeyPress);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.Height = 18;
            this.ForeColor = System.Drawing.SystemColors.WindowText;
        }     
        private void CLorvaDexQuickWatchComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            int nAsciiVAl = e.KeyChar;
            int nAsciiValtoOpenArrow;
            // A lowercase letter is shifted down 32 code points to its capital, for example 'q'
            // (113) becomes 'Q' (81), and is accepted at once.
            if ((nAsciiVAl >= CUICommonConstants.VAL_ASCII_a && nAsciiVAl <= CUICommonConstants.VAL_ASCII_z))
            {
                nAsciiValtoOpenArrow = nAsciiVAl - 32;
                e.KeyChar = Convert.ToChar(nAsciiValtoOpenArrow);
                e.Handled = false;
                return;
            }
            

            // Reached only for input that is not lowercase; Handled true drops the character, so
            // punctuation and spaces never reach the text.
            if ((e.KeyChar >= CUICommonConstants.VAL_ASCII_0 && e.KeyChar <= CUICommonConstants.VAL_ASCII_9) || (e.KeyChar >= CUICommonConstants.VAL_ASCII_A && e.KeyChar <= CUICommonConstants.VAL_ASCII_Z) || (e.KeyChar == CUICommonConstants.VAL_ASCII_BACKSPACE))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }        
    }
}
