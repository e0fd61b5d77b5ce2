/*
 * Dialog that asks for a profile name and passes it to subscribers of m_eventSaveProfileName. The
 * constructor fills the combo box with the given names, adding the placeholder "NEW" when no
 * current profile is passed, and Load centres the form and shows that profile. Key handlers keep
 * the name starting with a letter. Enter runs the same save path as the Save button, and Escape or
 * Cancel just closes the form.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;


namespace TickerPlant_UI
{
    public partial class CFrmProfileDetails : Form
    {     
        /// <summary>
        /// Signature for the save event; the argument is the combo box text exactly as typed, not
        /// trimmed.
        /// </summary>
        public delegate void m_objSaveProfileName(string f_strProfileName);
        private string m_strProfile = "";

        public event m_objSaveProfileName m_eventSaveProfileName;

        /// <summary>
        /// Becomes true only on the save path, after a name other than empty or "NEW" has been sent
        /// to the event and Close has been called; Cancel and Escape leave it false.
        /// </summary>
        public bool m_bProfileSaved = false;
        public bool ProfileSaved
        {
            get { return m_bProfileSaved; }
            set { m_bProfileSaved = value; }
        }


        public CFrmProfileDetails(ArrayList f_objArrayList, string f_strProfile)
        {
            InitializeComponent();

            // With no current profile, "NEW" is appended to the caller's own list, not a copy, and
            // becomes the name Load shows; Save then refuses it until the user types a real name.
            if (f_strProfile == "")
            {
                f_objArrayList.Add("NEW");
                f_strProfile = "NEW";
            }

            foreach (string f_strProfileName in f_objArrayList)
            {
                m_ComboBoxProfileName.Items.Add(f_strProfileName);
            }

            m_strProfile = f_strProfile;
        }

        private void m_ButtonSave_Click(object sender, EventArgs e)
         {
            // The placeholder is rejected before the empty check, so it can never reach the event.
            if (m_ComboBoxProfileName.Text == "NEW")
            {
                CTopMostMessageBox.Show("Please Enter Profile Name", "Market Watch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_ComboBoxProfileName.Focus();
                return;
            }

            if (m_ComboBoxProfileName.Text != "")
            {
                // Raised before Close, so handlers run while the form is still open; with no
                // subscriber the form just closes.
                if (m_eventSaveProfileName != null)
                {
                    m_eventSaveProfileName(m_ComboBoxProfileName.Text);
                }

                this.Close();                
            }
            else
            {
                CTopMostMessageBox.Show("Please Enter Profile Name", "Market Watch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            m_bProfileSaved = true;
        }        
        
        private void CFrmProfileDetails_Load(object sender, EventArgs e)
        {
            // Centres the form in the primary screen's working area. For example, with Left 0,
            // Right 1920 and Width 218, Left is 960 - 109 = 851.
            this.Left = ((Screen.PrimaryScreen.WorkingArea.Left + Screen.PrimaryScreen.WorkingArea.Right) / 2) - (this.Width / 2);
            this.Top = ((Screen.PrimaryScreen.WorkingArea.Top + Screen.PrimaryScreen.WorkingArea.Bottom) / 2) - (this.Height / 2);
            m_ComboBoxProfileName.Focus();
            // Text is set only when the list has items, and then m_strProfile is shown even if it
            // is not one of them.
            if (m_ComboBoxProfileName.Items.Count > 0)
            {
                m_ComboBoxProfileName.Text = m_strProfile;
            }
        }

        private void m_ComboBoxProfileName_KeyPress(object sender, KeyPressEventArgs e)
        {
            int f_nKeyChar = Convert.ToInt32(e.KeyChar);

            // Spaces and points are refused at any position in the name.
            if (f_nKeyChar == CUIConstants.VAL_ASCII_Space || f_nKeyChar == CUIConstants.VAL_ASCII_Point)
            {
                e.Handled = true;
                return;
            }

            else if (m_ComboBoxProfileName.SelectionLength > 0 && m_ComboBoxProfileName.SelectionStart == 0 || m_ComboBoxProfileName.Text.Length == 0)
            {
                // Reached when the key would become the first character: the box is empty, or a
                // selection starting at position 0 is being replaced (&& binds tighter than ||).
                // Then only ASCII letters pass. Keys typed after the first character fall through
                // unhandled.
                if ((f_nKeyChar >= CUIConstants.VAL_ASCII_a && f_nKeyChar <= CUIConstants.VAL_ASCII_z) || (f_nKeyChar >= CUIConstants.VAL_ASCII_A && f_nKeyChar <= CUIConstants.VAL_ASCII_Z))
                {
                    e.Handled = false;                    
                }
                else
                {
                    e.Handled = true;
                }
                return;
            }
        }

        private void m_ComboBoxProfileName_TextChanged(object sender, System.EventArgs e)
        {
            // Catches leading digits that KeyPress cannot stop, such as pasted text.
            if (m_ComboBoxProfileName.Text.Trim() != "" && m_ComboBoxProfileName.Text != "NEW")
            {
                string f_strProfileName = m_ComboBoxProfileName.Text.Trim();
                char f_strCharacter = Convert.ToChar(f_strProfileName.Substring(0, 1));
                int f_nKeyChar = Convert.ToInt32(f_strCharacter);
                if (f_nKeyChar >= CUIConstants.VAL_ASCII_0 && f_nKeyChar <= CUIConstants.VAL_ASCII_9)
                {
                    // Assigning Text raises TextChanged again, so leading digits are stripped one
                    // per pass: "12ab" becomes "2ab" and then "ab".
                    m_ComboBoxProfileName.Text = m_ComboBoxProfileName.Text.Remove(0, 1);
                }
            }
        }

        private void m_ComboBoxProfileName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the full save path, including the "NEW" and empty checks; the null
                // sender and args are not read there.
                m_ButtonSave_Click(null, null);
                return;
            }
        }

        private void CFrmProfileDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape closes it even while the combo box has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
        }

        private void m_ButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
