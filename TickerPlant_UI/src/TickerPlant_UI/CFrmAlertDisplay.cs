/*
 * Shows one top-most alert popup at the bottom-right of the primary screen, optionally plays a
 * sound, and closes it after a timeout. The static ShowMessage creates the form on first use and
 * reuses it while it stays open, so later alerts overwrite the labels and restart the timer. The
 * timer tick, the Close button and both closing events stop the timer and clear the shared
 * reference, so the next alert builds a fresh form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmAlertDisplay : Form
    {
        #region Constants

        /// <summary>
        /// Auto-close delay in milliseconds: 10000 ms is 10 seconds.
        /// </summary>
        public const int TERMINAL_ALERT_MESSAGE_TIME_OUT = 10000;

        #endregion

        #region Variable Declarations

        Timer m_objTimerMessage = new Timer();
        /// <summary>
        /// Shared popup instance; null means no popup is currently open.
        /// </summary>
        private static CFrmAlertDisplay m_objFrmAlertDisplay;

        #endregion

        #region Contructor

        public CFrmAlertDisplay()
        {
            InitializeComponent();
        }
        #endregion

        #region EventHandlers
        private void CFrmAlertDisplay_Load(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Public Methods
        public static CFrmAlertDisplay ShowMessage(string f_strSymbolInfo, string f_strMessage, string f_strTime)
        {
            if (CUIFunctions.AlertNotifications)
            {
                SoundPlayer m_objAlertPlayer = new SoundPlayer(Properties.Resources.Alert_Notify);
                m_objAlertPlayer.Play();
            }

            if (m_objFrmAlertDisplay == null)
            {
                m_objFrmAlertDisplay = new CFrmAlertDisplay();
                // Aligns the form's lower-right corner with the working area's lower-right corner,
                // above the taskbar; the designer's Manual start position lets this location take
                // effect.
                m_objFrmAlertDisplay.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - m_objFrmAlertDisplay.Width,
                                        Screen.PrimaryScreen.WorkingArea.Bottom - m_objFrmAlertDisplay.Height);
                m_objFrmAlertDisplay.Show();
                m_objFrmAlertDisplay.DisplayMessage(f_strSymbolInfo, f_strMessage, f_strTime);
            }
            else
            {
                m_objFrmAlertDisplay.DisplayMessage(f_strSymbolInfo, f_strMessage, f_strTime);
            }
            return m_objFrmAlertDisplay;
        }
        #endregion

        #region Private Methods
        private void DisplayMessage(string f_strSymbolInfo, string f_strMessage, string f_strTime)
        {
            m_LabelSymbolInfo.Text = f_strSymbolInfo;
            // The newline makes the message label span two lines, e.g. "Alerts : X" then
            // "Matched".
            m_LabelMessage.Text = "Alerts : " + f_strMessage + "\nMatched";
            m_LabelTime.Text = "Time : " + f_strTime;
            m_objTimerMessage.Interval = TERMINAL_ALERT_MESSAGE_TIME_OUT;
            m_objTimerMessage.Start();
            // Removing before adding keeps exactly one Tick subscription however many alerts reuse
            // this form.
            m_objTimerMessage.Tick -= new EventHandler(m_objTimerMessage_Tick);
            m_objTimerMessage.Tick += new EventHandler(m_objTimerMessage_Tick);
        }
        private void m_objTimerMessage_Tick(object sender, EventArgs e)
        {
            m_objTimerMessage.Stop();
            // Cleared so a later ShowMessage creates a new form instead of reusing this closing
            // one.
            m_objFrmAlertDisplay = null;
            this.Close();
        }
        #endregion

        private void m_BtnClose_Click(object sender, EventArgs e)
        {
            m_objTimerMessage.Stop();
            m_objFrmAlertDisplay = null;
            this.Close();
        }

        /// <summary>
        /// Also covers closes that come through neither the button nor the timer, such as the
        /// window's own close box.
        /// </summary>
        private void CFrmAlertDisplay_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objTimerMessage.Stop();
            m_objFrmAlertDisplay = null;
        }

        private void CFrmAlertDisplay_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_objTimerMessage.Stop();
            m_objFrmAlertDisplay = null;
        }

    }
}
