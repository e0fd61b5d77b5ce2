using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;


namespace TickerPlant_DowJonesNews
{
    // This class used to store dow jones constants
    public class CDJNewsConstants
    {
        // Message length of messages Action Code from Dow Jones
        public const int INFOFEED_DOWJONES_ACTION_CODE_LEN = 2;
        // Message length of messages OriginAddress from Dow Jones
        public const int INFOFEED_DOWJONES_ORIGIN_ADDRESS_LEN = 4;
        // Message length of messages DestinationAddress from Dow Jones
        public const int INFOFEED_DOWJONES_DESTINATION_ADDRESS_LEN = 4;
        // Message length of messages ProductID from Dow Jones
        public const int INFOFEED_DOWJONES_PRODUCT_ID_LEN = 2;
        // Message length of messages ServiceID from Dow Jones
        public const int INFOFEED_DOWJONES_SERVICE_ID_LEN = 2;
        // Message length of messages MessageDate from Dow Jones
        public const int INFOFEED_DOWJONES_MESSAGE_DATE_LEN = 8;
        // Message length of messages SequenceNumber from Dow Jones
        public const int INFOFEED_DOWJONES_MESSAGE_SEQUENCE_NUM_LEN = 6;
        // Message length of messages TransmissionTime from Dow Jones
        public const int INFOFEED_DOWJONES_TRANSMISSION_TIME_LEN = 4;
        // Message length of messages NewsSource from Dow Jones
        public const int INFOFEED_DOWJONES_NEWS_SOURCE_LEN = 4;
        // Message length of messages Branding from Dow Jones
        public const int INFOFEED_DOWJONES_BRANDING_LEN = 6;
        // Message length of messages DisplayDate from Dow Jones
        public const int INFOFEED_DOWJONES_DISPLAY_DATE_LEN = 8;
        // Message length of messages DisplayTime from Dow Jones
        public const int INFOFEED_DOWJONES_DISPLAY_TIME_LEN = 4;
        // Message length of messages HotNewsIndicator from Dow Jones
        public const int INFOFEED_DOWJONES_HOT_NEWS_INDICATOR_LEN = 2;
        // Message length of messages OriginalSource from Dow Jones
        public const int INFOFEED_DOWJONES_ORIGIN_SOURCE_LEN = 4;
        // Message length of messages AccessNumber from Dow Jones
        public const int INFOFEED_DOWJONES_ACCESS_NUMBER_LEN = 14;
        // Message length of messages PageCitation from Dow Jones
        public const int INFOFEED_DOWJONES_PAGE_CITATION_LEN = 11;
        // Message length of messages GmtDate from Dow Jones
        public const int INFOFEED_DOWJONES_GMT_DATE_LEN = 8;
        // Message length of messages GmtTime from Dow Jones
        public const int INFOFEED_DOWJONES_GMT_TIME_LEN = 4;
        // Message length of messages SchemeID from Dow Jones
        public const int INFOFEED_DOWJONES_CATEGORY_ENCODING_SCHEME_LEN = 2;
        // Message length of messages Categories from Dow Jones
        public const int INFOFEED_DOWJONES_CATEGORY_CODE_LIST_LEN = 5120;
        // Message length of messages Headline from Dow Jones
        public const int INFOFEED_DOWJONES_NEWS_HEADLINE_LEN = 1024;
        // Message length of messages Story from Dow Jones
        public const int INFOFEED_DOWJONES_STORY_LEN = 60000;
        // Message length of messages Time from Dow Jones
        public const int INFOFEED_DOWJONES_TIME_LEN = 50;
        // Message length of messages Expiration from Dow Jones
        public const int INFOFEED_DOWJONES_EXPIRATION_LIST_MAX_LEN = 5120;
        // Message length of messages System from Dow Jones
        public const int INFOFEED_DOWJONES_SYSTEM_MSG_MAX_TEXT_LEN = 5120;
        // Message length of messages Symbol from Dow Jones
        public const int INFOFEED_DOWJONES_SYMBOL_LEN = 5120;
        // Message length of messages Products from Dow Jones
        public const int INFOFEED_DOWJONES_PRODUCTS_LEN = 5120;
        // Message length of messages CrossReference from Dow Jones
        public const int INFOFEED_DOWJONES_CROSS_REF_LEN = 5120;
        // Message length of messages SymbolInfo from Dow Jones
        public const int INFOFEED_DOWJONES_SYMBOL_INFO_LEN = 5120;
        // Terminal output file name of received dow jones News message from Dow Jones
        public const string TERMINAL_FILE_NAME_DJNEWS_DATAINFO = "DJNewsDataInfo.cs";
        // Message length of messages FTCode from Dow Jones
        public const int INFOFEED_DOWJONES_NEWS_FT_CODE_LEN = 50;
        // Message length of messages ISINCode from Dow Jones
        public const int INFOFEED_DOWJONES_NEWS_ISIN_CODE_LEN = 300;
        // Message length of messages Instrument from Dow Jones
        public const int INFOFEED_DOWJONES_NEWS_INSTRUMENT_LEN = 100;

        //  The enumeration  defines Dow jones instrument type
        public enum InfoFeedDOWJONESInstrumentTypes
        {
            // Dow jones instrument type is CommodityNews
            INFOFEED_DOWJONES_COMMODITY_NEWS_INST = 1,
            // Dow jones instrument type is SaRNews
            INFOFEED_DOWJONES_SAR_NEWS_INST = 2,
            // Dow jones instrument type is BankersReportNews
            INFOFEED_DOWJONES_BANKERS_REPORT_NEWS_INST = 3,
            // The same types under the names the news buzz (010) reads them by: commodity, equity (SaR) and bankers news
            INFOFEED_DOWJONES_INSTRUMENT_COMMODITY = INFOFEED_DOWJONES_COMMODITY_NEWS_INST,
            INFOFEED_DOWJONES_INSTRUMENT_EQUITY = INFOFEED_DOWJONES_SAR_NEWS_INST,
            INFOFEED_DOWJONES_INSTRUMENT_BANKERS = INFOFEED_DOWJONES_BANKERS_REPORT_NEWS_INST,
        };

        // The enumeration defines Dow jones messages code identifiers
        public enum InfoFeedDOWJONESMsgCode
        {
            // Dow jones message code for News message
            INFOFEED_DOWJONES_NEWS_MSG_CODE = 300, // 300
            // Dow jones message code for Changed Meta Data
            INFOFEED_DOWJONES_CM_CHANGE_META_DATA_MSG_CODE, // 301
            // Dow jones message code for Changed Head Line
            INFOFEED_DOWJONES_CM_CHANGE_HEADLINE_MSG_CODE, // 302 
            // Dow jones message code for Changed Text
            INFOFEED_DOWJONES_CM_CHANGE_TEXT_MSG_CODE, // 303
            // Dow jones message code for Changed News
            INFOFEED_DOWJONES_CM_CHANGE_NEWS_MSG_CODE, // 304
            // Dow jones message code for Changed Meta Data and Head Line
            INFOFEED_DOWJONES_CM_CHANGE_META_DATA_AND_HEADLINE_MSG_CODE, // 305
            // Dow jones message code for Changed Meta Data and Text
            INFOFEED_DOWJONES_CM_CHANGE_META_DATA_AND_TEXT_MSG_CODE, // 306
            // Dow jones message code for Changed Meta Data and News
            INFOFEED_DOWJONES_CM_CHANGE_META_DATA_AND_NEWS_MSG_CODE, // 307
            // Dow jones message code for Changed Delete
            INFOFEED_DOWJONES_CM_DELETE_MSG_CODE, // 308
            // Dow jones message code for Changed PseudoDelete
            INFOFEED_DOWJONES_CM_CHANGE_PSEUDO_DELETE_MSG_CODE, // 309
            // Dow jones message code for Expiration
            INFOFEED_DOWJONES_EXPIRATION_MSG_CODE, // 310
            // Dow jones message code for System
            INFOFEED_DOWJONES_SYSYTEM_MSG_CODE, // 311
            // Dow jones message code for Symbol Maintanence
            INFOFEED_DOWJONES_SYMBOL_MAINTENANCE_MSG_CODE, // 312
        };
    }

    // This structure used to store Ip classify(scheme id and categories)
    // Structure defines Info Feed Message categories structure's format
    public struct tagDJInfoFeedIPClassify
    {
        // Section length	
        public short SectionLength;
        // Scheme Id	
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_CATEGORY_ENCODING_SCHEME_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] SchemeId;	
        // Categories
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_CATEGORY_CODE_LIST_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Categories;
    }

    // This structure used to store news status(News Source, Brnading, Original Source Accession and page citaion informations . . .)
    // Structure defines Info Feed Message news status structure format
    public struct tagDJInfoFeedIPNewsStatus
    {
        // This member variable defines temporary performance
        public byte TemporPer;
        // This member variable defines retention
        public byte Retention;
        // This member variable defines news source
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_NEWS_SOURCE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] NewsSource;
        // This member variable defines branding
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_BRANDING_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Branding;
        // This member variable defines display date
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_DISPLAY_DATE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] DisplayDate;
        // This member variable defines display time
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_DISPLAY_TIME_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] DisplayTime;
        // This member variable defines hot news indicator
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_HOT_NEWS_INDICATOR_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] HotNewsIndicatior;
        // This member variable defines original source
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_ORIGIN_SOURCE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OriginalSource;
        // This member variable defines accession number
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_ACCESS_NUMBER_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] AccessionNumber;
        // This member variable defines page citation
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_PAGE_CITATION_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] PageCitation;
        // This member variable defines Gmt Date
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_GMT_DATE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] GmtDate;
        // This member variable defines Gmt Time
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_GMT_TIME_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] GmtTime;
    }

    // This structure used to store Dow jones distribute massages
    // Structure defines dow jones info feed message distribution structure format
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagDJInfoFeedMsgDistribution
    {
        // This member variable defines message distribution origin address
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_ORIGIN_ADDRESS_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] OriginAddress;
        // This member variable defines message distribution destination address
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_DESTINATION_ADDRESS_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] DestinationAddress;
        // This member variable defines message distribution product id
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_PRODUCT_ID_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ProductID;
        // This member variable defines message distribution service id
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_SERVICE_ID_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ServiceID;
        // This member variable defines message distribution message date
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_MESSAGE_DATE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] MsgDate;
        // This member variable defines message distribution message sequence number
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_MESSAGE_SEQUENCE_NUM_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] MsgSequenceNo;
        // This member variable defines message distribution TransmissionTime
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_TRANSMISSION_TIME_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] TransmissionTime;
        // This member variable defines message distribution OperationClass
        public byte OperationClass;
        // This member variable defines message distribution OperationMode
        public byte OperationMode;
    }

    // This structure used to store control broadcast request message of dow jones news
    // Structure defines dow jones info feed control broadcast request message structure format
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDJNewsCntrlBCastReqMsg
    {
        // This member variable defines infofeed message header
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        // This member variable defines message tag
        public Int16 MessageTag;
        // This member variable defines number of records
        public int NoOfRecords;
        // This member variable defines dow jones profile request
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.Struct)]
        public tagInfoFeedDJNewsProfileReq[] DJNewsProfileReq;
    }

    //  This structure used to store dow jones headline  news information
    // Structure defines dow jones info feed news message structure format
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDJNewsMsg
    {
        // This member variable defines infofeed message header
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        // This member variable defines instruments list
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_NEWS_INSTRUMENT_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentList;
        // This member variable defines FTCode
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_NEWS_FT_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] FTCode;
        // This member variable defines ISIN Code
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_NEWS_ISIN_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ISINCode;
        // This member variable defines infofeed message header distribution
        public tagDJInfoFeedMsgDistribution DJInfoFeedMsgDistribution;
        // This member variable defines message type
        public byte MsgType;
        // This member variable defines ipnews status
        public tagDJInfoFeedIPNewsStatus DJInfoFeedIPNewsStatus;
        // This member variable defines infofeed message header classify
        public tagDJInfoFeedIPClassify DJInfoFeedIPClassify;
        // This member variable defines tab
        public byte tab;
        // This member variable defines time
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_TIME_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Time;
        // This member variable defines Headline
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_NEWS_HEADLINE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Headline;
        // This member variable defines Story Length
        public int StoryLength;
        // This member variable defines Story
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_STORY_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Story;
    }

    // This structure store dow jones News request profile
    // Structure defines Info Feed Profile Request format
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedDJNewsProfileReq
    {
        //Reqyested Dow jones Segment Id
        public int RequestedSegmentId;
        //Reqyested Dow jones Instrumnet Type
        public int RequestedInstrumentType;
    }


    // This structure used to store terminal display message information of dow jones news message
    // Structure defines dow jones news display information structure format
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalDisplayDJNews
    {
        // Message product ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_PRODUCT_ID_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ProductID;
        // Message service ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_SERVICE_ID_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ServiceID;
        // Message date
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_MESSAGE_DATE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] MsgDate;
        // Message sequence number
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_MESSAGE_SEQUENCE_NUM_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] MsgSequenceNo;
        // Message Gmt date
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_GMT_DATE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] GmtDate;
        // Message Gmt time
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_GMT_TIME_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] GmtTime;
        // Message headline
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)CDJNewsConstants.INFOFEED_DOWJONES_NEWS_HEADLINE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Headline;
    }

    /// <summary>
    /// Unlike the wire records, this filter has no StructLayout and no fixed-size byte arrays. It
    /// holds managed strings, so it is not meant to be mapped onto a fixed-size buffer.
    /// </summary>
    public struct tagTerminalDowJonesFilter
    {
        public string m_strNewsType;
        public string m_strIndustryCode;
        public string m_strNewsSubjectCategoryCode;
        public string m_strStatisticCode;
        public string m_strRegionCode;
        public string m_strNewsSubjectCode;
        public string m_strSelectedPeriod;
        /// <summary>
        /// Lower bound of the filter's time range, held as an int timestamp.
        /// </summary>
        public int m_nFromDateTimeStamp;
        /// <summary>
        /// Upper bound of the filter's time range, in the same int form as m_nFromDateTimeStamp.
        /// </summary>
        public int m_nToDateTimeStamp;
        public string m_strSearchText;
    }

    // This structure used to store terminal display message information of dow jones industry code information
    // Structure defines  dow jones industry codes information structure format
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalDowJonesIndustryCodes
    {
        // This member variable defines message symbol
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        // This member variable defines message industry code name
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 301, ArraySubType = UnmanagedType.U1)]
        public byte[] IndustryCodeName;
        // This member variable defines message last update time
        public int LastUpdateTime;
    }

    // This structure used to store terminal display message information of dow jones news subject code information
    // Structure defines  dow jones news subject code information structure format    
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalDowJonesNewsSubjectCode
    {
        // This member variable defines message symbol
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        // This member variable defines message news code name
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 301, ArraySubType = UnmanagedType.U1)]
        public byte[] NewsCodeName;
        // This member variable defines message last update time
        public int LastUpdateTime;
    }

    // This structure used to store terminal display message information of dow jones regional code information
    // Structure defines  dow jones regional code information structure format    
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalDowJonesRegionalCodes
    {
        // This member variable defines message symbol
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        // This member variable defines message regional code name
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 301, ArraySubType = UnmanagedType.U1)]
        public byte[] RegionalCodeName;
        // This member variable defines message last update time
        public int LastUpdateTime;
    }

    // This structure used to store terminal display message information of dow jones statistics code information
    // Structure defines  dow jones statistics code information structure format    
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalDowJonesStatisticsCodes
    {
        // This member variable defines message symbol
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        // This member variable defines message statistics code name
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 301, ArraySubType = UnmanagedType.U1)]
        public byte[] StaticCodeName;
        // This member variable defines message last update time
        public int LastUpdateTime;
    }

    // This structure used to store terminal display message information of dow jones subject category information
    // Structure defines  dow jones subject category information structure format    
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalDowJonesSubjectCategory
    {
        // This member variable defines message symbol
        public int Symbol;
        // This member variable defines message subject category name
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 301, ArraySubType = UnmanagedType.U1)]
        public byte[] SubjectCategoryName;
        // This member variable defines message last update time	    
        public int LastUpdateTime;
    }
}
