/*
 * Serializes four broadcast-request message kinds into one byte array in network byte order. Each
 * overload runs the same sequence. It reads the header's MsgLength and the record count. It then
 * byte-swaps the header (through the header overload), the message tag, each record's FTCode and
 * finally the count. Next it marshals the header to the front of a MsgLength-sized buffer, appends
 * a 2-byte tag and a 4-byte count, and places the records back to back after them. The buffer is
 * then copied into the caller's array, and each overload returns 0 when it completes.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using TickerPlant_ACE;
using TickerPlant_CSE;
using TickerPlant_NSEL;

namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {
        /// <summary>
        /// Builds the CSE equity request as header, tag at header size, count at header size + 2,
        /// and records from header size + 6. For example, with a 40-byte header, 2 records of 12
        /// bytes and MsgLength 70, the tag fills bytes 40–41, the count fills 42–45 and the records
        /// start at 46 and 58.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(tagInfoFeedCSEEQCntrlBCastReqMsg f_stInfoFeedCSEEQCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] l_btNoOfRecords = new byte[4];
            byte[] l_btMessageTag = new byte[2];
            byte[] l_btHeader = new byte[f_stInfoFeedCSEEQCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int l_nNoOfRecords = f_stInfoFeedCSEEQCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedCSEEQCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedCSEEQCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedCSEEQCntrlBCastReqMsg.MessageTag);

            for (int l_nLoopIndex = 0; l_nLoopIndex < f_stInfoFeedCSEEQCntrlBCastReqMsg.NoOfRecords; l_nLoopIndex++)
            {
                f_stInfoFeedCSEEQCntrlBCastReqMsg.CSEEQProfileReq[l_nLoopIndex].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedCSEEQCntrlBCastReqMsg.CSEEQProfileReq[l_nLoopIndex].FTCode);
            }

            f_stInfoFeedCSEEQCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedCSEEQCntrlBCastReqMsg.NoOfRecords);
            
            // Marshals the header to unmanaged memory and copies its bytes to offset 0 of the
            // buffer.
            IntPtr ptrArray = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedCSEEQCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedCSEEQCntrlBCastReqMsg.InfoFeedMsgHeader, ptrArray, true);
            Marshal.Copy(ptrArray, l_btHeader, 0, Marshal.SizeOf(f_stInfoFeedCSEEQCntrlBCastReqMsg.InfoFeedMsgHeader));
            // BitConverter writes the already-swapped value in machine order, which on a
            // little-endian host puts the bytes on the wire big-endian. The tag takes exactly 2
            // bytes, right after the header.
            l_btMessageTag = System.BitConverter.GetBytes(Convert.ToInt16(f_stInfoFeedCSEEQCntrlBCastReqMsg.MessageTag));
            Buffer.BlockCopy(l_btMessageTag, 0, l_btHeader, Marshal.SizeOf(f_stInfoFeedCSEEQCntrlBCastReqMsg.InfoFeedMsgHeader), l_btMessageTag.Length);
            // The 4 count bytes go at header size + 2, so the fixed + 2 + 4 in the record offsets
            // below matches these two widths.
            l_btNoOfRecords = System.BitConverter.GetBytes(f_stInfoFeedCSEEQCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(l_btNoOfRecords, 0, l_btHeader, Marshal.SizeOf(f_stInfoFeedCSEEQCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, l_btNoOfRecords.Length);
            Marshal.FreeCoTaskMem(ptrArray);
            // Sizes each per-record unmanaged block. It marshals the same type as the array
            // elements, so it matches the l_btBody length.
            int l_nLength = Marshal.SizeOf(new tagInfoFeedCSEEQProfileReq());

            // Uses the saved host-order count. With zero records this loop is skipped and only the
            // header, tag and count are written.
            for (int l_nLoopIndex = 0; l_nLoopIndex < l_nNoOfRecords; l_nLoopIndex++)
            {
                ptrArray = Marshal.AllocCoTaskMem(l_nLength);
                byte[] l_btBody = new byte[Marshal.SizeOf(f_stInfoFeedCSEEQCntrlBCastReqMsg.CSEEQProfileReq[l_nLoopIndex])];
                Marshal.StructureToPtr(f_stInfoFeedCSEEQCntrlBCastReqMsg.CSEEQProfileReq[l_nLoopIndex], ptrArray, true);
                Marshal.Copy(ptrArray, l_btBody, 0, Marshal.SizeOf(f_stInfoFeedCSEEQCntrlBCastReqMsg.CSEEQProfileReq[l_nLoopIndex]));
                Marshal.FreeCoTaskMem(ptrArray);
                // Record i lands at header size + 6 + i × record size. For example, with a 40-byte
                // header and 12-byte records, record 2 starts at 40 + 6 + 24 = 70.
                Buffer.BlockCopy(l_btBody, 0, l_btHeader, Marshal.SizeOf(f_stInfoFeedCSEEQCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (l_nLoopIndex * Marshal.SizeOf(f_stInfoFeedCSEEQCntrlBCastReqMsg.CSEEQProfileReq[l_nLoopIndex])), l_btBody.Length);
            }

            // Copies all MsgLength bytes to the start of f_btMessage, which must be at least that
            // long. The ref array is filled, not replaced.
            Buffer.BlockCopy(l_btHeader, 0, f_btMessage, 0, l_btHeader.Length);
            return 0;
        }

        /// <summary>
        /// Same layout and order as the CSE equity overload, but the records come from
        /// CSEEQIndicesProfileReq and only FTCode is swapped in each.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(tagInfoFeedCSEEQIndicesCntrlBCastReqMsg f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] l_btNoOfRecords = new byte[4];
            byte[] l_btMessageTag = new byte[2];
            byte[] l_btHeader = new byte[f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int l_nNoOfRecords = f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.MessageTag);

            for (int l_nLoopIndex = 0; l_nLoopIndex < f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.NoOfRecords; l_nLoopIndex++)
            {
                f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.CSEEQIndicesProfileReq[l_nLoopIndex].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.CSEEQIndicesProfileReq[l_nLoopIndex].FTCode);
            }

            f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.NoOfRecords);

            IntPtr ptrArray = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader, ptrArray, true);
            Marshal.Copy(ptrArray, l_btHeader, 0, Marshal.SizeOf(f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));
            l_btMessageTag = System.BitConverter.GetBytes(Convert.ToInt16(f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.MessageTag));
            Buffer.BlockCopy(l_btMessageTag, 0, l_btHeader, Marshal.SizeOf(f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader), l_btMessageTag.Length);
            l_btNoOfRecords = System.BitConverter.GetBytes(f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(l_btNoOfRecords, 0, l_btHeader, Marshal.SizeOf(f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, l_btNoOfRecords.Length);
            Marshal.FreeCoTaskMem(ptrArray);
            int l_nLength = Marshal.SizeOf(new tagInfoFeedCSEEQIndicesProfileReq());

            for (int l_nLoopIndex = 0; l_nLoopIndex < l_nNoOfRecords; l_nLoopIndex++)
            {
                ptrArray = Marshal.AllocCoTaskMem(l_nLength);
                byte[] l_btBody = new byte[Marshal.SizeOf(f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.CSEEQIndicesProfileReq[l_nLoopIndex])];
                Marshal.StructureToPtr(f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.CSEEQIndicesProfileReq[l_nLoopIndex], ptrArray, true);
                Marshal.Copy(ptrArray, l_btBody, 0, Marshal.SizeOf(f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.CSEEQIndicesProfileReq[l_nLoopIndex]));
                Marshal.FreeCoTaskMem(ptrArray);
                // Offset is header size + 2-byte tag + 4-byte count + index × record size.
                Buffer.BlockCopy(l_btBody, 0, l_btHeader, Marshal.SizeOf(f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (l_nLoopIndex * Marshal.SizeOf(f_stInfoFeedCSEEQIndicesCntrlBCastReqMsg.CSEEQIndicesProfileReq[l_nLoopIndex])), l_btBody.Length);

            }

            Buffer.BlockCopy(l_btHeader, 0, f_btMessage, 0, l_btHeader.Length);
            return 0;
        }
        /// <summary>
        /// Same layout for ACE FAO requests, with records taken from ACEFAOProfileReq and only
        /// their FTCode swapped.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(tagInfoFeedACEFAOCntrlBCastReqMsg f_stInfoFeedACEFAOCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] l_btNoOfRecords = new byte[4];
            byte[] l_btMessageTag = new byte[2];
            byte[] l_btHeader = new byte[f_stInfoFeedACEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int l_nNoOfRecords = f_stInfoFeedACEFAOCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedACEFAOCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedACEFAOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedACEFAOCntrlBCastReqMsg.MessageTag);
            for (int l_nLoopIndex = 0; l_nLoopIndex < f_stInfoFeedACEFAOCntrlBCastReqMsg.NoOfRecords; l_nLoopIndex++)
            {
                f_stInfoFeedACEFAOCntrlBCastReqMsg.ACEFAOProfileReq[l_nLoopIndex].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedACEFAOCntrlBCastReqMsg.ACEFAOProfileReq[l_nLoopIndex].FTCode);
            }
            f_stInfoFeedACEFAOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedACEFAOCntrlBCastReqMsg.NoOfRecords);

            IntPtr ptrArray = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedACEFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedACEFAOCntrlBCastReqMsg.InfoFeedMsgHeader, ptrArray, true);
            Marshal.Copy(ptrArray, l_btHeader, 0, Marshal.SizeOf(f_stInfoFeedACEFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            l_btMessageTag = System.BitConverter.GetBytes(Convert.ToInt16(f_stInfoFeedACEFAOCntrlBCastReqMsg.MessageTag));
            Buffer.BlockCopy(l_btMessageTag, 0, l_btHeader, Marshal.SizeOf(f_stInfoFeedACEFAOCntrlBCastReqMsg.InfoFeedMsgHeader), l_btMessageTag.Length);
            l_btNoOfRecords = System.BitConverter.GetBytes(f_stInfoFeedACEFAOCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(l_btNoOfRecords, 0, l_btHeader, Marshal.SizeOf(f_stInfoFeedACEFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, l_btNoOfRecords.Length);
            Marshal.FreeCoTaskMem(ptrArray);

            int l_nLength = Marshal.SizeOf(new tagInfoFeedACEFAOProfileReq());
            for (int l_nLoopIndex = 0; l_nLoopIndex < l_nNoOfRecords; l_nLoopIndex++)
            {
                ptrArray = Marshal.AllocCoTaskMem(l_nLength);
                byte[] l_btBody = new byte[Marshal.SizeOf(f_stInfoFeedACEFAOCntrlBCastReqMsg.ACEFAOProfileReq[l_nLoopIndex])];
                Marshal.StructureToPtr(f_stInfoFeedACEFAOCntrlBCastReqMsg.ACEFAOProfileReq[l_nLoopIndex], ptrArray, true);
                Marshal.Copy(ptrArray, l_btBody, 0, Marshal.SizeOf(f_stInfoFeedACEFAOCntrlBCastReqMsg.ACEFAOProfileReq[l_nLoopIndex]));
                Marshal.FreeCoTaskMem(ptrArray);
                // Records are placed contiguously after the 6 tag and count bytes, each at index ×
                // element size.
                Buffer.BlockCopy(l_btBody, 0, l_btHeader, Marshal.SizeOf(f_stInfoFeedACEFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (l_nLoopIndex * Marshal.SizeOf(f_stInfoFeedACEFAOCntrlBCastReqMsg.ACEFAOProfileReq[l_nLoopIndex])), l_btBody.Length);
            }

            Buffer.BlockCopy(l_btHeader, 0, f_btMessage, 0, l_btHeader.Length);
            return 0;
        }
        /// <summary>
        /// Same layout for NSEL spot requests. Unlike the other overloads, each record has two
        /// fields swapped before marshalling.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(tagInfoFeedNSELSpotCntrlBCastReqMsg f_stInfoFeedNSELSPOTCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] l_btNoOfRecords = new byte[4];
            byte[] l_btMessageTag = new byte[2];
            byte[] l_btHeader = new byte[f_stInfoFeedNSELSPOTCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int l_nNoOfRecords = f_stInfoFeedNSELSPOTCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNSELSPOTCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedNSELSPOTCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedNSELSPOTCntrlBCastReqMsg.MessageTag);
            for (int l_nLoopIndex = 0; l_nLoopIndex < f_stInfoFeedNSELSPOTCntrlBCastReqMsg.NoOfRecords; l_nLoopIndex++)
            {
                f_stInfoFeedNSELSPOTCntrlBCastReqMsg.NSELSPOTProfileReq[l_nLoopIndex].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedNSELSPOTCntrlBCastReqMsg.NSELSPOTProfileReq[l_nLoopIndex].FTCode);
                // InstrumentIdentifier is swapped along with FTCode, so both go out in network
                // order.
                f_stInfoFeedNSELSPOTCntrlBCastReqMsg.NSELSPOTProfileReq[l_nLoopIndex].InstrumentIdentifier = IPAddress.HostToNetworkOrder(f_stInfoFeedNSELSPOTCntrlBCastReqMsg.NSELSPOTProfileReq[l_nLoopIndex].InstrumentIdentifier);
            }

            f_stInfoFeedNSELSPOTCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedNSELSPOTCntrlBCastReqMsg.NoOfRecords);

            IntPtr ptrArray = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNSELSPOTCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedNSELSPOTCntrlBCastReqMsg.InfoFeedMsgHeader, ptrArray, true);
            Marshal.Copy(ptrArray, l_btHeader, 0, Marshal.SizeOf(f_stInfoFeedNSELSPOTCntrlBCastReqMsg.InfoFeedMsgHeader));
            l_btMessageTag = System.BitConverter.GetBytes(Convert.ToInt16(f_stInfoFeedNSELSPOTCntrlBCastReqMsg.MessageTag));
            Buffer.BlockCopy(l_btMessageTag, 0, l_btHeader, Marshal.SizeOf(f_stInfoFeedNSELSPOTCntrlBCastReqMsg.InfoFeedMsgHeader), l_btMessageTag.Length);
            l_btNoOfRecords = System.BitConverter.GetBytes(f_stInfoFeedNSELSPOTCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(l_btNoOfRecords, 0, l_btHeader, Marshal.SizeOf(f_stInfoFeedNSELSPOTCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, l_btNoOfRecords.Length);
            Marshal.FreeCoTaskMem(ptrArray);
            // Record marshal size, reused for every unmanaged block allocated in the loop below.
            int l_nLength = Marshal.SizeOf(new tagInfoFeedNSELSpotProfileReq());

            for (int l_nLoopIndex = 0; l_nLoopIndex < l_nNoOfRecords; l_nLoopIndex++)
            {
                ptrArray = Marshal.AllocCoTaskMem(l_nLength);
                byte[] l_btBody = new byte[Marshal.SizeOf(f_stInfoFeedNSELSPOTCntrlBCastReqMsg.NSELSPOTProfileReq[l_nLoopIndex])];
                Marshal.StructureToPtr(f_stInfoFeedNSELSPOTCntrlBCastReqMsg.NSELSPOTProfileReq[l_nLoopIndex], ptrArray, true);
                Marshal.Copy(ptrArray, l_btBody, 0, Marshal.SizeOf(f_stInfoFeedNSELSPOTCntrlBCastReqMsg.NSELSPOTProfileReq[l_nLoopIndex]));
                Marshal.FreeCoTaskMem(ptrArray);
                // Same offset rule as the other overloads: header size + 6 + index × record size.
                Buffer.BlockCopy(l_btBody, 0, l_btHeader, Marshal.SizeOf(f_stInfoFeedNSELSPOTCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (l_nLoopIndex * Marshal.SizeOf(f_stInfoFeedNSELSPOTCntrlBCastReqMsg.NSELSPOTProfileReq[l_nLoopIndex])), l_btBody.Length);
            }

            // f_btMessage must hold MsgLength bytes, or BlockCopy throws ArgumentException.
            Buffer.BlockCopy(l_btHeader, 0, f_btMessage, 0, l_btHeader.Length);
            return 0;
        }
    }
}
