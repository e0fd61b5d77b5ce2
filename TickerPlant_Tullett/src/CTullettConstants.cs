/*
 * Defines the shared Tullett values: numeric codes for instrument types and message types,
 * file-name strings, and the lengths that size the fixed byte buffers in the message and
 * scrip-detail classes. Each buffer is allocated at its length constant plus one, so changing a
 * constant here changes both the allocation and the Buffer.BlockCopy count that use it.
 */
using TickerPlant_Common;

namespace TickerPlant_Tullett
{
    public class CTullettConstants
    {
        /// <summary>
        /// Values run from 1 to 5: forward 1, spot 2, money market 3, bond 4, FX option 5. There is
        /// no zero member, so an int left at zero matches none of them.
        /// </summary>
        public enum InfoFeedTullettInstrumentTypes
        {
            INFOFEED_TULLETT_FOREX_FWD_INST         = 1 ,
            INFOFEED_TULLETT_FOREX_SPOT_INST        ,
            INFOFEED_TULLETT_MM_INST                ,
            INFOFEED_TULLETT_BOND_INST              ,
            INFOFEED_TULLETT_FX_OPTION_INST 
        } ;

        /// <summary>
        /// Feed-side message codes 1 to 6. GetMsgCode returns 1 for forex, 2 for money market, 3
        /// for bond and 6 for FX option; 4 and 5 are scrip master and symbol reset.
        /// </summary>
        public enum InfoFeedTullettMsgCode
        {
            INFOFEED_TULLETT_FOREX_TOUCHLINE_MSG_CODE           = 1 ,
            INFOFEED_TULLETT_FOREX_MM_TOUCHLINE_MSG_CODE        ,
            INFOFEED_TULLETT_FOREX_BOND_TOUCHLINE_MSG_CODE      ,
            INFOFEED_TULLETT_SCRIP_MASTER_MSG_CODE              ,
            INFOFEED_TULLETT_SYMBOL_RESET_MSG_CODE              , 
            INFOFEED_TULLETT_FX_OPTION_TOUCHLINE_MSG_CODE
        } ;

        /// <summary>
        /// Terminal-side codes mirror the feed-side list member for member, so each pair has the
        /// same number; both bond codes, for example, are 3.
        /// </summary>
        public enum TerminalTullettMsgCode
        {
            TERMINAL_TULLETT_FOREX_TOUCHLINE_MSG_CODE           = 1 ,
            TERMINAL_TULLETT_FOREX_MM_TOUCHLINE_MSG_CODE        ,
            TERMINAL_TULLETT_FOREX_BOND_TOUCHLINE_MSG_CODE      ,
            TERMINAL_TULLETT_SCRIP_MASTER_MSG_CODE              ,
            TERMINAL_TULLETT_SYMBOL_RESET_MSG_CODE              ,
            TERMINAL_TULLETT_FX_OPTION_TOUCHLINE_MSG_CODE
        } ;

        public const int  INFOFEED_TULLETT_SOURCE_NAME_LEN               = 100 ;
        public const int  INFOFEED_TULLETT_SHORT_SOURCE_NAME_LEN         = 6 ;
        public const string TERMINAL_FILE_NAME_TULLETT_TOUCHLINEINFO     = "TulletTouchlineInfo.cs" ;
        public const string TERMINAL_FILE_NAME_TULLETT_DATAINFO          = "TullettDataInfo.cs" ;
        public const string TERMINALK_FILE_NAME_TULLETT_SCRIPINFO        = "TullettScripInfo.cs" ;
        /// <summary>
        /// Twenty characters; buffers built from it hold 21 bytes and are used for the symbol,
        /// exchange symbol and, in the touchline classes, the tenor.
        /// </summary>
        public const int INFOFEED_TULLETT_SYMBOL_LEN                     = 20 ;
        public const int INFOFEED_TULLETT_DESCRIPTION_LEN                = 100 ;
        public const int INFOFEED_TULLETT_MAX_SCRIP_DETAIL               = 10 ;
        public const int INFOFEED_TULLETT_MARKET_GROUP_LEN               = 2 ;
        public const int INFOFEED_TULLETT_MARKET_GROUP_DESCRIPTION_LEN   = 50 ;
        public const int INFOFEED_TULLETT_INSTRUMENT_CODE_LEN            = 3 ;
        public const int INFOFEED_TULLETT_INSTRUMENT_CODE_DESCRIPTION_LEN= 100 ;
        public const int INFOFEED_TULLETT_STUB_LEN                       = 5 ;
        public const int INFOFEED_TULLETT_STUB_DESCRIPTION_LEN           = 100 ;
        public const int INFOFEED_TULLETT_CURRENCY_CODE_LEN              = 3 ;
        public const int INFOFEED_TULLETT_CURRENCY_CODE_DESCRIPTION_LEN  = 50 ;
        public const int INFOFEED_TULLETT_COUNTRY_CODE_LEN               = 2 ;
        public const int INFOFEED_TULLETT_COUNTRY_CODE_DESCRIPTION_LEN   = 50 ;
        public const int INFOFEED_TULLETT_BASIS_CODE_LEN                 = 10 ;
        public const int INFOFEED_TULLETT_BASIS_CODE_DESCRIPTION_LEN     = 50 ;
        public const int INFOFEED_TULLETT_PRODUCT_CODE_LEN               = 50 ;
        public const int INFOFEED_TULLETT_LONG_DESCRIPTION_LEN           = 100 ;
        public const int INFOFEED_TULLETT_SHORT_DESCRIPTION_LEN          = 50 ;
        public const int INFOFEED_TULLETT_ISIN_LEN                       = 20 ;
        public const int INFOFEED_TULLETT_TENOR_LEN                      = 20 ;
        public const int INFOFEED_TULLETT_RATINGS_LEN                    = 50 ;
    }
}
