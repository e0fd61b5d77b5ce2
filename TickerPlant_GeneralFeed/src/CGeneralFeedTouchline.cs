/*
 * Keeps one private snapshot of the latest touchline: the update method copies an incoming message
 * into it field by field, and the get method copies it back into an object the caller supplies, so
 * no caller ever holds the stored instance.
 */
using System;
using TickerPlant_GeneralFeed;

namespace TickerPlant_GeneralFeed
{
    /// <summary>
    /// This class contains the latest general feed touchline
    /// </summary>
    public class CGeneralFeedTouchline
    {
        private CTickerPlantGeneralFeedTouchline m_objTickerPlantGeneralFeedTouchline;

        public CGeneralFeedTouchline()
        {
            m_objTickerPlantGeneralFeedTouchline = new CTickerPlantGeneralFeedTouchline();
        }

        public void UpdateGeneralFeedTouchline(CTickerPlantGeneralFeedTouchline f_objTickerPlantGeneralFeedTouchline)
        {
            m_objTickerPlantGeneralFeedTouchline.CopyFrom(f_objTickerPlantGeneralFeedTouchline);
        }

        public Int16 GetGeneralFeedTouchline(CTickerPlantGeneralFeedTouchline f_objTickerPlantGeneralFeedTouchline)
        {
            f_objTickerPlantGeneralFeedTouchline.CopyFrom(m_objTickerPlantGeneralFeedTouchline);
            // Returns 0 on every call; no path reports a failure.
            return 0;
        }
    }
}
