/*
 * Holds one market message: a header, a short message code, a length and a text buffer. The
 * constructor creates the header and a 241-byte buffer (240 plus 1); the code and length are plain
 * fields set by the caller.
 */
using TickerPlant_Common;
namespace TickerPlant_NSECOM
{
    public class CTickerPlantNSECOMFAOMarketMessageInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public short m_nMessageCode;
        public int m_nMessageLength;
        public byte[] m_btMessageString;
        public CTickerPlantNSECOMFAOMarketMessageInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btMessageString = new byte[NSECOMConstants.INFOFEED_NSECOMFAO_MARKET_MESSAGE_INFO_MAX_MESSAGE_STRING_LEN + 1];
        }
    }
}
