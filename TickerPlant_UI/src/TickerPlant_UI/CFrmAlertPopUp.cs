using System;
using System.Collections.Generic;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace TickerPlant_UI
{
    /// <summary>
    /// Class To Popup alert status windows.
    /// </summary>
    public partial class CFrmAlertPopUp : Form
    {
        #region private members

        /// <summary>
        /// Milliseconds; each popup closes ten seconds after DisplayMessage starts its timer.
        /// </summary>
        public const int TERMINAL_ALERT_MESSAGE_TIME_OUT = 10000;

        /// <summary>
        /// To Maintain timer interval
        /// </summary>
        private System.Windows.Forms.Timer m_objTimerMessage = new Timer();

        /// <summary>
        /// Maintains how many alert instance objects
        /// are currently open
        /// </summary>
        public static int m_nInstanceCount;

        /// <summary>
        /// True when this instance was added to m_nInstanceCount
        /// </summary>
        private bool m_bCounted;
        #endregion

        #region constructors

        /// <summary>
        /// Constructor which initialises instance of this class
        /// </summary>
        public CFrmAlertPopUp()
        {
            InitializeComponent();
            // Restrict the instances to maximum of 3
            if (m_nInstanceCount < 3)
            {
                // The count stops rising at 3; FormClosing decrements only for counted instances.
                m_nInstanceCount++;
                m_bCounted = true;
            }

            // This window appears always on the Top(focus)
            this.TopMost = true;
        }
        #endregion

        #region private methods

        /// <summary>
        /// Method to display message at the bottom right of the screen
        /// </summary>
        /// <param name="f_strMessage"></param>
        public void DisplayMessage(string f_strSymbolInfo, string f_strMessage, string f_strTime)
        {
            this.Text = "Alert : " + f_strSymbolInfo;
            // Countdown messages already carry their own wording, so " matched." is appended only
            // to other alerts.
            if (f_strMessage.Contains(" Remaining for the Event"))
            {
                this.m_RichTxtBoxMsg.Text = "Alerts :" + f_strMessage;
            }
            else
            {
                this.m_RichTxtBoxMsg.Text = "Alerts :" + f_strMessage + " matched.";
            }
            m_LabelTime.Text = "Time : " + f_strTime;

            if (CUIFunctions.AlertNotifications)
            {
                SoundPlayer alertNotificationSound = new SoundPlayer(Properties.Resources.Alert_Notify);
                alertNotificationSound.Play();
            }

            this.Show();
            this.m_LabelMessage.Focus();

            // Each popup owns its own timer, so a tick closes only this window.
            m_objTimerMessage.Interval = TERMINAL_ALERT_MESSAGE_TIME_OUT;
            m_objTimerMessage.Start();
            m_objTimerMessage.Tick += new EventHandler(m_objTimerMessage_Tick);
        }

        /// <summary>
        /// Implementaion of the tick event for popup window.
        /// i.e. Automatically close the popwindow after specified time.
        /// </summary>
        /// <param name="f_objSender"></param>
        /// <param name="f_ObjArgs"></param>
        private void m_objTimerMessage_Tick(object f_objSender, EventArgs f_ObjArgs)
        {
            // Stopping first keeps a further tick from calling Close again while the form is
            // closing.
            m_objTimerMessage.Stop();
            this.Close();
        }

        private void CFrmAlertPopUp_FormClosed(object f_objSender, FormClosedEventArgs f_objArgs)
        {
        }

        // CFrmAlertPopUp Form Closing Method 
        private void CFrmAlertPopUp_FormClosing(object f_objSender, FormClosingEventArgs f_objEventArgs)
        {
            m_objTimerMessage.Stop();
            m_objTimerMessage.Dispose();
            if (m_bCounted)
            {
                m_nInstanceCount--;
                m_bCounted = false;
            }
            // Removing this window before the loop lets the remaining popups close the gap it
            // leaves.
            CUIFunctions.AlertPopUpWindows.Remove(this);
            
            // Index 0 sits against the bottom of the working area and each later popup sits one
            // form height above it; for example, the second remaining popup goes at Bottom - 2 *
            // Height. This form's size is used for all of them because every popup shares the
            // designer size.
            for (int nIndex = 0; nIndex < CUIFunctions.AlertPopUpWindows.Count; nIndex++)
            {
                ((CFrmAlertPopUp)CUIFunctions.AlertPopUpWindows[nIndex]).Location =
                    new Point(Screen.PrimaryScreen.WorkingArea.Right - this.Width,
                    Screen.PrimaryScreen.WorkingArea.Bottom - ((nIndex + 1) * this.Height));
            }
        }
        #endregion
    }
}
