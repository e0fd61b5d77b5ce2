/*
 * Supplies the market watch window's default column layouts for each market sector and handles its
 * context menu actions. Each Get…ColumnProfile method empties the caller's list and refills it
 * with a fixed, ordered set of column ids. The menu handlers read the selected list view row: its
 * Name is a '|'-separated key, and its Tag holds an exchange code optionally followed by ':' and a
 * market type. Some handlers also look the key up in m_objMarketPictureHash to fetch the row's
 * CMarketWatchDataInfo. The parsed values are then forwarded to the form's delegate fields, and
 * most handlers check the delegate for null first. The two sort items are kept mutually exclusive
 * through the IsSortApply, IsAscending and checked states.
 */
using System;
using TickerPlant_Common;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_NCX;
using System.Text;
using TickerPlant_UI;
using TickerPlant_GeneralFeed;

namespace TickerPlant_UI
{
    public partial class CfrmMarketWatch : Form, IGeneralUIWindow
    {
        #region Equity_Sector
        /// <summary>
        /// Builds the 17-column equity layout in the same list instance the caller passed in, and
        /// returns that instance. The position of each id in the list follows the order of the Add
        /// calls below.
        /// </summary>
        public ArrayList GetEquityColumnProfile(ref ArrayList f_ArrayListEquity)
        {
            // The list is emptied first, so the result never mixes in earlier columns. The count
            // is therefore zero at the check below, and the fill runs on every call.
            f_ArrayListEquity.Clear();

            if (f_ArrayListEquity.Count == 0)
            {
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_EXCHANGE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_SYMBOL_INFO);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_TIME);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_BUY_QTY);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_BUY_PRICE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_ASK);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_ASK_QTY);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_LAST_TRADED_PRICE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_NETCHANGE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_PERCENTCHANGE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_VOLUME_IN_THOUSAND);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_OPEN);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_HIGH);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_LOW);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_CLOSE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_52_WEEK_HIGH);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_52_WEEK_LOW);
            }
            return f_ArrayListEquity;
        }
        #endregion


        #region COMMODITY_SECTOR
        /// <summary>
        /// Fills the caller's list with the 18-column commodity layout and returns the same list.
        /// Compared with equity, it adds open interest, price quotation unit and expiry date, and
        /// drops the two 52-week columns.
        /// </summary>
        public ArrayList GetCommodityColumnProfile(ref ArrayList f_ArrayListEquity)
        {
            // Clearing first leaves the count at zero, so the block below always repopulates the
            // list from scratch.
            f_ArrayListEquity.Clear();
            if (f_ArrayListEquity.Count == 0)
            {
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_EXCHANGE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_SYMBOL_INFO);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_TIME);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_BUY_QTY);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_BUY_PRICE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_ASK);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_ASK_QTY);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_LAST_TRADED_PRICE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_NETCHANGE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_PERCENTCHANGE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_VOLUME_IN_THOUSAND);
                // Open interest sits between volume and the OHLC group, so the OHLC columns start
                // one position later than in the equity layout.
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_OPEN_INTEREST);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_OPEN);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_HIGH);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_LOW);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_CLOSE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_PRICE_QUOTATION_UNIT);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_EXPIRY_DATE);
            }
            return f_ArrayListEquity;
        }
        #endregion


        #region FOREX_SECTOR
        /// <summary>
        /// Fills the caller's list with the 13-column forex layout and returns the same list. It
        /// has no quantity, last traded price or volume columns, and it ends with the short symbol
        /// and short source columns.
        /// </summary>
        public ArrayList GetForexColumnProfile(ref ArrayList f_ArrayListEquity)
        {
            // Clearing first makes the Count check true, so the list is rebuilt on each call.
            f_ArrayListEquity.Clear();
            if (f_ArrayListEquity.Count == 0)
            {
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_EXCHANGE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_SYMBOL_INFO);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_TIME);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_BUY_PRICE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_ASK);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_NETCHANGE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_PERCENTCHANGE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_OPEN);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_HIGH);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_LOW);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_CLOSE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_SHORT_SYMBOL);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_SHORT_SOURCE);
            }
            return f_ArrayListEquity;
        }
        #endregion


        #region DERIVATIVES_SECTOR
        /// <summary>
        /// Fills the caller's list with the 20-column derivatives layout and returns it. The four
        /// open-interest columns (current, previous, net change, percent change) sit between volume
        /// and open, and expiry date is the last column.
        /// </summary>
        public ArrayList GetDerivativesColumnProfile(ref ArrayList f_ArrayListEquity)
        {
            // Clearing first guarantees the list holds exactly these 20 ids after the call,
            // whatever it held before.
            f_ArrayListEquity.Clear();
            if (f_ArrayListEquity.Count == 0)
            {
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_EXCHANGE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_SYMBOL_INFO);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_TIME);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_BUY_QTY);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_BUY_PRICE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_ASK);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_ASK_QTY);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_LAST_TRADED_PRICE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_NETCHANGE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_PERCENTCHANGE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_VOLUME_IN_THOUSAND);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_OPEN_INTEREST);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_PREVIOUS_OPEN_INTEREST);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_NET_CHANGE_OPEN_INTEREST);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_OPEN);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_HIGH);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_LOW);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_CLOSE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_EXPIRY_DATE);
            }
            return f_ArrayListEquity;
        }
        #endregion


        #region FIMMDA_SECTOR
        /// <summary>
        /// Fills the caller's list with the 16-column FIMMDA layout and returns it. After last
        /// traded price it adds buy, ask and last traded yield columns, and it ends with the period
        /// column.
        /// </summary>
        public ArrayList GetFIMMDAColumnProfile(ref ArrayList f_ArrayListEquity)
        {
            // Clearing first makes the guarded block run on every call.
            f_ArrayListEquity.Clear();
            if (f_ArrayListEquity.Count == 0)
            {
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_EXCHANGE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_SYMBOL_INFO);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_TIME);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_BUY_PRICE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_ASK);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_LAST_TRADED_PRICE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_YIELD_BUY);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_YIELD_ASK);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_LAST_TRADED_YIELD);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_NETCHANGE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_PERCENTCHANGE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_OPEN);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_HIGH);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_LOW);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_CLOSE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_PERIOD);
            }
            return f_ArrayListEquity;
        }
        #endregion


        #region ECONIND_SECTOR
        /// <summary>
        /// Fills the caller's list with the 12-column ECONIND layout and returns it. Event time and
        /// country come before symbol info, and the layout has no bid/ask or OHLC group beyond
        /// close.
        /// </summary>
        public ArrayList GetECONINDColumnProfile(ref ArrayList f_ArrayListEquity)
        {
            // After Clear the count is zero, so the column ids below are always re-added in this
            // order.
            f_ArrayListEquity.Clear();

            if (f_ArrayListEquity.Count == 0)
            {
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_EXCHANGE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_EVENT_TIME);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_COUNTRY);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_SYMBOL_INFO);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_PERIOD);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_COUPON_FREQUENCY);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_PRICE_QUOTATION_UNIT);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_TIME);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_LAST_TRADED_PRICE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_PERCENTCHANGE);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_FORECAST);
                f_ArrayListEquity.Add(CUIConstants.MarketWatch_ColoumnId.MARKETWATCH_CLOSE);
            }
            return f_ArrayListEquity;
        }
        #endregion


        //BulkDeal Profile
        private void m_MenuItemOnlineBulkDeal_Click(object sender, EventArgs e)
        {
        }

        //BulkDeal Profile
        private void m_MenuItemBulkDeal_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the online bulk deal view through
        /// m_delMarketWatchBulkDealProfileProcessFromMarketWatch. With no selected row it passes
        /// all-zero, empty arguments. With exactly one row it decodes that row's key and passes
        /// mode 2, the form name and the full key. With several rows selected it does nothing.
        /// </summary>
        private void m_MenuItemOnlineBulkDeal_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The form name is passed to the delegate only in the single-row call. The
                // no-selection call sends an empty string instead.
                string strFormToLaunch = "CFrmMarketWatchBulkDealOnline";
                int nExchangeCode = 0;
                int nSegmentCode = 0;
                string strSymbol = "";
                int nDigitDecimal = 0;
                double dPriceQuotationUnit = 0;
                int nInstrumentType = 0;
                byte[] byArrISIN = null;
                int nInstrumentCode = 0;
                int nMarketType = 0;
                // A fresh CFrmMarketWatchBulkDeal is created on every click and passed by ref, so
                // the delegate may replace it.
                CFrmMarketWatchBulkDeal objMarketWatchBulkDeal = new CFrmMarketWatchBulkDeal();
                if (this.m_delMarketWatchBulkDealProfileProcessFromMarketWatch != null)
                {
                    if (m_ListViewControl.SelectedIndices.Count == 0)
                    {
                        // The zero/empty argument set here stands for "no instrument chosen".
                        // Execution returns at once, so none of the key parsing below runs.
                        this.m_delMarketWatchBulkDealProfileProcessFromMarketWatch(0, 0, 0, "", 0, 0, 0, null, "", 0, "", "", ref objMarketWatchBulkDeal, 0);
                        return;
                    }
                    else if (m_ListViewControl.SelectedIndices.Count == 1)
                    {
                        string[] key;
                        // Fields 0 and 1 are always the exchange and segment codes. The meaning of
                        // the later fields depends on those two codes, as the branches below show.
                        key = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name.Split(new char[] { '|' });
                        String TmpKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name.ToString();

                        // The full row key indexes m_objMarketPictureHash. If the key is missing,
                        // the cast yields null and reading m_btSymbol throws, which lands in the
                        // catch block.
                        string strStockID = CCommonFunctions.RemoveTrailingNullChar(((CMarketWatchDataInfo)m_objMarketPictureHash[m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name]).m_btSymbol);

                        nExchangeCode = Convert.ToInt32(key[0]);
                        nSegmentCode = Convert.ToInt32(key[1]);

                        // Layout for exchange 4 segment 2, and for exchanges 9 and 35:
                        // instrument|symbol|decimals|quotation unit|ISIN. For example,
                        // "9|1|1234|XYZ|2|1|…" gives instrument 1234, symbol XYZ, 2 decimals and
                        // quotation unit 1.
                        if ((nExchangeCode == 4 && nSegmentCode == 2) || (nExchangeCode == 9 || nExchangeCode == 35))
                        {
                            nInstrumentCode = Convert.ToInt32(key[2]);
                            strSymbol = Convert.ToString(key[3]);
                            nDigitDecimal = Convert.ToInt32(key[4]);
                            // The quotation unit is parsed as an int and widened to double, so
                            // only whole numbers reach the delegate from this key.
                            dPriceQuotationUnit = Convert.ToInt32(key[5]);
                            // The ISIN text field is turned into ASCII bytes, which become the
                            // byte array argument of the delegate.
                            byArrISIN = System.Text.Encoding.ASCII.GetBytes(key[6]);
                        }
                        else if ((nExchangeCode == 4 && nSegmentCode == 1) || (nExchangeCode == (int)CGlobalVariables.Exchange.MCX))
                        {
                            // For exchange 4 segment 1 and for MCX, only the instrument code is
                            // read. The symbol, decimals, quotation unit and ISIN keep their
                            // zero/empty defaults.
                            nInstrumentCode = Convert.ToInt32(key[2]);
                        }
                        else if (nExchangeCode == 2)
                        {
                            // Exchange 2 keys carry an instrument type in field 3 where the branch
                            // above has the symbol, so strSymbol stays empty here.
                            nInstrumentCode = Convert.ToInt32(key[2]);
                            nInstrumentType = Convert.ToInt32(key[3]);
                            nDigitDecimal = Convert.ToInt32(key[4]);
                            dPriceQuotationUnit = Convert.ToInt32(key[5]);
                            byArrISIN = System.Text.Encoding.ASCII.GetBytes(key[6]);
                        }
                        else if (nExchangeCode == (int)CGlobalVariables.Exchange.GENFEED)
                        {
                            // General feed keys put the ISIN in field 4, ahead of decimals and
                            // quotation unit, which is a different order from the exchange 2
                            // layout.
                            nInstrumentCode = Convert.ToInt32(key[2]);
                            nInstrumentType = Convert.ToInt32(key[3]);
                            byArrISIN = System.Text.Encoding.ASCII.GetBytes(key[4]);
                            nDigitDecimal = Convert.ToInt32(key[5]);
                            dPriceQuotationUnit = Convert.ToInt32(key[6]);
                        }
                       
                        // The Tag looks like "exchange:marketType". For example, Tag "2:3" yields
                        // market type 3, and a Tag without ':' leaves it at 0.
                        if ((m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString()).Contains((':').ToString()))
                        {
                            nMarketType = Convert.ToInt32((m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString()).Split(new char[] { ':' })[1].ToString());
                        }
                        
                        // Mode 2 selects the online bulk deal path. TmpKey passes the unsplit row
                        // key so the receiver can find the row again.
                        this.m_delMarketWatchBulkDealProfileProcessFromMarketWatch(nExchangeCode, nSegmentCode, nInstrumentCode, strSymbol, nInstrumentType, nDigitDecimal, dPriceQuotationUnit, byArrISIN, strStockID, 2, strFormToLaunch, TmpKey, ref objMarketWatchBulkDeal, nMarketType);
                    }
                }
            }
            catch (Exception)
            {
                // Any parse or lookup failure is logged as critical under this method's name,
                // without the exception details, and the click then ends quietly.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_MenuItemOnlineBulkDeal_Click_1()", "", (short)CErrorLog.ErrorType.Critical);
            }
        }

        /// <summary>
        /// Opens the exchange-reported bulk deal view. It follows the same no-selection and
        /// single-selection rules as the online handler, but it reads only the first three key
        /// fields and passes mode 1.
        /// </summary>
        private void m_MenuItemBulkDealExchangeRepoted_Click(object sender, EventArgs e)
        {
            try
            {
                string strFormToLaunch = "CFrmMarketWatchBulkDealExchangeRepoted";
                int nMarketType = 0;
                // As in the online handler, a new bulk deal form object is handed by ref to the
                // delegate on each click.
                CFrmMarketWatchBulkDeal objMarketWatchBulkDeal = new CFrmMarketWatchBulkDeal();
                if (this.m_delMarketWatchBulkDealProfileProcessFromMarketWatch != null)
                {
                    if (m_ListViewControl.SelectedIndices.Count == 0)
                    {
                        // This no-selection call is identical to the online handler's, so the
                        // receiver cannot tell from the arguments which menu item was used.
                        this.m_delMarketWatchBulkDealProfileProcessFromMarketWatch(0, 0, 0, "", 0, 0, 0, null, "", 0, "", "", ref objMarketWatchBulkDeal, 0);
                        return;
                    }
                    else if (m_ListViewControl.SelectedIndices.Count == 1)
                    {
                        string[] key;
                        key = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name.Split(new char[] { '|' });
                        String TmpKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name.ToString();

                        int nExchangeCode = Convert.ToInt32(key[0]);
                        int nSegmentCode = Convert.ToInt32(key[1]);
                        // The third key field is read here as a feed code and passed in the
                        // instrument-code position. No symbol lookup in m_objMarketPictureHash is
                        // done here.
                        int nFeedCode = Convert.ToInt32(key[2]);
                        
                        if ((m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString()).Contains((':').ToString()))
                        {
                            // The market type comes from the part of the Tag after ':', and stays
                            // 0 when the Tag has no colon.
                            nMarketType = Convert.ToInt32((m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString()).Split(new char[] { ':' })[1].ToString());
                        }

                        // Mode 1 marks the exchange-reported path. Symbol, decimals, quotation
                        // unit and ISIN are sent as empty or zero.
                        this.m_delMarketWatchBulkDealProfileProcessFromMarketWatch(nExchangeCode, nSegmentCode, nFeedCode, "", 0, 0, 0, null, "", 1, strFormToLaunch, TmpKey, ref objMarketWatchBulkDeal, nMarketType);
                    }
                }
            }
            catch (Exception)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_MenuItemBulkDealExchangeRepoted_Click()", "", (short)CErrorLog.ErrorType.Critical);
            }
        }

        /// <summary>
        /// Opens the spread configuration through m_delOpenSpreadConfig, passing the fourth key
        /// field of the single selected row. If no row or several rows are selected, or the key has
        /// fewer than four fields, it still calls the delegate, with an empty key.
        /// </summary>
        public void ShowSpreadConfig(object sender, EventArgs e)
        {
            if (this.m_delOpenSpreadConfig != null)
            {
                String strKey = "";
                if (m_ListViewControl.SelectedIndices.Count == 1)
                {
                    String strValue = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name.ToString();
                    string[] key = strValue.Split(new char[] { '|' });
                    // Keys shorter than four fields leave strKey empty instead of indexing past
                    // the end of the array.
                    if (key.Length >= 4)
                    {
                        strKey = Convert.ToString(key[3]);
                    }
                }
                this.m_delOpenSpreadConfig(strKey);
            }
        }

        /// <summary>
        /// Scrolls the list view so the item whose Name equals f_strKey is on screen. An unknown
        /// key is ignored without error.
        /// </summary>
        public void MakeItemVisible(string f_strKey)
        {
            if (this.m_ListViewControl.Items.ContainsKey(f_strKey))
            {
                this.m_ListViewControl.Items[f_strKey].EnsureVisible();
            }
        }

        /// <summary>
        /// Opens the news settings for exactly one selected row. The row's key and the message code
        /// from its CMarketWatchDataInfo header are passed to m_delProcessNewsConfig as the scrip
        /// code.
        /// </summary>
        private void m_MenuItemNewsSettings_Click(object sender, EventArgs e)
        {
            if (m_ListViewControl.SelectedIndices.Count == 1)
            {
                string strKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                // Rows whose key starts with "Blank" are placeholders and are skipped before the
                // hash lookup.
                if (strKey.StartsWith("Blank"))
                {
                    return;
                }
                // The lookup happens before the delegate null check, so a row missing from
                // m_objMarketPictureHash throws here even when no delegate is set.
                int nScripCode = ((CMarketWatchDataInfo)this.m_objMarketPictureHash[strKey]).m_objLorvaDexMsgHeader.m_nMsgCode;
                if (this.m_delProcessNewsConfig != null)
                {
                    this.m_delProcessNewsConfig(strKey, nScripCode);
                }
            }
        }


        /// <summary>
        /// Passes the first selected row's key to m_delFillBseNse while m_bAddingFutureScrip is
        /// true. This handler has no selection or null check, so it needs a selected row and an
        /// assigned delegate.
        /// </summary>
        private void m_ToolStripMenuItemBSEToNSE_Click(object sender, EventArgs e)
        {
            m_bAddingFutureScrip = true;
            String CExchangeKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
            m_delFillBseNse(CExchangeKey);
            // The flag is lowered only after the delegate returns. It marks any scrip additions
            // made during that call.
            m_bAddingFutureScrip = false;
        }

        /// <summary>
        /// Keeps the IsTopWindow property and the form's TopMost setting in step with the menu
        /// item's check state.
        /// </summary>
        private void m_ToolStripMenuItemTopMostWindow_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTopMostWindow.Checked)
            {
                IsTopWindow = true;
                this.TopMost = true;
            }
            else
            {
                IsTopWindow = false;
                this.TopMost = false;
            }
        }

        /// <summary>
        /// Asks m_delAddOptionsScrip to add the put options for the first selected row. The
        /// exchange code is the Tag part before ':', the market type is the part after it, and the
        /// stock id is the trimmed symbol from the row's market data.
        /// </summary>
        private void m_TtoolStripMenuItemPut_Click(object sender, EventArgs e)
        {

            if (m_ListViewControl.SelectedIndices.Count > 0)
            {
                string strKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                // If the Tag has no ':', Split returns the whole Tag, so the exchange code is the
                // entire Tag and the market type stays 0.
                int nExchangeCode = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(new char[] { ':' })[0].ToString());
                int nMarketType = 0;
                if (m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Contains(":"))
                {
                    nMarketType = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(new char[] { ':' })[1].ToString());
                }
                // "PE", "CE" and "ALLOPTIONS" are the option type strings sent to m_delAddOptionsScrip by the three
                // option chain items.
                string strOptionType="PE";
                // The symbol bytes come from the row's CMarketWatchDataInfo, with trailing null
                // characters removed. A key missing from the hash throws here, before the delegate
                // check.
                string strStockID=CCommonFunctions.RemoveTrailingNullChar(((CMarketWatchDataInfo)m_objMarketPictureHash[m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name]).m_btSymbol);
                if (this.m_delAddOptionsScrip != null)
                {
                    this.m_delAddOptionsScrip(strKey, nExchangeCode, nMarketType, strOptionType, strStockID);
                }
            
            }
            }

        /// <summary>
        /// Same flow as the put item, but it requests every option type for the first selected row.
        /// </summary>
        private void m_TtoolStripMenuItemAll_Click(object sender, EventArgs e)
        {

            if (m_ListViewControl.SelectedIndices.Count > 0)
            {
                string strKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                // The exchange code is the Tag text before ':', or the whole Tag when there is no
                // colon.
                int nExchangeCode = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(new char[] { ':' })[0].ToString());
                int nMarketType = 0;
                if (m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Contains(":"))
                {
                    nMarketType = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(new char[] { ':' })[1].ToString());
                }
                string strOptionType = "ALLOPTIONS";
                // The stock id is the row's symbol with trailing null characters removed, read
                // from m_objMarketPictureHash by the row key.
                string strStockID=CCommonFunctions.RemoveTrailingNullChar(((CMarketWatchDataInfo)m_objMarketPictureHash[m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name]).m_btSymbol);
                if (this.m_delAddOptionsScrip != null)
                {
                    this.m_delAddOptionsScrip(strKey, nExchangeCode, nMarketType, strOptionType, strStockID);
                }

            }
            }

        /// <summary>
        /// Same flow as the put item, but it requests call options for the first selected row.
        /// </summary>
        private void m_TtoolStripMenuItemCall_Click(object sender, EventArgs e)
        {

            if (m_ListViewControl.SelectedIndices.Count > 0)
            {
                string strKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                // The Tag "exchange:marketType" is split twice: part 0 gives the exchange code
                // here, and part 1 gives the market type below when a colon is present.
                int nExchangeCode = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(new char[] { ':' })[0].ToString());
                int nMarketType = 0;
                if (m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Contains(":"))
                {
                    nMarketType = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(new char[] { ':' })[1].ToString());
                }
                string strOptionType = "CE";
                // This lookup runs before the delegate null check, so an unknown key throws even
                // if no delegate is set.
                string strStockID = CCommonFunctions.RemoveTrailingNullChar(((CMarketWatchDataInfo)m_objMarketPictureHash[m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name]).m_btSymbol);
                if (this.m_delAddOptionsScrip != null)
                {
                    this.m_delAddOptionsScrip(strKey, nExchangeCode, nMarketType, strOptionType, strStockID);
                }

            }
            }

        /// <summary>
        /// Keeps the descending item exclusive with the ascending item. Exceptions are swallowed,
        /// so a failure leaves the check states as they were at that moment.
        /// </summary>
        private void m_ToolStripMenuItemSortDesc_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // With sorting applied, checking Desc sets descending order and unchecks Asc if
                // needed. Without sorting applied, only the Asc check mark is cleared, silently.
                if (this.IsSortApply)
                {
                    if (this.m_ToolStripMenuItemSortDesc.Checked == true)
                    {
                        this.IsAscending = false;
                        if (this.m_ToolStripMenuItemSortAsc.Checked == true)
                        {
                            // Unchecking Asc here raises the Asc handler. That handler sees Asc
                            // off and Desc on, so it changes nothing, and the re-sort below then
                            // runs.
                            this.m_ToolStripMenuItemSortAsc.Checked = false;
                            // The list is re-sorted only when switching over from Asc. Checking
                            // Desc when neither was checked just sets IsAscending to false.
                            this.m_ListViewControl.SortLive(SortOrder.Descending);
                            this.m_ListViewControl.Refresh();
                            this.m_ListViewControl.AllowRowReorder = true;
                        }
                    }
                    else
                    {
                        // Unchecking Desc while Asc is also off leaves IsAscending false, so
                        // "neither checked" reads as not ascending.
                        if (this.m_ToolStripMenuItemSortAsc.Checked == false)
                        {
                            this.IsAscending = false;
                        }
                    }
                }
                else
                {
                    if (this.m_ToolStripMenuItemSortAsc.Checked == true)
                    {
                        // The Asc handler is detached during this programmatic uncheck so it does
                        // not run with sorting off, then re-attached so user clicks still reach
                        // it.
                        this.m_ToolStripMenuItemSortAsc.CheckedChanged -= new EventHandler(this.m_ToolStripMenuItemSortAsc_CheckedChanged);
                        this.m_ToolStripMenuItemSortAsc.Checked = false;
                        this.m_ToolStripMenuItemSortAsc.CheckedChanged += new EventHandler(this.m_ToolStripMenuItemSortAsc_CheckedChanged);
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirror of the descending handler: it keeps Asc exclusive with Desc and swallows all
        /// exceptions.
        /// </summary>
        private void m_ToolStripMenuItemSortAsc_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                if (this.IsSortApply)
                {
                    if (this.m_ToolStripMenuItemSortAsc.Checked)
                    {
                        this.IsAscending = true;
                        if (this.m_ToolStripMenuItemSortDesc.Checked)
                        {
                            // Unchecking Desc raises its handler. That handler sees Desc off and
                            // Asc on, so it does nothing, and the ascending re-sort below then
                            // runs.
                            this.m_ToolStripMenuItemSortDesc.Checked = false;
                            // Sorting happens only on a switch from Desc. Checking Asc with
                            // neither item checked just records ascending order.
                            this.m_ListViewControl.SortLive(SortOrder.Ascending);
                            this.m_ListViewControl.Refresh();
                            this.m_ListViewControl.AllowRowReorder = true;
                        }
                    }
                    else
                    {
                        if (!this.m_ToolStripMenuItemSortDesc.Checked)
                        {
                            // Clearing Asc while Desc is also off resets IsAscending to false, the
                            // same as the descending handler does.
                            this.IsAscending = false;
                        }
                    }
                }
                else
                {
                    if (this.m_ToolStripMenuItemSortDesc.Checked)
                    {
                        // The Desc handler is detached so clearing its check mark here does not
                        // run its logic while sorting is off.
                        this.m_ToolStripMenuItemSortDesc.CheckedChanged -= new EventHandler(this.m_ToolStripMenuItemSortDesc_CheckedChanged);
                        this.m_ToolStripMenuItemSortDesc.Checked = false;
                        this.m_ToolStripMenuItemSortDesc.CheckedChanged += new EventHandler(this.m_ToolStripMenuItemSortDesc_CheckedChanged);
                    }
                }
            }
            catch (Exception)
            {
            }

        }
       

        /// <summary>
        /// Opens the bond sensitivity calculator through m_delBondCalcView. It sends the selected
        /// row's full key only for a real, non-exchange-2 row whose index is not in
        /// m_objMBSymbolsHashTable. Otherwise it sends an empty key, and with several rows selected
        /// it does nothing.
        /// </summary>
        private void toolStripMenuBondSenstivityView_Click(object sender, EventArgs e)
        {
            if (this.m_delBondCalcView != null)
            {
                int nMarketType=0;
                if (m_ListViewControl.SelectedIndices.Count == 0)
                {
                    // With nothing selected, the view opens with an empty key and market type 0.
                    String strKeyToSend = "";
                    this.m_delBondCalcView(this, strKeyToSend,nMarketType);
                    return;
                }
                else if (m_ListViewControl.SelectedIndices.Count == 1)
                {
                    String strKeyToSend = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                    // Placeholder "Blank" rows open the view with an empty key, before any Tag
                    // parsing, so the market type stays 0.
                    if (strKeyToSend.StartsWith("Blank"))
                    {
                        strKeyToSend = "";
                        this.m_delBondCalcView(this, strKeyToSend,nMarketType);
                        return;
                    }
                    int nExchangeCode;
                    // For a Tag like "7:1", the exchange code is 7 and the market type is 1. A Tag
                    // with no colon is converted whole to the exchange code.
                    if ((m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString()).Contains((':').ToString()))
                    {
                         nMarketType = Convert.ToInt32((m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString()).Split(new char[] { ':' })[1].ToString());
                         nExchangeCode = Convert.ToInt32((m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString()).Split(new char[] { ':' })[0].ToString());
                    }
                    else
                    {
                        nExchangeCode=Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag);
                    }

                    // Exchange 2 rows always get an empty key, but they keep the market type
                    // parsed above.
                    if (nExchangeCode == 2)
                    {
                        strKeyToSend = "";
                        this.m_delBondCalcView(this, strKeyToSend,nMarketType);
                        return;
                    }
                    // The third key field is the index value. For example, for key "7|1|345|…", if
                    // 345 is in m_objMBSymbolsHashTable, the view opens with an empty key.
                    int nIndexValue = Convert.ToInt32(strKeyToSend.Split(new char[] { '|' })[2]);
                    if (CCommonFunctions.m_objMBSymbolsHashTable.Contains(nIndexValue))
                    {
                        strKeyToSend = "";
                        this.m_delBondCalcView(this, strKeyToSend,nMarketType);
                        return;
                    }
                    // Only rows that pass every check above reach the view with their own key.
                    this.m_delBondCalcView(this, strKeyToSend,nMarketType);
                }
            }
        }

        /// <summary>
        /// Disposes the designer-created components container when called with disposing true. The
        /// base Form.Dispose runs in every case, so its cleanup also happens when disposing is
        /// false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
} 
}
