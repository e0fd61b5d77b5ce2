using System.Drawing;
using System.Windows.Forms;

namespace BriroDor
{
    /// <summary>
    /// Hosts a control that is not a ToolStrip (a ticker, a search box) as an item of the wrapper strip that
    /// TerminalToolBar.AddToolBarCtrl builds for it; a stretched strip resizes it through SetSize.
    /// </summary>
    public class ToolBarHost : ToolStripControlHost
    {
        public ToolBarHost(Control f_ctrlHosted)
            : base(f_ctrlHosted)
        {
        }

        /// <summary>Gives the item and its hosted control the size f_objSize.</summary>
        public void SetSize(Size f_objSize)
        {
            AutoSize = false;
            Size = f_objSize;
            Control.Size = f_objSize;
        }
    }
}
