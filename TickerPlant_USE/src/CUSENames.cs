using System;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("tests")]

namespace TickerPlant_USE
{
    /// <summary>
    /// Log flag of the USE stores: 42, the USE error log of CErrorLog.
    /// </summary>
    internal enum enumFileName
    {
        FILE_TP = 42
    }

    /// <summary>
    /// Message code of a converted open interest broadcast (the code
    /// CTickerPlantBCXFAOOpenInterestInfo.GetMsgCode returns, TERMINAL_BCX_FAO_OPEN_INTEREST_MSG_CODE).
    /// </summary>
    internal enum enumMsgType
    {
        OPENINTEREST_TP = CBCXConstants.TerminalBCXFAOMsgTypes.TERMINAL_BCX_FAO_OPEN_INTEREST_MSG_CODE
    }
}
