/*
 * Builds and updates the rows of the quote ListView for commodity-style instruments. Each row is
 * found by its Name key, and each row has up to five cells: 0 is the label, 1 is the live value, 2
 * is blank, 3 is a side label and 4 is a side value. FillCmdtyDataInListView and
 * FillMCXCmdtyDataInListView build the row layout from the form's string arrays.
 * FillCmdtySubItemsValue then overwrites cells 1 and 4 in those rows. The CCIL methods work in two
 * steps: FillCCILValueAtSpecifiedColumn appends cell 1 to rows that hold only a label, and
 * FillCCILSubItemsValue later overwrites that cell. All values and colors come from form fields
 * that must be set before any fill call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using System.Drawing.Design;
using TickerPlant_Global;

namespace TickerPlant_UI
{
   public partial class CFrmGetQuotes : frmUIBaseAsync,IGeneralUIWindow
    {
        #region Private_Methods

        #region CCILFieldValueFiller
        /// <summary>
        /// Appends cell 1 to each row instead of writing into it, so every row must hold only its
        /// label (sub-item 0) when this runs. If a row already has cell 1, the new value lands at
        /// index 2, and the color below is applied to the older cell. Items[key] returns null for a
        /// key that is not in the list, so any unguarded row that is missing throws
        /// NullReferenceException.
        /// </summary>
        private void FillCCILValueAtSpecifiedColumn()
        {
            ////Last Traded Price
            m_ListViewGetQuotes.Items["LTP"].SubItems.Add(m_strCmdtyLTP);
            // Cell 1 exists only after the Add above, so the color has to be set second. A
            // sub-item's own ForeColor is shown only when the row's UseItemStyleForSubItems is
            // false, and this method does not set that.
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].ForeColor = m_ColorCmdtyLTP;
            ////High
            m_ListViewGetQuotes.Items["High"].SubItems.Add(m_strCmdtyHighPrice);
            ////Low
            m_ListViewGetQuotes.Items["Low"].SubItems.Add(m_strCmdtyLowPrice);
            ////Percent Change
            m_ListViewGetQuotes.Items["%Chg"].SubItems.Add(m_strCmdtyPercentChange);
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].ForeColor = m_ColorCmdtyPercentChange;
            ////Net Change
            m_ListViewGetQuotes.Items["NetChg"].SubItems.Add(m_strCmdtyNetChange);
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].ForeColor = m_ColorCmdtyNetChange;
            ////Buy Quantity
            m_ListViewGetQuotes.Items["Bid Qty(Crs.)"].SubItems.Add(m_strCmdtyBuyQty);
            m_ListViewGetQuotes.Items["Bid Qty(Crs.)"].SubItems[1].ForeColor = m_ColorCmdtyBuyQty;
            ////Buy Price
            m_ListViewGetQuotes.Items["Bid"].SubItems.Add(m_strCmdtyBuyPrice);
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].ForeColor = m_ColorCmdtyBuyPrice;
            ////Sell Price
            m_ListViewGetQuotes.Items["Ask"].SubItems.Add(m_strCmdtySellPrice);
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].ForeColor = m_ColorCmdtySellPrice;
            ////Sell Quantity
            m_ListViewGetQuotes.Items["Ask Qty(Crs.)"].SubItems.Add(m_strCmdtySellQty);
            m_ListViewGetQuotes.Items["Ask Qty(Crs.)"].SubItems[1].ForeColor = m_ColorCmdtySellQty;
            //Total Trading Amount
            m_ListViewGetQuotes.Items["TTA(Crs.)"].SubItems.Add(m_strCmdyTotalTradedAmount);
            ////Close
            m_ListViewGetQuotes.Items["Close"].SubItems.Add(m_strPrevClose);
            ////Open
            m_ListViewGetQuotes.Items["Open"].SubItems.Add(m_strCmdtyOpenPrice);

            //Average Price
            if (m_ListViewGetQuotes.Items.ContainsKey(TERMINAL_COLUMN_DISPLAY_NAME_ATP))
            {
                // The ATP row is optional and is filled only when present. It gets the same
                // weighted-average string that the WAY row gets below.
                m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_ATP].SubItems.Add(m_strCmdyWeightedAveragePrice);
            }

            //Last Trade Yied Rate
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_LTY].SubItems.Add(m_strCmdyLastTradeYieldRate);
            ////Last Traded Quantity
            m_ListViewGetQuotes.Items["LTQ"].SubItems.Add(m_strLTQ);
            //Weighted Average Price
            if (m_ListViewGetQuotes.Items.ContainsKey(TERMINAL_COLUMN_DISPLAY_NAME_WAY))
            {
                // Uses the same field as the ATP row. When both rows exist they show identical
                // text.
                m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_WAY].SubItems.Add(m_strCmdyWeightedAveragePrice);
            }
            // Repaints the list at once rather than waiting for the next paint message.
            m_ListViewGetQuotes.Refresh();
        }

        /// <summary>
        /// Overwrites cell 1 of the same rows that FillCCILValueAtSpecifiedColumn appended to.
        /// Calling this before that method has added cell 1 throws ArgumentOutOfRangeException.
        /// Calling the appending method a second time instead of this one would add a second cell
        /// beside the first.
        /// </summary>
        private void FillCCILSubItemsValue()
        {
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].ForeColor = m_ColorCmdtyLTP;
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].Text = m_strCmdtyLTP;
            m_ListViewGetQuotes.Items["High"].SubItems[1].Text = m_strCmdtyHighPrice;
            m_ListViewGetQuotes.Items["Low"].SubItems[1].Text = m_strCmdtyLowPrice;
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].Text = m_strCmdtyPercentChange;
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].ForeColor = m_ColorCmdtyPercentChange;
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].Text = m_strCmdtyNetChange;
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].ForeColor = m_ColorCmdtyNetChange;
            m_ListViewGetQuotes.Items["Bid Qty(Crs.)"].SubItems[1].Text = m_strCmdtyBuyQty;
            m_ListViewGetQuotes.Items["Bid Qty(Crs.)"].SubItems[1].ForeColor = m_ColorCmdtyBuyQty;
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].Text = m_strCmdtyBuyPrice;
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].ForeColor = m_ColorCmdtyBuyPrice;
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].Text = m_strCmdtySellPrice;
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].ForeColor = m_ColorCmdtySellPrice;
            m_ListViewGetQuotes.Items["Ask Qty(Crs.)"].SubItems[1].Text = m_strCmdtySellQty;
            m_ListViewGetQuotes.Items["Ask Qty(Crs.)"].SubItems[1].ForeColor = m_ColorCmdtySellQty;
            //Total Trading Amount
            m_ListViewGetQuotes.Items["TTA(Crs.)"].SubItems[1].Text = m_strCmdyTotalTradedAmount;
            // The Close row shows the previous-close field, as in the appending method.
            m_ListViewGetQuotes.Items["Close"].SubItems[1].Text = m_strPrevClose;
            m_ListViewGetQuotes.Items["Open"].SubItems[1].Text = m_strCmdtyOpenPrice;

            //Average Price
            if (m_ListViewGetQuotes.Items.ContainsKey(TERMINAL_COLUMN_DISPLAY_NAME_ATP))
            {
                m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_ATP].SubItems[1].Text = m_strCmdyWeightedAveragePrice;

            }

            //Last Trade Yied Rate
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_LTY].SubItems[1].Text = m_strCmdyLastTradeYieldRate;
            // LTQ is written without a guard, so its row must exist.
            m_ListViewGetQuotes.Items["LTQ"].SubItems[1].Text = m_strLTQ;
            //Weighted Average Price
            if (m_ListViewGetQuotes.Items.ContainsKey(TERMINAL_COLUMN_DISPLAY_NAME_WAY))
            {
                // Writes the weighted-average value again, as the ATP row does.
                m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_WAY].SubItems[1].Text = m_strCmdyWeightedAveragePrice;
            }
            m_ListViewGetQuotes.Refresh();
        }

        #endregion CCILFieldValueFiller

        #region CmdtyDataFilling

        /// <summary>
        /// Lays out the whole list in this order: a gray group header, one row per price-quote
        /// field, a second group header, then the open-interest rows. Every row is styled per cell.
        /// Values stay empty here and are written later by key. The price-quote arrays and the
        /// contract-info array are read index by index, so they must line up.
        /// </summary>
        private void FillCmdtyDataInListView()
        {
            // Any exception is caught and dropped, for example an index past the end of one of the
            // arrays or a missing "Turnover(Crs.)" row. The list then keeps whatever rows were
            // added before the failure.
            try
            {
                // The group-info array is read at indices 0, 1, 2 and 3, so it needs at least four
                // entries.
                string strListViewGroupName = m_strArrayCmdtyGroupInfo[0].ToString();
                ListViewItem objGroupItem = new ListViewItem();
                ListViewItem objOtherItem;
                string strFieldName = "";

                objGroupItem.Name = strListViewGroupName;
                objGroupItem.Text = strListViewGroupName;
                // Each row is added first and then fetched again by Name. With duplicate names the
                // lookup returns the first match, so styling would go to the earlier row.
                m_ListViewGetQuotes.Items.Add(objGroupItem);
                m_ListViewGetQuotes.Items[strListViewGroupName].BackColor = Color.Gray;
                // Turning off item-wide styling lets each cell below keep its own colors. Cell 2
                // is given no color of its own.
                m_ListViewGetQuotes.Items[strListViewGroupName].UseItemStyleForSubItems = false;
                m_ListViewGetQuotes.Items[strListViewGroupName].ForeColor = Color.White;
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems.Add("");
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems[1].BackColor = Color.Gray;
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems.Add("");
                // Cell 3 of the header carries the label from group info index 2, styled white on
                // gray like a second header in the right-hand columns.
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems.Add(m_strArrayCmdtyGroupInfo[2].ToString());
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems[3].BackColor = Color.Gray;
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems[3].ForeColor = Color.White;
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems.Add("");
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems[4].BackColor = Color.Gray;


                // Writes one row per price-quote field. Odd indices get a red background, so rows
                // 0, 1, 2, 3 come out default, red, default, red. The contract-info array is read
                // at the same index, so it must be at least as long.
                for (int nIndex = 0; nIndex < this.m_strArrayCmdtyPriceQuotesInfo.Length; nIndex++)
                {
                    strFieldName = m_strArrayCmdtyPriceQuotesInfo[nIndex];
                    objOtherItem = new ListViewItem();
                    objOtherItem.Name = strFieldName;
                    objOtherItem.Text = strFieldName;
                    m_ListViewGetQuotes.Items.Add(objOtherItem);
                    if (nIndex % 2 != 0)
                    {
                        m_ListViewGetQuotes.Items[strFieldName].BackColor = Color.Red;
                    }

                    // Cell 1 is the value cell, created with the form's ForeColor and the row's
                    // background. FillCmdtySubItemsValue later writes into it.
                    m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("",ForeColor, m_ListViewGetQuotes.Items[strFieldName].BackColor, this.Font);
                    m_ListViewGetQuotes.Items[strFieldName].UseItemStyleForSubItems = false;
                    m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("");
                    // Cell 3 gets the contract label as both its Name and Text. The name lets code
                    // find it with SubItems[name], as the Price Tick rename in the MCX method
                    // does.
                    ListViewItem.ListViewSubItem subUnit = new ListViewItem.ListViewSubItem();
                    subUnit.Name = m_stArrayCmdtyContractInfo[nIndex].ToString();
                    subUnit.Text = m_stArrayCmdtyContractInfo[nIndex].ToString();
                    subUnit.BackColor = m_ListViewGetQuotes.Items[strFieldName].BackColor;
                    m_ListViewGetQuotes.Items[strFieldName].SubItems.Add(subUnit);
                    // Cell 4 starts empty. FillCmdtySubItemsValue writes contract details into it,
                    // such as the underlying name on the LTP row.
                    m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("",ForeColor, m_ListViewGetQuotes.Items[strFieldName].BackColor, this.Font);

                }

                // The second header's cell 3 label comes from the second-to-last contract-info
                // entry. With 12 entries that is index 10. Its right-hand cells are LightGray
                // rather than Gray.
                strListViewGroupName = m_strArrayCmdtyGroupInfo[1].ToString();
                objGroupItem = new ListViewItem();
                objGroupItem.Name = strListViewGroupName;
                objGroupItem.Text = strListViewGroupName;
                m_ListViewGetQuotes.Items.Add(objGroupItem);
                m_ListViewGetQuotes.Items[strListViewGroupName].BackColor = Color.Gray;
                m_ListViewGetQuotes.Items[strListViewGroupName].ForeColor = Color.White;
                m_ListViewGetQuotes.Items[strListViewGroupName].UseItemStyleForSubItems = false;
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems.Add("");
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems[1].BackColor = Color.Gray;
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems.Add("");
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems.Add(m_stArrayCmdtyContractInfo[m_stArrayCmdtyContractInfo.Length - 2].ToString());
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems[3].BackColor = Color.LightGray;
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems.Add("");
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems[4].BackColor = Color.LightGray;

                // Index 0 of the open-interest array becomes a white row whose cells 3 and 4 are
                // styled as a gray sub-header, labelled from group info index 3.
                strFieldName = m_strArrayCmdtyOpenInterestInfo[0];
                objOtherItem = new ListViewItem();
                objOtherItem.Name = m_strArrayCmdtyOpenInterestInfo[0];
                objOtherItem.Text = strFieldName;
                m_ListViewGetQuotes.Items.Add(objOtherItem);
                m_ListViewGetQuotes.Items[strFieldName].BackColor = Color.White;
                m_ListViewGetQuotes.Items[strFieldName].UseItemStyleForSubItems = false;
                m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("",ForeColor, m_ListViewGetQuotes.Items[strFieldName].BackColor, this.Font);
                m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("");
                m_ListViewGetQuotes.Items[strFieldName].SubItems.Add(m_strArrayCmdtyGroupInfo[3].ToString());
                m_ListViewGetQuotes.Items[strFieldName].SubItems[3].BackColor = Color.Gray;
                m_ListViewGetQuotes.Items[strFieldName].SubItems[3].ForeColor = Color.White;
                m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("");
                m_ListViewGetQuotes.Items[strFieldName].SubItems[4].BackColor = Color.Gray;
                m_ListViewGetQuotes.Items[strFieldName].UseItemStyleForSubItems = false;
                // Starts at 1 because index 0 was used above. Indices 1 to 4 are always added;
                // later ones are added only for the online-retail segment with the
                // interbank-forward instrument. With 7 entries that gives rows 1 to 4 normally and
                // rows 1 to 6 in that case.
                for (int nIndex = 1; nIndex < this.m_strArrayCmdtyOpenInterestInfo.Length; nIndex++)
                {
                    if (nIndex <= 4 || ((m_nSegmentId == (Int32)eMarketSegment.SEGMENT_ONLINE_RETAIL) && (m_nInstrumentType == (Int32)eCurrencyMarketType.INTERBANK_FORWARD_MARKET)))
                    {
                        strFieldName = m_strArrayCmdtyOpenInterestInfo[nIndex];
                        objOtherItem = new ListViewItem();
                        objOtherItem.Name = m_strArrayCmdtyOpenInterestInfo[nIndex];
                        objOtherItem.Text = strFieldName;
                        m_ListViewGetQuotes.Items.Add(objOtherItem);

                        // The value cell takes the form's ForeColor and the row's own background,
                        // which stays at the default because open-interest rows get no alternating
                        // color.
                        m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("",ForeColor, m_ListViewGetQuotes.Items[strFieldName].BackColor, this.Font);
                        m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("");

                        // The unit array is offset by one from this loop, so nIndex 1 reads unit
                        // 0. When the unit array runs out, indices up to 4 still get two blank
                        // cells so that cell 4 exists. A row beyond index 4 gets no cells past 2,
                        // and writing its cell 4 would throw.
                        if ((nIndex - 1) < m_strArrayCmdtyUnitInfo.Length)
                        {
                            ListViewItem.ListViewSubItem subOneUnit = new ListViewItem.ListViewSubItem();
                            subOneUnit.Name = m_strArrayCmdtyUnitInfo[nIndex - 1].ToString();
                            subOneUnit.Text = m_strArrayCmdtyUnitInfo[nIndex - 1].ToString();
                            subOneUnit.BackColor = m_ListViewGetQuotes.Items[strFieldName].BackColor;
                            m_ListViewGetQuotes.Items[strFieldName].SubItems.Add(subOneUnit);
                            m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("",ForeColor, m_ListViewGetQuotes.Items[strFieldName].BackColor, this.Font);
                        }
                        else if (nIndex < 5)
                        {
                            // These two blank cells use the row's own colors, where the value
                            // cells above use the form's ForeColor.
                            m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("", m_ListViewGetQuotes.Items[strFieldName].ForeColor, m_ListViewGetQuotes.Items[strFieldName].BackColor, this.Font);
                            m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("", m_ListViewGetQuotes.Items[strFieldName].ForeColor, m_ListViewGetQuotes.Items[strFieldName].BackColor, this.Font);
                        }

                        m_ListViewGetQuotes.Items[strFieldName].UseItemStyleForSubItems = false;
                    }
                }

                // Changes only the displayed Text. The row's Name stays "Turnover(Crs.)", so later
                // lookups by that key still find it.
                if (m_nSegmentId == (Int32)eMarketSegment.SEGMENT_CURRENCY || m_nSegmentId == (Int32)eMarketSegment.SEGMENT_MF || m_nSegmentId == (Int32)eMarketSegment.SEGMENT_INSURANCE || m_nSegmentId == (Int32)eMarketSegment.SEGMENT_PRECIOUS_METAL || m_nSegmentId == (Int32)eMarketSegment.SEGMENT_MONEY || m_nSegmentId == (Int32)eMarketSegment.SEGMENT_ECONOMIC_INDICATOR)
                {
                    //Column name changed from Turnover(Crs.) to Turnover for these segments
                    m_ListViewGetQuotes.Items["Turnover(Crs.)"].Text="Turnover";
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Builds the same layout as FillCmdtyDataInListView, with five differences. Price rows
        /// come from the MCX price array. The second header takes its label from group info index
        /// 3. The open-interest loop starts at 0 and always stops after index 4. Unit labels are
        /// not offset. Some segments get an extra Price Tick rename. The catch-all below behaves
        /// the same way.
        /// </summary>
        private void FillMCXCmdtyDataInListView()
        {
            try
            {
                // Group info indices 0 to 3 are read, so the array needs at least four entries.
                string strListViewGroupName = m_strArrayCmdtyGroupInfo[0].ToString();
                ListViewItem objGroupItem = new ListViewItem();
                ListViewItem objOtherItem;
                string strFieldName = "";

                objGroupItem.Name = strListViewGroupName;
                objGroupItem.Text = strListViewGroupName;
                m_ListViewGetQuotes.Items.Add(objGroupItem);
                m_ListViewGetQuotes.Items[strListViewGroupName].BackColor = Color.Gray;
                m_ListViewGetQuotes.Items[strListViewGroupName].UseItemStyleForSubItems = false;
                m_ListViewGetQuotes.Items[strListViewGroupName].ForeColor = Color.White;
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems.Add("");
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems[1].BackColor = Color.Gray;
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems.Add("");
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems.Add(m_strArrayCmdtyGroupInfo[2].ToString());
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems[3].BackColor = Color.Gray;
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems[3].ForeColor = Color.White;
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems.Add("");
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems[4].BackColor = Color.Gray;


                // The contract-info array is read at the same index as the MCX price array, so it
                // must be at least as long.
                for (int nIndex = 0; nIndex < this.m_strArrayMCXCmdtyPriceQuotesInfo.Length; nIndex++)
                {
                    strFieldName = m_strArrayMCXCmdtyPriceQuotesInfo[nIndex];
                    objOtherItem = new ListViewItem();
                    objOtherItem.Name = strFieldName;
                    objOtherItem.Text = strFieldName;
                    m_ListViewGetQuotes.Items.Add(objOtherItem);
                    // The same alternating scheme applies: odd indices are red.
                    if (nIndex % 2 != 0)
                    {
                        m_ListViewGetQuotes.Items[strFieldName].BackColor = Color.Red;
                    }

                    m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("",ForeColor, m_ListViewGetQuotes.Items[strFieldName].BackColor, this.Font);

                    m_ListViewGetQuotes.Items[strFieldName].UseItemStyleForSubItems = false;
                    m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("");
                    // As in the other builder, naming cell 3 after its contract label is what
                    // makes the Price Tick lookup below possible.
                    ListViewItem.ListViewSubItem subUnit = new ListViewItem.ListViewSubItem();
                    subUnit.Name = m_stArrayCmdtyContractInfo[nIndex].ToString();
                    subUnit.Text = m_stArrayCmdtyContractInfo[nIndex].ToString();
                    subUnit.BackColor = m_ListViewGetQuotes.Items[strFieldName].BackColor;
                    m_ListViewGetQuotes.Items[strFieldName].SubItems.Add(subUnit);
                    m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("",ForeColor, m_ListViewGetQuotes.Items[strFieldName].BackColor, this.Font);

                }

                // Unlike the other builder, this header gets gray cells and a white label from
                // group info index 3, and no separate sub-header row is added.
                strListViewGroupName = m_strArrayCmdtyGroupInfo[1].ToString();
                objGroupItem = new ListViewItem();
                objGroupItem.Name = strListViewGroupName;
                objGroupItem.Text = strListViewGroupName;
                m_ListViewGetQuotes.Items.Add(objGroupItem);
                m_ListViewGetQuotes.Items[strListViewGroupName].BackColor = Color.Gray;
                m_ListViewGetQuotes.Items[strListViewGroupName].ForeColor = Color.White;
                m_ListViewGetQuotes.Items[strListViewGroupName].UseItemStyleForSubItems = false;
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems.Add("");
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems[1].BackColor = Color.Gray;
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems.Add("");
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems.Add(m_strArrayCmdtyGroupInfo[3].ToString());
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems[3].BackColor = Color.Gray;
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems[3].ForeColor = Color.White;
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems.Add("");
                m_ListViewGetQuotes.Items[strListViewGroupName].SubItems[4].BackColor = Color.Gray;

                // Only indices 0 to 4 produce rows, whatever the array length or segment, so there
                // are at most five open-interest rows.
                for (int nIndex = 0; nIndex < this.m_strArrayCmdtyOpenInterestInfo.Length; nIndex++)
                {
                    if (nIndex <= 4)
                    {
                        strFieldName = m_strArrayCmdtyOpenInterestInfo[nIndex];
                        objOtherItem = new ListViewItem();
                        objOtherItem.Name = m_strArrayCmdtyOpenInterestInfo[nIndex];
                        objOtherItem.Text = strFieldName;
                        m_ListViewGetQuotes.Items.Add(objOtherItem);

                        m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("",ForeColor, m_ListViewGetQuotes.Items[strFieldName].BackColor, this.Font);
                        m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("");
                        // The unit index matches the loop index here, with no offset.
                        if (nIndex < m_strArrayCmdtyUnitInfo.Length)
                        {
                            ListViewItem.ListViewSubItem subOneUnit = new ListViewItem.ListViewSubItem();
                            subOneUnit.Name = m_strArrayCmdtyUnitInfo[nIndex].ToString();
                            subOneUnit.Text = m_strArrayCmdtyUnitInfo[nIndex].ToString();
                            subOneUnit.BackColor = m_ListViewGetQuotes.Items[strFieldName].BackColor;
                            m_ListViewGetQuotes.Items[strFieldName].SubItems.Add(subOneUnit);
                            m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("",ForeColor, m_ListViewGetQuotes.Items[strFieldName].BackColor, this.Font);
                        }
                        else
                        {
                            // When units run out, two blank cells in the row's colors still make
                            // cell 4 exist, so every row built by this loop has five cells.
                            m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("", m_ListViewGetQuotes.Items[strFieldName].ForeColor, m_ListViewGetQuotes.Items[strFieldName].BackColor, this.Font);
                            m_ListViewGetQuotes.Items[strFieldName].SubItems.Add("", m_ListViewGetQuotes.Items[strFieldName].ForeColor, m_ListViewGetQuotes.Items[strFieldName].BackColor, this.Font);
                        }
                        m_ListViewGetQuotes.Items[strFieldName].UseItemStyleForSubItems = false;
                    }
                }
                // The same rename as in the other builder, but the economic-indicator segment is
                // not in this list.
                if (m_nSegmentId == (Int32)eMarketSegment.SEGMENT_CURRENCY || m_nSegmentId == (Int32)eMarketSegment.SEGMENT_MF || m_nSegmentId == (Int32)eMarketSegment.SEGMENT_INSURANCE || m_nSegmentId == (Int32)eMarketSegment.SEGMENT_PRECIOUS_METAL || m_nSegmentId == (Int32)eMarketSegment.SEGMENT_MONEY)
                {

                    //Column name changed from Turnover(Crs.) to Turnover for these segments
                    m_ListViewGetQuotes.Items["Turnover(Crs.)"].Text="Turnover";
                }
                // For these segments, cell 3 of the "Bid Qty" row is relabelled. It is found by
                // the Name given from the contract-info entry at that row's index.
                if (m_nSegmentId == (Int32)eMarketSegment.SEGMENT_BANK_EXCHANGE || m_nSegmentId == (Int32)eMarketSegment.SEGMENT_EX_BULLION || m_nSegmentId == (Int32)eMarketSegment.SEGMENT_EX_BULLION_OPTION || m_nSegmentId == (Int32)eMarketSegment.SEGMENT_EX_BULLION_IISL)
                {
                    // SubItems[name] returns null when no cell has that name. The check therefore
                    // skips the rename both when the row is missing and when its contract label is
                    // not "Price Tick(Rs.)".
                    if ( m_ListViewGetQuotes.Items["Bid Qty"]  != null && m_ListViewGetQuotes.Items["Bid Qty"].SubItems["Price Tick(Rs.)"] != null)
                    {
                        // Only the Text changes; the cell's Name stays "Price Tick(Rs.)".
                        m_ListViewGetQuotes.Items["Bid Qty"].SubItems["Price Tick(Rs.)"].Text = "Price Tick";
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Writes current values into rows that a builder has already laid out, with cell 1 holding
        /// market data and cell 4 holding contract details beside it. Nothing here is inside a try
        /// block. A missing key, a row with fewer than five cells, or an open-interest field that
        /// is not an integer makes the exception reach the caller. The keys "Bid Qty" and "Ask Qty"
        /// have no "(Crs.)" suffix, so they must match the names in the price arrays.
        /// </summary>
        private void FillCmdtySubItemsValue()
        {
            //Price Quotes :LTP,%Chng,Chng
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].ForeColor = m_ColorCmdtyLTP;
            // Color and text are set on cell 1. The color is shown only because the builders
            // turned off item-wide styling on each row.
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].Text = m_strCmdtyLTP;
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].ForeColor = m_ColorCmdtyPercentChange;
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].Text = m_strCmdtyPercentChange;
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].Text = m_strCmdtyNetChange;
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].ForeColor = m_ColorCmdtyNetChange;
            m_ListViewGetQuotes.Items["Close"].SubItems[1].Text = m_strPrevClose;
            m_ListViewGetQuotes.Items["Open"].SubItems[1].Text = m_strCmdtyOpenPrice;
            m_ListViewGetQuotes.Items["Low"].SubItems[1].Text = m_strCmdtyLowPrice;
            m_ListViewGetQuotes.Items["High"].SubItems[1].Text = m_strCmdtyHighPrice;
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[1].Text = m_strCmdtyBuyQty;
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[1].ForeColor = m_ColorCmdtyBuyQty;
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].Text = m_strCmdtyBuyPrice;
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].ForeColor = m_ColorCmdtyBuyPrice;
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].Text = m_strCmdtySellPrice;
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].ForeColor = m_ColorCmdtySellPrice;
            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[1].Text = m_strCmdtySellQty;
            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[1].ForeColor = m_ColorCmdtySellQty;
            // The ATP row is not guarded here, so this path requires it to exist.
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_ATP].SubItems[1].Text = m_strATP;
           
            // Cell 4 of each price row shows a contract attribute unrelated to the row's label.
            // For example, the LTP row carries the underlying name and the Bid row carries the
            // option type.
            m_ListViewGetQuotes.Items["LTP"].SubItems[4].Text = m_strCmdtyUnderLyingName;
            m_ListViewGetQuotes.Items["%Chg"].SubItems[4].Text = m_strCmdtyExpiryDate;
            m_ListViewGetQuotes.Items["NetChg"].SubItems[4].Text = m_strInstrument;
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[4].Text = m_strPrickTick;
            m_ListViewGetQuotes.Items["Bid"].SubItems[4].Text = m_strOptionType;
            m_ListViewGetQuotes.Items["Ask"].SubItems[4].Text = m_strCmdtyStrikePrice;
            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[4].Text = m_strMarketLot;
            m_ListViewGetQuotes.Items["Open"].SubItems[4].Text = m_strCmdtyContractStartDate;
            m_ListViewGetQuotes.Items["High"].SubItems[4].Text = m_strCmdtyContractEndDate;
            m_ListViewGetQuotes.Items["Low"].SubItems[4].Text = m_strCmdtyTenderStartDate;
            m_ListViewGetQuotes.Items["Close"].SubItems[4].Text = m_strCmdtyTenderEndDate;
            // The ATP row's cell 4 carries the delivery start date. The delivery end date goes on
            // the second group header further down.
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_ATP].SubItems[4].Text = m_strCmdtyDeliveryStartDate;
            //Volume:Quantity, Value 
            m_ListViewGetQuotes.Items["Contracts Traded"].SubItems[1].Text = m_strVolume;
            // Found by Name, so this works even after the builder changed the displayed label to
            // "Turnover".
            m_ListViewGetQuotes.Items["Turnover(Crs.)"].SubItems[1].Text = m_strTurnOver;
            m_ListViewGetQuotes.Items["OI"].SubItems[1].Text = m_strOpenInterest;
            // The change-in-OI field is written only when it is non-empty, so an empty update
            // leaves the previous text in place.
            if (m_strChangeInOI != "")
            {
                m_ListViewGetQuotes.Items["Change in OI"].SubItems[1].Text = m_strChangeInOI;
            }
            if (m_strOIPercentChange != "")
            {
                m_ListViewGetQuotes.Items["OI %Change"].SubItems[1].Text = m_strOIPercentChange;
            }
            // Only "OI Open" is checked. When it exists, the "OI High" and "OI Low" rows must
            // exist too.
            if (m_ListViewGetQuotes.Items["OI Open"] != null)
            {
                m_ListViewGetQuotes.Items["OI Open"].SubItems[1].Text = m_strOIOpen;
                // Cell 1 copies the LTP row's background, so it matches the non-alternated price
                // rows.
                m_ListViewGetQuotes.Items["OI Open"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["LTP"].BackColor;
                // Raises the stored OI high to the current open interest when the current value is
                // larger. For example, high 1200 and OI 1500 make the high 1500. The field itself
                // changes, so the raised value carries into later calls. Convert.ToInt32 throws
                // FormatException for text such as "1,500" or "12.5".
                if (m_strOIHigh != "" && m_strOpenInterest != "" )
                {
                    if( Convert.ToInt32(m_strOIHigh) < Convert.ToInt32(m_strOpenInterest))
                    {
                        m_strOIHigh = m_strOpenInterest;
                    }
                }
                m_ListViewGetQuotes.Items["OI High"].SubItems[1].Text = m_strOIHigh;
                // Both the label cell and the value cell of the OI High row are set to a black
                // background.
                m_ListViewGetQuotes.Items["OI High"].SubItems[1].BackColor = System.Drawing.Color.Black;
                m_ListViewGetQuotes.Items["OI High"].SubItems[0].BackColor = System.Drawing.Color.Black;

                // Lowers the stored OI low the same way. For example, low 900 and OI 800 make the
                // low 800.
                if (m_strOILow != "" && m_strOpenInterest != "")
                {
                    if (Convert.ToInt32(m_strOILow) > Convert.ToInt32(m_strOpenInterest))
                    {
                        m_strOILow = m_strOpenInterest;
                    }
                }

                m_ListViewGetQuotes.Items["OI Low"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["LTP"].BackColor;
                // The background is set before the text, from the LTP row, as on the OI Open row.
                m_ListViewGetQuotes.Items["OI Low"].SubItems[1].Text = m_strOILow;
            }
            // The second group header row is found by the name from group info index 1, and its
            // cell 4 receives the delivery end date.
            m_ListViewGetQuotes.Items[m_strArrayCmdtyGroupInfo[1]].SubItems[4].Text = m_strCmdtyDeliveryEndDate;
            m_ListViewGetQuotes.Items["Turnover(Crs.)"].SubItems[4].Text = m_strCmdtyPriceQuoteUnit;
            m_ListViewGetQuotes.Items["OI"].SubItems[4].Text = m_strCmdtyTradingUnit;
            // Written even when the change-in-OI value was skipped above, so the row must still
            // exist.
            m_ListViewGetQuotes.Items["Change in OI"].SubItems[4].Text = m_strCmdtyDeliveryUnit;
            // Clears cell 4 of the OI %Change row on every call.
            m_ListViewGetQuotes.Items["OI %Change"].SubItems[4].Text = "";
            m_ListViewGetQuotes.Refresh();

        }
        #endregion CmdtyDataFilling

        #endregion Private_Methods
    }
}
