/*
 * Serializes request messages made of a header, a message tag, a record count and an array of
 * profile records into one byte array in big-endian order. Every overload takes the same path. It
 * sizes a work buffer from the header's MsgLength and has the class's header overload swap the
 * header. It then swaps the tag, the numeric fields of each record and the count, and marshals the
 * header through unmanaged memory to the front of the buffer. The tag and count follow at fixed
 * offsets, then the records are packed back to back, and the buffer is copied into the caller's
 * array.
 */
using System;
using System.Text;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using System.Runtime.InteropServices;
using System.Net;

namespace BriroDor
{
	public partial class CHostToNetworkConversion
	{
		/// <summary>
		/// Packs the header, a 2-byte tag slot, a 4-byte count and NoOfRecords fixed-size records
		/// into f_btMessage. Failures surface as exceptions from Marshal or Buffer.BlockCopy, for
		/// example when f_btMessage is shorter than MsgLength.
		/// </summary>
		public short ConvertHostMsgToNetworkMsg(tagInfoFeedNSEWDMCntrlBCastReqMsg f_stInfoFeedNSEWDMCntrlBCastReqMsg, ref byte[] f_btMessage)
		{
			byte[] pMessageBuff = new byte[4];
			byte[] pbyMessageTypeBuff = new byte[2];
			IntPtr ptrMem;
			// MsgLength is read before the header swap, so it is the host-order value. The buffer
			// must hold header + 6 + count * record size bytes, or a later BlockCopy throws; any
			// bytes past the records stay zero.
			byte[] bytData = new byte[f_stInfoFeedNSEWDMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
			// Keeps the host-order count, because NoOfRecords is swapped in place below. On a
			// little-endian host a count of 3 then reads as 50331648, so the packing loop must use
			// this copy.
			int tmpNRecords = f_stInfoFeedNSEWDMCntrlBCastReqMsg.NoOfRecords;
			// Passed by ref so the header's swapped values are the ones marshalled below.
			this.ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNSEWDMCntrlBCastReqMsg.InfoFeedMsgHeader);
			f_stInfoFeedNSEWDMCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedNSEWDMCntrlBCastReqMsg.MessageTag);
			// Runs before NoOfRecords is swapped, so its bound is still the host-order count.
			for (int i = 0; i < f_stInfoFeedNSEWDMCntrlBCastReqMsg.NoOfRecords; ++i)
			{
				// FTCode is the only record field swapped in this overload; any other record
				// fields are marshalled as they are.
				f_stInfoFeedNSEWDMCntrlBCastReqMsg.NSEWDMProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedNSEWDMCntrlBCastReqMsg.NSEWDMProfileReq[i].FTCode);
			}
			// Must come after the loop above and after tmpNRecords is taken; swapping earlier
			// would make the loop run with the byte-reversed count.
			f_stInfoFeedNSEWDMCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder
				(f_stInfoFeedNSEWDMCntrlBCastReqMsg.NoOfRecords);
			// StructureToPtr lays the header out by its marshalling attributes in unmanaged
			// memory, and Marshal.Copy brings that layout into bytData at offset 0.
			ptrMem = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNSEWDMCntrlBCastReqMsg.InfoFeedMsgHeader));
			Marshal.StructureToPtr(f_stInfoFeedNSEWDMCntrlBCastReqMsg.InfoFeedMsgHeader, ptrMem, true);
			Marshal.Copy(ptrMem, bytData, 0, Marshal.SizeOf(f_stInfoFeedNSEWDMCntrlBCastReqMsg.InfoFeedMsgHeader));
			// The tag goes right after the header. The count's offset of header + 2 assumes these
			// tag bytes are exactly two.
			pbyMessageTypeBuff = BitConverter.GetBytes(f_stInfoFeedNSEWDMCntrlBCastReqMsg.MessageTag);
			Buffer.BlockCopy(pbyMessageTypeBuff, 0, bytData, Marshal.SizeOf
				(f_stInfoFeedNSEWDMCntrlBCastReqMsg.InfoFeedMsgHeader), pbyMessageTypeBuff.Length);
			// On a little-endian host the swap plus GetBytes gives big-endian output: a count of 3
			// is swapped to 0x03000000, and GetBytes writes 00 00 00 03. On a big-endian host both
			// steps keep the order.
			pMessageBuff = BitConverter.GetBytes(f_stInfoFeedNSEWDMCntrlBCastReqMsg.NoOfRecords);
			Buffer.BlockCopy(pMessageBuff, 0, bytData, Marshal.SizeOf
				(f_stInfoFeedNSEWDMCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, pMessageBuff.Length);
			// The header's block is freed only after its bytes are copied; ptrMem is then reused
			// for each record.
			Marshal.FreeCoTaskMem(ptrMem);
			// Allocation size for one record, taken from a default instance; pDWSData is sized
			// from record i, so every record is expected to marshal to this same size.
			int lnDWSReqStrLen = Marshal.SizeOf(new tagInfoFeedNSEWDMProfileReq());
			// Uses tmpNRecords because NoOfRecords now holds the swapped count; with zero records
			// the buffer holds only header, tag and count.
			for (int i = 0; i < tmpNRecords; ++i)
			{
				ptrMem = Marshal.AllocCoTaskMem(lnDWSReqStrLen);
				byte[] pDWSData = new byte[Marshal.SizeOf(f_stInfoFeedNSEWDMCntrlBCastReqMsg.NSEWDMProfileReq[i])];
				Marshal.StructureToPtr(f_stInfoFeedNSEWDMCntrlBCastReqMsg.NSEWDMProfileReq[i], ptrMem, true);
				Marshal.Copy(ptrMem, pDWSData, 0, Marshal.SizeOf(f_stInfoFeedNSEWDMCntrlBCastReqMsg.NSEWDMProfileReq[i]));
				Marshal.FreeCoTaskMem(ptrMem);
				// Records sit back to back after the header, tag and count. With a 20-byte header
				// and 16-byte records, record i = 2 starts at 20 + 2 + 4 + 2 * 16 = 58.
				Buffer.BlockCopy(pDWSData, 0, bytData, Marshal.SizeOf(f_stInfoFeedNSEWDMCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf
					(f_stInfoFeedNSEWDMCntrlBCastReqMsg.NSEWDMProfileReq[i]), pDWSData.Length);
			}
			// Writes into the caller's existing array from index 0 rather than replacing it, so
			// f_btMessage must already be at least MsgLength long. Being the last step, it leaves
			// f_btMessage untouched when anything earlier throws.
			Buffer.BlockCopy(bytData, 0, f_btMessage, 0, bytData.Length);
			return 0;
		}
		/// <summary>
		/// Same packing as the preceding overload, for NSECORPBONDProfileReq records, where FTCode
		/// is again the only record field swapped.
		/// </summary>
		public short ConvertHostMsgToNetworkMsg(tagInfoFeedNSECORPBONDCntrlBCastReqMsg f_stInfoFeedNSECORPBONDCntrlBCastReqMsg, ref byte[] f_btMessage)
		{
			byte[] pMessageBuff = new byte[4];
			byte[] pbyMessageTypeBuff = new byte[2];
			IntPtr ptrMem;
			byte[] bytData = new byte[f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
			// Host-order count kept for the packing loop, as NoOfRecords is swapped in place
			// below.
			int tmpNRecords = f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.NoOfRecords;
			this.ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.InfoFeedMsgHeader);
			f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.MessageTag);
			for (int i = 0; i < f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.NoOfRecords; ++i)
			{
				f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.NSECORPBONDProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.NSECORPBONDProfileReq[i].FTCode);
			}
			// Swapped only after the field loop, which still needs the host-order count as its
			// bound.
			f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder
				(f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.NoOfRecords);
			ptrMem = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.InfoFeedMsgHeader));
			Marshal.StructureToPtr(f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.InfoFeedMsgHeader, ptrMem, true);
			Marshal.Copy(ptrMem, bytData, 0, Marshal.SizeOf(f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.InfoFeedMsgHeader));
			pbyMessageTypeBuff = BitConverter.GetBytes(f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.MessageTag);
			Buffer.BlockCopy(pbyMessageTypeBuff, 0, bytData, Marshal.SizeOf
				(f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.InfoFeedMsgHeader), pbyMessageTypeBuff.Length);
			pMessageBuff = BitConverter.GetBytes(f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.NoOfRecords);
			Buffer.BlockCopy(pMessageBuff, 0, bytData, Marshal.SizeOf
				(f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, pMessageBuff.Length);
			Marshal.FreeCoTaskMem(ptrMem);
			int lnDWSReqStrLen = Marshal.SizeOf(new tagInfoFeedNSECORPBONDProfileReq());
			for (int i = 0; i < tmpNRecords; ++i)
			{
				ptrMem = Marshal.AllocCoTaskMem(lnDWSReqStrLen);
				byte[] pDWSData = new byte[Marshal.SizeOf(f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.NSECORPBONDProfileReq[i])];
				Marshal.StructureToPtr(f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.NSECORPBONDProfileReq[i], ptrMem, true);
				Marshal.Copy(ptrMem, pDWSData, 0, Marshal.SizeOf(f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.NSECORPBONDProfileReq[i]));
				Marshal.FreeCoTaskMem(ptrMem);
				// Record i lands at header size + 6 + i * record size, right after the tag and
				// count.
				Buffer.BlockCopy(pDWSData, 0, bytData, Marshal.SizeOf(f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf
					(f_stInfoFeedNSECORPBONDCntrlBCastReqMsg.NSECORPBONDProfileReq[i]), pDWSData.Length);
			}
			// f_btMessage must be at least MsgLength long, or this copy throws.
			Buffer.BlockCopy(bytData, 0, f_btMessage, 0, bytData.Length);
			return 0;
		}
		/// <summary>
		/// Same layout as the overloads above; each NSEDEBTProfileREQ record has both FTCode and
		/// MaturityDate swapped before marshalling.
		/// </summary>
		public short ConvertHostMsgToNetworkMsg(tagInfoFeedNSEDEBTCntrlBCastREQMsg f_stInfoFeedNSEDEBTCntrlBCastReqMsg, ref byte[] f_btMessage)
		{
			byte[] pMessageBuff = new byte[4];
			byte[] pbyMessageTypeBuff = new byte[2];
			IntPtr ptrMem;
			byte[] bytData = new byte[f_stInfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
			int tmpNRecords = f_stInfoFeedNSEDEBTCntrlBCastReqMsg.NoOfRecords;
			this.ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader);
			f_stInfoFeedNSEDEBTCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedNSEDEBTCntrlBCastReqMsg.MessageTag);
			for (int i = 0; i < f_stInfoFeedNSEDEBTCntrlBCastReqMsg.NoOfRecords; ++i)
			{
				f_stInfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[i].FTCode);
				// A numeric record field left out of this loop would be marshalled in host order,
				// so MaturityDate gets the same swap as FTCode.
				f_stInfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[i].MaturityDate = IPAddress.HostToNetworkOrder(f_stInfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[i].MaturityDate);
			}
			// Must stay after the loop, whose bound reads the unswapped count.
			f_stInfoFeedNSEDEBTCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder
				(f_stInfoFeedNSEDEBTCntrlBCastReqMsg.NoOfRecords);
			ptrMem = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader));
			Marshal.StructureToPtr(f_stInfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader, ptrMem, true);
			Marshal.Copy(ptrMem, bytData, 0, Marshal.SizeOf(f_stInfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader));
			pbyMessageTypeBuff = BitConverter.GetBytes(f_stInfoFeedNSEDEBTCntrlBCastReqMsg.MessageTag);
			Buffer.BlockCopy(pbyMessageTypeBuff, 0, bytData, Marshal.SizeOf
				(f_stInfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader), pbyMessageTypeBuff.Length);
			pMessageBuff = BitConverter.GetBytes(f_stInfoFeedNSEDEBTCntrlBCastReqMsg.NoOfRecords);
			Buffer.BlockCopy(pMessageBuff, 0, bytData, Marshal.SizeOf
				(f_stInfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, pMessageBuff.Length);
			Marshal.FreeCoTaskMem(ptrMem);
			int lnDWSReqStrLen = Marshal.SizeOf(new tagInfoFeedNSEDEBTProfileREQ());
			// tmpNRecords, not NoOfRecords, bounds the packing, since the latter is byte-reversed
			// by now.
			for (int i = 0; i < tmpNRecords; ++i)
			{
				ptrMem = Marshal.AllocCoTaskMem(lnDWSReqStrLen);
				byte[] pDWSData = new byte[Marshal.SizeOf(f_stInfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[i])];
				Marshal.StructureToPtr(f_stInfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[i], ptrMem, true);
				Marshal.Copy(ptrMem, pDWSData, 0, Marshal.SizeOf(f_stInfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[i]));
				Marshal.FreeCoTaskMem(ptrMem);
				Buffer.BlockCopy(pDWSData, 0, bytData, Marshal.SizeOf(f_stInfoFeedNSEDEBTCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf
					(f_stInfoFeedNSEDEBTCntrlBCastReqMsg.NSEDEBTProfileREQ[i]), pDWSData.Length);
			}
			Buffer.BlockCopy(bytData, 0, f_btMessage, 0, bytData.Length);
			return 0;
		}

		/// <summary>
		/// NCXFAOProfileReq records get FTCode, ExpiryDate and StrikePrice swapped; header, tag and
		/// count are handled as in the overloads above.
		/// </summary>
		public short ConvertHostMsgToNetworkMsg(tagInfoFeedNCXFAOCntrlBCastReqMsg f_stInfoFeedNCXFAOCntrlBCastReqMsg, ref byte[] f_btMessage)
		{
			byte[] pMessageBuff = new byte[4];
			byte[] pbyMessageTypeBuff = new byte[2];
			IntPtr ptrMem;
			byte[] bytData = new byte[f_stInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
			int tmpNRecords = f_stInfoFeedNCXFAOCntrlBCastReqMsg.NoOfRecords;
			this.ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader);
			f_stInfoFeedNCXFAOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedNCXFAOCntrlBCastReqMsg.MessageTag);
			for (int i = 0; i < f_stInfoFeedNCXFAOCntrlBCastReqMsg.NoOfRecords; ++i)
			{
				f_stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[i].FTCode);
				f_stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[i].ExpiryDate = IPAddress.HostToNetworkOrder(f_stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[i].ExpiryDate);
				// StrikePrice is the third swapped field; all three must be swapped before the
				// record is marshalled, since marshalling copies the current values.
				f_stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[i].StrikePrice = IPAddress.HostToNetworkOrder(f_stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[i].StrikePrice);
			}
			f_stInfoFeedNCXFAOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder
				(f_stInfoFeedNCXFAOCntrlBCastReqMsg.NoOfRecords);
			ptrMem = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
			Marshal.StructureToPtr(f_stInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader, ptrMem, true);
			Marshal.Copy(ptrMem, bytData, 0, Marshal.SizeOf(f_stInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
			pbyMessageTypeBuff = BitConverter.GetBytes(f_stInfoFeedNCXFAOCntrlBCastReqMsg.MessageTag);
			Buffer.BlockCopy(pbyMessageTypeBuff, 0, bytData, Marshal.SizeOf
				(f_stInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader), pbyMessageTypeBuff.Length);
			pMessageBuff = BitConverter.GetBytes(f_stInfoFeedNCXFAOCntrlBCastReqMsg.NoOfRecords);
			Buffer.BlockCopy(pMessageBuff, 0, bytData, Marshal.SizeOf
				(f_stInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, pMessageBuff.Length);
			Marshal.FreeCoTaskMem(ptrMem);
			// Record size for the per-record unmanaged block, reused on each pass of the loop
			// below.
			int lnDWSReqStrLen = Marshal.SizeOf(new tagInfoFeedNCXFAOProfileReq());
			for (int i = 0; i < tmpNRecords; ++i)
			{
				ptrMem = Marshal.AllocCoTaskMem(lnDWSReqStrLen);
				byte[] pDWSData = new byte[Marshal.SizeOf(f_stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[i])];
				Marshal.StructureToPtr(f_stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[i], ptrMem, true);
				Marshal.Copy(ptrMem, pDWSData, 0, Marshal.SizeOf(f_stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[i]));
				Marshal.FreeCoTaskMem(ptrMem);
				Buffer.BlockCopy(pDWSData, 0, bytData, Marshal.SizeOf(f_stInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf
					(f_stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[i]), pDWSData.Length);
			}
			// Only the first MsgLength bytes of f_btMessage are written; any longer tail keeps its
			// old contents.
			Buffer.BlockCopy(bytData, 0, f_btMessage, 0, bytData.Length);
			return 0;
		}
		/// <summary>
		/// Like the overloads above, errors reach the caller as exceptions, so 0 is returned only
		/// when f_btMessage was fully written.
		/// </summary>
		public short ConvertHostMsgToNetworkMsg(tagInfoFeedNSECOMFAOCntrlBCastReqMsg f_stInfoFeedNSECOMFAOCntrlBCastReqMsg, ref byte[] f_btMessage)
		{
			// The catch below rethrows with a bare throw, which keeps the original stack trace, so
			// callers see the same exceptions as from the overloads without a try block.
			try
			{
				byte[] pMessageBuff = new byte[4];
				byte[] pbyMessageTypeBuff = new byte[2];
				IntPtr ptrMem;
				// MsgLength is read in host order before the header swap; a length too small for
				// the records makes a BlockCopy throw, and that is passed on to the caller below.
				byte[] bytData = new byte[f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
				// Host-order count for the packing loop; NoOfRecords is byte-reversed a few steps
				// below.
				int tmpNRecords = f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.NoOfRecords;
				this.ConvertHostMsgToNetworkMsg(ref f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader);
				f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.MessageTag);
				for (int i = 0; i < f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.NoOfRecords; ++i)
				{
					f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[i].FTCode);
					f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[i].ExpiryDate = IPAddress.HostToNetworkOrder(f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[i].ExpiryDate);
					f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[i].StrikePrice = IPAddress.HostToNetworkOrder(f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[i].StrikePrice);
				}
				// Swapped after the field loop, which reads NoOfRecords as its bound.
				f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.NoOfRecords);
				ptrMem = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
				Marshal.StructureToPtr(f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader, ptrMem, true);
				Marshal.Copy(ptrMem, bytData, 0, Marshal.SizeOf(f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader));
				pbyMessageTypeBuff = BitConverter.GetBytes(f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.MessageTag);
				Buffer.BlockCopy(pbyMessageTypeBuff, 0, bytData, Marshal.SizeOf
					(f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader), pbyMessageTypeBuff.Length);
				pMessageBuff = BitConverter.GetBytes(f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.NoOfRecords);
				Buffer.BlockCopy(pMessageBuff, 0, bytData, Marshal.SizeOf
					(f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, pMessageBuff.Length);
				Marshal.FreeCoTaskMem(ptrMem);
				// Size of one NSECOMFAOProfileReq as marshalled, used to allocate the per-record
				// block.
				int lnDWSReqStrLen = Marshal.SizeOf(new tagInfoFeedNSECOMFAOProfileReq());
				for (int i = 0; i < tmpNRecords; ++i)
				{
					ptrMem = Marshal.AllocCoTaskMem(lnDWSReqStrLen);
					byte[] pDWSData = new byte[Marshal.SizeOf(f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[i])];
					Marshal.StructureToPtr(f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[i], ptrMem, true);
					Marshal.Copy(ptrMem, pDWSData, 0, Marshal.SizeOf(f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[i]));
					Marshal.FreeCoTaskMem(ptrMem);
					// With a 20-byte header and 24-byte records, record i = 1 would start at 20 +
					// 2 + 4 + 24 = 50.
					Buffer.BlockCopy(pDWSData, 0, bytData, Marshal.SizeOf(f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf
						(f_stInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[i]), pDWSData.Length);
				}
				// f_btMessage is written only here, so it is left untouched when an earlier step
				// throws.
				Buffer.BlockCopy(bytData, 0, f_btMessage, 0, bytData.Length);
			}
			catch (Exception)
			{
				throw;
			}
			// Returns 0 only on success; a failure reaches the caller as an exception.
			return 0;
		}
		/// <summary>
		/// Records here also carry ScripCode, swapped with the other numeric fields; like the
		/// overload above, exceptions reach the caller and 0 is returned only on success.
		/// </summary>
		public short ConvertHostMsgToNetworkMsg(tagInfoFeedBSECOMCntrlBCastReqMsg f_stInfoFeedBSECOMCntrlBCastReqMsg, ref byte[] f_btMessage)
		{
			try
			{
				byte[] pMessageBuff = new byte[4];
				byte[] pbyMessageTypeBuff = new byte[2];
				IntPtr ptrMem;
				// Sized from the host-order MsgLength, read before the header swap.
				byte[] bytData = new byte[f_stInfoFeedBSECOMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
				int tmpNRecords = f_stInfoFeedBSECOMCntrlBCastReqMsg.NoOfRecords;
				this.ConvertHostMsgToNetworkMsg(ref f_stInfoFeedBSECOMCntrlBCastReqMsg.InfoFeedMsgHeader);
				f_stInfoFeedBSECOMCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedBSECOMCntrlBCastReqMsg.MessageTag);
				for (int i = 0; i < f_stInfoFeedBSECOMCntrlBCastReqMsg.NoOfRecords; ++i)
				{
					f_stInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[i].FTCode = IPAddress.HostToNetworkOrder(f_stInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[i].FTCode);
					f_stInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[i].ExpiryDate = IPAddress.HostToNetworkOrder(f_stInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[i].ExpiryDate);
					f_stInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[i].StrikePrice = IPAddress.HostToNetworkOrder(f_stInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[i].StrikePrice);
					// ScripCode is swapped like the other numeric fields, so the record marshals
					// fully in network order.
					f_stInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[i].ScripCode = IPAddress.HostToNetworkOrder(f_stInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[i].ScripCode);
				}
				// Must follow the field loop, which still uses the host-order count as its bound.
				f_stInfoFeedBSECOMCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedBSECOMCntrlBCastReqMsg.NoOfRecords);
				ptrMem = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedBSECOMCntrlBCastReqMsg.InfoFeedMsgHeader));
				Marshal.StructureToPtr(f_stInfoFeedBSECOMCntrlBCastReqMsg.InfoFeedMsgHeader, ptrMem, true);
				Marshal.Copy(ptrMem, bytData, 0, Marshal.SizeOf(f_stInfoFeedBSECOMCntrlBCastReqMsg.InfoFeedMsgHeader));
				pbyMessageTypeBuff = BitConverter.GetBytes(f_stInfoFeedBSECOMCntrlBCastReqMsg.MessageTag);
				Buffer.BlockCopy(pbyMessageTypeBuff, 0, bytData, Marshal.SizeOf
					(f_stInfoFeedBSECOMCntrlBCastReqMsg.InfoFeedMsgHeader), pbyMessageTypeBuff.Length);
				pMessageBuff = BitConverter.GetBytes(f_stInfoFeedBSECOMCntrlBCastReqMsg.NoOfRecords);
				// The 4-byte count goes right after the 2-byte tag slot.
				Buffer.BlockCopy(pMessageBuff, 0, bytData, Marshal.SizeOf(f_stInfoFeedBSECOMCntrlBCastReqMsg.InfoFeedMsgHeader) + 2, pMessageBuff.Length);
				Marshal.FreeCoTaskMem(ptrMem);
				int lnDWSReqStrLen = Marshal.SizeOf(new tagInfoFeedBSECOMProfileReq());
				for (int i = 0; i < tmpNRecords; ++i)
				{
					ptrMem = Marshal.AllocCoTaskMem(lnDWSReqStrLen);
					byte[] pDWSData = new byte[Marshal.SizeOf(f_stInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[i])];
					Marshal.StructureToPtr(f_stInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[i], ptrMem, true);
					Marshal.Copy(ptrMem, pDWSData, 0, Marshal.SizeOf(f_stInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[i]));
					Marshal.FreeCoTaskMem(ptrMem);
					// Records follow the header, tag and count, each at header size + 6 + i *
					// record size.
					Buffer.BlockCopy(pDWSData, 0, bytData, Marshal.SizeOf(f_stInfoFeedBSECOMCntrlBCastReqMsg.InfoFeedMsgHeader) + 2 + 4 + i * Marshal.SizeOf(f_stInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[i]), pDWSData.Length);
				}
				// The caller's array must be at least MsgLength long, or this copy throws.
				Buffer.BlockCopy(bytData, 0, f_btMessage, 0, bytData.Length);
			}
			catch (Exception)
			{
				throw;
			}
			return 0;
		}
	}
}
