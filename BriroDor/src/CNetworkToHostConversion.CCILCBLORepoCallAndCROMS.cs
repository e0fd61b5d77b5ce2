/*
 * Decodes CCIL touchline messages, received as raw network-order bytes, into managed structs whose
 * numeric fields are in host byte order. Each overload copies the message into a zero-filled
 * unmanaged buffer the size of a struct and unmarshals it. It then converts the header through the
 * header overload, swaps integer fields with IPAddress.NetworkToHostOrder and double fields with
 * NetworkToHostDouble, and shifts the last-trade timestamp by
 * CCommonConstants.LORVADEX_TIME_ZONE_OFFSET. The BLO, REPO and CALL overloads convert the
 * unmarshalled struct in place and hand it back through the ref parameter. The CROMS overload
 * instead reads the old layout and copies converted values field by field into the caller's
 * new-layout struct; all four return 0.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_Common;
using TickerPlant_Global;
namespace BriroDor
{
    internal partial class CNetworkToHostConversion
    {
        #region Message Received from FISnet

        /// <summary>
        /// Decodes a CBLO touchline. The byte layout of f_btMessage must match the marshalled
        /// layout of tagInfoFeedCCILCBLOTouchline, and f_nMessageLen must not exceed
        /// f_btMessage.Length, or Marshal.Copy throws. Whatever the caller passed in through the
        /// ref parameter is discarded and replaced by the unmarshalled struct, so no input value
        /// survives. The method returns 0 once every field has been converted.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedCCILCBLOTouchline f_stInfoFeedCCILCBLOTouchline)
        {
            // The marshalled size, not the message length, decides how many bytes are read. This
            // keeps PtrToStructure from reading past the buffer when the message is short.
            int l_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedCCILCBLOTouchline));
            IntPtr l_IntPtrMsg = Marshal.AllocCoTaskMem(l_nStructSize);
            // Zero-fills the buffer first, because AllocCoTaskMem memory is uninitialised. For
            // example, with a 200-byte struct and a 150-byte message, the last 50 bytes stay zero,
            // so any trailing fields decode as 0 (zero is the same in either byte order).
            Marshal.Copy(new byte[l_nStructSize], 0, l_IntPtrMsg, l_nStructSize);
            // Copies at most the struct size. A 300-byte message into a 200-byte struct copies
            // only the first 200 bytes, and the rest of the message is ignored.
            Marshal.Copy(f_btMessage, 0, l_IntPtrMsg, Math.Min(f_nMessageLen, l_nStructSize));
            Object l_Object = Activator.CreateInstance(f_stInfoFeedCCILCBLOTouchline.GetType());
            // PtrToStructure builds a new struct from the buffer using the type's marshalling
            // layout. At this point every multi-byte field still holds network-order bytes read as
            // if they were host order.
            l_Object = Marshal.PtrToStructure(l_IntPtrMsg, f_stInfoFeedCCILCBLOTouchline.GetType());
            f_stInfoFeedCCILCBLOTouchline = (tagInfoFeedCCILCBLOTouchline)l_Object;
            // The buffer is freed here, once PtrToStructure has copied its contents into the
            // managed struct.
            Marshal.FreeCoTaskMem(l_IntPtrMsg);

            // Converts the nested header in place through the header overload, before the body
            // fields are converted.
            ConvertNetworkToHostMsg(ref f_stInfoFeedCCILCBLOTouchline.InfoFeedMsgHeader);
            // On a little-endian host, a four-byte field sent as 00 00 00 01 is read as 0x01000000
            // (16777216), and NetworkToHostOrder swaps it back to 1. On a big-endian host the call
            // leaves the value unchanged.
            f_stInfoFeedCCILCBLOTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCBLOTouchline.FTCode);
            // The swap must come before the offset is added on the next line. Adding the offset to
            // the unswapped value would change the wrong bytes and give a meaningless time.
            f_stInfoFeedCCILCBLOTouchline.LastTradedTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCBLOTouchline.LastTradedTimeStamp);
            // After this line the timestamp is in local time, so callers must not apply
            // CCommonConstants.LORVADEX_TIME_ZONE_OFFSET again.
            f_stInfoFeedCCILCBLOTouchline.LastTradedTimeStamp = f_stInfoFeedCCILCBLOTouchline.LastTradedTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            // Doubles go through NetworkToHostDouble rather than IPAddress.NetworkToHostOrder,
            // which has no overload for double.
            f_stInfoFeedCCILCBLOTouchline.LastTradedValue =NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.LastTradedValue);
            f_stInfoFeedCCILCBLOTouchline.LastTradeQuantity =NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.LastTradeQuantity);
            f_stInfoFeedCCILCBLOTouchline.LastTradeYieldRate =NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.LastTradeYieldRate);
            f_stInfoFeedCCILCBLOTouchline.PreviousCloseYieldRate =NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.PreviousCloseYieldRate);
            f_stInfoFeedCCILCBLOTouchline.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.PriceMultiplier);
            f_stInfoFeedCCILCBLOTouchline.TotalBorrowCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCBLOTouchline.TotalBorrowCount);
            f_stInfoFeedCCILCBLOTouchline.TotalBorrowQuantity =NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.TotalBorrowQuantity);
            f_stInfoFeedCCILCBLOTouchline.TotalLendCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCBLOTouchline.TotalLendCount);
            f_stInfoFeedCCILCBLOTouchline.TotalLendQuantity =NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.TotalLendQuantity);
            f_stInfoFeedCCILCBLOTouchline.TotalTradedCount = NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.TotalTradedCount);
            f_stInfoFeedCCILCBLOTouchline.TotalTradedValue =NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.TotalTradedValue);
            f_stInfoFeedCCILCBLOTouchline.TotalTradeQuantity =NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.TotalTradeQuantity);
            f_stInfoFeedCCILCBLOTouchline.TradeSeqNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCBLOTouchline.TradeSeqNumber);
            f_stInfoFeedCCILCBLOTouchline.WeightAverageTradeYieldRate =NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.WeightAverageTradeYieldRate);
            f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOTradeYieldOHLC.CloseTradeYieldRate = NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOTradeYieldOHLC.CloseTradeYieldRate);
            f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOTradeYieldOHLC.HighTradeYieldRate = NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOTradeYieldOHLC.HighTradeYieldRate);
            f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOTradeYieldOHLC.LowTradeYieldRate = NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOTradeYieldOHLC.LowTradeYieldRate);
            f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOTradeYieldOHLC.OpenTradeYieldRate = NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOTradeYieldOHLC.OpenTradeYieldRate);
            // The loop runs for indices 0 to 4 inclusive, so it touches exactly five entries. The
            // unmarshalled InfoFeedCCILCBLOBestFive array must have at least five elements, or
            // indexing throws.
            for (int loopcounter=0;loopcounter<=4;loopcounter++)
            {
                // Each entry is converted through the array element in place, so the borrow and
                // lend counts and doubles of all five levels end up in host order inside the
                // returned struct.
                f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[loopcounter].BestBorrowCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[loopcounter].BestBorrowCount);
                f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[loopcounter].BestBorrowOrderQuantity =NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[loopcounter].BestBorrowOrderQuantity);
                f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[loopcounter].BestBorrowYieldRate =NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[loopcounter].BestBorrowYieldRate);
                f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[loopcounter].BestLendCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[loopcounter].BestLendCount);
                f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[loopcounter].BestLendOrderQuantity =NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[loopcounter].BestLendOrderQuantity);
                f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[loopcounter].BestLendYieldRate =NetworkToHostDouble(f_stInfoFeedCCILCBLOTouchline.InfoFeedCCILCBLOMarketByYield.InfoFeedCCILCBLOBestFive[loopcounter].BestLendYieldRate);
            }
            // The method returns 0 unconditionally; failures surface only as exceptions from the
            // marshalling calls.
            return 0;
        }
        /// <summary>
        /// Decodes a REPO touchline using the same copy, unmarshal, header and field-swap sequence
        /// as the CBLO overload. The same preconditions apply: the message layout must match
        /// tagInfoFeedCCILREPOTouchline, and f_nMessageLen must not exceed the array length. The
        /// caller's ref struct is replaced entirely.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedCCILREPOTouchline f_stInfoFeedCCILREPOTouchline)
        {
            int l_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedCCILREPOTouchline));
            IntPtr l_IntPtrMsg = Marshal.AllocCoTaskMem(l_nStructSize);
            // The buffer is zero-filled so that a message shorter than the struct leaves its
            // trailing fields at 0.
            Marshal.Copy(new byte[l_nStructSize], 0, l_IntPtrMsg, l_nStructSize);
            Marshal.Copy(f_btMessage, 0, l_IntPtrMsg, Math.Min(f_nMessageLen, l_nStructSize));
            Object l_Object = Activator.CreateInstance(f_stInfoFeedCCILREPOTouchline.GetType());
            l_Object = Marshal.PtrToStructure(l_IntPtrMsg, f_stInfoFeedCCILREPOTouchline.GetType());
            f_stInfoFeedCCILREPOTouchline = (tagInfoFeedCCILREPOTouchline)l_Object;
            Marshal.FreeCoTaskMem(l_IntPtrMsg);

            // The header is converted in place before the body, as in the other overloads.
            ConvertNetworkToHostMsg(ref f_stInfoFeedCCILREPOTouchline.InfoFeedMsgHeader);
            f_stInfoFeedCCILREPOTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILREPOTouchline.FTCode);
            f_stInfoFeedCCILREPOTouchline.LandingImpactCost = NetworkToHostDouble(f_stInfoFeedCCILREPOTouchline.LandingImpactCost);
            // The timestamp is swapped into host order first, because the next assignment adds the
            // zone offset to the numeric value.
            f_stInfoFeedCCILREPOTouchline.LastTradeTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILREPOTouchline.LastTradeTimeStamp);

            // The offset is added only after the swap. If the order were reversed, the addition
            // would land on the wrong bytes.
            f_stInfoFeedCCILREPOTouchline.LastTradeTimeStamp = f_stInfoFeedCCILREPOTouchline.LastTradeTimeStamp +CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedCCILREPOTouchline.LastYieldRate = NetworkToHostDouble(f_stInfoFeedCCILREPOTouchline.LastYieldRate);
            f_stInfoFeedCCILREPOTouchline.NetChange =NetworkToHostDouble(f_stInfoFeedCCILREPOTouchline.NetChange);
            f_stInfoFeedCCILREPOTouchline.PreviousDayVolume =NetworkToHostDouble(f_stInfoFeedCCILREPOTouchline.PreviousDayVolume);
            f_stInfoFeedCCILREPOTouchline.PreviousDayWeightAverageYieldRate =NetworkToHostDouble(f_stInfoFeedCCILREPOTouchline.PreviousDayWeightAverageYieldRate);
            f_stInfoFeedCCILREPOTouchline.PriceMultiplier =NetworkToHostDouble(f_stInfoFeedCCILREPOTouchline.PriceMultiplier);
            f_stInfoFeedCCILREPOTouchline.WeightAverageYieldRate =NetworkToHostDouble(f_stInfoFeedCCILREPOTouchline.WeightAverageYieldRate);
            f_stInfoFeedCCILREPOTouchline.Volume =NetworkToHostDouble(f_stInfoFeedCCILREPOTouchline.Volume);
            // The nested OHLC struct is reached through the outer ref parameter, so these
            // assignments change the returned struct directly.
            f_stInfoFeedCCILREPOTouchline.InfoFeedCCILREPOOHLC.CloseYieldRatep = NetworkToHostDouble(f_stInfoFeedCCILREPOTouchline.InfoFeedCCILREPOOHLC.CloseYieldRatep);
            f_stInfoFeedCCILREPOTouchline.InfoFeedCCILREPOOHLC.HighYieldRate = NetworkToHostDouble(f_stInfoFeedCCILREPOTouchline.InfoFeedCCILREPOOHLC.HighYieldRate);
            f_stInfoFeedCCILREPOTouchline.InfoFeedCCILREPOOHLC.LowYieldRate = NetworkToHostDouble(f_stInfoFeedCCILREPOTouchline.InfoFeedCCILREPOOHLC.LowYieldRate);
            f_stInfoFeedCCILREPOTouchline.InfoFeedCCILREPOOHLC.OpenYieldRate = NetworkToHostDouble(f_stInfoFeedCCILREPOTouchline.InfoFeedCCILREPOOHLC.OpenYieldRate);
            f_stInfoFeedCCILREPOTouchline.BorrowingImpactCost = NetworkToHostDouble(f_stInfoFeedCCILREPOTouchline.BorrowingImpactCost);
            // The method always returns 0 when no exception is thrown.
            return 0;
        }
        /// <summary>
        /// Decodes a CALL touchline with the same steps as the REPO overload, from the bounded copy
        /// into a zero-filled buffer through to replacing the caller's ref struct. Each numeric
        /// field is converted exactly once, in place.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedCCILCALLTouchline f_stInfoFeedCCILCALLTouchline)
        {
            int l_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedCCILCALLTouchline));
            IntPtr l_IntPtrMsg = Marshal.AllocCoTaskMem(l_nStructSize);
            Marshal.Copy(new byte[l_nStructSize], 0, l_IntPtrMsg, l_nStructSize);
            // At most the marshalled struct size is copied. Extra message bytes are ignored, and
            // missing bytes stay zero from the previous line.
            Marshal.Copy(f_btMessage, 0, l_IntPtrMsg, Math.Min(f_nMessageLen, l_nStructSize));
            Object l_Object = Activator.CreateInstance(f_stInfoFeedCCILCALLTouchline.GetType());
            l_Object = Marshal.PtrToStructure(l_IntPtrMsg, f_stInfoFeedCCILCALLTouchline.GetType());
            f_stInfoFeedCCILCALLTouchline = (tagInfoFeedCCILCALLTouchline)l_Object;
            Marshal.FreeCoTaskMem(l_IntPtrMsg);

            // The header is converted before the body fields.
            ConvertNetworkToHostMsg(ref f_stInfoFeedCCILCALLTouchline.InfoFeedMsgHeader);
            f_stInfoFeedCCILCALLTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCALLTouchline.FTCode);
            
            f_stInfoFeedCCILCALLTouchline.LandingImpactCost =NetworkToHostDouble(f_stInfoFeedCCILCALLTouchline.LandingImpactCost);
            // The last-trade timestamp is brought into host order before the zone offset is
            // applied on the following line.
            f_stInfoFeedCCILCALLTouchline.LastTradeTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCALLTouchline.LastTradeTimeStamp);

            // The same offset as in the other overloads is added here, so CALL, REPO and CBLO
            // timestamps share one time base.
            f_stInfoFeedCCILCALLTouchline.LastTradeTimeStamp = f_stInfoFeedCCILCALLTouchline.LastTradeTimeStamp +CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedCCILCALLTouchline.LastYieldRate = NetworkToHostDouble(f_stInfoFeedCCILCALLTouchline.LastYieldRate);
            f_stInfoFeedCCILCALLTouchline.NetChange =NetworkToHostDouble(f_stInfoFeedCCILCALLTouchline.NetChange);
            f_stInfoFeedCCILCALLTouchline.PreviousDayCloseYieldRate = NetworkToHostDouble(f_stInfoFeedCCILCALLTouchline.PreviousDayCloseYieldRate);
            f_stInfoFeedCCILCALLTouchline.PreviousDayVolume =NetworkToHostDouble(f_stInfoFeedCCILCALLTouchline.PreviousDayVolume);
            f_stInfoFeedCCILCALLTouchline.PreviousDayWeightAverageYieldRate =NetworkToHostDouble(f_stInfoFeedCCILCALLTouchline.PreviousDayWeightAverageYieldRate);
            f_stInfoFeedCCILCALLTouchline.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedCCILCALLTouchline.PriceMultiplier);
            f_stInfoFeedCCILCALLTouchline.WeightAverageYieldRate =NetworkToHostDouble(f_stInfoFeedCCILCALLTouchline.WeightAverageYieldRate);
            f_stInfoFeedCCILCALLTouchline.Volume =NetworkToHostDouble(f_stInfoFeedCCILCALLTouchline.Volume);
            f_stInfoFeedCCILCALLTouchline.InfoFeedCCILCALLOHLC.CloseYieldRate =NetworkToHostDouble(f_stInfoFeedCCILCALLTouchline.InfoFeedCCILCALLOHLC.CloseYieldRate);
            f_stInfoFeedCCILCALLTouchline.InfoFeedCCILCALLOHLC.HighYieldRate = NetworkToHostDouble(f_stInfoFeedCCILCALLTouchline.InfoFeedCCILCALLOHLC.HighYieldRate);
            f_stInfoFeedCCILCALLTouchline.InfoFeedCCILCALLOHLC.LowYieldRate = NetworkToHostDouble(f_stInfoFeedCCILCALLTouchline.InfoFeedCCILCALLOHLC.LowYieldRate);
            f_stInfoFeedCCILCALLTouchline.InfoFeedCCILCALLOHLC.OpenYieldRate =NetworkToHostDouble(f_stInfoFeedCCILCALLTouchline.InfoFeedCCILCALLOHLC.OpenYieldRate);
            f_stInfoFeedCCILCALLTouchline.BorrowingImpactCost = NetworkToHostDouble(f_stInfoFeedCCILCALLTouchline.BorrowingImpactCost);
            // The method returns 0 unconditionally.
            return 0;
        }
        /// <summary>
        /// Decodes a CROMS touchline that arrives in the old layout into the caller's new-layout
        /// struct. The old struct is passed by value, so the caller's copy is untouched and the
        /// parameter serves only as scratch space. Only the fields assigned below are written into
        /// f_stInfoFeedCCILCROMSTouchline; any other field keeps the value the caller passed in.
        /// The caller's struct must already hold InfoFeedCCILCROMSBuyBestFive and
        /// InfoFeedCCILCROMSSellBestFive arrays with at least five entries each, because nothing
        /// here allocates them.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, tagInfoFeedCCILCROMSTouchlineOld f_stInfoFeedCCILCROMSTouchlineOld, ref tagInfoFeedCCILCROMSTouchline f_stInfoFeedCCILCROMSTouchline)
        {
            #region CROMS Version2
            // The buffer is sized from the old layout, because the bytes on the wire follow
            // tagInfoFeedCCILCROMSTouchlineOld, not the new type.
            int l_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedCCILCROMSTouchlineOld));
            IntPtr l_IntPtrMsg = Marshal.AllocCoTaskMem(l_nStructSize);
            // As in the other overloads, the buffer is zero-filled so that a short message decodes
            // its missing trailing fields as 0.
            Marshal.Copy(new byte[l_nStructSize], 0, l_IntPtrMsg, l_nStructSize);
            Marshal.Copy(f_btMessage, 0, l_IntPtrMsg, Math.Min(f_nMessageLen, l_nStructSize));
            Object l_Object = Activator.CreateInstance(f_stInfoFeedCCILCROMSTouchlineOld.GetType());
            l_Object = Marshal.PtrToStructure(l_IntPtrMsg, f_stInfoFeedCCILCROMSTouchlineOld.GetType());
            // This replaces only the local by-value copy. From here on,
            // f_stInfoFeedCCILCROMSTouchlineOld holds raw network-order values, apart from the
            // header converted next.
            f_stInfoFeedCCILCROMSTouchlineOld = (tagInfoFeedCCILCROMSTouchlineOld)l_Object;
            Marshal.FreeCoTaskMem(l_IntPtrMsg);

            // Only the old header is converted in place. Every other field stays in network order
            // in the old struct and is swapped while being copied below.
            ConvertNetworkToHostMsg(ref f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedMsgHeader);
            
            // Header fields are copied after the conversion above, so they are already in host
            // order and need no further swap.
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedMsgHeader.MsgCode;
            // MsgLength is set to the marshalled size of the old type. It does not come from
            // f_nMessageLen or from the received header, so a 150-byte message into, say, a
            // 200-byte old struct still reports 200.
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedCCILCROMSTouchlineOld.GetType());
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedMsgHeader.SegmentId;

            // From here on, each value is read from the old struct, swapped, and written to the
            // new one, so each value is converted exactly once and the old struct keeps its raw
            // bytes.
            f_stInfoFeedCCILCROMSTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchlineOld.FTCode);
            f_stInfoFeedCCILCROMSTouchline.PriceMultiplier =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.PriceMultiplier);

            // PriceSerialNumber is written into the new struct's nested market-by-price struct.
            // The rest of that nested struct is filled by the two loops and by the
            // BuySellIndicator assignment below.
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.PriceSerialNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedCCILCROMSMarketByPrice.PriceSerialNumber);
            f_stInfoFeedCCILCROMSTouchline.TotalBuyQuantity =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.TotalBuyQuantity);
            f_stInfoFeedCCILCROMSTouchline.TotalSellQuantity = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.TotalSellQuantity);
            // Buy levels 0 to 4 inclusive are copied, which is five entries. Both the old and the
            // new arrays must have at least five elements.
            for (int loopcounter = 0; loopcounter <= 4; loopcounter++)
            {
                f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[loopcounter].BuyPrice =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[loopcounter].BuyPrice);
                f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[loopcounter].BuyQuantity =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[loopcounter].BuyQuantity);
                f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[loopcounter].BuyRepoRate = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[loopcounter].BuyRepoRate);
                f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[loopcounter].BuyCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[loopcounter].BuyCount);
            }
            // Sell levels are handled the same way: five entries, read from the old array and
            // written into the caller's existing new array.
            for (int loopcounter = 0; loopcounter <= 4; loopcounter++)
            {
                f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[loopcounter].SellPrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[loopcounter].SellPrice);
                f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[loopcounter].SellQuantity =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[loopcounter].SellQuantity);
                f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[loopcounter].SellRepoRate =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[loopcounter].SellRepoRate);
                f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[loopcounter].SellCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[loopcounter].SellCount);
            }

            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.OpenTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedCCILCROMSTradeOHLC.OpenTradePrice);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.HighTradePrice =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedCCILCROMSTradeOHLC.HighTradePrice);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.LowTradePrice =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedCCILCROMSTradeOHLC.LowTradePrice);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.CloseTradePrice =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedCCILCROMSTradeOHLC.CloseTradePrice);
            f_stInfoFeedCCILCROMSTouchline.LastTradePrice =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.LastTradePrice);
            f_stInfoFeedCCILCROMSTouchline.LastTradeYieldRate =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.LastTradeYieldRate);
            f_stInfoFeedCCILCROMSTouchline.LastTradeQuantity =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.LastTradeQuantity);
            f_stInfoFeedCCILCROMSTouchline.TotalTradedCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchlineOld.TotalTradedCount);
            f_stInfoFeedCCILCROMSTouchline.TotalTradedValue =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.TotalTradedValue);
            f_stInfoFeedCCILCROMSTouchline.TotalTradeQuantity =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.TotalTradeQuantity);
            f_stInfoFeedCCILCROMSTouchline.WeightAverageTradeRate =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.WeightAverageTradeRate);
            f_stInfoFeedCCILCROMSTouchline.WeighttedAverageTradePrice =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.WeighttedAverageTradePrice);
            // The swap is written into the new struct first. The next line then adds the offset to
            // the new struct's value, not to the old raw one.
            f_stInfoFeedCCILCROMSTouchline.LastTradedTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchlineOld.LastTradedTimeStamp);

            // The offset is added after the swap, so the arithmetic works on the host-order
            // number.
            f_stInfoFeedCCILCROMSTouchline.LastTradedTimeStamp = f_stInfoFeedCCILCROMSTouchline.LastTradedTimeStamp +CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedCCILCROMSTouchline.TotalBuyCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchlineOld.TotalBuyCount);
            f_stInfoFeedCCILCROMSTouchline.TotalSellCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchlineOld.TotalSellCount);
            f_stInfoFeedCCILCROMSTouchline.TradeSeqNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchlineOld.TradeSeqNumber);

            f_stInfoFeedCCILCROMSTouchline.PreviousClosePrice =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.PreviousClosePrice);
            f_stInfoFeedCCILCROMSTouchline.PreviousCloseYieldRate =NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchlineOld.PreviousCloseYieldRate);
            // The maturity and settlement dates are swapped as integers in the same way as the
            // counts. They are not shifted by the zone offset.
            f_stInfoFeedCCILCROMSTouchline.MaturityDate =IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchlineOld.MaturityDate);
            f_stInfoFeedCCILCROMSTouchline.SettlementDate =IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchlineOld.SettlementDate);

            //Process Old struct array values!
            f_stInfoFeedCCILCROMSTouchline.BookIndicator = new byte[5];
            f_stInfoFeedCCILCROMSTouchline.InstrumentIdentifier = new byte[21];
            f_stInfoFeedCCILCROMSTouchline.InstrumentIndicator = new byte[5];
            f_stInfoFeedCCILCROMSTouchline.MarketIndicator = new byte[5];
            f_stInfoFeedCCILCROMSTouchline.REPOIndicator = new byte[5];
            f_stInfoFeedCCILCROMSTouchline.SettlementIndicator = new byte[5];
            f_stInfoFeedCCILCROMSTouchline.TenorIdentifier = new byte[31];
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.BuySellIndicator = new byte[5];

            // These assignments copy array references, so each new-struct field ends up sharing
            // the array that PtrToStructure created for the local old struct. Byte arrays have no
            // byte order and are passed through without conversion.
            f_stInfoFeedCCILCROMSTouchline.BookIndicator = f_stInfoFeedCCILCROMSTouchlineOld.BookIndicator;
            f_stInfoFeedCCILCROMSTouchline.InstrumentIdentifier = f_stInfoFeedCCILCROMSTouchlineOld.InstrumentIdentifier;
            f_stInfoFeedCCILCROMSTouchline.InstrumentIndicator = f_stInfoFeedCCILCROMSTouchlineOld.InstrumentIndicator;
            f_stInfoFeedCCILCROMSTouchline.MarketIndicator = f_stInfoFeedCCILCROMSTouchlineOld.MarketIndicator;
            f_stInfoFeedCCILCROMSTouchline.REPOIndicator = f_stInfoFeedCCILCROMSTouchlineOld.REPOIndicator;
            f_stInfoFeedCCILCROMSTouchline.SettlementIndicator = f_stInfoFeedCCILCROMSTouchlineOld.SettlementIndicator;
            f_stInfoFeedCCILCROMSTouchline.TenorIdentifier = f_stInfoFeedCCILCROMSTouchlineOld.TenorIdentifier;

            // SymbolType and BuySellIndicator are also copied unchanged, with no byte-order
            // conversion.
            f_stInfoFeedCCILCROMSTouchline.SymbolType = f_stInfoFeedCCILCROMSTouchlineOld.SymbolType;
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.BuySellIndicator = f_stInfoFeedCCILCROMSTouchlineOld.InfoFeedCCILCROMSMarketByPrice.BuySellIndicator;

            #endregion
            // The method returns 0 unconditionally; exceptions from the marshalling calls are the
            // only failure path.
            return 0;
        }
        #endregion
    }
}
