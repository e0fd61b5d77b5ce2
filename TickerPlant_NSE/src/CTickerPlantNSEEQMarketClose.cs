/*
 * Market-close notice: a message header created by the constructor, plus one market-type byte.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    public class CTickerPlantNSEEQMarketClose
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Byte m_btMarketType;

        public CTickerPlantNSEEQMarketClose()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
    }
}
