/*
 * Serializes several feed control broadcast request messages into big-endian byte buffers, with
 * one ConvertHostMsgToNetworkMsg overload per message type. Each overload first saves the header's
 * MsgLength and the record count. It then byte-swaps the header through the header overload, and
 * swaps the message tag, the count and chosen numeric fields of each profile record with
 * IPAddress.HostToNetworkOrder. The bytes are laid out as header, 2-byte tag, 4-byte count and a
 * packed run of records, built in a zero-filled scratch array and then copied to the start of the
 * caller's buffer. Header and each record pass through a short-lived unmanaged block on the way,
 * and every overload returns 0.
 */
using System;
using System.Text;
using System.Net;
using System.Runtime.InteropServices;

namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {
        /// <summary>
        /// Builds the wire form of the BFX indices request. The parameter's header, tag, count and
        /// each record's FTCode are swapped in place, then everything is marshalled into
        /// f_btMessage. That array must hold at least header.MsgLength bytes; it is written into
        /// but never reassigned.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_BFX.tagInfoFeedBFXFAOIndicesCntrlBCastReqMsg f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg, ref byte[] f_btMessage)
        {

            byte[] lbtNoOfRecords;
            byte[] lbtMessageTag;
            byte[] lbtInfoFeedBFXFAOIndicesCntrlBCastReqMsg;

            // These initial sizes only show the field widths; both arrays are replaced by
            // BitConverter.GetBytes below, whose output length follows each field's type.
            lbtNoOfRecords = new byte[4];
            lbtMessageTag = new byte[2];
            // Sized from MsgLength before the header goes through its conversion overload, so the
            // caller's value is used. MsgLength must cover header, 6 bytes and every record or a
            // later copy throws; any bytes past the last record stay zero.
            lbtInfoFeedBFXFAOIndicesCntrlBCastReqMsg = new byte[((f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg).InfoFeedMsgHeader).MsgLength];

            // Saved before NoOfRecords is swapped, because on a little-endian host the swapped
            // field is no longer a usable count: 3 becomes 0x03000000, which is 50331648.
            int liNumberOfRecords = f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.NoOfRecords;

            //Convert Header Information
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader);

            //Convert Request Information
            f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.MessageTag = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.MessageTag);

            // This bound reads NoOfRecords while it is still in host order; the swap of that field
            // comes after the loop. A count larger than the record array throws
            // IndexOutOfRangeException.
            for (int liIndex = 0; liIndex < f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.NoOfRecords; liIndex++)
            {
                f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.BFXFAOIndicesProfileReq[liIndex].FTCode = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.BFXFAOIndicesProfileReq[liIndex].FTCode);
            }

            // BitConverter.GetBytes on the swapped value emits the most significant byte first: on
            // a little-endian host a count of 3 goes out as 00 00 00 03.
            f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.NoOfRecords = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.NoOfRecords);


            //Copy the Converted message to Buffer
            IntPtr pOrg = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));
            // The header, already converted, is marshalled into the unmanaged block and becomes
            // the first Marshal.SizeOf(header) bytes of the message.
            Marshal.StructureToPtr(f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader, pOrg, true);
            Marshal.Copy(pOrg, lbtInfoFeedBFXFAOIndicesCntrlBCastReqMsg, 0, Marshal.SizeOf(f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));


            lbtMessageTag = BitConverter.GetBytes(f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.MessageTag);
            // The tag sits directly after the header, at offset SizeOf(header).
            Buffer.BlockCopy(lbtMessageTag, 0, lbtInfoFeedBFXFAOIndicesCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader), lbtMessageTag.Length);

            lbtNoOfRecords = BitConverter.GetBytes(f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.NoOfRecords);
            // The count starts 2 bytes after the header, past the tag: with a 20-byte header the
            // tag fills bytes 20 to 21 and the count bytes 22 to 25.
            Buffer.BlockCopy(lbtNoOfRecords, 0, lbtInfoFeedBFXFAOIndicesCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, lbtNoOfRecords.Length);

            // Freed only after the header bytes were copied out; pOrg is then reused for one block
            // per record.
            Marshal.FreeCoTaskMem(pOrg);

            //Copy the Converted InfoFeedBFXFAOIndicesProfileReq  message to Buffer
            byte[] lbtInfoFeedBFXFAOIndicesCntrlBCastReqProfileReq;

            // Size of a default-constructed record, used to size each unmanaged block in the loop
            // below.
            int liProfileRecord = Marshal.SizeOf(new TickerPlant_BFX.tagInfoFeedBFXFAOIndicesProfileReq());
            // Bounded by the saved host-order count, since NoOfRecords now holds the swapped
            // value. With zero records the message is only header, tag and count.
            for (int liIndex = 0; liIndex < liNumberOfRecords; liIndex++)
            {
                // One block per record, freed before the next iteration, so at most one is held at
                // a time.
                pOrg = Marshal.AllocCoTaskMem(liProfileRecord);

                lbtInfoFeedBFXFAOIndicesCntrlBCastReqProfileReq = new byte[Marshal.SizeOf(f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.BFXFAOIndicesProfileReq[liIndex])];
                Marshal.StructureToPtr(f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.BFXFAOIndicesProfileReq[liIndex], pOrg, true);
                Marshal.Copy(pOrg, lbtInfoFeedBFXFAOIndicesCntrlBCastReqProfileReq, 0, Marshal.SizeOf(f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.BFXFAOIndicesProfileReq[liIndex]));

                Marshal.FreeCoTaskMem(pOrg);

                // Records are packed back to back after header (H), tag (2) and count (4), so
                // record i starts at H + 6 + i * R. With H = 20 and R = 12, record 2 lands at 20 +
                // 6 + 24 = 50.
                Buffer.BlockCopy(lbtInfoFeedBFXFAOIndicesCntrlBCastReqProfileReq, 0, lbtInfoFeedBFXFAOIndicesCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (liIndex * Marshal.SizeOf(f_stInfoFeedBFXFAOIndicesCntrlBCastReqMsg.BFXFAOIndicesProfileReq[liIndex])), lbtInfoFeedBFXFAOIndicesCntrlBCastReqProfileReq.Length);

            }

            // Copies exactly MsgLength bytes to the start of f_btMessage; anything beyond that in
            // the caller's array is left untouched.
            Buffer.BlockCopy(lbtInfoFeedBFXFAOIndicesCntrlBCastReqMsg, 0, f_btMessage, 0, lbtInfoFeedBFXFAOIndicesCntrlBCastReqMsg.Length);

            // 0 is the only return value; failures surface as exceptions thrown by the copies and
            // marshalling calls.
            return 0;
        }
        /// <summary>
        /// Same steps and layout as the BFX overload, for the GBOT indices request. Only FTCode is
        /// swapped in each GBOTFAOIndicesProfileReq entry; any other record field is marshalled as
        /// it stands.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_GBOT.tagInfoFeedGBOTFAOIndicesCntrlBCastReqMsg f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg, ref byte[] f_btMessage)
        {

            byte[] lbtNoOfRecords;
            byte[] lbtMessageTag;
            byte[] lbtInfoFeedGBOTFAOIndicesCntrlBCastReqMsg;

            lbtNoOfRecords = new byte[4];
            lbtMessageTag = new byte[2];
            // MsgLength is read here while the header is untouched, before the conversion overload
            // runs on it.
            lbtInfoFeedGBOTFAOIndicesCntrlBCastReqMsg = new byte[((f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg).InfoFeedMsgHeader).MsgLength];

            // Kept in host order for the record-copy loop, which runs after NoOfRecords has been
            // swapped.
            int liNumberOfRecords = f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.NoOfRecords;

            //Convert Header Information
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader);

            //Convert Request Information
            f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.MessageTag = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.MessageTag);

            // Still the host-order count at this point, because NoOfRecords is swapped only after
            // this loop.
            for (int liIndex = 0; liIndex < f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.NoOfRecords; liIndex++)
            {
                f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.GBOTFAOIndicesProfileReq[liIndex].FTCode = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.GBOTFAOIndicesProfileReq[liIndex].FTCode);
            }

            // From here on the field holds the wire order and is only written out, never used as a
            // count.
            f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.NoOfRecords = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.NoOfRecords);


            //Copy the Converted message to Buffer
            IntPtr pOrg = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader, pOrg, true);
            Marshal.Copy(pOrg, lbtInfoFeedGBOTFAOIndicesCntrlBCastReqMsg, 0, Marshal.SizeOf(f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));


            lbtMessageTag = BitConverter.GetBytes(f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.MessageTag);
            // Tag at offset SizeOf(header), directly after the header bytes.
            Buffer.BlockCopy(lbtMessageTag, 0, lbtInfoFeedGBOTFAOIndicesCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader), lbtMessageTag.Length);

            lbtNoOfRecords = BitConverter.GetBytes(f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.NoOfRecords);
            // Count at SizeOf(header) + 2, so the records begin 6 bytes past the header.
            Buffer.BlockCopy(lbtNoOfRecords, 0, lbtInfoFeedGBOTFAOIndicesCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, lbtNoOfRecords.Length);

            Marshal.FreeCoTaskMem(pOrg);

            //Copy the Converted InfoFeedGBOTFAOIndicesProfileReq  message to Buffer
            byte[] lbtInfoFeedGBOTFAOIndicesCntrlBCastReqProfileReq;

            // Per-record block size, taken from a default GBOT record.
            int liProfileRecord = Marshal.SizeOf(new TickerPlant_GBOT.tagInfoFeedGBOTFAOIndicesProfileReq());
            for (int liIndex = 0; liIndex < liNumberOfRecords; liIndex++)
            {
                pOrg = Marshal.AllocCoTaskMem(liProfileRecord);

                lbtInfoFeedGBOTFAOIndicesCntrlBCastReqProfileReq = new byte[Marshal.SizeOf(f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.GBOTFAOIndicesProfileReq[liIndex])];
                Marshal.StructureToPtr(f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.GBOTFAOIndicesProfileReq[liIndex], pOrg, true);
                Marshal.Copy(pOrg, lbtInfoFeedGBOTFAOIndicesCntrlBCastReqProfileReq, 0, Marshal.SizeOf(f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.GBOTFAOIndicesProfileReq[liIndex]));

                Marshal.FreeCoTaskMem(pOrg);

                // Same packing as BFX: offset = header size + 6 + index * record size, and the
                // loop index drives the placement.
                Buffer.BlockCopy(lbtInfoFeedGBOTFAOIndicesCntrlBCastReqProfileReq, 0, lbtInfoFeedGBOTFAOIndicesCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (liIndex * Marshal.SizeOf(f_stInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.GBOTFAOIndicesProfileReq[liIndex])), lbtInfoFeedGBOTFAOIndicesCntrlBCastReqProfileReq.Length);

            }

            // The scratch array's length is MsgLength, so f_btMessage shorter than that throws
            // here.
            Buffer.BlockCopy(lbtInfoFeedGBOTFAOIndicesCntrlBCastReqMsg, 0, f_btMessage, 0, lbtInfoFeedGBOTFAOIndicesCntrlBCastReqMsg.Length);

            return 0;
        }
        /// <summary>
        /// Announcement request. Unlike the other overloads, NoOfRecords is swapped before the
        /// record loop, so that loop depends on the saved count. Each record has RequestedSegmentId
        /// and RequestedInstrumentType swapped.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_BSE.tagInfoFeedBSEAnnouncementCntrlBCastReqMsg f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg, ref byte[] f_btMessage)
        {

            byte[] lbtNoOfRecords;
            byte[] lbtMessageTag;
            byte[] lbtInfoFeedBSEAnnouncementCntrlBCastReqMsg;

            lbtNoOfRecords = new byte[4];
            lbtMessageTag = new byte[2];
            // Read ahead of the header conversion, like the other overloads.
            lbtInfoFeedBSEAnnouncementCntrlBCastReqMsg = new byte[((f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg).InfoFeedMsgHeader).MsgLength];

            int liNumberOfRecords = f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.NoOfRecords;

            //Convert Header Information
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.InfoFeedMsgHeader);

            //Convert Request Information
            f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.MessageTag = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.MessageTag);
            // Swapped before the record loop here, which is why that loop is bounded by
            // liNumberOfRecords and not by this field.
            f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.NoOfRecords = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.NoOfRecords);

            // Using NoOfRecords as the bound at this point would take the byte-reversed value, for
            // example 50331648 instead of 3.
            for (int liIndex = 0; liIndex < liNumberOfRecords; liIndex++)
            {
                // Each field is swapped with the HostToNetworkOrder overload matching its own
                // type, so its width is kept.
                f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.BSEAnnouncementProfileReq[liIndex].RequestedSegmentId = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.BSEAnnouncementProfileReq[liIndex].RequestedSegmentId);
                f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.BSEAnnouncementProfileReq[liIndex].RequestedInstrumentType = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.BSEAnnouncementProfileReq[liIndex].RequestedInstrumentType);
            }

            //Copy the Converted message to Buffer
            IntPtr pOrg = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.InfoFeedMsgHeader, pOrg, true);
            Marshal.Copy(pOrg, lbtInfoFeedBSEAnnouncementCntrlBCastReqMsg, 0, Marshal.SizeOf(f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.InfoFeedMsgHeader));


            lbtMessageTag = BitConverter.GetBytes(f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.MessageTag);
            // Tag follows the header directly.
            Buffer.BlockCopy(lbtMessageTag, 0, lbtInfoFeedBSEAnnouncementCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.InfoFeedMsgHeader), lbtMessageTag.Length);

            lbtNoOfRecords = BitConverter.GetBytes(f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.NoOfRecords);
            // Count goes 2 bytes past the header, after the tag.
            Buffer.BlockCopy(lbtNoOfRecords, 0, lbtInfoFeedBSEAnnouncementCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, lbtNoOfRecords.Length);

            Marshal.FreeCoTaskMem(pOrg);

            //Copy the Converted InfoFeedBSEAnnouncementProfileReq  message to Buffer
            byte[] lbtInfoFeedBSEAnnouncementCntrlBCastReqProfileReq;

            // Block size for one announcement record.
            int liProfileRecord = Marshal.SizeOf(new TickerPlant_BSE.tagInfoFeedBSEAnnouncementProfileReq());
            for (int liIndex = 0; liIndex < liNumberOfRecords; liIndex++)
            {
                pOrg = Marshal.AllocCoTaskMem(liProfileRecord);

                lbtInfoFeedBSEAnnouncementCntrlBCastReqProfileReq = new byte[Marshal.SizeOf(f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.BSEAnnouncementProfileReq[liIndex])];
                Marshal.StructureToPtr(f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.BSEAnnouncementProfileReq[liIndex], pOrg, true);
                Marshal.Copy(pOrg, lbtInfoFeedBSEAnnouncementCntrlBCastReqProfileReq, 0, Marshal.SizeOf(f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.BSEAnnouncementProfileReq[liIndex]));

                Marshal.FreeCoTaskMem(pOrg);

                // Record i is placed at header size + 6 + i * record size.
                Buffer.BlockCopy(lbtInfoFeedBSEAnnouncementCntrlBCastReqProfileReq, 0, lbtInfoFeedBSEAnnouncementCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (liIndex * Marshal.SizeOf(f_stInfoFeedBSEAnnouncementCntrlBCastReqMsg.BSEAnnouncementProfileReq[liIndex])), lbtInfoFeedBSEAnnouncementCntrlBCastReqProfileReq.Length);

            }

            // Hands MsgLength bytes to the caller's buffer.
            Buffer.BlockCopy(lbtInfoFeedBSEAnnouncementCntrlBCastReqMsg, 0, f_btMessage, 0, lbtInfoFeedBSEAnnouncementCntrlBCastReqMsg.Length);

            return 0;
        }

        /// <summary>
        /// Request overload whose records carry four numeric fields, FTCode, AssetToken, ExpiryDate
        /// and StrikePrice, each swapped before marshalling. Layout and order otherwise match the
        /// BFX overload.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_USE.tagInfoFeedBCXFAOCntrlBCastReqMsg f_stInfoFeedBCXFAOCntrlBCastReqMsg, ref byte[] f_btMessage)
        {

            byte[] lbtNoOfRecords;
            byte[] lbtMessageTag;
            byte[] lbtInfoFeedBCXFAOCntrlBCastReqMsg;

            lbtNoOfRecords = new byte[4];
            lbtMessageTag = new byte[2];
            // The scratch buffer takes its size from the header before the header conversion runs.
            lbtInfoFeedBCXFAOCntrlBCastReqMsg = new byte[((f_stInfoFeedBCXFAOCntrlBCastReqMsg).InfoFeedMsgHeader).MsgLength];

            // Host-order count saved for the copy loop that runs after the field is swapped.
            int liNumberOfRecords = f_stInfoFeedBCXFAOCntrlBCastReqMsg.NoOfRecords;

            //Convert Header Information
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedBCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader);

            //Convert Request Information
            f_stInfoFeedBCXFAOCntrlBCastReqMsg.MessageTag = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBCXFAOCntrlBCastReqMsg.MessageTag);
            // Runs on the host-order NoOfRecords, swapped only after this loop.
            for (int liIndex = 0; liIndex < f_stInfoFeedBCXFAOCntrlBCastReqMsg.NoOfRecords; liIndex++)
            {
                // The four swaps are independent, so adding another multi-byte record field means
                // adding its own swap line here.
                f_stInfoFeedBCXFAOCntrlBCastReqMsg.BCXFAOProfileReq[liIndex].FTCode = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBCXFAOCntrlBCastReqMsg.BCXFAOProfileReq[liIndex].FTCode);
                f_stInfoFeedBCXFAOCntrlBCastReqMsg.BCXFAOProfileReq[liIndex].AssetToken = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBCXFAOCntrlBCastReqMsg.BCXFAOProfileReq[liIndex].AssetToken);
                f_stInfoFeedBCXFAOCntrlBCastReqMsg.BCXFAOProfileReq[liIndex].ExpiryDate = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBCXFAOCntrlBCastReqMsg.BCXFAOProfileReq[liIndex].ExpiryDate);
                f_stInfoFeedBCXFAOCntrlBCastReqMsg.BCXFAOProfileReq[liIndex].StrikePrice = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBCXFAOCntrlBCastReqMsg.BCXFAOProfileReq[liIndex].StrikePrice);
            }

            // Field now in wire order; only its bytes are used below.
            f_stInfoFeedBCXFAOCntrlBCastReqMsg.NoOfRecords = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBCXFAOCntrlBCastReqMsg.NoOfRecords);


            //Copy the Converted message to Buffer
            IntPtr pOrg = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedBCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedBCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader, pOrg, true);
            Marshal.Copy(pOrg, lbtInfoFeedBCXFAOCntrlBCastReqMsg, 0, Marshal.SizeOf(f_stInfoFeedBCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));


            lbtMessageTag = BitConverter.GetBytes(f_stInfoFeedBCXFAOCntrlBCastReqMsg.MessageTag);
            // Tag directly after the header.
            Buffer.BlockCopy(lbtMessageTag, 0, lbtInfoFeedBCXFAOCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedBCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader), lbtMessageTag.Length);

            lbtNoOfRecords = BitConverter.GetBytes(f_stInfoFeedBCXFAOCntrlBCastReqMsg.NoOfRecords);
            // Count at header size + 2.
            Buffer.BlockCopy(lbtNoOfRecords, 0, lbtInfoFeedBCXFAOCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedBCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, lbtNoOfRecords.Length);

            Marshal.FreeCoTaskMem(pOrg);

            //Copy the Converted InfoFeedBCXFAOProfileReq  message to Buffer
            byte[] lbtInfoFeedBCXFAOCntrlBCastReqProfileReq;

            // Size of one default-constructed BCXFAOProfileReq, used for each unmanaged block.
            int liProfileRecord = Marshal.SizeOf(new TickerPlant_USE.tagInfoFeedBCXFAOProfileReq());
            for (int liIndex = 0; liIndex < liNumberOfRecords; liIndex++)
            {
                pOrg = Marshal.AllocCoTaskMem(liProfileRecord);

                lbtInfoFeedBCXFAOCntrlBCastReqProfileReq = new byte[Marshal.SizeOf(f_stInfoFeedBCXFAOCntrlBCastReqMsg.BCXFAOProfileReq[liIndex])];
                Marshal.StructureToPtr(f_stInfoFeedBCXFAOCntrlBCastReqMsg.BCXFAOProfileReq[liIndex], pOrg, true);
                Marshal.Copy(pOrg, lbtInfoFeedBCXFAOCntrlBCastReqProfileReq, 0, Marshal.SizeOf(f_stInfoFeedBCXFAOCntrlBCastReqMsg.BCXFAOProfileReq[liIndex]));

                Marshal.FreeCoTaskMem(pOrg);

                // Same packing rule, header size + 6 + i * record size, with no padding between
                // records.
                Buffer.BlockCopy(lbtInfoFeedBCXFAOCntrlBCastReqProfileReq, 0, lbtInfoFeedBCXFAOCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedBCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (liIndex * Marshal.SizeOf(f_stInfoFeedBCXFAOCntrlBCastReqMsg.BCXFAOProfileReq[liIndex])), lbtInfoFeedBCXFAOCntrlBCastReqProfileReq.Length);

            }

            // Final copy of MsgLength bytes into the caller's array.
            Buffer.BlockCopy(lbtInfoFeedBCXFAOCntrlBCastReqMsg, 0, f_btMessage, 0, lbtInfoFeedBCXFAOCntrlBCastReqMsg.Length);

            return 0;
        }

        /// <summary>
        /// BSEINX request; each record has five numeric fields swapped, FTCode, ContractTokenNo,
        /// AssetCode, ExpiryDate and StrikePrice. Otherwise it follows the BFX overload step for
        /// step.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_BSEINX.tagInfoFeedBSEINXCntrlBCastReqMsg f_stInfoFeedBSEINXCntrlBCastReqMsg, ref byte[] f_btMessage)
        {

            byte[] lbtNoOfRecords;
            byte[] lbtMessageTag;
            byte[] lbtInfoFeedBSEINXCntrlBCastReqMsg;

            lbtNoOfRecords = new byte[4];
            lbtMessageTag = new byte[2];
            // MsgLength is taken before conversion, and the zero-filled buffer pads any space
            // after the last record.
            lbtInfoFeedBSEINXCntrlBCastReqMsg = new byte[((f_stInfoFeedBSEINXCntrlBCastReqMsg).InfoFeedMsgHeader).MsgLength];

            // Saved count used by the later copy loop.
            int liNumberOfRecords = f_stInfoFeedBSEINXCntrlBCastReqMsg.NoOfRecords;

            //Convert Header Information
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedBSEINXCntrlBCastReqMsg.InfoFeedMsgHeader);

            //Convert Request Information
            f_stInfoFeedBSEINXCntrlBCastReqMsg.MessageTag = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBSEINXCntrlBCastReqMsg.MessageTag);
            // The host-order count still bounds this loop because the field swap follows it.
            for (int liIndex = 0; liIndex < f_stInfoFeedBSEINXCntrlBCastReqMsg.NoOfRecords; liIndex++)
            {
                // Fields are swapped one by one, and any record field not listed keeps its host
                // byte order.
                f_stInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[liIndex].FTCode = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[liIndex].FTCode);
                f_stInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[liIndex].ContractTokenNo = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[liIndex].ContractTokenNo);
                f_stInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[liIndex].AssetCode = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[liIndex].AssetCode);
                f_stInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[liIndex].ExpiryDate = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[liIndex].ExpiryDate);
                f_stInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[liIndex].StrikePrice = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[liIndex].StrikePrice);
            }

            // Swapped last, after the loop that depends on its host-order value.
            f_stInfoFeedBSEINXCntrlBCastReqMsg.NoOfRecords = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBSEINXCntrlBCastReqMsg.NoOfRecords);


            //Copy the Converted message to Buffer
            IntPtr pOrg = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedBSEINXCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedBSEINXCntrlBCastReqMsg.InfoFeedMsgHeader, pOrg, true);
            Marshal.Copy(pOrg, lbtInfoFeedBSEINXCntrlBCastReqMsg, 0, Marshal.SizeOf(f_stInfoFeedBSEINXCntrlBCastReqMsg.InfoFeedMsgHeader));


            lbtMessageTag = BitConverter.GetBytes(f_stInfoFeedBSEINXCntrlBCastReqMsg.MessageTag);
            // Tag placed right after the header.
            Buffer.BlockCopy(lbtMessageTag, 0, lbtInfoFeedBSEINXCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedBSEINXCntrlBCastReqMsg.InfoFeedMsgHeader), lbtMessageTag.Length);

            lbtNoOfRecords = BitConverter.GetBytes(f_stInfoFeedBSEINXCntrlBCastReqMsg.NoOfRecords);
            // Count 2 bytes past the header.
            Buffer.BlockCopy(lbtNoOfRecords, 0, lbtInfoFeedBSEINXCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedBSEINXCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, lbtNoOfRecords.Length);

            Marshal.FreeCoTaskMem(pOrg);

            //Copy the Converted InfoFeedBSEINXProfileReq  message to Buffer
            byte[] lbtInfoFeedBSEINXCntrlBCastReqProfileReq;

            // Unmanaged block size for one BSEINX record.
            int liProfileRecord = Marshal.SizeOf(new TickerPlant_BSEINX.tagInfoFeedBSEINXProfileReq());
            for (int liIndex = 0; liIndex < liNumberOfRecords; liIndex++)
            {
                pOrg = Marshal.AllocCoTaskMem(liProfileRecord);

                lbtInfoFeedBSEINXCntrlBCastReqProfileReq = new byte[Marshal.SizeOf(f_stInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[liIndex])];
                Marshal.StructureToPtr(f_stInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[liIndex], pOrg, true);
                Marshal.Copy(pOrg, lbtInfoFeedBSEINXCntrlBCastReqProfileReq, 0, Marshal.SizeOf(f_stInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[liIndex]));

                Marshal.FreeCoTaskMem(pOrg);

                // Record i begins at header size + 6 + i * record size; with a 16-byte header and
                // 40-byte records, record 1 starts at 62.
                Buffer.BlockCopy(lbtInfoFeedBSEINXCntrlBCastReqProfileReq, 0, lbtInfoFeedBSEINXCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedBSEINXCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (liIndex * Marshal.SizeOf(f_stInfoFeedBSEINXCntrlBCastReqMsg.BSEINXProfileReq[liIndex])), lbtInfoFeedBSEINXCntrlBCastReqProfileReq.Length);

            }

            // MsgLength bytes copied out; a shorter f_btMessage throws.
            Buffer.BlockCopy(lbtInfoFeedBSEINXCntrlBCastReqMsg, 0, f_btMessage, 0, lbtInfoFeedBSEINXCntrlBCastReqMsg.Length);

            return 0;
        }
        /// <summary>
        /// DCE request; only FTCode is swapped in each record, and layout and order match the BFX
        /// overload.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_DCE.tagInfoFeedDCEFAOCntrlBCastReqMsg f_stInfoFeedDCEFAOCntrlBCastReqMsg, ref byte[] f_btMessage)
        {

            byte[] lbtNoOfRecords;
            byte[] lbtMessageTag;
            byte[] lbtInfoFeedDCEFAOCntrlBCastReqMsg;

            lbtNoOfRecords = new byte[4];
            lbtMessageTag = new byte[2];
            // Sized before the header is converted, from the caller's MsgLength.
            lbtInfoFeedDCEFAOCntrlBCastReqMsg = new byte[((f_stInfoFeedDCEFAOCntrlBCastReqMsg).InfoFeedMsgHeader).MsgLength];

            // Host-order count kept for the later record copy.
            int liNumberOfRecords = f_stInfoFeedDCEFAOCntrlBCastReqMsg.NoOfRecords;

            //Convert Header Information
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedDCEFAOCntrlBCastReqMsg.InfoFeedMsgHeader);

            //Convert Request Information
            f_stInfoFeedDCEFAOCntrlBCastReqMsg.MessageTag = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedDCEFAOCntrlBCastReqMsg.MessageTag);

            // The host-order NoOfRecords is still intact here.
            for (int liIndex = 0; liIndex < f_stInfoFeedDCEFAOCntrlBCastReqMsg.NoOfRecords; liIndex++)
            {
                f_stInfoFeedDCEFAOCntrlBCastReqMsg.DCEFAOProfileReq[liIndex].FTCode = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedDCEFAOCntrlBCastReqMsg.DCEFAOProfileReq[liIndex].FTCode);
            }

            // After this swap the field only supplies wire bytes.
            f_stInfoFeedDCEFAOCntrlBCastReqMsg.NoOfRecords = System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedDCEFAOCntrlBCastReqMsg.NoOfRecords);


            //Copy the Converted message to Buffer
            IntPtr pOrg = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedDCEFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedDCEFAOCntrlBCastReqMsg.InfoFeedMsgHeader, pOrg, true);
            Marshal.Copy(pOrg, lbtInfoFeedDCEFAOCntrlBCastReqMsg, 0, Marshal.SizeOf(f_stInfoFeedDCEFAOCntrlBCastReqMsg.InfoFeedMsgHeader));


            lbtMessageTag = BitConverter.GetBytes(f_stInfoFeedDCEFAOCntrlBCastReqMsg.MessageTag);
            // Tag directly after the header.
            Buffer.BlockCopy(lbtMessageTag, 0, lbtInfoFeedDCEFAOCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedDCEFAOCntrlBCastReqMsg.InfoFeedMsgHeader), lbtMessageTag.Length);

            lbtNoOfRecords = BitConverter.GetBytes(f_stInfoFeedDCEFAOCntrlBCastReqMsg.NoOfRecords);
            // Count 2 bytes after the header, past the tag.
            Buffer.BlockCopy(lbtNoOfRecords, 0, lbtInfoFeedDCEFAOCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedDCEFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, lbtNoOfRecords.Length);

            Marshal.FreeCoTaskMem(pOrg);

            //Copy the Converted InfoFeedDCEFAOProfileReq  message to Buffer
            byte[] lbtInfoFeedDCEFAOCntrlBCastReqProfileReq;

            // Block size for one DCE record.
            int liProfileRecord = Marshal.SizeOf(new TickerPlant_DCE.tagInfoFeedDCEFAOProfileReq());
            for (int liIndex = 0; liIndex < liNumberOfRecords; liIndex++)
            {
                pOrg = Marshal.AllocCoTaskMem(liProfileRecord);

                lbtInfoFeedDCEFAOCntrlBCastReqProfileReq = new byte[Marshal.SizeOf(f_stInfoFeedDCEFAOCntrlBCastReqMsg.DCEFAOProfileReq[liIndex])];
                Marshal.StructureToPtr(f_stInfoFeedDCEFAOCntrlBCastReqMsg.DCEFAOProfileReq[liIndex], pOrg, true);
                Marshal.Copy(pOrg, lbtInfoFeedDCEFAOCntrlBCastReqProfileReq, 0, Marshal.SizeOf(f_stInfoFeedDCEFAOCntrlBCastReqMsg.DCEFAOProfileReq[liIndex]));

                Marshal.FreeCoTaskMem(pOrg);

                // Records are packed after the 6 bytes of tag and count that follow the header.
                Buffer.BlockCopy(lbtInfoFeedDCEFAOCntrlBCastReqProfileReq, 0, lbtInfoFeedDCEFAOCntrlBCastReqMsg, Marshal.SizeOf(f_stInfoFeedDCEFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (liIndex * Marshal.SizeOf(f_stInfoFeedDCEFAOCntrlBCastReqMsg.DCEFAOProfileReq[liIndex])), lbtInfoFeedDCEFAOCntrlBCastReqProfileReq.Length);

            }

            // Copies the finished message into the caller's buffer.
            Buffer.BlockCopy(lbtInfoFeedDCEFAOCntrlBCastReqMsg, 0, f_btMessage, 0, lbtInfoFeedDCEFAOCntrlBCastReqMsg.Length);

            // Always 0; errors come out as exceptions.
            return 0;
        }
    }
}
