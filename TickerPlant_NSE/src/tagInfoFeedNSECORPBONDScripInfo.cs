using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// One NSE corporate bond scrip master record as the scrip master file holds it, packed with
    /// no padding. The text widths are the buffers CTickerPlantNSECORPBONDScripDetail allocates.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSECORPBONDScripDetail
    {
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] FIMSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] ISIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 151, ArraySubType = UnmanagedType.U1)]
        public byte[] Descriptor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] FIMSymbolDescription;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] FIMShortSymbolDescription;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] FIMIndexName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] FIMIndexIdentifier;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] FIMTenor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] FIMFrequency;
        public Int32 FIMMaturityDate;
        public Int32 FIMCouponRate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] FIMCompanyName;
        public Double PriceMultiplier;
        public Int32 LastUpdateTime;
    }

    /// <summary>
    /// Message form of the corporate bond scrip master record: the common header followed by the
    /// detail; the scrip master file is a run of these records.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSECORPBONDScripInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagInfoFeedNSECORPBONDScripDetail ScripDetail;
    }
}
