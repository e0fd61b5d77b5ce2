/*
 * Describes one CALL scrip: code, 5-byte symbol buffer, price multiplier, timestamps, record
 * number and market lot; only the buffer needs creating, and the numbers start at 0.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILCALLScripDetail
    {
        public Int32 m_nFTCode;
        public byte[] m_btCCILSymbol;
        public double m_nPriceMultiplier;
        public Int32 m_nLastUpdateTime;
        public Int32 m_nCreationTime;
        public Int32 m_nRecordNo;
        public Int32 m_nMarketLot;

        public CTickerPlantCCILCALLScripDetail()
        {
            m_btCCILSymbol = new byte[5];
        }
    }
}
