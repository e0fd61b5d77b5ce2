/*
 * Registers this window's default grid layout once, in the column profile dictionary it shares
 * with the base class, under the key "CFrmOptionCalculator". Each column is written as a row of
 * name, id, caption, alignment and width. Each row is copied into a CUIColumnInfo, with the text
 * encoded as ASCII bytes. The whole set is then marked as selected. UpdateColumnProfileInGridView
 * later decodes those same bytes to build the grid.
 */
using System.Text;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmOptionCalculator
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (ReadWebUISettings, under its Name). No file gives this window's profile: its columns are those
        /// of its grid's DataTable, in that order (the constructor's AddRange), with the captions of its entry fields
        /// and the base's display names. No file gives their ids either: they are numbered from 1501, the settlement date
        /// keeping 1505, the id UpdateColumnProfileInGridView gives it.
        /// </summary>
        static CFrmOptionCalculator()
        {
            // The dictionary is shared with other writers, so the existence check and the store
            // both happen under its lock. Otherwise another writer could add the same key between
            // the two steps.
            lock (m_objDefaultColumnProfiles)
            {
                // If a profile is already stored under this key, it stays as it is and this table
                // is not used.
                if (!m_objDefaultColumnProfiles.ContainsKey("CFrmOptionCalculator"))
                {
                    // Each row must keep the order string name, int id, string caption, alignment,
                    // int width, because the loop below reads them by position with casts. A wrong
                    // type makes the cast throw, and since this runs in a static constructor, the
                    // window type then fails to initialise. Table order is the column order. For
                    // example, settlement date is the 19th row (slot 18) but keeps id 1505.
                    object[][] arrColumns = new object[][]
                    {
                        new object[] { TERMINAL_COLUMN_SEXCHANGE, 1501, TERMINAL_COLUMN_DISPLAY_NAME_EXCH, DataGridViewContentAlignment.MiddleLeft, 50 },
                        new object[] { "sDescription", 1502, "Description", DataGridViewContentAlignment.MiddleLeft, 200 },
                        new object[] { TERMINAL_COLUMN_COMMODITY_SPOT_PRICE, 1503, "Underlying Price", DataGridViewContentAlignment.MiddleRight, 80 },
                        new object[] { TERMINAL_COLUMN_NSTRIKE_PRICE, 1504, TERMINAL_COLUMN_DISPLAY_NAME_STRIKEPRICE, DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { "sOptionType", 1506, TERMINAL_COLUMN_DISPLAY_NAME_OPTION_TYPE, DataGridViewContentAlignment.MiddleCenter, 60 },
                        new object[] { TERMINAL_COLUMN_NAME_SAIO, 1507, TERMINAL_COLUMN_DISPLAY_NAME_AIO, DataGridViewContentAlignment.MiddleCenter, 50 },
                        new object[] { TERMINAL_COLUMN_NAME_NPAYOFF, 1508, "PayOff", DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE, 1509, "Theoretical Price", DataGridViewContentAlignment.MiddleRight, 80 },
                        new object[] { TERMINAL_COLUMN_NAME_NMARKET_PRICE, 1510, "Market Price", DataGridViewContentAlignment.MiddleRight, 80 },
                        new object[] { TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY, 1511, "Implied Volatility", DataGridViewContentAlignment.MiddleRight, 80 },
                        new object[] { TERMINAL_COLUMN_NAME_NDELTA, 1512, TERMINAL_COLUMN_DISPLAY_NAME_DELTA, DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_NAME_NGAMMA, 1513, TERMINAL_COLUMN_DISPLAY_NAME_GAMMA, DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_NAME_NVEGA, 1514, TERMINAL_COLUMN_DISPLAY_NAME_VEGA, DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_NAME_NTHETA, 1515, TERMINAL_COLUMN_DISPLAY_NAME_THETA, DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_NAME_NRHO, 1516, TERMINAL_COLUMN_DISPLAY_NAME_RHO, DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_NAME_NFRHO, 1517, TERMINAL_COLUMN_DISPLAY_NAME_FRHO, DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_NAME_SCALCULATIONDATE, 1518, "Trade Date", DataGridViewContentAlignment.MiddleCenter, 130 },
                        new object[] { TERMINAL_COLUMN_NAME_SEXPDATE, 1519, "Expiration Date", DataGridViewContentAlignment.MiddleCenter, 110 },
                        new object[] { TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE, 1505, TERMINAL_COLUMN_DISPLAY_NAME_SETTLEMENT_DATE, DataGridViewContentAlignment.MiddleCenter, 100 },
                        new object[] { TERMINAL_COLUMN_NAME_NDAYS, 1520, "Days Until Expiration", DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT, 1521, "Volatility(%)", DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_NAME_NRATE_PERCENT, 1522, "Interest Rate(%)", DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT, 1523, "F.Rate/Div Yield(%)", DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME, 1524, "Calculation Method", DataGridViewContentAlignment.MiddleLeft, 90 }
                    };
                    // The loop fills m_objColumnAttr slots 0 to 23, one for each of the 24 rows,
                    // so the new object must already provide at least that many slots.
                    CUIColumnInfo l_objDefault = new CUIColumnInfo();
                    for (int l_nCount = 0; l_nCount < arrColumns.Length; l_nCount++)
                    {
                        // Names and captions are stored as ASCII bytes to match how
                        // UpdateColumnProfileInGridView reads them back. Any non-ASCII character
                        // would come back as '?'.
                        l_objDefault.m_objColumnAttr[l_nCount].m_btName = Encoding.ASCII.GetBytes((string)arrColumns[l_nCount][0]);
                        l_objDefault.m_objColumnAttr[l_nCount].m_nColoumnId = (int)arrColumns[l_nCount][1];
                        l_objDefault.m_objColumnAttr[l_nCount].m_btDisplayName = Encoding.ASCII.GetBytes((string)arrColumns[l_nCount][2]);
                        l_objDefault.m_objColumnAttr[l_nCount].m_Alignment = (DataGridViewContentAlignment)arrColumns[l_nCount][3];
                        l_objDefault.m_objColumnAttr[l_nCount].m_nWidth = (int)arrColumns[l_nCount][4];
                    }
                    // The total and the selected count both equal the row count, 24, so every
                    // built-in column is shown by default.
                    l_objDefault.ColumnProperites.m_nNoOfColumns = arrColumns.Length;
                    l_objDefault.ColumnProperites.m_nNoOfSelectedColumns = arrColumns.Length;
                    // At least one column is mandatory and at least one must stay selected, so a
                    // user cannot hide every column.
                    l_objDefault.ColumnProperites.m_nNoOfMandatoryColumns = 1;
                    l_objDefault.ColumnProperites.m_nMinNoOfColumnsToSelect = 1;
                    // The indexer stores the profile under the same key the check above used, so
                    // later reads by the window's Name find it.
                    m_objDefaultColumnProfiles["CFrmOptionCalculator"] = l_objDefault;
                }
            }
        }
    }
}
