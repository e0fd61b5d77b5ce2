/*
 * Text box that lets only digits and backspace be typed, with a fixed border, font and height;
 * CLorvaDexComboBoxNumeric applies the same filter.
 */
using System.Windows.Forms;
using System.Drawing;
namespace FennoRel
{
        public class CLorvaDexTextBoxNumeric : TextBox
    {      
        public CLorvaDexTextBoxNumeric()
            : base()
        {
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CLorvaDexTextBoxNumeric_KeyPress);
            base.Height = 18;
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
        }      
        private void CLorvaDexTextBoxNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (8) is let through so the user can still delete; minus signs and points
            // are dropped, so only non-negative whole numbers can be typed.
            if ((e.KeyChar >= CUICommonConstants.VAL_ASCII_0 && e.KeyChar <= CUICommonConstants.VAL_ASCII_9) || e.KeyChar == CUICommonConstants.VAL_ASCII_BACKSPACE)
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
