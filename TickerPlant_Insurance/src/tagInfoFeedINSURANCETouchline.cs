using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_Insurance
{
    /// <summary>
    /// Insurance NAV quote as it comes off the wire; ConvertStructToClassInfo fills
    /// CTickerPlantINSURANCETouchline from it. The policy code is 25 bytes, as the class holds it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedINSURANCETouchline
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25, ArraySubType = UnmanagedType.U1)]
        public byte[] PolicyCode;
        public double PriceMultiplier;
        public int CurrentNAV;
        public int PreviousDayNAV;
    }
}
