using System.Text;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmRolloverReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles (under its Name) before the first
        /// window reads them in SetAttributes: no file gives the rollover report's profile, so it shows the columns
        /// its own code lays out (UpdateColumnProfileInGridView) and builds its table with (DoTask), in that
        /// table's order: the symbol, LTP and its change, the rollover % of the expiry and the one before (D1, D2,
        /// headed by their dates), the 3- and 6-month average rollovers, the rollover cost of both (D3, D4), its
        /// 3-month average, the price and its change, the change across expiries, the last dividend and its
        /// ex-date. Column ids are their places in that order.
        /// </summary>
        static CFrmRolloverReport()
        {
            lock (m_objDefaultColumnProfiles)
            {
                if (!m_objDefaultColumnProfiles.ContainsKey("CFrmRolloverReport"))
                {
                    string[] arrColumns = {
                        "sSymbol", "Symbol", "nLTP", "LTP", TERMINAL_COLUMN_ROLLOVER_PERCENT_CHANGE, "% Chg",
                        "D1", "Rollover %", "D2", "Rollover %", TERMINAL_COLUMN_ROLLOVER_3M_AVG_COLUMN, "3M Avg Rollover %",
                        TERMINAL_COLUMN_ROLLOVER_6M_AVG_COLUMN, "6M Avg Rollover %", "D3", "Rollover Cost %", "D4", "Rollover Cost %",
                        TERMINAL_COLUMN_ROLLOVER_3M_AVG2_COLUMN, "3M Avg Rollover Cost %", "Price", "Price",
                        TERMINAL_COLUMN_NPERCENT_CHANGE, "% Change", TERMINAL_COLUMN_EXPIRY_CHANGE, "Expiry Change",
                        TERMINAL_COLUMN_DIVIDENDS, "Dividend", TERMINAL_COLUMN_DIVIDENDS_EXDATE, "Ex-Date" };
                    CUIColumnInfo l_objDefault = new CUIColumnInfo();
                    int nCnt = 0;
                    for (int i = 0; i < arrColumns.Length; i += 2)
                    {
                        l_objDefault.m_objColumnAttr[nCnt].m_btName = Encoding.ASCII.GetBytes(arrColumns[i]);
                        l_objDefault.m_objColumnAttr[nCnt].m_nColoumnId = nCnt + 1;
                        l_objDefault.m_objColumnAttr[nCnt].m_btDisplayName = Encoding.ASCII.GetBytes(arrColumns[i + 1]);
                        l_objDefault.m_objColumnAttr[nCnt].m_Alignment = (i == 0) ? DataGridViewContentAlignment.MiddleLeft : DataGridViewContentAlignment.MiddleRight;
                        l_objDefault.m_objColumnAttr[nCnt].m_nWidth = (i == 0) ? 120 : 80;
                        nCnt++;
                    }
                    l_objDefault.ColumnProperites.m_nNoOfColumns = nCnt;
                    l_objDefault.ColumnProperites.m_nNoOfSelectedColumns = nCnt;
                    l_objDefault.ColumnProperites.m_nNoOfMandatoryColumns = 1;
                    l_objDefault.ColumnProperites.m_nMinNoOfColumnsToSelect = 1;
                    m_objDefaultColumnProfiles["CFrmRolloverReport"] = l_objDefault;
                }
            }
        }
    }
}
