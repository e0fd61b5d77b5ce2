/*
 * Holds one additional-info record per futures contract, with previous-session, week, month,
 * 52-week and lifetime figures, in a hashtable keyed by segment, instrument type, FT code and
 * exchange symbol. ConvertStructToClassInfo fills such a record from a feed struct, and it can
 * then be stored with the class-typed AddOrUpdateICEFuturesAdditionalDetail overload, which keeps
 * the caller's object itself. The touchline overload later widens the stored 52-week and lifetime
 * extremes in place, so it only has an effect after a record has been stored under the same key.
 * GetICEFuturesAdditionalDetail hands back the stored object, so changes the caller makes to it
 * show up in the table.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_ICE
{	
	/// <summary>
	/// Summary description for CICEFuturesAdditionalInfo.
	/// </summary>
	class CICEFuturesAdditionalInfo
	{
		/// <summary>
		/// Values are CTickerPlantICEFuturesAdditional references: the table holds the objects it
		/// was given, so a change made through any reference is seen by every later reader.
		/// </summary>
		private Hashtable m_objICEFuturesAdditionalInfoHashtable = new Hashtable();

		public short AddOrUpdateICEFuturesAdditionalDetail (CTickerPlantICEFuturesAdditional f_objTickerPlantICEFuturesAdditional)
		{

			string strICEFuturesAdditionalKey = "";

			// The key takes segment and instrument type from the record's own header, so the
			// header must be filled before the record is stored; ConvertStructToClassInfo does
			// this.
			if (-1 == CreateKey (f_objTickerPlantICEFuturesAdditional.m_objTickerPlantMsgHeader.m_nSegmentId,
				f_objTickerPlantICEFuturesAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType,
				f_objTickerPlantICEFuturesAdditional.m_nFTCode,
				f_objTickerPlantICEFuturesAdditional.m_btExchangeSymbol,
				ref strICEFuturesAdditionalKey)) 
			{
				CErrorLog.WriteLog ("ICEFuturesAdditionalInfo.cs", 
					"     AddOrUpdateICEFuturesAdditionalDetail()",
					" CreateKey() Failed.", 
					31);
			
				return -1;
			}

			// For an existing key the old record is replaced outright by the new reference, and no
			// field of the old record carries over.
			if (1 == IsKeyExist (strICEFuturesAdditionalKey)) 
			{
				m_objICEFuturesAdditionalInfoHashtable[strICEFuturesAdditionalKey] = f_objTickerPlantICEFuturesAdditional;				
				return 0;
			}
			else
			{
				m_objICEFuturesAdditionalInfoHashtable.Add (strICEFuturesAdditionalKey, f_objTickerPlantICEFuturesAdditional);								
				return 0;
			}
		}


		/// <summary>
		/// Method updates the Week high/low and Life time high/low of Futures.
		/// </summary>
		public short AddOrUpdateICEFuturesAdditionalDetail (tagInfoFeedICEFuturesTouchline f_stInfoFeedICEFuturesTouchline)
		{
			// The key parts come from the touchline header and body, so they must match the values
			// the additional record was stored under, or the update is skipped with -1.
			string strICEFuturesAdditionalKey = "";

			if (-1 == CreateKey (f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.SegmentId,
				f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader.InstrumentType,
				f_stInfoFeedICEFuturesTouchline.FTCode,
				f_stInfoFeedICEFuturesTouchline.ExchangeSymbol,
				ref strICEFuturesAdditionalKey)) 
			{
				CErrorLog.WriteLog ("ICEFuturesAdditionalInfo.cs", 
					"     AddOrUpdateICEFuturesAdditionalDetail()",
					" CreateKey() Failed.", 
					31);
			
				return -1;
			}

			if (1 == IsKeyExist (strICEFuturesAdditionalKey)) 
			{
				CTickerPlantICEFuturesAdditional objTickerPlantICEFuturesAdditional = (CTickerPlantICEFuturesAdditional) m_objICEFuturesAdditionalInfoHashtable [strICEFuturesAdditionalKey];

				// A rate of zero or below is ignored, and a stored extreme of zero counts as not
				// yet known and is never moved here. Example: a stored 52-week high of 1500 with
				// HighRate 1520 becomes 1520, while HighRate 1490 leaves 1500.
				if (f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.HighRate > 0)
				{
					if ((objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice != 0) &&
						(objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice < f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.HighRate))
					{
						objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.HighRate;
					}

					if ((objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice != 0) &&
						(objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice < f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.HighRate))
					{
						objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.HighRate;
					}
				}

				// Lows move the other way: a stored 52-week low of 900 with LowRate 880 becomes
				// 880, while LowRate 910 leaves 900.
				if (f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.LowRate > 0)
				{
					if ((objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice != 0) &&
						(objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice > f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.LowRate))
					{
						objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.LowRate;
					}

					if ((objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice != 0) &&
						(objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice > f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.LowRate))
					{
						objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice = f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.LowRate;
					}
				}

				return 0;
			}

			// With no record for the key there is nothing to widen, so the touchline data is not
			// stored and -1 is returned.
			return -1;
		}


		public short DeleteICEFuturesAdditionalInfo (int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			string strICEFuturesAdditionalKey = "";
			CTickerPlantICEFuturesAdditional objTickerPlantICEFuturesAdditional = new CTickerPlantICEFuturesAdditional ();

			if (-1 == CreateKey (f_nSegmentId,
				f_nInstrumentType,
				f_nFTCode,
				f_btExchangeSymbol,
				ref strICEFuturesAdditionalKey)) 
			{
				CErrorLog.WriteLog ("ICEFuturesAdditionalInfo.cs", 
					" DeleteICEFuturesAdditionalInfo()",
					" CreateKey() Failed.", 
					31);
			
				return -1;
			}

			// A key that is not in the table returns -1, so the caller can tell a delete that did
			// nothing from a real removal.
			if (1 == IsKeyExist (strICEFuturesAdditionalKey)) 
			{
				objTickerPlantICEFuturesAdditional = (CTickerPlantICEFuturesAdditional) m_objICEFuturesAdditionalInfoHashtable [strICEFuturesAdditionalKey];
				
 				if (null != objTickerPlantICEFuturesAdditional) 
 				{
 					m_objICEFuturesAdditionalInfoHashtable.Remove (strICEFuturesAdditionalKey);			
 				}
			}
			else
			{
				return -1;
			}

			return 0;
		}


		public static short CreateKey (int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, 
			byte[] f_btExchangeSymbol, ref string f_strICEFuturesAdditionalKey)
		{	
			// The key has the same shape as in the FAO touchline table, for example 3|2|1234|ABC
			// when RemoveTrailingNullChar returns ABC, but here segment and instrument type come
			// from the arguments.
			f_strICEFuturesAdditionalKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() 
											+ '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol).ToString();
			
			return 0;
		}


		private short IsKeyExist (string f_strBSEEQAdditionalKey)
		{			
			if (false == (m_objICEFuturesAdditionalInfoHashtable.ContainsKey (f_strBSEEQAdditionalKey))) 
			{
				return 0;
			}
			
			return 1;
		}

		public short CleanUp()
		{
			m_objICEFuturesAdditionalInfoHashtable.Clear ();
			return 0;
		}


		/// <summary>
		/// On success the ref argument is set to the stored object itself. On a miss it keeps
		/// whatever the caller passed in, and the method returns -1.
		/// </summary>
		public short GetICEFuturesAdditionalDetail (int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, 
			byte[] f_btExchangeSymbol, ref CTickerPlantICEFuturesAdditional f_objTickerPlantICEFuturesAddditional)
		{
			string strICEFuturesAdditionalKey = "";

			if (-1 == CreateKey (f_nSegmentId,
				f_nInstrumentType,
				f_nFTCode,
				f_btExchangeSymbol,
				ref strICEFuturesAdditionalKey)) 
			{
				CErrorLog.WriteLog ("ICEFuturesAdditionalInfo.cs", 
					" GetICEFuturesAdditionalDetail()",
					" CreateKey() Failed.", 
					31);
			
				return -1;
			}

			if (1 == IsKeyExist (strICEFuturesAdditionalKey)) 
			{
				f_objTickerPlantICEFuturesAddditional = (CTickerPlantICEFuturesAdditional) m_objICEFuturesAdditionalInfoHashtable [strICEFuturesAdditionalKey];
			}
			else
			{
				return -1;
			}

			return 0;
		}


		public int GetDetailHashCount ()
		{
			return(m_objICEFuturesAdditionalInfoHashtable.Count);
		}

		/// <summary>
		/// Fills the header and the previous-session and week fields from the feed struct. The
		/// 52-week, lifetime and month extremes are also taken from the struct, and negative values
		/// are clamped to zero.
		/// </summary>
		public short ConvertStructToClassInfo (tagInfoFeedICEFuturesAdditionalInfo f_stInfoFeedICEFuturesAdditionlInfo, 
			CTickerPlantICEFuturesAdditional f_objTickerPlantICEFuturesAdditional)
		{
			// Header fields come from the feed header, except the message code, which is set to
			// 90035 whatever the feed carried.
			f_objTickerPlantICEFuturesAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEFuturesAdditionlInfo.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantICEFuturesAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEFuturesAdditionlInfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantICEFuturesAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEFuturesAdditionlInfo.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantICEFuturesAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 90035;
			f_objTickerPlantICEFuturesAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEFuturesAdditionlInfo.InfoFeedMsgHeader.MsgTimeStamp;
			// BlockCopy copies exactly 12 bytes, so both version arrays must be at least that
			// long, or it throws an ArgumentException.
			System.Buffer.BlockCopy(f_stInfoFeedICEFuturesAdditionlInfo.InfoFeedMsgHeader.MsgVersion, 0,
				f_objTickerPlantICEFuturesAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			f_objTickerPlantICEFuturesAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEFuturesAdditionlInfo.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantICEFuturesAdditional.m_nContractExpiry = f_stInfoFeedICEFuturesAdditionlInfo.ContractExpiry;
			f_objTickerPlantICEFuturesAdditional.m_nFTCode = f_stInfoFeedICEFuturesAdditionlInfo.FTCode;
			f_objTickerPlantICEFuturesAdditional.m_nPrevATP = f_stInfoFeedICEFuturesAdditionlInfo.PrevATP;
			f_objTickerPlantICEFuturesAdditional.m_nPrevClosePrice = f_stInfoFeedICEFuturesAdditionlInfo.PrevClosePrice;
			f_objTickerPlantICEFuturesAdditional.m_nPreviousHighRate = f_stInfoFeedICEFuturesAdditionlInfo.PreviousHighRate;
			f_objTickerPlantICEFuturesAdditional.m_nPreviousLowRate = f_stInfoFeedICEFuturesAdditionlInfo.PreviousLowRate;
			f_objTickerPlantICEFuturesAdditional.m_nPreviousOpenRate = f_stInfoFeedICEFuturesAdditionlInfo.PreviousOpenRate;
			f_objTickerPlantICEFuturesAdditional.m_nPrevLTP = f_stInfoFeedICEFuturesAdditionlInfo.PrevLTP;
			f_objTickerPlantICEFuturesAdditional.m_nPrevNoOfTrades = f_stInfoFeedICEFuturesAdditionlInfo.PrevNoOfTrades;
			f_objTickerPlantICEFuturesAdditional.m_nPrevOpenInterest = f_stInfoFeedICEFuturesAdditionlInfo.PrevOpenInterest;
			f_objTickerPlantICEFuturesAdditional.m_nPrevSettlementPrice = f_stInfoFeedICEFuturesAdditionlInfo.PrevSettlementPrice;
			f_objTickerPlantICEFuturesAdditional.m_nPrevTotalTradeValue = f_stInfoFeedICEFuturesAdditionlInfo.PrevTotalTradeValue;
			f_objTickerPlantICEFuturesAdditional.m_nPrevTotalVolumeTraded = f_stInfoFeedICEFuturesAdditionlInfo.PrevTotalVolumeTraded;
			f_objTickerPlantICEFuturesAdditional.m_nPrevWAP = f_stInfoFeedICEFuturesAdditionlInfo.PrevWAP;
			f_objTickerPlantICEFuturesAdditional.m_nPriceMultiplier = f_stInfoFeedICEFuturesAdditionlInfo.PriceMultiplier;
			f_objTickerPlantICEFuturesAdditional.m_nStrikePrice = f_stInfoFeedICEFuturesAdditionlInfo.StrikePrice;
			f_objTickerPlantICEFuturesAdditional.m_nStrikePriceMultiplier = f_stInfoFeedICEFuturesAdditionlInfo.StrikePriceMultiplier;
			f_objTickerPlantICEFuturesAdditional.m_nWeekClosePrice = f_stInfoFeedICEFuturesAdditionlInfo.WeekClosePrice;
			f_objTickerPlantICEFuturesAdditional.m_nWeekHighPrice = f_stInfoFeedICEFuturesAdditionlInfo.WeekHighPrice;
			f_objTickerPlantICEFuturesAdditional.m_nWeekLowPrice = f_stInfoFeedICEFuturesAdditionlInfo.WeekLowPrice;
			f_objTickerPlantICEFuturesAdditional.m_nWeekTotalTradedQty = f_stInfoFeedICEFuturesAdditionlInfo.WeekTotalTradedQty;
			f_objTickerPlantICEFuturesAdditional.m_nWeekTotalTradeValue = f_stInfoFeedICEFuturesAdditionlInfo.WeekTotalTradeValue;
			f_objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice = f_stInfoFeedICEFuturesAdditionlInfo.Week52HighPrice;
			f_objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice = f_stInfoFeedICEFuturesAdditionlInfo.Week52LowPrice;
			f_objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice = f_stInfoFeedICEFuturesAdditionlInfo.LifeTimeHighPrice;
			f_objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice = f_stInfoFeedICEFuturesAdditionlInfo.LifeTimeLowPrice;
			f_objTickerPlantICEFuturesAdditional.m_nMonthHighPrice = f_stInfoFeedICEFuturesAdditionlInfo.MonthHighPrice;
			f_objTickerPlantICEFuturesAdditional.m_nMonthLowPrice = f_stInfoFeedICEFuturesAdditionlInfo.MonthLowPrice;

			// Only these six extremes are clamped. A clamped zero then reads as unknown in the
			// touchline overload, which never moves a zero extreme.
			if (f_objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice < 0)
			{
				f_objTickerPlantICEFuturesAdditional.m_nWeek52HighPrice = 0;
			}
			if (f_objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice < 0)
			{
				f_objTickerPlantICEFuturesAdditional.m_nWeek52LowPrice = 0;
			}
			if (f_objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice < 0)
			{
				f_objTickerPlantICEFuturesAdditional.m_nLifeTimeHighPrice = 0;
			}
			if (f_objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice < 0)
			{
				f_objTickerPlantICEFuturesAdditional.m_nLifeTimeLowPrice = 0;
			}
			if (f_objTickerPlantICEFuturesAdditional.m_nMonthHighPrice < 0)
			{
				f_objTickerPlantICEFuturesAdditional.m_nMonthHighPrice = 0;
			}
			if (f_objTickerPlantICEFuturesAdditional.m_nMonthLowPrice < 0)
			{
				f_objTickerPlantICEFuturesAdditional.m_nMonthLowPrice = 0;
			}
			
			// The symbol and exchange-symbol copies take 21 bytes each and the option type takes
			// 3, so the target arrays must already exist at those lengths. The exchange symbol
			// copied here later becomes part of the table key.
			System.Buffer.BlockCopy(f_stInfoFeedICEFuturesAdditionlInfo.Symbol, 0,
				f_objTickerPlantICEFuturesAdditional.m_btSymbol, 0, 21);
			System.Buffer.BlockCopy(f_stInfoFeedICEFuturesAdditionlInfo.ExchangeSymbol, 0,
				f_objTickerPlantICEFuturesAdditional.m_btExchangeSymbol, 0, 21);
			System.Buffer.BlockCopy(f_stInfoFeedICEFuturesAdditionlInfo.OptionType, 0,
				f_objTickerPlantICEFuturesAdditional.m_btOptionType, 0, 3);

			return 0;
		}

	}
}
