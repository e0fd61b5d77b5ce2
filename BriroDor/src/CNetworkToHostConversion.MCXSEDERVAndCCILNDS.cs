/*
 * Turns raw big-endian feed messages into host-order structures for three message layouts. Each
 * overload follows the same path: it copies the byte array into a zeroed unmanaged buffer the size
 * of the wire structure, marshals that buffer into the structure and frees it. It then converts
 * the header through the header overload of ConvertNetworkToHostMsg, and each multi-byte number
 * through IPAddress.NetworkToHostOrder or NetworkToHostDouble. The first overload reads into a
 * wire-layout value and copies the converted fields into a separate output structure, while the
 * two CCIL overloads convert in place through their ref parameter. Each overload returns 0.
 */
using TickerPlant_Common;
using TickerPlant_MCX_SE;
using System.Net;
using System.Runtime.InteropServices;
using System;
using TickerPlant_CCIL;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        /// <summary>
        /// The wire-layout parameter is passed by value, so its incoming contents are never read:
        /// only its runtime type is used, and it is then overwritten by the marshaled copy. The
        /// caller's variable is not updated. Results reach the caller only through the ref output.
        /// Any output fields not assigned below keep whatever values the caller passed in.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, tagInfoFeedMCXSEDERVNOMDTouchline f_stInfoFeedMCXSEDERVNOMDTouchline, ref tagInfoFeedMCXSEDERVTouchline f_stInfoFeedMCXSEDERVTouchline)
        {
            // Marshal.SizeOf gives the unmanaged marshaled size of the structure, which can differ
            // from its managed size. The buffer therefore holds exactly one wire structure as laid
            // out by its marshaling attributes.
            int l_nBufferSize = Marshal.SizeOf(new tagInfoFeedMCXSEDERVNOMDTouchline());
            // AllocCoTaskMem does not clear the memory it returns, which is why the next line
            // writes zeros over the whole block.
            IntPtr l_vReceiveBuffer = Marshal.AllocCoTaskMem(l_nBufferSize);
            // Zeroing first means bytes the message does not supply read as zero rather than as
            // whatever the allocation held before. For example, a 40-byte message into a 100-byte
            // structure leaves bytes 40 to 99 as zero.
            Marshal.Copy(new byte[l_nBufferSize], 0, l_vReceiveBuffer, l_nBufferSize);

            // Copies at most one structure's worth of bytes. A shorter message leaves the rest of
            // the zeroed buffer as it is, so trailing fields hold zero; a longer message is
            // truncated without error.
            Marshal.Copy(f_btMessage, 0, l_vReceiveBuffer, Math.Min(f_nMessageLen, l_nBufferSize));
            Object l_objFeedStructure = System.Activator.CreateInstance(f_stInfoFeedMCXSEDERVNOMDTouchline.GetType());
            // The target type is taken from the runtime type of the parameter. Fixed-size arrays
            // and strings are filled according to the structure's marshaling attributes.
            l_objFeedStructure = Marshal.PtrToStructure(l_vReceiveBuffer, f_stInfoFeedMCXSEDERVNOMDTouchline.GetType());
            f_stInfoFeedMCXSEDERVNOMDTouchline = (tagInfoFeedMCXSEDERVNOMDTouchline)l_objFeedStructure;
            // Once PtrToStructure returns, the structure holds managed copies of the data, so the
            // unmanaged buffer can be released.
            Marshal.FreeCoTaskMem(l_vReceiveBuffer);

            // The header is converted in place before its fields are copied, so the copied header
            // values are already in host order.
            ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSEDERVNOMDTouchline.InfoFeedMsgHeader);
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedMCXSEDERVNOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedMCXSEDERVNOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedMCXSEDERVNOMDTouchline.InfoFeedMsgHeader.MsgCode;
            // MsgLength is not taken from the wire. It is set to the marshaled size of the wire
            // structure type, so it equals the buffer size whatever f_nMessageLen was.
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(l_objFeedStructure.GetType());
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedMCXSEDERVNOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedMCXSEDERVNOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedMCXSEDERVNOMDTouchline.InfoFeedMsgHeader.SegmentId;
            // IPAddress.NetworkToHostOrder has short, int and long overloads chosen by the field's
            // type. It reverses the bytes on a little-endian host and leaves them unchanged on a
            // big-endian one. For example, an int sent as 00 00 01 2C reads as 0x2C010000 on a
            // little-endian host and becomes 300 after the swap.
            f_stInfoFeedMCXSEDERVTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.FTCode);
            f_stInfoFeedMCXSEDERVTouchline.UnderlyingUniqueIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.UnderlyingUniqueIdentifier);
            f_stInfoFeedMCXSEDERVTouchline.ATP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.ATP);
            f_stInfoFeedMCXSEDERVTouchline.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.ExpiryDate);
            f_stInfoFeedMCXSEDERVTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.LTP);
            f_stInfoFeedMCXSEDERVTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.LTQ);
            f_stInfoFeedMCXSEDERVTouchline.OI = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.OI);
            f_stInfoFeedMCXSEDERVTouchline.PCP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.PCP);
            f_stInfoFeedMCXSEDERVTouchline.Reserved1 = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.Reserved1);
            f_stInfoFeedMCXSEDERVTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.StrikePrice);
            // IPAddress.NetworkToHostOrder has no double overload, so double fields go through the
            // class's own NetworkToHostDouble instead.
            f_stInfoFeedMCXSEDERVTouchline.DecimalLocator = NetworkToHostDouble(f_stInfoFeedMCXSEDERVNOMDTouchline.DecimalLocator);
            f_stInfoFeedMCXSEDERVTouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.TTQ);
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.InfoFeedMCXSEDERVOHLC.OpenPrice);
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.InfoFeedMCXSEDERVOHLC.LowPrice);
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.InfoFeedMCXSEDERVOHLC.HighPrice);
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.InfoFeedMCXSEDERVOHLC.ClosePrice);
            f_stInfoFeedMCXSEDERVTouchline.Value = NetworkToHostDouble(f_stInfoFeedMCXSEDERVNOMDTouchline.Value);
            f_stInfoFeedMCXSEDERVTouchline.QL = NetworkToHostDouble(f_stInfoFeedMCXSEDERVNOMDTouchline.QL);
            // The wire structure carries a single buy level, while the output holds an array and
            // only element 0 is filled. The output's InfoFeedMCXSEDERVBuy array must already exist
            // with at least one element; otherwise this line throws.
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVBuy[0].BuyPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.InfoFeedMCXSEDERVBuy.BuyPrice);
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVBuy[0].BuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.InfoFeedMCXSEDERVBuy.BuyQty);

            // The same applies on the sell side: the output's InfoFeedMCXSEDERVSell array must
            // already hold at least one element.
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVSell[0].SellPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.InfoFeedMCXSEDERVSell.SellPrice);
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVSell[0].SellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.InfoFeedMCXSEDERVSell.SellQty);

            f_stInfoFeedMCXSEDERVTouchline.PCP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVNOMDTouchline.PCP);
            // Fields that need no byte reordering are copied as they arrived.
            f_stInfoFeedMCXSEDERVTouchline.IsSpreadToken = f_stInfoFeedMCXSEDERVNOMDTouchline.IsSpreadToken;
            // Byte-array fields are assigned by reference, so the output ends up sharing the
            // arrays marshaled from the message. The output's length comes from the marshaled
            // array, not from the size allocated on the line before. Text bytes need no byte-order
            // change.
            f_stInfoFeedMCXSEDERVTouchline.OptionType = new byte[3];
            f_stInfoFeedMCXSEDERVTouchline.OptionType = f_stInfoFeedMCXSEDERVNOMDTouchline.OptionType;
            f_stInfoFeedMCXSEDERVTouchline.LTT = new byte[31];
            f_stInfoFeedMCXSEDERVTouchline.LTT = f_stInfoFeedMCXSEDERVNOMDTouchline.LTT;
            f_stInfoFeedMCXSEDERVTouchline.PQU = new byte[6];
            f_stInfoFeedMCXSEDERVTouchline.PQU = f_stInfoFeedMCXSEDERVNOMDTouchline.PQU;
            f_stInfoFeedMCXSEDERVTouchline.InstrumentName = new byte[11];
            f_stInfoFeedMCXSEDERVTouchline.InstrumentName = f_stInfoFeedMCXSEDERVNOMDTouchline.InstrumentName;
            f_stInfoFeedMCXSEDERVTouchline.Reserved2 = new byte[3];
            f_stInfoFeedMCXSEDERVTouchline.Reserved2 = f_stInfoFeedMCXSEDERVNOMDTouchline.Reserved2;
            f_stInfoFeedMCXSEDERVTouchline.ProductMonth = new byte[11];
            f_stInfoFeedMCXSEDERVTouchline.ProductMonth = f_stInfoFeedMCXSEDERVNOMDTouchline.ProductMonth;
            f_stInfoFeedMCXSEDERVTouchline.Symbol = new byte[13];
            f_stInfoFeedMCXSEDERVTouchline.Symbol = f_stInfoFeedMCXSEDERVNOMDTouchline.Symbol;

            // There is no failure code. Problems surface as exceptions instead: for example,
            // Marshal.Copy throws if f_btMessage holds fewer bytes than the smaller of
            // f_nMessageLen and the structure size.
            return 0;

        }


        /// <summary>
        /// The incoming value of the ref parameter supplies only its type. The whole structure is
        /// replaced by the marshaled message and then converted field by field in place, so the
        /// caller sees host-order values in its own variable.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedCCILRBINDSOMTouchline f_stInfoFeedCCILRBINDSOMTouchline)
        {
            int l_nBufferSize = Marshal.SizeOf(new tagInfoFeedCCILRBINDSOMTouchline());
            IntPtr l_vReceiveBuffer = Marshal.AllocCoTaskMem(l_nBufferSize);
            Marshal.Copy(new byte[l_nBufferSize], 0, l_vReceiveBuffer, l_nBufferSize);
            // Short messages are zero-padded and long ones truncated to one structure, as in the
            // first overload.
            Marshal.Copy(f_btMessage, 0, l_vReceiveBuffer, Math.Min(f_nMessageLen, l_nBufferSize));
            Object l_objFeedStructure = System.Activator.CreateInstance(f_stInfoFeedCCILRBINDSOMTouchline.GetType());
            l_objFeedStructure = Marshal.PtrToStructure(l_vReceiveBuffer, f_stInfoFeedCCILRBINDSOMTouchline.GetType());
            f_stInfoFeedCCILRBINDSOMTouchline = (tagInfoFeedCCILRBINDSOMTouchline)l_objFeedStructure;
            Marshal.FreeCoTaskMem(l_vReceiveBuffer);

            // The header is converted in place through the header overload, the same step the
            // other overloads use.
            ConvertNetworkToHostMsg(ref f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader);
            f_stInfoFeedCCILRBINDSOMTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSOMTouchline.FTCode);
            f_stInfoFeedCCILRBINDSOMTouchline.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.PriceMultiplier);
            // Only the sequence number of the nested market-by-price block is converted here; its
            // best-five levels are handled in the loops below.
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.PriceSeqNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.PriceSeqNumber);
            f_stInfoFeedCCILRBINDSOMTouchline.TotalBuyQuantity = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.TotalBuyQuantity);
            f_stInfoFeedCCILRBINDSOMTouchline.TotalSellQuantity = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.TotalSellQuantity);
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.OpenTradePrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.OpenTradePrice);
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.HighTradePrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.HighTradePrice);
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.LowTradePrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.LowTradePrice);
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.CloseTradePrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.CloseTradePrice);
            f_stInfoFeedCCILRBINDSOMTouchline.LastTradePrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.LastTradePrice);
            f_stInfoFeedCCILRBINDSOMTouchline.LastTradeYieldRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.LastTradeYieldRate);
            // Quantities and prices in this message are doubles, so they all go through
            // NetworkToHostDouble. Counts and sequence numbers take the integer path instead.
            f_stInfoFeedCCILRBINDSOMTouchline.LastTradeQuantity = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.LastTradeQuantity);
            f_stInfoFeedCCILRBINDSOMTouchline.TotalTradedCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSOMTouchline.TotalTradedCount);
            f_stInfoFeedCCILRBINDSOMTouchline.TotalTradedValue = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.TotalTradedValue);
            f_stInfoFeedCCILRBINDSOMTouchline.TotalTradeQuantity = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.TotalTradeQuantity);
            f_stInfoFeedCCILRBINDSOMTouchline.WeightAverageTradeYieldRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.WeightAverageTradeYieldRate);
            f_stInfoFeedCCILRBINDSOMTouchline.WeighttedAverageTradePrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.WeighttedAverageTradePrice);
            // The byte swap has to come before the offset is added. Adding to the unswapped value
            // would add to scrambled bytes and give a meaningless time.
            f_stInfoFeedCCILRBINDSOMTouchline.LastTradedTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSOMTouchline.LastTradedTimeStamp);
            // After swapping, the timestamp is shifted by
            // CCommonConstants.LORVADEX_TIME_ZONE_OFFSET. If the swapped value is T, the stored
            // value is T plus that constant.
            f_stInfoFeedCCILRBINDSOMTouchline.LastTradedTimeStamp = f_stInfoFeedCCILRBINDSOMTouchline.LastTradedTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;   
            f_stInfoFeedCCILRBINDSOMTouchline.TotalBuyCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSOMTouchline.TotalBuyCount);
            f_stInfoFeedCCILRBINDSOMTouchline.TotalSellCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSOMTouchline.TotalSellCount);
            f_stInfoFeedCCILRBINDSOMTouchline.TradeSeqNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSOMTouchline.TradeSeqNumber);
            f_stInfoFeedCCILRBINDSOMTouchline.PreviousClosePrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.PreviousClosePrice);
            f_stInfoFeedCCILRBINDSOMTouchline.PreviousCloseYieldRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.PreviousCloseYieldRate);

            // The loop bound is fixed at 5, so the marshaled BuyBestFive array must have at least
            // five elements or indexing throws. Assigning to a field through an array index
            // changes the stored element directly, because array elements of a struct type are
            // variables.
            for (int i = 0; i < 5; i++)
            {
                // Each level converts price, quantity and yield rate as doubles, and the count as
                // an integer.
                f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[i].BuyPrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[i].BuyPrice);
                f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[i].BuyQuantity = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[i].BuyQuantity);
                f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[i].BuyYieldRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[i].BuyYieldRate);
                f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[i].BuyCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[i].BuyCount);
            }
            // The sell side repeats the buy loop with the same fixed bound of five and the same
            // field types.
            for (int i = 0; i < 5; i++)
            {
                f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[i].SellPrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[i].SellPrice);
                f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[i].SellQuantity = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[i].SellQuantity);
                f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[i].SellYieldRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[i].SellYieldRate);
                f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[i].SellCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[i].SellCount);
            }
            // Returns 0 unconditionally, as the other overloads do.
            return 0;
        }

        /// <summary>
        /// This overload follows the same marshal-then-convert-in-place path for the call money
        /// layout. The caller's variable is replaced entirely by the message contents.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedCCILRBINDSCALLMONEYTouchline f_stInfoFeedCCILRBINDSCALLMONEYTouchline)
        {
            int l_nBufferSize = Marshal.SizeOf(new tagInfoFeedCCILRBINDSCALLMONEYTouchline());
            IntPtr l_vReceiveBuffer = Marshal.AllocCoTaskMem(l_nBufferSize);
            Marshal.Copy(new byte[l_nBufferSize], 0, l_vReceiveBuffer, l_nBufferSize);
            // Messages shorter than the structure leave trailing fields at zero, and longer ones
            // are cut to the structure size.
            Marshal.Copy(f_btMessage, 0, l_vReceiveBuffer, Math.Min(f_nMessageLen, l_nBufferSize));
            Object l_objFeedStructure = System.Activator.CreateInstance(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.GetType());
            l_objFeedStructure = Marshal.PtrToStructure(l_vReceiveBuffer, f_stInfoFeedCCILRBINDSCALLMONEYTouchline.GetType());
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline = (tagInfoFeedCCILRBINDSCALLMONEYTouchline)l_objFeedStructure;
            Marshal.FreeCoTaskMem(l_vReceiveBuffer);

            ConvertNetworkToHostMsg(ref f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.FTCode);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.ContractSeqNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.ContractSeqNumber);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.PriceMultiplier);
            // Settlement and maturity dates are only byte-swapped. No offset is applied to them,
            // unlike LastTradeTimeStamp below.
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.SettlementDate = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.SettlementDate);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.MaturityDate = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.MaturityDate);
            
            // The loop covers five best borrow and lend levels of the market-by-rate block,
            // converting rate and quantity for each side as doubles. The marshaled array must have
            // at least five elements.
            for (int i = 0; i < 5; i++)
            {
                f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[i].BestBorrowQuantity = NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[i].BestBorrowQuantity);
                f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[i].BestBorrowRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[i].BestBorrowRate);
                f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[i].BestLendQuantity = NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[i].BestLendQuantity);
                f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[i].BestLendRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[i].BestLendRate);
                
            }

            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.TotalBorrowQuantity = NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.TotalBorrowQuantity);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.TotalLendQuantity = NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.TotalLendQuantity);
            // TotalTradeCount is handled as a double here, while the OM overload swaps its trade
            // count as an integer. Each conversion has to match the field's declared width, or the
            // bytes are reordered over the wrong span.
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.TotalTradeCount = NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.TotalTradeCount);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.TotalTradeQuantity = NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.TotalTradeQuantity);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradedQuantity = NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradedQuantity);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradedRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradedRate);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.WeightAverageTradeRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.WeightAverageTradeRate);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.CloseTradeRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.CloseTradeRate);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.HighTradeRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.HighTradeRate);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.LowTradeRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.LowTradeRate);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.OpenTradeRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.OpenTradeRate);
            // The swap happens before the offset is added, for the same reason as in the OM
            // overload.
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradeTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradeTimeStamp);
            // The stored time is the swapped value plus
            // CCommonConstants.LORVADEX_TIME_ZONE_OFFSET.
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradeTimeStamp = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradeTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.PreviousCloseRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.PreviousCloseRate);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.DealSeqNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.DealSeqNumber);
            
            // Each statement touches only its own field, so converting RateSerialNumber after the
            // level loop gives the same result as converting it earlier.
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.RateSerialNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.RateSerialNumber);

            // Returns 0 unconditionally, with failures surfacing only as exceptions from the
            // marshaling calls.
            return 0;
        }
    }
}
