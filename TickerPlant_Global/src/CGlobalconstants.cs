/*
 * Holds shared constants for the TickerPlant_Global namespace: field lengths for fixed-size feed
 * records, file and log-source names, column names for the bond schedule table, and the message
 * codes for value-added events. CGlobalConstants is partial, so other parts may add members, and
 * every name must be unique across all parts. The FT master lengths set how many bytes
 * CCommodityCatalogMasterInfo copies per field. The event enum gives several names to many of its
 * codes.
 */
using System;

namespace TickerPlant_Global
 {		
	/// <summary>
    /// Summary description for CGlobalConstants.
	/// </summary>
    ///  
    public partial class CGlobalConstants
    {
        #region Global
        
        /// <summary>
        /// Single-member enum with value 1. The byte cast sets only the value; the enum's
        /// underlying type stays int, so casting the member to int gives 1.
        /// </summary>
        public enum TerminalGlobalInstrument
        {
            TERMINAL_DEFAULT_GLOBAL_INSTRUMENT  = ((byte)1),
        };

        /// <summary>
        /// Named after a source file, like TERMINAL_FILE_NAME_COMMODITY_CATALOG_MASTER_INFO, which
        /// CCommodityCatalogMasterInfo passes to CErrorLog.WriteLog as its log source.
        /// </summary>
        public const string TERMINAL_FILE_NAME_GLOBAL_DATA_INFO = "GlobalDataInfo.cs";

        #endregion Global

        #region Sector_Master

        /// <summary>
        /// Base name without an extension, unlike BOND_SCHEDULE_INFO_FILE_NAME, which carries .dat.
        /// </summary>
        public const string SECTOR_MASTER_FILE_NAME       = "SectorMaster";

        // FOR VAS
        public const int TERMINAL_SECTORMASTER_SEC_NAME_LEN    = 50;
        public const int TERMINAL_SECTORMASTER_SEC_LNAME_LEN   = 100;
        #endregion Sector_Master

        #region FT MASTER
        
        /// <summary>
        /// Each length leaves out one extra byte, because ConvertStructToClassInfo copies length+1
        /// bytes. So the symbol moves 21 bytes, the description 101, the aliases 513 and the ISIN
        /// code 21. Changing a value here changes the bytes copied, and it must agree with the
        /// array sizes in the record struct and class, or the copy throws.
        /// </summary>
        public const int INFOFEED_FT_SYMBOL_LEN  = 20;
        public const int INFOFEED_FT_DESCRIPTION_LEN = 100;
        public const int INFOFEED_FT_ALIASES_LEN = 512;
        public const int INFOFEED_FT_ISINCODE_LEN = 20;
        
        #endregion FT MASTER


        #region EQ SCRIP MASTER

        public const int INFOFEED_EQ_SERIES_LEN					       = 2;			// Series Len.
        public const int INFOFEED_EQ_SYMBOL_LEN					       = 15;		// Symbol Len.

        public const int INFOFEED_BSE_EQ_SCRIPID_LEN                   = 12;
        public const int INFOFEED_BSE_EQ_GROUPNAME_LEN                 = 2;
        
        public const int INFOFEED_NSE_EQ_SYMBOL_LEN					   = 10;		// NSE EQ Symbol Len.
        public const int INFOFEED_NSE_EQ_SERIES_LEN					   = 2;			// NSE EQ Series Len.

        public const int INFOFEED_BOND_ISIN_SPECIFICATION_LEN           = 26;       // ISIN SPECIFICATION MAX LEN.
        public const int INFOFEED_BOND_SCHEDULE_TYPE_LEN                = 10;       // SCHEDULE TYPE MAX LEN.

        #endregion EQ SCRIP MASTER


        #region COMPANY CATALOG MASTER

        /// <summary>
        /// Names a .cs file, like the other TERMINAL_FILE_NAME constants, and not a data file.
        /// </summary>
        public const string TERMINAL_FILE_NAME_COMPANY_CATALOG_MASTER_INFO	
                                                    = "CompanyCatalogMaster.cs";

        public const int TERMINAL_COMPANY_COMPANY_NAME_LEN                  = 35;
        public const int TERMINAL_COMPANY_FINTYPE_LEN                       = 25;
        public const int TERMINAL_COMPANY_LISTINFO_LEN                      = 8;        
        public const int TERMINAL_COMPANY_CBNMARK_LEN                       = 15;
        public const int TERMINAL_COMPANY_FIN_MONTH_LEN                     = 5;
        public const int TERMINAL_COMPANY_WEBURL_LEN                        = 100;
        #endregion COMPANY CATALOG MASTER
        

        #region COMMODITY CATALOG MASTER

        #endregion COMMODITY CATALOG MASTER      

        #region Mutual Fund

        public const int TERMINAL_MUTUAL_FUND_NAME_LEN                      = 100;
        /// <summary>
        /// Written in hex but equal to 1, the same value as TERMINAL_DEFAULT_GLOBAL_INSTRUMENT.
        /// </summary>
        public const int TERMINAL_MUTUAL_FUND_INSTRUMENT_DEFAULT            = 0x01;
        public const int TERMINAL_MUTUAL_FUND_AUM_MONTH_LEN                 = 20;


        #endregion Mutual Fund
        
        #region EVENT

        public const int INFOFEED_EQ_MAX_PRICE_ANALYSIS_DETAIL              = 20;
        
        public const int INFOFEED_EQ_EVENT_MESSAGE_LEN					    = 128;  // Len of Equity Event Message.
        public const int INFOFEED_EQUITY_EVENT_RESERVED_LEN                 = 16;

        /// <summary>
        /// The equity and FAO index names both take 20 bytes, and every event message length in
        /// this region is 128, so these message buffers all have the same size.
        /// </summary>
        public const int INFOFEED_EQ_INDEX_NAME_LEN		                    = 20;		// Index Name.

        public const int INFOFEED_EQ_INDEX_EVENT_MESSAGE_LEN				= 128;      // Equity Event Message Length.

        public const int INFOFEED_FAO_INDEX_NAME_LEN	                    = 20;		// Index Name.

        public const int INFOFEED_FAO_INDEX_EVENT_MESSAGE_LEN               = 128;      // Equity Event Message Length.

        public const int INFOFEED_FAO_SYMBOL_LEN					        = 15;		// FAO Symbol Len.
        public const int INFOFEED_FAO_OPTION_TYPE					        = 2;		// Option Type.
        public const int INFOFEED_FAO_INSTRUMENT_LEN		                = 6;		// Instrument Name.
        public const int INFOFEED_FAO_EVENT_MESSAGE_LEN                     = 128;      // FAO Event Message Length
        #endregion EVENT


        #region QUICK MONITOR


        public const int INFOFEED_QM_MESSAGE_LEN                            = 128;
        /// <summary>
        /// A count of quick-monitor condition records, not a byte length like most constants here.
        /// </summary>
        public const int INFOFEED_MAX_NO_OF_QM_CONDITION_RECORDS            = 5000;

        #endregion QUICK MONITOR

        #region INTERNATIONAL

        public const int TERMINAL_INTL_SOURCE_NAME_LEN                      = 100;
        public const int TERMINAL_INTL_SHORT_SOURCE_NAME_LEN                = 6;
        public const int TERMINAL_INTL_CONTRIBUTOR_CODE_DESCRIPTION_LEN     = 10;
        public const int TERMINAL_INTL_CITY_CODE_DESCRIPTION_LEN            = 10;
        public const int TERMINAL_INTL_REGION_CODE_DESCRIPTION_LEN          = 10;

        #endregion INTERNATIONAL

        # region ENUM_VASMESSAGETYPES

        /// <summary>
        /// Codes 1 to 60 run without gaps. The alias names below reuse those codes, and 61 to 64
        /// extend the run, so a new base code must start at 65 to stay distinct. Because many names
        /// share a value, Enum.ToString or Enum.GetName may return any one of them for that value,
        /// so compare values rather than names. A switch also cannot list two same-valued names as
        /// separate cases.
        /// </summary>
        public enum TerminalVASMessageTypes
        {
            TERMINAL_USER_EQ_BLOCK_DEAL_MSG_CODE            = 1,
            TERMINAL_USER_EQ_OPEN_UP_GAP_MSG_CODE           = 2,
            TERMINAL_USER_EQ_OPEN_BELOW_GAP_MSG_CODE        = 3,
            TERMINAL_USER_EQ_DAYS_HIGH_MSG_CODE             = 4,
            TERMINAL_USER_EQ_DAYS_LOW_MSG_CODE              = 5,
            TERMINAL_USER_EQ_52WEEKS_HIGH_MSG_CODE          = 6,
            TERMINAL_USER_EQ_52WEEKS_LOW_MSG_CODE           = 7,

            TERMINAL_USER_FAO_BLOCK_DEAL_MSG_CODE           = 8,
            TERMINAL_USER_FAO_VOLUME_CROSSOVER_MSG_CODE     = 9,
            TERMINAL_USER_FAO_OI_CROSSOVER_MSG_CODE         = 10,

            TERMINAL_USER_EQ_TOP_GAINERS_MSG_CODE           = 11,
            TERMINAL_USER_EQ_TOP_LOSERS_MSG_CODE            = 12,
            TERMINAL_USER_EQ_VOLUME_TOPPERS_MSG_CODE        = 13,
            TERMINAL_USER_EQ_VOLUME_CROSSOVER_MSG_CODE      = 14,
 
            TERMINAL_USER_FAO_OPEN_UP_GAP_MSG_CODE          = 15,
            TERMINAL_USER_FAO_OPEN_BELOW_GAP_MSG_CODE       = 16,
            TERMINAL_USER_FAO_DAYS_HIGH_MSG_CODE            = 17,
            TERMINAL_USER_FAO_DAYS_LOW_MSG_CODE             = 18,

            TERMINAL_USER_EQ_INDEX_OPEN_UP_GAP_MSG_CODE     = 19,
            TERMINAL_USER_EQ_INDEX_OPEN_BELOW_GAP_MSG_CODE  = 20,
            TERMINAL_USER_EQ_INDEX_DAYS_HIGH_MSG_CODE       = 21,
            TERMINAL_USER_EQ_INDEX_DAYS_LOW_MSG_CODE        = 22,
            TERMINAL_USER_EQ_INDEX_52WEEKS_HIGH_MSG_CODE    = 23,
            TERMINAL_USER_EQ_INDEX_52WEEKS_LOW_MSG_CODE     = 24,

            TERMINAL_USER_FAO_INDEX_OPEN_UP_GAP_MSG_CODE    = 25,
            TERMINAL_USER_FAO_INDEX_OPEN_BELOW_GAP_MSG_CODE = 26,
            TERMINAL_USER_FAO_INDEX_DAYS_HIGH_MSG_CODE      = 27,
            TERMINAL_USER_FAO_INDEX_DAYS_LOW_MSG_CODE       = 28,
            TERMINAL_USER_FAO_INDEX_52WEEKS_HIGH_MSG_CODE   = 29,
            TERMINAL_USER_FAO_INDEX_52WEEKS_LOW_MSG_CODE    = 30,

            TERMINAL_USER_FAO_OI_OPEN_UP_GAP_MSG_CODE       = 31,
            TERMINAL_USER_FAO_OI_OPEN_BELOW_GAP_MSG_CODE    = 32,
            TERMINAL_USER_FAO_OI_DAYS_HIGH_MSG_CODE         = 33,
            TERMINAL_USER_FAO_OI_DAYS_LOW_MSG_CODE          = 34,


            TERMINAL_USER_SIMPLE_MOV_AVG_MSG_CODE           = 35,
            TERMINAL_USER_ADVANCE_DECLINES_MSG_CODE         = 36,

            TERMINAL_USER_EQ_WEEK_HIGH_MSG_CODE             = 37,
            TERMINAL_USER_EQ_WEEK_LOW_MSG_CODE              = 38,
            TERMINAL_USER_EQ_MONTH_HIGH_MSG_CODE            = 39,
            TERMINAL_USER_EQ_MONTH_LOW_MSG_CODE             = 40,
            TERMINAL_USER_EQ_WEEK_VOLUME_CROSSOVER_MSG_CODE = 41,
            TERMINAL_USER_EQ_NEARING_52WEEKS_HIGH_MSG_CODE  = 42,
            TERMINAL_USER_EQ_NEARING_52WEEKS_LOW_MSG_CODE   = 43,

            TERMINAL_USER_EQ_INDEX_NEARING_52WEEKS_HIGH_MSG_CODE    = 44,
            TERMINAL_USER_EQ_INDEX_NEARING_52WEEKS_LOW_MSG_CODE     = 45,

            TERMINAL_USER_EQ_LIFETIME_HIGH_MSG_CODE                 = 46,
            TERMINAL_USER_EQ_LIFETIME_LOW_MSG_CODE                  = 47,

            TERMINAL_USER_EQ_INDEX_LIFETIME_HIGH_MSG_CODE           = 48,
            TERMINAL_USER_EQ_INDEX_LIFETIME_LOW_MSG_CODE            = 49,
            
            TERMINAL_USER_FAO_52WEEKS_HIGH_MSG_CODE                 = 50,
            TERMINAL_USER_FAO_52WEEKS_LOW_MSG_CODE                  = 51,

            TERMINAL_USER_FAO_LIFETIME_HIGH_MSG_CODE                = 52,
            TERMINAL_USER_FAO_LIFETIME_LOW_MSG_CODE                 = 53,
            
            TERMINAL_USER_FAO_WEEK_HIGH_MSG_CODE                    = 54,
            TERMINAL_USER_FAO_WEEK_LOW_MSG_CODE                     = 55,
            TERMINAL_USER_FAO_MONTH_HIGH_MSG_CODE                   = 56,
            TERMINAL_USER_FAO_MONTH_LOW_MSG_CODE                    = 57,
            TERMINAL_USER_FAO_WEEK_VOLUME_CROSSOVER_MSG_CODE        = 58,
            TERMINAL_USER_FAO_NEARING_52WEEKS_HIGH_MSG_CODE         = 59,
            TERMINAL_USER_FAO_NEARING_52WEEKS_LOW_MSG_CODE          = 60,

            // The same events under the names the Market Eye windows of TickerPlant_UI use (CFrmProfileBasedMarketEye,
            // CFrmEventTrackerEquityIndex, CFrmEventTrackerFAO); the four "near" events have no code above and get
            // the next free ones.
            TERMINAL_MSG_UPPER_GAP_OPENING          = TERMINAL_USER_EQ_OPEN_UP_GAP_MSG_CODE,
            TERMINAL_MSG_LOW_GAP_OPENING            = TERMINAL_USER_EQ_OPEN_BELOW_GAP_MSG_CODE,
            TERMINAL_MSG_DAY_HIGH                   = TERMINAL_USER_EQ_DAYS_HIGH_MSG_CODE,
            TERMINAL_MSG_DAY_LOW                    = TERMINAL_USER_EQ_DAYS_LOW_MSG_CODE,
            TERMINAL_MSG_52_WK_HIGH                 = TERMINAL_USER_EQ_52WEEKS_HIGH_MSG_CODE,
            TERMINAL_MSG_52_WK_LOW                  = TERMINAL_USER_EQ_52WEEKS_LOW_MSG_CODE,
            TERMINAL_MSG_NEAR_52_WK_HIGH            = TERMINAL_USER_EQ_NEARING_52WEEKS_HIGH_MSG_CODE,
            TERMINAL_MSG_NEAR_52_WK_LOW             = TERMINAL_USER_EQ_NEARING_52WEEKS_LOW_MSG_CODE,
            TERMINAL_MSG_LIFETIME_HIGH              = TERMINAL_USER_EQ_LIFETIME_HIGH_MSG_CODE,
            TERMINAL_MSG_LIFETIME_LOW               = TERMINAL_USER_EQ_LIFETIME_LOW_MSG_CODE,
            TERMINAL_MSG_UPSIDE_VOLUME_SHOCKER      = TERMINAL_USER_EQ_VOLUME_CROSSOVER_MSG_CODE,
            /// <summary>
            /// The 3-day shocker name takes the week volume crossover code 41, while the upside
            /// shocker takes the day volume crossover code 14.
            /// </summary>
            TERMINAL_MSG_3DAY_VOLUME_SHOCKER        = TERMINAL_USER_EQ_WEEK_VOLUME_CROSSOVER_MSG_CODE,
            TERMINAL_MSG_INDEX_UPPER_GAP_OPENING    = TERMINAL_USER_EQ_INDEX_OPEN_UP_GAP_MSG_CODE,
            TERMINAL_MSG_INDEX_LOW_GAP_OPENING      = TERMINAL_USER_EQ_INDEX_OPEN_BELOW_GAP_MSG_CODE,
            TERMINAL_MSG_INDEX_DAY_HIGH             = TERMINAL_USER_EQ_INDEX_DAYS_HIGH_MSG_CODE,
            TERMINAL_MSG_INDEX_DAY_LOW              = TERMINAL_USER_EQ_INDEX_DAYS_LOW_MSG_CODE,
            TERMINAL_MSG_INDEX_52_WK_HIGH           = TERMINAL_USER_EQ_INDEX_52WEEKS_HIGH_MSG_CODE,
            TERMINAL_MSG_INDEX_52_WK_LOW            = TERMINAL_USER_EQ_INDEX_52WEEKS_LOW_MSG_CODE,
            TERMINAL_MSG_IDX_NEAR_52_WK_HIGH        = TERMINAL_USER_EQ_INDEX_NEARING_52WEEKS_HIGH_MSG_CODE,
            TERMINAL_MSG_IDX_NEAR_52_WK_LOW         = TERMINAL_USER_EQ_INDEX_NEARING_52WEEKS_LOW_MSG_CODE,
            TERMINAL_MSG_INDEX_LIFETIME_HIGH        = TERMINAL_USER_EQ_INDEX_LIFETIME_HIGH_MSG_CODE,
            TERMINAL_MSG_INDEX_LIFETIME_LOW         = TERMINAL_USER_EQ_INDEX_LIFETIME_LOW_MSG_CODE,
            TERMINAL_MSG_FAO_UPPER_GAP_OPENING      = TERMINAL_USER_FAO_OPEN_UP_GAP_MSG_CODE,
            TERMINAL_MSG_FAO_LOW_GAP_OPENING        = TERMINAL_USER_FAO_OPEN_BELOW_GAP_MSG_CODE,
            TERMINAL_MSG_FAO_DAY_HIGH               = TERMINAL_USER_FAO_DAYS_HIGH_MSG_CODE,
            TERMINAL_MSG_FAO_DAY_LOW                = TERMINAL_USER_FAO_DAYS_LOW_MSG_CODE,
            TERMINAL_MSG_FAO_52_WK_HIGH             = TERMINAL_USER_FAO_52WEEKS_HIGH_MSG_CODE,
            TERMINAL_MSG_FAO_52_WK_LOW              = TERMINAL_USER_FAO_52WEEKS_LOW_MSG_CODE,
            TERMINAL_MSG_FAO_NEAR_52_WK_HIGH        = TERMINAL_USER_FAO_NEARING_52WEEKS_HIGH_MSG_CODE,
            TERMINAL_MSG_FAO_NEAR_52_WK_LOW         = TERMINAL_USER_FAO_NEARING_52WEEKS_LOW_MSG_CODE,
            TERMINAL_MSG_FAO_LIFETIME_HIGH          = TERMINAL_USER_FAO_LIFETIME_HIGH_MSG_CODE,
            TERMINAL_MSG_FAO_LIFETIME_LOW           = TERMINAL_USER_FAO_LIFETIME_LOW_MSG_CODE,
            TERMINAL_MSG_FAO_WEEK_HIGH              = TERMINAL_USER_FAO_WEEK_HIGH_MSG_CODE,
            TERMINAL_MSG_FAO_WEEK_LOW               = TERMINAL_USER_FAO_WEEK_LOW_MSG_CODE,
            TERMINAL_MSG_FAO_MONTH_HIGH             = TERMINAL_USER_FAO_MONTH_HIGH_MSG_CODE,
            TERMINAL_MSG_FAO_MONTH_LOW              = TERMINAL_USER_FAO_MONTH_LOW_MSG_CODE,
            TERMINAL_MSG_FAO_3DAY_VOLUME_SHOCKER    = TERMINAL_USER_FAO_WEEK_VOLUME_CROSSOVER_MSG_CODE,
            /// <summary>
            /// The future shocker names take the FAO volume crossover code 9 and the OI crossover
            /// code 10, not the FAO gap or range codes 15 to 18.
            /// </summary>
            TERMINAL_MSG_FUTURE_UPSIDE_VOLUME_SHOCKER = TERMINAL_USER_FAO_VOLUME_CROSSOVER_MSG_CODE,
            TERMINAL_MSG_FUTURE_OIUP_VOLUME_SHOCKER = TERMINAL_USER_FAO_OI_CROSSOVER_MSG_CODE,
            /// <summary>
            /// Four more names for the equity gap codes: EventTrackerUpSideGap and UpsideGap both
            /// equal 2, and EventTrackerDownSideGap and DownsideGap both equal 3, the same as
            /// TERMINAL_MSG_UPPER_GAP_OPENING and TERMINAL_MSG_LOW_GAP_OPENING.
            /// </summary>
            EventTrackerUpSideGap                   = TERMINAL_USER_EQ_OPEN_UP_GAP_MSG_CODE,
            EventTrackerDownSideGap                 = TERMINAL_USER_EQ_OPEN_BELOW_GAP_MSG_CODE,
            UpsideGap                               = TERMINAL_USER_EQ_OPEN_UP_GAP_MSG_CODE,
            DownsideGap                             = TERMINAL_USER_EQ_OPEN_BELOW_GAP_MSG_CODE,
            /// <summary>
            /// Explicit values, not aliases; 64 is the highest code defined in this enum.
            /// </summary>
            TERMINAL_MSG_UPSIDE_NEAR_DAY_HIGH       = 61,
            TERMINAL_MSG_DOWNSIDE_NEAR_DAY_LOW      = 62,
            TERMINAL_MSG_UPSIDE_NEAR_PREV_HIGH      = 63,
            TERMINAL_MSG_DOWNSIDE_NEAR_PREV_LOW     = 64,
        };

        /// <summary>
        /// The first field of a portfolio market eye's saved key (031 CFrmProfileBasedMarketEye), as its delete
        /// requests name it: the segment ids its add requests switch on (BSE 3, NSE 4, MCX 2, NCDEX 9, MCX-SX 34).
        /// </summary>
        public enum TerminalVASBroadcastTypes
        {
            /// <summary>
            /// Members are listed out of numeric order. Enum.IsDefined on this type is true only
            /// for 2, 3, 4, 9 and 34.
            /// </summary>
            TERMINAL_BC_TYPE_CASH_SHOCKER_HIT_INDIVIDUAL        = 3,
            EVENT_BROADCAST                                     = 4,
            TERMINAL_BC_TYPE_DERIVATIVE_SHOCKER_HIT_INDIVIDUAL  = 2,
            TERMINAL_BC_TYPE_OI_UP_SHOCKER_HIT_INDIVIDUAL_UP    = 9,
            NON_SIGNIFICANT_FUTURE_EOD_DATA                     = 34
        };

        // The log flag the portfolio market eye (031) hands to CErrorLog.WriteLog: 3, the UI error log.
        public static class ErrorLevel
        {
            /// <summary>
            /// A nested static class, reached as CGlobalConstants.ErrorLevel.EXCEPTION.
            /// CCommodityCatalogMasterInfo passes the literal 4, not this value, in its own log
            /// calls.
            /// </summary>
            public const short EXCEPTION = 3;
        }

        # endregion ENUM_VASMESSAGETYPES

        #region BondScheduleInfo
        /// <summary>
        /// Column-name strings for the bond schedule table. Renaming a column means changing its
        /// constant here so that every lookup using the constant follows.
        /// </summary>
        public const string BOND_SCHEDULE_INFO_COLUMN_NAME_NTPNTCODE    
                                            = "nTPNTCode";
        // I.S.I.N Code
        public const string BOND_SCHEDULE_INFO_COLUMN_NAME_SISIN        
                                            = "sISIN";

        // Schedule Type (CPN/RDM)
        public const string BOND_SCHEDULE_INFO_COLUMN_NAME_SSCHEDULETYPE    
                                            = "sScheduleType";

        // Schedule Date
        public const string BOND_SCHEDULE_INFO_COLUMN_NAME_DTSCHEDULEDATE   
                                            = "dtScheduleDate";

        // Schedule Time Stamp
        public const string BOND_SCHEDULE_INFO_COLUMN_NAME_NSCHEDULETIMESTAMP
                                            = "nScheduleTimeStamp";

        // Schedule Rate
        public const string BOND_SCHEDULE_INFO_COLUMN_NAME_NSCHEDULERATE    
                                            = "nScheduleRate";

        // Balance
        public const string BOND_SCHEDULE_INFO_COLUMN_NAME_NBALANCE         
                                            = "nBalance";

        // Last Update Time (from the reporter)
        public const string BOND_SCHEDULE_INFO_COLUMN_NAME_NLASTUPDATETIME  
                                            = "nLastUpdateTime";

        // Update Flag (from the reporter)
        public const string BOND_SCHEDULE_INFO_COLUMN_NAME_NUPDATEFLAG      
                                            = "nUpdateFlag";

        #region File Name

        /// <summary>
        /// Includes the .dat extension, unlike SECTOR_MASTER_FILE_NAME and
        /// TERMINAL_CONTRACT_INFO_FILENAME.
        /// </summary>
        public const string BOND_SCHEDULE_INFO_FILE_NAME      
                                            = "BondScheduleInfo.dat";
        #endregion File Name
        
        #endregion BondScheduleInfo

        #region CONTRACT MASTER
        /// <summary>
        /// Base name without an extension.
        /// </summary>
        public const string TERMINAL_CONTRACT_INFO_FILENAME 
                                        = "CommodityContractInfoMaster";
        
        /// <summary>
        /// Length of an exchange symbol field, the same 20 as INFOFEED_FT_SYMBOL_LEN.
        /// </summary>
        public const int TERMINAL_EXCHANGE_SYMBOL_LENGTH =20;
#endregion CONTRACT MASTER
         
    } // public class CGlobalConstants
} // namespace NorneRen
