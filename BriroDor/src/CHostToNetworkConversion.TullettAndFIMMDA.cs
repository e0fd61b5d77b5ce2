/*
 * Serializes six kinds of broadcast request into a flat byte buffer in network byte order. Each
 * request is a header, a message tag, a record count and an array of profile records. Each
 * overload sizes a scratch buffer from the header's MsgLength and passes the header by ref to the
 * header overload of ConvertHostMsgToNetworkMsg. It then byte-swaps the tag, each record's FTCode
 * and the count. Finally it marshals the header and each record through unmanaged memory into the
 * buffer at fixed offsets. The bytes written are the header, two tag bytes, four count bytes, then
 * the records back to back, and the buffer is then copied into the caller's array.
 */
using System;
using System.Net;
using System.Text;
using System.Runtime.InteropServices;
using TickerPlant_CCIL;
using TickerPlant_Common;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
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
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using Tickerplant_SpreadSymbol;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CHostToNetworkConversion
    {
        /// <summary>
        /// Fills f_btMessage in place and returns 0; the array is never replaced, so it must
        /// already hold at least MsgLength bytes or the final Buffer.BlockCopy throws
        /// ArgumentException.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedTullettBondCntrlBCastReqMsg f_stInfoFeedTullettBondCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btNoOfRecords = new byte[4];
            byte[] btMessageTag = new byte[2];

            // Sized from MsgLength before the header is handed to its converter, so the caller's
            // value is used. Bytes past the last record stay zero, since a new byte array starts
            // zero-filled.
            byte[] btTempMsgToReplay = new byte[f_stInfoFeedTullettBondCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Saved because NoOfRecords is byte-swapped below. On a little-endian host a count of
            // 3 becomes 0x03000000 (50331648), which the marshaling loop could not use as a bound.
            int iNoOfRecords = f_stInfoFeedTullettBondCntrlBCastReqMsg.NoOfRecords;

            // Called before the header is marshaled, so whatever this overload does to the header
            // through ref is what lands in the first bytes of the buffer.
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedTullettBondCntrlBCastReqMsg.InfoFeedMsgHeader);
            // BitConverter.GetBytes later emits values in host layout, so swapping first makes the
            // written bytes big-endian; on a big-endian host HostToNetworkOrder returns the value
            // unchanged.
            f_stInfoFeedTullettBondCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedTullettBondCntrlBCastReqMsg.MessageTag);


            // This bound still reads NoOfRecords in host order, which is why the count itself is
            // swapped only afterwards. Only FTCode is swapped in each record; every other record
            // field is marshaled as it stands.
            for (int i = 0; i < f_stInfoFeedTullettBondCntrlBCastReqMsg.NoOfRecords; i++)
            {
                f_stInfoFeedTullettBondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedTullettBondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq[i].FTCode);
            }

            f_stInfoFeedTullettBondCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedTullettBondCntrlBCastReqMsg.NoOfRecords);

            // The header's bytes come from its marshaled layout: StructureToPtr writes it into
            // unmanaged memory and Marshal.Copy pulls that many bytes into offset 0.
            IntPtr ipBufNode = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedTullettBondCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedTullettBondCntrlBCastReqMsg.InfoFeedMsgHeader, ipBufNode, true);
            Marshal.Copy(ipBufNode, btTempMsgToReplay, 0, Marshal.SizeOf(f_stInfoFeedTullettBondCntrlBCastReqMsg.InfoFeedMsgHeader));

            btMessageTag = BitConverter.GetBytes(f_stInfoFeedTullettBondCntrlBCastReqMsg.MessageTag);
            // The tag fills the two bytes right after the header.
            Buffer.BlockCopy(btMessageTag, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedTullettBondCntrlBCastReqMsg.InfoFeedMsgHeader), btMessageTag.Length);

            btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedTullettBondCntrlBCastReqMsg.NoOfRecords);

            // The count sits at header size plus 2, the slot after the tag; that +2 has to match
            // the tag's byte length.
            Buffer.BlockCopy(btNoOfRecords, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedTullettBondCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btNoOfRecords.Length);

            // Freed before ipBufNode is reassigned to per-record blocks, so each allocation is
            // matched by exactly one free.
            Marshal.FreeCoTaskMem(ipBufNode);

            // Record size is taken from the type for the allocation; the per-record copies below
            // measure the instance, which yields the same size.
            int iSize = Marshal.SizeOf(typeof(tagInfoFeedTullettBondProfileReq));

            // Uses the saved host-order count. Record i lands at header size + 6 + i × record
            // size; with a 10-byte header and 20-byte records, record 2 starts at 10 + 6 + 40 =
            // 56. If a record would run past MsgLength, Buffer.BlockCopy throws.
            for (int i = 0; i < iNoOfRecords; i++)
            {
                // A fresh unmanaged block per record, released as soon as its bytes are in btTemp.
                ipBufNode = Marshal.AllocCoTaskMem(iSize);

                byte[] btTemp = new byte[Marshal.SizeOf(f_stInfoFeedTullettBondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq[i])];

                Marshal.StructureToPtr(f_stInfoFeedTullettBondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq[i], ipBufNode, true);
                Marshal.Copy(ipBufNode, btTemp, 0, Marshal.SizeOf(f_stInfoFeedTullettBondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq[i]));

                Marshal.FreeCoTaskMem(ipBufNode);

                Buffer.BlockCopy(btTemp, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedTullettBondCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + ((i) * Marshal.SizeOf(f_stInfoFeedTullettBondCntrlBCastReqMsg.InfoFeedTullettBondProfileReq[i])), btTemp.Length);
            }

            // Copies the whole MsgLength-byte buffer, zero tail included, to the start of the
            // caller's array.
            Buffer.BlockCopy(btTempMsgToReplay, 0, f_btMessage, 0, btTempMsgToReplay.Length);

            return 0;
        }

        /// <summary>
        /// Serializes the TullettFOREXFwd request with the same byte layout as the bond overload;
        /// only the record type tagInfoFeedTullettFOREXFwdProfileReq differs.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedTullettFOREXFwdCntrlBCastReqMsg f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btNoOfRecords = new byte[4];
            byte[] btMessageTag = new byte[2];

            byte[] btTempMsgToReplay = new byte[f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Captured in host order so the marshaling loop still runs the right number of times
            // after NoOfRecords is swapped.
            int iNoOfRecords = f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.MessageTag);


            // The record array must hold at least NoOfRecords entries, or indexing fails here
            // before anything reaches f_btMessage.
            for (int i = 0; i < f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.NoOfRecords; i++)
            {
                f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.InfoFeedTullettFOREXFwdProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.InfoFeedTullettFOREXFwdProfileReq[i].FTCode);
            }

            // Swapped after the FTCode loop, whose bound needs the host-order value.
            f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.NoOfRecords);

            IntPtr ipBufNode = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader, ipBufNode, true);
            Marshal.Copy(ipBufNode, btTempMsgToReplay, 0, Marshal.SizeOf(f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader));

            btMessageTag = BitConverter.GetBytes(f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btMessageTag, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader), btMessageTag.Length);

            btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.NoOfRecords);

            Buffer.BlockCopy(btNoOfRecords, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btNoOfRecords.Length);

            Marshal.FreeCoTaskMem(ipBufNode);

            // With a count of zero the loop below is skipped and the buffer carries only header,
            // tag and count.
            int iSize = Marshal.SizeOf(typeof(tagInfoFeedTullettFOREXFwdProfileReq));

            for (int i = 0; i < iNoOfRecords; i++)
            {
                ipBufNode = Marshal.AllocCoTaskMem(iSize);

                byte[] btTemp = new byte[Marshal.SizeOf(f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.InfoFeedTullettFOREXFwdProfileReq[i])];

                Marshal.StructureToPtr(f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.InfoFeedTullettFOREXFwdProfileReq[i], ipBufNode, true);
                Marshal.Copy(ipBufNode, btTemp, 0, Marshal.SizeOf(f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.InfoFeedTullettFOREXFwdProfileReq[i]));

                Marshal.FreeCoTaskMem(ipBufNode);

                // The offset skips the header, the 2 tag bytes and the 4 count bytes, then steps
                // by one record size per index.
                Buffer.BlockCopy(btTemp, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + ((i) * Marshal.SizeOf(f_stInfoFeedTullettFOREXFwdCntrlBCastReqMsg.InfoFeedTullettFOREXFwdProfileReq[i])), btTemp.Length);
            }

            Buffer.BlockCopy(btTempMsgToReplay, 0, f_btMessage, 0, btTempMsgToReplay.Length);

            return 0;
        }

        /// <summary>
        /// Serializes the TullettFOREXSpot request through the same steps, swapping each record's
        /// FTCode and copying tagInfoFeedTullettFOREXSpotProfileReq records after the count.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedTullettFOREXSpotCntrlBCastReqMsg f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btNoOfRecords = new byte[4];
            byte[] btMessageTag = new byte[2];

            byte[] btTempMsgToReplay = new byte[f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Saved before the count is rewritten in network order further down.
            int iNoOfRecords = f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.MessageTag);

            for (int i = 0; i < f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.NoOfRecords; i++)
            {
                f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.InfoFeedTullettFOREXSpotProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.InfoFeedTullettFOREXSpotProfileReq[i].FTCode);
            }

            // Must follow the FTCode loop; swapping earlier would give that loop a byte-swapped
            // bound.
            f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.NoOfRecords);

            IntPtr ipBufNode = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader, ipBufNode, true);
            Marshal.Copy(ipBufNode, btTempMsgToReplay, 0, Marshal.SizeOf(f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader));

            btMessageTag = BitConverter.GetBytes(f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btMessageTag, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader), btMessageTag.Length);

            btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.NoOfRecords);

            Buffer.BlockCopy(btNoOfRecords, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btNoOfRecords.Length);

            Marshal.FreeCoTaskMem(ipBufNode);

            int iSize = Marshal.SizeOf(typeof(tagInfoFeedTullettFOREXSpotProfileReq));

            for (int i = 0; i < iNoOfRecords; i++)
            {
                ipBufNode = Marshal.AllocCoTaskMem(iSize);

                byte[] btTemp = new byte[Marshal.SizeOf(f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.InfoFeedTullettFOREXSpotProfileReq[i])];

                Marshal.StructureToPtr(f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.InfoFeedTullettFOREXSpotProfileReq[i], ipBufNode, true);
                Marshal.Copy(ipBufNode, btTemp, 0, Marshal.SizeOf(f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.InfoFeedTullettFOREXSpotProfileReq[i]));

                Marshal.FreeCoTaskMem(ipBufNode);

                // The first record (i = 0) begins immediately after the four count bytes.
                Buffer.BlockCopy(btTemp, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + ((i) * Marshal.SizeOf(f_stInfoFeedTullettFOREXSpotCntrlBCastReqMsg.InfoFeedTullettFOREXSpotProfileReq[i])), btTemp.Length);
            }

            // A longer f_btMessage keeps its bytes beyond MsgLength untouched; a shorter one makes
            // this copy throw.
            Buffer.BlockCopy(btTempMsgToReplay, 0, f_btMessage, 0, btTempMsgToReplay.Length);

            return 0;
        }

        /// <summary>
        /// Serializes the TullettMM request: header, two tag bytes, four count bytes, then
        /// tagInfoFeedTullettMMProfileReq records.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedTullettMMCntrlBCastReqMsg f_stInfoFeedTullettMMCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btNoOfRecords = new byte[4];
            byte[] btMessageTag = new byte[2];

            byte[] btTempMsgToReplay = new byte[f_stInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Host-order count kept for the marshaling loop.
            int iNoOfRecords = f_stInfoFeedTullettMMCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedTullettMMCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedTullettMMCntrlBCastReqMsg.MessageTag);

            for (int i = 0; i < f_stInfoFeedTullettMMCntrlBCastReqMsg.NoOfRecords; i++)
            {
                f_stInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedTullettMMProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedTullettMMProfileReq[i].FTCode);
            }

            // From here on NoOfRecords holds the network-order value that BitConverter writes into
            // the count slot.
            f_stInfoFeedTullettMMCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedTullettMMCntrlBCastReqMsg.NoOfRecords);

            IntPtr ipBufNode = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedMsgHeader, ipBufNode, true);
            Marshal.Copy(ipBufNode, btTempMsgToReplay, 0, Marshal.SizeOf(f_stInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedMsgHeader));

            btMessageTag = BitConverter.GetBytes(f_stInfoFeedTullettMMCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btMessageTag, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedMsgHeader), btMessageTag.Length);

            btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedTullettMMCntrlBCastReqMsg.NoOfRecords);

            Buffer.BlockCopy(btNoOfRecords, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btNoOfRecords.Length);

            Marshal.FreeCoTaskMem(ipBufNode);

            int iSize = Marshal.SizeOf(typeof(tagInfoFeedTullettMMProfileReq));

            for (int i = 0; i < iNoOfRecords; i++)
            {
                ipBufNode = Marshal.AllocCoTaskMem(iSize);

                byte[] btTemp = new byte[Marshal.SizeOf(f_stInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedTullettMMProfileReq[i])];

                Marshal.StructureToPtr(f_stInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedTullettMMProfileReq[i], ipBufNode, true);
                Marshal.Copy(ipBufNode, btTemp, 0, Marshal.SizeOf(f_stInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedTullettMMProfileReq[i]));

                Marshal.FreeCoTaskMem(ipBufNode);

                // Each record is placed by index, so record order in the buffer matches array
                // order.
                Buffer.BlockCopy(btTemp, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + ((i) * Marshal.SizeOf(f_stInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedTullettMMProfileReq[i])), btTemp.Length);
            }

            Buffer.BlockCopy(btTempMsgToReplay, 0, f_btMessage, 0, btTempMsgToReplay.Length);

            // Returns 0 on every path; failures surface only as exceptions from the marshaling and
            // copy calls.
            return 0;
        }

        /// <summary>
        /// Serializes the TullettFXOption request with the same layout, carrying
        /// tagInfoFeedTullettFXOptionProfileReq records.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedTullettFXOptionCntrlBCastReqMsg f_stInfoFeedTullettFXOptionCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btNoOfRecords = new byte[4];
            byte[] btMessageTag = new byte[2];

            byte[] btTempMsgToReplay = new byte[f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Kept before the swap so the record loop uses the real count.
            int iNoOfRecords = f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.MessageTag);


            for (int i = 0; i < f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.NoOfRecords; i++)
            {
                f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedTullettFXOptionProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedTullettFXOptionProfileReq[i].FTCode);
            }

            // Swapped last among the fields, after every FTCode has been converted.
            f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.NoOfRecords);

            // The header's marshaled size also fixes where the tag, count and records begin.
            IntPtr ipBufNode = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader, ipBufNode, true);
            Marshal.Copy(ipBufNode, btTempMsgToReplay, 0, Marshal.SizeOf(f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader));

            btMessageTag = BitConverter.GetBytes(f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btMessageTag, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader), btMessageTag.Length);

            btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.NoOfRecords);

            Buffer.BlockCopy(btNoOfRecords, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btNoOfRecords.Length);

            Marshal.FreeCoTaskMem(ipBufNode);

            int iSize = Marshal.SizeOf(typeof(tagInfoFeedTullettFXOptionProfileReq));

            for (int i = 0; i < iNoOfRecords; i++)
            {
                ipBufNode = Marshal.AllocCoTaskMem(iSize);

                byte[] btTemp = new byte[Marshal.SizeOf(f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedTullettFXOptionProfileReq[i])];

                Marshal.StructureToPtr(f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedTullettFXOptionProfileReq[i], ipBufNode, true);
                Marshal.Copy(ipBufNode, btTemp, 0, Marshal.SizeOf(f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedTullettFXOptionProfileReq[i]));

                Marshal.FreeCoTaskMem(ipBufNode);

                // For example, with a 12-byte header and 8-byte records, record 1 starts at 12 + 6
                // + 8 = 26.
                Buffer.BlockCopy(btTemp, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + ((i) * Marshal.SizeOf(f_stInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedTullettFXOptionProfileReq[i])), btTemp.Length);
            }

            Buffer.BlockCopy(btTempMsgToReplay, 0, f_btMessage, 0, btTempMsgToReplay.Length);

            return 0;
        }

        /// <summary>
        /// Serializes the FIMMDA request; its records come from InfofeedFIMMDAProfileReq and are of
        /// type tagInfoFeedFIMMDAProfileReq.
        /// </summary>
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedFIMMDACntrlBCastReqMsg f_stInfoFeedFIMMDACntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            byte[] btNoOfRecords = new byte[4];
            byte[] btMessageTag = new byte[2];

            byte[] btTempMsgToReplay = new byte[f_stInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // Saved in host order before NoOfRecords is swapped.
            int iNoOfRecords = f_stInfoFeedFIMMDACntrlBCastReqMsg.NoOfRecords;

            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader);
            f_stInfoFeedFIMMDACntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedFIMMDACntrlBCastReqMsg.MessageTag);


            for (int i = 0; i < f_stInfoFeedFIMMDACntrlBCastReqMsg.NoOfRecords; i++)
            {
                // Only FTCode is converted in each FIMMDA record; the remaining fields keep host
                // layout.
                f_stInfoFeedFIMMDACntrlBCastReqMsg.InfofeedFIMMDAProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedFIMMDACntrlBCastReqMsg.InfofeedFIMMDAProfileReq[i].FTCode);
            }

            // Must stay after the FTCode loop, which is bounded by this field.
            f_stInfoFeedFIMMDACntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedFIMMDACntrlBCastReqMsg.NoOfRecords);

            IntPtr ipBufNode = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader, ipBufNode, true);
            Marshal.Copy(ipBufNode, btTempMsgToReplay, 0, Marshal.SizeOf(f_stInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader));

            btMessageTag = BitConverter.GetBytes(f_stInfoFeedFIMMDACntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(btMessageTag, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader), btMessageTag.Length);

            btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedFIMMDACntrlBCastReqMsg.NoOfRecords);

            Buffer.BlockCopy(btNoOfRecords, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader) + 2, btNoOfRecords.Length);

            Marshal.FreeCoTaskMem(ipBufNode);

            int iSize = Marshal.SizeOf(typeof(tagInfoFeedFIMMDAProfileReq));

            for (int i = 0; i < iNoOfRecords; i++)
            {
                ipBufNode = Marshal.AllocCoTaskMem(iSize);

                byte[] btTemp = new byte[Marshal.SizeOf(f_stInfoFeedFIMMDACntrlBCastReqMsg.InfofeedFIMMDAProfileReq[i])];

                Marshal.StructureToPtr(f_stInfoFeedFIMMDACntrlBCastReqMsg.InfofeedFIMMDAProfileReq[i], ipBufNode, true);
                Marshal.Copy(ipBufNode, btTemp, 0, Marshal.SizeOf(f_stInfoFeedFIMMDACntrlBCastReqMsg.InfofeedFIMMDAProfileReq[i]));

                Marshal.FreeCoTaskMem(ipBufNode);

                // Offset is header size + 6 + i × record size, the same scheme as the Tullett
                // overloads.
                Buffer.BlockCopy(btTemp, 0, btTempMsgToReplay, Marshal.SizeOf(f_stInfoFeedFIMMDACntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + ((i) * Marshal.SizeOf(f_stInfoFeedFIMMDACntrlBCastReqMsg.InfofeedFIMMDAProfileReq[i])), btTemp.Length);
            }

            // The caller receives exactly MsgLength bytes at the start of f_btMessage.
            Buffer.BlockCopy(btTempMsgToReplay, 0, f_btMessage, 0, btTempMsgToReplay.Length);

            return 0;
        }

    }
}
