/*
 * Flattens a BSE announcement message, in either its standard or RT form, into one record that
 * owns its own fixed-size byte buffers. The constructor allocates every buffer and nested object
 * up front, so both CopyFrom overloads can copy straight into them with Buffer.BlockCopy and never
 * allocate. Each overload copies the header through the header's own CopyFrom, then the text
 * fields byte by byte, then the integer fields, and last the story text taken from the source's
 * nested status object. The source must already be filled, for example by a
 * ConvertStructToClassInfo call, before CopyFrom is used.
 */
using System;

namespace TickerPlant_BSE
{
    public class CBSEAnnouncement
    {
        /// <summary>
        /// Header, attachment and status objects are created in the constructor, so they are not
        /// null after construction unless something outside reassigns them.
        /// </summary>
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTerminalBSEAnnouncementAttachments m_objTerminalBSEAnnouncementAttachments;
        public CTerminalBSEAnnouncementStatus m_objTerminalBSEAnnouncementStatus;

        public int m_nNoOfAttachments;
        public int m_nSerialNo;
        public int m_nFTCode;
        public int m_nScripCode;
        /// <summary>
        /// Text fields are raw byte buffers, each one byte longer than its length constant to leave
        /// room for a terminating byte.
        /// </summary>
        public byte[] m_btCompanyName;
        public byte[] m_btISINCode;
        public int m_nAnnouncementTime;
        public byte[] m_btCaption;
        public byte[] m_btScripId;
        public int m_nLastUpdateTime;
        public int m_nAttachmentType;
        public byte[] m_btAttachmentName;
        public byte[] m_btAttachmentPath;
        public byte[] m_btStoryData;

        /// <summary>
        /// Buffers are sized from the standard-message constants plus one, and the CopyFrom
        /// overloads copy fixed counts into them, so changing a size here means checking both
        /// overloads.
        /// </summary>
        public CBSEAnnouncement()
        {

            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objTerminalBSEAnnouncementAttachments = new CTerminalBSEAnnouncementAttachments();
            m_objTerminalBSEAnnouncementStatus = new CTerminalBSEAnnouncementStatus();

            m_btCompanyName = new byte[((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_COMPANYNAME_LEN + 1)];
            m_btISINCode = new byte[((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_ISINCODE + 1)];
            m_btCaption = new byte[((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_HLINE + 1)];
            m_btAttachmentName = new byte[((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_ATTACHMENT_NAME_LEN + 1)];
            m_btAttachmentPath = new byte[((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_ATTACHMENT_PATH_LEN + 1)];
            m_btStoryData = new byte[((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_STORY_DATA_LEN + 1)];
            m_btScripId = new byte[((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_SCRIPID_LEN + 1)];



        }
        /// <summary>
        /// Each Buffer.BlockCopy copies the full length-plus-one count and throws ArgumentException
        /// if either array is shorter, so the source buffers must be at least as long as these.
        /// </summary>
        public void CopyFrom(CTerminalBSEAnnouncementMsg f_objTerminalBSEAnnouncementMsgMsg)
        {
           
            m_objTickerPlantMsgHeader.CopyFrom(f_objTerminalBSEAnnouncementMsgMsg.m_objTickerPlantMsgHeader);
            Buffer.BlockCopy(f_objTerminalBSEAnnouncementMsgMsg.m_btCaption, 0, m_btCaption, 0 , ((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_HLINE + 1));
            Buffer.BlockCopy(f_objTerminalBSEAnnouncementMsgMsg.m_btScripId, 0, m_btScripId, 0, ((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_SCRIPID_LEN + 1));

           
            Buffer.BlockCopy(f_objTerminalBSEAnnouncementMsgMsg.m_btCompanyName, 0, m_btCompanyName, 0, ((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_COMPANYNAME_LEN + 1));
            Buffer.BlockCopy(f_objTerminalBSEAnnouncementMsgMsg.m_btISINCode, 0, m_btISINCode, 0, ((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_ISINCODE + 1));
            m_nAnnouncementTime = f_objTerminalBSEAnnouncementMsgMsg.m_nAnnouncementTime;
            m_nSerialNo = f_objTerminalBSEAnnouncementMsgMsg.m_nSerialNo;
            m_nFTCode = f_objTerminalBSEAnnouncementMsgMsg.m_nFTCode;
            m_nLastUpdateTime = f_objTerminalBSEAnnouncementMsgMsg.m_nLastUpdateTime;
            m_nScripCode = f_objTerminalBSEAnnouncementMsgMsg.m_nScripCode;


            m_nNoOfAttachments = f_objTerminalBSEAnnouncementMsgMsg.m_nNoOfAttachments;



            // Story text is read from the source's nested status object rather than from a
            // top-level field of the message.
            Buffer.BlockCopy(f_objTerminalBSEAnnouncementMsgMsg.m_objTerminalBSEAnnouncementStatus.m_btStoryData, 0, m_btStoryData, 0, ((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_STORY_DATA_LEN + 1));


        }


        /// <summary>
        /// Follows the same order as the standard overload, but the text counts come from the RT
        /// constants; the destination buffers were sized from the standard constants, so each RT
        /// length must not exceed its standard counterpart or BlockCopy throws.
        /// </summary>
        public void CopyFrom(CTerminalBSEAnnouncementRTMsg f_objTerminalBSEAnnouncementMsgMsg)
        {
           
            m_objTickerPlantMsgHeader.CopyFrom(f_objTerminalBSEAnnouncementMsgMsg.m_objTickerPlantMsgHeader);
            Buffer.BlockCopy(f_objTerminalBSEAnnouncementMsgMsg.m_btCaption, 0, m_btCaption, 0, ((int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_HLINE + 1));
            Buffer.BlockCopy(f_objTerminalBSEAnnouncementMsgMsg.m_btScripId, 0, m_btScripId, 0, ((int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_SCRIPID_LEN + 1));

           
            Buffer.BlockCopy(f_objTerminalBSEAnnouncementMsgMsg.m_btCompanyName, 0, m_btCompanyName, 0, ((int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_COMPANYNAME_LEN + 1));
            Buffer.BlockCopy(f_objTerminalBSEAnnouncementMsgMsg.m_btISINCode, 0, m_btISINCode, 0, ((int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_ISINCODE + 1));
            m_nAnnouncementTime = f_objTerminalBSEAnnouncementMsgMsg.m_nAnnouncementTime;
            m_nSerialNo = f_objTerminalBSEAnnouncementMsgMsg.m_nSerialNo;
            m_nFTCode = f_objTerminalBSEAnnouncementMsgMsg.m_nFTCode;
            m_nLastUpdateTime = f_objTerminalBSEAnnouncementMsgMsg.m_nLastUpdateTime;
            m_nScripCode = f_objTerminalBSEAnnouncementMsgMsg.m_nScripCode;
            m_nNoOfAttachments = f_objTerminalBSEAnnouncementMsgMsg.m_nNoOfAttachments;

            // The story count here uses the standard-message constant, so the source's RT status
            // buffer must hold at least that many bytes.
            Buffer.BlockCopy(f_objTerminalBSEAnnouncementMsgMsg.m_objTerminalBSEAnnouncementStatus.m_btStoryData, 0, m_btStoryData, 0, ((int)tagConstTerminalBSEAnnouncementMsg.BSEANNOUNCEMENTMSG_MAX_STORY_DATA_LEN + 1));

         

        }

    }
}
