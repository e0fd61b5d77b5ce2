/*
 * Decodes raw feed messages, which arrive in network (big-endian) byte order, into host-order
 * managed structs for three touchline layouts. Each method copies the byte buffer into a zeroed
 * unmanaged block sized to the wire struct and marshals that block into the struct. It then frees
 * the block and converts the shared message header through the header overload of
 * ConvertNetworkToHostMsg. After that it byte-swaps each numeric field: integers with
 * IPAddress.NetworkToHostOrder and doubles with NetworkToHostDouble. The MCXSE overload reads a
 * compact wire struct and copies its converted fields into a different output struct passed by
 * ref. Each method returns 0.
 */
using System;
using TickerPlant_NMCE;
using TickerPlant_CSE;
using TickerPlant_ICE;
using DalvaRix;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_CBOT;
using TickerPlant_ECOIND;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_CME;
using TickerPlant_SMX;
using TickerPlant_LIFFE;
using TickerPlant_GBOT;
using TickerPlant_USE;
using TickerPlant_DCE;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_MCX;
using TickerPlant_TPContributors;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NSECOM;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using SelveLor;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_CMOTSNews;
using System.Net;
using System.Runtime.InteropServices;
using TickerPlant_CCIL;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {       
        /// <summary>
        /// Decodes a CROMS touchline in place: on return the ref argument holds the marshalled
        /// message with every listed numeric field in host order and the traded timestamp shifted
        /// by the common offset.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedCCILCROMSTouchline f_stInfoFeedCCILCROMSTouchline)
        {           
            // Marshal.SizeOf gives the unmanaged (wire) layout size, which is what the block and
            // the copy length must match; the managed size of the struct can differ.
            int f_nStructSize = Marshal.SizeOf(f_stInfoFeedCCILCROMSTouchline);
            IntPtr f_stPtr = Marshal.AllocCoTaskMem(f_nStructSize);           
            // AllocCoTaskMem does not clear memory, so the block is zeroed first; any fields the
            // message is too short to reach then read as zero instead of leftover bytes.
            Marshal.Copy(new byte[f_nStructSize], 0, f_stPtr, f_nStructSize);
            // Math.Min keeps the copy inside the block. For example, with a 400-byte struct, a
            // 350-byte message leaves the last 50 bytes zero, and a 450-byte message has its last
            // 50 bytes ignored. f_nMessageLen must not exceed f_btMessage.Length, or Marshal.Copy
            // throws.
            Marshal.Copy(f_btMessage, 0, f_stPtr, Math.Min(f_nMessageLen, f_nStructSize));            
            object f_objTemp = Activator.CreateInstance(f_stInfoFeedCCILCROMSTouchline.GetType());
            // PtrToStructure reads the unmanaged block into a new boxed struct, so it has to run
            // before the block is freed.
            f_objTemp = Marshal.PtrToStructure(f_stPtr, f_stInfoFeedCCILCROMSTouchline.GetType());            
            // Unboxing into the ref parameter replaces the caller's whole struct; any values the
            // caller had in it are lost.
            f_stInfoFeedCCILCROMSTouchline = (tagInfoFeedCCILCROMSTouchline)f_objTemp;              
            Marshal.FreeCoTaskMem(f_stPtr);
            // The header fields are converted by the header overload, so this method swaps only
            // the body fields below.
            ConvertNetworkToHostMsg(ref f_stInfoFeedCCILCROMSTouchline.InfoFeedMsgHeader);
            // From here on, integer fields go through IPAddress.NetworkToHostOrder and double
            // fields go through NetworkToHostDouble. Each field is swapped exactly once; a second
            // swap would restore network order. On a big-endian host NetworkToHostOrder returns
            // the value unchanged.
            f_stInfoFeedCCILCROMSTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchline.FTCode);
            f_stInfoFeedCCILCROMSTouchline.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.PriceMultiplier);
            // This one field inside the market-by-price block is swapped here, while that block's
            // best-five arrays are handled in the loops at the end.
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.PriceSerialNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.PriceSerialNumber);
            f_stInfoFeedCCILCROMSTouchline.TotalBuyQuantity = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.TotalBuyQuantity);
            f_stInfoFeedCCILCROMSTouchline.TotalSellQuantity = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.TotalSellQuantity);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.OpenTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.OpenTradePrice);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.HighTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.HighTradePrice);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.LowTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.LowTradePrice);
            f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.CloseTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSTradeOHLC.CloseTradePrice);
            f_stInfoFeedCCILCROMSTouchline.LastTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.LastTradePrice);
            f_stInfoFeedCCILCROMSTouchline.LastTradeYieldRate = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.LastTradeYieldRate);
            f_stInfoFeedCCILCROMSTouchline.LastTradeQuantity = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.LastTradeQuantity);
            f_stInfoFeedCCILCROMSTouchline.TotalTradedCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchline.TotalTradedCount);
            f_stInfoFeedCCILCROMSTouchline.TotalTradedValue = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.TotalTradedValue);
            f_stInfoFeedCCILCROMSTouchline.TotalTradeQuantity = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.TotalTradeQuantity);
            f_stInfoFeedCCILCROMSTouchline.WeightAverageTradeRate = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.WeightAverageTradeRate);
            f_stInfoFeedCCILCROMSTouchline.WeighttedAverageTradePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.WeighttedAverageTradePrice);
            // The swap must come before the offset is added on the next line; adding the offset to
            // the still big-endian value would produce a meaningless number.
            f_stInfoFeedCCILCROMSTouchline.LastTradedTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchline.LastTradedTimeStamp);
            // The shift uses the shared constant, so every decoder that adds it moves its
            // timestamps by the same amount.
            f_stInfoFeedCCILCROMSTouchline.LastTradedTimeStamp = f_stInfoFeedCCILCROMSTouchline.LastTradedTimeStamp + TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedCCILCROMSTouchline.TotalBuyCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchline.TotalBuyCount);
            f_stInfoFeedCCILCROMSTouchline.TotalSellCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchline.TotalSellCount);
            f_stInfoFeedCCILCROMSTouchline.TradeSeqNumber = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchline.TradeSeqNumber);
            f_stInfoFeedCCILCROMSTouchline.PreviousClosePrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.PreviousClosePrice);
            f_stInfoFeedCCILCROMSTouchline.PreviousCloseYieldRate = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.PreviousCloseYieldRate);
            // Maturity and settlement dates are integers on the wire and get the same integer swap
            // as the counts.
            f_stInfoFeedCCILCROMSTouchline.MaturityDate = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchline.MaturityDate);
            f_stInfoFeedCCILCROMSTouchline.SettlementDate = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchline.SettlementDate);
            // The bound of 5 must match the length of the best-five arrays that marshalling
            // produces; a shorter array would throw IndexOutOfRangeException partway through and
            // leave the struct partly converted.
            for (int nCount = 0; nCount < 5; nCount++)
            {
                // Indexing an array of structs yields the element itself rather than a copy, so
                // these assignments change the array in place.
                f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[nCount].BuyPrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[nCount].BuyPrice);
                f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[nCount].BuyQuantity = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[nCount].BuyQuantity);
                f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[nCount].BuyRepoRate = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[nCount].BuyRepoRate);
                f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[nCount].BuyCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSBuyBestFive[nCount].BuyCount);
            }
            // The sell side gets the same treatment as the buy side: price, quantity and repo rate
            // are doubles, and the count is an integer.
            for (int nCount = 0; nCount < 5; nCount++)
            {
                f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[nCount].SellPrice = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[nCount].SellPrice);
                f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[nCount].SellQuantity = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[nCount].SellQuantity);
                f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[nCount].SellRepoRate = NetworkToHostDouble(f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[nCount].SellRepoRate);
                f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[nCount].SellCount = IPAddress.NetworkToHostOrder(f_stInfoFeedCCILCROMSTouchline.InfoFeedCCILCROMSMarketByPrice.InfoFeedCCILCROMSSellBestFive[nCount].SellCount);
            }
            // Returns 0 on every path that finishes; failures surface only as exceptions from the
            // marshalling or indexing calls.
            return 0;
        }

        /// <summary>
        /// Decodes a money-market touchline in place by the same buffer-to-struct steps as the
        /// CROMS overload. Here the rates, changes and codes are integers, and only PriceMultiplier
        /// is a double.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedMoneyMarketsTouchline f_stInfoFeedMoneyMarketsTouchline)
        {
            int f_nStructSize = Marshal.SizeOf(f_stInfoFeedMoneyMarketsTouchline);
            IntPtr f_stPtr = Marshal.AllocCoTaskMem(f_nStructSize);
            Marshal.Copy(new byte[f_nStructSize], 0, f_stPtr, f_nStructSize);
            // As above, a short message leaves the trailing fields zero and a long one is cut to
            // the struct size.
            Marshal.Copy(f_btMessage, 0, f_stPtr, Math.Min(f_nMessageLen, f_nStructSize));
            object f_objTemp = Activator.CreateInstance(f_stInfoFeedMoneyMarketsTouchline.GetType());
            f_objTemp = Marshal.PtrToStructure(f_stPtr, f_stInfoFeedMoneyMarketsTouchline.GetType());
            f_stInfoFeedMoneyMarketsTouchline = (tagInfoFeedMoneyMarketsTouchline)f_objTemp;            
            Marshal.FreeCoTaskMem(f_stPtr);
            // The header is converted first by its overload, and the body fields follow.
            ConvertNetworkToHostMsg(ref f_stInfoFeedMoneyMarketsTouchline.InfoFeedMsgHeader);                      
            f_stInfoFeedMoneyMarketsTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMoneyMarketsTouchline.FTCode);
            // Ask, bid and last-traded rates are swapped as integers, so their scaling, if any, is
            // applied wherever PriceMultiplier is read rather than here.
            f_stInfoFeedMoneyMarketsTouchline.AskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMoneyMarketsTouchline.AskRate);
            f_stInfoFeedMoneyMarketsTouchline.BidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMoneyMarketsTouchline.BidRate);
            f_stInfoFeedMoneyMarketsTouchline.LastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMoneyMarketsTouchline.LastTradedRate);
            // The swap comes before the time-zone offset on the next line, for the same reason as
            // the CROMS timestamp.
            f_stInfoFeedMoneyMarketsTouchline.LastTradedTime = IPAddress.NetworkToHostOrder(f_stInfoFeedMoneyMarketsTouchline.LastTradedTime);
            f_stInfoFeedMoneyMarketsTouchline.LastTradedTime = f_stInfoFeedMoneyMarketsTouchline.LastTradedTime + TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedMoneyMarketsTouchline.NetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedMoneyMarketsTouchline.NetChange);
            f_stInfoFeedMoneyMarketsTouchline.PercentNetChange = IPAddress.NetworkToHostOrder(f_stInfoFeedMoneyMarketsTouchline.PercentNetChange);
            f_stInfoFeedMoneyMarketsTouchline.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMoneyMarketsTouchline.PreviousCloseRate);
            // Region, city and contributor codes are integers and need the swap like any other
            // numeric field.
            f_stInfoFeedMoneyMarketsTouchline.RegionCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMoneyMarketsTouchline.RegionCode);
            f_stInfoFeedMoneyMarketsTouchline.CityCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMoneyMarketsTouchline.CityCode);
            f_stInfoFeedMoneyMarketsTouchline.ContributorCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMoneyMarketsTouchline.ContributorCode);
            // The four OHLC rates in the nested block are swapped one by one; the nested struct is
            // reached through the ref parameter, so it is changed in place.
            f_stInfoFeedMoneyMarketsTouchline.InfoFeedMoneyMarketsOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMoneyMarketsTouchline.InfoFeedMoneyMarketsOHLC.CloseRate);
            f_stInfoFeedMoneyMarketsTouchline.InfoFeedMoneyMarketsOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMoneyMarketsTouchline.InfoFeedMoneyMarketsOHLC.HighRate);
            f_stInfoFeedMoneyMarketsTouchline.InfoFeedMoneyMarketsOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMoneyMarketsTouchline.InfoFeedMoneyMarketsOHLC.LowRate);
            f_stInfoFeedMoneyMarketsTouchline.InfoFeedMoneyMarketsOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMoneyMarketsTouchline.InfoFeedMoneyMarketsOHLC.OpenRate);
            // PriceMultiplier is the only double in this layout.
            f_stInfoFeedMoneyMarketsTouchline.PriceMultiplier = NetworkToHostDouble(f_stInfoFeedMoneyMarketsTouchline.PriceMultiplier);         
            return 0;
        }

        /// <summary>
        /// Decodes the compact wire layout into a local copy (the first struct is passed by value),
        /// then fills the ref output struct from it. Only the output reaches the caller. Output
        /// fields not assigned below keep whatever the caller passed in.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, TickerPlant_MCX_SE.tagInfoFeedMCXSETouchlineNormal f_stInfoFeedMCXSETouchlineNormal, ref TickerPlant_MCX_SE.tagInfoFeedMCXSETouchline f_stInfoFeedMCXSETouchline)
        {           
            // The block is sized from the compact wire struct, not from the output struct, because
            // the message bytes follow the compact layout.
            int f_nStructSize = Marshal.SizeOf(f_stInfoFeedMCXSETouchlineNormal);
            IntPtr f_stPtr = Marshal.AllocCoTaskMem(f_nStructSize);
            Marshal.Copy(new byte[f_nStructSize], 0, f_stPtr, f_nStructSize);
            Marshal.Copy(f_btMessage, 0, f_stPtr, Math.Min(f_nMessageLen, f_nStructSize));
            object f_objTemp = Activator.CreateInstance(f_stInfoFeedMCXSETouchlineNormal.GetType());
            f_objTemp = Marshal.PtrToStructure(f_stPtr, f_stInfoFeedMCXSETouchlineNormal.GetType());
            f_stInfoFeedMCXSETouchlineNormal = (TickerPlant_MCX_SE.tagInfoFeedMCXSETouchlineNormal)f_objTemp;            
            Marshal.FreeCoTaskMem(f_stPtr);
            // The header is converted in place on the local copy, so the header fields copied next
            // are already in host order and are not swapped again.
            ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSETouchlineNormal.InfoFeedMsgHeader);         
            
            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedMCXSETouchlineNormal.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedMCXSETouchlineNormal.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedMCXSETouchlineNormal.InfoFeedMsgHeader.MsgCode;
            // MsgLength is set to the output struct's own marshalled size rather than copied from
            // the wire, because the output layout differs from the one received.
            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedMCXSETouchline.GetType());
            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedMCXSETouchlineNormal.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedMCXSETouchlineNormal.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedMCXSETouchlineNormal.InfoFeedMsgHeader.SegmentId;

            // The body fields of the local copy are still in network order; each one is swapped as
            // it is copied, so the swap happens exactly once.
            f_stInfoFeedMCXSETouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.FTCode);
            f_stInfoFeedMCXSETouchline.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.IdentifierOfTheUnderlying);
            f_stInfoFeedMCXSETouchline.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.InstrumentIdentifier);
            f_stInfoFeedMCXSETouchline.MCXSEAverageTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEAverageTradedRate);
            f_stInfoFeedMCXSETouchline.MCXSEContractExpiry = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEContractExpiry);
            f_stInfoFeedMCXSETouchline.MCXSELastTradedRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSELastTradedRate);
            f_stInfoFeedMCXSETouchline.MCXSELastTradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSELastTradedVolume);
            f_stInfoFeedMCXSETouchline.MCXSEOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEOpenInterest);
            f_stInfoFeedMCXSETouchline.MCXSEPreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEPreviousCloseRate);
            f_stInfoFeedMCXSETouchline.MCXSEQuotationSize = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEQuotationSize);
            f_stInfoFeedMCXSETouchline.MCXSEStrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEStrikePrice);
            f_stInfoFeedMCXSETouchline.MCXSETotalVolumeTraded = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSETotalVolumeTraded);
            // MCXSEValue is the only double here and goes through the double helper.
            f_stInfoFeedMCXSETouchline.MCXSEValue = NetworkToHostDouble(f_stInfoFeedMCXSETouchlineNormal.MCXSEValue);
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSEOpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.InfoFeedMCXSEOHLC.MCXSEOpenRate);
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSELowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.InfoFeedMCXSEOHLC.MCXSELowRate);
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSEHighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.InfoFeedMCXSEOHLC.MCXSEHighRate);
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEOHLC.MCXSECloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.InfoFeedMCXSEOHLC.MCXSECloseRate);
            
            // Fresh five-entry arrays start with every level zeroed. The compact message carries a
            // single bid and a single ask, so only level 0 is filled, and levels 1 to 4 stay zero.
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestBid = new TickerPlant_MCX_SE.tagInfoFeedMCXSEBestBid[5];
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestAsk = new TickerPlant_MCX_SE.tagInfoFeedMCXSEBestAsk[5];            
            // The top-of-book bid rate and volume from the compact message become level 0 of the
            // bid array.
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestBid[0].BestBidRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEBidRate);
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestBid[0].BestBidVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEBidVolume);
            // The top-of-book ask rate and volume likewise become level 0 of the ask array.
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestAsk[0].BestAskRate = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEAskRate);
            f_stInfoFeedMCXSETouchline.InfoFeedMCXSEBestAsk[0].BestAskVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSETouchlineNormal.MCXSEAskVolume); 
            
            f_stInfoFeedMCXSETouchline.MCXSELastTradedTime = new byte[26];
            f_stInfoFeedMCXSETouchline.MCXSEOptionType = new byte[3];
            f_stInfoFeedMCXSETouchline.MCXSERateUnit = new byte[21];
            f_stInfoFeedMCXSETouchline.MCXSESymbol = new byte[21];            
            // Byte-array fields are assigned by reference, so the output shares the array
            // instances produced by marshalling, with whatever lengths those have. They are bytes,
            // so no byte-order swap applies, and no time-zone offset is added to the traded time.
            f_stInfoFeedMCXSETouchline.MCXSELastTradedTime = f_stInfoFeedMCXSETouchlineNormal.MCXSELastTradedTime;
            f_stInfoFeedMCXSETouchline.MCXSEOptionType = f_stInfoFeedMCXSETouchlineNormal.MCXSEOptionType;
            f_stInfoFeedMCXSETouchline.MCXSERateUnit = f_stInfoFeedMCXSETouchlineNormal.MCXSERateUnit;
            f_stInfoFeedMCXSETouchline.MCXSESymbol = f_stInfoFeedMCXSETouchlineNormal.MCXSESymbol;            
            // Returns 0 once the output struct is filled.
            return 0;
        }
    }
}
