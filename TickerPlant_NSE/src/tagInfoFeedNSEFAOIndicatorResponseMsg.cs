/*
 * Returns indicator values for one F&O contract in a packed message. The contract key comes first,
 * then the indicator type, frequency, timestamp and count. A fixed table of 50 value entries
 * follows.
 */
using System.Runtime.InteropServices;

using TickerPlant_Common;
namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEFAOIndicatorResponseMsg
    {
        #region Fields
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;
        public int ExpiryDate;
        public int StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;
        public byte MarketType;
        public short IndicatorType;
        public int Frequency;
        public int ReferenceTimeStamp;
        public int NoOfRecords;
        /// <summary>
        /// Fifty 10-byte entries, 500 bytes in all, are embedded at offset 37 past the header. All
        /// of them are marshalled whatever NoOfRecords holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedNSEFAOIndicatorValues[] NSEFAOIndicatorValues;
        #endregion
    }
}
