using System;

namespace NorbeRa
{
	/// <summary>
	/// Summary description for CINTL_FOREXTouchlineInfo.
	/// </summary>
	public class CINTL_FOREXTouchlineInfo
	{
		/// <summary>
		/// Two separate stores: forward records and spot records never share a table, so a lookup
		/// in one never finds a record held in the other.
		/// </summary>
		CINTL_FOREXFwdTouchlineInfo m_objINTL_FOREXFwdTouchlineInfo;
		CINTL_FOREXSpotTouchlineInfo m_objINTL_FOREXSpotTouchlineInfo;

		public CINTL_FOREXTouchlineInfo()
		{
			m_objINTL_FOREXFwdTouchlineInfo = new CINTL_FOREXFwdTouchlineInfo();
			m_objINTL_FOREXSpotTouchlineInfo = new CINTL_FOREXSpotTouchlineInfo();
		}

		/// <summary>
		/// Copies one feed record into the caller's ticker-plant object and folds in the 52-week
		/// high and low from the additional record. It always returns 0, and the additional object
		/// is read but never written.
		/// </summary>
		public short ConvertStructToClassInfo( tagInfoFeedIntlFOREXTouchline f_stInfoFeedIntlFOREXTouchline,
												CTickerPlantIntlFOREXAddditional f_objTickerPlantIntlFOREXAddditional,
												CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )
		{
			//Convert InfoFeed header to Ticker Plant Header
			f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedIntlFOREXTouchline.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedIntlFOREXTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedIntlFOREXTouchline.InfoFeedMsgHeader.MsgCategory;
			// The message code is set to 1 here whatever code the feed header carried.
			f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
			f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedIntlFOREXTouchline.InfoFeedMsgHeader.MsgTimeStamp;
			// The version bytes are copied only when the feed supplied them; otherwise the target
			// keeps its earlier version bytes.
			if( null != f_stInfoFeedIntlFOREXTouchline.InfoFeedMsgHeader.MsgVersion )
			{
				// Exactly 12 bytes are copied, so both version arrays must hold at least 12 bytes
				// or BlockCopy throws.
				Buffer.BlockCopy( f_stInfoFeedIntlFOREXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12 );
			}
			f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedIntlFOREXTouchline.InfoFeedMsgHeader.MsgLength;

			//Convert InfoFeed OHLC to Ticker Plant OHLC
			f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nOpenRate = f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.OpenRate;
			f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nHighRate = f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.HighRate;
			f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nLowRate = f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.LowRate;
			f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nCloseRate = f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.CloseRate;

			//Convert InfoFeed Touchline to Ticker Plant Touchline
			f_objTickerPlantIntlFOREXTouchline.m_nFTCode = f_stInfoFeedIntlFOREXTouchline.FTCode;
			f_objTickerPlantIntlFOREXTouchline.m_nAskRate = f_stInfoFeedIntlFOREXTouchline.AskRate;
			f_objTickerPlantIntlFOREXTouchline.m_nBidRate = f_stInfoFeedIntlFOREXTouchline.BidRate;
			f_objTickerPlantIntlFOREXTouchline.m_nCityCode = f_stInfoFeedIntlFOREXTouchline.CityCode;
			f_objTickerPlantIntlFOREXTouchline.m_nContributorCode = f_stInfoFeedIntlFOREXTouchline.ContributorCode;
			f_objTickerPlantIntlFOREXTouchline.m_nLastTradedRate = f_stInfoFeedIntlFOREXTouchline.LastTradedRate;
			f_objTickerPlantIntlFOREXTouchline.m_nLastTradedTime = f_stInfoFeedIntlFOREXTouchline.LastTradedTime;
			f_objTickerPlantIntlFOREXTouchline.m_nNetChange = f_stInfoFeedIntlFOREXTouchline.NetChange;
			f_objTickerPlantIntlFOREXTouchline.m_nPercentNetChange = f_stInfoFeedIntlFOREXTouchline.PercentNetChange;
			f_objTickerPlantIntlFOREXTouchline.m_nPreviousCloseRate = f_stInfoFeedIntlFOREXTouchline.PreviousCloseRate;
			f_objTickerPlantIntlFOREXTouchline.m_nPriceMultiplier = f_stInfoFeedIntlFOREXTouchline.PriceMultiplier;
			f_objTickerPlantIntlFOREXTouchline.m_nRegionCode = f_stInfoFeedIntlFOREXTouchline.RegionCode;
			// Symbol and exchange symbol copy a fixed 21 bytes each; shorter source or target
			// arrays throw. The exchange symbol later forms part of the storage key.
			Buffer.BlockCopy( f_stInfoFeedIntlFOREXTouchline.Symbol, 0, f_objTickerPlantIntlFOREXTouchline.m_btSymbol, 0, 21 );
			Buffer.BlockCopy( f_stInfoFeedIntlFOREXTouchline.ExchangeSymbol, 0, f_objTickerPlantIntlFOREXTouchline.m_btExchangeSymbol, 0, 21 );

			//Convert InfoFeed Additional Information to Ticker Plant Additional Information
			if( 0 < f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nHighRate )
			{
				// A stored 52-week high of 0 means none is known yet. In that case the stored 0 is
				// kept rather than replaced by today's high, so the high is only raised once a
				// nonzero value exists. For example, with stored 150 and today's high 152, the
				// high becomes 152 and is stamped with the current time. With stored 155, the
				// value 155 and its original time stamp are kept.
				if( ( 0 != f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighPrice ) && ( f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighPrice < f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nHighRate ) )
				{
					f_objTickerPlantIntlFOREXTouchline.m_nWeek52Highprice = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nHighRate;
					// The time stamp is when this record was processed, not the feed's message
					// time stamp.
					f_objTickerPlantIntlFOREXTouchline.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
				}
				else
				{
					f_objTickerPlantIntlFOREXTouchline.m_nWeek52Highprice = f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighPrice;
					f_objTickerPlantIntlFOREXTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighMsgTimeStamp;
				}
			}
			else
			{
				f_objTickerPlantIntlFOREXTouchline.m_nWeek52Highprice = f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighPrice;
				f_objTickerPlantIntlFOREXTouchline.m_nWeek52HighMsgTimeStamp = f_objTickerPlantIntlFOREXAddditional.m_nWeek52HighMsgTimeStamp;
			}

			// The low mirrors the high: zero or below means no low today, and a stored 0 low is
			// never replaced. For example, with stored 140 and today's low 138, the low becomes
			// 138.
			if( 0 < f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nLowRate )
			{
				if( ( 0 != f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowPrice ) && ( f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowPrice > f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nLowRate ) )
				{
					f_objTickerPlantIntlFOREXTouchline.m_nWeek52Lowprice = f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantIntlFOREXOHLC.m_nLowRate;
					f_objTickerPlantIntlFOREXTouchline.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
				}
				else
				{
					f_objTickerPlantIntlFOREXTouchline.m_nWeek52Lowprice = f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowPrice;
					f_objTickerPlantIntlFOREXTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowMsgTimeStamp;
				}
			}
			else
			{
				f_objTickerPlantIntlFOREXTouchline.m_nWeek52Lowprice = f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowPrice;
				f_objTickerPlantIntlFOREXTouchline.m_nWeek52LowMsgTimeStamp = f_objTickerPlantIntlFOREXAddditional.m_nWeek52LowMsgTimeStamp;
			}

			// Previous high, low and open are always taken from the additional record, never from
			// this feed record.
			f_objTickerPlantIntlFOREXTouchline.m_nPrevHigh = f_objTickerPlantIntlFOREXAddditional.m_nPrevHighPrice;
			f_objTickerPlantIntlFOREXTouchline.m_nPrevLow = f_objTickerPlantIntlFOREXAddditional.m_nPrevLowPrice;
			f_objTickerPlantIntlFOREXTouchline.m_nPrevOpen = f_objTickerPlantIntlFOREXAddditional.m_nPrevOpenPrice;

			return ( 0 );
		}

		//Get Intl. FOREX Fwd. Touchline data for given FT code & Exchange Symbol
		public short GetIntlFOREXFwdTouchlineRecord( int f_nFTCode,							//FT code
													byte[] f_btExchangeSymbol,				//Exchange Symbol
													CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )				//Pointer pointing to the structure where filled in data is to be returned
		{
			short nRetVal = 0;

			nRetVal = m_objINTL_FOREXFwdTouchlineInfo.GetIntlFOREXFwdTouchlineRecord( f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXTouchline );			//Common method to get the record for particular Intl. FOREX Fwd. Touchline from local storage
			if( -1 == nRetVal )		//Check whether record exists or not
			{
				return( -1 );
			}
			return( 0 );
		}

		//Get Intl. FOREX Spot Touchline data for given FT code & Exchange Symbol
		public short GetIntlFOREXSpotTouchlineRecord( int f_nFTCode,							//FT code
													byte[] f_btExchangeSymbol,				//Exchange Symbol
													CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )				//Pointer pointing to the structure where filled in data is to be returned
		{
			short nRetVal = 0;

			nRetVal = m_objINTL_FOREXSpotTouchlineInfo.GetIntlFOREXSpotTouchlineInfo( f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXTouchline );			//Common method to get the record for particular Intl. FOREX Spot Touchline from local storage
			if( -1 == nRetVal )		//Check whether record exists or not
			{
				return( -1 );
			}
			return( 0 );
		}

		//Delete Intl. FOREX Fwd. Touchline data for given FT code & Exchange Symbol
		public short DeleteIntlFOREXFwdTouchlineRecord( int f_nFTCode,						//FT code
														byte[] f_btExchangeSymbol )			//Exchange Symbol
		{
			short nRetVal = 0;

			nRetVal = m_objINTL_FOREXFwdTouchlineInfo.DeleteIntlFOREXFwdTouchlineInfo( f_nFTCode, f_btExchangeSymbol );									//Common method to delete the record for particular Intl. FOREX Fwd. Touchline from local storage
			if( -1 == nRetVal )		//Check whether record exists or not
			{
				return( -1 );
			}
			return( 0 );
		}

		//Delete Intl. FOREX Spot Touchline data for given FT code & Exchange Symbol
		public short DeleteIntlFOREXSpotTouchlineRecord( int f_nFTCode,						//FT code
														byte[] f_btExchangeSymbol )			//Exchange Symbol
		{
			short nRetVal = 0;

			nRetVal = m_objINTL_FOREXSpotTouchlineInfo.DeleteIntlFOREXSpotTouchlineInfo( f_nFTCode, f_btExchangeSymbol );								//Common method to delete the record for particular Intl. FOREX Spot Touchline from local storage
			if( -1 == nRetVal )		//Check whether record exists or not
			{
				return( -1 );
			}
			return( 0 );
		}

		/// <summary>
		/// Instrument type 1 is routed to the forward store and 2 to the spot store. Any other type
		/// is rejected with -1 and nothing is stored.
		/// </summary>
		public short AddOrUpdateIntlFOREXTouchlineInfo( CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline )
		{
			if( 1 == f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType )
			{
				short nRetVal = 0;
				nRetVal = m_objINTL_FOREXFwdTouchlineInfo.UpdateIntlFOREXFwdTouchlineInfo( f_objTickerPlantIntlFOREXTouchline );
				
				if( -1 == nRetVal )
				{
					return( -1 );
				}
				return( 0 );
			}
			else if( 2 == f_objTickerPlantIntlFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType )
			{
				short nRetVal = 0;
				nRetVal = m_objINTL_FOREXSpotTouchlineInfo.UpdateIntlFOREXSpotTouchlineInfo( f_objTickerPlantIntlFOREXTouchline );

				if( -1 == nRetVal )
				{
					return( -1 );
				}
				return( 0 );
			}
			return( -1 );
		}

		/// <summary>
		/// Empties both stores. The null checks matter only if the fields are cleared elsewhere,
		/// because the constructor always sets them.
		/// </summary>
		public void CleanUp()
		{
			if( null != m_objINTL_FOREXFwdTouchlineInfo )
			{
				m_objINTL_FOREXFwdTouchlineInfo.CleanUp();
			}

			if( null != m_objINTL_FOREXSpotTouchlineInfo )
			{
				m_objINTL_FOREXSpotTouchlineInfo.CleanUp();
			}
		}
	}
}
