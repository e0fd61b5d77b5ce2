/*
 * Builds a column layout for a market-watch style grid from the fields ticked in
 * m_ListViewControlSelectFields, returning a new CColumnInfo on each call. Checked items are
 * walked in the order the list reports them. Each item's Name selects a fixed set of defaults:
 * width, alignment, type flag, numeric column id and ASCII header name. These go into the
 * attribute slot with the same index, and the matching position field of m_objColumnPos receives
 * that index plus one. Form state is then consulted by column id: m_objColumnWidthHash can replace
 * the width and m_nSortOnColumn marks the sort column, while for Col1 to Col10 m_objFormulaHash
 * can attach a rebuilt Token. The checked count is stored last so readers know how many leading
 * slots were filled.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmSelectFields : System.Windows.Forms.Form, IGeneralUIWindow
    {
        // This method will also set the column width and the Map the fields with the column position
        public CColumnInfo FillSelectFields()
        {
            // A new CColumnInfo is created on every call, so a result returned earlier is not
            // touched by this one. The loop indexes m_objColumnAttr by checked position, so that
            // collection must already hold at least as many slots as there are checked items;
            // otherwise indexing fails before any case runs.
            CColumnInfo odIn = new CColumnInfo();
            // i serves two roles: it is the slot index in m_objColumnAttr, and i + 1 is the
            // 1-based position stored in the field's position member. With nothing checked the
            // loop body never runs, and the result only carries a selected-column count of 0.
            for (int i = 0; i < m_ListViewControlSelectFields.CheckedItems.Count; i++)
            {
                // The switch dispatches on the item's Name, not its visible Text; Text is read
                // later only for the display name. Matching is exact and case-sensitive. A Name
                // that fits no case writes nothing here, so slot i keeps what construction left,
                // and the width, display-name and sort steps below still run on it. If two checked
                // items share a Name, the later position wins: both at i=1 and i=4 leave the field
                // at 5.
                switch (m_ListViewControlSelectFields.CheckedItems[i].Name)
                {
                    // Exch. is left-aligned with default width 70, type flag 0 and column id 100.
                    // If it is the first checked item, i is 0, so slot 0 receives these values and
                    // MARKETWATCH_EXCHANGE_POS becomes 1, because positions are stored 1-based.
                    case "Exch.":
                        odIn.m_objColumnAttr[i].m_nWidth = 70;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 100;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Exch.");
                        odIn.m_objColumnPos.MARKETWATCH_EXCHANGE_POS = i + 1;
                        break;

                    // Inst. is left-aligned with width 100, type flag 0 and id 101, and its
                    // position goes to MARKETWATCH_INSTRUMENT_TYPE_POS. Checked third, it fills
                    // slot 2 and the field becomes 3. A saved width under key 101 in
                    // m_objColumnWidthHash would replace the 100 after the switch.
                    case "Inst.":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 101;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Inst.");
                        odIn.m_objColumnPos.MARKETWATCH_INSTRUMENT_TYPE_POS = i + 1;
                        break;

                    // Descr. is left-aligned with width 120, type flag 0 and id 102. Its 1-based
                    // slot number goes to MARKETWATCH_SYMBOL_INFO_POS, so code reading this
                    // position must use that member; a name built from the label will not find it.
                    case "Descr.":
                        odIn.m_objColumnAttr[i].m_nWidth = 120;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 102;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Descr.");
                        odIn.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS = i + 1;
                        break;

                    // Symbol is left-aligned with width 100, type flag 0 and id 103, and its
                    // position goes to MARKETWATCH_SYMBOL_POS. Symbol and Descr. can both be
                    // checked, and each writes its own slot and position field without disturbing
                    // the other.
                    case "Symbol":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 103;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Symbol");
                        odIn.m_objColumnPos.MARKETWATCH_SYMBOL_POS = i + 1;
                        break;

                    // Time is centered rather than left or right aligned, with width 80, type flag
                    // 0 and id 104. Checked fifth, i is 4, so MARKETWATCH_TIME_POS is set to 5.
                    case "Time":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Center;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 104;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Time");
                        odIn.m_objColumnPos.MARKETWATCH_TIME_POS = i + 1;
                        break;

                    // Scrip Code is right-aligned with width 80, type flag 0 and id 105, and its
                    // position goes to MARKETWATCH_SCRIPCODE_POS. The header bytes come from the
                    // literal in this case, while the display bytes set after the switch come from
                    // the list item's Text, which can differ.
                    case "Scrip Code":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 105;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Scrip Code");
                        odIn.m_objColumnPos.MARKETWATCH_SCRIPCODE_POS = i + 1;
                        break;

                    // Group is left-aligned with width 60, type flag 0 and id 106. Its 1-based
                    // position is stored in MARKETWATCH_SER_GROUP_POS.
                    case "Group":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 106;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Group");
                        odIn.m_objColumnPos.MARKETWATCH_SER_GROUP_POS = i + 1;
                        break;

                    // Bid Qty is right-aligned with width 60, type flag 0 and id 107. Its position
                    // goes to MARKETWATCH_BUY_QTY_POS, so the label and the position member use
                    // different words and must be changed together when either is renamed.
                    case "Bid Qty":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 107;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Bid Qty");
                        odIn.m_objColumnPos.MARKETWATCH_BUY_QTY_POS = i + 1;
                        break;

                    // Bid is right-aligned with default width 80, type flag 0 and id 108, and its
                    // position goes to MARKETWATCH_BUY_PRICE_POS. If m_objColumnWidthHash holds 95
                    // under key 108, the override after the switch leaves this slot's width at 95
                    // instead of 80.
                    case "Bid":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 108;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Bid");
                        odIn.m_objColumnPos.MARKETWATCH_BUY_PRICE_POS = i + 1;
                        break;

                    // Ask is right-aligned with width 80, type flag 0 and id 109, and its position
                    // goes to MARKETWATCH_ASK_PRICE_POS. An item named "ask" in lower case would
                    // match no case at all, because C# string switches compare exactly.
                    case "Ask":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 109;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Ask");
                        odIn.m_objColumnPos.MARKETWATCH_ASK_PRICE_POS = i + 1;
                        break;

                    // Ask Qty is right-aligned with width 60, type flag 0 and id 110. Its 1-based
                    // position is stored in MARKETWATCH_ASK_QTY_POS.
                    case "Ask Qty":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 110;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Ask Qty");
                        odIn.m_objColumnPos.MARKETWATCH_ASK_QTY_POS = i + 1;
                        break;

                    // LTP is right-aligned with width 80, type flag 0 and id 111, and its position
                    // goes to MARKETWATCH_LAST_TRADED_PRICE_POS. If m_nSortOnColumn equals 111,
                    // the sort step after the switch sets this slot's m_nColumnSort to 1.
                    case "LTP":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 111;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("LTP");
                        odIn.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS = i + 1;
                        break;

                    // LTY is right-aligned with width 80 and type flag 0, but its id is 135,
                    // outside the 100 to 115 run of its neighbours. Ids are matched by value and
                    // never by case order, so this number is what saved widths and the sort column
                    // refer to.
                    case "LTY":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 135;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("LTY");
                        odIn.m_objColumnPos.MARKETWATCH_LTY_POS = i + 1;
                        break;
                        
                    // NetChg is right-aligned with width 80, type flag 0 and id 112. Its 1-based
                    // position is stored in MARKETWATCH_NETCHANGE_POS.
                    case "NetChg":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 112;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("NetChg");
                        odIn.m_objColumnPos.MARKETWATCH_NETCHANGE_POS = i + 1;
                        break;

                    // %Chg is right-aligned with width 80, type flag 0 and id 113, and its
                    // position goes to MARKETWATCH_PERCENTAGECHANGE_POS. The percent sign is plain
                    // ASCII, so Encoding.ASCII.GetBytes keeps it as one byte in the header.
                    case "%Chg":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 113;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("%Chg");
                        odIn.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS = i + 1;
                        break;

                    // Volume is right-aligned with width 80, type flag 0 and id 114. Its position
                    // is stored in MARKETWATCH_VOLUME_IN_THOUSAND_POS.
                    case "Volume":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 114;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Volume");
                        odIn.m_objColumnPos.MARKETWATCH_VOLUME_IN_THOUSAND_POS = i + 1;
                        break;

                    // OI is right-aligned with width 80, type flag 0 and id 115, and its position
                    // goes to MARKETWATCH_OPEN_INT_POS. The next case's id jumps to 288 rather
                    // than continuing at 116.
                    case "OI":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 115;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("OI");
                        odIn.m_objColumnPos.MARKETWATCH_OPEN_INT_POS = i + 1;
                        break;

                    // HighestCE OI is right-aligned with width 80, type flag 0 and id 288, and its
                    // position goes to MARKETWATCH_HIGHEST_CE_OPEN_INTEREST_POS. This case and the
                    // next seven take ids 288 to 295 in order.
                    case "HighestCE OI":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 288;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("HighestCE OI");
                        odIn.m_objColumnPos.MARKETWATCH_HIGHEST_CE_OPEN_INTEREST_POS = i + 1;
                        break;

                    // HighestCE Stk Price has the same layout as the previous case (right-aligned,
                    // width 80, type 0) and takes id 289. Its position goes to
                    // MARKETWATCH_HIGHEST_CE_STRIKE_PRICE_POS.
                    case "HighestCE Stk Price":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 289;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("HighestCE Stk Price");
                        odIn.m_objColumnPos.MARKETWATCH_HIGHEST_CE_STRIKE_PRICE_POS = i + 1;
                        break;

                    // Second HighestCE OI is right-aligned with width 80, type flag 0 and id 290.
                    // Its position goes to MARKETWATCH_SECOND_HIGHEST_CE_OPEN_INTEREST_POS.
                    case "Second HighestCE OI":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 290;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Second HighestCE OI");
                        odIn.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_CE_OPEN_INTEREST_POS = i + 1;
                        break;

                    // Second HighestCE Stk Price takes id 291, and its position goes to
                    // MARKETWATCH_SECOND_HIGHEST_CE_STRIKE_PRICE_POS. Its 26-character header is
                    // the longest so far, yet its default width stays 80 unless
                    // m_objColumnWidthHash overrides it.
                    case "Second HighestCE Stk Price":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 291;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Second HighestCE Stk Price");
                        odIn.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_CE_STRIKE_PRICE_POS = i + 1;
                        break;

                    // HighestPE OI has the same layout as the CE group (right-aligned, width 80,
                    // type 0) and takes id 292. Its position goes to
                    // MARKETWATCH_HIGHEST_PE_OPEN_INTEREST_POS.
                    case "HighestPE OI":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 292;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("HighestPE OI");
                        odIn.m_objColumnPos.MARKETWATCH_HIGHEST_PE_OPEN_INTEREST_POS = i + 1;
                        break;

                    // HighestPE Stk Price takes id 293. Its 1-based position is stored in
                    // MARKETWATCH_HIGHEST_PE_STRIKE_PRICE_POS.
                    case "HighestPE Stk Price":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 293;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("HighestPE Stk Price");
                        odIn.m_objColumnPos.MARKETWATCH_HIGHEST_PE_STRIKE_PRICE_POS = i + 1;
                        break;

                    // Second HighestPE OI takes id 294. Its position goes to
                    // MARKETWATCH_SECOND_HIGHEST_PE_OPEN_INTEREST_POS.
                    case "Second HighestPE OI":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 294;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Second HighestPE OI");
                        odIn.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_PE_OPEN_INTEREST_POS = i + 1;
                        break;

                    // Second HighestPE Stk Price takes id 295, which closes the 288 to 295 run.
                    // Its position goes to MARKETWATCH_SECOND_HIGHEST_PE_STRIKE_PRICE_POS.
                    case "Second HighestPE Stk Price":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 295;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Second HighestPE Stk Price");
                        odIn.m_objColumnPos.MARKETWATCH_SECOND_HIGHEST_PE_STRIKE_PRICE_POS = i + 1;
                        break;

                    // Open is right-aligned with width 80, type flag 0 and id 116, so ids resume
                    // at 116 after the 288 to 295 block. Its position goes to
                    // MARKETWATCH_OPEN_POS.
                    case "Open":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 116;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Open");
                        odIn.m_objColumnPos.MARKETWATCH_OPEN_POS = i + 1;
                        break;

                    // High has the same layout as Open and takes id 117. Its position goes to
                    // MARKETWATCH_HIGH_POS.
                    case "High":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 117;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("High");
                        odIn.m_objColumnPos.MARKETWATCH_HIGH_POS = i + 1;
                        break;

                    // Low has the same layout as Open and takes id 118. Its position goes to
                    // MARKETWATCH_LOW_POS.
                    case "Low":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 118;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Low");
                        odIn.m_objColumnPos.MARKETWATCH_LOW_POS = i + 1;
                        break;

                    // Close has the same layout as Open and takes id 119. Its position goes to
                    // MARKETWATCH_CLOSE_POS.
                    case "Close":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 119;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Close");
                        odIn.m_objColumnPos.MARKETWATCH_CLOSE_POS = i + 1;
                        break;

                    // Expiry is right-aligned with width 100, type flag 0 and id 120. Its 1-based
                    // position is stored in MARKETWATCH_EXPIRY_DATE_POS.
                    case "Expiry":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 120;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Expiry");
                        odIn.m_objColumnPos.MARKETWATCH_EXPIRY_DATE_POS = i + 1;
                        break;

                    // Stk Price is right-aligned with width 80, type flag 0 and id 121, and its
                    // position goes to MARKETWATCH_STRIKE_PRICE_POS. It is separate from the
                    // HighestCE and HighestPE strike cases, with its own id and position field.
                    case "Stk Price":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 121;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Stk Price");
                        odIn.m_objColumnPos.MARKETWATCH_STRIKE_PRICE_POS = i + 1;
                        break;

                    // Opt. Type is the first case here with type flag 1. It is left-aligned with
                    // width 60 and id 122, and its position goes to MARKETWATCH_OPTION_TYPE_POS.
                    // Ids 123 and 124 are not used by any case in this switch.
                    case "Opt. Type":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 122;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Opt. Type");
                        odIn.m_objColumnPos.MARKETWATCH_OPTION_TYPE_POS = i + 1;
                        break;

                    // Last Traded Time is centered with width 140, type flag 1 and id 125, and its
                    // position goes to MARKETWATCH_LAST_TRADED_TIME_POS. It is a separate column
                    // from Time (id 104, width 80, type 0).
                    case "Last Traded Time":
                        odIn.m_objColumnAttr[i].m_nWidth = 140;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Center;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 125;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Last Traded Time");
                        odIn.m_objColumnPos.MARKETWATCH_LAST_TRADED_TIME_POS = i + 1;
                        break;

                    // PQU is left-aligned with width 80, type flag 1 and id 126. Its 1-based
                    // position is stored in MARKETWATCH_PRICE_QUOTATION_UNIT_POS.
                    case "PQU":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 126;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("PQU");
                        odIn.m_objColumnPos.MARKETWATCH_PRICE_QUOTATION_UNIT_POS = i + 1;
                        break;

                    // 52WkHigh is right-aligned with width 80, type flag 1 and id 136, and its
                    // position goes to MARKETWATCH_52_WEEK_HIGH_POS. 52WkHigh Date (id 175) is a
                    // different case with its own position field.
                    case "52WkHigh":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 136;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("52WkHigh");
                        odIn.m_objColumnPos.MARKETWATCH_52_WEEK_HIGH_POS = i + 1;
                        break;

                    // 52WkLow has the same layout as 52WkHigh and takes id 137. Its position goes
                    // to MARKETWATCH_52_WEEK_LOW_POS.
                    case "52WkLow":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 137;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("52WkLow");
                        odIn.m_objColumnPos.MARKETWATCH_52_WEEK_LOW_POS = i + 1;
                        break;

                    // Prev.OI is right-aligned with width 80, type flag 1 and id 138. Its position
                    // goes to MARKETWATCH_PREVIOUS_OPEN_INTEREST_POS.
                    case "Prev.OI":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 138;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev.OI");
                        odIn.m_objColumnPos.MARKETWATCH_PREVIOUS_OPEN_INTEREST_POS = i + 1;
                        break;

                    // NetChgOI is right-aligned with width 80, type flag 1 and id 139. Its
                    // position goes to MARKETWATCH_NET_CHANGE_OPEN_INTEREST_POS.
                    case "NetChgOI":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 139;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("NetChgOI");
                        odIn.m_objColumnPos.MARKETWATCH_NET_CHANGE_OPEN_INTEREST_POS = i + 1;
                        break;

                    // %ChgOI is right-aligned with width 80, type flag 1 and id 140, and its
                    // position goes to MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS. Id 141
                    // follows in the next case, and 142 starts the range that skips display names.
                    case "%ChgOI":
                        odIn.m_objColumnAttr[i].m_nWidth = 80;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 140;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("%ChgOI");
                        odIn.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS = i + 1;
                        break;

                    // Date-Time is centered with width 130, type flag 1 and id 141, and its
                    // position goes to MARKETWATCH_DATE_TIME_POS. Because 141 is just below the
                    // 142 to 146 range, this column still gets its display name from the item Text
                    // after the switch.
                    case "Date-Time":
                        odIn.m_objColumnAttr[i].m_nWidth = 130;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Center;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 141;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Date-Time");
                        odIn.m_objColumnPos.MARKETWATCH_DATE_TIME_POS = i + 1;
                        break;

                    // Inst. Name is left-aligned with width 100, type flag 1 and id 127, and its
                    // position goes to MARKETWATCH_INSTRUMENT_NAME_POS. It differs from Inst. (id
                    // 101) only by its suffix, and both can be checked at once.
                    case "Inst. Name":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 127;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Inst. Name");
                        odIn.m_objColumnPos.MARKETWATCH_INSTRUMENT_NAME_POS = i + 1;
                        break;

                    // Col1 is right-aligned with width 60, type flag 0 and id 130, and its
                    // position goes to MARKETWATCH_USER_COLUMN1_POS. Unlike the fixed fields, the
                    // user columns Col1 to Col10 may also carry a formula Token taken from
                    // m_objFormulaHash.
                    case "Col1":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 130;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Col1");
                        odIn.m_objColumnPos.MARKETWATCH_USER_COLUMN1_POS = i + 1;
                        // The lookup key is the literal "Col1", not the column id, so formulas are
                        // keyed by name while widths are keyed by id. When the key is absent,
                        // m_objToken keeps whatever construction set.
                        if (m_objFormulaHash.Contains("Col1"))
                        {
                            // The stored value must be a Token; any other type throws
                            // InvalidCastException here. A null value passes the cast but fails
                            // when RuleSyntax is read on the next line.
                            Token tempToken = (Token)m_objFormulaHash["Col1"];
                            // A new Token is built from the stored one's RuleSyntax, so this slot
                            // holds a different Token instance from the one kept in
                            // m_objFormulaHash.
                            odIn.m_objColumnAttr[i].m_objToken = new Token(tempToken.RuleSyntax);
                        }
                        break;

                    // Col2 has the same width, alignment, type flag and formula handling as Col1,
                    // but takes id 131 and the hash key "Col2". Its position goes to
                    // MARKETWATCH_USER_COLUMN2_POS.
                    case "Col2":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 131;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Col2");
                        odIn.m_objColumnPos.MARKETWATCH_USER_COLUMN2_POS = i + 1;
                        if (m_objFormulaHash.Contains("Col2"))
                        {
                            Token tempToken = (Token)m_objFormulaHash["Col2"];
                            odIn.m_objColumnAttr[i].m_objToken = new Token(tempToken.RuleSyntax);
                        }
                        break;

                    // Col3 works like Col1 with id 132, the hash key "Col3" and position field
                    // MARKETWATCH_USER_COLUMN3_POS. If "Col3" is absent from m_objFormulaHash,
                    // only the layout values are set.
                    case "Col3":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 132;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Col3");
                        odIn.m_objColumnPos.MARKETWATCH_USER_COLUMN3_POS = i + 1;
                        if (m_objFormulaHash.Contains("Col3"))
                        {
                            Token tempToken = (Token)m_objFormulaHash["Col3"];
                            odIn.m_objColumnAttr[i].m_objToken = new Token(tempToken.RuleSyntax);
                        }
                        break;

                    // Col4 works like Col1 with id 133 and the hash key "Col4". Its 1-based
                    // position goes to MARKETWATCH_USER_COLUMN4_POS.
                    case "Col4":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 133;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Col4");
                        odIn.m_objColumnPos.MARKETWATCH_USER_COLUMN4_POS = i + 1;
                        if (m_objFormulaHash.Contains("Col4"))
                        {
                            Token tempToken = (Token)m_objFormulaHash["Col4"];
                            odIn.m_objColumnAttr[i].m_objToken = new Token(tempToken.RuleSyntax);
                        }
                        break;

                    // Col5 works like Col1 with id 134 and the hash key "Col5". Its position goes
                    // to MARKETWATCH_USER_COLUMN5_POS, and id 135 belongs to LTY.
                    case "Col5":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 134;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Col5");
                        odIn.m_objColumnPos.MARKETWATCH_USER_COLUMN5_POS = i + 1;
                        if (m_objFormulaHash.Contains("Col5"))
                        {
                            Token tempToken = (Token)m_objFormulaHash["Col5"];
                            odIn.m_objColumnAttr[i].m_objToken = new Token(tempToken.RuleSyntax);
                        }
                        break;

                    // Col6 works like Col1, but its id jumps to 296 instead of continuing after
                    // 134. It uses the hash key "Col6" and position field
                    // MARKETWATCH_USER_COLUMN6_POS.
                    case "Col6":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 296;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Col6");
                        odIn.m_objColumnPos.MARKETWATCH_USER_COLUMN6_POS = i + 1;
                        if (m_objFormulaHash.Contains("Col6"))
                        {
                            Token tempToken = (Token)m_objFormulaHash["Col6"];
                            odIn.m_objColumnAttr[i].m_objToken = new Token(tempToken.RuleSyntax);
                        }
                        break;

                    // Col7 works like Col1 with id 297 and the hash key "Col7". Its position goes
                    // to MARKETWATCH_USER_COLUMN7_POS.
                    case "Col7":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 297;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Col7");
                        odIn.m_objColumnPos.MARKETWATCH_USER_COLUMN7_POS = i + 1;
                        if (m_objFormulaHash.Contains("Col7"))
                        {
                            Token tempToken = (Token)m_objFormulaHash["Col7"];
                            odIn.m_objColumnAttr[i].m_objToken = new Token(tempToken.RuleSyntax);
                        }
                        break;

                    // Col8 works like Col1 with id 298 and the hash key "Col8". Its position goes
                    // to MARKETWATCH_USER_COLUMN8_POS.
                    case "Col8":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 298;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Col8");
                        odIn.m_objColumnPos.MARKETWATCH_USER_COLUMN8_POS = i + 1;
                        if (m_objFormulaHash.Contains("Col8"))
                        {
                            Token tempToken = (Token)m_objFormulaHash["Col8"];
                            odIn.m_objColumnAttr[i].m_objToken = new Token(tempToken.RuleSyntax);
                        }
                        break;

                    // Col9 works like Col1 with id 299 and the hash key "Col9". Its position goes
                    // to MARKETWATCH_USER_COLUMN9_POS.
                    case "Col9":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 299;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Col9");
                        odIn.m_objColumnPos.MARKETWATCH_USER_COLUMN9_POS = i + 1;
                        if (m_objFormulaHash.Contains("Col9"))
                        {
                            Token tempToken = (Token)m_objFormulaHash["Col9"];
                            odIn.m_objColumnAttr[i].m_objToken = new Token(tempToken.RuleSyntax);
                        }
                        break;

                    // Col10 works like Col1 with id 300 and the hash key "Col10". Its position
                    // goes to MARKETWATCH_USER_COLUMN10_POS, and id 301 is taken later by RSI 14.
                    case "Col10":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 300;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Col10");
                        odIn.m_objColumnPos.MARKETWATCH_USER_COLUMN10_POS = i + 1;
                        if (m_objFormulaHash.Contains("Col10"))
                        {
                            Token tempToken = (Token)m_objFormulaHash["Col10"];
                            odIn.m_objColumnAttr[i].m_objToken = new Token(tempToken.RuleSyntax);
                        }
                        break;
                        
                    // SeparatorCol1 is centered with width 3, type flag 1 and id 142. Ids 142 to
                    // 146 are exactly the range the check after the switch excludes, so separators
                    // get only m_btName and never an m_btDisplayName from the item Text. A saved
                    // width can still replace the 3.
                    case "SeparatorCol1":
                        odIn.m_objColumnAttr[i].m_nWidth = 3;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Center;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 142;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SeparatorCol1");
                        odIn.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN1_POS = i + 1;
                        break;

                    // SeparatorCol2 has the same narrow centered layout as SeparatorCol1 and takes
                    // id 143, inside the excluded range. Its position goes to
                    // MARKETWATCH_SEPARATOR_COLUMN2_POS.
                    case "SeparatorCol2":
                        odIn.m_objColumnAttr[i].m_nWidth = 3;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Center;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 143;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SeparatorCol2");
                        odIn.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN2_POS = i + 1;
                        break;

                    // SeparatorCol3 takes id 144, inside the display-name exclusion. Its position
                    // goes to MARKETWATCH_SEPARATOR_COLUMN3_POS.
                    case "SeparatorCol3":
                        odIn.m_objColumnAttr[i].m_nWidth = 3;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Center;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 144;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SeparatorCol3");
                        odIn.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN3_POS = i + 1;
                        break;

                    // SeparatorCol4 takes id 145, inside the display-name exclusion. Its position
                    // goes to MARKETWATCH_SEPARATOR_COLUMN4_POS.
                    case "SeparatorCol4":
                        odIn.m_objColumnAttr[i].m_nWidth = 3;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Center;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 145;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SeparatorCol4");
                        odIn.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN4_POS = i + 1;
                        break;

                    // SeparatorCol5 takes id 146, the upper end of the excluded range; id 147 in
                    // the next case gets a display name again. Its position goes to
                    // MARKETWATCH_SEPARATOR_COLUMN5_POS.
                    case "SeparatorCol5":
                        odIn.m_objColumnAttr[i].m_nWidth = 3;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Center;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 146;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SeparatorCol5");
                        odIn.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN5_POS = i + 1;
                        break;

                    // Coupon Rate is right-aligned with width 60, type flag 0 and id 147, the
                    // first id above the separator range. Its position goes to
                    // MARKETWATCH_COUPON_RATE_POS.
                    case "Coupon Rate":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 147;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Coupon Rate");
                        odIn.m_objColumnPos.MARKETWATCH_COUPON_RATE_POS = i + 1;
                        break;

                    // Maturity Date is centered with width 60, type flag 1 and id 148. Its 1-based
                    // position is stored in MARKETWATCH_MATURITY_DATE_POS.
                    case "Maturity Date":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Center;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 148;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Maturity Date");
                        odIn.m_objColumnPos.MARKETWATCH_MATURITY_DATE_POS = i + 1;
                        break;

                    // Source is left-aligned with width 60, type flag 1 and id 149. Its position
                    // goes to MARKETWATCH_SOURCE_POS.
                    case "Source":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 149;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Source");
                        odIn.m_objColumnPos.MARKETWATCH_SOURCE_POS = i + 1;
                        break;

                    // SSymbol is left-aligned with width 60, type flag 1 and id 150, and its
                    // position goes to MARKETWATCH_SHORT_SYMBOL_POS. It is distinct from Symbol
                    // (id 103), and the two can coexist.
                    case "SSymbol":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 150;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SSymbol");
                        odIn.m_objColumnPos.MARKETWATCH_SHORT_SYMBOL_POS = i + 1;
                        break;

                    // SSource is left-aligned with width 60, type flag 1 and id 151, and its
                    // position goes to MARKETWATCH_SHORT_SOURCE_POS. It is distinct from Source
                    // (id 149).
                    case "SSource":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 151;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SSource");
                        odIn.m_objColumnPos.MARKETWATCH_SHORT_SOURCE_POS = i + 1;
                        break;

                    // Yield Ask is right-aligned with width 60, type flag 0 and id 152. Its
                    // position goes to MARKETWATCH_YIELD_ASK_POS.
                    case "Yield Ask":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 152;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Yield Ask");
                        odIn.m_objColumnPos.MARKETWATCH_YIELD_ASK_POS = i + 1;
                        break;

                    // Yield Bid takes id 153, but its position member is
                    // MARKETWATCH_YIELD_BUY_POS, so the label and field use different words.
                    // Otherwise its layout matches Yield Ask.
                    case "Yield Bid":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 153;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Yield Bid");
                        odIn.m_objColumnPos.MARKETWATCH_YIELD_BUY_POS = i + 1;
                        break;

                    // ATP is right-aligned with width 60, type flag 0 and id 154. Its position
                    // goes to MARKETWATCH_ATP_POS.
                    case "ATP":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 154;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("ATP");
                        odIn.m_objColumnPos.MARKETWATCH_ATP_POS = i + 1;
                        break;

                    // Value(Mln) is right-aligned with width 60, type flag 0 and id 155, and its
                    // position goes to MARKETWATCH_VALUE_POS. The parentheses in the header are
                    // ASCII and survive GetBytes unchanged.
                    case "Value(Mln)":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 155;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Value(Mln)");
                        odIn.m_objColumnPos.MARKETWATCH_VALUE_POS = i + 1;
                        break;

                    // LTQ is right-aligned with width 60, type flag 0 and id 156. Its position
                    // goes to MARKETWATCH_LTQ_POS.
                    case "LTQ":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 156;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("LTQ");
                        odIn.m_objColumnPos.MARKETWATCH_LTQ_POS = i + 1;
                        break;

                    // Prev Open is right-aligned with width 60, type flag 0 and id 157, and its
                    // position goes to MARKETWATCH_PREV_OPEN_POS. It is separate from Open (id
                    // 116).
                    case "Prev Open":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 157;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev Open");
                        odIn.m_objColumnPos.MARKETWATCH_PREV_OPEN_POS = i + 1;
                        break;

                    // Prev High has the same layout as Prev Open and takes id 158. Its position
                    // goes to MARKETWATCH_PREV_HIGH_POS.
                    case "Prev High":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 158;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev High");
                        odIn.m_objColumnPos.MARKETWATCH_PREV_HIGH_POS = i + 1;
                        break;

                    // Prev Low has the same layout as Prev Open and takes id 159. Its position
                    // goes to MARKETWATCH_PREV_LOW_POS.
                    case "Prev Low":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 159;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev Low");
                        odIn.m_objColumnPos.MARKETWATCH_PREV_LOW_POS = i + 1;
                        break;

                    // Prev Vol is right-aligned with width 60 and id 160. Its position member is
                    // MARKETWATCH_PREV_VOLUME_POS.
                    case "Prev Vol":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 160;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev Vol");
                        odIn.m_objColumnPos.MARKETWATCH_PREV_VOLUME_POS = i + 1;
                        break;

                    // Face Val(Rs.) is right-aligned with width 60, type flag 0 and id 161. Its
                    // position goes to MARKETWATCH_FACE_VALUE_POS.
                    case "Face Val(Rs.)":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 161;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Face Val(Rs.)");
                        odIn.m_objColumnPos.MARKETWATCH_FACE_VALUE_POS = i + 1;
                        break;

                    // Issue Date is right-aligned with width 100, type flag 0 and id 162, while
                    // the two IP Date cases that follow are left-aligned. Its position goes to
                    // MARKETWATCH_ISSUE_DATE_POS.
                    case "Issue Date":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 162;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Issue Date");
                        odIn.m_objColumnPos.MARKETWATCH_ISSUE_DATE_POS = i + 1;
                        break;

                    // Last IP Date is left-aligned with width 100, type flag 0 and id 163. Its
                    // position goes to MARKETWATCH_LAST_IP_DATE_POS.
                    case "Last IP Date":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 163;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Last IP Date");
                        odIn.m_objColumnPos.MARKETWATCH_LAST_IP_DATE_POS = i + 1;
                        break;

                    // Next IP Date has the same layout as Last IP Date and takes id 164. Its
                    // position goes to MARKETWATCH_NEXT_IP_DATE_POS.
                    case "Next IP Date":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 164;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Next IP Date");
                        odIn.m_objColumnPos.MARKETWATCH_NEXT_IP_DATE_POS = i + 1;
                        break;

                    // ISIN is left-aligned with width 100, type flag 1 and id 165. Its position
                    // goes to MARKETWATCH_ISIN_POS.
                    case "ISIN":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 165;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("ISIN");
                        odIn.m_objColumnPos.MARKETWATCH_ISIN_POS = i + 1;
                        break;

                    // Ratings is left-aligned with width 100, type flag 1 and id 166. Its position
                    // member is MARKETWATCH_CREDIT_RATINGS_POS.
                    case "Ratings":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 166;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Ratings");
                        odIn.m_objColumnPos.MARKETWATCH_CREDIT_RATINGS_POS = i + 1;
                        break;

                    // FREQ. is left-aligned with width 100, type flag 1 and id 167. Its position
                    // goes to MARKETWATCH_COUPON_FREQUENCY_POS.
                    case "FREQ.":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 167;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("FREQ.");
                        odIn.m_objColumnPos.MARKETWATCH_COUPON_FREQUENCY_POS = i + 1;
                        break;

                    // Weighted Close is right-aligned with width 100, type flag 0 and id 168. Its
                    // position goes to MARKETWATCH_WEIGHTED_CLOSE_PRICE_POS.
                    case "Weighted Close":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 168;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Weighted Close");
                        odIn.m_objColumnPos.MARKETWATCH_WEIGHTED_CLOSE_PRICE_POS = i + 1;
                        break;

                    // Typical Price has the same layout as Weighted Close and takes id 169. Its
                    // position goes to MARKETWATCH_TYPICAL_PRICE_POS.
                    case "Typical Price":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 169;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Typical Price");
                        odIn.m_objColumnPos.MARKETWATCH_TYPICAL_PRICE_POS = i + 1;
                        break;

                    // Median Price has the same layout as Weighted Close and takes id 170. Its
                    // position goes to MARKETWATCH_MEDIAN_PRICE_POS.
                    case "Median Price":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 170;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Median Price");
                        odIn.m_objColumnPos.MARKETWATCH_MEDIAN_PRICE_POS = i + 1;
                        break;

                    // EPS TTM is right-aligned with width 60, type flag 0 and id 171, and its
                    // position goes to MARKETWATCH_EPSTTM_POS. The quarterly EPS cases further
                    // down are separate, with ids 251 to 254.
                    case "EPS TTM":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 171;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("EPS TTM");
                        odIn.m_objColumnPos.MARKETWATCH_EPSTTM_POS = i + 1;
                        break;

                    // NetSales TTM(Crs) is right-aligned with width 100, type flag 0 and id 172.
                    // Its position goes to MARKETWATCH_NET_SALES_TTM_POS.
                    case "NetSales TTM(Crs)":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 172;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("NetSales TTM(Crs)");
                        odIn.m_objColumnPos.MARKETWATCH_NET_SALES_TTM_POS = i + 1;
                        break;

                    // No of Shares is right-aligned with width 100 and id 173. Its position member
                    // is MARKETWATCH_NO_OF_SHARE_POS, singular.
                    case "No of Shares":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 173;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("No of Shares");
                        odIn.m_objColumnPos.MARKETWATCH_NO_OF_SHARE_POS = i + 1;
                        break;

                    // Book Val is right-aligned with width 100, type flag 0 and id 174. Its
                    // position goes to MARKETWATCH_BOOK_VALUE_POS.
                    case "Book Val":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 174;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Book Val");
                        odIn.m_objColumnPos.MARKETWATCH_BOOK_VALUE_POS = i + 1;
                        break;

                    // 52WkHigh Date is left-aligned with width 120, type flag 0 and id 175. Its
                    // position goes to MARKETWATCH_WEEK52_HIGH_MSGTIMESTAMP_POS, which is separate
                    // from the 52WkHigh column (id 136).
                    case "52WkHigh Date":
                        odIn.m_objColumnAttr[i].m_nWidth = 120;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 175;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("52WkHigh Date");
                        odIn.m_objColumnPos.MARKETWATCH_WEEK52_HIGH_MSGTIMESTAMP_POS = i + 1;
                        break;

                    // 52WkLow Date has the same layout as 52WkHigh Date and takes id 176. Its
                    // position goes to MARKETWATCH_WEEK52_LOW_MSGTIMESTAMP_POS.
                    case "52WkLow Date":
                        odIn.m_objColumnAttr[i].m_nWidth = 120;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 176;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("52WkLow Date");
                        odIn.m_objColumnPos.MARKETWATCH_WEEK52_LOW_MSGTIMESTAMP_POS = i + 1;
                        break;

                    // P/E Ratio is right-aligned with width 60, type flag 0 and id 177. The slash
                    // is ASCII, and the position goes to MARKETWATCH_PE_RATIO_POS.
                    case "P/E Ratio":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 177;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("P/E Ratio");
                        odIn.m_objColumnPos.MARKETWATCH_PE_RATIO_POS = i + 1;
                        break;

                    // P/S Ratio takes id 178 and a default width of 100, wider than the 60 used by
                    // P/E Ratio and P/B Ratio. Its position goes to MARKETWATCH_PS_RATIO_POS.
                    case "P/S Ratio":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 178;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("P/S Ratio");
                        odIn.m_objColumnPos.MARKETWATCH_PS_RATIO_POS = i + 1;
                        break;

                    // P/B Ratio is right-aligned with width 60 and id 179. Its position member is
                    // MARKETWATCH_PRICE_BOOK_POS.
                    case "P/B Ratio":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 179;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("P/B Ratio");
                        odIn.m_objColumnPos.MARKETWATCH_PRICE_BOOK_POS = i + 1;
                        break;

                    // M.Cap(Mln) is right-aligned with width 100, type flag 0 and id 180. Its
                    // position goes to MARKETWATCH_MARKET_CAP_POS.
                    case "M.Cap(Mln)":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 180;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("M.Cap(Mln)");
                        odIn.m_objColumnPos.MARKETWATCH_MARKET_CAP_POS = i + 1;
                        break;
                    // Tenor is left-aligned with width 100, type flag 1 and id 182, and its
                    // position goes to MARKETWATCH_PERIOD_POS. Id 181 is taken by News Indicator
                    // further down.
                    case "Tenor":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 182;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Tenor");
                        odIn.m_objColumnPos.MARKETWATCH_PERIOD_POS = i + 1;
                        break;

                    // Mid Price is right-aligned with width 60, type flag 0 and id 184. Its
                    // position goes to MARKETWATCH_MID_PRICE_POS.
                    case "Mid Price":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 184;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Mid Price");
                        odIn.m_objColumnPos.MARKETWATCH_MID_PRICE_POS = i + 1;
                        break;

                    // Mid Yield takes id 183, lower than Mid Price although it comes after it. Ids
                    // are independent of case order. Its position goes to
                    // MARKETWATCH_MID_YIELD_POS.
                    case "Mid Yield":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 183;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Mid Yield");
                        odIn.m_objColumnPos.MARKETWATCH_MID_YIELD_POS = i + 1;
                        break;

                    // News Indicator is right-aligned with width 60, type flag 0 and id 181. Its
                    // position goes to MARKETWATCH_NEWS_INDICATOR_POS.
                    case "News Indicator":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 181;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("News Indicator");
                        odIn.m_objColumnPos.MARKETWATCH_NEWS_INDICATOR_POS = i + 1;
                        break;

                    // Settlement Price is right-aligned with width 100, type flag 0 and id 186.
                    // Its position goes to MARKETWATCH_SETTLEMENT_PRICE_POS.
                    case "Settlement Price":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 186;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Settlement Price");
                        odIn.m_objColumnPos.MARKETWATCH_SETTLEMENT_PRICE_POS = i + 1;
                        break;

                    // Prev Settlement Price has the same layout as Settlement Price but takes id
                    // 200. Its position goes to MARKETWATCH_PREV_SETTLEMENT_PRICE_POS.
                    case "Prev Settlement Price":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 200;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev Settlement Price");
                        odIn.m_objColumnPos.MARKETWATCH_PREV_SETTLEMENT_PRICE_POS = i + 1;
                        break;

                    // Settlement Date is centered with width 130, type flag 0 and id 185. Its
                    // position goes to MARKETWATCH_SETTLEMENT_DATE_POS.
                    case "Settlement Date":
                        odIn.m_objColumnAttr[i].m_nWidth = 130;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Center;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 185;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Settlement Date");
                        odIn.m_objColumnPos.MARKETWATCH_SETTLEMENT_DATE_POS = i + 1;
                        break;

                    // Product Month is left-aligned with width 100, type flag 0 and id 187. Its
                    // position member is MARKETWATCH_CONTRACT_MONTH_POS.
                    case "Product Month":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 187;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Product Month");
                        odIn.m_objColumnPos.MARKETWATCH_CONTRACT_MONTH_POS = i + 1;
                        break;

                    // Market Lot is right-aligned with width 100, type flag 0 and id 188. Its
                    // position goes to MARKETWATCH_MARKET_LOT_POS.
                    case "Market Lot":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 188;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Market Lot");
                        odIn.m_objColumnPos.MARKETWATCH_MARKET_LOT_POS = i + 1;
                        break;

                    // WAP is right-aligned with width 60, type flag 0 and id 189. Its position
                    // goes to MARKETWATCH_WAP_POS.
                    case "WAP":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 189;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("WAP");
                        odIn.m_objColumnPos.MARKETWATCH_WAP_POS = i + 1;
                        break;

                    // WAY has the same layout as WAP and takes id 190. Its position goes to
                    // MARKETWATCH_WAY_POS.
                    case "WAY":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 190;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("WAY");
                        odIn.m_objColumnPos.MARKETWATCH_WAY_POS = i + 1;
                        break;

                    // Spd Over GS is right-aligned with width 100, type flag 0 and id 191. Its
                    // position goes to MARKETWATCH_SPREAD_OVER_GSEC_POS.
                    case "Spd Over GS":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 191;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Spd Over GS");
                        odIn.m_objColumnPos.MARKETWATCH_SPREAD_OVER_GSEC_POS = i + 1;
                        break;
                    // GS Base Yield has the same layout as Spd Over GS and takes id 192. Its
                    // position goes to MARKETWATCH_GSEC_BASE_YIELD_POS.
                    case "GS Base Yield":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 192;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("GS Base Yield");
                        odIn.m_objColumnPos.MARKETWATCH_GSEC_BASE_YIELD_POS = i + 1;
                        break;

                    // Country is left-aligned with width 60, type flag 0 and id 193. Its position
                    // goes to MARKETWATCH_COUNTRY_POS.
                    case "Country":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 193;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Country");
                        odIn.m_objColumnPos.MARKETWATCH_COUNTRY_POS = i + 1;
                        break;

                    // Forecast is right-aligned with width 60, type flag 0 and id 194. Its
                    // position goes to MARKETWATCH_FORECAST_POS.
                    case "Forecast":
                        odIn.m_objColumnAttr[i].m_nWidth = 60;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 194;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Forecast");
                        odIn.m_objColumnPos.MARKETWATCH_FORECAST_POS = i + 1;
                        break;

                    // Event Time is centered with width 130, type flag 0 and id 195. Its position
                    // goes to MARKETWATCH_EVENT_TIME_POS.
                    case "Event Time":
                        odIn.m_objColumnAttr[i].m_nWidth = 130;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Center;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 195;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Event Time");
                        odIn.m_objColumnPos.MARKETWATCH_EVENT_TIME_POS = i + 1;
                        break;

                    // Effective Date has the same centered, width-130 layout as Event Time and
                    // takes id 196. Its position goes to MARKETWATCH_EFFECTIVE_DATE_POS.
                    case "Effective Date":
                        odIn.m_objColumnAttr[i].m_nWidth = 130;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Center;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 196;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Effective Date");
                        odIn.m_objColumnPos.MARKETWATCH_EFFECTIVE_DATE_POS = i + 1;
                        break;

                    // Company is left-aligned with width 130, type flag 0 and id 197. Its position
                    // member is MARKETWATCH_COMPANY_NAME_POS.
                    case "Company":
                        odIn.m_objColumnAttr[i].m_nWidth = 130;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 197;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Company");
                        odIn.m_objColumnPos.MARKETWATCH_COMPANY_NAME_POS = i + 1;
                        break;


                    // No of Trades is right-aligned with width 90, type flag 0 and id 198. Its
                    // position goes to MARKETWATCH_NO_OF_TRADES_POS.
                    case "No of Trades":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 198;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("No of Trades");
                        odIn.m_objColumnPos.MARKETWATCH_NO_OF_TRADES_POS = i + 1;
                        break;

                    // HeadLine is left-aligned with type flag 1 and id 199. Its default width of
                    // 300 is the widest in this switch, and a saved width under key 199 still
                    // replaces it. Its position goes to MARKETWATCH_HEADLINE_POS.
                    case "HeadLine":
                        odIn.m_objColumnAttr[i].m_nWidth = 300;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 199;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("HeadLine");
                        odIn.m_objColumnPos.MARKETWATCH_HEADLINE_POS = i + 1;
                        break;

                    // Prev ATP is right-aligned with width 100, type flag 0 and id 201. Its
                    // position goes to MARKETWATCH_PREVIOUS_ATP_POS, separate from ATP (id 154).
                    case "Prev ATP":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 201;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev ATP");
                        odIn.m_objColumnPos.MARKETWATCH_PREVIOUS_ATP_POS = i + 1;
                        break;

                    // Prev Value(Mln) has the same layout as Prev ATP and takes id 202. Its
                    // position goes to MARKETWATCH_PREVIOUS_VALUE_POS.
                    case "Prev Value(Mln)":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 202;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev Value(Mln)");
                        odIn.m_objColumnPos.MARKETWATCH_PREVIOUS_VALUE_POS = i + 1;
                        break;
                    // PrevToPrevOI is right-aligned with width 100 and id 203. Its position goes
                    // to MARKETWATCH_PREVIOUSTOPREVIOUSDAYOI_POS.
                    case "PrevToPrevOI":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 203;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("PrevToPrevOI");
                        odIn.m_objColumnPos.MARKETWATCH_PREVIOUSTOPREVIOUSDAYOI_POS = i + 1;
                        break;

                    // PrevNetChgOI takes id 204 with the same layout. Its position goes to
                    // MARKETWATCH_PREVIOUSNETCHANGEINOI_POS.
                    case "PrevNetChgOI":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 204;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("PrevNetChgOI");
                        odIn.m_objColumnPos.MARKETWATCH_PREVIOUSNETCHANGEINOI_POS = i + 1;
                        break;

                    // Prev%ChgOI takes id 205 with the same layout. Its position goes to
                    // MARKETWATCH_PREVIOUSPERCENTCHANGEINOI_POS.
                    case "Prev%ChgOI":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 205;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev%ChgOI");
                        odIn.m_objColumnPos.MARKETWATCH_PREVIOUSPERCENTCHANGEINOI_POS = i + 1;
                        break;

                    // PrevNetChg takes id 206 and is separate from NetChg (id 112). Its position
                    // goes to MARKETWATCH_PREVIOUSNETCHANGE_POS.
                    case "PrevNetChg":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 206;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("PrevNetChg");
                        odIn.m_objColumnPos.MARKETWATCH_PREVIOUSNETCHANGE_POS = i + 1;
                        break;

                    // Prev%Chg takes id 207 and is separate from %Chg (id 113). Its position goes
                    // to MARKETWATCH_PREVIOUSPERCENTCHANGE_POS.
                    case "Prev%Chg":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 207;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev%Chg");
                        odIn.m_objColumnPos.MARKETWATCH_PREVIOUSPERCENTCHANGE_POS = i + 1;
                        break;

                    // Sector is left-aligned with width 130, type flag 0 and id 208. Its position
                    // member is MARKETWATCH_SECTOR_NAME_POS.
                    case "Sector":
                        odIn.m_objColumnAttr[i].m_nWidth = 130;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 208;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Sector");
                        odIn.m_objColumnPos.MARKETWATCH_SECTOR_NAME_POS = i + 1;
                        break;

                    // Last30MinsVolume is right-aligned with width 100, type flag 0 and id 209,
                    // the first of six interval columns that take ids 209 to 214.
                    case "Last30MinsVolume":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 209;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Last30MinsVolume");
                        odIn.m_objColumnPos.MARKETWATCH_LAST30MINSVOLUME_POS = i + 1;
                        break;

                    // Last30MinsATP takes id 210. Its position member is
                    // MARKETWATCH_30MINSVALUEATP_POS, whose word order differs from the label.
                    case "Last30MinsATP":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 210;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Last30MinsATP");
                        odIn.m_objColumnPos.MARKETWATCH_30MINSVALUEATP_POS = i + 1;
                        break;

                    // Last30MinsOI takes id 211 with the same layout. Its position goes to
                    // MARKETWATCH_LAST30MINSOI_POS.
                    case "Last30MinsOI":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 211;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Last30MinsOI");
                        odIn.m_objColumnPos.MARKETWATCH_LAST30MINSOI_POS = i + 1;
                        break;

                    // Last1HrVolume takes id 212 with the same right-aligned, width-100 layout.
                    // Its position goes to MARKETWATCH_LAST1HRVOLUME_POS.
                    case "Last1HrVolume":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 212;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Last1HrVolume");
                        odIn.m_objColumnPos.MARKETWATCH_LAST1HRVOLUME_POS = i + 1;
                        break;

                    // Last1HrATP takes id 213. Its position member is MARKETWATCH_1HRVALUEATP_POS.
                    case "Last1HrATP":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 213;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Last1HrATP");
                        odIn.m_objColumnPos.MARKETWATCH_1HRVALUEATP_POS = i + 1;
                        break;

                    // Last1HrOI takes id 214, which closes the interval run. Its position goes to
                    // MARKETWATCH_LAST1HROI_POS.
                    case "Last1HrOI":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 214;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Last1HrOI");
                        odIn.m_objColumnPos.MARKETWATCH_LAST1HROI_POS = i + 1;
                        break;

                    // Prev Beta is right-aligned with width 70, type flag 0 and id 216. Id 215
                    // belongs to the next case, although that case comes after this one.
                    case "Prev Beta":                        
                        odIn.m_objColumnAttr[i].m_nWidth = 70;                        
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 216;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev Beta");
                        odIn.m_objColumnPos.MARKETWATCH_PREV_BETA_POS = i + 1;
                        break;

                    // Prev Deliverable Qty is right-aligned with width 70 and id 215. Its position
                    // member is MARKETWATCH_PREV_DELI_QTY_POS.
                    case "Prev Deliverable Qty":
                        odIn.m_objColumnAttr[i].m_nWidth = 70;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 215;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev Deliverable Qty");
                        odIn.m_objColumnPos.MARKETWATCH_PREV_DELI_QTY_POS = i + 1;
                        break;

                    // TBQ is right-aligned with width 70, type flag 0 and id 217. Its position
                    // goes to MARKETWATCH_TBQ_POS.
                    case "TBQ":
                        odIn.m_objColumnAttr[i].m_nWidth = 70;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 217;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("TBQ");
                        odIn.m_objColumnPos.MARKETWATCH_TBQ_POS = i + 1;
                        break;

                    // TAQ has the same layout as TBQ and takes id 218. Its position goes to
                    // MARKETWATCH_TAQ_POS.
                    case "TAQ":
                        odIn.m_objColumnAttr[i].m_nWidth = 70;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 218;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("TAQ");
                        odIn.m_objColumnPos.MARKETWATCH_TAQ_POS = i + 1;
                        break;

                    // Life Time High is right-aligned with width 70 and id 219. The space before
                    // the colon in the case label does not change the string being matched. Its
                    // position goes to MARKETWATCH_LIFE_TIME_HIGH_POS.
                    case "Life Time High" :
                        odIn.m_objColumnAttr[i].m_nWidth = 70;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 219;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Life Time High");
                        odIn.m_objColumnPos.MARKETWATCH_LIFE_TIME_HIGH_POS = i + 1;
                        break;

                    // Life Time Low has the same layout as Life Time High and takes id 220. Its
                    // position goes to MARKETWATCH_LIFE_TIME_LOW_POS.
                    case "Life Time Low":
                        odIn.m_objColumnAttr[i].m_nWidth = 70;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 220;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Life Time Low");
                        odIn.m_objColumnPos.MARKETWATCH_LIFE_TIME_LOW_POS = i + 1;
                        break;
                    // Life Time High Date is left-aligned with width 70, type flag 0 and id 221.
                    // Its position goes to MARKETWATCH_LIFE_TIME_HIGH_MSGTIMESTAMP_POS.
                    case "Life Time High Date":
                        odIn.m_objColumnAttr[i].m_nWidth = 70;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 221;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Life Time High Date");
                        odIn.m_objColumnPos.MARKETWATCH_LIFE_TIME_HIGH_MSGTIMESTAMP_POS = i + 1;
                        break;

                    // Life Time Low Date has the same layout as Life Time High Date and takes id
                    // 222. Its position goes to MARKETWATCH_LIFE_TIME_LOW_MSGTIMESTAMP_POS.
                    case "Life Time Low Date":
                        odIn.m_objColumnAttr[i].m_nWidth = 70;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 222;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Life Time Low Date");
                        odIn.m_objColumnPos.MARKETWATCH_LIFE_TIME_LOW_MSGTIMESTAMP_POS = i + 1;                        
                        break;

                    // BuyVolume is right-aligned with width 70, type flag 0 and id 223. Its
                    // position goes to MARKETWATCH_BUY_VOLUME_POS.
                    case "BuyVolume":
                        odIn.m_objColumnAttr[i].m_nWidth = 70;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 223;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("BuyVolume");
                        odIn.m_objColumnPos.MARKETWATCH_BUY_VOLUME_POS = i + 1;
                        break;

                    // SellVolume has the same layout as BuyVolume and takes id 224. Its position
                    // goes to MARKETWATCH_SELL_VOLUME_POS.
                    case "SellVolume":
                        odIn.m_objColumnAttr[i].m_nWidth = 70;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 224;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SellVolume");
                        odIn.m_objColumnPos.MARKETWATCH_SELL_VOLUME_POS = i + 1;
                        break;

                    // PrevToPrevClose is right-aligned with width 100, type flag 0 and id 225. Its
                    // position goes to MARKETWATCH_PREVIOUSTOPREVIOUSDAYCLOSE_POS.
                    case "PrevToPrevClose":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 225;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("PrevToPrevClose");
                        odIn.m_objColumnPos.MARKETWATCH_PREVIOUSTOPREVIOUSDAYCLOSE_POS = i + 1;
                        break;

                    // Hist LTP is right-aligned with width 100, type flag 0 and id 226. Its
                    // position goes to MARKETWATCH_HISTORICAL_LTP_POS, separate from LTP (id 111).
                    case "Hist LTP":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 226;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Hist LTP");
                        odIn.m_objColumnPos.MARKETWATCH_HISTORICAL_LTP_POS = i + 1;
                        break;

                    // Hist OI has the same layout as Hist LTP and takes id 226 + 1 = 227. Its
                    // position goes to MARKETWATCH_HISTORICAL_OI_POS.
                    case "Hist OI":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 227;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Hist OI");
                        odIn.m_objColumnPos.MARKETWATCH_HISTORICAL_OI_POS = i + 1;
                        break;
                    // Div Ex.Date is left-aligned with width 100, type flag 0 and id 228. From
                    // here on the cases set the name before the alignment and the id last. The
                    // order inside a case has no effect, because nothing in the case reads the
                    // slot back and the id is first read after the switch.
                    case "Div Ex.Date":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Div Ex.Date");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;                        
                        odIn.m_objColumnPos.MARKETWATCH_DIVIDEND_EXP_DATE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 228;
                        break;
                    // Div RecordDate has the same left-aligned, width-100 layout and takes id 229.
                    // Its position goes to MARKETWATCH_DIVIDEND_RECORD_DATE_POS.
                    case "Div RecordDate":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Div RecordDate");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;                        
                        odIn.m_objColumnPos.MARKETWATCH_DIVIDEND_RECORD_DATE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 229;
                        break;
                    // Div DeclaredDate takes id 230 with the same layout. Its position member is
                    // MARKETWATCH_DIVIDEND_DEC_DATE_POS.
                    case "Div DeclaredDate":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Div DeclaredDate");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;                        
                        odIn.m_objColumnPos.MARKETWATCH_DIVIDEND_DEC_DATE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 230;
                        break;
                    // Annual DPS is right-aligned rather than left-aligned, with width 100 and id
                    // 231. Its position goes to MARKETWATCH_DIVIDEND_ANNUAL_PER_SHARE_POS.
                    case "Annual DPS":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Annual DPS");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;                        
                        odIn.m_objColumnPos.MARKETWATCH_DIVIDEND_ANNUAL_PER_SHARE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 231;
                        break;
                    // Last DPS has the same layout as Annual DPS and takes id 232. Its position
                    // goes to MARKETWATCH_DIVIDEND_LAST_PER_SHARE_POS.
                    case "Last DPS":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Last DPS");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_DIVIDEND_LAST_PER_SHARE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 232;
                        break;
                    // Next CorpType is right-aligned with width 100, type flag 0 and id 233. Its
                    // position goes to MARKETWATCH_DIVIDEND_NEXT_CORP_TYPE_POS.
                    case "Next CorpType":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Next CorpType");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;                        
                        odIn.m_objColumnPos.MARKETWATCH_DIVIDEND_NEXT_CORP_TYPE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 233;
                        break;
                    // Next CorpDate is left-aligned with width 100 and id 234. Its position goes
                    // to MARKETWATCH_DIVIDEND_NEXT_CORP_DATE_POS.
                    case "Next CorpDate":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Next CorpDate");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Left;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_DIVIDEND_NEXT_CORP_DATE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 234;
                        break;
                    // N.Profit In Crs(Jan-Mar) is right-aligned with width 142 and id 235. The
                    // width equals the first separator id, but widths never enter the 142 to 146
                    // test, which checks only m_nColoumnId, so this column still gets a display
                    // name.
                    case "N.Profit In Crs(Jan-Mar)":
                        odIn.m_objColumnAttr[i].m_nWidth = 142;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("N.Profit In Crs(Jan-Mar)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_N_PROFIT_JAN_MAR_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 235;
                        break;
                    // N.Profit In Crs(Apr-Jun) has the same width-142 layout and takes id 236. Its
                    // position goes to MARKETWATCH_N_PROFIT_APR_JUN_POS.
                    case "N.Profit In Crs(Apr-Jun)":
                        odIn.m_objColumnAttr[i].m_nWidth = 142;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("N.Profit In Crs(Apr-Jun)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_N_PROFIT_APR_JUN_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 236;
                        break;
                    // N.Profit In Crs(Jul-Sep) takes id 237 with the same layout. Its position
                    // goes to MARKETWATCH_N_PROFIT_JUL_SEP_POS.
                    case "N.Profit In Crs(Jul-Sep)":
                        odIn.m_objColumnAttr[i].m_nWidth = 142;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("N.Profit In Crs(Jul-Sep)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_N_PROFIT_JUL_SEP_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 237;
                        break;
                    // N.Profit In Crs(Oct-Dec) takes id 238, which closes its group of four. Its
                    // position goes to MARKETWATCH_N_PROFIT_OCT_DEC_POS.
                    case "N.Profit In Crs(Oct-Dec)":
                        odIn.m_objColumnAttr[i].m_nWidth = 142;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("N.Profit In Crs(Oct-Dec)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_N_PROFIT_OCT_DEC_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 238;
                        break;
                    // GPM %(Jan-Mar) is right-aligned with width 100, type flag 0 and id 239, the
                    // first of four GPM cases with ids 239 to 242.
                    case "GPM %(Jan-Mar)":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("GPM %(Jan-Mar)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_GPM_PERCENT_JAN_MAR_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 239;
                        break;
                    // GPM %(Apr-Jun) takes id 240 with the same layout. Its position goes to
                    // MARKETWATCH_GPM_PERCENT_APR_JUN_POS.
                    case "GPM %(Apr-Jun)":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("GPM %(Apr-Jun)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_GPM_PERCENT_APR_JUN_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 240;
                        break;
                    // GPM %(Jul-Sep) takes id 241 with the same layout. Its position goes to
                    // MARKETWATCH_GPM_PERCENT_JUL_SEP_POS.
                    case "GPM %(Jul-Sep)":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("GPM %(Jul-Sep)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_GPM_PERCENT_JUL_SEP_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 241;
                        break;
                    // GPM %(Oct-Dec) takes id 242 with the same layout. Its position goes to
                    // MARKETWATCH_GPM_PERCENT_OCT_DEC_POS.
                    case "GPM %(Oct-Dec)":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("GPM %(Oct-Dec)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_GPM_PERCENT_OCT_DEC_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 242;
                        break;
                    // NPM %(Jan-Mar) is right-aligned with width 100 and id 243, the first of four
                    // NPM cases with ids 243 to 246.
                    case "NPM %(Jan-Mar)":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("NPM %(Jan-Mar)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_NPM_PERCENT_JAN_MAR_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 243;
                        break;
                    // NPM %(Apr-Jun) takes id 244 with the same layout. Its position goes to
                    // MARKETWATCH_NPM_PERCENT_APR_JUN_POS.
                    case "NPM %(Apr-Jun)":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("NPM %(Apr-Jun)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_NPM_PERCENT_APR_JUN_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 244;
                        break;
                    // NPM %(Jul-Sep) takes id 245 with the same layout. Its position goes to
                    // MARKETWATCH_NPM_PERCENT_JUL_SEP_POS.
                    case "NPM %(Jul-Sep)":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("NPM %(Jul-Sep)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_NPM_PERCENT_JUL_SEP_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 245;
                        break;
                    // NPM %(Oct-Dec) takes id 246 with the same layout. Its position goes to
                    // MARKETWATCH_NPM_PERCENT_OCT_DEC_POS.
                    case "NPM %(Oct-Dec)":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("NPM %(Oct-Dec)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_NPM_PERCENT_OCT_DEC_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 246;
                        break;
                    // N.Sales In Crs(Jan-Mar) is right-aligned with width 142 and id 247, the
                    // first of four sales cases with ids 247 to 250.
                    case "N.Sales In Crs(Jan-Mar)":
                        odIn.m_objColumnAttr[i].m_nWidth = 142;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("N.Sales In Crs(Jan-Mar)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_N_SALES_JAN_MAR_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 247;
                        break;
                    // N.Sales In Crs(Apr-Jun) takes id 248 with the same width-142 layout. Its
                    // position goes to MARKETWATCH_N_SALES_APR_JUN_POS.
                    case "N.Sales In Crs(Apr-Jun)":
                        odIn.m_objColumnAttr[i].m_nWidth = 142;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("N.Sales In Crs(Apr-Jun)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_N_SALES_APR_JUN_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 248;
                        break;
                    // N.Sales In Crs(Jul-Sep) takes id 249 with the same layout. Its position goes
                    // to MARKETWATCH_N_SALES_JUL_SEP_POS.
                    case "N.Sales In Crs(Jul-Sep)":
                        odIn.m_objColumnAttr[i].m_nWidth = 142;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("N.Sales In Crs(Jul-Sep)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_N_SALES_JUL_SEP_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 249;
                        break;
                    // N.Sales In Crs(Oct-Dec) takes id 250 with the same layout. Its position goes
                    // to MARKETWATCH_N_SALES_OCT_DEC_POS.
                    case "N.Sales In Crs(Oct-Dec)":
                        odIn.m_objColumnAttr[i].m_nWidth = 142;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("N.Sales In Crs(Oct-Dec)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_N_SALES_OCT_DEC_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 250;
                        break;
                    // EPS(Jan-Mar) is right-aligned with width 90 and id 251. It is distinct from
                    // EPS TTM (id 171), and its position goes to MARKETWATCH_EPS_JAN_MAR_POS.
                    case "EPS(Jan-Mar)":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("EPS(Jan-Mar)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_EPS_JAN_MAR_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 251;
                        break;
                    // EPS(Apr-Jun) takes id 252 with the same width-90 layout. Its position goes
                    // to MARKETWATCH_EPS_APR_JUN_POS.
                    case "EPS(Apr-Jun)":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("EPS(Apr-Jun)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_EPS_APR_JUN_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 252;
                        break;
                    // EPS(Jul-Sep) takes id 253 with the same layout. Its position goes to
                    // MARKETWATCH_EPS_JUL_SEP_POS.
                    case "EPS(Jul-Sep)":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("EPS(Jul-Sep)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_EPS_JUL_SEP_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 253;
                        break;
                    // EPS(Oct-Dec) takes id 254 with the same layout. Its position goes to
                    // MARKETWATCH_EPS_OCT_DEC_POS.
                    case "EPS(Oct-Dec)":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("EPS(Oct-Dec)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_EPS_OCT_DEC_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 254;
                        break;
                    // SHP %(Promoter) is right-aligned with width 120, type flag 0 and id 255. It
                    // starts twelve SHP cases with ids 255 to 266 and widths of 90, 100, 120 or
                    // 130.
                    case "SHP %(Promoter)":
                        odIn.m_objColumnAttr[i].m_nWidth = 120;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SHP %(Promoter)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_SHP_PERCENT_PROMOTER_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 255;
                        break;
                    // SHP %(Institutions) takes id 256 and width 130. Its position goes to
                    // MARKETWATCH_SHP_PERCENT_INSTITUTIONS_POS.
                    case "SHP %(Institutions)":
                        odIn.m_objColumnAttr[i].m_nWidth = 130;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SHP %(Institutions)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_SHP_PERCENT_INSTITUTIONS_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 256;
                        break;
                    // SHP %(MF) takes id 257 and width 100. Its position goes to
                    // MARKETWATCH_SHP_PERCENT_MF_POS.
                    case "SHP %(MF)":
                        odIn.m_objColumnAttr[i].m_nWidth = 100;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SHP %(MF)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_SHP_PERCENT_MF_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 257;
                        break;
                    // SHP %(Insurance) takes id 258 and width 130. Its position goes to
                    // MARKETWATCH_SHP_PERCENT_INSURANCE_POS.
                    case "SHP %(Insurance)":
                        odIn.m_objColumnAttr[i].m_nWidth = 130;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SHP %(Insurance)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_SHP_PERCENT_INSURANCE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 258;
                        break;
                    // SHP %(GOI) takes id 259 and width 90. Its position goes to
                    // MARKETWATCH_SHP_PERCENT_GOI_POS.
                    case "SHP %(GOI)":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SHP %(GOI)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_SHP_PERCENT_GOI_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 259;
                        break;
                    // SHP %(FII) takes id 260 and width 90. Its position goes to
                    // MARKETWATCH_SHP_PERCENT_FII_POS.
                    case "SHP %(FII)":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SHP %(FII)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_SHP_PERCENT_FII_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 260;
                        break;
                    // SHP %(Individual) takes id 261 and width 130. Its position goes to
                    // MARKETWATCH_SHP_PERCENT_INDIVIDUAL_POS.
                    case "SHP %(Individual)":
                        odIn.m_objColumnAttr[i].m_nWidth = 130;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SHP %(Individual)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_SHP_PERCENT_INDIVIDUAL_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 261;
                        break;
                    // SHP %(Corporates) takes id 262 and width 130. Its position goes to
                    // MARKETWATCH_SHP_PERCENT_CORPORATES_POS.
                    case "SHP %(Corporates)":
                        odIn.m_objColumnAttr[i].m_nWidth = 130;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SHP %(Corporates)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_SHP_PERCENT_CORPORATES_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 262;
                        break;
                    // SHP %(NRI/OCB) takes id 263 and width 130. The slash is ASCII and stays one
                    // byte, and the position member is MARKETWATCH_SHP_PERCENT_NRI_OCB_POS, with
                    // an underscore in place of the slash.
                    case "SHP %(NRI/OCB)":
                        odIn.m_objColumnAttr[i].m_nWidth = 130;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SHP %(NRI/OCB)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_SHP_PERCENT_NRI_OCB_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 263;
                        break;
                    // SHP %(FDI) takes id 264 and width 90. Its position goes to
                    // MARKETWATCH_SHP_PERCENT_FDI_POS.
                    case "SHP %(FDI)":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SHP %(FDI)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_SHP_PERCENT_FDI_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 264;
                        break;
                    // SHP %(Custodians) takes id 265 and width 130. Its position goes to
                    // MARKETWATCH_SHP_PERCENT_CUSTODIANS_POS.
                    case "SHP %(Custodians)":
                        odIn.m_objColumnAttr[i].m_nWidth = 130;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SHP %(Custodians)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_SHP_PERCENT_CUSTODIANS_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 265;
                        break;
                    // SHP %(Other) takes id 266 and width 130, which closes the SHP group. Its
                    // position goes to MARKETWATCH_SHP_PERCENT_OTHER_POS.
                    case "SHP %(Other)":
                        odIn.m_objColumnAttr[i].m_nWidth = 130;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("SHP %(Other)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_SHP_PERCENT_OTHER_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 266;
                        break;
                    // Div Pay Date is right-aligned with width 90 and id 267, while the other Div
                    // date cases above are left-aligned. Its position goes to
                    // MARKETWATCH_DIV_PAY_DATE_POS.
                    case "Div Pay Date":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Div Pay Date");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_DIV_PAY_DATE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 267;
                        break;
                    // WkOpen is right-aligned with width 90, type flag 0 and id 268. Its position
                    // member is MARKETWATCH_CALN_WK_OPEN_PRICE_POS.
                    case "WkOpen":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("WkOpen");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_CALN_WK_OPEN_PRICE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 268;
                        break;
                    // WkHigh takes id 269 with the same layout. Its position goes to
                    // MARKETWATCH_CALN_WK_HIGH_PRICE_POS.
                    case "WkHigh":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("WkHigh");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_CALN_WK_HIGH_PRICE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 269;
                        break;
                    // WkLow takes id 270 with the same layout. Its position goes to
                    // MARKETWATCH_CALN_WK_LOW_PRICE_POS.
                    case "WkLow":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("WkLow");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_CALN_WK_LOW_PRICE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 270;
                        break;
                    // Prev.WkClose takes id 271. Its position goes to
                    // MARKETWATCH_CALN_WK_CLOSE_PRICE_POS, a member name without the Prev wording
                    // of the label.
                    case "Prev.WkClose":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev.WkClose");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_CALN_WK_CLOSE_PRICE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 271;
                        break;
                    // Mth.Open is right-aligned with width 90 and id 272. Its position goes to
                    // MARKETWATCH_MONTH_OPEN_PRICE_POS.
                    case "Mth.Open":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Mth.Open");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_MONTH_OPEN_PRICE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 272;
                        break;
                    // Prev.Mth.Close takes id 275, although it sits before Mth.High (273) and
                    // Mth.Low (274). Its position goes to MARKETWATCH_MONTH_CLOSE_PRICE_POS.
                    case "Prev.Mth.Close":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev.Mth.Close");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_MONTH_CLOSE_PRICE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 275;
                        break;
                    // Mth.High takes id 273. Its position member is spelled
                    // MARKETWATCH_MONTH_HIGN_PRICE_POS and must be used exactly as written.
                    case "Mth.High":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Mth.High");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_MONTH_HIGN_PRICE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 273;
                        break;
                    // Mth.Low takes id 274 with the same layout. Its position goes to
                    // MARKETWATCH_MONTH_LOW_PRICE_POS.
                    case "Mth.Low":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Mth.Low");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_MONTH_LOW_PRICE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 274;
                        break;
                    // P/C Ratio is right-aligned with width 90, type flag 0 and id 276. Its
                    // position goes to MARKETWATCH_PC_RATIO_POS.
                    case "P/C Ratio":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("P/C Ratio");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_PC_RATIO_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 276;
                        break;
                    // P/C Ratio(Cum.) takes id 277 with the same layout. Its position goes to
                    // MARKETWATCH_PC_RATIO_CUM_POS, separate from P/C Ratio.
                    case "P/C Ratio(Cum.)":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("P/C Ratio(Cum.)");
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_PC_RATIO_CUM_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 277;
                        break;
                    // Dated Column1 sets its name first, then width 90, right alignment, type flag
                    // 0 and id 278. Its position goes to MARKETWATCH_DATED_COLUMN1_POS. Unlike
                    // Col1 to Col10, these cases read nothing from m_objFormulaHash.
                    case "Dated Column1":
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Dated Column1");
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_DATED_COLUMN1_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 278;
                        break;
                    // Dated Column2 takes id 279 with the same layout. Its position goes to
                    // MARKETWATCH_DATED_COLUMN2_POS.
                    case "Dated Column2":
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Dated Column2");
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_DATED_COLUMN2_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 279;
                        break;
                    // Dated Column3 takes id 280 with the same layout. Its position goes to
                    // MARKETWATCH_DATED_COLUMN3_POS.
                    case "Dated Column3":
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Dated Column3");
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_DATED_COLUMN3_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 280;
                        break;
                    // Dated Column4 takes id 281 with the same layout. Its position goes to
                    // MARKETWATCH_DATED_COLUMN4_POS.
                    case "Dated Column4":
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Dated Column4");
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_DATED_COLUMN4_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 281;
                        break;
                    // Dated Column5 takes id 282 with the same layout. Its position goes to
                    // MARKETWATCH_DATED_COLUMN5_POS.
                    case "Dated Column5":
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Dated Column5");
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_DATED_COLUMN5_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 282;
                        break;
                    // 20DMA is right-aligned with width 90 and id 283, the first of four cases
                    // with ids 283 to 286.
                    case "20DMA":
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("20DMA");
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_20DMA_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 283;
                        break;
                    // 50DMA takes id 284 with the same layout. Its position goes to
                    // MARKETWATCH_50DMA_POS.
                    case "50DMA":
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("50DMA");
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_50DMA_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 284;
                        break;
                    // 100DMA takes id 285 with the same layout. Its position goes to
                    // MARKETWATCH_100DMA_POS.
                    case "100DMA":
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("100DMA");
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_100DMA_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 285;
                        break;
                    // 200DMA takes id 286 with the same layout. Its position goes to
                    // MARKETWATCH_200DMA_POS.
                    case "200DMA":
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("200DMA");
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_200DMA_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 286;
                        break;
                    // Var% is right-aligned with width 90 and id 287, and its position member is
                    // MARKETWATCH_VARRATES_POS. The next id, 288, was used earlier by HighestCE
                    // OI.
                    case "Var%":
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Var%");
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_VARRATES_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 287;
                        break;
                    // RSI 14 takes id 301, the first id after Col10's 300. It is right-aligned
                    // with width 90, and its position goes to MARKETWATCH_RSI_14_POS.
                    case "RSI 14":
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("RSI 14");
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_RSI_14_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 301;
                        break;
                    // Prev.WkHigh takes id 302 with right alignment and width 90. Its position
                    // goes to MARKETWATCH_PREVWEEK_HIGH_PRICE_POS, separate from WkHigh (id 269).
                    case "Prev.WkHigh":
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev.WkHigh");
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_PREVWEEK_HIGH_PRICE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 302;
                        break;
                    // Prev.WkLow takes id 303 with the same layout. Its position goes to
                    // MARKETWATCH_PREVWEEK_LOW_PRICE_POS.
                    case "Prev.WkLow":
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev.WkLow");
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_PREVWEEK_LOW_PRICE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 303;
                        break;
                    // Prev.MthHigh takes id 304. Its position goes to
                    // MARKETWATCH_PREVMONTH_HIGH_PRICE_POS, separate from Mth.High (id 273).
                    case "Prev.MthHigh":
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev.MthHigh");
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_PREVMONTH_HIGH_PRICE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 304;
                        break;
                    // Prev.MthLow takes id 305 with the same layout. Its position goes to
                    // MARKETWATCH_PREVMONTH_LOW_PRICE_POS.
                    case "Prev.MthLow":
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("Prev.MthLow");
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnPos.MARKETWATCH_PREVMONTH_LOW_PRICE_POS = i + 1;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 305;
                        break;
                    // 5 Days Volume Average is right-aligned with width 90 and id 306, the highest
                    // id here. It is the last case, and no default branch follows, so any other
                    // Name leaves the slot as constructed.
                    case "5 Days Volume Average":
                        odIn.m_objColumnAttr[i].m_nWidth = 90;
                        odIn.m_objColumnAttr[i].m_Alignment = HorizontalAlignment.Right;
                        odIn.m_objColumnAttr[i].m_nType = 0;
                        odIn.m_objColumnAttr[i].m_nColoumnId = 306;
                        odIn.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("5 Days Volume Average");
                        odIn.m_objColumnPos.MARKETWATCH_5DAYS_VOLAVG_POS = i + 1;
                        break;                    
	            }

                
                // If this column is in the customised hash table override the column width        
                // Get the column width from the user defined settings.
                if (m_objColumnWidthHash.Contains(odIn.m_objColumnAttr[i].m_nColoumnId))
                {
                    // The override runs after the switch because the switch supplies both the
                    // default width and the id used as the key; moved earlier, it would look up a
                    // stale id. The stored value must be a boxed int, or the cast throws. Example:
                    // Bid defaults to 80; an entry 108 → 95 makes the width 95.
                    odIn.m_objColumnAttr[i].m_nWidth = (int)m_objColumnWidthHash[odIn.m_objColumnAttr[i].m_nColoumnId];
                }
                // Ids 142 to 146 are the separator columns, which get no display name. Example:
                // 141 passes (141 < 142), 142 and 146 fail both tests, and 147 passes (147 > 146).
                // For a Name that matched no case, this test runs on whatever id construction left
                // in the slot.
                if (odIn.m_objColumnAttr[i].m_nColoumnId < 142 || odIn.m_objColumnAttr[i].m_nColoumnId > 146)
                {
                    // The display bytes come from the item's visible Text, while m_btName holds
                    // the fixed label from the case. Encoding.ASCII turns any non-ASCII character
                    // in Text into '?'.
                    odIn.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(m_ListViewControlSelectFields.CheckedItems[i].Text);
                }
                // Compares this slot's id with the form's chosen sort column. Only a match writes
                // anything, so other slots keep their constructed m_nColumnSort. If two checked
                // items resolve to the same id, both are marked.
                if (odIn.m_objColumnAttr[i].m_nColoumnId == m_nSortOnColumn)
                {
                    // 1 marks this slot as the sort column. No other value is written here, so
                    // clearing an earlier mark is left to construction of the new CColumnInfo.
                    odIn.m_objColumnAttr[i].m_nColumnSort = 1;
                }
                
            }
            // The count is taken from CheckedItems again after the loop. Readers of the result
            // should use only slots 0 to count − 1; with 5 checked items, slots 0 to 4 are filled
            // and the count is 5.
            odIn.ColumnProperites.m_nNoOfSelectedColumns = m_ListViewControlSelectFields.CheckedItems.Count;

            // The caller receives the new object and owns it. The form's hashes and list are read
            // but not changed by this method.
            return odIn;
        }
    }
}
