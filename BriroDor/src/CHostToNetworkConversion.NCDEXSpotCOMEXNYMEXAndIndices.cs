/*
 * Serialises six kinds of broadcast control request (NCDEX spot, NCDEX spot indices, COMEX FAO,
 * NYMEX FAO, NSE EQ indices and MCX-SE EQ indices) into byte arrays for the network, one overload
 * per message type. Each overload takes the same path. It sizes a working buffer from the header's
 * MsgLength and passes the header to its own conversion overload. It swaps MessageTag, every
 * record's FTCode and NoOfRecords to network order, then lays out the header, tag, count and
 * records back to back. The record count is read before it is swapped, and the finished buffer is
 * copied into the caller's array.
 */
using System;
using System.Text;
using System.Net;
using System.Runtime.InteropServices;
using TickerPlant_NCDEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;

namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {
        /// <summary>
        /// Builds the NCDEX spot request into f_btMessage and returns 0 when it finishes. If
        /// MsgLength or f_btMessage is too short for the content, a BlockCopy throws
        /// ArgumentException instead.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedNCDEXSpotCntrlBCastReqMsg f_stInfoFeedNCDEXSpotCntrlBCastReqMsg, ref Byte[] f_btMessage)
        {
            Byte[] btbCtrlNoOfRecords = new Byte[4];
            Byte[] btbCtrlMessageTag = new Byte[2];
            Byte[] btbCtrlNCDEXSpotProfileReq;
            // MsgLength is read here, before the header is converted, so the buffer size is the
            // host-order value. It must be at least header size + 6 + records × record size, or
            // the copies below run past the end.
            Byte[] btbCtrlInfoFeedMsgHeader = new Byte[f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Keeps the host-order count for the serialising loop, because the swapped count reads
            // as a different number: 3 swapped on a little-endian host is 50331648.
            Int32 iCount = f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.NoOfRecords;
            // The header goes by ref to its own overload before it is marshalled, so the bytes
            // copied out below carry the result of that call.
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader);
            // Swapping the value in place lets BitConverter.GetBytes, which always follows host
            // byte order, emit the tag's bytes in network order later.
            f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.MessageTag);

            // NoOfRecords is still in host order here, so it bounds the loop correctly. The count
            // is swapped only after this loop for that reason. Only FTCode is swapped in each
            // record; the records' other fields are marshalled as they stand.
            for (Int32 iLoopCnt = 0; iLoopCnt < f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.NoOfRecords; iLoopCnt++)
            {
                f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.NCDEXSpotProfileReq[iLoopCnt].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.NCDEXSpotProfileReq[iLoopCnt].FTCode);
            }
            f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.NoOfRecords);

            // Scratch unmanaged memory holds the marshalled header. Its Marshal.SizeOf, not
            // MsgLength, decides where the tag is written.
            IntPtr unmanagedPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader, unmanagedPointer, true);
            Marshal.Copy(unmanagedPointer, btbCtrlInfoFeedMsgHeader, 0, Marshal.SizeOf(f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader));

            btbCtrlMessageTag = BitConverter.GetBytes(f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.MessageTag);
            // The tag sits directly after the header bytes. The +2 offset used for the count
            // assumes the tag takes two bytes.
            Buffer.BlockCopy(btbCtrlMessageTag, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader), btbCtrlMessageTag.Length);

            btbCtrlNoOfRecords = BitConverter.GetBytes(f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.NoOfRecords);
            // The count follows the tag and takes four bytes, which gives records the base offset
            // of header size + 2 + 4.
            Buffer.BlockCopy(btbCtrlNoOfRecords, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btbCtrlNoOfRecords.Length);

            // The header's scratch block is freed only after both header-based copies are done.
            // The pointer variable is then reused for each record.
            Marshal.FreeCoTaskMem(unmanagedPointer);

            // Allocation size for each record's scratch block. It equals the per-record
            // Marshal.SizeOf below, since both measure the same record type.
            Int32 i32TickerSize = Marshal.SizeOf(typeof(tagInfoFeedNCDEXSpotProfileReq));

            // Bounded by the saved host-order count. With zero records the output is just the
            // header, the tag and four zero bytes of count.
            for (Int32 iLoopCnt = 0; iLoopCnt < iCount; iLoopCnt++)
            {
                unmanagedPointer = Marshal.AllocCoTaskMem(i32TickerSize);

                btbCtrlNCDEXSpotProfileReq = new Byte[Marshal.SizeOf(f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.NCDEXSpotProfileReq[iLoopCnt])];
                // Each record gets its own freshly allocated block, which is freed before its
                // bytes are placed, so no unmanaged memory carries over between iterations.
                Marshal.StructureToPtr(f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.NCDEXSpotProfileReq[iLoopCnt], unmanagedPointer, true);
                Marshal.Copy(unmanagedPointer, btbCtrlNCDEXSpotProfileReq, 0, Marshal.SizeOf(f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.NCDEXSpotProfileReq[iLoopCnt]));
                Marshal.FreeCoTaskMem(unmanagedPointer);
                // Record i starts at header size + 6 + i × record size. For example, with a
                // 10-byte header and 8-byte records, record 2 starts at 10 + 6 + 16 = 32.
                Buffer.BlockCopy(btbCtrlNCDEXSpotProfileReq, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (iLoopCnt * Marshal.SizeOf(f_stInfoFeedNCDEXSpotCntrlBCastReqMsg.NCDEXSpotProfileReq[iLoopCnt])), btbCtrlNCDEXSpotProfileReq.Length);
            }
            // Copies all MsgLength bytes. Any tail the layout did not fill stays zero from the
            // array allocation. f_btMessage is filled in place and must be at least MsgLength
            // long.
            Buffer.BlockCopy(btbCtrlInfoFeedMsgHeader, 0, f_btMessage, 0, btbCtrlInfoFeedMsgHeader.Length);
            return (0);
        }

        /// <summary>
        /// Uses the spot-request layout for NCDEX spot indices records: header, two-byte tag,
        /// four-byte count, then NCDEXSpotIndicesProfileReq entries packed back to back. Returns 0
        /// once the copy into f_btMessage completes.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg, ref Byte[] f_btMessage)
        {
            Byte[] btbCtrlNoOfRecords = new Byte[4];
            Byte[] btbCtrlMessageTag = new Byte[2];
            Byte[] btbCtrlNCDEXSpotIndicesProfileReq;
            // Sized by the unconverted MsgLength, so the message's declared length must already
            // cover every record placed below.
            Byte[] btbCtrlInfoFeedMsgHeader = new Byte[f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Host-order snapshot of the count, needed because NoOfRecords is overwritten with its
            // swapped form further down.
            Int32 iCount = f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.MessageTag);

            // The FTCode swap runs first while the count is still readable as a loop bound.
            // Reversing these two steps would make the loop run a swapped number of times.
            for (Int32 iLoopCnt = 0; iLoopCnt < f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.NoOfRecords; iLoopCnt++)
            {
                f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.NCDEXSpotIndicesProfileReq[iLoopCnt].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.NCDEXSpotIndicesProfileReq[iLoopCnt].FTCode);
            }
            f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.NoOfRecords);

            // Header bytes start the buffer at offset 0, and their marshalled size anchors every
            // later offset.
            IntPtr unmanagedPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader, unmanagedPointer, true);
            Marshal.Copy(unmanagedPointer, btbCtrlInfoFeedMsgHeader, 0, Marshal.SizeOf(f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));

            btbCtrlMessageTag = BitConverter.GetBytes(f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btbCtrlMessageTag, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader), btbCtrlMessageTag.Length);

            btbCtrlNoOfRecords = BitConverter.GetBytes(f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.NoOfRecords);
            // Count bytes are already in network order because the field was swapped before
            // GetBytes.
            Buffer.BlockCopy(btbCtrlNoOfRecords, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btbCtrlNoOfRecords.Length);

            Marshal.FreeCoTaskMem(unmanagedPointer);

            Int32 i32TickerSize = Marshal.SizeOf(typeof(tagInfoFeedNCDEXSpotIndicesProfileReq));

            // Iterates the saved count rather than the field, which now holds swapped bytes.
            for (Int32 iLoopCnt = 0; iLoopCnt < iCount; iLoopCnt++)
            {
                unmanagedPointer = Marshal.AllocCoTaskMem(i32TickerSize);

                btbCtrlNCDEXSpotIndicesProfileReq = new Byte[Marshal.SizeOf(f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.NCDEXSpotIndicesProfileReq[iLoopCnt])];
                Marshal.StructureToPtr(f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.NCDEXSpotIndicesProfileReq[iLoopCnt], unmanagedPointer, true);
                Marshal.Copy(unmanagedPointer, btbCtrlNCDEXSpotIndicesProfileReq, 0, Marshal.SizeOf(f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.NCDEXSpotIndicesProfileReq[iLoopCnt]));
                Marshal.FreeCoTaskMem(unmanagedPointer);
                // Places each indices record at a fixed stride after the six bytes of tag and
                // count.
                Buffer.BlockCopy(btbCtrlNCDEXSpotIndicesProfileReq, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (iLoopCnt * Marshal.SizeOf(f_stInfoFeedNCDEXSpotIndicesCntrlBCastReqMsg.NCDEXSpotIndicesProfileReq[iLoopCnt])), btbCtrlNCDEXSpotIndicesProfileReq.Length);
            }
            // The whole working buffer, including any unwritten zero tail up to MsgLength, goes
            // into the caller's array from offset 0.
            Buffer.BlockCopy(btbCtrlInfoFeedMsgHeader, 0, f_btMessage, 0, btbCtrlInfoFeedMsgHeader.Length);
            return (0);
        }

        /// <summary>
        /// Serialises the COMEX FAO request with the same header, tag, count and record layout.
        /// Each COMEXFAOProfileReq entry has its FTCode converted to network order before it is
        /// marshalled; the method returns 0.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedCOMEXFAOCntrlBCastReqMsg f_stInfoFeedCOMEXFAOCntrlBCastReqMsg, ref Byte[] f_btMessage)
        {
            Byte[] btbCtrlNoOfRecords = new Byte[4];
            Byte[] btbCtrlMessageTag = new Byte[2];
            Byte[] btbCtrlCOMEXFAOProfileReq;
            // MsgLength is taken before header conversion and fixes the total bytes later copied
            // to f_btMessage.
            Byte[] btbCtrlInfoFeedMsgHeader = new Byte[f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Saved before NoOfRecords is swapped; the record loop below depends on this value.
            Int32 iCount = f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.MessageTag);

            // Swaps the code in each COMEX record while NoOfRecords is still the host-order count.
            for (Int32 iLoopCnt = 0; iLoopCnt < f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.NoOfRecords; iLoopCnt++)
            {
                f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.COMEXFAOProfileReq[iLoopCnt].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.COMEXFAOProfileReq[iLoopCnt].FTCode);
            }
            // Swapped last so that GetBytes below writes the count in network order.
            f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.NoOfRecords);

            IntPtr unmanagedPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader, unmanagedPointer, true);
            Marshal.Copy(unmanagedPointer, btbCtrlInfoFeedMsgHeader, 0, Marshal.SizeOf(f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));

            btbCtrlMessageTag = BitConverter.GetBytes(f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.MessageTag);
            // The tag starts exactly at the header's marshalled size.
            Buffer.BlockCopy(btbCtrlMessageTag, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader), btbCtrlMessageTag.Length);

            btbCtrlNoOfRecords = BitConverter.GetBytes(f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btbCtrlNoOfRecords, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btbCtrlNoOfRecords.Length);

            Marshal.FreeCoTaskMem(unmanagedPointer);

            // Fixed record size, so every COMEX record occupies the same stride in the output.
            Int32 i32TickerSize = Marshal.SizeOf(typeof(tagInfoFeedCOMEXFAOProfileReq));

            for (Int32 iLoopCnt = 0; iLoopCnt < iCount; iLoopCnt++)
            {
                unmanagedPointer = Marshal.AllocCoTaskMem(i32TickerSize);

                btbCtrlCOMEXFAOProfileReq = new Byte[Marshal.SizeOf(f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.COMEXFAOProfileReq[iLoopCnt])];
                Marshal.StructureToPtr(f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.COMEXFAOProfileReq[iLoopCnt], unmanagedPointer, true);
                Marshal.Copy(unmanagedPointer, btbCtrlCOMEXFAOProfileReq, 0, Marshal.SizeOf(f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.COMEXFAOProfileReq[iLoopCnt]));
                Marshal.FreeCoTaskMem(unmanagedPointer);
                // Offset grows by one record size per iteration after the six-byte tag and count
                // block. With 4 records, the last starts at header size + 6 + 3 × record size.
                Buffer.BlockCopy(btbCtrlCOMEXFAOProfileReq, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (iLoopCnt * Marshal.SizeOf(f_stInfoFeedCOMEXFAOCntrlBCastReqMsg.COMEXFAOProfileReq[iLoopCnt])), btbCtrlCOMEXFAOProfileReq.Length);
            }
            Buffer.BlockCopy(btbCtrlInfoFeedMsgHeader, 0, f_btMessage, 0, btbCtrlInfoFeedMsgHeader.Length);
            return (0);
        }

        /// <summary>
        /// NYMEX FAO variant with identical steps: convert the header, swap tag, codes and count,
        /// then lay out header, tag, count and records into f_btMessage. Returns 0 on completion.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedNYMEXFAOCntrlBCastReqMsg f_stInfoFeedNYMEXFAOCntrlBCastReqMsg, ref Byte[] f_btMessage)
        {
            Byte[] btbCtrlNoOfRecords = new Byte[4];
            Byte[] btbCtrlMessageTag = new Byte[2];
            Byte[] btbCtrlNYMEXFAOProfileReq;
            // Must be large enough for header size + 6 + records × NYMEX record size, taken from
            // the unconverted header.
            Byte[] btbCtrlInfoFeedMsgHeader = new Byte[f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Host-order record count kept for the serialisation loop after the field is swapped.
            Int32 iCount = f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.MessageTag);

            // Converts FTCode per record before the count changes byte order, keeping this loop
            // bound valid.
            for (Int32 iLoopCnt = 0; iLoopCnt < f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.NoOfRecords; iLoopCnt++)
            {
                f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.NYMEXFAOProfileReq[iLoopCnt].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.NYMEXFAOProfileReq[iLoopCnt].FTCode);
            }
            f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.NoOfRecords);

            IntPtr unmanagedPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader, unmanagedPointer, true);
            Marshal.Copy(unmanagedPointer, btbCtrlInfoFeedMsgHeader, 0, Marshal.SizeOf(f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));

            btbCtrlMessageTag = BitConverter.GetBytes(f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.MessageTag);
            // Two tag bytes follow the header, matching the +2 used for the count's offset.
            Buffer.BlockCopy(btbCtrlMessageTag, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader), btbCtrlMessageTag.Length);

            btbCtrlNoOfRecords = BitConverter.GetBytes(f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.NoOfRecords);
            // Four count bytes complete the six-byte block that precedes the first record.
            Buffer.BlockCopy(btbCtrlNoOfRecords, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btbCtrlNoOfRecords.Length);

            Marshal.FreeCoTaskMem(unmanagedPointer);

            Int32 i32TickerSize = Marshal.SizeOf(typeof(tagInfoFeedNYMEXFAOProfileReq));

            for (Int32 iLoopCnt = 0; iLoopCnt < iCount; iLoopCnt++)
            {
                // Scratch memory for one NYMEX record is allocated and released within the same
                // iteration.
                unmanagedPointer = Marshal.AllocCoTaskMem(i32TickerSize);

                btbCtrlNYMEXFAOProfileReq = new Byte[Marshal.SizeOf(f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.NYMEXFAOProfileReq[iLoopCnt])];
                Marshal.StructureToPtr(f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.NYMEXFAOProfileReq[iLoopCnt], unmanagedPointer, true);
                Marshal.Copy(unmanagedPointer, btbCtrlNYMEXFAOProfileReq, 0, Marshal.SizeOf(f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.NYMEXFAOProfileReq[iLoopCnt]));
                Marshal.FreeCoTaskMem(unmanagedPointer);
                // Record i is written at header size + 6 + i × record size in the working buffer.
                Buffer.BlockCopy(btbCtrlNYMEXFAOProfileReq, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (iLoopCnt * Marshal.SizeOf(f_stInfoFeedNYMEXFAOCntrlBCastReqMsg.NYMEXFAOProfileReq[iLoopCnt])), btbCtrlNYMEXFAOProfileReq.Length);
            }
            Buffer.BlockCopy(btbCtrlInfoFeedMsgHeader, 0, f_btMessage, 0, btbCtrlInfoFeedMsgHeader.Length);
            return (0);
        }

        /// <summary>
        /// Serialises the NSE EQ indices request in the same layout as the other overloads and
        /// returns 0. NSEEQIndicesProfileReq entries are appended after the header, tag and count.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedNSEEQIndicesCntrlBCastReqMsg f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg, ref Byte[] f_btMessage)
        {
            Byte[] btbCtrlNoOfRecords = new Byte[4];
            Byte[] btbCtrlMessageTag = new Byte[2];
            Byte[] btbCtrlNSEEQIndicesProfileReq;
            // The working buffer's length is the host-order MsgLength read before the header
            // overload runs.
            Byte[] btbCtrlInfoFeedMsgHeader = new Byte[f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Loop bound for serialising records, captured while NoOfRecords is still host order.
            Int32 iCount = f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.MessageTag);

            // The per-record FTCode swap must precede the count swap, since this loop reads the
            // live field.
            for (Int32 iLoopCnt = 0; iLoopCnt < f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.NoOfRecords; iLoopCnt++)
            {
                f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.NSEEQIndicesProfileReq[iLoopCnt].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.NSEEQIndicesProfileReq[iLoopCnt].FTCode);
            }
            f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.NoOfRecords);

            IntPtr unmanagedPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader, unmanagedPointer, true);
            Marshal.Copy(unmanagedPointer, btbCtrlInfoFeedMsgHeader, 0, Marshal.SizeOf(f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));

            btbCtrlMessageTag = BitConverter.GetBytes(f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.MessageTag);
            // The tag lands immediately after the marshalled header.
            Buffer.BlockCopy(btbCtrlMessageTag, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader), btbCtrlMessageTag.Length);

            btbCtrlNoOfRecords = BitConverter.GetBytes(f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.NoOfRecords);
            // The count goes at header size + 2; records follow at header size + 6.
            Buffer.BlockCopy(btbCtrlNoOfRecords, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btbCtrlNoOfRecords.Length);

            Marshal.FreeCoTaskMem(unmanagedPointer);

            Int32 i32TickerSize = Marshal.SizeOf(typeof(tagInfoFeedNSEEQIndicesProfileReq));

            // Runs zero times for an empty request, leaving only header, tag and count in the
            // output.
            for (Int32 iLoopCnt = 0; iLoopCnt < iCount; iLoopCnt++)
            {
                unmanagedPointer = Marshal.AllocCoTaskMem(i32TickerSize);

                btbCtrlNSEEQIndicesProfileReq = new Byte[Marshal.SizeOf(f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.NSEEQIndicesProfileReq[iLoopCnt])];
                Marshal.StructureToPtr(f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.NSEEQIndicesProfileReq[iLoopCnt], unmanagedPointer, true);
                Marshal.Copy(unmanagedPointer, btbCtrlNSEEQIndicesProfileReq, 0, Marshal.SizeOf(f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.NSEEQIndicesProfileReq[iLoopCnt]));
                Marshal.FreeCoTaskMem(unmanagedPointer);
                // Fixed-stride placement: a record of size R at index i begins at header size + 6
                // + i × R.
                Buffer.BlockCopy(btbCtrlNSEEQIndicesProfileReq, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (iLoopCnt * Marshal.SizeOf(f_stInfoFeedNSEEQIndicesCntrlBCastReqMsg.NSEEQIndicesProfileReq[iLoopCnt])), btbCtrlNSEEQIndicesProfileReq.Length);
            }
            Buffer.BlockCopy(btbCtrlInfoFeedMsgHeader, 0, f_btMessage, 0, btbCtrlInfoFeedMsgHeader.Length);
            return (0);
        }

        /// <summary>
        /// Serialises the MCX-SE EQ indices request with the shared sequence, writing
        /// MCXSEEQIndicesProfileReq records after the header, tag and count. Returns 0 after the
        /// final copy into f_btMessage.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedMCXSEEQIndicesCntrlBCastReqMsg f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg, ref Byte[] f_btMessage)
        {
            Byte[] btbCtrlNoOfRecords = new Byte[4];
            Byte[] btbCtrlMessageTag = new Byte[2];
            Byte[] btbCtrlMCXSEEQIndicesProfileReq;
            // Sized from the MsgLength field before that field is converted by the header
            // overload.
            Byte[] btbCtrlInfoFeedMsgHeader = new Byte[f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Copy of the count taken before the swap, used as the serialising loop's bound.
            Int32 iCount = f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.MessageTag);

            for (Int32 iLoopCnt = 0; iLoopCnt < f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.NoOfRecords; iLoopCnt++)
            {
                // Each MCX-SE record's FTCode is put in network order. This loop relies on the
                // count not yet being swapped.
                f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.MCXSEEQIndicesProfileReq[iLoopCnt].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.MCXSEEQIndicesProfileReq[iLoopCnt].FTCode);
            }
            f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.NoOfRecords);

            IntPtr unmanagedPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader, unmanagedPointer, true);
            Marshal.Copy(unmanagedPointer, btbCtrlInfoFeedMsgHeader, 0, Marshal.SizeOf(f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));

            btbCtrlMessageTag = BitConverter.GetBytes(f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.MessageTag);
            // GetBytes emits the already swapped tag, so its two bytes are in network order.
            Buffer.BlockCopy(btbCtrlMessageTag, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader), btbCtrlMessageTag.Length);

            btbCtrlNoOfRecords = BitConverter.GetBytes(f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.NoOfRecords);
            // Four network-order count bytes follow the tag.
            Buffer.BlockCopy(btbCtrlNoOfRecords, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btbCtrlNoOfRecords.Length);

            Marshal.FreeCoTaskMem(unmanagedPointer);

            Int32 i32TickerSize = Marshal.SizeOf(typeof(tagInfoFeedMCXSEEQIndicesProfileReq));

            for (Int32 iLoopCnt = 0; iLoopCnt < iCount; iLoopCnt++)
            {
                // One scratch block per record, freed right after its bytes are copied out.
                unmanagedPointer = Marshal.AllocCoTaskMem(i32TickerSize);

                btbCtrlMCXSEEQIndicesProfileReq = new Byte[Marshal.SizeOf(f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.MCXSEEQIndicesProfileReq[iLoopCnt])];
                Marshal.StructureToPtr(f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.MCXSEEQIndicesProfileReq[iLoopCnt], unmanagedPointer, true);
                Marshal.Copy(unmanagedPointer, btbCtrlMCXSEEQIndicesProfileReq, 0, Marshal.SizeOf(f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.MCXSEEQIndicesProfileReq[iLoopCnt]));
                Marshal.FreeCoTaskMem(unmanagedPointer);
                // Same stride rule as the other overloads: header size + 6 + i × record size.
                Buffer.BlockCopy(btbCtrlMCXSEEQIndicesProfileReq, 0, btbCtrlInfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (iLoopCnt * Marshal.SizeOf(f_stInfoFeedMCXSEEQIndicesCntrlBCastReqMsg.MCXSEEQIndicesProfileReq[iLoopCnt])), btbCtrlMCXSEEQIndicesProfileReq.Length);
            }
            // Copies the completed buffer, MsgLength bytes long, into f_btMessage, which must be
            // at least that long.
            Buffer.BlockCopy(btbCtrlInfoFeedMsgHeader, 0, f_btMessage, 0, btbCtrlInfoFeedMsgHeader.Length);
            return (0);
        }
    }
}
