/*
 * Holds one MCX touchline message from the ticker plant along with the small OHLC and best bid and
 * ask level types it contains. The message carries last trade, volume, open interest, OHLC, five
 * bid and five ask levels, contract attributes, previous-day figures, 50 indicator slots and
 * running sums. It always reports segment 2 and code 1, and takes its instrument type from the
 * CTickerPlantMsgHeader it carries. The constructor allocates every nested object, level array and
 * byte buffer, and CopyFrom then writes another touchline's values into those existing objects.
 * Within CopyFrom only the description copy is guarded by a catch, and the indicator sums are
 * merged both ways, so an incoming zero never erases a stored value.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_MCX
{
	/// <summary>
	/// Open, high, low and close rates, held as one nested object that CopyFrom updates in place
	/// rather than replacing.
	/// </summary>
	public class CTickerPlantMCXOHLC
	{
		public int m_nMCXOpenRate;
		public int m_nMCXHighRate;
		public int m_nMCXLowRate;
		public int m_nMCXCloseRate;
	}

	/// <summary>
	/// One bid depth level (volume and rate); the touchline holds exactly five of these.
	/// </summary>
	public class CTickerPlantMCXBestBid
	{
		public int m_nBestBidVolume;
		public int m_nBestBidRate;
	}

	/// <summary>
	/// One ask depth level (volume and rate); the touchline holds exactly five of these.
	/// </summary>
	public class CTickerPlantMCXBestAsk
	{
		public int m_nBestAskVolume;
		public int m_nBestAskRate;
	}

	public class CTickerPlantMCXTouchline : CGeneralMessage
	{
		/// <summary>
		/// Created in the constructor and only ever updated field by field by CopyFrom.
		/// </summary>
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public int m_nFTCode;
		public int m_nInstrumentIdentifier;
		public int m_nIdentifierOfTheUnderlying;
		/// <summary>
		/// The byte buffers in this class are sized only by the constructor. CopyFrom passes
		/// literal counts that must match them, for example 21 for the symbol and 26 for the last
		/// traded time.
		/// </summary>
		public byte[] m_btMCXSymbol;
		public int m_nMCXContractExpiry;
		public int m_nMCXStrikePrice;
		public byte[] m_btMCXOptionType;
		public int m_nMCXLastTradedRate;
		public int m_nMCXLastTradedVolume;
		public byte[] m_btMCXLastTradedTime;
		public int m_nMCXAverageTradedRate;
		public int m_nMCXTotalVolumeTraded;
		public int m_nMCXOpenInterest;
		public CTickerPlantMCXOHLC m_objTickerPlantMCXOHLC;
		public long m_nMCXValue;
		public byte[] m_btMCXRateUnit;
		public int m_nMCXQuotationSize;
		public int m_nMCXPreviousCloseRate;
		public long m_nTotalBidQty;
		public long m_nTotalAskQty;
		public int m_nNumberOfTrades;
		public byte[] m_btMCXPriceQuoteUnit;
		public int m_nMCXPriceQuoteQuantity;
		public int m_nContractType;
		/// <summary>
		/// Both level arrays are fixed at five entries by the constructor, and CopyFrom copies
		/// indexes 0 to 4 of each.
		/// </summary>
		public CTickerPlantMCXBestBid[] m_objTickerPlantMCXBestBid;
		public CTickerPlantMCXBestAsk[] m_objTickerPlantMCXBestAsk;
		public int m_nWeek52HighPrice;
		public int m_nWeek52LowPrice;
		public int m_nPreviousOI;
		public int m_nPrevHigh;
		public int m_nPrevLow;
		public int m_nPrevOpen;
		public double m_nPrevValue;
		public double m_nPrevVolume;
		public byte[] m_btCommodityGroup;
		public int m_nMarketLot;
		public byte[] m_btContractMonth;
		public byte[] m_btDeliveryUnit;
		public byte[] m_btInstrumentName;
		public byte[] m_btTradingUnit;
		public int m_nTenderPeriodStartDate;
		public int m_nTenderPeriodEndDate;
		public int m_nDeliveryStartDate;
		public int m_nDeliveryEndDate;
		public int m_nContractStartDate;
		public int m_nLotSize;
		public int m_nTickSize;
		/// <summary>
		/// 101-byte buffer whose copy is the only step in CopyFrom wrapped in a catch.
		/// </summary>
		public byte[] m_btFTDescription;
		public int m_nPrevATP;
		public int m_nPreviousToPreviousDayOI;
		public int m_nPreviousToPreviousDayClose;
		public short m_nIndicatorType;
		public int m_nFrequency;
		public int m_nReferenceTimeStamp;
		public int m_nNoOfRecords;
		/// <summary>
		/// Always 50 preallocated slots, copied in full whatever m_nNoOfRecords holds.
		/// </summary>
		public CTickerPlantMCXFAOIndicatorValues[] m_objTickerPlantIndicatorValues;
		public int m_nChangeInOI;
		public int m_nNetChangeInOI;
		public Int64 m_nCumOIForAllExp;
		public Int64 m_nCumVolForAllExp;
		/// <summary>
		/// Zero means no value for these totals, so CopyFrom keeps a stored nonzero value when the
		/// incoming one is zero.
		/// </summary>
		public Int64 m_nSumOf19Days;
		public Int64 m_nSumOf49Days;
		public Int64 m_nSumOf99Days;
		public Int64 m_nSumOf199Days;
		public Int64 m_nPrevAverageGain;
		public Int64 m_nPrevAverageLoss;
		public int m_nRSI13Sum;

		public override int GetSegmentId()
		{
			// Constant for every instance; the header's m_nSegmentId is copied but not consulted
			// here.
			return 2;
		}

		public override int GetInstrumentType()
		{
			// Reads through the header, which the constructor always allocates.
			return m_objTickerPlantMsgHeader.m_nInstrumentType;
		}

		public override int GetMsgCode()
		{
			// Constant code for this message type, independent of the header's m_nMsgCode.
			return 1;
		}

		/// <summary>
		/// Lengths allocated here are the contract for CopyFrom, where each Buffer.BlockCopy count
		/// equals a size set here. A buffer shorter than its count makes BlockCopy throw
		/// ArgumentException.
		/// </summary>
		public CTickerPlantMCXTouchline()
		{
			m_objTickerPlantMCXOHLC = new CTickerPlantMCXOHLC();
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			
			m_objTickerPlantMCXBestBid = new CTickerPlantMCXBestBid[5];
			m_objTickerPlantMCXBestAsk = new CTickerPlantMCXBestAsk[5];
			m_btMCXLastTradedTime = new byte[26];
			m_btMCXOptionType = new byte[3];
			m_btMCXRateUnit = new byte[21];
			m_btMCXPriceQuoteUnit = new byte[6];
			m_btMCXSymbol = new byte[21];
			m_btDeliveryUnit = new byte[6];
			m_btInstrumentName = new byte[7];
			m_btTradingUnit = new byte[6];
			m_btContractMonth = new byte[11];
			// Every level is created up front, so CopyFrom can assign rate and volume without null
			// checks.
			for (int i = 0; i < 5; ++i)
			{
				m_objTickerPlantMCXBestBid[i] = new CTickerPlantMCXBestBid();
			}
			for (int i = 0; i < 5; ++i)
			{
				m_objTickerPlantMCXBestAsk[i] = new CTickerPlantMCXBestAsk();
			}
			m_btCommodityGroup = new byte[26];
			m_btContractMonth = new byte[11];
			// 101 bytes, the full count that the guarded copy in CopyFrom moves.
			m_btFTDescription = new byte[101];
			m_objTickerPlantIndicatorValues = new CTickerPlantMCXFAOIndicatorValues[50];
			// Filling all 50 slots lets CopyFrom assign element fields directly.
			for (int i = 0; i < 50; ++i)
			{
				m_objTickerPlantIndicatorValues[i] = new CTickerPlantMCXFAOIndicatorValues();
			}
		}

		/// <summary>
		/// Copies values, not references, from the argument into this object's header, OHLC object,
		/// level arrays, buffers and indicator slots. Apart from the description copy, an exception
		/// from any step propagates and leaves the fields before it already overwritten. The final
		/// block may also write into the argument, so the argument is not left unchanged.
		/// </summary>
		public void CopyFrom(CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
		{
			m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
			m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
			m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
			m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
			m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;

			// Both headers' version buffers must hold at least 12 bytes for this copy.
			System.Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

			// OHLC values go into this instance's own OHLC object, so the two touchlines never
			// share it.
			m_objTickerPlantMCXOHLC.m_nMCXOpenRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXOpenRate;
			m_objTickerPlantMCXOHLC.m_nMCXHighRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXHighRate;
			m_objTickerPlantMCXOHLC.m_nMCXLowRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXLowRate;
			m_objTickerPlantMCXOHLC.m_nMCXCloseRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXOHLC.m_nMCXCloseRate;

			m_nFTCode = f_objTickerPlantMCXTouchline.m_nFTCode;
			m_nIdentifierOfTheUnderlying = f_objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying;
			m_nInstrumentIdentifier = f_objTickerPlantMCXTouchline.m_nInstrumentIdentifier;
			m_nMCXAverageTradedRate = f_objTickerPlantMCXTouchline.m_nMCXAverageTradedRate;
			m_nMCXContractExpiry = f_objTickerPlantMCXTouchline.m_nMCXContractExpiry;
			m_nMCXLastTradedRate = f_objTickerPlantMCXTouchline.m_nMCXLastTradedRate;
			m_nMCXLastTradedVolume = f_objTickerPlantMCXTouchline.m_nMCXLastTradedVolume;
			m_nMCXOpenInterest = f_objTickerPlantMCXTouchline.m_nMCXOpenInterest;
			m_nMCXPreviousCloseRate = f_objTickerPlantMCXTouchline.m_nMCXPreviousCloseRate;
			m_nMCXQuotationSize = f_objTickerPlantMCXTouchline.m_nMCXQuotationSize;
			m_nMCXStrikePrice = f_objTickerPlantMCXTouchline.m_nMCXStrikePrice;
			m_nMCXTotalVolumeTraded = f_objTickerPlantMCXTouchline.m_nMCXTotalVolumeTraded;
			m_nMCXValue = f_objTickerPlantMCXTouchline.m_nMCXValue;
			m_nMCXPriceQuoteQuantity = f_objTickerPlantMCXTouchline.m_nMCXPriceQuoteQuantity;
			m_nTotalAskQty = f_objTickerPlantMCXTouchline.m_nTotalAskQty;
			m_nTotalBidQty = f_objTickerPlantMCXTouchline.m_nTotalBidQty;
			m_nNumberOfTrades = f_objTickerPlantMCXTouchline.m_nNumberOfTrades;

			// Each count here matches the constructor's allocation: 26, 3, 21, 21 and 6 in order.
			System.Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXLastTradedTime, 0, m_btMCXLastTradedTime, 0, 26);
			System.Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXOptionType, 0, m_btMCXOptionType, 0, 3);
			System.Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXRateUnit, 0, m_btMCXRateUnit, 0, 21);
			System.Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXSymbol, 0, m_btMCXSymbol, 0, 21);
			System.Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btMCXPriceQuoteUnit, 0, m_btMCXPriceQuoteUnit, 0, 6);

			// Copies rate and volume of all five bid levels, then the five ask levels, element by
			// element so the level objects stay unshared.
			for (int i = 0; i < 5; ++i)
			{
				m_objTickerPlantMCXBestBid[i].m_nBestBidRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[i].m_nBestBidRate;
				m_objTickerPlantMCXBestBid[i].m_nBestBidVolume = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestBid[i].m_nBestBidVolume;
			}
			for (int i = 0; i < 5; ++i)
			{
				m_objTickerPlantMCXBestAsk[i].m_nBestAskRate = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[i].m_nBestAskRate;
				m_objTickerPlantMCXBestAsk[i].m_nBestAskVolume = f_objTickerPlantMCXTouchline.m_objTickerPlantMCXBestAsk[i].m_nBestAskVolume;
			}

			m_nWeek52HighPrice = f_objTickerPlantMCXTouchline.m_nWeek52HighPrice;
			m_nWeek52LowPrice = f_objTickerPlantMCXTouchline.m_nWeek52LowPrice;
			m_nPreviousOI = f_objTickerPlantMCXTouchline.m_nPreviousOI;
			m_nPrevHigh = f_objTickerPlantMCXTouchline.m_nPrevHigh;
			m_nPrevLow = f_objTickerPlantMCXTouchline.m_nPrevLow;
			m_nPrevOpen = f_objTickerPlantMCXTouchline.m_nPrevOpen;
			m_nPrevValue = f_objTickerPlantMCXTouchline.m_nPrevValue;
			m_nPrevVolume = f_objTickerPlantMCXTouchline.m_nPrevVolume;

			System.Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btCommodityGroup, 0, m_btCommodityGroup, 0, 26);
			System.Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btDeliveryUnit, 0, m_btDeliveryUnit, 0, 6);
			System.Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btInstrumentName, 0, m_btInstrumentName, 0, 7);
			System.Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btTradingUnit, 0, m_btTradingUnit, 0, 6);
			System.Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btContractMonth, 0, m_btContractMonth, 0, 11);
			m_nMCXPriceQuoteQuantity = f_objTickerPlantMCXTouchline.m_nMCXPriceQuoteQuantity;
			m_nTenderPeriodStartDate = f_objTickerPlantMCXTouchline.m_nTenderPeriodStartDate;
			m_nTenderPeriodEndDate = f_objTickerPlantMCXTouchline.m_nTenderPeriodEndDate;
			m_nDeliveryStartDate = f_objTickerPlantMCXTouchline.m_nDeliveryStartDate;
			m_nDeliveryEndDate = f_objTickerPlantMCXTouchline.m_nDeliveryEndDate;
			m_nContractStartDate = f_objTickerPlantMCXTouchline.m_nContractStartDate;
			m_nLotSize = f_objTickerPlantMCXTouchline.m_nLotSize;
			m_nTickSize = f_objTickerPlantMCXTouchline.m_nTickSize;
			// If the description copy throws, for instance because either buffer is null or holds
			// fewer than 101 bytes, the error is logged and copying carries on with the fields
			// below. Buffer.BlockCopy checks its bounds before copying anything, so in that case
			// this object's description stays as it was.
			try
			{
				// The description buffer takes all 101 description bytes of the source.
				System.Buffer.BlockCopy(f_objTickerPlantMCXTouchline.m_btFTDescription, 0, m_btFTDescription, 0, 101);
			}
			catch (Exception)
			{
				// Logs the failure; the exception itself is discarded and the method does not
				// return early.
				CErrorLog.WriteLog("MCXDataInfo.cs", "CopyFrom()", "CopyFrom() Failed.", 6);
			}
			m_nPrevATP = f_objTickerPlantMCXTouchline.m_nPrevATP;
			m_nPreviousToPreviousDayClose = f_objTickerPlantMCXTouchline.m_nPreviousToPreviousDayClose;
			m_nPreviousToPreviousDayOI = f_objTickerPlantMCXTouchline.m_nPreviousToPreviousDayOI;
			m_nIndicatorType = f_objTickerPlantMCXTouchline.m_nIndicatorType;
			m_nFrequency = f_objTickerPlantMCXTouchline.m_nFrequency;
			m_nNoOfRecords = f_objTickerPlantMCXTouchline.m_nNoOfRecords;
			m_nReferenceTimeStamp = f_objTickerPlantMCXTouchline.m_nReferenceTimeStamp;
			// All 50 slots are copied value by value, independent of m_nNoOfRecords.
			for (int i = 0; i < 50; ++i)
			{
				m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
				m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantMCXTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
			}
			// These OI change and cumulative totals are copied unconditionally, so a zero here
			// does overwrite, unlike the sums after them.
			m_nChangeInOI = f_objTickerPlantMCXTouchline.m_nChangeInOI;
			m_nNetChangeInOI = f_objTickerPlantMCXTouchline.m_nNetChangeInOI;
			m_nCumOIForAllExp = f_objTickerPlantMCXTouchline.m_nCumOIForAllExp;
			m_nCumVolForAllExp = f_objTickerPlantMCXTouchline.m_nCumVolForAllExp;
			//------Check are copied to avoid overwrite with 0 for 19 Tik Signal----//
			if (f_objTickerPlantMCXTouchline.m_nSumOf19Days != 0)
			{
				// A nonzero incoming sum replaces the held one: with 1200 held and 1350 incoming,
				// this object ends with 1350.
				m_nSumOf19Days = f_objTickerPlantMCXTouchline.m_nSumOf19Days;
			}
			else
			{
				// On zero the copy runs backwards. With 1200 held and 0 incoming, this object
				// keeps 1200 and the argument's field becomes 1200, so both objects end equal.
				f_objTickerPlantMCXTouchline.m_nSumOf19Days = m_nSumOf19Days;
			}
			// The same two-way rule repeats for the 49, 99 and 199 day sums, the previous average
			// gain and loss, and the RSI13 sum.
			if (f_objTickerPlantMCXTouchline.m_nSumOf49Days != 0)
			{
				m_nSumOf49Days = f_objTickerPlantMCXTouchline.m_nSumOf49Days;
			}
			else
			{
				f_objTickerPlantMCXTouchline.m_nSumOf49Days = m_nSumOf49Days;
			}
			if (f_objTickerPlantMCXTouchline.m_nSumOf99Days != 0)
			{
				m_nSumOf99Days = f_objTickerPlantMCXTouchline.m_nSumOf99Days;
			}
			else
			{
				f_objTickerPlantMCXTouchline.m_nSumOf99Days = m_nSumOf99Days;
			}
			if (f_objTickerPlantMCXTouchline.m_nSumOf199Days != 0)
			{
				m_nSumOf199Days = f_objTickerPlantMCXTouchline.m_nSumOf199Days;
			}
			else
			{
				f_objTickerPlantMCXTouchline.m_nSumOf199Days = m_nSumOf199Days;
			}
			if (f_objTickerPlantMCXTouchline.m_nPrevAverageGain != 0)
			{
				m_nPrevAverageGain = f_objTickerPlantMCXTouchline.m_nPrevAverageGain;
			}
			else
			{
				f_objTickerPlantMCXTouchline.m_nPrevAverageGain = m_nPrevAverageGain;
			}
			if (f_objTickerPlantMCXTouchline.m_nPrevAverageLoss != 0)
			{
				m_nPrevAverageLoss = f_objTickerPlantMCXTouchline.m_nPrevAverageLoss;
			}
			else
			{
				f_objTickerPlantMCXTouchline.m_nPrevAverageLoss = m_nPrevAverageLoss;
			}
			if (f_objTickerPlantMCXTouchline.m_nRSI13Sum != 0)
			{
				m_nRSI13Sum = f_objTickerPlantMCXTouchline.m_nRSI13Sum;
			}
			else
			{
				f_objTickerPlantMCXTouchline.m_nRSI13Sum = m_nRSI13Sum;
			}
		}
	}
}
