/*
 * Keeps one touchline detail object per financial-spread instrument in a Hashtable keyed by a
 * "segment|instrument type|FTCode" string. The segment (50) and instrument type (4) are fixed, so
 * entries differ only by FTCode. Incoming feed structs are first copied into a
 * CTickerPlantBURSAMALAYSIATouchline by ConvertStructToClassInfo. AddOrUpdate, or its logging
 * wrapper UpdateBURSAMALAYSIAFINANCIALSPREADTouchlineInfo, then creates or refreshes the matching
 * detail. Get and Delete rebuild the same key from an FTCode and pass the exchange symbol on to
 * the detail, which does the finer per-symbol lookup; results are reported as 0 for success and -1
 * for failure.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_BURSAMALAYSIA
{
	public class CBURSAMALAYSIAFINANCIALSPREADTouchlineInfo
	{
		/// <summary>
		/// Maps each key string to a CBURSAMALYSIAFINANCIALSPREADTouchlineDetail; entries are added
		/// only by AddOrUpdate and removed only by Delete and CleanUp.
		/// </summary>
		Hashtable m_objBURSAMALAYSIAFINANCIALSPREADTouchlineInfoHashtable = new Hashtable();

		public CBURSAMALAYSIAFINANCIALSPREADTouchlineInfo()
		{
		}

		/// <summary>
		/// Builds the key from the touchline's own m_nFTCode, so the object must already be filled
		/// in, for example by ConvertStructToClassInfo; an FTCode of 1234 gives the key
		/// "50|4|1234".
		/// </summary>
		public short AddOrUpdateBURSAMALAYSIAFINANCIALSPREADTouchlineInfo(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline)
		{
			string l_strTempKey = "";
		
			if(-1 == CreateKey(50, 4, f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nFTCode,ref l_strTempKey))
			{
				CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs"," AddOrUpdateBURSAMALAYSIAFINANCIALSPREADTouchlineInfo()","CreateKey() Failed.",LOG_MESSAGETYPES.BSE_OPTIONS_TOUCHLINE_INFO);
				return -1;
			}

			
			CBURSAMALYSIAFINANCIALSPREADTouchlineDetail l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail;

			// Checking for the key first keeps Hashtable.Add from throwing on a duplicate key, and
			// lets an existing detail be updated in place rather than replaced.
			if(1 == IsKeyExist(l_strTempKey) )
			{
		
				l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail = (CBURSAMALYSIAFINANCIALSPREADTouchlineDetail)m_objBURSAMALAYSIAFINANCIALSPREADTouchlineInfoHashtable[l_strTempKey];

				if(l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail != null)
				{
					l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail.UpdateBURSAMALAYSIAFINANCIALSPREADTouchlineDetail(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline);
				}
			}
			else
			{			
				// A new detail is filled with the incoming values before it is added, so the table
				// never holds an unpopulated entry for this key.
				l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail = new CBURSAMALYSIAFINANCIALSPREADTouchlineDetail();
				if(l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail!=null)
				{               
					l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail.UpdateBURSAMALAYSIAFINANCIALSPREADTouchlineDetail(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline);
					m_objBURSAMALAYSIAFINANCIALSPREADTouchlineInfoHashtable.Add(l_strTempKey,l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail);
				}
			}


			// Returns 0 whether the entry was added or updated, so callers cannot tell which of
			// the two happened.
			return 0;
		}

		/// <summary>
		/// Static and dependent only on its arguments, so the same FTCode yields the same key in
		/// every method; it always returns 0. Every caller passes 50 and 4 as literals, so changing
		/// them in one call but not the others would make stored entries unreachable by the rest.
		/// </summary>
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strBURSAMALAYSIAFINANCIALSPREADTouchlineKey)
		{
			f_strBURSAMALAYSIAFINANCIALSPREADTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
			return 0;
		}

		/// <summary>
		/// Returns 1 when the key is present and 0 otherwise, matching the short result codes used
		/// across the class.
		/// </summary>
		private	short IsKeyExist(string f_strBURSAMALAYSIAFINANCIALSPREADTouchlineKey) 
		{

			if (m_objBURSAMALAYSIAFINANCIALSPREADTouchlineInfoHashtable.ContainsKey(f_strBURSAMALAYSIAFINANCIALSPREADTouchlineKey) == false)
			{
				return 0;
			}
			return 1;
		}
		/// <summary>
		/// Writes the stored values for this FTCode and exchange symbol into the caller-supplied
		/// touchline object instead of returning a new one, so the caller must pass an allocated
		/// instance.
		/// </summary>
		public short GetBURSAMALAYSIAFINANCIALSPREADTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline )
		{

			string l_strTempKey = "";
			CBURSAMALYSIAFINANCIALSPREADTouchlineDetail l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail = new CBURSAMALYSIAFINANCIALSPREADTouchlineDetail();
		
			if(-1 == CreateKey(50, 4, f_nFTCode, ref l_strTempKey))
			{
				CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs"," GetBURSAMALAYSIAFINANCIALSPREADTouchlineInfo()","CreateKey() Failed.",LOG_MESSAGETYPES.BSE_OPTIONS_TOUCHLINE_INFO);
				return -1;
			}
			
			// An unknown FTCode returns -1 without logging, as does a failed symbol lookup inside
			// the detail, so -1 here usually means not found rather than an internal error.
			if(1 == IsKeyExist(l_strTempKey) )
			{
				l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail = (CBURSAMALYSIAFINANCIALSPREADTouchlineDetail)m_objBURSAMALAYSIAFINANCIALSPREADTouchlineInfoHashtable[l_strTempKey];

				if(l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail != null)
				{
					if(-1 == l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail.GetBURSAMALAYSIAFINANCIALSPREADTouchlineDetail(f_nFTCode,f_btExchangeSymbol, f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline))
						return -1;
				}
			}
			else
			{			
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Removes one symbol from the detail stored for this FTCode; the FTCode entry itself is
		/// removed only when its detail becomes empty.
		/// </summary>
		public short DeleteBURSAMALAYSIAFINANCIALSPREADTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
		{
		
			string l_strTempKey="";

			if(-1 == CreateKey(50, 4, f_nFTCode, ref l_strTempKey))
			{
				CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs"," DeleteBURSAMALAYSIAFINANCIALSPREADTouchlineInfo()","CreateKey() Failed.",LOG_MESSAGETYPES.BSE_OPTIONS_TOUCHLINE_INFO);
				return -1;
			}
			
			if(1 == IsKeyExist(l_strTempKey))
			{
			
				CBURSAMALYSIAFINANCIALSPREADTouchlineDetail l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail = (CBURSAMALYSIAFINANCIALSPREADTouchlineDetail)m_objBURSAMALAYSIAFINANCIALSPREADTouchlineInfoHashtable[l_strTempKey];

				if(l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail != null)
				{
					if(-1 == l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail.DeleteBURSAMALAYSIAFINANCIALSPREADTouchlineDetail(f_nFTCode,f_btExchangeSymbol))
						return -1;

					// Dropping the outer entry once the detail's count reaches zero means a later
					// Get for that FTCode returns -1, and a later AddOrUpdate starts from a fresh
					// detail.
					if(l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail.GetDetailHashCount() == 0)
						m_objBURSAMALAYSIAFINANCIALSPREADTouchlineInfoHashtable.Remove(l_strTempKey);
				}
			}
			else
			{			
				// Once the outer entry has been removed, any further delete for that FTCode
				// reports -1.
				return -1;
			}


			return 0;
		}
		/// <summary>
		/// Copies the feed struct into the caller-supplied class object without touching the
		/// hashtable; it must run before AddOrUpdate so that method sees a valid m_nFTCode.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedBURSAMALAYSIATouchline f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline, CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline)
		{

			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.InfoFeedMsgHeader.MsgCategory;
			// The message code is set to Touchline rather than copied from the incoming header.
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)InfoFeedMsgType.Touchline;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.InfoFeedMsgHeader.MsgTimeStamp;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.InfoFeedMsgHeader.SegmentId;

			// MsgVersion is copied only when present; the 11-byte copy needs both the source and
			// m_btMsgVersion to hold at least 11 bytes, or Buffer.BlockCopy throws
			// ArgumentException.
			if(f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.InfoFeedMsgHeader.MsgVersion != null)
			{
				
				System.Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.InfoFeedMsgHeader.MsgVersion,0,f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion,0,11);
			}

			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nAskRate = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.AskRate;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nAskVolume = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.AskVolume;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nBidRate = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.BidRate;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nBidVolume = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.BidVolume;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nContractExpiry = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.ContractExpiry;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nFTCode = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.FTCode;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nLastTradedRate = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.LastTradedRate;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nLastTradedTime = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.LastTradedTime;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nLastTradedVolume = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.LastTradedVolume;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nLimitHighPrice = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.LimitHighPrice;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nLimitLowPrice = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.LimitLowPrice;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nNetChange = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.NetChange;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nOpenInterest = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.OpenInterest;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nPercentNetChange = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.PercentNetChange;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nPreviousCloseRate = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.PreviousCloseRate;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nPriceMultiplier = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.PriceMultiplier;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nSessionIndicator = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.SessionIndicator;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nStrikePrice = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.StrikePrice;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nStrikePriceMultiplier = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.StrikePriceMultiplier;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nTotalVolumeTraded = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.TotalVolumeTraded;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nVWAP = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.VWAP;
			// The OHLC values go into a nested object, which must already exist on the destination
			// touchline.
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nOpenRate = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.InfoFeedBURSAMALAYSIAOHLC.OpenRate ;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nLowRate = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.InfoFeedBURSAMALAYSIAOHLC.LowRate ;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nHighRate = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.InfoFeedBURSAMALAYSIAOHLC.HighRate ;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nCloseRate = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.InfoFeedBURSAMALAYSIAOHLC.CloseRate ;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nSettlementPrice = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.SettlementPrice;
			f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nSettlementDate = f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.SettlementDate;
		

			// These copies have no null check, so Symbol, OptionType and ExchangeSymbol must be
			// non-null and at least 21, 3 and 21 bytes long on both sides. Otherwise
			// Buffer.BlockCopy throws and the exception reaches the caller.
			System.Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.Symbol,0,f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_btSymbol,0,21);
			System.Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.OptionType,0,f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_btOptionType,0,3);
			System.Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALSPREADTouchline.ExchangeSymbol,0,f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_btExchangeSymbol,0,21);

			return 0;
		}
		/// <summary>
		/// Logs a failure from AddOrUpdate and passes its result code through unchanged.
		/// </summary>
		public short UpdateBURSAMALAYSIAFINANCIALSPREADTouchlineInfo(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline)
		{
		
			if(-1 == AddOrUpdateBURSAMALAYSIAFINANCIALSPREADTouchlineInfo(f_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline))
			{
				CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs","UpdateBURSAMALAYSIAFINANCIALSPREADTouchlineInfo()","AddOrUpdateBURSAMALAYSIAFINANCIALSPREADTouchlineInfo() Failed.",LOG_MESSAGETYPES.BSE_OPTIONS_TOUCHLINE_INFO);
				return -1;
			}
		
			return 0;
		}

		/// <summary>
		/// Calls CleanUp on every detail before clearing the table, so each detail can release its
		/// own contents first.
		/// </summary>
		public short CleanUp()
		{
			CBURSAMALYSIAFINANCIALSPREADTouchlineDetail l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail;
			IDictionaryEnumerator l_objHashtableEnum = m_objBURSAMALAYSIAFINANCIALSPREADTouchlineInfoHashtable.GetEnumerator();
			while(l_objHashtableEnum.MoveNext())
			{
				l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail = (CBURSAMALYSIAFINANCIALSPREADTouchlineDetail)l_objHashtableEnum.Value;
				l_objBURSAMALAYSIAFINANCIALSPREADTouchlineDetail.CleanUp();
			}

			// Clearing happens after the loop because changing the Hashtable while its enumerator
			// is active would make MoveNext throw InvalidOperationException.
			m_objBURSAMALAYSIAFINANCIALSPREADTouchlineInfoHashtable.Clear();

			return 0;
		}
	}
}
