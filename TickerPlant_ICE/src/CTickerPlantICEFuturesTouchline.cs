/*
 * Carries one ICE contract's live quote, depth and history between the feed side and the windows.
 * The three CGeneralMessage overrides read segment, instrument type and message code straight from
 * the owned header, so code holding only the base type can route the message. The constructor
 * creates every reference member once. CopyFrom then writes into those existing objects value by
 * value and never takes the source's references, so a receiver can keep one instance and refill it
 * from each new touchline.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_ICE
{
    /// <summary>
    /// ICE touchline as the windows use it (all four ICE segments share it): the feed's touchline
    /// fields with five depth levels plus the history the additional-info record carries.
    /// CopyFrom copies every value into this object's own header, OHLC, depth and byte arrays.
    /// </summary>
    public class CTickerPlantICEFuturesTouchline : CGeneralMessage
    {
        /// <summary>
        /// Owned header that GetSegmentId, GetInstrumentType and GetMsgCode read. It is created in
        /// the constructor, and CopyFrom never replaces it.
        /// </summary>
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
        /// <summary>
        /// Created in the constructor. CopyFrom copies its four rates and never the reference, so
        /// two touchlines never share one OHLC object.
        /// </summary>
        public CTickerPlantICEFuturesOHLC m_objTickerPlantICEFuturesOHLC;
        public short m_nSessionIndicator;
        public int m_nSettlementPrice;
        public int m_nSettlementDate;
        /// <summary>
        /// Holds exactly five levels, indexed 0 to 4. The constructor fills every slot, so CopyFrom
        /// can call each element's CopyFrom without a null check.
        /// </summary>
        public CTickerPlantICEFuturesBestBidAsk[] m_objTickerPlantICEFuturesBestBidAskExtended;
        public int m_nPrevATP;
        public int m_nPrevWAP;
        public int m_nPrevSettlementPrice;
        public int m_nPrevLTP;
        public int m_nPrevNoOfTrades;
        public int m_nPrevTotalVolumeTraded;
        /// <summary>
        /// The trade-value fields are double despite the n prefix, as in the additional record.
        /// </summary>
        public double m_nPrevTotalTradeValue;
        public int m_nWeekTotalTradedQty;
        public double m_nWeekTotalTradeValue;
        public int m_nPrevOpenInterest;
        public int m_nPreviousOpenRate;
        public int m_nPreviousHighRate;
        public int m_nPreviousLowRate;
        /// <summary>
        /// This history block has no counterpart of the additional record's m_nPrevClosePrice. The
        /// only previous-close field in this class is m_nPreviousCloseRate.
        /// </summary>
        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        // Instrument id (1 future, 2 option, 3 spread) and display precision of the contract's
        // scrip, which the main program copies in from the scrip detail (same types) for the UI.
        public int m_nInstrumentId;
        public short m_nTPPrecision;
        // Display symbol, description and spread month of the contract's scrip (the scrip detail's sizes), and
        // the contract type the window asked for: the main program copies them in for the UI.
        public byte[] m_btDisplaySymbol;
        public byte[] m_btDescription;
        public byte[] m_btSpreadMonth;
        public int m_nContractType;

        /// <summary>
        /// The byte-array sizes (21, 21, 3, 51, 101, 26) equal the lengths CopyFrom copies.
        /// Changing one without the matching BlockCopy count makes CopyFrom throw or leave bytes
        /// behind.
        /// </summary>
        public CTickerPlantICEFuturesTouchline()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantICEFuturesOHLC = new CTickerPlantICEFuturesOHLC();
            m_btSymbol = new byte[21];
            m_btExchangeSymbol = new byte[21];
            m_btOptionType = new byte[3];
            m_btDisplaySymbol = new byte[51];
            m_btDescription = new byte[101];
            m_btSpreadMonth = new byte[26];
            // Filling each slot here is required, because an array of a reference type starts with
            // every element null.
            m_objTickerPlantICEFuturesBestBidAskExtended = new CTickerPlantICEFuturesBestBidAsk[5];
            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantICEFuturesBestBidAskExtended[i] = new CTickerPlantICEFuturesBestBidAsk();
            }
        }

        /// <summary>
        /// The source must not be null, and neither may its header, OHLC object or any of its five
        /// depth levels. Each of its byte arrays must be at least as long as the count copied, or
        /// Buffer.BlockCopy throws ArgumentException partway through, leaving this object partly
        /// overwritten. Copying an object onto itself assigns each value to itself and changes
        /// nothing.
        /// </summary>
        public void CopyFrom(CTickerPlantICEFuturesTouchline f_objTickerPlantICEFuturesTouchline)
        {
            // The header is copied through its own CopyFrom into the existing header, not by
            // taking the source's reference.
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantICEFuturesTouchline.m_nFTCode;
            // Each BlockCopy count equals the destination's full length, so every byte is
            // overwritten and no text from an earlier, longer symbol remains.
            Buffer.BlockCopy(f_objTickerPlantICEFuturesTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantICEFuturesTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_objTickerPlantICEFuturesTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            m_nPriceMultiplier = f_objTickerPlantICEFuturesTouchline.m_nPriceMultiplier;
            m_nStrikePriceMultiplier = f_objTickerPlantICEFuturesTouchline.m_nStrikePriceMultiplier;
            m_nContractExpiry = f_objTickerPlantICEFuturesTouchline.m_nContractExpiry;
            m_nStrikePrice = f_objTickerPlantICEFuturesTouchline.m_nStrikePrice;
            m_nPercentNetChange = f_objTickerPlantICEFuturesTouchline.m_nPercentNetChange;
            m_nVWAP = f_objTickerPlantICEFuturesTouchline.m_nVWAP;
            m_nNetChange = f_objTickerPlantICEFuturesTouchline.m_nNetChange;
            m_nLastTradedRate = f_objTickerPlantICEFuturesTouchline.m_nLastTradedRate;
            m_nLastTradedVolume = f_objTickerPlantICEFuturesTouchline.m_nLastTradedVolume;
            m_nLastTradedTime = f_objTickerPlantICEFuturesTouchline.m_nLastTradedTime;
            m_nTotalVolumeTraded = f_objTickerPlantICEFuturesTouchline.m_nTotalVolumeTraded;
            m_nLimitHighPrice = f_objTickerPlantICEFuturesTouchline.m_nLimitHighPrice;
            m_nLimitLowPrice = f_objTickerPlantICEFuturesTouchline.m_nLimitLowPrice;
            m_nOpenInterest = f_objTickerPlantICEFuturesTouchline.m_nOpenInterest;
            m_nPreviousCloseRate = f_objTickerPlantICEFuturesTouchline.m_nPreviousCloseRate;
            // Copied field by field. Assigning the source's OHLC reference would make later
            // changes to the source show through in this copy.
            m_objTickerPlantICEFuturesOHLC.m_nOpenRate = f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nOpenRate;
            m_objTickerPlantICEFuturesOHLC.m_nHighRate = f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nHighRate;
            m_objTickerPlantICEFuturesOHLC.m_nLowRate = f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nLowRate;
            m_objTickerPlantICEFuturesOHLC.m_nCloseRate = f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesOHLC.m_nCloseRate;
            m_nSessionIndicator = f_objTickerPlantICEFuturesTouchline.m_nSessionIndicator;
            m_nSettlementPrice = f_objTickerPlantICEFuturesTouchline.m_nSettlementPrice;
            m_nSettlementDate = f_objTickerPlantICEFuturesTouchline.m_nSettlementDate;
            for (int i = 0; i < 5; i++)
            {
                // Each level is copied into this object's own element, for the same reason as the
                // OHLC rates.
                m_objTickerPlantICEFuturesBestBidAskExtended[i].CopyFrom(f_objTickerPlantICEFuturesTouchline.m_objTickerPlantICEFuturesBestBidAskExtended[i]);
            }
            m_nPrevATP = f_objTickerPlantICEFuturesTouchline.m_nPrevATP;
            m_nPrevWAP = f_objTickerPlantICEFuturesTouchline.m_nPrevWAP;
            m_nPrevSettlementPrice = f_objTickerPlantICEFuturesTouchline.m_nPrevSettlementPrice;
            m_nPrevLTP = f_objTickerPlantICEFuturesTouchline.m_nPrevLTP;
            m_nPrevNoOfTrades = f_objTickerPlantICEFuturesTouchline.m_nPrevNoOfTrades;
            m_nPrevTotalVolumeTraded = f_objTickerPlantICEFuturesTouchline.m_nPrevTotalVolumeTraded;
            m_nPrevTotalTradeValue = f_objTickerPlantICEFuturesTouchline.m_nPrevTotalTradeValue;
            m_nWeekTotalTradedQty = f_objTickerPlantICEFuturesTouchline.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objTickerPlantICEFuturesTouchline.m_nWeekTotalTradeValue;
            m_nPrevOpenInterest = f_objTickerPlantICEFuturesTouchline.m_nPrevOpenInterest;
            m_nPreviousOpenRate = f_objTickerPlantICEFuturesTouchline.m_nPreviousOpenRate;
            m_nPreviousHighRate = f_objTickerPlantICEFuturesTouchline.m_nPreviousHighRate;
            m_nPreviousLowRate = f_objTickerPlantICEFuturesTouchline.m_nPreviousLowRate;
            m_nWeekClosePrice = f_objTickerPlantICEFuturesTouchline.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantICEFuturesTouchline.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantICEFuturesTouchline.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objTickerPlantICEFuturesTouchline.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantICEFuturesTouchline.m_nMonthLowPrice;
            m_nWeek52HighPrice = f_objTickerPlantICEFuturesTouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantICEFuturesTouchline.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantICEFuturesTouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantICEFuturesTouchline.m_nLifeTimeLowPrice;
            // The scrip-derived display fields are copied too, so a copy keeps its UI data without
            // another scrip lookup.
            m_nInstrumentId = f_objTickerPlantICEFuturesTouchline.m_nInstrumentId;
            m_nTPPrecision = f_objTickerPlantICEFuturesTouchline.m_nTPPrecision;
            Buffer.BlockCopy(f_objTickerPlantICEFuturesTouchline.m_btDisplaySymbol, 0, m_btDisplaySymbol, 0, 51);
            Buffer.BlockCopy(f_objTickerPlantICEFuturesTouchline.m_btDescription, 0, m_btDescription, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantICEFuturesTouchline.m_btSpreadMonth, 0, m_btSpreadMonth, 0, 26);
            m_nContractType = f_objTickerPlantICEFuturesTouchline.m_nContractType;
        }

        /// <summary>
        /// Returns whatever the header holds right now, that is, the value set by the last CopyFrom
        /// or direct write.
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
    /// Open, high, low and close rates of a touchline. The class has no copy method of its own, so
    /// CopyFrom above assigns its four fields directly.
    /// </summary>
    public class CTickerPlantICEFuturesOHLC
    {
        public int m_nOpenRate;
        public int m_nHighRate;
        public int m_nLowRate;
        public int m_nCloseRate;
    }

    /// <summary>
    /// One depth level of an ICE touchline.
    /// </summary>
    public class CTickerPlantICEFuturesBestBidAsk
    {
        public int m_nBidVolume;
        public int m_nBidRate;
        public int m_nAskVolume;
        public int m_nAskRate;
        public int m_nBidOrder;
        public int m_nAskOrder;

        /// <summary>
        /// Overwrites all six values of this level with the source's. The source must not be null.
        /// </summary>
        public void CopyFrom(CTickerPlantICEFuturesBestBidAsk f_objTickerPlantICEFuturesBestBidAsk)
        {
            m_nBidVolume = f_objTickerPlantICEFuturesBestBidAsk.m_nBidVolume;
            m_nBidRate = f_objTickerPlantICEFuturesBestBidAsk.m_nBidRate;
            m_nAskVolume = f_objTickerPlantICEFuturesBestBidAsk.m_nAskVolume;
            m_nAskRate = f_objTickerPlantICEFuturesBestBidAsk.m_nAskRate;
            m_nBidOrder = f_objTickerPlantICEFuturesBestBidAsk.m_nBidOrder;
            m_nAskOrder = f_objTickerPlantICEFuturesBestBidAsk.m_nAskOrder;
        }
    }
}
