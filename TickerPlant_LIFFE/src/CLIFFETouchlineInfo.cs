///////////////////////////////////////////////////////////////////////
///// File Name          :"\Indices_Touchline\TickerPlant_LIFFE\LIFFETouchlineInfoMgr.cs"
///// Version            :1.0
///// Description        :Contains CLIFFETouchlineInfo Class
/////------------------------------------------------------------------

using System;
using TickerPlant_Common ;

namespace TickerPlant_LIFFE
{
	// Infomation Feed extractor for LIFFE FAO touchline  
	public class CLIFFETouchlineInfo
	{
		/// <summary>
		/// Two-level store of FUTIDX touchline records that every add, get, delete and cleanup call
		/// in this class delegates to. It is created once in the constructor and never replaced, so
		/// all calls on one instance share the same records.
		/// </summary>
		private CLIFFEFAOTouchlineInfo	      m_objLIFFEFAOTouchlineInfo;

		/// <summary>
		/// Allocates the store up front so the delegating methods can call into it without a null
		/// check; only CleanUp tests it for null.
		/// </summary>
		public CLIFFETouchlineInfo()
		{
			// create memory for object data member
			m_objLIFFEFAOTouchlineInfo = new CLIFFEFAOTouchlineInfo() ;
		}
		
	
		//***********************************************************
		// Function   : ConvertStructToClassInfo 
		// Parameter  : tagInfoFeedLIFFETouchline, CTickerPlantLIFFEAdditional, CTickerPlantLIFFETouchline
		// Out		  : converts structure info to class type LIFFE touchline info  
		//***********************************************************
		public short ConvertStructToClassInfo(tagInfoFeedLIFFETouchline f_stInfoFeedLIFFETouchline,	CTickerPlantLIFFEAdditional	f_objTickerPlantLIFFEAdditional,	CTickerPlantLIFFETouchline	f_objTickerPlantLIFFETouchline)
		{
			// message header
			f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType=f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.InstrumentType;
			// Header fields are copied one for one from the feed struct into the header object the
			// touchline already holds, so that header object must exist before the call.
			f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory=f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.MsgCategory;
			// The message code is set to TOUCHLINE whatever code the feed header carried, so every
			// converted record is tagged as a touchline message.
			f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nMsgCode=(int)CGlobalVariables.enMsgCode.TOUCHLINE;
			f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nMsgLength=f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp=f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.MsgTimeStamp;
			f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nSegmentId=f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.SegmentId;
			// When the feed's version array is null the copy is skipped, and the target keeps
			// whatever version bytes it already held, for example from an earlier conversion into
			// the same object.
			if (f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.MsgVersion != null)
			{
				// Exactly 11 bytes are copied; Buffer.BlockCopy throws an ArgumentException if
				// either array is shorter than 11 bytes, and by then the header fields above are
				// already written.
				Buffer.BlockCopy(f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.MsgVersion,0,f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion,0,11);
			}				
			
			//Indices Touchline
			f_objTickerPlantLIFFETouchline.m_nContractExpiry = f_stInfoFeedLIFFETouchline.ContractExpiry ;
			// Scalar quote fields (expiry, code, last trade, changes, open interest, strike and
			// volume figures) are taken straight from the feed with no scaling or range checks.
			f_objTickerPlantLIFFETouchline.m_nFTCode = f_stInfoFeedLIFFETouchline.FTCode;
			f_objTickerPlantLIFFETouchline.m_nLastTradedRate = f_stInfoFeedLIFFETouchline.LastTradedRate;
			f_objTickerPlantLIFFETouchline.m_nLastTradedTime = f_stInfoFeedLIFFETouchline.LastTradedTime;
			f_objTickerPlantLIFFETouchline.m_nLastTradedVolume = f_stInfoFeedLIFFETouchline.LastTradedVolume;
			f_objTickerPlantLIFFETouchline.m_nNetChange = f_stInfoFeedLIFFETouchline.NetChange;
			f_objTickerPlantLIFFETouchline.m_nOpenInterest = f_stInfoFeedLIFFETouchline.OpenInterest;
			f_objTickerPlantLIFFETouchline.m_nPercentNetChange = f_stInfoFeedLIFFETouchline.PercentNetChange;
			f_objTickerPlantLIFFETouchline.m_nPreviousCloseRate = f_stInfoFeedLIFFETouchline.PreviousCloseRate;
			f_objTickerPlantLIFFETouchline.m_nPriceMultiplier = f_stInfoFeedLIFFETouchline.PriceMultiplier;
			f_objTickerPlantLIFFETouchline.m_nStrikePrice = f_stInfoFeedLIFFETouchline.StrikePrice;
			f_objTickerPlantLIFFETouchline.m_nStrikePriceMultiplier = f_stInfoFeedLIFFETouchline.StrikePriceMultiplier;
			f_objTickerPlantLIFFETouchline.m_nTotalVolumeTraded = f_stInfoFeedLIFFETouchline.TotalVolumeTraded;

			//LIFFE Touchline OHLC Section
			f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nOpenRate  =  f_stInfoFeedLIFFETouchline.InfoFeedLIFFEOHLC.OpenRate ; 	
			// OHLC values go into the touchline's own OHLC object. The high and low written here
			// are the values the 52-week checks further down compare against, so these assignments
			// must stay ahead of those checks.
			f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nHighRate =  f_stInfoFeedLIFFETouchline.InfoFeedLIFFEOHLC.HighRate ; 	
			f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nLowRate =  f_stInfoFeedLIFFETouchline.InfoFeedLIFFEOHLC.LowRate ; 	
			f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nCloseRate =  f_stInfoFeedLIFFETouchline.InfoFeedLIFFEOHLC.CloseRate ; 	

			// Fixed-length byte copies sized by the array-size enums. The source and target arrays
			// must each be at least that long, or BlockCopy throws.
			System.Buffer.BlockCopy(f_stInfoFeedLIFFETouchline.Symbol,0,f_objTickerPlantLIFFETouchline.m_btSymbol,0,(int)CGlobalVariables.enLIFFETouchlineArraySize.INT_LIFFETOUCHLINE_SCRIP_ARRAY_SIZE);
			System.Buffer.BlockCopy(f_stInfoFeedLIFFETouchline.OptionType,0,f_objTickerPlantLIFFETouchline.m_btOptionType,0,(int)CGlobalVariables.enLIFFETouchlineArraySize.INT_LIFFETOUCHLINE_OPTION_ARRAY_SIZE);
			System.Buffer.BlockCopy(f_stInfoFeedLIFFETouchline.ExchangeSymbol,0,f_objTickerPlantLIFFETouchline.m_btExchangeSymbol,0,(int)CGlobalVariables.enLIFFETouchlineArraySize.INT_LIFFETOUCHLINE_SCRIP_ARRAY_SIZE);

			//LIFFE Touchline Best BidAsk Section
			for(int loopcntr = 0; loopcntr < (int)CGlobalVariables.enLIFFETouchlineLoopCount.INT_LIFFETOUCHLINE_BESTBIDASK_LOOP_COUNT; loopcntr++)
			{
				// Copies each best bid/ask depth level in order. Both the feed array and the
				// target array must hold at least the loop-count number of entries, or an
				// IndexOutOfRangeException stops the conversion part way, with the earlier fields
				// already written.
				f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[loopcntr].m_nBidRate = f_stInfoFeedLIFFETouchline.InfoFeedLIFFEBestBidAsk[loopcntr].BidRate;
				f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[loopcntr].m_nBidVolume = f_stInfoFeedLIFFETouchline.InfoFeedLIFFEBestBidAsk[loopcntr].BidVolume;
				f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[loopcntr].m_nAskRate = f_stInfoFeedLIFFETouchline.InfoFeedLIFFEBestBidAsk[loopcntr].AskRate;
				f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[loopcntr].m_nAskVolume = f_stInfoFeedLIFFETouchline.InfoFeedLIFFEBestBidAsk[loopcntr].AskVolume;
			}

			// Settlement price and date come from the feed, while the previous settlement price
			// further down comes from the Additional object.
			f_objTickerPlantLIFFETouchline.m_nSettlementPrice = f_stInfoFeedLIFFETouchline.SettlementPrice ;
			f_objTickerPlantLIFFETouchline.m_nSettlementDate = f_stInfoFeedLIFFETouchline.SettlementDate ;

			// This runs after the feed symbol copy above, so the symbol left in the touchline is
			// the Additional object's symbol, not the feed's.
			System.Buffer.BlockCopy(f_objTickerPlantLIFFEAdditional.m_btSymbol,0,f_objTickerPlantLIFFETouchline.m_btSymbol,0,(int)CGlobalVariables.enLIFFETouchlineArraySize.INT_LIFFETOUCHLINE_SCRIP_ARRAY_SIZE);

			// The 52-week high is widened by today's high only when today's high is positive; a
			// high of zero or below keeps the stored 52-week value.
			if ( f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nHighRate > 0)
			{
				// A stored 52-week high of zero is kept as zero, not replaced. Example: stored 120
				// with today's high 125 gives 125; stored 130 with high 125 gives 130; stored 0
				// with high 125 gives 0.
				if ( f_objTickerPlantLIFFEAdditional.m_nWeek52HighPrice != 0 && f_objTickerPlantLIFFEAdditional.m_nWeek52HighPrice < f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nHighRate)
				{
					f_objTickerPlantLIFFETouchline.m_nWeek52HighPrice = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nHighRate ;
				}
				else
				{
					f_objTickerPlantLIFFETouchline.m_nWeek52HighPrice = f_objTickerPlantLIFFEAdditional.m_nWeek52HighPrice ;
				}
			}
			else
			{
				f_objTickerPlantLIFFETouchline.m_nWeek52HighPrice = f_objTickerPlantLIFFEAdditional.m_nWeek52HighPrice ;
			}


			// Mirror of the high check: a low rate of zero or below leaves the stored 52-week low
			// unchanged.
			if ( f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nLowRate > 0)
			{			
				// Example: stored low 80 with today's low 75 gives 75; stored 70 with low 75 gives
				// 70; stored 0 with low 75 gives 0, because a zero stored low is never replaced.
				if ( f_objTickerPlantLIFFEAdditional.m_nWeek52LowPrice != 0 && f_objTickerPlantLIFFEAdditional.m_nWeek52LowPrice > f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nLowRate)
				{
					f_objTickerPlantLIFFETouchline.m_nWeek52LowPrice = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nLowRate ;
				}
				else
				{
					f_objTickerPlantLIFFETouchline.m_nWeek52LowPrice = f_objTickerPlantLIFFEAdditional.m_nWeek52LowPrice ;
				}
			}
			else
			{
				f_objTickerPlantLIFFETouchline.m_nWeek52LowPrice = f_objTickerPlantLIFFEAdditional.m_nWeek52LowPrice ;
			}

			// Previous-session figures are not taken from the feed struct; they are carried over
			// unchanged from the Additional object.
			f_objTickerPlantLIFFETouchline.m_nPrevOpenInterest = f_objTickerPlantLIFFEAdditional.m_nPrevOpenInterest ;
			f_objTickerPlantLIFFETouchline.m_nPreviousHighRate = f_objTickerPlantLIFFEAdditional.m_nPreviousHighRate ;
			f_objTickerPlantLIFFETouchline.m_nPreviousLowRate = f_objTickerPlantLIFFEAdditional.m_nPreviousLowRate ;
			f_objTickerPlantLIFFETouchline.m_nPreviousOpenRate = f_objTickerPlantLIFFEAdditional.m_nPreviousOpenRate ;
			f_objTickerPlantLIFFETouchline.m_nPrevTotalTradeValue = f_objTickerPlantLIFFEAdditional.m_nPrevTotalTradeValue ;
			f_objTickerPlantLIFFETouchline.m_nPrevTotalVolumeTraded = f_objTickerPlantLIFFEAdditional.m_nPrevTotalVolumeTraded ;
			f_objTickerPlantLIFFETouchline.m_nPrevSettlementPrice = f_objTickerPlantLIFFEAdditional.m_nPrevSettlementPrice ;

			// Returns 0 whenever it completes; problems in the copies surface as exceptions, not
			// as a return code.
			return 0 ;
		}

		/// <summary>
		/// Overload gated by a flag. When the flag is false nothing is written and 0 is still
		/// returned, so callers cannot tell a skipped conversion from a finished one by the return
		/// value.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedLIFFETouchline f_stInfoFeedLIFFETouchline,	CTickerPlantLIFFEAdditional	f_objTickerPlantLIFFEAdditional,	CTickerPlantLIFFETouchline	f_objTickerPlantLIFFETouchline, bool f_bNoMDFlag)
		{
			// With the flag set, the steps match the other overload except that only the first
			// best bid/ask level is copied.
			if(f_bNoMDFlag)
			{
				// message header
				f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType=f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.InstrumentType;
				f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory=f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.MsgCategory;
				f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nMsgCode=(int)CGlobalVariables.enMsgCode.TOUCHLINE;
				f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nMsgLength=f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.MsgLength;
				f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp=f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.MsgTimeStamp;
				f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nSegmentId=f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.SegmentId;
				if (f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.MsgVersion != null)
				{
					// Same null-guarded 11-byte version copy as in the first overload, with the
					// same length requirement on both arrays.
					Buffer.BlockCopy(f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader.MsgVersion,0,f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion,0,11);
				}				
			
				//Indices Touchline
				f_objTickerPlantLIFFETouchline.m_nContractExpiry = f_stInfoFeedLIFFETouchline.ContractExpiry ;
				f_objTickerPlantLIFFETouchline.m_nFTCode = f_stInfoFeedLIFFETouchline.FTCode;
				f_objTickerPlantLIFFETouchline.m_nLastTradedRate = f_stInfoFeedLIFFETouchline.LastTradedRate;
				f_objTickerPlantLIFFETouchline.m_nLastTradedTime = f_stInfoFeedLIFFETouchline.LastTradedTime;
				f_objTickerPlantLIFFETouchline.m_nLastTradedVolume = f_stInfoFeedLIFFETouchline.LastTradedVolume;
				f_objTickerPlantLIFFETouchline.m_nNetChange = f_stInfoFeedLIFFETouchline.NetChange;
				f_objTickerPlantLIFFETouchline.m_nOpenInterest = f_stInfoFeedLIFFETouchline.OpenInterest;
				f_objTickerPlantLIFFETouchline.m_nPercentNetChange = f_stInfoFeedLIFFETouchline.PercentNetChange;
				f_objTickerPlantLIFFETouchline.m_nPreviousCloseRate = f_stInfoFeedLIFFETouchline.PreviousCloseRate;
				f_objTickerPlantLIFFETouchline.m_nPriceMultiplier = f_stInfoFeedLIFFETouchline.PriceMultiplier;
				f_objTickerPlantLIFFETouchline.m_nStrikePrice = f_stInfoFeedLIFFETouchline.StrikePrice;
				f_objTickerPlantLIFFETouchline.m_nStrikePriceMultiplier = f_stInfoFeedLIFFETouchline.StrikePriceMultiplier;
				f_objTickerPlantLIFFETouchline.m_nTotalVolumeTraded = f_stInfoFeedLIFFETouchline.TotalVolumeTraded;

				//Indices Touchline OHLC Section
				f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nOpenRate  =  f_stInfoFeedLIFFETouchline.InfoFeedLIFFEOHLC.OpenRate ; 	
				f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nHighRate =  f_stInfoFeedLIFFETouchline.InfoFeedLIFFEOHLC.HighRate ; 	
				f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nLowRate =  f_stInfoFeedLIFFETouchline.InfoFeedLIFFEOHLC.LowRate ; 	
				f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nCloseRate =  f_stInfoFeedLIFFETouchline.InfoFeedLIFFEOHLC.CloseRate ; 	

				System.Buffer.BlockCopy(f_stInfoFeedLIFFETouchline.Symbol,0,f_objTickerPlantLIFFETouchline.m_btSymbol,0,(int)CGlobalVariables.enLIFFETouchlineArraySize.INT_LIFFETOUCHLINE_SCRIP_ARRAY_SIZE);
				System.Buffer.BlockCopy(f_stInfoFeedLIFFETouchline.OptionType,0,f_objTickerPlantLIFFETouchline.m_btOptionType,0,(int)CGlobalVariables.enLIFFETouchlineArraySize.INT_LIFFETOUCHLINE_OPTION_ARRAY_SIZE);
				System.Buffer.BlockCopy(f_stInfoFeedLIFFETouchline.ExchangeSymbol,0,f_objTickerPlantLIFFETouchline.m_btExchangeSymbol,0,(int)CGlobalVariables.enLIFFETouchlineArraySize.INT_LIFFETOUCHLINE_SCRIP_ARRAY_SIZE);

				// Only level 0 of the bid/ask depth is filled here; deeper levels of the target
				// keep whatever they held before.
				f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[0].m_nBidRate = f_stInfoFeedLIFFETouchline.InfoFeedLIFFEBestBidAsk[0].BidRate;
				f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[0].m_nBidVolume = f_stInfoFeedLIFFETouchline.InfoFeedLIFFEBestBidAsk[0].BidVolume;
				f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[0].m_nAskRate = f_stInfoFeedLIFFETouchline.InfoFeedLIFFEBestBidAsk[0].AskRate;
				f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[0].m_nAskVolume = f_stInfoFeedLIFFETouchline.InfoFeedLIFFEBestBidAsk[0].AskVolume;

				f_objTickerPlantLIFFETouchline.m_nSettlementPrice = f_stInfoFeedLIFFETouchline.SettlementPrice ;
				f_objTickerPlantLIFFETouchline.m_nSettlementDate = f_stInfoFeedLIFFETouchline.SettlementDate ;

				// As in the other overload, this overwrites the feed symbol just copied with the
				// Additional object's symbol.
				System.Buffer.BlockCopy(f_objTickerPlantLIFFEAdditional.m_btSymbol,0,f_objTickerPlantLIFFETouchline.m_btSymbol,0,(int)CGlobalVariables.enLIFFETouchlineArraySize.INT_LIFFETOUCHLINE_SCRIP_ARRAY_SIZE);

				if ( f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nHighRate > 0)
				{
					// Same 52-week high rule as the other overload: the stored value is replaced
					// by today's high only when it is non-zero and lower.
					if ( f_objTickerPlantLIFFEAdditional.m_nWeek52HighPrice != 0 && f_objTickerPlantLIFFEAdditional.m_nWeek52HighPrice < f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nHighRate)
					{
						f_objTickerPlantLIFFETouchline.m_nWeek52HighPrice = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nHighRate ;
					}
					else
					{
						f_objTickerPlantLIFFETouchline.m_nWeek52HighPrice = f_objTickerPlantLIFFEAdditional.m_nWeek52HighPrice ;
					}
				}
				else
				{
					f_objTickerPlantLIFFETouchline.m_nWeek52HighPrice = f_objTickerPlantLIFFEAdditional.m_nWeek52HighPrice ;
				}


				if ( f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nLowRate > 0)
				{			
					// Same 52-week low rule: the stored value is replaced by today's low only when
					// it is non-zero and higher.
					if ( f_objTickerPlantLIFFEAdditional.m_nWeek52LowPrice != 0 && f_objTickerPlantLIFFEAdditional.m_nWeek52LowPrice > f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nLowRate)
					{
						f_objTickerPlantLIFFETouchline.m_nWeek52LowPrice = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nLowRate ;
					}
					else
					{
						f_objTickerPlantLIFFETouchline.m_nWeek52LowPrice = f_objTickerPlantLIFFEAdditional.m_nWeek52LowPrice ;
					}
				}
				else
				{
					f_objTickerPlantLIFFETouchline.m_nWeek52LowPrice = f_objTickerPlantLIFFEAdditional.m_nWeek52LowPrice ;
				}

				// Previous-session values again come only from the Additional object, after the
				// 52-week values are set.
				f_objTickerPlantLIFFETouchline.m_nPrevOpenInterest = f_objTickerPlantLIFFEAdditional.m_nPrevOpenInterest ;
				f_objTickerPlantLIFFETouchline.m_nPreviousHighRate = f_objTickerPlantLIFFEAdditional.m_nPreviousHighRate ;
				f_objTickerPlantLIFFETouchline.m_nPreviousLowRate = f_objTickerPlantLIFFEAdditional.m_nPreviousLowRate ;
				f_objTickerPlantLIFFETouchline.m_nPreviousOpenRate = f_objTickerPlantLIFFEAdditional.m_nPreviousOpenRate ;
				f_objTickerPlantLIFFETouchline.m_nPrevTotalTradeValue = f_objTickerPlantLIFFEAdditional.m_nPrevTotalTradeValue ;
				f_objTickerPlantLIFFETouchline.m_nPrevTotalVolumeTraded = f_objTickerPlantLIFFEAdditional.m_nPrevTotalVolumeTraded ;
				f_objTickerPlantLIFFETouchline.m_nPrevSettlementPrice = f_objTickerPlantLIFFEAdditional.m_nPrevSettlementPrice ;
			}
			// Reached whether or not the flag was set.
			return 0 ;
		}

		//***********************************************************
		// Function   : AddOrUpdateLIFFETouchlineInfo
		// Parameter  : CTickerPlantLIFFETouchline
		//***********************************************************
		public short AddOrUpdateLIFFETouchlineInfo(CTickerPlantLIFFETouchline	f_objTickerPlantLIFFETouchline)
		{
			

			// Only records whose header instrument type is FUTIDX are stored. Any other type
			// returns 0 without storing, the same code a successful store returns.
			if( f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == (int)CGlobalVariables.enInstrumentType.FUTIDX )
			{
				// update LIFFE FAO touchline info
				if(-1 == m_objLIFFEFAOTouchlineInfo.AddOrUpdateLIFFEFAOTouchlineInfo(f_objTickerPlantLIFFETouchline))
				{
					// A failed store is logged at INFORM level and reported to the caller as -1.
					CErrorLog.WriteLog( "LIFFETouchlineInfo.cs","AddOrUpdateLIFFETouchlineInfo()",
						"AddOrUpdateLIFFEFAOTouchlineInfo() Failed.",(short)Enum_ErrorLevel.INFORM) ;
					return -1;
				}
				return 0 ;
			}

			return 0;
		}
		
		//***********************************************************
		// Function   : GetLIFFEFAOTouchlineRecord
		// Out		  : Retrieves a LIFFE FAO touchline record for a scrip
		//***********************************************************
		public short GetLIFFEFAOTouchlineRecord(
			int f_nFTCode, byte[] f_btExchangeSymbol , CTickerPlantLIFFETouchline  f_objTickerPlantLIFFETouchline)
		{
			// The lookup goes by FTCode first and then by exchange symbol inside the store. -1
			// means no record for that pair; on 0 the caller's object has been filled from the
			// stored record.
			if( m_objLIFFEFAOTouchlineInfo.GetLIFFEFAOTouchlineRecord( f_nFTCode, f_btExchangeSymbol, f_objTickerPlantLIFFETouchline) ==  -1)
			{
				return  -1 ;
			}

			return  0 ;
		}

		
		//***********************************************************
		// Function   : DeleteLIFFEFAOTouchlineRecord
		// Out		  : deletes a information record for a scrip
		//***********************************************************
		public short DeleteLIFFEFAOTouchlineRecord(
			int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			// Removes the record for the FTCode and symbol pair, returning -1 when either the
			// FTCode or the symbol is not present.
			if( m_objLIFFEFAOTouchlineInfo.DeleteLIFFEFAOTouchlineInfo(f_nFTCode, 
				f_btExchangeSymbol) ==  -1)
			{
				return  -1 ;
			}
			return  0 ;
		}


		//***********************************************************
		// Function   : CleanUp
		//***********************************************************
		public void CleanUp()
		{
			// Empties every per-code table and then the outer table. The store object itself
			// stays, so the instance can be used again afterwards.
			if(null != m_objLIFFEFAOTouchlineInfo)
				m_objLIFFEFAOTouchlineInfo.Cleanup() ;
		}
	}	
}
