/*
 * Builds the market watch column table from a saved layout. Each XML node holds one '|'-separated
 * record, and the loop parses it into an id, display name, token, width and sort value. A switch
 * on the id then supplies the fixed header bytes, alignment, type and the one position field for
 * that id. A single counter, advanced once per node, gives both the attribute slot and the
 * one-based grid position, so node order alone fixes placement. Three headers come from class
 * members, and the volume one is also the DataRow column read by the option-chain sender.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using TickerPlant_UI;
using FennoRel;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Fills the market watch column table from saved layout entries, one entry per child node.
        /// Slot i of m_objColumnAttr receives entry i: its fixed header, alignment and type from
        /// the id, plus the saved display name, sort value, token and width. The matching
        /// MARKETWATCH_*_POS field is set to i + 1. The method writes into the object through the
        /// parameter and never assigns a new object to it. Slots after the last entry are not
        /// touched here, so they keep any values they already held.
        /// </summary>
        private void SetMarketWatchColumnInfo(XmlNodeList f_objChildNodes, ref CColumnInfo f_objColumnInfo)
        {
            // Number of entries processed so far. It serves both as the slot index written in the
            // current pass and, after the loop, as the number of selected columns.
            Int32 nColumnCount = 0;
            // There is one layout entry per child node, read in document order. That order decides
            // each column's slot index and therefore its grid position. Reordering the nodes
            // reorders the grid, and nothing here sorts them.
            foreach (XmlNode child in f_objChildNodes)
            {
                // InnerText joins the text of all descendant nodes of this element. The record is
                // therefore read correctly only when it is the element's sole text content.
                string Id = child.InnerText;
                // Each node's text is one record with fields separated by '|'. The method reads
                // index 0 for the column id, 2 for the display name, 3 for the token, 4 for the
                // width and 5 for the sort value. Field 1 is not read here, and any fields after
                // index 5 are ignored. Example: "111|x|Last|t|60|2" gives id 111, display name
                // "Last", token "t", width 60 and sort 2. Split always returns at least one
                // element, so index 0 is always present.
                string[] strMarketWatchLayout = Id.Split('|');
                // Convert.ToInt32 throws FormatException for an empty or non-numeric field and
                // OverflowException for a value outside the Int32 range. It parses with the
                // current culture. The id is parsed first, so a bad id fails before any other
                // field of the record is looked at.
                Int32 nID = Convert.ToInt32(strMarketWatchLayout[0]);
                // The sort value is parsed as Int16, so it must lie between -32768 and 32767.
                // Anything outside that range throws OverflowException, even though the same
                // number would fit the Int32 used for the id and the width. This is the first read
                // beyond index 0, so a record with fewer than six fields throws
                // IndexOutOfRangeException here, before the name, token or width are taken.
                Int16 nColumnSort = Convert.ToInt16(strMarketWatchLayout[5]);
                // The saved name is kept separate from the fixed header that the switch writes.
                // Both end up on the same slot, so a layout can rename a column without changing
                // which id, header or position field it uses.
                string strColumnName = strMarketWatchLayout[2];
                // The token text is passed unchanged to the Token constructor after the switch. No
                // validation is done on it here.
                string strColumnToken = strMarketWatchLayout[3];
                // Parsed with the same rules as the id. An empty or non-numeric width throws
                // FormatException, and there is no bound check beyond the Int32 range.
                Int32 nColumnWidth = Convert.ToInt32(strMarketWatchLayout[4]);
                // The id in field 0 selects the fixed header text, alignment, type and the single
                // position field for that column. C# matches a case by its value, not by where it
                // sits in the list, so the cases below need not be in numeric order. For example,
                // 296 to 300 sit between 134 and 135, and 216 comes before 215. A new id can go
                // anywhere, but each label must be unique within the switch or the code will not
                // compile. An id that no case names falls through, because there is no default
                // branch.
                switch (nID)
                {
                    // 100 is the lowest id any case accepts. Ids run upward from here with some
                    // values not listed, and an unlisted value is handled as described after the
                    // switch.
                    case 100:
                        // The header is fixed per id and is always ASCII-encoded. The saved
                        // display name is stored separately after the switch, in m_btDisplayName.
                        // Changing the text here therefore changes the header bytes but not the
                        // name restored from the layout.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Exch.");
                        // Alignment is fixed per id. Most text columns such as exchange,
                        // instrument and symbol are left aligned, most quantities and prices are
                        // right aligned, and most time columns are centred. There are exceptions:
                        // 181, 233 and 267 are right aligned. So copy the alignment from an
                        // existing case with the same behaviour rather than choosing by the kind
                        // of data.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        // In this method m_nType only ever takes the values 0 and 1. It cannot be
                        // inferred from the header text. "Time" (104) uses 1, while "Last Traded
                        // Time" (125) and "Date-Time" (141) use 0. "Maturity Date" (148) uses 1,
                        // while "Issue Date" (162) and "Expiry" (120) use 0. When adding an id,
                        // copy the value from an existing case that should behave the same way,
                        // not from one whose name looks similar.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        // Grid positions are one-based: the entry at index nColumnCount is placed
                        // at position nColumnCount + 1. For example, the third layout entry has
                        // nColumnCount 2 and sets its position field to 3. Every case below
                        // follows this rule. Only the position field of an id that appears in the
                        // layout is written. Nothing here resets the fields of ids that are
                        // absent, so they keep the values they had before this call. If the same
                        // id appears twice, the later entry's position overwrites the earlier one,
                        // and both slots keep their own attributes.
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EXCHANGE_POS = (int)(nColumnCount + 1);
                        // Each case ends in break because C# does not let control run from one
                        // non-empty case into the next. Deleting a break is a compile error, not a
                        // silent fall-through into the following id's attributes.
                        break;
                    // Worked order example: a layout whose nodes hold ids 101 and then 100 gives
                    // slot 0 the header "Inst." with MARKETWATCH_INSTRUMENT_TYPE_POS set to 1.
                    // Slot 1 gets "Exch." with MARKETWATCH_EXCHANGE_POS set to 2, so the
                    // instrument column comes before the exchange column even though its id is
                    // larger.
                    case 101:
                        // Every statement in a case indexes the same slot, nColumnCount. The
                        // header, alignment and type of one entry therefore always land together
                        // in that entry's own slot, and never in a neighbouring one.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Inst.");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        // The position is not stored in the slot. It goes to m_objColumnPos, which
                        // holds one named field per column id for the whole grid, so each id owns
                        // exactly one position value no matter which slot its entry used.
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_INSTRUMENT_TYPE_POS = (int)(nColumnCount + 1);
                        break;
                    // The header "Descr." writes MARKETWATCH_SYMBOL_INFO_POS, not a field named
                    // after a description. When tracing where this column lands, search for that
                    // position field rather than for the header text.
                    case 102:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Descr.");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        // A layout that puts the description third stores 3 here, because
                        // nColumnCount is 2 on the third pass.
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS = (int)(nColumnCount + 1);
                        break;
                    // Symbol (103) and Descr. (102) write different fields, MARKETWATCH_SYMBOL_POS
                    // and MARKETWATCH_SYMBOL_INFO_POS, so a layout can carry both at separate
                    // positions.
                    case 103:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Symbol");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        // Trace: a record "103|x|Sym|t|90|1" read as the first node gives header
                        // bytes "Symbol", display name "Sym", token text "t", width 90, sort 1 and
                        // MARKETWATCH_SYMBOL_POS 1. The count then moves to 1.
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS = (int)(nColumnCount + 1);
                        break;
                    // Time is one of only seven ids that are both centred and type 1. The others
                    // are the five separators 142 to 146 and Maturity Date at 148.
                    case 104:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Time");
                        // Centred, like the other time and date-time columns 125, 141 and 195 and
                        // the dates 148, 185 and 196. Dates such as 120, 162, 175 and 221 are left
                        // aligned instead.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        // If Time is the fifth node, this pass runs with nColumnCount 4 and stores
                        // 5 in MARKETWATCH_TIME_POS.
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_TIME_POS = (int)(nColumnCount + 1);
                        break;
                    // The literal "Scrip Code" has ten characters, all ASCII, so m_btName receives
                    // a ten-byte array. The same one-byte-per-character rule gives "Exch." five
                    // bytes.
                    case 105:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Scrip Code");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        // Scrip code is right aligned with type 0. The identifier columns around
                        // it (exchange, instrument, description, symbol, group) are left aligned
                        // with type 1.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        // If Scrip Code is the only node, nColumnCount is 0 when this runs and the
                        // field gets 1. After the loop, m_nNoOfSelectedColumns is 1.
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SCRIPCODE_POS = (int)(nColumnCount + 1);
                        break;
                    // The header is "Group", but the field written is MARKETWATCH_SER_GROUP_POS.
                    // Like 105, this is an identifier column; unlike 105, it is left aligned with
                    // type 1.
                    case 106:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Group");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SER_GROUP_POS = (int)(nColumnCount + 1);
                        break;
                    // Ids 107 to 110 are bid quantity, bid, ask and ask quantity in numeric order,
                    // but only node order decides the grid. A layout listing 110, 109, 108 and 107
                    // places Ask Qty at position 1 and Bid Qty at position 4.
                    case 107:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Bid Qty");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        // The bid side is stored in fields named BUY_QTY and BUY_PRICE, while the
                        // ask side uses ASK_QTY and ASK_PRICE. A search for "BID" among these
                        // position names finds neither bid field.
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_BUY_QTY_POS = (int)(nColumnCount + 1);
                        break;
                    case 108:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Bid");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_BUY_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    case 109:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Ask");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_ASK_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    // Ask Qty closes the four-column quote block. All four of 107 to 110 are right
                    // aligned with type 0 and differ only in header and position field.
                    case 110:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Ask Qty");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_ASK_QTY_POS = (int)(nColumnCount + 1);
                        break;
                    // LTP writes MARKETWATCH_LAST_TRADED_PRICE_POS. Hist LTP (226) writes its own
                    // MARKETWATCH_HISTORICAL_LTP_POS, and LTQ (156) writes MARKETWATCH_LTQ_POS, so
                    // all three can sit in one layout at different positions.
                    case 111:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("LTP");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        // Trace with the record "111|x|Last|t|60|2" as the fourth node:
                        // nColumnCount is 3, so this line stores 4. The common step then gives
                        // slot 3 display name "Last", width 60 and sort 2.
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    // NetChg and %Chg (112, 113) have previous-day forms, PrevNetChg and Prev%Chg,
                    // at 206 and 207. Each of the four writes a separate position field.
                    case 112:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("NetChg");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NETCHANGE_POS = (int)(nColumnCount + 1);
                        break;
                    // The header "%Chg" starts with '%', which is an ASCII character. GetBytes
                    // therefore yields four bytes for it, with nothing replaced.
                    case 113:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("%Chg");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS = (int)(nColumnCount + 1);
                        break;
                    // Volume is the only column in the 100 to 122 range whose header is not a
                    // literal.
                    case 114:
                        // The header comes from the member
                        // TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE rather than a
                        // literal, so editing that member changes this header too. It is
                        // ASCII-encoded like the literal headers, so any non-ASCII character in it
                        // becomes '?'.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes(TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE);
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        // The member used for this header is the same one that
                        // SendOPRCDataToExcelOptionChain uses as the volume column name when it
                        // reads the option-chain DataRow. Editing it therefore changes this header
                        // and that row lookup together. The position field written is
                        // MARKETWATCH_VOLUME_IN_THOUSAND_POS.
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_VOLUME_IN_THOUSAND_POS = (int)(nColumnCount + 1);
                        break;
                    // OI (115), Prev.OI (138), PrevToPrevOI (203), Hist OI (227), Last30MinsOI
                    // (211) and Last1HrOI (214) each write a different position field, so any mix
                    // of them can be placed at once.
                    case 115:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("OI");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_OPEN_INT_POS = (int)(nColumnCount + 1);
                        break;
                    // Open, High and Low (116 to 118) have previous-day forms at 157 to 159.
                    // Weekly versions are at 268 to 270 and monthly versions at 272 to 274, each
                    // with its own field.
                    case 116:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Open");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        // Duplicate trace: if 116 is node 2 and again node 6, slots 1 and 5 both
                        // get the header "Open". MARKETWATCH_OPEN_POS is set to 2 and then to 6,
                        // so it ends at 6.
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_OPEN_POS = (int)(nColumnCount + 1);
                        break;
                    case 117:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("High");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGH_POS = (int)(nColumnCount + 1);
                        break;
                    case 118:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Low");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LOW_POS = (int)(nColumnCount + 1);
                        break;
                    case 119:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Close");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS = (int)(nColumnCount + 1);
                        break;
                    // Expiry, Stk Price and Opt. Type (120 to 122) all use type 0. Expiry and Opt.
                    // Type are left aligned, and the strike price is right aligned.
                    case 120:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Expiry");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EXPIRY_DATE_POS = (int)(nColumnCount + 1);
                        break;
                    case 121:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Stk Price");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_STRIKE_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    // The case after 122 is 125, so ids 123 and 124 have no case. Trace: a layout
                    // of 122, 123 and 125 gives Opt. Type position 1 and Last Traded Time position
                    // 3. The 123 entry still uses slot 1 and the count, but writes no position
                    // field.
                    case 122:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Opt. Type");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_OPTION_TYPE_POS = (int)(nColumnCount + 1);
                        // After this break the common writes for the Opt. Type entry run. These
                        // are id, sort, display name, token and width, in that order.
                        break;
                    // Last Traded Time (125) and Time (104) write different fields,
                    // MARKETWATCH_LAST_TRADED_TIME_POS and MARKETWATCH_TIME_POS. Both are centred,
                    // and only 104 has type 1.
                    case 125:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Last Traded Time");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_TIME_POS = (int)(nColumnCount + 1);
                        break;
                    // PQU is left aligned with type 0, the same pairing used by 120, 122, 162 to
                    // 164 and others. Left alignment alone therefore does not imply type 1.
                    case 126:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("PQU");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PRICE_QUOTATION_UNIT_POS = (int)(nColumnCount + 1);
                        break;
                    // Inst. Name (127) and Inst. (101) are both left aligned with type 1. They
                    // write separate fields, MARKETWATCH_INSTRUMENT_NAME_POS and
                    // MARKETWATCH_INSTRUMENT_TYPE_POS.
                    case 127:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Inst. Name");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_INSTRUMENT_NAME_POS = (int)(nColumnCount + 1);
                        // Ids 128 and 129 have no case either. Together with 123 and 124, they are
                        // the only values from 100 to 306 that no case matches.
                        break;
                    case 130:
                        // Ids 130 to 134 are the first five user columns. The next five, Col6 to
                        // Col10, use ids 296 to 300, because 135 onwards are already taken by
                        // other columns in this switch. Their cases come right after 134 rather
                        // than at the end, which makes no difference to which case runs.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Col1");
                        // All ten user columns, 130 to 134 and 296 to 300, are right aligned with
                        // type 0. They differ only in header text and position field.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        // User column N writes MARKETWATCH_USER_COLUMNN_POS. For example, Col1 as
                        // the seventh node stores 7 here.
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN1_POS = (int)(nColumnCount + 1);
                        break;
                    case 131:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Col2");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN2_POS = (int)(nColumnCount + 1);
                        break;
                    case 132:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Col3");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN3_POS = (int)(nColumnCount + 1);
                        break;
                    case 133:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Col4");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN4_POS = (int)(nColumnCount + 1);
                        break;
                    case 134:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Col5");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN5_POS = (int)(nColumnCount + 1);
                        break;
                    // Col6 continues the header and field numbering of 130 to 134 but not the id
                    // numbering. ColN maps to id 129 + N for N from 1 to 5, and to 290 + N for N
                    // from 6 to 10, so Col6 is 296 and Col10 is 300.
                    case 296:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Col6");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN6_POS = (int)(nColumnCount + 1);
                        break;
                    case 297:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Col7");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN7_POS = (int)(nColumnCount + 1);
                        break;
                    case 298:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Col8");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN8_POS = (int)(nColumnCount + 1);
                        break;
                    case 299:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Col9");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN9_POS = (int)(nColumnCount + 1);
                        break;
                    case 300:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Col10");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN10_POS = (int)(nColumnCount + 1);
                        // After Col10 the listing returns to 135. The ids 288 to 295 between 287
                        // and 296 are listed after 306.
                        break;
                    // Id 135 follows the user column block 296 to 300 in the listing, but it
                    // matches by value like every other case.
                    case 135:
                        // Ids 135 to 141 are LTY, the 52-week high and low, previous and changed
                        // open interest, percent change in open interest and a date-time column.
                        // Of these, only 141 is centred; the rest are right aligned with type 0.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("LTY");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LTY_POS = (int)(nColumnCount + 1);
                        break;
                    case 136:
                        // The 52-week high and low values (136, 137) pair with their dates at 175
                        // and 176. The values are right aligned and the dates left aligned, and
                        // each of the four writes its own field.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("52WkHigh");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_52_WEEK_HIGH_POS = (int)(nColumnCount + 1);
                        break;
                    case 137:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("52WkLow");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_52_WEEK_LOW_POS = (int)(nColumnCount + 1);
                        break;
                    // Prev.OI, NetChgOI and %ChgOI (138 to 140) have matching previous-day headers
                    // at 203 to 205: PrevToPrevOI, PrevNetChgOI and Prev%ChgOI.
                    case 138:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev.OI");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUS_OPEN_INTEREST_POS = (int)(nColumnCount + 1);
                        break;
                    case 139:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("NetChgOI");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NET_CHANGE_OPEN_INTEREST_POS = (int)(nColumnCount + 1);
                        break;
                    // The header "%ChgOI" differs from "%Chg" (113) only by its suffix. The two
                    // write MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS and
                    // MARKETWATCH_PERCENTAGECHANGE_POS respectively.
                    case 140:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("%ChgOI");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS = (int)(nColumnCount + 1);
                        break;
                    // Date-Time is centred with type 0, as are 125, 185, 195 and 196. Among
                    // centred columns, only 104, 142 to 146 and 148 use type 1.
                    case 141:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Date-Time");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DATE_TIME_POS = (int)(nColumnCount + 1);
                        break;
                    case 142:
                        // Separator columns 142 to 146 are centred with type 1, and each has its
                        // own position field. Up to five separators can therefore be placed
                        // independently, and each one is counted in the selected-column total like
                        // any other entry.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SeparatorCol1");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN1_POS = (int)(nColumnCount + 1);
                        break;
                    // SeparatorColN maps to id 141 + N, so SeparatorCol3 is 144 and SeparatorCol5
                    // is 146.
                    case 143:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SeparatorCol2");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN2_POS = (int)(nColumnCount + 1);
                        break;
                    case 144:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SeparatorCol3");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN3_POS = (int)(nColumnCount + 1);
                        break;
                    case 145:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SeparatorCol4");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN4_POS = (int)(nColumnCount + 1);
                        break;
                    case 146:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SeparatorCol5");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN5_POS = (int)(nColumnCount + 1);
                        break;
                    // Coupon Rate is right aligned with type 0, like the yields at 152 and 153 and
                    // the face value at 161. The related date columns nearby differ: 148 is
                    // centred with type 1, and 162 to 164 are left aligned with type 0.
                    case 147:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Coupon Rate");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_COUPON_RATE_POS = (int)(nColumnCount + 1);
                        break;
                    // Maturity Date writes MARKETWATCH_MATURITY_DATE_POS. A layout holding both
                    // 148 and 162 places the maturity and issue dates independently.
                    case 148:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Maturity Date");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Center;
                        // Maturity date is centred with type 1. Other date columns such as issue
                        // date (162) and the interest payment dates (163, 164) are left aligned
                        // with type 0.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MATURITY_DATE_POS = (int)(nColumnCount + 1);
                        break;
                    case 149:
                        // The header comes from the member WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE, so
                        // this column's header follows whatever text that member holds. The text
                        // is ASCII-encoded, so any non-ASCII character in it becomes '?'.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes(WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE);
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SOURCE_POS = (int)(nColumnCount + 1);
                        break;
                    case 150:
                        // Ids 150 and 151 both receive the header "SSource" with the same
                        // alignment and type. In this method the only differences between them are
                        // the position field each one sets and the display name stored after the
                        // switch.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SSource");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHORT_SYMBOL_POS = (int)(nColumnCount + 1);
                        break;
                    case 151:
                        // Same header, alignment and type as 150. Only the position field written
                        // here differs, so this id and 150 can be placed independently in the same
                        // grid.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SSource");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHORT_SOURCE_POS = (int)(nColumnCount + 1);
                        break;
                    // Yield Ask (152) writes MARKETWATCH_YIELD_ASK_POS, and Yield Bid (153) writes
                    // MARKETWATCH_YIELD_BUY_POS. As with 107 and 108, the bid side is named BUY in
                    // the position field.
                    case 152:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Yield Ask");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_YIELD_ASK_POS = (int)(nColumnCount + 1);
                        break;
                    case 153:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Yield Bid");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_YIELD_BUY_POS = (int)(nColumnCount + 1);
                        break;
                    case 154:
                        // The header comes from the member
                        // TERMINAL_DATASET_COLUMN_ATP_FEEDPLUGININTERFACE rather than a literal,
                        // so editing that member changes this header as well.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes(TERMINAL_DATASET_COLUMN_ATP_FEEDPLUGININTERFACE);
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        // ATP and Prev ATP (201) write separate fields, and so do the window
                        // columns Last30MinsATP (210) and Last1HrATP (213). All four can therefore
                        // share a layout.
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_ATP_POS = (int)(nColumnCount + 1);
                        break;
                    // Value(Mln) pairs with Prev Value(Mln) at 202; both are right aligned with
                    // type 0. The "(Mln)" is only header text, and this method stores no scale for
                    // the value.
                    case 155:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Value(Mln)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_VALUE_POS = (int)(nColumnCount + 1);
                        break;
                    // LTQ writes MARKETWATCH_LTQ_POS. After it the listing jumps to 216 and 215
                    // before resuming at 157.
                    case 156:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("LTQ");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LTQ_POS = (int)(nColumnCount + 1);
                        break;
                    // Prev Beta and Prev Deliverable Qty (216, 215) are right aligned with type 0,
                    // like the previous-day columns 157 to 160 listed right after them.
                    case 216:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev Beta");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_BETA_POS = (int)(nColumnCount + 1);
                        break;
                    case 215:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev Deliverable Qty");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_DELI_QTY_POS = (int)(nColumnCount + 1);
                        break;
                    // Prev Open, Prev High, Prev Low and Prev Vol (157 to 160) match the headers
                    // of 116, 117, 118 and the volume column 114, each with its own position
                    // field.
                    case 157:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev Open");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_OPEN_POS = (int)(nColumnCount + 1);
                        break;
                    case 158:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev High");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_HIGH_POS = (int)(nColumnCount + 1);
                        break;
                    case 159:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev Low");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_LOW_POS = (int)(nColumnCount + 1);
                        break;
                    case 160:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev Vol");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_VOLUME_POS = (int)(nColumnCount + 1);
                        break;
                    // The header "Face Val(Rs.)" has thirteen ASCII characters, including the
                    // parentheses and period, so m_btName holds thirteen bytes.
                    case 161:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Face Val(Rs.)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_FACE_VALUE_POS = (int)(nColumnCount + 1);
                        break;
                    // Issue Date and the two interest payment date columns (162 to 164) are left
                    // aligned with type 0. Their fields are MARKETWATCH_ISSUE_DATE_POS,
                    // MARKETWATCH_LAST_IP_DATE_POS and MARKETWATCH_NEXT_IP_DATE_POS.
                    case 162:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Issue Date");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_ISSUE_DATE_POS = (int)(nColumnCount + 1);
                        break;
                    case 163:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Last IP Date");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_IP_DATE_POS = (int)(nColumnCount + 1);
                        break;
                    case 164:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Next IP Date");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NEXT_IP_DATE_POS = (int)(nColumnCount + 1);
                        break;
                    // ISIN, Ratings and FREQ. (165 to 167) are left aligned with type 1, while the
                    // dates just before them, 162 to 164, are left aligned with type 0.
                    case 165:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("ISIN");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_ISIN_POS = (int)(nColumnCount + 1);
                        break;
                    // The header is "Ratings", but the field written is
                    // MARKETWATCH_CREDIT_RATINGS_POS.
                    case 166:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Ratings");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_CREDIT_RATINGS_POS = (int)(nColumnCount + 1);
                        break;
                    // The header is "FREQ.", but the field written is
                    // MARKETWATCH_COUPON_FREQUENCY_POS.
                    case 167:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("FREQ.");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_COUPON_FREQUENCY_POS = (int)(nColumnCount + 1);
                        break;
                    // Weighted Close, Typical Price and Median Price (168 to 170) are right
                    // aligned with type 0, and each writes its own field.
                    case 168:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Weighted Close");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_WEIGHTED_CLOSE_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    case 169:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Typical Price");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_TYPICAL_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    case 170:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Median Price");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MEDIAN_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    // EPS TTM (171) and the quarterly EPS columns 251 to 254 are distinct ids with
                    // distinct fields. Likewise, NetSales TTM(Crs) at 172 is separate from the
                    // quarterly net sales columns 247 to 250.
                    case 171:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("EPS TTM");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EPSTTM_POS = (int)(nColumnCount + 1);
                        break;
                    // The header "NetSales TTM(Crs)" is seventeen ASCII characters, so it encodes
                    // to seventeen bytes.
                    case 172:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("NetSales TTM(Crs)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NET_SALES_TTM_POS = (int)(nColumnCount + 1);
                        break;
                    case 173:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("No of Shares");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NO_OF_SHARE_POS = (int)(nColumnCount + 1);
                        break;
                    case 174:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Book Val");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_BOOK_VALUE_POS = (int)(nColumnCount + 1);
                        break;
                    // The header ends in "Date", but the field written is
                    // MARKETWATCH_WEEK52_HIGH_MSGTIMESTAMP_POS. Id 176 follows the same pattern
                    // with MARKETWATCH_WEEK52_LOW_MSGTIMESTAMP_POS.
                    case 175:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("52WkHigh Date");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_WEEK52_HIGH_MSGTIMESTAMP_POS = (int)(nColumnCount + 1);
                        break;
                    case 176:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("52WkLow Date");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_WEEK52_LOW_MSGTIMESTAMP_POS = (int)(nColumnCount + 1);
                        break;
                    // P/E, P/S and P/B Ratio (177 to 179) write MARKETWATCH_PE_RATIO_POS,
                    // MARKETWATCH_PS_RATIO_POS and MARKETWATCH_PRICE_BOOK_POS. The third name does
                    // not follow the pattern of the first two.
                    case 177:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("P/E Ratio");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PE_RATIO_POS = (int)(nColumnCount + 1);
                        break;
                    case 178:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("P/S Ratio");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PS_RATIO_POS = (int)(nColumnCount + 1);
                        break;
                    case 179:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("P/B Ratio");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PRICE_BOOK_POS = (int)(nColumnCount + 1);
                        // After 179 the listing continues with 182, 184, 183, 180 and 181.
                        break;
                    // Cases 182, 184, 183, 180 and 181 appear out of numeric order, as do 216 and
                    // 215, 200 after 186, 226 and 225, and 275 before 273. Order never affects
                    // matching, so when looking for an id, search by its value rather than
                    // scanning for a place in a sequence.
                    case 182:
                        // The header is "Tenor", but the field written is MARKETWATCH_PERIOD_POS.
                        // It is one of the left aligned type 1 columns.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Tenor");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PERIOD_POS = (int)(nColumnCount + 1);
                        break;
                    // Mid Price (184) and Mid Yield (183) are right aligned with type 0. They
                    // write MARKETWATCH_MID_PRICE_POS and MARKETWATCH_MID_YIELD_POS.
                    case 184:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Mid Price");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MID_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    case 183:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Mid Yield");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MID_YIELD_POS = (int)(nColumnCount + 1);
                        break;
                    // M.Cap(Mln) writes MARKETWATCH_MARKET_CAP_POS. Like Value(Mln), it carries
                    // its unit only in the header text.
                    case 180:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("M.Cap(Mln)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MARKET_CAP_POS = (int)(nColumnCount + 1);
                        break;
                    case 181:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("News Indicator");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        // This is the only id here that combines right alignment with type 1. The
                        // other type 1 columns are left aligned or centred.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NEWS_INDICATOR_POS = (int)(nColumnCount + 1);
                        break;
                    // Settlement Date is centred, while Settlement Price (186) and Prev Settlement
                    // Price (200) are right aligned. All three are type 0.
                    case 185:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Settlement Date");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SETTLEMENT_DATE_POS = (int)(nColumnCount + 1);
                        break;
                    case 186:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Settlement Price");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SETTLEMENT_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    // "Prev Settlement Price" is twenty-one ASCII characters, so m_btName holds
                    // twenty-one bytes. It is the previous-day form of 186 and writes its own
                    // MARKETWATCH_PREV_SETTLEMENT_PRICE_POS.
                    case 200:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev Settlement Price");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREV_SETTLEMENT_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    // The header is "Product Month", but the field written is
                    // MARKETWATCH_CONTRACT_MONTH_POS. It is left aligned with type 0.
                    case 187:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Product Month");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_CONTRACT_MONTH_POS = (int)(nColumnCount + 1);
                        break;
                    case 188:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Market Lot");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MARKET_LOT_POS = (int)(nColumnCount + 1);
                        break;
                    // WAP and WAY (189, 190) are right aligned with type 0 and write
                    // MARKETWATCH_WAP_POS and MARKETWATCH_WAY_POS.
                    case 189:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("WAP");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_WAP_POS = (int)(nColumnCount + 1);
                        break;
                    case 190:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("WAY");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_WAY_POS = (int)(nColumnCount + 1);
                        break;
                    // The headers "Spd Over GS" and "GS Base Yield" (191, 192) write
                    // MARKETWATCH_SPREAD_OVER_GSEC_POS and MARKETWATCH_GSEC_BASE_YIELD_POS.
                    case 191:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Spd Over GS");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SPREAD_OVER_GSEC_POS = (int)(nColumnCount + 1);
                        break;
                    case 192:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("GS Base Yield");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_GSEC_BASE_YIELD_POS = (int)(nColumnCount + 1);
                        break;
                    // Country, Company (197) and Sector (208) are left aligned text columns that
                    // use type 0. ISIN (165) and HeadLine (199) are left aligned with type 1, so
                    // the type has to be copied from the matching case rather than chosen by
                    // alignment.
                    case 193:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Country");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_COUNTRY_POS = (int)(nColumnCount + 1);
                        break;
                    // Forecast, Event Time and Effective Date (194 to 196) all use type 0.
                    // Forecast is right aligned, and the other two are centred.
                    case 194:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Forecast");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_FORECAST_POS = (int)(nColumnCount + 1);
                        break;
                    case 195:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Event Time");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EVENT_TIME_POS = (int)(nColumnCount + 1);
                        break;
                    case 196:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Effective Date");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Center;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EFFECTIVE_DATE_POS = (int)(nColumnCount + 1);
                        break;
                    case 197:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Company");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_COMPANY_NAME_POS = (int)(nColumnCount + 1);
                        break;
                    case 198:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("No of Trades");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NO_OF_TRADES_POS = (int)(nColumnCount + 1);
                        break;
                    // HeadLine is left aligned with type 1, the same pairing as 149 to 151 and 165
                    // to 167.
                    case 199:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("HeadLine");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 1;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_HEADLINE_POS = (int)(nColumnCount + 1);
                        break;
                    // Ids 201 to 207 match these headers by name: Prev ATP to ATP (154), Prev
                    // Value(Mln) to 155, PrevToPrevOI to Prev.OI (138), PrevNetChgOI and
                    // Prev%ChgOI to 139 and 140, and PrevNetChg and Prev%Chg to 112 and 113. Every
                    // one has its own field.
                    case 201:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev ATP");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUS_ATP_POS = (int)(nColumnCount + 1);
                        break;
                    case 202:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev Value(Mln)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUS_VALUE_POS = (int)(nColumnCount + 1);
                        break;
                    case 203:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("PrevToPrevOI");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUSTOPREVIOUSDAYOI_POS = (int)(nColumnCount + 1);
                        break;
                    case 204:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("PrevNetChgOI");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUSNETCHANGEINOI_POS = (int)(nColumnCount + 1);
                        break;
                    case 205:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev%ChgOI");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUSPERCENTCHANGEINOI_POS = (int)(nColumnCount + 1);
                        break;
                    case 206:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("PrevNetChg");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUSNETCHANGE_POS = (int)(nColumnCount + 1);
                        break;
                    case 207:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev%Chg");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUSPERCENTCHANGE_POS = (int)(nColumnCount + 1);
                        break;
                    // Sector writes MARKETWATCH_SECTOR_NAME_POS and is left aligned with type 0.
                    case 208:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Sector");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SECTOR_NAME_POS = (int)(nColumnCount + 1);
                        break;
                    // Ids 209 to 214 form two windows of three columns each. Volume, ATP and OI
                    // are at 209 to 211 for the last 30 minutes and at 212 to 214 for the last
                    // hour.
                    case 209:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Last30MinsVolume");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST30MINSVOLUME_POS = (int)(nColumnCount + 1);
                        break;
                    // Last30MinsATP writes MARKETWATCH_30MINSVALUEATP_POS, and Last1HrATP (213)
                    // writes MARKETWATCH_1HRVALUEATP_POS. The volume and OI cases of both windows
                    // use LAST-prefixed field names instead.
                    case 210:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Last30MinsATP");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_30MINSVALUEATP_POS = (int)(nColumnCount + 1);
                        break;
                    case 211:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Last30MinsOI");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST30MINSOI_POS = (int)(nColumnCount + 1);
                        break;
                    case 212:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Last1HrVolume");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST1HRVOLUME_POS = (int)(nColumnCount + 1);
                        break;
                    case 213:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Last1HrATP");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_1HRVALUEATP_POS = (int)(nColumnCount + 1);
                        break;
                    case 214:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Last1HrOI");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LAST1HROI_POS = (int)(nColumnCount + 1);
                        break;
                    // TBQ and TAQ (217, 218) are right aligned with type 0 and write
                    // MARKETWATCH_TBQ_POS and MARKETWATCH_TAQ_POS.
                    case 217:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("TBQ");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_TBQ_POS = (int)(nColumnCount + 1);
                        break;
                    case 218:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("TAQ");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_TAQ_POS = (int)(nColumnCount + 1);
                        break;
                    // Life Time High and Low (219, 220) are right aligned values. Their dates
                    // (221, 222) are left aligned, the same split as 136, 137 and 175, 176.
                    case 219:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Life Time High");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LIFE_TIME_HIGH_POS = (int)(nColumnCount + 1);
                        break;
                    case 220:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Life Time Low");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LIFE_TIME_LOW_POS = (int)(nColumnCount + 1);
                        break;
                    // The header ends in "Date", but the field written is
                    // MARKETWATCH_LIFE_TIME_HIGH_MSGTIMESTAMP_POS. Id 222 uses the LOW form.
                    case 221:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Life Time High Date");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LIFE_TIME_HIGH_MSGTIMESTAMP_POS = (int)(nColumnCount + 1);
                        break;
                    case 222:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Life Time Low Date");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_LIFE_TIME_LOW_MSGTIMESTAMP_POS = (int)(nColumnCount + 1);
                        break;
                    // BuyVolume and SellVolume (223, 224) write MARKETWATCH_BUY_VOLUME_POS and
                    // MARKETWATCH_SELL_VOLUME_POS, separate from the volume column 114.
                    case 223:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("BuyVolume");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_BUY_VOLUME_POS = (int)(nColumnCount + 1);
                        break;
                    case 224:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SellVolume");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SELL_VOLUME_POS = (int)(nColumnCount + 1);
                        break;
                    // Hist LTP and Hist OI (226, 227) are right aligned with type 0. They write
                    // HISTORICAL fields separate from LTP and OI.
                    case 226:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Hist LTP");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_HISTORICAL_LTP_POS = (int)(nColumnCount + 1);
                        break;
                    // PrevToPrevClose writes MARKETWATCH_PREVIOUSTOPREVIOUSDAYCLOSE_POS, which
                    // follows the same naming as 203's MARKETWATCH_PREVIOUSTOPREVIOUSDAYOI_POS.
                    case 225:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("PrevToPrevClose");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVIOUSTOPREVIOUSDAYCLOSE_POS = (int)(nColumnCount + 1);
                        break;
                    case 227:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Hist OI");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_HISTORICAL_OI_POS = (int)(nColumnCount + 1);
                        break;
                    // The dividend dates use these fields: "Div Ex.Date" writes
                    // MARKETWATCH_DIVIDEND_EXP_DATE_POS, 229 writes
                    // MARKETWATCH_DIVIDEND_RECORD_DATE_POS, and 230 writes
                    // MARKETWATCH_DIVIDEND_DEC_DATE_POS. All three are left aligned with type 0.
                    case 228:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Div Ex.Date");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DIVIDEND_EXP_DATE_POS = (int)(nColumnCount + 1);
                        break;
                    case 229:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Div RecordDate");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DIVIDEND_RECORD_DATE_POS = (int)(nColumnCount + 1);
                        break;
                    case 230:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Div DeclaredDate");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DIVIDEND_DEC_DATE_POS = (int)(nColumnCount + 1);
                        break;
                    // Annual DPS and Last DPS (231, 232) are right aligned with type 0. They write
                    // MARKETWATCH_DIVIDEND_ANNUAL_PER_SHARE_POS and
                    // MARKETWATCH_DIVIDEND_LAST_PER_SHARE_POS.
                    case 231:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Annual DPS");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DIVIDEND_ANNUAL_PER_SHARE_POS = (int)(nColumnCount + 1);
                        break;
                    case 232:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Last DPS");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DIVIDEND_LAST_PER_SHARE_POS = (int)(nColumnCount + 1);
                        break;
                    // Next CorpType and Next CorpDate (233, 234) write fields with the
                    // MARKETWATCH_DIVIDEND_NEXT_CORP prefix, ending TYPE_POS and DATE_POS.
                    case 233:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Next CorpType");
                        // Next corporate action type is right aligned with type 0. The next
                        // corporate action date that follows it (234) is left aligned.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DIVIDEND_NEXT_CORP_TYPE_POS = (int)(nColumnCount + 1);
                        break;
                    case 234:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Next CorpDate");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Left;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DIVIDEND_NEXT_CORP_DATE_POS = (int)(nColumnCount + 1);
                        break;
                    case 235:
                        // The quarter appears only in the header text. Ids 235 to 238 each set
                        // their own position field, one per quarter. The same four-quarter pattern
                        // repeats for GPM (239 to 242), NPM (243 to 246), net sales (247 to 250)
                        // and EPS (251 to 254). Adding a quarter means adding an id and a position
                        // field for each of these groups.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("N.Profit In Crs(Jan-Mar)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_N_PROFIT_JAN_MAR_POS = (int)(nColumnCount + 1);
                        break;
                    // Within the net profit group, the id is 235 plus the quarter offset: Jan-Mar
                    // is 0, Apr-Jun 1, Jul-Sep 2 and Oct-Dec 3. So Apr-Jun is 236 and Oct-Dec is
                    // 238.
                    case 236:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("N.Profit In Crs(Apr-Jun)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_N_PROFIT_APR_JUN_POS = (int)(nColumnCount + 1);
                        break;
                    case 237:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("N.Profit In Crs(Jul-Sep)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_N_PROFIT_JUL_SEP_POS = (int)(nColumnCount + 1);
                        break;
                    case 238:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("N.Profit In Crs(Oct-Dec)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_N_PROFIT_OCT_DEC_POS = (int)(nColumnCount + 1);
                        break;
                    // Each quarterly group starts four ids after the previous one: 235, 239, 243,
                    // 247 and 251. Using the same offsets, NPM %(Jul-Sep) is 243 + 2 = 245, and
                    // EPS(Oct-Dec) is 251 + 3 = 254.
                    case 239:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("GPM %(Jan-Mar)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_GPM_PERCENT_JAN_MAR_POS = (int)(nColumnCount + 1);
                        break;
                    case 240:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("GPM %(Apr-Jun)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_GPM_PERCENT_APR_JUN_POS = (int)(nColumnCount + 1);
                        break;
                    case 241:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("GPM %(Jul-Sep)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_GPM_PERCENT_JUL_SEP_POS = (int)(nColumnCount + 1);
                        break;
                    case 242:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("GPM %(Oct-Dec)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_GPM_PERCENT_OCT_DEC_POS = (int)(nColumnCount + 1);
                        break;
                    // NPM columns write fields with the NPM_PERCENT prefix, just as GPM columns
                    // use GPM_PERCENT. Both groups are right aligned with type 0.
                    case 243:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("NPM %(Jan-Mar)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NPM_PERCENT_JAN_MAR_POS = (int)(nColumnCount + 1);
                        break;
                    case 244:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("NPM %(Apr-Jun)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NPM_PERCENT_APR_JUN_POS = (int)(nColumnCount + 1);
                        break;
                    case 245:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("NPM %(Jul-Sep)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NPM_PERCENT_JUL_SEP_POS = (int)(nColumnCount + 1);
                        break;
                    case 246:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("NPM %(Oct-Dec)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_NPM_PERCENT_OCT_DEC_POS = (int)(nColumnCount + 1);
                        break;
                    // The quarterly net sales columns write MARKETWATCH_N_SALES fields and are
                    // separate from NetSales TTM(Crs) at 172.
                    case 247:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("N.Sales In Crs(Jan-Mar)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_N_SALES_JAN_MAR_POS = (int)(nColumnCount + 1);
                        break;
                    case 248:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("N.Sales In Crs(Apr-Jun)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_N_SALES_APR_JUN_POS = (int)(nColumnCount + 1);
                        break;
                    case 249:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("N.Sales In Crs(Jul-Sep)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_N_SALES_JUL_SEP_POS = (int)(nColumnCount + 1);
                        break;
                    case 250:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("N.Sales In Crs(Oct-Dec)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_N_SALES_OCT_DEC_POS = (int)(nColumnCount + 1);
                        break;
                    // EPS(Jan-Mar) to EPS(Oct-Dec) (251 to 254) end the quarterly groups. Id 255
                    // begins the shareholding columns.
                    case 251:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("EPS(Jan-Mar)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EPS_JAN_MAR_POS = (int)(nColumnCount + 1);
                        break;
                    case 252:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("EPS(Apr-Jun)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EPS_APR_JUN_POS = (int)(nColumnCount + 1);
                        break;
                    case 253:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("EPS(Jul-Sep)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EPS_JUL_SEP_POS = (int)(nColumnCount + 1);
                        break;
                    case 254:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("EPS(Oct-Dec)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_EPS_OCT_DEC_POS = (int)(nColumnCount + 1);
                        break;
                    // Ids 255 to 266 are twelve shareholding columns with headers of the form "SHP
                    // %(...)", all right aligned with type 0. Each writes a
                    // MARKETWATCH_SHP_PERCENT field named after the bracketed part.
                    case 255:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SHP %(Promoter)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_PROMOTER_POS = (int)(nColumnCount + 1);
                        break;
                    case 256:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SHP %(Institutions)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_INSTITUTIONS_POS = (int)(nColumnCount + 1);
                        break;
                    case 257:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SHP %(MF)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_MF_POS = (int)(nColumnCount + 1);
                        break;
                    case 258:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SHP %(Insurance)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_INSURANCE_POS = (int)(nColumnCount + 1);
                        break;
                    case 259:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SHP %(GOI)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_GOI_POS = (int)(nColumnCount + 1);
                        break;
                    case 260:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SHP %(FII)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_FII_POS = (int)(nColumnCount + 1);
                        break;
                    case 261:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SHP %(Individual)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_INDIVIDUAL_POS = (int)(nColumnCount + 1);
                        break;
                    case 262:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SHP %(Corporates)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_CORPORATES_POS = (int)(nColumnCount + 1);
                        break;
                    // The header "SHP %(NRI/OCB)" contains a '/', but the field written uses an
                    // underscore: MARKETWATCH_SHP_PERCENT_NRI_OCB_POS.
                    case 263:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SHP %(NRI/OCB)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_NRI_OCB_POS = (int)(nColumnCount + 1);
                        break;
                    case 264:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SHP %(FDI)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_FDI_POS = (int)(nColumnCount + 1);
                        break;
                    case 265:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SHP %(Custodians)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_CUSTODIANS_POS = (int)(nColumnCount + 1);
                        break;
                    case 266:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("SHP %(Other)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SHP_PERCENT_OTHER_POS = (int)(nColumnCount + 1);
                        break;
                    // Div Pay Date writes MARKETWATCH_DIV_PAY_DATE_POS. Its prefix is DIV, not the
                    // DIVIDEND prefix used by 228 to 234.
                    case 267:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Div Pay Date");
                        // Dividend pay date is right aligned, while the other dividend dates 228,
                        // 229, 230 and the next corporate action date 234 are left aligned.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DIV_PAY_DATE_POS = (int)(nColumnCount + 1);
                        break;
                    // Ids 268 to 271 are the weekly columns. Ids 268 to 270 write CALN_WK fields,
                    // and 271, headed "Prev.WkClose", writes MARKETWATCH_CALN_WK_CLOSE_PRICE_POS.
                    // The previous-week high and low are separate ids, 302 and 303.
                    case 268:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("WkOpen");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_CALN_WK_OPEN_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    case 269:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("WkHigh");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_CALN_WK_HIGH_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    case 270:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("WkLow");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_CALN_WK_LOW_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    // The header says Prev. while the field name says CALN_WK_CLOSE_PRICE. When
                    // tracing this column, search for the field name rather than for the header.
                    case 271:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev.WkClose");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_CALN_WK_CLOSE_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    // The monthly columns 272 to 275 are listed as 272, 275, 273, 274. All four
                    // are right aligned with type 0.
                    case 272:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Mth.Open");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MONTH_OPEN_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    // Prev.Mth.Close writes MARKETWATCH_MONTH_CLOSE_PRICE_POS, and 273 writes
                    // MARKETWATCH_MONTH_HIGN_PRICE_POS. Use those names exactly when looking the
                    // fields up.
                    case 275:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev.Mth.Close");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MONTH_CLOSE_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    case 273:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Mth.High");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MONTH_HIGN_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    case 274:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Mth.Low");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_MONTH_LOW_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    // P/C Ratio and P/C Ratio(Cum.) (276, 277) write MARKETWATCH_PC_RATIO_POS and
                    // MARKETWATCH_PC_RATIO_CUM_POS, so both can appear in one layout.
                    case 276:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("P/C Ratio");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PC_RATIO_POS = (int)(nColumnCount + 1);
                        break;
                    case 277:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("P/C Ratio(Cum.)");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PC_RATIO_CUM_POS = (int)(nColumnCount + 1);
                        break;
                    case 278:
                        // Dated columns 278 to 282 share the same alignment and type and differ
                        // only in header and position field. An entry for any of them occupies a
                        // slot and a grid position like every other column.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Dated Column1");
                        // All five dated columns are right aligned with type 0.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DATED_COLUMN1_POS = (int)(nColumnCount + 1);
                        break;
                    case 279:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Dated Column2");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DATED_COLUMN2_POS = (int)(nColumnCount + 1);
                        break;
                    case 280:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Dated Column3");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DATED_COLUMN3_POS = (int)(nColumnCount + 1);
                        break;
                    case 281:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Dated Column4");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DATED_COLUMN4_POS = (int)(nColumnCount + 1);
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nColoumnId = 281;
                        break;
                    // Dated Column5 writes MARKETWATCH_DATED_COLUMN5_POS. DatedColumnN maps to id
                    // 277 + N, so Dated Column1 is 278.
                    case 282:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Dated Column5");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_DATED_COLUMN5_POS = (int)(nColumnCount + 1);
                        break;
                    // The moving-average columns 20DMA to 200DMA (283 to 286) are right aligned
                    // with type 0. Their fields, MARKETWATCH_20DMA_POS to MARKETWATCH_200DMA_POS,
                    // keep the same numbers as the headers.
                    case 283:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("20DMA");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_20DMA_POS = (int)(nColumnCount + 1);
                        break;
                    case 284:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("50DMA");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_50DMA_POS = (int)(nColumnCount + 1);
                        break;
                    case 285:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("100DMA");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_100DMA_POS = (int)(nColumnCount + 1);
                        break;
                    case 286:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("200DMA");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_200DMA_POS = (int)(nColumnCount + 1);
                        break;
                    // The header is "Var%", but the field written is MARKETWATCH_VARRATES_POS.
                    case 287:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Var%");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_VARRATES_POS = (int)(nColumnCount + 1);
                        break;
                    // Id 301 follows 287 in the listing because 288 to 300 are handled elsewhere
                    // in this switch. The run 301 to 306 continues the previous week and previous
                    // month high and low columns and a five-day volume average.
                    case 301:
                        // RSI 14 writes MARKETWATCH_RSI_14_POS and is right aligned with type 0,
                        // like the price columns that follow it.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("RSI 14");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_RSI_14_POS = (int)(nColumnCount + 1);
                        break;
                    // Prev.WkHigh and Prev.WkLow (302, 303) write PREVWEEK fields, separate from
                    // the CALN_WK fields of 268 to 271.
                    case 302:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev.WkHigh");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVWEEK_HIGH_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    case 303:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev.WkLow");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVWEEK_LOW_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    // Prev.MthHigh and Prev.MthLow (304, 305) write PREVMONTH fields, separate
                    // from the MONTH fields of 272 to 275.
                    case 304:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev.MthHigh");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVMONTH_HIGH_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    case 305:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Prev.MthLow");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_PREVMONTH_LOW_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    // Id 306 is the highest id with a case. Any larger id in a saved layout
                    // matches nothing, just like 123 or 128.
                    case 306:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("5 Days Volume Average");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_5DAYS_VOLAVG_POS = (int)(nColumnCount + 1);
                        break;
                    // Ids 288 to 295 come after 306 in the listing, but they match the same way.
                    // They form four pairs: the open interest and the strike price for the highest
                    // and the second highest CE and PE. Each pair member has its own position
                    // field.
                    case 288:
                        // The highest and second highest CE and PE columns follow one pattern. The
                        // OI id is even and the strike price id is the next odd number, so 288 and
                        // 289 form the first pair and 294 and 295 the last.
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("HighestCE OI");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGHEST_CE_OPEN_INTEREST_POS = (int)(nColumnCount + 1);
                        break;
                    case 289:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("HighestCE Stk Price");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGHEST_CE_STRIKE_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    case 290:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Second HighestCE OI");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_CE_OPEN_INTEREST_POS = (int)(nColumnCount + 1);
                        break;
                    case 291:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Second HighestCE Stk Price");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_CE_STRIKE_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    // HighestPE OI (292) and HighestPE Stk Price (293) mirror 288 and 289 on the
                    // PE side, with PE in their field names.
                    case 292:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("HighestPE OI");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGHEST_PE_OPEN_INTEREST_POS = (int)(nColumnCount + 1);
                        break;
                    case 293:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("HighestPE Stk Price");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_HIGHEST_PE_STRIKE_PRICE_POS = (int)(nColumnCount + 1);
                        break;
                    case 294:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Second HighestPE OI");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_PE_OPEN_INTEREST_POS = (int)(nColumnCount + 1);
                        break;
                    case 295:
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName = Encoding.ASCII.GetBytes("Second HighestPE Stk Price");
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment = HorizontalAlignment.Right;
                        f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nType = 0;
                        f_objColumnInfo.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_PE_STRIKE_PRICE_POS = (int)(nColumnCount + 1);
                        // After this last case, control reaches the common writes below, just as
                        // it does when no case matched.
                        break;
                }
                // These common fields are written after the switch so that every entry gets them,
                // whether or not its id has a case. For an id with no case, the slot still
                // receives its id, sort value, display name, token and width, and the count still
                // advances. Its header bytes, alignment, type and any position field are not
                // written, so they keep whatever that slot held before the call.
                f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nColoumnId = nID;
                // The sort value from field 5, already limited to the Int16 range when it was
                // parsed.
                f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nColumnSort = nColumnSort;
                // Encoding.ASCII replaces every character outside the range 0 to 127 with '?'. A
                // saved display name that contains non-ASCII text is therefore stored with those
                // characters replaced, and reading it back will not restore the original text. An
                // empty field gives an empty array, not an error.
                f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btDisplayName = Encoding.ASCII.GetBytes(strColumnName);
                // A new Token is constructed for every entry from that entry's saved text, so no
                // two slots share a Token instance created here.
                f_objColumnInfo.m_objColumnAttr[nColumnCount].m_objToken = new Token(strColumnToken);
                // Width is stored exactly as parsed from field 4. There is no range check, so zero
                // or negative values reach m_nWidth unchanged.
                f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nWidth = nColumnWidth;
                // Advancing the counter only after the common fields keeps the slot index and the
                // position rule in step. The next entry writes slot nColumnCount and position
                // nColumnCount + 1 with the new value. Every entry advances the count, known id or
                // not.
                nColumnCount++;
            }
            // This runs only after every node has been read, so it equals the number of layout
            // entries, including entries whose id matched no case. With an empty node list the
            // loop never runs and the count is set to 0. If any entry throws while it is being
            // parsed, this line is never reached. The slots filled before the failure keep their
            // new values, and the selected-column count keeps whatever it held before the call, so
            // the two can disagree after an exception.
            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColumnCount;
        }
    }
}
