/*
 * Builds the default column profile for the online bulk deal window and registers it once, under
 * the form's name, in the base's table of default profiles. The static constructor runs first and
 * stores the result of BulkDealDefaultColumns. That method fills a CUIColumnInfo slot by slot
 * through AddDefaultColumn, which writes at a running counter and then advances it. Each column's
 * position field is set from that counter just before the column is added, so every recorded
 * position matches the slot the column lands in.
 */
using System.Text;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmOnlineBulkDeal
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles (under its Name) before the first window
        /// reads them in SetAttributes. No file gives this window's profile; it takes the columns, ids, headers and widths
        /// of the same deals grid in the market watch's online bulk deal view (CFrmMarketWatchBulkDeal.FillDefaultProfile,
        /// "CFrmMarketWatchBulkDealOnline"), the hidden key and chart columns last. The F&amp;O bulk deal window shows the same.
        /// </summary>
        static CFrmOnlineBulkDeal()
        {
            // The lock makes the check and the insert on the shared profile table one step.
            lock (m_objDefaultColumnProfiles)
            {
                // An entry already stored under this name is kept and never overwritten.
                if (!m_objDefaultColumnProfiles.ContainsKey("CFrmOnlineBulkDeal"))
                {
                    m_objDefaultColumnProfiles["CFrmOnlineBulkDeal"] = BulkDealDefaultColumns();
                }
            }
        }

        internal static CUIColumnInfo BulkDealDefaultColumns()
        {
            CUIColumnInfo l_objDefault = new CUIColumnInfo();
            // nCnt is both the next slot to fill and, after the last add, the column count. For
            // example, Time lands in slot 0, Symbol in 1 and Descr. in 2.
            int nCnt = 0;
            l_objDefault.m_objColumnPos.TERMINAL_COLUMN_DT_DATE_TIME = nCnt;
            AddDefaultColumn(l_objDefault, ref nCnt, "dtDateTime", 1345, "Time", DataGridViewContentAlignment.MiddleLeft, 80);
            l_objDefault.m_objColumnPos.TERMINAL_COLUMN_SSYMBOL = nCnt;
            AddDefaultColumn(l_objDefault, ref nCnt, "sSymbol", 1024, "Symbol", DataGridViewContentAlignment.MiddleLeft, 80);
            l_objDefault.m_objColumnPos.TERMINAL_COLUMN_SSYMBOL_INFO = nCnt;
            AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_SSYMBOL_INFO, 1257, "Descr.", DataGridViewContentAlignment.MiddleLeft, 150);
            l_objDefault.m_objColumnPos.TERMINAL_COLUMN_NDIFF_VOLUME = nCnt;
            AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_NDIFF_VOLUME, 1001, "D.Vol", DataGridViewContentAlignment.MiddleRight, 60);
            l_objDefault.m_objColumnPos.TERMINAL_COLUMN_FOREX_CONTRACTS_TRADED = nCnt;
            AddDefaultColumn(l_objDefault, ref nCnt, "nContractsTraded", 1204, "ContractsTraded", DataGridViewContentAlignment.MiddleRight, 100);
            l_objDefault.m_objColumnPos.TERMINAL_COLUMN_NTRADED_VALUE = nCnt;
            AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_NTRADED_VALUE, 1051, TERMINAL_COLUMN_DISPLAY_NAME_DIFF_VALUE_IN_CRORE, DataGridViewContentAlignment.MiddleRight, 80);
            l_objDefault.m_objColumnPos.TERMINAL_COLUMN_BUY_SELL_INDICATOR = nCnt;
            AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_BUY_SELL_INDICATOR, 1113, TERMINAL_COLUMN_DISPLAY_NAME_BUY_SELL_INDICATOR, DataGridViewContentAlignment.MiddleLeft, 40);
            l_objDefault.m_objColumnPos.TERMINAL_COLUMN_NLTP = nCnt;
            // The grid's painting and export code look up columns such as "nLastTradedPrice",
            // "sSymbol" and "Key" by these exact names, so renaming one here breaks that colouring
            // or export.
            AddDefaultColumn(l_objDefault, ref nCnt, "nLastTradedPrice", 1064, "LTP", DataGridViewContentAlignment.MiddleRight, 80);
            l_objDefault.m_objColumnPos.TERMINAL_COLUMN_PERCENT_CHANGE = nCnt;
            AddDefaultColumn(l_objDefault, ref nCnt, "%Change", 1016, "%Chg", DataGridViewContentAlignment.MiddleRight, 60);
            l_objDefault.m_objColumnPos.TERMINAL_COLUMN_NAVERAGE = nCnt;
            AddDefaultColumn(l_objDefault, ref nCnt, "nAverage", 1096, TERMINAL_COLUMN_DISPLAY_NAME_DAVGPRICE, DataGridViewContentAlignment.MiddleRight, 80);
            l_objDefault.m_objColumnPos.TERMINAL_COLUMN_NHIGH_PRICE = nCnt;
            AddDefaultColumn(l_objDefault, ref nCnt, "nHighPrice", 1376, "HighPrice", DataGridViewContentAlignment.MiddleRight, 80);
            l_objDefault.m_objColumnPos.TERMINAL_COLUMN_NLOW_PRICE = nCnt;
            AddDefaultColumn(l_objDefault, ref nCnt, "nLowPrice", 1377, "LowPrice", DataGridViewContentAlignment.MiddleRight, 80);
            l_objDefault.m_objColumnPos.TERMINAL_COLUMN_KEY = nCnt;
            AddDefaultColumn(l_objDefault, ref nCnt, "Key", 1272, "Key", DataGridViewContentAlignment.MiddleRight, 80);
            l_objDefault.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nCnt;
            AddDefaultColumn(l_objDefault, ref nCnt, "SymbolForChart", 1273, "SymbolForChart", DataGridViewContentAlignment.MiddleRight, 80);
            l_objDefault.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nCnt;
            AddDefaultColumn(l_objDefault, ref nCnt, "SeriesForChart", 1274, "SeriesForChart", DataGridViewContentAlignment.MiddleRight, 80);
            // Fifteen columns are added, so nCnt is 15 here, and every one of them starts out
            // selected.
            l_objDefault.ColumnProperites.m_nNoOfColumns = nCnt;
            l_objDefault.ColumnProperites.m_nNoOfSelectedColumns = nCnt;
            // At least one column must stay selected, and one is mandatory.
            l_objDefault.ColumnProperites.m_nNoOfMandatoryColumns = 1;
            l_objDefault.ColumnProperites.m_nMinNoOfColumnsToSelect = 1;
            return l_objDefault;
        }

        /// <summary>
        /// Writes into the existing slot at f_nCnt and allocates nothing, so the attribute array
        /// must already hold enough slots for every column added.
        /// </summary>
        private static void AddDefaultColumn(CUIColumnInfo f_objColumnInfo, ref int f_nCnt, string f_strName, int f_nColumnId, string f_strDisplayName, DataGridViewContentAlignment f_objAlignment, int f_nWidth)
        {
            // Names are stored as ASCII bytes, so any non-ASCII character would become '?'.
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_btName = Encoding.ASCII.GetBytes(f_strName);
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_nColoumnId = f_nColumnId;
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_btDisplayName = Encoding.ASCII.GetBytes(f_strDisplayName);
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_Alignment = f_objAlignment;
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_nWidth = f_nWidth;
            // The counter advances only after every field of the slot is written, so the next call
            // fills the next slot.
            f_nCnt++;
        }
    }
}
