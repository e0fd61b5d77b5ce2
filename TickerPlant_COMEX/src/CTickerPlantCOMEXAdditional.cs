/*
 * Holds one COMEX additional-data record: a message header, fixed-width byte fields for symbol,
 * exchange symbol and option type, and numeric fields for previous-session, weekly, monthly,
 * 52-week and lifetime figures. As a CGeneralMessage it reports a fixed segment id and message
 * code, and it takes its instrument type from the header. The constructor allocates the header and
 * the byte arrays that CopyFrom later writes into. An instance must therefore be constructed
 * before it is used as a copy target.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_COMEX
{
    public class CTickerPlantCOMEXAdditional : CGeneralMessage
    {
        public CTickerPlantMsgHeader            m_objTickerPlantMsgHeader;
        public int      m_nFTCode;
        /// <summary>
        /// SizeConst fixes the width of this array when it is marshalled as an inline byte block.
        /// The constructor allocates exactly 21 bytes to match, and CopyFrom copies that many, so
        /// all three values must change together.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[]   m_btSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[]   m_btExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[]   m_btOptionType;
        public double    m_nPriceMultiplier;
        public double    m_nStrikePriceMultiplier;
        public int      m_nContractExpiry;
        public int      m_nStrikePrice;
        public int      m_nPrevATP;
        public int      m_nPrevWAP;
        public int      m_nPrevSettlementPrice;
        public int      m_nPrevLTP;
        public int      m_nPrevNoOfTrades;
        public int      m_nPrevTotalVolumeTraded;
        public double    m_nPrevTotalTradeValue;
        public int      m_nWeekTotalTradedQty;
        public double    m_nWeekTotalTradeValue;
        public int      m_nPrevOpenInterest;
        public int      m_nPreviousOpenRate;
        public int      m_nPreviousHighRate;
        public int      m_nPreviousLowRate;
        public int      m_nPrevClosePrice;
        public int      m_nWeekClosePrice;
        public int      m_nWeekHighPrice;
        public int      m_nWeekLowPrice;
        public int      m_nMonthHighPrice;
        public int      m_nMonthLowPrice;
        public int      m_nWeek52HighPrice;
        public int      m_nWeek52LowPrice;
        public int      m_nLifeTimeHighPrice;
        public int      m_nLifeTimeLowPrice;
        public short    m_nTPPrecision;
        public short    m_nSessionIndicator;

        /// <summary>
        /// Constant 5, the same segment value that CCOMEXFAOTouchlineDetail.CreateKey uses as the
        /// first part of its key.
        /// </summary>
        public override int GetSegmentId()
        {            
            return 5;
        }

        /// <summary>
        /// Unlike the two constant overrides, this reads data: it returns whatever instrument type
        /// was copied or deserialized into the header.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Fixed message code for this record type. It does not read
        /// m_objTickerPlantMsgHeader.m_nMsgCode, so the two values can differ.
        /// </summary>
        public override int GetMsgCode()
        {
            return 90029;
        }

        /// <summary>
        /// Allocates the header and arrays up front so CopyFrom can copy into existing buffers.
        /// Without them, the BlockCopy calls would throw on null destinations.
        /// </summary>
        public CTickerPlantCOMEXAdditional()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btOptionType=new byte[3];
            m_btSymbol = new byte[21];
            m_btExchangeSymbol = new byte[21];
        }

        /// <summary>
        /// Copies from another instance into this instance's existing header and arrays. Only the
        /// fields assigned below are copied. The rest, such as the two multipliers, previous ATP,
        /// LTP and close, and the week close and month high and low, keep this instance's current
        /// values. A null argument throws NullReferenceException.
        /// </summary>
        public void CopyFrom(CTickerPlantCOMEXAdditional f_objTickerPlantCOMEXAdditional)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantCOMEXAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantCOMEXAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantCOMEXAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantCOMEXAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantCOMEXAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantCOMEXAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies 12 version bytes. Buffer.BlockCopy throws ArgumentException if either
            // header's m_btMsgVersion is shorter than that.
            Buffer.BlockCopy(f_objTickerPlantCOMEXAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_nFTCode = f_objTickerPlantCOMEXAdditional.m_nFTCode;
            m_nContractExpiry = f_objTickerPlantCOMEXAdditional.m_nContractExpiry;
            m_nStrikePrice = f_objTickerPlantCOMEXAdditional.m_nStrikePrice;
            Buffer.BlockCopy(f_objTickerPlantCOMEXAdditional.m_btOptionType, 0, m_btOptionType, 0, 3);
            // The lengths 3, 21 and 21 match SizeConst. Whole buffers are copied, so any trailing
            // null bytes in the source come across too.
            Buffer.BlockCopy(f_objTickerPlantCOMEXAdditional.m_btSymbol, 0, m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantCOMEXAdditional.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            m_nPrevOpenInterest = f_objTickerPlantCOMEXAdditional.m_nPrevOpenInterest;
            m_nWeek52HighPrice = f_objTickerPlantCOMEXAdditional.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantCOMEXAdditional.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantCOMEXAdditional.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantCOMEXAdditional.m_nLifeTimeLowPrice;
            m_nPreviousHighRate = f_objTickerPlantCOMEXAdditional.m_nPreviousHighRate;
            m_nPreviousLowRate = f_objTickerPlantCOMEXAdditional.m_nPreviousLowRate;
            m_nPreviousOpenRate = f_objTickerPlantCOMEXAdditional.m_nPreviousOpenRate;
            m_nPrevTotalTradeValue = f_objTickerPlantCOMEXAdditional.m_nPrevTotalTradeValue;
            m_nPrevTotalVolumeTraded = f_objTickerPlantCOMEXAdditional.m_nPrevTotalVolumeTraded;
            m_nPrevWAP = f_objTickerPlantCOMEXAdditional.m_nPrevWAP;
            m_nPrevSettlementPrice = f_objTickerPlantCOMEXAdditional.m_nPrevSettlementPrice;
            m_nTPPrecision = f_objTickerPlantCOMEXAdditional.m_nTPPrecision;
            m_nWeekTotalTradedQty = f_objTickerPlantCOMEXAdditional.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objTickerPlantCOMEXAdditional.m_nWeekTotalTradeValue;
            m_nPrevNoOfTrades = f_objTickerPlantCOMEXAdditional.m_nPrevNoOfTrades;
            m_nSessionIndicator = f_objTickerPlantCOMEXAdditional.m_nSessionIndicator;
        }
    }
}
