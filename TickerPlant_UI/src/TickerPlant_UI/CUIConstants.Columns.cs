/*
 * Holds the column names and header texts that grids look up through CUIConstants, all as const
 * strings. Name constants give a column's key, and DISPLAY_NAME_ and TOOL_TIP_ constants give the
 * text a user sees. The first group carries values a caller already uses for the same column. The
 * rest spell out the words of the constant's name. Because these are const, each value is compiled
 * into its callers, so a caller in another assembly keeps the old text until it is rebuilt.
 */
using System;

namespace TickerPlant_UI
{
    /// <summary>
    /// Column names and header texts that the windows read as CUIConstants.TERMINAL_COLUMN_*; the same
    /// names that windows use bare stand in frmUIBase with the same values.
    /// </summary>
    public partial class CUIConstants
    {
        // Texts that a caller shows (the designer field whose Name it is, the literal another window uses for the same column, the caller's value).
        public const string TERMINAL_COLUMN_10MINS = "s10Mins"; // s10Mins.Name in FrmDashBoard.Designer.cs
        /// <summary>
        /// The dashboard period columns use the designer field name, with its s prefix, as the key.
        /// A column looked up by this string is found only while it still equals the Name the
        /// designer set.
        /// </summary>
        public const string TERMINAL_COLUMN_15MINS = "s15Mins"; // s15Mins.Name in FrmDashBoard.Designer.cs
        /// <summary>
        /// The value is plural ("s1Hours") while the constant's name is singular. It follows the
        /// designer's name, so changing the value to match the constant would lose the column.
        /// </summary>
        public const string TERMINAL_COLUMN_1HOUR = "s1Hours"; // s1Hours.Name in FrmDashBoard.Designer.cs
        public const string TERMINAL_COLUMN_30MINS = "s30Mins"; // s30Mins.Name in FrmDashBoard.Designer.cs
        public const string TERMINAL_COLUMN_5MINS = "s5Mins"; // s5Mins.Name in FrmDashBoard.Designer.cs
        public const string TERMINAL_COLUMN_BEARISH = "sBearish"; // sBearish.Name in FrmDashBoard.Designer.cs
        public const string TERMINAL_COLUMN_BULLISH = "sBullish"; // sBullish.Name in FrmDashBoard.Designer.cs
        public const string TERMINAL_COLUMN_DAILY = "sDaily"; // sDaily.Name in FrmDashBoard.Designer.cs
        /// <summary>
        /// A DISPLAY_NAME_ constant is header text, not a key. It can share its words with a key,
        /// as CompanyName does, but it is not used to find a column.
        /// </summary>
        public const string TERMINAL_COLUMN_DISPLAY_NAME_COMPANYNAME = "CompanyName"; // as in CFrmInsuranceLatestNAVReport.cs
        public const string TERMINAL_COLUMN_DISPLAY_NAME_DAILY = "Daily"; // as in CFrmStrategyBuilder.VolumeOIBollingerConditions.cs
        public const string TERMINAL_COLUMN_DISPLAY_NAME_TITLE = "Title"; // as in CFrmAUMReport.Designer.cs
        public const string TERMINAL_COLUMN_FTCODE = "FTCode"; // as in CInsuranceScripInfo.cs
        /// <summary>
        /// This is a short label ("ATM"), not a TERMINAL_COLUMN_ key, even though it sits among
        /// them.
        /// </summary>
        public const string INFOFEED_AT_THE_MONEY = "ATM"; // as in CCommonOptionCalFunctions.cs
        public const string TERMINAL_COLUMN_INSTRUMENT = "Instrument"; // as in CFrmNAVReport.cs
        public const string TERMINAL_COLUMN_KEY = "Key"; // as in CFrmMutualFundScreener.ColumnProfileExportAndVisualSettings.cs
        public const string TERMINAL_COLUMN_MAXDATETIME = "MaxDateTime"; // as in CFrmMutualFundRankingsLaggards.cs
        public const string TERMINAL_COLUMN_MAXTIMESTAMP = "MaxTimeStamp"; // as in CFrmProfileBasedMutualFund.cs
        public const string TERMINAL_COLUMN_NCLOSERATE = "nCloseRate"; // as in CMDITerminalApp.IntlForexMonthEndFwrcUpdate.cs
        public const string TERMINAL_COLUMN_NSEGMENTID = "nSegmentId"; // as in CFrmDebtMoneyBenchMarkRates.ChartMenu.cs
        public const string TERMINAL_COLUMN_NSTRIKE_PRICE = "nStrikePrice"; // as in CFrmDerivativeAllContracts.cs
        public const string TERMINAL_COLUMN_SCOMPANY_NAME = "sCompanyName"; // as in CFrmBankDepositRateMCLR.cs
        public const string TERMINAL_COLUMN_SDIFFERENT_PERIOD = "sDifferentPeriod"; // sDifferentPeriod.Name in FrmDashBoard.Designer.cs
        public const string TERMINAL_COLUMN_SEGMENT = "Segment"; // as in CFrmNAVReport.cs
        public const string TERMINAL_COLUMN_SERIES = "Series"; // as in CFrmDerivativeAllContracts.cs
        public const string TERMINAL_COLUMN_SERIESFORCHART = "SeriesForChart"; // as in CFrmProfileBasedMutualFund.cs
        public const string TERMINAL_COLUMN_SEXPIRY_DATE_VALUE = "sExpiryDateValue"; // as in CFrmDerivativeAllContracts.cs
        public const string TERMINAL_COLUMN_SINDICATOR = "sIndicator"; // sIndicator.Name in FrmDashBoard.Designer.cs
        /// <summary>
        /// This is the header text for the column whose key is on the next line. The two differ:
        /// the header has a space, and the key has an n prefix. Header text cannot stand in for the
        /// key.
        /// </summary>
        public const string TERMINAL_COLUMN_STOCK_SCREENER_DISPLAY_NAME_FACE_VALUE = "Face Value"; // as in CFrmStockScreenerConfig.ValidateFilters.cs
        public const string TERMINAL_COLUMN_STOCK_SCREENER_NAME_FACE_VALUE = "nFaceValue"; // nFaceValue.Name in FrmDerivativePricer.InitializeComponent.cs
        public const string TERMINAL_COLUMN_SYMBOL = "Symbol"; // as in CFrmDebtMoneyMarketStastics.VisualSettingsAndPrint.cs
        public const string TERMINAL_COLUMN_SYMBOLFORCHART = "SymbolForChart"; // as in CFrmMutualFundScreener.ColumnProfileExportAndVisualSettings.cs
        public const string TERMINAL_COLUMN_TOOL_TIP_EXCHANGE = "Exchange"; // as in CFrmDebtMoneySpreadAnalysis.Designer.cs
        public const string TERMINAL_COLUMN_TPILCODE = "TPILCode"; // as in CFrmNAVReport.cs
        public const string TERMINAL_COLUMN_WEEKLY = "sWeekly"; // sWeekly.Name in FrmDashBoard.Designer.cs

        // No caller shows the text: the words of the name (display texts: the words after DISPLAY_NAME_/TOOL_TIP_, spaced).
        public const string TERMINAL_COLUMN_15M_NASK_RATE = "15M_NASK_RATE";
        /// <summary>
        /// The bid and ask rate keys come in pairs for each tenor (15M, 27M, 3M, CASH, DEC1 to
        /// DEC3). Their values start with a digit, which is allowed in a string key but not in an
        /// identifier.
        /// </summary>
        public const string TERMINAL_COLUMN_15M_NBID_RATE = "15M_NBID_RATE";
        public const string TERMINAL_COLUMN_27M_NASK_RATE = "27M_NASK_RATE";
        public const string TERMINAL_COLUMN_27M_NBID_RATE = "27M_NBID_RATE";
        public const string TERMINAL_COLUMN_3M_NASK_RATE = "3M_NASK_RATE";
        public const string TERMINAL_COLUMN_3M_NBID_RATE = "3M_NBID_RATE";
        /// <summary>
        /// The value is the whole name in capitals with no separator. For this reason the matching
        /// display text on TERMINAL_COLUMN_DISPLAY_NAME_BSEPREWEEKHISTORY is the same string.
        /// </summary>
        public const string TERMINAL_COLUMN_BSEPREWEEKHISTORY = "BSEPREWEEKHISTORY";
        public const string TERMINAL_COLUMN_BSE_52WK_HIGHRATE = "BSE_52WK_HIGHRATE";
        public const string TERMINAL_COLUMN_BSE_52WK_LOWRATE = "BSE_52WK_LOWRATE";
        public const string TERMINAL_COLUMN_BSE_AVG = "BSE_AVG";
        public const string TERMINAL_COLUMN_BSE_LTP = "BSE_LTP";
        public const string TERMINAL_COLUMN_BUY_SELL_INDICATOR = "BUY_SELL_INDICATOR";
        public const string TERMINAL_COLUMN_CASH_NASK_RATE = "CASH_NASK_RATE";
        public const string TERMINAL_COLUMN_CASH_NBID_RATE = "CASH_NBID_RATE";
        /// <summary>
        /// Unlike its neighbours, this value is camel-cased ("CommodityName") and has no
        /// underscore. A lookup must use this exact form, not COMMODITY_NAME.
        /// </summary>
        public const string TERMINAL_COLUMN_COMMODITY_NAME = "CommodityName";
        public const string TERMINAL_COLUMN_COMMODITY_SYMBOL = "COMMODITY_SYMBOL";
        public const string TERMINAL_COLUMN_DEC1_NASK_RATE = "DEC1_NASK_RATE";
        public const string TERMINAL_COLUMN_DEC1_NBID_RATE = "DEC1_NBID_RATE";
        public const string TERMINAL_COLUMN_DEC2_NASK_RATE = "DEC2_NASK_RATE";
        public const string TERMINAL_COLUMN_DEC2_NBID_RATE = "DEC2_NBID_RATE";
        public const string TERMINAL_COLUMN_DEC3_NASK_RATE = "DEC3_NASK_RATE";
        public const string TERMINAL_COLUMN_DEC3_NBID_RATE = "DEC3_NBID_RATE";
        /// <summary>
        /// These headers go with the dashboard keys above. For example, the key s5Mins
        /// (TERMINAL_COLUMN_5MINS) pairs with the header "5 Min". Each header uses "Min" in the
        /// singular, while the key uses "Mins".
        /// </summary>
        public const string TERMINAL_COLUMN_DISPLAY_NAME_10MINS = "10 Min";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_15MINS = "15 Min";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_1HOUR = "1 Hour";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_30MINS = "30 Min";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_5MINS = "5 Min";
        /// <summary>
        /// Names written with no underscore give a header with no space, such as ASKPRICE. Only
        /// underscores in the name become spaces in the header text.
        /// </summary>
        public const string TERMINAL_COLUMN_DISPLAY_NAME_ASKPRICE = "ASKPRICE";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_BEARISH = "BEARISH";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_BIDPRICE = "BIDPRICE";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_BSEPREWEEKHISTORY = "BSEPREWEEKHISTORY";
        /// <summary>
        /// This header is the key TERMINAL_COLUMN_BSE_52WK_HIGHRATE with its underscores turned
        /// into spaces. The NSE, AVG and LTP headers below follow the same rule.
        /// </summary>
        public const string TERMINAL_COLUMN_DISPLAY_NAME_BSE_52WK_HIGHRATE = "BSE 52WK HIGHRATE";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_BSE_52WK_LOWRATE = "BSE 52WK LOWRATE";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_BSE_AVG = "BSE AVG";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_BSE_LTP = "BSE LTP";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_BULLISH = "BULLISH";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_CALL_VOLUME = "CALL VOLUME";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_DELTA = "DELTA";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_GAMMA = "GAMMA";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_HIGH_LOW = "HIGH LOW";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_IV = "IV";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_LTP_VS_PREWEEKHISTORY = "LTP VS PREWEEKHISTORY";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_MIN_AVERAGE = "MIN AVERAGE";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_MIN_LASTTRADEPRICE = "MIN LASTTRADEPRICE";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_NSEPREWEEKHISTORY = "NSEPREWEEKHISTORY";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_NSE_52WK_HIGHRATE = "NSE 52WK HIGHRATE";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_NSE_52WK_LOWRATE = "NSE 52WK LOWRATE";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_NSE_AVG = "NSE AVG";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_NSE_LTP = "NSE LTP";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_PREWEEKHISTORY = "PREWEEKHISTORY";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_PUT_VOLUME = "PUT VOLUME";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_RHO = "RHO";
        /// <summary>
        /// The header keeps the S that comes from the sDifferentPeriod key, because the text is
        /// formed from the constant's name rather than from the key's value.
        /// </summary>
        public const string TERMINAL_COLUMN_DISPLAY_NAME_SDIFFERENT_PERIOD = "SDIFFERENT PERIOD";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_SINDICATOR = "SINDICATOR";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_SMONTH = "SMONTH";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_THETA = "THETA";
        public const string TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY = "WEEKLY";
        /// <summary>
        /// This key and the ones after it are the underscore forms that go with the headers above.
        /// For example, LTP_VS_PREWEEKHISTORY pairs with "LTP VS PREWEEKHISTORY".
        /// </summary>
        public const string TERMINAL_COLUMN_INSTRUMENT_IDENTIFIER = "INSTRUMENT_IDENTIFIER";
        public const string TERMINAL_COLUMN_LTP_VS_PREWEEKHISTORY = "LTP_VS_PREWEEKHISTORY";
        public const string TERMINAL_COLUMN_MIN_AVERAGE = "MIN_AVERAGE";
        public const string TERMINAL_COLUMN_MIN_LASTTRADEPRICE = "MIN_LASTTRADEPRICE";
        /// <summary>
        /// The value is the same as TERMINAL_COLUMN_DISPLAY_NAME_NSEPREWEEKHISTORY. The two names
        /// can be swapped without any change in text, but one is a key and the other is a header.
        /// </summary>
        public const string TERMINAL_COLUMN_NSEPREWEEKHISTORY = "NSEPREWEEKHISTORY";
        public const string TERMINAL_COLUMN_NSE_52WK_HIGHRATE = "NSE_52WK_HIGHRATE";
        public const string TERMINAL_COLUMN_NSE_52WK_LOWRATE = "NSE_52WK_LOWRATE";
        public const string TERMINAL_COLUMN_NSE_AVG = "NSE_AVG";
        public const string TERMINAL_COLUMN_NSE_LTP = "NSE_LTP";
        public const string TERMINAL_COLUMN_PREWEEKHISTORY = "PREWEEKHISTORY";
        /// <summary>
        /// This is the last of the rate keys and has no matching header constant.
        /// </summary>
        public const string TERMINAL_COLUMN_SETTLEMENT_RATE = "SETTLEMENT_RATE";
    }
}
