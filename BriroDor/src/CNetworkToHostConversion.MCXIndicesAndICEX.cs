/*
 * Decodes raw feed messages into marshaled structs and converts their multi-byte numbers from
 * network byte order to host order. There are overloads for an MCX-SE index, MCX index additional
 * info, ICEX additional info and an ICEX touchline. Each overload copies up to one struct's worth
 * of message bytes into a zero-filled unmanaged buffer, has PtrToStructure build the struct, frees
 * the buffer, and then swaps the fields it lists in place. The embedded header goes to the class's
 * header overload, and some fields go to NetworkToHostDouble. The last overload reads a compact
 * NOMD touchline and spreads it into the full touchline layout. Each overload returns 0.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace BriroDor
{
    internal partial class CNetworkToHostConversion

    {
        /// <summary>
        /// Fills the ref index struct from the message bytes and returns 0. f_btMessage must hold
        /// at least Math.Min(f_nMessageLen, struct size) bytes, or Marshal.Copy throws. A shorter
        /// message leaves the struct's tail zero: with a 40-byte message and a 64-byte struct,
        /// bytes 40 to 63 stay 0. Bytes past the struct size are ignored.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_MCX_SE.tagInfoFeedMCXSEIndex f_stInfoFeedMCXSEEQIndex)
        {
            // Marshal.SizeOf gives the unmanaged, laid-out size of the struct, not its managed
            // size. That layout is what the incoming bytes must match field for field.
            int nStructSize = Marshal.SizeOf(typeof(TickerPlant_MCX_SE.tagInfoFeedMCXSEIndex));
            IntPtr buffer = Marshal.AllocCoTaskMem(nStructSize);
            // AllocCoTaskMem does not clear the memory it returns. Zeroing the buffer first means
            // a truncated message yields zero fields rather than leftover bytes.
            Marshal.Copy(new byte[nStructSize], 0, buffer, nStructSize);
            // Math.Min keeps the copy inside the buffer when the message is longer than the
            // struct. It also keeps the copy inside the message when the message is shorter.
            Marshal.Copy(f_btMessage, 0, buffer, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedMCXSEEQIndex.GetType());
            // PtrToStructure builds a new boxed struct from the buffer. Any marshaled arrays
            // inside it become fresh managed arrays, so nothing afterwards points back into the
            // unmanaged buffer.
            obj = Marshal.PtrToStructure(buffer, f_stInfoFeedMCXSEEQIndex.GetType());
            f_stInfoFeedMCXSEEQIndex = (TickerPlant_MCX_SE.tagInfoFeedMCXSEIndex)obj;
            // The buffer can be freed here because the struct now holds its own copies of the
            // bytes. Freeing it earlier would make PtrToStructure read released memory.
            Marshal.FreeCoTaskMem(buffer);

            // The header is a nested struct passed by ref, so the header overload swaps its fields
            // directly inside the caller's struct.
            ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSEEQIndex.InfoFeedMsgHeader);
            // The NetworkToHostOrder overload is chosen by the field's type (short, int or long).
            // On a little-endian host the bytes are reversed. For example, an int sent as 00 00 00
            // 64 is first read as 0x64000000, and the swap turns it into 100. On a big-endian host
            // the value is left unchanged.
            f_stInfoFeedMCXSEEQIndex.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndex.FTCode);
            f_stInfoFeedMCXSEEQIndex.UniqueIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndex.UniqueIdentifier);
            f_stInfoFeedMCXSEEQIndex.IndicativeFlag = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndex.IndicativeFlag);
            // IPAddress.NetworkToHostOrder has overloads only for short, int and long. This field
            // is therefore routed through the class's own NetworkToHostDouble helper.
            f_stInfoFeedMCXSEEQIndex.DecimalLocator = NetworkToHostDouble(f_stInfoFeedMCXSEEQIndex.DecimalLocator);
            f_stInfoFeedMCXSEEQIndex.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndex.LTP);
            f_stInfoFeedMCXSEEQIndex.PCP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndex.PCP);
            // InfoFeedMCXSEEQOHLC is reached as a field chain, so these assignments update the
            // nested struct inside the caller's ref copy and not a temporary.
            f_stInfoFeedMCXSEEQIndex.InfoFeedMCXSEEQOHLC.OpenPrice =
                                                            IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndex.InfoFeedMCXSEEQOHLC.OpenPrice);
            f_stInfoFeedMCXSEEQIndex.InfoFeedMCXSEEQOHLC.HighPrice =
                                                            IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndex.InfoFeedMCXSEEQOHLC.HighPrice);
            f_stInfoFeedMCXSEEQIndex.InfoFeedMCXSEEQOHLC.LowPrice =
                                                            IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndex.InfoFeedMCXSEEQOHLC.LowPrice);
            f_stInfoFeedMCXSEEQIndex.InfoFeedMCXSEEQOHLC.ClosePrice =
                                                            IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndex.InfoFeedMCXSEEQOHLC.ClosePrice);
            // The result is always 0; bad input surfaces as an exception from the marshaling calls
            // rather than as a return code.
            return 0;
        }
        /// <summary>
        /// Follows the same copy, marshal, free and swap sequence for the MCX index additional-info
        /// layout. Every field listed here goes through IPAddress.NetworkToHostOrder, and none uses
        /// the double helper.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_MCX.tagInfoFeedMCXIndexAdditionalInfo f_stInfoFeedMCXIndexAdditional)
        {
            // The size comes from the additional-info type, so Math.Min below caps the copy at
            // this layout and not at any other message's.
            int nStructSize = Marshal.SizeOf(typeof(TickerPlant_MCX.tagInfoFeedMCXIndexAdditionalInfo));
            IntPtr buffer = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, buffer, nStructSize);
            // A message shorter than this struct leaves the trailing fields zero. Those fields
            // would then be swapped as zeros, which stay zero in either byte order.
            Marshal.Copy(f_btMessage, 0, buffer, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedMCXIndexAdditional.GetType());
            obj = Marshal.PtrToStructure(buffer, f_stInfoFeedMCXIndexAdditional.GetType());
            f_stInfoFeedMCXIndexAdditional = (TickerPlant_MCX.tagInfoFeedMCXIndexAdditionalInfo)obj;
            Marshal.FreeCoTaskMem(buffer);

            // Header fields are converted by the header overload before the body fields. The two
            // sets are independent, so the order between them does not affect the result.
            ConvertNetworkToHostMsg(ref f_stInfoFeedMCXIndexAdditional.InfoFeedMsgHeader);
            f_stInfoFeedMCXIndexAdditional.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndexAdditional.FTCode);
            f_stInfoFeedMCXIndexAdditional.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndexAdditional.LifeTimeHighPrice);
            f_stInfoFeedMCXIndexAdditional.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndexAdditional.LifeTimeLowPrice);
            f_stInfoFeedMCXIndexAdditional.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndexAdditional.Week52HighPrice);
            f_stInfoFeedMCXIndexAdditional.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndexAdditional.Week52LowPrice);
            f_stInfoFeedMCXIndexAdditional.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndexAdditional.PrevHighPrice);
            f_stInfoFeedMCXIndexAdditional.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndexAdditional.PrevLowPrice);
            f_stInfoFeedMCXIndexAdditional.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndexAdditional.PrevOpenPrice);
            f_stInfoFeedMCXIndexAdditional.PreviousToPreviousDayClose = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndexAdditional.PreviousToPreviousDayClose);
            // The running sums go through the same integer swap as the prices. Their width is
            // fixed by the field type, which picks the 16-, 32- or 64-bit overload.
            f_stInfoFeedMCXIndexAdditional.SumOf19Days = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndexAdditional.SumOf19Days);
            f_stInfoFeedMCXIndexAdditional.SumOf49Days = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndexAdditional.SumOf49Days);
            f_stInfoFeedMCXIndexAdditional.SumOf99Days = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndexAdditional.SumOf99Days);
            f_stInfoFeedMCXIndexAdditional.SumOf199Days = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndexAdditional.SumOf199Days);
            f_stInfoFeedMCXIndexAdditional.PrevAverageGain = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndexAdditional.PrevAverageGain);
            f_stInfoFeedMCXIndexAdditional.PrevAverageLoss = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndexAdditional.PrevAverageLoss);
            f_stInfoFeedMCXIndexAdditional.RSI13Sum = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndexAdditional.RSI13Sum);
            return 0;
        }
        /// <summary>
        /// Decodes the ICEX additional-info layout with the same sequence. Its two trade-value
        /// fields use NetworkToHostDouble, and every other listed field uses
        /// IPAddress.NetworkToHostOrder.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_ICEX.tagInfoFeedICEXAdditionalInfo f_stInfoFeedICEXFAOAdditionalInfo)
        {
            int nStructSize = Marshal.SizeOf(typeof(TickerPlant_ICEX.tagInfoFeedICEXAdditionalInfo));
            IntPtr buffer = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, buffer, nStructSize);
            // As in the other overloads, only Math.Min(f_nMessageLen, struct size) bytes are taken
            // from the start of f_btMessage. Any offset into a larger packet must be applied by
            // the caller.
            Marshal.Copy(f_btMessage, 0, buffer, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedICEXFAOAdditionalInfo.GetType());
            obj = Marshal.PtrToStructure(buffer, f_stInfoFeedICEXFAOAdditionalInfo.GetType());
            f_stInfoFeedICEXFAOAdditionalInfo = (TickerPlant_ICEX.tagInfoFeedICEXAdditionalInfo)obj;
            Marshal.FreeCoTaskMem(buffer);

            // The nested header is converted in place through the ref field path, like the body
            // fields that follow.
            ConvertNetworkToHostMsg(ref f_stInfoFeedICEXFAOAdditionalInfo.InfoFeedMsgHeader);
            f_stInfoFeedICEXFAOAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.FTCode);
            f_stInfoFeedICEXFAOAdditionalInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.ExpiryDate);
            f_stInfoFeedICEXFAOAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.StrikePrice);
            f_stInfoFeedICEXFAOAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedICEXFAOAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.PrevHighPrice);
            f_stInfoFeedICEXFAOAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.PrevLowPrice);
            f_stInfoFeedICEXFAOAdditionalInfo.PrevClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.PrevClosePrice);
            f_stInfoFeedICEXFAOAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.PrevATP);
            f_stInfoFeedICEXFAOAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.PrevWAP);
            f_stInfoFeedICEXFAOAdditionalInfo.PrevSettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.PrevSettlementPrice);
            f_stInfoFeedICEXFAOAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedICEXFAOAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedICEXFAOAdditionalInfo.PrevTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.PrevTotalTradedQty);
            // PrevTotalTradeValue goes through NetworkToHostDouble because IPAddress offers no
            // floating-point overload.
            f_stInfoFeedICEXFAOAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedICEXFAOAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedICEXFAOAdditionalInfo.WeekTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.WeekTotalTradedQty);
            f_stInfoFeedICEXFAOAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.WeekClosePrice);
            f_stInfoFeedICEXFAOAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.WeekHighPrice);
            f_stInfoFeedICEXFAOAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.WeekLowPrice);
            f_stInfoFeedICEXFAOAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.MonthHighPrice);
            f_stInfoFeedICEXFAOAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.MonthLowPrice);
            // WeekTotalTradeValue is the second and last field in this overload sent through the
            // double helper. The week prices around it use the integer swap.
            f_stInfoFeedICEXFAOAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedICEXFAOAdditionalInfo.WeekTotalTradeValue);
            f_stInfoFeedICEXFAOAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.Week52HighPrice);
            f_stInfoFeedICEXFAOAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.Week52LowPrice);
            f_stInfoFeedICEXFAOAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedICEXFAOAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.LifeTimeLowPrice);
            // Multiplier fields are swapped like any other integer. Any scaling of prices by these
            // multipliers is not done here, and the prices stay unscaled.
            f_stInfoFeedICEXFAOAdditionalInfo.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.PriceMultiplier);
            f_stInfoFeedICEXFAOAdditionalInfo.StrikePriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.StrikePriceMultiplier);
            f_stInfoFeedICEXFAOAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXFAOAdditionalInfo.PrevLTP);
            return 0;
        }
        /// <summary>
        /// Decodes a full ICEX touchline, including its OHLC block and five levels of bid and ask
        /// depth, into the ref struct. The struct is built from the bytes exactly as in the other
        /// overloads before any field is swapped.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_ICEX.tagInfoFeedICEXTouchline f_stInfoFeedICEXTouchline)
        {
            int nStructSize = Marshal.SizeOf(typeof(TickerPlant_ICEX.tagInfoFeedICEXTouchline));
            IntPtr buffer = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, buffer, nStructSize);
            Marshal.Copy(f_btMessage, 0, buffer, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedICEXTouchline.GetType());
            obj = Marshal.PtrToStructure(buffer, f_stInfoFeedICEXTouchline.GetType());
            f_stInfoFeedICEXTouchline = (TickerPlant_ICEX.tagInfoFeedICEXTouchline)obj;
            Marshal.FreeCoTaskMem(buffer);

            // The header is swapped in place first. The body fields below read only their own
            // values, so no later line depends on this order.
            ConvertNetworkToHostMsg(ref f_stInfoFeedICEXTouchline.InfoFeedMsgHeader);
            f_stInfoFeedICEXTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.FTCode);
            f_stInfoFeedICEXTouchline.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.ExpiryDate);
            f_stInfoFeedICEXTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.StrikePrice);
            f_stInfoFeedICEXTouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.PriceMultiplier);
            f_stInfoFeedICEXTouchline.StrikePriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.StrikePriceMultiplier);
            f_stInfoFeedICEXTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.LTP);
            f_stInfoFeedICEXTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.LTQ);
            f_stInfoFeedICEXTouchline.VWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.VWAP);
            f_stInfoFeedICEXTouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.TTQ);
            f_stInfoFeedICEXTouchline.OI = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.OI);
            // Value uses the double helper, while the prices and quantities around it use the
            // integer overloads picked by their types.
            f_stInfoFeedICEXTouchline.Value = NetworkToHostDouble(f_stInfoFeedICEXTouchline.Value);
            f_stInfoFeedICEXTouchline.HighestBidPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.HighestBidPrice);
            f_stInfoFeedICEXTouchline.LowestAskPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.LowestAskPrice);
            f_stInfoFeedICEXTouchline.HighLimitPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.HighLimitPrice);
            f_stInfoFeedICEXTouchline.LowLimitPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.LowLimitPrice);
            f_stInfoFeedICEXTouchline.PCP = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.PCP);
            f_stInfoFeedICEXTouchline.SettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.SettlementPrice);
            f_stInfoFeedICEXTouchline.SettlementDate = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.SettlementDate);
            // TotalBidQty and TotalAskQty are swapped with NetworkToHostDouble, unlike the
            // per-level quantities in the loop below, which use the integer swap.
            f_stInfoFeedICEXTouchline.TotalBidQty = NetworkToHostDouble(f_stInfoFeedICEXTouchline.TotalBidQty);
            f_stInfoFeedICEXTouchline.TotalAskQty = NetworkToHostDouble(f_stInfoFeedICEXTouchline.TotalAskQty);
            f_stInfoFeedICEXTouchline.NumberOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.NumberOfTrades);
            // The OHLC fields are swapped close-first here. Each assignment touches only its own
            // field, so the order is free.
            f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.ClosePrice);
            f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.OpenPrice);
            f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.HighPrice);
            f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.LowPrice);

            // The loop assumes both depth arrays have at least five elements after marshaling;
            // fewer would throw IndexOutOfRangeException. Indexing an array of structs yields the
            // element itself, so each assignment changes the stored level and not a copy.
            for (int i = 0; i < 5; i++)
            {
                f_stInfoFeedICEXTouchline.InfoFeedICEXBestBid[i].BidPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.InfoFeedICEXBestBid[i].BidPrice);
                f_stInfoFeedICEXTouchline.InfoFeedICEXBestBid[i].BidQty = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.InfoFeedICEXBestBid[i].BidQty);

                f_stInfoFeedICEXTouchline.InfoFeedICEXBestAsk[i].AskPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.InfoFeedICEXBestAsk[i].AskPrice);
                f_stInfoFeedICEXTouchline.InfoFeedICEXBestAsk[i].AskQty = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXTouchline.InfoFeedICEXBestAsk[i].AskQty);
            }

            // The result is always 0, as in the other overloads.
            return 0;

        }
        /// <summary>
        /// Converts a compact NOMD touchline into the full touchline layout held in
        /// f_stInfoFeedICEXTouchline. The NOMD struct is passed by value, so the caller's copy is
        /// never updated. Only fields assigned below are written. TotalBidQty, TotalAskQty,
        /// NumberOfTrades and depth levels 1 to 4 keep whatever the caller's touchline already
        /// held. The caller's bid and ask arrays must already exist, since element 0 is indexed.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, TickerPlant_ICEX.tagInfoFeedICEXNOMDTouchline f_stInfoFeedICEXNOMDTouchline, ref TickerPlant_ICEX.tagInfoFeedICEXTouchline f_stInfoFeedICEXTouchline)
        {

            // The buffer is sized from the NOMD layout, so the message bytes are read as a NOMD
            // touchline and not as a full one.
            int nStructSize = Marshal.SizeOf(typeof(TickerPlant_ICEX.tagInfoFeedICEXNOMDTouchline));
            IntPtr buffer = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, buffer, nStructSize);
            Marshal.Copy(f_btMessage, 0, buffer, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedICEXNOMDTouchline.GetType());
            obj = Marshal.PtrToStructure(buffer, f_stInfoFeedICEXNOMDTouchline.GetType());
            f_stInfoFeedICEXNOMDTouchline = (TickerPlant_ICEX.tagInfoFeedICEXNOMDTouchline)obj;
            Marshal.FreeCoTaskMem(buffer);

            // Only the NOMD header is swapped in place. The header fields are then copied one by
            // one, because the two structs are different types.
            ConvertNetworkToHostMsg(ref f_stInfoFeedICEXNOMDTouchline.InfoFeedMsgHeader);

            f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedICEXNOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedICEXNOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedICEXNOMDTouchline.InfoFeedMsgHeader.MsgCode;
            // MsgLength is set to the NOMD struct's marshaled size rather than copied from the
            // received header. Downstream code therefore sees the length of the compact layout
            // that was actually decoded.
            f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedICEXNOMDTouchline.GetType());
            f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedICEXNOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedICEXNOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedICEXTouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedICEXNOMDTouchline.InfoFeedMsgHeader.SegmentId;
            
            // Body values are read from the NOMD struct, which is still in network order. They are
            // written swapped into the touchline, so each field is converted exactly once.
            f_stInfoFeedICEXTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.FTCode);
            f_stInfoFeedICEXTouchline.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.ExpiryDate);
            f_stInfoFeedICEXTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.StrikePrice);
            f_stInfoFeedICEXTouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.PriceMultiplier);
            f_stInfoFeedICEXTouchline.StrikePriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.StrikePriceMultiplier);
            f_stInfoFeedICEXTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.LTP);
            f_stInfoFeedICEXTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.LTQ);
            f_stInfoFeedICEXTouchline.VWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.VWAP);
            f_stInfoFeedICEXTouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.TTQ);
            f_stInfoFeedICEXTouchline.OI = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.OI);
            f_stInfoFeedICEXTouchline.Value = NetworkToHostDouble(f_stInfoFeedICEXNOMDTouchline.Value);
            f_stInfoFeedICEXTouchline.HighestBidPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.HighestBidPrice);
            f_stInfoFeedICEXTouchline.LowestAskPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.LowestAskPrice);
            f_stInfoFeedICEXTouchline.HighLimitPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.HighLimitPrice);
            f_stInfoFeedICEXTouchline.LowLimitPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.LowLimitPrice);
            f_stInfoFeedICEXTouchline.PCP = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.PCP);
            f_stInfoFeedICEXTouchline.SettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.SettlementPrice);
            f_stInfoFeedICEXTouchline.SettlementDate = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.SettlementDate);

            f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.InfoFeedICEXOHLC.OpenPrice);
            f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.InfoFeedICEXOHLC.HighPrice);
            f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.InfoFeedICEXOHLC.LowPrice);
            f_stInfoFeedICEXTouchline.InfoFeedICEXOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.InfoFeedICEXOHLC.ClosePrice);

            // The NOMD layout carries a single bid and a single ask, which fill depth level 0 of
            // the touchline arrays.
            f_stInfoFeedICEXTouchline.InfoFeedICEXBestBid[0].BidPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.InfoFeedICEXBestBid.BidPrice);
            f_stInfoFeedICEXTouchline.InfoFeedICEXBestBid[0].BidQty = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.InfoFeedICEXBestBid.BidQty);

            f_stInfoFeedICEXTouchline.InfoFeedICEXBestAsk[0].AskPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.InfoFeedICEXBestAsk.AskPrice);
            f_stInfoFeedICEXTouchline.InfoFeedICEXBestAsk[0].AskQty = IPAddress.NetworkToHostOrder(f_stInfoFeedICEXNOMDTouchline.InfoFeedICEXBestAsk.AskQty);
            
            // Byte arrays need no byte-order swap. After the second assignment, Symbol refers to
            // the same array object as the NOMD field. Its length is whatever the NOMD layout
            // marshaled, and a write through either struct shows in the other.
            f_stInfoFeedICEXTouchline.Symbol = new byte[31];
            f_stInfoFeedICEXTouchline.Symbol = f_stInfoFeedICEXNOMDTouchline.Symbol;
            
            // UniqueIdentifier is shared with the NOMD struct in the same way, by reference and
            // without copying its bytes.
            f_stInfoFeedICEXTouchline.UniqueIdentifier = new byte[31];
            f_stInfoFeedICEXTouchline.UniqueIdentifier = f_stInfoFeedICEXNOMDTouchline.UniqueIdentifier;

            // OptionType ends up as the NOMD struct's array, so its length follows the NOMD
            // layout.
            f_stInfoFeedICEXTouchline.OptionType = new byte[3];
            f_stInfoFeedICEXTouchline.OptionType = f_stInfoFeedICEXNOMDTouchline.OptionType;
            
            // LTT is taken as raw bytes with no conversion, sharing the NOMD array like the other
            // byte fields.
            f_stInfoFeedICEXTouchline.LTT = new byte[31];
            f_stInfoFeedICEXTouchline.LTT = f_stInfoFeedICEXNOMDTouchline.LTT;
            
            // The result is always 0; the converted data reaches the caller only through the ref
            // touchline.
            return 0;

        }
    }
}
