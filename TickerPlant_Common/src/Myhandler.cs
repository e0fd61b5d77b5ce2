/*
 * Delegate type for callbacks that take a text, a duration, an MDI parent form and an ExToolTip.
 */
using System.Windows.Forms;

namespace TickerPlant_Common
{
    public delegate void Myhandler(string s, int duration, Form f_mdiParent, ExToolTip tool);
}
