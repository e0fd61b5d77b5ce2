using System;
using System.Runtime.InteropServices;
namespace TickerPlant_BSE
{
#pragma warning disable 1591
    /// <summary>
    /// TFI #36 - BSE EQ/NOMD Snapshot Request
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEEQProfileReq
    {
        //StripFromHere
        [MarshalAs(UnmanagedType.I4)]
        public Int32 FTCode;
        //StripUpTillHere
    }
#pragma warning restore 1591
}
