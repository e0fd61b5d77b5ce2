using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_TPContentsNews
{
    // This class used to store TPContents (Moneylife) news constants
    public class CTPContentsNewsConstants
    {
        // Message length of the instrument list (codes seperated by comma)
        public const int INFOFEED_TPCONTENTS_NEWS_INSTRUMENT_LEN = 100;
        // Message length of the author
        public const int INFOFEED_TPCONTENTS_NEWS_AUTHOR_LEN = 50;
        // Message length of the byline
        public const int INFOFEED_TPCONTENTS_NEWS_BYLINE_LEN = 50;
        // Message length of the category codes (seperated by comma)
        public const int INFOFEED_TPCONTENTS_NEWS_CATEGORY_LEN = 500;
        // Message length of the news caption (the headline)
        public const int INFOFEED_TPCONTENTS_NEWS_CAPTION_LEN = 100;
        // Message length of the page name
        public const int INFOFEED_TPCONTENTS_NEWS_PAGE_NAME_LEN = 50;
        // Message length of the story intro
        public const int INFOFEED_TPCONTENTS_NEWS_STORY_INTRO_LEN = 255;
        // Message length of the user id
        public const int INFOFEED_TPCONTENTS_NEWS_USER_ID_LEN = 15;
        // Message length of the story text
        public const int INFOFEED_TPCONTENTS_NEWS_STORY_TEXT_LEN = 10000;
        // Number of profile records a control broadcast request carries
        public const int INFOFEED_TPCONTENTS_NEWS_MAX_PROFILE_REQ = 50;
    }

    // The enumeration defines TPContents news control broadcast request codes
    // (the add/delete request codes the other feeds' user control broadcast requests carry)
    public enum ENUM_TPCONTENTS_NEWS_MESSAGE_CODES
    {
        // User adds request for TPContents news
        ENUM_INFOFEED_TPCONTENTS_NEWS_CCB_REQ = 1000,
        // User deletes request for TPContents news
        ENUM_INFOFEED_TPCONTENTS_NEWS_DCB_REQ = 1001,
    }

    // This structure store TPContents News request profile
    // Structure defines Info Feed Profile Request format
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTPContentsNewsProfileReq
    {
        // Requested TPContents Segment Id
        public int RequestedSegmentId;
        // Requested TPContents Instrument Type
        public int RequestedInstrumentType;
    }

    // This structure used to store control broadcast request message of TPContents news
    // Structure defines TPContents info feed control broadcast request message structure format
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTPContentsNewsCntrlBCastReqMsg
    {
        // This member variable defines infofeed message header
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        // This member variable defines message tag
        public Int16 MessageTag;
        // This member variable defines number of records
        public int NoOfRecords;
        // This member variable defines TPContents profile request
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_MAX_PROFILE_REQ)]
        public tagInfoFeedTPContentsNewsProfileReq[] TPContentsNewsProfileReq;
    }

    // This structure used to store TPContents news information
    // Structure defines TPContents info feed news message structure format
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTPContentsNewsMsg
    {
        // This member variable defines infofeed message header
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        // Type of Access - 0 - General User and 1 - Subscriber
        public int TypeOfAccess;
        // Active flag
        public byte ActiveFlag;
        // Agency code
        public int AgencyCode;
        // Story id
        public int StoryId;
        // Update flag
        public byte UpdateFlag;
        // Instruments list
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_INSTRUMENT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentList;
        // News type - 1 news headline, 2 story
        public int NewsType;
        // Time of the publishing of the news
        public int PublishTime;
        // Author
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_AUTHOR_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Author;
        // Byline
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_BYLINE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ByLine;
        // Category codes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_CATEGORY_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Category;
        // News caption
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_CAPTION_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] NewsCaption;
        // Page name
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_PAGE_NAME_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] PageName;
        // Story intro
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_STORY_INTRO_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] StoryIntro;
        // User id
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_USER_ID_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] UserId;
        // Story text
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CTPContentsNewsConstants.INFOFEED_TPCONTENTS_NEWS_STORY_TEXT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] StoryText;
    }
}
