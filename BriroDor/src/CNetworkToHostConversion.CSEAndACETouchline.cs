/*
 * Decodes raw byte buffers from the network into the CSE touchline, CSE additional-info and CSE
 * index additional-info structures, and turns an ACE NOMD wire record into an ACE touchline
 * structure. Every overload follows the same steps: it copies the message bytes into a zeroed
 * unmanaged block sized to the wire struct and marshals that block into a new struct. It then
 * frees the block and converts the header with the header overload of ConvertNetworkToHostMsg.
 * Last, it swaps each multi-byte numeric field from network to host byte order, using
 * IPAddress.NetworkToHostOrder for integers and NetworkToHostDouble for doubles. The ACE overload
 * adds a second stage that copies the decoded fields into a separate destination struct, and each
 * overload returns 0 when it completes.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;

using TickerPlant_Common;
using TickerPlant_CSE;
using TickerPlant_ACE;


namespace BriroDor
{
    partial class CNetworkToHostConversion
    {

        /// <summary>
        /// MEthod to convert Incoming Messages 
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedCSEEQTouchline f_stInfoFeedCSEEQTouchline)
        {
            // Marshal.SizeOf gives the unmanaged size of the struct's declared layout, and that
            // size bounds both the scratch buffer and how many message bytes are read.
            int nStructSize = Marshal.SizeOf(f_stInfoFeedCSEEQTouchline);
            IntPtr intPtr = Marshal.AllocCoTaskMem(nStructSize);
            // The block is zero-filled first so that a message shorter than the struct leaves the
            // trailing fields at zero. For example, with a 200-byte struct and a 150-byte message,
            // bytes 150 to 199 decode as zeros.
            Marshal.Copy(new Byte[nStructSize], 0, intPtr, nStructSize);
            // Math.Min keeps a longer message from writing past the block, and any extra bytes are
            // ignored. f_nMessageLen must not exceed f_btMessage.Length, or Marshal.Copy throws.
            Marshal.Copy(f_btMessage, 0, intPtr, Math.Min(f_nMessageLen, nStructSize));
            object ss = Activator.CreateInstance(f_stInfoFeedCSEEQTouchline.GetType());
            // PtrToStructure builds a new boxed struct from the unmanaged bytes according to the
            // type's marshalling layout. The cast below unboxes it into the ref parameter, so the
            // caller's incoming value only supplies the type.
            ss = (object)Marshal.PtrToStructure(intPtr, f_stInfoFeedCSEEQTouchline.GetType());
            f_stInfoFeedCSEEQTouchline = (tagInfoFeedCSEEQTouchline)ss;

            // The decoded struct holds its own managed copy of the data, so the block can be freed
            // before any byte-order work. The header and field conversions after this point act
            // only on that managed copy.
            Marshal.FreeCoTaskMem(intPtr);

            // converting InfoHeader Msg into Host order
            ConvertNetworkToHostMsg(ref f_stInfoFeedCSEEQTouchline.InfoFeedMsgHeader);

            // Converts exactly five depth entries, so the marshalled InfofeedCSEEQBestBuySell
            // array must hold at least five elements or indexing throws.
            for (int i = 0; i < 5; i++)
            {
                // Each field is swapped in place, and the field's declared width picks the short,
                // int or long overload of NetworkToHostOrder. For example, the int bytes 00 00 00
                // 64 read on a little-endian host as 0x64000000, and the swap turns them into 100.
                f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].BuyLeavesQty = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].BuyLeavesQty);
                f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].BuyPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].BuyPrice);
                f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].BuyPricePoints = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].BuyPricePoints);
                f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].BuySplits = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].BuySplits);
                f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].SellLeavesQty = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].SellLeavesQty);
                f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].SellPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].SellPrice);
                f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].SellPricePoints = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].SellPricePoints);
                f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].SellSplits = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.InfofeedCSEEQBestBuySell[i].SellSplits);
            }
            // Each scalar field must be swapped exactly once, because swapping a second time
            // restores network order and yields wrong values.
            f_stInfoFeedCSEEQTouchline.ForeignBuys = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.ForeignBuys);
            f_stInfoFeedCSEEQTouchline.ForeignSales = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.ForeignSales);
            f_stInfoFeedCSEEQTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.FTCode);
            f_stInfoFeedCSEEQTouchline.HighPx = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.HighPx);
            f_stInfoFeedCSEEQTouchline.LastTradedTime = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.LastTradedTime);
            f_stInfoFeedCSEEQTouchline.LowPx = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.LowPx);
            f_stInfoFeedCSEEQTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.LTP);
            f_stInfoFeedCSEEQTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.LTQ);
            f_stInfoFeedCSEEQTouchline.NetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.NetChange);
            f_stInfoFeedCSEEQTouchline.NoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.NoOfTrades);
            f_stInfoFeedCSEEQTouchline.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.PreviousClosePrice);
            f_stInfoFeedCSEEQTouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.PriceMultiplier);
            f_stInfoFeedCSEEQTouchline.TotalBuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.TotalBuyQty);
            f_stInfoFeedCSEEQTouchline.TotalSellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.TotalSellQty);
            f_stInfoFeedCSEEQTouchline.TotalTradedValue = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.TotalTradedValue);
            f_stInfoFeedCSEEQTouchline.TotalTradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.TotalTradedVolume);
            f_stInfoFeedCSEEQTouchline.TotalTurnover = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.TotalTurnover);
            // The OHLC block is a nested value-type field, so assigning through the field path
            // updates the caller's struct directly through the ref parameter.
            f_stInfoFeedCSEEQTouchline.InfoFeedCSEEQOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.InfoFeedCSEEQOHLC.ClosePrice);
            f_stInfoFeedCSEEQTouchline.InfoFeedCSEEQOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.InfoFeedCSEEQOHLC.HighPrice);
            f_stInfoFeedCSEEQTouchline.InfoFeedCSEEQOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.InfoFeedCSEEQOHLC.LowPrice);
            f_stInfoFeedCSEEQTouchline.InfoFeedCSEEQOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQTouchline.InfoFeedCSEEQOHLC.OpenPrice);

            // No failure code is produced, so callers see 0 whenever the method completes without
            // throwing.
            return 0;
        }


        /// <summary>
        /// MEthod to convert Incoming Messages 
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedCSEAdditionalInfo f_stInfoFeedCSEEQAdditionalInfo)
        {
            // Uses the same decode steps as the touchline overload, here sized by the
            // additional-info struct's layout.
            int nStructSize = Marshal.SizeOf(f_stInfoFeedCSEEQAdditionalInfo);
            IntPtr intPtr = Marshal.AllocCoTaskMem(nStructSize);
            // The zero-fill means that fields past the end of a short message decode as zero
            // rather than as leftover memory.
            Marshal.Copy(new Byte[nStructSize], 0, intPtr, nStructSize);
            Marshal.Copy(f_btMessage, 0, intPtr, Math.Min(f_nMessageLen, nStructSize));

            object ss = Activator.CreateInstance(f_stInfoFeedCSEEQAdditionalInfo.GetType());
            ss = (object)Marshal.PtrToStructure(intPtr, f_stInfoFeedCSEEQAdditionalInfo.GetType());
            // Unboxes the marshalled copy into the ref parameter, replacing the caller's value
            // before any swapping begins.
            f_stInfoFeedCSEEQAdditionalInfo = (tagInfoFeedCSEAdditionalInfo)ss;

            Marshal.FreeCoTaskMem(intPtr);

            // converting InfoHeader Msg into Host order
            ConvertNetworkToHostMsg(ref f_stInfoFeedCSEEQAdditionalInfo.InfoFeedMsgHeader);

            // From here on, every integer field is swapped in place, and the header has already
            // been converted by the preceding call.
            f_stInfoFeedCSEEQAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.FTCode);
            f_stInfoFeedCSEEQAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedCSEEQAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.Week52HighPrice);
            f_stInfoFeedCSEEQAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedCSEEQAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.Week52LowPrice);
            f_stInfoFeedCSEEQAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.PrevHighPrice);
            f_stInfoFeedCSEEQAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.PrevLowPrice);
            f_stInfoFeedCSEEQAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedCSEEQAdditionalInfo.PrevClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.PrevClosePrice);
            f_stInfoFeedCSEEQAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.PrevLTP);
            f_stInfoFeedCSEEQAdditionalInfo.PrevTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.PrevTotalTradedQty);
            // IPAddress.NetworkToHostOrder has no double overload, so double fields such as
            // PrevTotalTradeValue go through NetworkToHostDouble instead.
            f_stInfoFeedCSEEQAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedCSEEQAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedCSEEQAdditionalInfo.AllTimeNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.AllTimeNoOfTrades);
            f_stInfoFeedCSEEQAdditionalInfo.AllTimeTurnover = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.AllTimeTurnover);
            f_stInfoFeedCSEEQAdditionalInfo.AllTimeVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.AllTimeVolume);
            f_stInfoFeedCSEEQAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.MonthHighPrice);
            f_stInfoFeedCSEEQAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.MonthLowPrice);
            // NoOfShare is another double field and so uses NetworkToHostDouble.
            f_stInfoFeedCSEEQAdditionalInfo.NoOfShare = NetworkToHostDouble(f_stInfoFeedCSEEQAdditionalInfo.NoOfShare);
            f_stInfoFeedCSEEQAdditionalInfo.BookValue = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.BookValue);
            // NetSalesTTM is another double field and uses the same double conversion.
            f_stInfoFeedCSEEQAdditionalInfo.NetSalesTTM = NetworkToHostDouble(f_stInfoFeedCSEEQAdditionalInfo.NetSalesTTM);
            // In this overload the 52-week timestamps are only byte-swapped, with no time zone
            // offset added.
            f_stInfoFeedCSEEQAdditionalInfo.Week52HighMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.Week52HighMsgTimeStamp);
            f_stInfoFeedCSEEQAdditionalInfo.Week52LowMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.Week52LowMsgTimeStamp);
            f_stInfoFeedCSEEQAdditionalInfo.FaceValue = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQAdditionalInfo.FaceValue);

            // Returns 0 on every path that completes.
            return 0;
        }


        /// <summary>
        /// MEthod to convert Incoming Messages 
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedCSEEQIndexAdditionalInfo f_stInfoFeedCSEEQIndexAdditional)
        {
            // Uses the same decode steps, sized by the index additional-info layout.
            int nStructSize = Marshal.SizeOf(f_stInfoFeedCSEEQIndexAdditional);
            IntPtr intPtr = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, intPtr, nStructSize);
            Marshal.Copy(f_btMessage, 0, intPtr, Math.Min(f_nMessageLen, nStructSize));

            // Only the value from PtrToStructure on the next line reaches the ref parameter.
            object ss = Activator.CreateInstance(f_stInfoFeedCSEEQIndexAdditional.GetType());
            ss = (object)Marshal.PtrToStructure(intPtr, f_stInfoFeedCSEEQIndexAdditional.GetType());
            f_stInfoFeedCSEEQIndexAdditional = (tagInfoFeedCSEEQIndexAdditionalInfo)ss;


            // The unmanaged block is released here, and from now on the work is done on the
            // managed struct.
            Marshal.FreeCoTaskMem(intPtr);

            // converting InfoHeader Msg into Host order
            ConvertNetworkToHostMsg(ref f_stInfoFeedCSEEQIndexAdditional.InfoFeedMsgHeader);

            // Only the listed fields are swapped, so any other multi-byte field in this struct
            // keeps its network order.
            f_stInfoFeedCSEEQIndexAdditional.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQIndexAdditional.FTCode);
            f_stInfoFeedCSEEQIndexAdditional.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQIndexAdditional.LifeTimeHighPrice);
            f_stInfoFeedCSEEQIndexAdditional.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQIndexAdditional.LifeTimeLowPrice);

            f_stInfoFeedCSEEQIndexAdditional.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQIndexAdditional.Week52HighPrice);
            f_stInfoFeedCSEEQIndexAdditional.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQIndexAdditional.Week52LowPrice);

            f_stInfoFeedCSEEQIndexAdditional.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQIndexAdditional.PrevHighPrice);
            f_stInfoFeedCSEEQIndexAdditional.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQIndexAdditional.PrevLowPrice);
            f_stInfoFeedCSEEQIndexAdditional.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQIndexAdditional.PrevOpenPrice);

            // Both timestamps must be swapped before the offset is added, because adding the
            // offset to a still big-endian value would produce garbage.
            f_stInfoFeedCSEEQIndexAdditional.Week52HighMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQIndexAdditional.Week52HighMsgTimeStamp);
            f_stInfoFeedCSEEQIndexAdditional.Week52LowMsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedCSEEQIndexAdditional.Week52LowMsgTimeStamp);

            // Shifts each 52-week timestamp by CCommonConstants.LORVADEX_TIME_ZONE_OFFSET after
            // the swap, so a host-order value T becomes T plus that offset. Of the CSE overloads
            // here, only this one applies the offset.
            f_stInfoFeedCSEEQIndexAdditional.Week52HighMsgTimeStamp = f_stInfoFeedCSEEQIndexAdditional.Week52HighMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedCSEEQIndexAdditional.Week52LowMsgTimeStamp = f_stInfoFeedCSEEQIndexAdditional.Week52LowMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            // Returns 0 once the offsets are applied.
            return 0;
        }

        /// <summary>
        /// MEthod to convert Incoming Messages 
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, tagInfoFeedACENOMDTouchline f_stInfoFeedACENOMDTouchline, ref tagInfoFeedACETouchline f_stInfoFeedACETouchline)
        {
            // The size comes from the NOMD wire struct rather than the destination touchline,
            // because the buffer is laid out in the NOMD format.
            int nStructSize            = Marshal.SizeOf(f_stInfoFeedACENOMDTouchline);
            IntPtr intPtr              = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, intPtr, nStructSize);
            Marshal.Copy(f_btMessage, 0, intPtr, Math.Min(f_nMessageLen, nStructSize));

            // f_stInfoFeedACENOMDTouchline is passed by value, so decoding into it changes only
            // this method's copy. Results reach the caller only through the field copies into
            // f_stInfoFeedACETouchline below.
            object ss = Activator.CreateInstance(f_stInfoFeedACENOMDTouchline.GetType());
            ss = (object)Marshal.PtrToStructure(intPtr, f_stInfoFeedACENOMDTouchline.GetType());
            f_stInfoFeedACENOMDTouchline = (tagInfoFeedACENOMDTouchline)ss;

            // The block is freed here, and the header conversion that follows works on the NOMD
            // copy's header.
            Marshal.FreeCoTaskMem(intPtr);
            // converting InfoHeader Msg into Host order
            ConvertNetworkToHostMsg(ref f_stInfoFeedACENOMDTouchline.InfoFeedMsgHeader);

            // Copies the header fields as they are, because the NOMD header was already converted
            // to host order just above.
            f_stInfoFeedACETouchline.InfoFeedMsgHeader.InstrumentType      = f_stInfoFeedACENOMDTouchline.InfoFeedMsgHeader.InstrumentType;                                      
            f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgCategory         = f_stInfoFeedACENOMDTouchline.InfoFeedMsgHeader.MsgCategory;                                 
            f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgCode             = f_stInfoFeedACENOMDTouchline.InfoFeedMsgHeader.MsgCode;                             
            // MsgLength is not copied from the wire header. It is set to the marshalled size of
            // the destination type, so it describes the converted touchline rather than the
            // received message.
            f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgLength           = Marshal.SizeOf(f_stInfoFeedACETouchline.GetType());                             
            f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgTimeStamp        = f_stInfoFeedACENOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;                          
            f_stInfoFeedACETouchline.InfoFeedMsgHeader.MsgVersion          = f_stInfoFeedACENOMDTouchline.InfoFeedMsgHeader.MsgVersion;                            
            f_stInfoFeedACETouchline.InfoFeedMsgHeader.SegmentId           = f_stInfoFeedACENOMDTouchline.InfoFeedMsgHeader.SegmentId;                                

            // Each numeric field is swapped while it is copied from the NOMD copy to the
            // destination. The destination therefore must not be swapped again later.
            f_stInfoFeedACETouchline.FTCode                           = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.FTCode);                            
            // Byte arrays need no byte-order change. After the second assignment the destination
            // refers to the array decoded from the message, so its length is the NOMD field's
            // length.
            f_stInfoFeedACETouchline.Symbol                           = new Byte[31];
            f_stInfoFeedACETouchline.Symbol                           = f_stInfoFeedACENOMDTouchline.Symbol;                            
            f_stInfoFeedACETouchline.UniqueIdentifier                 = new Byte[31];
            f_stInfoFeedACETouchline.UniqueIdentifier                 = f_stInfoFeedACENOMDTouchline.UniqueIdentifier;                        
            // StrikePrice and ExpiryDate are swapped while copied, just like the other numeric
            // fields.
            f_stInfoFeedACETouchline.StrikePrice                      = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.StrikePrice);                    
            f_stInfoFeedACETouchline.ExpiryDate                       = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.ExpiryDate);                                 
            // OptionType likewise ends up pointing at the decoded NOMD array.
            f_stInfoFeedACETouchline.OptionType                       = new Byte[3];
            f_stInfoFeedACETouchline.OptionType                       = f_stInfoFeedACENOMDTouchline.OptionType;                        
            f_stInfoFeedACETouchline.PriceMultiplier                  = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.PriceMultiplier);                  
            f_stInfoFeedACETouchline.StrikePriceMultiplier            = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.StrikePriceMultiplier);            
            // The NOMD record carries a single best bid and a single best ask, so only index 0 of
            // the destination arrays is filled. These arrays must be non-null with at least one
            // element, and any other entries keep the values the caller passed in.
            f_stInfoFeedACETouchline.InfoFeedACEBestBid[0].BidPrice   = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.InfoFeedACEBestBid.BidPrice);             
            f_stInfoFeedACETouchline.InfoFeedACEBestBid[0].BidQty     = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.InfoFeedACEBestBid.BidQty);                 
            f_stInfoFeedACETouchline.InfoFeedACEBestAsk[0].AskPrice   = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.InfoFeedACEBestAsk.AskPrice);               
            f_stInfoFeedACETouchline.InfoFeedACEBestAsk[0].AskQty     = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.InfoFeedACEBestAsk.AskQty);                
            // LTP and LTQ are swapped while they are copied.
            f_stInfoFeedACETouchline.LTP                              = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.LTP);                                 
            f_stInfoFeedACETouchline.LTQ                              = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.LTQ);                                                            
            // LTT is carried over as raw bytes with no numeric conversion.
            f_stInfoFeedACETouchline.LTT                              = new Byte[31];
            f_stInfoFeedACETouchline.LTT                              = f_stInfoFeedACENOMDTouchline.LTT;                               
            f_stInfoFeedACETouchline.VWAP                             = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.VWAP);                              
            f_stInfoFeedACETouchline.TTQ                              = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.TTQ);                               
            f_stInfoFeedACETouchline.OI                               = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.OI);                               
            // The OHLC prices are read from the nested NOMD block and written into the
            // destination's nested OHLC block.
            f_stInfoFeedACETouchline.InfoFeedACEOHLC.OpenPrice        = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.InfoFeedACEOHLC.OpenPrice);        
            f_stInfoFeedACETouchline.InfoFeedACEOHLC.HighPrice        = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.InfoFeedACEOHLC.HighPrice);        
            f_stInfoFeedACETouchline.InfoFeedACEOHLC.LowPrice         = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.InfoFeedACEOHLC.LowPrice);         
            f_stInfoFeedACETouchline.InfoFeedACEOHLC.ClosePrice       = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.InfoFeedACEOHLC.ClosePrice);       
            // Value is a double, so it uses NetworkToHostDouble instead of the integer overloads.
            f_stInfoFeedACETouchline.Value                            = NetworkToHostDouble(f_stInfoFeedACENOMDTouchline.Value);                             
            f_stInfoFeedACETouchline.HighestBidPrice                  = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.HighestBidPrice);                  
            f_stInfoFeedACETouchline.LowestAskPrice                   = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.LowestAskPrice);                   
            // The price limit fields are swapped while copied, in the same way as the other
            // integer fields.
            f_stInfoFeedACETouchline.HighLimitPrice                   = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.HighLimitPrice);                   
            f_stInfoFeedACETouchline.LowLimitPrice                    = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.LowLimitPrice);                    
            f_stInfoFeedACETouchline.PCP                              = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.PCP);                              
            f_stInfoFeedACETouchline.SettlementPrice                  = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.SettlementPrice);                  
            // SettlementDate is only byte-swapped, with no time zone offset added.
            f_stInfoFeedACETouchline.SettlementDate                   = IPAddress.NetworkToHostOrder(f_stInfoFeedACENOMDTouchline.SettlementDate);                    
            
            // Returns 0 once every destination field has been written.
            return 0;
        }
    }
}
