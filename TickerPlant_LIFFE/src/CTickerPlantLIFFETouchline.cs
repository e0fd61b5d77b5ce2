/*
 * Holds a full touchline record for one LIFFE contract as a CGeneralMessage. It carries a header,
 * identifiers, current trade figures, OHLC, a fixed-size array of best bid/ask levels, and
 * settlement, previous-session and period high/low figures. The constructor allocates the nested
 * objects, the byte arrays and one CTickerPlantLIFFEBestBidAsk per array slot, and CopyFrom writes
 * another instance's values into those existing objects. CopyFrom covers most but not all fields,
 * and the fields it skips keep whatever the destination held. The getters report a fixed segment
 * and message code and read the instrument type from the header.
 */
using System;
using TickerPlant_Common;
using TickerPlant_LIFFE;
using GlobalDefs;

namespace TickerPlant_LIFFE
{
    public class CTickerPlantLIFFETouchline : CGeneralMessage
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
        public int m_nContractType;
        public CTickerPlantLIFFEOHLC m_objTickerPlantLIFFEOHLC;
        /// <summary>
        /// One element per depth level, E_MAX_BEST_BID_ASK in all; the constructor fills every
        /// slot, and CopyFrom relies on that for both source and destination.
        /// </summary>
        public CTickerPlantLIFFEBestBidAsk[] m_objTickerPlantLIFFEBestBidAsk;
        public byte[] m_btDisplaySymbol;
        public byte[] m_btDescription;
        public int m_nInstrumentId;
        public int m_nSettlementPrice;
        public int m_nSettlementDate;
        public int m_nPrevATP;
        public int m_nPrevWAP;
        public int m_nPrevSettlementPrice;
        public int m_nPrevLTP;
        public int m_nPrevNoOfTrades;
        public int m_nPrevTotalVolumeTraded;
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

        /// <summary>
        /// Segment and message code are constants, so GetMsgCode reports the touchline code
        /// regardless of the header's m_nMsgCode; GetInstrumentType reads the header.
        /// </summary>
        public override int GetSegmentId() { return (int)ENUM_SEGMENT_ID.E_SEGMENT_LIFFE_FUTCUR; }
        public override int GetInstrumentType() { return m_objTickerPlantMsgHeader.m_nInstrumentType; }
        public override int GetMsgCode() { return (int)ENUM_MSG_CODE.E_MSG_FD_TOUCHLINE; }
    
        /// <summary>
        /// All reference fields start allocated and the byte arrays start zero-filled, so CopyFrom
        /// can write into them without null checks.
        /// </summary>
        public CTickerPlantLIFFETouchline()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantLIFFEOHLC = new CTickerPlantLIFFEOHLC();
            m_objTickerPlantLIFFEBestBidAsk = new CTickerPlantLIFFEBestBidAsk[(int)ENUM_GENERAL_LENGTH.E_MAX_BEST_BID_ASK];
            m_btSymbol = new byte[(int)ENUM_GENERAL_LENGTH.E_SCRIP_SYMBOL_LENGTH];
            m_btExchangeSymbol = new byte[(int)ENUM_GENERAL_LENGTH.E_SCRIP_SYMBOL_LENGTH];
            m_btOptionType = new byte[(int)ENUM_GENERAL_LENGTH.E_OPTION_TYPE_LENGTH];
            m_btDescription = new byte[(int)ENUM_GENERAL_LENGTH.E_SCRIP_DESCRIPTION_LENGTH];
            m_btDisplaySymbol = new byte[(int)ENUM_GENERAL_LENGTH.E_DISPLAY_SYMBOL_LENGTH];

            // A new array of class type holds only nulls, so each element must be created here or
            // CopyFrom's loop would throw NullReferenceException on an empty slot.
            for (int i = 0; i < (int)ENUM_GENERAL_LENGTH.E_MAX_BEST_BID_ASK; i++)
            {
                m_objTickerPlantLIFFEBestBidAsk[i] = new CTickerPlantLIFFEBestBidAsk();
            }

            m_btDisplaySymbol = new byte[(int)ENUM_GENERAL_LENGTH.E_DISPLAY_SYMBOL_LENGTH];
        }

        /// <summary>
        /// Copies values from the source into this instance's existing arrays and nested objects,
        /// so no references are shared afterwards. It leaves m_nInstrumentId, m_nPrevLTP,
        /// m_nPrevNoOfTrades, m_nPrevTotalTradeValue, m_nPrevClosePrice, m_nWeekTotalTradedQty,
        /// m_nWeekTotalTradeValue, m_nWeekClosePrice, m_nWeekHighPrice and m_nWeekLowPrice as they
        /// were in this instance.
        /// </summary>
        public void CopyFrom(CTickerPlantLIFFETouchline f_objTickerPlantLIFFETouchline)
        {

            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            // The message version goes into this header's existing array with a fixed length, so
            // both arrays need at least E_MSG_VERSION_LENGTH bytes.
            Buffer.BlockCopy(f_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, (int)ENUM_GENERAL_LENGTH.E_MSG_VERSION_LENGTH);
            m_objTickerPlantLIFFEOHLC.m_nOpenRate = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nOpenRate;
            m_objTickerPlantLIFFEOHLC.m_nHighRate = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nHighRate;
            m_objTickerPlantLIFFEOHLC.m_nLowRate = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nLowRate;
            m_objTickerPlantLIFFEOHLC.m_nCloseRate = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEOHLC.m_nCloseRate;
            m_nFTCode = f_objTickerPlantLIFFETouchline.m_nFTCode;
            m_nContractExpiry = f_objTickerPlantLIFFETouchline.m_nContractExpiry;
            m_nLastTradedRate = f_objTickerPlantLIFFETouchline.m_nLastTradedRate;
            m_nLastTradedTime = f_objTickerPlantLIFFETouchline.m_nLastTradedTime;
            m_nLastTradedVolume = f_objTickerPlantLIFFETouchline.m_nLastTradedVolume;
            m_nNetChange = f_objTickerPlantLIFFETouchline.m_nNetChange;
            m_nOpenInterest = f_objTickerPlantLIFFETouchline.m_nOpenInterest;
            m_nPercentNetChange = f_objTickerPlantLIFFETouchline.m_nPercentNetChange;
            m_nPreviousCloseRate = f_objTickerPlantLIFFETouchline.m_nPreviousCloseRate;
            m_nPriceMultiplier = f_objTickerPlantLIFFETouchline.m_nPriceMultiplier;
            m_nStrikePrice = f_objTickerPlantLIFFETouchline.m_nStrikePrice;
            m_nStrikePriceMultiplier = f_objTickerPlantLIFFETouchline.m_nStrikePriceMultiplier;
            m_nTotalVolumeTraded = f_objTickerPlantLIFFETouchline.m_nTotalVolumeTraded;
            // Fixed byte counts are used, not the arrays' own lengths. The exchange symbol copy
            // takes E_EXCHANGE_SYMBOL_LENGTH bytes into an array allocated with
            // E_SCRIP_SYMBOL_LENGTH, so the first may not exceed the second or Buffer.BlockCopy
            // throws ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantLIFFETouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, (int)ENUM_GENERAL_LENGTH.E_EXCHANGE_SYMBOL_LENGTH);
            Buffer.BlockCopy(f_objTickerPlantLIFFETouchline.m_btOptionType, 0, m_btOptionType, 0, (int)ENUM_GENERAL_LENGTH.E_OPTION_TYPE_LENGTH);
            Buffer.BlockCopy(f_objTickerPlantLIFFETouchline.m_btSymbol, 0, m_btSymbol, 0, (int)ENUM_GENERAL_LENGTH.E_SCRIP_SYMBOL_LENGTH);
            m_nContractType = f_objTickerPlantLIFFETouchline.m_nContractType;

            // Copies levels 0 through E_MAX_BEST_BID_ASK - 1 member by member; the source array
            // must have that many non-null elements, which an array built by this constructor has.
            for (int i = 0; i < (int)ENUM_GENERAL_LENGTH.E_MAX_BEST_BID_ASK; i++)
            {
                m_objTickerPlantLIFFEBestBidAsk[i].m_nBidRate = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[i].m_nBidRate;
                m_objTickerPlantLIFFEBestBidAsk[i].m_nBidVolume = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[i].m_nBidVolume;
                m_objTickerPlantLIFFEBestBidAsk[i].m_nAskRate = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[i].m_nAskRate;
                m_objTickerPlantLIFFEBestBidAsk[i].m_nAskVolume = f_objTickerPlantLIFFETouchline.m_objTickerPlantLIFFEBestBidAsk[i].m_nAskVolume;
            }

            Buffer.BlockCopy(f_objTickerPlantLIFFETouchline.m_btDescription, 0, m_btDescription, 0, (int)ENUM_GENERAL_LENGTH.E_SCRIP_DESCRIPTION_LENGTH);
            Buffer.BlockCopy(f_objTickerPlantLIFFETouchline.m_btDisplaySymbol, 0, m_btDisplaySymbol, 0, (int)ENUM_GENERAL_LENGTH.E_DISPLAY_SYMBOL_LENGTH);
            
            // The settlement, previous-session and period high/low figures below are plain integer
            // copies whose order does not matter.
            m_nSettlementDate = f_objTickerPlantLIFFETouchline.m_nSettlementDate;
            m_nSettlementPrice = f_objTickerPlantLIFFETouchline.m_nSettlementPrice;
            m_nWeek52HighPrice = f_objTickerPlantLIFFETouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantLIFFETouchline.m_nWeek52LowPrice;
            m_nPrevOpenInterest = f_objTickerPlantLIFFETouchline.m_nPrevOpenInterest;
            m_nPreviousHighRate = f_objTickerPlantLIFFETouchline.m_nPreviousHighRate;
            m_nPreviousLowRate = f_objTickerPlantLIFFETouchline.m_nPreviousLowRate;
            m_nPreviousOpenRate = f_objTickerPlantLIFFETouchline.m_nPreviousOpenRate;
            m_nPrevATP = f_objTickerPlantLIFFETouchline.m_nPrevATP;
            m_nLifeTimeHighPrice = f_objTickerPlantLIFFETouchline.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantLIFFETouchline.m_nLifeTimeLowPrice;
            m_nMonthHighPrice = f_objTickerPlantLIFFETouchline.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantLIFFETouchline.m_nMonthLowPrice;
            m_nPrevTotalVolumeTraded = f_objTickerPlantLIFFETouchline.m_nPrevTotalVolumeTraded;
            m_nPrevWAP = f_objTickerPlantLIFFETouchline.m_nPrevWAP;
            m_nPrevSettlementPrice = f_objTickerPlantLIFFETouchline.m_nPrevSettlementPrice;
        }
    }
}
