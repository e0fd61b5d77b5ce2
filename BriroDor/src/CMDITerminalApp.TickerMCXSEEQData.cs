/*
 * Turns one commodity ticker feed record into a pipe-delimited list of numeric tag=value pairs and
 * hands it to the page shown in the ticker web browser control. The record is sent only when it
 * carries a last trade rate or a traded volume. The same string is written into a hidden field on
 * the page and passed to the page script "AddOrUpdateHashTable" on the "Ticker" element. The
 * method returns 0 whether or not anything was sent.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
     private short ShowTickerMCXSEEQDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
		{
			StringBuilder sbInputParam=new StringBuilder();
			DateTime dt=Convert.ToDateTime("01/01/1980");
			int timestamp=f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
			// This constant is written unchanged as tag 102 for every record this method sends.
			int nAssetType=8;

			dt.AddSeconds(timestamp);
			// The header timestamp goes through ConvertDate and becomes text, and that text is
			// what tag 1011 carries.
			string time = ConvertDate(f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp).ToString();
			// Convert.ToDateTime parses the text with the current culture and throws
			// FormatException if it cannot be read back as a date.
			DateTime timeDateFormat = Convert.ToDateTime(time);
			


			// Records with no trade are dropped. For example, rate 0 with volume 0 sends nothing,
			// while rate 0 with volume 500 is sent.
			if(f_objTickerDataInfo.m_nLastTradeRate!=0 || f_objTickerDataInfo.m_nTradedVolume != 0)
			{
			    // Tags written with nothing after "=" (such as 11, 103 and 6013) still appear as
			    // keys with empty values, so the receiver sees a fixed set of keys.
			    sbInputParam.Append("10=0");
			    sbInputParam.Append("|11=");
			    sbInputParam.Append("|12=0");
                sbInputParam.Append("|100=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
				sbInputParam.Append("|101="+f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                sbInputParam.Append("|105=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
				sbInputParam.Append("|102="+nAssetType);
				sbInputParam.Append("|1011="+time);
				sbInputParam.Append("|103=");
                sbInputParam.Append("|104=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
				sbInputParam.Append("|700="+f_objTickerDataInfo.m_nFTCode);
				sbInputParam.Append("|2540="+f_objTickerDataInfo.m_nMarketType);
				sbInputParam.Append("|6009="+f_objTickerDataInfo.m_nUniqueIdentifier);
				// Symbol and series come as byte arrays. They are trimmed of trailing null
				// characters before being appended, so the padding does not reach the page.
				sbInputParam.Append("|2501="+ CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));
				sbInputParam.Append("|2503="+ CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSeries));
				sbInputParam.Append("|6010="+f_objTickerDataInfo.m_nIndicativeFlag);
				sbInputParam.Append("|6011=0");
				sbInputParam.Append("|6012=0");
				sbInputParam.Append("|6013=");
				sbInputParam.Append("|6017="+f_objTickerDataInfo.m_nDecimalLocator);
				// Only the first best buy/sell level is sent. An empty array throws
				// IndexOutOfRangeException here before anything reaches the page.
				sbInputParam.Append("|2508="+f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate);
				sbInputParam.Append("|2509="+f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty);
				sbInputParam.Append("|2510="+f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate);
				sbInputParam.Append("|2511="+f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
				sbInputParam.Append("|2520="+f_objTickerDataInfo.m_nLastTradePrice);
				sbInputParam.Append("|2519="+f_objTickerDataInfo.m_nLastTradedQty);
				sbInputParam.Append("|6018=");
				sbInputParam.Append("|2534="+f_objTickerDataInfo.m_nAverageTradedPrice);
				sbInputParam.Append("|2517="+f_objTickerDataInfo.m_nTotalTradeQuantity);
				sbInputParam.Append("|6014=0");
				sbInputParam.Append("|2512="+f_objTickerDataInfo.m_nOpenRate);
				sbInputParam.Append("|2513="+f_objTickerDataInfo.m_nHighRate);
				sbInputParam.Append("|2514="+f_objTickerDataInfo.m_nLowRate);
				sbInputParam.Append("|2515="+f_objTickerDataInfo.m_nCloseRate);
				sbInputParam.Append("|2617="+f_objTickerDataInfo.m_nTotalTradedValue);
				sbInputParam.Append("|6020=");
				sbInputParam.Append("|6021="+f_objTickerDataInfo.m_nQL);
				sbInputParam.Append("|2565="+f_objTickerDataInfo.m_nPreviousCloseRate);
				sbInputParam.Append("|6015=0");
				sbInputParam.Append("|2552=");
				sbInputParam.Append("|6016=");				
				// Tags 4000 to 4003 repeat the close, open, high and low values already sent as
				// 2515, 2512, 2513 and 2514.
				sbInputParam.Append("|4000="+f_objTickerDataInfo.m_nCloseRate);
				sbInputParam.Append("|4001="+f_objTickerDataInfo.m_nOpenRate);
				sbInputParam.Append("|4002="+f_objTickerDataInfo.m_nHighRate);
				sbInputParam.Append("|4003="+f_objTickerDataInfo.m_nLowRate);
				sbInputParam.Append("|4004="+f_objTickerDataInfo.m_nAverageTradedPrice);
				sbInputParam.Append("|4005="+f_objTickerDataInfo.m_nWAP);
				sbInputParam.Append("|4006="+f_objTickerDataInfo.m_nPrevNoOfTrades);
				sbInputParam.Append("|2615="+f_objTickerDataInfo.m_nPreviousDayVolume);
				sbInputParam.Append("|4007="+f_objTickerDataInfo.m_nPrevTotalTradeValue);
				sbInputParam.Append("|4008="+f_objTickerDataInfo.m_nWeekTotalTradedQty);
				sbInputParam.Append("|4009="+f_objTickerDataInfo.m_nWeekTotalTradeValue);
				sbInputParam.Append("|4010="+f_objTickerDataInfo.m_nWeekClosePrice);
				sbInputParam.Append("|1307="+f_objTickerDataInfo.m_nWeekHighPrice);
				sbInputParam.Append("|1308="+f_objTickerDataInfo.m_nWeeklyLowRate);
				sbInputParam.Append("|4013="+f_objTickerDataInfo.m_nMonthHighPrice);
				sbInputParam.Append("|4014="+f_objTickerDataInfo.m_nMonthLowPrice);
				sbInputParam.Append("|1311="+f_objTickerDataInfo.m_nYearlyHighRate);
				sbInputParam.Append("|1312="+f_objTickerDataInfo.m_nYearlyLowRate);
				sbInputParam.Append("|1313="+f_objTickerDataInfo.m_nLifeTimeHighPrice);
				sbInputParam.Append("|1314="+f_objTickerDataInfo.m_nLifeTimeLowPrice);
				sbInputParam.Append("|4020="+f_objTickerDataInfo.m_nEPSTTM);
				sbInputParam.Append("|4022="+f_objTickerDataInfo.m_nBookValue);
				sbInputParam.Append("|4023="+f_objTickerDataInfo.m_nNetSalesTTM);
				// The 52-week high and low timestamps use the same ConvertDate conversion as the
				// header time.
				sbInputParam.Append("|4017="+ConvertDate(f_objTickerDataInfo.m_nWeek52HighMsgTimeStamp).ToString());
				sbInputParam.Append("|4018="+ConvertDate(f_objTickerDataInfo.m_nWeek52LowMsgTimeStamp).ToString());
								
				// GetElementById returns null when no element has that id, so a page missing
				// either element makes these calls throw NullReferenceException.
				m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", sbInputParam.ToString());
				HtmlElement dndElement =m_WebBrowserTicker.Document.GetElementById("Ticker");
                // InvokeMember runs the named script member on the element, passing the whole tag
                // string as its single argument.
                Convert.ToInt32(dndElement.InvokeMember("AddOrUpdateHashTable", new object[] { sbInputParam.ToString() }));
			}
			return 0;
		}
    }
}
