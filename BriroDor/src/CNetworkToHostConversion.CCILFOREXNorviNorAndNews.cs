/*
 * Turns raw feed message bytes into host-order structures for several feeds: an MCX SE touchline,
 * a CCIL FOREX spot touchline, an equity multi-price analysis record, two NorviNor news layouts
 * and a TPContents news message. Each overload follows the same path: it stages the received bytes
 * in zero-filled unmanaged memory, marshals them into the target structure, frees the memory,
 * hands the embedded header to the class's header overload, then byte-swaps each multi-byte body
 * field. Some time fields also get the shared time-zone offset once they are in host order. Each
 * overload returns 0 on every path that completes.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        /// <summary>
        /// Decodes a normal MCX SE touchline into a local copy and rebuilds it in IRD touchline
        /// form. The source struct is passed by value, so the caller's copy is never changed; only
        /// the ref IRD struct receives the result.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen,
                                            TickerPlant_MCX_SE.tagInfoFeedMCXSETouchlineNormal f_stInfoFeedMCXSETouchlineNormal,
                                            ref TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDTouchline f_stInfoFeedMCXSEIRDTouchline)
        {
            // The buffer is sized to the structure's unmanaged layout, not to the message. It is
            // first filled from a zeroed array, and then at most that many bytes are copied in. A
            // message shorter than the layout leaves the trailing fields zero, and one that is
            // longer is cut off at the layout size.
            int l_nBufferSize = Marshal.SizeOf(f_stInfoFeedMCXSETouchlineNormal);
            IntPtr l_iPtr = Marshal.AllocCoTaskMem(l_nBufferSize);
            Marshal.Copy(new Byte[l_nBufferSize], 0, l_iPtr, l_nBufferSize);
            Marshal.Copy(f_btMessage, 0, l_iPtr, Math.Min(f_nMessageLen, l_nBufferSize));

            Object temp = Activator.CreateInstance(f_stInfoFeedMCXSETouchlineNormal.GetType());
            // PtrToStructure copies the bytes into a new managed structure. That is why the
            // unmanaged buffer can be released right after the cast below.
            temp = Marshal.PtrToStructure(l_iPtr, f_stInfoFeedMCXSETouchlineNormal.GetType());
            f_stInfoFeedMCXSETouchlineNormal = (TickerPlant_MCX_SE.tagInfoFeedMCXSETouchlineNormal)temp;
            
            Marshal.FreeCoTaskMem(l_iPtr);

            // The header is converted before its fields are copied into the IRD header, so those
            // fields arrive already in host order.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSETouchlineNormal.InfoFeedMsgHeader);

            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedMCXSETouchlineNormal.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedMCXSETouchlineNormal.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedMCXSETouchlineNormal.InfoFeedMsgHeader.MsgCode;
            // MsgLength is not copied from the incoming header. It is set to the unmanaged size of
            // the IRD structure, so the header describes the output layout.
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedMCXSEIRDTouchline.GetType());
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedMCXSETouchlineNormal.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedMCXSETouchlineNormal.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedMCXSETouchlineNormal.InfoFeedMsgHeader.SegmentId;


            // Body fields of the source are still in network order at this point. Each one is
            // swapped on its way into the output. On a little-endian host an int sent as 100 is
            // read as 1677721600 (bytes 00 00 00 64) until it is swapped back to 100; on a
            // big-endian host the call returns the value unchanged.
            f_stInfoFeedMCXSEIRDTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.FTCode);
            f_stInfoFeedMCXSEIRDTouchline.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.IdentifierOfTheUnderlying);
            f_stInfoFeedMCXSEIRDTouchline.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.InstrumentIdentifier);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEAverageTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEAverageTradedRate);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEContractExpiry);
            f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSELastTradedRate);
            f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSELastTradedVolume);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEOpenInterest);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEPreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEPreviousCloseRate);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEQuotationSize = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEQuotationSize);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEStrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEStrikePrice);
            f_stInfoFeedMCXSEIRDTouchline.MCXSETotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSETotalVolumeTraded);
            // IPAddress.NetworkToHostOrder has only short, int and long overloads, so this value
            // goes through the class's own double helper.
            f_stInfoFeedMCXSEIRDTouchline.MCXSEValue = this.NetworkToHostDouble(f_stInfoFeedMCXSETouchlineNormal.MCXSEValue);

            // The OHLC rates come from the nested source OHLC structure and go into the IRD OHLC
            // structure.
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEOpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.InfoFeedMCXSEOHLC.MCXSEOpenRate);
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSELowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.InfoFeedMCXSEOHLC.MCXSELowRate);
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEHighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.InfoFeedMCXSEOHLC.MCXSEHighRate);
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSECloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.InfoFeedMCXSEOHLC.MCXSECloseRate);

            // Both depth arrays are given five entries. The source carries only one bid and one
            // ask, so only entry 0 is filled below, and entries 1 to 4 keep default zero values.
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestBid = new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDBestBid[5];
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestAsk = new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDBestAsk[5];

            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestBid[0].BestBidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEBidRate);
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestBid[0].BestBidVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEBidVolume);

            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestAsk[0].BestAskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEAskRate);
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestAsk[0].BestAskVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEAskVolume);

            f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedTime = new byte[26];
            f_stInfoFeedMCXSEIRDTouchline.MCXSEOptionType = new byte[3];
            f_stInfoFeedMCXSEIRDTouchline.MCXSERateUnit = new byte[21];
            f_stInfoFeedMCXSEIRDTouchline.MCXSESymbol = new byte[21];

            // Byte arrays have no byte order, so they are assigned as they are. Array assignment
            // shares references, so the output uses the same array instances that the marshaller
            // built for the decoded source.
            f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedTime = f_stInfoFeedMCXSETouchlineNormal.MCXSELastTradedTime;
            f_stInfoFeedMCXSEIRDTouchline.MCXSEOptionType = f_stInfoFeedMCXSETouchlineNormal.MCXSEOptionType;
            f_stInfoFeedMCXSEIRDTouchline.MCXSERateUnit = f_stInfoFeedMCXSETouchlineNormal.MCXSERateUnit;
            f_stInfoFeedMCXSEIRDTouchline.MCXSESymbol = f_stInfoFeedMCXSETouchlineNormal.MCXSESymbol;

            // No failure code is produced here. Problems in the Marshal calls would surface as
            // exceptions instead.
            return 0;
        }

        /// <summary>
        /// Converts a CCIL FOREX spot touchline in place through the ref argument. The decoded
        /// bytes overwrite the caller's struct, and each multi-byte field is swapped there. Each
        /// field must be swapped exactly once, because a second swap would restore network order.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref TickerPlant_CCIL.tagInfoFeedCCILFOREXSpotTouchline f_stInfoFeedCCILFOREXSpotTouchline)
        {
            // Staging follows the same steps as the touchline overload above: zero-fill, copy at
            // most the layout size, then marshal and free.
            int l_nBufferSize = Marshal.SizeOf(f_stInfoFeedCCILFOREXSpotTouchline);
            IntPtr l_iPtr = Marshal.AllocCoTaskMem(l_nBufferSize);
            Marshal.Copy(new Byte[l_nBufferSize], 0, l_iPtr, l_nBufferSize);
            Marshal.Copy(f_btMessage, 0, l_iPtr, Math.Min(f_nMessageLen, l_nBufferSize));

            Object temp = Activator.CreateInstance(f_stInfoFeedCCILFOREXSpotTouchline.GetType());
            temp = Marshal.PtrToStructure(l_iPtr, f_stInfoFeedCCILFOREXSpotTouchline.GetType());
            f_stInfoFeedCCILFOREXSpotTouchline = (TickerPlant_CCIL.tagInfoFeedCCILFOREXSpotTouchline)temp;
            
            Marshal.FreeCoTaskMem(l_iPtr);

            this.ConvertNetworkToHostMsg(ref f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedMsgHeader);

            f_stInfoFeedCCILFOREXSpotTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILFOREXSpotTouchline.FTCode);
            // TradeSeqNumber and PriceMultiplier go through the double helper rather than
            // NetworkToHostOrder.
            f_stInfoFeedCCILFOREXSpotTouchline.TradeSeqNumber = this.NetworkToHostDouble(f_stInfoFeedCCILFOREXSpotTouchline.TradeSeqNumber);
            
            f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedCCILFOREXSpotOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedCCILFOREXSpotOHLC.OpenPrice);
            f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedCCILFOREXSpotOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedCCILFOREXSpotOHLC.ClosePrice);
            f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedCCILFOREXSpotOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedCCILFOREXSpotOHLC.LowPrice);
            f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedCCILFOREXSpotOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILFOREXSpotTouchline.InfoFeedCCILFOREXSpotOHLC.HighPrice);
            f_stInfoFeedCCILFOREXSpotTouchline.LastTradePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILFOREXSpotTouchline.LastTradePrice);
            f_stInfoFeedCCILFOREXSpotTouchline.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILFOREXSpotTouchline.PreviousClosePrice);
            f_stInfoFeedCCILFOREXSpotTouchline.LastTradeDate = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILFOREXSpotTouchline.LastTradeDate);
            f_stInfoFeedCCILFOREXSpotTouchline.SettlementDate = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILFOREXSpotTouchline.SettlementDate);
            f_stInfoFeedCCILFOREXSpotTouchline.PriceMultiplier = this.NetworkToHostDouble(f_stInfoFeedCCILFOREXSpotTouchline.PriceMultiplier);
            f_stInfoFeedCCILFOREXSpotTouchline.ConversionMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILFOREXSpotTouchline.ConversionMultiplier);
            // LastTradedTime is swapped before the offset is added. Adding the offset to the
            // still-swapped value would corrupt it.
            f_stInfoFeedCCILFOREXSpotTouchline.LastTradedTime = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILFOREXSpotTouchline.LastTradedTime);
            // The shared time-zone offset shifts the host-order time. It must be applied only once
            // per decoded message.
            f_stInfoFeedCCILFOREXSpotTouchline.LastTradedTime = f_stInfoFeedCCILFOREXSpotTouchline.LastTradedTime + TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;

            return 0;
        }

        /// <summary>
        /// Converts an equity multi-price analysis message: an index/sector header followed by an
        /// array of per-scrip detail records.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref TickerPlant_Global.tagInfoFeedEQMultiPriceAnalysisInfo f_stInfoFeedEQMultiPriceAnalysisInfo)
        {
            int l_nBufferSize = Marshal.SizeOf(f_stInfoFeedEQMultiPriceAnalysisInfo);
            IntPtr l_iPtr = Marshal.AllocCoTaskMem(l_nBufferSize);
            Marshal.Copy(new Byte[l_nBufferSize], 0, l_iPtr, l_nBufferSize);
            Marshal.Copy(f_btMessage, 0, l_iPtr, Math.Min(f_nMessageLen, l_nBufferSize));

            Object temp = Activator.CreateInstance(f_stInfoFeedEQMultiPriceAnalysisInfo.GetType());
            temp = Marshal.PtrToStructure(l_iPtr, f_stInfoFeedEQMultiPriceAnalysisInfo.GetType());
            f_stInfoFeedEQMultiPriceAnalysisInfo = (TickerPlant_Global.tagInfoFeedEQMultiPriceAnalysisInfo)temp;

            Marshal.FreeCoTaskMem(l_iPtr);

            this.ConvertNetworkToHostMsg(ref f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedMsgHeader);

            f_stInfoFeedEQMultiPriceAnalysisInfo.IndexFTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedEQMultiPriceAnalysisInfo.IndexFTCode);
            f_stInfoFeedEQMultiPriceAnalysisInfo.SectorCode = IPAddress.NetworkToHostOrder(f_stInfoFeedEQMultiPriceAnalysisInfo.SectorCode);
            // The record count must be in host order before the loop below reads it. Unswapped, a
            // small count such as 3 would read as a very large number on a little-endian host.
            f_stInfoFeedEQMultiPriceAnalysisInfo.NumberOfRecords = IPAddress.NetworkToHostOrder(f_stInfoFeedEQMultiPriceAnalysisInfo.NumberOfRecords);

            // The loop is bounded by both the declared count and the array length. A count of zero
            // or less converts nothing. With a count of 3, only entries 0 to 2 are swapped, and
            // any later entries stay in network order. A count above the array length stops at the
            // last element instead of running past it.
            for (int iLoopCount = 0; iLoopCount < f_stInfoFeedEQMultiPriceAnalysisInfo.NumberOfRecords && iLoopCount < f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail.Length; iLoopCount++)
            {
                f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[iLoopCount].ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[iLoopCount].ClosePrice);
                f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[iLoopCount].FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[iLoopCount].FTCode);
                f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[iLoopCount].HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[iLoopCount].HighPrice);
                f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[iLoopCount].LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[iLoopCount].LowPrice);
                f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[iLoopCount].OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[iLoopCount].OpenPrice);
                f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[iLoopCount].PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[iLoopCount].PreviousClosePrice);
                f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[iLoopCount].ScripCode = IPAddress.NetworkToHostOrder(f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[iLoopCount].ScripCode);
                f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[iLoopCount].TotalVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[iLoopCount].TotalVolume);
            }

            return 0;
        }

        /// <summary>
        /// Converts a NorviNor news message in place. After the header is handled, the only fields
        /// swapped are the news time, the serial number and the last update time. Any other fields
        /// stay as received.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref TickerPlant_NorviNor.tagInfoFeedNorviNorMsg f_stInfoFeedNorviNorMsg)
        {
            int l_nBufferSize = Marshal.SizeOf(f_stInfoFeedNorviNorMsg);
            IntPtr l_iPtr = Marshal.AllocCoTaskMem(l_nBufferSize);
            Marshal.Copy(new Byte[l_nBufferSize], 0, l_iPtr, l_nBufferSize);
            Marshal.Copy(f_btMessage, 0, l_iPtr, Math.Min(f_nMessageLen, l_nBufferSize));

            Object temp = Activator.CreateInstance(f_stInfoFeedNorviNorMsg.GetType());
            temp = Marshal.PtrToStructure(l_iPtr, f_stInfoFeedNorviNorMsg.GetType());
            f_stInfoFeedNorviNorMsg = (TickerPlant_NorviNor.tagInfoFeedNorviNorMsg)temp;

            Marshal.FreeCoTaskMem(l_iPtr);

            this.ConvertNetworkToHostMsg(ref f_stInfoFeedNorviNorMsg.InfoFeedMsgHeader);

            // NewsTime is swapped first and then shifted by the common time-zone offset, in that
            // order.
            f_stInfoFeedNorviNorMsg.NewsTime = IPAddress.NetworkToHostOrder(f_stInfoFeedNorviNorMsg.NewsTime);
            f_stInfoFeedNorviNorMsg.NewsTime = f_stInfoFeedNorviNorMsg.NewsTime + TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedNorviNorMsg.SerialNo = IPAddress.NetworkToHostOrder(f_stInfoFeedNorviNorMsg.SerialNo);
            // LastUpdateTime gets the same swap-then-offset treatment as NewsTime.
            f_stInfoFeedNorviNorMsg.LastUpdateTime = IPAddress.NetworkToHostOrder(f_stInfoFeedNorviNorMsg.LastUpdateTime);
            f_stInfoFeedNorviNorMsg.LastUpdateTime = f_stInfoFeedNorviNorMsg.LastUpdateTime + TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;

            return 0;
        }

        /// <summary>
        /// Handles the _old NorviNor layout with the same field conversions as the current layout
        /// above.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref TickerPlant_NorviNor.tagInfoFeedNorviNorMsg_old f_stInfoFeedNorviNorMsg)
        {
            // The buffer size, the zero-fill and the copy cap all come from the current
            // tagInfoFeedNorviNorMsg layout, not from the _old type, while the bytes are read back
            // as the _old type.
            int l_nBufferSize = Marshal.SizeOf(new TickerPlant_NorviNor.tagInfoFeedNorviNorMsg());
            IntPtr l_iPtr = Marshal.AllocCoTaskMem(l_nBufferSize);
            Marshal.Copy(new Byte[l_nBufferSize], 0, l_iPtr, l_nBufferSize);
            Marshal.Copy(f_btMessage, 0, l_iPtr, Math.Min(f_nMessageLen, l_nBufferSize));

            Object temp = Activator.CreateInstance(f_stInfoFeedNorviNorMsg.GetType());
            temp = Marshal.PtrToStructure(l_iPtr, f_stInfoFeedNorviNorMsg.GetType());
            f_stInfoFeedNorviNorMsg = (TickerPlant_NorviNor.tagInfoFeedNorviNorMsg_old)temp;

            Marshal.FreeCoTaskMem(l_iPtr);

            // The _old layout's header goes through the same header overload as every other
            // message.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedNorviNorMsg.InfoFeedMsgHeader);

            f_stInfoFeedNorviNorMsg.NewsTime = IPAddress.NetworkToHostOrder(f_stInfoFeedNorviNorMsg.NewsTime);
            f_stInfoFeedNorviNorMsg.NewsTime = f_stInfoFeedNorviNorMsg.NewsTime + TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            // SerialNo is swapped but gets no offset; only the two time fields are shifted.
            f_stInfoFeedNorviNorMsg.SerialNo = IPAddress.NetworkToHostOrder(f_stInfoFeedNorviNorMsg.SerialNo);
            f_stInfoFeedNorviNorMsg.LastUpdateTime = IPAddress.NetworkToHostOrder(f_stInfoFeedNorviNorMsg.LastUpdateTime);
            f_stInfoFeedNorviNorMsg.LastUpdateTime = f_stInfoFeedNorviNorMsg.LastUpdateTime + TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;

            return 0;
        }

        /// <summary>
        /// Converts a TPContents news message in place. Its access type, agency code, news type,
        /// story id and publish time are swapped, and the publish time is then shifted.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref TickerPlant_TPContentsNews.tagInfoFeedTPContentsNewsMsg f_stInfoFeedTPContentsNewsMsg)
        {
            int l_nBufferSize = Marshal.SizeOf(f_stInfoFeedTPContentsNewsMsg);
            IntPtr l_iPtr = Marshal.AllocCoTaskMem(l_nBufferSize);
            Marshal.Copy(new Byte[l_nBufferSize], 0, l_iPtr, l_nBufferSize);
            Marshal.Copy(f_btMessage, 0, l_iPtr, Math.Min(f_nMessageLen, l_nBufferSize));

            Object temp = Activator.CreateInstance(f_stInfoFeedTPContentsNewsMsg.GetType());
            temp = Marshal.PtrToStructure(l_iPtr, f_stInfoFeedTPContentsNewsMsg.GetType());
            f_stInfoFeedTPContentsNewsMsg = (TickerPlant_TPContentsNews.tagInfoFeedTPContentsNewsMsg)temp;

            Marshal.FreeCoTaskMem(l_iPtr);            

            this.ConvertNetworkToHostMsg(ref f_stInfoFeedTPContentsNewsMsg.InfoFeedMsgHeader);

            // NetworkToHostOrder picks its overload from each field's declared type. Changing a
            // field's width in the structure changes how many bytes are swapped here.
            f_stInfoFeedTPContentsNewsMsg.TypeOfAccess = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContentsNewsMsg.TypeOfAccess);
            f_stInfoFeedTPContentsNewsMsg.AgencyCode = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContentsNewsMsg.AgencyCode);
            f_stInfoFeedTPContentsNewsMsg.NewsType = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContentsNewsMsg.NewsType);
            f_stInfoFeedTPContentsNewsMsg.StoryId = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContentsNewsMsg.StoryId);
            // PublishTime must be in host order before the offset is added on the next line.
            f_stInfoFeedTPContentsNewsMsg.PublishTime = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContentsNewsMsg.PublishTime);
            f_stInfoFeedTPContentsNewsMsg.PublishTime = f_stInfoFeedTPContentsNewsMsg.PublishTime + TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;

            // As in every overload here, 0 is returned once the fields have been converted.
            return 0;
        }
    }
}
