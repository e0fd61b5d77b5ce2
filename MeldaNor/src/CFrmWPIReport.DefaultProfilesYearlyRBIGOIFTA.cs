/*
 * Fills a grid column profile object with a fixed default layout for one of four report shapes,
 * each method writing consecutive slots of the column attribute collection from slot 0 upward. For
 * every column a method stores the internal name and the display name as ASCII bytes, a column id
 * taken from _VWColumnVal, an alignment and a width, then copies the slot number into the matching
 * field of the position object. That lets later lookups find a column by its id rather than by a
 * fixed slot. After the last column each method stores the number of slots it used as the
 * selected-column count, and returns 0 on success or logs the exception and returns -1. The yearly
 * layout is the only one whose shape varies, gaining a Weight column for two report types.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace MeldaNor
{
    public partial class CFrmWPIReport : TickerPlant_UI.frmUIBase
    {
        /// <summary>
        /// Builds the yearly layout: a left-aligned description column, an optional Weight column,
        /// and the current value. Then come percent-change and value pairs for one to four years
        /// back, a lone percent-change column for five years back, and the Key and SymbolForChart
        /// columns. The attribute collection must have at least 14 slots when Weight is added, or
        /// 13 otherwise; the method never resizes it and only changes the object the reference
        /// points to, never replacing it.
        /// </summary>
        private short ReturnDefaultProfileYearly(ref CUIColumnInfo f_objColumnInfo)
        {
            // Any exception in the column writes, such as an index past the end of the attribute
            // collection, lands in the catch below. Slots written before the failure keep their
            // new values, while the selected-column count keeps whatever it held before.
            try
            {
                // Running slot cursor: each column block writes slot nIndex and then advances it,
                // so once the last block has run its value equals the number of columns placed.
                Int32 nIndex = 0;

                // Slot 0 is always the description column and the only left-aligned one in this
                // layout; its width of 230 is the widest used anywhere in these methods.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sDescription");
                // The column id and the position field set two lines below must name the same
                // _VWColumnVal member; if they differed, a lookup by id would land on another
                // column's slot.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_SDESCRIPTION;
                // The internal name and the header text differ here: the column is named
                // sDescription but shown under the header Index.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Index");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                // Records where this column actually landed, so code reading the profile does not
                // have to assume fixed slots.
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 230;
                // Advancing after every block keeps the cursor on the next free slot; a missing
                // increment would let the next block overwrite this column.
                nIndex += 1;

                // The == operator on strings is an ordinal, case-sensitive match, so only these
                // two exact titles get the Weight column. Any other value, including null, skips
                // the branch without throwing.
                if (m_strReportType == "Wholesale Price Index (WPI) - Yearly" || m_strReportType == "IIP Core Industry Output")
                {
                    // When present, Weight takes slot 1 and pushes every later column one slot
                    // further on. For example, the current-value column lands at 2 instead of 1,
                    // and SymbolForChart at 13 instead of 12.
                    f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Weight");
                    f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_WEIGHT;
                    f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Weight");
                    f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    // Because this block is conditional, TERMINAL_COLUMN_WEIGHT is assigned only
                    // when the Weight column exists; otherwise that position field keeps whatever
                    // value the object already carried.
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_WEIGHT = nIndex;
                    f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex += 1;
                }

                // Current-value column, shown under the header FrequencyValue, at slot 1 without
                // Weight or slot 2 with it, and 120 wide.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nIndexValue");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_INDEX_N_VALUE;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("FrequencyValue");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_INDEX_N_VALUE = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 120;
                nIndex += 1;

                // From here the year-back columns come in pairs, a percent-change column followed
                // by its value column, each 100 wide and right-aligned.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("OneYrBeforePerChg");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_1YRBEFORE_PERCHG;
                // Every percent-change column takes its header from TERMINAL_CHART_TITLE_PERCENT
                // rather than a per-year literal, so changing that constant relabels all five at
                // once.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_PERCENT);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_1YRBEFORE_PERCHG = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                nIndex += 1;

                // Value columns in the year pairs are written with an empty display name, unlike
                // the percent-change columns beside them.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("1YrBeforeColumn");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_1YRBEFORE;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                // Without Weight the one-year pair sits at slots 2 and 3; with Weight it sits at 3
                // and 4.
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_1YRBEFORE = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                nIndex += 1;

                // Two-years-back pair, the same shape as the one-year pair and two slots further
                // on.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("TwoYrBeforePerChg");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_2YRBEFORE_PERCHG;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_PERCENT);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_2YRBEFORE_PERCHG = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                nIndex += 1;

                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("2YrBeforeColumn");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_2YRBEFORE;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_2YRBEFORE = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                nIndex += 1;

                // Three-years-back pair; without Weight it occupies slots 6 and 7.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("ThreeYrBeforePerChg");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_3YRBEFORE_PERCHG;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_PERCENT);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_3YRBEFORE_PERCHG = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                nIndex += 1;

                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("3YrBeforeColumn");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_3YRBEFORE;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_3YRBEFORE = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                nIndex += 1;

                // Four-years-back pair, the last complete pair in this layout.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("FourYrBeforePerChg");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_4YRBEFORE_PERCHG;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_PERCENT);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_4YRBEFORE_PERCHG = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                nIndex += 1;

                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("4YrBeforeColumn");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_4YRBEFORE;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_4YRBEFORE = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                nIndex += 1;

                // Only the percent-change column is written for five years back. No value column
                // follows it, so Key comes directly after this slot.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("FiveYrBeforePerChg");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_5YRBEFORE_PERCHG;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_PERCENT);
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_5YRBEFORE_PERCHG = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                nIndex += 1;

                // Key and SymbolForChart close the layout whichever branch ran; without Weight
                // they occupy slots 11 and 12, with Weight 12 and 13.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_KEY;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Key");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex += 1;

                // Same name and header, SymbolForChart, used for this column in the other layouts
                // that have it.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_SYMBOL_FOR_CHART;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex += 1;

                // The column count is published only after every slot is filled: 13 for most
                // report types, 14 when the Weight branch ran.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;

                // 0 tells the caller the profile is complete.
                return 0;
            }
            catch (Exception Ex)
            {
                // The log entry carries the form name, this method's name and the exception
                // message at error level; only the message is passed, not the exception itself.
                CErrorLog.WriteLog(this.m_strFormName, "ReturnDefaultProfileYearly()", Ex.Message,
                    (int)EnumMessgaeLevel.Error);
                // -1 signals failure. The exception is swallowed here, so callers must check the
                // return value rather than rely on an exception reaching them.
                return -1;
            }

        }

        /// <summary>
        /// Builds the five-column layout: a time-stamp column, the rate value, the net change, Key
        /// and SymbolForChart, with only the first column left-aligned. It needs at least five
        /// attribute slots. Nothing here depends on the report type, so the positions are always 0
        /// through 4.
        /// </summary>
        private short ReturnDefaultProfileRBI(ref CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The cursor starts at 0 and ends at 5 after the last block.
                Int32 nIndex = 0;

                // The time-stamp column goes first and left-aligned, shown under the header
                // EffectiveDate and 160 wide.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nMsgTimeStamp");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_NMSG_TIME_STAMP;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("EffectiveDate");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NMSG_TIME_STAMP = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 160;
                nIndex += 1;

                // This reuses the nIndexValue column id from the yearly layout but labels it
                // Rate(%) and makes it 100 wide instead of 120.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nIndexValue");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_INDEX_N_VALUE;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Rate(%)");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_INDEX_N_VALUE = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                nIndex += 1;

                // Net change sits at slot 2 under the header ChgInbps.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nNetChange");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_NNET_CHANGE;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("ChgInbps");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NNET_CHANGE = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                nIndex += 1;

                // Key and SymbolForChart use the same names, ids and widths as in the other
                // layouts, landing here on slots 3 and 4.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_KEY;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Key");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex += 1;

                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_SYMBOL_FOR_CHART;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex += 1;

                // Always 5 on success.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;

                return 0;
            }
            catch (Exception Ex)
            {
                // Same logging and -1 return as the yearly method, tagged with this method's name.
                CErrorLog.WriteLog(this.m_strFormName, "ReturnDefaultProfileRBI()", Ex.Message,
                    (int)EnumMessgaeLevel.Error);
                return -1;
            }

        }

        /// <summary>
        /// Builds a 13-column layout: description, two totals, a percent change, a BudgetEstimate
        /// column, and two percent-of-estimate columns. It ends with three key/symbol pairs: plain,
        /// index and month. It needs at least 13 attribute slots, and because the shape is fixed,
        /// the positions run 0 through 12 on every call.
        /// </summary>
        private short ReturnDefaultProfileGOI(ref CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The cursor ends at 13 after the month pair.
                Int32 nIndex = 0;

                // This is the same description column and header as in the yearly layout, but
                // narrower: 160 instead of 230.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sDescription");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_SDESCRIPTION;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Index");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 160;
                nIndex += 1;

                // The two total columns at slots 1 and 2 both get an empty header and a width of
                // 110.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nYearTotal");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_NYEARTOTAL;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NYEARTOTAL = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 110;
                nIndex += 1;

                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nYearAgoTotal");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_NYEARAGOTOTAL;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NYEARAGOTOTAL = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 110;
                nIndex += 1;

                // The header text starts with an asterisk, *ChgYoY(%); it is stored as given, with
                // no special handling here.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nPercentChange");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_NPERCENT_CHANGE;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("*ChgYoY(%)");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NPERCENT_CHANGE = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                nIndex += 1;

                // The BudgetEstimate column sits at slot 4 and is 160 wide, like the two columns
                // that follow.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nYearBE");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_NYEARBE;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("BudgetEstimate");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NYEARBE = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 160;
                nIndex += 1;

                // This column and the next have internal names beginning with a percent sign and
                // differing only in Year versus YearAgo, yet both get the header %BudgetEstimate.
                // The grid header alone will not tell them apart; their ids and position fields
                // do.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("%YearActToFullBE");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_NYEARACTTOFULLBE;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("%BudgetEstimate");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NYEARACTTOFULLBE = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 160;
                nIndex += 1;

                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("%YearAgoActToFullBE");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_NYEARAGOACTTOFULLBE;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("%BudgetEstimate");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NYEARAGOACTTOFULLBE = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 160;
                nIndex += 1;

                // From slot 7 the layout ends with three key/symbol pairs, plain, ForIndex and
                // ForMonth, each column 80 wide and right-aligned.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_KEY;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Key");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex += 1;

                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_SYMBOL_FOR_CHART;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex += 1;

                // The index pair takes slots 9 and 10.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("KeyForIndex");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_KEY_FOR_INDEX;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("KeyForIndex");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY_FOR_INDEX = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex += 1;

                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChartForIndex");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_SYMBOL_FOR_CHART_FOR_INDEX;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SymbolForChartForIndex");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART_FOR_INDEX = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex += 1;

                // The month pair takes slots 11 and 12, the last slots this method writes.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("KeyForMonth");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_KEY_FOR_MONTH;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("KeyForMonth");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY_FOR_MONTH = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex += 1;

                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChartForMonth");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_SYMBOL_FOR_CHART_FOR_MONTH;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SymbolForChartForMonth");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART_FOR_MONTH = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                nIndex += 1;

                // Always 13 on success.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;

                return 0;
            }
            catch (Exception Ex)
            {
                // Same logging and -1 return as the other methods, tagged with this method's name.
                CErrorLog.WriteLog(this.m_strFormName, "ReturnDefaultProfileGOI()", Ex.Message,
                    (int)EnumMessgaeLevel.Error);
                return -1;
            }

        }

        /// <summary>
        /// Builds a seven-column layout: a left-aligned month column, then the FTA value with its
        /// two percent-change columns, then the FEE value with its two. All columns after the first
        /// are 120 wide. It needs at least seven attribute slots, and unlike the other layouts it
        /// has no Key or SymbolForChart columns.
        /// </summary>
        private short ReturnDefaultProfileFTA(ref CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The cursor ends at 7 after the last FEE column.
                Int32 nIndex = 0;

                // At 60 wide, the month column is the narrowest in these layouts.
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sMonth");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_SMONTH;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Month");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SMONTH = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 60;
                nIndex += 1;

                // The FTA group fills slots 1 to 3 in the order value, FTA-ChgMoM(%),
                // FTA-ChgYoY(%).
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("FTAValue");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_FTAVALUE;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("FTA-Nos");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FTAVALUE = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 120;
                nIndex += 1;

                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("FTAPercentChngM");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_FTAPERCHGM;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("FTA-ChgMoM(%)");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FTAPERCHGM = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 120;
                nIndex += 1;

                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("FTAPercentChngY");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_FTAPERCHGY;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("FTA-ChgYoY(%)");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FTAPERCHGY = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 120;
                nIndex += 1;

                // The FEE group repeats that order in slots 4 to 6, its value column headed
                // FEE-US$(mln).
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("FEEValue");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_FEEVALUE;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("FEE-US$(mln)");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEEVALUE = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 120;
                nIndex += 1;

                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("FEEPercentChngM");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_FEEPERCHGM;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("FEE-ChgMoM(%)");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEEPERCHGM = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 120;
                nIndex += 1;

                f_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("FEEPercentChngY");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)_VWColumnVal.TERMINAL_COLUMN_FEEPERCHGY;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("FEE-ChgYoY(%)");
                f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FEEPERCHGY = nIndex;
                f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 120;
                nIndex += 1;

                // Always 7 on success.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;

                return 0;
            }
            catch (Exception Ex)
            {
                // Same logging as the other methods, tagged with this method's name.
                CErrorLog.WriteLog(this.m_strFormName, "ReturnDefaultProfileFTA()", Ex.Message,
                    (int)EnumMessgaeLevel.Error);
                // On failure the slots before the failing one may already hold this layout's
                // values, while the selected-column count is left unchanged.
                return -1;
            }

        }


    }
}
