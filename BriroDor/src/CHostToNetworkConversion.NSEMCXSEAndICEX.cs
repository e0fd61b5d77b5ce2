/*
 * Serialises six kinds of control broadcast request into a caller-supplied byte array, one
 * overload per message type. Every overload uses the same layout: the marshalled header, a 2-byte
 * message tag, a 4-byte record count, then the profile records back to back. Each overload swaps
 * the numeric fields it knows about to network order with IPAddress.HostToNetworkOrder and passes
 * the header by reference to the header overload. It then marshals the header and records through
 * short-lived CoTaskMem blocks into a scratch array sized by MsgLength, and copies that array to
 * the front of the output. MsgLength and the record count are read before any swapping.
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
        /// Builds the ICEX request, swapping FTCode, ExpiryDate and StrikePrice of each record. The
        /// result is written into the existing f_btMessage array, which is never replaced despite
        /// being passed by ref. The caller must therefore supply an array at least MsgLength bytes
        /// long, or the final copy throws ArgumentException. The method returns 0 whenever it
        /// finishes; any failure comes out as an exception from the marshalling or copy calls.
        /// </summary>
        public  short ConvertHostMsgToNetworkMsg( TickerPlant_ICEX.tagInfoFeedICEXCntrlBCastReqMsg 
                        f_stInfoFeedICEXCntrlBCastReqMsg,  ref byte[] f_btMessage)
        {
            byte[] OneByteArray  = new byte[4];
            byte[] TwoByteArray = new byte[2];
            // MsgLength sets the full output size, so it must be at least header size + 6 +
            // NoOfRecords × record size. A shortfall makes one of the copies below throw, and any
            // surplus stays zero and is still copied out.
            byte[] tempBuffer = new byte[f_stInfoFeedICEXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Saved now because NoOfRecords is swapped further down and the record loop needs the
            // host-order count; on a little-endian host a count of 2 would become 0x02000000, that
            // is 33554432.
            int length = f_stInfoFeedICEXCntrlBCastReqMsg.NoOfRecords;
            // The header goes by reference so that whatever the header overload changes in it is
            // what gets marshalled below; MsgLength has already been read above.
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedICEXCntrlBCastReqMsg.InfoFeedMsgHeader);              
            // Swapped as a value and later turned into bytes with BitConverter.GetBytes, which
            // emits host byte order; on a little-endian host the two steps together put the tag's
            // bytes into the output in big-endian order.
            f_stInfoFeedICEXCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(
                                                            f_stInfoFeedICEXCntrlBCastReqMsg.MessageTag);
            // This loop still sees NoOfRecords in host order because the count is swapped only
            // after it; the record array must hold at least that many entries or indexing throws
            // IndexOutOfRangeException.
            for (int i = 0; i < f_stInfoFeedICEXCntrlBCastReqMsg.NoOfRecords; ++ i)
            {
                f_stInfoFeedICEXCntrlBCastReqMsg.ICEXProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(
                                                    f_stInfoFeedICEXCntrlBCastReqMsg.ICEXProfileReq[i].FTCode);
                f_stInfoFeedICEXCntrlBCastReqMsg.ICEXProfileReq[i].ExpiryDate = IPAddress.HostToNetworkOrder(
                                                    f_stInfoFeedICEXCntrlBCastReqMsg.ICEXProfileReq[i].ExpiryDate);
                f_stInfoFeedICEXCntrlBCastReqMsg.ICEXProfileReq[i].StrikePrice = IPAddress.HostToNetworkOrder(
                                                    f_stInfoFeedICEXCntrlBCastReqMsg.ICEXProfileReq[i].StrikePrice);
            }            
            // Swapped last among the fields, after both uses that need the plain count are
            // settled: the loop above and the copy held in length.
            f_stInfoFeedICEXCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedICEXCntrlBCastReqMsg.NoOfRecords);
            
            // The header is marshalled to native memory using its declared layout, and those bytes
            // are then copied to offset 0 of the scratch buffer.
            IntPtr paramInfoBuffer = Marshal.AllocCoTaskMem(
                Marshal.SizeOf(f_stInfoFeedICEXCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedICEXCntrlBCastReqMsg.InfoFeedMsgHeader ,
                                                       paramInfoBuffer, true);                       
            Marshal.Copy(paramInfoBuffer, tempBuffer, 0,
                           Marshal.SizeOf(f_stInfoFeedICEXCntrlBCastReqMsg.InfoFeedMsgHeader));
            // The tag lands right after the header; the fixed offsets +2 and +4 used below assume
            // GetBytes yields 2 bytes here and 4 for the count.
            TwoByteArray = BitConverter.GetBytes(f_stInfoFeedICEXCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(TwoByteArray, 0, tempBuffer,
                            Marshal.SizeOf(f_stInfoFeedICEXCntrlBCastReqMsg.InfoFeedMsgHeader), TwoByteArray.Length);

            // The count sits at header size + 2, so records begin at header size + 6.
            OneByteArray = BitConverter.GetBytes(f_stInfoFeedICEXCntrlBCastReqMsg.NoOfRecords);    
            Buffer.BlockCopy(OneByteArray, 0, tempBuffer, Marshal.SizeOf(f_stInfoFeedICEXCntrlBCastReqMsg.InfoFeedMsgHeader) 
                                + 2, OneByteArray.Length);
                      
            // free the native memory
            Marshal.FreeCoTaskMem(paramInfoBuffer);
            // Taken from a default instance; it is the same type as every array element, so it
            // equals the per-element SizeOf used for the bytes array and the offsets below.
            int messageSize = Marshal.SizeOf(new TickerPlant_ICEX.tagInfoFeedICEXProfileReq());
            // Bounded by the saved host-order count, not by the now swapped NoOfRecords field.
            for (int index = 0; index < length; ++index)
            {
                paramInfoBuffer = Marshal.AllocCoTaskMem(messageSize);
                byte[] bytes = new byte[Marshal.SizeOf(f_stInfoFeedICEXCntrlBCastReqMsg.ICEXProfileReq[index])];
                Marshal.StructureToPtr(f_stInfoFeedICEXCntrlBCastReqMsg.ICEXProfileReq[index], paramInfoBuffer, true);
                Marshal.Copy(paramInfoBuffer, bytes, 0, Marshal.SizeOf(f_stInfoFeedICEXCntrlBCastReqMsg.ICEXProfileReq[index]));
                Marshal.FreeCoTaskMem(paramInfoBuffer);
                // Record i goes to header size + 6 + i × record size; for example, with a 16-byte
                // header and 12-byte records, record 2 starts at 16 + 6 + 24 = 46.
                Buffer.BlockCopy(bytes, 0, tempBuffer, Marshal.SizeOf(f_stInfoFeedICEXCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + index * Marshal.SizeOf(f_stInfoFeedICEXCntrlBCastReqMsg.ICEXProfileReq[index]), bytes.Length);
            }

            // Copies all MsgLength bytes, zero padding included, to the start of the caller's
            // array; bytes past that point are left as they were.
            Buffer.BlockCopy(tempBuffer, 0, f_btMessage, 0, tempBuffer.Length);
            return 0;
        }
        /// <summary>
        /// Builds the NSE equity request with the same layout and steps as the ICEX overload, but
        /// each record has only FTCode swapped; any other record field is marshalled exactly as
        /// held in host memory.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_NSE.tagInfoFeedNSEEQCntrlBCastReqMsg f_stInfoFeedNSEEQCntrlBCastReqMsg,
                                                                                 ref byte[] f_btMessage )
        {
            byte[] OneByteArray = new byte[4];
            byte[] TwoByteArray = new byte[2];
            // Sized before the header overload runs, from MsgLength as it stood on entry.
            byte[] tempBuffer = new byte[f_stInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Host-order count kept for the marshalling loop, which runs after NoOfRecords has
            // been swapped.
            int length = f_stInfoFeedNSEEQCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedNSEEQCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(
                                                            f_stInfoFeedNSEEQCntrlBCastReqMsg.MessageTag);
            // Without braces only the FTCode assignment belongs to the loop, so a further field
            // swap added here would need them.
            for (int i = 0; i < f_stInfoFeedNSEEQCntrlBCastReqMsg.NoOfRecords; ++i)
                    f_stInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(
                                                    f_stInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[i].FTCode);

            // From here on NoOfRecords holds the swapped value that GetBytes writes at header size
            // + 2.
            f_stInfoFeedNSEEQCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedNSEEQCntrlBCastReqMsg.NoOfRecords);

            IntPtr paramInfoBuffer = Marshal.AllocCoTaskMem(
                Marshal.SizeOf(f_stInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader,
                                                       paramInfoBuffer, true);                       
            Marshal.Copy(paramInfoBuffer, tempBuffer, 0,
                           Marshal.SizeOf(f_stInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader));
            // The 2-byte tag follows the header directly.
            TwoByteArray = BitConverter.GetBytes(f_stInfoFeedNSEEQCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(TwoByteArray, 0, tempBuffer,
                Marshal.SizeOf(f_stInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader), TwoByteArray.Length);

            OneByteArray = BitConverter.GetBytes(f_stInfoFeedNSEEQCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(OneByteArray, 0, tempBuffer, Marshal.SizeOf(f_stInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader)
                                            + 2, OneByteArray.Length);

            // free the native memory
            Marshal.FreeCoTaskMem(paramInfoBuffer);
            // Every NSEEQProfileReq element marshals to this many bytes, which is also the stride
            // between records in the output.
            int messageSize = Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEEQProfileReq());
            for (int index = 0; index < length; ++index)
            {
                paramInfoBuffer = Marshal.AllocCoTaskMem(messageSize);
                byte[] bytes = new byte[Marshal.SizeOf(f_stInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[index])];
                Marshal.StructureToPtr(f_stInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[index], paramInfoBuffer, true);
                Marshal.Copy(paramInfoBuffer, bytes, 0, Marshal.SizeOf(f_stInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[index]));
                Marshal.FreeCoTaskMem(paramInfoBuffer);
                // Example trace with a 20-byte header and 8-byte records: index 0 lands at 26,
                // index 1 at 34, index 2 at 42.
                Buffer.BlockCopy(bytes, 0, tempBuffer, Marshal.SizeOf(f_stInfoFeedNSEEQCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + index * Marshal.SizeOf(f_stInfoFeedNSEEQCntrlBCastReqMsg.NSEEQProfileReq[index]), bytes.Length);
            }

            // Throws ArgumentException if f_btMessage is shorter than MsgLength.
            Buffer.BlockCopy(tempBuffer, 0, f_btMessage, 0, tempBuffer.Length);

            return 0;
        }
        /// <summary>
        /// Builds the MCX SE equity request, swapping FTCode and MarketType of each record; the
        /// rest of the flow matches the overloads above.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_MCX_SE.tagInfoFeedMCXSEEQCntrlBCastReqMsg f_stInfoFeedMCXSEEQCntrlBCastReqMsg,
                                                                                 ref byte[] f_btMessage )
        {
            byte[] OneByteArray = new byte[4];
            byte[] TwoByteArray = new byte[2];
            byte[] tempBuffer = new byte[f_stInfoFeedMCXSEEQCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int length = f_stInfoFeedMCXSEEQCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedMCXSEEQCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedMCXSEEQCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(
                                                            f_stInfoFeedMCXSEEQCntrlBCastReqMsg.MessageTag);
            // Both swapped fields must be handled here, before the records are marshalled; a swap
            // made after the marshalling loop would not reach the output bytes.
            for (int i = 0; i < f_stInfoFeedMCXSEEQCntrlBCastReqMsg.NoOfRecords; ++i)
            {
                f_stInfoFeedMCXSEEQCntrlBCastReqMsg.MCXSEEQProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(
                                                    f_stInfoFeedMCXSEEQCntrlBCastReqMsg.MCXSEEQProfileReq[i].FTCode);
                f_stInfoFeedMCXSEEQCntrlBCastReqMsg.MCXSEEQProfileReq[i].MarketType = IPAddress.HostToNetworkOrder(
                                        f_stInfoFeedMCXSEEQCntrlBCastReqMsg.MCXSEEQProfileReq[i].MarketType);
            }

            // Swapped after the loop above, which relied on the host-order value as its bound.
            f_stInfoFeedMCXSEEQCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEEQCntrlBCastReqMsg.NoOfRecords);

            IntPtr paramInfoBuffer = Marshal.AllocCoTaskMem(
                Marshal.SizeOf(f_stInfoFeedMCXSEEQCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedMCXSEEQCntrlBCastReqMsg.InfoFeedMsgHeader,
                                                       paramInfoBuffer, true);
            Marshal.Copy(paramInfoBuffer, tempBuffer, 0,
                           Marshal.SizeOf(f_stInfoFeedMCXSEEQCntrlBCastReqMsg.InfoFeedMsgHeader));
            TwoByteArray = BitConverter.GetBytes(f_stInfoFeedMCXSEEQCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(TwoByteArray, 0, tempBuffer,
                Marshal.SizeOf(f_stInfoFeedMCXSEEQCntrlBCastReqMsg.InfoFeedMsgHeader), TwoByteArray.Length);

            OneByteArray = BitConverter.GetBytes(f_stInfoFeedMCXSEEQCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(OneByteArray, 0, tempBuffer, Marshal.SizeOf(f_stInfoFeedMCXSEEQCntrlBCastReqMsg.InfoFeedMsgHeader)
                                            + 2, OneByteArray.Length);

            // free the native memory
            Marshal.FreeCoTaskMem(paramInfoBuffer);
            // Stride for the records that follow the 6 bytes of tag and count.
            int messageSize = Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEEQProfileReq());
            // With a count of 0 this loop does nothing, and the output holds just the header, the
            // tag and a zero count, followed by whatever zero padding MsgLength leaves.
            for (int index = 0; index < length; ++index)
            {
                paramInfoBuffer = Marshal.AllocCoTaskMem(messageSize);
                byte[] bytes = new byte[Marshal.SizeOf(f_stInfoFeedMCXSEEQCntrlBCastReqMsg.MCXSEEQProfileReq[index])];
                Marshal.StructureToPtr(f_stInfoFeedMCXSEEQCntrlBCastReqMsg.MCXSEEQProfileReq[index], paramInfoBuffer, true);
                Marshal.Copy(paramInfoBuffer, bytes, 0, Marshal.SizeOf(f_stInfoFeedMCXSEEQCntrlBCastReqMsg.MCXSEEQProfileReq[index]));
                Marshal.FreeCoTaskMem(paramInfoBuffer);
                Buffer.BlockCopy(bytes, 0, tempBuffer, Marshal.SizeOf(f_stInfoFeedMCXSEEQCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + index * Marshal.SizeOf(f_stInfoFeedMCXSEEQCntrlBCastReqMsg.MCXSEEQProfileReq[index]), bytes.Length);
            }

            // The output receives exactly MsgLength bytes starting at index 0.
            Buffer.BlockCopy(tempBuffer, 0, f_btMessage, 0, tempBuffer.Length);

            return 0;
        }

        /// <summary>
        /// Builds the MCX SE debt request, swapping FTCode and UniqueInstrumentIdentifier of each
        /// record before marshalling.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_MCX_SE.tagInfoFeedMCXSEDEBTCntrlBCastReqMsg f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg,
                                                                                 ref byte[] f_btMessage)
        {
            byte[] OneByteArray = new byte[4];
            byte[] TwoByteArray = new byte[2];
            // If MsgLength is 0 this buffer is empty and the header copy below throws.
            byte[] tempBuffer = new byte[f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int length = f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(
                                                            f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.MessageTag);
            for (int i = 0; i < f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.NoOfRecords; ++i)
            {
                f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(
                                                    f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq[i].FTCode);
                // Converted alongside FTCode inside the same loop, so both are in network order
                // before the record is marshalled.
                f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq[i].UniqueInstrumentIdentifier = IPAddress.HostToNetworkOrder(
                                        f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq[i].UniqueInstrumentIdentifier);
            }

            // The swapped count is what gets serialised; the saved length keeps driving the loop
            // below.
            f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.NoOfRecords);

            IntPtr paramInfoBuffer = Marshal.AllocCoTaskMem(
                Marshal.SizeOf(f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader,
                                                       paramInfoBuffer, true);
            Marshal.Copy(paramInfoBuffer, tempBuffer, 0,
                           Marshal.SizeOf(f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader));
            TwoByteArray = BitConverter.GetBytes(f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(TwoByteArray, 0, tempBuffer,
                Marshal.SizeOf(f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader), TwoByteArray.Length);

            // Count bytes at header size + 2 fill the four bytes up to where record 0 starts.
            OneByteArray = BitConverter.GetBytes(f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(OneByteArray, 0, tempBuffer, Marshal.SizeOf(f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader)
                                            + 2, OneByteArray.Length);

            // free the native memory
            Marshal.FreeCoTaskMem(paramInfoBuffer);
            // Size of one debt record, used for the native block and as the output stride.
            int messageSize = Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEDEBTProfileReq());
            for (int index = 0; index < length; ++index)
            {
                paramInfoBuffer = Marshal.AllocCoTaskMem(messageSize);
                byte[] bytes = new byte[Marshal.SizeOf(f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq[index])];
                Marshal.StructureToPtr(f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq[index], paramInfoBuffer, true);
                Marshal.Copy(paramInfoBuffer, bytes, 0, Marshal.SizeOf(f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq[index]));
                Marshal.FreeCoTaskMem(paramInfoBuffer);
                // Each record is copied through its own native block, which is freed before the
                // next allocation, so only one block is held at a time.
                Buffer.BlockCopy(bytes, 0, tempBuffer, Marshal.SizeOf(f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + index * Marshal.SizeOf(f_stInfoFeedMCXSEDEBTCntrlBCastReqMsg.MCXSEDEBTProfileReq[index]), bytes.Length);
            }

            // Final copy of the assembled message into the caller's array.
            Buffer.BlockCopy(tempBuffer, 0, f_btMessage, 0, tempBuffer.Length);

            return 0;
        }



        /// <summary>
        /// Builds the NSE F&amp;O request, swapping FTCode, ExpiryDate and StrikePrice of each
        /// record, the same fields as the ICEX overload, with an otherwise identical flow.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_NSE.tagInfoFeedNSEFAOCntrlBCastReqMsg f_stInfoFeedNSEFAOCntrlBCastReqMsg,
                                                                                 ref byte[] f_btMessage)
        {
            byte[] OneByteArray = new byte[4];
            byte[] TwoByteArray = new byte[2];
            byte[] tempBuffer = new byte[f_stInfoFeedNSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int length = f_stInfoFeedNSEFAOCntrlBCastReqMsg.NoOfRecords;
            // Header handed over by reference before any marshalling, so the marshalled bytes
            // reflect its state after that call.
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedNSEFAOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(
                                                            f_stInfoFeedNSEFAOCntrlBCastReqMsg.MessageTag);
            // Loop bound read before the count swap below, so it is the real record count.
            for (int i = 0; i < f_stInfoFeedNSEFAOCntrlBCastReqMsg.NoOfRecords; ++i)
            {
                f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(
                                                    f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].FTCode);
                f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].ExpiryDate = IPAddress.HostToNetworkOrder(
                                                    f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].ExpiryDate);
                f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].StrikePrice = IPAddress.HostToNetworkOrder(
                                                    f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].StrikePrice);
            }

            // The count is swapped only after the per-record swaps that depend on it.
            f_stInfoFeedNSEFAOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedNSEFAOCntrlBCastReqMsg.NoOfRecords);

            IntPtr paramInfoBuffer = Marshal.AllocCoTaskMem(
                Marshal.SizeOf(f_stInfoFeedNSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedNSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader,
                                                       paramInfoBuffer, true);
            Marshal.Copy(paramInfoBuffer, tempBuffer, 0,
                           Marshal.SizeOf(f_stInfoFeedNSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            TwoByteArray = BitConverter.GetBytes(f_stInfoFeedNSEFAOCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(TwoByteArray, 0, tempBuffer,
                Marshal.SizeOf(f_stInfoFeedNSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader), TwoByteArray.Length);

            OneByteArray = BitConverter.GetBytes(f_stInfoFeedNSEFAOCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(OneByteArray, 0, tempBuffer, Marshal.SizeOf(f_stInfoFeedNSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader)
                                            + 2, OneByteArray.Length);

            // free the native memory
            Marshal.FreeCoTaskMem(paramInfoBuffer);
            // Record size for the F&O profile type, used both for the native allocation and the
            // per-record offset.
            int messageSize = Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEFAOProfileReq());
            for (int index = 0; index < length; ++index)
            {
                paramInfoBuffer = Marshal.AllocCoTaskMem(messageSize);
                byte[] bytes = new byte[Marshal.SizeOf(f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[index])];
                Marshal.StructureToPtr(f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[index], paramInfoBuffer, true);
                Marshal.Copy(paramInfoBuffer, bytes, 0, Marshal.SizeOf(f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[index]));
                Marshal.FreeCoTaskMem(paramInfoBuffer);
                // Offset is header size + 2 for the tag + 4 for the count + index × record size.
                Buffer.BlockCopy(bytes, 0, tempBuffer, Marshal.SizeOf(f_stInfoFeedNSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + index * Marshal.SizeOf(f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[index]), bytes.Length);
            }

            // Copies the whole scratch buffer; the output must be at least MsgLength bytes.
            Buffer.BlockCopy(tempBuffer, 0, f_btMessage, 0, tempBuffer.Length);

            return 0;
        }
        /// <summary>
        /// Builds the NSE F&amp;O spread request, whose records carry two numbered sets of fields;
        /// all six are swapped per record before marshalling.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_NSE.tagInfoFeedNSEFAOSpreadCntrlBCastReqMsg f_stInfoFeedNSEFAOCntrlBCastReqMsg,
                                                                                 ref byte[] f_btMessage)
        {
            byte[] OneByteArray = new byte[4];
            byte[] TwoByteArray = new byte[2];
            byte[] tempBuffer = new byte[f_stInfoFeedNSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int length = f_stInfoFeedNSEFAOCntrlBCastReqMsg.NoOfRecords;
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedNSEFAOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(
                                                            f_stInfoFeedNSEFAOCntrlBCastReqMsg.MessageTag);
            // Both the suffix-1 and suffix-2 fields are swapped in one pass; missing either set
            // leaves that set in host order in the output.
            for (int i = 0; i < f_stInfoFeedNSEFAOCntrlBCastReqMsg.NoOfRecords; ++i)
            {
                f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].FTCode1 = IPAddress.HostToNetworkOrder(
                                                    f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].FTCode1);
                f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].ExpiryDate1 = IPAddress.HostToNetworkOrder(
                                                    f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].ExpiryDate1);
                f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].StrikePrice1 = IPAddress.HostToNetworkOrder(
                                                    f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].StrikePrice1);
                f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].FTCode2 = IPAddress.HostToNetworkOrder(
                                                    f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].FTCode2);
                f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].ExpiryDate2 = IPAddress.HostToNetworkOrder(
                                                    f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].ExpiryDate2);
                f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].StrikePrice2 = IPAddress.HostToNetworkOrder(
                                                    f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[i].StrikePrice2);
            }

            // Swapped after the loop, which needed the host-order count as its bound.
            f_stInfoFeedNSEFAOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedNSEFAOCntrlBCastReqMsg.NoOfRecords);

            IntPtr paramInfoBuffer = Marshal.AllocCoTaskMem(
                Marshal.SizeOf(f_stInfoFeedNSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedNSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader,
                                                       paramInfoBuffer, true);
            Marshal.Copy(paramInfoBuffer, tempBuffer, 0,
                           Marshal.SizeOf(f_stInfoFeedNSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            TwoByteArray = BitConverter.GetBytes(f_stInfoFeedNSEFAOCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(TwoByteArray, 0, tempBuffer,
                Marshal.SizeOf(f_stInfoFeedNSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader), TwoByteArray.Length);

            OneByteArray = BitConverter.GetBytes(f_stInfoFeedNSEFAOCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(OneByteArray, 0, tempBuffer, Marshal.SizeOf(f_stInfoFeedNSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader)
                                            + 2, OneByteArray.Length);

            // free the native memory
            Marshal.FreeCoTaskMem(paramInfoBuffer);
            // The stride is the size of the spread record type, which is what each element of this
            // array marshals to.
            int messageSize = Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEFAOSpreadProfileReq());
            for (int index = 0; index < length; ++index)
            {
                paramInfoBuffer = Marshal.AllocCoTaskMem(messageSize);
                byte[] bytes = new byte[Marshal.SizeOf(f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[index])];
                Marshal.StructureToPtr(f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[index], paramInfoBuffer, true);
                Marshal.Copy(paramInfoBuffer, bytes, 0, Marshal.SizeOf(f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[index]));
                Marshal.FreeCoTaskMem(paramInfoBuffer);
                // With a 16-byte header, 24-byte records and 3 records, the last record starts at
                // 16 + 6 + 48 = 70 and ends at 94, so MsgLength must be at least 94 here.
                Buffer.BlockCopy(bytes, 0, tempBuffer, Marshal.SizeOf(f_stInfoFeedNSEFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + index * Marshal.SizeOf(f_stInfoFeedNSEFAOCntrlBCastReqMsg.NSEFAOProfileReq[index]), bytes.Length);
            }

            // Copies MsgLength bytes into the caller's array, which must be at least that long.
            Buffer.BlockCopy(tempBuffer, 0, f_btMessage, 0, tempBuffer.Length);

            // Returns 0 like every other overload; a too-small MsgLength or f_btMessage surfaces
            // as an exception, never as a different return code.
            return 0;
        }
    }
}
