/*
 * Lays out and updates the value cells of the quote list view for FIMMDA and Tullett instruments,
 * wraps a shared touchline key hash, and handles a few form events. Rows are always found by their
 * Name key, and values and colours come from the form's string and Color fields, which are read as
 * they stand at call time. For FIMMDA, FillFIMMDAValueAtSpecifiedColumn appends the value cell to
 * rows that already exist, and FillFIMMDASubItemsValue later rewrites those same cells, so the
 * first must run before the second. For Tullett, FillTullettDataInListView creates the header and
 * data rows, and FillTullettSubItemsValue then writes into their columns 1 and 4; both Tullett
 * methods swallow any exception. The touchline methods add, test, count, remove and clear keys in
 * m_objTouchlineHash.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_CCIL;
using TickerPlant_Common;
using TickerPlant_DowJonesNews;
using TickerPlant_FIMMDA;
using TickerPlant_Global;
using TickerPlant_Tullett;

namespace TickerPlant_UI
{
    /// <summary>
    /// This class will draw the GetQuote window according to previous settings
    /// </summary>
    public partial class CFrmGetQuotes : frmUIBaseAsync, IGeneralUIWindow
    {
        #region FIMMDA View Updation
        /// <summary>
        /// This function is used for fill the FIMMDA Values at specified column
        /// </summary>
        private void FillFIMMDAValueAtSpecifiedColumn()
        {
            // For LTP
            m_ListViewGetQuotes.Items["LTP"].SubItems.Add(m_strCmdtyLTP);
            // SubItems.Add appends after the row's label, so index 1 is this value only when the
            // row had no other cells yet; running this method again on the same rows appends at
            // index 2 while index 1 keeps the old value. A row Name that is not in the list makes
            // the indexer return null and throws, and nothing here catches it. The cell copies the
            // row's background so the row colouring carries across; cell colours only show on rows
            // whose UseItemStyleForSubItems is false.
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["LTP"].BackColor;
            // Each value is drawn in the colour held in the Color field that matches its string,
            // so both fields need to be set together before this runs.
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].ForeColor = m_ColorCmdtyLTP;

            // For HighPrice
            m_ListViewGetQuotes.Items["High"].SubItems.Add(m_strCmdtyHighPrice);
            m_ListViewGetQuotes.Items["High"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["High"].BackColor;
            m_ListViewGetQuotes.Items["High"].SubItems[1].ForeColor = m_ColorCmdtyHighPrice;

            // For LowPrice
            m_ListViewGetQuotes.Items["Low"].SubItems.Add(m_strCmdtyLowPrice);
            m_ListViewGetQuotes.Items["Low"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["Low"].BackColor;
            m_ListViewGetQuotes.Items["Low"].SubItems[1].ForeColor = m_ColorCmdtyLowPrice;

            // For PercentChange
            m_ListViewGetQuotes.Items["%Chg"].SubItems.Add(m_strCmdtyPercentChange);
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["%Chg"].BackColor;
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].ForeColor = m_ColorCmdtyPercentChange;

            // For NetChange
            m_ListViewGetQuotes.Items["NetChg"].SubItems.Add(m_strCmdtyNetChange);
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["NetChg"].BackColor;
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].ForeColor = m_ColorCmdtyNetChange;

            // For Prev Close
            m_ListViewGetQuotes.Items["Close"].SubItems.Add(m_strPrevClose);
            // The previous close row gets only a background here; no ForeColor is set for it in
            // either FIMMDA method, so its text keeps the new cell's initial colour.
            m_ListViewGetQuotes.Items["Close"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["Close"].BackColor;

            // For OpenPrice
            m_ListViewGetQuotes.Items["Open"].SubItems.Add(m_strCmdtyOpenPrice);
            m_ListViewGetQuotes.Items["Open"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["Open"].BackColor;
            m_ListViewGetQuotes.Items["Open"].SubItems[1].ForeColor = m_ColorCmdtyOpenPrice;

            // For BuyPrice
            m_ListViewGetQuotes.Items["Bid"].SubItems.Add(m_strCmdtyBuyPrice);
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["Bid"].BackColor;
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].ForeColor = m_ColorCmdtyBuyPrice;

            // For SellPrice
            m_ListViewGetQuotes.Items["Ask"].SubItems.Add(m_strCmdtySellPrice);
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["Ask"].BackColor;
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].ForeColor = m_ColorCmdtySellPrice;

            // For LTY
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_LTY].SubItems.Add(m_strCmdyLastTradeYieldRate);
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_LTY].SubItems[1].BackColor = m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_LTY].BackColor;
            // The LTY row reuses the LTP colour field, so the last traded yield is drawn in the
            // same colour as the last traded price.
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_LTY].SubItems[1].ForeColor = m_ColorCmdtyLTP;

            // For WEEK_52_HIGH_PRICE
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].SubItems.Add(m_strCmdyWeek52HighPrice);
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].SubItems[1].BackColor = m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].BackColor;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].SubItems[1].ForeColor = m_ColorCmdtyWeek52HighPrice;

            // For WEEK_52_LOW_PRICE
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].SubItems.Add(m_strCmdyWeek52LowPrice);
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].SubItems[1].BackColor = m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].BackColor;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].SubItems[1].ForeColor = m_ColorCmdtyWeek52LowPrice;

            // For WAP
            m_ListViewGetQuotes.Items["WAP"].SubItems.Add(m_strWAP);
            m_ListViewGetQuotes.Items["WAP"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["WAP"].BackColor;
            m_ListViewGetQuotes.Items["WAP"].SubItems[1].ForeColor = m_ColorWAP;

            //For WAY
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_WAY].SubItems.Add(m_strWAY);
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_WAY].SubItems[1].BackColor = m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_WAY].BackColor;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_WAY].SubItems[1].ForeColor = m_ColorWAY;

            //For RESIDUAL_DAYS_TO_MATURITY
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_STENOR].SubItems.Add(m_strResDaysToMaturity);
            // When the rows are first built, the tenor row always shows residual days to maturity;
            // FillFIMMDASubItemsValue may later put the tenor there instead, depending on the
            // index name.
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_STENOR].SubItems[1].BackColor = m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_STENOR].BackColor;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_STENOR].SubItems[1].ForeColor = m_ColorResDaysToMaturity;

            // For SpreadOverGS
            m_ListViewGetQuotes.Items["Spd Over GS"].SubItems.Add(m_strSpreadOverGS);
            m_ListViewGetQuotes.Items["Spd Over GS"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["Spd Over GS"].BackColor;
            m_ListViewGetQuotes.Items["Spd Over GS"].SubItems[1].ForeColor = m_ColorSpreadOverGS;

            // For GSBaseYield
            m_ListViewGetQuotes.Items["GS Base Yield"].SubItems.Add(m_strGSBaseYield);
            m_ListViewGetQuotes.Items["GS Base Yield"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["GS Base Yield"].BackColor;
            m_ListViewGetQuotes.Items["GS Base Yield"].SubItems[1].ForeColor = m_ColorGSBaseYield;
            
            // Refresh repaints the control at once, so the new cells appear without waiting for
            // the next paint cycle.
            m_ListViewGetQuotes.Refresh();
        }

        /// <summary>
        /// This function is used for FillFIMMDASubItemsValue at specified SubItemColumn
        /// </summary>
        private void FillFIMMDASubItemsValue()
        {
            // For LTP
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].ForeColor = m_ColorCmdtyLTP;
            // Only the existing cell at index 1 is written, so FillFIMMDAValueAtSpecifiedColumn
            // must already have run on these rows; otherwise SubItems[1] is out of range and the
            // exception goes to the caller.
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].Text = m_strCmdtyLTP;

            // For HighPrice
            m_ListViewGetQuotes.Items["High"].SubItems[1].Text = m_strCmdtyHighPrice;
            m_ListViewGetQuotes.Items["High"].SubItems[1].ForeColor = m_ColorCmdtyHighPrice;

            // For LowPrice
            m_ListViewGetQuotes.Items["Low"].SubItems[1].Text = m_strCmdtyLowPrice;
            m_ListViewGetQuotes.Items["Low"].SubItems[1].ForeColor = m_ColorCmdtyLowPrice;

            // For PercentChange
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].Text = m_strCmdtyPercentChange;
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].ForeColor = m_ColorCmdtyPercentChange;

            // For NetChange
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].Text = m_strCmdtyNetChange;
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].ForeColor = m_ColorCmdtyNetChange;

            // For Prev Close
            m_ListViewGetQuotes.Items["Close"].SubItems[1].Text = m_strPrevClose;

            // For OpenPrice
            m_ListViewGetQuotes.Items["Open"].SubItems[1].Text = m_strCmdtyOpenPrice;
            m_ListViewGetQuotes.Items["Open"].SubItems[1].ForeColor = m_ColorCmdtyOpenPrice;

            // For BuyPrice
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].Text = m_strCmdtyBuyPrice;
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].ForeColor = m_ColorCmdtyBuyPrice;

            // For SellPrice
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].Text = m_strCmdtySellPrice;
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].ForeColor = m_ColorCmdtySellPrice;

            // For LTY
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_LTY].SubItems[1].Text = m_strCmdyLastTradeYieldRate;
            // As when the rows were built, LTY takes the LTP colour rather than a colour of its
            // own.
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_LTY].SubItems[1].ForeColor = m_ColorCmdtyLTP;

            // For WEEK_52_HIGH_PRICE
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].SubItems[1].Text = m_strCmdyWeek52HighPrice;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].SubItems[1].ForeColor = m_ColorCmdtyWeek52HighPrice;

            // For WEEK_52_LOW_PRICE
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].SubItems[1].Text = m_strCmdyWeek52LowPrice;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].SubItems[1].ForeColor = m_ColorCmdtyWeek52LowPrice;

            // For WAP
            m_ListViewGetQuotes.Items["WAP"].SubItems[1].Text = m_strWAP;
            m_ListViewGetQuotes.Items["WAP"].SubItems[1].ForeColor = m_ColorWAP;
            //For WAY
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_WAY].SubItems[1].Text = m_strWAY;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_WAY].SubItems[1].ForeColor = m_ColorWAY;

            //For RESIDUAL_DAYS_TO_MATURITY
            if (m_strIndexName == "CDDEALT" || m_strIndexName == "CDDEALT")
            {
                // For the CDDEALT index the tenor row shows residual days to maturity, but only
                // when that string is non-empty, so an empty update keeps the last text and colour
                // on screen.
                if (m_strResDaysToMaturity != "")
                {
                    m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_STENOR].SubItems[1].Text = m_strResDaysToMaturity;
                    m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_STENOR].SubItems[1].ForeColor = m_ColorResDaysToMaturity;
                }
            }
            else
            {
                // For any other index the same row shows m_strTenor, again only when it is
                // non-empty, and its colour is left unchanged.
                if (m_strTenor != "")
                {
                    m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_STENOR].SubItems[1].Text = m_strTenor;
                }
            }
            
            // For SpreadOverGS
            m_ListViewGetQuotes.Items["Spd Over GS"].SubItems[1].Text = m_strSpreadOverGS;
            m_ListViewGetQuotes.Items["Spd Over GS"].SubItems[1].ForeColor = m_ColorSpreadOverGS;

            // For GSBaseYield
            m_ListViewGetQuotes.Items["GS Base Yield"].SubItems[1].Text = m_strGSBaseYield;
            m_ListViewGetQuotes.Items["GS Base Yield"].SubItems[1].ForeColor = m_ColorGSBaseYield;

            // Repaint immediately so that every rewritten cell shows in one pass.
            m_ListViewGetQuotes.Refresh();
        }

        #endregion

        #region Tullett View Updation

        /// <summary>
        /// This function are used for bind values in ListView
        /// //FOR PARTICULAR SYMBOL FILL TULLETT DATA 
        /// </summary>
        private void FillTullettDataInListView()
        {
            // Any exception, such as a short array or a null element, ends the method silently and
            // leaves whatever rows were already added, so the list can end up partly built.
            try
            {
                // Element 0 of the group info array is used as both the key and the text of a grey
                // header row, and element 2 fills that row's column 3.
                string strCmdyGroupKey = m_strArrayCmdtyGroupInfo[0].ToString();
                ListViewItem cmdtyGroupInfoItem = new ListViewItem();
                cmdtyGroupInfoItem.Name = strCmdyGroupKey;
                cmdtyGroupInfoItem.Text = strCmdyGroupKey;

                m_ListViewGetQuotes.Items.Add(cmdtyGroupInfoItem);

                // For Coloring
                m_ListViewGetQuotes.Items[strCmdyGroupKey].BackColor = Color.Gray;
                // With UseItemStyleForSubItems off, each cell keeps its own colours; if it were
                // on, every cell would be drawn in the row's grey and white.
                m_ListViewGetQuotes.Items[strCmdyGroupKey].UseItemStyleForSubItems = false;
                m_ListViewGetQuotes.Items[strCmdyGroupKey].ForeColor = Color.White;
                m_ListViewGetQuotes.Items[strCmdyGroupKey].SubItems.Add("");
                m_ListViewGetQuotes.Items[strCmdyGroupKey].SubItems[1].BackColor = Color.Gray;

                // For Date And Time
                m_ListViewGetQuotes.Items[strCmdyGroupKey].SubItems.Add("");
                // Column 2 stays blank and column 3 holds the header text, matching the data rows
                // below, where column 3 holds the second label.
                m_ListViewGetQuotes.Items[strCmdyGroupKey].SubItems.Add(m_strArrayCmdtyGroupInfo[2].ToString());
                m_ListViewGetQuotes.Items[strCmdyGroupKey].SubItems[3].BackColor = Color.Gray;
                m_ListViewGetQuotes.Items[strCmdyGroupKey].SubItems[3].ForeColor = Color.White;

                // For Coloring
                m_ListViewGetQuotes.Items[strCmdyGroupKey].SubItems.Add("");
                m_ListViewGetQuotes.Items[strCmdyGroupKey].SubItems[4].BackColor = Color.Gray;

                // Every group name except the last gets a full row with five cells; the last gets
                // a shorter row after the loop. Example: with five names, indexes 0 to 3 get full
                // rows and index 4 gets the short row.
                for (int colCount = 0; colCount < m_strArrayTULLETTGroup.Length - 1; colCount++)
                {
                    string strKey = m_strArrayTULLETTGroup[colCount];
                    ListViewItem cmdtyItem = new ListViewItem();
                    cmdtyItem.Name = strKey;
                    cmdtyItem.Text = strKey;
                    m_ListViewGetQuotes.Items.Add(cmdtyItem);

                    // Odd indexes get a black background, so rows 1, 3, 5 and so on alternate with
                    // rows that keep the list's own background.
                    if (colCount % 2 != 0)
                    {
                        m_ListViewGetQuotes.Items[strKey].BackColor = Color.Black;
                    }
                    // The value cell takes the form's ForeColor and font and the row's background,
                    // which is why the row colour has to be set first.
                    m_ListViewGetQuotes.Items[strKey].SubItems.Add("", ForeColor, m_ListViewGetQuotes.Items[strKey].BackColor, this.Font);
                    m_ListViewGetQuotes.Items[strKey].UseItemStyleForSubItems = false;
                    // Date And Time Coloumn
                    m_ListViewGetQuotes.Items[strKey].SubItems.Add("");
                    // For Date And Time
                    ListViewItem.ListViewSubItem xmlData = new ListViewItem.ListViewSubItem();
                    // Column 3 holds the label at the same index in
                    // m_strArrayTULLETTParallelGroup, so that array needs at least one entry fewer
                    // than the group array; if it is shorter, the lookup throws and the catch
                    // leaves the list partly built.
                    xmlData.Name = m_strArrayTULLETTParallelGroup[colCount].ToString();
                    xmlData.Text = m_strArrayTULLETTParallelGroup[colCount].ToString();
                    xmlData.BackColor = m_ListViewGetQuotes.Items[strKey].BackColor;
                    // The cells end up in the order label, value, blank, second label, second
                    // value, and FillTullettSubItemsValue depends on that order when it writes
                    // index 1 and index 4.
                    m_ListViewGetQuotes.Items[strKey].SubItems.Add(xmlData);
                    // For Coloring Date And Time Coloumn
                    m_ListViewGetQuotes.Items[strKey].SubItems.Add("", ForeColor, m_ListViewGetQuotes.Items[strKey].BackColor, this.Font);

                }
                // With an empty group array the loop does not run and this index is -1, which
                // throws and is caught, leaving only the header row. Otherwise the last row ends
                // at column 2, so nothing may write its column 3 or 4.
                string strXmlKey = m_strArrayTULLETTGroup[m_strArrayTULLETTGroup.Length - 1];
                ListViewItem tultettItem = new ListViewItem();
                tultettItem.Name = strXmlKey;
                tultettItem.Text = strXmlKey;
                m_ListViewGetQuotes.Items.Add(tultettItem);
                // The last row follows the same alternation as the loop: it is painted black only
                // when its index is odd.
                if ((m_strArrayTULLETTGroup.Length - 1) % 2 != 0)
                {
                    m_ListViewGetQuotes.Items[strXmlKey].BackColor = Color.Black;
                }
                m_ListViewGetQuotes.Items[strXmlKey].SubItems.Add("", ForeColor, m_ListViewGetQuotes.Items[strXmlKey].BackColor, this.Font);
                m_ListViewGetQuotes.Items[strXmlKey].UseItemStyleForSubItems = false;
                // Date And Time Coloumn
                m_ListViewGetQuotes.Items[strXmlKey].SubItems.Add("");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This function is used for Fill another TuletttSubItemsValue
        /// </summary>
        private void FillTullettSubItemsValue()
        {
            // Any exception stops the updates at the failing row: earlier rows show the new
            // values, later rows keep the old ones, and nothing is reported.
            try
            {
                // For LTP
                m_ListViewGetQuotes.Items["LTP"].SubItems[1].ForeColor = m_ColorCmdtyLTP;
                // Column 1 of each row gets the live value, and further down column 4 gets an
                // instrument attribute. Both cells exist on rows built in
                // FillTullettDataInListView's loop, but not on its last row, which ends at column
                // 2.
                m_ListViewGetQuotes.Items["LTP"].SubItems[1].Text = m_strCmdtyLTP;

                // For LTY
                m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_LTY].SubItems[1].ForeColor = m_ColorCmdtyLTY;
                // Unlike the FIMMDA update, the Tullett LTY row has a colour field of its own.
                m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_LTY].SubItems[1].Text = m_strCmdtyLTY;

                // For NetChange
                m_ListViewGetQuotes.Items["NetChg"].SubItems[1].ForeColor = m_ColorCmdtyNetChange;
                m_ListViewGetQuotes.Items["NetChg"].SubItems[1].Text = m_strCmdtyNetChange;

                // For PercentChange
                m_ListViewGetQuotes.Items["%Chg"].SubItems[1].ForeColor = m_ColorCmdtyPercentChange;
                m_ListViewGetQuotes.Items["%Chg"].SubItems[1].Text = m_strCmdtyPercentChange;

                // For BuyPrice
                m_ListViewGetQuotes.Items["Bid"].SubItems[1].ForeColor = m_ColorCmdtyBuyPrice;
                m_ListViewGetQuotes.Items["Bid"].SubItems[1].Text = m_strCmdtyBuyPrice;

                // For SellPrice
                m_ListViewGetQuotes.Items["Ask"].SubItems[1].ForeColor = m_ColorCmdtySellPrice;
                m_ListViewGetQuotes.Items["Ask"].SubItems[1].Text = m_strCmdtySellPrice;

                // For MidPrice
                m_ListViewGetQuotes.Items["Mid Price"].SubItems[1].Text = m_strCmdtyMidPrice;

                // For OpenPrice
                m_ListViewGetQuotes.Items["Open Price"].SubItems[1].Text = m_strCmdtyOpenPrice;

                // For LowPrice
                m_ListViewGetQuotes.Items["Low Price"].SubItems[1].Text = m_strCmdtyLowPrice;

                // For HighPrice
                m_ListViewGetQuotes.Items["High Price"].SubItems[1].Text = m_strCmdtyHighPrice;

                // For Close Price
                m_ListViewGetQuotes.Items["Close Price"].SubItems[1].Text = m_strPrevClose;


                // For NetChange Yield
                m_ListViewGetQuotes.Items["NetChg Yield"].SubItems[1].ForeColor = m_ColorCmdtyYieldNetChange;
                // The yield block follows the price block: the change, bid and ask rows get both
                // colour and text, while the mid, open, high, low and close rows get only text and
                // keep the colour they were built with.
                m_ListViewGetQuotes.Items["NetChg Yield"].SubItems[1].Text = m_strCmdtyYieldNetChange;

                // For PercentChange Yield
                m_ListViewGetQuotes.Items["%Chg Yield"].SubItems[1].ForeColor = m_ColorCmdtyYieldPercentChange;
                m_ListViewGetQuotes.Items["%Chg Yield"].SubItems[1].Text = m_strCmdtyYieldPercentChange;

                // For Bid Yield
                m_ListViewGetQuotes.Items["Bid Yield"].SubItems[1].ForeColor = m_ColorCmdtyYieldBid;
                m_ListViewGetQuotes.Items["Bid Yield"].SubItems[1].Text = m_strCmdtyYieldBid;

                // For Ask Yield
                m_ListViewGetQuotes.Items["Ask Yield"].SubItems[1].ForeColor = m_ColorCmdtyYieldAsk;
                // Below, each instrument attribute is placed in column 4 of a fixed row chosen by
                // name, beside the column-3 label taken from m_strArrayTULLETTParallelGroup at
                // that row's index; the pairing reads correctly only if the group arrays are
                // ordered to match this mapping.
                m_ListViewGetQuotes.Items["Ask Yield"].SubItems[1].Text = m_strCmdtyYieldAsk;

                // For Mid Yield
                m_ListViewGetQuotes.Items["Mid Yield"].SubItems[1].Text = m_strCmdtyMidYield;

                // For Open Yield
                m_ListViewGetQuotes.Items["Open Yield"].SubItems[1].Text = m_strCmdtyYieldOpen;

                // For High Yield
                m_ListViewGetQuotes.Items["High Yield"].SubItems[1].Text = m_strCmdtyYieldHigh;

                // For Low Yield
                m_ListViewGetQuotes.Items["Low Yield"].SubItems[1].Text = m_strCmdtyYieldLow;

                // For Close Yield
                m_ListViewGetQuotes.Items["Close Yield"].SubItems[1].Text = m_strCmdtyYieldClose;

                // For Tullett Exchange Symbol
                m_ListViewGetQuotes.Items["LTP"].SubItems[4].Text = m_strTullettExchangeSymbol;

                // For Tullett Market Group
                m_ListViewGetQuotes.Items["NetChg"].SubItems[4].Text = m_strTullettMarketGroup;

                // For Tullett Market Group Description
                m_ListViewGetQuotes.Items["%Chg"].SubItems[4].Text = m_strTullettMarketGroupDescription;

                // For Tullett Instrument Code
                m_ListViewGetQuotes.Items["Bid"].SubItems[4].Text = m_strTullettInstrumentCode;

                // For Tullett Instrument Code Description
                m_ListViewGetQuotes.Items["Ask"].SubItems[4].Text = m_strTullettInstrumentCodeDescription;


                // For Tullett Stub
                m_ListViewGetQuotes.Items["Mid Price"].SubItems[4].Text = m_strTullettStub;

                // For Tullett Stub Description
                m_ListViewGetQuotes.Items["Open Price"].SubItems[4].Text = m_strTullettStubDescription;


                // For Tullett Basic Code
                m_ListViewGetQuotes.Items["High Price"].SubItems[4].Text = m_strTullettBasicCode;

                // For Tullett Basic Code Description
                m_ListViewGetQuotes.Items["Low Price"].SubItems[4].Text = m_strTullettBasicCodeDescription;


                // For Tullett Product Code
                m_ListViewGetQuotes.Items["Close Price"].SubItems[4].Text = m_strTullettProductCode;


                // For Tullett Long Description
                m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_LTY].SubItems[4].Text = m_strTullettLongDescription;


                // For Tullett Tenor
                m_ListViewGetQuotes.Items["NetChg Yield"].SubItems[4].Text = m_strTullettTenor;

                // For Tullett Listing Date
                m_ListViewGetQuotes.Items["%Chg Yield"].SubItems[4].Text = m_strTullettListingDate;

                // For Tullett Maturity Date
                m_ListViewGetQuotes.Items["Bid Yield"].SubItems[4].Text = m_strTullettMaturityDate;

                // For Tullett Country Code
                m_ListViewGetQuotes.Items["Ask Yield"].SubItems[4].Text = m_strTullettCountryCode;

                // For Tullett Country Code Description
                m_ListViewGetQuotes.Items["Mid Yield"].SubItems[4].Text = m_strTullettCountryCodeDescription;

                // For Tullett Currency Code
                m_ListViewGetQuotes.Items["Open Yield"].SubItems[4].Text = m_strTullettCurrencyCode;

                // For Tullett Currency Code Description
                m_ListViewGetQuotes.Items["High Yield"].SubItems[4].Text = m_strTullettCurrencyCodeDescription;

                // For Tullett Coupon Rate
                m_ListViewGetQuotes.Items["Low Yield"].SubItems[4].Text = m_strTullettCouponRate;

                // For Tullett ISIN
                m_ListViewGetQuotes.Items["Close Yield"].SubItems[4].Text = m_strTullettISIN;

                // The repaint is reached only if every row above was found and written without an
                // exception.
                m_ListViewGetQuotes.Refresh();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Touchline Message Functionality Functions
        /// <summary>
        /// This function is used check for Touchline Message For Key Exist OR Not
        /// </summary>
        /// <param name="f_strKey"></param>
        /// <returns></returns>
        public bool IsKeyExist(string f_strKey)
        {
            // An empty hash returns false without a lookup. As a result, a null key returns false
            // while the hash is empty but throws once it holds entries, because ContainsKey on the
            // .NET dictionary types rejects null.
            if (m_objTouchlineHash.Count > 0)
            {
                if (m_objTouchlineHash.ContainsKey(f_strKey))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// This function is used Add Key In Touchline Hash
        /// </summary>
        /// <param name="f_strKey"></param>
        public void AddKey(string f_strKey)
        {
            if (m_objTouchlineHash.Count > 0)
            {
                // Key and value are the same string, so the hash works as a set. Add throws if the
                // key is already present, so callers whose keys may repeat should check IsKeyExist
                // first.
                m_objTouchlineHash.Add(f_strKey, f_strKey);
            }
        }

        /// <summary>
        /// This function is used Get Hash Count
        /// </summary>
        /// <returns></returns>
        public int GetHashCount()
        {
            // Count is read with no guard; it is zero for an empty hash, so this needs no special
            // case.
            return m_objTouchlineHash.Count;
        }

        /// <summary>
        /// This function is used for Key Remove From Hash
        /// </summary>
        /// <param name="f_strKey"></param>
        public void RemoveKey(string f_strKey)
        {
            if (m_objTouchlineHash.Count > 0)
            {
                // Removing a key that is not present leaves the hash unchanged and raises no
                // error; a null key throws once the hash is non-empty.
                m_objTouchlineHash.Remove(f_strKey);
            }
        }

        /// <summary>
        /// This function is used for Clear Hash
        /// </summary>
        public void ClearHash()
        {
            if (m_objTouchlineHash.Count > 0)
            {
                // The empty check only skips a Clear that would change nothing.
                m_objTouchlineHash.Clear();
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// This event is used for Refresh window when window goes to activate form minimize position
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmGetQuotes_Activated(object sender, EventArgs e)
        {
            iq.Invoke(this);
        }

        private void m_ToolStripMenuItemTitle_Click(object sender, EventArgs e)
        {
        }

        private void m_ToolStripMenuItemFloat_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This event is used for stor size in m_objSavedWindowSize
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmGetQuotes_ResizeEnd(object sender, EventArgs e)
        {
            // ResizeEnd fires once, when the user finishes dragging the form's size or position,
            // so the stored size is the final one; a size set by code does not raise it.
            m_objSavedWindowSize = this.Size; //UPDATES THE CURRENT WINDOW SIZE IN m_objSavedWindowSize
        }

        /// <summary>
        /// This event is used for Show Visual Setting Window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // CREATE VISUAL SETTINGS WINDOW OBJECT
            m_objVisualSettings = new TickerPlant_UI.CFrmUIVisualSettings();
            // As an owned form, the dialog stays in front of this form and is minimised and closed
            // along with it.
            m_objVisualSettings.Owner = this;


            // The dialog opens with the current settings that FillSettingStructure collects from
            // this form.
            m_objVisualSettings.SetVisualSettings(FillSettingStructure());
            // The handler must be attached before ShowDialog, because ShowDialog blocks until the
            // dialog closes and the event can only be raised while it is open. Since every click
            // makes a new dialog, handlers never build up on one instance.
            m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_IntializeNewVisualSettings);

            // TopMost keeps the dialog above every window that is not top-most, including windows
            // of other programs.
            m_objVisualSettings.TopMost = true;
            // SHOW WINDOW
            m_objVisualSettings.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here;
            // m_objVisualSettings still refers to the disposed object afterwards.
            m_objVisualSettings.Dispose();
        }
        #endregion
    }
}
