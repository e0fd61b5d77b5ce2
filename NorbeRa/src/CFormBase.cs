using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace NorbeRa
{
    public class CFormBase : System.Windows.Forms.Form
    {
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(int hWnd);

        

        public CFormBase()
        {
        }

        //************************************************************************************************
        # region Methods        

        /// <summary>
        /// Places the form in the centre of the primary screen's working area.
        /// </summary>
        public void SetCenterScreen()
        {
            int wide;
            int height;


            Rectangle r = Screen.PrimaryScreen.WorkingArea;

            wide = r.Width;
            height = Screen.PrimaryScreen.WorkingArea.Height;

            this.Location = new Point(r.X + wide / 2 - this.Width / 2, r.Y + height / 2 - this.Height / 2);
        }

        /// <summary>
        /// This is used to set focus on window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BringWindowOnTop(object sender, EventArgs e)
        {            
            SetForegroundWindow(((Form)sender).Handle.ToInt32());
            return;
        }

        # endregion
    }
}
