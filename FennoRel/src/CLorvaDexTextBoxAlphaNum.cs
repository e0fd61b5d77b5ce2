/*
 * A text box that lets only ASCII letters, digits and backspace through its KeyPress handler and
 * brings its parent form to the front on mouse release; both handlers are attached in the
 * constructor.
 */
using System.Windows.Forms;
using System.Drawing;

namespace FennoRel
{
    public class CLorvaDexTextBoxAlphaNum : System.Windows.Forms.TextBox
    {
        public CLorvaDexTextBoxAlphaNum():base()
        {
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(CLorvaDexTextBoxAlphaNum_KeyPress);
            Height = 18;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Font = new System.Drawing.Font("Tahoma", (float)(8.25), System.Drawing.FontStyle.Regular);
            this.MouseUp+=new MouseEventHandler(CLorvaDexTextBoxAlphaNum_MouseUp);
        }
        private void CLorvaDexTextBoxAlphaNum_MouseUp(object sender,MouseEventArgs e)
        {
            // FindForm looks up the containing form, so the box has to sit on a form before a
            // click reaches this handler.
            this.FindForm().BringToFront();
        }
        private void CLorvaDexTextBoxAlphaNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            int intAscii = e.KeyChar;

            // The three ranges and backspace are let through; spaces, punctuation and control keys
            // other than backspace are discarded.
            if ((intAscii >= CUICommonConstants.VAL_ASCII_A && intAscii <= CUICommonConstants.VAL_ASCII_Z) || (intAscii >= CUICommonConstants.VAL_ASCII_a && intAscii <= CUICommonConstants.VAL_ASCII_z) || (intAscii >= CUICommonConstants.VAL_ASCII_0 && intAscii <= CUICommonConstants.VAL_ASCII_9) || intAscii == CUICommonConstants.VAL_ASCII_BACKSPACE)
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
