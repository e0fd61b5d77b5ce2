/*
 * Unpacks raw feed messages that arrive in network byte order into three fixed-layout structures,
 * then converts their numeric fields to host order. Each overload follows the same sequence: size
 * an unmanaged block to the structure, zero it, copy in at most that many message bytes, and
 * marshal the block into a new structure instance. It then frees the block, passes the embedded
 * header to the header overload of ConvertNetworkToHostMsg, and byte-swaps each listed field in
 * place. The caller's ref argument only supplies the type, and its previous contents are replaced.
 * All three overloads return 0 when they finish, and failures surface as exceptions from the
 * marshalling calls.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Cryptography;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_MCX_SE;
using TickerPlant_BSECOM;
using TickerPlant_CME;
using TickerPlant_CBOT;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_SGX;
using TickerPlant_NSECOM;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_GlobalIndices;
using TickerPlant_DGCX;
using TickerPlant_Tullett;
using TickerPlant_NMCE;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_TPContributors;
using TickerPlant_UI;

namespace BriroDor
{
  partial class CNetworkToHostConversion
    {

        /// <summary>
        /// Fills f_stInfoFeedMCXSEEQIndexAdditionalInfo from the first bytes of f_btMessage and
        /// leaves every listed numeric field in host byte order.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, Int32 f_nMessageLen, ref TickerPlant_MCX_SE.tagInfoFeedMCXSEEQIndexAdditionalInfo f_stInfoFeedMCXSEEQIndexAdditionalInfo)
        {
            // Marshal.SizeOf returns the unmanaged size from the structure's marshalling layout,
            // which can differ from its managed size, so this value bounds both the allocation and
            // the copy below.
            Int32 nStructSize = Marshal.SizeOf(typeof(TickerPlant_MCX_SE.tagInfoFeedMCXSEEQIndexAdditionalInfo));
            IntPtr p = Marshal.AllocCoTaskMem(nStructSize);
            // AllocCoTaskMem does not clear the memory it returns. Copying a fresh zero array
            // first makes any bytes the message does not reach read as zero instead of leftover
            // data. For example, with a 120-byte structure and an 80-byte message, bytes 80 to 119
            // are zero.
            Marshal.Copy(new byte[nStructSize], 0, p, nStructSize);
            // A negative f_nMessageLen makes Math.Min negative, and Marshal.Copy then throws
            // ArgumentOutOfRangeException. A null f_btMessage throws ArgumentNullException.
            Marshal.Copy(f_btMessage, 0, p, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedMCXSEEQIndexAdditionalInfo.GetType());
            // PtrToStructure reads the block using the structure's declared layout and returns a
            // new boxed instance, which the next line unboxes into the caller's variable.
            obj = Marshal.PtrToStructure(p, f_stInfoFeedMCXSEEQIndexAdditionalInfo.GetType());
            f_stInfoFeedMCXSEEQIndexAdditionalInfo = (TickerPlant_MCX_SE.tagInfoFeedMCXSEEQIndexAdditionalInfo)obj;
            // The block is released only after PtrToStructure has copied its contents into managed
            // memory. Moving this call earlier would make the read use released memory.
            Marshal.FreeCoTaskMem(p);

            // The header is a field of the struct passed by ref, so the overload edits it directly
            // inside the caller's structure rather than a copy.
            ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSEEQIndexAdditionalInfo.InfoFeedMsgHeader);
            // NetworkToHostOrder picks its overload from the field's width (16, 32 or 64 bit). On
            // a little-endian host it reverses the bytes, and on a big-endian host it returns the
            // value unchanged. For example, an Int32 value of 100 arrives as 00 00 00 64, reads as
            // 0x64000000 (1677721600) on a little-endian machine, and becomes 100 after the swap.
            // Zero is unchanged by a swap, so a zero-filled tail still reads as zero.
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndexAdditionalInfo.FTCode);
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndexAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndexAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndexAdditionalInfo.Week52HighPrice);
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndexAdditionalInfo.Week52LowPrice);
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndexAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndexAdditionalInfo.PrevLowPrice);
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndexAdditionalInfo.PrevHighPrice);
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.Week52HighMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndexAdditionalInfo.Week52HighMsgTimeStamp);
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.Week52LowMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndexAdditionalInfo.Week52LowMsgTimeStamp);
            // IPAddress.NetworkToHostOrder has no double overload, so this field goes through the
            // class's own NetworkToHostDouble helper.
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.DecimalLocator = NetworkToHostDouble(f_stInfoFeedMCXSEEQIndexAdditionalInfo.DecimalLocator);
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.UniqueIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndexAdditionalInfo.UniqueIdentifier);
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.PreviousToPreviousDayClose = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndexAdditionalInfo.PreviousToPreviousDayClose);
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndexAdditionalInfo.WeekClosePrice);
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndexAdditionalInfo.WeekHighPrice);
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndexAdditionalInfo.WeekLowPrice);
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndexAdditionalInfo.MonthHighPrice);
            // Any multi-byte field not listed here keeps network byte order, so a field added to
            // the structure needs its own line. Each field must be swapped exactly once, because a
            // second swap restores the network order.
            f_stInfoFeedMCXSEEQIndexAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndexAdditionalInfo.MonthLowPrice);

            // The result is always 0 when the method completes, so callers cannot detect a short
            // or truncated message from the return value.
            return 0;
        }


        /// <summary>
        /// Fills f_stInfoFeedNSEFAOTouchline from the first bytes of f_btMessage using the same
        /// allocate, zero, copy, marshal and free sequence, then converts the touchline, best
        /// bid/offer, OHLC and open-interest fields to host order.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, Int32 f_nMessageLen, ref TickerPlant_NSE.tagInfoFeedNSEFAOTouchline f_stInfoFeedNSEFAOTouchline)
        {
            // Size comes from the marshalling layout of the touchline structure, so the allocation
            // and the copy limit stay in step with its declared fields.
            Int32 nStructSize = Marshal.SizeOf(typeof(TickerPlant_NSE.tagInfoFeedNSEFAOTouchline));
            IntPtr p = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, p, nStructSize);
            // Only min(f_nMessageLen, struct size) bytes are copied over the zeroed block, so a
            // short message leaves the trailing fields as zero. A longer message is cut to the structure size. If
            // f_nMessageLen is larger than the array, Marshal.Copy throws and the block from
            // AllocCoTaskMem is never freed.
            Marshal.Copy(f_btMessage, 0, p, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedNSEFAOTouchline.GetType());
            // The value from Activator.CreateInstance is replaced here, and only the instance
            // built from the unmanaged bytes reaches the caller.
            obj = Marshal.PtrToStructure(p, f_stInfoFeedNSEFAOTouchline.GetType());
            f_stInfoFeedNSEFAOTouchline = (TickerPlant_NSE.tagInfoFeedNSEFAOTouchline)obj;
            // Freed after unmarshalling for the same reason as in the other overloads: the
            // structure now holds its own copy of the data.
            Marshal.FreeCoTaskMem(p);

            // Every field swap is independent of the others, so the order of the lines below does
            // not affect the result.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEFAOTouchline.InfoFeedMsgHeader);
            f_stInfoFeedNSEFAOTouchline.LastTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.LastTradedPrice);
            f_stInfoFeedNSEFAOTouchline.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.PreviousClosePrice);
            f_stInfoFeedNSEFAOTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.StrikePrice);
            f_stInfoFeedNSEFAOTouchline.TotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.TotalTradedQty);
            f_stInfoFeedNSEFAOTouchline.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.ExpiryDate);
            f_stInfoFeedNSEFAOTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.FTCode);
            // Writing through the full path from the ref parameter updates the nested struct in
            // place. Copying InfoFeedNSEFAOBestBuySell into a local first would swap only the copy
            // and leave the caller's fields in network order.
            f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderPrice);
            f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderQty);
            f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOBestBuySell.BestSellOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOBestBuySell.BestSellOrderPrice);
            f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOBestBuySell.BestSellOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOBestBuySell.BestSellOrderQty);
            // The OHLC group is a nested struct like the best buy/sell group and is converted in
            // place through the same kind of path.
            f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.ClosingPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.ClosingPrice);
            f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.HighPrice);
            f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.LowPrice);
            f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.OpeningPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.InfoFeedNSEFAOOHLC.OpeningPrice);
            f_stInfoFeedNSEFAOTouchline.AverageTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.AverageTradedPrice);
            f_stInfoFeedNSEFAOTouchline.TotalTurnover = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.TotalTurnover);
            f_stInfoFeedNSEFAOTouchline.TotalBuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.TotalBuyQty);
            f_stInfoFeedNSEFAOTouchline.TotalSellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.TotalSellQty);
            f_stInfoFeedNSEFAOTouchline.nCEForExp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.nCEForExp);
            f_stInfoFeedNSEFAOTouchline.nPEForExp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.nPEForExp);
            f_stInfoFeedNSEFAOTouchline.nCEForAllExp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.nCEForAllExp);
            f_stInfoFeedNSEFAOTouchline.nPEForAllExp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.nPEForAllExp);
            // Time stamps, session id and market start and end times are only byte-swapped here,
            // with no unit or date conversion applied.
            f_stInfoFeedNSEFAOTouchline.nBusinessTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.nBusinessTimeStamp);
            f_stInfoFeedNSEFAOTouchline.nSessionID = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.nSessionID);
            f_stInfoFeedNSEFAOTouchline.nMarketStartTime = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.nMarketStartTime);
            f_stInfoFeedNSEFAOTouchline.nMarketEndTime = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.nMarketEndTime);
            f_stInfoFeedNSEFAOTouchline.nChangeInOI = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.nChangeInOI);
            f_stInfoFeedNSEFAOTouchline.nNetChangeInOI = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.nNetChangeInOI);
            f_stInfoFeedNSEFAOTouchline.nCumOIForAllExp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.nCumOIForAllExp);
            f_stInfoFeedNSEFAOTouchline.nCumVolForAllExp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.nCumVolForAllExp);
            // The highest and second-highest open-interest values each travel with a matching
            // strike price, and both members of each pair are converted.
            f_stInfoFeedNSEFAOTouchline.HighestCEChangeInOI = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.HighestCEChangeInOI);
            f_stInfoFeedNSEFAOTouchline.HighestCEChangeInOIStrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.HighestCEChangeInOIStrikePrice);
            f_stInfoFeedNSEFAOTouchline.SecondHighestCEChangeInOI = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.SecondHighestCEChangeInOI);
            f_stInfoFeedNSEFAOTouchline.SecondHighestCEChangeInOIStrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.SecondHighestCEChangeInOIStrikePrice);
            f_stInfoFeedNSEFAOTouchline.HighestPEChangeInOI = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.HighestPEChangeInOI);
            f_stInfoFeedNSEFAOTouchline.HighestPEChangeInOIStrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.HighestPEChangeInOIStrikePrice);
            f_stInfoFeedNSEFAOTouchline.SecondHighestPEChangeInOI = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.SecondHighestPEChangeInOI);
            f_stInfoFeedNSEFAOTouchline.SecondHighestPEChangeInOIStrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOTouchline.SecondHighestPEChangeInOIStrikePrice);

            // As in the other overloads, 0 is returned whenever the method completes.
            return 0;
        }

        /// <summary>
        /// Fills f_stInfoFeedNSEFAOMD5Touchline from f_btMessage. Compared with the touchline
        /// overload above, it also converts NSETimeStamp, TBQ20, TAQ20, WABP20, WASP20 and an
        /// extended best buy/sell array, and it has none of the open-interest change fields.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, Int32 f_nMessageLen, ref TickerPlant_NSE.tagInfoFeedNSEFAOMD5Touchline f_stInfoFeedNSEFAOMD5Touchline)
        {
            // The structure includes the extended depth array, so the marshalled size and the
            // number of message bytes consumed are larger than for the plain best buy/sell block
            // alone.
            Int32 nStructSize = Marshal.SizeOf(typeof(TickerPlant_NSE.tagInfoFeedNSEFAOMD5Touchline));
            IntPtr p = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, p, nStructSize);
            // Same rule as the other overloads: a message shorter than the structure leaves the
            // trailing fields, here the extended depth array, as zero.
            Marshal.Copy(f_btMessage, 0, p, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedNSEFAOMD5Touchline.GetType());
            // PtrToStructure also builds a new managed array for the extended depth entries from
            // the bytes in the block.
            obj = Marshal.PtrToStructure(p, f_stInfoFeedNSEFAOMD5Touchline.GetType());
            f_stInfoFeedNSEFAOMD5Touchline = (TickerPlant_NSE.tagInfoFeedNSEFAOMD5Touchline)obj;
            Marshal.FreeCoTaskMem(p);

            // The header is converted through the same header overload used by the other two
            // message types.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEFAOMD5Touchline.InfoFeedMsgHeader);
            f_stInfoFeedNSEFAOMD5Touchline.LastTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.LastTradedPrice);
            f_stInfoFeedNSEFAOMD5Touchline.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.PreviousClosePrice);
            f_stInfoFeedNSEFAOMD5Touchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.StrikePrice);
            f_stInfoFeedNSEFAOMD5Touchline.TotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.TotalTradedQty);
            f_stInfoFeedNSEFAOMD5Touchline.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.ExpiryDate);
            f_stInfoFeedNSEFAOMD5Touchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.FTCode);
            f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderPrice);
            f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySell.BestBuyOrderQty);
            f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySell.BestSellOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySell.BestSellOrderPrice);
            f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySell.BestSellOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySell.BestSellOrderQty);
            f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOOHLC.ClosingPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOOHLC.ClosingPrice);
            f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOOHLC.HighPrice);
            f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOOHLC.LowPrice);
            f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOOHLC.OpeningPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOOHLC.OpeningPrice);
            f_stInfoFeedNSEFAOMD5Touchline.AverageTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.AverageTradedPrice);
            f_stInfoFeedNSEFAOMD5Touchline.TotalTurnover = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.TotalTurnover);
            f_stInfoFeedNSEFAOMD5Touchline.TotalBuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.TotalBuyQty);
            f_stInfoFeedNSEFAOMD5Touchline.TotalSellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.TotalSellQty);
            // NSETimeStamp is present in this structure but is not converted by the plain
            // touchline overload.
            f_stInfoFeedNSEFAOMD5Touchline.NSETimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.NSETimeStamp);
            f_stInfoFeedNSEFAOMD5Touchline.nCEForExp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.nCEForExp);
            f_stInfoFeedNSEFAOMD5Touchline.nPEForExp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.nPEForExp);
            f_stInfoFeedNSEFAOMD5Touchline.nCEForAllExp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.nCEForAllExp);
            f_stInfoFeedNSEFAOMD5Touchline.nPEForAllExp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.nPEForAllExp);
            f_stInfoFeedNSEFAOMD5Touchline.nBusinessTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.nBusinessTimeStamp);
            f_stInfoFeedNSEFAOMD5Touchline.nSessionID = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.nSessionID);
            f_stInfoFeedNSEFAOMD5Touchline.nMarketStartTime = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.nMarketStartTime);
            f_stInfoFeedNSEFAOMD5Touchline.nMarketEndTime = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.nMarketEndTime);
            // TBQ20, TAQ20, WABP20 and WASP20 are byte-swapped like the other integer fields, and
            // their values are not recomputed.
            f_stInfoFeedNSEFAOMD5Touchline.TBQ20 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.TBQ20);
            f_stInfoFeedNSEFAOMD5Touchline.TAQ20 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.TAQ20);
            f_stInfoFeedNSEFAOMD5Touchline.WABP20 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.WABP20);
            f_stInfoFeedNSEFAOMD5Touchline.WASP20 = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.WASP20);

            // The loop runs a fixed four times and does not read the array's length. If the
            // marshalled array had fewer than four elements, indexing would throw
            // IndexOutOfRangeException, and any elements past the fourth keep network order.
            // Entries left zero by a short message stay zero after the swap.
            for (int i = 0; i < 4; i++)
            {
                // Indexing an array of structs yields the element itself, so each assignment
                // updates the element inside the array that the returned structure references.
                f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestBuyOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestBuyOrderPrice);
                f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestBuyOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestBuyOrderQty);
                f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestSellOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestSellOrderPrice);
                f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestSellOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOMD5Touchline.InfoFeedNSEFAOBestBuySellExtended[i].BestSellOrderQty);
            }
            // Returns 0 once the header, scalar fields and four extended depth entries have all
            // been converted.
            return 0;
        }
    }
}
