/*
 * Routes chart, performance-chart, quote and time-and-sales requests from the terminal to the
 * market watch's handlers, after checks that can silently cancel them. Each key is '|'-separated,
 * and its first field is a numeric market or segment id; a performance-chart key joins several
 * such keys with '-'. Most paths first call the scrip-existence handler with a flag set to 1 and
 * stop if it comes back as 0. Keys whose id is in a fixed list must also pass CheckKeyIntegrity,
 * and a result of -1 ends the request without any message.
 */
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

namespace BriroDor
{
public partial class CMDITerminalApp : System.Windows.Forms.Form
{
    /*
     * Applying all types of chart inside Terminal
     */
    private void ApplyChart(int f_nMsgType, string f_strViewType, string f_strSelectedKey, string f_strChartTitle)
    {
        int l_nFlag, l_nMarketId;
        // The first '|' field must parse as an integer, or Convert.ToInt32 throws; for example
        // "3|..." gives 3.
        l_nMarketId = Convert.ToInt32(f_strSelectedKey.Split('|')[0]);
        // The flag starts at 1, so the request goes ahead unless the existence handler sets it to
        // 0.
        l_nFlag = 1;

        l_objWindow_m_eventCheckScripExistance(f_strSelectedKey, ref l_nFlag, f_nMsgType); // the handler the windows' m_eventCheckScripExistance is wired to (an event cannot be raised from outside its window)
        if (l_nFlag == 0)
            return;

        // Only these market ids are checked with CheckKeyIntegrity; any other id goes straight on
        // to the chart.
        if (l_nMarketId == 3 || l_nMarketId == 4 || l_nMarketId == 2 || l_nMarketId == 9 ||
            l_nMarketId == 34 || l_nMarketId == 35 || l_nMarketId == 5 || l_nMarketId == 8 ||
            l_nMarketId == 17 || l_nMarketId == 12 || l_nMarketId == 48 || l_nMarketId == 10 ||
            l_nMarketId == 52 || l_nMarketId == 54 || l_nMarketId == 36 || l_nMarketId == 57)
        {
            if (-1 == CheckKeyIntegrity(f_strSelectedKey))
                return;
        }

        if (l_nMarketId == 38) // For static chart 
        {
            // Market id 38 reaches the handler with "@@@STATICCHART" appended to the key, for
            // example "38|..." becomes "38|...@@@STATICCHART".
            f_strSelectedKey = f_strSelectedKey + "@@@STATICCHART";
        }
        f_objfrmMarketWatch_m_eventCallSelectChart(f_strSelectedKey, 0, f_nMsgType, f_strChartTitle, f_strViewType); // the handler the market watch's event is wired to (an event cannot be raised from outside its window)
    }
    /*
     * Applying Performance Chart inside Terminal
     */
    private void ApplyPerformanceChart(int f_nMsgType, string f_strSelectedKey, string f_strChartTitle, Int16 f_nScripCode)
    {
        int l_nFlag = 1;
        // The loop reads the first f_nScripCode parts, so the key must hold at least that many
        // '-'-separated parts, or indexing throws.
        string[] l_strArraySelectedKeys = f_strSelectedKey.Split(new Char[] { '-' });
        for (int l_nCount = 0; l_nCount < f_nScripCode; l_nCount++)
        {
            int l_nSegCode = Convert.ToInt32(l_strArraySelectedKeys[l_nCount].Split(new Char[] { '|' })[0]);
            // Once a segment 3 or 4 key is seen, f_nMsgType stays 2 for the keys after it and for
            // the final chart call.
            if (l_nSegCode == 3 || l_nSegCode == 4) f_nMsgType = 2;
            l_objWindow_m_eventCheckScripExistance(l_strArraySelectedKeys[l_nCount], ref l_nFlag, f_nMsgType);
            // The flag is never set back to 1, so one key that fails the existence check cancels
            // the whole chart.
            if (l_nFlag == 0) return;
            // This integrity list is shorter than the one in ApplyChart.
            if (l_nSegCode == 3 || l_nSegCode == 4 || l_nSegCode == 2 || l_nSegCode == 9 ||
                l_nSegCode == 34 || l_nSegCode == 35 || l_nSegCode == 5 || l_nSegCode == 8 ||
                l_nSegCode == 17 || l_nSegCode == 12 || l_nSegCode == 36)
            {
                if (-1 == CheckKeyIntegrity(l_strArraySelectedKeys[l_nCount]))
                    return;
            }
        }
        // The handler gets the whole '-'-joined key, not the parts checked above.
        f_objfrmMarketWatch_m_eventCallPerformanceChart(f_strSelectedKey, f_nMsgType, f_strChartTitle, f_nScripCode); // the handler the market watch's event is wired to (an event cannot be raised from outside its window)
    }
    private void GetGetQuote(object f_objMarketWatch, string f_strKey, int f_nContractType)
    {
        // The quote is requested only when the key passes the integrity check.
        if (-1 == CheckKeyIntegrity(f_strKey))
            return;
        f_objfrmMarketWatch_m_eventCallGetQuote(f_objMarketWatch, f_strKey, f_nContractType); // the handler m_eventCallGetQuoteFromMDI is wired to (CMDITerminalApp.AttachWatchEventsAndWorkSpace.cs)
    }
    private void GetTimeAndSales(string f_strKey, int f_nContractType)
    {
        if (-1 == CheckKeyIntegrity(f_strKey))
            return;
        // Spot keys for which DisableTimeSalesForSpot returns true never reach the existence
        // check.
        if (DisableTimeSalesForSpot(f_strKey))
            return;
        int l_nFlag = 1;
        int l_nMsgType = 0;
        // The existence check for time and sales always uses message type 1, whatever the contract
        // type.
        l_nMsgType = 1;
        l_objWindow_m_eventCheckScripExistance(f_strKey, ref l_nFlag, l_nMsgType);

        if (l_nFlag == 1)
        {
            // Runs only if the existence handler left the flag at 1.
            ApplyTimeAndSalesForWebPages(f_strKey, f_nContractType);
        }
    }
}
}
