/*
 * Serializes three kinds of indicator control broadcast request (DEMA, TEMA and Ichimoku) into a
 * byte array in network byte order, with one ConvertHostMsgToNetworkMsg overload per request type.
 * Each overload sizes a work buffer from the header's MsgLength and passes the header to the
 * header overload of the same name. It then byte-swaps the message tag and each listed profile
 * request field as 16 bits, and only after that swaps the record count. It lays out the header, 16
 * zero bytes, the tag, the count and the first profile request back to back, then copies the
 * result into the caller's array. Unmanaged scratch memory holds one marshalled struct at a time
 * and is freed before the next allocation, while the finally block covers any early exit.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Net;
using TickerPlant_QueryModule;
namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {
        #region "HOST TO NETWORK CONVERSION"
        #region "MOVAVG INDICATORS"
        
        /// <summary>
        /// Builds the whole message in a local buffer and copies it into f_btMessage only as the
        /// last step, so a failure at any earlier step leaves the caller's array untouched. Returns
        /// 0 on success; failures surface as exceptions rather than as a nonzero code.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedDEMACntrlBCastReqMsg f_stInfoFeedDEMACntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // Holds whichever unmanaged block is currently allocated; it is reset to IntPtr.Zero
            // after each free so the finally block frees only a block that is still live.
            IntPtr hptrMsgHeader = IntPtr.Zero;
            try
            {
                byte[] buffmsgtag = new byte[2];
                byte[] buffnofrecords = new byte[4];
                // Sixteen bytes written right after the header; nothing sets them, so they stay 0.
                byte[] padding = new byte[16];
                // MsgLength is read here, before the header goes through the conversion call
                // below, so the buffer size comes from the value as the caller set it. Space
                // beyond the fields written below stays zero; too little space makes a later copy
                // throw.
                byte[] buffer = new byte[f_stInfoFeedDEMACntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                // The header is passed by reference, so the values marshalled into the buffer
                // further down are those left after this call.
                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedDEMACntrlBCastReqMsg.InfoFeedMsgHeader);

                //1) Message Tag (Short) - 2
                f_stInfoFeedDEMACntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedDEMACntrlBCastReqMsg.MessageTag);

                //2) Number of records in this message (Short) - 4

                //3) Tag Request DEMA Request
                for (int l = 0; l < f_stInfoFeedDEMACntrlBCastReqMsg.NoOfRecords; l++)
                {
                    // The (Int16) cast selects the 16-bit overload, so each field is swapped as
                    // two bytes: on a little-endian host 0x0102 becomes 0x0201, while on a
                    // big-endian host the value is unchanged. Each field is overwritten, so after
                    // the loop these values are in network order.
                    f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].QueryIndicator = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].QueryIndicator);
                    f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].ConditionType = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].ConditionType);
                    f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].DataDurationPeriod = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].DataDurationPeriod);
                    f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].FieldType1 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].FieldType1);
                    f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].FieldType2 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].FieldType2);
                    f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].DEMAType1 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].DEMAType1);
                    f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].DEMAType2 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].DEMAType2);
                    f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].Period1 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].Period1);
                    f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].Period2 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].Period2);
                    f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].xOfPeriod1 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].xOfPeriod1);
                    f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].xOfPeriod2 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].xOfPeriod2);
                    f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].RequestedInstrumentType = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].RequestedInstrumentType);
                    f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].RequestedSegmentId = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].RequestedSegmentId);
                    f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].UniqueRequestNo = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].UniqueRequestNo);
                    f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].ContractType = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].ContractType);
                    f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].NoOfBars = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[l].NoOfBars);
                }
                // The count is swapped only after the loop, which uses it as its bound; if it were
                // swapped first on a little-endian host, a count of 1 would read as 256 for a
                // 16-bit field or 16777216 for a 32-bit one. The loop also needs DEMAProfileReq to
                // hold at least NoOfRecords entries, or indexing throws.
                f_stInfoFeedDEMACntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedDEMACntrlBCastReqMsg.NoOfRecords);
                //Copying all the stuff to the buffer
                //1) 
                hptrMsgHeader = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedDEMACntrlBCastReqMsg.InfoFeedMsgHeader));
                // Marshalling the header struct through unmanaged memory yields its field bytes in
                // declared layout order, which Marshal.Copy then puts at the start of the buffer.
                Marshal.StructureToPtr(f_stInfoFeedDEMACntrlBCastReqMsg.InfoFeedMsgHeader, hptrMsgHeader, true);
                Marshal.Copy(hptrMsgHeader, buffer, 0, Marshal.SizeOf(f_stInfoFeedDEMACntrlBCastReqMsg.InfoFeedMsgHeader));

                //2)
                Buffer.BlockCopy(padding, 0, buffer, Marshal.SizeOf(f_stInfoFeedDEMACntrlBCastReqMsg.InfoFeedMsgHeader), padding.Length);


                //3)
                buffmsgtag = BitConverter.GetBytes(f_stInfoFeedDEMACntrlBCastReqMsg.MessageTag);
                // BitConverter writes in host order, and the tag was already swapped, so on either
                // kind of host its bytes land most significant first. The tag sits straight after
                // the header and the 16 padding bytes.
                Buffer.BlockCopy(buffmsgtag, 0, buffer, Marshal.SizeOf(f_stInfoFeedDEMACntrlBCastReqMsg.InfoFeedMsgHeader) + padding.Length, buffmsgtag.Length);

                //4)
                buffnofrecords = BitConverter.GetBytes(f_stInfoFeedDEMACntrlBCastReqMsg.NoOfRecords);
                // The +2 skips the tag bytes. For example, with a 10-byte header the tag is at
                // offset 26, the count at 28 and the profile request at 32.
                Buffer.BlockCopy(buffnofrecords, 0, buffer, Marshal.SizeOf(f_stInfoFeedDEMACntrlBCastReqMsg.InfoFeedMsgHeader) + padding.Length + 2, buffnofrecords.Length);
                
                // The header block is freed and the pointer cleared before the variable is reused
                // for the next allocation, so the finally block will not free it a second time.
                Marshal.FreeCoTaskMem(hptrMsgHeader);
                hptrMsgHeader = IntPtr.Zero;


                //5)TagRequestProfileRequest
                int iSizeOfTagRequestProfileRequest = Marshal.SizeOf(new tagInfoFeedMovAvgProfileReq());
                hptrMsgHeader = Marshal.AllocCoTaskMem(iSizeOfTagRequestProfileRequest);
                // Only DEMAProfileReq[0] is serialized, whatever NoOfRecords is; an empty array
                // throws here. The managed byte array takes its length from the element itself.
                byte[] pbtDEMAProfileRequest = new byte[Marshal.SizeOf(f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[0])];
                Marshal.StructureToPtr(f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[0], hptrMsgHeader, true);
                Marshal.Copy(hptrMsgHeader, pbtDEMAProfileRequest, 0, Marshal.SizeOf(f_stInfoFeedDEMACntrlBCastReqMsg.DEMAProfileReq[0]));
                Marshal.FreeCoTaskMem(hptrMsgHeader);
                hptrMsgHeader = IntPtr.Zero;

                // The profile request starts at header size + 16 + 2 + 4, right after the count.
                Buffer.BlockCopy(pbtDEMAProfileRequest, 0, buffer, Marshal.SizeOf(f_stInfoFeedDEMACntrlBCastReqMsg.InfoFeedMsgHeader) + padding.Length + 2 + 4, pbtDEMAProfileRequest.Length);

                // f_btMessage must be at least MsgLength bytes long. Otherwise BlockCopy throws,
                // the exception is passed to the caller, and the caller's array is left as it was.
                Buffer.BlockCopy(buffer, 0, f_btMessage, 0, buffer.Length);

            }
            catch (Exception Ex)
            {
                // The bare throw keeps the original stack trace; the finally block still runs and
                // releases any unmanaged block that is still live.
                throw;
            }
            finally
            {
                // The pointer is non-zero here only when an exception skipped a free; on success
                // both blocks were already freed and the pointer cleared.
                if (hptrMsgHeader != IntPtr.Zero)
                    Marshal.FreeCoTaskMem(hptrMsgHeader);
            }
            // This return is reached only on success; a caught exception is rethrown.
            return 0;
        }

        #endregion

        #region "TEMA INDIACTOR"
        /// <summary>
        /// Builds a TEMA control request with the same layout as the DEMA overload: header, 16 zero
        /// bytes, tag, record count, then the first TEMA profile request, with the swapped values
        /// in network order.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedTEMACntrlBCastReqMsg f_stInfoFeedTEMACntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            IntPtr hptrMsgHeader = IntPtr.Zero;
            try
            {
                byte[] buffmsgtag = new byte[2];
                byte[] buffnofrecords = new byte[4];
                byte[] padding = new byte[16];
                // Sized from MsgLength before the header conversion; the buffer must hold header
                // size + 22 bytes plus one profile request, or a later BlockCopy throws.
                byte[] buffer = new byte[f_stInfoFeedTEMACntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedTEMACntrlBCastReqMsg.InfoFeedMsgHeader);

                //1) Message Tag (Short) - 2
                f_stInfoFeedTEMACntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedTEMACntrlBCastReqMsg.MessageTag);

                //2) Number of records in this message (Short) - 4

                //3) Tag Request TEMA Request
                for (int l = 0; l < f_stInfoFeedTEMACntrlBCastReqMsg.NoOfRecords; l++)
                {
                    // Each field is cast to Int16 so the two-byte swap is used; the loop runs over
                    // NoOfRecords entries, so TEMAProfileReq must have at least that many or
                    // indexing throws.
                    f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].QueryIndicator = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].QueryIndicator);
                    f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].ConditionType = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].ConditionType);
                    f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].DataDurationPeriod = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].DataDurationPeriod);
                    f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].FieldType1 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].FieldType1);
                    f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].FieldType2 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].FieldType2);
                    f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].TEMAType1 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].TEMAType1);
                    f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].TEMAType2 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].TEMAType2);
                    f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].Period1 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].Period1);
                    f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].Period2 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].Period2);
                    f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].xOfPeriod1 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].xOfPeriod1);
                    f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].xOfPeriod2 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].xOfPeriod2);
                    f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].RequestedInstrumentType = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].RequestedInstrumentType);
                    f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].RequestedSegmentId = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].RequestedSegmentId);
                    f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].UniqueRequestNo = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].UniqueRequestNo);
                    f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].ContractType = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].ContractType);
                    f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].NoOfBars = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[l].NoOfBars);
                }
                // Must stay after the loop: the loop bound reads NoOfRecords, and once swapped it
                // no longer holds the host-order count.
                f_stInfoFeedTEMACntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedTEMACntrlBCastReqMsg.NoOfRecords);
                //Copying all the stuff to the buffer
                //1) 
                hptrMsgHeader = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedTEMACntrlBCastReqMsg.InfoFeedMsgHeader));
                // The header struct is marshalled to unmanaged memory and copied back out so its
                // bytes can be placed at offset 0 of the buffer.
                Marshal.StructureToPtr(f_stInfoFeedTEMACntrlBCastReqMsg.InfoFeedMsgHeader, hptrMsgHeader, true);
                Marshal.Copy(hptrMsgHeader, buffer, 0, Marshal.SizeOf(f_stInfoFeedTEMACntrlBCastReqMsg.InfoFeedMsgHeader));

                //2)
                Buffer.BlockCopy(padding, 0, buffer, Marshal.SizeOf(f_stInfoFeedTEMACntrlBCastReqMsg.InfoFeedMsgHeader), padding.Length);

                //3)
                buffmsgtag = BitConverter.GetBytes(f_stInfoFeedTEMACntrlBCastReqMsg.MessageTag);
                // The tag bytes come from the already swapped value, so BitConverter's host-order
                // output ends up most significant byte first.
                Buffer.BlockCopy(buffmsgtag, 0, buffer, Marshal.SizeOf(f_stInfoFeedTEMACntrlBCastReqMsg.InfoFeedMsgHeader) + padding.Length, buffmsgtag.Length);

                //4)
                buffnofrecords = BitConverter.GetBytes(f_stInfoFeedTEMACntrlBCastReqMsg.NoOfRecords);
                // Placed 2 bytes after the tag; the hardcoded 2 here and the 4 in the profile
                // offset take the tag as 2 bytes and the count as 4.
                Buffer.BlockCopy(buffnofrecords, 0, buffer, Marshal.SizeOf(f_stInfoFeedTEMACntrlBCastReqMsg.InfoFeedMsgHeader) + padding.Length + 2, buffnofrecords.Length);

                // Clearing the pointer after the free keeps the finally block from freeing this
                // block a second time.
                Marshal.FreeCoTaskMem(hptrMsgHeader);
                hptrMsgHeader = IntPtr.Zero;

                //5)TagRequestProfileRequest
                int iSizeOfTagRequestProfileRequest = Marshal.SizeOf(new tagInfoFeedMovAvgProfileReq());
                hptrMsgHeader = Marshal.AllocCoTaskMem(iSizeOfTagRequestProfileRequest);
                // Only TEMAProfileReq[0] is written into the message, regardless of NoOfRecords;
                // an empty array throws here.
                byte[] pbtTEMAProfileRequest = new byte[Marshal.SizeOf(f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[0])];
                Marshal.StructureToPtr(f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[0], hptrMsgHeader, true);
                Marshal.Copy(hptrMsgHeader, pbtTEMAProfileRequest, 0, Marshal.SizeOf(f_stInfoFeedTEMACntrlBCastReqMsg.TEMAProfileReq[0]));
                Marshal.FreeCoTaskMem(hptrMsgHeader);
                hptrMsgHeader = IntPtr.Zero;

                // Lands right after the count, at header size + 22.
                Buffer.BlockCopy(pbtTEMAProfileRequest, 0, buffer, Marshal.SizeOf(f_stInfoFeedTEMACntrlBCastReqMsg.InfoFeedMsgHeader) + padding.Length + 2 + 4, pbtTEMAProfileRequest.Length);

                // The caller's array is written from index 0 and keeps its length; any bytes past
                // MsgLength keep their previous contents.
                Buffer.BlockCopy(buffer, 0, f_btMessage, 0, buffer.Length);

            }
            catch (Exception Ex)
            {
                // Rethrown unchanged; the finally block below still releases any block that was
                // allocated but not yet freed.
                throw;
            }
            finally
            {
                // Only a block whose free was skipped by an exception is still non-zero here.
                if (hptrMsgHeader != IntPtr.Zero)
                    Marshal.FreeCoTaskMem(hptrMsgHeader);
            }
            // 0 is returned only when no exception was caught above.
            return 0;
        }

        #endregion

        #region "ICHIMOKU"
        /// <summary>
        /// Serializes an Ichimoku control request with the same layout as the DEMA and TEMA
        /// overloads; only the profile fields swapped and the struct type used to size the scratch
        /// memory differ.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedIchimokuCntrlBCastReqMsg f_stInfoFeedIchimokuCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            IntPtr hptrMsgHeader = IntPtr.Zero;
            try
            {
                byte[] buffmsgtag = new byte[2];
                byte[] buffnofrecords = new byte[4];
                byte[] padding = new byte[16];
                // As in the other overloads, the size comes from MsgLength before the header
                // conversion; a zero length makes the header copy into this buffer throw.
                byte[] buffer = new byte[f_stInfoFeedIchimokuCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                // Called before the tag and records are touched; the header bytes written below
                // reflect its result.
                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedIchimokuCntrlBCastReqMsg.InfoFeedMsgHeader);

                //1) Message Tag (Short) - 2
                f_stInfoFeedIchimokuCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedIchimokuCntrlBCastReqMsg.MessageTag);

                //2) Number of records in this message (Short) - 4

                //3) Tag Request Ichimoku Request
                for (int l = 0; l < f_stInfoFeedIchimokuCntrlBCastReqMsg.NoOfRecords; l++)
                {
                    // The swaps run in a different field order from the DEMA and TEMA loops, which
                    // does not matter because each field is swapped on its own; a field left out
                    // of this list would be sent in host order.
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].RequestedSegmentId = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].RequestedSegmentId);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].RequestedInstrumentType = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].RequestedInstrumentType);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].ContractType = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].ContractType);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].IchimokuType1 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].IchimokuType1);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].IchimokuType2 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].IchimokuType2);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].DataDuarationPeriod = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].DataDuarationPeriod);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].Period1 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].Period1);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].Period2 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].Period2);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].SATSPeriod = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].SATSPeriod);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].SAKSPeriod = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].SAKSPeriod);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].xofPeriod1 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].xofPeriod1);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].xofPeriod2 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].xofPeriod2);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].FieldType1 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].FieldType1);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].FieldType2 = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].FieldType2);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].ZpercentOfPeriod = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].ZpercentOfPeriod);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].ConditionType = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].ConditionType);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].QueryIndicator = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].QueryIndicator);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].NoOfBars = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].NoOfBars);
                    f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].UniqueRequestNo = IPAddress.HostToNetworkOrder((Int16)f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[l].UniqueRequestNo);
                }
                // Swapped after the loop for the same reason as in the other overloads: the loop
                // bound must be the host-order count.
                f_stInfoFeedIchimokuCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedIchimokuCntrlBCastReqMsg.NoOfRecords);
                //Copying all the stuff to the buffer
                //1) 
                hptrMsgHeader = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedIchimokuCntrlBCastReqMsg.InfoFeedMsgHeader));
                Marshal.StructureToPtr(f_stInfoFeedIchimokuCntrlBCastReqMsg.InfoFeedMsgHeader, hptrMsgHeader, true);
                // Header bytes go at offset 0; the 16 padding bytes follow at the header's
                // marshalled size.
                Marshal.Copy(hptrMsgHeader, buffer, 0, Marshal.SizeOf(f_stInfoFeedIchimokuCntrlBCastReqMsg.InfoFeedMsgHeader));

                //2)
                Buffer.BlockCopy(padding, 0, buffer, Marshal.SizeOf(f_stInfoFeedIchimokuCntrlBCastReqMsg.InfoFeedMsgHeader), padding.Length);

                //3)
                buffmsgtag = BitConverter.GetBytes(f_stInfoFeedIchimokuCntrlBCastReqMsg.MessageTag);
                // The swapped tag bytes go at header size + 16.
                Buffer.BlockCopy(buffmsgtag, 0, buffer, Marshal.SizeOf(f_stInfoFeedIchimokuCntrlBCastReqMsg.InfoFeedMsgHeader) + padding.Length, buffmsgtag.Length);

                //4)
                buffnofrecords = BitConverter.GetBytes(f_stInfoFeedIchimokuCntrlBCastReqMsg.NoOfRecords);
                // The count goes at header size + 18, taking the 4 bytes before the profile
                // request.
                Buffer.BlockCopy(buffnofrecords, 0, buffer, Marshal.SizeOf(f_stInfoFeedIchimokuCntrlBCastReqMsg.InfoFeedMsgHeader) + padding.Length + 2, buffnofrecords.Length);

                Marshal.FreeCoTaskMem(hptrMsgHeader);
                hptrMsgHeader = IntPtr.Zero;

                //5)TagRequestProfileRequest
                int iSizeOfTagRequestProfileRequest = Marshal.SizeOf(new tagInfoFeedIchimokuProfileReq());
                hptrMsgHeader = Marshal.AllocCoTaskMem(iSizeOfTagRequestProfileRequest);
                // Only IchimokuProfileReq[0] is serialized. An empty array throws here, and the
                // exception is passed on below.
                byte[] pbtIchimokuProfileRequest = new byte[Marshal.SizeOf(f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[0])];
                Marshal.StructureToPtr(f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[0], hptrMsgHeader, true);
                Marshal.Copy(hptrMsgHeader, pbtIchimokuProfileRequest, 0, Marshal.SizeOf(f_stInfoFeedIchimokuCntrlBCastReqMsg.IchimokuProfileReq[0]));
                // The block is freed as soon as its bytes are copied out, and the pointer is
                // cleared below so the finally block skips it.
                Marshal.FreeCoTaskMem(hptrMsgHeader);
                hptrMsgHeader = IntPtr.Zero;

                // At header size + 22, right after the count; buffer bytes past this request stay
                // zero.
                Buffer.BlockCopy(pbtIchimokuProfileRequest, 0, buffer, Marshal.SizeOf(f_stInfoFeedIchimokuCntrlBCastReqMsg.InfoFeedMsgHeader) + padding.Length + 2 + 4, pbtIchimokuProfileRequest.Length);

                // f_btMessage must already hold at least MsgLength bytes; it is not reallocated
                // even though it is passed by ref.
                Buffer.BlockCopy(buffer, 0, f_btMessage, 0, buffer.Length);

            }
            catch (Exception Ex)
            {
                // The bare throw rethrows with the stack trace intact.
                throw;
            }
            finally
            {
                // Frees a block only if an exception came before its own free; otherwise the
                // pointer is already IntPtr.Zero.
                if (hptrMsgHeader != IntPtr.Zero)
                    Marshal.FreeCoTaskMem(hptrMsgHeader);
            }
            // The same 0 is returned on every successful path.
            return 0;
        }

        #endregion

        #endregion
    }
}
