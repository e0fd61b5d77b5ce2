/*
 * Models a COMEX touchline update for one contract: current trading figures, OHLC, ten levels of
 * bid/ask depth and historical statistics. CTickerPlantCOMEXTouchline derives from CGeneralMessage
 * and answers segment, instrument type and message code through overrides. The segment and the
 * code are fixed, and the instrument type is read from the header. The constructor builds every
 * nested object and buffer once, and CopyFrom writes another touchline's values into them, so an
 * instance can be refreshed repeatedly without reallocating or sharing objects with the source.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_COMEX
{
    //
    // OHLC
    //
    public class CTickerPlantCOMEXOHLC
    {
        /// <summary>
        /// new int() is simply 0, so each rate starts at zero until it is assigned.
        /// </summary>
        public int m_nOpenRate = new int();
        public int m_nHighRate = new int();
        public int m_nLowRate = new int();
        public int m_nCloseRate = new int();
    }

    //
    // Best Bid Ask
    //
    public class CTickerPlantCOMEXBestBidAsk
    {
        /// <summary>
        /// One depth level; a touchline holds INFOFEED_COMEX_MAX_BEST_BID_ASK (10) of these.
        /// m_nBidOrder and m_nAskOrder have no initialisers but still default to 0, like every int
        /// field.
        /// </summary>
        public int m_nBidVolume = new int();
        public int m_nBidRate = new int();
        public int m_nAskVolume = new int();
        public int m_nAskRate = new int();
        public int m_nBidOrder;
        public int m_nAskOrder;
    };

    //
    // Touchline Structure
    // 
    public class CTickerPlantCOMEXTouchline : CGeneralMessage
    {
        /// <summary>
        /// Created in the constructor. GetInstrumentType reads through it, so it must stay
        /// non-null.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode = new int();
        public byte[] m_btSymbol;
        public byte[] m_btExchangeSymbol;
        public byte[] m_btOptionType;
        public double m_nPriceMultiplier = new double();
        public double m_nStrikePriceMultiplier = new double();
        public int m_nContractExpiry = new int();
        public int m_nStrikePrice = new int();
        public int m_nPercentNetChange = new int();
        public int m_nVWAP = new int();
        public int m_nNetChange = new int();
        public int m_nLastTradedRate = new int();
        public int m_nLastTradedVolume = new int();
        public int m_nLastTradedTime;
        public int m_nTotalVolumeTraded = new int();
        public int m_nLimitHighPrice = new int();
        public int m_nLimitLowPrice = new int();
        public int m_nOpenInterest = new int();
        public int m_nPreviousCloseRate = new int();
        public int m_nContractType = new int();

        public short m_nTPPrecision = new short();
        /// <summary>
        /// Allocated in the constructor; CopyFrom refreshes it through its four fields rather than
        /// replacing it.
        /// </summary>
        public CTickerPlantCOMEXOHLC m_objTickerPlantCOMEXOHLC;

        // 10 Best Bid Ask
        public CTickerPlantCOMEXBestBidAsk[] m_objTickerPlantCOMEXBestBidAsk;
        public short m_nSessionIndicator = new short();

        public int m_nSettlementPrice = new int();
        public int m_nSettlementDate = new int();
        public int m_nPrevATP = new int();
        public int m_nPrevWAP = new int();
        public int m_nPrevSettlementPrice = new int();
        public int m_nPrevLTP = new int();
        public int m_nPrevNoOfTrades = new int();
        public int m_nPrevTotalVolumeTraded = new int();
        public double m_nPrevTotalTradeValue = new double();
        public int m_nWeekTotalTradedQty = new int();
        public double m_nWeekTotalTradeValue = new double();
        public int m_nPrevOpenInterest = new int();
        public int m_nPreviousOpenRate = new int();
        public int m_nPreviousHighRate = new int();
        public int m_nPreviousLowRate = new int();
        public int m_nPrevClosePrice = new int();
        public int m_nWeekClosePrice = new int();
        public int m_nWeekHighPrice = new int();
        public int m_nWeekLowPrice = new int();
        public int m_nMonthHighPrice = new int();
        public int m_nMonthLowPrice = new int();
        public int m_nWeek52HighPrice = new int();
        public int m_nWeek52LowPrice = new int();
        public int m_nLifeTimeHighPrice = new int();
        public int m_nLifeTimeLowPrice = new int();

        /// <summary>
        /// Returns the COMEX segment constant regardless of the header's segment field, so every
        /// touchline reports the same segment.
        /// </summary>
        public override int GetSegmentId()
        {
            return (int)(CSegmentConstants.SegmentID.COMEX_SEGMENT);
        }

        /// <summary>
        /// Unlike the segment, the instrument type comes from the header, so it reflects whatever
        /// the header holds after CopyFrom or a direct assignment.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Always returns the terminal touchline code, 1, which TICK_TYPE1 also equals.
        /// </summary>
        public override int GetMsgCode()
        {
            return (int)CCOMEXConstants.TerminalCOMEXMsgTypes.TERMINAL_COMEX_TOUCHLINE_MSG_CODE;
        }

        /// <summary>
        /// Builds every nested object so that no member is null after construction. That covers the
        /// OHLC object, the header, three byte buffers each one byte longer than its field length,
        /// and all ten bid/ask levels.
        /// </summary>
        public CTickerPlantCOMEXTouchline()
        {
            m_objTickerPlantCOMEXOHLC = new CTickerPlantCOMEXOHLC();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btExchangeSymbol = new byte[(int)CTPSACXConstants.INFOFEED_COMEX_EXCHANGE_SYMBOL_LEN + 1];
            m_btOptionType = new byte[(int)TickerPlant_COMEX.CCOMEXConstants.INFOFEED_COMEX_OPTION_TYPE_LEN + 1];
            m_btSymbol = new byte[(int)TickerPlant_COMEX.CCOMEXConstants.INFOFEED_COMEX_SYMBOL_LEN + 1];

            // Both the array and each element are created, because CopyFrom indexes levels 0 to 9
            // on both touchlines and reads through each slot.
            m_objTickerPlantCOMEXBestBidAsk = new CTickerPlantCOMEXBestBidAsk[TickerPlant_COMEX.CCOMEXConstants.INFOFEED_COMEX_MAX_BEST_BID_ASK];
            for (int i = 0; i < TickerPlant_COMEX.CCOMEXConstants.INFOFEED_COMEX_MAX_BEST_BID_ASK; i++)
            {
                m_objTickerPlantCOMEXBestBidAsk[i] = new CTickerPlantCOMEXBestBidAsk();
            }
        }

        /// <summary>
        /// Copies the source's values into this instance's existing header, OHLC object, buffers
        /// and depth levels. Fields it does not assign keep this instance's current values. Those
        /// fields are m_nContractType, m_nPrevLTP, m_nPrevNoOfTrades, m_nPrevTotalTradeValue,
        /// m_nWeekTotalTradedQty, m_nWeekTotalTradeValue, m_nPrevClosePrice, m_nWeekClosePrice,
        /// m_nWeekHighPrice and m_nWeekLowPrice.
        /// </summary>
        public void CopyFrom(CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantCOMEXTouchline.m_objTickerPlantMsgHeader);
            m_objTickerPlantCOMEXOHLC.m_nCloseRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nCloseRate;
            m_objTickerPlantCOMEXOHLC.m_nHighRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nHighRate;
            m_objTickerPlantCOMEXOHLC.m_nLowRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nLowRate;
            m_objTickerPlantCOMEXOHLC.m_nOpenRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXOHLC.m_nOpenRate;
            m_nContractExpiry = f_objTickerPlantCOMEXTouchline.m_nContractExpiry;
            m_nFTCode = f_objTickerPlantCOMEXTouchline.m_nFTCode;
            m_nLastTradedRate = f_objTickerPlantCOMEXTouchline.m_nLastTradedRate;
            m_nLastTradedTime = f_objTickerPlantCOMEXTouchline.m_nLastTradedTime;
            m_nLastTradedVolume = f_objTickerPlantCOMEXTouchline.m_nLastTradedVolume;
            m_nLimitHighPrice = f_objTickerPlantCOMEXTouchline.m_nLimitHighPrice;
            m_nLimitLowPrice = f_objTickerPlantCOMEXTouchline.m_nLimitLowPrice;
            m_nNetChange = f_objTickerPlantCOMEXTouchline.m_nNetChange;
            m_nOpenInterest = f_objTickerPlantCOMEXTouchline.m_nOpenInterest;
            m_nPercentNetChange = f_objTickerPlantCOMEXTouchline.m_nPercentNetChange;
            m_nPreviousCloseRate = f_objTickerPlantCOMEXTouchline.m_nPreviousCloseRate;
            m_nPriceMultiplier = f_objTickerPlantCOMEXTouchline.m_nPriceMultiplier;
            m_nSessionIndicator = f_objTickerPlantCOMEXTouchline.m_nSessionIndicator;
            m_nStrikePrice = f_objTickerPlantCOMEXTouchline.m_nStrikePrice;
            m_nStrikePriceMultiplier = f_objTickerPlantCOMEXTouchline.m_nStrikePriceMultiplier;
            m_nTotalVolumeTraded = f_objTickerPlantCOMEXTouchline.m_nTotalVolumeTraded;
            m_nVWAP = f_objTickerPlantCOMEXTouchline.m_nVWAP;
            // These fixed-length copies include the extra trailing byte. Both buffers must be at
            // least that long, as the constructor makes them, or Buffer.BlockCopy throws
            // ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantCOMEXTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, (int)CTPSACXConstants.INFOFEED_COMEX_EXCHANGE_SYMBOL_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantCOMEXTouchline.m_btOptionType, 0, m_btOptionType, 0, (int)TickerPlant_COMEX.CCOMEXConstants.INFOFEED_COMEX_OPTION_TYPE_LEN + 1);
            Buffer.BlockCopy(f_objTickerPlantCOMEXTouchline.m_btSymbol, 0, m_btSymbol, 0, (int)TickerPlant_COMEX.CCOMEXConstants.INFOFEED_COMEX_SYMBOL_LEN + 1);
            m_nTPPrecision = f_objTickerPlantCOMEXTouchline.m_nTPPrecision;

            // Copies each level's values field by field into this instance's own level objects, so
            // the two touchlines never share a level. All ten source slots must hold an object.
            for (int i = 0; i < TickerPlant_COMEX.CCOMEXConstants.INFOFEED_COMEX_MAX_BEST_BID_ASK; i++)
            {
                m_objTickerPlantCOMEXBestBidAsk[i].m_nAskRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nAskRate;
                m_objTickerPlantCOMEXBestBidAsk[i].m_nAskVolume = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nAskVolume;
                m_objTickerPlantCOMEXBestBidAsk[i].m_nBidRate = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nBidRate;
                m_objTickerPlantCOMEXBestBidAsk[i].m_nBidVolume = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nBidVolume;
                m_objTickerPlantCOMEXBestBidAsk[i].m_nBidOrder = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nBidOrder;
                m_objTickerPlantCOMEXBestBidAsk[i].m_nAskOrder = f_objTickerPlantCOMEXTouchline.m_objTickerPlantCOMEXBestBidAsk[i].m_nAskOrder;
            }

            // These settlement, previous-session and extreme-price fields are plain value copies
            // with no range or non-zero checks, so a zero in the source overwrites a non-zero
            // value here.
            m_nSettlementDate = f_objTickerPlantCOMEXTouchline.m_nSettlementDate;
            m_nSettlementPrice = f_objTickerPlantCOMEXTouchline.m_nSettlementPrice;
            m_nPrevSettlementPrice = f_objTickerPlantCOMEXTouchline.m_nPrevSettlementPrice;
            m_nWeek52HighPrice = f_objTickerPlantCOMEXTouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantCOMEXTouchline.m_nWeek52LowPrice;
            m_nPrevOpenInterest = f_objTickerPlantCOMEXTouchline.m_nPrevOpenInterest;
            m_nPreviousHighRate = f_objTickerPlantCOMEXTouchline.m_nPreviousHighRate;
            m_nPreviousLowRate = f_objTickerPlantCOMEXTouchline.m_nPreviousLowRate;
            m_nPreviousOpenRate = f_objTickerPlantCOMEXTouchline.m_nPreviousOpenRate;
            m_nPrevATP = f_objTickerPlantCOMEXTouchline.m_nPrevATP;
            m_nLifeTimeHighPrice = f_objTickerPlantCOMEXTouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantCOMEXTouchline.m_nLifeTimeLowPrice;
            m_nMonthHighPrice = f_objTickerPlantCOMEXTouchline.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantCOMEXTouchline.m_nMonthLowPrice;
            m_nPrevTotalVolumeTraded = f_objTickerPlantCOMEXTouchline.m_nPrevTotalVolumeTraded;
            m_nPrevWAP = f_objTickerPlantCOMEXTouchline.m_nPrevWAP;
        }
    }
}
