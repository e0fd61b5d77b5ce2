/*
 * Serialises four kinds of control broadcast request (CBOT, CME, Bursa Malaysia and
 * moving-average) from host structures into byte buffers in network byte order, as overloads of
 * ConvertHostMsgToNetworkMsg. Each overload works in the same order. It sizes the output from the
 * header's MsgLength and converts the header through the header overload. It then swaps the tag,
 * record fields and record count to network order, marshals the header to the front of the buffer,
 * writes the tag and count bytes behind it and appends each marshalled record. The buffer is built
 * locally and copied into the caller's array at the end.
 */
using System;
using System.Net;
using System.Text;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_QueryModule;

namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {
        /// <summary>
        /// Writes a CBOT request into f_btMessage in this order: header, 2-byte tag, 4-byte record
        /// count, then NoOfRecords marshalled profile records. f_btMessage must already hold at
        /// least MsgLength bytes; it is filled in place, not replaced. Any exception from
        /// marshalling or copying reaches the caller.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedCBOTCntrlBCastReqMsg f_stInfoFeedCBOTCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // btPriceMultiplier carries the 4-byte record count here, written at header size + 2.
            byte[] btPriceMultiplier = new byte[4];
            byte[] btMessageTag = new byte[2];
            // Sized from MsgLength before the header is handed to the header overload by
            // reference, so the size does not depend on what that call does to the field.
            // MsgLength must cover header + 6 + every record, or a BlockCopy below throws.
            byte[] btConvertedMessage = new byte[f_stInfoFeedCBOTCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Kept in host order because NoOfRecords is swapped below and the record loop needs
            // the real count. For 3 records on a little-endian host, the swapped int would read as
            // 50331648.
            int noOfRecords = f_stInfoFeedCBOTCntrlBCastReqMsg.NoOfRecords;

            //Message Header 
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedCBOTCntrlBCastReqMsg.InfoFeedMsgHeader);

            // Only the tag, each record's FTCode and the count are swapped in this overload; all
            // other record fields are marshalled as they stand.
            f_stInfoFeedCBOTCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedCBOTCntrlBCastReqMsg.MessageTag);
            // Must run before the count is swapped, because it reads NoOfRecords as its bound.
            for (int i = 0; i < f_stInfoFeedCBOTCntrlBCastReqMsg.NoOfRecords; i++)
            {
                f_stInfoFeedCBOTCntrlBCastReqMsg.CBOTProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedCBOTCntrlBCastReqMsg.CBOTProfileReq[i].FTCode);
            }
            // After this swap, BitConverter.GetBytes emits the value's bytes in machine order. On
            // a little-endian host that puts the big-endian bytes into the buffer, and the same
            // holds for the tag.
            f_stInfoFeedCBOTCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedCBOTCntrlBCastReqMsg.NoOfRecords);

            //Convert the message header strucutre in to byte array and store it in byte array buffer
            //Convert data type of each field vice-versa (little-endian convertion to big-endian structure)
            IntPtr ipMsgHeaderPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedCBOTCntrlBCastReqMsg.InfoFeedMsgHeader));
            // The converted header is laid out in an unmanaged block sized to its marshalled size.
            // That size is also the offset where the tag starts.
            Marshal.StructureToPtr(f_stInfoFeedCBOTCntrlBCastReqMsg.InfoFeedMsgHeader, ipMsgHeaderPointer, true);

            // Header bytes land at offset 0 of the local buffer.
            Marshal.Copy(ipMsgHeaderPointer, btConvertedMessage, 0, Marshal.SizeOf(f_stInfoFeedCBOTCntrlBCastReqMsg.InfoFeedMsgHeader));

            //Convert the MsgTag to big endian order and store it in array
            btMessageTag = BitConverter.GetBytes(f_stInfoFeedCBOTCntrlBCastReqMsg.MessageTag);
            //Store the converted bytes to buffer
            Buffer.BlockCopy(btMessageTag, 0, btConvertedMessage, Marshal.SizeOf(f_stInfoFeedCBOTCntrlBCastReqMsg.InfoFeedMsgHeader), btMessageTag.Length);

            //Convert the No of records to big endian order and Store it in Byte array buffer
            btPriceMultiplier = BitConverter.GetBytes(f_stInfoFeedCBOTCntrlBCastReqMsg.NoOfRecords);
            //Store the converted bytes to buffer
            Buffer.BlockCopy(btPriceMultiplier, 0, btConvertedMessage, Marshal.SizeOf(f_stInfoFeedCBOTCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btPriceMultiplier.Length);

            // Frees only the header block; the tag and count were copied from managed arrays and
            // do not depend on it.
            Marshal.FreeCoTaskMem(ipMsgHeaderPointer);

            // Block size for one record, taken from a fresh instance of the record type.
            int iByteSiz = Marshal.SizeOf((new tagInfoFeedCBOTProfileReq()));

            // Uses the host-order count saved at the start. With 0 records, only header, tag and
            // count are written and the rest of the buffer stays zero.
            for (int i = 0; i < noOfRecords; i++)
            {
                // A new unmanaged block for each record, freed as soon as its bytes have been
                // copied out.
                ipMsgHeaderPointer = Marshal.AllocCoTaskMem(iByteSiz);

                Byte[] btTemp = new Byte[Marshal.SizeOf(f_stInfoFeedCBOTCntrlBCastReqMsg.CBOTProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedCBOTCntrlBCastReqMsg.CBOTProfileReq[i], ipMsgHeaderPointer, true);

                Marshal.Copy(ipMsgHeaderPointer, btTemp, 0, Marshal.SizeOf(f_stInfoFeedCBOTCntrlBCastReqMsg.CBOTProfileReq[i]));

                Marshal.FreeCoTaskMem(ipMsgHeaderPointer);

                // Record i goes at header size + 2 + 4 + i * record size. With a 10-byte header
                // and 8-byte records, record 2 starts at 10 + 6 + 16 = 32.
                Buffer.BlockCopy(btTemp, 0, btConvertedMessage, Marshal.SizeOf(f_stInfoFeedCBOTCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf(f_stInfoFeedCBOTCntrlBCastReqMsg.CBOTProfileReq[i]), btTemp.Length);
            }

            // Copies all MsgLength bytes into the caller's array; a shorter f_btMessage makes
            // BlockCopy throw ArgumentException.
            Buffer.BlockCopy(btConvertedMessage, 0, f_btMessage, 0, btConvertedMessage.Length);

            // Returned on every path that completes.
            return 0;
        }

        /// <summary>
        /// Same layout and steps as the CBOT overload, but with CME profile records from
        /// CMEProfileReq. Only FTCode is swapped in each record.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedCMECntrlBCastReqMsg f_stInfoFeedCMECntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btPriceMultiplier = new byte[4];
            byte[] btMessageTag = new byte[2];
            // Sized from MsgLength before the header conversion. It must cover header + 6 + all
            // records.
            byte[] btConvertedMessage = new byte[f_stInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Host-order count kept for the record loop, since NoOfRecords itself is swapped
            // below.
            int noOfRecords = f_stInfoFeedCMECntrlBCastReqMsg.NoOfRecords;

            //Message Header 
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedCMECntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedCMECntrlBCastReqMsg.MessageTag);
            // Runs before the count swap, so its bound is the real record count.
            for (int i = 0; i < f_stInfoFeedCMECntrlBCastReqMsg.NoOfRecords; i++)
            {
                f_stInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[i].FTCode);
            }
            // Once swapped, the count's bytes from BitConverter.GetBytes come out in network order
            // on a little-endian host.
            f_stInfoFeedCMECntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedCMECntrlBCastReqMsg.NoOfRecords);

            //Convert the message header strucutre in to byte array and store it in byte array buffer
            //Convert data type of each field vice-versa (little-endian convertion to big-endian structure)
            IntPtr ipMsgHeaderPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader, ipMsgHeaderPointer, true);

            Marshal.Copy(ipMsgHeaderPointer, btConvertedMessage, 0, Marshal.SizeOf(f_stInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader));

            //Convert the MsgTag to big endian order and store it in array
            btMessageTag = BitConverter.GetBytes(f_stInfoFeedCMECntrlBCastReqMsg.MessageTag);
            //Store the converted bytes to buffer
            Buffer.BlockCopy(btMessageTag, 0, btConvertedMessage, Marshal.SizeOf(f_stInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader), btMessageTag.Length);

            //Convert the No of records to big endian order and Store it in Byte array buffer
            btPriceMultiplier = BitConverter.GetBytes(f_stInfoFeedCMECntrlBCastReqMsg.NoOfRecords);
            //Store the converted bytes to buffer
            Buffer.BlockCopy(btPriceMultiplier, 0, btConvertedMessage, Marshal.SizeOf(f_stInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btPriceMultiplier.Length);

            Marshal.FreeCoTaskMem(ipMsgHeaderPointer);

            // Size of one CME record block, reused for every record.
            int iByteSiz = Marshal.SizeOf((new tagInfoFeedCMEProfileReq()));

            // Zero records leave only header, tag and count in the buffer.
            for (int i = 0; i < noOfRecords; i++)
            {
                ipMsgHeaderPointer = Marshal.AllocCoTaskMem(iByteSiz);

                Byte[] btTemp = new Byte[Marshal.SizeOf(f_stInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[i], ipMsgHeaderPointer, true);

                Marshal.Copy(ipMsgHeaderPointer, btTemp, 0, Marshal.SizeOf(f_stInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[i]));

                Marshal.FreeCoTaskMem(ipMsgHeaderPointer);

                // CME record i starts at header size + 6 + i * record size, right after the 4-byte
                // count.
                Buffer.BlockCopy(btTemp, 0, btConvertedMessage, Marshal.SizeOf(f_stInfoFeedCMECntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf(f_stInfoFeedCMECntrlBCastReqMsg.CMEProfileReq[i]), btTemp.Length);
            }

            // f_btMessage needs at least MsgLength bytes, or this copy throws.
            Buffer.BlockCopy(btConvertedMessage, 0, f_btMessage, 0, btConvertedMessage.Length);

            return 0;
        }

        /// <summary>
        /// Same layout and steps as the CBOT overload, but with Bursa Malaysia profile records from
        /// BURSAMALAYSIAProfileReq. Only FTCode is swapped in each record.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btPriceMultiplier = new byte[4];
            byte[] btMessageTag = new byte[2];
            // Sized from MsgLength while the header is still untouched by the header overload.
            byte[] btConvertedMessage = new byte[f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Host-order count saved for the serialising loop before NoOfRecords is swapped.
            int noOfRecords = f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.NoOfRecords;

            //Message Header 
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.MessageTag);
            // Must precede the count swap, because it uses NoOfRecords as its bound.
            for (int i = 0; i < f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.NoOfRecords; i++)
            {
                f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[i].FTCode);
            }
            f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.NoOfRecords);

            //Convert the message header strucutre in to byte array and store it in byte array buffer
            //Convert data type of each field vice-versa (little-endian convertion to big-endian structure)
            IntPtr ipMsgHeaderPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader, ipMsgHeaderPointer, true);

            Marshal.Copy(ipMsgHeaderPointer, btConvertedMessage, 0, Marshal.SizeOf(f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader));

            //Convert the MsgTag to big endian order and store it in array
            btMessageTag = BitConverter.GetBytes(f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.MessageTag);
            //Store the converted bytes to buffer
            Buffer.BlockCopy(btMessageTag, 0, btConvertedMessage, Marshal.SizeOf(f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader), btMessageTag.Length);

            //Convert the No of records to big endian order and Store it in Byte array buffer
            btPriceMultiplier = BitConverter.GetBytes(f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.NoOfRecords);
            //Store the converted bytes to buffer
            Buffer.BlockCopy(btPriceMultiplier, 0, btConvertedMessage, Marshal.SizeOf(f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btPriceMultiplier.Length);

            Marshal.FreeCoTaskMem(ipMsgHeaderPointer);

            // One block size serves every Bursa Malaysia record.
            int iByteSiz = Marshal.SizeOf((new tagInfoFeedBURSAMALAYSIAProfileReq()));

            for (int i = 0; i < noOfRecords; i++)
            {
                ipMsgHeaderPointer = Marshal.AllocCoTaskMem(iByteSiz);

                Byte[] btTemp = new Byte[Marshal.SizeOf(f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[i], ipMsgHeaderPointer, true);

                Marshal.Copy(ipMsgHeaderPointer, btTemp, 0, Marshal.SizeOf(f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[i]));

                Marshal.FreeCoTaskMem(ipMsgHeaderPointer);

                // Bursa Malaysia record i starts at header size + 6 + i * record size.
                Buffer.BlockCopy(btTemp, 0, btConvertedMessage, Marshal.SizeOf(f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf(f_stInfoFeedBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[i]), btTemp.Length);
            }

            // Fills the caller's array in place. It must be at least MsgLength long.
            Buffer.BlockCopy(btConvertedMessage, 0, f_btMessage, 0, btConvertedMessage.Length);

            return 0;
        }

        /// <summary>
        /// Writes a moving-average request in this order: header, a 16-byte block, 2-byte tag,
        /// 4-byte count, then marshalled moving-average profile records. Unlike the other
        /// overloads, many numeric fields of each record are swapped, not just one.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedMovAvgCntrlBCastReqMsg f_stInfoFeedMovAvgCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // Any exception in this overload is passed on to the caller. In that case f_btMessage
            // may be unfilled or partly filled.
            try
            {
                byte[] btMessageTag = new byte[2];
                byte[] btNoOfSymbolsReq = new byte[4];
                // btTemp is never filled, so it writes 16 zero bytes right after the header. That
                // puts tag, count and records 16 bytes further along than in the other overloads.
                byte[] btTemp = new byte[16];
                // Sized from MsgLength before the header conversion. It must cover header + 16 + 6
                // + all records.
                byte[] btConvertedMessage = new byte[f_stInfoFeedMovAvgCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                // The header is passed by reference, so the header overload works on this
                // message's own header field before it is marshalled.
                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedMovAvgCntrlBCastReqMsg.InfoFeedMsgHeader);

                f_stInfoFeedMovAvgCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MessageTag);

                // Runs while NoOfRecords is still in host order, so the real count bounds the
                // loop.
                for (int iIndex = 0; iIndex < f_stInfoFeedMovAvgCntrlBCastReqMsg.NoOfRecords; iIndex++)
                {
                    // Each field is swapped by the HostToNetworkOrder overload that matches its
                    // type. Record fields not listed here are marshalled unchanged.
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].QueryIndicator);
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].ConditionType);
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].DataDurationPeriod);
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].FieldType1 = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].FieldType1);
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].FieldType2 = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].FieldType2);
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].FieldType3 = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].FieldType3);
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].MovingAvgType1 = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].MovingAvgType1);
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].MovingAvgType2 = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].MovingAvgType2);
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].Period1 = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].Period1);
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].Period2 = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].Period2);
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].Period3 = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].Period3);
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].xOfPeriod1 = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].xOfPeriod1);
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].xOfPeriod2 = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].xOfPeriod2);
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].RequestedInstrumentType);
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].RequestedSegmentId);
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].UniqueRequestNo);
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].ContractType);
                    f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].NoOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex].NoOfBars);
                }
                // Saved before the swap below, because the serialising loop needs the host-order
                // count.
                int noOfRecords = f_stInfoFeedMovAvgCntrlBCastReqMsg.NoOfRecords;
                f_stInfoFeedMovAvgCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedMovAvgCntrlBCastReqMsg.NoOfRecords);

                //Convert the message header strucutre in to byte array and store it in byte array buffer
                //Convert data type of each field vice-versa (little-endian convertion to big-endian structure)
                IntPtr ipMsgHeaderPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedMovAvgCntrlBCastReqMsg.InfoFeedMsgHeader));
                // The converted header is marshalled to unmanaged memory and copied to offset 0 of
                // the buffer.
                Marshal.StructureToPtr(f_stInfoFeedMovAvgCntrlBCastReqMsg.InfoFeedMsgHeader, ipMsgHeaderPointer, true);

                Marshal.Copy(ipMsgHeaderPointer, btConvertedMessage, 0, Marshal.SizeOf(f_stInfoFeedMovAvgCntrlBCastReqMsg.InfoFeedMsgHeader));
                // With a 10-byte header, the zero block fills offsets 10 to 25, the tag 26 to 27
                // and the count 28 to 31.
                Buffer.BlockCopy(btTemp, 0, btConvertedMessage, Marshal.SizeOf(f_stInfoFeedMovAvgCntrlBCastReqMsg.InfoFeedMsgHeader), btTemp.Length);

                //Convert the MsgTag to big endian order and store it in array
                btMessageTag = BitConverter.GetBytes(f_stInfoFeedMovAvgCntrlBCastReqMsg.MessageTag);
                //Store the converted bytes to buffer
                Buffer.BlockCopy(btMessageTag, 0, btConvertedMessage, Marshal.SizeOf(f_stInfoFeedMovAvgCntrlBCastReqMsg.InfoFeedMsgHeader) + btTemp.Length, btMessageTag.Length);

                //Convert the No of records to big endian order and Store it in Byte array buffer
                btNoOfSymbolsReq = BitConverter.GetBytes(f_stInfoFeedMovAvgCntrlBCastReqMsg.NoOfRecords);
                //Store the converted bytes to buffer
                Buffer.BlockCopy(btNoOfSymbolsReq, 0, btConvertedMessage, Marshal.SizeOf(f_stInfoFeedMovAvgCntrlBCastReqMsg.InfoFeedMsgHeader) + btTemp.Length + 2, btNoOfSymbolsReq.Length);

                // Frees only the header block; the tag and count were written from managed arrays.
                Marshal.FreeCoTaskMem(ipMsgHeaderPointer);

                // Every record up to the count is serialised. The array needs at least that many
                // elements, or indexing throws, which is passed on below.
                int iByteSiz = Marshal.SizeOf(new tagInfoFeedMovAvgProfileReq());

                // With zero records, the buffer ends after the count and any remaining bytes up to
                // MsgLength stay zero.
                for (int iIndex = 0; iIndex < noOfRecords; iIndex++)
                {
                    // Sized from the record itself, which matches iByteSiz because both come from
                    // the same record type.
                    Byte[] btTemp1 = new Byte[Marshal.SizeOf(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex])];

                    // A fresh unmanaged block for each record, released right after its bytes are
                    // copied.
                    ipMsgHeaderPointer = Marshal.AllocCoTaskMem(iByteSiz);

                    Marshal.StructureToPtr(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex], ipMsgHeaderPointer, true);

                    Marshal.Copy(ipMsgHeaderPointer, btTemp1, 0, Marshal.SizeOf(f_stInfoFeedMovAvgCntrlBCastReqMsg.MovAvgProfileReq[iIndex]));

                    Marshal.FreeCoTaskMem(ipMsgHeaderPointer);

                    // Record i starts at header size + 16 + 2 + 4 + i * record size. With a 10-byte
                    // header the first record is at offset 32.
                    Buffer.BlockCopy(btTemp1, 0, btConvertedMessage, Marshal.SizeOf(f_stInfoFeedMovAvgCntrlBCastReqMsg.InfoFeedMsgHeader) + btTemp.Length + 2 + 4 + iIndex * btTemp1.Length, btTemp1.Length);
                }

                // Copies the whole local buffer into the caller's array, which must hold at least
                // MsgLength bytes.
                Buffer.BlockCopy(btConvertedMessage, 0, f_btMessage, 0, btConvertedMessage.Length);
            }
            catch (Exception)
            {
                throw;
            }
            // Reached only when nothing inside the try block has thrown.
            return 0;
        }
    }
}
