/*
 * Holds an announcement's story text in a byte buffer one byte longer than the RT story-data
 * length constant.
 */
namespace TickerPlant_BSE
{
    public class CTerminalBSEAnnouncementStatus
    {
        public byte[] m_btStoryData;
        public CTerminalBSEAnnouncementStatus ()
		{
	        m_btStoryData  = new byte[((int)tagConstTerminalBSEAnnouncementRTMsg.BSEANNOUNCEMENTRT_MAX_STORY_DATA_LEN + 1)];
		}
    }
}
