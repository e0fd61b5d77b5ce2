/*
 * Holds one benchmark index rate update as a message object built on the common message base: a
 * header, fixed-size name, fixing-type and category byte buffers, and numeric rate values.
 * GetSegmentId and GetMsgCode return constants (24 and 17) for every instance, while
 * GetInstrumentType reads from the header, so that result changes whenever the header is refilled.
 */
using System;

namespace TickerPlant_CCIL
{
    public class CTickerPlantCCILBenchMarkIndex : TickerPlant_Common.CGeneralMessage
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nFTCode;
        public byte[] m_btIndexName;
        public byte[] m_btFixingType;
        public byte[] m_btCategory;
        public double m_nIndexRate;
        public double m_nStandardDeviation;
        public double m_nPriceMultiplier;
        public Int32 m_nLastTradeTimeStamp;

        public CTickerPlantCCILBenchMarkIndex()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_btIndexName = new byte[11];
            m_btFixingType = new byte[16];
            m_btCategory = new byte[11];
        }

        public override int GetSegmentId()
        {
            return 24;
        }

        public override int GetInstrumentType()
        {
            return this.m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override int GetMsgCode()
        {
            return 17;
        }
    }
}
