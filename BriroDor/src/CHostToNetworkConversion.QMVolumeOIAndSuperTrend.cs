/*
 * Serializes three kinds of query-module broadcast request message (volume, OI and super-trend)
 * into a big-endian byte array for sending. Each overload follows the same order. It sizes the
 * output from the header's MsgLength while that field is still in host order, byte-swaps the
 * header through the single-argument header overload, then swaps the message tag and each record's
 * fields, and only then swaps the record count that bounded that loop. The header is marshalled
 * through unmanaged memory and copied out, followed by 16 zero bytes, the 2-byte tag, the 4-byte
 * count and the marshalled record at index 0. Any exception is caught and reported as -1, and 0
 * means success.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Net;
using TickerPlant_QueryModule;

namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {
        /// <summary>
        /// This function is used to convert Host Message into Message that can be sent to satellite without worrying about the Platform
        /// </summary>
        /// <param name="f_stInfoFeedQMVolumeCntrlBCastReqMsg">Query Module Volume Absolute breadcast request Message</param>
        /// <param name="f_btMessage">Message that has to be sent to Satellites in byte format</param>
        /// <returns>Error Code (0 is sucess)</returns>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedQMVolumeCntrlBCastReqMsg f_stInfoFeedQMVolumeCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // Any exception in this block is caught and reported as -1, without saying which step
            // failed. Examples are an index past the record array, or a destination too short for
            // one of the block copies.
            try
            {
                // These first tag and count arrays are replaced by BitConverter.GetBytes below.
                // The offsets further down hard-code their widths as 2 and 4.
                byte[] btMessageTag = new byte[2]; //For storing two bytes of Message Tag
                byte[] btNoOfRecords = new byte[4]; //For Storing 4 bytes of No of Records
                // This array is never filled, so the 16 bytes written after the header are always
                // zero. The output buffer allocated next is sized from MsgLength before the header
                // is swapped; read after the swap, that field would hold reversed bytes.
                byte[] btTempArray = new byte[16]; //For storing 16 bytes of Future Use 1 String

                //Allocating memory for Complete Message calculating header length + message tag length + number of msg length + message content length
                byte[] btConvTempBufferArr = new byte[f_stInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                //Changing the header to network format
                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader);

                //Changing other fields to network format
                f_stInfoFeedQMVolumeCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedQMVolumeCntrlBCastReqMsg.MessageTag);

                // The bound reads NoOfRecords while it is still in host order. It is swapped only
                // after the loop. Swapping it first would turn a count of 1 into 16777216 on a
                // little-endian host, and the loop would run past the array.
                for (int ictr = 0; ictr < f_stInfoFeedQMVolumeCntrlBCastReqMsg.NoOfRecords; ictr++)
                {
                    // Element access on an array is a variable, so each assignment rewrites the
                    // stored record's field in place with its byte-swapped value.
                    f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].QueryIndicator);
                    f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].ConditionType);
                    f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].StudyType);
                    f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].DataDurationPeriod);
                    f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].MovAvgTypeX = IPAddress.HostToNetworkOrder(f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].MovAvgTypeX);
                    f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].MovAvgTypeY = IPAddress.HostToNetworkOrder(f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].MovAvgTypeY);
                    f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].PeriodX = IPAddress.HostToNetworkOrder(f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].PeriodX);
                    f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].PeriodY = IPAddress.HostToNetworkOrder(f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].PeriodY);
                    // zPercent is a double here, and IPAddress.HostToNetworkOrder has no double
                    // overload, so the class's HostToNetworkDouble helper converts it.
                    f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].zPercent = HostToNetworkDouble(f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].zPercent);
                    f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].RequestedInstrumentType);
                    f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].RequestedSegmentId);
                    f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].UniqueRequestNo);
                    f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[ictr].ContractType);
                }

                // NoOfRecords is swapped last, once it has served as the loop bound. From here on
                // it holds only the wire bytes.
                f_stInfoFeedQMVolumeCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedQMVolumeCntrlBCastReqMsg.NoOfRecords);

                //Copying Header into temporary buffer
                IntPtr ipNativePointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader));
                // The header fields are already in network order, so the marshalled bytes are the
                // wire form of the header. The field layout is whatever the runtime marshals for
                // the header type.
                Marshal.StructureToPtr(f_stInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader, ipNativePointer, true);
                // The header fills bytes 0 to H-1 of the buffer, where H is Marshal.SizeOf of the
                // header.
                Marshal.Copy(ipNativePointer, btConvTempBufferArr, 0, Marshal.SizeOf(f_stInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader));

                //Copying Future Use 1 into temporary buffer
                Buffer.BlockCopy(btTempArray, 0, btConvTempBufferArr, Marshal.SizeOf(f_stInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader), btTempArray.Length);

                //Copying Message Tag into temporary buffer
                btMessageTag = BitConverter.GetBytes(f_stInfoFeedQMVolumeCntrlBCastReqMsg.MessageTag);
                // BitConverter.GetBytes emits host byte order, and the value was already swapped,
                // so the two bytes come out big-endian on either kind of host. They go at H+16,
                // right after the zero block.
                Buffer.BlockCopy(btMessageTag, 0, btConvTempBufferArr, Marshal.SizeOf(f_stInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader) + btTempArray.Length, btMessageTag.Length);

                //Copying No Of Records into temporary buffer
                btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedQMVolumeCntrlBCastReqMsg.NoOfRecords);
                // The count goes at H+18, where the literal 2 is the tag width. For example, a
                // 40-byte header puts the tag at 56, the count at 58 and the record at 62.
                Buffer.BlockCopy(btNoOfRecords, 0, btConvTempBufferArr, Marshal.SizeOf(f_stInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader) + btTempArray.Length + 2, btNoOfRecords.Length);
                // The header's unmanaged block is freed only here, after the tag and count copies.
                // The pointer variable is then reused for the record.
                Marshal.FreeCoTaskMem(ipNativePointer);

                int iStructLength;
                // This is the marshalled size of a default record, used only to size the unmanaged
                // block. Marshal.SizeOf depends on the type, so it equals the size taken from
                // element 0 below.
                iStructLength = Marshal.SizeOf(new tagInfoFeedQMVolumeProfileReq());

                //Copying Broadcast Volume Profile Request into temporary buffer
                ipNativePointer = Marshal.AllocCoTaskMem(iStructLength);
                byte[] btConvTempStructArr = new byte[Marshal.SizeOf(f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[0])];
                // Only the record at index 0 is marshalled into the message, and an empty array
                // throws here, giving -1. With a NoOfRecords of zero the loop does nothing, so
                // this record is written with its fields still in host order.
                Marshal.StructureToPtr(f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[0], ipNativePointer, true);
                Marshal.Copy(ipNativePointer, btConvTempStructArr, 0, Marshal.SizeOf(f_stInfoFeedQMVolumeCntrlBCastReqMsg.QMVolumeProfileReq[0]));
                Marshal.FreeCoTaskMem(ipNativePointer);
                // The record starts at H+22: the header, then 16 zero bytes, the 2-byte tag and
                // the 4-byte count. If MsgLength is less than H+22 plus the record size, this copy
                // throws and -1 is returned. Bytes after the record, up to MsgLength, stay zero.
                Buffer.BlockCopy(btConvTempStructArr, 0, btConvTempBufferArr, Marshal.SizeOf(f_stInfoFeedQMVolumeCntrlBCastReqMsg.InfoFeedMsgHeader) + btTempArray.Length + 2 + 4, btConvTempStructArr.Length);

                //Copy the TemplBuffer into Sending Buffer
                Buffer.BlockCopy(btConvTempBufferArr, 0, f_btMessage, 0, btConvTempBufferArr.Length);
            }
            catch (System.Exception)
            {
                // f_btMessage is written only by the final copy. A failure at any earlier step
                // therefore leaves it as the caller passed it.
                return -1;
            }
            // Success means the whole MsgLength-byte message sits at the front of f_btMessage, and
            // any bytes beyond that in the caller's array are left alone.
            return 0;
        }

        /// <summary>
        /// Converts an OI request with the same layout, step order and return codes as the volume
        /// overload above. Its record has the same field list, and zPercent again goes through
        /// HostToNetworkDouble. The caller's f_btMessage must be at least MsgLength bytes long, or
        /// the last copy throws and the method returns -1.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedQMOICntrlBCastReqMsg f_stInfoFeedQMOICntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // Failures from indexing, marshalling or copying all end in the catch below with -1.
            try
            {
                byte[] btMessageTag = new byte[2]; //For storing two bytes of Message Tag
                byte[] btNoOfRecords = new byte[4]; //For Storing 4 bytes of No of Records
                // These 16 zero bytes become the reserved block between the header and the tag.
                // The output buffer below is sized from MsgLength before the header overload swaps
                // it.
                byte[] btTempArray = new byte[16]; //For storing 16 bytes of Future Use 1 String

                //Allocating memory for Complete Message calculating header length + message tag length + number of msg length + message content length
                byte[] btConvTempBufferArr = new byte[f_stInfoFeedQMOICntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                //Changing the header to network format
                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedQMOICntrlBCastReqMsg.InfoFeedMsgHeader);

                //Changing other fields to network format
                f_stInfoFeedQMOICntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedQMOICntrlBCastReqMsg.MessageTag);

                // The loop uses the host-order count, so the swap of NoOfRecords must stay after
                // this loop. A count larger than the QMOIProfileReq array throws and gives -1.
                for (int ictr = 0; ictr < f_stInfoFeedQMOICntrlBCastReqMsg.NoOfRecords; ictr++)
                {
                    f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].QueryIndicator);
                    f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].ConditionType);
                    f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].StudyType);
                    f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].DataDurationPeriod);
                    f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].MovAvgTypeX = IPAddress.HostToNetworkOrder(f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].MovAvgTypeX);
                    f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].MovAvgTypeY = IPAddress.HostToNetworkOrder(f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].MovAvgTypeY);
                    f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].PeriodX = IPAddress.HostToNetworkOrder(f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].PeriodX);
                    f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].PeriodY = IPAddress.HostToNetworkOrder(f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].PeriodY);
                    // zPercent is converted by the class's double helper, because IPAddress offers
                    // no double overload.
                    f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].zPercent = HostToNetworkDouble(f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].zPercent);
                    f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].RequestedInstrumentType);
                    f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].RequestedSegmentId);
                    f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].UniqueRequestNo);
                    f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[ictr].ContractType);
                }

                // Past this point, NoOfRecords holds network-order bytes and must not be used as a
                // count.
                f_stInfoFeedQMOICntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedQMOICntrlBCastReqMsg.NoOfRecords);

                //Copying Header into temporary buffer
                IntPtr ipNativePointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedQMOICntrlBCastReqMsg.InfoFeedMsgHeader));
                // The header is already swapped, so these marshalled bytes go onto the wire as
                // they are.
                Marshal.StructureToPtr(f_stInfoFeedQMOICntrlBCastReqMsg.InfoFeedMsgHeader, ipNativePointer, true);
                Marshal.Copy(ipNativePointer, btConvTempBufferArr, 0, Marshal.SizeOf(f_stInfoFeedQMOICntrlBCastReqMsg.InfoFeedMsgHeader));

                //Copying Future Use 1 into temporary buffer
                Buffer.BlockCopy(btTempArray, 0, btConvTempBufferArr, Marshal.SizeOf(f_stInfoFeedQMOICntrlBCastReqMsg.InfoFeedMsgHeader), btTempArray.Length);

                //Copying Message Tag into temporary buffer
                btMessageTag = BitConverter.GetBytes(f_stInfoFeedQMOICntrlBCastReqMsg.MessageTag);
                // The tag value was already swapped, so GetBytes yields big-endian bytes. They
                // land at H+16.
                Buffer.BlockCopy(btMessageTag, 0, btConvTempBufferArr, Marshal.SizeOf(f_stInfoFeedQMOICntrlBCastReqMsg.InfoFeedMsgHeader) + btTempArray.Length, btMessageTag.Length);

                //Copying No Of Records into temporary buffer
                btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedQMOICntrlBCastReqMsg.NoOfRecords);
                // The count occupies H+18 to H+21, which is why the record offset later adds 2 +
                // 4.
                Buffer.BlockCopy(btNoOfRecords, 0, btConvTempBufferArr, Marshal.SizeOf(f_stInfoFeedQMOICntrlBCastReqMsg.InfoFeedMsgHeader) + btTempArray.Length + 2, btNoOfRecords.Length);
                Marshal.FreeCoTaskMem(ipNativePointer);

                int iStructLength;
                // This only sizes the unmanaged block for the record and equals Marshal.SizeOf of
                // element 0.
                iStructLength = Marshal.SizeOf(new tagInfoFeedQMOIProfileReq());

                //Copying Broadcast OI Profile Request into temporary buffer
                ipNativePointer = Marshal.AllocCoTaskMem(iStructLength);
                byte[] btConvTempStructArr = new byte[Marshal.SizeOf(f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[0])];
                // Only element 0 of QMOIProfileReq is serialized into the message.
                Marshal.StructureToPtr(f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[0], ipNativePointer, true);
                Marshal.Copy(ipNativePointer, btConvTempStructArr, 0, Marshal.SizeOf(f_stInfoFeedQMOICntrlBCastReqMsg.QMOIProfileReq[0]));
                Marshal.FreeCoTaskMem(ipNativePointer);
                // The record is placed at H+22. A MsgLength too small to hold it makes this copy
                // throw.
                Buffer.BlockCopy(btConvTempStructArr, 0, btConvTempBufferArr, Marshal.SizeOf(f_stInfoFeedQMOICntrlBCastReqMsg.InfoFeedMsgHeader) + btTempArray.Length + 2 + 4, btConvTempStructArr.Length);

                //Copy the TemplBuffer into Sending Buffer
                Buffer.BlockCopy(btConvTempBufferArr, 0, f_btMessage, 0, btConvTempBufferArr.Length);
            }
            catch (System.Exception)
            {
                // The caller's array has not been written when this path is taken before the final
                // copy.
                return -1;
            }
            // 0 means the MsgLength bytes were copied to the start of f_btMessage.
            return 0;
        } //End Of ConvertHostMsgToNetworkMsg

        /// <summary>
        /// his function is used to convert Host Message into Message that can be sent to satellite without worrying about the Platform
        /// </summary>
        /// <param name="f_stInfoFeedSuperTrendCntrlBCastReqMsg">Query Module Super Trend Breadcast Request Message</param>
        /// <param name="f_btMessage">Message that has to be sent to Satellites in byte format</param>
        /// <returns>Error Code (0 is sucess)</returns>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedSuperTrendCntrlBCastReqMsg f_stInfoFeedSuperTrendCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // Any exception during the swap or the copies below is reported as -1.
            try
            {
                byte[] btMessageTag = new byte[2]; //For storing two bytes of Message Tag
                byte[] btNoOfRecords = new byte[4]; //For Storing 4 bytes of No of Records
                // This stays all zeros, so the reserved 16 bytes in the message are zero.
                // MsgLength is used below while still in host order.
                byte[] btTempArray = new byte[16]; //For storing 16 bytes of Future Use 1 String

                //Allocating memory for Complete Message calculating header length + message tag length + number of msg length + message content length
                byte[] btConvTempBufferArr = new byte[f_stInfoFeedSuperTrendCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                //Changing the header to network format
                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedSuperTrendCntrlBCastReqMsg.InfoFeedMsgHeader);

                //Changing other fields to network format
                f_stInfoFeedSuperTrendCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedSuperTrendCntrlBCastReqMsg.MessageTag);

                // The host-order NoOfRecords bounds this loop, so it is swapped only afterwards. A
                // count of 1 swapped early would read as 16777216 on a little-endian host.
                for (int ictr = 0; ictr < f_stInfoFeedSuperTrendCntrlBCastReqMsg.NoOfRecords; ictr++)
                {
                    f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].QueryIndicator);
                    f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].RequestedSegmentId);
                    f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].RequestedInstrumentType);
                    f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].StudyType);
                    f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].DataDurationPeriod);
                    f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].Period = IPAddress.HostToNetworkOrder(f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].Period);
                    // Multiplier is a double, so it goes through the class's HostToNetworkDouble
                    // rather than IPAddress.
                    f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].Multiplier = HostToNetworkDouble(f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].Multiplier);
                    // Unlike in the volume and OI records, zPercent here goes through
                    // IPAddress.HostToNetworkOrder. It must therefore be an integral field in this
                    // record type.
                    f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].zPercent = IPAddress.HostToNetworkOrder(f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].zPercent);
                    f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].FieldType = IPAddress.HostToNetworkOrder(f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].FieldType);
                    f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].ConditionType);
                    f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].UniqueRequestNo);
                    f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].ContractType);
                    // NoOfBars is the last of the per-record fields swapped for this record type.
                    f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].NoOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[ictr].NoOfBars);
                }

                // The count is swapped after the loop has used it, ready to be written as 4 wire
                // bytes.
                f_stInfoFeedSuperTrendCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedSuperTrendCntrlBCastReqMsg.NoOfRecords);

                //Copying Header into temporary buffer
                IntPtr ipNativePointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedSuperTrendCntrlBCastReqMsg.InfoFeedMsgHeader));
                // The marshalled header bytes are already in network order because of the swap
                // done earlier.
                Marshal.StructureToPtr(f_stInfoFeedSuperTrendCntrlBCastReqMsg.InfoFeedMsgHeader, ipNativePointer, true);
                Marshal.Copy(ipNativePointer, btConvTempBufferArr, 0, Marshal.SizeOf(f_stInfoFeedSuperTrendCntrlBCastReqMsg.InfoFeedMsgHeader));

                //Copying Future Use 1 into temporary buffer
                Buffer.BlockCopy(btTempArray, 0, btConvTempBufferArr, Marshal.SizeOf(f_stInfoFeedSuperTrendCntrlBCastReqMsg.InfoFeedMsgHeader), btTempArray.Length);

                //Copying Message Tag into temporary buffer
                btMessageTag = BitConverter.GetBytes(f_stInfoFeedSuperTrendCntrlBCastReqMsg.MessageTag);
                // The tag follows the header and the 16 zero bytes, at offset H+16.
                Buffer.BlockCopy(btMessageTag, 0, btConvTempBufferArr, Marshal.SizeOf(f_stInfoFeedSuperTrendCntrlBCastReqMsg.InfoFeedMsgHeader) + btTempArray.Length, btMessageTag.Length);

                //Copying No Of Records into temporary buffer
                btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedSuperTrendCntrlBCastReqMsg.NoOfRecords);
                // The count follows the 2-byte tag, at H+18.
                Buffer.BlockCopy(btNoOfRecords, 0, btConvTempBufferArr, Marshal.SizeOf(f_stInfoFeedSuperTrendCntrlBCastReqMsg.InfoFeedMsgHeader) + btTempArray.Length + 2, btNoOfRecords.Length);
                Marshal.FreeCoTaskMem(ipNativePointer);

                int iStructLength;
                // This sizes the unmanaged block for one super-trend record; it matches element
                // 0's size because Marshal.SizeOf depends on the type.
                iStructLength = Marshal.SizeOf(new tagInfoFeedSuperTrendProfileReq());

                //Copying Broadcast Super Trend Profile Request into temporary buffer
                ipNativePointer = Marshal.AllocCoTaskMem(iStructLength);
                byte[] btConvTempStructArr = new byte[Marshal.SizeOf(f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[0])];
                // Only SuperTrendProfileReq[0] is marshalled. An empty array throws here, giving
                // -1.
                Marshal.StructureToPtr(f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[0], ipNativePointer, true);
                Marshal.Copy(ipNativePointer, btConvTempStructArr, 0, Marshal.SizeOf(f_stInfoFeedSuperTrendCntrlBCastReqMsg.SuperTrendProfileReq[0]));
                Marshal.FreeCoTaskMem(ipNativePointer);
                // The record goes at H+22. If MsgLength cannot hold it, the copy throws and the
                // method returns -1.
                Buffer.BlockCopy(btConvTempStructArr, 0, btConvTempBufferArr, Marshal.SizeOf(f_stInfoFeedSuperTrendCntrlBCastReqMsg.InfoFeedMsgHeader) + btTempArray.Length + 2 + 4, btConvTempStructArr.Length);

                //Copy the TemplBuffer into Sending Buffer
                Buffer.BlockCopy(btConvTempBufferArr, 0, f_btMessage, 0, btConvTempBufferArr.Length);
            }
            catch (System.Exception)
            {
                // No part of f_btMessage is filled when a step before the final copy fails.
                return -1;
            }
            // 0 signals that f_btMessage now begins with the complete MsgLength-byte message.
            return 0;
        }
    }
}
