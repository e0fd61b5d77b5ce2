/*
 * Orders list-view rows first by each row's image index and then by the row's text. The text is
 * compared with the number-aware comparer, so for equal images "9" sorts before "10" when both
 * texts are numbers.
 */
using System.Collections.Generic;

namespace TickerPlant_UI
{
    public class CImageTextComparer:System.Collections.IComparer
    {
        /// <summary>
        /// Case insensitive comparer object
        /// </summary>
        private CNumberCaseInsensitiveComparer m_objObjectCompare;
        
        public CImageTextComparer()
        {
            m_objObjectCompare = new CNumberCaseInsensitiveComparer();
        }

        public int Compare(object f_objX, object f_objY)
        {
            int msugUListViewItemX;
            System.Windows.Forms.ListViewItem objListViewItemX;

            objListViewItemX = (System.Windows.Forms.ListViewItem)f_objX;
            msugUListViewItemX = objListViewItemX.ImageIndex;

            int msugIListViewItemY;
            System.Windows.Forms.ListViewItem objListViewItemY;

            objListViewItemY = (System.Windows.Forms.ListViewItem)f_objY;
            msugIListViewItemY = objListViewItemY.ImageIndex;

            // A lower image index sorts first no matter what the text says. Only rows that share
            // an image index reach the text comparison.
            if (msugUListViewItemX < msugIListViewItemY)
            {
                return -1;
            }
            else if (msugUListViewItemX == msugIListViewItemY)
            {
                return m_objObjectCompare.Compare(objListViewItemX.Text, objListViewItemY.Text);
            }
            else
            {
                return 1;
            }
        }
    }
}
