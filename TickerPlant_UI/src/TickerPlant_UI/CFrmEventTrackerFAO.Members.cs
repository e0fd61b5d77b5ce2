using System;
using System.Drawing;

namespace TickerPlant_UI
{
    /// <summary>
    /// Members of the F&amp;O event tracker.
    /// </summary>
    public partial class CFrmEventTrackerFAO
    {
        // The size kept when the context menu opens (the title toggle puts it back) and the docked location
        // kept while the window floats.
        private Size f_base;
        private Point r_f;

        /// <summary>
        /// Feed segments of the tracked events (ENUM_TICKERPLANT_SEGMENT_ID, as EXCHANGE_SEGMENT_ID gives them):
        /// NSE F&amp;O 4, MCX 2, MCX-SX 34, NCDEX 9, and the currency segment the window labels NSE-CUR, 35.
        /// </summary>
        private enum ESegment
        {
            NSECM = (int)EXCHANGE_SEGMENT_ID.FAO,
            MCXCOMM = (int)EXCHANGE_SEGMENT_ID.MCX_FO,
            MCXSXOPT = (int)EXCHANGE_SEGMENT_ID.MCXSX,
            MCXSXCUR = (int)EXCHANGE_SEGMENT_ID.NSEFO,
            NCDEXCOMM = (int)EXCHANGE_SEGMENT_ID.NCDEX
        }

        /// <summary>
        /// MCX's expiry filters: the same codes the tracker keeps for NSE (ENSECMEXPIRIES, near 0 ... futures 3).
        /// </summary>
        private enum MCXEXPIRIES
        {
            ENSECM_CURRENTDAYSEXPIRY = (int)ENSECMEXPIRIES.ENSECM_CURRENTDAYSEXPIRY,
            MCX_NEARMONTHEXPIRY = (int)ENSECMEXPIRIES.ENSECM_NEARMONTHEXPIRY,
            MCX_NEXTMONTHEXPIRY = (int)ENSECMEXPIRIES.ENSECM_NEXTMONTHEXPIRY,
            MCX_COMPLETEEXPIRYSERIES = (int)ENSECMEXPIRIES.ENSECM_COMPLETEEXPIRYSERIES
        }

        /// <summary>
        /// MCX-SX's interest rate futures (ENUM_MCXSE_INSTRUMENTTYPE.IRD), whose prices come scaled by 100.
        /// </summary>
        private enum EInstrumentType
        {
            ITF = (int)ENUM_MCXSE_INSTRUMENTTYPE.IRD
        }

        /// <summary>
        /// Event codes of the FAO messages (TerminalVASMessageTypes, the codes the tracker asks for): the
        /// 52-week, month and week high messages carry the lower highs after '/' (the window cuts them by the
        /// chosen filters), so DAY_HIGH is the 52-week high 50, OPEN_HIGH the month high 56, CLOSE_HIGH the
        /// week high 54, WEEK_HIGH the day high 17 (lows 51, 57, 55, 18). No file gives the two corporate
        /// alerts: the next free codes after the VAS list, 65 and 66.
        /// </summary>
        private enum ENUM_MsgCodes
        {
            EMC_DAY_HIGH = (int)TickerPlant_Global.CGlobalConstants.TerminalVASMessageTypes.TERMINAL_USER_FAO_52WEEKS_HIGH_MSG_CODE,
            EMC_DAY_LOW = (int)TickerPlant_Global.CGlobalConstants.TerminalVASMessageTypes.TERMINAL_USER_FAO_52WEEKS_LOW_MSG_CODE,
            EMC_OPEN_HIGH = (int)TickerPlant_Global.CGlobalConstants.TerminalVASMessageTypes.TERMINAL_USER_FAO_MONTH_HIGH_MSG_CODE,
            EMC_OPEN_LOW = (int)TickerPlant_Global.CGlobalConstants.TerminalVASMessageTypes.TERMINAL_USER_FAO_MONTH_LOW_MSG_CODE,
            EMC_CLOSE_HIGH = (int)TickerPlant_Global.CGlobalConstants.TerminalVASMessageTypes.TERMINAL_USER_FAO_WEEK_HIGH_MSG_CODE,
            EMC_CLOSE_LOW = (int)TickerPlant_Global.CGlobalConstants.TerminalVASMessageTypes.TERMINAL_USER_FAO_WEEK_LOW_MSG_CODE,
            EMC_WEEK_HIGH = (int)TickerPlant_Global.CGlobalConstants.TerminalVASMessageTypes.TERMINAL_USER_FAO_DAYS_HIGH_MSG_CODE,
            EMC_WEEK_LOW = (int)TickerPlant_Global.CGlobalConstants.TerminalVASMessageTypes.TERMINAL_USER_FAO_DAYS_LOW_MSG_CODE,
            EMCC_NEW_SHARE_ALERT = 65,
            EMCC_CODE_CHANGE_BONUS_DIVIDEND = 66
        }

        /// <summary>
        /// Exchange ids of the tracker's exchange names, as the F&amp;O bulk deal window numbers the same names.
        /// </summary>
        private enum ExchangeId
        {
            NSE = 1,
            MCX = 2,
            NCDEX = 3,
            MCXSXCDS = 4,
            MCXSXFNO = 5,
            NSECUR = 6
        }

        /// <summary>
        /// Log flags the window hands to CErrorLog.WriteLog: no file gives them; the UI log, 3, as the other
        /// windows' missing log flags are.
        /// </summary>
        private enum CErrorLogCodes
        {
            SystemAction = 3,
            ApplicationAction = 3
        }

        private enum EnumErrors
        {
            EnumUIErrors = 3
        }
    }

    /// <summary>
    /// The segments the tracker's chart menu reads from field 0 of a row's key (the key starts with the
    /// feed segment id): NSE 4, NCDEX 9, MCX 2, the NSE currency 35 and MCX-SX 34 (the key the window tests
    /// for 34).
    /// </summary>
    public partial class CGlobalVariables
    {
        public const int UPDATE_NSE_MSG_TYPE = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE;
        public const int UPDATE_NCDEX_MASTER_MSG_TYPE = (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX;
        public const int UPDATE_MCX_MSG_TYPE = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX;
        public const int UPDATE_NSE_CUR_MUDPACK_MSG_TYPE = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECurrency;
        public const int UPDATE_MCX_SX_TS_MSG_TYPE = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX;
    }
}
