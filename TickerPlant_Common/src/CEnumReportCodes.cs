using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Log flags handed (as short) to CErrorLog.WriteLog as CENUM_ERRORLOGTYPE.X by the international spot market
    /// report: the UI log (flag 3), where the UI's windows log.
    /// </summary>
    public enum CENUM_ERRORLOGTYPE
    {
        ERRORLOGTYPE_FATAL = 3,
        ERRORLOGTYPE_NONFATAL = 3
    }

    /// <summary>
    /// The export-to-Excel privilege check of that report, IsUserPrivilegesAllowed(group, item) == failure: the
    /// premium-features group 19, its export item 5, and 0 when the user may not export (as the UI's
    /// CUIFunctions.EXPORT_TO_EXCEL and PRIVILEGE_INDEX_EXPORT_TO_EXCEL give it for the other report windows).
    /// </summary>
    public enum CENUM_GROUPNUMBER
    {
        GROUPNUMBER_CONTEXTMENU = 19
    }

    public enum CENUM_CONTEXTMENUGROUPITEM
    {
        CONTEXTMENUGROUPITEM_EXPORTEXCEL = 5
    }

    public enum CENUM_ERRORCODE
    {
        ERRORCODE_FAILIURE = 0
    }
}
