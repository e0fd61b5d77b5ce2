/*
 * Packed 83-byte session record: six ints, a 51-byte Remarks buffer and two trailing ints, laid
 * out with no padding between them.
 */
using System.Runtime.InteropServices;

namespace TickerPlant_ACE
{
    /// <summary>
    /// tagACESessionInfo
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagACESessionInfo
    {
        public int SegmentId;
        public int InstrumentType;
        public int SessionStartTime1;
        public int SessionEndTime1;
        public int SessionTypeCode;
        public int CurrentDate;
        /// <summary>
        /// The managed array should hold exactly 51 bytes to match the declared layout, which
        /// places LastUpdateTime at offset 75.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] Remarks;
        public int LastUpdateTime;
        public int UpdateFlag;
    }
}
