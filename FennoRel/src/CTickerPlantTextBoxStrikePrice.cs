using System.Drawing;
using System.Windows.Forms;
namespace FennoRel
{
    /// <summary>
    /// Box for a strike price or another signed value (percentages, indicator levels): digits,
    /// backspace, one decimal point after a digit and one leading minus, up to
    /// LORVADEX_STRIKE_PRICE_LENGTH characters.
    /// </summary>
    public class CTickerPlantTextBoxStrikePrice : TextBox
    {
        public CTickerPlantTextBoxStrikePrice()
            : base()
        {
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CTickerPlantTextBoxStrikePrice_KeyPress);
            base.Height = 18;
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Font = new System.Drawing.Font(CUICommonConstants.TERMINAL_DEFAULT_FONT_FAMILY, 8.25F, System.Drawing.FontStyle.Regular);
            base.MaxLength = CUICommonConstants.LORVADEX_STRIKE_PRICE_LENGTH;
        }
        private void CTickerPlantTextBoxStrikePrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            int nAscii = e.KeyChar;
            // The text the box would hold with the selection replaced, so a minus may only start it
            // and a point may only follow a digit and appear once.
            string strBefore = this.Text.Substring(0, this.SelectionStart);
            string strRest = this.Text.Substring(this.SelectionStart + this.SelectionLength);
            if ((nAscii >= CUICommonConstants.VAL_ASCII_0 && nAscii <= CUICommonConstants.VAL_ASCII_9) || nAscii == CUICommonConstants.VAL_ASCII_BACKSPACE)
            {
                e.Handled = false;
            }
            else if (nAscii == CUICommonConstants.VAL_ASCII_Point)
            {
                e.Handled = (strBefore + strRest).Contains(CUICommonConstants.LORVADEX_POINT) || strBefore == "" || strBefore == CUICommonConstants.LORVADEX_MINUS;
            }
            else if (nAscii == CUICommonConstants.VAL_ASCII_Hifen)
            {
                e.Handled = strBefore != "" || strRest.StartsWith(CUICommonConstants.LORVADEX_MINUS);
            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
