using System;
using System.Drawing;

namespace TickerPlant_UI
{
    /// <summary>
    /// Names the commodity active contracts window uses that no file declared (written under their TickerPlant form):
    /// its fields (as the other report windows declare them for themselves), its log flag, the keys of its request's
    /// "|field=value|" pairs and the ids of its columns, and the instrument types, sessions and privileges it sends.
    /// </summary>
    public partial class CFrmActiveContract
    {
        private string m_strPreferredExchange = "";
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private Size l_intialSize;
        private Point l_intialLocation;
        private bool m_bIsForW;

        /// <summary>
        /// Log flag handed (as short) to CErrorLog.WriteLog: the UI log (3), where the UI's windows log.
        /// </summary>
        private enum EnumTickerPlantErrorCodes : short { GENERAL_ERROR = 3, ERROR = 3 }

        /// <summary>
        /// Field ids: the request's filter keys (WebServiceConstant.FilterCriteria: the session type the commodity trends
        /// window sends for COMEX/NYMEX 1004, the LME instrument name 1030 and trading type 1031, the last update time
        /// stamp 1195; the contract type 1041, the instrument type key) and the ids of the grid's columns (UIColumnId).
        /// </summary>
        private enum EnumTickerPlantFields
        {
            TERMINAL_FIELD_COMMODITY_SESSION_INDICATOR = (int)WebServiceConstant.FilterCriteria.TERMINAL_FAO_SESSION_INDICATOR,
            TERMINAL_FIELD_SESSION_INDICATOR = (int)WebServiceConstant.FilterCriteria.TERMINAL_INSTRUMENT_TYPE,
            TERMINAL_FIELD_UNIQUE_IDENTIFIER = (int)WebServiceConstant.FilterCriteria.TERMINAL_LME_INSTRUMENT_NAME,
            TERMINAL_FIELD_COMMODITY_TRADING_TYPE = (int)WebServiceConstant.FilterCriteria.TERMINAL_LME_TRADING_TYPE,
            TERMINAL_FIELD_LAST_UPDATE_TIME = (int)WebServiceConstant.FilterCriteria.TERMINAL_MAX_TIMESTAMP_FOR_REPORTS,
            TERMINAL_FIELD_INSTRUMENT_NAME = (int)UIColumnId.TERMINAL_COLUMNID_SINSTRUMENT_NAME,
            TERMINAL_SYMBOL = (int)UIColumnId.TERMINAL_COLUMNID_SSYMBOL,
            TERMINAL_FIELD_DESCRIPTION = (int)UIColumnId.TERMINAL_COLUMNID_SDESCRIPTION,
            TERMINAL_FIELD_EXPIRY_DATE = (int)UIColumnId.TERMINAL_COLUMNID_SEXPIRY_DATE_VALUE,
            TERMINAL_FIELD_TRADEDVOLUME = (int)UIColumnId.TERMINAL_COLUMNID_NTRADED_VOLUME,
            TERMINAL_FIELD_CONTRACTSTRADED = (int)UIColumnId.TERMINAL_COLUMNID_NCONTRACTS_TRADED,
            TERMINAL_FIELD_TRADEDVALUE = (int)UIColumnId.TERMINAL_COLUMNID_NTRADED_VALUE,
            TERMINAL_FIELD_LAST_TRADED_PRICE = (int)UIColumnId.TERMINAL_COLUMNID_NLAST_TRADED_PRICE,
            TERMINAL_FIELD_UNDERLYING_VALUE = (int)UIColumnId.TERMINAL_COLUMNID_NUNDERLYING_VALUE,
            TERMINAL_FIELD_OPENING_PRICE = (int)UIColumnId.TERMINAL_COLUMNID_NOPENING_PRICE,
            TERMINAL_FIELD_LOW_PRICE = (int)UIColumnId.TERMINAL_COLUMNID_LOW_PRICE,
            TERMINAL_FIELD_HIGH_PRICE = (int)UIColumnId.TERMINAL_COLUMNID_HIGH_PRICE,
            TERMINAL_FIELD_STRIKE_PRICE = (int)UIColumnId.TERMINAL_COLUMNID_NSTRIKE_PRICE,
            TERMINAL_FIELD_OPTION_TYPE = (int)UIColumnId.TERMINAL_COLUMNID_SOPTION_TYPE,
            TERMINAL_FIELD_KEY = (int)UIColumnId.TERMINAL_COLUMNID_KEY,
            TERMINAL_FIELD_SYMBOL_NAME_FOR_CHART = (int)UIColumnId.TERMINAL_COLUMNID_SYMBOL_FOR_CHART,
            TERMINAL_FIELD_SERIES_FOR_CHART = (int)UIColumnId.TERMINAL_COLUMNID_SERIES_FOR_CHART
        }

        /// <summary>
        /// The request's instrument type per exchange: the futures category of each segment's privileges
        /// (CTickerPlantSegmentIds.cs), the DGCX options category and the LME metal, plastic and steel types.
        /// </summary>
        private enum EnumTickerPlantInstrumentType
        {
            ENUM_LORVADEX_FEED_INSTRTYPE_MCX_FUT = (int)ENUM_MCX_CATEGORY.FUTURE,
            ENUM_LORVADEX_FEED_INSTRTYPE_NCDEX_FUT = (int)ENUM_NCDEX_CATEGORY.FUTURE,
            ENUM_LORVADEX_FEED_INSTRTYPE_DGCX_OPT = (int)ENUM_DGCX_CATEGORY.FNO,
            ENUM_LORVADEX_FEED_INSTRTYPE_MD_FUT = (int)ENUM_COMEX_INSTRUMENTTYPE.EQUITY_FAO,
            ENUM_LORVADEX_FEED_INSTRTYPE_LME_METAL = (int)ENUM_LME_INSTRUMENTTYPE.METALS,
            ENUM_LORVADEX_FEED_INSTRTYPE_LME_PLASTIC = (int)ENUM_LME_INSTRUMENTTYPE.PLASTICS,
            ENUM_LORVADEX_FEED_INSTRTYPE_LME_STEEL = (int)ENUM_LME_INSTRUMENTTYPE.STEELS,
            ENUM_LORVADEX_FEED_INSTRTYPE_NMCE_FUT = (int)ENUM_NMCE_INSTRUMENTTYPE.FAO,
            ENUM_LORVADEX_FEED_INSTRTYPE_DCE_FUTCOM = (int)ENUM_DCE_INSTRUMENTTYPE.FAO,
            ENUM_LORVADEX_FEED_INSTRTYPE_ACE_FUT = (int)ENUM_ACE_INSTRIMENTTYPE.FAO,
            ENUM_LORVADEX_FEED_INSTRTYPE_ICE_FUT = (int)ENUM_ICE_INSTRUMENTTYPE.FAO
        }

        /// <summary>
        /// The contract type sent with every request: a future contract (2, as the feed's contract types number it:
        /// continuous 1, contract 2, option 3).
        /// </summary>
        private enum EnumTickerPlantFilterType { ENUM_LORVADEX_FILTER_TYPE_MCX_FUTURE_CONTRACT = 2 }

        /// <summary>
        /// Trading sessions: RTH 1, ETH 2 (as this window's CBOT rows and the commodity trends window read them).
        /// </summary>
        private enum EnumTickerPlantSessionIndicator
        {
            TERMINAL_COMMODITY_SESSION_INDICATOR_RTH = 1,
            TERMINAL_COMMODITY_SESSION_INDICATOR_ETH = 2,
            TERMINAL_MCX_SESSION_INDICATOR_RTH = 1,
            TERMINAL_MCX_SESSION_INDICATOR_ETH = 2
        }

        /// <summary>
        /// The instrument types whose privilege (IsUserPrivilegesAllowed(segment, instrument type)) opens a list: DGCX
        /// futures and options, LME metals and steels.
        /// </summary>
        private enum EnumTickerPlantPrivilegeType
        {
            DGCX_MOST_ACTIVE_CONTRACT = (int)ENUM_DGCX_CATEGORY.FAO,
            DGCX_MOST_ACTIVE_OPTION_CONTRACT = (int)ENUM_DGCX_CATEGORY.FNO,
            NSE_MOST_ACTIVE_INDEX = (int)ENUM_LME_INSTRUMENTTYPE.METALS,
            NSE_MOST_ACTIVE_STOCK_IN_VALUE = (int)ENUM_LME_INSTRUMENTTYPE.STEELS
        }
    }
}
