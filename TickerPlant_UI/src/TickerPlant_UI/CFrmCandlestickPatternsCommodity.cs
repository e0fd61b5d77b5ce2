// The commodity candlestick pattern report (Commodities menu), which the main program
// opens, links and restores and whose exchanges it allows by the feed privileges (IsMCXPriviledge,
// IsNCDEXPriviledge). Its request is the commodity candlestick patterns message (MsgCode 310)
// for MCX or NCDEX futures; the reply's rows are shown, kept to the chosen pattern (the equity screener's pattern
// names, CTerminalConstants) when one is chosen, as CFrmCandleStickPatterns does for equities.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public class CFrmCandlestickPatternsCommodity : CFrmWebServiceGridReport
    {
        private static bool m_bIsMCXPriviledge = false;
        private static bool m_bIsNCDEXPriviledge = false;

        public CFrmCandlestickPatternsCommodity()
            : base(GetCommodityCandleStickPatternString(), "Commodities - Candlestick Patterns", "Pattern", false)
        {
        }

        public static string GetCommodityCandleStickPatternString()
        {
            return CTerminalConstants.TERMINAL_COMMODITY_CANDLESTICK_PATTERNS;
        }

        public static bool IsMCXPriviledge
        {
            get { return m_bIsMCXPriviledge; }
            set { m_bIsMCXPriviledge = value; }
        }

        public static bool IsNCDEXPriviledge
        {
            get { return m_bIsNCDEXPriviledge; }
            set { m_bIsNCDEXPriviledge = value; }
        }

        public bool IsLinkCandleStick
        {
            get { return m_bIsLinked; }
        }

        protected override string[] GetExchanges()
        {
            List<string> l_objExchanges = new List<string>();
            if (m_bIsMCXPriviledge)
            {
                l_objExchanges.Add("MCX");
            }
            if (m_bIsNCDEXPriviledge)
            {
                l_objExchanges.Add("NCDEX");
            }
            return l_objExchanges.ToArray();
        }

        protected override string[] GetChoices()
        {
            return GetCandleStickPatternNames();
        }

        /// <summary>"All", then the pattern names the equity screener's patterns carry (CTerminalConstants).</summary>
        public static string[] GetCandleStickPatternNames()
        {
            return new string[] { "All",
                CTerminalConstants.LORVADEX_EQ_Screener_CandleStickPatterns_BearishEngulfing,
                CTerminalConstants.LORVADEX_EQ_Screener_CandleStickPatterns_BullishEngulfing,
                CTerminalConstants.LORVADEX_EQ_Screener_CandleStickPatterns_CrossDoji,
                CTerminalConstants.LORVADEX_EQ_Screener_CandleStickPatterns_DragonFlyDoji,
                CTerminalConstants.LORVADEX_EQ_Screener_CandleStickPatterns_GraveStoneDoji,
                CTerminalConstants.LORVADEX_EQ_Screener_CandleStickPatterns_BearishKicker,
                CTerminalConstants.LORVADEX_EQ_Screener_CandleStickPatterns_BullishKicker,
                CTerminalConstants.LORVADEX_EQ_Screener_CandleStickPatterns_ThreeBlackCrows,
                CTerminalConstants.LORVADEX_EQ_Screener_CandleStickPatterns_ThreeWhiteSoldiers,
                CTerminalConstants.LORVADEX_EQ_Screener_CandleStickPatterns_HangingMan,
                CTerminalConstants.LORVADEX_EQ_Screener_CandleStickPatterns_Bullish_Cross_Harami,
                CTerminalConstants.LORVADEX_EQ_Screener_CandleStickPatterns_Bearish_Cross_Harami,
                CTerminalConstants.LORVADEX_EQ_Screener_CandleStickPatterns_Long_Leg_Doji };
        }

        /// <summary>Whether a row names the pattern: one of its text cells equals it ("All" keeps every row).</summary>
        public static bool IsPatternRow(DataRow f_objRow, string f_strPattern)
        {
            if (f_strPattern == "" || f_strPattern == "All")
            {
                return true;
            }
            foreach (object l_objCell in f_objRow.ItemArray)
            {
                if (l_objCell is string && string.Equals(((string)l_objCell).Trim(), f_strPattern, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        protected override bool IsRowShown(DataRow f_objRow)
        {
            return IsPatternRow(f_objRow, m_TPComboBoxChoice.Text);
        }

        protected override short FillRequest(string f_strExchange, string f_strChoice, ref tagInfoFeedRequestStructure f_stRequest)
        {
            f_stRequest.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_CANDLE_STICK_PATTERNS);
            if (f_strExchange == "MCX")
            {
                f_stRequest.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.MCX);
                f_stRequest.l_nInstrumentType = Convert.ToInt32(TickerPlant_MCX.CMCXConstants.InfoFeedMCXInstrumentTypes.INFOFEED_MCX_FUTURE_INST);
            }
            else if (f_strExchange == "NCDEX")
            {
                f_stRequest.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.NCX_NCDEX);
                f_stRequest.l_nInstrumentType = Convert.ToInt32(TickerPlant_NCDEX.CNCDEXConstants.InfoFeedNCDEXInstrumentTypes.INFOFEED_NCDEX_FAO_INST);
            }
            else
            {
                return -1;
            }
            // The patterns are asked for as a whole (the stock screener's empty filter) and the choice is kept client side.
            f_stRequest.l_btFilterCriteria = Encoding.ASCII.GetBytes("");
            return 0;
        }
    }
}
