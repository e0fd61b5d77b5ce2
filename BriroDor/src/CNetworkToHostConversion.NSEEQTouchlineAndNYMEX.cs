/*
 * Turns raw feed byte buffers into touchline structures whose multi-byte numeric fields are in
 * host byte order. Each overload copies the bytes into a zeroed unmanaged block sized to the
 * target structure, marshals that block into the structure and frees the block. It then swaps the
 * header through the header overload of this class and swaps each listed numeric field through
 * IPAddress.NetworkToHostOrder. The NYMEX overload parses into a local wire-layout structure and
 * writes converted values into a separate output structure, while the NSE overloads convert their
 * single structure in place. Each field must be swapped exactly once, since a second swap restores
 * network order.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_NYMEX;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        /// <summary>
        /// Parses the buffer into the by-value f_stInfoFeedNYMEXNOMDTouchline, which serves only as
        /// scratch space, and writes results into the ref output. Fields of the output that are not
        /// assigned below keep whatever the caller passed in. Returns 0 on every path that
        /// completes.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage,Int32 f_nMessageLen, tagInfoFeedNYMEXNOMDTouchline f_stInfoFeedNYMEXNOMDTouchline,ref tagInfoFeedNYMEXTouchline f_stInfoFeedNYMEXTouchline)
        {
            // The marshaled size, not the message length, decides how many bytes are read; this is
            // the byte size of the structure as laid out for unmanaged code.
            Int32 l_nStructSize = Marshal.SizeOf(f_stInfoFeedNYMEXNOMDTouchline);
            IntPtr l_nPtrMessage = Marshal.AllocCoTaskMem(l_nStructSize);
            // Zero-fills the block first, because AllocCoTaskMem memory is uninitialised and a
            // message shorter than the structure would otherwise leave arbitrary bytes in the
            // trailing fields.
            Marshal.Copy(new byte[l_nStructSize], 0, l_nPtrMessage, l_nStructSize);
            // Copies at most the structure size. For a 150-byte message into a 200-byte structure
            // the last 50 bytes stay zero; for a 250-byte message the extra 50 bytes are ignored.
            // f_nMessageLen must be non-negative and no larger than f_btMessage.Length, or
            // Marshal.Copy throws.
            Marshal.Copy(f_btMessage, 0, l_nPtrMessage, Math.Min(f_nMessageLen, l_nStructSize));
            Object l_tmpObj = Activator.CreateInstance(f_stInfoFeedNYMEXNOMDTouchline.GetType());
            // Marshals the raw bytes into a boxed structure; all values are still in network order
            // at this point.
            l_tmpObj = Marshal.PtrToStructure(l_nPtrMessage, f_stInfoFeedNYMEXNOMDTouchline.GetType());
            f_stInfoFeedNYMEXNOMDTouchline = (tagInfoFeedNYMEXNOMDTouchline)l_tmpObj;
            // The unmanaged block is no longer needed once the structure holds its own copy of the
            // data.
            Marshal.FreeCoTaskMem(l_nPtrMessage);

            // Converts the header inside the local wire structure before it is handed on, so the
            // output receives a host-order header.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNYMEXNOMDTouchline.InfoFeedMsgHeader);
            // The output takes the header only after conversion; swapping the order of these two
            // lines would leave it with network-order values.
            f_stInfoFeedNYMEXTouchline.InfoFeedMsgHeader = f_stInfoFeedNYMEXNOMDTouchline.InfoFeedMsgHeader;


            // Only element 0 of the output's best bid/ask array is filled, from the single
            // wire-side entry, so the caller must supply an output whose array is allocated with
            // at least one element. On a little-endian host the wire bytes 00 00 00 64 read as
            // 0x64000000, and the swap yields 100. On a big-endian host the call returns the value
            // unchanged.
            f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[0].AskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXBestBidAsk.AskRate);
            f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[0].AskVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXBestBidAsk.AskVolume);
            f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[0].BidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXBestBidAsk.BidRate);
            f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[0].BidVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXBestBidAsk.BidVolume);
            f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[0].BidOrder = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXBestBidAsk.BidOrder);
            f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXBestBidAsk[0].AskOrder = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXBestBidAsk.AskOrder);
           
            // The remaining scalar fields are read from the wire structure and stored converted in
            // the output, leaving the wire structure itself as received.
            f_stInfoFeedNYMEXTouchline.ContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.ContractExpiry);
            f_stInfoFeedNYMEXTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.FTCode);
            f_stInfoFeedNYMEXTouchline.LastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.LastTradedRate);
            f_stInfoFeedNYMEXTouchline.LastTradedTime = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.LastTradedTime);
            
            // The offset is added after the swap. Adding it to the network-order value would
            // change the wrong bytes and produce a meaningless time.
            f_stInfoFeedNYMEXTouchline.LastTradedTime = f_stInfoFeedNYMEXTouchline.LastTradedTime + TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedNYMEXTouchline.LastTradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.LastTradedVolume);
            f_stInfoFeedNYMEXTouchline.LimitHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.LimitHighPrice);
            f_stInfoFeedNYMEXTouchline.LimitLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.LimitLowPrice);
            f_stInfoFeedNYMEXTouchline.NetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.NetChange);
            f_stInfoFeedNYMEXTouchline.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.OpenInterest);
            f_stInfoFeedNYMEXTouchline.PercentNetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.PercentNetChange);
            f_stInfoFeedNYMEXTouchline.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.PreviousCloseRate);

            // IPAddress.NetworkToHostOrder has overloads only for short, int and long, so the
            // double fields go through this class's own NetworkToHostDouble helper.
            f_stInfoFeedNYMEXTouchline.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedNYMEXNOMDTouchline.PriceMultiplier);

            f_stInfoFeedNYMEXTouchline.SessionIndicator = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.SessionIndicator);
            f_stInfoFeedNYMEXTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.StrikePrice);
            
            f_stInfoFeedNYMEXTouchline.StrikePriceMultiplier = NetworkToHostDouble(f_stInfoFeedNYMEXNOMDTouchline.StrikePriceMultiplier);
            
            f_stInfoFeedNYMEXTouchline.TotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.TotalVolumeTraded);
            
            f_stInfoFeedNYMEXTouchline.VWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.VWAP);
            
            // OHLC rates are copied member by member from the wire structure's nested OHLC into
            // the output's nested OHLC.
            f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXOHLC.CloseRate);
            f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXOHLC.HighRate);
            f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXOHLC.LowRate);
            f_stInfoFeedNYMEXTouchline.InfoFeedNYMEXOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedNYMEXNOMDTouchline.InfoFeedNYMEXOHLC.OpenRate);
           

            // No failure code is produced; problems in the copy surface as exceptions from
            // Marshal.Copy instead.
            return 0;
        }

        /// <summary>
        /// Converts f_stInfoFeedNSEEQTouchline in place. It is overwritten with the marshaled
        /// message, then each numeric field is swapped in its own storage. Whatever the caller
        /// passed in is discarded, because the whole structure is replaced.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage,int f_nMessageLen,ref tagInfoFeedNSEEQTouchline f_stInfoFeedNSEEQTouchline)
        {
            Int32 l_nStructSize = Marshal.SizeOf(f_stInfoFeedNSEEQTouchline);
            IntPtr l_nPtrMessage = Marshal.AllocCoTaskMem(l_nStructSize);
            Marshal.Copy(new byte[l_nStructSize], 0, l_nPtrMessage, l_nStructSize);
            // Follows the same truncation and zero-padding rule as the NYMEX overload: a short
            // message leaves trailing fields zero, and zero stays zero after a byte swap.
            Marshal.Copy(f_btMessage, 0, l_nPtrMessage, Math.Min(f_nMessageLen, l_nStructSize));
            Object l_tmpObj = Activator.CreateInstance(f_stInfoFeedNSEEQTouchline.GetType());
            l_tmpObj = Marshal.PtrToStructure(l_nPtrMessage, f_stInfoFeedNSEEQTouchline.GetType());
            f_stInfoFeedNSEEQTouchline = (tagInfoFeedNSEEQTouchline)l_tmpObj;
            Marshal.FreeCoTaskMem(l_nPtrMessage);

            // The header is swapped through its own overload, so every message type here shares
            // one header conversion.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEEQTouchline.InfoFeedMsgHeader);
            // Fields not named in these assignments are left exactly as received.
            f_stInfoFeedNSEEQTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.FTCode);
            f_stInfoFeedNSEEQTouchline.LastTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.LastTradedPrice);
            f_stInfoFeedNSEEQTouchline.OnlineIndex = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.OnlineIndex);
            f_stInfoFeedNSEEQTouchline.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.PreviousClosePrice);
            f_stInfoFeedNSEEQTouchline.TotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.TotalTradedQty);

            // OHLC and best buy/sell sit in nested structures, and each of their numeric members
            // is swapped individually.
            f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.ClosingPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.ClosingPrice);
            f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.HighPrice);
            f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.LowPrice);
            f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.OpeningPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQOHLC.OpeningPrice);

            f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestBuyOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestBuyOrderPrice);
            f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestBuyOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestBuyOrderQty);
            f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestSellOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestSellOrderPrice);
            f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestSellOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.InfoFeedNSEEQBestBuySell.BestSellOrderQty);

            f_stInfoFeedNSEEQTouchline.AverageTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.AverageTradedPrice);
            f_stInfoFeedNSEEQTouchline.TotalTurnover = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.TotalTurnover);

            f_stInfoFeedNSEEQTouchline.LastTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.LastTradedQty);
            f_stInfoFeedNSEEQTouchline.TotalBuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.TotalBuyQty);
            f_stInfoFeedNSEEQTouchline.TotalSellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQTouchline.TotalSellQty);
            
            // Always 0; the converted structure itself carries the result back through the ref
            // parameter.
            return 0;
        }

        /// <summary>
        /// Takes the same steps as the plain NSE overload, plus the timestamp, the five aggregate
        /// fields and an array of extra buy/sell entries.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage,int f_nMessageLen, ref tagInfoFeedNSEEQMD5Touchline f_stInfoFeedNSEEQMD5Touchline)
        {
            Int32 l_nStructSize = Marshal.SizeOf(f_stInfoFeedNSEEQMD5Touchline);
            IntPtr l_nPtrMessage = Marshal.AllocCoTaskMem(l_nStructSize);
            Marshal.Copy(new byte[l_nStructSize], 0, l_nPtrMessage, l_nStructSize);
            Marshal.Copy(f_btMessage, 0, l_nPtrMessage, Math.Min(f_nMessageLen, l_nStructSize));
            Object l_tmpObj = Activator.CreateInstance(f_stInfoFeedNSEEQMD5Touchline.GetType());
            l_tmpObj = Marshal.PtrToStructure(l_nPtrMessage, f_stInfoFeedNSEEQMD5Touchline.GetType());
            f_stInfoFeedNSEEQMD5Touchline = (tagInfoFeedNSEEQMD5Touchline)l_tmpObj;
            Marshal.FreeCoTaskMem(l_nPtrMessage);

            // The header is converted first, as in the other overloads.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEEQMD5Touchline.InfoFeedMsgHeader);
            
            f_stInfoFeedNSEEQMD5Touchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.FTCode);
            f_stInfoFeedNSEEQMD5Touchline.LastTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.LastTradedPrice);
            f_stInfoFeedNSEEQMD5Touchline.OnlineIndex = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.OnlineIndex);
            f_stInfoFeedNSEEQMD5Touchline.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.PreviousClosePrice);
            f_stInfoFeedNSEEQMD5Touchline.TotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.TotalTradedQty);

            f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.ClosingPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.ClosingPrice);
            f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.HighPrice);
            f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.LowPrice);
            f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.OpeningPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQOHLC.OpeningPrice);

            f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQBestBuySell.BestBuyOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQBestBuySell.BestBuyOrderPrice);
            f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQBestBuySell.BestBuyOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQBestBuySell.BestBuyOrderQty);
            f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQBestBuySell.BestSellOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQBestBuySell.BestSellOrderPrice);
            f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQBestBuySell.BestSellOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQBestBuySell.BestSellOrderQty);

            f_stInfoFeedNSEEQMD5Touchline.AverageTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.AverageTradedPrice);
            f_stInfoFeedNSEEQMD5Touchline.TotalTurnover = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.TotalTurnover);

            f_stInfoFeedNSEEQMD5Touchline.LastTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.LastTradedQty);
            f_stInfoFeedNSEEQMD5Touchline.TotalBuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.TotalBuyQty);
            f_stInfoFeedNSEEQMD5Touchline.TotalSellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.TotalSellQty);

            // These five fields are converted here and in the MD20 overload, but not in the plain
            // touchline overload.
            f_stInfoFeedNSEEQMD5Touchline.NSETimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.NSETimeStamp);
            f_stInfoFeedNSEEQMD5Touchline.TBQ20 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.TBQ20);
            f_stInfoFeedNSEEQMD5Touchline.TAQ20 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.TAQ20);
            f_stInfoFeedNSEEQMD5Touchline.WABP20 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.WABP20);
            f_stInfoFeedNSEEQMD5Touchline.WASP20 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.WASP20);

            // Four extended entries plus the single best buy/sell entry above give five entries in
            // total. The bound is fixed at 4, so the marshaled array must hold at least four
            // elements; a smaller array throws IndexOutOfRangeException, and any elements past the
            // fourth stay in network order.
            for(Int32 l_nLoopId = 0; l_nLoopId < 4; ++l_nLoopId)
            {
                // Array elements are structures, and assigning each member through the indexer
                // changes the stored element rather than a copy.
                f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQBestBuySellExtended[l_nLoopId].BestBuyOrderPrice=IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQBestBuySellExtended[l_nLoopId].BestBuyOrderPrice);
                f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQBestBuySellExtended[l_nLoopId].BestBuyOrderQty=IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQBestBuySellExtended[l_nLoopId].BestBuyOrderQty);
                f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQBestBuySellExtended[l_nLoopId].BestSellOrderPrice=IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQBestBuySellExtended[l_nLoopId].BestSellOrderPrice);
                f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQBestBuySellExtended[l_nLoopId].BestSellOrderQty=IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD5Touchline.InfoFeedNSEEQBestBuySellExtended[l_nLoopId].BestSellOrderQty);
            }
            return 0;
        }

        /// <summary>
        /// Identical to the MD5 overload, except that the extended array is walked over 19 entries.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage,int f_nMessageLen, ref tagInfoFeedNSEEQMD20Touchline f_stInfoFeedNSEEQMD20Touchline)
        {
            Int32 l_nStructSize = Marshal.SizeOf(f_stInfoFeedNSEEQMD20Touchline);
            IntPtr l_nPtrMessage = Marshal.AllocCoTaskMem(l_nStructSize);
            Marshal.Copy(new byte[l_nStructSize], 0, l_nPtrMessage, l_nStructSize);
            // A truncated message leaves the deeper entries zero-filled, and they remain zero
            // after conversion.
            Marshal.Copy(f_btMessage, 0, l_nPtrMessage, Math.Min(f_nMessageLen, l_nStructSize));
            Object l_tmpObj = Activator.CreateInstance(f_stInfoFeedNSEEQMD20Touchline.GetType());
            l_tmpObj = Marshal.PtrToStructure(l_nPtrMessage, f_stInfoFeedNSEEQMD20Touchline.GetType());
            f_stInfoFeedNSEEQMD20Touchline = (tagInfoFeedNSEEQMD20Touchline)l_tmpObj;
            Marshal.FreeCoTaskMem(l_nPtrMessage);

            // Header conversion comes before the body fields, matching the order in the other
            // overloads.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEEQMD20Touchline.InfoFeedMsgHeader);
            
            f_stInfoFeedNSEEQMD20Touchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.FTCode);
            f_stInfoFeedNSEEQMD20Touchline.LastTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.LastTradedPrice);
            f_stInfoFeedNSEEQMD20Touchline.OnlineIndex = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.OnlineIndex);
            f_stInfoFeedNSEEQMD20Touchline.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.PreviousClosePrice);
            f_stInfoFeedNSEEQMD20Touchline.TotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.TotalTradedQty);

            f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.ClosingPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.ClosingPrice);
            f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.HighPrice);
            f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.LowPrice);
            f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.OpeningPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQOHLC.OpeningPrice);

            f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQBestBuySell.BestBuyOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQBestBuySell.BestBuyOrderPrice);
            f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQBestBuySell.BestBuyOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQBestBuySell.BestBuyOrderQty);
            f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQBestBuySell.BestSellOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQBestBuySell.BestSellOrderPrice);
            f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQBestBuySell.BestSellOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQBestBuySell.BestSellOrderQty);

            f_stInfoFeedNSEEQMD20Touchline.AverageTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.AverageTradedPrice);
            f_stInfoFeedNSEEQMD20Touchline.TotalTurnover = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.TotalTurnover);

            f_stInfoFeedNSEEQMD20Touchline.LastTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.LastTradedQty);
            f_stInfoFeedNSEEQMD20Touchline.TotalBuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.TotalBuyQty);
            f_stInfoFeedNSEEQMD20Touchline.TotalSellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.TotalSellQty);

            f_stInfoFeedNSEEQMD20Touchline.NSETimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.NSETimeStamp);
            f_stInfoFeedNSEEQMD20Touchline.TBQ20 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.TBQ20);
            f_stInfoFeedNSEEQMD20Touchline.TAQ20 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.TAQ20);
            f_stInfoFeedNSEEQMD20Touchline.WABP20 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.WABP20);
            f_stInfoFeedNSEEQMD20Touchline.WASP20 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.WASP20);

            // 19 extended entries plus the top best buy/sell entry give 20 entries in total. The
            // array must have at least 19 elements for the loop to finish, and elements beyond the
            // nineteenth are not converted.
            for(Int32 l_nLoopId = 0; l_nLoopId < 19; ++l_nLoopId)
            {
                // Each of the four members of an entry is swapped once; repeating the loop would
                // return them to network order.
                f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQBestBuySellExtended[l_nLoopId].BestBuyOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQBestBuySellExtended[l_nLoopId].BestBuyOrderPrice);
                f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQBestBuySellExtended[l_nLoopId].BestBuyOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQBestBuySellExtended[l_nLoopId].BestBuyOrderQty);
                f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQBestBuySellExtended[l_nLoopId].BestSellOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQBestBuySellExtended[l_nLoopId].BestSellOrderPrice);
                f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQBestBuySellExtended[l_nLoopId].BestSellOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMD20Touchline.InfoFeedNSEEQBestBuySellExtended[l_nLoopId].BestSellOrderQty);
            }
            // Returns 0, as each overload does when it completes.
            return 0;
        }
    }
}
