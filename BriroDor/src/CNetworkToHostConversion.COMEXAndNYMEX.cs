/*
 * Decodes raw COMEX and NYMEX feed messages into their marshaled structures and turns multi-byte
 * fields from network byte order into host order. Each of the four overloads follows the same
 * path. It sizes the unmanaged layout of the target structure, zeroes a native buffer of that
 * size, copies in the received bytes and unmarshals a fresh structure into the ref argument. It
 * then frees the buffer and hands the embedded header to this class's header overload before
 * swapping the listed fields. Integer fields go through IPAddress.NetworkToHostOrder and double
 * fields through NetworkToHostDouble. Touchline messages also shift LastTradedTime by a shared
 * constant and convert a ten-entry bid/ask array.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TickerPlant_Common;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        /// <summary>
        /// Fills the caller's COMEX touchline structure from a received message and leaves its
        /// listed fields in host byte order. The incoming contents of the ref argument are never
        /// read; only its type drives the size and the unmarshal, and the whole value is replaced.
        /// The method returns 0 on every path that completes, so failures surface only as
        /// exceptions from the Marshal calls. f_nMessageLen is taken as the count of valid bytes at
        /// the start of f_btMessage.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_COMEX.tagInfoFeedCOMEXTouchline f_stInfoFeedCOMEXTouchline)
        {
            // Marshal.SizeOf reports the unmanaged size given by the structure's marshaling
            // layout, which is exactly the number of bytes PtrToStructure will read. It can differ
            // from the managed size, so it is the right size for the buffer.
            int nStructSize = Marshal.SizeOf(f_stInfoFeedCOMEXTouchline);
            // Memory from the COM task allocator is not cleared on allocation and must be released
            // with FreeCoTaskMem further down.
            IntPtr ptr = Marshal.AllocCoTaskMem(nStructSize);
            // Zeroing the whole buffer first makes a short message decode predictably. Any field
            // the message does not reach reads as zero, and byte-swapping zero still gives zero,
            // so such fields come out as 0 rather than leftover memory.
            Marshal.Copy(new byte[nStructSize], 0, ptr, nStructSize);
            // Only min(message length, structure size) bytes are copied. Extra message bytes
            // beyond the structure are ignored. If the message is shorter, the copy writes only
            // the leading part of the zeroed buffer, and the fields past that point are read as
            // zero. f_btMessage must hold at least that many bytes, or Marshal.Copy throws.
            Marshal.Copy(f_btMessage, 0, ptr, Math.Min(f_nMessageLen, nStructSize));

            object obj = Activator.CreateInstance(f_stInfoFeedCOMEXTouchline.GetType());
            // PtrToStructure builds a new boxed structure from the buffer bytes, copying them into
            // managed memory, so the native buffer is no longer needed once this returns.
            obj = Marshal.PtrToStructure(ptr, f_stInfoFeedCOMEXTouchline.GetType());

            // Unboxing assigns a whole new value to the ref parameter, so every field the caller
            // sees from here on comes from the message bytes.
            f_stInfoFeedCOMEXTouchline = (TickerPlant_COMEX.tagInfoFeedCOMEXTouchline)obj;

            // The buffer can be freed before any swapping because the rest of the method works
            // only on the managed copy.
            Marshal.FreeCoTaskMem(ptr);

            // The embedded header is converted by this class's header overload and passed by ref,
            // so its changes land inside this structure. The fields below exclude the header, so
            // each field is swapped by exactly one call.
            ConvertNetworkToHostMsg(ref f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader);

            // Each field must be swapped exactly once, because NetworkToHostOrder reverses bytes
            // on a little-endian host and a second call would restore network order. For example,
            // a 4-byte value 300 arrives as bytes 00 00 01 2C and is read on a little-endian host
            // as 0x2C010000; the swap yields 300. On a big-endian host the call returns its input
            // unchanged. A field added to the structure and not listed here stays in network
            // order.
            f_stInfoFeedCOMEXTouchline.ContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.ContractExpiry);
            // Every field passed to NetworkToHostOrder is a short, int or long, since the result
            // is assigned straight back; a one-byte field needs no swap.
            f_stInfoFeedCOMEXTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.FTCode);
            // The nested OHLC values are swapped field by field in place within the touchline
            // structure.
            f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.CloseRate);
            f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.HighRate);
            f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.LowRate);
            f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.OpenRate);
            f_stInfoFeedCOMEXTouchline.LastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.LastTradedRate);
            f_stInfoFeedCOMEXTouchline.LastTradedTime = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.LastTradedTime);
            // The offset is added only after the swap, so the arithmetic works on the host-order
            // value. Adding first would corrupt it. For a 4-byte field read raw as 0x2C010000,
            // adding 1 gives 0x2C010001, which swaps to 0x0100012C instead of 301. A time of zero
            // from a short message still gets the offset, so it comes out equal to the offset
            // rather than zero.
            f_stInfoFeedCOMEXTouchline.LastTradedTime = f_stInfoFeedCOMEXTouchline.LastTradedTime + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedCOMEXTouchline.LastTradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.LastTradedVolume);
            f_stInfoFeedCOMEXTouchline.LimitHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.LimitHighPrice);
            f_stInfoFeedCOMEXTouchline.LimitLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.LimitLowPrice);
            f_stInfoFeedCOMEXTouchline.NetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.NetChange);
            f_stInfoFeedCOMEXTouchline.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.OpenInterest);
            f_stInfoFeedCOMEXTouchline.PercentNetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.PercentNetChange);
            f_stInfoFeedCOMEXTouchline.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.PreviousCloseRate);

            // NetworkToHostOrder has only short, int and long overloads, so double fields go
            // through the class's NetworkToHostDouble instead, once per field like the integer
            // swaps.
            f_stInfoFeedCOMEXTouchline.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedCOMEXTouchline.PriceMultiplier);
            f_stInfoFeedCOMEXTouchline.SessionIndicator = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.SessionIndicator);
            f_stInfoFeedCOMEXTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.StrikePrice);
            f_stInfoFeedCOMEXTouchline.StrikePriceMultiplier = NetworkToHostDouble(f_stInfoFeedCOMEXTouchline.StrikePriceMultiplier);
            f_stInfoFeedCOMEXTouchline.TotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.TotalVolumeTraded);
            f_stInfoFeedCOMEXTouchline.VWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.VWAP);


            // Only the first 10 bid/ask entries are converted, so the unmarshaled array must hold
            // at least 10. A shorter array throws IndexOutOfRangeException after the earlier
            // fields are already converted. Indexing the array writes straight into the stored
            // element.
            for (int nIndex = 0; nIndex < 10; nIndex++)
            {
                f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[nIndex].AskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[nIndex].AskRate);
                f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[nIndex].AskVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[nIndex].AskVolume);
                f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[nIndex].BidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[nIndex].BidRate);
                f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[nIndex].BidVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[nIndex].BidVolume);
                // The order of these assignments does not matter, because each one reads and
                // writes only its own field.
                f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[nIndex].BidOrder = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[nIndex].BidOrder);
                f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[nIndex].AskOrder = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[nIndex].AskOrder);
            }

            // 0 is the only value returned; a message shorter than the structure is not reported
            // back to the caller.
            return 0;
        }

        /// <summary>
        /// Follows the same decode path as the touchline overload, applied to the COMEX
        /// additional-info layout. It uses a zero-filled buffer, copies at most the structure's
        /// size, unmarshals into the ref argument, converts the header and swaps each field. There
        /// is no time offset and no array here.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_COMEX.tagInfoFeedCOMEXAdditionalInfo f_stInfoFeedCOMEXAdditionalInfo)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedCOMEXAdditionalInfo);
            IntPtr ptr = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptr, nStructSize);
            // The copy length is the smaller of the message length and the structure size. For
            // example, a 40-byte message into a 64-byte layout fills bytes 0 to 39 and leaves
            // bytes 40 to 63 zero.
            Marshal.Copy(f_btMessage, 0, ptr, Math.Min(f_nMessageLen, nStructSize));

            object obj = Activator.CreateInstance(f_stInfoFeedCOMEXAdditionalInfo.GetType());
            obj = Marshal.PtrToStructure(ptr, f_stInfoFeedCOMEXAdditionalInfo.GetType());

            f_stInfoFeedCOMEXAdditionalInfo = (TickerPlant_COMEX.tagInfoFeedCOMEXAdditionalInfo)obj;

            Marshal.FreeCoTaskMem(ptr);

            // The header must be converted here as well, since the field list below does not
            // include it.
            ConvertNetworkToHostMsg(ref f_stInfoFeedCOMEXAdditionalInfo.InfoFeedMsgHeader);

            // The multiplier and trade-value fields are doubles and go through
            // NetworkToHostDouble; the rest are integers. Changing a field's type in the structure
            // means moving it between these two kinds of call.
            f_stInfoFeedCOMEXAdditionalInfo.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedCOMEXAdditionalInfo.PriceMultiplier);
            f_stInfoFeedCOMEXAdditionalInfo.StrikePriceMultiplier = NetworkToHostDouble(f_stInfoFeedCOMEXAdditionalInfo.StrikePriceMultiplier);
            f_stInfoFeedCOMEXAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.StrikePrice);
            f_stInfoFeedCOMEXAdditionalInfo.ContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.ContractExpiry);
            f_stInfoFeedCOMEXAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.FTCode);
            f_stInfoFeedCOMEXAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.PrevATP);
            f_stInfoFeedCOMEXAdditionalInfo.WeekTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.WeekTotalTradedQty);
            f_stInfoFeedCOMEXAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedCOMEXAdditionalInfo.WeekTotalTradeValue);
            f_stInfoFeedCOMEXAdditionalInfo.PrevClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.PrevClosePrice);
            f_stInfoFeedCOMEXAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.WeekHighPrice);
            f_stInfoFeedCOMEXAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.WeekLowPrice);
            f_stInfoFeedCOMEXAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.WeekClosePrice);
            f_stInfoFeedCOMEXAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.MonthHighPrice);
            f_stInfoFeedCOMEXAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.MonthLowPrice);
            f_stInfoFeedCOMEXAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedCOMEXAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedCOMEXAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.Week52HighPrice);
            f_stInfoFeedCOMEXAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.Week52LowPrice);
            f_stInfoFeedCOMEXAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedCOMEXAdditionalInfo.PreviousHighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.PreviousHighRate);
            f_stInfoFeedCOMEXAdditionalInfo.PreviousOpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.PreviousOpenRate);
            f_stInfoFeedCOMEXAdditionalInfo.PrevTotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.PrevTotalVolumeTraded);
            f_stInfoFeedCOMEXAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedCOMEXAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedCOMEXAdditionalInfo.PreviousLowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.PreviousLowRate);
            f_stInfoFeedCOMEXAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.PrevLTP);
            f_stInfoFeedCOMEXAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedCOMEXAdditionalInfo.PrevSettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.PrevSettlementPrice);
            f_stInfoFeedCOMEXAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.PrevWAP);
            // TPPrecision is swapped like the price fields, so any use of it to scale prices must
            // come after this method returns, once it is in host order.
            f_stInfoFeedCOMEXAdditionalInfo.TPPrecision = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.TPPrecision);
            f_stInfoFeedCOMEXAdditionalInfo.SessionIndicator = IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXAdditionalInfo.SessionIndicator);

            // Returns 0 on every completed path, as the other overloads do.
            return 0;
        }

        /// <summary>
        /// Counterpart of the COMEX touchline overload for NYMEX. It runs the same steps and field
        /// list against the NYMEX structure and its nested OHLC and bid/ask members.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_NYMEX.tagInfoFeedNYMEXTouchline f_stInfoFeedNYMEXTouchline)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedNYMEXTouchline);
            IntPtr ptr = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptr, nStructSize);
            // Bytes past the structure's size are dropped, so one call decodes exactly one
            // structure. f_btMessage must contain at least the copied count.
            Marshal.Copy(f_btMessage, 0, ptr, Math.Min(f_nMessageLen, nStructSize));

            object obj = Activator.CreateInstance(f_stInfoFeedNYMEXTouchline.GetType());
            obj = Marshal.PtrToStructure(ptr, f_stInfoFeedNYMEXTouchline.GetType());

            f_stInfoFeedNYMEXTouchline = (TickerPlant_NYMEX.tagInfoFeedNYMEXTouchline)obj;

            Marshal.FreeCoTaskMem(ptr);
            // The header goes through the class's header overload by ref and is left out of the
            // field list below, so it is swapped only once.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader);

            f_stInfoFeedNYMEXTouchline.ContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.ContractExpiry);
            f_stInfoFeedNYMEXTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.FTCode);
            f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.CloseRate);
            f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.HighRate);
            f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.LowRate);
            f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.OpenRate);
            f_stInfoFeedNYMEXTouchline.LastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.LastTradedRate);
            f_stInfoFeedNYMEXTouchline.LastTradedTime = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.LastTradedTime);
            // Uses the same offset as the COMEX touchline and is likewise added after the swap.
            // For an int, a sum beyond int.MaxValue wraps around in the default unchecked context.
            f_stInfoFeedNYMEXTouchline.LastTradedTime = f_stInfoFeedNYMEXTouchline.LastTradedTime + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedNYMEXTouchline.LastTradedVolume = IPAddress.NetworkToHostOrder (f_stInfoFeedNYMEXTouchline.LastTradedVolume);
            f_stInfoFeedNYMEXTouchline.LimitHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.LimitHighPrice);
            f_stInfoFeedNYMEXTouchline.LimitLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.LimitLowPrice);
            f_stInfoFeedNYMEXTouchline.NetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.NetChange);
            f_stInfoFeedNYMEXTouchline.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.OpenInterest);
            f_stInfoFeedNYMEXTouchline.PercentNetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.PercentNetChange);
            f_stInfoFeedNYMEXTouchline.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.PreviousCloseRate);

            // The two multipliers are doubles and use NetworkToHostDouble, matching the COMEX
            // touchline.
            f_stInfoFeedNYMEXTouchline.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedNYMEXTouchline.PriceMultiplier);
            f_stInfoFeedNYMEXTouchline.SessionIndicator = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.SessionIndicator);
            f_stInfoFeedNYMEXTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.StrikePrice);
            f_stInfoFeedNYMEXTouchline.StrikePriceMultiplier = NetworkToHostDouble(f_stInfoFeedNYMEXTouchline.StrikePriceMultiplier);
            f_stInfoFeedNYMEXTouchline.TotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.TotalVolumeTraded);
            f_stInfoFeedNYMEXTouchline.VWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.VWAP);


            // The NYMEX array also needs at least 10 bid/ask entries. Each entry's six integer
            // fields are swapped once, in place.
            for (int nIndex = 0; nIndex < 10; nIndex++)
            {
                f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[nIndex].AskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[nIndex].AskRate);
                f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[nIndex].AskVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[nIndex].AskVolume);
                f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[nIndex].BidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[nIndex].BidRate);
                f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[nIndex].BidVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[nIndex].BidVolume);
                f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[nIndex].BidOrder = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[nIndex].BidOrder);
                f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[nIndex].AskOrder = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[nIndex].AskOrder);
            }



            // Returns 0 whenever the conversion completes.
            return 0;
        }

        /// <summary>
        /// Decodes the NYMEX additional-info layout by the same steps as its COMEX counterpart,
        /// with no time offset and no array.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_NYMEX.tagInfoFeedNYMEXAdditionalInfo f_stInfoFeedNYMEXAdditionalInfo)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedNYMEXAdditionalInfo);
            IntPtr ptr = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptr, nStructSize);
            // A message longer than the structure is cut at the structure size, and a shorter one
            // leaves the trailing fields zero.
            Marshal.Copy(f_btMessage, 0, ptr, Math.Min(f_nMessageLen, nStructSize));

            object obj = Activator.CreateInstance(f_stInfoFeedNYMEXAdditionalInfo.GetType());
            obj = Marshal.PtrToStructure(ptr, f_stInfoFeedNYMEXAdditionalInfo.GetType());

            f_stInfoFeedNYMEXAdditionalInfo = (TickerPlant_NYMEX.tagInfoFeedNYMEXAdditionalInfo)obj;

            Marshal.FreeCoTaskMem(ptr);

            // The header must be converted here too, since the list below skips it.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNYMEXAdditionalInfo.InfoFeedMsgHeader);

            // These multipliers, together with WeekTotalTradeValue and PrevTotalTradeValue further
            // down, are the double fields of this layout.
            f_stInfoFeedNYMEXAdditionalInfo.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedNYMEXAdditionalInfo.PriceMultiplier);
            f_stInfoFeedNYMEXAdditionalInfo.StrikePriceMultiplier = NetworkToHostDouble(f_stInfoFeedNYMEXAdditionalInfo.StrikePriceMultiplier);
            f_stInfoFeedNYMEXAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.StrikePrice);
            f_stInfoFeedNYMEXAdditionalInfo.ContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.ContractExpiry);
            f_stInfoFeedNYMEXAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.FTCode );
            f_stInfoFeedNYMEXAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.PrevATP);
            f_stInfoFeedNYMEXAdditionalInfo.WeekTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.WeekTotalTradedQty);
            f_stInfoFeedNYMEXAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedNYMEXAdditionalInfo.WeekTotalTradeValue);
            f_stInfoFeedNYMEXAdditionalInfo.PrevClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.PrevClosePrice);
            f_stInfoFeedNYMEXAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.WeekHighPrice);
            f_stInfoFeedNYMEXAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.WeekLowPrice);
            f_stInfoFeedNYMEXAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.WeekClosePrice);
            f_stInfoFeedNYMEXAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.MonthHighPrice);
            f_stInfoFeedNYMEXAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.MonthLowPrice);
            f_stInfoFeedNYMEXAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedNYMEXAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedNYMEXAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.Week52HighPrice);
            f_stInfoFeedNYMEXAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.Week52LowPrice);
            f_stInfoFeedNYMEXAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedNYMEXAdditionalInfo.PreviousHighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.PreviousHighRate);
            f_stInfoFeedNYMEXAdditionalInfo.PreviousOpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.PreviousOpenRate);
            f_stInfoFeedNYMEXAdditionalInfo.PrevTotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.PrevTotalVolumeTraded);
            f_stInfoFeedNYMEXAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedNYMEXAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedNYMEXAdditionalInfo.PreviousLowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.PreviousLowRate);
            f_stInfoFeedNYMEXAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.PrevLTP);
            f_stInfoFeedNYMEXAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedNYMEXAdditionalInfo.PrevSettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.PrevSettlementPrice);
            f_stInfoFeedNYMEXAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.PrevWAP);
            // TPPrecision is in host order only after this line, so anything that reads it must
            // use the returned structure.
            f_stInfoFeedNYMEXAdditionalInfo.TPPrecision = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.TPPrecision);
            f_stInfoFeedNYMEXAdditionalInfo.SessionIndicator = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXAdditionalInfo.SessionIndicator);

            // As in every overload here, 0 is the only return value.
            return 0;
        }
    }
}
