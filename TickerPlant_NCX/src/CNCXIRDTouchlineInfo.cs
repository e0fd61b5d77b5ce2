/*
 * Converts incoming feed touchline structs into CTickerPlantNCXFAOTouchline objects and caches
 * them in a two-level lookup. The outer Hashtable maps "segment|instrumentType|FTCode" to a
 * CNCXIRDTouchlineDetail, which in turn holds one record per full contract key, so several
 * contracts sharing an FT code live under one outer entry. A typical flow is
 * ConvertStructToClassInfo to fill a touchline, then UpdateNCXIRDTouchlineInfo to store it.
 * GetNCXIRDTouchlineInfo and DeleteNCXIRDTouchlineInfo walk the same two levels using a fixed
 * segment of 35 and instrument type of 2. Deleting a group's last contract drops the outer entry,
 * and the two cleanup methods empty the inner tables.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
	public class CNCXIRDTouchlineInfo
	{
		/// <summary>
		/// Outer level: maps the key from CreateKey below (segment, instrument type, FT code) to
		/// the CNCXIRDTouchlineDetail that groups every contract with that FT code.
		/// </summary>
		private Hashtable m_objNCXIRDTouchlineInfoHashtable = new Hashtable();

		/// <summary>
		/// Copies the feed struct's fields into the touchline object, takes previous-session
		/// figures from the additional object, and merges the session high and low into the 52-week
		/// range. All three arguments must be non-null. The target's nested header, OHLC and best
		/// buy/sell arrays must already exist, because they are written into and not created here.
		/// </summary>
		public short ConvertStructToClassInfo(
			tagInfoFeedNCXIRDTouchline f_stInfoFeedNCXIRDTouchline,
			CTickerPlantNCXFAOAdditional f_objTickerPlantNCXIRDAdditional,
			CTickerPlantNCXFAOTouchline f_objTickerPlantNCXIRDTouchline)
		{
			// The header comes from the feed except the message code, which is set to 1 whatever
			// the incoming value.
			f_objTickerPlantNCXIRDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantNCXIRDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantNCXIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantNCXIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
			f_objTickerPlantNCXIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
			// Buffer.BlockCopy copies exactly 12 bytes and throws if either array is null or
			// shorter than that; unlike the flagged overload, there is no null check on the source
			// here.
			Buffer.BlockCopy(f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNCXIRDTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12); 
			f_objTickerPlantNCXIRDTouchline.m_nExpiryDate = f_stInfoFeedNCXIRDTouchline.ExpiryDate;
			f_objTickerPlantNCXIRDTouchline.m_nFTCode = f_stInfoFeedNCXIRDTouchline.FTCode;
			f_objTickerPlantNCXIRDTouchline.m_nLastTradedPrice = f_stInfoFeedNCXIRDTouchline.LastTradedPrice;
			f_objTickerPlantNCXIRDTouchline.m_nPreviousClosePrice = f_stInfoFeedNCXIRDTouchline.PreviousClosePrice;
			f_objTickerPlantNCXIRDTouchline.m_nStrikePrice = f_stInfoFeedNCXIRDTouchline.StrikePrice;
			f_objTickerPlantNCXIRDTouchline.m_nTotalTradedQty = f_stInfoFeedNCXIRDTouchline.TotalTradedQty;
			f_objTickerPlantNCXIRDTouchline.m_btMarketType = f_stInfoFeedNCXIRDTouchline.MarketType;
			f_objTickerPlantNCXIRDTouchline.m_btSecurityStatus = f_stInfoFeedNCXIRDTouchline.SecurityStatus;

			// Copies five depth levels on each side, so both the struct arrays and the target
			// arrays need at least five entries or the indexing throws.
			for(int i =0; i < 5; i++)
			{
				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOBestBuy[i].m_nBestBuyOrderPrice = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestBuy[i].BestBuyOrderPrice;
				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOBestBuy[i].m_nBestBuyOrderQty = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestBuy[i].BestBuyOrderQty;
			}

			for(int i =0; i < 5; i++)
			{
				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOBestSell[i].m_nBestSellOrderPrice = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestSell[i].BestSellOrderPrice;
				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOBestSell[i].m_nBestSellOrderQty = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestSell[i].BestSellOrderQty;
			}

			f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.ClosingPrice;
			f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.HighPrice;
			f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.LowPrice;
			f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nOpeningPrice = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.OpeningPrice;

			f_objTickerPlantNCXIRDTouchline.m_nTotalBuyQty = f_stInfoFeedNCXIRDTouchline.TotalBuyQty;
			f_objTickerPlantNCXIRDTouchline.m_nTotalSellQty = f_stInfoFeedNCXIRDTouchline.TotalSellQty;
			f_objTickerPlantNCXIRDTouchline.m_nTotalTurnover = f_stInfoFeedNCXIRDTouchline.TotalTurnover;
			f_objTickerPlantNCXIRDTouchline.m_nAverageTradedPrice = f_stInfoFeedNCXIRDTouchline.AverageTradedPrice;

			// Fixed lengths of 7, 3 and 11 bytes. The instrument and option type copied here later
			// form part of the contract key in CNCXIRDTouchlineDetail.CreateKey, so they must be
			// set before the record is stored.
			Buffer.BlockCopy(f_stInfoFeedNCXIRDTouchline.Instrument, 0, f_objTickerPlantNCXIRDTouchline.m_btInstrument, 0, 7);
			Buffer.BlockCopy(f_stInfoFeedNCXIRDTouchline.OptionType, 0, f_objTickerPlantNCXIRDTouchline.m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_stInfoFeedNCXIRDTouchline.Symbol, 0, f_objTickerPlantNCXIRDTouchline.m_btSymbol, 0, 11);

			// The 52-week high is replaced only when today's high is positive and above a nonzero
			// stored value. For example, stored 900 with high 950 gives 950; stored 1000 with high
			// 950 keeps 1000; a stored 0 stays 0 whatever the high.
			if(f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice > 0)
			{
				if((f_objTickerPlantNCXIRDAdditional.m_nWeek52HighPrice != 0)&&(f_objTickerPlantNCXIRDAdditional.m_nWeek52HighPrice < f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice))
				{
					f_objTickerPlantNCXIRDTouchline.m_nWeek52HighPrice = f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice;
				}
				else
				{
					f_objTickerPlantNCXIRDTouchline.m_nWeek52HighPrice = f_objTickerPlantNCXIRDAdditional.m_nWeek52HighPrice;
				}
			}
			else
			{
				f_objTickerPlantNCXIRDTouchline.m_nWeek52HighPrice = f_objTickerPlantNCXIRDAdditional.m_nWeek52HighPrice;
			}

			// Mirror of the high rule: a positive session low below a nonzero stored low replaces
			// it. For example, stored 800 with low 750 gives 750; stored 700 with low 750 keeps
			// 700; a session low of 0 leaves the stored figure.
			if(f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice > 0)
			{
				if((f_objTickerPlantNCXIRDAdditional.m_nWeek52LowPrice != 0)&&(f_objTickerPlantNCXIRDAdditional.m_nWeek52LowPrice > f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice))
				{
					f_objTickerPlantNCXIRDTouchline.m_nWeek52LowPrice = f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice;
				}
				else
				{
					f_objTickerPlantNCXIRDTouchline.m_nWeek52LowPrice = f_objTickerPlantNCXIRDAdditional.m_nWeek52LowPrice;
				}
			}
			else
			{
				f_objTickerPlantNCXIRDTouchline.m_nWeek52LowPrice = f_objTickerPlantNCXIRDAdditional.m_nWeek52LowPrice;
			}

			// Previous-session values come only from the additional object, never from the feed
			// struct.
			f_objTickerPlantNCXIRDTouchline.m_nPreviousOI = f_objTickerPlantNCXIRDAdditional.m_nPrevOpenInterest;
			f_objTickerPlantNCXIRDTouchline.m_nPrevLow = f_objTickerPlantNCXIRDAdditional.m_nPrevLowPrice;
			f_objTickerPlantNCXIRDTouchline.m_nPrevHigh = f_objTickerPlantNCXIRDAdditional.m_nPrevHighPrice;
			f_objTickerPlantNCXIRDTouchline.m_nPrevOpen = f_objTickerPlantNCXIRDAdditional.m_nPrevOpenPrice;
			f_objTickerPlantNCXIRDTouchline.m_nPrevValue = f_objTickerPlantNCXIRDAdditional.m_nPrevTotalTradeValue;
			f_objTickerPlantNCXIRDTouchline.m_nPrevVolume = f_objTickerPlantNCXIRDAdditional.m_nPrevTotalTradedQty;

			f_objTickerPlantNCXIRDTouchline.m_nChangeInOI = f_stInfoFeedNCXIRDTouchline.ChangeInOI;
			f_objTickerPlantNCXIRDTouchline.m_nNetChangeInOI = f_stInfoFeedNCXIRDTouchline.NetChangeInOI;
			f_objTickerPlantNCXIRDTouchline.m_nCumOIForAllExp = f_stInfoFeedNCXIRDTouchline.CumOIForAllExp;
			f_objTickerPlantNCXIRDTouchline.m_nCumVolForAllExp = f_stInfoFeedNCXIRDTouchline.CumVolForAllExp;

			return 0;
		}

		/// <summary>
		/// Same mapping as the overload above, gated by the flag: when it is false the target is
		/// left untouched and 0 is still returned. When it is true, this version differs in two
		/// ways. It skips the version copy if the source is null, and it copies only the first best
		/// buy and best sell level, so levels 1 to 4 keep whatever they held before.
		/// </summary>
		public short ConvertStructToClassInfo(
			tagInfoFeedNCXIRDTouchline f_stInfoFeedNCXIRDTouchline,
			CTickerPlantNCXFAOAdditional f_objTickerPlantNCXIRDAdditional,
			CTickerPlantNCXFAOTouchline f_objTickerPlantNCXIRDTouchline,
			bool f_bNOMDFlag)

		{
			if(f_bNOMDFlag == true)
			{
				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.SegmentId;
				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.InstrumentType;
				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.MsgCategory;
				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
				// Guards only the source array; a null or short destination still makes BlockCopy
				// throw.
				if(f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.MsgVersion != null)
				{
					Buffer.BlockCopy(f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNCXIRDTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12); 
				}
				f_objTickerPlantNCXIRDTouchline.m_nExpiryDate = f_stInfoFeedNCXIRDTouchline.ExpiryDate;
				f_objTickerPlantNCXIRDTouchline.m_nFTCode = f_stInfoFeedNCXIRDTouchline.FTCode;
				f_objTickerPlantNCXIRDTouchline.m_nLastTradedPrice = f_stInfoFeedNCXIRDTouchline.LastTradedPrice;
				f_objTickerPlantNCXIRDTouchline.m_nPreviousClosePrice = f_stInfoFeedNCXIRDTouchline.PreviousClosePrice;
				f_objTickerPlantNCXIRDTouchline.m_nStrikePrice = f_stInfoFeedNCXIRDTouchline.StrikePrice;
				f_objTickerPlantNCXIRDTouchline.m_nTotalTradedQty = f_stInfoFeedNCXIRDTouchline.TotalTradedQty;
				f_objTickerPlantNCXIRDTouchline.m_btMarketType = f_stInfoFeedNCXIRDTouchline.MarketType;
				f_objTickerPlantNCXIRDTouchline.m_btSecurityStatus = f_stInfoFeedNCXIRDTouchline.SecurityStatus;

				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderPrice = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestBuy[0].BestBuyOrderPrice;
				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOBestBuy[0].m_nBestBuyOrderQty = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestBuy[0].BestBuyOrderQty;

				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderPrice = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestSell[0].BestSellOrderPrice;
				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOBestSell[0].m_nBestSellOrderQty = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestSell[0].BestSellOrderQty;

				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.ClosingPrice;
				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.HighPrice;
				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.LowPrice;
				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nOpeningPrice = f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.OpeningPrice;

				f_objTickerPlantNCXIRDTouchline.m_nTotalBuyQty = f_stInfoFeedNCXIRDTouchline.TotalBuyQty;
				f_objTickerPlantNCXIRDTouchline.m_nTotalSellQty = f_stInfoFeedNCXIRDTouchline.TotalSellQty;
				f_objTickerPlantNCXIRDTouchline.m_nTotalTurnover = f_stInfoFeedNCXIRDTouchline.TotalTurnover;
				f_objTickerPlantNCXIRDTouchline.m_nAverageTradedPrice = f_stInfoFeedNCXIRDTouchline.AverageTradedPrice;

				Buffer.BlockCopy(f_stInfoFeedNCXIRDTouchline.Instrument, 0, f_objTickerPlantNCXIRDTouchline.m_btInstrument, 0, 7);
				Buffer.BlockCopy(f_stInfoFeedNCXIRDTouchline.OptionType, 0, f_objTickerPlantNCXIRDTouchline.m_btOptionType, 0, 3);
				Buffer.BlockCopy(f_stInfoFeedNCXIRDTouchline.Symbol, 0, f_objTickerPlantNCXIRDTouchline.m_btSymbol, 0, 11);

				if(f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice > 0)
				{
					if((f_objTickerPlantNCXIRDAdditional.m_nWeek52HighPrice != 0)&&(f_objTickerPlantNCXIRDAdditional.m_nWeek52HighPrice < f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice))
					{
						f_objTickerPlantNCXIRDTouchline.m_nWeek52HighPrice = f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice;
					}
					else
					{
						f_objTickerPlantNCXIRDTouchline.m_nWeek52HighPrice = f_objTickerPlantNCXIRDAdditional.m_nWeek52HighPrice;
					}
				}
				else
				{
					f_objTickerPlantNCXIRDTouchline.m_nWeek52HighPrice = f_objTickerPlantNCXIRDAdditional.m_nWeek52HighPrice;
				}

				if(f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice > 0)
				{
					if((f_objTickerPlantNCXIRDAdditional.m_nWeek52LowPrice != 0)&&(f_objTickerPlantNCXIRDAdditional.m_nWeek52LowPrice > f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice))
					{
						f_objTickerPlantNCXIRDTouchline.m_nWeek52LowPrice = f_objTickerPlantNCXIRDTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice;
					}
					else
					{
						f_objTickerPlantNCXIRDTouchline.m_nWeek52LowPrice = f_objTickerPlantNCXIRDAdditional.m_nWeek52LowPrice;
					}
				}
				else
				{
					f_objTickerPlantNCXIRDTouchline.m_nWeek52LowPrice = f_objTickerPlantNCXIRDAdditional.m_nWeek52LowPrice;
				}

				f_objTickerPlantNCXIRDTouchline.m_nPreviousOI = f_objTickerPlantNCXIRDAdditional.m_nPrevOpenInterest;
				f_objTickerPlantNCXIRDTouchline.m_nPrevLow = f_objTickerPlantNCXIRDAdditional.m_nPrevLowPrice;
				f_objTickerPlantNCXIRDTouchline.m_nPrevHigh = f_objTickerPlantNCXIRDAdditional.m_nPrevHighPrice;
				f_objTickerPlantNCXIRDTouchline.m_nPrevOpen = f_objTickerPlantNCXIRDAdditional.m_nPrevOpenPrice;
				f_objTickerPlantNCXIRDTouchline.m_nPrevValue = f_objTickerPlantNCXIRDAdditional.m_nPrevTotalTradeValue;
				f_objTickerPlantNCXIRDTouchline.m_nPrevVolume = f_objTickerPlantNCXIRDAdditional.m_nPrevTotalTradedQty;

				f_objTickerPlantNCXIRDTouchline.m_nChangeInOI = f_stInfoFeedNCXIRDTouchline.ChangeInOI;
				f_objTickerPlantNCXIRDTouchline.m_nNetChangeInOI = f_stInfoFeedNCXIRDTouchline.NetChangeInOI;
				f_objTickerPlantNCXIRDTouchline.m_nCumOIForAllExp = f_stInfoFeedNCXIRDTouchline.CumOIForAllExp;
				f_objTickerPlantNCXIRDTouchline.m_nCumVolForAllExp = f_stInfoFeedNCXIRDTouchline.CumVolForAllExp;
			}

			return 0;
		}
		
		/// <summary>
		/// Groups the record by the segment and instrument type from its own header plus its FT
		/// code, then hands it to the inner table, which keys it by the full contract. Get and
		/// Delete rebuild this outer key with 35 and 2, so they reach only records whose header
		/// carries those values.
		/// </summary>
		public short AddOrUpdateNCXIRDTouchlineInfo(CTickerPlantNCXFAOTouchline f_objTickerPlantNCXIRDTouchline)
		{
			string str = "";

			if(-1 == CreateKey(
				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
				f_objTickerPlantNCXIRDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
				f_objTickerPlantNCXIRDTouchline.m_nFTCode,
				ref str))
			{
				CErrorLog.WriteLog("NCXFAOTouchlineInfo.cs", " AddOrUpdateNCXIRDTouchlineInfo()", 
					" CreateKey() Failed.", 16);
				return -1;
			}

			CNCXIRDTouchlineDetail objNCXIRDTouchlineDetail;

			// For an existing group, the inner table decides whether this is a new contract or an
			// update. For a new FT code, a fresh group is filled before it is added, so this path
			// never inserts an empty group.
			if(1 == IsKeyExist(str))
			{
				objNCXIRDTouchlineDetail = (CNCXIRDTouchlineDetail)m_objNCXIRDTouchlineInfoHashtable[str];
				if(null != objNCXIRDTouchlineDetail)
				{
					objNCXIRDTouchlineDetail.UpdateNCXIRDTouchlineDetail(f_objTickerPlantNCXIRDTouchline);
				}
			}
			else
			{
				objNCXIRDTouchlineDetail = new CNCXIRDTouchlineDetail();
				if(null != objNCXIRDTouchlineDetail)
				{
					objNCXIRDTouchlineDetail.UpdateNCXIRDTouchlineDetail(f_objTickerPlantNCXIRDTouchline);
					m_objNCXIRDTouchlineInfoHashtable.Add(str, objNCXIRDTouchlineDetail);
				}
			}
			return 0;
		}

		/// <summary>
		/// Builds the outer key; for example, segment 35, instrument type 2 and FT code 1234 give
		/// "35|2|1234". Returns 0.
		/// </summary>
		public static short CreateKey(int f_nSegmentId, 
			int f_nInstrumentType, 
			int f_nFTCode,
			ref string f_strNCXIRDTouchlineKey)
		{
			f_strNCXIRDTouchlineKey = f_nSegmentId.ToString() + '|' + 
				f_nInstrumentType.ToString() + '|' + 
				f_nFTCode.ToString();
			return 0;
		}
		
		/// <summary>
		/// Returns 1 when the key is present and 0 otherwise, matching the 1 and 0 checks in the
		/// callers.
		/// </summary>
		private short IsKeyExist(string f_strNCXIRDTouchlineKey)
		{
			if(false == m_objNCXIRDTouchlineInfoHashtable.ContainsKey(f_strNCXIRDTouchlineKey))
			{
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Empties each inner table first and only then the outer one. Clearing after the loop
		/// matters, because changing a Hashtable while enumerating it invalidates the enumerator.
		/// </summary>
		public short Cleanup()
		{
			CNCXIRDTouchlineDetail objNCXIRDTouchlineDetail;

			IDictionaryEnumerator enm = m_objNCXIRDTouchlineInfoHashtable.GetEnumerator();
		
			while(enm.MoveNext())
			{
				objNCXIRDTouchlineDetail = (CNCXIRDTouchlineDetail)enm.Value;
				if(null != objNCXIRDTouchlineDetail)
				{
					objNCXIRDTouchlineDetail.CleanUp();
				}
			}
			
			m_objNCXIRDTouchlineInfoHashtable.Clear();
			return 0;
		}

		/// <summary>
		/// Two-step lookup: the FT code selects the group, then the full contract key inside it
		/// selects the record, which is copied into the caller's object. Returns -1 when either
		/// level has no match.
		/// </summary>
		public short GetNCXIRDTouchlineInfo(int f_nFTCode,
			byte[] f_btInstrument, int f_nExpiryDate, 
			int f_nStrikePrice, byte[] f_btoptionType,
			CTickerPlantNCXFAOTouchline f_objTickerPlantNCXIRDTouchline)
		{
			string str = "";
			CNCXIRDTouchlineDetail objNCXIRDTouchlineDetail = new CNCXIRDTouchlineDetail();

			if(-1 == CreateKey(
				35,
				2,
				f_nFTCode,
				ref str))
			{
				CErrorLog.WriteLog("NCXFAOTouchlineInfo.cs", " GetNCXIRDTouchlineInfo()", 
					" CreateKey() Failed.", 16);
				return -1;
			}

			if(1 == IsKeyExist(str))
			{
				objNCXIRDTouchlineDetail = (CNCXIRDTouchlineDetail)m_objNCXIRDTouchlineInfoHashtable[str];
				if(null != objNCXIRDTouchlineDetail)
				{
					if(-1 == objNCXIRDTouchlineDetail.GetNCXIRDTouchlineDetail(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, f_objTickerPlantNCXIRDTouchline))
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

		public short UpdateNCXIRDTouchlineInfo(CTickerPlantNCXFAOTouchline f_objTickerPlantNCXIRDTouchline)
		{
			if(-1 == AddOrUpdateNCXIRDTouchlineInfo(f_objTickerPlantNCXIRDTouchline))
			{
				CErrorLog.WriteLog("NCXFAOTouchlineInfo.cs", " UpdateNCDEXIRDTouchlineInfo()", 
					" AddOrUpdateNCXIRDTouchlineInfo() Failed.", 16);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Removes one contract and, if it was the last one in its group, the group as well, so a
		/// later update for that FT code starts a fresh group.
		/// </summary>
		public short DeleteNCXIRDTouchlineInfo(int f_nFTCode,
			byte[] f_btInstrument, int f_nExpiryDate,
			int f_nStrikePrice, byte[] f_btoptionType)
		{
			string str = "";
			CNCXIRDTouchlineDetail objNCXIRDTouchlineDetail = new CNCXIRDTouchlineDetail();

			if(-1 == CreateKey(
				35,
				2,
				f_nFTCode,
				ref str))
			{
				CErrorLog.WriteLog("NCXFAOTouchlineInfo.cs", " DeleteNCXIRDTouchlineInfo()", 
					" CreateKey() Failed.", 16);
				return -1;
			}

			if(1 == IsKeyExist(str))
			{
				objNCXIRDTouchlineDetail = (CNCXIRDTouchlineDetail)m_objNCXIRDTouchlineInfoHashtable[str];
				if(null != objNCXIRDTouchlineDetail)
				{
					if(-1 == objNCXIRDTouchlineDetail.DeleteNCXIRDouchlineDetail(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType))
					{
						// A contract missing from an existing group returns -1 and leaves the
						// group in place.
						return -1;
					}

					//This is added as There may be more than one insrument with same FTCode 
					if(0 == objNCXIRDTouchlineDetail.GetDetailHashCount())//If there is no detail in the info for that FTCode then remove FTCode 
					{		
						m_objNCXIRDTouchlineInfoHashtable.Remove(str);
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
		/// Empties every inner table but, unlike Cleanup above, keeps the outer entries, so FT
		/// codes still lead to empty groups afterwards. Get and Delete then return -1 for any
		/// contract under those groups until records are added again.
		/// </summary>
		public short CleanUp()
		{
			CNCXIRDTouchlineDetail objNCXIRDTouchlineDetail;
			IDictionaryEnumerator enm = m_objNCXIRDTouchlineInfoHashtable.GetEnumerator();

			while(enm.MoveNext())
			{
				objNCXIRDTouchlineDetail = (CNCXIRDTouchlineDetail)enm.Value;
				objNCXIRDTouchlineDetail.CleanUp();
			}
			return 0;
		}
	}
}
