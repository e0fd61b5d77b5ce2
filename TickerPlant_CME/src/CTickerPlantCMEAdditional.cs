using System;
using TickerPlant_Common;

namespace TickerPlant_CME
{
    /// <summary>
    /// Represents additional message structure for CME Exchange: the previous day, week, month,
    /// 52 week and lifetime statistics of a contract, merged into its touchline.
    /// </summary>
    public class CTickerPlantCMEAdditional : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        public Byte[] m_btSymbol;
        public Byte[] m_btExchangeSymbol;
        public Byte[] m_btOptionType;
        public Int16 m_nPriceMultiplier;
        public Int16 m_nStrikePriceMultiplier;
        public Int32 m_nContractExpiry;
        public Int32 m_nStrikePrice;
        public Int32 m_nPrevATP;
        public Int32 m_nPrevWAP;
        public Int32 m_nPrevSettlementPrice;
        public Int32 m_nPrevLTP;
        public Int32 m_nPrevNoOfTrades;
        public Int32 m_nPrevTotalVolumeTraded;
        public Double m_nPrevTotalTradeValue;
        public Int32 m_nWeekTotalTradedQty;
        public Double m_nWeekTotalTradeValue;
        public Int32 m_nPrevOpenInterest;
        public Int32 m_nPreviousOpenRate;
        public Int32 m_nPreviousHighRate;
        public Int32 m_nPreviousLowRate;
        public Int32 m_nPrevClosePrice;
        public Int32 m_nWeekClosePrice;
        public Int32 m_nWeekHighPrice;
        public Int32 m_nWeekLowPrice;
        public Int32 m_nMonthHighPrice;
        public Int32 m_nMonthLowPrice;
        public Int32 m_nWeek52HighPrice;
        public Int32 m_nWeek52LowPrice;
        public Int32 m_nLifeTimeHighPrice;
        public Int32 m_nLifeTimeLowPrice;

        /// <summary>
        /// Constructor
        /// </summary>
        public CTickerPlantCMEAdditional()
        {
            // Sized to the 21, 21 and 3 bytes the struct conversion copies.
            this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            this.m_btSymbol = new Byte[CCMEConstants.INFOFEED_CME_SYMBOL_LEN + 1];
            this.m_btExchangeSymbol = new Byte[CCMEConstants.TERMINAL_CME_EXCHANGE_SYMBOL_LEN + 1];
            this.m_btOptionType = new Byte[CCMEConstants.INFOFEED_CME_OPTION_TYPE_LEN + 1];
        }

        /// <summary>
        /// Every CME message reports the CME segment (49), whatever the header holds.
        /// </summary>
        public override Int32 GetSegmentId()
        {
            return 49;
        }

        public override Int32 GetInstrumentType()
        {
            return this.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// The additional-info code the struct conversion writes into the header.
        /// </summary>
        public override Int32 GetMsgCode()
        {
            return (Int32)CCMEConstants.InfoFeedCMEAdditionalMsgCode.INFOFEED_USER_CME_ADDITIONAL_INFO_MSG_CODE;
        }
    }
}
