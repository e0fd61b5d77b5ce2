using System;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
    /// <summary>
    /// One row of the NCXFAOScripMaster or NCXIRDScripMaster table.
    /// </summary>
    public class CTickerPlantNCXFAOScripDetail
    {
        public Int32 m_nFTCode;
        public Int32 m_nToken;
        public Int32 m_nAssetToken;
        public byte[] m_btInstrumentName = new byte[CNCXConstants.INFOFEED_NCXFAO_INSTRUMENT_LEN + 1];
        public byte[] m_btSymbol = new byte[CNCXConstants.INFOFEED_NCXFAO_SYMBOL_LEN + 1];
        public Int32 m_nExpiryDate;
        public Int32 m_nStrikePrice;
        public byte[] m_btOptionType = new byte[CNCXConstants.INFOFEED_NCXFAO_OPTION_TYPE + 1];
        public Double m_nPriceMultiplier;
        public Int32 m_nConversionMultiplier;
        public byte[] m_btRateUnit = new byte[CNCXConstants.INFOFEED_NCXFAO_RATE_UNIT_LEN + 1];
        public Int32 m_nQuotationSize;
        public Int32 m_nTickSize;
        public Int32 m_nFreezeQuantity;
        public Int32 m_nBasePrice;
        public Int32 m_nLastUpdateTime;
    }

    /// <summary>
    /// Scrip master entry of one NCX FAO or IRD contract as the look-ups hand it out.
    /// </summary>
    public class CTickerPlantNCXFAOScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        public CTickerPlantNCXFAOScripDetail m_objTickerPlantScripDetail = new CTickerPlantNCXFAOScripDetail();
    }
}
