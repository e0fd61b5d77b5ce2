/*
 * Serializes three kinds of control broadcast request message into big-endian byte arrays, with
 * one overload per message struct and the same step order in each. Each overload sizes a scratch
 * buffer from the header's MsgLength and hands the header by ref to another
 * ConvertHostMsgToNetworkMsg overload. It then byte-swaps the tag and every field of each record
 * with IPAddress.HostToNetworkOrder, and swaps the record count last, because the swap loop reads
 * that count in host order. Finally it lays the header, 16 zero bytes, the tag, the count and
 * profile record 0 end to end and copies the result into the caller's array.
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
        /// Packs the header, 16 reserved bytes, a 2-byte tag, a 4-byte record count and one profile
        /// record into f_btMessage. With a header of H bytes, the fields start at offsets 0, H,
        /// H+16, H+18 and H+22. The method returns 0 when it completes; an exception caught in the
        /// catch block is passed on to the caller.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(
            TickerPlant_QueryModule.tagInfoFeedCMOCntrlBCastReqMsg f_stInfoFeedCMOCntrlBCastReqMsg,
            ref byte[] f_btMessage)
        {
            try
            {
                byte[] MsgTag = new byte[2];
                byte[] NoOfRecords = new byte[4];
                byte[] Reserved = new byte[16];
                // The size is read from MsgLength before the header goes to the header overload on
                // the next step, so it is the value the caller supplied. It must cover every field
                // written below. For a 12-byte header and a 40-byte record that is 12 + 16 + 2 + 4
                // + 40 = 74 bytes, and a smaller value makes a later BlockCopy throw. Any bytes
                // past the last field stay zero.
                byte[] l_btBufferToSend = new byte[f_stInfoFeedCMOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                // The header is a field of the by-value parameter, so passing it by ref lets the
                // overload change this local copy, and this copy is the one marshaled below.
                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedCMOCntrlBCastReqMsg.InfoFeedMsgHeader);

                // On a little-endian host HostToNetworkOrder reverses the bytes, and on a
                // big-endian host it returns the value unchanged. BitConverter.GetBytes later
                // emits host-order bytes, so on either host the pair puts big-endian bytes in the
                // buffer.
                f_stInfoFeedCMOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.MessageTag);
                // The loop bound is read while NoOfRecords is still in host order, which is why
                // the count is swapped only after the loop. The array must hold at least
                // NoOfRecords elements, or the indexing throws. The struct copy carries the same
                // array reference as the caller's struct, so these swaps are made in the array the
                // caller sees.
                for (int l_iCounter = 0; l_iCounter < f_stInfoFeedCMOCntrlBCastReqMsg.NoOfRecords; l_iCounter++)
                {

                    f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].QueryIndicator);
                    f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].ConditionType);
                    f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].MovingAvgType1 = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].MovingAvgType1);
                    f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].MovingAvgType2 = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].MovingAvgType2);
                    f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].DataDurationPeriod);
                    f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].Period = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].Period);
                    f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].CMOPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].CMOPeriod);
                    f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].FieldType = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].FieldType);
                    f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].HighValue = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].HighValue);
                    f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].LowValue = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].LowValue);
                    f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].OverBoughtSold = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].OverBoughtSold);
                    f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].zPercent = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].zPercent);
                    f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].RequestedInstrumentType);
                    f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].RequestedSegmentId);
                    f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].UniqueRequestNo);
                    f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].ContractType);
                    f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].NoOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[l_iCounter].NoOfBars);
                }

                // This swap has to come after the loop. Read as a 4-byte count on a little-endian
                // host, a count of 1 becomes 16777216 once swapped, so a loop reading it
                // afterwards would run far past the array.
                f_stInfoFeedCMOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOCntrlBCastReqMsg.NoOfRecords);

                // StructureToPtr writes the header's fields in their marshaled layout into this
                // unmanaged block, and Marshal.Copy moves those bytes to offset 0 of the buffer.
                // The finally frees the block even if a copy throws.
                IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedCMOCntrlBCastReqMsg.InfoFeedMsgHeader));
                try
                {
                    Marshal.StructureToPtr(f_stInfoFeedCMOCntrlBCastReqMsg.InfoFeedMsgHeader, ptr, true);
                    Marshal.Copy(ptr, l_btBufferToSend, 0, Marshal.SizeOf(f_stInfoFeedCMOCntrlBCastReqMsg.InfoFeedMsgHeader));

                    // Reserved is never written, so this places 16 zero bytes directly after the
                    // header.
                    Buffer.BlockCopy(Reserved, 0, l_btBufferToSend, Marshal.SizeOf(f_stInfoFeedCMOCntrlBCastReqMsg.InfoFeedMsgHeader), Reserved.Length);

                    // The tag was already swapped, so its host-order bytes from GetBytes come out
                    // big-endian.
                    MsgTag = BitConverter.GetBytes(f_stInfoFeedCMOCntrlBCastReqMsg.MessageTag);
                    Buffer.BlockCopy(MsgTag, 0, l_btBufferToSend, Marshal.SizeOf(f_stInfoFeedCMOCntrlBCastReqMsg.InfoFeedMsgHeader) + Reserved.Length, MsgTag.Length);

                    NoOfRecords = BitConverter.GetBytes(f_stInfoFeedCMOCntrlBCastReqMsg.NoOfRecords);
                    // The count goes at a fixed 2 bytes past the tag offset, so the tag must
                    // serialize to exactly 2 bytes or the two fields would overlap or leave a gap.
                    Buffer.BlockCopy(NoOfRecords, 0, l_btBufferToSend, Marshal.SizeOf(f_stInfoFeedCMOCntrlBCastReqMsg.InfoFeedMsgHeader) + Reserved.Length + 2, NoOfRecords.Length);
                }
                finally
                {
                    Marshal.FreeCoTaskMem(ptr);
                }

                // Only element 0 is marshaled, which fills the single record slot in the layout.
                // An empty CMOProfileReq array makes this index throw, and the exception reaches
                // the caller.
                int l_iSizeOfCMOProfileReq = Marshal.SizeOf(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[0]);
                ptr = Marshal.AllocCoTaskMem(l_iSizeOfCMOProfileReq);
                byte[] l_btbuf = new byte[Marshal.SizeOf(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[0])];
                Marshal.StructureToPtr(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[0], ptr, true);
                Marshal.Copy(ptr, l_btbuf, 0, Marshal.SizeOf(f_stInfoFeedCMOCntrlBCastReqMsg.CMOProfileReq[0]));
                Marshal.FreeCoTaskMem(ptr);

                // The record begins after the header, the 16 reserved bytes, the 2-byte tag and
                // the 4-byte count. With a 12-byte header that is offset 34.
                Buffer.BlockCopy(l_btbuf, 0, l_btBufferToSend, Marshal.SizeOf(f_stInfoFeedCMOCntrlBCastReqMsg.InfoFeedMsgHeader) + Reserved.Length + 2 + 4, l_btbuf.Length);

                // f_btMessage must be at least MsgLength bytes long. A shorter array makes
                // BlockCopy throw, and the catch below passes the exception on to the caller.
                Buffer.BlockCopy(l_btBufferToSend, 0, f_btMessage, 0, l_btBufferToSend.Length);
            }
            catch (Exception exp)
            {
                // A bare throw rethrows the caught exception with its original stack trace, so the
                // caller sees the failure from the line that raised it.
                throw;
            }
            // 0 is the only value these overloads return. Any failure leaves by exception instead.
            return 0;
        }

        /// <summary>
        /// Packs an ATR request with the same layout and step order as the CMO overload above. Only
        /// the record type and the fields swapped in the loop differ.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(
           TickerPlant_QueryModule.tagInfoFeedATRCntrlBCastReqMsg f_stInfoFeedATRCntrlBCastReqMsg,
           ref byte[] f_btMessage)
        {
            try
            {
                byte[] MsgTag = new byte[2];
                byte[] NoOfRecords = new byte[4];
                byte[] Reserved = new byte[16];
                // The buffer is sized from the caller's MsgLength before the header overload runs.
                // A value smaller than the header size plus 22 plus one ATR record makes a later
                // BlockCopy throw.
                byte[] l_btBufferToSend = new byte[f_stInfoFeedATRCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedATRCntrlBCastReqMsg.InfoFeedMsgHeader);

                f_stInfoFeedATRCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedATRCntrlBCastReqMsg.MessageTag);
                // Each of the first NoOfRecords ATR records has its fields swapped in place in the
                // array the struct refers to. The bound is still the host-order count, because the
                // count is swapped only after this loop.
                for (int l_iCounter = 0; l_iCounter < f_stInfoFeedATRCntrlBCastReqMsg.NoOfRecords; l_iCounter++)
                {

                    f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].QueryIndicator);
                    f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].ConditionType);
                    f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].MovingAvgType = IPAddress.HostToNetworkOrder(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].MovingAvgType);
                    f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].MovingAvgPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].MovingAvgPeriod);
                    f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].DataDuarationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].DataDuarationPeriod);
                    f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].StudyType);
                    f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].ATRPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].ATRPeriod);
                    f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].MovingAvgFieldType = IPAddress.HostToNetworkOrder(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].MovingAvgFieldType);
                    f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].ZpercentOfPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].ZpercentOfPeriod);
                    f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].RequestedInstrumentType);
                    f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].RequestedSegmentId);
                    f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].UniqueRequestNo);
                    f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].ContractType);
                    f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].NumberOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].NumberOfBars);
                    f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].BarConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[l_iCounter].BarConditionType);
                }

                // From here on NoOfRecords holds the network-order value and can no longer serve
                // as a count in this method.
                f_stInfoFeedATRCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedATRCntrlBCastReqMsg.NoOfRecords);

                IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedATRCntrlBCastReqMsg.InfoFeedMsgHeader));
                try
                {
                    // Marshaling the header after the header overload has run means the bytes
                    // reflect whatever that call did to this local copy.
                    Marshal.StructureToPtr(f_stInfoFeedATRCntrlBCastReqMsg.InfoFeedMsgHeader, ptr, true);
                    Marshal.Copy(ptr, l_btBufferToSend, 0, Marshal.SizeOf(f_stInfoFeedATRCntrlBCastReqMsg.InfoFeedMsgHeader));

                    // The 16 reserved bytes follow the header and are all zero, because Reserved
                    // is only allocated.
                    Buffer.BlockCopy(Reserved, 0, l_btBufferToSend, Marshal.SizeOf(f_stInfoFeedATRCntrlBCastReqMsg.InfoFeedMsgHeader), Reserved.Length);

                    MsgTag = BitConverter.GetBytes(f_stInfoFeedATRCntrlBCastReqMsg.MessageTag);
                    Buffer.BlockCopy(MsgTag, 0, l_btBufferToSend, Marshal.SizeOf(f_stInfoFeedATRCntrlBCastReqMsg.InfoFeedMsgHeader) + Reserved.Length, MsgTag.Length);

                    NoOfRecords = BitConverter.GetBytes(f_stInfoFeedATRCntrlBCastReqMsg.NoOfRecords);
                    // The count lands at header size + 16 + 2, right after the 2-byte tag. With a
                    // 12-byte header that is offset 30.
                    Buffer.BlockCopy(NoOfRecords, 0, l_btBufferToSend, Marshal.SizeOf(f_stInfoFeedATRCntrlBCastReqMsg.InfoFeedMsgHeader) + Reserved.Length + 2, NoOfRecords.Length);
                }
                finally
                {
                    // Freed in the finally, so the header block is released even if a copy above
                    // throws.
                    Marshal.FreeCoTaskMem(ptr);
                }

                // Marshal.SizeOf for a struct depends only on its type layout, so sizing from a
                // default instance gives the same byte count as the element marshaled below.
                int l_iSizeOfCMOProfileReq = Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedATRProfileReq());
                ptr = Marshal.AllocCoTaskMem(l_iSizeOfCMOProfileReq);
                byte[] l_btbuf = new byte[Marshal.SizeOf(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[0])];
                Marshal.StructureToPtr(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[0], ptr, true);
                // Only ATRProfileReq[0] is copied out. An empty array makes this index throw, and
                // the exception is passed on to the caller.
                Marshal.Copy(ptr, l_btbuf, 0, Marshal.SizeOf(f_stInfoFeedATRCntrlBCastReqMsg.ATRProfileReq[0]));
                Marshal.FreeCoTaskMem(ptr);

                // Record 0 starts after the header, the reserved block, the tag and the count, at
                // header size + 22.
                Buffer.BlockCopy(l_btbuf, 0, l_btBufferToSend, Marshal.SizeOf(f_stInfoFeedATRCntrlBCastReqMsg.InfoFeedMsgHeader) + Reserved.Length + 2 + 4, l_btbuf.Length);

                // The caller's array must be at least MsgLength bytes. Otherwise BlockCopy throws
                // and the exception is passed on to the caller.
                Buffer.BlockCopy(l_btBufferToSend, 0, f_btMessage, 0, l_btBufferToSend.Length);
            }
            catch (Exception exp)
            {
                // Rethrows unchanged, keeping the original stack trace, so a too-short MsgLength
                // or f_btMessage surfaces to the caller as the BlockCopy exception.
                throw;
            }
            return 0;
        }       
       
        /// <summary>
        /// Packs a CMF request with the same layout and step order as the other two overloads. The
        /// loop swaps the CMF record's fields, including LineValue.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(
            TickerPlant_QueryModule.tagInfoFeedCMFCntrlBCastReqMsg f_stInfoFeedCMFCntrlBCastReqMsg,
            ref byte[] f_btMessage)
        {
            try
            {
                byte[] MsgTag = new byte[2];
                byte[] NoOfRecords = new byte[4];
                byte[] Reserved = new byte[16];
                // MsgLength is read before the header is handed to its overload, so the buffer
                // reflects the caller's value. It must reach at least header size + 22 + one CMF
                // record.
                byte[] l_btBufferToSend = new byte[f_stInfoFeedCMFCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedCMFCntrlBCastReqMsg.InfoFeedMsgHeader);

                // Swapped now so that GetBytes below writes the tag's bytes in big-endian order.
                f_stInfoFeedCMFCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedCMFCntrlBCastReqMsg.MessageTag);

                // The bound must be the host-order count, so NoOfRecords is swapped only after
                // this loop. The swapped fields are written into the array shared with the
                // caller's struct.
                for (int l_iCounter = 0; l_iCounter < f_stInfoFeedCMFCntrlBCastReqMsg.NoOfRecords; l_iCounter++)
                {
                    f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].QueryIndicator);
                    f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].ConditionType);
                    f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].MovingAvgType = IPAddress.HostToNetworkOrder(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].MovingAvgType);
                    f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].MovingAvgPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].MovingAvgPeriod);
                    f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].DataDuarationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].DataDuarationPeriod);
                    f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].StudyType);
                    f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].CMFPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].CMFPeriod);
                    f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].MovingAvgFieldType = IPAddress.HostToNetworkOrder(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].MovingAvgFieldType);
                    f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].ZpercentOfPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].ZpercentOfPeriod);
                    f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].RequestedInstrumentType);
                    f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].RequestedSegmentId);
                    f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].UniqueRequestNo);
                    f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].ContractType);
                    f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].NumberOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].NumberOfBars);
                    f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].LineValue = IPAddress.HostToNetworkOrder(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[l_iCounter].LineValue);
                }

                // Done last: swapped first, the count would be a large number on a little-endian
                // host, for example 2 becoming 33554432.
                f_stInfoFeedCMFCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedCMFCntrlBCastReqMsg.NoOfRecords);

                IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedCMFCntrlBCastReqMsg.InfoFeedMsgHeader));
                try
                {
                    // The header copy here is the one the header overload received by ref, so its
                    // converted fields are what get marshaled.
                    Marshal.StructureToPtr(f_stInfoFeedCMFCntrlBCastReqMsg.InfoFeedMsgHeader, ptr, true);
                    Marshal.Copy(ptr, l_btBufferToSend, 0, Marshal.SizeOf(f_stInfoFeedCMFCntrlBCastReqMsg.InfoFeedMsgHeader));

                    // Sixteen zero bytes go at the header size offset. Reserved is never filled,
                    // so these positions always stay zero.
                    Buffer.BlockCopy(Reserved, 0, l_btBufferToSend, Marshal.SizeOf(f_stInfoFeedCMFCntrlBCastReqMsg.InfoFeedMsgHeader), Reserved.Length);

                    MsgTag = BitConverter.GetBytes(f_stInfoFeedCMFCntrlBCastReqMsg.MessageTag);
                    Buffer.BlockCopy(MsgTag, 0, l_btBufferToSend, Marshal.SizeOf(f_stInfoFeedCMFCntrlBCastReqMsg.InfoFeedMsgHeader) + Reserved.Length, MsgTag.Length);

                    NoOfRecords = BitConverter.GetBytes(f_stInfoFeedCMFCntrlBCastReqMsg.NoOfRecords);
                    // The count follows the tag at header size + 18. This relies on the tag
                    // serializing to 2 bytes.
                    Buffer.BlockCopy(NoOfRecords, 0, l_btBufferToSend, Marshal.SizeOf(f_stInfoFeedCMFCntrlBCastReqMsg.InfoFeedMsgHeader) + Reserved.Length + 2, NoOfRecords.Length);
                }
                finally
                {
                    Marshal.FreeCoTaskMem(ptr);
                }

                // Marshal.SizeOf of a default CMF record equals the size of any element, because
                // the layout alone fixes it.
                int l_iSizeOfCMOProfileReq = Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedCMFProfileReq());
                ptr = Marshal.AllocCoTaskMem(l_iSizeOfCMOProfileReq);
                byte[] l_btbuf = new byte[Marshal.SizeOf(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[0])];
                // Only CMFProfileReq[0] is turned into bytes. An empty array throws here, and the
                // catch passes the exception on.
                Marshal.StructureToPtr(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[0], ptr, true);
                Marshal.Copy(ptr, l_btbuf, 0, Marshal.SizeOf(f_stInfoFeedCMFCntrlBCastReqMsg.CMFProfileReq[0]));
                Marshal.FreeCoTaskMem(ptr);

                // Record 0 goes after the header, 16 reserved bytes, the tag and the count. With a
                // 12-byte header that is offset 34, so the buffer must reach 34 plus the record
                // size.
                Buffer.BlockCopy(l_btbuf, 0, l_btBufferToSend, Marshal.SizeOf(f_stInfoFeedCMFCntrlBCastReqMsg.InfoFeedMsgHeader) + Reserved.Length + 2 + 4, l_btbuf.Length);

                // f_btMessage must hold MsgLength bytes. A failure here is passed on by the catch
                // to the caller.
                Buffer.BlockCopy(l_btBufferToSend, 0, f_btMessage, 0, l_btBufferToSend.Length);
            }
            catch (Exception exp)
            {
                // A bare throw keeps the original exception and stack trace for the caller.
                throw;
            }
            // Reached only when every copy succeeded.
            return 0;
        }
    }
}
