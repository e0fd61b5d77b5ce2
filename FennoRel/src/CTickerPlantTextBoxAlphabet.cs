/*
 * Filters typed characters through its own KeyPress handler, which sets Handled to true for
 * anything outside the two letter ranges and backspace, so the base TextBox never inserts it; the
 * constructor also sets a fixed height, a single-line border and the terminal font.
 */
using System.Drawing;
using System.Windows.Forms;
namespace FennoRel
{
    /// <summary>
    /// Text box that takes only the letters A-Z, a-z and backspace.
    /// </summary>
    public class CTickerPlantTextBoxAlphabet : TextBox
    {
        public CTickerPlantTextBoxAlphabet()
            : base()
        {
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CTickerPlantTextBoxAlphabet_KeyPress);
            base.Height = 18;
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Font = new System.Drawing.Font(CUICommonConstants.TERMINAL_DEFAULT_FONT_FAMILY, 8.25F, System.Drawing.FontStyle.Regular);
        }
        private void CTickerPlantTextBoxAlphabet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= CUICommonConstants.VAL_ASCII_A && e.KeyChar <= CUICommonConstants.VAL_ASCII_Z) || (e.KeyChar >= CUICommonConstants.VAL_ASCII_a && e.KeyChar <= CUICommonConstants.VAL_ASCII_z) || e.KeyChar == CUICommonConstants.VAL_ASCII_BACKSPACE)
            {
                e.Handled = false;
            }
            else
            {
                // Handled true stops the base TextBox from inserting the character.
                e.Handled = true;
            }
        }
    }
}
