using System;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;

namespace BelbeNor
{
    /// <summary>
    /// Derivatives top gainers / losers, and the same in open interest. One window
    /// serves the four reports, told apart by the IndexName the main program sets before Show, as the commodity
    /// window does (CFrmCommodityTopGainers): "Derivatives Top Losers", "Derivatives Top Gainers in OI",
    /// "Derivatives Top Losers in OI", else the top gainers. It asks the report for the exchange picked and shows
    /// the reply as CFrmWebServiceGridReport does. Its Name is the report's window string, under which the main program restores it.
    /// </summary>
    public class CFrmDerivativesTopGainers : CFrmWebServiceGridReport
    {
        private const string REPORT_TOP_LOSERS = "Derivatives Top Losers";
        private const string REPORT_OI_GAINERS = "Derivatives Top Gainers in OI";
        private const string REPORT_OI_LOSERS = "Derivatives Top Losers in OI";
        private const string REPORT_TOP_GAINERS = "Derivatives Top Gainers";
        internal const string EXCHANGE_NSE = "NSE";
        internal const string EXCHANGE_MCXSX = "MCX-SX";

        public CFrmDerivativesTopGainers()
            : base(GetDerivativesTopGainersString(), REPORT_TOP_GAINERS, null, false)
        {
            m_bIsAskOnChoice = true;
            Load += new EventHandler(CFrmDerivativesTopGainers_Load);
        }

        public static string GetDerivativesTopGainersString()
        {
            return CTerminalConstants.TERMINAL_DERIVATIVES_MARKET_REPORT_TOP_GAINERS_STRING;
        }

        public bool IsLinkTopGainers
        {
            get { return m_bIsLinked; }
        }

        /// <summary>
        /// The report the IndexName names: its title, request code and window string.
        /// </summary>
        private void GetReport(ref string f_strTitle, ref short f_nMsgCode, ref string f_strWindowName)
        {
            switch (IndexName)
            {
                case REPORT_TOP_LOSERS:
                    f_strTitle = REPORT_TOP_LOSERS;
                    f_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_DERIVATIVES_MARKET_REPORT_TOP_LOSERS);
                    f_strWindowName = CTerminalConstants.TERMINAL_DERIVATIVES_MARKET_REPORT_TOP_LOSERS_STRING;
                    break;
                case REPORT_OI_GAINERS:
                    f_strTitle = REPORT_OI_GAINERS;
                    f_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_DERIVATIVES_MARKET_ANALYSIS_OI_GAINERS);
                    f_strWindowName = CTerminalConstants.TERMINAL_DERIVATIVES_MARKET_ANALYSIS_OI_GAINERS_STRING;
                    break;
                case REPORT_OI_LOSERS:
                    f_strTitle = REPORT_OI_LOSERS;
                    f_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_DERIVATIVES_MARKET_ANALYSIS_OI_LOSERS);
                    f_strWindowName = CTerminalConstants.TERMINAL_DERIVATIVES_MARKET_ANALYSIS_OI_LOSERS_STRING;
                    break;
                default:
                    f_strTitle = REPORT_TOP_GAINERS;
                    f_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_DERIVATIVES_MARKET_REPORT_TOP_GAINERS);
                    f_strWindowName = CTerminalConstants.TERMINAL_DERIVATIVES_MARKET_REPORT_TOP_GAINERS_STRING;
                    break;
            }
        }

        public void CFrmDerivativesTopGainers_FormClosed(object sender, FormClosedEventArgs e)
        {
            CFrmWebServiceGridReport_FormClosed(sender, e);
        }

        private void CFrmDerivativesTopGainers_Load(object sender, EventArgs e)
        {
            string l_strTitle = "", l_strWindowName = "";
            short l_nMsgCode = 0;
            GetReport(ref l_strTitle, ref l_nMsgCode, ref l_strWindowName);
            this.Name = l_strWindowName;
            this.Text = l_strTitle;
        }

        protected override string[] GetExchanges()
        {
            return GetDerivativesExchanges();
        }

        /// <summary>
        /// The derivatives exchanges the user may see (NSE F&amp;O, MCX-SX F&amp;O); the trends window offers the same.
        /// </summary>
        internal static string[] GetDerivativesExchanges()
        {
            System.Collections.Generic.List<string> l_objExchanges = new System.Collections.Generic.List<string>();
            if (CUIFunctions.IsUserPrivilegesAllowed((int)CNSEConstants.InfoFeedNSESegments.NSE_FNO, (int)CNSEConstants.InfoFeedNSEInstrumentTypes.INDEXFUT) == 1)
            {
                l_objExchanges.Add(EXCHANGE_NSE);
            }
            if (CUIFunctions.IsUserPrivilegesAllowed((int)CMCX_SE_Constants.InfoFeedMCXSESegments.MCXSE_FNO, (int)CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.FUTCOM) == 1)
            {
                l_objExchanges.Add(EXCHANGE_MCXSX);
            }
            return l_objExchanges.ToArray();
        }

        /// <summary>The segment and instrument type of a derivatives exchange (NSE F&amp;O index futures, MCX-SX futures).</summary>
        internal static void FillDerivativesSegment(string f_strExchange, ref tagInfoFeedRequestStructure f_stRequest)
        {
            if (f_strExchange == EXCHANGE_MCXSX)
            {
                f_stRequest.l_nSegmentId = (int)CMCX_SE_Constants.InfoFeedMCXSESegments.MCXSE_FNO;
                f_stRequest.l_nInstrumentType = (int)CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.FUTCOM;
            }
            else
            {
                f_stRequest.l_nSegmentId = (int)CNSEConstants.InfoFeedNSESegments.NSE_FNO;
                f_stRequest.l_nInstrumentType = (int)CNSEConstants.InfoFeedNSEInstrumentTypes.INDEXFUT;
            }
        }

        /// <summary>The report's code for the exchange, the full list (last update time -1).</summary>
        protected override short FillRequest(string f_strExchange, string f_strChoice, ref tagInfoFeedRequestStructure f_stRequest)
        {
            string l_strTitle = "", l_strWindowName = "";
            short l_nMsgCode = 0;
            GetReport(ref l_strTitle, ref l_nMsgCode, ref l_strWindowName);
            f_stRequest.l_nMsgCode = l_nMsgCode;
            FillDerivativesSegment(f_strExchange, ref f_stRequest);
            f_stRequest.l_btFilterCriteria = Encoding.ASCII.GetBytes("|" + ((Int16)FIELDS.FIELD_LAST_UPDATE_TIME).ToString() + "=-1|");
            return 0;
        }
    }
}
