using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    // The window's entry that 046 hands every touchline and market picture to (its Process*Scrip(window, ...) calls
    // with the store's message of the scrip shown, and m_objMasterDelegateToPumpData with each broadcast). No piece
    // held it.
    public partial class CFrmMarketDepth
    {
        #region ProcessMessage
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            return ProcessMessage(f_objGeneralMessage, 0);
        }

        /// <summary>
        /// Takes a message of the scrip this window shows: its key is built as the other windows build it
        /// (CFrmTimeSales.GetKeyInfoForWindowMessages) and compared with the window's key (KeyInfo, or TempKeyInfo
        /// where 046 set only that one); a message of another scrip, or one handed to a window with no scrip, is left.
        /// The message is copied into a CCommonFeedDataInfo (the CopyFrom overload of its type), its best bids and
        /// asks fill the bid and ask rows and its figures the labels. The flag is not read: the store's message and
        /// a broadcast are shown alike. Returns 0, or -1 when the message could not be taken.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
        {
            try
            {
                string l_strWindowKey = (m_strKeyInfo != "") ? m_strKeyInfo : m_strTempKeyInfo;
                if (l_strWindowKey == null || l_strWindowKey == "")
                {
                    return 0;
                }
                string l_strKey = CFrmTimeSales.GetKeyInfoForWindowMessages(f_objGeneralMessage);
                if (l_strKey != l_strWindowKey)
                {
                    return 0;
                }
                MethodInfo l_objCopyFrom = typeof(CCommonFeedDataInfo).GetMethod("CopyFrom", new Type[] { f_objGeneralMessage.GetType() });
                if (l_objCopyFrom == null)
                {
                    return -1;
                }
                CCommonFeedDataInfo l_objFeedDataInfo = new CCommonFeedDataInfo();
                l_objCopyFrom.Invoke(l_objFeedDataInfo, new object[] { f_objGeneralMessage });

                // The key taken is the one the window subscribed: DeInitializeMarketDepth sends it back for deletion.
                m_strKeyInfo = l_strKey;
                m_strPrevKeyInfo = l_strKey;
                // The columns' widths follow the segment (CFrmMarketDepth_SizeChanged); 046 may have built the
                // columns before the window knew its segment.
                int l_nSegmentId = f_objGeneralMessage.GetSegmentId();
                if (m_nSegmentId != l_nSegmentId)
                {
                    m_nSegmentId = l_nSegmentId;
                    CFrmMarketDepth_SizeChanged(this, EventArgs.Empty);
                }
                // The window's own depth record (m_objMarketDepthDataInfo, which DeInitializeMarketDepth resets) names the
                // scrip in the title and holds its total and 20-level buy and sell quantities.
                MethodInfo l_objDepthCopyFrom = typeof(CMarketDepthDataInfo).GetMethod("CopyFrom", new Type[] { f_objGeneralMessage.GetType() });
                if (l_objDepthCopyFrom != null)
                {
                    l_objDepthCopyFrom.Invoke(m_objMarketDepthDataInfo, new object[] { f_objGeneralMessage });
                }
                this.Tag = "Market Depth - " + CCommonFunctions.RemoveTrailingNullChar(l_objDepthCopyFrom != null ? m_objMarketDepthDataInfo.m_btSymbolInfo : l_objFeedDataInfo.m_btSymbolInfo);
                if (m_bIsTitleBarVisible)
                {
                    this.Text = Convert.ToString(this.Tag);
                }

                FillBidAskRows(l_objFeedDataInfo);
                FillLabels(l_objFeedDataInfo);
                if (l_objDepthCopyFrom != null)
                {
                    m_LabelTBQ.Text = m_objMarketDepthDataInfo.m_nTotalBuyQty.ToString();
                    m_LabelTAQ.Text = m_objMarketDepthDataInfo.m_nTotalSellQty.ToString();
                    m_LabelTBQ20.Text = m_objMarketDepthDataInfo.m_nTBQ20.ToString();
                    m_LabelTAQ20.Text = m_objMarketDepthDataInfo.m_nTAQ20.ToString();
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_DEPTH, "ProcessMessage()", ex.Message, 3);
                return -1;
            }
        }
        #endregion

        #region Bid and ask rows
        /// <summary>
        /// One row a level on each side, in the virtual-mode tables the RetrieveVirtualItem handlers read; each
        /// row's cells follow the list's columns by name (Order, Quantity, Price or Yield/Price), or quantity and
        /// price (bid) and price and quantity (ask) where the segment gave the lists no columns. With the best bid
        /// and ask highlighted, the first row shows in the single-row lists and the depth lists show the rest.
        /// </summary>
        private void FillBidAskRows(CCommonFeedDataInfo f_objFeedDataInfo)
        {
            int l_nLevels = f_objFeedDataInfo.m_objBestBuySell.Length;
            bool l_bHighlight = m_SingleListViewBid.Visible && m_MenuItemBidAskLabel.Checked;
            for (int l_nLevel = 0; l_nLevel < l_nLevels; l_nLevel++)
            {
                CTickerPlantBestBuySell l_objLevel = f_objFeedDataInfo.m_objBestBuySell[l_nLevel];
                int l_nBuyOrders = (l_objLevel.m_nNoOfBuyOrders_USE != 0) ? l_objLevel.m_nNoOfBuyOrders_USE : l_objLevel.m_nNoOfBuyOrders_DGCX;
                int l_nSellOrders = (l_objLevel.m_nNoOfSellOrders_USE != 0) ? l_objLevel.m_nNoOfSellOrders_USE : l_objLevel.m_nNoOfSellOrders_DGCX;
                m_objMarketDepthBidHashforVirtualMode[l_nLevel] = BuildDepthRow(m_ListViewBid, new string[] { "Quantity", "Price" },
                    l_objLevel.m_nBuyQty, GetPrice(f_objFeedDataInfo, l_objLevel.m_nBuyRate), l_nBuyOrders);
                m_objMarketDepthAskHashforVirtualMode[l_nLevel] = BuildDepthRow(m_ListViewAsk, new string[] { "Price", "Quantity" },
                    l_objLevel.m_nSellQty, GetPrice(f_objFeedDataInfo, l_objLevel.m_nSellRate), l_nSellOrders);
            }
            if (l_bHighlight)
            {
                m_SingleListViewBid.Items.Clear();
                m_SingleListViewBid.Items.Add((ListViewItem)((ListViewItem)m_objMarketDepthBidHashforVirtualMode[0]).Clone());
                m_SingleListViewAsk.Items.Clear();
                m_SingleListViewAsk.Items.Add((ListViewItem)((ListViewItem)m_objMarketDepthAskHashforVirtualMode[0]).Clone());
            }
            m_ListViewBid.VirtualListSize = l_bHighlight ? l_nLevels - 1 : l_nLevels;
            m_ListViewAsk.VirtualListSize = l_bHighlight ? l_nLevels - 1 : l_nLevels;
            m_ListViewBid.Invalidate();
            m_ListViewAsk.Invalidate();
        }

        private static ListViewItem BuildDepthRow(ListView f_objListView, string[] f_strDefaultColumns, int f_nQty, double f_dPrice, int f_nOrders)
        {
            string[] l_strColumns = f_strDefaultColumns;
            if (f_objListView.Columns.Count > 0)
            {
                l_strColumns = new string[f_objListView.Columns.Count];
                for (int l_nColumn = 0; l_nColumn < l_strColumns.Length; l_nColumn++)
                {
                    l_strColumns[l_nColumn] = f_objListView.Columns[l_nColumn].Name;
                }
            }
            string[] l_strCells = new string[l_strColumns.Length];
            for (int l_nColumn = 0; l_nColumn < l_strColumns.Length; l_nColumn++)
            {
                switch (l_strColumns[l_nColumn])
                {
                    case "Order":
                        l_strCells[l_nColumn] = f_nOrders.ToString();
                        break;
                    case "Quantity":
                        l_strCells[l_nColumn] = f_nQty.ToString();
                        break;
                    default:
                        l_strCells[l_nColumn] = f_dPrice.ToString("0.00");
                        break;
                }
            }
            return new ListViewItem(l_strCells);
        }
        #endregion

        #region Labels
        /// <summary>
        /// Prices are scaled by the feed's multiplier (0.01 without one), as the market watch does; the last traded
        /// price is the message's close rate and the close its previous close, the net and percentage change taken
        /// against it. Labels whose caption the segment sets (EnableSearchCriteria) get the figure their caption
        /// names: LTQ or ATP, Trend or OI (with the change in OI, UpdateMarketDepthOpenInterest), DPR, value or LTY.
        /// </summary>
        private void FillLabels(CCommonFeedDataInfo f_objFeedDataInfo)
        {
            double l_dLTP = GetPrice(f_objFeedDataInfo, f_objFeedDataInfo.m_nCloseRate);
            double l_dClose = GetPrice(f_objFeedDataInfo, f_objFeedDataInfo.m_nPreviousCloseRate);
            string l_strLTQ = f_objFeedDataInfo.m_nLastTradedQty.ToString("0");
            string l_strATP = GetPrice(f_objFeedDataInfo, f_objFeedDataInfo.m_nAverageTradedPrice).ToString("0.00");

            m_LabelLTPPrice.Text = l_dLTP.ToString("0.00");
            m_LabelVolumeValue.Text = f_objFeedDataInfo.m_nTradedVolume.ToString();
            m_LabelOpenPrice.Text = GetPrice(f_objFeedDataInfo, f_objFeedDataInfo.m_nOpenRate).ToString("0.00");
            m_LabelHighPrice.Text = GetPrice(f_objFeedDataInfo, f_objFeedDataInfo.m_nHighRate).ToString("0.00");
            m_LabelLowPrice.Text = GetPrice(f_objFeedDataInfo, f_objFeedDataInfo.m_nLowRate).ToString("0.00");
            m_LabelClosePrice.Text = l_dClose.ToString("0.00");
            m_LabelTBQ.Text = f_objFeedDataInfo.m_nTotalBuyQty.ToString();
            m_LabelTAQ.Text = f_objFeedDataInfo.m_nTotalSellQty.ToString();
            m_LabelNoOfTrades.Text = f_objFeedDataInfo.m_nNoOfTrades.ToString();
            m_Label52WHValue.Text = GetPrice(f_objFeedDataInfo, f_objFeedDataInfo.m_nWeek52HighPrice).ToString("0.00");
            m_Label52WeekLowValue.Text = GetPrice(f_objFeedDataInfo, f_objFeedDataInfo.m_nWeek52LowPrice).ToString("0.00");
            m_LabelLifeTimeHighValue.Text = GetPrice(f_objFeedDataInfo, f_objFeedDataInfo.m_nLifeTimeHighPrice).ToString("0.00");
            m_LabelLifeTimeLowValue.Text = GetPrice(f_objFeedDataInfo, f_objFeedDataInfo.m_nLifeTimeLowPrice).ToString("0.00");
            m_LabelLTAValue.Text = l_strLTQ;
            if (l_dClose != 0)
            {
                double l_dNetChange = l_dLTP - l_dClose;
                double l_dPercentageChange = l_dNetChange * 100 / l_dClose;
                m_LabelNetChange.Text = l_dNetChange.ToString("0.00");
                m_LabelPercentageChange.Text = l_dPercentageChange.ToString("0.00");
                Color l_objTickColor = (l_dNetChange > 0 && l_dPercentageChange > 0) ? m_stMarketDepthVisualSetting.m_objUpTick : m_stMarketDepthVisualSetting.m_objDownTick;
                if (!l_objTickColor.IsEmpty)
                {
                    m_LabelNetChange.ForeColor = l_objTickColor;
                    m_LabelPercentageChange.ForeColor = l_objTickColor;
                }
            }

            m_LabelATPOrWARVal.Text = m_LabelATPOrWARText.Text.StartsWith("LTQ") ? l_strLTQ : l_strATP;
            m_LabelWAYValue.Text = m_LabelWAYText.Text.StartsWith("LTQ") ? l_strLTQ : "";
            if (m_LabelTradedValueOrLTYText.Text.StartsWith("LTY"))
            {
                m_LabelTradedValueOrLTY.Text = f_objFeedDataInfo.m_nLastTradedYieldRate.ToString("0.00");
            }
            else
            {
                m_LabelTradedValueOrLTY.Text = f_objFeedDataInfo.m_nTotalTurnover.ToString("0.00");
            }
            if (m_LabelTrendOrOIText.Text == TERMINAL_LABEL_OI)
            {
                // The change in OI is taken against the feed's previous OI of the scrip.
                if (m_strPrevOIKeyInfo != m_strKeyInfo)
                {
                    m_strPrevOIKeyInfo = m_strKeyInfo;
                    PrevOI = (f_objFeedDataInfo.m_nPrevOI != 0) ? f_objFeedDataInfo.m_nPrevOI : f_objFeedDataInfo.m_nPreviousDayOpenInterest;
                }
                UpdateMarketDepthOpenInterest(f_objFeedDataInfo.m_nOpenInterest, PrevOI);
            }
            else
            {
                m_LabelTrendOrOIVal.Text = (f_objFeedDataInfo.m_btTrend != 0) ? Convert.ToChar(f_objFeedDataInfo.m_btTrend).ToString() : "";
                m_LabelDPROrNetChgOIVal.Text = GetPrice(f_objFeedDataInfo, f_objFeedDataInfo.m_nLowerCircuitLimit).ToString("0.00") + "-" + GetPrice(f_objFeedDataInfo, f_objFeedDataInfo.m_nUpperCircuitLimit).ToString("0.00");
                m_LabelWAPOrPerChgInOIVal.Text = l_strATP;
            }
        }

        private static double GetPrice(CCommonFeedDataInfo f_objFeedDataInfo, double f_dRawPrice)
        {
            return f_dRawPrice * (f_objFeedDataInfo.m_nPriceMultiplier != 0 ? f_objFeedDataInfo.m_nPriceMultiplier : 0.01);
        }
        #endregion
    }
}
