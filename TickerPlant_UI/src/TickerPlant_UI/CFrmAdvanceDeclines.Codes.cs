using System;

namespace TickerPlant_UI
{
    // Segments and instrument types the advance/declines window offers and checks privileges for (the feed's
    // ids, ENUM_TICKERPLANT_SEGMENT_ID, and each segment's equity instrument, ENUM_*_INSTRUMENTTYPE; MCX-SX
    // equity is 3, the instrument type the main program forces for segment 34 on the broadcast request).
    public enum tagTickerPlantExchangeSegments
    {
        BSE = (int)ENUM_TICKERPLANT_SEGMENT_ID.BSE,
        NSE = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE,
        MCX_SX = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX
    }

    public enum tagNSEInstrumentType { EQ = (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY, FO = (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES }
    public enum tagBSEInstrumentType { EQ = (int)ENUM_BSE_INSTRUMENTTYPE.EQUITY }
    public enum tagMCXSEInstrumentType { EQ = (int)ENUM_MCXSE_INSTRUMENTTYPE.EQUITY }

    // VAS message type of the advance/declines broadcast request: 36, the one type the main program's
    // ProcessEQAdvanceDeclinesCntrlBCast maps (TerminalVASMessageTypes.TERMINAL_USER_ADVANCE_DECLINES_MSG_CODE).
    public enum TERMINAL_BCAST_VAS_MESSAGE_TYPE
    {
        LORVADEX_BCAST_VAS_MESSAGE_BSE_EQ_ADVANCE_DECLINES = (int)TickerPlant_Global.CGlobalConstants.TerminalVASMessageTypes.TERMINAL_USER_ADVANCE_DECLINES_MSG_CODE
    }

    // The export-to-Excel privilege check (IsUserPrivilegesAllowed(19, 5), 0 when not allowed), as
    // CUIFunctions.EXPORT_TO_EXCEL / PRIVILEGE_INDEX_EXPORT_TO_EXCEL give it for the other report windows.
    public enum tagWatchable_Entities_Terminal { ENTITY_ADVANCE_DECLINE = CUIFunctions.EXPORT_TO_EXCEL }
    public enum TERMINAL_WATCHABLE_TERMINAL_PRIVILEGES { MSF_FALSE = 0, WATCHABLE_TERMINAL_PERM_EXPORT_TO_EXCEL = CUIFunctions.PRIVILEGE_INDEX_EXPORT_TO_EXCEL }
}
