/*
 * Groups the mutual fund field length limits, data file names and integer message, scheme and
 * instrument codes into a single holder with no behaviour of its own. Every enum here starts at 1,
 * so an enum variable left at its default of 0 matches no named member. The two message-code enums
 * list the same nine members with the same values, so a code cast by number from one lands on the
 * same-named member of the other.
 */
namespace NorbeRa
{
	public class CMutualFundConstants
	{
		#region Constants
		/// <summary>
		/// These are const ints, so their values are copied into every assembly that reads them at
		/// build time; after changing a limit, dependent code must be rebuilt to see the new value.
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
        /// <summary>
        /// The new-fund load text allows 600, more than the 400 of
        /// TERMINAL_MUTUAL_FUND_INDICATE_LOAD_SEPARATELY_LEN.
        /// </summary>
        public const int TERMINAL_NEWFUND_INDICATE_LOAD_SEPARATELY_LEN = 600;
        public const int TERMINAL_MUTUAL_FUND_OFFER_PRICE_LEN = 100;
        /// <summary>
        /// At 7 this is the shortest limit here; the ISIN and unique symbol codes each allow 20.
        /// </summary>
        public const int TERMINAL_MUTUAL_FUND_TP_SCHEME_CODE_LEN = 7;
        public const int TERMINAL_MUTUAL_FUND_ISIN_CODE_LEN = 20;
        public const int TERMINAL_MUTUAL_FUND_UNIQUE_SYMBOL_CODE_LEN = 20;
        
        /// <summary>
        /// Only this name ends in .dat. The scheme type, scheme category and AUM names have no
        /// extension, and the remaining names end in .cs.
        /// </summary>
        public const string TERMINAL_MUTUALFUND_SCRIP_MASTER_FILE_NAME = "MutualFundInfoScripMaster.dat";
        public const string TERMINAL_MUTUALFUND_SCHEME_TYPE_MASTER_FILE_NAME  = "MutualFundSchemeTypeScripMaster";
        public const string TERMINAL_MUTUALFUND_SCHEME_CATEGORY_MASTER_FILE_NAME = "MutualFundSchemeCategoryScripMaster";
        public const string MUTUAL_FUND_AUM_FILE_NAME = "MonthlyFundwiseMFAUMInfoScripMaster";
        public const string MUTUAL_FUND_SCRIP_INFO_FILENAME = "MutualFundScripInfo.cs";
        /// <summary>
        /// Same string as TERMINAL_FILE_NAME_MFSCRIPINFO, so both names refer to the same file.
        /// </summary>
        public const string MF_SCRIP_INFO_FILENAME = "MFScripInfo.cs";
        public const string MUTUAL_FUND_DATA_INFO_FILENAME = "MutualFundDataInfo.cs";
        public const string TERMINAL_FILE_NAME_MFSCRIPINFO = "MFScripInfo.cs";
        public const string TERMINAL_MF_TOUCHLINE_FILE_NAME = "MFTouchlineInfo.cs";
        /// <summary>
        /// Equal to INFOFEED_MUTUAL_FUND_INFO_INST below, which is the only instrument type
        /// defined.
        /// </summary>
        public const int TERMINAL_MUTUAL_FUND_INSTRUMENT_DEFAULT = 1;
        #endregion
        #region Enums
        public enum InfoFeedMUTUALFUNDMsgCode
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
		/// Twelve categories numbered 1 to 12 with no gaps, so a raw value v names a category
		/// exactly when 1 &lt;= v &lt;= 12.
		/// </summary>
		public enum InfoFeedMUTUALFUNDSchemeCategory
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

		public enum InfoFeedMUTUALFUNDSchemeType
		{
			INFOFEED_MUTUAL_FUND_OPEN_ENDED_SCHEME_TYPE = 1,
			INFOFEED_MUTUAL_FUND_CLOSE_ENDED_SCHEME_TYPE = 2
		}

        public enum InfoFeedMutualFundInstrumentTypes
        {
            INFOFEED_MUTUAL_FUND_INFO_INST = 1,
        }

        public enum TerminalMUTUALFUNDMsgCode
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
        #endregion

    }
}
