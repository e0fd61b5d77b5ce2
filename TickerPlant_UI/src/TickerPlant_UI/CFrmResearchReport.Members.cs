using System.Windows.Forms;

namespace TickerPlant_UI
{
    /// <summary>
    /// Names the research report's pieces use.
    /// </summary>
    public partial class CFrmResearchReport
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles (under its Name) before the first window
        /// reads them in SetAttributes: no file gives the research report's profile, so it shows the columns it fills
        /// (the date, type and title of each report) and the attachment picture its painting draws. The ids have no
        /// source (1660 on).
        /// </summary>
        static CFrmResearchReport()
        {
            lock (m_objDefaultColumnProfiles)
            {
                if (!m_objDefaultColumnProfiles.ContainsKey("CFrmResearchReport"))
                {
                    CUIColumnInfo l_objDefault = new CUIColumnInfo();
                    int nCnt = 0;
                    AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_SDATE, 1660, "Date", DataGridViewContentAlignment.MiddleLeft, 90);
                    AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_SNEWSTYPENAME, 1661, "Type", DataGridViewContentAlignment.MiddleLeft, 100);
                    AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_STITLE, 1662, "Title", DataGridViewContentAlignment.MiddleLeft, 400);
                    AddDefaultColumn(l_objDefault, ref nCnt, TERMINAL_COLUMN_ATTACHMENT, 1663, "Attachment", DataGridViewContentAlignment.MiddleCenter, 70);
                    l_objDefault.ColumnProperites.m_nNoOfColumns = nCnt;
                    l_objDefault.ColumnProperites.m_nNoOfSelectedColumns = nCnt;
                    l_objDefault.ColumnProperites.m_nNoOfMandatoryColumns = 1;
                    l_objDefault.ColumnProperites.m_nMinNoOfColumnsToSelect = 1;
                    m_objDefaultColumnProfiles["CFrmResearchReport"] = l_objDefault;
                }
            }
        }

        private static void AddDefaultColumn(CUIColumnInfo f_objColumnInfo, ref int f_nCnt, string f_strName, int f_nColumnId, string f_strDisplayName, DataGridViewContentAlignment f_objAlignment, int f_nWidth)
        {
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_btName = System.Text.Encoding.ASCII.GetBytes(f_strName);
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_nColoumnId = f_nColumnId;
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(f_strDisplayName);
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_Alignment = f_objAlignment;
            f_objColumnInfo.m_objColumnAttr[f_nCnt].m_nWidth = f_nWidth;
            f_nCnt++;
        }

        /// <summary>
        /// The report groups the window is opened for (its report segment type, the instrument type of its request):
        /// equity 1, commodity 2, forex 3, FI&amp;MM 4, MF 5 and premium content 6, as its privilege switch numbers
        /// them. GROUP_INDUSTRY_REPORT is the segment of its request and of its privilege; no file gives its number.
        /// The FI&amp;MM reports are checked under the same group.
        /// </summary>
        private enum GROUP_APPS_SYSTEM
        {
            GROUP_EQUITY = 1,
            GROUP_COMMODITY = 2,
            GROUP_FOREX = 3,
            GROUP_FIMM = 4,
            GROUP_REPORTS_MF = 5,
            GROUP_PREMIUM_CONTENT = 6,
            GROUP_INDUSTRY_REPORT = 100,
            GROUP_FIMM_REPORTS = GROUP_INDUSTRY_REPORT
        }

        // The privilege's instrument type is the report group the request asks for (as the request pairs them).
        private enum WINDOW_NAME
        {
            EQ_RESEARCH_REPORT = (int)GROUP_APPS_SYSTEM.GROUP_EQUITY,
            COMM_RESEARCH_REPORT = (int)GROUP_APPS_SYSTEM.GROUP_COMMODITY,
            FORX_RESEARCH_REPORT = (int)GROUP_APPS_SYSTEM.GROUP_FOREX,
            FIMM_RESEARCH_REPORT = (int)GROUP_APPS_SYSTEM.GROUP_FIMM
        }

        // What IsUserPrivilegesAllowed / IsExchangePrivilegeAllowed return when allowed (1).
        private enum GROUP_MEMBER_PRIVILEGE { ALLOW = 1 }

        // The mutual fund exchange: the feed's mutual fund segment (28, CCommonConstants.InfoFeedGlobalSegmentTypes).
        private enum Exchange { MFSS = (int)TickerPlant_Common.CCommonConstants.InfoFeedGlobalSegmentTypes.InfoFeedGlobalSegmentTypes_MUTUALFUND }
    }
}
