/*
 * Converts five kinds of FOREX broadcast request message into a flat byte buffer, with the message
 * tag, the record count and each record's FTCode put into network (big-endian) byte order. Every
 * ConvertHostMsgToNetworkMsg overload here follows the same path. It sizes a buffer from the
 * header's MsgLength and byte-swaps the tag, each FTCode and the count. It runs the header
 * overload on the embedded header, then writes header, tag, count and records back to back,
 * marshalling the header and each record through a short-lived unmanaged block. The bytes are
 * finally copied into the caller's array and 0 is returned.
 */
using System;

namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {
        /// <summary>
        /// Only the FTCode of each record is swapped. Every other record field is marshalled in
        /// whatever layout the record type declares, so any new numeric field that must travel in
        /// network order needs its own swap in the first loop.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg, ref byte []f_btMessage)
        {
            byte [] btTemp1 = new byte[4];
            byte [] btTemp2 = new byte[2];
            byte [] btTemp3;

            // The buffer is sized before the header overload runs on the header, so MsgLength is
            // read in its host-order form. If MsgLength is smaller than header plus 6 plus count
            // times record size, a later Buffer.BlockCopy throws ArgumentException.
            byte [] btMessage = new byte[f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

            // The count is captured in host order here because NumberOfRecords is swapped below
            // and the second loop still needs the real value. For example, a count of 3 swapped on
            // a little-endian host reads back as 50331648, which would drive the loop far past the
            // record array.
            int iCnt = f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.NumberOfRecords;

            // The header is passed by ref to the header overload so that it is changed in place
            // before it is marshalled at offset 0 of the buffer.
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader);

            // HostToNetworkOrder swaps bytes only on little-endian hosts and is a no-op on
            // big-endian ones, so the later BitConverter.GetBytes always yields network order.
            f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.MessageTag = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.MessageTag);

            // This loop still reads NumberOfRecords in host order because the count is swapped
            // only after it. Moving the count swap above the loop would break the bound. If the
            // record array is shorter than the count, an IndexOutOfRangeException is raised.
            for (int iTemp = 0; iTemp < f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.NumberOfRecords; iTemp++)
            {
                f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.TPContributorsFOREXSpotProfileReq[iTemp].FTCode = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.TPContributorsFOREXSpotProfileReq[iTemp].FTCode);
            }

            // The count is swapped last, once both uses of its host-order value are done.
            f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.NumberOfRecords = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.NumberOfRecords);

            // The unmanaged block is sized from the marshalled size of the header. That size is
            // also the base offset of every field written after it.
            IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader));
            System.Runtime.InteropServices.Marshal.StructureToPtr(f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader, ptr, true);
            System.Runtime.InteropServices.Marshal.Copy(ptr, btMessage, 0, System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader));

            // GetBytes returns as many bytes as MessageTag's type holds, but the count is written
            // two bytes after the header. The layout therefore assumes a 2-byte tag; a wider tag
            // would be partly overwritten by the count.
            btTemp2 = BitConverter.GetBytes(f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btTemp2, 0, btMessage, System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader), btTemp2.Length);

            // The count occupies the 4 bytes at header size plus 2, immediately after the tag
            // slot.
            btTemp1 = BitConverter.GetBytes(f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.NumberOfRecords);
            Buffer.BlockCopy(btTemp1, 0, btMessage, (System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader) + 2), btTemp1.Length);

            // The header block is freed only here, after the tag and count writes, and ptr is then
            // reused for each record's block in the loop below.
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptr);

            TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXSpotProfileReq stTPContributorsFOREXSpotProfileReq = new TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXSpotProfileReq();
            // iIndex is the marshalled size of a default record and sizes each unmanaged block.
            // btTemp3 takes the size of the actual element, which has the same type and therefore
            // the same size.
            int iIndex = System.Runtime.InteropServices.Marshal.SizeOf(stTPContributorsFOREXSpotProfileReq);

            // The loop uses iCnt, the saved host-order count. With a count of zero or less, no
            // records are written and the buffer past the count slot stays zero-filled.
            for (int iTemp = 0; iTemp < iCnt; iTemp++)
            {
                ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(iIndex);
                // A fresh managed array is made per record because its bytes are copied into
                // btMessage right after.
                btTemp3 = new byte[System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.TPContributorsFOREXSpotProfileReq[iTemp])];

                // The record, with its already swapped FTCode, is marshalled into the block, read
                // back as bytes, and the block is freed in the same iteration so no unmanaged
                // memory outlives a pass.
                System.Runtime.InteropServices.Marshal.StructureToPtr(f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.TPContributorsFOREXSpotProfileReq[iTemp], ptr, true);
                System.Runtime.InteropServices.Marshal.Copy(ptr, btTemp3, 0, System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.TPContributorsFOREXSpotProfileReq[iTemp]));
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptr);

                // Records start after header, 2-byte tag and 4-byte count, at a fixed stride. For
                // a 12-byte header and 20-byte records, record 2 starts at 12 + 2 + 4 + 2 * 20 =
                // 58.
                Buffer.BlockCopy(btTemp3, 0, btMessage, (System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader)) + 2 + 4 + (iTemp * System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg.TPContributorsFOREXSpotProfileReq[iTemp])), btTemp3.Length);
            }

            // Only the ref array's contents are filled; it is never reassigned. It must be at
            // least MsgLength bytes long or BlockCopy throws, and bytes beyond MsgLength keep
            // their old values.
            Buffer.BlockCopy(btMessage, 0, f_btMessage, 0, btMessage.Length);

            // The result is 0 on every path that returns; failures surface only as exceptions from
            // the marshalling or copy calls.
            return 0;
        }

        /****  FOREX Cross Currency BroadCast Reqest Message ****/
        public short ConvertHostMsgToNetworkMsg(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // Same steps as the spot overload above, applied to cross-currency spot records.
            byte[] btTemp1 = new byte[4];
            byte[] btTemp2 = new byte[2];
            byte[] btTemp3;

            // As above, the buffer length comes from MsgLength before the header overload runs on
            // the header.
            byte[] btMessage = new byte[f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

            // The host-order count is kept for the record-copy loop, because NumberOfRecords is
            // swapped before that loop runs.
            int iCnt = f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.NumberOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.MessageTag = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.MessageTag);

            for (int iTemp = 0; iTemp < f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.NumberOfRecords; iTemp++)
            {
                f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.TPContributorsFOREXCrossCurrencySpotProfileReq[iTemp].FTCode = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.TPContributorsFOREXCrossCurrencySpotProfileReq[iTemp].FTCode);
            }

            // The count swap must stay after the FTCode loop, which uses NumberOfRecords as its
            // bound.
            f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.NumberOfRecords = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.NumberOfRecords);

            IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.InfoFeedMsgHeader));
            System.Runtime.InteropServices.Marshal.StructureToPtr(f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.InfoFeedMsgHeader, ptr, true);
            System.Runtime.InteropServices.Marshal.Copy(ptr, btMessage, 0, System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.InfoFeedMsgHeader));

            // The tag goes directly after the header. The count follows at header size plus 2.
            btTemp2 = BitConverter.GetBytes(f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btTemp2, 0, btMessage, System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.InfoFeedMsgHeader), btTemp2.Length);

            btTemp1 = BitConverter.GetBytes(f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.NumberOfRecords);
            Buffer.BlockCopy(btTemp1, 0, btMessage, (System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.InfoFeedMsgHeader) + 2), btTemp1.Length);

            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptr);

            TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq stTPContributorsFOREXCrossCurrencySpotProfileReq = new TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq();
            int iIndex = System.Runtime.InteropServices.Marshal.SizeOf(stTPContributorsFOREXCrossCurrencySpotProfileReq);

            // Records are marshalled one by one through their own unmanaged block of iIndex bytes.
            for (int iTemp = 0; iTemp < iCnt; iTemp++)
            {
                ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(iIndex);
                btTemp3 = new byte[System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.TPContributorsFOREXCrossCurrencySpotProfileReq[iTemp])];

                System.Runtime.InteropServices.Marshal.StructureToPtr(f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.TPContributorsFOREXCrossCurrencySpotProfileReq[iTemp], ptr, true);
                System.Runtime.InteropServices.Marshal.Copy(ptr, btTemp3, 0, System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.TPContributorsFOREXCrossCurrencySpotProfileReq[iTemp]));
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptr);

                // Offset is header size plus 6 plus index times record size, so records pack with
                // no gaps between them.
                Buffer.BlockCopy(btTemp3, 0, btMessage, (System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.InfoFeedMsgHeader)) + 2 + 4 + (iTemp * System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXCrossCurrencySpotCntrlBCastReqMsg.TPContributorsFOREXCrossCurrencySpotProfileReq[iTemp])), btTemp3.Length);
            }

            // The caller's array receives exactly MsgLength bytes from offset 0.
            Buffer.BlockCopy(btMessage, 0, f_btMessage, 0, btMessage.Length);

            return 0;
        }


        /****  FOREX MIOIS BroadCast Reqest Message ****/
        public short ConvertHostMsgToNetworkMsg(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // This overload covers MIOIS records; its count field is named NoOfRecords rather than
            // NumberOfRecords.
            byte[] btTemp1 = new byte[4];
            byte[] btTemp2 = new byte[2];
            byte[] btTemp3;

            byte[] btMessage = new byte[f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

            // NoOfRecords is read in host order here for the second loop, before it is swapped
            // below.
            int iCnt = f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.MessageTag = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.MessageTag);

            // Only FTCode is swapped in each MIOIS record. The loop bound is still host order at
            // this point.
            for (int iTemp = 0; iTemp < f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.NoOfRecords; iTemp++)
            {
                f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.TPContributorsFOREXMIOISProfileReq[iTemp].FTCode = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.TPContributorsFOREXMIOISProfileReq[iTemp].FTCode);
            }

            // After this swap NoOfRecords is only meant for serialization; reading it as a count
            // afterwards would give a byte-reversed number on little-endian hosts.
            f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.NoOfRecords = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.NoOfRecords);

            IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.InfoFeedMsgHeader));
            System.Runtime.InteropServices.Marshal.StructureToPtr(f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.InfoFeedMsgHeader, ptr, true);
            System.Runtime.InteropServices.Marshal.Copy(ptr, btMessage, 0, System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.InfoFeedMsgHeader));

            btTemp2 = BitConverter.GetBytes(f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btTemp2, 0, btMessage, System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.InfoFeedMsgHeader), btTemp2.Length);

            // The swapped count is written as 4 bytes right after the 2-byte tag slot.
            btTemp1 = BitConverter.GetBytes(f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btTemp1, 0, btMessage, (System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.InfoFeedMsgHeader) + 2), btTemp1.Length);

            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptr);

            TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXMIOISProfileReq stTPContributorsFOREXMIOISProfileReq = new TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXMIOISProfileReq();
            int iIndex = System.Runtime.InteropServices.Marshal.SizeOf(stTPContributorsFOREXMIOISProfileReq);

            for (int iTemp = 0; iTemp < iCnt; iTemp++)
            {
                ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(iIndex);
                btTemp3 = new byte[System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.TPContributorsFOREXMIOISProfileReq[iTemp])];

                System.Runtime.InteropServices.Marshal.StructureToPtr(f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.TPContributorsFOREXMIOISProfileReq[iTemp], ptr, true);
                System.Runtime.InteropServices.Marshal.Copy(ptr, btTemp3, 0, System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.TPContributorsFOREXMIOISProfileReq[iTemp]));
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptr);

                // Each record lands at header size + 2 + 4 + iTemp × record size, the same layout
                // as the other overloads.
                Buffer.BlockCopy(btTemp3, 0, btMessage, (System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.InfoFeedMsgHeader)) + 2 + 4 + (iTemp * System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXMIOISCntrlBCastReqMsg.TPContributorsFOREXMIOISProfileReq[iTemp])), btTemp3.Length);
            }

            // Returns the buffer contents through the caller's array; the return value carries no
            // status beyond 0.
            Buffer.BlockCopy(btMessage, 0, f_btMessage, 0, btMessage.Length);

            return 0;
        }

         /****  FOREX TDR BroadCast Reqest Message ****/
        public short ConvertHostMsgToNetworkMsg(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // This overload covers TDR records and mirrors the MIOIS overload, including the
            // NoOfRecords field name.
            byte[] btTemp1 = new byte[4];
            byte[] btTemp2 = new byte[2];
            byte[] btTemp3;

            byte[] btMessage = new byte[f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

            // The count is saved before the swap so the record loop below iterates the real number
            // of records.
            int iCnt = f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.MessageTag = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.MessageTag);

            for (int iTemp = 0; iTemp < f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.NoOfRecords; iTemp++)
            {
                f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.TPContributorsFOREXTDRProfileReq[iTemp].FTCode = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.TPContributorsFOREXTDRProfileReq[iTemp].FTCode);
            }

            // NoOfRecords is swapped only after the FTCode loop that relies on its host-order
            // value.
            f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.NoOfRecords = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.NoOfRecords);

            IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader));
            System.Runtime.InteropServices.Marshal.StructureToPtr(f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader, ptr, true);
            System.Runtime.InteropServices.Marshal.Copy(ptr, btMessage, 0, System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader));

            btTemp2 = BitConverter.GetBytes(f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btTemp2, 0, btMessage, System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader), btTemp2.Length);

            btTemp1 = BitConverter.GetBytes(f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btTemp1, 0, btMessage, (System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader) + 2), btTemp1.Length);

            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptr);

            TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXTDRProfileReq stTPContributorsFOREXTDRProfileReq = new TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXTDRProfileReq();
            int iIndex = System.Runtime.InteropServices.Marshal.SizeOf(stTPContributorsFOREXTDRProfileReq);

            // Each pass allocates, fills, reads and frees one unmanaged block, so a throw inside
            // the loop can leave that one block unreleased.
            for (int iTemp = 0; iTemp < iCnt; iTemp++)
            {
                ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(iIndex);
                btTemp3 = new byte[System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.TPContributorsFOREXTDRProfileReq[iTemp])];

                System.Runtime.InteropServices.Marshal.StructureToPtr(f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.TPContributorsFOREXTDRProfileReq[iTemp], ptr, true);
                System.Runtime.InteropServices.Marshal.Copy(ptr, btTemp3, 0, System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.TPContributorsFOREXTDRProfileReq[iTemp]));
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptr);

                // For the first record (iTemp 0), the offset reduces to header size plus 6,
                // directly after the count slot.
                Buffer.BlockCopy(btTemp3, 0, btMessage, (System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.InfoFeedMsgHeader)) + 2 + 4 + (iTemp * System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXTDRCntrlBCastReqMsg.TPContributorsFOREXTDRProfileReq[iTemp])), btTemp3.Length);
            }

            Buffer.BlockCopy(btMessage, 0, f_btMessage, 0, btMessage.Length);

            return 0;
        }

        /****  FOREX MIFOR BroadCast Reqest Message ****/
        public short ConvertHostMsgToNetworkMsg(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // This overload covers MIFOR records and follows the same order of steps: size,
            // convert header, swap fields, lay out, copy out.
            byte[] btTemp1 = new byte[4];
            byte[] btTemp2 = new byte[2];
            byte[] btTemp3;

            byte[] btMessage = new byte[f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

            // Host-order count, captured before the swap, drives the record-copy loop.
            int iCnt = f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.MessageTag = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.MessageTag);

            for (int iTemp = 0; iTemp < f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.NoOfRecords; iTemp++)
            {
                f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.TPContributorsFOREXMIFORProfileReq[iTemp].FTCode = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.TPContributorsFOREXMIFORProfileReq[iTemp].FTCode);
            }

            // Swapping here, after the FTCode loop, keeps that loop's bound in host order.
            f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.NoOfRecords = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.NoOfRecords);

            IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.InfoFeedMsgHeader));
            System.Runtime.InteropServices.Marshal.StructureToPtr(f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.InfoFeedMsgHeader, ptr, true);
            System.Runtime.InteropServices.Marshal.Copy(ptr, btMessage, 0, System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.InfoFeedMsgHeader));

            btTemp2 = BitConverter.GetBytes(f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btTemp2, 0, btMessage, System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.InfoFeedMsgHeader), btTemp2.Length);

            btTemp1 = BitConverter.GetBytes(f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btTemp1, 0, btMessage, (System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.InfoFeedMsgHeader) + 2), btTemp1.Length);

            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptr);

            TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXMIFORProfileReq stTPContributorsFOREXMIFORProfileReq = new TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXMIFORProfileReq();
            int iIndex = System.Runtime.InteropServices.Marshal.SizeOf(stTPContributorsFOREXMIFORProfileReq);

            // If the MIFOR record array holds fewer elements than the count, indexing throws
            // partway through, and btMessage is never copied to the caller.
            for (int iTemp = 0; iTemp < iCnt; iTemp++)
            {
                ptr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(iIndex);
                btTemp3 = new byte[System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.TPContributorsFOREXMIFORProfileReq[iTemp])];

                System.Runtime.InteropServices.Marshal.StructureToPtr(f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.TPContributorsFOREXMIFORProfileReq[iTemp], ptr, true);
                System.Runtime.InteropServices.Marshal.Copy(ptr, btTemp3, 0, System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.TPContributorsFOREXMIFORProfileReq[iTemp]));
                System.Runtime.InteropServices.Marshal.FreeCoTaskMem(ptr);

                // Records are packed contiguously after the 6 bytes of tag and count that follow
                // the header.
                Buffer.BlockCopy(btTemp3, 0, btMessage, (System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.InfoFeedMsgHeader)) + 2 + 4 + (iTemp * System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg.TPContributorsFOREXMIFORProfileReq[iTemp])), btTemp3.Length);
            }

            Buffer.BlockCopy(btMessage, 0, f_btMessage, 0, btMessage.Length);

            // Always 0 when no exception escapes.
            return 0;
        }
    }
}
