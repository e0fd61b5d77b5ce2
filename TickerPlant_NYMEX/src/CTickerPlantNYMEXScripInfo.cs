using System;
using TickerPlant_Common;

namespace TickerPlant_NYMEX
{
    /// <summary>
    /// Contract detail of one NYMEX scrip as the scrip master (database and file) holds it.
    /// </summary>
    public class CTickerPlantNYMEXScripDetail
    {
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
        public Double m_nStrikePriceMultiplier;
        public Int16 m_nSessionIndicator;
        public Int16 m_nRealTimeProcessFlag;
        public Int32 m_nFirstDeliveryDate;
        public Int32 m_nLastDeliveryDate;
        public Int16 m_nIsBenchMarkContract;
        public Int16 m_nTPPrecision;

        /// <summary>
        /// Constructor; the arrays have the 21, 21 and 3 bytes of the file record.
        /// </summary>
        public CTickerPlantNYMEXScripDetail()
        {
            this.m_btSymbol = new Byte[21];
            this.m_btExchangeSymbol = new Byte[21];
            this.m_btOptionType = new Byte[3];
        }
    }

    /// <summary>
    /// Scrip message of NYMEX: a header and one detail record, both created in the constructor so
    /// the readers can fill them in place.
    /// </summary>
    public class CTickerPlantNYMEXScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantNYMEXScripDetail m_objTickerPlantNYMEXScripDetail;

        /// <summary>
        /// Constructor
        /// </summary>
        public CTickerPlantNYMEXScripInfo()
        {
            this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            this.m_objTickerPlantNYMEXScripDetail = new CTickerPlantNYMEXScripDetail();
        }
    }
}
