/*
 * Turns raw BSECOM feed messages into managed records, reversing every multi-byte number from
 * network (big-endian) order to host order. Each overload zero-fills an unmanaged buffer the size
 * of a marshalled record, copies in at most that many message bytes, and marshals the buffer into
 * the record. It then frees the buffer, converts the nested header through the header overload,
 * and swaps the remaining numeric fields one by one. Two overloads fill a record of the same
 * layout they parse. The third parses a compact NOMD market-picture record and merges its values
 * into the fuller market-picture detail record the caller passes by reference. A small class at
 * the end holds two integer settings.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;

using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;

using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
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

using TickerPlant_ICE;
using TickerPlant_NMCE;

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
using TickerPlant_NSEL;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;

using TickerPlant_BSECOM;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        /// <summary>
        /// Fills the caller's market-picture detail record from the message bytes and returns 0
        /// whenever it completes; it has no try block, so a failure in marshalling or copying
        /// propagates to the caller. Fields beyond the end of a short message come out as zero.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen , ref tagInfoFeedBSECOMMarketPictureDetail f_stInfoFeedBSECOMMarketPictureDetail)
        {
            // The buffer is sized from the marshalled layout of the record, not from the message,
            // so every field of the record has bytes behind it whatever the message length.
            int nBufferSize = Marshal.SizeOf(typeof(tagInfoFeedBSECOMMarketPictureDetail));
            IntPtr btBuffer = Marshal.AllocCoTaskMem(nBufferSize);
            // AllocCoTaskMem leaves the memory uninitialised, so it is overwritten with a fresh
            // zeroed array first; with a 40-byte message and, say, a 200-byte record, bytes 40 to
            // 199 read as zero instead of leftover memory, and zero stays zero after the byte
            // swap.
            Marshal.Copy(new byte[nBufferSize], 0, btBuffer, nBufferSize);

            // Math.Min keeps the copy inside the buffer: bytes past the record size are ignored. A
            // length larger than the array itself makes Marshal.Copy throw.
            Marshal.Copy(f_btMessage, 0, btBuffer, Math.Min(f_nMessageLen, nBufferSize));                            // Copy Buffer to Union
            Object rObjMarketPicture = new tagInfoFeedBSECOMMarketPictureDetail();
            // PtrToStructure builds a managed copy from the buffer, which is why the buffer can be
            // released right after; freeing it before this call would leave nothing valid to read.
            rObjMarketPicture = Marshal.PtrToStructure(btBuffer, f_stInfoFeedBSECOMMarketPictureDetail.GetType());

            f_stInfoFeedBSECOMMarketPictureDetail = (tagInfoFeedBSECOMMarketPictureDetail)rObjMarketPicture;

            Marshal.FreeCoTaskMem(btBuffer);

            // The header is a nested field passed by ref, so the header overload swaps its fields
            // in place inside this record.
            ConvertNetworkToHostMsg(ref f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedMsgHeader);

            // On a little-endian host the wire bytes 00 00 01 F4 load as 0xF4010000, and
            // NetworkToHostOrder turns that back into 0x000001F4, that is 500; on a big-endian
            // host the value passes through unchanged. The Int32 cast on the argument selects the
            // 32-bit overload, so exactly four bytes are reversed.
            f_stInfoFeedBSECOMMarketPictureDetail.LastTradeRate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.LastTradeRate));
            f_stInfoFeedBSECOMMarketPictureDetail.NoOfTrades = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.NoOfTrades));
            f_stInfoFeedBSECOMMarketPictureDetail.LastTradeQty = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.LastTradeQty));
            f_stInfoFeedBSECOMMarketPictureDetail.TradedValue = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.TradedValue));
            f_stInfoFeedBSECOMMarketPictureDetail.PreviousCloseRate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.PreviousCloseRate));
            f_stInfoFeedBSECOMMarketPictureDetail.StrikePrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.StrikePrice));
            f_stInfoFeedBSECOMMarketPictureDetail.TradedVolume = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.TradedVolume));
            f_stInfoFeedBSECOMMarketPictureDetail.ExpiryDate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.ExpiryDate));                            
            f_stInfoFeedBSECOMMarketPictureDetail.FTCode = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.FTCode));                            
            f_stInfoFeedBSECOMMarketPictureDetail.ScripCode = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.ScripCode));
            f_stInfoFeedBSECOMMarketPictureDetail.AssetToken = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.AssetToken));
            
            

            // The loop swaps five price levels, so BestBuySell must hold at least five entries; a
            // shorter array raises IndexOutOfRangeException here. Each level carries a buy side
            // and a sell side with rate, quantity and a count.
            for (int j = 0; j < 5; j++)
            {
                f_stInfoFeedBSECOMMarketPictureDetail.BestBuySell[j].BuyRate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.BestBuySell[j].BuyRate));
                f_stInfoFeedBSECOMMarketPictureDetail.BestBuySell[j].BuyQty = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.BestBuySell[j].BuyQty));
                f_stInfoFeedBSECOMMarketPictureDetail.BestBuySell[j].NoOfBuyAtPrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.BestBuySell[j].NoOfBuyAtPrice));

                f_stInfoFeedBSECOMMarketPictureDetail.BestBuySell[j].SellRate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.BestBuySell[j].SellRate));
                f_stInfoFeedBSECOMMarketPictureDetail.BestBuySell[j].SellQty = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.BestBuySell[j].SellQty));
                f_stInfoFeedBSECOMMarketPictureDetail.BestBuySell[j].NoOfAskAtPrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.BestBuySell[j].NoOfAskAtPrice));                
            }

            // The open, high, low and close values sit in a nested structure and are swapped in
            // place the same way as the top-level fields.
            f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedBSECOMOHLC.CloseRate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedBSECOMOHLC.CloseRate));
            f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedBSECOMOHLC.HighRate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedBSECOMOHLC.HighRate));
            f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedBSECOMOHLC.LowRate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedBSECOMOHLC.LowRate));
            f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedBSECOMOHLC.OpenRate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedBSECOMOHLC.OpenRate));

            // The totals, average, circuit limits and indicative equilibrium values are
            // independent fields, so the order of these swaps does not matter; what matters is
            // that each is swapped exactly once, since a second swap would restore network order.
            f_stInfoFeedBSECOMMarketPictureDetail.TotalBuyQty = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.TotalBuyQty));
            f_stInfoFeedBSECOMMarketPictureDetail.WeightedAverage = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.WeightedAverage));            
            f_stInfoFeedBSECOMMarketPictureDetail.LowerCircuitLimit = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.LowerCircuitLimit));
            f_stInfoFeedBSECOMMarketPictureDetail.UpperCircuitLimit = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.UpperCircuitLimit));

            f_stInfoFeedBSECOMMarketPictureDetail.IndicativeEquilibriumPrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.IndicativeEquilibriumPrice));
            f_stInfoFeedBSECOMMarketPictureDetail.IndicativeEquilibriumQty = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.IndicativeEquilibriumQty));
            f_stInfoFeedBSECOMMarketPictureDetail.TotalSellQty = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMMarketPictureDetail.TotalSellQty));
            
            // Success is signalled by 0; no path in this overload returns anything else.
            return (0);
        }
        /// <summary>
        /// Same buffer-and-swap sequence as the detail overload, applied to the
        /// additional-information record: strike, expiry, codes, and the weekly, monthly, 52-week,
        /// lifetime and previous-session statistics. It returns 0 whenever it completes, and
        /// exceptions reach the caller.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedBSECOMAdditionalInfo f_stInfoFeedBSECOMAdditional)
        {
            int nBufferSize = Marshal.SizeOf(typeof(tagInfoFeedBSECOMAdditionalInfo));
            IntPtr btBuffer = Marshal.AllocCoTaskMem(nBufferSize);
            // Zero-filling again guarantees that fields not covered by a short message read as
            // zero rather than as stale memory.
            Marshal.Copy(new byte[nBufferSize], 0, btBuffer, nBufferSize);

            Marshal.Copy(f_btMessage, 0, btBuffer, Math.Min(f_nMessageLen, nBufferSize));                            // Copy Buffer to Union
            Object rObjMarketPicture = new tagInfoFeedBSECOMAdditionalInfo();
            // The managed record is built before the buffer is freed two steps later; the free
            // must stay after this call.
            rObjMarketPicture = Marshal.PtrToStructure(btBuffer, f_stInfoFeedBSECOMAdditional.GetType());

            f_stInfoFeedBSECOMAdditional = (tagInfoFeedBSECOMAdditionalInfo)rObjMarketPicture;

            Marshal.FreeCoTaskMem(btBuffer);

            // Header first, then body: the header overload only touches the nested header, so the
            // body fields below are still in network order at this point.
            ConvertNetworkToHostMsg(ref f_stInfoFeedBSECOMAdditional.InfoFeedMsgHeader);

            f_stInfoFeedBSECOMAdditional.StrikePrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.StrikePrice));
            f_stInfoFeedBSECOMAdditional.ExpiryDate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.ExpiryDate));
            f_stInfoFeedBSECOMAdditional.FTCode = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.FTCode));
            f_stInfoFeedBSECOMAdditional.AssetToken = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.AssetToken));

            f_stInfoFeedBSECOMAdditional.Week52HighPrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.Week52HighPrice));
            f_stInfoFeedBSECOMAdditional.Week52LowPrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.Week52LowPrice));
            f_stInfoFeedBSECOMAdditional.LifeTimeHighPrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.LifeTimeHighPrice));
            f_stInfoFeedBSECOMAdditional.LifeTimeLowPrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.LifeTimeLowPrice));
            f_stInfoFeedBSECOMAdditional.PrevOpenInterest = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.PrevOpenInterest));
            f_stInfoFeedBSECOMAdditional.PrevHighPrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.PrevHighPrice));
            f_stInfoFeedBSECOMAdditional.PrevClosePrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.PrevClosePrice));
            f_stInfoFeedBSECOMAdditional.PrevLowPrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.PrevLowPrice));
            f_stInfoFeedBSECOMAdditional.PrevOpenPrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.PrevOpenPrice));
            f_stInfoFeedBSECOMAdditional.PrevTotalTradedQty = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.PrevTotalTradedQty));
            // The two trade-value totals go through the class's NetworkToHostDouble helper instead
            // of the 32-bit swap, because a four-byte reversal would scramble a wider value.
            f_stInfoFeedBSECOMAdditional.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedBSECOMAdditional.PrevTotalTradeValue);
            f_stInfoFeedBSECOMAdditional.PrevATP = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.PrevATP));
            f_stInfoFeedBSECOMAdditional.WeekHighPrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.WeekHighPrice));
            f_stInfoFeedBSECOMAdditional.WeekLowPrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.WeekLowPrice));
            f_stInfoFeedBSECOMAdditional.WeekClosePrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.WeekClosePrice));
            f_stInfoFeedBSECOMAdditional.WeekTotalTradedQty = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.WeekTotalTradedQty));
            // Second field handled by the wider conversion; every other field in this record gets
            // the 32-bit swap.
            f_stInfoFeedBSECOMAdditional.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedBSECOMAdditional.WeekTotalTradeValue);
            f_stInfoFeedBSECOMAdditional.PrevLTP = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.PrevLTP));
            f_stInfoFeedBSECOMAdditional.PrevWAP = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.PrevWAP));
            f_stInfoFeedBSECOMAdditional.PrevSettlementPrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.PrevSettlementPrice));
            f_stInfoFeedBSECOMAdditional.PrevNoOfTrades = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.PrevNoOfTrades));
            f_stInfoFeedBSECOMAdditional.MonthHighPrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.MonthHighPrice));
            f_stInfoFeedBSECOMAdditional.MonthLowPrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMAdditional.MonthLowPrice));
            
            return (0);
        }

        /// <summary>
        /// Parses a compact NOMD market-picture message and copies its values into the detail
        /// record supplied by reference. The NOMD parameter is passed by value and is only used as
        /// working storage: reassigning it does not reach the caller, and only the detail record
        /// carries the result. Fields the compact record does not supply keep whatever the caller's
        /// detail record already held; these include NoOfTrades, the circuit limits, the indicative
        /// equilibrium values and price levels 1 to 4.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, tagInfoFeedBSECOMNOMDMarketPictureInfo f_stInfoFeedBSECOMNOMDMarketPictureInfo, ref tagInfoFeedBSECOMMarketPictureDetail f_stInfoFeedBSECOMMarketPictureDetail)
        {
            // Any exception is caught and the method returns -1; the full record can be left
            // partly filled.
            try
            {
                // The buffer is sized to the compact NOMD layout, so at most that many message
                // bytes are read even though the result lands in the larger detail record.
                int nBufferSize = Marshal.SizeOf(typeof(tagInfoFeedBSECOMNOMDMarketPictureInfo));
                IntPtr btBuffer = Marshal.AllocCoTaskMem(nBufferSize);
                Marshal.Copy(new byte[nBufferSize], 0, btBuffer, nBufferSize);

                Marshal.Copy(f_btMessage, 0, btBuffer, Math.Min(f_nMessageLen, nBufferSize));                            // Copy Buffer to Union
                Object rObjMarketPicture = new tagInfoFeedBSECOMNOMDMarketPictureInfo();
                rObjMarketPicture = Marshal.PtrToStructure(btBuffer, f_stInfoFeedBSECOMNOMDMarketPictureInfo.GetType());

                f_stInfoFeedBSECOMNOMDMarketPictureInfo = (tagInfoFeedBSECOMNOMDMarketPictureInfo)rObjMarketPicture;

                Marshal.FreeCoTaskMem(btBuffer);

                // Only the NOMD header is converted in place; its body fields stay in network
                // order and are swapped below while they are copied across.
                ConvertNetworkToHostMsg(ref f_stInfoFeedBSECOMNOMDMarketPictureInfo.InfoFeedMsgHeader);


                // The header values are copied unchanged because the NOMD header has already been
                // converted to host order one step earlier; swapping them again would reverse them
                // back.
                f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedBSECOMNOMDMarketPictureInfo.InfoFeedMsgHeader.InstrumentType;
                f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedBSECOMNOMDMarketPictureInfo.InfoFeedMsgHeader.MsgCategory;
                f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedMsgHeader.MsgCode = f_stInfoFeedBSECOMNOMDMarketPictureInfo.InfoFeedMsgHeader.MsgCode;
                // MsgLength is set to the marshalled size of the NOMD record rather than taken
                // from the incoming header or from f_nMessageLen.
                f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedBSECOMNOMDMarketPictureInfo.GetType());
                f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedBSECOMNOMDMarketPictureInfo.InfoFeedMsgHeader.MsgTimeStamp;
                f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedBSECOMNOMDMarketPictureInfo.InfoFeedMsgHeader.MsgVersion;
                f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedMsgHeader.SegmentId = f_stInfoFeedBSECOMNOMDMarketPictureInfo.InfoFeedMsgHeader.SegmentId;

                // From here each numeric body field is read from the still-unconverted NOMD
                // record, swapped with the 32-bit NetworkToHostOrder, and stored in the detail
                // record in one step.
                f_stInfoFeedBSECOMMarketPictureDetail.FTCode = (int)IPAddress.NetworkToHostOrder(f_stInfoFeedBSECOMNOMDMarketPictureInfo.FTCode);
                f_stInfoFeedBSECOMMarketPictureDetail.ScripCode = (int)IPAddress.NetworkToHostOrder(f_stInfoFeedBSECOMNOMDMarketPictureInfo.ScripCode);
                f_stInfoFeedBSECOMMarketPictureDetail.AssetToken = (int)IPAddress.NetworkToHostOrder(f_stInfoFeedBSECOMNOMDMarketPictureInfo.AssetToken);
                f_stInfoFeedBSECOMMarketPictureDetail.LastTradeRate = (int)IPAddress.NetworkToHostOrder(f_stInfoFeedBSECOMNOMDMarketPictureInfo.LastTradeRate);
                f_stInfoFeedBSECOMMarketPictureDetail.PreviousCloseRate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMNOMDMarketPictureInfo.PreviousCloseRate));
                f_stInfoFeedBSECOMMarketPictureDetail.StrikePrice = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMNOMDMarketPictureInfo.StrikePrice));
                f_stInfoFeedBSECOMMarketPictureDetail.TradedVolume = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMNOMDMarketPictureInfo.TradedVolume));
                f_stInfoFeedBSECOMMarketPictureDetail.ExpiryDate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMNOMDMarketPictureInfo.ExpiryDate));                            


                // The compact record carries a single price level, and it fills only level 0 of
                // the detail record's BestBuySell. The per-price buy and ask counts are not set.
                // BestBuySell must already be a non-null array in the caller's record, or the
                // resulting exception ends in -1.
                f_stInfoFeedBSECOMMarketPictureDetail.BestBuySell[0].BuyQty = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMNOMDMarketPictureInfo.BestBuySell.BuyQty));
                f_stInfoFeedBSECOMMarketPictureDetail.BestBuySell[0].BuyRate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMNOMDMarketPictureInfo.BestBuySell.BuyRate));
                f_stInfoFeedBSECOMMarketPictureDetail.BestBuySell[0].SellQty = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMNOMDMarketPictureInfo.BestBuySell.SellQty));
                f_stInfoFeedBSECOMMarketPictureDetail.BestBuySell[0].SellRate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMNOMDMarketPictureInfo.BestBuySell.SellRate));                

                // The nested OHLC values are converted field by field into the detail record's own
                // OHLC structure.
                f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedBSECOMOHLC.CloseRate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMNOMDMarketPictureInfo.InfoFeedBSECOMOHLC.CloseRate));
                f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedBSECOMOHLC.HighRate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMNOMDMarketPictureInfo.InfoFeedBSECOMOHLC.HighRate));
                f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedBSECOMOHLC.LowRate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMNOMDMarketPictureInfo.InfoFeedBSECOMOHLC.LowRate));
                f_stInfoFeedBSECOMMarketPictureDetail.InfoFeedBSECOMOHLC.OpenRate = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMNOMDMarketPictureInfo.InfoFeedBSECOMOHLC.OpenRate));

                f_stInfoFeedBSECOMMarketPictureDetail.WeightedAverage = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMNOMDMarketPictureInfo.WeightedAverage));

                // The total buy and sell quantities and the last trade quantity are swapped like
                // the other 32-bit fields; their order among themselves does not matter.
                f_stInfoFeedBSECOMMarketPictureDetail.TotalBuyQty = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMNOMDMarketPictureInfo.TotalBuyQty));

                f_stInfoFeedBSECOMMarketPictureDetail.TotalSellQty = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMNOMDMarketPictureInfo.TotalSellQty));

                f_stInfoFeedBSECOMMarketPictureDetail.LastTradeQty = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMNOMDMarketPictureInfo.LastTradeQty));
                              
                // The instrument type, option type and symbol are byte arrays taken over with no
                // byte-order change. After these assignments the detail record refers to the same
                // array objects as the parsed NOMD record.
                f_stInfoFeedBSECOMMarketPictureDetail.InstrumentType = new byte[7];
                f_stInfoFeedBSECOMMarketPictureDetail.InstrumentType = f_stInfoFeedBSECOMNOMDMarketPictureInfo.InstrumentType;
                f_stInfoFeedBSECOMMarketPictureDetail.OptionType = new byte[3];
                f_stInfoFeedBSECOMMarketPictureDetail.OptionType = f_stInfoFeedBSECOMNOMDMarketPictureInfo.OptionType;
                f_stInfoFeedBSECOMMarketPictureDetail.Symbol = new byte[13];
                f_stInfoFeedBSECOMMarketPictureDetail.Symbol = f_stInfoFeedBSECOMNOMDMarketPictureInfo.Symbol;

               
                // TradedValue is taken from the compact record as a 32-bit value and swapped like
                // the other integers.
                f_stInfoFeedBSECOMMarketPictureDetail.TradedValue = (Int32)(IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSECOMNOMDMarketPictureInfo.TradedValue));

              
            }
            catch (Exception)
            {
                return (-1);
            }

            // A return of 0 means the parse and the merge both completed without an exception.
            return (0);
        }
    }

    /// <summary>
    /// Holds two public integer values, lot size and face value, that start at 0 until something
    /// assigns them.
    /// </summary>
    public class CGetQuoteScripData
    {
        public int m_nMarketLotEquity = 0;                // Market Lot of the Equity market
        public int m_nFaceValueEquity = 0;                // Face Value of the Equity market
    }
}
