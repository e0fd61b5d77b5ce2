/*
 * Two overloads of ConvertNetworkToHostMsg turn a raw packet into the host-order structure that
 * the rest of the program reads: one for a BSE equity market picture and one for a CCIL touchline.
 * Each one copies the bytes into zeroed unmanaged memory and marshals them into the wire
 * structure. It then frees that memory and converts the wire header in place through the header
 * overload. After that it copies fields one at a time into the caller's ref output, byte-swapping
 * numbers, passing byte arrays through and writing 0 to output fields that take nothing from the
 * packet. Both overloads return 0 in every case.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Resources;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NSE;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;

namespace BriroDor
{
    internal partial class CNetworkToHostConversion
    {
        //BSE
        /// <summary>
        /// This Routine will convert Network Byte Order To Host BSE Pucket .
        /// </summary>
        /// <param name="f_btMessage">Packet containing Byte Array.</param>
        /// <param name="f_nMessageLen">Packet Length.</param>
        /// <param name="f_stInfoFeedBSEEQNOMDMarketPictureInfo">original Packet.</param>
        /// <param name="f_stInfoFeedBSEEQMarketPictureInfo">convert data as per Requirement.</param>
        /// <returns>Always returns 0.</returns>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, tagInfoFeedBSEEQNOMDMarketPictureInfo f_stInfoFeedBSEEQNOMDMarketPictureInfo, ref tagInfoFeedBSEEQMarketPictureInfo f_stInfoFeedBSEEQMarketPictureInfo)
        {

            // The buffer is sized to the marshaled wire structure, not to the packet, so reading
            // the structure back never runs past the allocation whatever f_nMessageLen is.
            int nStructSize = Marshal.SizeOf(typeof(tagInfoFeedBSEEQNOMDMarketPictureInfo));
            IntPtr ipMessage = Marshal.AllocCoTaskMem(nStructSize);
            // AllocCoTaskMem does not initialize memory, so the block is zeroed first; any part
            // the packet does not cover then reads as 0 instead of leftover memory contents.
            Marshal.Copy(new Byte[nStructSize], 0, ipMessage, nStructSize);
            // Math.Min caps the copy: with a 100-byte structure, a 60-byte packet fills bytes 0 to
            // 59 and leaves 60 to 99 zero, while a 150-byte packet has its last 50 bytes ignored.
            // Marshal.Copy throws if f_nMessageLen is larger than f_btMessage.Length.
            Marshal.Copy(f_btMessage, 0, ipMessage, Math.Min(f_nMessageLen, nStructSize));

            object objMessage = Activator.CreateInstance(f_stInfoFeedBSEEQNOMDMarketPictureInfo.GetType());
            // PtrToStructure builds a new boxed instance from the unmanaged bytes, following the
            // field layout and marshaling attributes of the wire type.
            objMessage = Marshal.PtrToStructure(ipMessage, f_stInfoFeedBSEEQNOMDMarketPictureInfo.GetType());

            // The parameter is overwritten with the marshaled value, so the caller's incoming
            // value only supplies the type used above.
            f_stInfoFeedBSEEQNOMDMarketPictureInfo = (tagInfoFeedBSEEQNOMDMarketPictureInfo)objMessage;
            // The unmanaged block is freed only after PtrToStructure has copied its contents into
            // managed memory.
            Marshal.FreeCoTaskMem(ipMessage);
            short lnret = 0;
            // The header is converted in place before the copies below, because those lines read
            // its already-converted fields. lnret holds the result, but the method's return value
            // does not depend on it.
            lnret = ConvertNetworkToHostMsg(ref f_stInfoFeedBSEEQNOMDMarketPictureInfo.InfoFeedMsgHeader);
            f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedBSEEQNOMDMarketPictureInfo.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedBSEEQNOMDMarketPictureInfo.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgCode = f_stInfoFeedBSEEQNOMDMarketPictureInfo.InfoFeedMsgHeader.MsgCode;
            // MsgLength is not copied from the packet; it is set to the marshaled size of the
            // output type, since the output layout differs from the wire layout.
            f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedBSEEQMarketPictureInfo.GetType());
            f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedBSEEQNOMDMarketPictureInfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedBSEEQNOMDMarketPictureInfo.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader.SegmentId = f_stInfoFeedBSEEQNOMDMarketPictureInfo.InfoFeedMsgHeader.SegmentId;
            // IPAddress.NetworkToHostOrder reverses the bytes on a little-endian host and changes
            // nothing on a big-endian one, with the overload chosen by field type. For example, an
            // int sent as bytes 00 00 00 64 reads as 0x64000000 on x86 and becomes 100 here.
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQNOMDMarketPictureInfo.FTCode);// Converted
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LastTradeQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQNOMDMarketPictureInfo.LastTradeQty);// Converted
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LastTradeRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQNOMDMarketPictureInfo.LastTradeRate);// Converted
            // The circuit limits are set to 0 rather than taken from the packet, so consumers see
            // 0 for this message type.
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LowerCircuitLimit = 0;// Converted
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.NoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQNOMDMarketPictureInfo.NoOfTrades);// Converted
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.ScripCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQNOMDMarketPictureInfo.ScripCode);// Converted
            // Total buy and sell quantities are likewise written as 0 instead of being read from
            // the wire structure.
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TotalBuyQty = 0;// Converted
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TotalSellQty = 0;// Converted
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradedValue = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQNOMDMarketPictureInfo.TradedValue);// Converted
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQNOMDMarketPictureInfo.TradedVolume);// Converted
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.UpperCircuitLimit = 0;// Converted
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.WeightedAverage = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQNOMDMarketPictureInfo.WeightedAverage);// Converted
            // The wire structure holds one best buy/sell level, and it lands in slot 0 of the
            // output array. Other slots keep whatever the caller's structure held. The caller must
            // have allocated BestBuySell already, or indexing it throws.
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[0].BuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQNOMDMarketPictureInfo.BestBuySell.BuyQty);// Converted
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[0].BuyRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQNOMDMarketPictureInfo.BestBuySell.BuyRate);// Converted
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[0].SellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQNOMDMarketPictureInfo.BestBuySell.SellQty);// Converted
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[0].SellRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQNOMDMarketPictureInfo.BestBuySell.SellRate);// Converted
            // The four OHLC rates are swapped field by field into the output's nested OHLC
            // structure.
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQNOMDMarketPictureInfo.InfoFeedBSEOHLC.CloseRate);// Converted
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQNOMDMarketPictureInfo.InfoFeedBSEOHLC.HighRate);// Converted
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQNOMDMarketPictureInfo.InfoFeedBSEOHLC.LowRate);// Converted
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQNOMDMarketPictureInfo.InfoFeedBSEOHLC.OpenRate);// Converted
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQNOMDMarketPictureInfo.PreviousCloseRate);// Converted
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.GroupName = new byte[3];
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.ScripId = new byte[13];
            // Assigning an array copies the reference, so the output shares the array that
            // PtrToStructure created. Its length therefore follows the wire type's marshaling
            // declaration rather than the 3 and 13 allocated just above.
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.GroupName = f_stInfoFeedBSEEQNOMDMarketPictureInfo.GroupName;
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.ScripId = f_stInfoFeedBSEEQNOMDMarketPictureInfo.ScripId;
            // Trend and TradeValueFlag are copied without any byte-order conversion.
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.Trend = f_stInfoFeedBSEEQNOMDMarketPictureInfo.Trend;
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradeValueFlag = f_stInfoFeedBSEEQNOMDMarketPictureInfo.TradeValueFlag;
            // The result is always 0; success or failure is not signalled through the return
            // value.
            return 0;
        }
        //CCIL
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, tagInfoFeedCCILRBINDSOMNOMDTouchline f_stInfoFeedCCILRBINDSOMNOMDTouchline, ref tagInfoFeedCCILRBINDSOMTouchline f_stInfoFeedCCILRBINDSOMTouchline)
        {

            // Same marshaling steps as the BSE overload: size the buffer to the wire structure,
            // zero it, copy at most that many packet bytes, then marshal and free.
            int nStructSize = Marshal.SizeOf(typeof(tagInfoFeedCCILRBINDSOMNOMDTouchline));
            IntPtr ipMessage = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, ipMessage, nStructSize);
            Marshal.Copy(f_btMessage, 0, ipMessage, Math.Min(f_nMessageLen, nStructSize));
            object objMessage = Activator.CreateInstance(f_stInfoFeedCCILRBINDSOMNOMDTouchline.GetType());
            objMessage = Marshal.PtrToStructure(ipMessage, f_stInfoFeedCCILRBINDSOMNOMDTouchline.GetType());
            f_stInfoFeedCCILRBINDSOMNOMDTouchline = (tagInfoFeedCCILRBINDSOMNOMDTouchline)objMessage;
            Marshal.FreeCoTaskMem(ipMessage);
            short lnret = 0;
            // The wire header is converted in place before the header fields below are copied from
            // it.
            lnret = ConvertNetworkToHostMsg(ref f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedMsgHeader);
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedMsgHeader.MsgCode;
            // MsgLength is recomputed as the marshaled size of the output touchline type rather
            // than copied.
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedCCILRBINDSOMTouchline.GetType());
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedMsgHeader.SegmentId;
            f_stInfoFeedCCILRBINDSOMTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSOMNOMDTouchline.FTCode);//Converted
            // IPAddress.NetworkToHostOrder has overloads only for short, int and long, so double
            // fields go through NetworkToHostDouble instead.
            f_stInfoFeedCCILRBINDSOMTouchline.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.PriceMultiplier);//Converted
            // The price sequence number is read from the wire structure's nested market-by-price
            // block into the output's nested block of the same role.
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.PriceSeqNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedCCILRBINDOMNOMDMarketByPrice.PriceSeqNumber);//Converted
            // Total buy and sell quantities are written as 0, not read from the packet.
            f_stInfoFeedCCILRBINDSOMTouchline.TotalBuyQuantity = 0;//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.TotalSellQuantity = 0;//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.OpenTradePrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedCCILRBINDSOMTradeOHLC.OpenTradePrice);//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.HighTradePrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedCCILRBINDSOMTradeOHLC.HighTradePrice);//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.LowTradePrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedCCILRBINDSOMTradeOHLC.LowTradePrice);//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDSOMTradeOHLC.CloseTradePrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedCCILRBINDSOMTradeOHLC.CloseTradePrice);//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.LastTradePrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.LastTradePrice);//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.LastTradeYieldRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.LastTradeYieldRate);//Converted
            // Last and total traded quantities are doubles here, so they use the same double
            // conversion as prices and yields.
            f_stInfoFeedCCILRBINDSOMTouchline.LastTradeQuantity = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.LastTradeQuantity);//Converted
            // Trade count and traded value are set to 0 for this message type.
            f_stInfoFeedCCILRBINDSOMTouchline.TotalTradedCount = 0;//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.TotalTradedValue = 0;//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.TotalTradeQuantity = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.TotalTradeQuantity);//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.WeightAverageTradeYieldRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.WeightAverageTradeYieldRate);//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.WeighttedAverageTradePrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.WeighttedAverageTradePrice);//Converted
            // The timestamp is byte-swapped first, and the offset is added on the next line.
            // Adding it before the swap would corrupt the value, because the addition would act on
            // the raw network bytes.
            f_stInfoFeedCCILRBINDSOMTouchline.LastTradedTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSOMNOMDTouchline.LastTradedTimeStamp);
            // After the swap, the raw value gets CCommonConstants.LORVADEX_TIME_ZONE_OFFSET added,
            // so readers of LastTradedTimeStamp see the adjusted value.
            f_stInfoFeedCCILRBINDSOMTouchline.LastTradedTimeStamp += CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            // Buy and sell counts are written as 0 rather than taken from the wire structure.
            f_stInfoFeedCCILRBINDSOMTouchline.TotalBuyCount = 0;//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.TotalSellCount = 0;//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.TradeSeqNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSOMNOMDTouchline.TradeSeqNumber);//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.PreviousClosePrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.PreviousClosePrice);//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.PreviousCloseYieldRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.PreviousCloseYieldRate);//Converted
            // The wire carries a single buy level and a single sell level; each goes into index 0
            // of the output's best-five arrays. Indices 1 to 4 are left as they were, and both
            // arrays must already exist in the caller's structure.
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[0].BuyPrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedCCILRBINDOMNOMDMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive.BuyPrice);//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[0].BuyQuantity = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedCCILRBINDOMNOMDMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive.BuyQuantity);//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[0].BuyYieldRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedCCILRBINDOMNOMDMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive.BuyYieldRate);//Converted
            // The buy and sell counts are integers, so they use IPAddress.NetworkToHostOrder while
            // the price, quantity and yield next to them use the double conversion.
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive[0].BuyCount = (IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedCCILRBINDOMNOMDMarketByPrice.InfoFeedCCILRBINDOMBuyBestFive.BuyCount));//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[0].SellPrice = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedCCILRBINDOMNOMDMarketByPrice.InfoFeedCCILRBINDOMSellBestFive.SellPrice);//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[0].SellQuantity = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedCCILRBINDOMNOMDMarketByPrice.InfoFeedCCILRBINDOMSellBestFive.SellQuantity);//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[0].SellYieldRate = NetworkToHostDouble(f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedCCILRBINDOMNOMDMarketByPrice.InfoFeedCCILRBINDOMSellBestFive.SellYieldRate);//Converted
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.InfoFeedCCILRBINDOMSellBestFive[0].SellCount = (IPAddress.NetworkToHostOrder(f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedCCILRBINDOMNOMDMarketByPrice.InfoFeedCCILRBINDOMSellBestFive.SellCount));//Converted
            // As with the BSE arrays, each new allocation is replaced by the next assignment. The
            // output then shares the wire structure's array, whose length comes from its
            // marshaling declaration.
            f_stInfoFeedCCILRBINDSOMTouchline.BookIndicator = new byte[5];
            f_stInfoFeedCCILRBINDSOMTouchline.BookIndicator = f_stInfoFeedCCILRBINDSOMNOMDTouchline.BookIndicator;
            f_stInfoFeedCCILRBINDSOMTouchline.ISIN = new byte[101];
            f_stInfoFeedCCILRBINDSOMTouchline.ISIN = f_stInfoFeedCCILRBINDSOMNOMDTouchline.ISIN;
            f_stInfoFeedCCILRBINDSOMTouchline.MarketType = new byte[5];
            f_stInfoFeedCCILRBINDSOMTouchline.MarketType = f_stInfoFeedCCILRBINDSOMNOMDTouchline.MarketType;
            f_stInfoFeedCCILRBINDSOMTouchline.MarketWatchType = new byte[5];
            f_stInfoFeedCCILRBINDSOMTouchline.MarketWatchType = f_stInfoFeedCCILRBINDSOMNOMDTouchline.MarketWatchType;
            f_stInfoFeedCCILRBINDSOMTouchline.SettlementIndicator = new byte[5];
            f_stInfoFeedCCILRBINDSOMTouchline.SettlementIndicator = f_stInfoFeedCCILRBINDSOMNOMDTouchline.SettlementIndicator;
            f_stInfoFeedCCILRBINDSOMTouchline.Instrument = new byte[5];
            f_stInfoFeedCCILRBINDSOMTouchline.Instrument = f_stInfoFeedCCILRBINDSOMNOMDTouchline.Instrument;
            f_stInfoFeedCCILRBINDSOMTouchline.InstrumentShortDescription = new byte[21];
            f_stInfoFeedCCILRBINDSOMTouchline.InstrumentShortDescription = f_stInfoFeedCCILRBINDSOMNOMDTouchline.InstrumentShortDescription;
            f_stInfoFeedCCILRBINDSOMTouchline.InstrumentIssueFlag = new byte[5];
            f_stInfoFeedCCILRBINDSOMTouchline.InstrumentIssueFlag = f_stInfoFeedCCILRBINDSOMNOMDTouchline.InstrumentIssueFlag;
            // SymbolType is copied unchanged, with no byte-order conversion.
            f_stInfoFeedCCILRBINDSOMTouchline.SymbolType = f_stInfoFeedCCILRBINDSOMNOMDTouchline.SymbolType;
            // BuySellIndicator and MBPType are taken by reference from the wire structure's nested
            // market-by-price block.
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.BuySellIndicator = new byte[5];
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.BuySellIndicator = f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedCCILRBINDOMNOMDMarketByPrice.BuySellIndicator;
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.MBPType = new byte[5];
            f_stInfoFeedCCILRBINDSOMTouchline.InfoFeedCCILRBINDOMMarketByPrice.MBPType = f_stInfoFeedCCILRBINDSOMNOMDTouchline.InfoFeedCCILRBINDOMNOMDMarketByPrice.MBPType;
            // Always 0, as in the BSE overload; callers cannot detect a short or malformed packet
            // from this value.
            return 0;
        }
    }
}
