using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NYMEX
{
    /// <summary>
    /// Class holding NYMEX token touchline info.
    /// </summary>
    public class CNYMEXFAOTouchlineInfo
    {
		/// <summary>
		/// This maps a string key "segment|type|FTCode" to one CNYMEXFAOTouchlineDetail per key. A
		/// detail object may hold several symbols, and the outer entry is removed once its detail
		/// count drops to zero. Hashtable is not synchronised for writers, so concurrent add,
		/// delete and cleanup calls must be serialised by the caller.
		/// </summary>
		Hashtable m_objNYMEXFAOTouchlineInfoHashtable = new Hashtable();

		/// <summary>
        /// Method to add or update NYMEX Touchline info
        /// </summary>
		/// <param name="f_objTickerPlantNYMEXTouchline">NYMEX Touchline structure that need to be added/updated</param>
        /// <returns>->0: Means successful.
		///          ->-1: Means failure.
		///</returns>
		public short AddOrUpdateNYMEXFAOTouchlineInfo(CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
		{
		
			string strNYMEXFAOTouchlineKey="";

			//Creates NYMEX Touchline detail key
			if (-1 == CreateKey(8, 1,f_objTickerPlantNYMEXTouchline.m_nFTCode,ref strNYMEXFAOTouchlineKey))
			{	
				CErrorLog.WriteLog("NYMEXTouchlineInfo.cs" , " AddOrUpdateNYMEXFAOTouchlineInfo()" , "CreateKey() Failed."  , 9);
				return(-1);				
			}
			
			CNYMEXFAOTouchlineDetail objNYMEXFAOTouchlineDetail;

			// The existence check and the later Add run as separate steps. The Add in the else
			// branch throws ArgumentException if the key appears in between, so both steps must
			// run without another writer on this table.
			if (1 == IsKeyExist(strNYMEXFAOTouchlineKey))
			{
				//Key already exist
				objNYMEXFAOTouchlineDetail = (CNYMEXFAOTouchlineDetail) m_objNYMEXFAOTouchlineInfoHashtable[strNYMEXFAOTouchlineKey];
				// A key can map to a null value only if a null was stored. When that happens, the
				// update is skipped silently and the method still returns 0.
				if (null != objNYMEXFAOTouchlineDetail)
				{
					//Add/Update NYMEXTouchline details in table.
					objNYMEXFAOTouchlineDetail.UpdateNYMEXFAOTouchlineDetail(f_objTickerPlantNYMEXTouchline);				

					}
			}//End if
			else
			{
				//Key does not exist
				//Create object and update it
				objNYMEXFAOTouchlineDetail = new CNYMEXFAOTouchlineDetail();
				if (null != objNYMEXFAOTouchlineDetail)
				{
					//Update NYMEXTouchline details
					objNYMEXFAOTouchlineDetail.UpdateNYMEXFAOTouchlineDetail(f_objTickerPlantNYMEXTouchline);
						
					//Add in hashtable 
					m_objNYMEXFAOTouchlineInfoHashtable.Add(strNYMEXFAOTouchlineKey,objNYMEXFAOTouchlineDetail);
					

				}//End if
			}//End else
			// Success is reported whenever the key could be built, including when a null entry
			// caused the update to be skipped.
			return(0);
		}//End Function AddOrUpdateNYMEXFAOTouchlineInfo

		/// <summary>
		///  Method finds if key exist for the given parameter 
		/// </summary>		
		/// <param name="f_strNYMEXFAOTouchlineKey">NYMEX Touchline key that need to be searched</param>
        /// <returns>Returns 1 if exist
		///          Returns 0 if not exist.
		/// </returns>
		private short IsKeyExist(string f_strNYMEXFAOTouchlineKey)
		{
			if (true != m_objNYMEXFAOTouchlineInfoHashtable.ContainsKey(f_strNYMEXFAOTouchlineKey))
			{
				//Key does not exist				
				return(0);
			}
			else
			{
				//Key exist
				return(1);
			}
		}//End IsKeyExist()
		
		/// <summary>
		/// Method which receives the required key parameters and creates the NYMEX Touchline detail key
		/// </summary>		
		/// <param name="f_nSegmentId">Segment Id of the instrument.</param>
		/// <param name="f_nInstrumentType">Instrument type of the instrument.</param>
		/// <param name="f_nFTCode">FT code of the instrument.</param>
		/// <param name="f_strNYMEXFAOTouchlineKey">Reference to string which contains the NYMEX key to be returned.</param>
		/// <returns>
		///		Returns 0 on success or -1 if error occurs
		/// </returns>
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNYMEXFAOTouchlineKey)
		{
			//Creates NYMEX Touchline detail key

			f_strNYMEXFAOTouchlineKey = f_nSegmentId.ToString()+ '|' + f_nInstrumentType.ToString() + '|' +	f_nFTCode.ToString();
			// Building the key cannot fail, so this always returns 0. The -1 checks in the callers
			// therefore never fire.
			return(0);
		}//End CreateKey()

		/// <summary>
		///  Method which retrieves the NYMEX Touchline detail from hashtable containing multiple NYMEX Touchline informations for given NYMEX Touchline id and exchange symbol.
		/// </summary>	
		/// <param name="f_nFTCode">FT code of the NYMEX Touchline that need need to be retrieved</param>
		/// <param name="f_btExchangeSymbol">Byte array which contains Exchange Symbol of NYMEX Token that need to be retrieved</param>
		/// <param name="f_objTickerPlantNYMEXTouchline">Structure in which the retrieved data need to be returned</param>
		/// <returns>-1 if failure
		///          0 if Success
		/// </returns>
		public short GetNYMEXFAOTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
		{
			string strNYMEXFAOTouchlineKey="";
			// This instance is replaced by the table entry when the key exists and is unused
			// otherwise. Lookups only read through the entry.
			CNYMEXFAOTouchlineDetail			objCNYMEXFAOTouchlineDetail = new CNYMEXFAOTouchlineDetail();;

			//Creates NYMEX Touchline detail key
			if (-1 == CreateKey(8, 1,f_nFTCode,ref strNYMEXFAOTouchlineKey))
			{	
				CErrorLog.WriteLog("NYMEXTouchlineInfo.cs" , " GetNYMEXFAOTouchlineInfo()" , "CreateKey() Failed."  , 9);
				return(-1);				
			}
			
			//Check key exist.
			if (1 == IsKeyExist(strNYMEXFAOTouchlineKey))
			{
				//Key exist
				objCNYMEXFAOTouchlineDetail = (CNYMEXFAOTouchlineDetail) m_objNYMEXFAOTouchlineInfoHashtable[strNYMEXFAOTouchlineKey];				
				// The copy into the caller's object is done by the detail class. A null stored
				// value leaves the caller's object untouched while still returning 0.
				if (null != objCNYMEXFAOTouchlineDetail)
				{
					//Gets a NYMEX Touchline detail.
					if (-1 == objCNYMEXFAOTouchlineDetail.GetNYMEXFAOTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantNYMEXTouchline))
					{				
						return(-1);
					}
				}//End if
				
			}//End if
			else
			{
				//Key does not exist
				//Send error: Rare case. Data does not found
				return(-1);
			}//End if

			// A return of 0 here means the key existed and the detail lookup did not report -1.
			return 0;
		}//End GetNYMEXFAOTouchlineInfo()

		/// <summary>
		///  Method which deletes the NYMEX token info.
		/// </summary>
		/// <param name="f_nFTCode">FT code of the NYMEX Touchline that need need to be deleted</param>
		/// <param name="f_btExchangeSymbol">Byte array which contains Exchange Symbol of NYMEX Token that need to be deleted</param>
		/// <returns>-1 if failure
		///          0 if Success
		/// </returns>
		public short DeleteNYMEXFAOTouchlineInfo(int f_nFTCode,byte[] f_btExchangeSymbol)
		{
			string strNYMEXFAOTouchlineKey="";
			//Creates NYMEX Touchline detail key
			if (-1 == CreateKey(8, 1,f_nFTCode,ref strNYMEXFAOTouchlineKey))
			{	
				CErrorLog.WriteLog("NYMEXTouchlineInfo.cs" , " DeleteNYMEXFAOTouchlineInfo()" , "CreateKey() Failed."  , 9);
				return(-1);				
			}
						
			//Check key exist.
			if (1 == IsKeyExist(strNYMEXFAOTouchlineKey))
			{
				//Key exist
				CNYMEXFAOTouchlineDetail			objCNYMEXFAOTouchlineDetail = (CNYMEXFAOTouchlineDetail) m_objNYMEXFAOTouchlineInfoHashtable[strNYMEXFAOTouchlineKey];
				if (null != objCNYMEXFAOTouchlineDetail)
				{
					//NYMEXFAOTouchline detail
					if (-1 == objCNYMEXFAOTouchlineDetail.DeleteNYMEXFAOTouchlineDetail(f_nFTCode,f_btExchangeSymbol))
					{				
						// If the detail delete fails, the outer entry is left in place even if it
						// is now empty.
						return(-1);
					}//End if
					
					//Check count
					if (0 == objCNYMEXFAOTouchlineDetail.GetDetailHashCount()) 
					{
						//Means 0 symbols.. So remove this key depth pair as it is of no use
						m_objNYMEXFAOTouchlineInfoHashtable.Remove(strNYMEXFAOTouchlineKey);
					}
					
				}//End if
				
			}//End if
			else
			{
				//Key does not exist
				//Send error: Rare case. Data does not found
				return(-1);				
			}//End if

			// Deleting a key that is absent returns -1 above. Deleting twice therefore fails on
			// the second call.
			return(0);
		}//End DeleteNYMEXFAOTouchlineInfo()

		/// <summary>
		/// Method to convert NYMEX NOMD Touchline info structure to the main C# class object.
		/// </summary>
		/// <param name="f_stInfoFeedNYMEXTouchline">NYMEX NOMD Touchline info structure.</param>		
		/// <param name="f_objTickerPlantNYMEXTouchline">Main structure object. Passed as reference.</param>
		/// <returns>Returns 0 on success.</returns>
		public short ConvertStructToClassInfo(tagInfoFeedNYMEXNOMDTouchline f_stInfoFeedNYMEXTouchline, CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
		{
			// This overload takes the NOMD record, which carries only one best bid/ask level, so
			// only level 0 of the target is written. Levels 1 to 9 keep whatever they held before.
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType		= f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory			= f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.MsgCategory;
			// The message code is forced to 1 whatever the feed header says.
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode				= 1;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength			= f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp		= f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.MsgTimeStamp;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId			= f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.SegmentId;
			// MsgVersion is copied only when present, and exactly 11 bytes are copied. Both the
			// source and the target must hold at least 11 bytes, or Buffer.BlockCopy throws
			// ArgumentException. When the version is absent, the target keeps its previous bytes.
			if (null != f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.MsgVersion) 
			{
				//Update MsgVersion
				Buffer.BlockCopy(f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);
			}		

			//Updates NYMEX Best Bid Ask
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[0].m_nAskRate				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk.AskRate;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[0].m_nAskVolume				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk.AskVolume;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[0].m_nBidRate				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk.BidRate;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[0].m_nBidVolume				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk.BidVolume;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[0].m_nBidOrder				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk.BidOrder;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[0].m_nAskOrder				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk.AskOrder;

			f_objTickerPlantNYMEXTouchline.m_nContractExpiry										= f_stInfoFeedNYMEXTouchline.ContractExpiry;
			f_objTickerPlantNYMEXTouchline.m_nFTCode												= f_stInfoFeedNYMEXTouchline.FTCode;
			f_objTickerPlantNYMEXTouchline.m_nLastTradedRate										= f_stInfoFeedNYMEXTouchline.LastTradedRate;
			f_objTickerPlantNYMEXTouchline.m_nLastTradedTime										= f_stInfoFeedNYMEXTouchline.LastTradedTime;
			f_objTickerPlantNYMEXTouchline.m_nLastTradedVolume										= f_stInfoFeedNYMEXTouchline.LastTradedVolume;
			f_objTickerPlantNYMEXTouchline.m_nLimitHighPrice											= f_stInfoFeedNYMEXTouchline.LimitHighPrice;
			f_objTickerPlantNYMEXTouchline.m_nLimitLowPrice											= f_stInfoFeedNYMEXTouchline.LimitLowPrice;
			f_objTickerPlantNYMEXTouchline.m_nNetChange												= f_stInfoFeedNYMEXTouchline.NetChange;
			f_objTickerPlantNYMEXTouchline.m_nOpenInterest											= f_stInfoFeedNYMEXTouchline.OpenInterest;
			f_objTickerPlantNYMEXTouchline.m_nPercentNetChange										= f_stInfoFeedNYMEXTouchline.PercentNetChange;
			f_objTickerPlantNYMEXTouchline.m_nPreviousCloseRate										= f_stInfoFeedNYMEXTouchline.PreviousCloseRate;
			f_objTickerPlantNYMEXTouchline.m_nPriceMultiplier										= f_stInfoFeedNYMEXTouchline.PriceMultiplier;			
			f_objTickerPlantNYMEXTouchline.m_nSessionIndicator										= f_stInfoFeedNYMEXTouchline.SessionIndicator;
			f_objTickerPlantNYMEXTouchline.m_nStrikePrice											= f_stInfoFeedNYMEXTouchline.StrikePrice;
			f_objTickerPlantNYMEXTouchline.m_nStrikePriceMultiplier									= f_stInfoFeedNYMEXTouchline.StrikePriceMultiplier;
			f_objTickerPlantNYMEXTouchline.m_nTotalVolumeTraded										= f_stInfoFeedNYMEXTouchline.TotalVolumeTraded;
			f_objTickerPlantNYMEXTouchline.m_nVWAP													= f_stInfoFeedNYMEXTouchline.VWAP;
			
			//Updates NYMEX OHLC			
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nOpenRate							=	f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.OpenRate;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nLowRate							=	f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.LowRate;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nHighRate						=	f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.HighRate;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nCloseRate						=	f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.CloseRate;

			f_objTickerPlantNYMEXTouchline.m_nSettlementPrice										= f_stInfoFeedNYMEXTouchline.SettlementPrice;
			f_objTickerPlantNYMEXTouchline.m_nSettlementDate										= f_stInfoFeedNYMEXTouchline.SettlementDate;

			// These fixed-length copies need the source and target arrays to hold at least 21, 3
			// and 21 bytes respectively. Shorter arrays make Buffer.BlockCopy throw, and a null
			// array throws ArgumentNullException.
			Buffer.BlockCopy(f_stInfoFeedNYMEXTouchline.Symbol, 0, f_objTickerPlantNYMEXTouchline.m_btSymbol, 0, 21);
			Buffer.BlockCopy(f_stInfoFeedNYMEXTouchline.OptionType, 0, f_objTickerPlantNYMEXTouchline.m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_stInfoFeedNYMEXTouchline.ExchangeSymbol, 0, f_objTickerPlantNYMEXTouchline.m_btExchangeSymbol, 0, 21);

			return(0);
		}//End ConvertStructToClassInfo()

		/// <summary>
		/// Method to convert NYMEX Touchline info structure to the main C# class object.
		/// </summary>
		/// <param name="f_stInfoFeedNYMEXTouchline">NYMEX Touchline info structure.</param>		
		/// <param name="f_objTickerPlantNYMEXTouchline">Main structure object. Passed as reference.</param>
		/// <returns>Returns 0 on success.</returns>
		public short ConvertStructToClassInfo(tagInfoFeedNYMEXTouchline f_stInfoFeedNYMEXTouchline, CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
		{
			// This overload takes the full record and copies ten best bid/ask levels. Both the
			// feed array and the target array must have at least 10 elements.
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType		= f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory			= f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode				= 1;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength			= f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp		= f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.MsgTimeStamp;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId			= f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.SegmentId;
			// This path copies 11 version bytes, while the overloads that also take additional
			// info copy 12. The buffers must be sized for whichever overload is used.
			if (null != f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.MsgVersion) 
			{
				//Update MsgVersion
				Buffer.BlockCopy(f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);
			}		

			f_objTickerPlantNYMEXTouchline.m_nContractExpiry										= f_stInfoFeedNYMEXTouchline.ContractExpiry;
			f_objTickerPlantNYMEXTouchline.m_nFTCode												= f_stInfoFeedNYMEXTouchline.FTCode;
			f_objTickerPlantNYMEXTouchline.m_nLastTradedRate										= f_stInfoFeedNYMEXTouchline.LastTradedRate;
			f_objTickerPlantNYMEXTouchline.m_nLastTradedTime										= f_stInfoFeedNYMEXTouchline.LastTradedTime;
			f_objTickerPlantNYMEXTouchline.m_nLastTradedVolume										= f_stInfoFeedNYMEXTouchline.LastTradedVolume;
			f_objTickerPlantNYMEXTouchline.m_nLimitHighPrice											= f_stInfoFeedNYMEXTouchline.LimitHighPrice;
			f_objTickerPlantNYMEXTouchline.m_nLimitLowPrice											= f_stInfoFeedNYMEXTouchline.LimitLowPrice;
			f_objTickerPlantNYMEXTouchline.m_nNetChange												= f_stInfoFeedNYMEXTouchline.NetChange;

			f_objTickerPlantNYMEXTouchline.m_nOpenInterest											= f_stInfoFeedNYMEXTouchline.OpenInterest;
			f_objTickerPlantNYMEXTouchline.m_nPercentNetChange										= f_stInfoFeedNYMEXTouchline.PercentNetChange;
			f_objTickerPlantNYMEXTouchline.m_nPreviousCloseRate										= f_stInfoFeedNYMEXTouchline.PreviousCloseRate;
			f_objTickerPlantNYMEXTouchline.m_nPriceMultiplier										= f_stInfoFeedNYMEXTouchline.PriceMultiplier;			
			f_objTickerPlantNYMEXTouchline.m_nSessionIndicator										= f_stInfoFeedNYMEXTouchline.SessionIndicator;
			f_objTickerPlantNYMEXTouchline.m_nStrikePrice											= f_stInfoFeedNYMEXTouchline.StrikePrice;
			f_objTickerPlantNYMEXTouchline.m_nStrikePriceMultiplier									= f_stInfoFeedNYMEXTouchline.StrikePriceMultiplier;
			f_objTickerPlantNYMEXTouchline.m_nTotalVolumeTraded										= f_stInfoFeedNYMEXTouchline.TotalVolumeTraded;
			f_objTickerPlantNYMEXTouchline.m_nVWAP													= f_stInfoFeedNYMEXTouchline.VWAP;
			
			//Updates NYMEX OHLC			
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nOpenRate							=	f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.OpenRate;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nHighRate						=	f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.HighRate;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nLowRate							=	f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.LowRate;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nCloseRate						=	f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.CloseRate;

			Buffer.BlockCopy(f_stInfoFeedNYMEXTouchline.Symbol, 0, f_objTickerPlantNYMEXTouchline.m_btSymbol, 0, 21);
			Buffer.BlockCopy(f_stInfoFeedNYMEXTouchline.OptionType, 0, f_objTickerPlantNYMEXTouchline.m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_stInfoFeedNYMEXTouchline.ExchangeSymbol, 0, f_objTickerPlantNYMEXTouchline.m_btExchangeSymbol, 0, 21);

			//Updates NYMEX Best Bid Ask
			for(int i=0;i<10;i++)
			{
				f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskRate				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[i].AskRate;
				f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskVolume				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[i].AskVolume;
				f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidRate				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[i].BidRate;
				f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidVolume				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[i].BidVolume;
				f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidOrder				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[i].BidOrder;
				f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskOrder				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[i].AskOrder;

			}//End for(int i=0;i<10;i++)


			
			f_objTickerPlantNYMEXTouchline.m_nSettlementPrice										= f_stInfoFeedNYMEXTouchline.SettlementPrice;
			f_objTickerPlantNYMEXTouchline.m_nSettlementDate										= f_stInfoFeedNYMEXTouchline.SettlementDate;

			return(0);
		}//End ConvertStructToClassInfo()

		/// <summary>
		/// Method to convert NYMEX Touchline info structure to the main C# class object.
		/// </summary>
		/// <param name="f_stInfoFeedNYMEXTouchline">NYMEX Touchline info structure.</param>		
		/// <param name="f_objTickerPlantNYMEXAdditional">NYMEX Additional info structure.</param>		
		/// <param name="f_objTickerPlantNYMEXTouchline">Main structure object. Passed as reference.</param>
		/// <returns>Returns 0 on success.</returns>
		public short ConvertStructToClassInfo(tagInfoFeedNYMEXTouchline f_stInfoFeedNYMEXTouchline, CTickerPlantNYMEXAdditional f_objTickerPlantNYMEXAdditional, CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
		{
			// This overload also merges previous-session and 52-week data from the additional info
			// object, which must not be null.
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId					= f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType				= f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory					= f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode						= 1;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp				= f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.MsgTimeStamp;

			// Here 12 bytes are copied, so both MsgVersion buffers must hold at least 12 bytes.
			if (null != f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.MsgVersion) 
			{
				//Update MsgVersion
				Buffer.BlockCopy(f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			}		

			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength					= f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantNYMEXTouchline.m_nContractExpiry										= f_stInfoFeedNYMEXTouchline.ContractExpiry;
			f_objTickerPlantNYMEXTouchline.m_nFTCode												= f_stInfoFeedNYMEXTouchline.FTCode;
			f_objTickerPlantNYMEXTouchline.m_nLastTradedRate										= f_stInfoFeedNYMEXTouchline.LastTradedRate;
			f_objTickerPlantNYMEXTouchline.m_nLastTradedTime										= f_stInfoFeedNYMEXTouchline.LastTradedTime;
			f_objTickerPlantNYMEXTouchline.m_nLastTradedVolume										= f_stInfoFeedNYMEXTouchline.LastTradedVolume;
			f_objTickerPlantNYMEXTouchline.m_nLimitHighPrice										= f_stInfoFeedNYMEXTouchline.LimitHighPrice;
			f_objTickerPlantNYMEXTouchline.m_nLimitLowPrice											= f_stInfoFeedNYMEXTouchline.LimitLowPrice;
			f_objTickerPlantNYMEXTouchline.m_nNetChange												= f_stInfoFeedNYMEXTouchline.NetChange;
			f_objTickerPlantNYMEXTouchline.m_nOpenInterest											= f_stInfoFeedNYMEXTouchline.OpenInterest;
			f_objTickerPlantNYMEXTouchline.m_nPercentNetChange										= f_stInfoFeedNYMEXTouchline.PercentNetChange;
			f_objTickerPlantNYMEXTouchline.m_nPreviousCloseRate										= f_stInfoFeedNYMEXTouchline.PreviousCloseRate;
			f_objTickerPlantNYMEXTouchline.m_nPriceMultiplier										= f_stInfoFeedNYMEXTouchline.PriceMultiplier;			
			f_objTickerPlantNYMEXTouchline.m_nSessionIndicator										= f_stInfoFeedNYMEXTouchline.SessionIndicator;
			f_objTickerPlantNYMEXTouchline.m_nStrikePrice											= f_stInfoFeedNYMEXTouchline.StrikePrice;
			f_objTickerPlantNYMEXTouchline.m_nStrikePriceMultiplier									= f_stInfoFeedNYMEXTouchline.StrikePriceMultiplier;
			f_objTickerPlantNYMEXTouchline.m_nTotalVolumeTraded										= f_stInfoFeedNYMEXTouchline.TotalVolumeTraded;
			f_objTickerPlantNYMEXTouchline.m_nVWAP													= f_stInfoFeedNYMEXTouchline.VWAP;
			
			//Updates NYMEX OHLC			
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nOpenRate					=	f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.OpenRate;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nHighRate					=	f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.HighRate;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nLowRate						=	f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.LowRate;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nCloseRate					=	f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.CloseRate;			
			// The symbol comes from the additional info object, not from the feed record. The
			// option type and exchange symbol still come from the feed record.
			Buffer.BlockCopy(f_objTickerPlantNYMEXAdditional.m_btSymbol, 0, f_objTickerPlantNYMEXTouchline.m_btSymbol, 0, 21);
			Buffer.BlockCopy(f_stInfoFeedNYMEXTouchline.OptionType, 0, f_objTickerPlantNYMEXTouchline.m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_stInfoFeedNYMEXTouchline.ExchangeSymbol, 0, f_objTickerPlantNYMEXTouchline.m_btExchangeSymbol, 0, 21);

			//Updates NYMEX Best Bid Ask
			for(int i=0;i<10;i++)
			{
				f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskRate				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[i].AskRate;
				f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskVolume				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[i].AskVolume;
				f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidRate				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[i].BidRate;
				f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidVolume				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[i].BidVolume;
				f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidOrder				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[i].BidOrder;
				f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskOrder				= f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[i].AskOrder;

			}//End for(int i=0;i<10;i++)

			f_objTickerPlantNYMEXTouchline.m_nSettlementDate				= f_stInfoFeedNYMEXTouchline.SettlementDate;
			f_objTickerPlantNYMEXTouchline.m_nSettlementPrice				= f_stInfoFeedNYMEXTouchline.SettlementPrice;

			// The 52-week high is only raised, never lowered: today's high replaces the stored
			// figure only when it is positive and the stored figure is zero or today's high is
			// above it. For example, stored 100 and today's high 105 give 105, while stored 100
			// and high 98 keep 100. A stored zero means no history and takes today's positive
			// high.
			if(0<f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nHighRate)
			{
				if ((0 == f_objTickerPlantNYMEXAdditional.m_nWeek52HighPrice) || (f_objTickerPlantNYMEXAdditional.m_nWeek52HighPrice<f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nHighRate))
				{
					f_objTickerPlantNYMEXTouchline.m_nWeek52HighPrice = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nHighRate;
				}
				else
				{
					f_objTickerPlantNYMEXTouchline.m_nWeek52HighPrice = f_objTickerPlantNYMEXAdditional.m_nWeek52HighPrice;
				}
			}
			else
			{
				f_objTickerPlantNYMEXTouchline.m_nWeek52HighPrice = f_objTickerPlantNYMEXAdditional.m_nWeek52HighPrice;
			}

			// This mirrors the high rule. Today's low replaces the stored 52-week low only when it
			// is positive and the stored figure is zero or today's low is below it. For example,
			// stored 80 and today's low 75 give 75, while stored 80 and low 82 keep 80. A stored
			// zero takes today's low.
			if(0<f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nLowRate)
			{
				if ((0 == f_objTickerPlantNYMEXAdditional.m_nWeek52LowPrice) || (f_objTickerPlantNYMEXAdditional.m_nWeek52LowPrice>f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nLowRate))
				{
					f_objTickerPlantNYMEXTouchline.m_nWeek52LowPrice = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nLowRate; 
				}
				else
				{
					f_objTickerPlantNYMEXTouchline.m_nWeek52LowPrice = f_objTickerPlantNYMEXAdditional.m_nWeek52LowPrice;
				}
			}
			else
			{
				f_objTickerPlantNYMEXTouchline.m_nWeek52LowPrice = f_objTickerPlantNYMEXAdditional.m_nWeek52LowPrice;
			}

			// The previous-session figures are taken verbatim from the additional info. Nothing in
			// the feed record overrides them.
			f_objTickerPlantNYMEXTouchline.m_nPrevOpenInterest				= f_objTickerPlantNYMEXAdditional.m_nPrevOpenInterest;
			f_objTickerPlantNYMEXTouchline.m_nPreviousHighRate				= f_objTickerPlantNYMEXAdditional.m_nPreviousHighRate	;
			f_objTickerPlantNYMEXTouchline.m_nPreviousLowRate				= f_objTickerPlantNYMEXAdditional.m_nPreviousLowRate;
			f_objTickerPlantNYMEXTouchline.m_nPreviousOpenRate				= f_objTickerPlantNYMEXAdditional.m_nPreviousOpenRate;
			f_objTickerPlantNYMEXTouchline.m_nPrevTotalTradeValue			= f_objTickerPlantNYMEXAdditional.m_nPrevTotalTradeValue;
			f_objTickerPlantNYMEXTouchline.m_nPrevTotalVolumeTraded			= f_objTickerPlantNYMEXAdditional.m_nPrevTotalVolumeTraded;
			f_objTickerPlantNYMEXTouchline.m_nPrevSettlementPrice			= f_objTickerPlantNYMEXAdditional.m_nPrevSettlementPrice;

			return(0);
		}//End ConvertStructToClassInfo()

		/// <summary>
		/// Method to convert NYMEX NOMD Touchline info structure to the main C# class object.
		/// </summary>
		/// <param name="f_stInfoFeedNYMEXNOMDTouchline">NYMEX NOMD Touchline info structure.</param>		
		/// <param name="f_objTickerPlantNYMEXAdditional">NYMEX Additional info structure.</param>		
		/// <param name="f_objTickerPlantNYMEXTouchline">Main structure object. Passed as reference.</param>
		/// <returns>Returns 0 on success.</returns>
		public short ConvertStructToClassInfo(tagInfoFeedNYMEXNOMDTouchline f_stInfoFeedNYMEXNOMDTouchline, CTickerPlantNYMEXAdditional f_objTickerPlantNYMEXAdditional, CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
		{
			// This is the NOMD counterpart of the overload above. It also merges additional info,
			// but copies only best bid/ask level 0.
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId					= f_stInfoFeedNYMEXNOMDTouchline.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType				= f_stInfoFeedNYMEXNOMDTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory					= f_stInfoFeedNYMEXNOMDTouchline.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode						= 1;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp				= f_stInfoFeedNYMEXNOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;

			if (null != f_stInfoFeedNYMEXNOMDTouchline.InfoFeedMsgHeader.MsgVersion) 
			{
				//Update MsgVersion
				Buffer.BlockCopy(f_stInfoFeedNYMEXNOMDTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			}		

			f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength					= f_stInfoFeedNYMEXNOMDTouchline.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantNYMEXTouchline.m_nContractExpiry										= f_stInfoFeedNYMEXNOMDTouchline.ContractExpiry;
			f_objTickerPlantNYMEXTouchline.m_nFTCode												= f_stInfoFeedNYMEXNOMDTouchline.FTCode;
			f_objTickerPlantNYMEXTouchline.m_nLastTradedRate										= f_stInfoFeedNYMEXNOMDTouchline.LastTradedRate;
			f_objTickerPlantNYMEXTouchline.m_nLastTradedTime										= f_stInfoFeedNYMEXNOMDTouchline.LastTradedTime;
			f_objTickerPlantNYMEXTouchline.m_nLastTradedVolume										= f_stInfoFeedNYMEXNOMDTouchline.LastTradedVolume;
			f_objTickerPlantNYMEXTouchline.m_nLimitHighPrice										= f_stInfoFeedNYMEXNOMDTouchline.LimitHighPrice;
			f_objTickerPlantNYMEXTouchline.m_nLimitLowPrice											= f_stInfoFeedNYMEXNOMDTouchline.LimitLowPrice;
			f_objTickerPlantNYMEXTouchline.m_nNetChange												= f_stInfoFeedNYMEXNOMDTouchline.NetChange;
			f_objTickerPlantNYMEXTouchline.m_nOpenInterest											= f_stInfoFeedNYMEXNOMDTouchline.OpenInterest;
			f_objTickerPlantNYMEXTouchline.m_nPercentNetChange										= f_stInfoFeedNYMEXNOMDTouchline.PercentNetChange;
			f_objTickerPlantNYMEXTouchline.m_nPreviousCloseRate										= f_stInfoFeedNYMEXNOMDTouchline.PreviousCloseRate;
			f_objTickerPlantNYMEXTouchline.m_nPriceMultiplier										= f_stInfoFeedNYMEXNOMDTouchline.PriceMultiplier;			
			f_objTickerPlantNYMEXTouchline.m_nSessionIndicator										= f_stInfoFeedNYMEXNOMDTouchline.SessionIndicator;
			f_objTickerPlantNYMEXTouchline.m_nStrikePrice											= f_stInfoFeedNYMEXNOMDTouchline.StrikePrice;
			f_objTickerPlantNYMEXTouchline.m_nStrikePriceMultiplier									= f_stInfoFeedNYMEXNOMDTouchline.StrikePriceMultiplier;
			f_objTickerPlantNYMEXTouchline.m_nTotalVolumeTraded										= f_stInfoFeedNYMEXNOMDTouchline.TotalVolumeTraded;
			f_objTickerPlantNYMEXTouchline.m_nVWAP													= f_stInfoFeedNYMEXNOMDTouchline.VWAP;
			
			//Updates NYMEX OHLC			
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nOpenRate					=	f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXOHLC.OpenRate;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nHighRate					=	f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXOHLC.HighRate;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nLowRate						=	f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXOHLC.LowRate;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nCloseRate					=	f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXOHLC.CloseRate;			
			// As in the full-record overload, the symbol is taken from the additional info rather
			// than the feed record.
			Buffer.BlockCopy(f_objTickerPlantNYMEXAdditional.m_btSymbol, 0, f_objTickerPlantNYMEXTouchline.m_btSymbol, 0, 21);
			Buffer.BlockCopy(f_stInfoFeedNYMEXNOMDTouchline.OptionType, 0, f_objTickerPlantNYMEXTouchline.m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_stInfoFeedNYMEXNOMDTouchline.ExchangeSymbol, 0, f_objTickerPlantNYMEXTouchline.m_btExchangeSymbol, 0, 21);

			//Updates NYMEX Best Bid Ask
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[0].m_nAskRate				= f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXBestBidAsk.AskRate;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[0].m_nAskVolume				= f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXBestBidAsk.AskVolume;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[0].m_nBidRate				= f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXBestBidAsk.BidRate;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[0].m_nBidVolume				= f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXBestBidAsk.BidVolume;			
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[0].m_nBidOrder				= f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXBestBidAsk.BidOrder;
			f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[0].m_nAskOrder				= f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXBestBidAsk.AskOrder;

			f_objTickerPlantNYMEXTouchline.m_nSettlementDate				= f_stInfoFeedNYMEXNOMDTouchline.SettlementDate;
			f_objTickerPlantNYMEXTouchline.m_nSettlementPrice				= f_stInfoFeedNYMEXNOMDTouchline.SettlementPrice;

			// This is the same 52-week high rule as the plain-feed overload. The OHLC fields must
			// already be filled in above, because the comparison reads the target's high rate
			// rather than the feed record.
			if(0<f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nHighRate)
			{
				if ((0 == f_objTickerPlantNYMEXAdditional.m_nWeek52HighPrice) || (f_objTickerPlantNYMEXAdditional.m_nWeek52HighPrice<f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nHighRate))
				{
					f_objTickerPlantNYMEXTouchline.m_nWeek52HighPrice = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nHighRate;
				}
				else
				{
					f_objTickerPlantNYMEXTouchline.m_nWeek52HighPrice = f_objTickerPlantNYMEXAdditional.m_nWeek52HighPrice;
				}
			}
			else
			{
				f_objTickerPlantNYMEXTouchline.m_nWeek52HighPrice = f_objTickerPlantNYMEXAdditional.m_nWeek52HighPrice;
			}

			// This is the same 52-week low rule as the plain-feed overload. It reads the low rate
			// just copied into the target's OHLC block, so it must stay after that copy.
			if(0<f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nLowRate)
			{
				if ((0 == f_objTickerPlantNYMEXAdditional.m_nWeek52LowPrice) || (f_objTickerPlantNYMEXAdditional.m_nWeek52LowPrice>f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nLowRate))
				{
					f_objTickerPlantNYMEXTouchline.m_nWeek52LowPrice = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nLowRate; 
				}
				else
				{
					f_objTickerPlantNYMEXTouchline.m_nWeek52LowPrice = f_objTickerPlantNYMEXAdditional.m_nWeek52LowPrice;
				}
			}
			else
			{
				f_objTickerPlantNYMEXTouchline.m_nWeek52LowPrice = f_objTickerPlantNYMEXAdditional.m_nWeek52LowPrice;
			}

			// These are copied unchanged from the additional info, as in the full-record overload.
			f_objTickerPlantNYMEXTouchline.m_nPrevOpenInterest				= f_objTickerPlantNYMEXAdditional.m_nPrevOpenInterest;
			f_objTickerPlantNYMEXTouchline.m_nPreviousHighRate				= f_objTickerPlantNYMEXAdditional.m_nPreviousHighRate	;
			f_objTickerPlantNYMEXTouchline.m_nPreviousLowRate				= f_objTickerPlantNYMEXAdditional.m_nPreviousLowRate;
			f_objTickerPlantNYMEXTouchline.m_nPreviousOpenRate				= f_objTickerPlantNYMEXAdditional.m_nPreviousOpenRate;
			f_objTickerPlantNYMEXTouchline.m_nPrevTotalTradeValue			= f_objTickerPlantNYMEXAdditional.m_nPrevTotalTradeValue;
			f_objTickerPlantNYMEXTouchline.m_nPrevTotalVolumeTraded			= f_objTickerPlantNYMEXAdditional.m_nPrevTotalVolumeTraded;
			f_objTickerPlantNYMEXTouchline.m_nPrevSettlementPrice			= f_objTickerPlantNYMEXAdditional.m_nPrevSettlementPrice;


			return(0);
		}//End ConvertStructToClassInfo()


		/// <summary>
		///  Method which removes all NYMEX FAO detail info from hashtable.
		/// </summary>
		/// <returns>Returns 0 if successful
		///          Returns -1 if failed.
		///</returns>
		public short CleanUp()
		{	
			//Gets enumerator from hashtable
			IDictionaryEnumerator objHashtableDictionaryEnumerator = m_objNYMEXFAOTouchlineInfoHashtable.GetEnumerator();
			//Enumerate the hashtable.
            while (objHashtableDictionaryEnumerator.MoveNext())
            {
				// Every value must be a non-null CNYMEXFAOTouchlineDetail. A null value throws
				// NullReferenceException before Clear runs, leaving the table unchanged. The table
				// must not be modified during this enumeration, or MoveNext throws
				// InvalidOperationException.
				CNYMEXFAOTouchlineDetail			objNYMEXFAOTouchlineDetail = (CNYMEXFAOTouchlineDetail)objHashtableDictionaryEnumerator.Value;
				objNYMEXFAOTouchlineDetail.CleanUp();
			}//End while

			//Remove all keys
			m_objNYMEXFAOTouchlineInfoHashtable.Clear();

			// This always returns 0. An exception from a detail cleanup propagates rather than
			// turning into -1.
			return 0;
		}//End CleanUp()
    }//End CNYMEXFAOTouchlineInfo
}//End namespace
