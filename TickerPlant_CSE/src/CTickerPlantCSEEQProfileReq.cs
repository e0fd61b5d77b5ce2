/*
 * Describes one symbol entry for a profile request: a four-byte code followed by a 26-byte symbol,
 * 30 bytes in total with Pack = 1. The symbol buffer is preallocated to its declared size.
 */
using System;
using System.Runtime.InteropServices;


namespace TickerPlant_CSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class CTickerPlantCSEEQProfileReq
    {
        public Int32 m_nFTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=26)]
        public Byte[] m_btSymbol;
        public CTickerPlantCSEEQProfileReq()
        {
            m_btSymbol = new Byte[26];
         
        }
    }
}
