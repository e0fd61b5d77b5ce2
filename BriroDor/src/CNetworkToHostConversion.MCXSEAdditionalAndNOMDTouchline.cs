/*
 * Turns raw byte messages from a market-data feed, whose multi-byte numbers arrive in network
 * (big-endian) order, into host-order structs. Every overload follows the same steps: it marshals
 * the bytes into a struct through a zero-filled unmanaged buffer, hands the nested header to the
 * header overload of this class, and then byte-swaps each numeric field. The two additional-info
 * overloads convert their struct in place and return it through the ref parameter. The two
 * touchline overloads parse into a wire-layout struct and copy each converted field into a
 * different touchline struct that the caller supplies.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        /// <summary>
        /// Parses an IRD additional-info message into the caller's struct and converts it in place;
        /// any value the caller placed in the ref argument beforehand is replaced by the parsed
        /// struct.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen,
                                      ref TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDAdditionalInfo f_stInfoFeedMCXSEIRDAdditionalInfo)
        {
            // The marshaled size of the struct, not f_nMessageLen, sets the buffer size, so a
            // longer message is cut to this many bytes and the rest is ignored.
            Int32 t_nStructSize = Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDAdditionalInfo());
            IntPtr t_IntPtr = Marshal.AllocCoTaskMem(t_nStructSize);
            // Zero-fills the buffer before the message is copied in, so if the message is shorter
            // than the struct, the trailing fields read as zero instead of leftover memory; for
            // example a 40-byte message into a 64-byte struct leaves bytes 40 to 63 zero.
            Marshal.Copy(new Byte[t_nStructSize], 0, t_IntPtr, t_nStructSize);
            // Marshal.Copy throws if the count passes the end of f_btMessage, so f_nMessageLen
            // must not exceed the array length, and a negative length makes the count negative and
            // also throws.
            Marshal.Copy(f_btMessage, 0, t_IntPtr, Math.Min(f_nMessageLen, t_nStructSize));
            object t_Object = Activator.CreateInstance(f_stInfoFeedMCXSEIRDAdditionalInfo.GetType());
            // PtrToStructure builds a managed struct from the buffer's bytes; the fields still
            // hold network-order values at this point.
            t_Object = Marshal.PtrToStructure(t_IntPtr, f_stInfoFeedMCXSEIRDAdditionalInfo.GetType());
            f_stInfoFeedMCXSEIRDAdditionalInfo = (TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDAdditionalInfo)t_Object;
            // The parsed struct no longer depends on the unmanaged buffer, so the buffer can be
            // released before any field is converted.
            Marshal.FreeCoTaskMem(t_IntPtr);

            // The nested header goes through the header overload by reference, so its fields are
            // handled there and not repeated in the list below.
            ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSEIRDAdditionalInfo.InfoFeedMsgHeader);

            // NetworkToHostOrder picks its short, int or long overload from the field's type and
            // reverses the bytes only on a little-endian host; for example an int sent as bytes 00
            // 00 00 64 reads as 1677721600 on such a host and becomes 100 after the swap. Each
            // field must be swapped exactly once, because a second swap would restore network
            // order.
            f_stInfoFeedMCXSEIRDAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDAdditionalInfo.FTCode);
            f_stInfoFeedMCXSEIRDAdditionalInfo.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDAdditionalInfo.IdentifierOfTheUnderlying);
            f_stInfoFeedMCXSEIRDAdditionalInfo.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDAdditionalInfo.InstrumentIdentifier);
            f_stInfoFeedMCXSEIRDAdditionalInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDAdditionalInfo.ExpiryDate);
            f_stInfoFeedMCXSEIRDAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDAdditionalInfo.StrikePrice);
            f_stInfoFeedMCXSEIRDAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDAdditionalInfo.Week52HighPrice);
            f_stInfoFeedMCXSEIRDAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDAdditionalInfo.Week52LowPrice);
            f_stInfoFeedMCXSEIRDAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedMCXSEIRDAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedMCXSEIRDAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedMCXSEIRDAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDAdditionalInfo.PrevHighPrice);
            f_stInfoFeedMCXSEIRDAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedMCXSEIRDAdditionalInfo.PrevTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDAdditionalInfo.PrevTotalTradedQty);
            // IPAddress.NetworkToHostOrder has no overload for double, so double fields go through
            // this class's NetworkToHostDouble helper.
            f_stInfoFeedMCXSEIRDAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedMCXSEIRDAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedMCXSEIRDAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDAdditionalInfo.PrevLowPrice);

            // Always returns 0; no code path here reports a failure through the return value, and
            // failures surface only as exceptions from the marshaling calls.
            return 0;
        }

        /// <summary>
        /// Parses a DERV additional-info message in place, using the same buffer, header and
        /// per-field steps as the IRD overload but with a longer list of fields.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen,
                                        ref TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVAdditionalInfo f_stInfoFeedMCXSEDERVAdditionalInfo)
        {
            Int32 t_nStructSize = Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVAdditionalInfo());
            IntPtr t_IntPtr = Marshal.AllocCoTaskMem(t_nStructSize);
            Marshal.Copy(new Byte[t_nStructSize], 0, t_IntPtr, t_nStructSize);
            // As in the IRD overload, at most the struct's size is copied and any shortfall stays
            // zero from the fill above.
            Marshal.Copy(f_btMessage, 0, t_IntPtr, Math.Min(f_nMessageLen, t_nStructSize));
            object t_Object = Activator.CreateInstance(f_stInfoFeedMCXSEDERVAdditionalInfo.GetType());
            t_Object = Marshal.PtrToStructure(t_IntPtr, f_stInfoFeedMCXSEDERVAdditionalInfo.GetType());
            f_stInfoFeedMCXSEDERVAdditionalInfo = (TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVAdditionalInfo)t_Object;
            Marshal.FreeCoTaskMem(t_IntPtr);

            // The header is handled first by its own overload; the field swaps that follow do not
            // touch it.
            ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSEDERVAdditionalInfo.InfoFeedMsgHeader);

            f_stInfoFeedMCXSEDERVAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.StrikePrice);
            f_stInfoFeedMCXSEDERVAdditionalInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.ExpiryDate);
            f_stInfoFeedMCXSEDERVAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.FTCode);
            f_stInfoFeedMCXSEDERVAdditionalInfo.UniqueIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.UniqueIdentifier);
            f_stInfoFeedMCXSEDERVAdditionalInfo.UnderlyingUniqueIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.UnderlyingUniqueIdentifier);
            f_stInfoFeedMCXSEDERVAdditionalInfo.PreviousToPreviousDayOI = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.PreviousToPreviousDayOI);
            f_stInfoFeedMCXSEDERVAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.PrevATP);
            f_stInfoFeedMCXSEDERVAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.PrevWAP);
            f_stInfoFeedMCXSEDERVAdditionalInfo.PrevSettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.PrevSettlementPrice);
            f_stInfoFeedMCXSEDERVAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedMCXSEDERVAdditionalInfo.WeekTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.WeekTotalTradedQty);
            // The weekly trade value is a double, so it uses the helper, not
            // IPAddress.NetworkToHostOrder.
            f_stInfoFeedMCXSEDERVAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedMCXSEDERVAdditionalInfo.WeekTotalTradeValue);
            f_stInfoFeedMCXSEDERVAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.WeekClosePrice);
            f_stInfoFeedMCXSEDERVAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.WeekHighPrice);
            f_stInfoFeedMCXSEDERVAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.WeekLowPrice);
            f_stInfoFeedMCXSEDERVAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.MonthHighPrice);
            f_stInfoFeedMCXSEDERVAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.MonthLowPrice);
            f_stInfoFeedMCXSEDERVAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedMCXSEDERVAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedMCXSEDERVAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.Week52HighPrice);
            f_stInfoFeedMCXSEDERVAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.Week52LowPrice);
            f_stInfoFeedMCXSEDERVAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedMCXSEDERVAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.PrevHighPrice);
            f_stInfoFeedMCXSEDERVAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedMCXSEDERVAdditionalInfo.PrevTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.PrevTotalTradedQty);
            f_stInfoFeedMCXSEDERVAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedMCXSEDERVAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedMCXSEDERVAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.PrevLowPrice);
            f_stInfoFeedMCXSEDERVAdditionalInfo.PreviousToPreviousDayClose = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVAdditionalInfo.PreviousToPreviousDayClose);
            // DecimalLocator is also converted with the double helper, so its field is a double.
            f_stInfoFeedMCXSEDERVAdditionalInfo.DecimalLocator = NetworkToHostDouble(f_stInfoFeedMCXSEDERVAdditionalInfo.DecimalLocator);
            
            // The return value is fixed at 0, so callers get no length or status information from
            // it.
            return 0;
        }

        /// <summary>
        /// Parses a NOMD touchline message into a wire-layout struct and then fills the caller's
        /// touchline struct from it. The NOMD struct is passed by value, so the parsed copy lives
        /// only inside this method and only f_stInfoFeedMCXSETouchline carries the result back.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen,
                                          TickerPlant_MCX_SE.tagInfoFeedMCXSENOMDTouchline f_stInfoFeedMCXSENOMDTouchline, ref TickerPlant_MCX_SE.tagInfoFeedMCXSETouchline f_stInfoFeedMCXSETouchline)
        {
            // The buffer is sized by the NOMD wire struct, not by the target touchline struct,
            // because the message bytes follow the NOMD layout.
            Int32 t_nStructSize = Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSENOMDTouchline());
            IntPtr t_IntPtr = Marshal.AllocCoTaskMem(t_nStructSize);
            Marshal.Copy(new Byte[t_nStructSize], 0, t_IntPtr, t_nStructSize);
            Marshal.Copy(f_btMessage, 0, t_IntPtr, Math.Min(f_nMessageLen, t_nStructSize));
            object t_Object = Activator.CreateInstance(f_stInfoFeedMCXSENOMDTouchline.GetType());
            t_Object = Marshal.PtrToStructure(t_IntPtr, f_stInfoFeedMCXSENOMDTouchline.GetType());
            // This assignment replaces only the local by-value parameter; the caller's NOMD
            // argument is unchanged.
            f_stInfoFeedMCXSENOMDTouchline = (TickerPlant_MCX_SE.tagInfoFeedMCXSENOMDTouchline)t_Object;
            Marshal.FreeCoTaskMem(t_IntPtr);

            // The header is processed on the parsed source before its fields are copied, so the
            // target receives the header as that overload leaves it.
            ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSENOMDTouchline.InfoFeedMsgHeader);

            // The header fields are copied without another swap, because the source header has
            // already been through the header overload.
            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedMCXSENOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedMCXSENOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedMCXSENOMDTouchline.InfoFeedMsgHeader.MsgCode;
            // MsgLength is set to the marshaled size of the target touchline type instead of the
            // received length, because the target's layout differs from the NOMD message it was
            // built from.
            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedMCXSETouchline.GetType());
            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedMCXSENOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedMCXSENOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedMCXSENOMDTouchline.InfoFeedMsgHeader.SegmentId;

            // Each numeric value is read from the source in network order and written swapped into
            // the target, so the source struct keeps its wire order while the target holds host
            // values.
            f_stInfoFeedMCXSETouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.FTCode);
            f_stInfoFeedMCXSETouchline.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.IdentifierOfTheUnderlying);
            f_stInfoFeedMCXSETouchline.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.InstrumentIdentifier);
            f_stInfoFeedMCXSETouchline.MCXSEAverageTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.MCXSEAverageTradedRate);
            f_stInfoFeedMCXSETouchline.MCXSEContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.MCXSEContractExpiry);
            f_stInfoFeedMCXSETouchline.MCXSELastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.MCXSELastTradedRate);
            f_stInfoFeedMCXSETouchline.MCXSELastTradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.MCXSELastTradedVolume);
            f_stInfoFeedMCXSETouchline.MCXSEOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.MCXSEOpenInterest);
            f_stInfoFeedMCXSETouchline.MCXSEPreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.MCXSEPreviousCloseRate);
            f_stInfoFeedMCXSETouchline.MCXSEQuotationSize = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.MCXSEQuotationSize);
            f_stInfoFeedMCXSETouchline.MCXSEStrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.MCXSEStrikePrice);
            f_stInfoFeedMCXSETouchline.MCXSETotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.MCXSETotalVolumeTraded);
            // The traded value is a double and goes through the double helper.
            f_stInfoFeedMCXSETouchline.MCXSEValue = NetworkToHostDouble(f_stInfoFeedMCXSENOMDTouchline.MCXSEValue);
            // The open, high, low and close rates sit in a nested struct on both sides and are
            // swapped one by one into the target's nested copy.
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSEOpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.InfoFeedMCXSEOHLC.MCXSEOpenRate);
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSELowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.InfoFeedMCXSEOHLC.MCXSELowRate);
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSEHighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.InfoFeedMCXSEOHLC.MCXSEHighRate);
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSECloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.InfoFeedMCXSEOHLC.MCXSECloseRate);
            // These three counts are set to zero and no source field is read for them, so any
            // value the target held before is cleared.
            f_stInfoFeedMCXSETouchline.NumberOfTrades = 0;
            f_stInfoFeedMCXSETouchline.TotalAskQty = 0;
            f_stInfoFeedMCXSETouchline.TotalBidQty = 0;
            // The source has one best bid and one best ask, which go into element 0 of the
            // target's arrays. Those arrays must already exist with at least one element, or the
            // indexing throws; later elements keep whatever they held.
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestBid[0].BestBidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.InfoFeedMCXSEBestBid.BestBidRate);
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestBid[0].BestBidVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.InfoFeedMCXSEBestBid.BestBidVolume);
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestAsk[0].BestAskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.InfoFeedMCXSEBestAsk.BestAskRate);
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestAsk[0].BestAskVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSENOMDTouchline.InfoFeedMCXSEBestAsk.BestAskVolume);

            // The text-like fields are single bytes and need no swapping. After each pair of
            // lines, the target field refers to the same array that was parsed from the message,
            // not a copy, so its length follows the source struct.
            f_stInfoFeedMCXSETouchline.MCXSEOptionType = new byte[3];
            f_stInfoFeedMCXSETouchline.MCXSEOptionType = f_stInfoFeedMCXSENOMDTouchline.MCXSEOptionType;

            f_stInfoFeedMCXSETouchline.MCXSELastTradedTime = new byte[26];
            f_stInfoFeedMCXSETouchline.MCXSELastTradedTime = f_stInfoFeedMCXSENOMDTouchline.MCXSELastTradedTime;

            f_stInfoFeedMCXSETouchline.MCXSERateUnit = new byte[21];
            f_stInfoFeedMCXSETouchline.MCXSERateUnit = f_stInfoFeedMCXSENOMDTouchline.MCXSERateUnit;

            f_stInfoFeedMCXSETouchline.MCXSESymbol = new byte[21];
            f_stInfoFeedMCXSETouchline.MCXSESymbol = f_stInfoFeedMCXSENOMDTouchline.MCXSESymbol;
            
            // Returns 0 in every case that completes; errors appear only as exceptions.
            return 0;
        }
        /// <summary>
        /// IRD version of the NOMD touchline conversion: it parses the IRD NOMD wire struct, passed
        /// by value, and fills the caller's IRD touchline struct through the same steps as the
        /// overload above, using the IRD nested OHLC, bid and ask members.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen,
                                          TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDNOMDTouchline f_stInfoFeedMCXSEIRDNOMDTouchline, ref TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDTouchline f_stInfoFeedMCXSEIRDTouchline)
        {
            // Sized by the IRD NOMD wire struct, so messages longer than that are cut and shorter
            // ones are padded with zeros.
            Int32 t_nStructSize = Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDNOMDTouchline());
            IntPtr t_IntPtr = Marshal.AllocCoTaskMem(t_nStructSize);
            Marshal.Copy(new Byte[t_nStructSize], 0, t_IntPtr, t_nStructSize);
            Marshal.Copy(f_btMessage, 0, t_IntPtr, Math.Min(f_nMessageLen, t_nStructSize));
            object t_Object = Activator.CreateInstance(f_stInfoFeedMCXSEIRDNOMDTouchline.GetType());
            t_Object = Marshal.PtrToStructure(t_IntPtr, f_stInfoFeedMCXSEIRDNOMDTouchline.GetType());
            f_stInfoFeedMCXSEIRDNOMDTouchline = (TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDNOMDTouchline)t_Object;
            Marshal.FreeCoTaskMem(t_IntPtr);

            // The source header is processed before it is copied into the target below.
            ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSEIRDNOMDTouchline.InfoFeedMsgHeader);

            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedMCXSEIRDNOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedMCXSEIRDNOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedMCXSEIRDNOMDTouchline.InfoFeedMsgHeader.MsgCode;
            // As in the other touchline overload, the length reflects the target IRD touchline
            // type, not the bytes received.
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedMCXSEIRDTouchline.GetType());
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedMCXSEIRDNOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedMCXSEIRDNOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedMCXSEIRDNOMDTouchline.InfoFeedMsgHeader.SegmentId;

            f_stInfoFeedMCXSEIRDTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.FTCode);
            f_stInfoFeedMCXSEIRDTouchline.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.IdentifierOfTheUnderlying);
            f_stInfoFeedMCXSEIRDTouchline.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.InstrumentIdentifier);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEAverageTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.MCXSEAverageTradedRate);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.MCXSEContractExpiry);
            f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.MCXSELastTradedRate);
            f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.MCXSELastTradedVolume);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.MCXSEOpenInterest);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEPreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.MCXSEPreviousCloseRate);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEQuotationSize = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.MCXSEQuotationSize);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEStrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.MCXSEStrikePrice);
            f_stInfoFeedMCXSEIRDTouchline.MCXSETotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.MCXSETotalVolumeTraded);
            // The double value goes through the helper; all other numeric fields here use
            // IPAddress.NetworkToHostOrder.
            f_stInfoFeedMCXSEIRDTouchline.MCXSEValue = NetworkToHostDouble(f_stInfoFeedMCXSEIRDNOMDTouchline.MCXSEValue);
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEOpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEOpenRate);
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSELowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.InfoFeedMCXSEIRDOHLC.MCXSELowRate);
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEHighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEHighRate);
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSECloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.InfoFeedMCXSEIRDOHLC.MCXSECloseRate);
            // These counts have no source value and are forced to zero on every call.
            f_stInfoFeedMCXSEIRDTouchline.NumberOfTrades = 0;
            f_stInfoFeedMCXSEIRDTouchline.TotalAskQty = 0;
            f_stInfoFeedMCXSEIRDTouchline.TotalBidQty = 0;
            // Only element 0 of the target's bid and ask arrays is written, and the arrays must
            // already be allocated with at least one element.
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestBid[0].BestBidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.InfoFeedMCXSEIRDBestBid.BestBidRate);
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestBid[0].BestBidVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.InfoFeedMCXSEIRDBestBid.BestBidVolume);
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestAsk[0].BestAskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.InfoFeedMCXSEIRDBestAsk.BestAskRate);
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestAsk[0].BestAskVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDNOMDTouchline.InfoFeedMCXSEIRDBestAsk.BestAskVolume);

            // The target ends up referring to the source's parsed byte arrays; no bytes are copied
            // and no swap applies to single bytes.
            f_stInfoFeedMCXSEIRDTouchline.MCXSEOptionType = new byte[3];
            f_stInfoFeedMCXSEIRDTouchline.MCXSEOptionType = f_stInfoFeedMCXSEIRDNOMDTouchline.MCXSEOptionType;

            f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedTime = new byte[26];
            f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedTime = f_stInfoFeedMCXSEIRDNOMDTouchline.MCXSELastTradedTime;

            f_stInfoFeedMCXSEIRDTouchline.MCXSERateUnit = new byte[21];
            f_stInfoFeedMCXSEIRDTouchline.MCXSERateUnit = f_stInfoFeedMCXSEIRDNOMDTouchline.MCXSERateUnit;

            f_stInfoFeedMCXSEIRDTouchline.MCXSESymbol = new byte[21];
            f_stInfoFeedMCXSEIRDTouchline.MCXSESymbol = f_stInfoFeedMCXSEIRDNOMDTouchline.MCXSESymbol;

            // Always 0; the converted data is returned only through the ref target.
            return 0;
        }
    }
}
