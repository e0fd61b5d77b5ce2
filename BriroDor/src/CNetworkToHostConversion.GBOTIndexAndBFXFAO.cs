/*
 * Turns raw feed packets, whose numeric fields arrive in network byte order, into host-order
 * managed structs for four fixed layouts, and maps a fifth, smaller NOMD touchline layout onto the
 * full BFX touchline struct. Each overload copies up to the struct's marshaled size from the byte
 * array into zeroed unmanaged memory, marshals that block into a struct, frees the memory and
 * hands the embedded header to the header overload. It then byte-swaps the numeric body fields
 * with IPAddress.NetworkToHostOrder. The two GBOT additional-info overloads also shift their
 * timestamps by TICKERPLANT_TIME_ZONE_OFFSET after swapping. Each overload returns 0 and reports
 * problems only through exceptions.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        /// <summary>
        /// Decodes a GBOT FAO additional-info packet into the ref struct. Whatever the caller's
        /// value held before is replaced wholesale by the marshaled copy. A message shorter than
        /// the struct leaves the trailing fields zero, and a longer one is cut at the struct size.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_GBOT.tagInfoFeedGBOTFAOAdditionalInfo f_stInfoFeedGBOTFAOAdditionalInfo)
        {
            // Marshal.SizeOf gives the unmanaged layout size, which bounds both the allocation and
            // how many message bytes are read.
            int nStructSize = Marshal.SizeOf(typeof(TickerPlant_GBOT.tagInfoFeedGBOTFAOAdditionalInfo));
            IntPtr ptrData = Marshal.AllocCoTaskMem(nStructSize);
            // Zero-fills the block first because AllocCoTaskMem returns uninitialized memory.
            // Without this, a short message would leave its tail fields holding leftover bytes.
            // Example: a 60-byte message into a 100-byte struct leaves bytes 60 to 99 at zero, and
            // zero stays zero after byte swapping.
            Marshal.Copy(new byte[nStructSize], 0, ptrData, nStructSize);
            // Math.Min keeps the copy inside both buffers: at most f_nMessageLen bytes are taken
            // from the message, and nothing is written past nStructSize. The array itself must
            // still hold at least the smaller of the two counts, or Marshal.Copy throws.
            Marshal.Copy(f_btMessage, 0, ptrData, Math.Min(f_nMessageLen, nStructSize));

            object pAddress = Activator.CreateInstance(f_stInfoFeedGBOTFAOAdditionalInfo.GetType());
            // PtrToStructure builds a new managed struct from the block and copies the data out of
            // it, which is what allows the memory to be freed right after.
            pAddress = Marshal.PtrToStructure(ptrData, f_stInfoFeedGBOTFAOAdditionalInfo.GetType());

            // The cast unboxes the marshaled object; it matches because PtrToStructure was given
            // the parameter's own type.
            f_stInfoFeedGBOTFAOAdditionalInfo = (TickerPlant_GBOT.tagInfoFeedGBOTFAOAdditionalInfo)pAddress;

            // Freed only after PtrToStructure has read the block; the struct holds its own copy of
            // the data from here on.
            Marshal.FreeCoTaskMem(ptrData);

            //--- Msg headers

            ConvertNetworkToHostMsg(ref f_stInfoFeedGBOTFAOAdditionalInfo.InfoFeedMsgHeader);

            // Each numeric field is swapped in place through the overload matching its type.
            // Example: on a little-endian host, an int sent as bytes 00 00 01 2C is read as
            // 0x2C010000 and swaps to 300. On a big-endian host the call returns the value
            // unchanged.
            f_stInfoFeedGBOTFAOAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.FTCode);
            f_stInfoFeedGBOTFAOAdditionalInfo.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.InstrumentIdentifier);
            f_stInfoFeedGBOTFAOAdditionalInfo.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.IdentifierOfTheUnderlying);
            f_stInfoFeedGBOTFAOAdditionalInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.ExpiryDate);
            f_stInfoFeedGBOTFAOAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.StrikePrice);
            f_stInfoFeedGBOTFAOAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.Week52HighPrice);
            f_stInfoFeedGBOTFAOAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.Week52LowPrice);
            f_stInfoFeedGBOTFAOAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedGBOTFAOAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedGBOTFAOAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.PrevOpenInterest);
            // This double field goes through NetworkToHostDouble because
            // IPAddress.NetworkToHostOrder only has short, int and long overloads.
            f_stInfoFeedGBOTFAOAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedGBOTFAOAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedGBOTFAOAdditionalInfo.PrevTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.PrevTotalTradedQty);
            f_stInfoFeedGBOTFAOAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.PrevHighPrice);
            f_stInfoFeedGBOTFAOAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedGBOTFAOAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.PrevLowPrice);
            // Timestamps are swapped here first and shifted further down. The offset has to come
            // after the swap, because adding it to a byte-reversed value would not produce a
            // shifted time.
            f_stInfoFeedGBOTFAOAdditionalInfo.Week52HighMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.Week52HighMsgTimeStamp);
            f_stInfoFeedGBOTFAOAdditionalInfo.Week52LowMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.Week52LowMsgTimeStamp);
            f_stInfoFeedGBOTFAOAdditionalInfo.WeekHighMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.WeekHighMsgTimeStamp);
            f_stInfoFeedGBOTFAOAdditionalInfo.WeekLowMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.WeekLowMsgTimeStamp);
            f_stInfoFeedGBOTFAOAdditionalInfo.LifeTimeLowMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.LifeTimeLowMsgTimeStamp);
            f_stInfoFeedGBOTFAOAdditionalInfo.LifeTimeHighMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOAdditionalInfo.LifeTimeHighMsgTimeStamp);

            // Adds the common offset to each timestamp now in host order. A timestamp that arrived
            // as zero, for example from a packet cut short, ends up equal to the offset itself
            // rather than zero.
            f_stInfoFeedGBOTFAOAdditionalInfo.Week52HighMsgTimeStamp = f_stInfoFeedGBOTFAOAdditionalInfo.Week52HighMsgTimeStamp + TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
            f_stInfoFeedGBOTFAOAdditionalInfo.Week52LowMsgTimeStamp = f_stInfoFeedGBOTFAOAdditionalInfo.Week52LowMsgTimeStamp + TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
            f_stInfoFeedGBOTFAOAdditionalInfo.WeekHighMsgTimeStamp = f_stInfoFeedGBOTFAOAdditionalInfo.WeekHighMsgTimeStamp + TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
            f_stInfoFeedGBOTFAOAdditionalInfo.WeekLowMsgTimeStamp = f_stInfoFeedGBOTFAOAdditionalInfo.WeekLowMsgTimeStamp + TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
            f_stInfoFeedGBOTFAOAdditionalInfo.LifeTimeLowMsgTimeStamp = f_stInfoFeedGBOTFAOAdditionalInfo.LifeTimeLowMsgTimeStamp + TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
            f_stInfoFeedGBOTFAOAdditionalInfo.LifeTimeHighMsgTimeStamp = f_stInfoFeedGBOTFAOAdditionalInfo.LifeTimeHighMsgTimeStamp + TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;

            // Always 0; a null or too-short buffer surfaces as an exception from Marshal.Copy
            // rather than as a return code.
            return 0;
        }

        /// <summary>
        /// Decodes a GBOT index packet with the same copy, marshal and swap steps. This layout has
        /// no timestamps in its body, so no offset is added.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_GBOT.tagInfoFeedGBOTIndex f_stInfoFeedGBOTIndex)
        {
            int nStructSize = Marshal.SizeOf(typeof(TickerPlant_GBOT.tagInfoFeedGBOTIndex));
            IntPtr ptrData = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrData, nStructSize);
            Marshal.Copy(f_btMessage, 0, ptrData, Math.Min(f_nMessageLen, nStructSize));

            object pAddress = Activator.CreateInstance(f_stInfoFeedGBOTIndex.GetType());
            pAddress = Marshal.PtrToStructure(ptrData, f_stInfoFeedGBOTIndex.GetType());

            f_stInfoFeedGBOTIndex = (TickerPlant_GBOT.tagInfoFeedGBOTIndex)pAddress;

            Marshal.FreeCoTaskMem(ptrData);

            // The embedded header is passed by ref, so the header overload updates it inside this
            // struct rather than in a copy.
            ConvertNetworkToHostMsg(ref f_stInfoFeedGBOTIndex.InfoFeedMsgHeader);

            f_stInfoFeedGBOTIndex.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndex.FTCode);
            f_stInfoFeedGBOTIndex.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndex.LTP);
            f_stInfoFeedGBOTIndex.PCI = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndex.PCI);
            // The OHLC block is a nested struct. Each of its four prices is reached through the
            // field path on the ref parameter, so the swapped values land in the caller's struct.
            f_stInfoFeedGBOTIndex.InfoFeedGBOTOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndex.InfoFeedGBOTOHLC.OpenPrice);
            f_stInfoFeedGBOTIndex.InfoFeedGBOTOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndex.InfoFeedGBOTOHLC.HighPrice);
            f_stInfoFeedGBOTIndex.InfoFeedGBOTOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndex.InfoFeedGBOTOHLC.LowPrice);
            f_stInfoFeedGBOTIndex.InfoFeedGBOTOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndex.InfoFeedGBOTOHLC.ClosePrice);

            return 0;
        }

        /// <summary>
        /// Decodes a GBOT index additional-info packet. It follows the FAO additional-info
        /// overload, without the instrument fields and the double trade value. The same
        /// swap-then-offset order is applied to its six timestamps.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_GBOT.tagInfoFeedGBOTIndexAdditionalInfo f_stInfoFeedGBOTIndexAdditional)
        {
            int nStructSize = Marshal.SizeOf(typeof(TickerPlant_GBOT.tagInfoFeedGBOTIndexAdditionalInfo));
            IntPtr ptrData = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrData, nStructSize);
            Marshal.Copy(f_btMessage, 0, ptrData, Math.Min(f_nMessageLen, nStructSize));

            object pAddress = Activator.CreateInstance(f_stInfoFeedGBOTIndexAdditional.GetType());
            pAddress = Marshal.PtrToStructure(ptrData, f_stInfoFeedGBOTIndexAdditional.GetType());

            f_stInfoFeedGBOTIndexAdditional = (TickerPlant_GBOT.tagInfoFeedGBOTIndexAdditionalInfo)pAddress;

            Marshal.FreeCoTaskMem(ptrData);

            ConvertNetworkToHostMsg(ref f_stInfoFeedGBOTIndexAdditional.InfoFeedMsgHeader);

            f_stInfoFeedGBOTIndexAdditional.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndexAdditional.FTCode);
            f_stInfoFeedGBOTIndexAdditional.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndexAdditional.LifeTimeHighPrice);
            f_stInfoFeedGBOTIndexAdditional.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndexAdditional.LifeTimeLowPrice);
            f_stInfoFeedGBOTIndexAdditional.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndexAdditional.Week52HighPrice);
            f_stInfoFeedGBOTIndexAdditional.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndexAdditional.Week52LowPrice);
            f_stInfoFeedGBOTIndexAdditional.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndexAdditional.PrevHighPrice);
            f_stInfoFeedGBOTIndexAdditional.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndexAdditional.PrevLowPrice);
            f_stInfoFeedGBOTIndexAdditional.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndexAdditional.PrevOpenPrice);
            f_stInfoFeedGBOTIndexAdditional.Week52HighMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndexAdditional.Week52HighMsgTimeStamp);
            f_stInfoFeedGBOTIndexAdditional.Week52LowMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndexAdditional.Week52LowMsgTimeStamp);
            f_stInfoFeedGBOTIndexAdditional.WeekHighMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndexAdditional.WeekHighMsgTimeStamp);
            f_stInfoFeedGBOTIndexAdditional.WeekLowMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndexAdditional.WeekLowMsgTimeStamp);
            f_stInfoFeedGBOTIndexAdditional.LifeTimeHighMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndexAdditional.LifeTimeHighMsgTimeStamp);
            f_stInfoFeedGBOTIndexAdditional.LifeTimeLowMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTIndexAdditional.LifeTimeLowMsgTimeStamp);

            // These shifts must stay after the swaps above; moving them earlier would add the
            // offset to values still in network byte order.
            f_stInfoFeedGBOTIndexAdditional.Week52HighMsgTimeStamp = f_stInfoFeedGBOTIndexAdditional.Week52HighMsgTimeStamp + TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
            f_stInfoFeedGBOTIndexAdditional.Week52LowMsgTimeStamp = f_stInfoFeedGBOTIndexAdditional.Week52LowMsgTimeStamp + TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
            f_stInfoFeedGBOTIndexAdditional.WeekHighMsgTimeStamp = f_stInfoFeedGBOTIndexAdditional.WeekHighMsgTimeStamp + TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
            f_stInfoFeedGBOTIndexAdditional.WeekLowMsgTimeStamp = f_stInfoFeedGBOTIndexAdditional.WeekLowMsgTimeStamp + TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
            f_stInfoFeedGBOTIndexAdditional.LifeTimeHighMsgTimeStamp = f_stInfoFeedGBOTIndexAdditional.LifeTimeHighMsgTimeStamp + TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
            f_stInfoFeedGBOTIndexAdditional.LifeTimeLowMsgTimeStamp = f_stInfoFeedGBOTIndexAdditional.LifeTimeLowMsgTimeStamp + TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;

            // Always 0, as in the other overloads.
            return 0;
        }

        /// <summary>
        /// Decodes a BFX FAO touchline packet, including its five-level best buy/sell array, into
        /// the ref struct. Unlike the GBOT additional-info overloads, it applies no timestamp
        /// offset.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_BFX.tagInfoFeedBFXFAOTouchline f_stInfoFeedBFXFAOTouchline)
        {
            int nStructSize = Marshal.SizeOf(typeof(TickerPlant_BFX.tagInfoFeedBFXFAOTouchline));
            IntPtr ptrData = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrData, nStructSize);
            Marshal.Copy(f_btMessage, 0, ptrData, Math.Min(f_nMessageLen, nStructSize));

            object pAddress = Activator.CreateInstance(f_stInfoFeedBFXFAOTouchline.GetType());
            pAddress = Marshal.PtrToStructure(ptrData, f_stInfoFeedBFXFAOTouchline.GetType());

            f_stInfoFeedBFXFAOTouchline = (TickerPlant_BFX.tagInfoFeedBFXFAOTouchline)pAddress;

            Marshal.FreeCoTaskMem(ptrData);

            //--- Msg headers

            ConvertNetworkToHostMsg(ref f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader);

            // Walks depth levels 0 to 4. The marshaled InfoFeedBFXBestBuySell array must hold at
            // least five entries, or this throws IndexOutOfRangeException. The count is written
            // here rather than taken from the array length, so a change to the layout's depth must
            // be made in both places.
            for (int nCntr = 0; nCntr < 5; nCntr++)
            {
                // Indexing the array entry directly writes each swapped price and quantity back
                // into that entry.
                f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[nCntr].BuyPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[nCntr].BuyPrice);
                f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[nCntr].BuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[nCntr].BuyQty);
                f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[nCntr].SellPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[nCntr].SellPrice);
                f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[nCntr].SellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[nCntr].SellQty);
            }

            f_stInfoFeedBFXFAOTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.FTCode);
            f_stInfoFeedBFXFAOTouchline.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.InstrumentIdentifier);
            
            f_stInfoFeedBFXFAOTouchline.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.IdentifierOfTheUnderlying); 
            f_stInfoFeedBFXFAOTouchline.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.ExpiryDate); 
            f_stInfoFeedBFXFAOTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.StrikePrice);
            f_stInfoFeedBFXFAOTouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.PriceMultiplier);
            f_stInfoFeedBFXFAOTouchline.TotalAskQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.TotalAskQty);
            f_stInfoFeedBFXFAOTouchline.TotalBidQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.TotalBidQty);
            f_stInfoFeedBFXFAOTouchline.NumberOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.NumberOfTrades);
            f_stInfoFeedBFXFAOTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.LTP);
            f_stInfoFeedBFXFAOTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.LTQ);
            f_stInfoFeedBFXFAOTouchline.ATP = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.ATP);
            f_stInfoFeedBFXFAOTouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.TTQ);
            f_stInfoFeedBFXFAOTouchline.OI = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.OI);

            // Nested OHLC prices are swapped through the field path, the same way as in the index
            // overload.
            f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.OpenPrice);
            f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.HighPrice);
            f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.LowPrice);
            f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.ClosePrice);

            f_stInfoFeedBFXFAOTouchline.QL = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.QL);
            f_stInfoFeedBFXFAOTouchline.PCP = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.PCP);

            f_stInfoFeedBFXFAOTouchline.UnderlyingExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.UnderlyingExpiryDate);
            // IsSpreadToken goes through NetworkToHostOrder, so on the wire it is a short, int or
            // long rather than a single byte.
            f_stInfoFeedBFXFAOTouchline.IsSpreadToken = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOTouchline.IsSpreadToken);

            return 0;

        }

        /// <summary>
        /// Converts the smaller NOMD touchline packet into the full touchline struct. The NOMD
        /// struct is taken by value, so it only serves as scratch space for parsing, and results
        /// are written field by field into the ref parameter. Fields this method does not assign
        /// keep whatever the caller's struct already held, such as ExpiryDate, PriceMultiplier, OI,
        /// PCP and UnderlyingExpiryDate.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, TickerPlant_BFX.tagInfoFeedBFXFAONOMDTouchline f_stInfoFeedBFXFAONOMDTouchline, ref TickerPlant_BFX.tagInfoFeedBFXFAOTouchline f_stInfoFeedBFXFAOTouchline)
        {
            // Size and copy bounds come from the NOMD layout, not from the full touchline layout
            // that receives the result.
            int nStructSize = Marshal.SizeOf(typeof(TickerPlant_BFX.tagInfoFeedBFXFAONOMDTouchline));
            IntPtr ptrData = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrData, nStructSize);
            Marshal.Copy(f_btMessage, 0, ptrData, Math.Min(f_nMessageLen, nStructSize));

            object pAddress = Activator.CreateInstance(f_stInfoFeedBFXFAONOMDTouchline.GetType());
            pAddress = Marshal.PtrToStructure(ptrData, f_stInfoFeedBFXFAONOMDTouchline.GetType());

            f_stInfoFeedBFXFAONOMDTouchline = (TickerPlant_BFX.tagInfoFeedBFXFAONOMDTouchline)pAddress;

            Marshal.FreeCoTaskMem(ptrData);

            //--- Msg headers

            ConvertNetworkToHostMsg(ref f_stInfoFeedBFXFAONOMDTouchline.InfoFeedMsgHeader);

            // These header fields are copied after the header overload has converted them, so they
            // are not swapped a second time.
            f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedBFXFAONOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedBFXFAONOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedBFXFAONOMDTouchline.InfoFeedMsgHeader.MsgCode;
            // MsgLength is set to the marshaled size of the full touchline struct, because the
            // target now has that layout. The NOMD packet's own length value is not carried over.
            f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedBFXFAOTouchline.GetType());
            f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedBFXFAONOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedBFXFAONOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedBFXFAONOMDTouchline.InfoFeedMsgHeader.SegmentId;
            
            // Body fields are read from the NOMD copy and written swapped into the target, so the
            // NOMD struct itself stays in network order.
            f_stInfoFeedBFXFAOTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.FTCode);
            f_stInfoFeedBFXFAOTouchline.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.IdentifierOfTheUnderlying);
            f_stInfoFeedBFXFAOTouchline.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.InstrumentIdentifier);
            f_stInfoFeedBFXFAOTouchline.ATP = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.ATP);
            f_stInfoFeedBFXFAOTouchline.IsSpreadToken = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.IsSpreadToken);
            f_stInfoFeedBFXFAOTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.LTP);
            f_stInfoFeedBFXFAOTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.LTQ);
            f_stInfoFeedBFXFAOTouchline.QL = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.QL);
            f_stInfoFeedBFXFAOTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.StrikePrice);
            f_stInfoFeedBFXFAOTouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.TTQ);

            // The OHLC prices are mapped one by one across the two nested structs, each swapped on
            // the way.
            f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.InfoFeedBFXOHLC.OpenPrice);
            f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.InfoFeedBFXOHLC.LowPrice);
            f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.InfoFeedBFXOHLC.HighPrice);
            f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.InfoFeedBFXOHLC.ClosePrice);
                      
            // These counts are set to zero rather than kept from the caller's struct, so after a
            // NOMD packet a caller always sees 0 for them.
            f_stInfoFeedBFXFAOTouchline.NumberOfTrades = 0;
            f_stInfoFeedBFXFAOTouchline.TotalAskQty = 0;
            f_stInfoFeedBFXFAOTouchline.TotalBidQty = 0;

            // The NOMD form carries one best buy/sell entry, which is mapped to depth level 0.
            // Levels 1 to 4 are left as the caller's struct had them. The caller's
            // InfoFeedBFXBestBuySell array must already exist with at least one entry.
            f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[0].BuyPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.InfoFeedBFXBestBuySell.BuyPrice);
            f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[0].BuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.InfoFeedBFXBestBuySell.BuyQty);
            f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[0].SellPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.InfoFeedBFXBestBuySell.SellPrice);
            f_stInfoFeedBFXFAOTouchline.InfoFeedBFXBestBuySell[0].SellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAONOMDTouchline.InfoFeedBFXBestBuySell.SellQty);

            // OptionType ends up referring to the byte array marshaled from the packet. Byte
            // arrays need no swapping, so the bytes are kept as they arrived.
            f_stInfoFeedBFXFAOTouchline.OptionType = new byte[3];
            f_stInfoFeedBFXFAOTouchline.OptionType = f_stInfoFeedBFXFAONOMDTouchline.OptionType;

            // LTT is taken the same way, as the raw bytes from the packet with no conversion.
            f_stInfoFeedBFXFAOTouchline.LTT = new byte[21];
            f_stInfoFeedBFXFAOTouchline.LTT = f_stInfoFeedBFXFAONOMDTouchline.LTT;
            
            // Returns 0 whatever the packet held.
            return 0;
        }
    }
}
