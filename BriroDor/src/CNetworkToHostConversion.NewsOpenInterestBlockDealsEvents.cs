/*
 * Turns raw feed byte buffers into typed message structs for forex touchline, news, open-interest,
 * block-deal and event messages. Each struct type has its own overload of ConvertNetworkToHostMsg,
 * and the compiler picks the overload from the ref struct type. Every buffer-taking overload here
 * runs the same steps. It copies at most the struct's marshaled size into zeroed unmanaged memory,
 * marshals that memory into the caller's struct and frees it. It then converts the embedded
 * InfoFeedMsgHeader through the header overload and swaps the listed numeric fields from network
 * (big-endian) to host order. Fields not named in an overload keep the bytes exactly as marshaled.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using BriroDor;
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





namespace BriroDor
{
    internal partial class CNetworkToHostConversion
    {
        /// <summary>
        /// Fills a forex touchline struct from a received buffer. The struct passed in serves only
        /// for its type, which sets the size and the marshaling layout; its contents are
        /// overwritten in full.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedTPContributorsFOREXTouchline f_stInfoFeedTPContributorsFOREXTouchline)
        {
            // The byte count comes from the struct's marshaling layout and not from the message,
            // so the struct definition decides how many bytes are read.
            int nStructSize = Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXTouchline);
            IntPtr pStCommonHeader = Marshal.AllocCoTaskMem(nStructSize);
            // Zeroing the whole block first means a message shorter than the struct leaves its
            // trailing fields at zero, not at whatever the fresh allocation held.
            Marshal.Copy(new Byte[nStructSize], 0, pStCommonHeader, nStructSize);
            // Copies min(length, size) bytes. With a 64-byte struct, a 40-byte message fills bytes
            // 0-39 and leaves 40-63 zero, while a 100-byte message is cut at 64. f_nMessageLen
            // must not be negative, and the bytes it asks for must exist in f_btMessage, or
            // Marshal.Copy throws.
            Marshal.Copy(f_btMessage, 0, pStCommonHeader, Math.Min(f_nMessageLen, nStructSize));
            Object stCommonHeader = Activator.CreateInstance(f_stInfoFeedTPContributorsFOREXTouchline.GetType());
            // PtrToStructure builds a new boxed struct of the parameter's runtime type from the
            // unmanaged bytes; the cast then unboxes it.
            stCommonHeader = (tagInfoFeedTPContributorsFOREXTouchline)Marshal.PtrToStructure(pStCommonHeader, f_stInfoFeedTPContributorsFOREXTouchline.GetType());
            // Assigning to the ref parameter replaces the caller's struct, so every later line
            // edits the caller's copy directly.
            f_stInfoFeedTPContributorsFOREXTouchline = (tagInfoFeedTPContributorsFOREXTouchline)stCommonHeader;
            // The struct now holds its own copy of the data, so the unmanaged block can be
            // released; nothing may read pStCommonHeader after this.
            Marshal.FreeCoTaskMem(pStCommonHeader);
            // The one-argument overload converts the header in place through the ref field, before
            // any body field is touched.
            ConvertNetworkToHostMsg(ref f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedMsgHeader);

            // Each field uses the IPAddress.NetworkToHostOrder overload that matches its type
            // (short, int or long). On a little-endian host an Int32 sent as 00 00 01 2C reads as
            // 0x2C010000 and comes back as 300. On a big-endian host the call returns the value
            // unchanged.
            f_stInfoFeedTPContributorsFOREXTouchline.BestBuyOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXTouchline.BestBuyOrderPrice);
            f_stInfoFeedTPContributorsFOREXTouchline.BestBuyOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXTouchline.BestBuyOrderQty);
            f_stInfoFeedTPContributorsFOREXTouchline.BestSellOrderPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXTouchline.BestSellOrderPrice);
            f_stInfoFeedTPContributorsFOREXTouchline.BestSellOrderQty = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXTouchline.BestSellOrderQty);
            f_stInfoFeedTPContributorsFOREXTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXTouchline.FTCode);
            f_stInfoFeedTPContributorsFOREXTouchline.LastTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXTouchline.LastTradedPrice);
            f_stInfoFeedTPContributorsFOREXTouchline.LastTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXTouchline.LastTradedQty);
            f_stInfoFeedTPContributorsFOREXTouchline.LastTradedTime = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXTouchline.LastTradedTime);
            // The offset is added only after the swap, because adding it to the still-reversed
            // value would give a meaningless time. In this file only these two touchline times get
            // CCommonConstants.LORVADEX_TIME_ZONE_OFFSET.
            f_stInfoFeedTPContributorsFOREXTouchline.LastTradedTime = f_stInfoFeedTPContributorsFOREXTouchline.LastTradedTime + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedTPContributorsFOREXTouchline.LastUpdateTime = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXTouchline.LastUpdateTime);
            f_stInfoFeedTPContributorsFOREXTouchline.LastUpdateTime = f_stInfoFeedTPContributorsFOREXTouchline.LastUpdateTime + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedTPContributorsFOREXTouchline.NetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXTouchline.NetChange);
            f_stInfoFeedTPContributorsFOREXTouchline.PercentNetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXTouchline.PercentNetChange);
            f_stInfoFeedTPContributorsFOREXTouchline.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXTouchline.PreviousCloseRate);
            // IPAddress.NetworkToHostOrder has no double overload, so this field goes through the
            // class's NetworkToHostDouble helper instead.
            f_stInfoFeedTPContributorsFOREXTouchline.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedTPContributorsFOREXTouchline.PriceMultiplier);
            f_stInfoFeedTPContributorsFOREXTouchline.TotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXTouchline.TotalTradedQty);

            // The nested OHLC struct is reached through a field path on the ref parameter, so its
            // four prices are swapped in place inside the caller's struct.
            f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.ClosePrice);
            f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.HighPrice);
            f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.LowPrice);
            f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedTPContributorsFOREXTouchline.InfoFeedTPContributorsFOREXOHLC.OpenPrice);

            // Returns 0 on every path. Problems show up only as exceptions thrown by the
            // marshaling calls above.
            return 0;
        }

        /// <summary>
        /// Fills a news message struct. Only two numeric lengths are swapped, so every other field
        /// keeps its marshaled bytes.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedDJNewsMsg f_stInfoFeedDJNewsMsg)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedDJNewsMsg);
            IntPtr pStCommonHeader = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, pStCommonHeader, nStructSize);
            // Same zero-fill and bounded copy as the touchline overload, so any missing tail bytes
            // read as zero.
            Marshal.Copy(f_btMessage, 0, pStCommonHeader, Math.Min(f_nMessageLen, nStructSize));
            Object stCommonHeader = Activator.CreateInstance(f_stInfoFeedDJNewsMsg.GetType());
            stCommonHeader = (tagInfoFeedDJNewsMsg)Marshal.PtrToStructure(pStCommonHeader, f_stInfoFeedDJNewsMsg.GetType());
            f_stInfoFeedDJNewsMsg = (tagInfoFeedDJNewsMsg)stCommonHeader;
            Marshal.FreeCoTaskMem(pStCommonHeader);
            ConvertNetworkToHostMsg(ref f_stInfoFeedDJNewsMsg.InfoFeedMsgHeader);

            f_stInfoFeedDJNewsMsg.StoryLength = IPAddress.NetworkToHostOrder(f_stInfoFeedDJNewsMsg.StoryLength);
            // SectionLength belongs to the nested classification struct and is swapped in place
            // through the field path.
            f_stInfoFeedDJNewsMsg.DJInfoFeedIPClassify.SectionLength = IPAddress.NetworkToHostOrder(f_stInfoFeedDJNewsMsg.DJInfoFeedIPClassify.SectionLength);

            return 0;
        }

        /// <summary>
        /// Fills a news record that has row, company, fund and reserved numbers plus two time
        /// values. It follows the same marshal, header and swap sequence.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedCMOTSNewsMsg f_stInfoFeedCMOTSNewsMsg)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedCMOTSNewsMsg);
            IntPtr pStCommonHeader = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, pStCommonHeader, nStructSize);
            Marshal.Copy(f_btMessage, 0, pStCommonHeader, Math.Min(f_nMessageLen, nStructSize));
            Object stCommonHeader = Activator.CreateInstance(f_stInfoFeedCMOTSNewsMsg.GetType());
            stCommonHeader = (tagInfoFeedCMOTSNewsMsg)Marshal.PtrToStructure(pStCommonHeader, f_stInfoFeedCMOTSNewsMsg.GetType());
            f_stInfoFeedCMOTSNewsMsg = (tagInfoFeedCMOTSNewsMsg)stCommonHeader;
            Marshal.FreeCoTaskMem(pStCommonHeader);
            ConvertNetworkToHostMsg(ref f_stInfoFeedCMOTSNewsMsg.InfoFeedMsgHeader);

            f_stInfoFeedCMOTSNewsMsg.RowId = IPAddress.NetworkToHostOrder(f_stInfoFeedCMOTSNewsMsg.RowId);
            // CMOTSNewsTimeStamp and LastUpdatedTime further down are only byte-swapped; no time
            // zone offset is added to them here.
            f_stInfoFeedCMOTSNewsMsg.CMOTSNewsTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedCMOTSNewsMsg.CMOTSNewsTimeStamp);
            f_stInfoFeedCMOTSNewsMsg.CapitalMarketCompanyCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCMOTSNewsMsg.CapitalMarketCompanyCode);
            f_stInfoFeedCMOTSNewsMsg.MutualFundCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCMOTSNewsMsg.MutualFundCode);
            // The Reserved fields are swapped like the other numbers, so reading them in host
            // order gives the values the sender wrote.
            f_stInfoFeedCMOTSNewsMsg.Reserved1 = IPAddress.NetworkToHostOrder(f_stInfoFeedCMOTSNewsMsg.Reserved1);
            f_stInfoFeedCMOTSNewsMsg.Reserved2 = IPAddress.NetworkToHostOrder(f_stInfoFeedCMOTSNewsMsg.Reserved2);
            f_stInfoFeedCMOTSNewsMsg.Reserved3 = IPAddress.NetworkToHostOrder(f_stInfoFeedCMOTSNewsMsg.Reserved3);
            f_stInfoFeedCMOTSNewsMsg.LastUpdatedTime = IPAddress.NetworkToHostOrder(f_stInfoFeedCMOTSNewsMsg.LastUpdatedTime);
            f_stInfoFeedCMOTSNewsMsg.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCMOTSNewsMsg.FTCode);

            return 0;
        }

        /// <summary>
        /// Fills an NSE F&amp;O open interest record. It swaps the contract's own expiry, strike
        /// and open interest, then two blocks of ranked open-interest and strike pairs.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedNSEFAOOpenInterestInfo f_stInfoFeedNSEFAOOpenInterestInfo)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedNSEFAOOpenInterestInfo);
            IntPtr pStCommonHeader = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, pStCommonHeader, nStructSize);
            Marshal.Copy(f_btMessage, 0, pStCommonHeader, Math.Min(f_nMessageLen, nStructSize));
            Object stCommonHeader = Activator.CreateInstance(f_stInfoFeedNSEFAOOpenInterestInfo.GetType());
            stCommonHeader = (tagInfoFeedNSEFAOOpenInterestInfo)Marshal.PtrToStructure(pStCommonHeader, f_stInfoFeedNSEFAOOpenInterestInfo.GetType());
            f_stInfoFeedNSEFAOOpenInterestInfo = (tagInfoFeedNSEFAOOpenInterestInfo)stCommonHeader;
            Marshal.FreeCoTaskMem(pStCommonHeader);
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEFAOOpenInterestInfo.InfoFeedMsgHeader);

            f_stInfoFeedNSEFAOOpenInterestInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOOpenInterestInfo.ExpiryDate);
            f_stInfoFeedNSEFAOOpenInterestInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOOpenInterestInfo.FTCode);
            f_stInfoFeedNSEFAOOpenInterestInfo.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOOpenInterestInfo.OpenInterest);
            f_stInfoFeedNSEFAOOpenInterestInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOOpenInterestInfo.StrikePrice);

            // The four fields below form two open-interest/strike pairs, highest then second
            // highest. The block after them repeats the same layout for the fields whose names
            // carry PE.
            f_stInfoFeedNSEFAOOpenInterestInfo.HighestCEOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOOpenInterestInfo.HighestCEOpenInterest);
            f_stInfoFeedNSEFAOOpenInterestInfo.HighestCEStrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOOpenInterestInfo.HighestCEStrikePrice);
            f_stInfoFeedNSEFAOOpenInterestInfo.SecondHighestCEOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOOpenInterestInfo.SecondHighestCEOpenInterest);
            f_stInfoFeedNSEFAOOpenInterestInfo.SecondHighestCEStrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOOpenInterestInfo.SecondHighestCEStrikePrice);

            f_stInfoFeedNSEFAOOpenInterestInfo.HighestPEOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOOpenInterestInfo.HighestPEOpenInterest);
            f_stInfoFeedNSEFAOOpenInterestInfo.HighestPEStrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOOpenInterestInfo.HighestPEStrikePrice);
            f_stInfoFeedNSEFAOOpenInterestInfo.SecondHighestPEOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOOpenInterestInfo.SecondHighestPEOpenInterest);
            f_stInfoFeedNSEFAOOpenInterestInfo.secondHighestPEStrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOOpenInterestInfo.secondHighestPEStrikePrice);

            return 0;
        }

        /// <summary>
        /// Same sequence as the NSE open-interest overload, but it swaps only the four
        /// contract-level fields.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedNCDEXOpenInterest f_stInfoFeedNCDEXOpenInterest)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedNCDEXOpenInterest);
            IntPtr pStCommonHeader = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, pStCommonHeader, nStructSize);
            Marshal.Copy(f_btMessage, 0, pStCommonHeader, Math.Min(f_nMessageLen, nStructSize));
            Object stCommonHeader = Activator.CreateInstance(f_stInfoFeedNCDEXOpenInterest.GetType());
            stCommonHeader = (tagInfoFeedNCDEXOpenInterest)Marshal.PtrToStructure(pStCommonHeader, f_stInfoFeedNCDEXOpenInterest.GetType());
            f_stInfoFeedNCDEXOpenInterest = (tagInfoFeedNCDEXOpenInterest)stCommonHeader;
            Marshal.FreeCoTaskMem(pStCommonHeader);
            ConvertNetworkToHostMsg(ref f_stInfoFeedNCDEXOpenInterest.InfoFeedMsgHeader);

            // ExpiryDate is swapped as a plain number; no date or time zone adjustment is made
            // here.
            f_stInfoFeedNCDEXOpenInterest.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXOpenInterest.ExpiryDate);
            f_stInfoFeedNCDEXOpenInterest.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXOpenInterest.FTCode);
            f_stInfoFeedNCDEXOpenInterest.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXOpenInterest.OpenInterest);
            f_stInfoFeedNCDEXOpenInterest.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedNCDEXOpenInterest.StrikePrice);

            return 0;
        }

        /// <summary>
        /// Fills an equity block-deal record. Every numeric field here, TotalBlockDealValue
        /// included, goes through IPAddress.NetworkToHostOrder, so each must be declared short, int
        /// or long for the assignment back to compile.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedBlockDealInfo f_stInfoFeedBlockDealInfo)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedBlockDealInfo);
            IntPtr pStCommonHeader = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, pStCommonHeader, nStructSize);
            Marshal.Copy(f_btMessage, 0, pStCommonHeader, Math.Min(f_nMessageLen, nStructSize));
            Object stCommonHeader = Activator.CreateInstance(f_stInfoFeedBlockDealInfo.GetType());
            stCommonHeader = (tagInfoFeedBlockDealInfo)Marshal.PtrToStructure(pStCommonHeader, f_stInfoFeedBlockDealInfo.GetType());
            f_stInfoFeedBlockDealInfo = (tagInfoFeedBlockDealInfo)stCommonHeader;
            Marshal.FreeCoTaskMem(pStCommonHeader);
            ConvertNetworkToHostMsg(ref f_stInfoFeedBlockDealInfo.InfoFeedMsgHeader);

            f_stInfoFeedBlockDealInfo.EventId = IPAddress.NetworkToHostOrder(f_stInfoFeedBlockDealInfo.EventId);
            f_stInfoFeedBlockDealInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBlockDealInfo.FTCode);
            f_stInfoFeedBlockDealInfo.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBlockDealInfo.OpenPrice);
            f_stInfoFeedBlockDealInfo.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBlockDealInfo.HighPrice);
            f_stInfoFeedBlockDealInfo.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBlockDealInfo.LowPrice);
            f_stInfoFeedBlockDealInfo.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBlockDealInfo.ClosePrice);
            f_stInfoFeedBlockDealInfo.LastTradedPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBlockDealInfo.LastTradedPrice);
            f_stInfoFeedBlockDealInfo.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBlockDealInfo.PreviousClosePrice);
            f_stInfoFeedBlockDealInfo.TotalVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedBlockDealInfo.TotalVolume);
            f_stInfoFeedBlockDealInfo.NoOfDeals = IPAddress.NetworkToHostOrder(f_stInfoFeedBlockDealInfo.NoOfDeals);
            f_stInfoFeedBlockDealInfo.AvgPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedBlockDealInfo.AvgPrice);
            f_stInfoFeedBlockDealInfo.LastBlockDealQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBlockDealInfo.LastBlockDealQty);
            f_stInfoFeedBlockDealInfo.TotalBlockDealQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBlockDealInfo.TotalBlockDealQty);
            f_stInfoFeedBlockDealInfo.TotalBlockDealValue = IPAddress.NetworkToHostOrder(f_stInfoFeedBlockDealInfo.TotalBlockDealValue);
            // Each swap touches a single field, so the order of these lines has no effect. What
            // matters is that the header overload runs first and that every multi-byte field is
            // listed once.
            f_stInfoFeedBlockDealInfo.PreviousBDLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedBlockDealInfo.PreviousBDLTP);

            return 0;
        }

        /// <summary>
        /// Fills an F&amp;O block-deal record. It has the equity block-deal fields plus strike,
        /// expiry, contracts traded and two identifiers.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedFAOBlockDealInfo f_stInfoFeedFAOBlockDealInfo)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedFAOBlockDealInfo);
            IntPtr pStCommonHeader = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, pStCommonHeader, nStructSize);
            Marshal.Copy(f_btMessage, 0, pStCommonHeader, Math.Min(f_nMessageLen, nStructSize));
            Object stCommonHeader = Activator.CreateInstance(f_stInfoFeedFAOBlockDealInfo.GetType());
            stCommonHeader = (tagInfoFeedFAOBlockDealInfo)Marshal.PtrToStructure(pStCommonHeader, f_stInfoFeedFAOBlockDealInfo.GetType());
            f_stInfoFeedFAOBlockDealInfo = (tagInfoFeedFAOBlockDealInfo)stCommonHeader;
            Marshal.FreeCoTaskMem(pStCommonHeader);
            ConvertNetworkToHostMsg(ref f_stInfoFeedFAOBlockDealInfo.InfoFeedMsgHeader);

            f_stInfoFeedFAOBlockDealInfo.EventId = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.EventId);
            f_stInfoFeedFAOBlockDealInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.FTCode);
            f_stInfoFeedFAOBlockDealInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.StrikePrice);
            f_stInfoFeedFAOBlockDealInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.ExpiryDate);
            f_stInfoFeedFAOBlockDealInfo.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.OpenPrice);
            f_stInfoFeedFAOBlockDealInfo.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.HighPrice);
            f_stInfoFeedFAOBlockDealInfo.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.LowPrice);
            f_stInfoFeedFAOBlockDealInfo.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.ClosePrice);
            f_stInfoFeedFAOBlockDealInfo.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.PreviousClosePrice);
            f_stInfoFeedFAOBlockDealInfo.TotalVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.TotalVolume);
            f_stInfoFeedFAOBlockDealInfo.NoOfDeals = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.NoOfDeals);
            f_stInfoFeedFAOBlockDealInfo.AvgPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.AvgPrice);
            f_stInfoFeedFAOBlockDealInfo.PreviousBDLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.PreviousBDLTP);
            f_stInfoFeedFAOBlockDealInfo.LastBlockDealQty = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.LastBlockDealQty);
            f_stInfoFeedFAOBlockDealInfo.TotalBlockDealQty = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.TotalBlockDealQty);
            // Here TotalBlockDealValue goes through NetworkToHostDouble, the same helper used for
            // PriceMultiplier, whereas the equity overload uses IPAddress.NetworkToHostOrder. A
            // change to either field's type means changing its conversion call to match.
            f_stInfoFeedFAOBlockDealInfo.TotalBlockDealValue = NetworkToHostDouble(f_stInfoFeedFAOBlockDealInfo.TotalBlockDealValue);
            // ContractTraded and the two identifier fields exist only in the F&O record and are
            // swapped like the other integers.
            f_stInfoFeedFAOBlockDealInfo.ContractTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.ContractTraded);
            f_stInfoFeedFAOBlockDealInfo.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.InstrumentIdentifier);
            f_stInfoFeedFAOBlockDealInfo.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedFAOBlockDealInfo.IdentifierOfTheUnderlying);


            return 0;
        }

        /// <summary>
        /// Fills an equity event record. The compiler chooses this overload by the struct type
        /// tagInfoFeedEquityEventInfo; the parameter name f_stInfoFeedEventProfileReq plays no part
        /// in that choice.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedEquityEventInfo f_stInfoFeedEventProfileReq)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedEventProfileReq);
            IntPtr pStCommonHeader = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, pStCommonHeader, nStructSize);
            Marshal.Copy(f_btMessage, 0, pStCommonHeader, Math.Min(f_nMessageLen, nStructSize));
            Object stCommonHeader = Activator.CreateInstance(f_stInfoFeedEventProfileReq.GetType());
            stCommonHeader = (tagInfoFeedEquityEventInfo)Marshal.PtrToStructure(pStCommonHeader, f_stInfoFeedEventProfileReq.GetType());
            f_stInfoFeedEventProfileReq = (tagInfoFeedEquityEventInfo)stCommonHeader;
            Marshal.FreeCoTaskMem(pStCommonHeader);
            ConvertNetworkToHostMsg(ref f_stInfoFeedEventProfileReq.InfoFeedMsgHeader);

            f_stInfoFeedEventProfileReq.EventId = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.EventId);
            f_stInfoFeedEventProfileReq.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.FTCode);
            f_stInfoFeedEventProfileReq.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.ClosePrice);
            f_stInfoFeedEventProfileReq.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.PreviousClosePrice);
            // Every IPAddress.NetworkToHostOrder overload takes and returns a signed type, so
            // OpenGap is signed and a negative gap keeps its sign after the swap.
            f_stInfoFeedEventProfileReq.OpenGap = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.OpenGap);
            f_stInfoFeedEventProfileReq.CurrentVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.CurrentVolume);

            return 0;
        }

        /// <summary>
        /// Fills an F&amp;O event record. It carries the equity event fields plus strike, expiry,
        /// underlying value, current open interest and two identifiers.
        /// </summary>
        public short ConvertNetworkToHostMsg(Byte[] f_btMessage, Int32 f_nMessageLen, ref tagInfoFeedFAOEventInfo f_stInfoFeedEventProfileReq)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedEventProfileReq);
            IntPtr pStCommonHeader = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, pStCommonHeader, nStructSize);
            Marshal.Copy(f_btMessage, 0, pStCommonHeader, Math.Min(f_nMessageLen, nStructSize));
            Object stCommonHeader = Activator.CreateInstance(f_stInfoFeedEventProfileReq.GetType());
            stCommonHeader = (tagInfoFeedFAOEventInfo)Marshal.PtrToStructure(pStCommonHeader, f_stInfoFeedEventProfileReq.GetType());
            f_stInfoFeedEventProfileReq = (tagInfoFeedFAOEventInfo)stCommonHeader;
            Marshal.FreeCoTaskMem(pStCommonHeader);
            ConvertNetworkToHostMsg(ref f_stInfoFeedEventProfileReq.InfoFeedMsgHeader);

            f_stInfoFeedEventProfileReq.EventId = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.EventId);
            f_stInfoFeedEventProfileReq.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.FTCode);
            f_stInfoFeedEventProfileReq.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.StrikePrice);
            // ExpiryDate and StrikePrice are swapped as plain integers, just as in the F&O
            // block-deal overload.
            f_stInfoFeedEventProfileReq.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.ExpiryDate);
            f_stInfoFeedEventProfileReq.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.ClosePrice);
            f_stInfoFeedEventProfileReq.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.PreviousClosePrice);
            f_stInfoFeedEventProfileReq.UnderlyingValue = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.UnderlyingValue);
            f_stInfoFeedEventProfileReq.CurrentVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.CurrentVolume);
            f_stInfoFeedEventProfileReq.CurrentOI = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.CurrentOI);
            f_stInfoFeedEventProfileReq.OpenGap = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.OpenGap);
            f_stInfoFeedEventProfileReq.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.InstrumentIdentifier);
            f_stInfoFeedEventProfileReq.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedEventProfileReq.IdentifierOfTheUnderlying);

            // Returns 0, as every buffer-taking overload in this file does.
            return 0;
        }
    }
}
