/*
 * Decodes six fixed-layout feed message types from raw bytes into their structs. Each overload of
 * ConvertNetworkToHostMsg first copies the bytes into a zeroed unmanaged block the size of the
 * struct. It then marshals that block into the caller's ref variable, frees the block, and
 * converts the embedded header through the header overload. Finally it swaps each listed
 * multi-byte field from network (big-endian) order to host order. Integer fields go through
 * IPAddress.NetworkToHostOrder, and the fields it cannot take go through NetworkToHostDouble. The
 * overloads share no state, and each returns 0 whenever it completes.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using TickerPlant_NSE;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
       


        /// <summary>
        /// Fills the spread touchline struct from the start of f_btMessage. The value passed in is
        /// replaced entirely, so its prior contents do not matter. f_nMessageLen must lie between 0
        /// and f_btMessage.Length; otherwise Marshal.Copy throws before the assignment below, and
        /// the caller's variable is left as it was.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedNSEFAOSpreadTouchline f_stInfoFeedNSEFAOTouchline)
        {
            // Marshal.SizeOf gives the unmanaged size taken from the struct's layout attributes.
            // That is the number of message bytes the struct maps onto, which can differ from its
            // managed size.
            Int32 i_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedNSEFAOSpreadTouchline));
            // The block is unmanaged memory, so it has to be released with FreeCoTaskMem once the
            // struct has been read out of it.
            IntPtr i_pAllocMemory = Marshal.AllocCoTaskMem(i_nStructSize);
            // Zeroing matters because AllocCoTaskMem leaves the contents undefined and
            // PtrToStructure reads the whole block. Without this, the bytes past a short message
            // would be whatever the allocator left there, not zero.
            Marshal.Copy(new Byte[i_nStructSize], 0, i_pAllocMemory, i_nStructSize);
            // Only the smaller of the message length and the struct size is copied, so a long
            // message never overruns the unmanaged block. A short one leaves the tail of the block
            // zero, as the block is cleared first. For example, a 40-byte message read into a
            // 64-byte struct leaves the last 24 bytes zero.
            Marshal.Copy(f_btMessage, 0, i_pAllocMemory, Math.Min(f_nMessageLen, i_nStructSize));
            object i_objTmp = Activator.CreateInstance(f_stInfoFeedNSEFAOTouchline.GetType());
            // PtrToStructure reads the block into a new boxed instance of the struct type. At this
            // point every multi-byte number still holds its bytes in network order, read as if
            // they were host order.
            i_objTmp = Marshal.PtrToStructure(i_pAllocMemory, f_stInfoFeedNSEFAOTouchline.GetType());
            // Unboxing writes the decoded copy into the caller's variable. All the conversions
            // below modify that variable in place through the ref, so the caller sees the swapped
            // values.
            f_stInfoFeedNSEFAOTouchline = (tagInfoFeedNSEFAOSpreadTouchline)i_objTmp;
            // Nothing after this line reads i_pAllocMemory. Any step moved below it that still
            // used the pointer would read memory that has already been freed.
            Marshal.FreeCoTaskMem(i_pAllocMemory);
            // The embedded header is converted by the header overload of this same method, so none
            // of its fields are repeated in the list below. Every overload in this file relies on
            // that overload in the same way.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader);
            // Each field must be swapped exactly once. For example, an Int32 price of 100 arrives
            // as bytes 00 00 00 64 and is read on a little-endian host as 0x64000000;
            // NetworkToHostOrder turns it back into 100. Swapping it a second time would restore
            // 0x64000000. On a big-endian host the call returns its input unchanged.
            f_stInfoFeedNSEFAOTouchline.LastTradedPriceDifference = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.LastTradedPriceDifference);
            f_stInfoFeedNSEFAOTouchline.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.PreviousClosePrice);
            f_stInfoFeedNSEFAOTouchline.StrikePrice1 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.StrikePrice1);
            f_stInfoFeedNSEFAOTouchline.StrikePrice2 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.StrikePrice2);
            f_stInfoFeedNSEFAOTouchline.ExpiryDate1 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.ExpiryDate1);
            f_stInfoFeedNSEFAOTouchline.FTCode1 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.FTCode1);
            f_stInfoFeedNSEFAOTouchline.ExpiryDate2 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.ExpiryDate2);
            f_stInfoFeedNSEFAOTouchline.FTCode2 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.FTCode2);
            // Nested fields are reached through the outer ref variable, so the swapped values land
            // inside the caller's struct rather than in a temporary copy of the nested struct.
            f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOSpreadBestBuySell.BestBuyOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOSpreadBestBuySell.BestBuyOrderPrice);
            f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOSpreadBestBuySell.BestBuyOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOSpreadBestBuySell.BestBuyOrderQty);
            f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOSpreadBestBuySell.BestSellOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOSpreadBestBuySell.BestSellOrderPrice);
            f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOSpreadBestBuySell.BestSellOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOSpreadBestBuySell.BestSellOrderQty);
            f_stInfoFeedNSEFAOTouchline.ClosePriceDifference = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.ClosePriceDifference);
            f_stInfoFeedNSEFAOTouchline.DayHighPriceDifference = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.DayHighPriceDifference);
            f_stInfoFeedNSEFAOTouchline.DayLowPriceDifference = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.DayLowPriceDifference);
            f_stInfoFeedNSEFAOTouchline.OpeningPriceDifference = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.OpeningPriceDifference);
            f_stInfoFeedNSEFAOTouchline.TotalBuyQuantity = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.TotalBuyQuantity);
            f_stInfoFeedNSEFAOTouchline.TotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.TotalTradedQty);
            f_stInfoFeedNSEFAOTouchline.TotalSellQuantity = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.TotalSellQuantity);
            // Any field of the struct that is left out of this list keeps its network byte order.
            // A new multi-byte numeric field added to the struct therefore needs its own line
            // here.
            f_stInfoFeedNSEFAOTouchline.TimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.TimeStamp);
            return 0;

        }

        /// <summary>
        /// Same steps as the spread overload, applied to the WDM touchline layout: zero the block,
        /// copy at most the struct size, marshal, free, then convert the header and the listed
        /// fields.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedNSEWDMTouchline f_stInfoFeedNSEWDMTouchline)
        {
            Int32 i_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedNSEWDMTouchline));
            IntPtr i_pAllocMemory = Marshal.AllocCoTaskMem(i_nStructSize);
            Marshal.Copy(new Byte[i_nStructSize], 0, i_pAllocMemory, i_nStructSize);
            Marshal.Copy(f_btMessage, 0, i_pAllocMemory, Math.Min(f_nMessageLen, i_nStructSize));
            object i_objTmp = Activator.CreateInstance(f_stInfoFeedNSEWDMTouchline.GetType());
            i_objTmp = Marshal.PtrToStructure(i_pAllocMemory, f_stInfoFeedNSEWDMTouchline.GetType());
            f_stInfoFeedNSEWDMTouchline = (tagInfoFeedNSEWDMTouchline)i_objTmp;
            Marshal.FreeCoTaskMem(i_pAllocMemory);
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEWDMTouchline.InfoFeedMsgHeader);
            // Which NetworkToHostOrder overload runs depends on each field's declared width
            // (Int16, Int32 or Int64). Changing a field's type in the struct therefore changes how
            // many bytes are reversed, with no edit here.
            f_stInfoFeedNSEWDMTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMTouchline.FTCode);
            f_stInfoFeedNSEWDMTouchline.LastTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMTouchline.LastTradedPrice);
            f_stInfoFeedNSEWDMTouchline.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMTouchline.PreviousClosePrice);
            f_stInfoFeedNSEWDMTouchline.TotalTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMTouchline.TotalTradedPrice);
            f_stInfoFeedNSEWDMTouchline.SettlementDays = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMTouchline.SettlementDays);
            // The open, high, low and close prices sit in a nested struct and are swapped there
            // one by one, written back through the outer variable.
            f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.ClosePrice);
            f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.HighPrice);
            f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.LowPrice);
            f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMTouchline.InfoFeedNSEWDMOHLC.OpenPrice);
            // A message shorter than the struct leaves the uncopied fields zero, and a swapped
            // zero is still zero. The method returns 0 either way.
            return 0;
        }

        /// <summary>
        /// Corporate bond touchline overload. Unlike the two touchlines before it, it mixes integer
        /// fields with fields handled by the floating-point helper.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedNSECORPBONDTouchline f_stInfoFeedNSECORPBONDTouchline)
        {
            Int32 i_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedNSECORPBONDTouchline));
            IntPtr i_pAllocMemory = Marshal.AllocCoTaskMem(i_nStructSize);
            Marshal.Copy(new Byte[i_nStructSize], 0, i_pAllocMemory, i_nStructSize);
            Marshal.Copy(f_btMessage, 0, i_pAllocMemory, Math.Min(f_nMessageLen, i_nStructSize));
            object i_objTmp = Activator.CreateInstance(f_stInfoFeedNSECORPBONDTouchline.GetType());
            i_objTmp = Marshal.PtrToStructure(i_pAllocMemory, f_stInfoFeedNSECORPBONDTouchline.GetType());
            f_stInfoFeedNSECORPBONDTouchline = (tagInfoFeedNSECORPBONDTouchline)i_objTmp;
            Marshal.FreeCoTaskMem(i_pAllocMemory);
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSECORPBONDTouchline.InfoFeedMsgHeader);
            f_stInfoFeedNSECORPBONDTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECORPBONDTouchline.FTCode);
            f_stInfoFeedNSECORPBONDTouchline.WeightedAveragePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECORPBONDTouchline.WeightedAveragePrice);
            f_stInfoFeedNSECORPBONDTouchline.WeightedAverageYield = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECORPBONDTouchline.WeightedAverageYield);
            f_stInfoFeedNSECORPBONDTouchline.NoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECORPBONDTouchline.NoOfTrades);
            // TotalTradeValue goes through NetworkToHostDouble because
            // IPAddress.NetworkToHostOrder only has Int16, Int32 and Int64 overloads.
            f_stInfoFeedNSECORPBONDTouchline.TotalTradeValue = NetworkToHostDouble(f_stInfoFeedNSECORPBONDTouchline.TotalTradeValue);
            f_stInfoFeedNSECORPBONDTouchline.LastTradePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECORPBONDTouchline.LastTradePrice);
            f_stInfoFeedNSECORPBONDTouchline.LastTradeYield = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECORPBONDTouchline.LastTradeYield);
            f_stInfoFeedNSECORPBONDTouchline.PreviousCloseTradePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECORPBONDTouchline.PreviousCloseTradePrice);
            f_stInfoFeedNSECORPBONDTouchline.PreviousCloseTradeYield = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECORPBONDTouchline.PreviousCloseTradeYield);
            f_stInfoFeedNSECORPBONDTouchline.FIMMaturityDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECORPBONDTouchline.FIMMaturityDate);
            // Here PriceMultiplier uses the floating-point helper, while both additional-info
            // overloads below swap their PriceMultiplier with NetworkToHostOrder. Each struct
            // declares its own type for the field, and the helper used must match that type.
            f_stInfoFeedNSECORPBONDTouchline.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedNSECORPBONDTouchline.PriceMultiplier);
            f_stInfoFeedNSECORPBONDTouchline.LastTradeTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECORPBONDTouchline.LastTradeTimeStamp);
            // In this struct the open, high, low and close fields sit directly on the struct,
            // unlike the WDM and debt touchlines, where they are nested.
            f_stInfoFeedNSECORPBONDTouchline.Close = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECORPBONDTouchline.Close);
            f_stInfoFeedNSECORPBONDTouchline.High = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECORPBONDTouchline.High);
            f_stInfoFeedNSECORPBONDTouchline.Low = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECORPBONDTouchline.Low);
            f_stInfoFeedNSECORPBONDTouchline.Open = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECORPBONDTouchline.Open);
            return 0;
        }

        /// <summary>
        /// WDM additional-info overload. It uses the same marshaling steps, then swaps dates,
        /// prior-period prices, week, month, 52-week and lifetime ranges, and three value fields.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedNSEWDMAdditionalInfo f_stInfoFeedNSEWDMAdditionalInfo)
        {
            Int32 i_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedNSEWDMAdditionalInfo));
            IntPtr i_pAllocMemory = Marshal.AllocCoTaskMem(i_nStructSize);
            Marshal.Copy(new Byte[i_nStructSize], 0, i_pAllocMemory, i_nStructSize);
            Marshal.Copy(f_btMessage, 0, i_pAllocMemory, Math.Min(f_nMessageLen, i_nStructSize));
            object i_objTmp = Activator.CreateInstance(f_stInfoFeedNSEWDMAdditionalInfo.GetType());
            i_objTmp = Marshal.PtrToStructure(i_pAllocMemory, f_stInfoFeedNSEWDMAdditionalInfo.GetType());
            f_stInfoFeedNSEWDMAdditionalInfo = (tagInfoFeedNSEWDMAdditionalInfo)i_objTmp;
            Marshal.FreeCoTaskMem(i_pAllocMemory);
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEWDMAdditionalInfo.InfoFeedMsgHeader);
            // FaceValue, PrevTotalTradeValue and WeekTotalTradeValue are the only fields in this
            // overload handed to NetworkToHostDouble; every other listed field uses an integer
            // overload.
            f_stInfoFeedNSEWDMAdditionalInfo.FaceValue = NetworkToHostDouble(f_stInfoFeedNSEWDMAdditionalInfo.FaceValue);
            f_stInfoFeedNSEWDMAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.FTCode);
            f_stInfoFeedNSEWDMAdditionalInfo.IssueDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.IssueDate);
            f_stInfoFeedNSEWDMAdditionalInfo.MaturityDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.MaturityDate);
            f_stInfoFeedNSEWDMAdditionalInfo.LastIPDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.LastIPDate);
            f_stInfoFeedNSEWDMAdditionalInfo.NextIPDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.NextIPDate);
            // Here PriceMultiplier is swapped with the integer overload, so this struct's field
            // must be one of the integer widths NetworkToHostOrder accepts.
            f_stInfoFeedNSEWDMAdditionalInfo.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.PriceMultiplier);
            f_stInfoFeedNSEWDMAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.PrevHighPrice);
            f_stInfoFeedNSEWDMAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.PrevLowPrice);
            f_stInfoFeedNSEWDMAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedNSEWDMAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.PrevLTP);
            f_stInfoFeedNSEWDMAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedNSEWDMAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedNSEWDMAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedNSEWDMAdditionalInfo.WeekTotalTradeValue);
            // PreviousToPreviousDayClose is swapped only in this overload. The debt
            // additional-info overload swaps PrevClosePrice in its place.
            f_stInfoFeedNSEWDMAdditionalInfo.PreviousToPreviousDayClose = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.PreviousToPreviousDayClose);
            f_stInfoFeedNSEWDMAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.WeekClosePrice);
            f_stInfoFeedNSEWDMAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.WeekHighPrice);
            f_stInfoFeedNSEWDMAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.WeekLowPrice);
            f_stInfoFeedNSEWDMAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.MonthHighPrice);
            f_stInfoFeedNSEWDMAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.MonthLowPrice);
            f_stInfoFeedNSEWDMAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.Week52HighPrice);
            f_stInfoFeedNSEWDMAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.Week52LowPrice);
            f_stInfoFeedNSEWDMAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedNSEWDMAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEWDMAdditionalInfo.LifeTimeLowPrice);
            return 0;
        }

        /// <summary>
        /// Debt touchline overload. It follows the WDM touchline pattern and adds maturity and
        /// issue dates, average traded price, and total buy and sell quantities.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedNSEDEBTTouchline f_stInfoFeedNSEDEBTTouchline)
        {
            Int32 i_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedNSEDEBTTouchline));
            IntPtr i_pAllocMemory = Marshal.AllocCoTaskMem(i_nStructSize);
            Marshal.Copy(new Byte[i_nStructSize], 0, i_pAllocMemory, i_nStructSize);
            Marshal.Copy(f_btMessage, 0, i_pAllocMemory, Math.Min(f_nMessageLen, i_nStructSize));
            object i_objTmp = Activator.CreateInstance(f_stInfoFeedNSEDEBTTouchline.GetType());
            i_objTmp = Marshal.PtrToStructure(i_pAllocMemory, f_stInfoFeedNSEDEBTTouchline.GetType());
            f_stInfoFeedNSEDEBTTouchline = (tagInfoFeedNSEDEBTTouchline)i_objTmp;
            Marshal.FreeCoTaskMem(i_pAllocMemory);
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEDEBTTouchline.InfoFeedMsgHeader);
            f_stInfoFeedNSEDEBTTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTTouchline.FTCode);
            f_stInfoFeedNSEDEBTTouchline.MaturityDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTTouchline.MaturityDate);
            f_stInfoFeedNSEDEBTTouchline.IssueDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTTouchline.IssueDate);
            f_stInfoFeedNSEDEBTTouchline.SettlementDay = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTTouchline.SettlementDay);
            f_stInfoFeedNSEDEBTTouchline.LastTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTTouchline.LastTradedPrice);
            f_stInfoFeedNSEDEBTTouchline.TotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTTouchline.TotalTradedQty);
            // The open, high, low and close prices are nested in InfoFeedNSEDEBTOHLC and are
            // written back through the outer ref variable, like the WDM version.
            f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.ClosePrice);
            f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.HighPrice);
            f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.LowPrice);
            f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTTouchline.InfoFeedNSEDEBTOHLC.OpenPrice);
            f_stInfoFeedNSEDEBTTouchline.AverageTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTTouchline.AverageTradedPrice);
            f_stInfoFeedNSEDEBTTouchline.TotalBuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTTouchline.TotalBuyQty);
            f_stInfoFeedNSEDEBTTouchline.TotalSellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTTouchline.TotalSellQty);
            f_stInfoFeedNSEDEBTTouchline.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTTouchline.PreviousClosePrice);
            // With a zero f_nMessageLen, nothing is copied, every field listed here stays zero,
            // and the method still returns 0.
            return 0;
        }

        /// <summary>
        /// Debt additional-info overload. Its field list matches the WDM additional-info overload
        /// except that PrevClosePrice replaces PreviousToPreviousDayClose.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedNSEDEBTAdditionalInfo f_stInfoFeedNSEDEBTAdditionalInfo)
        {
            Int32 i_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedNSEDEBTAdditionalInfo));
            IntPtr i_pAllocMemory = Marshal.AllocCoTaskMem(i_nStructSize);
            Marshal.Copy(new Byte[i_nStructSize], 0, i_pAllocMemory, i_nStructSize);
            Marshal.Copy(f_btMessage, 0, i_pAllocMemory, Math.Min(f_nMessageLen, i_nStructSize));
            object i_objTmp = Activator.CreateInstance(f_stInfoFeedNSEDEBTAdditionalInfo.GetType());
            i_objTmp = Marshal.PtrToStructure(i_pAllocMemory, f_stInfoFeedNSEDEBTAdditionalInfo.GetType());
            f_stInfoFeedNSEDEBTAdditionalInfo = (tagInfoFeedNSEDEBTAdditionalInfo)i_objTmp;
            Marshal.FreeCoTaskMem(i_pAllocMemory);
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEDEBTAdditionalInfo.InfoFeedMsgHeader);
            // The same three value fields as in the WDM version go through NetworkToHostDouble;
            // the rest use the integer overloads.
            f_stInfoFeedNSEDEBTAdditionalInfo.FaceValue = NetworkToHostDouble(f_stInfoFeedNSEDEBTAdditionalInfo.FaceValue);
            f_stInfoFeedNSEDEBTAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.FTCode);
            f_stInfoFeedNSEDEBTAdditionalInfo.IssueDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.IssueDate);
            f_stInfoFeedNSEDEBTAdditionalInfo.MaturityDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.MaturityDate);
            f_stInfoFeedNSEDEBTAdditionalInfo.LastIPDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.LastIPDate);
            f_stInfoFeedNSEDEBTAdditionalInfo.NextIPDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.NextIPDate);
            // As in the WDM version, PriceMultiplier here takes the integer overload, unlike the
            // corporate bond touchline.
            f_stInfoFeedNSEDEBTAdditionalInfo.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.PriceMultiplier);
            f_stInfoFeedNSEDEBTAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.PrevHighPrice);
            f_stInfoFeedNSEDEBTAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.PrevLowPrice);
            f_stInfoFeedNSEDEBTAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedNSEDEBTAdditionalInfo.PrevClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.PrevClosePrice);
            f_stInfoFeedNSEDEBTAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.PrevLTP);
            f_stInfoFeedNSEDEBTAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedNSEDEBTAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedNSEDEBTAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedNSEDEBTAdditionalInfo.WeekTotalTradeValue);
            // The order of these swaps carries no meaning, since each one touches a different
            // field. What matters is that each multi-byte field is converted exactly once.
            f_stInfoFeedNSEDEBTAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.WeekClosePrice);
            f_stInfoFeedNSEDEBTAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.WeekHighPrice);
            f_stInfoFeedNSEDEBTAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.WeekLowPrice);
            f_stInfoFeedNSEDEBTAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.MonthHighPrice);
            f_stInfoFeedNSEDEBTAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.MonthLowPrice);
            f_stInfoFeedNSEDEBTAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.Week52HighPrice);
            f_stInfoFeedNSEDEBTAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.Week52LowPrice);
            f_stInfoFeedNSEDEBTAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedNSEDEBTAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEDEBTAdditionalInfo.LifeTimeLowPrice);
            return 0;
        }

    }
}
