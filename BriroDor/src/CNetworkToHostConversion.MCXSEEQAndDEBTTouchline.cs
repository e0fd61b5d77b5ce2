/*
 * Turns raw feed byte buffers into two touchline structures, one for equity and one for debt, and
 * converts each multi-byte numeric field from network (big-endian) order to host order. Each
 * overload copies the message into zero-filled unmanaged memory sized to its structure and
 * marshals that memory into the caller's struct. It then frees the memory and converts the fields
 * one by one: the nested header through the header overload, integers through
 * IPAddress.NetworkToHostOrder, and doubles through NetworkToHostDouble. The debt overload also
 * converts a yield at every depth level.
 */
#region USING DIRECTIVES

using System.Net;
using System.Runtime.InteropServices;
using TickerPlant_MCX_SE;

#endregion

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        /// <summary>
        /// Fills the caller's struct in place through ref. If f_nMessageLen is smaller than the
        /// structure, the missing tail stays zero. For example, with a 200-byte structure and a
        /// 150-byte message, the last 50 bytes read as zero. Bytes beyond the structure size are
        /// ignored.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedMCXSEEQTouchline f_stInfoFeedMCXSEEQTouchline)
        {
            // The unmanaged marshalled size, not the managed size, sets how many bytes are copied
            // and read back.
            int nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(new tagInfoFeedMCXSEEQTouchline());
            System.IntPtr pt = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(nStructSize);
            // AllocCoTaskMem does not clear the block. Zeroing it first keeps a short message from
            // leaving leftover memory in the unfilled fields.
            System.Runtime.InteropServices.Marshal.Copy(new byte[nStructSize], 0, pt, nStructSize);
            // The Min call caps the copy at the structure size. Marshal.Copy throws if f_btMessage
            // holds fewer than the requested number of bytes, so the caller must pass a length
            // that fits the array.
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, pt, System.Math.Min(f_nMessageLen, nStructSize));
            object obj = System.Activator.CreateInstance(f_stInfoFeedMCXSEEQTouchline.GetType());
            // PtrToStructure builds a new boxed value from the unmanaged bytes, laid out by the
            // structure's marshalling attributes.
            obj = System.Runtime.InteropServices.Marshal.PtrToStructure(pt, f_stInfoFeedMCXSEEQTouchline.GetType());
            f_stInfoFeedMCXSEEQTouchline = (tagInfoFeedMCXSEEQTouchline)obj;
            // The structure now holds its own values, so the unmanaged block can be released here.
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pt);

            // The header is converted in place through ref, so its fields are swapped inside the
            // caller's struct.
            ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSEEQTouchline.InfoFeedMsgHeader);
            // The NetworkToHostOrder overload is chosen by field type (short, int or long). On a
            // little-endian host it reverses the bytes. For example, an int sent as 00 00 00 64 is
            // read as 0x64000000 and becomes 100 after the swap.
            f_stInfoFeedMCXSEEQTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQTouchline.FTCode);
            f_stInfoFeedMCXSEEQTouchline.UniqueIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQTouchline.UniqueIdentifier);
            f_stInfoFeedMCXSEEQTouchline.MarketType = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQTouchline.MarketType);
            f_stInfoFeedMCXSEEQTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQTouchline.LTP);
            f_stInfoFeedMCXSEEQTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQTouchline.LTQ);
            f_stInfoFeedMCXSEEQTouchline.ATP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQTouchline.ATP);
            f_stInfoFeedMCXSEEQTouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQTouchline.TTQ);
            // IPAddress has no double overload, so floating-point fields go through
            // NetworkToHostDouble.
            f_stInfoFeedMCXSEEQTouchline.Value = NetworkToHostDouble(f_stInfoFeedMCXSEEQTouchline.Value);
            f_stInfoFeedMCXSEEQTouchline.QL = NetworkToHostDouble(f_stInfoFeedMCXSEEQTouchline.QL);
            f_stInfoFeedMCXSEEQTouchline.PCP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQTouchline.PCP);
            f_stInfoFeedMCXSEEQTouchline.TBQ = NetworkToHostDouble(f_stInfoFeedMCXSEEQTouchline.TBQ);
            f_stInfoFeedMCXSEEQTouchline.TSQ = NetworkToHostDouble(f_stInfoFeedMCXSEEQTouchline.TSQ);
            f_stInfoFeedMCXSEEQTouchline.NumberOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQTouchline.NumberOfTrades);

            // The nested OHLC struct is reached through the ref parameter's field path, so each
            // assignment updates the caller's copy rather than a temporary.
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.OpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.OpenPrice);
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.HighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.HighPrice);
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.LowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.LowPrice);
            f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQOHLC.ClosePrice);

            // Five depth levels are converted. Indexing an array element of struct type yields a
            // variable, so each price and quantity is swapped in place.
            for (int i = 0; i < 5; i++)
            {
                f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQBuy[i].BuyPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQBuy[i].BuyPrice);
                f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQBuy[i].BuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQBuy[i].BuyQty);
            }
            for (int i = 0; i < 5; i++)
            {
                f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQSell[i].SellPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQSell[i].SellPrice);
                f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQSell[i].SellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQTouchline.InfoFeedMCXSEEQSell[i].SellQty);
            }            
            // Only 0 is returned; a too-short message is not reported as an error.
            return 0;
        }


        // MCX-SX Feed

        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedMCXSEDEBTTouchline f_stInfoFeedMCXSEDEBTTouchline)
        {
            // Same marshalling sequence as the equity overload, sized to the debt structure.
            int nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(new tagInfoFeedMCXSEDEBTTouchline());
            System.IntPtr pt = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(nStructSize);
            // Zero-fills the block so fields past a short message stay zero.
            System.Runtime.InteropServices.Marshal.Copy(new byte[nStructSize], 0, pt, nStructSize);
            // Copies at most the structure size; the array must hold f_nMessageLen bytes.
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, pt, System.Math.Min(f_nMessageLen, nStructSize));
            object obj = System.Activator.CreateInstance(f_stInfoFeedMCXSEDEBTTouchline.GetType());
            obj = System.Runtime.InteropServices.Marshal.PtrToStructure(pt, f_stInfoFeedMCXSEDEBTTouchline.GetType());
            f_stInfoFeedMCXSEDEBTTouchline = (tagInfoFeedMCXSEDEBTTouchline)obj;
            // Released only after the structure has taken its own copy of the values.
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pt);

            // The header is converted through the same header overload as the equity message.
            ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMsgHeader);
            f_stInfoFeedMCXSEDEBTTouchline.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.FTCode);
            // Unlike the equity message, this message's converted fields include no market type.
            f_stInfoFeedMCXSEDEBTTouchline.UniqueInstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.UniqueInstrumentIdentifier);
            f_stInfoFeedMCXSEDEBTTouchline.LTP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.LTP);
            f_stInfoFeedMCXSEDEBTTouchline.LTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.LTQ);
            f_stInfoFeedMCXSEDEBTTouchline.ATP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.ATP);
            f_stInfoFeedMCXSEDEBTTouchline.TTQ = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.TTQ);
            f_stInfoFeedMCXSEDEBTTouchline.Value = NetworkToHostDouble(f_stInfoFeedMCXSEDEBTTouchline.Value);
            f_stInfoFeedMCXSEDEBTTouchline.QL = NetworkToHostDouble(f_stInfoFeedMCXSEDEBTTouchline.QL);
            f_stInfoFeedMCXSEDEBTTouchline.PCP = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.PCP);
            f_stInfoFeedMCXSEDEBTTouchline.TBQ = NetworkToHostDouble(f_stInfoFeedMCXSEDEBTTouchline.TBQ);
            f_stInfoFeedMCXSEDEBTTouchline.TSQ = NetworkToHostDouble(f_stInfoFeedMCXSEDEBTTouchline.TSQ);
            f_stInfoFeedMCXSEDEBTTouchline.NumberOfTrades = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.NumberOfTrades);

            // These OHLC fields carry an m_n prefix, unlike the equity OHLC fields, so changes to
            // either structure must be mirrored here by name.
            f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTOHLC.m_nOpenPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTOHLC.m_nOpenPrice);
            f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTOHLC.m_nHighPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTOHLC.m_nHighPrice);
            f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTOHLC.m_nLowPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTOHLC.m_nLowPrice);
            f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTOHLC.m_nClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTOHLC.m_nClosePrice);

            // Each of the five buy levels carries a yield as well as a price and quantity. All
            // three must be swapped, or the yield reads byte-reversed on little-endian hosts.
            for (int i = 0; i < 5; i++)
            {
                f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTBuy[i].m_nBuyPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTBuy[i].m_nBuyPrice);
                f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTBuy[i].m_nBuyQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTBuy[i].m_nBuyQty);
                f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTBuy[i].m_nBuyYield = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTBuy[i].m_nBuyYield);
            }
            // The sell side mirrors the buy side, with a yield per level.
            for (int i = 0; i < 5; i++)
            {
                f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTSell[i].m_nSellPrice = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTSell[i].m_nSellPrice);
                f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTSell[i].m_nSellQty = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTSell[i].m_nSellQty);
                f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTSell[i].m_nSellYield = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDEBTTouchline.InfoFeedMCXSEDEBTSell[i].m_nSellYield);
            }
            // The result is always 0, whatever the message length.
            return 0;
        }

    }
}
