/*
 * Describes one equity market-breadth indicator record for byte-for-byte marshaling. A
 * tagInfoFeedMsgHeader comes first, then fixed-size byte fields, a byte and integers. Pack = 1
 * with a sequential layout keeps them in declaration order with no padding.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_Common
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedEquityMarketBreadthIndicatorInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        /// <summary>
        /// When the struct is marshaled, each byte array must hold exactly its SizeConst bytes (16,
        /// 3, 51, 21 and 51); a new struct starts with them null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol; /* SYMBOL;*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Series; // SERIES; 		
        public int FTCode; /* FTCODE;*/

        public Byte MarketType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] SymbolDescription; /* SYMBOL_DESCRIPTION;*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] IndicatorShortName; /* INDICATOR_SHORTNAME;*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] IndicatorLongName; /* INDICATOR_LONGNAME;*/ 	
        public int UpdateFlag; /*UPDATE FLAG*/
        public int CreationTime; /*CREATION_TIME;*/
        public int LastUpdateTime; /*LAST_UPDATE_TIME;*/
    }
}
