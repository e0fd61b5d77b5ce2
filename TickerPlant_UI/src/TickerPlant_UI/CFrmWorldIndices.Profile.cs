using System.Text;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmWorldIndices
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles (under its Name) before the first
        /// window reads them in SetAttributes: no file gives the world indices' profile, so it shows what its own
        /// code reads and colours, the index, its value, change and % change, then the hidden chart columns
        /// (Key 1272 and SymbolForChart 1273, the ids its workspace code gives them).
        /// </summary>
        static CFrmWorldIndices()
        {
            lock (m_objDefaultColumnProfiles)
            {
                if (!m_objDefaultColumnProfiles.ContainsKey("CFrmWorldIndices"))
                {
                    CUIColumnInfo l_objDefault = new CUIColumnInfo();
                    int nCnt = 0;
                    AddDefaultColumn(l_objDefault, ref nCnt, "IndexName", 1, "Index", DataGridViewContentAlignment.MiddleLeft, 200);
                    l_objDefault.m_objColumnPos.TERMINAL_COLUMN_INDEX_VALUE = nCnt;
                    AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_INDEX_VALUE, 2, "Value", DataGridViewContentAlignment.MiddleRight, 90);
                    l_objDefault.m_objColumnPos.TERMINAL_COLUMN_INDEX_CHANGE = nCnt;
                    AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_INDEX_CHANGE, 3, "Change", DataGridViewContentAlignment.MiddleRight, 80);
                    l_objDefault.m_objColumnPos.TERMINAL_COLUMN_INDEX_PERCENTCHANGE = nCnt;
                    AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_INDEX_PERCENTCHANGE, 4, "% Change", DataGridViewContentAlignment.MiddleRight, 80);
                    l_objDefault.m_objColumnPos.TERMINAL_COLUMN_KEY = nCnt;
                    AddDefaultColumn(l_objDefault, ref nCnt, "Key", 1272, "Key", DataGridViewContentAlignment.MiddleRight, 80);
                    l_objDefault.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nCnt;
                    AddDefaultColumn(l_objDefault, ref nCnt, "SymbolForChart", 1273, "SymbolForChart", DataGridViewContentAlignment.MiddleRight, 80);
                    l_objDefault.ColumnProperites.m_nNoOfColumns = nCnt;
                    l_objDefault.ColumnProperites.m_nNoOfSelectedColumns = nCnt;
                    l_objDefault.ColumnProperites.m_nNoOfMandatoryColumns = 1;
                    l_objDefault.ColumnProperites.m_nMinNoOfColumnsToSelect = 1;
                    m_objDefaultColumnProfiles["CFrmWorldIndices"] = l_objDefault;
                }
            }
        }

        private static void AddDefaultColumn(CUIColumnInfo f_objColumnInfo, ref int f_nCnt, string f_strName, int f_nColumnId, string f_strDisplayName, DataGridViewContentAlignment f_objAlignment, int f_nWidth)
        {
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_btName = Encoding.ASCII.GetBytes(f_strName);
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_nColoumnId = f_nColumnId;
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_btDisplayName = Encoding.ASCII.GetBytes(f_strDisplayName);
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_Alignment = f_objAlignment;
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_nWidth = f_nWidth;
            f_nCnt++;
        }
    }
}
