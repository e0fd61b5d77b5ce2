using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;

namespace MeldaNor
{
    /// <summary>
    /// Members the event calendar's code uses and none declares.
    /// </summary>
    public partial class CFrmEventCalendar : frmUIBaseAsync
    {
        private CFrmUIVisualSettings m_objVisualSettings;
        private Timer m_objRefreshTimer = new Timer();
        private Size m_objWindowTitleSize;
    }
}
