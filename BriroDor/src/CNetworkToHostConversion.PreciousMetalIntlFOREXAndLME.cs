/*
 * Decodes raw feed messages for precious metal, international forex and LME instruments into their
 * record structs, with every multi-byte field put into host byte order. Each overload zero-fills
 * an unmanaged block the size of the target struct and copies in at most that many message bytes.
 * It marshals the block into the struct, frees it, and passes the embedded message header to the
 * header overload of this method. It then swaps each numeric field through
 * IPAddress.NetworkToHostOrder, or NetworkToHostDouble for doubles, and shifts the last traded
 * time by LORVADEX_TIME_ZONE_OFFSET. The last overload reads an LME NOMD layout and maps its
 * fields onto the standard LME touchline struct.
 */
using System;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        /// <summary>
        /// It converts NetworkToHost order the PreciousMetalTouchlineMsg 
        /// </summary>
        /// <param name="f_btMessage">PreciousMetalTouchlineMsg message</param>
        /// <param name="f_nMessageLen">Length of the message</param>
        /// <param name="f_stInfoFeedPRECIOUSMETALTouchline">PreciousMetal Touchline message</param>
        /// <returns>0 on Success</returns>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_PRECIOUSMETAL.tagInfoFeedPreciousMetalTouchline f_stInfoFeedPRECIOUSMETALTouchline)
        {
            // Marshal.SizeOf gives the unmanaged layout size of the struct, not its managed size.
            // That size bounds both the buffer allocation and how many message bytes are copied.
            int nRecordSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_PRECIOUSMETAL.tagInfoFeedPreciousMetalTouchline));
            IntPtr ptrFeedRecord = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(nRecordSize);
            // Zero-filling first makes any part of the struct that a short message does not reach
            // read as zero instead of leftover heap bytes. For a 40-byte message and a 64-byte
            // record, the last 24 bytes of the record are zero.
            System.Runtime.InteropServices.Marshal.Copy(new byte[nRecordSize], 0, ptrFeedRecord, nRecordSize);
            // Math.Min keeps the copy inside the allocated block when the message is longer than
            // the struct. Marshal.Copy throws if f_btMessage is null, if f_nMessageLen is
            // negative, or if f_nMessageLen is larger than the array while still below the record
            // size.
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, ptrFeedRecord, Math.Min(f_nMessageLen, nRecordSize));

            object FeedRecord;
            FeedRecord = Activator.CreateInstance(f_stInfoFeedPRECIOUSMETALTouchline.GetType());
            // PtrToStructure builds a new boxed struct from the buffer using the field layout
            // declared on the type. The incoming value is used only for its GetType, so whatever
            // the caller passed in is discarded.
            FeedRecord = System.Runtime.InteropServices.Marshal.PtrToStructure(ptrFeedRecord, f_stInfoFeedPRECIOUSMETALTouchline.GetType());
            // Because the parameter is ref, unboxing here replaces the caller's struct with the
            // freshly decoded one. All later swaps then act on the caller's copy.
            f_stInfoFeedPRECIOUSMETALTouchline = (TickerPlant_PRECIOUSMETAL.tagInfoFeedPreciousMetalTouchline)FeedRecord;
            // The buffer can be released here because PtrToStructure has already copied its
            // contents into the managed struct.
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrFeedRecord);
            // The header is a nested struct passed by ref, so the header overload converts it in
            // place inside the touchline.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedMsgHeader);
            // On a little-endian host, NetworkToHostOrder reverses the bytes; on a big-endian
            // host, it returns the value unchanged. For example, a rate of 100 sent big-endian
            // reads as 1677721600 (0x64000000) and comes back as 100. Each field must be swapped
            // exactly once, because a second swap restores the wire order.
            f_stInfoFeedPRECIOUSMETALTouchline.AskRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedPRECIOUSMETALTouchline.AskRate);
            f_stInfoFeedPRECIOUSMETALTouchline.BidRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedPRECIOUSMETALTouchline.BidRate);
            f_stInfoFeedPRECIOUSMETALTouchline.CityCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedPRECIOUSMETALTouchline.CityCode);
            f_stInfoFeedPRECIOUSMETALTouchline.ContributorCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedPRECIOUSMETALTouchline.ContributorCode);
            f_stInfoFeedPRECIOUSMETALTouchline.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedPRECIOUSMETALTouchline.FTCode);
            f_stInfoFeedPRECIOUSMETALTouchline.LastTradedRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedPRECIOUSMETALTouchline.LastTradedRate);
            f_stInfoFeedPRECIOUSMETALTouchline.LastTradedTime = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedPRECIOUSMETALTouchline.LastTradedTime);
            // The offset is added only after the swap. Adding it to the still network-ordered
            // value would produce an unrelated number, which the swap would not repair.
            f_stInfoFeedPRECIOUSMETALTouchline.LastTradedTime += TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedPRECIOUSMETALTouchline.NetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedPRECIOUSMETALTouchline.NetChange);
            f_stInfoFeedPRECIOUSMETALTouchline.PercentNetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedPRECIOUSMETALTouchline.PercentNetChange);
            f_stInfoFeedPRECIOUSMETALTouchline.PreviousCloseRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedPRECIOUSMETALTouchline.PreviousCloseRate);
            // IPAddress.NetworkToHostOrder has only short, int and long overloads, so this double
            // field goes through the class's own NetworkToHostDouble.
            f_stInfoFeedPRECIOUSMETALTouchline.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedPRECIOUSMETALTouchline.PriceMultiplier);
            f_stInfoFeedPRECIOUSMETALTouchline.RegionCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedPRECIOUSMETALTouchline.RegionCode);
            f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedPreciousMetalOHLC.CloseRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedPreciousMetalOHLC.CloseRate);
            f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedPreciousMetalOHLC.HighRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedPreciousMetalOHLC.HighRate);
            f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedPreciousMetalOHLC.LowRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedPreciousMetalOHLC.LowRate);
            f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedPreciousMetalOHLC.OpenRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedPRECIOUSMETALTouchline.InfoFeedPreciousMetalOHLC.OpenRate);

            // The method always returns 0. Bad input surfaces as exceptions from Marshal.Copy or
            // the header conversion, not as a return code.
            return 0;
        }

        /// <summary>
        /// It converts NetworkToHost order the IntlFOREXTouchlineMsg 
        /// </summary>
        /// <param name="f_btMessage">IntlFOREXTouchlineMsg message</param>
        /// <param name="f_nMessageLen">Length of the message</param>
        /// <param name="f_stInfoFeedIntlFOREXTouchline">IntlFOREX Touchline message</param>
        /// <returns>0 on Success</returns>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXTouchline f_stInfoFeedIntlFOREXTouchline)
        {
            // Same decode sequence as the precious metal overload, sized for the forex touchline
            // record.
            int nRecordSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXTouchline));
            IntPtr ptrFeedRecord = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(nRecordSize);
            System.Runtime.InteropServices.Marshal.Copy(new byte[nRecordSize], 0, ptrFeedRecord, nRecordSize);
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, ptrFeedRecord, Math.Min(f_nMessageLen, nRecordSize));

            object FeedRecord;
            FeedRecord = Activator.CreateInstance(f_stInfoFeedIntlFOREXTouchline.GetType());
            FeedRecord = System.Runtime.InteropServices.Marshal.PtrToStructure(ptrFeedRecord, f_stInfoFeedIntlFOREXTouchline.GetType());
            // This replaces the caller's forex struct, so the fields swapped below are the ones
            // the caller sees.
            f_stInfoFeedIntlFOREXTouchline = (TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXTouchline)FeedRecord;
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrFeedRecord);
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedIntlFOREXTouchline.InfoFeedMsgHeader);
            f_stInfoFeedIntlFOREXTouchline.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXTouchline.FTCode);
            f_stInfoFeedIntlFOREXTouchline.AskRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXTouchline.AskRate);
            f_stInfoFeedIntlFOREXTouchline.BidRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXTouchline.BidRate);
            f_stInfoFeedIntlFOREXTouchline.CityCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXTouchline.CityCode);
            f_stInfoFeedIntlFOREXTouchline.ContributorCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXTouchline.ContributorCode);
            f_stInfoFeedIntlFOREXTouchline.LastTradedRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXTouchline.LastTradedRate);
            f_stInfoFeedIntlFOREXTouchline.LastTradedTime = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXTouchline.LastTradedTime);
            // The offset follows the swap, for the same reason as in the precious metal overload.
            f_stInfoFeedIntlFOREXTouchline.LastTradedTime += TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedIntlFOREXTouchline.NetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXTouchline.NetChange);
            f_stInfoFeedIntlFOREXTouchline.PercentNetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXTouchline.PercentNetChange);
            f_stInfoFeedIntlFOREXTouchline.PreviousCloseRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXTouchline.PreviousCloseRate);
            // PriceMultiplier is a double in this record, hence NetworkToHostDouble rather than
            // the IPAddress call.
            f_stInfoFeedIntlFOREXTouchline.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedIntlFOREXTouchline.PriceMultiplier);
            f_stInfoFeedIntlFOREXTouchline.RegionCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXTouchline.RegionCode);
            f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.OpenRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.OpenRate);
            f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.HighRate= System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.HighRate);
            f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.LowRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.LowRate);
            f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.CloseRate=System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedIntlFOREXTouchline.InfoFeedIntlFOREXOHLC.CloseRate);

            // The method always returns 0, as in the other overloads.
            return 0;
        }

        /// <summary>
        /// It converts NetworkToHost order the tagInfoFeedLMETouchline
        /// </summary>
        /// <param name="f_btMessage">LMETouchlineMsg message</param>
        /// <param name="f_nMessageLen">Length of the message</param>
        /// <param name="f_stInfoFeedLMETouchline">LME Touchline message</param>
        /// <returns>0 on Success</returns>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_LME.tagInfoFeedLMETouchline f_stInfoFeedLMETouchline)
        {
            // The record size here covers the whole LME touchline, including its best bid and ask
            // array.
            int nRecordSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_LME.tagInfoFeedLMETouchline));
            IntPtr ptrFeedRecord = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(nRecordSize);
            System.Runtime.InteropServices.Marshal.Copy(new byte[nRecordSize], 0, ptrFeedRecord, nRecordSize);
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, ptrFeedRecord, Math.Min(f_nMessageLen, nRecordSize));

            object stFeedRecord;
            stFeedRecord = Activator.CreateInstance(f_stInfoFeedLMETouchline.GetType());
            stFeedRecord = System.Runtime.InteropServices.Marshal.PtrToStructure(ptrFeedRecord, f_stInfoFeedLMETouchline.GetType());
            // After this assignment, the caller's struct holds the marshalled array of best bid
            // and ask entries that the loop below converts.
            f_stInfoFeedLMETouchline = (TickerPlant_LME.tagInfoFeedLMETouchline)stFeedRecord;
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrFeedRecord);
            // The header must be converted through its own overload before anything reads
            // MsgLength or other header values.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedLMETouchline.InfoFeedMsgHeader);

            // The loop converts five depth entries and assumes the marshalled array has at least
            // five. A shorter array would throw IndexOutOfRangeException. Each entry is indexed
            // and assigned in place, which writes back when the array holds structs.
            for (int bsIndex = 0; bsIndex < 5; bsIndex++)
            {
                f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[bsIndex].AskRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[bsIndex].AskRate);
                f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[bsIndex].AskVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[bsIndex].AskVolume);
                f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[bsIndex].BidRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[bsIndex].BidRate);
                f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[bsIndex].BidVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[bsIndex].BidVolume);
            }
            f_stInfoFeedLMETouchline.ContractExpiry = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.ContractExpiry);
            f_stInfoFeedLMETouchline.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.FTCode);
            f_stInfoFeedLMETouchline.LastTradedRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.LastTradedRate);
            f_stInfoFeedLMETouchline.LastTradedTime = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.LastTradedTime);
            // LastTradedTime gets the same post-swap offset as in the other touchline records.
            f_stInfoFeedLMETouchline.LastTradedTime += TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedLMETouchline.LastTradedVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.LastTradedVolume);
            f_stInfoFeedLMETouchline.NetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.NetChange);
            f_stInfoFeedLMETouchline.OpenInterest = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.OpenInterest);
            f_stInfoFeedLMETouchline.PercentNetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.PercentNetChange);
            f_stInfoFeedLMETouchline.PreviousCloseRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.PreviousCloseRate);
            // In this record, PriceMultiplier is swapped with IPAddress.NetworkToHostOrder, so it
            // is an integer field here, unlike the double in the precious metal and forex records.
            f_stInfoFeedLMETouchline.PriceMultiplier = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.PriceMultiplier);
            f_stInfoFeedLMETouchline.SessionIndicator = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.SessionIndicator);
            f_stInfoFeedLMETouchline.StrikePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.StrikePrice);
            f_stInfoFeedLMETouchline.StrikePriceMultiplier = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.StrikePriceMultiplier);
            f_stInfoFeedLMETouchline.TotalVolumeTraded = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.TotalVolumeTraded);
            f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.CloseRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.CloseRate);
            f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.HighRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.HighRate);
            f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.LowRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.LowRate);
            f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.OpenRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.OpenRate);

            // The method returns 0 whenever no exception is thrown.
            return 0;
        }

        /// <summary>
        /// It converts NetworkToHost order the tagInfoFeedLMEAdditionalInfo
        /// </summary>
        /// <param name="f_btMessage">LMEAdditionalInfoMsg message</param>
        /// <param name="f_nMessageLen">Length of the message</param>
        /// <param name="f_stInfoFeedLMEAdditionalInfo">LMEAdditionalInfo message</param>
        /// <returns>0 on Success</returns>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_LME.tagInfoFeedLMEAdditionalInfo f_stInfoFeedLMEAdditionalInfo)
        {
            // The additional-info record uses the same buffer and marshal sequence as the
            // touchline overloads.
            int nRecordSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_LME.tagInfoFeedLMEAdditionalInfo));
            IntPtr ptrFeedRecord = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(nRecordSize);
            System.Runtime.InteropServices.Marshal.Copy(new byte[nRecordSize], 0, ptrFeedRecord, nRecordSize);
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, ptrFeedRecord, Math.Min(f_nMessageLen, nRecordSize));

            object stFeedRecord;
            stFeedRecord = Activator.CreateInstance(f_stInfoFeedLMEAdditionalInfo.GetType());
            stFeedRecord = System.Runtime.InteropServices.Marshal.PtrToStructure(ptrFeedRecord, f_stInfoFeedLMEAdditionalInfo.GetType());
            // The caller's additional-info struct is replaced wholesale, so fields that the swaps
            // below leave alone keep the values marshalled from the message.
            f_stInfoFeedLMEAdditionalInfo = (TickerPlant_LME.tagInfoFeedLMEAdditionalInfo)stFeedRecord;
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrFeedRecord);
            // The header is converted in place first, as in every overload here.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedLMEAdditionalInfo.InfoFeedMsgHeader);
            f_stInfoFeedLMEAdditionalInfo.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.FTCode);
            f_stInfoFeedLMEAdditionalInfo.PriceMultiplier = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.PriceMultiplier);
            f_stInfoFeedLMEAdditionalInfo.StrikePriceMultiplier = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.StrikePriceMultiplier);
            f_stInfoFeedLMEAdditionalInfo.ContractExpiry = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.ContractExpiry);
            f_stInfoFeedLMEAdditionalInfo.StrikePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.StrikePrice);
            f_stInfoFeedLMEAdditionalInfo.PrevATP = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.PrevATP);
            f_stInfoFeedLMEAdditionalInfo.PrevWAP = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.PrevWAP);
            f_stInfoFeedLMEAdditionalInfo.PrevSettlementPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.PrevSettlementPrice);
            f_stInfoFeedLMEAdditionalInfo.PrevLTP = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.PrevLTP);
            f_stInfoFeedLMEAdditionalInfo.PrevNoOfTrades = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedLMEAdditionalInfo.PrevTotalVolumeTraded = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.PrevTotalVolumeTraded);
            // This value is a double, so it uses NetworkToHostDouble. The surrounding integer
            // statistics use the IPAddress overloads.
            f_stInfoFeedLMEAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedLMEAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedLMEAdditionalInfo.WeekTotalTradedQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.WeekTotalTradedQty);
            // The weekly traded value is also a double and takes the same path.
            f_stInfoFeedLMEAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedLMEAdditionalInfo.WeekTotalTradeValue);
            f_stInfoFeedLMEAdditionalInfo.PrevOpenInterest = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedLMEAdditionalInfo.PreviousOpenRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.PreviousOpenRate);
            f_stInfoFeedLMEAdditionalInfo.PreviousHighRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.PreviousHighRate);
            f_stInfoFeedLMEAdditionalInfo.PreviousLowRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.PreviousLowRate);
            f_stInfoFeedLMEAdditionalInfo.PrevClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.PrevClosePrice);
            f_stInfoFeedLMEAdditionalInfo.WeekClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.WeekClosePrice);
            f_stInfoFeedLMEAdditionalInfo.WeekHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.WeekHighPrice);
            f_stInfoFeedLMEAdditionalInfo.WeekLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.WeekLowPrice);
            f_stInfoFeedLMEAdditionalInfo.MonthHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.MonthHighPrice);
            f_stInfoFeedLMEAdditionalInfo.MonthLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.MonthLowPrice);
            f_stInfoFeedLMEAdditionalInfo.Week52HighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.Week52HighPrice);
            f_stInfoFeedLMEAdditionalInfo.Week52LowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.Week52LowPrice);
            f_stInfoFeedLMEAdditionalInfo.LifeTimeHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedLMEAdditionalInfo.LifeTimeLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.LifeTimeLowPrice);
            // Unlike the touchline overloads, this record has no time field that receives the time
            // zone offset.
            f_stInfoFeedLMEAdditionalInfo.SessionIndicator = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMEAdditionalInfo.SessionIndicator);
            // The method always returns 0.
            return 0;
        }

        /// <summary>
        /// It converts NetworkToHost order the LMETouchlineMsg 
        /// </summary>
        /// <param name="f_btMessage">LMETouchlineMsg message</param>
        /// <param name="f_nMessageLen">Length of the message</param>
        /// <param name="f_stInfoFeedLMENOMDTouchline">LME NOMD Touchline message</param>
        /// <param name="f_stInfoFeedLMETouchline">LME Touchline message</param>
        /// <returns>0 on Success</returns>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, TickerPlant_LME.tagInfoFeedLMENOMDTouchline f_stInfoFeedLMENOMDTouchline, ref TickerPlant_LME.tagInfoFeedLMETouchline f_stInfoFeedLMETouchline)
        {
            // The buffer is sized by the NOMD layout, not by the standard LME touchline it fills.
            // The NOMD struct is taken by value, so the decoded copy lives only inside this
            // method.
            int nRecordSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_LME.tagInfoFeedLMENOMDTouchline));
            IntPtr ptrFeedRecord = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(nRecordSize);
            System.Runtime.InteropServices.Marshal.Copy(new byte[nRecordSize], 0, ptrFeedRecord, nRecordSize);
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, ptrFeedRecord, Math.Min(f_nMessageLen, nRecordSize));

            object stFeedRecord;
            stFeedRecord = Activator.CreateInstance(f_stInfoFeedLMENOMDTouchline.GetType());
            stFeedRecord = System.Runtime.InteropServices.Marshal.PtrToStructure(ptrFeedRecord, f_stInfoFeedLMENOMDTouchline.GetType());
            // The cast overwrites the local by-value parameter only, and the caller's NOMD struct
            // is unaffected. The values reach the caller solely through the ref touchline.
            f_stInfoFeedLMENOMDTouchline = (TickerPlant_LME.tagInfoFeedLMENOMDTouchline)stFeedRecord;
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptrFeedRecord);
            // The NOMD header is converted in place. The copies below therefore take values that
            // are already in host order and need no further swap.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedLMENOMDTouchline.InfoFeedMsgHeader);

            // Only these seven header fields are copied into the touchline header. Any other
            // header members of the ref touchline keep whatever the caller supplied.
            f_stInfoFeedLMETouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedLMENOMDTouchline.InfoFeedMsgHeader.SegmentId;
            f_stInfoFeedLMETouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedLMENOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedLMETouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedLMENOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedLMETouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedLMENOMDTouchline.InfoFeedMsgHeader.MsgCode;
            f_stInfoFeedLMETouchline.InfoFeedMsgHeader.MsgLength = f_stInfoFeedLMENOMDTouchline.InfoFeedMsgHeader.MsgLength;
            f_stInfoFeedLMETouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedLMENOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedLMETouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedLMENOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            // The NOMD record carries a single best bid and ask, which fills entry 0 only. Entries
            // 1 to 4 keep the caller's values, and the caller must supply an InfoFeedLMEBestBidAsk
            // array with at least one element.
            f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[0].AskRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.InfoFeedLMEBestBidAsk.AskRate);
            f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[0].AskVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.InfoFeedLMEBestBidAsk.AskVolume);
            f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[0].BidRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.InfoFeedLMEBestBidAsk.BidRate);
            f_stInfoFeedLMETouchline.InfoFeedLMEBestBidAsk[0].BidVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.InfoFeedLMEBestBidAsk.BidVolume);
            // From here on, each field is read in network order from the NOMD struct and written
            // swapped into the touchline, so the source is never modified.
            f_stInfoFeedLMETouchline.ContractExpiry = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.ContractExpiry);
            f_stInfoFeedLMETouchline.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.FTCode);
            f_stInfoFeedLMETouchline.LastTradedRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.LastTradedRate);
            f_stInfoFeedLMETouchline.LastTradedTime = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.LastTradedTime);
            // The offset is applied to the touchline field after the swap, matching the other LME
            // touchline overload.
            f_stInfoFeedLMETouchline.LastTradedTime += TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedLMETouchline.LastTradedVolume = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.LastTradedVolume);
            f_stInfoFeedLMETouchline.NetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.NetChange);
            f_stInfoFeedLMETouchline.OpenInterest = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.OpenInterest);
            f_stInfoFeedLMETouchline.PercentNetChange = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.PercentNetChange);
            f_stInfoFeedLMETouchline.PreviousCloseRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.PreviousCloseRate);
            // PriceMultiplier is swapped with the IPAddress overload here as well, consistent with
            // the LME touchline field type.
            f_stInfoFeedLMETouchline.PriceMultiplier = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.PriceMultiplier);
            f_stInfoFeedLMETouchline.SessionIndicator = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.SessionIndicator);
            f_stInfoFeedLMETouchline.StrikePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.StrikePrice);
            f_stInfoFeedLMETouchline.StrikePriceMultiplier = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.StrikePriceMultiplier);
            f_stInfoFeedLMETouchline.TotalVolumeTraded = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.TotalVolumeTraded);
            f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.CloseRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.InfoFeedLMEOHLC.CloseRate);
            f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.HighRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.InfoFeedLMEOHLC.HighRate);
            f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.LowRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.InfoFeedLMEOHLC.LowRate);
            f_stInfoFeedLMETouchline.InfoFeedLMEOHLC.OpenRate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedLMENOMDTouchline.InfoFeedLMEOHLC.OpenRate);
            f_stInfoFeedLMETouchline.ExchangeSymbol = new byte[21];
            // Array assignment copies the reference, not the bytes. After this line, the touchline
            // and the NOMD struct share the same ExchangeSymbol array, so later writes through one
            // are visible through the other.
            f_stInfoFeedLMETouchline.ExchangeSymbol = f_stInfoFeedLMENOMDTouchline.ExchangeSymbol;
            f_stInfoFeedLMETouchline.OptionType = new byte[3];
            // OptionType is shared by reference with the NOMD record in the same way.
            f_stInfoFeedLMETouchline.OptionType = f_stInfoFeedLMENOMDTouchline.OptionType;
            f_stInfoFeedLMETouchline.Symbol = new byte[21];
            // Symbol likewise refers to the NOMD record's array rather than a separate copy.
            f_stInfoFeedLMETouchline.Symbol = f_stInfoFeedLMENOMDTouchline.Symbol;

            // The method returns 0 once the mapping completes. Failures surface only as
            // exceptions.
            return 0;
        }
    }
}
