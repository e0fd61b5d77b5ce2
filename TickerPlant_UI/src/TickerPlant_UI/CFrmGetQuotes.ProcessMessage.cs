using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    // The window's IGeneralUIWindow entry that 046 hands every touchline of the scrip it shows (its Process*TouchlineScrip
    // calls with the store's touchline, and m_objDelegateToPumpData for the broadcasts). No piece held it.
    public partial class CFrmGetQuotes
    {
        // The last touchline taken, to tell the tick of the next one.
        private CCommonFeedDataInfo m_objQuoteFeedDataInfo;

        public Int16 ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            return ProcessMessage(f_objGeneralMessage, 0);
        }

        /// <summary>
        /// Takes a touchline of the scrip the window shows (its key, built as the other windows build it with
        /// CFrmTimeSales.GetKeyInfoForWindowMessages, is KeyInfo); any other scrip's is left. The message is copied into
        /// a CCommonFeedDataInfo (the CopyFrom overload of its type) and the value fields are set from it. On the first
        /// message after a request (the list is empty) the key is entered in m_objTouchlineHash, the scrip's static
        /// fields are read (FillSearchFields) and the layout of its kind is built and filled; after that the values are
        /// rewritten in place. The flag is not read: the window takes its scrip's touchline however 046 hands it.
        /// Returns 0, or -1 when the message could not be taken.
        /// </summary>
        public Int16 ProcessMessage(CGeneralMessage f_objGeneralMessage, Int16 f_nOnlineFlag)
        {
            try
            {
                string l_strKey = CFrmTimeSales.GetKeyInfoForWindowMessages(f_objGeneralMessage);
                if (l_strKey == null || l_strKey == "" || l_strKey != m_strKeyInfo)
                {
                    return 0;
                }
                MethodInfo l_objCopyFrom = typeof(CCommonFeedDataInfo).GetMethod("CopyFrom", new Type[] { f_objGeneralMessage.GetType() });
                if (l_objCopyFrom == null)
                {
                    return 0;
                }
                CCommonFeedDataInfo l_objDataInfo = new CCommonFeedDataInfo();
                l_objCopyFrom.Invoke(l_objDataInfo, new object[] { f_objGeneralMessage });

                bool l_bFirst = (m_ListViewGetQuotes.Items.Count == 0);
                if (l_bFirst)
                {
                    m_objQuoteFeedDataInfo = null;
                    if (!m_objTouchlineHash.ContainsKey(l_strKey))
                    {
                        m_objTouchlineHash.Add(l_strKey, l_strKey);
                    }
                    m_nSegmentId = l_objDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId;
                    m_nInstrumentType = l_objDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;
                    FillSearchFields(l_objDataInfo, l_strKey);
                }
                SetQuoteValues(l_objDataInfo, m_objQuoteFeedDataInfo);
                m_objQuoteFeedDataInfo = l_objDataInfo;
                ShowQuoteValues(l_bFirst);

                if (l_bFirst && m_ToolStripMenuItemTitle.Checked && m_strExchange != "" && m_strSymbol != "")
                {
                    this.Text = "<" + m_strExchange + "><" + m_strSymbol + ">";
                }
                if (!l_bResized)
                {
                    m_ListViewGetQuotes.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                    l_bResized = true;
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_GET_QUOTE, "ProcessMessage()", ex.Message, 3);
                return -1;
            }
        }

        /// <summary>
        /// Sets the value fields (equity and commodity forms alike) from the touchline: prices scaled by the feed's
        /// multiplier (0.01 without one), the last traded price being m_nCloseRate; net and percentage change against
        /// the previous close, coloured by their sign; the last traded price, bid and ask coloured by their tick
        /// against the touchline before (kept as they were when unchanged).
        /// </summary>
        private void SetQuoteValues(CCommonFeedDataInfo f_objDataInfo, CCommonFeedDataInfo f_objPrevDataInfo)
        {
            double l_dMultiplier = f_objDataInfo.m_nPriceMultiplier != 0 ? f_objDataInfo.m_nPriceMultiplier : 0.01;
            string l_strFormat = l_dMultiplier < 0.01 ? "0.0000" : "0.00";
            CTickerPlantBestBuySell l_objBest = f_objDataInfo.m_objBestBuySell[0];

            double l_dLTP = f_objDataInfo.m_nCloseRate * l_dMultiplier;
            double l_dClose = f_objDataInfo.m_nPreviousCloseRate * l_dMultiplier;

            m_strEqLTP = m_strCmdtyLTP = l_dLTP.ToString(l_strFormat);
            m_strEqPrevClose = m_strCmdtyPrevClose = m_strPrevClose = l_dClose.ToString(l_strFormat);
            m_strEqOpen = m_strCmdtyOpenPrice = (f_objDataInfo.m_nOpenRate * l_dMultiplier).ToString(l_strFormat);
            m_strEqHigh = m_strCmdtyHighPrice = (f_objDataInfo.m_nHighRate * l_dMultiplier).ToString(l_strFormat);
            m_strEqLow = m_strCmdtyLowPrice = (f_objDataInfo.m_nLowRate * l_dMultiplier).ToString(l_strFormat);
            m_strEqBidPrice = m_strCmdtyBuyPrice = (l_objBest.m_nBuyRate * l_dMultiplier).ToString(l_strFormat);
            m_strEqAskPrice = m_strCmdtySellPrice = (l_objBest.m_nSellRate * l_dMultiplier).ToString(l_strFormat);
            m_strEqBidQty = m_strCmdtyBuyQty = l_objBest.m_nBuyQty.ToString();
            m_strEqAskQty = m_strCmdtySellQty = l_objBest.m_nSellQty.ToString();
            m_strATP = (f_objDataInfo.m_nAverageTradedPrice * l_dMultiplier).ToString(l_strFormat);
            m_strEqWeek52HighPrice = m_strCmdyWeek52HighPrice = (f_objDataInfo.m_nWeek52HighPrice * l_dMultiplier).ToString(l_strFormat);
            m_strEqWeek52LowPrice = m_strCmdyWeek52LowPrice = (f_objDataInfo.m_nWeek52LowPrice * l_dMultiplier).ToString(l_strFormat);
            m_strEqLifeTimeHighPrice = m_strCmdyLifeTimeHighPrice = (f_objDataInfo.m_nLifeTimeHighPrice * l_dMultiplier).ToString(l_strFormat);
            m_strEqLifeTimeLowPrice = m_strCmdyLifeTimeLowPrice = (f_objDataInfo.m_nLifeTimeLowPrice * l_dMultiplier).ToString(l_strFormat);
            m_strVolume = f_objDataInfo.m_nTradedVolume.ToString();
            m_strLTQ = f_objDataInfo.m_nLastTradedQty.ToString();
            m_strOpenInterest = f_objDataInfo.m_nOpenInterest.ToString();
            // Turnover in crores (the touchline gives it in rupees).
            m_strTurnOver = (f_objDataInfo.m_nTotalTurnover / 10000000.0).ToString("0.00");

            if (l_dClose != 0)
            {
                double l_dNetChange = l_dLTP - l_dClose;
                Color l_objChangeColor = l_dNetChange > 0 ? m_UpTickColor : (l_dNetChange < 0 ? m_DownTickColor : ForeColor);
                m_strEqNetChange = m_strCmdtyNetChange = l_dNetChange.ToString(l_strFormat);
                m_strEqPercentChange = m_strCmdtyPercentChange = (l_dNetChange * 100 / l_dClose).ToString("0.00");
                m_ColorEqNetChange = m_ColorCmdtyNetChange = m_ColorEqPercentChange = m_ColorCmdtyPercentChange = l_objChangeColor;
            }

            if (f_objPrevDataInfo == null)
            {
                m_ColorEqLTP = m_ColorCmdtyLTP = m_ColorEqBidPrice = m_ColorCmdtyBuyPrice = m_ColorEqAskPrice = m_ColorCmdtySellPrice = ForeColor;
                return;
            }
            CTickerPlantBestBuySell l_objPrevBest = f_objPrevDataInfo.m_objBestBuySell[0];
            m_ColorEqLTP = m_ColorCmdtyLTP = GetTickColor(f_objDataInfo.m_nCloseRate, f_objPrevDataInfo.m_nCloseRate, m_ColorEqLTP);
            m_ColorEqBidPrice = m_ColorCmdtyBuyPrice = GetTickColor(l_objBest.m_nBuyRate, l_objPrevBest.m_nBuyRate, m_ColorEqBidPrice);
            m_ColorEqAskPrice = m_ColorCmdtySellPrice = GetTickColor(l_objBest.m_nSellRate, l_objPrevBest.m_nSellRate, m_ColorEqAskPrice);
        }

        private Color GetTickColor(double f_dValue, double f_dPrevValue, Color f_objColor)
        {
            if (f_dValue > f_dPrevValue)
            {
                return m_UpTickColor;
            }
            if (f_dValue < f_dPrevValue)
            {
                return m_DownTickColor;
            }
            return f_objColor;
        }

        /// <summary>
        /// Shows the value fields in the layout of the scrip's kind, by its segment as the Fill* names say: BSE, NSE
        /// (NSE derivatives in the commodity layouts, as SetVisualSetting colours them) and MCX-SX cash equities, CCIL,
        /// Tullett, MCX commodities (and MCX-SX derivatives), other segments in the commodity layout. The first message
        /// builds the layout (its columns, rows and value cells); later ones rewrite the values.
        /// </summary>
        private void ShowQuoteValues(bool f_bFirst)
        {
            switch (m_nSegmentId)
            {
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.BSE:
                    if (f_bFirst)
                    {
                        AddQuoteColumns(2);
                        FillBSEEQDataInListView();
                        FillBSEEQValueAtSpecifiedColumn();
                    }
                    else
                    {
                        FillBSEEQSubItemsValue();
                    }
                    return;
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE:
                    if (m_nInstrumentType == 2 || m_nInstrumentType == 6)
                    {
                        break;
                    }
                    if (f_bFirst)
                    {
                        AddQuoteColumns(2);
                        FillNSEEQDataInListView();
                        FillNSEEQValueAtSpecifiedColumn();
                    }
                    else
                    {
                        FillNSEEQSubItemsValue();
                    }
                    return;
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX:
                    if (m_nInstrumentType != TickerPlant_Global.CGlobal.MCXSX_IN_INSTRUMENT_TYPE.CASH)
                    {
                        break;
                    }
                    if (f_bFirst)
                    {
                        AddQuoteColumns(2);
                        FillMCXSEEQDataInListView();
                        FillMCXSEEQValueAtSpecifiedColumn();
                    }
                    else
                    {
                        FillMCXSEEQSubItemsValue();
                    }
                    return;
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.CCIL:
                    if (f_bFirst)
                    {
                        AddQuoteColumns(2);
                        FillCCILDataInListView();
                        FillCCILValueAtSpecifiedColumn();
                    }
                    else
                    {
                        FillCCILSubItemsValue();
                    }
                    return;
                case (int)ENUM_TICKERPLANT_SEGMENT_ID.Tullett:
                    if (f_bFirst)
                    {
                        AddQuoteColumns(5);
                        FillTullettDataInListView();
                    }
                    FillTullettSubItemsValue();
                    return;
            }
            if (f_bFirst)
            {
                AddQuoteColumns(5);
                if (m_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX || m_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX
                    || (m_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE && m_nInstrumentType == 6))
                {
                    FillMCXCmdtyDataInListView();
                }
                else
                {
                    FillCmdtyDataInListView();
                }
            }
            FillCmdtySubItemsValue();
        }

        // The layouts fill rows only; the list shows them in as many columns as their rows hold (caption and value,
        // and for the commodity layouts a contract caption and value beside them).
        private void AddQuoteColumns(int f_nColumnCount)
        {
            m_ListViewGetQuotes.Columns.Clear();
            for (int l_nColumn = 0; l_nColumn < f_nColumnCount; l_nColumn++)
            {
                m_ListViewGetQuotes.Columns.Add("", 80);
            }
        }
    }
}
