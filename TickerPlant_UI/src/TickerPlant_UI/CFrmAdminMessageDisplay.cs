using System;
using System.Drawing;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    /// <summary>
    /// Class to display messages from administrator.
    /// </summary>
    public partial class CFrmAdminMessageDisplay : Form
    {
        #region public members

        /// <summary>
        /// Object of the CFrmAdminMessageDisplay class for singleton implementation (design)
        /// </summary>
        private static CFrmAdminMessageDisplay m_objFrmAdminMessageDisplay;

        #endregion

        #region constructors

        /// <summary>
        /// Constructor for the CFrmAdminMessageDisplay class.
        /// </summary>
        public CFrmAdminMessageDisplay()
        {
            InitializeComponent();
        }

        #endregion

        #region private methods

        private void CFrmAdminMessageDisplay_Load(object f_objSender, EventArgs f_objArgs)
        {
        }

        #endregion

        #region public methods

        /// <summary>
        /// Shows the admin message to user.
        /// </summary>
        /// <param name="f_strMessage">Message text to be displayed.</param>
        /// <returns>Gets single object of the CFrmAdminMessageDisplay class.</returns>
        public static CFrmAdminMessageDisplay ShowMessage(string f_strMessage)
        {
            // All admin messages share one window. While it is open, a new message replaces the
            // text in place rather than opening another window.
            if (m_objFrmAdminMessageDisplay == null)
            {
                m_objFrmAdminMessageDisplay = new CFrmAdminMessageDisplay();
                // Positioning the form to the right bottom of the screen
                m_objFrmAdminMessageDisplay.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - m_objFrmAdminMessageDisplay.Width,
                    Screen.PrimaryScreen.WorkingArea.Bottom - m_objFrmAdminMessageDisplay.Height);
                // The window is shown before DisplayMessage runs, so any resize happens on the
                // visible window.
                m_objFrmAdminMessageDisplay.Show();

                m_objFrmAdminMessageDisplay.DisplayMessage(f_strMessage);
                // Re-anchor to the right bottom of the screen after any resize
                m_objFrmAdminMessageDisplay.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - m_objFrmAdminMessageDisplay.Width,
                    Screen.PrimaryScreen.WorkingArea.Bottom - m_objFrmAdminMessageDisplay.Height);
            }
            else
            {
                m_objFrmAdminMessageDisplay.DisplayMessage(f_strMessage);
            }
            return m_objFrmAdminMessageDisplay;
        }

        /// <summary>
        /// Method to display the message to the user.
        /// </summary>
        /// <param name="f_strMessage">Message text to be displayed.</param>
        private void DisplayMessage(string f_strMessage)
        {
            cTickerPlantRichTextBoxMessage.Text = f_strMessage;
            // Under 100 characters the designer sizes are kept (a 250x50 box in a 276x110 client
            // area). Above 4096 characters the window keeps whatever size it already has.
            if (cTickerPlantRichTextBoxMessage.TextLength >= 100 &&
                cTickerPlantRichTextBoxMessage.TextLength < 500)
            {
                // The form is 30 pixels wider than the box to leave side margins. A height of 200
                // leaves room under the box for the bottom-anchored Close button.
                cTickerPlantRichTextBoxMessage.Size = new Size(400, 120);
                this.Size = new Size(430, 200);
            }
            else if (cTickerPlantRichTextBoxMessage.TextLength >= 500 &&
                cTickerPlantRichTextBoxMessage.TextLength <= 4096)
            {
                cTickerPlantRichTextBoxMessage.Size = new Size(520, 120);
                this.Size = new Size(550, 200);
            }
        }

        /// <summary>
        /// Clicking the Close button closes this window.
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event Arguments being passed.</param>
        private void m_BtnClose_Click(object sender, EventArgs e)
        {
            // FormClosing clears this field too, so closing from the title bar also lets the next
            // ShowMessage build a fresh window.
            m_objFrmAdminMessageDisplay = null;
            this.Close();
        }

        /// <summary>
        /// Method will remove the singleton instance on window close.
        /// </summary>
        /// <param name="f_objSender">Sender of the event as object.</param>
        /// <param name="f_objArgs">Event Arguments being passed.</param>
        private void CFrmAdminMessageDisplay_FormClosing(object f_objSender, FormClosingEventArgs f_objArgs)
        {
            // Without this, ShowMessage would keep returning a closed form after any close path.
            m_objFrmAdminMessageDisplay = null;
        }

        #endregion
    }
}
