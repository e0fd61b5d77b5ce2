/*
 * Puts outgoing feed messages into network byte order and serializes them into a caller-supplied
 * byte array. Every message overload first passes its embedded header to the header overload,
 * which swaps the header fields in place. It then swaps its own numeric fields with
 * IPAddress.HostToNetworkOrder. The simple request overloads marshal the whole struct through a
 * temporary CoTaskMem block and copy the bytes to the front of the caller's array. The control
 * broadcast request overloads instead build the bytes piece by piece: header, a 2-byte tag, a
 * 4-byte record count, then only the first NoOfRecords profile records, in a buffer whose length
 * comes from the header's MsgLength.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Net;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX;



namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {
        
        // Conversion Functions
        public double HostToNetworkDouble(double fnInput)
        {
            double no;
            byte[] bLong = new byte[sizeof(double)];
            byte[] newBLong = new byte[sizeof(double)];
            // Unlike IPAddress.HostToNetworkOrder, which swaps only on a little-endian host, this
            // reverses all eight bytes on every host.
            bLong = BitConverter.GetBytes(fnInput);
            // For example, on a little-endian host 1.0 is stored as bytes 00 00 00 00 00 00 F0 3F,
            // and the reversal yields 3F F0 00 00 00 00 00 00, which is its big-endian wire
            // layout.
            newBLong[0] = bLong[7];
            newBLong[1] = bLong[6];
            newBLong[2] = bLong[5];
            newBLong[3] = bLong[4];
            newBLong[4] = bLong[3];
            newBLong[5] = bLong[2];
            newBLong[6] = bLong[1];
            newBLong[7] = bLong[0];
            // The returned double only carries network-ordered bytes, so its numeric value is
            // meaningless on the host; it is only useful when written out as raw bytes.
            no = BitConverter.ToDouble(newBLong, 0);
            return no;
        }

        // Function to convert the Host Message to the NetworkOrder
        public short ConvertHostMsgToNetworkMsg(
                                ref tagInfoFeedMsgHeader f_stInfoFeedMsgHeader
                            )
        {


            // The header is changed in place through the ref, so the caller's header, often a
            // field inside a message struct, ends up in network order. Calling this twice on the
            // same header swaps it back. Each call picks the HostToNetworkOrder overload that
            // matches the field's width.
            f_stInfoFeedMsgHeader.InstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedMsgHeader.InstrumentType);
            f_stInfoFeedMsgHeader.MsgCategory = IPAddress.HostToNetworkOrder(f_stInfoFeedMsgHeader.MsgCategory);
            f_stInfoFeedMsgHeader.MsgCode = IPAddress.HostToNetworkOrder(f_stInfoFeedMsgHeader.MsgCode);
            f_stInfoFeedMsgHeader.MsgLength = IPAddress.HostToNetworkOrder(f_stInfoFeedMsgHeader.MsgLength);
            f_stInfoFeedMsgHeader.MsgTimeStamp = IPAddress.HostToNetworkOrder(f_stInfoFeedMsgHeader.MsgTimeStamp);
            f_stInfoFeedMsgHeader.SegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedMsgHeader.SegmentId);

            // There is no error path; every overload in this class returns 0.
            return 0;
        }
        public short ConvertHostMsgToNetworkMsg(
                                tagLBSUserLogonRequest f_stLBSUserLogonRequest,
                                ref byte[] f_btMessage
                            )
        {
            
            // The header must be swapped before marshalling, because StructureToPtr copies
            // whatever values the fields hold at that moment.
            ConvertHostMsgToNetworkMsg(ref f_stLBSUserLogonRequest.InfoFeedMsgHeader);
            f_stLBSUserLogonRequest.ProductID = IPAddress.HostToNetworkOrder(f_stLBSUserLogonRequest.ProductID);

            // Marshal.SizeOf gives the unmanaged, marshalled size of the struct. The temporary
            // block and btStream are both sized from it, so the copy below covers exactly the
            // marshalled layout.
            IntPtr ptrTemp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stLBSUserLogonRequest));
            byte[] btStream = new byte[Marshal.SizeOf(f_stLBSUserLogonRequest)];
            Marshal.StructureToPtr(f_stLBSUserLogonRequest, ptrTemp, true);
            Marshal.Copy(ptrTemp, btStream, 0, btStream.Length);
            // The unmanaged block is released as soon as its bytes are in the managed btStream;
            // nothing after this line reads ptrTemp.
            Marshal.FreeCoTaskMem(ptrTemp);
            // f_btMessage must be at least as long as the marshalled struct, otherwise
            // Buffer.BlockCopy throws. Bytes past that length in the caller's array are left as
            // they were.
            Buffer.BlockCopy(btStream, 0, f_btMessage, 0, btStream.Length);


            return 0;
        }

        public short ConvertHostMsgToNetworkMsg(
                               tagInfoFeedUserLogOnRequest f_stInfoFeedUserLogOnRequest,
                               ref byte[] f_btMessage
                           )
        {

            // ProductID, TimeZone, DayLightSaving and Language are swapped after the header.
            // Fields not listed here go out exactly as marshalled, with no swap.
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedUserLogOnRequest.InfoFeedMsgHeader);
            f_stInfoFeedUserLogOnRequest.ProductID = IPAddress.HostToNetworkOrder(f_stInfoFeedUserLogOnRequest.ProductID);
            f_stInfoFeedUserLogOnRequest.TimeZone = IPAddress.HostToNetworkOrder(f_stInfoFeedUserLogOnRequest.TimeZone);
            f_stInfoFeedUserLogOnRequest.DayLightSaving = IPAddress.HostToNetworkOrder(f_stInfoFeedUserLogOnRequest.DayLightSaving);
            f_stInfoFeedUserLogOnRequest.Language = IPAddress.HostToNetworkOrder(f_stInfoFeedUserLogOnRequest.Language);

            // Same marshal-then-copy sequence as the LBS logon overload: allocate, marshal, copy
            // to managed bytes, free, then copy to the front of f_btMessage.
            IntPtr ptrTemp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedUserLogOnRequest));
            byte[] btStream = new byte[Marshal.SizeOf(f_stInfoFeedUserLogOnRequest)];
            Marshal.StructureToPtr(f_stInfoFeedUserLogOnRequest, ptrTemp, true);
            Marshal.Copy(ptrTemp, btStream, 0, btStream.Length);
            Marshal.FreeCoTaskMem(ptrTemp);
            Buffer.BlockCopy(btStream, 0, f_btMessage, 0, btStream.Length);


            return 0;
        }
        public short ConvertHostMsgToNetworkMsg(
                                tagAdminClientMessage f_stAdminClientMessage,
                                ref byte[] f_btMessage
                            )
        {
            

            // Only the header is put into network order; the rest of this message is copied byte
            // for byte as marshalled.
            ConvertHostMsgToNetworkMsg(ref f_stAdminClientMessage.InfoFeedMsgHeader);

            IntPtr ptrTemp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stAdminClientMessage));
            byte[] btStream = new byte[Marshal.SizeOf(f_stAdminClientMessage)];
            Marshal.StructureToPtr(f_stAdminClientMessage, ptrTemp, true);
            Marshal.Copy(ptrTemp, btStream, 0, btStream.Length);
            Marshal.FreeCoTaskMem(ptrTemp);
            Buffer.BlockCopy(btStream, 0, f_btMessage, 0, btStream.Length);

         

            return 0;
        }
                 
        public short ConvertHostMsgToNetworkMsg(
                                   tagInfoFeedUserKeepAlive f_stInfoFeedUserKeepAlive,
                                   ref byte[] f_btMessage
                               )
        {
            
            // As with the admin message, only the header fields are swapped before the struct is
            // serialized.
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedUserKeepAlive.InfoFeedMsgHeader);

            IntPtr ptrTemp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedUserKeepAlive));
            byte[] btStream = new byte[Marshal.SizeOf(f_stInfoFeedUserKeepAlive)];
            Marshal.StructureToPtr(f_stInfoFeedUserKeepAlive, ptrTemp, true);
            Marshal.Copy(ptrTemp, btStream, 0, btStream.Length);
            Marshal.FreeCoTaskMem(ptrTemp);
            Buffer.BlockCopy(btStream, 0, f_btMessage, 0, btStream.Length);



            return 0;
        }
        public short ConvertHostMsgToNetworkMsg(
                                   tagInfoFeedUserLogOffRequest f_stInfoFeedUserLogOffRequest,
                                   ref byte[] f_btMessage
                               )
        {
            

            // Only the header is swapped here as well; the body bytes are sent in their marshalled
            // form.
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedUserLogOffRequest.InfoFeedMsgHeader);

            IntPtr ptrTemp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedUserLogOffRequest));
            byte[] btStream = new byte[Marshal.SizeOf(f_stInfoFeedUserLogOffRequest)];
            Marshal.StructureToPtr(f_stInfoFeedUserLogOffRequest, ptrTemp, true);
            Marshal.Copy(ptrTemp, btStream, 0, btStream.Length);
            Marshal.FreeCoTaskMem(ptrTemp);
            Buffer.BlockCopy(btStream, 0, f_btMessage, 0, btStream.Length);



            return 0;
        }
        public short ConvertHostMsgToNetworkMsg(
                                tagInfoFeedBSEEQCntrlBCastReqMsg f_stInfoFeedBSEEQCntrlBCastReqMsg,
                                ref byte[] f_btMessage
                            )
        {
            int iCounter;
            // The record count is captured while still in host order, because NoOfRecords is
            // swapped further down and the serialization loop needs the real count.
            int iNoOfRecords = f_stInfoFeedBSEEQCntrlBCastReqMsg.NoOfRecords;
            byte[] btTemp32 = new byte[4];
            byte[] btTemp16 = new byte[2];
            // The output length is read before the header is swapped. Afterwards MsgLength would
            // be byte-reversed; if it is 16-bit, 26 (0x001A) would read as 6656 (0x1A00).
            // MsgLength must cover the header, 6 bytes and all records, or a later BlockCopy
            // throws.
            byte[] btTempOut = new byte[f_stInfoFeedBSEEQCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedBSEEQCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedBSEEQCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedBSEEQCntrlBCastReqMsg.MessageTag);

            // This loop reads NoOfRecords as its bound, so it must run before NoOfRecords is
            // swapped.
            for (iCounter = 0; iCounter < f_stInfoFeedBSEEQCntrlBCastReqMsg.NoOfRecords; ++iCounter)
            {
                f_stInfoFeedBSEEQCntrlBCastReqMsg.BSEEQProfileReq[iCounter].FTCode =
                    IPAddress.HostToNetworkOrder(f_stInfoFeedBSEEQCntrlBCastReqMsg.BSEEQProfileReq[iCounter].FTCode);
            }
            // The count is swapped last, after every use that needs its host value.
            f_stInfoFeedBSEEQCntrlBCastReqMsg.NoOfRecords =
                IPAddress.HostToNetworkOrder(f_stInfoFeedBSEEQCntrlBCastReqMsg.NoOfRecords);

            // The header is marshalled through its own temporary block straight into offset 0 of
            // btTempOut.
            IntPtr ptrTemp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedBSEEQCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedBSEEQCntrlBCastReqMsg.InfoFeedMsgHeader, ptrTemp, true);
            Marshal.Copy(ptrTemp, btTempOut, 0, Marshal.SizeOf(f_stInfoFeedBSEEQCntrlBCastReqMsg.InfoFeedMsgHeader));
            // BitConverter.GetBytes writes the value in host memory order. Since the value is
            // already swapped, a little-endian host emits big-endian bytes. The fixed offsets
            // below assume the tag takes two bytes and the count four.
            btTemp16 = BitConverter.GetBytes(f_stInfoFeedBSEEQCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btTemp16, 0, btTempOut,
                                Marshal.SizeOf(f_stInfoFeedBSEEQCntrlBCastReqMsg.InfoFeedMsgHeader),
                                btTemp16.Length);
            btTemp32 = BitConverter.GetBytes(f_stInfoFeedBSEEQCntrlBCastReqMsg.NoOfRecords);
            // The count goes right after the 2-byte tag, at header size + 2.
            Buffer.BlockCopy(btTemp32, 0, btTempOut,
                                Marshal.SizeOf(f_stInfoFeedBSEEQCntrlBCastReqMsg.InfoFeedMsgHeader) + 2,
                                btTemp32.Length);
            Marshal.FreeCoTaskMem(ptrTemp);


            // This loop uses the cached host-order count. Array elements beyond that count are not
            // written to the output.
            for (iCounter = 0; iCounter < iNoOfRecords; iCounter++)
            {

                // The allocation is sized from element 0, which has the same marshalled size as
                // every element of the array.
                ptrTemp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedBSEEQCntrlBCastReqMsg.BSEEQProfileReq[0]));
                byte[] btStream =
                    new byte[Marshal.SizeOf(f_stInfoFeedBSEEQCntrlBCastReqMsg.BSEEQProfileReq[iCounter])];
                Marshal.StructureToPtr(f_stInfoFeedBSEEQCntrlBCastReqMsg.BSEEQProfileReq[iCounter],
                                            ptrTemp,
                                            true);
                Marshal.Copy(ptrTemp,
                                btStream,
                                0,
                                Marshal.SizeOf(f_stInfoFeedBSEEQCntrlBCastReqMsg.BSEEQProfileReq[iCounter]));
                Marshal.FreeCoTaskMem(ptrTemp);
                // Record i starts at header size + 2 + 4 + i × record size. For example, with a
                // 20-byte header and 8-byte records, record 2 starts at 20 + 6 + 16 = 42.
                Buffer.BlockCopy(btStream,
                                    0,
                                    btTempOut,
                                    Marshal.SizeOf(f_stInfoFeedBSEEQCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                    2 +
                                    4 +
                                    (iCounter * (Marshal.SizeOf(f_stInfoFeedBSEEQCntrlBCastReqMsg.BSEEQProfileReq[iCounter]))),
                                    btStream.Length);
            }


            // All MsgLength bytes go to the caller, so f_btMessage must be at least that long. Any
            // bytes of btTempOut the steps above did not write stay zero.
            Buffer.BlockCopy(btTempOut, 0, f_btMessage, 0, btTempOut.Length);

            return 0;
        }

        #region Conversion of Precious Metal Host To Network MSG

        public short ConvertHostMsgToNetworkMsg(
                                    TickerPlant_PRECIOUSMETAL.tagInfoFeedPreciousMetalCntrlBCastReqMsg f_stInfoFeedPreciousMetalCntrlBCastReqMsg,
                                    ref byte[] f_btMessage
                                )
        {
            int iCounter;
            // Same layout and ordering rules as the BSE EQ control request: count and length are
            // read in host order before any swap.
            int iNoOfRecords = f_stInfoFeedPreciousMetalCntrlBCastReqMsg.NoOfRecords;
            byte[] btTemp32 = new byte[4];
            byte[] btTemp16 = new byte[2];
            // The length comes from MsgLength before the header swap on the next call; it fixes
            // the size of everything copied to f_btMessage.
            byte[] btTempOut = new byte[f_stInfoFeedPreciousMetalCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedPreciousMetalCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedPreciousMetalCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedPreciousMetalCntrlBCastReqMsg.MessageTag);

            // Only FTCode is swapped in each precious metal record; other record fields are
            // marshalled unchanged.
            for (iCounter = 0; iCounter < f_stInfoFeedPreciousMetalCntrlBCastReqMsg.NoOfRecords; ++iCounter)
            {
                f_stInfoFeedPreciousMetalCntrlBCastReqMsg.PreciousMetalProfileReq[iCounter].FTCode =
                    IPAddress.HostToNetworkOrder(f_stInfoFeedPreciousMetalCntrlBCastReqMsg.PreciousMetalProfileReq[iCounter].FTCode);
            }
            // Swapped after the loop above, whose bound still needs the host value.
            f_stInfoFeedPreciousMetalCntrlBCastReqMsg.NoOfRecords =
                IPAddress.HostToNetworkOrder(f_stInfoFeedPreciousMetalCntrlBCastReqMsg.NoOfRecords);

            IntPtr ptrTemp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedPreciousMetalCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedPreciousMetalCntrlBCastReqMsg.InfoFeedMsgHeader, ptrTemp, true);
            Marshal.Copy(ptrTemp, btTempOut, 0, Marshal.SizeOf(f_stInfoFeedPreciousMetalCntrlBCastReqMsg.InfoFeedMsgHeader));
            // The tag and count are placed at header size and header size + 2, in the already
            // swapped byte order.
            btTemp16 = BitConverter.GetBytes(f_stInfoFeedPreciousMetalCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btTemp16, 0, btTempOut,
                                Marshal.SizeOf(f_stInfoFeedPreciousMetalCntrlBCastReqMsg.InfoFeedMsgHeader),
                                btTemp16.Length);
            btTemp32 = BitConverter.GetBytes(f_stInfoFeedPreciousMetalCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btTemp32, 0, btTempOut,
                                Marshal.SizeOf(f_stInfoFeedPreciousMetalCntrlBCastReqMsg.InfoFeedMsgHeader) + 2,
                                btTemp32.Length);

            Marshal.FreeCoTaskMem(ptrTemp);


            // Each of the first iNoOfRecords records is marshalled separately and placed after the
            // 6 bytes that follow the header.
            for (iCounter = 0; iCounter < iNoOfRecords; iCounter++)
            {

                ptrTemp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedPreciousMetalCntrlBCastReqMsg.PreciousMetalProfileReq[0]));
                byte[] btStream =
                    new byte[Marshal.SizeOf(f_stInfoFeedPreciousMetalCntrlBCastReqMsg.PreciousMetalProfileReq[iCounter])];
                Marshal.StructureToPtr(f_stInfoFeedPreciousMetalCntrlBCastReqMsg.PreciousMetalProfileReq[iCounter],
                                            ptrTemp,
                                            true);
                Marshal.Copy(ptrTemp,
                                btStream,
                                0,
                                Marshal.SizeOf(f_stInfoFeedPreciousMetalCntrlBCastReqMsg.PreciousMetalProfileReq[iCounter]));
                Marshal.FreeCoTaskMem(ptrTemp);
                // The offset uses the same header + 2 + 4 + i × record-size formula as the BSE EQ
                // overload.
                Buffer.BlockCopy(btStream,
                                    0,
                                    btTempOut,
                                    Marshal.SizeOf(f_stInfoFeedPreciousMetalCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                    2 +
                                    4 +
                                    (iCounter * (Marshal.SizeOf(f_stInfoFeedPreciousMetalCntrlBCastReqMsg.PreciousMetalProfileReq[iCounter]))),
                                    btStream.Length);
            }


            // MsgLength bytes are copied to the start of the caller's array.
            Buffer.BlockCopy(btTempOut, 0, f_btMessage, 0, btTempOut.Length);

            return 0;
        }

        #endregion

        public short ConvertHostMsgToNetworkMsg(
                                tagInfoFeedBSEEQIndicesCntrlBCastReqMsg f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg,
                                ref byte[] f_btMessage
                            )
        {
            int iCounter;
            // Host-order record count, cached before NoOfRecords is swapped, drives the
            // serialization loop below.
            int iNoOfRecords = f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.NoOfRecords;
            byte[] btTemp32 = new byte[4];
            byte[] btTemp16 = new byte[2];
            // Sized from the unswapped MsgLength; the header conversion comes after this line.
            byte[] btTempOut = new byte[f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.MessageTag);

            // In each indices record only FTCode is converted; the loop must finish before
            // NoOfRecords is swapped.
            for (iCounter = 0; iCounter < f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.NoOfRecords; ++iCounter)
            {
                f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.BSEEQIndicesProfileReq[iCounter].FTCode =
                    IPAddress.HostToNetworkOrder(f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.BSEEQIndicesProfileReq[iCounter].FTCode);
            }
            f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.NoOfRecords =
                IPAddress.HostToNetworkOrder(f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.NoOfRecords);

            // Header bytes go to offset 0; tag and count follow at header size and header size +
            // 2.
            IntPtr ptrTemp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader, ptrTemp, true);
            Marshal.Copy(ptrTemp, btTempOut, 0, Marshal.SizeOf(f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader));
            btTemp16 = BitConverter.GetBytes(f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btTemp16, 0, btTempOut,
                                Marshal.SizeOf(f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader),
                                btTemp16.Length);
            btTemp32 = BitConverter.GetBytes(f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btTemp32, 0, btTempOut,
                                Marshal.SizeOf(f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) + 2,
                                btTemp32.Length);
            Marshal.FreeCoTaskMem(ptrTemp);


            // Records are laid out back to back after the header, tag and count, using the cached
            // count.
            for (iCounter = 0; iCounter < iNoOfRecords; iCounter++)
            {

                ptrTemp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.BSEEQIndicesProfileReq[0]));
                byte[] btStream =
                    new byte[Marshal.SizeOf(f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.BSEEQIndicesProfileReq[iCounter])];
                Marshal.StructureToPtr(f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.BSEEQIndicesProfileReq[iCounter],
                                            ptrTemp,
                                            true);
                Marshal.Copy(ptrTemp,
                                btStream,
                                0,
                                Marshal.SizeOf(f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.BSEEQIndicesProfileReq[iCounter]));
                Marshal.FreeCoTaskMem(ptrTemp);
                Buffer.BlockCopy(btStream,
                                    0,
                                    btTempOut,
                                    Marshal.SizeOf(f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                    2 +
                                    4 +
                                    (iCounter * (Marshal.SizeOf(f_stInfoFeedBSEEQIndicesCntrlBCastReqMsg.BSEEQIndicesProfileReq[iCounter]))),
                                    btStream.Length);
            }


            // The assembled MsgLength bytes are handed to the caller's array from offset 0.
            Buffer.BlockCopy(btTempOut, 0, f_btMessage, 0, btTempOut.Length);

            return 0;
        }
        public short ConvertHostMsgToNetworkMsg(
                            tagInfoFeedMCXFAOCntrlBCastReqMsg f_stInfoFeedMCXFAOCntrlBCastReqMsg,
                            ref byte[] f_btMessage
                        )
        {
            int iCounter;
            // Cached in host order for the serialization loop, as in the other control request
            // overloads.
            int iNoOfRecords = f_stInfoFeedMCXFAOCntrlBCastReqMsg.NoOfRecords;
            byte[] btTemp32 = new byte[4];
            byte[] btTemp16 = new byte[2];
            // The buffer length is taken from MsgLength before the header is swapped.
            byte[] btTempOut = new byte[f_stInfoFeedMCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedMCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedMCXFAOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXFAOCntrlBCastReqMsg.MessageTag);

            // Each MCX FAO record has four fields swapped: FTCode, IdentifierOfTheUnderlying,
            // MCXContractExpiry and MCXStrikePrice. Every other record field is marshalled
            // unchanged.
            for (iCounter = 0; iCounter < f_stInfoFeedMCXFAOCntrlBCastReqMsg.NoOfRecords; ++iCounter)
            {
                f_stInfoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[iCounter].FTCode =
                    IPAddress.HostToNetworkOrder(f_stInfoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[iCounter].FTCode);
                f_stInfoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[iCounter].IdentifierOfTheUnderlying =
                    IPAddress.HostToNetworkOrder(f_stInfoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[iCounter].IdentifierOfTheUnderlying);
                f_stInfoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[iCounter].MCXContractExpiry =
                   IPAddress.HostToNetworkOrder(f_stInfoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[iCounter].MCXContractExpiry);
                f_stInfoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[iCounter].MCXStrikePrice =
                    IPAddress.HostToNetworkOrder(f_stInfoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[iCounter].MCXStrikePrice);
            }
            // The count is swapped only after the per-record loop, which still reads it as its
            // bound.
            f_stInfoFeedMCXFAOCntrlBCastReqMsg.NoOfRecords =
                IPAddress.HostToNetworkOrder(f_stInfoFeedMCXFAOCntrlBCastReqMsg.NoOfRecords);

            IntPtr ptrTemp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedMCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedMCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader, ptrTemp, true);
            Marshal.Copy(ptrTemp, btTempOut, 0, Marshal.SizeOf(f_stInfoFeedMCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            // Tag bytes come from the swapped value and are written right after the header.
            btTemp16 = BitConverter.GetBytes(f_stInfoFeedMCXFAOCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btTemp16, 0, btTempOut,
                                Marshal.SizeOf(f_stInfoFeedMCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader),
                                btTemp16.Length);
            btTemp32 = BitConverter.GetBytes(f_stInfoFeedMCXFAOCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btTemp32, 0, btTempOut,
                                Marshal.SizeOf(f_stInfoFeedMCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2,
                                btTemp32.Length);
            Marshal.FreeCoTaskMem(ptrTemp);


            // Each record is marshalled through its own short-lived CoTaskMem block, which is
            // freed before the next iteration.
            for (iCounter = 0; iCounter < iNoOfRecords; iCounter++)
            {

                ptrTemp = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[0]));
                byte[] btStream =
                    new byte[Marshal.SizeOf(f_stInfoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[iCounter])];
                Marshal.StructureToPtr(f_stInfoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[iCounter],
                                            ptrTemp,
                                            true);
                Marshal.Copy(ptrTemp,
                                btStream,
                                0,
                                Marshal.SizeOf(f_stInfoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[iCounter]));
                Marshal.FreeCoTaskMem(ptrTemp);
                // Offset follows header size + 6 + i × record size, so records sit back to back
                // after the count.
                Buffer.BlockCopy(btStream,
                                    0,
                                    btTempOut,
                                    Marshal.SizeOf(f_stInfoFeedMCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                    2 +
                                    4 +
                                    (iCounter * (Marshal.SizeOf(f_stInfoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[iCounter]))),
                                    btStream.Length);
            }


            // The finished MsgLength-byte message is copied to the front of f_btMessage.
            Buffer.BlockCopy(btTempOut, 0, f_btMessage, 0, btTempOut.Length);

            return 0;
        }
    }
}
