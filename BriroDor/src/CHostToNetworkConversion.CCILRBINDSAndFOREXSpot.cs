/*
 * Serializes six kinds of control broadcast request message into a caller-supplied byte array in
 * network byte order, with one overload per message type and the same steps in each. Each overload
 * sizes a scratch buffer from the header's MsgLength and then byte-swaps, in this order, the
 * header (through the header overload), the message tag, every record's FTCode and finally the
 * record count. That order matters because the count is still in host order while it bounds the
 * FTCode loop. The converted header is marshalled through unmanaged memory to the start of the
 * buffer, followed by the 2-byte tag, the 4-byte count and the records packed back to back. The
 * whole buffer is then copied into the start of the caller's array, and 0 is returned.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using TickerPlant_CCIL;
namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {


        /// <summary>
        /// Builds the call money control broadcast as header, tag, count and records. f_btMessage
        /// must already be at least InfoFeedMsgHeader.MsgLength bytes long, or the final
        /// Buffer.BlockCopy throws ArgumentException. The method returns 0 whenever it gets to the
        /// end.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // Convert value of Header from Host to Network
            byte[] Help = new byte[4];
            byte[] VarHelp = new byte[2];
            // Keeps the record count read before NoOfRecords is byte-swapped, and the record loop
            // below depends on that. After the swap the field holds reversed bytes: on a
            // little-endian host a count of 3 reads as 50331648.
            int iVariableLength;
            int iIndex;

            // Sized from MsgLength before the header is converted, so the host-order length is
            // used. New byte arrays are zero-filled, so any bytes past the last record stay 0.
            byte[] InfoFeedMsgHeader = new byte[f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Used only to measure one marshalled record for the unmanaged allocation in the
            // record loop.
            tagInfoFeedCCILRBINDSCALLMONEYProfileReq RBINDSCALLMONEYProfileReq = new tagInfoFeedCCILRBINDSCALLMONEYProfileReq();

            iVariableLength = f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.NoOfRecords;
            // The header is passed by ref, so the swapped values written back here are the ones
            // marshalled below.
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.MessageTag);
            // Runs while NoOfRecords is still in host order; swapping the count first would turn
            // this bound into the byte-reversed value. Only FTCode is swapped in each record, and
            // the other record fields are marshalled as they are stored.
            for (iIndex = 0; iIndex < f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.NoOfRecords; iIndex++)
            {
                f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[iIndex].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[iIndex].FTCode);
            }
            f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.NoOfRecords);


            //Conversions for head structure END
            IntPtr iHelp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader));
            // Lays the header out in unmanaged memory by its marshalling layout, so Marshal.Copy
            // can move exactly Marshal.SizeOf bytes to offset 0 of the buffer.
            Marshal.StructureToPtr(f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader, iHelp, true);
            Marshal.Copy(iHelp, InfoFeedMsgHeader, 0, Marshal.SizeOf(f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader));
            // BitConverter emits the machine's own byte order. Because the value was already
            // passed through HostToNetworkOrder, the bytes come out big-endian on little- and
            // big-endian hosts alike. The tag is placed directly after the header bytes.
            VarHelp = BitConverter.GetBytes(f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(VarHelp, 0, InfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader), VarHelp.Length);


            // The count is written 2 bytes past the header, where the tag ends. The record offsets
            // below assume these count bytes take 4 positions.
            Help = BitConverter.GetBytes(f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(Help, 0, InfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, Help.Length);
            //+2 because of messagetag
            Marshal.FreeCoTaskMem(iHelp);

            int iLength = Marshal.SizeOf(RBINDSCALLMONEYProfileReq);
            byte[] MyH;
            // Uses the saved host-order count. With a count of zero or below, no records are
            // written, and only header, tag and count are filled in.
            for (iIndex = 0; iIndex < iVariableLength; iIndex++)
            {
                // Each record gets its own unmanaged block, which is freed as soon as its bytes
                // have been copied into MyH.
                iHelp = Marshal.AllocCoTaskMem(iLength);

                MyH = new byte[Marshal.SizeOf(f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[iIndex])];

                Marshal.StructureToPtr(f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[iIndex], iHelp, true);

                Marshal.Copy(iHelp, MyH, 0, Marshal.SizeOf(f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[iIndex]));
                Marshal.FreeCoTaskMem(iHelp);

                // Record i starts at the header size + 6 + i × record size. For example, with a
                // 20-byte header and 12-byte records, record 2 starts at 20 + 6 + 24 = 50.
                // MsgLength must reach the end of the last record or this copy throws.
                Buffer.BlockCopy(MyH, 0, InfoFeedMsgHeader,
                                 Marshal.SizeOf(f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (iIndex * Marshal.SizeOf(f_stInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg.CCILRBINDSCALLMONEYProfileReq[iIndex])), MyH.Length);
                //+2 because of messagetag and 4 because of No Of records after message tag....
            }

            // Overwrites only the first MsgLength bytes of f_btMessage; the caller keeps the same
            // array object and any bytes beyond that length.
            Buffer.BlockCopy(InfoFeedMsgHeader, 0, f_btMessage, 0, InfoFeedMsgHeader.Length);

            return 0;
        }


        /// <summary>
        /// Converts the OM control broadcast with the same layout and step order as the call money
        /// overload: header, 2-byte tag, 4-byte count, then packed records.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedCCILRBINDSOMCntrlBCastReqMsg f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // Convert value of Header from Host to Network
            byte[] Help = new byte[4];
            byte[] VarHelp = new byte[2];
            int iVariableLength;
            int iIndex;

            // The host-order MsgLength fixes the total output size, so the header, the 6 bytes of
            // tag and count, and all records must fit inside it.
            byte[] InfoFeedMsgHeader = new byte[f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            tagInfoFeedCCILRBINDSOMProfileReq RBINDSOMProfileReq = new tagInfoFeedCCILRBINDSOMProfileReq();

            // Captured before the swap further down, because the second loop needs the real count.
            iVariableLength = f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.NoOfRecords;
            // The header is converted in place before marshalling, so the bytes copied into the
            // buffer are already in network order.
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.MessageTag);
            // FTCode is the only record field this overload byte-swaps.
            for (iIndex = 0; iIndex < f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.NoOfRecords; iIndex++)
            {
                f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[iIndex].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[iIndex].FTCode);
            }
            // Swapped last, after the FTCode loop has finished using it as a bound.
            f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.NoOfRecords);

            //Conversions for head structure END
            IntPtr iHelp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader));
            // Marshalled to unmanaged memory; the block is released only after the tag and count
            // are written, once its bytes are already copied.
            Marshal.StructureToPtr(f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader, iHelp, true);
            Marshal.Copy(iHelp, InfoFeedMsgHeader, 0, Marshal.SizeOf(f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader));
            VarHelp = BitConverter.GetBytes(f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(VarHelp, 0, InfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader), VarHelp.Length);


            Help = BitConverter.GetBytes(f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.NoOfRecords);
            // The count's offset is the header size plus the 2 tag bytes.
            Buffer.BlockCopy(Help, 0, InfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, Help.Length);
            //+2 because of messagetag
            Marshal.FreeCoTaskMem(iHelp);

            // A default record is enough to measure the size, since every element has the same
            // type and therefore the same marshalled size.
            int iLength = Marshal.SizeOf(RBINDSOMProfileReq);
            byte[] MyH;
            for (iIndex = 0; iIndex < iVariableLength; iIndex++)
            {
                iHelp = Marshal.AllocCoTaskMem(iLength);

                MyH = new byte[Marshal.SizeOf(f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[iIndex])];

                Marshal.StructureToPtr(f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[iIndex], iHelp, true);

                Marshal.Copy(iHelp, MyH, 0, Marshal.SizeOf(f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[iIndex]));
                Marshal.FreeCoTaskMem(iHelp);

                // The offset grows by one record size per index, so records sit back to back after
                // the 6 bytes of tag and count with no padding between them.
                Buffer.BlockCopy(MyH, 0, InfoFeedMsgHeader,
                                 Marshal.SizeOf(f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                 2 + 4 + (iIndex * Marshal.SizeOf(f_stInfoFeedCCILRBINDSOMCntrlBCastReqMsg.CCILRBINDSOMProfileReq[iIndex])),
                                 MyH.Length);
                //+2 because of messagetag and 4 because of No Of records after message tag....
            }

            // The buffer length equals MsgLength, so exactly that many bytes reach the caller's
            // array.
            Buffer.BlockCopy(InfoFeedMsgHeader, 0, f_btMessage, 0, InfoFeedMsgHeader.Length);

            return 0;
        }



        // Added for CCIL CROMS Cntrl Broadcast
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedCCILRBICROMSCntrlBCastReqMsg f_stInfoFeedCCILCromsCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // Convert value of Header from Host to Network
            byte[] Help = new byte[4];
            // Help and VarHelp are replaced by the arrays BitConverter returns, so their initial
            // sizes are not what gets copied.
            byte[] VarHelp = new byte[2];
            int iVariableLength;
            int iIndex;

            // The CROMS output, like the other overloads, is exactly MsgLength bytes long.
            byte[] InfoFeedMsgHeader = new byte[f_stInfoFeedCCILCromsCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Measures one tagInfoFeedCCILRBICROMSProfileReq record for the unmanaged allocation,
            // whatever the variable's name suggests.
            tagInfoFeedCCILRBICROMSProfileReq RBINDSOMProfileReq = new tagInfoFeedCCILRBICROMSProfileReq();

            // The loop bound for the record copy, taken while the count is still readable in host
            // order.
            iVariableLength = f_stInfoFeedCCILCromsCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedCCILCromsCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedCCILCromsCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILCromsCntrlBCastReqMsg.MessageTag);
            for (iIndex = 0; iIndex < f_stInfoFeedCCILCromsCntrlBCastReqMsg.NoOfRecords; iIndex++)
            {
                // Swaps FTCode inside the array element itself, so the marshalling below picks up
                // the network-order code.
                f_stInfoFeedCCILCromsCntrlBCastReqMsg.CCILRBICROMSProfileReq[iIndex].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILCromsCntrlBCastReqMsg.CCILRBICROMSProfileReq[iIndex].FTCode);
            }
            // Once swapped, this value is only written into the buffer and is never used as a
            // count again.
            f_stInfoFeedCCILCromsCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILCromsCntrlBCastReqMsg.NoOfRecords);

            //Conversions for head structure END
            IntPtr iHelp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedCCILCromsCntrlBCastReqMsg.InfoFeedMsgHeader));
            // The marshalled header bytes fill offsets 0 up to Marshal.SizeOf of the header.
            Marshal.StructureToPtr(f_stInfoFeedCCILCromsCntrlBCastReqMsg.InfoFeedMsgHeader, iHelp, true);
            Marshal.Copy(iHelp, InfoFeedMsgHeader, 0, Marshal.SizeOf(f_stInfoFeedCCILCromsCntrlBCastReqMsg.InfoFeedMsgHeader));
            VarHelp = BitConverter.GetBytes(f_stInfoFeedCCILCromsCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(VarHelp, 0, InfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedCCILCromsCntrlBCastReqMsg.InfoFeedMsgHeader), VarHelp.Length);


            // GetBytes on the swapped count gives its network-order bytes for the slot right after
            // the tag.
            Help = BitConverter.GetBytes(f_stInfoFeedCCILCromsCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(Help, 0, InfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedCCILCromsCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, Help.Length);
            //+2 because of messagetag
            Marshal.FreeCoTaskMem(iHelp);

            int iLength = Marshal.SizeOf(RBINDSOMProfileReq);
            byte[] MyH;
            // One pass per record: marshal, copy out, free, then place the bytes at their computed
            // offset.
            for (iIndex = 0; iIndex < iVariableLength; iIndex++)
            {
                iHelp = Marshal.AllocCoTaskMem(iLength);

                MyH = new byte[Marshal.SizeOf(f_stInfoFeedCCILCromsCntrlBCastReqMsg.CCILRBICROMSProfileReq[iIndex])];

                Marshal.StructureToPtr(f_stInfoFeedCCILCromsCntrlBCastReqMsg.CCILRBICROMSProfileReq[iIndex], iHelp, true);

                Marshal.Copy(iHelp, MyH, 0, Marshal.SizeOf(f_stInfoFeedCCILCromsCntrlBCastReqMsg.CCILRBICROMSProfileReq[iIndex]));
                Marshal.FreeCoTaskMem(iHelp);

                // Offset header size + 2 + 4 + i × record size; for example, index 0 starts right
                // after the count.
                Buffer.BlockCopy(MyH, 0, InfoFeedMsgHeader,
                                 Marshal.SizeOf(f_stInfoFeedCCILCromsCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                 2 + 4 + (iIndex * Marshal.SizeOf(f_stInfoFeedCCILCromsCntrlBCastReqMsg.CCILRBICROMSProfileReq[iIndex])),
                                 MyH.Length);
                //+2 because of messagetag and 4 because of No Of records after message tag....
            }

            // Copies the finished CROMS message to the start of the caller's array.
            Buffer.BlockCopy(InfoFeedMsgHeader, 0, f_btMessage, 0, InfoFeedMsgHeader.Length);

            return 0;
        }

        // Added for CCIL CBLO Cntrl Broadcast
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedCCILCBLOCntrlBCastReqMsg f_stInfoFeedCCILCBLOCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // Convert value of Header from Host to Network
            byte[] Help = new byte[4];
            // The tag slot is 2 bytes and the count slot 4 bytes, matching the fixed +2 and +2 + 4
            // offsets used below.
            byte[] VarHelp = new byte[2];
            int iVariableLength;
            int iIndex;

            // Zero-initialised buffer for the CBLO message, sized by the header's MsgLength read
            // before conversion.
            byte[] InfoFeedMsgHeader = new byte[f_stInfoFeedCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Measures one CBLO profile record for the per-record unmanaged block.
            tagInfoFeedCCILCBLOProfileReq CBLOProfileReq = new tagInfoFeedCCILCBLOProfileReq();

            // The host-order record count, saved before NoOfRecords is swapped.
            iVariableLength = f_stInfoFeedCCILCBLOCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedCCILCBLOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILCBLOCntrlBCastReqMsg.MessageTag);
            // Bounded by the still-unswapped NoOfRecords, so it visits the same records that the
            // copy loop writes.
            for (iIndex = 0; iIndex < f_stInfoFeedCCILCBLOCntrlBCastReqMsg.NoOfRecords; iIndex++)
            {
                f_stInfoFeedCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq[iIndex].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq[iIndex].FTCode);
            }
            // The count field changes to network order here, after every use that needs its
            // numeric value.
            f_stInfoFeedCCILCBLOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILCBLOCntrlBCastReqMsg.NoOfRecords);

            //Conversions for head structure END
            IntPtr iHelp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader));
            // Converts the network-order header into its flat unmanaged layout before copying it
            // to the buffer start.
            Marshal.StructureToPtr(f_stInfoFeedCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader, iHelp, true);
            Marshal.Copy(iHelp, InfoFeedMsgHeader, 0, Marshal.SizeOf(f_stInfoFeedCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader));
            VarHelp = BitConverter.GetBytes(f_stInfoFeedCCILCBLOCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(VarHelp, 0, InfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader), VarHelp.Length);


            // The count follows the 2-byte tag directly.
            Help = BitConverter.GetBytes(f_stInfoFeedCCILCBLOCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(Help, 0, InfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, Help.Length);
            //+2 because of messagetag
            Marshal.FreeCoTaskMem(iHelp);

            // All CBLO records share this size, so one figure serves every allocation in the loop.
            int iLength = Marshal.SizeOf(CBLOProfileReq);
            byte[] MyH;
            // Iterates over the saved count, not the swapped field.
            for (iIndex = 0; iIndex < iVariableLength; iIndex++)
            {
                iHelp = Marshal.AllocCoTaskMem(iLength);

                MyH = new byte[Marshal.SizeOf(f_stInfoFeedCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq[iIndex])];

                Marshal.StructureToPtr(f_stInfoFeedCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq[iIndex], iHelp, true);

                Marshal.Copy(iHelp, MyH, 0, Marshal.SizeOf(f_stInfoFeedCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq[iIndex]));
                Marshal.FreeCoTaskMem(iHelp);

                // Places CBLO record i at header size + 6 + i × record size. A MsgLength too short
                // for the last record makes this copy throw ArgumentException.
                Buffer.BlockCopy(MyH, 0, InfoFeedMsgHeader,
                                 Marshal.SizeOf(f_stInfoFeedCCILCBLOCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                 2 + 4 + (iIndex * Marshal.SizeOf(f_stInfoFeedCCILCBLOCntrlBCastReqMsg.CCILCBLOProfileReq[iIndex])),
                                 MyH.Length);
                //+2 because of messagetag and 4 because of No Of records after message tag....
            }

            // Delivers the CBLO bytes to the caller's array, starting at index 0.
            Buffer.BlockCopy(InfoFeedMsgHeader, 0, f_btMessage, 0, InfoFeedMsgHeader.Length);

            return 0;
        }

        // Added for CCIL REPO Cntrl Broadcast
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedCCILREPOCntrlBCastReqMsg f_stInfoFeedCCILREPOCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // Convert value of Header from Host to Network
            byte[] Help = new byte[4];
            // The REPO overload repeats the same sequence: size the buffer, swap the fields,
            // marshal the header, append tag and count, then append the records.
            byte[] VarHelp = new byte[2];
            int iVariableLength;
            int iIndex;

            // Sized by the REPO header's host-order MsgLength.
            byte[] InfoFeedMsgHeader = new byte[f_stInfoFeedCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            tagInfoFeedCCILREPOProfileReq REPOProfileReq = new tagInfoFeedCCILREPOProfileReq();

            // Kept so the record loop still has a usable count after the swap.
            iVariableLength = f_stInfoFeedCCILREPOCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedCCILREPOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILREPOCntrlBCastReqMsg.MessageTag);
            for (iIndex = 0; iIndex < f_stInfoFeedCCILREPOCntrlBCastReqMsg.NoOfRecords; iIndex++)
            {
                // Network-order FTCode for each REPO record, written back into the array element.
                f_stInfoFeedCCILREPOCntrlBCastReqMsg.CCILREPOProfileReq[iIndex].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILREPOCntrlBCastReqMsg.CCILREPOProfileReq[iIndex].FTCode);
            }
            // Swapped after the FTCode loop so that loop's bound stays correct.
            f_stInfoFeedCCILREPOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILREPOCntrlBCastReqMsg.NoOfRecords);

            //Conversions for head structure END
            IntPtr iHelp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader));
            // The REPO header is marshalled after its own byte swap.
            Marshal.StructureToPtr(f_stInfoFeedCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader, iHelp, true);
            Marshal.Copy(iHelp, InfoFeedMsgHeader, 0, Marshal.SizeOf(f_stInfoFeedCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader));
            VarHelp = BitConverter.GetBytes(f_stInfoFeedCCILREPOCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(VarHelp, 0, InfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader), VarHelp.Length);


            // Bytes of the network-order count for the slot after the tag.
            Help = BitConverter.GetBytes(f_stInfoFeedCCILREPOCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(Help, 0, InfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, Help.Length);
            //+2 because of messagetag
            Marshal.FreeCoTaskMem(iHelp);

            int iLength = Marshal.SizeOf(REPOProfileReq);
            byte[] MyH;
            // Copies each REPO record after the 6 bytes of tag and count.
            for (iIndex = 0; iIndex < iVariableLength; iIndex++)
            {
                iHelp = Marshal.AllocCoTaskMem(iLength);

                MyH = new byte[Marshal.SizeOf(f_stInfoFeedCCILREPOCntrlBCastReqMsg.CCILREPOProfileReq[iIndex])];

                Marshal.StructureToPtr(f_stInfoFeedCCILREPOCntrlBCastReqMsg.CCILREPOProfileReq[iIndex], iHelp, true);

                Marshal.Copy(iHelp, MyH, 0, Marshal.SizeOf(f_stInfoFeedCCILREPOCntrlBCastReqMsg.CCILREPOProfileReq[iIndex]));
                Marshal.FreeCoTaskMem(iHelp);

                // Record offsets step by the marshalled REPO record size from header size + 6.
                Buffer.BlockCopy(MyH, 0, InfoFeedMsgHeader,
                                 Marshal.SizeOf(f_stInfoFeedCCILREPOCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                 2 + 4 + (iIndex * Marshal.SizeOf(f_stInfoFeedCCILREPOCntrlBCastReqMsg.CCILREPOProfileReq[iIndex])),
                                 MyH.Length);
                //+2 because of messagetag and 4 because of No Of records after message tag....
            }

            // The caller's array receives the finished REPO message at offset 0.
            Buffer.BlockCopy(InfoFeedMsgHeader, 0, f_btMessage, 0, InfoFeedMsgHeader.Length);

            return 0;
        }

        // Added for CCIL FOREX Spot Cntrl Broadcast
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedCCILFOREXSpotCntrlBCastReqMsg f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // Convert value of Header from Host to Network
            byte[] Help = new byte[4];
            // The FOREX spot overload follows the same layout and step order as the overloads
            // above.
            byte[] VarHelp = new byte[2];
            int iVariableLength;
            int iIndex;

            // Output length for the FOREX spot message, taken from the unconverted header.
            byte[] InfoFeedMsgHeader = new byte[f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            tagInfoFeedCCILFOREXSpotProfileReq FOREXSpotProfileReq = new tagInfoFeedCCILFOREXSpotProfileReq();

            // The saved count drives the record copy loop after NoOfRecords has been swapped.
            iVariableLength = f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.MessageTag);
            for (iIndex = 0; iIndex < f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.NoOfRecords; iIndex++)
            {
                // Only FTCode in each FOREX spot record is swapped to network order.
                f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.CCILFOREXSpotProfileReq[iIndex].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.CCILFOREXSpotProfileReq[iIndex].FTCode);
            }
            // The last field converted, once no loop needs it as a number.
            f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.NoOfRecords);

            //Conversions for head structure END
            IntPtr iHelp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader));
            // Header bytes go to offsets 0 through Marshal.SizeOf of the header, minus one.
            Marshal.StructureToPtr(f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader, iHelp, true);
            Marshal.Copy(iHelp, InfoFeedMsgHeader, 0, Marshal.SizeOf(f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader));
            VarHelp = BitConverter.GetBytes(f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(VarHelp, 0, InfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader), VarHelp.Length);


            // Count bytes are written at the header size + 2.
            Help = BitConverter.GetBytes(f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(Help, 0, InfoFeedMsgHeader, Marshal.SizeOf(f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, Help.Length);
            //+2 because of messagetag
            Marshal.FreeCoTaskMem(iHelp);

            int iLength = Marshal.SizeOf(FOREXSpotProfileReq);
            byte[] MyH;
            // With a count of zero, no records are written and the buffer ends after the count,
            // apart from zero padding up to MsgLength.
            for (iIndex = 0; iIndex < iVariableLength; iIndex++)
            {
                iHelp = Marshal.AllocCoTaskMem(iLength);

                MyH = new byte[Marshal.SizeOf(f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.CCILFOREXSpotProfileReq[iIndex])];

                Marshal.StructureToPtr(f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.CCILFOREXSpotProfileReq[iIndex], iHelp, true);

                Marshal.Copy(iHelp, MyH, 0, Marshal.SizeOf(f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.CCILFOREXSpotProfileReq[iIndex]));
                Marshal.FreeCoTaskMem(iHelp);

                // Record i lands at header size + 6 + i × record size. For example, with 30-byte
                // records, index 1 starts 36 bytes after the header ends.
                Buffer.BlockCopy(MyH, 0, InfoFeedMsgHeader,
                                 Marshal.SizeOf(f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                 2 + 4 + (iIndex * Marshal.SizeOf(f_stInfoFeedCCILFOREXSpotCntrlBCastReqMsg.CCILFOREXSpotProfileReq[iIndex])),
                                 MyH.Length);
                //+2 because of messagetag and 4 because of No Of records after message tag....
            }

            // Copies the whole MsgLength-byte FOREX spot message into the caller's array.
            Buffer.BlockCopy(InfoFeedMsgHeader, 0, f_btMessage, 0, InfoFeedMsgHeader.Length);

            return 0;
        }


    }
}
