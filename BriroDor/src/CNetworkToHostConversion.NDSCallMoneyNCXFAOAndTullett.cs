/*
 * Turns a raw network message into host-order feed structures for four touchline layouts: a
 * call-money touchline, an FAO touchline and two Tullett touchlines. Every overload follows the
 * same path. It zero-fills an unmanaged buffer the size of the marshalled wire struct and copies
 * in at most that many message bytes. It then marshals the buffer into the struct, frees the
 * buffer and runs the header overload on the embedded message header. The first two overloads then
 * copy each field into a separate host struct passed by ref, while the Tullett overloads reorder
 * the fields of the same struct in place.
 */
using System;

using System.Net;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_Tullett;


namespace BriroDor
{
    internal partial class CNetworkToHostConversion
    {
        /// <summary>
        /// Decodes a call-money touchline from f_btMessage into the caller's host struct. The wire
        /// struct is passed by value, so it serves as scratch space and as the type to marshal, and
        /// the caller's own copy is never changed. Only the output fields assigned below are
        /// written; any other field of the ref struct keeps what the caller put in it.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, tagInfoFeedCCILRBINDSCALLMONEYNOMDTouchline f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline, ref tagInfoFeedCCILRBINDSCALLMONEYTouchline f_stInfoFeedCCILRBINDSCALLMONEYTouchline)
        {
            IntPtr ptrMsg;
            // The buffer is sized to the marshalled layout of the wire struct, not to the message,
            // so a long message cannot overrun it and a short one leaves a tail to fill.
            Int32 nBufferLen = Marshal.SizeOf(new tagInfoFeedCCILRBINDSCALLMONEYNOMDTouchline());
            ptrMsg = Marshal.AllocCoTaskMem(nBufferLen);
            // AllocCoTaskMem returns uninitialised memory; writing a zeroed array first means any
            // bytes the message does not cover marshal as zero instead of leftover memory
            // contents.
            Marshal.Copy(new Byte[nBufferLen], 0, ptrMsg, nBufferLen);

            // Copies no more than the buffer holds. With a 120-byte struct and an 80-byte message,
            // bytes 0 to 79 come from the message and bytes 80 to 119 stay zero; with a 150-byte
            // message the last 30 bytes are ignored. The smaller of the two lengths must still fit
            // within f_btMessage, or Marshal.Copy throws.
            Marshal.Copy(f_btMessage, 0, ptrMsg, Math.Min(f_nMessageLen, nBufferLen));

            object f_objInfoFeedCCILRBINDSCALLMONEYNOMDTouchline = new object();
            f_objInfoFeedCCILRBINDSCALLMONEYNOMDTouchline = Activator.CreateInstance(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.GetType());
            // PtrToStructure builds a new boxed struct from the buffer using the type's
            // marshalling layout, so at this point the multi-byte fields still hold the sender's
            // byte order.
            f_objInfoFeedCCILRBINDSCALLMONEYNOMDTouchline = Marshal.PtrToStructure(ptrMsg, f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.GetType());

            // Unboxing replaces the local parameter, and every read below comes from this
            // marshalled copy.
            f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline = (tagInfoFeedCCILRBINDSCALLMONEYNOMDTouchline)f_objInfoFeedCCILRBINDSCALLMONEYNOMDTouchline;

            // The buffer is released as soon as the managed copy exists; nothing below touches
            // ptrMsg.
            Marshal.FreeCoTaskMem(ptrMsg);

            // The embedded header is passed by ref to the header overload and changed in place
            // before any of its fields are read. The header fields copied below therefore take
            // that overload's result and are not reordered again here.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InfoFeedMsgHeader);

            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InfoFeedMsgHeader.MsgCode;
            // MsgLength is not copied from the wire header; it is set to the marshalled size of
            // the wire struct type, so it reflects the fixed layout rather than f_nMessageLen.
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.GetType());
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InfoFeedMsgHeader.SegmentId;

            // Integer fields go through IPAddress.NetworkToHostOrder, which reverses the bytes on
            // a little-endian machine and leaves them as they are on a big-endian one; an Int32
            // arriving as 00 00 01 2C becomes 300.
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.FTCode);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.ContractSeqNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.ContractSeqNumber);
            // Doubles use NetworkToHostDouble because IPAddress.NetworkToHostOrder only has Int16,
            // Int32 and Int64 overloads.
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.PriceMultiplier = this.NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.PriceMultiplier);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.SettlementDate =  IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.SettlementDate);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.MaturityDate = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.MaturityDate);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.SettlementIndicator = new Byte[5];
            // Byte arrays have no multi-byte order to reverse, so they are taken over unchanged;
            // each pair of assignments leaves the output holding the array reference carried by
            // the marshalled wire struct, not the array allocated on the line before.
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.SettlementIndicator = f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.SettlementIndicator;
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InstrumentIdentity = new Byte[21];
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InstrumentIdentity = f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InstrumentIdentity;
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.DealIndicator = new Byte[6];
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.DealIndicator = f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.DealIndicator;
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InstrumentIndicator = new Byte[5];
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InstrumentIndicator = f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InstrumentIndicator;
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.BorrowLendIndicator = new Byte[5];
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.BorrowLendIndicator = f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InfoFeedCCILRBINDSCALLMONEYNOMDMarketByRate.BorrowLendIndicator;

            // The wire layout carries one rate level while the host struct holds an array of them,
            // and only element 0 is filled. The output's array must already exist with at least
            // one element, or indexing throws, and any later elements keep their earlier values.
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[0].BestBorrowQuantity = this.NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InfoFeedCCILRBINDSCALLMONEYNOMDMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive.BestBorrowQuantity);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[0].BestBorrowRate = this.NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InfoFeedCCILRBINDSCALLMONEYNOMDMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive.BestBorrowRate);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[0].BestLendQuantity = this.NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InfoFeedCCILRBINDSCALLMONEYNOMDMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive.BestLendQuantity);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive[0].BestLendRate = this.NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InfoFeedCCILRBINDSCALLMONEYNOMDMarketByRate.InfoFeedCCILRBINDSCALLMONEYBestFive.BestLendRate);


           

            // Trade quantities, rates and the OHLC values are doubles in this layout, so each
            // passes through NetworkToHostDouble once.
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.TotalTradeQuantity = this.NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.TotalTradeQuantity);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradedQuantity = this.NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.LastTradedQuantity);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradedRate = this.NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.LastTradedRate);

            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.WeightAverageTradeRate = this.NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.WeightAverageTradeRate);

            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.CloseTradeRate = this.NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.CloseTradeRate);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.HighTradeRate = this.NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.HighTradeRate);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.LowTradeRate = this.NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.LowTradeRate);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.OpenTradeRate = this.NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InfoFeedCCILRBINDSCALLMONEYTradeOHLC.OpenTradeRate);
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradeTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.LastTradeTimeStamp);
            // The offset is added only after the timestamp is in host order, since adding to the
            // network-ordered value would change the wrong bytes; a converted stamp of 1000 is
            // stored as 1000 plus LORVADEX_TIME_ZONE_OFFSET.
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradeTimeStamp = f_stInfoFeedCCILRBINDSCALLMONEYTouchline.LastTradeTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.PreviousCloseRate = this.NetworkToHostDouble(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.PreviousCloseRate);

            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.DealSeqNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.DealSeqNumber);

            // RateSerialNumber lives inside the market-by-rate sub-struct on both sides, so it is
            // read from the wire sub-struct rather than from the top level.
            f_stInfoFeedCCILRBINDSCALLMONEYTouchline.InfoFeedCCILRBINDSCALLMONEYMarketByRate.RateSerialNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSCALLMONEYNOMDTouchline.InfoFeedCCILRBINDSCALLMONEYNOMDMarketByRate.RateSerialNumber);
            // The result is fixed at 0; failures in allocation, copying or marshalling surface as
            // exceptions rather than as a return code.
            return 0;
        }
 

        /// <summary>
        /// Decodes an FAO touchline through the same buffer-and-marshal steps as the call-money
        /// overload, then copies each field into the caller's host struct. As there, the wire
        /// struct is a by-value scratch copy, and host fields not assigned below keep their prior
        /// values.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, tagInfoFeedNCXFAONOMDTouchline f_stInfoFeedNCXFAONOMDTouchline, ref tagInfoFeedNCXFAOTouchline f_stInfoFeedNCXFAOTouchline)
        {
            IntPtr ptrMsg;
            Int32 nBufferLen = Marshal.SizeOf(new tagInfoFeedNCXFAONOMDTouchline());
            ptrMsg = Marshal.AllocCoTaskMem(nBufferLen);
            Marshal.Copy(new Byte[nBufferLen], 0, ptrMsg, nBufferLen);

            Marshal.Copy(f_btMessage, 0, ptrMsg, Math.Min(f_nMessageLen, nBufferLen));

            object f_objInfoFeedNCXFAONOMDTouchline = new object();
            f_objInfoFeedNCXFAONOMDTouchline = Activator.CreateInstance(f_stInfoFeedNCXFAONOMDTouchline.GetType());
            f_objInfoFeedNCXFAONOMDTouchline = Marshal.PtrToStructure(ptrMsg, f_stInfoFeedNCXFAONOMDTouchline.GetType());

            f_stInfoFeedNCXFAONOMDTouchline = (tagInfoFeedNCXFAONOMDTouchline)f_objInfoFeedNCXFAONOMDTouchline;

            Marshal.FreeCoTaskMem(ptrMsg);

            this.ConvertNetworkToHostMsg(ref f_stInfoFeedNCXFAONOMDTouchline.InfoFeedMsgHeader);

            f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedNCXFAONOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedNCXFAONOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedNCXFAONOMDTouchline.InfoFeedMsgHeader.MsgCode;
            // Here MsgLength is the marshalled size of the host struct type, not of the wire
            // struct, so readers of the header see the size of the structure they are handed.
            f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedNCXFAOTouchline.GetType());
            f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedNCXFAONOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedNCXFAONOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedNCXFAONOMDTouchline.InfoFeedMsgHeader.SegmentId;


            // All FAO prices, quantities, dates and open-interest figures pass through
            // IPAddress.NetworkToHostOrder, so each is one of its integer types; this overload
            // uses no double conversion.
            f_stInfoFeedNCXFAOTouchline.LastTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.LastTradedPrice);

            f_stInfoFeedNCXFAOTouchline.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.PreviousClosePrice);

            f_stInfoFeedNCXFAOTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.StrikePrice);
            f_stInfoFeedNCXFAOTouchline.TotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.TotalTradedQty);

            f_stInfoFeedNCXFAOTouchline.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.ExpiryDate);


            f_stInfoFeedNCXFAOTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.FTCode);


            // As with the call-money rate level, the message holds a single best buy and a single
            // best sell, copied into element 0 of each host array. Both arrays must already be
            // allocated with at least one element.
            f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestBuy[0].BestBuyOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.InfoFeedNCXFAOBestBuy.BestBuyOrderPrice);

            f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestBuy[0].BestBuyOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.InfoFeedNCXFAOBestBuy.BestBuyOrderQty);
            f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestSell[0].BestSellOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.InfoFeedNCXFAOBestSell.BestSellOrderPrice);

            f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOBestSell[0].BestSellOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.InfoFeedNCXFAOBestSell.BestSellOrderQty);

            f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.ClosingPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.InfoFeedNCXFAOOHLC.ClosingPrice);
            f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.InfoFeedNCXFAOOHLC.HighPrice);
            f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.InfoFeedNCXFAOOHLC.LowPrice);
            f_stInfoFeedNCXFAOTouchline.InfoFeedNCXFAOOHLC.OpeningPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.InfoFeedNCXFAOOHLC.OpeningPrice);

            f_stInfoFeedNCXFAOTouchline.AverageTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.AverageTradedPrice);

            // The total buy and sell quantities are set to zero rather than read from the message,
            // so any value the caller had there is cleared.
            f_stInfoFeedNCXFAOTouchline.TotalBuyQty = 0;
            f_stInfoFeedNCXFAOTouchline.TotalSellQty = 0;
            f_stInfoFeedNCXFAOTouchline.TotalTurnover = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.TotalTurnover);

            f_stInfoFeedNCXFAOTouchline.Instrument = new Byte[7];
            // Instrument, OptionType and Symbol are byte arrays needing no reordering; the output
            // ends up with the arrays from the marshalled wire struct.
            f_stInfoFeedNCXFAOTouchline.Instrument = f_stInfoFeedNCXFAONOMDTouchline.Instrument;
            f_stInfoFeedNCXFAOTouchline.OptionType = new Byte[3];
            f_stInfoFeedNCXFAOTouchline.OptionType = f_stInfoFeedNCXFAONOMDTouchline.OptionType;
            f_stInfoFeedNCXFAOTouchline.Symbol = new Byte[11];
            f_stInfoFeedNCXFAOTouchline.Symbol = f_stInfoFeedNCXFAONOMDTouchline.Symbol;

            // Each of these assignments reads only the wire struct and writes only the host
            // struct, so their order relative to the other fields does not change the result.
            f_stInfoFeedNCXFAOTouchline.ChangeInOI = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.ChangeInOI);
            f_stInfoFeedNCXFAOTouchline.NetChangeInOI = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.NetChangeInOI);
            f_stInfoFeedNCXFAOTouchline.CumOIForAllExp = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.CumOIForAllExp);
            f_stInfoFeedNCXFAOTouchline.CumVolForAllExp = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXFAONOMDTouchline.CumVolForAllExp);


            return 0;
        }


        /// <summary>
        /// Decodes a Tullett bond touchline in place. The ref struct is overwritten wholesale by
        /// the marshalled message, then its multi-byte fields are reordered one by one. Because
        /// source and target are the same field, each must be converted exactly once: converting
        /// one twice returns it to network order, and leaving one out keeps it in network order.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedTullettBondTouchline f_stInfoFeedTullettBondTouchline)
        {
            IntPtr ptrMsg;
            Int32 nBufferLen = Marshal.SizeOf(new tagInfoFeedTullettBondTouchline());
            ptrMsg = Marshal.AllocCoTaskMem(nBufferLen);
            Marshal.Copy(new Byte[nBufferLen], 0, ptrMsg, nBufferLen);

            Marshal.Copy(f_btMessage, 0, ptrMsg, Math.Min(f_nMessageLen, nBufferLen));

            object f_objInfoFeedTullettBondTouchline = new object();
            f_objInfoFeedTullettBondTouchline = Activator.CreateInstance(f_stInfoFeedTullettBondTouchline.GetType());
            f_objInfoFeedTullettBondTouchline = Marshal.PtrToStructure(ptrMsg, f_stInfoFeedTullettBondTouchline.GetType());

            // Every field the caller passed in is replaced here, header included, so no earlier
            // contents survive.
            f_stInfoFeedTullettBondTouchline = (tagInfoFeedTullettBondTouchline)f_objInfoFeedTullettBondTouchline;

            Marshal.FreeCoTaskMem(ptrMsg);

            this.ConvertNetworkToHostMsg(ref f_stInfoFeedTullettBondTouchline.InfoFeedMsgHeader);

            // Rates, yields, codes and the multiplier all pass through
            // IPAddress.NetworkToHostOrder, so they are integer-typed in this layout; none use the
            // double helper.
            f_stInfoFeedTullettBondTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.FTCode);
            f_stInfoFeedTullettBondTouchline.AskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.AskRate);
            f_stInfoFeedTullettBondTouchline.BidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.BidRate);
            f_stInfoFeedTullettBondTouchline.LastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.LastTradedRate);
            f_stInfoFeedTullettBondTouchline.LastTradedTime = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.LastTradedTime);
            // The offset is added after LastTradedTime has been converted to host order, since
            // adding to the network-ordered value would change the wrong bytes; a converted time
            // of 1000 is stored as 1000 plus LORVADEX_TIME_ZONE_OFFSET.
            f_stInfoFeedTullettBondTouchline.LastTradedTime = f_stInfoFeedTullettBondTouchline.LastTradedTime + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedTullettBondTouchline.NetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.NetChange);
            f_stInfoFeedTullettBondTouchline.PercentNetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.PercentNetChange);
            f_stInfoFeedTullettBondTouchline.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.PreviousCloseRate);
            f_stInfoFeedTullettBondTouchline.RegionCode = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.RegionCode);
            f_stInfoFeedTullettBondTouchline.CityCode = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.CityCode);
            f_stInfoFeedTullettBondTouchline.ContributorCode = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.ContributorCode);
            
            f_stInfoFeedTullettBondTouchline.InfoFeedTullettOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.InfoFeedTullettOHLC.CloseRate);
            f_stInfoFeedTullettBondTouchline.InfoFeedTullettOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.InfoFeedTullettOHLC.HighRate);
            f_stInfoFeedTullettBondTouchline.InfoFeedTullettOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.InfoFeedTullettOHLC.LowRate);
            f_stInfoFeedTullettBondTouchline.InfoFeedTullettOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.InfoFeedTullettOHLC.OpenRate);

            f_stInfoFeedTullettBondTouchline.InfoFeedTullettYieldOHLC.CloseYield = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.InfoFeedTullettYieldOHLC.CloseYield);
            f_stInfoFeedTullettBondTouchline.InfoFeedTullettYieldOHLC.HighYield = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.InfoFeedTullettYieldOHLC.HighYield);
            f_stInfoFeedTullettBondTouchline.InfoFeedTullettYieldOHLC.LowYield = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.InfoFeedTullettYieldOHLC.LowYield);
            f_stInfoFeedTullettBondTouchline.InfoFeedTullettYieldOHLC.OpenYield = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.InfoFeedTullettYieldOHLC.OpenYield);
            // The yield open, high, low and close sit in their own sub-struct next to the rate
            // OHLC, and each of those eight values is converted individually.
            f_stInfoFeedTullettBondTouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.PriceMultiplier);

            f_stInfoFeedTullettBondTouchline.BidYield = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.BidYield);
            f_stInfoFeedTullettBondTouchline.LastTradeYield = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.LastTradeYield);
            f_stInfoFeedTullettBondTouchline.MidYield = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.MidYield);
            f_stInfoFeedTullettBondTouchline.PreviousCloseYield = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.PreviousCloseYield);
            f_stInfoFeedTullettBondTouchline.AskYield = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettBondTouchline.AskYield);


            return 0;
        }

        /// <summary>
        /// Decodes a Tullett FOREX touchline the same way as the bond overload, converting its
        /// fields in place. This layout has no yield fields, and the same rule applies: each field
        /// is converted exactly once.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedTullettFOREXTouchline f_stInfoFeedTullettFOREXTouchline)
        {
            IntPtr ptrMsg;
            Int32 nBufferLen = Marshal.SizeOf(new tagInfoFeedTullettFOREXTouchline());
            ptrMsg = Marshal.AllocCoTaskMem(nBufferLen);
            Marshal.Copy(new Byte[nBufferLen], 0, ptrMsg, nBufferLen);

            Marshal.Copy(f_btMessage, 0, ptrMsg, Math.Min(f_nMessageLen, nBufferLen));

            object f_objInfoFeedTullettFOREXTouchline = new object();
            f_objInfoFeedTullettFOREXTouchline = Activator.CreateInstance(f_stInfoFeedTullettFOREXTouchline.GetType());
            f_objInfoFeedTullettFOREXTouchline = Marshal.PtrToStructure(ptrMsg, f_stInfoFeedTullettFOREXTouchline.GetType());

            f_stInfoFeedTullettFOREXTouchline = (tagInfoFeedTullettFOREXTouchline)f_objInfoFeedTullettFOREXTouchline;

            Marshal.FreeCoTaskMem(ptrMsg);

            this.ConvertNetworkToHostMsg(ref f_stInfoFeedTullettFOREXTouchline.InfoFeedMsgHeader);

            f_stInfoFeedTullettFOREXTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFOREXTouchline.FTCode);
            f_stInfoFeedTullettFOREXTouchline.AskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFOREXTouchline.AskRate);
            f_stInfoFeedTullettFOREXTouchline.BidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFOREXTouchline.BidRate);
            f_stInfoFeedTullettFOREXTouchline.CityCode = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFOREXTouchline.CityCode);
            f_stInfoFeedTullettFOREXTouchline.ContributorCode = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFOREXTouchline.ContributorCode);
            f_stInfoFeedTullettFOREXTouchline.LastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFOREXTouchline.LastTradedRate);
            f_stInfoFeedTullettFOREXTouchline.LastTradedTime = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFOREXTouchline.LastTradedTime);
            // As in the bond overload, the time-zone offset is applied only after the byte order
            // of LastTradedTime has been converted.
            f_stInfoFeedTullettFOREXTouchline.LastTradedTime = f_stInfoFeedTullettFOREXTouchline.LastTradedTime + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedTullettFOREXTouchline.NetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFOREXTouchline.NetChange);
            f_stInfoFeedTullettFOREXTouchline.PercentNetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFOREXTouchline.PercentNetChange);
            f_stInfoFeedTullettFOREXTouchline.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFOREXTouchline.PreviousCloseRate);
            f_stInfoFeedTullettFOREXTouchline.InfoFeedTullettOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFOREXTouchline.InfoFeedTullettOHLC.CloseRate);
            f_stInfoFeedTullettFOREXTouchline.InfoFeedTullettOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFOREXTouchline.InfoFeedTullettOHLC.HighRate);
            f_stInfoFeedTullettFOREXTouchline.InfoFeedTullettOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFOREXTouchline.InfoFeedTullettOHLC.LowRate);
            f_stInfoFeedTullettFOREXTouchline.InfoFeedTullettOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFOREXTouchline.InfoFeedTullettOHLC.OpenRate);
            f_stInfoFeedTullettFOREXTouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedTullettFOREXTouchline.PriceMultiplier);
            // Returns 0 on every path that completes; no condition in this overload produces
            // another code.
            return 0;
        }

    }
}
