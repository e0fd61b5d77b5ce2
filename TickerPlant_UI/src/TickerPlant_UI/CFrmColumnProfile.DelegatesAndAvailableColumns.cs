/*
 * Declares the delegate signatures used by the column-profile form and fills the available-columns
 * list view. PopulateAvailableColumnListBox first adds a fixed catalogue of column display names,
 * each keyed by a numeric column id written as a string. It then walks the column attributes in
 * the given CColumnInfo and removes every entry whose id is already present there, so the list
 * offers only columns not yet in that column set. On the form's first load it also fills the
 * profile combo box. It returns -1 if that step fails and 0 otherwise.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
namespace TickerPlant_UI
{
 public partial class CFrmColumnProfile : System.Windows.Forms.Form, IGeneralUIWindow
	{
        /// <summary>
        /// Both this delegate and the next take only the window object as an untyped object, so a
        /// handler has to cast it to the concrete form type it expects.
        /// </summary>
        public delegate void MDIChildrenZOrderChange(object f_objWindow);
        public delegate void UIPictureChange(object f_objWindow);
        /// <summary>
        /// Callback signature carrying the source object, the chosen profile name and the usual
        /// EventArgs. The name is given as a plain string, so handlers locate the profile by that
        /// text.
        /// </summary>
        public delegate void m_objColumnProfileProcess(object f_objMarketWatch, string f_strProfileName, System.EventArgs e);
        /// <summary>
        /// Callback signature for one column's settings: its numeric id (the same id space used as
        /// list keys below), the name to display and a formula string.
        /// </summary>
        public delegate void m_objConfigureColumn(int f_nColId, string f_strDispName, string f_strFormula);
        /// <summary>
        /// Callback signature with a single flag for the active state.
        /// </summary>
        public delegate void m_objProcessMenuItemWindow(bool f_Active);
        /// <summary>
        /// The parameter is passed by ref, so a handler can fill the caller's CColumnInfo in place
        /// or swap it for a different instance that the caller then sees.
        /// </summary>
        public delegate void m_objGetColumnInfo(ref CColumnInfo f_objColumnInfo);
        /// <summary>
        /// Rebuilds the list of columns the user can still pick. It returns 0 on success and -1
        /// only when the first-load combo fill fails. The list view is not cleared first, so the
        /// caller must start from an empty list for each id to appear once.
        /// </summary>
        private short PopulateAvailableColumnListBox(CColumnInfo f_objColumnInfo)
        {
            // Resets the sort-column text box to a fixed placeholder before the list is built, so
            // no earlier sort choice stays on display.
            m_TxtBoxSortedOn.Text = "The sort column not set.";
            // The second argument is the column id as a string. The removal loop below looks items
            // up by these same strings, so this value is what ties a list entry to a configured
            // column. For example, "Exch." is found again later as key "100".
            m_ListViewAvailableCols.AddItem("Exch.", 100.ToString());
            m_ListViewAvailableCols.AddItem("Inst.", 101.ToString());
            m_ListViewAvailableCols.AddItem("Descr.", 102.ToString());
            m_ListViewAvailableCols.AddItem("Symbol", 103.ToString());
            m_ListViewAvailableCols.AddItem("Time", 104.ToString());
            m_ListViewAvailableCols.AddItem("Scrip Code", 105.ToString());
            m_ListViewAvailableCols.AddItem("Group", 106.ToString());
            m_ListViewAvailableCols.AddItem("Bid Qty", 107.ToString());
            m_ListViewAvailableCols.AddItem("Bid", 108.ToString());
            m_ListViewAvailableCols.AddItem("Ask", 109.ToString());
            m_ListViewAvailableCols.AddItem("Ask Qty", 110.ToString());
            m_ListViewAvailableCols.AddItem("LTP", 111.ToString());
            // Entries are added in this order, not in id order. For example, LTY (135) follows LTP
            // (111), so code must never infer an id from a row's position in the list.
            m_ListViewAvailableCols.AddItem("LTY", 135.ToString());
            m_ListViewAvailableCols.AddItem("NetChg", 112.ToString());
            m_ListViewAvailableCols.AddItem("%Chg", 113.ToString());
            m_ListViewAvailableCols.AddItem("Volume", 114.ToString());
            m_ListViewAvailableCols.AddItem("OI", 115.ToString());
            m_ListViewAvailableCols.AddItem("Open", 116.ToString());
            m_ListViewAvailableCols.AddItem("High", 117.ToString());
            m_ListViewAvailableCols.AddItem("Low", 118.ToString());
            m_ListViewAvailableCols.AddItem("Close", 119.ToString());
            m_ListViewAvailableCols.AddItem("Expiry", 120.ToString());
            m_ListViewAvailableCols.AddItem("Stk Price", 121.ToString());
            m_ListViewAvailableCols.AddItem("Opt. Type", 122.ToString());
            // Ids 123 and 124 are skipped here, and 128, 129 and 198 never appear either. A
            // configured column with one of those ids therefore has no entry for the removal loop
            // to delete.
            m_ListViewAvailableCols.AddItem("Last Traded Time", 125.ToString());
            m_ListViewAvailableCols.AddItem("PQU", 126.ToString());
            m_ListViewAvailableCols.AddItem("Inst. Name", 127.ToString());
            m_ListViewAvailableCols.AddItem("52WkHigh", 136.ToString());
            m_ListViewAvailableCols.AddItem("52WkLow", 137.ToString());
            m_ListViewAvailableCols.AddItem("Prev.OI", 138.ToString());
            m_ListViewAvailableCols.AddItem("NetChgOI", 139.ToString());
            m_ListViewAvailableCols.AddItem("%ChgOI", 140.ToString());
            m_ListViewAvailableCols.AddItem("Date-Time", 141.ToString());
            
            // This block adds ids 147 onward. 142–146 are added further down as the separator
            // columns.
            m_ListViewAvailableCols.AddItem("Coupon Rate", 147.ToString());
            m_ListViewAvailableCols.AddItem("Maturity Date", 148.ToString());
            m_ListViewAvailableCols.AddItem("Source", 149.ToString());
            m_ListViewAvailableCols.AddItem("SSymbol", 150.ToString());
            m_ListViewAvailableCols.AddItem("SSource", 151.ToString());
            m_ListViewAvailableCols.AddItem("Yield Ask", 152.ToString());
            m_ListViewAvailableCols.AddItem("Yield Bid", 153.ToString());
            m_ListViewAvailableCols.AddItem("ATP", 154.ToString());
            m_ListViewAvailableCols.AddItem("Value(Mln)", 155.ToString());
            m_ListViewAvailableCols.AddItem("LTQ", 156.ToString());
            m_ListViewAvailableCols.AddItem("Prev Open", 157.ToString());
            m_ListViewAvailableCols.AddItem("Prev High", 158.ToString());
            m_ListViewAvailableCols.AddItem("Prev Low", 159.ToString());
            m_ListViewAvailableCols.AddItem("Prev Vol", 160.ToString());
            m_ListViewAvailableCols.AddItem("Face Val(Rs.)", 161.ToString());
            m_ListViewAvailableCols.AddItem("Issue Date", 162.ToString());
            m_ListViewAvailableCols.AddItem("Last IP Date", 163.ToString());
            m_ListViewAvailableCols.AddItem("Next IP Date", 164.ToString());
            m_ListViewAvailableCols.AddItem("ISIN", 165.ToString());
            m_ListViewAvailableCols.AddItem("Ratings", 166.ToString());
            m_ListViewAvailableCols.AddItem("FREQ.", 167.ToString());
            m_ListViewAvailableCols.AddItem("Weighted Close", 168.ToString());
            m_ListViewAvailableCols.AddItem("Typical Price", 169.ToString());
            m_ListViewAvailableCols.AddItem("Median Price", 170.ToString());
            m_ListViewAvailableCols.AddItem("EPS TTM", 171.ToString());
            m_ListViewAvailableCols.AddItem("NetSales TTM(Crs)", 172.ToString());
            m_ListViewAvailableCols.AddItem("No of Shares", 173.ToString());
            m_ListViewAvailableCols.AddItem("Book Val", 174.ToString());
            m_ListViewAvailableCols.AddItem("52WkHigh Date", 175.ToString());
            m_ListViewAvailableCols.AddItem("52WkLow Date", 176.ToString());
            m_ListViewAvailableCols.AddItem("P/E Ratio", 177.ToString());
            m_ListViewAvailableCols.AddItem("P/S Ratio", 178.ToString());
            m_ListViewAvailableCols.AddItem("P/B Ratio", 179.ToString());
            m_ListViewAvailableCols.AddItem("M.Cap(Mln)", 180.ToString());
            // Tenor, Mid Price, Mid Yield and News Indicator appear with ids 182, 184, 183 and 181
            // in that order, another place where list order and id order differ.
            m_ListViewAvailableCols.AddItem("Tenor", 182.ToString());
            m_ListViewAvailableCols.AddItem("Mid Price", 184.ToString());
            m_ListViewAvailableCols.AddItem("Mid Yield", 183.ToString());
            m_ListViewAvailableCols.AddItem("News Indicator", 181.ToString());
            m_ListViewAvailableCols.AddItem("Settlement Date", 185.ToString());
            m_ListViewAvailableCols.AddItem("Settlement Price", 186.ToString());
            // Prev Settlement Price uses id 200 but sits among the 18x ids, so it shows right
            // after Settlement Price.
            m_ListViewAvailableCols.AddItem("Prev Settlement Price", 200.ToString());
            m_ListViewAvailableCols.AddItem("Product Month", 187.ToString());
            m_ListViewAvailableCols.AddItem("Market Lot", 188.ToString());
            m_ListViewAvailableCols.AddItem("WAP", 189.ToString());
            m_ListViewAvailableCols.AddItem("WAY", 190.ToString());
            m_ListViewAvailableCols.AddItem("Spd Over GS", 191.ToString());
            m_ListViewAvailableCols.AddItem("GS Base Yield", 192.ToString());
            m_ListViewAvailableCols.AddItem("Country", 193.ToString());
            m_ListViewAvailableCols.AddItem("Forecast", 194.ToString());
            m_ListViewAvailableCols.AddItem("Event Time", 195.ToString());
            m_ListViewAvailableCols.AddItem("Effective Date", 196.ToString());
            m_ListViewAvailableCols.AddItem("Company", 197.ToString());
            m_ListViewAvailableCols.AddItem("HeadLine", 199.ToString());

            m_ListViewAvailableCols.AddItem("Prev ATP", 201.ToString());
            m_ListViewAvailableCols.AddItem("Prev Value(Mln)", 202.ToString());
            m_ListViewAvailableCols.AddItem("PrevToPrevOI", 203.ToString());
            m_ListViewAvailableCols.AddItem("PrevNetChgOI", 204.ToString());
            m_ListViewAvailableCols.AddItem("Prev%ChgOI", 205.ToString());
            m_ListViewAvailableCols.AddItem("PrevNetChg", 206.ToString());
            m_ListViewAvailableCols.AddItem("Prev%Chg", 207.ToString());
            m_ListViewAvailableCols.AddItem("Sector", 208.ToString());
            m_ListViewAvailableCols.AddItem("Last30MinsVolume", 209.ToString());
            m_ListViewAvailableCols.AddItem("Last30MinsATP", 210.ToString());
            m_ListViewAvailableCols.AddItem("Last30MinsOI", 211.ToString());
            m_ListViewAvailableCols.AddItem("Last1HrVolume", 212.ToString());
            m_ListViewAvailableCols.AddItem("Last1HrATP", 213.ToString());
            m_ListViewAvailableCols.AddItem("Last1HrOI", 214.ToString());
            m_ListViewAvailableCols.AddItem("Prev Deliverable Qty", 215.ToString());
            m_ListViewAvailableCols.AddItem("Prev Beta", 216.ToString());
            m_ListViewAvailableCols.AddItem("TBQ", 217.ToString());
            m_ListViewAvailableCols.AddItem("TAQ", 218.ToString());

            // BuyVolume and SellVolume (223, 224) are listed ahead of the lifetime high/low
            // columns with ids 219–222.
            m_ListViewAvailableCols.AddItem("BuyVolume", 223.ToString());
            m_ListViewAvailableCols.AddItem("SellVolume", 224.ToString());
            m_ListViewAvailableCols.AddItem("Life Time High", 219.ToString());
            m_ListViewAvailableCols.AddItem("Life Time Low", 220.ToString());
            m_ListViewAvailableCols.AddItem("Life Time High Date", 221.ToString());
            m_ListViewAvailableCols.AddItem("Life Time Low Date", 222.ToString());

            m_ListViewAvailableCols.AddItem("PrevToPrevClose", 225.ToString());
            m_ListViewAvailableCols.AddItem("Hist LTP", 226.ToString());
            m_ListViewAvailableCols.AddItem("Hist OI", 227.ToString());
            
            m_ListViewAvailableCols.AddItem("Div RecordDate", 229.ToString());
            m_ListViewAvailableCols.AddItem("Div DeclaredDate", 230.ToString());
            // Div Ex.Date has id 228 but is added after 229 and 230.
            m_ListViewAvailableCols.AddItem("Div Ex.Date", 228.ToString());
            m_ListViewAvailableCols.AddItem("Annual DPS", 231.ToString());
            m_ListViewAvailableCols.AddItem("Last DPS", 232.ToString());
            m_ListViewAvailableCols.AddItem("Next CorpType", 233.ToString());
            m_ListViewAvailableCols.AddItem("Next CorpDate", 234.ToString());
            m_ListViewAvailableCols.AddItem("N.Profit In Crs(Jan-Mar)", 235.ToString());
            m_ListViewAvailableCols.AddItem("N.Profit In Crs(Apr-Jun)", 236.ToString());
            m_ListViewAvailableCols.AddItem("N.Profit In Crs(Jul-Sep)", 237.ToString());
            m_ListViewAvailableCols.AddItem("N.Profit In Crs(Oct-Dec)", 238.ToString());
            m_ListViewAvailableCols.AddItem("GPM %(Jan-Mar)", 239.ToString());
            m_ListViewAvailableCols.AddItem("GPM %(Apr-Jun)", 240.ToString());
            m_ListViewAvailableCols.AddItem("GPM %(Jul-Sep)", 241.ToString());
            m_ListViewAvailableCols.AddItem("GPM %(Oct-Dec)", 242.ToString());
            m_ListViewAvailableCols.AddItem("NPM %(Jan-Mar)", 243.ToString());
            m_ListViewAvailableCols.AddItem("NPM %(Apr-Jun)", 244.ToString());
            m_ListViewAvailableCols.AddItem("NPM %(Jul-Sep)", 245.ToString());
            m_ListViewAvailableCols.AddItem("NPM %(Oct-Dec)", 246.ToString());
            m_ListViewAvailableCols.AddItem("N.Sales In Crs(Jan-Mar)", 247.ToString());
            m_ListViewAvailableCols.AddItem("N.Sales In Crs(Apr-Jun)", 248.ToString());
            m_ListViewAvailableCols.AddItem("N.Sales In Crs(Jul-Sep)", 249.ToString());
            m_ListViewAvailableCols.AddItem("N.Sales In Crs(Oct-Dec)", 250.ToString());
            m_ListViewAvailableCols.AddItem("EPS(Jan-Mar)", 251.ToString());
            m_ListViewAvailableCols.AddItem("EPS(Apr-Jun)", 252.ToString());
            m_ListViewAvailableCols.AddItem("EPS(Jul-Sep)", 253.ToString());
            m_ListViewAvailableCols.AddItem("EPS(Oct-Dec)", 254.ToString());
            m_ListViewAvailableCols.AddItem("SHP %(Promoter)", 255.ToString());
            m_ListViewAvailableCols.AddItem("SHP %(Institutions)", 256.ToString());
            m_ListViewAvailableCols.AddItem("SHP %(MF)", 257.ToString());
            m_ListViewAvailableCols.AddItem("SHP %(Insurance)", 258.ToString());
            m_ListViewAvailableCols.AddItem("SHP %(GOI)", 259.ToString());
            m_ListViewAvailableCols.AddItem("SHP %(FII)", 260.ToString());
            m_ListViewAvailableCols.AddItem("SHP %(Individual)", 261.ToString());
            m_ListViewAvailableCols.AddItem("SHP %(Corporates)", 262.ToString());
            m_ListViewAvailableCols.AddItem("SHP %(NRI/OCB)", 263.ToString());
            m_ListViewAvailableCols.AddItem("SHP %(FDI)", 264.ToString());
            m_ListViewAvailableCols.AddItem("SHP %(Custodians)", 265.ToString());
            m_ListViewAvailableCols.AddItem("SHP %(Other)", 266.ToString());
            m_ListViewAvailableCols.AddItem("Div Pay Date", 267.ToString());

            m_ListViewAvailableCols.AddItem("WkOpen", 268.ToString());
            m_ListViewAvailableCols.AddItem("WkHigh", 269.ToString());
            m_ListViewAvailableCols.AddItem("WkLow", 270.ToString());
            m_ListViewAvailableCols.AddItem("Prev.WkClose", 271.ToString());
            m_ListViewAvailableCols.AddItem("Mth.Open", 272.ToString());
            // Prev.Mth.Close (275) is placed before Mth.High and Mth.Low (273, 274).
            m_ListViewAvailableCols.AddItem("Prev.Mth.Close", 275.ToString());
            m_ListViewAvailableCols.AddItem("Mth.High", 273.ToString());
            m_ListViewAvailableCols.AddItem("Mth.Low", 274.ToString());
            m_ListViewAvailableCols.AddItem("P/C Ratio", 276.ToString());
            m_ListViewAvailableCols.AddItem("P/C Ratio(Cum.)", 277.ToString());
            m_ListViewAvailableCols.AddItem("Dated Column1", 278.ToString());
            m_ListViewAvailableCols.AddItem("Dated Column2", 279.ToString());
            m_ListViewAvailableCols.AddItem("Dated Column3", 280.ToString());
            m_ListViewAvailableCols.AddItem("Dated Column4", 281.ToString());
            m_ListViewAvailableCols.AddItem("Dated Column5", 282.ToString());

            m_ListViewAvailableCols.AddItem("20DMA", 283.ToString());
            m_ListViewAvailableCols.AddItem("50DMA", 284.ToString());
            m_ListViewAvailableCols.AddItem("100DMA", 285.ToString());
            m_ListViewAvailableCols.AddItem("200DMA", 286.ToString());
            m_ListViewAvailableCols.AddItem("Var%", 287.ToString());

            // Col1–Col5 use the low ids 130–134, while Col6–Col10 below use 296–300. The generic
            // columns are therefore not one contiguous id range.
            m_ListViewAvailableCols.AddItem("Col1", 130.ToString());
            m_ListViewAvailableCols.AddItem("Col2", 131.ToString());
            m_ListViewAvailableCols.AddItem("Col3", 132.ToString());
            m_ListViewAvailableCols.AddItem("Col4", 133.ToString());
            m_ListViewAvailableCols.AddItem("Col5", 134.ToString());

            m_ListViewAvailableCols.AddItem("Col6", 296.ToString());
            m_ListViewAvailableCols.AddItem("Col7", 297.ToString());
            m_ListViewAvailableCols.AddItem("Col8", 298.ToString());
            m_ListViewAvailableCols.AddItem("Col9", 299.ToString());
            m_ListViewAvailableCols.AddItem("Col10", 300.ToString());
            // The five separator columns take ids 142–146, the gap left between Date-Time (141)
            // and Coupon Rate (147).
            m_ListViewAvailableCols.AddItem("SeparatorCol1", 142.ToString());
            m_ListViewAvailableCols.AddItem("SeparatorCol2", 143.ToString());
            m_ListViewAvailableCols.AddItem("SeparatorCol3", 144.ToString());
            m_ListViewAvailableCols.AddItem("SeparatorCol4", 145.ToString());
            m_ListViewAvailableCols.AddItem("SeparatorCol5", 146.ToString());
            // The highest and second-highest CE/PE entries come in OI / strike price pairs with
            // consecutive ids, 288 through 295.
            m_ListViewAvailableCols.AddItem("HighestCE OI", 288.ToString());
            m_ListViewAvailableCols.AddItem("HighestCE Stk Price", 289.ToString());
            m_ListViewAvailableCols.AddItem("Second HighestCE OI", 290.ToString());
            m_ListViewAvailableCols.AddItem("Second HighestCE Stk Price", 291.ToString());
            m_ListViewAvailableCols.AddItem("HighestPE OI", 292.ToString());
            m_ListViewAvailableCols.AddItem("HighestPE Stk Price", 293.ToString());
            m_ListViewAvailableCols.AddItem("Second HighestPE OI", 294.ToString());
            m_ListViewAvailableCols.AddItem("Second HighestPE Stk Price", 295.ToString());
            m_ListViewAvailableCols.AddItem("RSI 14", 301.ToString());
            m_ListViewAvailableCols.AddItem("Prev.WkHigh", 302.ToString());
            m_ListViewAvailableCols.AddItem("Prev.WkLow", 303.ToString());
            m_ListViewAvailableCols.AddItem("Prev.MthHigh", 304.ToString());
            m_ListViewAvailableCols.AddItem("Prev.MthLow", 305.ToString());
            // Id 306 is the last entry added, and it is the highest id in this list.
            m_ListViewAvailableCols.AddItem("5 Days Volume Average", 306.ToString());
           

            // The enumerator is used without a typed cast on the collection, so each element is
            // cast to CColumnAttributes by hand inside the loop.
            IEnumerator leColumnAttribute;
            CColumnAttributes loColumnAttributes;
            int lnColumnId;
            // Any exception in the removal pass is caught and ignored. This includes a null
            // f_objColumnInfo or m_objColumnAttr, or an element that is not a CColumnAttributes.
            // Columns handled before the failure stay removed, the rest stay listed, and the
            // method still goes on to the first-load step and can return 0.
            try
            {
                // The removal pass reads m_objColumnAttr only through the enumerator, so any
                // collection that yields CColumnAttributes items works here.
                leColumnAttribute = f_objColumnInfo.m_objColumnAttr.GetEnumerator();
                while (leColumnAttribute.MoveNext())
                {
                    loColumnAttributes = (CColumnAttributes)leColumnAttribute.Current;
                    // The id is read from the m_nColoumnId field. It is compared as a string
                    // against the keys added above, so it must use the same numbering to match.
                    lnColumnId = loColumnAttributes.m_nColoumnId;
                    // The ContainsKey check makes duplicate or unknown ids harmless. A second
                    // occurrence of an id finds nothing left to remove, and an id never added
                    // (such as 123) is skipped.
                    if (m_ListViewAvailableCols.Items.ContainsKey(lnColumnId.ToString()))
                    {
                        // Removing by key drops the entry from the available list, so a column
                        // already in the given set cannot be picked a second time. For example, a
                        // set holding ids 111 and 114 leaves LTP and Volume out of the list.
                        m_ListViewAvailableCols.Items.RemoveByKey(lnColumnId.ToString());
                    }
                }
            }
            catch (System.Exception)
            {
            }
            // The combo box is filled only while m_bFirstLoad is true. This method reads the flag
            // but never changes it.
            if (true == m_bFirstLoad)
            {
                // FillColumnProfileComboBox reports failure as -1. Any other return value counts
                // as success.
                if (-1 == FillColumnProfileComboBox())
                {
                    // Logs the failed combo fill against the column-profile log file, then passes
                    // the failure back as -1. The available-columns list has already been built
                    // and filtered by this point.
                    CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME, "PopulateAvailableColumnListBox()", "FillColumnProfileComboBox() Failed.", (short)3);
                    return -1;
                }
            }
            // 0 is returned when the combo step succeeds or is skipped. It is also returned when
            // the removal pass threw, because that exception was swallowed above.
            return 0;
        }
    }
}
