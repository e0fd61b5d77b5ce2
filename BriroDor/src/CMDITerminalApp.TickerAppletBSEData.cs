/*
 * Turns BSE feed records into pipe-separated "tag=value" strings and passes them to a ticker page
 * hosted in the form's m_WebBrowserTicker control. LoadTickerApplet writes a profile string into
 * the hidden m_HdnAppletString element and raises onclick on m_BtnInit. ShowTickerBSEDataInfo
 * handles equity records and ShowTickerBSEIndicesDataInfo handles index records. Each writes its
 * string into m_HdnProfileString and passes the same string to the page's "Ticker" element through
 * AddOrUpdateHashTable. The Show methods look these elements up without a null check, so the page
 * must already contain them when they run. Records that fail a method's filter are dropped without
 * any page call, and that method still returns 0.
 */
using System;
using System.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NCX;
using System.Resources;

using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_ICEX; 
using TickerPlant_MCX_SE; 

namespace BriroDor
{
	/// <summary>
	/// Summary description for CMDITerminalApp.
	/// </summary>
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		///  load the applet to the web browser
		/// </summary>
		short LoadTickerApplet(string f_strSendApplyProfile)
		{
			// This is the only check in the file for a missing element. When the hidden field is
			// absent, the method logs at NORMAL level and returns -1 without touching the page;
			// otherwise it returns 0.
			if (m_WebBrowserTicker.Document.GetElementById("m_HdnAppletString") == null)
			{
				CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME, "LoadTickerApplet()", "Applet string is null.", EnumMsgLogLevel.NORMAL);
				return -1; 
			}
			// The profile is stored before the click is raised, so it is already in place when
			// m_BtnInit's onclick runs.
			m_WebBrowserTicker.Document.GetElementById("m_HdnAppletString").SetAttribute("value", f_strSendApplyProfile);
			m_WebBrowserTicker.Document.GetElementById("m_BtnInit").RaiseEvent("onclick");
			CCommonFunctions.SetProcessWorkingSetToMinMemory(); 
			return 0; 
		}

		/// <summary>
		/// FnName:ShowTickerBSEDataInfo
		/// FnDescription:This function is used to send equity feed data to the applet
		///  Tag -    SegmentId   =>   100
		///		     	MsgCategory =>   101          
		///		     	MsgSeqNo    =>   102 
		///		     	RecordTime  =>   1011
		///     	 	MsgLength   =>   104
		///			 	FTCode      =>   700
		///			  	Symbol      =>   2547
		///				GroupName   =>   2503
		///			 	ScripCode   =>   2500
		///		 	 	NoOfTrades  =>   2516
		///      	 	TradedVol   =>   2517
		///		 	 	TradedValue =>   2518
		///      	 	AlasTrdRate =>   2519
		///     	  	LTRate      =>   2520
		///      	 	TotBuyQty   =>   2521
		///      	 	TotSellQty  =>   2522
		///      	 	MarketLot   =>   2525
		///      	 	LastTrdSide =>   2526
		///      	 	PrevClose   =>   2565  
		///      	 	Open        =>   2512
		///      	  	High        =>   2513
		///      	 	Low         =>   2514
		///      	 	Close       =>   2515 
		///      		BAR1BuyRate =>   2508  
		///      		BAR1BuyQty  =>   2509 
		///      		BAR1SellRate=>    2510  
		///      		BAR1SellQty =>   2511 
		///      		BAR2BuyRate =>   2508  
		///      		BAR2BuyQty  =>   2509 
		///      		BAR2SellRate=>   2510  
		///      		BAR2SellQty =>   2511   
		///      		BAR3BuyRate =>   2508  
		///      		BAR3BuyQty  =>   2509 
		///     		 BAR3SellRate=>   2510  
		///      		BAR3SellQty =>   2511   
		///      		BAR4BuyRate =>    2508  
		///      		BAR4BuyQty  =>   2509 
		///      		BAR4SellRate => 2510  
		///      		BAR4SellQty =>   2511  
		///      		BAR5BuyRate =>   2508   
		///      		BAR5BuyQty  =>   2509  
		///      		BAR5SellRate => 2510  
		///      		BAR5SellQty =>   2511    
		///      	 	Circuit_Lower_Limit =>    2528  
		///      	 	Circuit_Upper_Limit =>    2527
		///               WeightedAverage     =>    2529
		/// FnParam:	CCommonFeedDataInfo f_objTickerDataInfo
		/// FnReturns:0
		/// </summary>
		short ShowTickerBSEDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
		{		
			// The string is built once per record. Tags are joined with "|" and no trailing
			// separator.
			StringBuilder strBuilder = new StringBuilder();
			// The timestamp counts seconds from midnight of this base date. The date reads the
			// same whether the culture puts day or month first, since both are 01.
			DateTime dt = Convert.ToDateTime("01/01/1980");
			DateTime dt1 = dt.Date;
            dt1 = dt.Date;
            int nMsgTimeStamp = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
			// Sent under tag 102. The index method sends 5002 here, which separates equity strings
			// from index strings.
			int nMsgType = 5000;

            #region General Information
            // A record is forwarded when either the last trade rate or the traded volume is
            // nonzero. A record with both at zero produces no page call.
            if(f_objTickerDataInfo.m_nLastTradeRate != 0 || f_objTickerDataInfo.m_nTradedVolume != 0)
            {
                // Only this first field has no leading "|", so the output starts like
                // "10=0|11=0|12=0|100=...". Tags 10, 11 and 12 are always zero.
                strBuilder.Append(Convert.ToString(10) + "=0"); 
                strBuilder.Append("|" + Convert.ToString(11) + "=0");
                strBuilder.Append("|" + Convert.ToString(12) + "=0");
                strBuilder.Append("|" + Convert.ToString(100) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                strBuilder.Append("|" + Convert.ToString(101) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                strBuilder.Append("|" + Convert.ToString(105) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
			    strBuilder.Append("|" + Convert.ToString(102) + "=" + nMsgType);
			     
			    // The header timestamp is added as seconds to the base midnight. For example, 3600
			    // gives 01:00:00 on the base day, formatted as day, abbreviated month, year, then
			    // a 24-hour time.
			    strBuilder.Append("|" + Convert.ToString(1011) + "=" + dt1.AddSeconds(nMsgTimeStamp).ToString("ddMMMyyyy HH:mm:ss"));

			    // Tag 103 is sent with an empty value ("103="), so the tag is present but carries
			    // nothing.
			    strBuilder.Append("|" + Convert.ToString(103) + "=");
			    strBuilder.Append("|" + Convert.ToString(104) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength); 
			    #endregion General Information	

			    #region Common Fields
			    strBuilder.Append("|" + Convert.ToString(700)  + "=" + f_objTickerDataInfo.m_nFTCode);
			    
			    // Symbol and group name come from byte fields, with trailing null characters
			    // stripped before they are appended.
			    strBuilder.Append("|" + Convert.ToString(2547) + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));   
			    strBuilder.Append("|" + Convert.ToString(2503) + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btGroupName));  
			    strBuilder.Append("|" + Convert.ToString(2500) + "=" + f_objTickerDataInfo.m_nScripCode);  		
			    strBuilder.Append("|" + Convert.ToString(2516) + "=" + f_objTickerDataInfo.m_nNoOfTrades);  
			    strBuilder.Append("|" + Convert.ToString(2517) + "=" + f_objTickerDataInfo.m_nTradedVolume);
			    strBuilder.Append("|" + Convert.ToString(2518) + "=" + f_objTickerDataInfo.m_nTradedValue);   
			    // Like 103, tag 2519 is always sent empty.
			    strBuilder.Append("|" + Convert.ToString(2519)  + "=");
			    // The last trade rate is scaled down by 100 and rounded to two decimals, so 12345
			    // is sent as 123.45. The summary lists this value as LTRate.
			    strBuilder.Append("|" + Convert.ToString(2520) + "=" + Math.Round(f_objTickerDataInfo.m_nLastTradeRate/(double)100, 2)); 
			    strBuilder.Append("|" + Convert.ToString(2521) + "=" + f_objTickerDataInfo.m_nTotalBuyQty);  
			    strBuilder.Append("|" + Convert.ToString(2522) + "=" + f_objTickerDataInfo.m_nTotalSellQty); 
			    // Tags 2525 and 2526 are fixed at "C" and "+" for every record, whatever the feed
			    // holds.
			    strBuilder.Append("|" + Convert.ToString(2525) + "=C");
			    strBuilder.Append("|" + Convert.ToString(2526) + "=+");
			    // The circuit limits, weighted average, previous close and open/high/low/close are
			    // appended as raw integers, unlike the scaled rates under 2520 and 2508/2510.
			    strBuilder.Append("|" + Convert.ToString(2528) + "=" + f_objTickerDataInfo.m_nLowerCircuitLimit);  
			    strBuilder.Append("|" + Convert.ToString(2527) + "=" + f_objTickerDataInfo.m_nUpperCircuitLimit); 

			    strBuilder.Append("|" + Convert.ToString(2529) + "=" + f_objTickerDataInfo.m_nWeightedAverage);  

			    strBuilder.Append("|" + Convert.ToString(2565) + "=" + f_objTickerDataInfo.m_nPreviousCloseRate); 
			    strBuilder.Append("|" + Convert.ToString(2512) + "=" + f_objTickerDataInfo.m_nOpenRate);  
			    strBuilder.Append("|" + Convert.ToString(2513) + "=" + f_objTickerDataInfo.m_nHighRate); 
			    strBuilder.Append("|" + Convert.ToString(2514) + "=" + f_objTickerDataInfo.m_nLowRate); 
			    strBuilder.Append("|" + Convert.ToString(2515) + "=" + f_objTickerDataInfo.m_nCloseRate);
			    #endregion Common Fields
			
			    #region Market Depth
			    // Five depth levels follow, indexes 0 to 4, so m_objBestBuySell needs at least
			    // five entries. Each level repeats the same tags 2508–2511, so only their order
			    // separates the levels. Rates are divided by 100, and a buy rate of 9950 is sent
			    // as 99.5. Quantities are sent raw.
			    strBuilder.Append("|" + Convert.ToString(2508) + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyRate/(double)100, 2));   
			    strBuilder.Append("|" + Convert.ToString(2509) + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nBuyQty); 
			    strBuilder.Append("|" + Convert.ToString(2510) + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[0].m_nSellRate/(double)100, 2));   
			    strBuilder.Append("|" + Convert.ToString(2511) + "=" + f_objTickerDataInfo.m_objBestBuySell[0].m_nSellQty);
			    strBuilder.Append("|" + Convert.ToString(2508) + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[1].m_nBuyRate/(double)100, 2));  
			    strBuilder.Append("|" + Convert.ToString(2509) + "=" + f_objTickerDataInfo.m_objBestBuySell[1].m_nBuyQty); 
			    strBuilder.Append("|" + Convert.ToString(2510) + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[1].m_nSellRate/(double)100, 2));  
			    strBuilder.Append("|" + Convert.ToString(2511) + "=" + f_objTickerDataInfo.m_objBestBuySell[1].m_nSellQty);
			    strBuilder.Append("|" + Convert.ToString(2508) + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[2].m_nBuyRate/(double)100, 2));  
			    strBuilder.Append("|" + Convert.ToString(2509) + "=" + f_objTickerDataInfo.m_objBestBuySell[2].m_nBuyQty); 
			    strBuilder.Append("|" + Convert.ToString(2510) + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[2].m_nSellRate/(double)100, 2));  
			    strBuilder.Append("|" + Convert.ToString(2511) + "=" + f_objTickerDataInfo.m_objBestBuySell[2].m_nSellQty);
			    strBuilder.Append("|" + Convert.ToString(2508) + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[3].m_nBuyRate/(double)100, 2));  
			    strBuilder.Append("|" + Convert.ToString(2509) + "=" + f_objTickerDataInfo.m_objBestBuySell[3].m_nBuyQty); 
			    strBuilder.Append("|" + Convert.ToString(2510) + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[3].m_nSellRate/(double)100, 2));  
			    strBuilder.Append("|" + Convert.ToString(2511) + "=" + f_objTickerDataInfo.m_objBestBuySell[3].m_nSellQty);
			    strBuilder.Append("|" + Convert.ToString(2508) + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[4].m_nBuyRate/(double)100, 2));  
			    strBuilder.Append("|" + Convert.ToString(2509) + "=" + f_objTickerDataInfo.m_objBestBuySell[4].m_nBuyQty); 
			    strBuilder.Append("|" + Convert.ToString(2510) + "=" + Math.Round(f_objTickerDataInfo.m_objBestBuySell[4].m_nSellRate/(double)100, 2));  
			    strBuilder.Append("|" + Convert.ToString(2511) + "=" + f_objTickerDataInfo.m_objBestBuySell[4].m_nSellQty);
			    #endregion Market Depth

			    // The finished string is written to the hidden m_HdnProfileString field and also
			    // passed directly as the argument to AddOrUpdateHashTable on the "Ticker" element.
			    m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", strBuilder.ToString()); 
			    // The member's result is converted with Convert.ToInt32 into nReturnValue. The
			    // method's own return value does not depend on it.
			    int nReturnValue = Convert.ToInt32(m_WebBrowserTicker.Document.GetElementById("Ticker").InvokeMember("AddOrUpdateHashTable", new Object[]{strBuilder.ToString()}));
            }
			// Returns 0 whether the record was sent or filtered out.
			return 0;
		}		

		/// <summary>
		/// FnName:ShowTickerBSEIndicesDataInfo
		/// FnDescription:This function is used to send indices feed data to the applet
		///  Tag -    SegmentId   =>   100
		///		     	MsgCategory =>   101          
		///		     	MsgSeqNo    =>   102 
		///		     	RecordTime  =>   1011
		///     	 	MsgLength   =>   104
		///			 	FTCode      =>   700
		///			 	IndexCode   =>   1302
		///			  	Symbol      =>   2550
		///		 	 	NoOfScrips  =>   2560
		///      	 	LTRate      =>   1301
		///      	 	OpenRate    =>   1303
		///      	 	CloseRate   =>   2515
		///      	 	WeekHigh    =>   1307
		///		 	 	WeekLow     =>   1308
		///      	 	High        =>   1304
		///      	  	Low         =>   1305
		///      	 	PrevClose   =>   2557  
		/// FnParam:	CCommonFeedDataInfo f_objTickerDataInfo
		/// FnReturns:0
		/// </summary>
		short ShowTickerBSEIndicesDataInfo(CCommonFeedDataInfo f_objTickerDataInfo)
		{
			StringBuilder strBuilder = new StringBuilder();
			DateTime dt = Convert.ToDateTime("01/01/1980");
			
            DateTime dt1 = dt.Date;

            int nMsgTimeStamp = f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
			// Index strings use 5002 under tag 102, where equity uses 5000.
			int nMsgType = 5002;
			// The record time is computed once, before the filter, with the same
			// seconds-from-base-midnight rule as the equity method.
			DateTime dtRecordTime = dt1.AddSeconds(nMsgTimeStamp);

            #region General Information
            // Only the last trade rate decides here; traded volume is not checked for indices. A
            // zero rate sends nothing.
            if(f_objTickerDataInfo.m_nLastTradeRate != 0)
            {
                // The header layout matches the equity method, starting with the unprefixed
                // "10=0".
                strBuilder.Append(Convert.ToString(10) + "=0"); 
                strBuilder.Append("|" + Convert.ToString(11) + "=0");
                strBuilder.Append("|" + Convert.ToString(12) + "=0");
                strBuilder.Append("|" + Convert.ToString(100) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId);
                strBuilder.Append("|" + Convert.ToString(101) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgCategory);
                strBuilder.Append("|" + Convert.ToString(105) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType);
                strBuilder.Append("|" + Convert.ToString(102) + "=" + nMsgType); 
                
                // "MMM" gives the culture's abbreviated month name. "HH" is a 24-hour clock.
                strBuilder.Append("|" + Convert.ToString(1011) + "=" + dtRecordTime.ToString("ddMMMyyyy HH:mm:ss"));

                // Tag 103 is again sent with an empty value.
                strBuilder.Append("|" + Convert.ToString(103) + "=");
                strBuilder.Append("|" + Convert.ToString(104) + "=" + f_objTickerDataInfo.m_objLorvaDexMsgHeader.m_nMsgLength);
            #endregion General Information	

            #region Common Fields
            strBuilder.Append("|" + Convert.ToString(700) + "=" + f_objTickerDataInfo.m_nFTCode);
			
            // Index fields use their own tag numbers: 1302 for the index code and 2550 for the
            // symbol, where equity uses 2547.
            strBuilder.Append("|" + Convert.ToString(1302) + "=" + f_objTickerDataInfo.m_nIndexCode);   
            strBuilder.Append("|" + Convert.ToString(2550) + "=" + CCommonFunctions.RemoveTrailingNullChar(f_objTickerDataInfo.m_btSymbol));  
            strBuilder.Append("|" + Convert.ToString(2560) + "=" + f_objTickerDataInfo.m_nNumberOfScrips);  
            // Unlike equity tag 2520, the index last trade rate is appended raw, with no division
            // by 100. The same holds for every other rate below.
            strBuilder.Append("|" + Convert.ToString(1301) + "=" + f_objTickerDataInfo.m_nLastTradeRate);   
            strBuilder.Append("|" + Convert.ToString(1303) + "=" + f_objTickerDataInfo.m_nOpenRate);
            // The close rate reuses tag 2515, the same tag the equity string uses for its close.
            strBuilder.Append("|" + Convert.ToString(2515) + "=" + f_objTickerDataInfo.m_nCloseRate);
            strBuilder.Append("|" + Convert.ToString(1307) + "=" + f_objTickerDataInfo.m_nWeeklyHighRate);
            strBuilder.Append("|" + Convert.ToString(1308) + "=" + f_objTickerDataInfo.m_nWeeklyLowRate);
            strBuilder.Append("|" + Convert.ToString(1304) + "=" + f_objTickerDataInfo.m_nHighRate);
            strBuilder.Append("|" + Convert.ToString(1305) + "=" + f_objTickerDataInfo.m_nLowRate);
            strBuilder.Append("|" + Convert.ToString(2557) + "=" + f_objTickerDataInfo.m_nPreviousCloseRate);
            #endregion Common Fields

			    // Delivery is the same as for equity: the hidden field is set, then
			    // AddOrUpdateHashTable is invoked with the same string.
			    m_WebBrowserTicker.Document.GetElementById("m_HdnProfileString").SetAttribute("value", strBuilder.ToString()); 
			    int nReturnValue = Convert.ToInt32(m_WebBrowserTicker.Document.GetElementById("Ticker").InvokeMember("AddOrUpdateHashTable", new Object[]{strBuilder.ToString()}));
            }
			// As with equity records, the result is 0 whether or not anything was sent.
			return 0;			
		}
		
	}
}
