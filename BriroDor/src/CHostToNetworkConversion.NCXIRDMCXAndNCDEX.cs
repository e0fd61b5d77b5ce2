/*
 * Serializes six kinds of control broadcast request message, each holding a header, a message tag,
 * a record count and an array of profile records, into one flat byte buffer in network byte order.
 * Every overload follows the same sequence: it sizes the buffer from the header's MsgLength,
 * byte-swaps the tag, the chosen record fields and the count in place, and then lays the parts end
 * to end. The parts go in this order: the marshalled header, 2 tag bytes, 4 count bytes, then each
 * marshalled record. The header itself is converted by a separate overload that takes it by ref,
 * before it is marshalled.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Net;
using System.Xml.Serialization;
using TickerPlant_Common;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;

namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {
        /// <summary>
        /// Builds the NCX IRD request. In each record it swaps FTCode, ExpiryDate and StrikePrice;
        /// the other record fields are marshalled as they stand. The result goes into f_btMessage,
        /// which the caller must already have allocated at least MsgLength bytes long.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedNCXIRDCntrlBCastReqMsg f_stInfoFeedNCXIRDCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            Byte[] lbtNoOfMessage = new Byte[sizeof(int)];
            Byte[] lbtMessageTag = new Byte[sizeof(short)];
            // MsgLength is read here, before the header overload runs, so the buffer is sized from
            // the host-order value. Reading it after that call could give a different size once
            // the header's fields are changed.
            Byte[] lbtMessage = new Byte[f_stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int liNoOfRecords = 0;

            // The count is saved in host order because NoOfRecords is byte-swapped further down.
            // The marshalling loop needs the real count, not the swapped one.
            liNoOfRecords = f_stInfoFeedNCXIRDCntrlBCastReqMsg.NoOfRecords;

            #region REGION_HEADER_CONVERSION

            // Must run before the header is marshalled at the StructureToPtr step, so the copied
            // header bytes carry whatever this overload changed.
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader);

            #endregion


            #region REGION_MESSAGETAG_CONVERSION

            // IPAddress.HostToNetworkOrder reverses the bytes on a little-endian machine and
            // returns the value unchanged on a big-endian one.
            f_stInfoFeedNCXIRDCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedNCXIRDCntrlBCastReqMsg.MessageTag);

            #endregion

            #region REGION_RECORD_CONVERSION

            // The bound still reads NoOfRecords in host order, because the field is swapped only
            // after this loop. Moving that swap above the loop would make the loop run over a
            // byte-reversed count.
            for (int index = 0; index < f_stInfoFeedNCXIRDCntrlBCastReqMsg.NoOfRecords; index++)
            {
                // The HostToNetworkOrder overload chosen depends on each field's declared integer
                // type, so every field is reversed across its own full width.
                f_stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[index].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[index].FTCode);
                f_stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[index].ExpiryDate = IPAddress.HostToNetworkOrder(f_stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[index].ExpiryDate);
                f_stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[index].StrikePrice = IPAddress.HostToNetworkOrder(f_stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[index].StrikePrice);
            }

            #endregion

            // Swapped last, after both uses of the host-order count: the loop above and the value
            // saved in liNoOfRecords.
            f_stInfoFeedNCXIRDCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedNCXIRDCntrlBCastReqMsg.NoOfRecords);

            // The header goes through an unmanaged CoTaskMem block so that Marshal lays it out by
            // its interop layout. Its bytes then land at offset 0 of the buffer.
            IntPtr ptrBperHeader = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader, ptrBperHeader, true);
            Marshal.Copy(ptrBperHeader, lbtMessage, 0, Marshal.SizeOf(f_stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader));

            #region REGION_MESSAGETAG_CONVERSION

            // GetBytes writes the value in machine byte order. Because MessageTag was already
            // swapped, a little-endian host emits the bytes big-endian first. The same pairing of
            // swap and GetBytes applies to the count below.
            lbtMessageTag = BitConverter.GetBytes(f_stInfoFeedNCXIRDCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(lbtMessageTag, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader), lbtMessageTag.Length);

            #endregion

            #region REGION_RECORD_CONVERSION

            lbtNoOfMessage = BitConverter.GetBytes(f_stInfoFeedNCXIRDCntrlBCastReqMsg.NoOfRecords);
            // The count sits straight after the 2 tag bytes. The hard-coded 2 assumes MessageTag
            // serializes to exactly 2 bytes.
            Buffer.BlockCopy(lbtNoOfMessage, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader) + 2/*MsgTag Size*/, lbtNoOfMessage.Length);

            // The header block is freed only here, after both header-relative copies are done. The
            // pointer variable is then reused for each record.
            Marshal.FreeCoTaskMem(ptrBperHeader);

            // Record offsets are header size + 2 + 4 + index × record size. For example, with a
            // 10-byte header and 12-byte records, record 0 starts at 16 and record 2 at 10 + 6 +
            // 24 = 40.
            int liPtrRecord = Marshal.SizeOf(new tagInfoFeedNCXIRDProfileReq());
            for (int index = 0; index < liNoOfRecords; index++)
            {
                ptrBperHeader = Marshal.AllocCoTaskMem(liPtrRecord);
                byte[] lbtRecord = new byte[Marshal.SizeOf(f_stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[index])];

                Marshal.StructureToPtr(f_stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[index], ptrBperHeader, true);
                Marshal.Copy(ptrBperHeader, lbtRecord, 0, Marshal.SizeOf(f_stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[index]));
                Marshal.FreeCoTaskMem(ptrBperHeader);

                // The record has to fit inside lbtMessage. If MsgLength is smaller than the
                // computed end, Buffer.BlockCopy throws ArgumentException.
                Buffer.BlockCopy(lbtRecord, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader) + 2/*MsgTag Size*/ 
                    + 4 /*No Of Records*/ +( index * Marshal.SizeOf(f_stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[index])), lbtRecord.Length);
            }

            // The whole MsgLength-sized buffer is copied out, including any tail bytes no step
            // wrote, which remain zero. f_btMessage keeps its own length, and any bytes past
            // MsgLength are left untouched.
            Buffer.BlockCopy(lbtMessage, 0, f_btMessage, 0, lbtMessage.Length);

            #endregion

            // Returns 0 on every path that completes. Failures surface as exceptions, not as
            // return codes.
            return 0;
        }

        /// <summary>
        /// Builds the MCX spot request. It swaps FTCode and InstrumentIdentifier in each record and
        /// writes the same header, tag, count and records layout into f_btMessage.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedMCXSpotCntrlBCastReqMsg f_stInfoFeedMCXSpotCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            Byte[] lbtNoOfMessage = new Byte[sizeof(int)];
            Byte[] lbtMessageTag = new Byte[sizeof(short)];
            // MsgLength must cover header + 6 + NoOfRecords × record size. Otherwise a later
            // BlockCopy into this buffer throws.
            Byte[] lbtMessage = new Byte[f_stInfoFeedMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int liNoOfRecords = 0;

            // Kept in host order for the marshalling loop, since the field itself is reversed
            // before that loop runs.
            liNoOfRecords = f_stInfoFeedMCXSpotCntrlBCastReqMsg.NoOfRecords;

            #region REGION_HEADER_CONVERSION

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader);

            #endregion

            #region REGION_MESSAGETAG_CONVERSION

            f_stInfoFeedMCXSpotCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSpotCntrlBCastReqMsg.MessageTag);

            #endregion

            #region REGION_RECORD_CONVERSION

            // The field is still in host order here, so this loop runs the real number of times.
            for (int index = 0; index < f_stInfoFeedMCXSpotCntrlBCastReqMsg.NoOfRecords; index++)
            {
                f_stInfoFeedMCXSpotCntrlBCastReqMsg.MCXSpotProfileReq[index].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSpotCntrlBCastReqMsg.MCXSpotProfileReq[index].FTCode);
                f_stInfoFeedMCXSpotCntrlBCastReqMsg.MCXSpotProfileReq[index].InstrumentIdentifier = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSpotCntrlBCastReqMsg.MCXSpotProfileReq[index].InstrumentIdentifier);
            }

            #endregion

            // After this swap, only the saved liNoOfRecords holds the usable count.
            f_stInfoFeedMCXSpotCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSpotCntrlBCastReqMsg.NoOfRecords);

            IntPtr ptrBperHeader = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader, ptrBperHeader, true);
            Marshal.Copy(ptrBperHeader, lbtMessage, 0, Marshal.SizeOf(f_stInfoFeedMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader));

            #region REGION_MESSAGETAG_CONVERSION

            // The tag's 2 bytes start right where the marshalled header ends.
            lbtMessageTag = BitConverter.GetBytes(f_stInfoFeedMCXSpotCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(lbtMessageTag, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader), lbtMessageTag.Length);

            #endregion

            #region REGION_RECORD_CONVERSION

            lbtNoOfMessage = BitConverter.GetBytes(f_stInfoFeedMCXSpotCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(lbtNoOfMessage, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader) + 2/*MsgTag Size*/, lbtNoOfMessage.Length);

            // The header's unmanaged block is no longer needed once both header-relative copies
            // are done.
            Marshal.FreeCoTaskMem(ptrBperHeader);

            int liPtrRecord = Marshal.SizeOf(new tagInfoFeedMCXSpotProfileReq());
            // When the count is zero this loop is skipped, and the output holds just the header,
            // the tag and a zero count, followed by zero bytes up to MsgLength.
            for (int index = 0; index < liNoOfRecords; index++)
            {
                ptrBperHeader = Marshal.AllocCoTaskMem(liPtrRecord);
                byte[] lbtRecord = new byte[Marshal.SizeOf(f_stInfoFeedMCXSpotCntrlBCastReqMsg.MCXSpotProfileReq[index])];

                Marshal.StructureToPtr(f_stInfoFeedMCXSpotCntrlBCastReqMsg.MCXSpotProfileReq[index], ptrBperHeader, true);
                Marshal.Copy(ptrBperHeader, lbtRecord, 0, Marshal.SizeOf(f_stInfoFeedMCXSpotCntrlBCastReqMsg.MCXSpotProfileReq[index]));
                Marshal.FreeCoTaskMem(ptrBperHeader);

                // Each record is marshalled on its own and placed at its slot past the 6
                // tag-and-count bytes, so the slots never overlap.
                Buffer.BlockCopy(lbtRecord, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader) + 2/*MsgTag Size*/
                    + 4 /*No Of Records*/ + (index * Marshal.SizeOf(f_stInfoFeedMCXSpotCntrlBCastReqMsg.MCXSpotProfileReq[index])), lbtRecord.Length);
            }

            Buffer.BlockCopy(lbtMessage, 0, f_btMessage, 0, lbtMessage.Length);

            #endregion

            return 0;
        }

        /// <summary>
        /// Builds the MCX FAO indices request. Only FTCode is swapped in each record; every other
        /// record field is marshalled unchanged.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedMCXFAOIndicesCntrlBCastReqMsg f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            Byte[] lbtNoOfMessage = new Byte[sizeof(int)];
            Byte[] lbtMessageTag = new Byte[sizeof(short)];
            Byte[] lbtMessage = new Byte[f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int liNoOfRecords = 0;

            liNoOfRecords = f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.NoOfRecords;

            #region REGION_HEADER_CONVERSION

            // Converts the header by ref before it is marshalled below, so the output carries the
            // converted header.
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader);

            #endregion

            #region REGION_MESSAGETAG_CONVERSION

            f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.MessageTag);

            #endregion

            #region REGION_RECORD_CONVERSION

            // Uses the still-unswapped NoOfRecords as its bound.
            for (int index = 0; index < f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.NoOfRecords; index++)
            {
                f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.MCXFAOIndicesProfileReq[index].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.MCXFAOIndicesProfileReq[index].FTCode);
            }

            #endregion

            // The count is written in this swapped form, 4 bytes after the tag.
            f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.NoOfRecords);

            IntPtr ptrBperHeader = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader, ptrBperHeader, true);
            Marshal.Copy(ptrBperHeader, lbtMessage, 0, Marshal.SizeOf(f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));

            #region REGION_MESSAGETAG_CONVERSION

            lbtMessageTag = BitConverter.GetBytes(f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(lbtMessageTag, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader), lbtMessageTag.Length);

            #endregion

            #region REGION_RECORD_CONVERSION

            lbtNoOfMessage = BitConverter.GetBytes(f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(lbtNoOfMessage, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2/*MsgTag Size*/, lbtNoOfMessage.Length);

            Marshal.FreeCoTaskMem(ptrBperHeader);

            // liPtrRecord, taken from a default record, sizes each unmanaged block. lbtRecord is
            // sized from the element actually being copied.
            int liPtrRecord = Marshal.SizeOf(new tagInfoFeedMCXFAOIndicesProfileReq());
            for (int index = 0; index < liNoOfRecords; index++)
            {
                ptrBperHeader = Marshal.AllocCoTaskMem(liPtrRecord);
                byte[] lbtRecord = new byte[Marshal.SizeOf(f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.MCXFAOIndicesProfileReq[index])];

                Marshal.StructureToPtr(f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.MCXFAOIndicesProfileReq[index], ptrBperHeader, true);
                Marshal.Copy(ptrBperHeader, lbtRecord, 0, Marshal.SizeOf(f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.MCXFAOIndicesProfileReq[index]));
                Marshal.FreeCoTaskMem(ptrBperHeader);

                // The record's position grows by one record size per index, after the 2-byte tag
                // and 4-byte count.
                Buffer.BlockCopy(lbtRecord, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2/*MsgTag Size*/
                    + 4 /*No Of Records*/ + (index * Marshal.SizeOf(f_stInfoFeedMCXFAOIndicesCntrlBCastReqMsg.MCXFAOIndicesProfileReq[index])), lbtRecord.Length);
            }

            Buffer.BlockCopy(lbtMessage, 0, f_btMessage, 0, lbtMessage.Length);

            #endregion

            return 0;
        }

        /// <summary>
        /// Builds the MCX spot indices request. FTCode is the only record field reversed; the
        /// layout and return value are the same as in the other overloads.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedMCXSpotIndicesCntrlBCastReqMsg f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            Byte[] lbtNoOfMessage = new Byte[sizeof(int)];
            Byte[] lbtMessageTag = new Byte[sizeof(short)];
            Byte[] lbtMessage = new Byte[f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int liNoOfRecords = 0;

            // Host-order copy of the count, read before the field is swapped.
            liNoOfRecords = f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.NoOfRecords;

            #region REGION_HEADER_CONVERSION

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader);

            #endregion

            #region REGION_MESSAGETAG_CONVERSION

            f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.MessageTag);

            #endregion

            #region REGION_RECORD_CONVERSION

            // This loop must finish before NoOfRecords is swapped, because it reads the field
            // directly as its bound.
            for (int index = 0; index < f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.NoOfRecords; index++)
            {
                f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.MCXSpotIndicesProfileReq[index].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.MCXSpotIndicesProfileReq[index].FTCode);
            }

            #endregion

            f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.NoOfRecords);

            IntPtr ptrBperHeader = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader, ptrBperHeader, true);
            // Copies exactly the header's marshalled size to offset 0. Later writes start at that
            // same size, so they never overwrite it.
            Marshal.Copy(ptrBperHeader, lbtMessage, 0, Marshal.SizeOf(f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));

            #region REGION_MESSAGETAG_CONVERSION

            lbtMessageTag = BitConverter.GetBytes(f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(lbtMessageTag, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader), lbtMessageTag.Length);

            #endregion

            #region REGION_RECORD_CONVERSION

            lbtNoOfMessage = BitConverter.GetBytes(f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.NoOfRecords);
            // The count lands at header size + 2.
            Buffer.BlockCopy(lbtNoOfMessage, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2/*MsgTag Size*/, lbtNoOfMessage.Length);

            Marshal.FreeCoTaskMem(ptrBperHeader);

            int liPtrRecord = Marshal.SizeOf(new tagInfoFeedMCXSpotIndicesProfileReq());
            for (int index = 0; index < liNoOfRecords; index++)
            {
                // Each record gets a fresh unmanaged block, which is freed right after copying and
                // before the next iteration allocates again.
                ptrBperHeader = Marshal.AllocCoTaskMem(liPtrRecord);
                byte[] lbtRecord = new byte[Marshal.SizeOf(f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.MCXSpotIndicesProfileReq[index])];

                Marshal.StructureToPtr(f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.MCXSpotIndicesProfileReq[index], ptrBperHeader, true);
                Marshal.Copy(ptrBperHeader, lbtRecord, 0, Marshal.SizeOf(f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.MCXSpotIndicesProfileReq[index]));
                Marshal.FreeCoTaskMem(ptrBperHeader);

                Buffer.BlockCopy(lbtRecord, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2/*MsgTag Size*/
                    + 4 /*No Of Records*/ + (index * Marshal.SizeOf(f_stInfoFeedMCXSpotIndicesCntrlBCastReqMsg.MCXSpotIndicesProfileReq[index])), lbtRecord.Length);
            }

            Buffer.BlockCopy(lbtMessage, 0, f_btMessage, 0, lbtMessage.Length);

            #endregion

            return 0;
        }

        /// <summary>
        /// Builds the NCDEX FAO request. Like the NCX IRD overload, it swaps FTCode, ExpiryDate and
        /// StrikePrice in every record before laying the parts out.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedNCDEXFAOCntrlBCastReqMsg f_stInfoFeedNCDEXFAOCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            Byte[] lbtNoOfMessage = new Byte[sizeof(int)];
            Byte[] lbtMessageTag = new Byte[sizeof(short)];
            Byte[] lbtMessage = new Byte[f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int liNoOfRecords = 0;

            liNoOfRecords = f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.NoOfRecords;

            #region REGION_HEADER_CONVERSION

            // The header conversion precedes marshalling, as in every overload here.
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader);

            #endregion

            #region REGION_MESSAGETAG_CONVERSION

            f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.MessageTag);

            #endregion

            #region REGION_RECORD_CONVERSION

            // The bound depends on NoOfRecords not yet being swapped.
            for (int index = 0; index < f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.NoOfRecords; index++)
            {
                f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.NCDEXFAOProfileReq[index].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.NCDEXFAOProfileReq[index].FTCode);
                f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.NCDEXFAOProfileReq[index].ExpiryDate = IPAddress.HostToNetworkOrder(f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.NCDEXFAOProfileReq[index].ExpiryDate);
                f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.NCDEXFAOProfileReq[index].StrikePrice = IPAddress.HostToNetworkOrder(f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.NCDEXFAOProfileReq[index].StrikePrice);
            }

            #endregion

            // From here on, the field holds the wire form of the count.
            f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.NoOfRecords);

            IntPtr ptrBperHeader = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader, ptrBperHeader, true);
            Marshal.Copy(ptrBperHeader, lbtMessage, 0, Marshal.SizeOf(f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));

            #region REGION_MESSAGETAG_CONVERSION

            lbtMessageTag = BitConverter.GetBytes(f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(lbtMessageTag, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader), lbtMessageTag.Length);

            #endregion

            #region REGION_RECORD_CONVERSION

            lbtNoOfMessage = BitConverter.GetBytes(f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(lbtNoOfMessage, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2/*MsgTag Size*/, lbtNoOfMessage.Length);

            Marshal.FreeCoTaskMem(ptrBperHeader);

            // Record size as marshalled. Together with the saved count it fixes how much of the
            // buffer the records fill.
            int liPtrRecord = Marshal.SizeOf(new tagInfoFeedNCDEXFAOProfileReq());
            for (int index = 0; index < liNoOfRecords; index++)
            {
                ptrBperHeader = Marshal.AllocCoTaskMem(liPtrRecord);
                byte[] lbtRecord = new byte[Marshal.SizeOf(f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.NCDEXFAOProfileReq[index])];

                Marshal.StructureToPtr(f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.NCDEXFAOProfileReq[index], ptrBperHeader, true);
                Marshal.Copy(ptrBperHeader, lbtRecord, 0, Marshal.SizeOf(f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.NCDEXFAOProfileReq[index]));
                Marshal.FreeCoTaskMem(ptrBperHeader);

                // The offset expression mirrors the fixed layout, so changing the tag or count
                // widths requires updating both literals.
                Buffer.BlockCopy(lbtRecord, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2/*MsgTag Size*/
                    + 4 /*No Of Records*/ + (index * Marshal.SizeOf(f_stInfoFeedNCDEXFAOCntrlBCastReqMsg.NCDEXFAOProfileReq[index])), lbtRecord.Length);
            }

            // The caller sees the result only through f_btMessage, whose array must already be
            // large enough.
            Buffer.BlockCopy(lbtMessage, 0, f_btMessage, 0, lbtMessage.Length);

            #endregion

            return 0;
        }

        /// <summary>
        /// Builds the NCDEX FAO indices request. Only FTCode is swapped per record, and the message
        /// is laid out as header, tag, count and records.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            Byte[] lbtNoOfMessage = new Byte[sizeof(int)];
            Byte[] lbtMessageTag = new Byte[sizeof(short)];
            // The buffer size comes from the host-order MsgLength, captured before the header
            // overload runs.
            Byte[] lbtMessage = new Byte[f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int liNoOfRecords = 0;

            liNoOfRecords = f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.NoOfRecords;

            #region REGION_HEADER_CONVERSION

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader);

            #endregion

            #region REGION_MESSAGETAG_CONVERSION

            f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.MessageTag);

            #endregion

            #region REGION_RECORD_CONVERSION

            // Runs over the host-order count, so the count swap must stay after this loop.
            for (int index = 0; index < f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.NoOfRecords; index++)
            {
                f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.NCDEXFAOIndicesProfileReq[index].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.NCDEXFAOIndicesProfileReq[index].FTCode);
            }

            #endregion

            f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.NoOfRecords);

            IntPtr ptrBperHeader = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader, ptrBperHeader, true);
            Marshal.Copy(ptrBperHeader, lbtMessage, 0, Marshal.SizeOf(f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));

            #region REGION_MESSAGETAG_CONVERSION

            // MessageTag is already in network order here, so GetBytes emits its wire bytes.
            lbtMessageTag = BitConverter.GetBytes(f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(lbtMessageTag, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader), lbtMessageTag.Length);

            #endregion

            #region REGION_RECORD_CONVERSION

            lbtNoOfMessage = BitConverter.GetBytes(f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(lbtNoOfMessage, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2/*MsgTag Size*/, lbtNoOfMessage.Length);

            Marshal.FreeCoTaskMem(ptrBperHeader);

            int liPtrRecord = Marshal.SizeOf(new tagInfoFeedNCDEXFAOIndicesProfileReq());
            // Walks the host-order count saved at the start, not the swapped field.
            for (int index = 0; index < liNoOfRecords; index++)
            {
                ptrBperHeader = Marshal.AllocCoTaskMem(liPtrRecord);
                byte[] lbtRecord = new byte[Marshal.SizeOf(f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.NCDEXFAOIndicesProfileReq[index])];

                Marshal.StructureToPtr(f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.NCDEXFAOIndicesProfileReq[index], ptrBperHeader, true);
                Marshal.Copy(ptrBperHeader, lbtRecord, 0, Marshal.SizeOf(f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.NCDEXFAOIndicesProfileReq[index]));
                Marshal.FreeCoTaskMem(ptrBperHeader);

                // Places the record after the header, the 2 tag bytes and the 4 count bytes.
                Buffer.BlockCopy(lbtRecord, 0, lbtMessage, Marshal.SizeOf(f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2/*MsgTag Size*/
                    + 4 /*No Of Records*/ + (index * Marshal.SizeOf(f_stInfoFeedNCDEXFAOIndicesCntrlBCastReqMsg.NCDEXFAOIndicesProfileReq[index])), lbtRecord.Length);
            }

            Buffer.BlockCopy(lbtMessage, 0, f_btMessage, 0, lbtMessage.Length);

            #endregion

            // Always 0 when no exception is thrown.
            return 0;
        }
    }
}
