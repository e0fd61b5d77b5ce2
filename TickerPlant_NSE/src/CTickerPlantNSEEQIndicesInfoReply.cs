/*
 * Plain data record for one index: numeric codes, an 18-byte name buffer created by the
 * constructor, a scrip count, and the current, open, close, weekly, daily and previous close index
 * values.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    public class CTickerPlantNSEEQIndicesInfoReply
    {
        public Int32 m_nFTCode;
        public Int16 m_nIndexCode;
        public Byte[] m_btIndexName;
        public Int16 m_nNumberOfScrips;
        public Int32 m_nIndexValue;
        public Int32 m_nOpenIndexValue;
        public Int32 m_nCloseIndexValue;
        public Int32 m_nWeeklyHigh;
        public Int32 m_nWeeklyLow;
        public Int32 m_nTodayHigh;
        public Int32 m_nTodayLow;
        public Int32 m_nPreviousCloseIndexValue;

        public CTickerPlantNSEEQIndicesInfoReply()
        {
            m_btIndexName = new byte[18];
        }
    }
}
