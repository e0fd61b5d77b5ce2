/*
 * Turns raw feed bytes into host-order structs for five message layouts, with one
 * ConvertNetworkToHostMsg overload per ref struct type. Every overload follows the same path. It
 * copies at most the struct's marshalled size into a zero-filled unmanaged buffer, marshals that
 * buffer into the caller's struct, frees the buffer, and passes the embedded InfoFeedMsgHeader by
 * ref to the header-only overload. It then byte-swaps each multi-byte field it lists, using
 * IPAddress.NetworkToHostOrder for integers and NetworkToHostDouble for the rest. Each overload
 * returns 0 on every path that completes.
 */
using TickerPlant_NCX;
using TickerPlant_MCX_SE;

namespace BriroDor
{
    using System;
    using System.Net;
    using TickerPlant_Global;
    using System.Runtime.InteropServices;

    partial class CNetworkToHostConversion 
    {

        #region  Public method

        /// <summary>
        /// Fills the caller's struct from the first bytes of f_btMessage. The incoming value of the
        /// struct is ignored and fully replaced. The bytes must be in the marshalled layout of
        /// tagInfoFeedNCXIRDAdditionalInfo, with fields in network (big-endian) order. The
        /// precondition is that f_btMessage holds at least Math.Min(f_nMessageLen, struct size)
        /// bytes. A negative f_nMessageLen makes the copy throw.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedNCXIRDAdditionalInfo f_stInfoFeedNCXIRDAdditional)
        {

            // Marshal.SizeOf gives the unmanaged size from the struct's layout attributes, not its
            // managed size. It sets both the buffer size and the upper limit on how many message
            // bytes are read.
            Int32 l_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedNCXIRDAdditionalInfo));
            // AllocCoTaskMem returns memory whose contents are undefined, which is why the next
            // step overwrites it with zeros before any message bytes go in.
            IntPtr l_ptrBuffer = Marshal.AllocCoTaskMem(l_nStructSize);
            // Zero-fills the buffer from a fresh managed array. When the message is shorter than
            // the struct, the fields past its end then come out as zero instead of leftover
            // memory. Example: a 40-byte message into a 64-byte struct leaves the last 24 bytes
            // zero.
            Marshal.Copy(new Byte[l_nStructSize], 0, l_ptrBuffer, l_nStructSize);
            // Copies Math.Min(f_nMessageLen, struct size) bytes, so a longer message is cut off at
            // the struct size and any extra trailing bytes are ignored. Example: f_nMessageLen 100
            // with a 64-byte struct copies 64 bytes.
            Marshal.Copy(f_btMessage, 0, l_ptrBuffer, Math.Min(f_nMessageLen, l_nStructSize));
            object l_structMarshall = Activator.CreateInstance(f_stInfoFeedNCXIRDAdditional.GetType());
            // PtrToStructure reads the buffer using the struct's declared layout and returns a
            // boxed copy. The fields are still in network byte order at this point.
            l_structMarshall = Marshal.PtrToStructure(l_ptrBuffer, f_stInfoFeedNCXIRDAdditional.GetType());

            // The unboxed struct must be assigned back through the ref parameter before any field
            // is swapped. The swaps below act on the caller's storage, so doing them earlier would
            // change a value that this assignment then overwrites.
            f_stInfoFeedNCXIRDAdditional = (tagInfoFeedNCXIRDAdditionalInfo)l_structMarshall;
            // The buffer is released once the struct has been copied out. Nothing after this step
            // reads unmanaged memory.
            Marshal.FreeCoTaskMem(l_ptrBuffer);

            // The header is a nested struct field passed by ref, so the header-only overload
            // changes it in place inside the caller's struct.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedNCXIRDAdditional.InfoFeedMsgHeader);
            // On a little-endian host NetworkToHostOrder reverses the bytes; on a big-endian host
            // it returns the value unchanged. Example: wire bytes 00 00 00 64 read as 0x64000000
            // on little-endian, and swapping gives 100. Each field must be swapped exactly once,
            // because a second swap puts it back in network order. The overload chosen (16, 32 or
            // 64 bit) follows the field's declared type.
            f_stInfoFeedNCXIRDAdditional.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDAdditional.StrikePrice);
            f_stInfoFeedNCXIRDAdditional.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDAdditional.ExpiryDate);
            f_stInfoFeedNCXIRDAdditional.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDAdditional.FTCode);
            f_stInfoFeedNCXIRDAdditional.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDAdditional.Week52HighPrice);
            f_stInfoFeedNCXIRDAdditional.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDAdditional.Week52LowPrice);
            f_stInfoFeedNCXIRDAdditional.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDAdditional.LifeTimeHighPrice);
            f_stInfoFeedNCXIRDAdditional.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDAdditional.LifeTimeLowPrice);
            f_stInfoFeedNCXIRDAdditional.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDAdditional.PrevOpenInterest);
            f_stInfoFeedNCXIRDAdditional.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDAdditional.PrevHighPrice);
            f_stInfoFeedNCXIRDAdditional.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDAdditional.PrevOpenPrice);
            f_stInfoFeedNCXIRDAdditional.PrevTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDAdditional.PrevTotalTradedQty);
            // IPAddress has no floating-point overload, so this value goes through
            // NetworkToHostDouble, declared elsewhere in the class.
            f_stInfoFeedNCXIRDAdditional.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedNCXIRDAdditional.PrevTotalTradeValue);
            f_stInfoFeedNCXIRDAdditional.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIRDAdditional.PrevLowPrice);
            // The return value is 0 whenever the method completes, so callers cannot use it to
            // detect a short or truncated message.
            return 0;

        }

        /// <summary>
        /// Uses the same copy, marshal and free sequence as the other overloads, this time for
        /// tagInfoFeedMCXSETouchline. After converting the header it swaps the scalar fields, the
        /// nested OHLC struct, and then two five-entry arrays.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedMCXSETouchline f_stInfoFeedMCXSETouchline)
        {

            Int32 l_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedMCXSETouchline));
            IntPtr l_ptrBuffer = Marshal.AllocCoTaskMem(l_nStructSize);
            Marshal.Copy(new Byte[l_nStructSize], 0, l_ptrBuffer, l_nStructSize);
            Marshal.Copy(f_btMessage, 0, l_ptrBuffer, Math.Min(f_nMessageLen, l_nStructSize));
            object l_structMarshall = Activator.CreateInstance(f_stInfoFeedMCXSETouchline.GetType());
            l_structMarshall = Marshal.PtrToStructure(l_ptrBuffer, f_stInfoFeedMCXSETouchline.GetType());

            f_stInfoFeedMCXSETouchline = (tagInfoFeedMCXSETouchline)l_structMarshall;
            Marshal.FreeCoTaskMem(l_ptrBuffer);

            // Converts the header first, so the swaps below work on a struct whose header is
            // already in host order.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader);

            // Any field not listed in this block is left exactly as it was received. Character or
            // byte fields do not need swapping, but a multi-byte field added to the struct must
            // also be added here.
            f_stInfoFeedMCXSETouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.FTCode);
            f_stInfoFeedMCXSETouchline.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.IdentifierOfTheUnderlying);
            f_stInfoFeedMCXSETouchline.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.InstrumentIdentifier);
            f_stInfoFeedMCXSETouchline.MCXSEAverageTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.MCXSEAverageTradedRate);
            f_stInfoFeedMCXSETouchline.MCXSEContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.MCXSEContractExpiry);
            f_stInfoFeedMCXSETouchline.MCXSELastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.MCXSELastTradedRate);
            f_stInfoFeedMCXSETouchline.MCXSELastTradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.MCXSELastTradedVolume);
            f_stInfoFeedMCXSETouchline.MCXSEOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.MCXSEOpenInterest);
            f_stInfoFeedMCXSETouchline.MCXSEPreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.MCXSEPreviousCloseRate);
            f_stInfoFeedMCXSETouchline.MCXSEQuotationSize = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.MCXSEQuotationSize);
            f_stInfoFeedMCXSETouchline.MCXSEStrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.MCXSEStrikePrice);
            f_stInfoFeedMCXSETouchline.MCXSETotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.MCXSETotalVolumeTraded);
            // MCXSEValue is converted through the double helper rather than IPAddress, as are
            // TotalAskQty and TotalBidQty further down.
            f_stInfoFeedMCXSETouchline.MCXSEValue = NetworkToHostDouble(f_stInfoFeedMCXSETouchline.MCXSEValue);

            // InfoFeedMCXSEOHLC is a nested struct field, so these assignments write straight into
            // the caller's struct through the ref parameter.
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSEOpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSEOpenRate);
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSELowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSELowRate);
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSEHighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSEHighRate);
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSECloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSECloseRate);

            f_stInfoFeedMCXSETouchline.NumberOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.NumberOfTrades);

            // Both totals go through the double helper, in the same way as MCXSEValue.
            f_stInfoFeedMCXSETouchline.TotalAskQty = NetworkToHostDouble(f_stInfoFeedMCXSETouchline.TotalAskQty);
            f_stInfoFeedMCXSETouchline.TotalBidQty = NetworkToHostDouble(f_stInfoFeedMCXSETouchline.TotalBidQty);

            // The loop bound is fixed at 5, not the array's Length. InfoFeedMCXSEBestBid must
            // therefore hold at least five entries after marshalling, or the indexing throws
            // IndexOutOfRangeException.
            for (int i = 0; i < 5; i++)
            {
                // Each entry is reached by array index, so the swapped rate and volume are written
                // into that element of the array.
                f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestBid[i].BestBidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestBid[i].BestBidRate);
                f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestBid[i].BestBidVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestBid[i].BestBidVolume);
            }


            // The ask side uses the same fixed count of five, independently of the bid loop. Both
            // arrays must have at least that many entries.
            for (int i = 0; i < 5; i++)
            {
                f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestAsk[i].BestAskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestAsk[i].BestAskRate);
                f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestAsk[i].BestAskVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestAsk[i].BestAskVolume);

            }
            // Returns 0 once all of the header, scalar, OHLC, bid and ask fields have been
            // swapped.
            return 0;
        }

        /// <summary>
        /// Handles tagInfoFeedMCXSEIRDTouchline. Its field names match the MCXSE touchline, but it
        /// uses its own OHLC, bid and ask members. The same swaps are repeated here because the two
        /// overloads take different struct types.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedMCXSEIRDTouchline f_stInfoFeedMCXSEIRDTouchline)
        {

            Int32 l_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedMCXSEIRDTouchline));
            IntPtr l_ptrBuffer = Marshal.AllocCoTaskMem(l_nStructSize);
            Marshal.Copy(new Byte[l_nStructSize], 0, l_ptrBuffer, l_nStructSize);
            Marshal.Copy(f_btMessage, 0, l_ptrBuffer, Math.Min(f_nMessageLen, l_nStructSize));
            object l_structMarshall = Activator.CreateInstance(f_stInfoFeedMCXSEIRDTouchline.GetType());
            l_structMarshall = Marshal.PtrToStructure(l_ptrBuffer, f_stInfoFeedMCXSEIRDTouchline.GetType());

            f_stInfoFeedMCXSEIRDTouchline = (tagInfoFeedMCXSEIRDTouchline)l_structMarshall;
            Marshal.FreeCoTaskMem(l_ptrBuffer);

            // The header must be converted before the other fields, as in the other overloads.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader);

            f_stInfoFeedMCXSEIRDTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.FTCode);
            f_stInfoFeedMCXSEIRDTouchline.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.IdentifierOfTheUnderlying);
            f_stInfoFeedMCXSEIRDTouchline.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.InstrumentIdentifier);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEAverageTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.MCXSEAverageTradedRate);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.MCXSEContractExpiry);
            f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedRate);
            f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.MCXSELastTradedVolume);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.MCXSEOpenInterest);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEPreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.MCXSEPreviousCloseRate);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEQuotationSize = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.MCXSEQuotationSize);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEStrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.MCXSEStrikePrice);
            f_stInfoFeedMCXSEIRDTouchline.MCXSETotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.MCXSETotalVolumeTraded);
            f_stInfoFeedMCXSEIRDTouchline.MCXSEValue = NetworkToHostDouble(f_stInfoFeedMCXSEIRDTouchline.MCXSEValue);

            // The nested OHLC fields are swapped one by one. A new OHLC member would need its own
            // line here.
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEOpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEOpenRate);
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSELowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSELowRate);
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEHighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSEHighRate);
            f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSECloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDOHLC.MCXSECloseRate);

            f_stInfoFeedMCXSEIRDTouchline.NumberOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.NumberOfTrades);

            f_stInfoFeedMCXSEIRDTouchline.TotalAskQty = NetworkToHostDouble(f_stInfoFeedMCXSEIRDTouchline.TotalAskQty);
            f_stInfoFeedMCXSEIRDTouchline.TotalBidQty = NetworkToHostDouble(f_stInfoFeedMCXSEIRDTouchline.TotalBidQty);

            // The bound of 5 assumes InfoFeedMCXSEIRDBestBid has at least five entries once
            // marshalled.
            for (int i = 0; i < 5; i++)
            {
                f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestBid[i].BestBidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestBid[i].BestBidRate);
                f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestBid[i].BestBidVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestBid[i].BestBidVolume);
            }


            // The ask array is also swapped for exactly five entries. Any entries beyond the fifth
            // are left in network order.
            for (int i = 0; i < 5; i++)
            {
                f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestAsk[i].BestAskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestAsk[i].BestAskRate);
                f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestAsk[i].BestAskVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIRDTouchline.InfoFeedMCXSEIRDBestAsk[i].BestAskVolume);

            }
            // Always returns 0 once the loops finish.
            return 0;
        }

        /// <summary>
        /// Handles tagInfoFeedMCXSEDERVTouchline, which uses short field names and Buy/Sell arrays
        /// instead of BestBid/BestAsk. The marshal-then-swap order is the same as in the other
        /// overloads.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedMCXSEDERVTouchline f_stInfoFeedMCXSEDERVTouchline)
        {

            Int32 l_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedMCXSEDERVTouchline));
            IntPtr l_ptrBuffer = Marshal.AllocCoTaskMem(l_nStructSize);
            Marshal.Copy(new Byte[l_nStructSize], 0, l_ptrBuffer, l_nStructSize);
            Marshal.Copy(f_btMessage, 0, l_ptrBuffer, Math.Min(f_nMessageLen, l_nStructSize));
            object l_structMarshall = Activator.CreateInstance(f_stInfoFeedMCXSEDERVTouchline.GetType());
            l_structMarshall = Marshal.PtrToStructure(l_ptrBuffer, f_stInfoFeedMCXSEDERVTouchline.GetType());

            f_stInfoFeedMCXSEDERVTouchline = (tagInfoFeedMCXSEDERVTouchline)l_structMarshall;
            Marshal.FreeCoTaskMem(l_ptrBuffer);

            // The header is converted in place before the body fields.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSEDERVTouchline.InfoFeedMsgHeader);

            // The short-named fields are swapped one by one. Each one's declared width picks the
            // NetworkToHostOrder overload, so the byte count reversed matches the field.
            f_stInfoFeedMCXSEDERVTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.LTP);
            f_stInfoFeedMCXSEDERVTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.LTQ);
            f_stInfoFeedMCXSEDERVTouchline.PCP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.PCP);
            f_stInfoFeedMCXSEDERVTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.StrikePrice);
            f_stInfoFeedMCXSEDERVTouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.TTQ);
            f_stInfoFeedMCXSEDERVTouchline.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.ExpiryDate);
            f_stInfoFeedMCXSEDERVTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.FTCode);
            f_stInfoFeedMCXSEDERVTouchline.UniqueIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.UniqueIdentifier);
            f_stInfoFeedMCXSEDERVTouchline.UnderlyingUniqueIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.UnderlyingUniqueIdentifier);
            // Reserved1 is swapped like any other field, so it is also in host order afterwards.
            f_stInfoFeedMCXSEDERVTouchline.Reserved1 = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.Reserved1);
            // DecimalLocator and Value are both converted with NetworkToHostDouble.
            f_stInfoFeedMCXSEDERVTouchline.DecimalLocator = NetworkToHostDouble(f_stInfoFeedMCXSEDERVTouchline.DecimalLocator);
            f_stInfoFeedMCXSEDERVTouchline.Value = NetworkToHostDouble(f_stInfoFeedMCXSEDERVTouchline.Value);

            // The four OHLC values sit in a nested struct and are changed in place through the
            // caller's ref.
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.ClosePrice);
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.HighPrice);
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.LowPrice);
            f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVOHLC.OpenPrice);

            f_stInfoFeedMCXSEDERVTouchline.ATP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.ATP);
            f_stInfoFeedMCXSEDERVTouchline.OI = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.OI);

            // QL, TSQ and TBQ go through the double helper, not IPAddress.
            f_stInfoFeedMCXSEDERVTouchline.QL = NetworkToHostDouble(f_stInfoFeedMCXSEDERVTouchline.QL);
            f_stInfoFeedMCXSEDERVTouchline.TSQ = NetworkToHostDouble(f_stInfoFeedMCXSEDERVTouchline.TSQ);
            f_stInfoFeedMCXSEDERVTouchline.TBQ = NetworkToHostDouble(f_stInfoFeedMCXSEDERVTouchline.TBQ);

            f_stInfoFeedMCXSEDERVTouchline.NumberOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.NumberOfTrades);

            // IsSpreadToken is passed to NetworkToHostOrder, so it is a multi-byte integer.
            // Skipping this swap would turn a wire value of 1 into 16777216 on a little-endian
            // host for a 32-bit field.
            f_stInfoFeedMCXSEDERVTouchline.IsSpreadToken = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.IsSpreadToken);

            // Both Buy and Sell are swapped for exactly five entries, so each array must hold at
            // least five.
            for (int i = 0; i < 5; i++)
            {
                f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVBuy[i].BuyPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVBuy[i].BuyPrice);
                f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVBuy[i].BuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVBuy[i].BuyQty);
            }


            // The sell side repeats the buy loop over its own array.
            for (int i = 0; i < 5; i++)
            {
                f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVSell[i].SellPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVSell[i].SellPrice);
                f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVSell[i].SellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVTouchline.InfoFeedMCXSEDERVSell[i].SellQty);

            }
            // Returns 0 once every listed field has been converted.
            return 0;
        }

        /// <summary>
        /// The type is written out in full with LorvaDex_MCX_SE, while line 220 and the cast use the
        /// short name. Both must resolve to the same type, or the size and the cast disagree.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOAdditionalInfo f_stInfoFeedMCXSEAdditional)
        {

            // The size comes from typeof on the short name, while the runtime type used for
            // marshalling comes from GetType on the parameter. Both feed the same buffer and
            // struct read.
            Int32 l_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedMCXSEFAOAdditionalInfo));
            IntPtr l_ptrBuffer = Marshal.AllocCoTaskMem(l_nStructSize);
            Marshal.Copy(new Byte[l_nStructSize], 0, l_ptrBuffer, l_nStructSize);
            Marshal.Copy(f_btMessage, 0, l_ptrBuffer, Math.Min(f_nMessageLen, l_nStructSize));
            object l_structMarshall = Activator.CreateInstance(f_stInfoFeedMCXSEAdditional.GetType());
            l_structMarshall = Marshal.PtrToStructure(l_ptrBuffer, f_stInfoFeedMCXSEAdditional.GetType());

            // The cast unboxes the marshalled copy, which replaces the caller's struct before any
            // field is swapped.
            f_stInfoFeedMCXSEAdditional = (tagInfoFeedMCXSEFAOAdditionalInfo)l_structMarshall;
            Marshal.FreeCoTaskMem(l_ptrBuffer);

            // The header is converted first, as in every other overload.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSEAdditional.InfoFeedMsgHeader);

            f_stInfoFeedMCXSEAdditional.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEAdditional.FTCode);
            f_stInfoFeedMCXSEAdditional.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEAdditional.IdentifierOfTheUnderlying);
            f_stInfoFeedMCXSEAdditional.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEAdditional.InstrumentIdentifier);
            f_stInfoFeedMCXSEAdditional.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEAdditional.ExpiryDate);
            // The identifiers, expiry date and strike price are swapped in the same way as the
            // matching fields of the NCX additional-info overload.
            f_stInfoFeedMCXSEAdditional.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEAdditional.StrikePrice);

            f_stInfoFeedMCXSEAdditional.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEAdditional.Week52HighPrice);
            f_stInfoFeedMCXSEAdditional.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEAdditional.Week52LowPrice);

            f_stInfoFeedMCXSEAdditional.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEAdditional.LifeTimeHighPrice);

            f_stInfoFeedMCXSEAdditional.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEAdditional.LifeTimeLowPrice);

            f_stInfoFeedMCXSEAdditional.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEAdditional.PrevOpenInterest);

            f_stInfoFeedMCXSEAdditional.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEAdditional.PrevHighPrice);

            f_stInfoFeedMCXSEAdditional.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEAdditional.PrevOpenPrice);

            f_stInfoFeedMCXSEAdditional.PrevTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEAdditional.PrevTotalTradedQty);

            // PrevTotalTradeValue is converted through NetworkToHostDouble, as in the NCX
            // additional-info overload.
            f_stInfoFeedMCXSEAdditional.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedMCXSEAdditional.PrevTotalTradeValue);

            f_stInfoFeedMCXSEAdditional.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEAdditional.PrevLowPrice);

            // PrevATP and the two previous-to-previous-day fields come after PrevLowPrice. These
            // are the fields this struct has that the NCX additional-info overload does not swap.
            f_stInfoFeedMCXSEAdditional.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEAdditional.PrevATP);

            f_stInfoFeedMCXSEAdditional.PreviousToPreviousDayOI = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEAdditional.PreviousToPreviousDayOI);
            f_stInfoFeedMCXSEAdditional.PreviousToPreviousDayClose = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEAdditional.PreviousToPreviousDayClose);
            // Returns 0 once the last field has been swapped.
            return 0;

        }
        #endregion

    }
}
