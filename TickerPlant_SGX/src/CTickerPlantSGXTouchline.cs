/*
 * Holds one SGX FAO touchline: the message header, the contract's identity, its price and volume
 * values, an OHLC block and the best bid and ask. The constructor creates the header, the OHLC
 * object and byte arrays of 21, 21 and 3 bytes. CopyFrom then writes into those same objects
 * instead of replacing them, so this touchline keeps its own storage and never shares any of it
 * with the source. The three overrides let code that handles CGeneralMessage read the segment,
 * instrument type and message code from the header.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_SGX
{
    /// <summary>
    /// SGX FAO touchline as the windows use it. CopyFrom copies every value into this object's own
    /// header, OHLC and byte arrays.
    /// </summary>
    public class CTickerPlantSGXTouchline : CGeneralMessage
    {
        // The contract type the window asked for, which the main program sets on the touchline it hands the
        // window (as the COMEX, LIFFE and CBOT touchlines carry it).
        public int m_nContractType;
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
        public CTickerPlantSGXOHLC m_objTickerPlantSGXOHLC;
        public short m_nSessionIndicator;
        public int m_nBidVolume;
        public int m_nBidRate;
        public int m_nAskVolume;
        public int m_nAskRate;

        /// <summary>
        /// The array sizes here must match the fixed lengths that CopyFrom copies. A smaller array
        /// would make Buffer.BlockCopy throw.
        /// </summary>
        public CTickerPlantSGXTouchline()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantSGXOHLC = new CTickerPlantSGXOHLC();
            m_btSymbol = new byte[21];
            m_btExchangeSymbol = new byte[21];
            m_btOptionType = new byte[3];
        }

        /// <summary>
        /// Overwrites every field of this touchline from the source, m_nContractType included. The
        /// source must not be null. Its three byte arrays must hold at least 21, 21 and 3 bytes, or
        /// Buffer.BlockCopy throws. The header is copied through its own CopyFrom rather than by
        /// reference assignment.
        /// </summary>
        public void CopyFrom(CTickerPlantSGXTouchline f_objTickerPlantSGXTouchline)
        {
            m_nContractType = f_objTickerPlantSGXTouchline.m_nContractType;
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantSGXTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantSGXTouchline.m_nFTCode;
            // Copies exactly 21 bytes whatever the text length, so any null padding after a short
            // symbol comes across as well. A null source array throws ArgumentNullException.
            Buffer.BlockCopy(f_objTickerPlantSGXTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantSGXTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantSGXTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nPriceMultiplier = f_objTickerPlantSGXTouchline.m_nPriceMultiplier;
            m_nStrikePriceMultiplier = f_objTickerPlantSGXTouchline.m_nStrikePriceMultiplier;
            m_nContractExpiry = f_objTickerPlantSGXTouchline.m_nContractExpiry;
            m_nStrikePrice = f_objTickerPlantSGXTouchline.m_nStrikePrice;
            m_nPercentNetChange = f_objTickerPlantSGXTouchline.m_nPercentNetChange;
            m_nVWAP = f_objTickerPlantSGXTouchline.m_nVWAP;
            m_nNetChange = f_objTickerPlantSGXTouchline.m_nNetChange;
            m_nLastTradedRate = f_objTickerPlantSGXTouchline.m_nLastTradedRate;
            m_nLastTradedVolume = f_objTickerPlantSGXTouchline.m_nLastTradedVolume;
            m_nLastTradedTime = f_objTickerPlantSGXTouchline.m_nLastTradedTime;
            m_nTotalVolumeTraded = f_objTickerPlantSGXTouchline.m_nTotalVolumeTraded;
            m_nLimitHighPrice = f_objTickerPlantSGXTouchline.m_nLimitHighPrice;
            m_nLimitLowPrice = f_objTickerPlantSGXTouchline.m_nLimitLowPrice;
            m_nOpenInterest = f_objTickerPlantSGXTouchline.m_nOpenInterest;
            m_nPreviousCloseRate = f_objTickerPlantSGXTouchline.m_nPreviousCloseRate;
            // The OHLC rates are copied one by one into this object's own CTickerPlantSGXOHLC,
            // which keeps the two touchlines independent. A later change to the source's OHLC does
            // not show up here.
            m_objTickerPlantSGXOHLC.m_nOpenRate = f_objTickerPlantSGXTouchline.m_objTickerPlantSGXOHLC.m_nOpenRate;
            m_objTickerPlantSGXOHLC.m_nHighRate = f_objTickerPlantSGXTouchline.m_objTickerPlantSGXOHLC.m_nHighRate;
            m_objTickerPlantSGXOHLC.m_nLowRate = f_objTickerPlantSGXTouchline.m_objTickerPlantSGXOHLC.m_nLowRate;
            m_objTickerPlantSGXOHLC.m_nCloseRate = f_objTickerPlantSGXTouchline.m_objTickerPlantSGXOHLC.m_nCloseRate;
            m_nSessionIndicator = f_objTickerPlantSGXTouchline.m_nSessionIndicator;
            m_nBidVolume = f_objTickerPlantSGXTouchline.m_nBidVolume;
            m_nBidRate = f_objTickerPlantSGXTouchline.m_nBidRate;
            m_nAskVolume = f_objTickerPlantSGXTouchline.m_nAskVolume;
            m_nAskRate = f_objTickerPlantSGXTouchline.m_nAskRate;
        }

        /// <summary>
        /// The segment id, instrument type and message code all come from the header. They show
        /// whatever the last CopyFrom or direct header assignment left there.
        /// </summary>
        public override int GetSegmentId()
        {
            return m_objTickerPlantMsgHeader.m_nSegmentId;
        }

        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override int GetMsgCode()
        {
            return m_objTickerPlantMsgHeader.m_nMsgCode;
        }
    }

    /// <summary>
    /// Plain holder of the open, high, low and close rates as integers. It has no copy method of
    /// its own, so CopyFrom copies each of the four fields by hand.
    /// </summary>
    public class CTickerPlantSGXOHLC
    {
        public int m_nOpenRate;
        public int m_nHighRate;
        public int m_nLowRate;
        public int m_nCloseRate;
    }
}
