/*
 * A borderless start-up splash form: on load it recolours the background, shows the progress bar
 * and sends it native state 3, and hooks FormClosing so the form cancels every close until
 * m_bClose is true. The elapsed handler animates dots on the initializing label, and ModifyColor
 * sends the raw progress-bar message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TickerPlant_UI
{
    public partial class CFrmIntialize : Form
    {
        public CFrmIntialize()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Stays false by default, so Close() is cancelled until a caller sets this true first.
        /// </summary>
        public bool m_bClose;

        private void FrmIntialize_Load(object sender, EventArgs e)
        {
           
            this.BackColor = Color.FromArgb(225, 234, 242);
            this.FormClosing += new FormClosingEventHandler(CFrmIntialize_FormClosing);
            m_ProgressBar.Visible = true;
            ModifyColor.SetState(m_ProgressBar, 3);
        }

        void CFrmIntialize_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_bClose)
            {
                e.Cancel = true;
            }
            
        }

        void m_objTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Grows one dot per tick: the designer's 12 dots become 13, then 14, then reset to 3.
            if (m_LabelIntilialze.Text != "Initializing ..............")
            {
                m_LabelIntilialze.Text += "."; 
            }
            else
            {
                m_LabelIntilialze.Text = "Initializing ...";
            }
        }
    }
    public static class ModifyColor
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr w, IntPtr l);

        /// <summary>
        /// States PBM_SETSTATE takes: 1 normal (green); 3, paused (yellow), is passed as a number.
        /// </summary>
        public static class STATE
        {
            public const int GREEN = 1;
        }

        public static void SetState(ProgressBar pBar, int state)
        {
            // 1040 is WM_USER (1024) + 16, the progress-bar set-state message; state goes in
            // wParam, lParam is zero.
            SendMessage(pBar.Handle, 1040, (IntPtr)state, IntPtr.Zero);
        }
    }
}
