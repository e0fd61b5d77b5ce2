#region Using Directives

using System;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;

#endregion

namespace TickerPlant_UI
{
    /// <summary>
    /// Form To Save WorkSpace.
    /// </summary>
    public partial class CFrmWorkSpaceSave : Form
    {

        #region Private Data Members

        /// <summary>
        /// Stays empty when the dialog closes through Cancel or the window's close box; callers can
        /// treat empty as "not saved".
        /// </summary>
        private string m_strWorkSpaceName = "";

        #endregion

        #region Constructors

        public CFrmWorkSpaceSave() { InitializeComponent(); }

        #endregion

        #region Public Properties

        public string WorkSpaceName
        {
            get { return m_strWorkSpaceName; }
            // The setter ignores the value while the text box is empty, so WorkSpaceName keeps its
            // old value until text has been typed.
            set { if (m_TxtWorkSpaceName.Text.Length > 0) { m_strWorkSpaceName = value; } }
        }

        #endregion

        #region Private Methods

        #region Control Events
        /// <summary>
        /// Handles Cancel Button Click.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Data</param>
        private void m_BtnCancelWorkSpace_Click(object sender, EventArgs e)
        {
            this.Close();
            
        }

        /// <summary>
        /// Handles Workspace Save Button Click.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Data.</param>
        private void m_BtnSaveWorkSpace_Click(object sender, EventArgs e)
        {
            // Length is checked before trimming, so "ab " passes and the stored name can still be
            // shorter than two characters.
            if (m_TxtWorkSpaceName.Text.Length < 2)
            {
                CTopMostMessageBox.Show("Profile Name Can Not be Less Than 2 Characters", "WorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            WorkSpaceName = m_TxtWorkSpaceName.Text.Trim();
            // The form closes without setting DialogResult, so callers must read WorkSpaceName to
            // tell a save from a cancel.
            this.Close();
        }

        /// <summary>
        /// Form Load Handler.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Data</param>
        private void CFrmWorkSpaceSave_Load(object sender, EventArgs e)
        {
            this.m_TxtWorkSpaceName.Focus();
            // Save starts disabled and is enabled by TextChanged once any text exists.
            this.m_BtnSaveWorkSpace.Enabled = false;
        }
        
        /// <summary>
        /// Handles Workspace TextBox Text Changed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Data</param>
        private void m_TxtWorkSpaceName_TextChanged(object sender, EventArgs e)
        {
            if (m_TxtWorkSpaceName.Text.Length > 0)
            {
                m_BtnSaveWorkSpace.Enabled = true;
                return;
            }
            m_BtnSaveWorkSpace.Enabled = false;
        }
  

        /// <summary>
        /// Saves WorkSpace on Enter Key.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Data</param>
        private void m_TxtWorkSpaceName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Enter))
            {
                // Enter runs the same length check as the Save button, even while Save is
                // disabled; the handler does not use its null sender and args.
                m_BtnSaveWorkSpace_Click(null, null);
            }
        }
        /// <summary>
        /// Allows Only Alphabets and Digits; First Character Must Be An Alphabet.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Data</param>
        private void m_TxtWorkSpaceName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress filters typed characters only; text pasted or set in code bypasses these
            // checks.
            int nAscii = e.KeyChar;
            if (m_TxtWorkSpaceName.Text.Length >= 1)
            {
                if (nAscii >= CUIConstants.VAL_ASCII_A && nAscii <= CUIConstants.VAL_ASCII_Z || nAscii >= CUIConstants.VAL_ASCII_a && nAscii <= CUIConstants.VAL_ASCII_z || nAscii >= CUIConstants.VAL_ASCII_0 && nAscii <= CUIConstants.VAL_ASCII_9 || nAscii == CUIConstants.VAL_ASCII_BACKSPACE)
                {
                    e.Handled = false;
                }
                else
                { e.Handled = true; }
            }
            else
            {
                // An empty box accepts only letters and backspace, so a name cannot begin with a
                // digit. A caret moved to position 0 in a non-empty box still takes the other
                // branch.
                if (nAscii >= CUIConstants.VAL_ASCII_A && nAscii <= CUIConstants.VAL_ASCII_Z || nAscii >= CUIConstants.VAL_ASCII_a && nAscii <= CUIConstants.VAL_ASCII_z || nAscii == CUIConstants.VAL_ASCII_BACKSPACE)
                {
                    e.Handled = false;
                }
                else
                { e.Handled = true; }
            }
        }
        #endregion
        #endregion

    }
}
