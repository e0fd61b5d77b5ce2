/*
 * Decodes three kinds of raw feed message from a byte array into marshalled structs, then turns
 * each multi-byte numeric field from network (big-endian) order into host order. Each overload
 * zeroes an unmanaged buffer the size of the struct's unmanaged layout and copies in at most that
 * many message bytes. The marshaller builds the struct from that buffer, and the buffer is then
 * freed. Next the embedded header goes to the header overload, and the overload converts its own
 * fields one by one. Integer fields use IPAddress.NetworkToHostOrder and double fields use
 * NetworkToHostDouble; every overload returns 0.
 */
using System;
using System.Net; //Refer to this for network to host Translations
using System.Runtime.InteropServices;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {


        #region NSE_ConvertNetworkToHost

        /// <summary>
        /// Fills the touchline struct from the first bytes of f_btMessage and leaves each listed
        /// multi-byte field in host order. f_btMessage must not be null, and f_nMessageLen must be
        /// between 0 and the array length, or Marshal.Copy throws. The value passed in through the
        /// ref argument is used only for its type and is fully overwritten.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_NSE.tagInfoFeedNSEFAOMD20Touchline f_stInfoFeedNSEFAOMD20Touchline)
        {
            // Marshal.SizeOf gives the unmanaged size set by the struct's layout attributes, which
            // is the byte count PtrToStructure reads. It can differ from the managed size, so the
            // buffer is sized by it.
            int nStructSize = Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEFAOMD20Touchline());
            IntPtr ptrStruct = Marshal.AllocCoTaskMem(nStructSize);
            // AllocCoTaskMem does not clear the block, so a fresh zero-filled array is copied in
            // first. Without this, a short message would leave leftover memory in the tail fields.
            Marshal.Copy(new byte[nStructSize], 0, ptrStruct, nStructSize);
            // Copies no more than the struct size, so a longer message is cut off and a shorter
            // one leaves the rest zero. For example, with a 100-byte struct and f_nMessageLen of
            // 80, bytes 80 to 99 stay zero, the fields there decode as 0, and NetworkToHostOrder
            // keeps them 0.
            Marshal.Copy(f_btMessage, 0, ptrStruct, Math.Min(f_nMessageLen, nStructSize));

            Object objStruct = Activator.CreateInstance(f_stInfoFeedNSEFAOMD20Touchline.GetType());
            // PtrToStructure reads the buffer into a new boxed struct using the declared layout,
            // so it has to run before the buffer is freed.
            objStruct = Marshal.PtrToStructure(ptrStruct, f_stInfoFeedNSEFAOMD20Touchline.GetType());

            // Unboxing copies the decoded value into the caller's variable, so every conversion
            // below acts on the caller's struct directly.
            f_stInfoFeedNSEFAOMD20Touchline = (TickerPlant_NSE.tagInfoFeedNSEFAOMD20Touchline)objStruct;

            // The data now lives in the managed struct, so the unmanaged block is released before
            // the field conversions, none of which read ptrStruct.
            Marshal.FreeCoTaskMem(ptrStruct);


            // The embedded header is passed by ref to the header overload of
            // ConvertNetworkToHostMsg, which handles it in place, apart from the body fields
            // below.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEFAOMD20Touchline.InfoFeedMsgHeader);

            // Each field is converted exactly once, because a second pass would swap it back to
            // network order. NetworkToHostOrder picks its Int16, Int32 or Int64 overload from the
            // field's type and reverses the bytes on a little-endian host. So wire bytes 00 00 00
            // 01, read as 16777216, become 1; on a big-endian host the value is unchanged.
            f_stInfoFeedNSEFAOMD20Touchline.LastTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.LastTradedPrice);
            f_stInfoFeedNSEFAOMD20Touchline.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.PreviousClosePrice);
            f_stInfoFeedNSEFAOMD20Touchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.StrikePrice);
            f_stInfoFeedNSEFAOMD20Touchline.TotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.TotalTradedQty);
            f_stInfoFeedNSEFAOMD20Touchline.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.ExpiryDate);
            f_stInfoFeedNSEFAOMD20Touchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.FTCode);
            // The best buy and sell entry sits in a nested struct field. Assigning through the
            // field path changes the copy held inside the caller's struct, not a temporary.
            f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderPrice);
            f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderQty);
            f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySell.BestSellOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySell.BestSellOrderPrice);
            f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySell.BestSellOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySell.BestSellOrderQty);
            f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOOHLC.ClosingPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOOHLC.ClosingPrice);
            f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOOHLC.HighPrice);
            f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOOHLC.LowPrice);
            f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOOHLC.OpeningPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOOHLC.OpeningPrice);
            // Any field not listed in this block keeps its wire byte order, so a multi-byte
            // numeric field added to the struct needs its own line here.
            f_stInfoFeedNSEFAOMD20Touchline.AverageTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.AverageTradedPrice);
            f_stInfoFeedNSEFAOMD20Touchline.TotalTurnover = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.TotalTurnover);
            f_stInfoFeedNSEFAOMD20Touchline.TotalBuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.TotalBuyQty);
            f_stInfoFeedNSEFAOMD20Touchline.TotalSellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.TotalSellQty);
            f_stInfoFeedNSEFAOMD20Touchline.nCEForExp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.nCEForExp);
            f_stInfoFeedNSEFAOMD20Touchline.nPEForExp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.nPEForExp);
            f_stInfoFeedNSEFAOMD20Touchline.nCEForAllExp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.nCEForAllExp);
            f_stInfoFeedNSEFAOMD20Touchline.nPEForAllExp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.nPEForAllExp);
            f_stInfoFeedNSEFAOMD20Touchline.nBusinessTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.nBusinessTimeStamp);
            f_stInfoFeedNSEFAOMD20Touchline.nSessionID = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.nSessionID);
            f_stInfoFeedNSEFAOMD20Touchline.nMarketStartTime = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.nMarketStartTime);
            f_stInfoFeedNSEFAOMD20Touchline.nMarketEndTime = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.nMarketEndTime);
            f_stInfoFeedNSEFAOMD20Touchline.NSETimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.NSETimeStamp);

            //New Fields
            f_stInfoFeedNSEFAOMD20Touchline.TBQ20 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.TBQ20);
            f_stInfoFeedNSEFAOMD20Touchline.TAQ20 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.TAQ20);
            f_stInfoFeedNSEFAOMD20Touchline.WABP20 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.WABP20);
            f_stInfoFeedNSEFAOMD20Touchline.WASP20 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.WASP20);

            // Converts 19 more depth entries in the extended array; with the nested entry above,
            // that makes 20 buy and sell levels. The array must hold at least 19 elements or
            // indexing throws IndexOutOfRangeException, and any entry past index 18 stays in wire
            // order.
            for (int i = 0; i < 19; i++)
            {
                // Writing through an array index updates the element stored in the array itself,
                // so nothing has to be copied back.
                f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestBuyOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestBuyOrderPrice);
                f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestBuyOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestBuyOrderQty);
                f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestSellOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestSellOrderPrice);
                f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestSellOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD20Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestSellOrderQty);
            }

            // Returns 0 on every path. A bad length or null array shows up as an exception from
            // the marshalling calls, not as a return code.
            return 0;
        }
        /// <summary>
        /// Decodes the additional-info struct with the same steps as the touchline overload: zero a
        /// buffer of the struct's unmanaged size, copy at most that many message bytes, marshal,
        /// free, then convert the header and each listed numeric field. The same null and length
        /// preconditions on f_btMessage and f_nMessageLen apply.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_NSE.tagInfoFeedNSEFAOAdditionalInfo f_stInfoFeedNSEFAOAdditionalInfo)
        {
            int nStructSize = Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEFAOAdditionalInfo());
            IntPtr ptrStruct = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrStruct, nStructSize);
            // f_nMessageLen is clamped to the struct size, so trailing bytes of a longer message
            // are ignored, and bytes the message does not supply stay zero.
            Marshal.Copy(f_btMessage, 0, ptrStruct, Math.Min(f_nMessageLen, nStructSize));

            Object objStruct = Activator.CreateInstance(f_stInfoFeedNSEFAOAdditionalInfo.GetType());
            objStruct = Marshal.PtrToStructure(ptrStruct, f_stInfoFeedNSEFAOAdditionalInfo.GetType());

            // Unboxing overwrites the caller's struct with the decoded copy, so the conversions
            // below work on it through the ref parameter.
            f_stInfoFeedNSEFAOAdditionalInfo = (TickerPlant_NSE.tagInfoFeedNSEFAOAdditionalInfo)objStruct;

            // Released only after PtrToStructure has copied the data out, and before any field is
            // touched.
            Marshal.FreeCoTaskMem(ptrStruct);


            // The header is converted first by its own overload. The field lines below do not
            // touch it, so it is never swapped twice.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEFAOAdditionalInfo.InfoFeedMsgHeader);

            // Each listed field is swapped exactly once. A field missing from this list keeps its
            // wire order, so a new multi-byte numeric field in this struct needs its own line.
            f_stInfoFeedNSEFAOAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.StrikePrice);
            f_stInfoFeedNSEFAOAdditionalInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.ExpiryDate);
            f_stInfoFeedNSEFAOAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.FTCode);
            f_stInfoFeedNSEFAOAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.Week52HighPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.Week52LowPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedNSEFAOAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PrevHighPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.PrevTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PrevTotalTradedQty);
            // IPAddress.NetworkToHostOrder has overloads only for Int16, Int32 and Int64, so this
            // double field goes through NetworkToHostDouble instead.
            f_stInfoFeedNSEFAOAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedNSEFAOAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedNSEFAOAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PrevLowPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.IssueMaturityDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.IssueMaturityDate);
            f_stInfoFeedNSEFAOAdditionalInfo.IssueStartDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.IssueStartDate);
            f_stInfoFeedNSEFAOAdditionalInfo.MinimumLotQuantity = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.MinimumLotQuantity);
            f_stInfoFeedNSEFAOAdditionalInfo.TickSize = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.TickSize);
            f_stInfoFeedNSEFAOAdditionalInfo.ExcerciseStartDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.ExcerciseStartDate);
            f_stInfoFeedNSEFAOAdditionalInfo.ExcerciseEndDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.ExcerciseEndDate);
            f_stInfoFeedNSEFAOAdditionalInfo.NoDeliveryStartDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.NoDeliveryStartDate);
            f_stInfoFeedNSEFAOAdditionalInfo.NoDeliveryEndDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.NoDeliveryEndDate);
            f_stInfoFeedNSEFAOAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PrevATP);
            f_stInfoFeedNSEFAOAdditionalInfo.PreviousToPreviousDayClose = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PreviousToPreviousDayClose);
            f_stInfoFeedNSEFAOAdditionalInfo.PreviousToPreviousDayOI = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PreviousToPreviousDayOI);



            //New Fields Added
            f_stInfoFeedNSEFAOAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.WeekHighPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.WeekLowPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.MonthHighPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.MonthLowPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.SumOf19Days = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.SumOf19Days);
            f_stInfoFeedNSEFAOAdditionalInfo.SumOf49Days = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.SumOf49Days);
            f_stInfoFeedNSEFAOAdditionalInfo.SumOf99Days = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.SumOf99Days);
            f_stInfoFeedNSEFAOAdditionalInfo.SumOf199Days = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.SumOf199Days);

            // Always 0, as in the other overloads, so callers cannot tell a short message from a
            // full one by the return value.
            return 0;
        }
        /// <summary>
        /// Decodes the spread additional-info struct with the same buffer, marshal and free steps,
        /// then converts its header and fields. Several values come in pairs with suffixes 1 and 2,
        /// and each is converted separately. The parameter keeps the name
        /// f_stInfoFeedNSEFAOAdditionalInfo even though its type is the spread struct.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_NSE.tagInfoFeedNSEFAOSpreadAdditionalInfo f_stInfoFeedNSEFAOAdditionalInfo)
        {
            int nStructSize = Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEFAOSpreadAdditionalInfo());
            IntPtr ptrStruct = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrStruct, nStructSize);
            // As in the other overloads, at most nStructSize bytes are copied, and any shortfall
            // stays zero from the earlier clear.
            Marshal.Copy(f_btMessage, 0, ptrStruct, Math.Min(f_nMessageLen, nStructSize));

            Object objStruct = Activator.CreateInstance(f_stInfoFeedNSEFAOAdditionalInfo.GetType());
            objStruct = Marshal.PtrToStructure(ptrStruct, f_stInfoFeedNSEFAOAdditionalInfo.GetType());

            // The cast must match the spread struct type that GetType returned above, or it throws
            // InvalidCastException.
            f_stInfoFeedNSEFAOAdditionalInfo = (TickerPlant_NSE.tagInfoFeedNSEFAOSpreadAdditionalInfo)objStruct;

            Marshal.FreeCoTaskMem(ptrStruct);


            // The header goes through its overload before the paired body fields are swapped.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEFAOAdditionalInfo.InfoFeedMsgHeader);

            // The strike price, expiry and FTCode of both legs are swapped independently. Skipping
            // one leg would leave it in network order while the other is in host order.
            f_stInfoFeedNSEFAOAdditionalInfo.StrikePrice1 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.StrikePrice1);
            f_stInfoFeedNSEFAOAdditionalInfo.ExpiryDate1 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.ExpiryDate1);
            f_stInfoFeedNSEFAOAdditionalInfo.FTCode1 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.FTCode1);
            f_stInfoFeedNSEFAOAdditionalInfo.StrikePrice2 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.StrikePrice2);
            f_stInfoFeedNSEFAOAdditionalInfo.ExpiryDate2 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.ExpiryDate2);
            f_stInfoFeedNSEFAOAdditionalInfo.FTCode2 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.FTCode2);
            f_stInfoFeedNSEFAOAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PrevATP);
            f_stInfoFeedNSEFAOAdditionalInfo.PrevClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PrevClosePrice);
            f_stInfoFeedNSEFAOAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PrevWAP);
            f_stInfoFeedNSEFAOAdditionalInfo.PrevSettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PrevSettlementPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedNSEFAOAdditionalInfo.WeekTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.WeekTotalTradedQty);
            // WeekTotalTradeValue is a double, so it uses NetworkToHostDouble rather than an
            // IPAddress overload.
            f_stInfoFeedNSEFAOAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedNSEFAOAdditionalInfo.WeekTotalTradeValue);
            f_stInfoFeedNSEFAOAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.WeekClosePrice);
            f_stInfoFeedNSEFAOAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.WeekHighPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.WeekLowPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.MonthHighPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.MonthLowPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.Week52HighPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.Week52LowPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedNSEFAOAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PrevHighPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedNSEFAOAdditionalInfo.PrevTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PrevTotalTradedQty);
            // Like WeekTotalTradeValue, PrevTotalTradeValue is a double and uses
            // NetworkToHostDouble.
            f_stInfoFeedNSEFAOAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedNSEFAOAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedNSEFAOAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.PrevLowPrice);
            
            //Next Month
            f_stInfoFeedNSEFAOAdditionalInfo.MinimumLotQuantity1 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.MinimumLotQuantity1);
            // Both the lot quantity and the tick size of each leg must be converted, and each
            // exactly once.
            f_stInfoFeedNSEFAOAdditionalInfo.TickSize1 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.TickSize1);

            //Far Month
            f_stInfoFeedNSEFAOAdditionalInfo.MinimumLotQuantity2 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.MinimumLotQuantity2);
            f_stInfoFeedNSEFAOAdditionalInfo.TickSize2 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOAdditionalInfo.TickSize2);
            // Returns 0 unconditionally, matching the other overloads.
            return 0;
        }

        #endregion


    }
}
