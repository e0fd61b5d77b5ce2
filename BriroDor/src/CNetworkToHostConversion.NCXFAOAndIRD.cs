/*
 * Parses raw feed messages into fixed-layout structs and turns their multibyte numeric fields from
 * network (big-endian) byte order into host order. Each overload copies the bytes into unmanaged
 * memory sized to the target struct, marshals that memory into the struct, frees it, hands the
 * embedded header to the header overload by reference, and then swaps each numeric field it names.
 * Fields a method does not name are left exactly as marshalled. The last overload reads a shorter
 * touchline layout and spreads it into the full touchline struct, so callers work with one
 * touchline shape. Every overload returns 0 when it finishes; failures show up as exceptions from
 * the marshalling calls instead.
 */
using System;
using System.Runtime.InteropServices;

using TickerPlant_Global;
using TickerPlant_NCX;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {

        //INDICES CHANGES -START
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage,
                                     int f_nMessageLen,
                                     ref tagInfoFeedEquityIndexEventInfo f_stInfoFeedEventProfileReq)
        {
            // The message is staged in unmanaged memory sized to the marshalled layout of the
            // index event struct and then read back as that struct. The buffer is freed before any
            // byte-order work, so the conversions below run only on the managed copy.
            int nStructSize = Marshal.SizeOf(new tagInfoFeedEquityIndexEventInfo());
            IntPtr nBufferPtr = Marshal.AllocCoTaskMem(nStructSize);
            // The whole buffer is zero-filled first, so a message shorter than the struct leaves
            // the trailing fields zero rather than whatever the allocation held. For example, with
            // a 40-byte struct and a 30-byte message, bytes 30 to 39 read as zero.
            Marshal.Copy(new Byte[nStructSize], 0, nBufferPtr, nStructSize);
            // At most the struct size is copied, so any extra message bytes are ignored. A
            // negative length, or a length longer than the array while still under the struct
            // size, makes Marshal.Copy throw.
            Marshal.Copy(f_btMessage, 0, nBufferPtr, Math.Min(f_nMessageLen, nStructSize));

            object oRequest = Activator.CreateInstance(f_stInfoFeedEventProfileReq.GetType());
            // PtrToStructure builds a boxed struct from the buffer using its marshalling layout.
            // The cast below unboxes it into the caller's ref argument and replaces every field
            // the caller passed in.
            oRequest = Marshal.PtrToStructure(nBufferPtr, f_stInfoFeedEventProfileReq.GetType());
            f_stInfoFeedEventProfileReq = (tagInfoFeedEquityIndexEventInfo)oRequest;

            // Memory from AllocCoTaskMem has to be released with FreeCoTaskMem. The struct already
            // holds its own copy of the data at this point, so freeing here does not affect it.
            Marshal.FreeCoTaskMem(nBufferPtr);

            //HEADER
            ConvertNetworkToHostMsg(ref f_stInfoFeedEventProfileReq.InfoFeedMsgHeader);

            // NetworkToHostOrder reverses the bytes of a short, int or long on a little-endian
            // host and returns the value unchanged on a big-endian host. For example, an int sent
            // as bytes 00 00 00 64 reads as 0x64000000 on a little-endian host and becomes 100
            // after the swap. Each field must be swapped exactly once, because a second call would
            // turn it back.
            f_stInfoFeedEventProfileReq.EventId = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.EventId);
            f_stInfoFeedEventProfileReq.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.FTCode);
            f_stInfoFeedEventProfileReq.CloseIndexValue = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.CloseIndexValue);
            f_stInfoFeedEventProfileReq.PreviousCloseIndexValue = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.PreviousCloseIndexValue);
            f_stInfoFeedEventProfileReq.OpenGap = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.OpenGap);

            // The result is always 0, so callers cannot use the return value to tell a good
            // message from a short one.
            return 0;
        }
        //INDICES CHANGES - END

        //NCXFAO START
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage,
                                            int f_nMessageLen,
                                            ref tagInfoFeedNCXFAOOpenInterestInfo f_stInfoFeedNCXFAOOpenInterestInfo)
        {
            // Uses the same staging steps as the index event overload, sized to the open interest
            // struct. The header goes through its own overload before the four numeric fields
            // below are handled.
            int nStructSize = Marshal.SizeOf(new tagInfoFeedNCXFAOOpenInterestInfo());
            IntPtr nBufferPtr = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, nBufferPtr, nStructSize);
            Marshal.Copy(f_btMessage, 0, nBufferPtr, Math.Min(f_nMessageLen, nStructSize));

            object oRequest = Activator.CreateInstance(f_stInfoFeedNCXFAOOpenInterestInfo.GetType());
            oRequest = Marshal.PtrToStructure(nBufferPtr, f_stInfoFeedNCXFAOOpenInterestInfo.GetType());
            f_stInfoFeedNCXFAOOpenInterestInfo = (tagInfoFeedNCXFAOOpenInterestInfo)oRequest;

            Marshal.FreeCoTaskMem(nBufferPtr);

            //HEADER
            ConvertNetworkToHostMsg(ref f_stInfoFeedNCXFAOOpenInterestInfo.InfoFeedMsgHeader);

            // Only these four fields are swapped. Any other field of this struct keeps the byte
            // order it arrived in.
            f_stInfoFeedNCXFAOOpenInterestInfo.ExpiryDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOOpenInterestInfo.ExpiryDate);
            f_stInfoFeedNCXFAOOpenInterestInfo.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOOpenInterestInfo.FTCode);
            f_stInfoFeedNCXFAOOpenInterestInfo.OpenInterest = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOOpenInterestInfo.OpenInterest);
            f_stInfoFeedNCXFAOOpenInterestInfo.StrikePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOOpenInterestInfo.StrikePrice);

            // Returns 0 unconditionally, like every overload here.
            return 0;
        }
        /// <summary>
        /// Parses a full touchline message. After staging and header conversion, it swaps the
        /// scalar fields, five buy levels, five sell levels, the open/high/low/close block, the
        /// turnover and quantity totals, and the cumulative all-expiry totals.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage,
                                           int f_nMessageLen,
                                           ref tagInfoFeedNCXFAOTouchline f_stInfoFeedNCXFAOTouchline)
        {
            // The buffer size is the marshalled size of the whole touchline, which includes its
            // nested depth and OHLC parts, so PtrToStructure fills those parts too.
            int nStructSize = Marshal.SizeOf(new tagInfoFeedNCXFAOTouchline());
            IntPtr nBufferPtr = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, nBufferPtr, nStructSize);
            Marshal.Copy(f_btMessage, 0, nBufferPtr, Math.Min(f_nMessageLen, nStructSize));

            object oRequest = Activator.CreateInstance(f_stInfoFeedNCXFAOTouchline.GetType());
            oRequest = Marshal.PtrToStructure(nBufferPtr, f_stInfoFeedNCXFAOTouchline.GetType());
            f_stInfoFeedNCXFAOTouchline = (tagInfoFeedNCXFAOTouchline)oRequest;

            Marshal.FreeCoTaskMem(nBufferPtr);

            //HEADER
            ConvertNetworkToHostMsg(ref f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader);

            f_stInfoFeedNCXFAOTouchline.LastTradedPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.LastTradedPrice);
            f_stInfoFeedNCXFAOTouchline.PreviousClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.PreviousClosePrice);
            f_stInfoFeedNCXFAOTouchline.StrikePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.StrikePrice);
            f_stInfoFeedNCXFAOTouchline.TotalTradedQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.TotalTradedQty);
            f_stInfoFeedNCXFAOTouchline.ExpiryDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.ExpiryDate);
            f_stInfoFeedNCXFAOTouchline.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.FTCode);

            // The loop bound is fixed at five, so the buy array produced by marshalling must hold
            // at least five entries or indexing throws. Any entries past the fifth stay
            // unconverted.
            for (int nCount = 0; nCount < 5; nCount++)
            {
                // The struct elements are assigned through the array index, so each one is changed
                // in place inside the array rather than on a copy.
                f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestBuy[nCount].BestBuyOrderPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestBuy[nCount].BestBuyOrderPrice);
                f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestBuy[nCount].BestBuyOrderQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestBuy[nCount].BestBuyOrderQty);
            }

            // The sell side mirrors the buy loop, with the same fixed count of five and the same
            // in-place update.
            for (int nCount = 0; nCount < 5; nCount++)
            {
                f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestSell[nCount].BestSellOrderPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestSell[nCount].BestSellOrderPrice);
                f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestSell[nCount].BestSellOrderQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestSell[nCount].BestSellOrderQty);
            }

            // The OHLC block is a nested struct field, so its members are assigned through the
            // field path. The swapped values land in the caller's struct, not in a temporary copy.
            f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.ClosingPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.ClosingPrice);
            f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.HighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.HighPrice);
            f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.LowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.LowPrice);
            f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.OpeningPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.OpeningPrice);
            f_stInfoFeedNCXFAOTouchline.AverageTradedPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.AverageTradedPrice);
            f_stInfoFeedNCXFAOTouchline.TotalBuyQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.TotalBuyQty);
            f_stInfoFeedNCXFAOTouchline.TotalSellQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.TotalSellQty);
            f_stInfoFeedNCXFAOTouchline.TotalTurnover = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.TotalTurnover);
            f_stInfoFeedNCXFAOTouchline.ChangeInOI = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.ChangeInOI);
            // Each field is converted on its own, so the order of these assignments does not
            // matter; leaving one out would leave that field in network order.
            f_stInfoFeedNCXFAOTouchline.NetChangeInOI = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.NetChangeInOI);
            //For All Expiry
            f_stInfoFeedNCXFAOTouchline.CumOIForAllExp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.CumOIForAllExp);
            f_stInfoFeedNCXFAOTouchline.CumVolForAllExp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOTouchline.CumVolForAllExp);

            // Returns 0 whether or not the message filled the whole struct.
            return 0;
        }
        /// <summary>
        /// Parses the additional-info message: strike, expiry, 52-week and lifetime price ranges,
        /// previous-day figures, and the figures from the day before the previous day. Integer
        /// fields use IPAddress swaps, and one double field uses a separate helper.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage,
                                            int f_nMessageLen,
                                            ref tagInfoFeedNCXFAOAdditionalInfo f_stInfoFeedNCXFAOAdditional)
        {
            // Staging is sized to the additional-info struct, so a short message leaves the fields
            // it did not reach at zero.
            int nStructSize = Marshal.SizeOf(new tagInfoFeedNCXFAOAdditionalInfo());
            IntPtr nBufferPtr = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, nBufferPtr, nStructSize);
            Marshal.Copy(f_btMessage, 0, nBufferPtr, Math.Min(f_nMessageLen, nStructSize));

            object oRequest = Activator.CreateInstance(f_stInfoFeedNCXFAOAdditional.GetType());
            oRequest = Marshal.PtrToStructure(nBufferPtr, f_stInfoFeedNCXFAOAdditional.GetType());
            f_stInfoFeedNCXFAOAdditional = (tagInfoFeedNCXFAOAdditionalInfo)oRequest;

            Marshal.FreeCoTaskMem(nBufferPtr);

            //HEADER
            ConvertNetworkToHostMsg(ref f_stInfoFeedNCXFAOAdditional.InfoFeedMsgHeader);

            f_stInfoFeedNCXFAOAdditional.StrikePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOAdditional.StrikePrice);
            f_stInfoFeedNCXFAOAdditional.ExpiryDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOAdditional.ExpiryDate);
            f_stInfoFeedNCXFAOAdditional.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOAdditional.FTCode);
            f_stInfoFeedNCXFAOAdditional.Week52HighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOAdditional.Week52HighPrice);
            f_stInfoFeedNCXFAOAdditional.Week52LowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOAdditional.Week52LowPrice);
            f_stInfoFeedNCXFAOAdditional.LifeTimeHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOAdditional.LifeTimeHighPrice);
            f_stInfoFeedNCXFAOAdditional.LifeTimeLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOAdditional.LifeTimeLowPrice);
            f_stInfoFeedNCXFAOAdditional.PrevOpenInterest = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOAdditional.PrevOpenInterest);
            f_stInfoFeedNCXFAOAdditional.PrevHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOAdditional.PrevHighPrice);
            f_stInfoFeedNCXFAOAdditional.PrevLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOAdditional.PrevLowPrice);
            f_stInfoFeedNCXFAOAdditional.PrevOpenPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOAdditional.PrevOpenPrice);
            f_stInfoFeedNCXFAOAdditional.PrevTotalTradedQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOAdditional.PrevTotalTradedQty);
            // IPAddress.NetworkToHostOrder has overloads only for short, int and long, so this
            // double goes through NetworkToHostDouble instead. A double cannot pass through an
            // integer overload without reinterpreting its bits.
            f_stInfoFeedNCXFAOAdditional.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedNCXFAOAdditional.PrevTotalTradeValue);
            f_stInfoFeedNCXFAOAdditional.PrevATP = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOAdditional.PrevATP);
            f_stInfoFeedNCXFAOAdditional.PreviousToPreviousDayOI = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOAdditional.PreviousToPreviousDayOI);
            f_stInfoFeedNCXFAOAdditional.PreviousToPreviousDayClose = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAOAdditional.PreviousToPreviousDayClose);

            // Returns 0 once all seventeen listed fields are converted.
            return 0;
        }
        //NCXFAO END
        //NCXIRD START
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage,
                                            int f_nMessageLen,
                                            ref tagInfoFeedNCXIRDOpenInterestInfo f_stInfoFeedNCXIRDOpenInterestInfo)
        {
            // Follows the same staging and header steps as the FAO open interest overload, but
            // marshals into the IRD open interest struct.
            int nStructSize = Marshal.SizeOf(new tagInfoFeedNCXIRDOpenInterestInfo());
            IntPtr nBufferPtr = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, nBufferPtr, nStructSize);
            Marshal.Copy(f_btMessage, 0, nBufferPtr, Math.Min(f_nMessageLen, nStructSize));

            object oRequest = Activator.CreateInstance(f_stInfoFeedNCXIRDOpenInterestInfo.GetType());
            oRequest = Marshal.PtrToStructure(nBufferPtr, f_stInfoFeedNCXIRDOpenInterestInfo.GetType());
            f_stInfoFeedNCXIRDOpenInterestInfo = (tagInfoFeedNCXIRDOpenInterestInfo)oRequest;

            Marshal.FreeCoTaskMem(nBufferPtr);

            //HEADER
            ConvertNetworkToHostMsg(ref f_stInfoFeedNCXIRDOpenInterestInfo.InfoFeedMsgHeader);

            // The same four fields as the FAO open interest case are swapped here; all other
            // fields stay as marshalled.
            f_stInfoFeedNCXIRDOpenInterestInfo.ExpiryDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDOpenInterestInfo.ExpiryDate);
            f_stInfoFeedNCXIRDOpenInterestInfo.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDOpenInterestInfo.FTCode);
            f_stInfoFeedNCXIRDOpenInterestInfo.OpenInterest = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDOpenInterestInfo.OpenInterest);
            f_stInfoFeedNCXIRDOpenInterestInfo.StrikePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDOpenInterestInfo.StrikePrice);

            return 0;
        }
        /// <summary>
        /// Parses a full IRD touchline using the IRD nested depth and OHLC types, with the same
        /// steps as the FAO touchline. The NOMD overload below fills this same struct type from a
        /// shorter message.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage,
                                            int f_nMessageLen,
                                            ref tagInfoFeedNCXIRDTouchline f_stInfoFeedNCXIRDTouchline)
        {
            // The size comes from the IRD touchline layout, so both five-level depth arrays are
            // inside the staged bytes.
            int nStructSize = Marshal.SizeOf(new tagInfoFeedNCXIRDTouchline());
            IntPtr nBufferPtr = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, nBufferPtr, nStructSize);
            Marshal.Copy(f_btMessage, 0, nBufferPtr, Math.Min(f_nMessageLen, nStructSize));

            object oRequest = Activator.CreateInstance(f_stInfoFeedNCXIRDTouchline.GetType());
            oRequest = Marshal.PtrToStructure(nBufferPtr, f_stInfoFeedNCXIRDTouchline.GetType());
            f_stInfoFeedNCXIRDTouchline = (tagInfoFeedNCXIRDTouchline)oRequest;

            Marshal.FreeCoTaskMem(nBufferPtr);

            //HEADER
            ConvertNetworkToHostMsg(ref f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader);

            f_stInfoFeedNCXIRDTouchline.LastTradedPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.LastTradedPrice);
            f_stInfoFeedNCXIRDTouchline.PreviousClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.PreviousClosePrice);
            f_stInfoFeedNCXIRDTouchline.StrikePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.StrikePrice);
            f_stInfoFeedNCXIRDTouchline.TotalTradedQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.TotalTradedQty);
            f_stInfoFeedNCXIRDTouchline.ExpiryDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.ExpiryDate);
            f_stInfoFeedNCXIRDTouchline.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.FTCode);

            // Converts the first five buy levels in place. The marshalled array must hold at least
            // five entries.
            for (int nCount = 0; nCount < 5; nCount++)
            {
                f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestBuy[nCount].BestBuyOrderPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestBuy[nCount].BestBuyOrderPrice);
                f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestBuy[nCount].BestBuyOrderQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestBuy[nCount].BestBuyOrderQty);
            }

            // Sell levels are converted the same way, with the fixed count of five.
            for (int nCount = 0; nCount < 5; nCount++)
            {
                f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestSell[nCount].BestSellOrderPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestSell[nCount].BestSellOrderPrice);
                f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestSell[nCount].BestSellOrderQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestSell[nCount].BestSellOrderQty);
            }

            // The OHLC members are swapped through the nested field path so the changes stay in
            // the caller's struct.
            f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.ClosingPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.ClosingPrice);
            f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.HighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.HighPrice);
            f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.LowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.LowPrice);
            f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.OpeningPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.OpeningPrice);
            f_stInfoFeedNCXIRDTouchline.AverageTradedPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.AverageTradedPrice);
            f_stInfoFeedNCXIRDTouchline.TotalBuyQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.TotalBuyQty);
            f_stInfoFeedNCXIRDTouchline.TotalSellQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.TotalSellQty);
            f_stInfoFeedNCXIRDTouchline.TotalTurnover = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.TotalTurnover);
            f_stInfoFeedNCXIRDTouchline.ChangeInOI = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.ChangeInOI);
            // The OI change fields and the cumulative all-expiry totals are each swapped once,
            // independently of the others.
            f_stInfoFeedNCXIRDTouchline.NetChangeInOI = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.NetChangeInOI);
            //For All Expiry
            f_stInfoFeedNCXIRDTouchline.CumOIForAllExp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.CumOIForAllExp);
            f_stInfoFeedNCXIRDTouchline.CumVolForAllExp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDTouchline.CumVolForAllExp);

            // Returns 0 after the last cumulative total is converted.
            return 0;
        }
        /// <summary>
        /// Builds a full IRD touchline from a NOMD touchline message. The NOMD struct is a by-value
        /// parameter, so it serves only as a local parse target and the caller's copy does not
        /// change. Results go into the ref touchline, whose depth arrays the caller must supply
        /// already allocated, because element 0 of each is written here and a null array would
        /// throw.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage,
            int f_nMessageLen, tagInfoFeedNCXIRDNOMDTouchline f_stInfoFeedNCXIRDNOMDTouchline, 
            ref tagInfoFeedNCXIRDTouchline f_stInfoFeedNCXIRDTouchline)
        {
            // The size is the NOMD layout's marshalled size, not the full touchline's, so the
            // message is read against the shorter layout.
            int nStructSize = Marshal.SizeOf(new tagInfoFeedNCXIRDNOMDTouchline());
            IntPtr nBufferPtr = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, nBufferPtr, nStructSize);
            Marshal.Copy(f_btMessage, 0, nBufferPtr, Math.Min(f_nMessageLen, nStructSize));

            object oRequest = Activator.CreateInstance(f_stInfoFeedNCXIRDNOMDTouchline.GetType());
            oRequest = Marshal.PtrToStructure(nBufferPtr, f_stInfoFeedNCXIRDNOMDTouchline.GetType());
            // The unboxed result overwrites only the local parameter, and everything below reads
            // from it.
            f_stInfoFeedNCXIRDNOMDTouchline = (tagInfoFeedNCXIRDNOMDTouchline)oRequest;

            Marshal.FreeCoTaskMem(nBufferPtr);

            // Convert into Broadcast sturct
            ConvertNetworkToHostMsg(ref f_stInfoFeedNCXIRDNOMDTouchline.InfoFeedMsgHeader);

            // The converted NOMD header fields are copied one by one into the target header. Any
            // header field not listed keeps the value the caller passed in.
            f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedNCXIRDNOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedNCXIRDNOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedNCXIRDNOMDTouchline.InfoFeedMsgHeader.MsgCode;
            // MsgLength is set to the marshalled size of the NOMD struct type, not to the received
            // length or the full touchline size. It therefore describes the layout that was parsed
            // even when the message was shorter or longer.
            f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedNCXIRDNOMDTouchline.GetType());
            f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedNCXIRDNOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedNCXIRDNOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedNCXIRDNOMDTouchline.InfoFeedMsgHeader.SegmentId;

            // Each value is read from the NOMD struct and swapped as it is written into the
            // target. The NOMD copy itself stays in network order, apart from its header.
            f_stInfoFeedNCXIRDTouchline.LastTradedPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.LastTradedPrice);
            f_stInfoFeedNCXIRDTouchline.PreviousClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.PreviousClosePrice);
            f_stInfoFeedNCXIRDTouchline.StrikePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.StrikePrice);
            f_stInfoFeedNCXIRDTouchline.TotalTradedQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.TotalTradedQty);
            f_stInfoFeedNCXIRDTouchline.ExpiryDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.ExpiryDate);
            f_stInfoFeedNCXIRDTouchline.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.FTCode);

            // The NOMD struct holds a single buy entry as a plain struct rather than an array, and
            // it fills depth level 0 only. Levels 1 to 4 of the target keep whatever the caller
            // put there.
            f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestBuy[0].BestBuyOrderPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.InfoFeedNCXIRDBestBuy.BestBuyOrderPrice);
            f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestBuy[0].BestBuyOrderQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.InfoFeedNCXIRDBestBuy.BestBuyOrderQty);

            
            // The single sell entry likewise fills only level 0 of the target's sell array.
            f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestSell[0].BestSellOrderPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.InfoFeedNCXIRDBestSell.BestSellOrderPrice);
            f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDBestSell[0].BestSellOrderQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.InfoFeedNCXIRDBestSell.BestSellOrderQty);
            

            // The OHLC values come from the NOMD struct's own OHLC field and are swapped into the
            // target's block.
            f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.ClosingPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.InfoFeedNCXIRDOHLC.ClosingPrice);
            f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.HighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.InfoFeedNCXIRDOHLC.HighPrice);
            f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.LowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.InfoFeedNCXIRDOHLC.LowPrice);
            f_stInfoFeedNCXIRDTouchline.InfoFeedNCXIRDOHLC.OpeningPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.InfoFeedNCXIRDOHLC.OpeningPrice);
            f_stInfoFeedNCXIRDTouchline.AverageTradedPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.AverageTradedPrice);
            // Total buy and sell quantities are not taken from the NOMD message. Both are set to 0
            // so no earlier caller value survives.
            f_stInfoFeedNCXIRDTouchline.TotalBuyQty = 0;
            f_stInfoFeedNCXIRDTouchline.TotalSellQty = 0;
            f_stInfoFeedNCXIRDTouchline.TotalTurnover = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.TotalTurnover);

            // The byte-array fields are not swapped. After these assignments, the target refers to
            // the arrays produced when the NOMD message was marshalled, not to copies of them.
            f_stInfoFeedNCXIRDTouchline.Instrument = new byte[7];
            f_stInfoFeedNCXIRDTouchline.Instrument = f_stInfoFeedNCXIRDNOMDTouchline.Instrument;
            f_stInfoFeedNCXIRDTouchline.OptionType = new byte[3];
            f_stInfoFeedNCXIRDTouchline.OptionType = f_stInfoFeedNCXIRDNOMDTouchline.OptionType;

          
            f_stInfoFeedNCXIRDTouchline.Symbol = new byte[11];
            f_stInfoFeedNCXIRDTouchline.Symbol = f_stInfoFeedNCXIRDNOMDTouchline.Symbol;

            // The OI change and cumulative all-expiry totals are swapped from the NOMD struct into
            // the target, one field each.
            f_stInfoFeedNCXIRDTouchline.ChangeInOI = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.ChangeInOI);
            f_stInfoFeedNCXIRDTouchline.NetChangeInOI = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.NetChangeInOI);
            //For All Expiry
            f_stInfoFeedNCXIRDTouchline.CumOIForAllExp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.CumOIForAllExp);
            f_stInfoFeedNCXIRDTouchline.CumVolForAllExp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDNOMDTouchline.CumVolForAllExp);

            // Returns 0 whatever the header copy and field conversions produced.
            return 0;
        }
        //NCXIRD END
    }
}
