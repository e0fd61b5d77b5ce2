/*
 * Keeps one private touchline record for spot contributors; UpdateTPContributorTouchline copies an
 * incoming record into it, and GetTPContributorTouchline copies it out into a caller-supplied
 * object.
 */
using System;

namespace NorbeRa
{
    public class CTPContributorsSpotTouchline
    {
        CLorvaDexTPContributorsFOREXTouchline m_objTickerPlantTPContributorsFOREXTouchline;

        public CTPContributorsSpotTouchline()
        {

            m_objTickerPlantTPContributorsFOREXTouchline = new CLorvaDexTPContributorsFOREXTouchline();

        }

        public void UpdateTPContributorTouchline(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {

            m_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(f_objTickerPlantTPContributorsFOREXTouchline);

        }

        //Methods, which will be triggered by OBDARIA
        public Int16 GetTPContributorTouchline(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {

            // Fills the caller's object rather than handing out the stored instance itself; the
            // return value is always 0.
            f_objTickerPlantTPContributorsFOREXTouchline.CopyFrom(m_objTickerPlantTPContributorsFOREXTouchline);

            return 0;

        }

    }

}
