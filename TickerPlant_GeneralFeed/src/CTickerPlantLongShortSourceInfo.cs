/*
 * Holds a source's long and short names as byte arrays, both allocated at fixed lengths by the
 * constructor.
 */
using System;

namespace TickerPlant_GeneralFeed
{
    public class CTickerPlantLongShortSourceInfo
    {
        public Byte[] m_btLongSourceName;
        public Byte[] m_btSourceShortName;
        
        public CTickerPlantLongShortSourceInfo()
        {
            // Array lengths are fixed here, so the short name holds at most 7 bytes and the long
            // name 51.
            m_btSourceShortName = new Byte[7];
            m_btLongSourceName = new Byte[51];
        }
    }
}
