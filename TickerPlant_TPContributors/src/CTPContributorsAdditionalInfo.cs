/*
 * Keeps one FOREX additional-info record per instrument in a Hashtable keyed by segment,
 * instrument type, FTCode and composite symbol text. ConvertStructToClassInfo fills a
 * caller-supplied object from the feed struct. The object overload of
 * AddOrUpdateTPContributorsAdditionalDetail then stores that object or replaces the old one. After
 * that, touchline ticks can only widen the 52-week and lifetime high/low of a record already
 * stored. Every method rebuilds the same string key with CreateKey and reports 0 on success and -1
 * on failure.
 */
using System;
using System.Collections;
using TickerPlant_Common;
namespace TickerPlant_TPContributors
{
	public class CTPContributorsAdditionalInfo
	{
		#region private data memebers
		/// <summary>
		/// Maps the CreateKey string to its CTickerPlantTPContributorsFOREXAdditional. A Hashtable
		/// holds no duplicate keys, so each instrument has at most one entry.
		/// </summary>
		private Hashtable m_objTPContributorsAdditionalInfoHashtable = new Hashtable();
		#endregion
		#region public methods
		/// <summary>
		/// Only adjusts a record that already exists. A touchline whose key is not yet stored is
		/// not added and returns -1, so the full record has to be stored first through the other
		/// overload.
		/// </summary>
		public short AddOrUpdateTPContributorsAdditionalDetail(tagInfoFeedTPContributorsFOREXTouchline f_stInfoFeedTPContributorsFOREXTouchline)
		{
			string l_strKey="";
			// The key always uses the FOREX segment and the FOREX_SPOT type, whatever the
			// touchline carries, so only records stored under those two values can match.
			if(-1 == CreateKey((int)SEGMENT.SEGMENT_FOREX,(int)INSTRUMENTTYPE.FOREX_SPOT,f_stInfoFeedTPContributorsFOREXTouchline.FTCode,f_stInfoFeedTPContributorsFOREXTouchline.CompositeSymbol,ref l_strKey))
			{
				CErrorLog.WriteLog(@"TPContributorsAdditionalInfo.cs","AddOrUpdateTPContributorsAdditionalDetail()","CreateKey() Failed.",(short)LOGLEVEL.MAX);
				return -1;
			}
			if(1==IsKeyExist(l_strKey))
			{
				CTickerPlantTPContributorsFOREXAdditional l_objTickerPlantTPContributorsAdditional = (CTickerPlantTPContributorsFOREXAdditional)m_objTPContributorsAdditionalInfoHashtable[l_strKey];
				// A high of zero or below is ignored. Example: with a stored 52-week high of 1500,
				// an incoming high of 1520 stores 1520 and a new timestamp, while an incoming 1490
				// changes nothing.
				if(f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.HighPrice > 0)
				{
					// A stored zero counts as not set and stays zero here; only a non-zero value
					// already held from the full record can be raised.
					if(l_objTickerPlantTPContributorsAdditional.m_nWeek52HighPrice != 0)
					{
						if(l_objTickerPlantTPContributorsAdditional.m_nWeek52HighPrice < f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.HighPrice)
						{
							l_objTickerPlantTPContributorsAdditional.m_nWeek52HighPrice = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.HighPrice;
							l_objTickerPlantTPContributorsAdditional.m_nWeek52HighMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
						}
					}
					// The lifetime high is raised the same way, but no timestamp is kept for it.
					if(l_objTickerPlantTPContributorsAdditional.m_nLifeTimeHighPrice != 0)
					{
						if(l_objTickerPlantTPContributorsAdditional.m_nLifeTimeHighPrice < f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.HighPrice)
						{
							l_objTickerPlantTPContributorsAdditional.m_nLifeTimeHighPrice = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.HighPrice;
						}
					}
				}
				// This mirrors the high branch. Example: with a stored 52-week low of 1200, an
				// incoming 1180 stores 1180 and stamps the time, while 1250 changes nothing; a
				// stored zero low is left alone.
				if(f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.LowPrice > 0)
				{
					if(l_objTickerPlantTPContributorsAdditional.m_nWeek52LowPrice != 0)
					{
						if(l_objTickerPlantTPContributorsAdditional.m_nWeek52LowPrice > f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.LowPrice)
						{
							l_objTickerPlantTPContributorsAdditional.m_nWeek52LowPrice = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.LowPrice;
							l_objTickerPlantTPContributorsAdditional.m_nWeek52LowMsgTimeStamp = CCommonFunctions.CurrentTimeStamp;
						}
					}
					if(l_objTickerPlantTPContributorsAdditional.m_nLifeTimeLowPrice != 0)
					{
						if(l_objTickerPlantTPContributorsAdditional.m_nLifeTimeLowPrice > f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.LowPrice)
						{
							l_objTickerPlantTPContributorsAdditional.m_nLifeTimeLowPrice = f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.LowPrice;
						}
					}
				}
				return 0;
			}
			return -1;
		}
		/// <summary>
		/// Stores the given record under its key: an existing entry for the same FTCode and symbol
		/// is overwritten, and otherwise a new entry is added.
		/// </summary>
		public short AddOrUpdateTPContributorsAdditionalDetail(CTickerPlantTPContributorsFOREXAdditional f_objTickerPlantTPContributorsFOREXAdditional)
		{
			string l_strKey="";
			if(-1 == CreateKey((int)SEGMENT.SEGMENT_FOREX,(int)INSTRUMENTTYPE.FOREX_SPOT,f_objTickerPlantTPContributorsFOREXAdditional.m_nFTCode,f_objTickerPlantTPContributorsFOREXAdditional.m_btCompositeSymbol,ref l_strKey))
			{
				CErrorLog.WriteLog(@"TPContributorsAdditionalInfo.cs","AddOrUpdateTPContributorsAdditionalDetail()","CreateKey() Failed.",(short)LOGLEVEL.MAX);
				return -1;
			}
			// The check comes first because Hashtable.Add throws ArgumentException on a key
			// already present, while the indexer assignment replaces the value.
			if(1==IsKeyExist(l_strKey))
			{
				m_objTPContributorsAdditionalInfoHashtable[l_strKey] = f_objTickerPlantTPContributorsFOREXAdditional;

			}
			else
			{
				m_objTPContributorsAdditionalInfoHashtable.Add(l_strKey,f_objTickerPlantTPContributorsFOREXAdditional);
			}
			return 0;
		}
		/// <summary>
		/// Unlike the other methods, this one takes segment and instrument type from the caller. It
		/// removes a record only when those match the FOREX and FOREX_SPOT values used at insert,
		/// and it returns -1 when no entry has the key.
		/// </summary>
		public short DeleteTPContributorsAdditionalInfo(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,byte[] f_btCompositeSymbol)
		{
			string l_strKey="";
			CTickerPlantTPContributorsFOREXAdditional l_objTickerPlantTPContributorsAdditional = new CTickerPlantTPContributorsFOREXAdditional();
			if(-1 == CreateKey(f_nSegmentId,f_nInstrumentType,f_nFTCode,f_btCompositeSymbol,ref l_strKey))
			{
				CErrorLog.WriteLog(@"TPContributorsAdditionalInfo.cs"," DeleteTPContributorsAdditionalInfo()"," CreateKey() Failed.",(short)LOGLEVEL.MAX);
				return -1;
			}
			if(1==IsKeyExist(l_strKey))
			{
				l_objTickerPlantTPContributorsAdditional = (CTickerPlantTPContributorsFOREXAdditional)m_objTPContributorsAdditionalInfoHashtable[l_strKey];
				// If the key maps to null, nothing is removed, yet the call still returns 0.
				if(null != l_objTickerPlantTPContributorsAdditional)
				{
					m_objTPContributorsAdditionalInfoHashtable.Remove(l_strKey);
				}
			}
			else
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Builds the pipe-separated key: segment, instrument type and FTCode as decimal text, then
		/// the symbol text from RemoveTrailingNullChar. For example, segment 3, type 4, FTCode 101
		/// and symbol ABC give "3|4|101|ABC".
		/// </summary>
		public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,byte[] f_btCompositeSymbol,ref string f_strTPContributorsAdditional)
		{
			f_strTPContributorsAdditional = ((Int32)f_nSegmentId).ToString()+'|'+((Int32)f_nInstrumentType).ToString()+'|'+((Int32)f_nFTCode).ToString()+'|'+CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
			return 0;
		}
		/// <summary>
		/// Returns 1 when the key is present and 0 otherwise; every caller in this class tests
		/// against 1.
		/// </summary>
		private short IsKeyExist(string f_strTPContributorsAdditionalKey)
		{
			if(false == m_objTPContributorsAdditionalInfoHashtable.ContainsKey(f_strTPContributorsAdditionalKey))
			{
				return 0;
			}
			return 1;
		}
		public short CleanUp()
		{
				m_objTPContributorsAdditionalInfoHashtable.Clear();
			return 0;
		}
		/// <summary>
		/// On a hit, sets the ref argument to the table's entry in place of whatever the caller
		/// passed. On a miss it returns -1 and leaves the argument as it was.
		/// </summary>
		public short GetTPContributorsAdditionalDetail(int f_nFTCode,byte[] f_btCompositeSymbol,ref CTickerPlantTPContributorsFOREXAdditional f_objTickerPlantTPContributorsFOREXAdditional)
		{
			string l_strKey="";
			if(-1 == CreateKey((int)SEGMENT.SEGMENT_FOREX,(int)INSTRUMENTTYPE.FOREX_SPOT,f_nFTCode,f_btCompositeSymbol,ref l_strKey))
			{
				CErrorLog.WriteLog(@"TPContributorsAdditionalInfo.cs"," GetTPContributorsAdditionalDetail()"," CreateKey() Failed.",(short)LOGLEVEL.DEBUG);
				return -1;
			}
			if(1==IsKeyExist(l_strKey))
			{
				f_objTickerPlantTPContributorsFOREXAdditional = (CTickerPlantTPContributorsFOREXAdditional)m_objTPContributorsAdditionalInfoHashtable[l_strKey];
			}
			else
			{
				return -1;
			}
			return 0;
		}
		#endregion

		public int GetDetailHashCount()
		{
			return m_objTPContributorsAdditionalInfoHashtable.Count;
		}
		/// <summary>
		/// Fills the caller-allocated object field by field but does not store it; pass the result
		/// to the object overload of AddOrUpdateTPContributorsAdditionalDetail to keep it.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedTPContributorsFOREXAdditionalInfo f_stInfoFeedTPContributorsFOREXAdditionalInfo,CTickerPlantTPContributorsFOREXAdditional f_objTickerPlantTPContributorsFOREXAdditional)
		{
			f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_nSegmentId 		= f_stInfoFeedTPContributorsFOREXAdditionalInfo.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType 	= f_stInfoFeedTPContributorsFOREXAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory 	= f_stInfoFeedTPContributorsFOREXAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
			// The message code is fixed to the FOREX additional-info code instead of being taken
			// from the feed header like the fields around it.
			f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_nMsgCode 		=(int)MESSAGECODE.MC_INFOFEED_TPCONTRIBUTORS_FOREX_ADDITIONALINFO;
			f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp 	= f_stInfoFeedTPContributorsFOREXAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
			// BlockCopy moves exactly VERSIONLEN bytes here and exactly TP_INDEX_NAME bytes for
			// the symbol below. Both source and destination arrays must already exist with at
			// least those lengths: BlockCopy throws ArgumentNullException on null and
			// ArgumentException when an array is too short.
			System.Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXAdditionalInfo.InfoFeedMsgHeader.MsgVersion,0,f_objTickerPlantTPContributorsFOREXAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion,0,CCommonFunctions.VERSIONLEN);

			f_objTickerPlantTPContributorsFOREXAdditional.m_nFTCode 		= f_stInfoFeedTPContributorsFOREXAdditionalInfo.FTCode;
			System.Buffer.BlockCopy(f_stInfoFeedTPContributorsFOREXAdditionalInfo.CompositeSymbol,0,f_objTickerPlantTPContributorsFOREXAdditional.m_btCompositeSymbol,0,TPLEN.TP_INDEX_NAME);
			f_objTickerPlantTPContributorsFOREXAdditional.m_nPriceMultiplier 			    = f_stInfoFeedTPContributorsFOREXAdditionalInfo.PriceMultiplier;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevLTP						= f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevLTP;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevOpenPrice 		            = f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevOpenPrice;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevHighPrice 		            = f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevHighPrice;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevLowPrice 		            = f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevLowPrice;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevClosePrice				    = f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevClosePrice;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevNoOfTrades			        = f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevNoOfTrades;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevTotalTradedQty			    = f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevTotalTradedQty;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nPrevTotalTradeValue		        = f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevTotalTradeValue;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nWeekTotalTradedQty			    = f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekTotalTradedQty;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nWeekTotalTradeValue		        = f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekTotalTradeValue;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nWeekClosePrice			        = f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekClosePrice;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nWeekHighPrice				        = f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekHighPrice;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nWeekLowPrice				        = f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekLowPrice;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nMonthHighPrice			        = f_stInfoFeedTPContributorsFOREXAdditionalInfo.MonthHighPrice;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nMonthLowPrice				        = f_stInfoFeedTPContributorsFOREXAdditionalInfo.MonthLowPrice;
			// The 52-week and lifetime extremes set here are the baseline that later touchlines
			// can only widen, and only when the baseline is non-zero.
			f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighPrice			        = f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52HighPrice;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowPrice			        = f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52LowPrice;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nLifeTimeHighPrice			        = f_stInfoFeedTPContributorsFOREXAdditionalInfo.LifeTimeHighPrice;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nLifeTimeLowPrice			        = f_stInfoFeedTPContributorsFOREXAdditionalInfo.LifeTimeLowPrice;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52HighMsgTimeStamp		    = f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52HighMsgTimeStamp;
			f_objTickerPlantTPContributorsFOREXAdditional.m_nWeek52LowMsgTimeStamp		        = f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52LowMsgTimeStamp;
			return 0;
		}

	}
}
