/*
 * Serializes five kinds of control broadcast request messages into big-endian wire bytes, with one
 * ConvertHostMsgToNetworkMsg overload per message type and the same steps in each. Each overload
 * first byte-swaps the header through another overload of the same name, then swaps the message
 * tag and chosen fields of every profile record with IPAddress.HostToNetworkOrder, and swaps the
 * record count last. It then marshals the header into unmanaged memory and copies it to the start
 * of a scratch buffer. The tag and count go right after the header, each record fills the next
 * fixed-size slot, and the whole buffer is copied into the caller's array.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using TickerPlant_Global;
using TickerPlant_MoneyMarket;

namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {   
        #region "Convert Host Byte Order to Network Byte Order"

        /// <summary>
        /// Encodes the event control request as header, tag, count, then the records. f_btMessage
        /// must hold at least the header's MsgLength bytes or the final copy throws.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(tagInfoFeedEventCntrlBCastReqMsg f_stInfoFeedEventCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            IntPtr l_ptrAdd;
            int l_iLoop;
            int l_iSize;
            byte[] l_arrbtTemp = new byte[4];
            byte[] l_btMsgTag = new byte[2];
            // Sized from MsgLength before the header is swapped, so the host-order value is used.
            // Every later write must fit inside this length, because Buffer.BlockCopy throws
            // ArgumentException rather than growing the array.
            byte[] l_btMsgBuffer = new byte[f_stInfoFeedEventCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int l_iNoOfRecords;

            // Keeps a host-order copy of the count because the field itself is swapped below. Once
            // swapped it would be a wrong loop bound on a little-endian host: as a 4-byte value, 1
            // becomes 16777216.
            l_iNoOfRecords           = f_stInfoFeedEventCntrlBCastReqMsg.NoOfRecords;
            // The header is swapped by another overload that takes it by reference, so the change
            // lands in InfoFeedMsgHeader before that header is marshalled further down.
            this.ConvertHostMsgToNetworkMsg(ref f_stInfoFeedEventCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedEventCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedEventCntrlBCastReqMsg.MessageTag);

            // The loop bound still reads NoOfRecords in host order here, which is why the count is
            // swapped only after this loop. The record array is changed in place, so its entries
            // stay in network order after the call. Record fields not named here are marshalled
            // unchanged.
            for (l_iLoop = 0; l_iLoop < f_stInfoFeedEventCntrlBCastReqMsg.NoOfRecords; l_iLoop++)
            {
		       f_stInfoFeedEventCntrlBCastReqMsg.EventProfileReq[l_iLoop].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedEventCntrlBCastReqMsg.EventProfileReq[l_iLoop].RequestedSegmentId);
               f_stInfoFeedEventCntrlBCastReqMsg.EventProfileReq[l_iLoop].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedEventCntrlBCastReqMsg.EventProfileReq[l_iLoop].RequestedInstrumentType);
               f_stInfoFeedEventCntrlBCastReqMsg.EventProfileReq[l_iLoop].EventId = IPAddress.HostToNetworkOrder(f_stInfoFeedEventCntrlBCastReqMsg.EventProfileReq[l_iLoop].EventId);
               f_stInfoFeedEventCntrlBCastReqMsg.EventProfileReq[l_iLoop].VASMessageType = IPAddress.HostToNetworkOrder(f_stInfoFeedEventCntrlBCastReqMsg.EventProfileReq[l_iLoop].VASMessageType);
			}


            // From this point only l_iNoOfRecords is a usable count; the field holds wire bytes.
            f_stInfoFeedEventCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedEventCntrlBCastReqMsg.NoOfRecords);

            // The header is marshalled into a CoTaskMem block and copied to offset 0 of the
            // buffer. The block is freed only after the tag and count have been written.
            l_iSize = Marshal.SizeOf(f_stInfoFeedEventCntrlBCastReqMsg.InfoFeedMsgHeader);
            l_ptrAdd = Marshal.AllocCoTaskMem(l_iSize);
            Marshal.StructureToPtr(f_stInfoFeedEventCntrlBCastReqMsg.InfoFeedMsgHeader, (IntPtr)l_ptrAdd, true);
            Marshal.Copy((IntPtr)l_ptrAdd, l_btMsgBuffer, 0, l_iSize);
            // The tag goes directly after the header. BitConverter writes the already-swapped
            // value in machine order, which leaves its bytes in network order in the buffer.
            l_btMsgTag = BitConverter.GetBytes(f_stInfoFeedEventCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(l_btMsgTag, 0, l_btMsgBuffer, Marshal.SizeOf(f_stInfoFeedEventCntrlBCastReqMsg.InfoFeedMsgHeader), l_btMsgTag.Length);
            l_arrbtTemp = BitConverter.GetBytes(f_stInfoFeedEventCntrlBCastReqMsg.NoOfRecords);
            // The count starts 2 bytes past the header, after the tag, and takes the 4 bytes that
            // the record offsets below allow for.
            Buffer.BlockCopy(l_arrbtTemp, 0, l_btMsgBuffer, Marshal.SizeOf(f_stInfoFeedEventCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, l_arrbtTemp.Length );
            Marshal.FreeCoTaskMem((IntPtr)l_ptrAdd);
            // Each record is marshalled through its own CoTaskMem block and placed at header size
            // + 6 + index × record size. For example, with a 10-byte header and 16-byte records,
            // record 2 lands at 10 + 6 + 32 = 48. With zero records, the buffer holds only the
            // header, tag and count, plus zeros up to MsgLength.
            for (l_iLoop = 0; l_iLoop < l_iNoOfRecords; l_iLoop++)
            {

                l_iSize = Marshal.SizeOf(new tagInfoFeedEventProfileReq());
                l_ptrAdd = Marshal.AllocCoTaskMem(l_iSize);
                // The temporary array is sized from the record actually being copied, and the copy
                // below uses that same size.
                byte[] l_btDataBuffer = new byte[Marshal.SizeOf(f_stInfoFeedEventCntrlBCastReqMsg.EventProfileReq[l_iLoop])];
                Marshal.StructureToPtr(f_stInfoFeedEventCntrlBCastReqMsg.EventProfileReq[l_iLoop], (IntPtr)l_ptrAdd, true);
                Marshal.Copy((IntPtr)l_ptrAdd, l_btDataBuffer, 0, Marshal.SizeOf(f_stInfoFeedEventCntrlBCastReqMsg.EventProfileReq[l_iLoop]));
                Marshal.FreeCoTaskMem((IntPtr)l_ptrAdd);
                // The 6 covers the 2-byte tag and the 4-byte count written above.
                Buffer.BlockCopy(l_btDataBuffer, 0, l_btMsgBuffer, Marshal.SizeOf(f_stInfoFeedEventCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + l_iLoop * Marshal.SizeOf(f_stInfoFeedEventCntrlBCastReqMsg.EventProfileReq[l_iLoop]), l_btDataBuffer.Length);
            }
            // Copies all MsgLength bytes, so any unused tail goes out as zeros. f_btMessage is
            // passed by ref but is only written into, never replaced.
            Buffer.BlockCopy(l_btMsgBuffer, 0, f_btMessage, 0, l_btMsgBuffer.Length);
            // 0 is the only result; problems surface as exceptions from the marshalling or copy
            // calls instead.
            return (0);
        }



        /// <summary>
        /// Same layout and steps as the event overload, for MCX SE FAO profile records. FTCode,
        /// IdentifierOfTheUnderlying, MCXSEContractExpiry and MCXSEStrikePrice are swapped in each
        /// record before marshalling.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOCntrlBCastReqMsg f_stInfoFeedMCXSEFAOCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            IntPtr l_ptrAdd;
            int l_iLoop;
            int l_iSize;
            byte[] l_arrbtTemp = new byte[4];
            byte[] l_btMsgTag = new byte[2];
            // The buffer length comes from the header's MsgLength while it is still in host order.
            byte[] l_btMsgBuffer = new byte[f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int l_iNoOfRecords;

            // The count is saved in host order because the field is swapped after the per-record
            // loop.
            l_iNoOfRecords = f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.NoOfRecords;
            this.ConvertHostMsgToNetworkMsg(ref f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.MessageTag);

            // Swapping in place changes the records in the caller's array as well, so they are in
            // network order once this returns.
            for (l_iLoop = 0; l_iLoop < f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.NoOfRecords; l_iLoop++)
            {
                f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.MCXSEFAOProfileReq[l_iLoop].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.MCXSEFAOProfileReq[l_iLoop].FTCode);
                f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.MCXSEFAOProfileReq[l_iLoop].IdentifierOfTheUnderlying = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.MCXSEFAOProfileReq[l_iLoop].IdentifierOfTheUnderlying);
                f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.MCXSEFAOProfileReq[l_iLoop].MCXSEContractExpiry = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.MCXSEFAOProfileReq[l_iLoop].MCXSEContractExpiry);
                f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.MCXSEFAOProfileReq[l_iLoop].MCXSEStrikePrice = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.MCXSEFAOProfileReq[l_iLoop].MCXSEStrikePrice);
            }


            // Swapped only after the loop that uses it as a bound.
            f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.NoOfRecords);

            l_iSize = Marshal.SizeOf(f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader);
            l_ptrAdd = Marshal.AllocCoTaskMem(l_iSize);
            Marshal.StructureToPtr(f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader, (IntPtr)l_ptrAdd, true);
            Marshal.Copy((IntPtr)l_ptrAdd, l_btMsgBuffer, 0, l_iSize);
            l_btMsgTag = BitConverter.GetBytes(f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.MessageTag);
            // The tag sits immediately after the marshalled header.
            Buffer.BlockCopy(l_btMsgTag, 0, l_btMsgBuffer, Marshal.SizeOf(f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader), l_btMsgTag.Length);
            l_arrbtTemp = BitConverter.GetBytes(f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.NoOfRecords);
            // The count follows the tag at header size + 2.
            Buffer.BlockCopy(l_arrbtTemp, 0, l_btMsgBuffer, Marshal.SizeOf(f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, l_arrbtTemp.Length);
            Marshal.FreeCoTaskMem((IntPtr)l_ptrAdd);
            // Uses the saved host-order count, because the field now holds swapped bytes.
            for (l_iLoop = 0; l_iLoop < l_iNoOfRecords; l_iLoop++)
            {

                l_iSize = Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq());
                l_ptrAdd = Marshal.AllocCoTaskMem(l_iSize);
                byte[] l_btDataBuffer = new byte[Marshal.SizeOf(f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.MCXSEFAOProfileReq[l_iLoop])];
                Marshal.StructureToPtr(f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.MCXSEFAOProfileReq[l_iLoop], (IntPtr)l_ptrAdd, true);
                Marshal.Copy((IntPtr)l_ptrAdd, l_btDataBuffer, 0, Marshal.SizeOf(f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.MCXSEFAOProfileReq[l_iLoop]));
                Marshal.FreeCoTaskMem((IntPtr)l_ptrAdd);
                // Each record slot begins at header size + 6 + index × record size, so records are
                // packed back to back with no gaps.
                Buffer.BlockCopy(l_btDataBuffer, 0, l_btMsgBuffer, Marshal.SizeOf(f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + l_iLoop * Marshal.SizeOf(f_stInfoFeedMCXSEFAOCntrlBCastReqMsg.MCXSEFAOProfileReq[l_iLoop]), l_btDataBuffer.Length);
            }
            // Copies the full scratch buffer, including any zero tail, into the caller's array.
            Buffer.BlockCopy(l_btMsgBuffer, 0, f_btMessage, 0, l_btMsgBuffer.Length);
            return (0);
        }


         /// <summary>
         /// Same layout as the FAO overload, for MCX SE IRD profile records, with the same four
         /// record fields swapped.
         /// </summary>
         public Int16 ConvertHostMsgToNetworkMsg(TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDCntrlBCastReqMsg f_stInfoFeedMCXSEIRDCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            IntPtr l_ptrAdd;
            int l_iLoop;
            int l_iSize;
            byte[] l_arrbtTemp = new byte[4];
            byte[] l_btMsgTag = new byte[2];
            // MsgLength is read before the header conversion, so the buffer has the host-order
            // length.
            byte[] l_btMsgBuffer = new byte[f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int l_iNoOfRecords;

            // Host-order count for the marshalling loop, taken before the field is swapped.
            l_iNoOfRecords = f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.NoOfRecords;
            this.ConvertHostMsgToNetworkMsg(ref f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.MessageTag);

            // Bound by NoOfRecords while it is still in host order; each record's FTCode,
            // underlying identifier, expiry and strike price are swapped in the shared array.
            for (l_iLoop = 0; l_iLoop < f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.NoOfRecords; l_iLoop++)
            {
                f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.MCXSEIRDProfileReq[l_iLoop].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.MCXSEIRDProfileReq[l_iLoop].FTCode);
                f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.MCXSEIRDProfileReq[l_iLoop].IdentifierOfTheUnderlying = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.MCXSEIRDProfileReq[l_iLoop].IdentifierOfTheUnderlying);
                f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.MCXSEIRDProfileReq[l_iLoop].MCXSEContractExpiry = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.MCXSEIRDProfileReq[l_iLoop].MCXSEContractExpiry);
                f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.MCXSEIRDProfileReq[l_iLoop].MCXSEStrikePrice = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.MCXSEIRDProfileReq[l_iLoop].MCXSEStrikePrice);
            }


            // Swapping the count here, after the loop, keeps the loop bound above correct.
            f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.NoOfRecords);

            l_iSize = Marshal.SizeOf(f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.InfoFeedMsgHeader);
            l_ptrAdd = Marshal.AllocCoTaskMem(l_iSize);
            Marshal.StructureToPtr(f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.InfoFeedMsgHeader, (IntPtr)l_ptrAdd, true);
            // The header bytes fill the start of the buffer, up to its marshalled size.
            Marshal.Copy((IntPtr)l_ptrAdd, l_btMsgBuffer, 0, l_iSize);
            l_btMsgTag = BitConverter.GetBytes(f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(l_btMsgTag, 0, l_btMsgBuffer, Marshal.SizeOf(f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.InfoFeedMsgHeader), l_btMsgTag.Length);
            l_arrbtTemp = BitConverter.GetBytes(f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.NoOfRecords);
            // The 4 count bytes follow the 2 tag bytes.
            Buffer.BlockCopy(l_arrbtTemp, 0, l_btMsgBuffer, Marshal.SizeOf(f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, l_arrbtTemp.Length);
            Marshal.FreeCoTaskMem((IntPtr)l_ptrAdd);
            // Marshals each record into its slot, using the saved count.
            for (l_iLoop = 0; l_iLoop < l_iNoOfRecords; l_iLoop++)
            {

                l_iSize = Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDProfileReq());
                l_ptrAdd = Marshal.AllocCoTaskMem(l_iSize);
                byte[] l_btDataBuffer = new byte[Marshal.SizeOf(f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.MCXSEIRDProfileReq[l_iLoop])];
                Marshal.StructureToPtr(f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.MCXSEIRDProfileReq[l_iLoop], (IntPtr)l_ptrAdd, true);
                Marshal.Copy((IntPtr)l_ptrAdd, l_btDataBuffer, 0, Marshal.SizeOf(f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.MCXSEIRDProfileReq[l_iLoop]));
                Marshal.FreeCoTaskMem((IntPtr)l_ptrAdd);
                // Example: record 0 starts right after the 6 bytes of tag and count, and each
                // later record starts one record size further on.
                Buffer.BlockCopy(l_btDataBuffer, 0, l_btMsgBuffer, Marshal.SizeOf(f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + l_iLoop * Marshal.SizeOf(f_stInfoFeedMCXSEIRDCntrlBCastReqMsg.MCXSEIRDProfileReq[l_iLoop]), l_btDataBuffer.Length);
            }
            // The destination must be at least MsgLength bytes long, or this copy throws.
            Buffer.BlockCopy(l_btMsgBuffer, 0, f_btMessage, 0, l_btMsgBuffer.Length);
            return (0);
        }


         /// <summary>
         /// Same layout as the other MCX SE overloads, for DERV profile records. FTCode,
         /// UnderlyingUniqueIdentifier, ExpiryDate and StrikePrice are swapped in each record.
         /// </summary>
         public Int16 ConvertHostMsgToNetworkMsg(TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVCntrlBCastReqMsg f_stInfoFeedMCXSEDERCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            IntPtr l_ptrAdd;
            int l_iLoop;
            int l_iSize;
            byte[] l_arrbtTemp = new byte[4];
            byte[] l_btMsgTag = new byte[2];
            // The buffer length comes from the host-order MsgLength.
            byte[] l_btMsgBuffer = new byte[f_stInfoFeedMCXSEDERCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int l_iNoOfRecords;

            // The count is saved before the field is swapped below.
            l_iNoOfRecords = f_stInfoFeedMCXSEDERCntrlBCastReqMsg.NoOfRecords;
            this.ConvertHostMsgToNetworkMsg(ref f_stInfoFeedMCXSEDERCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedMCXSEDERCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEDERCntrlBCastReqMsg.MessageTag);

            // Uses the unswapped count as the bound and swaps the record fields in the shared
            // array.
            for (l_iLoop = 0; l_iLoop < f_stInfoFeedMCXSEDERCntrlBCastReqMsg.NoOfRecords; l_iLoop++)
            {
                f_stInfoFeedMCXSEDERCntrlBCastReqMsg.MCXSEDERVProfileReq[l_iLoop].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEDERCntrlBCastReqMsg.MCXSEDERVProfileReq[l_iLoop].FTCode);
                f_stInfoFeedMCXSEDERCntrlBCastReqMsg.MCXSEDERVProfileReq[l_iLoop].UnderlyingUniqueIdentifier = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEDERCntrlBCastReqMsg.MCXSEDERVProfileReq[l_iLoop].UnderlyingUniqueIdentifier);
                f_stInfoFeedMCXSEDERCntrlBCastReqMsg.MCXSEDERVProfileReq[l_iLoop].ExpiryDate = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEDERCntrlBCastReqMsg.MCXSEDERVProfileReq[l_iLoop].ExpiryDate);
                f_stInfoFeedMCXSEDERCntrlBCastReqMsg.MCXSEDERVProfileReq[l_iLoop].StrikePrice = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEDERCntrlBCastReqMsg.MCXSEDERVProfileReq[l_iLoop].StrikePrice);
            }


            // Swapped after the loop for the same reason as in the other overloads.
            f_stInfoFeedMCXSEDERCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEDERCntrlBCastReqMsg.NoOfRecords);

            l_iSize = Marshal.SizeOf(f_stInfoFeedMCXSEDERCntrlBCastReqMsg.InfoFeedMsgHeader);
            l_ptrAdd = Marshal.AllocCoTaskMem(l_iSize);
            Marshal.StructureToPtr(f_stInfoFeedMCXSEDERCntrlBCastReqMsg.InfoFeedMsgHeader, (IntPtr)l_ptrAdd, true);
            Marshal.Copy((IntPtr)l_ptrAdd, l_btMsgBuffer, 0, l_iSize);
            l_btMsgTag = BitConverter.GetBytes(f_stInfoFeedMCXSEDERCntrlBCastReqMsg.MessageTag);
            // The tag is placed right after the header.
            Buffer.BlockCopy(l_btMsgTag, 0, l_btMsgBuffer, Marshal.SizeOf(f_stInfoFeedMCXSEDERCntrlBCastReqMsg.InfoFeedMsgHeader), l_btMsgTag.Length);
            l_arrbtTemp = BitConverter.GetBytes(f_stInfoFeedMCXSEDERCntrlBCastReqMsg.NoOfRecords);
            // The count is placed 2 bytes past the header.
            Buffer.BlockCopy(l_arrbtTemp, 0, l_btMsgBuffer, Marshal.SizeOf(f_stInfoFeedMCXSEDERCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, l_arrbtTemp.Length);
            Marshal.FreeCoTaskMem((IntPtr)l_ptrAdd);
            // Loops over the saved host-order count.
            for (l_iLoop = 0; l_iLoop < l_iNoOfRecords; l_iLoop++)
            {

                l_iSize = Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq());
                l_ptrAdd = Marshal.AllocCoTaskMem(l_iSize);
                // The temporary array and the copy length both use the size of the DERV record
                // being written.
                byte[] l_btDataBuffer = new byte[Marshal.SizeOf(f_stInfoFeedMCXSEDERCntrlBCastReqMsg.MCXSEDERVProfileReq[l_iLoop])];
                Marshal.StructureToPtr(f_stInfoFeedMCXSEDERCntrlBCastReqMsg.MCXSEDERVProfileReq[l_iLoop], (IntPtr)l_ptrAdd, true);
                Marshal.Copy((IntPtr)l_ptrAdd, l_btDataBuffer, 0, Marshal.SizeOf(f_stInfoFeedMCXSEDERCntrlBCastReqMsg.MCXSEDERVProfileReq[l_iLoop]));
                Marshal.FreeCoTaskMem((IntPtr)l_ptrAdd);
                // The slot offset is computed from the DERV record's own marshalled size.
                Buffer.BlockCopy(l_btDataBuffer, 0, l_btMsgBuffer, Marshal.SizeOf(f_stInfoFeedMCXSEDERCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + l_iLoop * Marshal.SizeOf(f_stInfoFeedMCXSEDERCntrlBCastReqMsg.MCXSEDERVProfileReq[l_iLoop]), l_btDataBuffer.Length);
            }
            // Hands back the full MsgLength bytes.
            Buffer.BlockCopy(l_btMsgBuffer, 0, f_btMessage, 0, l_btMsgBuffer.Length);
            return (0);
        }

        /// <summary>
        /// Same layout as the other overloads, for money market profile records. Only FTCode is
        /// swapped in each record; any other record fields are marshalled as they stand.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(tagInfoFeedMoneyMarketsCntrlBCastReqMsg f_stInfoFeedMoneyMarketsCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            IntPtr l_ptrAdd;
            int l_iLoop;
            int l_iSize;
            byte[] l_arrbtTemp = new byte[4];
            byte[] l_btMsgTag = new byte[2];
            // Sized from the host-order MsgLength, before the header overload swaps it.
            byte[] l_btMsgBuffer = new byte[f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int l_iNoOfRecords;

            // The host-order count is kept for the marshalling loop below.
            l_iNoOfRecords = f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.NoOfRecords;
            this.ConvertHostMsgToNetworkMsg(ref f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.MessageTag);

            // The bound is still in host order here; FTCode is swapped in the shared record array.
            for (l_iLoop = 0; l_iLoop < f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.NoOfRecords; l_iLoop++)
            {
                f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.MoneyMarketsProfileReq[l_iLoop].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.MoneyMarketsProfileReq[l_iLoop].FTCode);
            }
            // Swapped after the loop that depends on it.
            f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.NoOfRecords);

            l_iSize = Marshal.SizeOf(f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.InfoFeedMsgHeader);
            l_ptrAdd = Marshal.AllocCoTaskMem(l_iSize);
            Marshal.StructureToPtr(f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.InfoFeedMsgHeader, (IntPtr)l_ptrAdd, true);
            // The header occupies the buffer from offset 0.
            Marshal.Copy((IntPtr)l_ptrAdd, l_btMsgBuffer, 0, l_iSize);
            l_btMsgTag = BitConverter.GetBytes(f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(l_btMsgTag, 0, l_btMsgBuffer, Marshal.SizeOf(f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.InfoFeedMsgHeader), l_btMsgTag.Length);
            l_arrbtTemp = BitConverter.GetBytes(f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.NoOfRecords);
            // Writes the count after the 2-byte tag, so records start 6 bytes past the header.
            Buffer.BlockCopy(l_arrbtTemp, 0, l_btMsgBuffer, Marshal.SizeOf(f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, l_arrbtTemp.Length);
            Marshal.FreeCoTaskMem((IntPtr)l_ptrAdd);
            // Uses the saved count, since the field is now in wire order.
            for (l_iLoop = 0; l_iLoop < l_iNoOfRecords; l_iLoop++)
            {
                l_iSize = Marshal.SizeOf(new tagInfoFeedMoneyMarketsProfileReq());
                l_ptrAdd = Marshal.AllocCoTaskMem(l_iSize);
                byte[] l_btDataBuffer = new byte[Marshal.SizeOf(f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.MoneyMarketsProfileReq[l_iLoop])];
                Marshal.StructureToPtr(f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.MoneyMarketsProfileReq[l_iLoop], (IntPtr)l_ptrAdd, true);
                Marshal.Copy((IntPtr)l_ptrAdd, l_btDataBuffer, 0, Marshal.SizeOf(f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.MoneyMarketsProfileReq[l_iLoop]));
                Marshal.FreeCoTaskMem((IntPtr)l_ptrAdd);
                // Record i begins at header size + 6 + i × record size.
                Buffer.BlockCopy(l_btDataBuffer, 0, l_btMsgBuffer, Marshal.SizeOf(f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + l_iLoop * Marshal.SizeOf(f_stInfoFeedMoneyMarketsCntrlBCastReqMsg.MoneyMarketsProfileReq[l_iLoop]), l_btDataBuffer.Length);
            }
            // Copies the full buffer, including any zero padding, into the caller's array; the
            // method then returns 0.
            Buffer.BlockCopy(l_btMsgBuffer, 0, f_btMessage, 0, l_btMsgBuffer.Length);
            return (0);
        }

        #endregion

    }
}
