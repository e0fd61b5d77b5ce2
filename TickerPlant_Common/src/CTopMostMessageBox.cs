/*
 * Shows a standard modal message box above other windows by giving it a topmost owner form. The
 * shorter overloads fill in an empty title, an OK button and no icon, then call the four-argument
 * version. That version creates a 1-by-1 owner, shows it, makes it topmost and passes it to
 * MessageBox.Show, then returns the button the user chose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TickerPlant_Common
{
    public static class CTopMostMessageBox
    {
        public static DialogResult Show(String f_strMessage)
        {
            return CTopMostMessageBox.Show(f_strMessage, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(String f_strMessage, String f_strTitle)
        {
            return CTopMostMessageBox.Show(f_strMessage, f_strTitle, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(String f_strMessage, String f_strTitle, MessageBoxButtons buttons)
        {
            return CTopMostMessageBox.Show(f_strMessage, f_strTitle, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(String f_strMessage, String f_strTitle, MessageBoxButtons buttons, MessageBoxIcon Icon)
        {
            Form frmTopMost = new Form();

            frmTopMost.Text = f_strTitle;
            frmTopMost.Icon = CCommonFunctions.GetIcon();
            frmTopMost.Size = new System.Drawing.Size(1,1);
            frmTopMost.StartPosition = FormStartPosition.Manual;

            //Get the location at which the form is to be kept hidden
            Rectangle rectMonitorBounds = SystemInformation.VirtualScreen;
            frmTopMost.Location = new Point(rectMonitorBounds.Bottom + 10 , rectMonitorBounds.Right + 10);

            //Show the form and bring it to the top
            frmTopMost.Show();
            frmTopMost.Focus();
            frmTopMost.BringToFront();
            frmTopMost.TopMost = true;

            //Get the result from the message box
            DialogResult result = MessageBox.Show(frmTopMost, f_strMessage, f_strTitle, buttons, Icon);

            // A new owner form is built on every call, so it is disposed here once the modal box
            // has returned its result.
            frmTopMost.Dispose();

            return result;
        }
    }
}
