using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;


namespace TickerPlant_CMOTSNews
{
    // This class used to store CMOTS news constants
    public class CCMOTSNewsConstants
    {
        // Message length of messages SectionName from CMOTS
        public const int INFOFEED_CMOTS_NEWS_SECTION_NAME_LEN = 500;
        // Message length of messages Heading from CMOTS
        public const int INFOFEED_CMOTS_NEWS_HEADING_LEN = 1024;
        // Message length of messages SubCaption from CMOTS
        public const int INFOFEED_CMOTS_NEWS_SUB_CAPTION_LEN = 1024;
        // Message length of messages ArticleText from CMOTS
        public const int INFOFEED_CMOTS_NEWS_ARTICLE_TEXT_LEN = 90000;
        // Message length of messages Reserved4, Reserved5 and Reserved6 from CMOTS
        public const int INFOFEED_CMOTS_NEWS_RESERVED_LEN = 500;
        // Message length of messages InstrumentList from CMOTS
        public const int INFOFEED_CMOTS_NEWS_INSTRUMENT_LEN = 100;
        // Number of profile records a control broadcast request carries
        public const int INFOFEED_CMOTS_NEWS_MAX_PROFILE_REQ = 50;
        // Terminal output file name of received CMOTS News message
        public const string TERMINAL_FILE_NAME_CMOTSNEWS_DATAINFO = "CMOTSNewsDataInfo.cs";
    }

    // The enumeration defines CMOTS news control broadcast request codes
    // (the add/delete codes the other feeds' user control broadcast requests carry)
    public enum ENUM_CMOTS_NEWS_MESSAGE_CODES
    {
        // User adds request for CMOTS news
        CMOTS_NEWS_CCB_REQ = 1000,
        // User deletes request for CMOTS news
        CMOTS_NEWS_DCB_REQ = 1001,
    }

    // This structure store CMOTS News request profile
    // Structure defines Info Feed Profile Request format
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCMOTSNewsProfileReq
    {
        //Requested CMOTS news Segment Id
        public int RequestedSegmentId;
        //Requested CMOTS news Instrument Type
        public int RequestedInstrumentType;
    }

    // This structure used to store control broadcast request message of CMOTS news
    // Structure defines CMOTS news info feed control broadcast request message structure format
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCMOTSNewsCntrlBCastReqMsg
    {
        // This member variable defines infofeed message header
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        // This member variable defines message tag
        public Int16 MessageTag;
        // This member variable defines number of records
        public int NoOfRecords;
        // This member variable defines CMOTS news profile request
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_MAX_PROFILE_REQ)]
        public tagInfoFeedCMOTSNewsProfileReq[] CMOTSNewsProfileReq;
    }

    // This structure used to store CMOTS news article information
    // Structure defines CMOTS info feed news message structure format
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCMOTSNewsMsg
    {
        // This member variable defines infofeed message header
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        // This member variable defines row id
        public int RowId;
        // This member variable defines section name
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_SECTION_NAME_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] SectionName;
        // This member variable defines news time stamp
        public int CMOTSNewsTimeStamp;
        // This member variable defines heading
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_HEADING_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Heading;
        // This member variable defines sub caption
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_SUB_CAPTION_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] SubCaption;
        // This member variable defines article text
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_ARTICLE_TEXT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ArticleText;
        // This member variable defines capital market company code
        public int CapitalMarketCompanyCode;
        // This member variable defines mutual fund code
        public int MutualFundCode;
        // This member variable defines reserved 1
        public int Reserved1;
        // This member variable defines reserved 2
        public int Reserved2;
        // This member variable defines reserved 3
        public int Reserved3;
        // This member variable defines reserved 4
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_RESERVED_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved4;
        // This member variable defines reserved 5
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_RESERVED_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved5;
        // This member variable defines reserved 6 (the news group id)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_RESERVED_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved6;
        // This member variable defines update flag
        public byte UpdateFlag;
        // This member variable defines instruments list
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_INSTRUMENT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentList;
        // This member variable defines last updated time
        public int LastUpdatedTime;
        // This member variable defines FTCode
        public int FTCode;
        // This member variable defines active flag
        public byte ActiveFlag;
    }
}
