using System.Text;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmOptionIVandGreek
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles before the first window reads them in
        /// SetAttributes (under its Name + "|CE" for the call grid and + "|PE" for the put grid). No file gives this
        /// window's profile or its column ids: both grids show what its own code fills in each row (AddValuesInGrid,
        /// UpdateRecordsInGridView), the strike last (the window hides it); the put grid lists them in reverse, so
        /// that both sides meet at the strike grid between them. Ids are numbered from 1701 here; FRho keeps 1706,
        /// the id the window's workspace code gives it.
        /// </summary>
        static CFrmOptionIVandGreek()
        {
            lock (m_objDefaultColumnProfiles)
            {
                if (!m_objDefaultColumnProfiles.ContainsKey("CFrmOptionIVandGreek|CE"))
                {
                    object[][] arrColumns = new object[][]
                    {
                        new object[] { "nOpenInterest", 1701, "OI", DataGridViewContentAlignment.MiddleRight, 80 },
                        new object[] { TERMINAL_COLUMN_NAME_NETCHGOI, 1702, "Chg in OI", DataGridViewContentAlignment.MiddleRight, 80 },
                        new object[] { "Volume", 1703, "Volume", DataGridViewContentAlignment.MiddleRight, 80 },
                        new object[] { "nLTP", 1704, "LTP", DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY, 1705, "IV", DataGridViewContentAlignment.MiddleRight, 60 },
                        new object[] { TERMINAL_COLUMN_NAME_NDELTA, 1707, TERMINAL_COLUMN_DISPLAY_NAME_DELTA, DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_NAME_NGAMMA, 1708, TERMINAL_COLUMN_DISPLAY_NAME_GAMMA, DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_NAME_NTHETA, 1709, TERMINAL_COLUMN_DISPLAY_NAME_THETA, DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_NAME_NVEGA, 1710, TERMINAL_COLUMN_DISPLAY_NAME_VEGA, DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_NAME_NRHO, 1711, TERMINAL_COLUMN_DISPLAY_NAME_RHO, DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_NAME_NFRHO, 1706, TERMINAL_COLUMN_DISPLAY_NAME_FRHO, DataGridViewContentAlignment.MiddleRight, 70 },
                        new object[] { TERMINAL_COLUMN_DATE_TIME, 1712, "Time", DataGridViewContentAlignment.MiddleCenter, 130 },
                        new object[] { TERMINAL_COLUMN_NSTRIKE_PRICE, 1713, "Strike Price", DataGridViewContentAlignment.MiddleRight, 70 }
                    };
                    m_objDefaultColumnProfiles["CFrmOptionIVandGreek|CE"] = DefaultProfile(arrColumns, false);
                    m_objDefaultColumnProfiles["CFrmOptionIVandGreek|PE"] = DefaultProfile(arrColumns, true);
                }
            }
        }

        private static CUIColumnInfo DefaultProfile(object[][] f_arrColumns, bool f_bReversed)
        {
            CUIColumnInfo l_objDefault = new CUIColumnInfo();
            for (int l_nCount = 0; l_nCount < f_arrColumns.Length; l_nCount++)
            {
                object[] l_arrColumn = f_arrColumns[f_bReversed && l_nCount < f_arrColumns.Length - 1 ? f_arrColumns.Length - 2 - l_nCount : l_nCount];
                l_objDefault.m_objColumnAttr[l_nCount].m_btName = Encoding.ASCII.GetBytes((string)l_arrColumn[0]);
                l_objDefault.m_objColumnAttr[l_nCount].m_nColoumnId = (int)l_arrColumn[1];
                l_objDefault.m_objColumnAttr[l_nCount].m_btDisplayName = Encoding.ASCII.GetBytes((string)l_arrColumn[2]);
                l_objDefault.m_objColumnAttr[l_nCount].m_Alignment = (DataGridViewContentAlignment)l_arrColumn[3];
                l_objDefault.m_objColumnAttr[l_nCount].m_nWidth = (int)l_arrColumn[4];
            }
            l_objDefault.ColumnProperites.m_nNoOfColumns = f_arrColumns.Length;
            l_objDefault.ColumnProperites.m_nNoOfSelectedColumns = f_arrColumns.Length;
            l_objDefault.ColumnProperites.m_nNoOfMandatoryColumns = 1;
            l_objDefault.ColumnProperites.m_nMinNoOfColumnsToSelect = 1;
            return l_objDefault;
        }
    }
}
