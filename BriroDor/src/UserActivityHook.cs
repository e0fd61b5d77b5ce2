using System;
using System.Windows.Forms;

namespace BriroDor
{
    /// <summary>
    /// The mouse hook that a toolbar docked on a docking form starts when hovered (m_objActHook), so that the main
    /// window hears when the pointer leaves that form. Stands in for a global Windows mouse hook (SetWindowsHookEx),
    /// which does not exist under Mono: while started it filters this application's mouse messages and reports each as
    /// OnMouseActivity, with the pointer's screen position.
    /// </summary>
    public class UserActivityHook : IMessageFilter
    {
        private const int WM_MOUSEFIRST = 0x0200;   // WM_MOUSEMOVE
        private const int WM_MOUSELAST = 0x020E;    // WM_MOUSEHWHEEL
        private const int WM_LBUTTONDBLCLK = 0x0203;
        private const int WM_RBUTTONDBLCLK = 0x0206;
        private const int WM_MBUTTONDBLCLK = 0x0209;
        private const int WM_MOUSEWHEEL = 0x020A;

        private bool m_bStarted;

        public event MouseEventHandler OnMouseActivity;

        public void Start()
        {
            if (m_bStarted)
                return;
            Application.AddMessageFilter(this);
            m_bStarted = true;
        }

        public void Stop()
        {
            if (!m_bStarted)
                return;
            Application.RemoveMessageFilter(this);
            m_bStarted = false;
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg < WM_MOUSEFIRST || m.Msg > WM_MOUSELAST)
                return false;
            MouseEventHandler l_objHandler = OnMouseActivity;
            if (l_objHandler != null)
            {
                int l_nClicks = (m.Msg == WM_LBUTTONDBLCLK || m.Msg == WM_RBUTTONDBLCLK || m.Msg == WM_MBUTTONDBLCLK) ? 2 : 0;
                int l_nDelta = m.Msg == WM_MOUSEWHEEL ? (short)(((long)m.WParam >> 16) & 0xFFFF) : 0;
                l_objHandler(this, new MouseEventArgs(Control.MouseButtons, l_nClicks, Control.MousePosition.X, Control.MousePosition.Y, l_nDelta));
            }
            // the message goes on to its window
            return false;
        }
    }
}
