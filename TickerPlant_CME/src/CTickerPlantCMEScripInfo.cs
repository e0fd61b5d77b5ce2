using System;
using TickerPlant_Common;

namespace TickerPlant_CME
{
    /// <summary>
    /// Represents scrip detail message structure for CME Exchange
    /// </summary>
    public class CTickerPlantCMEScripDetail
    {
        /// <summary>
        /// Detail record of a scrip message; the owning scrip info carries the header. Each byte
        /// array is one byte longer than its field length, the size the file record copies.
        /// </summary>
        public Int32 m_nFTCode;
        public Byte[] m_btSymbol;
        public Byte[] m_btExchangeSymbol;
        public Int32 m_nSettleDateLast;
        public Int32 m_nExpiryDate;
        public Byte[] m_btOptionType;
        public Int32 m_nStrikePrice;
        public Int32 m_nCurrencyCode;
        public Int32 m_nSettlementPrice;
        public Int32 m_nLastUpdateTime;
        public Int16 m_nStrikePriceMultiplier;
        public Int16 m_nSessionIndicator;
        public Byte[] m_btDescription;
        public Byte[] m_btShortSymbol;
        public Byte[] m_btUniqueSymbol;
        public Byte[] m_btExchangeDescription;
        public Byte[] m_btDisplaySymbol;
        public Int16 m_nRealTimeProcessFlag;
        public Int32 m_nFirstDeliveryDate;
        public Int32 m_nLastDeliveryDate;
        /// <summary>
        /// 1-based slot of the record in the scrip master file; 0 until a load numbers it.
        /// </summary>
        public Int32 m_nRecordNo;

        /// <summary>
        /// Constructor
        /// </summary>
        public CTickerPlantCMEScripDetail()
        {
            this.m_btSymbol = new Byte[CCMEConstants.INFOFEED_CME_SYMBOL_LEN + 1];
            this.m_btExchangeSymbol = new Byte[CCMEConstants.TERMINAL_CME_EXCHANGE_SYMBOL_LEN + 1];
            this.m_btOptionType = new Byte[CCMEConstants.INFOFEED_CME_OPTION_TYPE_LEN + 1];
            this.m_btDescription = new Byte[CCMEConstants.INFOFEED_CME_DESCRIPTION_LEN + 1];
            this.m_btShortSymbol = new Byte[CCMEConstants.INFOFEED_CME_SHORT_SYMBOL_LEN + 1];
            this.m_btUniqueSymbol = new Byte[CCMEConstants.INFOFEED_CME_UNIQUE_SYMBOL_LEN + 1];
            this.m_btExchangeDescription = new Byte[CCMEConstants.TERMINAL_CME_EXCHANGE_DESCRIPTION_LEN + 1];
            this.m_btDisplaySymbol = new Byte[CCMEConstants.TERMINAL_CME_DISPLAY_SYMBOL_LEN + 1];
        }
    }

    /// <summary>
    /// Represents scrip info message structure for CME Exchange: a header and one detail record,
    /// both created in the constructor so the file readers can fill them in place.
    /// </summary>
    public class CTickerPlantCMEScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantCMEScripDetail m_objTickerPlantCMEScripDetail;

        /// <summary>
        /// Constructor
        /// </summary>
        public CTickerPlantCMEScripInfo()
        {
            this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            this.m_objTickerPlantCMEScripDetail = new CTickerPlantCMEScripDetail();
        }
    }
}
