/*
 * Turns feed messages received in network (big-endian) byte order into host-order values. The
 * byte-array overloads copy the raw message into a zeroed unmanaged block the size of the target
 * struct, marshal it into that struct, and then byte-swap its multi-byte numeric fields in place
 * through IPAddress.NetworkToHostOrder. Each of those overloads first calls the header overload,
 * which also shifts the timestamp by a fixed offset. NetworkToHostDouble handles doubles
 * separately by reversing their eight bytes. Every conversion method returns 0.
 */
using System;
using System.Text;
using System.Net;
using System.Runtime.InteropServices;
using System.Data;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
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
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    internal partial class CNetworkToHostConversion
    {
        public double NetworkToHostDouble(double fnInput)
        {
            double fnOutput;
            Byte[] byInBytes = new Byte[8];
            Byte[] bOutBytes = new Byte[8];

            // GetBytes returns the double's bytes in memory order, which is still the order they
            // arrived in from the wire. Example: 1.0 sent big-endian arrives as 3F F0 00 00 00 00
            // 00 00.
            byInBytes = BitConverter.GetBytes(fnInput);
            bOutBytes[0] = byInBytes[7];
            bOutBytes[1] = byInBytes[6];
            bOutBytes[2] = byInBytes[5];
            bOutBytes[3] = byInBytes[4];
            bOutBytes[4] = byInBytes[3];
            bOutBytes[5] = byInBytes[2];
            bOutBytes[6] = byInBytes[1];
            bOutBytes[7] = byInBytes[0];
            fnOutput = BitConverter.ToDouble(bOutBytes, 0);
            return fnOutput;
        }


        public short ConvertNetworkToHostMsg(ref tagInfoFeedMsgHeader f_stInfoFeedMsgHeader)
        {
            // The header is converted field by field in place through the ref parameter. Each
            // field's own type picks the matching NetworkToHostOrder overload. Running this twice
            // on the same header would swap the fields back and add the offset again, so each
            // header must pass through here once.
            f_stInfoFeedMsgHeader.InstrumentType = IPAddress.NetworkToHostOrder(f_stInfoFeedMsgHeader.InstrumentType);
            f_stInfoFeedMsgHeader.MsgCategory = IPAddress.NetworkToHostOrder(f_stInfoFeedMsgHeader.MsgCategory);
            f_stInfoFeedMsgHeader.MsgCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMsgHeader.MsgCode);
            f_stInfoFeedMsgHeader.MsgLength = IPAddress.NetworkToHostOrder(f_stInfoFeedMsgHeader.MsgLength);
            f_stInfoFeedMsgHeader.MsgTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedMsgHeader.MsgTimeStamp);
            // The offset is added only after the swap, because adding it to the still-swapped
            // value would give a meaningless result.
            f_stInfoFeedMsgHeader.MsgTimeStamp = f_stInfoFeedMsgHeader.MsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedMsgHeader.SegmentId = IPAddress.NetworkToHostOrder(f_stInfoFeedMsgHeader.SegmentId);
            return 0;
        }

        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagLBSUserLogonResponse f_stLBSUserLogonResponse)
        {
            // The marshalled size of the struct sets both the size of the unmanaged buffer and the
            // most bytes that will be read from the message.
            int nStructSize = Marshal.SizeOf(new tagLBSUserLogonResponse());
            IntPtr ptr = Marshal.AllocCoTaskMem(nStructSize);
            // AllocCoTaskMem does not clear the memory it returns, so the block is zeroed first.
            // Fields that a short message does not reach then read as zero rather than leftover
            // data.
            System.Runtime.InteropServices.Marshal.Copy(new byte[nStructSize], 0, ptr, nStructSize);
            // At most nStructSize bytes are copied. Example: a 40-byte message into a 64-byte
            // struct fills the first 40 bytes and leaves the last 24 as zero. Bytes beyond the
            // struct size are ignored.
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, ptr, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stLBSUserLogonResponse.GetType());
            // PtrToStructure builds the managed struct from the raw bytes using its marshalling
            // layout, so every numeric field still holds network byte order at this point.
            obj = Marshal.PtrToStructure(ptr, f_stLBSUserLogonResponse.GetType());
            f_stLBSUserLogonResponse = (tagLBSUserLogonResponse)obj;
            // The unmanaged block is released once its contents have been copied into the managed
            // struct.
            Marshal.FreeCoTaskMem(ptr);


            // The header nested inside the response is converted through the shared header
            // overload, so its timestamp offset is applied here too.
            ConvertNetworkToHostMsg(ref f_stLBSUserLogonResponse.InfoFeedMsgHeader);
            // Only these two fields beyond the header are swapped. Any other multi-byte field in
            // the struct keeps the byte order it arrived in.
            f_stLBSUserLogonResponse.ErrorCode = IPAddress.NetworkToHostOrder(f_stLBSUserLogonResponse.ErrorCode);
            f_stLBSUserLogonResponse.ServerPortNo = IPAddress.NetworkToHostOrder(f_stLBSUserLogonResponse.ServerPortNo);

            return 0;
        }

        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagAdminClientMessage f_stAdminClientMessage)
        {
            int nStructSize = Marshal.SizeOf(new tagAdminClientMessage());
            IntPtr ptr = Marshal.AllocCoTaskMem(nStructSize);
            System.Runtime.InteropServices.Marshal.Copy(new byte[nStructSize], 0, ptr, nStructSize);
            // The same zero-fill and bounded-copy steps apply here, so a short admin message
            // leaves its trailing fields at zero.
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, ptr, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stAdminClientMessage.GetType());
            obj = Marshal.PtrToStructure(ptr, f_stAdminClientMessage.GetType());
            f_stAdminClientMessage = (tagAdminClientMessage)obj;
            Marshal.FreeCoTaskMem(ptr);


            // For admin messages only the header is byte-swapped. The rest of the struct is handed
            // back exactly as it was marshalled.
            ConvertNetworkToHostMsg(ref f_stAdminClientMessage.InfoFeedMsgHeader);
            return 0;
        }

        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedBSEEQMarketPictureInfo f_stInfoFeedBSEEQMarketPictureInfo)
        {
            int nStructSize = Marshal.SizeOf(new tagInfoFeedBSEEQMarketPictureInfo());
            IntPtr ptr = Marshal.AllocCoTaskMem(nStructSize);
            System.Runtime.InteropServices.Marshal.Copy(new byte[nStructSize], 0, ptr, nStructSize);
            // The copy is again limited to the smaller of the message length and the struct size,
            // so an oversized packet cannot write past the buffer.
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, ptr, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedBSEEQMarketPictureInfo.GetType());
            obj = Marshal.PtrToStructure(ptr, f_stInfoFeedBSEEQMarketPictureInfo.GetType());
            f_stInfoFeedBSEEQMarketPictureInfo = (tagInfoFeedBSEEQMarketPictureInfo)obj;
            Marshal.FreeCoTaskMem(ptr);

            int nRows = 0;

            // The header is converted before the body fields, as in the other overloads.
            ConvertNetworkToHostMsg(ref f_stInfoFeedBSEEQMarketPictureInfo.InfoFeedMsgHeader);

            // Each scalar field of the market picture is swapped on its own. A numeric field added
            // to this struct stays in network order unless a line for it is added here.
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.FTCode);
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LastTradeQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LastTradeQty);
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LastTradeRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LastTradeRate);
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LowerCircuitLimit = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.LowerCircuitLimit);
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.NoOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.NoOfTrades);
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.ScripCode = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.ScripCode);
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TotalBuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TotalBuyQty);
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TotalSellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TotalSellQty);
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradedValue = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradedValue);
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradedVolume = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.TradedVolume);
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.UpperCircuitLimit = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.UpperCircuitLimit);
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.WeightedAverage = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.WeightedAverage);

            // Five rows of best buy and sell levels are converted. BestBuySell must hold at least
            // five elements after marshalling, or this loop throws IndexOutOfRangeException.
            for (nRows = 0; nRows < 5; nRows++)
            {
                // Quantity and rate are swapped for both the buy and the sell side of each row.
                f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[nRows].BuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[nRows].BuyQty);
                f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[nRows].BuyRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[nRows].BuyRate);
                f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[nRows].SellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[nRows].SellQty);
                f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[nRows].SellRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.BestBuySell[nRows].SellRate);
            }

            // The open, high, low and close rates sit in a nested struct, so each one is swapped
            // through its full member path.
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.CloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.CloseRate);
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.HighRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.HighRate);
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.LowRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.LowRate);
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.OpenRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.InfoFeedBSEOHLC.OpenRate);

            // The previous close is swapped last, after the nested OHLC block.
            f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.PreviousCloseRate = IPAddress.NetworkToHostOrder(f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.PreviousCloseRate);

            // The method returns 0 whatever the message holds, so callers cannot use the return
            // value to spot a truncated or malformed message.
            return 0;
        }
    }
}
