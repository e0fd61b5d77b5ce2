using System.Text;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmAdvanceDeclines
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles under its Name, where FillSelectedColumns
        /// reads them on every exchange change and keeps the ones of the chosen segment: the caption column (Blank),
        /// NSE's and MCX-SX's groups (EQ, BE, NIFTY 50, SX40), BSE's groups (as FillSelectedColumns lists them) and
        /// TOTAL, each 80 wide as the window's own ReturnAdvanceDeclineDefaultProfile gives them. The ids of Blank, BE,
        /// EQ, NIFTY 50 and TOTAL are that method's (1819-1822, 1824); SX40 takes the free 1823 and the BSE groups
        /// 1825 on, in order: no file gives them.
        /// </summary>
        static CFrmAdvanceDeclines()
        {
            lock (m_objDefaultColumnProfiles)
            {
                if (!m_objDefaultColumnProfiles.ContainsKey("CFrmAdvanceDeclines"))
                {
                    CUIColumnInfo l_objDefault = new CUIColumnInfo();
                    int nCnt = 0;
                    AddDefaultColumn(l_objDefault, ref nCnt, LORVADEX_AD_COLUMN_BLANK, 1819, LORVADEX_ADVANCE_DECLINE_COLUMN_BLANK);
                    AddDefaultColumn(l_objDefault, ref nCnt, LORVADEX_ADVANCE_DECLINE_FIELD_EQ, 1821, LORVADEX_ADVANCE_DECLINE_FIELD_EQ);
                    AddDefaultColumn(l_objDefault, ref nCnt, LORVADEX_ADVANCE_DECLINE_FIELD_BE, 1820, LORVADEX_ADVANCE_DECLINE_FIELD_BE);
                    AddDefaultColumn(l_objDefault, ref nCnt, LORVADEX_ADVANCE_DECLINE_FIELD_NIFTY, 1822, LORVADEX_ADVANCE_DECLINE_FIELD_NIFTY);
                    AddDefaultColumn(l_objDefault, ref nCnt, LORVADEX_ADVANCE_DECLINE_FIELD_SX40, 1823, LORVADEX_ADVANCE_DECLINE_FIELD_SX40);
                    int nId = 1825;
                    foreach (string strGroup in new string[] { LORVADEX_ADVANCE_DECLINE_BSE_FIELD_A, LORVADEX_ADVANCE_DECLINE_BSE_FIELD_B,
                        LORVADEX_ADVANCE_DECLINE_BSE_FIELD_E, LORVADEX_ADVANCE_DECLINE_BSE_FIELD_F, LORVADEX_ADVANCE_DECLINE_BSE_FIELD_M,
                        LORVADEX_ADVANCE_DECLINE_BSE_FIELD_MT, LORVADEX_ADVANCE_DECLINE_BSE_FIELD_P, LORVADEX_ADVANCE_DECLINE_BSE_FIELD_S,
                        LORVADEX_ADVANCE_DECLINE_BSE_FIELD_T, LORVADEX_ADVANCE_DECLINE_BSE_FIELD_TS, LORVADEX_ADVANCE_DECLINE_BSE_FIELD_XC,
                        LORVADEX_ADVANCE_DECLINE_BSE_FIELD_XD, LORVADEX_ADVANCE_DECLINE_BSE_FIELD_XT, LORVADEX_ADVANCE_DECLINE_BSE_FIELD_ZP })
                    {
                        AddDefaultColumn(l_objDefault, ref nCnt, strGroup, nId++, strGroup);
                    }
                    AddDefaultColumn(l_objDefault, ref nCnt, LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL, 1824, LORVADEX_ADVANCE_DECLINE_FIELD_TOTAL);
                    l_objDefault.ColumnProperites.m_nNoOfColumns = nCnt;
                    l_objDefault.ColumnProperites.m_nNoOfSelectedColumns = nCnt;
                    l_objDefault.ColumnProperites.m_nNoOfMandatoryColumns = 1;
                    l_objDefault.ColumnProperites.m_nMinNoOfColumnsToSelect = 1;
                    m_objDefaultColumnProfiles["CFrmAdvanceDeclines"] = l_objDefault;
                }
            }
        }

        private static void AddDefaultColumn(CUIColumnInfo f_objColumnInfo, ref int f_nCnt, string f_strName, int f_nColumnId, string f_strDisplayName)
        {
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_btName = Encoding.ASCII.GetBytes(f_strName);
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_nColoumnId = f_nColumnId;
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_btDisplayName = Encoding.ASCII.GetBytes(f_strDisplayName);
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_nWidth = 80;
            f_nCnt++;
        }
    }
}
