#pragma warning disable 0168
#region USING DIRECTIVES...

using System;
using System.Text;
using System.Runtime.InteropServices;

using Microsoft.Win32;

using System.Windows.Forms;

using FennoRel;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_ICE;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_DGCX;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using ZALVORIX;

#endregion
namespace TickerPlant_UI
{
    public partial class CfrmMarketWatch : System.Windows.Forms.Form, IGeneralUIWindow
    {
        /// <summary>
        /// Returns a new CColumnInfo on every call and only reads the form and its list view. The
        /// result is a snapshot of the column layout at the moment of the call, so a later change
        /// of order, width or sort column needs another call. The method indexes m_objColumnAttr
        /// from 0 up to Columns.Count - 2. That array must therefore hold at least Columns.Count -
        /// 1 entries, or the first out-of-range slot throws IndexOutOfRangeException and the partly
        /// filled object is lost.
        /// </summary>
        public CColumnInfo FillSelectFields()
        {
            // Every write in the method goes into this object. The code indexes and assigns into
            // m_objColumnAttr, m_objColumnPos and ColumnProperites without creating them, so
            // constructing CColumnInfo must already allocate those members and every attribute
            // slot. Position fields and attribute slots that no pass writes keep the values they
            // were given at construction.
            CColumnInfo selectFields = new CColumnInfo();
            // nSelectedCol is the zero-based slot in m_objColumnAttr for the current pass. It
            // starts at 0 while nColmnCt starts at 1, and each is increased exactly once per pass
            // with no early exit, so nSelectedCol always equals nColmnCt - 1. For example, the
            // column shown at display index 3 fills slot 2.
            Int32 nSelectedCol = 0;
            // The loop walks display indexes, not positions in the Columns collection, so the
            // result follows the order the user sees after any reordering. Starting at 1 leaves
            // out the column shown first. With 6 headers the loop runs for display indexes 1
            // through 5, five passes in all. A list view with zero or one header runs no passes
            // and returns an object whose selected-column count is -1 or 0.
            for (int nColmnCt = 1; nColmnCt < m_ListViewControl.Columns.Count; nColmnCt++)
            {
                // nColumnId is reset on every pass. If no header carries the current display
                // index, it stays 0. No case label is 0, so the switch then writes nothing, and
                // the slot keeps its constructed values. The slot also gets no display name, token
                // or width.
                int nColumnId = 0;
                // This is a linear scan of every header for each display index. The total work is
                // about Count times Count comparisons: with 40 headers there are 39 passes of up
                // to 40 checks each. That is fine for a column list but grows quadratically.
                foreach (ColumnHeader ch1 in this.m_ListViewControl.Columns)
                {
                    // Only the header whose DisplayIndex equals the current pass is used. Its
                    // position inside the Columns collection plays no part, which is what lets a
                    // dragged column keep its identity through its Name.
                    if (ch1.DisplayIndex == nColmnCt)
                    {
                        // The header's Name must hold the column id as decimal text, for example
                        // "111". Convert.ToInt32 throws FormatException for non-numeric text and
                        // OverflowException for values outside Int32. Neither is caught here, so a
                        // single badly named header ends the whole build with an exception.
                        nColumnId = Convert.ToInt32(ch1.Name);
                        // m_btDisplayName keeps the header text exactly as currently shown,
                        // encoded as ASCII, so any non-ASCII character becomes a '?' byte. This is
                        // kept apart from m_btName, which each case below sets to a fixed label
                        // for the id. A header whose caption was changed therefore still carries
                        // its standard label next to the shown text.
                        selectFields.m_objColumnAttr[nSelectedCol].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(ch1.Text);
                        // The token is built from the header's Tag, keeping only the text before
                        // the first ':'. A tag of "A:B:C" gives "A", and a tag without a colon is
                        // used whole. Tag must be set, because ToString is called on it directly
                        // and a null Tag throws NullReferenceException.
                        selectFields.m_objColumnAttr[nSelectedCol].m_objToken = new Token(ch1.Tag.ToString().Split(':')[0].ToString());
                        // This is the width in pixels at the moment of the call, so a column the
                        // user resized is captured at its new size.
                        selectFields.m_objColumnAttr[nSelectedCol].m_nWidth = ch1.Width;
                        // The scan stops at the first header with the wanted display index; later
                        // headers are not checked for the same index.
                        break;
                    }
                }
                // The switch maps the numeric id to fixed attributes. Each case writes a fixed
                // ASCII label into m_btName, an alignment, an m_nType value and the id itself into
                // m_nColoumnId. It also stores the slot's one-based position in one named field of
                // m_objColumnPos. There is no default branch, so an id with no case, including the
                // 0 left when no header matched, changes none of these fields.
                switch (nColumnId)
                {
                    // Text columns such as exchange, instrument, description and symbol are
                    // left-aligned, and price and quantity columns are right-aligned. Time columns
                    // are centred. Alignment is fixed per id here and does not follow the header's
                    // own TextAlign. m_nType is 0 in this case, as in most cases of the switch.
                    case 100: //"EXCHANGE"
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 100;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Exch.");
                        // Position fields record where a column sits in the visible order,
                        // counting the first captured column as 1. Here nColmnCt is the display
                        // index itself: if the exchange header is shown at display index 1,
                        // MARKETWATCH_EXCHANGE_POS becomes 1 and the attributes go into slot 0. If
                        // the exchange id is not in the list view, this field keeps its
                        // constructed value.
                        selectFields.m_objColumnPos.MARKETWATCH_EXCHANGE_POS = nColmnCt;
                        break;
                    case 101:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 101;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Inst.");
                        // If two headers carried the same id, both attribute slots would be
                        // filled. This position field, however, would hold the later display
                        // index, because each pass overwrites it.
                        selectFields.m_objColumnPos.MARKETWATCH_INSTRUMENT_TYPE_POS = nColmnCt;
                        break;
                    // The label and the position field need not share wording. Id 102 is labelled
                    // "Descr." but its position goes into MARKETWATCH_SYMBOL_INFO_POS, so the id
                    // and the position field are what tie the two together.
                    case 102:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 102;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Descr.");
                        // If the description header is shown at display index 4, this field
                        // becomes 4 and the slot used is 3.
                        selectFields.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS = nColmnCt;
                        break;
                    case 103:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 103;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Symbol");
                        selectFields.m_objColumnPos.MARKETWATCH_SYMBOL_POS = nColmnCt;
                        break;
                    // Time is centred. In this switch Center is used for time and date values and
                    // for the separator columns: ids 104, 125, 141, 142 to 146, 148, 185, 195 and
                    // 196.
                    case 104:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Center;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 104;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Time");
                        selectFields.m_objColumnPos.MARKETWATCH_TIME_POS = nColmnCt;
                        break;
                    // Scrip Code is right-aligned like the numeric columns, while the text
                    // identifiers just above are left-aligned.
                    case 105:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 105;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Scrip Code");
                        selectFields.m_objColumnPos.MARKETWATCH_SCRIPCODE_POS = nColmnCt;
                        break;
                    // Group is left-aligned, and its position is stored in
                    // MARKETWATCH_SER_GROUP_POS.
                    case 106:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 106;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Group");
                        selectFields.m_objColumnPos.MARKETWATCH_SER_GROUP_POS = nColmnCt;
                        break;
                    // Ids 107 to 110 form the bid and ask block: Bid Qty, Bid, Ask and Ask Qty.
                    // All four are right-aligned with type 0, and each records its own position
                    // field, so each can be found wherever the user placed it.
                    case 107:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 107;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Bid Qty");
                        // MARKETWATCH_BUY_QTY_POS takes the display index of the Bid Qty header,
                        // for example 8 if that header is shown ninth on screen.
                        selectFields.m_objColumnPos.MARKETWATCH_BUY_QTY_POS = nColmnCt;
                        break;
                    case 108:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 108;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Bid");
                        selectFields.m_objColumnPos.MARKETWATCH_BUY_PRICE_POS = nColmnCt;
                        break;
                    case 109:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 109;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Ask");
                        // The ask price position is stored separately from the bid price position,
                        // so the two can appear in either order on screen.
                        selectFields.m_objColumnPos.MARKETWATCH_ASK_PRICE_POS = nColmnCt;
                        break;
                    case 110:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 110;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Ask Qty");
                        selectFields.m_objColumnPos.MARKETWATCH_ASK_QTY_POS = nColmnCt;
                        break;
                    // LTP (111) and LTY (135) sit next to each other in the source even though
                    // their ids are not consecutive. A switch matches by value, so the order of
                    // the case labels has no effect on the result.
                    case 111:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 111;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("LTP");
                        // MARKETWATCH_LAST_TRADED_PRICE_POS holds the display index of the LTP
                        // header, for example 5 if LTP is shown sixth on screen.
                        selectFields.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS = nColmnCt;
                        break;
                    case 135:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 135;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("LTY");
                        selectFields.m_objColumnPos.MARKETWATCH_LTY_POS = nColmnCt;
                        break;
                    // Net change (112) and percent change (113) are right-aligned numeric columns
                    // with type 0, each with its own position field.
                    case 112:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 112;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("NetChg");
                        selectFields.m_objColumnPos.MARKETWATCH_NETCHANGE_POS = nColmnCt;
                        break;
                    case 113:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 113;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("%Chg");
                        selectFields.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS = nColmnCt;
                        break;
                    // Id 114 carries the label "Volume", and its position goes into
                    // MARKETWATCH_VOLUME_IN_THOUSAND_POS.
                    case 114:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 114;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Volume");
                        selectFields.m_objColumnPos.MARKETWATCH_VOLUME_IN_THOUSAND_POS = nColmnCt;
                        break;
                    // Open interest, id 115, is right-aligned with type 0.
                    case 115:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 115;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("OI");
                        selectFields.m_objColumnPos.MARKETWATCH_OPEN_INT_POS = nColmnCt;
                        break;
                    // Ids 288 to 295 cover the highest and second-highest CE and PE open interest
                    // and strike price. These cases set the position from nSelectedCol + 1 instead
                    // of nColmnCt. Because nSelectedCol always equals nColmnCt - 1, both forms
                    // give the same number: at display index 7 the slot is 6 and the position
                    // stored is 7.
                    case 288:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 288;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("HighestCE OI");
                        // nSelectedCol + 1 turns the zero-based slot into the same one-based
                        // position that nColmnCt gives in the earlier cases.
                        selectFields.m_objColumnPos.MARKETWATCH_HIGHEST_CE_OPEN_INTEREST_POS = nSelectedCol + 1;
                        break;
                    case 289:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 289;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("HighestCE Stk Price");
                        selectFields.m_objColumnPos.MARKETWATCH_HIGHEST_CE_STRIKE_PRICE_POS = nSelectedCol + 1;
                        break;
                    case 290:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 290;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Second HighestCE OI");
                        selectFields.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_CE_OPEN_INTEREST_POS = nSelectedCol + 1;
                        break;
                    case 291:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 291;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Second HighestCE Stk Price");
                        selectFields.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_CE_STRIKE_PRICE_POS = nSelectedCol + 1;
                        break;
                    // Ids 292 to 295 repeat the CE pattern of 288 to 291 for PE: the highest OI,
                    // its strike price, then the second-highest OI and its strike price.
                    case 292:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 292;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("HighestPE OI");
                        selectFields.m_objColumnPos.MARKETWATCH_HIGHEST_PE_OPEN_INTEREST_POS = nSelectedCol + 1;
                        break;
                    case 293:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 293;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("HighestPE Stk Price");
                        selectFields.m_objColumnPos.MARKETWATCH_HIGHEST_PE_STRIKE_PRICE_POS = nSelectedCol + 1;
                        break;
                    case 294:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 294;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Second HighestPE OI");
                        selectFields.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_PE_OPEN_INTEREST_POS = nSelectedCol + 1;
                        break;
                    case 295:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 295;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Second HighestPE Stk Price");
                        selectFields.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_PE_STRIKE_PRICE_POS = nSelectedCol + 1;
                        break;
                    // Ids 116 to 119 are the day's open, high, low and close. All are
                    // right-aligned with type 0 and take their positions from nColmnCt.
                    case 116:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 116;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Open");
                        selectFields.m_objColumnPos.MARKETWATCH_OPEN_POS = nColmnCt;
                        break;
                    case 117:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 117;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("High");
                        selectFields.m_objColumnPos.MARKETWATCH_HIGH_POS = nColmnCt;
                        break;
                    case 118:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 118;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Low");
                        selectFields.m_objColumnPos.MARKETWATCH_LOW_POS = nColmnCt;
                        break;
                    case 119:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 119;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Close");
                        selectFields.m_objColumnPos.MARKETWATCH_CLOSE_POS = nColmnCt;
                        break;
                    // Expiry is left-aligned. The date-like columns in this switch use Left,
                    // Center or Right according to their id, not according to any shared rule.
                    case 120:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 120;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Expiry");
                        selectFields.m_objColumnPos.MARKETWATCH_EXPIRY_DATE_POS = nColmnCt;
                        break;
                    // Strike price is right-aligned like the other prices, and its position goes
                    // into MARKETWATCH_STRIKE_PRICE_POS.
                    case 121:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 121;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Stk Price");
                        selectFields.m_objColumnPos.MARKETWATCH_STRIKE_PRICE_POS = nColmnCt;
                        break;
                    // Option type is left-aligned text with type 0.
                    case 122:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 122;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Opt. Type");
                        selectFields.m_objColumnPos.MARKETWATCH_OPTION_TYPE_POS = nColmnCt;
                        break;
                    // Instrument Identifier (123) and Identifier of Underlying (124) are both
                    // right-aligned and each has its own position field.
                    case 123:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 123;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Instrument Identifier");
                        selectFields.m_objColumnPos.MARKETWATCH_INSTRUMENT_IDENTIFIER_POS = nColmnCt;
                        break;
                    case 124:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 124;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Identifier of Underlying");
                        selectFields.m_objColumnPos.MARKETWATCH_IDENTIFIER_OF_UNDERLYING_POS = nColmnCt;
                        break;
                    // Last Traded Time is centred, like Time (104) and Date-Time (141).
                    case 125:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Center;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 125;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Last Traded Time");
                        selectFields.m_objColumnPos.MARKETWATCH_LAST_TRADED_TIME_POS = nColmnCt;
                        break;
                    // Id 126 has the label "PQU", and its position goes into
                    // MARKETWATCH_PRICE_QUOTATION_UNIT_POS.
                    case 126:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 126;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("PQU");
                        selectFields.m_objColumnPos.MARKETWATCH_PRICE_QUOTATION_UNIT_POS = nColmnCt;
                        break;
                    // Inst. Name is the first case that sets m_nType to 1. The same value is set
                    // for the separators 142 to 146, Maturity Date 148, Source, SSymbol and
                    // SSource 149 to 151, ISIN, Ratings and FREQ. 165 to 167, and Tenor 182. Every
                    // other case sets 0.
                    case 127:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 127;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Inst. Name");
                        selectFields.m_objColumnPos.MARKETWATCH_INSTRUMENT_NAME_POS = nColmnCt;
                        break;
                    // Ids 130 to 134 are the first five user columns, all right-aligned with type
                    // 0. These cases assign the label first and the column id last, a different
                    // order from the cases above. Each statement writes a different field, so the
                    // order has no effect on the result.
                    case 130:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Col1");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        // The user column positions come from nColmnCt, like the other cases above
                        // id 288.
                        selectFields.m_objColumnPos.MARKETWATCH_USER_COLUMN1_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 130;
                        break;
                    case 131:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Col2");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_USER_COLUMN2_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 131;
                        break;
                    case 132:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Col3");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_USER_COLUMN3_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 132;
                        break;
                    case 133:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Col4");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_USER_COLUMN4_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 133;
                        break;
                    case 134:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Col5");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_USER_COLUMN5_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 134;
                        break;
                    // Ids 296 to 300 continue the user-column series and fill
                    // MARKETWATCH_USER_COLUMN6_POS through MARKETWATCH_USER_COLUMN10_POS. The ids
                    // do not follow on from 130 to 134, so code that finds user columns by id
                    // range must check both ranges.
                    case 296:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Col5");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_USER_COLUMN6_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 296;
                        break;
                    case 297:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Col6");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_USER_COLUMN7_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 297;
                        break;
                    case 298:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Col7");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_USER_COLUMN8_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 298;
                        break;
                    case 299:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Col8");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_USER_COLUMN9_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 299;
                        break;
                    case 300:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Col9");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_USER_COLUMN10_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 300;
                        break;
                    // 52-week high (136) and low (137) are right-aligned prices. Their dates have
                    // separate ids, 175 and 176, further down.
                    case 136:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("52WkHigh");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_52_WEEK_HIGH_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 136;
                        break;
                    case 137:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("52WkLow");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_52_WEEK_LOW_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 137;
                        break;
                    // Ids 138 to 140 are the previous open interest, its net change and its
                    // percent change. Each is right-aligned with type 0 and has its own position
                    // field.
                    case 138:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev.OI");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREVIOUS_OPEN_INTEREST_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 138;
                        break;
                    case 139:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("NetChgOI");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_NET_CHANGE_OPEN_INTEREST_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 139;
                        break;
                    case 140:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("%ChgOI");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 140;
                        break;
                    // Date-Time is centred with type 0, and its position goes into
                    // MARKETWATCH_DATE_TIME_POS.
                    case 141:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Date-Time");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Center;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_DATE_TIME_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 141;
                        break;
                    // Ids 142 to 146 are separator columns. All are centred with type 1, and each
                    // has its own position field, so up to five separators can be placed and found
                    // independently.
                    case 142:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SeparatorCol1");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Center;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 1;
                        selectFields.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN1_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 142;
                        break;
                    case 143:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SeparatorCol2");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Center;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 1;
                        selectFields.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN2_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 143;
                        break;
                    case 144:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SeparatorCol3");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Center;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 1;
                        selectFields.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN3_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 144;
                        break;
                    case 145:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SeparatorCol4");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Center;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 1;
                        selectFields.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN4_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 145;
                        break;
                    case 146:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SeparatorCol5");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Center;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 1;
                        selectFields.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN5_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 146;
                        break;
                    // Coupon Rate is right-aligned with type 0. The next case, Maturity Date, is
                    // centred with type 1.
                    case 147:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Coupon Rate");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_COUPON_RATE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 147;
                        break;
                    case 148:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Maturity Date");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Center;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 1;
                        selectFields.m_objColumnPos.MARKETWATCH_MATURITY_DATE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 148;
                        break;
                    // Source is left-aligned with type 1, as are SSymbol (150) and SSource (151).
                    case 149:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Source");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 1;
                        selectFields.m_objColumnPos.MARKETWATCH_SOURCE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 149;
                        break;
                    case 150:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SSymbol");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 1;
                        selectFields.m_objColumnPos.MARKETWATCH_SHORT_SYMBOL_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 150;
                        break;
                    case 151:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SSource");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 1;
                        selectFields.m_objColumnPos.MARKETWATCH_SHORT_SOURCE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 151;
                        break;
                    // Yield Ask (152) and Yield Bid (153) are right-aligned. Their positions go
                    // into MARKETWATCH_YIELD_ASK_POS and MARKETWATCH_YIELD_BUY_POS.
                    case 152:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Yield Ask");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_YIELD_ASK_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 152;
                        break;
                    case 153:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Yield Bid");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_YIELD_BUY_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 153;
                        break;
                    // ATP (154), Value(Mln) (155) and LTQ (156) are right-aligned numeric columns,
                    // each with its own position field.
                    case 154:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("ATP");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_ATP_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 154;
                        break;
                    case 155:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Value(Mln)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_VALUE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 155;
                        break;
                    case 156:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("LTQ");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_LTQ_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 156;
                        break;
                    // Ids 157 to 160 are the previous session's open, high, low and volume. All
                    // are right-aligned with type 0.
                    case 157:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev Open");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREV_OPEN_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 157;
                        break;
                    case 158:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev High");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREV_HIGH_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 158;
                        break;
                    case 159:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev Low");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREV_LOW_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 159;
                        break;
                    case 160:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev Vol");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREV_VOLUME_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 160;
                        break;
                    // The Face Val(Rs.) label contains only ASCII characters, so Encoding.ASCII
                    // keeps it exactly.
                    case 161:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Face Val(Rs.)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_FACE_VALUE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 161;
                        break;
                    // Issue Date (162), Last IP Date (163) and Next IP Date (164) are left-aligned
                    // with type 0.
                    case 162:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Issue Date");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_ISSUE_DATE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 162;
                        break;
                    case 163:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Last IP Date");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_LAST_IP_DATE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 163;
                        break;
                    case 164:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Next IP Date");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_NEXT_IP_DATE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 164;
                        break;
                    // ISIN (165), Ratings (166) and FREQ. (167) are left-aligned with type 1.
                    case 165:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("ISIN");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 1;
                        selectFields.m_objColumnPos.MARKETWATCH_ISIN_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 165;
                        break;
                    case 166:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Ratings");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 1;
                        selectFields.m_objColumnPos.MARKETWATCH_CREDIT_RATINGS_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 166;
                        break;
                    case 167:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("FREQ.");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 1;
                        selectFields.m_objColumnPos.MARKETWATCH_COUPON_FREQUENCY_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 167;
                        break;
                    // Weighted Close (168), Typical Price (169) and Median Price (170) are
                    // right-aligned derived prices with type 0.
                    case 168:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Weighted Close");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_WEIGHTED_CLOSE_PRICE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 168;
                        break;
                    case 169:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Typical Price");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_TYPICAL_PRICE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 169;
                        break;
                    case 170:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Median Price");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_MEDIAN_PRICE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 170;
                        break;
                    // Ids 171 to 180 are per-share and valuation figures: EPS TTM, NetSales TTM,
                    // number of shares, book value, the two 52-week dates, the P/E, P/S and P/B
                    // ratios and market cap. Only the two dates (175, 176) are left-aligned; the
                    // rest are right-aligned.
                    case 171:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("EPS TTM");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_EPSTTM_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 171;
                        break;
                    case 172:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("NetSales TTM(Crs)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_NET_SALES_TTM_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 172;
                        break;
                    case 173:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("No of Shares");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_NO_OF_SHARE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 173;
                        break;
                    case 174:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Book Val");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_BOOK_VALUE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 174;
                        break;
                    // The 52-week high date is stored in MARKETWATCH_WEEK52_HIGH_MSGTIMESTAMP_POS,
                    // next to the 52-week high price position kept by case 136.
                    case 175:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("52WkHigh Date");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_WEEK52_HIGH_MSGTIMESTAMP_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 175;
                        break;
                    case 176:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("52WkLow Date");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_WEEK52_LOW_MSGTIMESTAMP_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 176;
                        break;
                    case 177:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("P/E Ratio");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PE_RATIO_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 177;
                        break;
                    case 178:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("P/S Ratio");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PS_RATIO_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 178;
                        break;
                    case 179:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("P/B Ratio");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PRICE_BOOK_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 179;
                        break;
                    case 180:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("M.Cap(Mln)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_MARKET_CAP_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 180;
                        break;
                    // Tenor is left-aligned with type 1. The case labels after it run 184, 183,
                    // 181; as a switch matches by value, this order has no effect on the result.
                    case 182:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Tenor");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 1;
                        selectFields.m_objColumnPos.MARKETWATCH_PERIOD_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 182;
                        break;
                    case 184:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Mid Price");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_MID_PRICE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 184;
                        break;
                    case 183:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Mid Yield");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_MID_YIELD_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 183;
                        break;
                    // The News Indicator is right-aligned with type 0, and its position goes into
                    // MARKETWATCH_NEWS_INDICATOR_POS.
                    case 181:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("News Indicator");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_NEWS_INDICATOR_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 181;
                        break;
                    // Settlement Date (185) is centred, while Settlement Price (186) and Prev
                    // Settlement Price (200) are right-aligned. Id 200 is placed here, ahead of
                    // 187, which again has no effect on matching.
                    case 185:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Settlement Date");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Center;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_SETTLEMENT_DATE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 185;
                        break;
                    case 186:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Settlement Price");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_SETTLEMENT_PRICE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 186;
                        break;
                    case 200:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev Settlement Price");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREV_SETTLEMENT_PRICE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 200;
                        break;
                    // Product Month is left-aligned, and its position goes into
                    // MARKETWATCH_CONTRACT_MONTH_POS.
                    case 187:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Product Month");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_CONTRACT_MONTH_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 187;
                        break;
                    case 188:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Market Lot");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_MARKET_LOT_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 188;
                        break;
                    // WAP (189) and WAY (190) are right-aligned, each with its own position field.
                    case 189:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("WAP");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_WAP_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 189;
                        break;
                    case 190:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("WAY");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_WAY_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 190;
                        break;

                    // Spd Over GS (191) and GS Base Yield (192) are right-aligned numeric columns.
                    case 191:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Spd Over GS");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_SPREAD_OVER_GSEC_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 191;
                        break;
                    case 192:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("GS Base Yield");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_GSEC_BASE_YIELD_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 192;
                        break;
                    // Country (193) is left-aligned, Forecast (194) is right-aligned, and Event
                    // Time (195) and Effective Date (196) are centred.
                    case 193:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Country");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_COUNTRY_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 193;
                        break;
                    case 194:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Forecast");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_FORECAST_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 194;
                        break;
                    case 195:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Event Time");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Center;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_EVENT_TIME_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 195;
                        break;
                    case 196:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Effective Date");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Center;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_EFFECTIVE_DATE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 196;
                        break;
                    // Company (197) and HeadLine (199) are left-aligned text, and No of Trades
                    // (198) is right-aligned.
                    case 197:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Company");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_COMPANY_NAME_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 197;
                        break;
                    case 198:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("No of Trades");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_NO_OF_TRADES_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 198;
                        break;
                    case 199:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("HeadLine");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_HEADLINE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 199;
                        break;
                    // Ids 201 to 207 are previous-session figures: ATP, value, prev-to-prev OI,
                    // net and percent OI change, and net and percent price change. All are
                    // right-aligned with type 0.
                    case 201:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev ATP");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREVIOUS_ATP_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 201;
                        break;
                    case 202:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev Value(Mln)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREVIOUS_VALUE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 202;
                        break;
                    case 203:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("PrevToPrevOI");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREVIOUSTOPREVIOUSDAYOI_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 203;
                        break;
                    case 204:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("PrevNetChgOI");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREVIOUSNETCHANGEINOI_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 204;
                        break;
                    case 205:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev%ChgOI");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREVIOUSPERCENTCHANGEINOI_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 205;
                        break;
                    case 206:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("PrevNetChg");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREVIOUSNETCHANGE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 206;
                        break;
                    case 207:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev%Chg");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREVIOUSPERCENTCHANGE_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 207;
                        break;
                    // Sector is left-aligned, and its position goes into
                    // MARKETWATCH_SECTOR_NAME_POS.
                    case 208:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Sector");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_SECTOR_NAME_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 208;
                        break;
                    //M3113-ATP & Vol
                    case 209:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Last30MinsVolume");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        // Ids 209 to 214 are the last-30-minute and last-hour volume, ATP and OI
                        // columns. All are right-aligned with type 0 and positioned from nColmnCt.
                        selectFields.m_objColumnPos.MARKETWATCH_LAST30MINSVOLUME_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 209;
                        break;
                    case 210:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Last30MinsATP");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_30MINSVALUEATP_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 210;
                        break;
                    case 211:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Last30MinsOI");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_LAST30MINSOI_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 211;
                        break;
                    case 212:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Last1HrVolume");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_LAST1HRVOLUME_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 212;
                        break;
                    case 213:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Last1HrATP");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_1HRVALUEATP_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 213;
                        break;
                    case 214:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Last1HrOI");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_LAST1HROI_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 214;
                        break;


                    // Prev Deliverable Qty (215) and Prev Beta (216) are right-aligned with type
                    // 0.
                    case 215:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev Deliverable Qty");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREV_DELI_QTY_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 215;
                        break;
                    case 216:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev Beta");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREV_BETA_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 216;
                        break;
                    // TBQ (217) and TAQ (218) are right-aligned quantity columns.
                    case 217:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("TBQ");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_TBQ_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 217;
                        break;
                    case 218:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("TAQ");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_TAQ_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 218;
                        break;

                    // BuyVolume (223) and SellVolume (224) come before ids 219 to 222, which sit
                    // in the region below; case order does not affect matching.
                    case 223:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("BuyVolume");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_BUY_VOLUME_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 223;
                        break;
                    case 224:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SellVolume");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_SELL_VOLUME_POS = nColmnCt;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 224;
                        break;

                    #region// New Fields added for Virtual columns

                    // Ids 219 to 222 are lifetime high and low and their dates. The two prices are
                    // right-aligned and the two dates left-aligned. From here to the end of the
                    // switch every case stores its position as nSelectedCol + 1, which equals
                    // nColmnCt on every pass.
                    case 219:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Life Time High");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_LIFE_TIME_HIGH_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 219;
                        break;
                    case 220:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Life Time Low");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_LIFE_TIME_LOW_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 220;
                        break;
                    case 221:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Life Time High Date");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_LIFE_TIME_HIGH_MSGTIMESTAMP_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 221;
                        break;
                    case 222:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Life Time Low Date");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_LIFE_TIME_LOW_MSGTIMESTAMP_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 222;
                        break;
                    // The (Int32) cast on nSelectedCol changes nothing, because nSelectedCol is
                    // already an Int32, so the same slot is used as in the lines without the cast.
                    // This case also stores the position before the alignment, which has no effect
                    // on the result.
                    case 225:
                        (selectFields.m_objColumnAttr[(Int32)nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("PrevToPrevClose");
                        selectFields.m_objColumnPos.MARKETWATCH_PREVIOUSTOPREVIOUSDAYCLOSE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[(Int32)nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[(Int32)nSelectedCol]).m_nColoumnId = 225;
                        break;
                    case 226:
                        (selectFields.m_objColumnAttr[(Int32)nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Hist LTP");
                        // Hist LTP (226) and Hist OI (227) follow the same layout as case 225:
                        // right-aligned with type 0.
                        selectFields.m_objColumnPos.MARKETWATCH_HISTORICAL_LTP_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[(Int32)nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[(Int32)nSelectedCol]).m_nColoumnId = 226;
                        break;
                    case 227:
                        (selectFields.m_objColumnAttr[(Int32)nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Hist OI");
                        selectFields.m_objColumnPos.MARKETWATCH_HISTORICAL_OI_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[(Int32)nSelectedCol]).m_nType = 0;
                        (selectFields.m_objColumnAttr[(Int32)nSelectedCol]).m_nColoumnId = 227;
                        break;
                    #endregion
                    #region New Fields for Dividend and Others
                    // Ids 228 to 234 are dividend and corporate-action fields. The dates 228, 229,
                    // 230 and 234 are left-aligned, while Annual DPS, Last DPS and Next CorpType
                    // are right-aligned.
                    case 228:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Div Ex.Date");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_DIVIDEND_EXP_DATE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 228;
                        break;

                    case 229:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Div RecordDate");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_DIVIDEND_RECORD_DATE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 229;
                        break;

                    case 230:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Div DeclaredDate");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_DIVIDEND_DEC_DATE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 230;
                        break;

                    // Annual DPS (231) and Last DPS (232) are right-aligned with type 0.
                    case 231:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Annual DPS");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_DIVIDEND_ANNUAL_PER_SHARE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 231;
                        break;

                    case 232:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Last DPS");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_DIVIDEND_LAST_PER_SHARE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 232;
                        break;

                    case 233:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Next CorpType");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_DIVIDEND_NEXT_CORP_TYPE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 233;
                        break;

                    case 234:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Next CorpDate");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Left;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_DIVIDEND_NEXT_CORP_DATE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 234;
                        break;

                    // Ids 235 to 254 form five quarterly blocks of four ids each, always in
                    // Jan-Mar, Apr-Jun, Jul-Sep, Oct-Dec order. The blocks are net profit from
                    // 235, GPM from 239, NPM from 243, net sales from 247 and EPS from 251. The id
                    // is the block start plus the quarter index; for example EPS for Jul-Sep is
                    // 251 + 2 = 253.
                    case 235:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("N.Profit In Crs(Jan-Mar)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_N_PROFIT_JAN_MAR_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 235;
                        break;

                    case 236:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("N.Profit In Crs(Apr-Jun)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_N_PROFIT_APR_JUN_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 236;
                        break;

                    case 237:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("N.Profit In Crs(Jul-Sep)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_N_PROFIT_JUL_SEP_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 237;
                        break;

                    case 238:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("N.Profit In Crs(Oct-Dec)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_N_PROFIT_OCT_DEC_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 238;
                        break;

                    // GPM Jan-Mar is the first of the four GPM ids, 239 to 242.
                    case 239:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("GPM %(Jan-Mar)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_GPM_PERCENT_JAN_MAR_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 239;
                        break;

                    case 240:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("GPM %(Apr-Jun)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_GPM_PERCENT_APR_JUN_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 240;
                        break;

                    case 241:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("GPM %(Jul-Sep)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_GPM_PERCENT_JUL_SEP_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 241;
                        break;

                    case 242:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("GPM %(Oct-Dec)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_GPM_PERCENT_OCT_DEC_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 242;
                        break;

                    // NPM Jan-Mar is the first of the four NPM ids, 243 to 246.
                    case 243:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("NPM %(Jan-Mar)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_NPM_PERCENT_JAN_MAR_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 243;
                        break;

                    case 244:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("NPM %(Apr-Jun)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_NPM_PERCENT_APR_JUN_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 244;
                        break;

                    case 245:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("NPM %(Jul-Sep)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_NPM_PERCENT_JUL_SEP_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 245;
                        break;

                    case 246:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("NPM %(Oct-Dec)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_NPM_PERCENT_OCT_DEC_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 246;
                        break;

                    // N.Sales Jan-Mar is the first of the four net sales ids, 247 to 250.
                    case 247:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("N.Sales In Crs(Jan-Mar)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_N_SALES_JAN_MAR_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 247;
                        break;

                    case 248:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("N.Sales In Crs(Apr-Jun)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_N_SALES_APR_JUN_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 248;
                        break;

                    case 249:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("N.Sales In Crs(Jul-Sep)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_N_SALES_JUL_SEP_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 249;
                        break;

                    case 250:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("N.Sales In Crs(Oct-Dec)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_N_SALES_OCT_DEC_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 250;
                        break;

                    // EPS Jan-Mar is the first of the four quarterly EPS ids, 251 to 254. These
                    // are separate from EPS TTM, id 171.
                    case 251:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("EPS(Jan-Mar)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_EPS_JAN_MAR_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 251;
                        break;

                    case 252:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("EPS(Apr-Jun)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_EPS_APR_JUN_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 252;
                        break;

                    case 253:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("EPS(Jul-Sep)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_EPS_JUL_SEP_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 253;
                        break;

                    case 254:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("EPS(Oct-Dec)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_EPS_OCT_DEC_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 254;
                        break;

                    // Ids 255 to 266 are shareholding percentages, one for each holder category
                    // from Promoter to Other. All are right-aligned with type 0 and each has its
                    // own position field.
                    case 255:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SHP %(Promoter)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_SHP_PERCENT_PROMOTER_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 255;
                        break;

                    case 256:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SHP %(Institutions)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_SHP_PERCENT_INSTITUTIONS_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 256;
                        break;

                    case 257:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SHP %(MF)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_SHP_PERCENT_MF_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 257;
                        break;

                    case 258:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SHP %(Insurance)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_SHP_PERCENT_INSURANCE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 258;
                        break;

                    case 259:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SHP %(GOI)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_SHP_PERCENT_GOI_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 259;
                        break;

                    case 260:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SHP %(FII)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_SHP_PERCENT_FII_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 260;
                        break;

                    case 261:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SHP %(Individual)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_SHP_PERCENT_INDIVIDUAL_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 261;
                        break;

                    case 262:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SHP %(Corporates)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_SHP_PERCENT_CORPORATES_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 262;
                        break;

                    case 263:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SHP %(NRI/OCB)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_SHP_PERCENT_NRI_OCB_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 263;
                        break;

                    case 264:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SHP %(FDI)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_SHP_PERCENT_FDI_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 264;
                        break;

                    case 265:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SHP %(Custodians)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_SHP_PERCENT_CUSTODIANS_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 265;
                        break;

                    case 266:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("SHP %(Other)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_SHP_PERCENT_OTHER_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 266;
                        break;

                    // Div Pay Date is right-aligned, unlike the other dividend dates, which are
                    // left-aligned.
                    case 267:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Div Pay Date");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_DIV_PAY_DATE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 267;
                        break;

                    // Ids 268 to 275 are weekly and monthly price columns. They cover week open,
                    // high and low, previous week close, month open, high and low, and previous
                    // month close. Case 275 comes before 273 and 274 in the source, which does not
                    // affect matching.
                    case 268:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("WkOpen");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_CALN_WK_OPEN_PRICE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 268;
                        break;

                    case 269:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("WkHigh");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_CALN_WK_HIGH_PRICE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 269;
                        break;

                    case 270:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("WkLow");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_CALN_WK_LOW_PRICE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 270;
                        break;

                    case 271:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev.WkClose");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_CALN_WK_CLOSE_PRICE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 271;
                        break;

                    case 272:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Mth.Open");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_MONTH_OPEN_PRICE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 272;
                        break;

                    case 275:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev.Mth.Close");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_MONTH_CLOSE_PRICE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 275;
                        break;

                    case 273:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Mth.High");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_MONTH_HIGN_PRICE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 273;
                        break;

                    case 274:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Mth.Low");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_MONTH_LOW_PRICE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 274;
                        break;

                    // P/C Ratio (276) and P/C Ratio(Cum.) (277) are right-aligned with type 0.
                    case 276:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("P/C Ratio");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PC_RATIO_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 276;
                        break;

                    case 277:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("P/C Ratio(Cum.)");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PC_RATIO_CUM_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 277;
                        break;

                    // Ids 278 to 282 are Dated Column1 to Dated Column5. All are right-aligned,
                    // and each has its own position field.
                    case 278:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Dated Column1");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_DATED_COLUMN1_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 278;
                        break;
                    case 279:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Dated Column2");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_DATED_COLUMN2_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 279;
                        break;
                    case 280:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Dated Column3");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_DATED_COLUMN3_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 280;
                        break;
                    case 281:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Dated Column4");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_DATED_COLUMN4_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 281;
                        break;
                    case 282:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Dated Column5");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_DATED_COLUMN5_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 282;
                        break;
                    // Ids 283 to 286 are the 20, 50, 100 and 200 DMA columns, all right-aligned
                    // with type 0.
                    case 283:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("20DMA");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_20DMA_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 283;
                        break;
                    case 284:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("50DMA");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_50DMA_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 284;
                        break;
                    case 285:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("100DMA");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_100DMA_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 285;
                        break;
                    case 286:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("200DMA");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_200DMA_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 286;
                        break;
                    // Var% is id 287. The ids from 288 to 300 are handled in the earlier cases.
                    case 287:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Var%");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_VARRATES_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 287;
                        break;

                    // RSI 14 is id 301, right-aligned with type 0.
                    case 301:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("RSI 14");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_RSI_14_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 301;
                        break;
                    // Prev.WkHigh (302) and Prev.WkLow (303) go with the weekly columns 268 to
                    // 271. Prev.MthHigh (304) and Prev.MthLow (305) go with the monthly columns
                    // 272 to 275.
                    case 302:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev.WkHigh");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREVWEEK_HIGH_PRICE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 302;
                        break;                   
                    case 303:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev.WkLow");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREVWEEK_LOW_PRICE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 303;
                        break;

                    case 304:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev.MthHigh");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREVMONTH_HIGH_PRICE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 304;
                        break;
                    case 305:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("Prev.MthLow");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_PREVMONTH_LOW_PRICE_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 305;
                        break;
                    // 5 Days Volume Average is id 306, the highest id handled. A header with a
                    // larger id matches no case and leaves the label, alignment, type, id and
                    // position fields untouched.
                    case 306:
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_btName = Encoding.ASCII.GetBytes("5 Days Volume Average");
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_Alignment = HorizontalAlignment.Right;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nType = 0;
                        selectFields.m_objColumnPos.MARKETWATCH_5DAYS_VOLAVG_POS = nSelectedCol + 1;
                        (selectFields.m_objColumnAttr[nSelectedCol]).m_nColoumnId = 306;
                        break;
                    #endregion
                }
                // This check runs on every pass after the switch, so it compares against the id
                // just written. When no case matched, the comparison uses whatever id the slot had
                // from construction. Only a match writes the flag; otherwise the slot keeps its
                // constructed m_nColumnSort. If two headers shared the sort id, both slots would
                // be flagged.
                if (this.m_ListViewControl.m_nSortColumnId == (selectFields.m_objColumnAttr[(Int32)nSelectedCol]).m_nColoumnId)
                {
                    (selectFields.m_objColumnAttr[(Int32)nSelectedCol]).m_nColumnSort = 1;
                }
                // This is the only place nSelectedCol changes. It moves in step with nColmnCt,
                // which keeps nSelectedCol equal to nColmnCt - 1 on the next pass.
                nSelectedCol++;
            }

            // The count is every header except one, which is the number of loop passes. It is not
            // the number of ids that matched a case: with 6 headers it is 5 even when one header's
            // id matched no case.
            selectFields.ColumnProperites.m_nNoOfSelectedColumns = this.m_ListViewControl.Columns.Count - 1;
            // The filled object goes straight to the caller; nothing is stored on the form, so
            // each call yields an independent snapshot.
            return selectFields;
        }
    }
}
