using System.Drawing;
using System.Windows.Forms;
namespace FennoRel
{
    /// <summary>
    /// Standard-styled check box: regular Tahoma, as the other terminal controls.
    /// </summary>
    public class CTickerPlantCheckBox : CheckBox
    {
        public CTickerPlantCheckBox()
            : base()
        {
            this.Font = new System.Drawing.Font(CUICommonConstants.TERMINAL_DEFAULT_FONT_FAMILY, 8.25F, System.Drawing.FontStyle.Regular);
        }
    }
}
