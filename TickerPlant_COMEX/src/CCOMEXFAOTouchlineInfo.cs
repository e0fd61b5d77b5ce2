/*
 * Keeps one CCOMEXFAOTouchlineDetail per FTCode in a Hashtable, and turns incoming feed structs
 * into CTickerPlantCOMEXTouchline objects. Every public lookup builds the same key with CreateKey,
 * always using segment 5 and instrument type 1, so entries differ only by FTCode. AddOrUpdate
 * creates or refreshes the detail for that key. Get and Delete pass the FTCode and exchange symbol
 * on to the detail's own methods, and Delete drops the key once its detail is empty. The four
 * ConvertStructToClassInfo overloads fill a caller's touchline object, and the two that take a
 * CTickerPlantCOMEXAdditional also merge in 52-week and previous-day values. Methods return 0 on
 * success and -1 on failure.
 */
using System;
using System.Collections;

using TickerPlant_Common;

namespace TickerPlant_COMEX
{
	/// <summary>
	/// Summary description for CCOMEXFAOTouchlineInfo.
	/// Stores the COMEX FAO Touchline Information.
	/// This Class may Contain one or more CCOMEXFAOTouchlineDetail class objects.
	/// </summary>
	public class CCOMEXFAOTouchlineInfo
	{
		//1. Hashtable to store CCOMEXFAOTouchlineDetail class Pointers.
		private Hashtable m_objCOMEXFAOTouchlineInfoHashtable = new Hashtable();

		/// <summary>
		/// Stores the touchline under the key built from its m_nFTCode, so the caller must set
		/// m_nFTCode first, for example through ConvertStructToClassInfo. Returns -1 only when key
		/// creation fails, and 0 in every other case, including when an existing entry holds null
		/// and nothing is updated.
		/// </summary>
		public short AddOrUpdateCOMEXFAOTouchlineInfo
			(CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
		{
			//Create Key with TickerPlantCOMEXTouchline class.
			string lstrCOMEXFAOTouchlineKey = "";
			// Segment 5 and instrument type 1 are fixed here and in Get and Delete. The three must
			// stay identical, or entries stored here could not be found there.
			if(-1 == CreateKey(5,
				1,
				f_objTickerPlantCOMEXTouchline.m_nFTCode,
				ref lstrCOMEXFAOTouchlineKey))
			{
				// Logs the failing method so the -1 can be traced, then stops before the Hashtable
				// is touched.
				CErrorLog.WriteLog("COMEXTouchlineInfo.cs",
					" AddOrUpdateCOMEXFAOTouchlineInfo()",
					" CreateKey() Failed.",
					8);
				return -1;
			}

			// The local is set on both branches below, so the update call always acts on the
			// object that is, or will be, stored.
			CCOMEXFAOTouchlineDetail lobjCOMEXFAOTouchlineDetail;
			// Checking first means Hashtable.Add is only reached for a new key. Add throws on a
			// duplicate key, so the update path must not call it.
			if(1 == IsKeyExist(lstrCOMEXFAOTouchlineKey))
			{
				//Get the Existing CCOMEXFAOTouchlineDetail Object.
				lobjCOMEXFAOTouchlineDetail =(CCOMEXFAOTouchlineDetail)
					m_objCOMEXFAOTouchlineInfoHashtable[lstrCOMEXFAOTouchlineKey];

				//Update it with the details from the new class object.
				if(lobjCOMEXFAOTouchlineDetail != null)
				{
					// Updates the stored object in place. The Hashtable keeps the same reference,
					// so no re-insert is needed.
					lobjCOMEXFAOTouchlineDetail.UpdateCOMEXFAOTouchlineDetail(f_objTickerPlantCOMEXTouchline);
				}
			}
			else
			{
				//Create new Object.
				lobjCOMEXFAOTouchlineDetail = new CCOMEXFAOTouchlineDetail();
				if(lobjCOMEXFAOTouchlineDetail != null)
				{
					// The detail is filled before Add, so the key never holds an object that has
					// not received this touchline.
					lobjCOMEXFAOTouchlineDetail.UpdateCOMEXFAOTouchlineDetail(f_objTickerPlantCOMEXTouchline);
					// The key is stored only here and removed only by Delete or Cleanup, so the
					// table holds one detail per FTCode.
					m_objCOMEXFAOTouchlineInfoHashtable.Add(lstrCOMEXFAOTouchlineKey,lobjCOMEXFAOTouchlineDetail);
				}
			}

			// Reaching here counts as success whichever branch ran.
			return 0;
		}

		//Static Function which creates the key from the class
		// &  The key is returned through a ref variable.
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType,
			int f_nFTCode, ref string f_strCOMEXFAOTouchlineKey)
		{
			// Joins the three integers with '|'. For example, segment 5, type 1 and FTCode 4321
			// give "5|1|4321". The separator keeps pairs such as 51 and 1 apart from 5 and 11.
			f_strCOMEXFAOTouchlineKey =	f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString()
				+ '|' + f_nFTCode.ToString();
				
			// The key comes back through the ref parameter, and the method returns 0 on every
			// path.
			return 0;
		}

		/// <summary>
		/// Returns 1 or 0 rather than a bool, and callers compare against 1.
		/// </summary>
		private short IsKeyExist(string f_strCOMEXFAOTouchlineKey)
		{
			// Hashtable.ContainsKey throws on a null key. CreateKey always produces a non-null
			// string, so that cannot happen through these callers.
			if(false == m_objCOMEXFAOTouchlineInfoHashtable.ContainsKey(f_strCOMEXFAOTouchlineKey))
			{
				//Key does not exists.
				return 0;
			}

			//Key exists.
			return 1;
		}

		//Cleanup Hashtable.
		public short Cleanup()
		{
			CCOMEXFAOTouchlineDetail lobjCOMEXFAOTouchlineDetail;
			// Walks the table first and clears it only after the loop. Removing entries during
			// enumeration would make MoveNext throw.
			IDictionaryEnumerator idic = m_objCOMEXFAOTouchlineInfoHashtable.GetEnumerator();
			while(idic.MoveNext())
			{
				lobjCOMEXFAOTouchlineDetail = (CCOMEXFAOTouchlineDetail)idic.Value;
				// Lets each detail release its own contents before the outer references are
				// dropped. A null value stored in the table would throw at this call.
				lobjCOMEXFAOTouchlineDetail.Cleanup();
			}

			// After this, every lookup fails at IsKeyExist until AddOrUpdate adds entries again.
			m_objCOMEXFAOTouchlineInfoHashtable.Clear();

			// Returns 0 whether or not the table held any entries.
			return 0;
		}
		
		//Gets the COMEXFAOTouchlineInfo class object as Output
		// for the specified input parameters.
		public short GetCOMEXFAOTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol,
			CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
		{
			//Create Key with TickerPlantCOMEXTouchline class.
			string lstrCOMEXFAOTouchlineKey = "";
			// This object is replaced by the stored one when the key exists, so its only effect is
			// to give the local a non-null start.
			CCOMEXFAOTouchlineDetail lobjCOMEXFAOTouchlineDetail = new CCOMEXFAOTouchlineDetail();

			//Create the key with the received FTCode.
			if(-1 == CreateKey(5,
				1, f_nFTCode,
				ref lstrCOMEXFAOTouchlineKey))
			{
				CErrorLog.WriteLog("COMEXTouchlineInfo.cs",
					" GetCOMEXFAOTouchlineInfo()",
					" CreateKey() Failed.",
					8);
				return -1;
			}

			// A missing FTCode returns -1 without touching the caller's object, so callers must
			// check the result before reading it.
			if(1 == IsKeyExist(lstrCOMEXFAOTouchlineKey))
			{
				//Get the Existing CCOMEXFAOTouchlineDetail Object.
				lobjCOMEXFAOTouchlineDetail =(CCOMEXFAOTouchlineDetail)
					m_objCOMEXFAOTouchlineInfoHashtable[lstrCOMEXFAOTouchlineKey];

				// If the key maps to null, the caller's object is left as it was, yet the method
				// still returns 0.
				if(lobjCOMEXFAOTouchlineDetail != null)
				{
					//Get COMEXTouchline from Existing CCOMEXFAOTouchlineDetail Object.
					if(-1 ==
						lobjCOMEXFAOTouchlineDetail.GetCOMEXFAOTouchlineDetail(f_nFTCode,
						f_btExchangeSymbol, f_objTickerPlantCOMEXTouchline))
					{
						// Passes on the detail's failure, for example when it holds no entry for
						// the given exchange symbol.
						return -1;
					}
				}
			}
			else
			{
				//Key does not exists.
				return -1;
			}

			// On 0, the caller's f_objTickerPlantCOMEXTouchline has been filled by the detail
			// object.
			return 0;
		}
		/// <summary>
		/// Removes one FTCode and exchange symbol pair from the detail for that FTCode, and removes
		/// the FTCode key as well once the detail holds nothing.
		/// </summary>
		public short DeleteCOMEXFAOTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			//Create Key with TickerPlantCOMEXTouchline class.
			string lstrCOMEXFAOTouchlineKey = "";

			// Must build the key exactly as AddOrUpdate does, or the removal would miss the stored
			// entry.
			if(-1 == CreateKey(5,
				1,
				f_nFTCode, ref lstrCOMEXFAOTouchlineKey))
			{
				CErrorLog.WriteLog("COMEXTouchlineInfo.cs", 
					" DeleteCOMEXFAOTouchlineInfo()",
					" CreateKey() Failed.",
					8);
				return -1;
			}

			// An unknown FTCode returns -1 with nothing changed.
			if(1 == IsKeyExist(lstrCOMEXFAOTouchlineKey))
			{
				//Get the Existing CCOMEXFAOTouchlineDetail Object.
				CCOMEXFAOTouchlineDetail lobjCOMEXFAOTouchlineDetail =
					(CCOMEXFAOTouchlineDetail)
					m_objCOMEXFAOTouchlineInfoHashtable[lstrCOMEXFAOTouchlineKey];

				//Delete the detail from the existing object.
				if(lobjCOMEXFAOTouchlineDetail != null)
				{
					// When the detail refuses the delete, the method returns before the emptiness
					// check, so the key stays.
					if(-1 ==
						lobjCOMEXFAOTouchlineDetail.DeleteCOMEXFAOTouchlineDetail(f_nFTCode,
						f_btExchangeSymbol))
					{
						return -1;
					}

					// Pruning empty details keeps IsKeyExist true only for FTCodes that still hold
					// entries. A later Get or Delete for a fully removed FTCode then fails at the
					// key check.
					if(0 == lobjCOMEXFAOTouchlineDetail.GetDetailHashCount())
					{
						//Delete Key from Hashtable if CCOMEXFAOTouchlineDetail Object is Empty.
						m_objCOMEXFAOTouchlineInfoHashtable.Remove(lstrCOMEXFAOTouchlineKey);
					}
				}
			}
			else
			{
				//Key does not exists.
				return -1;
			}

			// A null value under an existing key also ends here with 0.
			return 0;
		}

		////////////////////////////////////////////////////////////
		//Conversion Functions.
		////////////////////////////////////////////////////////////
		public short ConvertStructToClassInfo(tagInfoFeedCOMEXTouchline f_stInfoFeedCOMEXTouchline,
			CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
		{
			//Update Ticker Plant Msg Header Struct.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType =
				f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader.InstrumentType;
			// The first two overloads copy the header fields in this order, and the Additional
			// overloads set SegmentId first. Only the field values matter, not the order.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory =
				f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader.MsgCategory;
			// The message code is set to 1 whatever the feed header holds.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode =
				1;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength =
				f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp =
				f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader.MsgTimeStamp;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId =
				f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader.SegmentId;
			// A null MsgVersion skips the copy, so m_btMsgVersion keeps whatever bytes it already
			// had.
			if(null != f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader.MsgVersion)
			{
				// Copies 11 bytes. Buffer.BlockCopy throws if the source or m_btMsgVersion is
				// shorter than that.
				Buffer.BlockCopy(f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader.MsgVersion, 0,
					f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
					11);
			}

			//Update Ticker Plant COMEX Touchline Struct.
			f_objTickerPlantCOMEXTouchline.m_nContractExpiry =
				f_stInfoFeedCOMEXTouchline.ContractExpiry;
			// This FTCode is the one AddOrUpdate later reads to build the key.
			f_objTickerPlantCOMEXTouchline.m_nFTCode = f_stInfoFeedCOMEXTouchline.FTCode;
			f_objTickerPlantCOMEXTouchline.m_nLastTradedRate =
				f_stInfoFeedCOMEXTouchline.LastTradedRate;
			f_objTickerPlantCOMEXTouchline.m_nLastTradedTime =
				f_stInfoFeedCOMEXTouchline.LastTradedTime;
			f_objTickerPlantCOMEXTouchline.m_nLastTradedVolume =
				f_stInfoFeedCOMEXTouchline.LastTradedVolume;
			f_objTickerPlantCOMEXTouchline.m_nLimitHighPrice =
				f_stInfoFeedCOMEXTouchline.LimitHighPrice;
			f_objTickerPlantCOMEXTouchline.m_nLimitLowPrice =
				f_stInfoFeedCOMEXTouchline.LimitLowPrice;
			f_objTickerPlantCOMEXTouchline.m_nNetChange =
				f_stInfoFeedCOMEXTouchline.NetChange;
			f_objTickerPlantCOMEXTouchline.m_nOpenInterest =
				f_stInfoFeedCOMEXTouchline.OpenInterest;
			f_objTickerPlantCOMEXTouchline.m_nPercentNetChange =
				f_stInfoFeedCOMEXTouchline.PercentNetChange;
			f_objTickerPlantCOMEXTouchline.m_nPreviousCloseRate =
				f_stInfoFeedCOMEXTouchline.PreviousCloseRate;
			f_objTickerPlantCOMEXTouchline.m_nPriceMultiplier =
				f_stInfoFeedCOMEXTouchline.PriceMultiplier;
			f_objTickerPlantCOMEXTouchline.m_nSessionIndicator =
				f_stInfoFeedCOMEXTouchline.SessionIndicator;
			f_objTickerPlantCOMEXTouchline.m_nStrikePrice =
				f_stInfoFeedCOMEXTouchline.StrikePrice;
			f_objTickerPlantCOMEXTouchline.m_nStrikePriceMultiplier =
				f_stInfoFeedCOMEXTouchline.StrikePriceMultiplier;
			f_objTickerPlantCOMEXTouchline.m_nTotalVolumeTraded =
				f_stInfoFeedCOMEXTouchline.TotalVolumeTraded;
			// Every scalar above is copied straight across, with no scaling by PriceMultiplier or
			// StrikePriceMultiplier.
			f_objTickerPlantCOMEXTouchline.m_nVWAP = f_stInfoFeedCOMEXTouchline.VWAP;

			//Update Ticker Plant COMEX OHLC.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nOpenRate =
				f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.OpenRate;
			// The OHLC values land in the nested m_objTickerPlantCOMEXOHLC object, which must
			// already exist on the target.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nHighRate =
				f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.HighRate;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nLowRate =
				f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.LowRate;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nCloseRate =
				f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.CloseRate;

			//Copy Byte Array Details.
			Buffer.BlockCopy(f_stInfoFeedCOMEXTouchline.Symbol, 0,
				f_objTickerPlantCOMEXTouchline.m_btSymbol, 0, 21);
			// Fixed lengths apply: 21 bytes for the symbol and exchange symbol and 3 for the
			// option type. Each source and target array must be at least that long, and a null
			// source or target makes BlockCopy throw.
			Buffer.BlockCopy(f_stInfoFeedCOMEXTouchline.OptionType, 0,
				f_objTickerPlantCOMEXTouchline.m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_stInfoFeedCOMEXTouchline.ExchangeSymbol, 0,
				f_objTickerPlantCOMEXTouchline.m_btExchangeSymbol, 0, 21);

			//Update Ticker Plant COMEX BestBidAsk Struct.
			for(int i=0;i<10;i++)
			{
				// Copies all 10 depth levels one by one, so both arrays need at least 10 elements
				// and the target elements must be non-null.
				f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nAskRate =
					f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[i].AskRate;
				f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nAskVolume =
					f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[i].AskVolume;
				f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nBidRate =
					f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[i].BidRate;
				f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nBidVolume =
					f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[i].BidVolume;
				f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nBidOrder =
					f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[i].BidOrder;
				f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nAskOrder =
					f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[i].AskOrder;
			}

			//Update Ticker Plant COMEX Settlement Date and Price.
			f_objTickerPlantCOMEXTouchline.m_nSettlementDate = f_stInfoFeedCOMEXTouchline.SettlementDate;
			// Settlement values come from the feed struct here. The Additional overloads also add
			// the previous settlement price from the Additional object.
			f_objTickerPlantCOMEXTouchline.m_nSettlementPrice = f_stInfoFeedCOMEXTouchline.SettlementPrice;

			// Always returns 0; any bad input shows up as an exception from the copies, not as -1.
			return 0;
		}

		//Structure struct convert to class.
		////////////////////////////////////////////////////////////////
		public short ConvertStructToClassInfo(tagInfoFeedCOMEXNOMDTouchline f_stInfoFeedCOMEXNOMDTouchline,
			CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
		{
			//Update Ticker Plant Msg Header Struct.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader.InstrumentType;
			// The NOMD struct uses the same header and touchline field names, so the same mapping
			// as the first overload is repeated.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader.MsgCategory;
			// The message code is forced to 1 here as well.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode =
				1;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader.SegmentId;
			if(null != f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader.MsgVersion)
			{
				// Same 11-byte copy as the non-NOMD overload, and it is skipped when MsgVersion is
				// null.
				Buffer.BlockCopy(f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader.MsgVersion, 0,
					f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
					11);
			}

			//Update Ticker Plant COMEX Touchline Struct.
			f_objTickerPlantCOMEXTouchline.m_nContractExpiry =
				f_stInfoFeedCOMEXNOMDTouchline.ContractExpiry;
			// Sets the FTCode that later keys this touchline in the Hashtable.
			f_objTickerPlantCOMEXTouchline.m_nFTCode = f_stInfoFeedCOMEXNOMDTouchline.FTCode;
			f_objTickerPlantCOMEXTouchline.m_nLastTradedRate =
				f_stInfoFeedCOMEXNOMDTouchline.LastTradedRate;
			f_objTickerPlantCOMEXTouchline.m_nLastTradedTime =
				f_stInfoFeedCOMEXNOMDTouchline.LastTradedTime;
			f_objTickerPlantCOMEXTouchline.m_nLastTradedVolume =
				f_stInfoFeedCOMEXNOMDTouchline.LastTradedVolume;
			f_objTickerPlantCOMEXTouchline.m_nLimitHighPrice =
				f_stInfoFeedCOMEXNOMDTouchline.LimitHighPrice;
			f_objTickerPlantCOMEXTouchline.m_nLimitLowPrice =
				f_stInfoFeedCOMEXNOMDTouchline.LimitLowPrice;
			f_objTickerPlantCOMEXTouchline.m_nNetChange =
				f_stInfoFeedCOMEXNOMDTouchline.NetChange;
			f_objTickerPlantCOMEXTouchline.m_nOpenInterest =
				f_stInfoFeedCOMEXNOMDTouchline.OpenInterest;
			f_objTickerPlantCOMEXTouchline.m_nPercentNetChange =
				f_stInfoFeedCOMEXNOMDTouchline.PercentNetChange;
			f_objTickerPlantCOMEXTouchline.m_nPreviousCloseRate =
				f_stInfoFeedCOMEXNOMDTouchline.PreviousCloseRate;
			f_objTickerPlantCOMEXTouchline.m_nPriceMultiplier =
				f_stInfoFeedCOMEXNOMDTouchline.PriceMultiplier;
			f_objTickerPlantCOMEXTouchline.m_nSessionIndicator =
				f_stInfoFeedCOMEXNOMDTouchline.SessionIndicator;
			f_objTickerPlantCOMEXTouchline.m_nStrikePrice =
				f_stInfoFeedCOMEXNOMDTouchline.StrikePrice;
			f_objTickerPlantCOMEXTouchline.m_nStrikePriceMultiplier =
				f_stInfoFeedCOMEXNOMDTouchline.StrikePriceMultiplier;
			f_objTickerPlantCOMEXTouchline.m_nTotalVolumeTraded =
				f_stInfoFeedCOMEXNOMDTouchline.TotalVolumeTraded;
			f_objTickerPlantCOMEXTouchline.m_nVWAP = f_stInfoFeedCOMEXNOMDTouchline.VWAP;

			//Update Ticker Plant COMEX OHLC.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nOpenRate =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXOHLC.OpenRate;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nHighRate =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXOHLC.HighRate;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nLowRate =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXOHLC.LowRate;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nCloseRate =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXOHLC.CloseRate;

			//Copy Byte Array Details.
			Buffer.BlockCopy(f_stInfoFeedCOMEXNOMDTouchline.Symbol, 0,
				f_objTickerPlantCOMEXTouchline.m_btSymbol, 0, 21);
			// Same fixed lengths as the other overloads: 21, 3 and 21 bytes.
			Buffer.BlockCopy(f_stInfoFeedCOMEXNOMDTouchline.OptionType, 0,
				f_objTickerPlantCOMEXTouchline.m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_stInfoFeedCOMEXNOMDTouchline.ExchangeSymbol, 0,
				f_objTickerPlantCOMEXTouchline.m_btExchangeSymbol, 0, 21);

			//Update Ticker Plant COMEX BestBidAsk Struct.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[0].m_nAskRate =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.AskRate;
			// The NOMD struct carries a single bid and ask entry rather than an array, so only
			// level 0 is written. Levels 1 to 9 of the target keep their earlier values.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[0].m_nAskVolume =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.AskVolume;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[0].m_nBidRate =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.BidRate;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[0].m_nBidVolume =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.BidVolume;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[0].m_nBidOrder =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.BidOrder;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[0].m_nAskOrder =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.AskOrder;

			//Update Ticker Plant COMEX Settlement Date and Price.
			f_objTickerPlantCOMEXTouchline.m_nSettlementDate = f_stInfoFeedCOMEXNOMDTouchline.SettlementDate;
			// Settlement date and price are copied as received.
			f_objTickerPlantCOMEXTouchline.m_nSettlementPrice = f_stInfoFeedCOMEXNOMDTouchline.SettlementPrice;

			// Returns 0 on every path.
			return 0;
		}

		//Structure struct convert to class for Touchline with Additional.
		////////////////////////////////////////////////////////////////
		public short ConvertStructToClassInfo(tagInfoFeedCOMEXTouchline f_stInfoFeedCOMEXTouchline,
			CTickerPlantCOMEXAdditional f_objTickerPlantCOMEXAdditional,
			CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
		{
			//Update Ticker Plant Msg Header Struct.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId =
				f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader.SegmentId;
			// Header fields match the first overload, but here MsgLength is set after the version
			// copy.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 
				f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory =
				f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader.MsgCategory;
			// The message code is forced to 1, as in the other overloads.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode =
				1;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp =
				f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader.MsgTimeStamp;
			if(null != f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader.MsgVersion)
			{
				// This overload copies 12 version bytes, so both MsgVersion and m_btMsgVersion
				// must hold at least 12.
				Buffer.BlockCopy(f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader.MsgVersion, 0,
					f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
					12);
			}
			// Set after the version copy. It does not depend on it.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength =
				f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader.MsgLength;

			//Update Ticker Plant COMEX Touchline Struct.
			f_objTickerPlantCOMEXTouchline.m_nContractExpiry =
				f_stInfoFeedCOMEXTouchline.ContractExpiry;
			// The FTCode still comes from the feed struct, while the symbol below comes from the
			// Additional object.
			f_objTickerPlantCOMEXTouchline.m_nFTCode = f_stInfoFeedCOMEXTouchline.FTCode;
			f_objTickerPlantCOMEXTouchline.m_nLastTradedRate =
				f_stInfoFeedCOMEXTouchline.LastTradedRate;
			f_objTickerPlantCOMEXTouchline.m_nLastTradedTime =
				f_stInfoFeedCOMEXTouchline.LastTradedTime;
			f_objTickerPlantCOMEXTouchline.m_nLastTradedVolume =
				f_stInfoFeedCOMEXTouchline.LastTradedVolume;
			f_objTickerPlantCOMEXTouchline.m_nLimitHighPrice =
				f_stInfoFeedCOMEXTouchline.LimitHighPrice;
			f_objTickerPlantCOMEXTouchline.m_nLimitLowPrice =
				f_stInfoFeedCOMEXTouchline.LimitLowPrice;
			f_objTickerPlantCOMEXTouchline.m_nNetChange =
				f_stInfoFeedCOMEXTouchline.NetChange;
			f_objTickerPlantCOMEXTouchline.m_nOpenInterest =
				f_stInfoFeedCOMEXTouchline.OpenInterest;
			f_objTickerPlantCOMEXTouchline.m_nPercentNetChange =
				f_stInfoFeedCOMEXTouchline.PercentNetChange;
			f_objTickerPlantCOMEXTouchline.m_nPreviousCloseRate =
				f_stInfoFeedCOMEXTouchline.PreviousCloseRate;
			f_objTickerPlantCOMEXTouchline.m_nPriceMultiplier =
				f_stInfoFeedCOMEXTouchline.PriceMultiplier;
			f_objTickerPlantCOMEXTouchline.m_nSessionIndicator =
				f_stInfoFeedCOMEXTouchline.SessionIndicator;
			f_objTickerPlantCOMEXTouchline.m_nStrikePrice =
				f_stInfoFeedCOMEXTouchline.StrikePrice;
			f_objTickerPlantCOMEXTouchline.m_nStrikePriceMultiplier =
				f_stInfoFeedCOMEXTouchline.StrikePriceMultiplier;
			f_objTickerPlantCOMEXTouchline.m_nTotalVolumeTraded =
				f_stInfoFeedCOMEXTouchline.TotalVolumeTraded;
			f_objTickerPlantCOMEXTouchline.m_nVWAP = f_stInfoFeedCOMEXTouchline.VWAP;

			//Update Ticker Plant COMEX OHLC.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nOpenRate =
				f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.OpenRate;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nHighRate =
				f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.HighRate;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nLowRate =
				f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.LowRate;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nCloseRate =
				f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.CloseRate;

			//Copy Byte Array Details.
			Buffer.BlockCopy(f_objTickerPlantCOMEXAdditional.m_btSymbol, 0,
				f_objTickerPlantCOMEXTouchline.m_btSymbol, 0, 21);
			// The 21-byte symbol above is taken from f_objTickerPlantCOMEXAdditional.m_btSymbol,
			// not from the feed. The option type and exchange symbol still come from the feed
			// struct.
			Buffer.BlockCopy(f_stInfoFeedCOMEXTouchline.OptionType, 0,
				f_objTickerPlantCOMEXTouchline.m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_stInfoFeedCOMEXTouchline.ExchangeSymbol, 0,
				f_objTickerPlantCOMEXTouchline.m_btExchangeSymbol, 0, 21);

			//Update Ticker Plant COMEX BestBidAsk Struct.
			for(int i=0;i<10;i++)
			{
				// Copies all 10 depth levels, the same as the first overload.
				f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nAskRate =
					f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[i].AskRate;
				f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nAskVolume =
					f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[i].AskVolume;
				f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nBidRate =
					f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[i].BidRate;
				f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nBidVolume =
					f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[i].BidVolume;
				f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nBidOrder =
					f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[i].BidOrder;
				f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nAskOrder =
					f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[i].AskOrder;
			}

			//Update Ticker Plant COMEX Settlement Date and Price.
			f_objTickerPlantCOMEXTouchline.m_nSettlementDate = f_stInfoFeedCOMEXTouchline.SettlementDate;
			// These two come from the feed. The Additional object supplies only the 52-week and
			// previous-day values below.
			f_objTickerPlantCOMEXTouchline.m_nSettlementPrice = f_stInfoFeedCOMEXTouchline.SettlementPrice;

			//Update Ticker Plant COMEX Additional Struct.
			if(0 < f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nHighRate)
			{
				// A stored 52-week high of 0 means no history, so today's positive high is
				// taken.
				if((0 == f_objTickerPlantCOMEXAdditional.m_nWeek52HighPrice) ||
				   (f_objTickerPlantCOMEXAdditional.m_nWeek52HighPrice <
						f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nHighRate))
				{
					// The OHLC high was written above, so the comparison uses today's value from
					// this same message.
					f_objTickerPlantCOMEXTouchline.m_nWeek52HighPrice =
						f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nHighRate;
				}
				else
				{
					// Keeps the stored high when today's high does not exceed it. For example,
					// stored 1500 and today 1490 give 1500.
					f_objTickerPlantCOMEXTouchline.m_nWeek52HighPrice =
						f_objTickerPlantCOMEXAdditional.m_nWeek52HighPrice;
				}
			}
			else
			{
				// A high of 0 or below is not compared at all, and the stored 52-week value passes
				// through unchanged, even if it is 0.
				f_objTickerPlantCOMEXTouchline.m_nWeek52HighPrice =
					f_objTickerPlantCOMEXAdditional.m_nWeek52HighPrice;
			}

			// The 52-week low moves down only when today's low is positive and the stored low is
			// zero or today's low is below it. For example, stored 1200 with low 1180 gives
			// 1180, and with low 1210 it stays 1200.
			if(0 < f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nLowRate)
			{
				// The zero test keeps an unset stored low of 0 from being compared as a real
				// price. A stored 0 takes today's low.
				if((0 == f_objTickerPlantCOMEXAdditional.m_nWeek52LowPrice) ||
				   (f_objTickerPlantCOMEXAdditional.m_nWeek52LowPrice >
						f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nLowRate))
				{
					// Uses the low already copied into m_objTickerPlantCOMEXOHLC from this
					// message.
					f_objTickerPlantCOMEXTouchline.m_nWeek52LowPrice =
						f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nLowRate;
				}
				else
				{
					// Keeps the stored low when it is nonzero and not above today's low.
					f_objTickerPlantCOMEXTouchline.m_nWeek52LowPrice =
						f_objTickerPlantCOMEXAdditional.m_nWeek52LowPrice;
				}
			}
			else
			{
				// A low of 0 or below leaves the stored 52-week low as the result.
				f_objTickerPlantCOMEXTouchline.m_nWeek52LowPrice =
					f_objTickerPlantCOMEXAdditional.m_nWeek52LowPrice;
			}

			// The results go into the touchline object only. f_objTickerPlantCOMEXAdditional is
			// read but never written, so a new 52-week extreme is not saved back here.
			f_objTickerPlantCOMEXTouchline.m_nPrevOpenInterest =
				f_objTickerPlantCOMEXAdditional.m_nPrevOpenInterest;
			f_objTickerPlantCOMEXTouchline.m_nPreviousHighRate =
				f_objTickerPlantCOMEXAdditional.m_nPreviousHighRate;
			f_objTickerPlantCOMEXTouchline.m_nPreviousLowRate =
				f_objTickerPlantCOMEXAdditional.m_nPreviousLowRate;
			f_objTickerPlantCOMEXTouchline.m_nPreviousOpenRate =
				f_objTickerPlantCOMEXAdditional.m_nPreviousOpenRate;
			f_objTickerPlantCOMEXTouchline.m_nPrevTotalTradeValue =
				f_objTickerPlantCOMEXAdditional.m_nPrevTotalTradeValue;
			f_objTickerPlantCOMEXTouchline.m_nPrevTotalVolumeTraded =
				f_objTickerPlantCOMEXAdditional.m_nPrevTotalVolumeTraded;
			f_objTickerPlantCOMEXTouchline.m_nPrevSettlementPrice =
				f_objTickerPlantCOMEXAdditional.m_nPrevSettlementPrice;

			// Returns 0 on every path.
			return 0;
		}

		/// <summary>
		/// Combines the single-level NOMD feed with the Additional object, using the same merge
		/// rules as the overload that takes tagInfoFeedCOMEXTouchline.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedCOMEXNOMDTouchline f_stInfoFeedCOMEXNOMDTouchline,
			CTickerPlantCOMEXAdditional f_objTickerPlantCOMEXAdditional,
			CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
		{
			//Update Ticker Plant Msg Header Struct.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader.SegmentId;
			// The header mapping matches the other Additional overload, with the message code
			// forced to 1 below.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode =
				1;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
			if(null != f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader.MsgVersion)
			{
				// Copies 12 bytes, as in the other Additional overload, and is skipped when
				// MsgVersion is null.
				Buffer.BlockCopy(f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader.MsgVersion, 0,
					f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
					12);
			}
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader.MsgLength;

			//Update Ticker Plant COMEX Touchline Struct.
			f_objTickerPlantCOMEXTouchline.m_nContractExpiry =
				f_stInfoFeedCOMEXNOMDTouchline.ContractExpiry;
			// Sets the FTCode from the NOMD struct.
			f_objTickerPlantCOMEXTouchline.m_nFTCode = f_stInfoFeedCOMEXNOMDTouchline.FTCode;
			f_objTickerPlantCOMEXTouchline.m_nLastTradedRate =
				f_stInfoFeedCOMEXNOMDTouchline.LastTradedRate;
			f_objTickerPlantCOMEXTouchline.m_nLastTradedTime =
				f_stInfoFeedCOMEXNOMDTouchline.LastTradedTime;
			f_objTickerPlantCOMEXTouchline.m_nLastTradedVolume =
				f_stInfoFeedCOMEXNOMDTouchline.LastTradedVolume;
			f_objTickerPlantCOMEXTouchline.m_nLimitHighPrice =
				f_stInfoFeedCOMEXNOMDTouchline.LimitHighPrice;
			f_objTickerPlantCOMEXTouchline.m_nLimitLowPrice =
				f_stInfoFeedCOMEXNOMDTouchline.LimitLowPrice;
			f_objTickerPlantCOMEXTouchline.m_nNetChange =
				f_stInfoFeedCOMEXNOMDTouchline.NetChange;
			f_objTickerPlantCOMEXTouchline.m_nOpenInterest =
				f_stInfoFeedCOMEXNOMDTouchline.OpenInterest;
			f_objTickerPlantCOMEXTouchline.m_nPercentNetChange =
				f_stInfoFeedCOMEXNOMDTouchline.PercentNetChange;
			f_objTickerPlantCOMEXTouchline.m_nPreviousCloseRate =
				f_stInfoFeedCOMEXNOMDTouchline.PreviousCloseRate;
			f_objTickerPlantCOMEXTouchline.m_nPriceMultiplier =
				f_stInfoFeedCOMEXNOMDTouchline.PriceMultiplier;
			f_objTickerPlantCOMEXTouchline.m_nSessionIndicator =
				f_stInfoFeedCOMEXNOMDTouchline.SessionIndicator;
			f_objTickerPlantCOMEXTouchline.m_nStrikePrice =
				f_stInfoFeedCOMEXNOMDTouchline.StrikePrice;
			f_objTickerPlantCOMEXTouchline.m_nStrikePriceMultiplier =
				f_stInfoFeedCOMEXNOMDTouchline.StrikePriceMultiplier;
			f_objTickerPlantCOMEXTouchline.m_nTotalVolumeTraded =
				f_stInfoFeedCOMEXNOMDTouchline.TotalVolumeTraded;
			f_objTickerPlantCOMEXTouchline.m_nVWAP = f_stInfoFeedCOMEXNOMDTouchline.VWAP;

			//Update Ticker Plant COMEX OHLC.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nOpenRate =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXOHLC.OpenRate;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nHighRate =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXOHLC.HighRate;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nLowRate =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXOHLC.LowRate;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nCloseRate =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXOHLC.CloseRate;

			//Copy Byte Array Details.
			Buffer.BlockCopy(f_objTickerPlantCOMEXAdditional.m_btSymbol, 0,
				f_objTickerPlantCOMEXTouchline.m_btSymbol, 0, 21);
			// The symbol above comes from the Additional object, while the option type and
			// exchange symbol come from the NOMD struct, at 3 and 21 bytes.
			Buffer.BlockCopy(f_stInfoFeedCOMEXNOMDTouchline.OptionType, 0,
				f_objTickerPlantCOMEXTouchline.m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_stInfoFeedCOMEXNOMDTouchline.ExchangeSymbol, 0,
				f_objTickerPlantCOMEXTouchline.m_btExchangeSymbol, 0, 21);

			//Update Ticker Plant COMEX BestBidAsk Struct.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[0].m_nAskRate =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.AskRate;
			// Only level 0 of the depth array is filled from the NOMD struct's single entry.
			// Levels 1 to 9 are left untouched.
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[0].m_nAskVolume =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.AskVolume;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[0].m_nBidRate =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.BidRate;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[0].m_nBidVolume =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.BidVolume;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[0].m_nBidOrder =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.BidOrder;
			f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[0].m_nAskOrder =
				f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.AskOrder;

			//Update Ticker Plant COMEX Settlement Date and Price.
			f_objTickerPlantCOMEXTouchline.m_nSettlementDate = f_stInfoFeedCOMEXNOMDTouchline.SettlementDate;
			// Settlement values come from the NOMD struct, and the previous settlement comes from
			// the Additional object below.
			f_objTickerPlantCOMEXTouchline.m_nSettlementPrice = f_stInfoFeedCOMEXNOMDTouchline.SettlementPrice;

			//Update Ticker Plant COMEX Additional Struct.
			if(0 < f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nHighRate)
			{
				// Applies the same 52-week high rule as the other Additional overload. For
				// example, stored 0 and today 1520 give 1520.
				if((0 == f_objTickerPlantCOMEXAdditional.m_nWeek52HighPrice) ||
					(f_objTickerPlantCOMEXAdditional.m_nWeek52HighPrice <
					f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nHighRate))
				{
					f_objTickerPlantCOMEXTouchline.m_nWeek52HighPrice =
						f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nHighRate;
				}
				else
				{
					// Today's high does not exceed a nonzero stored high, so the stored value is
					// kept.
					f_objTickerPlantCOMEXTouchline.m_nWeek52HighPrice =
						f_objTickerPlantCOMEXAdditional.m_nWeek52HighPrice;
				}
			}
			else
			{
				// A high of 0 or below passes the stored 52-week high through unchanged.
				f_objTickerPlantCOMEXTouchline.m_nWeek52HighPrice =
					f_objTickerPlantCOMEXAdditional.m_nWeek52HighPrice;
			}

			if(0 < f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nLowRate)
			{
				// The zero test lets the first positive low replace an unset stored low of 0. For
				// example, stored 0 and low 1180 give 1180.
				if((0 == f_objTickerPlantCOMEXAdditional.m_nWeek52LowPrice) ||
					(f_objTickerPlantCOMEXAdditional.m_nWeek52LowPrice >
					f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nLowRate))
				{
					f_objTickerPlantCOMEXTouchline.m_nWeek52LowPrice =
						f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nLowRate;
				}
				else
				{
					// Keeps the stored low when today's low is not below it.
					f_objTickerPlantCOMEXTouchline.m_nWeek52LowPrice =
						f_objTickerPlantCOMEXAdditional.m_nWeek52LowPrice;
				}
			}
			else
			{
				// A low of 0 or below passes the stored 52-week low through unchanged.
				f_objTickerPlantCOMEXTouchline.m_nWeek52LowPrice =
					f_objTickerPlantCOMEXAdditional.m_nWeek52LowPrice;
			}

			// Each previous-day field is copied straight from the Additional object with no check.
			f_objTickerPlantCOMEXTouchline.m_nPrevOpenInterest =
				f_objTickerPlantCOMEXAdditional.m_nPrevOpenInterest;
			f_objTickerPlantCOMEXTouchline.m_nPreviousHighRate =
				f_objTickerPlantCOMEXAdditional.m_nPreviousHighRate;
			f_objTickerPlantCOMEXTouchline.m_nPreviousLowRate =
				f_objTickerPlantCOMEXAdditional.m_nPreviousLowRate;
			f_objTickerPlantCOMEXTouchline.m_nPreviousOpenRate =
				f_objTickerPlantCOMEXAdditional.m_nPreviousOpenRate;
			f_objTickerPlantCOMEXTouchline.m_nPrevTotalTradeValue =
				f_objTickerPlantCOMEXAdditional.m_nPrevTotalTradeValue;
			f_objTickerPlantCOMEXTouchline.m_nPrevTotalVolumeTraded =
				f_objTickerPlantCOMEXAdditional.m_nPrevTotalVolumeTraded;
			f_objTickerPlantCOMEXTouchline.m_nPrevSettlementPrice =
				f_objTickerPlantCOMEXAdditional.m_nPrevSettlementPrice;

			// Returns 0 on every path. As in the other overloads, failures surface only as
			// exceptions.
			return 0;
		}
	}
}
