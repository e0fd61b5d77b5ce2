/*
 * Turns raw feed message bytes into touchline, additional-info and open-interest structures and
 * puts their multi-byte numbers into host byte order. Each overload follows the same steps: zero
 * an unmanaged block the size of its structure, copy in at most that many message bytes, unmarshal
 * the structure and free the block. It then passes the embedded header to the header overload of
 * the same name and swaps the body fields one by one. The NOMD overload unmarshals into a scratch
 * structure and writes the converted values into a separate regular touchline, so callers get one
 * touchline shape from both kinds of message. Each overload returns 0 on success, and of these
 * overloads only the NOMD one catches exceptions, returning -1.
 */
using System;
using TickerPlant_Common;
using System.Runtime.InteropServices;
using System.Net;

namespace BriroDor
{
    internal partial class CNetworkToHostConversion
    {
        /* Touchline */
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_NSECOM.tagInfoFeedNSECOMFAOTouchline f_stInfoFeedNSECOMFAOTouchline)
        {
            // Marshal.SizeOf gives the unmanaged layout size of the structure, which can differ
            // from its managed size, so every buffer length below is based on this value.
            int nStructSize = (int)Marshal.SizeOf(typeof(TickerPlant_NSECOM.tagInfoFeedNSECOMFAOTouchline));
            // Memory from AllocCoTaskMem is not initialised, so the next line overwrites it with
            // zeros before any message bytes go in.
            IntPtr ptr = Marshal.AllocCoTaskMem(nStructSize);
            // The zero fill decides what short messages look like. For example, if the structure
            // were 120 bytes and the message 100, bytes 100 to 119 stay zero and the trailing
            // fields read as 0 instead of leftover memory.
            Marshal.Copy(new byte[nStructSize], 0, ptr, nStructSize);
            // Math.Min caps the copy at the structure size, so extra message bytes are ignored.
            // Marshal.Copy throws if the resulting count is negative or runs past the end of
            // f_btMessage, and that exception reaches the caller.
            Marshal.Copy(f_btMessage, 0, ptr, Math.Min(f_nMessageLen, nStructSize));

            object o = Activator.CreateInstance(f_stInfoFeedNSECOMFAOTouchline.GetType());
            // PtrToStructure builds a new managed instance from the block, so the unmanaged memory
            // must still be allocated here and is only released after the cast.
            o = Marshal.PtrToStructure(ptr, f_stInfoFeedNSECOMFAOTouchline.GetType());
            f_stInfoFeedNSECOMFAOTouchline = (TickerPlant_NSECOM.tagInfoFeedNSECOMFAOTouchline)o;
            // The block is freed only after the structure has been read out of it, and ptr is not
            // used again after this point.
            Marshal.FreeCoTaskMem(ptr);

            // The header fields are put into host order by the header overload, which is why the
            // swaps below cover only the body fields.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader);

            // IPAddress.NetworkToHostOrder reverses the bytes on a little-endian host and leaves
            // them unchanged on a big-endian one. For example, a big-endian int sent as 00 00 00
            // 64 first reads as 1677721600 on a little-endian host and becomes 100 after the swap.
            f_stInfoFeedNSECOMFAOTouchline.LastTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.LastTradedPrice);
            f_stInfoFeedNSECOMFAOTouchline.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.PreviousClosePrice);
            f_stInfoFeedNSECOMFAOTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.StrikePrice);
            f_stInfoFeedNSECOMFAOTouchline.TotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.TotalTradedQty);
            f_stInfoFeedNSECOMFAOTouchline.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.ExpiryDate);
            f_stInfoFeedNSECOMFAOTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.FTCode);
            // The best buy and best sell levels are nested structures, so their price and quantity
            // fields are swapped through the nested member paths.
            f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestBuy.BestBuyOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestBuy.BestBuyOrderPrice);
            f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestBuy.BestBuyOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestBuy.BestBuyOrderQty);
            f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestSell.BestSellOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestSell.BestSellOrderPrice);
            f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestSell.BestSellOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestSell.BestSellOrderQty);
            // Indices 0 to 3 of the extended buy levels are converted, and each entry's price and
            // quantity are swapped separately.
            for (int i = 0; i < 4; i++)
            {
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestBuyExtended[i].BestBuyOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestBuyExtended[i].BestBuyOrderPrice);
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestBuyExtended[i].BestBuyOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestBuyExtended[i].BestBuyOrderQty);
            }
            // The extended sell levels get the same four-entry treatment as the buy side.
            for (int i = 0; i < 4; i++)
            {
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestSellExtended[i].BestSellOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestSellExtended[i].BestSellOrderPrice);
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestSellExtended[i].BestSellOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestSellExtended[i].BestSellOrderQty);
            }
            // All four OHLC prices need swapping, because every multi-byte field arrives in
            // network order.
            f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.ClosingPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.ClosingPrice);
            f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.HighPrice);
            f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.LowPrice);
            f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.OpeningPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.OpeningPrice);
            f_stInfoFeedNSECOMFAOTouchline.AverageTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.AverageTradedPrice);
            f_stInfoFeedNSECOMFAOTouchline.TotalBuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.TotalBuyQty);
            f_stInfoFeedNSECOMFAOTouchline.TotalSellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.TotalSellQty);
            // The overload chosen for each field matches its declared integer width, so a long
            // field has all eight bytes reversed and an int field four.
            f_stInfoFeedNSECOMFAOTouchline.TotalTurnover = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOTouchline.TotalTurnover);

            // Reaching this line always gives 0; any failure before it shows up as an exception
            // rather than a return code.
            return 0;
        }
        /* Additional Info */
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_NSECOM.tagInfoFeedNSECOMFAOAdditionalInfo f_stInfoFeedNSECOMFAOAdditional)
        {
            // Additional info uses the same zero-fill, bounded copy and unmarshal steps as the
            // touchline overload above, with this structure's own size.
            int nStructSize = (int)Marshal.SizeOf(typeof(TickerPlant_NSECOM.tagInfoFeedNSECOMFAOAdditionalInfo));
            IntPtr ptr = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptr, nStructSize);
            Marshal.Copy(f_btMessage, 0, ptr, Math.Min(f_nMessageLen, nStructSize));

            object o = Activator.CreateInstance(f_stInfoFeedNSECOMFAOAdditional.GetType());
            o = Marshal.PtrToStructure(ptr, f_stInfoFeedNSECOMFAOAdditional.GetType());
            f_stInfoFeedNSECOMFAOAdditional = (TickerPlant_NSECOM.tagInfoFeedNSECOMFAOAdditionalInfo)o;
            Marshal.FreeCoTaskMem(ptr);
            // The header is converted first, and the body fields are then swapped in place on the
            // ref parameter.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSECOMFAOAdditional.InfoFeedMsgHeader);

            f_stInfoFeedNSECOMFAOAdditional.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.StrikePrice);
            f_stInfoFeedNSECOMFAOAdditional.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.ExpiryDate);
            f_stInfoFeedNSECOMFAOAdditional.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.FTCode);
            f_stInfoFeedNSECOMFAOAdditional.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.Week52HighPrice);
            f_stInfoFeedNSECOMFAOAdditional.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.Week52LowPrice);
            f_stInfoFeedNSECOMFAOAdditional.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.LifeTimeHighPrice);
            f_stInfoFeedNSECOMFAOAdditional.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.LifeTimeLowPrice);
            f_stInfoFeedNSECOMFAOAdditional.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.PrevOpenInterest);
            f_stInfoFeedNSECOMFAOAdditional.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.PrevHighPrice);
            f_stInfoFeedNSECOMFAOAdditional.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.PrevLowPrice);
            f_stInfoFeedNSECOMFAOAdditional.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.PrevOpenPrice);
            f_stInfoFeedNSECOMFAOAdditional.PrevTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.PrevTotalTradedQty);
            // IPAddress.NetworkToHostOrder has no double overload, so double-typed fields such as
            // this trade value go through NetworkToHostDouble instead.
            f_stInfoFeedNSECOMFAOAdditional.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedNSECOMFAOAdditional.PrevTotalTradeValue);
            f_stInfoFeedNSECOMFAOAdditional.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.PrevATP);
            f_stInfoFeedNSECOMFAOAdditional.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.WeekHighPrice);
            f_stInfoFeedNSECOMFAOAdditional.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.WeekLowPrice);
            f_stInfoFeedNSECOMFAOAdditional.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.WeekClosePrice);
            f_stInfoFeedNSECOMFAOAdditional.WeekTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.WeekTotalTradedQty);
            // The weekly trade value is the other double field in this structure and uses the same
            // double helper.
            f_stInfoFeedNSECOMFAOAdditional.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedNSECOMFAOAdditional.WeekTotalTradeValue);
            f_stInfoFeedNSECOMFAOAdditional.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.PrevLTP);
            f_stInfoFeedNSECOMFAOAdditional.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.PrevWAP);
            f_stInfoFeedNSECOMFAOAdditional.PrevSettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.PrevSettlementPrice);
            f_stInfoFeedNSECOMFAOAdditional.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.PrevNoOfTrades);
            f_stInfoFeedNSECOMFAOAdditional.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.MonthHighPrice);
            f_stInfoFeedNSECOMFAOAdditional.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAOAdditional.MonthLowPrice);

            // Like the touchline overload, this one has no error return and always reports 0 once
            // it gets here.
            return 0;
        }

        /* NOMD Touchline */
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, TickerPlant_NSECOM.tagInfoFeedNSECOMFAONOMDTouchline f_stInfoFeedNSECOMFAONOMDTouchline, ref TickerPlant_NSECOM.tagInfoFeedNSECOMFAOTouchline f_stInfoFeedNSECOMFAOTouchline)
        {
            // Any exception below is caught and -1 is returned. The target touchline may be left
            // partly filled if a step throws.
            try
            {
                // The size is taken from the NOMD structure because that is the layout being read;
                // the regular touchline is only written to.
                int nStructSize = (int)Marshal.SizeOf(typeof(TickerPlant_NSECOM.tagInfoFeedNSECOMFAONOMDTouchline));
                IntPtr ptr = Marshal.AllocCoTaskMem(nStructSize);
                Marshal.Copy(new byte[nStructSize], 0, ptr, nStructSize);
                Marshal.Copy(f_btMessage, 0, ptr, Math.Min(f_nMessageLen, nStructSize));

                object o = Activator.CreateInstance(f_stInfoFeedNSECOMFAONOMDTouchline.GetType());
                o = Marshal.PtrToStructure(ptr, f_stInfoFeedNSECOMFAONOMDTouchline.GetType());
                // The by-value parameter only supplies the type and serves as local scratch space,
                // so the caller's own variable is never replaced.
                f_stInfoFeedNSECOMFAONOMDTouchline = (TickerPlant_NSECOM.tagInfoFeedNSECOMFAONOMDTouchline)o;
                Marshal.FreeCoTaskMem(ptr);

                // The NOMD header is put into host order before its fields are copied, so the
                // values copied below need no further swapping.
                ConvertNetworkToHostMsg(ref f_stInfoFeedNSECOMFAONOMDTouchline.InfoFeedMsgHeader);

                //Copy header informations
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedNSECOMFAONOMDTouchline.InfoFeedMsgHeader.InstrumentType;
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedNSECOMFAONOMDTouchline.InfoFeedMsgHeader.MsgCategory;
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedNSECOMFAONOMDTouchline.InfoFeedMsgHeader.MsgCode;
                // MsgLength is not copied from the received header but set to the marshalled size
                // of the NOMD structure.
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedNSECOMFAONOMDTouchline.GetType());
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedNSECOMFAONOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedNSECOMFAONOMDTouchline.InfoFeedMsgHeader.MsgVersion;
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedNSECOMFAONOMDTouchline.InfoFeedMsgHeader.SegmentId;

                // Each body value is read from the scratch NOMD structure, swapped and stored in
                // the target touchline in one step, leaving the source fields in network order.
                f_stInfoFeedNSECOMFAOTouchline.LastTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAONOMDTouchline.LastTradedPrice);
                f_stInfoFeedNSECOMFAOTouchline.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAONOMDTouchline.PreviousClosePrice);
                f_stInfoFeedNSECOMFAOTouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAONOMDTouchline.StrikePrice);
                f_stInfoFeedNSECOMFAOTouchline.TotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAONOMDTouchline.TotalTradedQty);
                f_stInfoFeedNSECOMFAOTouchline.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAONOMDTouchline.ExpiryDate);
                f_stInfoFeedNSECOMFAOTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAONOMDTouchline.FTCode);
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestBuy.BestBuyOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAONOMDTouchline.InfoFeedNSECOMFAOBestBuy.BestBuyOrderPrice);
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestBuy.BestBuyOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAONOMDTouchline.InfoFeedNSECOMFAOBestBuy.BestBuyOrderQty);
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestSell.BestSellOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAONOMDTouchline.InfoFeedNSECOMFAOBestSell.BestSellOrderPrice);
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOBestSell.BestSellOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAONOMDTouchline.InfoFeedNSECOMFAOBestSell.BestSellOrderQty);
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.ClosingPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAONOMDTouchline.InfoFeedNSECOMFAOOHLC.ClosingPrice);
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAONOMDTouchline.InfoFeedNSECOMFAOOHLC.HighPrice);
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAONOMDTouchline.InfoFeedNSECOMFAOOHLC.LowPrice);
                f_stInfoFeedNSECOMFAOTouchline.InfoFeedNSECOMFAOOHLC.OpeningPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAONOMDTouchline.InfoFeedNSECOMFAOOHLC.OpeningPrice);
                f_stInfoFeedNSECOMFAOTouchline.AverageTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAONOMDTouchline.AverageTradedPrice);
                // The two total quantities are set to zero rather than taken from the source
                // message.
                f_stInfoFeedNSECOMFAOTouchline.TotalBuyQty = 0;
                f_stInfoFeedNSECOMFAOTouchline.TotalSellQty = 0;
                // The extended buy and sell levels of the target are not written here, so they
                // keep whatever values the caller passed in.
                f_stInfoFeedNSECOMFAOTouchline.TotalTurnover = IPAddress.NetworkToHostOrder(f_stInfoFeedNSECOMFAONOMDTouchline.TotalTurnover);

                f_stInfoFeedNSECOMFAOTouchline.Instrument = new byte[7];
                // Array fields are references, so after this line the target holds the same array
                // object as the unmarshalled source; no bytes are copied, and the length is that
                // of the source array.
                f_stInfoFeedNSECOMFAOTouchline.Instrument = f_stInfoFeedNSECOMFAONOMDTouchline.Instrument;

                f_stInfoFeedNSECOMFAOTouchline.OptionType = new byte[3];
                // The option type array is shared by reference in the same way as the instrument
                // array.
                f_stInfoFeedNSECOMFAOTouchline.OptionType = f_stInfoFeedNSECOMFAONOMDTouchline.OptionType;

                f_stInfoFeedNSECOMFAOTouchline.Symbol = new byte[11];
                // Symbol is also shared by reference; a later change through either structure's
                // array is seen by both.
                f_stInfoFeedNSECOMFAOTouchline.Symbol = f_stInfoFeedNSECOMFAONOMDTouchline.Symbol;

            }
            catch (Exception ex)
            {
                ex.ToString();
                // A -1 return tells the caller the target touchline may be only partly filled.
                return -1;
            }

            // This 0 is returned only when every step inside the try block has completed.
            return 0;
        }


        /* Open Interest Information */
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_BSECOM.tagInfoFeedBSECOMOpenInterestDetail f_stInfoFeedBSECOMOpenInterestInfo)
        {
            // The open-interest overload follows the same copy, unmarshal, free, then swap order,
            // but for the LorvaDex_BSECOM detail structure.
            int nStructSize = (int)Marshal.SizeOf(typeof(TickerPlant_BSECOM.tagInfoFeedBSECOMOpenInterestDetail));
            IntPtr ptr = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptr, nStructSize);
            // As in the other overloads, a message shorter than this structure leaves the
            // remaining fields zero, and a longer one is truncated.
            Marshal.Copy(f_btMessage, 0, ptr, Math.Min(f_nMessageLen, nStructSize));

            object o = Activator.CreateInstance(f_stInfoFeedBSECOMOpenInterestInfo.GetType());
            o = Marshal.PtrToStructure(ptr, f_stInfoFeedBSECOMOpenInterestInfo.GetType());
            f_stInfoFeedBSECOMOpenInterestInfo = (TickerPlant_BSECOM.tagInfoFeedBSECOMOpenInterestDetail)o;
            Marshal.FreeCoTaskMem(ptr);
            // After the header is converted, the scrip and asset identifiers below are swapped
            // along with the quantities and prices, since all of them are multi-byte numbers.
            ConvertNetworkToHostMsg(ref f_stInfoFeedBSECOMOpenInterestInfo.InfoFeedMsgHeader);

            f_stInfoFeedBSECOMOpenInterestInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSECOMOpenInterestInfo.ExpiryDate);
            f_stInfoFeedBSECOMOpenInterestInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBSECOMOpenInterestInfo.FTCode);
            f_stInfoFeedBSECOMOpenInterestInfo.ScripCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBSECOMOpenInterestInfo.ScripCode);
            f_stInfoFeedBSECOMOpenInterestInfo.AssetToken = IPAddress.NetworkToHostOrder(f_stInfoFeedBSECOMOpenInterestInfo.AssetToken);
            f_stInfoFeedBSECOMOpenInterestInfo.OpenInterestQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSECOMOpenInterestInfo.OpenInterestQty);
            // The open-interest value is swapped with the overload that matches its declared
            // integer width, like every other field here.
            f_stInfoFeedBSECOMOpenInterestInfo.OpenInterestValue = IPAddress.NetworkToHostOrder(f_stInfoFeedBSECOMOpenInterestInfo.OpenInterestValue);
            f_stInfoFeedBSECOMOpenInterestInfo.OpenInterestchg = IPAddress.NetworkToHostOrder(f_stInfoFeedBSECOMOpenInterestInfo.OpenInterestchg);
            f_stInfoFeedBSECOMOpenInterestInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBSECOMOpenInterestInfo.StrikePrice);

            // This overload has no error path of its own and returns 0 whenever no exception is
            // thrown.
            return 0;
        }


    }
}
