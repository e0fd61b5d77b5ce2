/*
 * Copies quote values held in the form's fields into the quote list, with one method per exchange
 * or asset layout. Rows are found through their Name key, such as "LTP", "Bid" or "OI". Each row
 * holds a value at sub-item 1 and a second, unrelated field at sub-item 4. FillForexDataInListView
 * and FillFIMMDADataInListView build a header row and striped data rows from string arrays.
 * FillForexValueAtSpecifiedColumn then appends the value cell once, and FillForexSubItemsValue
 * overwrites it on later updates. The two commodity methods, the debt method and
 * FillForexSubItemsValue only overwrite cells that already exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace TickerPlant_UI
{
    public partial class CFrmGetQuotes : frmUIBaseAsync, GoldenQuotesUI.IGeneralUIWindow
    {
        #region " Private Variables "

        /// <summary>
        /// Every method here works on this list. Rows are read through Items[name], which returns
        /// null for an unknown name, so a misspelt or absent row key fails with a
        /// NullReferenceException on the following SubItems access.
        /// </summary>
        private CListViewControl m_ListViewGetQuotes;
        /// <summary>
        /// Read only by FillMCXCmdtySubItemsValue, where it decides whether the Settlement Price
        /// row is written.
        /// </summary>
        private int m_nSegmentId;

        /// <summary>
        /// Display text for each quote field. The Fill methods copy these strings into cells
        /// unchanged, so any number formatting must already be in the string.
        /// </summary>
        private string m_strPrickTick;
        private string m_strATP;
        private string m_strOpenInterest;
        private string m_strInstrument;
        private string m_strOptionType;
        private string m_strEqBidPrice;
        private string m_strCmdtyBuyPrice;
        /// <summary>
        /// Colour partner of a price string. Only fields with a Color partner set a per-cell
        /// ForeColor; cells for the other fields keep whatever colour they had.
        /// </summary>
        private Color m_ColorEqBidPrice;
        private Color m_ColorCmdtyBuyPrice;
        private string m_strCmdtyBuyQty;
        private Color m_ColorCmdtyBuyQty;
        private string m_strEqAskPrice;
        private string m_strCmdtySellPrice;
        private Color m_ColorEqAskPrice;
        private Color m_ColorCmdtySellPrice;
        private string m_strCmdtySellQty;
        private Color m_ColorCmdtySellQty;
        private string m_strEqLTP;
        private string m_strCmdtyLTP;
        private Color m_ColorEqLTP;
        private Color m_ColorCmdtyLTP;
        private string m_strEqNetChange;
        private string m_strCmdtyNetChange;
        private Color m_ColorEqNetChange;        
        private Color m_ColorCmdtyNetChange;
        private string m_strPrevClose;
        private string m_strEqPercentChange;
        private string m_strCmdtyPercentChange;
        private Color m_ColorEqPercentChange;
        private Color m_ColorCmdtyPercentChange;
        private string m_strEqOpen;
        private string m_strCmdtyOpenPrice;
        private Color m_ColorCmdtyOpenPrice;
        private string m_strEqHigh;
        private string m_strCmdtyHighPrice;
        private Color m_ColorCmdtyHighPrice;
        private string m_strEqLow;
        private string m_strCmdtyLowPrice;
        private Color m_ColorCmdtyLowPrice;
        private string m_strCmdtyExpiryDate;
        private string m_strCmdtyStrikePrice;
        private string m_strVolume;
        private string m_strTurnOver;
        private string m_strMarketLot;
        private string m_strCmdtyPriceQuoteUnit;
        private string m_strCmdtyTradingUnit;
        private string m_strCmdtyDeliveryUnit;
        private string m_strCmdtyTenderStartDate;
        private string m_strCmdtyTenderEndDate;
        private string m_strCmdtyDeliveryStartDate;
        private string m_strCmdtyDeliveryEndDate;
        private string m_strCmdtyUnderLyingName;
        private string m_strCmdtyContractStartDate;
        private string m_strCmdtyContractEndDate;
        private string m_strSettlementDate;
        private string m_strSettlementPrice;
        private string m_strCmdyWeek52HighPrice;
        private Color m_ColorCmdtyWeek52HighPrice;
        private string m_strCmdyWeek52LowPrice;
        private Color m_ColorCmdtyWeek52LowPrice;
        private string m_strChangeInOI;
        private string m_strOIPercentChange;
        private string m_strLTQ;

        /// <summary>
        /// Index 0 names the header row for both the forex and FIMMDA layouts. Each price-quote
        /// array supplies one data row per entry, keyed by the entry's text.
        /// </summary>
        private string[] m_strArrayForexGroupInfo;
        private string[] m_strArrayForexPriceQuotesInfo;
        private string[] m_strArrayFIMMDAPriceQuotesInfo;
        /// <summary>
        /// FillNMCECmdtySubItemValue reads its entry at index 1, so the array needs at least two
        /// entries before that method runs.
        /// </summary>
        private string[] m_strArrayCmdtyGroupInfo;        

        #endregion

        #region " Properties "

        /// <summary>
        /// Stripe colours applied as rows are built. Like any unassigned auto-property of type
        /// Color, they hold Color.Empty until set.
        /// </summary>
        public Color EvenRow
        { get; set; }

        public Color OddRow
        { get; set; }

        /// <summary>
        /// Hides the inherited Control.ForeColor with a separate auto-property. Assigning it
        /// through a CFrmGetQuotes reference stores the colour here and does not change the form's
        /// own foreground; code holding a Control or Form reference still reaches the base
        /// property.
        /// </summary>
        public new Color ForeColor
        { get; set; }

        #endregion

        /// <summary>
        /// Overwrites the commodity layout in cells that already exist, so every row touched needs
        /// sub-items up to index 4, or the indexer throws ArgumentOutOfRangeException. Sub-item 1
        /// receives prices with their colours. Sub-item 4 receives contract details such as
        /// underlying name, expiry, units and tender or delivery dates.
        /// </summary>
        private void FillNMCECmdtySubItemValue()
        {

            // Set LTP
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].ForeColor = m_ColorCmdtyLTP;
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].Text = m_strCmdtyLTP;

            // Colour is set before the text here and after it on NetChg. The order has no effect,
            // because both are plain property writes.
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].ForeColor = m_ColorCmdtyPercentChange;
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].Text = m_strCmdtyPercentChange;

            // Set Net Change
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].Text = m_strCmdtyNetChange;
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].ForeColor = m_ColorCmdtyNetChange;

            // Set Prev Close
            m_ListViewGetQuotes.Items["Close"].SubItems[1].Text = m_strPrevClose;

            // Set Open
            m_ListViewGetQuotes.Items["Open"].SubItems[1].Text = m_strCmdtyOpenPrice;

            // Set Low
            m_ListViewGetQuotes.Items["Low"].SubItems[1].Text = m_strCmdtyLowPrice;

            // Set High
            m_ListViewGetQuotes.Items["High"].SubItems[1].Text = m_strCmdtyHighPrice;

            // Set Bid Qty
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[1].Text = m_strCmdtyBuyQty;
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[1].ForeColor = m_ColorCmdtyBuyQty;

            // Set Bid
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].Text = m_strCmdtyBuyPrice;
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].ForeColor = m_ColorCmdtyBuyPrice;

            // Set Ask
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].Text = m_strCmdtySellPrice;
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].ForeColor = m_ColorCmdtySellPrice;

            // Set Ask Qty
            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[1].Text = m_strCmdtySellQty;
            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[1].ForeColor = m_ColorCmdtySellQty;

            // Set ATP Price
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_ATP].SubItems[1].Text = m_strATP;
            
            // Set LTQ
            m_ListViewGetQuotes.Items["LTQ"].SubItems[1].Text = m_strLTQ;            

            // Set Underlying Name
            m_ListViewGetQuotes.Items["LTP"].SubItems[4].Text = m_strCmdtyUnderLyingName;

            // The expiry date shares the %Chg row, placed in its second value column.
            m_ListViewGetQuotes.Items["%Chg"].SubItems[4].Text = m_strCmdtyExpiryDate;

            // Set Instrument
            m_ListViewGetQuotes.Items["NetChg"].SubItems[4].Text = m_strInstrument;

            // Set Price Tick
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[4].Text =  m_strPrickTick;            

            // Set Option Type
            m_ListViewGetQuotes.Items["Bid"].SubItems[4].Text = m_strOptionType;
            
            // Set Strike Price
            m_ListViewGetQuotes.Items["Ask"].SubItems[4].Text = m_strCmdtyStrikePrice;

            // Set Market Lot
            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[4].Text = m_strMarketLot;            

            // Set Contract Start Date
            m_ListViewGetQuotes.Items["Open"].SubItems[4].Text = m_strCmdtyContractStartDate;

            // Set Contract End Date
            m_ListViewGetQuotes.Items["High"].SubItems[4].Text = m_strCmdtyContractEndDate;

            // Set Tender Start Date
            m_ListViewGetQuotes.Items["Low"].SubItems[4].Text = m_strCmdtyTenderStartDate;

            // Set Tender End Date
            m_ListViewGetQuotes.Items["Close"].SubItems[4].Text = m_strCmdtyTenderEndDate;

            // Set Delivery Start Date
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_ATP].SubItems[4].Text = m_strCmdtyDeliveryStartDate;

            // Set Delivery End Date
            m_ListViewGetQuotes.Items["LTQ"].SubItems[4].Text = m_strCmdtyDeliveryEndDate;
            
            // Set Volume
            m_ListViewGetQuotes.Items["Contracts Traded"].SubItems[1].Text = m_strVolume;

            // Set Turnover
            m_ListViewGetQuotes.Items["Turnover(Crs.)"].SubItems[1].Text = m_strTurnOver;

            // Set Open Interest
            m_ListViewGetQuotes.Items["OI"].SubItems[1].Text = m_strOpenInterest;

            // Set Change in OI
            m_ListViewGetQuotes.Items["Change in OI"].SubItems[1].Text = m_strChangeInOI;

            // Set OI %Change
            m_ListViewGetQuotes.Items["OI %Change"].SubItems[1].Text = m_strOIPercentChange;
            

            // Blanks sub-item 4 of the row named by the second group-info entry. This throws if
            // the array has fewer than two entries or if no row has that name.
            m_ListViewGetQuotes.Items[m_strArrayCmdtyGroupInfo[1]].SubItems[4].Text = "";

            // Set Price Quote Unit
            m_ListViewGetQuotes.Items["Contracts Traded"].SubItems[4].Text = m_strCmdtyPriceQuoteUnit;

            // Set Trading Unit
            m_ListViewGetQuotes.Items["Turnover(Crs.)"].SubItems[4].Text = m_strCmdtyTradingUnit;

            // Set Delivery Unit
            m_ListViewGetQuotes.Items["OI"].SubItems[4].Text = m_strCmdtyDeliveryUnit;
            // These rows have no second field in this layout, so their sub-item 4 is blanked
            // rather than left holding text from an earlier instrument.
            m_ListViewGetQuotes.Items["Change in OI"].SubItems[4].Text = "";
            m_ListViewGetQuotes.Items["OI %Change"].SubItems[4].Text = "";
            // Control.Refresh invalidates the control and repaints it at once, so the new values
            // appear before the method returns.
            m_ListViewGetQuotes.Refresh();
        }

        /// <summary>
        /// Uses the same cell mapping as FillNMCECmdtySubItemValue and also writes the Settlement
        /// Price row for some segments. Unlike that method, it does not read
        /// m_strArrayCmdtyGroupInfo.
        /// </summary>
        private void FillMCXCmdtySubItemsValue()
        {
            // Set LTP
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].ForeColor = m_ColorCmdtyLTP;
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].Text = m_strCmdtyLTP;

            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].ForeColor = m_ColorCmdtyPercentChange;
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].Text = m_strCmdtyPercentChange;

            // Set Net Change
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].Text = m_strCmdtyNetChange;
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].ForeColor = m_ColorCmdtyNetChange;

            // Set Prev Close
            m_ListViewGetQuotes.Items["Close"].SubItems[1].Text = m_strPrevClose;

            // Set Open
            m_ListViewGetQuotes.Items["Open"].SubItems[1].Text = m_strCmdtyOpenPrice;

            // Set Low
            m_ListViewGetQuotes.Items["Low"].SubItems[1].Text = m_strCmdtyLowPrice;

            // Set High
            m_ListViewGetQuotes.Items["High"].SubItems[1].Text = m_strCmdtyHighPrice;

            // Set Bid Qty
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[1].Text = m_strCmdtyBuyQty;
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[1].ForeColor = m_ColorCmdtyBuyQty;

            // Set Bid
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].Text = m_strCmdtyBuyPrice;
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].ForeColor = m_ColorCmdtyBuyPrice;

            // Set Ask
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].Text = m_strCmdtySellPrice;
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].ForeColor = m_ColorCmdtySellPrice;

            // Set Ask Qty
            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[1].Text = m_strCmdtySellQty;
            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[1].ForeColor = m_ColorCmdtySellQty;

            // Set ATP Price
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_ATP].SubItems[1].Text = m_strATP;

            // Set LTQ
            m_ListViewGetQuotes.Items["LTQ"].SubItems[1].Text = m_strLTQ;

            // Set Underlying Name
            m_ListViewGetQuotes.Items["LTP"].SubItems[4].Text = m_strCmdtyUnderLyingName;

            m_ListViewGetQuotes.Items["%Chg"].SubItems[4].Text = m_strCmdtyExpiryDate;

            // Set Instrument
            m_ListViewGetQuotes.Items["NetChg"].SubItems[4].Text = m_strInstrument;

            // Set Price Tick
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[4].Text =  m_strPrickTick;            

            // Set Option Type
            m_ListViewGetQuotes.Items["Bid"].SubItems[4].Text = m_strOptionType;
            
            // Set Strike Price
            m_ListViewGetQuotes.Items["Ask"].SubItems[4].Text = m_strCmdtyStrikePrice;

            // Set Market Lot
            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[4].Text = m_strMarketLot;            

            // Set Contract Start Date
            m_ListViewGetQuotes.Items["Open"].SubItems[4].Text = m_strCmdtyContractStartDate;

            // Set Contract End Date
            m_ListViewGetQuotes.Items["High"].SubItems[4].Text = m_strCmdtyContractEndDate;

            // Set Tender Start Date
            m_ListViewGetQuotes.Items["Low"].SubItems[4].Text = m_strCmdtyTenderStartDate;

            // Set Tender End Date
            m_ListViewGetQuotes.Items["Close"].SubItems[4].Text = m_strCmdtyTenderEndDate;

            // Set Delivery Start Date
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_ATP].SubItems[4].Text = m_strCmdtyDeliveryStartDate;

            // Set Delivery End Date
            m_ListViewGetQuotes.Items["LTQ"].SubItems[4].Text = m_strCmdtyDeliveryEndDate;


            // Commodity

            if(m_nSegmentId == 48 || m_nSegmentId == 5 || m_nSegmentId == 8 || m_nSegmentId == 54 || m_nSegmentId == 50 || m_nSegmentId == 46)
            {
                // Set Settlement Price
                m_ListViewGetQuotes.Items["Settlement Price"].SubItems[1].Text = m_strSettlementPrice;
                // Reached only when m_nSegmentId equals one of the six values tested above. For
                // any other segment the Settlement Price row is not written here and keeps its
                // previous text; a row with that name must exist whenever the test passes.
                m_ListViewGetQuotes.Items["Settlement Price"].SubItems[4].Text = m_strSettlementDate;
            }
            
            // Set Volume
            m_ListViewGetQuotes.Items["Contracts Traded"].SubItems[1].Text = m_strVolume;

            // Set Turnover
            m_ListViewGetQuotes.Items["Turnover(Crs.)"].SubItems[1].Text = m_strTurnOver;
            
            // Set Open Interest
            m_ListViewGetQuotes.Items["OI"].SubItems[1].Text = m_strOpenInterest;

            // Set Change in OI
            m_ListViewGetQuotes.Items["Change in OI"].SubItems[1].Text = m_strChangeInOI;

            // Set OI %Change
            m_ListViewGetQuotes.Items["OI %Change"].SubItems[1].Text = m_strOIPercentChange;            

            // Set Price Quote Unit
            m_ListViewGetQuotes.Items["Contracts Traded"].SubItems[4].Text = m_strCmdtyPriceQuoteUnit;
            
            // Set Trading Unit
            m_ListViewGetQuotes.Items["Turnover(Crs.)"].SubItems[4].Text = m_strCmdtyTradingUnit;
            
            // Set Delivery Unit
            m_ListViewGetQuotes.Items["OI"].SubItems[4].Text = m_strCmdtyDeliveryUnit;
            // Blanked as in the other commodity layout, so text from an earlier instrument does
            // not remain.
            m_ListViewGetQuotes.Items["Change in OI"].SubItems[4].Text = "";
            m_ListViewGetQuotes.Items["OI %Change"].SubItems[4].Text = "";
            m_ListViewGetQuotes.Refresh();
        }

        /// <summary>
        /// Debt layout. Prices and their colours come from the Eq fields, but the bid and ask
        /// quantities reuse the Cmdty quantity fields. The underlying name, expiry and instrument
        /// fill sub-item 4 of the first three rows, and the other sub-item 4 cells and the OI value
        /// cells are blanked, which clears contract details left by a commodity instrument.
        /// </summary>
        private void FillNSEDEBTSubItemsValue()
        {
            // Set LTP
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].ForeColor = m_ColorEqLTP;
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].Text = m_strEqLTP ;

            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].ForeColor = m_ColorEqPercentChange;
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].Text = m_strEqPercentChange;

            // Set Net Change
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].Text = m_strEqNetChange;
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].ForeColor = m_ColorEqNetChange;

            // Set Prev Close
            m_ListViewGetQuotes.Items["Close"].SubItems[1].Text = m_strPrevClose;

            // Set Open
            m_ListViewGetQuotes.Items["Open"].SubItems[1].Text = m_strEqOpen;

            // Set Low
            m_ListViewGetQuotes.Items["Low"].SubItems[1].Text = m_strEqLow;

            // Set High
            m_ListViewGetQuotes.Items["High"].SubItems[1].Text = m_strEqHigh ;

            // Set Bid Qty
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[1].Text = m_strCmdtyBuyQty;
            // Quantity text and colour come from the Cmdty fields, although the prices beside them
            // come from the Eq fields.
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[1].ForeColor = m_ColorCmdtyBuyQty;

            // Set Bid
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].Text = m_strEqBidPrice;
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].ForeColor = m_ColorEqBidPrice;

            // Set Ask
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].Text = m_strEqAskPrice;
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].ForeColor = m_ColorEqAskPrice;

            // Set Ask Qty
            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[1].Text = m_strCmdtySellQty;
            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[1].ForeColor = m_ColorCmdtySellQty;

            // Set ATP Price
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_ATP].SubItems[1].Text = m_strATP;

            // Set LTQ
            m_ListViewGetQuotes.Items["LTQ"].SubItems[1].Text = m_strLTQ;

            // Set Underlying Name
            m_ListViewGetQuotes.Items["LTP"].SubItems[4].Text = m_strCmdtyUnderLyingName;

            // The expiry date is written here and again to the High row further down.
            m_ListViewGetQuotes.Items["%Chg"].SubItems[4].Text = m_strCmdtyExpiryDate;

            // Set Instrument
            m_ListViewGetQuotes.Items["NetChg"].SubItems[4].Text = m_strInstrument;
            
            // Clear the remaining second column values
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[4].Text =  "";

            // The blanking below covers every sub-item 4 cell that the commodity layouts fill with
            // contract details.
            m_ListViewGetQuotes.Items["Bid"].SubItems[4].Text = "";

            m_ListViewGetQuotes.Items["Ask"].SubItems[4].Text = "";

            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[4].Text = "";

            m_ListViewGetQuotes.Items["Open"].SubItems[4].Text = "";

            m_ListViewGetQuotes.Items["High"].SubItems[4].Text = "";

            m_ListViewGetQuotes.Items["Low"].SubItems[4].Text = "";

            m_ListViewGetQuotes.Items["Close"].SubItems[4].Text = "" ;

            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_ATP].SubItems[4].Text = "";

            m_ListViewGetQuotes.Items["LTQ"].SubItems[4].Text = "";

            // Set Volume
            m_ListViewGetQuotes.Items["Contracts Traded"].SubItems[1].Text = m_strVolume;

            // Set Turnover
            m_ListViewGetQuotes.Items["Turnover(Crs.)"].SubItems[1].Text = m_strTurnOver;

            // Set Open Interest
            m_ListViewGetQuotes.Items["OI"].SubItems[1].Text = "";

            // Set Change in OI
            m_ListViewGetQuotes.Items["Change in OI"].SubItems[1].Text = "";

            // Set OI %Change
            m_ListViewGetQuotes.Items["OI %Change"].SubItems[1].Text = "";


           // Set Price Quote Unit
            m_ListViewGetQuotes.Items["Contracts Traded"].SubItems[4].Text = "";
            // This runs after the High row's sub-item 4 was blanked above, so this write takes
            // effect. The expiry date ends up in sub-item 4 of both the %Chg row and the High row.
            m_ListViewGetQuotes.Items["High"].SubItems[4].Text = m_strCmdtyExpiryDate;            

            // Set Trading Unit
            m_ListViewGetQuotes.Items["Turnover(Crs.)"].SubItems[4].Text = "";

            // Set Delivery Unit
            m_ListViewGetQuotes.Items["OI"].SubItems[4].Text = "";
            // Blanked so values from a previous layout are not shown beside the debt quote.
            m_ListViewGetQuotes.Items["Change in OI"].SubItems[4].Text = "";
            m_ListViewGetQuotes.Items["OI %Change"].SubItems[4].Text = "";
            m_ListViewGetQuotes.Refresh();
        }

        /// <summary>
        /// Appends a grey header row, then one row per entry of m_strArrayForexPriceQuotesInfo,
        /// each holding only its name. Values are added later by FillForexValueAtSpecifiedColumn.
        /// Rows are only appended, never removed, so a second call on the same list adds rows with
        /// duplicate names.
        /// </summary>
        private void FillForexDataInListView()
        {
            // The catch uses a bare throw, so callers receive the exception with its original
            // stack trace.
            try
            {
                // The first entry of the group array names the header row; an empty array throws
                // here, the catch below passes it on, and no rows are added.
                string strForexGroupName = m_strArrayForexGroupInfo[0].ToString();

                ListViewItem objForexListViewItem = new ListViewItem();

                // Name is the key that later Items[...] lookups use, and Text is what the first
                // column shows.
                objForexListViewItem.Name = strForexGroupName;
                objForexListViewItem.Text = strForexGroupName;

                // The item is added first and then looked up again by name, so styling goes to the
                // first row with that name. If a row with the name already exists, the older row
                // gets the colours and the new row stays unstyled.
                m_ListViewGetQuotes.Items.Add(objForexListViewItem);             

                // Header colours come from CUIConstants rather than from EvenRow and OddRow.
                m_ListViewGetQuotes.Items[strForexGroupName].BackColor = CUIConstants.TERMINAL_GETQUOTE_GRAY;
                m_ListViewGetQuotes.Items[strForexGroupName].ForeColor = CUIConstants.TERMINAL_GETQUOTE_WHITE;
                
                // Counts data rows only; the header row is not counted.
                int nRowNumber = 0;

                ListViewItem objForexSubItemListViewItem;
                // A null array throws here after the header row has been added, which leaves a
                // header with no data rows.
                foreach(string strForexState in m_strArrayForexPriceQuotesInfo)
                {
                    nRowNumber++;
                    objForexSubItemListViewItem = new ListViewItem();
                    objForexSubItemListViewItem.Name = strForexState;
                    objForexSubItemListViewItem.Text = strForexState;
                    m_ListViewGetQuotes.Items.Add(objForexSubItemListViewItem);

                    // The counter is incremented before this test, so the first data row is odd.
                    // For example, three entries give nRowNumber 1, 2 and 3, and the rows get
                    // OddRow, EvenRow and OddRow.
                    if (nRowNumber % 2 == 0)
                    {
                        m_ListViewGetQuotes.Items[strForexState].BackColor = EvenRow;
                    }
                    else
                    {
                        m_ListViewGetQuotes.Items[strForexState].BackColor = OddRow;
                    }

                    // Lets each sub-item keep its own ForeColor and BackColor. Without it the list
                    // draws sub-items in the row's style, and the per-cell colours set by the
                    // forex value methods would not show.
                    m_ListViewGetQuotes.Items[strForexState].UseItemStyleForSubItems = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Adds the value cell to each forex row, so it must run once after FillForexDataInListView
        /// and before FillForexSubItemsValue. SubItems.Add appends, so index 1 is the new cell only
        /// while the row holds just its name. For example, a second call adds a cell at index 2 and
        /// leaves the first value at index 1.
        /// </summary>
        private void FillForexValueAtSpecifiedColumn()
        {
            // Set LTP            
            m_ListViewGetQuotes.Items["LTP"].SubItems.Add(m_strCmdtyLTP);
            // The new cell copies the row's stripe colour explicitly, because with
            // UseItemStyleForSubItems off it is drawn with its own BackColor.
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["LTP"].BackColor;
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].ForeColor = m_ColorCmdtyLTP;

            // Set High
            m_ListViewGetQuotes.Items["High"].SubItems.Add(m_strCmdtyHighPrice);
            m_ListViewGetQuotes.Items["High"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["High"].BackColor;
            m_ListViewGetQuotes.Items["High"].SubItems[1].ForeColor = m_ColorCmdtyHighPrice;

            // Set Low
            m_ListViewGetQuotes.Items["Low"].SubItems.Add(m_strCmdtyLowPrice);
            m_ListViewGetQuotes.Items["Low"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["Low"].BackColor;
            m_ListViewGetQuotes.Items["Low"].SubItems[1].ForeColor = m_ColorCmdtyLowPrice;

            // Set % Chg.
            m_ListViewGetQuotes.Items["%Chg"].SubItems.Add(m_strCmdtyPercentChange);
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["%Chg"].BackColor;
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].ForeColor = m_ColorCmdtyPercentChange;

            // Set NetChg
            m_ListViewGetQuotes.Items["NetChg"].SubItems.Add(m_strCmdtyNetChange);
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["NetChg"].BackColor;
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].ForeColor = m_ColorCmdtyNetChange;

            // Set Prev Close
            m_ListViewGetQuotes.Items["Close"].SubItems.Add(m_strPrevClose);
            // Prev Close gets no ForeColor, unlike the other value cells here.
            m_ListViewGetQuotes.Items["Close"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["Close"].BackColor;

            // Set Open
            m_ListViewGetQuotes.Items["Open"].SubItems.Add(m_strCmdtyOpenPrice);
            m_ListViewGetQuotes.Items["Open"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["Open"].BackColor;
            m_ListViewGetQuotes.Items["Open"].SubItems[1].ForeColor = m_ColorCmdtyOpenPrice;

            // Set Bid
            m_ListViewGetQuotes.Items["Bid"].SubItems.Add(m_strCmdtyBuyPrice);
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["Bid"].BackColor;
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].ForeColor = m_ColorCmdtyBuyPrice;

            // Set Ask
            m_ListViewGetQuotes.Items["Ask"].SubItems.Add(m_strCmdtySellPrice);
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].BackColor = m_ListViewGetQuotes.Items["Ask"].BackColor;
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].ForeColor = m_ColorCmdtySellPrice;

            
            // Set 52 Week High
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].SubItems.Add(m_strCmdyWeek52HighPrice);
            // The 52-week rows are keyed by the TERMINAL_COLUMN_DISPLAY_NAME constants, so the
            // quote array must contain exactly those strings for these rows to exist.
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].SubItems[1].BackColor = m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].BackColor;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].SubItems[1].ForeColor = m_ColorCmdtyWeek52HighPrice;

            // Set 52 Week Low
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].SubItems.Add(m_strCmdyWeek52LowPrice);
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].SubItems[1].BackColor = m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].BackColor;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].SubItems[1].ForeColor = m_ColorCmdtyWeek52LowPrice;

            // Repaints immediately so the newly added column shows at once.
            m_ListViewGetQuotes.Refresh();
        }

        /// <summary>
        /// Update path for forex rows. It overwrites the text and colour of the sub-item 1 cells
        /// that FillForexValueAtSpecifiedColumn created, and throws ArgumentOutOfRangeException if
        /// that method has not run. Background colours are left alone, so the stripes stay as they
        /// were built.
        /// </summary>
        private void FillForexSubItemsValue()
        {
            // Text and colour are written together for each cell, so the colour always matches the
            // value on screen after Refresh.
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].ForeColor = m_ColorCmdtyLTP;
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].Text = m_strCmdtyLTP;

            m_ListViewGetQuotes.Items["High"].SubItems[1].ForeColor = m_ColorCmdtyHighPrice;
            m_ListViewGetQuotes.Items["High"].SubItems[1].Text = m_strCmdtyHighPrice;

            m_ListViewGetQuotes.Items["Low"].SubItems[1].Text = m_strCmdtyLowPrice;
            m_ListViewGetQuotes.Items["Low"].SubItems[1].ForeColor = m_ColorCmdtyLowPrice;

            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].Text = m_strCmdtyPercentChange;
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].ForeColor = m_ColorCmdtyPercentChange;

            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].Text = m_strCmdtyNetChange;
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].ForeColor = m_ColorCmdtyNetChange;

            m_ListViewGetQuotes.Items["Ask"].SubItems[1].Text = m_strCmdtySellPrice;
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].Text = m_strCmdtyBuyPrice;

            m_ListViewGetQuotes.Items["Ask"].SubItems[1].ForeColor = m_ColorCmdtySellPrice;
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].ForeColor = m_ColorCmdtyBuyPrice;

            // Close text is updated without a colour, matching how the cell was created.
            m_ListViewGetQuotes.Items["Close"].SubItems[1].Text = m_strPrevClose;
            m_ListViewGetQuotes.Items["Open"].SubItems[1].Text = m_strCmdtyOpenPrice;
            m_ListViewGetQuotes.Items["Open"].SubItems[1].ForeColor = m_ColorCmdtyOpenPrice;

            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].SubItems[1].ForeColor = m_ColorCmdtyWeek52HighPrice;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].SubItems[1].Text = m_strCmdyWeek52HighPrice;

            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].SubItems[1].ForeColor = m_ColorCmdtyWeek52LowPrice;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].SubItems[1].Text = m_strCmdyWeek52LowPrice;
            m_ListViewGetQuotes.Refresh();
        }

        /// <summary>
        /// Builds the FIMMDA rows the same way as FillForexDataInListView. The header name comes
        /// from the same m_strArrayForexGroupInfo[0] entry, and the data rows come from
        /// m_strArrayFIMMDAPriceQuotesInfo.
        /// </summary>
        private void FillFIMMDADataInListView()
        {
            try
            {
                // An empty group array throws IndexOutOfRangeException here before anything is
                // added, and the catch passes it on unchanged.
                string strFIMMDAGroupName = m_strArrayForexGroupInfo[0].ToString();

                ListViewItem objFIMMDAListViewItem = new ListViewItem();

                objFIMMDAListViewItem.Name = strFIMMDAGroupName;
                objFIMMDAListViewItem.Text = strFIMMDAGroupName;

                m_ListViewGetQuotes.Items.Add(objFIMMDAListViewItem);

                m_ListViewGetQuotes.Items[strFIMMDAGroupName].BackColor = CUIConstants.TERMINAL_GETQUOTE_GRAY;
                m_ListViewGetQuotes.Items[strFIMMDAGroupName].ForeColor = CUIConstants.TERMINAL_GETQUOTE_WHITE;
                
                int nRowNumber = 0;

                ListViewItem objFIMMDASubItemListViewItem;
                // A null FIMMDA quote array throws here after the header row has been added.
                foreach (string strPriceQuote in m_strArrayFIMMDAPriceQuotesInfo)
                {
                    nRowNumber++;

                    objFIMMDASubItemListViewItem = new ListViewItem();
                    objFIMMDASubItemListViewItem.Name = strPriceQuote;
                    objFIMMDASubItemListViewItem.Text = strPriceQuote;
                    m_ListViewGetQuotes.Items.Add(objFIMMDASubItemListViewItem);

                    // Same striping as the forex rows: entry 1 gets OddRow, entry 2 gets EvenRow,
                    // and so on.
                    if (nRowNumber % 2 == 0)
                    {
                        m_ListViewGetQuotes.Items[strPriceQuote].BackColor = EvenRow;
                    }
                    else
                    {
                        m_ListViewGetQuotes.Items[strPriceQuote].BackColor = OddRow;
                    }
                    // Turned off for the same reason as in the forex rows, so that later per-cell
                    // colours on these rows take effect.
                    m_ListViewGetQuotes.Items[strPriceQuote].UseItemStyleForSubItems = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }        
    }
}
