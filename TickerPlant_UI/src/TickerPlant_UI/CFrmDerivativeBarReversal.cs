// The derivative bar reversal report, which the main program opens (Derivatives menu),
// links, restores and whose portfolios it fills (ProcessDervTrendBarRevUserDefinedPortFolio,
// ProcessDervTrendBarRevPredefinedPortFolio). Its request is the derivative bar reversal message
// (MsgCode 212) for NSE F&O or MCX-SX, segments, instrument types and filter tags as the F&O pivot point report sends
// them (CFrmFAOPivotPointReport.cs: the instrument under NSE_EQ_FILTER_INSTRUMENT, the real-time market under
// COMMON_FILTER_MARKET), the reversal direction under FilterCriteria.TERMINAL_EQUITY_BAR_REVERSAL (1110), as the
// equity report (CFrmBarReversal).
using System;
using System.Collections;
using System.Data;
using System.Text;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public class CFrmDerivativeBarReversal : CFrmWebServiceGridReport
    {
        // The exchange and instrument pairs offered (the F&O pivot point report's exchanges and instruments).
        private const string TERMINAL_DERV_NSE_FUTIDX = "NSE FUTIDX";
        private const string TERMINAL_DERV_NSE_FUTSTK = "NSE FUTSTK";
        private const string TERMINAL_DERV_MCXSX_FUTCUR = "MCX-SX FUTCUR";
        // The reply's underlying identifier column, as the F&O reports name it.
        private const string TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER = "nUnderlyingUniqueIdentifier";

        public delegate void m_objGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster);
        public delegate void m_objGetNSEIndexNames(ArrayList f_ArrayListNSEEQIndexMaster);
        public delegate void m_objGetMCXSEIndexNames(ArrayList f_ArrayListMCXSEEQIndexMaster);
        public delegate void ApplyPortfolioProfile(CFrmDerivativeBarReversal f_objFrmDervBarReversal, string f_strPortfolioName, ref ArrayList f_objKeyCollection);

        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames;
        public event m_objGetNSEIndexNames m_eventGetNSEIndexNames;
        public event m_objGetMCXSEIndexNames m_eventGetMCXSEIndexNames;
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;

        public CFrmDerivativeBarReversal()
            : base(GetDerivativeBarReversalString(), "Derivatives - Bar Reversal", "Reversal", true)
        {
        }

        public static string GetDerivativeBarReversalString()
        {
            return CTerminalConstants.TERMINAL_DERIVATIVE_BAR_REVERSAL_STRING;
        }

        public bool IsLinkBarReversal
        {
            get { return m_bIsLinked; }
        }

        protected override string[] GetExchanges()
        {
            return new string[] { TERMINAL_DERV_NSE_FUTIDX, TERMINAL_DERV_NSE_FUTSTK, TERMINAL_DERV_MCXSX_FUTCUR };
        }

        protected override string[] GetChoices()
        {
            return new string[] { "Bullish", "Bearish" };
        }

        protected override short FillRequest(string f_strExchange, string f_strChoice, ref tagInfoFeedRequestStructure f_stRequest)
        {
            f_stRequest.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_DERIVATIVE_BAR_REVERSAL);
            if (f_strExchange == TERMINAL_DERV_NSE_FUTIDX || f_strExchange == TERMINAL_DERV_NSE_FUTSTK)
            {
                f_stRequest.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.SEGMENTID_NSE);
                f_stRequest.l_nInstrumentType = Convert.ToInt32(TickerPlant_NSE.CNSEConstants.InfoFeedNSEInstrumentTypes.NSE_EQ_INSTRUMENTTYPE_NSETC);
            }
            else if (f_strExchange == TERMINAL_DERV_MCXSX_FUTCUR)
            {
                f_stRequest.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.SEGMENTID_MCX_SE_FNO);
                f_stRequest.l_nInstrumentType = Convert.ToInt32(TickerPlant_MCX_SE.CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.MCXSE_DERs_INSTRUMENTTYPE_FUTCUR);
            }
            else
            {
                return -1;
            }
            m_stFilterCriteria.m_strInstrumentName = GetInstrument(f_strExchange);
            BarReversal = f_strChoice;
            string l_strFilter = "|" + (int)TickerPlant_NSE.CNSEConstants.InfoFeedNSEFilterDescriptors.NSE_EQ_FILTER_INSTRUMENT + "=" + GetInstrument(f_strExchange) + "|"
                + (int)CCommonConstants.InfoFeedCommonFilterDescriptors.COMMON_FILTER_MARKET + "=" + (int)CCommonConstants.InfoFeedMarkets.INFOFEED_NSE_EQ_REALTIME + "|"
                + (int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_BAR_REVERSAL + "=" + f_strChoice + "|";
            f_stRequest.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilter);
            return 0;
        }

        // The instrument of an exchange entry: its last word (FUTIDX, FUTSTK, FUTCUR).
        private static string GetInstrument(string f_strExchange)
        {
            return f_strExchange.Substring(f_strExchange.LastIndexOf(' ') + 1);
        }

        /// <summary>
        /// The row's contract key, built as the F&O pivot point report builds it: NSE from the row's FT code,
        /// instrument, expiry, 0 and series "XX"; MCX-SX from FT code, underlying identifier, "XX", expiry and 0.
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
            int l_nExpiry = GetRowInt(f_objRow, TERMINAL_COLUMN_NEXPIRYDATE);
            string l_strKey = "";
            if (l_nSegmentId == (int)CCommonConstants.InfoFeedSegmentId.SEGMENTID_NSE)
            {
                TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, Encoding.ASCII.GetBytes(GetInstrument(m_TPComboBoxExchange.Text)),
                    l_nExpiry, 0, Encoding.ASCII.GetBytes("XX"), ref l_strKey);
            }
            else if (l_nSegmentId == (int)CCommonConstants.InfoFeedSegmentId.SEGMENTID_MCX_SE_FNO)
            {
                TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, GetRowInt(f_objRow, TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER),
                    Encoding.ASCII.GetBytes("XX"), l_nExpiry, 0, ref l_strKey);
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

        /// <summary>The NSE indices ('#' + name + ".N") and the MCX-SX ones (".SX"), through the main program's index name events.</summary>
        protected override void GetPredefinedPortfolios(string f_strExchange, ArrayList f_objNames)
        {
            ArrayList l_objIndexNames = new ArrayList();
            string l_strSuffix = "";
            if (f_strExchange.StartsWith("NSE") && m_eventGetNSEIndexNames != null)
            {
                m_eventGetNSEIndexNames(l_objIndexNames);
                l_strSuffix = ".N";
            }
            else if (f_strExchange.StartsWith("MCX-SX") && m_eventGetMCXSEIndexNames != null)
            {
                m_eventGetMCXSEIndexNames(l_objIndexNames);
                l_strSuffix = ".SX";
            }
            foreach (object l_objName in l_objIndexNames)
            {
                f_objNames.Add('#' + Convert.ToString(l_objName) + l_strSuffix);
            }
        }
    }
}
