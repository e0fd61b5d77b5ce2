/*
 * Masked password box of at most 8 characters that blocks '<', '>', '&' and space as they are
 * typed and builds a case-insensitive pattern once in its constructor.
 */
using System.Drawing;
using System.Windows.Forms;
namespace FennoRel
{
      public class CLorvaDexTextBoxProxyPassword : TextBox
    {
        private System.Text.RegularExpressions.Regex m_objRegExpPwdFormat;  // Expression validation instance
        /// <summary>
        /// The pattern asks for at least 7 characters from letters, digits, '-', '_' and '*', two
        /// or more of which are '-', '_', '*' or digits.
        /// </summary>
        private string m_strPasswordRegExp = @"^(?=.*[-_*0-9].*[-_*0-9])[-a-z_*0-9]{7,}$";
          public CLorvaDexTextBoxProxyPassword()
              : base()
          {           
              this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LorvaDexTextBoxPassword_KeyPress);
              base.Height = 18;
              base.MaxLength = 8;
              base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
              this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
              this.PasswordChar = '*';
              m_objRegExpPwdFormat = new System.Text.RegularExpressions.Regex(this.m_strPasswordRegExp, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
          }          
          private void LorvaDexTextBoxPassword_KeyPress(object sender, KeyPressEventArgs e)
          {
              // A blacklist: every other character, including other punctuation, is accepted.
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
