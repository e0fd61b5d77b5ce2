// The equity bar reversal report, which the main program opens (Equities menu), links,
// restores and closes. Its request is the equity bar reversal message (MsgCode 121) for the
// chosen exchange, segments and instrument types as the equity stock trend report sends them (CFrmStockTrend.FormAndProcessRequest.cs),
// the reversal direction under FilterCriteria.TERMINAL_EQUITY_BAR_REVERSAL (1110, the tag frmUIBase.BarReversal is
// kept for). Its portfolio list and keys are the pivot point report's (user market watch portfolios, '#' + index +
// ".B"/".N"/".SX"), which 046's ProcessEquityBarReversalPortfolioInfo and ProcessBarReversalEQPredefinedPortFolio fill.
using System;
using System.Collections;
using System.Data;
using System.Text;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public class CFrmBarReversal : CFrmWebServiceGridReport
    {
        // The reversal directions offered; the server's values for tag 1110 are fixed by no file: these texts are sent.
        private const string TERMINAL_BAR_REVERSAL_BULLISH = "Bullish";
        private const string TERMINAL_BAR_REVERSAL_BEARISH = "Bearish";

        public delegate void m_objGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster);
        public delegate void m_objGetNSEIndexNames(ArrayList f_ArrayListNSEEQIndexMaster);
        public delegate void m_objGetMCXSEIndexNames(ArrayList f_ArrayListMCXSEEQIndexMaster);
        public delegate void ApplyPortfolioProfile(CFrmBarReversal f_objBarReversalReport, string f_strPortfolioName, ref ArrayList f_objKeyCollection);

        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames;
        public event m_objGetNSEIndexNames m_eventGetNSEIndexNames;
        public event m_objGetMCXSEIndexNames m_eventGetMCXSEIndexNames;
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;

        public CFrmBarReversal()
            : base(GetBarReversal(), "Equity - Bar Reversal", "Reversal", true)
        {
        }

        public static string GetBarReversal()
        {
            return CTerminalConstants.TERMINAL_EQUITIES_BAR_REVERSAL_STRING;
        }

        public bool IsLinkBarReversal
        {
            get { return m_bIsLinked; }
        }

        protected override string[] GetExchanges()
        {
            return new string[] { "BSE", "NSE", "MCX-SX" };
        }

        protected override string[] GetChoices()
        {
            return new string[] { TERMINAL_BAR_REVERSAL_BULLISH, TERMINAL_BAR_REVERSAL_BEARISH };
        }

        protected override short FillRequest(string f_strExchange, string f_strChoice, ref tagInfoFeedRequestStructure f_stRequest)
        {
            f_stRequest.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQUITY_BAR_REVERSAL);
            switch (f_strExchange)
            {
                case "BSE":
                    f_stRequest.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.BSE_EQUITIES);
                    f_stRequest.l_nInstrumentType = Convert.ToInt32(TickerPlant_BSE.CBSEEQConstants.BSEInstrumentType.BSE_EQ_INSTRUMENT);
                    break;
                case "NSE":
                    f_stRequest.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.NSE_CAPITAL);
                    f_stRequest.l_nInstrumentType = Convert.ToInt32(TickerPlant_NSE.CNSEConstants.InfoFeedNSEInstrumentTypes.INSTRUMENT_EQ);
                    break;
                case "MCX-SX":
                    f_stRequest.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.MCX_SX_EQUITIES);
                    f_stRequest.l_nInstrumentType = Convert.ToInt32(TickerPlant_MCX_SE.CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.INSTRUMENT_OPTIONS);
                    break;
                default:
                    return -1;
            }
            BarReversal = f_strChoice;
            string l_strFilter = "|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_BAR_REVERSAL + "=" + f_strChoice + "|";
            f_stRequest.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);
            return 0;
        }

        /// <summary>
        /// The row's market key, built as the pivot point report builds it from the row's segment, instrument type,
        /// FT code, series and market type (BSE: segment|instrument|FT code; NSE and MCX-SX with series and market).
        /// </summary>
        protected override string GetRowKey(DataRow f_objRow)
        {
            int l_nSegmentId = GetRowInt(f_objRow, TERMINAL_COLUMN_NSEGMENTID);
            int l_nInstrumentType = GetRowInt(f_objRow, "nInstrumentType");
            if (l_nSegmentId == 0)
            {
                l_nSegmentId = m_stRequestStructure.l_nSegmentId;
                l_nInstrumentType = m_stRequestStructure.l_nInstrumentType;
            }
            int l_nFTCode = GetRowInt(f_objRow, TERMINAL_COLUMN_NFTCODE);
            string l_strSeries = GetRowString(f_objRow, TERMINAL_COLUMN_SSERIES);
            string l_strMarketType = GetRowString(f_objRow, TERMINAL_COLUMN_CMARKETTYPE);
            byte l_btMarketType = l_strMarketType.Length > 0 ? (byte)l_strMarketType[0] : (byte)0;
            string l_strKey = "";
            switch (l_nSegmentId)
            {
                case (int)CCommonConstants.InfoFeedSegmentId.BSE:
                    TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, ref l_strKey);
                    break;
                case (int)CCommonConstants.InfoFeedSegmentId.NSE:
                    TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, Encoding.ASCII.GetBytes(l_strSeries), l_btMarketType, ref l_strKey);
                    break;
                case (int)CCommonConstants.InfoFeedSegmentId.EXCHANGE_ID_MCX_SX:
                    TickerPlant_MCX_SE.CMCXSEEQTouchlineInfo.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, Encoding.ASCII.GetBytes(l_strSeries), (short)l_btMarketType, ref l_strKey);
                    break;
            }
            return l_strKey;
        }

        protected override void RaiseApplyPortfolio(string f_strPortfolioName, ref ArrayList f_objKeys)
        {
            if (m_eventApplyPorfolioProfile != null)
            {
                m_eventApplyPorfolioProfile(this, f_strPortfolioName, ref f_objKeys);
            }
        }

        protected override void GetPredefinedPortfolios(string f_strExchange, ArrayList f_objNames)
        {
            ArrayList l_objIndexNames = new ArrayList();
            string l_strSuffix = "";
            if (f_strExchange == "BSE" && m_eventGetGarnoTecNames != null)
            {
                m_eventGetGarnoTecNames(l_objIndexNames);
                l_strSuffix = ".B";
            }
            else if (f_strExchange == "NSE" && m_eventGetNSEIndexNames != null)
            {
                m_eventGetNSEIndexNames(l_objIndexNames);
                l_strSuffix = ".N";
            }
            else if (f_strExchange == "MCX-SX" && m_eventGetMCXSEIndexNames != null)
            {
                m_eventGetMCXSEIndexNames(l_objIndexNames);
                l_strSuffix = ".SX";
            }
            foreach (object l_objName in l_objIndexNames)
            {
                f_objNames.Add('#' + Convert.ToString(l_objName) + l_strSuffix);
            }
        }

        /// <summary>The main program's close path (CloseWindow) calls it: unlinks the window and drops the portfolio's keys.</summary>
        public void CFrmBarReversal_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            CFrmWebServiceGridReport_FormClosed(sender, e);
        }
    }
}
