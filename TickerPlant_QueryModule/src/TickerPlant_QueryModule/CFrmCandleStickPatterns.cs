// The equity candlestick pattern screener (Equity -> Stock Screener -> CandleStick
// Patterns), which the main program opens as TickerPlant_QueryModule.CFrmCandleStickPatterns, links and restores and
// whose exchanges it allows by the privileges (IsBSEPriviledge, IsNSEPriviledge). Its
// request is the candlestick patterns message (MsgCode 297) for BSE or NSE cash, segments and instrument type as the
// stock screener sends them (CFrmStockScreener.cs, with its empty filter); the rows are kept to the chosen pattern
// (the screener's pattern names, CTerminalConstants), as the commodity report (CFrmCandlestickPatternsCommodity) does.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using TickerPlant_Common;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    public class CFrmCandleStickPatterns : CFrmWebServiceGridReport
    {
        private static bool m_bIsBSEPriviledge = false;
        private static bool m_bIsNSEPriviledge = false;

        public CFrmCandleStickPatterns()
            : base(GetCandleStickPatternString(), "Equity - Candlestick Patterns", "Pattern", false)
        {
        }

        public static string GetCandleStickPatternString()
        {
            return CTerminalConstants.TERMINAL_CFrmCandleStickPatterns_STRING;
        }

        public static bool IsBSEPriviledge
        {
            get { return m_bIsBSEPriviledge; }
            set { m_bIsBSEPriviledge = value; }
        }

        public static bool IsNSEPriviledge
        {
            get { return m_bIsNSEPriviledge; }
            set { m_bIsNSEPriviledge = value; }
        }

        public bool IsLinkCandleStick
        {
            get { return m_bIsLinked; }
        }

        protected override string[] GetExchanges()
        {
            List<string> l_objExchanges = new List<string>();
            if (m_bIsBSEPriviledge)
            {
                l_objExchanges.Add("BSE");
            }
            if (m_bIsNSEPriviledge)
            {
                l_objExchanges.Add("NSE");
            }
            return l_objExchanges.ToArray();
        }

        protected override string[] GetChoices()
        {
            return CFrmCandlestickPatternsCommodity.GetCandleStickPatternNames();
        }

        protected override bool IsRowShown(DataRow f_objRow)
        {
            return CFrmCandlestickPatternsCommodity.IsPatternRow(f_objRow, m_TPComboBoxChoice.Text);
        }

        protected override short FillRequest(string f_strExchange, string f_strChoice, ref tagInfoFeedRequestStructure f_stRequest)
        {
            f_stRequest.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MVP_CANDLE_STICK_PATTERNS);
            if (f_strExchange == "BSE")
            {
                f_stRequest.l_nSegmentId = CExchangeSegments.bsecmid;
            }
            else if (f_strExchange == "NSE")
            {
                f_stRequest.l_nSegmentId = CExchangeSegments.nsecmid;
            }
            else
            {
                return -1;
            }
            f_stRequest.l_nInstrumentType = 1;
            f_stRequest.l_btFilterCriteria = Encoding.ASCII.GetBytes("");
            return 0;
        }
    }
}
