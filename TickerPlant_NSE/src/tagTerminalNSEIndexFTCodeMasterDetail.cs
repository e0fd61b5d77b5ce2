/*
 * Holds five 4-byte integers back to back, so each record is exactly 20 bytes when marshalled.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public  struct tagTerminalNSEIndexFTCodeMasterDetail
    {
        public int IndexFTCode;
        public int FTCode;
        public int UpdateFlag;
        public int CreationTime;
        public int LastUpdateTime;
    }
}
