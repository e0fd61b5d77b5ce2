/*
 * Fills and edits the two column-picker lists of the quick watch form, and maps segment,
 * instrument and message type numbers to a message code. Three populate methods each clear both
 * ListViews and refill them with a fixed set of captions. Each item carries a numeric code as its
 * image key and a Name used as its lookup key. The combo filler offers three view names and
 * selects the first, and a separate method sets four static flags on CCommonFunctions to true. The
 * Add and Remove click handlers move highlighted items between the two lists, skipping an item
 * whose Name key and caption are already there. GetMsgCode writes its ref argument only for
 * recognised combinations, so the caller's starting value is the fallback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_Common;

namespace NorbeRa
{
    public partial class CFrmQuickWatch : CFormBase
    {
        /// <summary>
        /// Builds the largest layout: 83 captions in the available list (codes 101 to 218, with
        /// gaps) and 19 default captions in the selected list (codes 100 to 126). Any exception is
        /// swallowed by the empty catch, so a failure part-way leaves both lists filled only up to
        /// the failing line, with no message shown.
        /// </summary>
        public void addItemForRealTime()
        {
            try
            {
                // Both lists are emptied first, because the Name assignments below address items
                // by fixed index (0, 1, 2 and so on) and would land on the wrong item if older
                // entries were still present.
                if (m_ListViewAvailableCols.Items.Count != 0)
                {
                    m_ListViewAvailableCols.Items.Clear();
                }
                if (m_ListViewSelectedCols.Items.Count != 0)
                {
                    m_ListViewSelectedCols.Items.Clear();
                }
                // This uses the ListView Add(text, imageKey) overload, so the caption becomes Text
                // and the code string, here "101", becomes ImageKey. The call returns the new
                // item, but the code reaches it again through its index instead.
                m_ListViewAvailableCols.Items.Add("Inst.".Trim(), 101.ToString());
                // The index must match the count of items added so far. Inserting or removing an
                // Add call above this point means renumbering every later index, or Names end up
                // on the wrong captions.
                m_ListViewAvailableCols.Items[0].Name = "Inst.";
                m_ListViewAvailableCols.Items.Add("Symbol".Trim(), 103.ToString());
                m_ListViewAvailableCols.Items[1].Name = "Symbol";
                m_ListViewAvailableCols.Items.Add("Scrip Code".Trim(), 105.ToString());
                m_ListViewAvailableCols.Items[2].Name = "Scrip Code";
                m_ListViewAvailableCols.Items.Add("Group".Trim(), 106.ToString());
                m_ListViewAvailableCols.Items[3].Name = "Group";
                m_ListViewAvailableCols.Items.Add("Stk Price".Trim(), 121.ToString());
                m_ListViewAvailableCols.Items[4].Name = "Stk Price";
                m_ListViewAvailableCols.Items.Add("Opt. Type".Trim(), 122.ToString());
                m_ListViewAvailableCols.Items[5].Name = "Opt. Type";
                m_ListViewAvailableCols.Items.Add("Inst. Name".Trim(), 127.ToString());
                m_ListViewAvailableCols.Items[6].Name = "Inst. Name";
                m_ListViewAvailableCols.Items.Add("LTY".Trim(), 135.ToString());
                m_ListViewAvailableCols.Items[7].Name = "LTY";
                m_ListViewAvailableCols.Items.Add("52WkHigh".Trim(), 136.ToString());
                m_ListViewAvailableCols.Items[8].Name = "52WkHigh";
                m_ListViewAvailableCols.Items.Add("52WkLow".Trim(), 137.ToString());
                m_ListViewAvailableCols.Items[9].Name = "52WkLow";
                m_ListViewAvailableCols.Items.Add("Prev.OI".Trim(), 138.ToString());
                m_ListViewAvailableCols.Items[10].Name = "Prev.OI";
                m_ListViewAvailableCols.Items.Add("NetChgOI".Trim(), 139.ToString());
                m_ListViewAvailableCols.Items[11].Name = "NetChgOI";
                m_ListViewAvailableCols.Items.Add("%ChgOI".Trim(), 140.ToString());
                m_ListViewAvailableCols.Items[12].Name = "%ChgOI";
                m_ListViewAvailableCols.Items.Add("Date-Time".Trim(), 141.ToString());
                m_ListViewAvailableCols.Items[13].Name = "Date-Time";
                m_ListViewAvailableCols.Items.Add("Coupon Rate".Trim(), 147.ToString());
                m_ListViewAvailableCols.Items[14].Name = "Coupon Rate";
                m_ListViewAvailableCols.Items.Add("Maturity Date".Trim(), 148.ToString());
                m_ListViewAvailableCols.Items[15].Name = "Maturity Date";
                m_ListViewAvailableCols.Items.Add("Source".Trim(), 149.ToString());
                m_ListViewAvailableCols.Items[16].Name = "Source";
                m_ListViewAvailableCols.Items.Add("SSymbol".Trim(), 150.ToString());
                m_ListViewAvailableCols.Items[17].Name = "SSymbol";
                m_ListViewAvailableCols.Items.Add("SSource".Trim(), 151.ToString());
                m_ListViewAvailableCols.Items[18].Name = "SSource";
                m_ListViewAvailableCols.Items.Add("Yield Ask".Trim(), 152.ToString());
                m_ListViewAvailableCols.Items[19].Name = "Yield Ask";
                m_ListViewAvailableCols.Items.Add("Yield Bid".Trim(), 153.ToString());
                m_ListViewAvailableCols.Items[20].Name = "Yield Bid";
                m_ListViewAvailableCols.Items.Add("ATP".Trim(), 154.ToString());
                m_ListViewAvailableCols.Items[21].Name = "ATP";
                m_ListViewAvailableCols.Items.Add("Value(Mln)".Trim(), 155.ToString());
                m_ListViewAvailableCols.Items[22].Name = "Value(Mln)";
                m_ListViewAvailableCols.Items.Add("LTQ".Trim(), 156.ToString());
                m_ListViewAvailableCols.Items[23].Name = "LTQ";
                m_ListViewAvailableCols.Items.Add("Prev Open".Trim(), 157.ToString());
                m_ListViewAvailableCols.Items[24].Name = "Prev Open";
                m_ListViewAvailableCols.Items.Add("Prev High".Trim(), 158.ToString());
                m_ListViewAvailableCols.Items[25].Name = "Prev High";
                m_ListViewAvailableCols.Items.Add("Prev Low".Trim(), 159.ToString());
                m_ListViewAvailableCols.Items[26].Name = "Prev Low";
                m_ListViewAvailableCols.Items.Add("Prev Vol".Trim(), 160.ToString());
                m_ListViewAvailableCols.Items[27].Name = "Prev Vol";
                m_ListViewAvailableCols.Items.Add("Face Val(Rs.)".Trim(), 161.ToString());
                m_ListViewAvailableCols.Items[28].Name = "Face Val(Rs.)";
                m_ListViewAvailableCols.Items.Add("Issue Date".Trim(), 162.ToString());
                m_ListViewAvailableCols.Items[29].Name = "Issue Date";
                m_ListViewAvailableCols.Items.Add("Last IP Date".Trim(), 163.ToString());
                m_ListViewAvailableCols.Items[30].Name = "Last IP Date";
                m_ListViewAvailableCols.Items.Add("Next IP Date".Trim(), 164.ToString());
                m_ListViewAvailableCols.Items[31].Name = "Next IP Date";
                m_ListViewAvailableCols.Items.Add("ISIN".Trim(), 165.ToString());
                m_ListViewAvailableCols.Items[32].Name = "ISIN";
                m_ListViewAvailableCols.Items.Add("Ratings".Trim(), 166.ToString());
                m_ListViewAvailableCols.Items[33].Name = "Ratings";
                m_ListViewAvailableCols.Items.Add("FREQ.".Trim(), 167.ToString());
                m_ListViewAvailableCols.Items[34].Name = "FREQ.";
                m_ListViewAvailableCols.Items.Add("Weighted Close".Trim(), 168.ToString());
                m_ListViewAvailableCols.Items[35].Name = "Weighted Close";
                m_ListViewAvailableCols.Items.Add("Typical Price".Trim(), 169.ToString());
                m_ListViewAvailableCols.Items[36].Name = "Typical Price";
                m_ListViewAvailableCols.Items.Add("Median Price".Trim(), 170.ToString());
                m_ListViewAvailableCols.Items[37].Name = "Median Price";
                m_ListViewAvailableCols.Items.Add("EPS TTM".Trim(), 171.ToString());
                m_ListViewAvailableCols.Items[38].Name = "EPS TTM";
                m_ListViewAvailableCols.Items.Add("NetSales TTM(Crs)".Trim(), 172.ToString());
                m_ListViewAvailableCols.Items[39].Name = "NetSales TTM(Crs)";
                m_ListViewAvailableCols.Items.Add("No of Shares".Trim(), 173.ToString());
                m_ListViewAvailableCols.Items[40].Name = "No of Shares";
                m_ListViewAvailableCols.Items.Add("Book Val".Trim(), 174.ToString());
                m_ListViewAvailableCols.Items[41].Name = "Book Val";
                m_ListViewAvailableCols.Items.Add("52WkHigh Date".Trim(), 175.ToString());
                m_ListViewAvailableCols.Items[42].Name = "52WkHigh Date";
                m_ListViewAvailableCols.Items.Add("52WkLow Date".Trim(), 176.ToString());
                m_ListViewAvailableCols.Items[43].Name = "52WkLow Date";
                m_ListViewAvailableCols.Items.Add("P/E Ratio".Trim(), 177.ToString());
                m_ListViewAvailableCols.Items[44].Name = "P/E Ratio";
                m_ListViewAvailableCols.Items.Add("P/S Ratio".Trim(), 178.ToString());
                m_ListViewAvailableCols.Items[45].Name = "P/S Ratio";
                m_ListViewAvailableCols.Items.Add("P/B Ratio".Trim(), 179.ToString());
                m_ListViewAvailableCols.Items[46].Name = "P/B Ratio";
                m_ListViewAvailableCols.Items.Add("M.Cap(Mln)".Trim(), 180.ToString());
                m_ListViewAvailableCols.Items[47].Name = "M.Cap(Mln)";
                m_ListViewAvailableCols.Items.Add("News Indicator".Trim(), 181.ToString());
                // Unlike every other item in this method, this Name differs from the caption, so a
                // lookup by the key "News Indicator" finds nothing.
                m_ListViewAvailableCols.Items[48].Name = "BlankCell";

                #region Added new Columns for Add Bond Fields For Matrix

                // The bond columns continue the code sequence from 182 to 192 and occupy indexes
                // 49 to 59.
                m_ListViewAvailableCols.Items.Add("Tenor".Trim(), 182.ToString());
                m_ListViewAvailableCols.Items[49].Name = "Tenor";
                m_ListViewAvailableCols.Items.Add("Mid Yield".Trim(), 183.ToString());
                m_ListViewAvailableCols.Items[50].Name = "Mid Yield";
                m_ListViewAvailableCols.Items.Add("Mid Price".Trim(), 184.ToString());
                m_ListViewAvailableCols.Items[51].Name = "Mid Price";
                m_ListViewAvailableCols.Items.Add("Settlement Date".Trim(), 185.ToString());
                m_ListViewAvailableCols.Items[52].Name = "Settlement Date";
                m_ListViewAvailableCols.Items.Add("Settlement Price".Trim(), 186.ToString());
                m_ListViewAvailableCols.Items[53].Name = "Settlement Price";
                m_ListViewAvailableCols.Items.Add("Product Month".Trim(), 187.ToString());
                m_ListViewAvailableCols.Items[54].Name = "Product Month";
                m_ListViewAvailableCols.Items.Add("Market Lot".Trim(), 188.ToString());
                m_ListViewAvailableCols.Items[55].Name = "Market Lot";
                m_ListViewAvailableCols.Items.Add("WAP".Trim(), 189.ToString());
                m_ListViewAvailableCols.Items[56].Name = "WAP";
                m_ListViewAvailableCols.Items.Add("WAY".Trim(), 190.ToString());
                m_ListViewAvailableCols.Items[57].Name = "WAY";
                m_ListViewAvailableCols.Items.Add("Spd Over GS".Trim(), 191.ToString());
                m_ListViewAvailableCols.Items[58].Name = "Spd Over GS";
                m_ListViewAvailableCols.Items.Add("GS Base Yield".Trim(), 192.ToString());
                m_ListViewAvailableCols.Items[59].Name = "GS Base Yield";
                #endregion

                #region Added new Columns for Add Economic Fields For Matrix

                // Four economic columns take codes 193 to 196 at indexes 60 to 63.
                m_ListViewAvailableCols.Items.Add("Country".Trim(), 193.ToString());
                m_ListViewAvailableCols.Items[60].Name = "Country";
                m_ListViewAvailableCols.Items.Add("Forecast".Trim(), 194.ToString());
                m_ListViewAvailableCols.Items[61].Name = "Forecast";
                m_ListViewAvailableCols.Items.Add("Event Time".Trim(), 195.ToString());
                m_ListViewAvailableCols.Items[62].Name = "Event Time";
                m_ListViewAvailableCols.Items.Add("Effective Date".Trim(), 196.ToString());
                m_ListViewAvailableCols.Items[63].Name = "Effective Date";

                #endregion

                // Code 198 is skipped: Company takes 197 and the next item, HeadLine, takes 199.
                m_ListViewAvailableCols.Items.Add("Company".Trim(), 197.ToString());
                m_ListViewAvailableCols.Items[64].Name = "Company";

                #region Added new Columns for Add Event News Fields For Matrix

                // HeadLine sits at index 65, and its Name is set to the same key as News Indicator
                // at index 48.
                m_ListViewAvailableCols.Items.Add("HeadLine".Trim(), 199.ToString());
                m_ListViewAvailableCols.Items[65].Name = "BlankCell";

                #endregion

                #region Added New Quick Watch Columns For Prev Data
                // The previous-data columns take codes 200 to 207 at indexes 66 to 73, and Sector
                // follows with 208 at index 74.
                m_ListViewAvailableCols.Items.Add("Prev Settlement Price".Trim(), 200.ToString());
                m_ListViewAvailableCols.Items[66].Name = "Prev Settlement Price";
                m_ListViewAvailableCols.Items.Add("Prev ATP".Trim(), 201.ToString());
                m_ListViewAvailableCols.Items[67].Name = "Prev ATP";
                m_ListViewAvailableCols.Items.Add("Prev Value(Mln)".Trim(), 202.ToString());
                m_ListViewAvailableCols.Items[68].Name = "Prev Value(Mln)";
                m_ListViewAvailableCols.Items.Add("PrevToPrevOI".Trim(), 203.ToString());
                m_ListViewAvailableCols.Items[69].Name = "PrevToPrevOI";
                m_ListViewAvailableCols.Items.Add("PrevNetChgOI".Trim(), 204.ToString());
                m_ListViewAvailableCols.Items[70].Name = "PrevNetChgOI";
                m_ListViewAvailableCols.Items.Add("Prev%ChgOI".Trim(), 205.ToString());
                m_ListViewAvailableCols.Items[71].Name = "Prev%ChgOI";
                m_ListViewAvailableCols.Items.Add("PrevNetChg".Trim(), 206.ToString());
                m_ListViewAvailableCols.Items[72].Name = "PrevNetChg";
                m_ListViewAvailableCols.Items.Add("Prev%Chg".Trim(), 207.ToString());
                m_ListViewAvailableCols.Items[73].Name = "Prev%Chg";
                #endregion
                m_ListViewAvailableCols.Items.Add("Sector".Trim(), 208.ToString());
                m_ListViewAvailableCols.Items[74].Name = "Sector";

                #region Added New Quick Watch Columns For Percentage Data
                // Time-window columns take codes 209 to 214 at indexes 75 to 80.
                m_ListViewAvailableCols.Items.Add("Last30MinsVolume".Trim(), 209.ToString());
                m_ListViewAvailableCols.Items[75].Name = "Last30MinsVolume";
                m_ListViewAvailableCols.Items.Add("Last30MinsATP".Trim(), 210.ToString());
                m_ListViewAvailableCols.Items[76].Name = "Last30MinsATP";
                m_ListViewAvailableCols.Items.Add("Last30MinsOI".Trim(), 211.ToString());
                m_ListViewAvailableCols.Items[77].Name = "Last30MinsOI";
                m_ListViewAvailableCols.Items.Add("Last1HrVolume".Trim(), 212.ToString());
                m_ListViewAvailableCols.Items[78].Name = "Last1HrVolume";
                m_ListViewAvailableCols.Items.Add("Last1HrATP".Trim(), 213.ToString());
                m_ListViewAvailableCols.Items[79].Name = "Last1HrATP";
                m_ListViewAvailableCols.Items.Add("Last1HrOI".Trim(), 214.ToString());
                m_ListViewAvailableCols.Items[80].Name = "Last1HrOI";
                #endregion
                #region Beta And Deliverable Qty
                // These two take codes 217 and 218. Codes 215 and 216 do not appear in this
                // method, but the tick layout uses them for AskPrice and TickVolume.
                m_ListViewAvailableCols.Items.Add("Prev Beta".Trim(), 217.ToString());
                m_ListViewAvailableCols.Items[81].Name = "Prev Beta";
                m_ListViewAvailableCols.Items.Add("Prev Deliverable Qty".Trim(), 218.ToString());
                m_ListViewAvailableCols.Items[82].Name = "Prev Deliverable Qty";
                #endregion

                // Default selected columns start at index 0 of the second list, which was emptied
                // above, so their indexes restart independently of the available list.
                m_ListViewSelectedCols.Items.Add("Exch.".Trim(), 100.ToString());
                m_ListViewSelectedCols.Items[0].Name = "Exch.";
                m_ListViewSelectedCols.Items.Add("Descr.".Trim(), 102.ToString());
                m_ListViewSelectedCols.Items[1].Name = "Descr.";
                m_ListViewSelectedCols.Items.Add("Time".Trim(), 104.ToString());
                m_ListViewSelectedCols.Items[2].Name = "Time";
                m_ListViewSelectedCols.Items.Add("Bid Qty".Trim(), 107.ToString());
                m_ListViewSelectedCols.Items[3].Name = "Bid Qty";
                m_ListViewSelectedCols.Items.Add("Bid".Trim(), 108.ToString());
                m_ListViewSelectedCols.Items[4].Name = "Bid";
                m_ListViewSelectedCols.Items.Add("Ask".Trim(), 109.ToString());
                m_ListViewSelectedCols.Items[5].Name = "Ask";
                m_ListViewSelectedCols.Items.Add("Ask Qty".Trim(), 110.ToString());
                m_ListViewSelectedCols.Items[6].Name = "Ask Qty";
                m_ListViewSelectedCols.Items.Add("LTP".Trim(), 111.ToString());
                m_ListViewSelectedCols.Items[7].Name = "LTP";
                m_ListViewSelectedCols.Items.Add("NetChg".Trim(), 112.ToString());
                m_ListViewSelectedCols.Items[8].Name = "NetChg";
                m_ListViewSelectedCols.Items.Add("%Chg".Trim(), 113.ToString());
                m_ListViewSelectedCols.Items[9].Name = "%Chg";
                m_ListViewSelectedCols.Items.Add("Volume".Trim(), 114.ToString());
                m_ListViewSelectedCols.Items[10].Name = "Volume";
                m_ListViewSelectedCols.Items.Add("OI".Trim(), 115.ToString());
                m_ListViewSelectedCols.Items[11].Name = "OI";
                m_ListViewSelectedCols.Items.Add("Open".Trim(), 116.ToString());
                m_ListViewSelectedCols.Items[12].Name = "Open";
                m_ListViewSelectedCols.Items.Add("High".Trim(), 117.ToString());
                m_ListViewSelectedCols.Items[13].Name = "High";
                m_ListViewSelectedCols.Items.Add("Low".Trim(), 118.ToString());
                m_ListViewSelectedCols.Items[14].Name = "Low";
                m_ListViewSelectedCols.Items.Add("Close".Trim(), 119.ToString());
                m_ListViewSelectedCols.Items[15].Name = "Close";
                m_ListViewSelectedCols.Items.Add("Last Traded Time".Trim(), 125.ToString());
                m_ListViewSelectedCols.Items[16].Name = "Last Traded Time";
                m_ListViewSelectedCols.Items.Add("PQU".Trim(), 126.ToString());
                m_ListViewSelectedCols.Items[17].Name = "PQU";
                // Expiry carries code 120 yet is added last, after 125 and 126, so the selected
                // list is not in code order. Its index 18 must still equal its position.
                m_ListViewSelectedCols.Items.Add("Expiry".Trim(), 120.ToString());
                m_ListViewSelectedCols.Items[18].Name = "Expiry";
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Builds the tick layout: four price captions (codes 116 to 119) are left available, and
        /// nine captions are preselected. Like the real-time method, it clears first and swallows
        /// any exception.
        /// </summary>
        public void addItemForTickWatch()
        {
            try
            {
                if (m_ListViewAvailableCols.Items.Count != 0)
                {
                    m_ListViewAvailableCols.Items.Clear();
                }
                if (m_ListViewSelectedCols.Items.Count != 0)
                {
                    m_ListViewSelectedCols.Items.Clear();
                }

                // Here the Name keys follow a different scheme from the captions, for example
                // "Open" with the key "nOpeningPrice". The duplicate checks in the Add and Remove
                // handlers therefore compare against these keys, not the visible text.
                m_ListViewAvailableCols.Items.Add("Open", 116.ToString());
                m_ListViewAvailableCols.Items[0].Name = "nOpeningPrice";
                m_ListViewAvailableCols.Items.Add("High", 117.ToString());
                m_ListViewAvailableCols.Items[1].Name = "nHighPrice";
                m_ListViewAvailableCols.Items.Add("Low", 118.ToString());
                m_ListViewAvailableCols.Items[2].Name = "nLowPrice";
                m_ListViewAvailableCols.Items.Add("Close", 119.ToString());
                m_ListViewAvailableCols.Items[3].Name = "nClosingPrice";

                // DateTime reuses code 141, which the real-time layout captions "Date-Time". Bid
                // Qty, LTP, Ask Qty, Volume and OI reuse their real-time codes as well.
                m_ListViewSelectedCols.Items.Add("DateTime", 141.ToString());
                m_ListViewSelectedCols.Items[0].Name = "dtDateTime";
                m_ListViewSelectedCols.Items.Add("Bid Qty", 107.ToString());
                m_ListViewSelectedCols.Items[1].Name = "nBestBuyQty";
                m_ListViewSelectedCols.Items.Add("Bid Price", 108.ToString());
                m_ListViewSelectedCols.Items[2].Name = "nBestBuyPrice";
                m_ListViewSelectedCols.Items.Add("LTP", 111.ToString());
                m_ListViewSelectedCols.Items[3].Name = "nLTP";
                // AskPrice takes code 215 rather than the 109 that the real-time layout uses for
                // Ask, so image keys differ between the two layouts for the ask side.
                m_ListViewSelectedCols.Items.Add("AskPrice", 215.ToString());
                m_ListViewSelectedCols.Items[4].Name = "nBestSellPrice";
                m_ListViewSelectedCols.Items.Add("Ask Qty", 110.ToString());
                m_ListViewSelectedCols.Items[5].Name = "nBestSellQty";
                // TickVolume (216) is preselected together with Volume (114), so both codes appear
                // in this layout.
                m_ListViewSelectedCols.Items.Add("TickVolume", 216.ToString());
                m_ListViewSelectedCols.Items[6].Name = "TickVolume";
                m_ListViewSelectedCols.Items.Add("Volume", 114.ToString());
                m_ListViewSelectedCols.Items[7].Name = "Volume";
                m_ListViewSelectedCols.Items.Add("OI", 115.ToString());
                m_ListViewSelectedCols.Items[8].Name = "nOpenInterest";
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Builds the market movement layout: five captions available and four preselected
        /// (DateTime plus Open, High and Low). It clears first and swallows any exception, the same
        /// as the other two populate methods.
        /// </summary>
        public void AddItemForMarketMovement()
        {
            try
            {
                if (m_ListViewAvailableCols.Items.Count != 0)
                {
                    m_ListViewAvailableCols.Items.Clear();
                }
                if (m_ListViewSelectedCols.Items.Count != 0)
                {
                    m_ListViewSelectedCols.Items.Clear();
                }

                // Volume keeps the key "Volume" as in the tick layout, while OI and Close reuse
                // the tick layout's keys "nOpenInterest" and "nClosingPrice".
                m_ListViewAvailableCols.Items.Add("Volume", 114.ToString());
                m_ListViewAvailableCols.Items[0].Name = "Volume";
                m_ListViewAvailableCols.Items.Add("OI", 115.ToString());
                m_ListViewAvailableCols.Items[1].Name = "nOpenInterest";
                m_ListViewAvailableCols.Items.Add("Close", 119.ToString());
                m_ListViewAvailableCols.Items[2].Name = "nClosingPrice";
                // Codes 108 and 215 match the tick layout, but the keys here are "nBidRate" and
                // "nAskRate" instead of "nBestBuyPrice" and "nBestSellPrice". Keys for the same
                // code are not shared across layouts.
                m_ListViewAvailableCols.Items.Add("Bid Price", 108.ToString());
                m_ListViewAvailableCols.Items[3].Name = "nBidRate";
                m_ListViewAvailableCols.Items.Add("AskPrice", 215.ToString());
                m_ListViewAvailableCols.Items[4].Name = "nAskRate";
                // Selected items are added right after the available ones within the same try, and
                // their indexes again start at 0 in the second list.
                m_ListViewSelectedCols.Items.Add("DateTime", 141.ToString());
                m_ListViewSelectedCols.Items[0].Name = "dtDateTime";
                m_ListViewSelectedCols.Items.Add("Open", 116.ToString());
                m_ListViewSelectedCols.Items[1].Name = "nOpeningPrice";
                m_ListViewSelectedCols.Items.Add("High", 117.ToString());
                m_ListViewSelectedCols.Items[2].Name = "nHighPrice";
                m_ListViewSelectedCols.Items.Add("Low", 118.ToString());
                m_ListViewSelectedCols.Items[3].Name = "nLowPrice";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the three view names in a fixed order. Unlike the populate methods, it has no
        /// try/catch, so an exception here reaches the caller.
        /// </summary>
        public void fillm_ComboSelectFieldComboBox()
        {
            if (m_ComboSelectField.Items.Count != 0)
            {
                m_ComboSelectField.Items.Clear();
            }
            m_ComboSelectField.Items.Add("Market Watch");
            m_ComboSelectField.Items.Add("Tick Watch");
            m_ComboSelectField.Items.Add("Market Movement");
            // Index 0 picks "Market Watch". Setting SelectedIndex raises the combo's
            // SelectedIndexChanged event when the index actually changes, so any handler attached
            // to it runs during this call.
            m_ComboSelectField.SelectedIndex = 0;
        }

        /// <summary>
        /// The four flags are static members reached through the type name, so setting them here
        /// affects every reader of CCommonFunctions in the process, not only this form.
        /// </summary>
        public void setMenuItemDefaultProperties()
        {
            CCommonFunctions.AllChecked = true;
            CCommonFunctions.Equity = true;
            CCommonFunctions.Commodity = true;
            CCommonFunctions.Forex = true;
        }

        //for add selected columns
        private void button2_Click(object sender, EventArgs e)
        {
            // Moves every highlighted item from the available list to the selected list. The first
            // pass removes and collects the items, and the second pass appends them in order. Any
            // exception is swallowed.
            try
            {
                // With nothing highlighted, nothing is moved and the warning below is shown
                // instead.
                if (m_ListViewAvailableCols.SelectedItems.Count != 0)
                {
                    // Keyed by the item's position within SelectedItems. Because each position 0
                    // to n-1 is added exactly once, the keys end up as exactly 0 to n-1.
                    SortedList<int, ListViewItem> sortedlist = new SortedList<int, ListViewItem>();
                    // The loop runs backwards because removing an item from Items also removes it
                    // from SelectedItems. Walking from the end keeps the lower positions still to
                    // be read valid. For example, with three highlighted items, positions 2, 1 and
                    // 0 are read in that order.
                    for (int i = m_ListViewAvailableCols.SelectedItems.Count - 1; i >= 0; i--)
                    {
                        // A clone is taken before removal so that the collected item belongs to no
                        // ListView and can later be added to the other one. Name is copied
                        // explicitly rather than relying on the clone to carry the key.
                        ListViewItem lvi = (ListViewItem)m_ListViewAvailableCols.SelectedItems[i].Clone();
                        lvi.Name = m_ListViewAvailableCols.SelectedItems[i].Name;
                        m_ListViewAvailableCols.Items.Remove(m_ListViewAvailableCols.SelectedItems[i]);
                        if (!sortedlist.ContainsValue(lvi))
                        {
                            sortedlist.Add(i, lvi);
                        }
                    }
                    // The indexer on a SortedList takes a key, not a position. This works only
                    // because the keys are exactly 0 to Count-1. With three items, keys 0, 1 and 2
                    // are read, so items are appended in their original on-screen selection order.
                    for (int i = 0; i <= sortedlist.Count - 1; i++)
                    {
                        // Cloned again, with the Name copied again, so the item added to the
                        // target list is separate from the one stored in the sorted list.
                        ListViewItem lvi = (ListViewItem)sortedlist[i].Clone();
                        lvi.Name = sortedlist[i].Name;
                        // An item counts as a duplicate only when the target list holds its Name
                        // key with the same caption; "News Indicator" and "HeadLine" share the
                        // key "BlankCell" and are both added.
                        if (m_ListViewSelectedCols.Items.IndexOfKey(lvi.Name) < 0 || m_ListViewSelectedCols.Items[m_ListViewSelectedCols.Items.IndexOfKey(lvi.Name)].Text != lvi.Text)
                        {
                            m_ListViewSelectedCols.Items.Add(lvi);
                        }
                    }
                    // Both select-all boxes are cleared after an add, since the highlighted set no
                    // longer matches either list. Changing Checked raises their CheckedChanged
                    // events if any handler is attached.
                    m_CheckBoxSelAllAvailCol.Checked = false;
                    m_ChkBoxSelAllSelectedCol.Checked = false;
                }
                else
                {
                    // Shown only when no item is highlighted in the available list.
                    MessageBox.Show("Please Select The Columns To Add.", "Quick Watch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Function to handle Remove button events.
        /// </summary>
        private void m_BtnRemove_Click(object sender, EventArgs e)
        {
            // Mirrors the Add handler. Selected items are cloned, removed from the selected list
            // and appended back to the available list. The loop goes backwards, the list is keyed
            // by selection index, and duplicates are checked by Name key and caption.
            try
            {
                // With nothing highlighted in the selected list, nothing moves and the warning at
                // the end is shown.
                if (m_ListViewSelectedCols.SelectedItems.Count != 0)
                {
                    SortedList<int, ListViewItem> sortedlist = new SortedList<int, ListViewItem>();

                    for (int i = m_ListViewSelectedCols.SelectedItems.Count - 1; i >= 0; i--)
                    {
                        ListViewItem lvi = (ListViewItem)m_ListViewSelectedCols.SelectedItems[i].Clone();
                        lvi.Name = m_ListViewSelectedCols.SelectedItems[i].Name;
                        m_ListViewSelectedCols.Items.Remove(m_ListViewSelectedCols.SelectedItems[i]);
                        if (!sortedlist.ContainsValue(lvi))
                        {
                            sortedlist.Add(i, lvi);
                        }
                    }
                    for (int i = 0; i <= sortedlist.Count - 1; i++)
                    {
                        ListViewItem lvi = (ListViewItem)sortedlist[i].Clone();
                        lvi.Name = sortedlist[i].Name;
                        if (m_ListViewAvailableCols.Items.IndexOfKey(lvi.Name) < 0 || m_ListViewAvailableCols.Items[m_ListViewAvailableCols.Items.IndexOfKey(lvi.Name)].Text != lvi.Text)
                        {
                            // Returned items go to the end of the available list, not back to
                            // their original slot. For example, removing LTP from the real-time
                            // layout places it after Prev Deliverable Qty.
                            m_ListViewAvailableCols.Items.Add(lvi);
                        }
                    }

                    // The select-all box for the selected list is cleared only if it was checked
                    // and the list now holds exactly 0 or exactly 3 items. With any other count it
                    // stays checked.
                    if (m_ChkBoxSelAllSelectedCol.Checked)
                    {
                        if ((m_ListViewSelectedCols.Items.Count == 0) || (m_ListViewSelectedCols.Items.Count == 3))
                        {
                            m_ChkBoxSelAllSelectedCol.Checked = false;
                        }
                    }

                    // Called with false after every removal that moved items. The Add handler
                    // makes no such call.
                    SetButtonStatus(false);
                }

                else
                {
                    // Shown only when no item is highlighted in the selected list.
                    MessageBox.Show("Please Select the Columns to Remove.", "Quick Watch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Looks up a message code from three numbers through nested switches. It assigns
        /// f_nMsgCode only when the segment, instrument and message type together match a listed
        /// case. Any other input, including an unlisted segment, returns with the caller's value
        /// untouched, so the caller must preset a default. The only values ever written are 1, 2, 3
        /// and 7.
        /// </summary>
        private void GetMsgCode(int f_nSegmentId, int f_nInstrumentType
                                                            , int f_nMsgType, ref int f_nMsgCode)
        {
            // Handled segments are 2, 3, 4, 5, 8, 9, 10, 12, 17, 28, 34 and 35. Any other segment
            // falls through with no assignment.
            switch (f_nSegmentId)
            {
                // For segment 4, instrument 1 maps message type 1 to 1 and type 2 to 2.
                // Instruments 2 and 4 handle only message type 1, and any other instrument leaves
                // the code unchanged.
                case 4:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                            switch (f_nMsgType)
                            {
                                case 1:
                                    f_nMsgCode = 1;
                                    break;
                                case 2:
                                    f_nMsgCode = 2;
                                    break;
                            }
                            break;
                        case 2:
                            if (f_nMsgType == 1)
                            {
                                f_nMsgCode = 1;
                            }
                            break;
                        case 4:
                            if (f_nMsgType == 1)
                            {
                                f_nMsgCode = 1;
                            }
                            break;
                    }
                    break;

                // Segment 3 handles only instrument 1.
                case 3:
                    if (f_nInstrumentType == 1)
                    {
                        switch (f_nMsgType)
                        {
                            case 1:
                                f_nMsgCode = 1;
                                break;
                            case 2:
                                // This is the one path that yields 3: segment 3, instrument 1,
                                // message type 2. The same message type under segment 4 yields 2
                                // instead.
                                f_nMsgCode = 3;
                                break;
                        }
                    }
                    break;

                // Segments 2 and 9 share a branch. For instruments 1 or 2, message type 1 gives 1
                // and type 2 gives 2, and other instruments are left unchanged.
                case 2:
                case 9:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                        case 2:
                            switch (f_nMsgType)
                            {
                                case 1:
                                    f_nMsgCode = 1;
                                    break;
                                case 2:
                                    f_nMsgCode = 2;
                                    break;
                            }
                            break;
                    }
                    break;

                // For segment 34, instruments 1, 2 and 4 accept only message type 1. Instrument 3
                // also maps type 2 to 2, so segment 34, instrument 1, type 2 leaves the code
                // unchanged.
                case 34:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                        case 2:
                        case 4:
                            if (f_nMsgType == 1)
                            {
                                f_nMsgCode = 1;
                            }
                            break;
                        case 3:
                            switch (f_nMsgType)
                            {
                                case 1:
                                    f_nMsgCode = 1;
                                    break;
                                case 2:
                                    f_nMsgCode = 2;
                                    break;
                            }
                            break;
                    }
                    break;

                // Segments 12 and 17 both write 1 only for message type 1. Segment 12 covers
                // instruments 1 and 2, and segment 17 covers instruments 1 to 3.
                case 12:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                        case 2:
                            if (f_nMsgType == 1)
                            {
                                f_nMsgCode = 1;
                            }
                            break;
                    }
                    break;

                case 17:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                        case 2:
                        case 3:
                            if (f_nMsgType == 1)
                            {
                                f_nMsgCode = 1;
                            }
                            break;
                    }
                    break;

                // Segments 5 and 8 ignore the message type entirely. Instrument 1 gives 1 for any
                // f_nMsgType, including 0 or negative values.
                case 5:
                case 8:
                    if (f_nInstrumentType == 1)
                    {
                        f_nMsgCode = 1;
                    }
                    break;

                // For segment 10, message type 1 gives 1 under instrument 1 but 7 under instrument
                // 2. This is the only path that writes 7.
                case 10:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                            if (f_nMsgType == 1)
                            {
                                f_nMsgCode = 1;
                            }
                            break;
                        case 2:
                            if (f_nMsgType == 1)
                            {
                                f_nMsgCode = 7;
                            }
                            break;
                    }
                    break;

                // Segment 28 needs both instrument 1 and message type 1, and every other pair
                // leaves the code unchanged.
                case 28:
                    if (f_nInstrumentType == 1 && f_nMsgType == 1)
                    {
                        f_nMsgCode = 1;
                    }
                    break;

                // Segment 35 writes 1 only for instruments 1 or 2 with message type 1.
                case 35:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                        case 2:
                            if (f_nMsgType == 1)
                            {
                                f_nMsgCode = 1;
                            }
                            break;
                    }
                    break;
            }
        }
    }
}
