/*
 * Packs six kinds of request message into byte buffers in network (big-endian) byte order, one
 * overload per message type. Each overload first byte-swaps the header through the header overload
 * of this class, then the message tag, then each record's FTCode, and finally the record count. It
 * then marshals the header into unmanaged scratch memory and copies those bytes to the front of a
 * work buffer. The tag and the count follow at fixed offsets, and then each record is marshalled
 * the same way and laid end to end. The count has to be saved before it is swapped, because the
 * swapped value cannot serve as a loop bound.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;

using TickerPlant_INTL_FOREX ;
using TickerPlant_LME ;
using TickerPlant_TPContributors;

namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {
         #region ConvertHostMsgToNetworkMsg

        #region INTL_FOREX API

        /// <summary>
        /// Builds the wire image as header, 2-byte tag, 4-byte record count, then the records
        /// packed back to back, and copies it into f_btMessage. The caller's buffer must hold at
        /// least MsgLength bytes. The method returns 0 whenever it finishes; when a size or offset
        /// does not fit, the copy calls throw instead.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_INTL_FOREX.
            tagInfoFeedIntlFOREXFwdCntrlBCastReqMsg f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // These two initial arrays are thrown away when GetBytes reassigns them below, so the
            // lengths actually written come from GetBytes.
            byte[] btNoOfRecords = new byte[4];
            byte[] btMessageTag = new byte[2];
            // MsgLength is read here, before the header is passed by ref to its conversion call,
            // which may rewrite it. The new array is zero-filled, so any bytes past the last
            // record stay zero in the output.
            byte[] btMessage = new byte[f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

            // The count is saved while still in host order, because the field is swapped further
            // down. If NoOfRecords is a 4-byte int, a count of 3 becomes 50331648 after the swap
            // on a little-endian host.
            int nNoOfRecords = f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.NoOfRecords;

            // The header is passed by ref, so the header fields marshalled below are the converted
            // ones.
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader);

            // HostToNetworkOrder reverses the bytes on a little-endian host and leaves the value
            // unchanged on a big-endian one.
            f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.MessageTag);

            // The bound reads NoOfRecords before it is swapped, which is why the count swap comes
            // after this loop. A count larger than the record array throws
            // IndexOutOfRangeException.
            for (int nLoop = 0; nLoop < f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.NoOfRecords; nLoop++)
            {
                // The record array is referenced by the message rather than copied, so after the
                // call the caller's records hold swapped FTCodes. Converting the same message a
                // second time would swap them back.
                f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.IntlFOREXFwdProfileReq[nLoop].FTCode = IPAddress.HostToNetworkOrder(
                    f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.IntlFOREXFwdProfileReq[nLoop].FTCode);
            }

            // From here on the field holds the wire value; only nNoOfRecords is usable as a count.
            f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.NoOfRecords);

            // Marshal.SizeOf gives the unmanaged, marshalled size of the header, which also
            // becomes the offset where the tag starts.
            IntPtr ptrHeader =
                    Marshal.AllocCoTaskMem(
                    Marshal.SizeOf(f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader));

            // The header is laid out in the scratch block according to its marshalling layout, so
            // the bytes copied out match that layout rather than the managed one.
            Marshal.StructureToPtr(f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader, ptrHeader, true);

            // The header fills bytes 0 through SizeOf(header) - 1 of the work buffer.
            Marshal.Copy(ptrHeader, btMessage, 0,
                        Marshal.SizeOf(f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader));

            // GetBytes emits the value in machine order. Because the value was already swapped,
            // the resulting bytes are big-endian on either kind of host.
            btMessageTag = BitConverter.GetBytes(f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.MessageTag);
            // The tag goes directly after the header.
            Buffer.BlockCopy(btMessageTag, 0, btMessage,
                                Marshal.SizeOf(f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader),
                                btMessageTag.Length);

            // The count receives the same swap-then-GetBytes treatment as the tag, giving
            // big-endian bytes.
            btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.NoOfRecords);
            // The +2 hard-codes the width of the tag. With a 16-byte header, for example, the
            // count would start at byte 18.
            Buffer.BlockCopy(btNoOfRecords, 0, btMessage,
                            Marshal.SizeOf(f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader) + 2,
                            btNoOfRecords.Length);

            // The header scratch block is released here. It is not read again after the
            // Marshal.Copy above.
            Marshal.FreeCoTaskMem(ptrHeader);

            // All elements share one record type, so the size of a default instance sizes every
            // per-record scratch block.
            int nSizeOfFeedProfileReq =
                Marshal.SizeOf(new TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXFwdProfileReq());
            // The loop uses the saved host-order count. With zero records it is skipped, and the
            // output is just header, tag, count and zero padding up to MsgLength.
            for (int nLoop = 0; nLoop < nNoOfRecords; nLoop++)
            {
                // A fresh unmanaged block is allocated for each record and freed before the next
                // iteration.
                ptrHeader = Marshal.AllocCoTaskMem(nSizeOfFeedProfileReq);

                byte[] btIntlFOREXFwdProfileReqMessage =
                new byte[Marshal.SizeOf(f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.IntlFOREXFwdProfileReq[nLoop])];

                // The record's FTCode was already swapped in the first loop, so the marshalled
                // bytes carry it in network order; other record fields go out as they are.
                Marshal.StructureToPtr(f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.IntlFOREXFwdProfileReq[nLoop], ptrHeader, true);

                // This copies exactly one marshalled record into its own temporary array.
                Marshal.Copy(ptrHeader, btIntlFOREXFwdProfileReqMessage, 0,
                            Marshal.SizeOf(f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.IntlFOREXFwdProfileReq[nLoop]));

                Marshal.FreeCoTaskMem(ptrHeader);

                // A record lands at SizeOf(header) + 6 + index * recordSize, where 6 is the tag
                // plus the count. With a 16-byte header and 12-byte records, record 2 starts at 16
                // + 2 + 4 + 24 = 46 and ends at 57. MsgLength must therefore be at least header +
                // 6 + n * recordSize, or BlockCopy throws ArgumentException.
                Buffer.BlockCopy(btIntlFOREXFwdProfileReqMessage, 0, btMessage,
                                            Marshal.SizeOf(f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                            2 + 4 + (nLoop * Marshal.SizeOf(f_stInfoFeedIntlFOREXFwdCntrlBCastReqMsg.IntlFOREXFwdProfileReq[nLoop])),
                                            btIntlFOREXFwdProfileReqMessage.Length);
            }

            // The copy covers all MsgLength bytes, starting at index 0 of the caller's array. Any
            // bytes of that array beyond MsgLength are left as they were.
            Buffer.BlockCopy(btMessage, 0, f_btMessage, 0, btMessage.Length);
            return (short)(0);
        }

        /// <summary>
        /// Follows the same steps and byte layout as the overload above, applied to the spot
        /// request and its IntlFOREXSpotProfileReq records.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_INTL_FOREX.
            tagInfoFeedIntlFOREXSpotCntrlBCastReqMsg f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btNoOfRecords = new byte[4];
            byte[] btMessageTag = new byte[2];
            byte[] btMessage = new byte[f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

            // The count is saved before the swap further down, for the same reason as in the
            // overload above.
            int nNoOfRecords = f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.MessageTag);

            // FTCode is swapped in place inside the caller's spot record array, and the bound
            // still reads the host-order count.
            for (int nLoop = 0; nLoop < f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.NoOfRecords; nLoop++)
            {
                f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.IntlFOREXSpotProfileReq[nLoop].FTCode = IPAddress.HostToNetworkOrder(
                    f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.IntlFOREXSpotProfileReq[nLoop].FTCode);
            }

            f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.NoOfRecords);

            IntPtr ptrHeader =
                    Marshal.AllocCoTaskMem(
                    Marshal.SizeOf(f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader));

            Marshal.StructureToPtr(f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader, ptrHeader, true);

            Marshal.Copy(ptrHeader, btMessage, 0,
                        Marshal.SizeOf(f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader));

            // The tag is swapped before GetBytes, so it is written big-endian right after the
            // header.
            btMessageTag = BitConverter.GetBytes(f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btMessageTag, 0, btMessage,
                                Marshal.SizeOf(f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader),
                                btMessageTag.Length);

            btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btNoOfRecords, 0, btMessage,
                            Marshal.SizeOf(f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader) + 2,
                            btNoOfRecords.Length);

            Marshal.FreeCoTaskMem(ptrHeader);

            // The size comes from the spot record type, which every element of
            // IntlFOREXSpotProfileReq shares.
            int nSizeOfFeedProfileReq =
                Marshal.SizeOf(new TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXSpotProfileReq());
            for (int nLoop = 0; nLoop < nNoOfRecords; nLoop++)
            {
                ptrHeader = Marshal.AllocCoTaskMem(nSizeOfFeedProfileReq);

                byte[] btIntlFOREXSpotProfileReqMessage =
                new byte[Marshal.SizeOf(f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.IntlFOREXSpotProfileReq[nLoop])];

                Marshal.StructureToPtr(f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.IntlFOREXSpotProfileReq[nLoop], ptrHeader, true);

                Marshal.Copy(ptrHeader, btIntlFOREXSpotProfileReqMessage, 0,
                            Marshal.SizeOf(f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.IntlFOREXSpotProfileReq[nLoop]));

                Marshal.FreeCoTaskMem(ptrHeader);

                // The spot records start 6 bytes after the header, at the same offsets as in the
                // overload above.
                Buffer.BlockCopy(btIntlFOREXSpotProfileReqMessage, 0, btMessage,
                                            Marshal.SizeOf(f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                            2 + 4 + (nLoop * Marshal.SizeOf(f_stInfoFeedIntlFOREXSpotCntrlBCastReqMsg.IntlFOREXSpotProfileReq[nLoop])),
                                            btIntlFOREXSpotProfileReqMessage.Length);
            }

            // The caller's buffer must be at least MsgLength bytes long for this copy to succeed.
            Buffer.BlockCopy(btMessage, 0, f_btMessage, 0, btMessage.Length);
            return (short)(0);
        }

        #endregion INTL_FOREX API

        #region LME API

        /// <summary>
        /// Encodes the LME metal request with the same header, tag, count and record layout; only
        /// LMEMetalProfileReq records are written.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_LME.
            tagInfoFeedLMEMetalCntrlBCastReqMsg f_stInfoFeedLMEMetalCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btNoOfRecords = new byte[4];
            byte[] btMessageTag = new byte[2];
            // The work buffer is sized from MsgLength before the header conversion call can
            // rewrite that field.
            byte[] btMessage = new byte[f_stInfoFeedLMEMetalCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

            int nNoOfRecords = f_stInfoFeedLMEMetalCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedLMEMetalCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedLMEMetalCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedLMEMetalCntrlBCastReqMsg.MessageTag);

            // Each LMEMetalProfileReq FTCode is swapped in the caller's array before the count
            // itself is swapped.
            for (int nLoop = 0; nLoop < f_stInfoFeedLMEMetalCntrlBCastReqMsg.NoOfRecords; nLoop++)
            {
                f_stInfoFeedLMEMetalCntrlBCastReqMsg.LMEMetalProfileReq[nLoop].FTCode = IPAddress.HostToNetworkOrder(
                    f_stInfoFeedLMEMetalCntrlBCastReqMsg.LMEMetalProfileReq[nLoop].FTCode);
            }

            f_stInfoFeedLMEMetalCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedLMEMetalCntrlBCastReqMsg.NoOfRecords);

            IntPtr ptrHeader =
                    Marshal.AllocCoTaskMem(
                    Marshal.SizeOf(f_stInfoFeedLMEMetalCntrlBCastReqMsg.InfoFeedMsgHeader));

            Marshal.StructureToPtr(f_stInfoFeedLMEMetalCntrlBCastReqMsg.InfoFeedMsgHeader, ptrHeader, true);

            Marshal.Copy(ptrHeader, btMessage, 0,
                        Marshal.SizeOf(f_stInfoFeedLMEMetalCntrlBCastReqMsg.InfoFeedMsgHeader));

            btMessageTag = BitConverter.GetBytes(f_stInfoFeedLMEMetalCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btMessageTag, 0, btMessage,
                                Marshal.SizeOf(f_stInfoFeedLMEMetalCntrlBCastReqMsg.InfoFeedMsgHeader),
                                btMessageTag.Length);

            btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedLMEMetalCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btNoOfRecords, 0, btMessage,
                            Marshal.SizeOf(f_stInfoFeedLMEMetalCntrlBCastReqMsg.InfoFeedMsgHeader) + 2,
                            btNoOfRecords.Length);

            Marshal.FreeCoTaskMem(ptrHeader);

            int nSizeOfFeedProfileReq =
                Marshal.SizeOf(new TickerPlant_LME.tagInfoFeedLMEMetalProfileReq());
            // Loops over the saved count; a zero count writes no records.
            for (int nLoop = 0; nLoop < nNoOfRecords; nLoop++)
            {
                ptrHeader = Marshal.AllocCoTaskMem(nSizeOfFeedProfileReq);

                byte[] btLMEMetalProfileReqMessage =
                new byte[Marshal.SizeOf(f_stInfoFeedLMEMetalCntrlBCastReqMsg.LMEMetalProfileReq[nLoop])];

                Marshal.StructureToPtr(f_stInfoFeedLMEMetalCntrlBCastReqMsg.LMEMetalProfileReq[nLoop], ptrHeader, true);

                Marshal.Copy(ptrHeader, btLMEMetalProfileReqMessage, 0,
                            Marshal.SizeOf(f_stInfoFeedLMEMetalCntrlBCastReqMsg.LMEMetalProfileReq[nLoop]));

                Marshal.FreeCoTaskMem(ptrHeader);

                // The record offset is header size + 6 + index * the marshalled size of
                // LMEMetalProfileReq.
                Buffer.BlockCopy(btLMEMetalProfileReqMessage, 0, btMessage,
                                            Marshal.SizeOf(f_stInfoFeedLMEMetalCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                            2 + 4 + (nLoop * Marshal.SizeOf(f_stInfoFeedLMEMetalCntrlBCastReqMsg.LMEMetalProfileReq[nLoop])),
                                            btLMEMetalProfileReqMessage.Length);
            }

            Buffer.BlockCopy(btMessage, 0, f_btMessage, 0, btMessage.Length);
            return (short)(0);
        }

        /// <summary>
        /// Encodes the LME plastic request with the same layout, writing its LMEPlasticProfileReq
        /// records after the 6 bytes of tag and count.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_LME.
            tagInfoFeedLMEPlasticCntrlBCastReqMsg f_stInfoFeedLMEPlasticCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btNoOfRecords = new byte[4];
            byte[] btMessageTag = new byte[2];
            byte[] btMessage = new byte[f_stInfoFeedLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

            // The count is kept in host order for the record loop, since the field is swapped
            // below.
            int nNoOfRecords = f_stInfoFeedLMEPlasticCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedLMEPlasticCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedLMEPlasticCntrlBCastReqMsg.MessageTag);

            for (int nLoop = 0; nLoop < f_stInfoFeedLMEPlasticCntrlBCastReqMsg.NoOfRecords; nLoop++)
            {
                // FTCode is rewritten in the caller's LMEPlasticProfileReq array, so the caller
                // sees network-order values afterwards.
                f_stInfoFeedLMEPlasticCntrlBCastReqMsg.LMEPlasticProfileReq[nLoop].FTCode = IPAddress.HostToNetworkOrder(
                    f_stInfoFeedLMEPlasticCntrlBCastReqMsg.LMEPlasticProfileReq[nLoop].FTCode);
            }

            f_stInfoFeedLMEPlasticCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedLMEPlasticCntrlBCastReqMsg.NoOfRecords);

            IntPtr ptrHeader =
                    Marshal.AllocCoTaskMem(
                    Marshal.SizeOf(f_stInfoFeedLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader));

            Marshal.StructureToPtr(f_stInfoFeedLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader, ptrHeader, true);

            Marshal.Copy(ptrHeader, btMessage, 0,
                        Marshal.SizeOf(f_stInfoFeedLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader));

            btMessageTag = BitConverter.GetBytes(f_stInfoFeedLMEPlasticCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btMessageTag, 0, btMessage,
                                Marshal.SizeOf(f_stInfoFeedLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader),
                                btMessageTag.Length);

            btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedLMEPlasticCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btNoOfRecords, 0, btMessage,
                            Marshal.SizeOf(f_stInfoFeedLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader) + 2,
                            btNoOfRecords.Length);

            Marshal.FreeCoTaskMem(ptrHeader);

            int nSizeOfFeedProfileReq =
                Marshal.SizeOf(new TickerPlant_LME.tagInfoFeedLMEMetalProfileReq());
            for (int nLoop = 0; nLoop < nNoOfRecords; nLoop++)
            {
                ptrHeader = Marshal.AllocCoTaskMem(nSizeOfFeedProfileReq);

                // The temporary array is sized from the plastic record itself, and that size also
                // sets both the copy length and the record stride below.
                byte[] btLMEPlasticProfileReqMessage =
                new byte[Marshal.SizeOf(f_stInfoFeedLMEPlasticCntrlBCastReqMsg.LMEPlasticProfileReq[nLoop])];

                Marshal.StructureToPtr(f_stInfoFeedLMEPlasticCntrlBCastReqMsg.LMEPlasticProfileReq[nLoop], ptrHeader, true);

                Marshal.Copy(ptrHeader, btLMEPlasticProfileReqMessage, 0,
                            Marshal.SizeOf(f_stInfoFeedLMEPlasticCntrlBCastReqMsg.LMEPlasticProfileReq[nLoop]));

                Marshal.FreeCoTaskMem(ptrHeader);

                // The plastic records are placed end to end at header size + 6 + index * record
                // size.
                Buffer.BlockCopy(btLMEPlasticProfileReqMessage, 0, btMessage,
                                            Marshal.SizeOf(f_stInfoFeedLMEPlasticCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                            2 + 4 + (nLoop * Marshal.SizeOf(f_stInfoFeedLMEPlasticCntrlBCastReqMsg.LMEPlasticProfileReq[nLoop])),
                                            btLMEPlasticProfileReqMessage.Length);
            }

            Buffer.BlockCopy(btMessage, 0, f_btMessage, 0, btMessage.Length);
            return (short)(0);
        }

        /// <summary>
        /// Encodes the LME steel request with the same layout, writing its LMESteelProfileReq
        /// records after the tag and count.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_LME.
            tagInfoFeedLMESteelCntrlBCastReqMsg f_stInfoFeedLMESteelCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btNoOfRecords = new byte[4];
            byte[] btMessageTag = new byte[2];
            byte[] btMessage = new byte[f_stInfoFeedLMESteelCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

            // The count is saved before the swap, because the swapped value is not a usable loop
            // bound on a little-endian host.
            int nNoOfRecords = f_stInfoFeedLMESteelCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedLMESteelCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedLMESteelCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedLMESteelCntrlBCastReqMsg.MessageTag);

            for (int nLoop = 0; nLoop < f_stInfoFeedLMESteelCntrlBCastReqMsg.NoOfRecords; nLoop++)
            {
                f_stInfoFeedLMESteelCntrlBCastReqMsg.LMESteelProfileReq[nLoop].FTCode = IPAddress.HostToNetworkOrder(
                    f_stInfoFeedLMESteelCntrlBCastReqMsg.LMESteelProfileReq[nLoop].FTCode);
            }

            f_stInfoFeedLMESteelCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedLMESteelCntrlBCastReqMsg.NoOfRecords);

            IntPtr ptrHeader =
                    Marshal.AllocCoTaskMem(
                    Marshal.SizeOf(f_stInfoFeedLMESteelCntrlBCastReqMsg.InfoFeedMsgHeader));

            Marshal.StructureToPtr(f_stInfoFeedLMESteelCntrlBCastReqMsg.InfoFeedMsgHeader, ptrHeader, true);

            Marshal.Copy(ptrHeader, btMessage, 0,
                        Marshal.SizeOf(f_stInfoFeedLMESteelCntrlBCastReqMsg.InfoFeedMsgHeader));

            btMessageTag = BitConverter.GetBytes(f_stInfoFeedLMESteelCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btMessageTag, 0, btMessage,
                                Marshal.SizeOf(f_stInfoFeedLMESteelCntrlBCastReqMsg.InfoFeedMsgHeader),
                                btMessageTag.Length);

            btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedLMESteelCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btNoOfRecords, 0, btMessage,
                            Marshal.SizeOf(f_stInfoFeedLMESteelCntrlBCastReqMsg.InfoFeedMsgHeader) + 2,
                            btNoOfRecords.Length);

            Marshal.FreeCoTaskMem(ptrHeader);

            // The scratch size comes from the steel record type, which every element of
            // LMESteelProfileReq shares.
            int nSizeOfFeedProfileReq =
                Marshal.SizeOf(new TickerPlant_LME.tagInfoFeedLMESteelProfileReq());
            for (int nLoop = 0; nLoop < nNoOfRecords; nLoop++)
            {
                ptrHeader = Marshal.AllocCoTaskMem(nSizeOfFeedProfileReq);

                byte[] btLMESteelProfileReqMessage =
                new byte[Marshal.SizeOf(f_stInfoFeedLMESteelCntrlBCastReqMsg.LMESteelProfileReq[nLoop])];

                Marshal.StructureToPtr(f_stInfoFeedLMESteelCntrlBCastReqMsg.LMESteelProfileReq[nLoop], ptrHeader, true);

                Marshal.Copy(ptrHeader, btLMESteelProfileReqMessage, 0,
                            Marshal.SizeOf(f_stInfoFeedLMESteelCntrlBCastReqMsg.LMESteelProfileReq[nLoop]));

                Marshal.FreeCoTaskMem(ptrHeader);

                // The steel records follow each other at a stride of their marshalled size,
                // starting 6 bytes past the header.
                Buffer.BlockCopy(btLMESteelProfileReqMessage, 0, btMessage,
                                            Marshal.SizeOf(f_stInfoFeedLMESteelCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                            2 + 4 + (nLoop * Marshal.SizeOf(f_stInfoFeedLMESteelCntrlBCastReqMsg.LMESteelProfileReq[nLoop])),
                                            btLMESteelProfileReqMessage.Length);
            }

            // Returns after copying MsgLength bytes into the caller's buffer; a shorter buffer
            // makes BlockCopy throw.
            Buffer.BlockCopy(btMessage, 0, f_btMessage, 0, btMessage.Length);
            return (short)(0);
        }

        #endregion LME API

        #region TPContributors API

        /// <summary>
        /// Encodes the TPContributors request with the same layout. Here the count field is named
        /// NumberOfRecords, and the records come from TPContributorsFOREXFwdProfileReq.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_TPContributors.
            tagInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btNumberOfRecords = new byte[4];
            byte[] btMessageTag = new byte[2];
            byte[] btMessage = new byte[f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

            // NumberOfRecords is captured before its own swap and later bounds the marshalling
            // loop.
            int nNumberOfRecords = f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.NumberOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(
                                                                        f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.MessageTag);

            // The bound reads NumberOfRecords while it is still in host order, which is why its
            // swap follows this loop.
            for (int nLoop = 0; nLoop < f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.NumberOfRecords; nLoop++)
            {
                f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.TPContributorsFOREXFwdProfileReq[nLoop].FTCode = 
                    IPAddress.HostToNetworkOrder(
                    f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.TPContributorsFOREXFwdProfileReq[nLoop].FTCode);
            }

            // After this swap, NumberOfRecords holds the wire value that GetBytes writes at header
            // size + 2.
            f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.NumberOfRecords = 
                IPAddress.HostToNetworkOrder(f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.NumberOfRecords);

            IntPtr ptrHeader =
                    Marshal.AllocCoTaskMem(
                    Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader));

            Marshal.StructureToPtr(f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader, ptrHeader, true);

            Marshal.Copy(ptrHeader, btMessage, 0,
                        Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader));

            btMessageTag = BitConverter.GetBytes(f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btMessageTag, 0, btMessage,
                                Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader),
                                btMessageTag.Length);

            btNumberOfRecords = BitConverter.GetBytes(f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.NumberOfRecords);
            Buffer.BlockCopy(btNumberOfRecords, 0, btMessage,
                            Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader) + 2,
                            btNumberOfRecords.Length);

            Marshal.FreeCoTaskMem(ptrHeader);

            int nSizeOfFeedProfileReq =
                Marshal.SizeOf(new TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXFwdProfileReq());
            for (int nLoop = 0; nLoop < nNumberOfRecords; nLoop++)
            {
                ptrHeader = Marshal.AllocCoTaskMem(nSizeOfFeedProfileReq);

                byte[] btTPContributorsFOREXFwdProfileReqMessage =
                new byte[Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.TPContributorsFOREXFwdProfileReq[nLoop])];

                Marshal.StructureToPtr(f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.TPContributorsFOREXFwdProfileReq[nLoop],
                                        ptrHeader, true);

                Marshal.Copy(ptrHeader, btTPContributorsFOREXFwdProfileReqMessage, 0,
                            Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.TPContributorsFOREXFwdProfileReq[nLoop]));

                Marshal.FreeCoTaskMem(ptrHeader);

                // Records are placed at header size + 2 + 4 + index * record size, so MsgLength
                // must cover every record.
                Buffer.BlockCopy(btTPContributorsFOREXFwdProfileReqMessage, 0, btMessage,
                                            Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                            2 + 4 + (nLoop * Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg.TPContributorsFOREXFwdProfileReq[nLoop])),
                                            btTPContributorsFOREXFwdProfileReqMessage.Length);
            }

            Buffer.BlockCopy(btMessage, 0, f_btMessage, 0, btMessage.Length);
            // Always returns 0 once the copy finishes; failures surface as exceptions from the
            // copy calls, not as a return code.
            return (short)(0);
        }

        #endregion TPContributors API
        #endregion ConvertHostMsgToNetworkMsg
    }
}
