/*
 * Holds a single static ToolTip instance for shared use across the application.
 */
using System.Windows.Forms;

namespace BriroDor
{
   public  class ToolTipClass
    {
       public static System.Windows.Forms.ToolTip objTip = new ToolTip();
        public ToolTipClass()
        {
        }
    }
}
