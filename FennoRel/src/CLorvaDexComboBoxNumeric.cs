/*
 * Numeric combo box: typed characters other than digits and backspace are suppressed in KeyPress,
 * and a mouse-up brings the owning form to the front unless that form is TopMost. The constructor
 * wires both handlers and sets the font, height and text color.
 */
using System.Drawing;
using System.Windows.Forms;
namespace FennoRel
{
      /// <summary>
      /// Combo box with the same digits-and-backspace filter as CLorvaDexTextBoxNumeric.
      /// </summary>
      public class CLorvaDexComboBoxNumeric : ComboBox
    {
          public CLorvaDexComboBoxNumeric()
              : base()
          {              
              this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CLorvaDexComboBoxNumeric_KeyPress);
              this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CLorvaDexComboBoxNumeric_MouseUp);
              this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
              base.Height = 18;
              this.ForeColor = System.Drawing.SystemColors.WindowText;
          }         
          private void CLorvaDexComboBoxNumeric_MouseUp(object sender, MouseEventArgs e)
          {
              // Needs the control to sit on a form, since FindForm returns null otherwise.
              if (!this.FindForm().TopMost)
              {
                  this.FindForm().BringToFront();
              }
          }
          private void CLorvaDexComboBoxNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar is compared with the int code constants, so '7' (55) passes while 'a' (97)
            // is suppressed.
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
