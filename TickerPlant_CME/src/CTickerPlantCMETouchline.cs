/*
 * Holds one CME touchline as the windows read it: the live bid, ask, trade, limit and
 * open-interest fields, an OHLC object, session and settlement values, and previous-day, week,
 * month, 52-week and lifetime statistics, each of which has a same-named field in
 * CTickerPlantCMEAdditional. The message reports a fixed segment and message code but takes its
 * instrument type from its header. The constructor creates every reference member, and CopyFrom
 * fills those existing objects and arrays field by field. A touchline can therefore be reused as a
 * copy target without new allocations.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_CME
{
    /// <summary>
    /// Represents touchline message structure for CME Exchange: the feed's touchline fields plus
    /// the statistics merged in from the stored additional info.
    /// </summary>
    public class CTickerPlantCMETouchline : CGeneralMessage
    {
        // The contract type the window asked for, which the main program sets on the touchline it hands the
        // window (as the COMEX, LIFFE and CBOT touchlines carry it).
        public int m_nContractType;
        /// <summary>
        /// Created in the constructor and never replaced, so GetInstrumentType can read it without
        /// a null check.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        /// <summary>
        /// This and the next three arrays are one byte longer than their field length constants;
        /// CopyFrom copies exactly this many bytes.
        /// </summary>
        public Byte[] m_btSymbol;
        public Byte[] m_btExchangeSymbol;
        public Byte[] m_btOptionType;
        public Byte[] m_btSymbolDescription;
        public Int16 m_nPriceMultiplier;
        public Int16 m_nStrikePriceMultiplier;
        public Int32 m_nContractExpiry;
        public Int32 m_nStrikePrice;
        public Int32 m_nBidVolume;
        public Int32 m_nBidRate;
        public Int32 m_nAskVolume;
        public Int32 m_nAskRate;
        public Int32 m_nPercentNetChange;
        public Int32 m_nVWAP;
        public Int32 m_nNetChange;
        public Int32 m_nLastTradedRate;
        public Int32 m_nLastTradedVolume;
        public Int32 m_nLastTradedTime;
        public Int32 m_nTotalVolumeTraded;
        public Int32 m_nLimitHighPrice;
        public Int32 m_nLimitLowPrice;
        public Int32 m_nOpenInterest;
        public Int32 m_nPreviousCloseRate;
        /// <summary>
        /// Kept as a separate object whose four rates CopyFrom copies one by one, so the target
        /// keeps its own instance.
        /// </summary>
        public CTickerPlantCMEOHLC m_objTickerPlantCMEOHLC;
        public Int16 m_nSessionIndicator;
        public Int32 m_nSettlementPrice;
        public Int32 m_nSettlementDate;
        public Int32 m_nPrevATP;
        public Int32 m_nPrevWAP;
        public Int32 m_nPrevSettlementPrice;
        public Int32 m_nPrevLTP;
        public Int32 m_nPrevNoOfTrades;
        public Int32 m_nPrevTotalVolumeTraded;
        /// <summary>
        /// This and m_nWeekTotalTradeValue are Double, unlike the Int32 price and quantity fields,
        /// so they are copied as doubles.
        /// </summary>
        public Double m_nPrevTotalTradeValue;
        public Int32 m_nWeekTotalTradedQty;
        public Double m_nWeekTotalTradeValue;
        public Int32 m_nPrevOpenInterest;
        public Int32 m_nPreviousOpenRate;
        public Int32 m_nPreviousHighRate;
        public Int32 m_nPreviousLowRate;
        public Int32 m_nWeekClosePrice;
        public Int32 m_nWeekHighPrice;
        public Int32 m_nWeekLowPrice;
        public Int32 m_nMonthHighPrice;
        public Int32 m_nMonthLowPrice;
        public Int32 m_nWeek52HighPrice;
        public Int32 m_nWeek52LowPrice;
        public Int32 m_nLifeTimeHighPrice;
        public Int32 m_nLifeTimeLowPrice;

        /// <summary>
        /// Every CME touchline reports the CME segment (49), whatever the header holds.
        /// </summary>
        public override Int32 GetSegmentId()
        {
            return 49;
        }

        /// <summary>
        /// Read from the header rather than fixed, unlike the segment and message code.
        /// </summary>
        public override Int32 GetInstrumentType()
        {
            return this.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// The touchline code the struct conversion writes into the header.
        /// </summary>
        public override Int32 GetMsgCode()
        {
            // A fixed output type; the header's own message code is not consulted, so changing the
            // header does not change what this returns.
            return (Int32)TICKERPLANT_OUT_MSG_TYPE.TICKERPLANT_OUT_TOUCHLINE;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CTickerPlantCMETouchline()
        {
            // Every reference field is created here so CopyFrom can write into it in place.
            this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // Creating the OHLC here is what lets CopyFrom assign its rates without first checking
            // for null.
            this.m_objTickerPlantCMEOHLC = new CTickerPlantCMEOHLC();
            // These are the same symbol, exchange symbol and option type lengths the CME
            // additional and scrip detail classes use, so byte copies between them line up.
            this.m_btSymbol = new Byte[CCMEConstants.INFOFEED_CME_SYMBOL_LEN + 1];
            this.m_btExchangeSymbol = new Byte[CCMEConstants.TERMINAL_CME_EXCHANGE_SYMBOL_LEN + 1];
            this.m_btOptionType = new Byte[CCMEConstants.INFOFEED_CME_OPTION_TYPE_LEN + 1];
            this.m_btSymbolDescription = new Byte[CCMEConstants.TERMINAL_CME_SYMBOL_DESCRIPTION_LEN + 1];
        }

        /// <summary>
        /// Copies all fields from another instance into this instance's own header, OHLC and
        /// arrays, so the two never share them.
        /// </summary>
        public void CopyFrom(CTickerPlantCMETouchline f_objTickerPlantCMETouchline)
        {
            // Copied along with the feed fields, so a copy handed to a window keeps the contract
            // type that window asked for.
            m_nContractType = f_objTickerPlantCMETouchline.m_nContractType;
            // The header copies its values into this touchline's existing header instead of taking
            // the source's reference.
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantCMETouchline.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objTickerPlantCMETouchline.m_nFTCode;
            // The byte count is the destination length, so each source array must be at least as
            // long; a source built by this class's constructor has equal lengths, while a shorter
            // one makes Buffer.BlockCopy throw ArgumentException partway through the copy.
            Buffer.BlockCopy(f_objTickerPlantCMETouchline.m_btSymbol, 0, this.m_btSymbol, 0, this.m_btSymbol.Length);
            Buffer.BlockCopy(f_objTickerPlantCMETouchline.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, this.m_btExchangeSymbol.Length);
            Buffer.BlockCopy(f_objTickerPlantCMETouchline.m_btOptionType, 0, this.m_btOptionType, 0, this.m_btOptionType.Length);
            Buffer.BlockCopy(f_objTickerPlantCMETouchline.m_btSymbolDescription, 0, this.m_btSymbolDescription, 0, this.m_btSymbolDescription.Length);
            // Multipliers, expiry and strike are plain values, so assignment copies them fully.
            this.m_nPriceMultiplier = f_objTickerPlantCMETouchline.m_nPriceMultiplier;
            this.m_nStrikePriceMultiplier = f_objTickerPlantCMETouchline.m_nStrikePriceMultiplier;
            this.m_nContractExpiry = f_objTickerPlantCMETouchline.m_nContractExpiry;
            this.m_nStrikePrice = f_objTickerPlantCMETouchline.m_nStrikePrice;
            // Live market fields follow, copied in declaration order; a field added to the class
            // must also be added here or copies will keep the stale value.
            this.m_nBidVolume = f_objTickerPlantCMETouchline.m_nBidVolume;
            this.m_nBidRate = f_objTickerPlantCMETouchline.m_nBidRate;
            this.m_nAskVolume = f_objTickerPlantCMETouchline.m_nAskVolume;
            this.m_nAskRate = f_objTickerPlantCMETouchline.m_nAskRate;
            this.m_nPercentNetChange = f_objTickerPlantCMETouchline.m_nPercentNetChange;
            this.m_nVWAP = f_objTickerPlantCMETouchline.m_nVWAP;
            this.m_nNetChange = f_objTickerPlantCMETouchline.m_nNetChange;
            this.m_nLastTradedRate = f_objTickerPlantCMETouchline.m_nLastTradedRate;
            this.m_nLastTradedVolume = f_objTickerPlantCMETouchline.m_nLastTradedVolume;
            this.m_nLastTradedTime = f_objTickerPlantCMETouchline.m_nLastTradedTime;
            this.m_nTotalVolumeTraded = f_objTickerPlantCMETouchline.m_nTotalVolumeTraded;
            this.m_nLimitHighPrice = f_objTickerPlantCMETouchline.m_nLimitHighPrice;
            this.m_nLimitLowPrice = f_objTickerPlantCMETouchline.m_nLimitLowPrice;
            this.m_nOpenInterest = f_objTickerPlantCMETouchline.m_nOpenInterest;
            this.m_nPreviousCloseRate = f_objTickerPlantCMETouchline.m_nPreviousCloseRate;
            // Assumes the source OHLC is not null, which holds for any source made by this
            // constructor.
            this.m_objTickerPlantCMEOHLC.m_nOpenRate = f_objTickerPlantCMETouchline.m_objTickerPlantCMEOHLC.m_nOpenRate;
            this.m_objTickerPlantCMEOHLC.m_nHighRate = f_objTickerPlantCMETouchline.m_objTickerPlantCMEOHLC.m_nHighRate;
            this.m_objTickerPlantCMEOHLC.m_nLowRate = f_objTickerPlantCMETouchline.m_objTickerPlantCMEOHLC.m_nLowRate;
            this.m_objTickerPlantCMEOHLC.m_nCloseRate = f_objTickerPlantCMETouchline.m_objTickerPlantCMEOHLC.m_nCloseRate;
            // Session indicator is Int16; settlement price and date are Int32 values copied
            // unchanged.
            this.m_nSessionIndicator = f_objTickerPlantCMETouchline.m_nSessionIndicator;
            this.m_nSettlementPrice = f_objTickerPlantCMETouchline.m_nSettlementPrice;
            this.m_nSettlementDate = f_objTickerPlantCMETouchline.m_nSettlementDate;
            // The statistics block runs from here to the end, in the same order as the field
            // declarations, and needs no conversion since each field has the same type as its
            // source.
            this.m_nPrevATP = f_objTickerPlantCMETouchline.m_nPrevATP;
            this.m_nPrevWAP = f_objTickerPlantCMETouchline.m_nPrevWAP;
            this.m_nPrevSettlementPrice = f_objTickerPlantCMETouchline.m_nPrevSettlementPrice;
            this.m_nPrevLTP = f_objTickerPlantCMETouchline.m_nPrevLTP;
            this.m_nPrevNoOfTrades = f_objTickerPlantCMETouchline.m_nPrevNoOfTrades;
            this.m_nPrevTotalVolumeTraded = f_objTickerPlantCMETouchline.m_nPrevTotalVolumeTraded;
            // Double assignment keeps the full trade value with no rounding.
            this.m_nPrevTotalTradeValue = f_objTickerPlantCMETouchline.m_nPrevTotalTradeValue;
            this.m_nWeekTotalTradedQty = f_objTickerPlantCMETouchline.m_nWeekTotalTradedQty;
            this.m_nWeekTotalTradeValue = f_objTickerPlantCMETouchline.m_nWeekTotalTradeValue;
            this.m_nPrevOpenInterest = f_objTickerPlantCMETouchline.m_nPrevOpenInterest;
            this.m_nPreviousOpenRate = f_objTickerPlantCMETouchline.m_nPreviousOpenRate;
            this.m_nPreviousHighRate = f_objTickerPlantCMETouchline.m_nPreviousHighRate;
            this.m_nPreviousLowRate = f_objTickerPlantCMETouchline.m_nPreviousLowRate;
            this.m_nWeekClosePrice = f_objTickerPlantCMETouchline.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objTickerPlantCMETouchline.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantCMETouchline.m_nWeekLowPrice;
            this.m_nMonthHighPrice = f_objTickerPlantCMETouchline.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantCMETouchline.m_nMonthLowPrice;
            this.m_nWeek52HighPrice = f_objTickerPlantCMETouchline.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantCMETouchline.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantCMETouchline.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantCMETouchline.m_nLifeTimeLowPrice;
        }
    }
}
