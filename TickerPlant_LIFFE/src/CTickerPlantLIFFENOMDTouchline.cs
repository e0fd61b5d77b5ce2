/*
 * Holds a touchline snapshot for one LIFFE contract as a CGeneralMessage: a header, contract
 * identifiers, trade and volume figures, an OHLC block and a single best bid/ask level. The
 * constructor allocates every nested object and fixed-length byte array. CopyFrom then writes
 * another instance's values into those existing buffers rather than swapping references, so a copy
 * does not make two instances share arrays or nested objects. The overridden getters report a
 * fixed segment and message code, while the instrument type comes from the header.
 */
using System;
using TickerPlant_Common;
using TickerPlant_LIFFE;
using GlobalDefs;

namespace TickerPlant_LIFFE
{
    public class CTickerPlantLIFFENOMDTouchline : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public byte[] m_btSymbol;
        public byte[] m_btExchangeSymbol;
        public byte[] m_btOptionType;
        public short m_nPriceMultiplier;
        public short m_nStrikePriceMultiplier;
        public int m_nContractExpiry;
        public int m_nStrikePrice;
        public int m_nPercentNetChange;
        public int m_nNetChange;
        public int m_nLastTradedRate;
        public int m_nLastTradedVolume;
        public int m_nLastTradedTime;
        public int m_nTotalVolumeTraded;
        public int m_nOpenInterest;
        public int m_nPreviousCloseRate;
        public CTickerPlantLIFFEOHLC m_objTickerPlantLIFFEOHLC;
        public byte[] m_btDisplaySymbol;
        public byte[] m_btDescription;
        /// <summary>
        /// A single best bid/ask level, unlike the array of levels that CTickerPlantLIFFETouchline
        /// carries.
        /// </summary>
        public CTickerPlantLIFFEBestBidAsk m_objTickerPlantLIFFEBestBidAsk;

        /// <summary>
        /// Segment and message code are constants, so GetMsgCode reports the touchline code even
        /// when the header's m_nMsgCode holds something else; only the instrument type is read from
        /// the header.
        /// </summary>
        public override int GetSegmentId() { return (int)ENUM_SEGMENT_ID.E_SEGMENT_LIFFE_FUTCUR; }
        public override int GetInstrumentType() { return m_objTickerPlantMsgHeader.m_nInstrumentType; }
        public override int GetMsgCode() { return (int)ENUM_MSG_CODE.E_MSG_FD_TOUCHLINE; }

        /// <summary>
        /// Allocates every reference field so CopyFrom can write into them without null checks; the
        /// byte arrays start zero-filled.
        /// </summary>
        public CTickerPlantLIFFENOMDTouchline()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantLIFFEOHLC = new CTickerPlantLIFFEOHLC();
            m_btSymbol = new byte[(int)ENUM_GENERAL_LENGTH.E_SCRIP_SYMBOL_LENGTH];
            // CopyFrom copies E_EXCHANGE_SYMBOL_LENGTH bytes into this array, which holds
            // E_SCRIP_SYMBOL_LENGTH bytes, so the first length may not exceed the second.
            m_btExchangeSymbol = new byte[(int)ENUM_GENERAL_LENGTH.E_SCRIP_SYMBOL_LENGTH];
            m_btOptionType = new byte[(int)ENUM_GENERAL_LENGTH.E_OPTION_TYPE_LENGTH];
            m_btDescription = new byte[(int)ENUM_GENERAL_LENGTH.E_SCRIP_DESCRIPTION_LENGTH];
            m_btDisplaySymbol = new byte[(int)ENUM_GENERAL_LENGTH.E_DISPLAY_SYMBOL_LENGTH];
            m_objTickerPlantLIFFEBestBidAsk = new CTickerPlantLIFFEBestBidAsk();
        }

        /// <summary>
        /// Copies every field of the source into this instance value by value, including the header
        /// fields, OHLC and best bid/ask members, while keeping this instance's own byte arrays and
        /// nested objects. If a source array or nested object is null or too short, the call throws
        /// partway and leaves the earlier fields already overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantLIFFENOMDTouchline f_objTickerPlantLIFFENOMDTouchline)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantLIFFENOMDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantLIFFENOMDTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantLIFFENOMDTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantLIFFENOMDTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantLIFFENOMDTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantLIFFENOMDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Byte fields are copied with fixed lengths, not the source arrays' own lengths, so
            // both sides must be at least that long.
            Buffer.BlockCopy(f_objTickerPlantLIFFENOMDTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, (int)ENUM_GENERAL_LENGTH.E_MSG_VERSION_LENGTH);
            m_objTickerPlantLIFFEOHLC.m_nOpenRate = f_objTickerPlantLIFFENOMDTouchline.m_objTickerPlantLIFFEOHLC.m_nOpenRate;
            m_objTickerPlantLIFFEOHLC.m_nHighRate = f_objTickerPlantLIFFENOMDTouchline.m_objTickerPlantLIFFEOHLC.m_nHighRate;
            m_objTickerPlantLIFFEOHLC.m_nLowRate = f_objTickerPlantLIFFENOMDTouchline.m_objTickerPlantLIFFEOHLC.m_nLowRate;
            m_objTickerPlantLIFFEOHLC.m_nCloseRate = f_objTickerPlantLIFFENOMDTouchline.m_objTickerPlantLIFFEOHLC.m_nCloseRate;
            m_nFTCode = f_objTickerPlantLIFFENOMDTouchline.m_nFTCode;
            m_nContractExpiry = f_objTickerPlantLIFFENOMDTouchline.m_nContractExpiry;
            m_nLastTradedRate = f_objTickerPlantLIFFENOMDTouchline.m_nLastTradedRate;
            m_nLastTradedTime = f_objTickerPlantLIFFENOMDTouchline.m_nLastTradedTime;
            m_nLastTradedVolume = f_objTickerPlantLIFFENOMDTouchline.m_nLastTradedVolume;
            m_nNetChange = f_objTickerPlantLIFFENOMDTouchline.m_nNetChange;
            m_nOpenInterest = f_objTickerPlantLIFFENOMDTouchline.m_nOpenInterest;
            m_nPercentNetChange = f_objTickerPlantLIFFENOMDTouchline.m_nPercentNetChange;
            m_nPreviousCloseRate = f_objTickerPlantLIFFENOMDTouchline.m_nPreviousCloseRate;
            m_nPriceMultiplier = f_objTickerPlantLIFFENOMDTouchline.m_nPriceMultiplier;
            m_nStrikePrice = f_objTickerPlantLIFFENOMDTouchline.m_nStrikePrice;
            m_nStrikePriceMultiplier = f_objTickerPlantLIFFENOMDTouchline.m_nStrikePriceMultiplier;
            m_nTotalVolumeTraded = f_objTickerPlantLIFFENOMDTouchline.m_nTotalVolumeTraded;
            Buffer.BlockCopy(f_objTickerPlantLIFFENOMDTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, (int)ENUM_GENERAL_LENGTH.E_EXCHANGE_SYMBOL_LENGTH);
            Buffer.BlockCopy(f_objTickerPlantLIFFENOMDTouchline.m_btOptionType, 0, m_btOptionType, 0, (int)ENUM_GENERAL_LENGTH.E_OPTION_TYPE_LENGTH);
            Buffer.BlockCopy(f_objTickerPlantLIFFENOMDTouchline.m_btSymbol, 0, m_btSymbol, 0, (int)ENUM_GENERAL_LENGTH.E_SCRIP_SYMBOL_LENGTH);
            // Copies the four bid/ask members into this instance's own CTickerPlantLIFFEBestBidAsk
            // rather than taking the source's reference.
            m_objTickerPlantLIFFEBestBidAsk.m_nBidRate = f_objTickerPlantLIFFENOMDTouchline.m_objTickerPlantLIFFEBestBidAsk.m_nBidRate;
            m_objTickerPlantLIFFEBestBidAsk.m_nBidVolume = f_objTickerPlantLIFFENOMDTouchline.m_objTickerPlantLIFFEBestBidAsk.m_nBidVolume;
            m_objTickerPlantLIFFEBestBidAsk.m_nAskRate = f_objTickerPlantLIFFENOMDTouchline.m_objTickerPlantLIFFEBestBidAsk.m_nAskRate;
            m_objTickerPlantLIFFEBestBidAsk.m_nAskVolume = f_objTickerPlantLIFFENOMDTouchline.m_objTickerPlantLIFFEBestBidAsk.m_nAskVolume;
            Buffer.BlockCopy(f_objTickerPlantLIFFENOMDTouchline.m_btDescription, 0, m_btDescription, 0, (int)ENUM_GENERAL_LENGTH.E_SCRIP_DESCRIPTION_LENGTH);
            Buffer.BlockCopy(f_objTickerPlantLIFFENOMDTouchline.m_btDisplaySymbol, 0, m_btDisplaySymbol, 0, (int)ENUM_GENERAL_LENGTH.E_DISPLAY_SYMBOL_LENGTH);
        }
    }
}
