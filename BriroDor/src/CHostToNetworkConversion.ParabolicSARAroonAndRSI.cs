/*
 * Serializes three request message types into a caller-supplied byte buffer for sending on the
 * network. Each overload takes the same path: it sizes a scratch buffer from the header's
 * MsgLength, swaps the header, message tag, every record's fields and then the record count to
 * network order, and lays out header, zero filler, tag, count and one profile record at fixed
 * offsets. Each struct is turned into bytes through a temporary unmanaged block that is freed
 * after its copy. The scratch buffer reaches f_btMessage only as the last step, so an earlier
 * failure leaves the caller's bytes as they were.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Net;

namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {
        /// <summary>
        /// Packs a Parabolic SAR request into f_btMessage in this layout: header, 16 zero bytes of
        /// reserved filler, a 2-byte message tag, a 4-byte record count, then the first profile
        /// record. Fields are swapped to network byte order before packing. The struct arrives by
        /// value, but its profile array is shared with the caller, so the caller's records are left
        /// byte-swapped. Packing the same message twice would swap them back. Any exception is
        /// swallowed and the method returns -1, so callers can detect a failed pack.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_QueryModule.tagInfoFeedParabolicSARCntrlBCastReqMsg f_stInfoFeedParabolicSARCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            try
            {
                byte[] bytReqMsgNowLen;
                byte[] bytReqMsgNowNoOfrecs;
                byte[] bts;

                byte[] bytMessageNow;

                bytReqMsgNowLen = new byte[2];
                bytReqMsgNowNoOfrecs = new byte[4];
                // bts is never written, so its 16 bytes stay zero. Its Length also feeds every
                // later offset, so changing its size moves the tag, the count and the profile
                // record.
                bts = new byte[16];

                // The buffer is sized from MsgLength while it is still in host order. The header
                // conversion on the next line may swap MsgLength, so this allocation must come
                // first. f_btMessage must hold at least MsgLength bytes, or the final copy throws
                // and -1 is returned.
                bytMessageNow = new byte[f_stInfoFeedParabolicSARCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                // The header goes in by ref, so the swapped fields land in this method's own copy
                // of the struct, which is the copy marshalled into the buffer further down.
                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedParabolicSARCntrlBCastReqMsg.InfoFeedMsgHeader);

                // BitConverter.GetBytes later emits the value in host byte order, so this swap is
                // what makes the wire bytes big-endian. On a little-endian host a tag of 0x0102
                // becomes 0x0201 here, and GetBytes then yields 0x01, 0x02.
                f_stInfoFeedParabolicSARCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedParabolicSARCntrlBCastReqMsg.MessageTag);

                // The bound reads NoOfRecords while it is still in host order, so this loop must
                // run before the count is swapped below. Swapped first, a 4-byte count of 1 would
                // read as 16777216 on a little-endian host. A count larger than the array throws
                // IndexOutOfRangeException, which ends as -1. Indexing an array element writes
                // straight into that element, which is why the caller's records change.
                for (int siCntr = 0; siCntr < f_stInfoFeedParabolicSARCntrlBCastReqMsg.NoOfRecords; siCntr++)
                {
                    f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].QueryIndicator);
                    f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].RequestedSegmentId);
                    f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].RequestedInstrumentType);
                    f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].StudyType);
                    f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].DataDurationPeriod);
                    // IPAddress.HostToNetworkOrder has only short, int and long overloads, so the
                    // three double fields go through HostToNetworkDouble instead.
                    f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].MinAcc = HostToNetworkDouble(f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].MinAcc);
                    f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].AccStep = HostToNetworkDouble(f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].AccStep);
                    f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].MaxAcc = HostToNetworkDouble(f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].MaxAcc);
                    f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].zPercent = IPAddress.HostToNetworkOrder(f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].zPercent);
                    f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].FieldType = IPAddress.HostToNetworkOrder(f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].FieldType);
                    f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].ConditionType);
                    f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].UniqueRequestNo);
                    f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].ContractType);
                    f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].NoOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[siCntr].NoOfBars);

                }

                // The count is swapped last, once the loop no longer needs it as a bound.
                f_stInfoFeedParabolicSARCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedParabolicSARCntrlBCastReqMsg.NoOfRecords);

                // The scratch block is sized to the header's marshalled size. StructureToPtr
                // followed by Copy produces the header's raw byte layout.
                IntPtr ptrIN = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedParabolicSARCntrlBCastReqMsg.InfoFeedMsgHeader));

                Marshal.StructureToPtr(f_stInfoFeedParabolicSARCntrlBCastReqMsg.InfoFeedMsgHeader, ptrIN, true);

                // The header fills bytes 0 through H-1, where H is Marshal.SizeOf of the header.
                // Every later offset is measured from H.
                Marshal.Copy(ptrIN, bytMessageNow, 0, Marshal.SizeOf(f_stInfoFeedParabolicSARCntrlBCastReqMsg.InfoFeedMsgHeader));


                //Reserved filler
                Buffer.BlockCopy(bts, 0, bytMessageNow, Marshal.SizeOf(f_stInfoFeedParabolicSARCntrlBCastReqMsg.InfoFeedMsgHeader), bts.Length);

                // The tag goes at offset H+16, right after the filler.
                bytReqMsgNowLen = BitConverter.GetBytes(f_stInfoFeedParabolicSARCntrlBCastReqMsg.MessageTag);

                Buffer.BlockCopy(bytReqMsgNowLen, 0, bytMessageNow, Marshal.SizeOf(f_stInfoFeedParabolicSARCntrlBCastReqMsg.InfoFeedMsgHeader) + bts.Length, bytReqMsgNowLen.Length);

                // The count is written as the bytes of the swapped value at offset H+18. With H =
                // 8, for example, it fills bytes 26 to 29.
                bytReqMsgNowNoOfrecs = BitConverter.GetBytes(f_stInfoFeedParabolicSARCntrlBCastReqMsg.NoOfRecords);

                Buffer.BlockCopy(bytReqMsgNowNoOfrecs, 0, bytMessageNow, Marshal.SizeOf(f_stInfoFeedParabolicSARCntrlBCastReqMsg.InfoFeedMsgHeader)
                                                                                    + bts.Length + 2, bytReqMsgNowNoOfrecs.Length);

                // The header block is released here. ptrIN is reused for the profile block below.
                Marshal.FreeCoTaskMem(ptrIN);

                // The unmanaged block is sized from a fresh default profile struct, while
                // ProfileReqMsg is sized from element 0 itself.
                int ExactLength = Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedParabolicSARProfileReq());

                // Only ParabolicSARProfileReq[0] is marshalled into the buffer. If the array is
                // empty, this index throws. The exception is caught, so f_btMessage is left
                // untouched and the method returns -1.
                byte[] ProfileReqMsg = new byte[Marshal.SizeOf((object)f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[0])];

                ptrIN = Marshal.AllocCoTaskMem(ExactLength);

                // The inner try/finally frees the unmanaged block even when marshalling throws.
                // The outer catch then turns the exception into -1.
                try
                {
                    Marshal.StructureToPtr(f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[0], ptrIN, true);

                    Marshal.Copy(ptrIN, ProfileReqMsg, 0, Marshal.SizeOf(f_stInfoFeedParabolicSARCntrlBCastReqMsg.ParabolicSARProfileReq[0]));
                }
                finally
                {
                    Marshal.FreeCoTaskMem(ptrIN);
                }

                // The profile record starts at H+22. MsgLength must cover H+22 plus the record
                // size, or this copy throws. With H = 8 and a 60-byte record, for example,
                // MsgLength must be at least 90.
                Buffer.BlockCopy(ProfileReqMsg, 0, bytMessageNow, Marshal.SizeOf(f_stInfoFeedParabolicSARCntrlBCastReqMsg.InfoFeedMsgHeader)
                                                                                  + bts.Length + 2 + 4, ProfileReqMsg.Length);
                // Exactly MsgLength bytes are copied to the front of f_btMessage. Any bytes past
                // that point keep their old contents.
                Buffer.BlockCopy(bytMessageNow, 0, f_btMessage, 0, bytMessageNow.Length);
            }
            catch (Exception ex)
            {
                return -1;
            }
            // A return of 0 means f_btMessage now starts with the packed message.
            return 0;
        }

        /// <summary>
        /// Packs an Aroon request in the same layout as the Parabolic SAR overload: header, 16-byte
        /// filler, 2-byte tag, 4-byte count, first profile record. The caller's shared profile
        /// array is swapped in place. Exceptions are swallowed and -1 is returned on failure.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_QueryModule.tagInfoFeedAROONCntrlBCastReqMsg f_stInfoFeedAROONCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            try
            {
                byte[] bytReqMsgNowLen;
                byte[] bytReqMsgNowNoOfrecs;
                byte[] bts;

                byte[] bytMessageNow;

                bytReqMsgNowLen = new byte[2];
                bytReqMsgNowNoOfrecs = new byte[4];
                bts = new byte[16];

                // As in the Parabolic SAR overload, the buffer size is read from MsgLength before
                // the header swap below, and this order must be kept.
                bytMessageNow = new byte[f_stInfoFeedAROONCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedAROONCntrlBCastReqMsg.InfoFeedMsgHeader);

                // This swap pairs with the host-order GetBytes further down to put the tag on the
                // wire in network order.
                f_stInfoFeedAROONCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedAROONCntrlBCastReqMsg.MessageTag);

                // The loop bound uses the count in host order, so it must come before the count
                // swap. A count past the array's end throws, and -1 is returned.
                for (int siCntr = 0; siCntr < f_stInfoFeedAROONCntrlBCastReqMsg.NoOfRecords; siCntr++)
                {
                    f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].QueryIndicator);
                    f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].ConditionType);
                    f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].StudyType);
                    f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].MovingAvgType = IPAddress.HostToNetworkOrder(f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].MovingAvgType);
                    f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].Value = IPAddress.HostToNetworkOrder(f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].Value);
                    f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].DataDurationPeriod);
                    f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].MovAvgPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].MovAvgPeriod);
                    f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].AROONPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].AROONPeriod);
                    // zPercent is the only Aroon field passed through HostToNetworkDouble. Every
                    // other field here uses IPAddress.HostToNetworkOrder.
                    f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].zPercent = HostToNetworkDouble(f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].zPercent);
                    f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].RequestedInstrumentType);
                    f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].RequestedSegmentId);
                    f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].UniqueRequestNo);
                    f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].ContractType);
                    f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].NoOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[siCntr].NoOfBars);
                }

                // Swapped only after the loop has finished using it as a bound.
                f_stInfoFeedAROONCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedAROONCntrlBCastReqMsg.NoOfRecords);

                // The header is marshalled from the swapped local copy into a scratch block sized
                // to the header struct.
                IntPtr ptrIN = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedAROONCntrlBCastReqMsg.InfoFeedMsgHeader));

                Marshal.StructureToPtr(f_stInfoFeedAROONCntrlBCastReqMsg.InfoFeedMsgHeader, ptrIN, true);

                // The header bytes occupy offsets 0 through H-1 of the scratch buffer.
                Marshal.Copy(ptrIN, bytMessageNow, 0, Marshal.SizeOf(f_stInfoFeedAROONCntrlBCastReqMsg.InfoFeedMsgHeader));


                //Reserved filler
                Buffer.BlockCopy(bts, 0, bytMessageNow, Marshal.SizeOf(f_stInfoFeedAROONCntrlBCastReqMsg.InfoFeedMsgHeader), bts.Length);

                bytReqMsgNowLen = BitConverter.GetBytes(f_stInfoFeedAROONCntrlBCastReqMsg.MessageTag);

                // The tag bytes follow the filler at offset H+16.
                Buffer.BlockCopy(bytReqMsgNowLen, 0, bytMessageNow, Marshal.SizeOf(f_stInfoFeedAROONCntrlBCastReqMsg.InfoFeedMsgHeader) + bts.Length, bytReqMsgNowLen.Length);

                bytReqMsgNowNoOfrecs = BitConverter.GetBytes(f_stInfoFeedAROONCntrlBCastReqMsg.NoOfRecords);

                // The count bytes sit at offset H+18, two bytes after the tag.
                Buffer.BlockCopy(bytReqMsgNowNoOfrecs, 0, bytMessageNow, Marshal.SizeOf(f_stInfoFeedAROONCntrlBCastReqMsg.InfoFeedMsgHeader)
                                                                                    + bts.Length + 2, bytReqMsgNowNoOfrecs.Length);

                // The header block is freed before ptrIN is reassigned to the profile block.
                Marshal.FreeCoTaskMem(ptrIN);

                // The allocation size comes from a default tagInfoFeedQMAROONProfileReq, while the
                // managed array below takes the size of element 0.
                int ExactLength = Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedQMAROONProfileReq());


                // Only AROONProfileReq[0] is packed. An empty array throws here, and -1 is
                // returned.
                byte[] ProfileReqMsg = new byte[Marshal.SizeOf((object)f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[0])];

                // The finally below frees this block on both success and failure.
                ptrIN = Marshal.AllocCoTaskMem(ExactLength);
                try
                {
                    Marshal.StructureToPtr(f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[0], ptrIN, true);
                    Marshal.Copy(ptrIN, ProfileReqMsg, 0, Marshal.SizeOf(f_stInfoFeedAROONCntrlBCastReqMsg.AROONProfileReq[0]));
                }
                finally
                {
                    Marshal.FreeCoTaskMem(ptrIN);
                }

                // The Aroon record lands at offset H+22. MsgLength has to reach the end of it, or
                // BlockCopy throws and -1 is returned.
                Buffer.BlockCopy(ProfileReqMsg, 0, bytMessageNow, Marshal.SizeOf(f_stInfoFeedAROONCntrlBCastReqMsg.InfoFeedMsgHeader)
                                                                                  + bts.Length + 2 + 4, ProfileReqMsg.Length);
                // This is the only write to the caller's buffer, and it happens only after every
                // earlier step has succeeded.
                Buffer.BlockCopy(bytMessageNow, 0, f_btMessage, 0, bytMessageNow.Length);
            }
            catch (Exception ex)
            {
                return -1;
            }
            // A return of 0 means success, and -1 means any exception was caught above.
            return 0;
        }

        /// <summary>
        /// Packs an RSI request in the same layout as the other overloads. The caller's shared
        /// profile array is swapped in place. Exceptions are swallowed and -1 is returned on failure.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_QueryModule.tagInfoFeedRSICntrlBCastReqMsg f_stInfoFeedRSICntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            try
            {
                byte[] bytReqMsgNowLen;
                byte[] bytReqMsgNowNoOfrecs;
                byte[] bts;

                byte[] bytMessageNow;

                bytReqMsgNowLen = new byte[2];
                bytReqMsgNowNoOfrecs = new byte[4];
                bts = new byte[16];

                // The buffer length comes from MsgLength in host order, so this line must stay
                // ahead of the header swap.
                bytMessageNow = new byte[f_stInfoFeedRSICntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                // The header is converted in place within this method's copy of the request
                // struct.
                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedRSICntrlBCastReqMsg.InfoFeedMsgHeader);

                // The tag is swapped here and written later with host-order GetBytes, which gives
                // network order on the wire.
                f_stInfoFeedRSICntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.MessageTag);

                // The loop must precede the count swap, because it uses NoOfRecords as its bound
                // while the value is still in host order.
                for (int siCntr = 0; siCntr < f_stInfoFeedRSICntrlBCastReqMsg.NoOfRecords; siCntr++)
                {
                    // Every RSI record field, zPercent included, goes through
                    // IPAddress.HostToNetworkOrder. None uses HostToNetworkDouble.
                    f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].QueryIndicator);
                    f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].ConditionType);
                    f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].MovingAvgType1 = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].MovingAvgType1);
                    f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].MovingAvgType2 = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].MovingAvgType2);
                    f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].DataDurationPeriod);
                    f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].Period = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].Period);
                    f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].RSIPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].RSIPeriod);
                    f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].FieldType = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].FieldType);
                    f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].HighValue = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].HighValue);
                    f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].LowValue = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].LowValue);
                    f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].OverBoughtSold = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].OverBoughtSold);
                    f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].zPercent = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].zPercent);
                    f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].RequestedInstrumentType);
                    f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].RequestedSegmentId);
                    f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].UniqueRequestNo);
                    f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].ContractType);
                    f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].NoOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[siCntr].NoOfBars);
                }

                // The count is converted after the loop, as in the other two overloads.
                f_stInfoFeedRSICntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedRSICntrlBCastReqMsg.NoOfRecords);

                // A scratch block is sized to the marshalled header and then filled from the
                // swapped header struct.
                IntPtr ptrIN = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedRSICntrlBCastReqMsg.InfoFeedMsgHeader));

                Marshal.StructureToPtr(f_stInfoFeedRSICntrlBCastReqMsg.InfoFeedMsgHeader, ptrIN, true);

                // The header bytes are placed at offset 0, spanning H bytes.
                Marshal.Copy(ptrIN, bytMessageNow, 0, Marshal.SizeOf(f_stInfoFeedRSICntrlBCastReqMsg.InfoFeedMsgHeader));


                //Reserved filler
                Buffer.BlockCopy(bts, 0, bytMessageNow, Marshal.SizeOf(f_stInfoFeedRSICntrlBCastReqMsg.InfoFeedMsgHeader), bts.Length);

                bytReqMsgNowLen = BitConverter.GetBytes(f_stInfoFeedRSICntrlBCastReqMsg.MessageTag);

                // The tag is written at offset H+16, after the zero filler.
                Buffer.BlockCopy(bytReqMsgNowLen, 0, bytMessageNow, Marshal.SizeOf(f_stInfoFeedRSICntrlBCastReqMsg.InfoFeedMsgHeader) + bts.Length, bytReqMsgNowLen.Length);

                bytReqMsgNowNoOfrecs = BitConverter.GetBytes(f_stInfoFeedRSICntrlBCastReqMsg.NoOfRecords);

                // The count is written at offset H+18. With H = 8, for example, the profile record
                // then starts at 30.
                Buffer.BlockCopy(bytReqMsgNowNoOfrecs, 0, bytMessageNow, Marshal.SizeOf(f_stInfoFeedRSICntrlBCastReqMsg.InfoFeedMsgHeader)
                                                                                    + bts.Length + 2, bytReqMsgNowNoOfrecs.Length);

                // The header block is released before ptrIN is reused.
                Marshal.FreeCoTaskMem(ptrIN);

                // The unmanaged block for the profile is sized from a default
                // tagInfoFeedRSIProfileReq.
                int ExactLength = Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedRSIProfileReq());


                // Only RSIProfileReq[0] is packed. An empty array throws here, and -1 is
                // returned.
                byte[] ProfileReqMsg = new byte[Marshal.SizeOf((object)f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[0])];

                // The finally releases this block whether or not marshalling element 0 succeeds.
                ptrIN = Marshal.AllocCoTaskMem(ExactLength);
                try
                {
                    Marshal.StructureToPtr(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[0], ptrIN, true);
                    Marshal.Copy(ptrIN, ProfileReqMsg, 0, Marshal.SizeOf(f_stInfoFeedRSICntrlBCastReqMsg.RSIProfileReq[0]));
                }
                finally
                {
                    Marshal.FreeCoTaskMem(ptrIN);
                }

                // The RSI record is copied to offset H+22. A MsgLength shorter than H+22 plus the
                // record size makes this throw, and the method returns -1.
                Buffer.BlockCopy(ProfileReqMsg, 0, bytMessageNow, Marshal.SizeOf(f_stInfoFeedRSICntrlBCastReqMsg.InfoFeedMsgHeader)
                                                                                  + bts.Length + 2 + 4, ProfileReqMsg.Length);
                // The caller's buffer receives MsgLength bytes only when everything above has
                // succeeded.
                Buffer.BlockCopy(bytMessageNow, 0, f_btMessage, 0, bytMessageNow.Length);
            }
            catch (Exception ex)
            {
                return -1;
            }
            // A return of 0 means the caller's buffer now begins with the packed RSI message.
            return 0;
        }
    }
}
