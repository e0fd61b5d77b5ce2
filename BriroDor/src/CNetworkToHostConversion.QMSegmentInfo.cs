/*
 * Each overload turns one raw feed message into a fixed-layout record of its own type and then
 * converts the record's numeric fields from network (big-endian) byte order to host order. All
 * seven follow the same path. The record is zero-filled in unmanaged memory, the message bytes are
 * copied in, the bytes are marshalled into a managed struct, and the unmanaged memory is freed.
 * The header is then handed to the overload that takes it by reference, the scalar fields are
 * swapped with IPAddress.NetworkToHostOrder, and NoOfRecords is swapped before it is used to bound
 * the swap of ConditionMeetArray. The overloads differ only in the record type and in which scalar
 * fields they swap.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using TickerPlant_QueryModule;

namespace BriroDor
{
    internal partial class CNetworkToHostConversion
    {

        /// <summary>
        /// The incoming value of the ref argument is used only to find the struct's size and type,
        /// and its contents are replaced entirely by the decoded message. A negative f_nMessageLen
        /// makes Math.Min negative, and Marshal.Copy then throws instead of returning. When the
        /// method does return, it returns 0.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedQMMCXSEEQInfo f_stInfoFeedQMMCXSEEQInfo)
        {
            // Marshal.SizeOf gives the size of the unmanaged layout defined by the struct's
            // marshalling attributes, not its managed size. This one number sets both the
            // allocation and the upper limit of the message copy.
            int nStructSize = Marshal.SizeOf(f_stInfoFeedQMMCXSEEQInfo);
            IntPtr ptMarshalPointer = Marshal.AllocCoTaskMem(nStructSize);
            // AllocCoTaskMem does not clear the memory it returns, so this copy from a freshly
            // created all-zero array is what guarantees the zeros described below.
            Marshal.Copy(new byte[nStructSize], 0, ptMarshalPointer, nStructSize);
            // Only min(message length, struct size) bytes are copied. The block is zeroed first,
            // so a short message leaves the trailing fields of the record as zeros. A longer
            // message has its excess bytes ignored.
            Marshal.Copy(f_btMessage, 0, ptMarshalPointer, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedQMMCXSEEQInfo.GetType());
            // PtrToStructure copies the unmanaged bytes into a new managed instance. The result
            // therefore no longer depends on the unmanaged block, which is why the block can be
            // freed on the next line.
            obj = Marshal.PtrToStructure(ptMarshalPointer, f_stInfoFeedQMMCXSEEQInfo.GetType());
            f_stInfoFeedQMMCXSEEQInfo = (tagInfoFeedQMMCXSEEQInfo)obj;
            // Freeing has to come after PtrToStructure, because marshalling from the pointer once
            // it is released would read memory the process no longer owns.
            Marshal.FreeCoTaskMem(ptMarshalPointer);

            // Passing the nested header field by ref lets the header overload update it in place
            // inside the record held by the ref parameter, so no copy has to be written back.
            ConvertNetworkToHostMsg(ref f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.InfoFeedMsgHeader);
            // NetworkToHostOrder reverses the bytes on a little-endian host and returns the value
            // unchanged on a big-endian host. For example, a 4-byte value sent as 00 00 00 2A is
            // first read as 0x2A000000 and becomes 42 after the swap. Which overload runs (short,
            // int or long) follows the field's declared type.
            f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.FTCode);
            f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.ClosePrice);
            f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.PreviousClosePrice);
            f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.Volume = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.Volume);
            f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEEQInfo.InfoFeedQMMCXSEQERecordInfo.OpenInterest);
            // The count must be swapped before the loop below, because the loop uses it as its
            // bound. Left in wire order on a little-endian host, a 4-byte count of 1 would read as
            // 16777216.
            f_stInfoFeedQMMCXSEEQInfo.NoOfRecords = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEEQInfo.NoOfRecords);
            // The loop stops at whichever comes first, the count or 5000. A count of zero or a
            // negative count converts nothing. A count of 7000 converts only indices 0 to 4999,
            // and the rest stay in wire order.
            for (int i = 0; (i < f_stInfoFeedQMMCXSEEQInfo.NoOfRecords) && (i < 5000); i++)
            {
                // Each element is swapped in place in the record's array, and elements at or
                // beyond the bound keep their wire byte order.
                f_stInfoFeedQMMCXSEEQInfo.ConditionMeetArray[i] = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEEQInfo.ConditionMeetArray[i]);
            }

            // The return value is fixed at 0, so callers cannot tell anything from it. Any failure
            // here shows up only as an exception from the Marshal calls.
            return 0;
        }

        /// <summary>
        /// This overload follows the same copy, marshal and free sequence as the one above, for a
        /// record that also carries contract, strike, expiry and underlying fields.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedQMMCXSEDERInfo f_stInfoFeedQMMCXSEDERInfo)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedQMMCXSEDERInfo);
            IntPtr ptMarshalPointer = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptMarshalPointer, nStructSize);
            Marshal.Copy(f_btMessage, 0, ptMarshalPointer, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedQMMCXSEDERInfo.GetType());
            obj = Marshal.PtrToStructure(ptMarshalPointer, f_stInfoFeedQMMCXSEDERInfo.GetType());
            f_stInfoFeedQMMCXSEDERInfo = (tagInfoFeedQMMCXSEDERInfo)obj;
            Marshal.FreeCoTaskMem(ptMarshalPointer);

            ConvertNetworkToHostMsg(ref f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.InfoFeedMsgHeader);
            // Only the fields passed through NetworkToHostOrder below change order. Any other
            // field in the record keeps the bytes exactly as received.
            f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.FTCode);
            f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.ContractType = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.ContractType);
            f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.StrikePrice);
            f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.ExpiryDate);
            f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.ClosePrice);
            f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.PreviousClosePrice);
            f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.Volume = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.Volume);
            f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.UnderlyingUniqueIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.UnderlyingUniqueIdentifier);
            f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.OpenInterest);
            // As in the first overload, the count is converted before it bounds the loop.
            f_stInfoFeedQMMCXSEDERInfo.NoOfRecords = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEDERInfo.NoOfRecords);
            for (int i = 0; (i < f_stInfoFeedQMMCXSEDERInfo.NoOfRecords) && (i < 5000); i++)
            {
                f_stInfoFeedQMMCXSEDERInfo.ConditionMeetArray[i] = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEDERInfo.ConditionMeetArray[i]);
            }

            return 0;
        }
        /// <summary>
        /// Same sequence again for a record with a ScripCode field, which is swapped along with the
        /// price, volume and open interest fields.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedQMBSEEQInfo f_stInfoFeedQMBSEEQInfo)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedQMBSEEQInfo);
            IntPtr ptMarshalPointer = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptMarshalPointer, nStructSize);
            Marshal.Copy(f_btMessage, 0, ptMarshalPointer, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedQMBSEEQInfo.GetType());
            obj = Marshal.PtrToStructure(ptMarshalPointer, f_stInfoFeedQMBSEEQInfo.GetType());
            f_stInfoFeedQMBSEEQInfo = (tagInfoFeedQMBSEEQInfo)obj;
            Marshal.FreeCoTaskMem(ptMarshalPointer);

            // The header goes through its own overload before any record field is touched, just as
            // in the other overloads.
            ConvertNetworkToHostMsg(ref f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.InfoFeedMsgHeader);
            f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.FTCode);
            f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.ScripCode = IPAddress.NetworkToHostOrder(f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.ScripCode);
            f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.ClosePrice);
            f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.PreviousClosePrice);
            f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.Volume = IPAddress.NetworkToHostOrder(f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.Volume);
            f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.OpenInterest);
            f_stInfoFeedQMBSEEQInfo.NoOfRecords = IPAddress.NetworkToHostOrder(f_stInfoFeedQMBSEEQInfo.NoOfRecords);
            // The loop has the same two bounds, so at most 5000 entries are converted no matter
            // what count the message declares.
            for (int i = 0; (i < f_stInfoFeedQMBSEEQInfo.NoOfRecords) && (i < 5000); i++)
            {
                f_stInfoFeedQMBSEEQInfo.ConditionMeetArray[i] = IPAddress.NetworkToHostOrder(f_stInfoFeedQMBSEEQInfo.ConditionMeetArray[i]);
            }

            return 0;
        }

        /// <summary>
        /// Same sequence for a record whose swapped fields match those of the second overload,
        /// except that there is no underlying identifier.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedQMNSEFAOInfo f_stInfoFeedQMNSEFAOInfo)
        {

            int nStructSize = Marshal.SizeOf(f_stInfoFeedQMNSEFAOInfo);
            IntPtr ptMarshalPointer = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptMarshalPointer, nStructSize);
            Marshal.Copy(f_btMessage, 0, ptMarshalPointer, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedQMNSEFAOInfo.GetType());
            obj = Marshal.PtrToStructure(ptMarshalPointer, f_stInfoFeedQMNSEFAOInfo.GetType());
            f_stInfoFeedQMNSEFAOInfo = (tagInfoFeedQMNSEFAOInfo)obj;
            Marshal.FreeCoTaskMem(ptMarshalPointer);

            // The header conversion and the field swaps below operate on the struct that was just
            // assigned to the ref parameter, so the caller sees every change.
            ConvertNetworkToHostMsg(ref f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.InfoFeedMsgHeader);
            f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.FTCode);
            f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.ContractType = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.ContractType);
            f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.StrikePrice);
            f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.ExpiryDate);
            f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.ClosePrice);
            f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.PreviousClosePrice);
            f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.Volume = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.Volume);
            f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.OpenInterest);
            f_stInfoFeedQMNSEFAOInfo.NoOfRecords = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNSEFAOInfo.NoOfRecords);
            // A negative or zero count converts nothing, and counts above 5000 are cut off at
            // index 4999.
            for (int i = 0; (i < f_stInfoFeedQMNSEFAOInfo.NoOfRecords) && (i < 5000); i++)
            {
                f_stInfoFeedQMNSEFAOInfo.ConditionMeetArray[i] = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNSEFAOInfo.ConditionMeetArray[i]);
            }

            return 0;
        }

        /// <summary>
        /// Same sequence for the record with the longest list of swapped fields, including two
        /// identifier fields and ContractType, which here is converted last.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedQMMCXSEFAOInfo f_stInfoFeedQMMCXSEFAOInfo)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedQMMCXSEFAOInfo);
            IntPtr ptMarshalPointer = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptMarshalPointer, nStructSize);
            Marshal.Copy(f_btMessage, 0, ptMarshalPointer, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedQMMCXSEFAOInfo.GetType());
            obj = Marshal.PtrToStructure(ptMarshalPointer, f_stInfoFeedQMMCXSEFAOInfo.GetType());
            f_stInfoFeedQMMCXSEFAOInfo = (tagInfoFeedQMMCXSEFAOInfo)obj;
            Marshal.FreeCoTaskMem(ptMarshalPointer);

            // Changing the order of the scalar swaps below makes no difference, since each one
            // reads and writes only its own field.
            ConvertNetworkToHostMsg(ref f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.InfoFeedMsgHeader);
            f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.FTCode);
            f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.StrikePrice);
            f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.ExpiryDate);
            f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.ClosePrice);
            f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.PreviousClosePrice);
            // The two identifier fields are converted like the numeric ones. This only works
            // correctly if they are integer types of the matching width, because
            // NetworkToHostOrder has only short, int and long overloads.
            f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.InstrumentIdentifier = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.InstrumentIdentifier);
            f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.IdentifierOfTheUnderlying = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.IdentifierOfTheUnderlying);
            f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.Volume = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.Volume);
            f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.OpenInterest);
            f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.ContractType = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.ContractType);
            // The count is converted just before it bounds the loop, as in every overload here.
            f_stInfoFeedQMMCXSEFAOInfo.NoOfRecords = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEFAOInfo.NoOfRecords);
            for (int i = 0; (i < f_stInfoFeedQMMCXSEFAOInfo.NoOfRecords) && (i < 5000); i++)
            {
                f_stInfoFeedQMMCXSEFAOInfo.ConditionMeetArray[i] = IPAddress.NetworkToHostOrder(f_stInfoFeedQMMCXSEFAOInfo.ConditionMeetArray[i]);
            }

            return 0;
        }

        /// <summary>
        /// Same sequence for a record whose swapped fields match those of the fourth overload.
        /// ExpiryDate is converted before StrikePrice here, which gives the same result.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedQMNCXFAOInfo f_stInfoFeedQMNCXFAOInfo)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedQMNCXFAOInfo);
            IntPtr ptMarshalPointer = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptMarshalPointer, nStructSize);
            Marshal.Copy(f_btMessage, 0, ptMarshalPointer, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedQMNCXFAOInfo.GetType());
            obj = Marshal.PtrToStructure(ptMarshalPointer, f_stInfoFeedQMNCXFAOInfo.GetType());
            f_stInfoFeedQMNCXFAOInfo = (tagInfoFeedQMNCXFAOInfo)obj;
            Marshal.FreeCoTaskMem(ptMarshalPointer);

            // Header first, then the fields, as in the other overloads.
            ConvertNetworkToHostMsg(ref f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.InfoFeedMsgHeader);
            f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.FTCode);
            f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.ContractType = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.ContractType);
            f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.ExpiryDate = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.ExpiryDate);
            f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.StrikePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.StrikePrice);
            f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.ClosePrice);
            f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.PreviousClosePrice);
            f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.Volume = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.Volume);
            f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.OpenInterest);
            f_stInfoFeedQMNCXFAOInfo.NoOfRecords = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCXFAOInfo.NoOfRecords);
            // The loop runs only over the swapped count, capped at 5000 entries.
            for (int i = 0; (i < f_stInfoFeedQMNCXFAOInfo.NoOfRecords) && (i < 5000); i++)
            {
                f_stInfoFeedQMNCXFAOInfo.ConditionMeetArray[i] = IPAddress.NetworkToHostOrder(f_stInfoFeedQMNCXFAOInfo.ConditionMeetArray[i]);
            }

            return 0;
        }

        /// <summary>
        /// Same sequence for a record whose swapped fields match those of the first overload, with
        /// price, volume and open interest only.
        /// </summary>
        public short ConvertNetworkToHostMsg(byte[] f_btMessage, int f_nMessageLen, ref tagInfoFeedQMTPContributorsFOREXSpotInfo f_stInfoFeedQMTPContributorsFOREXSpotInfo)
        {
            int nStructSize = Marshal.SizeOf(f_stInfoFeedQMTPContributorsFOREXSpotInfo);
            IntPtr ptMarshalPointer = Marshal.AllocCoTaskMem(nStructSize);
            Marshal.Copy(new byte[nStructSize], 0, ptMarshalPointer, nStructSize);
            Marshal.Copy(f_btMessage, 0, ptMarshalPointer, Math.Min(f_nMessageLen, nStructSize));
            object obj = Activator.CreateInstance(f_stInfoFeedQMTPContributorsFOREXSpotInfo.GetType());
            obj = Marshal.PtrToStructure(ptMarshalPointer, f_stInfoFeedQMTPContributorsFOREXSpotInfo.GetType());
            f_stInfoFeedQMTPContributorsFOREXSpotInfo = (tagInfoFeedQMTPContributorsFOREXSpotInfo)obj;
            Marshal.FreeCoTaskMem(ptMarshalPointer);

            // The header is converted in place through the nested field, exactly as in the other
            // overloads.
            ConvertNetworkToHostMsg(ref f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.InfoFeedMsgHeader);
            f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.FTCode = IPAddress.NetworkToHostOrder(f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.FTCode);
            f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.ClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.ClosePrice);
            f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.PreviousClosePrice = IPAddress.NetworkToHostOrder(f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.PreviousClosePrice);
            f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.Volume = IPAddress.NetworkToHostOrder(f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.Volume);
            f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.OpenInterest = IPAddress.NetworkToHostOrder(f_stInfoFeedQMTPContributorsFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.OpenInterest);
            // This count bounds the loop below, so it has to be in host order first.
            f_stInfoFeedQMTPContributorsFOREXSpotInfo.NoOfRecords = IPAddress.NetworkToHostOrder(f_stInfoFeedQMTPContributorsFOREXSpotInfo.NoOfRecords);
            for (int i = 0; (i < f_stInfoFeedQMTPContributorsFOREXSpotInfo.NoOfRecords) && (i < 5000); i++)
            {
                f_stInfoFeedQMTPContributorsFOREXSpotInfo.ConditionMeetArray[i] = IPAddress.NetworkToHostOrder(f_stInfoFeedQMTPContributorsFOREXSpotInfo.ConditionMeetArray[i]);
            }

            // Returns 0, just as every other overload does.
            return 0;
        }
    }
}
