using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;

namespace MeldaNor
{
    /// <summary>
    /// Members the pieces of the India (WPI) window use and none declares.
    /// </summary>
    public partial class CFrmWPIReport : frmUIBase
    {
        private CFrmUIVisualSettings m_objVisualSettings;
        private Timer m_objRefreshTimer = new Timer();
        private Size m_objWindowTitleSize;

        // The user logged on, whose folder holds UISettings.xml.
        private string m_strUserId
        {
            get
            {
                string l_strUserId = "";
                CUIFunctions.GetUserId(ref l_strUserId);
                return l_strUserId;
            }
        }
    }
}
