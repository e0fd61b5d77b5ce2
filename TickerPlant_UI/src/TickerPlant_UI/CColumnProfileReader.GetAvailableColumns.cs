/*
 * Fills a caller's list with the fixed set of column names offered for a column profile, appending
 * 202 strings in a set order. The names go in as exact text, including spaces, dots, percent signs
 * and brackets. Any later lookup by name therefore has to use the same spelling and case. The list
 * is never cleared first, so entries already in it stay ahead of the new ones.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CColumnProfileReader
    {
        /// <summary>
        /// Appends the names to the list the caller passes in; it does not replace the list. The
        /// ref parameter is never reassigned here, so the caller's reference is unchanged. Only the
        /// list's contents grow: a list holding 3 items before the call holds 205 after it. A null
        /// argument throws NullReferenceException on the first Add. Calling twice on one list adds
        /// every name a second time, which gives 404 entries from an empty start.
        /// </summary>
        public static void GetAvailableColumns(ref ArrayList f_ArrayListColumns)
        {
            // Order matters to anything that reads positions: "Exch." lands at index 0 of an empty
            // list and "5 Days Volume Average" at index 201. Inserting a name mid-list shifts the
            // index of every name after it by one.
            f_ArrayListColumns.Add("Exch.");
            f_ArrayListColumns.Add("Inst.");
            f_ArrayListColumns.Add("Descr.");
            f_ArrayListColumns.Add("Symbol");
            f_ArrayListColumns.Add("Time");
            f_ArrayListColumns.Add("Scrip Code");
            f_ArrayListColumns.Add("Group");
            // Bid and ask names go in as quantity, price, price, quantity, so "Bid Qty" sits at
            // index 7 and "Ask Qty" at index 10 when the list starts empty.
            f_ArrayListColumns.Add("Bid Qty");
            f_ArrayListColumns.Add("Bid");
            f_ArrayListColumns.Add("Ask");
            f_ArrayListColumns.Add("Ask Qty");
            f_ArrayListColumns.Add("LTP");
            f_ArrayListColumns.Add("LTY");
            f_ArrayListColumns.Add("NetChg");
            f_ArrayListColumns.Add("%Chg");
            f_ArrayListColumns.Add("Volume");
            // These names are added as they stand and are not expanded. A lookup has to use the
            // same short text, including the trailing dot where one appears.
            f_ArrayListColumns.Add("OI");
            f_ArrayListColumns.Add("Open");
            f_ArrayListColumns.Add("High");
            f_ArrayListColumns.Add("Low");
            f_ArrayListColumns.Add("Close");
            f_ArrayListColumns.Add("52WkHigh");
            f_ArrayListColumns.Add("52WkLow");
            f_ArrayListColumns.Add("Prev.OI");
            f_ArrayListColumns.Add("NetChgOI");
            f_ArrayListColumns.Add("%ChgOI");
            f_ArrayListColumns.Add("Date-Time");
            f_ArrayListColumns.Add("Expiry");
            f_ArrayListColumns.Add("Stk Price");
            f_ArrayListColumns.Add("Opt. Type");
            f_ArrayListColumns.Add("PQU");
            f_ArrayListColumns.Add("Inst. Name");
            // Ten numbered generic names, Col1 to Col10, take indexes 32 to 41 when the list
            // starts empty. Their numbering has no gaps, so a caller building these names from a
            // counter gets matches for 1 through 10 only.
            f_ArrayListColumns.Add("Col1");
            f_ArrayListColumns.Add("Col2");
            f_ArrayListColumns.Add("Col3");
            f_ArrayListColumns.Add("Col4");
            f_ArrayListColumns.Add("Col5");
            f_ArrayListColumns.Add("Col6");
            f_ArrayListColumns.Add("Col7");
            f_ArrayListColumns.Add("Col8");
            f_ArrayListColumns.Add("Col9");
            f_ArrayListColumns.Add("Col10");
            // Five separator names follow the generic ones, numbered 1 to 5 and occupying indexes
            // 42 to 46 on an empty start.
            f_ArrayListColumns.Add("SeparatorCol1");
            f_ArrayListColumns.Add("SeparatorCol2");
            f_ArrayListColumns.Add("SeparatorCol3");
            f_ArrayListColumns.Add("SeparatorCol4");
            f_ArrayListColumns.Add("SeparatorCol5");
            // From here the names cover bond-style fields such as coupon, maturity and yield. They
            // are kept as separate entries rather than folded into the earlier price names.
            f_ArrayListColumns.Add("Coupon Rate");
            f_ArrayListColumns.Add("Maturity Date");
            f_ArrayListColumns.Add("Source");
            f_ArrayListColumns.Add("SSymbol");
            f_ArrayListColumns.Add("SSource");
            f_ArrayListColumns.Add("Yield Ask");
            f_ArrayListColumns.Add("Yield Bid");
            f_ArrayListColumns.Add("ATP");
            // Names with a unit in brackets, such as "Value(Mln)", carry that unit as part of the
            // key. "Value" alone would not match this entry under string equality.
            f_ArrayListColumns.Add("Value(Mln)");
            f_ArrayListColumns.Add("LTQ");
            f_ArrayListColumns.Add("Prev Open");
            f_ArrayListColumns.Add("Prev High");
            f_ArrayListColumns.Add("Prev Low");
            f_ArrayListColumns.Add("Prev Vol");
            f_ArrayListColumns.Add("Face Val(Rs.)");
            f_ArrayListColumns.Add("Issue Date");
            f_ArrayListColumns.Add("Last IP Date");
            f_ArrayListColumns.Add("Next IP Date");
            f_ArrayListColumns.Add("ISIN");
            f_ArrayListColumns.Add("Ratings");
            f_ArrayListColumns.Add("FREQ.");
            f_ArrayListColumns.Add("Weighted Close");
            f_ArrayListColumns.Add("Typical Price");
            f_ArrayListColumns.Add("Median Price");
            f_ArrayListColumns.Add("EPS TTM");
            f_ArrayListColumns.Add("NetSales TTM(Crs)");
            f_ArrayListColumns.Add("No of Shares");
            f_ArrayListColumns.Add("Book Val");
            f_ArrayListColumns.Add("52WkHigh Date");
            f_ArrayListColumns.Add("52WkLow Date");
            f_ArrayListColumns.Add("P/E Ratio");
            f_ArrayListColumns.Add("P/S Ratio");
            f_ArrayListColumns.Add("P/B Ratio");
            f_ArrayListColumns.Add("M.Cap(Mln)");
            f_ArrayListColumns.Add("Tenor");
            f_ArrayListColumns.Add("Mid Price");
            f_ArrayListColumns.Add("Mid Yield");
            f_ArrayListColumns.Add("News Indicator");
            f_ArrayListColumns.Add("Settlement Date");
            f_ArrayListColumns.Add("Settlement Price");
            f_ArrayListColumns.Add("Prev Settlement Price");
            f_ArrayListColumns.Add("Product Month");
            f_ArrayListColumns.Add("Market Lot");
            f_ArrayListColumns.Add("WAP");
            f_ArrayListColumns.Add("WAY");
            f_ArrayListColumns.Add("Spd Over GS");
            f_ArrayListColumns.Add("GS Base Yield");
            f_ArrayListColumns.Add("Country");
            f_ArrayListColumns.Add("Forecast");
            f_ArrayListColumns.Add("Event Time");
            f_ArrayListColumns.Add("Effective Date");
            f_ArrayListColumns.Add("Company");
            f_ArrayListColumns.Add("HeadLine");
            f_ArrayListColumns.Add("Last Traded Time");
            // Previous-period names are spelled inconsistently: some use a space ("Prev ATP"),
            // some use no separator ("PrevNetChg"), and some use a dot ("Prev.OI"). Each must be
            // matched exactly as written.
            f_ArrayListColumns.Add("Prev ATP");
            f_ArrayListColumns.Add("Prev Value(Mln)");
            f_ArrayListColumns.Add("PrevToPrevOI");
            f_ArrayListColumns.Add("PrevNetChgOI");
            f_ArrayListColumns.Add("Prev%ChgOI");
            f_ArrayListColumns.Add("PrevNetChg");
            f_ArrayListColumns.Add("Prev%Chg");
            f_ArrayListColumns.Add("Sector");
            // Interval names come in Volume, ATP, OI triples, first for the last 30 minutes and
            // then for the last hour.
            f_ArrayListColumns.Add("Last30MinsVolume");
            f_ArrayListColumns.Add("Last30MinsATP");
            f_ArrayListColumns.Add("Last30MinsOI");
            f_ArrayListColumns.Add("Last1HrVolume");
            f_ArrayListColumns.Add("Last1HrATP");
            f_ArrayListColumns.Add("Last1HrOI");
            f_ArrayListColumns.Add("Prev Deliverable Qty");
            f_ArrayListColumns.Add("Prev Beta");
            f_ArrayListColumns.Add("TBQ");
            f_ArrayListColumns.Add("TAQ");
            f_ArrayListColumns.Add("Life Time High");
            f_ArrayListColumns.Add("Life Time Low");
            f_ArrayListColumns.Add("Life Time High Date");
            f_ArrayListColumns.Add("Life Time Low Date");
            f_ArrayListColumns.Add("BuyVolume");
            f_ArrayListColumns.Add("SellVolume");
            f_ArrayListColumns.Add("PrevToPrevClose");
            f_ArrayListColumns.Add("Hist LTP");
            f_ArrayListColumns.Add("Hist OI");
            f_ArrayListColumns.Add("Div Ex.Date");
            f_ArrayListColumns.Add("Div RecordDate");
            f_ArrayListColumns.Add("Div DeclaredDate");
            f_ArrayListColumns.Add("Annual DPS");
            f_ArrayListColumns.Add("Last DPS");
            f_ArrayListColumns.Add("Next CorpType");
            f_ArrayListColumns.Add("Next CorpDate");
            // The quarterly figures appear as four blocks, for net profit, GPM, NPM, net sales and
            // EPS. Every block lists its quarters in the same order: Jan-Mar, Apr-Jun, Jul-Sep,
            // Oct-Dec. Code that steps through a block by offset can rely on four consecutive
            // entries per figure.
            f_ArrayListColumns.Add("N.Profit In Crs(Jan-Mar)");
            f_ArrayListColumns.Add("N.Profit In Crs(Apr-Jun)");
            f_ArrayListColumns.Add("N.Profit In Crs(Jul-Sep)");
            f_ArrayListColumns.Add("N.Profit In Crs(Oct-Dec)");
            f_ArrayListColumns.Add("GPM %(Jan-Mar)");
            f_ArrayListColumns.Add("GPM %(Apr-Jun)");
            f_ArrayListColumns.Add("GPM %(Jul-Sep)");
            f_ArrayListColumns.Add("GPM %(Oct-Dec)");
            f_ArrayListColumns.Add("NPM %(Jan-Mar)");
            f_ArrayListColumns.Add("NPM %(Apr-Jun)");
            f_ArrayListColumns.Add("NPM %(Jul-Sep)");
            f_ArrayListColumns.Add("NPM %(Oct-Dec)");
            f_ArrayListColumns.Add("N.Sales In Crs(Jan-Mar)");
            f_ArrayListColumns.Add("N.Sales In Crs(Apr-Jun)");
            f_ArrayListColumns.Add("N.Sales In Crs(Jul-Sep)");
            f_ArrayListColumns.Add("N.Sales In Crs(Oct-Dec)");
            f_ArrayListColumns.Add("EPS(Jan-Mar)");
            f_ArrayListColumns.Add("EPS(Apr-Jun)");
            f_ArrayListColumns.Add("EPS(Jul-Sep)");
            f_ArrayListColumns.Add("EPS(Oct-Dec)");
            // Twelve shareholding-percentage names follow, each with the holder category in
            // brackets. One of them contains a slash ("NRI/OCB"), which matters if names are ever
            // split on "/".
            f_ArrayListColumns.Add("SHP %(Promoter)");
            f_ArrayListColumns.Add("SHP %(Institutions)");
            f_ArrayListColumns.Add("SHP %(MF)");
            f_ArrayListColumns.Add("SHP %(Insurance)");
            f_ArrayListColumns.Add("SHP %(GOI)");
            f_ArrayListColumns.Add("SHP %(FII)");
            f_ArrayListColumns.Add("SHP %(Individual)");
            f_ArrayListColumns.Add("SHP %(Corporates)");
            f_ArrayListColumns.Add("SHP %(NRI/OCB)");
            f_ArrayListColumns.Add("SHP %(FDI)");
            f_ArrayListColumns.Add("SHP %(Custodians)");
            f_ArrayListColumns.Add("SHP %(Other)");
            f_ArrayListColumns.Add("Div Pay Date");
            f_ArrayListColumns.Add("WkOpen");
            f_ArrayListColumns.Add("WkHigh");
            f_ArrayListColumns.Add("WkLow");
            f_ArrayListColumns.Add("Prev.WkClose");
            f_ArrayListColumns.Add("Mth.Open");
            f_ArrayListColumns.Add("Prev.Mth.Close");
            f_ArrayListColumns.Add("Mth.High");
            f_ArrayListColumns.Add("Mth.Low");
            // The two ratio names differ only by the "(Cum.)" suffix. A prefix match on "P/C
            // Ratio" would therefore hit both.
            f_ArrayListColumns.Add("P/C Ratio");
            f_ArrayListColumns.Add("P/C Ratio(Cum.)");
            // Five numbered dated-column names, 1 to 5, come next. They are spelled with a space,
            // unlike the Col and SeparatorCol families above.
            f_ArrayListColumns.Add("Dated Column1");
            f_ArrayListColumns.Add("Dated Column2");
            f_ArrayListColumns.Add("Dated Column3");
            f_ArrayListColumns.Add("Dated Column4");
            f_ArrayListColumns.Add("Dated Column5");
            // The moving-average names start with digits, so code that expects a column name to
            // begin with a letter would reject them.
            f_ArrayListColumns.Add("20DMA");
            f_ArrayListColumns.Add("50DMA");
            f_ArrayListColumns.Add("100DMA");
            f_ArrayListColumns.Add("200DMA");
            f_ArrayListColumns.Add("Var%");
            // Strike and OI names for calls and puts come in pairs: highest, then second highest,
            // with OI before strike price in each pair.
            f_ArrayListColumns.Add("HighestCE OI");
            f_ArrayListColumns.Add("HighestCE Stk Price");
            f_ArrayListColumns.Add("Second HighestCE OI");
            f_ArrayListColumns.Add("Second HighestCE Stk Price");
            f_ArrayListColumns.Add("HighestPE OI");
            f_ArrayListColumns.Add("HighestPE Stk Price");
            f_ArrayListColumns.Add("Second HighestPE OI");
            f_ArrayListColumns.Add("Second HighestPE Stk Price");
            f_ArrayListColumns.Add("RSI 14");
            f_ArrayListColumns.Add("Prev.WkHigh");
            f_ArrayListColumns.Add("Prev.WkLow");
            f_ArrayListColumns.Add("Prev.MthHigh");
            f_ArrayListColumns.Add("Prev.MthLow");
            // This is the last name added. Any new name appended after it takes index 202 on an
            // empty start and leaves all existing indexes unchanged.
            f_ArrayListColumns.Add("5 Days Volume Average");

        }
    }
}
