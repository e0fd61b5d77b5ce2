/*
 * Holds the additional reference statistics for one FAO instrument: previous-session prices,
 * counts and values, weekly, monthly, 52-week and lifetime ranges, and identifying fields such as
 * symbol, expiry and strike. The record joins the common message flow through three
 * CGeneralMessage overrides. They report a fixed segment, an instrument type read from the
 * embedded header, and a fixed message code. The constructor must run before CopyFrom, because
 * CopyFrom writes into the header object and byte arrays the constructor allocates rather than
 * replacing them. CopyFrom then fills this instance from another one, value by value and buffer by
 * buffer, so the two end up with separate arrays.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_ICEX
{
    public class CTickerPlantICEXFAOAdditional : CGeneralMessage
    {
        /// <summary>
        /// Owned by this record and created in the constructor; CopyFrom overwrites its fields in
        /// place, so it must not be null when CopyFrom runs.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        /// <summary>
        /// Text-like fields are raw byte buffers, each one byte longer than its ICEXConstant
        /// length: 30 + 1 = 31 bytes for the symbol and unique identifier, and 2 + 1 = 3 for the
        /// option type.
        /// </summary>
        public byte[] m_btUniqueIdentifier;
        public byte[] m_btSymbol;
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;

        public int m_nPrevLTP;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevClosePrice;
        public int m_nPrevATP;
        public int m_nPrevWAP;
        public int m_nPrevSettlementPrice;
        public int m_nPrevOpenInterest;
        public int m_nPrevNoOfTrades;
        public int m_nPrevTotalTradedQty;
        public double m_nPrevTotalTradeValue;
        public int m_nWeekTotalTradedQty;
        public double m_nWeekTotalTradeValue;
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
        /// Returns the constant 66 regardless of the header's m_nSegmentId, which CopyFrom copies
        /// but this method does not read.
        /// </summary>
        public override int GetSegmentId()
        {
            return 66;
        }

        /// <summary>
        /// Reads the instrument type from the header, so it reflects whatever was last written
        /// there, for example the source's value after CopyFrom.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Reports 90046, the INFOFEED_USER_ICEX_FAO_ADDITIONAL_INFO_MSG_CODE value, independent of
        /// the header's m_nMsgCode.
        /// </summary>
        public override int GetMsgCode()
        {
            return (int)ICEXConstant.TerminalICEXAdditionalMsgTypes.INFOFEED_USER_ICEX_FAO_ADDITIONAL_INFO_MSG_CODE;
        }

        /// <summary>
        /// Allocating the header and buffers here is what lets CopyFrom copy into them. Each buffer
        /// gets length + 1 bytes so it matches the byte count CopyFrom later copies.
        /// </summary>
        public CTickerPlantICEXFAOAdditional()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btOptionType = new byte[ICEXConstant.INFOFEED_ICEX_OPTION_TYPE + 1];
            m_btSymbol = new byte[ICEXConstant.INFOFEED_ICEX_SYMBOL_LEN + 1];
            m_btUniqueIdentifier = new byte[ICEXConstant.INFOFEED_ICEX_UNIQUE_IDENTIFIER_LEN + 1];
        }

        /// <summary>
        /// Copies another FAO additional record into this one. The argument must be non-null and
        /// its header and buffers must exist, or the first dereference fails. Byte data goes
        /// through Buffer.BlockCopy into this instance's own arrays, so later changes to the
        /// source's buffers do not show through here.
        /// </summary>
        public void CopyFrom(CTickerPlantICEXFAOAdditional f_objTickerPlantICEXFAOAdditional)
        {
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies a fixed 12 bytes of version data; Buffer.BlockCopy throws if either header's
            // version array is shorter than that.
            System.Buffer.BlockCopy(f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            this.m_nFTCode = f_objTickerPlantICEXFAOAdditional.m_nFTCode;
            this.m_nIdentifierOfTheUnderlying = f_objTickerPlantICEXFAOAdditional.m_nIdentifierOfTheUnderlying;
            this.m_nInstrumentIdentifier = f_objTickerPlantICEXFAOAdditional.m_nInstrumentIdentifier;
            this.m_nExpiryDate = f_objTickerPlantICEXFAOAdditional.m_nExpiryDate;
            this.m_nStrikePrice = f_objTickerPlantICEXFAOAdditional.m_nStrikePrice;

            // Each copy length equals the length + 1 used in the constructor, e.g. 31 bytes for
            // the symbol. A buffer replaced with a shorter array would make BlockCopy throw
            // ArgumentException, leaving this record partly updated.
            System.Buffer.BlockCopy(f_objTickerPlantICEXFAOAdditional.m_btOptionType, 0, this.m_btOptionType, 0, (ICEXConstant.INFOFEED_ICEX_OPTION_TYPE + 1));
            System.Buffer.BlockCopy(f_objTickerPlantICEXFAOAdditional.m_btSymbol, 0, this.m_btSymbol, 0, (ICEXConstant.INFOFEED_ICEX_SYMBOL_LEN + 1));
            System.Buffer.BlockCopy(f_objTickerPlantICEXFAOAdditional.m_btUniqueIdentifier, 0, this.m_btUniqueIdentifier, 0, (ICEXConstant.INFOFEED_ICEX_UNIQUE_IDENTIFIER_LEN + 1));

            this.m_nWeek52HighPrice = f_objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice;
            this.m_nPrevLTP = f_objTickerPlantICEXFAOAdditional.m_nPrevLTP;
            this.m_nPrevOpenPrice = f_objTickerPlantICEXFAOAdditional.m_nPrevOpenPrice;
            this.m_nPrevHighPrice = f_objTickerPlantICEXFAOAdditional.m_nPrevHighPrice;
            this.m_nPrevLowPrice = f_objTickerPlantICEXFAOAdditional.m_nPrevLowPrice;
            this.m_nPrevClosePrice = f_objTickerPlantICEXFAOAdditional.m_nPrevClosePrice;
            this.m_nPrevATP = f_objTickerPlantICEXFAOAdditional.m_nPrevATP;
            this.m_nPrevWAP = f_objTickerPlantICEXFAOAdditional.m_nPrevWAP;
            this.m_nPrevSettlementPrice = f_objTickerPlantICEXFAOAdditional.m_nPrevSettlementPrice;
            this.m_nPrevOpenInterest = f_objTickerPlantICEXFAOAdditional.m_nPrevOpenInterest;
            this.m_nPrevNoOfTrades = f_objTickerPlantICEXFAOAdditional.m_nPrevNoOfTrades;
            this.m_nPrevTotalTradedQty = f_objTickerPlantICEXFAOAdditional.m_nPrevTotalTradedQty;
            this.m_nPrevTotalTradeValue = f_objTickerPlantICEXFAOAdditional.m_nPrevTotalTradeValue;
            this.m_nWeekTotalTradedQty = f_objTickerPlantICEXFAOAdditional.m_nWeekTotalTradedQty;
            this.m_nWeekTotalTradeValue = f_objTickerPlantICEXFAOAdditional.m_nWeekTotalTradeValue;
            this.m_nWeekClosePrice = f_objTickerPlantICEXFAOAdditional.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objTickerPlantICEXFAOAdditional.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantICEXFAOAdditional.m_nWeekLowPrice;
            this.m_nMonthHighPrice = f_objTickerPlantICEXFAOAdditional.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantICEXFAOAdditional.m_nMonthLowPrice;
            this.m_nWeek52HighPrice = f_objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantICEXFAOAdditional.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantICEXFAOAdditional.m_nLifeTimeLowPrice;
            
            for (int nCount = 0; nCount < (int)ICEXConstant.INFOFEED_MAX_NO_OF_SCRIP; nCount++)
            {
            }
        }
    }
}
