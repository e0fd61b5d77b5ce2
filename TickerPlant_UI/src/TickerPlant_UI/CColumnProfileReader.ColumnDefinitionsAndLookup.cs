/*
 * Maps market watch column ids to their headers, alignments, types, default widths and CColumnPos
 * position fields, and uses that table to fill a CColumnInfo. The static table is searched by id
 * (FindColumn) or by header name (GetColumnId). SetColumn copies one entry into a slot and sets
 * the matching position field by reflection. GetColumnInfo builds a whole column set, either from
 * the fixed default id list or from the ColumnInfo nodes of the user's .pf XML file, read in
 * document order. Throughout, slot n holds the column whose position field is set to n + 1. The
 * reader's m_strUserID must be set before GetColumnInfo can work.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CColumnProfileReader
    {
        /// <summary>
        /// One market watch column: its id (the ColID a profile saves), its header, alignment, type
        /// (0 a number, 1 text), default width, and the CColumnPos field that holds its position.
        /// Taken from the market watch's own column table (046's SetMarketWatchColumnInfo), the names
        /// as the column profile window lists them and the widths it saves by default.
        /// </summary>
        private class CColumnDefinition
        {
            /// <summary>
            /// Lookup key. GetColumnInfo matches a profile's ColID against it, and SetColumn stores
            /// the id in the slot even when no entry has it.
            /// </summary>
            public int m_nId;
            /// <summary>
            /// Header text. SetColumn stores it as ASCII bytes in m_btName, and GetColumnId matches
            /// user-given names against it, ignoring case.
            /// </summary>
            public string m_strName;
            public HorizontalAlignment m_Alignment;
            /// <summary>
            /// Copied into the slot's m_nType. The table below uses only 0 and 1.
            /// </summary>
            public int m_nType;
            /// <summary>
            /// Used for slots filled by the default branch and by GetColumnId, and returned by
            /// GetDefaultWidth. Columns read from a profile take the saved Width attribute instead.
            /// </summary>
            public int m_nDefaultWidth;
            /// <summary>
            /// Null when CColumnPos has no public field with the given name; SetColumn then leaves
            /// the position unset.
            /// </summary>
            public FieldInfo m_objPosField;

            public CColumnDefinition(int f_nId, string f_strName, HorizontalAlignment f_Alignment, int f_nType, int f_nDefaultWidth, string f_strPosField)
            {
                m_nId = f_nId;
                m_strName = f_strName;
                m_Alignment = f_Alignment;
                m_nType = f_nType;
                m_nDefaultWidth = f_nDefaultWidth;
                // Resolved once, while the static table is built, so later SetColumn calls need no
                // name lookup. Type.GetField returns null rather than throwing when the name does
                // not match a public field.
                m_objPosField = typeof(CColumnPos).GetField(f_strPosField);
            }
        }

        /// <summary>
        /// Ids rise from 100 to 306; 123, 124, 128 and 129 are absent. Lookups scan in this order,
        /// so if an id or name appeared twice, only its first entry would be found. The separator
        /// columns get a default width of 3. The user columns Col1 to Col10 sit in two ranges:
        /// 130–134 and 296–300.
        /// </summary>
        private static readonly CColumnDefinition[] m_objColumnDefinitions = new CColumnDefinition[]
        {
            new CColumnDefinition(100, "Exch.", HorizontalAlignment.Left, 1, 70, "MARKETWATCH_EXCHANGE_POS"),
            new CColumnDefinition(101, "Inst.", HorizontalAlignment.Left, 1, 100, "MARKETWATCH_INSTRUMENT_TYPE_POS"),
            new CColumnDefinition(102, "Descr.", HorizontalAlignment.Left, 1, 120, "MARKETWATCH_SYMBOL_INFO_POS"),
            new CColumnDefinition(103, "Symbol", HorizontalAlignment.Left, 1, 100, "MARKETWATCH_SYMBOL_POS"),
            new CColumnDefinition(104, "Time", HorizontalAlignment.Center, 1, 80, "MARKETWATCH_TIME_POS"),
            new CColumnDefinition(105, "Scrip Code", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_SCRIPCODE_POS"),
            new CColumnDefinition(106, "Group", HorizontalAlignment.Left, 1, 60, "MARKETWATCH_SER_GROUP_POS"),
            new CColumnDefinition(107, "Bid Qty", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_BUY_QTY_POS"),
            new CColumnDefinition(108, "Bid", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_BUY_PRICE_POS"),
            new CColumnDefinition(109, "Ask", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_ASK_PRICE_POS"),
            new CColumnDefinition(110, "Ask Qty", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_ASK_QTY_POS"),
            new CColumnDefinition(111, "LTP", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_LAST_TRADED_PRICE_POS"),
            new CColumnDefinition(112, "NetChg", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_NETCHANGE_POS"),
            new CColumnDefinition(113, "%Chg", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_PERCENTAGECHANGE_POS"),
            new CColumnDefinition(114, "Volume", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_VOLUME_IN_THOUSAND_POS"),
            new CColumnDefinition(115, "OI", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_OPEN_INT_POS"),
            new CColumnDefinition(116, "Open", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_OPEN_POS"),
            new CColumnDefinition(117, "High", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_HIGH_POS"),
            new CColumnDefinition(118, "Low", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_LOW_POS"),
            new CColumnDefinition(119, "Close", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_CLOSE_POS"),
            new CColumnDefinition(120, "Expiry", HorizontalAlignment.Left, 0, 100, "MARKETWATCH_EXPIRY_DATE_POS"),
            new CColumnDefinition(121, "Stk Price", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_STRIKE_PRICE_POS"),
            new CColumnDefinition(122, "Opt. Type", HorizontalAlignment.Left, 0, 60, "MARKETWATCH_OPTION_TYPE_POS"),
            new CColumnDefinition(125, "Last Traded Time", HorizontalAlignment.Center, 0, 140, "MARKETWATCH_LAST_TRADED_TIME_POS"),
            new CColumnDefinition(126, "PQU", HorizontalAlignment.Left, 0, 80, "MARKETWATCH_PRICE_QUOTATION_UNIT_POS"),
            new CColumnDefinition(127, "Inst. Name", HorizontalAlignment.Left, 1, 100, "MARKETWATCH_INSTRUMENT_NAME_POS"),
            new CColumnDefinition(130, "Col1", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_USER_COLUMN1_POS"),
            new CColumnDefinition(131, "Col2", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_USER_COLUMN2_POS"),
            new CColumnDefinition(132, "Col3", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_USER_COLUMN3_POS"),
            new CColumnDefinition(133, "Col4", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_USER_COLUMN4_POS"),
            new CColumnDefinition(134, "Col5", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_USER_COLUMN5_POS"),
            new CColumnDefinition(135, "LTY", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_LTY_POS"),
            new CColumnDefinition(136, "52WkHigh", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_52_WEEK_HIGH_POS"),
            new CColumnDefinition(137, "52WkLow", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_52_WEEK_LOW_POS"),
            new CColumnDefinition(138, "Prev.OI", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_PREVIOUS_OPEN_INTEREST_POS"),
            new CColumnDefinition(139, "NetChgOI", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_NET_CHANGE_OPEN_INTEREST_POS"),
            new CColumnDefinition(140, "%ChgOI", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS"),
            new CColumnDefinition(141, "Date-Time", HorizontalAlignment.Center, 0, 130, "MARKETWATCH_DATE_TIME_POS"),
            new CColumnDefinition(142, "SeparatorCol1", HorizontalAlignment.Center, 1, 3, "MARKETWATCH_SEPARATOR_COLUMN1_POS"),
            new CColumnDefinition(143, "SeparatorCol2", HorizontalAlignment.Center, 1, 3, "MARKETWATCH_SEPARATOR_COLUMN2_POS"),
            new CColumnDefinition(144, "SeparatorCol3", HorizontalAlignment.Center, 1, 3, "MARKETWATCH_SEPARATOR_COLUMN3_POS"),
            new CColumnDefinition(145, "SeparatorCol4", HorizontalAlignment.Center, 1, 3, "MARKETWATCH_SEPARATOR_COLUMN4_POS"),
            new CColumnDefinition(146, "SeparatorCol5", HorizontalAlignment.Center, 1, 3, "MARKETWATCH_SEPARATOR_COLUMN5_POS"),
            new CColumnDefinition(147, "Coupon Rate", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_COUPON_RATE_POS"),
            new CColumnDefinition(148, "Maturity Date", HorizontalAlignment.Center, 1, 60, "MARKETWATCH_MATURITY_DATE_POS"),
            new CColumnDefinition(149, "Source", HorizontalAlignment.Left, 1, 60, "MARKETWATCH_SOURCE_POS"),
            new CColumnDefinition(150, "SSymbol", HorizontalAlignment.Left, 1, 60, "MARKETWATCH_SHORT_SYMBOL_POS"),
            new CColumnDefinition(151, "SSource", HorizontalAlignment.Left, 1, 60, "MARKETWATCH_SHORT_SOURCE_POS"),
            new CColumnDefinition(152, "Yield Ask", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_YIELD_ASK_POS"),
            new CColumnDefinition(153, "Yield Bid", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_YIELD_BUY_POS"),
            new CColumnDefinition(154, "ATP", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_ATP_POS"),
            new CColumnDefinition(155, "Value(Mln)", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_VALUE_POS"),
            new CColumnDefinition(156, "LTQ", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_LTQ_POS"),
            new CColumnDefinition(157, "Prev Open", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_PREV_OPEN_POS"),
            new CColumnDefinition(158, "Prev High", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_PREV_HIGH_POS"),
            new CColumnDefinition(159, "Prev Low", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_PREV_LOW_POS"),
            new CColumnDefinition(160, "Prev Vol", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_PREV_VOLUME_POS"),
            new CColumnDefinition(161, "Face Val(Rs.)", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_FACE_VALUE_POS"),
            new CColumnDefinition(162, "Issue Date", HorizontalAlignment.Left, 0, 100, "MARKETWATCH_ISSUE_DATE_POS"),
            new CColumnDefinition(163, "Last IP Date", HorizontalAlignment.Left, 0, 100, "MARKETWATCH_LAST_IP_DATE_POS"),
            new CColumnDefinition(164, "Next IP Date", HorizontalAlignment.Left, 0, 100, "MARKETWATCH_NEXT_IP_DATE_POS"),
            new CColumnDefinition(165, "ISIN", HorizontalAlignment.Left, 1, 100, "MARKETWATCH_ISIN_POS"),
            new CColumnDefinition(166, "Ratings", HorizontalAlignment.Left, 1, 100, "MARKETWATCH_CREDIT_RATINGS_POS"),
            new CColumnDefinition(167, "FREQ.", HorizontalAlignment.Left, 1, 100, "MARKETWATCH_COUPON_FREQUENCY_POS"),
            new CColumnDefinition(168, "Weighted Close", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_WEIGHTED_CLOSE_PRICE_POS"),
            new CColumnDefinition(169, "Typical Price", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_TYPICAL_PRICE_POS"),
            new CColumnDefinition(170, "Median Price", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_MEDIAN_PRICE_POS"),
            new CColumnDefinition(171, "EPS TTM", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_EPSTTM_POS"),
            new CColumnDefinition(172, "NetSales TTM(Crs)", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_NET_SALES_TTM_POS"),
            new CColumnDefinition(173, "No of Shares", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_NO_OF_SHARE_POS"),
            new CColumnDefinition(174, "Book Val", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_BOOK_VALUE_POS"),
            new CColumnDefinition(175, "52WkHigh Date", HorizontalAlignment.Left, 0, 120, "MARKETWATCH_WEEK52_HIGH_MSGTIMESTAMP_POS"),
            new CColumnDefinition(176, "52WkLow Date", HorizontalAlignment.Left, 0, 120, "MARKETWATCH_WEEK52_LOW_MSGTIMESTAMP_POS"),
            new CColumnDefinition(177, "P/E Ratio", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_PE_RATIO_POS"),
            new CColumnDefinition(178, "P/S Ratio", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_PS_RATIO_POS"),
            new CColumnDefinition(179, "P/B Ratio", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_PRICE_BOOK_POS"),
            new CColumnDefinition(180, "M.Cap(Mln)", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_MARKET_CAP_POS"),
            new CColumnDefinition(181, "News Indicator", HorizontalAlignment.Right, 1, 60, "MARKETWATCH_NEWS_INDICATOR_POS"),
            new CColumnDefinition(182, "Tenor", HorizontalAlignment.Left, 1, 100, "MARKETWATCH_PERIOD_POS"),
            new CColumnDefinition(183, "Mid Yield", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_MID_YIELD_POS"),
            new CColumnDefinition(184, "Mid Price", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_MID_PRICE_POS"),
            new CColumnDefinition(185, "Settlement Date", HorizontalAlignment.Center, 0, 130, "MARKETWATCH_SETTLEMENT_DATE_POS"),
            new CColumnDefinition(186, "Settlement Price", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_SETTLEMENT_PRICE_POS"),
            new CColumnDefinition(187, "Product Month", HorizontalAlignment.Left, 0, 100, "MARKETWATCH_CONTRACT_MONTH_POS"),
            new CColumnDefinition(188, "Market Lot", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_MARKET_LOT_POS"),
            new CColumnDefinition(189, "WAP", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_WAP_POS"),
            new CColumnDefinition(190, "WAY", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_WAY_POS"),
            new CColumnDefinition(191, "Spd Over GS", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_SPREAD_OVER_GSEC_POS"),
            new CColumnDefinition(192, "GS Base Yield", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_GSEC_BASE_YIELD_POS"),
            new CColumnDefinition(193, "Country", HorizontalAlignment.Left, 0, 60, "MARKETWATCH_COUNTRY_POS"),
            new CColumnDefinition(194, "Forecast", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_FORECAST_POS"),
            new CColumnDefinition(195, "Event Time", HorizontalAlignment.Center, 0, 130, "MARKETWATCH_EVENT_TIME_POS"),
            new CColumnDefinition(196, "Effective Date", HorizontalAlignment.Center, 0, 130, "MARKETWATCH_EFFECTIVE_DATE_POS"),
            new CColumnDefinition(197, "Company", HorizontalAlignment.Left, 0, 130, "MARKETWATCH_COMPANY_NAME_POS"),
            new CColumnDefinition(198, "No of Trades", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_NO_OF_TRADES_POS"),
            new CColumnDefinition(199, "HeadLine", HorizontalAlignment.Left, 1, 300, "MARKETWATCH_HEADLINE_POS"),
            new CColumnDefinition(200, "Prev Settlement Price", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_PREV_SETTLEMENT_PRICE_POS"),
            new CColumnDefinition(201, "Prev ATP", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_PREVIOUS_ATP_POS"),
            new CColumnDefinition(202, "Prev Value(Mln)", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_PREVIOUS_VALUE_POS"),
            new CColumnDefinition(203, "PrevToPrevOI", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_PREVIOUSTOPREVIOUSDAYOI_POS"),
            new CColumnDefinition(204, "PrevNetChgOI", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_PREVIOUSNETCHANGEINOI_POS"),
            new CColumnDefinition(205, "Prev%ChgOI", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_PREVIOUSPERCENTCHANGEINOI_POS"),
            new CColumnDefinition(206, "PrevNetChg", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_PREVIOUSNETCHANGE_POS"),
            new CColumnDefinition(207, "Prev%Chg", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_PREVIOUSPERCENTCHANGE_POS"),
            new CColumnDefinition(208, "Sector", HorizontalAlignment.Left, 0, 130, "MARKETWATCH_SECTOR_NAME_POS"),
            new CColumnDefinition(209, "Last30MinsVolume", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_LAST30MINSVOLUME_POS"),
            new CColumnDefinition(210, "Last30MinsATP", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_30MINSVALUEATP_POS"),
            new CColumnDefinition(211, "Last30MinsOI", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_LAST30MINSOI_POS"),
            new CColumnDefinition(212, "Last1HrVolume", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_LAST1HRVOLUME_POS"),
            new CColumnDefinition(213, "Last1HrATP", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_1HRVALUEATP_POS"),
            new CColumnDefinition(214, "Last1HrOI", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_LAST1HROI_POS"),
            new CColumnDefinition(215, "Prev Deliverable Qty", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_PREV_DELI_QTY_POS"),
            new CColumnDefinition(216, "Prev Beta", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_PREV_BETA_POS"),
            new CColumnDefinition(217, "TBQ", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_TBQ_POS"),
            new CColumnDefinition(218, "TAQ", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_TAQ_POS"),
            new CColumnDefinition(219, "Life Time High", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_LIFE_TIME_HIGH_POS"),
            new CColumnDefinition(220, "Life Time Low", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_LIFE_TIME_LOW_POS"),
            new CColumnDefinition(221, "Life Time High Date", HorizontalAlignment.Left, 0, 100, "MARKETWATCH_LIFE_TIME_HIGH_MSGTIMESTAMP_POS"),
            new CColumnDefinition(222, "Life Time Low Date", HorizontalAlignment.Left, 0, 100, "MARKETWATCH_LIFE_TIME_LOW_MSGTIMESTAMP_POS"),
            new CColumnDefinition(223, "BuyVolume", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_BUY_VOLUME_POS"),
            new CColumnDefinition(224, "SellVolume", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_SELL_VOLUME_POS"),
            new CColumnDefinition(225, "PrevToPrevClose", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_PREVIOUSTOPREVIOUSDAYCLOSE_POS"),
            new CColumnDefinition(226, "Hist LTP", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_HISTORICAL_LTP_POS"),
            new CColumnDefinition(227, "Hist OI", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_HISTORICAL_OI_POS"),
            new CColumnDefinition(228, "Div Ex.Date", HorizontalAlignment.Left, 0, 100, "MARKETWATCH_DIVIDEND_EXP_DATE_POS"),
            new CColumnDefinition(229, "Div RecordDate", HorizontalAlignment.Left, 0, 100, "MARKETWATCH_DIVIDEND_RECORD_DATE_POS"),
            new CColumnDefinition(230, "Div DeclaredDate", HorizontalAlignment.Left, 0, 100, "MARKETWATCH_DIVIDEND_DEC_DATE_POS"),
            new CColumnDefinition(231, "Annual DPS", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_DIVIDEND_ANNUAL_PER_SHARE_POS"),
            new CColumnDefinition(232, "Last DPS", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_DIVIDEND_LAST_PER_SHARE_POS"),
            new CColumnDefinition(233, "Next CorpType", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_DIVIDEND_NEXT_CORP_TYPE_POS"),
            new CColumnDefinition(234, "Next CorpDate", HorizontalAlignment.Left, 0, 100, "MARKETWATCH_DIVIDEND_NEXT_CORP_DATE_POS"),
            new CColumnDefinition(235, "N.Profit In Crs(Jan-Mar)", HorizontalAlignment.Right, 0, 142, "MARKETWATCH_N_PROFIT_JAN_MAR_POS"),
            new CColumnDefinition(236, "N.Profit In Crs(Apr-Jun)", HorizontalAlignment.Right, 0, 142, "MARKETWATCH_N_PROFIT_APR_JUN_POS"),
            new CColumnDefinition(237, "N.Profit In Crs(Jul-Sep)", HorizontalAlignment.Right, 0, 142, "MARKETWATCH_N_PROFIT_JUL_SEP_POS"),
            new CColumnDefinition(238, "N.Profit In Crs(Oct-Dec)", HorizontalAlignment.Right, 0, 142, "MARKETWATCH_N_PROFIT_OCT_DEC_POS"),
            new CColumnDefinition(239, "GPM %(Jan-Mar)", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_GPM_PERCENT_JAN_MAR_POS"),
            new CColumnDefinition(240, "GPM %(Apr-Jun)", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_GPM_PERCENT_APR_JUN_POS"),
            new CColumnDefinition(241, "GPM %(Jul-Sep)", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_GPM_PERCENT_JUL_SEP_POS"),
            new CColumnDefinition(242, "GPM %(Oct-Dec)", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_GPM_PERCENT_OCT_DEC_POS"),
            new CColumnDefinition(243, "NPM %(Jan-Mar)", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_NPM_PERCENT_JAN_MAR_POS"),
            new CColumnDefinition(244, "NPM %(Apr-Jun)", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_NPM_PERCENT_APR_JUN_POS"),
            new CColumnDefinition(245, "NPM %(Jul-Sep)", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_NPM_PERCENT_JUL_SEP_POS"),
            new CColumnDefinition(246, "NPM %(Oct-Dec)", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_NPM_PERCENT_OCT_DEC_POS"),
            new CColumnDefinition(247, "N.Sales In Crs(Jan-Mar)", HorizontalAlignment.Right, 0, 142, "MARKETWATCH_N_SALES_JAN_MAR_POS"),
            new CColumnDefinition(248, "N.Sales In Crs(Apr-Jun)", HorizontalAlignment.Right, 0, 142, "MARKETWATCH_N_SALES_APR_JUN_POS"),
            new CColumnDefinition(249, "N.Sales In Crs(Jul-Sep)", HorizontalAlignment.Right, 0, 142, "MARKETWATCH_N_SALES_JUL_SEP_POS"),
            new CColumnDefinition(250, "N.Sales In Crs(Oct-Dec)", HorizontalAlignment.Right, 0, 142, "MARKETWATCH_N_SALES_OCT_DEC_POS"),
            new CColumnDefinition(251, "EPS(Jan-Mar)", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_EPS_JAN_MAR_POS"),
            new CColumnDefinition(252, "EPS(Apr-Jun)", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_EPS_APR_JUN_POS"),
            new CColumnDefinition(253, "EPS(Jul-Sep)", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_EPS_JUL_SEP_POS"),
            new CColumnDefinition(254, "EPS(Oct-Dec)", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_EPS_OCT_DEC_POS"),
            new CColumnDefinition(255, "SHP %(Promoter)", HorizontalAlignment.Right, 0, 120, "MARKETWATCH_SHP_PERCENT_PROMOTER_POS"),
            new CColumnDefinition(256, "SHP %(Institutions)", HorizontalAlignment.Right, 0, 130, "MARKETWATCH_SHP_PERCENT_INSTITUTIONS_POS"),
            new CColumnDefinition(257, "SHP %(MF)", HorizontalAlignment.Right, 0, 100, "MARKETWATCH_SHP_PERCENT_MF_POS"),
            new CColumnDefinition(258, "SHP %(Insurance)", HorizontalAlignment.Right, 0, 130, "MARKETWATCH_SHP_PERCENT_INSURANCE_POS"),
            new CColumnDefinition(259, "SHP %(GOI)", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_SHP_PERCENT_GOI_POS"),
            new CColumnDefinition(260, "SHP %(FII)", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_SHP_PERCENT_FII_POS"),
            new CColumnDefinition(261, "SHP %(Individual)", HorizontalAlignment.Right, 0, 130, "MARKETWATCH_SHP_PERCENT_INDIVIDUAL_POS"),
            new CColumnDefinition(262, "SHP %(Corporates)", HorizontalAlignment.Right, 0, 130, "MARKETWATCH_SHP_PERCENT_CORPORATES_POS"),
            new CColumnDefinition(263, "SHP %(NRI/OCB)", HorizontalAlignment.Right, 0, 130, "MARKETWATCH_SHP_PERCENT_NRI_OCB_POS"),
            new CColumnDefinition(264, "SHP %(FDI)", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_SHP_PERCENT_FDI_POS"),
            new CColumnDefinition(265, "SHP %(Custodians)", HorizontalAlignment.Right, 0, 130, "MARKETWATCH_SHP_PERCENT_CUSTODIANS_POS"),
            new CColumnDefinition(266, "SHP %(Other)", HorizontalAlignment.Right, 0, 130, "MARKETWATCH_SHP_PERCENT_OTHER_POS"),
            new CColumnDefinition(267, "Div Pay Date", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_DIV_PAY_DATE_POS"),
            new CColumnDefinition(268, "WkOpen", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_CALN_WK_OPEN_PRICE_POS"),
            new CColumnDefinition(269, "WkHigh", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_CALN_WK_HIGH_PRICE_POS"),
            new CColumnDefinition(270, "WkLow", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_CALN_WK_LOW_PRICE_POS"),
            new CColumnDefinition(271, "Prev.WkClose", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_CALN_WK_CLOSE_PRICE_POS"),
            new CColumnDefinition(272, "Mth.Open", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_MONTH_OPEN_PRICE_POS"),
            new CColumnDefinition(273, "Mth.High", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_MONTH_HIGN_PRICE_POS"),
            new CColumnDefinition(274, "Mth.Low", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_MONTH_LOW_PRICE_POS"),
            new CColumnDefinition(275, "Prev.Mth.Close", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_MONTH_CLOSE_PRICE_POS"),
            new CColumnDefinition(276, "P/C Ratio", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_PC_RATIO_POS"),
            new CColumnDefinition(277, "P/C Ratio(Cum.)", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_PC_RATIO_CUM_POS"),
            new CColumnDefinition(278, "Dated Column1", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_DATED_COLUMN1_POS"),
            new CColumnDefinition(279, "Dated Column2", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_DATED_COLUMN2_POS"),
            new CColumnDefinition(280, "Dated Column3", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_DATED_COLUMN3_POS"),
            new CColumnDefinition(281, "Dated Column4", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_DATED_COLUMN4_POS"),
            new CColumnDefinition(282, "Dated Column5", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_DATED_COLUMN5_POS"),
            new CColumnDefinition(283, "20DMA", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_20DMA_POS"),
            new CColumnDefinition(284, "50DMA", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_50DMA_POS"),
            new CColumnDefinition(285, "100DMA", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_100DMA_POS"),
            new CColumnDefinition(286, "200DMA", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_200DMA_POS"),
            new CColumnDefinition(287, "Var%", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_VARRATES_POS"),
            new CColumnDefinition(288, "HighestCE OI", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_HIGHEST_CE_OPEN_INTEREST_POS"),
            new CColumnDefinition(289, "HighestCE Stk Price", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_HIGHEST_CE_STRIKE_PRICE_POS"),
            new CColumnDefinition(290, "Second HighestCE OI", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_SECOND_HIGHEST_CE_OPEN_INTEREST_POS"),
            new CColumnDefinition(291, "Second HighestCE Stk Price", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_SECOND_HIGHEST_CE_STRIKE_PRICE_POS"),
            new CColumnDefinition(292, "HighestPE OI", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_HIGHEST_PE_OPEN_INTEREST_POS"),
            new CColumnDefinition(293, "HighestPE Stk Price", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_HIGHEST_PE_STRIKE_PRICE_POS"),
            new CColumnDefinition(294, "Second HighestPE OI", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_SECOND_HIGHEST_PE_OPEN_INTEREST_POS"),
            new CColumnDefinition(295, "Second HighestPE Stk Price", HorizontalAlignment.Right, 0, 80, "MARKETWATCH_SECOND_HIGHEST_PE_STRIKE_PRICE_POS"),
            new CColumnDefinition(296, "Col6", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_USER_COLUMN6_POS"),
            new CColumnDefinition(297, "Col7", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_USER_COLUMN7_POS"),
            new CColumnDefinition(298, "Col8", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_USER_COLUMN8_POS"),
            new CColumnDefinition(299, "Col9", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_USER_COLUMN9_POS"),
            new CColumnDefinition(300, "Col10", HorizontalAlignment.Right, 0, 60, "MARKETWATCH_USER_COLUMN10_POS"),
            new CColumnDefinition(301, "RSI 14", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_RSI_14_POS"),
            new CColumnDefinition(302, "Prev.WkHigh", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_PREVWEEK_HIGH_PRICE_POS"),
            new CColumnDefinition(303, "Prev.WkLow", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_PREVWEEK_LOW_PRICE_POS"),
            new CColumnDefinition(304, "Prev.MthHigh", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_PREVMONTH_HIGH_PRICE_POS"),
            new CColumnDefinition(305, "Prev.MthLow", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_PREVMONTH_LOW_PRICE_POS"),
            new CColumnDefinition(306, "5 Days Volume Average", HorizontalAlignment.Right, 0, 90, "MARKETWATCH_5DAYS_VOLAVG_POS")
        };

        /// <summary>
        /// Columns of the market watch when no profile is chosen (an empty name or a profile file that
        /// is not there): the first block of GetAvailableColumns, from "Exch." to "Close".
        /// </summary>
        private static readonly int[] m_nDefaultColumnIds = new int[]
        {
            100, 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111, 135, 112, 113, 114, 115, 116, 117, 118, 119
        };

        /// <summary>
        /// The width a column gets when no width was saved for it (0 for an unknown id); the column
        /// profile window fills its column info with it.
        /// </summary>
        internal static int GetDefaultWidth(int f_nColumnId)
        {
            // Example: id 141 ("Date-Time") gives 130, while id 123, which has no entry, gives 0.
            CColumnDefinition l_objDefinition = FindColumn(f_nColumnId);
            return l_objDefinition == null ? 0 : l_objDefinition.m_nDefaultWidth;
        }

        /// <summary>
        /// Linear scan of the table in order; returns the first entry with the id, or null when
        /// none has it. Callers that trust the result must pass ids known to be in the table.
        /// </summary>
        private static CColumnDefinition FindColumn(int f_nColumnId)
        {
            foreach (CColumnDefinition l_objDefinition in m_objColumnDefinitions)
            {
                if (l_objDefinition.m_nId == f_nColumnId)
                {
                    return l_objDefinition;
                }
            }
            return null;
        }

        /// <summary>
        /// Writes column f_nColumnId into slot f_nSlot: header, alignment, type and id, and sets its
        /// position field to f_nSlot + 1 (positions count from 1). An unknown id only gets its id.
        /// </summary>
        internal static void SetColumn(CColumnInfo f_objColumnInfo, int f_nSlot, int f_nColumnId)
        {
            // The slot index is not range-checked here. An index past m_objColumnAttr throws, as
            // does a null element when its id is assigned.
            CColumnAttributes l_objAttributes = f_objColumnInfo.m_objColumnAttr[f_nSlot];
            // The id is written before the lookup, so even an unknown id is recorded in the slot.
            l_objAttributes.m_nColoumnId = f_nColumnId;
            CColumnDefinition l_objDefinition = FindColumn(f_nColumnId);
            if (l_objDefinition == null)
            {
                // For an unknown id the slot keeps whatever header, alignment, type and position
                // it held before; only its id changes.
                return;
            }
            // ASCII encoding turns any non-ASCII character into '?'. The table's names use only
            // ASCII characters.
            l_objAttributes.m_btName = Encoding.ASCII.GetBytes(l_objDefinition.m_strName);
            l_objAttributes.m_Alignment = l_objDefinition.m_Alignment;
            l_objAttributes.m_nType = l_objDefinition.m_nType;
            // Skipped when the field name did not resolve. Position fields of columns not written
            // in this call are never reset, so they keep earlier values.
            if (l_objDefinition.m_objPosField != null)
            {
                // Example: SetColumn(info, 0, 111) sets MARKETWATCH_LAST_TRADED_PRICE_POS to 1.
                // FieldInfo.SetValue throws if the field's type cannot take an int.
                l_objDefinition.m_objPosField.SetValue(f_objColumnInfo.m_objColumnPos, f_nSlot + 1);
            }
        }

        /// <summary>
        /// Fills f_objColumnInfo from the profile file "&lt;startup&gt;\&lt;user&gt;\COLUMNPROFILE\&lt;name&gt;.pf" that the
        /// column profile window saves: one ColumnInfo node per column, in the order shown, with its
        /// ColID, DisplayName, Formula, Width, SortedOn and Freezedtill. With an empty name or no such
        /// file the default columns are given. Returns 0, or -1 when the user is unknown or the file
        /// cannot be read (the column info then keeps what it held).
        /// </summary>
        public short GetColumnInfo(string f_strColumnProfileName, ref CColumnInfo f_objColumnInfo)
        {
            // Checked before anything else. A null user id returns -1 without creating or touching
            // the column info.
            if (m_strUserID == null)
            {
                return -1;
            }
            if (f_objColumnInfo == null)
            {
                // A null argument is replaced by a fresh CColumnInfo, which the caller receives
                // through the ref parameter.
                f_objColumnInfo = new CColumnInfo();
            }
            // A null name becomes an empty string, and surrounding spaces are removed, so both
            // null and "  " lead to the default branch.
            string l_strProfileName = f_strColumnProfileName == null ? "" : f_strColumnProfileName.Trim();
            // Example: with user "abc" and profile " Day ", the path becomes the startup path +
            // \abc\COLUMNPROFILE\Day.pf.
            string l_strProfilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserID + @"\COLUMNPROFILE\" + l_strProfileName + ".pf";
            try
            {
                if (l_strProfileName == "" || !File.Exists(l_strProfilePath))
                {
                    // Slot and column order follow m_nDefaultColumnIds, so LTY (135) lands in slot
                    // 12, between LTP and NetChg. The list holds 21 ids, so m_objColumnAttr must
                    // have at least 21 slots; a shorter array throws and the catch returns -1.
                    int l_nSlot = 0;
                    foreach (int l_nColumnId in m_nDefaultColumnIds)
                    {
                        SetColumn(f_objColumnInfo, l_nSlot, l_nColumnId);
                        CColumnAttributes l_objAttributes = f_objColumnInfo.m_objColumnAttr[l_nSlot];
                        // The display name starts as a separate copy of the header bytes, so
                        // changing one array later does not change the other.
                        l_objAttributes.m_btDisplayName = (byte[])l_objAttributes.m_btName.Clone();
                        // FindColumn cannot return null here, because every id in the default list
                        // has a table entry.
                        l_objAttributes.m_nWidth = FindColumn(l_nColumnId).m_nDefaultWidth;
                        // Default columns carry an empty formula token.
                        l_objAttributes.m_objToken = new Token("");
                        l_nSlot++;
                    }
                    // Set to 21 for the default list. Slots past that count are left as they were.
                    f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nSlot;
                    return 0;
                }

                // Read through a stream: the path names the same file that File.Exists sees and the
                // profile window's XmlTextWriter wrote (XmlDocument.Load(string) would take it as a URL).
                XmlDocument l_objDocument = new XmlDocument();
                // The using block closes the file before the nodes are walked.
                using (FileStream l_objStream = new FileStream(l_strProfilePath, FileMode.Open, FileAccess.Read))
                {
                    l_objDocument.Load(l_objStream);
                }
                // Serves both as the next slot index and as the number of columns accepted so far.
                int l_nCount = 0;
                foreach (XmlNode l_objNode in l_objDocument.DocumentElement.ChildNodes)
                {
                    // Comments, whitespace and elements with other names are skipped without using
                    // a slot. ColumnInfo nodes beyond the array's capacity are also dropped
                    // silently instead of throwing.
                    if (l_objNode.NodeType != XmlNodeType.Element || l_objNode.Name != "ColumnInfo"
                        || l_nCount >= f_objColumnInfo.m_objColumnAttr.Length)
                    {
                        continue;
                    }
                    // A missing ColID gives 0, which has no entry, so the slot gets only that id.
                    // An empty or non-numeric ColID throws FormatException; the catch then returns
                    // -1, but the slots of earlier nodes stay written.
                    int l_nColumnId = Convert.ToInt32(GetAttribute(l_objNode, "ColID", "0"));
                    SetColumn(f_objColumnInfo, l_nCount, l_nColumnId);
                    CColumnAttributes l_objAttributes = f_objColumnInfo.m_objColumnAttr[l_nCount];
                    // The saved display name is kept apart from the header set by SetColumn, so a
                    // renamed column still keeps its original header in m_btName.
                    l_objAttributes.m_btDisplayName = Encoding.ASCII.GetBytes(GetAttribute(l_objNode, "DisplayName", ""));
                    l_objAttributes.m_objToken = new Token(GetAttribute(l_objNode, "Formula", ""));
                    // A missing Width gives 0. Unlike the default branch, there is no fallback to
                    // the table's default width here.
                    l_objAttributes.m_nWidth = Convert.ToInt32(GetAttribute(l_objNode, "Width", "0"));
                    // SortedOn and Freezedtill are parsed as Int16, so a value outside -32768 to
                    // 32767 throws OverflowException and is handled by the catch.
                    l_objAttributes.m_nColumnSort = Convert.ToInt16(GetAttribute(l_objNode, "SortedOn", "0"));
                    l_objAttributes.m_nColumnFreezed = Convert.ToInt16(GetAttribute(l_objNode, "Freezedtill", "0"));
                    l_nCount++;
                }
                // Counts only the accepted ColumnInfo nodes. A file with none of them yields 0
                // selected columns, and the return value is still 0.
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nCount;
                return 0;
            }
            catch (Exception exc)
            {
                // Only the exception message is logged, under this reader's file name. The caller
                // sees just -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_COLUMN_PROFILE_READER, "GetColumnInfo()", exc.Message, (short)TickerPlant_Common.ERROR_LOG_TYPE.FOE_ERROR);
                return -1;
            }
        }

        private static string GetAttribute(XmlNode f_objNode, string f_strName, string f_strDefault)
        {
            // The attribute indexer returns null when no attribute has that name, which is what
            // selects the default. An attribute that is present but empty returns "" instead, and
            // Convert.ToInt32 throws on that.
            XmlAttribute l_objAttribute = f_objNode.Attributes[f_strName];
            return l_objAttribute == null ? f_strDefault : l_objAttribute.Value;
        }

        /// <summary>
        /// Finds the column named f_strColumnName (a name of GetAvailableColumns, case and outer
        /// spaces aside) and writes it into slot f_nColumnPos - 1 of f_objColumnInfo with its header,
        /// alignment, type, default width and position. An unknown name leaves the slot's id below
        /// 100, which the market watch reads as "no column".
        /// </summary>
        public static void GetColumnId(string f_strColumnName, int f_nColumnPos, ref CColumnInfo f_objColumnInfo)
        {
            // Positions are 1-based, from 1 to the slot count. Any out-of-range or null argument
            // returns without changing anything.
            if (f_strColumnName == null || f_objColumnInfo == null || f_nColumnPos < 1 || f_nColumnPos > f_objColumnInfo.m_objColumnAttr.Length)
            {
                return;
            }
            // Trimming and the ordinal case-insensitive compare below let " ltp " match "LTP".
            // Inner spaces must still match exactly, as in "Bid Qty".
            string l_strName = f_strColumnName.Trim();
            foreach (CColumnDefinition l_objDefinition in m_objColumnDefinitions)
            {
                // The loop stops at the first matching name. If no name matches, the loop ends and
                // the slot is left as it was.
                if (string.Compare(l_objDefinition.m_strName, l_strName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Example: GetColumnId("Bid", 3, ref info) writes id 108 into slot 2, sets
                    // MARKETWATCH_BUY_PRICE_POS to 3 and gives the column width 80.
                    SetColumn(f_objColumnInfo, f_nColumnPos - 1, l_objDefinition.m_nId);
                    CColumnAttributes l_objAttributes = f_objColumnInfo.m_objColumnAttr[f_nColumnPos - 1];
                    l_objAttributes.m_btDisplayName = (byte[])l_objAttributes.m_btName.Clone();
                    l_objAttributes.m_nWidth = l_objDefinition.m_nDefaultWidth;
                    // As in GetColumnInfo's default branch, the display name is a copy of the
                    // header and the formula token is empty.
                    l_objAttributes.m_objToken = new Token("");
                    return;
                }
            }
        }
    }
}
