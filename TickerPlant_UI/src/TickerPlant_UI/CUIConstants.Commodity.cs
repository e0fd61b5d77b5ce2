using System;

namespace TickerPlant_UI
{
    /// <summary>
    /// Values the commodity and LME windows read from CUIConstants and that no file gave.
    /// </summary>
    public partial class CUIConstants
    {
        // The commodity pivot point window's zeros: the starting value of its pivot, support and resistance sums
        // (CFrmForexPivotPoint declares the same TERMINAL_PIVOT_POINT_NUMBER_ZERO = 0 for itself), its first column
        // index and its empty row count.
        public const Int32 TERMINAL_PIVOT_POINT_NUMBER_ZERO = 0;
        public const Int32 TERMINAL_FAO_PIVOT_POINT_REPORT_COLUMN_INDEX_ZERO = 0;
        public const Int32 TERMINAL_FAO_PIVOT_POINT_REPORT_RECORD_ZERO = 0;

        // Log flags handed to CErrorLog.WriteLog with a cast: the number each name carries (ERROR_1 the application
        // log, ERROR_3 the UI log); FORM_47 and Message_Type.INFORMATIONAL, whose names give none, the UI log (3).
        public const short ERROR_1 = 1;
        public const short ERROR_3 = 3;
        public const short FORM_47 = 3;
        public static class Message_Type
        {
            public const short INFORMATIONAL = 3;
        }

        // The "not found" value the underlying and key look-ups return and compare with.
        public const short ERROR_MINUS_1 = -1;

        // Segment ids of the commodity exchanges, as CCommonFunctions.GetStringForSegment maps them: the futures
        // commodity segment MCX (2) and the commodity segment NCDEX (9), as the callers' comments say.
        public const int FUTCOM_SEGMENT = 2;
        public const int COMDTY_SEGMENT = 9;

        // Instrument types of a commodity segment (CCommonConstants: commodity future 1, spot 2 for MCX and NCDEX);
        // contract-wise prices are the futures contracts.
        public const int PREU_INST_TYPE_CONTRACTWISE = 1;
        public enum MCXInstrumentType
        {
            FUTURE = 1,
            SPOT = 2
        }
        public enum NCDEXInstrumentType
        {
            FUTURE = 1,
            SPOT = 2
        }

        // The default font of a window's label (the Tahoma 8.25 regular the windows paint with).
        public const string Terminal_MarketWatch_Default_FontName = "Tahoma";
        public const float Terminal_MarketWatch_Default_LblFontSize = 8.25F;
        public const int Terminal_MarketWatch_Default_LblFontStyle = 0;

        // The spot instrument's name, as the forex windows' own TERMINAL_SPOT.
        public const string TERMINAL_SPOT = "SPOT";
    }
}
