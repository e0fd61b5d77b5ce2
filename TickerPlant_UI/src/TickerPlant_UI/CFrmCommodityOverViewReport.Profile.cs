/*
 * Registers the report window's default column profile once for the type: the static constructor
 * builds a table of thirty-two column definitions and hands it to RegisterDefaultProfile under the
 * window's name. Each row pairs a column key with a numeric id, a header caption, a cell alignment
 * and a width. The rows run from date and day, through the three contract groups, to the totals
 * and stocks, with ids rising by one from 1721 to 1752. C# runs a static constructor before the
 * first instance is built, so registration happens before any window of this type exists.
 */
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityOverViewReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those
        /// its grids take (UpdateColumnProfileInGridView's three contract lists: date, day, each contract's date, open,
        /// high, low, close, change, volume and open interest, the spreads, the totals and the stocks), in that order,
        /// the totals and spreads as CallBackOnMainThread writes them. No file gives their ids: they are numbered from 1721.
        /// </summary>
        static CFrmCommodityOverViewReport()
        {
            // Each row holds its values in a fixed order: key, id, caption, alignment, width. The
            // 1M group has ten rows because it carries two spreads, 2M has nine and 3M has eight.
            // For example, 2M Contract is the thirteenth row and takes 1721 + 12 = 1733. The ids
            // are written by hand, not computed from position, so a new row stays in the run only
            // if it is given the next number. Dates are centred at 80, Day is left-aligned at 70,
            // prices and counts are right-aligned at 70, Diff columns are 60 and totals are 80.
            object[][] arrColumns = new object[][]
            {
                new object[] { "Date", 1721, "Date", DataGridViewContentAlignment.MiddleCenter, 80 },
                new object[] { "Day", 1722, "Day", DataGridViewContentAlignment.MiddleLeft, 70 },
                new object[] { TERMINAL_COLUMN_FIRST_CONTRACT_DATE, 1723, "1M Contract", DataGridViewContentAlignment.MiddleCenter, 80 },
                new object[] { TERMINAL_COLUMN_FIRST_CONTRACT_OPEN, 1724, "1M Open", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_FIRST_CONTRACT_HIGH, 1725, "1M High", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_FIRST_CONTRACT_LOW, 1726, "1M Low", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE, 1727, "1M Close", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_FIRST_CONTRACT_DIFF, 1728, "1M Diff", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME, 1729, "1M Volume", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_FIRST_CONTRACT_OI, 1730, "1M OI", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_FIRST_CONTRACT_1M3M_DIFF, 1731, "1M-3M Spread", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_FIRST_CONTRACT_1M2M_DIFF, 1732, "1M-2M Spread", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_SECOND_CONTRACT_DATE, 1733, "2M Contract", DataGridViewContentAlignment.MiddleCenter, 80 },
                new object[] { TERMINAL_COLUMN_SECOND_CONTRACT_OPEN, 1734, "2M Open", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_SECOND_CONTRACT_HIGH, 1735, "2M High", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_SECOND_CONTRACT_LOW, 1736, "2M Low", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE, 1737, "2M Close", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_SECOND_CONTRACT_DIFF, 1738, "2M Diff", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME, 1739, "2M Volume", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_SECOND_CONTRACT_OI, 1740, "2M OI", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_SECOND_CONTRACT_2M3M_DIFF, 1741, "2M-3M Spread", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_THIRD_CONTRACT_DATE, 1742, "3M Contract", DataGridViewContentAlignment.MiddleCenter, 80 },
                new object[] { TERMINAL_COLUMN_THIRD_CONTRACT_OPEN, 1743, "3M Open", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_THIRD_CONTRACT_HIGH, 1744, "3M High", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_THIRD_CONTRACT_LOW, 1745, "3M Low", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE, 1746, "3M Close", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_THIRD_CONTRACT_DIFF, 1747, "3M Diff", DataGridViewContentAlignment.MiddleRight, 60 },
                new object[] { TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME, 1748, "3M Volume", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { TERMINAL_COLUMN_THIRD_CONTRACT_OI, 1749, "3M OI", DataGridViewContentAlignment.MiddleRight, 70 },
                new object[] { "nOpenInterest", 1750, "Total OI", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_CONTRACT_VOLUME, 1751, "Total Volume", DataGridViewContentAlignment.MiddleRight, 80 },
                new object[] { TERMINAL_COLUMN_STOCKS, 1752, TERMINAL_COLUMN_DISPLAY_NAME_CONTRACT_STOCKS, DataGridViewContentAlignment.MiddleRight, 80 }
            };
            // This literal repeats the text returned by GetWindowName and
            // GetCommodityOverviewString and held in m_strFormName. Changing only one of them
            // separates the profile's key from the name the rest of the form reports, so keep all
            // four equal.
            RegisterDefaultProfile("CFrmCommodityOverViewReport", arrColumns);
        }
    }
}
