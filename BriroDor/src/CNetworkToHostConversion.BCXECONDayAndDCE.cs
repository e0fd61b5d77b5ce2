/*
 * Decodes raw feed messages, received in network byte order, into managed structures whose numeric
 * fields are in host order. It handles four layouts: a single-level market picture, two ECONDay
 * touchlines and a DCE additional-info record. Each overload first copies the byte buffer into a
 * zero-filled unmanaged block the size of its structure, marshals that block into the structure
 * and frees it. It then passes the embedded message header to the header overload of
 * ConvertNetworkToHostMsg and swaps the remaining numeric fields one at a time. Integer fields use
 * IPAddress.NetworkToHostOrder and some fields use NetworkToHostDouble. Every overload returns 0
 * when it completes, so failures surface only as exceptions from the marshalling calls.
 */
namespace BriroDor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Net;
    using TickerPlant_COMEX;
    using TickerPlant_BSEINX;
    using TickerPlant_BSECOM;
    using TickerPlant_NSECOM;
    using TickerPlant_NYMEX;
    using TickerPlant_PRECIOUSMETAL;
    using TickerPlant_LME;
    using TickerPlant_INTL_FOREX;
    using TickerPlant_Tullett;
    using TickerPlant_FBIL;
    using TickerPlant_FIMMDA;
    using TickerPlant_GlobalIndices;
    using TickerPlant_DowJonesNews;
    using TickerPlant_NorviNor;
    using TickerPlant_CSE;
    using TickerPlant_SGX;
    using TickerPlant_GeneralFeed;
    using TickerPlant_ICE;
    using TickerPlant_CMOTSNews;
    using TickerPlant_USE;
    using TickerPlant_LIFFE;
    using TickerPlant_BURSAMALAYSIA;
    using TickerPlant_CBOT;
    using TickerPlant_CME;
    using TickerPlant_SMX;
    using TickerPlant_DCE;
    using TickerPlant_ECOIND;
    using TickerPlant_Insurance;
    using TickerPlant_DGCX;
    using System.Windows.Forms;
    using TickerPlant_NMCE;
    using TickerPlant_GBOT;
    using TickerPlant_BFX;
    
    internal partial class CNetworkToHostConversion
    {
        /// <summary>
        /// Reads a message laid out as the single-level source structure and fills the caller's
        /// differently laid out market-picture structure from it. Reassigning the source parameter
        /// below changes only this method's local copy, so the caller's source argument is never
        /// written to; its incoming contents matter only for its type and size. Results go solely
        /// into the ref target, field by field, so any target field not assigned here keeps
        /// whatever value the caller left in it.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, tagInfoFeedBCXFAONOMDMarketPictureInfo f_stInfoFeedBCXFAONOMDMarketPictureInfo, ref tagInfoFeedBCXFAOMarketPictureInfo f_stInfoFeedBCXFAOMarketPictureInfo)
        {
            // Marshal.SizeOf on the instance gives the unmanaged layout size, which bounds both
            // the allocation and the copy that follow.
            int nStructSize = Marshal.SizeOf(f_stInfoFeedBCXFAONOMDMarketPictureInfo);
            IntPtr FilePTR = Marshal.AllocCoTaskMem(nStructSize);
            // The whole block is zeroed first so that a message shorter than the structure leaves
            // its trailing fields at 0 rather than leftover memory. For example, with a 120-byte
            // structure and an 80-byte message, bytes 80 to 119 stay zero, and every field lying
            // there decodes as 0 because swapping 0 still gives 0.
            Marshal.Copy(new byte[nStructSize], 0, FilePTR, nStructSize);
            // Math.Min keeps a longer message from writing past the block, so bytes beyond the
            // structure size are ignored. Marshal.Copy throws if f_nMessageLen is negative or
            // larger than the array.
            Marshal.Copy(f_btMessage, 0, FilePTR, Math.Min(f_nMessageLen, nStructSize));
            object Temp = Activator.CreateInstance(f_stInfoFeedBCXFAONOMDMarketPictureInfo.GetType());
            // PtrToStructure builds a new instance from the block, including new arrays for any
            // byte-array fields, so the result does not depend on the unmanaged memory released
            // next.
            Temp = Marshal.PtrToStructure(FilePTR, f_stInfoFeedBCXFAONOMDMarketPictureInfo.GetType());
            f_stInfoFeedBCXFAONOMDMarketPictureInfo = (tagInfoFeedBCXFAONOMDMarketPictureInfo)Temp;
            // The block is released only after the structure holds its own copy of the data.
            Marshal.FreeCoTaskMem(FilePTR);

            // The header goes through the header overload while it is still in the local source
            // copy, and only then are its fields copied out. The target therefore receives
            // whatever that overload produced, not the raw wire values.
            ConvertNetworkToHostMsg(ref f_stInfoFeedBCXFAONOMDMarketPictureInfo.InfoFeedMsgHeader);
            f_stInfoFeedBCXFAOMarketPictureInfo.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedBCXFAONOMDMarketPictureInfo.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedBCXFAOMarketPictureInfo.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedBCXFAONOMDMarketPictureInfo.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedBCXFAOMarketPictureInfo.InfoFeedMsgHeader.MsgCode = f_stInfoFeedBCXFAONOMDMarketPictureInfo.InfoFeedMsgHeader.MsgCode;
            // MsgLength is not copied from the source but set to the marshalled size of the target
            // type, so the header describes the structure it now sits in rather than the one that
            // arrived.
            f_stInfoFeedBCXFAOMarketPictureInfo.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedBCXFAOMarketPictureInfo.GetType());
            f_stInfoFeedBCXFAOMarketPictureInfo.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedBCXFAONOMDMarketPictureInfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedBCXFAOMarketPictureInfo.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedBCXFAONOMDMarketPictureInfo.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedBCXFAOMarketPictureInfo.InfoFeedMsgHeader.SegmentId = f_stInfoFeedBCXFAONOMDMarketPictureInfo.InfoFeedMsgHeader.SegmentId;
            
            // Each integer field is swapped from big-endian wire order. On a little-endian host,
            // the wire bytes 00 00 01 2C first read as 0x2C010000, and NetworkToHostOrder turns
            // that back into 300. The overload chosen (short, int or long) follows the field's
            // declared type, so changing a field's width changes the swap along with it.
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.FTCode);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.AssetToken = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.AssetToken);
            // Byte-array fields such as the instrument type name, symbol, option type, flags and
            // timestamp hold single bytes, which have no byte order to swap, so they are assigned
            // across unchanged. The assignment makes the target refer to the same array object
            // that marshalling created for the source.
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.InstrumentTypeName = new byte[7];
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.InstrumentTypeName = f_stInfoFeedBCXFAONOMDMarketPictureInfo.InstrumentType;
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.Symbol = new byte[11];
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.Symbol = f_stInfoFeedBCXFAONOMDMarketPictureInfo.Symbol;
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ExpiaryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.ExpiaryDate);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.StrikePrice);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.OptionType = new byte[3];
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.OptionType = f_stInfoFeedBCXFAONOMDMarketPictureInfo.OptionType;
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.NoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.NoOfTrades);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.TradedValue = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.TradedValue);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.TradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.TradedVolume);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.LastTradeQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.LastTradeQty);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.LastTradeRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.LastTradeRate);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.TotalBuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.TotalBuyQty);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.TotalSellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.TotalSellQty);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.TradeValueFlag = new byte[2];
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.TradeValueFlag = f_stInfoFeedBCXFAONOMDMarketPictureInfo.TradeValueFlag;
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.Trend = new byte[2];
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.Trend = f_stInfoFeedBCXFAONOMDMarketPictureInfo.Trend;
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ReservedField = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.ReservedField);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.LowerCircuitLimit = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.LowerCircuitLimit);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.UpperCircuitLimit = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.UpperCircuitLimit);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.WeightedAverage = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.WeightedAverage);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.MarketType = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.MarketType);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.SessionNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.SessionNumber);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.LTPTimeStamp = new byte[13];
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.LTPTimeStamp = f_stInfoFeedBCXFAONOMDMarketPictureInfo.LTPTimeStamp;
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ReserveField1 = new byte[2];
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ReserveField1 = f_stInfoFeedBCXFAONOMDMarketPictureInfo.ReserveField1;
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ReserveField2 = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.ReserveField2);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.NumOfPricePoint = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.NumOfPricePoint);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.PreviousCloseRate);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ReservedField3 = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.ReservedField3);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.IndicativeEquilibriumPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.IndicativeEquilibriumPrice);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.IndicativeEquilibriumQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.IndicativeEquilibriumQty);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.SixLakhFlag = new byte[2];
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.SixLakhFlag = f_stInfoFeedBCXFAONOMDMarketPictureInfo.SixLakhFlag;
            // The open, low, high and close rates sit in a nested OHLC structure on both sides and
            // are swapped member by member like the other fields.
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.InfoFeedBCXFAOOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.InfoFeedBCXFAOOHLC.OpenRate);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.InfoFeedBCXFAOOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.InfoFeedBCXFAOOHLC.LowRate);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.InfoFeedBCXFAOOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.InfoFeedBCXFAOOHLC.HighRate);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.InfoFeedBCXFAOOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.InfoFeedBCXFAOOHLC.CloseRate);
            // The source carries one best buy/sell level, which goes into element 0 of the
            // target's BestBuySell array. That array must already exist with at least one element,
            // because it is indexed here without being created. Any higher levels keep whatever
            // the caller had in them.
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[0].BuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.BestBuySell.BuyQty);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[0].BuyRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.BestBuySell.BuyRate);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[0].NoOfBuyAtPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.BestBuySell.NoOfBuyAtPrice);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[0].NoOfAskAtPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.BestBuySell.NoOfAskAtPrice);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[0].SellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.BestBuySell.SellQty);
            f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.BestBuySell[0].SellRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBCXFAONOMDMarketPictureInfo.BestBuySell.SellRate);
            // Returns 0; no field value is checked.
            return 0;
        }
        
        /// <summary>
        /// Decodes an ECONDay touchline in place. The ref structure is replaced by the marshalled
        /// message, so its incoming contents matter only for their type and size, and its numeric
        /// fields are then swapped one by one.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedECONDayTouchline f_stInfoFeedECONDayTouchline)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedECONDayTouchline);
            IntPtr FilePTR = Marshal.AllocCoTaskMem(nStructSize);
            // This is the same zero-fill and bounded copy as in the market-picture overload: a
            // short message leaves trailing fields at 0, and a longer one is cut to the structure
            // size.
            Marshal.Copy(new byte[nStructSize], 0, FilePTR, nStructSize);
            Marshal.Copy(f_btMessage, 0, FilePTR, Math.Min(f_nMessageLen, nStructSize));
            object Temp = Activator.CreateInstance(f_stInfoFeedECONDayTouchline.GetType());
            Temp = Marshal.PtrToStructure(FilePTR, f_stInfoFeedECONDayTouchline.GetType());
            // Casting the marshalled object back and assigning it to the ref parameter is what
            // hands the decoded message to the caller.
            f_stInfoFeedECONDayTouchline = (tagInfoFeedECONDayTouchline)Temp;
            Marshal.FreeCoTaskMem(FilePTR);

            // The embedded header goes through the header overload, as it does for every message
            // type in this file.
            ConvertNetworkToHostMsg(ref f_stInfoFeedECONDayTouchline.InfoFeedMsgHeader);

            f_stInfoFeedECONDayTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.FTCode);
            f_stInfoFeedECONDayTouchline.EventHeaderId = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.EventHeaderId);
            f_stInfoFeedECONDayTouchline.EventInsertDate = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.EventInsertDate);
            f_stInfoFeedECONDayTouchline.EventStartDate = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.EventStartDate);
            f_stInfoFeedECONDayTouchline.EventEndDate = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.EventEndDate);
            f_stInfoFeedECONDayTouchline.EventActual = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.EventActual);
            // This field goes through the class's NetworkToHostDouble helper instead of
            // IPAddress.NetworkToHostOrder. In the India touchline the field with the same name is
            // swapped with NetworkToHostOrder, so the two layouts must not be assumed to share
            // field types.
            f_stInfoFeedECONDayTouchline.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedECONDayTouchline.PriceMultiplier);
            f_stInfoFeedECONDayTouchline.EventForecast = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.EventForecast);
            f_stInfoFeedECONDayTouchline.EventPrevious = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.EventPrevious);
            f_stInfoFeedECONDayTouchline.EventRevised = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.EventRevised);
            f_stInfoFeedECONDayTouchline.LastUpdateTime = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.LastUpdateTime);

            // The nested InfoFeedRestEconDay block holds further flags, codes and a creation time,
            // and each of its numeric members needs the same swap. Marshalling does no reordering,
            // so any member added to that block stays in wire order unless it is also added here.
            f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventFlag = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventFlag);

            f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.SerialNo = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.SerialNo);
            f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.UpdateFlag = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.UpdateFlag);
            f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventReportFlag = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventReportFlag);
            f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventNewsFlag = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventNewsFlag);
            f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventSectorCode = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventSectorCode);
            f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventHouseCode = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventHouseCode);
            f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventRepeatFlag = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventRepeatFlag);
            f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.CreationTime = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.CreationTime);

            // Returns 0 once all the listed fields are swapped.
            return 0;
        }

        /// <summary>
        /// Handles the India variant of the touchline, which carries indicator actual, forecast and
        /// previous values, net and percent change and an indicator code instead of the event
        /// fields and nested block. The parameter name matches the general overload, but its type
        /// differs, so the compiler picks this method by the struct type passed.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedECONDayIndiaTouchline f_stInfoFeedECONDayTouchline)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedECONDayTouchline);
            IntPtr FilePTR = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, FilePTR, nStructSize);
            // This is the same bounded copy into the zeroed block used by the other overloads.
            Marshal.Copy(f_btMessage, 0, FilePTR, Math.Min(f_nMessageLen, nStructSize));
            object Temp = Activator.CreateInstance(f_stInfoFeedECONDayTouchline.GetType());
            Temp = Marshal.PtrToStructure(FilePTR, f_stInfoFeedECONDayTouchline.GetType());
            f_stInfoFeedECONDayTouchline = (tagInfoFeedECONDayIndiaTouchline)Temp;
            Marshal.FreeCoTaskMem(FilePTR);

            ConvertNetworkToHostMsg(ref f_stInfoFeedECONDayTouchline.InfoFeedMsgHeader);

            // Only the fields listed below are swapped. Apart from the header, anything else in
            // the structure stays exactly as marshalled.
            f_stInfoFeedECONDayTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.FTCode);

            f_stInfoFeedECONDayTouchline.IndicatorActual = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.IndicatorActual);

            f_stInfoFeedECONDayTouchline.IndicatorForecast = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.IndicatorForecast);

            f_stInfoFeedECONDayTouchline.IndicatorPrevious = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.IndicatorPrevious);

            f_stInfoFeedECONDayTouchline.NetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.NetChange);

            f_stInfoFeedECONDayTouchline.PercentChange = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.PercentChange);

            // Here PriceMultiplier uses IPAddress.NetworkToHostOrder, so its swap width comes from
            // this structure's declaration of the field.
            f_stInfoFeedECONDayTouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.PriceMultiplier);

            f_stInfoFeedECONDayTouchline.IndicatorCode = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.IndicatorCode);

            f_stInfoFeedECONDayTouchline.LastUpdateTime = IPAddress.NetworkToHostOrder(f_stInfoFeedECONDayTouchline.LastUpdateTime);

            return 0;
        }

        /// <summary>
        /// Decodes a DCE additional-info record in place: contract expiry, lifetime, 52-week,
        /// monthly and weekly highs and lows, previous-session statistics, and strike data. The ref
        /// argument's contents are replaced by the marshalled message before any swap.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedDCEAdditionalInfo f_stInfoFeedDCEAdditionalInfo)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedDCEAdditionalInfo);
            IntPtr FilePTR = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, FilePTR, nStructSize);
            Marshal.Copy(f_btMessage, 0, FilePTR, Math.Min(f_nMessageLen, nStructSize));
            object Temp = Activator.CreateInstance(f_stInfoFeedDCEAdditionalInfo.GetType());
            Temp = Marshal.PtrToStructure(FilePTR, f_stInfoFeedDCEAdditionalInfo.GetType());
            f_stInfoFeedDCEAdditionalInfo = (tagInfoFeedDCEAdditionalInfo)Temp;
            Marshal.FreeCoTaskMem(FilePTR);

            ConvertNetworkToHostMsg(ref f_stInfoFeedDCEAdditionalInfo.InfoFeedMsgHeader);

            f_stInfoFeedDCEAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.FTCode);
            f_stInfoFeedDCEAdditionalInfo.ContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.ContractExpiry);
            f_stInfoFeedDCEAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedDCEAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedDCEAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.MonthHighPrice);
            f_stInfoFeedDCEAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.MonthLowPrice);
            f_stInfoFeedDCEAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.PrevATP);
            f_stInfoFeedDCEAdditionalInfo.PrevClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.PrevClosePrice);
            f_stInfoFeedDCEAdditionalInfo.PreviousHighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.PreviousHighRate);
            f_stInfoFeedDCEAdditionalInfo.PreviousLowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.PreviousLowRate);
            f_stInfoFeedDCEAdditionalInfo.PreviousOpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.PreviousOpenRate);
            f_stInfoFeedDCEAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.PrevLTP);
            f_stInfoFeedDCEAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedDCEAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedDCEAdditionalInfo.PrevSettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.PrevSettlementPrice);
            // PrevTotalTradeValue here and WeekTotalTradeValue at the end go through
            // NetworkToHostDouble, while every other body field uses IPAddress.NetworkToHostOrder.
            // A change to either field's type must be matched by the helper used here.
            f_stInfoFeedDCEAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedDCEAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedDCEAdditionalInfo.PrevTotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.PrevTotalVolumeTraded);
            f_stInfoFeedDCEAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.PrevWAP);
            // PriceMultiplier and StrikePriceMultiplier are swapped as plain values like the
            // prices beside them; no scaling is applied at this stage.
            f_stInfoFeedDCEAdditionalInfo.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.PriceMultiplier);
            f_stInfoFeedDCEAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.StrikePrice);
            f_stInfoFeedDCEAdditionalInfo.StrikePriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.StrikePriceMultiplier);
            f_stInfoFeedDCEAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.Week52HighPrice);
            f_stInfoFeedDCEAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.Week52LowPrice);
            f_stInfoFeedDCEAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.WeekClosePrice);
            f_stInfoFeedDCEAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.WeekHighPrice);
            f_stInfoFeedDCEAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.WeekLowPrice);
            f_stInfoFeedDCEAdditionalInfo.WeekTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedDCEAdditionalInfo.WeekTotalTradedQty);
            f_stInfoFeedDCEAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedDCEAdditionalInfo.WeekTotalTradeValue);

            // Returns 0 after the last swap; no value is validated.
            return 0;
        }
       
    }
}
