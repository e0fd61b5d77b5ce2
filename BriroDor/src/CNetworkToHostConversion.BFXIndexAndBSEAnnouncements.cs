/*
 * Decodes raw feed messages into six record structs: BFX F&O additional info, BFX index, BFX index
 * additional info, BSE announcement, BSE real-time announcement and BSE indicator response. Each
 * record type has its own ConvertNetworkToHostMsg overload, and every overload takes the same
 * path. It zero-fills an unmanaged buffer of the struct's marshalled size, copies in at most that
 * many message bytes, and marshals the buffer into the ref struct. It then frees the buffer,
 * converts the embedded header through the header overload and swaps the remaining multi-byte
 * fields into host order. In the additional-info and announcement overloads, time fields get
 * CCommonConstants.LORVADEX_TIME_ZONE_OFFSET added, but only after their swap. Only the real-time
 * announcement overload catches exceptions and returns -1; the others return 0 or let an exception
 * escape.
 */
using System;
using TickerPlant_Common;
using TickerPlant_BFX;

namespace BriroDor
{
    partial class CNetworkToHostConversion
    {
        /// <summary>
        /// Fills the BFX F&amp;O additional-info record from a raw message, swaps its numeric
        /// fields to host order and shifts its six high and low timestamps by the time zone offset.
        /// It returns 0 whenever it completes.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedBFXFAOAdditionalInfo f_stInfoFeedBFXFAOAdditionalInfo)
        {
            // The size comes from the struct's marshalled layout, not from the message, so adding
            // or removing a field in the struct changes how many message bytes are read.
            int nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(
                                  typeof(tagInfoFeedBFXFAOAdditionalInfo));
            // Memory from AllocCoTaskMem is not cleared, which is why the next line writes zeros
            // over the whole buffer before any message bytes go in.
            IntPtr Test1 = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(nStructSize);
            // The zero-fill fixes the result for a short message. For example, with a 20-byte
            // message and a 64-byte struct, bytes 20 to 63 stay 0, so the fields there decode as 0
            // rather than as leftover memory.
            System.Runtime.InteropServices.Marshal.Copy(new Byte[nStructSize], 0, Test1, nStructSize);
            // Math.Min caps the copy at one record, so bytes past the record in a longer message
            // are ignored. A negative length, or a length larger than the array, makes
            // Marshal.Copy throw.
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, Test1, Math.Min(f_nMessageLen, nStructSize));
            object Testobj = Activator.CreateInstance(
                f_stInfoFeedBFXFAOAdditionalInfo.GetType());
            // PtrToStructure builds a new managed struct from the buffer, using the runtime type
            // of the ref argument. Its fields are still in network order at this point.
            Testobj = System.Runtime.InteropServices.Marshal.PtrToStructure(
                Test1, f_stInfoFeedBFXFAOAdditionalInfo.GetType());
            // The caller's struct is replaced as a whole, so any values it held before the call
            // are overwritten, including fields that a short message left as 0.
            f_stInfoFeedBFXFAOAdditionalInfo = (tagInfoFeedBFXFAOAdditionalInfo)Testobj;
            // The buffer is released before any field is converted, and nothing below reads it
            // again.
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(Test1);
            // The header is converted through its own overload first, so its fields are in host
            // order like the rest of the record.
            ConvertNetworkToHostMsg(ref f_stInfoFeedBFXFAOAdditionalInfo.InfoFeedMsgHeader);
            // NetworkToHostOrder picks its overload from the field's type. On a little-endian host
            // it reverses the bytes, and on a big-endian host it returns the value unchanged.
            f_stInfoFeedBFXFAOAdditionalInfo.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.FTCode);
            f_stInfoFeedBFXFAOAdditionalInfo.InstrumentIdentifier = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.InstrumentIdentifier);
            f_stInfoFeedBFXFAOAdditionalInfo.IdentifierOfTheUnderlying = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.IdentifierOfTheUnderlying);
            f_stInfoFeedBFXFAOAdditionalInfo.ExpiryDate = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.ExpiryDate);
            f_stInfoFeedBFXFAOAdditionalInfo.StrikePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.StrikePrice);
            f_stInfoFeedBFXFAOAdditionalInfo.Week52HighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.Week52HighPrice);
            f_stInfoFeedBFXFAOAdditionalInfo.Week52LowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.Week52LowPrice);
            f_stInfoFeedBFXFAOAdditionalInfo.LifeTimeHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.LifeTimeHighPrice);
            f_stInfoFeedBFXFAOAdditionalInfo.LifeTimeLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.LifeTimeLowPrice);
            f_stInfoFeedBFXFAOAdditionalInfo.PrevOpenInterest = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.PrevOpenInterest);
            // IPAddress has no floating-point overload, so the double trade value goes through the
            // class's NetworkToHostDouble helper instead.
            f_stInfoFeedBFXFAOAdditionalInfo.PrevTotalTradeValue = this.NetworkToHostDouble(f_stInfoFeedBFXFAOAdditionalInfo.PrevTotalTradeValue);
            f_stInfoFeedBFXFAOAdditionalInfo.PrevTotalTradedQty = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.PrevTotalTradedQty);
            f_stInfoFeedBFXFAOAdditionalInfo.PrevHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.PrevHighPrice);
            f_stInfoFeedBFXFAOAdditionalInfo.PrevOpenPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.PrevOpenPrice);
            f_stInfoFeedBFXFAOAdditionalInfo.PrevLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.PrevLowPrice);
            f_stInfoFeedBFXFAOAdditionalInfo.WeekHighMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.WeekHighMsgTimeStamp);
            f_stInfoFeedBFXFAOAdditionalInfo.WeekLowMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.WeekLowMsgTimeStamp);
            f_stInfoFeedBFXFAOAdditionalInfo.Week52HighMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.Week52HighMsgTimeStamp);
            f_stInfoFeedBFXFAOAdditionalInfo.Week52LowMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.Week52LowMsgTimeStamp);
            f_stInfoFeedBFXFAOAdditionalInfo.LifeTimeHighMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.LifeTimeHighMsgTimeStamp);
            f_stInfoFeedBFXFAOAdditionalInfo.LifeTimeLowMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXFAOAdditionalInfo.LifeTimeLowMsgTimeStamp);

            // The offset is added only after all the swaps above. Adding it to a value still in
            // network order would give a meaningless number. A timestamp that a short message left
            // as 0 ends up equal to the offset alone.
            f_stInfoFeedBFXFAOAdditionalInfo.WeekHighMsgTimeStamp = f_stInfoFeedBFXFAOAdditionalInfo.WeekHighMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedBFXFAOAdditionalInfo.WeekLowMsgTimeStamp = f_stInfoFeedBFXFAOAdditionalInfo.WeekLowMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedBFXFAOAdditionalInfo.Week52HighMsgTimeStamp = f_stInfoFeedBFXFAOAdditionalInfo.Week52HighMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedBFXFAOAdditionalInfo.Week52LowMsgTimeStamp = f_stInfoFeedBFXFAOAdditionalInfo.Week52LowMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedBFXFAOAdditionalInfo.LifeTimeHighMsgTimeStamp = f_stInfoFeedBFXFAOAdditionalInfo.LifeTimeHighMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedBFXFAOAdditionalInfo.LifeTimeLowMsgTimeStamp = f_stInfoFeedBFXFAOAdditionalInfo.LifeTimeLowMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;

            // The method reports 0 unconditionally; a truncated message cannot be told from a full
            // one by this value.
            return 0;
        }
        /// <summary>
        /// Fills the BFX index record the same way. It has no timestamps, so no time zone offset is
        /// applied.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedBFXIndex f_stInfoFeedBFXIndex)
        {
            int nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(
                                  typeof(tagInfoFeedBFXIndex));
            IntPtr Test1 = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(nStructSize);
            System.Runtime.InteropServices.Marshal.Copy(new Byte[nStructSize], 0, Test1, nStructSize);
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, Test1, Math.Min(f_nMessageLen, nStructSize));
            object Testobj = Activator.CreateInstance(
                f_stInfoFeedBFXIndex.GetType());
            Testobj = System.Runtime.InteropServices.Marshal.PtrToStructure(
                Test1, f_stInfoFeedBFXIndex.GetType());
            f_stInfoFeedBFXIndex = (tagInfoFeedBFXIndex)Testobj;
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(Test1);
            ConvertNetworkToHostMsg(ref f_stInfoFeedBFXIndex.InfoFeedMsgHeader);
            f_stInfoFeedBFXIndex.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndex.FTCode);
            f_stInfoFeedBFXIndex.LTP = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndex.LTP);
            f_stInfoFeedBFXIndex.PCI = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndex.PCI);
            // The four OHLC prices sit in a nested struct, so each one is swapped on its own;
            // nothing swaps that struct as a whole.
            f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.OpenPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.OpenPrice);
            f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.HighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.HighPrice);
            f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.LowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.LowPrice);
            f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.ClosePrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndex.InfoFeedBFXOHLC.ClosePrice);
            // The method has no try block, so a failing copy or marshal call propagates to the
            // caller instead of returning an error code.
            return 0;
        }
        /// <summary>
        /// Fills the BFX index additional-info record: it swaps the prices and timestamps, then
        /// shifts the six timestamps by the time zone offset.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedBFXIndexAdditionalInfo f_stInfoFeedBFXIndexAdditional)
        {
            int nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(
                                  typeof(tagInfoFeedBFXIndexAdditionalInfo));
            IntPtr Test1 = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(nStructSize);
            System.Runtime.InteropServices.Marshal.Copy(new Byte[nStructSize], 0, Test1, nStructSize);
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, Test1, Math.Min(f_nMessageLen, nStructSize));
            object Testobj = Activator.CreateInstance(
                f_stInfoFeedBFXIndexAdditional.GetType());
            Testobj = System.Runtime.InteropServices.Marshal.PtrToStructure(
                Test1, f_stInfoFeedBFXIndexAdditional.GetType());
            f_stInfoFeedBFXIndexAdditional = (tagInfoFeedBFXIndexAdditionalInfo)Testobj;
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(Test1);
            ConvertNetworkToHostMsg(ref f_stInfoFeedBFXIndexAdditional.InfoFeedMsgHeader);
            f_stInfoFeedBFXIndexAdditional.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndexAdditional.FTCode);
            f_stInfoFeedBFXIndexAdditional.LifeTimeHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndexAdditional.LifeTimeHighPrice);
            f_stInfoFeedBFXIndexAdditional.LifeTimeLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndexAdditional.LifeTimeLowPrice);
            f_stInfoFeedBFXIndexAdditional.Week52HighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndexAdditional.Week52HighPrice);
            f_stInfoFeedBFXIndexAdditional.Week52LowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndexAdditional.Week52LowPrice);
            f_stInfoFeedBFXIndexAdditional.PrevHighPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndexAdditional.PrevHighPrice);
            f_stInfoFeedBFXIndexAdditional.PrevLowPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndexAdditional.PrevLowPrice);
            f_stInfoFeedBFXIndexAdditional.PrevOpenPrice = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndexAdditional.PrevOpenPrice);
            // All timestamps are swapped in this block before any offset is added in the next
            // block. The order between the two blocks matters; the order within each block does
            // not.
            f_stInfoFeedBFXIndexAdditional.Week52HighMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndexAdditional.Week52HighMsgTimeStamp);
            f_stInfoFeedBFXIndexAdditional.Week52LowMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndexAdditional.Week52LowMsgTimeStamp);
            f_stInfoFeedBFXIndexAdditional.WeekHighMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndexAdditional.WeekHighMsgTimeStamp);
            f_stInfoFeedBFXIndexAdditional.WeekLowMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndexAdditional.WeekLowMsgTimeStamp);
            f_stInfoFeedBFXIndexAdditional.LifeTimeHighMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndexAdditional.LifeTimeHighMsgTimeStamp);
            f_stInfoFeedBFXIndexAdditional.LifeTimeLowMsgTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBFXIndexAdditional.LifeTimeLowMsgTimeStamp);

            // Each of the six swapped timestamps gets the same constant offset, so the differences
            // between them stay as they were sent.
            f_stInfoFeedBFXIndexAdditional.Week52HighMsgTimeStamp = f_stInfoFeedBFXIndexAdditional.Week52HighMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedBFXIndexAdditional.Week52LowMsgTimeStamp = f_stInfoFeedBFXIndexAdditional.Week52LowMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedBFXIndexAdditional.WeekHighMsgTimeStamp = f_stInfoFeedBFXIndexAdditional.WeekHighMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedBFXIndexAdditional.WeekLowMsgTimeStamp = f_stInfoFeedBFXIndexAdditional.WeekLowMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedBFXIndexAdditional.LifeTimeHighMsgTimeStamp = f_stInfoFeedBFXIndexAdditional.LifeTimeHighMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
            f_stInfoFeedBFXIndexAdditional.LifeTimeLowMsgTimeStamp = f_stInfoFeedBFXIndexAdditional.LifeTimeLowMsgTimeStamp + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;

            // The method returns 0 whenever it completes, with no check on the message length.
            return 0;
        }
        /// <summary>
        /// Fills the BSE announcement record. Unlike the additional-info overloads, each time field
        /// is swapped and shifted straight away rather than in separate blocks.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_BSE.tagInfoFeedBSEAnnouncementMsg f_stInfoFeedBSEAnnouncementMsg)
        {
            int nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(
                                  typeof(TickerPlant_BSE.tagInfoFeedBSEAnnouncementMsg));
            IntPtr Test1 = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(nStructSize);
            System.Runtime.InteropServices.Marshal.Copy(new Byte[nStructSize], 0, Test1, nStructSize);
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, Test1, Math.Min(f_nMessageLen, nStructSize));
            object Testobj = Activator.CreateInstance(
                f_stInfoFeedBSEAnnouncementMsg.GetType());
            Testobj = System.Runtime.InteropServices.Marshal.PtrToStructure(
                Test1, f_stInfoFeedBSEAnnouncementMsg.GetType());
            f_stInfoFeedBSEAnnouncementMsg = (TickerPlant_BSE.tagInfoFeedBSEAnnouncementMsg)Testobj;
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(Test1);
            ConvertNetworkToHostMsg(ref f_stInfoFeedBSEAnnouncementMsg.InfoFeedMsgHeader);
            // AnnouncementTime must be in host order before the next statement adds the offset to
            // it.
            f_stInfoFeedBSEAnnouncementMsg.AnnouncementTime = System.Net.IPAddress.NetworkToHostOrder(
                                        f_stInfoFeedBSEAnnouncementMsg.AnnouncementTime);

            // The offset is applied immediately after the swap. Moving this line above the swap
            // would add the offset to the network-order bytes.
            f_stInfoFeedBSEAnnouncementMsg.AnnouncementTime = (f_stInfoFeedBSEAnnouncementMsg.AnnouncementTime + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);

            f_stInfoFeedBSEAnnouncementMsg.ScripCode = System.Net.IPAddress.NetworkToHostOrder(
                                        f_stInfoFeedBSEAnnouncementMsg.ScripCode);

            f_stInfoFeedBSEAnnouncementMsg.FTCode = System.Net.IPAddress.NetworkToHostOrder(
                                        f_stInfoFeedBSEAnnouncementMsg.FTCode);

            // NoOfAttachments is only swapped; nothing in this method reads any attachments by
            // that count.
            f_stInfoFeedBSEAnnouncementMsg.NoOfAttachments = System.Net.IPAddress.NetworkToHostOrder(
                                        f_stInfoFeedBSEAnnouncementMsg.NoOfAttachments);

            f_stInfoFeedBSEAnnouncementMsg.SerialNo = System.Net.IPAddress.NetworkToHostOrder(
                                        f_stInfoFeedBSEAnnouncementMsg.SerialNo);

            f_stInfoFeedBSEAnnouncementMsg.LastUpdateTime = System.Net.IPAddress.NetworkToHostOrder(
                                        f_stInfoFeedBSEAnnouncementMsg.LastUpdateTime);

            // LastUpdateTime is shifted by the same offset as AnnouncementTime, so the two stay
            // comparable.
            f_stInfoFeedBSEAnnouncementMsg.LastUpdateTime = (f_stInfoFeedBSEAnnouncementMsg.LastUpdateTime + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);

            return 0;
        }

        /// <summary>
        /// Fills the BSE real-time announcement record with the same steps as the plain
        /// announcement overload, but reports failure as -1 instead of throwing.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_BSE.tagInfoFeedBSEAnnouncementRTMsg f_stInfoFeedBSEAnnouncementRTMsg)
        {
            // An exception anywhere inside, from the copy, the marshalling or a swap, turns into a
            // return of -1. If the failure comes after the struct is assigned, the caller's record
            // can be left partly converted.
            try
            {
            int nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(
                                  typeof(TickerPlant_BSE.tagInfoFeedBSEAnnouncementRTMsg));
            IntPtr Test1 = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(nStructSize);
            System.Runtime.InteropServices.Marshal.Copy(new Byte[nStructSize], 0, Test1, nStructSize);
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, Test1, Math.Min(f_nMessageLen, nStructSize));
            object Testobj = Activator.CreateInstance(
                f_stInfoFeedBSEAnnouncementRTMsg.GetType());
            Testobj = System.Runtime.InteropServices.Marshal.PtrToStructure(
                Test1, f_stInfoFeedBSEAnnouncementRTMsg.GetType());
            f_stInfoFeedBSEAnnouncementRTMsg = (TickerPlant_BSE.tagInfoFeedBSEAnnouncementRTMsg)Testobj;
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(Test1);
            ConvertNetworkToHostMsg(ref f_stInfoFeedBSEAnnouncementRTMsg.InfoFeedMsgHeader);
            f_stInfoFeedBSEAnnouncementRTMsg.AnnouncementTime = System.Net.IPAddress.NetworkToHostOrder(
                                        f_stInfoFeedBSEAnnouncementRTMsg.AnnouncementTime);

            f_stInfoFeedBSEAnnouncementRTMsg.AnnouncementTime = (f_stInfoFeedBSEAnnouncementRTMsg.AnnouncementTime + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);

            f_stInfoFeedBSEAnnouncementRTMsg.ScripCode = System.Net.IPAddress.NetworkToHostOrder(
                                        f_stInfoFeedBSEAnnouncementRTMsg.ScripCode);

            f_stInfoFeedBSEAnnouncementRTMsg.FTCode = System.Net.IPAddress.NetworkToHostOrder(
                                        f_stInfoFeedBSEAnnouncementRTMsg.FTCode);

            f_stInfoFeedBSEAnnouncementRTMsg.NoOfAttachments = System.Net.IPAddress.NetworkToHostOrder(
                                        f_stInfoFeedBSEAnnouncementRTMsg.NoOfAttachments);

            f_stInfoFeedBSEAnnouncementRTMsg.SerialNo = System.Net.IPAddress.NetworkToHostOrder(
                                        f_stInfoFeedBSEAnnouncementRTMsg.SerialNo);

            f_stInfoFeedBSEAnnouncementRTMsg.LastUpdateTime = System.Net.IPAddress.NetworkToHostOrder(
                                        f_stInfoFeedBSEAnnouncementRTMsg.LastUpdateTime);

            f_stInfoFeedBSEAnnouncementRTMsg.LastUpdateTime = (f_stInfoFeedBSEAnnouncementRTMsg.LastUpdateTime + CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);

            // 0 is returned only after every field has been swapped and both time fields shifted.
            return 0;
            }
            catch (Exception)
            {
                // The exception object is discarded, so the caller sees only -1 with no detail
                // about the cause.
                return -1;
            }
        }

        /// <summary>
        /// Fills the BSE indicator response record: it swaps the header and summary fields, then
        /// swaps the type and value of each listed indicator entry.
        /// </summary>
        public Int16 ConvertNetworkToHostMsg(Byte[] f_btMessage, int f_nMessageLen, ref TickerPlant_BSE.tagInfoFeedBSEIndicatorResponseMsg f_stInfoFeedBSEIndicatorResponseMsg)
        {
            int nStructSize = System.Runtime.InteropServices.Marshal.SizeOf(
                                  typeof(TickerPlant_BSE.tagInfoFeedBSEIndicatorResponseMsg));
            IntPtr Test1 = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(nStructSize);
            System.Runtime.InteropServices.Marshal.Copy(new Byte[nStructSize], 0, Test1, nStructSize);
            System.Runtime.InteropServices.Marshal.Copy(f_btMessage, 0, Test1, Math.Min(f_nMessageLen, nStructSize));
            object Testobj = Activator.CreateInstance(
                f_stInfoFeedBSEIndicatorResponseMsg.GetType());
            Testobj = System.Runtime.InteropServices.Marshal.PtrToStructure(
                Test1, f_stInfoFeedBSEIndicatorResponseMsg.GetType());
            f_stInfoFeedBSEIndicatorResponseMsg = (TickerPlant_BSE.tagInfoFeedBSEIndicatorResponseMsg)Testobj;
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(Test1);
            ConvertNetworkToHostMsg(ref f_stInfoFeedBSEIndicatorResponseMsg.InfoFeedMsgHeader);
            f_stInfoFeedBSEIndicatorResponseMsg.FTCode = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEIndicatorResponseMsg.FTCode);
            f_stInfoFeedBSEIndicatorResponseMsg.IndicatorType = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEIndicatorResponseMsg.IndicatorType);
            f_stInfoFeedBSEIndicatorResponseMsg.Frequency = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEIndicatorResponseMsg.Frequency);
            // ReferenceTimeStamp is swapped, but unlike the time fields in the other overloads it
            // gets no time zone offset.
            f_stInfoFeedBSEIndicatorResponseMsg.ReferenceTimeStamp = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEIndicatorResponseMsg.ReferenceTimeStamp);
            // The count must be swapped before the loop, because it bounds the loop. If the count
            // were two bytes wide, a count of 3 sent as 00 03 would read as 768 unswapped on a
            // little-endian host.
            f_stInfoFeedBSEIndicatorResponseMsg.NoOfRecords = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEIndicatorResponseMsg.NoOfRecords);

            // Only the first NoOfRecords entries are converted, and entries past the count stay in
            // network order. A count of 0 or less skips the loop, and a count larger than the
            // array throws IndexOutOfRangeException.
            for (int i = 0; i < f_stInfoFeedBSEIndicatorResponseMsg.NoOfRecords; i++)
            {
                f_stInfoFeedBSEIndicatorResponseMsg.BSEIndicatorValues[i].IndicatorType = System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBSEIndicatorResponseMsg.BSEIndicatorValues[i].IndicatorType);
                // Indicator values are doubles, so they use NetworkToHostDouble rather than an
                // IPAddress overload.
                f_stInfoFeedBSEIndicatorResponseMsg.BSEIndicatorValues[i].IndicatorValues = this.NetworkToHostDouble(f_stInfoFeedBSEIndicatorResponseMsg.BSEIndicatorValues[i].IndicatorValues);
            }
            // The method returns 0 after the loop. It has no try block, so exceptions reach the
            // caller.
            return 0;
        }
    }
}
