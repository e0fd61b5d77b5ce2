/*
 * Holds one MCX FAO additional-data message from the ticker plant, together with the
 * CTickerPlantMsgHeader it carries. The message holds previous-day, weekly, 52-week and lifetime
 * prices, contract attributes, 50 indicator slots and running sums. The message always reports
 * segment 2 and code 90005, and reads its instrument type from the header. The constructor
 * allocates every nested object and fixed-length byte buffer. CopyFrom then writes another
 * instance's values into those existing objects rather than sharing references, so the constructor
 * must have run on both objects first. For the indicator sums, CopyFrom works in both directions:
 * it treats zero as absent and can write the held value back into its argument.
 */
using System;
using TickerPlant_Common;
using System.Runtime.InteropServices;

/// <summary>
///  This header file defines messages from TP to central server for FAO securities.
/// </summary>

namespace TickerPlant_MCX
{
	/// <summary>
	/// One indicator slot that pairs a type code with its value. Each FAO and touchline message
	/// holds an array of 50 of these, and CopyFrom copies them field by field.
	/// </summary>
	public class CTickerPlantMCXFAOIndicatorValues
	{
		public short m_nIndicatorType;
		public double m_nIndicatorValues;
	}

	public class CTickerPlantMCXFAOAdditional : CGeneralMessage
	{
		/// <summary>
		/// Created once in the constructor and never replaced by CopyFrom, which only overwrites
		/// its fields.
		/// </summary>
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public int m_nFTCode;
		/// <summary>
		/// For marshalling, the array is laid out inline as exactly 16 single bytes. The
		/// constructor allocates the same 16 bytes, and CopyFrom copies 16.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
		public byte[] m_btSymbol;
		public int m_nInstrumentIdentifier;
		public int m_nIdentifierOfTheUnderlying;
		public int m_nExpiryDate;
		public int m_nStrikePrice;
		/// <summary>
		/// Inline 3-byte layout, matching the 3-byte buffer made in the constructor and the 3-byte
		/// copy in CopyFrom.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
		public byte[] m_btOptionType;
		public int m_nPreviousToPreviousDayOI;
		public int m_nPrevOpenPrice;
		public int m_nPrevHighPrice;
		public int m_nPrevLowPrice;
		public int m_nPreviousToPreviousDayClose;
		public int m_nPrevATP;
		public int m_nPrevWAP;
		public int m_nPrevSettlementPrice;
		public int m_nPrevOpenInterest;
		public int m_nPrevNoOfTrades;
		public int m_nPrevTotalTradedQty;
		public double m_nPrevTotalTradeValue;
		public int m_nWeekTotalTradedQty;
		double m_nWeekTotalTradeValue;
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
		/// These text buffers carry no marshalling size. Their lengths come only from the
		/// constructor (14, 6, 26, 6, 7, 6 and 11 in field order) and must match the byte counts
		/// used in CopyFrom.
		/// </summary>
		public byte[] m_btInstrumentCode;
		public byte[] m_btPriceQuoteUnit;
		public byte[] m_btCommodityGroup;
		public byte[] m_btDeliveryUnit;
		public byte[] m_btInstrumentName;
		public byte[] m_btTradingUnit;
		public byte[] m_btContractMonth;
		public int m_nPriceQuoteQuantity;
		public int m_nTenderPeriodStartDate;
		public int m_nTenderPeriodEndDate;
		public int m_nDeliveryStartDate;
		public int m_nDeliveryEndDate;
		public int m_nContractStartDate;
		public int m_nLotSize;
		public int m_nTickSize;
		public short m_nIndicatorType;
		public int m_nFrequency;
		public int m_nReferenceTimeStamp;
		public int m_nNoOfRecords;
		/// <summary>
		/// Always 50 preallocated entries, and CopyFrom copies all 50 whatever m_nNoOfRecords
		/// holds.
		/// </summary>
		public CTickerPlantMCXFAOIndicatorValues[] m_objTickerPlantIndicatorValues;
		/// <summary>
		/// These running totals use zero to mean no value: CopyFrom never lets an incoming zero
		/// overwrite a stored nonzero one.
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
			// Constant for every instance; the header's m_nSegmentId is copied by CopyFrom but not
			// consulted here.
			return 2;
		}

		public override int GetInstrumentType()
		{
			// Reads through the header, which the constructor guarantees is allocated.
			return m_objTickerPlantMsgHeader.m_nInstrumentType;
		}

		public override int GetMsgCode()
		{
			// Constant code for this message type, independent of the header's m_nMsgCode.
			return 90005;
		}

		/// <summary>
		/// Each buffer length here equals the byte count CopyFrom passes to Buffer.BlockCopy. A
		/// buffer shorter than that count makes BlockCopy throw ArgumentException, and bytes past
		/// the count in a longer buffer are left untouched.
		/// </summary>
		public CTickerPlantMCXFAOAdditional()
		{
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			m_btOptionType = new byte[3];
			m_btSymbol = new byte[16];
			m_btInstrumentCode = new byte[14];
			m_btPriceQuoteUnit = new byte[6];
			m_btCommodityGroup = new byte[26];
			m_btDeliveryUnit = new byte[6];
			m_btInstrumentName = new byte[7];
			m_btTradingUnit = new byte[6];
			m_btContractMonth = new byte[11];
			m_objTickerPlantIndicatorValues = new CTickerPlantMCXFAOIndicatorValues[50];
			// Filling every slot lets CopyFrom assign element fields without null checks.
			for (int i = 0; i < 50; ++i)
			{
				m_objTickerPlantIndicatorValues[i] = new CTickerPlantMCXFAOIndicatorValues();
			}
		}

		/// <summary>
		/// Copies values, not references, from the argument into this object's own header, buffers
		/// and indicator slots. Nothing here catches exceptions, so a short buffer on either side
		/// stops the copy partway, with earlier fields already overwritten.
		/// </summary>
		public void CopyFrom(CTickerPlantMCXFAOAdditional f_objTickerPlantMCXFAOAdditional)
		{
			m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
			m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
			m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
			m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
			m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;

			// Both headers' version buffers must hold at least 12 bytes for this copy.
			System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

			m_nFTCode = f_objTickerPlantMCXFAOAdditional.m_nFTCode;
			m_nIdentifierOfTheUnderlying = f_objTickerPlantMCXFAOAdditional.m_nIdentifierOfTheUnderlying;
			m_nInstrumentIdentifier = f_objTickerPlantMCXFAOAdditional.m_nInstrumentIdentifier;
			m_nExpiryDate = f_objTickerPlantMCXFAOAdditional.m_nExpiryDate;
			m_nStrikePrice = f_objTickerPlantMCXFAOAdditional.m_nStrikePrice;
			System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btOptionType, 0, m_btOptionType, 0, 3);
			System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btSymbol, 0, m_btSymbol, 0, 16);
			m_nPrevOpenInterest = f_objTickerPlantMCXFAOAdditional.m_nPrevOpenInterest;
			m_nWeek52HighPrice = f_objTickerPlantMCXFAOAdditional.m_nWeek52HighPrice;
			m_nWeek52LowPrice = f_objTickerPlantMCXFAOAdditional.m_nWeek52LowPrice;
			m_nLifeTimeHighPrice = f_objTickerPlantMCXFAOAdditional.m_nLifeTimeHighPrice;
			m_nLifeTimeLowPrice = f_objTickerPlantMCXFAOAdditional.m_nLifeTimeLowPrice;
			m_nPrevHighPrice = f_objTickerPlantMCXFAOAdditional.m_nPrevHighPrice;
			m_nPrevLowPrice = f_objTickerPlantMCXFAOAdditional.m_nPrevLowPrice;
			m_nPrevOpenPrice = f_objTickerPlantMCXFAOAdditional.m_nPrevOpenPrice;
			m_nPrevTotalTradeValue = f_objTickerPlantMCXFAOAdditional.m_nPrevTotalTradeValue;
			m_nPrevTotalTradedQty = f_objTickerPlantMCXFAOAdditional.m_nPrevTotalTradedQty;
			m_nPreviousToPreviousDayClose = f_objTickerPlantMCXFAOAdditional.m_nPreviousToPreviousDayClose;
			m_nPreviousToPreviousDayOI = f_objTickerPlantMCXFAOAdditional.m_nPreviousToPreviousDayOI;
			System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btInstrumentCode, 0, m_btInstrumentCode, 0, 14);
			System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btPriceQuoteUnit, 0, m_btPriceQuoteUnit, 0, 6);
			System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btCommodityGroup, 0, m_btCommodityGroup, 0, 26);
			System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btDeliveryUnit, 0, m_btDeliveryUnit, 0, 6);
			System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btInstrumentName, 0, m_btInstrumentName, 0, 7);
			System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btTradingUnit, 0, m_btTradingUnit, 0, 6);
			System.Buffer.BlockCopy(f_objTickerPlantMCXFAOAdditional.m_btContractMonth, 0, m_btContractMonth, 0, 11);
			m_nPriceQuoteQuantity = f_objTickerPlantMCXFAOAdditional.m_nPriceQuoteQuantity;
			m_nTenderPeriodStartDate = f_objTickerPlantMCXFAOAdditional.m_nTenderPeriodStartDate;
			m_nTenderPeriodEndDate = f_objTickerPlantMCXFAOAdditional.m_nTenderPeriodEndDate;
			m_nDeliveryStartDate = f_objTickerPlantMCXFAOAdditional.m_nDeliveryStartDate;
			m_nDeliveryEndDate = f_objTickerPlantMCXFAOAdditional.m_nDeliveryEndDate;
			m_nContractStartDate = f_objTickerPlantMCXFAOAdditional.m_nContractStartDate;
			m_nLotSize = f_objTickerPlantMCXFAOAdditional.m_nLotSize;
			m_nTickSize = f_objTickerPlantMCXFAOAdditional.m_nTickSize;
			m_nIndicatorType = f_objTickerPlantMCXFAOAdditional.m_nIndicatorType;
			m_nFrequency = f_objTickerPlantMCXFAOAdditional.m_nFrequency;
			m_nReferenceTimeStamp = f_objTickerPlantMCXFAOAdditional.m_nReferenceTimeStamp;
			m_nNoOfRecords = f_objTickerPlantMCXFAOAdditional.m_nNoOfRecords;
			// Copies both fields of each slot, so the two arrays and their elements stay separate
			// objects.
			for (int i = 0; i < 50; ++i)
			{
				m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
				m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantMCXFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
			}
			//------Check are copied to avoid overwrite with 0 for 19 Tik Signal----//
			if (f_objTickerPlantMCXFAOAdditional.m_nSumOf19Days != 0)
			{
				// A nonzero incoming sum replaces the held one: with 500 held and 700 incoming,
				// this object ends with 700.
				m_nSumOf19Days = f_objTickerPlantMCXFAOAdditional.m_nSumOf19Days;
			}
			else
			{
				// On zero the copy runs backwards. With 500 held and 0 incoming, this object keeps
				// 500 and the argument's field is set to 500, so both end equal. A real zero can
				// therefore never replace a nonzero held value.
				f_objTickerPlantMCXFAOAdditional.m_nSumOf19Days = m_nSumOf19Days;
			}
			// The same two-way rule repeats for the 49, 99 and 199 day sums, the previous average
			// gain and loss, and the RSI13 sum.
			if (f_objTickerPlantMCXFAOAdditional.m_nSumOf49Days != 0)
			{
				m_nSumOf49Days = f_objTickerPlantMCXFAOAdditional.m_nSumOf49Days;
			}
			else
			{
				f_objTickerPlantMCXFAOAdditional.m_nSumOf49Days = m_nSumOf49Days;
			}
			if (f_objTickerPlantMCXFAOAdditional.m_nSumOf99Days != 0)
			{
				m_nSumOf99Days = f_objTickerPlantMCXFAOAdditional.m_nSumOf99Days;
			}
			else
			{
				f_objTickerPlantMCXFAOAdditional.m_nSumOf99Days = m_nSumOf99Days;
			}
			if (f_objTickerPlantMCXFAOAdditional.m_nSumOf199Days != 0)
			{
				m_nSumOf199Days = f_objTickerPlantMCXFAOAdditional.m_nSumOf199Days;
			}
			else
			{
				f_objTickerPlantMCXFAOAdditional.m_nSumOf199Days = m_nSumOf199Days;
			}
			if (f_objTickerPlantMCXFAOAdditional.m_nPrevAverageGain != 0)
			{
				m_nPrevAverageGain = f_objTickerPlantMCXFAOAdditional.m_nPrevAverageGain;
			}
			else
			{
				f_objTickerPlantMCXFAOAdditional.m_nPrevAverageGain = m_nPrevAverageGain;
			}
			if (f_objTickerPlantMCXFAOAdditional.m_nPrevAverageLoss != 0)
			{
				m_nPrevAverageLoss = f_objTickerPlantMCXFAOAdditional.m_nPrevAverageLoss;
			}
			else
			{
				f_objTickerPlantMCXFAOAdditional.m_nPrevAverageLoss = m_nPrevAverageLoss;
			}
			if (f_objTickerPlantMCXFAOAdditional.m_nRSI13Sum != 0)
			{
				m_nRSI13Sum = f_objTickerPlantMCXFAOAdditional.m_nRSI13Sum;
			}
			else
			{
				f_objTickerPlantMCXFAOAdditional.m_nRSI13Sum = m_nRSI13Sum;
			}
		}
	}
}
