/*
 * Holds one NYMEX contract's touchline in managed fields: the wire touchline's fields, ten depth
 * levels, and previous-session and 52 week figures named as in the additional-info message. The
 * constructor creates the header, OHLC, byte arrays and all ten depth entries. CopyFrom then
 * writes a source touchline into those same objects field by field, so a copy never shares mutable
 * state with its source. The CGeneralMessage overrides give a fixed segment 8 and message code 1,
 * and take the instrument type from the header.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NYMEX
{
    /// <summary>
    /// Touchline of one NYMEX contract as the windows use it: the feed's fields, ten levels of
    /// best bid and ask, and the statistics merged in from the stored additional info.
    /// </summary>
    public class CTickerPlantNYMEXTouchline : CGeneralMessage
    {
        // The contract type the window asked for, which the main program sets on the touchline it hands the
        // window (as the COMEX, LIFFE and CBOT touchlines carry it).
        public int m_nContractType;
        /// <summary>
        /// GetInstrumentType reads this header and CopyFrom calls its CopyFrom, so it must stay
        /// non-null; the constructor creates it.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        /// <summary>
        /// The three byte arrays must keep at least the 21, 21 and 3 bytes that CopyFrom copies
        /// from and into.
        /// </summary>
        public Byte[] m_btSymbol;
        public Byte[] m_btExchangeSymbol;
        public Byte[] m_btOptionType;
        public Double m_nPriceMultiplier;
        public Double m_nStrikePriceMultiplier;
        public Int32 m_nContractExpiry;
        public Int32 m_nStrikePrice;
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
        /// CopyFrom writes the open, high, low and close rates into this object rather than
        /// replacing it, so it must already exist.
        /// </summary>
        public CTickerPlantNYMEXOHLC m_objTickerPlantNYMEXOHLC;
        /// <summary>
        /// Indices 0 to 9 are the depth levels, and CopyFrom walks exactly ten entries on both
        /// sides.
        /// </summary>
        public CTickerPlantNYMEXBestBidAsk[] m_objTickerPlantNYMEXBestBidAsk;
        public Int16 m_nSessionIndicator;
        public Int32 m_nSettlementPrice;
        public Int32 m_nSettlementDate;
        /// <summary>
        /// This field and every field after it have no counterpart in the wire touchline struct;
        /// their names match fields of the additional-info message.
        /// </summary>
        public Int16 m_nTPPrecision;
        public Int32 m_nWeek52HighPrice;
        public Int32 m_nWeek52LowPrice;
        public Int32 m_nPrevOpenInterest;
        public Int32 m_nPreviousOpenRate;
        public Int32 m_nPreviousHighRate;
        public Int32 m_nPreviousLowRate;
        public Double m_nPrevTotalTradeValue;
        public Int32 m_nPrevTotalVolumeTraded;
        public Int32 m_nPrevSettlementPrice;
        public Int32 m_nPrevATP;
        public Int32 m_nPrevWAP;

        /// <summary>
        /// Every NYMEX touchline reports the NYMEX segment (8).
        /// </summary>
        public override Int32 GetSegmentId()
        {
            return 8;
        }

        /// <summary>
        /// Unlike GetMsgCode, this result follows the header, so it changes whenever the header is
        /// refilled or copied over.
        /// </summary>
        public override Int32 GetInstrumentType()
        {
            return this.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// The touchline code 1 the conversions write into the header.
        /// </summary>
        public override Int32 GetMsgCode()
        {
            // The code is a constant and is not read from the header, so it stays 1 even after
            // CopyFrom takes a header whose code is, say, 2.
            return 1;
        }

        /// <summary>
        /// Constructor; every reference field is created here so CopyFrom and the conversions can
        /// write into it in place.
        /// </summary>
        public CTickerPlantNYMEXTouchline()
        {
            // Every reference field is allocated here; CopyFrom fills the OHLC and depth objects
            // in place and never replaces them.
            this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            this.m_objTickerPlantNYMEXOHLC = new CTickerPlantNYMEXOHLC();
            this.m_btSymbol = new Byte[21];
            this.m_btExchangeSymbol = new Byte[21];
            this.m_btOptionType = new Byte[3];
            // Creating the array alone leaves ten null slots, so the loop fills each one, since
            // CopyFrom dereferences every entry.
            this.m_objTickerPlantNYMEXBestBidAsk = new CTickerPlantNYMEXBestBidAsk[10];
            for (Int32 i = 0; i < 10; i++)
            {
                this.m_objTickerPlantNYMEXBestBidAsk[i] = new CTickerPlantNYMEXBestBidAsk();
            }
        }

        /// <summary>
        /// Copies all fields from another instance into this instance's own header, OHLC, depth
        /// and arrays, so the two never share them.
        /// </summary>
        public void CopyFrom(CTickerPlantNYMEXTouchline f_objTickerPlantNYMEXTouchline)
        {
            // A null argument throws NullReferenceException here, before any field of this
            // instance changes.
            m_nContractType = f_objTickerPlantNYMEXTouchline.m_nContractType;
            // The header is handed to its own CopyFrom rather than assigned, so this instance
            // keeps its own header object.
            this.m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantNYMEXTouchline.m_objTickerPlantMsgHeader);
            this.m_nFTCode = f_objTickerPlantNYMEXTouchline.m_nFTCode;
            // Buffer.BlockCopy copies a fixed 21 bytes, indices 0 to 20. A source or target
            // shorter than that throws ArgumentException after the contract type, header and code
            // have already been copied.
            Buffer.BlockCopy(f_objTickerPlantNYMEXTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantNYMEXTouchline.m_btExchangeSymbol, 0, this.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantNYMEXTouchline.m_btOptionType, 0, this.m_btOptionType, 0, 3);
            this.m_nPriceMultiplier = f_objTickerPlantNYMEXTouchline.m_nPriceMultiplier;
            this.m_nStrikePriceMultiplier = f_objTickerPlantNYMEXTouchline.m_nStrikePriceMultiplier;
            this.m_nContractExpiry = f_objTickerPlantNYMEXTouchline.m_nContractExpiry;
            this.m_nStrikePrice = f_objTickerPlantNYMEXTouchline.m_nStrikePrice;
            this.m_nPercentNetChange = f_objTickerPlantNYMEXTouchline.m_nPercentNetChange;
            this.m_nVWAP = f_objTickerPlantNYMEXTouchline.m_nVWAP;
            this.m_nNetChange = f_objTickerPlantNYMEXTouchline.m_nNetChange;
            this.m_nLastTradedRate = f_objTickerPlantNYMEXTouchline.m_nLastTradedRate;
            this.m_nLastTradedVolume = f_objTickerPlantNYMEXTouchline.m_nLastTradedVolume;
            this.m_nLastTradedTime = f_objTickerPlantNYMEXTouchline.m_nLastTradedTime;
            this.m_nTotalVolumeTraded = f_objTickerPlantNYMEXTouchline.m_nTotalVolumeTraded;
            this.m_nLimitHighPrice = f_objTickerPlantNYMEXTouchline.m_nLimitHighPrice;
            this.m_nLimitLowPrice = f_objTickerPlantNYMEXTouchline.m_nLimitLowPrice;
            this.m_nOpenInterest = f_objTickerPlantNYMEXTouchline.m_nOpenInterest;
            this.m_nPreviousCloseRate = f_objTickerPlantNYMEXTouchline.m_nPreviousCloseRate;
            // The four rates are copied one by one into this instance's own OHLC object, so later
            // changes to the source's OHLC do not show here.
            this.m_objTickerPlantNYMEXOHLC.m_nOpenRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nOpenRate;
            this.m_objTickerPlantNYMEXOHLC.m_nHighRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nHighRate;
            this.m_objTickerPlantNYMEXOHLC.m_nLowRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nLowRate;
            this.m_objTickerPlantNYMEXOHLC.m_nCloseRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXOHLC.m_nCloseRate;
            // Both depth arrays need ten non-null entries. A shorter array throws
            // IndexOutOfRangeException partway through, after the earlier fields have already been
            // copied.
            for (Int32 i = 0; i < 10; i++)
            {
                // Each level copies six values. For example, at i = 3 the source's fourth level's
                // volumes, rates and orders overwrite this instance's fourth level.
                this.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidVolume = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidVolume;
                this.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidRate;
                this.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskVolume = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskVolume;
                this.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskRate = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskRate;
                this.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidOrder = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nBidOrder;
                this.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskOrder = f_objTickerPlantNYMEXTouchline.m_objTickerPlantNYMEXBestBidAsk[i].m_nAskOrder;
            }
            // The remaining fields are plain values, so assignment copies them fully; after this,
            // every field this class declares has been taken from the source.
            this.m_nSessionIndicator = f_objTickerPlantNYMEXTouchline.m_nSessionIndicator;
            this.m_nSettlementPrice = f_objTickerPlantNYMEXTouchline.m_nSettlementPrice;
            this.m_nSettlementDate = f_objTickerPlantNYMEXTouchline.m_nSettlementDate;
            this.m_nTPPrecision = f_objTickerPlantNYMEXTouchline.m_nTPPrecision;
            this.m_nWeek52HighPrice = f_objTickerPlantNYMEXTouchline.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantNYMEXTouchline.m_nWeek52LowPrice;
            this.m_nPrevOpenInterest = f_objTickerPlantNYMEXTouchline.m_nPrevOpenInterest;
            this.m_nPreviousOpenRate = f_objTickerPlantNYMEXTouchline.m_nPreviousOpenRate;
            this.m_nPreviousHighRate = f_objTickerPlantNYMEXTouchline.m_nPreviousHighRate;
            this.m_nPreviousLowRate = f_objTickerPlantNYMEXTouchline.m_nPreviousLowRate;
            this.m_nPrevTotalTradeValue = f_objTickerPlantNYMEXTouchline.m_nPrevTotalTradeValue;
            this.m_nPrevTotalVolumeTraded = f_objTickerPlantNYMEXTouchline.m_nPrevTotalVolumeTraded;
            this.m_nPrevSettlementPrice = f_objTickerPlantNYMEXTouchline.m_nPrevSettlementPrice;
            this.m_nPrevATP = f_objTickerPlantNYMEXTouchline.m_nPrevATP;
            this.m_nPrevWAP = f_objTickerPlantNYMEXTouchline.m_nPrevWAP;
        }
    }
}
