/*
 * Exposes the tooltip's protected StopTimer and routes IDisposable.Dispose to Dispose(true), with
 * a public text field for callers.
 */
using System;
using System.Windows.Forms;

namespace TickerPlant_Common
{
    public class ExToolTip : System.Windows.Forms.ToolTip, IDisposable
    {
        public string m_ToolTipText;

        public void stopToolTimer()
        {
            this.StopTimer();
        }

        void IDisposable.Dispose()
        {
            this.Dispose(true);
        }
    }
}
