using System;

namespace TickerPlant_PRECIOUSMETAL
{
    /// <summary>
    /// The precious metal message code that the UI's real-time (Excel) keys name.
    /// </summary>
    public class CPRECIOUSMETALConstants
    {
        /// <summary>
        /// Message code of the precious metal touchline (1, what its message's GetMsgCode gives).
        /// </summary>
        public enum TerminalPreciousMetalMsgCode
        {
            PRECIOUSMETAL_MC = 1
        }

        /// <summary>
        /// Instrument type of the precious metal spot prices (1, the type the stores key on: CreateKey(13, 1, ...)), as
        /// the main program's (046) quick watch lists it.
        /// </summary>
        public enum InfoFeedPreciousMetalInstrumentTypes
        {
            SPOT = 1
        }
    }

    /// <summary>
    /// Instrument type of the international spot prices (1, the type the precious metal stores key on:
    /// CreateKey(13, 1, ...)), as the UI's international spot market report names it.
    /// </summary>
    public enum CPPRECIOUSMETALGlobalInstrumentTypes
    {
        infotech_INTL_SPOT_PRICES_INSTRUMENT_INTLSPTOT = 1
    }
}
