/*
 * Carries an F&O market-depth touchline in one packed message. It holds the contract key, a best
 * buy/sell level placed inline, trade figures and OHLC. Session timing, 20-level aggregates and 19
 * more buy/sell entries follow. It matches tagInfoFeedNSEFAOMD5Touchline field for field except
 * for the length of the trailing array.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNSEFAOMD20Touchline
    {
        #region Fields

        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public int FTCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;

        public int ExpiryDate;
        public int StrikePrice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;

        public byte MarketType;
        /// <summary>
        /// This 16-byte entry starts at offset 34 past the header, and LastTradedPrice follows at
        /// 50.
        /// </summary>
        public tagInfoFeedNSEFAOBestBuySell InfoFeedNSEFAOBestBuySell;
        public int LastTradedPrice;
        public int TotalTradedQty;
        public byte SecurityStatus;
        public tagInfoFeedNSEFAOOHLC InfoFeedNSEFAOOHLC;
        public int PreviousClosePrice;
        public int AverageTradedPrice;
        public int TotalTurnover;
        public int TotalBuyQty;
        public int TotalSellQty;
        /// <summary>
        /// Four 8-byte fields, starting at offset 95 past the header, after the OHLC block and five
        /// ints.
        /// </summary>
        public long nCEForExp;
        public long nPEForExp;
        public long nCEForAllExp;
        public long nPEForAllExp;
        public int nBusinessTimeStamp;
        public short nSessionID;
        public int nMarketStartTime;
        public int nMarketEndTime;

        /// <summary>
        /// Three reserved bytes at offsets 141 to 143. Removing them would shift NSETimeStamp and
        /// everything after it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] ReservedField;

        public int NSETimeStamp;
        public int TBQ20;
        public int TAQ20;
        public int WABP20;
        public int WASP20;

        /// <summary>
        /// Nineteen 16-byte entries, 304 bytes in all, start at offset 164. The body ends at 468
        /// bytes past the header, and the managed array must hold exactly 19 elements when
        /// marshalled out.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 19, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedNSEFAOBestBuySell[] InfoFeedNSEFAOBestBuySellExtended;

        #endregion
    }
}
