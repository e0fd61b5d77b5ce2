using System ;
using System.Windows.Forms ;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;
using System.Collections;
using TickerPlant_UI;

namespace BriroDor
{
    // The quick watch's (the exchange/symbol/expiry combos') additions that the pieces call and no piece wrote. The
    // dashboard's DashBoardAdd (CMDITerminalApp.DashBoardAddFromQuickWatch.cs) is the tick watch's add under another name (its logs say "TickWatchAdd()", its
    // comments "send the info to open t-watch"): the tick watch, the market profile and the market depth take the
    // key it builds through CQuickWatchTarget. ProcessNewsHeadlineFilterFromQuickWatch (CMDITerminalApp.NewsHeadlineFilterFromQuickWatch.cs) is the market watch's
    // key builder with the news request at its end: ProcessMarketWatchKey runs it with the key handed to the active
    // window instead (QuickWatchKeyFound).
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// The window the quick watch's selection goes to in DashBoardAdd: a dashboard, a tick watch or a market profile
        /// take the key through their ShowInfoFromQuickWatch (segment, instrument type, index flag, key); a market depth
        /// loads it (ProcessMarketDepthInfo).
        /// </summary>
        private class CQuickWatchTarget
        {
            private readonly object m_objWindow;
            private readonly CMDITerminalApp m_objTerminal;

            public CQuickWatchTarget(object f_objWindow, CMDITerminalApp f_objTerminal)
            {
                m_objWindow = f_objWindow;
                m_objTerminal = f_objTerminal;
            }

            public void ShowInfoFromQuickWatch(int f_nSegmentId, int f_nInstrumentType, int f_nMsgType, string f_strKey)
            {
                if (m_objWindow is FrmDashBoard)
                    ((FrmDashBoard)m_objWindow).ShowInfoFromQuickWatch(f_nSegmentId, f_nInstrumentType, f_nMsgType, f_strKey);
                else if (m_objWindow is CFrmScripWatch)
                    ((CFrmScripWatch)m_objWindow).ShowInfoFromQuickWatch(f_nSegmentId, f_nInstrumentType, f_nMsgType, f_strKey);
                else if (m_objWindow is CFrmMarketProfile)
                    ((CFrmMarketProfile)m_objWindow).ShowInfoFromQuickWatch(f_nSegmentId, f_nInstrumentType, f_nMsgType, f_strKey);
                else if (m_objWindow is CFrmMarketDepth)
                    m_objTerminal.ProcessMarketDepthInfo((CFrmMarketDepth)m_objWindow, f_strKey);
                else
                    throw new InvalidCastException("The quick watch cannot add to " + (m_objWindow == null ? "no window" : m_objWindow.GetType().Name) + ".");
            }
        }

        /// <summary>The tick watch's add: the selected scrip's key to f_objTickWatch (DashBoardAdd, see above).</summary>
        private short TickWatchAdd(object f_objTickWatch)
        {
            return DashBoardAdd(f_objTickWatch);
        }

        /// <summary>The market profile's add: the selected scrip's key to f_objMarketProfile (DashBoardAdd, see above).</summary>
        private short MarketProfileAdd(object f_objMarketProfile)
        {
            return DashBoardAdd(f_objMarketProfile);
        }

        /// <summary>
        /// The selected scrip into the market depth window: its key as DashBoardAdd builds it, loaded and subscribed by
        /// ProcessMarketDepthInfo. Returns -1 when there is no depth window or the scrip could not be resolved.
        /// </summary>
        private short ProcessMarketDepthForQuickWatch()
        {
            if (null == m_objfrmMarketDepth)
            {
                return -1;
            }
            return DashBoardAdd(m_objfrmMarketDepth);
        }

        /// <summary>
        /// The selected MCX or NCDEX contract into the commodity overview (its ShowInfoFromQuickWatch: segment name,
        /// symbol, option type, strike, message code, FT code, instrument, strike text, segment id): an MCX symbol's futures
        /// by the symbol alone, as 040 keeps them for the overview (GetMCXFAOSymbolCommodityOverView: FT code first); an
        /// NCDEX contract as OptionCalculatorAdd (CMDITerminalApp.OptionCalculatorAddFromQuickWatch.cs) looks it up: an option by symbol, expiry (seconds from 1980),
        /// strike and option type, a future by symbol and expiry. Another exchange adds nothing. Returns -1 when the
        /// contract is not in the masters.
        /// </summary>
        private short CommodityOverviewAdd(object f_objCommodityOverview)
        {
            CFrmCommodityOverViewReport l_objOverview = f_objCommodityOverview as CFrmCommodityOverViewReport;
            string l_strExchange = m_ComboBoxExchange.Text.Trim();
            if (null == l_objOverview || (l_strExchange != "MCX" && l_strExchange != "NCDEX"))
            {
                return 0;
            }
            string l_strSymbol = m_ComboBoxSymbol.Text.Trim();
            if (l_strSymbol == "" || l_strSymbol == "-SELECT-")
            {
                return -1;
            }
            string l_strInstrument = m_ComboBoxInstrument.Text;
            string l_strOptionType = m_ComboBoxOptionType.Text;
            string l_strStrikePrice = m_ComboBoxStrikePrice.Items.Count > 0 ? m_ComboBoxStrikePrice.Text : "";
            bool l_bOption = l_strStrikePrice.Trim() != "" && l_strOptionType.Trim() != "" && l_strOptionType != " -SELECT- ";
            double l_dblStrikePrice = 0;
            if (l_bOption)
            {
                double.TryParse(l_strStrikePrice, out l_dblStrikePrice);
            }
            int l_nExpiryDate = 0;
            string l_strExpiryDate = m_ComboBoxExpiryDate.Text;
            DateTime l_dtExpiry;
            int l_nFTCode = 0;
            int l_nSegmentId;
            try
            {
                if (l_strExchange == "MCX")
                {
                    l_nSegmentId = Segment_Ids.MCX;
                    l_bOption = false;
                    l_dblStrikePrice = 0;
                    ArrayList l_objSymbolData = new ArrayList();
                    if (-1 == m_objMCXDataInfo.GetMCXFAOSymbolCommodityOverView(l_strSymbol, l_objSymbolData))
                        return -1;
                    if (l_objSymbolData.Count > 0)
                        l_nFTCode = Convert.ToInt32(l_objSymbolData[0]);
                }
                else
                {
                    l_nSegmentId = Segment_Ids.NCDEX;
                    if (DateTime.TryParse(l_strExpiryDate, out l_dtExpiry))
                        l_nExpiryDate = (int)l_dtExpiry.Subtract(new DateTime(1980, 1, 1)).TotalSeconds;
                    TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo l_objScripInfo = new TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo();
                    short l_nRet = l_bOption
                        ? m_objNCDEXDataInfo.GetNCDEXOptionQuickWatch(l_strSymbol, l_nExpiryDate, l_strStrikePrice, l_strOptionType, ref l_objScripInfo)
                        : m_objNCDEXDataInfo.GetNCDEXFAOQuickWatch(l_strSymbol, l_nExpiryDate, ref l_objScripInfo);
                    if (-1 == l_nRet)
                        return -1;
                    l_nFTCode = l_objScripInfo.m_objTickerPlantSCripDetail.m_nFTCode;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "CommodityOverviewAdd()", ex.Message, 1);
                return -1;
            }
            if (0 == l_nFTCode)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "CommodityOverviewAdd()", l_strExchange + " FT Code is 0 .", 1);
                return -1;
            }
            l_objOverview.ShowInfoFromQuickWatch(l_strExchange, l_strSymbol, l_bOption ? l_strOptionType : "", l_dblStrikePrice,
                1, l_nFTCode, l_strInstrument, l_bOption ? l_strStrikePrice : "", l_nSegmentId);
            return 0;
        }

        // Set while ProcessNewsHeadlineFilterFromQuickWatch runs for ProcessMarketWatchKey: its keys then go to the
        // active window (AddQuickWatchKeyToActiveWindow) instead of the news request.
        private bool m_bQuickWatchKeyToActiveWindow;

        /// <summary>
        /// The quick watch's selection (exchange, instrument type, window type 1 scrip / 2 index / 3 board index,
        /// instrument, symbol, group or series, expiry, option type, strike, session, LME unique info) into the active
        /// window (MarketWatchAdd, CMDITerminalApp.QuickWatchCombosAndMarketWatchAdd.cs): the key is resolved by the quick watch's key builder
        /// (ProcessNewsHeadlineFilterFromQuickWatch, CMDITerminalApp.NewsHeadlineFilterFromQuickWatch.cs: BSE, MCX, NCDEX, COMEX, NYMEX, NSE, ECOIND) and handed to the
        /// active window by AddQuickWatchKeyToActiveWindow. Returns -1 when the selection could not be resolved.
        /// </summary>
        public short ProcessMarketWatchKey(string f_strExchange, string f_strInstrumentType, int f_nMsgType, string f_strInstrument, string f_strSymbol, string f_strGroupSeries, string f_strExpiryDate,
            string f_strOptionType, string f_strStrikePrice, string f_strSessionIndicator, string f_strUniqueInfo)
        {
            bool l_bPrevious = m_bQuickWatchKeyToActiveWindow;
            m_bQuickWatchKeyToActiveWindow = true;
            try
            {
                return ProcessNewsHeadlineFilterFromQuickWatch(f_strExchange, f_strInstrumentType, f_nMsgType, f_strInstrument, f_strSymbol, f_strGroupSeries, f_strExpiryDate,
                    f_strOptionType, f_strStrikePrice, f_strSessionIndicator, f_strUniqueInfo);
            }
            finally
            {
                m_bQuickWatchKeyToActiveWindow = l_bPrevious;
            }
        }

        /// <summary>A key the quick watch's key builder (CMDITerminalApp.NewsHeadlineFilterFromQuickWatch.cs) resolved: to the active window (ProcessMarketWatchKey) or to the news request.</summary>
        private void QuickWatchKeyFound(string f_strKey, int f_nMsgType)
        {
            if (m_bQuickWatchKeyToActiveWindow)
            {
                AddQuickWatchKeyToActiveWindow(f_strKey, f_nMsgType);
            }
            else if (null != m_objfrmMarketWatch)
            {
                m_objfrmMarketWatch.MarketPictureWatchField(f_strKey, f_nMsgType);
            }
        }

        /// <summary>
        /// A scrip key (segment|instrument type|FT code|...) into the active window: a market depth or a Get Quote loads
        /// it (ProcessMarketDepthInfo / ProcessGetQuoteInfo), a Time &amp; Sales takes it as a scrip dropped on it (its key,
        /// header, subscription and trades: l_objFrmTimeSales_m_EvntProcessTimeSalesOnDragDrop), any other quote window, a market watch too, through
        /// ProcessQuoteWindowInfo, which adds the watch's row as for a scrip of its own symbol search
        /// (ProcessDragAndDropData). Returns -1 when the window could not take it.
        /// </summary>
        private short AddQuickWatchKeyToActiveWindow(string f_strKey, int f_nMsgType)
        {
            Form l_objActive = ActiveMdiChild;
            if (null == l_objActive || string.IsNullOrEmpty(f_strKey))
            {
                return -1;
            }
            if (l_objActive is CFrmMarketDepth)
            {
                return ProcessMarketDepthInfo((CFrmMarketDepth)l_objActive, f_strKey);
            }
            if (l_objActive is CFrmGetQuotes)
            {
                return ProcessGetQuoteInfo((CFrmGetQuotes)l_objActive, f_strKey, null);
            }
            if (l_objActive is CFrmTimeSales)
            {
                l_objFrmTimeSales_m_EvntProcessTimeSalesOnDragDrop(l_objActive, f_strKey, 0);
                return 0;
            }
            if (l_objActive is IGeneralUIWindow)
            {
                return ProcessQuoteWindowInfo((IGeneralUIWindow)l_objActive, 0, f_strKey);
            }
            return -1;
        }

        /// <summary>
        /// A key a market watch asks data for (its DataNeededEvent, CMDITerminalApp.PreferencesAndVisualSettingsEvents.cs: a row added by drag and drop or from its own
        /// search): the scrip's quote is loaded into the window and its broadcast subscribed (ProcessQuoteWindowInfo, as
        /// for the other quote windows), after the user's privilege for the segment and instrument type. Returns -1 when
        /// the key could not be loaded.
        /// </summary>
        private short ProcessDragAndDropData(int f_nSegmentId, int f_nInstrumentType, string f_strKey, int f_nMsgType, CfrmMarketWatch f_objMarketWatch)
        {
            if (null == f_objMarketWatch || string.IsNullOrEmpty(f_strKey))
            {
                return -1;
            }
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId, f_nInstrumentType))
            {
                return 0;
            }
            return ProcessQuoteWindowInfo(f_objMarketWatch, 0, f_strKey);
        }
    }
}
