/*
 * Turns raw feed bytes into indicator-response and additional-info structures whose multi-byte
 * fields are in host byte order. Each overload copies the bytes into a zero-filled unmanaged
 * buffer the size of the target's marshaled layout, unmarshals that buffer into the caller's
 * struct, and frees it. It then converts the header in place through the header overload, followed
 * by the body fields. The indicator overloads swap the record count before walking the record
 * array, bounded by both that count and the array's length, and swap each entry's type and double
 * value. None of them reports failure through its return value, which is 0 whenever the method
 * completes.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
namespace BriroDor
{
    partial class CNetworkToHostConversion
    {

        #region Indicator Network To Host

        /// <summary>
        /// Fills the caller's equity indicator struct from the first f_nMessageLen bytes of
        /// f_btMessage and converts it in place, replacing whatever the caller passed in.
        /// f_btMessage must be non-null and hold at least Math.Min(f_nMessageLen, layout size)
        /// bytes, and f_nMessageLen must not be negative, or Marshal.Copy throws before anything is
        /// unmarshaled.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_MCX_SE.tagInfoFeedMCXSEEQIndicatorResponseMsg f_stInfoFeedMCXSEEQIndicatorResponseMsg)
        {
            // Marshal.SizeOf on a fresh instance gives the unmanaged layout size, not the managed
            // size. It sets both the buffer size and the largest number of message bytes that will
            // be read.
            int nStructSize = Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEEQIndicatorResponseMsg());
            IntPtr p_ptrMsg = Marshal.AllocCoTaskMem(nStructSize);
            // The buffer is zeroed first because AllocCoTaskMem leaves its contents undefined. For
            // example, with a 40-byte message and a 100-byte layout, bytes 40 to 99 then unmarshal
            // as zeros instead of leftover memory.
            Marshal.Copy(new Byte[nStructSize], 0, p_ptrMsg, nStructSize);
            // Math.Min caps the copy at the buffer size, so a message longer than the layout is
            // truncated and its trailing bytes are ignored rather than written past the buffer.
            Marshal.Copy(f_btMessage, 0, p_ptrMsg, Math.Min(f_nMessageLen, nStructSize));
            System.Object tmpOb = System.Activator.CreateInstance(f_stInfoFeedMCXSEEQIndicatorResponseMsg.GetType());
            // PtrToStructure builds a new boxed struct from the buffer bytes, and the next line
            // unboxes it into the ref parameter.
            tmpOb = Marshal.PtrToStructure(p_ptrMsg, f_stInfoFeedMCXSEEQIndicatorResponseMsg.GetType());
            f_stInfoFeedMCXSEEQIndicatorResponseMsg = (TickerPlant_MCX_SE.tagInfoFeedMCXSEEQIndicatorResponseMsg)tmpOb;
            // Freeing is safe at this point because the unmarshaled struct is a managed copy.
            // Every later step touches only managed fields, so moving the free earlier than
            // PtrToStructure would read released memory.
            Marshal.FreeCoTaskMem(p_ptrMsg);

            // The header is converted in place by the overload that takes it by ref. Each field
            // must be swapped exactly once, since a second swap would restore network order.
            ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSEEQIndicatorResponseMsg.InfoFeedMsgHeader);
            // NetworkToHostOrder reverses the bytes on a little-endian host and leaves them
            // unchanged on a big-endian one. For example, a big-endian 100 read on x86 as
            // 0x64000000 comes back as 100. The cast selects the Int32 overload, so exactly four
            // bytes are swapped.
            f_stInfoFeedMCXSEEQIndicatorResponseMsg.FTCode = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedMCXSEEQIndicatorResponseMsg.FTCode);
            // Fields without a cast are swapped by the NetworkToHostOrder overload that matches
            // their declared integer width.
            f_stInfoFeedMCXSEEQIndicatorResponseMsg.MarketType = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndicatorResponseMsg.MarketType);
            f_stInfoFeedMCXSEEQIndicatorResponseMsg.IndicatorType = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndicatorResponseMsg.IndicatorType);
            f_stInfoFeedMCXSEEQIndicatorResponseMsg.Frequency = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndicatorResponseMsg.Frequency);
            f_stInfoFeedMCXSEEQIndicatorResponseMsg.ReferenceTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndicatorResponseMsg.ReferenceTimeStamp);
            // NoOfRecords must be swapped before the loop because it is the loop bound. Left in
            // network order, a count of 3 would read as 50331648 on a little-endian host.
            f_stInfoFeedMCXSEEQIndicatorResponseMsg.NoOfRecords = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndicatorResponseMsg.NoOfRecords);
            // The second bound keeps the index inside the unmarshaled array when the count exceeds
            // its capacity. A zero or negative count skips the loop entirely, and entries past the
            // count stay in network order.
            for (int i = 0; i < f_stInfoFeedMCXSEEQIndicatorResponseMsg.NoOfRecords && i < f_stInfoFeedMCXSEEQIndicatorResponseMsg.IndicatorValues.Length; i++)
            {
                f_stInfoFeedMCXSEEQIndicatorResponseMsg.IndicatorValues[i].IndicatorType = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEEQIndicatorResponseMsg.IndicatorValues[i].IndicatorType);
                // Each record's double value goes through NetworkToHostDouble because
                // IPAddress.NetworkToHostOrder has only integer overloads.
                f_stInfoFeedMCXSEEQIndicatorResponseMsg.IndicatorValues[i].IndicatorValues = NetworkToHostDouble(f_stInfoFeedMCXSEEQIndicatorResponseMsg.IndicatorValues[i].IndicatorValues);
            }
            // 0 is returned on every path that completes; errors appear only as exceptions from
            // the calls above.
            return 0;
        }

        /// <summary>
        /// Derivative indicator variant using the same copy, unmarshal, free and swap sequence. In
        /// place of the equity market type, its body swaps the underlying identifier, expiry date
        /// and strike price before the common indicator fields.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVIndicatorResponseMsg f_stInfoFeedMCXSEDERVIndicatorResponseMsg)
        {
            int nStructSize = Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVIndicatorResponseMsg());
            IntPtr p_ptrMsg = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, p_ptrMsg, nStructSize);
            // The same size precondition holds here: f_btMessage must contain at least
            // Math.Min(f_nMessageLen, nStructSize) bytes, or Marshal.Copy throws.
            Marshal.Copy(f_btMessage, 0, p_ptrMsg, Math.Min(f_nMessageLen, nStructSize));
            System.Object tmpOb = System.Activator.CreateInstance(f_stInfoFeedMCXSEDERVIndicatorResponseMsg.GetType());
            tmpOb = Marshal.PtrToStructure(p_ptrMsg, f_stInfoFeedMCXSEDERVIndicatorResponseMsg.GetType());
            f_stInfoFeedMCXSEDERVIndicatorResponseMsg = (TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVIndicatorResponseMsg)tmpOb;
            Marshal.FreeCoTaskMem(p_ptrMsg);

            ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSEDERVIndicatorResponseMsg.InfoFeedMsgHeader);
            f_stInfoFeedMCXSEDERVIndicatorResponseMsg.FTCode = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedMCXSEDERVIndicatorResponseMsg.FTCode);
            // The identifier, expiry and strike are each swapped as four-byte values through the
            // Int32 cast. A field left off this list stays in network order.
            f_stInfoFeedMCXSEDERVIndicatorResponseMsg.UnderlyingUniqueIdentifier = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedMCXSEDERVIndicatorResponseMsg.UnderlyingUniqueIdentifier);
            f_stInfoFeedMCXSEDERVIndicatorResponseMsg.ExpiryDate = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedMCXSEDERVIndicatorResponseMsg.ExpiryDate);
            f_stInfoFeedMCXSEDERVIndicatorResponseMsg.StrikePrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedMCXSEDERVIndicatorResponseMsg.StrikePrice);
            f_stInfoFeedMCXSEDERVIndicatorResponseMsg.IndicatorType = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVIndicatorResponseMsg.IndicatorType);
            f_stInfoFeedMCXSEDERVIndicatorResponseMsg.Frequency = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVIndicatorResponseMsg.Frequency);
            f_stInfoFeedMCXSEDERVIndicatorResponseMsg.ReferenceTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVIndicatorResponseMsg.ReferenceTimeStamp);
            // This is swapped ahead of the loop for the same reason as in the equity overload: the
            // loop compares against it.
            f_stInfoFeedMCXSEDERVIndicatorResponseMsg.NoOfRecords = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVIndicatorResponseMsg.NoOfRecords);
            // The records live in MCXSEDERVIndicatorValues here. Its Length caps the walk when the
            // count claims more records than the array holds.
            for (int i = 0; i < f_stInfoFeedMCXSEDERVIndicatorResponseMsg.NoOfRecords && i < f_stInfoFeedMCXSEDERVIndicatorResponseMsg.MCXSEDERVIndicatorValues.Length; i++)
            {
                f_stInfoFeedMCXSEDERVIndicatorResponseMsg.MCXSEDERVIndicatorValues[i].IndicatorType = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEDERVIndicatorResponseMsg.MCXSEDERVIndicatorValues[i].IndicatorType);
                // Each entry's IndicatorValues is a double and is converted through
                // NetworkToHostDouble, while its IndicatorType uses the integer overload above.
                f_stInfoFeedMCXSEDERVIndicatorResponseMsg.MCXSEDERVIndicatorValues[i].IndicatorValues = NetworkToHostDouble(f_stInfoFeedMCXSEDERVIndicatorResponseMsg.MCXSEDERVIndicatorValues[i].IndicatorValues);
            }
            return 0;
        }

        /// <summary>
        /// Converts the MCX FAO indicator response. Beyond the fields common to all indicator
        /// overloads, it swaps IdentifierOfTheUnderlying, the expiry date and the strike price,
        /// then the MCXFAOIndicatorValues records.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_MCX.tagInfoFeedMCXFAOIndicatorResponseMsg f_stInfoFeedMCXFAOIndicatorResponseMsg)
        {
            // This overload uses the same layout-size copy, unmarshal, free and swap order,
            // applied to the LorvaDex_MCX structure.
            int nStructSize = Marshal.SizeOf(new TickerPlant_MCX.tagInfoFeedMCXFAOIndicatorResponseMsg());
            IntPtr p_ptrMsg = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, p_ptrMsg, nStructSize);
            // A message shorter than the layout leaves the tail of the struct zeroed. A swapped
            // zero is still zero, so those fields read as 0 after conversion.
            Marshal.Copy(f_btMessage, 0, p_ptrMsg, Math.Min(f_nMessageLen, nStructSize));
            System.Object tmpOb = System.Activator.CreateInstance(f_stInfoFeedMCXFAOIndicatorResponseMsg.GetType());
            tmpOb = Marshal.PtrToStructure(p_ptrMsg, f_stInfoFeedMCXFAOIndicatorResponseMsg.GetType());
            f_stInfoFeedMCXFAOIndicatorResponseMsg = (TickerPlant_MCX.tagInfoFeedMCXFAOIndicatorResponseMsg)tmpOb;
            Marshal.FreeCoTaskMem(p_ptrMsg);

            ConvertNetworkToHostMsg(ref f_stInfoFeedMCXFAOIndicatorResponseMsg.InfoFeedMsgHeader);
            f_stInfoFeedMCXFAOIndicatorResponseMsg.FTCode = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedMCXFAOIndicatorResponseMsg.FTCode);
            f_stInfoFeedMCXFAOIndicatorResponseMsg.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedMCXFAOIndicatorResponseMsg.IdentifierOfTheUnderlying);
            f_stInfoFeedMCXFAOIndicatorResponseMsg.ExpiryDate = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedMCXFAOIndicatorResponseMsg.ExpiryDate);
            f_stInfoFeedMCXFAOIndicatorResponseMsg.StrikePrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedMCXFAOIndicatorResponseMsg.StrikePrice);
            f_stInfoFeedMCXFAOIndicatorResponseMsg.IndicatorType = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOIndicatorResponseMsg.IndicatorType);
            f_stInfoFeedMCXFAOIndicatorResponseMsg.Frequency = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOIndicatorResponseMsg.Frequency);
            f_stInfoFeedMCXFAOIndicatorResponseMsg.ReferenceTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOIndicatorResponseMsg.ReferenceTimeStamp);
            f_stInfoFeedMCXFAOIndicatorResponseMsg.NoOfRecords = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOIndicatorResponseMsg.NoOfRecords);
            // Both bounds apply as in the other indicator overloads: the smaller of the count and
            // the array length decides how many entries are converted.
            for (int i = 0; i < f_stInfoFeedMCXFAOIndicatorResponseMsg.NoOfRecords && i < f_stInfoFeedMCXFAOIndicatorResponseMsg.MCXFAOIndicatorValues.Length; i++)
            {
                f_stInfoFeedMCXFAOIndicatorResponseMsg.MCXFAOIndicatorValues[i].IndicatorType = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXFAOIndicatorResponseMsg.MCXFAOIndicatorValues[i].IndicatorType);
                f_stInfoFeedMCXFAOIndicatorResponseMsg.MCXFAOIndicatorValues[i].IndicatorValues = NetworkToHostDouble(f_stInfoFeedMCXFAOIndicatorResponseMsg.MCXFAOIndicatorValues[i].IndicatorValues);
            }
            return 0;
        }

        /// <summary>
        /// NSE FAO variant with no underlying-identifier field: only FTCode, the expiry date and
        /// the strike price precede the common indicator fields.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_NSE.tagInfoFeedNSEFAOIndicatorResponseMsg f_stInfoFeedNSEFAOIndicatorResponseMsg)
        {
            int nStructSize = Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEFAOIndicatorResponseMsg());
            IntPtr p_ptrMsg = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, p_ptrMsg, nStructSize);
            Marshal.Copy(f_btMessage, 0, p_ptrMsg, Math.Min(f_nMessageLen, nStructSize));
            System.Object tmpOb = System.Activator.CreateInstance(f_stInfoFeedNSEFAOIndicatorResponseMsg.GetType());
            tmpOb = Marshal.PtrToStructure(p_ptrMsg, f_stInfoFeedNSEFAOIndicatorResponseMsg.GetType());
            f_stInfoFeedNSEFAOIndicatorResponseMsg = (TickerPlant_NSE.tagInfoFeedNSEFAOIndicatorResponseMsg)tmpOb;
            Marshal.FreeCoTaskMem(p_ptrMsg);
            // The header conversion follows the free directly, which is fine because the header is
            // already part of the managed copy.
            ConvertNetworkToHostMsg(ref f_stInfoFeedNSEFAOIndicatorResponseMsg.InfoFeedMsgHeader);
            f_stInfoFeedNSEFAOIndicatorResponseMsg.FTCode = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedNSEFAOIndicatorResponseMsg.FTCode);
            f_stInfoFeedNSEFAOIndicatorResponseMsg.ExpiryDate = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedNSEFAOIndicatorResponseMsg.ExpiryDate);
            f_stInfoFeedNSEFAOIndicatorResponseMsg.StrikePrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedNSEFAOIndicatorResponseMsg.StrikePrice);
            f_stInfoFeedNSEFAOIndicatorResponseMsg.IndicatorType = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOIndicatorResponseMsg.IndicatorType);
            f_stInfoFeedNSEFAOIndicatorResponseMsg.Frequency = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOIndicatorResponseMsg.Frequency);
            f_stInfoFeedNSEFAOIndicatorResponseMsg.ReferenceTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOIndicatorResponseMsg.ReferenceTimeStamp);
            // Swapped before the loop because the loop compares against it. With a raw count of 0
            // the loop does nothing, whatever the array length.
            f_stInfoFeedNSEFAOIndicatorResponseMsg.NoOfRecords = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOIndicatorResponseMsg.NoOfRecords);
            // The records live in NSEFAOIndicatorValues. Entries at or beyond the count are left
            // exactly as unmarshaled.
            for (int i = 0; i < f_stInfoFeedNSEFAOIndicatorResponseMsg.NoOfRecords && i < f_stInfoFeedNSEFAOIndicatorResponseMsg.NSEFAOIndicatorValues.Length; i++)
            {
                f_stInfoFeedNSEFAOIndicatorResponseMsg.NSEFAOIndicatorValues[i].IndicatorType = IPAddress.NetworkToHostOrder(f_stInfoFeedNSEFAOIndicatorResponseMsg.NSEFAOIndicatorValues[i].IndicatorType);
                f_stInfoFeedNSEFAOIndicatorResponseMsg.NSEFAOIndicatorValues[i].IndicatorValues = NetworkToHostDouble(f_stInfoFeedNSEFAOIndicatorResponseMsg.NSEFAOIndicatorValues[i].IndicatorValues);
            }
            return 0;
        }

        /// <summary>
        /// MCX_SE FAO variant with the same body fields as the MCX FAO overload: underlying
        /// identifier, expiry and strike, then the common fields. Its records are in
        /// MCXSEFAOIndicatorValues.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOIndicatorResponseMsg f_stInfoFeedMCXSEIndicatorResponseMsg)
        {
            int nStructSize = Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOIndicatorResponseMsg());
            IntPtr p_ptrMsg = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, p_ptrMsg, nStructSize);
            Marshal.Copy(f_btMessage, 0, p_ptrMsg, Math.Min(f_nMessageLen, nStructSize));
            System.Object tmpOb = System.Activator.CreateInstance(f_stInfoFeedMCXSEIndicatorResponseMsg.GetType());
            tmpOb = Marshal.PtrToStructure(p_ptrMsg, f_stInfoFeedMCXSEIndicatorResponseMsg.GetType());
            f_stInfoFeedMCXSEIndicatorResponseMsg = (TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOIndicatorResponseMsg)tmpOb;
            Marshal.FreeCoTaskMem(p_ptrMsg);

            ConvertNetworkToHostMsg(ref f_stInfoFeedMCXSEIndicatorResponseMsg.InfoFeedMsgHeader);
            f_stInfoFeedMCXSEIndicatorResponseMsg.FTCode = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedMCXSEIndicatorResponseMsg.FTCode);
            f_stInfoFeedMCXSEIndicatorResponseMsg.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedMCXSEIndicatorResponseMsg.IdentifierOfTheUnderlying);
            f_stInfoFeedMCXSEIndicatorResponseMsg.ExpiryDate = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedMCXSEIndicatorResponseMsg.ExpiryDate);
            f_stInfoFeedMCXSEIndicatorResponseMsg.StrikePrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedMCXSEIndicatorResponseMsg.StrikePrice);
            f_stInfoFeedMCXSEIndicatorResponseMsg.IndicatorType = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIndicatorResponseMsg.IndicatorType);
            f_stInfoFeedMCXSEIndicatorResponseMsg.Frequency = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIndicatorResponseMsg.Frequency);
            f_stInfoFeedMCXSEIndicatorResponseMsg.ReferenceTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIndicatorResponseMsg.ReferenceTimeStamp);
            // This must be converted before the loop below reads it as a bound.
            f_stInfoFeedMCXSEIndicatorResponseMsg.NoOfRecords = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIndicatorResponseMsg.NoOfRecords);
            // The array length check protects against an index out of range when the count exceeds
            // the unmarshaled array.
            for (int i = 0; i < f_stInfoFeedMCXSEIndicatorResponseMsg.NoOfRecords && i < f_stInfoFeedMCXSEIndicatorResponseMsg.MCXSEFAOIndicatorValues.Length; i++)
            {
                f_stInfoFeedMCXSEIndicatorResponseMsg.MCXSEFAOIndicatorValues[i].IndicatorType = IPAddress.NetworkToHostOrder(f_stInfoFeedMCXSEIndicatorResponseMsg.MCXSEFAOIndicatorValues[i].IndicatorType);
                f_stInfoFeedMCXSEIndicatorResponseMsg.MCXSEFAOIndicatorValues[i].IndicatorValues = NetworkToHostDouble(f_stInfoFeedMCXSEIndicatorResponseMsg.MCXSEFAOIndicatorValues[i].IndicatorValues);
            }
            return 0;
        }

        /// <summary>
        /// NCX FAO variant whose body swaps FTCode, the expiry date and the strike price before the
        /// common fields, then walks NCXFAOIndicatorValues.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_NCX.tagInfoFeedNCXFAOIndicatorResponseMsg f_stInfoFeedNCXIndicatorResponseMsg)
        {
            int nStructSize = Marshal.SizeOf(new TickerPlant_NCX.tagInfoFeedNCXFAOIndicatorResponseMsg());
            IntPtr p_ptrMsg = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, p_ptrMsg, nStructSize);
            Marshal.Copy(f_btMessage, 0, p_ptrMsg, Math.Min(f_nMessageLen, nStructSize));
            System.Object tmpOb = System.Activator.CreateInstance(f_stInfoFeedNCXIndicatorResponseMsg.GetType());
            tmpOb = Marshal.PtrToStructure(p_ptrMsg, f_stInfoFeedNCXIndicatorResponseMsg.GetType());
            f_stInfoFeedNCXIndicatorResponseMsg = (TickerPlant_NCX.tagInfoFeedNCXFAOIndicatorResponseMsg)tmpOb;
            // The buffer is released as soon as the managed copy exists. Every field conversion
            // below works on that copy.
            Marshal.FreeCoTaskMem(p_ptrMsg);

            ConvertNetworkToHostMsg(ref f_stInfoFeedNCXIndicatorResponseMsg.InfoFeedMsgHeader);
            f_stInfoFeedNCXIndicatorResponseMsg.FTCode = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedNCXIndicatorResponseMsg.FTCode);
            f_stInfoFeedNCXIndicatorResponseMsg.ExpiryDate = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedNCXIndicatorResponseMsg.ExpiryDate);
            f_stInfoFeedNCXIndicatorResponseMsg.StrikePrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedNCXIndicatorResponseMsg.StrikePrice);
            f_stInfoFeedNCXIndicatorResponseMsg.IndicatorType = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIndicatorResponseMsg.IndicatorType);
            f_stInfoFeedNCXIndicatorResponseMsg.Frequency = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIndicatorResponseMsg.Frequency);
            f_stInfoFeedNCXIndicatorResponseMsg.ReferenceTimeStamp = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIndicatorResponseMsg.ReferenceTimeStamp);
            // This is swapped before use as the loop bound, as in every indicator overload here.
            f_stInfoFeedNCXIndicatorResponseMsg.NoOfRecords = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIndicatorResponseMsg.NoOfRecords);
            // Bounded by both the count and the array length, so a count larger than the array
            // converts only the entries that exist.
            for (int i = 0; i < f_stInfoFeedNCXIndicatorResponseMsg.NoOfRecords && i < f_stInfoFeedNCXIndicatorResponseMsg.NCXFAOIndicatorValues.Length; i++)
            {
                f_stInfoFeedNCXIndicatorResponseMsg.NCXFAOIndicatorValues[i].IndicatorType = IPAddress.NetworkToHostOrder(f_stInfoFeedNCXIndicatorResponseMsg.NCXFAOIndicatorValues[i].IndicatorType);
                f_stInfoFeedNCXIndicatorResponseMsg.NCXFAOIndicatorValues[i].IndicatorValues = NetworkToHostDouble(f_stInfoFeedNCXIndicatorResponseMsg.NCXFAOIndicatorValues[i].IndicatorValues);
            }
            return 0;
        }

        /// <summary>
        /// Converts the BSEINX additional-info struct. It has no record count or array, so there is
        /// no loop: after the header, each body field is swapped individually. All fields but one
        /// go through the Int32 overload; PrevTotalTradeValue is the only one passed to
        /// NetworkToHostDouble.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_BSEINX.tagInfoFeedBSEINXAdditionalInfo f_stInfoFeedBSEINXAdditionalInfo)
        {
            int nStructSize = Marshal.SizeOf(new TickerPlant_BSEINX.tagInfoFeedBSEINXAdditionalInfo());
            IntPtr p_ptrMsg = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new Byte[nStructSize], 0, p_ptrMsg, nStructSize);
            Marshal.Copy(f_btMessage, 0, p_ptrMsg, Math.Min(f_nMessageLen, nStructSize));
            System.Object tmpOb = System.Activator.CreateInstance(f_stInfoFeedBSEINXAdditionalInfo.GetType());
            tmpOb = Marshal.PtrToStructure(p_ptrMsg, f_stInfoFeedBSEINXAdditionalInfo.GetType());
            f_stInfoFeedBSEINXAdditionalInfo = (TickerPlant_BSEINX.tagInfoFeedBSEINXAdditionalInfo)tmpOb;
            Marshal.FreeCoTaskMem(p_ptrMsg);
            // The header is converted first, as in the indicator overloads. The body swaps that
            // follow are independent of each other, so their order does not matter.
            ConvertNetworkToHostMsg(ref f_stInfoFeedBSEINXAdditionalInfo.InfoFeedMsgHeader);
            // Adding a field to this struct means adding a swap line here, since any field not
            // listed stays in network byte order.
            f_stInfoFeedBSEINXAdditionalInfo.ContractTokenNo = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.ContractTokenNo);
            f_stInfoFeedBSEINXAdditionalInfo.FTCode = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.FTCode);
            f_stInfoFeedBSEINXAdditionalInfo.ExpiryDate = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.ExpiryDate);
            f_stInfoFeedBSEINXAdditionalInfo.StrikePrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.StrikePrice);
            f_stInfoFeedBSEINXAdditionalInfo.MonthHighPrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.MonthHighPrice);
            f_stInfoFeedBSEINXAdditionalInfo.MonthLowPrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.MonthLowPrice);
            f_stInfoFeedBSEINXAdditionalInfo.PrevATP = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.PrevATP);
            f_stInfoFeedBSEINXAdditionalInfo.PrevClosePrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.PrevClosePrice);
            f_stInfoFeedBSEINXAdditionalInfo.PrevLowPrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.PrevLowPrice);
            f_stInfoFeedBSEINXAdditionalInfo.PrevLTP = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.PrevLTP);
            f_stInfoFeedBSEINXAdditionalInfo.PrevNoOfTrades = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.PrevNoOfTrades);
            f_stInfoFeedBSEINXAdditionalInfo.PrevOpenInterest = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.PrevOpenInterest);
            f_stInfoFeedBSEINXAdditionalInfo.PrevSettlementPrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.PrevSettlementPrice);
            f_stInfoFeedBSEINXAdditionalInfo.PrevWAP = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.PrevWAP);
            f_stInfoFeedBSEINXAdditionalInfo.WeekHighPrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.WeekHighPrice);
            f_stInfoFeedBSEINXAdditionalInfo.WeekClosePrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.WeekClosePrice);
            f_stInfoFeedBSEINXAdditionalInfo.WeekLowPrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.WeekLowPrice);
            f_stInfoFeedBSEINXAdditionalInfo.Week52HighPrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.Week52HighPrice);
            f_stInfoFeedBSEINXAdditionalInfo.Week52LowPrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.Week52LowPrice);
            f_stInfoFeedBSEINXAdditionalInfo.LifeTimeHighPrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedBSEINXAdditionalInfo.LifeTimeLowPrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedBSEINXAdditionalInfo.PrevHighPrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.PrevHighPrice);
            f_stInfoFeedBSEINXAdditionalInfo.PrevOpenPrice = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedBSEINXAdditionalInfo.PrevTotalTradedQty = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.PrevTotalTradedQty);
            f_stInfoFeedBSEINXAdditionalInfo.AssetCode = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.AssetCode);
            // This is the only double in this struct and needs NetworkToHostDouble. Routing it
            // through the Int32 cast instead would truncate the value to an integer.
            f_stInfoFeedBSEINXAdditionalInfo.PrevTotalTradeValue = NetworkToHostDouble(f_stInfoFeedBSEINXAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedBSEINXAdditionalInfo.WeekTotalTradedQty = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.WeekTotalTradedQty);
            // The multiplier is swapped like the price fields, as a four-byte integer.
            f_stInfoFeedBSEINXAdditionalInfo.PriceMultiplier = IPAddress.NetworkToHostOrder((Int32)f_stInfoFeedBSEINXAdditionalInfo.PriceMultiplier);
            // 0 is returned once every listed field has been swapped.
            return 0;
        }
        #endregion

    }
}
