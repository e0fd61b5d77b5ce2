/*
 * Builds outgoing byte messages from control-broadcast request structures for the DGCX, world and
 * Indian econ-day, mutual-fund, GBOT and BFX feeds, putting numeric values in network byte order.
 * Every overload runs the same sequence. It sizes a buffer from the header's MsgLength and keeps a
 * host-order copy of the record count. It then has the header overload convert the common header
 * in place, and swaps MessageTag, selected record fields and NoOfRecords. Finally it writes the
 * header, a 2-byte tag, a 4-byte count and fixed-size records back to back, copies the result into
 * the caller's array and returns 0.
 */
#region USING REFERENCES

using System;
using System.Text;
using System.Net;
using System.Runtime.InteropServices;

using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_BSEINX;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_CBOT;
using TickerPlant_CSE;
using TickerPlant_GlobalIndices;

using TickerPlant_MCX_SE;
using TorveZo;

using TickerPlant_CME;
using TickerPlant_GBOT;

using TickerPlant_ACE;
using TickerPlant_BFX;

using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;

using TickerPlant_DGCX;
using TickerPlant_ECOIND;
using TickerPlant_MutualFund;

#endregion

namespace BriroDor
{
    //This class is used to convert Host Msg to Network Msg.
    public partial class CHostToNetworkConversion
    {
        #region FUNCTIONS

        #region DGCX

        //Convert from Host Msg to Network Msg
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedDGCXFNOCntrlBCastReqMsg f_stInfoFeedDGCXFNOCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            //Data member initialisation
            byte[] l_btNoOfRecords =               new byte[4];
            // These two arrays only show the wire widths of the count (4) and the tag (2), because
            // both are replaced by BitConverter results later. The output buffer below is sized
            // from MsgLength while the header is still in host order; after the header conversion
            // call that field would hold swapped bytes.
            byte[] l_btMessageTag =                 new byte[2];

            //Allocating memory
            byte[] l_btMessage = new byte[f_stInfoFeedDGCXFNOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            // The count is captured now because NoOfRecords is byte-swapped further down, and the
            // record-marshalling loop needs the real value. On a little-endian host a 32-bit count
            // of 3 swaps to 0x03000000, which is 50331648.
            int l_iLoopCounter = 0;
            l_iLoopCounter = f_stInfoFeedDGCXFNOCntrlBCastReqMsg.NoOfRecords;


            //convert common msg header of  tagInfoFeedDGCXFNOCntrlBCastReqMsg
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedDGCXFNOCntrlBCastReqMsg.InfoFeedMsgHeader);

            // BitConverter.GetBytes later emits bytes in the machine's own order, so on a
            // little-endian host this swap is what makes the tag leave big-endian.
            f_stInfoFeedDGCXFNOCntrlBCastReqMsg.MessageTag =     IPAddress.HostToNetworkOrder(f_stInfoFeedDGCXFNOCntrlBCastReqMsg.MessageTag);
            // This loop still reads NoOfRecords in host order, which is why the count itself is
            // converted only after the loop. Only FTCode is swapped in each record; all other
            // record fields are marshalled exactly as they are.
            for (int l_iCtr = 0; l_iCtr < f_stInfoFeedDGCXFNOCntrlBCastReqMsg.NoOfRecords; l_iCtr++)
            {
                //Converting the Host Format to Network Format for DGCXFNO
                f_stInfoFeedDGCXFNOCntrlBCastReqMsg.DGCXFNOProfileReq[l_iCtr].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedDGCXFNOCntrlBCastReqMsg.DGCXFNOProfileReq[l_iCtr].FTCode);
            }
            // From here on NoOfRecords holds wire-order bytes and must not be used as a count; the
            // later loop uses l_iLoopCounter.
            f_stInfoFeedDGCXFNOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedDGCXFNOCntrlBCastReqMsg.NoOfRecords);

            // The header goes through an unmanaged block of its marshalled size and is copied to
            // offset 0 of the buffer. The block is freed only after the tag and count are written.
            IntPtr l_objMemoryPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedDGCXFNOCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedDGCXFNOCntrlBCastReqMsg.InfoFeedMsgHeader, l_objMemoryPointer, true);
            Marshal.Copy(l_objMemoryPointer, l_btMessage, 0, Marshal.SizeOf(f_stInfoFeedDGCXFNOCntrlBCastReqMsg.InfoFeedMsgHeader));

            //Converting the Host Format to Network Format for MessageTag
            l_btMessageTag = BitConverter.GetBytes(f_stInfoFeedDGCXFNOCntrlBCastReqMsg.MessageTag);
            // The tag sits immediately after the header, at an offset equal to the header's
            // marshalled size.
            Buffer.BlockCopy(l_btMessageTag, 0, l_btMessage, Marshal.SizeOf(f_stInfoFeedDGCXFNOCntrlBCastReqMsg.InfoFeedMsgHeader), l_btMessageTag.Length);

            //Converting the Host Format to Network Format for NoOfRecords
            l_btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedDGCXFNOCntrlBCastReqMsg.NoOfRecords);
            // The count follows the 2-byte tag, at header size + 2.
            Buffer.BlockCopy(l_btNoOfRecords, 0, l_btMessage, Marshal.SizeOf(f_stInfoFeedDGCXFNOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, l_btNoOfRecords.Length);


            // The pointer variable is reused below, once per record.
            Marshal.FreeCoTaskMem(l_objMemoryPointer);

            // This size, taken from a fresh instance, is used for each unmanaged allocation. The
            // byte array below is sized from the element itself, which is of the same type and so
            // has the same marshalled size.
            int l_iStructreToMarshalSize = Marshal.SizeOf(new tagInfoFeedDGCXFNOProfileReq());

            for (Int32 l_iRecords = 0; l_iRecords < l_iLoopCounter; l_iRecords++)
            {
                // Each record gets its own unmanaged block, which is allocated and freed within
                // the same iteration.
                l_objMemoryPointer = Marshal.AllocCoTaskMem(l_iStructreToMarshalSize);

                byte[] l_bytArray = new byte[Marshal.SizeOf(f_stInfoFeedDGCXFNOCntrlBCastReqMsg.DGCXFNOProfileReq[l_iRecords])];
                // StructureToPtr lays the record out according to its marshalling attributes,
                // carrying the FTCode value swapped earlier.
                Marshal.StructureToPtr(f_stInfoFeedDGCXFNOCntrlBCastReqMsg.DGCXFNOProfileReq[l_iRecords], l_objMemoryPointer, true);
                Marshal.Copy(l_objMemoryPointer, l_bytArray, 0, Marshal.SizeOf(f_stInfoFeedDGCXFNOCntrlBCastReqMsg.DGCXFNOProfileReq[l_iRecords]));
                Marshal.FreeCoTaskMem(l_objMemoryPointer);

                // Record i starts at header size + 2 + 4 + i × record size. With a 10-byte header
                // and 12-byte records, record 0 lands at 16 and record 2 at 40. If MsgLength is
                // smaller than the end of the last record, this copy throws ArgumentException.
                Buffer.BlockCopy(l_bytArray, 0, l_btMessage, Marshal.SizeOf(f_stInfoFeedDGCXFNOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (l_iRecords * Marshal.SizeOf(f_stInfoFeedDGCXFNOCntrlBCastReqMsg.DGCXFNOProfileReq[l_iRecords])), l_bytArray.Length);
            }

            // The caller's array must hold at least MsgLength bytes, and bytes beyond that are
            // left untouched. With a zero or negative count both loops are skipped, so only the
            // header, tag and count are written and the rest of the buffer stays zero.
            Buffer.BlockCopy(l_btMessage, 0, f_btMessage, 0, l_btMessage.Length);
            // Every path that completes returns 0; failures surface only as exceptions from the
            // marshalling or copy calls.
            return 0;
        }

        #endregion

        #region ECONDAY
        #region WORLD ECON DAY CALENDAR

        //Convert from Host Msg to Network Msg
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedECONDayWorldCntrlBCastReqMsg f_stInfoFeedECONDayWorldCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            //Data member initialisation
            byte[] l_btNoOfRecords =                new byte[4];
            // The layout matches the DGCX overload: header, 2-byte tag, 4-byte count, then
            // records. MsgLength is read below before the header is swapped.
            byte[] l_btMessageTag =                 new byte[2];

            //Allocating memory
            byte[] l_btMessage = new byte[f_stInfoFeedECONDayWorldCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int l_iLoopCounter = 0;
            // This is a host-order copy of the count for the marshalling loop, because NoOfRecords
            // is swapped before that loop runs.
            l_iLoopCounter = f_stInfoFeedECONDayWorldCntrlBCastReqMsg.NoOfRecords;


            //convert common msg header of  tagInfoFeedECONDayWorldCntrlBCastReqMsg
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedECONDayWorldCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedECONDayWorldCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedECONDayWorldCntrlBCastReqMsg.MessageTag);
            // Each world record has two fields swapped, FTCode and EventHeaderId, while
            // NoOfRecords still bounds the loop in host order.
            for (int l_iCtr = 0; l_iCtr < f_stInfoFeedECONDayWorldCntrlBCastReqMsg.NoOfRecords; l_iCtr++)
            {
                //Converting the Host Format to Network Format for ECONDayWorld
                f_stInfoFeedECONDayWorldCntrlBCastReqMsg.ECONDayWorldProfileReq[l_iCtr].FTCode          = IPAddress.HostToNetworkOrder(f_stInfoFeedECONDayWorldCntrlBCastReqMsg.ECONDayWorldProfileReq[l_iCtr].FTCode);
                f_stInfoFeedECONDayWorldCntrlBCastReqMsg.ECONDayWorldProfileReq[l_iCtr].EventHeaderId    = IPAddress.HostToNetworkOrder(f_stInfoFeedECONDayWorldCntrlBCastReqMsg.ECONDayWorldProfileReq[l_iCtr].EventHeaderId);
            }
            // After this line NoOfRecords holds wire-order bytes, so the marshalling loop uses
            // l_iLoopCounter.
            f_stInfoFeedECONDayWorldCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedECONDayWorldCntrlBCastReqMsg.NoOfRecords);

            IntPtr l_objMemoryPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(
                f_stInfoFeedECONDayWorldCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedECONDayWorldCntrlBCastReqMsg.InfoFeedMsgHeader, l_objMemoryPointer, true);
            Marshal.Copy(l_objMemoryPointer, l_btMessage, 0,
                Marshal.SizeOf(f_stInfoFeedECONDayWorldCntrlBCastReqMsg.InfoFeedMsgHeader));

            //Converting the Host Format to Network Format for MessageTag
            l_btMessageTag = BitConverter.GetBytes(f_stInfoFeedECONDayWorldCntrlBCastReqMsg.MessageTag);
            // The tag is placed at an offset equal to the header's marshalled size.
            Buffer.BlockCopy(l_btMessageTag, 0, l_btMessage,
                Marshal.SizeOf(f_stInfoFeedECONDayWorldCntrlBCastReqMsg.InfoFeedMsgHeader), l_btMessageTag.Length);

            //Converting the Host Format to Network Format for NoOfRecords
            l_btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedECONDayWorldCntrlBCastReqMsg.NoOfRecords);
            // The count is placed at header size + 2.
            Buffer.BlockCopy(l_btNoOfRecords, 0, l_btMessage,
                Marshal.SizeOf(f_stInfoFeedECONDayWorldCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, l_btNoOfRecords.Length);


            Marshal.FreeCoTaskMem(l_objMemoryPointer);

            // This is the per-record marshalled size used for the unmanaged allocations.
            int l_iStructreToMarshalSize = Marshal.SizeOf(new tagInfoFeedECONDayWorldProfileReq());

            for (Int32 l_iRecords = 0; l_iRecords < l_iLoopCounter; l_iRecords++)
            {
                l_objMemoryPointer = Marshal.AllocCoTaskMem(l_iStructreToMarshalSize);

                byte[] l_bytArray = new byte[Marshal.SizeOf(
                    f_stInfoFeedECONDayWorldCntrlBCastReqMsg.ECONDayWorldProfileReq[l_iRecords])];
                Marshal.StructureToPtr(f_stInfoFeedECONDayWorldCntrlBCastReqMsg.ECONDayWorldProfileReq[l_iRecords], l_objMemoryPointer, true);
                Marshal.Copy(l_objMemoryPointer, l_bytArray, 0, Marshal.SizeOf(
                    f_stInfoFeedECONDayWorldCntrlBCastReqMsg.ECONDayWorldProfileReq[l_iRecords])); Marshal.FreeCoTaskMem(l_objMemoryPointer);

                // For example, with a 10-byte header and 30-byte records, index 2 starts at 10 + 6
                // + 60 = 76.
                Buffer.BlockCopy(l_bytArray, 0, l_btMessage,
                    Marshal.SizeOf(f_stInfoFeedECONDayWorldCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (l_iRecords *
                    Marshal.SizeOf(f_stInfoFeedECONDayWorldCntrlBCastReqMsg.ECONDayWorldProfileReq[l_iRecords])), l_bytArray.Length);
            }

            // The caller's array must be at least MsgLength bytes long.
            Buffer.BlockCopy(l_btMessage, 0, f_btMessage, 0, l_btMessage.Length);
            return 0;
        }

        #endregion

        #region INDIAN ECON DAY CALENDAR

        //Convert from Host Msg to Network Msg
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedECONDayIndiaCntrlBCastReqMsg f_stInfoFeedECONDayIndiaCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            //Data member initialisation
            byte[] l_btNoOfRecords =                new byte[4];
            // The layout matches the other overloads: header, 2-byte tag, 4-byte count, then India
            // records.
            byte[] l_btMessageTag =                 new byte[2];

            //Allocating memory
            byte[] l_btMessage = new byte[f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int l_iLoopCounter = 0;
            // The count is kept in host order for the marshalling loop, since NoOfRecords is
            // swapped before that loop.
            l_iLoopCounter = f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.NoOfRecords;


            //convert common msg header of  tagInfoFeedECONDayIndiaCntrlBCastReqMsg
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.MessageTag);
            // Only FTCode is swapped in each India record; the loop runs before NoOfRecords is
            // converted.
            for (int l_iCtr = 0; l_iCtr < f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.NoOfRecords; l_iCtr++)
            {
                //Converting the Host Format to Network Format for ECONDayIndia
                f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.ECONDayProfileReq[l_iCtr].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.ECONDayProfileReq[l_iCtr].FTCode);
            }
            // Once swapped, NoOfRecords is only written into the buffer and is no longer used as a
            // count.
            f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.NoOfRecords);

            IntPtr l_objMemoryPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.InfoFeedMsgHeader, l_objMemoryPointer, true);
            Marshal.Copy(l_objMemoryPointer, l_btMessage, 0, Marshal.SizeOf(f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.InfoFeedMsgHeader));

            //Converting the Host Format to Network Format for MessageTag
            l_btMessageTag = BitConverter.GetBytes(f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(l_btMessageTag, 0, l_btMessage, Marshal.SizeOf(f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.InfoFeedMsgHeader), l_btMessageTag.Length);

            //Converting the Host Format to Network Format for NoOfRecords
            l_btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(l_btNoOfRecords, 0, l_btMessage, Marshal.SizeOf(f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, l_btNoOfRecords.Length);


            Marshal.FreeCoTaskMem(l_objMemoryPointer);

            int l_iStructreToMarshalSize = Marshal.SizeOf(new tagInfoFeedECONDayIndiaProfileReq());

            // The loop bound is the host-order copy taken before any swapping.
            for (Int32 l_iRecords = 0; l_iRecords < l_iLoopCounter; l_iRecords++)
            {
                l_objMemoryPointer = Marshal.AllocCoTaskMem(l_iStructreToMarshalSize);

                byte[] l_bytArray = new byte[Marshal.SizeOf(f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.ECONDayProfileReq[l_iRecords])];
                Marshal.StructureToPtr(f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.ECONDayProfileReq[l_iRecords], l_objMemoryPointer, true);
                Marshal.Copy(l_objMemoryPointer, l_bytArray, 0, Marshal.SizeOf(f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.ECONDayProfileReq[l_iRecords])); Marshal.FreeCoTaskMem(l_objMemoryPointer);

                // Record i starts at header size + 6 + i × record size.
                Buffer.BlockCopy(l_bytArray, 0, l_btMessage, Marshal.SizeOf(f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (l_iRecords * Marshal.SizeOf(f_stInfoFeedECONDayIndiaCntrlBCastReqMsg.ECONDayProfileReq[l_iRecords])), l_bytArray.Length);
            }

            // The caller's array must hold MsgLength bytes; a shorter one makes this copy throw.
            Buffer.BlockCopy(l_btMessage, 0, f_btMessage, 0, l_btMessage.Length);
            // The method returns 0 whenever it completes.
            return 0;
        }

        #endregion
        #endregion

        #region MUTUALFUND

        //Convert from Host Msg to Network Msg
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedMUTUALFUNDCntrlBCastReqMsg f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            //Data member initialisation
            byte[] l_btNoOfRecords =               new byte[4];
            // The layout matches the other overloads: header, 2-byte tag, 4-byte count, then
            // mutual-fund records.
            byte[] l_btMessageTag =                 new byte[2];

            //Allocating memory
            byte[] l_btMessage = new byte[f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int l_iLoopCounter = 0;
            // The count is kept in host order before NoOfRecords is swapped further down.
            l_iLoopCounter = f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.NoOfRecords;


            //convert common msg header of  tagInfoFeedMUTUALFUNDCntrlBCastReqMsg
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.MessageTag);
            // Only FTCode is swapped in each mutual-fund record; other fields pass through
            // unchanged.
            for (int l_iCtr = 0; l_iCtr < f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.NoOfRecords; l_iCtr++)
            {
                //Converting the Host Format to Network Format for MUTUALFUND
                f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.MUTUALFUNDProfileReq[l_iCtr].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.MUTUALFUNDProfileReq[l_iCtr].FTCode);
            }
            // From here on the count field holds network-order bytes.
            f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.NoOfRecords);

            IntPtr l_objMemoryPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.InfoFeedMsgHeader, l_objMemoryPointer, true);
            Marshal.Copy(l_objMemoryPointer, l_btMessage, 0, Marshal.SizeOf(f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.InfoFeedMsgHeader));

            //Converting the Host Format to Network Format for MessageTag
            l_btMessageTag = BitConverter.GetBytes(f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(l_btMessageTag, 0, l_btMessage, Marshal.SizeOf(f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.InfoFeedMsgHeader), l_btMessageTag.Length);

            //Converting the Host Format to Network Format for NoOfRecords
            l_btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(l_btNoOfRecords, 0, l_btMessage, Marshal.SizeOf(f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, l_btNoOfRecords.Length);


            Marshal.FreeCoTaskMem(l_objMemoryPointer);

            int l_iStructreToMarshalSize = Marshal.SizeOf(new tagInfoFeedMUTUALFUNDProfileReq());

            for (Int32 l_iRecords = 0; l_iRecords < l_iLoopCounter; l_iRecords++)
            {
                l_objMemoryPointer = Marshal.AllocCoTaskMem(l_iStructreToMarshalSize);

                byte[] l_bytArray = new byte[Marshal.SizeOf(f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.MUTUALFUNDProfileReq[l_iRecords])];
                Marshal.StructureToPtr(f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.MUTUALFUNDProfileReq[l_iRecords], l_objMemoryPointer, true);
                Marshal.Copy(l_objMemoryPointer, l_bytArray, 0, Marshal.SizeOf(f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.MUTUALFUNDProfileReq[l_iRecords]));
                Marshal.FreeCoTaskMem(l_objMemoryPointer);

                // Record i starts at header size + 6 + i × record size.
                Buffer.BlockCopy(l_bytArray, 0, l_btMessage, Marshal.SizeOf(f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (l_iRecords * Marshal.SizeOf(f_stInfoFeedMUTUALFUNDCntrlBCastReqMsg.MUTUALFUNDProfileReq[l_iRecords])), l_bytArray.Length);
            }

            // The caller's array must be at least MsgLength bytes long.
            Buffer.BlockCopy(l_btMessage, 0, f_btMessage, 0, l_btMessage.Length);
            return 0;
        }

        #endregion

        #region GBOT

        //Convert from Host Msg to Network Msg
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedGBOTFAOCntrlBCastReqMsg f_stInfoFeedGBOTFAOCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            //Data member initialisation
            byte[] l_btNoOfRecords =                 new byte[4];
            // The layout matches the other overloads: header, 2-byte tag, 4-byte count, then GBOT
            // records.
            byte[] l_btMessageTag =                 new byte[2];

            //Allocating memory
            byte[] l_btMessage = new byte[f_stInfoFeedGBOTFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int l_iLoopCounter = 0;
            // The count is kept in host order for the marshalling loop, before NoOfRecords is
            // swapped.
            l_iLoopCounter = f_stInfoFeedGBOTFAOCntrlBCastReqMsg.NoOfRecords;


            //convert common msg header of  tagInfoFeedGBOTFAOCntrlBCastReqMsg
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedGBOTFAOCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedGBOTFAOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.MessageTag);
            // Four fields per GBOT record are swapped: FTCode, ExpiryDate, StrikePrice and
            // IdentifierOfTheUnderlying. Any other field is marshalled as is.
            for (int l_iCtr = 0; l_iCtr < f_stInfoFeedGBOTFAOCntrlBCastReqMsg.NoOfRecords; l_iCtr++)
            {
                //Converting the Host Format to Network Format for GBOTFAO
                f_stInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[l_iCtr].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[l_iCtr].FTCode);
                f_stInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[l_iCtr].ExpiryDate = IPAddress.HostToNetworkOrder(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[l_iCtr].ExpiryDate);
                f_stInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[l_iCtr].StrikePrice = IPAddress.HostToNetworkOrder(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[l_iCtr].StrikePrice);
                f_stInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[l_iCtr].IdentifierOfTheUnderlying = IPAddress.HostToNetworkOrder(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[l_iCtr].IdentifierOfTheUnderlying);
            }
            // The count is converted only after the loop above has used it as a bound.
            f_stInfoFeedGBOTFAOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.NoOfRecords);

            IntPtr l_objMemoryPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.InfoFeedMsgHeader, l_objMemoryPointer, true);
            Marshal.Copy(l_objMemoryPointer, l_btMessage, 0, Marshal.SizeOf(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.InfoFeedMsgHeader));

            //Converting the Host Format to Network Format for MessageTag
            l_btMessageTag = BitConverter.GetBytes(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(l_btMessageTag, 0, l_btMessage, Marshal.SizeOf(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.InfoFeedMsgHeader), l_btMessageTag.Length);

            //Converting the Host Format to Network Format for NoOfRecords
            l_btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(l_btNoOfRecords, 0, l_btMessage, Marshal.SizeOf(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, l_btNoOfRecords.Length);


            Marshal.FreeCoTaskMem(l_objMemoryPointer);

            int l_iStructreToMarshalSize = Marshal.SizeOf(new tagInfoFeedGBOTFAOProfileReq());

            for (Int32 l_iRecords = 0; l_iRecords < l_iLoopCounter; l_iRecords++)
            {
                l_objMemoryPointer = Marshal.AllocCoTaskMem(l_iStructreToMarshalSize);

                byte[] l_bytArray = new byte[Marshal.SizeOf(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[l_iRecords])];
                Marshal.StructureToPtr(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[l_iRecords], l_objMemoryPointer, true);
                Marshal.Copy(l_objMemoryPointer, l_bytArray, 0, Marshal.SizeOf(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[l_iRecords]));
                Marshal.FreeCoTaskMem(l_objMemoryPointer);

                // Record i starts at header size + 6 + i × record size; MsgLength must cover the
                // last record.
                Buffer.BlockCopy(l_bytArray, 0, l_btMessage, Marshal.SizeOf(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (l_iRecords * Marshal.SizeOf(f_stInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[l_iRecords])), l_bytArray.Length);
            }

            // The caller's array must hold MsgLength bytes.
            Buffer.BlockCopy(l_btMessage, 0, f_btMessage, 0, l_btMessage.Length);
            return 0;
        }

        #endregion

        #region BFX

        //Convert from Host Msg to Network Msg
        public short ConvertHostMsgToNetworkMsg(tagInfoFeedBFXFAOCntrlBCastReqMsg f_stInfoFeedBFXFAOCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            //Data member initialisation
            byte[] l_btNoOfRecords =              new byte[4];
            // The layout matches the GBOT overload, with the same four record fields swapped.
            byte[] l_btMessageTag =                 new byte[2];

            //Allocating memory
            byte[] l_btMessage = new byte[f_stInfoFeedBFXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
            int l_iLoopCounter = 0;

            // The count is kept in host order, because NoOfRecords is byte-swapped before the
            // marshalling loop.
            l_iLoopCounter = f_stInfoFeedBFXFAOCntrlBCastReqMsg.NoOfRecords;

            //convert common msg header of  tagInfoFeedBFXFAOCntrlBCastReqMsg
            ConvertHostMsgToNetworkMsg(ref f_stInfoFeedBFXFAOCntrlBCastReqMsg.InfoFeedMsgHeader);

            f_stInfoFeedBFXFAOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedBFXFAOCntrlBCastReqMsg.MessageTag);

            // FTCode, ExpiryDate, StrikePrice and IdentifierOfTheUnderlying are swapped per record
            // while NoOfRecords is still in host order.
            for (int l_iCtr = 0; l_iCtr < f_stInfoFeedBFXFAOCntrlBCastReqMsg.NoOfRecords; l_iCtr++)
            {
                //Converting the Host Format to Network Format for BFXFAO
                f_stInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[l_iCtr].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[l_iCtr].FTCode);
                f_stInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[l_iCtr].ExpiryDate = IPAddress.HostToNetworkOrder(f_stInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[l_iCtr].ExpiryDate);

                f_stInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[l_iCtr].StrikePrice = IPAddress.HostToNetworkOrder(f_stInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[l_iCtr].StrikePrice);
                f_stInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[l_iCtr].IdentifierOfTheUnderlying = IPAddress.HostToNetworkOrder(f_stInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[l_iCtr].IdentifierOfTheUnderlying);
            }
            // After this line NoOfRecords holds wire-order bytes and only the saved copy serves as
            // a count.
            f_stInfoFeedBFXFAOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedBFXFAOCntrlBCastReqMsg.NoOfRecords);

            IntPtr l_objMemoryPointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedBFXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
            Marshal.StructureToPtr(f_stInfoFeedBFXFAOCntrlBCastReqMsg.InfoFeedMsgHeader, l_objMemoryPointer, true);
            Marshal.Copy(l_objMemoryPointer, l_btMessage, 0, Marshal.SizeOf(f_stInfoFeedBFXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));

            //Converting the Host Format to Network Format for MessageTag
            l_btMessageTag = BitConverter.GetBytes(f_stInfoFeedBFXFAOCntrlBCastReqMsg.MessageTag);
            Buffer.BlockCopy(l_btMessageTag, 0, l_btMessage, Marshal.SizeOf(f_stInfoFeedBFXFAOCntrlBCastReqMsg.InfoFeedMsgHeader), l_btMessageTag.Length);

            //Converting the Host Format to Network Format for NoOfRecords
            l_btNoOfRecords = BitConverter.GetBytes(f_stInfoFeedBFXFAOCntrlBCastReqMsg.NoOfRecords);
            Buffer.BlockCopy(l_btNoOfRecords, 0, l_btMessage, Marshal.SizeOf(f_stInfoFeedBFXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, l_btNoOfRecords.Length);


            Marshal.FreeCoTaskMem(l_objMemoryPointer);

            int l_iStructreToMarshalSize = Marshal.SizeOf(new tagInfoFeedBFXFAOProfileReq());

            for (Int32 l_iRecords = 0; l_iRecords < l_iLoopCounter; l_iRecords++)
            {

                l_objMemoryPointer = Marshal.AllocCoTaskMem(l_iStructreToMarshalSize);

                byte[] l_bytArray = new byte[Marshal.SizeOf(f_stInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[l_iRecords])];
                Marshal.StructureToPtr(f_stInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[l_iRecords], l_objMemoryPointer, true);
                Marshal.Copy(l_objMemoryPointer, l_bytArray, 0, Marshal.SizeOf(f_stInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[l_iRecords]));
                Marshal.FreeCoTaskMem(l_objMemoryPointer);

                // Record i starts at header size + 2 + 4 + i × record size.
                Buffer.BlockCopy(l_bytArray, 0, l_btMessage, Marshal.SizeOf(f_stInfoFeedBFXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + (l_iRecords * Marshal.SizeOf(f_stInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[l_iRecords])), l_bytArray.Length);
            }

            // The caller's array must be at least MsgLength bytes long, and the method returns 0
            // once this copy succeeds.
            Buffer.BlockCopy(l_btMessage, 0, f_btMessage, 0, l_btMessage.Length);
            return 0;
        }

        #endregion
        #endregion
    }
}
