/*
 * Decodes raw feed messages into marshalled structs for several exchange message types, and turns
 * their multi-byte fields from network (big-endian) byte order into host order. Each
 * ConvertNetworkToHostMsg overload copies the received bytes into a zeroed unmanaged buffer sized
 * to the target struct, marshals that buffer into the struct and frees the buffer. It then
 * converts the embedded header through the header overload and converts each numeric field through
 * IPAddress.NetworkToHostOrder or NetworkToHostDouble. The caller's struct, passed by ref, is
 * replaced with the decoded copy. One NSEL overload reads the NOMD layout and copies it,
 * converted, into the full touchline struct, so callers can handle both layouts as one type.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Timers;

namespace BriroDor
{
    internal partial class CNetworkToHostConversion
    {

        /// <summary>
        /// Decodes an ACE FAO additional-info message from f_btMessage into the caller's struct.
        /// f_nMessageLen must lie between zero and f_btMessage.Length, or Marshal.Copy throws. The
        /// return value carries no status: every path that completes returns 0, and failures
        /// surface only as exceptions. Each field must be converted exactly once. Running the
        /// conversion again on a struct that has already been decoded would swap the bytes back on
        /// a little-endian host.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_ACE.tagInfoFeedACEFAOAdditionalInfo f_stInfoFeedACEFAOAdditionalInfo)
        {
            //     Allocate an unmanaged array to hold the structure.
            int i_nStructSize = Marshal.SizeOf(f_stInfoFeedACEFAOAdditionalInfo);
            // Marshal.SizeOf gives the unmanaged, layout-attribute size of the struct, not its
            // managed size. The buffer is therefore exactly as large as PtrToStructure will read.
            System.IntPtr i_Buffer = Marshal.AllocCoTaskMem(i_nStructSize);
            // AllocCoTaskMem leaves the memory uninitialised, so it is cleared first. When a
            // message is shorter than the struct, the fields past its end then decode as zero
            // instead of leftover data. Example: a 150-byte message into a 200-byte struct leaves
            // the last 50 bytes zero.
            Marshal.Copy(new byte[i_nStructSize], 0, i_Buffer, i_nStructSize);

            //     Copy the array to unmanaged memory.
            Marshal.Copy(f_btMessage, 0, i_Buffer, Math.Min(f_nMessageLen, i_nStructSize));

            //     Create new instance of System.ValueType.
            object i_objInfoFeedACEFAOAdditionalInfo = Activator.CreateInstance(f_stInfoFeedACEFAOAdditionalInfo.GetType());

            //     Create another object. Marshal the data from the
            //     unmanaged memory block to the 
            //     managed object.
            i_objInfoFeedACEFAOAdditionalInfo = Marshal.PtrToStructure(i_Buffer, f_stInfoFeedACEFAOAdditionalInfo.GetType());

            //     Copy the struct object to the local structure variable 
            f_stInfoFeedACEFAOAdditionalInfo = (TickerPlant_ACE.tagInfoFeedACEFAOAdditionalInfo)i_objInfoFeedACEFAOAdditionalInfo;

            //     Free the unmanaged memory.
            Marshal.FreeCoTaskMem(i_Buffer);
            // The header is a nested struct with its own byte-order rules, so it goes through the
            // header overload by ref. This converts it inside the caller's struct.
            ConvertNetworkToHostMsg(ref f_stInfoFeedACEFAOAdditionalInfo.InfoFeedMsgHeader);
            // On a little-endian host NetworkToHostOrder reverses the bytes, and on a big-endian
            // host it returns the value unchanged. Example: the wire bytes 00 00 00 64 are read
            // raw as 0x64000000 and become 100 after conversion.
            f_stInfoFeedACEFAOAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.FTCode);
            f_stInfoFeedACEFAOAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.StrikePrice);
            f_stInfoFeedACEFAOAdditionalInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.ExpiryDate);
            f_stInfoFeedACEFAOAdditionalInfo.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.PriceMultiplier);
            f_stInfoFeedACEFAOAdditionalInfo.StrikePriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.StrikePriceMultiplier);
            f_stInfoFeedACEFAOAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.PrevLTP);
            f_stInfoFeedACEFAOAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedACEFAOAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.PrevHighPrice);
            f_stInfoFeedACEFAOAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.PrevLowPrice);
            f_stInfoFeedACEFAOAdditionalInfo.PrevClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.PrevClosePrice);
            f_stInfoFeedACEFAOAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.PrevATP);
            f_stInfoFeedACEFAOAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.PrevWAP);
            f_stInfoFeedACEFAOAdditionalInfo.PrevSettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.PrevSettlementPrice);
            f_stInfoFeedACEFAOAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedACEFAOAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedACEFAOAdditionalInfo.PrevTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.PrevTotalTradedQty);
            // These value fields go through NetworkToHostDouble rather than the integer overloads
            // of IPAddress.NetworkToHostOrder, which cover only short, int and long.
            f_stInfoFeedACEFAOAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedACEFAOAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedACEFAOAdditionalInfo.WeekTotalTradedQty = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.WeekTotalTradedQty);
            f_stInfoFeedACEFAOAdditionalInfo.WeekTotalTradeValue = NetworkToHostDouble(f_stInfoFeedACEFAOAdditionalInfo.WeekTotalTradeValue);
            f_stInfoFeedACEFAOAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.WeekClosePrice);
            f_stInfoFeedACEFAOAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.WeekHighPrice);
            f_stInfoFeedACEFAOAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.WeekLowPrice);
            f_stInfoFeedACEFAOAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.MonthHighPrice);
            f_stInfoFeedACEFAOAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.MonthLowPrice);
            f_stInfoFeedACEFAOAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.Week52HighPrice);
            f_stInfoFeedACEFAOAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.Week52LowPrice);
            f_stInfoFeedACEFAOAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedACEFAOAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACEFAOAdditionalInfo.LifeTimeLowPrice);
            // The caller's variable now holds the decoded struct in host order.
            return 0;
        }

        #region ACE

        #region ACE_TouchLine
        /// <summary>
        /// Decodes an ACE touchline message using the same buffer-and-marshal sequence as the FAO
        /// overload. It then converts the header, the scalar fields, the nested OHLC struct and the
        /// fixed five-level bid and ask depth arrays.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_ACE.tagInfoFeedACETouchline f_stInfoFeedACETouchline)
        {
            
            //     Allocate an unmanaged array to hold the structure.
            int i_nStructSize = Marshal.SizeOf(f_stInfoFeedACETouchline);
            // The buffer is sized to the marshalled touchline layout. It is zeroed before use, so
            // a short message leaves the trailing fields at zero.
            System.IntPtr i_Buffer = Marshal.AllocCoTaskMem(i_nStructSize);
            Marshal.Copy(new byte[i_nStructSize], 0, i_Buffer, i_nStructSize);

            //     Copy the array to unmanaged memory.
            Marshal.Copy(f_btMessage, 0, i_Buffer, Math.Min(f_nMessageLen, i_nStructSize));

            //     Create new instance of System.ValueType.
            object i_objInfoFeedACETouchline = Activator.CreateInstance(f_stInfoFeedACETouchline.GetType());

            //     Create another object. Marshal the data from the
            //     unmanaged memory block to the 
            //     managed object.
            i_objInfoFeedACETouchline = Marshal.PtrToStructure(i_Buffer, f_stInfoFeedACETouchline.GetType());

            //     Copy the struct object to the local structure variable 
            f_stInfoFeedACETouchline = (TickerPlant_ACE.tagInfoFeedACETouchline)i_objInfoFeedACETouchline;

            //     Free the unmanaged memory.
            Marshal.FreeCoTaskMem(i_Buffer);
            // The header is converted first, by ref, so that its fields are in host order
            // alongside the body.
            ConvertNetworkToHostMsg(ref f_stInfoFeedACETouchline.InfoFeedMsgHeader);
            f_stInfoFeedACETouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.FTCode);
            f_stInfoFeedACETouchline.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.ExpiryDate);
            f_stInfoFeedACETouchline.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.StrikePrice);
            f_stInfoFeedACETouchline.PriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.PriceMultiplier);
            f_stInfoFeedACETouchline.StrikePriceMultiplier = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.StrikePriceMultiplier);
            f_stInfoFeedACETouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.LTP);
            f_stInfoFeedACETouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.LTQ);
            f_stInfoFeedACETouchline.VWAP = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.VWAP);
            f_stInfoFeedACETouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.TTQ);
            f_stInfoFeedACETouchline.OI = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.OI);
            // The OHLC values sit in a nested struct, so each of its members is converted in place
            // through the member path.
            f_stInfoFeedACETouchline.InfoFeedACEOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.InfoFeedACEOHLC.OpenPrice);
            f_stInfoFeedACETouchline.InfoFeedACEOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.InfoFeedACEOHLC.ClosePrice);
            f_stInfoFeedACETouchline.InfoFeedACEOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.InfoFeedACEOHLC.HighPrice);
            f_stInfoFeedACETouchline.InfoFeedACEOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.InfoFeedACEOHLC.LowPrice);
            // Value, TotalBidQty and TotalAskQty are converted with NetworkToHostDouble, unlike
            // the neighbouring fields, which use IPAddress.NetworkToHostOrder.
            f_stInfoFeedACETouchline.Value = NetworkToHostDouble(f_stInfoFeedACETouchline.Value);
            f_stInfoFeedACETouchline.HighestBidPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.HighestBidPrice);
            f_stInfoFeedACETouchline.LowestAskPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.LowestAskPrice);
            f_stInfoFeedACETouchline.HighLimitPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.HighLimitPrice);
            f_stInfoFeedACETouchline.LowLimitPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.LowLimitPrice);
            f_stInfoFeedACETouchline.PCP = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.PCP);
            f_stInfoFeedACETouchline.SettlementPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.SettlementPrice);
            f_stInfoFeedACETouchline.SettlementDate = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.SettlementDate);
            f_stInfoFeedACETouchline.TotalBidQty = NetworkToHostDouble(f_stInfoFeedACETouchline.TotalBidQty);
            f_stInfoFeedACETouchline.TotalAskQty = NetworkToHostDouble(f_stInfoFeedACETouchline.TotalAskQty);
            f_stInfoFeedACETouchline.NumberOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.NumberOfTrades);
            // The loop converts five bid levels. The marshalled InfoFeedACEBestBid array must hold
            // at least five elements, or indexing throws IndexOutOfRangeException.
            for ( int i_nLoopCntr = 0; i_nLoopCntr < 5; i_nLoopCntr++ )
            {
                // Each level's price and quantity are swapped independently. The array elements
                // are structs, so the write goes through the index into the array itself.
                f_stInfoFeedACETouchline.InfoFeedACEBestBid[i_nLoopCntr].BidPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.InfoFeedACEBestBid[i_nLoopCntr].BidPrice);
                f_stInfoFeedACETouchline.InfoFeedACEBestBid[i_nLoopCntr].BidQty = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.InfoFeedACEBestBid[i_nLoopCntr].BidQty);
            }
            // The ask side is converted the same way as the bid side, again over five levels.
            for ( int i_nLoopCntr = 0; i_nLoopCntr < 5; i_nLoopCntr++ )
            {
                f_stInfoFeedACETouchline.InfoFeedACEBestAsk[i_nLoopCntr].AskPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.InfoFeedACEBestAsk[i_nLoopCntr].AskPrice);
                f_stInfoFeedACETouchline.InfoFeedACEBestAsk[i_nLoopCntr].AskQty = IPAddress.NetworkToHostOrder(f_stInfoFeedACETouchline.InfoFeedACEBestAsk[i_nLoopCntr].AskQty);
            }
            return 0;
        }
        #endregion

        #endregion

        #region NSEL

        #region NSEL_TouchLine
        /// <summary>
        /// Decodes a full NSEL touchline message into the caller's struct. The raw bytes are
        /// marshalled into a zeroed buffer of the struct's size, and then each numeric field, the
        /// OHLC rates and five bid and ask levels are converted to host order.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_NSEL.tagInfoFeedNSELTouchline f_stInfoFeedNSELTouchline)
        {
            //     Allocate an unmanaged array to hold the structure.
            int i_nStructSize = Marshal.SizeOf(f_stInfoFeedNSELTouchline);
            // The unmanaged buffer is sized from the marshalled layout of tagInfoFeedNSELTouchline
            // and then cleared. This lets a message shorter than the struct still decode, with its
            // missing tail read as zero.
            System.IntPtr i_Buffer = Marshal.AllocCoTaskMem(i_nStructSize);
            Marshal.Copy(new byte[i_nStructSize], 0, i_Buffer, i_nStructSize);

            //     Copy the array to unmanaged memory.
            Marshal.Copy(f_btMessage, 0, i_Buffer, Math.Min(f_nMessageLen, i_nStructSize));

            //     Create new instance of System.ValueType.
            object i_objInfoFeedNSELTouchline = Activator.CreateInstance(f_stInfoFeedNSELTouchline.GetType());

            //     Create another object. Marshal the data from the
            //     unmanaged memory block to the 
            //     managed object.
            i_objInfoFeedNSELTouchline = Marshal.PtrToStructure(i_Buffer, f_stInfoFeedNSELTouchline.GetType());

            //     Copy the struct object to the local structure variable 
            f_stInfoFeedNSELTouchline = (TickerPlant_NSEL.tagInfoFeedNSELTouchline)i_objInfoFeedNSELTouchline;

            //     Free the unmanaged memory.
            Marshal.FreeCoTaskMem(i_Buffer);
            
            // The header overload converts the embedded header in place before the body fields.
            ConvertNetworkToHostMsg( ref f_stInfoFeedNSELTouchline.InfoFeedMsgHeader );
            f_stInfoFeedNSELTouchline.FTCode = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.FTCode );
            f_stInfoFeedNSELTouchline.InstrumentIdentifier = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.InstrumentIdentifier );
            // Symbol is a byte array and has no byte order to convert. This assignment leaves it
            // as marshalled.
            f_stInfoFeedNSELTouchline.Symbol = f_stInfoFeedNSELTouchline.Symbol;
            f_stInfoFeedNSELTouchline.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.IdentifierOfTheUnderlying );
            f_stInfoFeedNSELTouchline.AverageTradedRate = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.AverageTradedRate );
            f_stInfoFeedNSELTouchline.ContractExpiry = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.ContractExpiry );
            f_stInfoFeedNSELTouchline.LastTradedRate = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.LastTradedRate );
            f_stInfoFeedNSELTouchline.LastTradedVolume = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.LastTradedVolume );
            f_stInfoFeedNSELTouchline.OpenInterest = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.OpenInterest );
            f_stInfoFeedNSELTouchline.PreviousCloseRate = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.PreviousCloseRate );
            f_stInfoFeedNSELTouchline.QuotationSize = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.QuotationSize );
            f_stInfoFeedNSELTouchline.StrikePrice = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.StrikePrice );
            f_stInfoFeedNSELTouchline.TotalVolumeTraded = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.TotalVolumeTraded );
            // Value, TotalAskQty and TotalBidQty are converted with IPAddress.NetworkToHostOrder
            // in this layout, unlike the ACE touchline, which uses NetworkToHostDouble for those
            // names.
            f_stInfoFeedNSELTouchline.Value = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.Value );
            f_stInfoFeedNSELTouchline.TotalAskQty = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.TotalAskQty );
            f_stInfoFeedNSELTouchline.TotalBidQty = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.TotalBidQty );
            f_stInfoFeedNSELTouchline.NumberOfTrades = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.NumberOfTrades );
            // The OHLC rates sit in a nested struct and are converted member by member.
            f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.OpenRate = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.OpenRate );
            f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.HighRate = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.HighRate );
            f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.LowRate = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.LowRate );
            f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.CloseRate = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.CloseRate );
            // The loop converts five depth levels on the bid side. InfoFeedNSELBestBid must have
            // at least five elements after marshalling.
            for ( int i_nLoopCntr = 0; i_nLoopCntr < 5; i_nLoopCntr++ )
            {
                f_stInfoFeedNSELTouchline.InfoFeedNSELBestBid[ i_nLoopCntr ].BidRate = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.InfoFeedNSELBestBid[ i_nLoopCntr ].BidRate );
                f_stInfoFeedNSELTouchline.InfoFeedNSELBestBid[ i_nLoopCntr ].BidVolume = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.InfoFeedNSELBestBid[ i_nLoopCntr ].BidVolume );
            }
            // The ask side is converted the same way, over five levels.
            for ( int i_nLoopCntr = 0; i_nLoopCntr < 5; i_nLoopCntr++ )
            {
                f_stInfoFeedNSELTouchline.InfoFeedNSELBestAsk[ i_nLoopCntr ].AskRate = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.InfoFeedNSELBestAsk[ i_nLoopCntr ].AskRate );
                f_stInfoFeedNSELTouchline.InfoFeedNSELBestAsk[ i_nLoopCntr ].AskVolume = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELTouchline.InfoFeedNSELBestAsk[ i_nLoopCntr ].AskVolume );
            }
            return 0;
            
        }

        /// <summary>
        /// Reads an NSEL NOMD touchline and converts it into the full touchline struct, so that
        /// code handling tagInfoFeedNSELTouchline can process it. f_stInfoFeedNSELNOMDTouchline is
        /// passed by value and acts only as a working copy and type template, so the caller's copy
        /// is not changed. Only the fields assigned below are written into
        /// f_stInfoFeedNSELTouchline, and any others keep the values the caller passed in.
        /// </summary>
        public short ConvertNetworkToHostMsg( byte[] f_btMessage, int f_nMessageLen, TickerPlant_NSEL.tagInfoFeedNSELNOMDTouchline f_stInfoFeedNSELNOMDTouchline, ref TickerPlant_NSEL.tagInfoFeedNSELTouchline f_stInfoFeedNSELTouchline )
        {
            //     Allocate an unmanaged array to hold the structure.
            int i_nStructSize = Marshal.SizeOf(f_stInfoFeedNSELNOMDTouchline);
            // The buffer is sized to the NOMD layout, not the full touchline, because the incoming
            // bytes follow the NOMD struct.
            System.IntPtr i_Buffer = Marshal.AllocCoTaskMem(i_nStructSize);
            Marshal.Copy(new byte[i_nStructSize], 0, i_Buffer, i_nStructSize);

            //     Copy the array to unmanaged memory.
            Marshal.Copy(f_btMessage, 0, i_Buffer, Math.Min(f_nMessageLen, i_nStructSize));

            //     Create new instance of System.ValueType.
            object i_objInfoFeedNSELNOMDTouchline = Activator.CreateInstance(f_stInfoFeedNSELNOMDTouchline.GetType());

            //     Create another object. Marshal the data from the
            //     unmanaged memory block to the 
            //     managed object.
            i_objInfoFeedNSELNOMDTouchline = Marshal.PtrToStructure(i_Buffer, f_stInfoFeedNSELNOMDTouchline.GetType());

            //     Copy the struct object to the local structure variable 
            f_stInfoFeedNSELNOMDTouchline = (TickerPlant_NSEL.tagInfoFeedNSELNOMDTouchline)i_objInfoFeedNSELNOMDTouchline;

            //     Free the unmanaged memory.
            Marshal.FreeCoTaskMem(i_Buffer);
            // The NOMD header is converted here first. Its fields are therefore already in host
            // order when they are copied across below, and they must not be converted again.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSELNOMDTouchline.InfoFeedMsgHeader);

            // The header fields are copied one by one because the two structs are different types.
            // The values are already in host order from the header conversion above.
            f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.InstrumentType = f_stInfoFeedNSELNOMDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.MsgCategory = f_stInfoFeedNSELNOMDTouchline.InfoFeedMsgHeader.MsgCategory;
            f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.MsgCode = f_stInfoFeedNSELNOMDTouchline.InfoFeedMsgHeader.MsgCode;
            // MsgLength is replaced with the marshalled size of the full touchline type. The
            // rebuilt message then reports the size of the struct it now lives in, not the size of
            // the NOMD bytes received.
            f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(f_stInfoFeedNSELTouchline.GetType());
            f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedNSELNOMDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.MsgVersion = f_stInfoFeedNSELNOMDTouchline.InfoFeedMsgHeader.MsgVersion;
            f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.SegmentId = f_stInfoFeedNSELNOMDTouchline.InfoFeedMsgHeader.SegmentId;


            // From here on the body fields are converted while being copied. The source remains
            // raw in network order, and only the target receives host-order values.
            f_stInfoFeedNSELTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSELNOMDTouchline.FTCode);
            f_stInfoFeedNSELTouchline.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedNSELNOMDTouchline.InstrumentIdentifier);

            // The byte-array fields are not byte-swapped. Each target field ends up referring to
            // the array that marshalling produced for the NOMD struct, so the two structs share
            // that array.
            f_stInfoFeedNSELTouchline.Symbol = new byte[ 21 ];
            f_stInfoFeedNSELTouchline.Symbol = f_stInfoFeedNSELNOMDTouchline.Symbol;
            f_stInfoFeedNSELTouchline.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.IdentifierOfTheUnderlying );
            f_stInfoFeedNSELTouchline.ContractExpiry = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.ContractExpiry );
            f_stInfoFeedNSELTouchline.StrikePrice = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.StrikePrice );
            f_stInfoFeedNSELTouchline.AverageTradedRate = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.AverageTradedRate );
            f_stInfoFeedNSELTouchline.LastTradedRate = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.LastTradedRate );
            f_stInfoFeedNSELTouchline.LastTradedVolume = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.LastTradedVolume );
            f_stInfoFeedNSELTouchline.OpenInterest = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.OpenInterest );
            f_stInfoFeedNSELTouchline.PreviousCloseRate = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.PreviousCloseRate );
            f_stInfoFeedNSELTouchline.QuotationSize = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.QuotationSize );
            f_stInfoFeedNSELTouchline.TotalVolumeTraded = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.TotalVolumeTraded );
            f_stInfoFeedNSELTouchline.Value = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.Value );

            // The OHLC rates are converted from the NOMD nested struct into the touchline's nested
            // struct.
            f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.OpenRate = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.InfoFeedNSELOHLC.OpenRate);
            f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.HighRate = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.InfoFeedNSELOHLC.HighRate);
            f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.LowRate = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.InfoFeedNSELOHLC.LowRate);
            f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.CloseRate  = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.InfoFeedNSELOHLC.CloseRate);

            // The NOMD layout carries a single bid and a single ask rather than arrays, so they
            // fill only level 0 of the touchline depth arrays. Levels 1 to 4 keep their previous
            // contents. The target arrays must already exist and be non-empty, or the indexed
            // write throws.
            f_stInfoFeedNSELTouchline.InfoFeedNSELBestBid[0].BidRate = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.InfoFeedNSELBestBid.BidRate);
            f_stInfoFeedNSELTouchline.InfoFeedNSELBestBid[0].BidVolume = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.InfoFeedNSELBestBid.BidVolume);
            f_stInfoFeedNSELTouchline.InfoFeedNSELBestAsk[0].AskRate = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.InfoFeedNSELBestAsk.AskRate);
            f_stInfoFeedNSELTouchline.InfoFeedNSELBestAsk[0].AskVolume = IPAddress.NetworkToHostOrder( f_stInfoFeedNSELNOMDTouchline.InfoFeedNSELBestAsk.AskVolume);
            
            // OptionType, LastTradedTime and RateUnit are text byte arrays and are taken over from
            // the NOMD struct without conversion.
            f_stInfoFeedNSELTouchline.OptionType = new byte[ 3 ];
            f_stInfoFeedNSELTouchline.OptionType = f_stInfoFeedNSELNOMDTouchline.OptionType;
            f_stInfoFeedNSELTouchline.LastTradedTime = new byte[ 26 ];
            f_stInfoFeedNSELTouchline.LastTradedTime = f_stInfoFeedNSELNOMDTouchline.LastTradedTime;
            
            f_stInfoFeedNSELTouchline.RateUnit = new byte[ 21 ];
            f_stInfoFeedNSELTouchline.RateUnit = f_stInfoFeedNSELNOMDTouchline.RateUnit;
            // The result is returned through f_stInfoFeedNSELTouchline. The return value is 0
            // whenever the method completes.
            return 0;
        }
        #endregion

        #endregion

        #region NSE

        #region NSE_EQ_Indicator
        /// <summary>
        /// Decodes an NSE equity indicator response. The header and the fixed fields are converted
        /// first, and then only the first NoOfRecords entries of the NSEEQIndicatorValues array are
        /// converted.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_NSE.tagInfoFeedNSEEQIndicatorResponseMsg f_stInfoFeedNSEEQIndicatorResponseMsg)
        {
            //     Allocate an unmanaged array to hold the structure.
            int i_nStructSize = Marshal.SizeOf(f_stInfoFeedNSEEQIndicatorResponseMsg);
            // The buffer matches the marshalled size of the response struct, including the full
            // values array, whatever number of records the message says it carries.
            System.IntPtr i_Buffer = Marshal.AllocCoTaskMem(i_nStructSize);
            Marshal.Copy(new byte[i_nStructSize], 0, i_Buffer, i_nStructSize);

            //     Copy the array to unmanaged memory.
            Marshal.Copy(f_btMessage, 0, i_Buffer, Math.Min(f_nMessageLen, i_nStructSize));

            //     Create new instance of System.ValueType.
            object i_objInfoFeedNSEEQIndicatorResponseMsg = Activator.CreateInstance(f_stInfoFeedNSEEQIndicatorResponseMsg.GetType());

            //     Create another object. Marshal the data from the
            //     unmanaged memory block to the 
            //     managed object.
            i_objInfoFeedNSEEQIndicatorResponseMsg = Marshal.PtrToStructure(i_Buffer, f_stInfoFeedNSEEQIndicatorResponseMsg.GetType());

            //     Copy the struct object to the local structure variable 
            f_stInfoFeedNSEEQIndicatorResponseMsg = (TickerPlant_NSE.tagInfoFeedNSEEQIndicatorResponseMsg)i_objInfoFeedNSEEQIndicatorResponseMsg;

            //     Free the unmanaged memory.
            Marshal.FreeCoTaskMem(i_Buffer);
            // The header is converted in place through the header overload.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEEQIndicatorResponseMsg.InfoFeedMsgHeader);
            f_stInfoFeedNSEEQIndicatorResponseMsg.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndicatorResponseMsg.FTCode);
            f_stInfoFeedNSEEQIndicatorResponseMsg.IndicatorType = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndicatorResponseMsg.IndicatorType);
            f_stInfoFeedNSEEQIndicatorResponseMsg.Frequency = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndicatorResponseMsg.Frequency);
            f_stInfoFeedNSEEQIndicatorResponseMsg.ReferenceTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndicatorResponseMsg.ReferenceTimeStamp);
            // NoOfRecords must be converted before it is used as the loop bound. Raw, a count of 3
            // arriving as 00 00 00 03 in a four-byte integer reads as 50331648 on a little-endian
            // host.
            f_stInfoFeedNSEEQIndicatorResponseMsg.NoOfRecords = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndicatorResponseMsg.NoOfRecords);
            // Only the records the message reports are converted, and entries past NoOfRecords
            // stay as marshalled. When NoOfRecords is zero or negative, the loop body never runs.
            for (int i_nLoopCntr = 0; i_nLoopCntr < f_stInfoFeedNSEEQIndicatorResponseMsg.NoOfRecords; i_nLoopCntr++)
            {
                // Each record's type is an integer converted with IPAddress.NetworkToHostOrder,
                // while its value goes through NetworkToHostDouble. The element is written back
                // through the array index because the elements are structs.
                f_stInfoFeedNSEEQIndicatorResponseMsg.NSEEQIndicatorValues[i_nLoopCntr].IndicatorType = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEEQIndicatorResponseMsg.NSEEQIndicatorValues[i_nLoopCntr].IndicatorType);
                f_stInfoFeedNSEEQIndicatorResponseMsg.NSEEQIndicatorValues[i_nLoopCntr].IndicatorValues = NetworkToHostDouble(f_stInfoFeedNSEEQIndicatorResponseMsg.NSEEQIndicatorValues[i_nLoopCntr].IndicatorValues);
            }
            // The caller's struct now holds the header, the fixed fields and the reported records
            // in host order.
            return 0;
        }
        #endregion

        #endregion
    }
}
