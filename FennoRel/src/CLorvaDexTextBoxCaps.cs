/*
 * Text box that uppercases its text through CharacterCasing, allows only letters, digits and
 * backspace to be typed, and brings its form to the front on every mouse-up.
 */
using System.Drawing;
using System.Windows.Forms;
namespace FennoRel
{
     public class CLorvaDexTextBoxCaps : TextBox
    {     
          public CLorvaDexTextBoxCaps()
              : base()
          {            
              this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CLorvaDexTextBoxCaps_KeyPress);
              this.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
              base.Height = 18;
              base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
              this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
              this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CLorvaDexTextBoxCaps_MouseUp);
          }
          private void CLorvaDexTextBoxCaps_MouseUp(object sender, MouseEventArgs e)
          {
              // Unlike the other controls here, no TopMost check is made before BringToFront, and
              // FindForm must return a form.
              this.FindForm().BringToFront();        
          }
          private void CLorvaDexTextBoxCaps_KeyPress(object sender, KeyPressEventArgs e)
          {
              // Lowercase letters are accepted here and then shown as capitals by
              // CharacterCasing.Upper, so typing 'b' gives 'B'.
              if ((e.KeyChar >= CUICommonConstants.VAL_ASCII_A && e.KeyChar <= CUICommonConstants.VAL_ASCII_Z) || (e.KeyChar >= CUICommonConstants.VAL_ASCII_a && e.KeyChar <= CUICommonConstants.VAL_ASCII_z) || (e.KeyChar >= CUICommonConstants.VAL_ASCII_0 && e.KeyChar <= CUICommonConstants.VAL_ASCII_9) || (e.KeyChar == CUICommonConstants.VAL_ASCII_BACKSPACE))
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
