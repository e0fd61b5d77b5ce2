/*
 * Wraps a single 20-byte index master detail record with no message header in front of it.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public  struct tagTerminalNSEIndexFTCodeMasterInfo
    {
        public tagTerminalNSEIndexFTCodeMasterDetail NSEIndexFTCodeMasterDetail;
    }
}
