/*
 * Turns raw feed message bytes into host-byte-order structures for LIFFE additional-info messages
 * and for three kinds of SMX FAO message. Each overload copies the incoming bytes into a
 * zero-filled unmanaged buffer the size of the target structure, marshals that buffer into the
 * structure and frees the buffer. It then hands the embedded message header to the header overload
 * of ConvertNetworkToHostMsg and byte-swaps the numeric fields, using IPAddress.NetworkToHostOrder
 * for integers and NetworkToHostDouble for doubles. The NOMD touchline overload parses into its
 * by-value parameter and writes the mapped, swapped values into the caller's wider touchline
 * structure. Every overload returns 0.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using TickerPlant_LIFFE;
using TickerPlant_SMX;

namespace BriroDor
{
    /// <summary>
    /// 
    /// CNETWORKTOHOSTCONVERSION
    /// 
    /// THIS CLASS CONTAINS THE VARIOUS METHODS THAT CONVERT THE COMMON FEED FROM NETWORK
    /// BYTE ORDER TO HOST ORDER.
    /// 
    /// YOU CAN USE THESE METHODS TO CONVERT THE COMMON FEED TO YOUR HOST BYTE ORDER
    /// 
    /// </summary>

    partial class CNetworkToHostConversion
    {
        /// <summary>
        /// 
        /// LIFFE FEED S PARTICULAR METHODS
        /// 
        /// </summary>

        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedLIFFEAdditionalInfo f_stInfoFeedLIFFEAdditionalInfo)
        {
            IntPtr l_ptrData;

            // Marshal.SizeOf gives the unmanaged size implied by the structure's layout
            // attributes, and that size is exactly how many bytes are read from the message, so
            // the wire layout and the struct layout must match byte for byte.
            int l_nStructSize = Marshal.SizeOf(new tagInfoFeedLIFFEAdditionalInfo());

            // AllocCoTaskMem does not clear the memory it returns, so the next line copies a fresh
            // all-zero array over it; any field the message is too short to reach then reads as
            // zero instead of leftover memory.
            l_ptrData = Marshal.AllocCoTaskMem(l_nStructSize);
            Marshal.Copy(new byte[l_nStructSize], 0, l_ptrData, l_nStructSize);

            // Copies only the smaller of the message length and the struct size: a 100-byte
            // message into a 120-byte struct fills the first 100 bytes and leaves the last 20
            // zero, while a 150-byte message has its last 30 bytes ignored. f_nMessageLen must be
            // non-negative and no larger than f_btMessage.Length, or Marshal.Copy throws.
            Marshal.Copy(f_btMessage, 0, l_ptrData, Math.Min(f_nMessageLen, l_nStructSize));

            object l_objStruct = Activator.CreateInstance(f_stInfoFeedLIFFEAdditionalInfo.GetType());

            // The structure is built from the buffer's raw bytes, so after this line every
            // multi-byte field still holds its network (big-endian) value.
            l_objStruct = Marshal.PtrToStructure(l_ptrData, f_stInfoFeedLIFFEAdditionalInfo.GetType());
            f_stInfoFeedLIFFEAdditionalInfo = (tagInfoFeedLIFFEAdditionalInfo)l_objStruct;

            // The buffer can be released here because PtrToStructure has already copied its
            // contents into the managed structure.
            Marshal.FreeCoTaskMem(l_ptrData);

            // The header is a nested structure, so it is passed by ref to have its own fields
            // swapped in place inside the caller's structure.
            ConvertNetworkToHostMsg(ref f_stInfoFeedLIFFEAdditionalInfo.InfoFeedMsgHeader);

            // On a little-endian host NetworkToHostOrder reverses the bytes, and on a big-endian
            // host it returns the value unchanged. For example, an int sent as 00 00 00 64 is
            // first read as 0x64000000 on a little-endian host and becomes 100 after the swap. The
            // overload chosen (short, int or long) follows each field's declared type.
            f_stInfoFeedLIFFEAdditionalInfo.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.PriceMultiplier);
            f_stInfoFeedLIFFEAdditionalInfo.StrikePriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.StrikePriceMultiplier);

            f_stInfoFeedLIFFEAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.StrikePrice);
            f_stInfoFeedLIFFEAdditionalInfo.ContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.ContractExpiry);
            f_stInfoFeedLIFFEAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.FTCode);
            f_stInfoFeedLIFFEAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.PrevATP);

            f_stInfoFeedLIFFEAdditionalInfo.WeekTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.WeekTotalTradedQty);
            // Doubles have no NetworkToHostOrder overload in IPAddress, so trade-value fields go
            // through the class's NetworkToHostDouble helper instead.
            f_stInfoFeedLIFFEAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedLIFFEAdditionalInfo.WeekTotalTradeValue);
            f_stInfoFeedLIFFEAdditionalInfo.PrevClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.PrevClosePrice);
            f_stInfoFeedLIFFEAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.WeekHighPrice);
            f_stInfoFeedLIFFEAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.WeekLowPrice);
            f_stInfoFeedLIFFEAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.WeekClosePrice);
            f_stInfoFeedLIFFEAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.MonthHighPrice);
            f_stInfoFeedLIFFEAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.MonthLowPrice);
            f_stInfoFeedLIFFEAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedLIFFEAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedLIFFEAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.Week52HighPrice);
            f_stInfoFeedLIFFEAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.Week52LowPrice);

            f_stInfoFeedLIFFEAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedLIFFEAdditionalInfo.PreviousHighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.PreviousHighRate);
            f_stInfoFeedLIFFEAdditionalInfo.PreviousOpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.PreviousOpenRate);
            f_stInfoFeedLIFFEAdditionalInfo.PrevTotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.PrevTotalVolumeTraded);
            f_stInfoFeedLIFFEAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedLIFFEAdditionalInfo.PrevTotalTradeValue);

            f_stInfoFeedLIFFEAdditionalInfo.PreviousLowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.PreviousLowRate);
            f_stInfoFeedLIFFEAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.PrevLTP);
            f_stInfoFeedLIFFEAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedLIFFEAdditionalInfo.PrevSettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.PrevSettlementPrice);
            f_stInfoFeedLIFFEAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedLIFFEAdditionalInfo.PrevWAP);

            // The status is a constant 0; failures such as a bad length surface as exceptions
            // rather than as a return code.
            return 0;
        }

        /// <summary>
        /// 
        /// SMX FEED S PARTICULAR METHODS
        /// 
        /// </summary>

        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedSMXFAOTouchline f_stInfoFeedSMXFAOTouchline)
        {
            IntPtr l_ptrData;

            // The parse, zero-fill and truncation steps work as in the LIFFE overload, sized here
            // to the touchline structure.
            int l_nStructSize = Marshal.SizeOf(new tagInfoFeedSMXFAOTouchline());

            l_ptrData = Marshal.AllocCoTaskMem(l_nStructSize);
            Marshal.Copy(new byte[l_nStructSize], 0, l_ptrData, l_nStructSize);

            Marshal.Copy(f_btMessage, 0, l_ptrData, Math.Min(f_nMessageLen, l_nStructSize));

            object l_objStruct = Activator.CreateInstance(f_stInfoFeedSMXFAOTouchline.GetType());
            l_objStruct = Marshal.PtrToStructure(l_ptrData, f_stInfoFeedSMXFAOTouchline.GetType());
            f_stInfoFeedSMXFAOTouchline = (tagInfoFeedSMXFAOTouchline)l_objStruct;

            Marshal.FreeCoTaskMem(l_ptrData);

            // The header is swapped first so that any caller inspecting the header sees host
            // order, independent of the field swaps that follow.
            ConvertNetworkToHostMsg(ref f_stInfoFeedSMXFAOTouchline.InfoFeedMsgHeader);

            // Walks the first five best buy/sell entries, swapping price and quantity on each
            // side. The marshalled array must hold at least five entries, or indexing throws.
            for (int l_nCntr = 0; l_nCntr < 5; l_nCntr++)
            {
                f_stInfoFeedSMXFAOTouchline.InfoFeedSMXBestBuySell[l_nCntr].BuyPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.InfoFeedSMXBestBuySell[l_nCntr].BuyPrice);
                f_stInfoFeedSMXFAOTouchline.InfoFeedSMXBestBuySell[l_nCntr].BuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.InfoFeedSMXBestBuySell[l_nCntr].BuyQty);
                f_stInfoFeedSMXFAOTouchline.InfoFeedSMXBestBuySell[l_nCntr].SellPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.InfoFeedSMXBestBuySell[l_nCntr].SellPrice);
                f_stInfoFeedSMXFAOTouchline.InfoFeedSMXBestBuySell[l_nCntr].SellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.InfoFeedSMXBestBuySell[l_nCntr].SellQty);
            }

            // Each scalar is swapped in place, reading the network value and writing back the host
            // value into the same field.
            f_stInfoFeedSMXFAOTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.FTCode);
            f_stInfoFeedSMXFAOTouchline.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.InstrumentIdentifier);
            f_stInfoFeedSMXFAOTouchline.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.IdentifierOfTheUnderlying);
            f_stInfoFeedSMXFAOTouchline.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.ExpiryDate);
            f_stInfoFeedSMXFAOTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.StrikePrice);
            f_stInfoFeedSMXFAOTouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.PriceMultiplier);
            f_stInfoFeedSMXFAOTouchline.TotalAskQty = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.TotalAskQty);
            f_stInfoFeedSMXFAOTouchline.TotalBidQty = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.TotalBidQty);
            f_stInfoFeedSMXFAOTouchline.NumberOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.NumberOfTrades);
            f_stInfoFeedSMXFAOTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.LTP);
            f_stInfoFeedSMXFAOTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.LTQ);
            f_stInfoFeedSMXFAOTouchline.ATP = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.ATP);
            f_stInfoFeedSMXFAOTouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.TTQ);
            f_stInfoFeedSMXFAOTouchline.OI = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.OI);

            // The OHLC block is a nested structure whose four prices need the same per-field swap
            // as the top-level fields.
            f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.OpenPrice);
            f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.HighPrice);
            f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.LowPrice);
            f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.ClosePrice);

            f_stInfoFeedSMXFAOTouchline.QL = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.QL);
            f_stInfoFeedSMXFAOTouchline.PCP = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.PCP);
            f_stInfoFeedSMXFAOTouchline.UnderlyingExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.UnderlyingExpiryDate);
            f_stInfoFeedSMXFAOTouchline.IsSpreadToken = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOTouchline.IsSpreadToken);

            // Fields not touched above keep their bytes exactly as received.
            return 0;
        }

        /// <summary>
        /// Reads a NOMD touchline message and maps it onto the standard touchline structure, so the
        /// caller receives the standard shape whichever wire format arrived. The NOMD parameter's
        /// incoming contents are replaced by the parse; only its runtime type matters on entry.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, tagInfoFeedSMXFAONOMDTouchline f_stInfoFeedSMXFAONOMDTouchline, ref tagInfoFeedSMXFAOTouchline f_stInfoFeedSMXFAOTouchline)
        {
            IntPtr l_ptrData;

            // The buffer is sized to the NOMD structure, because that is the layout the incoming
            // bytes follow.
            int l_nStructSize = Marshal.SizeOf(new tagInfoFeedSMXFAONOMDTouchline());

            l_ptrData = Marshal.AllocCoTaskMem(l_nStructSize);
            Marshal.Copy(new byte[l_nStructSize], 0, l_ptrData, l_nStructSize);

            Marshal.Copy(f_btMessage, 0, l_ptrData, Math.Min(f_nMessageLen, l_nStructSize));

            object l_objStruct = Activator.CreateInstance(f_stInfoFeedSMXFAONOMDTouchline.GetType());
            l_objStruct = Marshal.PtrToStructure(l_ptrData, f_stInfoFeedSMXFAONOMDTouchline.GetType());
            f_stInfoFeedSMXFAONOMDTouchline = (tagInfoFeedSMXFAONOMDTouchline)l_objStruct;

            Marshal.FreeCoTaskMem(l_ptrData);

            // The source header is converted before its fields are copied across, so the values
            // written into the target header are already in host order and need no further swap.
            ConvertNetworkToHostMsg(ref f_stInfoFeedSMXFAONOMDTouchline.InfoFeedMsgHeader);

            f_stInfoFeedSMXFAOTouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedSMXFAONOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedSMXFAOTouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedSMXFAONOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedSMXFAOTouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedSMXFAONOMDTouchline.InfoFeedMsgHeader.MsgCode;
            // MsgLength is not copied from the source. It is set to the unmanaged size of the
            // standard touchline structure, so it describes the structure now being filled rather
            // than the NOMD message that arrived.
            f_stInfoFeedSMXFAOTouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedSMXFAOTouchline.GetType());
            f_stInfoFeedSMXFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedSMXFAONOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedSMXFAOTouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedSMXFAONOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedSMXFAOTouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedSMXFAONOMDTouchline.InfoFeedMsgHeader.SegmentId;

            // The source fields other than the header are still in network order, so each one is
            // swapped as it is read and the host value goes straight into the target field.
            f_stInfoFeedSMXFAOTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.FTCode);
            f_stInfoFeedSMXFAOTouchline.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.IdentifierOfTheUnderlying);
            f_stInfoFeedSMXFAOTouchline.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.InstrumentIdentifier);
            f_stInfoFeedSMXFAOTouchline.ATP = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.ATP);
            f_stInfoFeedSMXFAOTouchline.IsSpreadToken = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.IsSpreadToken);
            f_stInfoFeedSMXFAOTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.LTP);
            f_stInfoFeedSMXFAOTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.LTQ);
            f_stInfoFeedSMXFAOTouchline.QL = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.QL);
            f_stInfoFeedSMXFAOTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.StrikePrice);
            f_stInfoFeedSMXFAOTouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.TTQ);

            f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.InfoFeedSMXOHLC.OpenPrice);
            f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.InfoFeedSMXOHLC.LowPrice);
            f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.InfoFeedSMXOHLC.HighPrice);
            f_stInfoFeedSMXFAOTouchline.InfoFeedSMXOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.InfoFeedSMXOHLC.ClosePrice);

            // These three counts are set to zero rather than being taken from the source message.
            f_stInfoFeedSMXFAOTouchline.NumberOfTrades = 0;
            f_stInfoFeedSMXFAOTouchline.TotalAskQty = 0;
            f_stInfoFeedSMXFAOTouchline.TotalBidQty = 0;

            // Only entry 0 of the target's best buy/sell array is written, from the source's
            // single best buy/sell block. Entries 1 and up keep whatever the caller's structure
            // already held.
            f_stInfoFeedSMXFAOTouchline.InfoFeedSMXBestBuySell[0].BuyPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.InfoFeedSMXBestBuySell.BuyPrice);
            f_stInfoFeedSMXFAOTouchline.InfoFeedSMXBestBuySell[0].BuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.InfoFeedSMXBestBuySell.BuyQty);
            f_stInfoFeedSMXFAOTouchline.InfoFeedSMXBestBuySell[0].SellPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.InfoFeedSMXBestBuySell.SellPrice);
            f_stInfoFeedSMXFAOTouchline.InfoFeedSMXBestBuySell[0].SellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAONOMDTouchline.InfoFeedSMXBestBuySell.SellQty);

            // Set the Option Type
            f_stInfoFeedSMXFAOTouchline.OptionType = new byte[3];
            // Byte arrays are assigned without swapping, because single bytes have no byte order.
            // The assignment makes the target field refer to the same array object as the parsed
            // source.
            f_stInfoFeedSMXFAOTouchline.OptionType = f_stInfoFeedSMXFAONOMDTouchline.OptionType;
            //Set the LTT
            f_stInfoFeedSMXFAOTouchline.LTT = new byte[21];
            // LTT, like OptionType, is carried across as raw bytes with no conversion.
            f_stInfoFeedSMXFAOTouchline.LTT = f_stInfoFeedSMXFAONOMDTouchline.LTT;

            // As with the other overloads, success is reported as 0 and problems surface as
            // exceptions.
            return 0;
        }

        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedSMXFAOAdditionalInfo f_stInfoFeedSMXFAOAdditionalInfo)
        {
            IntPtr l_ptrData;

            // This follows the same marshal, zero-fill, truncate and free sequence as the other
            // overloads, sized to the SMX additional-info structure.
            int l_nStructSize = Marshal.SizeOf(new tagInfoFeedSMXFAOAdditionalInfo());

            l_ptrData = Marshal.AllocCoTaskMem(l_nStructSize);
            Marshal.Copy(new byte[l_nStructSize], 0, l_ptrData, l_nStructSize);

            Marshal.Copy(f_btMessage, 0, l_ptrData, Math.Min(f_nMessageLen, l_nStructSize));

            object l_objStruct = Activator.CreateInstance(f_stInfoFeedSMXFAOAdditionalInfo.GetType());
            l_objStruct = Marshal.PtrToStructure(l_ptrData, f_stInfoFeedSMXFAOAdditionalInfo.GetType());
            f_stInfoFeedSMXFAOAdditionalInfo = (tagInfoFeedSMXFAOAdditionalInfo)l_objStruct;

            Marshal.FreeCoTaskMem(l_ptrData);

            // Header first, then the instrument identity fields, then the price and volume
            // history.
            ConvertNetworkToHostMsg(ref f_stInfoFeedSMXFAOAdditionalInfo.InfoFeedMsgHeader);

            f_stInfoFeedSMXFAOAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOAdditionalInfo.FTCode);
            f_stInfoFeedSMXFAOAdditionalInfo.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOAdditionalInfo.InstrumentIdentifier);
            f_stInfoFeedSMXFAOAdditionalInfo.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOAdditionalInfo.IdentifierOfTheUnderlying);
            f_stInfoFeedSMXFAOAdditionalInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOAdditionalInfo.ExpiryDate);
            f_stInfoFeedSMXFAOAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOAdditionalInfo.StrikePrice);
            f_stInfoFeedSMXFAOAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOAdditionalInfo.Week52HighPrice);
            f_stInfoFeedSMXFAOAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOAdditionalInfo.Week52LowPrice);
            f_stInfoFeedSMXFAOAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedSMXFAOAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedSMXFAOAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOAdditionalInfo.PrevOpenInterest);
            // This double goes through NetworkToHostDouble, while the traded quantity beside it is
            // an integer and uses NetworkToHostOrder.
            f_stInfoFeedSMXFAOAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedSMXFAOAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedSMXFAOAdditionalInfo.PrevTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOAdditionalInfo.PrevTotalTradedQty);
            f_stInfoFeedSMXFAOAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOAdditionalInfo.PrevHighPrice);
            f_stInfoFeedSMXFAOAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedSMXFAOAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedSMXFAOAdditionalInfo.PrevLowPrice);

            // Always returns 0, matching the other overloads in this class.
            return 0;
        }
    }
}
