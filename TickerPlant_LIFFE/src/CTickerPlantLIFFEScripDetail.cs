/*
 * Holds descriptive data for one LIFFE scrip: integer codes and dates plus fixed-length byte
 * fields for symbols, option type, month, spread month and product code. The constructor allocates
 * each byte array zero-filled at its ENUM_GENERAL_LENGTH size so data can be copied straight into
 * it. The integer and short fields start at 0.
 */
using GlobalDefs;

namespace TickerPlant_LIFFE
{
    public class CTickerPlantLIFFEScripDetail
    {
        public int m_nFTCode;
        public byte[] m_btSymbol;
        public byte[] m_btExchangeSymbol;
        public byte[] m_btUniqueSymbol;
        public int m_nExpiryDate;
        public byte[] m_btOptionType;
        public int m_nStrikePrice;
        public short m_nStrikePriceMultiplier;
        public byte[] m_btDisplaySymbol;
        public byte[] m_btDescription;
        public int m_nInstrumentID;
        public byte[] m_btMonth;
        public byte[] m_btSpreadMonth;
        public byte[] m_btProductCode;
        public short m_nTPPrecision;
        public short m_nRealTimeProcessFlag;
        public int m_nLastUpdateTime;
        public short m_nSessionIndicator;
        public int m_nFirstDeliveryDate;
        public int m_nLastDeliveryDate;
        public int m_nRecordNo;

        /// <summary>
        /// The three symbol arrays all take E_SCRIP_SYMBOL_LENGTH, so a copy into any of them must
        /// not exceed that many bytes.
        /// </summary>
        public CTickerPlantLIFFEScripDetail()
        {
            m_btSymbol = new byte[(int)ENUM_GENERAL_LENGTH.E_SCRIP_SYMBOL_LENGTH];
            m_btExchangeSymbol = new byte[(int)ENUM_GENERAL_LENGTH.E_SCRIP_SYMBOL_LENGTH];
            m_btUniqueSymbol = new byte[(int)ENUM_GENERAL_LENGTH.E_SCRIP_SYMBOL_LENGTH];
            m_btOptionType = new byte[(int)ENUM_GENERAL_LENGTH.E_OPTION_TYPE_LENGTH];
            m_btDisplaySymbol = new byte[(int)ENUM_GENERAL_LENGTH.E_DISPLAY_SYMBOL_LENGTH];
            m_btDescription = new byte[(int)ENUM_GENERAL_LENGTH.E_SCRIP_DESCRIPTION_LENGTH];
            m_btMonth = new byte[(int)ENUM_GENERAL_LENGTH.E_SCRIP_LIFFE_MONTH_LENGTH];
            m_btSpreadMonth = new byte[(int)ENUM_GENERAL_LENGTH.E_SCRIP_LIFFE_SPREADMONTH_LENGTH];
            m_btProductCode = new byte[(int)ENUM_GENERAL_LENGTH.E_SCRIP_LIFFE_PROCODE_LENGTH];
        }
    }
}
