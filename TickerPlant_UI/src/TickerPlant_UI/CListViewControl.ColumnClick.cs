/*
 * Handles a header click on the list view by deciding, from the hosting form's type name in
 * m_strParentType and the clicked column index, whether that column is a time column or one of the
 * numeric columns tracked by m_bIsNetChangeColumnUnderSorting, and then sorting and repainting.
 * The two flags are fields of the partial class, and they are written before SortingOnColumn is
 * called, so anything that reads them during that call sees the classification of the column just
 * clicked. Column indices are never hard-coded here. Each comparison is against a position field
 * held in m_objColumnInfo.m_objColumnPos, so the classification follows whatever positions that
 * object currently holds.
 */
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CListViewControl : ListView
    {
        /// <summary>
        /// ColumnClickEventArgs.Column is the zero-based index of the clicked header. The handler
        /// has two outcomes. For one of the five market watch separator columns, it updates the
        /// flags and returns without sorting or repainting. For any other column, it calls
        /// SortingOnColumn and then redraws. Every test is an equality check against a position
        /// field, so an index that appears in none of the lists just sets the flags for that form
        /// type to false. Nothing here catches exceptions, so a failure in SortingOnColumn or a
        /// null m_objColumnInfo propagates out of the event handler.
        /// </summary>
        private void CListViewControl_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A C# switch on a string compares ordinally and case-sensitively, so the form type
            // name must match one of the three literals exactly. There is no default branch. A
            // null or unrecognised m_strParentType matches no case and falls straight through to
            // SortingOnColumn. In that situation neither flag is touched, so both keep whatever
            // values an earlier click left on this control instance. Because of that, adding a new
            // host form type needs its own case here if its time or numeric columns should be
            // flagged.
            switch (m_strParentType)
            {
                // The market watch branch runs three checks in a fixed order. First it sets the
                // time flag, then the numeric flag, and only then does it test for separator
                // columns. Each of the first two checks assigns its flag in both the true and the
                // false arm, so after any market watch click both flags describe the clicked
                // column and never a previous one. For example, a click on the column at
                // MARKETWATCH_HIGH_POS leaves the time flag false and the numeric flag true, then
                // passes the separator test and continues to the sort.
                case "CfrmMarketWatch":
                    // Ten position fields count as time columns here. They cover the time and
                    // date-time fields, expiry, maturity, issue, the last and next IP dates, the
                    // two 52-week message timestamps and the last traded time. The check is pure
                    // equality on indices. If MARKETWATCH_EXPIRY_DATE_POS held 5 and the user
                    // clicked header 5, this would set m_bIsTimeColumnUnderSorting to true. Any
                    // other index sets it to false. A new date or time column added to the market
                    // watch layout must be added to this condition, or the flag will stay false
                    // when that column is clicked.
                    if (e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_TIME_POS || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_EXPIRY_DATE_POS
                        || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_DATE_TIME_POS || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_MATURITY_DATE_POS
                        || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_NEXT_IP_DATE_POS || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_WEEK52_HIGH_MSGTIMESTAMP_POS
                        || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_WEEK52_LOW_MSGTIMESTAMP_POS || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_IP_DATE_POS
                        || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_ISSUE_DATE_POS
                        || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_TIME_POS)
                        m_bIsTimeColumnUnderSorting = true;
                    else
                        m_bIsTimeColumnUnderSorting = false;

                    // Thirty-two position fields set m_bIsNetChangeColumnUnderSorting. They cover
                    // the net and percentage changes, including those on open interest, and the
                    // price-like columns: last traded, ask, buy, ATP, open, high, low, close and
                    // their previous values. The list also includes LTY, median, typical and
                    // weighted close prices, the 52-week high and low, PE ratio and all ten user
                    // columns. Despite the flag's name, it is set for every column in this list,
                    // not just net change. This check is independent of the time check, so if one
                    // position field held the same index as a time field, both flags would end up
                    // true.
                    if (e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_NETCHANGE_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_NET_CHANGE_OPEN_INTEREST_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_ASK_PRICE_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_ATP_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_BUY_PRICE_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGH_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_LOW_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_LTY_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_MEDIAN_PRICE_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_OPEN_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_HIGH_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_LOW_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_OPEN_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_TYPICAL_PRICE_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN1_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN2_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN3_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN4_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN5_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN6_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN7_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN8_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN9_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN10_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_WEIGHTED_CLOSE_PRICE_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_52_WEEK_HIGH_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_52_WEEK_LOW_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_PE_RATIO_POS
                      )
                        m_bIsNetChangeColumnUnderSorting = true;
                    else
                        m_bIsNetChangeColumnUnderSorting = false;

                    // Clicks on any of the five separator columns end the handler here.
                    // SortingOnColumn, Refresh and Update are all skipped, and m_nLastSortedColumn
                    // is not passed anywhere. The two flag assignments above have already run by
                    // this point. A separator click therefore still changes the flags, normally to
                    // false for both, unless a separator position happens to equal a listed time
                    // or numeric position. Moving this test above the flag checks would change
                    // that, leaving the flags with the values from the previous click instead.
                    if (e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN1_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN2_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN3_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN4_POS
                     || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN5_POS
                        )
                        return;

                    // Non-separator market watch columns leave the switch here and reach the
                    // shared SortingOnColumn call, with both flags already set for the clicked
                    // column.
                    break;

                // The arbitrage watch branch classifies columns using the ARBITRAGEWATCH position
                // fields and writes the same two flags the market watch branch uses. Whatever
                // reads the flags therefore does not need to know which form type set them. Unlike
                // the market watch branch, this one has no separator test and no early return.
                // Every arbitrage column, whatever its index, goes on to SortingOnColumn and the
                // repaint. Both flags are assigned in each arm of their conditions, so neither
                // carries over a value from an earlier click once this branch has run.
                case "CfrmArbitrageWatch":
                    // Only two arbitrage columns count as time columns: ARBITRAGEWATCH_TIME_POS
                    // and ARBITRAGEWATCH_DATE_TIME_POS. Every other arbitrage column index,
                    // including all the price, volume and spread columns tested next, sets
                    // m_bIsTimeColumnUnderSorting to false. For example, a click on the column at
                    // ARBITRAGEWATCH_NSE_LTP_POS clears the time flag here, and the next condition
                    // then sets the numeric flag. A date-like column added to the arbitrage layout
                    // would need to be added to this pair to be flagged as time.
                    if (e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_TIME_POS
                        || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_DATE_TIME_POS)
                        m_bIsTimeColumnUnderSorting = true;
                    else
                        m_bIsTimeColumnUnderSorting = false;

                    // This condition lists every numeric arbitrage column. It starts with the
                    // single-leg quote, volume and OI columns for NSE, BSE, 1M and 2M, and then
                    // every paired column built from two of those legs, each with its matching
                    // PERCENTCHANGE variant. After that come the MCX and NCDEX single-leg columns
                    // and the MCX-to-NCDEX and NCDEX-to-MCX pair columns, again with their
                    // PERCENTCHANGE variants. Any match sets m_bIsNetChangeColumnUnderSorting to
                    // true, and anything else sets it to false. A new numeric arbitrage column
                    // must be added here, or clicking it will leave the flag false.
                    if (e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSE_BID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSE_ASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSE_LTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSE_VOL_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSE_BID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSE_ASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSE_LTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSE_VOL_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MVOL_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MOI_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MVOL_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MOI_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_BSEASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_BSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_BSEBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_BSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_BSEBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_BSEASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_BSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_NSEASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_NSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_NSEBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_NSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_NSEBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_NSEASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_NSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_2MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_2MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_2MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_2MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_1MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_1MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_1MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_1MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_1MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_2MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_1MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_2MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_1MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_1MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_2MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_2MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_1MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_2MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_1MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_2MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_1MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_1MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_2MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_2MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_NSEASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_NSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_NSEBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_NSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_NSEBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_NSEASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_NSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_NSEASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_NSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_NSEBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_NSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_NSEBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_NSEASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_NSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_BSEASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_BSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_BSEBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_BSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_BSEBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_BSEASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_BSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_BSEASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_BSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_BSEBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_BSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_BSEBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_BSEASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_BSELTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_BSEASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_BSELTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_BSEBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_BSELTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_BSEBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_BSEASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_BSELTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_NSEASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_NSELTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_NSEBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_NSELTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_NSEBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_NSEASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_NSELTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_2MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_2MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_2MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_2MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_1MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_1MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_1MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_1MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_1MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_2MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_1MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_2MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_1MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_1MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_2MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_2MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_1MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_2MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_1MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_2MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_1MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_1MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_2MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_2MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_NSEASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_NSELTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_NSEBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_NSELTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_NSEBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_NSEASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_NSELTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_NSEASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_NSELTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_NSEBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_NSELTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_NSEBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_NSEASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_NSELTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_BSEASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_BSELTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_BSEBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_BSELTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_BSEBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_BSEASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_BSELTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_BSEASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_BSELTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_BSEBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_BSELTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_BSEBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_BSEASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_BSELTP_PERCENTCHANGE_POS

                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MVOL_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MVOL_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MOI_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MOI_POS

                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MVOL_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MVOL_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MOI_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MOI_POS

                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_NCDEX_1MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_NCDEX_1MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_NCDEX_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_NCDEX_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_NCDEX_2MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_NCDEX_2MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_NCDEX_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_NCDEX_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_NCDEX_1MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_NCDEX_1MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_NCDEX_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_NCDEX_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_NCDEX_2MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_NCDEX_2MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_NCDEX_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_NCDEX_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_NCDEX_1MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_NCDEX_1MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_NCDEX_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_NCDEX_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_NCDEX_2MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_NCDEX_2MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_NCDEX_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_NCDEX_2MLTP_PERCENTCHANGE_POS

                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_NCDEX_1MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_NCDEX_1MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_NCDEX_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_NCDEX_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_NCDEX_2MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_NCDEX_2MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_NCDEX_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_NCDEX_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_MCX_1MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_MCX_1MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_MCX_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_MCX_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_MCX_2MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_MCX_2MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_MCX_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_MCX_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_MCX_1MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_MCX_1MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_MCX_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_MCX_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_MCX_2MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_MCX_2MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_MCX_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_MCX_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_MCX_1MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_MCX_1MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_MCX_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_MCX_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_MCX_2MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_MCX_2MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_MCX_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_MCX_2MLTP_PERCENTCHANGE_POS

                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_MCX_1MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_MCX_1MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_MCX_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_MCX_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_MCX_2MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_MCX_2MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_MCX_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_MCX_2MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MLTP_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MBID_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MBID_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MASK_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MASK_PERCENTCHANGE_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MLTP_POS
                    || e.Column == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MLTP_PERCENTCHANGE_POS
                       )
                        m_bIsNetChangeColumnUnderSorting = true;
                    else
                        m_bIsNetChangeColumnUnderSorting = false;
                    // Arbitrage clicks leave the switch here with both flags set for the clicked
                    // column, and then go through the common sort and repaint path.
                    break;

                // The portfolio search branch uses the MARKETWATCH position fields, not a set of
                // its own. The indices it tests are therefore whatever m_objColumnPos holds for
                // those market watch fields. This branch assigns only m_bIsTimeColumnUnderSorting.
                // m_bIsNetChangeColumnUnderSorting is never written here, so it keeps whatever
                // value the last click on this control instance gave it, or its initial value if
                // no earlier branch has set it. There is no separator test either, so every
                // portfolio search column goes on to the sort.
                case "CfrmPortfolioSearch":
                    // Only the columns at MARKETWATCH_TIME_POS and MARKETWATCH_EXPIRY_DATE_POS are
                    // treated as time columns in a portfolio search. The other date fields that
                    // the market watch branch includes, such as maturity, issue or last traded
                    // time, are not checked here. If one of those positions is clicked in this
                    // form type, the time flag is set to false. For example, if
                    // MARKETWATCH_TIME_POS held 2, clicking header 2 sets the flag to true and
                    // clicking header 3 sets it to false, unless header 3 is the expiry position.
                    if (e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_TIME_POS
                        || e.Column == m_objColumnInfo.m_objColumnPos.MARKETWATCH_EXPIRY_DATE_POS)
                        m_bIsTimeColumnUnderSorting = true;
                    else
                        m_bIsTimeColumnUnderSorting = false;
                    // Portfolio search clicks continue from here to the shared SortingOnColumn
                    // call, with only the time flag updated for the clicked column.
                    break;
            }
            // Every non-returning path ends here, including an unmatched form type. The flags are
            // already set for the clicked column by this point, so SortingOnColumn sees the
            // current classification. Both the stored m_nLastSortedColumn and the newly clicked
            // index are passed, giving the sort the previous and the current column together. This
            // call must stay after the switch. Calling it earlier would sort with flag values left
            // over from the previous click.
            SortingOnColumn(m_nLastSortedColumn, e.Column);
            // Control.Refresh invalidates the list view and its child controls and forces them to
            // repaint at once. This runs after SortingOnColumn, so the redraw shows the reordered
            // rows.
            Refresh();
            // Control.Update makes the control paint any invalidated area straight away rather
            // than waiting for a later paint message. Calling it after Refresh keeps the new order
            // on screen before the click handler returns.
            Update();
        }
    }
}
