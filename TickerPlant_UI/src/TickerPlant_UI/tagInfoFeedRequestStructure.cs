using System.Runtime.InteropServices;

namespace TickerPlant_UI
{
    #region Beans

    /// <summary>
    /// To prepare the bean for the Request Packet. To be Send by the client
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct  tagInfoFeedRequestStructure
    {
        /// <summary>
        /// UserId
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] l_btUserId;


        /// <summary>
        /// UserKey
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] l_btUserKey;

        /// <summary>
        /// Segment Identifier
        /// </summary>
        public int l_nSegmentId;

        /// <summary>
        /// Instrument Type
        /// </summary>
        public int l_nInstrumentType;

        /// <summary>
        /// Message Code
        /// </summary>
        public short l_nMsgCode;

        /// <summary>
        /// Delay Interval
        /// </summary>
        public int l_nDelayInterval;

        /// <summary>
        /// Filter Criteria
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 513, ArraySubType = UnmanagedType.U1)]
        public byte[] l_btFilterCriteria;
    }



    #endregion

}
