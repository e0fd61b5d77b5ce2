using System;
using System.Collections;
using System.Reflection;
using TickerPlant_Common;
using TickerPlant_UI;

namespace VelviNor
{
    // The window's entry that 046 hands touchlines to (its Process*TouchlineScrip(window, ...) calls with the store's
    // touchline, and m_objMasterDelegateToPumpData with each broadcast), as CFrmSelectChart.ProcessMessage.cs and
    // CFrmPerformanceChart.ProcessMessage.cs give their charts. The piece that pushed a tick to this chart's page
    // (CFrmCustomIndexChart.UpdateChartDataRepeat.cs) stays out of the build (another feed's segment and token numbering, see the csproj), so
    // the tick's push is written here for this feed: the page is given the chart key it was loaded with and the tick's
    // prices in this feed's two scales (a touchline with a price multiplier: rate * multiplier, 4 decimals, as the sibling
    // charts' fitted pieces read COMEX, NYMEX and the other multiplier segments; else paise: rate / 100, 2 decimals).
    public partial class CFrmCustomIndexChart
    {
        /// <summary>
        /// Takes a touchline of a scrip this chart draws: its key is built as the other windows build it
        /// (CFrmTimeSales.GetKeyInfoForWindowMessages) and looked up among the chart's scrips (m_objChartHashTable:
        /// chart key -> the scrip's key); a message of another scrip is left. The message is copied into a
        /// CCommonFeedDataInfo (the CopyFrom overload of its type) and handed to UpdateChartData with that key. The flag
        /// is not read. Returns 0, or -1 when the message could not be taken.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
        {
            try
            {
                string l_strKey = CFrmTimeSales.GetKeyInfoForWindowMessages(f_objGeneralMessage);
                if (l_strKey == null || l_strKey == "" || !m_objChartHashTable.ContainsValue(l_strKey))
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
                return UpdateChartData(l_objFeedDataInfo, l_strKey);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOM_CHART, "ProcessMessage()", ex.Message, 3);
                return -1;
            }
        }

        /// <summary>The broadcast handlers' one-argument form (046, CMDITerminalApp.ICEFAOAndCommodityBCast.cs, CMDITerminalApp.CMECURIRDBCastQMMovAvg.cs, CMDITerminalApp.MFBCastAndGBOTFAOCntrl.cs): the flag is not read.</summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            return ProcessMessage(f_objGeneralMessage, 0);
        }

        /// <summary>
        /// Pushes one tick of f_strKeyInfo to each chart key drawn from it and each chart type that key shows
        /// (m_objChartTypeHashTable; a type "name&lt;N&gt;" is type N, else 1). A tick in which nothing a chart shows
        /// has changed (close, volume, best bid/ask, yields, average price) since the last one of that scrip is left.
        /// The page's UpdateChartdata gets: 0 chart key, 1 date, 2 time (yyyyMMdd, HHmmss of the tick's time, seconds
        /// from 1980 less the feed's time zone offset), 3 the type's value (GetLTPFromDataInfo), 4 open, 5 high, 6 low,
        /// 7 previous close, 8 volume, 9 open interest (as the select chart sends them with every point), 10 VWAP, 11-16 "0"; only once
        /// the page reports its data loaded. Returns 0, or -1 when the page call failed.
        /// </summary>
        private short UpdateChartData(CCommonFeedDataInfo f_objCommonFeedDataInfo, string f_strKeyInfo)
        {
            CCommonFeedDataInfo l_objLastInfo = (CCommonFeedDataInfo)m_objFeedDataHashTable[f_strKeyInfo];
            if (l_objLastInfo != null && !HasChartValueChanged(l_objLastInfo, f_objCommonFeedDataInfo))
            {
                return 0;
            }
            m_objFeedDataHashTable[f_strKeyInfo] = f_objCommonFeedDataInfo;

            bool l_bMultiplier = Convert.ToDouble(f_objCommonFeedDataInfo.m_nPriceMultiplier) != 0;
            string l_strFormat = l_bMultiplier ? "0.0000" : "0.00";
            string l_strDate = "";
            string l_strTime = "";
            if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp > 0)
            {
                DateTime l_dtTick = m_objReference.AddSeconds(f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp - CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET);
                l_strDate = l_dtTick.ToString("yyyyMMdd");
                l_strTime = l_dtTick.ToString("HHmmss");
            }

            ArrayList l_objChartKeys = new ArrayList();
            foreach (DictionaryEntry l_objEntry in m_objChartHashTable)
            {
                if (Convert.ToString(l_objEntry.Value) == f_strKeyInfo)
                {
                    l_objChartKeys.Add(Convert.ToString(l_objEntry.Key));
                }
            }
            try
            {
                foreach (string l_strChartKey in l_objChartKeys)
                {
                    ArrayList l_objChartTypes = (ArrayList)m_objChartTypeHashTable[l_strChartKey];
                    if (l_objChartTypes == null)
                    {
                        continue;
                    }
                    foreach (object l_objChartType in l_objChartTypes)
                    {
                        string l_strChartType = Convert.ToString(l_objChartType);
                        int l_nChartTypeNo = 1;
                        if (l_strChartType.Contains("<"))
                        {
                            string[] l_strParts = l_strChartType.Split('<');
                            int.TryParse(l_strParts[l_strParts.Length - 1].TrimEnd('>'), out l_nChartTypeNo);
                        }
                        double l_dblValue = ScaleChartPrice(f_objCommonFeedDataInfo.m_nCloseRate, f_objCommonFeedDataInfo);
                        GetLTPFromDataInfo(l_nChartTypeNo, f_objCommonFeedDataInfo, ref l_dblValue);

                        object[] l_objArg = new object[17];
                        for (int l_nArg = 0; l_nArg < l_objArg.Length; l_nArg++)
                        {
                            l_objArg[l_nArg] = "0";
                        }
                        l_objArg[0] = l_strChartKey;
                        l_objArg[1] = l_strDate;
                        l_objArg[2] = l_strTime;
                        l_objArg[3] = l_dblValue.ToString(l_strFormat);
                        l_objArg[4] = ScaleChartPrice(f_objCommonFeedDataInfo.m_nOpenRate, f_objCommonFeedDataInfo).ToString(l_strFormat);
                        l_objArg[5] = ScaleChartPrice(f_objCommonFeedDataInfo.m_nHighRate, f_objCommonFeedDataInfo).ToString(l_strFormat);
                        l_objArg[6] = ScaleChartPrice(f_objCommonFeedDataInfo.m_nLowRate, f_objCommonFeedDataInfo).ToString(l_strFormat);
                        l_objArg[7] = ScaleChartPrice(f_objCommonFeedDataInfo.m_nPreviousCloseRate, f_objCommonFeedDataInfo).ToString(l_strFormat);
                        l_objArg[8] = f_objCommonFeedDataInfo.m_nTradedVolume.ToString();
                        l_objArg[9] = f_objCommonFeedDataInfo.m_nOpenInterest.ToString();
                        l_objArg[10] = ScaleChartPrice(f_objCommonFeedDataInfo.m_nVWAP, f_objCommonFeedDataInfo).ToString("0.0000");

                        if (m_objWebBrowserChart != null && m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.GetElementById("Chart") != null)
                        {
                            bool l_bIsDataLoaded = Convert.ToBoolean(m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("isDataLoaded"));
                            if (l_bIsDataLoaded)
                            {
                                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("UpdateChartdata", l_objArg);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOM_CHART, "UpdateChartData()", ex.Message, 3);
                return -1;
            }
            return 0;
        }

        // A rate of this feed in display units: rate * price multiplier where the touchline carries one, else paise / 100.
        private static double ScaleChartPrice(double f_dblRate, CCommonFeedDataInfo f_objInfo)
        {
            double l_dblMultiplier = Convert.ToDouble(f_objInfo.m_nPriceMultiplier);
            if (l_dblMultiplier != 0)
            {
                return Math.Round(f_dblRate * l_dblMultiplier, 4);
            }
            return Math.Round(f_dblRate / 100.0, 2);
        }

        // Whether anything a chart type shows changed between two ticks of one scrip.
        private static bool HasChartValueChanged(CCommonFeedDataInfo f_objLast, CCommonFeedDataInfo f_objNew)
        {
            if (f_objLast.m_nCloseRate != f_objNew.m_nCloseRate || f_objLast.m_nTradedVolume != f_objNew.m_nTradedVolume
                || f_objLast.m_nLastTradedYieldRate != f_objNew.m_nLastTradedYieldRate || f_objLast.m_nBidYield != f_objNew.m_nBidYield
                || f_objLast.m_nAskYield != f_objNew.m_nAskYield || f_objLast.m_nAverageTradedPrice != f_objNew.m_nAverageTradedPrice)
            {
                return true;
            }
            if (f_objLast.m_objBestBuySell != null && f_objNew.m_objBestBuySell != null && f_objLast.m_objBestBuySell.Length > 0 && f_objNew.m_objBestBuySell.Length > 0)
            {
                return f_objLast.m_objBestBuySell[0].m_nBuyRate != f_objNew.m_objBestBuySell[0].m_nBuyRate
                    || f_objLast.m_objBestBuySell[0].m_nSellRate != f_objNew.m_objBestBuySell[0].m_nSellRate;
            }
            return false;
        }
    }
}
