/*
 * Holds the mutual fund part's shared constants: feed and terminal message codes, scheme types and
 * categories, the instrument type, text field widths and file names. Both message-code enums hold
 * the same nine values, 1 to 9, so an int cast carries a feed code to the terminal code of the
 * same kind. Widths are counts without the terminator; buffers built from them add one byte.
 * Nothing here holds state or needs a call order.
 */
using System;

namespace TickerPlant_MutualFund
{
    public class CMutualFundConstants
    {
        // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
        // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).
        public const string strMutualFundExCode = "Mutual Fund";
        #region Enum Return Values

        public enum InfoFeedMUTUALFUNDMsgCode : int
        {
            INFOFEED_MUTUAL_FUND_INFO_MSG_CODE = 1,
            INFOFEED_MUTUAL_FUND_SCRIP_MASTER_INFO_MSG_CODE = 2,
            INFOFEED_MUTUAL_FUND_NEW_FUND_OFFERS_MASTER_INFO_MSG_CODE = 3,
            INFOFEED_MUTUAL_FUND_MONTHLY_INDIVIDUAL_AUM_INFO_MSG_CODE = 4,
            INFOFEED_MUTUAL_FUND_MONTHLY_FUNDWISE_AUM_INFO_MSG_CODE = 5,
            INFOFEED_MUTUAL_FUND_MONTHLY_FUNDWISE_AUM_GRAND_TOTAL_INFO_MSG_CODE = 6,
            INFOFEED_MUTUAL_FUND_HALF_YEARLY_ACCOUNTS_INFO_MSG_CODE = 7,
            INFOFEED_MUTUAL_FUND_ANNUAL_ACCOUNTS_INFO_MSG_CODE = 8,
            INFOFEED_MUTUAL_FUND_DIVIDENDS_INFO_MSG_CODE = 9
        }

        /// <summary>
        /// Same names and values as InfoFeedMUTUALFUNDMsgCode; for example, 4 is the monthly
        /// individual AUM message in both.
        /// </summary>
        public enum TerminalMUTUALFUNDMsgCode : int
        {
            INFOFEED_MUTUAL_FUND_INFO_MSG_CODE = 1,
            INFOFEED_MUTUAL_FUND_SCRIP_MASTER_INFO_MSG_CODE = 2,
            INFOFEED_MUTUAL_FUND_NEW_FUND_OFFERS_MASTER_INFO_MSG_CODE = 3,
            INFOFEED_MUTUAL_FUND_MONTHLY_INDIVIDUAL_AUM_INFO_MSG_CODE = 4,
            INFOFEED_MUTUAL_FUND_MONTHLY_FUNDWISE_AUM_INFO_MSG_CODE = 5,
            INFOFEED_MUTUAL_FUND_MONTHLY_FUNDWISE_AUM_GRAND_TOTAL_INFO_MSG_CODE = 6,
            INFOFEED_MUTUAL_FUND_HALF_YEARLY_ACCOUNTS_INFO_MSG_CODE = 7,
            INFOFEED_MUTUAL_FUND_ANNUAL_ACCOUNTS_INFO_MSG_CODE = 8,
            INFOFEED_MUTUAL_FUND_DIVIDENDS_INFO_MSG_CODE = 9
        }




        public enum InfoFeedMUTUALFUNDSchemeType : int
        {
            INFOFEED_MUTUAL_FUND_OPEN_ENDED_SCHEME_TYPE = 1,
            INFOFEED_MUTUAL_FUND_CLOSE_ENDED_SCHEME_TYPE = 2
        }

        /// <summary>
        /// Categories are numbered 1 to 12 with no gaps; a value outside that range has no name
        /// here, so ToString prints it as a bare number.
        /// </summary>
        public enum InfoFeedMUTUALFUNDSchemeCategory : int
        {
            INFOFEED_MUTUAL_FUND_INCOME_SCHEME_CATEGORY = 1,
            INFOFEED_MUTUAL_FUND_GROWTH_SCHEME_CATEGORY = 2,
            INFOFEED_MUTUAL_FUND_BALANCED_SCHEME_CATEGORY = 3,
            INFOFEED_MUTUAL_FUND_LIQUID_SCHEME_CATEGORY = 4,
            INFOFEED_MUTUAL_FUND_MONEY_MARKET_SCHEME_CATEGORY = 5,
            INFOFEED_MUTUAL_FUND_GILT_SCHEME_CATEGORY = 6,
            INFOFEED_MUTUAL_FUND_ELSS_SCHEME_CATEGORY = 7,
            INFOFEED_MUTUAL_FUND_FLOATING_RATE_SCHEME_CATEGORY = 8,
            INFOFEED_MUTUAL_FUND_FUND_OF_FUNDS_SCHEME_CATEGORY = 9,
            INFOFEED_MUTUAL_FUND_GOLD_ETFS_SCHEME_CATEGORY = 10,
            INFOFEED_MUTUAL_FUND_OTHERS_ETFS_SCHEME_CATEGORY = 11,
            INFOFEED_MUTUAL_FUND_ASSURED_RETURN_SCHEME_CATEGORY = 12
        }






        public enum InfoFeedMutualFundInstrumentTypes : int
        {
            INFOFEED_MUTUAL_FUND_INFO_INST = 1
        }


        #endregion
        /// <summary>
        /// NAME_LEN 100, SCHEME_NAME_LEN 150 and ISIN_CODE_LEN 20 equal ENUM_MF's company, scheme
        /// name and ISIN widths, so changing one side alone leaves the two out of step.
        /// </summary>
        public const int TERMINAL_MUTUAL_FUND_NAME_LEN = 100;
        public const int TERMINAL_MUTUAL_FUND_AUM_MONTH_LEN = 20;
        public const int TERMINAL_MUTUAL_FUND_SCHEME_NAME_LEN = 150;
        public const int TERMINAL_MUTUAL_FUND_SCHEME_TYPE_LEN = 20;
        public const int TERMINAL_MUTUAL_FUND_SCHEME_CATEGORY_LEN = 25;
        public const int TERMINAL_MUTUAL_FUND_OBJECTIVE_OF_SCHEME_LEN = 600;
        public const int TERMINAL_MUTUAL_FUND_INDICATE_LOAD_SEPARATELY_LEN = 400;
        public const int TERMINAL_MUTUAL_FUND_MINIUM_SUBCRIPTION_AMOUNT_LEN = 150;
        public const int TERMINAL_MUTUAL_FUND_SOURCE_SITE_NAME_LEN = 50;
        public const int TERMINAL_MUTUAL_FUND_UPDATE = 400;
        public const int TERMINAL_MUTUAL_FUND_NEW_FUND_OFFER_PRICE_LEN = 100;
        public const int TERMINAL_MUTUAL_FUND_ENTRY_LOAD_LEN = 100;
        public const int TERMINAL_MUTUAL_FUND_EXIT_LOAD_LEN = 100;
        public const int TERMINAL_NEWFUND_INDICATE_LOAD_SEPARATELY_LEN = 600;
        public const int TERMINAL_MUTUAL_FUND_OFFER_PRICE_LEN = 100;
        /// <summary>
        /// Matches ENUM_MF.TICKERPLANT_MAX_MF_SCHEME_CODE (7); with the terminator it gives the 8
        /// bytes of tagInfoFeedMUTUALFUNDProfileReq.TPSchemeCode, whose trailing nulls
        /// CMFTouchlineDetail.CreateKey strips.
        /// </summary>
        public const int TERMINAL_MUTUAL_FUND_TP_SCHEME_CODE_LEN = 7;
        public const int TERMINAL_MUTUAL_FUND_ISIN_CODE_LEN = 20;
        public const int TERMINAL_MUTUAL_FUND_UNIQUE_SYMBOL_CODE_LEN = 20;
        /// <summary>
        /// Only the scrip master name carries an extension (.dat); the scheme type, category and
        /// AUM names have none.
        /// </summary>
        public const string TERMINAL_MUTUALFUND_SCRIP_MASTER_FILE_NAME = "MutualFundInfoScripMaster.dat";
        public const string TERMINAL_MUTUALFUND_SCHEME_TYPE_MASTER_FILE_NAME = "MutualFundSchemeTypeScripMaster";
        public const string TERMINAL_MUTUALFUND_SCHEME_CATEGORY_MASTER_FILE_NAME = "MutualFundSchemeCategoryScripMaster";
        public const string MUTUAL_FUND_AUM_FILE_NAME = "MonthlyFundwiseMFAUMInfoScripMaster";
        /// <summary>
        /// Names ending in .cs have the form of TERMINAL_MF_TOUCHLINE_FILE_NAME, which
        /// CMFTouchlineDetail passes to CErrorLog.WriteLog when a key fails; MF_SCRIP_INFO_FILENAME
        /// and TERMINAL_FILE_NAME_MFSCRIPINFO hold the same text.
        /// </summary>
        public const string MUTUAL_FUND_SCRIP_INFO_FILENAME = "MutualFundScripInfo.cs";
        public const string MF_SCRIP_INFO_FILENAME = "MFScripInfo.cs";
        public const string MUTUAL_FUND_DATA_INFO_FILENAME = "MutualFundDataInfo.cs";
        public const string TERMINAL_FILE_NAME_MFSCRIPINFO = "MFScripInfo.cs";
        public const string TERMINAL_MF_TOUCHLINE_FILE_NAME = "MFTouchlineInfo.cs";
        /// <summary>
        /// Equals InfoFeedMutualFundInstrumentTypes' single value, 1.
        /// </summary>
        public const int TERMINAL_MUTUAL_FUND_INSTRUMENT_DEFAULT = 1;
    }
}
