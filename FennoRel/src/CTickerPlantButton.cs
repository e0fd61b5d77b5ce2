/*
 * A button with fixed colours, a bold Tahoma font and a 67 by 25 size. Releasing the mouse over it
 * brings its parent form to the front.
 */
using System.Windows.Forms;
using System.Drawing;

namespace FennoRel
{
    public class CTickerPlantButton : Button
    {

        public CTickerPlantButton()
        {
            BackColor = SystemColors.ButtonFace;
            FlatStyle = FlatStyle.Standard;
            Size = new Size(67, 22);
            Font = new Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            // This is set after Size, so the final height is 25, not 22.
            Height = 25;
            UseVisualStyleBackColor = false;
            MouseUp += new MouseEventHandler(CTickerPlantButton_MouseUp);
        }

        private void CTickerPlantButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (FindForm() != null)
            {
                FindForm().BringToFront();
            }
        }
    }
}
