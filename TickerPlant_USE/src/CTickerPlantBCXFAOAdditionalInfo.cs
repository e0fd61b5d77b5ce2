/*
 * Holds one additional-information record for an instrument. It carries identifying fields,
 * fixed-size byte fields, and previous-session, weekly, monthly, 52-week and lifetime price
 * figures, plus timestamps for the highs and lows. The constructor allocates the header and the
 * four byte buffers. CopyFrom later fills those existing objects from another instance, field by
 * field, so a copy never shares arrays or the header object with its source. The three
 * CGeneralMessage overrides return fixed values instead of reading the header.
 */
using System;

using TickerPlant_Common;

namespace TickerPlant_USE
{
	public class CTickerPlantBCXFAOAdditionalInfo : CGeneralMessage
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public int m_nFTCode;
		public int m_nAssetToken;
		public int m_nExpiryDate;
		public int m_nStrikePrice;
		/// <summary>
		/// The constructor sets the sizes of these byte fields: option type 3, symbol 11 and market
		/// type 2. CopyFrom copies exactly those counts, so resizing a field means changing both
		/// places.
		/// </summary>
		public byte[] m_btOptionType;
		public byte[] m_btSymbol;
        public byte[] m_btMarketType;

		/// <summary>
		/// Allocated at 7 bytes in the constructor, and CopyFrom copies all 7 bytes.
		/// </summary>
		public byte[] m_btInstrumentTypeName;

		/// <summary>
		/// Prices, quantities and values are 32-bit ints, and CopyFrom moves them as plain values
		/// with no scaling or range check.
		/// </summary>
		public int m_nPrevLTP;
		public int m_nPrevOpenPrice;
		public int m_nPrevHighPrice;
		public int m_nPrevLowPrice;
		public int m_nPrevClosePrice;
		public int m_nPrevATP;
		public int m_nPrevWAP;
		public int m_nPrevSettlementPrice;
		public int m_nPrevOpenInterest;
		public int m_nPrevNoOfTrades;
		public int m_nPrevTotalTradedQty;
		public int m_nPrevTotalTradeValue;
		public int m_nWeekTotalTradedQty;
		public int m_nWeekTotalTradeValue;
		
		public int m_nWeekClosePrice;
		
		public int m_nWeekHighPrice; 
		public int m_nWeekLowPrice; 
		public int m_nMonthHighPrice; 
		public int m_nMonthLowPrice; 
		public int m_nWeek52HighPrice; 
		public int m_nWeek52LowPrice; 
		public int m_nLifeTimeHighPrice; 
		public int m_nLifeTimeLowPrice; 

		/// <summary>
		/// There is one timestamp for each high or low above. CopyFrom copies each one separately,
		/// and nothing in this class ties a timestamp to its price.
		/// </summary>
		public int m_nWeekHighMsgTimeStamp; 
		public int m_nWeekLowMsgTimeStamp; 
		public int m_nWeek52HighMsgTimeStamp; 
		public int m_nWeek52LowMsgTimeStamp; 
		public int m_nLifeTimeHighMsgTimeStamp; 
		public int m_nLifeTimeLowMsgTimeStamp; 

		/// <summary>
		/// CopyFrom writes into the header and arrays created here rather than allocating new ones.
		/// The lengths given here are the minimum sizes each BlockCopy there needs.
		/// </summary>
		public CTickerPlantBCXFAOAdditionalInfo()
		{
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			m_btOptionType = new byte[3];
			m_btSymbol = new byte[11];
			m_btInstrumentTypeName = new byte[7];
            m_btMarketType = new byte[2];
		}
		public override int GetSegmentId()
		{
			return(36);
		}
		/// <summary>
		/// Returns 1 for every instance, even when the header's m_nInstrumentType holds another
		/// value after CopyFrom.
		/// </summary>
		public override int GetInstrumentType()
		{
			return(1);
		}
		/// <summary>
		/// This is also a constant, and the header's m_nMsgCode copied by CopyFrom does not affect
		/// it.
		/// </summary>
		public override int GetMsgCode()
		{
			return(90024);
		}
		/// <summary>
		/// Overwrites every field of this instance with the source's values. The header is updated
		/// in place rather than replaced, so any other holder of this header reference sees the new
		/// values. A null source throws NullReferenceException, and a source array shorter than the
		/// count copied makes Buffer.BlockCopy throw ArgumentException.
		/// </summary>
		public void CopyFrom(CTickerPlantBCXFAOAdditionalInfo f_objTickerPlantBCXFAOAdditionalInfo)
		{
			m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			// Copies 12 bytes of the version, so both headers' version arrays need at least 12
			// bytes.
			Buffer.BlockCopy(f_objTickerPlantBCXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,0,m_objTickerPlantMsgHeader.m_btMsgVersion,0,12);
			
			m_nFTCode = f_objTickerPlantBCXFAOAdditionalInfo.m_nFTCode;
			m_nAssetToken = f_objTickerPlantBCXFAOAdditionalInfo.m_nAssetToken;
			m_nExpiryDate = f_objTickerPlantBCXFAOAdditionalInfo.m_nExpiryDate;
			m_nStrikePrice = f_objTickerPlantBCXFAOAdditionalInfo.m_nStrikePrice;
			// The byte counts 3, 11, 7 and 2 match the constructor's allocations. For example, a
			// 10-byte source symbol makes the 11-byte copy throw before the price fields below are
			// copied, leaving this instance partly updated.
			Buffer.BlockCopy(f_objTickerPlantBCXFAOAdditionalInfo.m_btOptionType,0,m_btOptionType,0,3);
			Buffer.BlockCopy(f_objTickerPlantBCXFAOAdditionalInfo.m_btSymbol,0,m_btSymbol,0,11);
			Buffer.BlockCopy(f_objTickerPlantBCXFAOAdditionalInfo.m_btInstrumentTypeName,0,m_btInstrumentTypeName,0,7);
            Buffer.BlockCopy(f_objTickerPlantBCXFAOAdditionalInfo.m_btMarketType, 0, m_btMarketType, 0, 2);

			m_nPrevLTP = f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevLTP;
			m_nPrevOpenPrice = f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevOpenPrice;
			m_nPrevHighPrice = f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevHighPrice;
			m_nPrevLowPrice = f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevLowPrice;
			m_nPrevClosePrice = f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevClosePrice;
			m_nPrevATP = f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevATP;
			m_nPrevWAP = f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevWAP;
			m_nPrevSettlementPrice = f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevSettlementPrice;
			m_nPrevOpenInterest = f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevOpenInterest;
			m_nPrevNoOfTrades = f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevNoOfTrades;
			m_nPrevTotalTradedQty = f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevTotalTradedQty;
			m_nPrevTotalTradeValue = f_objTickerPlantBCXFAOAdditionalInfo.m_nPrevTotalTradeValue;
			m_nWeekTotalTradedQty = f_objTickerPlantBCXFAOAdditionalInfo.m_nWeekTotalTradedQty;
			m_nWeekTotalTradeValue = f_objTickerPlantBCXFAOAdditionalInfo.m_nWeekTotalTradeValue;

			m_nWeekClosePrice = f_objTickerPlantBCXFAOAdditionalInfo.m_nWeekClosePrice;
			
			m_nWeekHighPrice = f_objTickerPlantBCXFAOAdditionalInfo.m_nWeekHighPrice;
			m_nWeekLowPrice = f_objTickerPlantBCXFAOAdditionalInfo.m_nWeekLowPrice;
			m_nMonthHighPrice = f_objTickerPlantBCXFAOAdditionalInfo.m_nMonthHighPrice;
			m_nMonthLowPrice = f_objTickerPlantBCXFAOAdditionalInfo.m_nMonthLowPrice;
			m_nWeek52HighPrice = f_objTickerPlantBCXFAOAdditionalInfo.m_nWeek52HighPrice;
			m_nWeek52LowPrice = f_objTickerPlantBCXFAOAdditionalInfo.m_nWeek52LowPrice;
			m_nLifeTimeHighPrice = f_objTickerPlantBCXFAOAdditionalInfo.m_nLifeTimeHighPrice;
			m_nLifeTimeLowPrice = f_objTickerPlantBCXFAOAdditionalInfo.m_nLifeTimeLowPrice;

			m_nWeekHighMsgTimeStamp = f_objTickerPlantBCXFAOAdditionalInfo.m_nWeekHighMsgTimeStamp;
			m_nWeekLowMsgTimeStamp = f_objTickerPlantBCXFAOAdditionalInfo.m_nWeekLowMsgTimeStamp;
			m_nWeek52HighMsgTimeStamp = f_objTickerPlantBCXFAOAdditionalInfo.m_nWeek52HighMsgTimeStamp;
			m_nWeek52LowMsgTimeStamp = f_objTickerPlantBCXFAOAdditionalInfo.m_nWeek52LowMsgTimeStamp;
			m_nLifeTimeHighMsgTimeStamp = f_objTickerPlantBCXFAOAdditionalInfo.m_nLifeTimeHighMsgTimeStamp;
			m_nLifeTimeLowMsgTimeStamp = f_objTickerPlantBCXFAOAdditionalInfo.m_nLifeTimeLowMsgTimeStamp;
		}
	}
}
