/*
 * Holds one additional-information record for a contract: its identity (code, symbol, instrument,
 * expiry, strike, option type, specs, market type), previous-day, weekly, monthly, 52-week and
 * lifetime price and volume figures, contract dates, and up to 50 indicator entries. The
 * constructor allocates the header, every byte buffer and all 50 indicator objects up front, so
 * CopyFrom can overwrite this instance from another without allocating. CopyFrom copies each field
 * this class declares, value by value into the existing objects. The CGeneralMessage overrides
 * report the instrument type held in the header, a fixed segment id and the additional-info
 * message code 90047.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;
namespace TickerPlant_NSECOM
{
    public class CTickerPlantNSECOMFAOAdditional : CGeneralMessage
    {
        /// <summary>
        /// Created by the constructor and never replaced; CopyFrom writes into this same object, so
        /// it must stay non-null and its m_btMsgVersion must hold at least 12 bytes.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        /// <summary>
        /// SizeConst works out to 11 (SYMBOL_LENGTH 10 plus 1), the same length the constructor
        /// allocates, so the marshalled and managed lengths agree.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = (int)NSECOMConstants.INFOFEED_NSECOMFAO_SYMBOL_LENGTH + 1)]
        public byte[] m_btSymbol;
        /// <summary>
        /// Allocated at 7 bytes (INSTRUMENT_LENGTH 6 plus 1) by the constructor, the same count
        /// CopyFrom copies.
        /// </summary>
        public byte[] m_btInstrument;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        /// <summary>
        /// SizeConst is 3 (2 plus 1), matching the constructor's allocation and CopyFrom's copy
        /// length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = NSECOMConstants.INFOFEED_NSECOMFAO_OPTION_TYPE + 1)]
        public byte[] m_btOptionType;
        /// <summary>
        /// SizeConst is 24 (23 plus 1), matching the constructor's allocation and CopyFrom's copy
        /// length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = NSECOMConstants.INFOFEED_NSECOM_FAO_COMSPECS_TYPE + 1)]
        public byte[] m_btCommSpecs;
        public byte m_btMarketType;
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
        /// <summary>
        /// Held as a double, unlike most other figures here, which are ints.
        /// </summary>
        public double m_nPrevTotalTradeValue;
        public int m_nWeekTotalTradedQty;
        public double m_nWeekTotalTradeValue;
        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nIssueMaturityDate;
        public int m_nIssueStartDate;
        public int m_nMinimumLotQuantity;
        public int m_nTickSize;
        public int m_nExcerciseStartDate;
        public int m_nExcerciseEndDate;
        public int m_nNoDeliveryStartDate;
        public int m_nNoDeliveryEndDate;
        public short m_nIndicatorType;
        public int m_nFrequency;
        public int m_nReferenceTimeStamp;
        /// <summary>
        /// Stored as given; CopyFrom copies all 50 indicator entries whatever this count is, so
        /// entries past it keep the source's values.
        /// </summary>
        public int m_nNoOfRecords;
        /// <summary>
        /// Fixed at 50 preallocated entries by the constructor; a shorter array in either object
        /// makes CopyFrom's loop throw IndexOutOfRangeException.
        /// </summary>
        public CTickerPlantNSECOMFAOIndicatorValues[] m_objTickerPlantIndicatorValues;
        /// <summary>
        /// Returns the constant 68 whatever the header's m_nSegmentId holds; the touchline class
        /// returns the same value.
        /// </summary>
        public override int GetSegmentId()
        {
            return 68;
        }
        /// <summary>
        /// Reads the header, so it reflects whatever the last fill or CopyFrom wrote there.
        /// </summary>
        public override int GetInstrumentType()
        {
            return (m_objTickerPlantMsgHeader.m_nInstrumentType);
        }
        /// <summary>
        /// Reports the additional-information code, the one ConvertStructToClassInfo puts in the
        /// header, so consumers dispatching on GetMsgCode do not take it for a touchline.
        /// </summary>
        public override int GetMsgCode()
        {
            // Resolves to 90047, distinct from the touchline code 1 in TerminalNSECOMFAOMsgTypes.
            return ((int)NSECOMConstants.TerminalNSECOMFAOAdditionalMsgTypes.TERMINAL_NSECOM_FAO_ADDITIONAL_INFO_MSG_CODE);
        }
        /// <summary>
        /// Preallocates everything CopyFrom writes into: the header, byte buffers of 7, 11, 3 and
        /// 24 bytes (each length constant plus 1), and 50 indicator objects, so one instance can be
        /// refilled repeatedly.
        /// </summary>
        public CTickerPlantNSECOMFAOAdditional()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btInstrument = new byte[NSECOMConstants.INFOFEED_NSECOMFAO_INSTRUMENT_LENGTH + 1];
            m_btSymbol = new byte[NSECOMConstants.INFOFEED_NSECOMFAO_SYMBOL_LENGTH + 1];
            m_btOptionType = new byte[NSECOMConstants.INFOFEED_NSECOMFAO_OPTION_TYPE + 1];
            m_btCommSpecs = new byte[NSECOMConstants.INFOFEED_NSECOM_FAO_COMSPECS_TYPE + 1];
            // The literal 50 is repeated in CopyFrom's loop; the two must change together.
            m_objTickerPlantIndicatorValues = new CTickerPlantNSECOMFAOIndicatorValues[50];
            for (int nIndex = 0; nIndex < 50; nIndex++)
            {
                m_objTickerPlantIndicatorValues[nIndex] = new CTickerPlantNSECOMFAOIndicatorValues();
            }
        }
        /// <summary>
        /// Deep copy into existing buffers and entries; the source must come from this constructor
        /// or have buffers at least as large, or BlockCopy throws. The week, month and WAP fields
        /// are copied as well.
        /// </summary>
        public void CopyFrom(CTickerPlantNSECOMFAOAdditional f_objTickerPlantNSECOMFAOAdditional)
        {
            // Header fields are copied one by one into this object's own header rather than
            // sharing the source's, so later changes to either object do not reach the other.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies exactly 12 version bytes; both headers' m_btMsgVersion arrays need at least
            // 12 bytes, or BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_nExpiryDate = f_objTickerPlantNSECOMFAOAdditional.m_nExpiryDate;
            m_nFTCode = f_objTickerPlantNSECOMFAOAdditional.m_nFTCode;
            m_nStrikePrice = f_objTickerPlantNSECOMFAOAdditional.m_nStrikePrice;
            m_btMarketType = f_objTickerPlantNSECOMFAOAdditional.m_btMarketType;

            // Each copy length is the same constant-plus-one expression the constructor allocates
            // with (instrument 7, option type 3, symbol 11, specs 24), so the whole buffer, last
            // byte included, is replaced and no stale bytes remain.
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOAdditional.m_btInstrument, 0, m_btInstrument, 0, NSECOMConstants.INFOFEED_NSECOMFAO_INSTRUMENT_LENGTH + 1);
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOAdditional.m_btOptionType, 0, m_btOptionType, 0, NSECOMConstants.INFOFEED_NSECOMFAO_OPTION_TYPE + 1);
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOAdditional.m_btSymbol, 0, m_btSymbol, 0, NSECOMConstants.INFOFEED_NSECOMFAO_SYMBOL_LENGTH + 1);
            Buffer.BlockCopy(f_objTickerPlantNSECOMFAOAdditional.m_btCommSpecs, 0, m_btCommSpecs, 0, NSECOMConstants.INFOFEED_NSECOM_FAO_COMSPECS_TYPE + 1);
            // Plain value copies; none reads another field, so their order does not matter.
            m_nPrevOpenInterest = f_objTickerPlantNSECOMFAOAdditional.m_nPrevOpenInterest;
            m_nPrevWAP = f_objTickerPlantNSECOMFAOAdditional.m_nPrevWAP;
            m_nPrevSettlementPrice = f_objTickerPlantNSECOMFAOAdditional.m_nPrevSettlementPrice;
            m_nPrevNoOfTrades = f_objTickerPlantNSECOMFAOAdditional.m_nPrevNoOfTrades;
            m_nWeekTotalTradedQty = f_objTickerPlantNSECOMFAOAdditional.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objTickerPlantNSECOMFAOAdditional.m_nWeekTotalTradeValue;
            m_nWeekClosePrice = f_objTickerPlantNSECOMFAOAdditional.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantNSECOMFAOAdditional.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantNSECOMFAOAdditional.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objTickerPlantNSECOMFAOAdditional.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantNSECOMFAOAdditional.m_nMonthLowPrice;
            m_nWeek52HighPrice = f_objTickerPlantNSECOMFAOAdditional.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantNSECOMFAOAdditional.m_nWeek52LowPrice;
            m_nPrevHighPrice = f_objTickerPlantNSECOMFAOAdditional.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantNSECOMFAOAdditional.m_nPrevLowPrice;
            m_nPrevOpenPrice = f_objTickerPlantNSECOMFAOAdditional.m_nPrevOpenPrice;
            m_nPrevTotalTradedQty = f_objTickerPlantNSECOMFAOAdditional.m_nPrevTotalTradedQty;
            m_nPrevTotalTradeValue = f_objTickerPlantNSECOMFAOAdditional.m_nPrevTotalTradeValue;
            m_nPrevATP = f_objTickerPlantNSECOMFAOAdditional.m_nPrevATP;
            m_nLifeTimeHighPrice = f_objTickerPlantNSECOMFAOAdditional.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantNSECOMFAOAdditional.m_nLifeTimeLowPrice;
            m_nPreviousToPreviousDayClose = f_objTickerPlantNSECOMFAOAdditional.m_nPreviousToPreviousDayClose;
            m_nPreviousToPreviousDayOI = f_objTickerPlantNSECOMFAOAdditional.m_nPreviousToPreviousDayOI;
            m_nIssueMaturityDate = f_objTickerPlantNSECOMFAOAdditional.m_nIssueMaturityDate;
            m_nIssueStartDate = f_objTickerPlantNSECOMFAOAdditional.m_nIssueStartDate;
            m_nMinimumLotQuantity = f_objTickerPlantNSECOMFAOAdditional.m_nMinimumLotQuantity;
            m_nTickSize = f_objTickerPlantNSECOMFAOAdditional.m_nTickSize;
            m_nExcerciseStartDate = f_objTickerPlantNSECOMFAOAdditional.m_nExcerciseStartDate;
            m_nExcerciseEndDate = f_objTickerPlantNSECOMFAOAdditional.m_nExcerciseEndDate;
            m_nNoDeliveryStartDate = f_objTickerPlantNSECOMFAOAdditional.m_nNoDeliveryStartDate;
            m_nNoDeliveryEndDate = f_objTickerPlantNSECOMFAOAdditional.m_nNoDeliveryEndDate;
            m_nIndicatorType = f_objTickerPlantNSECOMFAOAdditional.m_nIndicatorType;
            m_nFrequency = f_objTickerPlantNSECOMFAOAdditional.m_nFrequency;
            m_nReferenceTimeStamp = f_objTickerPlantNSECOMFAOAdditional.m_nReferenceTimeStamp;
            m_nNoOfRecords = f_objTickerPlantNSECOMFAOAdditional.m_nNoOfRecords;
            // Copies into the target's existing entry objects rather than the references, so the
            // two arrays stay independent; a null entry in either array throws
            // NullReferenceException.
            for (int nIndex = 0; nIndex < 50; nIndex++)
            {
                m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorType = f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorType;
                m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorValues = f_objTickerPlantNSECOMFAOAdditional.m_objTickerPlantIndicatorValues[nIndex].m_nIndicatorValues;
            }
        }
    }
}
