/*
 * Declares the fixed binary layouts of NCX feed records so they can be marshalled to and from byte
 * buffers: FAO and IRD touchlines, open interest, additional info, indicator responses, scrip
 * master records and profile requests. Every struct uses sequential layout with Pack = 1, so a
 * record's size is the plain sum of its field sizes and each field starts right after the one
 * before it. Text fields are fixed byte arrays sized from CNCXConstants. Nested structs such as
 * the header, depth levels and OHLC are inlined at their position. The IRD touchline and open
 * interest structs mirror the FAO ones field for field, sized by the IRD constants.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
    /// <summary>
    /// One buy level of the NCX FAO touchline, as it comes off the wire.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXFAOBestBuy
    {
        /// <summary>
        /// Price then quantity, 4 bytes each, so one level takes 8 bytes. The touchline's array of
        /// INFOFEED_NCXFAO_MAX_BESTBUY levels therefore takes 8 bytes per level, for example 5 × 8
        /// = 40 bytes with five levels.
        /// </summary>
        public Int32 BestBuyOrderPrice;
        public Int32 BestBuyOrderQty;
    }

    /// <summary>
    /// Sell level of the FAO touchline. It has the same 8-byte price-then-quantity pair as the buy
    /// level, but the two are declared as separate types.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXFAOBestSell
    {
        public Int32 BestSellOrderPrice;
        public Int32 BestSellOrderQty;
    }

    /// <summary>
    /// Four Int32 prices in open, high, low, close order, 16 bytes in all, inlined into the
    /// touchline right after SecurityStatus.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXFAOOHLC
    {
        public Int32 OpeningPrice;
        public Int32 HighPrice;
        public Int32 LowPrice;
        public Int32 ClosingPrice;
    }

    /// <summary>
    /// Currency derivatives touchline: header, contract key, five levels of depth on each side,
    /// OHLC and open interest figures, then the trailing reserved area of
    /// INFOFEED_NCXFAO_TOUCHLINE_RESERVED bytes. Packed with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXFAOTouchline
    {
        /// <summary>
        /// Field order is the wire order. With Pack = 1, moving, adding or retyping any field
        /// shifts the offset of every field after it.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        /// <summary>
        /// Each text field is one byte longer than its length constant. When marshalling out, the
        /// managed array needs at least SizeConst bytes, or the marshaller throws.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_INSTRUMENT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_OPTION_TYPE + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        /// <summary>
        /// A single byte. With Pack = 1 the depth array that follows starts right after it, at an
        /// offset that is not 4-byte aligned.
        /// </summary>
        public byte MarketType;
        /// <summary>
        /// SizeConst counts struct entries here, not bytes. The marshaller lays out that many
        /// tagInfoFeedNCXFAOBestBuy entries inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_MAX_BESTBUY)]
        public tagInfoFeedNCXFAOBestBuy[] InfoFeedNCXFAOBestBuy;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_MAX_BESTSELL)]
        public tagInfoFeedNCXFAOBestSell[] InfoFeedNCXFAOBestSell;
        public Int32 LastTradedPrice;
        public Int32 TotalTradedQty;
        /// <summary>
        /// One byte, so the OHLC block after it is unaligned as well. The NOMD touchline keeps
        /// SecurityStatus in this same position.
        /// </summary>
        public byte SecurityStatus;
        public tagInfoFeedNCXFAOOHLC InfoFeedNCXFAOOHLC;
        public Int32 PreviousClosePrice;
        public Int32 AverageTradedPrice;
        public Int32 TotalTurnover;
        /// <summary>
        /// The NOMD touchline has no TotalBuyQty or TotalSellQty. It skips these 8 bytes between
        /// TotalTurnover and ChangeInOI.
        /// </summary>
        public Int32 TotalBuyQty;
        public Int32 TotalSellQty;
        public Int32 ChangeInOI;
        public Int32 NetChangeInOI;
        /// <summary>
        /// Two Int64 totals, 8 bytes each, placed directly after the Int32 open interest changes
        /// with no padding.
        /// </summary>
        public Int64 CumOIForAllExp;
        public Int64 CumVolForAllExp;
        /// <summary>
        /// The reserved bytes close the record and count toward Marshal.SizeOf of the whole struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_TOUCHLINE_RESERVED, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved;
    }

    /// <summary>
    /// IRD depth level. It has the same 8-byte price-then-quantity pair as the FAO level but is
    /// declared as its own type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXIRDBestBuy
    {
        public Int32 BestBuyOrderPrice;
        public Int32 BestBuyOrderQty;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXIRDBestSell
    {
        public Int32 BestSellOrderPrice;
        public Int32 BestSellOrderQty;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXIRDOHLC
    {
        public Int32 OpeningPrice;
        public Int32 HighPrice;
        public Int32 LowPrice;
        public Int32 ClosingPrice;
    }

    /// <summary>
    /// Interest-rate derivatives touchline, laid out as the FAO one with the IRD lengths.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXIRDTouchline
    {
        /// <summary>
        /// Matches tagInfoFeedNCXFAOTouchline field for field. Only the width and depth-count
        /// constants differ, taken from the IRD set.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXIRD_INSTRUMENT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXIRD_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXIRD_OPTION_TYPE + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public byte MarketType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXIRD_MAX_BESTBUY)]
        public tagInfoFeedNCXIRDBestBuy[] InfoFeedNCXIRDBestBuy;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXIRD_MAX_BESTSELL)]
        public tagInfoFeedNCXIRDBestSell[] InfoFeedNCXIRDBestSell;
        public Int32 LastTradedPrice;
        public Int32 TotalTradedQty;
        public byte SecurityStatus;
        public tagInfoFeedNCXIRDOHLC InfoFeedNCXIRDOHLC;
        public Int32 PreviousClosePrice;
        public Int32 AverageTradedPrice;
        public Int32 TotalTurnover;
        public Int32 TotalBuyQty;
        public Int32 TotalSellQty;
        public Int32 ChangeInOI;
        public Int32 NetChangeInOI;
        public Int64 CumOIForAllExp;
        public Int64 CumVolForAllExp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXIRD_TOUCHLINE_RESERVED, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved;
    }

    /// <summary>
    /// Open interest of one FAO contract.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXFAOOpenInterestInfo
    {
        /// <summary>
        /// Unlike the touchline, Symbol comes before Instrument here. Code that copies between the
        /// two records must go by field name, not by offset.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_INSTRUMENT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_OPTION_TYPE + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        /// <summary>
        /// OpenInterest is an Int32 here, while the touchline's all-expiry totals are Int64.
        /// </summary>
        public Int32 OpenInterest;
        /// <summary>
        /// MarketType is the last field of this record, whereas the touchline places it right after
        /// OptionType.
        /// </summary>
        public byte MarketType;
    }

    /// <summary>
    /// Open interest of one IRD contract, laid out as the FAO one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXIRDOpenInterestInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXIRD_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXIRD_INSTRUMENT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXIRD_OPTION_TYPE + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int32 OpenInterest;
        public byte MarketType;
    }

    /// <summary>
    /// Previous-day, 52 week and lifetime figures of one FAO contract. The symbol here is
    /// INFOFEED_NCXFAO_ADDITIONAL_SYMBOL_LEN + 1 = 16 bytes, not the 11 of the touchline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXFAOAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_ADDITIONAL_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        /// <summary>
        /// MarketType sits between Symbol and Instrument here, a position unlike the touchline and
        /// open interest records.
        /// </summary>
        public byte MarketType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_INSTRUMENT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_OPTION_TYPE + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int32 PreviousToPreviousDayOI;
        public Int32 PrevOpenPrice;
        public Int32 PrevHighPrice;
        public Int32 PrevLowPrice;
        public Int32 PreviousToPreviousDayClose;
        public Int32 PrevATP;
        public Int32 PrevOpenInterest;
        public Int32 PrevTotalTradedQty;
        /// <summary>
        /// The only floating-point field of the record: an 8-byte Double that sits unaligned among
        /// the Int32 fields.
        /// </summary>
        public Double PrevTotalTradeValue;
        public Int32 Week52HighPrice;
        public Int32 Week52LowPrice;
        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeLowPrice;
    }

    /// <summary>
    /// Previous-day, 52 week and lifetime figures of one IRD contract. It carries no
    /// previous-to-previous day figures and no previous ATP.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXIRDAdditionalInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        /// <summary>
        /// The symbol width comes from the FAO additional-symbol constant, the same one
        /// tagInfoFeedNCXFAOAdditionalInfo uses, so both symbol fields have one size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_ADDITIONAL_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public byte MarketType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXIRD_INSTRUMENT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXIRD_OPTION_TYPE + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int32 PrevOpenPrice;
        public Int32 PrevHighPrice;
        public Int32 PrevLowPrice;
        public Int32 PrevOpenInterest;
        public Int32 PrevTotalTradedQty;
        public Double PrevTotalTradeValue;
        public Int32 Week52HighPrice;
        public Int32 Week52LowPrice;
        public Int32 LifeTimeHighPrice;
        public Int32 LifeTimeLowPrice;
    }

    /// <summary>
    /// One indicator entry: an Int16 type followed by a Double value, packed to 2 + 8 = 10 bytes
    /// with no gap.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXFAOIndicatorValues
    {
        public Int16 IndicatorType;
        public Double IndicatorValues;
    }

    /// <summary>
    /// Indicator values of one FAO contract: NoOfRecords valid entries in a fixed array of 50.
    /// The terminal accepts a message cut after its NoOfRecords entries.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXFAOIndicatorResponseMsg
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_INSTRUMENT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_OPTION_TYPE + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public Int16 IndicatorType;
        public Int32 Frequency;
        public Int32 ReferenceTimeStamp;
        /// <summary>
        /// Only the first NoOfRecords of the 50 entries hold data. For example, with NoOfRecords =
        /// 3 the valid part of the array is 3 × 10 = 30 bytes, and the other 470 bytes carry
        /// nothing.
        /// </summary>
        public Int32 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public tagInfoFeedNCXFAOIndicatorValues[] NCXFAOIndicatorValues;
    }

    /// <summary>
    /// One contract of the FAO and IRD scrip master files, whose records are written back to back.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXFAOScripDetail
    {
        /// <summary>
        /// This struct has no header of its own. tagInfoFeedNCXFAOScripInfo places one in front of
        /// it.
        /// </summary>
        public Int32 FTCode;
        public Int32 Token;
        public Int32 AssetToken;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_INSTRUMENT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_SYMBOL_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_OPTION_TYPE + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public byte MarketType;
        /// <summary>
        /// An 8-byte Double right after the one-byte MarketType. With Pack = 1 it is not padded to
        /// an 8-byte boundary.
        /// </summary>
        public Double PriceMultiplier;
        public Int32 ConversionMultiplier;
        /// <summary>
        /// Another fixed text field, one byte longer than INFOFEED_NCXFAO_RATE_UNIT_LEN.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNCXConstants.INFOFEED_NCXFAO_RATE_UNIT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] RateUnit;
        public Int32 QuotationSize;
        public Int32 TickSize;
        public Int32 FreezeQuantity;
        public Int32 BasePrice;
        public Int32 LastUpdateTime;
    }

    /// <summary>
    /// Scrip master record: the common header followed by the detail, with no gap between them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXFAOScripInfo
    {
        /// <summary>
        /// Header and detail are inlined back to back, so Marshal.SizeOf of this struct is the
        /// header size plus the detail size.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedNCXFAOScripDetail ScripDetail;
    }

    /// <summary>
    /// One FAO contract the UI asks the feed for (or to stop): the NSE request's shape, used by the option windows.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNCXFAOProfileReq
    {
        /// <summary>
        /// With Pack = 1 an entry is 4 + 7 + 4 + 4 + 3 + 1 = 23 bytes. The 50-slot array of the
        /// control broadcast request therefore takes 50 × 23 = 1150 bytes.
        /// </summary>
        public Int32 FTCode;
        /// <summary>
        /// The widths here are the literals 7 and 3, not CNCXConstants values, so they do not
        /// follow a change to those constants.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        public Int32 ExpiryDate;
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public byte MarketType;
    }
}
