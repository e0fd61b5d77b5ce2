using System;
using System.Collections;
using System.Data;

namespace TickerPlant_GeneralFeed
{
    /// <summary>
    /// The general feed's data store as the windows see it (the mandi spot and commodity overview reports
    /// of the UI library): it holds the general feed's scrip masters (CGeneralFeedScripInfo) and answers
    /// from them. Only the look-ups that its callers make are here.
    /// </summary>
    public partial class CGeneralFeedDataInfo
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
        /// The mandi sources (niscomp, ssource) of one category, commodity, variety, state and mandi.
        /// </summary>
        public DataTable GetMandiSourceScripInfo(string f_Category, string f_Commodity, string f_Variety, string f_State, string f_Mandi)
        {
            return m_objGeneralFeedScripInfo.GetMandiSourceScripInfo(f_Category, f_Commodity, f_Variety, f_State, f_Mandi);
        }

        /// <summary>
        /// The mandi source scrips of one category, commodity, variety, state, mandi and source.
        /// </summary>
        public DataTable GetMandiSourceScripInfo(string f_Category, string f_Commodity, string f_Variety, string f_State, string f_Mandi, string f_strMandiSource)
        {
            return m_objGeneralFeedScripInfo.GetMandiSourceScripInfo(f_Category, f_Commodity, f_Variety, f_State, f_Mandi, f_strMandiSource);
        }

        /// <summary>
        /// The mandi categories (f_strInstrument "All" for every one), then, narrowing down as the mandi spot report's
        /// combos are chosen, the commodities, varieties, states and mandis of the scrip master; each adds names to
        /// the list and returns 0, or -1 when the store cannot be read.
        /// </summary>
        public short GetMandiScripInfo(string f_strInstrument, ref ArrayList f_objList)
        {
            return m_objGeneralFeedScripInfo.GetMandiScripInfo(f_strInstrument, ref f_objList);
        }

        public short GetMandiCommodityScripInfo(string f_strCategory, ref ArrayList f_objList)
        {
            return m_objGeneralFeedScripInfo.GetMandiCommodityScripInfo(f_strCategory, ref f_objList);
        }

        public short GetMandiVarietyScripInfo(string f_strCategory, string f_strCommodity, ref ArrayList f_objList)
        {
            return m_objGeneralFeedScripInfo.GetMandiVarietyScripInfo(f_strCategory, f_strCommodity, ref f_objList);
        }

        public short GetMandiStateScripInfo(string f_strCategory, string f_strCommodity, string f_strVariety, ref ArrayList f_objList)
        {
            return m_objGeneralFeedScripInfo.GetMandiStateScripInfo(f_strCategory, f_strCommodity, f_strVariety, ref f_objList);
        }

        public short GetMandiNameScripInfo(string f_strCategory, string f_strCommodity, string f_strVariety, string f_strState, ref ArrayList f_objList)
        {
            return m_objGeneralFeedScripInfo.GetMandiNameScripInfo(f_strCategory, f_strCommodity, f_strVariety, f_strState, ref f_objList);
        }
    }
}
