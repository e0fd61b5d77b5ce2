using System;
using System.Collections;
using TickerPlant_Common;
namespace TickerPlant_ICE
{
	/// <summary>
	/// Holds one detail object per key. Keys come only from CreateKey with segment 46 and
	/// instrument type 4, so the trading code alone decides the entry. A detail can hold more than
	/// one record, told apart inside it by trading code and exchange symbol.
	/// </summary>
	public class CICEEUROPECommodityTouchlineInfo
	{
		//~ Instance Fields ............................................................................

		/// <summary>
		/// It is a Hashtable Object, which contains ICE Futures Touchline Record.
		/// </summary>
		private Hashtable m_objICEEUROPECommodityTouchlineInfoHashtable = new Hashtable();

		//~ Methods ....................................................................................

		/// <summary>
		/// This function Adds or updates the ICE Futures Touchline record into
		/// ICEEUROPECommodityTouchlineInfoHashtable.
		/// </summary>
		///  <param name ="f_objTickerPlantICEFuturesTouchline">
		///  TickerPlant ICE Futures Touchline Message.
		///  </param>
		///  <returns> 0 on successful completion otherwise -1.</returns>
		/// 
		public short AddOrUpdateICEEUROPECommodityTouchlineInfo(CTickerPlantICEFuturesTouchline  f_objTickerPlantICEFuturesTouchline)
		{
			String 	sICEEUROPECommodityTouchlineKey = "";

			// Segment and instrument type are fixed here rather than read from the message header,
			// so Get and Delete must pass the same 46 and 4 to find this entry.
			if (-1 == CreateKey(46, 4, f_objTickerPlantICEFuturesTouchline.m_nFTCode, ref sICEEUROPECommodityTouchlineKey))
			{
				CErrorLog.WriteLog("ICETouchlineInfo.cs", " AddOrUpdateICEEUROPECommodityTouchlineInfo()", 
					"CreateKey() Failed.", 31);
				return -1;
			}
			
			CICEEUROPECommodityTouchlineDetail objICEEUROPECommodityTouchlineDetail;
			// Checking first keeps Hashtable.Add below from throwing ArgumentException on a
			// duplicate key.
			if (1 == IsKeyExist(sICEEUROPECommodityTouchlineKey))
			{
				// An existing detail is updated in place, so anyone holding a reference to it sees
				// the new values.
				objICEEUROPECommodityTouchlineDetail = (CICEEUROPECommodityTouchlineDetail)
					m_objICEEUROPECommodityTouchlineInfoHashtable[sICEEUROPECommodityTouchlineKey];

				if (null != objICEEUROPECommodityTouchlineDetail)
				{	
					//Update the ICE Touchline Record.
					objICEEUROPECommodityTouchlineDetail.UpdateICEEUROPECommodityTouchlineDetail(f_objTickerPlantICEFuturesTouchline);
				}
			}
			else
			{
				objICEEUROPECommodityTouchlineDetail = new CICEEUROPECommodityTouchlineDetail(); 

				if (null != objICEEUROPECommodityTouchlineDetail)
				{
					//Update the ICE Touchline Record.
					objICEEUROPECommodityTouchlineDetail.UpdateICEEUROPECommodityTouchlineDetail(f_objTickerPlantICEFuturesTouchline);
					//Add this Record in the ICE Touchline Hashtable.
					m_objICEEUROPECommodityTouchlineInfoHashtable.Add(sICEEUROPECommodityTouchlineKey,
						objICEEUROPECommodityTouchlineDetail);
				}
			}
			return 0 ;
		}

		/// <summary>
		/// This function is Used to get the Key for the ICE Touchline_Hash.
		/// </summary>
		/// <param name ="f_nSegmentId">
		/// Represents the Segment Id.
		/// </param>
		/// <param name ="f_nInstrumentType">
		/// Represents the Instrument Type,e.g.,FUTIDX.
		/// </param>
		/// <param name ="f_nFTCode">
		/// Represents the 6-Digit Trading Code.
		/// </param>
		/// <param name ="f_strICEEUROPECommodityTouchlineKey">
		/// This is a ref parameter that will contain the Key created.
		/// </param>
		/// <returns> 0 on successful completion,otherwise -1 .</returns>
		/// 
		public static short CreateKey( int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, 
			ref string f_strICEEUROPECommodityTouchlineKey)
		{
			// Builds the key as "segment|type|code". For example, 46, 4 and 123456 give
			// "46|4|123456". The separator stops different number runs from producing the same
			// text. This method always returns 0.
			f_strICEEUROPECommodityTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
			return 0;
		}


		/// <summary>
		/// This function checks whether a value already exists in the hashtable or not.
		/// if yes, then returns 1 if not it returns 0.
		/// </summary>
		/// <param name ="f_strICEEUROPECommodityTouchlineKey">
		/// Represents the Unique Key to search in the ICE Touchline_Hash.
		/// </param>
		///<returns>
		/// 0 if Key doesn't exists in the ICE Touchline_Hash,1 if Key exists in the ICE Touchline_Hash
		/// </returns>
		///	  
		private short IsKeyExist(String f_strICEEUROPECommodityTouchlineKey)
		{
			// Uses ContainsKey rather than the indexer, because the indexer returns null for a
			// missing key, which cannot be told apart from a stored null.
			if (!m_objICEEUROPECommodityTouchlineInfoHashtable.ContainsKey(f_strICEEUROPECommodityTouchlineKey))
			{
				// Key Doesn't Exist
				return 0;
			}
			else
			{
				//Key Exist
				return 1;
			}
		}

		/// <summary>
		/// This function gets the ICE-EUROPE Touchline record from
		/// ICEEUROPECommodityTouchlineHashtable for the given ICE-EUROPE Token.
		/// </summary>
		/// <param name = "f_nFTCode">6-Digit Trading Code.</param>
		/// <param name = "f_btExchangeSymbol">Exchange Symbol for the instrument.</param>
		/// <param name = "f_objTickerPlantICEFuturesTouchline">ICE-EUROPE TickerPlant Object, 
		/// which receives the record we retreive form the hashtable.</param>
		/// <returns> 0 on successful completion otherwise -1.</returns>
		public short GetICEEUROPECommodityTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol,
			CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
		{
			String sICEEUROPECommodityTouchlineKey = "";
			CICEEUROPECommodityTouchlineDetail objICEEUROPECommodityTouchlineDetail = new CICEEUROPECommodityTouchlineDetail();

			if (-1 == CreateKey(46, 4, f_nFTCode, ref sICEEUROPECommodityTouchlineKey))
			{
				CErrorLog.WriteLog("ICETouchlineInfo.cs", " GetICEEUROPECommodityTouchlineInfo()", 
					"CreateKey() Failed.", 31);
				return -1;
			}

			// Returns -1 when no entry exists for the trading code. The caller's object is then
			// left unchanged.
			if (1 == IsKeyExist(sICEEUROPECommodityTouchlineKey))
			{
				objICEEUROPECommodityTouchlineDetail = (CICEEUROPECommodityTouchlineDetail)
					m_objICEEUROPECommodityTouchlineInfoHashtable[sICEEUROPECommodityTouchlineKey];

				if (null != objICEEUROPECommodityTouchlineDetail)
				{

					//Retreive the record with the given ICE Token and update the TickerPlant Object parameter.
					if (-1 == objICEEUROPECommodityTouchlineDetail.GetICEEUROPECommodityTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantICEFuturesTouchline))
					{
						return -1;
					}
				}
			}
			else
			{
				return -1;
			}

			return 0;
		}


		/// <summary>
		/// This function deletes the ICE Commodity Touchline record from
		/// m_objICEEUROPECommodityTouchlineInfoHashtable.
		/// </summary>
		/// <param name = "f_nFTCode">6-Digit Trading Code.</param>
		/// <param name = "f_btExchangeSymbol">Exchange Symbol for the instrument.</param>
		/// <returns> 0 on successful completion otherwise -1.</returns>
		/// 
		public short DeleteICEEUROPECommodityTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			String sICEEUROPECommodityTouchlineKey = "";

			if (-1 == CreateKey(46, 4, f_nFTCode, ref sICEEUROPECommodityTouchlineKey))
			{
				CErrorLog.WriteLog("ICETouchlineInfo.cs", " DeleteICEEUROPECommodityTouchlineInfo()", 
					"CreateKey() Failed.", 31);
				return -1;
			}

			// An absent key counts as failure (-1), not as an already-deleted record.
			if (1 == IsKeyExist(sICEEUROPECommodityTouchlineKey))
			{
				CICEEUROPECommodityTouchlineDetail objICEEUROPECommodityTouchlineDetail;

				objICEEUROPECommodityTouchlineDetail = (CICEEUROPECommodityTouchlineDetail)
					m_objICEEUROPECommodityTouchlineInfoHashtable[sICEEUROPECommodityTouchlineKey];

				if (null != objICEEUROPECommodityTouchlineDetail)
				{				
					//Delete the Touchline record for the given ICE Token from Touchline_Hash.
					if (-1 == objICEEUROPECommodityTouchlineDetail.DeleteICEEUROPECommodityTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
					{
						return -1;
					}

					// The outer entry is removed only when its detail holds no more records. Other
					// records under the same trading code keep the key alive.
					if (0 == objICEEUROPECommodityTouchlineDetail.GetDetailHashCount())
					{
						m_objICEEUROPECommodityTouchlineInfoHashtable.Remove(sICEEUROPECommodityTouchlineKey);
					}
				}

			}
			else
			{
				return -1;
			}

			return 0;
		}
		/// <summary>
		/// This Function is Used to Convert the InfoFeed ICE Futures Touchline Structure Object to
		/// the TickerPlant ICE Futures Touchline Message Object.
		/// </summary>
		///  <param name ="f_stInfoFeedICEFuturesTouchline">
		///  Represents InfoFeed ICE Futures Touchline Object.
		///  </param>
		/// <param name ="f_objTickerPlantICEFuturesTouchline">
		/// This Parameter receives the converted TickerPlant ICE Futures Touchline.
		/// </param>
		/// <returns> 0 on successful completion otherwise -1</returns>
		public short ConvertStructToClassInfo(tagInfoFeedICEFuturesTouchline f_stInfoFeedICEFuturesTouchline,
			CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
		{
			// The caller must pass a message whose header, OHLC and bid/ask objects already exist.
			// This method only assigns fields and creates nothing.
			f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType	=	f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.InstrumentType;	
			f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory	=	f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgCategory;		
			// The message code is always set to 1, whatever the feed header carries.
			f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgCode		=	1;							
			f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgLength		=	f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgLength;		
			f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp	=	f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgTimeStamp;		
			f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nSegmentId		=	f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.SegmentId;		
			// The 11 version bytes are copied only when the feed supplies them. Otherwise the
			// destination keeps whatever bytes it already held, so a reused message object can
			// carry over an older version.
			if(null != f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgVersion)
			{
				System.Buffer.BlockCopy(f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.MsgVersion,0,
					f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion,0,11);
			}
			// Copies exactly five bid/ask levels. Both the feed array and the message array must
			// hold at least five elements, with each message element already created, or indexing
			// throws.
			for (int lp=0; lp<5; lp++)
			{
				f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[lp].m_nBidVolume =
					f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[lp].BidVolume;
				f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[lp].m_nBidRate   =
					f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[lp].BidRate;
				f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[lp].m_nAskRate   =
					f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[lp].AskRate;
				f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[lp].m_nAskVolume =
					f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[lp].AskVolume;
				f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[lp].m_nBidOrder =
					f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[lp].BidOrder;
				f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[lp].m_nAskOrder   =
					f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[lp].AskOrder;
			}
			f_objTickerPlantICEFuturesTouchline.m_nContractExpiry				=	f_stInfoFeedICEFuturesTouchline.ContractExpiry;
			f_objTickerPlantICEFuturesTouchline.m_nFTCode						=	f_stInfoFeedICEFuturesTouchline.FTCode;
			f_objTickerPlantICEFuturesTouchline.m_nLastTradedRate				=	f_stInfoFeedICEFuturesTouchline.LastTradedRate;
			f_objTickerPlantICEFuturesTouchline.m_nLastTradedTime				=	f_stInfoFeedICEFuturesTouchline.LastTradedTime;
			f_objTickerPlantICEFuturesTouchline.m_nLastTradedVolume				=	f_stInfoFeedICEFuturesTouchline.LastTradedVolume;
			f_objTickerPlantICEFuturesTouchline.m_nLimitHighPrice				=	f_stInfoFeedICEFuturesTouchline.LimitHighPrice;
			f_objTickerPlantICEFuturesTouchline.m_nLimitLowPrice				=	f_stInfoFeedICEFuturesTouchline.LimitLowPrice;
			f_objTickerPlantICEFuturesTouchline.m_nNetChange					=	f_stInfoFeedICEFuturesTouchline.NetChange;
			f_objTickerPlantICEFuturesTouchline.m_nOpenInterest					=	f_stInfoFeedICEFuturesTouchline.OpenInterest;
			f_objTickerPlantICEFuturesTouchline.m_nPercentNetChange				=	f_stInfoFeedICEFuturesTouchline.PercentNetChange;
			f_objTickerPlantICEFuturesTouchline.m_nPreviousCloseRate			=	f_stInfoFeedICEFuturesTouchline.PreviousCloseRate;
			f_objTickerPlantICEFuturesTouchline.m_nPriceMultiplier     			=	f_stInfoFeedICEFuturesTouchline.PriceMultiplier;
			f_objTickerPlantICEFuturesTouchline.m_nSessionIndicator     		=	f_stInfoFeedICEFuturesTouchline.SessionIndicator;
			f_objTickerPlantICEFuturesTouchline.m_nStrikePrice					=	f_stInfoFeedICEFuturesTouchline.StrikePrice;
			f_objTickerPlantICEFuturesTouchline.m_nStrikePriceMultiplier		=	f_stInfoFeedICEFuturesTouchline.StrikePriceMultiplier;
			f_objTickerPlantICEFuturesTouchline.m_nTotalVolumeTraded			=	f_stInfoFeedICEFuturesTouchline.TotalVolumeTraded;
			f_objTickerPlantICEFuturesTouchline.m_nVWAP							=	f_stInfoFeedICEFuturesTouchline.VWAP;
			f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nOpenRate	= f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.OpenRate;
			f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate	= f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.LowRate;
			f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate	= f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.HighRate;
			f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate	= f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.CloseRate;
			// Buffer.BlockCopy throws ArgumentNullException on a null array and ArgumentException
			// when either array is shorter than the count. So Symbol and ExchangeSymbol need at
			// least 21 bytes and OptionType at least 3, on both sides.
			System.Buffer.BlockCopy(f_stInfoFeedICEFuturesTouchline.Symbol,0,
				f_objTickerPlantICEFuturesTouchline.m_btSymbol,0,21);
			System.Buffer.BlockCopy(f_stInfoFeedICEFuturesTouchline.OptionType,0,
				f_objTickerPlantICEFuturesTouchline.m_btOptionType,0,3);
			System.Buffer.BlockCopy(f_stInfoFeedICEFuturesTouchline.ExchangeSymbol,0,
				f_objTickerPlantICEFuturesTouchline.m_btExchangeSymbol,0,21);
			f_objTickerPlantICEFuturesTouchline.m_nSettlementDate				=	f_stInfoFeedICEFuturesTouchline.SettlementDate;
			f_objTickerPlantICEFuturesTouchline.m_nSettlementPrice				=	f_stInfoFeedICEFuturesTouchline.SettlementPrice;
			return 0;
		}


		/// <summary>
		/// This function update the ICE Futures Touchline into
		///	m_objICEEUROPECommodityTouchlineInfoHashtable.
		/// </summary>
		/// <param name ="f_objTickerPlantICEFutureTouchline">
		/// This is in ICE_TickerPlant Futures Touchline Message.
		/// </param>
		/// <returns> 0 on successful completion otherwise -1 </returns>
		/// 
		public short UpdateICEEUROPECommodityTouchlineInfo(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFutureTouchline )
		{
			// Adds the record when its key is new and updates it otherwise, logging when that
			// fails.
			if (-1 == AddOrUpdateICEEUROPECommodityTouchlineInfo(f_objTickerPlantICEFutureTouchline))
			{
				CErrorLog.WriteLog("ICETouchlineInfo.cs", "UpdateICEEUROPECommodityTouchlineInfo()",
					"AddOrUpdateICEEUROPECommodityTouchlineInfo() Failed.", 31);
				return -1;
			}
			return 0;
		}		


		/// <summary>
		/// This function is used to clear the instance objects before exiting the application.
		/// </summary>
		/// <returns> 0 on successful completion otherwise -1.</returns>
		/// 
		public short CleanUp()
		{
			CICEEUROPECommodityTouchlineDetail objICEEUROPECommodityTouchlineDetail;
			IDictionaryEnumerator aIDictionaryEnumerator = m_objICEEUROPECommodityTouchlineInfoHashtable.GetEnumerator();

			// Each detail releases its own records before the table is cleared. A null value
			// stored in the table would throw NullReferenceException here.
			while(aIDictionaryEnumerator.MoveNext())
			{
				objICEEUROPECommodityTouchlineDetail = (CICEEUROPECommodityTouchlineDetail)aIDictionaryEnumerator.Value;
				objICEEUROPECommodityTouchlineDetail.CleanUp();
			}

			// After Clear the table is empty but still usable, so later adds start from nothing.
			m_objICEEUROPECommodityTouchlineInfoHashtable.Clear();
			
			return 0;
	  	}
	}
}
