/*
 * Turns fixed-layout DGCX and GBOT touchline records from the network into host-order structs.
 * Each overload starts the same way: it zero-fills an unmanaged buffer sized to the wire struct,
 * copies in as many message bytes as fit, marshals the buffer into a managed struct and frees the
 * buffer. The compact (NOMD) overloads then map the parsed record field by field onto the fuller
 * touchline struct. In that mapping, header fields are copied after the header overload runs and
 * numeric fields are byte-swapped with IPAddress.NetworkToHostOrder. Counters not read from the
 * record are set to zero, and the single best price level goes into element 0. The full GBOT
 * overload marshals straight into its output and swaps it in place, including five depth levels.
 * Each overload returns 0, and failures surface only as exceptions from the marshaling calls or
 * array accesses.
 */
namespace BriroDor
{
    using global::System;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using TickerPlant_CBOT;
    using TickerPlant_COMEX;
    using TickerPlant_DCE;
    using TickerPlant_DGCX;
    using TickerPlant_FBIL;
    using TickerPlant_FIMMDA;
    using TickerPlant_GBOT;
    using TickerPlant_GeneralFeed;
    using TickerPlant_Global;
    using TickerPlant_GlobalIndices;
    using TickerPlant_Insurance;
    using TickerPlant_INTL_FOREX;
    using TickerPlant_LIFFE;
    using TickerPlant_MCX;
    using TickerPlant_MoneyMarket;
    using TickerPlant_MutualFund;
    using TickerPlant_NMCE;

    internal partial class CNetworkToHostConversion
    {
        /// <summary>
        /// method to Convert the Endian in inter to host
        /// </summary>
        /// <param name="f_btMessage">
        /// Input message
        /// </param>
        /// <param name="f_nMessageLen">
        /// length of the input message
        /// </param>
        /// <param name="f_stInfoFeedDGCXFAONOMDTouchline">
        /// structure variable for InfoFeedDGCXFAONOMDTouchline structure
        /// </param>
        /// <param name="f_stInfoFeedDGCXFAOTouchline">
        /// Output structure variable
        /// </param>
        /// <returns>
        /// return 0
        /// </returns>
        public short ConvertNetworkToHostMsg(
            byte[] f_btMessage, 
            int f_nMessageLen, 
            tagInfoFeedDGCXFAONOMDTouchline f_stInfoFeedDGCXFAONOMDTouchline, 
            ref tagInfoFeedDGCXFAOTouchline f_stInfoFeedDGCXFAOTouchline)
        {
            // The size comes from the marshaled layout of the wire struct, so it includes any
            // packing set on that type. This one value bounds both the buffer and the number of
            // message bytes read.
            int nStructSize = Marshal.SizeOf(typeof(tagInfoFeedDGCXFAONOMDTouchline));
            // The buffer is unmanaged memory from the COM task allocator and must be released with
            // FreeCoTaskMem, which happens once the struct has been read out of it.
            IntPtr ptrBuffer = Marshal.AllocCoTaskMem(nStructSize);
            // The whole buffer is zero-filled first because AllocCoTaskMem returns uninitialised
            // memory. A message shorter than the struct then leaves its trailing fields as zero
            // instead of leftover bytes. Example: a 120-byte layout fed an 80-byte message gets
            // zero in bytes 80 to 119.
            Marshal.Copy(new byte[nStructSize], 0, ptrBuffer, nStructSize);
            // At most nStructSize bytes are copied, so any bytes past the struct in a longer
            // message are ignored. Marshal.Copy throws if f_nMessageLen is larger than
            // f_btMessage, so the length must describe bytes actually present in the array.
            Marshal.Copy(f_btMessage, 0, ptrBuffer, Math.Min(f_nMessageLen, nStructSize));
            var objNewStruc = Activator.CreateInstance(f_stInfoFeedDGCXFAONOMDTouchline.GetType());
            // PtrToStructure builds a new boxed struct from the buffer using the type's marshaling
            // layout. Every multi-byte field is still in network byte order at this point.
            objNewStruc = Marshal.PtrToStructure(ptrBuffer, f_stInfoFeedDGCXFAONOMDTouchline.GetType());
            // This overwrites the by-value parameter, so the caller's copy is untouched. The
            // incoming value serves only to name the type, and the parsed record exists only
            // inside this method.
            f_stInfoFeedDGCXFAONOMDTouchline = (tagInfoFeedDGCXFAONOMDTouchline)objNewStruc;
            // The buffer can be released here because the managed struct built by PtrToStructure
            // holds its own copy of the data.
            Marshal.FreeCoTaskMem(ptrBuffer);
            // The header is passed to the overload that takes it by reference before any header
            // field is copied, so the output receives the header as that call leaves it.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedDGCXFAONOMDTouchline.InfoFeedMsgHeader);
            f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.InstrumentType =
                f_stInfoFeedDGCXFAONOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgCategory =
                f_stInfoFeedDGCXFAONOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgCode =
                f_stInfoFeedDGCXFAONOMDTouchline.InfoFeedMsgHeader.MsgCode;
            // MsgLength is not copied from the received header. It is set to the marshaled size of
            // the output struct, so the header describes the converted record that leaves this
            // method.
            f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgLength =
                Marshal.SizeOf(f_stInfoFeedDGCXFAOTouchline.GetType());
            f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp =
                f_stInfoFeedDGCXFAONOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.MsgVersion =
                f_stInfoFeedDGCXFAONOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedDGCXFAOTouchline.InfoFeedMsgHeader.SegmentId =
                f_stInfoFeedDGCXFAONOMDTouchline.InfoFeedMsgHeader.SegmentId;
            // Each numeric field is read from the parsed record and byte-swapped into the output
            // by the NetworkToHostOrder overload matching the field's width. On a little-endian
            // host the bytes are reversed: a 4-byte value sent as 00 00 00 64 reads as 0x64000000
            // and comes back as 100. On a big-endian host the value passes through unchanged.
            f_stInfoFeedDGCXFAOTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.FTCode);
            f_stInfoFeedDGCXFAOTouchline.IdentifierOfTheUnderlying =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.IdentifierOfTheUnderlying);
            f_stInfoFeedDGCXFAOTouchline.InstrumentIdentifier =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.InstrumentIdentifier);
            f_stInfoFeedDGCXFAOTouchline.ATP = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.ATP);
            f_stInfoFeedDGCXFAOTouchline.IsSpreadToken =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.IsSpreadToken);
            f_stInfoFeedDGCXFAOTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.LTP);
            f_stInfoFeedDGCXFAOTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.LTQ);
            f_stInfoFeedDGCXFAOTouchline.QL = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.QL);
            f_stInfoFeedDGCXFAOTouchline.StrikePrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.StrikePrice);
            f_stInfoFeedDGCXFAOTouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.TTQ);

            // The open, low, high and close prices sit in a nested struct in both records and are
            // swapped one field at a time.
            f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.OpenPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.InfoFeedDGCXOHLC.OpenPrice);
            f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.LowPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.InfoFeedDGCXOHLC.LowPrice);
            f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.HighPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.InfoFeedDGCXOHLC.HighPrice);
            f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXOHLC.ClosePrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.InfoFeedDGCXOHLC.ClosePrice);
            // These three counters are not read from the received record. Writing zero keeps the
            // ref output from carrying values left over from an earlier use of the same struct.
            f_stInfoFeedDGCXFAOTouchline.NumberOfTrades = 0;
            f_stInfoFeedDGCXFAOTouchline.TotalAskQty = 0;
            f_stInfoFeedDGCXFAOTouchline.TotalBidQty = 0;

            // Only element 0 of the output's best buy/sell array is filled, from the record's
            // single level; other elements keep whatever the caller's struct held. The array must
            // already exist with at least one element, or this assignment throws.
            f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXBestBuySell[0].BuyPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.InfoFeedDGCXBestBuySell.BuyPrice);
            f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXBestBuySell[0].BuyQty =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.InfoFeedDGCXBestBuySell.BuyQty);
            f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXBestBuySell[0].SellPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.InfoFeedDGCXBestBuySell.SellPrice);
            f_stInfoFeedDGCXFAOTouchline.InfoFeedDGCXBestBuySell[0].SellQty =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFAONOMDTouchline.InfoFeedDGCXBestBuySell.SellQty);
            // OptionType and LTT are byte data and need no byte-order change. The output field
            // ends up referring to the array object from the parsed record, so its length follows
            // the marshaled layout of the input type.
            f_stInfoFeedDGCXFAOTouchline.OptionType = new byte[3];
            f_stInfoFeedDGCXFAOTouchline.OptionType = f_stInfoFeedDGCXFAONOMDTouchline.OptionType;
            f_stInfoFeedDGCXFAOTouchline.LTT = new byte[21];
            f_stInfoFeedDGCXFAOTouchline.LTT = f_stInfoFeedDGCXFAONOMDTouchline.LTT;
            // The method returns 0 on every path that finishes, so callers cannot tell outcomes
            // apart from the return value.
            return 0;
        }

        /// <summary>
        /// method to Convert the Endian in inter to host
        /// </summary>
        /// <param name="f_btMessage">
        /// Input message
        /// </param>
        /// <param name="f_nMessageLen">
        /// length of the input message
        /// </param>
        /// <param name="f_stInfoFeedDGCXFNONOMDTouchline">
        /// structure variable for InfoFeedDGCXFNONOMDTouchline structure
        /// </param>
        /// <param name="f_stInfoFeedDGCXFNOTouchline">
        /// Output structure variable
        /// </param>
        /// <returns>
        /// return 0
        /// </returns>
        public short ConvertNetworkToHostMsg(
            byte[] f_btMessage, 
            int f_nMessageLen, 
            tagInfoFeedDGCXFNONOMDTouchline f_stInfoFeedDGCXFNONOMDTouchline, 
            ref tagInfoFeedDGCXFNOTouchline f_stInfoFeedDGCXFNOTouchline)
        {
            // This follows the same buffering steps as the DGCX FAO conversion: size from the wire
            // layout, a zero-filled buffer, a bounded copy, one PtrToStructure call and a free.
            int nStructSize = Marshal.SizeOf(typeof(tagInfoFeedDGCXFNONOMDTouchline));
            IntPtr ptrBuffer = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrBuffer, nStructSize);
            // Example of the bound: a 200-byte message against a 150-byte layout copies only the
            // first 150 bytes, and the remaining 50 are never looked at.
            Marshal.Copy(f_btMessage, 0, ptrBuffer, Math.Min(f_nMessageLen, nStructSize));
            var objNewStruc = Activator.CreateInstance(f_stInfoFeedDGCXFNONOMDTouchline.GetType());
            objNewStruc = Marshal.PtrToStructure(ptrBuffer, f_stInfoFeedDGCXFNONOMDTouchline.GetType());
            // As in the other compact overloads, only the local copy of the parameter receives the
            // parsed record.
            f_stInfoFeedDGCXFNONOMDTouchline = (tagInfoFeedDGCXFNONOMDTouchline)objNewStruc;
            Marshal.FreeCoTaskMem(ptrBuffer);
            // The header must be converted before the header fields below are copied into the
            // output, since the copies read from it.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedDGCXFNONOMDTouchline.InfoFeedMsgHeader);
            f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.InstrumentType =
                f_stInfoFeedDGCXFNONOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.MsgCategory =
                f_stInfoFeedDGCXFNONOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.MsgCode =
                f_stInfoFeedDGCXFNONOMDTouchline.InfoFeedMsgHeader.MsgCode;
            // MsgLength again reflects the output type's marshaled size, not the length received
            // on the wire.
            f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.MsgLength =
                Marshal.SizeOf(f_stInfoFeedDGCXFNOTouchline.GetType());
            f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.MsgTimeStamp =
                f_stInfoFeedDGCXFNONOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.MsgVersion =
                f_stInfoFeedDGCXFNONOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedDGCXFNOTouchline.InfoFeedMsgHeader.SegmentId =
                f_stInfoFeedDGCXFNONOMDTouchline.InfoFeedMsgHeader.SegmentId;

            // The FNO output carries order book, expiry and multiplier fields in addition to
            // prices. Each is swapped on its own, and ExpiryDate is treated purely as a number
            // with no date conversion.
            f_stInfoFeedDGCXFNOTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.FTCode);
            f_stInfoFeedDGCXFNOTouchline.OrderBookId =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.OrderBookId);
            f_stInfoFeedDGCXFNOTouchline.ExpiryDate =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.ExpiryDate);
            f_stInfoFeedDGCXFNOTouchline.StrikePrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.StrikePrice);
            f_stInfoFeedDGCXFNOTouchline.PriceMultiplier =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.PriceMultiplier);
            f_stInfoFeedDGCXFNOTouchline.StrikePriceMultiplier =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.StrikePriceMultiplier);
            f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOOHLC.OpenPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.InfoFeedDGCXFNOOHLC.OpenPrice);
            f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOOHLC.LowPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.InfoFeedDGCXFNOOHLC.LowPrice);
            f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOOHLC.HighPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.InfoFeedDGCXFNOOHLC.HighPrice);
            f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOOHLC.ClosePrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.InfoFeedDGCXFNOOHLC.ClosePrice);
            // The three counters are zeroed here just as in the FAO compact conversion, rather
            // than taken from the record.
            f_stInfoFeedDGCXFNOTouchline.NumberOfTrades = 0;
            f_stInfoFeedDGCXFNOTouchline.TotalAskQty = 0;
            f_stInfoFeedDGCXFNOTouchline.TotalBidQty = 0;
            f_stInfoFeedDGCXFNOTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.LTP);
            f_stInfoFeedDGCXFNOTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.LTQ);
            f_stInfoFeedDGCXFNOTouchline.ATP = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.ATP);
            f_stInfoFeedDGCXFNOTouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.TTQ);
            // In this record the buy and sell sides are separate single-level structs, each with
            // its own NoOfOrder count. They land in element 0 of two separate output arrays, so
            // both arrays need at least one element.
            f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestBuy[0].BuyPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.InfoFeedDGCXFNOBestBuy.BuyPrice);
            f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestBuy[0].BuyQty =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.InfoFeedDGCXFNOBestBuy.BuyQty);
            f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestBuy[0].NoOfOrder =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.InfoFeedDGCXFNOBestBuy.NoOfOrder);
            f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestSell[0].SellPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.InfoFeedDGCXFNOBestSell.SellPrice);
            f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestSell[0].SellQty =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.InfoFeedDGCXFNOBestSell.SellQty);
            f_stInfoFeedDGCXFNOTouchline.InfoFeedDGCXFNOBestSell[0].NoOfOrder =
                IPAddress.NetworkToHostOrder(f_stInfoFeedDGCXFNONOMDTouchline.InfoFeedDGCXFNOBestSell.NoOfOrder);
            // The option type and last trade time bytes are passed on as received, with no
            // swapping.
            f_stInfoFeedDGCXFNOTouchline.OptionType = new byte[3];
            f_stInfoFeedDGCXFNOTouchline.OptionType = f_stInfoFeedDGCXFNONOMDTouchline.OptionType;
            f_stInfoFeedDGCXFNOTouchline.LTT = new byte[21];
            f_stInfoFeedDGCXFNOTouchline.LTT = f_stInfoFeedDGCXFNONOMDTouchline.LTT;

            // A return of 0 carries no information, because the method returns the same value
            // whenever it completes.
            return 0;
        }

        /// <summary>
        /// method to Convert the Endian in inter to host
        /// </summary>
        /// <param name="f_btMessage">
        /// Input message
        /// </param>
        /// <param name="f_nMessageLen">
        /// length of the input message
        /// </param>
        /// <param name="f_stInfoFeedGBOTFAOTouchline">
        /// Output structure variable
        /// </param>
        /// <returns>
        /// return 0
        /// </returns>
        public short ConvertNetworkToHostMsg(
            byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedGBOTFAOTouchline f_stInfoFeedGBOTFAOTouchline)
        {
            // Unlike the other overloads, the wire layout here is the output type itself. The
            // message is marshaled straight into f_stInfoFeedGBOTFAOTouchline and then converted
            // in place.
            int nStructSize = Marshal.SizeOf(typeof(tagInfoFeedGBOTFAOTouchline));
            IntPtr ptrBuffer = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrBuffer, nStructSize);
            Marshal.Copy(f_btMessage, 0, ptrBuffer, Math.Min(f_nMessageLen, nStructSize));
            var objNewStruc = Activator.CreateInstance(f_stInfoFeedGBOTFAOTouchline.GetType());
            objNewStruc = Marshal.PtrToStructure(ptrBuffer, f_stInfoFeedGBOTFAOTouchline.GetType());
            // Assigning through ref replaces the caller's whole struct, so all earlier content is
            // discarded, arrays included.
            f_stInfoFeedGBOTFAOTouchline = (tagInfoFeedGBOTFAOTouchline)objNewStruc;
            Marshal.FreeCoTaskMem(ptrBuffer);
            // The header is converted in place and its MsgLength is not reset, so it stays as that
            // call leaves it.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader);

            // Five depth levels are converted, so the marshaled InfoFeedGBOTBestBuySell array must
            // hold at least five elements or the loop throws. Each field is read and written in
            // the same slot. Because the swap is its own inverse, converting the same struct twice
            // would restore network order, so each received record must pass through here exactly
            // once.
            for (int nIncr = 0; nIncr < 5; nIncr++)
            {
                f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[nIncr].BuyPrice =
                    IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[nIncr].BuyPrice);
                f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[nIncr].BuyQty =
                    IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[nIncr].BuyQty);
                f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[nIncr].SellPrice =
                    IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[nIncr].SellPrice);
                f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[nIncr].SellQty =
                    IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[nIncr].SellQty);
            }

            // The remaining scalars are swapped in place, each field read and written back to
            // itself.
            f_stInfoFeedGBOTFAOTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.FTCode);
            f_stInfoFeedGBOTFAOTouchline.InstrumentIdentifier =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.InstrumentIdentifier);
            f_stInfoFeedGBOTFAOTouchline.IdentifierOfTheUnderlying =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.IdentifierOfTheUnderlying);
            f_stInfoFeedGBOTFAOTouchline.ExpiryDate =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.ExpiryDate);
            f_stInfoFeedGBOTFAOTouchline.StrikePrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.StrikePrice);
            f_stInfoFeedGBOTFAOTouchline.PriceMultiplier =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.PriceMultiplier);
            // TotalAskQty, TotalBidQty and NumberOfTrades are read from the record and swapped
            // here, whereas both compact overloads set them to zero.
            f_stInfoFeedGBOTFAOTouchline.TotalAskQty =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.TotalAskQty);
            f_stInfoFeedGBOTFAOTouchline.TotalBidQty =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.TotalBidQty);
            f_stInfoFeedGBOTFAOTouchline.NumberOfTrades =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.NumberOfTrades);
            f_stInfoFeedGBOTFAOTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.LTP);
            f_stInfoFeedGBOTFAOTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.LTQ);
            f_stInfoFeedGBOTFAOTouchline.ATP = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.ATP);
            f_stInfoFeedGBOTFAOTouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.TTQ);
            // OI, PCP and UnderlyingExpiryDate are converted only in this overload; the compact
            // GBOT conversion below does not write them.
            f_stInfoFeedGBOTFAOTouchline.OI = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.OI);
            f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.OpenPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.OpenPrice);
            f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.HighPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.HighPrice);
            f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.LowPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.LowPrice);
            f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.ClosePrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.ClosePrice);
            f_stInfoFeedGBOTFAOTouchline.QL = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.QL);
            f_stInfoFeedGBOTFAOTouchline.PCP = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.PCP);
            f_stInfoFeedGBOTFAOTouchline.UnderlyingExpiryDate =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.UnderlyingExpiryDate);
            f_stInfoFeedGBOTFAOTouchline.IsSpreadToken =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAOTouchline.IsSpreadToken);

            // OptionType and LTT are left exactly as marshaled, since byte data needs no
            // conversion.
            return 0;
        }

        /// <summary>
        /// method to Convert the Endian in inter to host
        /// </summary>
        /// <param name="f_btMessage">
        /// Input message
        /// </param>
        /// <param name="f_nMessageLen">
        /// length of the input message
        /// </param>
        /// <param name="f_stInfoFeedGBOTFAONOMDTouchline">
        /// structure variable for InfoFeedGBOTFAONOMDTouchline structure
        /// </param>
        /// <param name="f_stInfoFeedGBOTFAOTouchline">
        /// Output structure variable
        /// </param>
        /// <returns>
        /// return 0
        /// </returns>
        public short ConvertNetworkToHostMsg(
            byte[] f_btMessage, 
            int f_nMessageLen, 
            tagInfoFeedGBOTFAONOMDTouchline f_stInfoFeedGBOTFAONOMDTouchline, 
            ref tagInfoFeedGBOTFAOTouchline f_stInfoFeedGBOTFAOTouchline)
        {
            // This is the compact GBOT record. It is parsed the same way as the DGCX compact
            // forms, and the output is filled field by field rather than marshaled over.
            int nStructSize = Marshal.SizeOf(typeof(tagInfoFeedGBOTFAONOMDTouchline));
            IntPtr ptrBuffer = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptrBuffer, nStructSize);
            // If the message holds fewer bytes than the layout, the unread tail of the parsed
            // record stays zero thanks to the earlier fill, so those fields convert to zero.
            Marshal.Copy(f_btMessage, 0, ptrBuffer, Math.Min(f_nMessageLen, nStructSize));
            var objNewStruc = Activator.CreateInstance(f_stInfoFeedGBOTFAONOMDTouchline.GetType());
            objNewStruc = Marshal.PtrToStructure(ptrBuffer, f_stInfoFeedGBOTFAONOMDTouchline.GetType());
            // Replacing the by-value parameter keeps the parsed record local to this method.
            f_stInfoFeedGBOTFAONOMDTouchline = (tagInfoFeedGBOTFAONOMDTouchline)objNewStruc;
            Marshal.FreeCoTaskMem(ptrBuffer);
            // The header is converted before its fields are copied to the output, so the output
            // header holds the values that call produced.
            this.ConvertNetworkToHostMsg(ref f_stInfoFeedGBOTFAONOMDTouchline.InfoFeedMsgHeader);
            f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.InstrumentType =
                f_stInfoFeedGBOTFAONOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.MsgCategory =
                f_stInfoFeedGBOTFAONOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.MsgCode =
                f_stInfoFeedGBOTFAONOMDTouchline.InfoFeedMsgHeader.MsgCode;
            // MsgLength is set from the output type's size because the output struct, not the
            // compact wire record, is what callers receive.
            f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.MsgLength =
                Marshal.SizeOf(f_stInfoFeedGBOTFAOTouchline.GetType());
            f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp =
                f_stInfoFeedGBOTFAONOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.MsgVersion =
                f_stInfoFeedGBOTFAONOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedGBOTFAOTouchline.InfoFeedMsgHeader.SegmentId =
                f_stInfoFeedGBOTFAONOMDTouchline.InfoFeedMsgHeader.SegmentId;
            // This overload reads the same set of scalar fields as the DGCX FAO compact
            // conversion, each swapped from the parsed record into the output.
            f_stInfoFeedGBOTFAOTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.FTCode);
            f_stInfoFeedGBOTFAOTouchline.IdentifierOfTheUnderlying =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.IdentifierOfTheUnderlying);
            f_stInfoFeedGBOTFAOTouchline.InstrumentIdentifier =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.InstrumentIdentifier);

            f_stInfoFeedGBOTFAOTouchline.ATP = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.ATP);
            f_stInfoFeedGBOTFAOTouchline.IsSpreadToken =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.IsSpreadToken);
            f_stInfoFeedGBOTFAOTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.LTP);
            f_stInfoFeedGBOTFAOTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.LTQ);
            f_stInfoFeedGBOTFAOTouchline.QL = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.QL);
            f_stInfoFeedGBOTFAOTouchline.StrikePrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.StrikePrice);
            f_stInfoFeedGBOTFAOTouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.TTQ);
            f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.OpenPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.InfoFeedGBOTOHLC.OpenPrice);
            f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.LowPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.InfoFeedGBOTOHLC.LowPrice);
            f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.HighPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.InfoFeedGBOTOHLC.HighPrice);
            f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTOHLC.ClosePrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.InfoFeedGBOTOHLC.ClosePrice);
            // These counters are zeroed here, while the full GBOT overload reads them from the
            // record. Which path a message takes therefore decides whether they hold data.
            f_stInfoFeedGBOTFAOTouchline.NumberOfTrades = 0;
            f_stInfoFeedGBOTFAOTouchline.TotalAskQty = 0;
            f_stInfoFeedGBOTFAOTouchline.TotalBidQty = 0;
            // Only level 0 of the output's depth array is written, from the record's single level.
            // Levels 1 to 4 keep whatever the struct held before, and the array must already have
            // at least one element.
            f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[0].BuyPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.InfoFeedGBOTBestBuySell.BuyPrice);
            f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[0].BuyQty =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.InfoFeedGBOTBestBuySell.BuyQty);
            f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[0].SellPrice =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.InfoFeedGBOTBestBuySell.SellPrice);
            f_stInfoFeedGBOTFAOTouchline.InfoFeedGBOTBestBuySell[0].SellQty =
                IPAddress.NetworkToHostOrder(f_stInfoFeedGBOTFAONOMDTouchline.InfoFeedGBOTBestBuySell.SellQty);
            // Option type and last trade time bytes are copied without any byte-order change.
            f_stInfoFeedGBOTFAOTouchline.OptionType = new byte[3];
            f_stInfoFeedGBOTFAOTouchline.OptionType = f_stInfoFeedGBOTFAONOMDTouchline.OptionType;
            f_stInfoFeedGBOTFAOTouchline.LTT = new byte[21];
            f_stInfoFeedGBOTFAOTouchline.LTT = f_stInfoFeedGBOTFAONOMDTouchline.LTT;
            // A return of 0 signals only that the method completed, since no other value is ever
            // returned.
            return 0;
        }
    }
}
