/*
 * Turns six kinds of host-side control broadcast request messages into byte arrays whose integer
 * fields are in network (big-endian) order, with one ConvertHostMsgToNetworkMsg overload per
 * message type. Every overload follows the same path. It first keeps the declared message length
 * and the record count while they are still in host order. It then byte-swaps the header through
 * the header overload, followed by the message tag, the count and the integer fields of each
 * profile record. Finally it marshals the header into a scratch buffer, writes the tag and count
 * bytes after it, marshals each record behind those and copies the whole buffer into the caller's
 * array.
 */
using System;
using System.Text;
using System.Net;
using System.Runtime.InteropServices;

using TickerPlant_CCIL;
using TickerPlant_Common;
using TickerPlant_TPContributors;

using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_BSEINX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_DowJonesNews;
using TickerPlant_TPContentsNews;
using TickerPlant_NorviNor;
using TickerPlant_MoneyMarket;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_MutualFund;
using TickerPlant_INTL_FOREX;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_ICEX;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;

using TickerPlant_LME;
namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {
        /// <summary>
        /// Serialises a CCIL control broadcast request in which only the FTCode of each profile
        /// record is swapped. The caller must pass f_btMessage at least MsgLength bytes long, or
        /// the last copy throws.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_CCIL.tagInfoFeedCCILCALLCntrlBCastReqMsg f_stInfoFeedCCILCALLCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btZeroInByte = new byte[(int)CIFConstant.BINARYINTEGER];
            byte[] btTwoInByte = new byte[(int)CIFConstant.BINARYSHORT];

            // Sized from MsgLength before the header overload runs, so the buffer length is the
            // value the caller set, not a byte-swapped form; a new byte array starts zeroed, so
            // any part not written below goes out as zero bytes.
            byte[] btBuffer = new byte[f_stInfoFeedCCILCALLCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Copied here because NoOfRecords is overwritten with its swapped form below; on a
            // little-endian host a count of 3 would come back as a far larger number and the
            // serialising loop would run past the records.
            int iNoOfRecords = f_stInfoFeedCCILCALLCntrlBCastReqMsg.NoOfRecords;

            // The header fields are handed to the header overload; MsgLength has already been read
            // above, so the marshal step later copies whatever that overload leaves in the header.
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedCCILCALLCntrlBCastReqMsg.InfoFeedMsgHeader);

            // After this swap, BitConverter.GetBytes below yields the tag bytes most significant
            // first whatever the host byte order.
            f_stInfoFeedCCILCALLCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILCALLCntrlBCastReqMsg.MessageTag);

            // This loop is bounded by NoOfRecords itself, which is still in host order only
            // because its swap comes after the loop; moving that swap above the loop would change
            // the bound.
            for (int iIndex = 0; iIndex < f_stInfoFeedCCILCALLCntrlBCastReqMsg.NoOfRecords; iIndex++)
            {
                // The array element is written in place, so the records the message refers to stay
                // in network order after the call returns.
                f_stInfoFeedCCILCALLCntrlBCastReqMsg.CCILCALLProfileReq[iIndex].FTCode = (int)IPAddress.HostToNetworkOrder(f_stInfoFeedCCILCALLCntrlBCastReqMsg.CCILCALLProfileReq[iIndex].FTCode);
            }

            // From here on the field holds the swapped count; the loops after this use
            // iNoOfRecords instead.
            f_stInfoFeedCCILCALLCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedCCILCALLCntrlBCastReqMsg.NoOfRecords);

            // The header is marshalled through unmanaged memory so that its declared marshalled
            // layout, not the managed one, is what lands at offset 0 of the buffer.
            IntPtr ptrToArrangedMessage = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedCCILCALLCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedCCILCALLCntrlBCastReqMsg.InfoFeedMsgHeader, ptrToArrangedMessage, true);
            Marshal.Copy(ptrToArrangedMessage, btBuffer, 0, Marshal.SizeOf(f_stInfoFeedCCILCALLCntrlBCastReqMsg.InfoFeedMsgHeader));


            // The tag bytes start directly after the header, at offset SizeOf(header).
            btZeroInByte = BitConverter.GetBytes(f_stInfoFeedCCILCALLCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btZeroInByte, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedCCILCALLCntrlBCastReqMsg.InfoFeedMsgHeader), btZeroInByte.Length);

            // The count bytes start BINARYSHORT bytes past the end of the header.
            btTwoInByte = BitConverter.GetBytes(f_stInfoFeedCCILCALLCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btTwoInByte, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedCCILCALLCntrlBCastReqMsg.InfoFeedMsgHeader) + (int)CIFConstant.BINARYSHORT, btTwoInByte.Length);

            // Freed only after the header bytes are copied out; the same pointer variable is
            // reused for each record below.
            Marshal.FreeCoTaskMem(ptrToArrangedMessage);

            // Size of an empty record instance, used to allocate each record's unmanaged block;
            // every element has this type, so it matches the per-record size taken inside the
            // loop.
            int iSizeOftagInfoFeedCCILCALLProfileReq = Marshal.SizeOf(new TickerPlant_CCIL.tagInfoFeedCCILCALLProfileReq());
            byte[] btBufferInArray;

            // Runs on the captured host-order count; with zero records nothing is appended and the
            // buffer holds only the header, tag and count. The records array must hold at least
            // iNoOfRecords elements.
            for (int i = 0; i < iNoOfRecords; i++)
            {
                // Each record gets its own unmanaged block, allocated and freed within one
                // iteration.
                ptrToArrangedMessage = Marshal.AllocCoTaskMem(iSizeOftagInfoFeedCCILCALLProfileReq);
                btBufferInArray = new byte[Marshal.SizeOf(f_stInfoFeedCCILCALLCntrlBCastReqMsg.CCILCALLProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedCCILCALLCntrlBCastReqMsg.CCILCALLProfileReq[i], ptrToArrangedMessage, true);
                Marshal.Copy(ptrToArrangedMessage, btBufferInArray, 0, Marshal.SizeOf(f_stInfoFeedCCILCALLCntrlBCastReqMsg.CCILCALLProfileReq[i]));
                Marshal.FreeCoTaskMem(ptrToArrangedMessage);

                // Record i starts after the header plus BINARYSHORT and BINARYINTEGER bytes: with
                // a header of H bytes and records of R bytes, record 2 lands at H + BINARYSHORT +
                // BINARYINTEGER + 2R, and its end must fall inside MsgLength or BlockCopy throws
                // ArgumentException.
                Buffer.BlockCopy(btBufferInArray, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedCCILCALLCntrlBCastReqMsg.InfoFeedMsgHeader) + (int)CIFConstant.BINARYSHORT +
                (int)CIFConstant.BINARYINTEGER + (i * Marshal.SizeOf(f_stInfoFeedCCILCALLCntrlBCastReqMsg.CCILCALLProfileReq[i])), btBufferInArray.Length);
            }

            // Copies the full buffer into the caller's array from index 0; f_btMessage is only
            // filled, never replaced, so an array shorter than MsgLength makes this throw.
            Buffer.BlockCopy(btBuffer, 0, f_btMessage, 0, btBuffer.Length);

            // Zero is the only value returned; failures surface as exceptions from the marshal and
            // copy calls.
            return 0;
        }

        /// <summary>
        /// Serialises an equity price analysis control broadcast request in the same layout as the
        /// CCIL overload, except that each record carries five swapped fields: RequestedSegmentId,
        /// RequestedInstrumentType, VASMessageType, IndexFTCode and SectorCode.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_Global.tagInfoFeedEQPriceAnalysisCntrlBCastReqMsg f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btZeroInByte = new byte[(int)CIFConstant.BINARYINTEGER];
            byte[] btTwoInByte = new byte[(int)CIFConstant.BINARYSHORT];

            // MsgLength alone sets the buffer size; the header, tag, count and every record have
            // to fit inside it, or a later BlockCopy throws ArgumentException.
            byte[] btBuffer = new byte[f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int iNoOfRecords = f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.MessageTag);

            // Unlike the CCIL overload, the count is swapped before the record loop, which is why
            // that loop is bounded by iNoOfRecords rather than by NoOfRecords.
            f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.NoOfRecords);

            for (int iIndex = 0; iIndex < iNoOfRecords; iIndex++)
            {
                // The record's fields are all Int32: each goes through the 32-bit overload.
                f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[iIndex].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[iIndex].RequestedSegmentId);

                f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[iIndex].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[iIndex].RequestedInstrumentType);

                f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[iIndex].VASMessageType = IPAddress.HostToNetworkOrder(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[iIndex].VASMessageType);

                // The element is changed in place, so the swapped values remain in the array the
                // message refers to after the call.
                f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[iIndex].IndexFTCode = (int)IPAddress.HostToNetworkOrder(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[iIndex].IndexFTCode);

                f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[iIndex].SectorCode = (int)IPAddress.HostToNetworkOrder(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[iIndex].SectorCode);
            }

            // From here the serialisation matches the CCIL overload: the header goes at offset 0,
            // the tag right after it and the count BINARYSHORT bytes past the header end.
            IntPtr ptrToArrangedMessage = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.InfoFeedMsgHeader, ptrToArrangedMessage, true);
            Marshal.Copy(ptrToArrangedMessage, btBuffer, 0, Marshal.SizeOf(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.InfoFeedMsgHeader));

            // GetBytes writes in machine order; because the tag was swapped first, the written
            // bytes end up big-endian.
            btZeroInByte = BitConverter.GetBytes(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btZeroInByte, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.InfoFeedMsgHeader), btZeroInByte.Length);

            btTwoInByte = BitConverter.GetBytes(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btTwoInByte, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.InfoFeedMsgHeader) + (int)CIFConstant.BINARYSHORT, btTwoInByte.Length);

            Marshal.FreeCoTaskMem(ptrToArrangedMessage);

            int iSizeOftagInfoFeedEQPriceAnalysisProfileReq = Marshal.SizeOf(new TickerPlant_Global.tagInfoFeedEQPriceAnalysisProfileReq());
            byte[] btBufferInArray;

            // With three records of R bytes each, this loop fills 3R bytes starting at
            // SizeOf(header) + BINARYSHORT + BINARYINTEGER, so MsgLength must reach at least that
            // end offset.
            for (int i = 0; i < iNoOfRecords; i++)
            {
                ptrToArrangedMessage = Marshal.AllocCoTaskMem(iSizeOftagInfoFeedEQPriceAnalysisProfileReq);
                btBufferInArray = new byte[Marshal.SizeOf(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[i], ptrToArrangedMessage, true);
                Marshal.Copy(ptrToArrangedMessage, btBufferInArray, 0, Marshal.SizeOf(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[i]));
                Marshal.FreeCoTaskMem(ptrToArrangedMessage);

                Buffer.BlockCopy(btBufferInArray, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.InfoFeedMsgHeader) + (int)CIFConstant.BINARYSHORT +
                (int)CIFConstant.BINARYINTEGER + (i * Marshal.SizeOf(f_stInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[i])), btBufferInArray.Length);
            }

            // The caller's array receives exactly MsgLength bytes; anything in f_btMessage beyond
            // that length is left as it was.
            Buffer.BlockCopy(btBuffer, 0, f_btMessage, 0, btBuffer.Length);

            return 0;
        }

        /// <summary>
        /// Serialises a NorviNor control broadcast request in which each record has only
        /// RequestedSegmentId and RequestedInstrumentType swapped; the rest of the layout matches
        /// the other overloads.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_NorviNor.tagInfoFeedNorviNorCntrlBCastReqMsg f_stInfoFeedNorviNorCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btZeroInByte = new byte[(int)CIFConstant.BINARYINTEGER];
            byte[] btTwoInByte = new byte[(int)CIFConstant.BINARYSHORT];

            byte[] btBuffer = new byte[f_stInfoFeedNorviNorCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Captured before the count is swapped, since both loops below need the host-order
            // value.
            int iNoOfRecords = f_stInfoFeedNorviNorCntrlBCastReqMsg.NoOfRecords;

            // The header is converted only after its MsgLength has been read into the buffer size,
            // so these two steps must keep their order.
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNorviNorCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedNorviNorCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedNorviNorCntrlBCastReqMsg.MessageTag);

            f_stInfoFeedNorviNorCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedNorviNorCntrlBCastReqMsg.NoOfRecords);

            for (int iIndex = 0; iIndex < iNoOfRecords; iIndex++)
            {
                // Both fields are Int32 and are swapped through the 32-bit overload.
                f_stInfoFeedNorviNorCntrlBCastReqMsg.NorviNorProfileReq[iIndex].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedNorviNorCntrlBCastReqMsg.NorviNorProfileReq[iIndex].RequestedSegmentId);

                f_stInfoFeedNorviNorCntrlBCastReqMsg.NorviNorProfileReq[iIndex].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedNorviNorCntrlBCastReqMsg.NorviNorProfileReq[iIndex].RequestedInstrumentType);
            }

            // The header's marshalled size fixes every later offset; if its layout changes, the
            // tag, count and record positions all shift with it.
            IntPtr ptrToArrangedMessage = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNorviNorCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedNorviNorCntrlBCastReqMsg.InfoFeedMsgHeader, ptrToArrangedMessage, true);
            Marshal.Copy(ptrToArrangedMessage, btBuffer, 0, Marshal.SizeOf(f_stInfoFeedNorviNorCntrlBCastReqMsg.InfoFeedMsgHeader));

            btZeroInByte = BitConverter.GetBytes(f_stInfoFeedNorviNorCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btZeroInByte, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedNorviNorCntrlBCastReqMsg.InfoFeedMsgHeader), btZeroInByte.Length);

            btTwoInByte = BitConverter.GetBytes(f_stInfoFeedNorviNorCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btTwoInByte, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedNorviNorCntrlBCastReqMsg.InfoFeedMsgHeader) + (int)CIFConstant.BINARYSHORT, btTwoInByte.Length);

            // Released after the tag and count are written; only the header copy before them uses
            // this pointer.
            Marshal.FreeCoTaskMem(ptrToArrangedMessage);

            int iSizeOftagInfoFeedNorviNorProfileReq = Marshal.SizeOf(new TickerPlant_NorviNor.tagInfoFeedNorviNorProfileReq());
            byte[] btBufferInArray;

            for (int i = 0; i < iNoOfRecords; i++)
            {
                // Each block holds a single record, just long enough for its bytes to be copied
                // out before it is freed.
                ptrToArrangedMessage = Marshal.AllocCoTaskMem(iSizeOftagInfoFeedNorviNorProfileReq);
                btBufferInArray = new byte[Marshal.SizeOf(f_stInfoFeedNorviNorCntrlBCastReqMsg.NorviNorProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedNorviNorCntrlBCastReqMsg.NorviNorProfileReq[i], ptrToArrangedMessage, true);
                Marshal.Copy(ptrToArrangedMessage, btBufferInArray, 0, Marshal.SizeOf(f_stInfoFeedNorviNorCntrlBCastReqMsg.NorviNorProfileReq[i]));
                Marshal.FreeCoTaskMem(ptrToArrangedMessage);

                // The first record starts at SizeOf(header) + BINARYSHORT + BINARYINTEGER, and
                // each later one follows R bytes further on, where R is the record's marshalled
                // size.
                Buffer.BlockCopy(btBufferInArray, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedNorviNorCntrlBCastReqMsg.InfoFeedMsgHeader) + (int)CIFConstant.BINARYSHORT +
                (int)CIFConstant.BINARYINTEGER + (i * Marshal.SizeOf(f_stInfoFeedNorviNorCntrlBCastReqMsg.NorviNorProfileReq[i])), btBufferInArray.Length);
            }

            Buffer.BlockCopy(btBuffer, 0, f_btMessage, 0, btBuffer.Length);

            return 0;
        }

        /// <summary>
        /// Serialises a CMOTSNews control broadcast request with the same two per-record swaps and
        /// the same layout as the NorviNor overload.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_CMOTSNews.tagInfoFeedCMOTSNewsCntrlBCastReqMsg f_stInfoFeedCMOTSNewsCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btZeroInByte = new byte[(int)CIFConstant.BINARYINTEGER];
            byte[] btTwoInByte = new byte[(int)CIFConstant.BINARYSHORT];

            byte[] btBuffer = new byte[f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int iNoOfRecords = f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.MessageTag);

            // Swapped before the loop, as in every overload here except CCIL; the loops use the
            // copy taken above.
            f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.NoOfRecords);

            for (int iIndex = 0; iIndex < iNoOfRecords; iIndex++)
            {
                // Segment id and instrument type are swapped before marshalling, so StructureToPtr
                // copies them out already in network order.
                f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.CMOTSNewsProfileReq[iIndex].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.CMOTSNewsProfileReq[iIndex].RequestedSegmentId);

                f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.CMOTSNewsProfileReq[iIndex].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.CMOTSNewsProfileReq[iIndex].RequestedInstrumentType);
            }

            IntPtr ptrToArrangedMessage = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.InfoFeedMsgHeader, ptrToArrangedMessage, true);
            Marshal.Copy(ptrToArrangedMessage, btBuffer, 0, Marshal.SizeOf(f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.InfoFeedMsgHeader));

            btZeroInByte = BitConverter.GetBytes(f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btZeroInByte, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.InfoFeedMsgHeader), btZeroInByte.Length);

            btTwoInByte = BitConverter.GetBytes(f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btTwoInByte, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.InfoFeedMsgHeader) + (int)CIFConstant.BINARYSHORT, btTwoInByte.Length);

            Marshal.FreeCoTaskMem(ptrToArrangedMessage);

            int iSizeOftagInfoFeedCMOTSNewsProfileReq = Marshal.SizeOf(new TickerPlant_CMOTSNews.tagInfoFeedCMOTSNewsProfileReq());
            byte[] btBufferInArray;

            // Zero records leave the buffer with only the header, tag and count written, and the
            // rest of MsgLength stays zero.
            for (int i = 0; i < iNoOfRecords; i++)
            {
                ptrToArrangedMessage = Marshal.AllocCoTaskMem(iSizeOftagInfoFeedCMOTSNewsProfileReq);
                btBufferInArray = new byte[Marshal.SizeOf(f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.CMOTSNewsProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.CMOTSNewsProfileReq[i], ptrToArrangedMessage, true);
                Marshal.Copy(ptrToArrangedMessage, btBufferInArray, 0, Marshal.SizeOf(f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.CMOTSNewsProfileReq[i]));
                Marshal.FreeCoTaskMem(ptrToArrangedMessage);

                Buffer.BlockCopy(btBufferInArray, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.InfoFeedMsgHeader) + (int)CIFConstant.BINARYSHORT +
                (int)CIFConstant.BINARYINTEGER + (i * Marshal.SizeOf(f_stInfoFeedCMOTSNewsCntrlBCastReqMsg.CMOTSNewsProfileReq[i])), btBufferInArray.Length);
            }

            Buffer.BlockCopy(btBuffer, 0, f_btMessage, 0, btBuffer.Length);

            return 0;
        }

        /// <summary>
        /// Serialises a TPContentsNews control broadcast request; apart from the message and record
        /// types, it follows the CMOTSNews overload step for step.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_TPContentsNews.tagInfoFeedTPContentsNewsCntrlBCastReqMsg f_stInfoFeedTPContentsNewsCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btZeroInByte = new byte[(int)CIFConstant.BINARYINTEGER];
            byte[] btTwoInByte = new byte[(int)CIFConstant.BINARYSHORT];

            byte[] btBuffer = new byte[f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int iNoOfRecords = f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.MessageTag);

            f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.NoOfRecords);

            for (int iIndex = 0; iIndex < iNoOfRecords; iIndex++)
            {
                // The element is updated in the array itself, so running this overload twice on
                // the same message would swap these fields back to host order.
                f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.TPContentsNewsProfileReq[iIndex].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.TPContentsNewsProfileReq[iIndex].RequestedSegmentId);

                f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.TPContentsNewsProfileReq[iIndex].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.TPContentsNewsProfileReq[iIndex].RequestedInstrumentType);
            }

            // The header is marshalled only after every field swap, so the bytes copied out
            // reflect the converted header.
            IntPtr ptrToArrangedMessage = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.InfoFeedMsgHeader, ptrToArrangedMessage, true);
            Marshal.Copy(ptrToArrangedMessage, btBuffer, 0, Marshal.SizeOf(f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.InfoFeedMsgHeader));

            btZeroInByte = BitConverter.GetBytes(f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btZeroInByte, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.InfoFeedMsgHeader), btZeroInByte.Length);

            btTwoInByte = BitConverter.GetBytes(f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btTwoInByte, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.InfoFeedMsgHeader) + (int)CIFConstant.BINARYSHORT, btTwoInByte.Length);

            Marshal.FreeCoTaskMem(ptrToArrangedMessage);

            int iSizeOftagInfoFeedTPContentsNewsProfileReq = Marshal.SizeOf(new TickerPlant_TPContentsNews.tagInfoFeedTPContentsNewsProfileReq());
            byte[] btBufferInArray;

            for (int i = 0; i < iNoOfRecords; i++)
            {
                ptrToArrangedMessage = Marshal.AllocCoTaskMem(iSizeOftagInfoFeedTPContentsNewsProfileReq);
                btBufferInArray = new byte[Marshal.SizeOf(f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.TPContentsNewsProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.TPContentsNewsProfileReq[i], ptrToArrangedMessage, true);
                Marshal.Copy(ptrToArrangedMessage, btBufferInArray, 0, Marshal.SizeOf(f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.TPContentsNewsProfileReq[i]));
                Marshal.FreeCoTaskMem(ptrToArrangedMessage);

                // Offsets rely on every record having the same marshalled size; the stride is that
                // size times the index.
                Buffer.BlockCopy(btBufferInArray, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.InfoFeedMsgHeader) + (int)CIFConstant.BINARYSHORT +
                (int)CIFConstant.BINARYINTEGER + (i * Marshal.SizeOf(f_stInfoFeedTPContentsNewsCntrlBCastReqMsg.TPContentsNewsProfileReq[i])), btBufferInArray.Length);
            }

            // Fills f_btMessage from index 0 up to MsgLength bytes.
            Buffer.BlockCopy(btBuffer, 0, f_btMessage, 0, btBuffer.Length);

            return 0;
        }

        /// <summary>
        /// Serialises a DJNews control broadcast request, using the same two per-record swaps and
        /// the same layout as the CMOTSNews and TPContentsNews overloads.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(TickerPlant_DowJonesNews.tagInfoFeedDJNewsCntrlBCastReqMsg f_stInfoFeedDJNewsCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btZeroInByte = new byte[(int)CIFConstant.BINARYINTEGER];
            byte[] btTwoInByte = new byte[(int)CIFConstant.BINARYSHORT];

            byte[] btBuffer = new byte[f_stInfoFeedDJNewsCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Read before the count field is overwritten with its network-order form below.
            int iNoOfRecords = f_stInfoFeedDJNewsCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedDJNewsCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedDJNewsCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedDJNewsCntrlBCastReqMsg.MessageTag);

            f_stInfoFeedDJNewsCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedDJNewsCntrlBCastReqMsg.NoOfRecords);

            for (int iIndex = 0; iIndex < iNoOfRecords; iIndex++)
            {
                // Swapping happens on the records array before any of it is marshalled, so the
                // record bytes written later already carry network order.
                f_stInfoFeedDJNewsCntrlBCastReqMsg.DJNewsProfileReq[iIndex].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedDJNewsCntrlBCastReqMsg.DJNewsProfileReq[iIndex].RequestedSegmentId);

                f_stInfoFeedDJNewsCntrlBCastReqMsg.DJNewsProfileReq[iIndex].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedDJNewsCntrlBCastReqMsg.DJNewsProfileReq[iIndex].RequestedInstrumentType);
            }

            IntPtr ptrToArrangedMessage = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedDJNewsCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedDJNewsCntrlBCastReqMsg.InfoFeedMsgHeader, ptrToArrangedMessage, true);
            Marshal.Copy(ptrToArrangedMessage, btBuffer, 0, Marshal.SizeOf(f_stInfoFeedDJNewsCntrlBCastReqMsg.InfoFeedMsgHeader));

            btZeroInByte = BitConverter.GetBytes(f_stInfoFeedDJNewsCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btZeroInByte, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedDJNewsCntrlBCastReqMsg.InfoFeedMsgHeader), btZeroInByte.Length);

            btTwoInByte = BitConverter.GetBytes(f_stInfoFeedDJNewsCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(btTwoInByte, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedDJNewsCntrlBCastReqMsg.InfoFeedMsgHeader) + (int)CIFConstant.BINARYSHORT, btTwoInByte.Length);

            Marshal.FreeCoTaskMem(ptrToArrangedMessage);

            int iSizeOftagInfoFeedDJNewsProfileReq = Marshal.SizeOf(new TickerPlant_DowJonesNews.tagInfoFeedDJNewsProfileReq());
            byte[] btBufferInArray;

            // Bounded by the host-order count kept earlier, not by the swapped field.
            for (int i = 0; i < iNoOfRecords; i++)
            {
                ptrToArrangedMessage = Marshal.AllocCoTaskMem(iSizeOftagInfoFeedDJNewsProfileReq);
                btBufferInArray = new byte[Marshal.SizeOf(f_stInfoFeedDJNewsCntrlBCastReqMsg.DJNewsProfileReq[i])];
                Marshal.StructureToPtr(f_stInfoFeedDJNewsCntrlBCastReqMsg.DJNewsProfileReq[i], ptrToArrangedMessage, true);
                Marshal.Copy(ptrToArrangedMessage, btBufferInArray, 0, Marshal.SizeOf(f_stInfoFeedDJNewsCntrlBCastReqMsg.DJNewsProfileReq[i]));
                Marshal.FreeCoTaskMem(ptrToArrangedMessage);

                Buffer.BlockCopy(btBufferInArray, 0, btBuffer, Marshal.SizeOf(f_stInfoFeedDJNewsCntrlBCastReqMsg.InfoFeedMsgHeader) + (int)CIFConstant.BINARYSHORT +
                (int)CIFConstant.BINARYINTEGER + (i * Marshal.SizeOf(f_stInfoFeedDJNewsCntrlBCastReqMsg.DJNewsProfileReq[i])), btBufferInArray.Length);
            }

            // Copies the assembled message into the caller's array, which must be at least
            // MsgLength bytes long.
            Buffer.BlockCopy(btBuffer, 0, f_btMessage, 0, btBuffer.Length);

            return 0;
        }
    }
}
