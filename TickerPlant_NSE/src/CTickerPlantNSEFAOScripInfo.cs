using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// One NSE F&amp;O contract master record as the windows use it: the message header and the
    /// contract detail, both created in the constructor.
    /// </summary>
    public class CTickerPlantNSEFAOScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantNSEFAOScripDetail m_objTickerPlantScripDetail;

        public CTickerPlantNSEFAOScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantScripDetail = new CTickerPlantNSEFAOScripDetail();
        }
    }

    /// <summary>
    /// Contract details read from the NSE F&amp;O scrip master. The text buffers have the widths
    /// of tagInfoFeedNSEFAOScripDetail (instrument 7, symbol 11, series 3, option type 3).
    /// </summary>
    public class CTickerPlantNSEFAOScripDetail
    {
        public int m_nFTCode;
        public byte[] m_btInstrumentName;
        public byte[] m_btSymbol;
        public byte[] m_btSeries;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public short m_nNormalMarketAllowed;
        public int m_nIssueStartDate;
        public int m_nIssueMaturityDate;
        public int m_nMinimumLotQuantity;
        public int m_nBoardLotQuantity;
        public int m_nTickSize;
        public int m_nFreezeQuantity;
        public int m_nListingDate;
        public int m_nNoDeliveryStartDate;
        public int m_nNoDeliveryEndDate;
        public int m_nLocalDBUpdateDateTime;
        public int m_nExcerciseStartDate;
        public int m_nExcerciseEndDate;

        public CTickerPlantNSEFAOScripDetail()
        {
            m_btInstrumentName = new byte[7];
            m_btSymbol = new byte[11];
            m_btSeries = new byte[3];
            m_btOptionType = new byte[3];
        }
    }
}
