using System.Drawing;
using System.Windows.Forms;
namespace FennoRel
{
    /// <summary>
    /// Standard-styled rich text box: regular Tahoma, as the other terminal controls.
    /// </summary>
    public class CTickerPlantRichTextBox : RichTextBox
    {
        public CTickerPlantRichTextBox()
            : base()
        {
            this.Font = new System.Drawing.Font(CUICommonConstants.TERMINAL_DEFAULT_FONT_FAMILY, 8.25F, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// Prints the text from f_nCharFrom (up to f_nCharTo) on the page of f_objPrintPageEventArgs, in the box's font,
        /// within the page's margins, and returns the index of the first character that did not fit: the news detail
        /// window (010) calls it again for the next page while that is below the text's length.
        /// </summary>
        public int Print(int f_nCharFrom, int f_nCharTo, System.Drawing.Printing.PrintPageEventArgs f_objPrintPageEventArgs)
        {
            string l_strText = this.Text;
            f_nCharTo = System.Math.Min(f_nCharTo, l_strText.Length);
            if (f_nCharFrom >= f_nCharTo)
            {
                f_objPrintPageEventArgs.HasMorePages = false;
                return f_nCharTo;
            }
            string l_strRest = l_strText.Substring(f_nCharFrom, f_nCharTo - f_nCharFrom);
            Rectangle l_objBounds = f_objPrintPageEventArgs.MarginBounds;
            int l_nCharsFitted, l_nLinesFilled;
            using (StringFormat l_objFormat = new StringFormat())
            {
                l_objFormat.Trimming = StringTrimming.Word;
                f_objPrintPageEventArgs.Graphics.MeasureString(l_strRest, this.Font, l_objBounds.Size, l_objFormat, out l_nCharsFitted, out l_nLinesFilled);
                f_objPrintPageEventArgs.Graphics.DrawString(l_strRest.Substring(0, l_nCharsFitted), this.Font, Brushes.Black, l_objBounds, l_objFormat);
            }
            int l_nNext = f_nCharFrom + System.Math.Max(l_nCharsFitted, 1);
            f_objPrintPageEventArgs.HasMorePages = l_nNext < f_nCharTo;
            return l_nNext;
        }
    }
}
