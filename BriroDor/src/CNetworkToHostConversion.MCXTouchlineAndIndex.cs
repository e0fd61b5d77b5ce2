/*
 * Decodes MCX feed messages from raw network-order byte buffers into structs whose numeric fields
 * are in host byte order. Each overload zero-fills unmanaged memory the size of its wire struct
 * and copies in as much of the message as fits. It marshals that memory into the struct, frees it,
 * and delegates the embedded header to the header overload. It then swaps every multi-byte numeric
 * field with IPAddress.NetworkToHostOrder, or NetworkToHostDouble for doubles. The additional-info
 * and index overloads convert their struct in place through ref. The two touchline overloads
 * decode into a by-value NOMD wire struct and write the converted fields into a separate touchline
 * struct passed by ref.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        #region MCX Conversion

        /// <summary>
        /// Decodes an FAO additional-info message in place: whatever the caller's struct held is
        /// overwritten by the marshalled message, then every numeric field is swapped to host
        /// order; the method ends by returning 0, so problems such as a buffer shorter than
        /// f_nMessageLen surface only as exceptions from the Marshal calls.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref TickerPlant_MCX.tagInfoFeedMCXFAOAdditionalInfo f_stInfoFeedMCXFAOAdditionalInfo)
        {
            // The byte count comes from the struct's marshalled layout, not from the message, so
            // it bounds how much of f_btMessage is read no matter how long the buffer is.
            Int32 nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_MCX.tagInfoFeedMCXFAOAdditionalInfo));
            IntPtr ipMem = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(nStructSize);
            // Zero-fills the block first so that a message shorter than the struct leaves the
            // trailing fields at zero instead of whatever the freshly allocated memory contained.
            System.Runtime.InteropServices.Marshal.Copy(new Byte[nStructSize], 0, ipMem, nStructSize);
            // Copies at most nStructSize bytes from the start of the message. With a 100-byte
            // message and a 120-byte struct, 100 bytes are copied and the last 20 stay zero; with
            // a 150-byte message only the first 120 are used. f_nMessageLen must not exceed
            // f_btMessage.Length.
            Marshal.Copy(f_btMessage, 0, ipMem, Math.Min(f_nMessageLen, nStructSize));
            Object obj = Activator.CreateInstance(f_stInfoFeedMCXFAOAdditionalInfo.GetType());

            // PtrToStructure builds the struct from the block using the type's marshalling layout,
            // creating managed copies of any fixed-size arrays inside it; the struct therefore no
            // longer depends on ipMem after this call.
            obj = Marshal.PtrToStructure(ipMem, f_stInfoFeedMCXFAOAdditionalInfo.GetType());
            f_stInfoFeedMCXFAOAdditionalInfo = (TickerPlant_MCX.tagInfoFeedMCXFAOAdditionalInfo)obj;
            // Freed only after PtrToStructure has copied everything out; moving this above the
            // marshalling call would make it read released memory.
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ipMem);

            // The header is a nested struct with its own fields, so it is swapped by the header
            // overload through ref rather than field by field here.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedMCXFAOAdditionalInfo.InfoFeedMsgHeader);
            // NetworkToHostOrder picks its overload from the field's type (short, int or long) and
            // reverses the bytes on a little-endian host, for example the int bytes 00 00 01 2C
            // are first read as 0x2C010000 and become 300. Each field must be swapped exactly
            // once, because a second swap restores network order, and a field added to the struct
            // stays in wire order until a line is added here.
            f_stInfoFeedMCXFAOAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.FTCode);
            f_stInfoFeedMCXFAOAdditionalInfo.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.InstrumentIdentifier);
            f_stInfoFeedMCXFAOAdditionalInfo.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.IdentifierOfTheUnderlying);
            f_stInfoFeedMCXFAOAdditionalInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.ExpiryDate);
            f_stInfoFeedMCXFAOAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.StrikePrice);
            f_stInfoFeedMCXFAOAdditionalInfo.PreviousToPreviousDayOI = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.PreviousToPreviousDayOI);
            f_stInfoFeedMCXFAOAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedMCXFAOAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.PrevHighPrice);
            f_stInfoFeedMCXFAOAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.PrevLowPrice);
            f_stInfoFeedMCXFAOAdditionalInfo.PreviousToPreviousDayClose = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.PreviousToPreviousDayClose);
            f_stInfoFeedMCXFAOAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.PrevATP);
            f_stInfoFeedMCXFAOAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.PrevWAP);
            f_stInfoFeedMCXFAOAdditionalInfo.PrevSettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.PrevSettlementPrice);
            f_stInfoFeedMCXFAOAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedMCXFAOAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedMCXFAOAdditionalInfo.PrevTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.PrevTotalTradedQty);
            // NetworkToHostOrder has no double overload, so doubles go through this class's
            // NetworkToHostDouble helper instead.
            f_stInfoFeedMCXFAOAdditionalInfo.PrevTotalTradeValue = this.NetworkToHostDouble(f_stInfoFeedMCXFAOAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedMCXFAOAdditionalInfo.WeekTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.WeekTotalTradedQty);
            f_stInfoFeedMCXFAOAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.WeekClosePrice);
            f_stInfoFeedMCXFAOAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.WeekHighPrice);
            f_stInfoFeedMCXFAOAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.WeekLowPrice);
            f_stInfoFeedMCXFAOAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.MonthHighPrice);
            f_stInfoFeedMCXFAOAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.MonthLowPrice);
            f_stInfoFeedMCXFAOAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.Week52HighPrice);
            f_stInfoFeedMCXFAOAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.Week52LowPrice);
            f_stInfoFeedMCXFAOAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedMCXFAOAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedMCXFAOAdditionalInfo.PriceQuoteQuantity = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.PriceQuoteQuantity);
            f_stInfoFeedMCXFAOAdditionalInfo.TenderPeriodStartDate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.TenderPeriodStartDate);
            f_stInfoFeedMCXFAOAdditionalInfo.TenderPeriodEndDate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.TenderPeriodEndDate);
            f_stInfoFeedMCXFAOAdditionalInfo.DeliveryStartDate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.DeliveryStartDate);
            f_stInfoFeedMCXFAOAdditionalInfo.DeliveryEndDate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.DeliveryEndDate);
            f_stInfoFeedMCXFAOAdditionalInfo.ContractStartDate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.ContractStartDate);
            // Tick and lot sizes are swapped like the prices; any arithmetic a caller does with
            // them is only meaningful after this conversion.
            f_stInfoFeedMCXFAOAdditionalInfo.TickSize = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.TickSize);
            f_stInfoFeedMCXFAOAdditionalInfo.LotSize = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.LotSize);
            // The running sums and the RSI fields at the end are converted exactly like the other
            // integer fields; their meaning is left to the caller.
            f_stInfoFeedMCXFAOAdditionalInfo.SumOf19Days = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.SumOf19Days);
            f_stInfoFeedMCXFAOAdditionalInfo.SumOf49Days = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.SumOf49Days);
            f_stInfoFeedMCXFAOAdditionalInfo.SumOf99Days = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.SumOf99Days);
            f_stInfoFeedMCXFAOAdditionalInfo.SumOf199Days = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.SumOf199Days);
            f_stInfoFeedMCXFAOAdditionalInfo.PrevAverageGain = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.PrevAverageGain);
            f_stInfoFeedMCXFAOAdditionalInfo.PrevAverageLoss = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.PrevAverageLoss);
            f_stInfoFeedMCXFAOAdditionalInfo.RSI13Sum = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOAdditionalInfo.RSI13Sum);

            // The value 0 is returned unconditionally; the converted data is delivered through the
            // ref parameter.
            return 0;
        }

        /// <summary>
        /// Converts a NOMD touchline message into the touchline struct the caller passes by ref.
        /// f_stInfoFeedMCXNOMDTouchline is passed by value and is used only as a local decode
        /// target, so the caller's copy is unchanged and whatever it held is ignored. Fields of
        /// f_stInfoFeedMCXTouchline that are not assigned below keep their previous values.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, TickerPlant_MCX.tagInfoFeedMCXNOMDTouchline f_stInfoFeedMCXNOMDTouchline, ref TickerPlant_MCX.tagInfoFeedMCXTouchline f_stInfoFeedMCXTouchline)
        {
            // The size is that of the NOMD wire struct, not the output touchline struct, because
            // the message bytes are laid out as the NOMD type.
            Int32 nStructSize = Marshal.SizeOf(typeof(TickerPlant_MCX.tagInfoFeedMCXNOMDTouchline));
            IntPtr ipMem = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(nStructSize);
            System.Runtime.InteropServices.Marshal.Copy(new Byte[nStructSize], 0, ipMem, nStructSize);
            Marshal.Copy(f_btMessage, 0, ipMem, Math.Min(f_nMessageLen, nStructSize));
            Object obj = Activator.CreateInstance(f_stInfoFeedMCXNOMDTouchline.GetType());

            obj = Marshal.PtrToStructure(ipMem, f_stInfoFeedMCXNOMDTouchline.GetType());
            f_stInfoFeedMCXNOMDTouchline = (TickerPlant_MCX.tagInfoFeedMCXNOMDTouchline)obj;
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ipMem);

            // The wire header is swapped first, so the values copied into the output header below
            // are already in host order.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedMCXNOMDTouchline.InfoFeedMsgHeader);
            f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedMCXNOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedMCXNOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedMCXNOMDTouchline.InfoFeedMsgHeader.MsgCode;
            // MsgLength is not taken from the message: it is set to the marshalled size of the
            // output touchline struct, so it describes the converted layout rather than the wire
            // one.
            f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedMCXTouchline.GetType());
            f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedMCXNOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedMCXNOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedMCXNOMDTouchline.InfoFeedMsgHeader.SegmentId;
            // From here each wire field is read from the decoded NOMD struct, swapped, and stored
            // in the matching output field. The output field's type must match the wire field's
            // type for the NetworkToHostOrder overload to fit.
            f_stInfoFeedMCXTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.FTCode);
            f_stInfoFeedMCXTouchline.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.IdentifierOfTheUnderlying);
            f_stInfoFeedMCXTouchline.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.InstrumentIdentifier);
            f_stInfoFeedMCXTouchline.MCXAverageTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.MCXAverageTradedRate);
            f_stInfoFeedMCXTouchline.MCXContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.MCXContractExpiry);
            f_stInfoFeedMCXTouchline.MCXLastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.MCXLastTradedRate);
            f_stInfoFeedMCXTouchline.MCXLastTradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.MCXLastTradedVolume);
            f_stInfoFeedMCXTouchline.MCXOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.MCXOpenInterest);
            f_stInfoFeedMCXTouchline.MCXPreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.MCXPreviousCloseRate);
            f_stInfoFeedMCXTouchline.MCXQuotationSize = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.MCXQuotationSize);
            f_stInfoFeedMCXTouchline.MCXStrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.MCXStrikePrice);
            f_stInfoFeedMCXTouchline.MCXTotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.MCXTotalVolumeTraded);
            // MCXValue is a double on the wire, so it uses NetworkToHostDouble like the other
            // double fields.
            f_stInfoFeedMCXTouchline.MCXValue = this.NetworkToHostDouble(f_stInfoFeedMCXNOMDTouchline.MCXValue);
            // The OHLC block is a nested struct on both sides; its four rates are copied one by
            // one rather than assigning the nested struct, so each is swapped.
            f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXOpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.InfoFeedMCXOHLC.MCXOpenRate);
            f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXHighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.InfoFeedMCXOHLC.MCXHighRate);
            f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXLowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.InfoFeedMCXOHLC.MCXLowRate);
            f_stInfoFeedMCXTouchline.InfoFeedMCXOHLC.MCXCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.InfoFeedMCXOHLC.MCXCloseRate);
            // The wire message carries a single best bid and ask, while the output holds arrays;
            // only element 0 is written. InfoFeedMCXBestBid and InfoFeedMCXBestAsk must already be
            // non-null with at least one element, or these lines throw, and any higher elements
            // keep their earlier contents.
            f_stInfoFeedMCXTouchline.InfoFeedMCXBestBid[0].BestBidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.InfoFeedMCXBestBid.BestBidRate);
            f_stInfoFeedMCXTouchline.InfoFeedMCXBestBid[0].BestBidVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.InfoFeedMCXBestBid.BestBidVolume);
            f_stInfoFeedMCXTouchline.InfoFeedMCXBestAsk[0].BestAskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.InfoFeedMCXBestAsk.BestAskRate);
            f_stInfoFeedMCXTouchline.InfoFeedMCXBestAsk[0].BestAskVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.InfoFeedMCXBestAsk.BestAskVolume);
            // The new array is replaced on the next line, so the output field ends up referring to
            // the array PtrToStructure created for the wire struct, with that array's length; no
            // bytes are copied. The same holds for the other byte-array fields below.
            f_stInfoFeedMCXTouchline.MCXOptionType = new byte[3];
            f_stInfoFeedMCXTouchline.MCXOptionType = f_stInfoFeedMCXNOMDTouchline.MCXOptionType;
            // Text-like byte arrays need no byte swapping, so they are carried over as is.
            f_stInfoFeedMCXTouchline.MCXLastTradedTime = new byte[26];
            f_stInfoFeedMCXTouchline.MCXLastTradedTime = f_stInfoFeedMCXNOMDTouchline.MCXLastTradedTime;
            f_stInfoFeedMCXTouchline.MCXRateUnit = new byte[21];
            f_stInfoFeedMCXTouchline.MCXRateUnit = f_stInfoFeedMCXNOMDTouchline.MCXRateUnit;
            f_stInfoFeedMCXTouchline.MCXSymbol = new byte[21];
            f_stInfoFeedMCXTouchline.MCXSymbol = f_stInfoFeedMCXNOMDTouchline.MCXSymbol;
            // The open-interest and volume aggregates are plain integer fields swapped like the
            // others.
            f_stInfoFeedMCXTouchline.ChangeInOI = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.ChangeInOI);
            f_stInfoFeedMCXTouchline.NetChangeInOI = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.NetChangeInOI);
            f_stInfoFeedMCXTouchline.CumOIForAllExp = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.CumOIForAllExp);
            f_stInfoFeedMCXTouchline.CumVolForAllExp = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXNOMDTouchline.CumVolForAllExp);

            // The value 0 is returned unconditionally; the result is in f_stInfoFeedMCXTouchline.
            return 0;
        }

        /// <summary>
        /// Performs the same wire-to-output conversion for the MCX_SE equity touchline. The NOMD
        /// struct is a by-value decode target, and the header MsgLength again comes from the output
        /// struct's marshalled size.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, TickerPlant_MCX_SE.tagInfoFeedMCXSEEQNOMDTouchline f_stInfoFeedMCXSEEQNOMDTouchline, ref TickerPlant_MCX_SE.tagInfoFeedMCXSEEQTouchline f_stInfoFeedMCXSEEQTouchline)
        {
            // Sized from the SE NOMD wire type, which bounds how much of the message is read.
            Int32 nStructSize = Marshal.SizeOf(typeof(TickerPlant_MCX_SE.tagInfoFeedMCXSEEQNOMDTouchline));
            IntPtr ipMem = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(nStructSize);
            System.Runtime.InteropServices.Marshal.Copy(new Byte[nStructSize], 0, ipMem, nStructSize);
            Marshal.Copy(f_btMessage, 0, ipMem, Math.Min(f_nMessageLen, nStructSize));
            Object obj = Activator.CreateInstance(f_stInfoFeedMCXSEEQNOMDTouchline.GetType());

            obj = Marshal.PtrToStructure(ipMem, f_stInfoFeedMCXSEEQNOMDTouchline.GetType());
            f_stInfoFeedMCXSEEQNOMDTouchline = (TickerPlant_MCX_SE.tagInfoFeedMCXSEEQNOMDTouchline)obj;
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ipMem);

            // The wire header is swapped before its fields are copied into the output header.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSEEQNOMDTouchline.InfoFeedMsgHeader);
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedMCXSEEQNOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedMCXSEEQNOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedMCXSEEQNOMDTouchline.InfoFeedMsgHeader.MsgCode;
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedMCXSEEQTouchline.GetType());
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedMCXSEEQNOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedMCXSEEQNOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedMCXSEEQNOMDTouchline.InfoFeedMsgHeader.SegmentId;
            f_stInfoFeedMCXSEEQTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQNOMDTouchline.FTCode);
            // MarketType, UniqueIdentifier and IndicativeFlag are numeric fields and are swapped
            // like the prices, even though they are not amounts.
            f_stInfoFeedMCXSEEQTouchline.MarketType = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQNOMDTouchline.MarketType);
            f_stInfoFeedMCXSEEQTouchline.UniqueIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQNOMDTouchline.UniqueIdentifier);
            f_stInfoFeedMCXSEEQTouchline.IndicativeFlag = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQNOMDTouchline.IndicativeFlag);
            f_stInfoFeedMCXSEEQTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQNOMDTouchline.LTP);
            f_stInfoFeedMCXSEEQTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQNOMDTouchline.LTQ);
            f_stInfoFeedMCXSEEQTouchline.ATP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQNOMDTouchline.ATP);
            f_stInfoFeedMCXSEEQTouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQNOMDTouchline.TTQ);
            f_stInfoFeedMCXSEEQTouchline.PCP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQNOMDTouchline.PCP);
            // DecimalLocator, Value and QL are doubles on the wire and need the double helper;
            // swapping them with an integer overload would not match their type.
            f_stInfoFeedMCXSEEQTouchline.DecimalLocator = this.NetworkToHostDouble(f_stInfoFeedMCXSEEQNOMDTouchline.DecimalLocator);
            f_stInfoFeedMCXSEEQTouchline.Value = this.NetworkToHostDouble(f_stInfoFeedMCXSEEQNOMDTouchline.Value);
            f_stInfoFeedMCXSEEQTouchline.QL = this.NetworkToHostDouble(f_stInfoFeedMCXSEEQNOMDTouchline.QL);
            // The four OHLC prices are swapped individually into the output's nested OHLC struct.
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQNOMDTouchline.InfoFeedMCXSEEQOHLC.OpenPrice);
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQNOMDTouchline.InfoFeedMCXSEEQOHLC.HighPrice);
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQNOMDTouchline.InfoFeedMCXSEEQOHLC.LowPrice);
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQNOMDTouchline.InfoFeedMCXSEEQOHLC.ClosePrice);
            // Only the first buy and sell entries are filled from the single wire entry.
            // InfoFeedMCXSEEQBuy and InfoFeedMCXSEEQSell must already hold at least one element,
            // and later elements are left as they were.
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQBuy[0].BuyPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQNOMDTouchline.InfoFeedMCXSEEQBuy.BuyPrice);
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQBuy[0].BuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQNOMDTouchline.InfoFeedMCXSEEQBuy.BuyQty);
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQSell[0].SellPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQNOMDTouchline.InfoFeedMCXSEEQSell.SellPrice);
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQSell[0].SellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQNOMDTouchline.InfoFeedMCXSEEQSell.SellQty);
            // As in the MCX touchline, the allocated array is replaced by the wire struct's array
            // reference. The output fields therefore share the arrays created during marshalling,
            // including the reserved fields at the end.
            f_stInfoFeedMCXSEEQTouchline.Symbol = new byte[13];
            f_stInfoFeedMCXSEEQTouchline.Symbol = f_stInfoFeedMCXSEEQNOMDTouchline.Symbol;
            f_stInfoFeedMCXSEEQTouchline.Series = new byte[3];
            f_stInfoFeedMCXSEEQTouchline.Series = f_stInfoFeedMCXSEEQNOMDTouchline.Series;
            f_stInfoFeedMCXSEEQTouchline.LTT = new byte[31];
            f_stInfoFeedMCXSEEQTouchline.LTT = f_stInfoFeedMCXSEEQNOMDTouchline.LTT;
            f_stInfoFeedMCXSEEQTouchline.PQU = new byte[21];
            f_stInfoFeedMCXSEEQTouchline.PQU = f_stInfoFeedMCXSEEQNOMDTouchline.PQU;
            f_stInfoFeedMCXSEEQTouchline.InstrumentName = new byte[11];
            f_stInfoFeedMCXSEEQTouchline.InstrumentName = f_stInfoFeedMCXSEEQNOMDTouchline.InstrumentName;
            // Reserved byte fields are carried over unchanged so the output keeps whatever the
            // message held there.
            f_stInfoFeedMCXSEEQTouchline.Reserved3 = new byte[3];
            f_stInfoFeedMCXSEEQTouchline.Reserved3 = f_stInfoFeedMCXSEEQNOMDTouchline.Reserved3;
            f_stInfoFeedMCXSEEQTouchline.Reserved6 = new byte[11];
            f_stInfoFeedMCXSEEQTouchline.Reserved6 = f_stInfoFeedMCXSEEQNOMDTouchline.Reserved6;

            // The value 0 is returned unconditionally; the result is in
            // f_stInfoFeedMCXSEEQTouchline.
            return 0;
        }

        /// <summary>
        /// Decodes an MCX index message in place through ref, using the same zero-fill, bounded
        /// copy and marshal sequence as the additional-info overload. It then swaps the header,
        /// FTCode, the two index values and the four OHLC rates.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref TickerPlant_MCX.tagInfoFeedMCXIndex f_stInfoFeedMCXIndex)
        {
            // The index struct's marshalled size limits how many message bytes are copied; missing
            // bytes stay zero.
            Int32 nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_MCX.tagInfoFeedMCXIndex));
            IntPtr ipMem = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(nStructSize);
            System.Runtime.InteropServices.Marshal.Copy(new Byte[nStructSize], 0, ipMem, nStructSize);
            Marshal.Copy(f_btMessage, 0, ipMem, Math.Min(f_nMessageLen, nStructSize));
            Object obj = Activator.CreateInstance(f_stInfoFeedMCXIndex.GetType());

            // After PtrToStructure, the caller's struct is replaced entirely by the decoded
            // message before any swapping takes place.
            obj = Marshal.PtrToStructure(ipMem, f_stInfoFeedMCXIndex.GetType());
            f_stInfoFeedMCXIndex = (TickerPlant_MCX.tagInfoFeedMCXIndex)obj;
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ipMem);

            this.ConvertNetworkToHostMsg(ref f_stInfoFeedMCXIndex.InfoFeedMsgHeader);
            // FTCode and the index values are swapped in place, so this overload must run exactly
            // once per decoded message.
            f_stInfoFeedMCXIndex.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndex.FTCode);
            f_stInfoFeedMCXIndex.MCXLastTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndex.MCXLastTradedPrice);
            f_stInfoFeedMCXIndex.MCXPreviousClosingIndex = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndex.MCXPreviousClosingIndex);
            // The nested OHLC rates are swapped field by field inside the ref struct.
            f_stInfoFeedMCXIndex.InfoFeedMCXOHLC.MCXOpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndex.InfoFeedMCXOHLC.MCXOpenRate);
            f_stInfoFeedMCXIndex.InfoFeedMCXOHLC.MCXHighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndex.InfoFeedMCXOHLC.MCXHighRate);
            f_stInfoFeedMCXIndex.InfoFeedMCXOHLC.MCXLowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndex.InfoFeedMCXOHLC.MCXLowRate);
            f_stInfoFeedMCXIndex.InfoFeedMCXOHLC.MCXCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXIndex.InfoFeedMCXOHLC.MCXCloseRate);

            // The value 0 is returned unconditionally; the result is in f_stInfoFeedMCXIndex.
            return 0;
        }
        #endregion
    }
}
