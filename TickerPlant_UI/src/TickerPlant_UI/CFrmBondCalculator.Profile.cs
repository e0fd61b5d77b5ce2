/*
 * Registers a default column profile for the bond calculator window in a shared default-profile
 * table, keyed by the string "CFrmBondCalculator". The static constructor runs once, before the
 * type is first used. It builds the profile from a flat list of name and heading pairs, and stores
 * it only if no profile already exists under that key.
 */
using System.Text;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalculator
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles (under its Name) before the first
        /// window reads them in SetAttributes: no file gives the bond calculator's profile, so it shows the columns
        /// its UpdateColumnProfileInGridView knows, in that order, each headed by the tooltip text it gives it
        /// (column ids 1, 2, ... in that order; none is given anywhere).
        /// </summary>
        static CFrmBondCalculator()
        {
            // Entries come in pairs: the even index holds the column's internal name and the odd
            // index after it holds the heading shown. Adding a column means adding both strings,
            // at the position where the column should appear.
            string[] arrColumns = {
                TERMINAL_COLUMN_SEXCHANGE, TERMINAL_COLUMN_TOOL_TIP_EXCHANGE, TERMINAL_COLUMN_BOND_DESC, "Description",
                TERMINAL_COLUMN_SETT_DATE, TERMINAL_COLUMN_TOOL_TIP_SETT_DATE, TERMINAL_COLUMN_NPRICE, "Price",
                TERMINAL_COLUMN_CUR_YLD, TERMINAL_COLUMN_TOOL_TIP_CUR_YLD, TERMINAL_COLUMN_NYTM, TERMINAL_COLUMN_TOOL_TIP_YTM,
                TERMINAL_COLUMN_ANN_EQ_YLD, TERMINAL_COLUMN_TOOL_TIP_ANN_EQ_YLD, TERMINAL_COLUMN_DURATION, TERMINAL_COLUMN_DURATION,
                TERMINAL_COLUMN_M_DURATION, "Modified Duration", TERMINAL_COLUMN_CONVEXITY, TERMINAL_COLUMN_CONVEXITY,
                TERMINAL_COLUMN_RISK, TERMINAL_COLUMN_RISK, TERMINAL_COLUMN_PVPB, TERMINAL_COLUMN_TOOL_TIP_PVPB,
                TERMINAL_COLUMN_PVPB_UP, TERMINAL_COLUMN_TOOL_TIP_PVPB_UP, TERMINAL_COLUMN_PVPB_DN, TERMINAL_COLUMN_TOOL_TIP_PVPB_DN,
                TERMINAL_COLUMN_ACC_DAYS, TERMINAL_COLUMN_TOOL_TIP_ACC_DAYS, TERMINAL_COLUMN_ACC_AMT, TERMINAL_COLUMN_TOOL_TIP_ACC_AMT,
                TERMINAL_COLUMN_PRINCIPAL, TERMINAL_COLUMN_PRINCIPAL, TERMINAL_COLUMN_TOT_PRINCIPAL, TERMINAL_COLUMN_TOOL_TIP_TOT_PRINCIPAL,
                TERMINAL_COLUMN_NXT_CPN_PAY, TERMINAL_COLUMN_TOOL_TIP_NXT_CPN_PAY, TERMINAL_COLUMN_TOT_CPN_PAY, TERMINAL_COLUMN_TOOL_TIP_TOT_CPN_PAY,
                TERMINAL_COLUMN_REDEM_AMT, TERMINAL_COLUMN_TOOL_TIP_REDEM_AMT, "Reinvest.Int.", TERMINAL_COLUMN_TOOL_TIP_REINVEST_INT,
                TERMINAL_COLUMN_TOT_RECEV, TERMINAL_COLUMN_TOOL_TIP_TOT_RECEV, TERMINAL_COLUMN_INCOME, TERMINAL_COLUMN_TOOL_TIP_INCOME,
                TERMINAL_COLUMN_LC_DT, TERMINAL_COLUMN_TOOL_TIP_LC_DT, TERMINAL_COLUMN_NC_DT, TERMINAL_COLUMN_TOOL_TIP_NC_DT,
                "sISIN", "ISIN", TERMINAL_COLUMN_ISS_DT, TERMINAL_COLUMN_TOOL_TIP_ISS_DT, TERMINAL_COLUMN_ISS_TYPE, TERMINAL_COLUMN_TOOL_TIP_ISS_TYPE,
                TERMINAL_COLUMN_FACE_VAL, TERMINAL_COLUMN_TOOL_TIP_FACE_VAL, TERMINAL_COLUMN_REDEM_DT, TERMINAL_COLUMN_TOOL_TIP_REDEM_DT,
                TERMINAL_COLUMN_REDEM_TYPE, TERMINAL_COLUMN_TOOL_TIP_REDEM_TYPE, TERMINAL_COLUMN_CPN_TYPE, TERMINAL_COLUMN_TOOL_TIP_CPN_TYPE,
                TERMINAL_COLUMN_CPN_FREQ, TERMINAL_COLUMN_TOOL_TIP_CPN_FREQ, TERMINAL_COLUMN_CPN_RATE, TERMINAL_COLUMN_TOOL_TIP_CPN_RATE,
                TERMINAL_COLUMN_DAY_CONV, TERMINAL_COLUMN_TOOL_TIP_DAY_CONV, TERMINAL_COLUMN_STEP_RATE, TERMINAL_COLUMN_TOOL_TIP_STEP_RATE,
                TERMINAL_COLUMN_STEP_DATE, TERMINAL_COLUMN_TOOL_TIP_STEP_DATE, "sOptionType", TERMINAL_COLUMN_TOOL_TIP_OPTION_TYPE,
                TERMINAL_COLUMN_CUSTOM, TERMINAL_COLUMN_TOOL_TIP_CUSTOM };
            // The table is shared with other windows, so the check and the insert happen together
            // under its lock. The ContainsKey test keeps an entry already stored under this key
            // from being replaced.
            lock (m_objDefaultColumnProfiles)
            {
                if (!m_objDefaultColumnProfiles.ContainsKey("CFrmBondCalculator"))
                {
                    CUIColumnInfo l_objDefault = new CUIColumnInfo();
                    int nCnt = 0;
                    // Walks the pairs: pair nCnt reads indexes 2*nCnt and 2*nCnt+1. For example,
                    // the third pair (nCnt 2) reads the settlement date name and tooltip at
                    // indexes 4 and 5.
                    for (; nCnt < arrColumns.Length / 2; nCnt++)
                    {
                        // Fills the attribute slot already present at index nCnt of the new
                        // profile rather than creating a new one.
                        CUIColumnAttributes l_objColumn = l_objDefault.m_objColumnAttr[nCnt];
                        // ASCII encoding turns any non-ASCII character into '?', so names and
                        // headings need to stay plain ASCII.
                        l_objColumn.m_btName = Encoding.ASCII.GetBytes(arrColumns[2 * nCnt]);
                        l_objColumn.m_btDisplayName = Encoding.ASCII.GetBytes(arrColumns[2 * nCnt + 1]);
                        l_objColumn.m_nColoumnId = nCnt + 1;
                        // The exchange and description read left, the figures and dates right.
                        l_objColumn.m_Alignment = nCnt < 2 ? DataGridViewContentAlignment.MiddleLeft : DataGridViewContentAlignment.MiddleRight;
                        // Only the description column (index 1) gets the double width of 160;
                        // every other column is 80 wide.
                        l_objColumn.m_nWidth = nCnt == 1 ? 160 : 80;
                    }
                    // After the loop nCnt equals the number of pairs, so every listed column is
                    // counted and all of them start out selected.
                    l_objDefault.ColumnProperites.m_nNoOfColumns = nCnt;
                    l_objDefault.ColumnProperites.m_nNoOfSelectedColumns = nCnt;
                    // One column is marked mandatory, and at least one column must be selected.
                    l_objDefault.ColumnProperites.m_nNoOfMandatoryColumns = 1;
                    l_objDefault.ColumnProperites.m_nMinNoOfColumnsToSelect = 1;
                    m_objDefaultColumnProfiles["CFrmBondCalculator"] = l_objDefault;
                }
            }
        }
    }
}
