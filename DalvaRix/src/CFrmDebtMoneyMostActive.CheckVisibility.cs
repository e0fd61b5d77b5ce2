/*
 * Picks one hard-coded column layout from the exchange and instrument-type combos, and for NDSOM
 * and CROMS also from the price/yield/all radios, the book combo and the repo combo. The tests run
 * as two if-chains, one after the other. The first chain covers the CCIL NDSOM, call money, TREPS,
 * REPO and CALL types. The second covers CROMS, NSE, FIMMDA and BSE corporate bonds, NSE WDM and
 * the FIMMDA dealt-level types. Each matching branch fills the shared m_objColumnInfo object and
 * passes it to UpdateColumnProfileInGridView only while m_bRefreshTimer is true. The CROMS and WDM
 * branches then relabel live grid headers, and SetZeroToBlank runs last inside the same try block.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using System.Resources;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyMostActive : frmUIBaseAsync
    {
        /// <summary>
        /// Rebuilds the grid column profile for the selected exchange, instrument type, book and
        /// price/yield view. Columns are written into m_objColumnAttr from slot 0 upward, in
        /// display order. Each column records its slot in m_objColumnPos, and the total goes into
        /// m_nNoOfSelectedColumns. Each branch restarts at slot 0, so a layout fully replaces the
        /// leading slots of the previous one. m_objColumnAttr must hold at least as many entries as
        /// the longest layout. NDSOM with ByAll checked on the SPREAD book fills 3 + 5 + 1 + 9 + 3
        /// = 21 slots.
        /// </summary>
        private void CheckVisibility()
        {
            // Everything from reading the combos down to SetZeroToBlank sits in this one try. A
            // single exception stops the pass at the statement that threw. No retry is made and no
            // fallback layout is built.
            try
            {

                // Both combos must have a selection. A null SelectedItem throws here, before any
                // column is touched, and the catch below logs it.
                String strExchange = m_TPComboBoxExchange.SelectedItem.ToString();
                // The branch tests below compare these two strings with literals such as "CCIL",
                // "NDSOM-OTCR" or "CORPORATE BONDS". Whatever the combo items return from ToString
                // has to spell those literals exactly, spaces included. For example, an exchange
                // string of "CCIL " with a trailing space matches none of the CCIL branches.
                String strInstType = m_TPComboBoxInstrumentType.SelectedItem.ToString();
                // The CCIL repo combo is only read when it holds items. The CROMS branch below
                // reads that combo through its Text property instead, which never throws.
                if (m_ComboCCILREPO.Items.Count > 0)
                {
                    // SelectedItem is dereferenced here as well. If the combo has items but no
                    // current selection, this line throws before nIndex is declared, and the pass
                    // ends in the catch without touching any column.
                    string strSelectedString = m_ComboCCILREPO.SelectedItem.ToString();
                }

                // Each branch resets nIndex to 0 before placing its first column, so no branch
                // counts from this initial value. From then on nIndex is both the next free slot
                // and the running count.
                int nIndex = 0;

                // NDSOM only counts on the CCIL exchange, but "NDSOM-OTCR" is accepted on any
                // exchange. All comparisons in this method are exact and case-sensitive. An
                // exchange or type string that matches no branch leaves the columns, positions and
                // count as they were, and only SetZeroToBlank runs.
                if (((strExchange == "CCIL") && (strInstType == "NDSOM"))
                    || (strInstType == "NDSOM-OTCR"))
                {
                    // Common head for both NDSOM variants: description, maturity date, then bid
                    // quantity. AskQty is not placed right after; it comes after the variable
                    // yield/price block. Its slot therefore depends on how many columns that block
                    // adds: 8 for yield or price, 3 when the block adds nothing.
                    nIndex = 0;
                    // Internal names and display labels are stored as ASCII bytes. Encoding.ASCII
                    // turns any character outside 0-127 into '?', so new labels must stay within
                    // plain ASCII.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("InstrumentDescription");
                    // The id is the EnumTerminal member cast to int. Several layouts reuse one id
                    // under different labels. For example, Col_CCIL_BestBuyPrice is headed
                    // BidPrice in NDSOM and BorrowRate in call money.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_InstrumentDescription;
                    // The display label is kept apart from the internal name.
                    // InstrumentDescription is shown as "Descr." here, as "Symbol" for NSE
                    // corporate bonds, as "Description" for FIMMDA corporate bonds and as "Issuer
                    // Name" for BSE corporate bonds.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Descr.");
                    // Text columns such as description, maturity, settlement date and tenor are
                    // left-aligned. Numeric columns are right-aligned.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // Every column records its slot in a named field of m_objColumnPos as it is
                    // placed. Fields that the chosen branch does not touch keep the index set by
                    // the last layout that did set them. For example, after a price-only NDSOM
                    // pass, TERMINAL_COLUMN_CCIL_BID_YIELD still holds the slot from an earlier
                    // yield layout. If a column is moved, added or dropped in any branch, the
                    // matching field has to be assigned in that same branch.
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = nIndex;
                    // The description is 270 wide only in the NDSOM layouts and in CD dealt level.
                    // Call money, TREPS, REPO, CALL and the NSE and FIMMDA corporate bond layouts
                    // use 230, WDM uses 300, CP dealt level uses 370 and the BSE issuer name uses
                    // 150.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 270;
                    // The increment follows every column write. That keeps nIndex pointing at the
                    // next free slot, here 1.
                    nIndex++;

                    // Maturity takes slot 1 in both NDSOM variants and in call money. TREPS, REPO
                    // and CALL have no maturity column, CROMS SPECIAL puts it at 1, and BSE places
                    // it at 5.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sMaturityDateValue");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_MaturityDateValue;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"MaturityDate");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE is also written by call money and
                    // BSE, and by the CROMS settlement-date column. After a CROMS pass this field
                    // holds the settlement-date slot, not a maturity slot.
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE = nIndex;
                    // Width 75 is shared with the CROMS SPECIAL maturity column. BSE widens its
                    // maturity date to 150.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 75;
                    nIndex++;
                  
                    // BidQty sits at slot 2, before any radio-dependent column, so
                    // TERMINAL_COLUMN_CCIL_BID_QTY is 2 after every NDSOM pass. TREPS writes the
                    // same field at 1, and call money writes it at 2 under the label BorrowQty.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestBuyQty");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestBuyQty;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"BidQty");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_BID_QTY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    // At this point nIndex is 3 on every NDSOM pass. The tests that follow decide
                    // whether slots 3 to 7 hold yields, prices or nothing.
                    nIndex++;


                    // Yield columns are chosen when ByYield is checked and ByPrice is not. They
                    // are also forced for plain NDSOM on the SPREAD book, whatever the radios say.
                    // That override covers only "NDSOM"; "NDSOM-OTCR" on SPREAD still follows the
                    // radios. If neither this test nor the price-only test below holds, for
                    // example when only ByAll is checked, nothing is added between BidQty and
                    // AskQty. The ByAll block further down then adds the bid/ask price and yield
                    // columns after AskQty.
                    if (((m_RadioButtonByYield.Checked == true) && (m_RadioButtonByPrice.Checked != true))
                        || ((strInstType == "NDSOM") && (m_TPComboBookIndicator.Text == "SPREAD")))
                    {
                        // Yield view: BidYield and AskYield come first, then Key, SymbolForChart
                        // and SeriesForChart. Because the three helper columns are placed here,
                        // they sit in the middle of the row, before AskQty. Their slots move
                        // whenever a column is added ahead of them.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestBuyYield");
                        // BidYield takes slot 3 and AskYield slot 4. On the SPREAD book with ByAll
                        // checked, the ByAll block further down writes BidYield again at 13 and
                        // AskYield at 14. Each column then appears twice, and the two yield
                        // position fields end up holding 13 and 14.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestBuyYield;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"BidYield");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // This block is forced for plain NDSOM on SPREAD. Choosing ByPrice there
                        // still puts BidYield and AskYield at 3 and 4, while the price-only step
                        // later adds LTP at 9. TERMINAL_COLUMN_CCIL_BID_PRICE is not written in
                        // that pass.
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_BID_YIELD = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestSellYield");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestSellYield;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"AskYield");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // The ask-yield field gets 4 here. TREPS writes the same field at 3
                        // because it has no maturity column ahead of its yields.
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_ASK_YIELD = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        // Key and the two chart columns appear in every layout in this method
                        // except BSE corporate bonds, which has none of them, and NSE WDM, which
                        // has no SeriesForChart. Each branch that uses them sets
                        // TERMINAL_COLUMN_KEY and the two chart positions itself.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                        // In this block Key takes slot 5, SymbolForChart 6 and SeriesForChart 7.
                        // After a yield-only pass TERMINAL_COLUMN_KEY is therefore 5.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_Key;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Key");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;
                        

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SymbolForChart;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SymbolForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // TERMINAL_COLUMN_SYMBOL_FOR_CHART becomes 6 here. It is 6 after the price
                        // block too, because both blocks have the same shape.
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        // SeriesForChart at slot 7 closes the yield block. The next free slot, 8,
                        // goes to AskQty.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SeriesForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SeriesForChart;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SeriesForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        // On this path nIndex leaves the block at 8.
                        nIndex++;

                    }
                    else if (((m_RadioButtonByPrice.Checked == true) && (m_RadioButtonByYield.Checked != true)))
                    {
                        // Price view mirrors the yield view: BidPrice and AskPrice, then the same
                        // three helper columns. The slots are identical to the yield layout (3 to
                        // 7), so only the price-versus-yield position fields differ between the
                        // two.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestBuyPrice");
                        // BidPrice and AskPrice take slots 3 and 4 only when ByPrice is checked,
                        // ByYield is not, and the yield test above failed. Plain NDSOM on the
                        // SPREAD book never reaches this block, because the yield test is true
                        // there.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestBuyPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"BidPrice");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // After this block TERMINAL_COLUMN_CCIL_BID_PRICE is 3, and the ask-price
                        // field set two columns later is 4.
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_BID_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestSellPrice");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestSellPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"AskPrice");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_ASK_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                        // Key lands at slot 5, the same slot as in the yield block, so a switch
                        // between price and yield leaves the Key position unchanged.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_Key;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Key");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SymbolForChart;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SymbolForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // SymbolForChart takes slot 6, matching the yield layout.
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SeriesForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SeriesForChart;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SeriesForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        // nIndex leaves the price block at 8, the same as after the yield block.
                        nIndex++;

                    }

                    // AskQty always follows the variable block. It lands at slot 8 after a yield
                    // or price block, or at slot 3 when the ByAll path skipped that block.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestSellQty");
                    // When neither five-column block ran, nIndex is still 3 here. Plain NDSOM with
                    // ByAll on a non-SPREAD book is one such case. NDSOM-OTCR with ByAll on SPREAD
                    // is another: there AskQty is 3, the ByAll block fills 4 to 12, and the spread
                    // columns fill 13 to 15, for a count of 16.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestSellQty;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"AskQty");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    // TERMINAL_COLUMN_CCIL_ASK_QTY therefore ends at 8 or 3 depending on the path.
                    // TREPS writes 4 here and call money writes 5.
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_ASK_QTY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    // nIndex now points at the first last-traded column.
                    nIndex++;

                    // This chain picks the last-traded columns. ByAll wins over ByPrice, and
                    // ByPrice wins over ByYield. ByAll appends LTP, LTY, bid/ask price, bid/ask
                    // yield and then Key, SymbolForChart and SeriesForChart. For NDSOM by all on a
                    // non-SPREAD book the order is Descr 0, Maturity 1, BidQty 2, AskQty 3, LTP 4,
                    // LTY 5, BidPrice 6, AskPrice 7, BidYield 8, AskYield 9, Key 10, Symbol 11,
                    // Series 12, then TTA 13, Open 14, High 15, Low 16, for a count of 17.
                    if (m_RadioButtonByAll.Checked == true)
                    {
                        // LTP is the first ByAll column. It sits at 4 on a non-SPREAD book and at
                        // 9 when the SPREAD book forced the yield block for plain NDSOM.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedPrice");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTP");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // The ByAll path writes both the last-traded price and last-traded yield
                        // position fields. The price-only or yield-only path writes just one of
                        // them, and the other keeps the value from an earlier pass.
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedYield");
                        // LTY follows LTP directly, at 5 on a non-SPREAD book and at 10 on the
                        // forced-yield SPREAD path.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedYield;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTY");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_YIELD = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        // The bid/ask price pair uses the same names and labels as the price-only
                        // block. In the non-SPREAD ByAll case it sits at 6 and 7 and moves the two
                        // price position fields there.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestBuyPrice");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestBuyPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"BidPrice");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_BID_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestSellPrice");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestSellPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"AskPrice");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_ASK_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        // The yield pair follows at 8 and 9 on a non-SPREAD book. On SPREAD for
                        // plain NDSOM these are the second copies, at 13 and 14.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestBuyYield");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestBuyYield;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"BidYield");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_BID_YIELD = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestSellYield");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestSellYield;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"AskYield");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_ASK_YIELD = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        // On SPREAD with ByAll for plain NDSOM this is a second Key column, at 15.
                        // TERMINAL_COLUMN_KEY keeps 15 and no longer refers to the first Key at 5.
                        // SymbolForChart at 16 and SeriesForChart at 17 behave the same way.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_Key;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Key");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;
                      

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SymbolForChart;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SymbolForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // Non-SPREAD ByAll puts SymbolForChart at 11. After the ByAll block the
                        // helper columns are no longer in the middle of the row, since nine data
                        // columns precede them.
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SeriesForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SeriesForChart;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SeriesForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        // On a non-SPREAD book nIndex is 13 after the ByAll block, which is where
                        // TTA lands.
                        nIndex++;
                    }
                    else if (m_RadioButtonByPrice.Checked == true)
                    {
                        // Price-only view adds a single last-traded price column. With a
                        // non-SPREAD book the layout ends at 14 columns: 9 up to AskQty, LTP at 9,
                        // then TTA, Open, High and Low.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedPrice");
                        // When ByPrice is the only radio checked, one of the two five-column
                        // blocks ran above. AskQty is then at 8 and LTP at 9.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTP");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // Only the last-traded price field is written on this path.
                        // TERMINAL_COLUMN_CCIL_LAST_TRADED_YIELD keeps whatever slot an earlier
                        // layout gave it.
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;
                    }
                    else if (m_RadioButtonByYield.Checked == true)
                    {
                        // Yield-only view adds a single last-traded yield column, mirroring the
                        // price case. The non-SPREAD yield layout also ends at 14 columns.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedYield");
                        // With ByYield as the only radio checked, LTY also lands at 9. On plain
                        // NDSOM SPREAD it lands at 9 after the forced yield block as well.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedYield;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTY");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // In the mirror image of the price path, only the yield field is written
                        // here and the last-traded price field is left as it was.
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_YIELD = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;
                    }

                    // The SPREAD test reads the book combo's Text for both NDSOM and NDSOM-OTCR.
                    // The three spread yield columns replace the TTA/Open/High/Low group rather
                    // than adding to it. A spread layout therefore never shows traded volume or
                    // the session prices, and a non-spread layout never shows the spread columns.
                    if (m_TPComboBookIndicator.Text == "SPREAD")
                    {
                        // On the SPREAD book for plain NDSOM the yield block above is forced. So
                        // by yield, plain NDSOM ends with LTY at 9 and the spread columns at 10,
                        // 11 and 12, for a count of 13.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nSpreadLTY");
                        // The spread columns start right after the last-traded columns. They begin
                        // at 10 after a price-only or yield-only pass, at 13 for NDSOM-OTCR with
                        // ByAll, and at 18 for plain NDSOM with ByAll.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_SpreadLTY;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Spread LTY");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        // TERMINAL_COLUMN_CCIL_SPREAD_LTY and the two spread yield fields are
                        // written only in this block. On non-SPREAD passes they keep old values.
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_SPREAD_LTY = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nSpreadBidYield");
                        // Spread Bid Yield takes the slot after Spread LTY, for example 11 in the
                        // 13-column yield layout.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_SpreadBidYield;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Spread Bid Yield");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_SPREAD_BID_YIELD = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nSpreadAskYield");
                        // Spread Ask Yield closes the SPREAD layout, for example at 12 in the
                        // 13-column yield layout or at 20 in the 21-column ByAll layout.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_SpreadASKYield;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Spread Ask Yield");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_SPREAD_ASK_YIELD = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        // After this increment nIndex equals the spread layout's column count, for
                        // example 13, 16 or 21 depending on the radios and the type.
                        nIndex++;
                    }
                    else
                    {
                        // Non-spread books get traded volume headed in crores, then the session
                        // open, high and low. The spread yield columns are not added in this case.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nTradedVolume");
                        // TTA lands at 10 after a price-only or yield-only pass and at 13 after
                        // ByAll. Open, High and Low then follow at 11 to 13 or 14 to 16.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_TradedVolume;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"TTA(Crs)");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_TRADED_VOLUME = nIndex;
                        // TERMINAL_COLUMN_CCIL_TRADED_VOLUME is written by every layout in this
                        // method that shows traded volume, so its value always matches the branch
                        // that ran last.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nOpenPrice");
                        // Open follows TTA directly. In a price-only pass it is at 11.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_OpenPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Open");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_OPEN_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nHighPrice");
                        // High follows Open, at 12 in a price-only or yield-only pass.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_HighPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"High");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_HIGH_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLowPrice");
                        // Low is the last NDSOM column on a non-SPREAD book. If no radio block ran
                        // at all, for example with no radio checked, this layout has no Key or
                        // chart columns: Descr 0, Maturity 1, BidQty 2, AskQty 3, TTA 4, Open 5,
                        // High 6, Low 7, a count of 8.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LowPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Low");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LOW_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        // nIndex after Low is 14 for a price-only or yield-only pass and 17 for
                        // ByAll.
                        nIndex++;
                    }
                    // The count must equal the number of slots filled in this pass, and nIndex
                    // holds exactly that. Entries of m_objColumnAttr past this count keep whatever
                    // an earlier, longer layout wrote. Anything that reads the array must stop at
                    // this count rather than at the array length. Worked example: NDSOM by price
                    // on a non-SPREAD book fills 3 + 5 + 1 + 1 + 4 = 14 slots.
                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;

                    // The profile is pushed to the grid only while m_bRefreshTimer is true. When
                    // it is false, m_objColumnAttr, m_objColumnPos and the count are still
                    // rewritten, but the grid keeps the columns it already has. The attribute data
                    // and the visible grid can then describe different layouts until a later call
                    // runs with the flag set.
                    if (m_bRefreshTimer == true) // Update once
                    {
                        // The whole m_objColumnInfo object is passed, carrying the slots, position
                        // fields and count written above. This branch makes at most one push per
                        // call.
                        UpdateColumnProfileInGridView(m_objColumnInfo);
                    }

                }
                else if ((strExchange == "CCIL")
                    && (strInstType == "NDS CALL MONEY"))
                {
                    // Call money reuses the CCIL bid/ask and last-traded column ids but relabels
                    // them for lending. Bid becomes Borrow, ask becomes Lend, LTP is headed "LTR"
                    // and WAP is headed "WAR". Only the display text changes; the ids and position
                    // fields are the same ones the NDSOM layouts use.
                    nIndex = 0;
                    // Slot 0 holds the description, as in every CCIL layout except CROMS, which
                    // starts with the instrument identifier.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("InstrumentDescription");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_InstrumentDescription;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Descr.");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = nIndex;
                    // The description is narrower here than in NDSOM (230 against 270) and the
                    // maturity date is wider (150 against 75).
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 230;
                    // nIndex is 1, ready for the maturity column.
                    nIndex++;
                    
                    // Maturity sits at slot 1, as in NDSOM, but with its own width.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sMaturityDateValue");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_MaturityDateValue;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"MaturityDate");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 150;
                    nIndex++;
                   
                    // Unlike NDSOM, call money shows both rates and both quantities
                    // unconditionally. The price/yield radios and the book combo are not consulted
                    // in this branch.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestBuyQty");
                    // BorrowQty at slot 2 reuses Col_CCIL_BestBuyQty and the BID_QTY position
                    // field. After a call-money pass that field holds the borrow-quantity slot.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestBuyQty;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"BorrowQty");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_BID_QTY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestBuyPrice");
                    // BorrowRate at slot 3 is the best-buy price column under another label. It
                    // writes TERMINAL_COLUMN_CCIL_BID_PRICE, not a yield field.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestBuyPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"BorrowRate");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_BID_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestSellPrice");
                    // LendRate at slot 4 is the best-sell price column and writes the ask-price
                    // position field.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestSellPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LendRate");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_ASK_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestSellQty");
                    // The quantities flank the two rates here: BorrowQty 2, rates 3 and 4, LendQty
                    // 5. NDSOM instead puts the radio-dependent block between its two quantities.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestSellQty;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LendQty");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_ASK_QTY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedPrice");
                    // LTR at slot 6 is the last-traded price column under a rate label.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTR");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedYield");
                    // LTY at slot 7 keeps its usual label, unlike the relabelled columns before
                    // it.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedYield;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTY");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_YIELD = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nTradedVolume");
                    // Traded volume at slot 8 is 100 wide only in call money. The other layouts
                    // use 80, except WDM, which uses 120.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_TradedVolume;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"TTA(Crs)");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_TRADED_VOLUME = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWAP");
                    // WAR at slot 9 uses Col_CCIL_WAP. TREPS shows the weighted average yield
                    // column Col_CCIL_WAY instead.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_WAP;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"WAR");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_WAP = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nOpenPrice");
                    // Open, High and Low follow at slots 10, 11 and 12.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_OpenPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Open");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_OPEN_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nHighPrice");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_HighPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"High");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_HIGH_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLowPrice");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LowPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Low");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LOW_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                    // Key takes slot 13, SymbolForChart 14 and SeriesForChart 15.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_Key;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Key");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SymbolForChart;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SeriesForChart;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    // After SeriesForChart at slot 15, nIndex is 16, and that is the value stored
                    // as the call-money count.
                    nIndex++;

                    // Call money always fills 14 slots: 11 data columns plus Key, SymbolForChart
                    // and SeriesForChart.
                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;

                    if (m_bRefreshTimer == true) // Update once
                    {
                        // This branch and every later one repeat the same guarded push. Each
                        // branch pushes its own profile, so no shared push point exists after the
                        // chains.
                        UpdateColumnProfileInGridView(m_objColumnInfo);
                    }
                }
                else if ((strExchange == "CCIL")
                    && (strInstType == "TREPS"))
                {
                    // TREPS has no maturity column. BidQty starts at slot 1, and the bid/ask side
                    // is shown as yields only.
                    nIndex = 0;
                    // TREPS starts with the description at slot 0, 230 wide like call money, REPO
                    // and CALL.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("InstrumentDescription");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_InstrumentDescription;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Descr.");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 230;
                    nIndex++;

                    // BidQty is placed at slot 1, directly after the description.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestBuyQty");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestBuyQty;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"BidQty");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_BID_QTY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    // BidYield at slot 2 writes TERMINAL_COLUMN_CCIL_BID_YIELD. No radio can swap
                    // it for a price column in this branch.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestBuyYield");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestBuyYield;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"BidYield");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_BID_YIELD = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    // AskYield takes slot 3.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestSellYield");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestSellYield;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"AskYield");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_ASK_YIELD = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    // AskQty at slot 4 closes the quote group. As in NDSOM, the quantities flank
                    // the two yields.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nBestSellQty");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_BestSellQty;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"AskQty");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_ASK_QTY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    // TREPS shows only the last-traded yield, not the last-traded price, followed
                    // by volume and the weighted average yield.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedYield");
                    // LTY takes slot 5. TERMINAL_COLUMN_CCIL_LAST_TRADED_PRICE is not written by
                    // TREPS and keeps an earlier value.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedYield;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTY");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_YIELD = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nTradedVolume");
                    // Traded volume at slot 6 is headed in crores, like the other CCIL layouts.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_TradedVolume;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"TTA(Crs)");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_TRADED_VOLUME = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWAY");
                    // WAY at slot 7 writes TERMINAL_COLUMN_CCIL_WAY. TREPS does not write the WAP
                    // field, so that field keeps whatever an earlier layout stored.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_WAY;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"WAY");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_WAY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nOpenPrice");
                    // Open, High and Low take slots 8, 9 and 10.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_OpenPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Open");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_OPEN_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nHighPrice");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_HighPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"High");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_HIGH_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLowPrice");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LowPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Low");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LOW_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                    // Key takes slot 11, SymbolForChart 12 and SeriesForChart 13.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_Key;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Key");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SymbolForChart;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SeriesForChart;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    // nIndex is 14 after SeriesForChart at 13, and that is the TREPS count stored
                    // next.
                    nIndex++;

                    // TREPS always fills 13 slots: 10 data columns plus the three helper columns.
                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;

                    if (m_bRefreshTimer == true) // Update once
                    {
                        // Same guarded push. Without it the grid keeps the previous layout's
                        // columns while m_objColumnInfo already describes TREPS.
                        UpdateColumnProfileInGridView(m_objColumnInfo);
                    }
                }
                else if ((strExchange == "CCIL")
                    && (strInstType == "REPO"))
                {
                    // REPO and CALL build the same 11-column layout. Both use description, LTY,
                    // yield net change, TTA, WAY, Open, High and Low, then the helper columns. A
                    // change meant for both has to be made in both branches.
                    nIndex = 0;
                    // REPO opens with the description at slot 0. It has no bid, ask or quantity
                    // columns.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("InstrumentDescription");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_InstrumentDescription;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Descr.");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 230;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedYield");
                    // LTY comes straight after the description, at slot 1.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedYield;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTY");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_YIELD = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    // Net change here uses the yield-based id and position field. The corporate
                    // bond branches use the plain net-change id instead, so the two fields are set
                    // by different branches.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nNetChangeYield");
                    // NetChg takes slot 2.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_NetChangeYield;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"NetChg");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NET_CHANGE_YIELD = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nTradedVolume");
                    // TTA at slot 3, then WAY at 4, Open at 5, High at 6 and Low at 7.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_TradedVolume;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"TTA(Crs)");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_TRADED_VOLUME = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWAY");
                    // REPO writes TERMINAL_COLUMN_CCIL_WAY at 4 and leaves the WAP field
                    // untouched.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_WAY;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"WAY");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_WAY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nOpenPrice");
                    // Open follows WAY at slot 5.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_OpenPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Open");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_OPEN_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nHighPrice");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_HighPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"High");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_HIGH_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLowPrice");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LowPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Low");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LOW_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                    // Key takes slot 8, SymbolForChart 9 and SeriesForChart 10.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_Key;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Key");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SymbolForChart;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SeriesForChart;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    // nIndex ends at 11 after SeriesForChart at slot 10.
                    nIndex++;

                    // REPO fills 11 slots; the CALL branch below fills the same 11 in the same
                    // order.
                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;

                    if (m_bRefreshTimer == true) // Update once
                    {
                        // Same guarded push as in the branches above.
                        UpdateColumnProfileInGridView(m_objColumnInfo);
                    }
                }
                else if ((strExchange == "CCIL")
                    && (strInstType == "CALL"))
                {
                    // CALL matches only the exact text "CALL", which differs from the "NDS CALL
                    // MONEY" type tested earlier, so the two never share a branch.
                    nIndex = 0;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("InstrumentDescription");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_InstrumentDescription;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Descr.");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 230;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedYield");
                    // LTY sits at slot 1, exactly as in REPO.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedYield;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTY");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_YIELD = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nNetChangeYield");
                    // NetChg at slot 2 writes the yield-based net-change field, the same field
                    // REPO writes.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_NetChangeYield;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"NetChg");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NET_CHANGE_YIELD = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nTradedVolume");
                    // TTA at 3 and WAY at 4 keep the REPO order.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_TradedVolume;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"TTA(Crs)");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_TRADED_VOLUME = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWAY");
                    // WAY writes TERMINAL_COLUMN_CCIL_WAY at 4, as in REPO.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_WAY;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"WAY");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_WAY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nOpenPrice");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_OpenPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Open");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_OPEN_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nHighPrice");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_HighPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"High");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_HIGH_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLowPrice");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LowPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Low");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LOW_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                    // Key takes slot 8, SymbolForChart 9 and SeriesForChart 10, as in REPO.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_Key;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Key");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SymbolForChart;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SeriesForChart;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    // nIndex is 11 after this increment.
                    nIndex++;

                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;

                    if (m_bRefreshTimer == true) // Update once
                    {
                        // Same guarded push again.
                        UpdateColumnProfileInGridView(m_objColumnInfo);
                    }
                }

                // This starts a new if chain instead of continuing the else-if chain above, so
                // CROMS is tested even after a CCIL branch above has run. The instrument types
                // tested above never equal "CROMS", so only one layout is built per call. The NSE,
                // BSE, WDM and FIMMDA branches below are else-ifs of this test alone. Joining this
                // chain to the one above would still give one layout per call, but it changes
                // which tests run before a match is found.
                if ((strExchange == "CCIL")
                    && (strInstType == "CROMS"))
                {
                    // CROMS picks its columns from the repo combo's Text. Only "SPECIAL" and
                    // "BASKET" add data columns. Any other text, including an empty combo, leaves
                    // only Key, SymbolForChart and SeriesForChart at slots 0 to 2, with a count of
                    // 3.
                    nIndex = 0;
                    // The comparison is exact. "Special" in another case, or a value with spaces
                    // around it, takes the three-column path.
                    if (m_ComboCCILREPO.Text == "SPECIAL")
                    {
                        // SPECIAL layout: Symbol, maturity, settlement date and tenor, then
                        // last-traded price and yield, volume, value, WAP, Open, High and Low.
                        // That makes 12 data columns, and the shared tail below brings the count
                        // to 15.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sInstrumentIdentifier");
                        // CROMS uses the instrument identifier at slot 0 instead of the
                        // description. It writes TERMINAL_COLUMN_CCIL_INSTRUMENT_IDENTIFIER_NAME
                        // and leaves TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME as the previous
                        // layout set it.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_InstrumentIdentifier;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Symbol");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_INSTRUMENT_IDENTIFIER_NAME = nIndex;

                        // Symbol is 130 wide, narrower than the 230 to 300 used for descriptions
                        // in the other layouts.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 130;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sMaturityDateValue");
                        // Maturity at slot 1 is the only CROMS column that SPECIAL has and BASKET
                        // lacks.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_MaturityDateValue;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"MaturityDate");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 75;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sSettlementDateValue");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SettlementDateValue;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SettlementDate");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        // Settlement date at slot 2 writes
                        // TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE as well. After SPECIAL that
                        // field holds 2, and no field records the maturity column at 1.
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 85;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sTenorIdentifier");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_TenorIdentifier;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Tenor");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        // Tenor also writes TERMINAL_COLUMN_CCIL_INSTRUMENT_IDENTIFIER_NAME,
                        // replacing the 0 written for Symbol, so the field ends at 3.
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_INSTRUMENT_IDENTIFIER_NAME = nIndex;
                        // Width 40 makes tenor the narrowest column with a non-zero width in this
                        // method.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 40;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedPrice");
                        // LTP takes slot 4.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTP");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedYield");
                        // LTY takes slot 5.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedYield;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTY");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_YIELD = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;

                        // This increment after LTY moves nIndex to 6 for traded volume.
                        nIndex++;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nTradedVolume");
                        // Traded volume at slot 6 writes TERMINAL_COLUMN_CCIL_TRADED_VOLUME.
                        // BASKET also puts volume at 6, after its value column.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_TradedVolume;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"TTA(Crs)");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_TRADED_VOLUME = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        // In SPECIAL, volume is placed before value. The volume column is headed
                        // "TTA(Crs)" and the value column "TTA-Mon. Val", matching the renames
                        // applied after the grid update.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nTradedValue");
                        // Traded value takes slot 7. TERMINAL_COLUMN_NTRADED_VALUE is written only
                        // by the two CROMS books.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_TradedValue;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"TTA-Mon. Val");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NTRADED_VALUE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWAP");
                        // Col_CCIL_WAP at slot 8 is headed "WAY" in both CROMS books, and
                        // TERMINAL_COLUMN_CCIL_WAY is not written in CROMS.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_WAP;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"WAY");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_WAP = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nOpenPrice");
                        // Open at 9, High at 10 and Low at 11 finish the SPECIAL data columns.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_OpenPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Open");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_OPEN_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nHighPrice");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_HighPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"High");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_HIGH_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLowPrice");
                        // Low at slot 11 is the last SPECIAL data column. nIndex becomes 12 for
                        // the shared tail.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LowPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Low");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LOW_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        // nIndex is 12 when the SPECIAL block exits.
                        nIndex++;
                    }
                    else if (m_ComboCCILREPO.Text == "BASKET")
                    {
                        // BASKET has no maturity column. Settlement date follows Symbol directly,
                        // so every later column sits one slot earlier than in SPECIAL.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sInstrumentIdentifier");
                        // BASKET also opens with Symbol at slot 0, writing the
                        // instrument-identifier field.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_InstrumentIdentifier;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Symbol");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_INSTRUMENT_IDENTIFIER_NAME = nIndex;

                        // Symbol gets the same width, 130, as in SPECIAL.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 130;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sSettlementDateValue");
                        // Settlement date takes slot 1 here.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SettlementDateValue;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SettlementDate");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        // The maturity-date field therefore holds 1 after BASKET and 2 after
                        // SPECIAL.
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 85;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sTenorIdentifier");
                        // Tenor at slot 2 overwrites the instrument-identifier field, which ends
                        // at 2.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_TenorIdentifier;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Tenor");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_INSTRUMENT_IDENTIFIER_NAME = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 40;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedPrice");
                        // LTP takes slot 3.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTP");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedYield");
                        // LTY takes slot 4.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedYield;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTY");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_YIELD = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        // In BASKET, value is placed before volume. The value column takes the
                        // "TTA(Crs)" label and the volume column is headed "TTA-FV", the reverse
                        // of SPECIAL. The renames after the grid update rely on these labels.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nTradedValue");
                        // Traded value takes slot 5, one place earlier than the value column in
                        // SPECIAL.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_TradedValue;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"TTA(Crs)");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NTRADED_VALUE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nTradedVolume");
                        // Traded volume lands at slot 6, the same slot it holds in SPECIAL,
                        // although there it precedes value.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_TradedVolume;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"TTA-FV");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_TRADED_VOLUME = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWAP");
                        // WAP, headed "WAY", takes slot 7.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_WAP;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"WAY");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_WAP = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nOpenPrice");
                        // Open at 8, High at 9 and Low at 10 close the BASKET data columns.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_OpenPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Open");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_OPEN_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nHighPrice");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_HighPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"High");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_HIGH_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLowPrice");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LowPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Low");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LOW_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        // nIndex is 11 when the BASKET block exits.
                        nIndex++;
                    }

                    // Shared tail for both CROMS books. Key, SymbolForChart and SeriesForChart
                    // always come last, at slots 12 to 14 for SPECIAL and 11 to 13 for BASKET.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                    // With any other book text, Key lands at 0 and TERMINAL_COLUMN_KEY becomes 0.
                    // The Symbol, date, LTP and other position fields are left from the previous
                    // layout.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_Key;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Key");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    // SymbolForChart takes the slot after Key: 13 for SPECIAL, 12 for BASKET, 1
                    // otherwise.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SymbolForChart;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    // SeriesForChart ends the CROMS row at 14, 13 or 2.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SeriesForChart;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    // After this increment nIndex equals the CROMS count stored next.
                    nIndex++;

                    // The CROMS count is 15 for SPECIAL, 14 for BASKET and 3 for any other book
                    // text.
                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;

                    if (m_bRefreshTimer == true) // Update once
                    {
                        // The push uses the profile just built. The header renames below run
                        // whatever the flag is.
                        UpdateColumnProfileInGridView(m_objColumnInfo);
                    }

                    // This runs after UpdateColumnProfileInGridView and whether or not that call
                    // happened. The grid headers therefore follow the selected book even when the
                    // columns were not rebuilt. SPECIAL and BASKET give nTradedVolume and
                    // nTradedValue swapped labels: "TTA(Crs)" sits on volume for SPECIAL and on
                    // value for BASKET. A column kept over from the other book would otherwise
                    // show the wrong unit.
                    if (m_ComboCCILREPO.Text == "SPECIAL")
                    {
                        // Columns are looked up by grid column name, using the same string set as
                        // m_btName above. The Contains check skips a column the grid does not have
                        // yet, for example on the first pass while m_bRefreshTimer is false. The
                        // cast throws if m_dgvGridView is not a DataGridView, and the catch below
                        // then logs it.
                        if (((DataGridView)m_dgvGridView).Columns.Contains("nTradedVolume"))
                        {
                            ((DataGridView)m_dgvGridView).Columns["nTradedVolume"].HeaderText = "TTA(Crs)";
                        }

                        // The value header is set after the volume header, but the two renames
                        // touch different columns, so their order does not change the result.
                        if (((DataGridView)m_dgvGridView).Columns.Contains("nTradedValue"))
                        {
                            ((DataGridView)m_dgvGridView).Columns["nTradedValue"].HeaderText = "TTA-Mon. Val";
                        }
                    }
                    else if (m_ComboCCILREPO.Text == "BASKET")
                    {
                        // For BASKET the value column carries "TTA(Crs)" and the volume column
                        // carries "TTA-FV". These match the display names assigned in the BASKET
                        // block. Both renames are guarded the same way as in the SPECIAL case, so
                        // a grid still on an older layout is left untouched.
                        if (((DataGridView)m_dgvGridView).Columns.Contains("nTradedValue"))
                        {
                            ((DataGridView)m_dgvGridView).Columns["nTradedValue"].HeaderText = "TTA(Crs)";
                        }

                        // Each HeaderText assignment changes the live grid column only.
                        // m_btDisplayName in m_objColumnAttr keeps the label written in the block
                        // above.
                        if (((DataGridView)m_dgvGridView).Columns.Contains("nTradedVolume"))
                        {
                            ((DataGridView)m_dgvGridView).Columns["nTradedVolume"].HeaderText = "TTA-FV";
                        }
                    }
                }

                else if ((strExchange == "NSE")
                    && (strInstType == "CORPORATE BONDS"))
                {
                    // NSE corporate bonds lead with ISIN. The description column follows, headed
                    // "Symbol", at slot 1.
                    nIndex = 0;
                    // NSE corporate bonds start with ISIN at slot 0, 80 wide, writing
                    // TERMINAL_COLUMN_SISIN.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sISIN");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_ISIN_No;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"ISIN");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SISIN = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("InstrumentDescription");
                    // The description column at slot 1 writes
                    // TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME, with the label "Symbol".
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_InstrumentDescription;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Symbol");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 230;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedPrice");
                    // LTP takes slot 2.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTP");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedYield");
                    // LTY takes slot 3.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedYield;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTY");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_YIELD = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nNetChange");
                    // NetChg at slot 4 writes TERMINAL_COLUMN_CCIL_NETCHANGE.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_NetChange;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"NetChg");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NETCHANGE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    // The internal name "%Change" starts with a symbol, unlike the other names
                    // here. Grid lookups by name have to use it exactly as written.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("%Change");
                    // %Chg takes slot 5 and writes TERMINAL_COLUMN_CCIL_PERCENT_CHANGE. The same
                    // field is written by FIMMDA corporate bonds at 5 and WDM at 4.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_PercentChange;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"%Chg");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_PERCENT_CHANGE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nTradedVolume");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_TradedVolume;
                    // NSE corporate bonds and WDM head traded volume in lakhs, while the CCIL
                    // layouts use crores. Only the label differs; the same traded-volume id is
                    // used throughout.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"TTA(Rs.Lac)");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    // Traded volume takes slot 6, the same slot it holds in FIMMDA corporate bonds
                    // and in both CROMS books.
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_TRADED_VOLUME = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWAP");
                    // WAR takes slot 7.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_WAP;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"WAR");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_WAP = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWAY");
                    // WAY takes slot 8. NSE corporate bonds show both weighted averages, WAR and
                    // WAY.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_WAY;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"WAY");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_WAY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                    // Key takes slot 9, SymbolForChart 10 and SeriesForChart 11.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_Key;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Key");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SymbolForChart;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SeriesForChart;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    // nIndex ends at 12.
                    nIndex++;

                    // NSE corporate bonds always fill 12 slots: 9 data columns plus the three
                    // helper columns.
                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;

                    if (m_bRefreshTimer == true) // Update once
                    {
                        // Same guarded push.
                        UpdateColumnProfileInGridView(m_objColumnInfo);
                    }
                }
                else if ((strExchange == "FIMMDA")
                    && (strInstType == "CORPORATE BONDS"))
                {
                    // This branch has to stay ahead of the generic FIMMDA branch further down,
                    // which accepts any FIMMDA type. Placed after it, corporate bonds would take
                    // that branch's zero-column path.
                    nIndex = 0;
                    // ISIN at slot 0 writes TERMINAL_COLUMN_SISIN, as in the NSE layout.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sISIN");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_ISIN_No;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"ISIN");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SISIN = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("InstrumentDescription");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_InstrumentDescription;
                    // Same column set as NSE corporate bonds except for two differences. The
                    // description is headed "Description", and a trade-count column follows traded
                    // volume. Traded volume is also headed in crores rather than lakhs.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Description");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 230;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedPrice");
                    // LTP takes slot 2 and LTY slot 3, matching NSE corporate bonds.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTP");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedYield");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedYield;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTY");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_YIELD = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nNetChange");
                    // NetChg takes slot 4 and %Chg slot 5.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_NetChange;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"NetChg");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NETCHANGE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("%Change");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_PercentChange;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"%Chg");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_PERCENT_CHANGE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nTradedVolume");
                    // Traded volume takes slot 6.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_TradedVolume;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"TTA(Crs)");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_TRADED_VOLUME = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nTotalTrades");
                    // The trade count at slot 7 pushes the two weighted averages one place later
                    // than in the NSE layout. TERMINAL_COLUMN_CCIL_TOTAL_TRADES is written only
                    // here.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_TotalTrades;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"NoOfTrades");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_TOTAL_TRADES = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWAP");
                    // WAR takes slot 8.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_WAP;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"WAR");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_WAP = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWAY");
                    // WAY takes slot 9.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_WAY;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"WAY");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_WAY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                    // Key takes slot 10, SymbolForChart 11 and SeriesForChart 12.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_Key;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Key");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SymbolForChart;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SeriesForChart;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    // nIndex ends at 13.
                    nIndex++;

                    // FIMMDA corporate bonds fill 13 slots: 10 data columns plus the three helper
                    // columns.
                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;

                    if (m_bRefreshTimer == true) // Update once
                    {
                        // Same guarded push.
                        UpdateColumnProfileInGridView(m_objColumnInfo);
                    }
                }
                else if ((strExchange == "BSE")
                    && (strInstType == "CORPORATE BONDS"))
                {
                    // BSE corporate bonds start with the scrip id and add coupon and maturity
                    // columns. The coupon and maturity columns are centred, while the other
                    // numeric columns in this method are right-aligned. This layout has no Key,
                    // SymbolForChart or SeriesForChart column.
                    nIndex = 0;
                    // ScripID at slot 0 writes TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME. Issuer
                    // Name at 2 and Coupon at 3 write the same field, so it ends holding 3, the
                    // coupon slot.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sScripID");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_ScripID;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SCRIPID");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 230;
                    nIndex++;

                    // ISIN takes slot 1 here, where the NSE and FIMMDA corporate bond layouts put
                    // it at 0.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sISIN");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_ISIN_No;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"ISIN");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SISIN = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;
                    // No increment separates this block from ISIN above by a blank line, but
                    // nIndex was already increased to 2.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("InstrumentDescription");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_InstrumentDescription;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Issuer Name");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = nIndex;
                    // Issuer name sits at slot 2, after scrip id and ISIN, with a narrower width
                    // than the scrip id column.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 150;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nCouponRate");
                    // Coupon takes slot 3 and uses Col_Coupon. No position field of its own is set
                    // for it.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_Coupon;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"COUPON(%)");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = nIndex;
                    // Coupon gets width 230, the same as the scrip id.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 230;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedPrice");
                    // LTP takes slot 4.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTP");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sMaturityDateValue");
                    // Maturity date sits at slot 5 in this layout and writes the maturity-date
                    // field there.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_MaturityDateValue;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"MaturityDate");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 150;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWAP");
                    // WAP takes slot 6 and writes TERMINAL_COLUMN_CCIL_WAP.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_WAP;
                    // BSE is the only layout here that heads the weighted average price as "WAP";
                    // the others use "WAR".
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"WAP");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_WAP = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWAY");
                    // WAY takes slot 7.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_WAY;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"WAY");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_WAY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nTradedVolume");
                    // Traded volume at slot 8, headed in lakhs, is the last BSE column.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_TradedVolume;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"TTA(Rs.Lac)");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_TRADED_VOLUME = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    // nIndex ends at 9 after traded volume at slot 8, and that is the value stored
                    // as the BSE count.
                    nIndex++;

                    // BSE corporate bonds fill 10 slots, all of them data columns.
                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;

                    if (m_bRefreshTimer == true) // Update once
                    {
                        // Same guarded push.
                        UpdateColumnProfileInGridView(m_objColumnInfo);
                    }
                }
                else if ((strExchange == "NSE")
                    && (strInstType == "WDM"))
                {
                    // WDM leads with a wide description (300), then the symbol. It includes Key
                    // and SymbolForChart but not SeriesForChart.
                    nIndex = 0;
                    // The WDM description at slot 0 is 300 wide, the widest description in the
                    // non-dealt-level layouts.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("InstrumentDescription");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_InstrumentDescription;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Descr.");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 300;
                    nIndex++;

                    // Symbol at slot 1 uses Col_Symbol. TERMINAL_COLUMN_SSYMBOL is written only in
                    // this branch.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sSymbol");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_Symbol;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Symbol");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSYMBOL = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 230;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedPrice");
                    // LTP takes slot 2. WDM has no LTY column.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_LastTradedPrice;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LTP");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_PRICE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nNetChange");
                    // NetChg at slot 3 writes TERMINAL_COLUMN_CCIL_NETCHANGE.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_NetChange;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"NetChg");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NETCHANGE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("%Change");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_PercentChange;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"%Chg");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_PERCENT_CHANGE = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nTradedVolume");
                    // Traded volume at slot 5 is 120 wide, the widest volume column in this
                    // method.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_CCIL_TradedVolume;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"TTA(Rs.Lac)");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_TRADED_VOLUME = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 120;
                    nIndex++;

                    // The WYTM column is headed "Prev.WYTM" here, and the header is set again on
                    // the grid after the profile update below.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWYTM");
                    // WYTM takes slot 6.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_WYTM;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Prev.WYTM");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    // TERMINAL_COLUMN_NWYTM is written only by WDM.
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NWYTM = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                    // Key takes slot 7 and SymbolForChart 8.
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_Key;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Key");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    nIndex++;

                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SymbolForChart;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nIndex;
                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                    // TERMINAL_COLUMN_SERIES_FOR_CHART is not written in WDM, so it keeps the slot
                    // from the previous layout. That slot can lie past the WDM count of 9.
                    nIndex++;

                    // WDM fills 9 slots: 7 data columns plus Key and SymbolForChart.
                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;

                    if (m_bRefreshTimer == true) // Update once
                    {
                        // Same guarded push. The nWYTM header update below runs whether or not
                        // this call happened.
                        UpdateColumnProfileInGridView(m_objColumnInfo);
                    }

                    // The header is set again after the profile update, so a grid still holding an
                    // nWYTM column from an earlier pass shows "Prev.WYTM" even when the profile
                    // was not pushed. The label matches the display name given in the WDM block
                    // above.
                    if (((DataGridView)m_dgvGridView).Columns.Contains("nWYTM"))
                    {
                        ((DataGridView)m_dgvGridView).Columns["nWYTM"].HeaderText = "Prev.WYTM";
                    }
                }
                else if (strExchange == "FIMMDA")
                {
                    // This branch takes FIMMDA with any type except CORPORATE BONDS. NDSOM-OTCR is
                    // matched on any exchange in the first chain. With FIMMDA and NDSOM-OTCR, the
                    // NDSOM branch runs first, then this one rewrites the count to 0 and pushes
                    // again when the flag is set.
                    nIndex = 0;
                    // Only "CD DEALT LEVEL" and "CP DEALT LEVEL" add columns. Any other FIMMDA
                    // type leaves nIndex at 0, so the count becomes 0 and, with the refresh flag
                    // set, a profile with no selected columns is pushed to the grid.
                    if (strInstType == "CD DEALT LEVEL")
                    {
                        // The dealt-level layouts use the FIMMDA_* column ids and
                        // TERMINAL_COLUMN_FIMMDA_* position fields, not the Col_CCIL_* ones used
                        // elsewhere. Code that reads positions for these screens has to use the
                        // FIMMDA fields.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sISIN");
                        // CD dealt level starts with ISIN at slot 0, 85 wide, writing
                        // TERMINAL_COLUMN_FIMMDA_ISIN rather than TERMINAL_COLUMN_SISIN.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_ISIN;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"ISIN");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_ISIN = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 85;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sISINDescription");
                        // Description at slot 1 is 270 wide and uses the FIMMDA_ISINDescription
                        // id.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_ISINDescription;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Description");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_ISIN_DESCRIPTION = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 270;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nResidualDaysToMaturity");
                        // Residual days to maturity takes slot 2, 130 wide.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_ResidualDaysToMaturity;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"ResidualDaysToMaturity");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_RESIDUAL_DAY_TO_MATURITY = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 130;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWeightedAvgPrice");
                        // Weighted average price takes slot 3, 100 wide.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_WeightedAvgPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"WeightedAvgPrice");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_WEIGHTED_AVG_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWeightedAvgYield");
                        // Weighted average yield takes slot 4, 115 wide.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_WeightedAvgYield;
                        // The "%" in the yield headers is only label text. This method does not
                        // scale the values.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"WeightedAvgYield%");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_WEIGHTED_AVG_YIELD = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 115;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nNoOfTrades");
                        // The trade count takes slot 5, 70 wide, and writes the FIMMDA trade-count
                        // field, not TERMINAL_COLUMN_CCIL_TOTAL_TRADES.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_NoOfTrades;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"NoOfTrades");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_NO_OF_TRADES = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 70;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nTradeValue");
                        // Trade value at slot 6 is named "nTradeValue", while CROMS names its
                        // value column "nTradedValue". Grid lookups by name have to use the
                        // spelling of the layout in use.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_TradedValue;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"TradeValue(Crs)");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_TRADE_VALUE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 90;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedPrice");
                        // LTP at slot 7 shares the internal name "nLastTradedPrice" with the CCIL
                        // layouts but carries the FIMMDA_LastTradedPrice id.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_LastTradedPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LastTradedPrice");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_LAST_TRADED_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 90;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradeYield");
                        // LTY at slot 8 is named "nLastTradeYield", unlike the "nLastTradedYield"
                        // used in the CCIL layouts.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_LastTradedYield;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LastTradedYield%");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_LAST_TRADE_YIELD = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 110;
                        nIndex++;

                        // In both dealt-level layouts the three trailing helper columns are given
                        // width 0, where the other layouts use 80.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                        // Key takes slot 9.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_Key;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Key");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 0;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                        // SymbolForChart takes slot 10, also with width 0.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SymbolForChart;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SymbolForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 0;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SeriesForChart");
                        // SeriesForChart takes slot 11.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SeriesForChart;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SeriesForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 0;
                        // nIndex is 12 when the CD block exits.
                        nIndex++;
                    }
                    else if (strInstType == "CP DEALT LEVEL")
                    {
                        // CP dealt level repeats the CD columns in the same order, slots 0 to 11.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sISIN");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_ISIN;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"ISIN");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_ISIN = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 85;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("sISINDescription");
                        // The description width, 370 against 270 in CD, is the only difference
                        // between the CP and CD layouts.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_ISINDescription;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Description");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_ISIN_DESCRIPTION = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 370;
                        nIndex++;

                        // From here on the CP widths, labels and position fields match CD column
                        // for column.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nResidualDaysToMaturity");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_ResidualDaysToMaturity;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"ResidualDaysToMaturity");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_RESIDUAL_DAY_TO_MATURITY = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 130;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWeightedAvgPrice");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_WeightedAvgPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"WeightedAvgPrice");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_WEIGHTED_AVG_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nWeightedAvgYield");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_WeightedAvgYield;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"WeightedAvgYield%");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_WEIGHTED_AVG_YIELD = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 115;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nNoOfTrades");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_NoOfTrades;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"NoOfTrades");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_NO_OF_TRADES = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 70;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nTradeValue");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_TradedValue;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"TradeValue(Crs)");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_TRADE_VALUE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 90;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedPrice");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_LastTradedPrice;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LastTradedPrice");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_LAST_TRADED_PRICE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 90;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradeYield");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.FIMMDA_LastTradedYield;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"LastTradedYield%");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_LAST_TRADE_YIELD = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 110;
                        nIndex++;

                        // Key takes slot 9 with width 0, as in CD.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_Key;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"Key");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 0;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SymbolForChart;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SymbolForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 0;
                        nIndex++;

                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("SeriesForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)TickerPlant_Global.EnumTerminal.Col_SeriesForChart;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes((string)"SeriesForChart");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 0;
                        // nIndex is 12 when the CP block exits.
                        nIndex++;
                    }

                    // For both dealt-level types the count is 12: nine data columns plus Key,
                    // SymbolForChart and SeriesForChart. It is 0 for any other FIMMDA type, as
                    // noted above.
                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;

                    if (m_bRefreshTimer == true) // Update once
                    {
                        // Same guarded push. For an unmatched FIMMDA type it pushes the
                        // zero-column profile.
                        UpdateColumnProfileInGridView(m_objColumnInfo);
                    }
                }

                // This runs after any branch, or after none when nothing matched, and whether or
                // not the grid profile was pushed. It is skipped only when an exception jumps to
                // the catch.
                SetZeroToBlank();

            }
            catch (Exception ex)
            {
                // Every failure in the method ends here. That covers a missing combo selection,
                // running past the end of m_objColumnAttr, and a failed cast of the grid. The
                // error is logged and not rethrown, so the caller is never told. A pass that fails
                // partway can leave the first slots rewritten while the count and the grid still
                // describe the previous layout. SetZeroToBlank is also skipped in that case.
                CErrorLog.WriteLog(m_strFormName, "CheckVisibility()", ex.Message, 3);
            }
        }
    }
}
