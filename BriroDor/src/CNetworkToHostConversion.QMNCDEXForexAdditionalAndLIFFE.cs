/*
 * Four overloads of ConvertNetworkToHostMsg turn a received byte buffer into one of four record
 * structs whose numbers are in host byte order. Each one follows the same path: allocate an
 * unmanaged block the marshaled size of the struct, zero it, copy in at most that many message
 * bytes, marshal the block into a new struct that replaces the caller's ref argument, and free the
 * block. It then hands the header to the header overload of ConvertNetworkToHostMsg and swaps
 * every other numeric field one at a time, sending integers through IPAddress.NetworkToHostOrder
 * and the fields given to NetworkToHostDouble through that helper. Some time stamps also get
 * CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET added after their swap, and every overload shown
 * returns 0.
 */
using System;
using TickerPlant_Common;
using SelveLor;

namespace BriroDor
{
    using TickerPlant_QueryModule;
    using TickerPlant_INTL_FOREX;
    using TickerPlant_TPContributors;
    using TickerPlant_LIFFE;

    partial class CNetworkToHostConversion
    {
        /// <summary>
        /// Fills f_stInfoFeedQMNCDEXFAOInfo from the start of f_btMessage, then swaps the header,
        /// the nested record's fields, NoOfRecords and up to 5000 ConditionMeetArray entries.
        /// f_btMessage must hold at least Math.Min(f_nMessageLen, struct size) bytes, or the copy
        /// throws. A negative f_nMessageLen also makes the copy throw. The caller's struct is
        /// replaced as a whole, so nothing from its old value survives.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen,
                              ref TickerPlant_QueryModule.tagInfoFeedQMNCDEXFAOInfo
                                  f_stInfoFeedQMNCDEXFAOInfo)
        {
            // Marshal.SizeOf gives the size of the unmanaged layout that PtrToStructure reads
            // below, so both the allocation and the copy limit use it rather than any managed
            // size.
            int nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(
                    new tagInfoFeedQMNCDEXFAOInfo());
            // AllocCoTaskMem returns uninitialised memory, which is why the zeroing copy must run
            // before the partial message copy and not after it.
            IntPtr ptrUnmanagedData = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(
                nStructSize);
            // Zero the block so any part the message does not cover reads as zero.
            System.Runtime.InteropServices.Marshal.Copy(
                new byte[nStructSize], 0, ptrUnmanagedData, nStructSize);


            // Copy the array to unmanaged memory.
            System.Runtime.InteropServices.Marshal.Copy(
                f_btMessage, 0, ptrUnmanagedData, Math.Min(f_nMessageLen, nStructSize));


            Object temp = System.Activator.CreateInstance(
                                  f_stInfoFeedQMNCDEXFAOInfo.GetType());
            // PtrToStructure reads the whole block as the runtime type of the ref argument and
            // returns a boxed copy. Because the block was zeroed first, a short message leaves the
            // trailing fields at zero. For example, if the struct marshals to 64 bytes, a 40-byte
            // message fills bytes 0 to 39 and bytes 40 to 63 read as zero, while a 100-byte
            // message contributes only its first 64 bytes.
            temp = System.Runtime.InteropServices.Marshal.PtrToStructure(ptrUnmanagedData,
                                        f_stInfoFeedQMNCDEXFAOInfo.GetType());
            // The unboxing cast replaces the caller's struct. The data now lives in managed
            // memory, so the block can be freed next, but freeing it before PtrToStructure had run
            // would read released memory.
            f_stInfoFeedQMNCDEXFAOInfo =
              (TickerPlant_QueryModule.tagInfoFeedQMNCDEXFAOInfo)temp;

            // Free the unmanaged memory.
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrUnmanagedData);

            // The header field is passed by ref, so the header overload changes it inside the
            // caller's struct in place, without a copy that would then have to be stored back.
            ConvertNetworkToHostMsg(ref f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.InfoFeedMsgHeader);
            // Each field is swapped exactly once, because swapping it a second time would restore
            // network order; a new field needs one such line and must not be listed twice. On a
            // little-endian host an Int32 received as bytes 00 00 01 2C first reads as 0x2C010000
            // and becomes 300 after the swap.
            f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.FTCode);
            f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.ContractType = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.ContractType);
            f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.ExpiryDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.ExpiryDate);
            f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.StrikePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.StrikePrice);
            f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.ClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.ClosePrice);
            f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.PreviousClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.PreviousClosePrice);
            f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.Volume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.Volume);
            f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.OpenInterest = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.OpenInterest);

            // NoOfRecords has to be swapped before the loop uses it as a bound. Left in wire
            // order, a count of 3 would read as 0x03000000 on a little-endian host and run the
            // loop all the way to its cap.
            f_stInfoFeedQMNCDEXFAOInfo.NoOfRecords = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCDEXFAOInfo.NoOfRecords);

            // Only the first NoOfRecords entries are converted, and never more than 5000 whatever
            // the count says, so entries past the count stay in wire order. NoOfRecords is a
            // signed integer after the swap, so a zero or negative count runs no iterations. A
            // count of 3 converts entries 0, 1 and 2.
            for (int i = 0; ((i < f_stInfoFeedQMNCDEXFAOInfo.NoOfRecords) &&
                             (i < 5000)); i++)
            {
                // Each entry is replaced in place with its host-order value, through the array
                // that the struct holds.
                f_stInfoFeedQMNCDEXFAOInfo.ConditionMeetArray[i] =
                     System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCDEXFAOInfo.ConditionMeetArray[i]);
            } // end of - FOR - loop

            // The return value reports no failure. A short or malformed message yields zeroed or
            // unconverted fields, not an error code.
            return 0;
        } // end of - ConvertNetworkToHostMsg - function.

        /// <summary>
        /// Takes the same unmarshal-and-swap path for the international FOREX
        /// additional-information struct. It covers the header, FTCode, PriceMultiplier, the
        /// previous-session, week, month, 52-week and lifetime figures, and last the two 52-week
        /// time stamps, which are swapped and then shifted by the time-zone offset.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen,
                              ref TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXAdditionalInfo
                                  f_stInfoFeedIntlFOREXAdditionalInfo)
        {
            // The size comes from a default instance of the same struct type, so any layout change
            // in that struct changes both the allocation and the copy limit.
            int nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(
                    new TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXAdditionalInfo());
            IntPtr ptrUnmanagedData = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(
                nStructSize);
            // Zeroing keeps fields beyond f_nMessageLen at zero instead of leftover memory, and
            // zero stays zero under every byte swap below.
            System.Runtime.InteropServices.Marshal.Copy(
                new byte[nStructSize], 0, ptrUnmanagedData, nStructSize);

            // Copy the array to unmanaged memory.
            System.Runtime.InteropServices.Marshal.Copy(
                f_btMessage, 0, ptrUnmanagedData, Math.Min(f_nMessageLen, nStructSize));


            Object temp = System.Activator.CreateInstance(
                                    f_stInfoFeedIntlFOREXAdditionalInfo.GetType());
            // The struct type is taken from the ref argument's runtime type. For a struct this
            // equals the declared type, so the cast below succeeds.
            temp = System.Runtime.InteropServices.Marshal.PtrToStructure(ptrUnmanagedData,
                                          f_stInfoFeedIntlFOREXAdditionalInfo.GetType());
            f_stInfoFeedIntlFOREXAdditionalInfo =
              (TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXAdditionalInfo)temp;

            // Free the unmanaged memory.
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrUnmanagedData);
            // The header goes to the header overload first, by ref, in the same way as in the
            // QMNCDEX overload.
            ConvertNetworkToHostMsg(ref f_stInfoFeedIntlFOREXAdditionalInfo.InfoFeedMsgHeader);

            f_stInfoFeedIntlFOREXAdditionalInfo.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.FTCode);

            // IPAddress.NetworkToHostOrder has only short, int and long overloads, so
            // PriceMultiplier and the trade-value fields are routed through NetworkToHostDouble
            // instead.
            f_stInfoFeedIntlFOREXAdditionalInfo.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedIntlFOREXAdditionalInfo.PriceMultiplier);

            // The previous-session prices and counts below are integer fields, each swapped once
            // in place.
            f_stInfoFeedIntlFOREXAdditionalInfo.PrevLTP = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.PrevLTP);
            f_stInfoFeedIntlFOREXAdditionalInfo.PrevOpenPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedIntlFOREXAdditionalInfo.PrevHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.PrevHighPrice);
            f_stInfoFeedIntlFOREXAdditionalInfo.PrevLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.PrevLowPrice);
            f_stInfoFeedIntlFOREXAdditionalInfo.PrevClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.PrevClosePrice);

            f_stInfoFeedIntlFOREXAdditionalInfo.PrevNoOfTrades = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedIntlFOREXAdditionalInfo.PrevTotalTradedQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.PrevTotalTradedQty);
            // PrevTotalTradeValue goes through NetworkToHostDouble like PriceMultiplier, while the
            // traded quantity beside it stays on the integer swap.
            f_stInfoFeedIntlFOREXAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedIntlFOREXAdditionalInfo.PrevTotalTradeValue);

            f_stInfoFeedIntlFOREXAdditionalInfo.WeekTotalTradedQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.WeekTotalTradedQty);
            f_stInfoFeedIntlFOREXAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedIntlFOREXAdditionalInfo.WeekTotalTradeValue);
            f_stInfoFeedIntlFOREXAdditionalInfo.WeekClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.WeekClosePrice);
            f_stInfoFeedIntlFOREXAdditionalInfo.WeekHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.WeekHighPrice);
            f_stInfoFeedIntlFOREXAdditionalInfo.WeekLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.WeekLowPrice);

            f_stInfoFeedIntlFOREXAdditionalInfo.MonthHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.MonthHighPrice);
            f_stInfoFeedIntlFOREXAdditionalInfo.MonthLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.MonthLowPrice);

            f_stInfoFeedIntlFOREXAdditionalInfo.Week52HighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.Week52HighPrice);
            f_stInfoFeedIntlFOREXAdditionalInfo.Week52LowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.Week52LowPrice);

            f_stInfoFeedIntlFOREXAdditionalInfo.LifeTimeHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedIntlFOREXAdditionalInfo.LifeTimeLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.LifeTimeLowPrice);

            // The time stamps are swapped before the offset is added. Adding to the wire-order
            // value and swapping afterwards would scramble the result.
            f_stInfoFeedIntlFOREXAdditionalInfo.Week52HighMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.Week52HighMsgTimeStamp);
            f_stInfoFeedIntlFOREXAdditionalInfo.Week52LowMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXAdditionalInfo.Week52LowMsgTimeStamp);

            // The offset is added once after the swap, so a swapped stamp s is stored as s +
            // offset. Converting the same struct again would add the offset twice as well as
            // reverse the bytes back. In the default unchecked context the addition wraps instead
            // of throwing on overflow.
            f_stInfoFeedIntlFOREXAdditionalInfo.Week52HighMsgTimeStamp = f_stInfoFeedIntlFOREXAdditionalInfo.Week52HighMsgTimeStamp + CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
            f_stInfoFeedIntlFOREXAdditionalInfo.Week52LowMsgTimeStamp = f_stInfoFeedIntlFOREXAdditionalInfo.Week52LowMsgTimeStamp + CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;

            // Returns 0 whatever the message contained.
            return 0;
        } // end of - ConvertNetworkToHostMsg - function.

        /// <summary>
        /// Mirrors the international FOREX overload field for field on the contributors' FOREX
        /// struct, including the NetworkToHostDouble fields and the offset on the two 52-week time
        /// stamps. The two overloads share no code, so a field added to either struct has to be
        /// handled in its own overload.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen,
                              ref TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXAdditionalInfo
                                  f_stInfoFeedTPContributorsFOREXAdditionalInfo)
        {
            // The size and the zeroed block follow the same rules as in the other overloads: the
            // copy is limited to the struct size, and any part the message does not cover reads as
            // zero.
            int nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(
                    new TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXAdditionalInfo());
            IntPtr ptrUnmanagedData = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(
                nStructSize);
            System.Runtime.InteropServices.Marshal.Copy(
                new byte[nStructSize], 0, ptrUnmanagedData, nStructSize);

            // Copy the array to unmanaged memory.
            System.Runtime.InteropServices.Marshal.Copy(
                f_btMessage, 0, ptrUnmanagedData, Math.Min(f_nMessageLen, nStructSize));


            Object temp = System.Activator.CreateInstance(
                                    f_stInfoFeedTPContributorsFOREXAdditionalInfo.GetType());
            temp = System.Runtime.InteropServices.Marshal.PtrToStructure(ptrUnmanagedData,
                                          f_stInfoFeedTPContributorsFOREXAdditionalInfo.GetType());
            f_stInfoFeedTPContributorsFOREXAdditionalInfo =
              (TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXAdditionalInfo)temp;

            // Free the unmanaged memory.
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrUnmanagedData);
            // The header is converted by ref before the record's own fields, as in the other
            // overloads.
            ConvertNetworkToHostMsg(ref f_stInfoFeedTPContributorsFOREXAdditionalInfo.InfoFeedMsgHeader);

            f_stInfoFeedTPContributorsFOREXAdditionalInfo.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.FTCode);
            // PriceMultiplier is converted by the double helper here, as in the international
            // FOREX struct.
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedTPContributorsFOREXAdditionalInfo.PriceMultiplier);

            f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevLTP = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevLTP);
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevOpenPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevHighPrice);
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevLowPrice);
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevClosePrice);
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevNoOfTrades = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevTotalTradedQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevTotalTradedQty);
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedTPContributorsFOREXAdditionalInfo.PrevTotalTradeValue);

            f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekTotalTradedQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekTotalTradedQty);
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekTotalTradeValue);
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekClosePrice);
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekHighPrice);
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.WeekLowPrice);
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.MonthHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.MonthHighPrice);
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.MonthLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.MonthLowPrice);

            f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52HighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52HighPrice);
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52LowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52LowPrice);
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.LifeTimeHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.LifeTimeLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.LifeTimeLowPrice);

            // Both 52-week time stamps are swapped first so that the offset added next applies to
            // host-order values.
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52HighMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52HighMsgTimeStamp);
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52LowMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52LowMsgTimeStamp);

            // The same single offset is added to both stamps, so repeating the conversion on one
            // struct would shift them twice.
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52HighMsgTimeStamp = f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52HighMsgTimeStamp + CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
            f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52LowMsgTimeStamp = f_stInfoFeedTPContributorsFOREXAdditionalInfo.Week52LowMsgTimeStamp + CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;

            // Returns 0, just like the other overloads.
            return 0;
        } // end of - ConvertNetworkToHostMsg - function.

        /// <summary>
        /// Unmarshals the LIFFE touchline struct in the same way, then swaps five bid/ask entries,
        /// the two multipliers, the contract and strike fields, the net changes, the last-trade
        /// figures, open interest, previous close, the OHLC sub-struct and the settlement fields.
        /// Only LastTradedTime receives the time-zone offset.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen,
                             ref TickerPlant_LIFFE.tagInfoFeedLIFFETouchline
                                 f_stInfoFeedLIFFETouchline)
        {
            int nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(
                    new TickerPlant_LIFFE.tagInfoFeedLIFFETouchline());
            IntPtr ptrUnmanagedData = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(
                nStructSize);
            System.Runtime.InteropServices.Marshal.Copy(
                new byte[nStructSize], 0, ptrUnmanagedData, nStructSize);

            // Copy the array to unmanaged memory.
            System.Runtime.InteropServices.Marshal.Copy(
                f_btMessage, 0, ptrUnmanagedData, Math.Min(f_nMessageLen, nStructSize));


            Object temp = System.Activator.CreateInstance(
                                    f_stInfoFeedLIFFETouchline.GetType());
            temp = System.Runtime.InteropServices.Marshal.PtrToStructure(ptrUnmanagedData,
                                          f_stInfoFeedLIFFETouchline.GetType());
            f_stInfoFeedLIFFETouchline =
              (TickerPlant_LIFFE.tagInfoFeedLIFFETouchline)temp;

            // Free the unmanaged memory.
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrUnmanagedData);
            // The header is converted through its own overload before the touchline fields.
            ConvertNetworkToHostMsg(ref f_stInfoFeedLIFFETouchline.InfoFeedMsgHeader);

            // The bound is fixed at 5 rather than read from the message, so all five entries are
            // swapped even when a short message left the later ones at zero, which a swap keeps at
            // zero.
            for (int i = 0; i < 5; i++)
            {
                // Assigning through InfoFeedLIFFEBestBidAsk[i] updates the stored entry directly,
                // because an array element is a variable. Each of the entry's four fields gets its
                // own swap.
                f_stInfoFeedLIFFETouchline.InfoFeedLIFFEBestBidAsk[i].AskRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.InfoFeedLIFFEBestBidAsk[i].AskRate);
                f_stInfoFeedLIFFETouchline.InfoFeedLIFFEBestBidAsk[i].AskVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.InfoFeedLIFFEBestBidAsk[i].AskVolume);
                f_stInfoFeedLIFFETouchline.InfoFeedLIFFEBestBidAsk[i].BidRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.InfoFeedLIFFEBestBidAsk[i].BidRate);
                f_stInfoFeedLIFFETouchline.InfoFeedLIFFEBestBidAsk[i].BidVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.InfoFeedLIFFEBestBidAsk[i].BidVolume);
            }

            // In this struct PriceMultiplier and StrikePriceMultiplier go through
            // IPAddress.NetworkToHostOrder, so here they are integer fields, unlike
            // PriceMultiplier in the FOREX structs.
            f_stInfoFeedLIFFETouchline.PriceMultiplier = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.PriceMultiplier);
            f_stInfoFeedLIFFETouchline.StrikePriceMultiplier = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.StrikePriceMultiplier);

            // ContractExpiry and SettlementDate get only a byte swap and no time-zone offset,
            // unlike LastTradedTime.
            f_stInfoFeedLIFFETouchline.ContractExpiry = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.ContractExpiry);
            f_stInfoFeedLIFFETouchline.StrikePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.StrikePrice);

            // PercentNetChange and NetChange are swapped as integers like the rates around them.
            f_stInfoFeedLIFFETouchline.PercentNetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.PercentNetChange);
            f_stInfoFeedLIFFETouchline.NetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.NetChange);

            f_stInfoFeedLIFFETouchline.LastTradedRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.LastTradedRate);
            f_stInfoFeedLIFFETouchline.LastTradedVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.LastTradedVolume);
            // LastTradedTime is swapped before the offset is added, for the same reason as the
            // FOREX time stamps.
            f_stInfoFeedLIFFETouchline.LastTradedTime = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.LastTradedTime);
            // With a swapped time t, the stored value becomes t + TICKERPLANT_TIME_ZONE_OFFSET.
            // This is the only field in this overload that gets the offset.
            f_stInfoFeedLIFFETouchline.LastTradedTime = f_stInfoFeedLIFFETouchline.LastTradedTime + CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
            f_stInfoFeedLIFFETouchline.TotalVolumeTraded = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.TotalVolumeTraded);
            f_stInfoFeedLIFFETouchline.OpenInterest = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.OpenInterest);
            f_stInfoFeedLIFFETouchline.PreviousCloseRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.PreviousCloseRate);

            // Open High Low Close Rate
            f_stInfoFeedLIFFETouchline.InfoFeedLIFFEOHLC.OpenRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.InfoFeedLIFFEOHLC.OpenRate);
            // The OHLC values live in the nested InfoFeedLIFFEOHLC field, so each one is swapped
            // through that path and OpenRate is handled just before them.
            f_stInfoFeedLIFFETouchline.InfoFeedLIFFEOHLC.HighRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.InfoFeedLIFFEOHLC.HighRate);
            f_stInfoFeedLIFFETouchline.InfoFeedLIFFEOHLC.LowRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.InfoFeedLIFFEOHLC.LowRate);
            f_stInfoFeedLIFFETouchline.InfoFeedLIFFEOHLC.CloseRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.InfoFeedLIFFEOHLC.CloseRate);

            // The settlement fields are the last ones swapped, and any field not listed in this
            // overload stays in wire order.
            f_stInfoFeedLIFFETouchline.SettlementPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.SettlementPrice);
            f_stInfoFeedLIFFETouchline.SettlementDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFETouchline.SettlementDate);

            // Returns 0 as well, and the converted struct reaches the caller through the ref
            // argument.
            return 0;
        } // end of - ConvertNetworkToHostMsg - function.

    } // end of - CNetworkToHostConversion - class
} // end of - BriroDor - namespace
