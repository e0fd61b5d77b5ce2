/*
 * Builds and refreshes the rows of the get-quotes list view for BSE, NSE and MCXSE equities and
 * for CCIL. Each Fill…DataInListView method adds a gray group header, one alternating-colour row
 * per label from a label array, a blank spacer row and, for the equity exchanges, a second header
 * with more label rows. Each Fill…ValueAtSpecifiedColumn method then appends a value cell to each
 * labelled row, found by its Name. Each Fill…SubItemsValue method overwrites those cells in place.
 * All the value methods read the same m_strEq…, m_str… and m_ColorEq… fields, so the exchange's
 * layout must exist before either value method runs.
 */
using System;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;


namespace TickerPlant_UI
{
    public partial class CFrmGetQuotes : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Private Methods

        // fill arraylist data in listview
        private void FillBSEEQDataInListView()
        {
            // Any exception from here to the end of the method is swallowed, so a failure leaves
            // whatever rows were already added and returns quietly.
            try
            {
                // fill header - GROUP NAME
                string strItem = m_strArrayBSEEquitiesGroupInfo[0].ToString(); ;// "BSE EQUITIES GROUP INFO";
                // Name and Text are both set to the label so that the row can later be found
                // through the string indexer Items[key], which matches on Name rather than Text.
                System.Windows.Forms.ListViewItem lvGroupInfo = new System.Windows.Forms.ListViewItem();
                lvGroupInfo.Name = strItem;
                lvGroupInfo.Text = strItem;

                m_ListViewGetQuotes.Items.Add(lvGroupInfo);

                // Items[strItem] returns the first row whose Name matches, so if an earlier row
                // already carries this name, that earlier row is recoloured and the new one keeps
                // the default colours.
                m_ListViewGetQuotes.Items[strItem].BackColor = CUIConstants.TERMINAL_GETQUOTE_GRAY;
                m_ListViewGetQuotes.Items[strItem].ForeColor = CUIConstants.TERMINAL_GETQUOTE_WHITE;

                // fill header - GROUP INFO
                int nCount = 0;
                // Every label becomes one row whose Name is the label itself; the value methods
                // below look rows up by these exact names, so the label array must contain every
                // key they use.
                foreach (String str in m_strArrayBSEEquitiesPriceQuotesInfo)
                {
                    nCount++;

                    System.Windows.Forms.ListViewItem lvPriceQuoteInfo = new System.Windows.Forms.ListViewItem();

                    lvPriceQuoteInfo.Name = str;
                    lvPriceQuoteInfo.Text = str;

                    m_ListViewGetQuotes.Items.Add(lvPriceQuoteInfo);

                    // nCount starts at 1 for the first label, so rows alternate OddRow, EvenRow,
                    // OddRow… For example, the third label gives 3 % 2 = 1 and is painted OddRow.
                    if (nCount % 2 == 0)
                    {
                        m_ListViewGetQuotes.Items[str].BackColor = EvenRow;
                    }
                    else
                    {
                        m_ListViewGetQuotes.Items[str].BackColor = OddRow;
                    }
                    // Without this flag a sub item takes the row's own style, so the per-cell
                    // ForeColor set later by the value methods would not show; it must be false on
                    // every row that gets a coloured value.
                    m_ListViewGetQuotes.Items[str].UseItemStyleForSubItems = false;
                }

                // fill space
                m_ListViewGetQuotes.Items.Add("");

                // fill header - BSE EQUITIES SECURITY INFO
                strItem = m_strArrayBSEEquitiesGroupInfo[1].ToString();// "BSE EQUITIES SECURITY INFO";
                // Index 1 of the group-info array names the second section; an array with fewer
                // than two entries throws here and the catch leaves the list without that section.
                lvGroupInfo = new System.Windows.Forms.ListViewItem();

                lvGroupInfo.Name = strItem;
                lvGroupInfo.Text = strItem;

                m_ListViewGetQuotes.Items.Add(lvGroupInfo);

                m_ListViewGetQuotes.Items[strItem].BackColor = CUIConstants.TERMINAL_GETQUOTE_GRAY;
                m_ListViewGetQuotes.Items[strItem].ForeColor = CUIConstants.TERMINAL_GETQUOTE_WHITE;

                // fill data 
                nCount = 0;
                // Security rows are striped on their own count, which restarts at zero, so the
                // first security row is always OddRow whatever the length of the price-quote
                // block.
                foreach (String str in m_strArrayBSEEquitiesSecurityInfo)
                {
                    System.Windows.Forms.ListViewItem lvSecurityInfo = new System.Windows.Forms.ListViewItem();
                    nCount++;

                    lvSecurityInfo.Name = str;
                    lvSecurityInfo.Text = str;
                    m_ListViewGetQuotes.Items.Add(lvSecurityInfo);
                    m_ListViewGetQuotes.Items[str].UseItemStyleForSubItems = false;

                    // Here the flag is set before the colour, unlike the loop above; the order
                    // does not matter because both only change properties of the row already in
                    // the list.
                    if (nCount % 2 == 0)
                    {
                            m_ListViewGetQuotes.Items[str].BackColor = EvenRow;
                    }
                    else
                    {
                        m_ListViewGetQuotes.Items[str].BackColor = OddRow;
                    }
                }
            }
            catch (Exception)
            {
                // Returning from the catch leaves a partly built list; the value methods that
                // follow would then fail on a missing key.
                return;
            }
        }

        // fill data
        private void FillBSEEQValueAtSpecifiedColumn()
        {
            // Needs FillBSEEQDataInListView to have run: each key must name an existing row,
            // otherwise the indexer yields null and this method throws, as it has no catch. Each
            // Add appends the value as sub item 1 next to the label at sub item 0.
            m_ListViewGetQuotes.Items["LTP"].SubItems.Add(m_strEqLTP);
            // SubItems[1] is the value just appended only on the first call; a second call appends
            // at index 2 and leaves index 1 showing the earlier value, so later updates go through
            // FillBSEEQSubItemsValue.
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].ForeColor = m_ColorEqLTP;

            // High and Low get no colour of their own, so their cells keep the default sub-item
            // colour, not the row's alternating one.
            m_ListViewGetQuotes.Items["High"].SubItems.Add(m_strEqHigh);
            m_ListViewGetQuotes.Items["Low"].SubItems.Add(m_strEqLow);

            m_ListViewGetQuotes.Items["%Chg"].SubItems.Add(m_strEqPercentChange);
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].ForeColor = m_ColorEqPercentChange;

            m_ListViewGetQuotes.Items["NetChg"].SubItems.Add(m_strEqNetChange);
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].ForeColor = m_ColorEqNetChange;

            m_ListViewGetQuotes.Items["Bid Qty"].SubItems.Add(m_strEqBidQty);
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[1].ForeColor = m_ColorEqBidQty;

            m_ListViewGetQuotes.Items["Bid"].SubItems.Add(m_strEqBidPrice);
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].ForeColor = m_ColorEqBidPrice;

            m_ListViewGetQuotes.Items["Ask"].SubItems.Add(m_strEqAskPrice);
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].ForeColor = m_ColorEqAskPrice;

            m_ListViewGetQuotes.Items["Ask Qty"].SubItems.Add(m_strEqAskQty);
            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[1].ForeColor = m_ColorEqAskQty;

            m_ListViewGetQuotes.Items["Volume"].SubItems.Add(m_strVolume);
            m_ListViewGetQuotes.Items["Close"].SubItems.Add(m_strPrevClose);

            // Keys held in constants must match the label text exactly as it sits in the
            // security-info array, because the lookup is by Name.
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_ATP].SubItems.Add(m_strATP);
            m_ListViewGetQuotes.Items["LTQ"].SubItems.Add(m_strLTQ);

            m_ListViewGetQuotes.Items["Open"].SubItems.Add(m_strEqOpen);
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].SubItems.Add(m_strEqWeek52HighPrice);
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].SubItems.Add(m_strEqWeek52LowPrice);
            m_ListViewGetQuotes.Items["LifeTimeHigh"].SubItems.Add(m_strEqLifeTimeHighPrice);
            m_ListViewGetQuotes.Items["LifeTimeLow"].SubItems.Add(m_strEqLifeTimeLowPrice);
            // Scrip code, group name and the value in millions appear only in the BSE layout; the
            // NSE and MCXSE methods use other rows instead.
            m_ListViewGetQuotes.Items["ScripCode"].SubItems.Add(m_strScripCode);
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_GROUP_NAME].SubItems.Add(m_strGroupName);
            m_ListViewGetQuotes.Items["Market Lot"].SubItems.Add(m_strMarketLot);
            m_ListViewGetQuotes.Items["Value(Mln)"].SubItems.Add(m_strTOValue);


            m_ListViewGetQuotes.Items["Face Value(Rs.)"].SubItems.Add(m_strFaceValue);

            // Refresh repaints the control at once instead of waiting for the next paint message.
            m_ListViewGetQuotes.Refresh();
        }

        private void FillBSEEQSubItemsValue()
        {
            // Updates the cells that FillBSEEQValueAtSpecifiedColumn created, so that method must
            // have run first; otherwise SubItems[1] does not exist and the indexer throws.
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].ForeColor = m_ColorEqLTP;
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].Text = m_strEqLTP;

            m_ListViewGetQuotes.Items["High"].SubItems[1].Text = m_strEqHigh;

            m_ListViewGetQuotes.Items["Low"].SubItems[1].Text = m_strEqLow;

            // Percent and net change cells recolour on every update, so colour changes between
            // ticks show, such as one from rise to fall.
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].Text = m_strEqPercentChange;
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].ForeColor = m_ColorEqPercentChange;

            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].Text = m_strEqNetChange;
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].ForeColor = m_ColorEqNetChange;

            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[1].Text = m_strEqBidQty;
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[1].ForeColor = m_ColorEqBidQty;

            m_ListViewGetQuotes.Items["Bid"].SubItems[1].Text = m_strEqBidPrice;
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].ForeColor = m_ColorEqBidPrice;

            m_ListViewGetQuotes.Items["Ask"].SubItems[1].Text = m_strEqAskPrice;
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].ForeColor = m_ColorEqAskPrice;

            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[1].Text = m_strEqAskQty;
            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[1].ForeColor = m_ColorEqAskQty;

            // These cells change text only; their colour stays whatever was set when they were
            // created.
            m_ListViewGetQuotes.Items["Volume"].SubItems[1].Text = m_strVolume;
            m_ListViewGetQuotes.Items["Close"].SubItems[1].Text = m_strPrevClose;

            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_ATP].SubItems[1].Text = m_strATP;
            m_ListViewGetQuotes.Items["LTQ"].SubItems[1].Text = m_strLTQ;

            m_ListViewGetQuotes.Items["Open"].SubItems[1].Text = m_strEqOpen;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].SubItems[1].Text = m_strEqWeek52HighPrice;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].SubItems[1].Text = m_strEqWeek52LowPrice;
            m_ListViewGetQuotes.Items["LifeTimeHigh"].SubItems[1].Text = m_strEqLifeTimeHighPrice;
            m_ListViewGetQuotes.Items["LifeTimeLow"].SubItems[1].Text = m_strEqLifeTimeLowPrice;
            m_ListViewGetQuotes.Items["ScripCode"].SubItems[1].Text = m_strScripCode;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_GROUP_NAME].SubItems[1].Text = m_strGroupName;
            m_ListViewGetQuotes.Items["Market Lot"].SubItems[1].Text = m_strMarketLot;
            m_ListViewGetQuotes.Items["Value(Mln)"].SubItems[1].Text = m_strTOValue;


            m_ListViewGetQuotes.Items["Face Value(Rs.)"].SubItems[1].Text = m_strFaceValue;

            // One Refresh after all cells are written repaints the whole batch at once.
            m_ListViewGetQuotes.Refresh();
        }

        // fill arraylist data in listview
        private void FillNSEEQDataInListView()
        {
            // Builds the same two-section layout as the BSE method, from the NSE label arrays; a
            // failure anywhere is swallowed the same way.
            try
            {
                // fill header - GROUP NAME
                string strItem = m_strArrayNSEEquitiesGroupInfo[0].ToString(); // "NSE EQUITIES GROUP INFO";
                System.Windows.Forms.ListViewItem lvGroupInfo = new System.Windows.Forms.ListViewItem();
                lvGroupInfo.Name = strItem;
                lvGroupInfo.Text = strItem;

                m_ListViewGetQuotes.Items.Add(lvGroupInfo);

                // The header takes the same gray background and white text as the other exchanges'
                // headers.
                m_ListViewGetQuotes.Items[strItem].BackColor = CUIConstants.TERMINAL_GETQUOTE_GRAY;
                m_ListViewGetQuotes.Items[strItem].ForeColor = CUIConstants.TERMINAL_GETQUOTE_WHITE;

                // fill header - GROUP INFO
                int nCount = 0;
                // Each price-quote label becomes a row keyed by its own text, the keys the NSE
                // value methods rely on.
                foreach (String str in m_strArrayNSEEquitiesPriceQuotesInfo)
                {
                    nCount++;
                    System.Windows.Forms.ListViewItem lvPriceQuoteInfo = new System.Windows.Forms.ListViewItem();

                    lvPriceQuoteInfo.Name = str;
                    lvPriceQuoteInfo.Text = str;

                    m_ListViewGetQuotes.Items.Add(lvPriceQuoteInfo);
                    // Odd positions get OddRow and even ones EvenRow; a block of five labels ends
                    // on OddRow.
                    if (nCount % 2 == 0)
                    {
                        m_ListViewGetQuotes.Items[str].BackColor = EvenRow;
                    }
                    else
                    {
                        m_ListViewGetQuotes.Items[str].BackColor = OddRow;
                    }
                    // Needed so that the coloured LTP, change and bid/ask cells keep their own
                    // ForeColor.
                    m_ListViewGetQuotes.Items[str].UseItemStyleForSubItems = false;
                }

                // fill space
                m_ListViewGetQuotes.Items.Add("");

                // fill header - NSE EQUITIES SECURITY INFO
                strItem = m_strArrayNSEEquitiesGroupInfo[1].ToString();// "NSE EQUITIES SECURITY INFO";
                lvGroupInfo = new System.Windows.Forms.ListViewItem();

                lvGroupInfo.Name = strItem;
                lvGroupInfo.Text = strItem;

                m_ListViewGetQuotes.Items.Add(lvGroupInfo);

                m_ListViewGetQuotes.Items[strItem].BackColor = CUIConstants.TERMINAL_GETQUOTE_GRAY;
                m_ListViewGetQuotes.Items[strItem].ForeColor = CUIConstants.TERMINAL_GETQUOTE_WHITE;

                // fill data 
                nCount = 0;
                // Counting restarts, so striping of the security block is independent of the price
                // block above.
                foreach (String str in m_strArrayNSEEquitiesSecurityInfo)
                {
                    System.Windows.Forms.ListViewItem lvSecurityInfo = new System.Windows.Forms.ListViewItem();
                    nCount++;

                    lvSecurityInfo.Name = str;
                    lvSecurityInfo.Text = str;
                    m_ListViewGetQuotes.Items.Add(lvSecurityInfo);
                    m_ListViewGetQuotes.Items[str].UseItemStyleForSubItems = false;

                    if (nCount % 2 == 0)
                    {
                        m_ListViewGetQuotes.Items[str].BackColor = EvenRow;
                    }
                    else
                    {
                        m_ListViewGetQuotes.Items[str].BackColor = OddRow;
                    }
                }
            }
            catch (Exception)
            {
                // On failure the list keeps only the rows added before the exception.
                return;
            }
        }

        /// <summary>
        /// Same contract as the BSE version: the NSE layout must exist and this must run once
        /// before FillNSEEQSubItemsValue. Instead of scrip code, group and value in millions, it
        /// fills price tick, issued capital, quantity freeze and turnover rows.
        /// </summary>
        private void FillNSEEQValueAtSpecifiedColumn()
        {
            m_ListViewGetQuotes.Items["LTP"].SubItems.Add(m_strEqLTP);
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].ForeColor = m_ColorEqLTP;

            m_ListViewGetQuotes.Items["High"].SubItems.Add(m_strEqHigh);
            m_ListViewGetQuotes.Items["Low"].SubItems.Add(m_strEqLow);

            m_ListViewGetQuotes.Items["%Chg"].SubItems.Add(m_strEqPercentChange);
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].ForeColor = m_ColorEqPercentChange;

            m_ListViewGetQuotes.Items["NetChg"].SubItems.Add(m_strEqNetChange);
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].ForeColor = m_ColorEqNetChange;

            m_ListViewGetQuotes.Items["Bid Qty"].SubItems.Add(m_strEqBidQty);
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[1].ForeColor = m_ColorEqBidQty;

            m_ListViewGetQuotes.Items["Bid"].SubItems.Add(m_strEqBidPrice);
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].ForeColor = m_ColorEqBidPrice;

            m_ListViewGetQuotes.Items["Ask"].SubItems.Add(m_strEqAskPrice);
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].ForeColor = m_ColorEqAskPrice;

            m_ListViewGetQuotes.Items["Ask Qty"].SubItems.Add(m_strEqAskQty);
            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[1].ForeColor = m_ColorEqAskQty;

            m_ListViewGetQuotes.Items["Volume"].SubItems.Add(m_strVolume);
            m_ListViewGetQuotes.Items["Close"].SubItems.Add(m_strPrevClose);

            // The order of these lines does not need to match the row order in the list, since
            // each row is found by name.
            m_ListViewGetQuotes.Items["Open"].SubItems.Add(m_strEqOpen);
            m_ListViewGetQuotes.Items["LifeTimeHigh"].SubItems.Add(m_strEqLifeTimeHighPrice);
            m_ListViewGetQuotes.Items["LifeTimeLow"].SubItems.Add(m_strEqLifeTimeLowPrice);
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].SubItems.Add(m_strEqWeek52HighPrice);
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].SubItems.Add(m_strEqWeek52LowPrice);

            m_ListViewGetQuotes.Items["Market Lot"].SubItems.Add(m_strMarketLot);
            // Price tick, issued capital and freeze quantity come from their own fields, separate
            // from the equity price fields shared with BSE.
            m_ListViewGetQuotes.Items["Price Tick(Rs.)"].SubItems.Add(m_strPrickTick);
            m_ListViewGetQuotes.Items["Issued Cap(Qty)"].SubItems.Add(m_strIssuedCapital);
            m_ListViewGetQuotes.Items["Qty Freeze(%)"].SubItems.Add(m_strFreezeQty);
            m_ListViewGetQuotes.Items["Face Value(Rs.)"].SubItems.Add(m_strFaceValue);
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_ATP].SubItems.Add(m_strATP);
            m_ListViewGetQuotes.Items["Turnover(Crs.)"].SubItems.Add(m_strTurnOver);

            // Repaints once the whole value column has been added.
            m_ListViewGetQuotes.Refresh();
        }

        /// <summary>
        /// Overwrites text, and colour where one is kept, of the NSE value cells in place; the same
        /// key set as FillNSEEQValueAtSpecifiedColumn must already have sub item 1.
        /// </summary>
        private void FillNSEEQSubItemsValue()
        {
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].ForeColor = m_ColorEqLTP;
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].Text = m_strEqLTP;

            m_ListViewGetQuotes.Items["High"].SubItems[1].Text = m_strEqHigh;

            m_ListViewGetQuotes.Items["Low"].SubItems[1].Text = m_strEqLow;

            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].Text = m_strEqPercentChange;
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].ForeColor = m_ColorEqPercentChange;

            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].Text = m_strEqNetChange;
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].ForeColor = m_ColorEqNetChange;

            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[1].Text = m_strEqBidQty;
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[1].ForeColor = m_ColorEqBidQty;

            m_ListViewGetQuotes.Items["Bid"].SubItems[1].Text = m_strEqBidPrice;
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].ForeColor = m_ColorEqBidPrice;

            m_ListViewGetQuotes.Items["Ask"].SubItems[1].Text = m_strEqAskPrice;
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].ForeColor = m_ColorEqAskPrice;

            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[1].Text = m_strEqAskQty;
            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[1].ForeColor = m_ColorEqAskQty;

            m_ListViewGetQuotes.Items["Volume"].SubItems[1].Text = m_strVolume;
            m_ListViewGetQuotes.Items["Close"].SubItems[1].Text = m_strPrevClose;

            // Open, the 52-week and the lifetime rows change text only; their colour stays as set
            // when the cells were created.
            m_ListViewGetQuotes.Items["Open"].SubItems[1].Text = m_strEqOpen;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].SubItems[1].Text = m_strEqWeek52HighPrice;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].SubItems[1].Text = m_strEqWeek52LowPrice;
            m_ListViewGetQuotes.Items["LifeTimeHigh"].SubItems[1].Text = m_strEqLifeTimeHighPrice;
            m_ListViewGetQuotes.Items["LifeTimeLow"].SubItems[1].Text = m_strEqLifeTimeLowPrice;

            // These cells exist only in the NSE and MCXSE layouts.
            m_ListViewGetQuotes.Items["Market Lot"].SubItems[1].Text = m_strMarketLot;
            m_ListViewGetQuotes.Items["Price Tick(Rs.)"].SubItems[1].Text = m_strPrickTick;
            m_ListViewGetQuotes.Items["Issued Cap(Qty)"].SubItems[1].Text = m_strIssuedCapital;
            m_ListViewGetQuotes.Items["Qty Freeze(%)"].SubItems[1].Text = m_strFreezeQty;
            m_ListViewGetQuotes.Items["Face Value(Rs.)"].SubItems[1].Text = m_strFaceValue;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_ATP].SubItems[1].Text = m_strATP;
            m_ListViewGetQuotes.Items["Turnover(Crs.)"].SubItems[1].Text = m_strTurnOver;

            // Repaints after every cell has been rewritten.
            m_ListViewGetQuotes.Refresh();
        }

        // fill arraylist data in listview
        private void FillMCXSEEQDataInListView()
        {
            // Builds the MCXSE layout in the same two-section form, from the MCXSE label arrays.
            try
            {
                // fill header - GROUP NAME
                string strItem = m_strArrayMCXSEEquitiesGroupInfo[0].ToString();// "MCXSE EQUITIES GROUP INFO";
                System.Windows.Forms.ListViewItem lvGroupInfo = new System.Windows.Forms.ListViewItem();
                lvGroupInfo.Name = strItem;
                lvGroupInfo.Text = strItem;

                m_ListViewGetQuotes.Items.Add(lvGroupInfo);

                m_ListViewGetQuotes.Items[strItem].BackColor = CUIConstants.TERMINAL_GETQUOTE_GRAY;
                m_ListViewGetQuotes.Items[strItem].ForeColor = CUIConstants.TERMINAL_GETQUOTE_WHITE;

                // fill header - GROUP INFO
                int nCount = 0;
                // The MCXSE price-quote labels must include every key the MCXSE value methods look
                // up.
                foreach (String str in m_strArrayMCXSEEquitiesPriceQuotesInfo)
                {
                    nCount++;
                    System.Windows.Forms.ListViewItem lvPriceQuoteInfo = new System.Windows.Forms.ListViewItem();

                    lvPriceQuoteInfo.Name = str;
                    lvPriceQuoteInfo.Text = str;

                    m_ListViewGetQuotes.Items.Add(lvPriceQuoteInfo);

                    // Same parity rule: the first label OddRow, the second EvenRow.
                    if (nCount % 2 == 0)
                    {
                        m_ListViewGetQuotes.Items[str].BackColor = EvenRow;
                    }
                    else
                    {
                        m_ListViewGetQuotes.Items[str].BackColor = OddRow;
                    }
                    m_ListViewGetQuotes.Items[str].UseItemStyleForSubItems = false;
                }

                // fill space
                m_ListViewGetQuotes.Items.Add("");

                // fill header - MCXSE EQUITIES SECURITY INFO
                strItem = m_strArrayMCXSEEquitiesGroupInfo[1].ToString();// "MCXSE EQUITIES SECURITY INFO";
                lvGroupInfo = new System.Windows.Forms.ListViewItem();

                lvGroupInfo.Name = strItem;
                lvGroupInfo.Text = strItem;

                m_ListViewGetQuotes.Items.Add(lvGroupInfo);

                m_ListViewGetQuotes.Items[strItem].BackColor = CUIConstants.TERMINAL_GETQUOTE_GRAY;
                m_ListViewGetQuotes.Items[strItem].ForeColor = CUIConstants.TERMINAL_GETQUOTE_WHITE;

                // fill data 
                nCount = 0;
                // Security rows are striped from a fresh count.
                foreach (String str in m_strArrayMCXSEEquitiesSecurityInfo)
                {
                    System.Windows.Forms.ListViewItem lvSecurityInfo = new System.Windows.Forms.ListViewItem();
                    nCount++;

                    lvSecurityInfo.Name = str;
                    lvSecurityInfo.Text = str;
                    m_ListViewGetQuotes.Items.Add(lvSecurityInfo);
                    m_ListViewGetQuotes.Items[str].UseItemStyleForSubItems = false;

                    if (nCount % 2 == 0)
                    {
                        m_ListViewGetQuotes.Items[str].BackColor = EvenRow;
                    }
                    else
                    {
                        m_ListViewGetQuotes.Items[str].BackColor = OddRow;
                    }
                }
            }
            catch (Exception)
            {
                // Failures leave the partly built list and return silently.
                return;
            }
        }

        /// <summary>
        /// Like the NSE version but with no lifetime high or low rows, so the MCXSE security array
        /// need not contain those labels.
        /// </summary>
        private void FillMCXSEEQValueAtSpecifiedColumn()
        {
            m_ListViewGetQuotes.Items["LTP"].SubItems.Add(m_strEqLTP);
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].ForeColor = m_ColorEqLTP;

            m_ListViewGetQuotes.Items["High"].SubItems.Add(m_strEqHigh);
            m_ListViewGetQuotes.Items["Low"].SubItems.Add(m_strEqLow);

            m_ListViewGetQuotes.Items["%Chg"].SubItems.Add(m_strEqPercentChange);
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].ForeColor = m_ColorEqPercentChange;

            m_ListViewGetQuotes.Items["NetChg"].SubItems.Add(m_strEqNetChange);
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].ForeColor = m_ColorEqNetChange;

            m_ListViewGetQuotes.Items["Bid Qty"].SubItems.Add(m_strEqBidQty);
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[1].ForeColor = m_ColorEqBidQty;

            m_ListViewGetQuotes.Items["Bid"].SubItems.Add(m_strEqBidPrice);
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].ForeColor = m_ColorEqBidPrice;

            m_ListViewGetQuotes.Items["Ask"].SubItems.Add(m_strEqAskPrice);
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].ForeColor = m_ColorEqAskPrice;

            m_ListViewGetQuotes.Items["Ask Qty"].SubItems.Add(m_strEqAskQty);
            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[1].ForeColor = m_ColorEqAskQty;

            m_ListViewGetQuotes.Items["Volume"].SubItems.Add(m_strVolume);
            m_ListViewGetQuotes.Items["Close"].SubItems.Add(m_strPrevClose);

            m_ListViewGetQuotes.Items["Open"].SubItems.Add(m_strEqOpen);
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].SubItems.Add(m_strEqWeek52HighPrice);
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].SubItems.Add(m_strEqWeek52LowPrice);

            // Market lot through turnover use the same keys as NSE, so the two exchanges' security
            // arrays share these label texts.
            m_ListViewGetQuotes.Items["Market Lot"].SubItems.Add(m_strMarketLot);
            m_ListViewGetQuotes.Items["Price Tick(Rs.)"].SubItems.Add(m_strPrickTick);
            m_ListViewGetQuotes.Items["Issued Cap(Qty)"].SubItems.Add(m_strIssuedCapital);
            m_ListViewGetQuotes.Items["Qty Freeze(%)"].SubItems.Add(m_strFreezeQty);
            m_ListViewGetQuotes.Items["Face Value(Rs.)"].SubItems.Add(m_strFaceValue);
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_ATP].SubItems.Add(m_strATP);
            m_ListViewGetQuotes.Items["Turnover(Crs.)"].SubItems.Add(m_strTurnOver);

            // Repaints after the value column is added.
            m_ListViewGetQuotes.Refresh();
        }

        /// <summary>
        /// Rewrites the MCXSE value cells in place; it matches FillMCXSEEQValueAtSpecifiedColumn
        /// row for row, so no lifetime cells are touched.
        /// </summary>
        private void FillMCXSEEQSubItemsValue()
        {
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].ForeColor = m_ColorEqLTP;
            m_ListViewGetQuotes.Items["LTP"].SubItems[1].Text = m_strEqLTP;

            m_ListViewGetQuotes.Items["High"].SubItems[1].Text = m_strEqHigh;

            m_ListViewGetQuotes.Items["Low"].SubItems[1].Text = m_strEqLow;

            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].Text = m_strEqPercentChange;
            m_ListViewGetQuotes.Items["%Chg"].SubItems[1].ForeColor = m_ColorEqPercentChange;

            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].Text = m_strEqNetChange;
            m_ListViewGetQuotes.Items["NetChg"].SubItems[1].ForeColor = m_ColorEqNetChange;

            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[1].Text = m_strEqBidQty;
            m_ListViewGetQuotes.Items["Bid Qty"].SubItems[1].ForeColor = m_ColorEqBidQty;

            m_ListViewGetQuotes.Items["Bid"].SubItems[1].Text = m_strEqBidPrice;
            m_ListViewGetQuotes.Items["Bid"].SubItems[1].ForeColor = m_ColorEqBidPrice;

            m_ListViewGetQuotes.Items["Ask"].SubItems[1].Text = m_strEqAskPrice;
            m_ListViewGetQuotes.Items["Ask"].SubItems[1].ForeColor = m_ColorEqAskPrice;

            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[1].Text = m_strEqAskQty;
            m_ListViewGetQuotes.Items["Ask Qty"].SubItems[1].ForeColor = m_ColorEqAskQty;

            m_ListViewGetQuotes.Items["Volume"].SubItems[1].Text = m_strVolume;
            m_ListViewGetQuotes.Items["Close"].SubItems[1].Text = m_strPrevClose;

            m_ListViewGetQuotes.Items["Open"].SubItems[1].Text = m_strEqOpen;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_HIGH].SubItems[1].Text = m_strEqWeek52HighPrice;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_52_WK_LOW].SubItems[1].Text = m_strEqWeek52LowPrice;

            m_ListViewGetQuotes.Items["Market Lot"].SubItems[1].Text = m_strMarketLot;
            m_ListViewGetQuotes.Items["Price Tick(Rs.)"].SubItems[1].Text = m_strPrickTick;
            m_ListViewGetQuotes.Items["Issued Cap(Qty)"].SubItems[1].Text = m_strIssuedCapital;
            m_ListViewGetQuotes.Items["Qty Freeze(%)"].SubItems[1].Text = m_strFreezeQty;
            m_ListViewGetQuotes.Items["Face Value(Rs.)"].SubItems[1].Text = m_strFaceValue;
            m_ListViewGetQuotes.Items[TERMINAL_COLUMN_DISPLAY_NAME_ATP].SubItems[1].Text = m_strATP;
            m_ListViewGetQuotes.Items["Turnover(Crs.)"].SubItems[1].Text = m_strTurnOver;

            // Repaints once after the batch of updates.
            m_ListViewGetQuotes.Refresh();
        }

        // fill arraylist data in listview
        private void FillCCILDataInListView()
        {
            // The CCIL layout has a single header and one block of label rows, with no second
            // section; no value methods for it appear here.
            try
            {
                // fill header - GROUP NAME
                string strItem = m_strArrayCCILRBINDSOMGroupInfo[0].ToString(); //"CCIL RBIND SOM GROUP INFO";
                System.Windows.Forms.ListViewItem lvGroupInfo = new System.Windows.Forms.ListViewItem();
                lvGroupInfo.Name = strItem;
                lvGroupInfo.Text = strItem;

                m_ListViewGetQuotes.Items.Add(lvGroupInfo);

                m_ListViewGetQuotes.Items[strItem].BackColor = CUIConstants.TERMINAL_GETQUOTE_GRAY;
                m_ListViewGetQuotes.Items[strItem].ForeColor = CUIConstants.TERMINAL_GETQUOTE_WHITE;

                // fill header - GROUP INFO
                int nCount = 0;
                // Each label row is keyed by its text and striped by parity, as in the equity
                // layouts.
                foreach (String str in m_strArrayCCILRBINDSOMPriceQuotesInfo)
                {
                    nCount++;
                    System.Windows.Forms.ListViewItem lvPriceQuoteInfo = new System.Windows.Forms.ListViewItem();

                    lvPriceQuoteInfo.Name = str;
                    lvPriceQuoteInfo.Text = str;

                    m_ListViewGetQuotes.Items.Add(lvPriceQuoteInfo);

                    if (nCount % 2 == 0)
                    {
                        m_ListViewGetQuotes.Items[str].BackColor = EvenRow;
                    }
                    else
                    {
                        m_ListViewGetQuotes.Items[str].BackColor = OddRow;
                    }
                    // Allows any later per-cell colour on these rows to show.
                    m_ListViewGetQuotes.Items[str].UseItemStyleForSubItems = false;
                }

                // A trailing blank row follows the single CCIL block.
                m_ListViewGetQuotes.Items.Add("");

                // The check on instrument type 7 runs after the rows exist, because it edits one
                // of them by key.
                if (m_nInstrumentType == 7)
                {
                    // Only the displayed Text changes; Name stays "TTA(Crs.)", so lookups by that
                    // key still find the row. If no such row exists the indexer yields null, and
                    // the resulting exception is swallowed by the empty catch.
                    m_ListViewGetQuotes.Items["TTA(Crs.)"].Text = "TTA(Mio.)";
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
