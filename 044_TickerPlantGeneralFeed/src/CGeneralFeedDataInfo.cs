using System;
using System.Data;

namespace TickerPlant_GeneralFeed
{
    /// <summary>
    /// The general feed's data store as the windows see it (the mandi spot and commodity overview reports
    /// of the UI library): it holds the general feed's scrip masters (CGeneralFeedScripInfo) and answers
    /// from them. Only the look-ups that its callers make are here.
    /// </summary>
    public class CGeneralFeedDataInfo
    {
        private CGeneralFeedScripInfo m_objGeneralFeedScripInfo;

        public CGeneralFeedDataInfo()
        {
            m_objGeneralFeedScripInfo = new CGeneralFeedScripInfo();
        }

        /// <summary>
        /// The mandi source scrips of one source name.
        /// </summary>
        public DataTable GetMandiSourceScripInfo(string f_strMandiSource)
        {
            return m_objGeneralFeedScripInfo.GetMandiSourceScripInfo(f_strMandiSource);
        }

        /// <summary>
        /// The mandi source scrips of one category, commodity, variety, state, mandi and source.
        /// </summary>
        public DataTable GetMandiSourceScripInfo(string f_Category, string f_Commodity, string f_Variety, string f_State, string f_Mandi, string f_strMandiSource)
        {
            return m_objGeneralFeedScripInfo.GetMandiSourceScripInfo(f_Category, f_Commodity, f_Variety, f_State, f_Mandi, f_strMandiSource);
        }
    }
}
