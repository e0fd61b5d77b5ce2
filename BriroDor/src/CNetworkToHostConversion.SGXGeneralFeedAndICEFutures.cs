/*
 * Turns raw network-order feed messages for SGX, general-feed and ICE futures touchlines into
 * host-order structs. Each overload copies the bytes into a zeroed unmanaged buffer the size of
 * the struct's marshalled layout, unmarshals the struct from that buffer and frees it. It then
 * passes the nested message header by ref to the header overload of ConvertNetworkToHostMsg and
 * byte-swaps each listed integer field in place. Trade and update times also get
 * CCommonConstants.LORVADEX_TIME_ZONE_OFFSET added once they are in host order. The NOMD overload
 * reads the NOMD layout but writes its converted values into a tagInfoFeedICEFuturesTouchline, so
 * both ICE layouts end up in the same struct type.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_SGX;

namespace BriroDor
{
    internal partial class CNetworkToHostConversion
    {
        /// <summary>
        /// Fills f_stInfoFeedSGXTouchline from the first f_nMessageLen bytes of f_btMessage and
        /// leaves every field it touches in host order. f_nMessageLen must lie between zero and
        /// f_btMessage.Length, because Marshal.Copy throws on a negative count or one past the
        /// array's end.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedSGXTouchline f_stInfoFeedSGXTouchline)
        {
            // Marshal.SizeOf gives the unmanaged size under the struct's marshalling layout, which
            // can differ from its managed size. Every copy below is bounded by this number.
            int nStructSize = Marshal.SizeOf(default(tagInfoFeedSGXTouchline));
            // Memory from AllocCoTaskMem is not initialised, so the next line overwrites it with
            // zeros before any message bytes go in.
            IntPtr ptrMsgBody = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrMsgBody, nStructSize);
            // Copying at most nStructSize bytes handles both kinds of length mismatch. For
            // example, with a 120-byte struct an 80-byte message leaves the last 40 bytes zero,
            // and a 150-byte message has its last 30 bytes ignored.
            Marshal.Copy(f_btMessage, 0, ptrMsgBody, Math.Min(f_nMessageLen, nStructSize));
            object objTemp = Activator.CreateInstance(f_stInfoFeedSGXTouchline.GetType());
            // The incoming value of the ref argument supplies only its type. PtrToStructure builds
            // a new boxed struct from the buffer, and the cast below unboxes it over the caller's
            // variable, replacing all of the old field values.
            objTemp = Marshal.PtrToStructure(ptrMsgBody, f_stInfoFeedSGXTouchline.GetType());
            f_stInfoFeedSGXTouchline = (tagInfoFeedSGXTouchline)objTemp;
            // The struct now holds its own copy of the data, so the unmanaged buffer can be
            // released before the fields are converted.
            Marshal.FreeCoTaskMem(ptrMsgBody);

            // The header is a nested struct, so it is passed by ref and converted in place inside
            // the caller's struct rather than in a copy.
            ConvertNetworkToHostMsg(ref f_stInfoFeedSGXTouchline.InfoFeedMsgHeader);

            // IPAddress.NetworkToHostOrder reverses the bytes only on a little-endian host and
            // returns the value unchanged on a big-endian one. For example, a 4-byte value sent as
            // bytes 00 00 00 64 reads as 0x64000000 on a little-endian host and becomes 100 after
            // the swap. Every field must be converted exactly once, because a second swap would
            // restore the wire order.
            f_stInfoFeedSGXTouchline.AskRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.AskRate);
            f_stInfoFeedSGXTouchline.AskVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.AskVolume);
            f_stInfoFeedSGXTouchline.BidRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.BidRate);
            f_stInfoFeedSGXTouchline.BidVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.BidVolume);
            f_stInfoFeedSGXTouchline.ContractExpiry = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.ContractExpiry);
            f_stInfoFeedSGXTouchline.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.FTCode);

            f_stInfoFeedSGXTouchline.LastTradedRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.LastTradedRate);
            f_stInfoFeedSGXTouchline.LastTradedTime = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.LastTradedTime);
            // The offset must be added after the swap, never before. If the message was too short
            // to reach this field, the zero-filled field becomes 0 + LORVADEX_TIME_ZONE_OFFSET
            // rather than staying zero.
            f_stInfoFeedSGXTouchline.LastTradedTime += CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;

            f_stInfoFeedSGXTouchline.LastTradedVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.LastTradedVolume);
            f_stInfoFeedSGXTouchline.LimitHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.LimitHighPrice);
            f_stInfoFeedSGXTouchline.LimitLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.LimitLowPrice);
            f_stInfoFeedSGXTouchline.NetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.NetChange);
            f_stInfoFeedSGXTouchline.OpenInterest = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.OpenInterest);
            f_stInfoFeedSGXTouchline.PercentNetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.PercentNetChange);
            f_stInfoFeedSGXTouchline.PreviousCloseRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.PreviousCloseRate);
            f_stInfoFeedSGXTouchline.PriceMultiplier = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.PriceMultiplier);
            f_stInfoFeedSGXTouchline.SessionIndicator = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.SessionIndicator);
            f_stInfoFeedSGXTouchline.StrikePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.StrikePrice);

            f_stInfoFeedSGXTouchline.StrikePriceMultiplier = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.StrikePriceMultiplier);

            f_stInfoFeedSGXTouchline.TotalVolumeTraded = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.TotalVolumeTraded);
            f_stInfoFeedSGXTouchline.VWAP = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.VWAP);

            // The OHLC values sit in a nested struct field and are swapped through the ref
            // parameter, so the changes land in the caller's struct.
            f_stInfoFeedSGXTouchline.InfoFeedSGXOHLC.CloseRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.InfoFeedSGXOHLC.CloseRate);
            f_stInfoFeedSGXTouchline.InfoFeedSGXOHLC.HighRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.InfoFeedSGXOHLC.HighRate);
            f_stInfoFeedSGXTouchline.InfoFeedSGXOHLC.LowRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.InfoFeedSGXOHLC.LowRate);
            f_stInfoFeedSGXTouchline.InfoFeedSGXOHLC.OpenRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedSGXTouchline.InfoFeedSGXOHLC.OpenRate);

            // There is no error path, so the result is 0 on every run that returns.
            return 0;
        }

        /// <summary>
        /// Follows the same copy, unmarshal and swap steps as the SGX overload, for the
        /// general-feed touchline. That layout has yield, coupon and maturity fields and two
        /// timestamps.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedGeneralFeedTouchline f_stInfoFeedGeneralFeedTouchline)
        {
            int nStructSize = Marshal.SizeOf(default(tagInfoFeedGeneralFeedTouchline));
            IntPtr ptrMsgBody = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrMsgBody, nStructSize);
            // A short message leaves the trailing fields zero, and zero keeps its value through
            // NetworkToHostOrder.
            Marshal.Copy(f_btMessage, 0, ptrMsgBody, Math.Min(f_nMessageLen, nStructSize));
            object objTemp = Activator.CreateInstance(f_stInfoFeedGeneralFeedTouchline.GetType());
            objTemp = Marshal.PtrToStructure(ptrMsgBody, f_stInfoFeedGeneralFeedTouchline.GetType());
            f_stInfoFeedGeneralFeedTouchline = (tagInfoFeedGeneralFeedTouchline)objTemp;
            Marshal.FreeCoTaskMem(ptrMsgBody);

            // The header is converted before the body fields, but the order does not matter
            // because each swap touches only its own field.
            ConvertNetworkToHostMsg(ref f_stInfoFeedGeneralFeedTouchline.InfoFeedMsgHeader);

            f_stInfoFeedGeneralFeedTouchline.AskPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.AskPrice);
            f_stInfoFeedGeneralFeedTouchline.AskVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.AskVolume);
            f_stInfoFeedGeneralFeedTouchline.AskYield = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.AskYield);
            f_stInfoFeedGeneralFeedTouchline.BidPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.BidPrice);
            f_stInfoFeedGeneralFeedTouchline.BidVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.BidVolume);
            f_stInfoFeedGeneralFeedTouchline.BidYield = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.BidYield);
            f_stInfoFeedGeneralFeedTouchline.CouponRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.CouponRate);
            f_stInfoFeedGeneralFeedTouchline.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.FTCode);
            f_stInfoFeedGeneralFeedTouchline.LastTradedPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.LastTradedPrice);
            // The trade time is swapped before LORVADEX_TIME_ZONE_OFFSET is added, so the addition
            // works on a host-order value.
            f_stInfoFeedGeneralFeedTouchline.LastTradedTime = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.LastTradedTime);
            f_stInfoFeedGeneralFeedTouchline.LastTradedTime += CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;

            f_stInfoFeedGeneralFeedTouchline.LastTradedVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.LastTradedVolume);
            f_stInfoFeedGeneralFeedTouchline.TotalTradedVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.TotalTradedVolume);
            f_stInfoFeedGeneralFeedTouchline.LastTradeYield = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.LastTradeYield);
            // LastUpdateTime gets the same treatment as LastTradedTime: swap first, then add
            // LORVADEX_TIME_ZONE_OFFSET, so that both timestamps are on the same clock.
            f_stInfoFeedGeneralFeedTouchline.LastUpdateTime = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.LastUpdateTime);
            f_stInfoFeedGeneralFeedTouchline.LastUpdateTime += CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;

            f_stInfoFeedGeneralFeedTouchline.MaturityDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.MaturityDate);
            f_stInfoFeedGeneralFeedTouchline.MidYield = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.MidYield);
            // MsgSequenceNo is swapped like the other numbers, so any comparison of sequence
            // numbers must happen after this call, not on the raw bytes.
            f_stInfoFeedGeneralFeedTouchline.MsgSequenceNo = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.MsgSequenceNo);
            f_stInfoFeedGeneralFeedTouchline.NetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.NetChange);
            f_stInfoFeedGeneralFeedTouchline.OpenInterest = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.OpenInterest);
            f_stInfoFeedGeneralFeedTouchline.PercentNetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.PercentNetChange);
            f_stInfoFeedGeneralFeedTouchline.PreviousClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.PreviousClosePrice);
            f_stInfoFeedGeneralFeedTouchline.PreviousCloseYield = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.PreviousCloseYield);
            f_stInfoFeedGeneralFeedTouchline.PrevOpenInterest = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.PrevOpenInterest);
            f_stInfoFeedGeneralFeedTouchline.PriceMultiplier = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.PriceMultiplier);

            // The general-feed OHLC fields use Price names where the SGX and ICE structs use Rate,
            // so code shared between feeds has to name them separately.
            f_stInfoFeedGeneralFeedTouchline.InfoFeedGeneralFeedOHLC.ClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.InfoFeedGeneralFeedOHLC.ClosePrice);
            f_stInfoFeedGeneralFeedTouchline.InfoFeedGeneralFeedOHLC.HighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.InfoFeedGeneralFeedOHLC.HighPrice);
            f_stInfoFeedGeneralFeedTouchline.InfoFeedGeneralFeedOHLC.OpenPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.InfoFeedGeneralFeedOHLC.OpenPrice);
            f_stInfoFeedGeneralFeedTouchline.InfoFeedGeneralFeedOHLC.LowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedGeneralFeedTouchline.InfoFeedGeneralFeedOHLC.LowPrice);

            // This overload also returns 0 on every path.
            return 0;
        }

        /// <summary>
        /// Converts the ICE futures touchline, whose body includes a five-entry extended best
        /// bid/ask book as well as the usual scalar fields and OHLC.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedICEFuturesTouchline f_stInfoFeedICEFuturesTouchline)
        {
            int nStructSize = Marshal.SizeOf(default(tagInfoFeedICEFuturesTouchline));
            IntPtr ptrMsgBody = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrMsgBody, nStructSize);
            // As in the other overloads, a message shorter than the struct leaves the later book
            // levels and scalar fields zero.
            Marshal.Copy(f_btMessage, 0, ptrMsgBody, Math.Min(f_nMessageLen, nStructSize));
            object objTemp = Activator.CreateInstance(f_stInfoFeedICEFuturesTouchline.GetType());
            objTemp = Marshal.PtrToStructure(ptrMsgBody, f_stInfoFeedICEFuturesTouchline.GetType());
            f_stInfoFeedICEFuturesTouchline = (tagInfoFeedICEFuturesTouchline)objTemp;
            Marshal.FreeCoTaskMem(ptrMsgBody);

            // The header is converted in place through the ref parameter before the book and
            // scalar fields.
            ConvertNetworkToHostMsg(ref f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader);

            // The bound of 5 is fixed, so InfoFeedICEFuturesBestBidAskExtended must hold at least
            // five entries after unmarshalling. Otherwise indexing throws
            // IndexOutOfRangeException.
            for (int nIndex = 0; nIndex < 5; nIndex++)
            {
                // Indexing an array of structs yields the element itself, so each assignment
                // updates the array entry in place rather than a copy. All six values of the level
                // are swapped on each pass.
                f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].BidVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].BidVolume);
                f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].BidRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].BidRate);
                f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].AskRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].AskRate);
                f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].AskVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].AskVolume);
                f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].BidOrder = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].BidOrder);
                f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].AskOrder = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[nIndex].AskOrder);
            }

            f_stInfoFeedICEFuturesTouchline.ContractExpiry = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.ContractExpiry);
            f_stInfoFeedICEFuturesTouchline.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.FTCode);
            f_stInfoFeedICEFuturesTouchline.LastTradedRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.LastTradedRate);
            // Swapped first, then shifted by LORVADEX_TIME_ZONE_OFFSET, in the same order used for
            // the SGX and general-feed trade times.
            f_stInfoFeedICEFuturesTouchline.LastTradedTime = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.LastTradedTime);
            f_stInfoFeedICEFuturesTouchline.LastTradedTime += CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;

            f_stInfoFeedICEFuturesTouchline.LastTradedVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.LastTradedVolume);
            f_stInfoFeedICEFuturesTouchline.LimitHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.LimitHighPrice);
            f_stInfoFeedICEFuturesTouchline.LimitLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.LimitLowPrice);
            f_stInfoFeedICEFuturesTouchline.NetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.NetChange);
            f_stInfoFeedICEFuturesTouchline.OpenInterest = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.OpenInterest);
            f_stInfoFeedICEFuturesTouchline.PercentNetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.PercentNetChange);
            f_stInfoFeedICEFuturesTouchline.PreviousCloseRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.PreviousCloseRate);
            f_stInfoFeedICEFuturesTouchline.PriceMultiplier = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.PriceMultiplier);
            f_stInfoFeedICEFuturesTouchline.SessionIndicator = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.SessionIndicator);
            f_stInfoFeedICEFuturesTouchline.StrikePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.StrikePrice);
            f_stInfoFeedICEFuturesTouchline.StrikePriceMultiplier = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.StrikePriceMultiplier);
            f_stInfoFeedICEFuturesTouchline.TotalVolumeTraded = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.TotalVolumeTraded);
            f_stInfoFeedICEFuturesTouchline.VWAP = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.VWAP);

            // The OHLC rates are the last fields converted, and the struct is fully in host order
            // once they are done.
            f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.CloseRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.CloseRate);
            f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.HighRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.HighRate);
            f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.LowRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.LowRate);
            f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.OpenRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.OpenRate);

            return 0;
        }

        /// <summary>
        /// Unmarshals the NOMD layout, then writes host-order copies of its values into
        /// f_stInfoFeedICEFuturesTouchline. After the call, only the target holds converted data,
        /// and every body field read from the NOMD struct stays in network order.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedICEFuturesNOMDTouchline f_stInfoFeedICEFuturesNOMDTouchline, ref tagInfoFeedICEFuturesTouchline f_stInfoFeedICEFuturesTouchline)
        {

            // The buffer is sized for the NOMD layout, because the bytes are unmarshalled into
            // that type, not into the ICE touchline.
            int nStructSize = Marshal.SizeOf(default(tagInfoFeedICEFuturesNOMDTouchline));
            IntPtr ptrMsgBody = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrMsgBody, nStructSize);
            Marshal.Copy(f_btMessage, 0, ptrMsgBody, Math.Min(f_nMessageLen, nStructSize));
            object objTemp = Activator.CreateInstance(f_stInfoFeedICEFuturesTouchline.GetType());
            // The NOMD argument supplies the type here, so the boxed result is a
            // tagInfoFeedICEFuturesNOMDTouchline and the cast below succeeds.
            objTemp = Marshal.PtrToStructure(ptrMsgBody, f_stInfoFeedICEFuturesNOMDTouchline.GetType());
            f_stInfoFeedICEFuturesNOMDTouchline = (tagInfoFeedICEFuturesNOMDTouchline)objTemp;
            Marshal.FreeCoTaskMem(ptrMsgBody);

            // The raw header is copied across first and then converted in the target. The NOMD
            // struct's own header stays in network order.
            f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader = f_stInfoFeedICEFuturesNOMDTouchline.InfoFeedMsgHeader;
            ConvertNetworkToHostMsg(ref f_stInfoFeedICEFuturesTouchline.InfoFeedMsgHeader);


            // Each line reads a network-order NOMD field, swaps it and stores it in the matching
            // ICE field. The two structs' fields must therefore have the same integer types, or
            // the swap would use the wrong width.
            f_stInfoFeedICEFuturesTouchline.ContractExpiry = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.ContractExpiry);
            f_stInfoFeedICEFuturesTouchline.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.FTCode);
            f_stInfoFeedICEFuturesTouchline.LastTradedRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.LastTradedRate);
            f_stInfoFeedICEFuturesTouchline.LastTradedTime = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.LastTradedTime);
            // The offset is added to the target's already swapped value, so the NOMD field never
            // changes.
            f_stInfoFeedICEFuturesTouchline.LastTradedTime += CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;

            f_stInfoFeedICEFuturesTouchline.LastTradedVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.LastTradedVolume);
            f_stInfoFeedICEFuturesTouchline.LimitHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.LimitHighPrice);
            f_stInfoFeedICEFuturesTouchline.LimitLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.LimitLowPrice);
            f_stInfoFeedICEFuturesTouchline.NetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.NetChange);
            f_stInfoFeedICEFuturesTouchline.OpenInterest = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.OpenInterest);
            f_stInfoFeedICEFuturesTouchline.PercentNetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.PercentNetChange);
            f_stInfoFeedICEFuturesTouchline.PreviousCloseRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.PreviousCloseRate);
            f_stInfoFeedICEFuturesTouchline.PriceMultiplier = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.PriceMultiplier);
            f_stInfoFeedICEFuturesTouchline.SessionIndicator = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.SessionIndicator);
            f_stInfoFeedICEFuturesTouchline.StrikePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.StrikePrice);
            f_stInfoFeedICEFuturesTouchline.StrikePriceMultiplier = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.StrikePriceMultiplier);
            f_stInfoFeedICEFuturesTouchline.TotalVolumeTraded = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.TotalVolumeTraded);
            f_stInfoFeedICEFuturesTouchline.VWAP = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.VWAP);

            // The OHLC rates move from the NOMD nested struct into the ICE nested struct, with one
            // swap per value.
            f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.CloseRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.InfoFeedICEFuturesOHLC.CloseRate);
            f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.HighRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.InfoFeedICEFuturesOHLC.HighRate);
            f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.LowRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.InfoFeedICEFuturesOHLC.LowRate);
            f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesOHLC.OpenRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.InfoFeedICEFuturesOHLC.OpenRate);

            // The NOMD layout carries one best bid/ask entry, and it goes only into level 0 of the
            // extended book. Levels 1 to 4 of the target, and any other field not assigned here,
            // keep whatever the caller's struct already held, because the target is never reset.
            f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[0].AskOrder = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.InfoFeedICEFuturesBestBidAsk.AskOrder);
            f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[0].AskRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.InfoFeedICEFuturesBestBidAsk.AskRate);
            f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[0].AskVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.InfoFeedICEFuturesBestBidAsk.AskVolume);
            f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[0].BidOrder = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.InfoFeedICEFuturesBestBidAsk.BidOrder);
            f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[0].BidRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.InfoFeedICEFuturesBestBidAsk.BidRate);
            f_stInfoFeedICEFuturesTouchline.InfoFeedICEFuturesBestBidAskExtended[0].BidVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedICEFuturesNOMDTouchline.InfoFeedICEFuturesBestBidAsk.BidVolume);

            // Returns 0 on every path, like the other overloads, so callers cannot tell from the
            // result whether the message filled the whole struct.
            return 0;
        }

    }
}
