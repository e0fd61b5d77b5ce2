/*
 * Turns a received byte buffer into one of five fixed-layout feed structs (CME additional info,
 * Bursa Malaysia touchline and additional info, and two query-module result sets) and then
 * converts each multi-byte numeric field from network byte order to host byte order. Every
 * overload follows the same path: it allocates an unmanaged block the size of the struct's
 * marshalled layout, zero-fills it, copies in at most that many message bytes, and marshals the
 * block into the caller's struct. It then frees the block and swaps the fields in place. The
 * nested message header is handled by the ConvertNetworkToHostMsg overload that takes the header
 * by reference, and doubles go through NetworkToHostDouble. Every overload returns 0.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Net;
using TickerPlant_Common;


namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        /// <summary>
        /// Fills the CME additional-info struct from the raw message and swaps its header, integer
        /// fields and two double fields into host order; whatever the struct held before the call
        /// is replaced.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_CME.tagInfoFeedCMEAdditionalInfo f_stInfoFeedCMEAdditionalInfo)
        {
            // Marshal.SizeOf measures the unmanaged layout declared for the struct, which is the
            // layout the wire bytes are copied into; it can differ from the struct's managed size.
            int nStructSize = Marshal.SizeOf(new TickerPlant_CME.tagInfoFeedCMEAdditionalInfo());
            IntPtr shptr = Marshal.AllocCoTaskMem(nStructSize);
            // AllocCoTaskMem returns uninitialised memory, so the block is zeroed first; with a
            // 40-byte message and a 100-byte struct, bytes 40 to 99 then read as zero instead of
            // leftover memory.
            Marshal.Copy(new byte[nStructSize], 0, shptr, nStructSize);

            // Math.Min stops a longer message from writing past the end of the block; extra bytes
            // are ignored. A length larger than the array, or a negative one, makes Marshal.Copy
            // throw.
            Marshal.Copy(f_btMessage, 0, shptr, Math.Min(f_nMessageLen, nStructSize));

            object objRetParam = Activator.CreateInstance(f_stInfoFeedCMEAdditionalInfo.GetType());

            // PtrToStructure builds a new boxed struct from the block, laid out by the struct's
            // marshalling attributes, with all numbers still in network byte order.
            objRetParam = Marshal.PtrToStructure(shptr, f_stInfoFeedCMEAdditionalInfo.GetType());

            // Unboxing replaces the caller's whole struct, so the swaps below run on freshly read
            // network-order data exactly once; running them twice would restore the original byte
            // order.
            f_stInfoFeedCMEAdditionalInfo = (TickerPlant_CME.tagInfoFeedCMEAdditionalInfo)objRetParam;

            // The struct now holds its own copy of the data, so the unmanaged block can be
            // released before the field conversion starts.
            Marshal.FreeCoTaskMem(shptr);

            // The nested header is converted by its own overload, so this method only swaps the
            // fields that belong to the body.
            ConvertNetworkToHostMsg(ref f_stInfoFeedCMEAdditionalInfo.InfoFeedMsgHeader);

            // Each assignment reverses the field in place using the NetworkToHostOrder overload
            // that matches its integer width; on a little-endian host a four-byte value sent as 00
            // 00 00 01 reads as 16777216 until swapped back to 1. A field added to the struct
            // stays in network order unless a line is added here.
            f_stInfoFeedCMEAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.FTCode);
            f_stInfoFeedCMEAdditionalInfo.ContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.ContractExpiry);
            f_stInfoFeedCMEAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedCMEAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedCMEAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.MonthHighPrice);
            f_stInfoFeedCMEAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.MonthLowPrice);
            f_stInfoFeedCMEAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.PrevATP);
            f_stInfoFeedCMEAdditionalInfo.PrevClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.PrevClosePrice);
            f_stInfoFeedCMEAdditionalInfo.PreviousHighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.PreviousHighRate);
            f_stInfoFeedCMEAdditionalInfo.PreviousLowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.PreviousLowRate);
            f_stInfoFeedCMEAdditionalInfo.PreviousOpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.PreviousOpenRate);
            f_stInfoFeedCMEAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.PrevLTP);
            f_stInfoFeedCMEAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedCMEAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedCMEAdditionalInfo.PrevSettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.PrevSettlementPrice);
            // IPAddress has no overload for double, so the two trade-value totals are converted by
            // NetworkToHostDouble instead.
            f_stInfoFeedCMEAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedCMEAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedCMEAdditionalInfo.PrevTotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.PrevTotalVolumeTraded);
            f_stInfoFeedCMEAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.PrevWAP);
            f_stInfoFeedCMEAdditionalInfo.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.PriceMultiplier);
            f_stInfoFeedCMEAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.StrikePrice);
            f_stInfoFeedCMEAdditionalInfo.StrikePriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.StrikePriceMultiplier);
            f_stInfoFeedCMEAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.Week52HighPrice);
            f_stInfoFeedCMEAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.Week52LowPrice);
            f_stInfoFeedCMEAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.WeekClosePrice);
            f_stInfoFeedCMEAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.WeekHighPrice);
            f_stInfoFeedCMEAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.WeekLowPrice);
            f_stInfoFeedCMEAdditionalInfo.WeekTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedCMEAdditionalInfo.WeekTotalTradedQty);
            f_stInfoFeedCMEAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedCMEAdditionalInfo.WeekTotalTradeValue);

            // The result is 0 even when the message was shorter than the struct, so a caller
            // cannot tell from the return value that trailing fields were zero-filled.
            return 0;
        }

        /// <summary>
        /// Fills the Bursa Malaysia touchline struct from the raw message and converts the header,
        /// the top-level price, volume and time fields, and the nested OHLC fields to host order.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIATouchline f_stInfoFeedBURSAMALAYSIATouchline)
        {
            // The block is sized from this struct's marshalled layout, which is independent of the
            // sizes used by the other overloads.
            int nStructSize = Marshal.SizeOf(new TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIATouchline());
            IntPtr shptr = Marshal.AllocCoTaskMem(nStructSize);
            // Zeroing makes any part of the struct not covered by a short message read as zero.
            Marshal.Copy(new byte[nStructSize], 0, shptr, nStructSize);

            // At most the struct's size is copied, so a longer buffer only contributes its leading
            // bytes.
            Marshal.Copy(f_btMessage, 0, shptr, Math.Min(f_nMessageLen, nStructSize));

            object objRetParam = Activator.CreateInstance(f_stInfoFeedBURSAMALAYSIATouchline.GetType());

            // The struct is read straight from the block; its fields are still in network byte
            // order at this point.
            objRetParam = Marshal.PtrToStructure(shptr, f_stInfoFeedBURSAMALAYSIATouchline.GetType());

            f_stInfoFeedBURSAMALAYSIATouchline = (TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIATouchline)objRetParam;

            // The block is freed once the struct has been copied out of it.
            Marshal.FreeCoTaskMem(shptr);

            // The header conversion is delegated to the header overload and must follow the
            // marshalling step, because the unboxing above overwrites the header too.
            ConvertNetworkToHostMsg(ref f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedMsgHeader);

            f_stInfoFeedBURSAMALAYSIATouchline.AskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.AskRate);
            f_stInfoFeedBURSAMALAYSIATouchline.AskVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.AskVolume);
            f_stInfoFeedBURSAMALAYSIATouchline.BidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.BidRate);
            f_stInfoFeedBURSAMALAYSIATouchline.BidVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.BidVolume);
            f_stInfoFeedBURSAMALAYSIATouchline.ContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.ContractExpiry);
            f_stInfoFeedBURSAMALAYSIATouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.FTCode);
            f_stInfoFeedBURSAMALAYSIATouchline.LastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.LastTradedRate);
            // The traded time is swapped first, and the line after it adds the time-zone offset;
            // adding the offset to the unswapped value would shift a byte-reversed number and give
            // a meaningless time.
            f_stInfoFeedBURSAMALAYSIATouchline.LastTradedTime = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.LastTradedTime);
            // TICKERPLANT_TIME_ZONE_OFFSET is added once per call, so converting the same struct
            // again would add it a second time.
            f_stInfoFeedBURSAMALAYSIATouchline.LastTradedTime = f_stInfoFeedBURSAMALAYSIATouchline.LastTradedTime + CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET;
            f_stInfoFeedBURSAMALAYSIATouchline.LastTradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.LastTradedVolume);
            f_stInfoFeedBURSAMALAYSIATouchline.LimitHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.LimitHighPrice);
            f_stInfoFeedBURSAMALAYSIATouchline.LimitLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.LimitLowPrice);
            f_stInfoFeedBURSAMALAYSIATouchline.NetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.NetChange);
            f_stInfoFeedBURSAMALAYSIATouchline.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.OpenInterest);
            f_stInfoFeedBURSAMALAYSIATouchline.PercentNetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.PercentNetChange);
            f_stInfoFeedBURSAMALAYSIATouchline.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.PreviousCloseRate);
            f_stInfoFeedBURSAMALAYSIATouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.PriceMultiplier);
            f_stInfoFeedBURSAMALAYSIATouchline.SessionIndicator = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.SessionIndicator);
            f_stInfoFeedBURSAMALAYSIATouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.StrikePrice);
            f_stInfoFeedBURSAMALAYSIATouchline.StrikePriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.StrikePriceMultiplier);
            f_stInfoFeedBURSAMALAYSIATouchline.TotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.TotalVolumeTraded);
            f_stInfoFeedBURSAMALAYSIATouchline.VWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.VWAP);
            // The OHLC rates sit in a nested struct; because the caller's struct is passed by
            // reference, the field path writes into it directly and needs no temporary copy.
            f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedBURSAMALAYSIAOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedBURSAMALAYSIAOHLC.CloseRate);
            f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedBURSAMALAYSIAOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedBURSAMALAYSIAOHLC.HighRate);
            f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedBURSAMALAYSIAOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedBURSAMALAYSIAOHLC.LowRate);
            f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedBURSAMALAYSIAOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIATouchline.InfoFeedBURSAMALAYSIAOHLC.OpenRate);

            return 0;
        }

        /// <summary>
        /// Same conversion as the CME additional-info overload, applied to the Bursa Malaysia
        /// additional-info struct, with the same list of swapped fields.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAAdditionalInfo f_stInfoFeedBURSAMALAYSIAAdditionalInfo)
        {
            // The block is sized from the Bursa additional-info layout, not the CME one, even
            // though the fields converted below are the same.
            int nStructSize = Marshal.SizeOf(new TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAAdditionalInfo());
            IntPtr shptr = Marshal.AllocCoTaskMem(nStructSize);
            // The zero fill comes before the message copy so that bytes beyond a short message
            // stay zero.
            Marshal.Copy(new byte[nStructSize], 0, shptr, nStructSize);
            // The copy is capped at the struct size, so an oversized message cannot overrun the
            // block.
            Marshal.Copy(f_btMessage, 0, shptr, Math.Min(f_nMessageLen, nStructSize));
            object objRetParam = Activator.CreateInstance(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.GetType());
            objRetParam = Marshal.PtrToStructure(shptr, f_stInfoFeedBURSAMALAYSIAAdditionalInfo.GetType());
            // Unboxing replaces the caller's struct with the freshly read, still network-order
            // data.
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo = (TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAAdditionalInfo)objRetParam;
            // Freeing the block here is safe because nothing below reads from it.
            Marshal.FreeCoTaskMem(shptr);
            // The header overload converts the header fields; the body fields follow.
            ConvertNetworkToHostMsg(ref f_stInfoFeedBURSAMALAYSIAAdditionalInfo.InfoFeedMsgHeader);

            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.FTCode);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.ContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.ContractExpiry);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.MonthHighPrice);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.MonthLowPrice);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevATP);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevClosePrice);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PreviousHighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PreviousHighRate);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PreviousLowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PreviousLowRate);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PreviousOpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PreviousOpenRate);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevLTP);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevSettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevSettlementPrice);
            // Doubles cannot go through IPAddress.NetworkToHostOrder, so NetworkToHostDouble
            // handles the two trade-value totals.
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevTotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevTotalVolumeTraded);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PrevWAP);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.PriceMultiplier);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.StrikePrice);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.StrikePriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.StrikePriceMultiplier);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.Week52HighPrice);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.Week52LowPrice);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.WeekClosePrice);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.WeekHighPrice);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.WeekLowPrice);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.WeekTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.WeekTotalTradedQty);
            f_stInfoFeedBURSAMALAYSIAAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedBURSAMALAYSIAAdditionalInfo.WeekTotalTradeValue);
            // The return value is 0 whatever the message length, just as in the other overloads.
            return 0;
        }

        /// <summary>
        /// Fills a query-module result struct made of one record block, a record count and a
        /// ConditionMeetArray, then converts the record fields, the count and the first NoOfRecords
        /// array entries to host order.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_QueryModule.tagInfoFeedQMMCXFAOInfo f_stInfoFeedQMMCXFAOInfo)
        {
            // The marshalled size includes the whole ConditionMeetArray as laid out for
            // marshalling, not just the entries the count says are used.
            int nStructSize = Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedQMMCXFAOInfo());
            IntPtr shptr = Marshal.AllocCoTaskMem(nStructSize);
            // Zeroing means array slots and fields beyond the end of a short message read as zero.
            Marshal.Copy(new byte[nStructSize], 0, shptr, nStructSize);

            // The copy is capped at the struct size, so the array part of the block is filled only
            // as far as the message reaches.
            Marshal.Copy(f_btMessage, 0, shptr, Math.Min(f_nMessageLen, nStructSize));

            object objRetParam = Activator.CreateInstance(f_stInfoFeedQMMCXFAOInfo.GetType());

            // PtrToStructure builds the struct, including its array, from the block, with every
            // number still in network order.
            objRetParam = Marshal.PtrToStructure(shptr, f_stInfoFeedQMMCXFAOInfo.GetType());

            f_stInfoFeedQMMCXFAOInfo = (TickerPlant_QueryModule.tagInfoFeedQMMCXFAOInfo)objRetParam;

            // The block is released once the struct, array included, has been built from it.
            Marshal.FreeCoTaskMem(shptr);

            // In this struct the header sits inside the record block rather than at the top level,
            // so the path goes through InfoFeedQMMCXFAORecordInfo.
            ConvertNetworkToHostMsg(ref f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.InfoFeedMsgHeader);
            // Each record-block field is swapped in place once; identifiers such as
            // InstrumentIdentifier are swapped like the prices because they arrive in the same
            // byte order.
            f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.FTCode);
            f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.StrikePrice);
            f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.ExpiryDate);
            f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.ClosePrice);
            f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.PreviousClosePrice);
            f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.InstrumentIdentifier);
            f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.IdentifierOfTheUnderlying);
            f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.Volume = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.Volume);
            f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.OpenInterest);

            // The count must be swapped before the loop reads it; a four-byte count of 3 read
            // unswapped on a little-endian host is 50331648.
            f_stInfoFeedQMMCXFAOInfo.NoOfRecords = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXFAOInfo.NoOfRecords);

            // The loop stops at the smaller of NoOfRecords and 5000, so a count of 7000 converts
            // 5000 entries and a zero or negative count converts none. Entries at or beyond the
            // bound are left in network order.
            for (int TempIndex = 0; ((TempIndex < f_stInfoFeedQMMCXFAOInfo.NoOfRecords) && (TempIndex < 5000)); TempIndex++)
            {
                // Each array element is swapped in place with the NetworkToHostOrder overload that
                // matches the element type.
                f_stInfoFeedQMMCXFAOInfo.ConditionMeetArray[TempIndex] = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXFAOInfo.ConditionMeetArray[TempIndex]);
            }

            // The result is 0 whether or not the count exceeded the 5000-entry bound.
            return 0;
        }

        /// <summary>
        /// Does the same for the NSEEQ query-module struct: record block, count and
        /// ConditionMeetArray, but with a shorter list of record fields than the MCX FAO overload.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_QueryModule.tagInfoFeedQMNSEEQInfo f_stInfoFeedQMNSEEQInfo)
        {
            // The block is sized from the NSEEQ struct's marshalled layout, which includes its
            // full array.
            int nStructSize = Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedQMNSEEQInfo());
            IntPtr shptr = Marshal.AllocCoTaskMem(nStructSize);
            // The zero fill keeps the unused array slots and any part not covered by the message
            // at zero.
            Marshal.Copy(new byte[nStructSize], 0, shptr, nStructSize);

            // Only the leading bytes of the message, up to the struct size, are copied.
            Marshal.Copy(f_btMessage, 0, shptr, Math.Min(f_nMessageLen, nStructSize));

            object objRetParam = Activator.CreateInstance(f_stInfoFeedQMNSEEQInfo.GetType());

            // The struct is read from the block still in network byte order.
            objRetParam = Marshal.PtrToStructure(shptr, f_stInfoFeedQMNSEEQInfo.GetType());

            f_stInfoFeedQMNSEEQInfo = (TickerPlant_QueryModule.tagInfoFeedQMNSEEQInfo)objRetParam;

            // The block is freed after the struct has taken its own copy.
            Marshal.FreeCoTaskMem(shptr);

            // As in the MCX FAO overload, the header lives inside the record block and is
            // converted by the header overload.
            ConvertNetworkToHostMsg(ref f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.InfoFeedMsgHeader);
            // Only FTCode, the two prices, Volume and OpenInterest are swapped in this record
            // block.
            f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.FTCode);
            f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.ClosePrice);
            f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.PreviousClosePrice);
            f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.Volume = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.Volume);
            f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.OpenInterest);

            // The count is swapped before it becomes the loop bound, for the same reason as in the
            // MCX FAO overload.
            f_stInfoFeedQMNSEEQInfo.NoOfRecords = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNSEEQInfo.NoOfRecords);

            // The loop converts at most 5000 entries and none when the count is zero or negative;
            // entries past NoOfRecords are not converted.
            for (int TempIndex = 0; ((TempIndex < f_stInfoFeedQMNSEEQInfo.NoOfRecords) && (TempIndex < 5000)); TempIndex++)
            {
                // Each element used by the count is swapped in place.
                f_stInfoFeedQMNSEEQInfo.ConditionMeetArray[TempIndex] = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNSEEQInfo.ConditionMeetArray[TempIndex]);
            }

            // The method always returns 0.
            return 0;
        }
    }
}
