using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Exchange segment ids as the feed carries them in the message header: NSEICEX is the ICEX
    /// segment (66).
    /// </summary>
    public enum EnumExchange
    {
        NSEICEX = 66,
        // 005's debt windows: the exchanges whose privileges the most active window checks and the exchange code
        // the benchmark rates window's traded-spread reports send (NSE 4, BSE 3, CCIL 24, FIMMDA 26 as the feed's
        // segments). No file gives NSE WDM's or the Prime Index's number; they must differ from NSE's (the most
        // active window's switch lists WDM beside NSE): 70 and 71, which no segment takes.
        enumNSE = 4,
        enumBSE = 3,
        enumCCIL = 24,
        enumWDM = 70,
        NSE = 4,
        BSE = 3,
        FIMMDA = 26,
        PRIMEINDEX = 71,
        // the main program's (046) names: the feed's segment ids
        MCXSX = 34,
        BURSAMALAYSIA_COMMODITY_FAO = 50,
        NSEEQ = 4,
        NSECM = 4,
        MCXSE = 74,
        CBOTFAO = 48,
        TP_CONTRIBUTORS = 17,
        LME_ELECTRA = 7,
        MCXFAO = 2,
        MCXFO = 2,
        NCX = 35,
        BSEEQ = 3,
        NCDEXFAO = 9,
        NCXFAO = 35,
        COMEXFAO = 5,
        NYMEXFAO = 8,
        INTL_FX = 72,
        DGCXFNO = 10,
        NCDEXFO = 9,
        // the first field of a portfolio's insurance row, the insurance segment (43) that the portfolio search writes
        // (046's EnumNICEXSegment)
        NICEX = 43,
        // the first field of a portfolio's mutual fund row, the mutual fund segment (28) that the portfolio search writes
        // (046's EnumMFSegment)
        MF = 28,
        MF_NSE = 75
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
        NotDefinedYet = 3,
        // the main program's (046) names: log flags, the application log (1)
        GUIException = 1
    }
}
