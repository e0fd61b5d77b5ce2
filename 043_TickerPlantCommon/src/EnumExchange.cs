using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Exchange segment ids as the feed carries them in the message header: NSEICEX is the ICEX
    /// segment (66).
    /// </summary>
    public enum EnumExchange
    {
        NSEICEX = 66
    }

    /// <summary>
    /// Log flag by kind of fault: System writes to the application log (flag 1).
    /// </summary>
    public enum ErrorType
    {
        System = 1,
        // The commodity and LME windows' faults ((int)ErrorType.X): the UI log (flag 3); no file gives them.
        UnhandledException = 3,
        Critical = 3,
        // the WPI window's (052) RBI ECB report: the UI log
        NotDefinedYet = 3
    }
}
