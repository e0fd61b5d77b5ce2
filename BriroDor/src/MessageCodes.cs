/*
 * Holds plain int constants in two disjoint ranges: five request codes numbered 6 through 10, and
 * eighty-six broadcast message codes numbered 101 through 186 with no gaps. Callers only compare
 * these codes for equality, so the one rule that matters is that each value differs from every
 * other. The gap between 10 and 101 keeps a request code from ever matching a broadcast code.
 */
namespace BriroDor
{
    /// <summary>
    /// The message codes the main program reads as MessageCodes.X (TickerPlant_UI.MessageCodes is the commodity
    /// overview's enum and holds none of them; declared here, in BriroDor, this class stands before it for 046's code).
    /// EMT_…: the code GetMsgCode (CMDITerminalApp.ExcelOpenInterestAndMsgCode.cs) gives a segment, instrument type and broadcast kind (BroadcastId.EMT_…); it is
    /// the third token of the Excel/DDE profile key ("segment|instrument|code|…", CMDITerminalApp.FAOOPRCOptionChainExcel.cs) and is only compared with
    /// itself, so each name has its own value, in the order CMDITerminalApp.ExcelOpenInterestAndMsgCode.cs names them. INFO_FEED_REQUEST_FOR_…: the header codes
    /// of the query module's CMO, AROON and ATR profile requests (CMDITerminalApp.QMAROONATRBCast.cs); no file of the tree fixes their values: chosen
    /// distinct, after CMessageCodes.MessageCodes' INFOFEED_QUERY_… request codes (1-5).
    /// </summary>
    public static class MessageCodes
    {
        /// <summary>
        /// Values start at 6 to stay clear of the query request codes 1 to 5. A new request code
        /// added here should continue from 11, below the broadcast block that starts at 101.
        /// </summary>
        public const int INFO_FEED_REQUEST_FOR_CMO_PROFILE_DELETE = 6;
        public const int INFO_FEED_REQUEST_FOR_AROON_PROFILE = 7;
        public const int INFO_FEED_REQUEST_FOR_AROON_PROFILE_DELETE = 8;
        public const int INFO_FEED_REQUEST_FOR_ATR_PROFILE = 9;
        /// <summary>
        /// This is the last request code, so values 11 to 100 are still unused by this class.
        /// </summary>
        public const int INFO_FEED_REQUEST_FOR_ATR_PROFILE_DELETE = 10;

        /// <summary>
        /// Values run one apart in declaration order. Adding a code at the end (187) leaves every
        /// existing value, and so the third token of every existing key, unchanged. Inserting one
        /// in the middle would renumber everything after it.
        /// </summary>
        public const int EMT_INDEXLIVE_BSE_CSOP = 101;
        public const int EMT_CURRENCYUPDATE_BSE_CUPD = 102;
        public const int EMT_SNAPSHOT_BSE_CSR = 103;
        public const int EMT_ORDERINSERTION_BSE_RCO = 104;
        public const int EMT_TICKER_AND_TICKER_INDEX_UPDATE_BSE_RCO = 105;
        public const int EMT_CLOSING_INDEX_BSE_CCO = 106;
        public const int EMT_INDEX_REQUEST_2_BE_BSE_CCO = 107;
        public const int EMT_ORDERINSERTION_BSE_RC = 108;
        public const int EMT_TICKER_AND_TICKER_INDEX_UPDATE_BSE_RC = 109;
        public const int EMT_CLOSING_INDEX_BSE_CC = 110;
        public const int EMT_INDEX_REQUEST_2_BE_BSE_CC = 111;
        public const int EMT_INDEXLIVE_BSE_IO = 112;
        public const int EMT_CLOSING_INDEX_BSE_CICO = 113;
        public const int EMT_INDEX_REQUEST_2_BE_BSE_CICO = 114;
        /// <summary>
        /// The NSE-named codes start at 115, right after the BSE-named ones end at 114. For
        /// example, EMT_MARKET_PICTURE_NSE_MP is 116, so its profile key reads
        /// segment|instrument|116|….
        /// </summary>
        public const int EMT_ORDERINSERTION_NSE_RC = 115;
        public const int EMT_MARKET_PICTURE_NSE_MP = 116;
        public const int EMT_LAST_TRADED_TIME_NSE_LTT = 117;
        public const int EMT_TURNOVER_INDEX_NSE_TI = 118;
        public const int EMT_GREEK_VALUE_NSE_GV = 119;
        public const int EMT_TURNOVER_INFORMATION_NSE_TIC = 120;
        public const int EMT_INDICATIVE_CLOSING_PRICE_NSE_MP_ICP = 121;
        public const int EMT_HIGH_LOW_COST_NSE_HIL = 122;
        public const int EMT_PUBLIC_INFORMATION_NSE_PI = 123;
        public const int EMT_FII_INFORMATION_NSE_FIS = 124;
        public const int EMT_INDEX_REQ_EXCHANGE_2_BE_NSE_MP_ICP = 125;
        public const int EMT_ORDERINSERTION_NSE_M = 126;
        public const int EMT_OPENING_INCIDENT_MESSAGE_NSE_OIM_ICM = 127;
        public const int EMT_REJECTION_RESPONSE_NSE_RJ = 128;
        public const int EMT_CONTROL_MESSAGE_NSE_OIM_ICM = 129;
        public const int EMT_EXCHANGE_MESSAGE_NSE_EM = 130;
        public const int EMT_NEWS_NSE_NEWS = 131;
        public const int EMT_MARKET_PICTURE_NSE_CP = 132;
        public const int EMT_INDEX_REQUEST_2_BE_NSE_MP_CP = 133;
        public const int EMT_ORDERINSERTION_NSE_RCF = 134;
        public const int EMT_MARKET_PICTURE_NSE_MPF = 135;
        public const int EMT_INDICATIVE_CLOSING_PRICE_NSE_MPF_ICPF = 136;
        public const int EMT_ORDERINSERTION_NSE_MF = 137;
        public const int EMT_OPENING_INCIDENT_MESSAGE_NSE_OIMF_ICMF = 138;
        public const int EMT_REJECTION_RESPONSE_NSE_RJF = 139;
        public const int EMT_CONTROL_MESSAGE_NSE_CM = 140;
        public const int EMT_ORDERINSERTION_NSE_RCCD = 141;
        public const int EMT_MARKET_PICTURE_NSE_MPCD = 142;
        public const int EMT_SNAPSHOT_NSE_CDSR = 143;
        public const int EMT_ORDERINSERTION_NSE_RCS = 144;
        public const int EMT_ORDERINSERTION_NSE_P = 145;
        public const int EMT_ORDERINSERTION_NSE_RCD = 146;
        /// <summary>
        /// From 147 the names move on to other exchanges and feeds, but they share the same
        /// numbering and the same uniqueness rule as the BSE and NSE codes above.
        /// </summary>
        public const int EMT_INDICES_NCX_I = 147;
        public const int EMT_ORDERINSERTION_MCX_OI = 148;
        public const int EMT_ORDERINSERTION_NCDX_OI = 149;
        public const int EMT_ORDERINSERTION_E_I = 150;
        public const int EMT_ORDERINSERTION_ICEX_OI = 151;
        public const int EMT_ORDERINSERTION_E_MF = 152;
        public const int EMT_ORDERINSERTION_E_CSE = 153;
        public const int EMT_SNAPSHOT_CB_IL = 154;
        public const int EMT_SNAPSHOT_CB_TO = 155;
        public const int EMT_NEWS_INTL_TP_NEWS = 156;
        public const int EMT_NEWS_INTL_DJ_NEWS = 157;
        public const int EMT_NEWS_INTL_TP_CONTENTS = 158;
        public const int EMT_ORDERINSERTION_CB_FBIL = 159;
        public const int EMT_ORDERINSERTION_NSE_INDEX = 160;
        public const int EMT_ORDERINSERTION_EXPM_RCPM = 161;
        public const int EMT_GOLD_PICTURE_EXPM_GP = 162;
        public const int EMT_ORDERINSERTION_E_INSURANCE = 163;
        public const int EMT_ORDERINSERTION_SGX_I = 164;
        public const int EMT_ORDERINSERTION_DGCX_I = 165;
        public const int EMT_ORDERINSERTION_ICE_I = 166;
        public const int EMT_ORDERINSERTION_MC = 167;
        public const int EMT_ORDERINSERTION_CMS = 168;
        public const int EMT_ORDERINSERTION_CBOT_CB = 169;
        public const int EMT_ORDERINSERTION_LIFFE_L = 170;
        public const int EMT_ORDERINSERTION_SMX_MS = 171;
        public const int EMT_ORDERINSERTION_GBOT_GB = 172;
        public const int EMT_ORDERINSERTION_BFX_BF = 173;
        public const int EMT_ORDERINSERTION_USE_R_USE = 174;
        public const int EMT_ORDERINSERTION_ECO_RC = 175;
        public const int EMT_ORDERINSERTION_DCE_RC = 176;
        public const int EMT_SPREAD_SYMBOL_SP_SYM = 177;
        /// <summary>
        /// The names of 178, 179 and 180 differ only in their first part. They remain three
        /// separate codes because a key's third token tells them apart by value alone.
        /// </summary>
        public const int EMT_CSE_ScE = 178;
        public const int EMT_NCE_ScE = 179;
        public const int EMT_ACE_ScE = 180;
        public const int EMT_ORDERINSERTION_NSEL_ELEL = 181;
        public const int EMT_NAVMESSAGE_UIMF_NAV = 182;
        public const int EMT_ORDERINSERTION_UIINSU = 183;
        public const int EMT_ORDERINSERTION_UITRCE = 184;
        public const int EMT_ORDERINSERTION_UIFIMM = 185;
        /// <summary>
        /// This is the highest code, 186, so the next free broadcast value is 187.
        /// </summary>
        public const int EMT_ORDERINSERTION_BUYBACK = 186;
    }
}
