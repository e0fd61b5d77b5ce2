using System;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
    /// <summary>
    /// Key of an NCX equity touchline (the underlying of the currency contracts), as the main program's (046) Excel
    /// real-time sheets key their NCX equity rows: segment, instrument type, FT code and symbol joined by '|', the
    /// symbol's trailing nulls dropped, as the part's other touchline keys are built (CNCXFAOScripInfo.CreateKey).
    /// </summary>
    public static class CNCXEQTouchlineDetail
    {
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btSymbol, ref string f_strNCXEQTouchlineKey)
        {
            f_strNCXEQTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }
    }
}
