using System;
using TickerPlant_Common;

namespace TickerPlant_TPContentsNews
{
    // This class used to store the story part of a TPContents news message
    public class CTPContentsNewsStatus
    {
        // This member function used to instantiate objects
        public CTPContentsNewsStatus()
        {
            // Create a StoryText array object and store that object reference to the m_btStoryText
            m_btStoryText = new byte[CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_STORY_TEXT_LEN + 1];
        }

        #region Variable Declaration(Public)
        // News message story text, the byte size is 10001 bytes
        public byte[] m_btStoryText;
        #endregion
    }

    // This class used to store TPContents (Moneylife) news message information, as the news windows read it
    public class CTPContentsNewsMsg : CGeneralMessage
    {
        // This member function used to instantiate objects
        public CTPContentsNewsMsg()
        {
            // Create a CTickerPlantMsgHeader class type object and store that object reference to the m_objLorvaDexMsgHeader
            m_objLorvaDexMsgHeader = new CTickerPlantMsgHeader();
            // Create a CTPContentsNewsStatus class type object and store that object reference to the m_objTPContentsNewsStatus
            m_objTPContentsNewsStatus = new CTPContentsNewsStatus();
            m_btInstrumentList = new byte[CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_INSTRUMENT_LEN + 1];
            m_btAuthor = new byte[CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_AUTHOR_LEN + 1];
            m_btByLine = new byte[CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_BYLINE_LEN + 1];
            m_btCategory = new byte[CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_CATEGORY_LEN + 1];
            m_btNewsCaption = new byte[CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_CAPTION_LEN + 1];
            m_btPageName = new byte[CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_PAGE_NAME_LEN + 1];
            m_btStoryIntro = new byte[CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_STORY_INTRO_LEN + 1];
            m_btUserId = new byte[CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_USER_ID_LEN + 1];
        }

        // This function used to get SegmentID, as the feed sent it in the header
        public override int GetSegmentId()
        {
            return m_objLorvaDexMsgHeader.m_nSegmentId;
        }
        // This function used to get instruments type
        public override int GetInstrumentType()
        {
            return m_objLorvaDexMsgHeader.m_nInstrumentType;
        }
        // This function used to get message code
        public override int GetMsgCode()
        {
            return m_objLorvaDexMsgHeader.m_nMsgCode;
        }

        // This function used to Convert Structure to Class Info
        public short ConvertStructToClassInfo(tagInfoFeedTPContentsNewsMsg f_stInfoFeedTPContentsNewsMsg, CTPContentsNewsMsg f_objTPContentsNewsMsg)
        {
            // Header
            f_objTPContentsNewsMsg.m_objLorvaDexMsgHeader.m_nSegmentId = f_stInfoFeedTPContentsNewsMsg.InfoFeedMsgHeader.SegmentId;
            f_objTPContentsNewsMsg.m_objLorvaDexMsgHeader.m_nInstrumentType = f_stInfoFeedTPContentsNewsMsg.InfoFeedMsgHeader.InstrumentType;
            f_objTPContentsNewsMsg.m_objLorvaDexMsgHeader.m_nMsgCategory = f_stInfoFeedTPContentsNewsMsg.InfoFeedMsgHeader.MsgCategory;
            f_objTPContentsNewsMsg.m_objLorvaDexMsgHeader.m_nMsgCode = f_stInfoFeedTPContentsNewsMsg.InfoFeedMsgHeader.MsgCode;
            f_objTPContentsNewsMsg.m_objLorvaDexMsgHeader.m_nMsgTimeStamp = f_stInfoFeedTPContentsNewsMsg.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedTPContentsNewsMsg.InfoFeedMsgHeader.MsgVersion, 0, f_objTPContentsNewsMsg.m_objLorvaDexMsgHeader.m_btMsgVersion, 0, 12);
            f_objTPContentsNewsMsg.m_objLorvaDexMsgHeader.m_nMsgLength = f_stInfoFeedTPContentsNewsMsg.InfoFeedMsgHeader.MsgLength;

            // News part
            f_objTPContentsNewsMsg.m_nTypeOfAccess = f_stInfoFeedTPContentsNewsMsg.TypeOfAccess;
            f_objTPContentsNewsMsg.m_btActiveFlag = f_stInfoFeedTPContentsNewsMsg.ActiveFlag;
            f_objTPContentsNewsMsg.m_nAgencyCode = f_stInfoFeedTPContentsNewsMsg.AgencyCode;
            f_objTPContentsNewsMsg.m_nStoryId = f_stInfoFeedTPContentsNewsMsg.StoryId;
            f_objTPContentsNewsMsg.m_btUpdateFlag = f_stInfoFeedTPContentsNewsMsg.UpdateFlag;
            Buffer.BlockCopy(f_stInfoFeedTPContentsNewsMsg.InstrumentList, 0, f_objTPContentsNewsMsg.m_btInstrumentList, 0, CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_INSTRUMENT_LEN + 1);
            f_objTPContentsNewsMsg.m_nNewsType = f_stInfoFeedTPContentsNewsMsg.NewsType;
            f_objTPContentsNewsMsg.m_nPublishTime = f_stInfoFeedTPContentsNewsMsg.PublishTime;
            Buffer.BlockCopy(f_stInfoFeedTPContentsNewsMsg.Author, 0, f_objTPContentsNewsMsg.m_btAuthor, 0, CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_AUTHOR_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedTPContentsNewsMsg.ByLine, 0, f_objTPContentsNewsMsg.m_btByLine, 0, CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_BYLINE_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedTPContentsNewsMsg.Category, 0, f_objTPContentsNewsMsg.m_btCategory, 0, CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_CATEGORY_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedTPContentsNewsMsg.NewsCaption, 0, f_objTPContentsNewsMsg.m_btNewsCaption, 0, CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_CAPTION_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedTPContentsNewsMsg.PageName, 0, f_objTPContentsNewsMsg.m_btPageName, 0, CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_PAGE_NAME_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedTPContentsNewsMsg.StoryIntro, 0, f_objTPContentsNewsMsg.m_btStoryIntro, 0, CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_STORY_INTRO_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedTPContentsNewsMsg.UserId, 0, f_objTPContentsNewsMsg.m_btUserId, 0, CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_USER_ID_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedTPContentsNewsMsg.StoryText, 0, f_objTPContentsNewsMsg.m_objTPContentsNewsStatus.m_btStoryText, 0, CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_STORY_TEXT_LEN + 1);
            return 0;
        }

        #region Variable Declaration(Public)
        // Class Ticker Plant Message Header type object
        public CTickerPlantMsgHeader m_objLorvaDexMsgHeader;
        // Type of Access - 0 - General User and 1 - Subscriber
        public int m_nTypeOfAccess;
        public byte m_btActiveFlag;
        public int m_nAgencyCode;
        public int m_nStoryId;
        public byte m_btUpdateFlag;
        // News message instrument list, the byte size is 101 bytes
        public byte[] m_btInstrumentList;
        // News type - 1 news headline, 2 story
        public int m_nNewsType;
        // Time of the publishing of the news
        public int m_nPublishTime;
        // Author, the byte size is 51 bytes
        public byte[] m_btAuthor;
        // Byline, the byte size is 51 bytes
        public byte[] m_btByLine;
        // Category codes, the byte size is 501 bytes
        public byte[] m_btCategory;
        // News caption, the byte size is 101 bytes
        public byte[] m_btNewsCaption;
        // Page name, the byte size is 51 bytes
        public byte[] m_btPageName;
        // Story intro, the byte size is 256 bytes
        public byte[] m_btStoryIntro;
        // User id, the byte size is 16 bytes
        public byte[] m_btUserId;
        // Story part of the message
        public CTPContentsNewsStatus m_objTPContentsNewsStatus;
        #endregion
    }
}
