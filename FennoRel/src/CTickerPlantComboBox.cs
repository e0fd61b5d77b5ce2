using System.Drawing;
using System.Windows.Forms;
namespace FennoRel
{
    /// <summary>
    /// Standard-styled combo box: regular Tahoma, window-text colour, raising its form on a click
    /// like CLorvaDexComboBoxNumeric but taking any key.
    /// </summary>
    public class CTickerPlantComboBox : ComboBox
    {
        public CTickerPlantComboBox()
            : base()
        {
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CTickerPlantComboBox_MouseUp);
            this.Font = new System.Drawing.Font(CUICommonConstants.TERMINAL_DEFAULT_FONT_FAMILY, 8.25F, System.Drawing.FontStyle.Regular);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
        }
        /// <summary>
        /// Brings the owning form to the front unless it is TopMost; a box on no form does nothing.
        /// </summary>
        private void CTickerPlantComboBox_MouseUp(object sender, MouseEventArgs e)
        {
            Form objForm = this.FindForm();
            if (objForm != null && !objForm.TopMost)
            {
                objForm.BringToFront();
            }
        }
    }
}
