/*
 * Turns raw feed bytes into populated touchline and additional-info records. Each of the four
 * overloads of ConvertNetworkToHostMsg follows the same steps. It copies the message into a
 * zero-filled unmanaged buffer sized to the target record and marshals that buffer into a new
 * record that replaces the caller's value. Then it hands the embedded InfoFeedMsgHeader to the
 * overload that takes a header by ref and swaps each named numeric field from network (big-endian)
 * to host byte order. The swaps must run exactly once and only after marshalling, because a second
 * swap would restore the network order.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Timers;

namespace BriroDor
{
    internal partial class CNetworkToHostConversion
    {

        /*  *Function Name          : ConvertNetworkToHostMsg
     *Description            : Converts Network to Host order Message. 
     *Input Parameters       : 1) Information Packet Stream
     *                         2) Length of Information Packet
     *                         3) Information Packet Structure
     *Output Parameters      : None
     *Global Variables Used  : None.
     *Return Value           : SUCCESS
     *Date of Creation       : 10 Oct 2015
     */

        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref TickerPlant_DGCX.tagInfoFeedDGCXFAOTouchline f_stInfoFeedDGCXTouchline)
        {
            // The size is the unmanaged (marshalled) layout size of the record type, not the
            // managed size. It fixes both the buffer length and the largest number of message
            // bytes that will be read.
            int nStructSize = Marshal.SizeOf(f_stInfoFeedDGCXTouchline);
            IntPtr intptr = Marshal.AllocCoTaskMem(nStructSize);
            // Copying a freshly allocated array, which is all zeros in .NET, clears the whole
            // buffer first. Any bytes the message does not supply then read as zero instead of
            // leftover memory.
            Marshal.Copy(new Byte[nStructSize], 0, intptr, nStructSize);
            // Only min(length, size) bytes are copied. For example, a 40-byte message into a
            // 64-byte record fills the first 40 bytes and leaves the rest zero, while a 100-byte
            // message has its last 36 bytes ignored. Marshal.Copy throws if the length is negative
            // or larger than f_btMessage.
            Marshal.Copy(f_btMessage, 0, intptr, Math.Min(f_nMessageLen, nStructSize));

            Object temp = Activator.CreateInstance(f_stInfoFeedDGCXTouchline.GetType());
            // PtrToStructure builds a new record from the buffer's bytes. The caller's incoming
            // value therefore matters only for its type and size, since the next line overwrites
            // it completely.
            temp = Marshal.PtrToStructure(intptr, f_stInfoFeedDGCXTouchline.GetType());
            f_stInfoFeedDGCXTouchline = (TickerPlant_DGCX.tagInfoFeedDGCXFAOTouchline)temp;
            // The unmanaged buffer can be released here because PtrToStructure has already copied
            // everything into managed memory.
            Marshal.FreeCoTaskMem(intptr);

            // The header is passed by ref so the other overload updates it in place inside this
            // record. It is handled separately from the body fields below.
            ConvertNetworkToHostMsg(ref f_stInfoFeedDGCXTouchline.InfoFeedMsgHeader);

            // IPAddress.NetworkToHostOrder reverses the bytes on a little-endian host and returns
            // the value unchanged on a big-endian host. For example, the wire bytes 00 00 01 2C
            // read on x86 as 0x2C010000, and after the swap they become 300.
            f_stInfoFeedDGCXTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.FTCode);
            f_stInfoFeedDGCXTouchline.ATP = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.ATP);
            f_stInfoFeedDGCXTouchline.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.ExpiryDate);
            f_stInfoFeedDGCXTouchline.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.IdentifierOfTheUnderlying);

            // The loop assumes the best buy/sell array holds at least five entries, and a shorter
            // array throws IndexOutOfRangeException. Each entry stores its buy and sell sides
            // together, so both sides are converted in the same pass.
            for (int i = 0; i < 5; ++i)
            {
                f_stInfoFeedDGCXTouchline.InfoFeedDGCXBestBuySell[i].BuyPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXBestBuySell[i].BuyPrice);
                f_stInfoFeedDGCXTouchline.InfoFeedDGCXBestBuySell[i].BuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXBestBuySell[i].BuyQty);
                f_stInfoFeedDGCXTouchline.InfoFeedDGCXBestBuySell[i].SellPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXBestBuySell[i].SellPrice);
                f_stInfoFeedDGCXTouchline.InfoFeedDGCXBestBuySell[i].SellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXBestBuySell[i].SellQty);
            }

            // The four OHLC prices sit in a nested record and are swapped through the field path,
            // so the nested value inside f_stInfoFeedDGCXTouchline is updated in place.
            f_stInfoFeedDGCXTouchline.InfoFeedDGCXOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXOHLC.ClosePrice);
            f_stInfoFeedDGCXTouchline.InfoFeedDGCXOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXOHLC.HighPrice);
            f_stInfoFeedDGCXTouchline.InfoFeedDGCXOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXOHLC.LowPrice);
            f_stInfoFeedDGCXTouchline.InfoFeedDGCXOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXOHLC.OpenPrice);

            f_stInfoFeedDGCXTouchline.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InstrumentIdentifier);

            // Every field is converted whatever its integer width, because NetworkToHostOrder has
            // short, int and long overloads. The compiler picks the one matching each field's
            // declared type.
            f_stInfoFeedDGCXTouchline.IsSpreadToken = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.IsSpreadToken);
            f_stInfoFeedDGCXTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.LTP);
            f_stInfoFeedDGCXTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.LTQ);
            f_stInfoFeedDGCXTouchline.NumberOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.NumberOfTrades);
            f_stInfoFeedDGCXTouchline.OI = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.OI);
            f_stInfoFeedDGCXTouchline.PCP = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.PCP);
            f_stInfoFeedDGCXTouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.PriceMultiplier);
            f_stInfoFeedDGCXTouchline.QL = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.QL);
            f_stInfoFeedDGCXTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.StrikePrice);
            f_stInfoFeedDGCXTouchline.TotalAskQty = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.TotalAskQty);
            f_stInfoFeedDGCXTouchline.TotalBidQty = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.TotalBidQty);
            f_stInfoFeedDGCXTouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.TTQ);
            f_stInfoFeedDGCXTouchline.UnderlyingExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.UnderlyingExpiryDate);
            // Any field not named in this method, apart from the header, keeps the bytes exactly
            // as received from the message.
            f_stInfoFeedDGCXTouchline.Value = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.Value);

            // The method always returns 0. A truncated or malformed message is not reported here,
            // and only exceptions from the marshalling calls reach the caller.
            return 0;
        }

        /*  *Function Name          : ConvertNetworkToHostMsg
        *Description            : Converts Network to Host order Message. 
        *Input Parameters       : 1) Information Packet Stream
        *                         2) Length of Information Packet
        *                         3) Information Packet Structure
        *Output Parameters      : None
        *Global Variables Used  : None.
        *Return Value           : SUCCESS
        *Date of Creation       : 10 Oct 2015
        */

        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref TickerPlant_DGCX.tagInfoFeedDGCXFNOTouchline f_stInfoFeedDGCXTouchline)
        {
            // Same preparation as the FAO touchline overload, but sized to the FNO touchline
            // layout. The two record types may differ in length, so the byte count that gets read
            // differs too.
            int nStructSize = Marshal.SizeOf(f_stInfoFeedDGCXTouchline);
            IntPtr intptr = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, intptr, nStructSize);
            // A message shorter than this record leaves the trailing fields zero. Since zero
            // byte-swaps to zero, those fields stay zero after conversion.
            Marshal.Copy(f_btMessage, 0, intptr, Math.Min(f_nMessageLen, nStructSize));

            Object temp = Activator.CreateInstance(f_stInfoFeedDGCXTouchline.GetType());
            temp = Marshal.PtrToStructure(intptr, f_stInfoFeedDGCXTouchline.GetType());
            f_stInfoFeedDGCXTouchline = (TickerPlant_DGCX.tagInfoFeedDGCXFNOTouchline)temp;
            Marshal.FreeCoTaskMem(intptr);

            // The header is converted before the body fields. Each swap touches only its own
            // field, so this order does not change the result.
            ConvertNetworkToHostMsg(ref f_stInfoFeedDGCXTouchline.InfoFeedMsgHeader);

            f_stInfoFeedDGCXTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.FTCode);
            // Unlike the FAO touchline, this record carries OrderBookId and StrikePriceMultiplier
            // and has no InstrumentIdentifier or underlying identifier in the converted set.
            f_stInfoFeedDGCXTouchline.OrderBookId = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.OrderBookId);
            f_stInfoFeedDGCXTouchline.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.ExpiryDate);
            f_stInfoFeedDGCXTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.StrikePrice);
            f_stInfoFeedDGCXTouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.PriceMultiplier);
            f_stInfoFeedDGCXTouchline.StrikePriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.StrikePriceMultiplier);
            f_stInfoFeedDGCXTouchline.NumberOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.NumberOfTrades);
            f_stInfoFeedDGCXTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.LTP);
            f_stInfoFeedDGCXTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.LTQ);
            f_stInfoFeedDGCXTouchline.ATP = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.ATP);
            f_stInfoFeedDGCXTouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.TTQ);
            f_stInfoFeedDGCXTouchline.OI = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.OI);
            f_stInfoFeedDGCXTouchline.PCP = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.PCP);


            // The FNO layout keeps buy and sell depth in two separate arrays, each with a
            // per-level NoOfOrder count. That is why there are two loops of five, each assuming
            // its array has at least five entries.
            for (int i = 0; i < 5; ++i)
            {
                f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOBestBuy[i].BuyPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOBestBuy[i].BuyPrice);
                f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOBestBuy[i].BuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOBestBuy[i].BuyQty);
                f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOBestBuy[i].NoOfOrder = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOBestBuy[i].NoOfOrder);

            }

            // The sell levels are converted independently of the buy levels, so a change to one
            // depth count needs only the matching loop updated.
            for (int i = 0; i < 5; ++i)
            {
                f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOBestSell[i].SellPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOBestSell[i].SellPrice);
                f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOBestSell[i].SellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOBestSell[i].SellQty);
                f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOBestSell[i].NoOfOrder = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOBestSell[i].NoOfOrder);
            }

            f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOOHLC.ClosePrice);
            f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOOHLC.HighPrice);
            f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOOHLC.LowPrice);
            f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXTouchline.InfoFeedDGCXFNOOHLC.OpenPrice);
            // The result is always 0, matching the other overloads. Callers cannot tell a short
            // message from a full one by this value.
            return 0;
        }

        /*  *Function Name          : ConvertNetworkToHostMsg
         *Description            : Converts Network to Host order Message. 
         *Input Parameters       : 1) Information Packet Stream
         *                         2) Length of Information Packet
         *                         3) Information Packet Structure
         *Output Parameters      : None
         *Global Variables Used  : None.
         *Return Value           : SUCCESS
         *Date of Creation       : 10 Oct 2015
          */

        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref TickerPlant_DGCX.tagInfoFeedDGCXFAOAdditionalInfo f_stInfoFeedDGCXFAOAdditionalInfo)
        {
            // Same buffer setup for the FAO additional-info record, whose unmanaged size
            // determines how much of f_btMessage is used.
            int nStructSize = Marshal.SizeOf(f_stInfoFeedDGCXFAOAdditionalInfo);
            IntPtr intptr = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, intptr, nStructSize);
            // The zero fill on the line above matters here too. Every previous-day, weekly and
            // lifetime field beyond the message's end reads as zero rather than random memory.
            Marshal.Copy(f_btMessage, 0, intptr, Math.Min(f_nMessageLen, nStructSize));

            Object temp = Activator.CreateInstance(f_stInfoFeedDGCXFAOAdditionalInfo.GetType());
            temp = Marshal.PtrToStructure(intptr, f_stInfoFeedDGCXFAOAdditionalInfo.GetType());
            f_stInfoFeedDGCXFAOAdditionalInfo = (TickerPlant_DGCX.tagInfoFeedDGCXFAOAdditionalInfo)temp;
            Marshal.FreeCoTaskMem(intptr);

            // The shared header is converted through the same header overload used by the
            // touchline records, so header handling stays consistent across all four message
            // kinds.
            ConvertNetworkToHostMsg(ref f_stInfoFeedDGCXFAOAdditionalInfo.InfoFeedMsgHeader);

            // From here on, each price, quantity and value field is swapped once. Adding a field
            // to the record means adding one line here, or it will keep network byte order.
            f_stInfoFeedDGCXFAOAdditionalInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.ExpiryDate);
            f_stInfoFeedDGCXFAOAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.FTCode);
            f_stInfoFeedDGCXFAOAdditionalInfo.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.IdentifierOfTheUnderlying);
            f_stInfoFeedDGCXFAOAdditionalInfo.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.InstrumentIdentifier);
            f_stInfoFeedDGCXFAOAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedDGCXFAOAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedDGCXFAOAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.MonthHighPrice);
            f_stInfoFeedDGCXFAOAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.MonthLowPrice);
            f_stInfoFeedDGCXFAOAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.PrevATP);

            // The previous-session fields follow the same one-swap rule. Converting one of them
            // twice would give back the big-endian value.
            f_stInfoFeedDGCXFAOAdditionalInfo.PrevClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.PrevClosePrice);
            f_stInfoFeedDGCXFAOAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.PrevHighPrice);
            f_stInfoFeedDGCXFAOAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.PrevLowPrice);
            f_stInfoFeedDGCXFAOAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.PrevLTP);
            f_stInfoFeedDGCXFAOAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedDGCXFAOAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedDGCXFAOAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedDGCXFAOAdditionalInfo.PrevSettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.PrevSettlementPrice);

            f_stInfoFeedDGCXFAOAdditionalInfo.PrevTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.PrevTotalTradedQty);
            f_stInfoFeedDGCXFAOAdditionalInfo.PrevTotalTradeValue = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedDGCXFAOAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.PrevWAP);
            f_stInfoFeedDGCXFAOAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.StrikePrice);
            f_stInfoFeedDGCXFAOAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.Week52HighPrice);
            f_stInfoFeedDGCXFAOAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.Week52LowPrice);
            f_stInfoFeedDGCXFAOAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.WeekClosePrice);
            f_stInfoFeedDGCXFAOAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.WeekHighPrice);
            f_stInfoFeedDGCXFAOAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.WeekLowPrice);
            f_stInfoFeedDGCXFAOAdditionalInfo.WeekTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.WeekTotalTradedQty);
            f_stInfoFeedDGCXFAOAdditionalInfo.WeekTotalTradeValue = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAOAdditionalInfo.WeekTotalTradeValue);

            // The method returns 0 in every case, like the other overloads.
            return 0;
        }


        /*  *Function Name          : ConvertNetworkToHostMsg
     *Description            : Converts Network to Host order Message. 
     *Input Parameters       : 1) Information Packet Stream
     *                         2) Length of Information Packet
     *                         3) Information Packet Structure
     *Output Parameters      : None
     *Global Variables Used  : None.
     *Return Value           : SUCCESS
     *Date of Creation       : 10 Oct 2015
     */

        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref TickerPlant_DGCX.tagInfoFeedDGCXFNOAdditionalInfo f_stInfoFeedDGCXFNOAdditionalInfo)
        {
            // The FNO additional-info record is marshalled the same way, sized to its own
            // unmanaged layout.
            int nStructSize = Marshal.SizeOf(f_stInfoFeedDGCXFNOAdditionalInfo);
            IntPtr intptr = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, intptr, nStructSize);
            // Oversized input is truncated to the record size. For example, 200 bytes into a
            // 128-byte record uses only bytes 0 to 127.
            Marshal.Copy(f_btMessage, 0, intptr, Math.Min(f_nMessageLen, nStructSize));

            Object temp = Activator.CreateInstance(f_stInfoFeedDGCXFNOAdditionalInfo.GetType());
            temp = Marshal.PtrToStructure(intptr, f_stInfoFeedDGCXFNOAdditionalInfo.GetType());
            f_stInfoFeedDGCXFNOAdditionalInfo = (TickerPlant_DGCX.tagInfoFeedDGCXFNOAdditionalInfo)temp;
            Marshal.FreeCoTaskMem(intptr);

            // The header is converted in place before the body fields.
            ConvertNetworkToHostMsg(ref f_stInfoFeedDGCXFNOAdditionalInfo.InfoFeedMsgHeader);

            f_stInfoFeedDGCXFNOAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.FTCode);
            f_stInfoFeedDGCXFNOAdditionalInfo.OrderBookId = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.OrderBookId);
            f_stInfoFeedDGCXFNOAdditionalInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.ExpiryDate);
            f_stInfoFeedDGCXFNOAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.StrikePrice);
            f_stInfoFeedDGCXFNOAdditionalInfo.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.PriceMultiplier);
            f_stInfoFeedDGCXFNOAdditionalInfo.StrikePriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.StrikePriceMultiplier);
            // This record has its own field set, such as PrevToPrevOI and PrevToPrevClose. These
            // are swapped here because the FAO additional-info conversion does not cover this
            // type.
            f_stInfoFeedDGCXFNOAdditionalInfo.PrevToPrevOI = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.PrevToPrevOI);
            f_stInfoFeedDGCXFNOAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedDGCXFNOAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.PrevHighPrice);
            f_stInfoFeedDGCXFNOAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.PrevLowPrice);

            f_stInfoFeedDGCXFNOAdditionalInfo.PrevToPrevClose = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.PrevToPrevClose);
            f_stInfoFeedDGCXFNOAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.PrevATP);
            f_stInfoFeedDGCXFNOAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.PrevWAP);
            f_stInfoFeedDGCXFNOAdditionalInfo.PrevSettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.PrevSettlementPrice);
            f_stInfoFeedDGCXFNOAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedDGCXFNOAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedDGCXFNOAdditionalInfo.PrevTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.PrevTotalTradedQty);
            f_stInfoFeedDGCXFNOAdditionalInfo.WeekTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.WeekTotalTradedQty);
            f_stInfoFeedDGCXFNOAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.WeekClosePrice);
            f_stInfoFeedDGCXFNOAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.WeekHighPrice);
            f_stInfoFeedDGCXFNOAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.WeekLowPrice);
            f_stInfoFeedDGCXFNOAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.MonthHighPrice);
            f_stInfoFeedDGCXFNOAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.MonthLowPrice);
            f_stInfoFeedDGCXFNOAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.Week52HighPrice);
            f_stInfoFeedDGCXFNOAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.Week52LowPrice);
            f_stInfoFeedDGCXFNOAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.LifeTimeHighPrice);

            // LifeTimeLowPrice is the last field converted. Any later field in the record stays in
            // wire order.
            f_stInfoFeedDGCXFNOAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNOAdditionalInfo.LifeTimeLowPrice);
            // The method always returns 0, so success is only implied by the absence of an
            // exception.
            return 0;
        }
    }
}
