/*
 * Fills a column-layout description for an industry output report grid with one fixed set of
 * columns. The method writes each column's name, numeric id, display label, alignment and width
 * into consecutive slots of the caller's attribute array. It records each slot index in a matching
 * named position field, so later code can find a column by its meaning. The columns run as one
 * item column, then three groups of five (production, domestic sales, exports), then nine
 * chart-symbol columns, which makes 25 in total.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        #region "user function"
        /// <summary>
        /// Builds the default column profile in place through the ref parameter and returns 0 on
        /// success or -1 on any exception. The report type argument is not read, so every report
        /// type gets the same 25 columns. The caller's attribute array must already hold at least
        /// 25 entries. If it holds fewer, the indexer throws, the catch logs and returns -1, and
        /// the slots written before the failure keep their new values while the column count is
        /// left as it was.
        /// </summary>
        private int ReturnDefaultProfileAutoIndustryOutput(String f_strReportType, ref CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Running slot counter. Each block writes slot nIndex, stores nIndex in its
                // position field, then increments it. Moving a block therefore moves its column,
                // and its recorded position stays correct without any hand-edited numbers.
                int nIndex = 0;
                // Slot 0 is the row label column. It is the only column aligned MiddleLeft and is
                // given width 160. Both its internal name and its header come from the same
                // constant.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_ITEM);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1041;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_ITEM);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                // The item column's index is stored in the position field named
                // TERMINAL_COLUMN_SDESCRIPTION, not in one named after the item constant. Lookups
                // through that field therefore land on slot 0.
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 160;
                nIndex++;
				
					// Slot 1 opens the production group with id 1648. Its four companion columns
					// that follow use ids 1644 to 1647, so within this group the ids do not rise
					// in slot order.
					f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes("Production");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1648;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Production");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_PRODUCTION_ = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 160;
                nIndex++;
                
				
				// Slot 2, id 1644. The internal name comes from the month-ago production constant,
				// but the header is the short literal "MoAgo". The same header appears again in
				// the domestic sales and export groups, so only the name, id and position field
				// tell these three columns apart.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1644;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("MoAgo");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                // Each position field shares its value with the slot just written. With the item
                // column at 0 and production at 1, this one becomes 2.
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NMONTH_AGO_INDEX_PRODUCTION = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 60;
                nIndex++;
                
				
				// Slot 3, id 1645, header "YrAgo", width 100. That is wider than the month-ago
				// column's 60, and the same 60/100 split repeats in the other two groups.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1645;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("YrAgo");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NYEAR_AGO_INDEX_PRODUCTION = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                nIndex++;
				
				// Slot 4, id 1646: month-over-month percent change for production, width 80. Its
				// header literal begins with an asterisk.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1646;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("*ChgMoM(%)");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                // The position field name is spelled CAHNGE, as declared elsewhere. Code that
                // reads this column has to use that exact spelling.
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NPERCENT_CAHNGE_MONTH_AGO_PRODUCTION = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex++;
                
				
				// Slot 5, id 1647, closes the production group with the year-over-year percent
				// change, header "*ChgYoY(%)".
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1647;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("*ChgYoY(%)");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NPERCENT_CAHNGE_YEAR_AGO_PRODUCTION = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex++;
                
				
				// Slot 6 opens the domestic sales group, id 1649, width 180, the widest column in
				// the profile. From here on the ids rise by one per slot up to 1667.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1649;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                // Position field for the domestic sales value column. Its name ends in an
                // underscore, like the production and export value fields.
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DOMESTIC_SALES_ = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 180;
                nIndex++;
                
				
				// Slot 7, id 1650. This is the month-ago column for domestic sales, with the same
				// "MoAgo" header and width 60 as the production group.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1650;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("MoAgo");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NMONTH_AGO_INDEX_DOMESTIC_SALES = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 60;
                nIndex++;
                
				
				// Slot 8, id 1651: year-ago domestic sales, header "YrAgo", width 100.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1651;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("YrAgo");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NYEAR_AGO_INDEX_DOMESTIC_SALES = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                nIndex++;
				
				// Slot 9, id 1652: domestic sales month-over-month percent change, header
				// "*ChgMoM(%)", width 80.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1652;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("*ChgMoM(%)");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NPERCENT_CAHNGE_MONTH_AGO_DOMESTIC_SALES = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex++;
                
				
				// Slot 10, id 1653 closes the domestic sales group with the year-over-year percent
				// change.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1653;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("*ChgYoY(%)");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NPERCENT_CAHNGE_YEAR_AGO_DOMESTIC_SALES = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex++;
                
				
				// Slot 11 opens the exports group, id 1654, width 150. The internal name and
				// header come from the same exports constant.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_MAR_EXPORTS);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1654;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_MAR_EXPORTS);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                // Position field for the export value column.
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_EXPORT_ = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 150;
                nIndex++;
                
				
				// Slot 12, id 1655: month-ago exports, header "MoAgo".
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1655;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("MoAgo");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NMONTH_AGO_INDEX_EXPORT = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 60;
                nIndex++;
                
				
				// Slot 13, id 1656: year-ago exports. The position field here is spelled EXPORTS,
				// while the value column's field is spelled EXPORT_.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1656;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("YrAgo");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NYEAR_AGO_INDEX_EXPORTS = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                nIndex++;
				
				// Slot 14, id 1657: exports month-over-month percent change. Its position field is
				// spelled EXORTS, and references must match that spelling.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1657;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("*ChgMoM(%)");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NPERCENT_CAHNGE_MONTH_AGO_EXORTS = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex++;
                
				
				// Slot 15, id 1658 closes the three value groups. Slots 0 to 15 now hold 16
				// columns.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1658;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("*ChgYoY(%)");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NPERCENT_CAHNGE_YEAR_AGO_EXPORTS = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex++;
                
				// Slots 16 to 18 hold chart-symbol columns for production, domestic sales and
				// exports, in the same order as the groups above. Each has width 80 and uses one
				// constant for both name and header.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_PRODUCTION);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1659;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_PRODUCTION);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_POS_SIAM_SYMBOL_FOR_CHART_PRODUCTION = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex++;
				
				// Slot 17, id 1660: chart symbol for domestic sales.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_DOMESTIC_SALES);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1660;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_DOMESTIC_SALES);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_POS_SIAM_SYMBOL_FOR_CHART_DOMESTIC_SALES = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex++;
				
				// Slot 18, id 1661: chart symbol for exports. Its position field ends in EXPORTS,
				// but the name constant ends in EXPORT.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_EXPORT);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1661;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_FOR_CHART_EXPORT);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_POS_SIAM_SYMBOL_FOR_CHART_EXPORTS = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex++;
                
				// Slots 19 to 21 hold the month percent-change chart symbols, again ordered
				// production, domestic sales, exports. Ids run from 1662 to 1664.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_PRODUCTION);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1662;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_PRODUCTION);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_POS_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_PRODUCTION = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex++;
                
				// Slot 20, id 1663: month percent-change chart symbol for domestic sales.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1663;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_POS_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex++;
                
				// Slot 21, id 1664: month percent-change chart symbol for exports.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_EXPORTS);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1664;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_EXPORTS);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_POS_SIAM_SYMBOL_MONTH_PERCENT_CHANGE_FOR_CHART_EXPORTS = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex++;
                
				// Slots 22 to 24 hold the year percent-change chart symbols in the same order,
				// with ids 1665 to 1667.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_PRODUCTION);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1665;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_PRODUCTION);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_POS_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_PRODUCTION = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex++;
                
				// Slot 23, id 1666: year percent-change chart symbol for domestic sales.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1666;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_POS_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_DOMESTIC_SALES = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex++;
                
				// Slot 24, id 1667 is the last column. After the increment below, nIndex is 25.
				f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_EXPORTS);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = 1667;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_EXPORTS);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_POS_SIAM_SYMBOL_YEAR_PERCENT_CHANGE_FOR_CHART_EXPORTS = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex++;
				
				
                // The column count is taken from the counter, not written as a literal, so it
                // stays equal to the number of slots filled: 25 here. The widths add up to 2330
                // (160+160+60+100+80+80+180+60+100+80+80+150+60+100+80+80, plus nine columns of
                // 80). This line is the last statement in the try, so on any earlier exception the
                // count is never updated.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns =(int) nIndex;

                // Zero tells the caller that all 25 slots and the count were written.
                return 0;
            }
            catch (Exception ObjException)
            {
                // The log entry names this method and carries the exception message. The last
                // argument, 3, is passed as given.
                CErrorLog.WriteLog(m_strFormName, "ReturnDefaultProfileAutoIndustryOutput()", ObjException.Message, 3);
                // Minus one is the failure result. The caller cannot tell from it how many slots
                // were filled before the exception.
                return -1;
            }
        }
        #endregion
    }
}
