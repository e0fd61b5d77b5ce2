/*
 * Keeps the latest touchline for each precious metal instrument in a Hashtable, keyed by the
 * string that CTickerPlantPreciousMetalDetail.CreateKey builds from segment 13, instrument type 1,
 * the FTCode and the exchange symbol. A feed record is first turned into a touchline object by
 * ConvertStructToClassInfo. AddOrUpdate then copies that object into the store, and Get copies a
 * stored entry back into the caller's object. Both go through CopyFrom rather than keeping or
 * handing out a reference. Delete and CleanUp remove entries, and each method reports 0 for
 * success or -1 for failure.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_PRECIOUSMETAL
{
	/// <summary>
	/// Store of the latest touchline of each precious metal instrument, keyed like the master by
	/// segment 13, instrument type 1, FTCode and exchange symbol; it holds its own copies, so the
	/// caller's objects can be reused. Methods return 0 on success and -1 on failure.
	/// </summary>
	public class CPRECIOUSMETALTouchlineInfo
	{
		/// <summary>
		/// Maps each key string to the store's own CTickerPlantPreciousMetalTouchline. That object
		/// is created once per key and then overwritten in place.
		/// </summary>
		private Hashtable m_objPRECIOUSMETALTouchlineHashtable;

		public CPRECIOUSMETALTouchlineInfo()
		{
			m_objPRECIOUSMETALTouchlineHashtable = new Hashtable();
		}

		/// <summary>
		/// Stores a copy of the touchline, replacing the one held for the same instrument.
		/// </summary>
		public short AddOrUpdatePRECIOUSMETALTouchlineInfo(CTickerPlantPreciousMetalTouchline f_objTickerPlantPRECIOUSMETALTouchline)
		{
			// Any exception from building the key, reading the table or CopyFrom is logged and
			// turned into -1 instead of reaching the caller.
			try
			{
				string l_strKey = "";
				// Segment 13 and instrument type 1 are fixed, so within this store only the FTCode
				// and the exchange symbol tell entries apart. Get and Delete pass the same two
				// literals, and all three must agree or lookups miss the stored entries.
				CTickerPlantPreciousMetalDetail.CreateKey(13, 1, f_objTickerPlantPRECIOUSMETALTouchline.m_nFTCode,
					f_objTickerPlantPRECIOUSMETALTouchline.m_btExchangeSymbol, ref l_strKey);

				// The Hashtable indexer gives null for a missing key rather than throwing, and the
				// cast of null succeeds, so the null test below detects the first touchline for a
				// key.
				CTickerPlantPreciousMetalTouchline l_objTouchline = (CTickerPlantPreciousMetalTouchline)m_objPRECIOUSMETALTouchlineHashtable[l_strKey];
				if (null == l_objTouchline)
				{
					l_objTouchline = new CTickerPlantPreciousMetalTouchline();
					// The first touchline for a key gets a fresh object. Later updates for the
					// same key reuse it and overwrite its fields.
					m_objPRECIOUSMETALTouchlineHashtable[l_strKey] = l_objTouchline;
				}
				// The caller's values go into the store's object, so the caller can reuse its own
				// object for the next feed record.
				l_objTouchline.CopyFrom(f_objTickerPlantPRECIOUSMETALTouchline);
			}
			catch (Exception oEx)
			{
				CErrorLog.WriteLog("PRECIOUSMETALTouchlineInfo.cs", "AddOrUpdatePRECIOUSMETALTouchlineInfo()", oEx.Message, 11);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Fills the caller's touchline from the copy held for this FTCode and exchange symbol;
		/// -1 when none is held.
		/// </summary>
		public short GetPRECIOUSMETALTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantPreciousMetalTouchline f_objTickerPlantPRECIOUSMETALTouchline)
		{
			// Unlike AddOrUpdate, this method has no try block, so an exception from CreateKey or
			// CopyFrom reaches the caller rather than becoming -1.
			string l_strKey = "";
			CTickerPlantPreciousMetalDetail.CreateKey(13, 1, f_nFTCode, f_btExchangeSymbol, ref l_strKey);

			CTickerPlantPreciousMetalTouchline l_objTouchline = (CTickerPlantPreciousMetalTouchline)m_objPRECIOUSMETALTouchlineHashtable[l_strKey];
			if (null == l_objTouchline)
			{
				// On a miss the caller's object is left as it was.
				return -1;
			}
			f_objTickerPlantPRECIOUSMETALTouchline.CopyFrom(l_objTouchline);
			return 0;
		}

		/// <summary>
		/// Drops the touchline held for this FTCode and exchange symbol; -1 when none is held.
		/// </summary>
		public short DeletePRECIOUSMETALTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			string l_strKey = "";
			CTickerPlantPreciousMetalDetail.CreateKey(13, 1, f_nFTCode, f_btExchangeSymbol, ref l_strKey);

			// Hashtable.Remove does nothing for a missing key, so this check is what lets an
			// unknown instrument report -1.
			if (false == m_objPRECIOUSMETALTouchlineHashtable.ContainsKey(l_strKey))
			{
				return -1;
			}
			m_objPRECIOUSMETALTouchlineHashtable.Remove(l_strKey);
			return 0;
		}

		/// <summary>
		/// Copies a feed record into the caller's touchline object, field by field, with the byte
		/// counts of the touchline's own arrays.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedPreciousMetalTouchline f_stInfoFeedPRECIOUSMETALTouchline, CTickerPlantPreciousMetalTouchline f_objTickerPlantPRECIOUSMETALTouchline)
		{
			// The caller's object must already hold its header, OHLC object and byte arrays. A
			// null among them throws here and is logged as -1.
			try
			{
				f_objTickerPlantPRECIOUSMETALTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedMsgHeader.SegmentId;
				f_objTickerPlantPRECIOUSMETALTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedMsgHeader.MsgCategory;
				f_objTickerPlantPRECIOUSMETALTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedMsgHeader.InstrumentType;
				f_objTickerPlantPRECIOUSMETALTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedMsgHeader.MsgCode;
				f_objTickerPlantPRECIOUSMETALTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedMsgHeader.MsgTimeStamp;
				f_objTickerPlantPRECIOUSMETALTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedMsgHeader.MsgLength;
				// A struct that was never marshalled has a null MsgVersion. The guard skips the
				// 12-byte copy, so the previous version bytes stay in the object.
				if (null != f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedMsgHeader.MsgVersion)
				{
					Buffer.BlockCopy(f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantPRECIOUSMETALTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
				}

				// Rates are copied as raw ints together with PriceMultiplier, and no scaling is
				// applied here.
				f_objTickerPlantPRECIOUSMETALTouchline.m_objTickerPlantPreciousMetalOHLC.m_nOpenRate = f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedPreciousMetalOHLC.OpenRate;
				f_objTickerPlantPRECIOUSMETALTouchline.m_objTickerPlantPreciousMetalOHLC.m_nHighRate = f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedPreciousMetalOHLC.HighRate;
				f_objTickerPlantPRECIOUSMETALTouchline.m_objTickerPlantPreciousMetalOHLC.m_nLowRate = f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedPreciousMetalOHLC.LowRate;
				f_objTickerPlantPRECIOUSMETALTouchline.m_objTickerPlantPreciousMetalOHLC.m_nCloseRate = f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedPreciousMetalOHLC.CloseRate;

				f_objTickerPlantPRECIOUSMETALTouchline.m_nFTCode = f_stInfoFeedPRECIOUSMETALTouchline.FTCode;
				f_objTickerPlantPRECIOUSMETALTouchline.m_nContributorCode = f_stInfoFeedPRECIOUSMETALTouchline.ContributorCode;
				f_objTickerPlantPRECIOUSMETALTouchline.m_nRegionCode = f_stInfoFeedPRECIOUSMETALTouchline.RegionCode;
				f_objTickerPlantPRECIOUSMETALTouchline.m_nCityCode = f_stInfoFeedPRECIOUSMETALTouchline.CityCode;
				f_objTickerPlantPRECIOUSMETALTouchline.m_nPriceMultiplier = f_stInfoFeedPRECIOUSMETALTouchline.PriceMultiplier;
				f_objTickerPlantPRECIOUSMETALTouchline.m_nBidRate = f_stInfoFeedPRECIOUSMETALTouchline.BidRate;
				f_objTickerPlantPRECIOUSMETALTouchline.m_nAskRate = f_stInfoFeedPRECIOUSMETALTouchline.AskRate;
				f_objTickerPlantPRECIOUSMETALTouchline.m_nLastTradedRate = f_stInfoFeedPRECIOUSMETALTouchline.LastTradedRate;
				f_objTickerPlantPRECIOUSMETALTouchline.m_nNetChange = f_stInfoFeedPRECIOUSMETALTouchline.NetChange;
				f_objTickerPlantPRECIOUSMETALTouchline.m_nPercentNetChange = f_stInfoFeedPRECIOUSMETALTouchline.PercentNetChange;
				f_objTickerPlantPRECIOUSMETALTouchline.m_nLastTradedTime = f_stInfoFeedPRECIOUSMETALTouchline.LastTradedTime;
				f_objTickerPlantPRECIOUSMETALTouchline.m_btTickIndicator = f_stInfoFeedPRECIOUSMETALTouchline.TickIndicator;
				f_objTickerPlantPRECIOUSMETALTouchline.m_nPreviousCloseRate = f_stInfoFeedPRECIOUSMETALTouchline.PreviousCloseRate;

				// These are fixed byte counts of 21, 21, 51, 101 and 7. If either the source or
				// the destination array is shorter, BlockCopy throws; for example, a 20-byte
				// ExchangeSymbol raises ArgumentException, and the method returns -1.
				Buffer.BlockCopy(f_stInfoFeedPRECIOUSMETALTouchline.Symbol, 0, f_objTickerPlantPRECIOUSMETALTouchline.m_btSymbol, 0, 21);
				Buffer.BlockCopy(f_stInfoFeedPRECIOUSMETALTouchline.ExchangeSymbol, 0, f_objTickerPlantPRECIOUSMETALTouchline.m_btExchangeSymbol, 0, 21);
				Buffer.BlockCopy(f_stInfoFeedPRECIOUSMETALTouchline.SymbolDescription, 0, f_objTickerPlantPRECIOUSMETALTouchline.m_btSymbolDescription, 0, 51);
				Buffer.BlockCopy(f_stInfoFeedPRECIOUSMETALTouchline.SourceName, 0, f_objTickerPlantPRECIOUSMETALTouchline.m_btSourceName, 0, 101);
				Buffer.BlockCopy(f_stInfoFeedPRECIOUSMETALTouchline.ShortSourceName, 0, f_objTickerPlantPRECIOUSMETALTouchline.m_btShortSourceName, 0, 7);
			}
			catch (Exception oEx)
			{
				CErrorLog.WriteLog("PRECIOUSMETALTouchlineInfo.cs", "ConvertStructToClassInfo()", oEx.Message, 11);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Empties the store and always returns 0. After this, Get and Delete return -1 until
		/// AddOrUpdate stores entries again.
		/// </summary>
		public short CleanUp()
		{
			m_objPRECIOUSMETALTouchlineHashtable.Clear();
			return 0;
		}
	}
}
