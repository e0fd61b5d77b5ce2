/*
 * Keeps one forward touchline record in a private instance made by the constructor;
 * UpdateTPContributorFWDTouchline fills it from an incoming record through CopyFrom, and
 * GetTPContributorFWDTouchline fills a caller-supplied object from it the same way.
 */
using System;
namespace NorbeRa
{
    public class CTPContributorFWDTouchline
    {
        #region FileLevel Variables

        private CLorvaDexTPContributorsFOREXTouchline      m_objTickerPlantTPContributorsFOREXTouchline      ;
        #endregion

        #region Public Methods
        public CTPContributorFWDTouchline()
        {
            m_objTickerPlantTPContributorsFOREXTouchline = new CLorvaDexTPContributorsFOREXTouchline();
        }
        public void UpdateTPContributorFWDTouchline(CLorvaDexTPContributorsFOREXTouchline  f_objTickerPlantTPContributorsFOREXTouchline)
        {
            m_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(f_objTickerPlantTPContributorsFOREXTouchline);
        }
        public Int16 GetTPContributorFWDTouchline(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            f_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(m_objTickerPlantTPContributorsFOREXTouchline);
            // Returns 0 unconditionally, so callers that compare the result against -1 always see
            // success.
            return 0;
        }
        #endregion
    }
}
