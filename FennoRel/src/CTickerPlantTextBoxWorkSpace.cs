/*
 * Workspace-name box for a toolbar: its key handlers filter typing so a name starts with a letter
 * and then continues with letters or digits, and they store the current text as the name when
 * Enter is pressed. The constructor attaches two KeyUp handlers and one KeyPress handler. Enter
 * reaches the name either through KeyUp or through a KeyPress that ProcessDialogKey raises itself.
 * The name is kept in one field, which WSName can also read or set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FennoRel
{
    public class CTickerPlantTextBoxWorkSpace : ToolStripTextBox
    {
        private IContainer components;
        /// <summary>
        /// Holds the name last captured on Enter or set through WSName, and stays null until either
        /// happens.
        /// </summary>
        private String m_strWSName;

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // components stays null unless InitializeComponent has run, hence the null check.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region IntializeComponent
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        public String WSName
        {
            get
            {
                return m_strWSName;
            }
            set
            {
                m_strWSName = value;
            }
        }

        public CTickerPlantTextBoxWorkSpace()
        {
            this.KeyPress += new KeyPressEventHandler(this.CTickerPlantWorkSpaceTextBox_KeyPress);
            // Both KeyUp handlers run on every key release, in this order: the digit clean-up runs
            // before the Enter capture.
            this.KeyUp += new KeyEventHandler(CTickerPlantTextBoxWorkSpace_KeyUp);
            this.KeyUp += new KeyEventHandler(CTickerPlantWorkSpaceTextBox_KeyUp);
            this.Font = new Font("Tahoma",8.25F,FontStyle.Regular);
            this.Height = 18;
            base.MaxLength = 25;
            // An empty menu takes the place of the default text box menu, so right-click offers no
            // edit commands such as paste.
            this.TextBox.ContextMenu = new ContextMenu();
        }

        private void CTickerPlantTextBoxWorkSpace_KeyUp(object sender, KeyEventArgs e)
        {
            int intKeyCode = (int)e.KeyCode;
            int intTextLength = this.Text.Length;

            // If one character is left and the released key's code is in the digit range, the text
            // is cleared. For example, with "a" in the box and the caret before it, pressing 5 is
            // refused by KeyPress, and this then clears "a".
            if (intTextLength == 1)
            {
                if (intKeyCode >= CUICommonConstants.VAL_ASCII_0 && intKeyCode <= CUICommonConstants.VAL_ASCII_9)
                {
                    this.Text = "";
                }
            }
        }

        private void CTickerPlantWorkSpaceTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Pressing Enter can store the same text twice, once here and once in the KeyPress
                // handler.
                m_strWSName = this.Text;
            }
        }

        /// <summary>
        /// In a menu that has the keyboard (Mono's drop-downs), Enter reaches the menu's items before the box: the box
        /// would be clicked and the menu closed. Enter is handed to the box's KeyPress, where the name is taken.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                // Keys.Return is 13, so this raises KeyPress with a carriage-return character,
                // which the handler below treats as Enter.
                OnKeyPress(new KeyPressEventArgs(Convert.ToChar(Keys.Return)));
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void CTickerPlantWorkSpaceTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            int intKeyCode = e.KeyChar;
            // Text does not yet include the typed character here, so a selection or caret at the
            // start means this will be the first character, and that must be a letter.
            if (this.SelectionStart > 0)
            {
                // Past the first position, letters, digits and backspace pass, and anything else
                // is suppressed through Handled.
                if ((intKeyCode >= CUICommonConstants.VAL_ASCII_A && intKeyCode <= CUICommonConstants.VAL_ASCII_Z) || (intKeyCode >= CUICommonConstants.VAL_ASCII_a && intKeyCode <= CUICommonConstants.VAL_ASCII_z) || (intKeyCode >= CUICommonConstants.VAL_ASCII_0 && intKeyCode <= CUICommonConstants.VAL_ASCII_9) || intKeyCode == CUICommonConstants.VAL_ASCII_BACKSPACE)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                if ((intKeyCode >= CUICommonConstants.VAL_ASCII_A && intKeyCode <= CUICommonConstants.VAL_ASCII_Z) || (intKeyCode >= CUICommonConstants.VAL_ASCII_a && intKeyCode <= CUICommonConstants.VAL_ASCII_z) ||  intKeyCode == CUICommonConstants.VAL_ASCII_BACKSPACE)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }

            // This runs whatever Handled was set to above, so a Return character always stores the
            // text as the name.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                m_strWSName = this.Text;
            }
        }
    }
}
