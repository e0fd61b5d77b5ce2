/*
 * Holds one money market touchline snapshot. UpdateMoneyMarketTouchline copies an incoming
 * touchline into the held object, and GetMoneyMarketTouchline copies it out to the caller's
 * object, both through CopyFrom. The held instance itself is never handed out.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_MoneyMarket
{
    public class CMoneyMarketTouchline
    {
        #region member variables start

        private CTickerPlantMoneyMarketTouchline m_objTickerPlantMoneyMarketTouchline;

        #endregion member variables end

        public CMoneyMarketTouchline()
        {
            m_objTickerPlantMoneyMarketTouchline = new CTickerPlantMoneyMarketTouchline();
        }

        public void UpdateMoneyMarketTouchline(CTickerPlantMoneyMarketTouchline f_objTickerPlantMoneyMarketTouchline)
        {
            m_objTickerPlantMoneyMarketTouchline.CopyFrom(f_objTickerPlantMoneyMarketTouchline);
        }

        /// <summary>
        /// Always returns 0.
        /// </summary>
        public Int16 GetMoneyMarketTouchline(CTickerPlantMoneyMarketTouchline f_objTickerPlantMoneyMarketTouchline)
        {
            f_objTickerPlantMoneyMarketTouchline.CopyFrom(m_objTickerPlantMoneyMarketTouchline);

            return 0;
        }
    }
}
