/*
 * Fills a grid column layout with the default columns for one report type. The layout is picked by
 * exact match on the report-type string, and the two REER & NEER cases are shaped further by the
 * form field m_strSubReport, which must be set before this is called. Each column gets the same
 * settings written into the next free slot of m_objColumnAttr: an ASCII byte name, a short column
 * id, an ASCII byte header, a cell alignment and a width. The slot number is also stored in the
 * matching m_objColumnPos field, so other code can find a column by its role instead of a fixed
 * index. A running index hands out slots from zero, and its final value becomes the
 * selected-column count. The short result is SUCCESS when filling ends normally and FAILURE after
 * any exception, which is logged first.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;



namespace MeldaNor
{
    public partial class CFrmWPIReport : TickerPlant_UI.frmUIBase
    {
        /// <summary>
        /// Return Default Attributes For all SubReport of RBI
        /// </summary>
        private short ReturnDefaultProfileForAllRBISubReports(string f_strReportType, ref CUIColumnInfo f_objColumnInfo)
        {
            // Wraps the whole fill so that any exception becomes a logged FAILURE result instead
            // of reaching the caller. Examples are an index running past the end of
            // m_objColumnAttr or a null f_objColumnInfo. Slots written before the exception stay
            // written. The count assignment near the end is skipped in that case, so after FAILURE
            // the layout holds a partial set of columns while m_nNoOfSelectedColumns keeps its
            // earlier value.
            try
            {
                // Holds the next free slot in m_objColumnAttr and, by the end, the number of
                // columns added. Every column block writes all its settings at this index, stores
                // the index in its m_objColumnPos field and then increments it. Slots are
                // therefore filled densely from 0, with no gaps, in the order the blocks run.
                // Moving a block moves its grid column, and the position fields follow
                // automatically because they are assigned from this same variable.
                int l_nColumnIndex = 0;
                // Selects the column set by ordinal, case-sensitive equality on the whole string,
                // so the caller must pass the exact label with its spacing and punctuation. The
                // two REER & NEER labels contain an en dash, so a label typed with a plain hyphen
                // would not match. An unmatched string, null included, falls to default, adds no
                // columns and still ends with SUCCESS and a count of zero.
                switch (f_strReportType)
                {
                    // Nine columns, at slots 0 to 8: sDescription, nIndexValue, nPercentChange,
                    // nFrequencyBasedValue, nYearAgoValue, nYearAgoPercentChange, Key,
                    // SymbolForChart and xShowChart. The description is 150 wide and every other
                    // column 120, so this layout totals 150 + 8 × 120 = 1110 width units. The last
                    // three columns appear with identical settings here and in the Reserve
                    // Money/M3, SCB and LAF cases.
                    case ("Foreign Exchange Reserves"):

                                            // Every column block repeats one pattern. It sets the
                                            // internal field name as ASCII bytes, the numeric
                                            // column id, the header text as ASCII bytes, the cell
                                            // alignment, the slot recorded in m_objColumnPos and
                                            // the width, then increments the index. The name and
                                            // id say which field the column carries, while the
                                            // header is only the text shown. That is why the same
                                            // field gets different headers in different cases
                                            // below.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("sDescription");
                                            // m_nColoumnId stores the id as a short, hence the
                                            // cast of the Constants.ColumnId member. The same byte
                                            // name can carry different ids in different layouts,
                                            // as in the REER & NEER cases, so the id is what tells
                                            // such columns apart.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_SDESCRIPTION;
                                            // Header text goes through Encoding.ASCII, which turns
                                            // any character outside the 7-bit range into '?'.
                                            // Header literals and the TERMINAL_CHART_TITLE_*
                                            // constants used below must therefore stay plain ASCII
                                            // to display as written.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("Item");
                                            // Descriptive text columns and the trailing Key,
                                            // SymbolForChart and xShowChart columns are
                                            // MiddleLeft, while the value columns are MiddleRight.
                                            // The same split holds in every case.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleLeft;
                                            // Records that the description column sits at slot 0
                                            // in this layout. This method never clears
                                            // m_objColumnPos, so position fields not assigned by
                                            // the chosen case keep the value they held before the
                                            // call. Reusing one CUIColumnInfo for a different
                                            // report type can therefore leave positions from the
                                            // earlier layout behind.
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION
                                                = l_nColumnIndex;
                                            // Widths are fixed per column and per case.
                                            // sDescription is 150 here, 240 or 190 in the Reserve
                                            // Money/M3 case and 155 in the LAF case.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 150;
                                            // Incrementing last keeps the index on the next empty
                                            // slot. If a block left this out, the following block
                                            // would overwrite this slot and two position fields
                                            // would name the same column.
                                            l_nColumnIndex++;


                                            // Slot 1 holds nIndexValue. Its header comes from the
                                            // TERMINAL_CHART_TITLE_INDEX constant rather than a
                                            // literal, so changing that constant relabels this
                                            // column here and in the Reserve Money/M3 and SCB
                                            // cases, which use it too.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("nIndexValue");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NINDEX_VALUE;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_INDEX);
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleRight;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_INDEX_N_VALUE
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;

                                            // Slot 2 holds nPercentChange, headed "ChgWoW". Its
                                            // position goes into TERMINAL_COLUMN_NPERCENT_CHANGE,
                                            // the same field the Reserve Money/M3 case uses for
                                            // its nPercentChange column, where the header comes
                                            // from TERMINAL_CHART_TITLE_WEEK and the slot is 3.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("nPercentChange");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NPERCENT_CHANGE;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("ChgWoW");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleRight;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NPERCENT_CHANGE
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;

                                            // Slot 3 holds nFrequencyBasedValue, headed
                                            // "ChgOverEnd-Mar". The SCB case gives this field the
                                            // header "ChgOverFortnight", the Reserve Money/M3 case
                                            // "ChgFY" and the LAF case a title constant, so the
                                            // header depends on the report and not on the field.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("nFrequencyBasedValue");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NFREQUENCY_BASED_VALUE;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("ChgOverEnd-Mar");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleRight;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NFREQUENCY_BASED_VALUE
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;

                                            // Slot 4 holds nYearAgoValue, headed "ChgOverEnd-Dec".
                                            // The same field is headed "ChgYoY" in the Reserve
                                            // Money/M3 case and "ChgFY" in the SCB case.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("nYearAgoValue");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NYEAR_AGO_VALUE;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("ChgOverEnd-Dec");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleRight;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NYEAR_AGO_VALUE
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;

                                            // Slot 5 holds nYearAgoPercentChange, headed "ChgYoY".
                                            // It is the last value column before the three
                                            // trailing columns.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("nYearAgoPercentChange");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NYEAR_AGO_PERCENT_CHANGE;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("ChgYoY");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleRight;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NYEAR_AGO_PERCENT_CHANGE
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;

                                            // Slot 6 holds the Key column, whose byte name and
                                            // header are both "Key". Its slot goes into
                                            // TERMINAL_COLUMN_KEY like every other column's
                                            // position.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("Key");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_KEY;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("Key");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleLeft;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;

                                            // Slot 7 holds SymbolForChart, with the same text as
                                            // byte name and header, recorded in
                                            // TERMINAL_COLUMN_SYMBOL_FOR_CHART.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_SYMBOL_FOR_CHART;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleLeft;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;

                                            // Slot 8 is the last column, xShowChart. Its header
                                            // drops the leading x and reads "ShowChart". After
                                            // this increment the index is 9.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("xShowChart");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_XSHOW_CHART;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("ShowChart");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleLeft;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_XSHOW_CHART
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;
                        

                        // Leaves the switch with l_nColumnIndex at 9, which becomes
                        // m_nNoOfSelectedColumns.
                        break;
                    // Two labels share one body, and the body tests the string again to pick the
                    // widths that differ. Both reports get eleven columns in the same order, at
                    // slots 0 to 10: sDescription, nIndexValue, nNetChange, nPercentChange,
                    // nFrequencyBasedValue, nFrequencyBasedPercentChange, nYearAgoValue,
                    // nYearAgoPercentChange, Key, SymbolForChart and xShowChart.
                    case ("Reserve Money"):
                    case ("Broad Money Stock (M3)"):
                        // Only widths differ between the two reports. "Broad Money Stock (M3)"
                        // gets a 240-wide description and a 120-wide percent-change column, while
                        // "Reserve Money" gets 190 and 100. M3 totals
                        // 240+100+100+120+120+120+100+100+120+120+120 = 1360, and Reserve Money
                        // totals 1290, a gap of 50 + 20 = 70.
                        if (f_strReportType == "Broad Money Stock (M3)")
                        {
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sDescription");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_SDESCRIPTION;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Item");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = l_nColumnIndex;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth = 240;
                            l_nColumnIndex++;

                            
                        }
                        else
                        {
                            // This is the Reserve Money path, with the same description column as
                            // the branch above apart from its 190 width. Each branch adds exactly
                            // one column, so the index is 1 afterwards on either path, which the
                            // shared blocks below rely on.
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sDescription");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_SDESCRIPTION;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Item");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = l_nColumnIndex;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth = 190;
                            l_nColumnIndex++;
                        }
                        // From here both reports share blocks. nIndexValue goes to slot 1 under
                        // the TERMINAL_CHART_TITLE_INDEX header, 100 wide.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nIndexValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NINDEX_VALUE;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_INDEX);
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_INDEX_N_VALUE = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth = 100;
                        l_nColumnIndex++;

                        // Slot 2 holds nNetChange, headed "ChgWoW". In the Foreign Exchange
                        // Reserves case that header sat on nPercentChange. Here the percent change
                        // moves to the next slot under the week title constant.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nNetChange");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NNET_CHANGE;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("ChgWoW");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NNET_CHANGE = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth = 100;
                        l_nColumnIndex++;
                        // A second test of the report name. Both branches again add one column, at
                        // slot 3, with the same name, id, header and position field, and differ
                        // only in width: 120 for M3 and 100 for Reserve Money.
                        if (f_strReportType == "Broad Money Stock (M3)")
                        {
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nPercentChange");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NPERCENT_CHANGE;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_WEEK);
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NPERCENT_CHANGE = l_nColumnIndex;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth = 120;
                            l_nColumnIndex++;
                        }
                        else
                        {
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nPercentChange");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NPERCENT_CHANGE;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_WEEK);
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NPERCENT_CHANGE = l_nColumnIndex;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth = 100;
                            l_nColumnIndex++;
                        }

                        // Slot 4 holds nFrequencyBasedValue, headed "ChgFY", 120 wide for both
                        // reports.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nFrequencyBasedValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NFREQUENCY_BASED_VALUE;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("ChgFY");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NFREQUENCY_BASED_VALUE = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth = 120;
                        l_nColumnIndex++;

                        // Slot 5 holds nFrequencyBasedPercentChange, headed "ChgFY(%)". This is
                        // the only case that adds this field and sets
                        // TERMINAL_COLUMN_NFREQUENCY_BASED_PERCENT_CHANGE.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nFrequencyBasedPercentChange");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NFREQUENCY_BASED_PERCENT_CHANGE;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("ChgFY(%)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NFREQUENCY_BASED_PERCENT_CHANGE = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth = 120;
                        l_nColumnIndex++;

                        // Slot 6 holds nYearAgoValue, headed "ChgYoY" here, 100 wide.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nYearAgoValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NYEAR_AGO_VALUE;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("ChgYoY");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NYEAR_AGO_VALUE = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth = 100;
                        l_nColumnIndex++;



                        // Slot 7 holds nYearAgoPercentChange, headed by
                        // TERMINAL_CHART_TITLE_PERCENT rather than a literal, 100 wide.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nYearAgoPercentChange");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NYEAR_AGO_PERCENT_CHANGE;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_PERCENT);
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NYEAR_AGO_PERCENT_CHANGE = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth = 100;
                        l_nColumnIndex++;
                        

                        // Slots 8 to 10 repeat the Key, SymbolForChart and xShowChart trio. Names,
                        // headers, alignment and the 120 width match every other case that has
                        // them.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_KEY;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Key");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth = 120;
                        l_nColumnIndex++;

                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_SYMBOL_FOR_CHART;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth = 120;
                        l_nColumnIndex++;

                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("xShowChart");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_XSHOW_CHART;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("ShowChart");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_XSHOW_CHART = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth = 120;
                        l_nColumnIndex++;

                        // Leaves the switch with the index at 11 for either report.
                        break;
                    // Eight columns: sDescription (150 wide), nIndexValue, nFrequencyBasedValue,
                    // nYearAgoValue, nYearAgoNetChange, Key, SymbolForChart and xShowChart. Every
                    // column after the first is 120 wide, for a total of 150 + 7 × 120 = 990.
                    // There is no percent-change column, so this case leaves
                    // TERMINAL_COLUMN_NPERCENT_CHANGE unassigned.
                    case ("SCB Credit, Deposits & Investments"):

                                            // Slots 0 and 1 match the Foreign Exchange Reserves
                                            // layout exactly, widths 150 and 120 included.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("sDescription");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_SDESCRIPTION;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("Item");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleLeft;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 150;
                                            l_nColumnIndex++;

                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("nIndexValue");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NINDEX_VALUE;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_INDEX);
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleRight;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_INDEX_N_VALUE
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;


                                            // Slot 2 holds nFrequencyBasedValue, headed
                                            // "ChgOverFortnight". It comes right after nIndexValue
                                            // because this layout has no percent-change column in
                                            // between.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("nFrequencyBasedValue");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NFREQUENCY_BASED_VALUE;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("ChgOverFortnight");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleRight;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NFREQUENCY_BASED_VALUE
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;


                                            // Slot 3 holds nYearAgoValue, headed "ChgFY". The
                                            // Reserve Money/M3 case puts "ChgFY" on
                                            // nFrequencyBasedValue instead, so a header alone does
                                            // not identify a field.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("nYearAgoValue");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NYEAR_AGO_VALUE;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("ChgFY");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleRight;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NYEAR_AGO_VALUE
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;


                                            // Slot 4 holds nYearAgoNetChange, headed "ChgYoY".
                                            // This is the only case that adds this field and sets
                                            // TERMINAL_COLUMN_NYEAR_AGO_NET_CHANGE.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("nYearAgoNetChange");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NYEAR_AGO_NET_CHANGE;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("ChgYoY");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleRight;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NYEAR_AGO_NET_CHANGE
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;

                                            // Slots 5 to 7 hold the shared Key, SymbolForChart and
                                            // xShowChart trio.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("Key");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_KEY;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("Key");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleLeft;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;

                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_SYMBOL_FOR_CHART;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleLeft;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;

                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("xShowChart");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_XSHOW_CHART;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("ShowChart");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleLeft;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_XSHOW_CHART
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;
                        

                        // Leaves the switch with the index at 8.
                        break;
                    // Nine columns: sDescription (155 wide), nFrequencyBasedPeriod,
                    // nFrequencyBasedNetChange, nFrequencyBasedValue, nNetChange, nIndexValue,
                    // Key, SymbolForChart and xShowChart. The rest are 120 wide, for a total of
                    // 155 + 8 × 120 = 1115. Generic field names are reused here with headers
                    // specific to this report, such as "Tenor(Day)", "BidsReceived" and
                    // "BidsAccepted".
                    case ("LAF Repo & Reverse Repo"):

                                            // Slot 0 holds the description column, 155 wide, the
                                            // only layout that uses that width.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("sDescription");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_SDESCRIPTION;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleLeft;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 155;
                                            l_nColumnIndex++;

                                            // Slot 1 holds nFrequencyBasedPeriod, headed
                                            // "Tenor(Day)". This is the only case that adds it and
                                            // sets TERMINAL_COLUMN_NFREQUENCY_BASED_PERIOD.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("nFrequencyBasedPeriod");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NFREQUENCY_BASED_PERIOD;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("Tenor(Day)");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleRight;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NFREQUENCY_BASED_PERIOD
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;


                                            // Slot 2 holds nFrequencyBasedNetChange, headed
                                            // "BidsReceived". It is likewise unique to this case,
                                            // as is its position field
                                            // TERMINAL_COLUMN_NFREQUENCY_BASED_NET_CHANGE.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("nFrequencyBasedNetChange");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NFREQUENCY_BASED_NET_CHANGE;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("BidsReceived");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleRight;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NFREQUENCY_BASED_NET_CHANGE
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;

                                            // Slot 3 holds nFrequencyBasedValue, headed by
                                            // TERMINAL_CHART_TITLE_LAF_REPO_REPORT. The
                                            // nIndexValue column at slot 5 uses the same constant,
                                            // so both show the same header and differ only by
                                            // name, id and slot.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("nFrequencyBasedValue");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NFREQUENCY_BASED_VALUE;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_LAF_REPO_REPORT);
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleRight;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NFREQUENCY_BASED_VALUE
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;

                                            // Slot 4 holds nNetChange, headed "BidsAccepted".
                                            // Elsewhere this field is headed "ChgWoW".
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("nNetChange");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NNET_CHANGE;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("BidsAccepted");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleRight;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NNET_CHANGE
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;

                                            // Slot 5 holds nIndexValue, later than in the other
                                            // cases, where it sits at slot 1. Its position is
                                            // still recorded in TERMINAL_COLUMN_INDEX_N_VALUE, so
                                            // code that reads that field, rather than assuming
                                            // slot 1, finds it here.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("nIndexValue");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NINDEX_VALUE;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_LAF_REPO_REPORT);
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleRight;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_INDEX_N_VALUE
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;

                                            // Slots 6 to 8 hold the shared Key, SymbolForChart and
                                            // xShowChart trio.
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("Key");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_KEY;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("Key");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleLeft;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;

                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_SYMBOL_FOR_CHART;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleLeft;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;

                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("xShowChart");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_XSHOW_CHART;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                                = System.Text.Encoding.ASCII.GetBytes("ShowChart");
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                                = DataGridViewContentAlignment.MiddleLeft;
                                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_XSHOW_CHART
                                                = l_nColumnIndex;
                                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                                = 120;
                                            l_nColumnIndex++;
                        
                        // Leaves the switch with the index at 9.
                        break;
                    // Five columns, without the Key, SymbolForChart and xShowChart trio: sECBType
                    // (80), sBorrowerName (230), nEquivalentAmount (130), sPurpose (160) and
                    // sMaturityPeriod (120), totalling 720. Because the trio is absent, this case
                    // sets neither TERMINAL_COLUMN_KEY nor the two chart position fields.
                    case ("External Commercial Borrowings"):

                        // Slot 0 holds sECBType, headed "ECB/FCCB", left-aligned and 80 wide.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                            = System.Text.Encoding.ASCII.GetBytes("sECBType");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_SECB_TYPE;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                            = System.Text.Encoding.ASCII.GetBytes("ECB/FCCB");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                            = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SECBTYPE
                            = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                            = 80;
                        l_nColumnIndex++;


                        // Slot 1 holds sBorrowerName, headed "Borrower". At 230 it is the widest
                        // column in this layout.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                            = System.Text.Encoding.ASCII.GetBytes("sBorrowerName");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_SBORROWER_NAME;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                            = System.Text.Encoding.ASCII.GetBytes("Borrower");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                            = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SBORROWER_NAME
                            = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                            = 230;
                        l_nColumnIndex++;

                        

                        // Slot 2 holds nEquivalentAmount, headed "EquivalentAmount(USD)", 130
                        // wide. It is the only right-aligned column in this layout.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                            = System.Text.Encoding.ASCII.GetBytes("nEquivalentAmount");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NEQUIVALENT_AMOUNT;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                            = System.Text.Encoding.ASCII.GetBytes("EquivalentAmount(USD)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                            = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEQUIVALENT_AMOUNT
                            = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                            = 130;

                        l_nColumnIndex++;

                        // Slot 3 holds sPurpose, headed "Purpose", left-aligned and 160 wide.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                            = System.Text.Encoding.ASCII.GetBytes("sPurpose");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_SPURPOSE;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                            = System.Text.Encoding.ASCII.GetBytes("Purpose");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                            = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SPURPOSE
                            = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                            = 160;
                        l_nColumnIndex++;

                        // Slot 4 holds sMaturityPeriod, headed "MaturityPeriod(Appx)",
                        // left-aligned and 120 wide. After it the index is 5.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                            = System.Text.Encoding.ASCII.GetBytes("sMaturityPeriod");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_SMATURITY_PERIOD;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                            = System.Text.Encoding.ASCII.GetBytes("MaturityPeriod(Appx)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                            = DataGridViewContentAlignment.MiddleLeft;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SMATURITY_PERIOD
                            = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                            = 120;
                        l_nColumnIndex++;
                        // Leaves the switch with the index at 5.
                        break;

                    // The column set depends on the form field m_strSubReport, and only the exact
                    // values "Monthly" and "Yearly" add their extra columns. Monthly gives seven
                    // columns at slots 0 to 6: sMonth, REERValue, REERMValue, REERYValue,
                    // NEERValue, NEERMValue and NEERYValue. Yearly gives five:
                    // sYearAgoDescription, REERValue, REERYValue, NEERValue and NEERYValue. Any
                    // other value leaves only the unconditional REERValue and NEERValue, at slots
                    // 0 and 1.
                    case ("REER & NEER – 6 Currency based"):

                        // The Monthly layout leads with sMonth, headed "Month", 60 wide.
                        if (m_strSubReport == "Monthly")
                        {
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                = System.Text.Encoding.ASCII.GetBytes("sMonth");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_SMONTH;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                = System.Text.Encoding.ASCII.GetBytes("Month");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                = DataGridViewContentAlignment.MiddleLeft;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SMONTH
                                = l_nColumnIndex;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                = 60;
                            l_nColumnIndex++;
                        }
                        // This is a separate if rather than else if, but one string cannot equal
                        // both values, so at most one leading column is added. The Yearly layout
                        // leads with sYearAgoDescription, headed "Year", 70 wide.
                        if (m_strSubReport == "Yearly")
                        {
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                            = System.Text.Encoding.ASCII.GetBytes("sYearAgoDescription");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_SYEAR_AGO_DESCR;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                = System.Text.Encoding.ASCII.GetBytes("Year");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                = DataGridViewContentAlignment.MiddleLeft;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYEAR_AGO_DESCR
                                = l_nColumnIndex;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                = 70;
                            l_nColumnIndex++;
                        }

                        // REERValue is added whatever m_strSubReport holds. Its slot is 1 after a
                        // Monthly or Yearly leading column and 0 otherwise, which is why the slot
                        // is recorded in TERMINAL_COLUMN_REERVALUE rather than assumed.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("REERValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_REERValue;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                            = System.Text.Encoding.ASCII.GetBytes("REER");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                            = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_REERVALUE
                            = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                            = 80;
                        l_nColumnIndex++;

                        // Monthly adds two REER columns, each 80 wide: REERMValue under
                        // TERMINAL_CHART_TITLE_MONTH at slot 2 and REERYValue under
                        // TERMINAL_CHART_TITLE_PERCENT at slot 3.
                        if (m_strSubReport == "Monthly")
                        {
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                        = System.Text.Encoding.ASCII.GetBytes("REERMValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_REERM_Value;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                        = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_MONTH);
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                        = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_REERMVALUE
                        = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                        = 80;
                        l_nColumnIndex++;

                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                        = System.Text.Encoding.ASCII.GetBytes("REERYValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_REERY_Value;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                        = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_PERCENT);
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                        = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_REERYVALUE
                        = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                        = 80;
                        l_nColumnIndex++;
                        }
                        // Yearly adds one REER column at slot 2, headed "Chg(%)". It reuses the
                        // Monthly column's byte name "REERYValue" and position field
                        // TERMINAL_COLUMN_REERYVALUE but carries the id
                        // COLUMN_REERY_PercentChange, so the id is what separates the two
                        // meanings.
                        if (m_strSubReport == "Yearly")
                        {
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("REERYValue");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_REERY_PercentChange;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                = System.Text.Encoding.ASCII.GetBytes("Chg(%)");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                = DataGridViewContentAlignment.MiddleRight;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_REERYVALUE
                                = l_nColumnIndex;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                = 80;
                            l_nColumnIndex++;
                        }

                        // NEERValue is also unconditional, headed "NEER" and 80 wide. It lands at
                        // slot 4 for Monthly, 3 for Yearly and 1 for any other sub-report value.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("NEERValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NEERValue;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                            = System.Text.Encoding.ASCII.GetBytes("NEER");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                            = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEERVALUE
                            = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                            = 80;
                        l_nColumnIndex++;

                        // The Monthly NEER pair mirrors the REER pair, with the same month and
                        // percent title constants: NEERMValue at slot 5 and NEERYValue at slot 6.
                        if (m_strSubReport == "Monthly")
                        {
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                        = System.Text.Encoding.ASCII.GetBytes("NEERMValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NEERM_Value;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                        = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_MONTH);
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                        = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEERMVALUE
                        = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                        = 80;
                        l_nColumnIndex++;

                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                        = System.Text.Encoding.ASCII.GetBytes("NEERYValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NEERY_Value;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                        = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_PERCENT);
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                        = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEERYVALUE
                        = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                        = 80;
                        l_nColumnIndex++;
                        }                        
                        // The Yearly NEER column at slot 4 mirrors the Yearly REER one: byte name
                        // "NEERYValue", id COLUMN_NEERY_PercentChange and header "Chg(%)".
                        if (m_strSubReport == "Yearly")
                        {
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("NEERYValue");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NEERY_PercentChange;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                = System.Text.Encoding.ASCII.GetBytes("Chg(%)");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                = DataGridViewContentAlignment.MiddleRight;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEERYVALUE
                                = l_nColumnIndex;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                = 80;
                            l_nColumnIndex++;
                        }
                        
                        // Leaves the switch with the index at 7 for Monthly, 5 for Yearly and 2
                        // otherwise. Every column here except the leading period column is 80
                        // wide, so Monthly totals 60 + 6 × 80 = 540 and Yearly 70 + 4 × 80 = 390.
                        break;
                    // The leading period column is the same as in the 6 currency case. Here,
                    // though, every value column sits inside a Monthly or Yearly block, so a
                    // sub-report that is neither adds no columns and the count ends at zero.
                    // Monthly gives seven columns matching the 6 currency Monthly layout, while
                    // Yearly gives nine, with trade-based and export-based value pairs.
                    case ("REER & NEER – 36 Currency based"):

                        // The Monthly leading column uses the same settings as in the 6 currency
                        // case: sMonth, headed "Month", 60 wide.
                        if (m_strSubReport == "Monthly")
                        {
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                = System.Text.Encoding.ASCII.GetBytes("sMonth");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_SMONTH;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                = System.Text.Encoding.ASCII.GetBytes("Month");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                = DataGridViewContentAlignment.MiddleLeft;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SMONTH
                                = l_nColumnIndex;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                = 60;
                            l_nColumnIndex++;
                        }
                        if (m_strSubReport == "Yearly")
                        {
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                            = System.Text.Encoding.ASCII.GetBytes("sYearAgoDescription");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_SYEAR_AGO_DESCR;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                = System.Text.Encoding.ASCII.GetBytes("Year");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                = DataGridViewContentAlignment.MiddleLeft;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYEAR_AGO_DESCR
                                = l_nColumnIndex;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                = 70;
                            l_nColumnIndex++;
                        }

                        // The Monthly body puts REERValue, REERMValue, REERYValue, NEERValue,
                        // NEERMValue and NEERYValue at slots 1 to 6. Names, ids, headers and 80
                        // widths match the 6 currency Monthly layout, but the six columns are
                        // written in one block here instead of being interleaved with the Yearly
                        // tests.
                        if (m_strSubReport == "Monthly")
                        {
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("REERValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_REERValue;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                            = System.Text.Encoding.ASCII.GetBytes("REER");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                            = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_REERVALUE
                            = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                            = 80;
                        l_nColumnIndex++;

                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                        = System.Text.Encoding.ASCII.GetBytes("REERMValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_REERM_Value;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                        = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_MONTH);
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                        = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_REERMVALUE
                        = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                        = 80;
                        l_nColumnIndex++;

                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                        = System.Text.Encoding.ASCII.GetBytes("REERYValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_REERY_Value;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                        = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_PERCENT);
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                        = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_REERYVALUE
                        = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                        = 80;
                        l_nColumnIndex++;

                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("NEERValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NEERValue;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                            = System.Text.Encoding.ASCII.GetBytes("NEER");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                            = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEERVALUE
                            = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                            = 80;
                        l_nColumnIndex++;

                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                        = System.Text.Encoding.ASCII.GetBytes("NEERMValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NEERM_Value;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                        = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_MONTH);
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                        = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEERMVALUE
                        = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                        = 80;
                        l_nColumnIndex++;

                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                        = System.Text.Encoding.ASCII.GetBytes("NEERYValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NEERY_Value;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                        = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_PERCENT);
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                        = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEERYVALUE
                        = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                        = 80;
                        l_nColumnIndex++;
                        }

                       // The Yearly body adds eight columns after the "Year" column at slot 0, for
                       // nine in all. Trade-based REER and its change take slots 1 and 2, and
                       // trade-based NEER and its change take 3 and 4. Export-based REER and its
                       // change take 5 and 6, and export-based NEER and its change take 7 and 8.
                       if(m_strSubReport == "Yearly")
                        {
                            // Slot 1 keeps the byte name "REERValue" and the position field
                            // TERMINAL_COLUMN_REERVALUE. It takes the id
                            // COLUMN_TradeBasedREERValue, the header "TradeBasedREER" and a width
                            // of 100.
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("REERValue");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_TradeBasedREERValue;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                = System.Text.Encoding.ASCII.GetBytes("TradeBasedREER");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                = DataGridViewContentAlignment.MiddleRight;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_REERVALUE
                                = l_nColumnIndex;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                = 100;
                            l_nColumnIndex++;
                            
                            // Slot 2 uses the same name, id, header and position field as the 6
                            // currency Yearly REER change column.
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("REERYValue");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_REERY_PercentChange;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                = System.Text.Encoding.ASCII.GetBytes("Chg(%)");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                = DataGridViewContentAlignment.MiddleRight;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_REERYVALUE
                                = l_nColumnIndex;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                = 80;
                            l_nColumnIndex++;
                            
                            // Slot 3 is the NEER counterpart of slot 1, with id
                            // COLUMN_TradeBasedNEERValue, header "TradeBasedNEER" and width 100.
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("NEERValue");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_TradeBasedNEERValue;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                = System.Text.Encoding.ASCII.GetBytes("TradeBasedNEER");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                = DataGridViewContentAlignment.MiddleRight;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEERVALUE
                                = l_nColumnIndex;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                = 100;
                            l_nColumnIndex++;
                            
                            // Slot 4 holds the NEER change column, headed "Chg(%)" like slot 2,
                            // with id COLUMN_NEERY_PercentChange.
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("NEERYValue");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NEERY_PercentChange;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                                = System.Text.Encoding.ASCII.GetBytes("Chg(%)");
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                                = DataGridViewContentAlignment.MiddleRight;
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEERYVALUE
                                = l_nColumnIndex;
                            f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                                = 80;
                            l_nColumnIndex++;
                            
                            

                        // The export-based columns sit inside the Yearly block, whose closing
                        // brace follows the last of them, so they appear only for the Yearly
                        // sub-report. Slot 5 holds REERExportValue, headed "ExportBasedREER", 100
                        // wide, with its own position field TERMINAL_COLUMN_REEREXPORTVALUE.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("REERExportValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_REERExportValue;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                            = System.Text.Encoding.ASCII.GetBytes("ExportBasedREER");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                            = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_REEREXPORTVALUE
                            = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                            = 100;
                        l_nColumnIndex++;

                        // Slot 6 holds REERExportYValue, headed "Chg(%)", the third column in this
                        // layout with that header.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("REERExportYValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_REERExportYValue;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                            = System.Text.Encoding.ASCII.GetBytes("Chg(%)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                            = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_REEREXPORTYVALUE
                            = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                            = 80;
                        l_nColumnIndex++;

                        // Slot 7 holds NEERExportValue, headed "ExportBasedNEER", 100 wide.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("NEERExportValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NEERExportValue;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                            = System.Text.Encoding.ASCII.GetBytes("ExportBasedNEER");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                            = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEEREXPORTVALUE
                            = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                            = 100;
                        l_nColumnIndex++;

                        // Slot 8 is the last column, NEERExportYValue, headed "Chg(%)". After it
                        // the index is 9.
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btName
                                                = System.Text.Encoding.ASCII.GetBytes("NEERExportYValue");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nColoumnId = (short)Constants.ColumnId.COLUMN_NEERExportYValue;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_btDisplayName
                            = System.Text.Encoding.ASCII.GetBytes("Chg(%)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_Alignment
                            = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEEREXPORTYVALUE
                            = l_nColumnIndex;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnIndex].m_nWidth
                            = 80;
                        l_nColumnIndex++;
                        }
                        // Leaves the switch with the index at 7 for Monthly, 9 for Yearly and 0
                        // otherwise. Yearly totals 70 + 4 × 100 + 4 × 80 = 790 width units.
                        break;
                    // Unknown report names add no columns, but control still reaches the count
                    // assignment. The caller therefore gets SUCCESS with zero selected columns
                    // rather than an error.
                    default:
                        break;

                }


                // Publishes the number of filled slots, which equals l_nColumnIndex because slots
                // were filled densely from 0, for example 11 for "Reserve Money". Any slot at or
                // beyond this count keeps whatever it held before and falls outside the selected
                // set. This line runs only when no exception was thrown, so a failed fill leaves
                // the previous count in place.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nColumnIndex;

                // SUCCESS covers every path through the switch, including default and the REER &
                // NEER sub-reports that add few or no columns. It says nothing about how many
                // columns were added.
                return C_HT_ErrorHandling.SUCCESS;
            }

            catch (Exception ex)
            {
                // Logs the exception message under this form's name and a fixed method-name
                // string, at the high error level cast to short. The method name is a literal, so
                // renaming the method does not update it.
                CErrorLog.WriteLog(m_strFormName, "ReturnDefaultProfileForAllRBISubReports()", ex.Message, (short)(CUIErrorLog.ERROR_LEVEL_VALUES.ERROR_HIGH));
                // FAILURE is the only signal the caller gets, because the exception is not
                // rethrown.
                return C_HT_ErrorHandling.FAILURE;
            }
        }
    }
}
