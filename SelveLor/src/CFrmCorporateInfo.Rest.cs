using System.Drawing;
using TickerPlant_UI;

namespace SelveLor
{
    /// <summary>
    /// The members of CFrmCorporateInfo.cs that no other piece declares (that piece stays out of the build: its control
    /// fields repeat those of CFrmCorporateInfo.ControlsAndInitializeComponent.cs).
    /// </summary>
    public partial class CFrmCorporateInfo : frmUIBaseAsync
    {
        private Point m_pt = new Point(0);
        private Rectangle m_rect = new Rectangle();
        private tagInfoFeedRequestStructure m_stRequestStructure;

        /// <summary>
        /// Releases the designer-created components, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
