using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment ids of the feed, as the message header carries them.
    /// </summary>
    public enum SEGMENT_ID
    {
        INTL_FOREX = 12,
        // The sector gainers window: the NSE cash segment (4), and the terminal tools group of its export
        // privilege (19, the UI privilege group).
        INT_NSECM = 4,
        INT_TERMINAL_TOOLS = 19
    }

    /// <summary>
    /// Segment ids of the feed under the name Segment.
    /// </summary>
    public enum Segment
    {
        INTL_FOREX = 12,
        ICE_COMMODITY = 46,                 // the ICE segment (the ICE commodity store's keys)
        FAO = 60                            // the ACE segment (the ACE FAO scrip store's keys)
    }

    /// <summary>
    /// Instrument types of the feed: 2 is the spot instrument.
    /// </summary>
    public enum INSTRUMENT_TYPE
    {
        SPOT = 2,
        // CME: the touchline store routes FUTIDX (1) to its FAO store and IRD (2) to its IRD store.
        FUTIDX = 1,
        IRD = 2,
        // TP Contributors: its TDR store keys its records under instrument type 6.
        FOREX = 6,
        // The sector gainers window: NSE cash (1) and futures (2), and the export item of the terminal
        // tools group (1, the first of its list).
        INT_NSECM_CASH = 1,
        INT_NSECM_FUTURE = 2,
        INT_TERMINAL_TOOLS_WINDOW_EXPORT_TO_EXCEL = 1,
        // The arbitrage watch (031) saves each leg of a mixed pair under its segment, the first field the main
        // program reads back when it loads the portfolio: MCX 2, NCDEX 9, TP contributors' forwards 17,
        // MCX-SX 34, NSE currency (NCX) 35, as CTickerPlantExchangeConstants numbers them.
        MCX_FUTCOM = 2,
        NCX_FUTCOM = 9,
        FUTCMX_DATA = 17,
        MSE_FUTCUR = 34,
        NSECUR_FUTCUR = 35
    }

    /// <summary>
    /// Log flags passed to CErrorLog.WriteLog: 10 the NSE log, 12 the international forex log.
    /// </summary>
    public enum ERROR_NUMBERS
    {
        ERROR_NSECM = 10,
        ERROR_INTL_FOREX = 12
    }
}
