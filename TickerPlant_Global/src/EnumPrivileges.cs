using System;

namespace TickerPlant_Global
{
    // The segment, privilege and instrument names under which the UI's windows (031: the sector losers window)
    // ask CUIFunctions.IsUserPrivilegesAllowed and CCommonFunctions for a segment's rights and names. No file
    // declared them: the segments are the feed's ids (BSE 3, NSE 4), the answers those of
    // IsUserPrivilegesAllowed (1 allowed, 0 not); the UI privilege group is 19, the group the index drivers
    // window checks its export under, and each item is the first of its list.

    public enum EnumMasterExchange
    {
        KEY_SEGMENT_BSE_CASH = 3,
        KEY_SEGMENT_NSE_CM = 4,
        KEY_SEGMENT_UI_PRIVILEGES = 19
    }

    public enum EnumUIPrivileges
    {
        _INSTRUMENT_NAME = 1,
        _ALLOW_EXPORT_EXCEL = 1
    }

    public enum EnumPrivileges
    {
        DENY = 0,
        ALLOW = 1
    }

    public enum EnumInstrument
    {
        INSTRUMENT_EQUITY = 1,
        INSTRUMENT_DERIVATIVES = 2
    }
}
