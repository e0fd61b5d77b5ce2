/*
 * Outer level of the touchline cache. Its keys are "45|1|FTCode", and each value is a
 * CSGXFAOTouchlineDetail that separates the touchlines for that FT code by exchange symbol.
 * Updates go to the matching bucket, and a missing bucket is created. Gets and deletes find the
 * bucket first and then hand the full key details down, and a delete that empties a bucket removes
 * it. ConvertStructToClassInfo turns a feed struct into the class object these methods take, and
 * CleanUp clears each bucket before clearing this table.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_SGX
{
	public class CSGXFAOTouchlineInfo
	{
		/// <summary>
		/// Maps each FT-code key to the CSGXFAOTouchlineDetail bucket for that code.
		/// </summary>
		private System.Collections.Hashtable	m_objSGXFAOTouchlineInfoHashtable				= new System.Collections.Hashtable();
		public CSGXFAOTouchlineInfo()
		{
		}

		// Insert or Update Record.
		public short AddOrUpdateSGXFAOTouchlineInfo(CTickerPlantSGXTouchline f_objTickerPlantSGXTouchline)
		{
			string	l_strHashTableKey	=	"" ;
			
			// The key leaves out the exchange symbol, so every symbol with this FT code lands in
			// one bucket, and the inner table tells them apart.
			if(-1 == CreateKey(45,
				1,
				f_objTickerPlantSGXTouchline.m_nFTCode, ref l_strHashTableKey) )
			{
				CErrorLog.WriteLog("SGXTouchlineInfo.cs", " AddOrUpdateSGXFAOTouchlineInfo()",
					"CreateKey() Failed.", 29);
				return -1;
			}

			if(1 == IsKeyExist(l_strHashTableKey))
			{
				CSGXFAOTouchlineDetail	l_objSGXTouchlineDetail;
				l_objSGXTouchlineDetail	= (CSGXFAOTouchlineDetail)m_objSGXFAOTouchlineInfoHashtable[l_strHashTableKey];
	
				if(null != l_objSGXTouchlineDetail)
				{
					l_objSGXTouchlineDetail.UpdateSGXFAOTouchlineDetail(f_objTickerPlantSGXTouchline);
				}
			}
			else
			{
				// A new bucket is filled before it is added, so no empty bucket enters the table
				// through this path.
				CSGXFAOTouchlineDetail	l_objSGXFAOTouchlineDetail;
				l_objSGXFAOTouchlineDetail	= new CSGXFAOTouchlineDetail();
	
				if(null != l_objSGXFAOTouchlineDetail)
				{
					l_objSGXFAOTouchlineDetail.UpdateSGXFAOTouchlineDetail(f_objTickerPlantSGXTouchline);
					m_objSGXFAOTouchlineInfoHashtable.Add(l_strHashTableKey, l_objSGXFAOTouchlineDetail);
				}
			}
			return 0;
		}

		// Key for the Hashtable, a string built from certain fields in the record.
		public static short CreateKey(int	f_nSegmentId,
				int		f_nInstrumentType,
				int		f_nFTCode,
				ref string	f_strSGXFAOTouchlineKey)
		{
			// Every caller here passes 45 and 1. For example, FT code 1234 gives "45|1|1234".
			f_strSGXFAOTouchlineKey	= f_nSegmentId.ToString()				+ '|' + f_nInstrumentType.ToString()	+ '|' 
									+ f_nFTCode.ToString();
			return 0;
		}

		// Check the existance of Hashtable Key.
		// Return Values :	0 - Key does not exists.
		//					1	- Key Exists.
		private short IsKeyExist(string f_strSGXFAOTouchlineKey)
		{
			if(!m_objSGXFAOTouchlineInfoHashtable.ContainsKey(f_strSGXFAOTouchlineKey))
				return 0;
			return 1;
		}

		// Get Record.
		public short GetSGXFAOTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol,
			CTickerPlantSGXTouchline f_objTickerPlantSGXTouchline)
		{
			string					l_strHashTableKey		=	""	;
			CSGXFAOTouchlineDetail	l_objSGXTouchlineDetail;

			l_objSGXTouchlineDetail	= new CSGXFAOTouchlineDetail();	
			
			if(-1 == CreateKey(45, 1, f_nFTCode, ref l_strHashTableKey))
			{
				CErrorLog.WriteLog("SGXTouchlineInfo.cs",
					" GetSGXFAOTouchlineInfo()",
					"CreateKey() Failed.", 29);
				return -1;
			}

			// If no bucket exists for the FT code, the method returns -1 without reaching the
			// inner lookup.
			if(1 == IsKeyExist(l_strHashTableKey))
			{
				l_objSGXTouchlineDetail	= (CSGXFAOTouchlineDetail)m_objSGXFAOTouchlineInfoHashtable[l_strHashTableKey];
				if(null != l_objSGXTouchlineDetail)
				{
					// The inner lookup uses the full key, including the exchange symbol, so a
					// known FT code with an unknown symbol still returns -1.
					if(-1 == l_objSGXTouchlineDetail.GetSGXFAOTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantSGXTouchline))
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

		// Delete A Record
		public short DeleteSGXFAOTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			string					l_strHashTableKey		=	""	;
			CSGXFAOTouchlineDetail	l_objSGXTouchlineDetail;

			if(-1 == CreateKey(45, 1, f_nFTCode, ref l_strHashTableKey))
			{
				CErrorLog.WriteLog("SGXTouchlineInfo.cs",
					" DeleteSGXFAOTouchlineInfo()",
					"CreateKey() Failed.", 29);
				return -1;
			}

			if(1 == IsKeyExist(l_strHashTableKey))
			{
				l_objSGXTouchlineDetail	= (CSGXFAOTouchlineDetail)m_objSGXFAOTouchlineInfoHashtable[l_strHashTableKey];
				if(null != l_objSGXTouchlineDetail)
				{
					if(-1 == l_objSGXTouchlineDetail.DeleteSGXFAOTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
					{
						return -1;
					}
					// Removing an emptied bucket keeps buckets with no entries out of the table. A
					// later add for the same FT code then creates a new bucket.
					if(l_objSGXTouchlineDetail.GetDetailHashCount() == 0)
						m_objSGXFAOTouchlineInfoHashtable.Remove(l_strHashTableKey);
					
				}
			}
			else
			{
				return -1;
			}
			return 0;
		}

		// Methods For Setting Values from the Structure.
		//-----------------------------------------------------------------------------------
		public short ConvertStructToClassInfo(tagInfoFeedSGXTouchline f_stInfoFeedSGXTouchline,
			CTickerPlantSGXTouchline f_objTickerPlantSGXTouchline)
		{
			// Ticker Plant Message Header Set Data.
			f_objTickerPlantSGXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType	=	
				f_stInfoFeedSGXTouchline.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantSGXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory		=
				f_stInfoFeedSGXTouchline.InfoFeedMsgHeader.MsgCategory;
			// MsgCode is not taken from the feed header, and every converted touchline gets 1.
			f_objTickerPlantSGXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode			=
				1;
			f_objTickerPlantSGXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength			=
				f_stInfoFeedSGXTouchline.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantSGXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp		=
				f_stInfoFeedSGXTouchline.InfoFeedMsgHeader.MsgTimeStamp;
			f_objTickerPlantSGXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId			=
				f_stInfoFeedSGXTouchline.InfoFeedMsgHeader.SegmentId;
			// A null MsgVersion leaves the class's version bytes as they were. Otherwise only 11
			// bytes are copied, not the 12 used for scrip records.
			if(null != f_stInfoFeedSGXTouchline.InfoFeedMsgHeader.MsgVersion)
			{
				System.Buffer.BlockCopy(f_stInfoFeedSGXTouchline.InfoFeedMsgHeader.MsgVersion, 0,
					                    f_objTickerPlantSGXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 
					                    11);
			}

			// Ticker Plant SGX Touchline Set Data.
			f_objTickerPlantSGXTouchline.m_nAskRate						=
				f_stInfoFeedSGXTouchline.AskRate;
			f_objTickerPlantSGXTouchline.m_nAskVolume					=
				f_stInfoFeedSGXTouchline.AskVolume;
			f_objTickerPlantSGXTouchline.m_nBidRate						=
				f_stInfoFeedSGXTouchline.BidRate;
			f_objTickerPlantSGXTouchline.m_nBidVolume					=
				f_stInfoFeedSGXTouchline.BidVolume;
			f_objTickerPlantSGXTouchline.m_nContractExpiry				=
				f_stInfoFeedSGXTouchline.ContractExpiry;
			f_objTickerPlantSGXTouchline.m_nFTCode						=
				f_stInfoFeedSGXTouchline.FTCode;
			f_objTickerPlantSGXTouchline.m_nLastTradedRate				=
				f_stInfoFeedSGXTouchline.LastTradedRate;
			f_objTickerPlantSGXTouchline.m_nLastTradedTime				=
				f_stInfoFeedSGXTouchline.LastTradedTime;
			f_objTickerPlantSGXTouchline.m_nLastTradedVolume			=
				f_stInfoFeedSGXTouchline.LastTradedVolume;
			f_objTickerPlantSGXTouchline.m_nLimitHighPrice				=
				f_stInfoFeedSGXTouchline.LimitHighPrice;
			f_objTickerPlantSGXTouchline.m_nLimitLowPrice				=
				f_stInfoFeedSGXTouchline.LimitLowPrice;
			f_objTickerPlantSGXTouchline.m_nNetChange					=
				f_stInfoFeedSGXTouchline.NetChange;
			f_objTickerPlantSGXTouchline.m_nOpenInterest				=
				f_stInfoFeedSGXTouchline.OpenInterest;
			f_objTickerPlantSGXTouchline.m_nPercentNetChange			=
				f_stInfoFeedSGXTouchline.PercentNetChange;
			f_objTickerPlantSGXTouchline.m_nPreviousCloseRate			=
				f_stInfoFeedSGXTouchline.PreviousCloseRate;
			f_objTickerPlantSGXTouchline.m_nPriceMultiplier				=
				f_stInfoFeedSGXTouchline.PriceMultiplier;
			f_objTickerPlantSGXTouchline.m_nSessionIndicator			=
				f_stInfoFeedSGXTouchline.SessionIndicator;
			f_objTickerPlantSGXTouchline.m_nStrikePrice					=
				f_stInfoFeedSGXTouchline.StrikePrice;
			f_objTickerPlantSGXTouchline.m_nStrikePriceMultiplier		=
				f_stInfoFeedSGXTouchline.StrikePriceMultiplier;
			f_objTickerPlantSGXTouchline.m_nTotalVolumeTraded			=
				f_stInfoFeedSGXTouchline.TotalVolumeTraded;
			f_objTickerPlantSGXTouchline.m_nVWAP						=
				f_stInfoFeedSGXTouchline.VWAP;
			// InfoFeedSGXOHLC
			f_objTickerPlantSGXTouchline.m_objTickerPlantSGXOHLC.m_nOpenRate			=
				f_stInfoFeedSGXTouchline.InfoFeedSGXOHLC.OpenRate;
			f_objTickerPlantSGXTouchline.m_objTickerPlantSGXOHLC.m_nLowRate			=
				f_stInfoFeedSGXTouchline.InfoFeedSGXOHLC.LowRate;
			f_objTickerPlantSGXTouchline.m_objTickerPlantSGXOHLC.m_nHighRate			=
				f_stInfoFeedSGXTouchline.InfoFeedSGXOHLC.HighRate;
			f_objTickerPlantSGXTouchline.m_objTickerPlantSGXOHLC.m_nCloseRate		=
				f_stInfoFeedSGXTouchline.InfoFeedSGXOHLC.CloseRate;
			// These arrays are copied without a null check. The struct's Symbol, OptionType and
			// ExchangeSymbol must be set, and the destination arrays must hold at least 21, 3 and
			// 21 bytes, or BlockCopy throws.
			System.Buffer.BlockCopy(f_stInfoFeedSGXTouchline.Symbol, 0,
					f_objTickerPlantSGXTouchline.m_btSymbol, 0,
					21);
			System.Buffer.BlockCopy(f_stInfoFeedSGXTouchline.OptionType, 0,
					f_objTickerPlantSGXTouchline.m_btOptionType, 0,
					3);
			System.Buffer.BlockCopy(f_stInfoFeedSGXTouchline.ExchangeSymbol, 0,
				f_objTickerPlantSGXTouchline.m_btExchangeSymbol, 0,
				21);
			return 0;
		}

		// CleanUp Everything
		public short CleanUp()
		{
			CSGXFAOTouchlineDetail	l_objSGXFAOTouchlineDetail;

			// Each bucket is cleared while the table is enumerated, and the table itself is
			// cleared only after the loop. Clearing a Hashtable during its enumeration makes
			// MoveNext throw InvalidOperationException.
			System.Collections.IDictionaryEnumerator enumerator	= m_objSGXFAOTouchlineInfoHashtable.GetEnumerator();
			while(enumerator.MoveNext())
			{
				l_objSGXFAOTouchlineDetail	=	(CSGXFAOTouchlineDetail)enumerator.Value;
				l_objSGXFAOTouchlineDetail.CleanUp();
			}
			m_objSGXFAOTouchlineInfoHashtable.Clear();
			return 0;
		}

	}
}
