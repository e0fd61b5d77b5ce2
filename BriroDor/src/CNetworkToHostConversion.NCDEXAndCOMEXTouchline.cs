/*
 * Decodes raw feed messages into host-order structures: four NCDEX record types, and one COMEX
 * touchline record that is read in its wire layout and then copied into a different target
 * structure. Each overload copies the received bytes into a zero-filled unmanaged buffer the size
 * of the structure's marshaled layout, then marshals that buffer into the structure. It then runs
 * the embedded message header through the header overload of ConvertNetworkToHostMsg and reverses
 * the byte order of each multi-byte numeric field it lists. Some timestamps get
 * CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET added after their swap. Every overload returns 0.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        /// <summary>
        /// Fills the caller's NCDEX touchline structure from the message bytes; the ref parameter's
        /// incoming contents are replaced, and its type also fixes the buffer size through
        /// Marshal.SizeOf.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen,ref TickerPlant_NCDEX.tagInfoFeedNCDEXFAOTouchline f_stInfoFeedNCDEXFAOTouchline)
        {
            // The buffer is sized from the structure's marshaled layout, not from f_nMessageLen,
            // so it always holds exactly one whole structure.
            IntPtr pBuffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNCDEXFAOTouchline));
            // A fresh managed byte array is all zeros, so this clears the buffer first; if the
            // message is shorter than the structure, say 60 bytes against 100, bytes 60 to 99 stay
            // zero and those fields decode as 0, because swapping 0 still gives 0.
            Marshal.Copy(new byte[Marshal.SizeOf(f_stInfoFeedNCDEXFAOTouchline)], 0, pBuffer, Marshal.SizeOf(f_stInfoFeedNCDEXFAOTouchline));
            // copy the bytes from the buffer into unmanaged memory           
            Marshal.Copy(f_btMessage, 0, pBuffer, Math.Min(f_nMessageLen, Marshal.SizeOf(f_stInfoFeedNCDEXFAOTouchline)));

            Object tagNative = Activator.CreateInstance(f_stInfoFeedNCDEXFAOTouchline.GetType());
            // PtrToStructure builds a managed copy of the layout in the buffer, so nothing read
            // here still points into pBuffer once it is freed two lines below.
            tagNative = Marshal.PtrToStructure(pBuffer, f_stInfoFeedNCDEXFAOTouchline.GetType());
            // Unboxing and assigning through the ref parameter replaces the caller's whole
            // structure; the swaps that follow then work on the caller's storage in place.
            f_stInfoFeedNCDEXFAOTouchline = (TickerPlant_NCDEX.tagInfoFeedNCDEXFAOTouchline)(tagNative);
            Marshal.FreeCoTaskMem(pBuffer);

            // The header is handed to its own overload, so its fields must not also be swapped
            // here, because a second swap would put them back in network order.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNCDEXFAOTouchline.InfoFeedMsgHeader);
            // On a little-endian host a price of 500 arrives as bytes 00 00 01 F4 and is first
            // read as 0xF4010000; NetworkToHostOrder reverses it to 0x000001F4, which is 500. On a
            // big-endian host the call leaves the value unchanged.
            f_stInfoFeedNCDEXFAOTouchline.LastTradedPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.LastTradedPrice));
            f_stInfoFeedNCDEXFAOTouchline.PreviousClosingPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.PreviousClosingPrice));
            f_stInfoFeedNCDEXFAOTouchline.StrikePrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.StrikePrice));
            f_stInfoFeedNCDEXFAOTouchline.TotalTradedQty = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.TotalTradedQty));
            f_stInfoFeedNCDEXFAOTouchline.ExpiryDate = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.ExpiryDate));
            f_stInfoFeedNCDEXFAOTouchline.FTCode = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.FTCode));

            #region Networt to Host Conversions for Best Buy Sell
            // The nested best buy/sell fields are rewritten through the ref variable, so the
            // change lands in the caller's structure and not in a temporary copy.
            f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXBestBuySell.BestBuyOrderPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXBestBuySell.BestBuyOrderPrice));
            f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXBestBuySell.BestBuyOrderQty = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXBestBuySell.BestBuyOrderQty));
            f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXBestBuySell.BestSellOrderPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXBestBuySell.BestSellOrderPrice));
            f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXBestBuySell.BestSellOrderQty = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXBestBuySell.BestSellOrderQty));
            #endregion

            #region Networt To Host Conversion for OHLC
            // Open, high, low and close values get the same 32-bit swap as the top-level prices.
            f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.ClosingPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.ClosingPrice));
            f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.HighPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.HighPrice));
            f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.LowPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.LowPrice));
            f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.OpeningPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.InfoFeedNCDEXOHLC.OpeningPrice));
            #endregion

            // Any field of the structure that is not named in this method keeps the byte order it
            // had on the wire, so a new multi-byte field needs its own line here.
            f_stInfoFeedNCDEXFAOTouchline.ChangeInOI = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.ChangeInOI));
            f_stInfoFeedNCDEXFAOTouchline.NetChangeInOI = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.NetChangeInOI));
            // These two use the 64-bit overload, which reverses all eight bytes; the field type
            // and the cast must stay Int64 together, or the value is decoded from the wrong bytes.
            f_stInfoFeedNCDEXFAOTouchline.CumOIForAllExp = (Int64)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.CumOIForAllExp));
            f_stInfoFeedNCDEXFAOTouchline.CumVolForAllExp = (Int64)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOTouchline.CumVolForAllExp));

            // There is no other return path, so callers always receive 0.
            return 0;
        }

        /// <summary>
        /// Decodes the NCDEX additional-info record in the same steps as the touchline overload:
        /// zero-filled buffer, marshal, header overload, then a swap for each field.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_NCDEX.tagInfoFeedNCDEXFAOAdditionalInfo f_stInfoFeedNCDEXFAOAdditional)
        {
            // Sized from the additional-info layout; message bytes beyond that size are not
            // copied, because the copy length is the smaller of the two sizes.
            IntPtr pBuffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNCDEXFAOAdditional));
            Marshal.Copy(new byte[Marshal.SizeOf(f_stInfoFeedNCDEXFAOAdditional)], 0, pBuffer, Marshal.SizeOf(f_stInfoFeedNCDEXFAOAdditional));
            // copy the bytes from the buffer into unmanaged memory             
            Marshal.Copy(f_btMessage, 0, pBuffer, Math.Min(f_nMessageLen, Marshal.SizeOf(f_stInfoFeedNCDEXFAOAdditional)));

            Object tagNative = Activator.CreateInstance(f_stInfoFeedNCDEXFAOAdditional.GetType());
            tagNative = Marshal.PtrToStructure(pBuffer, f_stInfoFeedNCDEXFAOAdditional.GetType());
            f_stInfoFeedNCDEXFAOAdditional = (TickerPlant_NCDEX.tagInfoFeedNCDEXFAOAdditionalInfo)(tagNative);
            Marshal.FreeCoTaskMem(pBuffer);

            // Header fields are converted only by this call and are skipped in the list below.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNCDEXFAOAdditional.InfoFeedMsgHeader);

            // Each line below swaps one field exactly once; repeating a line for the same field
            // would undo its conversion.
            f_stInfoFeedNCDEXFAOAdditional.ExpiryDate = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.ExpiryDate));
            f_stInfoFeedNCDEXFAOAdditional.FTCode = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.FTCode));
            f_stInfoFeedNCDEXFAOAdditional.StrikePrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.StrikePrice));
            f_stInfoFeedNCDEXFAOAdditional.Week52HighPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.Week52HighPrice));
            f_stInfoFeedNCDEXFAOAdditional.Week52LowPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.Week52LowPrice));
            f_stInfoFeedNCDEXFAOAdditional.LifeTimeHighPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.LifeTimeHighPrice));
            f_stInfoFeedNCDEXFAOAdditional.LifeTimeLowPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.LifeTimeLowPrice));
            f_stInfoFeedNCDEXFAOAdditional.PrevOpenInterest = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.PrevOpenInterest));
            // IPAddress.NetworkToHostOrder has overloads only for 16-, 32- and 64-bit integers, so
            // the double trade values go through this class's NetworkToHostDouble instead.
            f_stInfoFeedNCDEXFAOAdditional.PrevTotalTradeValue = (Double)(NetworkToHostDouble(f_stInfoFeedNCDEXFAOAdditional.PrevTotalTradeValue));
            f_stInfoFeedNCDEXFAOAdditional.PrevTotalTradedQty = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.PrevTotalTradedQty));
            f_stInfoFeedNCDEXFAOAdditional.PrevOpenPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.PrevOpenPrice));
            f_stInfoFeedNCDEXFAOAdditional.PrevHighPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.PrevHighPrice));
            f_stInfoFeedNCDEXFAOAdditional.PrevLowPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.PrevLowPrice));
            f_stInfoFeedNCDEXFAOAdditional.PrevATP = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.PrevATP));
            f_stInfoFeedNCDEXFAOAdditional.PrevWAP = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.PrevWAP));
            f_stInfoFeedNCDEXFAOAdditional.PrevSettlementPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.PrevSettlementPrice));
            f_stInfoFeedNCDEXFAOAdditional.PrevNoOfTrades = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.PrevNoOfTrades));
            f_stInfoFeedNCDEXFAOAdditional.WeekTotalTradedQty = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.WeekTotalTradedQty));
            f_stInfoFeedNCDEXFAOAdditional.WeekClosePrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.WeekClosePrice));
            f_stInfoFeedNCDEXFAOAdditional.WeekHighPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.WeekHighPrice));
            f_stInfoFeedNCDEXFAOAdditional.WeekLowPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.WeekLowPrice));
            f_stInfoFeedNCDEXFAOAdditional.MonthHighPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.MonthHighPrice));
            f_stInfoFeedNCDEXFAOAdditional.MonthLowPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.MonthLowPrice));
            // The weekly trade value is a double as well and takes the same NetworkToHostDouble
            // path.
            f_stInfoFeedNCDEXFAOAdditional.WeekTotalTradeValue = (Double)(NetworkToHostDouble(f_stInfoFeedNCDEXFAOAdditional.WeekTotalTradeValue));
            // AssetToken and Token are swapped like prices; any comparison against them has to
            // happen after this point.
            f_stInfoFeedNCDEXFAOAdditional.AssetToken = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.AssetToken));
            f_stInfoFeedNCDEXFAOAdditional.Token = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.Token));
            f_stInfoFeedNCDEXFAOAdditional.IssueStartDate = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.IssueStartDate));
            f_stInfoFeedNCDEXFAOAdditional.IssueMaturityDate = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.IssueMaturityDate));
            f_stInfoFeedNCDEXFAOAdditional.MinimumLotQuantity = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.MinimumLotQuantity));
            f_stInfoFeedNCDEXFAOAdditional.TickSize = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.TickSize));
            f_stInfoFeedNCDEXFAOAdditional.ExcerciseStartDate = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.ExcerciseStartDate));
            f_stInfoFeedNCDEXFAOAdditional.ExcerciseEndDate = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.ExcerciseEndDate));
            f_stInfoFeedNCDEXFAOAdditional.FirstDeliveryDate = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.FirstDeliveryDate));
            f_stInfoFeedNCDEXFAOAdditional.LastDeliveryDate =  (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.LastDeliveryDate));

            // The two previous-to-previous-day values are plain 32-bit swaps with no offset or
            // scaling applied.
            f_stInfoFeedNCDEXFAOAdditional.PreviousToPreviousDayClose = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.PreviousToPreviousDayClose));
            f_stInfoFeedNCDEXFAOAdditional.PreviousToPreviousDayOI = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.PreviousToPreviousDayOI));

            // The running sums are swapped as Int32, so each one must fit in 32 bits in the wire
            // layout.
            f_stInfoFeedNCDEXFAOAdditional.SumOf19Days = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.SumOf19Days));
            f_stInfoFeedNCDEXFAOAdditional.SumOf49Days = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.SumOf49Days));
            f_stInfoFeedNCDEXFAOAdditional.SumOf99Days = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.SumOf99Days));
            f_stInfoFeedNCDEXFAOAdditional.SumOf199Days = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.SumOf199Days));

            // The gain, loss and sum values that end the list take the same 32-bit swap.
            f_stInfoFeedNCDEXFAOAdditional.PrevAverageGain =(Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.PrevAverageGain));
            f_stInfoFeedNCDEXFAOAdditional.PrevAverageLoss = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.PrevAverageLoss));
            f_stInfoFeedNCDEXFAOAdditional.RSI13Sum = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXFAOAdditional.RSI13Sum));
            // Always returns 0, the same as the other overloads.
            return 0;
        }

        /// <summary>
        /// Decodes an NCDEX index record; besides the byte swaps, its update timestamp is also
        /// shifted by the ticker-plant time-zone offset.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_NCDEX.tagInfoFeedNCDEXIndex f_stInfoFeedNCDEXIndex)
        {
            // The buffer holds exactly one index structure; a shorter message leaves the trailing
            // fields zero.
            IntPtr pBuffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNCDEXIndex));
            Marshal.Copy(new byte[Marshal.SizeOf(f_stInfoFeedNCDEXIndex)], 0, pBuffer, Marshal.SizeOf(f_stInfoFeedNCDEXIndex));
            // copy the bytes from the buffer into unmanaged memory  
            Marshal.Copy(f_btMessage, 0, pBuffer, Math.Min(f_nMessageLen, Marshal.SizeOf(f_stInfoFeedNCDEXIndex)));

            Object tagNative = Activator.CreateInstance(f_stInfoFeedNCDEXIndex.GetType());
            tagNative = Marshal.PtrToStructure(pBuffer, f_stInfoFeedNCDEXIndex.GetType());
            f_stInfoFeedNCDEXIndex = (TickerPlant_NCDEX.tagInfoFeedNCDEXIndex)(tagNative);
            Marshal.FreeCoTaskMem(pBuffer);

            // The header is converted before the body fields, in the same way as the other
            // overloads.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNCDEXIndex.InfoFeedMsgHeader);       

            // The code and the three index prices are plain 32-bit swaps.
            f_stInfoFeedNCDEXIndex.FTCode = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXIndex.FTCode));
            f_stInfoFeedNCDEXIndex.IndexClosePrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXIndex.IndexClosePrice));
            f_stInfoFeedNCDEXIndex.IndexPreviousClosePrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXIndex.IndexPreviousClosePrice));
            f_stInfoFeedNCDEXIndex.IndexPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXIndex.IndexPrice));

            // The timestamp has to be swapped before the offset is added, because adding to the
            // still-reversed value would change the wrong bytes.
            f_stInfoFeedNCDEXIndex.IndexPriceUpdateTimeStamp = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXIndex.IndexPriceUpdateTimeStamp));
            // The offset is added after the swap, so a stored value equals the host-order wire
            // value plus CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET.
            f_stInfoFeedNCDEXIndex.IndexPriceUpdateTimeStamp = (Int32)(f_stInfoFeedNCDEXIndex.IndexPriceUpdateTimeStamp + CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET);

            return 0;
        }

        /// <summary>
        /// Decodes an NCDEX spot-price record, using the same steps as the index overload.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_NCDEX.tagInfoFeedNCDEXSpotPrice f_stInfoFeedNCDEXSpotPrice)
        {
            // The size comes from the spot-price layout; any message bytes beyond it are ignored.
            IntPtr pBuffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNCDEXSpotPrice));
            Marshal.Copy(new byte[Marshal.SizeOf(f_stInfoFeedNCDEXSpotPrice)], 0, pBuffer, Marshal.SizeOf(f_stInfoFeedNCDEXSpotPrice));
            // copy the bytes from the buffer into unmanaged memory     
            Marshal.Copy(f_btMessage, 0, pBuffer, Math.Min(f_nMessageLen, Marshal.SizeOf(f_stInfoFeedNCDEXSpotPrice)));

            Object tagNative = Activator.CreateInstance(f_stInfoFeedNCDEXSpotPrice.GetType());
            tagNative = Marshal.PtrToStructure(pBuffer, f_stInfoFeedNCDEXSpotPrice.GetType());
            f_stInfoFeedNCDEXSpotPrice = (TickerPlant_NCDEX.tagInfoFeedNCDEXSpotPrice)(tagNative);
            Marshal.FreeCoTaskMem(pBuffer);

            // Header conversion is left to the header overload here as well.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNCDEXSpotPrice.InfoFeedMsgHeader);

            // The code and the three prices are swapped once each.
            f_stInfoFeedNCDEXSpotPrice.FTCode = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXSpotPrice.FTCode));
            f_stInfoFeedNCDEXSpotPrice.ClosePrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXSpotPrice.ClosePrice));
            f_stInfoFeedNCDEXSpotPrice.PreviousClosePrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXSpotPrice.PreviousClosePrice));
            f_stInfoFeedNCDEXSpotPrice.SpotPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXSpotPrice.SpotPrice));

            // Swap first, then add the time-zone offset in the next line, in the same order as the
            // index timestamp.
            f_stInfoFeedNCDEXSpotPrice.SpotPriceUpdateTimeStamp = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXSpotPrice.SpotPriceUpdateTimeStamp));
            // Only this timestamp gets the offset; the price fields above are left unshifted.
            f_stInfoFeedNCDEXSpotPrice.SpotPriceUpdateTimeStamp = (Int32)(f_stInfoFeedNCDEXSpotPrice.SpotPriceUpdateTimeStamp + CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET);

            return 0;
        }
        /// <summary>
        /// Reads the message into the wire-layout NOMD touchline type, then writes swapped values
        /// into a separate COMEX touchline target. The NOMD parameter is not ref, so the caller's
        /// argument is never replaced; it only supplies the type and size used for marshaling.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen,TickerPlant_COMEX.tagInfoFeedCOMEXNOMDTouchline f_stInfoFeedCOMEXNOMDTouchline, ref TickerPlant_COMEX.tagInfoFeedCOMEXTouchline f_stInfoFeedCOMEXTouchline)
        {
            // The buffer is sized from the NOMD wire layout, not from the target structure, since
            // that is the layout the bytes are read as.
            IntPtr pBuffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedCOMEXNOMDTouchline));
            Marshal.Copy(new byte[Marshal.SizeOf(f_stInfoFeedCOMEXNOMDTouchline)], 0, pBuffer, Marshal.SizeOf(f_stInfoFeedCOMEXNOMDTouchline));
            // copy the bytes from the buffer into unmanaged memory            
            Marshal.Copy(f_btMessage, 0, pBuffer, Math.Min(f_nMessageLen, Marshal.SizeOf(f_stInfoFeedCOMEXNOMDTouchline)));

            Object tag18Native = Activator.CreateInstance(f_stInfoFeedCOMEXNOMDTouchline.GetType());
            tag18Native = Marshal.PtrToStructure(pBuffer, f_stInfoFeedCOMEXNOMDTouchline.GetType());
            // The decoded NOMD value is assigned only to the local parameter and serves as the
            // source for every assignment below.
            f_stInfoFeedCOMEXNOMDTouchline = (TickerPlant_COMEX.tagInfoFeedCOMEXNOMDTouchline)(tag18Native);
            Marshal.FreeCoTaskMem(pBuffer);

            // The header is converted on the local NOMD copy, then copied into
            // f_stInfoFeedCOMEXTouchline.
            ConvertNetworkToHostMsg(ref f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader);
            // The header is copied whole after its conversion, so the target receives it already
            // in host order.
            f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader = f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader;

            // The wire record carries one flat bid/ask entry, which fills only element 0 of the
            // target's array. That array must already exist with at least one element, or indexing
            // throws; other elements keep their previous values.
            f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[0].AskRate = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.AskRate));
            f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[0].AskVolume = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.AskVolume));
            f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[0].BidRate = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.BidRate));
            f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[0].BidVolume = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.BidVolume));
            f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[0].BidOrder = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.BidOrder));
            f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXBestBidAsk[0].AskOrder = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXBestBidAsk.AskOrder));
            // Each value below is read from the NOMD copy, swapped, and stored in the target, so
            // the NOMD copy itself stays in network order.
            f_stInfoFeedCOMEXTouchline.ContractExpiry = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.ContractExpiry));
            f_stInfoFeedCOMEXTouchline.FTCode = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.FTCode));
            f_stInfoFeedCOMEXTouchline.LastTradedRate = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.LastTradedRate));

            // The last traded time is swapped first, then offset in the next line, following the
            // same rule as the NCDEX timestamps.
            f_stInfoFeedCOMEXTouchline.LastTradedTime = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.LastTradedTime));
            // Adding the offset reads the target field, which already holds the swapped value from
            // the line above.
            f_stInfoFeedCOMEXTouchline.LastTradedTime = (Int32)(f_stInfoFeedCOMEXTouchline.LastTradedTime + CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET);

            f_stInfoFeedCOMEXTouchline.LastTradedVolume = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.LastTradedVolume));
            // Target fields that this method does not assign keep whatever the caller's structure
            // held before.
            f_stInfoFeedCOMEXTouchline.LimitHighPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.LimitHighPrice));
            f_stInfoFeedCOMEXTouchline.LimitLowPrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.LimitLowPrice));
            f_stInfoFeedCOMEXTouchline.NetChange = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.NetChange));
            f_stInfoFeedCOMEXTouchline.OpenInterest = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.OpenInterest));
            f_stInfoFeedCOMEXTouchline.PercentNetChange = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.PercentNetChange));
            f_stInfoFeedCOMEXTouchline.PreviousCloseRate = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.PreviousCloseRate));
            // The multiplier is a double, so it is converted with NetworkToHostDouble rather than
            // an IPAddress overload.
            f_stInfoFeedCOMEXTouchline.PriceMultiplier = (Double)(NetworkToHostDouble(f_stInfoFeedCOMEXNOMDTouchline.PriceMultiplier));
            // SessionIndicator is cast to Int16 on its way into the target, the only 16-bit field
            // assigned in this file.
            f_stInfoFeedCOMEXTouchline.SessionIndicator = (Int16)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.SessionIndicator));
            f_stInfoFeedCOMEXTouchline.StrikePrice = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.StrikePrice));

            // The strike price multiplier takes the same double conversion as PriceMultiplier.
            f_stInfoFeedCOMEXTouchline.StrikePriceMultiplier = (Double)(NetworkToHostDouble(f_stInfoFeedCOMEXNOMDTouchline.StrikePriceMultiplier));
            f_stInfoFeedCOMEXTouchline.TotalVolumeTraded = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.TotalVolumeTraded));
            f_stInfoFeedCOMEXTouchline.VWAP = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.VWAP));
            // The four OHLC rates are copied field by field from the NOMD nested structure into
            // the target's nested structure, each swapped on the way.
            f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.OpenRate = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXOHLC.OpenRate));
            f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.HighRate = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXOHLC.HighRate));
            f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.LowRate = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXOHLC.LowRate));
            f_stInfoFeedCOMEXTouchline.InfoFeedCOMEXOHLC.CloseRate = (Int32)(System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedCOMEXNOMDTouchline.InfoFeedCOMEXOHLC.CloseRate));

            // Returns 0 after filling the target, the same as the other overloads.
            return 0;
        }
    }
}
