using System;

namespace TorveZo
{
    /// <summary>
    /// The two numbers of the mutual-fund windows' Excel export check (CUIFunctions.IsUserPrivilegesAllowed), under the
    /// names the laggards window (MarketConstants) and the new fund offer details window (GI_PRIVILEGE_OPERATION) use.
    /// No file gives them: the Excel export's module 19 and its action 5, as 031's other export checks.
    /// </summary>
    public static class GI_PRIVILEGE_OPERATION
    {
        public const Int16 Molecule_19 = 19;
        public const Int16 enmExportExcel = 5;
    }

    public static class MarketConstants
    {
        public enum Privileges { MF_SNAP = 19 }
        public enum BasicInfoPages { EXPORT_To_EXCEL = 5 }
    }

    /// <summary>
    /// Segment and instrument of the NAV report's and the portfolio window's requests: the feed's mutual fund segment
    /// (28, TickerPlant_Common.CMarketSegment.MFSCHEME) and its mutual fund info instrument (1, CInstrumentName), which the
    /// new fund offer window also sends; NONE is no instrument (0). No file gives these names.
    /// </summary>
    public static class CWebProtocolConstants
    {
        public enum MarketSegment { MF = 28 }
        public enum InstrumentType { NONE = 0 }
    }

    public static class IEnumSegmentName
    {
        public enum SegmentName { MUTUAL_FUND = 28 }
    }

    public static class IEnumInstrType
    {
        public enum InstrType { EQUITY = 1 }
    }

    /// <summary>
    /// How the NAV report's filter is to be read (its m_nOperationCode, sent inside the filter string): the first
    /// load's box criteria only, a command filter by names, or every box criterion. No file gives the numbers: 1, 2, 3
    /// in that order.
    /// </summary>
    public static class CCommon
    {
        public enum FilterOperationCode
        {
            FILTER_ONLY_FILTER_BOXCRITERIA = 1,
            FILTER_FOR_COMMAND = 2,
            FILTER_ALL_BOXCRITERIA = 3
        }

        // The formats the main program (046) writes a strike price in (its quick watch's keys): four and two decimals.
        public const string FOUR_DECIMAL_CONVERSION_FORMAT = "0.0000";
        public const string TWO_DECIMAL_CONVERSION_FORMAT = "0.00";
    }

    /// <summary>
    /// Return codes of the NAV report's fill methods, as 031's other windows return them: 0 success, -1 failure.
    /// </summary>
    public static class CRetCode
    {
        public const short SUCCESS = 0;
        public const short FAILED = -1;
    }

    /// <summary>
    /// Column ids of the NAV report's hidden key and chart-symbol columns in its column profile: 0 and 1, as the other
    /// reports number the same two hidden columns (TERMINAL_COLUMNS_IDS). No file gives them.
    /// </summary>
    public enum eFundColumns
    {
        TERMINAL_NAV_SELECTED_KEY = 0,
        TERMINAL_NAV_SELECTED_SYMBOL_FOR_CHART = 1
    }
}
