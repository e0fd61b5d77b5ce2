/*
 * Turns raw broadcast packets into managed records for three message shapes: a market picture,
 * additional info and an open interest broadcast. Each overload of ConvertNetworkToHostMsg copies
 * the received bytes into a zeroed unmanaged buffer sized to the target type. It then marshals
 * that buffer into the record and reverses the byte order of the numeric fields from network
 * (big-endian) order to host order. Each overload first passes the embedded message header by ref
 * to the header overload of the same method, then swaps the body fields. The result reaches the
 * caller through the ref parameter; the first two overloads return 0 and let exceptions escape,
 * while the open interest overload reports failure as -1.
 */
#region Namespace Inclusions
using System;
using System.Net;
using System.Windows;
using System.Runtime.InteropServices;
#endregion


namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        #region For FO BCAST MkPic
        /// <summary>
        /// Fills the market picture record from f_btMessage, reading at most f_nMessageLen bytes,
        /// then swaps its header, its detail fields, the nested OHLC rates and five best buy/sell
        /// entries into host byte order.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage,
                                             int f_nMessageLen,
                                             ref TickerPlant_USE.tagInfoFeedBCXFAOMarketPictureInfo f_stInfoFeedBCXFAOMarketPictureInfo)
        {
            // Marshal.SizeOf gives the unmanaged size implied by the type's layout attributes, so
            // the buffer matches the wire layout the record describes rather than the managed
            // size.
            int l_nMsgLen = Marshal.SizeOf(typeof(TickerPlant_USE.tagInfoFeedBCXFAOMarketPictureInfo));
            // AllocCoTaskMem does not initialise the memory, which is why the next line overwrites
            // the whole buffer with zeros from a fresh byte array.
            IntPtr l_InputPtr = Marshal.AllocCoTaskMem(l_nMsgLen);
            Marshal.Copy(new byte[l_nMsgLen], 0, l_InputPtr, l_nMsgLen);
            // Copies only what fits: with a 60-byte message and a 200-byte record, 60 bytes are
            // copied and the last 140 stay zero, so missing trailing fields read as 0; with a
            // longer message, bytes past the record size are ignored.
            Marshal.Copy(f_btMessage, 0, l_InputPtr, Math.Min(f_nMessageLen, l_nMsgLen));
            object l_stObject = new object();
            l_stObject = Activator.CreateInstance(f_stInfoFeedBCXFAOMarketPictureInfo.GetType());
            // PtrToStructure copies the buffer into a new managed object field by field, so
            // numbers still carry network byte order until they are swapped below.
            l_stObject = Marshal.PtrToStructure(l_InputPtr, f_stInfoFeedBCXFAOMarketPictureInfo.GetType());
            // Replaces the caller's value through the ref parameter; from here on all swaps act on
            // that value.
            f_stInfoFeedBCXFAOMarketPictureInfo = (TickerPlant_USE.tagInfoFeedBCXFAOMarketPictureInfo)l_stObject;
            // The marshalled record holds its own copy of the data, so the unmanaged buffer can be
            // released before the conversions that follow.
            Marshal.FreeCoTaskMem(l_InputPtr);

            // The header is handled by the overload that takes the header type, so its fields are
            // not repeated here.
            ConvertNetworkToHostMsg(ref(f_stInfoFeedBCXFAOMarketPictureInfo.InfoFeedMsgHeader));
            // NetworkToHostOrder picks its 16, 32 or 64-bit overload from the field type; on a
            // little-endian host a 32-bit value received as bytes 00 00 01 2C reads as 0x2C010000
            // and becomes 300 after the swap, while on a big-endian host it is returned unchanged.
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ScripCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ScripCode);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.FTCode);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.AssetToken = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.AssetToken);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ExpiaryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ExpiaryDate);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.StrikePrice);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.NoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.NoOfTrades);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.TradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.TradedVolume);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.TradedValue = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.TradedValue);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.LastTradeRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.LastTradeRate);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.LastTradeQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.LastTradeQty);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.TotalBuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.TotalBuyQty);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.TotalSellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.TotalSellQty);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.PreviousCloseRate);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ReservedField = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ReservedField);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.LowerCircuitLimit = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.LowerCircuitLimit);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.UpperCircuitLimit = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.UpperCircuitLimit);
            // The open, low, high and close rates sit in a nested OHLC record inside the detail,
            // so each one is swapped through that nested path.
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.InfoFeedBCXFAOOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.InfoFeedBCXFAOOHLC.OpenRate);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.InfoFeedBCXFAOOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.InfoFeedBCXFAOOHLC.LowRate);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.InfoFeedBCXFAOOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.InfoFeedBCXFAOOHLC.HighRate);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.InfoFeedBCXFAOOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.InfoFeedBCXFAOOHLC.CloseRate);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.WeightedAverage = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.WeightedAverage);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.MarketType = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.MarketType);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.SessionNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.SessionNumber);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.SessionNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.SessionNumber);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ReserveField2 = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ReserveField2);
            // NumOfPricePoint is swapped like the other counts, but the loop below does not read
            // it; it always converts five entries.
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.NumOfPricePoint = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.NumOfPricePoint);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.SessionNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.SessionNumber);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ReservedField3 = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ReservedField3);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.IndicativeEquilibriumPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.IndicativeEquilibriumPrice);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.IndicativeEquilibriumQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.IndicativeEquilibriumQty);

            // Requires BestBuySell to hold at least five entries, since the bound is fixed at 5;
            // entries beyond the received bytes were zeroed earlier and stay zero after swapping.
            for (int l_i = 0; l_i < 5; l_i++)
            {
                // Each of the six numeric members of one price level is swapped, covering
                // quantity, rate and order count on both the buy and the sell side.
                f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[l_i].BuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[l_i].BuyQty);
                f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[l_i].BuyRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[l_i].BuyRate);
                f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[l_i].SellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[l_i].SellQty);
                f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[l_i].SellRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[l_i].SellRate);
                f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[l_i].NoOfBuyAtPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[l_i].NoOfBuyAtPrice);
                f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[l_i].NoOfAskAtPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[l_i].NoOfAskAtPrice);
            }

            // Returns 0 whenever the method finishes; any failure during copying or marshalling
            // surfaces as an exception to the caller instead of a code.
            return 0;
        }
        #endregion

        #region For FO BCAST Additional Info
        /// <summary>
        /// Same copy, marshal and swap sequence as the market picture overload, but the numeric
        /// fields of the additional info record sit directly on the record instead of inside a
        /// nested detail.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage,
                                             int f_nMessageLen,
                                             ref TickerPlant_USE.tagInfoFeedBCXFAOAdditionalInfo f_stInfoFeedUSEAdditionalInfo)
        {
            int l_nMsgLen = Marshal.SizeOf(typeof(TickerPlant_USE.tagInfoFeedBCXFAOAdditionalInfo));
            IntPtr l_InputPtr = Marshal.AllocCoTaskMem(l_nMsgLen);
            Marshal.Copy(new byte[l_nMsgLen], 0, l_InputPtr, l_nMsgLen);
            // As above, a message shorter than the record leaves the remaining fields at zero, and
            // extra message bytes past the record size are not read.
            Marshal.Copy(f_btMessage, 0, l_InputPtr, Math.Min(f_nMessageLen, l_nMsgLen));
            object l_stObject = new object();
            l_stObject = Activator.CreateInstance(f_stInfoFeedUSEAdditionalInfo.GetType());
            l_stObject = Marshal.PtrToStructure(l_InputPtr, f_stInfoFeedUSEAdditionalInfo.GetType());
            // The freshly marshalled record replaces whatever the caller passed in, so values held
            // before the call are not merged with the message.
            f_stInfoFeedUSEAdditionalInfo = (TickerPlant_USE.tagInfoFeedBCXFAOAdditionalInfo)l_stObject;
            Marshal.FreeCoTaskMem(l_InputPtr);

            // The header goes through its own overload before any body field is touched.
            ConvertNetworkToHostMsg(ref(f_stInfoFeedUSEAdditionalInfo.InfoFeedMsgHeader));
            // Only the fields named from here down are swapped; any other field of the record
            // keeps the byte order in which it arrived.
            f_stInfoFeedUSEAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.FTCode);
            f_stInfoFeedUSEAdditionalInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.ExpiryDate);
            f_stInfoFeedUSEAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.StrikePrice);
            f_stInfoFeedUSEAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.MonthHighPrice);
            f_stInfoFeedUSEAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.MonthLowPrice);
            f_stInfoFeedUSEAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.PrevATP);
            f_stInfoFeedUSEAdditionalInfo.PrevClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.PrevClosePrice);
            f_stInfoFeedUSEAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.PrevLowPrice);
            f_stInfoFeedUSEAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.PrevLTP);
            f_stInfoFeedUSEAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedUSEAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedUSEAdditionalInfo.PrevSettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.PrevSettlementPrice);
            f_stInfoFeedUSEAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.PrevWAP);
            f_stInfoFeedUSEAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.WeekHighPrice);
            f_stInfoFeedUSEAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.WeekClosePrice);
            f_stInfoFeedUSEAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.WeekLowPrice);
            f_stInfoFeedUSEAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.Week52HighPrice);
            f_stInfoFeedUSEAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.Week52LowPrice);
            f_stInfoFeedUSEAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedUSEAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedUSEAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.PrevHighPrice);
            f_stInfoFeedUSEAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedUSEAdditionalInfo.PrevTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.PrevTotalTradedQty);
            f_stInfoFeedUSEAdditionalInfo.AssetToken = IPAddress.NetworkToHostOrder(f_stInfoFeedUSEAdditionalInfo.AssetToken);            
            // Returns 0 after the last swap; as with the market picture overload, exceptions are
            // not caught here.
            return 0;
        }
        #endregion

        #region For FO BcastOpen Interest
        /// <summary>
        /// Converts an open interest broadcast in the same way as the other overloads, but wraps
        /// the whole sequence so that errors become a return code instead of an exception.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage,
                                             int f_nMessageLen,
                                             ref TickerPlant_USE.tagInfoFeedBCXFAOOpenInterestBroadCastInfo f_stInfoFeedBCXFAOOpenInterestBroadCast)
        {
            // Any exception from marshalling or conversion is caught below, and the method then
            // returns -1.
            try
            {
                int l_nMsgLen = Marshal.SizeOf(typeof(TickerPlant_USE.tagInfoFeedBCXFAOOpenInterestBroadCastInfo));
                IntPtr l_InputPtr = Marshal.AllocCoTaskMem(l_nMsgLen);
                // Zeroing happens before the inner try, so the buffer is fully initialised before
                // any message bytes are copied in.
                Marshal.Copy(new byte[l_nMsgLen], 0, l_InputPtr, l_nMsgLen);
                // The inner try/finally ties the lifetime of the unmanaged buffer to the copy and
                // marshal steps only.
                try
                {
                // Copies min(f_nMessageLen, record size) bytes; for example, a 30-byte message
                // into a 48-byte record leaves the last 18 bytes zero.
                Marshal.Copy(f_btMessage, 0, l_InputPtr, Math.Min(f_nMessageLen, l_nMsgLen));
                object l_stObject = new object();
                l_stObject = Activator.CreateInstance(f_stInfoFeedBCXFAOOpenInterestBroadCast.GetType());
                l_stObject = Marshal.PtrToStructure(l_InputPtr, f_stInfoFeedBCXFAOOpenInterestBroadCast.GetType());
                f_stInfoFeedBCXFAOOpenInterestBroadCast = (TickerPlant_USE.tagInfoFeedBCXFAOOpenInterestBroadCastInfo)l_stObject;
                }
                finally
                {
                // Runs whether or not the copy or marshal step threw, for example when
                // Marshal.Copy rejects a null f_btMessage, so the buffer is released on both paths
                // before the outer catch sees the exception.
                Marshal.FreeCoTaskMem(l_InputPtr);
                }

                // Header conversion and the body swaps run after the buffer is freed, since they
                // work only on the managed record.
                ConvertNetworkToHostMsg(ref(f_stInfoFeedBCXFAOOpenInterestBroadCast.InfoFeedMsgHeader));
                // The numeric fields live in the nested OpenInterestBroadCast record, so each swap
                // goes through that member and writes back into the caller's value.
                f_stInfoFeedBCXFAOOpenInterestBroadCast.OpenInterestBroadCast.ScripCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOOpenInterestBroadCast.OpenInterestBroadCast.ScripCode);
                f_stInfoFeedBCXFAOOpenInterestBroadCast.OpenInterestBroadCast.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOOpenInterestBroadCast.OpenInterestBroadCast.FTCode);
                f_stInfoFeedBCXFAOOpenInterestBroadCast.OpenInterestBroadCast.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOOpenInterestBroadCast.OpenInterestBroadCast.ExpiryDate);
                f_stInfoFeedBCXFAOOpenInterestBroadCast.OpenInterestBroadCast.AssetToken = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOOpenInterestBroadCast.OpenInterestBroadCast.AssetToken);
                f_stInfoFeedBCXFAOOpenInterestBroadCast.OpenInterestBroadCast.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOOpenInterestBroadCast.OpenInterestBroadCast.StrikePrice);
                f_stInfoFeedBCXFAOOpenInterestBroadCast.OpenInterestBroadCast.OpenInterestQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOOpenInterestBroadCast.OpenInterestBroadCast.OpenInterestQty);
                f_stInfoFeedBCXFAOOpenInterestBroadCast.OpenInterestBroadCast.OpenInterestValue = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOOpenInterestBroadCast.OpenInterestBroadCast.OpenInterestValue);
                // The change in open interest goes through the same swap, so a negative change
                // received as big-endian bytes comes out as the same negative number in host
                // order.
                f_stInfoFeedBCXFAOOpenInterestBroadCast.OpenInterestBroadCast.OpenInterestchg = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAOOpenInterestBroadCast.OpenInterestBroadCast.OpenInterestchg);

                // Success returns 0, in line with the other two overloads.
                return 0;
            }
            catch (Exception l_e)
            {
                // When -1 is returned after the marshalled record has already been assigned, the
                // caller's value may be replaced and only partly swapped, so callers should not
                // use it after a failure.
                return -1;
            }
        }
        #endregion
    }
}
