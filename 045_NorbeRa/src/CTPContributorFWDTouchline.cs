using System;
namespace NorbeRa
{
    /// <summary>
    /// Keeps its own copy of the quote. Updates copy into it and reads copy out of it, so callers
    /// never share the stored instance.
    /// </summary>
    public class CTPContributorFWDTouchline
    {
        #region FileLevel Variables

        private CTickerPlantTPContributorsFOREXTouchline      m_objTickerPlantTPContributorsFOREXTouchline      ;
        #endregion

        #region Public Methods
        public CTPContributorFWDTouchline()
        {
            m_objTickerPlantTPContributorsFOREXTouchline = new CTickerPlantTPContributorsFOREXTouchline();
        }
        public void UpdateTPContributorFWDTouchline(CTickerPlantTPContributorsFOREXTouchline  f_objTickerPlantTPContributorsFOREXTouchline)
        {
            m_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(f_objTickerPlantTPContributorsFOREXTouchline);
        }
        public Int16 GetTPContributorFWDTouchline(CTickerPlantTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            f_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(m_objTickerPlantTPContributorsFOREXTouchline);
            return 0;
        }
        #endregion
    }
}
