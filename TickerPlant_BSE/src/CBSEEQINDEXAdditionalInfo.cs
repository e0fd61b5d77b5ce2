/*
 * Keeps an in-memory table of index additional details (52-week, lifetime, previous-period prices
 * and day sums), keyed by a "segment|instrumentType|FTCode" string built by CreateKey. Whole
 * records enter only through the overload taking a CTickerPlantBSEEQIndexAdditional, which can be
 * filled from a feed struct by ConvertStructToClassInfo. The two indices-info overloads never add
 * records; they only widen the high/low extremes of an existing record in place. Lookups, deletes
 * and indices-info updates build keys with segment 3 and the index instrument type, so they reach
 * only records whose header carried those same values. Methods report 0 for success and -1 for
 * failure.
 */
using System;
using System.Collections;

namespace TickerPlant_BSE
{
	/// <summary>
	/// The table holds the stored objects themselves, so an object handed out or passed in stays
	/// shared with the table.
	/// </summary>
	internal class CBSEEQINDEXAdditionalInfo
	{
        // Hash Table to hold Index Additional Information
        private Hashtable m_objBSEEQIndexAdditionalInfoHashtable = new Hashtable();

        public CBSEEQINDEXAdditionalInfo()
        {
        }

		// AddOrUpdateBSEEQIndexAdditionalDetail()
		public short AddOrUpdateBSEEQIndexAdditionalDetail(CTickerPlantBSEEQIndexAdditional f_objTickerPlantBSEEQIndexAdditional)
		{
			string strBSEEQIndexAdditionalKey = "";

			// Unlike the other methods, this key comes from the record's own header, so a record
			// with a segment other than 3 or a non-index instrument type cannot be found by the
			// FTCode-based methods.
			short nRetVal = CreateKey(f_objTickerPlantBSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nSegmentId, 
				f_objTickerPlantBSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType, 
				f_objTickerPlantBSEEQIndexAdditional.m_nFTCode, 
				ref strBSEEQIndexAdditionalKey);

			if( nRetVal == -1)
			{
				TickerPlant_Common.CErrorLog.WriteLog("BSEEQIndexAdditionalInfo.cs", "     AddOrUpdateBSEEQIndexAdditionalDetail()", " CreateKey() Failed.", (short)TickerPlant_Common.CErrorLog.LOG_LEVEL.ERROR);
				return -1;
			}

			// The existence check picks the indexer for a known key because Hashtable.Add throws
			// on a duplicate key; a repeat FTCode therefore replaces the old record rather than
			// failing.
			if(IsKeyExist(strBSEEQIndexAdditionalKey) == 1)
			{
				m_objBSEEQIndexAdditionalInfoHashtable[strBSEEQIndexAdditionalKey] = f_objTickerPlantBSEEQIndexAdditional;
			}
			else
			{
				m_objBSEEQIndexAdditionalInfoHashtable.Add(strBSEEQIndexAdditionalKey, f_objTickerPlantBSEEQIndexAdditional);
			}
			return 0;
		}

		/// <summary>
		/// Applies a feed indices reply to an already stored record; it returns -1 without creating
		/// anything when the FTCode has no record.
		/// </summary>
		public short AddOrUpdateBSEEQIndexAdditionalDetail(tagInfoFeedBSEEQIndicesInfo f_stInfoFeedBSEEQIndicesInfo)
		{
			string strBSEEQIndexAdditionalKey = "";

			short nRetVal = CreateKey(3, 
				(int)CBCpp.INSTRUMENT_TYPE.E_INDEX, 
				f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.FTCode, 
				ref strBSEEQIndexAdditionalKey);

			if( nRetVal == -1)
			{
				TickerPlant_Common.CErrorLog.WriteLog("BSEEQIndexAdditionalInfo.cs", "     AddOrUpdateBSEEQIndexAdditionalDetail()", " CreateKey() Failed.", (short)TickerPlant_Common.CErrorLog.LOG_LEVEL.ERROR);
				return -1;
			}

			if(IsKeyExist(strBSEEQIndexAdditionalKey) == 1)
			{
                // The cast yields the stored object, so the field changes below take effect in the
                // table without writing it back.
                CTickerPlantBSEEQIndexAdditional objTickerPlantBSEEQIndexAdditional = (CTickerPlantBSEEQIndexAdditional)m_objBSEEQIndexAdditionalInfoHashtable[strBSEEQIndexAdditionalKey];

				// Comparision of TodayHigh & TodayLow, if Zero no updation is done.

				// TodayHigh is greater than 52Week High then the price then update the Market picture.
				if(f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayHigh> 0)
				{
					// A stored zero is never raised, so a field loaded as zero (or clamped to
					// zero) stays zero. Example: stored 52-week high 18000, TodayHigh 18250, so
					// the field becomes 18250; with TodayHigh 17900 it stays 18000.
					if(objTickerPlantBSEEQIndexAdditional.m_nWeek52HighPrice !=0 && objTickerPlantBSEEQIndexAdditional.m_nWeek52HighPrice < f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayHigh)
					{
						objTickerPlantBSEEQIndexAdditional.m_nWeek52HighPrice = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayHigh;
					}
					if(objTickerPlantBSEEQIndexAdditional.m_nLifeTimeHighPrice !=0 && objTickerPlantBSEEQIndexAdditional.m_nLifeTimeHighPrice < f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayHigh)
					{
						objTickerPlantBSEEQIndexAdditional.m_nLifeTimeHighPrice = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayHigh;
					}
				}

				// TodayLow is lesser than 52Week Low then the price then update the Market picture.
				if(f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayLow> 0)
				{
					// Mirror of the high rule: stored low 15000 and TodayLow 14800 give 14800,
					// while a stored low of 0 is left at 0. The outer TodayLow > 0 test keeps an
					// empty reply value from pulling a low down to zero.
					if(objTickerPlantBSEEQIndexAdditional.m_nWeek52LowPrice !=0 && objTickerPlantBSEEQIndexAdditional.m_nWeek52LowPrice > f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayLow)
					{
						objTickerPlantBSEEQIndexAdditional.m_nWeek52LowPrice = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayLow;
					}
					if(objTickerPlantBSEEQIndexAdditional.m_nLifeTimeLowPrice !=0 && objTickerPlantBSEEQIndexAdditional.m_nLifeTimeLowPrice > f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayLow)
					{
						objTickerPlantBSEEQIndexAdditional.m_nLifeTimeLowPrice = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.TodayLow;
					}
				}
			}
			else
			{
				// Today's extremes are only merged into records that already exist, so additional
				// info must be loaded first.
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Same merge as the feed overload, but without the TodayHigh/TodayLow &gt; 0 guards, so a
		/// zero or negative TodayLow here replaces any nonzero stored low that is larger.
		/// </summary>
		public short AddOrUpdateBSEEQIndexAdditionalDetail(CTerminalBSEEQIndicesInfo f_ObjTerminalBSEEQIndicesInfo)
		{
			string strBSEEQIndexAdditionalKey = "";

			short nRetVal = CreateKey(3,
				(int)CBCpp.INSTRUMENT_TYPE.E_INDEX, 
				f_ObjTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nFTCode, 
				ref strBSEEQIndexAdditionalKey);

			if( nRetVal == -1)
			{
				TickerPlant_Common.CErrorLog.WriteLog("BSEEQIndexAdditionalInfo.cs", "     AddOrUpdateBSEEQIndexAdditionalDetail()", " CreateKey() Failed.", (short)TickerPlant_Common.CErrorLog.LOG_LEVEL.ERROR);
				return -1;
			}

			if(IsKeyExist(strBSEEQIndexAdditionalKey) == 1)
			{
				CTickerPlantBSEEQIndexAdditional objTickerPlantBSEEQIndexAdditional = (CTickerPlantBSEEQIndexAdditional)m_objBSEEQIndexAdditionalInfoHashtable[strBSEEQIndexAdditionalKey];

				// TodayHigh is greater than 52Week High then the price then update the Market picture.
				if(objTickerPlantBSEEQIndexAdditional.m_nWeek52HighPrice !=0 && objTickerPlantBSEEQIndexAdditional.m_nWeek52HighPrice < f_ObjTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh)
				{
					objTickerPlantBSEEQIndexAdditional.m_nWeek52HighPrice = f_ObjTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh;
				}
				if(objTickerPlantBSEEQIndexAdditional.m_nLifeTimeHighPrice !=0 && objTickerPlantBSEEQIndexAdditional.m_nLifeTimeHighPrice < f_ObjTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh)
				{
					objTickerPlantBSEEQIndexAdditional.m_nLifeTimeHighPrice = f_ObjTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayHigh;
				}
	
				// TodayLow is lesser than 52Week Low then the price then update the Market picture.
				if(objTickerPlantBSEEQIndexAdditional.m_nWeek52LowPrice !=0 && objTickerPlantBSEEQIndexAdditional.m_nWeek52LowPrice > f_ObjTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow)
				{
					objTickerPlantBSEEQIndexAdditional.m_nWeek52LowPrice = f_ObjTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow;
				}
				if(objTickerPlantBSEEQIndexAdditional.m_nLifeTimeLowPrice !=0 && objTickerPlantBSEEQIndexAdditional.m_nLifeTimeLowPrice > f_ObjTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow)
				{
					objTickerPlantBSEEQIndexAdditional.m_nLifeTimeLowPrice = f_ObjTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nTodayLow;
				}
			}
			else
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Removes the index record for an FTCode under segment 3 and the index instrument type; an
		/// unknown FTCode returns -1.
		/// </summary>
		public short DeleteBSEEQIndexAdditionalInfo(int f_nFTCode)
		{
			string strBSEEQIndexAdditionalKey = "";

			CTickerPlantBSEEQIndexAdditional objTickerPlantBSEEQIndexAdditional = new CTickerPlantBSEEQIndexAdditional();
			
			short nRetVal = CreateKey(3,
				(int)CBCpp.INSTRUMENT_TYPE.E_INDEX, 
				f_nFTCode, 
				ref strBSEEQIndexAdditionalKey);

			if( nRetVal == -1)
			{
				TickerPlant_Common.CErrorLog.WriteLog("BSEEQIndexAdditionalInfo.cs", " DeleteBSEEQIndexAdditionalInfo()", " CreateKey() Failed.", (short)TickerPlant_Common.CErrorLog.LOG_LEVEL.ERROR);
				return -1;
			}

			if(IsKeyExist(strBSEEQIndexAdditionalKey) == 1)
			{
				objTickerPlantBSEEQIndexAdditional = (CTickerPlantBSEEQIndexAdditional)m_objBSEEQIndexAdditionalInfoHashtable[strBSEEQIndexAdditionalKey];
				// A key mapped to null is left in the table, yet the method still returns 0.
				if(objTickerPlantBSEEQIndexAdditional != null)
				{
					m_objBSEEQIndexAdditionalInfoHashtable.Remove(strBSEEQIndexAdditionalKey);
				}
			}
			else
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Builds the lookup key, e.g. segment 3, instrument type 5, FTCode 12 gives "3|5|12"; the
		/// separators keep (1,23,4) and (12,3,4) from colliding as "1234". The value is written
		/// through the ref parameter and the return is always 0.
		/// </summary>
		public short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strBSEEQIndexMarketPictureKey)
		{
			f_strBSEEQIndexMarketPictureKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
			return 0;
		}

		/// <summary>
		/// Returns 1 when the key is present and 0 otherwise, which callers compare against 1.
		/// </summary>
		private short IsKeyExist(string f_strBSEEQIndexAdditionalKey)
		{
			if(m_objBSEEQIndexAdditionalInfoHashtable.ContainsKey(f_strBSEEQIndexAdditionalKey) == false)
			{
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Drops every stored record at once; the table can be refilled afterwards.
		/// </summary>
		public short CleanUp()
		{
			m_objBSEEQIndexAdditionalInfoHashtable.Clear();
			return 0;
		}
			
		/// <summary>
		/// On a hit the ref parameter is set to the stored object, so caller changes to it alter
		/// the table; on a miss it is left unchanged and -1 is returned.
		/// </summary>
		public short GetBSEEQIndexAdditionalDetail(int f_nFTCode, ref CTickerPlantBSEEQIndexAdditional f_objTickerPlantBSEEQIndexAdditional)
		{
			string strBSEEQIndexAdditionalKey = "";

			short nRetVal = CreateKey(3,
				(int)CBCpp.INSTRUMENT_TYPE.E_INDEX, 
				f_nFTCode, 
				ref strBSEEQIndexAdditionalKey);

			if( nRetVal == -1)
			{
				TickerPlant_Common.CErrorLog.WriteLog("BSEEQIndexAdditionalInfo.cs", " GetBSEEQIndexAdditionalDetail()", " CreateKey() Failed.", (short)TickerPlant_Common.CErrorLog.LOG_LEVEL.ERROR);
				return -1;
			}

			if(IsKeyExist(strBSEEQIndexAdditionalKey) == 1)
			{
				f_objTickerPlantBSEEQIndexAdditional = (CTickerPlantBSEEQIndexAdditional)m_objBSEEQIndexAdditionalInfoHashtable[strBSEEQIndexAdditionalKey];
			}
			else
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Counts every stored record, including any whose header segment or instrument type
		/// differs from the index key used by the FTCode-based methods.
		/// </summary>
		public int GetDetailHashCount()
		{
			return m_objBSEEQIndexAdditionalInfoHashtable.Count;
		}

		/// <summary>
		/// Fills a caller-supplied object from a feed struct without touching the table; the header
		/// object and both byte arrays must already exist, and BlockCopy throws if the source or
		/// target is shorter than 12 bytes for the version or 21 for the name.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedBSEEQIndexAdditionalInfo f_stInfoFeedBSEEQIndexAdditionalInfo, CTickerPlantBSEEQIndexAdditional f_objTickerPlantBSEEQIndexAdditional)
		{
			//General Header
			f_objTickerPlantBSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBSEEQIndexAdditionalInfo.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantBSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBSEEQIndexAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantBSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBSEEQIndexAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
			// The message code is set to the index-additional-info value whatever code arrived in
			// the feed header.
			f_objTickerPlantBSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CBCpp.INFOFEED_MSGCODE.INDEXADDITIONALINFO;
			f_objTickerPlantBSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBSEEQIndexAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
			System.Buffer.BlockCopy(f_stInfoFeedBSEEQIndexAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			f_objTickerPlantBSEEQIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBSEEQIndexAdditionalInfo.InfoFeedMsgHeader.MsgLength;
			System.Buffer.BlockCopy(f_stInfoFeedBSEEQIndexAdditionalInfo.IndexName, 0, f_objTickerPlantBSEEQIndexAdditional.m_btIndexName, 0, 21);
			//Body
			f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeHighPrice = f_stInfoFeedBSEEQIndexAdditionalInfo.LifeTimeHighPrice;
			f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeLowPrice = f_stInfoFeedBSEEQIndexAdditionalInfo.LifeTimeLowPrice;
			f_objTickerPlantBSEEQIndexAdditional.m_nFTCode = f_stInfoFeedBSEEQIndexAdditionalInfo.FTCode;
			f_objTickerPlantBSEEQIndexAdditional.m_nWeek52HighPrice = f_stInfoFeedBSEEQIndexAdditionalInfo.Week52HighPrice;
			f_objTickerPlantBSEEQIndexAdditional.m_nWeek52LowPrice = f_stInfoFeedBSEEQIndexAdditionalInfo.Week52LowPrice;
			// Only the four extreme prices are clamped: a feed value of -1 becomes 0, which also
			// makes the update overloads skip that field from then on; the previous-period,
			// calendar-week, month and sum fields are copied as received.
			if (f_objTickerPlantBSEEQIndexAdditional.m_nWeek52HighPrice < 0)
				f_objTickerPlantBSEEQIndexAdditional.m_nWeek52HighPrice = 0;
			if (f_objTickerPlantBSEEQIndexAdditional.m_nWeek52LowPrice < 0)
				f_objTickerPlantBSEEQIndexAdditional.m_nWeek52LowPrice = 0;
			if (f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeHighPrice < 0)
				f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeHighPrice = 0;
			if (f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeLowPrice < 0)
				f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeLowPrice = 0;

			f_objTickerPlantBSEEQIndexAdditional.m_nPrevOpen = f_stInfoFeedBSEEQIndexAdditionalInfo.PrevOpenPrice;
			f_objTickerPlantBSEEQIndexAdditional.m_nPrevLow = f_stInfoFeedBSEEQIndexAdditionalInfo.PrevLowPrice;
			f_objTickerPlantBSEEQIndexAdditional.m_nPrevHigh = f_stInfoFeedBSEEQIndexAdditionalInfo.PrevHighPrice;
			f_objTickerPlantBSEEQIndexAdditional.m_nPreviousToPreviousDayClose = f_stInfoFeedBSEEQIndexAdditionalInfo.PreviousToPreviousDayClose;
			f_objTickerPlantBSEEQIndexAdditional.m_nWeek52HighMsgTimeStamp = f_stInfoFeedBSEEQIndexAdditionalInfo.Week52HighMsgTimeStamp;
			f_objTickerPlantBSEEQIndexAdditional.m_nWeek52LowMsgTimeStamp = f_stInfoFeedBSEEQIndexAdditionalInfo.Week52LowMsgTimeStamp;
			f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeHighMsgTimeStamp = f_stInfoFeedBSEEQIndexAdditionalInfo.LifeTimeHighMsgTimeStamp;
			f_objTickerPlantBSEEQIndexAdditional.m_nLifeTimeLowMsgTimeStamp = f_stInfoFeedBSEEQIndexAdditionalInfo.LifeTimeLowMsgTimeStamp;
			f_objTickerPlantBSEEQIndexAdditional.m_nCalnWkOpenPrice = f_stInfoFeedBSEEQIndexAdditionalInfo.CalnWkOpenPrice;
			f_objTickerPlantBSEEQIndexAdditional.m_nCalnWkHighPrice = f_stInfoFeedBSEEQIndexAdditionalInfo.CalnWkHighPrice;
			f_objTickerPlantBSEEQIndexAdditional.m_nCalnWkLowPrice = f_stInfoFeedBSEEQIndexAdditionalInfo.CalnWkLowPrice;
			f_objTickerPlantBSEEQIndexAdditional.m_nCalnPrevWkClosePrice = f_stInfoFeedBSEEQIndexAdditionalInfo.CalnPrevWkClosePrice;
			f_objTickerPlantBSEEQIndexAdditional.m_nMonthOpenPrice = f_stInfoFeedBSEEQIndexAdditionalInfo.MonthOpenPrice;
			f_objTickerPlantBSEEQIndexAdditional.m_nMonthHighPrice = f_stInfoFeedBSEEQIndexAdditionalInfo.MonthHighPrice;
			f_objTickerPlantBSEEQIndexAdditional.m_nMonthLowPrice = f_stInfoFeedBSEEQIndexAdditionalInfo.MonthLowPrice;
			f_objTickerPlantBSEEQIndexAdditional.m_nPrevMonthClosePrice = f_stInfoFeedBSEEQIndexAdditionalInfo.PrevMonthClosePrice;
			f_objTickerPlantBSEEQIndexAdditional.m_nSumOf19Days = f_stInfoFeedBSEEQIndexAdditionalInfo.SumOf19Days;
			f_objTickerPlantBSEEQIndexAdditional.m_nSumOf49Days = f_stInfoFeedBSEEQIndexAdditionalInfo.SumOf49Days;
			f_objTickerPlantBSEEQIndexAdditional.m_nSumOf99Days = f_stInfoFeedBSEEQIndexAdditionalInfo.SumOf99Days;
			f_objTickerPlantBSEEQIndexAdditional.m_nSumOf199Days = f_stInfoFeedBSEEQIndexAdditionalInfo.SumOf199Days;
			return 0;
		}
	}
}
