/*
 * Describes the fixed-size binary record for one FOREX scrip's master details: identifiers,
 * multipliers, contributor, region and city codes, a description and several symbol forms. Pack =
 * 1 with sequential layout places each field right after the previous one with no padding. Each
 * byte array is marshalled inline at exactly its SizeConst length, so one record takes
 * 4+21+21+41+8+5*4+65+7+11+26 = 224 bytes. Any change to a field's order, type or SizeConst
 * changes every offset after it, and the matching sender's layout must change with it.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTPContributorsFOREXScripDetail
    {
        public int FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] Source;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchangeSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41, ArraySubType = UnmanagedType.U1)]
        public byte[] CompositeSymbol;
        public Int64 PriceMultiplier;
        public int ConversionMultiplier;
        public int ContributorCode;
        public int RegionCode;
        public int CityCode;
        public int LastUpdateTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 65, ArraySubType = UnmanagedType.U1)]
        public byte[] Description;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] SourceShortName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] ShortSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] UniqueSymbol;
    }
}
