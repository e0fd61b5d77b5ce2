using System;

namespace TickerPlant_UI
{
    /// <summary>
    /// Names the parity calculator's pieces use and no file declares: the segments and instrument types of the
    /// quotes it reads and subscribes (the feed's numbers, as CCommonConstants.TerminalMessageSegment and the
    /// other piece of its combo code, TickerPlant_UI/CFrmParityCalculator.FillFutureSymbolComboBox.cs, give them), and its visual settings dialog.
    /// </summary>
    public partial class CFrmParityCalculator
    {
        // The visual settings dialog while it is open.
        private CFrmUIVisualSettings m_objVisualSettings;

        // The feed segments whose touchlines ProcessMessage reads.
        private enum EN_EXCHANGESEGMENTS
        {
            MCX = 2, COMEX = 5, LME = 7, NYMEX = 8, NCDEX = 9, DGCX = 10, INTL_FOREX = 12, PRECIOUSMETAL = 13,
            TPCONTRIBUTORS = 17, MCX_SE = 34, SMX = 52
        }

        // Futures 1 and spot 2 (CCommonConstants.InstrumentType; the international forex spot quotes come as 2).
        private enum EN_INSTRUMENT_TYPES { FUTURE = 1, SPOT = 2 }

        // The segments and instrument types of the spot keys it subscribes: the precious metals (13) and LME (7)
        // segments, their futures/metals instrument (1).
        private enum CBSE_EXCHANGE { E_LME_METAL = 7, E_PRECIOUSMETAL = 13 }
        private enum CPPRECIOUSMETAL_SYMBOL_CATEGORIES { CONSTANT_CPPRECIOUSMETALTOUCHLINE_FUTURES_ALL = 1 }
        private enum CLME_METAL_SYMBOL_CATEGORIES { CONSTANT_CLMEMETALTOUCHLINE_FUTURES_ALL = 1 }

        // The segment and instrument type of the future keys its base combo builds (COMEX 5, SMX 52, NYMEX 8,
        // MCX 2, NCDEX 9; futures 1), and the instrument type it asks NYMEX expiries for (1).
        private enum eCOMEXMessageType { eCOMEXMessageTouchline = 5 }
        private enum eCOMEXTouchlineIndices { eCOMEXTouchlineDetail = 1 }
        private enum eSMXMessageType { eSMXMessageTouchline = 52 }
        private enum eSMXTouchlineIndices { eSMXTouchlineDetail = 1 }
        private enum eNYMEXMessageType { eNYMEXMessageTouchline = 8 }
        private enum eNYMEXTouchlineIndices { eNYMEXTouchlineDetail = 1 }
        private enum eNYMEXBuySellIndicator { eBuy = 1 }
        private enum eMCXMessageType { eMCXMessageTouchline = 2 }
        private enum eMCXTouchlineIndices { eMCXTouchlineDetail = 1 }
        private enum eNCDEXMessageType { eNCDEXMessageTouchline = 9 }
        private enum eNCDEXTouchlineIndices { eNCDEXTouchlineDetail = 1 }

        // The log flag of its constructor and load failures: the UI log (flag 3).
        private enum BL_LOG_LEVEL : short { ERROR = 3 }
    }
}
