/*
 * Decodes raw feed byte buffers into five fixed-layout message structs and turns their numeric
 * fields from network (big-endian) byte order into host order. The five structs are ICE futures
 * additional info, NMCE touchline, CBOT touchline, CBOT additional info and CME touchline. Each
 * overload follows the same path: zero a native buffer the size of the struct, copy in at most
 * that many message bytes, marshal the buffer into the caller's struct, free it, convert the
 * embedded message header through the header overload, then swap every numeric field in place.
 * Double fields go through NetworkToHostDouble, and both touchline overloads for CBOT and CME also
 * shift LastTradedTime by a common offset. No state is kept between calls, and each overload
 * returns 0 once it reaches its end.
 */
namespace BriroDor
{
    using System;
    using TickerPlant_ICE;
    using TickerPlant_CBOT;
    using TickerPlant_CME;
    using TickerPlant_NMCE;
    using TickerPlant_Common;
    using System.Net;
    using System.Runtime.InteropServices;


    internal partial class CNetworkToHostConversion
    {

        #region Function ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedICEFuturesAdditionalInfo  f_stInfoFeedICEFuturesAdditionalInfo)
        /// <summary>
        /// Fills the caller's ICE futures additional-info struct from a raw message and leaves it
        /// in host byte order; the struct passed in is only used for its type, because its contents
        /// are replaced wholesale.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg
         (Byte[] f_btMessage,
          int f_nMessageLen,
          ref tagInfoFeedICEFuturesAdditionalInfo f_stInfoFeedICEFuturesAdditionalInfo)
        {
            // Marshal.SizeOf gives the unmanaged size from the struct's marshaling layout, not its
            // managed size, and that size caps how many message bytes are ever read.
            int l_nStrucSize = Marshal.SizeOf(new tagInfoFeedICEFuturesAdditionalInfo());
            // The native buffer is needed because PtrToStructure reads from unmanaged memory;
            // AllocCoTaskMem throws OutOfMemoryException if it cannot allocate.
            IntPtr l_PtrStruc = Marshal.AllocCoTaskMem(l_nStrucSize);
            // AllocCoTaskMem does not clear memory, so the buffer is zeroed first; without this a
            // short message would leave leftover heap bytes in its trailing fields instead of
            // zeros.
            Marshal.Copy(new Byte[l_nStrucSize], 0, l_PtrStruc, l_nStrucSize);

            // Copies only the smaller of message length and struct size. Example: a 40-byte
            // message into a 120-byte struct fills the first 40 bytes and leaves 80 zero; a
            // 200-byte message copies just 120 and ignores the rest. Marshal.Copy throws
            // ArgumentOutOfRangeException if the count runs past the end of f_btMessage.
            Marshal.Copy(f_btMessage, 0, l_PtrStruc, Math.Min(f_nMessageLen, l_nStrucSize));
            object obj = Activator.CreateInstance(f_stInfoFeedICEFuturesAdditionalInfo.GetType());
            // Builds a boxed struct of the parameter's runtime type from the buffer, applying the
            // same layout that SizeOf measured, so field offsets match the wire layout byte for
            // byte.
            obj = Marshal.PtrToStructure(l_PtrStruc, f_stInfoFeedICEFuturesAdditionalInfo.GetType());
            // Unboxing assigns a full copy back through the ref parameter, so the caller sees the
            // decoded struct.
            f_stInfoFeedICEFuturesAdditionalInfo = (tagInfoFeedICEFuturesAdditionalInfo)obj;
            // Freeing is safe only here, after PtrToStructure has made its managed copy; moving
            // this above the marshaling step would read released memory.
            Marshal.FreeCoTaskMem(l_PtrStruc);
            // The header is passed by ref as a field of the ref parameter, so the header overload
            // swaps its fields directly inside the caller's struct.
            ConvertNetworkToHostMsg(ref f_stInfoFeedICEFuturesAdditionalInfo.InfoFeedMsgHeader);
            // IPAddress.NetworkToHostOrder has Int16, Int32 and Int64 overloads, and the field's
            // declared type picks one. On a little-endian host it reverses the bytes: wire bytes
            // 00 00 01 2C read as 0x2C010000 and become 300. Each field must be swapped exactly
            // once, since a second swap puts it back in network order.
            f_stInfoFeedICEFuturesAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.FTCode);
            f_stInfoFeedICEFuturesAdditionalInfo.ContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.ContractExpiry);
            f_stInfoFeedICEFuturesAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedICEFuturesAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedICEFuturesAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.MonthHighPrice);
            f_stInfoFeedICEFuturesAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.MonthLowPrice);
            f_stInfoFeedICEFuturesAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.PrevATP);
            f_stInfoFeedICEFuturesAdditionalInfo.PrevClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.PrevClosePrice);
            f_stInfoFeedICEFuturesAdditionalInfo.PreviousOpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.PreviousOpenRate);
            f_stInfoFeedICEFuturesAdditionalInfo.PreviousHighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.PreviousHighRate);
            f_stInfoFeedICEFuturesAdditionalInfo.PreviousLowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.PreviousLowRate);
            f_stInfoFeedICEFuturesAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.PrevLTP);
            f_stInfoFeedICEFuturesAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedICEFuturesAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedICEFuturesAdditionalInfo.PrevSettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.PrevSettlementPrice);
            // IPAddress offers no floating-point overload, so double fields go through
            // NetworkToHostDouble, another member of this class.
            f_stInfoFeedICEFuturesAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedICEFuturesAdditionalInfo.PrevTotalTradeValue);

            // Fields are independent of each other, so the order of these swaps does not matter;
            // only completeness does, because a field left out stays byte-reversed.
            f_stInfoFeedICEFuturesAdditionalInfo.PrevTotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.PrevTotalVolumeTraded);
            f_stInfoFeedICEFuturesAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.PrevWAP);
            f_stInfoFeedICEFuturesAdditionalInfo.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.PriceMultiplier);
            f_stInfoFeedICEFuturesAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.StrikePrice);
            f_stInfoFeedICEFuturesAdditionalInfo.StrikePriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.StrikePriceMultiplier);
            f_stInfoFeedICEFuturesAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.Week52HighPrice);
            f_stInfoFeedICEFuturesAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.Week52LowPrice);
            f_stInfoFeedICEFuturesAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.WeekClosePrice);
            f_stInfoFeedICEFuturesAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.WeekHighPrice);
            f_stInfoFeedICEFuturesAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.WeekLowPrice);
            f_stInfoFeedICEFuturesAdditionalInfo.WeekTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesAdditionalInfo.WeekTotalTradedQty);
            f_stInfoFeedICEFuturesAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedICEFuturesAdditionalInfo.WeekTotalTradeValue);
            // The result is 0 on every path that returns normally; a failure shows up as an
            // exception from the marshaling calls, not as a return code.
            return 0;
        }

        #endregion Function ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedICEFuturesAdditionalInfo  f_stInfoFeedICEFuturesAdditionalInfo)

        #region Function ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedNMCETouchline  f_stInfoFeedNMCETouchline)
        /// <summary>
        /// Same decode-and-swap sequence for the NMCE touchline struct, which also carries a nested
        /// OHLC struct converted at the end.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg
         (Byte[] f_btMessage,
          int f_nMessageLen,
          ref tagInfoFeedNMCETouchline f_stInfoFeedNMCETouchline)
        {
            // The nested OHLC struct is part of this struct's unmanaged layout, so its bytes count
            // toward this size.
            int l_nStrucSize = Marshal.SizeOf(new tagInfoFeedNMCETouchline());
            IntPtr l_PtrStruc = Marshal.AllocCoTaskMem(l_nStrucSize);
            // Zero-filling matters here as well: a message that stops before the nested OHLC block
            // leaves those four rates at zero rather than at leftover memory.
            Marshal.Copy(new Byte[l_nStrucSize], 0, l_PtrStruc, l_nStrucSize);

            // Bytes beyond the struct size are never read, so a longer message cannot overrun the
            // buffer.
            Marshal.Copy(f_btMessage, 0, l_PtrStruc, Math.Min(f_nMessageLen, l_nStrucSize));
            object obj = Activator.CreateInstance(f_stInfoFeedNMCETouchline.GetType());
            // The layout comes from the runtime type of the ref argument, which is always
            // tagInfoFeedNMCETouchline for this overload.
            obj = Marshal.PtrToStructure(l_PtrStruc, f_stInfoFeedNMCETouchline.GetType());
            f_stInfoFeedNMCETouchline = (tagInfoFeedNMCETouchline)obj;
            // The buffer is released only after its contents have been copied into the managed
            // struct.
            Marshal.FreeCoTaskMem(l_PtrStruc);
            // The header overload must run on the header field in place; swapping the header as a
            // whole value would not reach its inner fields.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNMCETouchline.InfoFeedMsgHeader);
            // Prices, quantities and identifiers each go through the overload that matches their
            // own width, so mixing field sizes in the struct is handled without extra code.
            f_stInfoFeedNMCETouchline.BuyPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.BuyPrice);
            f_stInfoFeedNMCETouchline.BuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.BuyQty);
            f_stInfoFeedNMCETouchline.ContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.ContractExpiry);
            f_stInfoFeedNMCETouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.FTCode);
            f_stInfoFeedNMCETouchline.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.IdentifierOfTheUnderlying);
            f_stInfoFeedNMCETouchline.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.InstrumentIdentifier);
            f_stInfoFeedNMCETouchline.LastTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.LastTradedPrice);
            f_stInfoFeedNMCETouchline.LastTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.LastTradedQty);
            f_stInfoFeedNMCETouchline.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.LifeTimeHighPrice);
            f_stInfoFeedNMCETouchline.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.LifeTimeLowPrice);
            f_stInfoFeedNMCETouchline.MultipleFactor = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.MultipleFactor);
            f_stInfoFeedNMCETouchline.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.OpenInterest);
            f_stInfoFeedNMCETouchline.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.PreviousClosePrice);
            f_stInfoFeedNMCETouchline.PreviousDayOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.PreviousDayOpenInterest);
            f_stInfoFeedNMCETouchline.SellPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.SellPrice);
            f_stInfoFeedNMCETouchline.SellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.SellQty);
            f_stInfoFeedNMCETouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.StrikePrice);
            f_stInfoFeedNMCETouchline.TotalQtyTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.TotalQtyTraded);
            // TotalTradedValue is the only double in this struct, so it is the only field sent to
            // NetworkToHostDouble.
            f_stInfoFeedNMCETouchline.TotalTradedValue = NetworkToHostDouble(f_stInfoFeedNMCETouchline.TotalTradedValue);

            //OHLC values used by the DB feeder
            f_stInfoFeedNMCETouchline.InfoFeedNMCEOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.InfoFeedNMCEOHLC.CloseRate);
            // The nested OHLC fields are reached through the ref parameter's field path, so the
            // swaps land in the caller's struct; each of the four rates needs its own call,
            // because swapping the outer fields does not touch them.
            f_stInfoFeedNMCETouchline.InfoFeedNMCEOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.InfoFeedNMCEOHLC.HighRate);
            f_stInfoFeedNMCETouchline.InfoFeedNMCEOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.InfoFeedNMCEOHLC.LowRate);
            f_stInfoFeedNMCETouchline.InfoFeedNMCEOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNMCETouchline.InfoFeedNMCEOHLC.OpenRate);
            // Returns 0 once every field has been converted.
            return 0;

        }

        #endregion Function ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedNMCETouchline  f_stInfoFeedNMCETouchline)

        #region Function ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedCBOTTouchline  f_stInfoFeedCBOTTouchline)
        /// <summary>
        /// Decodes the CBOT touchline struct; apart from the byte swaps it also moves
        /// LastTradedTime by a fixed offset and converts the nested CBOT OHLC block.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg
         (Byte[] f_btMessage,
          int f_nMessageLen,
          ref tagInfoFeedCBOTTouchline f_stInfoFeedCBOTTouchline)
        {
            // This size sets both the buffer length and the cap on bytes copied from the message.
            int l_nStrucSize = Marshal.SizeOf(new tagInfoFeedCBOTTouchline());
            IntPtr l_PtrStruc = Marshal.AllocCoTaskMem(l_nStrucSize);
            // Zeroing ensures any part of the struct past the end of a short message decodes as
            // zero.
            Marshal.Copy(new Byte[l_nStrucSize], 0, l_PtrStruc, l_nStrucSize);

            // The smaller of the two lengths is copied, so neither the buffer nor the struct can
            // be overrun by a long message.
            Marshal.Copy(f_btMessage, 0, l_PtrStruc, Math.Min(f_nMessageLen, l_nStrucSize));
            object obj = Activator.CreateInstance(f_stInfoFeedCBOTTouchline.GetType());
            // The struct is rebuilt from the buffer, so any values the caller had in it are
            // discarded.
            obj = Marshal.PtrToStructure(l_PtrStruc, f_stInfoFeedCBOTTouchline.GetType());
            f_stInfoFeedCBOTTouchline = (tagInfoFeedCBOTTouchline)obj;
            // The buffer must be freed here; the struct holds its own copy by now.
            Marshal.FreeCoTaskMem(l_PtrStruc);
            // The header is converted before the body fields, though the body swaps do not read
            // it.
            ConvertNetworkToHostMsg(ref f_stInfoFeedCBOTTouchline.InfoFeedMsgHeader);
            f_stInfoFeedCBOTTouchline.AskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.AskRate);
            f_stInfoFeedCBOTTouchline.AskVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.AskVolume);
            f_stInfoFeedCBOTTouchline.BidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.BidRate);
            f_stInfoFeedCBOTTouchline.BidVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.BidVolume);
            f_stInfoFeedCBOTTouchline.ContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.ContractExpiry);
            f_stInfoFeedCBOTTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.FTCode);
            f_stInfoFeedCBOTTouchline.LastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.LastTradedRate);
            // The time is swapped to host order first, because adding the offset to a still
            // byte-reversed value would produce a meaningless number.
            f_stInfoFeedCBOTTouchline.LastTradedTime = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.LastTradedTime);
            // With wire time T and offset O, the field ends as T plus O in host order. This line
            // must run once and after the swap above; running the offset step twice or swapping
            // afterwards would corrupt the time.
            f_stInfoFeedCBOTTouchline.LastTradedTime = f_stInfoFeedCBOTTouchline.LastTradedTime + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedCBOTTouchline.LastTradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.LastTradedVolume);
            f_stInfoFeedCBOTTouchline.LimitHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.LimitHighPrice);
            f_stInfoFeedCBOTTouchline.LimitLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.LimitLowPrice);
            f_stInfoFeedCBOTTouchline.NetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.NetChange);
            f_stInfoFeedCBOTTouchline.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.OpenInterest);
            f_stInfoFeedCBOTTouchline.PercentNetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.PercentNetChange);
            f_stInfoFeedCBOTTouchline.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.PreviousCloseRate);
            f_stInfoFeedCBOTTouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.PriceMultiplier);
            // SessionIndicator is swapped like the numeric fields, so it is read as a multi-byte
            // number in host order.
            f_stInfoFeedCBOTTouchline.SessionIndicator = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.SessionIndicator);
            f_stInfoFeedCBOTTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.StrikePrice);
            f_stInfoFeedCBOTTouchline.StrikePriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.StrikePriceMultiplier);
            f_stInfoFeedCBOTTouchline.TotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.TotalVolumeTraded);
            // VWAP is swapped through the overload matching its declared type; this struct has no
            // double field, so NetworkToHostDouble is not used here.
            f_stInfoFeedCBOTTouchline.VWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.VWAP);

            //Conversion for Existing OHLC form this source
            //OHLC values used by the DB feeder
            f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.CloseRate);
            // The four rates of the nested CBOT OHLC block are converted one by one, inside the
            // caller's struct, through the ref field path.
            f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.HighRate);
            f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.LowRate);
            f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTTouchline.InfoFeedCBOTOHLC.OpenRate);
            
            // Always returns 0 when control reaches here.
            return 0;
        }

        #endregion Function ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedCBOTTouchline  f_stInfoFeedCBOTTouchline)

        #region Function ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedCBOTAdditionalInfo  f_stInfoFeedCBOTAdditionalInfo)
        /// <summary>
        /// Decodes the CBOT additional-info struct; its field list matches the ICE additional-info
        /// overload, and the same zero, copy, marshal, free, header and swap sequence applies.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg
         (Byte[] f_btMessage,
          int f_nMessageLen,
          ref tagInfoFeedCBOTAdditionalInfo f_stInfoFeedCBOTAdditionalInfo)
        {
            // The unmanaged layout size of this struct drives both the allocation and the copy
            // cap.
            int l_nStrucSize = Marshal.SizeOf(new tagInfoFeedCBOTAdditionalInfo());
            IntPtr l_PtrStruc = Marshal.AllocCoTaskMem(l_nStrucSize);
            // AllocCoTaskMem memory starts undefined, so it is cleared to keep unsent trailing
            // fields at zero.
            Marshal.Copy(new Byte[l_nStrucSize], 0, l_PtrStruc, l_nStrucSize);

            // Example: a message one byte shorter than the struct leaves only the final byte zero,
            // so the last field decodes with a zero low-order wire byte.
            Marshal.Copy(f_btMessage, 0, l_PtrStruc, Math.Min(f_nMessageLen, l_nStrucSize));
            object obj = Activator.CreateInstance(f_stInfoFeedCBOTAdditionalInfo.GetType());
            // Marshals from the buffer using the ref argument's runtime type, which fixes field
            // offsets to the declared layout.
            obj = Marshal.PtrToStructure(l_PtrStruc, f_stInfoFeedCBOTAdditionalInfo.GetType());
            f_stInfoFeedCBOTAdditionalInfo = (tagInfoFeedCBOTAdditionalInfo)obj;
            // Freed only after the managed copy exists; the struct keeps no reference into the
            // buffer.
            Marshal.FreeCoTaskMem(l_PtrStruc);
            // The header keeps its own conversion overload, so header fields are never swapped
            // twice here.
            ConvertNetworkToHostMsg(ref f_stInfoFeedCBOTAdditionalInfo.InfoFeedMsgHeader);
            f_stInfoFeedCBOTAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.FTCode);
            f_stInfoFeedCBOTAdditionalInfo.ContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.ContractExpiry);
            f_stInfoFeedCBOTAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedCBOTAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedCBOTAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.MonthHighPrice);
            f_stInfoFeedCBOTAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.MonthLowPrice);
            f_stInfoFeedCBOTAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.PrevATP);
            f_stInfoFeedCBOTAdditionalInfo.PrevClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.PrevClosePrice);
            // These three previous-day rates come in a different order than in the ICE overload,
            // which is harmless because each swap reads and writes only its own field.
            f_stInfoFeedCBOTAdditionalInfo.PreviousHighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.PreviousHighRate);
            f_stInfoFeedCBOTAdditionalInfo.PreviousLowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.PreviousLowRate);
            f_stInfoFeedCBOTAdditionalInfo.PreviousOpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.PreviousOpenRate);
            f_stInfoFeedCBOTAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.PrevLTP);
            f_stInfoFeedCBOTAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedCBOTAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedCBOTAdditionalInfo.PrevSettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.PrevSettlementPrice);
            // The two trade-value totals are doubles and use NetworkToHostDouble; every other
            // field here goes through IPAddress.NetworkToHostOrder.
            f_stInfoFeedCBOTAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedCBOTAdditionalInfo.PrevTotalTradeValue);

            f_stInfoFeedCBOTAdditionalInfo.PrevTotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.PrevTotalVolumeTraded);
            f_stInfoFeedCBOTAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.PrevWAP);
            f_stInfoFeedCBOTAdditionalInfo.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.PriceMultiplier);
            f_stInfoFeedCBOTAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.StrikePrice);
            f_stInfoFeedCBOTAdditionalInfo.StrikePriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.StrikePriceMultiplier);
            f_stInfoFeedCBOTAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.Week52HighPrice);
            f_stInfoFeedCBOTAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.Week52LowPrice);
            f_stInfoFeedCBOTAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.WeekClosePrice);
            f_stInfoFeedCBOTAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.WeekHighPrice);
            f_stInfoFeedCBOTAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.WeekLowPrice);
            f_stInfoFeedCBOTAdditionalInfo.WeekTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedCBOTAdditionalInfo.WeekTotalTradedQty);
            // Like PrevTotalTradeValue above, this weekly total needs the double conversion,
            // because IPAddress has no overload for it.
            f_stInfoFeedCBOTAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedCBOTAdditionalInfo.WeekTotalTradeValue);
            // Returns 0 on normal completion, as every overload in this class does.
            return 0;
        }

        #endregion Function ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedCBOTAdditionalInfo  f_stInfoFeedCBOTAdditionalInfo)

        #region Function ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedCMETouchline f_stInfoFeedCMETouchline)
        //TP 4.0 Enhancement for CME Scalar Launch 10-jun-2014 bgn
        public Int16 ConvertNetworkToHostMsg
         (Byte[] f_btMessage,
          int f_nMessageLen,
          ref tagInfoFeedCMETouchline f_stInfoFeedCMETouchline)
        {
            // Decodes the CME touchline struct through the same buffer sequence as the CBOT
            // touchline, including the time offset and the nested CME OHLC conversion.
            int l_nStrucSize = Marshal.SizeOf(new tagInfoFeedCMETouchline());
            IntPtr l_PtrStruc = Marshal.AllocCoTaskMem(l_nStrucSize);
            // Clears the buffer so a truncated message yields zeros rather than leftover bytes in
            // the fields it did not reach.
            Marshal.Copy(new Byte[l_nStrucSize], 0, l_PtrStruc, l_nStrucSize);

            // At most the struct's size is copied, however large f_nMessageLen is.
            Marshal.Copy(f_btMessage, 0, l_PtrStruc, Math.Min(f_nMessageLen, l_nStrucSize));
            object obj = Activator.CreateInstance(f_stInfoFeedCMETouchline.GetType());
            // Produces a fresh struct of the ref argument's type from the buffer contents.
            obj = Marshal.PtrToStructure(l_PtrStruc, f_stInfoFeedCMETouchline.GetType());
            f_stInfoFeedCMETouchline = (tagInfoFeedCMETouchline)obj;
            // The buffer has no owner after this point, so it is released once the struct has been
            // read out.
            Marshal.FreeCoTaskMem(l_PtrStruc);
            // The header's fields are swapped in place by the header overload before the body
            // fields.
            ConvertNetworkToHostMsg(ref f_stInfoFeedCMETouchline.InfoFeedMsgHeader);
            f_stInfoFeedCMETouchline.AskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.AskRate);
            f_stInfoFeedCMETouchline.AskVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.AskVolume);
            f_stInfoFeedCMETouchline.BidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.BidRate);
            f_stInfoFeedCMETouchline.BidVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.BidVolume);
            f_stInfoFeedCMETouchline.ContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.ContractExpiry);
            f_stInfoFeedCMETouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.FTCode);
            f_stInfoFeedCMETouchline.LastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.LastTradedRate);
            // The byte swap must come before the offset is added on the next line, as in the CBOT
            // touchline overload.
            f_stInfoFeedCMETouchline.LastTradedTime = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.LastTradedTime);
            // Adds the shared CCommonConstants offset to the host-order time, so CME and CBOT
            // touchline times are shifted alike.
            f_stInfoFeedCMETouchline.LastTradedTime = f_stInfoFeedCMETouchline.LastTradedTime + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedCMETouchline.LastTradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.LastTradedVolume);
            f_stInfoFeedCMETouchline.LimitHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.LimitHighPrice);
            f_stInfoFeedCMETouchline.LimitLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.LimitLowPrice);
            f_stInfoFeedCMETouchline.NetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.NetChange);
            f_stInfoFeedCMETouchline.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.OpenInterest);
            f_stInfoFeedCMETouchline.PercentNetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.PercentNetChange);
            f_stInfoFeedCMETouchline.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.PreviousCloseRate);
            f_stInfoFeedCMETouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.PriceMultiplier);
            f_stInfoFeedCMETouchline.SessionIndicator = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.SessionIndicator);
            f_stInfoFeedCMETouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.StrikePrice);
            f_stInfoFeedCMETouchline.StrikePriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.StrikePriceMultiplier);
            f_stInfoFeedCMETouchline.TotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.TotalVolumeTraded);
            // VWAP is the last top-level field swapped; the nested OHLC block still needs its own
            // conversion below.
            f_stInfoFeedCMETouchline.VWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.VWAP);

            //Conversion for Existing OHLC form this source
            //OHLC values used by the DB feeder
            f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.CloseRate);
            // Each nested CME OHLC rate is swapped through the ref field path so the caller's
            // struct receives the host-order value.
            f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.HighRate);
            f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.LowRate);
            f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCMETouchline.InfoFeedCMEOHLC.OpenRate);
            
            // Returns 0 once the CME touchline and its OHLC block are fully in host order.
            return 0;
        }
        //TP 4.0 Enhancement for CME Scalar Launch 10-jun-2014 end
        #endregion
    }
}
