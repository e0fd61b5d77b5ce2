/*
 * Builds the column layouts for the forward-rate calculator grid and keeps the quote-format combo
 * box and the filter units in step. Two builders fill a CUIColumnInfo slot by slot, in display
 * order. Each slot gets a name, an ETerminalColumns id, a header, an alignment and a width; its
 * index is recorded in m_objColumnPos and the column count is stored at the end. The third builder
 * takes nothing from the attribute array and only copies slot positions from another column info.
 * The date column depends on the text of the currency and month-rate combo boxes, so those must be
 * set before either builder runs. The format combo box is filled from Units or from a stored
 * format string, and its selection handler writes the chosen units into m_stFilterCriteria and
 * resends the currency broadcast request once m_bIsFirstTime is false.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Writes the full 17-column layout into slots 0 to 16 and sets the selected-column count
        /// to 17. The method assumes m_objColumnAttr already holds at least 17 usable entries. If
        /// any step throws, the exception is caught and logged, and the method returns failure;
        /// slots already written stay as they are, and the count is not updated. The short result
        /// is the FUNCTION_RETURN value cast down from int.
        /// </summary>
        private short ReturnFwdRateCalcDefaultProfile(ref CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // lnNoOfCols is both the next free slot and the running count. Each block writes
                // that slot and then increments, so block order is display order: Serial Number
                // lands in slot 0, Description in 1, Days in 2.
                int lnNoOfCols = 0;

                //Serial Number
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SR_NO);
                // The id ties each slot to its ETerminalColumns value, and the m_objColumnPos
                // assignment a few lines below maps the other way. This lets code elsewhere find a
                // column by field instead of by a fixed index.
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_SR_NO;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_SR_NO);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                // Recording the position right after filling the slot keeps the position table
                // equal to the slot order. Moving a block changes both at once.
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SR_NO = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 40;
                lnNoOfCols++;

                //Description
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_DESC);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 70;
                lnNoOfCols++;

                //Days
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes("Days");
                // Days has no name constants, so the same literal serves as both its internal name
                // and its header.
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_DAYS;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes("Days");
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DAYS = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 40;

                lnNoOfCols++;

                //Bid Rate
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NBID_RATE);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_NBID_RATE;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_BIDPRICE);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NBID_RATE = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 70;
                lnNoOfCols++;

                //Ask Rate
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NASK_RATE);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_NASK_RATE;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_ASKPRICE);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NASK_RATE = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 70;
                lnNoOfCols++;

                //Bid Percentage
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_BID_PERCENT);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_BID_PERCENT;
                // Bid and Ask Percentage reuse their name constant as the display name, so the
                // header text equals the internal name.
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_BID_PERCENT);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_BID_PERCENT = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 70;
                lnNoOfCols++;

                //Ask Percentage
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_ASK_PERCENT);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_ASK_PERCENT;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_ASK_PERCENT);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_ASK_PERCENT = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 70;
                lnNoOfCols++;

                // Compares the exact text of both combo boxes, case-sensitively. Only the USDINR
                // currency with "Month End Rates" selected gives the Month column. Any other pair,
                // including blank text, takes the Pillar branch. Both branches fill slot 7 and
                // record it under TERMINAL_COLUMN_SLAST_FORWARD_DATE, so later slots and the final
                // count of 17 are the same either way.
                if ((m_TPComboBoxCurrencyName.Text == "USDINR") && (m_TPComboBoxMonthRates.Text == "Month End Rates"))
                {
                    //Month
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SLAST_FORWARD_DATE);
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_SLAST_FORWARD_DATE;
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_MONTH_DATE);
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SLAST_FORWARD_DATE = lnNoOfCols;
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 80;
                    lnNoOfCols++;
                }
                else
                {
                    //Pillar
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SLAST_FORWARD_DATE);
                    // The Pillar column keeps the SLAST_FORWARD_DATE name constant but carries the
                    // VFORWARD_DATE id and the pillar header. Its position is still stored under
                    // the SLAST_FORWARD_DATE field.
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_VFORWARD_DATE;
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_PILLAR_DATE);
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SLAST_FORWARD_DATE = lnNoOfCols;
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 80;
                    lnNoOfCols++;
                }

                //OutRight Bid
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_FORWARD_BID);
                // The outright Bid and Ask columns are 90 wide, wider than the 70 used for the
                // plain rate columns.
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_FORWARD_BID;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_FWDOUTRIGHTBID);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FORWARD_BID = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 90;
                lnNoOfCols++;

                //OutRight Ask
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_FORWARD_ASK);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_FORWARD_ASK;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_FWDOUTRIGHTASK);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FORWARD_ASK = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 90;
                lnNoOfCols++;

                //Mid
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_MID);
                // The Mid column is named with TERMINAL_COLUMN_MID, but its id and position field
                // use the NMID_RATE names.
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_NMID_RATE;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_MID);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NMID_RATE = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 70;
                lnNoOfCols++;

                //Open
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NOPEN);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_NOPEN;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes("Open");
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                // The Open column's id is NOPEN, while its position goes to the
                // TERMINAL_COLUMN_NOPEN_PRICE field. Any lookup of this column must use that
                // field.
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NOPEN_PRICE = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 70;
                lnNoOfCols++;

                //High
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NHIGH_RATE);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_NHIGH_RATE;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes("High");
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NHIGH_RATE = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 70;
                lnNoOfCols++;

                //Low
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NLOW_RATE);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_NLOW_RATE;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes("Low");
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NLOW_RATE = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 70;
                lnNoOfCols++;

                //Close
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NCLOSERATE);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_NCLOSERATE;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes("Close");
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NCLOSERATE = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 70;
                lnNoOfCols++;

                //Quote Source
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes("Source");
                // Source uses a literal for its name and header. Its id is QUOTESOURCE, and its
                // position is kept in TERMINAL_COLUMN_SSOURCE.
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_QUOTESOURCE;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes("Source");
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSOURCE = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 90;
                lnNoOfCols++;

                //TimeStamp
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_TIMESTAMP);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_TIMESTAMP;
                // The timestamp column's header is the literal "Time" and not its name constant.
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes("Time");
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_TIMESTAMP = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 90;
                lnNoOfCols++;

                // After the last block lnNoOfCols is 17 on both date branches, and that value is
                // stored as the number of selected columns.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = (short)lnNoOfCols;
                return ((int)FUNCTION_RETURN.eFUNCTION_SUCCESS);
            }
            catch (System.Exception ex)
            {
                // Logs at major level under this method's name and returns failure.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "ReturnFwdRateCalcDefaultProfile()", ex.Message, (short)(ETPApplMsgLogLevel.eTP_MSG_LEVEL_MAJOR));
                return (int)(FUNCTION_RETURN.eFUNCTION_FAILURE);
            }
        }
        /// <summary>
        /// Writes a shorter selected layout of 10 columns. It fills slots 0 to 9 exactly as the
        /// full layout does, up to and including Outright Ask, with the same widths, alignments and
        /// the same date-column choice, and stores a count of 10. Position fields for Mid, Open,
        /// High, Low, Close, Source and Time are not touched, so they keep whatever the object held
        /// before. The array must have at least 10 usable entries; a failure is caught, logged, and
        /// reported as failure.
        /// </summary>
        private short ReturnFwdRateCalcDefaultSelectedProfile(ref CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // As in the full layout, lnNoOfCols is both slot index and count, so these 10
                // slots line up one to one with the first 10 slots of the full layout.
                int lnNoOfCols = 0;

                //Serial Number
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SR_NO);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_SR_NO;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_SR_NO);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SR_NO = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 40;
                lnNoOfCols++;

                //Description
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_DESC);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 70;
                lnNoOfCols++;

                //Days
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes("Days");
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_DAYS;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes("Days");
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DAYS = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 40;
                lnNoOfCols++;

                //Bid Rate
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NBID_RATE);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_NBID_RATE;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_BIDPRICE);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NBID_RATE = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 70;
                lnNoOfCols++;

                //Ask Rate
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NASK_RATE);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_NASK_RATE;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_ASKPRICE);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NASK_RATE = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 70;
                lnNoOfCols++;

                //Bid Percentage
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_BID_PERCENT);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_BID_PERCENT;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_BID_PERCENT);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_BID_PERCENT = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 70;
                lnNoOfCols++;

                //Ask Percentage
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_ASK_PERCENT);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_ASK_PERCENT;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_ASK_PERCENT);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_ASK_PERCENT = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 70;
                lnNoOfCols++;

                // Same exact-text test as in the full layout. Whichever branch runs, the date
                // column sits in slot 7 and the count ends at 10.
                if ((m_TPComboBoxCurrencyName.Text == "USDINR") && (m_TPComboBoxMonthRates.Text == "Month End Rates"))
                {
                    //Month
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SLAST_FORWARD_DATE);
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_SLAST_FORWARD_DATE;
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_MONTH_DATE);
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SLAST_FORWARD_DATE = lnNoOfCols;
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 80;
                    lnNoOfCols++;
                }
                else
                {
                    //Pillar
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SLAST_FORWARD_DATE);
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_VFORWARD_DATE;
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_PILLAR_DATE);
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SLAST_FORWARD_DATE = lnNoOfCols;
                    f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 80;
                    lnNoOfCols++;
                }

                //OutRight Bid
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_FORWARD_BID);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_FORWARD_BID;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_FWDOUTRIGHTBID);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FORWARD_BID = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 90;
                lnNoOfCols++;

                //OutRight Ask
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_FORWARD_ASK);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nColoumnId = (int)ETerminalColumns.eTERMINAL_COLUMN_FORWARD_ASK;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_FWDOUTRIGHTASK);
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FORWARD_ASK = lnNoOfCols;
                f_objColumnInfo.m_objColumnAttr[lnNoOfCols].m_nWidth = 90;
                lnNoOfCols++;

                // Stores 10 as the selected-column count on both branches.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = (short)lnNoOfCols;
                return ((int)FUNCTION_RETURN.eFUNCTION_SUCCESS);
            }
            catch (System.Exception ex)
            {
                // Failures here are logged under the same method label as the full builder uses,
                // so a log entry alone does not tell the two apart.
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "ReturnFwdRateCalcDefaultProfile()", ex.Message, (short)(ETPApplMsgLogLevel.eTP_MSG_LEVEL_MAJOR));
                return (int)(FUNCTION_RETURN.eFUNCTION_FAILURE);
            }
        }
        /// <summary>
        /// Copies the current column positions from f_objGridColumnInfo into f_objColumnInfo. It
        /// does not touch the attribute array or the selected-column count. Twelve position fields
        /// of the target are written, covering eleven distinct columns. The positions for Open,
        /// High, Low, Close, Source and Time are not copied. The copied values are whatever the
        /// source holds, so if the source records Days in slot 5, the target gets 5 too. If
        /// f_objGridColumnInfo is null, the exception is caught and logged, and the method returns
        /// failure.
        /// </summary>
        private short ReturnFwdRateCalcDefaultProfile(ref CUIColumnInfo f_objColumnInfo, CUIColumnInfo f_objGridColumnInfo)
        {
            try
            {
                int lnNoOfCols = 0;

                // Each copy is an independent field assignment, so the order of these steps does
                // not change the result.
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SR_NO = f_objGridColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SR_NO;
                lnNoOfCols++;

                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL = f_objGridColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL;
                lnNoOfCols++;

                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DAYS = f_objGridColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DAYS;
                lnNoOfCols++;

                // The forward-date position is copied here and copied again after Ask Percentage.
                // Both copies read the same source field, so the target ends with the same value.
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SLAST_FORWARD_DATE = f_objGridColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SLAST_FORWARD_DATE;
                lnNoOfCols++;

                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NBID_RATE = f_objGridColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NBID_RATE;
                lnNoOfCols++;

                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NASK_RATE = f_objGridColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NASK_RATE;
                lnNoOfCols++;

                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_BID_PERCENT = f_objGridColumnInfo.m_objColumnPos.TERMINAL_COLUMN_BID_PERCENT;
                lnNoOfCols++;

                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_ASK_PERCENT = f_objGridColumnInfo.m_objColumnPos.TERMINAL_COLUMN_ASK_PERCENT;
                lnNoOfCols++;

                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SLAST_FORWARD_DATE = f_objGridColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SLAST_FORWARD_DATE;
                lnNoOfCols++;

                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FORWARD_BID = f_objGridColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FORWARD_BID;
                lnNoOfCols++;

                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FORWARD_ASK = f_objGridColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FORWARD_ASK;
                lnNoOfCols++;

                // Mid is the last position copied. Everything after it in the full layout keeps
                // the target's earlier values.
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NMID_RATE = f_objGridColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NMID_RATE;
                lnNoOfCols++;

                return ((int)FUNCTION_RETURN.eFUNCTION_SUCCESS);
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "ReturnFwdRateCalcDefaultProfile()", ex.Message, (short)(ETPApplMsgLogLevel.eTP_MSG_LEVEL_MAJOR));
                return (int)(FUNCTION_RETURN.eFUNCTION_FAILURE);
            }
        }

        /// <summary>
        /// Fills the quote-format combo box and picks the initial format. A non-empty Units value
        /// takes priority, then a saved format string, and finally the first item. The items are
        /// always added in the same order, so index 0 is Standard and index 1 is True Decimal. Any
        /// exception, such as non-numeric Units text, is caught and logged, and it leaves the combo
        /// box holding its items with no selection made by this method.
        /// </summary>
        private void FillQuoteFormatComboBox()
        {
            try
            {
                // Clearing first keeps repeated calls from adding the two items twice.
                m_TPComboBoxFormat.Items.Clear();
                m_TPComboBoxFormat.Items.Add("Standard");
                m_TPComboBoxFormat.Items.Add("True Decimal");

                // A null value, a "~" value or an empty value all count as "no units given", and
                // the method falls through to the saved format string.
                if (Units != null && Units != "~" && Units != "")
                {
                    // Units is parsed as a short and matched against the EUnitsType values. If
                    // Units holds the number for U_TRUEDECIMAL, True Decimal is shown. A number
                    // that matches neither case leaves the selection unchanged, and parsing
                    // non-numeric text throws into the catch.
                    switch (Convert.ToInt16(Units))
                    {
                        case ((int)EUnitsType.U_STANDARD):
                            // Setting Text to an item's exact string selects that item, which can
                            // raise SelectedIndexChanged if the handler below is attached. That
                            // handler only sends a request when m_bIsFirstTime is false.
                            m_TPComboBoxFormat.Text = "Standard";
                            break;

                        case ((int)EUnitsType.U_TRUEDECIMAL):
                            m_TPComboBoxFormat.Text = "True Decimal";
                            break;
                    }
                }
                else if (m_strFwdRateCalcQuoteFormat != "")
                {
                    // The saved format string is applied as the combo text. It selects an item
                    // only when it exactly matches "Standard" or "True Decimal".
                    m_TPComboBoxFormat.Text = m_strFwdRateCalcQuoteFormat;
                }
                else
                {
                    // Falls back to index 0, which is Standard given the fixed order of the items
                    // above.
                    m_TPComboBoxFormat.SelectedIndex = 0;
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "FillQuoteFormatComboBox()", ex.Message, (short)(ETPApplMsgLogLevel.eTP_MSG_LEVEL_MAJOR));
            }
        }

        /// <summary>
        /// Maps the chosen format text to an EUnitsType value, stores it as a numeric string in
        /// m_stFilterCriteria.m_strUnits, and then, after first-time setup, resends the currency
        /// broadcast request. Text that matches neither format leaves m_strUnits unchanged, but the
        /// request is still sent.
        /// </summary>
        private void m_TPComboBoxFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (m_TPComboBoxFormat.Text)
            {
                case ("Standard"):
                    {
                        // The units are stored as the enum's integer written as text, not as the
                        // display name.
                        m_stFilterCriteria.m_strUnits = Convert.ToString((int)EUnitsType.U_STANDARD);
                        break;
                    }

                case ("True Decimal"):
                    {
                        m_stFilterCriteria.m_strUnits = Convert.ToString((int)EUnitsType.U_TRUEDECIMAL);
                        break;
                    }
            }

            // While m_bIsFirstTime is true, the units are updated but no request is sent. This
            // lets the selection made during setup, for example by FillQuoteFormatComboBox, stay
            // quiet.
            if (m_bIsFirstTime == false)
            {
                try
                {
                    // m_strUnits is already updated before this call, so anything the request
                    // reads from m_stFilterCriteria sees the newly chosen units.
                    SendCurrencyBcastRequest();

                    // Moves focus back to the grid after the request so keyboard input goes to the
                    // rows, not to the combo box.
                    m_dgvGridView.Focus();
                }
                catch (System.Exception ex)
                {
                    // Only the request and the focus change are inside this try. Errors are logged
                    // under the currency-name handler's label, not this handler's name.
                    CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_TPComboBoxCurrencyName_SelectedIndexChanged()", ex.Message, (short)(ETPApplMsgLogLevel.eTP_MSG_LEVEL_MAJOR));
                }
            }
        }
    }
}
