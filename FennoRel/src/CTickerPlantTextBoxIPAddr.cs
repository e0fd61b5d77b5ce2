using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
namespace FennoRel
{
    /// <summary>
    /// Box for an IP address (or a plain number): digits, backspace and points. A key that would
    /// make a fifth part or a part above IP_MAX_VALUE is dropped with the 0 to 255 alert.
    /// </summary>
    public class CTickerPlantTextBoxIPAddr : TextBox
    {
        public CTickerPlantTextBoxIPAddr()
            : base()
        {
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CTickerPlantTextBoxIPAddr_KeyPress);
            base.Height = 18;
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Font = new System.Drawing.Font(CUICommonConstants.TERMINAL_DEFAULT_FONT_FAMILY, 8.25F, System.Drawing.FontStyle.Regular);
        }
        private void CTickerPlantTextBoxIPAddr_KeyPress(object sender, KeyPressEventArgs e)
        {
            int nAscii = e.KeyChar;
            if (nAscii == CUICommonConstants.VAL_ASCII_BACKSPACE)
            {
                e.Handled = false;
                return;
            }
            if (!((nAscii >= CUICommonConstants.VAL_ASCII_0 && nAscii <= CUICommonConstants.VAL_ASCII_9) || nAscii == CUICommonConstants.VAL_ASCII_Point))
            {
                e.Handled = true;
                return;
            }
            // The text the box would hold with the selection replaced by the key.
            string strNew = this.Text.Substring(0, this.SelectionStart) + e.KeyChar + this.Text.Substring(this.SelectionStart + this.SelectionLength);
            string[] strParts = strNew.Split('.');
            if (strParts.Length > 4)
            {
                e.Handled = true;
                return;
            }
            foreach (string strPart in strParts)
            {
                if (strPart.Length > 3 || (strPart != "" && int.Parse(strPart) > CUICommonConstants.IP_MAX_VALUE))
                {
                    e.Handled = true;
                    CTopMostMessageBox.Show(CUICommonConstants.LORVADEX_ALERT_MAX_LIMIT_255, "IP Address", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            e.Handled = false;
        }
    }
}
