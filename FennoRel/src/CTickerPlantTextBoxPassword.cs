/*
 * Masks input with asterisks and screens each keystroke in KeyPress: the four listed characters
 * get Handled set to true, so the base TextBox drops them, while every other key, backspace
 * included, reaches it; height, border and font are set as in the other terminal boxes.
 */
using System.Drawing;
using System.Windows.Forms;
namespace FennoRel
{
    /// <summary>
    /// Masked log-on password box. As in CLorvaDexTextBoxProxyPassword, '&lt;', '&gt;', '&amp;' and
    /// space are blocked and every other key passes.
    /// </summary>
    public class CTickerPlantTextBoxPassword : TextBox
    {
        public CTickerPlantTextBoxPassword()
            : base()
        {
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CTickerPlantTextBoxPassword_KeyPress);
            base.Height = 18;
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Font = new System.Drawing.Font(CUICommonConstants.TERMINAL_DEFAULT_FONT_FAMILY, 8.25F, System.Drawing.FontStyle.Regular);
            // Only the display is masked; Text still returns what was typed.
            this.PasswordChar = '*';
        }
        private void CTickerPlantTextBoxPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == CUICommonConstants.VAL_ASCII_OPEN_ARROW) || (e.KeyChar == CUICommonConstants.VAL_ASCII_CLOSE_ARROW) || (e.KeyChar == CUICommonConstants.VAL_ASCII_Ampersand) || (e.KeyChar == CUICommonConstants.VAL_ASCII_Space))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }
    }
}
