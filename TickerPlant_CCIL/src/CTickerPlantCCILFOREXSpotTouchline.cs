/*
 * Holds one FOREX spot touchline tick as a message built on the common message base: header, code,
 * four 11-byte text buffers, an int OHLC block, last and previous prices, dates, multipliers and a
 * double trade sequence number. The overrides report segment 24 and message code 20 as constants
 * and read the instrument type from the header. CopyFrom refreshes this object in place from
 * another, filling the header first, then the text buffers, then the OHLC block and the scalars.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILFOREXSpotTouchline: TickerPlant_Common.CGeneralMessage
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public byte[] m_btSource;
        public byte[] m_btTradeType;
        public byte[] m_btExchangeSymbol;
        public byte[] m_btCompositeSymbol;
        public double m_nTradeSeqNumber;
        public CTickerPlantCCILFOREXSpotOHLC m_objTickerPlantCCILFOREXSpotOHLC;
        public int m_nLastTradePrice;
        public int m_nPreviousClosePrice;
        public int m_nLastTradeDate;
        public int m_nSettlementDate;
        public double m_nPriceMultiplier;
        public int m_nConversionMultiplier;
        public int m_nLastTradedTime;

        /// <summary>
        /// Returns 24 whatever the header's m_nSegmentId holds.
        /// </summary>
        public override int GetSegmentId()
        {
            return 24;
        }

        /// <summary>
        /// The only override whose result depends on the header; it reflects whatever
        /// m_nInstrumentType was last set to.
        /// </summary>
        public override int GetInstrumentType()
        {
            return this.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Fixed at 20 for this type; the header's m_nMsgCode is copied by CopyFrom but not read
        /// here.
        /// </summary>
        public override int GetMsgCode()
        {
            return 20;
        }

        /// <summary>
        /// All four text buffers are 11 bytes, the length CopyFrom relies on, and the OHLC block is
        /// created here so its fields can be written in place; numeric fields start at 0.
        /// </summary>
        public CTickerPlantCCILFOREXSpotTouchline()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_btSource = new byte[11];
            m_btTradeType = new byte[11];
            m_btExchangeSymbol = new byte[11];
            m_btCompositeSymbol = new byte[11];
            m_objTickerPlantCCILFOREXSpotOHLC = new CTickerPlantCCILFOREXSpotOHLC();
        }

        /// <summary>
        /// The argument and all its nested objects and buffers must be non-null; a failure partway,
        /// such as a null text buffer, leaves the header and earlier fields already overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILFOREXSpotTouchline f_objTickerPlantCCILFOREXSpotTouchline)
        {
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            // Copies a fixed 12 bytes of version data; both header buffers need at least that
            // length or BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Each 11-byte copy matches the buffer size from the constructor; a source array
            // swapped for a shorter one makes BlockCopy throw before the OHLC block and scalars
            // are copied.
            Buffer.BlockCopy(f_objTickerPlantCCILFOREXSpotTouchline.m_btSource, 0, m_btSource, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantCCILFOREXSpotTouchline.m_btTradeType, 0, m_btTradeType, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantCCILFOREXSpotTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantCCILFOREXSpotTouchline.m_btCompositeSymbol, 0, m_btCompositeSymbol, 0, 11);

            // The OHLC block is filled field by field, so this touchline keeps its own OHLC object
            // rather than sharing the source's.
            m_objTickerPlantCCILFOREXSpotOHLC.m_nOpenPrice = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantCCILFOREXSpotOHLC.m_nOpenPrice;
            m_objTickerPlantCCILFOREXSpotOHLC.m_nHighPrice = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantCCILFOREXSpotOHLC.m_nHighPrice;
            m_objTickerPlantCCILFOREXSpotOHLC.m_nLowPrice = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantCCILFOREXSpotOHLC.m_nLowPrice;
            m_objTickerPlantCCILFOREXSpotOHLC.m_nClosePrice = f_objTickerPlantCCILFOREXSpotTouchline.m_objTickerPlantCCILFOREXSpotOHLC.m_nClosePrice;
            // The remaining scalars are plain value copies; m_nTradeSeqNumber is a double while
            // the prices here are ints.
            m_nFTCode = f_objTickerPlantCCILFOREXSpotTouchline.m_nFTCode;
            m_nTradeSeqNumber = f_objTickerPlantCCILFOREXSpotTouchline.m_nTradeSeqNumber;
            m_nLastTradePrice = f_objTickerPlantCCILFOREXSpotTouchline.m_nLastTradePrice;
            m_nPreviousClosePrice = f_objTickerPlantCCILFOREXSpotTouchline.m_nPreviousClosePrice;
            m_nLastTradeDate = f_objTickerPlantCCILFOREXSpotTouchline.m_nLastTradeDate;
            m_nSettlementDate = f_objTickerPlantCCILFOREXSpotTouchline.m_nSettlementDate;
            m_nPriceMultiplier = f_objTickerPlantCCILFOREXSpotTouchline.m_nPriceMultiplier;
            m_nConversionMultiplier = f_objTickerPlantCCILFOREXSpotTouchline.m_nConversionMultiplier;
            m_nLastTradedTime = f_objTickerPlantCCILFOREXSpotTouchline.m_nLastTradedTime;
        }
    }
}
