using System;
using TickerPlant_Common;

namespace TickerPlant_DowJonesNews
{
    //  This class used to store distribution headers information
    public class CTickerPlantDJMsgDistribution
    {
        // This members used to instantiate objects
        public CTickerPlantDJMsgDistribution()
        {
            // Create an OriginAddress array object and store that object reference to the m_btOriginAddress
            m_btOriginAddress = new byte[5];
            // Create an DestinationAddress array object and store that object reference to the m_btDestinationAddress
            m_btDestinationAddress = new byte[5];
            // Create an ProductID array object and store that object reference to the m_btProductID
            m_btProductID = new byte[3];
            // Create an ServiceID array object and store that object reference to the m_btServiceID
            m_btServiceID = new byte[3];
            // Create an MsgDate array object and store that object reference to the m_btMsgDate
            m_btMsgDate = new byte[9];
            // Create an MsgSequenceNo array object and store that object reference to the m_btMsgSequenceNo
            m_btMsgSequenceNo = new byte[7];
            // Create an TransmissionTime array object and store that object reference to the m_btTransmissionTime
            m_btTransmissionTime = new byte[5];
        }

        #region Variable Declaration(Public)
        // News message origin address store, the byte size is 5 bytes
        public byte[] m_btOriginAddress;
        // News message destination address store, the byte size is 5 bytes
        public byte[] m_btDestinationAddress;
        // News message product Id store, the byte size is 3 bytes
        public byte[] m_btProductID;
        // News message service Id store, the byte size is 3 bytes
        public byte[] m_btServiceID;
        // News message date store, the byte size is 9 bytes
        public byte[] m_btMsgDate;
        // News message sequence number store, the byte size is 7 bytes
        public byte[] m_btMsgSequenceNo;
        // News message transmission store, the byte size is 5 bytes
        public byte[] m_btTransmissionTime;
        // News message operatin class, the byte size is 1 byte
        public byte m_btOperationClass;
        // News message operation mode, the byte size is 1 byte
        public byte m_btOperationMode;
        #endregion
    }

    // This class used to store Ip new status(news source, branding, original source, accession and page citaion informations . . .)
    public class CTickerPlantDJIPNewsStatus
    {
        // This memebr variables used to instatiate object
        public CTickerPlantDJIPNewsStatus()
        {
            // Create a NewsSource array object and store that object reference to the m_btNewsSource
            m_btNewsSource = new byte[5];
            // Create a Branding array object and store that object reference to the m_btBranding
            m_btBranding = new byte[7];
            // Create a DisplayDate array object and store that object reference to the m_btDisplayDate
            m_btDisplayDate = new byte[9];
            // Create a DisplayTime array object and store that object reference to the m_btDisplayTime
            m_btDisplayTime = new byte[5];
            // Create a HotNewsIndicatior array object and store that object reference to the m_btHotNewsIndicatior
            m_btHotNewsIndicatior = new byte[3];
            // Create a OriginalSource array object and store that object reference to the m_btOriginalSource
            m_btOriginalSource = new byte[5];
            // Create a AccessionNumber array object and store that object reference to the m_btAccessionNumber
            m_btAccessionNumber = new byte[15];
            // Create a PageCitation array object and store that object reference to the m_btPageCitation
            m_btPageCitation = new byte[12];
            //create a GmtDate array object and store that object reference to the m_btGmtDate
            m_btGmtDate = new byte[9];
            //create a GmtTime array object and store that object reference to the m_btGmtTime
            m_btGmtTime = new byte[5];
        }

        #region Variable Declaration(Public)
        // News message temporiliy performance, the byte size is 1 byte
        public byte m_btTemporPer;
        // News message retention, the byte size is 1 byte
        public byte m_btRetention;
        // News message news source, the byte size is 5 bytes
        public byte[] m_btNewsSource;
        // News message branding, the byte size is 7 bytes
        public byte[] m_btBranding;
        // News message display date, the byte size is 9 bytes
        public byte[] m_btDisplayDate;
        // News message display time, the byte size is 5 bytes
        public byte[] m_btDisplayTime;
        // News message hot news indicator, the byte size is 3 bytes
        public byte[] m_btHotNewsIndicatior;
        // News message original source, the byte size is 5 bytes
        public byte[] m_btOriginalSource;
        // News message accession number, the byte size is 15 bytes
        public byte[] m_btAccessionNumber;
        // News message page citation, the byte size is 12 bytes
        public byte[] m_btPageCitation;
        // News message Gmt Date, the byte size is 9 bytes
        public byte[] m_btGmtDate;
        // News message Gmt time, the byte size is 5 bytes
        public byte[] m_btGmtTime;
        #endregion
    }

    // This class used to store ip classify(Scheme id and categories informatn . . .)
    public class CTickerPlantDJIPClassify
    {
        // This member function used to instantiate objects
        public CTickerPlantDJIPClassify()
        {
            // Create a SchemeId array object and store that object reference to the m_btSchemeId
            m_btSchemeId = new byte[3];
            // Create a Categories array object and store that object reference to the m_btCategories
            m_btCategories = new byte[5121];
        }

        #region  Variable Declaration(Public)
        // News message section length
        public short m_nSectionLength;
        // News message schemeid, the byte size is 3 bytes
        public byte[] m_btSchemeId;
        // News message categories, the byte size is 5121 bytes
        public byte[] m_btCategories;
        #endregion
    }

    // This class used to store dow jones message headline and story informatios
    public class CTickerPlantDJNewsMsg : CGeneralMessage
    {
        // This member function used to instantiate objects
        public CTickerPlantDJNewsMsg()
        {
            // Create a CTickerPlantMsgHeader class type object and store that object reference to the m_objTickerPlantMsgHeader
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            // Create a CTickerPlantDJIPNewsStatus class type object and store that object reference to the m_objTickerPlantDJIPNewsStatus
            m_objTickerPlantDJIPNewsStatus = new CTickerPlantDJIPNewsStatus();
            // Create a CTickerPlantDJMsgDistribution class type object and store that object reference to the m_objTickerPlantDJMsgDistribution
            m_objTickerPlantDJMsgDistribution = new CTickerPlantDJMsgDistribution();
            // Create a CTickerPlantDJIPClassify class type object and store that object reference to the m_objTickerPlantDJIPClassify
            m_objTickerPlantDJIPClassify = new CTickerPlantDJIPClassify();
            // Create a InstrumentList array object and store that object reference to the m_btInstrumentList
            m_btInstrumentList = new byte[101];
            // Create a FTCode array object and store that object reference to the m_btFTCode
            m_btFTCode = new byte[51];
            // Create a ISINCode array object and store that object reference to the m_btISINCode
            m_btISINCode = new byte[301];
            // Create a ProductID array object and store that object reference to the m_btProductID
            m_btProductID = new byte[3];
            // Create a ServiceID array object and store that object reference to the m_btServiceID
            m_btServiceID = new byte[3];
            // Create a MsgDate array object and store that object reference to the m_btMsgDate
            m_btMsgDate = new byte[9];
            // Create a MsgSequenceNo array object and store that object reference to the m_btMsgSequenceNo
            m_btMsgSequenceNo = new byte[7];
            // Create a Time array object and store that object reference to the m_btTime
            m_btTime = new byte[51];
            // Create a Headline array object and store that object reference to the m_btHeadline
            m_btHeadline = new byte[1025];
            // Create a Story array object and store that object reference to the m_btStory
            m_btStory = new byte[60001];
            // Create a m_btGmtTime array object and store that object reference to the m_btGmtTime
            m_btGmtTime = new byte[5];
            // Create a m_btGmtDate array object and store that object reference to the m_btGmtDate
            m_btGmtDate = new byte[9];
            // Create a m_btCategories array object and store that object reference to the m_btCategories
            m_btCategories = new byte[5121];
        }

        // This function used to get SegmentID
        public override int GetSegmentId()
        {
            //return message segmentid
            return 6;
        }
        // This function used to get instruments type
        public override int GetInstrumentType()
        {
            //return m_objTickerPlantMsgHeader's instruments type
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }
        // This function used to get message code
        public override int GetMsgCode()
        {
            //return news message code
            return (int)CDJNewsConstants.InfoFeedDOWJONESMsgCode.INFOFEED_DOWJONES_CM_CHANGE_HEADLINE_MSG_CODE;
        }
        // This function used to Convert Structure to Class Info
        public short ConvertStructToClassInfo(tagInfoFeedDJNewsMsg f_stInfoFeedDJNewsMsg, CTickerPlantDJNewsMsg f_objTickerPlantDJNewsMsg)
        {
            // Assign Structure member value to the class tickerplantmsgheader objects
            f_objTickerPlantDJNewsMsg.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedDJNewsMsg.InfoFeedMsgHeader.SegmentId;
            // Assign Structure member value to the class tickerplantmsgheader object's instrument type
            f_objTickerPlantDJNewsMsg.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedDJNewsMsg.InfoFeedMsgHeader.InstrumentType;
            // Assign Structure member value to the class tickerplantmsgheader object's message category
            f_objTickerPlantDJNewsMsg.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedDJNewsMsg.InfoFeedMsgHeader.MsgCategory;
            // Assign Structure member value to the class tickerplantmsgheader object's message code
            f_objTickerPlantDJNewsMsg.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedDJNewsMsg.InfoFeedMsgHeader.MsgCode;
            // Assign Structure member value to the class tickerplantmsgheader object's message time stamp
            f_objTickerPlantDJNewsMsg.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedDJNewsMsg.InfoFeedMsgHeader.MsgTimeStamp;
            // Assign Structure member value to the class tickerplantmsgheader object's message version
            Buffer.BlockCopy(f_stInfoFeedDJNewsMsg.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantDJNewsMsg.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            // Assign Structure member value to the class tickerplantmsgheader object's message length
            f_objTickerPlantDJNewsMsg.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedDJNewsMsg.InfoFeedMsgHeader.MsgLength;
            // Assign Structure member value to the class dow jones headliet news msg object's headline
            Buffer.BlockCopy(f_stInfoFeedDJNewsMsg.Headline, 0, f_objTickerPlantDJNewsMsg.m_btHeadline, 0, CDJNewsConstants.INFOFEED_DOWJONES_NEWS_HEADLINE_LEN + 1);
            // Assign Structure member value to the class dow jones headliet news msg object's instruments list
            Buffer.BlockCopy(f_stInfoFeedDJNewsMsg.InstrumentList, 0, f_objTickerPlantDJNewsMsg.m_btInstrumentList, 0, CDJNewsConstants.INFOFEED_DOWJONES_NEWS_INSTRUMENT_LEN + 1);
            // Assign Structure member value to the class dow jones headliet news msg object's FtCode
            Buffer.BlockCopy(f_stInfoFeedDJNewsMsg.FTCode, 0, f_objTickerPlantDJNewsMsg.m_btFTCode, 0, CDJNewsConstants.INFOFEED_DOWJONES_NEWS_FT_CODE_LEN + 1);
            // Assign Structure member value to the class dow jones headliet news msg object's ISIN Code
            Buffer.BlockCopy(f_stInfoFeedDJNewsMsg.ISINCode, 0, f_objTickerPlantDJNewsMsg.m_btISINCode, 0, CDJNewsConstants.INFOFEED_DOWJONES_NEWS_ISIN_CODE_LEN + 1);
            // Assign Structure member value to the class dow jones headliet news msg object's message type
            f_objTickerPlantDJNewsMsg.m_btMsgType = f_stInfoFeedDJNewsMsg.MsgType;
            // Assign Structure member value to the class dow jones headliet news msg object's story
            Buffer.BlockCopy(f_stInfoFeedDJNewsMsg.Story, 0, f_objTickerPlantDJNewsMsg.m_btStory, 0, CDJNewsConstants.INFOFEED_DOWJONES_STORY_LEN + 1);
            // Assign Structure member value to the class dow jones headliet news msg object's story length
            f_objTickerPlantDJNewsMsg.m_nStoryLength = f_stInfoFeedDJNewsMsg.StoryLength;
            // Assign Structure member value to the class dow jones headliet news msg object's tab
            f_objTickerPlantDJNewsMsg.m_bttab = f_stInfoFeedDJNewsMsg.tab;
            // Assign Structure member value to the class dow jones headliet news msg object's time
            Buffer.BlockCopy(f_stInfoFeedDJNewsMsg.Time, 0, f_objTickerPlantDJNewsMsg.m_btTime, 0, CDJNewsConstants.INFOFEED_DOWJONES_TIME_LEN + 1);
            // Assign Structure member value to the class dow jones ip news status object's GMT Time
            Buffer.BlockCopy(f_stInfoFeedDJNewsMsg.DJInfoFeedIPNewsStatus.GmtTime, 0, f_objTickerPlantDJNewsMsg.m_objTickerPlantDJIPNewsStatus.m_btGmtTime, 0, CDJNewsConstants.INFOFEED_DOWJONES_GMT_TIME_LEN + 1);
            // Assign Structure member value to the class dow jones ip news status object's news source
            Buffer.BlockCopy(f_stInfoFeedDJNewsMsg.DJInfoFeedIPNewsStatus.NewsSource, 0, f_objTickerPlantDJNewsMsg.m_objTickerPlantDJIPNewsStatus.m_btNewsSource, 0, CDJNewsConstants.INFOFEED_DOWJONES_NEWS_SOURCE_LEN + 1);
            // Assign Structure member value to the class dow jones ip news status object's GMT Date
            Buffer.BlockCopy(f_stInfoFeedDJNewsMsg.DJInfoFeedIPNewsStatus.GmtDate, 0, f_objTickerPlantDJNewsMsg.m_objTickerPlantDJIPNewsStatus.m_btGmtDate, 0, CDJNewsConstants.INFOFEED_DOWJONES_GMT_DATE_LEN + 1);
            // Assign Structure member value to the class dow jones message distribution object's product Id
            Buffer.BlockCopy(f_stInfoFeedDJNewsMsg.DJInfoFeedMsgDistribution.ProductID, 0, f_objTickerPlantDJNewsMsg.m_objTickerPlantDJMsgDistribution.m_btProductID, 0, CDJNewsConstants.INFOFEED_DOWJONES_PRODUCT_ID_LEN + 1);
            // Assign Structure member value to the class dow jones message distribution object's service Id
            Buffer.BlockCopy(f_stInfoFeedDJNewsMsg.DJInfoFeedMsgDistribution.ServiceID, 0, f_objTickerPlantDJNewsMsg.m_objTickerPlantDJMsgDistribution.m_btServiceID, 0, CDJNewsConstants.INFOFEED_DOWJONES_SERVICE_ID_LEN + 1);
            // Assign Structure member value to the class dow jones message distribution object's message date
            Buffer.BlockCopy(f_stInfoFeedDJNewsMsg.DJInfoFeedMsgDistribution.MsgDate, 0, f_objTickerPlantDJNewsMsg.m_objTickerPlantDJMsgDistribution.m_btMsgDate, 0, CDJNewsConstants.INFOFEED_DOWJONES_MESSAGE_DATE_LEN + 1);
            // Assign Structure member value to the class dow jones message distribution object's message sequence number
            Buffer.BlockCopy(f_stInfoFeedDJNewsMsg.DJInfoFeedMsgDistribution.MsgSequenceNo, 0, f_objTickerPlantDJNewsMsg.m_objTickerPlantDJMsgDistribution.m_btMsgSequenceNo, 0, CDJNewsConstants.INFOFEED_DOWJONES_MESSAGE_SEQUENCE_NUM_LEN + 1);
            // Assign Structure member value to the class dow jones ip classify object's categories
            Buffer.BlockCopy(f_stInfoFeedDJNewsMsg.DJInfoFeedIPClassify.Categories, 0, f_objTickerPlantDJNewsMsg.m_objTickerPlantDJIPClassify.m_btCategories, 0, CDJNewsConstants.INFOFEED_DOWJONES_CATEGORY_CODE_LIST_LEN + 1);

            // Each copy moves LEN + 1 bytes, the same count as the matching SizeConst and the
            // destination array size. For example, the headline copies 1024 + 1 = 1025 bytes and
            // the story copies 60000 + 1 = 60001 bytes. If a constant changes, the marshalled
            // struct field, the class array size and this copy length must change together. If any
            // source array is null, for example in a default-constructed struct that was never
            // marshalled, Buffer.BlockCopy throws. It also throws if a source array is shorter
            // than the count. Either way the failure comes out as an exception, and the method
            // does not return -1. Product ID, service ID, message date and sequence number go into
            // the distribution sub-object, and categories go into the classify sub-object. The
            // message's own m_btProductID, m_btServiceID, m_btMsgDate, m_btMsgSequenceNo,
            // m_btGmtTime, m_btGmtDate and m_btCategories arrays are left as allocated. Of the
            // status fields, only GMT time, news source and GMT date are copied.
            return 0;
        }

        #region
        // Class Ticker Plant Message Header type object
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        // News message instrument list, the byte size is 101 bytes
        public byte[] m_btInstrumentList;
        // News message FTCode, the byte size is 51 bytes
        public byte[] m_btFTCode;
        // News message ISIN code, the byte size is 301 bytes
        public byte[] m_btISINCode;
        // Class Distributed Message type object
        public CTickerPlantDJMsgDistribution m_objTickerPlantDJMsgDistribution;
        // News message msg type, the byte size is 1 byte
        public byte m_btMsgType;
        // Class Ip News Status class type object
        public CTickerPlantDJIPNewsStatus m_objTickerPlantDJIPNewsStatus;
        // Class Ip Classify type object
        public CTickerPlantDJIPClassify m_objTickerPlantDJIPClassify;
        // News message product Id, the byte size is 3 bytes
        public byte[] m_btProductID;
        // News message service Id, the byte size is 3 bytes
        public byte[] m_btServiceID;
        // News message date, the byte size of 9 bytes
        public byte[] m_btMsgDate;
        // News message sequence number, the byte size of 7 bytes
        public byte[] m_btMsgSequenceNo;
        // News message tab, the byte size of 1 byte
        public byte m_bttab;
        // News message time, the byte size of 51 byte
        public byte[] m_btTime;
        // News message headline, the byte size of 1025 bytes
        public byte[] m_btHeadline;
        // News message story length
        public int m_nStoryLength;
        // News message story, the byte size of 60001 bytes
        public byte[] m_btStory;
        // News message Gmt Time, the byte size of 5 bytes
        public byte[] m_btGmtTime;
        // News message Gmt Date, the byte size of 9 bytes
        public byte[] m_btGmtDate;
        // News message categories, the byte size of 5121 bytes
        public byte[] m_btCategories;
        #endregion
    }
}
