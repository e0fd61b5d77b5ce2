using System;
using System.Collections;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// Equity - Pre-Open Market Statistics: the report TERMINAL_EQ_PRE_MARKET_STATICTIC_DATA_MSG_CODE of the exchange picked
    /// (CFrmEQPriceAnalysisReport). A portfolio picked is handed to the main program (m_eventApplyPorfolioProfile),
    /// which fills m_objProfileKeyCollection with the portfolio's keys (segment|instrument|FT code,
    /// CBSEEQMarketPictureInfo.CreateKey); the grid then keeps those rows.
    /// </summary>
    public class CFrmEQPreMarketStatistic : CFrmEQPriceAnalysisReport
    {
        public delegate void ApplyPortfolioProfile(CFrmEQPreMarketStatistic f_objMarketStatisticReport, String f_strPortfolioName, ref ArrayList f_objKeyCollection);
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;

        public CFrmEQPreMarketStatistic()
            : base(GetEqMarketStatistics(), "Equity - Pre-Open Market Statistics", WebServiceConstant.MsgCode.TERMINAL_EQ_PRE_MARKET_STATICTIC_DATA_MSG_CODE, true)
        {
        }

        public static string GetEqMarketStatistics()
        {
            return CTerminalConstants.TERMINAL_EQUITIES_PRE_MARKET_STATISTIC_STRING;
        }

        public bool IsLinkEqMarketStatistics
        {
            get { return m_bIsLinked; }
        }

        protected override void RaiseApplyPortfolio(string f_strPortfolioName, ref ArrayList f_objKeys)
        {
            if (m_eventApplyPorfolioProfile != null)
            {
                m_eventApplyPorfolioProfile(this, f_strPortfolioName, ref f_objKeys);
            }
        }
    }
}
