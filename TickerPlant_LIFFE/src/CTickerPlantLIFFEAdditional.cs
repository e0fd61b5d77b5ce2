using TickerPlant_Common;
using GlobalDefs;

namespace TickerPlant_LIFFE
{
    /// <summary>
    /// LIFFE additional info as the terminal keeps it (CLIFFEAdditionalInfo stores one per
    /// contract); the touchline conversion takes its symbol and its previous-session, 52-week and
    /// lifetime figures.
    /// </summary>
    public class CTickerPlantLIFFEAdditional
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public byte[] m_btSymbol;
        public byte[] m_btExchangeSymbol;
        public byte[] m_btOptionType;
        public int m_nContractExpiry;
        public int m_nStrikePrice;
        public int m_nPrevATP;
        public int m_nPrevWAP;
        public int m_nPrevSettlementPrice;
        public int m_nPrevLTP;
        public int m_nPrevTotalVolumeTraded;
        public double m_nPrevTotalTradeValue;
        public int m_nPrevOpenInterest;
        public int m_nPreviousOpenRate;
        public int m_nPreviousHighRate;
        public int m_nPreviousLowRate;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;

        /// <summary>
        /// Buffers are allocated at the lengths the conversions copy, so an object that no record
        /// filled still hands an all-null symbol to the touchline.
        /// </summary>
        public CTickerPlantLIFFEAdditional()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btSymbol = new byte[(int)ENUM_GENERAL_LENGTH.E_SCRIP_SYMBOL_LENGTH];
            m_btExchangeSymbol = new byte[(int)ENUM_GENERAL_LENGTH.E_SCRIP_SYMBOL_LENGTH];
            m_btOptionType = new byte[(int)ENUM_GENERAL_LENGTH.E_OPTION_TYPE_LENGTH];
        }
    }
}
