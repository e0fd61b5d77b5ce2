/*
 * Builds network-byte-order byte images of four control broadcast request messages (HV,
 * PowerTrade, ROC and CCI), one overload per message type, all sharing the same steps. Each
 * overload sizes a scratch buffer from the header's MsgLength, passes the header through the ref
 * overload, swaps the message tag and every field of each profile record up to NoOfRecords, then
 * swaps the record count itself. It then writes into the scratch buffer, in order: the marshalled
 * header, sixteen zero bytes, the tag slot, the count slot and the marshalled first profile
 * record. Last, it copies the scratch buffer into the caller's array. The profile arrays are
 * reference objects shared with the caller, so their records are left byte-swapped after the call.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_QueryModule;

namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {
        /// <summary>
        /// Serializes an HV control broadcast request into f_btMessage. The steps must run in this
        /// order: read sizes and counts while they are still in host order, swap, then lay the
        /// bytes out. Any exception is caught and dropped, and the method still returns 0, so the
        /// return value never reports a failure.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(TickerPlant_QueryModule.tagInfoFeedHVCntrlBCastReqMsg f_stInfoFeedHVCntrlBCastReqMsg,
            ref byte[] f_btMessage)
        {
            try
            {
                byte[] l_btMessageTag = new byte[2];
                byte[] l_btNoOfRecords = new byte[4];
                // A freshly allocated byte array is all zeros, so these sixteen bytes form a blank
                // gap written right after the header.
                byte[] l_btAllZeros = new byte[16];
                int l_iMsgSize;
                int l_iLoop;

                // MsgLength is read here, before the header is converted. After the swap the field
                // would hold byte-reversed digits on a little-endian host. A negative length makes
                // this allocation throw, which the catch below absorbs.
                byte[] l_btTempMessage = new byte[f_stInfoFeedHVCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                // The header goes through the ref overload before it is marshalled. Whatever that
                // overload changes is what ends up in the first bytes of the output.
                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedHVCntrlBCastReqMsg.InfoFeedMsgHeader);

                // IPAddress.HostToNetworkOrder reverses the bytes on a little-endian host and
                // leaves the value as it is on a big-endian one. The stored value is therefore
                // already in wire order when BitConverter later dumps it.
                f_stInfoFeedHVCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedHVCntrlBCastReqMsg.MessageTag);

                // The loop bound is NoOfRecords while it is still in host order. The count is
                // swapped only after the loop, further down. Moving that swap above this loop
                // would make the loop run a byte-reversed number of times.
                for (l_iLoop = 0; l_iLoop < f_stInfoFeedHVCntrlBCastReqMsg.NoOfRecords; l_iLoop++)
                {
                    // The records are changed in place inside the array the caller supplied.
                    // Passing the same array to this method twice would swap every field back to
                    // host order.
                    f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].QueryIndicator);
                    f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].ConditionType);
                    f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].MovingAvgType = IPAddress.HostToNetworkOrder(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].MovingAvgType);
                    f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].MovingAvgPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].MovingAvgPeriod);
                    f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].DataDuarationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].DataDuarationPeriod);
                    f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].StudyType);
                    f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].HVPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].HVPeriod);
                    f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].AnnualizationFactor = IPAddress.HostToNetworkOrder(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].AnnualizationFactor);
                    f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].MovingAvgFieldType = IPAddress.HostToNetworkOrder(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].MovingAvgFieldType);
                    f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].ZpercentOfPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].ZpercentOfPeriod);

                    f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].RequestedInstrumentType);
                    f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].RequestedSegmentId);
                    f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].UniqueRequestNo);
                    f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].ContractType);
                    f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].NumberOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[l_iLoop].NumberOfBars);
                }

                // This swap of the count has to come after the loop, because the loop uses the
                // count as its bound.
                f_stInfoFeedHVCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedHVCntrlBCastReqMsg.NoOfRecords);
                // This unmanaged block is sized to the marshalled header layout, which can differ
                // from the managed size. The same layout size is then used as the base offset for
                // every later field.
                IntPtr p = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedHVCntrlBCastReqMsg.InfoFeedMsgHeader));
                Marshal.StructureToPtr(f_stInfoFeedHVCntrlBCastReqMsg.InfoFeedMsgHeader, p, true);
                // The header occupies bytes 0 up to its marshalled size, here called H. The slots
                // that follow are placed relative to H.
                Marshal.Copy(p, l_btTempMessage, 0, Marshal.SizeOf(f_stInfoFeedHVCntrlBCastReqMsg.InfoFeedMsgHeader));

                // The zero gap covers bytes H through H+15.
                Buffer.BlockCopy(l_btAllZeros, 0, l_btTempMessage, Marshal.SizeOf(f_stInfoFeedHVCntrlBCastReqMsg.InfoFeedMsgHeader), l_btAllZeros.Length);

                // BitConverter.GetBytes emits host-order bytes. Because the value was already
                // swapped, the bytes come out big-endian. The copy length follows the array
                // length, while the next slot assumes a two-byte tag.
                l_btMessageTag = BitConverter.GetBytes(f_stInfoFeedHVCntrlBCastReqMsg.MessageTag);
                // The tag starts at H+16. For example, a 20-byte header puts it at 36.
                Buffer.BlockCopy(l_btMessageTag, 0, l_btTempMessage, (Marshal.SizeOf(f_stInfoFeedHVCntrlBCastReqMsg.InfoFeedMsgHeader) + l_btAllZeros.Length), l_btMessageTag.Length);

                l_btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedHVCntrlBCastReqMsg.NoOfRecords);
                // The count lands two bytes past the tag, at H+18; with a 20-byte header that is
                // offset 38.
                Buffer.BlockCopy(l_btNoOfRecords, 0, l_btTempMessage, (Marshal.SizeOf(f_stInfoFeedHVCntrlBCastReqMsg.InfoFeedMsgHeader) + l_btAllZeros.Length + (2)), l_btNoOfRecords.Length);
                // The header block is released before p is reused for the profile record.
                Marshal.FreeCoTaskMem(p);

                // This is the marshalled size of one HV profile record, measured on a default
                // instance and used to size the unmanaged block.
                l_iMsgSize = Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedHVProfileReq());

                p = Marshal.AllocCoTaskMem(l_iMsgSize);
                // Element 0 of the array is read here no matter what NoOfRecords is. A null or
                // empty array throws at this point, and the catch swallows the exception before
                // anything reaches f_btMessage.
                Byte[] l_btByte = new Byte[Marshal.SizeOf(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[0])];
                Marshal.StructureToPtr(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[0], p, true);
                // The unmanaged image of the first record, with its fields already swapped, is
                // pulled back into a managed array.
                Marshal.Copy(p, l_btByte, 0, Marshal.SizeOf(f_stInfoFeedHVCntrlBCastReqMsg.HVProfileReq[0]));
                Marshal.FreeCoTaskMem(p);
                // The record is placed after the 16-byte gap, the 2-byte tag and the 4-byte count,
                // at H+22; a 20-byte header gives offset 42. If MsgLength is too small to hold it,
                // BlockCopy throws.
                Buffer.BlockCopy(l_btByte, 0, l_btTempMessage, (Marshal.SizeOf(f_stInfoFeedHVCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                    l_btAllZeros.Length + 2 + 4), l_btByte.Length);

                // f_btMessage is written only by this final copy, so any earlier failure leaves it
                // untouched. It must hold at least MsgLength bytes, or this copy throws and
                // nothing is written.
                Buffer.BlockCopy(l_btTempMessage, 0, f_btMessage, 0, l_btTempMessage.Length);

            }
            catch (Exception)
            {

            }
            // The method returns 0 on both the success path and the caught-exception path.
            return 0;
        }

        /// <summary>
        /// Serializes a PowerTrade control broadcast request using the same layout as the HV
        /// overload: header, zero gap, tag, count, first record. Its record has fewer integer
        /// fields, and one field is converted by a separate helper.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(TickerPlant_QueryModule.tagInfoFeedPowerTradeCntrlBCastReqMsg f_stInfoFeedPowerTradeCntrlBCastReqMsg,
              ref byte[] f_btMessage)
        {
            try
            {
                byte[] l_btMessageTag = new byte[2];
                byte[] l_btNoOfRecords = new byte[4];
                byte[] l_btAllZeros = new byte[16];
                int l_iMsgSize;
                int l_iLoop;

                // The scratch size comes from MsgLength while the header is still in host order.
                byte[] l_btTempMessage = new byte[f_stInfoFeedPowerTradeCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedPowerTradeCntrlBCastReqMsg.InfoFeedMsgHeader);
                f_stInfoFeedPowerTradeCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerTradeCntrlBCastReqMsg.MessageTag);

                // As in the HV overload, the loop runs on the host-order count. The count is
                // swapped only after the loop ends.
                for (l_iLoop = 0; l_iLoop < f_stInfoFeedPowerTradeCntrlBCastReqMsg.NoOfRecords; l_iLoop++)
                {
                    f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].QueryIndicator);
                    f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].ConditionType);
                    f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].DataDuarationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].DataDuarationPeriod);
                    f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].StudyType);
                    // ZPercent goes through HostToNetworkDouble instead of
                    // IPAddress.HostToNetworkOrder. That library method has only short, int and
                    // long overloads, so it cannot take this field.
                    f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].ZPercent = HostToNetworkDouble(f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].ZPercent);

                    f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].RequestedInstrumentType);
                    f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].RequestedSegmentId);
                    f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].UniqueRequestNo);
                    f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].ContractType);
                    f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].NumberOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[l_iLoop].NumberOfBars);
                }
                // After this line NoOfRecords holds wire-order bytes and can no longer be used as
                // a loop bound or count.
                f_stInfoFeedPowerTradeCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedPowerTradeCntrlBCastReqMsg.NoOfRecords);
                IntPtr p = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedPowerTradeCntrlBCastReqMsg.InfoFeedMsgHeader));
                Marshal.StructureToPtr(f_stInfoFeedPowerTradeCntrlBCastReqMsg.InfoFeedMsgHeader, p, true);
                // The converted header is copied to the start of the scratch buffer.
                Marshal.Copy(p, l_btTempMessage, 0, Marshal.SizeOf(f_stInfoFeedPowerTradeCntrlBCastReqMsg.InfoFeedMsgHeader));

                Buffer.BlockCopy(l_btAllZeros, 0, l_btTempMessage, Marshal.SizeOf(f_stInfoFeedPowerTradeCntrlBCastReqMsg.InfoFeedMsgHeader), l_btAllZeros.Length);

                l_btMessageTag = BitConverter.GetBytes(f_stInfoFeedPowerTradeCntrlBCastReqMsg.MessageTag);
                // The tag goes at header size plus the sixteen-byte gap.
                Buffer.BlockCopy(l_btMessageTag, 0, l_btTempMessage, (Marshal.SizeOf(f_stInfoFeedPowerTradeCntrlBCastReqMsg.InfoFeedMsgHeader) + l_btAllZeros.Length), l_btMessageTag.Length);

                l_btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedPowerTradeCntrlBCastReqMsg.NoOfRecords);
                // The count follows the tag slot, two bytes later.
                Buffer.BlockCopy(l_btNoOfRecords, 0, l_btTempMessage, (Marshal.SizeOf(f_stInfoFeedPowerTradeCntrlBCastReqMsg.InfoFeedMsgHeader) + l_btAllZeros.Length + (2)), l_btNoOfRecords.Length);
                Marshal.FreeCoTaskMem(p);

                l_iMsgSize = Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedPowerTradeProfileReq());

                p = Marshal.AllocCoTaskMem(l_iMsgSize);
                Byte[] l_btByte = new Byte[Marshal.SizeOf(f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[0])];
                // The PowerTrade profile array is indexed at 0 here. When NoOfRecords is 0 this
                // still needs an element to exist, or the method falls into the catch.
                Marshal.StructureToPtr(f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[0], p, true);
                Marshal.Copy(p, l_btByte, 0, Marshal.SizeOf(f_stInfoFeedPowerTradeCntrlBCastReqMsg.PowerTradeProfileReq[0]));
                Marshal.FreeCoTaskMem(p);
                // The first record follows the 6 bytes of tag and count slots, which sit after the
                // zero gap.
                Buffer.BlockCopy(l_btByte, 0, l_btTempMessage, (Marshal.SizeOf(f_stInfoFeedPowerTradeCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                    l_btAllZeros.Length + 2 + 4), l_btByte.Length);

                // The whole scratch buffer, MsgLength bytes, is copied to the front of
                // f_btMessage, and any bytes beyond that are left unchanged.
                Buffer.BlockCopy(l_btTempMessage, 0, f_btMessage, 0, l_btTempMessage.Length);

            }
            catch (Exception)
            {

            }
            // A caller cannot tell from this return value whether f_btMessage was filled.
            return 0;
        }
        /// <summary>
        /// Serializes an ROC control broadcast request with the same sequence and offsets as the
        /// overloads above. Its records carry two moving-average types and one field that is
        /// converted as a non-integer value.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(TickerPlant_QueryModule.tagInfoFeedROCCntrlBCastReqMsg f_stInfoFeedROCCntrlBCastReqMsg,
           ref byte[] f_btMessage)
        {
            try
            {
                byte[] l_btMessageTag = new byte[2];
                byte[] l_btNoOfRecords = new byte[4];
                byte[] l_btAllZeros = new byte[16];
                int l_iMsgSize;
                int l_iLoop;

                // This buffer length fixes how far into f_btMessage the result reaches. All later
                // offsets must fall inside it.
                byte[] l_btTempMessage = new byte[f_stInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader);
                f_stInfoFeedROCCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedROCCntrlBCastReqMsg.MessageTag);
                // The count is used here before it is swapped. If NoOfRecords exceeds the array
                // length, indexing throws and the catch ends the method with f_btMessage
                // unwritten.
                for (l_iLoop = 0; l_iLoop < f_stInfoFeedROCCntrlBCastReqMsg.NoOfRecords; l_iLoop++)
                {
                    f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].QueryIndicator);
                    f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].ConditionType);
                    f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].MovingAvgType1 = IPAddress.HostToNetworkOrder(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].MovingAvgType1);
                    f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].MovingAvgType2 = IPAddress.HostToNetworkOrder(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].MovingAvgType2);
                    f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].DataDurationPeriod);
                    f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].Period = IPAddress.HostToNetworkOrder(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].Period);
                    f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].ROCPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].ROCPeriod);
                    f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].ROCFieldType = IPAddress.HostToNetworkOrder(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].ROCFieldType);
                    // ROCValue uses the separate HostToNetworkDouble helper, since
                    // IPAddress.HostToNetworkOrder accepts only short, int and long.
                    f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].ROCValue = HostToNetworkDouble(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].ROCValue);

                    // zPercent in this record goes through IPAddress.HostToNetworkOrder, so its
                    // type here is one of that method's integer overloads.
                    f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].zPercent = IPAddress.HostToNetworkOrder(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].zPercent);
                    f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].RequestedInstrumentType);
                    f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].RequestedSegmentId);
                    f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].UniqueRequestNo);
                    f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].ContractType);
                    f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].NoOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[l_iLoop].NoOfBars);
                }
                // From this line on the count is in wire order and is only dumped as bytes.
                f_stInfoFeedROCCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedROCCntrlBCastReqMsg.NoOfRecords);
                IntPtr p = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader));
                Marshal.StructureToPtr(f_stInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader, p, true);
                // The unmanaged header image fills the front of the scratch buffer; p stays
                // allocated until the count has been placed.
                Marshal.Copy(p, l_btTempMessage, 0, Marshal.SizeOf(f_stInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader));

                Buffer.BlockCopy(l_btAllZeros, 0, l_btTempMessage, Marshal.SizeOf(f_stInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader), l_btAllZeros.Length);

                l_btMessageTag = BitConverter.GetBytes(f_stInfoFeedROCCntrlBCastReqMsg.MessageTag);
                // With a 20-byte header the tag starts at 36, just past the zero gap at 20 through
                // 35.
                Buffer.BlockCopy(l_btMessageTag, 0, l_btTempMessage, (Marshal.SizeOf(f_stInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader) + l_btAllZeros.Length), l_btMessageTag.Length);

                l_btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedROCCntrlBCastReqMsg.NoOfRecords);
                // The count goes at 38 in that same example.
                Buffer.BlockCopy(l_btNoOfRecords, 0, l_btTempMessage, (Marshal.SizeOf(f_stInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader) + l_btAllZeros.Length + (2)), l_btNoOfRecords.Length);
                Marshal.FreeCoTaskMem(p);

                l_iMsgSize = Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedROCProfileReq());

                p = Marshal.AllocCoTaskMem(l_iMsgSize);
                Byte[] l_btByte = new Byte[Marshal.SizeOf(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[0])];
                // Element 0 is marshalled after the loop has swapped its fields, so the bytes
                // copied out are in wire order.
                Marshal.StructureToPtr(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[0], p, true);
                Marshal.Copy(p, l_btByte, 0, Marshal.SizeOf(f_stInfoFeedROCCntrlBCastReqMsg.ROCProfileReq[0]));
                Marshal.FreeCoTaskMem(p);
                // In the 20-byte-header example the first ROC record starts at offset 42.
                Buffer.BlockCopy(l_btByte, 0, l_btTempMessage, (Marshal.SizeOf(f_stInfoFeedROCCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                    l_btAllZeros.Length + 2 + 4), l_btByte.Length);

                // This is the only write to the caller's array, and it happens only after every
                // earlier step has succeeded.
                Buffer.BlockCopy(l_btTempMessage, 0, f_btMessage, 0, l_btTempMessage.Length);

            }
            catch (Exception)
            {

            }
            // The method returns 0 whether the copy ran or an exception was caught.
            return 0;
        }

        /// <summary>
        /// Serializes a CCI control broadcast request with the same sequence and byte offsets as
        /// the other overloads. Every record field here goes through IPAddress.HostToNetworkOrder,
        /// and none uses the double helper.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(TickerPlant_QueryModule.tagInfoFeedCCICntrlBCastReqMsg f_stInfoFeedCCICntrlBCastReqMsg,
          ref byte[] f_btMessage)
        {
            try
            {
                byte[] l_btMessageTag = new byte[2];
                byte[] l_btNoOfRecords = new byte[4];
                byte[] l_btAllZeros = new byte[16];
                int l_iMsgSize;
                int l_iLoop;

                // MsgLength is read before the header swap, as in every overload. Reordering these
                // two lines would size the buffer from swapped bytes.
                byte[] l_btTempMessage = new byte[f_stInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader);
                f_stInfoFeedCCICntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedCCICntrlBCastReqMsg.MessageTag);
                // The bound is the unswapped count. Each pass reverses one record in the caller's
                // shared array.
                for (l_iLoop = 0; l_iLoop < f_stInfoFeedCCICntrlBCastReqMsg.NoOfRecords; l_iLoop++)
                {
                    f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].QueryIndicator);
                    f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].ConditionType);
                    f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].MovingAvgType1 = IPAddress.HostToNetworkOrder(f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].MovingAvgType1);
                    f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].MovingAvgType2 = IPAddress.HostToNetworkOrder(f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].MovingAvgType2);
                    f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].DataDurationPeriod);
                    f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].Period = IPAddress.HostToNetworkOrder(f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].Period);
                    f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].CCIPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].CCIPeriod);
                    // OverBoughtSold is swapped like the other integer fields, so its type must
                    // match one of the HostToNetworkOrder overloads.
                    f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].OverBoughtSold = IPAddress.HostToNetworkOrder(f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].OverBoughtSold);
                    f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].zPercent = IPAddress.HostToNetworkOrder(f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].zPercent);
                    f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].RequestedInstrumentType);
                    f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].RequestedSegmentId);
                    f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].UniqueRequestNo);
                    f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].ContractType);
                    f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].NoOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[l_iLoop].NoOfBars);
                }
                // The count is converted last, so the loop above has already used its host-order
                // value.
                f_stInfoFeedCCICntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedCCICntrlBCastReqMsg.NoOfRecords);
                IntPtr p = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader));
                Marshal.StructureToPtr(f_stInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader, p, true);
                // The header bytes come from the marshalled layout, so any padding in that layout
                // is copied as well.
                Marshal.Copy(p, l_btTempMessage, 0, Marshal.SizeOf(f_stInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader));

                Buffer.BlockCopy(l_btAllZeros, 0, l_btTempMessage, Marshal.SizeOf(f_stInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader), l_btAllZeros.Length);

                l_btMessageTag = BitConverter.GetBytes(f_stInfoFeedCCICntrlBCastReqMsg.MessageTag);
                // The tag slot begins at header size plus sixteen.
                Buffer.BlockCopy(l_btMessageTag, 0, l_btTempMessage, (Marshal.SizeOf(f_stInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader) + l_btAllZeros.Length), l_btMessageTag.Length);

                l_btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedCCICntrlBCastReqMsg.NoOfRecords);
                // The count slot begins two bytes after the tag slot.
                Buffer.BlockCopy(l_btNoOfRecords, 0, l_btTempMessage, (Marshal.SizeOf(f_stInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader) + l_btAllZeros.Length + (2)), l_btNoOfRecords.Length);
                Marshal.FreeCoTaskMem(p);

                l_iMsgSize = Marshal.SizeOf(new TickerPlant_QueryModule.tagInfoFeedCCIProfileReq());

                p = Marshal.AllocCoTaskMem(l_iMsgSize);
                Byte[] l_btByte = new Byte[Marshal.SizeOf(f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[0])];
                // The first CCI record is marshalled into a block sized from the record type. The
                // managed array it is copied into is sized from the same element.
                Marshal.StructureToPtr(f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[0], p, true);
                Marshal.Copy(p, l_btByte, 0, Marshal.SizeOf(f_stInfoFeedCCICntrlBCastReqMsg.CCIProfileReq[0]));
                Marshal.FreeCoTaskMem(p);
                // The first record sits six bytes past the end of the zero gap, after the tag and
                // count slots.
                Buffer.BlockCopy(l_btByte, 0, l_btTempMessage, (Marshal.SizeOf(f_stInfoFeedCCICntrlBCastReqMsg.InfoFeedMsgHeader) +
                                    l_btAllZeros.Length + 2 + 4), l_btByte.Length);

                // If f_btMessage is shorter than MsgLength this throws, and the caller's array
                // stays as it was.
                Buffer.BlockCopy(l_btTempMessage, 0, f_btMessage, 0, l_btTempMessage.Length);

            }
            catch (Exception)
            {

            }
            // The method returns 0 here in every case, including after a swallowed exception.
            return 0;
        }

    }
}
