/*
 * Holds the class forms of a DCE scrip record and a DCE additional-information record. Each
 * constructor creates the nested header and detail objects and the byte buffers up front, so they
 * are non-null before fields are copied in. The buffers have the same widths as the matching
 * marshalled feed fields.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_DCE
{
    /// <summary>
    /// One DCE scrip as the terminal holds it: the message header and the scrip detail.
    /// </summary>
    public class CTickerPlantDCEScripInfo
    {
        /// <summary>
        /// Both references are set by the constructor, so a freshly built instance has neither one
        /// null.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantDCEScripDetail m_objTickerPlantDCEScripDetail;

        public CTickerPlantDCEScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantDCEScripDetail = new CTickerPlantDCEScripDetail();
        }
    }

    /// <summary>
    /// Previous-session, week, month, 52-week and lifetime figures of one DCE contract, as the
    /// additional store keeps them and the touchline reads them.
    /// </summary>
    public class CTickerPlantDCEAdditionalInfo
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
        /// This field is a double despite the m_n prefix, matching the Double in the feed struct;
        /// the week trade value below is also a double.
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

        public CTickerPlantDCEAdditionalInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // Each buffer is its length constant plus one byte, the same SizeConst the feed struct
            // uses for Symbol, ExchangeSymbol and OptionType, so a copy of the full field fits.
            // The numeric fields stay zero until they are filled.
            m_btSymbol = new byte[CDCEConstants.INFOFEED_DCE_SYMBOL_LEN + 1];
            m_btExchangeSymbol = new byte[CDCEConstants.INFOFEED_DCE_SYMBOL_LEN + 1];
            m_btOptionType = new byte[CDCEConstants.INFOFEED_DCE_OPTION_TYPE_LEN + 1];
        }
    }
}
