using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Members of the intraday history.
    /// </summary>
    public partial class CFrmIntradayHistory
    {
        // The spot series label, as the base's CUIConstants and the forex windows give it.
        private const string TERMINAL_SPOT = "SPOT";
        // A profile entry starting with the blank column name is a blank row of the market watch, not a scrip
        // (" ", as the advance/decline window names that column).
        private const string TICKERPLANT_ADVANCE_DECLINE_COLUMN_BLANK = " ";

        // Size at load (the constructor and Load set it).
        private Size m_objBaseSize;
        // The docked location kept while the window floats, and the size kept when the context menu opens.
        private Point t_LocationPoint;
        private Size t_Size;

        /// <summary>
        /// The export right: group 19, item 21, the pair every other window checks its export under
        /// (CUIFunctions.IsUserPrivilegesAllowed(19, 21)).
        /// </summary>
        private enum ePermissionGroup
        {
            MARKET_STATISTICS = 19
        }

        private enum ePermissions
        {
            EXPORT_DATA = 21
        }

        /// <summary>
        /// Request filter of one day (f_strDate, MMM-dd-yyyy), as tag=value pairs between '|' (the form of
        /// every web-service filter, e.g. the LAS report's), tags from WebServiceConstant.FilterCriteria:
        /// the operation code (1 all scrips, 2 the ticked instruments), the day as from and to date; for all
        /// scrips the from and to time; else each ticked row, numbered by the separator tag, with its key's
        /// segment and instrument (fields 0 and 1 of the key 046 handed with the row), the key itself (its
        /// '|' as ',') as the symbol, its delay and its sort order. No row ticked leaves the filter empty.
        /// </summary>
        private short FillFilterCriteria(string f_strDate, ref string f_strFilter)
        {
            try
            {
                StringBuilder objFilter = new StringBuilder();
                bool bAllScrips = m_TPChkBoxAllScrips.Checked;
                objFilter.Append("|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_OPERATIONCODE + "=" + (bAllScrips ? 1 : 2));
                objFilter.Append("|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_FROMDATE + "=" + f_strDate);
                objFilter.Append("|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_TODATE + "=" + f_strDate);
                if (bAllScrips)
                {
                    objFilter.Append("|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_FROMTIME + "=" + m_TPComboBoxTimeFrom.Text + " " + m_TPComboBoxFromTimeFormat.Text);
                    objFilter.Append("|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_TOTIME + "=" + m_TPComboBoxToTime.Text + " " + m_TPComboBoxToTimeFormat.Text);
                    f_strFilter = objFilter.Append("|").ToString();
                    return 0;
                }
                int nInstruments = 0;
                for (int nRow = 0; nRow < m_dgvGridView.Rows.Count && nRow < m_objArrayGridViewDataList.Count; nRow++)
                {
                    DataGridViewRow objRow = m_dgvGridView.Rows[nRow];
                    if (false == Boolean.Parse(objRow.Cells[m_ColumnSelect.Index].FormattedValue.ToString()))
                    {
                        continue;
                    }
                    string strKey = m_objArrayGridViewDataList[nRow].ToString();
                    string[] strKeyFields = strKey.Split('|');
                    nInstruments++;
                    objFilter.Append("|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_SEPARATOR_STRING + "=" + nInstruments);
                    objFilter.Append("|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_SEGMENTID + "=" + strKeyFields[0]);
                    objFilter.Append("|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_INSTRUMENTTYPE + "=" + (strKeyFields.Length > 1 ? strKeyFields[1] : ""));
                    objFilter.Append("|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_SYMBOL + "=" + strKey.Replace('|', ','));
                    objFilter.Append("|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_DELAY + "=" + objRow.Cells[m_ColumnDelay.Index].FormattedValue);
                    objFilter.Append("|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_SORT + "=" + objRow.Cells[m_ColumnSort.Index].FormattedValue);
                }
                f_strFilter = (nInstruments == 0) ? "" : objFilter.Append("|").ToString();
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIntradayHistory", "FillFilterCriteria()", ex.Message, 3);
                return -1;
            }
        }
    }
}
