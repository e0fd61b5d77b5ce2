/*
 * Builds a market-watch window's column description when a column is inserted at a chosen
 * position, or moves that column if it is already on screen. InsertColumn first scans the list
 * view's headers, and a header whose name matches the requested column id only gets a new
 * DisplayIndex. Otherwise it walks the headers in on-screen order and rewrites the caller's
 * CColumnInfo attribute array from them, keeping one slot for the new column. For each known
 * column id it fills in a label, alignment, value type and a 1-based position field. The result
 * goes to InitializeMarketWatch and the OnScripsAdded event is raised. The form field m_nColumnPos
 * must hold the target position before the call.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using TickerPlant_Global;
using FennoRel;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using System.Runtime.InteropServices;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;

namespace TickerPlant_UI
{
    public partial class CfrmMarketWatch : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Returns 0 on every path, so the return value does not tell the caller which branch ran.
        /// The column to insert is the entry at index m_nColumnPos - 1 of
        /// f_objColumnInfo.m_objColumnAttr, so m_nColumnPos counts from 1. The same array is then
        /// overwritten in place with one entry per visible column. Since the rebuild writes entries
        /// up to index Count - 1, the array needs at least as many entries as the list view has
        /// columns.
        /// </summary>
        public short InsertColumn(CColumnInfo f_objColumnInfo)
        {
            // Next entry of m_objColumnAttr to write during the rebuild. Display index 0 is
            // skipped, so this index stays one behind the display index until the slot kept for
            // the new column has been passed, and equals it after that.
            int l_nColumnPos = 0;
            // Headers sorted by on-screen order: each header is stored at its DisplayIndex, so
            // index i holds the column the user sees in position i whatever the order of the
            // Columns collection. ListView display indices run from 0 to Count - 1, so every slot
            // is filled when the first loop runs to its end.
            ColumnHeader[] l_ColumnHeader = new ColumnHeader[m_ListViewControl.Columns.Count];
            // Names of every header seen, which are the ids already on screen in text form. The
            // second loop uses them to refuse a second copy of the column being inserted.
            ArrayList l_objColPos = new ArrayList();
            // One pass does two jobs. It looks for the requested column among the existing
            // headers, and until it finds it, it collects the headers by display order for the
            // rebuild.
            foreach (ColumnHeader l_objColumnHeader in m_ListViewControl.Columns)
            {
                // Header names hold the numeric column id as text, so the requested id is turned
                // into a string for the comparison. A match means the column is already shown, and
                // the call becomes a move rather than an insert.
                if (f_objColumnInfo.m_objColumnAttr[m_nColumnPos - 1].m_nColoumnId.ToString() == l_objColumnHeader.Name)
                {
                    // When the column already sits at the requested display index nothing changes.
                    // The method still returns 0 below, without setting the changed flag or
                    // refreshing.
                    if (l_objColumnHeader.DisplayIndex != m_nColumnPos)
                    {
                        // Moving left: the column lands exactly at m_nColumnPos. Example: a column
                        // at display 5 asked for position 2 gets DisplayIndex 2, and the columns
                        // that were at 2 to 4 shift one place right.
                        if (m_nColumnPos < l_objColumnHeader.DisplayIndex)
                        {
                            l_objColumnHeader.DisplayIndex = m_nColumnPos;
                        }
                        else
                        {
                            // Moving right: taking the column out leaves a gap to its left, so
                            // m_nColumnPos - 1 puts it just before the column that was at
                            // m_nColumnPos. Example: with A B C D E at 0 to 4, moving B to
                            // position 4 sets DisplayIndex 3 and gives A C D B E, so B sits before
                            // E as asked.
                            l_objColumnHeader.DisplayIndex = m_nColumnPos - 1;
                        }
                        // Only a real move marks the column settings as changed. An unchanged
                        // position leaves the flag as it was.
                        m_objMarketWatchAttribute.ColumnSettingsChanged = true;
                        // Redraws the list so the new order shows at once. The attribute array and
                        // InitializeMarketWatch are not touched on this path.
                        m_ListViewControl.Refresh();
                    }
                    // Exit for the move path. The half-filled l_ColumnHeader and l_objColPos are
                    // locals and are simply discarded on return.
                    return 0;
                }
                // Places the header at its on-screen slot. This runs only for headers that did not
                // match, so when no header matches, the array ends with every display slot filled.
                l_ColumnHeader[l_objColumnHeader.DisplayIndex] = l_objColumnHeader;
                // Records this header's id text for the check against a second copy in the second
                // loop.
                l_objColPos.Add(l_objColumnHeader.Name);
            }
            // Walks display slots from 1, so the header at display index 0 is never copied into
            // the attributes and gets no position field here. Each pass writes one attribute entry
            // from the header at slot i. One pass may first step l_nColumnPos past the slot kept
            // for the new column.
            for (int i = 1; i < l_ColumnHeader.Length; i++)
            {
                // At the requested display slot, l_nColumnPos equals m_nColumnPos - 1, so the
                // entry checked is the new column the caller placed there. A slot is kept for it
                // only when its id is 100 or more. For a lower id nothing is kept: the existing
                // header at slot i overwrites that entry and the new column is not in the rebuilt
                // list. Example: 5 headers, m_nColumnPos 2, id 50: entries 0 to 3 receive display
                // slots 1 to 4 and the count ends at 4.
                if (i == m_nColumnPos && f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId >= 100)
                {
                    // Steps past the new column's entry only if its id text is not among the
                    // headers collected above. The entry keeps the fields the caller filled, and
                    // the header at slot i goes into the next entry, moving every later column one
                    // place along.
                    if (!l_objColPos.Contains(f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId.ToString()))
                    {
                        // Example: 5 headers, m_nColumnPos 2, new id 120. Entry 0 gets display
                        // slot 1, entry 1 keeps the new column, and entries 2 to 4 get display
                        // slots 2 to 4, giving 5 entries.
                        l_nColumnPos++;
                    }
                    else
                    {
                        // Refuses to add an id that is already shown, and returns before
                        // InitializeMarketWatch. By this point the entries before the requested
                        // slot have already been rewritten from the headers.
                        return 0;
                    }
                }
                // Header for on-screen slot i, taken from the array built by display order in the
                // first loop.
                ColumnHeader l_objColumnHeader = l_ColumnHeader[i];
                // The header name is the column id as text and selects the switch case below.
                // Convert.ToInt32 throws FormatException if the name is not a number.
                int l_nColumnId = Convert.ToInt32(l_objColumnHeader.Name);
                // The label the user sees comes from the header text, while m_btName in the switch
                // gets a fixed label per id. ASCII encoding turns any non-ASCII character into
                // '?'.
                f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btDisplayName = Encoding.ASCII.GetBytes(l_objColumnHeader.Text);
                // The part of the header Tag text before the first ':' builds the column Token. A
                // Tag with no ':' is used whole, and a null Tag would throw on ToString.
                f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_objToken = new Token(l_objColumnHeader.Tag.ToString().Split(':')[0].ToString());
                // Keeps the current on-screen width, so the rebuilt layout matches what the user
                // sized.
                f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nWidth = l_objColumnHeader.Width;
                // Sets alignment, value type, stored id, fixed label and that id's position field
                // for the entry. Position fields get l_nColumnPos + 1, a 1-based index into the
                // rebuilt array, so the column in entry 0 gets 1. There is no default case. An
                // unknown id keeps whatever alignment, type, id and label the entry held and sets
                // no position field, though the lines above still copy its text, token and width.
                switch (l_nColumnId)
                {
                    // EXCHANGESEGMENT_COLUMN: left aligned, INTEGER type, fixed label "Exch.".
                    // Written into entry 0, it sets MARKETWATCH_EXCHANGE_POS to 1.
                    case (int)k_enumMarketWatchColumns.EXCHANGESEGMENT_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.EXCHANGESEGMENT_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Exch.");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EXCHANGE_POS = l_nColumnPos + 1;
                        break;
                    // INSTRUMENTTYPE_COLUMN: left aligned, INTEGER type, label "Inst.". If it
                    // fills entry 2, MARKETWATCH_INSTRUMENT_TYPE_POS becomes 3.
                    case (int)k_enumMarketWatchColumns.INSTRUMENTTYPE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.INSTRUMENTTYPE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Inst.");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_INSTRUMENT_TYPE_POS = l_nColumnPos + 1;
                        break;
                    // SYMBOLINFO_COLUMN uses the label "Descr." and stores its position in
                    // MARKETWATCH_SYMBOL_INFO_POS. It is left aligned and typed INTEGER, like the
                    // other left-aligned cases around it.
                    case (int)k_enumMarketWatchColumns.SYMBOLINFO_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SYMBOLINFO_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Descr.");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS = l_nColumnPos + 1;
                        break;
                    // SYMBOL_COLUMN: label "Symbol", left aligned, INTEGER type. In entry 1 it
                    // sets MARKETWATCH_SYMBOL_POS to 2.
                    case (int)k_enumMarketWatchColumns.SYMBOL_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SYMBOL_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Symbol");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS = l_nColumnPos + 1;
                        break;
                    // TIMESTAMP_COLUMN is centred rather than left or right aligned. Label "Time",
                    // INTEGER type, position kept in MARKETWATCH_TIME_POS.
                    case (int)k_enumMarketWatchColumns.TIMESTAMP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.TIMESTAMP_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Time");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_TIME_POS = l_nColumnPos + 1;
                        break;
                    // SCRIPCODE_COLUMN: right aligned, INTEGER type, label "Scrip Code". Entry 4
                    // would give MARKETWATCH_SCRIPCODE_POS the value 5.
                    case (int)k_enumMarketWatchColumns.SCRIPCODE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SCRIPCODE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Scrip Code");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SCRIPCODE_POS = l_nColumnPos + 1;
                        break;
                    // SERIESGROUP_COLUMN: left aligned with label "Group", and its position goes
                    // to MARKETWATCH_SER_GROUP_POS, whose name differs from the enum name.
                    case (int)k_enumMarketWatchColumns.SERIESGROUP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SERIESGROUP_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Group");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SER_GROUP_POS = l_nColumnPos + 1;
                        break;
                    // BUYQUANTITY_COLUMN: label "Bid Qty", right aligned, INTEGER type. Its
                    // 1-based position is stored in MARKETWATCH_BUY_QTY_POS.
                    case (int)k_enumMarketWatchColumns.BUYQUANTITY_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.BUYQUANTITY_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Bid Qty");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_BUY_QTY_POS = l_nColumnPos + 1;
                        break;
                    // BUYPRICE_COLUMN: label "Bid", right aligned. If it lands in entry 5,
                    // MARKETWATCH_BUY_PRICE_POS becomes 6.
                    case (int)k_enumMarketWatchColumns.BUYPRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.BUYPRICE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Bid");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_BUY_PRICE_POS = l_nColumnPos + 1;
                        break;
                    // SELLPRICE_COLUMN is labelled "Ask", and its position goes to
                    // MARKETWATCH_ASK_PRICE_POS rather than a field named for sell. Right aligned,
                    // INTEGER type.
                    case (int)k_enumMarketWatchColumns.SELLPRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SELLPRICE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Ask");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_ASK_PRICE_POS = l_nColumnPos + 1;
                        break;
                    // SELLQUANTITY_COLUMN: label "Ask Qty", and the position goes to
                    // MARKETWATCH_ASK_QTY_POS. Right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.SELLQUANTITY_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SELLQUANTITY_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Ask Qty");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_ASK_QTY_POS = l_nColumnPos + 1;
                        break;
                    // LASTTRADEDPRICE_COLUMN: label "LTP", right aligned. Entry 6 would set
                    // MARKETWATCH_LAST_TRADED_PRICE_POS to 7.
                    case (int)k_enumMarketWatchColumns.LASTTRADEDPRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.LASTTRADEDPRICE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("LTP");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS = l_nColumnPos + 1;
                        break;
                    // YIELDLASTPRICE_COLUMN: label "LTY", with its position in
                    // MARKETWATCH_LTY_POS. Right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.YIELDLASTPRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.YIELDLASTPRICE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("LTY");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LTY_POS = l_nColumnPos + 1;
                        break;
                    // NETCHANGE_COLUMN: label "NetChg", right aligned, INTEGER type. Position kept
                    // in MARKETWATCH_NETCHANGE_POS.
                    case (int)k_enumMarketWatchColumns.NETCHANGE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.NETCHANGE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("NetChg");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NETCHANGE_POS = l_nColumnPos + 1;
                        break;
                    // PERCENTAGECHANGE_COLUMN: label "%Chg", right aligned. Placed in entry 8, it
                    // sets MARKETWATCH_PERCENTAGECHANGE_POS to 9.
                    case (int)k_enumMarketWatchColumns.PERCENTAGECHANGE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PERCENTAGECHANGE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("%Chg");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS = l_nColumnPos + 1;
                        break;
                    // VOLUME_COLUMN: label "Volume", but the position is stored in
                    // MARKETWATCH_VOLUME_IN_THOUSAND_POS. Right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.VOLUME_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.VOLUME_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Volume");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_VOLUME_IN_THOUSAND_POS = l_nColumnPos + 1;
                        break;
                    // OPENINTEREST_COLUMN: label "OI", right aligned, INTEGER type. Position kept
                    // in MARKETWATCH_OPEN_INT_POS.
                    case (int)k_enumMarketWatchColumns.OPENINTEREST_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.OPENINTEREST_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("OI");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_OPEN_INT_POS = l_nColumnPos + 1;
                        break;

                    // HIGHESTCEOPENINTEREST_COLUMN opens a group of eight right-aligned INTEGER
                    // columns, each with its own label and position field. This one is labelled
                    // "HighestCE OI".
                    case (int)k_enumMarketWatchColumns.HIGHESTCEOPENINTEREST_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.HIGHESTCEOPENINTEREST_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("HighestCE OI");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGHEST_CE_OPEN_INTEREST_POS = l_nColumnPos + 1;
                        break;
                    // HIGHESTCESTRIKEPRICE_COLUMN: label "HighestCE Stk Price". In entry 10 it
                    // sets MARKETWATCH_HIGHEST_CE_STRIKE_PRICE_POS to 11.
                    case (int)k_enumMarketWatchColumns.HIGHESTCESTRIKEPRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.HIGHESTCESTRIKEPRICE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("HighestCE Stk Price");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGHEST_CE_STRIKE_PRICE_POS = l_nColumnPos + 1;
                        break;
                    // SECONDHIGHESTCEOPENINTEREST_COLUMN: label "Second HighestCE OI", with its
                    // position in MARKETWATCH_SECOND_HIGHEST_CE_OPEN_INTEREST_POS.
                    case (int)k_enumMarketWatchColumns.SECONDHIGHESTCEOPENINTEREST_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SECONDHIGHESTCEOPENINTEREST_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Second HighestCE OI");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_CE_OPEN_INTEREST_POS = l_nColumnPos + 1;
                        break;
                    // SECONDHIGHESTCESTRIKEPRICE_COLUMN: label "Second HighestCE Stk Price", right
                    // aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.SECONDHIGHESTCESTRIKEPRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SECONDHIGHESTCESTRIKEPRICE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Second HighestCE Stk Price");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_CE_STRIKE_PRICE_POS = l_nColumnPos + 1;
                        break;
                    // HIGHESTPEOPENINTEREST_COLUMN starts the PE half of the group, built the same
                    // way as the CE cases above. Label "HighestPE OI".
                    case (int)k_enumMarketWatchColumns.HIGHESTPEOPENINTEREST_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.HIGHESTPEOPENINTEREST_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("HighestPE OI");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGHEST_PE_OPEN_INTEREST_POS = l_nColumnPos + 1;
                        break;
                    // HIGHESTPESTRIKEPRICE_COLUMN: label "HighestPE Stk Price". Entry 3 gives
                    // MARKETWATCH_HIGHEST_PE_STRIKE_PRICE_POS the value 4.
                    case (int)k_enumMarketWatchColumns.HIGHESTPESTRIKEPRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.HIGHESTPESTRIKEPRICE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("HighestPE Stk Price");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGHEST_PE_STRIKE_PRICE_POS = l_nColumnPos + 1;
                        break;
                    // SECONDHIGHESTPEOPENINTEREST_COLUMN: label "Second HighestPE OI", with its
                    // position in the matching SECOND_HIGHEST_PE field.
                    case (int)k_enumMarketWatchColumns.SECONDHIGHESTPEOPENINTEREST_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SECONDHIGHESTPEOPENINTEREST_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Second HighestPE OI");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_PE_OPEN_INTEREST_POS = l_nColumnPos + 1;
                        break;
                    // SECONDHIGHESTPESTRIKEPRICE_COLUMN: last of the eight-column group, label
                    // "Second HighestPE Stk Price", right aligned.
                    case (int)k_enumMarketWatchColumns.SECONDHIGHESTPESTRIKEPRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SECONDHIGHESTPESTRIKEPRICE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Second HighestPE Stk Price");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_PE_STRIKE_PRICE_POS = l_nColumnPos + 1;
                        break;
                    // OPENPRICE_COLUMN: label "Open", right aligned, INTEGER type. Position kept
                    // in MARKETWATCH_OPEN_POS.
                    case (int)k_enumMarketWatchColumns.OPENPRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.OPENPRICE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Open");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_OPEN_POS = l_nColumnPos + 1;
                        break;
                    // HIGHPRICE_COLUMN: label "High". In entry 11 it sets MARKETWATCH_HIGH_POS to
                    // 12.
                    case (int)k_enumMarketWatchColumns.HIGHPRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.HIGHPRICE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("High");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGH_POS = l_nColumnPos + 1;
                        break;
                    // LOWPRICE_COLUMN: label "Low", right aligned, INTEGER type, stored in
                    // MARKETWATCH_LOW_POS.
                    case (int)k_enumMarketWatchColumns.LOWPRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.LOWPRICE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Low");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LOW_POS = l_nColumnPos + 1;
                        break;
                    // CLOSEPRICE_COLUMN: label "Close", right aligned. Position kept in
                    // MARKETWATCH_CLOSE_POS.
                    case (int)k_enumMarketWatchColumns.CLOSEPRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.CLOSEPRICE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Close");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS = l_nColumnPos + 1;
                        break;
                    // EXPIRATIONDATE_COLUMN is left aligned and typed INTEGER although it holds a
                    // date label, "Expiry". Position in MARKETWATCH_EXPIRY_DATE_POS.
                    case (int)k_enumMarketWatchColumns.EXPIRATIONDATE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.EXPIRATIONDATE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Expiry");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EXPIRY_DATE_POS = l_nColumnPos + 1;
                        break;
                    // STRIKEPRICE_COLUMN: label "Stk Price", right aligned. Entry 12 would set
                    // MARKETWATCH_STRIKE_PRICE_POS to 13.
                    case (int)k_enumMarketWatchColumns.STRIKEPRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.STRIKEPRICE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Stk Price");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_STRIKE_PRICE_POS = l_nColumnPos + 1;
                        break;
                    // OPTIONTYPE_COLUMN: left aligned, INTEGER type, label "Opt. Type". Position
                    // in MARKETWATCH_OPTION_TYPE_POS.
                    case (int)k_enumMarketWatchColumns.OPTIONTYPE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.OPTIONTYPE_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Opt. Type");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_OPTION_TYPE_POS = l_nColumnPos + 1;
                        break;
                    // INSTRUMENTIDENTIFIER_COLUMN: right aligned, label "Instrument Identifier",
                    // position stored in MARKETWATCH_INSTRUMENT_IDENTIFIER_POS.
                    case (int)k_enumMarketWatchColumns.INSTRUMENTIDENTIFIER_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.INSTRUMENTIDENTIFIER_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Instrument Identifier");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_INSTRUMENT_IDENTIFIER_POS = l_nColumnPos + 1;
                        break;
                    // SECURITYIDENTIFIER_COLUMN is labelled "Identifier of Underlying", and its
                    // position goes to MARKETWATCH_IDENTIFIER_OF_UNDERLYING_POS, not a field named
                    // for security.
                    case (int)k_enumMarketWatchColumns.SECURITYIDENTIFIER_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SECURITYIDENTIFIER_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Identifier of Underlying");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_IDENTIFIER_OF_UNDERLYING_POS = l_nColumnPos + 1;
                        break;
                    // PQU_COLUMN: left aligned, INTEGER type, label "PQU". Its position goes to
                    // MARKETWATCH_PRICE_QUOTATION_UNIT_POS.
                    case (int)k_enumMarketWatchColumns.PQU_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PQU_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("PQU");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PRICE_QUOTATION_UNIT_POS = l_nColumnPos + 1;
                        break;
                    // INSTRUMENTNAME_COLUMN is the first case typed STRING rather than INTEGER. It
                    // is left aligned with label "Inst. Name".
                    case (int)k_enumMarketWatchColumns.INSTRUMENTNAME_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.STRING;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.INSTRUMENTNAME_COLUMN;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Inst. Name");
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_INSTRUMENT_NAME_POS = l_nColumnPos + 1; 
                        break;
                    // USERCOL1_COLUMN begins ten user columns labelled "Col1" to "Col10". These
                    // cases assign in a different order from earlier ones, but each line writes a
                    // separate field, so the result is the same.
                    case (int)k_enumMarketWatchColumns.USERCOL1_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Col1");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN1_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.USERCOL1_COLUMN;
                        break;
                    // USERCOL2_COLUMN: label "Col2", right aligned, INTEGER type. In entry 13 it
                    // sets MARKETWATCH_USER_COLUMN2_POS to 14.
                    case (int)k_enumMarketWatchColumns.USERCOL2_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Col2");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN2_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.USERCOL2_COLUMN;
                        break;
                    // USERCOL3_COLUMN: label "Col3", with its position in
                    // MARKETWATCH_USER_COLUMN3_POS.
                    case (int)k_enumMarketWatchColumns.USERCOL3_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Col3");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN3_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.USERCOL3_COLUMN;
                        break;
                    // USERCOL4_COLUMN: label "Col4", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.USERCOL4_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Col4");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN4_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.USERCOL4_COLUMN;
                        break;
                    // USERCOL5_COLUMN: label "Col5". Entry 0 gives MARKETWATCH_USER_COLUMN5_POS
                    // the value 1.
                    case (int)k_enumMarketWatchColumns.USERCOL5_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Col5");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN5_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.USERCOL5_COLUMN;
                        break;
                    // USERCOL6_COLUMN: label "Col6", with its position in
                    // MARKETWATCH_USER_COLUMN6_POS.
                    case (int)k_enumMarketWatchColumns.USERCOL6_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Col6");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN6_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.USERCOL6_COLUMN;
                        break;
                    // USERCOL7_COLUMN: label "Col7", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.USERCOL7_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Col7");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN7_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.USERCOL7_COLUMN;
                        break;
                    // USERCOL8_COLUMN: label "Col8", with its position in
                    // MARKETWATCH_USER_COLUMN8_POS.
                    case (int)k_enumMarketWatchColumns.USERCOL8_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Col8");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN8_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.USERCOL8_COLUMN;
                        break;
                    // USERCOL9_COLUMN: label "Col9". Entry 7 would set
                    // MARKETWATCH_USER_COLUMN9_POS to 8.
                    case (int)k_enumMarketWatchColumns.USERCOL9_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Col9");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN9_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.USERCOL9_COLUMN;
                        break;
                    // USERCOL10_COLUMN closes the user columns with label "Col10", right aligned,
                    // INTEGER type.
                    case (int)k_enumMarketWatchColumns.USERCOL10_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Col10");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN10_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.USERCOL10_COLUMN;
                        break;
                    // WEEK52HIGHRATE_COLUMN: label "52WkHigh", right aligned. Position stored in
                    // MARKETWATCH_52_WEEK_HIGH_POS.
                    case (int)k_enumMarketWatchColumns.WEEK52HIGHRATE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("52WkHigh");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_52_WEEK_HIGH_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.WEEK52HIGHRATE_COLUMN;
                        break;
                    // WEEK52LOWRATE_COLUMN: label "52WkLow", with its position in
                    // MARKETWATCH_52_WEEK_LOW_POS.
                    case (int)k_enumMarketWatchColumns.WEEK52LOWRATE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("52WkLow");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_52_WEEK_LOW_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.WEEK52LOWRATE_COLUMN;
                        break;
                    // PREVIOUSOI_COLUMN: label "Prev.OI", with its position in
                    // MARKETWATCH_PREVIOUS_OPEN_INTEREST_POS.
                    case (int)k_enumMarketWatchColumns.PREVIOUSOI_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev.OI");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUS_OPEN_INTEREST_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREVIOUSOI_COLUMN;
                        break;
                    // NETCHANGEINOI_COLUMN: label "NetChgOI", position in
                    // MARKETWATCH_NET_CHANGE_OPEN_INTEREST_POS.
                    case (int)k_enumMarketWatchColumns.NETCHANGEINOI_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("NetChgOI");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NET_CHANGE_OPEN_INTEREST_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.NETCHANGEINOI_COLUMN;
                        break;
                    // PERCENTAGECHANGEINOI_COLUMN: label "%ChgOI". In entry 9 it sets
                    // MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS to 10.
                    case (int)k_enumMarketWatchColumns.PERCENTAGECHANGEINOI_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("%ChgOI");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PERCENTAGECHANGEINOI_COLUMN;
                        break;
                    // DATE_COLUMN is centred with label "Date-Time", and its position goes to
                    // MARKETWATCH_DATE_TIME_POS.
                    case (int)k_enumMarketWatchColumns.DATE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Date-Time");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DATE_TIME_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.DATE_COLUMN;
                        break;
                    // SEPARATOR_COLUMN1 starts five separator columns. Each is centred, typed
                    // STRING and labelled "SeparatorCol" with its number.
                    case (int)k_enumMarketWatchColumns.SEPARATOR_COLUMN1:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SeparatorCol1");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.STRING;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN1_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SEPARATOR_COLUMN1;
                        break;
                    // SEPARATOR_COLUMN2: label "SeparatorCol2", with its position in
                    // MARKETWATCH_SEPARATOR_COLUMN2_POS.
                    case (int)k_enumMarketWatchColumns.SEPARATOR_COLUMN2:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SeparatorCol2");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.STRING;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN2_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SEPARATOR_COLUMN2;
                        break;
                    // SEPARATOR_COLUMN3: label "SeparatorCol3". Entry 4 gives its position field
                    // the value 5.
                    case (int)k_enumMarketWatchColumns.SEPARATOR_COLUMN3:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SeparatorCol3");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.STRING;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN3_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SEPARATOR_COLUMN3;
                        break;
                    // SEPARATOR_COLUMN4: label "SeparatorCol4", centred, STRING type.
                    case (int)k_enumMarketWatchColumns.SEPARATOR_COLUMN4:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SeparatorCol4");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.STRING;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN4_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SEPARATOR_COLUMN4;
                        break;
                    // SEPARATOR_COLUMN5: last separator, label "SeparatorCol5", position in
                    // MARKETWATCH_SEPARATOR_COLUMN5_POS.
                    case (int)k_enumMarketWatchColumns.SEPARATOR_COLUMN5:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SeparatorCol5");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.STRING;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN5_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SEPARATOR_COLUMN5;
                        break;
                    // COUPONRATE_COLUMN: label "Coupon Rate", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.COUPONRATE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Coupon Rate");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_COUPON_RATE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.COUPONRATE_COLUMN;
                        break;
                    // MATURITY_DATE_COLUMN is typed STRING and centred, unlike
                    // EXPIRATIONDATE_COLUMN, which is INTEGER and left aligned. Label "Maturity
                    // Date".
                    case (int)k_enumMarketWatchColumns.MATURITY_DATE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Maturity Date");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.STRING;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MATURITY_DATE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.MATURITY_DATE_COLUMN;
                        break;
                    // SOURCE_COLUMN: left aligned, STRING type, label "Source". Position in
                    // MARKETWATCH_SOURCE_POS.
                    case (int)k_enumMarketWatchColumns.SOURCE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Source");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.STRING;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SOURCE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SOURCE_COLUMN;
                        break;
                    // SHORT_SYMBOL_COLUMN: label "SSymbol", STRING type. Position in
                    // MARKETWATCH_SHORT_SYMBOL_POS.
                    case (int)k_enumMarketWatchColumns.SHORT_SYMBOL_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SSymbol");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.STRING;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHORT_SYMBOL_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SHORT_SYMBOL_COLUMN;
                        break;
                    // SHORT_SOURCE_COLUMN: label "SSource", left aligned, STRING type.
                    case (int)k_enumMarketWatchColumns.SHORT_SOURCE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SSource");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.STRING;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHORT_SOURCE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SHORT_SOURCE_COLUMN;
                        break;
                    // YIELDASK_COLUMN: label "Yield Ask", right aligned. Position in
                    // MARKETWATCH_YIELD_ASK_POS.
                    case (int)k_enumMarketWatchColumns.YIELDASK_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Yield Ask");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_YIELD_ASK_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.YIELDASK_COLUMN;
                        break;
                    // YIELDBID_COLUMN: label "Yield Bid", but its position goes to
                    // MARKETWATCH_YIELD_BUY_POS.
                    case (int)k_enumMarketWatchColumns.YIELDBID_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Yield Bid");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_YIELD_BUY_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.YIELDBID_COLUMN;
                        break;
                    // ATP_COLUMN: label "ATP". In entry 14 it sets MARKETWATCH_ATP_POS to 15.
                    case (int)k_enumMarketWatchColumns.ATP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("ATP");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_ATP_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.ATP_COLUMN;
                        break;
                    // VALUE_COLUMN: label "Value(Mln)", right aligned, INTEGER type. Position in
                    // MARKETWATCH_VALUE_POS.
                    case (int)k_enumMarketWatchColumns.VALUE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Value(Mln)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_VALUE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.VALUE_COLUMN;
                        break;
                    // LTQ_COLUMN: label "LTQ", with its position in MARKETWATCH_LTQ_POS.
                    case (int)k_enumMarketWatchColumns.LTQ_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("LTQ");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LTQ_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.LTQ_COLUMN;
                        break;
                    // PREV_OPEN_COLUMN: label "Prev Open", right aligned. Position in
                    // MARKETWATCH_PREV_OPEN_POS.
                    case (int)k_enumMarketWatchColumns.PREV_OPEN_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev Open");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_OPEN_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREV_OPEN_COLUMN;
                        break;
                    // PREV_HIGH_COLUMN: label "Prev High". Entry 2 gives MARKETWATCH_PREV_HIGH_POS
                    // the value 3.
                    case (int)k_enumMarketWatchColumns.PREV_HIGH_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev High");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_HIGH_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREV_HIGH_COLUMN;
                        break;
                    // PREV_LOW_COLUMN: label "Prev Low", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.PREV_LOW_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev Low");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_LOW_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREV_LOW_COLUMN;
                        break;
                    // PREV_VOLUME_COLUMN: label "Prev Vol", with its position in
                    // MARKETWATCH_PREV_VOLUME_POS.
                    case (int)k_enumMarketWatchColumns.PREV_VOLUME_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev Vol");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_VOLUME_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREV_VOLUME_COLUMN;
                        break;
                    // FACEVALUE_COLUMN: label "Face Val(Rs.)", right aligned. Position in
                    // MARKETWATCH_FACE_VALUE_POS.
                    case (int)k_enumMarketWatchColumns.FACEVALUE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Face Val(Rs.)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_FACE_VALUE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.FACEVALUE_COLUMN;
                        break;
                    // ISSUE_DATE has no _COLUMN suffix in the enum but is handled like the rest.
                    // Left aligned, INTEGER type, label "Issue Date".
                    case (int)k_enumMarketWatchColumns.ISSUE_DATE:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Issue Date");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_ISSUE_DATE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.ISSUE_DATE;
                        break;
                    // LAST_IP_DATE: label "Last IP Date", left aligned. Position in
                    // MARKETWATCH_LAST_IP_DATE_POS.
                    case (int)k_enumMarketWatchColumns.LAST_IP_DATE:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Last IP Date");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_IP_DATE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.LAST_IP_DATE;
                        break;
                    // NEXT_IP_DATE: label "Next IP Date", left aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.NEXT_IP_DATE:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Next IP Date");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NEXT_IP_DATE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.NEXT_IP_DATE;
                        break;
                    // ISIN_COLUMN: left aligned, STRING type, label "ISIN". In entry 5 it sets
                    // MARKETWATCH_ISIN_POS to 6.
                    case (int)k_enumMarketWatchColumns.ISIN_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("ISIN");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.STRING;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_ISIN_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.ISIN_COLUMN;
                        break;

                    // CREDIT_RATINGS_COLUMN is labelled "Ratings", typed STRING and left aligned.
                    case (int)k_enumMarketWatchColumns.CREDIT_RATINGS_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Ratings");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.STRING;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_CREDIT_RATINGS_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.CREDIT_RATINGS_COLUMN;
                        break;
                    // COUPON_FREQUENCY_COLUMN: label "FREQ.", STRING type. Position in
                    // MARKETWATCH_COUPON_FREQUENCY_POS.
                    case (int)k_enumMarketWatchColumns.COUPON_FREQUENCY_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("FREQ.");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.STRING;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_COUPON_FREQUENCY_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.COUPON_FREQUENCY_COLUMN;
                        break;

                    // WEIGHTED_CLOSE_PRICE_COLUMN: label "Weighted Close", right aligned, INTEGER
                    // type.
                    case (int)k_enumMarketWatchColumns.WEIGHTED_CLOSE_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Weighted Close");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_WEIGHTED_CLOSE_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.WEIGHTED_CLOSE_PRICE_COLUMN;
                        break;
                    // TYPICAL_PRICE_COLUMN: label "Typical Price", with its position in
                    // MARKETWATCH_TYPICAL_PRICE_POS.
                    case (int)k_enumMarketWatchColumns.TYPICAL_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Typical Price");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_TYPICAL_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.TYPICAL_PRICE_COLUMN;
                        break;
                    // MEDIAN_PRICE_COLUMN: label "Median Price". Entry 6 would set its position
                    // field to 7.
                    case (int)k_enumMarketWatchColumns.MEDIAN_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Median Price");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MEDIAN_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.MEDIAN_PRICE_COLUMN;
                        break;
                    // EPSTTM_COLUMN: label "EPS TTM", right aligned. Position in
                    // MARKETWATCH_EPSTTM_POS.
                    case (int)k_enumMarketWatchColumns.EPSTTM_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("EPS TTM");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EPSTTM_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.EPSTTM_COLUMN;
                        break;
                    // NETSALESTTM_COLUMN: label "NetSales TTM(Crs)", with its position in
                    // MARKETWATCH_NET_SALES_TTM_POS.
                    case (int)k_enumMarketWatchColumns.NETSALESTTM_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("NetSales TTM(Crs)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NET_SALES_TTM_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.NETSALESTTM_COLUMN;
                        break;
                    // NOOFSHARE_COLUMN: label "No of Shares", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.NOOFSHARE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("No of Shares");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NO_OF_SHARE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.NOOFSHARE_COLUMN;
                        break;
                    // BOOKVALUE_COLUMN: label "Book Val", with its position in
                    // MARKETWATCH_BOOK_VALUE_POS.
                    case (int)k_enumMarketWatchColumns.BOOKVALUE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Book Val");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_BOOK_VALUE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.BOOKVALUE_COLUMN;
                        break;
                    // WEEK52HIGH_MSGTIMESTAMP_COLUMN: label "52WkHigh Date", left aligned, INTEGER
                    // type.
                    case (int)k_enumMarketWatchColumns.WEEK52HIGH_MSGTIMESTAMP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("52WkHigh Date");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_WEEK52_HIGH_MSGTIMESTAMP_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.WEEK52HIGH_MSGTIMESTAMP_COLUMN;
                        break;
                    // WEEK52LOW_MSGTIMESTAMP_COLUMN: label "52WkLow Date", with its position in
                    // MARKETWATCH_WEEK52_LOW_MSGTIMESTAMP_POS.
                    case (int)k_enumMarketWatchColumns.WEEK52LOW_MSGTIMESTAMP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("52WkLow Date");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_WEEK52_LOW_MSGTIMESTAMP_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.WEEK52LOW_MSGTIMESTAMP_COLUMN;
                        break;
                    // PE_RATIO_COLUMN: label "P/E Ratio", right aligned. In entry 1 it sets
                    // MARKETWATCH_PE_RATIO_POS to 2.
                    case (int)k_enumMarketWatchColumns.PE_RATIO_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("P/E Ratio");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PE_RATIO_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PE_RATIO_COLUMN;
                        break;
                    // PS_RATIO_COLUMN: label "P/S Ratio", with its position in
                    // MARKETWATCH_PS_RATIO_POS.
                    case (int)k_enumMarketWatchColumns.PS_RATIO_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("P/S Ratio");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PS_RATIO_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PS_RATIO_COLUMN;
                        break;
                    // PB_RATIO_COLUMN is labelled "P/B Ratio", but its position goes to
                    // MARKETWATCH_PRICE_BOOK_POS.
                    case (int)k_enumMarketWatchColumns.PB_RATIO_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("P/B Ratio");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PRICE_BOOK_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PB_RATIO_COLUMN;
                        break;
                    // MARKETCAP_COLUMN: label "M.Cap(Mln)", right aligned. Position in
                    // MARKETWATCH_MARKET_CAP_POS.
                    case (int)k_enumMarketWatchColumns.MARKETCAP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("M.Cap(Mln)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MARKET_CAP_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.MARKETCAP_COLUMN;
                        break;
                    // PERIOD_COLUMN is labelled "Tenor", typed STRING and left aligned. Position
                    // in MARKETWATCH_PERIOD_POS.
                    case (int)k_enumMarketWatchColumns.PERIOD_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Tenor");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.STRING;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PERIOD_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PERIOD_COLUMN;
                        break;
                    // MID_PRICE_COLUMN: label "Mid Price", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.MID_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Mid Price");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MID_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.MID_PRICE_COLUMN;
                        break;
                    // MID_YIELD_COLUMN: label "Mid Yield". Entry 3 gives MARKETWATCH_MID_YIELD_POS
                    // the value 4.
                    case (int)k_enumMarketWatchColumns.MID_YIELD_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Mid Yield");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MID_YIELD_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.MID_YIELD_COLUMN;
                        break;
                    // NEWS_INDICATOR_COLUMN: label "News Indicator", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.NEWS_INDICATOR_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("News Indicator");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NEWS_INDICATOR_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.NEWS_INDICATOR_COLUMN;
                        break;
                    // SETTLEMENT_DATE_COLUMN is centred with label "Settlement Date". Position in
                    // MARKETWATCH_SETTLEMENT_DATE_POS.
                    case (int)k_enumMarketWatchColumns.SETTLEMENT_DATE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Settlement Date");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SETTLEMENT_DATE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SETTLEMENT_DATE_COLUMN;
                        break;
                    // SETTLEMENT_PRICE_COLUMN: label "Settlement Price", right aligned.
                    case (int)k_enumMarketWatchColumns.SETTLEMENT_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Settlement Price");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SETTLEMENT_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SETTLEMENT_PRICE_COLUMN;
                        break;
                    // PREV_SETTLEMENT_PRICE_COLUMN: label "Prev Settlement Price", with its
                    // position in MARKETWATCH_PREV_SETTLEMENT_PRICE_POS.
                    case (int)k_enumMarketWatchColumns.PREV_SETTLEMENT_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev Settlement Price");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_SETTLEMENT_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREV_SETTLEMENT_PRICE_COLUMN;
                        break;
                    // CONTRACT_MONTH_COLUMN is labelled "Product Month" and stores its position in
                    // MARKETWATCH_CONTRACT_MONTH_POS. Left aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.CONTRACT_MONTH_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Product Month");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_CONTRACT_MONTH_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.CONTRACT_MONTH_COLUMN;
                        break;
                    // MARKET_LOT_COLUMN: label "Market Lot". In entry 8 it sets
                    // MARKETWATCH_MARKET_LOT_POS to 9.
                    case (int)k_enumMarketWatchColumns.MARKET_LOT_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Market Lot");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MARKET_LOT_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.MARKET_LOT_COLUMN;
                        break;
                    // WAP_COLUMN: label "WAP", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.WAP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("WAP");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_WAP_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.WAP_COLUMN;
                        break;
                    // WAY_COLUMN: label "WAY", with its position in MARKETWATCH_WAY_POS.
                    case (int)k_enumMarketWatchColumns.WAY_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("WAY");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_WAY_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.WAY_COLUMN;
                        break;
                    // SPREAD_OVER_GSEC_COLUMN: label "Spd Over GS", right aligned.
                    case (int)k_enumMarketWatchColumns.SPREAD_OVER_GSEC_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Spd Over GS");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SPREAD_OVER_GSEC_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SPREAD_OVER_GSEC_COLUMN;
                        break;
                    // GSEC_BASE_YIELD_COLUMN: label "GS Base Yield", with its position in
                    // MARKETWATCH_GSEC_BASE_YIELD_POS.
                    case (int)k_enumMarketWatchColumns.GSEC_BASE_YIELD_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("GS Base Yield");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_GSEC_BASE_YIELD_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.GSEC_BASE_YIELD_COLUMN;
                        break;
                    // COUNTRY_COLUMN: left aligned but typed INTEGER, label "Country".
                    case (int)k_enumMarketWatchColumns.COUNTRY_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Country");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_COUNTRY_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.COUNTRY_COLUMN;
                        break;
                    // FORECAST_COLUMN: label "Forecast", right aligned. Position in
                    // MARKETWATCH_FORECAST_POS.
                    case (int)k_enumMarketWatchColumns.FORECAST_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Forecast");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_FORECAST_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.FORECAST_COLUMN;
                        break;
                    // EVENT_TIME_COLUMN: centred, label "Event Time". Entry 10 would set its
                    // position field to 11.
                    case (int)k_enumMarketWatchColumns.EVENT_TIME_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Event Time");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EVENT_TIME_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.EVENT_TIME_COLUMN;
                        break;
                    // EFFECTIVE_DATE_COLUMN: centred, label "Effective Date", INTEGER type.
                    case (int)k_enumMarketWatchColumns.EFFECTIVE_DATE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Effective Date");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EFFECTIVE_DATE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.EFFECTIVE_DATE_COLUMN;
                        break;
                    // COMPANY_NAME_COLUMN: left aligned with label "Company", but typed INTEGER,
                    // not STRING.
                    case (int)k_enumMarketWatchColumns.COMPANY_NAME_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Company");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_COMPANY_NAME_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.COMPANY_NAME_COLUMN;
                        break;
                    // SECTOR_NAME_COLUMN: label "Sector", left aligned, INTEGER type. Position in
                    // MARKETWATCH_SECTOR_NAME_POS.
                    case (int)k_enumMarketWatchColumns.SECTOR_NAME_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Sector");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SECTOR_NAME_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SECTOR_NAME_COLUMN;
                        break;
                    // NO_OF_TRADES_COLUMN: label "No of Trades", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.NO_OF_TRADES_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("No of Trades");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NO_OF_TRADES_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.NO_OF_TRADES_COLUMN;
                        break;
                    // HEADLINE_COLUMN: label "HeadLine", left aligned, STRING type. Position in
                    // MARKETWATCH_HEADLINE_POS.
                    case (int)k_enumMarketWatchColumns.HEADLINE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("HeadLine");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.STRING;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_HEADLINE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.HEADLINE_COLUMN;
                        break;
                    // LASTTRADED_TIME_COLUMN is centred and typed STRING, while TIMESTAMP_COLUMN
                    // is INTEGER. Label "Last Traded Time".
                    case (int)k_enumMarketWatchColumns.LASTTRADED_TIME_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Last Traded Time");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.STRING;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_TIME_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.LASTTRADED_TIME_COLUMN;
                        break;
                    // PREVIOUS_ATP_COLUMN: label "Prev ATP". In entry 12 it sets
                    // MARKETWATCH_PREVIOUS_ATP_POS to 13.
                    case (int)k_enumMarketWatchColumns.PREVIOUS_ATP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev ATP");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUS_ATP_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREVIOUS_ATP_COLUMN;
                        break;
                    // PREVIOUS_VALUE_COLUMN: label "Prev Value(Mln)", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.PREVIOUS_VALUE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev Value(Mln)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUS_VALUE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREVIOUS_VALUE_COLUMN;
                        break;
                    // PREVIOUSTOPREVIOUSDAYOIATCLOSE_COLUMN: label "PrevToPrevOI", with its
                    // position in MARKETWATCH_PREVIOUSTOPREVIOUSDAYOI_POS.
                    case (int)k_enumMarketWatchColumns.PREVIOUSTOPREVIOUSDAYOIATCLOSE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("PrevToPrevOI");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUSTOPREVIOUSDAYOI_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREVIOUSTOPREVIOUSDAYOIATCLOSE_COLUMN;
                        break;
                    // PREVIOUSNETCHANGEINOIATCLOSE_COLUMN: label "PrevNetChgOI", with its position
                    // in MARKETWATCH_PREVIOUSNETCHANGEINOI_POS.
                    case (int)k_enumMarketWatchColumns.PREVIOUSNETCHANGEINOIATCLOSE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("PrevNetChgOI");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUSNETCHANGEINOI_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREVIOUSNETCHANGEINOIATCLOSE_COLUMN;
                        break;
                    // PREVIOUSPERCENTCHANGEINOIATCLOSE_COLUMN: label "Prev%ChgOI", right aligned.
                    case (int)k_enumMarketWatchColumns.PREVIOUSPERCENTCHANGEINOIATCLOSE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev%ChgOI");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUSPERCENTCHANGEINOI_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREVIOUSPERCENTCHANGEINOIATCLOSE_COLUMN;
                        break;
                    // PREVIOUSNETCHANGE_COLUMN: label "PrevNetChg". Position in
                    // MARKETWATCH_PREVIOUSNETCHANGE_POS.
                    case (int)k_enumMarketWatchColumns.PREVIOUSNETCHANGE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("PrevNetChg");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUSNETCHANGE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREVIOUSNETCHANGE_COLUMN;
                        break;
                    // PREVIOUSPERCENTCHANGE_COLUMN: label "Prev%Chg". Entry 0 gives its position
                    // field the value 1.
                    case (int)k_enumMarketWatchColumns.PREVIOUSPERCENTCHANGE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev%Chg");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUSPERCENTCHANGE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREVIOUSPERCENTCHANGE_COLUMN;
                        break;
                    // LAST_30_MINS_VOLUME_COLUMN: label "Last30MinsVolume", with its position in
                    // MARKETWATCH_LAST30MINSVOLUME_POS.
                    case (int)k_enumMarketWatchColumns.LAST_30_MINS_VOLUME_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Last30MinsVolume");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST30MINSVOLUME_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.LAST_30_MINS_VOLUME_COLUMN;
                        break;
                    // LAST_30_MINS_ATP_COLUMN: label "Last30MinsATP", but the position field is
                    // MARKETWATCH_30MINSVALUEATP_POS.
                    case (int)k_enumMarketWatchColumns.LAST_30_MINS_ATP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Last30MinsATP");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_30MINSVALUEATP_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.LAST_30_MINS_ATP_COLUMN;
                        break;
                    // LAST_30_MINS_OI_COLUMN: label "Last30MinsOI", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.LAST_30_MINS_OI_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Last30MinsOI");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST30MINSOI_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.LAST_30_MINS_OI_COLUMN;
                        break;
                    // LAST_1_HR_VOLUME_COLUMN: label "Last1HrVolume", with its position in
                    // MARKETWATCH_LAST1HRVOLUME_POS.
                    case (int)k_enumMarketWatchColumns.LAST_1_HR_VOLUME_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Last1HrVolume");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST1HRVOLUME_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.LAST_1_HR_VOLUME_COLUMN;
                        break;
                    // LAST_1_HR_ATP_COLUMN: label "Last1HrATP", with its position in
                    // MARKETWATCH_1HRVALUEATP_POS.
                    case (int)k_enumMarketWatchColumns.LAST_1_HR_ATP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Last1HrATP");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_1HRVALUEATP_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.LAST_1_HR_ATP_COLUMN;
                        break;
                    // LAST_1_HR_OI_COLUMN: label "Last1HrOI". In entry 4 it sets
                    // MARKETWATCH_LAST1HROI_POS to 5.
                    case (int)k_enumMarketWatchColumns.LAST_1_HR_OI_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Last1HrOI");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST1HROI_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.LAST_1_HR_OI_COLUMN;
                        break;
                    // PREVIOUS_DELIVERABLE_VOLUME_COLUMN is labelled "Prev Deliverable Qty", and
                    // its position goes to MARKETWATCH_PREV_DELI_QTY_POS.
                    case (int)k_enumMarketWatchColumns.PREVIOUS_DELIVERABLE_VOLUME_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev Deliverable Qty");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_DELI_QTY_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREVIOUS_DELIVERABLE_VOLUME_COLUMN;
                        break;
                    // PREVIOUS_BETA_COLUMN: label "Prev Beta", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.PREVIOUS_BETA_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev Beta");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_BETA_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREVIOUS_BETA_COLUMN;
                        break;
                    // TBQ_COLUMN: label "TBQ", with its position in MARKETWATCH_TBQ_POS.
                    case (int)k_enumMarketWatchColumns.TBQ_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("TBQ");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_TBQ_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.TBQ_COLUMN;
                        break;
                    // TAQ_COLUMN: label "TAQ", right aligned. Entry 7 gives its position field 8.
                    case (int)k_enumMarketWatchColumns.TAQ_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("TAQ");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_TAQ_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.TAQ_COLUMN;
                        break;

                    // BUYVOLUME_COLUMN: label "BuyVolume", with its position in
                    // MARKETWATCH_BUY_VOLUME_POS.
                    case (int)k_enumMarketWatchColumns.BUYVOLUME_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("BuyVolume");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_BUY_VOLUME_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.BUYVOLUME_COLUMN;
                        break;
                    // SELLVOLUME_COLUMN: label "SellVolume", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.SELLVOLUME_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SellVolume");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SELL_VOLUME_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SELLVOLUME_COLUMN;
                        break;

                    // LIFE_TIME_HIGH_COLUMN: label "Life Time High", right aligned. Position in
                    // MARKETWATCH_LIFE_TIME_HIGH_POS.
                    case (int)k_enumMarketWatchColumns.LIFE_TIME_HIGH_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Life Time High");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LIFE_TIME_HIGH_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.LIFE_TIME_HIGH_COLUMN;
                        break;
                    // LIFE_TIME_LOW_COLUMN: label "Life Time Low", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.LIFE_TIME_LOW_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Life Time Low");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LIFE_TIME_LOW_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.LIFE_TIME_LOW_COLUMN;
                        break;
                    // LIFE_TIME_HIGH_MSGTIMESTAMP_COLUMN: left aligned, label "Life Time High
                    // Date".
                    case (int)k_enumMarketWatchColumns.LIFE_TIME_HIGH_MSGTIMESTAMP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Life Time High Date");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LIFE_TIME_HIGH_MSGTIMESTAMP_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.LIFE_TIME_HIGH_MSGTIMESTAMP_COLUMN;
                        break;
                    // LIFE_TIME_LOW_MSGTIMESTAMP_COLUMN: label "Life Time Low Date". In entry 9 it
                    // sets its position field to 10.
                    case (int)k_enumMarketWatchColumns.LIFE_TIME_LOW_MSGTIMESTAMP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Life Time Low Date");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LIFE_TIME_LOW_MSGTIMESTAMP_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.LIFE_TIME_LOW_MSGTIMESTAMP_COLUMN;
                        break;
                    // PREVIOUSTOPREVIOUSDAYCLOSE_COLUMN: label "PrevToPrevClose", right aligned,
                    // INTEGER type.
                    case (int)k_enumMarketWatchColumns.PREVIOUSTOPREVIOUSDAYCLOSE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("PrevToPrevClose");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUSTOPREVIOUSDAYCLOSE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREVIOUSTOPREVIOUSDAYCLOSE_COLUMN;
                        break;
                    // HISTORICAL_LTP_COLUMN: label "Hist LTP", with its position in
                    // MARKETWATCH_HISTORICAL_LTP_POS.
                    case (int)k_enumMarketWatchColumns.HISTORICAL_LTP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Hist LTP");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_HISTORICAL_LTP_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.HISTORICAL_LTP_COLUMN;
                        break;
                    // HISTORICAL_OI_COLUMN: label "Hist OI", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.HISTORICAL_OI_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Hist OI"); 
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_HISTORICAL_OI_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.HISTORICAL_OI_COLUMN;
                        break;

                    // DIVIDEND_EXP_DATE_COLUMN: left aligned, label "Div Ex.Date". Position in
                    // MARKETWATCH_DIVIDEND_EXP_DATE_POS.
                    case (int)k_enumMarketWatchColumns.DIVIDEND_EXP_DATE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Div Ex.Date");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DIVIDEND_EXP_DATE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.DIVIDEND_EXP_DATE_COLUMN;
                        break;
                    // DIVIDEND_RECORD_DATE_COLUMN: label "Div RecordDate", left aligned, INTEGER
                    // type.
                    case (int)k_enumMarketWatchColumns.DIVIDEND_RECORD_DATE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Div RecordDate");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DIVIDEND_RECORD_DATE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.DIVIDEND_RECORD_DATE_COLUMN;
                        break;
                    // DIVIDEND_DEC_DATE_COLUMN: label "Div DeclaredDate". Entry 2 sets its
                    // position field to 3.
                    case (int)k_enumMarketWatchColumns.DIVIDEND_DEC_DATE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Div DeclaredDate");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DIVIDEND_DEC_DATE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.DIVIDEND_DEC_DATE_COLUMN;
                        break;
                    // DIVIDEND_ANNUAL_PER_SHARE_COLUMN: label "Annual DPS", right aligned.
                    case (int)k_enumMarketWatchColumns.DIVIDEND_ANNUAL_PER_SHARE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Annual DPS");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DIVIDEND_ANNUAL_PER_SHARE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.DIVIDEND_ANNUAL_PER_SHARE_COLUMN;
                        break;
                    // DIVIDEND_LAST_PER_SHARE_COLUMN: label "Last DPS", with its position in
                    // MARKETWATCH_DIVIDEND_LAST_PER_SHARE_POS.
                    case (int)k_enumMarketWatchColumns.DIVIDEND_LAST_PER_SHARE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Last DPS");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DIVIDEND_LAST_PER_SHARE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.DIVIDEND_LAST_PER_SHARE_COLUMN;
                        break;
                    // DIVIDEND_NEXT_CORP_TYPE_COLUMN: label "Next CorpType", right aligned,
                    // INTEGER type.
                    case (int)k_enumMarketWatchColumns.DIVIDEND_NEXT_CORP_TYPE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Next CorpType");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DIVIDEND_NEXT_CORP_TYPE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.DIVIDEND_NEXT_CORP_TYPE_COLUMN;
                        break;
                    // DIVIDEND_NEXT_CORP_DATE_COLUMN: label "Next CorpDate", left aligned.
                    case (int)k_enumMarketWatchColumns.DIVIDEND_NEXT_CORP_DATE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Next CorpDate");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DIVIDEND_NEXT_CORP_DATE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.DIVIDEND_NEXT_CORP_DATE_COLUMN;
                        break;

                    // N_PROFIT_JAN_MAR_COLUMN begins four quarterly groups: N.Profit, GPM %, NPM %
                    // and N.Sales. Each group has four right-aligned INTEGER cases whose label
                    // names the months.
                    case (int)k_enumMarketWatchColumns.N_PROFIT_JAN_MAR_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("N.Profit In Crs(Jan-Mar)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_N_PROFIT_JAN_MAR_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.N_PROFIT_JAN_MAR_COLUMN;
                        break;
                    // N_PROFIT_APR_JUN_COLUMN: label "N.Profit In Crs(Apr-Jun)". Entry 5 gives its
                    // position field 6.
                    case (int)k_enumMarketWatchColumns.N_PROFIT_APR_JUN_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("N.Profit In Crs(Apr-Jun)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_N_PROFIT_APR_JUN_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.N_PROFIT_APR_JUN_COLUMN;
                        break;
                    // N_PROFIT_JUL_SEP_COLUMN: label "N.Profit In Crs(Jul-Sep)", position in
                    // MARKETWATCH_N_PROFIT_JUL_SEP_POS.
                    case (int)k_enumMarketWatchColumns.N_PROFIT_JUL_SEP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("N.Profit In Crs(Jul-Sep)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_N_PROFIT_JUL_SEP_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.N_PROFIT_JUL_SEP_COLUMN;
                        break;
                    // N_PROFIT_OCT_DEC_COLUMN: last of the N.Profit group, label "N.Profit In
                    // Crs(Oct-Dec)".
                    case (int)k_enumMarketWatchColumns.N_PROFIT_OCT_DEC_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("N.Profit In Crs(Oct-Dec)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_N_PROFIT_OCT_DEC_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.N_PROFIT_OCT_DEC_COLUMN;
                        break;
                    // GPM_PERCENT_JAN_MAR_COLUMN: label "GPM %(Jan-Mar)", with its position in
                    // MARKETWATCH_GPM_PERCENT_JAN_MAR_POS.
                    case (int)k_enumMarketWatchColumns.GPM_PERCENT_JAN_MAR_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("GPM %(Jan-Mar)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_GPM_PERCENT_JAN_MAR_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.GPM_PERCENT_JAN_MAR_COLUMN;
                        break;
                    // GPM_PERCENT_APR_JUN_COLUMN: label "GPM %(Apr-Jun)", right aligned, INTEGER
                    // type.
                    case (int)k_enumMarketWatchColumns.GPM_PERCENT_APR_JUN_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("GPM %(Apr-Jun)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_GPM_PERCENT_APR_JUN_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.GPM_PERCENT_APR_JUN_COLUMN;
                        break;
                    // GPM_PERCENT_JUL_SEP_COLUMN: label "GPM %(Jul-Sep)". In entry 11 it sets its
                    // position field to 12.
                    case (int)k_enumMarketWatchColumns.GPM_PERCENT_JUL_SEP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("GPM %(Jul-Sep)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_GPM_PERCENT_JUL_SEP_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.GPM_PERCENT_JUL_SEP_COLUMN;
                        break;
                    // GPM_PERCENT_OCT_DEC_COLUMN: label "GPM %(Oct-Dec)", closing the GPM group.
                    case (int)k_enumMarketWatchColumns.GPM_PERCENT_OCT_DEC_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("GPM %(Oct-Dec)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_GPM_PERCENT_OCT_DEC_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.GPM_PERCENT_OCT_DEC_COLUMN;
                        break;
                    // NPM_PERCENT_JAN_MAR_COLUMN: label "NPM %(Jan-Mar)", with its position in
                    // MARKETWATCH_NPM_PERCENT_JAN_MAR_POS.
                    case (int)k_enumMarketWatchColumns.NPM_PERCENT_JAN_MAR_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("NPM %(Jan-Mar)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NPM_PERCENT_JAN_MAR_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.NPM_PERCENT_JAN_MAR_COLUMN;
                        break;
                    // NPM_PERCENT_APR_JUN_COLUMN: label "NPM %(Apr-Jun)", right aligned, INTEGER
                    // type.
                    case (int)k_enumMarketWatchColumns.NPM_PERCENT_APR_JUN_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("NPM %(Apr-Jun)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NPM_PERCENT_APR_JUN_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.NPM_PERCENT_APR_JUN_COLUMN;
                        break;
                    // NPM_PERCENT_JUL_SEP_COLUMN: label "NPM %(Jul-Sep)". Entry 1 gives its
                    // position field 2.
                    case (int)k_enumMarketWatchColumns.NPM_PERCENT_JUL_SEP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("NPM %(Jul-Sep)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NPM_PERCENT_JUL_SEP_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.NPM_PERCENT_JUL_SEP_COLUMN;
                        break;
                    // NPM_PERCENT_OCT_DEC_COLUMN: label "NPM %(Oct-Dec)", closing the NPM group.
                    case (int)k_enumMarketWatchColumns.NPM_PERCENT_OCT_DEC_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("NPM %(Oct-Dec)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NPM_PERCENT_OCT_DEC_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.NPM_PERCENT_OCT_DEC_COLUMN;
                        break;
                    // N_SALES_JAN_MAR_COLUMN: label "N.Sales In Crs(Jan-Mar)", with its position
                    // in MARKETWATCH_N_SALES_JAN_MAR_POS.
                    case (int)k_enumMarketWatchColumns.N_SALES_JAN_MAR_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("N.Sales In Crs(Jan-Mar)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_N_SALES_JAN_MAR_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.N_SALES_JAN_MAR_COLUMN;
                        break;
                    // N_SALES_APR_JUN_COLUMN: label "N.Sales In Crs(Apr-Jun)", right aligned,
                    // INTEGER type.
                    case (int)k_enumMarketWatchColumns.N_SALES_APR_JUN_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("N.Sales In Crs(Apr-Jun)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_N_SALES_APR_JUN_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.N_SALES_APR_JUN_COLUMN;
                        break;
                    // N_SALES_JUL_SEP_COLUMN: label "N.Sales In Crs(Jul-Sep)". Entry 13 would set
                    // its position field to 14.
                    case (int)k_enumMarketWatchColumns.N_SALES_JUL_SEP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("N.Sales In Crs(Jul-Sep)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_N_SALES_JUL_SEP_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.N_SALES_JUL_SEP_COLUMN;
                        break;
                    // N_SALES_OCT_DEC_COLUMN: label "N.Sales In Crs(Oct-Dec)", closing the N.Sales
                    // group.
                    case (int)k_enumMarketWatchColumns.N_SALES_OCT_DEC_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("N.Sales In Crs(Oct-Dec)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_N_SALES_OCT_DEC_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.N_SALES_OCT_DEC_COLUMN;
                        break;
                    // EPS_JAN_MAR_COLUMN starts four quarterly EPS cases labelled "EPS(" plus the
                    // months. Each is right aligned and INTEGER.
                    case (int)k_enumMarketWatchColumns.EPS_JAN_MAR_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("EPS(Jan-Mar)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EPS_JAN_MAR_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.EPS_JAN_MAR_COLUMN;
                        break;
                    // EPS_APR_JUN_COLUMN: label "EPS(Apr-Jun)", with its position in
                    // MARKETWATCH_EPS_APR_JUN_POS.
                    case (int)k_enumMarketWatchColumns.EPS_APR_JUN_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("EPS(Apr-Jun)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EPS_APR_JUN_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.EPS_APR_JUN_COLUMN;
                        break;
                    // EPS_JUL_SEP_COLUMN: label "EPS(Jul-Sep)". In entry 6 it sets its position
                    // field to 7.
                    case (int)k_enumMarketWatchColumns.EPS_JUL_SEP_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("EPS(Jul-Sep)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EPS_JUL_SEP_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.EPS_JUL_SEP_COLUMN;
                        break;
                    // EPS_OCT_DEC_COLUMN: label "EPS(Oct-Dec)", last of the EPS cases.
                    case (int)k_enumMarketWatchColumns.EPS_OCT_DEC_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("EPS(Oct-Dec)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EPS_OCT_DEC_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.EPS_OCT_DEC_COLUMN;
                        break;
                    // SHP_PERCENT_PROMOTER_COLUMN starts ten right-aligned INTEGER cases labelled
                    // "SHP %(" plus a holder group. This one is "(Promoter)".
                    case (int)k_enumMarketWatchColumns.SHP_PERCENT_PROMOTER_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SHP %(Promoter)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_PROMOTER_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SHP_PERCENT_PROMOTER_COLUMN;
                        break;
                    // SHP_PERCENT_INSTITUTIONS_COLUMN: label "SHP %(Institutions)", with its
                    // position in the matching INSTITUTIONS field.
                    case (int)k_enumMarketWatchColumns.SHP_PERCENT_INSTITUTIONS_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SHP %(Institutions)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_INSTITUTIONS_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SHP_PERCENT_INSTITUTIONS_COLUMN;
                        break;
                    // SHP_PERCENT_MF_COLUMN: label "SHP %(MF)". Entry 3 gives
                    // MARKETWATCH_SHP_PERCENT_MF_POS the value 4.
                    case (int)k_enumMarketWatchColumns.SHP_PERCENT_MF_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SHP %(MF)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_MF_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SHP_PERCENT_MF_COLUMN;
                        break;
                    // SHP_PERCENT_INSURANCE_COLUMN: label "SHP %(Insurance)", right aligned.
                    case (int)k_enumMarketWatchColumns.SHP_PERCENT_INSURANCE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SHP %(Insurance)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_INSURANCE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SHP_PERCENT_INSURANCE_COLUMN;
                        break;
                    // SHP_PERCENT_GOI_COLUMN: label "SHP %(GOI)", with its position in
                    // MARKETWATCH_SHP_PERCENT_GOI_POS.
                    case (int)k_enumMarketWatchColumns.SHP_PERCENT_GOI_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SHP %(GOI)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_GOI_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SHP_PERCENT_GOI_COLUMN;
                        break;
                    // SHP_PERCENT_FII_COLUMN: label "SHP %(FII)", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.SHP_PERCENT_FII_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SHP %(FII)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_FII_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SHP_PERCENT_FII_COLUMN;
                        break;
                    // SHP_PERCENT_INDIVIDUAL_COLUMN: label "SHP %(Individual)". In entry 8 it sets
                    // its position field to 9.
                    case (int)k_enumMarketWatchColumns.SHP_PERCENT_INDIVIDUAL_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SHP %(Individual)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_INDIVIDUAL_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SHP_PERCENT_INDIVIDUAL_COLUMN;
                        break;
                    // SHP_PERCENT_CORPORATES_COLUMN: label "SHP %(Corporates)", with its position
                    // in the matching CORPORATES field.
                    case (int)k_enumMarketWatchColumns.SHP_PERCENT_CORPORATES_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SHP %(Corporates)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_CORPORATES_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SHP_PERCENT_CORPORATES_COLUMN;
                        break;
                    // SHP_PERCENT_NRI_OCB_COLUMN: label "SHP %(NRI/OCB)". The '/' is ASCII, so it
                    // encodes unchanged.
                    case (int)k_enumMarketWatchColumns.SHP_PERCENT_NRI_OCB_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SHP %(NRI/OCB)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_NRI_OCB_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SHP_PERCENT_NRI_OCB_COLUMN;
                        break;
                    // SHP_PERCENT_FDI_COLUMN: label "SHP %(FDI)", right aligned.
                    case (int)k_enumMarketWatchColumns.SHP_PERCENT_FDI_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SHP %(FDI)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_FDI_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SHP_PERCENT_FDI_COLUMN;
                        break;
                    // SHP_PERCENT_CUSTODIANS_COLUMN: label "SHP %(Custodians)", with its position
                    // in MARKETWATCH_SHP_PERCENT_CUSTODIANS_POS.
                    case (int)k_enumMarketWatchColumns.SHP_PERCENT_CUSTODIANS_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SHP %(Custodians)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_CUSTODIANS_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SHP_PERCENT_CUSTODIANS_COLUMN;
                        break;
                    // SHP_PERCENT_OTHER_COLUMN: last of the SHP cases, label "SHP %(Other)".
                    case (int)k_enumMarketWatchColumns.SHP_PERCENT_OTHER_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("SHP %(Other)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_OTHER_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.SHP_PERCENT_OTHER_COLUMN;
                        break;
                    // DIV_PAY_DATE_COLUMN is right aligned, while the dividend date cases above
                    // are left aligned. Label "Div Pay Date".
                    case (int)k_enumMarketWatchColumns.DIV_PAY_DATE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Div Pay Date");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DIV_PAY_DATE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.DIV_PAY_DATE_COLUMN;
                        break;
                    // CALN_WK_OPEN_PRICE_COLUMN: label "WkOpen", with its position in
                    // MARKETWATCH_CALN_WK_OPEN_PRICE_POS.
                    case (int)k_enumMarketWatchColumns.CALN_WK_OPEN_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("WkOpen");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_CALN_WK_OPEN_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.CALN_WK_OPEN_PRICE_COLUMN;
                        break;
                    // CALN_WK_HIGH_PRICE_COLUMN: label "WkHigh". Entry 4 sets its position field
                    // to 5.
                    case (int)k_enumMarketWatchColumns.CALN_WK_HIGH_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("WkHigh");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_CALN_WK_HIGH_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.CALN_WK_HIGH_PRICE_COLUMN;
                        break;
                    // CALN_WK_LOW_PRICE_COLUMN: label "WkLow", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.CALN_WK_LOW_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("WkLow");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_CALN_WK_LOW_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.CALN_WK_LOW_PRICE_COLUMN;
                        break;
                    // CALN_WK_CLOSE_PRICE_COLUMN is labelled "Prev.WkClose" although the enum name
                    // has no Prev, and stores into MARKETWATCH_CALN_WK_CLOSE_PRICE_POS.
                    case (int)k_enumMarketWatchColumns.CALN_WK_CLOSE_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev.WkClose");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_CALN_WK_CLOSE_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.CALN_WK_CLOSE_PRICE_COLUMN;
                        break;
                    // MONTH_OPEN_PRICE_COLUMN: label "Mth.Open", right aligned. Position in
                    // MARKETWATCH_MONTH_OPEN_PRICE_POS.
                    case (int)k_enumMarketWatchColumns.MONTH_OPEN_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Mth.Open");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MONTH_OPEN_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.MONTH_OPEN_PRICE_COLUMN;
                        break;
                    // MONTH_CLOSE_PRICE_COLUMN is labelled "Prev.Mth.Close", and its position goes
                    // to MARKETWATCH_MONTH_CLOSE_PRICE_POS.
                    case (int)k_enumMarketWatchColumns.MONTH_CLOSE_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev.Mth.Close");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MONTH_CLOSE_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.MONTH_CLOSE_PRICE_COLUMN;
                        break;
                    // MONTH_HIGN_PRICE_COLUMN, spelled as in the enum: label "Mth.High", with its
                    // position in MARKETWATCH_MONTH_HIGN_PRICE_POS.
                    case (int)k_enumMarketWatchColumns.MONTH_HIGN_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Mth.High");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MONTH_HIGN_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.MONTH_HIGN_PRICE_COLUMN;
                        break;
                    // MONTH_LOW_PRICE_COLUMN: label "Mth.Low". In entry 10 it sets its position
                    // field to 11.
                    case (int)k_enumMarketWatchColumns.MONTH_LOW_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Mth.Low");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MONTH_LOW_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.MONTH_LOW_PRICE_COLUMN;
                        break;
                    // Label "P/C Ratio", right aligned, INTEGER type, with its position in
                    // MARKETWATCH_PC_RATIO_POS.
                    case (int)k_enumMarketWatchColumns.PC_RATIO_COLUMN: //OI ratio for all Option Types
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("P/C Ratio");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PC_RATIO_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PC_RATIO_COLUMN;
                        break;
                    // Label "P/C Ratio(Cum.)", with its position in MARKETWATCH_PC_RATIO_CUM_POS.
                    // Right aligned like PC_RATIO_COLUMN.
                    case (int)k_enumMarketWatchColumns.PC_RATIO_CUM_COLUMN: //Cumulated Open Interest Option Type wise
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("P/C Ratio(Cum.)");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PC_RATIO_CUM_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PC_RATIO_CUM_COLUMN;
                        break;

                    // DATED_COLUMN_1 begins five right-aligned INTEGER cases labelled "Dated
                    // Column1" to "Dated Column5".
                    case (int)k_enumMarketWatchColumns.DATED_COLUMN_1:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Dated Column1");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DATED_COLUMN1_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.DATED_COLUMN_1;
                        break;
                    // DATED_COLUMN_2: label "Dated Column2", with its position in
                    // MARKETWATCH_DATED_COLUMN2_POS.
                    case (int)k_enumMarketWatchColumns.DATED_COLUMN_2:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Dated Column2");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DATED_COLUMN2_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.DATED_COLUMN_2;
                        break;
                    // DATED_COLUMN_3: label "Dated Column3". Entry 0 gives its position field 1.
                    case (int)k_enumMarketWatchColumns.DATED_COLUMN_3:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Dated Column3");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DATED_COLUMN3_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.DATED_COLUMN_3;
                        break;
                    // DATED_COLUMN_4: label "Dated Column4", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.DATED_COLUMN_4:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Dated Column4");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DATED_COLUMN4_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.DATED_COLUMN_4;
                        break;
                    // DATED_COLUMN_5: last dated case, label "Dated Column5".
                    case (int)k_enumMarketWatchColumns.DATED_COLUMN_5:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Dated Column5");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DATED_COLUMN5_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.DATED_COLUMN_5;
                        break;
                    // A20DMA: label "20DMA" without the leading A of the enum name. Position in
                    // MARKETWATCH_20DMA_POS.
                    case (int)k_enumMarketWatchColumns.A20DMA:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("20DMA");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_20DMA_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.A20DMA;
                        break;
                    // A50DMA: label "50DMA". In entry 5 it sets MARKETWATCH_50DMA_POS to 6.
                    case (int)k_enumMarketWatchColumns.A50DMA:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("50DMA");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_50DMA_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.A50DMA;
                        break;
                    // A100DMA: label "100DMA", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.A100DMA:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("100DMA");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_100DMA_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.A100DMA;
                        break;
                    // A200DMA: label "200DMA", with its position in MARKETWATCH_200DMA_POS.
                    case (int)k_enumMarketWatchColumns.A200DMA:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("200DMA");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_200DMA_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.A200DMA;
                        break;
                    // VARRATES_COLUMN: label "Var%", right aligned. Position in
                    // MARKETWATCH_VARRATES_POS.
                    case (int)k_enumMarketWatchColumns.VARRATES_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Var%");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_VARRATES_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.VARRATES_COLUMN;
                        break;
                    // RSI_14_COLUMN: label "RSI 14". Entry 12 gives MARKETWATCH_RSI_14_POS the
                    // value 13.
                    case (int)k_enumMarketWatchColumns.RSI_14_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("RSI 14");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_RSI_14_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.RSI_14_COLUMN;
                        break;
                    // PREVWEEK_HIGH_PRICE_COLUMN: label "Prev.WkHigh", with its position in
                    // MARKETWATCH_PREVWEEK_HIGH_PRICE_POS.
                    case (int)k_enumMarketWatchColumns.PREVWEEK_HIGH_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev.WkHigh");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVWEEK_HIGH_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREVWEEK_HIGH_PRICE_COLUMN;
                        break;
                    // PREVWEEK_LOW_PRICE_COLUMN: label "Prev.WkLow", right aligned, INTEGER type.
                    case (int)k_enumMarketWatchColumns.PREVWEEK_LOW_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev.WkLow");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVWEEK_LOW_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREVWEEK_LOW_PRICE_COLUMN;
                        break;
                    // PREVMONTH_HIGH_PRICE_COLUMN: label "Prev.MthHigh", with its position in
                    // MARKETWATCH_PREVMONTH_HIGH_PRICE_POS.
                    case (int)k_enumMarketWatchColumns.PREVMONTH_HIGH_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev.MthHigh");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVMONTH_HIGH_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREVMONTH_HIGH_PRICE_COLUMN;
                        break;
                    // PREVMONTH_LOW_PRICE_COLUMN: label "Prev.MthLow". In entry 2 it sets its
                    // position field to 3.
                    case (int)k_enumMarketWatchColumns.PREVMONTH_LOW_PRICE_COLUMN:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("Prev.MthLow");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVMONTH_LOW_PRICE_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.PREVMONTH_LOW_PRICE_COLUMN;
                        break;
                    // FIVEDAYS_VOLUME_AVERAGE, the last case: label "5 Days Volume Average", with
                    // its position in MARKETWATCH_5DAYS_VOLAVG_POS. Ids past this point fall
                    // through the switch without changes.
                    case (int)k_enumMarketWatchColumns.FIVEDAYS_VOLUME_AVERAGE:
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_btName = Encoding.ASCII.GetBytes("5 Days Volume Average");
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nType = (int)ColumnType.INTEGER;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_5DAYS_VOLAVG_POS = l_nColumnPos + 1;
                        f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId = (int)k_enumMarketWatchColumns.FIVEDAYS_VOLUME_AVERAGE;
                        break;
                }

                // Marks the entry as the sort column when its id equals the list view's current
                // sort column id. The id compared is the one the switch just wrote, or the entry's
                // earlier id if no case matched. This method only ever sets the value to 1 and
                // never clears it.
                if (m_ListViewControl.m_nSortColumnId == f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColoumnId)
                {
                    f_objColumnInfo.m_objColumnAttr[l_nColumnPos].m_nColumnSort = 1;
                }

                // Moves to the next entry. Together with the step past the new column's slot, this
                // keeps the written entries contiguous from index 0.
                l_nColumnPos++;
            }
            // Appending at the end: the loop never reaches i == Count, so no slot was kept inside
            // it. The count is raised here instead, so the new column the caller put in entry
            // Count - 1 becomes the last one. Example: 5 headers, m_nColumnPos 5: entries 0 to 3
            // get display slots 1 to 4, l_nColumnPos reaches 4, and this makes it 5. The id
            // threshold of 100 and the check for a second copy do not apply on this path.
            if (m_nColumnPos == m_ListViewControl.Columns.Count)
            {
                l_nColumnPos++;
            }
            // Number of entries to use from the rebuilt array. It equals Count when the new column
            // was kept or appended, and Count - 1 when a low id at an inner position was dropped.
            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = (UInt16)l_nColumnPos;
            // Hands the rebuilt description and the window's attribute object to
            // InitializeMarketWatch. This runs only on the insert path, never after the move
            // return or the return for a second copy.
            InitializeMarketWatch(f_objColumnInfo, m_objMarketWatchAttribute);
            // The null check avoids invoking an event with no subscribers, which would throw
            // NullReferenceException.
            if (OnScripsAdded != null)
            {
                // Passes this window as the argument, after InitializeMarketWatch has returned.
                OnScripsAdded(this);
            }
            // Set last, after the rebuild, in the same way the move path sets it after changing
            // DisplayIndex.
            m_objMarketWatchAttribute.ColumnSettingsChanged = true;
            // The same 0 as every other exit.
            return 0;
        }
    }
}
