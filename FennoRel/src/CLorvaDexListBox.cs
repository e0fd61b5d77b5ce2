/*
 * List box with a single-line border, bold font and fixed height, whose mouse-up brings the owning
 * form to the front unless that form is TopMost.
 */
using System.Drawing;
using System.Windows.Forms;
namespace FennoRel
{
    /// <summary>
    /// LorvaDex LIST BOX CONTROL
    /// </summary>
    public class CLorvaDexListBox : ListBox
    {        
        public CLorvaDexListBox()
        {
            /// FIXED SINGLE IS BORDER DETAILS
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormattingEnabled = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            base.Height = 18;                        
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CLorvaDexListBox_MouseUp);
        }        
        private void CLorvaDexListBox_MouseUp(object sender, MouseEventArgs e)
        {
            // FindForm must find a form here, or the call on its result fails.
            if (!this.FindForm().TopMost)
            {
                this.FindForm().BringToFront();
            }
        }      
     }
}
