using System;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
	///<summary>
	///This class has all the NSE WDM touchline information in a hashtable indexed by token no. 
	///It provides the following functions:
	///1. Store touchline information when packet received
	///2. Get touchline information whenever needed
	///3. Delete touchline information
	///4. Cleanup
	///</summary>
	///
	public class CNSEWDMTouchlineInfo
	{
		/// <summary>
		/// Maps a "segment|instrument|token" key to a CNSEWDMTouchlineDetail that holds the records
		/// for that token.
		/// </summary>
		private System.Collections.Hashtable	m_objNSEWDMTouchlineInfoHashtable		=	new System.Collections.Hashtable();

		public CNSEWDMTouchlineInfo()
		{
		}
		///<summary>
		///This function updates member variables of class CTickerPlantNSEWDMTouchline
		///from member variables of class tagNSEWDMTouchline.
		///This function is used when NSE WDM Touchline packet arrives
		///</summary>
		///<param name="f_stInfoFeedNSEWDMTouchline">Input reference variable to a structure tagInfoFeedNSEWDMTouchline, 
		///which contains all NSE WDM Touchline information.</param>
		///<param name="f_objTickerPlantNSEWDMTouchline">Output parameter to a TickerPlant NSEWDMTouchline</param>  
		///<returns>0 always</returns>
		public short ConvertStructToClassInfo(tagInfoFeedNSEWDMTouchline f_stInfoFeedNSEWDMTouchline, CTickerPlantNSEWDMTouchline f_objTickerPlantNSEWDMTouchline)
		{
			// This overload copies only the live feed fields. The bond details, the
			// previous-period prices and the 52-week values already on the target object are left
			// as they are.
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId				=	f_stInfoFeedNSEWDMTouchline.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType			=	f_stInfoFeedNSEWDMTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory			=	f_stInfoFeedNSEWDMTouchline.InfoFeedMsgHeader.MsgCategory;
			// The message code is always set to 1 here, whatever the feed header carried.
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nMsgCode				=	1;
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp			=	f_stInfoFeedNSEWDMTouchline.InfoFeedMsgHeader.MsgTimeStamp;
			if( f_stInfoFeedNSEWDMTouchline.InfoFeedMsgHeader.MsgVersion != null )
			{
				// Buffer.BlockCopy copies a fixed 12 bytes, so both the source and destination
				// arrays must be at least 12 bytes long, or an ArgumentException is thrown.
				Buffer.BlockCopy((Array)f_stInfoFeedNSEWDMTouchline.InfoFeedMsgHeader.MsgVersion,			0,	(Array)f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion,			0,	12);
			}
			f_objTickerPlantNSEWDMTouchline.m_nFTCode											=	f_stInfoFeedNSEWDMTouchline.FTCode;
			f_objTickerPlantNSEWDMTouchline.m_nLastTradedPrice									=	f_stInfoFeedNSEWDMTouchline.LastTradedPrice;
			f_objTickerPlantNSEWDMTouchline.m_nPreviousClosePrice								=	f_stInfoFeedNSEWDMTouchline.PreviousClosePrice;
			f_objTickerPlantNSEWDMTouchline.m_nSettlementDays									=	f_stInfoFeedNSEWDMTouchline.SettlementDays;
			f_objTickerPlantNSEWDMTouchline.m_nTotalTradedValue									=	f_stInfoFeedNSEWDMTouchline.TotalTradedPrice;
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nClosePrice			=	f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.ClosePrice;
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nHighPrice			=	f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.HighPrice;
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nLowPrice				=	f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.LowPrice;
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nOpenPrice			=	f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.OpenPrice;
			f_objTickerPlantNSEWDMTouchline.m_btSecurityStatus									=	f_stInfoFeedNSEWDMTouchline.SecurityStatus;
			// These copies have no null check. A null RepoTerm, Symbol or TradeType in the feed
			// struct throws ArgumentNullException, and an array shorter than 4, 26 or 3 bytes
			// throws ArgumentException.
			Buffer.BlockCopy((Array)f_stInfoFeedNSEWDMTouchline.RepoTerm,				0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btRepoTerm,		0,	4);
			Buffer.BlockCopy((Array)f_stInfoFeedNSEWDMTouchline.Symbol,					0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btSymbol,		0,	26);
			Buffer.BlockCopy((Array)f_stInfoFeedNSEWDMTouchline.TradeType,				0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btTradeType,	0,	3);
			return 0;
		}
		///<summary>
		///This function updates member variables of class CTickerPlantNSEWDMTouchline
		///from member variables of class tagNSEWDMTouchline & CTickerPlantNSEWDMAdditionalInfo object.
		///This function is used when NSE WDM Touchline packet arrives for the first time.
		///</summary>
		///<param name="f_stInfoFeedNSEWDMTouchline">Input reference variable to a structure tagNSEWDMTouchline, 
		///which contains all NSE WDM Touchline information.</param>
		///<param name="f_objNSEWDMAdditionalInfo">Input reference variable to a CTickerPlantNSEWDMAdditionalInfo, 
		///which contains all NSE WDM Additional information.</param>
		///<param name="f_objTickerPlantNSEWDMTouchline">Output parameter to a CTickerPlant NSEWDMTouchline</param>  
		///<returns>0 always</returns>
		///
		public short ConvertStructToClassInfo(tagInfoFeedNSEWDMTouchline f_stInfoFeedNSEWDMTouchline, CTickerPlantNSEWDMAdditionalInfo f_objNSEWDMAdditionalInfo, CTickerPlantNSEWDMTouchline f_objTickerPlantNSEWDMTouchline)
		{
			// This overload merges the live feed with the stored bond details for an instrument's
			// first touchline. Feed fields and bond fields are both written to the target.
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId				=	f_stInfoFeedNSEWDMTouchline.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType			=	f_stInfoFeedNSEWDMTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory			=	f_stInfoFeedNSEWDMTouchline.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nMsgCode				=	1;
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp			=	f_stInfoFeedNSEWDMTouchline.InfoFeedMsgHeader.MsgTimeStamp;
			if( f_stInfoFeedNSEWDMTouchline.InfoFeedMsgHeader.MsgVersion != null )
			{
				Buffer.BlockCopy((Array)f_stInfoFeedNSEWDMTouchline.InfoFeedMsgHeader.MsgVersion,			0,	(Array)f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion,			0,	12);
				f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nMsgLength			=	f_stInfoFeedNSEWDMTouchline.InfoFeedMsgHeader.MsgLength;
			}
			f_objTickerPlantNSEWDMTouchline.m_nFaceValue										=	f_objNSEWDMAdditionalInfo.m_nFaceValue;
			f_objTickerPlantNSEWDMTouchline.m_nFTCode											=	f_stInfoFeedNSEWDMTouchline.FTCode;
			f_objTickerPlantNSEWDMTouchline.m_nIssueDate										=	f_objNSEWDMAdditionalInfo.m_nIssueDate;
			f_objTickerPlantNSEWDMTouchline.m_nLastIPDate										=	f_objNSEWDMAdditionalInfo.m_nLastIPDate;
			f_objTickerPlantNSEWDMTouchline.m_nLastTradedPrice									=	f_stInfoFeedNSEWDMTouchline.LastTradedPrice;
			f_objTickerPlantNSEWDMTouchline.m_nMaturityDate										=	f_objNSEWDMAdditionalInfo.m_nMaturityDate;
			f_objTickerPlantNSEWDMTouchline.m_nNextIPDate										=	f_objNSEWDMAdditionalInfo.m_nNextIPDate;
			f_objTickerPlantNSEWDMTouchline.m_nPriceMultiplier									=	f_objNSEWDMAdditionalInfo.m_nPriceMultiplier;
			f_objTickerPlantNSEWDMTouchline.m_nSettlementDays									=	f_stInfoFeedNSEWDMTouchline.SettlementDays;
			f_objTickerPlantNSEWDMTouchline.m_nTotalTradedValue									=	f_stInfoFeedNSEWDMTouchline.TotalTradedPrice;
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nOpenPrice			=	f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.OpenPrice;
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nHighPrice			=	f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.HighPrice;
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nLowPrice				=	f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.LowPrice; 
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nClosePrice			=	f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.ClosePrice; 
			f_objTickerPlantNSEWDMTouchline.m_nLastTradedPrice									=	f_stInfoFeedNSEWDMTouchline.LastTradedPrice;
			f_objTickerPlantNSEWDMTouchline.m_nPreviousClosePrice								=	f_stInfoFeedNSEWDMTouchline.PreviousClosePrice;
			// Each optional byte field is copied only when the source array is present. A null
			// source leaves the target's existing bytes in place. The fixed lengths (7, 51, 27,
			// 51, 13, 51) require both arrays to be at least that long.
			if( f_objNSEWDMAdditionalInfo.m_btIssueName != null )
			{
				Buffer.BlockCopy((Array)f_objNSEWDMAdditionalInfo.m_btIssueName,			0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btIssueName,			0,	7);
			}
			if( f_objNSEWDMAdditionalInfo.m_btIssueDesc != null )
			{
				Buffer.BlockCopy((Array)f_objNSEWDMAdditionalInfo.m_btIssueDesc,			0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btIssueDescription,	0,	51);
			}
			if( f_objNSEWDMAdditionalInfo.m_btISIN != null )
			{
				Buffer.BlockCopy((Array)f_objNSEWDMAdditionalInfo.m_btISIN,					0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btISIN,				0,	27);
			}
			if( f_objNSEWDMAdditionalInfo.m_btCreditRatings != null )
			{
				Buffer.BlockCopy((Array)f_objNSEWDMAdditionalInfo.m_btCreditRatings,		0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btCreditRatings,		0,	51);
			}
			if( f_objNSEWDMAdditionalInfo.m_btCouponFrequency != null )
			{
				Buffer.BlockCopy((Array)f_objNSEWDMAdditionalInfo.m_btCouponFrequency,		0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btCouponFrequency,		0,	13);
			}
			if( f_objNSEWDMAdditionalInfo.m_btCompanyName != null )
			{
				Buffer.BlockCopy((Array)f_objNSEWDMAdditionalInfo.m_btCompanyName,			0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btCompanyName,			0,	51);
			}
			// Unlike the first overload, the feed's byte arrays are null-checked here, so a packet
			// missing them still converts.
			if( f_stInfoFeedNSEWDMTouchline.RepoTerm != null )
			{
				Buffer.BlockCopy((Array)f_stInfoFeedNSEWDMTouchline.RepoTerm,				0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btRepoTerm,			0,	4);
			}
			if( f_stInfoFeedNSEWDMTouchline.TradeType != null )
			{
				Buffer.BlockCopy((Array)f_stInfoFeedNSEWDMTouchline.TradeType,				0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btTradeType,			0,	3);
			}
			f_objTickerPlantNSEWDMTouchline.m_btSecurityStatus									=	f_stInfoFeedNSEWDMTouchline.SecurityStatus;
			if( f_stInfoFeedNSEWDMTouchline.Symbol != null )
			{
				Buffer.BlockCopy((Array)f_stInfoFeedNSEWDMTouchline.Symbol,					0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btSymbol,				0,	26);
			}
			// This copy runs after the feed symbol copy above, so when the additional info carries
			// a symbol, it overwrites the feed symbol and the stored bond details decide the
			// symbol.
			if( f_objNSEWDMAdditionalInfo.m_btSymbol != null )
			{
				Buffer.BlockCopy((Array)f_objNSEWDMAdditionalInfo.m_btSymbol,				0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btSymbol,				0,	26);
			}
			// The previous-period, week, month and lifetime figures come only from the additional
			// info, because the feed carries none of them.
			f_objTickerPlantNSEWDMTouchline.m_nPrevLTP											=	f_objNSEWDMAdditionalInfo.m_nPrevLTP;
			f_objTickerPlantNSEWDMTouchline.m_nPrevOpenPrice									=	f_objNSEWDMAdditionalInfo.m_nPrevOpenPrice;
			f_objTickerPlantNSEWDMTouchline.m_nPrevHighPrice									=	f_objNSEWDMAdditionalInfo.m_nPrevHighPrice;
			f_objTickerPlantNSEWDMTouchline.m_nPrevLowPrice									=	f_objNSEWDMAdditionalInfo.m_nPrevLowPrice;
			f_objTickerPlantNSEWDMTouchline.m_nPrevTotalTradeValue								=	f_objNSEWDMAdditionalInfo.m_nPrevTotalTradeValue;
			f_objTickerPlantNSEWDMTouchline.m_nPreviousToPreviousDayClose						=	f_objNSEWDMAdditionalInfo.m_nPreviousToPreviousDayClose;
			f_objTickerPlantNSEWDMTouchline.m_nWeekTotalTradeValue								=	f_objNSEWDMAdditionalInfo.m_nWeekTotalTradeValue;
			f_objTickerPlantNSEWDMTouchline.m_nWeekClosePrice									=	f_objNSEWDMAdditionalInfo.m_nWeekClosePrice;
			f_objTickerPlantNSEWDMTouchline.m_nWeekHighPrice									=	f_objNSEWDMAdditionalInfo.m_nWeekHighPrice;
			f_objTickerPlantNSEWDMTouchline.m_nWeekLowPrice									=	f_objNSEWDMAdditionalInfo.m_nWeekLowPrice;
			f_objTickerPlantNSEWDMTouchline.m_nMonthHighPrice									=	f_objNSEWDMAdditionalInfo.m_nMonthHighPrice;
			f_objTickerPlantNSEWDMTouchline.m_nMonthLowPrice									=	f_objNSEWDMAdditionalInfo.m_nMonthLowPrice;
			f_objTickerPlantNSEWDMTouchline.m_nLifeTimeHighPrice								=	f_objNSEWDMAdditionalInfo.m_nLifeTimeHighPrice;
			f_objTickerPlantNSEWDMTouchline.m_nLifeTimeLowPrice								=	f_objNSEWDMAdditionalInfo.m_nLifeTimeLowPrice;
			
			//	If HighPrice and LowPrice available from InfoFeed OHLC data then replacing 52 Week HighPrice and LowPrice by InfoFeed OHLC
			//	Else using the same Additional Info WeekHighPrice and WeekLowPrice
			if( f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nHighPrice > 0 )
			{
				if( f_objNSEWDMAdditionalInfo.m_nWeek52HighPrice != 0 && f_objNSEWDMAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nHighPrice )
				{
					f_objTickerPlantNSEWDMTouchline.m_nWeek52HighPrice							=	f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nHighPrice;
				}
				else
				{
					f_objTickerPlantNSEWDMTouchline.m_nWeek52HighPrice							=	f_objNSEWDMAdditionalInfo.m_nWeek52HighPrice;
				}
			}
			else
			{
				f_objTickerPlantNSEWDMTouchline.m_nWeek52HighPrice								=	f_objNSEWDMAdditionalInfo.m_nWeek52HighPrice;
			}

			// The mirror rule applies to the low: the day's low replaces a non-zero stored low
			// only when it is smaller. For example, a stored 9800 with a day low of 9750 gives
			// 9750, and a day low of 0 or below leaves the stored low as it is.
			if( f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nLowPrice > 0 )
			{
				if( f_objNSEWDMAdditionalInfo.m_nWeek52LowPrice != 0 && f_objNSEWDMAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nLowPrice )
				{
					f_objTickerPlantNSEWDMTouchline.m_nWeek52LowPrice							=	f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nLowPrice;
				}
				else
				{
					f_objTickerPlantNSEWDMTouchline.m_nWeek52LowPrice							=	f_objNSEWDMAdditionalInfo.m_nWeek52LowPrice;
				}
			}
			else
			{
				f_objTickerPlantNSEWDMTouchline.m_nWeek52LowPrice								=	f_objNSEWDMAdditionalInfo.m_nWeek52LowPrice;
			}
			return 0;
		}
		///<summary>
		///This function updates member variables of class CTickerPlantNSEWDMTouchline
		///from member variables of class CTickerPlantNSEWDMAdditionalInfo.
		///</summary>
		///<param name="f_objTickerPlantNSEWDMAdditional">Input reference variable to a class CTickerPlantNSEWDMAdditionalInfo, 
		///which contains all NSE WDM Additional information.</param>
		///<param name="f_objTickerPlantNSEWDMTouchline">Output parameter to a TickerPlant NSEWDMTouchline</param>  
		///<returns>0 always</returns>
		///
		public short ConvertStructToClassInfo(CTickerPlantNSEWDMAdditionalInfo f_objTickerPlantNSEWDMAdditional, CTickerPlantNSEWDMTouchline f_objTickerPlantNSEWDMTouchline)
		{
			// The stored entry is loaded first so that the OHLC values read by the 52-week logic
			// below are the ones already held for this instrument. If the lookup returns -1, the
			// object keeps whatever OHLC values it already had, and only the symbol is taken from
			// the additional info.
			if( -1 == GetNSEWDMTouchlineInfo(f_objTickerPlantNSEWDMAdditional.m_nFTCode, f_objTickerPlantNSEWDMAdditional.m_btSymbol, f_objTickerPlantNSEWDMTouchline) )
			{
				// The symbol is taken from the additional info only when no stored entry exists.
				// Otherwise the stored symbol filled in by the lookup is kept.
				Buffer.BlockCopy((Array)f_objTickerPlantNSEWDMAdditional.m_btSymbol,			0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btSymbol,			0,	26);
			}
			// The header is taken from the additional info, not from a feed packet. The message
			// code is again forced to 1.
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId				=	f_objTickerPlantNSEWDMAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType			=	f_objTickerPlantNSEWDMAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory			=	f_objTickerPlantNSEWDMAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
			f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nMsgCode				=	1;
			f_objTickerPlantNSEWDMTouchline.m_nFTCode											=	f_objTickerPlantNSEWDMAdditional.m_nFTCode;
			if( f_objTickerPlantNSEWDMAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion != null )
			{
				Buffer.BlockCopy((Array)f_objTickerPlantNSEWDMAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion,	0,	(Array)f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion,	0,	12);
			}
			// These copies have no null checks. Every byte array on the additional info must be
			// non-null and at least the given length, or Buffer.BlockCopy throws.
			Buffer.BlockCopy((Array)f_objTickerPlantNSEWDMAdditional.m_btCompanyName,		0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btCompanyName,		0,	51);
			Buffer.BlockCopy((Array)f_objTickerPlantNSEWDMAdditional.m_btCouponFrequency,	0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btCouponFrequency,	0,	13);
			Buffer.BlockCopy((Array)f_objTickerPlantNSEWDMAdditional.m_btCreditRatings,		0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btCreditRatings,	0,	51);
			Buffer.BlockCopy((Array)f_objTickerPlantNSEWDMAdditional.m_btISIN,				0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btISIN,			0,	27);
			Buffer.BlockCopy((Array)f_objTickerPlantNSEWDMAdditional.m_btIssueDesc,			0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btIssueDescription,0,	51);
			Buffer.BlockCopy((Array)f_objTickerPlantNSEWDMAdditional.m_btIssueName,			0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btIssueName,		0,	7);
			Buffer.BlockCopy((Array)f_objTickerPlantNSEWDMAdditional.m_btCouponFrequency,	0,	(Array)f_objTickerPlantNSEWDMTouchline.m_btCouponFrequency,	0,	13);
			f_objTickerPlantNSEWDMTouchline.m_nFaceValue										=	f_objTickerPlantNSEWDMAdditional.m_nFaceValue;
			f_objTickerPlantNSEWDMTouchline.m_nFTCode											=	f_objTickerPlantNSEWDMAdditional.m_nFTCode;
			f_objTickerPlantNSEWDMTouchline.m_nIssueDate										=	f_objTickerPlantNSEWDMAdditional.m_nIssueDate;
			f_objTickerPlantNSEWDMTouchline.m_nLastIPDate										=	f_objTickerPlantNSEWDMAdditional.m_nLastIPDate;		
			f_objTickerPlantNSEWDMTouchline.m_nLifeTimeHighPrice								=	f_objTickerPlantNSEWDMAdditional.m_nLifeTimeHighPrice;
			f_objTickerPlantNSEWDMTouchline.m_nLifeTimeLowPrice								=	f_objTickerPlantNSEWDMAdditional.m_nLifeTimeLowPrice;
			f_objTickerPlantNSEWDMTouchline.m_nMaturityDate										=	f_objTickerPlantNSEWDMAdditional.m_nMaturityDate;	
			f_objTickerPlantNSEWDMTouchline.m_nMonthHighPrice									=	f_objTickerPlantNSEWDMAdditional.m_nMonthHighPrice;
			f_objTickerPlantNSEWDMTouchline.m_nMonthLowPrice									=	f_objTickerPlantNSEWDMAdditional.m_nMonthLowPrice;
			f_objTickerPlantNSEWDMTouchline.m_nNextIPDate										=	f_objTickerPlantNSEWDMAdditional.m_nNextIPDate;
			f_objTickerPlantNSEWDMTouchline.m_nPrevOpenPrice									=	f_objTickerPlantNSEWDMAdditional.m_nPrevOpenPrice;
			f_objTickerPlantNSEWDMTouchline.m_nPrevHighPrice									=	f_objTickerPlantNSEWDMAdditional.m_nPrevHighPrice;
			f_objTickerPlantNSEWDMTouchline.m_nPrevLowPrice									=	f_objTickerPlantNSEWDMAdditional.m_nPrevLowPrice;
			f_objTickerPlantNSEWDMTouchline.m_nPrevLTP											=	f_objTickerPlantNSEWDMAdditional.m_nPrevLTP;
			f_objTickerPlantNSEWDMTouchline.m_nPrevTotalTradeValue								=	f_objTickerPlantNSEWDMAdditional.m_nPrevTotalTradeValue;
			f_objTickerPlantNSEWDMTouchline.m_nPreviousToPreviousDayClose						=	f_objTickerPlantNSEWDMAdditional.m_nPreviousToPreviousDayClose;
			f_objTickerPlantNSEWDMTouchline.m_nPriceMultiplier									=	f_objTickerPlantNSEWDMAdditional.m_nPriceMultiplier;	
			f_objTickerPlantNSEWDMTouchline.m_nWeekClosePrice									=	f_objTickerPlantNSEWDMAdditional.m_nWeekClosePrice;
			f_objTickerPlantNSEWDMTouchline.m_nWeekHighPrice									=	f_objTickerPlantNSEWDMAdditional.m_nWeekHighPrice;
			f_objTickerPlantNSEWDMTouchline.m_nWeekLowPrice									=	f_objTickerPlantNSEWDMAdditional.m_nWeekLowPrice;
			f_objTickerPlantNSEWDMTouchline.m_nWeekTotalTradeValue								=	f_objTickerPlantNSEWDMAdditional.m_nWeekTotalTradeValue;

			//	If HighPrice and LowPrice available from InfoFeed OHLC data then replacing 52 Week HighPrice and LowPrice by InfoFeed OHLC
			//	Else using the same Additional Info WeekHighPrice and WeekLowPrice
			if( f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nHighPrice > 0 )
			{
				if( f_objTickerPlantNSEWDMAdditional.m_nWeek52HighPrice != 0 && f_objTickerPlantNSEWDMAdditional.m_nWeek52HighPrice < f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nHighPrice )
				{
					f_objTickerPlantNSEWDMTouchline.m_nWeek52HighPrice							=	f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nHighPrice;
				}
				else
				{
					f_objTickerPlantNSEWDMTouchline.m_nWeek52HighPrice							=	f_objTickerPlantNSEWDMAdditional.m_nWeek52HighPrice;
				}
			}
			else
			{
				f_objTickerPlantNSEWDMTouchline.m_nWeek52HighPrice								=	f_objTickerPlantNSEWDMAdditional.m_nWeek52HighPrice;
			}

			// This uses the same low rule as the feed overload: a positive OHLC low replaces a
			// non-zero stored 52-week low only when it is smaller.
			if( f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nLowPrice > 0 )
			{
				if( f_objTickerPlantNSEWDMAdditional.m_nWeek52LowPrice != 0 && f_objTickerPlantNSEWDMAdditional.m_nWeek52LowPrice > f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nLowPrice )
				{
					f_objTickerPlantNSEWDMTouchline.m_nWeek52LowPrice							=	f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nLowPrice;
				}
				else
				{
					f_objTickerPlantNSEWDMTouchline.m_nWeek52LowPrice							=	f_objTickerPlantNSEWDMAdditional.m_nWeek52LowPrice;
				}
			}
			else
			{
				f_objTickerPlantNSEWDMTouchline.m_nWeek52LowPrice								=	f_objTickerPlantNSEWDMAdditional.m_nWeek52LowPrice;
			}
			return 0;
		}
		///<summary>
		///This function creates the key to the NSE WDM Touchline hashtable. This key will used as the access key to insert or delete
		///into or from the NSE WDM Touchline hashtable.
		///</summary>
		///<param name="f_nSegmentId">Input argument to long segment id</param>
		///<param name="f_nInstrumentType">Input argument to long instrument type</param>
		///<param name="f_nFTCode">Input argument to long token no</param>
		///<param name="f_strNSEWDMTouchlineKey">Output variable to key string passed by reference</param>
		///<returns>0 always</returns>
		///
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNSEWDMTouchlineKey)
		{
			// The key has the form segment|instrument|token. For example, segment 4, instrument
			// type 4 and token 1234 give "4|4|1234". The separator keeps keys distinct, so 1|23|4
			// and 12|3|4 do not collide.
			f_strNSEWDMTouchlineKey		 =	f_nSegmentId.ToString()+'|'+f_nInstrumentType.ToString()+'|'+f_nFTCode.ToString();
			return 0;
		}
	
		///<summary>
		///This function checks whether the given key exists in the NSE WDM Touchline
		///hashtable or not
		///</summary>
		///<param name="f_strNSEWDMTouchlineKey">Input string argument NSE WDM Touchline Index key </param>
		///<returns>0 if not exist or 1 if exist</returns>
		///
		private short IsKeyExist(string f_strNSEWDMTouchlineKey)
		{
			// Returns 1 or 0 rather than a bool so callers can compare against 1, in the style of
			// the other short status codes.
			if(false == m_objNSEWDMTouchlineInfoHashtable.ContainsKey(f_strNSEWDMTouchlineKey))
			{
				return 0;
			}
			return 1;

		}
		///<summary>
		///This function adds the NSE WDM Touchline detail information into the Hashtable. 
		///If the record already exists in the hashtable then that record will be updated
		///with the latest detail information.
		///</summary>
		///<param name="f_objTickerPlantNSEWDMTouchline"> NSE WDM Touchline detail information object to add in the hashtable </param>
		///<returns>0 on success & -1 on failure</returns>
		///
		public short AddOrUpdateNSEWDMTouchlineInfo(CTickerPlantNSEWDMTouchline f_objTickerPlantNSEWDMTouchline)
		{
			string								l_strNSEWDMTouchlineKey		=	"";
			CNSEWDMTouchlineDetail				l_objNSEWDMTouchlineDetail	=	null;
			// The key comes from the packet's own header, so the segment and instrument type must
			// match the 4 and 4 used by the Get and Delete methods if the entry is to be read or
			// removed later.
			if (-1 == CreateKey(f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,f_objTickerPlantNSEWDMTouchline.m_nFTCode, ref l_strNSEWDMTouchlineKey) )
			{
				CErrorLog.WriteLog("NSEWDMTouchlineInfo.cs"," AddOrUpdateNSEWDMTouchlineInfo()"," CreateKey() Failed.",10);
				return -1;
			}
			
			// Checking for the key first is required because Hashtable.Add throws on a duplicate
			// key. An existing key has its detail updated in place instead of being added again.
			if( 1 == IsKeyExist(l_strNSEWDMTouchlineKey) )
			{
				l_objNSEWDMTouchlineDetail	=	( CNSEWDMTouchlineDetail ) ((m_objNSEWDMTouchlineInfoHashtable[l_strNSEWDMTouchlineKey]));
				if( null != l_objNSEWDMTouchlineDetail )
				{
					l_objNSEWDMTouchlineDetail.UpdateNSEWDMTouchlineDetail(f_objTickerPlantNSEWDMTouchline);
				}
			}
			else
			{
				l_objNSEWDMTouchlineDetail	=	new CNSEWDMTouchlineDetail();
				if( null != l_objNSEWDMTouchlineDetail )
				{
					l_objNSEWDMTouchlineDetail.UpdateNSEWDMTouchlineDetail(f_objTickerPlantNSEWDMTouchline);
					// Only new keys reach this Add, because existing keys were handled by the
					// branch above.
					m_objNSEWDMTouchlineInfoHashtable.Add(l_strNSEWDMTouchlineKey, l_objNSEWDMTouchlineDetail);
				}
			}
			return 0;
		}
		///<summary>
		///This function retrieves the NSEWDMTouchline detail from the NSEWDMTouchline hashtable. If the 
		///token number exists then all the detail information related to that token number will be copied to the
		///object. If the token number doesn't exist then the object will be left unchanged.
		///</summary>
		///<param name="f_nFTCode">variable of int type which has the token no value of the instrument</param>
		///<param name="f_btSymbol">byte array variable which has the symbol of the instrument</param>
		///<param name="f_objTickerPlantNSEWDMTouchline">CTickerPlantNSEWDMTouchline class object receiving the detail information of instrument</param>
		///<returns>0 on success and -1 on failure</returns>
		///
		public short GetNSEWDMTouchlineInfo(int f_nFTCode, byte[] f_btSymbol, CTickerPlantNSEWDMTouchline f_objTickerPlantNSEWDMTouchline )
		{
			string					l_strNSEWDMTouchlineKey			=	"";
			CNSEWDMTouchlineDetail	l_objNSEWDMTouchlineDetail		=	new CNSEWDMTouchlineDetail();

			// The segment id and instrument type are fixed at 4 and 4 here, so only entries added
			// with a header of segment 4 and instrument type 4 can be found by this lookup. For
			// example, token 1234 gives the key "4|4|1234".
			if (-1 == CreateKey(4,4,f_nFTCode, ref l_strNSEWDMTouchlineKey) )
			{
				CErrorLog.WriteLog("NSEWDMTouchlineInfo.cs"," GetNSEWDMTouchlineInfo()"," CreateKey() Failed.",10);
				return -1;
			}
			if( 1 == IsKeyExist(l_strNSEWDMTouchlineKey) )
			{
				l_objNSEWDMTouchlineDetail	=	( CNSEWDMTouchlineDetail ) ((m_objNSEWDMTouchlineInfoHashtable[l_strNSEWDMTouchlineKey]));
				if( null != l_objNSEWDMTouchlineDetail )
				{
					// The result is copied into the caller's object. On -1 the caller's object may
					// already be partly written, depending on the detail.
					if( -1 == l_objNSEWDMTouchlineDetail.GetNSEWDMTouchlineDetail(f_nFTCode, f_btSymbol, f_objTickerPlantNSEWDMTouchline ) )
					{
						return -1;
					}
				}
			}
			else
			{
				// A missing key returns -1 and leaves the caller's object untouched.
				return -1;
			}
			return 0;
		}
		///<summary>
		///This function deletes the touchline record from the NSE WDM Touchline hashtable.
		///The key is removed when its detail holds no more records.
		///</summary>
		///<param name = "f_nFTCode">Input argument to int token no</param>
		///<param name = "f_btSymbol">Input argument to byte array symbol</param>
		///<returns>0 on success & -1 on failure</returns>
		///
		public short DeleteNSEWDMTouchlineInfo(int f_nFTCode, byte[] f_btSymbol)
		{
			string								l_strNSEWDMTouchlineKey	=	"";
			CNSEWDMTouchlineDetail				l_objNSEWDMTouchlineDetail	=	new CNSEWDMTouchlineDetail();

			// The key is built with the same fixed 4 and 4 as the lookup. Entries stored under any
			// other segment or instrument type cannot be reached for deletion.
			if( -1 == CreateKey(4,4,f_nFTCode, ref l_strNSEWDMTouchlineKey) )
			{
				CErrorLog.WriteLog("NSEWDMTouchlineInfo.cs"," DeleteNSEWDMTouchlineInfo()"," CreateKey() Failed.",10);
				return -1;
			}
			if( 1 == IsKeyExist(l_strNSEWDMTouchlineKey) )
			{
				l_objNSEWDMTouchlineDetail	=	( CNSEWDMTouchlineDetail )(m_objNSEWDMTouchlineInfoHashtable[l_strNSEWDMTouchlineKey]);
				if( null != l_objNSEWDMTouchlineDetail )
				{
					// If the detail cannot delete the record, -1 is returned before the count
					// check, so the key is kept.
					if( -1 == l_objNSEWDMTouchlineDetail.DeleteNSEWDMouchlineDetail(f_nFTCode, f_btSymbol) )
					{
						return -1;
					}
					// The key stays in the table while its detail still holds other records. The
					// key is dropped only when the detail count reaches zero.
					if( 0 == l_objNSEWDMTouchlineDetail.GetDetailHashCount() )
					{
						m_objNSEWDMTouchlineInfoHashtable.Remove(l_strNSEWDMTouchlineKey);
					}
				}
			}
			else
			{
				return -1;
			}
			return 0;
		}
		///<summary>
		///This function cleans up the detail records stored under every key of the NSEWDMTouchlineInfoHashtable hashtable.
		///</summary>
		///<returns>0 always</returns>
		///
		public short CleanUp()
		{
			CNSEWDMTouchlineDetail			l_objNSEWDMTouchlineDetail	=	null;
			System.Collections.IDictionaryEnumerator l_enmrtrNSEWDMTouchlineEnumerator = m_objNSEWDMTouchlineInfoHashtable.GetEnumerator();
			// Each detail is cleared, but the keys themselves remain in the table after this loop.
			while(true == l_enmrtrNSEWDMTouchlineEnumerator.MoveNext())
			{
				// Every value in the table is expected to be a CNSEWDMTouchlineDetail, which is
				// the only type AddOrUpdateNSEWDMTouchlineInfo inserts.
				l_objNSEWDMTouchlineDetail	=	(CNSEWDMTouchlineDetail)l_enmrtrNSEWDMTouchlineEnumerator.Value;
				l_objNSEWDMTouchlineDetail.CleanUp();
			}
			return 0;
		}
	}
}
