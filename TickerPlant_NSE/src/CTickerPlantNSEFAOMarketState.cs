/*
 * Two message classes, one for market open and one for market close, each holding a one-byte
 * market type and a ticker-plant message header that its constructor creates.
 */
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    public class CTickerPlantNSEFAOMarketOpen
    {
        //message header
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public byte m_btMarketType;

        public CTickerPlantNSEFAOMarketOpen()
        {
            // Creating the header here means callers can set its fields straight after
            // construction.
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
    }

    public class CTickerPlantNSEFAOMarketClose
    {
        //message header
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

        public byte m_btMarketType;

        public CTickerPlantNSEFAOMarketClose()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
    }
}
