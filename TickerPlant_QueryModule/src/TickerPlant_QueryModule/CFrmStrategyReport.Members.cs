using System.Data;
using System.Drawing;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    // Members of the report, written from their callers.
    public partial class CFrmStrategyReport
    {
        // The window's size with its title bar shown, restored when the title is shown again.
        private Size m_objWindowTitleSize;

        // The visual settings dialog while it is open.
        private CFrmUIVisualSettings m_objVisualSettings;

        // The logged-on user's folder name under the startup path (<user id>\Strategy holds the strategy files).
        private string m_strUserId
        {
            get
            {
                string l_strUserId = "";
                CUIFunctions.GetUserId(ref l_strUserId);
                return l_strUserId;
            }
        }

        // The exchange the user prefers (the log-on settings), which the exchange list starts at.
        private string m_strPreferredExchange
        {
            get { return CUIFunctions.GetPreferredExchange(); }
        }

        // A builder kept (hidden) for the descriptions of the report's conditions.
        private CFrmStrategyBuilder m_objConditionNamesBuilder;

        // The description of a saved report condition, by which the report lists it: the builder's (the builder
        // lists and names the report's conditions by it, so the names match the builder's table names).
        private void GetReportConditionName(DataTable f_Table, ref string f_strConditionName)
        {
            if (null == m_objConditionNamesBuilder || m_objConditionNamesBuilder.IsDisposed)
            {
                m_objConditionNamesBuilder = new CFrmStrategyBuilder(m_strUserId, "", false, true, false);
            }
            m_objConditionNamesBuilder.GetReportConditionName(f_Table, ref f_strConditionName);
        }

        // The report's kinds (m_nScreenerReportType, the screener type 046's menus hand the constructor: Tools/Strategy/
        // Report 0, EQ/Screener Price Trends 1, Volume Trends 2, Price Performance 5), under the names each piece uses.
        // No file gives the other numbers: the price and volume crossover screeners 3 and 4, the volume performance 6,
        // in the order InitializeScreenerValues lists them.
        private enum ScreenerReportEnum
        {
            STRATEGY_REPORT = 0,
            PRICE_SCREENER = 1,
            VOLUME_SCREENER = 2,
            PRICE_CROSSOVER = 3,
            VOLUME_CROSSOVER = 4,
            PRICE_PERFORMANCE = 5,
            VOLUME_PERFORMANCE = 6
        }

        // The same kinds as the description and the Apply button name them (ShowDataInRichTextbox: the strategy's
        // condition, the price or volume against its N days average, trending up during the last N days, the
        // performance for the last N days).
        private enum enumTickerProcessType
        {
            RISING_PRICE_OR_VOLUME = ScreenerReportEnum.STRATEGY_REPORT,
            NONRISING_PRICE = ScreenerReportEnum.PRICE_SCREENER,
            VOLUME_NON_RISING = ScreenerReportEnum.VOLUME_SCREENER,
            PRICE_TRENDING_UP = ScreenerReportEnum.PRICE_CROSSOVER,
            VOLUME_TRENDING_UP = ScreenerReportEnum.VOLUME_CROSSOVER,
            PRICE_PERFORMANCE = ScreenerReportEnum.PRICE_PERFORMANCE,
            VOLUME_OR_PRICE_PERFORMANCE = ScreenerReportEnum.VOLUME_PERFORMANCE
        }

        // The same kinds as the request's filter names them (FillFilterCriteria): price and volume against their
        // moving average, their trend, price and volume performance.
        private enum ScreenerReportType
        {
            ptpma = ScreenerReportEnum.PRICE_SCREENER,
            ptpvma = ScreenerReportEnum.VOLUME_SCREENER,
            ptc = ScreenerReportEnum.PRICE_CROSSOVER,
            ptvc = ScreenerReportEnum.VOLUME_CROSSOVER,
            ptdc = ScreenerReportEnum.PRICE_PERFORMANCE,
            pldc = ScreenerReportEnum.VOLUME_PERFORMANCE
        }

        // The study of a saved report condition (its STUDYTYPEX, as the builder numbers its studies,
        // CQueryModuleConstants.InfoFeedStudyType) by which FillFilterCriteria picks the tags it sends. The studies the
        // builder has no number for (the option pricing and the ratio studies) take numbers above the builder's.
        private enum StudyType
        {
            MACD = CQueryModuleConstants.InfoFeedStudyType.MACD,
            RSI = CQueryModuleConstants.InfoFeedStudyType.RSI,
            STOCHASTICS = CQueryModuleConstants.InfoFeedStudyType.STOCHASTIC,
            PRICERATEOFCHANGE = CQueryModuleConstants.InfoFeedStudyType.ROC,
            ADXINDICATOR = CQueryModuleConstants.InfoFeedStudyType.ADX,
            WILLIAMS = CQueryModuleConstants.InfoFeedStudyType.WILLIAMS,
            PIVOTPOINTS = CQueryModuleConstants.InfoFeedStudyType.PIVOT_POINT,
            ATRBAND = CQueryModuleConstants.InfoFeedStudyType.ATR,
            AROONINDICATOR = CQueryModuleConstants.InfoFeedStudyType.AROON,
            CHAIKINMONTHLY = CQueryModuleConstants.InfoFeedStudyType.CHAIKIN_MONEY_FLOW,
            VOLATILITYINDICATORS = CQueryModuleConstants.InfoFeedStudyType.HISTORICAL_VOLATILITY,
            BINOMIALPRICING = 101,
            MONTECARLOSIMULATION = 102,
            BLACKANDSHOLES = 103,
            PRMVOLATILITIES = 104,
            PRMSTDDEV = 105,
            PRMSIGMAZ = 106,
            PUTCALLRATIO = 107,
            VOLUMERATIO = 108,
            PRICERATIO = 109,
            PML = 110,
            DETRENDEDPRICEOSCILLATOR = 111,
            UPPERLOWER = 112,
            WILDERSRSI = 113,
            ACCUMULATIONDISTRIBUTIONLINE = 114,
            CHAIKINOSCILLATOR = 115,
            MEDIANAVERAGEPRICE = 116,
            ACCELARATION = 117
        }

        // The segments and instruments of the rows the data web service answers with (nSegmentId, nInstrumentType),
        // by the feed's segment ids (BSE 3, NSE 4, MCX 2, MCX-SX 34; the equity instrument 1, the derivatives 2), under
        // the names each piece uses. The answer's handler (CallBackOnMainThread) names NSE's equities NSE_FnO/
        // NSE_FUTIDX and BSE's THINLY_TRADED_SCRIPS: it makes their keys with the equity touchline's CreateKey.
        private enum enumFeedType { MCX = 2, BSECM = 3, NSECM = 4, MCXSE = 34 }
        private enum enumInstrumentType { NSECM_EQ = 1, NSECM_FAO = 2, BSECM_EQ = 1, MCXSX_EQ = 1, MCXSX_FUTIDX = 2, MCX_FUTCOM = 1 }
        private enum eSEGMENTID { MCX_FO = 2, BSECM = 3, NSE_FnO = 4, MCX_SX_EQ = 34 }
        private enum eFAOINSTRUMENT { NSE_FUTIDX = 1, NSE_FUTSTK = 2, MCX_FUTIDX = 1, MCXCD_FUTIDX = 1, MCXCD_FUTSTK = 2 }
        private enum eBSEINSTRUMENT { THINLY_TRADED_SCRIPS = 1 }
        private enum enumSegmentIdTypeS { MCX_COM = 2, BSE_CM = 3, NSE_CM = 4, MCX_SX_CM = 34 }
        private static class CInstrumentSelector
        {
            internal static class CAPM
            {
                internal static class MasterSelector
                {
                    internal enum enumInstrumentType { EQ = 1, FUTCOM = 1, FUTIDX = 2, FUTSTK = 2 }
                }
            }
        }
        // MCX-SX's equity series (its keys' market type): the normal market, 1.
        private static class enMcxSEEQSeries { internal const short EQ = 1; }
        private enum eDEPTH_SERIES : short { EQ = 1 }
        // The chart's segments (the key's first field) and the key's second field for MCX-SX's and NSE's equities
        // and currencies: the feed's segment ids (NSE currency 35, NCDEX 9, the forex 17) and instruments.
        private enum DATABASESEGMENTID { MCXCOMM = 2, BSE = 3, NSE = 4, NCDEX = 9, FX = 17, MCXSX = 34, NSE_CUR = 35 }
        private enum DATABASESEGMENTSCRIP { NSE_EQUITIES_EXCHANGE = 1, MCXSX_EQUITIES_EXCHANGE = 1, NSE_CUR_SCRIP = 2, MCXSX_CUR_EXCHANGE = 2 }
        // The Ichimoku lines a chart of a report condition draws (its indicator list, ':'-separated). No file gives
        // the numbers: the builder's study numbers of the lines.
        private static class CComBoBoxEnums
        {
            internal static class InstantChart
            {
                internal enum INSTANTCHART_TYPE
                {
                    TENKANSEN = CQueryModuleConstants.InfoFeedStudyType.TENKAN_SEN,
                    KIJUNSEN = CQueryModuleConstants.InfoFeedStudyType.KIJUN_SEN,
                    SENKOUSPANA = CQueryModuleConstants.InfoFeedStudyType.SENKOU_SPAN_A,
                    SENKOUSPANB = CQueryModuleConstants.InfoFeedStudyType.SENKOU_SPAN_B
                }
            }
        }
        // The report's privileges (its export to Excel): the strategy screener group and its export item. No file
        // gives the numbers: the query module's privilege group (34, the optimizer's) and the export action (5).
        private static class MENUITEMS
        {
            internal enum QUERY_MODULE_SUBMENUITEMS { QUERY_MODULE_STRATEGYSCREENER = 34, QUERY_MODULE_STRATEGY_EXPORTTOEXCEL = 5 }
        }

        // The log flags the report's pieces hand CErrorLog.WriteLog, under the names each piece uses: the UI log (3).
        private enum ERRORLEVEL : short { HIGH = 3 }
        private enum enumExceptionType : short { FORM_ERROR = 3 }
        private enum enumLogFlag : short { Open = 3 }
        private enum eERROR : short { STRATEGY_TRACKER = 3 }
        private enum EnumFileNames : short { CLocalReport = 3 }
    }
}
