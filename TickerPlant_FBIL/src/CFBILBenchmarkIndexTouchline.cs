/*
 * Keeps one touchline record per instance: the constructor creates it, an update passes the
 * incoming record to that record's CopyFrom, and a read passes it to the caller's CopyFrom, so the
 * stored object itself is never handed out.
 */
using TickerPlant_Common;

namespace TickerPlant_FBIL
{
    public class  CFBILBenchmarkIndexTouchline
    {
        private CTickerPlantFBILTouchline
            m_objTickerPlantFBILTouchline;

        public CFBILBenchmarkIndexTouchline()
        {
            m_objTickerPlantFBILTouchline = new CTickerPlantFBILTouchline();
        }

        public void UpdateFBILBenchmarkIndexTouchline(CTickerPlantFBILTouchline f_objTickerPlantFBILTouchline)
        {
            m_objTickerPlantFBILTouchline.CopyFrom(f_objTickerPlantFBILTouchline);
        }

        public short GetFBILBenchmarkIndexTouchline(CTickerPlantFBILTouchline f_objTickerPlantFBILTouchline)
        {
            f_objTickerPlantFBILTouchline.CopyFrom(m_objTickerPlantFBILTouchline);
            return 0;
        }
    }
}
