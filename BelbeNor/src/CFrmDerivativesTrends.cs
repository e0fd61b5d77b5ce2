using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;

namespace BelbeNor
{
    /// <summary>
    /// Derivatives trends (the main program names it BelbeNor.CFrmDerivativesTrends).
    /// The contracts of one trend of price and open interest (rise in price and rise in OI, open at high …), asked
    /// of the data web service (TERMINAL_DERIVATIVES_TRENDS) through GetWebServiceDataEvent with the trend's code
    /// (CUIConstants.DerivativesTrendsPriceAndOICode) and the number of records, in the filter form of the
    /// commodity trends window (|1003=records|1115=trend|), and shown as CFrmWebServiceGridReport does. A portfolio picked is handed to
    /// the main program (m_eventApplyPorfolioProfile): "#name.p" are the predefined ones it builds from the index
    /// names it gives through m_eventGetNSEIndexNames / m_eventGetMCXSEIndexNames, the others the user's saved
    /// ones; it fills m_objProfileKeyCollection with their contract keys, and the grid keeps those contracts.
    /// </summary>
    public class CFrmDerivativesTrends : CFrmWebServiceGridReport
    {
        // The records asked for, as the commodity trends window asks when its box is empty.
        private const int NO_OF_RECORDS = 15;
        // The trends in the order of CUIConstants.DerivativesTrendsPriceAndOICode (1 to 8), with the labels of the
        // commodity trends window.
        private static readonly string[] TRENDS = new string[] { "Rise in Price & Rise in OI", "Fall in Price & Rise in OI",
            "Rise in Price & Fall in OI", "Fall in Price & Fall in OI", "Open At High", "Open At Low", "Open Gap Up", "Open Gap Down" };

        public delegate void ApplyPortfolioProfile(CFrmDerivativesTrends f_objFrmDerivativeTrend, string f_strPortfolioName, ref ArrayList f_objKeyCollection);
        public delegate void m_objGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster);
        public delegate void m_objGetMCXSEIndexNames(ArrayList f_ArrayListMCXSEEQIndexMaster);
        public delegate void m_objGetNSEIndexNames(ArrayList f_ArrayListNSEEQIndexMaster);
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;
        // Attached by the main program as on the equity pivot report; BSE is not one of this window's exchanges,
        // so it asks only the NSE and MCX-SX names.
        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames;
        public event m_objGetNSEIndexNames m_eventGetNSEIndexNames;
        public event m_objGetMCXSEIndexNames m_eventGetMCXSEIndexNames;

        public CFrmDerivativesTrends()
            : base(GetWindowName(), "Derivatives - Trends", "Trend", true)
        {
            m_bIsAskOnChoice = true;
        }

        public static new string GetWindowName()
        {
            return CTerminalConstants.TERMINAL_DERIVATIVES_TRENDS_STRING;
        }

        public bool IsLinkDerivativesTrends
        {
            get { return m_bIsLinked; }
        }

        public void CFrmDerivativesTrends_FormClosed(object sender, FormClosedEventArgs e)
        {
            CFrmWebServiceGridReport_FormClosed(sender, e);
        }

        protected override string[] GetExchanges()
        {
            return CFrmDerivativesTopGainers.GetDerivativesExchanges();
        }

        protected override string[] GetChoices()
        {
            return TRENDS;
        }

        /// <summary>The trend's request (TERMINAL_DERIVATIVES_TRENDS) for the exchange: |1003=records|1115=trend|.</summary>
        protected override short FillRequest(string f_strExchange, string f_strChoice, ref tagInfoFeedRequestStructure f_stRequest)
        {
            int l_nTrendIndex = Array.IndexOf(TRENDS, f_strChoice);
            if (l_nTrendIndex < 0)
            {
                return -1;
            }
            f_stRequest.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_DERIVATIVES_TRENDS);
            CFrmDerivativesTopGainers.FillDerivativesSegment(f_strExchange, ref f_stRequest);
            int l_nTrend = (int)CUIConstants.DerivativesTrendsPriceAndOICode.TERMINAL_DERIVATIVES_TRENDS_HIGH_PRICE_HIGH_OI + l_nTrendIndex;
            f_stRequest.l_btFilterCriteria = Encoding.ASCII.GetBytes("|1003=" + NO_OF_RECORDS.ToString() + "|1115=" + l_nTrend.ToString() + "|");
            return 0;
        }

        protected override void RaiseApplyPortfolio(string f_strPortfolioName, ref ArrayList f_objKeys)
        {
            if (m_eventApplyPorfolioProfile != null)
            {
                m_eventApplyPorfolioProfile(this, f_strPortfolioName, ref f_objKeys);
            }
        }

        /// <summary>
        /// The exchange's predefined portfolios ("#name.p", from the index names the main program gives), then the
        /// user's saved Bulk Deal portfolios not listed yet.
        /// </summary>
        protected override void GetPredefinedPortfolios(string f_strExchange, ArrayList f_objNames)
        {
            ArrayList l_objIndexNames = new ArrayList();
            if (f_strExchange == CFrmDerivativesTopGainers.EXCHANGE_MCXSX)
            {
                if (m_eventGetMCXSEIndexNames != null)
                {
                    m_eventGetMCXSEIndexNames(l_objIndexNames);
                }
            }
            else if (m_eventGetNSEIndexNames != null)
            {
                m_eventGetNSEIndexNames(l_objIndexNames);
            }
            foreach (object l_objName in l_objIndexNames)
            {
                f_objNames.Add("#" + Convert.ToString(l_objName) + ".p");
            }
            string l_strUserId = "";
            CUIFunctions.GetUserId(ref l_strUserId);
            string l_strPath = Path.Combine(Path.Combine(Path.Combine(CCommonConstants.TERMINAL_APP_STARTUP_PATH, l_strUserId), "Portfolio"), "Bulk Deal");
            if (Directory.Exists(l_strPath))
            {
                foreach (string l_strFile in Directory.GetFiles(l_strPath, "*.pf"))
                {
                    string l_strName = Path.GetFileNameWithoutExtension(l_strFile);
                    if (!m_TPComboBoxPortfolio.Items.Contains(l_strName) && !f_objNames.Contains(l_strName))
                    {
                        f_objNames.Add(l_strName);
                    }
                }
            }
        }

        /// <summary>
        /// With a portfolio applied, only the rows of its contracts: a contract key begins segment|instrument|FT
        /// code (CNSEFAOTouchlineDetail.CreateKey), so a row is kept when a key of the request's segment carries
        /// its FT code. Without a portfolio, or when the reply has no FT code, every row.
        /// </summary>
        protected override bool IsRowShown(DataRow f_objRow)
        {
            if (!m_bIsPortfolioApplied || !f_objRow.Table.Columns.Contains(TERMINAL_COLUMN_FTCODE))
            {
                return true;
            }
            string l_strFTCode = Convert.ToString(f_objRow[TERMINAL_COLUMN_FTCODE]);
            foreach (object l_objKey in m_objProfileKeyCollection.Keys)
            {
                string[] l_strParts = Convert.ToString(l_objKey).Split('|');
                if (l_strParts.Length > 2 && l_strParts[0] == m_stRequestStructure.l_nSegmentId.ToString() && l_strParts[2] == l_strFTCode)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
