/*
 * Decodes a touchline message, received as raw bytes in network byte order, into the host-order
 * touchline structure that the caller passes by reference; one overload handles the current wire
 * layout and one an older layout, with the same steps in the same order. Each marshals the bytes
 * through a zeroed unmanaged buffer into a local copy of the wire structure, converts that copy's
 * header through a ref overload of the same method, then fills the target field by field: integers
 * through IPAddress.NetworkToHostOrder, doubles through NetworkToHostDouble, some totals and
 * counts set to zero, and byte arrays taken over unchanged.
 */
#region Namepsaces
using System;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Data.SqlClient;
using TickerPlant_CCIL;
using TickerPlant_Common;
using TickerPlant_TPContributors;
#endregion

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        /// <summary>
        /// METHOD:: ConvertNetworkToHostMsg
        /// DESCRIPTION: This method converts the order of the CCIL CROMS (touchline) struct from network to host format
        /// </summary>
        /// <param name="f_btMessage"></param>
        /// <param name="f_nMessageLen"></param>
        /// <param name="f_stInfoFeedCCILCROMSNOMDTouchline"></param>
        /// <param name="f_stInfoFeedCCILCROMSTouchline"></param>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, tagInfoFeedCCILCROMSNOMDTouchline f_stInfoFeedCCILCROMSNOMDTouchline, ref tagInfoFeedCCILCROMSTouchline f_stInfoFeedCCILCROMSTouchline)
        {
            #region Variables
            // The size comes from the marshalled layout of the wire structure, not from the
            // message, so the buffer and the later byte count are bounded by the structure
            // definition whatever f_nMessageLen says.
            int nStructSize = Marshal.SizeOf(typeof(tagInfoFeedCCILCROMSNOMDTouchline));
            // Unmanaged memory is needed because Marshal.PtrToStructure reads from a pointer; the
            // block is released with FreeCoTaskMem once the structure has been read out.
            IntPtr ptrInfoFeedDebtCROMSNOMDTouchline = Marshal.AllocCoTaskMem(nStructSize);
            // Copying a fresh all-zero managed array over the block clears it first, since
            // AllocCoTaskMem does not initialise memory; without this, fields past the end of a
            // short message would pick up leftover bytes. If f_btMessage holds fewer bytes than
            // the count copied next, that Marshal.Copy throws and the structure is never read.
            Marshal.Copy(new byte[nStructSize], 0, ptrInfoFeedDebtCROMSNOMDTouchline, nStructSize);
            // Copies at most one structure's worth of bytes. A message shorter than the structure
            // leaves the tail of the zeroed buffer as zero. A longer message is truncated at the
            // structure size.
            Marshal.Copy(f_btMessage, 0, ptrInfoFeedDebtCROMSNOMDTouchline, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedCCILCROMSNOMDTouchline.GetType());
            // PtrToStructure builds a boxed instance of the wire type from the buffer using its
            // marshalling layout; every numeric field is still in network byte order at this
            // point.
            obj = Marshal.PtrToStructure(ptrInfoFeedDebtCROMSNOMDTouchline, f_stInfoFeedCCILCROMSNOMDTouchline.GetType());
            // The unboxed result is stored in the by-value parameter, so it acts as a local
            // working copy; the caller's argument is not changed, and on entry only its runtime
            // type is used.
            f_stInfoFeedCCILCROMSNOMDTouchline = (tagInfoFeedCCILCROMSNOMDTouchline)obj;
            // Freed right after the read, because the structure now holds its own managed copy of
            // the data, including marshalled arrays, and nothing below touches the buffer.
            Marshal.FreeCoTaskMem(ptrInfoFeedDebtCROMSNOMDTouchline);
            #endregion

            // The header field of the local copy is passed by reference, so whatever the header
            // overload changes lands in place; it must run before the header fields are copied
            // below, which take their values from the converted header.
            ConvertNetworkToHostMsg(ref f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedMsgHeader);
            // Header fields other than MsgLength are copied as they stand after that conversion,
            // with no further byte swap here.
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedMsgHeader.MsgCode;
            // MsgLength is not taken from the received header but set to the marshalled size of
            // the wire structure; for example, a 150-byte message decoded into a layout whose
            // marshalled size is 200 still reports 200.
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedCCILCROMSNOMDTouchline.GetType());
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedMsgHeader.SegmentId;
            
            // IPAddress.NetworkToHostOrder reverses the bytes on a little-endian host and returns
            // the value unchanged on a big-endian one; for example, an int whose wire bytes are 00
            // 00 01 02 reads as 0x02010000 on little-endian and converts to 258.
            f_stInfoFeedCCILCROMSTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSNOMDTouchline.FTCode);
            // Doubles go through NetworkToHostDouble from this class rather than IPAddress, which
            // offers the swap only for short, int and long.
            f_stInfoFeedCCILCROMSTouchline.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.PriceMultiplier);
            // The serial number sits in the nested market-by-price part on both sides, but the
            // source and target use different nested types, so the path differs on each side of
            // the assignment.
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.PriceSerialNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedCCILCROMSNOMDMarketByPrice.PriceSerialNumber);
            // Total buy and sell quantities are written as zero rather than read from the message,
            // so any earlier value in the caller's structure is cleared on every call.
            f_stInfoFeedCCILCROMSTouchline.TotalBuyQuantity = 0.0;
            f_stInfoFeedCCILCROMSTouchline.TotalSellQuantity = 0.0;
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.OpenTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedCCILCROMSTradeOHLC.OpenTradePrice); 
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.HighTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedCCILCROMSTradeOHLC.HighTradePrice); 
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.LowTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedCCILCROMSTradeOHLC.LowTradePrice);        
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.CloseTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedCCILCROMSTradeOHLC.CloseTradePrice);    
            f_stInfoFeedCCILCROMSTouchline.LastTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.LastTradePrice);
            f_stInfoFeedCCILCROMSTouchline.LastTradeYieldRate = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.LastTradeYieldRate);
            f_stInfoFeedCCILCROMSTouchline.LastTradeQuantity = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.LastTradeQuantity);
            // TotalTradedCount is likewise reset to zero on every call, while the traded value and
            // quantity below come from the message.
            f_stInfoFeedCCILCROMSTouchline.TotalTradedCount = 0;
            f_stInfoFeedCCILCROMSTouchline.TotalTradedValue = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.TotalTradedValue);
            f_stInfoFeedCCILCROMSTouchline.TotalTradeQuantity = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.TotalTradeQuantity);
            // Source and target names differ for the weighted averages; the mapping pairs rate
            // with rate and price with price.
            f_stInfoFeedCCILCROMSTouchline.WeightAverageTradeRate = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.WeightedAverageTradeRate);
            f_stInfoFeedCCILCROMSTouchline.WeighttedAverageTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.WeightedAverageTradePrice);
            // The timestamp is byte-swapped first and the offset added afterwards; adding before
            // the swap would mix a host-order constant into network-order bytes.
            f_stInfoFeedCCILCROMSTouchline.LastTradedTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSNOMDTouchline.LastTradedTimeStamp);
            // CCommonConstants.LORVADEX_TIME_ZONE_OFFSET is added to every decoded timestamp,
            // including a zero one from a short message, in which case the result is the offset
            // itself.
            f_stInfoFeedCCILCROMSTouchline.LastTradedTimeStamp = f_stInfoFeedCCILCROMSTouchline.LastTradedTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            // Buy and sell counts are zeroed in the target on each call; they are not read from
            // the message here.
            f_stInfoFeedCCILCROMSTouchline.TotalBuyCount = 0;
            f_stInfoFeedCCILCROMSTouchline.TotalSellCount = 0;
            f_stInfoFeedCCILCROMSTouchline.TradeSeqNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSNOMDTouchline.TradeSeqNumber);
            f_stInfoFeedCCILCROMSTouchline.PreviousClosePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.PreviousClosePrice);
            f_stInfoFeedCCILCROMSTouchline.PreviousCloseYieldRate = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.PreviousCloseYieldRate);
            // Maturity and settlement dates are only byte-swapped; no offset or other adjustment
            // is applied to them.
            f_stInfoFeedCCILCROMSTouchline.MaturityDate = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSNOMDTouchline.MaturityDate);
            f_stInfoFeedCCILCROMSTouchline.SettlementDate = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSNOMDTouchline.SettlementDate);
            // Only index 0 of the target's best-five arrays is written, from the single buy and
            // sell entry of the wire structure; indexes 1 and up keep whatever the caller's
            // structure held. The arrays must already exist in the target with at least one
            // element, or these lines throw.
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[0].BuyPrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedCCILCROMSNOMDMarketByPrice.InfoFeedCCILCROMSBuyBestFive.BuyPrice);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[0].BuyQuantity = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedCCILCROMSNOMDMarketByPrice.InfoFeedCCILCROMSBuyBestFive.BuyQuantity);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[0].BuyRepoRate	 = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedCCILCROMSNOMDMarketByPrice.InfoFeedCCILCROMSBuyBestFive.BuyRepoRate);
            // Counts use the integer byte swap, while price, quantity and repo rate use
            // NetworkToHostDouble, matching each field's type.
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[0].BuyCount= IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedCCILCROMSNOMDMarketByPrice.InfoFeedCCILCROMSBuyBestFive.BuyCount);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[0].SellPrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedCCILCROMSNOMDMarketByPrice.InfoFeedCCILCROMSSellBestFive.SellPrice);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[0].SellQuantity = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedCCILCROMSNOMDMarketByPrice.InfoFeedCCILCROMSSellBestFive.SellQuantity);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[0].SellRepoRate = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedCCILCROMSNOMDMarketByPrice.InfoFeedCCILCROMSSellBestFive.SellRepoRate);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[0].SellCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedCCILCROMSNOMDMarketByPrice.InfoFeedCCILCROMSSellBestFive.SellCount);
            
            // Each pair of lines ends with the target field referring to the array object from the
            // decoded copy itself, not a copy of it, so its length comes from the wire structure's
            // marshalling rather than the size allocated on the first line. Byte arrays need no
            // byte-order change.
            f_stInfoFeedCCILCROMSTouchline.BookIndicator = new byte[5];
            f_stInfoFeedCCILCROMSTouchline.BookIndicator = f_stInfoFeedCCILCROMSNOMDTouchline.BookIndicator;
            f_stInfoFeedCCILCROMSTouchline.InstrumentIdentifier = new byte[21];
            f_stInfoFeedCCILCROMSTouchline.InstrumentIdentifier = f_stInfoFeedCCILCROMSNOMDTouchline.InstrumentIdentifier;
            f_stInfoFeedCCILCROMSTouchline.MarketIndicator = new byte[5];
            f_stInfoFeedCCILCROMSTouchline.MarketIndicator = f_stInfoFeedCCILCROMSNOMDTouchline.MarketIndicator;
            f_stInfoFeedCCILCROMSTouchline.REPOIndicator = new byte[5];
            f_stInfoFeedCCILCROMSTouchline.REPOIndicator = f_stInfoFeedCCILCROMSNOMDTouchline.REPOIndicator;
            f_stInfoFeedCCILCROMSTouchline.SettlementIndicator = new byte[5];
            f_stInfoFeedCCILCROMSTouchline.SettlementIndicator = f_stInfoFeedCCILCROMSNOMDTouchline.SettlementIndicator;
            f_stInfoFeedCCILCROMSTouchline.InstrumentIndicator = new byte[5];
            f_stInfoFeedCCILCROMSTouchline.InstrumentIndicator = f_stInfoFeedCCILCROMSNOMDTouchline.InstrumentIndicator;
            f_stInfoFeedCCILCROMSTouchline.TenorIdentifier = new byte[31];
            f_stInfoFeedCCILCROMSTouchline.TenorIdentifier = f_stInfoFeedCCILCROMSNOMDTouchline.TenorIdentifier;
            // SymbolType is assigned as is, with no byte swap.
            f_stInfoFeedCCILCROMSTouchline.SymbolType = f_stInfoFeedCCILCROMSNOMDTouchline.SymbolType;
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.BuySellIndicator = new byte[5];
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.BuySellIndicator = f_stInfoFeedCCILCROMSNOMDTouchline.InfoFeedCCILCROMSNOMDMarketByPrice.BuySellIndicator;
            // Returns 0 on every completed call; failures surface as exceptions from the
            // marshalling or array access rather than as a status code.
            return 0;
        }
        /// <summary>
        /// method : ConvertNetworkToHostMsg
        /// Description: This Method Converts the old CCIL CROMS (touchline) struct from network to host format.
        /// </summary>
        /// <param name="f_btMessage"></param>
        /// <param name="f_nMessageLen"></param>
        /// <param name="f_stInfoFeedCCILCROMSNOMDTouchlineOLd"></param>
        /// <param name="f_stInfoFeedCCILCROMSTouchline"></param>
        /// <returns></returns>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, tagInfoFeedCCILCROMSNOMDTouchlineOld f_stInfoFeedCCILCROMSNOMDTouchlineOLd, ref tagInfoFeedCCILCROMSTouchline f_stInfoFeedCCILCROMSTouchline)
        {
            #region Variables
            // Same sequence as the overload above, but sized by the older wire layout, so the byte
            // count accepted and the marshalling layout differ while the target type stays the
            // same.
            int nStructSize = Marshal.SizeOf(typeof(tagInfoFeedCCILCROMSNOMDTouchlineOld));
            IntPtr ptrInfoFeedDebtCROMSNOMDTouchline = Marshal.AllocCoTaskMem(nStructSize);
            // Zeroing serves the same purpose as in the current overload, keeping fields past a
            // short message at zero.
            Marshal.Copy(new byte[nStructSize], 0, ptrInfoFeedDebtCROMSNOMDTouchline, nStructSize);
            // A message shorter than the older structure leaves the rest of the buffer zero;
            // longer input is truncated.
            Marshal.Copy(f_btMessage, 0, ptrInfoFeedDebtCROMSNOMDTouchline, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.GetType());
            // The older layout is decoded into its own type; all numeric fields remain in network
            // order until the conversions below.
            obj = Marshal.PtrToStructure(ptrInfoFeedDebtCROMSNOMDTouchline, f_stInfoFeedCCILCROMSNOMDTouchlineOLd.GetType());
            f_stInfoFeedCCILCROMSNOMDTouchlineOLd = (tagInfoFeedCCILCROMSNOMDTouchlineOld)obj;
            Marshal.FreeCoTaskMem(ptrInfoFeedDebtCROMSNOMDTouchline);
            #endregion

            // Header conversion again runs in place on the local copy and must precede the header
            // copy lines that follow.
            ConvertNetworkToHostMsg(ref f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedMsgHeader);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedMsgHeader.MsgCode;
            // MsgLength is set to the marshalled size of the older layout rather than the current
            // one, so its value depends on which overload filled the target.
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.GetType());
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedMsgHeader.SegmentId;
            f_stInfoFeedCCILCROMSTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.FTCode);
            f_stInfoFeedCCILCROMSTouchline.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.PriceMultiplier);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.PriceSerialNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedCCILCROMSNOMDMarketByPrice.PriceSerialNumber);
            // The same fields are zeroed as in the current overload; the two bodies must be kept
            // in step when a field is added or its conversion changes.
            f_stInfoFeedCCILCROMSTouchline.TotalBuyQuantity = 0.0;
            f_stInfoFeedCCILCROMSTouchline.TotalSellQuantity = 0.0;
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.OpenTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedCCILCROMSTradeOHLC.OpenTradePrice);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.HighTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedCCILCROMSTradeOHLC.HighTradePrice);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.LowTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedCCILCROMSTradeOHLC.LowTradePrice);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.CloseTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedCCILCROMSTradeOHLC.CloseTradePrice);
            f_stInfoFeedCCILCROMSTouchline.LastTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.LastTradePrice);
            f_stInfoFeedCCILCROMSTouchline.LastTradeYieldRate = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.LastTradeYieldRate);
            f_stInfoFeedCCILCROMSTouchline.LastTradeQuantity = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.LastTradeQuantity);
            f_stInfoFeedCCILCROMSTouchline.TotalTradedCount = 0;
            f_stInfoFeedCCILCROMSTouchline.TotalTradedValue = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.TotalTradedValue);
            f_stInfoFeedCCILCROMSTouchline.TotalTradeQuantity = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.TotalTradeQuantity);
            f_stInfoFeedCCILCROMSTouchline.WeightAverageTradeRate = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.WeightedAverageTradeRate);
            f_stInfoFeedCCILCROMSTouchline.WeighttedAverageTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.WeightedAverageTradePrice);
            f_stInfoFeedCCILCROMSTouchline.LastTradedTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.LastTradedTimeStamp);
            // The offset is added after the swap, as in the current overload, so a zero timestamp
            // again becomes the offset itself.
            f_stInfoFeedCCILCROMSTouchline.LastTradedTimeStamp = f_stInfoFeedCCILCROMSTouchline.LastTradedTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedCCILCROMSTouchline.TotalBuyCount = 0;
            f_stInfoFeedCCILCROMSTouchline.TotalSellCount = 0;
            f_stInfoFeedCCILCROMSTouchline.TradeSeqNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.TradeSeqNumber);
            f_stInfoFeedCCILCROMSTouchline.PreviousClosePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.PreviousClosePrice);
            f_stInfoFeedCCILCROMSTouchline.PreviousCloseYieldRate = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.PreviousCloseYieldRate);
            f_stInfoFeedCCILCROMSTouchline.MaturityDate = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.MaturityDate);
            f_stInfoFeedCCILCROMSTouchline.SettlementDate = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.SettlementDate);
            // Only entry 0 of each best-five array is set here too, so the caller's arrays must
            // already hold at least one element.
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[0].BuyPrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedCCILCROMSNOMDMarketByPrice.InfoFeedCCILCROMSBuyBestFive.BuyPrice);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[0].BuyQuantity = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedCCILCROMSNOMDMarketByPrice.InfoFeedCCILCROMSBuyBestFive.BuyQuantity);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[0].BuyRepoRate = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedCCILCROMSNOMDMarketByPrice.InfoFeedCCILCROMSBuyBestFive.BuyRepoRate);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[0].BuyCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedCCILCROMSNOMDMarketByPrice.InfoFeedCCILCROMSBuyBestFive.BuyCount);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[0].SellPrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedCCILCROMSNOMDMarketByPrice.InfoFeedCCILCROMSSellBestFive.SellPrice);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[0].SellQuantity = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedCCILCROMSNOMDMarketByPrice.InfoFeedCCILCROMSSellBestFive.SellQuantity);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[0].SellRepoRate = NetworkToHostDouble(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedCCILCROMSNOMDMarketByPrice.InfoFeedCCILCROMSSellBestFive.SellRepoRate);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[0].SellCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedCCILCROMSNOMDMarketByPrice.InfoFeedCCILCROMSSellBestFive.SellCount);

            // Byte-array fields end up sharing the arrays of the decoded older structure rather
            // than holding copies.
            f_stInfoFeedCCILCROMSTouchline.BookIndicator = new byte[5];
            f_stInfoFeedCCILCROMSTouchline.BookIndicator = f_stInfoFeedCCILCROMSNOMDTouchlineOLd.BookIndicator;
            f_stInfoFeedCCILCROMSTouchline.InstrumentIdentifier = new byte[21];
            f_stInfoFeedCCILCROMSTouchline.InstrumentIdentifier = f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InstrumentIdentifier;
            f_stInfoFeedCCILCROMSTouchline.MarketIndicator = new byte[5];
            f_stInfoFeedCCILCROMSTouchline.MarketIndicator = f_stInfoFeedCCILCROMSNOMDTouchlineOLd.MarketIndicator;
            f_stInfoFeedCCILCROMSTouchline.REPOIndicator = new byte[5];
            f_stInfoFeedCCILCROMSTouchline.REPOIndicator = f_stInfoFeedCCILCROMSNOMDTouchlineOLd.REPOIndicator;
            f_stInfoFeedCCILCROMSTouchline.SettlementIndicator = new byte[5];
            f_stInfoFeedCCILCROMSTouchline.SettlementIndicator = f_stInfoFeedCCILCROMSNOMDTouchlineOLd.SettlementIndicator;
            f_stInfoFeedCCILCROMSTouchline.InstrumentIndicator = new byte[5];
            f_stInfoFeedCCILCROMSTouchline.InstrumentIndicator = f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InstrumentIndicator;
            f_stInfoFeedCCILCROMSTouchline.TenorIdentifier = new byte[31];
            f_stInfoFeedCCILCROMSTouchline.TenorIdentifier = f_stInfoFeedCCILCROMSNOMDTouchlineOLd.TenorIdentifier;
            f_stInfoFeedCCILCROMSTouchline.SymbolType = f_stInfoFeedCCILCROMSNOMDTouchlineOLd.SymbolType;
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.BuySellIndicator = new byte[5];
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.BuySellIndicator = f_stInfoFeedCCILCROMSNOMDTouchlineOLd.InfoFeedCCILCROMSNOMDMarketByPrice.BuySellIndicator;
            // Returns 0 on every completed call, as the current overload does.
            return 0;
        }
    }
}
