using System;

namespace BriroDor
{
    /// <summary>
    /// The log flag the main program's DCE broadcast code (CMDITerminalApp.DCEFAOAndCSEEQBCast.cs) hands to CErrorLog.WriteLog as
    /// EnumErrorType.ERROR: the application log (1), as its other broadcast catches write. Without this the name bound to
    /// TickerPlant_Tullett's EnumErrorType, whose members are the Tullett log's (24); 046 uses no other member of it.
    /// </summary>
    public enum EnumErrorType
    {
        ERROR = 1
    }
}
