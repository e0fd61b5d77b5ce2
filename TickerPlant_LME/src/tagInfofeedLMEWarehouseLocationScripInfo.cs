/*
 * Holds only the warehouse location detail with no header, so it marshals as the 68-byte detail.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct tagInfofeedLMEWarehouseLocationScripInfo
    {
        public tagInfofeedLMEWarehouseLocationScripDetail ScripDetail;        
    }
}
