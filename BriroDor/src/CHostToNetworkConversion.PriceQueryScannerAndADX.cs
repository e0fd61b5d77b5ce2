/*
 * Serializes three kinds of query control broadcast request (price query, price scanner query and
 * ADX) into a caller-supplied byte buffer in network byte order. Each overload sizes a scratch
 * buffer from the header's MsgLength and passes the header by reference to the header overload of
 * ConvertHostMsgToNetworkMsg. It then swaps the message tag and the fields of each profile entry,
 * and only after that swaps the record count. The scratch buffer is laid out as the marshaled
 * header, 16 zero reserved bytes, a 2-byte tag slot, a 4-byte record count and the marshaled first
 * profile entry, then copied into f_btMessage. The overloads share no state, swallow every
 * exception and return 0 on every path.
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
        /// f_btMessage must already hold at least InfoFeedMsgHeader.MsgLength bytes, because it is
        /// never reassigned here. If it is shorter, the final copy throws, the catch swallows the
        /// exception and the buffer keeps its old contents. The return value is 0 whether or not
        /// anything was written.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_QueryModule.tagInfoFeedPriceQueryCntrlBCastReqMsg f_stInfoFeedPriceQueryCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            try
            {
                byte[] byTagNo;
                byte[] byNoOfRec;
                byte[] reserved;
                // BitConverter.GetBytes replaces byTagNo and byNoOfRec further down. reserved is
                // never written, so it stays zero and fills the 16-byte gap between the header and
                // the tag.
                byTagNo = new byte[2];
                byNoOfRec = new byte[4];
                reserved = new byte[16];



                // MsgLength is read before the next line hands the header by reference to the
                // header overload, so the buffer is sized from the host-order value. Every offset
                // written below must fit inside this length, or BlockCopy throws and the message
                // is dropped.
                byte[] result = new byte[f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader);
     

                // BitConverter.GetBytes later emits bytes in machine order. On a little-endian
                // host, swapping the tag here makes those bytes come out most significant first.
                f_stInfoFeedPriceQueryCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.MessageTag);
          
                // The loop bound reads NoOfRecords while it is still in host order, and the count
                // is swapped only after the loop. Swapping it first would break the bound: a
                // 4-byte count of 2 on a little-endian host becomes 33554432 and runs past the
                // entries.
                for (int i = 0; i < f_stInfoFeedPriceQueryCntrlBCastReqMsg.NoOfRecords; i++)
                {
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].QueryIndicator);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].RequestedSegmentId);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].RequestedInstrumentType);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].StudyType);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].DataDurationPeriod);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].Period = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].Period);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].FieldType = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].FieldType);
                    // IPAddress.HostToNetworkOrder has overloads only for short, int and long, so
                    // this double goes through HostToNetworkDouble.
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].zPercent = HostToNetworkDouble(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].zPercent);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].ConditionType);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].UniqueRequestNo);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].ContractType);
                }

                f_stInfoFeedPriceQueryCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.NoOfRecords);

                // The header is laid out in unmanaged memory by StructureToPtr, following its
                // marshaling layout. Its bytes are then copied to offset 0 of result.
                IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader));

                Marshal.StructureToPtr(f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader, ptr, true);

                Marshal.Copy(ptr, result, 0, Marshal.SizeOf(f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader));

                // Example layout: if the header marshals to 20 bytes, reserved fills offsets
                // 20–35, the tag 36–37, the count 38–41, and the profile entry starts at 42.
                Buffer.BlockCopy(reserved, 0, result, Marshal.SizeOf(f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader), reserved.Length);

                byTagNo = BitConverter.GetBytes(f_stInfoFeedPriceQueryCntrlBCastReqMsg.MessageTag);

                Buffer.BlockCopy(byTagNo, 0, result, Marshal.SizeOf(f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader) + reserved.Length, byTagNo.Length);

                byNoOfRec = BitConverter.GetBytes(f_stInfoFeedPriceQueryCntrlBCastReqMsg.NoOfRecords);

                // The +2 here and the +2 + 4 at the profile copy hard-code the tag and count
                // widths. They must equal byTagNo.Length and byNoOfRec.Length, or fields overlap
                // or leave gaps.
                Buffer.BlockCopy(byNoOfRec, 0, result, Marshal.SizeOf(f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader) + reserved.Length + 2, byNoOfRec.Length);

                // The block is freed only after its bytes are copied out. ptr is then reused for a
                // second allocation sized to one profile entry.
                Marshal.FreeCoTaskMem(ptr);

                // Marshal.SizeOf depends on the type's layout, not on field values. A fresh
                // instance therefore gives the same size as element [0], which sizes the byte
                // array below.
                int _length = Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedPriceQueryProfileReq());


                ptr = Marshal.AllocCoTaskMem(_length);

                byte[] header = new byte[Marshal.SizeOf(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[0])];

                // Only element [0] is marshaled here. If the collection is empty, this access
                // throws, the catch swallows it, and f_btMessage is left unchanged.
                Marshal.StructureToPtr(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[0], ptr, true);

                Marshal.Copy(ptr, header, 0, Marshal.SizeOf(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[0]));

                Marshal.FreeCoTaskMem(ptr);
             

                // The entry goes right after the header, the 16 reserved bytes, the 2-byte tag and
                // the 4-byte count. Bytes of result past this entry, up to MsgLength, stay zero.
                Buffer.BlockCopy(header, 0, result, Marshal.SizeOf(f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader) + reserved.Length + 2 + 4, header.Length);

                // This is the only write into the caller's buffer. A failure at any earlier step
                // leaves f_btMessage untouched.
                Buffer.BlockCopy(result, 0, f_btMessage, 0, result.Length);
            }
            catch(Exception )
            {
            }
            return 0;
        }



         /// <summary>
         /// Same steps and byte layout as the price query overload. Here each profile entry is a
         /// tagInfoFeedNPriceScannerProfileReq carrying paired Period1/Period2 and
         /// FieldType1/FieldType2 values.
         /// </summary>
         public short ConvertHostMsgToNetworkMsg(TickerPlant_QueryModule.tagInfoFeedPriceScannerQueryCntrlBCastReqMsg f_stInfoFeedPriceQueryCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            try
            {
                byte[] byTagNo;
                byte[] byNoOfRec;
                byte[] reserved;
                byTagNo = new byte[2];
                byNoOfRec = new byte[4];
                reserved = new byte[16];



                // As before, MsgLength is taken in host order before the header conversion below,
                // so the scratch buffer has the caller's intended size.
                byte[] result = new byte[f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader);


                f_stInfoFeedPriceQueryCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.MessageTag);

                // The host-order record count bounds this loop. Each entry's paired periods and
                // field types are swapped alongside the segment, instrument, study and request
                // fields.
                for (int i = 0; i < f_stInfoFeedPriceQueryCntrlBCastReqMsg.NoOfRecords; i++)
                {
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].QueryIndicator);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].RequestedSegmentId);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].RequestedInstrumentType);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].StudyType);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].DataDuarationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].DataDuarationPeriod);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].Period1 = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].Period1);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].Period2 = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].Period2);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].FieldType1 = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].FieldType1);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].FieldType2 = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].FieldType2);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].Zpercent = ((f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].Zpercent));
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].ConditionType);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].UniqueRequestNo);
                    f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[i].ContractType);
                }

                // The count is swapped only now, once the loop no longer needs it as a bound.
                f_stInfoFeedPriceQueryCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedPriceQueryCntrlBCastReqMsg.NoOfRecords);

                IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader));

                Marshal.StructureToPtr(f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader, ptr, true);

                Marshal.Copy(ptr, result, 0, Marshal.SizeOf(f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader));

                // Zero reserved bytes are placed directly after the marshaled header, keeping the
                // tag at header size + 16.
                Buffer.BlockCopy(reserved, 0, result, Marshal.SizeOf(f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader), reserved.Length);

                byTagNo = BitConverter.GetBytes(f_stInfoFeedPriceQueryCntrlBCastReqMsg.MessageTag);

                Buffer.BlockCopy(byTagNo, 0, result, Marshal.SizeOf(f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader) + reserved.Length, byTagNo.Length);

                byNoOfRec = BitConverter.GetBytes(f_stInfoFeedPriceQueryCntrlBCastReqMsg.NoOfRecords);

                Buffer.BlockCopy(byNoOfRec, 0, result, Marshal.SizeOf(f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader) + reserved.Length + 2, byNoOfRec.Length);

                Marshal.FreeCoTaskMem(ptr);

                // _length sizes the unmanaged block, while the byte array on the next line is
                // sized from element [0]. Both must describe the scanner profile layout, or
                // StructureToPtr and Copy disagree on size.
                int _length = Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedNPriceScannerProfileReq());


                ptr = Marshal.AllocCoTaskMem(_length);
                byte[] header = new byte[Marshal.SizeOf(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[0])];

                Marshal.StructureToPtr(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[0], ptr, true);

                Marshal.Copy(ptr, header, 0, Marshal.SizeOf(f_stInfoFeedPriceQueryCntrlBCastReqMsg.PriceQueryProfileReq[0]));

                Marshal.FreeCoTaskMem(ptr);


                // The scanner entry lands at the same offset as in the price query overload:
                // header size + 22.
                Buffer.BlockCopy(header, 0, result, Marshal.SizeOf(f_stInfoFeedPriceQueryCntrlBCastReqMsg.InfoFeedMsgHeader) + reserved.Length + 2 + 4, header.Length);

                Buffer.BlockCopy(result, 0, f_btMessage, 0, result.Length);
            }
            catch (Exception )
            {
            
            }
            return 0;
        }




         /// <summary>
         /// Builds an ADX request in the same byte layout. Its profile entries add a moving-average
         /// type, an ADX period, an ADX value and a bar count to the common query fields.
         /// </summary>
         public short ConvertHostMsgToNetworkMsg(TickerPlant_QueryModule.tagInfoFeedADXCntrlBCastReqMsg f_stInfoFeedADXCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            try
            {
                byte[] byTagNo;
                byte[] byNoOfRec;
                byte[] reserved;
                byTagNo = new byte[2];
                byNoOfRec = new byte[4];
                reserved = new byte[16];

                // The scratch buffer is again sized from the host-order MsgLength, read before the
                // header is converted by reference.
                byte[] result = new byte[f_stInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader);


                f_stInfoFeedADXCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedADXCntrlBCastReqMsg.MessageTag);


                // The bound is the still unswapped NoOfRecords. Each ADX entry's short, int and
                // long fields go through HostToNetworkOrder.
                for (int i = 0; i < f_stInfoFeedADXCntrlBCastReqMsg.NoOfRecords; i++)
                {
                    f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].QueryIndicator);
                    f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].ConditionType);
                    f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].StudyType);
                    f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].MovingAvgType = IPAddress.HostToNetworkOrder(f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].MovingAvgType);
                    f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].DataDurationPeriod);
                    f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].Period = IPAddress.HostToNetworkOrder(f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].Period);
                    f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].ADXPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].ADXPeriod);
                    // ADXValue and zPercent are doubles, so both use HostToNetworkDouble rather
                    // than an IPAddress overload.
                    f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].ADXValue = HostToNetworkDouble(f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].ADXValue);
                    f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].zPercent = HostToNetworkDouble(f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].zPercent);
                    f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].RequestedInstrumentType);
                    f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].RequestedSegmentId);
                    f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].UniqueRequestNo);
                    f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].ContractType);
                    f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].NoOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[i].NoOfBars);
                  
                }

                // Swapping the count after the loop keeps the loop bound correct.
                // BitConverter.GetBytes then writes the swapped bytes into the 4-byte slot.
                f_stInfoFeedADXCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedADXCntrlBCastReqMsg.NoOfRecords);


                IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader));

                Marshal.StructureToPtr(f_stInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader, ptr, true);

                Marshal.Copy(ptr, result, 0, Marshal.SizeOf(f_stInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader));

                Buffer.BlockCopy(reserved, 0, result, Marshal.SizeOf(f_stInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader), reserved.Length);

                byTagNo = BitConverter.GetBytes(f_stInfoFeedADXCntrlBCastReqMsg.MessageTag);

                Buffer.BlockCopy(byTagNo, 0, result, Marshal.SizeOf(f_stInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader) + reserved.Length, byTagNo.Length);

                byNoOfRec = BitConverter.GetBytes(f_stInfoFeedADXCntrlBCastReqMsg.NoOfRecords);

                Buffer.BlockCopy(byNoOfRec, 0, result, Marshal.SizeOf(f_stInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader) + reserved.Length + 2, byNoOfRec.Length);

                Marshal.FreeCoTaskMem(ptr);

                // The unmanaged block for the profile entry is sized from
                // tagInfoFeedADXProfileReq, which must match the type of ADXProfileReq[0].
                int _length = Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedADXProfileReq());


                ptr = Marshal.AllocCoTaskMem(_length);

                byte[] header = new byte[Marshal.SizeOf(f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[0])];

                Marshal.StructureToPtr(f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[0], ptr, true);

                Marshal.Copy(ptr, header, 0, Marshal.SizeOf(f_stInfoFeedADXCntrlBCastReqMsg.ADXProfileReq[0]));

                Marshal.FreeCoTaskMem(ptr);


                // The ADX entry follows the 22 bytes of reserved space, tag and count that sit
                // after the header.
                Buffer.BlockCopy(header, 0, result, Marshal.SizeOf(f_stInfoFeedADXCntrlBCastReqMsg.InfoFeedMsgHeader) + reserved.Length + 2 + 4, header.Length);

                Buffer.BlockCopy(result, 0, f_btMessage, 0, result.Length);
            }
            catch (Exception )
            {
            }
            // 0 is returned here too, even when the catch swallowed an exception, so the result
            // cannot signal failure.
            return 0;
        }

     

      
    }


}
