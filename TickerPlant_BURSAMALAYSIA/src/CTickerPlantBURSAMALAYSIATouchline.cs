/*
 * Defines plain public-field market-data records: a quote with its embedded open/high/low/close
 * block, a scrip master entry split into header and detail, a statistics message of
 * previous-session and period figures, and a small class that remembers where a scrip record sits
 * for a file reader. The two classes derived from CGeneralMessage report segment, instrument type
 * and message code. Segment and code are fixed literals, and instrument type comes from their
 * header. The constructors of the message and scrip classes allocate nested objects and fixed-size
 * byte buffers up front. Each CopyFrom then writes into those existing objects field by field, so
 * construction must come first, and the buffer sizes in a constructor must match the lengths its
 * CopyFrom copies. The position class records a record number on update and later hands it back to
 * a file reader to refill a scrip info object.
 */
using System;

using TickerPlant_Common;

namespace TickerPlant_BURSAMALAYSIA
{
    /// <summary>
    /// Four integer rates kept as a separate object; the touchline owns one instance from its
    /// constructor, and CopyFrom copies the four values into it rather than sharing the source's
    /// instance.
    /// </summary>
    public class CTickerPlantBURSAMALAYSIAOHLC
    {
        public int m_nOpenRate;
        public int m_nHighRate;
        public int m_nLowRate;
        public int m_nCloseRate;
    }

    /// <summary>
    /// Flat record of one instrument's identifiers, current quote and trade fields, limits, open
    /// interest, and previous, weekly, monthly, 52-week and lifetime figures. Every field is public
    /// and copied by CopyFrom, so adding a field means adding a matching line there.
    /// </summary>
    public class CTickerPlantBURSAMALAYSIATouchline : CGeneralMessage
    {
        /// <summary>
        /// The touchline's message code (the feed's touchline code, 1, which GetMsgCode returns), for a touchline the
        /// main program builds from the scrip master.
        /// </summary>
        public const int TICKERPLANT_BURSAMALAYSIA_MSG_CODE = (int)CBURSAMALAYSIAConstants.InfoFeedBURSAMALAYSIAMsgCode.INFOFEED_BURSA_MALAYSIA_TOUCHLINE_MSG_CODE;
        /// <summary>
        /// Owned by this record: created in the constructor and never replaced by CopyFrom, which
        /// only overwrites its fields. GetInstrumentType reads from it, but GetSegmentId and
        /// GetMsgCode do not.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public byte[] m_btSymbol;
        public byte[] m_btExchangeSymbol;
        public byte[] m_btOptionType;
        public Int16 m_nPriceMultiplier;
        public Int16 m_nStrikePriceMultiplier;
        public int m_nContractExpiry;
        public int m_nStrikePrice;
        public int m_nBidVolume;
        public int m_nBidRate;
        public int m_nAskVolume;
        public int m_nAskRate;
        public int m_nPercentNetChange;
        public int m_nVWAP;
        public int m_nNetChange;
        public int m_nLastTradedRate;
        public int m_nLastTradedVolume;
        public int m_nLastTradedTime;
        public int m_nTotalVolumeTraded;
        public int m_nLimitHighPrice;
        public int m_nLimitLowPrice;
        public int m_nOpenInterest;
        public int m_nPreviousCloseRate;
        /// <summary>
        /// Current open, high, low and close live in this sub-object, while m_nPreviousOpenRate,
        /// m_nPreviousHighRate, m_nPreviousLowRate and m_nPreviousCloseRate are separate flat
        /// fields copied on their own lines.
        /// </summary>
        public CTickerPlantBURSAMALAYSIAOHLC m_objTickerPlantBURSAMALAYSIAOHLC;
        public Int16 m_nSessionIndicator;
        public int m_nContractType;
        public byte[] m_btSymbolDescription;
        public byte[] m_btISIN;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;
        public int m_nPrevATP;
        public int m_nPrevWAP;
        public int m_nPrevSettlementPrice;
        public int m_nPrevLTP;
        public int m_nPrevNoOfTrades;
        public int m_nPrevTotalVolumeTraded;
        /// <summary>
        /// Unlike the other numeric fields, the two trade-value totals are double despite the m_n
        /// prefix; CopyFrom assigns them directly with no conversion.
        /// </summary>
        public double m_nPrevTotalTradeValue;
        public int m_nWeekTotalTradedQty;
        public double m_nWeekTotalTradeValue;
        public int m_nPrevOpenInterest;
        public int m_nPreviousOpenRate;
        public int m_nPreviousHighRate;
        public int m_nPreviousLowRate;
        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nSettlementPrice;
        public int m_nSettlementDate;

        /// <summary>
        /// Returns the literal 50 for every instance; the header's m_nSegmentId, which CopyFrom
        /// carries over, is not consulted.
        /// </summary>
        public override int GetSegmentId()
        {
            return 50;
        }

        /// <summary>
        /// The result is whatever last filled the header, for example CopyFrom; a freshly built
        /// touchline returns the header's initial value.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Returns the literal 1 rather than the header's m_nMsgCode, so the result stays the same
        /// even when the header holds another code.
        /// </summary>
        public override int GetMsgCode()
        {
            return 1;
        }

        /// <summary>
        /// Creates the owned OHLC block and header before the buffers, giving CopyFrom non-null
        /// targets. The header's version buffer comes from CTickerPlantMsgHeader itself and must
        /// hold the 12 bytes CopyFrom copies.
        /// </summary>
        public CTickerPlantBURSAMALAYSIATouchline()
        {
            m_objTickerPlantBURSAMALAYSIAOHLC = new CTickerPlantBURSAMALAYSIAOHLC();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // Each text buffer is one byte longer than its stated width, e.g. 20 + 1 = 21.
            // CopyFrom copies exactly these full lengths (21, 3, 101), so any size change here must be
            // matched there, or Buffer.BlockCopy throws ArgumentException.
            m_btExchangeSymbol = new Byte[20 + 1];
            m_btOptionType = new Byte[2 + 1];
            m_btSymbol = new Byte[20 + 1];
            m_btSymbolDescription = new Byte[100 + 1];
            m_btISIN = new Byte[20 + 1];
        }

        /// <summary>
        /// Deep copy from another touchline. Every field this class declares is copied: scalars by
        /// assignment, and byte buffers by Buffer.BlockCopy into this instance's own arrays, so the
        /// two objects share no buffers afterwards. A null argument throws NullReferenceException
        /// on the first line. Passing the object itself is harmless, because BlockCopy accepts the
        /// same array as source and destination.
        /// </summary>
        public void CopyFrom(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIATouchline)
        {
            // Header fields are copied one by one into the existing header instead of assigning
            // the reference, so this touchline never shares the source's header; any header field
            // not listed here keeps its old value.
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nSegmentId; 
            // The version is copied as exactly 12 bytes. If either header's m_btMsgVersion is
            // shorter, Buffer.BlockCopy throws ArgumentException, and if either is null it throws
            // ArgumentNullException.
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            this.m_nFTCode = f_objTickerPlantBURSAMALAYSIATouchline.m_nFTCode;
            // Copying the whole buffer rather than the text's length means a shorter symbol fully
            // replaces a longer one: if this buffer held ABCDEFG and the source holds WXYZ
            // followed by zero bytes, all 21 bytes are overwritten, so no EFG tail remains.
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIATouchline.m_btSymbol, 0, this.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIATouchline.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIATouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIATouchline.m_btSymbolDescription, 0, this.m_btSymbolDescription, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIATouchline.m_btISIN, 0, this.m_btISIN, 0, 21);
            this.m_nPriceMultiplier = f_objTickerPlantBURSAMALAYSIATouchline.m_nPriceMultiplier;
            this.m_nStrikePriceMultiplier = f_objTickerPlantBURSAMALAYSIATouchline.m_nStrikePriceMultiplier;
            this.m_nContractExpiry = f_objTickerPlantBURSAMALAYSIATouchline.m_nContractExpiry;
            this.m_nStrikePrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nStrikePrice;
            this.m_nBidVolume = f_objTickerPlantBURSAMALAYSIATouchline.m_nBidVolume;
            this.m_nBidRate = f_objTickerPlantBURSAMALAYSIATouchline.m_nBidRate;
            this.m_nAskVolume = f_objTickerPlantBURSAMALAYSIATouchline.m_nAskVolume;
            this.m_nAskRate = f_objTickerPlantBURSAMALAYSIATouchline.m_nAskRate;
            this.m_nPercentNetChange = f_objTickerPlantBURSAMALAYSIATouchline.m_nPercentNetChange;
            this.m_nVWAP = f_objTickerPlantBURSAMALAYSIATouchline.m_nVWAP;
            this.m_nNetChange = f_objTickerPlantBURSAMALAYSIATouchline.m_nNetChange;
            this.m_nLastTradedRate = f_objTickerPlantBURSAMALAYSIATouchline.m_nLastTradedRate;
            this.m_nLastTradedVolume = f_objTickerPlantBURSAMALAYSIATouchline.m_nLastTradedVolume;
            this.m_nLastTradedTime = f_objTickerPlantBURSAMALAYSIATouchline.m_nLastTradedTime;
            this.m_nTotalVolumeTraded = f_objTickerPlantBURSAMALAYSIATouchline.m_nTotalVolumeTraded;
            this.m_nLimitHighPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nLimitHighPrice;
            this.m_nLimitLowPrice  = f_objTickerPlantBURSAMALAYSIATouchline.m_nLimitLowPrice;
            this.m_nOpenInterest = f_objTickerPlantBURSAMALAYSIATouchline.m_nOpenInterest;
            this.m_nPreviousCloseRate = f_objTickerPlantBURSAMALAYSIATouchline.m_nPreviousCloseRate;
            // The values go into this instance's own OHLC object; the source's OHLC object must
            // also be non-null, or this line throws NullReferenceException after the fields above
            // are already overwritten.
            this.m_objTickerPlantBURSAMALAYSIAOHLC.m_nCloseRate = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nCloseRate;
            this.m_objTickerPlantBURSAMALAYSIAOHLC.m_nHighRate = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nHighRate;
            this.m_objTickerPlantBURSAMALAYSIAOHLC.m_nLowRate = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nLowRate;
            this.m_objTickerPlantBURSAMALAYSIAOHLC.m_nOpenRate = f_objTickerPlantBURSAMALAYSIATouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nOpenRate;
            this.m_nSessionIndicator =  f_objTickerPlantBURSAMALAYSIATouchline.m_nSessionIndicator;
            this.m_nContractType = f_objTickerPlantBURSAMALAYSIATouchline.m_nContractType;
            this.m_nPrevATP = f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevATP;
            this.m_nPrevWAP = f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevWAP;
            this.m_nPrevSettlementPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevSettlementPrice;
            this.m_nPrevLTP = f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevLTP;
            this.m_nPrevNoOfTrades = f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevNoOfTrades;
            this.m_nPrevTotalVolumeTraded = f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevTotalVolumeTraded;
            this.m_nPrevTotalTradeValue = f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevTotalTradeValue;
            this.m_nWeekTotalTradedQty = f_objTickerPlantBURSAMALAYSIATouchline.m_nWeekTotalTradedQty;
            this.m_nWeekTotalTradeValue = f_objTickerPlantBURSAMALAYSIATouchline.m_nWeekTotalTradeValue;
            this.m_nPrevOpenInterest = f_objTickerPlantBURSAMALAYSIATouchline.m_nPrevOpenInterest;
            this.m_nPreviousOpenRate = f_objTickerPlantBURSAMALAYSIATouchline.m_nPreviousOpenRate;
            this.m_nPreviousHighRate = f_objTickerPlantBURSAMALAYSIATouchline.m_nPreviousHighRate;
            this.m_nPreviousLowRate = f_objTickerPlantBURSAMALAYSIATouchline.m_nPreviousLowRate;
            this.m_nWeekClosePrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nWeekLowPrice;
            this.m_nMonthHighPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nMonthLowPrice;
            this.m_nWeek52HighPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nLifeTimeLowPrice;
            this.m_nSettlementPrice = f_objTickerPlantBURSAMALAYSIATouchline.m_nSettlementPrice;
            this.m_nSettlementDate = f_objTickerPlantBURSAMALAYSIATouchline.m_nSettlementDate;
        }
    }

    /// <summary>
    /// Scrip master detail: identifiers, dates, strike, currency, settlement and session fields,
    /// plus ten text buffers. It has no copy method of its own;
    /// CTickerPlantBURSAMALAYSIAScripInfo.CopyFrom copies it field by field, so a new field here
    /// needs a matching line there.
    /// </summary>
    public class CTickerPlantBURSAMALAYSIAScripDetail
    {
        /// <summary>
        /// Copy lengths the main program uses: a symbol's width plus the one byte each buffer reserves past it
        /// (20 + 1), and an option type's width.
        /// </summary>
        public const int BURSAMALAYSIA_SYMBOL_LENGTH = CBURSAMALAYSIAConstants.TERMINAL_BURSAMALAYSIA_SYMBOL_LEN;
        public const int BURSAMALAYSIA_RESERVED_FIELD_LENGTH = 1;
        public const int BURSAMALAYSIA_OPTION_TYPE_LENGTH = CBURSAMALAYSIAConstants.TERMINAL_BURSAMALAYSIA_OPTION_TYPE_LEN;
        public int m_nFTCode;
        public byte[] m_btSymbol;
        public byte[] m_btExchangeSymbol;
        public int m_nSettleDateLast;
        public int m_nExpiryDate;
        public byte[] m_btOptionType;
        public int m_nStrikePrice;
        public int m_nCurrencyCode;
        public int m_nSettlementPrice;
        public int m_nLastUpdateTime;
        public Int16 m_nStrikePriceMultiplier;
        public Int16 m_nSessionIndicator;
        public byte[] m_btDescription;
        public byte[] m_btShortSymbol;
        public byte[] m_btUniqueSymbol;
        public byte[] m_btExchangeDescription;
        public byte[] m_btDisplaySymbol;
        public byte[] m_btISIN;
        public byte[] m_btInstrumentName;
        public Int16 m_nRealTimeProcessFlag;
        public int m_nFirstDeliveryDate;
        public int m_nLastDeliveryDate;
        /// <summary>
        /// Record number that CBURSAMALAYSIACOMMODITYFAOScrip stores as its file position and
        /// writes back after reading; it is widened to Int64 there and narrowed back on the way
        /// out.
        /// </summary>
        public int m_nRecordNo;

        /// <summary>
        /// Each text buffer is its width plus one, for example display symbol 50 + 1 = 51 and
        /// unique symbol 25 + 1 = 26. ScripInfo.CopyFrom copies these exact totals (21, 3, 101, 16,
        /// 11, 26, 101, 51, 21), so the two lists must change together.
        /// </summary>
        public CTickerPlantBURSAMALAYSIAScripDetail()
        {
            m_btExchangeSymbol = new Byte[20 + 1];
            m_btOptionType = new Byte[2 + 1];
            m_btSymbol = new Byte[20 + 1];
            m_btDescription = new Byte[100 + 1];
            m_btInstrumentName = new Byte[15 + 1];
            m_btShortSymbol = new Byte[10 + 1];
            m_btUniqueSymbol = new Byte[25 + 1];
            m_btExchangeDescription = new Byte[100 + 1];
            m_btDisplaySymbol = new Byte[50 + 1];
            m_btISIN = new Byte[20 + 1];
        }
    }

    /// <summary>
    /// Pairs a message header with one scrip detail. Both are created in the constructor and kept
    /// for the object's life, because CopyFrom fills them in place.
    /// </summary>
    public class CTickerPlantBURSAMALAYSIAScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantBURSAMALAYSIAScripDetail m_objTickerPlantBURSAMALAYSIAScripDetail;
        /// <summary>
        /// Building the detail also allocates its ten buffers, so after this constructor CopyFrom
        /// has every target it writes to.
        /// </summary>
        public CTickerPlantBURSAMALAYSIAScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantBURSAMALAYSIAScripDetail = new CTickerPlantBURSAMALAYSIAScripDetail();
        }

        /// <summary>
        /// Copies the source's header fields and every detail field into this object's own header
        /// and detail: scalars by assignment, and buffers by BlockCopy at their full allocated
        /// sizes. The detail reference itself is not replaced, so code already holding this detail
        /// object sees the new values. A null source, or a source whose header or detail is null,
        /// throws NullReferenceException.
        /// </summary>
        public void CopyFrom(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId; 
            // Same 12-byte version copy as the touchline; both headers' version buffers must hold
            // at least 12 bytes.
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol, 0, this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, 0, this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, 0, 21);
            this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettleDateLast = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettleDateLast;
            this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType, 0, this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType, 0, 3);
            this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
            this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nCurrencyCode = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nCurrencyCode;
            this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettlementPrice = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettlementPrice;
            this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
            this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier;
            this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
            this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRealTimeProcessFlag = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRealTimeProcessFlag;
            this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFirstDeliveryDate = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFirstDeliveryDate;
            this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastDeliveryDate = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastDeliveryDate;
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, 0, this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol, 0, this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType, 0, this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType, 0, 3);
            // If either object's buffer is shorter than the copied length, Buffer.BlockCopy throws
            // ArgumentException. This object is then left partly updated, with every field above
            // already overwritten.
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription, 0, this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btShortSymbol, 0, this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btShortSymbol, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btUniqueSymbol, 0, this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btUniqueSymbol, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btInstrumentName, 0, this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btInstrumentName, 0, 16);
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeDescription, 0, this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeDescription, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol, 0, this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol, 0, 51);
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN, 0, this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN, 0, 21);
            // The record number is copied last, so if any buffer copy above throws, this object
            // keeps its previous record number while earlier fields already hold the source's
            // values.
            this.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo;
        }
    }

    /// <summary>
    /// Statistics message carrying the same identifier fields as the touchline, plus
    /// previous-session, weekly, monthly, 52-week and lifetime figures, with no bid, ask or current
    /// trade fields.
    /// </summary>
    public class CTickerPlantBURSAMALAYSIAAdditional : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public byte[] m_btSymbol;
        public byte[] m_btExchangeSymbol;
        public byte[] m_btOptionType;
        public Int16 m_nPriceMultiplier;
        public Int16 m_nStrikePriceMultiplier;
        public int m_nContractExpiry;
        public int m_nStrikePrice;
        public int m_nPrevATP;
        public int m_nPrevWAP;
        public int m_nPrevSettlementPrice;
        public int m_nPrevLTP;
        public int m_nPrevNoOfTrades;
        public int m_nPrevTotalVolumeTraded;
        public Double m_nPrevTotalTradeValue;
        public int m_nWeekTotalTradedQty;
        public Double m_nWeekTotalTradeValue;
        public int m_nPrevOpenInterest;
        public int m_nPreviousOpenRate;
        public int m_nPreviousHighRate;
        public int m_nPreviousLowRate;
        public int m_nPrevClosePrice;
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
        /// Allocates only the header and the three identifier buffers (21, 3 and 21 bytes), the
        /// exact lengths CopyFrom copies; this class has no description or ISIN buffer.
        /// </summary>
        public CTickerPlantBURSAMALAYSIAAdditional()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btSymbol = new Byte[20 + 1];
            m_btExchangeSymbol = new Byte[20 + 1];
            m_btOptionType = new Byte[2 + 1];
        }

        /// <summary>
        /// Fixed 50, the same literal the touchline returns, whatever the header's m_nSegmentId
        /// holds.
        /// </summary>
        public override int GetSegmentId()
        {
            return 50;
        }

        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// The literal 90025 differs from the touchline's 1, so a caller switching on GetMsgCode
        /// can tell these two CGeneralMessage types apart.
        /// </summary>
        public override int GetMsgCode()
        {
            return 90025;
        }

        /// <summary>
        /// Copies the header fields, the three identifier buffers and every scalar this class
        /// declares into this instance's own objects. A null source throws NullReferenceException
        /// before anything is written, because the first right-hand side already dereferences it.
        /// </summary>
        public void CopyFrom(CTickerPlantBURSAMALAYSIAAdditional f_objTickerPlantBURSAMALAYSIAAdditional)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBURSAMALAYSIAAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBURSAMALAYSIAAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBURSAMALAYSIAAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBURSAMALAYSIAAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBURSAMALAYSIAAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBURSAMALAYSIAAdditional.m_objTickerPlantMsgHeader.m_nSegmentId; 
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            // As in the touchline, full-length copies mean a shorter option type or symbol
            // completely replaces a longer one, with no stale trailing bytes.
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAAdditional.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAAdditional.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAAdditional.m_btSymbol, 0, this.m_btSymbol, 0, 21);
            this.m_nFTCode = f_objTickerPlantBURSAMALAYSIAAdditional.m_nFTCode;
            this.m_nPriceMultiplier = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPriceMultiplier;
            this.m_nStrikePriceMultiplier = f_objTickerPlantBURSAMALAYSIAAdditional.m_nStrikePriceMultiplier;
            this.m_nContractExpiry = f_objTickerPlantBURSAMALAYSIAAdditional.m_nContractExpiry;
            this.m_nStrikePrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nStrikePrice;
            this.m_nPrevATP = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevATP;
            this.m_nPrevWAP = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevWAP;
            this.m_nPrevSettlementPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevSettlementPrice;
            this.m_nPrevLTP = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevLTP;
            this.m_nPrevNoOfTrades = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevNoOfTrades;
            this.m_nPrevTotalVolumeTraded = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevTotalVolumeTraded;
            this.m_nPrevTotalTradeValue = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevTotalTradeValue;
            this.m_nWeekTotalTradedQty = f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeekTotalTradedQty;
            this.m_nWeekTotalTradeValue = f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeekTotalTradeValue;
            this.m_nPrevOpenInterest = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevOpenInterest;
            this.m_nPreviousOpenRate = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPreviousOpenRate;
            this.m_nPreviousHighRate = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPreviousHighRate;
            this.m_nPreviousLowRate = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPreviousLowRate;
            this.m_nPrevClosePrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nPrevClosePrice;
            this.m_nWeekClosePrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeekLowPrice;
            this.m_nMonthHighPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nMonthLowPrice;
            this.m_nWeek52HighPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantBURSAMALAYSIAAdditional.m_nLifeTimeLowPrice;
        }
    }

    /// <summary>
    /// Remembers where one scrip record lives, as an Int64 taken from its record number, and uses
    /// it to reload that record through the reader that
    /// CGetBURSAMALAYSIACOMMODITYFAOScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile returns.
    /// Update must run before Get: a new instance holds position 0, so Get would read from position
    /// 0.
    /// </summary>
    public class CBURSAMALAYSIACOMMODITYFAOScrip
    {
        /// <summary>
        /// Holds an int record number widened to Int64, for example record 1234 stored as 1234L; it
        /// stays 0 until UpdateBURSAMALAYSIACommodityFAOScrip runs.
        /// </summary>
        public Int64 m_longPositionInFile;

        public CBURSAMALAYSIACOMMODITYFAOScrip()
        {
        }

        /// <summary>
        /// Keeps only the record number from the detail and nothing else, so later changes to the
        /// passed object do not affect what Get reloads.
        /// </summary>
        public void UpdateBURSAMALAYSIACommodityFAOScrip(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            m_longPositionInFile = f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo;
        }

        /// <summary>
        /// Passes the stored position and the caller's object to the file reader, then overwrites
        /// m_nRecordNo with that position, so the filled detail names the record it came from
        /// whatever the read left there. The argument reaches this method by value, so the ref lets
        /// the reader replace the reference only inside this method; the caller sees data only if
        /// the reader fills the object it was handed. 0 is the only value returned.
        /// </summary>
        public Int16 GetBURSAMALAYSIACommodityFAOScrip(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            CGetBURSAMALAYSIACOMMODITYFAOScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantBURSAMALAYSIAScripInfo);
            // Narrowing back to int is exact whenever the position came from
            // UpdateBURSAMALAYSIACommodityFAOScrip, since it started as an int; for example, 1234
            // round-trips unchanged.
            f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = (int)m_longPositionInFile;
            return 0;
        }


    }
}
