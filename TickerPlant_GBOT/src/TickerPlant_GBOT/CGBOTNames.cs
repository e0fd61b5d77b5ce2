using System;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("tests")]

namespace TickerPlant_GBOT
{
    /// <summary>
    /// Log flags of the GBOT stores: each writes to the GBOT error log (flag 40 of CErrorLog).
    /// </summary>
    internal enum en_ClientCdore
    {
        CLIENT_GBX = 40,
        CLIENT_BSE = 40
    }

    internal class E_Severity
    {
        public const short CRITICAL = 40;
    }

    internal enum ErrorLevelEnum
    {
        ERROR_LEVEL_ZERO = 40
    }

    /// <summary>
    /// Answers of the contract detail store's IsKeyExist: SET when the key is held, RESET when not.
    /// </summary>
    internal enum CFlagEnum
    {
        RESET = 0,
        SET = 1
    }
}
