/*
 * Holds only a currency detail and no message header, so its layout is the 64-byte detail itself.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfofeedLMECurrencyCodeScripInfo
    {
        public tagInfofeedLMECurrencyCodeScripDetail ScripDetail;        
    }
}
