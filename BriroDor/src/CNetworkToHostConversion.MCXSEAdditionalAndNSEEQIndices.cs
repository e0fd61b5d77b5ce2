/*
 * Turns raw feed messages into managed structs for two MCX SE additional-info layouts (equity and
 * debt) and three NSE equity index layouts, and flips their multi-byte numeric fields from network
 * (big-endian) order to host order. Every overload follows the same two-phase path. First it
 * zero-fills an unmanaged buffer one struct long, copies as much of the message as fits, and
 * marshals the bytes into the caller's ref struct. Then it converts the embedded header with the
 * header overload of ConvertNetworkToHostMsg and swaps each listed field with
 * IPAddress.NetworkToHostOrder, or with NetworkToHostDouble for doubles. Each overload ends by
 * returning 0.
 */
using System;






using System.Net;








using System.Windows.Forms;





using System.Runtime.InteropServices;






using Microsoft.Win32;

using TickerPlant_Common;

using TickerPlant_NSE;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {

        #region "MCX - SXDataConvert"
        /// <summary>
        /// Converts Network to Host Order Messaage - MCX - SX
        /// </summary>
        /// <param name="f_btMessage"></param>
        /// <param name="f_nMessageLen"></param>
        /// <param name="f_stInfoFeedMCXSEEQAdditionalInfo"></param>
        /// <returns></returns>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_MCX_SE.tagInfoFeedMCXSEEQAdditionalInfo f_stInfoFeedMCXSEEQAdditionalInfo)
        {
            // The size comes from the marshalled layout of the struct type, not its managed size,
            // so the buffer holds exactly one struct image. Both the zero-fill and the copy cap
            // below depend on this value.
            int l_nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEEQAdditionalInfo());
            // AllocCoTaskMem hands back uninitialised memory, so the next line must clear it
            // before any message bytes are written.
            IntPtr l_IntPtr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(l_nStructSize);
            // Without this zero-fill, a short message would leave the tail fields holding leftover
            // heap bytes. For example, with a 200-byte struct and a 150-byte message, the last 50
            // bytes stay zero here and decode as zero-valued fields.
            System.Runtime.InteropServices.Marshal.Copy(new byte[l_nStructSize], 0, l_IntPtr, l_nStructSize);
            // Math.Min caps the copy at the struct size, so bytes past one struct are ignored and
            // a shorter message leaves the zeroed tail in place. f_nMessageLen must be
            // non-negative and no larger than f_btMessage.Length, or Marshal.Copy throws before
            // anything is decoded.
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, l_IntPtr, Math.Min(f_nMessageLen, l_nStructSize));
            object l_ObjectQuote = Activator.CreateInstance(f_stInfoFeedMCXSEEQAdditionalInfo.GetType());
            // PtrToStructure builds a boxed struct from the buffer, following the field order and
            // packing declared on the struct type. At this point every multi-byte field still
            // holds its wire byte order.
            l_ObjectQuote = System.Runtime.InteropServices.Marshal.PtrToStructure(l_IntPtr, f_stInfoFeedMCXSEEQAdditionalInfo.GetType());
            // Unboxing into the ref parameter replaces the caller's whole struct, so any values it
            // held before the call are lost, including fields that the swaps below never touch.
            f_stInfoFeedMCXSEEQAdditionalInfo = (TickerPlant_MCX_SE.tagInfoFeedMCXSEEQAdditionalInfo)(l_ObjectQuote);
            // The buffer can be freed here because the struct is now a separate managed copy. None
            // of the byte swaps below read from unmanaged memory.
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(l_IntPtr);

            // The header is converted in place through its own overload. It must be converted
            // exactly once, because a second swap would restore network order.
            ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSEEQAdditionalInfo.InfoFeedMsgHeader);
            // The compiler picks the NetworkToHostOrder overload (short, int or long) from the
            // field's declared type, so the width of each swap follows the struct definition. On a
            // little-endian host the bytes are reversed: wire bytes 00 00 01 2C first read as
            // 0x2C010000 and become 0x0000012C, which is 300. On a big-endian host the call
            // returns the value unchanged.
            f_stInfoFeedMCXSEEQAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.FTCode);
            f_stInfoFeedMCXSEEQAdditionalInfo.MarketType = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.MarketType);
            // Each assignment reads the field's network-order value and writes back its host-order
            // value. Statement order does not matter because no field's conversion depends on
            // another.
            f_stInfoFeedMCXSEEQAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.PrevLTP);
            f_stInfoFeedMCXSEEQAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedMCXSEEQAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.PrevHighPrice);
            f_stInfoFeedMCXSEEQAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.PrevLowPrice);
            f_stInfoFeedMCXSEEQAdditionalInfo.PreviousToPreviousDayClose = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.PreviousToPreviousDayClose);
            f_stInfoFeedMCXSEEQAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.PrevATP);
            f_stInfoFeedMCXSEEQAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.PrevWAP);
            f_stInfoFeedMCXSEEQAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedMCXSEEQAdditionalInfo.PrevTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.PrevTotalTradedQty);
            // Week, month, 52-week and lifetime figures share the same integer swap. Any
            // multi-byte numeric field of this struct that is not listed here keeps its wire byte
            // order.
            f_stInfoFeedMCXSEEQAdditionalInfo.WeekTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.WeekTotalTradedQty);
            f_stInfoFeedMCXSEEQAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.WeekClosePrice);
            f_stInfoFeedMCXSEEQAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.WeekHighPrice);
            f_stInfoFeedMCXSEEQAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.WeekLowPrice);
            f_stInfoFeedMCXSEEQAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.MonthHighPrice);
            f_stInfoFeedMCXSEEQAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.MonthLowPrice);
            f_stInfoFeedMCXSEEQAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.Week52HighPrice);
            f_stInfoFeedMCXSEEQAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.Week52LowPrice);
            f_stInfoFeedMCXSEEQAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedMCXSEEQAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedMCXSEEQAdditionalInfo.EPSTTM = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.EPSTTM);
            f_stInfoFeedMCXSEEQAdditionalInfo.BookValue = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.BookValue);
            // The two timestamp fields are swapped as plain integers like the prices. No unit or
            // epoch conversion is done here, so callers see the same numeric value the feed sent.
            f_stInfoFeedMCXSEEQAdditionalInfo.Week52HighMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.Week52HighMsgTimeStamp);
            f_stInfoFeedMCXSEEQAdditionalInfo.Week52LowMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.Week52LowMsgTimeStamp);
            // The circuit-limit fields are the last integer swaps in this overload. After this
            // line, only the double fields are left in network order.
            f_stInfoFeedMCXSEEQAdditionalInfo.LowerCircuitLimit = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.LowerCircuitLimit);
            f_stInfoFeedMCXSEEQAdditionalInfo.UpperCircuitLimit = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQAdditionalInfo.UpperCircuitLimit);
            // IPAddress.NetworkToHostOrder has no double overload, so the five double fields go
            // through NetworkToHostDouble instead. That helper has to reverse all eight bytes as a
            // unit, since swapping them as two 4-byte integers would give a different value.
            f_stInfoFeedMCXSEEQAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedMCXSEEQAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedMCXSEEQAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedMCXSEEQAdditionalInfo.WeekTotalTradeValue);
            // DecimalLocator is stored and swapped as a double here, like the value and quantity
            // fields around it, so it gets the same eight-byte reversal.
            f_stInfoFeedMCXSEEQAdditionalInfo.DecimalLocator = NetworkToHostDouble(f_stInfoFeedMCXSEEQAdditionalInfo.DecimalLocator);
            f_stInfoFeedMCXSEEQAdditionalInfo.NoOfShare = NetworkToHostDouble(f_stInfoFeedMCXSEEQAdditionalInfo.NoOfShare);
            f_stInfoFeedMCXSEEQAdditionalInfo.NetSalesTTM = NetworkToHostDouble(f_stInfoFeedMCXSEEQAdditionalInfo.NetSalesTTM);


            // The return value gives no sign of a short or truncated message. A message shorter
            // than the struct still returns 0, with its missing fields left at zero.
            return 0;
        }
        /// <summary>
        /// Converts Network to Host Order Messaage - MCX - SX
        /// </summary>
        /// <param name="f_btMessage"></param>
        /// <param name="f_nMessageLen"></param>
        /// <param name="f_stInfoFeedMCXSEDEBTAdditionalInfo"></param>
        /// <returns></returns>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_MCX_SE.tagInfoFeedMCXSEDEBTAdditionalInfo f_stInfoFeedMCXSEDEBTAdditionalInfo)
        {
            // The debt overload repeats the equity steps: layout size, zeroed buffer, capped copy,
            // marshal, free. Only the struct type and the list of swapped fields differ.
            int l_nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEDEBTAdditionalInfo());
            IntPtr l_IntPtr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(l_nStructSize);
            // The zero-fill matters for the same reason as in the equity overload: a debt message
            // shorter than this struct leaves its trailing price and yield fields at zero instead
            // of leftover memory.
            System.Runtime.InteropServices.Marshal.Copy(new byte[l_nStructSize], 0, l_IntPtr, l_nStructSize);
            // Only the first min(f_nMessageLen, struct size) bytes are taken. For example, a
            // 400-byte buffer against a 300-byte struct copies 300 bytes and ignores the rest.
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, l_IntPtr, Math.Min(f_nMessageLen, l_nStructSize));
            object l_ObjectQuote = Activator.CreateInstance(f_stInfoFeedMCXSEDEBTAdditionalInfo.GetType());
            l_ObjectQuote = System.Runtime.InteropServices.Marshal.PtrToStructure(l_IntPtr, f_stInfoFeedMCXSEDEBTAdditionalInfo.GetType());
            // The caller's debt struct is overwritten in full before any swap runs, so the swaps
            // below always work on freshly marshalled wire values.
            f_stInfoFeedMCXSEDEBTAdditionalInfo = (TickerPlant_MCX_SE.tagInfoFeedMCXSEDEBTAdditionalInfo)(l_ObjectQuote);
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(l_IntPtr);

            // As before, the header conversion is delegated so every message type shares one
            // header byte-order rule.
            ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSEDEBTAdditionalInfo.InfoFeedMsgHeader);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.FTCode);
            // UniqueInstrumentIdentifier gets the same integer swap as the price fields, so its
            // host value is only correct if its declared width matches the bytes on the wire.
            f_stInfoFeedMCXSEDEBTAdditionalInfo.UniqueInstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.UniqueInstrumentIdentifier);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevLTP);
            // Price and yield fields alternate from here on, and each pair is swapped
            // independently with the integer overload that matches its declared type.
            f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevLTY = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevLTY);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevHighPrice);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevLowPrice);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevClosePrice);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevOpenYield = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevOpenYield);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevHighYield = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevHighYield);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevLowYield = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevLowYield);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevCloseYield = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevCloseYield);

            // The two trade-value doubles sit between the integer fields in this list. That
            // placement is harmless, because each statement touches only its own field.
            f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedMCXSEDEBTAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekTotalTradeValue);
            // Week, month, 52-week and lifetime price/yield pairs follow. Any new field added to
            // this struct needs its own line here, or it stays in network order.
            f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekClosePrice);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekCloseYield = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekCloseYield);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekHighPrice);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekHighYield = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekHighYield);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekLowPrice);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekLowYield = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.WeekLowYield);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.MonthHighPrice);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.MonthHighYield = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.MonthHighYield);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.MonthLowPrice);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.MonthLowYield = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.MonthLowYield);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.Week52HighPrice);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.Week52HighYield = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.Week52HighYield);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.Week52LowPrice);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.Week52LowYield = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.Week52LowYield);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.LifeTimeHighYield = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.LifeTimeHighYield);
            f_stInfoFeedMCXSEDEBTAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.LifeTimeLowPrice);
            // This is the last swap in the debt overload. It has no DecimalLocator or other double
            // fields beyond the two trade values above.
            f_stInfoFeedMCXSEDEBTAdditionalInfo.LifeTimeLowYield = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTAdditionalInfo.LifeTimeLowYield );



            // As with the equity overload, 0 comes back whether the message filled the struct or
            // was shorter and left zeros.
            return 0;
        }

        #endregion
        #region "NSEEQIndexInformation"
        /// <summary>
        /// Descrptn:Converts Network to Host Order Messaage NSEEQIndexInformation
        /// </summary>
        /// <param name="f_btMessage"></param>
        /// <param name="f_nMessageLen"></param>
        /// <param name="f_stInfoFeedNSEEQIndexInformation"></param>
        /// <returns></returns>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_NSE.tagInfoFeedNSEEQIndexInformation f_stInfoFeedNSEEQIndexInformation)
        {
            // The NSE index-information overload uses the same marshal-then-swap sequence, but
            // with a struct from the TickerPlant_NSE namespace.
            int l_nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEEQIndexInformation());
            IntPtr l_IntPtr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(l_nStructSize);
            // The buffer is cleared so that, if the index message is shorter than the struct, the
            // index fields past the copied bytes decode as zero.
            System.Runtime.InteropServices.Marshal.Copy(new byte[l_nStructSize], 0, l_IntPtr, l_nStructSize);
            // Copying at most one struct's worth means extra bytes in f_btMessage, such as a
            // following message in the same buffer, are never read.
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, l_IntPtr, Math.Min(f_nMessageLen, l_nStructSize));
            object l_ObjectQuote = Activator.CreateInstance(f_stInfoFeedNSEEQIndexInformation.GetType());
            l_ObjectQuote = System.Runtime.InteropServices.Marshal.PtrToStructure(l_IntPtr, f_stInfoFeedNSEEQIndexInformation.GetType());
            // The unboxed struct replaces the caller's value; from here it still holds big-endian
            // integers until the swaps below run.
            f_stInfoFeedNSEEQIndexInformation = (TickerPlant_NSE.tagInfoFeedNSEEQIndexInformation)(l_ObjectQuote);
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(l_IntPtr);

            // The header is converted first, which keeps the header-then-body order used by every
            // overload here.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEEQIndexInformation.InfoFeedMsgHeader);
            f_stInfoFeedNSEEQIndexInformation.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexInformation.FTCode);
            // Low, high, opening and previous-closing index values are the only body fields
            // swapped for this message type. Other multi-byte fields, if the struct has any, are
            // left as received.
            f_stInfoFeedNSEEQIndexInformation.LowIndex = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexInformation.LowIndex);
            f_stInfoFeedNSEEQIndexInformation.HighIndex = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexInformation.HighIndex);
            f_stInfoFeedNSEEQIndexInformation.OpeningIndex = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexInformation.OpeningIndex);
            f_stInfoFeedNSEEQIndexInformation.PreviousClosingIndex = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexInformation.PreviousClosingIndex);
            // The fixed 0 here, as elsewhere, only means the method reached its end.
            return 0;
        }
        #endregion

        #region NSEEQMultipleIndicesBcast
        /// <summary>
        /// Descrptn:Converts Network to Host Order Messaage NSEEQMultipleIndicesBcast
        /// </summary>
        /// <param name="f_btMessage"></param>
        /// <param name="f_nMessageLen"></param>
        /// <param name="f_stInfoFeedNSEEQMultipleIndicesBcast"></param>
        /// <returns></returns>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_NSE.tagInfoFeedNSEEQMultipleIndicesBcast f_stInfoFeedNSEEQMultipleIndicesBcast)
        {
            // The multiple-indices overload again sizes one struct from its marshalled layout and
            // decodes only a single record of that layout from the start of f_btMessage.
            int l_nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEEQMultipleIndicesBcast());
            IntPtr l_IntPtr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(l_nStructSize);
            // Zeroing gives a defined value to any part of the struct the message does not cover.
            System.Runtime.InteropServices.Marshal.Copy(new byte[l_nStructSize], 0, l_IntPtr, l_nStructSize);
            // A message longer than the struct is cut to the struct size, so only the first
            // record-sized block is decoded.
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, l_IntPtr, Math.Min(f_nMessageLen, l_nStructSize));
            object l_ObjectQuote = Activator.CreateInstance(f_stInfoFeedNSEEQMultipleIndicesBcast.GetType());
            l_ObjectQuote = System.Runtime.InteropServices.Marshal.PtrToStructure(l_IntPtr, f_stInfoFeedNSEEQMultipleIndicesBcast.GetType());
            // The caller's struct is replaced before the header and index fields are swapped in
            // place below.
            f_stInfoFeedNSEEQMultipleIndicesBcast = (TickerPlant_NSE.tagInfoFeedNSEEQMultipleIndicesBcast)(l_ObjectQuote);
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(l_IntPtr);

            // The header is converted first, matching the other overloads.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEEQMultipleIndicesBcast.InfoFeedMsgHeader);
            f_stInfoFeedNSEEQMultipleIndicesBcast.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMultipleIndicesBcast.FTCode);
            // Close, current, high, low and open index values each take the integer swap that fits
            // their declared type.
            f_stInfoFeedNSEEQMultipleIndicesBcast.CloseIndexValue = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMultipleIndicesBcast.CloseIndexValue);
            f_stInfoFeedNSEEQMultipleIndicesBcast.CurrentIndexValue = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMultipleIndicesBcast.CurrentIndexValue);
            f_stInfoFeedNSEEQMultipleIndicesBcast.HighIndexValue = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMultipleIndicesBcast.HighIndexValue);
            f_stInfoFeedNSEEQMultipleIndicesBcast.LowIndexValue = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMultipleIndicesBcast.LowIndexValue);
            f_stInfoFeedNSEEQMultipleIndicesBcast.OpenIndexValue = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMultipleIndicesBcast.OpenIndexValue);
            // PercentChange is swapped as an integer like the index values, so any scaling it
            // carries is left unchanged and still applies after conversion.
            f_stInfoFeedNSEEQMultipleIndicesBcast.PercentChange = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMultipleIndicesBcast.PercentChange);
            f_stInfoFeedNSEEQMultipleIndicesBcast.PreviousClosingIndex = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMultipleIndicesBcast.PreviousClosingIndex);
            // The yearly high and low close the list. Each field is swapped once, since a second
            // swap would undo the first.
            f_stInfoFeedNSEEQMultipleIndicesBcast.YearlyHighIndexValue = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMultipleIndicesBcast.YearlyHighIndexValue);
            f_stInfoFeedNSEEQMultipleIndicesBcast.YearlyLowIndexValue = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQMultipleIndicesBcast.YearlyLowIndexValue);
            // The return value is 0 here as in every overload, so callers cannot tell a full
            // message from a shortened one by this result.
            return 0;
        }
        #endregion
        #region "NSEEQIndexAdditionalInfo"
        /// <summary>
        /// Marshals an NSE equity index additional-info message into the caller's struct, then
        /// converts the header and the listed integer fields to host order. It follows the same
        /// buffer, zero-fill, capped-copy and free steps as the other overloads.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_NSE.tagInfoFeedNSEEQIndexAdditionalInfo f_stInfoFeedNSEEQIndexAdditionalInfo)
        {
            int l_nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEEQIndexAdditionalInfo());
            IntPtr l_IntPtr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(l_nStructSize);
            // Clearing the buffer means trailing fields of a short message come out as zero
            // instead of leftover memory contents.
            System.Runtime.InteropServices.Marshal.Copy(new byte[l_nStructSize], 0, l_IntPtr, l_nStructSize);
            // The copy length is the smaller of the message length and the struct size, so
            // f_nMessageLen must not exceed the array's length.
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, l_IntPtr, Math.Min(f_nMessageLen, l_nStructSize));
            object l_ObjectQuote = Activator.CreateInstance(f_stInfoFeedNSEEQIndexAdditionalInfo.GetType());
            l_ObjectQuote = System.Runtime.InteropServices.Marshal.PtrToStructure(l_IntPtr, f_stInfoFeedNSEEQIndexAdditionalInfo.GetType());
            // Unboxing here gives the caller a new struct; all fields are still in network order
            // until the swaps below.
            f_stInfoFeedNSEEQIndexAdditionalInfo = (TickerPlant_NSE.tagInfoFeedNSEEQIndexAdditionalInfo)(l_ObjectQuote);
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(l_IntPtr);

            // The header is converted in place before the body fields, as in the other overloads.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEEQIndexAdditionalInfo.InfoFeedMsgHeader);
            f_stInfoFeedNSEEQIndexAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.FTCode);
            // The lifetime, 52-week and previous-day prices come first. Every field in this
            // overload goes through the integer NetworkToHostOrder; none is a double.
            f_stInfoFeedNSEEQIndexAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedNSEEQIndexAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedNSEEQIndexAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.Week52HighPrice);
            f_stInfoFeedNSEEQIndexAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.Week52LowPrice);
            f_stInfoFeedNSEEQIndexAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedNSEEQIndexAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.PrevLowPrice);
            f_stInfoFeedNSEEQIndexAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.PrevHighPrice);
            // Timestamp fields are swapped as integers with no change of meaning, the same as in
            // the MCX equity overload.
            f_stInfoFeedNSEEQIndexAdditionalInfo.Week52HighMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.Week52HighMsgTimeStamp);
            f_stInfoFeedNSEEQIndexAdditionalInfo.Week52LowMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.Week52LowMsgTimeStamp);
            f_stInfoFeedNSEEQIndexAdditionalInfo.PreviousToPreviousDayClose = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.PreviousToPreviousDayClose);
            f_stInfoFeedNSEEQIndexAdditionalInfo.LifeTimeHighMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.LifeTimeHighMsgTimeStamp);
            f_stInfoFeedNSEEQIndexAdditionalInfo.LifeTimeLowMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.LifeTimeLowMsgTimeStamp);
            // The calendar-week and month open, high, low and close fields follow. Each is
            // independent, so their order in this list has no effect on the result.
            f_stInfoFeedNSEEQIndexAdditionalInfo.CalnWkOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.CalnWkOpenPrice);
            f_stInfoFeedNSEEQIndexAdditionalInfo.CalnWkHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.CalnWkHighPrice);
            f_stInfoFeedNSEEQIndexAdditionalInfo.CalnWkLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.CalnWkLowPrice);
            f_stInfoFeedNSEEQIndexAdditionalInfo.CalnPrevWkClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.CalnPrevWkClosePrice);
            f_stInfoFeedNSEEQIndexAdditionalInfo.MonthOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.MonthOpenPrice);
            f_stInfoFeedNSEEQIndexAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.MonthHighPrice);
            f_stInfoFeedNSEEQIndexAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.MonthLowPrice);
            f_stInfoFeedNSEEQIndexAdditionalInfo.PrevMonthClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.PrevMonthClosePrice);
            // The running-sum fields are swapped like the prices. If a sum is a 64-bit field,
            // NetworkToHostOrder(long) reverses all eight bytes, so the value cannot overflow
            // through the swap.
            f_stInfoFeedNSEEQIndexAdditionalInfo.SumOf19Days = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.SumOf19Days);
            f_stInfoFeedNSEEQIndexAdditionalInfo.SumOf49Days = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.SumOf49Days);
            f_stInfoFeedNSEEQIndexAdditionalInfo.SumOf99Days = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.SumOf99Days);
            f_stInfoFeedNSEEQIndexAdditionalInfo.SumOf199Days = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.SumOf199Days);
            // The previous week and month high/low prices are the final fields converted. Any
            // multi-byte field of this struct not named in this method keeps its wire order.
            f_stInfoFeedNSEEQIndexAdditionalInfo.PrevWeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.PrevWeekHighPrice);
            f_stInfoFeedNSEEQIndexAdditionalInfo.PrevWeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.PrevWeekLowPrice);
            f_stInfoFeedNSEEQIndexAdditionalInfo.PrevMonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.PrevMonthHighPrice );
            f_stInfoFeedNSEEQIndexAdditionalInfo.PrevMonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndexAdditionalInfo.PrevMonthLowPrice );
            // The method ends with 0 like the others, and the caller's struct now holds host-order
            // values for every field named above.
            return 0;
        }
        #endregion
    }
}
