/*
 * Wraps the shared 100-byte tagTerminalTimeInfo layout as this struct's single packed field.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_Global
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalTWCompanyCodeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }
}
