/*
 * Serializes Williams, pivot point, swing and PVT profile broadcast requests into a
 * caller-supplied byte array in network byte order, one overload per request type. Each overload
 * sizes a local buffer from the header's MsgLength and converts the header in place through the
 * header overload. It then swaps the tag and every numeric field of each profile entry, sending
 * floating fields through HostToNetworkDouble, and swaps the record count only after that loop.
 * Next it copies the marshalled header, 16 zero bytes, the tag, the count and the marshalled first
 * profile entry into the buffer. Only then does the whole buffer go into f_btMessage; success
 * returns 0 and any exception returns -1.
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
        /// Packs a Williams %R request into f_btMessage in network byte order. The layout is the
        /// header, 16 zero bytes, a 2-byte tag, a 4-byte record count, and then only the first
        /// profile entry. The return value is 0 on success and -1 if packing fails.
        /// </summary>
        public Int16 ConvertHostMsgToNetworkMsg(TickerPlant_QueryModule.tagInfoFeedWilliamsCntrlBCastReqMsg f_stInfoFeedWilliamsCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // Everything is assembled in the local btMsg, and f_btMessage is only written by the
            // final copy, so a throw at any earlier step leaves the caller's array untouched and
            // the method returns -1.
            try
            {
                byte[] szMsgTagMsg = new byte[2];
                byte[] szMsgTagNoOfRecords = new byte[4];
                // Never written to, so it stays all zero; its Length of 16 also serves as the
                // offset step from the end of the header to the tag.
                byte[] btWilliamsProfilesReqMsg = new byte[16];
                byte[] btMsg = new byte[f_stInfoFeedWilliamsCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedWilliamsCntrlBCastReqMsg.InfoFeedMsgHeader);
                f_stInfoFeedWilliamsCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedWilliamsCntrlBCastReqMsg.MessageTag);
                Int32 index;

                for (index = 0; index < f_stInfoFeedWilliamsCntrlBCastReqMsg.NoOfRecords; index++)
                {
                    // IPAddress.HostToNetworkOrder reverses the bytes on a little-endian host and
                    // returns them unchanged on a big-endian one; the overload chosen follows the
                    // integer width of each field.
                    f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].QueryIndicator);
                    f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].ConditionType);
                    f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].StudyType);
                    f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].MovAvgType = IPAddress.HostToNetworkOrder(f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].MovAvgType);
                    f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].DataDurationPeriod);
                    f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].Period = IPAddress.HostToNetworkOrder(f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].Period);
                    f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].WilliamsPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].WilliamsPeriod);
                    f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].OverBoughtSold = IPAddress.HostToNetworkOrder(f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].OverBoughtSold);
                    // zPercent goes through HostToNetworkDouble, because
                    // IPAddress.HostToNetworkOrder only has short, int and long overloads.
                    f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].zPercent = HostToNetworkDouble(f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].zPercent);
                    f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].RequestedInstrumentType);
                    f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].RequestedSegmentId);
                    f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].UniqueRequestNo);
                    f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].ContractType);
                    f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].NoOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[index].NoOfBars);

                }
                f_stInfoFeedWilliamsCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedWilliamsCntrlBCastReqMsg.NoOfRecords);
                IntPtr szMsgTag = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedWilliamsCntrlBCastReqMsg.InfoFeedMsgHeader));

                Marshal.StructureToPtr(f_stInfoFeedWilliamsCntrlBCastReqMsg.InfoFeedMsgHeader, szMsgTag, true);
                Marshal.Copy(szMsgTag, btMsg, 0, Marshal.SizeOf(f_stInfoFeedWilliamsCntrlBCastReqMsg.InfoFeedMsgHeader));
                // With header size H, the zero block fills H to H+15, the tag starts at H+16, the
                // count at H+18 and the profile at H+22. For example, a 20-byte header puts the
                // tag at 36, the count at 38 and the profile at 42.
                Buffer.BlockCopy(btWilliamsProfilesReqMsg, 0, btMsg, Marshal.SizeOf(f_stInfoFeedWilliamsCntrlBCastReqMsg.InfoFeedMsgHeader), btWilliamsProfilesReqMsg.Length);

                // BitConverter.GetBytes emits bytes in host memory order; since the tag was
                // already swapped, this yields big-endian bytes on a little-endian host. The
                // returned array replaces the two-byte placeholder, and its Length decides how
                // many bytes are copied.
                szMsgTagMsg = BitConverter.GetBytes(f_stInfoFeedWilliamsCntrlBCastReqMsg.MessageTag);
                Buffer.BlockCopy(szMsgTagMsg, 0, btMsg, Marshal.SizeOf(f_stInfoFeedWilliamsCntrlBCastReqMsg.InfoFeedMsgHeader) + btWilliamsProfilesReqMsg.Length, szMsgTagMsg.Length);
                szMsgTagNoOfRecords = BitConverter.GetBytes(f_stInfoFeedWilliamsCntrlBCastReqMsg.NoOfRecords);
                Buffer.BlockCopy(szMsgTagNoOfRecords, 0, btMsg, (Marshal.SizeOf(f_stInfoFeedWilliamsCntrlBCastReqMsg.InfoFeedMsgHeader) + btWilliamsProfilesReqMsg.Length + 2), szMsgTagNoOfRecords.Length);
                Marshal.FreeCoTaskMem(szMsgTag);

                // iSize is the marshalled size of the profile type and is used only to size the
                // unmanaged block for the entry.
                int iSize = Marshal.SizeOf(typeof(TickerPlant_QueryModule.tagInfoFeedWilliamsProfileReq));
                szMsgTag = Marshal.AllocCoTaskMem(iSize);

                // The managed byte array is sized from element 0 itself, and that same element is
                // what StructureToPtr writes into the block.
                byte[] btWmsProfile = new byte[Marshal.SizeOf(f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[0])];
                Marshal.StructureToPtr(f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[0], szMsgTag, true);
                Marshal.Copy(szMsgTag, btWmsProfile, 0, Marshal.SizeOf(f_stInfoFeedWilliamsCntrlBCastReqMsg.WilliamsProfileReq[0]));
                Marshal.FreeCoTaskMem(szMsgTag);
                // The profile lands at H+22: header, 16 zero bytes, 2 tag bytes, 4 count bytes.
                Buffer.BlockCopy(btWmsProfile, 0, btMsg, (Marshal.SizeOf(f_stInfoFeedWilliamsCntrlBCastReqMsg.InfoFeedMsgHeader) + btWilliamsProfilesReqMsg.Length + 2 + 4), btWmsProfile.Length);


                // Copies MsgLength bytes, so f_btMessage must be at least MsgLength long; a
                // shorter array makes BlockCopy throw and the method return -1.
                Buffer.BlockCopy(btMsg, 0, f_btMessage, 0, btMsg.Length);
            }
            catch (Exception e)
            {
                // The exception detail is discarded; callers see only -1.
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This method converts the host contents to network contents
        /// </summary>
        /// <param name="f_stInfoFeedPivotPointCntrlBCastReqMsg">The struct whose contents are converted</param>
        /// <param name="f_btMessage">The array that receives the converted message</param>
        public Int16 ConvertHostMsgToNetworkMsg(TickerPlant_QueryModule.tagInfoFeedPivotPointCntrlBCastReqMsg f_stInfoFeedPivotPointCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // Follows the same sequence and offsets as the Williams overload above, with a
            // different set of profile fields swapped.
            try
            {
                byte[] szMsgTagMsg = new byte[2];
                byte[] szMsgTagNoOfRecords = new byte[4];
                byte[] btPivotPointProfilesReqMsg = new byte[16];
                byte[] btMsg = new byte[f_stInfoFeedPivotPointCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedPivotPointCntrlBCastReqMsg.InfoFeedMsgHeader);
                f_stInfoFeedPivotPointCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedPivotPointCntrlBCastReqMsg.MessageTag);
                Int32 index;

                for (index = 0; index < f_stInfoFeedPivotPointCntrlBCastReqMsg.NoOfRecords; index++)
                {
                    f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].QueryIndicator);
                    f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].ConditionType);
                    f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].StudyType);
                    f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].DataDurationPeriod);
                    // FieldType and FormulaType are swapped here. This conversion touches no
                    // MovAvgType, period or NoOfBars fields, unlike the Williams overload.
                    f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].FieldType = IPAddress.HostToNetworkOrder(f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].FieldType);
                    f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].FormulaType = IPAddress.HostToNetworkOrder(f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].FormulaType);
                    // Floating field converted through HostToNetworkDouble rather than
                    // IPAddress.HostToNetworkOrder.
                    f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].zPercent = HostToNetworkDouble(f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].zPercent);
                    f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].RequestedInstrumentType);
                    f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].RequestedSegmentId);
                    f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].UniqueRequestNo);
                    f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[index].ContractType);

                }
                f_stInfoFeedPivotPointCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedPivotPointCntrlBCastReqMsg.NoOfRecords);
                IntPtr szMsgTag = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedPivotPointCntrlBCastReqMsg.InfoFeedMsgHeader));

                Marshal.StructureToPtr(f_stInfoFeedPivotPointCntrlBCastReqMsg.InfoFeedMsgHeader, szMsgTag, true);
                Marshal.Copy(szMsgTag, btMsg, 0, Marshal.SizeOf(f_stInfoFeedPivotPointCntrlBCastReqMsg.InfoFeedMsgHeader));
                Buffer.BlockCopy(btPivotPointProfilesReqMsg, 0, btMsg, Marshal.SizeOf(f_stInfoFeedPivotPointCntrlBCastReqMsg.InfoFeedMsgHeader), btPivotPointProfilesReqMsg.Length);

                szMsgTagMsg = BitConverter.GetBytes(f_stInfoFeedPivotPointCntrlBCastReqMsg.MessageTag);
                Buffer.BlockCopy(szMsgTagMsg, 0, btMsg, Marshal.SizeOf(f_stInfoFeedPivotPointCntrlBCastReqMsg.InfoFeedMsgHeader) + btPivotPointProfilesReqMsg.Length, szMsgTagMsg.Length);
                szMsgTagNoOfRecords = BitConverter.GetBytes(f_stInfoFeedPivotPointCntrlBCastReqMsg.NoOfRecords);
                Buffer.BlockCopy(szMsgTagNoOfRecords, 0, btMsg, (Marshal.SizeOf(f_stInfoFeedPivotPointCntrlBCastReqMsg.InfoFeedMsgHeader) + btPivotPointProfilesReqMsg.Length + 2), szMsgTagNoOfRecords.Length);
                Marshal.FreeCoTaskMem(szMsgTag);

                // Marshalled size of the pivot profile type, used only for the unmanaged block.
                int iSize = Marshal.SizeOf(typeof(TickerPlant_QueryModule.tagInfoFeedPivotPointProfileReq));
                szMsgTag = Marshal.AllocCoTaskMem(iSize);

                byte[] btPivotPointProfile = new byte[Marshal.SizeOf(f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[0])];
                Marshal.StructureToPtr(f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[0], szMsgTag, true);
                Marshal.Copy(szMsgTag, btPivotPointProfile, 0, Marshal.SizeOf(f_stInfoFeedPivotPointCntrlBCastReqMsg.PivotPointProfileReq[0]));
                Marshal.FreeCoTaskMem(szMsgTag);
                // Profile 0 goes at header size plus 22, the same offset as in the other
                // overloads.
                Buffer.BlockCopy(btPivotPointProfile, 0, btMsg, (Marshal.SizeOf(f_stInfoFeedPivotPointCntrlBCastReqMsg.InfoFeedMsgHeader) + btPivotPointProfilesReqMsg.Length + 2 + 4), btPivotPointProfile.Length);

                // f_btMessage must hold at least MsgLength bytes, or this copy throws and -1 is
                // returned.
                Buffer.BlockCopy(btMsg, 0, f_btMessage, 0, btMsg.Length);
            }
            catch (Exception e)
            {
                // Any failure in the steps above ends here with -1 and no detail.
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This method converts the host contents to network contents for Swing profile request
        /// </summary>
        /// <param name="f_stInfoFeedSwingCntrlBCastReqMsg">The struct whose contents are converted</param>
        /// <param name="f_btMessage">The array that receives the converted message</param>
        public Int16 ConvertHostMsgToNetworkMsg(TickerPlant_QueryModule.tagInfoFeedSwingCntrlBCastReqMsg f_stInfoFeedSwingCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // Same packing sequence as the Williams overload; the swing entries have two floating
            // fields.
            try
            {
                byte[] szMsgTagMsg = new byte[2];
                byte[] szMsgTagNoOfRecords = new byte[4];
                byte[] btSwingProfilesReqMsg = new byte[16];
                byte[] btMsg = new byte[f_stInfoFeedSwingCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedSwingCntrlBCastReqMsg.InfoFeedMsgHeader);
                f_stInfoFeedSwingCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedSwingCntrlBCastReqMsg.MessageTag);
                Int32 index;
                for (index = 0; index < f_stInfoFeedSwingCntrlBCastReqMsg.NoOfRecords; index++)
                {
                    f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].QueryIndicator);
                    f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].ConditionType);
                    f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].StudyType);
                    f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].DataDurationPeriod);
                    f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].FieldType = IPAddress.HostToNetworkOrder(f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].FieldType);
                    // SwingPercent and zPercent both go through HostToNetworkDouble, because the
                    // IPAddress helper has no floating overload.
                    f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].SwingPercent = HostToNetworkDouble(f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].SwingPercent);
                    f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].zPercent = HostToNetworkDouble(f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].zPercent);
                    f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].RequestedInstrumentType);
                    f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].RequestedSegmentId);
                    f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].UniqueRequestNo);
                    f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].ContractType);
                    f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].NoOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[index].NoOfBars);
                }
                f_stInfoFeedSwingCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedSwingCntrlBCastReqMsg.NoOfRecords);
                IntPtr szMsgTag = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedSwingCntrlBCastReqMsg.InfoFeedMsgHeader));
                Marshal.StructureToPtr(f_stInfoFeedSwingCntrlBCastReqMsg.InfoFeedMsgHeader, szMsgTag, true);
                Marshal.Copy(szMsgTag, btMsg, 0, Marshal.SizeOf(f_stInfoFeedSwingCntrlBCastReqMsg.InfoFeedMsgHeader));
                Buffer.BlockCopy(btSwingProfilesReqMsg, 0, btMsg, Marshal.SizeOf(f_stInfoFeedSwingCntrlBCastReqMsg.InfoFeedMsgHeader), btSwingProfilesReqMsg.Length);

                szMsgTagMsg = BitConverter.GetBytes(f_stInfoFeedSwingCntrlBCastReqMsg.MessageTag);
                // Tag written at header size plus 16, after the 16 zero bytes from
                // btSwingProfilesReqMsg.
                Buffer.BlockCopy(szMsgTagMsg, 0, btMsg, Marshal.SizeOf(f_stInfoFeedSwingCntrlBCastReqMsg.InfoFeedMsgHeader) + btSwingProfilesReqMsg.Length, szMsgTagMsg.Length);
                szMsgTagNoOfRecords = BitConverter.GetBytes(f_stInfoFeedSwingCntrlBCastReqMsg.NoOfRecords);
                // Count written at header size plus 18, assuming a two-byte tag.
                Buffer.BlockCopy(szMsgTagNoOfRecords, 0, btMsg, (Marshal.SizeOf(f_stInfoFeedSwingCntrlBCastReqMsg.InfoFeedMsgHeader) + btSwingProfilesReqMsg.Length + 2), szMsgTagNoOfRecords.Length);
                Marshal.FreeCoTaskMem(szMsgTag);

                // The unmanaged block for the profile is sized from the swing profile type.
                int iSize = Marshal.SizeOf(typeof(TickerPlant_QueryModule.tagInfoFeedSwingProfileReq));
                szMsgTag = Marshal.AllocCoTaskMem(iSize);

                byte[] btSwingProfile = new byte[Marshal.SizeOf(f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[0])];
                Marshal.StructureToPtr(f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[0], szMsgTag, true);
                Marshal.Copy(szMsgTag, btSwingProfile, 0, Marshal.SizeOf(f_stInfoFeedSwingCntrlBCastReqMsg.SwingProfileReq[0]));
                Marshal.FreeCoTaskMem(szMsgTag);
                // Profile 0 goes at header size plus 22; bytes after it up to MsgLength stay zero.
                Buffer.BlockCopy(btSwingProfile, 0, btMsg, (Marshal.SizeOf(f_stInfoFeedSwingCntrlBCastReqMsg.InfoFeedMsgHeader) + btSwingProfilesReqMsg.Length + 2 + 4), btSwingProfile.Length);


                // MsgLength bytes are copied, so the caller's array must be at least that long.
                Buffer.BlockCopy(btMsg, 0, f_btMessage, 0, btMsg.Length);
            }
            catch (Exception e)
            {
                // Exceptions from the size, marshalling or copy steps all collapse to -1.
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This method converts the host contents to network contents for PVT profile request
        /// </summary>
        /// <param name="f_stInfoFeedPVTCntrlBCastReqMsg">The struct whose contents are converted</param>
        /// <param name="f_btMessage">The array that receives the converted message</param>
        public Int16 ConvertHostMsgToNetworkMsg(TickerPlant_QueryModule.tagInfoFeedPVTCntrlBCastReqMsg f_stInfoFeedPVTCntrlBCastReqMsg, ref byte[] f_btMessage)
        {
            // Same packing sequence as the Williams overload, with PVT profile fields.
            try
            {
                byte[] szMsgTagMsg = new byte[2];
                byte[] szMsgTagNoOfRecords = new byte[4];
                byte[] btPVTProfilesReqMsg = new byte[16];
                byte[] btMsg = new byte[f_stInfoFeedPVTCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                ConvertHostMsgToNetworkMsg(ref f_stInfoFeedPVTCntrlBCastReqMsg.InfoFeedMsgHeader);
                f_stInfoFeedPVTCntrlBCastReqMsg.MessageTag = IPAddress.HostToNetworkOrder(f_stInfoFeedPVTCntrlBCastReqMsg.MessageTag);
                Int32 index;
                for (index = 0; index < f_stInfoFeedPVTCntrlBCastReqMsg.NoOfRecords; index++)
                {
                    f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].QueryIndicator = IPAddress.HostToNetworkOrder(f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].QueryIndicator);
                    f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].ConditionType = IPAddress.HostToNetworkOrder(f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].ConditionType);
                    f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].StudyType = IPAddress.HostToNetworkOrder(f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].StudyType);
                    f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].DataDurationPeriod = IPAddress.HostToNetworkOrder(f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].DataDurationPeriod);
                    // zPercent is the only floating field here and goes through
                    // HostToNetworkDouble.
                    f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].zPercent = HostToNetworkDouble(f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].zPercent);
                    f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].RequestedInstrumentType = IPAddress.HostToNetworkOrder(f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].RequestedInstrumentType);
                    f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].RequestedSegmentId = IPAddress.HostToNetworkOrder(f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].RequestedSegmentId);
                    f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].UniqueRequestNo = IPAddress.HostToNetworkOrder(f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].UniqueRequestNo);
                    f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].ContractType = IPAddress.HostToNetworkOrder(f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].ContractType);
                    f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].NoOfBars = IPAddress.HostToNetworkOrder(f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[index].NoOfBars);
                }
                // From here on NoOfRecords is in wire order and no longer usable as a loop bound.
                f_stInfoFeedPVTCntrlBCastReqMsg.NoOfRecords = IPAddress.HostToNetworkOrder(f_stInfoFeedPVTCntrlBCastReqMsg.NoOfRecords);
                IntPtr szMsgTag = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedPVTCntrlBCastReqMsg.InfoFeedMsgHeader));
                Marshal.StructureToPtr(f_stInfoFeedPVTCntrlBCastReqMsg.InfoFeedMsgHeader, szMsgTag, true);
                Marshal.Copy(szMsgTag, btMsg, 0, Marshal.SizeOf(f_stInfoFeedPVTCntrlBCastReqMsg.InfoFeedMsgHeader));
                Buffer.BlockCopy(btPVTProfilesReqMsg, 0, btMsg, Marshal.SizeOf(f_stInfoFeedPVTCntrlBCastReqMsg.InfoFeedMsgHeader), btPVTProfilesReqMsg.Length);

                szMsgTagMsg = BitConverter.GetBytes(f_stInfoFeedPVTCntrlBCastReqMsg.MessageTag);
                Buffer.BlockCopy(szMsgTagMsg, 0, btMsg, Marshal.SizeOf(f_stInfoFeedPVTCntrlBCastReqMsg.InfoFeedMsgHeader) + btPVTProfilesReqMsg.Length, szMsgTagMsg.Length);
                szMsgTagNoOfRecords = BitConverter.GetBytes(f_stInfoFeedPVTCntrlBCastReqMsg.NoOfRecords);
                Buffer.BlockCopy(szMsgTagNoOfRecords, 0, btMsg, (Marshal.SizeOf(f_stInfoFeedPVTCntrlBCastReqMsg.InfoFeedMsgHeader) + btPVTProfilesReqMsg.Length + 2), szMsgTagNoOfRecords.Length);
                Marshal.FreeCoTaskMem(szMsgTag);

                // Marshalled size of the PVT profile type, used to allocate the block that
                // StructureToPtr fills.
                int iSize = Marshal.SizeOf(typeof(TickerPlant_QueryModule.tagInfoFeedPVTProfileReq));
                szMsgTag = Marshal.AllocCoTaskMem(iSize);

                byte[] btPVTProfile = new byte[Marshal.SizeOf(f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[0])];
                Marshal.StructureToPtr(f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[0], szMsgTag, true);
                Marshal.Copy(szMsgTag, btPVTProfile, 0, Marshal.SizeOf(f_stInfoFeedPVTCntrlBCastReqMsg.PVTProfileReq[0]));
                Marshal.FreeCoTaskMem(szMsgTag);
                // Profile 0 placed at header size plus 22, after the header, zero block, tag and
                // count.
                Buffer.BlockCopy(btPVTProfile, 0, btMsg, (Marshal.SizeOf(f_stInfoFeedPVTCntrlBCastReqMsg.InfoFeedMsgHeader) + btPVTProfilesReqMsg.Length + 2 + 4), btPVTProfile.Length);


                // The caller's array receives exactly MsgLength bytes; if it is shorter, BlockCopy
                // throws and -1 is returned.
                Buffer.BlockCopy(btMsg, 0, f_btMessage, 0, btMsg.Length);
            }
            catch (Exception e)
            {
                // Returns -1 for any exception; success falls through to 0.
                return -1;
            }

            return 0;
        }
    }
}
