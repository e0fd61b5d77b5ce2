using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Instrument types of the scrip stores' keys: 2 is the CME currency IRD instrument
    /// (TERMINAL_INSTRUMENT_CME_CUR_IRD).
    /// </summary>
    public enum tagInstrumentType
    {
        CM_INSTRUMENT_CURR_IRD = 2,
        // the main program's (046) names (no file gives their numbers: distinct)
        E_INSTRUMENT_CURRENCY_FUTURE = 3,
        E_INSTRUMENT_CURRENCY_SPOT = 4
    }
}
