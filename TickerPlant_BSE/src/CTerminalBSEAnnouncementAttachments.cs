/*
 * Holds one announcement attachment: a type code plus name and path byte buffers, each sized one
 * byte past an RT length constant.
 */
namespace TickerPlant_BSE
{
    public class CTerminalBSEAnnouncementAttachments
    {
        public int m_nAttachmentType;
        public byte[] m_btAttachmentName;
        public byte[] m_btAttachmentPath;

        public CTerminalBSEAnnouncementAttachments()
        {
            m_btAttachmentName = new byte[((int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_COMPANYNAME_LEN + 1)];
            m_btAttachmentPath = new byte[((int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_ATTACHMENT_PATH_LEN + 1)];
        }
    }
}
