/*
 * Serializes the control broadcast request messages of several feeds (FBIL, global indices, SGX,
 * general feed, ICE futures, NMCE) into a flat byte buffer in network byte order. Each overload
 * follows the same path. It sizes the buffer from the header's MsgLength, then swaps the header
 * through the header overload of ConvertHostMsgToNetworkMsg, followed by the message tag, the
 * listed integer fields of every profile record and the record count. It then lays the bytes out
 * as header, two-byte tag, four-byte count and the records back to back. The finished bytes are
 * copied into the caller's array, and every overload returns 0.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.InteropServices;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;

namespace BriroDor
{
    /// <summary>
    /// Handles all the host to network conversions
    /// </summary>
    public partial class CHostToNetworkConversion
    {

        #region ConvertHostToNetworkMsg FBIL

        /// <summary>
        /// Builds the FBIL request bytes. With header size H and marshalled record size R, the
        /// header fills bytes 0 to H-1, the tag H and H+1, the count H+2 to H+5, and record i
        /// starts at H+6+i*R; for example, with H = 8 and R = 12, record 2 starts at 8 + 6 + 24 =
        /// 38. MsgLength must cover H + 6 + NoOfRecords * R or a copy throws, and any bytes past
        /// that stay zero.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(TickerPlant_FBIL.tagInfoFeedFBILCntrlBCastReqMsg f_stInfoFeedFBILCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btLengthArr = new byte[4];
            byte[] btCodeArr = new byte[2];
            // MsgLength is read here, before the header is swapped below; read afterwards it would
            // be the byte-reversed value and give a wrong buffer size.
            byte[] btMessage = new byte[f_stInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Keeps the host-order count for the serializing loop further down, because
            // NoOfRecords itself is swapped before that loop runs.
            Int32 iNoOfRecords = f_stInfoFeedFBILCntrlBCastReqMsg.NoOfRecords;

            // The header is converted in place through the overload that takes it by ref, so the
            // swapped header is what gets marshalled below.
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedFBILCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedFBILCntrlBCastReqMsg.MessageTag);

            Int32 m = 0;
            // This loop must run before NoOfRecords is swapped, since it uses that field as its
            // bound; a count of 1 read after swapping on a little-endian host would be 16777216.
            // Entries are changed inside the records array the message refers to, so the caller's
            // records hold network-order values after the call. Only FTCode is swapped; any other
            // record fields are written in whatever byte order they already hold.
            for (m = 0; m < f_stInfoFeedFBILCntrlBCastReqMsg.NoOfRecords; ++m)
            {
                f_stInfoFeedFBILCntrlBCastReqMsg.InfofeedFBILProfileReq[m].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedFBILCntrlBCastReqMsg.InfofeedFBILProfileReq[m].FTCode);
            }

            f_stInfoFeedFBILCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedFBILCntrlBCastReqMsg.NoOfRecords);

            // Unmanaged scratch memory lets Marshal.StructureToPtr produce the header's sequential
            // byte layout, which Marshal.Copy then moves to the start of the buffer.
            IntPtr stuffPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader));

            Marshal.StructureToPtr(f_stInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader, stuffPointer, true);
            Marshal.Copy(stuffPointer, btMessage, 0, Marshal.SizeOf(f_stInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader));

            // BitConverter.GetBytes emits the machine's byte order, so after the earlier swap the
            // bytes land big-endian on a little-endian host. The tag goes right after the header
            // and the count two bytes later, so the layout assumes the tag takes two bytes.
            btCodeArr = BitConverter.GetBytes(f_stInfoFeedFBILCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btCodeArr, 0, btMessage, Marshal.SizeOf(f_stInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader), btCodeArr.Length);

            // The swapped count fills the four bytes that follow the tag.
            btLengthArr = BitConverter.GetBytes(f_stInfoFeedFBILCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btLengthArr, 0, btMessage, Marshal.SizeOf(f_stInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btLengthArr.Length);
            // The header scratch block is freed only after its bytes have been copied out; the
            // pointer variable is then reused for each record.
            Marshal.FreeCoTaskMem(stuffPointer);

            // Size of one marshalled record; each iteration allocates this much scratch memory and
            // frees it before the next.
            int iMsgLength = Marshal.SizeOf(typeof(TickerPlant_FBIL.tagInfoFeedFBILProfileReq));

            // Uses the saved host-order count; when it is zero only the header, tag and count are
            // written and the rest of the buffer stays zero.
            for (int i = 0; i < iNoOfRecords; i++)
            {
                stuffPointer = Marshal.AllocCoTaskMem(iMsgLength);
                byte[] arrStuffByte = new byte[Marshal.SizeOf(f_stInfoFeedFBILCntrlBCastReqMsg.InfofeedFBILProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedFBILCntrlBCastReqMsg.InfofeedFBILProfileReq[i], stuffPointer, true);
                Marshal.Copy(stuffPointer, arrStuffByte, 0, Marshal.SizeOf(f_stInfoFeedFBILCntrlBCastReqMsg.InfofeedFBILProfileReq[i]));
                Marshal.FreeCoTaskMem(stuffPointer);

                // The offset is the header size, plus 2 for the tag, plus 4 for the count, plus i
                // whole records, so records sit back to back with no gap.
                Buffer.BlockCopy(arrStuffByte, 0, btMessage, Marshal.SizeOf(f_stInfoFeedFBILCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf(f_stInfoFeedFBILCntrlBCastReqMsg.InfofeedFBILProfileReq[i]), arrStuffByte.Length);

            }

            // Copies all MsgLength bytes into the caller's array, which is filled in place rather
            // than replaced, so it must already be at least that long.
            Buffer.BlockCopy(btMessage, 0, f_btMessage, 0, btMessage.Length);

            // 0 is the only value returned; a size mismatch shows up as an exception from the copy
            // calls instead.
            return 0;
        }

        #endregion
        
        #region ConvertHostToNetworkMsg GLOBALINDICES

        /// <summary>
        /// Same steps and byte layout as the FBIL overload, applied to the global indices request;
        /// here each record has three fields swapped: FTCode, IndexCode and
        /// RequestedInstrumentType.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(TickerPlant_GlobalIndices.tagInfoFeedGlobalIndicesCntrlBCastReqMsg f_stInfoFeedGlobalIndicesCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btLengthArr = new byte[4];
            byte[] btCodeArr = new byte[2];
            // Sized from MsgLength while it is still in host order, before the header swap on the
            // next lines.
            byte[] btMessage = new byte[f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Host-order count saved for the serializing loop.
            Int32 iNoOfRecords = f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.MessageTag);

            Int32 m = 0;
            // The bound is still host order here, because NoOfRecords is only swapped after this
            // loop; reordering those steps would loop over a byte-reversed count.
            for (m = 0; m < f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.NoOfRecords; ++m)
            {
                f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.GlobalIndicesProfileReq[m].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.GlobalIndicesProfileReq[m].FTCode);
                f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.GlobalIndicesProfileReq[m].IndexCode = IPAddress.HostToNetworkOrder(f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.GlobalIndicesProfileReq[m].IndexCode);
                f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.GlobalIndicesProfileReq[m].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.GlobalIndicesProfileReq[m].RequestedInstrumentType);
            }

            // After this swap the field no longer holds a usable count, so the serializing loop
            // relies on iNoOfRecords.
            f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.NoOfRecords);

            IntPtr stuffPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));

            Marshal.StructureToPtr(f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.InfoFeedMsgHeader, stuffPointer, true);
            Marshal.Copy(stuffPointer, btMessage, 0, Marshal.SizeOf(f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));

            btCodeArr = BitConverter.GetBytes(f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btCodeArr, 0, btMessage, Marshal.SizeOf(f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.InfoFeedMsgHeader), btCodeArr.Length);

            btLengthArr = BitConverter.GetBytes(f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btLengthArr, 0, btMessage, Marshal.SizeOf(f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btLengthArr.Length);
            Marshal.FreeCoTaskMem(stuffPointer);

            // Each iteration allocates scratch memory of this record size.
            int iMsgLength = Marshal.SizeOf(typeof(TickerPlant_GlobalIndices.tagInfoFeedGlobalIndicesProfileReq));

            for (int i = 0; i < iNoOfRecords; i++)
            {
                stuffPointer = Marshal.AllocCoTaskMem(iMsgLength);
                byte[] arrStuffByte = new byte[Marshal.SizeOf(f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.GlobalIndicesProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.GlobalIndicesProfileReq[i], stuffPointer, true);
                Marshal.Copy(stuffPointer, arrStuffByte, 0, Marshal.SizeOf(f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.GlobalIndicesProfileReq[i]));
                Marshal.FreeCoTaskMem(stuffPointer);

                // Record i starts at the header size plus 6 plus i times the record size.
                Buffer.BlockCopy(arrStuffByte, 0, btMessage, Marshal.SizeOf(f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf(f_stInfoFeedGlobalIndicesCntrlBCastReqMsg.GlobalIndicesProfileReq[i]), arrStuffByte.Length);

            }

            // f_btMessage must be at least MsgLength bytes long, or this copy throws.
            Buffer.BlockCopy(btMessage, 0, f_btMessage, 0, btMessage.Length);

            return 0;
        }

        #endregion

        #region ConvertHostToNetworkMsg SGXFAO

        /// <summary>
        /// Same steps and layout for the SGX request; only FTCode is swapped in each record.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(TickerPlant_SGX.tagInfoFeedSGXFAOCntrlBCastReqMsg f_stInfoFeedSGXFAOCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btLengthArr = new byte[4];
            byte[] btCodeArr = new byte[2];
            // Buffer size comes from the host-order MsgLength, read before the header is
            // converted.
            byte[] btMessage = new byte[f_stInfoFeedSGXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            Int32 iNoOfRecords = f_stInfoFeedSGXFAOCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedSGXFAOCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedSGXFAOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedSGXFAOCntrlBCastReqMsg.MessageTag);

            Int32 m = 0;
            // Runs while NoOfRecords is still in host order; the count is swapped right after.
            for (m = 0; m < f_stInfoFeedSGXFAOCntrlBCastReqMsg.NoOfRecords; ++m)
            {
                f_stInfoFeedSGXFAOCntrlBCastReqMsg.SGXFAOProfileReq[m].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedSGXFAOCntrlBCastReqMsg.SGXFAOProfileReq[m].FTCode);
            }

            // From here on iNoOfRecords is the only usable count.
            f_stInfoFeedSGXFAOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedSGXFAOCntrlBCastReqMsg.NoOfRecords);

            IntPtr stuffPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedSGXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));

            Marshal.StructureToPtr(f_stInfoFeedSGXFAOCntrlBCastReqMsg.InfoFeedMsgHeader, stuffPointer, true);
            Marshal.Copy(stuffPointer, btMessage, 0, Marshal.SizeOf(f_stInfoFeedSGXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));

            btCodeArr = BitConverter.GetBytes(f_stInfoFeedSGXFAOCntrlBCastReqMsg.MessageTag);
            // Tag at the header size, followed two bytes later by the four-byte count.
            Buffer.BlockCopy(btCodeArr, 0, btMessage, Marshal.SizeOf(f_stInfoFeedSGXFAOCntrlBCastReqMsg.InfoFeedMsgHeader), btCodeArr.Length);

            btLengthArr = BitConverter.GetBytes(f_stInfoFeedSGXFAOCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btLengthArr, 0, btMessage, Marshal.SizeOf(f_stInfoFeedSGXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btLengthArr.Length);
            Marshal.FreeCoTaskMem(stuffPointer);

            int iMsgLength = Marshal.SizeOf(typeof(TickerPlant_SGX.tagInfoFeedSGXFAOProfileReq));

            for (int i = 0; i < iNoOfRecords; i++)
            {
                stuffPointer = Marshal.AllocCoTaskMem(iMsgLength);
                byte[] arrStuffByte = new byte[Marshal.SizeOf(f_stInfoFeedSGXFAOCntrlBCastReqMsg.SGXFAOProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedSGXFAOCntrlBCastReqMsg.SGXFAOProfileReq[i], stuffPointer, true);
                Marshal.Copy(stuffPointer, arrStuffByte, 0, Marshal.SizeOf(f_stInfoFeedSGXFAOCntrlBCastReqMsg.SGXFAOProfileReq[i]));
                Marshal.FreeCoTaskMem(stuffPointer);

                // Records are placed back to back after the six bytes of tag and count.
                Buffer.BlockCopy(arrStuffByte, 0, btMessage, Marshal.SizeOf(f_stInfoFeedSGXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf(f_stInfoFeedSGXFAOCntrlBCastReqMsg.SGXFAOProfileReq[i]), arrStuffByte.Length);

            }

            // Any bytes beyond the last record stay zero in the output.
            Buffer.BlockCopy(btMessage, 0, f_btMessage, 0, btMessage.Length);

            return 0;
        }

        #endregion

        #region ConvertHostToNetworkMsg GENERALFEED

        /// <summary>
        /// Same steps and layout for the general feed request, swapping FTCode, RequestedSegmentId
        /// and RequestedInstrumentType in each record.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(TickerPlant_GeneralFeed.tagInfoFeedGeneralFeedCntrlBCastReqMsg f_stInfoFeedGeneralFeedCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btLengthArr = new byte[4];
            byte[] btCodeArr = new byte[2];
            // MsgLength is read before the header swap, so the buffer gets the host-order length.
            byte[] btMessage = new byte[f_stInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            Int32 iNoOfRecords = f_stInfoFeedGeneralFeedCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedGeneralFeedCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedGeneralFeedCntrlBCastReqMsg.MessageTag);

            Int32 m = 0;
            // HostToNetworkOrder picks its overload by each field's integer type, so every field
            // is reversed at its own width. This loop must finish before NoOfRecords is converted.
            for (m = 0; m < f_stInfoFeedGeneralFeedCntrlBCastReqMsg.NoOfRecords; ++m)
            {
                f_stInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[m].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[m].FTCode);
                f_stInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[m].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[m].RequestedSegmentId);
                f_stInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[m].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[m].RequestedInstrumentType);
            }

            // Swapped only after the record loop has used it as its bound.
            f_stInfoFeedGeneralFeedCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedGeneralFeedCntrlBCastReqMsg.NoOfRecords);

            IntPtr stuffPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader));

            Marshal.StructureToPtr(f_stInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader, stuffPointer, true);
            Marshal.Copy(stuffPointer, btMessage, 0, Marshal.SizeOf(f_stInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader));

            btCodeArr = BitConverter.GetBytes(f_stInfoFeedGeneralFeedCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btCodeArr, 0, btMessage, Marshal.SizeOf(f_stInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader), btCodeArr.Length);

            btLengthArr = BitConverter.GetBytes(f_stInfoFeedGeneralFeedCntrlBCastReqMsg.NoOfRecords);
            // Count at the header size plus 2, directly after the two-byte tag.
            Buffer.BlockCopy(btLengthArr, 0, btMessage, Marshal.SizeOf(f_stInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btLengthArr.Length);
            Marshal.FreeCoTaskMem(stuffPointer);

            int iMsgLength = Marshal.SizeOf(typeof(TickerPlant_GeneralFeed.tagInfoFeedGeneralFeedProfileReq));

            for (int i = 0; i < iNoOfRecords; i++)
            {
                stuffPointer = Marshal.AllocCoTaskMem(iMsgLength);
                byte[] arrStuffByte = new byte[Marshal.SizeOf(f_stInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[i], stuffPointer, true);
                Marshal.Copy(stuffPointer, arrStuffByte, 0, Marshal.SizeOf(f_stInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[i]));
                Marshal.FreeCoTaskMem(stuffPointer);

                // Offset of record i is the header size, plus 6, plus i record sizes.
                Buffer.BlockCopy(arrStuffByte, 0, btMessage, Marshal.SizeOf(f_stInfoFeedGeneralFeedCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf(f_stInfoFeedGeneralFeedCntrlBCastReqMsg.GeneralFeedProfileReq[i]), arrStuffByte.Length);

            }

            // The caller's array receives the whole MsgLength bytes.
            Buffer.BlockCopy(btMessage, 0, f_btMessage, 0, btMessage.Length);

            return 0;
        }
        #endregion

        #region ConvertHostToNetworkMsg ICEFUTURES

        /// <summary>
        /// Same steps and layout for the ICE futures request, whose records live in
        /// ICEFAOProfileReq; only FTCode is swapped in each record.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(TickerPlant_ICE.tagInfoFeedIceFuturesCntrlBCastReqMsg f_stInfoFeedIceFuturesCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btLengthArr = new byte[4];
            byte[] btCodeArr = new byte[2];
            // Sized from the host-order MsgLength before the header is converted.
            byte[] btMessage = new byte[f_stInfoFeedIceFuturesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            Int32 iNoOfRecords = f_stInfoFeedIceFuturesCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedIceFuturesCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedIceFuturesCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedIceFuturesCntrlBCastReqMsg.MessageTag);

            Int32 m = 0;
            // The record fields are swapped before the count, because the loop bound is
            // NoOfRecords itself.
            for (m = 0; m < f_stInfoFeedIceFuturesCntrlBCastReqMsg.NoOfRecords; ++m)
            {
                f_stInfoFeedIceFuturesCntrlBCastReqMsg.ICEFAOProfileReq[m].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedIceFuturesCntrlBCastReqMsg.ICEFAOProfileReq[m].FTCode);
            }

            // After this line only iNoOfRecords holds the usable count.
            f_stInfoFeedIceFuturesCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedIceFuturesCntrlBCastReqMsg.NoOfRecords);

            IntPtr stuffPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedIceFuturesCntrlBCastReqMsg.InfoFeedMsgHeader));

            Marshal.StructureToPtr(f_stInfoFeedIceFuturesCntrlBCastReqMsg.InfoFeedMsgHeader, stuffPointer, true);
            Marshal.Copy(stuffPointer, btMessage, 0, Marshal.SizeOf(f_stInfoFeedIceFuturesCntrlBCastReqMsg.InfoFeedMsgHeader));

            btCodeArr = BitConverter.GetBytes(f_stInfoFeedIceFuturesCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btCodeArr, 0, btMessage, Marshal.SizeOf(f_stInfoFeedIceFuturesCntrlBCastReqMsg.InfoFeedMsgHeader), btCodeArr.Length);

            btLengthArr = BitConverter.GetBytes(f_stInfoFeedIceFuturesCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btLengthArr, 0, btMessage, Marshal.SizeOf(f_stInfoFeedIceFuturesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btLengthArr.Length);
            Marshal.FreeCoTaskMem(stuffPointer);

            int iMsgLength = Marshal.SizeOf(typeof(TickerPlant_ICE.tagInfoFeedICEFuturesProfileReq));

            // A saved count of zero writes no records.
            for (int i = 0; i < iNoOfRecords; i++)
            {
                stuffPointer = Marshal.AllocCoTaskMem(iMsgLength);
                byte[] arrStuffByte = new byte[Marshal.SizeOf(f_stInfoFeedIceFuturesCntrlBCastReqMsg.ICEFAOProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedIceFuturesCntrlBCastReqMsg.ICEFAOProfileReq[i], stuffPointer, true);
                Marshal.Copy(stuffPointer, arrStuffByte, 0, Marshal.SizeOf(f_stInfoFeedIceFuturesCntrlBCastReqMsg.ICEFAOProfileReq[i]));
                Marshal.FreeCoTaskMem(stuffPointer);

                // Records follow the header, the tag and the count with no gap between them.
                Buffer.BlockCopy(arrStuffByte, 0, btMessage, Marshal.SizeOf(f_stInfoFeedIceFuturesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf(f_stInfoFeedIceFuturesCntrlBCastReqMsg.ICEFAOProfileReq[i]), arrStuffByte.Length);

            }

            // Fills the caller's array in place; it must hold at least MsgLength bytes.
            Buffer.BlockCopy(btMessage, 0, f_btMessage, 0, btMessage.Length);

            return 0;
        }
        #endregion

        #region ConvertHostToNetworkMsg NMCEFAO

        /// <summary>
        /// Same steps and layout for the NMCE request, swapping five fields in each record: FTCode,
        /// ContractExpiry, IdentifierOfTheUnderlying, InstrumentIdentifier and StrikePrice.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(TickerPlant_NMCE.tagInfoFeedNMCECntrlBCastReqMsg f_stInfoFeedNMCECntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btLengthArr = new byte[4];
            byte[] btCodeArr = new byte[2];
            // Buffer length comes from MsgLength before the header swap reverses it.
            byte[] btMessage = new byte[f_stInfoFeedNMCECntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            Int32 iNoOfRecords = f_stInfoFeedNMCECntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNMCECntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedNMCECntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedNMCECntrlBCastReqMsg.MessageTag);

            Int32 m = 0;
            // All five fields of each record are swapped in place while NoOfRecords still holds
            // the host-order bound.
            for (m = 0; m < f_stInfoFeedNMCECntrlBCastReqMsg.NoOfRecords; ++m)
            {
                f_stInfoFeedNMCECntrlBCastReqMsg.NMCEFAOProfileReq[m].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedNMCECntrlBCastReqMsg.NMCEFAOProfileReq[m].FTCode);
                f_stInfoFeedNMCECntrlBCastReqMsg.NMCEFAOProfileReq[m].ContractExpiry = IPAddress.HostToNetworkOrder(f_stInfoFeedNMCECntrlBCastReqMsg.NMCEFAOProfileReq[m].ContractExpiry);
                f_stInfoFeedNMCECntrlBCastReqMsg.NMCEFAOProfileReq[m].IdentifierOfTheUnderlying = IPAddress.HostToNetworkOrder(f_stInfoFeedNMCECntrlBCastReqMsg.NMCEFAOProfileReq[m].IdentifierOfTheUnderlying);
                f_stInfoFeedNMCECntrlBCastReqMsg.NMCEFAOProfileReq[m].InstrumentIdentifier = IPAddress.HostToNetworkOrder(f_stInfoFeedNMCECntrlBCastReqMsg.NMCEFAOProfileReq[m].InstrumentIdentifier);
                f_stInfoFeedNMCECntrlBCastReqMsg.NMCEFAOProfileReq[m].StrikePrice = IPAddress.HostToNetworkOrder(f_stInfoFeedNMCECntrlBCastReqMsg.NMCEFAOProfileReq[m].StrikePrice);
            }

            // Swapped last so the loop above kept a correct bound; the serializing loop uses
            // iNoOfRecords.
            f_stInfoFeedNMCECntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedNMCECntrlBCastReqMsg.NoOfRecords);

            IntPtr stuffPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNMCECntrlBCastReqMsg.InfoFeedMsgHeader));

            Marshal.StructureToPtr(f_stInfoFeedNMCECntrlBCastReqMsg.InfoFeedMsgHeader, stuffPointer, true);
            Marshal.Copy(stuffPointer, btMessage, 0, Marshal.SizeOf(f_stInfoFeedNMCECntrlBCastReqMsg.InfoFeedMsgHeader));

            btCodeArr = BitConverter.GetBytes(f_stInfoFeedNMCECntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btCodeArr, 0, btMessage, Marshal.SizeOf(f_stInfoFeedNMCECntrlBCastReqMsg.InfoFeedMsgHeader), btCodeArr.Length);

            btLengthArr = BitConverter.GetBytes(f_stInfoFeedNMCECntrlBCastReqMsg.NoOfRecords);
            // The four-byte count sits two bytes after the end of the header.
            Buffer.BlockCopy(btLengthArr, 0, btMessage, Marshal.SizeOf(f_stInfoFeedNMCECntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btLengthArr.Length);
            Marshal.FreeCoTaskMem(stuffPointer);

            int iMsgLength = Marshal.SizeOf(typeof(TickerPlant_NMCE.tagInfoFeedNMCEProfileReq));

            // Iterates over the host-order count saved before any swapping.
            for (int i = 0; i < iNoOfRecords; i++)
            {
                stuffPointer = Marshal.AllocCoTaskMem(iMsgLength);
                byte[] arrStuffByte = new byte[Marshal.SizeOf(f_stInfoFeedNMCECntrlBCastReqMsg.NMCEFAOProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedNMCECntrlBCastReqMsg.NMCEFAOProfileReq[i], stuffPointer, true);
                Marshal.Copy(stuffPointer, arrStuffByte, 0, Marshal.SizeOf(f_stInfoFeedNMCECntrlBCastReqMsg.NMCEFAOProfileReq[i]));
                Marshal.FreeCoTaskMem(stuffPointer);

                // Record i lands at the header size plus 6 plus i times the record size.
                Buffer.BlockCopy(arrStuffByte, 0, btMessage, Marshal.SizeOf(f_stInfoFeedNMCECntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf(f_stInfoFeedNMCECntrlBCastReqMsg.NMCEFAOProfileReq[i]), arrStuffByte.Length);

            }

            // Copies the finished bytes, including any trailing zeros, into the caller's array.
            Buffer.BlockCopy(btMessage, 0, f_btMessage, 0, btMessage.Length);

            // As in every overload, 0 is returned once the buffer has been filled.
            return 0;
        }

        #endregion
    }
}
