using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment identifiers as carried in the message header SegmentId of each feed.
    /// </summary>
    public class CSegmentConstants
    {
        /// <summary>
        /// Segment ids of the feeds; the values match the fixed ids returned by GetSegmentId() of
        /// each feed's message classes.
        /// </summary>
        public enum SegmentID
        {
            COMEX_SEGMENT = 5
        }

        // Segment ids the bond calculator's ProcessMessage tells apart (CFrmBondCalcView): the feed's ids where the
        // feed gives one (MCX 2, BSE 3, NSE 4, CCIL 24, FIMMDA 26, MCX-SX 34, NSE currency 35, BSE currency 36, BSE
        // indices 64). No file gives the others, which the calculator only ignores: 101 to 123 in the order it lists them.
        public const int VAL_SEGMENT_MCX_COMM = 2;
        public const int VAL_SEGMENT_BSE_EQ = 3;
        public const int VAL_SEGMENT_NSE = 4;
        public const int VAL_SEGMENT_CCIL = 24;
        public const int VAL_SEGMENT_FIMMDA = 26;
        public const int VAL_SEGMENT_MCX_SX_CURRENCY = 34;
        public const int VAL_SEGMENT_NSE_CURRENCY = 35;
        public const int VAL_SEGMENT_BSE_CD = 36;
        public const int VAL_SEGMENT_BSE_INDEX = 64;
        public const int VAL_SEGMENT_NSE_CD = 101;
        public const int VAL_SEGMENT_BSE_EQ_MF = 102;
        public const int VAL_SEGMENT_BSE_MF = 103;
        public const int VAL_SEGMENT_BSE_INTL_BM = 104;
        public const int VAL_SEGMENT_BSE_DBT = 105;
        public const int VAL_SEGMENT_BSE_INTL_EQ = 106;
        public const int VAL_SEGMENT_BSE_INTL_DBT = 107;
        public const int VAL_SEGMENT_BSE_INTL_MF = 108;
        public const int VAL_SEGMENT_BSE_CAPITAL_DBT = 109;
        public const int VAL_SEGMENT_BSE_CAPITAL_MF = 110;
        public const int VAL_SEGMENT_BSE_CAPITAL_EQ = 111;
        public const int VAL_SEGMENT_BSE_TRADE_TO_TRADE_EQ = 112;
        public const int VAL_SEGMENT_BSE_TRADE_TO_TRADE_MF = 113;
        public const int VAL_SEGMENT_BSE_TRADE_TO_TRADE_DBT = 114;
        public const int VAL_SEGMENT_MCX_CURRENCY = 115;
        public const int VAL_SEGMENT_MCX_SX_AGRI = 116;
        public const int VAL_SEGMENT_MCX_SX_METAL = 117;
        public const int VAL_SEGMENT_MCX_SX_EQUITY = 118;
        public const int VAL_SEGMENT_MCX_SX_FINANCIAL = 119;
        public const int VAL_SEGMENT_MCX_COMM_OPT = 120;
        public const int VAL_SEGMENT_GB = 121;
        public const int VAL_SEGMENT_IDX = 122;
        public const int VAL_SEGMENT_INDONEXT_FULL_DEPTH = 123;
    }
}
