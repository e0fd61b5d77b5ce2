/*
 * Packs four kinds of control broadcast request into byte buffers in network byte order, with one
 * ConvertHostMsgToNetworkMsg overload per request struct. Each overload first sizes a scratch
 * buffer from the header's MsgLength and hands the header to the header-only ref overload. It then
 * swaps the message tag and each profile's numeric fields, and swaps the record count last. Next
 * it marshals the header and profile structures into the buffer at fixed offsets. Doubles go
 * through HostToNetworkDouble, since IPAddress.HostToNetworkOrder only has short, int and long
 * overloads. The finished buffer is copied over the start of the caller's f_btMessage array, and 0
 * is returned.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using TickerPlant_LIFFE;
using TickerPlant_QueryModule;

namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {
        /// <summary>
        /// Builds the TRIX request frame in this order: the header, 16 zero filler bytes, the
        /// message tag, the 4-byte record count, then one marshalled profile. Take H as the
        /// marshalled header size. The tag sits at H+16, the count at H+18 and the profile at H+22.
        /// For example, with H = 40 these offsets are 56, 58 and 62.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedTRIXCntrlBCastReqMsg f_stInfoFeedTRIXCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            try
            {
                byte[] btMsgTag = new byte[2];
                byte[] btNoOfRecords = new byte[4];

                // This array stays all zeros and only supplies the 16 filler bytes written after
                // the header.
                byte[] btFiller = new byte[16];

                // The buffer length is read from MsgLength before the header is passed by ref to
                // the conversion below, which can change its fields in place. Every later write
                // must end inside this length, or Buffer.BlockCopy throws an ArgumentException.
                byte[] m_btbuf = new byte[f_stInfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                // The header is converted in place through the ref overload before it is
                // marshalled, so the bytes copied out below already hold its converted form.
                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader);
                f_stInfoFeedTRIXCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedTRIXCntrlBCastReqMsg.MessageTag);

                // The loop bound reads NoOfRecords while it is still in host order. TRIXProfileReq
                // must have at least that many elements, or the indexer throws before anything is
                // written.
                for (int iCounter = 0; iCounter < f_stInfoFeedTRIXCntrlBCastReqMsg.NoOfRecords; iCounter++)
                {

                    // Each numeric field is swapped separately because the profile is later copied
                    // out as raw memory. A field left out of this list would go out in host order.
                    f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].QueryIndicator);
                    f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].ConditionType);

                    f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].MovingAvgType1 = IPAddress.HostToNetworkOrder(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].MovingAvgType1);
                    f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].MovingAvgType2 = IPAddress.HostToNetworkOrder(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].MovingAvgType2);
                    f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].DataDurationPeriod);
                    f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].Period = IPAddress.HostToNetworkOrder(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].Period);
                    f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].TRIXPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].TRIXPeriod);
                    f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].TRIXFieldType = IPAddress.HostToNetworkOrder(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].TRIXFieldType);
                    // TRIXValue goes through HostToNetworkDouble, while zPercent below is passed
                    // to IPAddress.HostToNetworkOrder.
                    f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].TRIXValue = HostToNetworkDouble(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].TRIXValue);
                    f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].zPercent = IPAddress.HostToNetworkOrder(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].zPercent);

                    f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].RequestedInstrumentType);
                    f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].RequestedSegmentId);
                    f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].UniqueRequestNo);
                    f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].ContractType);
                    f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].NoOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[iCounter].NoOfBars);

                }

                // The count is swapped only after the loop. Swapping a 4-byte count of 1 first
                // would give 16777216 on a little-endian host, and the loop would then run far
                // past the array.
                f_stInfoFeedTRIXCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedTRIXCntrlBCastReqMsg.NoOfRecords);


                // The header is marshalled into a CoTaskMem block and copied back to turn its
                // sequential layout into raw bytes at offset 0. The block is freed only after the
                // tag and count are placed.
                IntPtr intptrARR = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader));
                Marshal.StructureToPtr(f_stInfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader, intptrARR, true);
                Marshal.Copy(intptrARR, m_btbuf, 0, Marshal.SizeOf(f_stInfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader));

                // Placing the filler right after the header pushes the tag and count 16 bytes
                // further along than in the LIFFE overload.
                Buffer.BlockCopy(btFiller, 0, m_btbuf, Marshal.SizeOf(f_stInfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader), btFiller.Length);

                // The tag was already swapped, so BitConverter's host-order bytes come out in
                // network order on both little-endian and big-endian hosts.
                btMsgTag = BitConverter.GetBytes(f_stInfoFeedTRIXCntrlBCastReqMsg.MessageTag);
                Buffer.BlockCopy(btMsgTag, 0, m_btbuf, (Marshal.SizeOf(f_stInfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader) + btFiller.Length), btMsgTag.Length);

                btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedTRIXCntrlBCastReqMsg.NoOfRecords);
                // The count goes 2 bytes after the tag, at H+18, and takes 4 bytes. That puts the
                // profile at H+22.
                Buffer.BlockCopy(btNoOfRecords, 0, m_btbuf, (Marshal.SizeOf(f_stInfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader) + btFiller.Length) + 2, btNoOfRecords.Length);

                Marshal.FreeCoTaskMem(intptrARR);


                //Bod Profile
                int iTRIXProfileSize = Marshal.SizeOf(default(tagInfoFeedTRIXProfileReq));

                // This reads element 0 unconditionally. If TRIXProfileReq is null or empty, the
                // exception reaches the caller and f_btMessage is left as it was.
                byte[] btTRIXProfileBuffer = new byte[Marshal.SizeOf(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[0])];
                intptrARR = Marshal.AllocCoTaskMem(iTRIXProfileSize);

                Marshal.StructureToPtr(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[0], intptrARR, true);
                Marshal.Copy(intptrARR, btTRIXProfileBuffer, 0, Marshal.SizeOf(f_stInfoFeedTRIXCntrlBCastReqMsg.TRIXProfileReq[0]));
                Marshal.FreeCoTaskMem(intptrARR);

                // Only element 0 is written, at H+22, whatever NoOfRecords says. Later profiles
                // swapped by the loop do not reach the buffer, and bytes past the profile up to
                // MsgLength stay zero.
                Buffer.BlockCopy(btTRIXProfileBuffer, 0, m_btbuf, (Marshal.SizeOf(f_stInfoFeedTRIXCntrlBCastReqMsg.InfoFeedMsgHeader) + btFiller.Length) + 2 + 4, btTRIXProfileBuffer.Length);

                // Only the first MsgLength bytes of f_btMessage are overwritten, and the array
                // reference itself is not replaced. The array must hold at least MsgLength bytes,
                // or BlockCopy throws.
                Buffer.BlockCopy(m_btbuf, 0, f_btMessage, 0, m_btbuf.Length);

            }
            catch (Exception) { throw; }
            // The return value is 0 on success; a failure is passed on to the caller as an
            // exception.
            return 0;
        }

        /// <summary>
        /// Builds the LIFFE request frame with no filler: the header at 0, the tag at H, the count
        /// at H+2, then NoOfRecords profiles back to back from H+6. This overload has no try block,
        /// but exceptions still reach the caller in the same way.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedLIFFECntrlBCastReqMsg f_stInfoFeedLIFFECntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btNoOfRecords = new byte[4];
            byte[] btMsgTag = new byte[2];

            // As in the other overloads, the buffer is sized from MsgLength before the header is
            // handed to the ref conversion.
            byte[] m_btbuf = new byte[f_stInfoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // The host-order count is saved here because NoOfRecords is swapped before the body
            // loop runs. Reading the field there would give the swapped value, for example
            // 16777216 instead of 1 on a little-endian host.
            int iNoofRecords = f_stInfoFeedLIFFECntrlBCastReqMsg.NoOfRecords;

            this.ConvertHostMsgToNetworkMsg(ref f_stInfoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedLIFFECntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedLIFFECntrlBCastReqMsg.MessageTag);

            // Only FTCode is swapped in each profile. Any other field of
            // tagInfoFeedLIFFEProfileReq is marshalled exactly as the caller left it.
            for (int iCounter = 0; iCounter < f_stInfoFeedLIFFECntrlBCastReqMsg.NoOfRecords; iCounter++)
            {
                f_stInfoFeedLIFFECntrlBCastReqMsg.LIFFEProfileReq[iCounter].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedLIFFECntrlBCastReqMsg.LIFFEProfileReq[iCounter].FTCode);

            }

            // The count is swapped after the FTCode loop so that loop still reads the host-order
            // count.
            f_stInfoFeedLIFFECntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedLIFFECntrlBCastReqMsg.NoOfRecords);

            //InfoFeedMsgHeader 
            IntPtr intptrARR = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader, intptrARR, true);
            Marshal.Copy(intptrARR, m_btbuf, 0, Marshal.SizeOf(f_stInfoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader));
            // The tag bytes follow the header directly at offset H, and the count follows at H+2.
            btMsgTag = BitConverter.GetBytes(f_stInfoFeedLIFFECntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btMsgTag, 0, m_btbuf, (Marshal.SizeOf(f_stInfoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader)), btMsgTag.Length);
            btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedLIFFECntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btNoOfRecords, 0, m_btbuf, (Marshal.SizeOf(f_stInfoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader)) + 2, btNoOfRecords.Length);

            Marshal.FreeCoTaskMem(intptrARR);

            // With a count of 0 the body loop never runs, leaving the header, tag and count
            // followed by zeros up to MsgLength.
            int iLIFFEProfileSize = Marshal.SizeOf(default(tagInfoFeedLIFFEProfileReq));


            // Body 
            for (int iCounter = 0; iCounter < iNoofRecords; iCounter++)
            {
                // A fresh unmanaged block is allocated, filled and freed for each record, so no
                // block outlives one iteration.
                intptrARR = Marshal.AllocCoTaskMem(iLIFFEProfileSize);
                byte[] btLIFFEProfileBuffer = new byte[Marshal.SizeOf(f_stInfoFeedLIFFECntrlBCastReqMsg.LIFFEProfileReq[iCounter])];

                Marshal.StructureToPtr(f_stInfoFeedLIFFECntrlBCastReqMsg.LIFFEProfileReq[iCounter], intptrARR, true);
                Marshal.Copy(intptrARR, btLIFFEProfileBuffer, 0, Marshal.SizeOf(f_stInfoFeedLIFFECntrlBCastReqMsg.LIFFEProfileReq[iCounter]));
                Marshal.FreeCoTaskMem(intptrARR);

                // Record i lands at H+6+i*P, where P is the marshalled profile size. For example,
                // with H = 40 and P = 20, records 0, 1 and 2 start at 46, 66 and 86, and the last
                // must end within MsgLength.
                Buffer.BlockCopy(btLIFFEProfileBuffer, 0, m_btbuf, (Marshal.SizeOf(f_stInfoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader)) + 2 + 4 + (iCounter * Marshal.SizeOf(f_stInfoFeedLIFFECntrlBCastReqMsg.LIFFEProfileReq[iCounter])), btLIFFEProfileBuffer.Length);
            }

            // This copies the whole MsgLength buffer over the start of f_btMessage, which must be
            // at least that long.
            Buffer.BlockCopy(m_btbuf, 0, f_btMessage, 0, m_btbuf.Length);

            // 0 is the only value returned, and failures surface as exceptions.
            return 0;
        }

        /// <summary>
        /// Builds the Stochastic request frame with the same layout as the TRIX overload. That is
        /// the header, 16 zero bytes, the tag at H+16, the count at H+18 and one profile at H+22.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedStochasticCntrlBCastReqMsg f_stInfoFeedStochasticCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            try
            {
                byte[] btMsgTag = new byte[2];
                byte[] btNoOfRecords = new byte[4];

                byte[] btFiller = new byte[16];

                // The length is taken from MsgLength before the header conversion can change it,
                // and it must cover H+22 plus one profile.
                byte[] m_btbuf = new byte[f_stInfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader);
                f_stInfoFeedStochasticCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedStochasticCntrlBCastReqMsg.MessageTag);

                // The loop is bounded by the host-order count, so StochasticProfileReq must have
                // at least NoOfRecords elements.
                for (int iCounter = 0; iCounter < f_stInfoFeedStochasticCntrlBCastReqMsg.NoOfRecords; iCounter++)
                {

                    // Each numeric field is swapped one by one before the raw marshal below. A
                    // field missing from this list would be sent in host order.
                    f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].QueryIndicator);
                    f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].ConditionType);
                    f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].StudyType);

                    f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].MovingAvgType = IPAddress.HostToNetworkOrder(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].MovingAvgType);
                    f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].DataDurationPeriod);
                    f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].Period = IPAddress.HostToNetworkOrder(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].Period);
                    f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].StochasticPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].StochasticPeriod);
                    f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].SmoothPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].SmoothPeriod);                    
                    f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].OverBoughtSold = IPAddress.HostToNetworkOrder(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].OverBoughtSold);
                    // Here zPercent goes through HostToNetworkDouble, whereas the TRIX profile
                    // passes its zPercent to IPAddress.HostToNetworkOrder.
                    f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].zPercent = HostToNetworkDouble(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].zPercent);

                    f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].RequestedInstrumentType);
                    f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].RequestedSegmentId);
                    f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].UniqueRequestNo);
                    f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].ContractType);
                    f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].NoOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[iCounter].NoOfBars);
                }

                // The count is swapped last, as in the TRIX overload, because the loop above must
                // see the host-order count.
                f_stInfoFeedStochasticCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedStochasticCntrlBCastReqMsg.NoOfRecords);
                
                IntPtr intptrARR = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader));
                Marshal.StructureToPtr(f_stInfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader, intptrARR, true);
                Marshal.Copy(intptrARR, m_btbuf, 0, Marshal.SizeOf(f_stInfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader));
                
                // The 16 zero filler bytes follow the header, which moves the tag to H+16.
                Buffer.BlockCopy(btFiller, 0, m_btbuf, Marshal.SizeOf(f_stInfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader), btFiller.Length);
                
                btMsgTag = BitConverter.GetBytes(f_stInfoFeedStochasticCntrlBCastReqMsg.MessageTag);
                Buffer.BlockCopy(btMsgTag, 0, m_btbuf, (Marshal.SizeOf(f_stInfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader) + btFiller.Length), btMsgTag.Length);
                
                btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedStochasticCntrlBCastReqMsg.NoOfRecords);
                // The count goes 2 bytes past the tag, at H+18, leaving the profile to start at
                // H+22.
                Buffer.BlockCopy(btNoOfRecords, 0, m_btbuf, (Marshal.SizeOf(f_stInfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader) + btFiller.Length) + 2, btNoOfRecords.Length);
                
                Marshal.FreeCoTaskMem(intptrARR);

                //Bod Profile
                int iStochasticProfileSize = Marshal.SizeOf(default(tagInfoFeedStochasticProfileReq));

                // This needs at least one element in StochasticProfileReq. Otherwise the failure
                // reaches the caller and nothing is written.
                byte[] btStochasticProfileBuffer = new byte[Marshal.SizeOf(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[0])];
                intptrARR = Marshal.AllocCoTaskMem(iStochasticProfileSize);

                Marshal.StructureToPtr(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[0], intptrARR, true);
                Marshal.Copy(intptrARR, btStochasticProfileBuffer, 0, Marshal.SizeOf(f_stInfoFeedStochasticCntrlBCastReqMsg.StochasticProfileReq[0]));
                Marshal.FreeCoTaskMem(intptrARR);

                // As with TRIX, only StochasticProfileReq[0] is packed, at H+22, regardless of
                // NoOfRecords.
                Buffer.BlockCopy(btStochasticProfileBuffer, 0, m_btbuf, (Marshal.SizeOf(f_stInfoFeedStochasticCntrlBCastReqMsg.InfoFeedMsgHeader) + btFiller.Length) + 2 + 4, btStochasticProfileBuffer.Length);

                // Only the first MsgLength bytes of the caller's f_btMessage are overwritten, so
                // it must be at least that long.
                Buffer.BlockCopy(m_btbuf, 0, f_btMessage, 0, m_btbuf.Length);

            }
            catch (Exception) { throw; }
            return 0;
        }

        /// <summary>
        /// Builds the Keltner request frame with the TRIX layout: the header, 16 zero filler bytes,
        /// the tag at H+16, the count at H+18 and a single profile at H+22. Two of its profile
        /// fields, Value and zPercent, go through HostToNetworkDouble.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedKeltnerCntrlBCastReqMsg f_stInfoFeedKeltnerCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            try
            {
                byte[] btMsgTag = new byte[2];
                byte[] btNoOfRecords = new byte[4];

                byte[] btFiller = new byte[16];

                // The buffer is sized from MsgLength before the header is handed to the ref
                // conversion below.
                byte[] m_btbuf = new byte[f_stInfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader);
                f_stInfoFeedKeltnerCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedKeltnerCntrlBCastReqMsg.MessageTag);

                // The loop bound reads the host-order count, and KeltnerProfileReq must have at
                // least that many elements.
                for (int iCounter = 0; iCounter < f_stInfoFeedKeltnerCntrlBCastReqMsg.NoOfRecords; iCounter++)
                {

                    // The fields are swapped in place before the profile is marshalled as raw
                    // memory. A field not listed here would go out in host order.
                    f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].QueryIndicator);
                    f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].RequestedSegmentId);
                    f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].RequestedInstrumentType);
                    f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].StudyType);
                    f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].DataDurationPeriod);
                    f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].MovingAvgType = IPAddress.HostToNetworkOrder(f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].MovingAvgType);
                    f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].Period = IPAddress.HostToNetworkOrder(f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].Period);
                    f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].Factor = IPAddress.HostToNetworkOrder(f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].Factor);
                    // Value and zPercent both use HostToNetworkDouble, unlike Factor and the other
                    // fields, which use IPAddress.HostToNetworkOrder.
                    f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].Value = HostToNetworkDouble(f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].Value);
                    f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].zPercent = HostToNetworkDouble(f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].zPercent);
                    f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].ConditionType);
                    f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].UniqueRequestNo);
                    f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].ContractType);
                    f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].NoOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[iCounter].NoOfBars);
                }

                // The count is swapped only after the loop, because the swapped value would no
                // longer be a valid loop bound.
                f_stInfoFeedKeltnerCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedKeltnerCntrlBCastReqMsg.NoOfRecords);

                IntPtr intptrARR = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader));
                Marshal.StructureToPtr(f_stInfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader, intptrARR, true);
                Marshal.Copy(intptrARR, m_btbuf, 0, Marshal.SizeOf(f_stInfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader));

                // The filler goes right after the header, so the tag lands at H+16.
                Buffer.BlockCopy(btFiller, 0, m_btbuf, Marshal.SizeOf(f_stInfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader), btFiller.Length);

                btMsgTag = BitConverter.GetBytes(f_stInfoFeedKeltnerCntrlBCastReqMsg.MessageTag);
                Buffer.BlockCopy(btMsgTag, 0, m_btbuf, (Marshal.SizeOf(f_stInfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader) + btFiller.Length), btMsgTag.Length);

                btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedKeltnerCntrlBCastReqMsg.NoOfRecords);
                // The count is placed at H+18, 2 bytes after the tag, and takes 4 bytes.
                Buffer.BlockCopy(btNoOfRecords, 0, m_btbuf, (Marshal.SizeOf(f_stInfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader) + btFiller.Length) + 2, btNoOfRecords.Length);

                Marshal.FreeCoTaskMem(intptrARR);

                //Bod Profile
                int iKeltnerProfileSize = Marshal.SizeOf(default(tagInfoFeedKeltnerProfileReq));

                // Element 0 is required here as well. A null or empty KeltnerProfileReq ends in
                // an exception to the caller.
                byte[] btKeltnerProfileBuffer = new byte[Marshal.SizeOf(f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[0])];
                intptrARR = Marshal.AllocCoTaskMem(iKeltnerProfileSize);

                Marshal.StructureToPtr(f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[0], intptrARR, true);
                Marshal.Copy(intptrARR, btKeltnerProfileBuffer, 0, Marshal.SizeOf(f_stInfoFeedKeltnerCntrlBCastReqMsg.KeltnerProfileReq[0]));
                Marshal.FreeCoTaskMem(intptrARR);

                // Only KeltnerProfileReq[0] is packed, at H+22. Any later elements are converted
                // by the loop but never copied.
                Buffer.BlockCopy(btKeltnerProfileBuffer, 0, m_btbuf, (Marshal.SizeOf(f_stInfoFeedKeltnerCntrlBCastReqMsg.InfoFeedMsgHeader) + btFiller.Length) + 2 + 4, btKeltnerProfileBuffer.Length);

                // This overwrites the first MsgLength bytes of f_btMessage, which must be at least
                // that long, or BlockCopy throws.
                Buffer.BlockCopy(m_btbuf, 0, f_btMessage, 0, m_btbuf.Length);

            }
            catch (Exception) { throw; }
            return 0;
        }
    }
}
