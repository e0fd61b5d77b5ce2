/*
 * Serializes five kinds of control broadcast request message into byte arrays as overloads of
 * ConvertHostMsgToNetworkMsg in a partial class. Each overload sizes a buffer from the header's
 * MsgLength and passes the header by ref to the header overload. It swaps the message tag, each
 * record's numeric fields and the record count with IPAddress.HostToNetworkOrder. It then lays out
 * header, tag, count and records end to end and copies the buffer to the start of the caller's
 * array. The OPM and PowerBlaster overloads put 16 zero bytes before the tag and write one record,
 * while the others write every record.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using TickerPlant_SMX;
using TickerPlant_Insurance;
using TickerPlant_QueryModule;
using TickerPlant_DGCX;
namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {
        /// <summary>
        /// Builds the OPM request as marshalled header, 16 zero bytes, 2-byte tag, 4-byte count,
        /// then one record. It returns 0 or throws. The caller must already have allocated
        /// f_btMessage with room for MsgLength bytes.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(tagInfoFeedOPMCntrlBCastReqMsg f_stInfoFeedOPMCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            try
            {
                byte[] MessageTag = new byte[2];
                byte[] ui4NoOfRecords = new byte[4];
                // This array is never filled, so it contributes 16 zero bytes between the header
                // and the tag.
                byte[] btRetBytesTemp1 = new byte[16];
                // Sized from MsgLength before the header is passed to its conversion below, so the
                // length is read as the caller set it. If the header were swapped first, a 16-bit
                // length of 100 would read as 25600. Bytes not written below stay zero, and
                // content longer than MsgLength makes a later copy throw.
                byte[] bytes3 = new byte[f_stInfoFeedOPMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                // The header is passed by ref, so whatever the call changes lands in the same
                // header that is marshalled into the buffer further down.
                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedOPMCntrlBCastReqMsg.InfoFeedMsgHeader);
                f_stInfoFeedOPMCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedOPMCntrlBCastReqMsg.MessageTag);
                // The bound is NoOfRecords before its swap, which happens only after this loop.
                // Swapped first, a count of 2 held in the 4 bytes the layout reserves would read
                // as 33554432. A count above the array length throws IndexOutOfRangeException, and
                // zero or a negative count skips the loop.
                for (int i = 0; i < f_stInfoFeedOPMCntrlBCastReqMsg.NoOfRecords; i++)
                {
                    // Record fields are swapped in place in the array, which the caller shares, so
                    // the caller's records are left in network order. Converting the same records
                    // again swaps them back.
                    f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[i].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[i].QueryIndicator);
                    f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[i].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[i].ConditionType);
                    f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[i].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[i].StudyType);
                    f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[i].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[i].DataDurationPeriod);
                    f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[i].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[i].RequestedInstrumentType);
                    f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[i].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[i].RequestedSegmentId);
                    f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[i].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[i].UniqueRequestNo);
                    f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[i].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[i].ContractType);
                }
                f_stInfoFeedOPMCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedOPMCntrlBCastReqMsg.NoOfRecords);

                // The unmanaged block is only a staging area: StructureToPtr writes the header as
                // left by the ref call, and Marshal.Copy brings those bytes into offset 0 of the
                // buffer.
                IntPtr BufferPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedOPMCntrlBCastReqMsg.InfoFeedMsgHeader));
                Marshal.StructureToPtr(f_stInfoFeedOPMCntrlBCastReqMsg.InfoFeedMsgHeader, BufferPtr, true);
                Marshal.Copy(BufferPtr, bytes3, 0x00, Marshal.SizeOf(f_stInfoFeedOPMCntrlBCastReqMsg.InfoFeedMsgHeader));
                Buffer.BlockCopy(btRetBytesTemp1, 0x00, bytes3, Marshal.SizeOf(f_stInfoFeedOPMCntrlBCastReqMsg.InfoFeedMsgHeader), btRetBytesTemp1.Length);

                // BitConverter writes in the machine's byte order. Combined with the earlier
                // HostToNetworkOrder, this yields big-endian bytes on little-endian and big-endian
                // hosts alike.
                MessageTag = BitConverter.GetBytes(f_stInfoFeedOPMCntrlBCastReqMsg.MessageTag);
                Buffer.BlockCopy(MessageTag, 0x00, bytes3, Marshal.SizeOf(f_stInfoFeedOPMCntrlBCastReqMsg.InfoFeedMsgHeader) + btRetBytesTemp1.Length, MessageTag.Length);
                ui4NoOfRecords = BitConverter.GetBytes(f_stInfoFeedOPMCntrlBCastReqMsg.NoOfRecords);
                // With header size H, the tag goes at H+16 and the count at H+18. For H = 12 the
                // tag lands at 28, the count at 30 and the record at 34.
                Buffer.BlockCopy(ui4NoOfRecords, 0x00, bytes3, Marshal.SizeOf(f_stInfoFeedOPMCntrlBCastReqMsg.InfoFeedMsgHeader) + btRetBytesTemp1.Length + 2, ui4NoOfRecords.Length);
                Marshal.FreeCoTaskMem(BufferPtr);
                // Gives the same value as Marshal.SizeOf of the element used to size bytes41, so
                // the staging block and the byte array match in length.
                int size = Marshal.SizeOf(typeof(tagInfoFeedOPMProfileReq));

                // Only element 0 is serialized here, so the array must hold at least one entry.
                // With an empty or null array this throws and the catch below passes it on to
                // the caller.
                byte[] bytes41 = new byte[Marshal.SizeOf(f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[0])];
                BufferPtr = Marshal.AllocCoTaskMem(size);
                Marshal.StructureToPtr(f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[0], BufferPtr, true);
                Marshal.Copy(BufferPtr, bytes41, 0x00, Marshal.SizeOf(f_stInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[0]));
                Marshal.FreeCoTaskMem(BufferPtr);
                // The record starts after the header, the 16-byte zero gap, the 2-byte tag and the
                // 4-byte count.
                Buffer.BlockCopy(bytes41, 0x00, bytes3, Marshal.SizeOf(f_stInfoFeedOPMCntrlBCastReqMsg.InfoFeedMsgHeader) + btRetBytesTemp1.Length + 2 + 4, bytes41.Length);
                // The whole MsgLength buffer goes to the start of f_btMessage, which must be at
                // least that long or BlockCopy throws. Bytes of f_btMessage past MsgLength keep
                // their old values.
                Buffer.BlockCopy(bytes3, 0x00, f_btMessage, 0x00, bytes3.Length);
            }
            catch (Exception)
            {
                throw;
            }
            // Returns 0 only when no exception was thrown. On an exception f_btMessage
            // may be partly written or untouched.
            return 0;
        }

        /// <summary>
        /// Uses the same layout and steps as the OPM overload, for PowerBlaster requests: header,
        /// 16 zero bytes, tag, count and the record at index 0. It returns 0 or throws.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(tagInfoFeedPowerBlasterCntrlBCastReqMsg f_stInfoFeedPowerBlasterCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            try
            {
                byte[] MessageTag = new byte[2];
                byte[] ui4NoOfRecords = new byte[4];
                byte[] btRetBytesTemp1 = new byte[16];
                // Sized before the header conversion below, so MsgLength is read as the caller set
                // it.
                byte[] bytes3 = new byte[f_stInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader);
                f_stInfoFeedPowerBlasterCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.MessageTag);

                // Runs on the count before its swap, which happens only after the loop. The swaps
                // change the caller's shared record array.
                for (int i = 0; i < f_stInfoFeedPowerBlasterCntrlBCastReqMsg.NoOfRecords; i++)
                {
                    f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[i].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[i].QueryIndicator);
                    f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[i].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[i].ConditionType);
                    f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[i].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[i].StudyType);
                    f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[i].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[i].DataDurationPeriod);
                    f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[i].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[i].RequestedInstrumentType);
                    f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[i].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[i].RequestedSegmentId);
                    f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[i].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[i].UniqueRequestNo);
                    f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[i].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[i].ContractType);
                }
                f_stInfoFeedPowerBlasterCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.NoOfRecords);

                IntPtr BufferPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader));
                Marshal.StructureToPtr(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader, BufferPtr, true);
                Marshal.Copy(BufferPtr, bytes3, 0x00, Marshal.SizeOf(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader));
                // The 16 bytes of btRetBytesTemp1 were never set, so this writes zeros between the
                // header and the tag.
                Buffer.BlockCopy(btRetBytesTemp1, 0x00, bytes3, Marshal.SizeOf(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader), btRetBytesTemp1.Length);

                MessageTag = BitConverter.GetBytes(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.MessageTag);
                Buffer.BlockCopy(MessageTag, 0x00, bytes3, Marshal.SizeOf(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader) + btRetBytesTemp1.Length, MessageTag.Length);
                ui4NoOfRecords = BitConverter.GetBytes(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.NoOfRecords);
                Buffer.BlockCopy(ui4NoOfRecords, 0x00, bytes3, Marshal.SizeOf(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader) + btRetBytesTemp1.Length + 2, ui4NoOfRecords.Length);
                Marshal.FreeCoTaskMem(BufferPtr);
                int size = Marshal.SizeOf(typeof(tagInfoFeedPowerBlasterProfileReq));

                byte[] bytes41 = new byte[Marshal.SizeOf(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[0])];
                BufferPtr = Marshal.AllocCoTaskMem(size);
                Marshal.StructureToPtr(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[0], BufferPtr, true);
                Marshal.Copy(BufferPtr, bytes41, 0x00, Marshal.SizeOf(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[0]));
                Marshal.FreeCoTaskMem(BufferPtr);
                // The record offset is the header size plus 16 + 2 + 4. With a 12-byte header it
                // starts at byte 34.
                Buffer.BlockCopy(bytes41, 0x00, bytes3, Marshal.SizeOf(f_stInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader) + btRetBytesTemp1.Length + 2 + 4, bytes41.Length);
                // f_btMessage must hold at least MsgLength bytes or this copy throws.
                Buffer.BlockCopy(bytes3, 0x00, f_btMessage, 0x00, bytes3.Length);
            }
            catch (Exception)
            {
                throw;
            }
            // Returns 0 only when no exception was thrown; exceptions reach the caller.
            return 0;
        }
        /// <summary>
        /// Builds the SMX request as header, 2-byte tag at the header's end, 4-byte count, then
        /// every record back to back with no gap. There is no try block here, but exceptions still
        /// reach the caller, and 0 is returned on success.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(tagInfoFeedSMXFAOCntrlBCastReqMsg f_stInfoFeedSMXFAOCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] ui4NoOfRecords = new byte[4];
            byte[] MessageTag = new byte[2];
            // MsgLength is read before the header conversion, so the buffer length is the caller's
            // value. Bytes reserved beyond the written records stay zero.
            byte[] bytesMessage = new byte[f_stInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Saves the count for the serialization loop below, since NoOfRecords is swapped in
            // place before that loop runs.
            int iNoOfRec = f_stInfoFeedSMXFAOCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedSMXFAOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedSMXFAOCntrlBCastReqMsg.MessageTag);
            // The bound is still the unswapped count here, so a count larger than the array makes
            // the indexer throw.
            for (int i = 0; i < f_stInfoFeedSMXFAOCntrlBCastReqMsg.NoOfRecords; i++)
            {
                f_stInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[i].FTCode);
                f_stInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[i].ExpiryDate = IPAddress.HostToNetworkOrder(f_stInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[i].ExpiryDate);
                f_stInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[i].StrikePrice = IPAddress.HostToNetworkOrder(f_stInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[i].StrikePrice);
                f_stInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[i].IdentifierOfTheUnderlying = IPAddress.HostToNetworkOrder(f_stInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[i].IdentifierOfTheUnderlying);

            }
            // After this swap the field is byte-reversed on a little-endian host and unfit as a
            // loop bound, so iNoOfRec is used instead.
            f_stInfoFeedSMXFAOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedSMXFAOCntrlBCastReqMsg.NoOfRecords);
            IntPtr BufferPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader, BufferPtr, true);
            Marshal.Copy(BufferPtr, bytesMessage, 0x00, Marshal.SizeOf(f_stInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));

            MessageTag = BitConverter.GetBytes(f_stInfoFeedSMXFAOCntrlBCastReqMsg.MessageTag);
            // This layout has no 16-byte gap: the tag starts right at the header's end and the
            // count two bytes later.
            Buffer.BlockCopy(MessageTag, 0x00, bytesMessage, Marshal.SizeOf(f_stInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader), MessageTag.Length);
            ui4NoOfRecords = BitConverter.GetBytes(f_stInfoFeedSMXFAOCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(ui4NoOfRecords, 0x00, bytesMessage, Marshal.SizeOf(f_stInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, ui4NoOfRecords.Length);
            Marshal.FreeCoTaskMem(BufferPtr);

            int size = Marshal.SizeOf(typeof(tagInfoFeedSMXFAOProfileReq));
            // With iNoOfRec of 0, only header, tag and count are written. A negative value also
            // skips the loop.
            for (int i = 0; i < iNoOfRec; i++)
            {
                // A fresh unmanaged block is allocated and freed for each record.
                BufferPtr = Marshal.AllocCoTaskMem(size);

                byte[] bytes41 = new byte[Marshal.SizeOf(f_stInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[i], BufferPtr, true);
                Marshal.Copy(BufferPtr, bytes41, 0x00, Marshal.SizeOf(f_stInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[i]));
                Marshal.FreeCoTaskMem(BufferPtr);
                // Record i goes at H + 6 + i*R, for header size H and record size R. With H = 12
                // and R = 20, record 0 starts at 18 and record 2 at 58. Records that run past
                // MsgLength make BlockCopy throw.
                Buffer.BlockCopy(bytes41, 0x00, bytesMessage, Marshal.SizeOf(f_stInfoFeedSMXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf(f_stInfoFeedSMXFAOCntrlBCastReqMsg.SMXFAOProfileReq[i]), bytes41.Length);
            }
            // Copies the full buffer to the start of f_btMessage, which must be at least MsgLength
            // bytes long.
            Buffer.BlockCopy(bytesMessage, 0x00, f_btMessage, 0x00, bytesMessage.Length);
            return 0;
        }
        /// <summary>
        /// Builds the Insurance request with the same layout as the SMX overload: header, tag,
        /// count, then all records packed end to end. It returns 0 on success.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(tagInfoFeedINSURANCECntrlBCastReqMsg f_stInfoFeedINSURANCECntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] ui4NoOfRecords = new byte[4];
            byte[] MessageTag = new byte[2];
            byte[] bytesMessage = new byte[f_stInfoFeedINSURANCECntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Saved before NoOfRecords is swapped, so the serialization loop gets the count as the
            // caller set it.
            int iNoOfRec = f_stInfoFeedINSURANCECntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedINSURANCECntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedINSURANCECntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedINSURANCECntrlBCastReqMsg.MessageTag);
            // Only FTCode is swapped in each record. Any other fields of the record are marshalled
            // in the byte order they already have.
            for (int i = 0; i < f_stInfoFeedINSURANCECntrlBCastReqMsg.NoOfRecords; i++)
            {
                f_stInfoFeedINSURANCECntrlBCastReqMsg.INSURANCEProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedINSURANCECntrlBCastReqMsg.INSURANCEProfileReq[i].FTCode);

            }
            f_stInfoFeedINSURANCECntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedINSURANCECntrlBCastReqMsg.NoOfRecords);
            IntPtr BufferPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedINSURANCECntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedINSURANCECntrlBCastReqMsg.InfoFeedMsgHeader, BufferPtr, true);
            Marshal.Copy(BufferPtr, bytesMessage, 0x00, Marshal.SizeOf(f_stInfoFeedINSURANCECntrlBCastReqMsg.InfoFeedMsgHeader));

            MessageTag = BitConverter.GetBytes(f_stInfoFeedINSURANCECntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(MessageTag, 0x00, bytesMessage, Marshal.SizeOf(f_stInfoFeedINSURANCECntrlBCastReqMsg.InfoFeedMsgHeader), MessageTag.Length);
            ui4NoOfRecords = BitConverter.GetBytes(f_stInfoFeedINSURANCECntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(ui4NoOfRecords, 0x00, bytesMessage, Marshal.SizeOf(f_stInfoFeedINSURANCECntrlBCastReqMsg.InfoFeedMsgHeader) + 2, ui4NoOfRecords.Length);
            Marshal.FreeCoTaskMem(BufferPtr);

            int size = Marshal.SizeOf(typeof(tagInfoFeedINSURANCEProfileReq));
            for (int i = 0; i < iNoOfRec; i++)
            {
                BufferPtr = Marshal.AllocCoTaskMem(size);

                byte[] bytes41 = new byte[Marshal.SizeOf(f_stInfoFeedINSURANCECntrlBCastReqMsg.INSURANCEProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedINSURANCECntrlBCastReqMsg.INSURANCEProfileReq[i], BufferPtr, true);
                Marshal.Copy(BufferPtr, bytes41, 0x00, Marshal.SizeOf(f_stInfoFeedINSURANCECntrlBCastReqMsg.INSURANCEProfileReq[i]));
                Marshal.FreeCoTaskMem(BufferPtr);
                // Packs records the same way as the SMX overload: after the header, the 2-byte tag
                // and the 4-byte count, record i starts i record-sizes further on.
                Buffer.BlockCopy(bytes41, 0x00, bytesMessage, Marshal.SizeOf(f_stInfoFeedINSURANCECntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf(f_stInfoFeedINSURANCECntrlBCastReqMsg.INSURANCEProfileReq[i]), bytes41.Length);
            }
            Buffer.BlockCopy(bytesMessage, 0x00, f_btMessage, 0x00, bytesMessage.Length);
            return 0;
        }
        /// <summary>
        /// Builds the DGCX request with the SMX layout. Each record has FTCode,
        /// IdentifierOfTheUnderlying, ExpiryDate and StrikePrice swapped before all records are
        /// packed after header, tag and count.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(tagInfoFeedDGCXFAOCntrlBCastReqMsg f_stInfoFeedDGCXFAOCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] ui4NoOfRecords = new byte[4];
            byte[] MessageTag = new byte[2];
            byte[] bytesMessage = new byte[f_stInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Keeps the count as the caller set it for the serialization loop, since NoOfRecords
            // is swapped before that loop runs.
            int iNoOfRec = f_stInfoFeedDGCXFAOCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedDGCXFAOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.MessageTag);
            for (int i = 0; i < f_stInfoFeedDGCXFAOCntrlBCastReqMsg.NoOfRecords; i++)
            {
                f_stInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[i].FTCode);
                f_stInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[i].IdentifierOfTheUnderlying = IPAddress.HostToNetworkOrder(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[i].IdentifierOfTheUnderlying);
                f_stInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[i].ExpiryDate = IPAddress.HostToNetworkOrder(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[i].ExpiryDate);
                f_stInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[i].StrikePrice = IPAddress.HostToNetworkOrder(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[i].StrikePrice);
            }
            f_stInfoFeedDGCXFAOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.NoOfRecords);
            // The header bytes go first at offset 0, copied through an unmanaged staging block
            // that is freed once the tag and count are also placed.
            IntPtr BufferPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader, BufferPtr, true);
            Marshal.Copy(BufferPtr, bytesMessage, 0x00, Marshal.SizeOf(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            MessageTag = BitConverter.GetBytes(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(MessageTag, 0x00, bytesMessage, Marshal.SizeOf(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader), MessageTag.Length);
            ui4NoOfRecords = BitConverter.GetBytes(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(ui4NoOfRecords, 0x00, bytesMessage, Marshal.SizeOf(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, ui4NoOfRecords.Length);
            Marshal.FreeCoTaskMem(BufferPtr);
            int size = Marshal.SizeOf(typeof(tagInfoFeedDGCXFAOProfileReq));
            // Loops over the saved count. The swaps above have already changed the record array,
            // so each record is marshalled with its swapped fields.
            for (int i = 0; i < iNoOfRec; i++)
            {
                BufferPtr = Marshal.AllocCoTaskMem(size);
                byte[] bytes41 = new byte[Marshal.SizeOf(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[i], BufferPtr, true);
                Marshal.Copy(BufferPtr, bytes41, 0x00, Marshal.SizeOf(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[i]));
                Marshal.FreeCoTaskMem(BufferPtr);
                Buffer.BlockCopy(bytes41, 0x00, bytesMessage, Marshal.SizeOf(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf(f_stInfoFeedDGCXFAOCntrlBCastReqMsg.DGCXFAOProfileReq[i]), bytes41.Length);
            }
            // f_btMessage must be at least MsgLength bytes long, and only its first MsgLength
            // bytes are overwritten.
            Buffer.BlockCopy(bytesMessage, 0x00, f_btMessage, 0x00, bytesMessage.Length);
            return 0;
        }
    }
}
