using System;
using System.Reflection;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    // The window's IGeneralUIWindow entry that 046 pumps every touchline through (m_objDelegateToPumpData, and its
    // Process*Scrip(window, ...) calls with the store's touchline of a scrip being added). No piece held it.
    public partial class CfrmMarketWatch
    {
        /// <summary>
        /// Takes a touchline: its row key is built as the other windows opened from a row build it
        /// (CFrmTimeSales.GetKeyInfoForWindowMessages, the keys the scrip details' CreateKey give), its fields are
        /// copied into the row's CMarketWatchDataInfo (the CopyFrom overload of the message's type) and the row's
        /// cells are rewritten. A key the list does not show is added as a row when the message was handed to this
        /// window alone (046 hands the store's touchline of a scrip being added, a portfolio's or the quick watch's; at
        /// most 600 rows, as the symbol search adds them); the broadcast to every window (flag ACTIVE_WINDOW) for it is
        /// left. Returns 0, or -1 when the message could not be taken.
        /// </summary>
        public Int16 ProcessMessage(CGeneralMessage f_objGeneralMessage, Int16 f_nOnlineFlag)
        {
            try
            {
                string l_strKey = CFrmTimeSales.GetKeyInfoForWindowMessages(f_objGeneralMessage);
                if (l_strKey == null || l_strKey == "")
                {
                    return 0;
                }
                MethodInfo l_objCopyFrom = typeof(CMarketWatchDataInfo).GetMethod("CopyFrom", new Type[] { f_objGeneralMessage.GetType() });
                if (l_objCopyFrom == null)
                {
                    return 0;
                }
                bool l_bRowShown = m_ListViewControl.Items.IndexOfKey(l_strKey) >= 0;
                if (!l_bRowShown && (f_nOnlineFlag == (short)CGlobalVariables.enMessageDestination.ACTIVE_WINDOW || GetNoOfItemsInMarketWatch() >= 600))
                {
                    return 0;
                }
                CMarketWatchDataInfo l_objDataInfo = m_objMarketPictureHash[l_strKey] as CMarketWatchDataInfo;
                bool l_bNewRow = (l_objDataInfo == null);
                double l_dPreviousLTP = l_bNewRow ? 0 : GetPrice(l_objDataInfo, l_objDataInfo.m_nCloseRate);
                if (l_bNewRow)
                {
                    l_objDataInfo = new CMarketWatchDataInfo();
                }
                l_objCopyFrom.Invoke(l_objDataInfo, new object[] { f_objGeneralMessage });
                m_objMarketPictureHash[l_strKey] = l_objDataInfo;

                if (!l_bRowShown)
                {
                    m_ListViewControl.AddItem(CCommonFunctions.RemoveTrailingNullChar(l_objDataInfo.m_btSymbol), l_strKey,
                                              (int)enumNseExchanges.NONINDEX, 0);
                    m_bPortfolioChanged = true;
                }
                m_stSubitem[] l_arrCells = m_objMarketPictureHashforOwnerDraw[l_strKey] as m_stSubitem[];
                if (l_arrCells == null || l_arrCells.Length != m_ListViewControl.Columns.Count)
                {
                    l_arrCells = new m_stSubitem[m_ListViewControl.Columns.Count];
                    m_objMarketPictureHashforOwnerDraw[l_strKey] = l_arrCells;
                }
                FillRowCells(l_objDataInfo, l_arrCells, l_bNewRow ? 0 : Math.Sign(GetPrice(l_objDataInfo, l_objDataInfo.m_nCloseRate) - l_dPreviousLTP));
                m_ListViewControl.Invalidate();
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "ProcessMessage()", ex.Message, 3);
                return -1;
            }
        }

        /// <summary>
        /// Writes the touchline's values into the cells of the columns shown (positions of m_objColumnInfo, -1 for a
        /// column not shown), with the values SetVariableValues gives the formulas: the last traded price is
        /// m_nCloseRate, the close the previous close, prices scaled by the feed's multiplier (0.01 without one);
        /// the net and percentage change are taken against the previous close. The last traded price carries the
        /// tick (1 up, -1 down) the painter colours.
        /// </summary>
        private void FillRowCells(CMarketWatchDataInfo f_objDataInfo, m_stSubitem[] f_arrCells, int f_nTick)
        {
            double l_dLTP = GetPrice(f_objDataInfo, f_objDataInfo.m_nCloseRate);
            double l_dClose = GetPrice(f_objDataInfo, f_objDataInfo.m_nPreviousCloseRate);
            CColumnPos l_objPos = m_objColumnInfo.m_objColumnPos;
            // Exch. and Inst.: the names of the touchline's segment and instrument type
            string l_strInstrument = "";
            CCommonFunctions.GetStringForInstrument(f_objDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId, f_objDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType, ref l_strInstrument);
            SetCell(f_arrCells, l_objPos.MARKETWATCH_EXCHANGE_POS, CCommonFunctions.GetStringForSegment(f_objDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId), 0);
            SetCell(f_arrCells, l_objPos.MARKETWATCH_INSTRUMENT_TYPE_POS, l_strInstrument, 0);
            SetCell(f_arrCells, l_objPos.MARKETWATCH_SYMBOL_POS, CCommonFunctions.RemoveTrailingNullChar(f_objDataInfo.m_btSymbol), 0);
            SetCell(f_arrCells, l_objPos.MARKETWATCH_SYMBOL_INFO_POS, CCommonFunctions.RemoveTrailingNullChar(f_objDataInfo.m_btSymbolInfo), 0);
            SetCell(f_arrCells, l_objPos.MARKETWATCH_SCRIPCODE_POS, f_objDataInfo.m_nScripCode != 0 ? f_objDataInfo.m_nScripCode.ToString() : "", 0);
            SetCell(f_arrCells, l_objPos.MARKETWATCH_SER_GROUP_POS, CCommonFunctions.RemoveTrailingNullChar(f_objDataInfo.m_btGroupName), 0);
            SetCell(f_arrCells, l_objPos.MARKETWATCH_TIME_POS, CCommonFunctions.RemoveTrailingNullChar(f_objDataInfo.m_btLastTradedTime), 0);
            SetCell(f_arrCells, l_objPos.MARKETWATCH_LAST_TRADED_PRICE_POS, l_dLTP.ToString("0.00"), f_nTick);
            SetCell(f_arrCells, l_objPos.MARKETWATCH_OPEN_POS, GetPrice(f_objDataInfo, f_objDataInfo.m_nOpenRate).ToString("0.00"), 0);
            SetCell(f_arrCells, l_objPos.MARKETWATCH_HIGH_POS, GetPrice(f_objDataInfo, f_objDataInfo.m_nHighRate).ToString("0.00"), 0);
            SetCell(f_arrCells, l_objPos.MARKETWATCH_LOW_POS, GetPrice(f_objDataInfo, f_objDataInfo.m_nLowRate).ToString("0.00"), 0);
            SetCell(f_arrCells, l_objPos.MARKETWATCH_CLOSE_POS, l_dClose.ToString("0.00"), 0);
            if (f_objDataInfo.m_objBestBuySell != null && f_objDataInfo.m_objBestBuySell.Length > 0 && f_objDataInfo.m_objBestBuySell[0] != null)
            {
                SetCell(f_arrCells, l_objPos.MARKETWATCH_BUY_QTY_POS, f_objDataInfo.m_objBestBuySell[0].m_nBuyQty.ToString(), 0);
                SetCell(f_arrCells, l_objPos.MARKETWATCH_BUY_PRICE_POS, GetPrice(f_objDataInfo, f_objDataInfo.m_objBestBuySell[0].m_nBuyRate).ToString("0.00"), 0);
                SetCell(f_arrCells, l_objPos.MARKETWATCH_ASK_PRICE_POS, GetPrice(f_objDataInfo, f_objDataInfo.m_objBestBuySell[0].m_nSellRate).ToString("0.00"), 0);
                SetCell(f_arrCells, l_objPos.MARKETWATCH_ASK_QTY_POS, f_objDataInfo.m_objBestBuySell[0].m_nSellQty.ToString(), 0);
            }
            SetCell(f_arrCells, l_objPos.MARKETWATCH_VOLUME_IN_THOUSAND_POS, (f_objDataInfo.m_nTradedVolume / 1000.0).ToString("0.00"), 0);
            SetCell(f_arrCells, l_objPos.MARKETWATCH_OPEN_INT_POS, f_objDataInfo.m_nOpenInterest.ToString(), 0);
            if (l_dClose != 0)
            {
                double l_dNetChange = l_dLTP - l_dClose;
                SetCell(f_arrCells, l_objPos.MARKETWATCH_NETCHANGE_POS, l_dNetChange.ToString("0.00"), Math.Sign(l_dNetChange));
                SetCell(f_arrCells, l_objPos.MARKETWATCH_PERCENTAGECHANGE_POS, (l_dNetChange * 100 / l_dClose).ToString("0.00"), Math.Sign(l_dNetChange));
            }
        }

        private static double GetPrice(CMarketWatchDataInfo f_objDataInfo, double f_dRawPrice)
        {
            return f_dRawPrice * (f_objDataInfo.m_nPriceMultiplier != 0 ? f_objDataInfo.m_nPriceMultiplier : 0.01);
        }

        private static void SetCell(m_stSubitem[] f_arrCells, int f_nColumnPos, string f_strText, int f_nTick)
        {
            if (f_nColumnPos < 0 || f_nColumnPos >= f_arrCells.Length)
            {
                return;
            }
            f_arrCells[f_nColumnPos].text = f_strText;
            f_arrCells[f_nColumnPos].value = f_nTick;
        }
    }
}
