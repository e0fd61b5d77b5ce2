using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment ids the mutual fund scrip store keys on and stamps its records with: MFSCHEME is
    /// the mutual fund segment of the feed (28).
    /// </summary>
    public enum CMarketSegment
    {
        MFSCHEME = 28
    }

    /// <summary>
    /// Instrument types of the mutual fund scrip store: INSTR_MUTUALFUND is the feed's mutual fund
    /// info instrument (1).
    /// </summary>
    public enum CInstrumentName
    {
        INSTR_MUTUALFUND = 1
    }
}
