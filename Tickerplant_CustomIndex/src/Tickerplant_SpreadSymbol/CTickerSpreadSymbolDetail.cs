/*
 * Wraps one stored spread-symbol ticker message in a private instance created at construction.
 * Updates copy values into that instance and GetTickerSpreadInfo copies them out, so callers never
 * hold the stored instance.
 */
using System;

namespace Tickerplant_SpreadSymbol
{
    class CTickerSpreadSymbolDetail
    {
        private CTickerPlantTickerSpreadInfo m_objTickerPlantTickerSpreadInfo;

        public CTickerSpreadSymbolDetail()
        {
            m_objTickerPlantTickerSpreadInfo = new CTickerPlantTickerSpreadInfo();
        }

        public void UpdateTickerSpreadInfo(CTickerPlantTickerSpreadInfo f_objCTickerPlantTickerSpreadInfo)
        {
            m_objTickerPlantTickerSpreadInfo.CopyFrom(f_objCTickerPlantTickerSpreadInfo);
        }

        public Int16 GetTickerSpreadInfo(CTickerPlantTickerSpreadInfo f_objCTickerPlantTickerSpreadInfo)
        {
            f_objCTickerPlantTickerSpreadInfo.CopyFrom(m_objTickerPlantTickerSpreadInfo);
            return 0;
        }
    }
}
