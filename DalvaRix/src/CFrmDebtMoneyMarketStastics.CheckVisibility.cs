/*
 * Rebuilds the column layout of a market statistics grid whenever the exchange or instrument-type
 * selection changes, then adjusts which columns are shown. CheckVisibility reads the two combo
 * boxes and picks one of four fixed layouts (NSE, BSE or FIMMDA corporate bonds, or NSE WDM). For
 * each column it writes the internal name, column id, header, alignment and width into consecutive
 * slots of the shared m_objColumnInfo, records the slot index in m_objColumnPos, stores the column
 * count, and hands the whole profile to UpdateColumnProfileInGridView. Afterwards it hides helper
 * columns by name and forces the Date column visible. Any exception is logged through CErrorLog
 * and swallowed, so the form keeps running with whatever state had been reached.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_Common;
namespace DalvaRix
{
    public partial class CFrmDebtMoneyMarketStastics : frmUIBaseAsync
    {
        /// <summary>
        /// Expects both combo boxes to hold a selection, because SelectedItem.ToString() on an
        /// empty selection throws NullReferenceException. The catch logs that exception, and the
        /// grid stays bound as before with the column profile untouched. The method rewrites
        /// m_objColumnInfo in place and never clears it, so slots past the new count may still hold
        /// entries from an earlier, longer layout. The count written at the end of each branch is
        /// the only value here that tells how many slots belong to the current layout.
        /// </summary>
        private void CheckVisibility()
        {
            // Everything, including the combo-box reads, sits inside one try, so a failure
            // anywhere is logged here rather than propagated to the caller.
            try
            {
                // The comparisons below are exact, case-sensitive matches against the combo items'
                // ToString text, so an item reading "nse" or "Corporate Bonds" would match no
                // branch.
                string strExchange = m_TPComboBoxExchange.SelectedItem.ToString();
                // Both strings are read before anything is changed, so a missing selection in
                // either box fails before the grid is unbound.
                string strInstrumentType = m_TPComboBoxInstrumentType.SelectedItem.ToString();
                // The grid is unbound first. When no branch matches, or an exception stops the
                // rebuild, it is left with no data source rather than showing rows under an old
                // layout.
                m_dgvGridView.m_dgvGridView.DataSource = null;

                // Running slot index into m_objColumnAttr, incremented after each column block. At
                // the end of a branch it equals the number of columns written, and that value
                // becomes m_nNoOfSelectedColumns.
                int nCouloumnCount = 0;
                // Only four exchange/instrument combinations have layouts. Any other pair skips
                // every branch, so UpdateColumnProfileInGridView is not called, and only the
                // visibility checks further down run, against whatever columns the grid already
                // has.
                if (strExchange == "NSE" && strInstrumentType == "CORPORATE BONDS")
                {
                    #region NSE
                    // NSE corporate bonds layout: twelve slots, 0 to 11, ending with Key,
                    // SymbolForChart and SeriesForChart, which are hidden after the profile is
                    // applied.
                    nCouloumnCount = 0;
                    // Every column takes one block of the same shape: an internal name and a
                    // header stored as ASCII byte arrays, a TERMINAL_COLUMN id cast to int, a cell
                    // alignment, a width, and a matching entry in m_objColumnPos. Encoding.ASCII
                    // turns any non-ASCII character into '?', so names and headers must stay plain
                    // ASCII.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("LastTradeDate");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.NLAST_TRADED_DATE;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                    // Alignment follows one rule in all four layouts: the date is centred, text
                    // columns are left aligned, and numeric and helper columns are right aligned.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // m_objColumnPos maps each TERMINAL_COLUMN to the slot it occupies in the
                    // current layout; here the date lands at slot 0. This method never resets
                    // entries a branch does not assign, so those keep whatever value they held
                    // before.
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NLAST_TRADED_DATE = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 100;
                    // Advancing after every block keeps slot numbers contiguous. Inserting or
                    // removing a block shifts the slot, and the recorded position, of every column
                    // after it.
                    nCouloumnCount++;

                    // The instrument name gets 440 units, the widest column in this layout. With
                    // the date at 100 and seven visible 80-unit data columns, the visible width
                    // adds up to 100 + 440 + 7 × 80 = 1100.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("InstrumentDescription");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_NEW_INSTRUMENT_NAME;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("Symbol");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 440;
                    nCouloumnCount++;

                    // Here the price column follows the name directly, at slot 2. The BSE layout
                    // puts it at slot 7, FIMMDA at slot 2 and NSE WDM at slot 3, so its position
                    // entry changes with the selection.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nLastTradedPrice");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_LAST_TRADED_PRICE;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("LTP");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_PRICE = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    // Last traded yield appears only in this NSE corporate bond layout; the other
                    // three branches leave its position entry unassigned.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nLastTradedYield");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_LAST_TRADED_YIELD;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("LTY");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_YIELD = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nNetChange");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_NETCHANGE;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("NetChg");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NETCHANGE = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("%Change");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_PERCENT_CHANGE;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("%Chg");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_PERCENT_CHANGE = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nTradedVolume");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_TRADED_VOLUME;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("TTA(Rs.Lac)");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_TRADED_VOLUME = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nWAP");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_WAP;
                    // In this layout and the FIMMDA one the TERMINAL_COLUMN.CCIL_WAP column is
                    // headed "WAR", while the BSE layout heads the same column "WAP".
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("WAR");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_WAP = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nWAY");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_WAY;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("WAY");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_WAY = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    // Key has the same internal and display name, so the later
                    // Columns.Contains("Key") check finds it whichever of the two becomes the grid
                    // column name. The column is carried in the layout but hidden.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("Key");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.KEY;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("Key");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;


                    // SymbolForChart and SeriesForChart follow the same pattern as Key: the same
                    // internal and display name, width 80, and hidden once the profile is applied,
                    // so they occupy slots without taking visible space.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.SYMBOL_FOR_CHART;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.SERIES_FOR_CHART;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    // For this branch the count is 12. This count, together with the slots written
                    // above, is the profile passed on.
                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nCouloumnCount;
                    // Called once per branch, after every slot and the count have been written, so
                    // it receives the full layout in one pass. The name-based visibility changes
                    // below run only after it returns.
                    UpdateColumnProfileInGridView(m_objColumnInfo);
                    #endregion
                }
                else if (strExchange == "BSE" && strInstrumentType == "CORPORATE BONDS")
                {
                    #region BSE
                    // BSE corporate bonds layout: sixteen slots, 0 to 15, with ISIN, SCRIPID,
                    // coupon, maturity date and face value added ahead of the price columns. Slot
                    // 15 is the highest index written by any branch, so m_objColumnAttr needs at
                    // least sixteen entries. Otherwise the indexing throws and the catch logs it.
                    nCouloumnCount = 0;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("LastTradeDate");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.NLAST_TRADED_DATE;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NLAST_TRADED_DATE = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 100;
                    nCouloumnCount++;

                    // The ISIN column sits at slot 1, and its position is recorded under the
                    // FIMMDA_ISIN entry, which matches the TERMINAL_COLUMN id it is given.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("sISIN");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.FIMMDA_ISIN;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("ISIN");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FIMMDA_ISIN = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 85;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("sScripID");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.SCRIPID;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("SCRIPID");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;
                    
                    // The instrument name is 150 units wide here, against 440 in the NSE layout
                    // and 500 in the FIMMDA one. This layout carries five more descriptive columns
                    // ahead of the prices.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("InstrumentDescription");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_NEW_INSTRUMENT_NAME;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("Symbol");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 150;
                    nCouloumnCount++;

                    // At 50 units, coupon is the narrowest column in any layout; it is right
                    // aligned like the other numbers.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nCouponRate");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.NCOUPANRATE;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("Coupon");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NCOUPANRATE = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 50;
                    nCouloumnCount++;

                    // The maturity date is left aligned, unlike the Date column at slot 0, which
                    // is centred.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("sMaturityDateValue");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_MATURITY_DATE_VALUE;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("MaturityDate");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 150;
                    nCouloumnCount++;

                    // Worked total for the visible BSE columns: 100 + 85 + 80 + 150 + 50 + 150 +
                    // 100 for the leading seven, plus six 80-unit price columns, gives 715 + 480 =
                    // 1195.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("FaceVal");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.FACE_VAL;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("Face.Val.");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_FACE_VAL = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 100;
                    nCouloumnCount++;

                    // From here the block order matches the NSE bond layout minus the yield
                    // column. The price, change, volume, WAP and WAY columns therefore sit at
                    // slots 7 to 12, where the NSE layout puts them at slots 2 to 8.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nLastTradedPrice");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_LAST_TRADED_PRICE;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("LTP");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_PRICE = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nNetChange");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_NETCHANGE;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("NetChg");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NETCHANGE = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("%Change");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_PERCENT_CHANGE;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("%Chg");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_PERCENT_CHANGE = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nTradedVolume");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_TRADED_VOLUME;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("TTA(Rs.Lac)");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_TRADED_VOLUME = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nWAP");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_WAP;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("WAP");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_WAP = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nWAY");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_WAY;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("WAY");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_WAY = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    // Key lands at slot 13 here, so m_objColumnPos.TERMINAL_COLUMN_KEY depends on
                    // the layout: 9 for NSE bonds, 13 for BSE, 5 for FIMMDA and 8 for NSE WDM.
                    // Code that finds a column through m_objColumnPos gets the right index only
                    // after this method has run for the current selection.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("Key");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.KEY;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("Key");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;


                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.SYMBOL_FOR_CHART;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.SERIES_FOR_CHART;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    // Sixteen for this branch, the largest count of the four layouts.
                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nCouloumnCount;
                    UpdateColumnProfileInGridView(m_objColumnInfo);
                    #endregion
                }
                else if (strExchange == "FIMMDA" && strInstrumentType == "CORPORATE BONDS")
                {
                    #region FIMMDA
                    // FIMMDA corporate bonds layout: eight slots, 0 to 7, with no net change,
                    // percent change or yield columns.
                    nCouloumnCount = 0;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("LastTradeDate");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.NLAST_TRADED_DATE;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NLAST_TRADED_DATE = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 100;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("InstrumentDescription");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_NEW_INSTRUMENT_NAME;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("Symbol");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = nCouloumnCount;
                    // With only three visible data columns, the instrument name takes 500 units;
                    // the visible total is 100 + 500 + 3 × 80 = 840.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 500;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nLastTradedPrice");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_LAST_TRADED_PRICE;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("LTP");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_PRICE = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nTradedVolume");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_TRADED_VOLUME;
                    // The volume column uses the same TERMINAL_COLUMN.CCIL_TRADED_VOLUME id as the
                    // other layouts but a different header, "TTA(Crs)" instead of "TTA(Rs.Lac)".
                    // Nothing in this method converts the values themselves.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("TTA(Crs)");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_TRADED_VOLUME = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nWAP");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_WAP;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("WAR");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_WAP = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("Key");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.KEY;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("Key");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;


                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.SYMBOL_FOR_CHART;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.SERIES_FOR_CHART;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    // Eight for this branch.
                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nCouloumnCount;
                    UpdateColumnProfileInGridView(m_objColumnInfo);
                    #endregion
                }
                else if (strExchange == "NSE" && strInstrumentType == "WDM")
                {
                    #region NSE
                    // NSE WDM layout: eleven slots, 0 to 10. It splits the name into a Symbol
                    // column and a separate description, and has WYTM where the bond layouts have
                    // the WAP and WAY columns.
                    nCouloumnCount = 0;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("LastTradeDate");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.NLAST_TRADED_DATE;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NLAST_TRADED_DATE = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 100;
                    nCouloumnCount++;

                    // The internal name here is "Symbol" while the column id stays
                    // CCIL_NEW_INSTRUMENT_NAME. The description below uses a different id,
                    // CCIL_INSTRUMENT_NAME, so the two keep separate position entries.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("Symbol");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_NEW_INSTRUMENT_NAME;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("Symbol");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NEW_INSTRUMENT_NAME = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 180;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("InstrumentDescription");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_INSTRUMENT_NAME;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("Descr.");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 260;
                    nCouloumnCount++;

                    // LTP and volume are widened to 100 units in this layout. The visible total is
                    // 100 + 180 + 260 + 100 + 80 + 80 + 100 + 80 = 980.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nLastTradedPrice");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_LAST_TRADED_PRICE;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("LTP");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_LAST_TRADED_PRICE = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 100;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nNetChange");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_NETCHANGE;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("NetChg");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_NETCHANGE = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("%Change");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_PERCENT_CHANGE;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("%Chg");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_PERCENT_CHANGE = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nTradedVolume");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.CCIL_TRADED_VOLUME;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("TTA(Rs.Lac)");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CCIL_TRADED_VOLUME = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 100;
                    nCouloumnCount++;

                    // WYTM appears only in this layout, so its position entry is assigned only
                    // when NSE and WDM are selected.
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("nWYTM");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.NWYTM;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("WYTM");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NWYTM = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("Key");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.KEY;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("Key");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;


                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.SYMBOL_FOR_CHART;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("SymbolForChart");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btName = Encoding.ASCII.GetBytes("SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nColoumnId = (int)TERMINAL_COLUMN.SERIES_FOR_CHART;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_btDisplayName = Encoding.ASCII.GetBytes("SeriesForChart");
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = nCouloumnCount;
                    m_objColumnInfo.m_objColumnAttr[nCouloumnCount].m_nWidth = 80;
                    nCouloumnCount++;

                    // Eleven for this branch.
                    m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nCouloumnCount;
                    UpdateColumnProfileInGridView(m_objColumnInfo);
                    #endregion
                }


                // These name checks run after every branch, and also when none matched. Contains
                // guards each lookup, so a layout lacking one of these names, or a grid with no
                // columns, is passed over without touching Columns[name].
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
                }
                // The two chart helper columns are hidden the same way as Key; they stay in the
                // grid's column set, so their slot positions remain valid.
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }

                // "Date" is the header given to slot 0 in all four layouts. It is matched here by
                // name, so it is found only if the grid's columns carry that text as their name.
                // Setting Visible to true undoes any earlier hiding of that column.
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("Date"))
                {
                    m_dgvGridView.m_dgvGridView.Columns["Date"].Visible = true;
                }
                // No branch above writes this name as an internal or display name, so this check
                // acts only on a grid column of that name that arrives some other way.
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("nLastTradedDate"))
                {
                    m_dgvGridView.m_dgvGridView.Columns["nLastTradedDate"].Visible = false;
                }
            }
            catch (Exception exp)
            {
                // Logs the message with the form name and this method's name at error level, then
                // returns normally. If the failure came after the unbinding, the grid stays
                // unbound, and slots up to the failing block are already rewritten. If it came
                // before the count was written, m_nNoOfSelectedColumns still holds the previous
                // layout's value.
                CErrorLog.WriteLog(this.m_strFormName, "CheckVisibility()", exp.Message, (short)EErrorLog.ERROR_LOG);
            }
        }

    }
}
