/*
 * Wraps one stored custom-index ticker message in a private instance created at construction.
 * UpdateTickerCustomIndexInfo copies incoming values into that instance and
 * GetTickerCustomIndexInfo copies them out, so callers never hold the stored instance.
 */
using System;

namespace Tickerplant_CustomIndex
{
    class CTickerCustomIndexDetail
    {
        private CTickerPlantTickerCustomIndexInfo m_objTickerPlantTickerCustomIndexInfo;

        public CTickerCustomIndexDetail()
        {
            m_objTickerPlantTickerCustomIndexInfo = new CTickerPlantTickerCustomIndexInfo();
        }

        public void UpdateTickerCustomIndexInfo(CTickerPlantTickerCustomIndexInfo f_objCTickerPlantTickerCustomIndexInfo)
        {
            m_objTickerPlantTickerCustomIndexInfo.CopyFrom(f_objCTickerPlantTickerCustomIndexInfo);
        }

        public Int16 GetTickerCustomIndexInfo(CTickerPlantTickerCustomIndexInfo f_objCTickerPlantTickerCustomIndexInfo)
        {
            f_objCTickerPlantTickerCustomIndexInfo.CopyFrom(m_objTickerPlantTickerCustomIndexInfo);
            return 0;
        }
    }
}
