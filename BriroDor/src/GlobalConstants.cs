/*
 * Provides a comparer that orders values from largest to smallest as doubles, and a class holding
 * column-name constants plus one static quick-watch flag. The two classes share no state.
 */
using System;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_UI;


namespace BriroDor
{
    public class CompareDoubleValueClass:System.Collections.IComparer
    {
        int System.Collections.IComparer.Compare(Object l_objx, Object l_objy)
        {
            Double l_dX=Convert.ToDouble(l_objx);
            Double l_dY=Convert.ToDouble(l_objy);

            // Results are reversed so larger values sort first: comparing 5 with 3 returns -1, so
            // sorting 3 and 5 gives 5, 3.
            if (l_dX > l_dY)
            {
                return -1;
            }
            else if (l_dX == l_dY)
            {
                return 0;
            }
            else if (l_dX < l_dY)
            {
                return 1;
            }
            else
            {
                // Reached only when a NaN fails all three comparisons, so NaN compares equal to
                // any value.
                return 0;
            }

        }
    }



    public class CToolBarConstants
    {
        public const string LORVADEX_COL_SCRIPCODE = "nScripCode";
        public const string LORVADEX_COL_SYMBOL = "sBSESymbol";
        public const string LORVADEX_COL_SERIES = "sSeries";
        public const string LORVADEX_COL_ISIN = "sISIN";

        /// <summary>
        /// Static, so one value is shared by every caller in the process.
        /// </summary>
        private static bool m_bCheckQuickWatchChecked;

        public static bool QuickWatchChecked
        {
            get
            {
                return m_bCheckQuickWatchChecked;
            }
            set
            {
                m_bCheckQuickWatchChecked = value;
            }
        }
    }
}
