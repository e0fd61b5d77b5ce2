/*
 * Shows news alerts in one shared, topmost popup at the bottom-right of the primary screen.
 * ShowMessage creates or reuses that popup, may play a sound, fills the labels through
 * DisplayMessage and keeps the item's key, source and headline in static fields. Each message
 * restarts a ten-second timer; when it fires, or the form closes, the shared reference is cleared
 * so the next message builds a new popup. Clicking the headline raises a static event with the
 * kept values.
 */
using System;
using System.Windows.Forms;
using System.Media;

namespace NorviNor
{
	public partial class CFrmNewsPopUp : Form
	{
		Timer m_objTimerMessage = new Timer();

		public CFrmNewsPopUp()
		{
			InitializeComponent();
			m_objTimerMessage.Tick += new EventHandler(m_objTimerMessage_Tick);
		}

		public const int TERMINAL_POPUP_NEWS_TIME_OUT = 10000; // 10000 is 10 secs
		private static CFrmNewsPopUp m_objFrmNewsPopUp;
		private static SoundPlayer m_objSoundPlayer;
		public static bool			m_isMsgLabelClick		=	false;
		public static string		m_strNewsKey;
		public static string		m_strNewsKeyOnLabelClick;
		public static string		m_strNewsSource;
		public static string		m_strNewsSourceOnLabelClick;
		public static string		m_strNewsHeadline;
		public static string		m_strNewsHeadlineOnLabelClick;
		public delegate void m_objIsNewsAlertLabelClick(string f_strNewsSource, string f_strNewsKey, string f_strNewsHeadLine);
		public static event m_objIsNewsAlertLabelClick m_eventNewsAlertLabelClick;

		/// <summary>
		/// Displays the message in the form
		/// </summary>
		public static CFrmNewsPopUp ShowMessage(string f_strNewsHeadline, string f_strISTDate, string f_strISTTime, string f_strNewSource, string f_strNewsKey)
		{
            if (TickerPlant_UI.CUIFunctions.AlertNotifications)
            {
                // Created once and kept in a static field, so later alerts reuse the same player.
                if (m_objSoundPlayer == null)
                    m_objSoundPlayer = new SoundPlayer(NorviNor.Properties.Resources.Alert_Notify);
                System.Media.SoundPlayer lSoundPlayer = m_objSoundPlayer;
                lSoundPlayer.Play();
            }
			if(m_objFrmNewsPopUp == null)
			{
				m_objFrmNewsPopUp					=	new CFrmNewsPopUp();
				// Subtracting the form's size from the working area's right and bottom edges puts
				// its bottom-right corner at the corner of the work area.
				m_objFrmNewsPopUp.Location  =	new System.Drawing.Point(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Right - m_objFrmNewsPopUp.Width, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Bottom - m_objFrmNewsPopUp.Height);
				m_objFrmNewsPopUp.TopMost			=	true;
				m_objFrmNewsPopUp.Show();
				m_objFrmNewsPopUp.DisplayMessage(f_strNewsHeadline, f_strISTDate, f_strISTTime, f_strNewSource);
			}
			else
			{
				m_objFrmNewsPopUp.DisplayMessage(f_strNewsHeadline, f_strISTDate, f_strISTTime, f_strNewSource);
			}
			
			// Set after display, so these describe the message now shown; each later call
			// overwrites them.
			m_strNewsKey						=	f_strNewsKey;
			m_strNewsSource						=	f_strNewSource;
			m_strNewsHeadline					=	f_strNewsHeadline;
			return m_objFrmNewsPopUp;
		}

		private void DisplayMessage(string f_strNewsHeadline, string f_strISTDate, string f_strISTTime, string f_strNewsSource)
		{
			m_LabelMessage.Text					=	f_strNewsHeadline;
			m_LabelSource.Text					=	f_strNewsSource;
			m_LabelDate.Text					=	f_strISTDate;
			m_LabelTime.Text					=	f_strISTTime;

			m_objTimerMessage.Interval			=	TERMINAL_POPUP_NEWS_TIME_OUT;
			// Stop before Start resets the countdown, so a message that replaces an earlier one
			// still gets the full 10000 ms.
			m_objTimerMessage.Stop();
			m_objTimerMessage.Start();
		}

		private void m_objTimerMessage_Tick(object sender, EventArgs e)
		{
			m_objTimerMessage.Stop();
			// Clearing the shared reference makes the next ShowMessage create a new form rather
			// than reuse this closed one.
			m_objFrmNewsPopUp					=	null;
			this.Close();
		}

		private void m_BtnClose_Click(object sender, EventArgs e)
		{
			m_objTimerMessage.Stop();
			m_objFrmNewsPopUp					=	null;
			this.Close();
		}

		private void CFrmNewsPopUp_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void CFrmNewsPopUp_FormClosing(object sender, FormClosingEventArgs e)
		{
			m_objTimerMessage.Stop();
			m_objFrmNewsPopUp					   =	null;
		}

		private void m_LabelMessage_Click(object sender, EventArgs e)
		{
			m_isMsgLabelClick					=	true;
			// Copies the values at click time; the event then receives source, key and headline in
			// that order.
			m_strNewsKeyOnLabelClick			=	m_strNewsKey;
			m_strNewsSourceOnLabelClick			=	m_strNewsSource;
			m_strNewsHeadlineOnLabelClick		=	m_strNewsHeadline;

			if(m_eventNewsAlertLabelClick != null)
				m_eventNewsAlertLabelClick(m_strNewsSource, m_strNewsKey, m_strNewsHeadline);
		}

		private void m_LabelMessage_MouseHover(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.Hand;
		}

		private void m_LabelMessage_MouseMove(object sender, MouseEventArgs e)
		{
			Cursor.Current = Cursors.Hand;
		}

	}
}
