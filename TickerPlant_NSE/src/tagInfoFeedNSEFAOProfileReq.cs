/*
 * One 23-byte packed contract key. tagInfoFeedNSEFAOCntrlBCastReqMsg uses it as an element of its
 * fixed 50-slot array.
 */
using System.Runtime.InteropServices;
namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEFAOProfileReq
    {
        #region Fields

        public int FTCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;

        public int ExpiryDate;
        public int StrikePrice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;

        /// <summary>
        /// The last byte, at offset 22, which ends the 23-byte entry.
        /// </summary>
        public byte MarketType;
        #endregion
    }
}
