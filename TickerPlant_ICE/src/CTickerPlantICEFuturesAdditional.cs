/*
 * Holds the history figures of one ICE contract in a form the program can change after the wire
 * record arrives. The fields mirror tagInfoFeedICEFuturesAdditionalInfo in the same order and with
 * matching widths, so a conversion can assign them one for one. The constructor creates the header
 * and the three byte arrays up front, so callers copy into existing storage instead of allocating.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_ICE
{
    /// <summary>
    /// Previous-session, week, month, 52-week and lifetime figures of one ICE contract, as
    /// CICEFuturesAdditionalInfo stores them and the touchline conversion merges them.
    /// </summary>
    public class CTickerPlantICEFuturesAdditional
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
        public int m_nPrevATP;
        public int m_nPrevWAP;
        public int m_nPrevSettlementPrice;
        public int m_nPrevLTP;
        public int m_nPrevNoOfTrades;
        public int m_nPrevTotalVolumeTraded;
        /// <summary>
        /// These two trade-value fields are double despite the n prefix, matching the wire struct's
        /// Double fields.
        /// </summary>
        public double m_nPrevTotalTradeValue;
        public int m_nWeekTotalTradedQty;
        public double m_nWeekTotalTradeValue;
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

        public CTickerPlantICEFuturesAdditional()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // The sizes 21, 21 and 3 equal the SizeConst values of the wire struct's Symbol,
            // ExchangeSymbol and OptionType, so a fixed-length copy of each array fits exactly.
            m_btSymbol = new byte[21];
            m_btExchangeSymbol = new byte[21];
            m_btOptionType = new byte[3];
        }
    }
}
