/*
 * Lays out two BSE announcement messages, each a shared header then a fixed-size body, with
 * sequential layout and one-byte packing so they marshal to byte blocks with no padding. The story
 * and attachment records are nested inside them as a value field and inline arrays. After the
 * header, both bodies span 6704 bytes with matching offsets and differ only in how the text from
 * offset 58 is split and named.
 */
using System;
using System.Runtime.InteropServices;

namespace TickerPlant_BSE
{
    /// <summary>
    /// BSE corporate announcement: scrip, caption, story and up to four attachments.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEAnnouncementMsg
    {
        /// <summary>
        /// Its size is set by tagInfoFeedMsgHeader; the offsets in the comments below count from
        /// the end of this header.
        /// </summary>
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 SerialNo;
        public Int32 NoOfAttachments;
        public Int32 FTCode;
        public Int32 ScripCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] ScripId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ISINCode;
        /// <summary>
        /// With Pack = 1 this Int32 starts at offset 50, straight after 16 bytes of Int32s, 13 of
        /// ScripId and 21 of ISINCode, with no alignment padding.
        /// </summary>
        public Int32 AnnouncementTime;
        public Int32 LastUpdateTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 301, ArraySubType = UnmanagedType.U1)]
        public byte[] Caption;
        /// <summary>
        /// The status struct is one 5121-byte array, so Caption plus status run from offset 58 to
        /// 5479, the same span as Headline plus Details in the real-time message.
        /// </summary>
        public tagInfoFeedBSEAnnouncementStatus InfoFeedBSEAnnouncementStatus;
        /// <summary>
        /// Always four slots of 306 bytes (4 + 101 + 201), 1224 bytes from offset 5480, whatever
        /// NoOfAttachments holds; nothing here ties the count to the slots.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public tagInfoFeedBSEAnnouncementAttachments[] InfoFeedBSEAnnouncementAttachments;
    }

    /// <summary>
    /// BSE real-time announcement: scrip, headline, details and up to four attachments.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEAnnouncementRTMsg
    {
        public TickerPlant_Common.tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 SerialNo;
        public Int32 NoOfAttachments;
        public Int32 FTCode;
        public Int32 ScripCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13, ArraySubType = UnmanagedType.U1)]
        public byte[] ScripId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ISINCode;
        public Int32 AnnouncementTime;
        public Int32 LastUpdateTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 301, ArraySubType = UnmanagedType.U1)]
        public byte[] Headline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5121, ArraySubType = UnmanagedType.U1)]
        public byte[] Details;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public tagInfoFeedBSEAnnouncementAttachments[] InfoFeedBSEAnnouncementRTAttachments;
    }

    /// <summary>
    /// Story text of an announcement.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEAnnouncementStatus
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5121, ArraySubType = UnmanagedType.U1)]
        public byte[] StoryData;
    }

    /// <summary>
    /// One attachment of an announcement: type, file name and path.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBSEAnnouncementAttachments
    {
        public Int32 AttachmentType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] AttachmentName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 201, ArraySubType = UnmanagedType.U1)]
        public byte[] AttachmentPath;
    }
}
