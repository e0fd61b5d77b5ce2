/*
 * A user-name text box that blocks a few keys in its KeyPress handler and brings its parent form
 * to the front on mouse release. It works as a deny list: any key not named in the check is
 * accepted.
 */
using System.Windows.Forms;
using System.Drawing;

namespace FennoRel
{
    public class CLorvaDexTextBoxProxyUserName : System.Windows.Forms.TextBox
    {
        public CLorvaDexTextBoxProxyUserName()
            : base()
        {
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CLorvaDexTextBoxAlphaNum_KeyPress);
            Height = 18;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Font = new System.Drawing.Font("Tahoma", (float)(8.25), System.Drawing.FontStyle.Regular);
            MouseUp+=new MouseEventHandler(CLorvaDexTextBoxAlphaNum_MouseUp);
        }
        private void CLorvaDexTextBoxAlphaNum_MouseUp(object sender,MouseEventArgs e)
        {
            this.FindForm().BringToFront();
        }
        private void CLorvaDexTextBoxAlphaNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            int intAscii = e.KeyChar;

            // Only the two arrow codes, the ampersand and space are swallowed; letters, digits,
            // other punctuation and backspace all reach the text.
            if (intAscii == CUICommonConstants.VAL_ASCII_OPEN_ARROW || intAscii == CUICommonConstants.VAL_ASCII_CLOSE_ARROW || intAscii == CUICommonConstants.VAL_ASCII_Ampersand||intAscii==CUICommonConstants.VAL_ASCII_Space)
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
