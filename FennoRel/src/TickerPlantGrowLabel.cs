using System;
using System.Drawing;
using System.Windows.Forms;
namespace FennoRel
{
    /// <summary>
    /// Label of fixed width that grows in height to show all of its wrapped text (an address).
    /// </summary>
    public class TickerPlantGrowLabel : Label
    {
        public TickerPlantGrowLabel()
            : base()
        {
            this.AutoSize = false;
            this.Font = new System.Drawing.Font(CUICommonConstants.TERMINAL_DEFAULT_FONT_FAMILY, 8.25F, System.Drawing.FontStyle.Regular);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ResizeToText();
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ResizeToText();
        }
        /// <summary>
        /// Sets the height the text needs when wrapped at the label's width.
        /// </summary>
        private void ResizeToText()
        {
            Size objSize = TextRenderer.MeasureText(this.Text, this.Font, new Size(this.Width, int.MaxValue), TextFormatFlags.WordBreak);
            int nHeight = objSize.Height + this.Padding.Vertical;
            if (this.Height != nHeight)
            {
                this.Height = nHeight;
            }
        }
    }
}
