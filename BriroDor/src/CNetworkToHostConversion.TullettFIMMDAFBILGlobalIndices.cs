/*
 * Five overloads of ConvertNetworkToHostMsg turn a received byte buffer into a ready-to-use
 * touchline record for the Tullett money-market, Tullett FX-option, FIMMDA, FBIL and global-index
 * feeds. Each follows the same pipeline: copy the bytes into a zeroed unmanaged block exactly one
 * record long, marshal that block into the caller's struct, free the block, convert the embedded
 * header through the single-argument ConvertNetworkToHostMsg overload, then reverse the byte order
 * of each multi-byte field listed. Each timestamp field is swapped first and only then shifted by
 * CCommonConstants.LORVADEX_TIME_ZONE_OFFSET. Each overload writes its result through the ref
 * parameter and returns 0.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        // Tullett -- MMTS 
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage,
                                                  int f_nMessageLen,
                                                  ref tagInfoFeedTullettMMTouchline f_stInfoFeedTullettMMTouchline)
        {
            // Allocates exactly one record's size of unmanaged memory; PtrToStructure reads all of
            // it, so the block is zeroed first and a message shorter than the record leaves the
            // tail bytes zero.
            int nStructSize = Marshal.SizeOf(default(tagInfoFeedTullettMMTouchline));
            // The block is sized from the marshaled layout of the record type, not from
            // f_nMessageLen, so the copy below can never write past it.
            IntPtr ptrByteArray = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrByteArray, nStructSize);
            // Example: with a 64-byte record, a 40-byte message copies 40 bytes and a 100-byte
            // message copies only the first 64. Marshal.Copy throws ArgumentOutOfRangeException if
            // f_nMessageLen is negative or larger than f_btMessage.Length.
            Marshal.Copy(f_btMessage, 0, ptrByteArray, Math.Min(f_nMessageLen, nStructSize));

            object objNew = Activator.CreateInstance(f_stInfoFeedTullettMMTouchline.GetType());
            // PtrToStructure reads the bytes as the record's declared layout into a new boxed
            // value; the runtime type of the ref argument picks which layout is used.
            objNew = Marshal.PtrToStructure(ptrByteArray, f_stInfoFeedTullettMMTouchline.GetType());
            // Unboxing into the ref parameter replaces the caller's whole struct, so no field the
            // caller set before the call survives.
            f_stInfoFeedTullettMMTouchline = (tagInfoFeedTullettMMTouchline)objNew;

            // Freeing is safe only after PtrToStructure has produced its managed copy; the swaps
            // below work on that copy, never on the unmanaged block.
            Marshal.FreeCoTaskMem(ptrByteArray);
            // Because the header is passed by ref as a field of the ref parameter, its fields are
            // converted in place inside the caller's struct.
            ConvertNetworkToHostMsg(ref f_stInfoFeedTullettMMTouchline.InfoFeedMsgHeader);

            // NetworkToHostOrder reverses bytes on a little-endian host and returns the value
            // unchanged on a big-endian one. Example: a four-byte field holding 100 arrives as 00
            // 00 00 64, a little-endian host reads it as 1677721600, and the swap yields 100.
            f_stInfoFeedTullettMMTouchline.AskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettMMTouchline.AskRate);
            f_stInfoFeedTullettMMTouchline.BidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettMMTouchline.BidRate);
            f_stInfoFeedTullettMMTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettMMTouchline.FTCode);
            f_stInfoFeedTullettMMTouchline.LastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettMMTouchline.LastTradedRate);
            // Order matters: the offset is added only after the swap, because adding it to the
            // still big-endian value would produce a meaningless number once bytes were reversed.
            f_stInfoFeedTullettMMTouchline.LastTradedTime = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettMMTouchline.LastTradedTime);
            //Added For Time Zone 
            f_stInfoFeedTullettMMTouchline.LastTradedTime = f_stInfoFeedTullettMMTouchline.LastTradedTime + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedTullettMMTouchline.NetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettMMTouchline.NetChange);
            f_stInfoFeedTullettMMTouchline.PercentNetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettMMTouchline.PercentNetChange);
            f_stInfoFeedTullettMMTouchline.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettMMTouchline.PreviousCloseRate);
            f_stInfoFeedTullettMMTouchline.CityCode = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettMMTouchline.CityCode);
            f_stInfoFeedTullettMMTouchline.ContributorCode = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettMMTouchline.ContributorCode);
            f_stInfoFeedTullettMMTouchline.RegionCode = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettMMTouchline.RegionCode);

            // The OHLC values sit in a nested struct; assigning through the ref parameter's field
            // path updates them in place in the caller's record.
            f_stInfoFeedTullettMMTouchline.InfoFeedTullettOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettMMTouchline.InfoFeedTullettOHLC.OpenRate);
            f_stInfoFeedTullettMMTouchline.InfoFeedTullettOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettMMTouchline.InfoFeedTullettOHLC.HighRate);
            f_stInfoFeedTullettMMTouchline.InfoFeedTullettOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettMMTouchline.InfoFeedTullettOHLC.LowRate);
            f_stInfoFeedTullettMMTouchline.InfoFeedTullettOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettMMTouchline.InfoFeedTullettOHLC.CloseRate);

            // Any field of the record not named in this method keeps the byte order it arrived in.
            f_stInfoFeedTullettMMTouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettMMTouchline.PriceMultiplier);

            // No path in this method returns anything but 0, so a caller cannot use the result to
            // detect a short or malformed message.
            return 0;
        }

        // Tullett -- NSEFX 
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage,
                                                  int f_nMessageLen,
                                                  ref tagInfoFeedTullettFXOptionTouchline f_stInfoFeedTullettFXOptionTouchline)
        {
            // Same pipeline as the money-market overload; only the record type, and therefore
            // nStructSize, differs.
            int nStructSize = Marshal.SizeOf(default(tagInfoFeedTullettFXOptionTouchline));
            IntPtr ptrByteArray = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrByteArray, nStructSize);
            // A message shorter than the record leaves the remaining unmanaged bytes zero,
            // since the block is cleared before the copy.
            Marshal.Copy(f_btMessage, 0, ptrByteArray, Math.Min(f_nMessageLen, nStructSize));

            object objNew = Activator.CreateInstance(f_stInfoFeedTullettFXOptionTouchline.GetType());
            // GetType on the ref argument yields tagInfoFeedTullettFXOptionTouchline, so the cast
            // on the next line always matches what PtrToStructure built.
            objNew = Marshal.PtrToStructure(ptrByteArray, f_stInfoFeedTullettFXOptionTouchline.GetType());
            f_stInfoFeedTullettFXOptionTouchline = (tagInfoFeedTullettFXOptionTouchline)objNew;

            Marshal.FreeCoTaskMem(ptrByteArray);
            // The header must be converted here as well; skipping it would leave its multi-byte
            // fields big-endian while the body fields are swapped.
            ConvertNetworkToHostMsg(ref f_stInfoFeedTullettFXOptionTouchline.InfoFeedMsgHeader);

            // The fields swapped from here down match the money-market overload one for one,
            // including the nested OHLC group and PriceMultiplier.
            f_stInfoFeedTullettFXOptionTouchline.AskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFXOptionTouchline.AskRate);
            f_stInfoFeedTullettFXOptionTouchline.BidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFXOptionTouchline.BidRate);
            f_stInfoFeedTullettFXOptionTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFXOptionTouchline.FTCode);
            f_stInfoFeedTullettFXOptionTouchline.LastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFXOptionTouchline.LastTradedRate);
            // As in the money-market overload, the timestamp is swapped before the time-zone
            // offset is added to it.
            f_stInfoFeedTullettFXOptionTouchline.LastTradedTime = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFXOptionTouchline.LastTradedTime);
            //Added For Time Zone 
            f_stInfoFeedTullettFXOptionTouchline.LastTradedTime = f_stInfoFeedTullettFXOptionTouchline.LastTradedTime + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedTullettFXOptionTouchline.NetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFXOptionTouchline.NetChange);
            f_stInfoFeedTullettFXOptionTouchline.PercentNetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFXOptionTouchline.PercentNetChange);
            f_stInfoFeedTullettFXOptionTouchline.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFXOptionTouchline.PreviousCloseRate);
            f_stInfoFeedTullettFXOptionTouchline.CityCode = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFXOptionTouchline.CityCode);
            f_stInfoFeedTullettFXOptionTouchline.ContributorCode = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFXOptionTouchline.ContributorCode);
            f_stInfoFeedTullettFXOptionTouchline.RegionCode = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFXOptionTouchline.RegionCode);

            // Each nested OHLC value is converted independently; their order among themselves does
            // not matter.
            f_stInfoFeedTullettFXOptionTouchline.InfoFeedTullettOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFXOptionTouchline.InfoFeedTullettOHLC.OpenRate);
            f_stInfoFeedTullettFXOptionTouchline.InfoFeedTullettOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFXOptionTouchline.InfoFeedTullettOHLC.HighRate);
            f_stInfoFeedTullettFXOptionTouchline.InfoFeedTullettOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFXOptionTouchline.InfoFeedTullettOHLC.LowRate);
            f_stInfoFeedTullettFXOptionTouchline.InfoFeedTullettOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFXOptionTouchline.InfoFeedTullettOHLC.CloseRate);

            // PriceMultiplier is converted like the rates; whatever scaling it stands for is
            // applied elsewhere, not here.
            f_stInfoFeedTullettFXOptionTouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFXOptionTouchline.PriceMultiplier);

            // Always 0, as in the other overloads.
            return 0;
        }
        // FIMMDA 
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage,
                                                  int f_nMessageLen,
                                                  ref tagInfoFeedFIMMDATouchline f_stInfoFeedFIMMDABenchmarkIndexTouchline)
        {
            // The FIMMDA record has its own size, so short or long messages are clipped or
            // zero-padded against this type's layout.
            int nStructSize = Marshal.SizeOf(default(tagInfoFeedFIMMDATouchline));
            IntPtr ptrByteArray = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrByteArray, nStructSize);
            // A message shorter than the FIMMDA record leaves its trailing fields zero, and the
            // swaps below turn a zero into zero.
            Marshal.Copy(f_btMessage, 0, ptrByteArray, Math.Min(f_nMessageLen, nStructSize));

            object objNew = Activator.CreateInstance(f_stInfoFeedFIMMDABenchmarkIndexTouchline.GetType());
            // The record type comes from the ref argument, as in the Tullett overloads.
            objNew = Marshal.PtrToStructure(ptrByteArray, f_stInfoFeedFIMMDABenchmarkIndexTouchline.GetType());
            f_stInfoFeedFIMMDABenchmarkIndexTouchline = (tagInfoFeedFIMMDATouchline)objNew;

            Marshal.FreeCoTaskMem(ptrByteArray);
            // Header conversion runs before the body fields, matching every other overload.
            ConvertNetworkToHostMsg(ref f_stInfoFeedFIMMDABenchmarkIndexTouchline.InfoFeedMsgHeader);

            // Field names differ from the Tullett records: this feed carries prices, yields and
            // coupon details rather than rates with city or region codes.
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.AskPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.AskPrice);
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.BidPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.BidPrice);
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.FTCode);
            // CouponRate and the other fields from here down all go through
            // IPAddress.NetworkToHostOrder, which takes only Int16, Int32 and Int64.
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.CouponRate = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.CouponRate);

            // Low is converted before High here, unlike the Tullett overloads; each field is
            // swapped independently, so the order does not matter.
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.InfoFeedFIMMDAOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.InfoFeedFIMMDAOHLC.OpenRate);
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.InfoFeedFIMMDAOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.InfoFeedFIMMDAOHLC.LowRate);
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.InfoFeedFIMMDAOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.InfoFeedFIMMDAOHLC.HighRate);
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.InfoFeedFIMMDAOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.InfoFeedFIMMDAOHLC.CloseRate);
          
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.LastTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.LastTradedPrice);
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.LastTradedYield = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.LastTradedYield);
            // LastUpdateTime is swapped, then the time-zone offset is added, the same two steps
            // applied to the Tullett LastTradedTime.
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.LastUpdateTime = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.LastUpdateTime);
            //Added For Time Zone 
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.LastUpdateTime = f_stInfoFeedFIMMDABenchmarkIndexTouchline.LastUpdateTime + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.MaturityDate = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.MaturityDate);
            // IPAddress.NetworkToHostOrder has no overload for these two fields, so they go
            // through this class's NetworkToHostDouble helper instead.
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.NetChange = NetworkToHostDouble(f_stInfoFeedFIMMDABenchmarkIndexTouchline.NetChange);
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.PercentNetChange = NetworkToHostDouble(f_stInfoFeedFIMMDABenchmarkIndexTouchline.PercentNetChange);
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.PreviousClosePrice);
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.PreviousCloseYield = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.PreviousCloseYield);
            // PriceMultiplier, ResidualDaysToMaturity and the weighted averages are plain integer
            // swaps with no further adjustment.
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.PriceMultiplier);
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.ResidualDaysToMaturity = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.ResidualDaysToMaturity);
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.WeightedAvgPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.WeightedAvgPrice);
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.WeightedAvgYield = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.WeightedAvgYield);

            // These four trade and spread fields complete the list; anything else in the record
            // stays as received.
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.NoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.NoOfTrades);
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.TradeValue = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.TradeValue);
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.SpreadOverGsec = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.SpreadOverGsec);
            f_stInfoFeedFIMMDABenchmarkIndexTouchline.GSecBaseYield = IPAddress.NetworkToHostOrder(f_stInfoFeedFIMMDABenchmarkIndexTouchline.GSecBaseYield);

            // Always 0.
            return 0;
        }

        // FBIL 
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage,
                                                  int f_nMessageLen,
                                                  ref tagInfoFeedFBILTouchline f_stInfoFeedFBILBenchmarkIndexTouchline)
        {
            // The FBIL overload mirrors the FIMMDA one field for field; only the record type and
            // its OHLC member name differ.
            int nStructSize = Marshal.SizeOf(default(tagInfoFeedFBILTouchline));
            IntPtr ptrByteArray = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrByteArray, nStructSize);
            // Clipping and zero-padding follow the FBIL record size, which may differ from
            // FIMMDA's.
            Marshal.Copy(f_btMessage, 0, ptrByteArray, Math.Min(f_nMessageLen, nStructSize));

            object objNew = Activator.CreateInstance(f_stInfoFeedFBILBenchmarkIndexTouchline.GetType());
            objNew = Marshal.PtrToStructure(ptrByteArray, f_stInfoFeedFBILBenchmarkIndexTouchline.GetType());
            f_stInfoFeedFBILBenchmarkIndexTouchline = (tagInfoFeedFBILTouchline)objNew;

            Marshal.FreeCoTaskMem(ptrByteArray);
            // Converting the header in place keeps the FBIL record in the same state as records
            // from the other feeds.
            ConvertNetworkToHostMsg(ref f_stInfoFeedFBILBenchmarkIndexTouchline.InfoFeedMsgHeader);

            // From here down the field list and each conversion are identical to the FIMMDA
            // overload, so a change to one feed's field set usually needs the same change in the
            // other.
            f_stInfoFeedFBILBenchmarkIndexTouchline.AskPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.AskPrice);
            f_stInfoFeedFBILBenchmarkIndexTouchline.BidPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.BidPrice);
            f_stInfoFeedFBILBenchmarkIndexTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.FTCode);
            f_stInfoFeedFBILBenchmarkIndexTouchline.CouponRate = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.CouponRate);

            f_stInfoFeedFBILBenchmarkIndexTouchline.InfoFeedFBILOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.InfoFeedFBILOHLC.OpenRate);
            f_stInfoFeedFBILBenchmarkIndexTouchline.InfoFeedFBILOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.InfoFeedFBILOHLC.LowRate);
            f_stInfoFeedFBILBenchmarkIndexTouchline.InfoFeedFBILOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.InfoFeedFBILOHLC.HighRate);
            f_stInfoFeedFBILBenchmarkIndexTouchline.InfoFeedFBILOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.InfoFeedFBILOHLC.CloseRate);

            f_stInfoFeedFBILBenchmarkIndexTouchline.LastTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.LastTradedPrice);
            f_stInfoFeedFBILBenchmarkIndexTouchline.LastTradedYield = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.LastTradedYield);
            // Swap first, then add the offset, as in every other overload.
            f_stInfoFeedFBILBenchmarkIndexTouchline.LastUpdateTime = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.LastUpdateTime);
            //Added For Time Zone 
            f_stInfoFeedFBILBenchmarkIndexTouchline.LastUpdateTime = f_stInfoFeedFBILBenchmarkIndexTouchline.LastUpdateTime + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedFBILBenchmarkIndexTouchline.MaturityDate = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.MaturityDate);
            // These two fields again use NetworkToHostDouble rather than
            // IPAddress.NetworkToHostOrder.
            f_stInfoFeedFBILBenchmarkIndexTouchline.NetChange = NetworkToHostDouble(f_stInfoFeedFBILBenchmarkIndexTouchline.NetChange);
            f_stInfoFeedFBILBenchmarkIndexTouchline.PercentNetChange = NetworkToHostDouble(f_stInfoFeedFBILBenchmarkIndexTouchline.PercentNetChange);
            f_stInfoFeedFBILBenchmarkIndexTouchline.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.PreviousClosePrice);
            f_stInfoFeedFBILBenchmarkIndexTouchline.PreviousCloseYield = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.PreviousCloseYield);
            f_stInfoFeedFBILBenchmarkIndexTouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.PriceMultiplier);
            f_stInfoFeedFBILBenchmarkIndexTouchline.ResidualDaysToMaturity = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.ResidualDaysToMaturity);
            f_stInfoFeedFBILBenchmarkIndexTouchline.WeightedAvgPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.WeightedAvgPrice);
            f_stInfoFeedFBILBenchmarkIndexTouchline.WeightedAvgYield = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.WeightedAvgYield);

            // The last four swaps; any field not named here keeps the byte order it arrived in.
            f_stInfoFeedFBILBenchmarkIndexTouchline.NoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.NoOfTrades);
            f_stInfoFeedFBILBenchmarkIndexTouchline.TradeValue = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.TradeValue);
            f_stInfoFeedFBILBenchmarkIndexTouchline.SpreadOverGsec = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.SpreadOverGsec);
            f_stInfoFeedFBILBenchmarkIndexTouchline.GSecBaseYield = IPAddress.NetworkToHostOrder(f_stInfoFeedFBILBenchmarkIndexTouchline.GSecBaseYield);

            // Always 0.
            return 0;
        }

        //Global Indices 
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage,
                                                  int f_nMessageLen,
                                                  ref tagInfoFeedGlobalIndicesTouchline f_stInfoFeedGlobalIndicesTouchline)
        {
            // The global-index record is sized on its own, as in the other overloads.
            int nStructSize = Marshal.SizeOf(default(tagInfoFeedGlobalIndicesTouchline));
            IntPtr ptrByteArray = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrByteArray, nStructSize);
            // Bytes beyond a short message stay zero in the unmanaged block and therefore in the
            // resulting struct.
            Marshal.Copy(f_btMessage, 0, ptrByteArray, Math.Min(f_nMessageLen, nStructSize));

            object objNew = Activator.CreateInstance(f_stInfoFeedGlobalIndicesTouchline.GetType());
            objNew = Marshal.PtrToStructure(ptrByteArray, f_stInfoFeedGlobalIndicesTouchline.GetType());
            f_stInfoFeedGlobalIndicesTouchline = (tagInfoFeedGlobalIndicesTouchline)objNew;

            Marshal.FreeCoTaskMem(ptrByteArray);
            // Header conversion precedes the body fields, as in the other overloads.
            ConvertNetworkToHostMsg(ref f_stInfoFeedGlobalIndicesTouchline.InfoFeedMsgHeader);

            // This record has no nested OHLC struct; open, high, low and close are flat
            // index-value fields converted one by one.
            f_stInfoFeedGlobalIndicesTouchline.CloseIndexValue = IPAddress.NetworkToHostOrder(f_stInfoFeedGlobalIndicesTouchline.CloseIndexValue);
            f_stInfoFeedGlobalIndicesTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedGlobalIndicesTouchline.FTCode);
            f_stInfoFeedGlobalIndicesTouchline.High52WeekIndexValue = IPAddress.NetworkToHostOrder(f_stInfoFeedGlobalIndicesTouchline.High52WeekIndexValue);
            f_stInfoFeedGlobalIndicesTouchline.HighIndexValue = IPAddress.NetworkToHostOrder(f_stInfoFeedGlobalIndicesTouchline.HighIndexValue);
            // IndexCode is byte-swapped like the values, so it must be read only after this line
            // to compare with host-order codes.
            f_stInfoFeedGlobalIndicesTouchline.IndexCode = IPAddress.NetworkToHostOrder(f_stInfoFeedGlobalIndicesTouchline.IndexCode);
            // The timestamp is swapped here, and the offset is added only afterwards.
            f_stInfoFeedGlobalIndicesTouchline.LastUpdateTime = IPAddress.NetworkToHostOrder(f_stInfoFeedGlobalIndicesTouchline.LastUpdateTime);

            //Added For Time Zone 
            f_stInfoFeedGlobalIndicesTouchline.LastUpdateTime = f_stInfoFeedGlobalIndicesTouchline.LastUpdateTime + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;

            // The 52-week low and the day's low, open and previous close finish the conversion; no
            // other field of this record is touched.
            f_stInfoFeedGlobalIndicesTouchline.Low52WeekIndexValue = IPAddress.NetworkToHostOrder(f_stInfoFeedGlobalIndicesTouchline.Low52WeekIndexValue);
            f_stInfoFeedGlobalIndicesTouchline.LowIndexValue = IPAddress.NetworkToHostOrder(f_stInfoFeedGlobalIndicesTouchline.LowIndexValue);
            f_stInfoFeedGlobalIndicesTouchline.OpenIndexValue = IPAddress.NetworkToHostOrder(f_stInfoFeedGlobalIndicesTouchline.OpenIndexValue);
            f_stInfoFeedGlobalIndicesTouchline.PreviousClosingIndex = IPAddress.NetworkToHostOrder(f_stInfoFeedGlobalIndicesTouchline.PreviousClosingIndex);

            // Always 0.
            return 0;
        }

    }

}
