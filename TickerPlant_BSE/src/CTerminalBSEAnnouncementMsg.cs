/*
 * Holds one exchange announcement as a ticker-plant message and fills it from the feed's
 * fixed-layout structs. The constructor creates the header, the status object, four attachment
 * slots and fixed-size byte buffers. Both ConvertStructToClassInfo overloads then copy into those
 * existing buffers with Buffer.BlockCopy, so each target's buffers must already exist and be at
 * least as long as the counts copied. One overload fills this class from the announcement struct;
 * the other fills a CTerminalBSEAnnouncementRTMsg from the RT struct. Neither reads or writes the
 * instance it is called on, since the target is always the second argument.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_BSE
{
    /// <summary>
    /// The overrides below return fixed constants. Every data field is filled by a
    /// ConvertStructToClassInfo call, not by the constructor.
    /// </summary>
    public class CTerminalBSEAnnouncementMsg : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int32 m_nSerialNo;	/* unique numeric code at exchange("not displayed") */
        /// <summary>
        /// This count is copied from the feed as is, but both conversion loops still copy all four
        /// attachment slots whatever it holds.
        /// </summary>
        public Int32 m_nNoOfAttachments;
        public Int32 m_nFTCode;    /* FT (Future Trade Code) code - unique numeric code at exchange */
        public Int32 m_nScripCode;
        public Byte[] m_btCompanyName; /* name of company - theoretical max limit is 100 chars */
        public Byte[] m_btISINCode;	/* unique ISIN code */
        public int m_nAnnouncementTime;
        public Byte[] m_btCaption; 
        public Byte[] m_btScripId;	/* identification used on exchange floor "mkt. segment" */
        public int m_nLastUpdateTime;
        /// <summary>
        /// This array always has four entries after construction, each created by the constructor,
        /// so the conversion loops can assign into every element without a null check.
        /// </summary>
        public CTerminalBSEAnnouncementAttachments[] m_objTerminalBSEAnnouncementAttachments;
        public CTerminalBSEAnnouncementStatus m_objTerminalBSEAnnouncementStatus;

        public CTerminalBSEAnnouncementMsg()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTerminalBSEAnnouncementStatus = new CTerminalBSEAnnouncementStatus();
            // The size of four matches the loop bound in both conversion overloads. Changing one
            // without the others either throws IndexOutOfRangeException or leaves slots unfilled.
            m_objTerminalBSEAnnouncementAttachments = new CTerminalBSEAnnouncementAttachments[4];             
            for(int nIndex = 0; nIndex < 4; nIndex++)
            {
                m_objTerminalBSEAnnouncementAttachments[nIndex] = new CTerminalBSEAnnouncementAttachments(); 
            }
            // The ISIN, caption and scrip id lengths (21, 301, 13) equal the byte counts the
            // conversions copy, and a shorter buffer makes Buffer.BlockCopy throw
            // ArgumentException. The 101-byte company name is one byte longer than the
            // 100-character limit noted on the field.
            m_btCompanyName = new byte[101];
            m_btISINCode = new byte[21];
            m_btCaption = new byte[301];
            m_btScripId = new byte[13];
        }

        /// <summary>
        /// These return constants and do not read the header filled during conversion. A converted
        /// message therefore reports segment 3, instrument 4 and code 3 whatever the struct's
        /// header held.
        /// </summary>
        public override int GetSegmentId()
        {
            return 3;
        }

        public override int GetInstrumentType()
        {
            return 4;
        }

        public override int GetMsgCode()
        {
            return 3;
        }

        /// <summary>
        /// Copies header values, scalar fields and fixed-length byte blocks from the feed struct
        /// into f_objTickeplantBSEAnnouncementMsg. Each BlockCopy starts at offset 0 and copies an
        /// exact count, so any source array shorter than that count throws ArgumentException and a
        /// null one throws ArgumentNullException. Fields written before such a failure stay
        /// written. Returns 0 on every path that completes.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedBSEAnnouncementMsg f_stTerminalBSEAnnouncementMsg, CTerminalBSEAnnouncementMsg f_objTickeplantBSEAnnouncementMsg)
        {
            
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nSegmentId = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.SegmentId;
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.InstrumentType;
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgCategory;
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nMsgCode = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgCode;
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies twelve raw bytes of version, so both header arrays need at least that length.
            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgVersion, 0, f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nMsgLength = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgLength;

            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.Caption, 0, f_objTickeplantBSEAnnouncementMsg.m_btCaption, 0, 301);        
            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.ScripId, 0, f_objTickeplantBSEAnnouncementMsg.m_btScripId, 0, 13);            
            f_objTickeplantBSEAnnouncementMsg.m_nNoOfAttachments = f_stTerminalBSEAnnouncementMsg.NoOfAttachments;
            f_objTickeplantBSEAnnouncementMsg.m_nSerialNo = f_stTerminalBSEAnnouncementMsg.SerialNo;
            f_objTickeplantBSEAnnouncementMsg.m_nAnnouncementTime = f_stTerminalBSEAnnouncementMsg.AnnouncementTime;
            f_objTickeplantBSEAnnouncementMsg.m_nFTCode = f_stTerminalBSEAnnouncementMsg.FTCode;
            f_objTickeplantBSEAnnouncementMsg.m_nScripCode = f_stTerminalBSEAnnouncementMsg.ScripCode;            
            f_objTickeplantBSEAnnouncementMsg.m_nLastUpdateTime = f_stTerminalBSEAnnouncementMsg.LastUpdateTime;

            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.ISINCode, 0, f_objTickeplantBSEAnnouncementMsg.m_btISINCode, 0, 21);

            // Copies 5121 bytes of story data into the status object's buffer, so that buffer and
            // the source must each hold at least 5121 bytes.
            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.InfoFeedBSEAnnouncementStatus.StoryData, 0,
                        f_objTickeplantBSEAnnouncementMsg.m_objTerminalBSEAnnouncementStatus.m_btStoryData, 0, 5121);
            // The loop bound is the fixed slot count, not m_nNoOfAttachments. With
            // m_nNoOfAttachments = 1, slots 1 to 3 still receive name (101 bytes), path (201
            // bytes) and type from the struct.
            for (int nIndex = 0; nIndex < 4; nIndex++)
            {
                Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.InfoFeedBSEAnnouncementAttachments[nIndex].AttachmentName, 0, 
                    f_objTickeplantBSEAnnouncementMsg.m_objTerminalBSEAnnouncementAttachments[nIndex].m_btAttachmentName, 0, 101);
                Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.InfoFeedBSEAnnouncementAttachments[nIndex].AttachmentPath, 0, 
                    f_objTickeplantBSEAnnouncementMsg.m_objTerminalBSEAnnouncementAttachments[nIndex].m_btAttachmentPath, 0, 201);

                f_objTickeplantBSEAnnouncementMsg.m_objTerminalBSEAnnouncementAttachments[nIndex].m_nAttachmentType =
                        f_stTerminalBSEAnnouncementMsg.InfoFeedBSEAnnouncementAttachments[nIndex].AttachmentType;
            }

            return 0;
        }

        /// <summary>
        /// Applies the same mapping to the RT struct and writes into a
        /// CTerminalBSEAnnouncementRTMsg, using the same byte counts as the other overload. Here
        /// the struct's Headline fills the caption and its Details fill the status story data.
        /// Returns 0 on every path that completes.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedBSEAnnouncementRTMsg f_stTerminalBSEAnnouncementMsg, CTerminalBSEAnnouncementRTMsg f_objTickeplantBSEAnnouncementMsg)
        {

            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nSegmentId = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.SegmentId;
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.InstrumentType;
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgCategory;
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nMsgCode = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgCode;
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgVersion, 0, f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickeplantBSEAnnouncementMsg.m_objTickerPlantMsgHeader.m_nMsgLength = f_stTerminalBSEAnnouncementMsg.InfoFeedMsgHeader.MsgLength;

            // Headline takes the place of Caption and is copied into the same 301-byte caption
            // buffer.
            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.Headline, 0, f_objTickeplantBSEAnnouncementMsg.m_btCaption, 0, 301);
            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.ScripId, 0, f_objTickeplantBSEAnnouncementMsg.m_btScripId, 0, 13);
            f_objTickeplantBSEAnnouncementMsg.m_nNoOfAttachments = f_stTerminalBSEAnnouncementMsg.NoOfAttachments;
            f_objTickeplantBSEAnnouncementMsg.m_nSerialNo = f_stTerminalBSEAnnouncementMsg.SerialNo;
            f_objTickeplantBSEAnnouncementMsg.m_nAnnouncementTime = f_stTerminalBSEAnnouncementMsg.AnnouncementTime;
            f_objTickeplantBSEAnnouncementMsg.m_nFTCode = f_stTerminalBSEAnnouncementMsg.FTCode;
            f_objTickeplantBSEAnnouncementMsg.m_nScripCode = f_stTerminalBSEAnnouncementMsg.ScripCode;
            f_objTickeplantBSEAnnouncementMsg.m_nLastUpdateTime = f_stTerminalBSEAnnouncementMsg.LastUpdateTime;

            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.ISINCode, 0, f_objTickeplantBSEAnnouncementMsg.m_btISINCode, 0, 21);

            // Details takes the place of the status StoryData as the source of the 5121-byte story
            // block.
            Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.Details, 0,
                        f_objTickeplantBSEAnnouncementMsg.m_objTerminalBSEAnnouncementStatus.m_btStoryData, 0, 5121);
            // Reads the RT struct's own attachment array for all four slots, again regardless of
            // NoOfAttachments.
            for (int nIndex = 0; nIndex < 4; nIndex++)
            {
                Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.InfoFeedBSEAnnouncementRTAttachments[nIndex].AttachmentName, 0,
                    f_objTickeplantBSEAnnouncementMsg.m_objTerminalBSEAnnouncementAttachments[nIndex].m_btAttachmentName, 0, 101);
                Buffer.BlockCopy(f_stTerminalBSEAnnouncementMsg.InfoFeedBSEAnnouncementRTAttachments[nIndex].AttachmentPath, 0,
                    f_objTickeplantBSEAnnouncementMsg.m_objTerminalBSEAnnouncementAttachments[nIndex].m_btAttachmentPath, 0, 201);

                f_objTickeplantBSEAnnouncementMsg.m_objTerminalBSEAnnouncementAttachments[nIndex].m_nAttachmentType =
                        f_stTerminalBSEAnnouncementMsg.InfoFeedBSEAnnouncementRTAttachments[nIndex].AttachmentType;
            }

            return 0;
        }
    }
}
