/*
 * Packs three kinds of indicator control broadcast request (the MACD, Bollinger and Donchian
 * message types) into one byte message in network byte order. Each overload first reads the total
 * length from the header while it is still in host order. It then swaps the message tag, every
 * field of every record and, last of all, the record count with IPAddress.HostToNetworkOrder. Next
 * it lays out the header, 16 zero bytes, a 2-byte tag, a 4-byte count and the records back to
 * back. Header and records become bytes by marshalling them into unmanaged memory and copying them
 * out, and the finished buffer goes to the start of the caller's array.
 */
#region USING DIRECTIVES

using System;
using System.Text;
using System.Net;
using System.Runtime.InteropServices;
using TickerPlant_QueryModule;

#endregion USING DIRECTIVES

namespace BriroDor
{
    /// <summary>
    /// CHostToNetworkConversion.
    /// </summary>

    public partial class CHostToNetworkConversion
    {
        #region MACDCNTLMSG

        #region MACDCNTRLREQ

        /// <summary>
        /// ConvertHostMsgToNetworkMsg.
        /// </summary>
        /// <param name="f_stInfoFeedMACDCntrlBCastReqMsg"></param>
        /// <param name="f_btMessage"></param>
        /// <returns></returns>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedMACDCntrlBCastReqMsg f_stInfoFeedMACDCntrlBCastReqMsg,
                                                ref byte[] f_btMessage)
        {
            // The steps run in a fixed order. The buffer is sized from the host-order MsgLength,
            // then the header, tag and records are swapped, and the count is swapped only after
            // the record loop. The parts are then written at offsets that all start from the
            // header's marshalled size.
            try
            {
                // The tag is written as 2 bytes and the count as 4. The offsets below hard-code
                // these widths, so they must match the lengths of the arrays that
                // BitConverter.GetBytes returns for MessageTag and NoOfRecords.
                byte[] l_btMsgTag = new byte[2];
                byte[] l_btNoOfRec = new byte[4];
                // These 16 zero bytes sit between the header and the tag. Changing this length
                // shifts the tag, the count and every record.
                byte[] l_btPadding = new byte[16];
                // MsgLength is read before the header is handed to the header overload, so the
                // size comes from the value as the caller set it. The new array is zero-filled and
                // must hold header size + 16 + 2 + 4 + count × record size bytes, or a later copy
                // throws. Any bytes beyond the last record stay zero.
                byte[] l_btCntrlMsg =
                    new byte[f_stInfoFeedMACDCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                // The header is passed by ref, so any change the overload makes lands in this
                // method's own copy of the message struct, and that copy is what gets marshalled
                // below.
                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedMACDCntrlBCastReqMsg.InfoFeedMsgHeader);
                // HostToNetworkOrder reverses the bytes on a little-endian host and keeps them as
                // they are on a big-endian one. Either way, BitConverter.GetBytes later yields the
                // tag's big-endian bytes.
                f_stInfoFeedMACDCntrlBCastReqMsg.MessageTag =
                    System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedMACDCntrlBCastReqMsg.MessageTag);


                // The loop bound reads NoOfRecords while it is still in host order, which is why
                // the count itself is swapped only after the loop. Swapping it first would turn a
                // count of 3 on a little-endian host into 50331648.
                for (int i = 0; i < f_stInfoFeedMACDCntrlBCastReqMsg.NoOfRecords; i++)
                {
                    // HostToNetworkOrder handles one integer at a time, so each field of record i
                    // is swapped on its own. A field added to the record type but left out of this
                    // list would go out in host order.
                    f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].QueryIndicator =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].QueryIndicator);

                    f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].RequestedSegmentId =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].RequestedSegmentId);

                    f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].RequestedInstrumentType =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].RequestedInstrumentType);

                    f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].StudyType =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].StudyType);

                    f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].DataDurationPeriod =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].DataDurationPeriod);

                    f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].LongTermPeriod =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].LongTermPeriod);

                    f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].ShortTermPeriod =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].ShortTermPeriod);

                    f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].SignalPeriod =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].SignalPeriod);

                    f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].zPercent =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].zPercent);

                    f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].FieldType =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].FieldType);

                    f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].ConditionType =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].ConditionType);

                    f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].UniqueRequestNo =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].UniqueRequestNo);

                    f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].ContractType =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].ContractType);

                    f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].NoOfBars =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i].NoOfBars);

                }
                // From here on NoOfRecords holds network order. Code that needs the real count
                // must call NetworkToHostOrder, as the record loop below does.
                f_stInfoFeedMACDCntrlBCastReqMsg.NoOfRecords =
                                    System.Net.IPAddress.HostToNetworkOrder(
                                    f_stInfoFeedMACDCntrlBCastReqMsg.NoOfRecords);

                // This is unmanaged scratch memory the size of the marshalled header. The header
                // is written into it and copied out as bytes, and the block is freed before the
                // record block is allocated.
                IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedMACDCntrlBCastReqMsg.InfoFeedMsgHeader));

                // StructureToPtr lays the header out according to its marshalling layout, and that
                // layout is the byte order of the fields in the message.
                Marshal.StructureToPtr(f_stInfoFeedMACDCntrlBCastReqMsg.InfoFeedMsgHeader, ptr, true);

                // The header fills the message from byte 0 up to header size − 1.
                Marshal.Copy(ptr, l_btCntrlMsg, 0,
                             Marshal.SizeOf(f_stInfoFeedMACDCntrlBCastReqMsg.InfoFeedMsgHeader));

                // If the header marshals to 20 bytes, for example, the padding takes bytes 20 to
                // 35.
                System.Buffer.BlockCopy(l_btPadding, 0, l_btCntrlMsg,
                                        Marshal.SizeOf(f_stInfoFeedMACDCntrlBCastReqMsg.InfoFeedMsgHeader),
                                        l_btPadding.Length);

                // GetBytes emits the already swapped tag in memory order, which gives its
                // network-order bytes.
                l_btMsgTag = BitConverter.GetBytes(f_stInfoFeedMACDCntrlBCastReqMsg.MessageTag);

                // The tag follows the padding directly, at header size + 16.
                System.Buffer.BlockCopy(l_btMsgTag, 0, l_btCntrlMsg,
                                        Marshal.SizeOf(f_stInfoFeedMACDCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                        l_btPadding.Length,
                                        l_btMsgTag.Length);

                // The count was swapped after the record loop, so these bytes are in network order
                // too.
                l_btNoOfRec = BitConverter.GetBytes(f_stInfoFeedMACDCntrlBCastReqMsg.NoOfRecords);

                // The count follows the 2-byte tag at header size + 18; with a 20-byte header it
                // occupies bytes 38 to 41.
                System.Buffer.BlockCopy(l_btNoOfRec, 0, l_btCntrlMsg,
                                        Marshal.SizeOf(f_stInfoFeedMACDCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                        l_btPadding.Length + 2,
                                        l_btNoOfRec.Length);

                // The header block is released here so that ptr can be reused for the record
                // block.
                Marshal.FreeCoTaskMem(ptr);

                // A single unmanaged block the size of one marshalled record is reused for every
                // record.
                int l_iCntrlMsgSize = Marshal.SizeOf(new tagInfoFeedMACDProfileReq());

                ptr = Marshal.AllocCoTaskMem(l_iCntrlMsgSize);

                // This staging array is sized from element 0, so MACDProfileReq must contain at
                // least one element even when NoOfRecords is zero.
                byte[] l_btDatanMsg =
                    new byte[Marshal.SizeOf(f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[0])];

                // NetworkToHostOrder undoes the earlier swap to recover the count. With zero
                // records the loop is skipped, and only the header, padding, tag and count are
                // filled in.
                for (int i = 0; i < System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedMACDCntrlBCastReqMsg.NoOfRecords); i++)
                {
                    // Record i, already swapped field by field, is marshalled into the shared
                    // block and overwrites the previous record there.
                    Marshal.StructureToPtr(f_stInfoFeedMACDCntrlBCastReqMsg.MACDProfileReq[i], ptr, true);

                    // Exactly one record's marshalled bytes are copied into the reused staging
                    // array before being placed in the message.
                    Marshal.Copy(ptr, l_btDatanMsg, 0, l_btDatanMsg.Length);

                    // Record i starts after header, padding, tag (2), count (4) and the i records before it.
                    System.Buffer.BlockCopy(l_btDatanMsg, 0,
                                            l_btCntrlMsg,
                                            Marshal.SizeOf(f_stInfoFeedMACDCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                            l_btPadding.Length + 2 + 4 + i * l_btDatanMsg.Length,
                                            l_btDatanMsg.Length);
                }

                // The record block is released once every record has been copied out, and before
                // the result goes to the caller's array.
                Marshal.FreeCoTaskMem(ptr);

                // f_btMessage must be at least MsgLength bytes long, or BlockCopy throws and the
                // exception is passed on to the caller.
                System.Buffer.BlockCopy(l_btCntrlMsg, 0, f_btMessage,
                                        0,
                                        l_btCntrlMsg.Length);
            }
            catch (Exception)
            {
                // A bare throw passes the exception on with its original stack trace.
                throw;
            }
            // The result is 0 when packing succeeds; a packing error is passed on to the caller.
            return 0;
        }

        #endregion MACDCNTRLREQ
        #endregion MACDCNTLMSG

        #region BOLLCNTLMSG

        #region BOLLCNTRLREQ

        /// <summary>
        /// ConvertHostMsgToNetworkMsg.
        /// </summary>
        /// <param name="f_stInfoFeedBollingerCntrlBCastReqMsg"></param>
        /// <param name="f_btMessage"></param>
        /// <returns></returns>
        public short ConvertHostMsgToNetworkMsg(
                                    tagInfoFeedBollingerCntrlBCastReqMsg f_stInfoFeedBollingerCntrlBCastReqMsg,
                                    ref byte[] f_btMessage)
        {
            // This overload follows the same layout as the MACD one but packs BollingerProfileReq
            // records. As there, the length is taken from the header first, the count is swapped
            // last, and each part is placed by an offset built from the header's marshalled size.
            try
            {
                // The hard-coded +2 and +4 offsets below depend on these two widths, so MessageTag
                // must serialise to 2 bytes and NoOfRecords to 4.
                byte[] l_btMsgTag = new byte[2];
                byte[] l_btNoOfRec = new byte[4];
                // These 16 bytes are all zeros and only reserve space; the tag, the count and
                // every record start after them.
                byte[] l_btPadding = new byte[16];
                // The length is read before the header is touched. With a 20-byte header, 40-byte
                // records and 2 records, MsgLength must be at least 20 + 16 + 2 + 4 + 80 = 122, or
                // a copy below throws.
                byte[] l_btCntrlMsg =
                    new byte[f_stInfoFeedBollingerCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                // The ref call acts on this method's copy of the message struct, which is passed
                // by value, and that copy's header is the one marshalled later.
                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedBollingerCntrlBCastReqMsg.InfoFeedMsgHeader);
                // The swapped tag is stored back so that GetBytes below writes its bytes in
                // network order.
                f_stInfoFeedBollingerCntrlBCastReqMsg.MessageTag =
                    System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedBollingerCntrlBCastReqMsg.MessageTag);


                // NoOfRecords is still in host order here, so this bound is the real record count;
                // the count is swapped only after this loop.
                for (int i = 0; i < f_stInfoFeedBollingerCntrlBCastReqMsg.NoOfRecords; i++)
                {
                    // Every record field is swapped separately. A field missing from this list
                    // would reach the wire in host order while the others would not.
                    f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].QueryIndicator =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].QueryIndicator);

                    f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].RequestedSegmentId =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].RequestedSegmentId);

                    f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].RequestedInstrumentType =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].RequestedInstrumentType);

                    f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].StudyType =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].StudyType);

                    f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].DataDurationPeriod =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].DataDurationPeriod);

                    f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].Period =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].Period);

                    f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].StandardDevPeriod =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].StandardDevPeriod);

                    f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].FieldType =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].FieldType);

                    f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].OHLCFieldType =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].OHLCFieldType);

                    f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].ConditionType =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].ConditionType);

                    f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].UniqueRequestNo =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].UniqueRequestNo);

                    f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].zPercent =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].zPercent);

                    f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].ContractType =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].ContractType);

                    f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].NoOfBars =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i].NoOfBars);

                }
                // Swapping the count last keeps the loop above correct; anything reading the count
                // after this must convert it back first.
                f_stInfoFeedBollingerCntrlBCastReqMsg.NoOfRecords =
                                    System.Net.IPAddress.HostToNetworkOrder(
                                    f_stInfoFeedBollingerCntrlBCastReqMsg.NoOfRecords);

                // The header is staged in unmanaged memory so that Marshal.Copy can read it back
                // as raw bytes.
                IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedBollingerCntrlBCastReqMsg.InfoFeedMsgHeader));

                // The marshalling layout of the header decides the bytes and the size that start
                // the message.
                Marshal.StructureToPtr(f_stInfoFeedBollingerCntrlBCastReqMsg.InfoFeedMsgHeader, ptr, true);

                // The header takes the first header-size bytes of the message.
                Marshal.Copy(ptr, l_btCntrlMsg, 0,
                             Marshal.SizeOf(f_stInfoFeedBollingerCntrlBCastReqMsg.InfoFeedMsgHeader));

                // The padding begins immediately after the header, at offset header size.
                System.Buffer.BlockCopy(l_btPadding, 0, l_btCntrlMsg,
                                        Marshal.SizeOf(f_stInfoFeedBollingerCntrlBCastReqMsg.InfoFeedMsgHeader),
                                        l_btPadding.Length);

                // BitConverter writes the swapped short in memory order, which produces its
                // big-endian bytes.
                l_btMsgTag = BitConverter.GetBytes(f_stInfoFeedBollingerCntrlBCastReqMsg.MessageTag);

                // With a 20-byte header the tag lands at bytes 36 and 37.
                System.Buffer.BlockCopy(l_btMsgTag, 0, l_btCntrlMsg,
                                        Marshal.SizeOf(f_stInfoFeedBollingerCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                        l_btPadding.Length,
                                        l_btMsgTag.Length);

                // These are the count's network-order bytes, taken after the swap above.
                l_btNoOfRec = BitConverter.GetBytes(f_stInfoFeedBollingerCntrlBCastReqMsg.NoOfRecords);

                // The count goes right after the tag, at header size + 16 + 2.
                System.Buffer.BlockCopy(l_btNoOfRec, 0, l_btCntrlMsg,
                                        Marshal.SizeOf(f_stInfoFeedBollingerCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                        l_btPadding.Length + 2,
                                        l_btNoOfRec.Length);

                // The header block is freed before ptr is pointed at a new block for the records.
                Marshal.FreeCoTaskMem(ptr);

                // This is the unmanaged staging size for one Bollinger record, and the block is
                // reused on every pass.
                int l_iCntrlMsgSize = Marshal.SizeOf(new tagInfoFeedBollingerProfileReq());

                ptr = Marshal.AllocCoTaskMem(l_iCntrlMsgSize);

                // The record slot length comes from element 0, so the record array cannot be empty
                // even when no record is sent.
                byte[] l_btDatanMsg =
                    new byte[Marshal.SizeOf(f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[0])];

                // NetworkToHostOrder restores the real count. For 2 records with a 20-byte header
                // and 40-byte records, record 1 lands at 20 + 16 + 2 + 4 + 40 = 82.
                for (int i = 0; i < System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedBollingerCntrlBCastReqMsg.NoOfRecords); i++)
                {
                    // Each record is marshalled into the same block, replacing whatever the
                    // previous pass left there.
                    Marshal.StructureToPtr(f_stInfoFeedBollingerCntrlBCastReqMsg.BollingerProfileReq[i], ptr, true);

                    // One record's worth of bytes is copied into the staging array.
                    Marshal.Copy(ptr, l_btDatanMsg, 0, l_btDatanMsg.Length);

                    // Record i starts after header, padding, tag (2), count (4) and the i records before it.
                    System.Buffer.BlockCopy(l_btDatanMsg, 0,
                                            l_btCntrlMsg,
                                            Marshal.SizeOf(f_stInfoFeedBollingerCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                            l_btPadding.Length + 2 + 4 + i * l_btDatanMsg.Length, // 4 for No Of records
                                            l_btDatanMsg.Length);
                }

                // The record block is freed once the loop ends, so both unmanaged blocks are
                // released before the final copy.
                Marshal.FreeCoTaskMem(ptr);

                // f_btMessage must hold at least MsgLength bytes, or the copy throws and the
                // exception is passed on to the caller.
                System.Buffer.BlockCopy(l_btCntrlMsg, 0, f_btMessage,
                                        0,
                                        l_btCntrlMsg.Length);
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged to the caller.
                throw;
            }
            // The result is 0 when packing succeeds; a packing error is passed on to the caller.
            return 0;
        }

        #endregion BOLLCNTRLREQ
        #endregion BOLLCNTLMSG

        #region DONCHIANCNTLMSG

        #region DONCHIANCNTRLREQ

        /// <summary>
        /// ConvertHostMsgToNetworkMsg.
        /// </summary>
        /// <param name="f_stInfoFeedDonchianCntrlBCastReqMsg"></param>
        /// <param name="f_btMessage"></param>
        /// <returns></returns>
        public short ConvertHostMsgToNetworkMsg(
                                    tagInfoFeedDonchianCntrlBCastReqMsg f_stInfoFeedDonchianCntrlBCastReqMsg,
                                    ref byte[] f_btMessage)
        {
            // This overload packs DonchianProfileReq records with the same layout and ordering as
            // the two above: the length is read first, the fields are swapped, the count is
            // swapped last, and then the header, padding, tag, count and records are copied at
            // computed offsets.
            try
            {
                // The widths assumed for the tag (2) and count (4) must match what
                // BitConverter.GetBytes returns for these fields, since the offsets below add 2
                // and 4 directly.
                byte[] l_btMsgTag = new byte[2];
                byte[] l_btNoOfRec = new byte[4];
                // These 16 zero bytes separate the header from the tag and move every later part
                // by 16.
                byte[] l_btPadding = new byte[16];
                // This buffer is sized from the caller's host-order MsgLength, taken before the
                // header is converted. Any bytes that no part fills stay zero.
                byte[] l_btCntrlMsg =
                    new byte[f_stInfoFeedDonchianCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                // The header is changed in place in this method's copy of the message, and it is
                // that copy which is marshalled below.
                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedDonchianCntrlBCastReqMsg.InfoFeedMsgHeader);
                // Once swapped, the tag's GetBytes output is big-endian on any host.
                f_stInfoFeedDonchianCntrlBCastReqMsg.MessageTag =
                    System.Net.IPAddress.HostToNetworkOrder(f_stInfoFeedDonchianCntrlBCastReqMsg.MessageTag);


                // The bound is read before the count is swapped; with the swapped count, 1 record
                // on a little-endian host would read as 16777216.
                for (int i = 0; i < f_stInfoFeedDonchianCntrlBCastReqMsg.NoOfRecords; i++)
                {
                    // All the fields of record i are swapped one at a time before the record is
                    // marshalled.
                    f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].QueryIndicator =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].QueryIndicator);

                    f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].RequestedSegmentId =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].RequestedSegmentId);

                    f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].RequestedInstrumentType =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].RequestedInstrumentType);

                    f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].StudyType =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].StudyType);

                    f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].DataDurationPeriod =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].DataDurationPeriod);

                    f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].Period =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].Period);

                    f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].FieldType =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].FieldType);

                    f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].OHLCFieldType =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].OHLCFieldType);

                    f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].ConditionType =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].ConditionType);

                    f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].UniqueRequestNo =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].UniqueRequestNo);

                    f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].zPercent =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].zPercent);

                    f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].ContractType =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].ContractType);

                    f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].NoOfBars =
                        System.Net.IPAddress.HostToNetworkOrder(
                        f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i].NoOfBars);

                }
                // From this point NoOfRecords is in network order and must be converted back
                // before use as a loop bound.
                f_stInfoFeedDonchianCntrlBCastReqMsg.NoOfRecords =
                                    System.Net.IPAddress.HostToNetworkOrder(
                                    f_stInfoFeedDonchianCntrlBCastReqMsg.NoOfRecords);

                // This is a scratch block for the header, freed once the header, tag and count
                // have been written.
                IntPtr ptr = 
                    Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedDonchianCntrlBCastReqMsg.InfoFeedMsgHeader));

                // The header is laid out by its marshalling attributes into the scratch block.
                Marshal.StructureToPtr(f_stInfoFeedDonchianCntrlBCastReqMsg.InfoFeedMsgHeader, ptr, true);

                // The header bytes fill the front of the message.
                Marshal.Copy(ptr, l_btCntrlMsg, 0,
                             Marshal.SizeOf(f_stInfoFeedDonchianCntrlBCastReqMsg.InfoFeedMsgHeader));

                // The padding goes right after the header bytes.
                System.Buffer.BlockCopy(l_btPadding, 0, l_btCntrlMsg,
                                        Marshal.SizeOf(f_stInfoFeedDonchianCntrlBCastReqMsg.InfoFeedMsgHeader),
                                        l_btPadding.Length);

                // These are the tag's bytes in network order.
                l_btMsgTag = BitConverter.GetBytes(f_stInfoFeedDonchianCntrlBCastReqMsg.MessageTag);

                // The tag sits at header size + 16.
                System.Buffer.BlockCopy(l_btMsgTag, 0, l_btCntrlMsg,
                                        Marshal.SizeOf(f_stInfoFeedDonchianCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                        l_btPadding.Length,
                                        l_btMsgTag.Length);

                // These are the count's bytes in network order, since the swap happened above.
                l_btNoOfRec = BitConverter.GetBytes(f_stInfoFeedDonchianCntrlBCastReqMsg.NoOfRecords);

                // The count sits at header size + 18, right after the 2-byte tag.
                System.Buffer.BlockCopy(l_btNoOfRec, 0, l_btCntrlMsg,
                                        Marshal.SizeOf(f_stInfoFeedDonchianCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                        l_btPadding.Length + 2,
                                        l_btNoOfRec.Length);

                // The header block is released before ptr takes the record block.
                Marshal.FreeCoTaskMem(ptr);

                // This size sets how much unmanaged memory is allocated for staging each record
                // below.
                int l_iCntrlMsgSize = Marshal.SizeOf(new tagInfoFeedBollingerProfileReq());

                ptr = Marshal.AllocCoTaskMem(l_iCntrlMsgSize);

                // The slot length of each Donchian record comes from element 0, so the array must
                // contain at least one element.
                byte[] l_btDatanMsg =
                    new byte[Marshal.SizeOf(f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[0])];

                // The count is converted back to host order for the bound; zero records leave only
                // the header, padding, tag and count in the message.
                for (int i = 0; i < System.Net.IPAddress.NetworkToHostOrder(f_stInfoFeedDonchianCntrlBCastReqMsg.NoOfRecords); i++)
                {
                    // Each record is marshalled into the same staging block in turn.
                    Marshal.StructureToPtr(f_stInfoFeedDonchianCntrlBCastReqMsg.DonchianProfileReq[i], ptr, true);

                    // l_btDatanMsg.Length bytes are read from the block, which is one Donchian
                    // record's marshalled size.
                    Marshal.Copy(ptr, l_btDatanMsg, 0, l_btDatanMsg.Length);

                    // Record i starts after header, padding, tag (2), count (4) and the i records before it.
                    System.Buffer.BlockCopy(l_btDatanMsg, 0,
                                            l_btCntrlMsg,
                                            Marshal.SizeOf(f_stInfoFeedDonchianCntrlBCastReqMsg.InfoFeedMsgHeader) +
                                            l_btPadding.Length + 2 + 4 + i * l_btDatanMsg.Length, // 4 for No Of records
                                            l_btDatanMsg.Length);
                }

                // The record block is freed after the last record has been placed.
                Marshal.FreeCoTaskMem(ptr);

                // f_btMessage must hold at least MsgLength bytes, or the copy throws and the
                // exception is passed on to the caller.
                System.Buffer.BlockCopy(l_btCntrlMsg, 0, f_btMessage,
                                        0,
                                        l_btCntrlMsg.Length);
            }
            catch (Exception)
            {
                // Failures reach the caller as the original exception, and no result code is
                // returned for them.
                throw;
            }
            // The result is 0 when packing succeeds; a packing error is passed on to the caller.
            return 0;
        }

        #endregion DONCHIANCNTRLREQ
        #endregion DONCHIANCNTLMSG
    }
}
