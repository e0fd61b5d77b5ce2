/*
 * Sorts the arbitrage-watch list view by one column in a given direction, as one part of the
 * CListViewControl ListView subclass. The method first checks whether the column id in
 * m_nSortColumnId is one of the arbitrage-watch price, volume, open-interest, pair and
 * percent-change columns, and records the answer in m_bIsNetChangeColumnUnderSorting. It then
 * points the header sort icons the chosen way and gives m_objColumnSorter the direction and the
 * column from m_nSortOnColumn. Next it calls SortItems1 while those settings are in place.
 * Afterwards it resets the sorter column to -1 and clears the flag, so the settings last only for
 * that one call.
 */
namespace TickerPlant_UI
{
    using System.Windows.Forms;

    public partial class CListViewControl : ListView
    {
        /// <summary>
        /// Before calling, the caller must set three fields: m_nSortColumnId, which is used only
        /// for the column-group check, m_nSortOnColumn, which goes to the sorter and the icons, and
        /// m_nLastSortedColumn, which is passed only to the icon helpers. The method returns
        /// nothing. Its effects are the icon change, whatever SortItems1 does to the item order,
        /// and the sorter's Order property, which keeps the new direction after the method returns.
        /// The SortColumn property and the flag do not keep theirs. A later call with a different
        /// direction overwrites Order, and nothing in this method restores it.
        /// </summary>
        public void SortLiveArbitrage(System.Windows.Forms.SortOrder f_objSortOrder)
        {
            // This condition is a plain membership test. m_nSortColumnId is compared for equality
            // against each position field of m_objColumnInfo.m_objColumnPos in the list, and the
            // short-circuiting || stops at the first match. The list covers the NSE and BSE bid,
            // ask, LTP and volume columns. It also covers the 1M and 2M bid, ask, LTP, volume and
            // OI columns, and the NSE/BSE/1M/2M cross-pair columns, each with its PERCENTCHANGE
            // variant. Last come the MCX and NCDEX single-leg columns and their cross pairs, also
            // with PERCENTCHANGE variants. To make a new arbitrage column take the true branch,
            // its position field has to be added here. Otherwise it falls to the else branch and
            // is sorted with the flag false.
            if (m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSE_BID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSE_ASK_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSE_LTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSE_VOL_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSE_BID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSE_ASK_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSE_LTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSE_VOL_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MVOL_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MOI_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MVOL_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MOI_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_BSEASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_BSELTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_BSEBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_BSELTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_BSEBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_BSEASK_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_BSELTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_NSEASK_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_NSELTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_NSEBID_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_NSELTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_NSEBID_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_NSEASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_NSELTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_2MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_2MLTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_2MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_2MASK_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_2MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_2MBID_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_2MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_1MASK_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_1MBID_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_1MBID_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_1MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_1MLTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_1MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_1MLTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_2MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_2MLTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_1MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_1MLTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_2MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_2MLTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_1MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_1MASK_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_2MBID_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_2MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_2MLTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_1MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_1MLTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_2MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_2MLTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_1MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_1MLTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_2MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_2MLTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_1MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_1MASK_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_2MBID_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_2MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_2MLTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_NSEASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_NSELTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_NSEBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_NSELTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_NSEBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_NSEASK_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_NSELTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_NSEASK_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_NSELTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_NSEBID_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_NSELTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_NSEBID_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_NSEASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_NSELTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_BSEASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_BSELTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_BSEBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_BSELTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_BSEBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_BSEASK_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_BSELTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_BSEASK_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_BSELTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_BSEBID_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_BSELTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_BSEBID_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_BSEASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_BSELTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_BSEASK_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_BSELTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_BSEBID_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_BSELTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_BSEBID_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_BSEASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_BSELTP_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_NSEASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_NSELTP_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_NSEBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_NSELTP_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_NSEBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_NSEASK_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_NSELTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_2MASK_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_2MBID_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_2MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_2MLTP_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_2MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_2MLTP_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_1MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_1MLTP_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_1MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_1MLTP_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_1MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_1MASK_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_1MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_1MASK_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_1MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_2MASK_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEBID_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_1MBID_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_1MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_2MBID_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSEASK_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_1MBID_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_1MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_1MLTP_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_2MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_2MASK_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NSELTP_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_1MASK_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_1MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_2MASK_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEBID_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_1MBID_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_1MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_2MBID_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSEASK_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_1MBID_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_1MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_1MLTP_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_2MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_2MASK_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_BSELTP_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_NSEASK_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_NSELTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_NSEBID_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_NSELTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_NSEBID_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_NSEASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_NSELTP_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_NSEASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_NSELTP_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_NSEBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_NSELTP_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_NSEBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_NSEASK_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_NSELTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_BSEASK_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MBID_BSELTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_BSEBID_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MASK_BSELTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_BSEBID_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_BSEASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_1MLTP_BSELTP_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_BSEASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MBID_BSELTP_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_BSEBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MASK_BSELTP_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_BSEBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_BSEASK_PERCENTCHANGE_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_2MLTP_BSELTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MVOL_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MVOL_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MOI_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MOI_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MVOL_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MVOL_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MOI_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MOI_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_NCDEX_1MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_NCDEX_1MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_NCDEX_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_NCDEX_1MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_NCDEX_2MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_NCDEX_2MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_NCDEX_2MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MBID_NCDEX_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_NCDEX_1MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_NCDEX_1MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_NCDEX_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_NCDEX_1MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_NCDEX_2MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_NCDEX_2MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_NCDEX_2MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MASK_NCDEX_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_1MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_1MLTP_NCDEX_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_NCDEX_1MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_NCDEX_1MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_NCDEX_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_NCDEX_1MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_NCDEX_2MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_NCDEX_2MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_NCDEX_2MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MBID_NCDEX_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_NCDEX_1MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_NCDEX_1MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_NCDEX_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_NCDEX_1MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_NCDEX_2MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_NCDEX_2MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_NCDEX_2MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MASK_NCDEX_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_1MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_MCX_2MLTP_NCDEX_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_MCX_1MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_MCX_1MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_MCX_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_MCX_1MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_MCX_2MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_MCX_2MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_MCX_2MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MBID_MCX_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_MCX_1MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_MCX_1MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_MCX_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_MCX_1MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_MCX_2MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_MCX_2MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_MCX_2MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MASK_MCX_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_1MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_1MLTP_MCX_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_MCX_1MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_MCX_1MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_MCX_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_MCX_1MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_MCX_2MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_MCX_2MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_MCX_2MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MBID_MCX_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_MCX_1MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_MCX_1MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_MCX_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_MCX_1MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_MCX_2MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_MCX_2MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_MCX_2MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MASK_MCX_2MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_1MLTP_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MBID_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MBID_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MASK_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MASK_PERCENTCHANGE_POS ||
                m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MLTP_POS || m_nSortColumnId == m_objColumnInfo.m_objColumnPos.ARBITRAGEWATCH_NCDEX_2MLTP_MCX_2MLTP_PERCENTCHANGE_POS)
            {
                // Reached when m_nSortColumnId equals any listed position. For example, if
                // m_nSortColumnId holds the same value as ARBITRAGEWATCH_NSE_LTP_POS, the second
                // comparison on the second row matches, evaluation stops there, and the flag
                // becomes true. If two position fields happened to share a value, either one
                // matching has the same effect, because every match leads here.
                m_bIsNetChangeColumnUnderSorting = true;
            }
            else
            {
                // Reached for every column id that matches none of the listed positions, such as a
                // column whose position field is not in the condition. Setting the flag explicitly
                // here, rather than only clearing it at the end, means the value seen during
                // SortItems1 is always decided by this call's column. A true value left by an
                // earlier, interrupted call cannot carry over.
                m_bIsNetChangeColumnUnderSorting = false;
            }

            // The direction test is against SortOrder.Ascending only. Both Descending and
            // SortOrder.None take the else branch, so passing None still sets the icons with
            // SetSortIconsUp. None is also copied unchanged into m_objColumnSorter.Order below.
            if (f_objSortOrder == System.Windows.Forms.SortOrder.Ascending)
            {
                // For an ascending request the down-icon helper is called, so the icon set in the
                // header is the one SetSortIconsDown draws. Swapping this with the else branch
                // would reverse the icon shown for each direction without changing the sort
                // itself, which depends only on the Order value set below. Both helpers receive
                // the previously sorted column and the new one, in that order.
                SetSortIconsDown(m_nLastSortedColumn, m_nSortOnColumn);
            }
            else
            {
                // Descending and None both land here and use the up-icon helper with the same two
                // arguments. If Descending is passed with m_nLastSortedColumn 3 and
                // m_nSortOnColumn 5, the call is SetSortIconsUp(3, 5).
                SetSortIconsUp(m_nLastSortedColumn, m_nSortOnColumn);
            }

            // The requested direction is written before the column and before SortItems1 runs, so
            // the sorter already holds both when the items are reordered. Unlike SortColumn, Order
            // is not reset afterwards and keeps this direction until the next assignment.
            m_objColumnSorter.Order = f_objSortOrder;
            // The sorter is given m_nSortOnColumn, not m_nSortColumnId, which was used for the
            // group check above. Both fields have to refer to the intended column for the flag and
            // the sorted column to agree. If they differed, the column would be sorted with the
            // flag decided by another column.
            m_objColumnSorter.SortColumn = m_nSortOnColumn;
            // This is the only step that reorders items. It runs while Order, SortColumn and
            // m_bIsNetChangeColumnUnderSorting all hold this call's values. Code reached from here
            // that reads them sees the selected column, the requested direction and the
            // column-group flag. Outside this call it sees SortColumn -1 and the flag false.
            SortItems1();
            // After the sort, the sorter's column is set back to -1, so its column stays -1
            // between calls to this method. If SortItems1 throws, this line and the next are
            // skipped. The sorter then keeps m_nSortOnColumn and the flag keeps its value until
            // the next call recomputes and resets them.
            m_objColumnSorter.SortColumn = -1;
            // Clearing the flag here leaves it false between calls. It is then true only while
            // SortItems1 runs for one of the listed columns, and code that reads it outside this
            // method sees false.
            m_bIsNetChangeColumnUnderSorting = false;
        }
    }
}
