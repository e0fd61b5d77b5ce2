/*
 * Text box limited to 10 characters that accepts digits, backspace and a single decimal point.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
namespace FennoRel
{
      public class CLorvaDexTextBoxDecimal : TextBox
    {
        public CLorvaDexTextBoxDecimal()
            : base()
        {         
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CLorvaDexTextBoxDecimal_KeyPress);
            base.Height = 18;
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            base.MaxLength = 10;
        }
        /// <summary>
        /// Only typed characters pass through KeyPress, so text assigned in code is not checked.
        /// </summary>
        private void CLorvaDexTextBoxDecimal_KeyPress(object sender, KeyPressEventArgs e)
        {          
                    // The point is accepted only while Text holds no '.', so after "12.5" a second
                    // point is dropped, while "125" still takes one.
                    if ((e.KeyChar >= CUICommonConstants.VAL_ASCII_0 && e.KeyChar <= CUICommonConstants.VAL_ASCII_9) || e.KeyChar == CUICommonConstants.VAL_ASCII_BACKSPACE || (!this.Text.Contains(".") && e.KeyChar == CUICommonConstants.VAL_ASCII_Point))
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
