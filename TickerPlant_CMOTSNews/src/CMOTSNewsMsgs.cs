using System;
using TickerPlant_Common;

namespace TickerPlant_CMOTSNews
{
    // This class used to store CMOTS news article information, as the news windows read it
    public class CTickerPlantCMOTSNewsMsg : CGeneralMessage
    {
        // This member function used to instantiate objects
        public CTickerPlantCMOTSNewsMsg()
        {
            // Create a CTickerPlantMsgHeader class type object and store that object reference to the m_objLorvaDexMsgHeader
            m_objLorvaDexMsgHeader = new CTickerPlantMsgHeader();
            m_btSectionName = new byte[CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_SECTION_NAME_LEN + 1];
            m_btHeading = new byte[CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_HEADING_LEN + 1];
            m_btSubCaption = new byte[CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_SUB_CAPTION_LEN + 1];
            m_btArticleText = new byte[CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_ARTICLE_TEXT_LEN + 1];
            m_btReserved4 = new byte[CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_RESERVED_LEN + 1];
            m_btReserved5 = new byte[CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_RESERVED_LEN + 1];
            m_btReserved6 = new byte[CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_RESERVED_LEN + 1];
            m_btInstrumentList = new byte[CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_INSTRUMENT_LEN + 1];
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
        public short ConvertStructToClassInfo(tagInfoFeedCMOTSNewsMsg f_stInfoFeedCMOTSNewsMsg, CTickerPlantCMOTSNewsMsg f_objTickerPlantCMOTSNewsMsg)
        {
            // Header; the windows take the news time from the header's time stamp
            f_objTickerPlantCMOTSNewsMsg.m_objLorvaDexMsgHeader.m_nSegmentId = f_stInfoFeedCMOTSNewsMsg.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantCMOTSNewsMsg.m_objLorvaDexMsgHeader.m_nInstrumentType = f_stInfoFeedCMOTSNewsMsg.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCMOTSNewsMsg.m_objLorvaDexMsgHeader.m_nMsgCategory = f_stInfoFeedCMOTSNewsMsg.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCMOTSNewsMsg.m_objLorvaDexMsgHeader.m_nMsgCode = f_stInfoFeedCMOTSNewsMsg.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantCMOTSNewsMsg.m_objLorvaDexMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCMOTSNewsMsg.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedCMOTSNewsMsg.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCMOTSNewsMsg.m_objLorvaDexMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantCMOTSNewsMsg.m_objLorvaDexMsgHeader.m_nMsgLength = f_stInfoFeedCMOTSNewsMsg.InfoFeedMsgHeader.MsgLength;

            // News part
            f_objTickerPlantCMOTSNewsMsg.m_nRowId = f_stInfoFeedCMOTSNewsMsg.RowId;
            Buffer.BlockCopy(f_stInfoFeedCMOTSNewsMsg.SectionName, 0, f_objTickerPlantCMOTSNewsMsg.m_btSectionName, 0, CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_SECTION_NAME_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedCMOTSNewsMsg.Heading, 0, f_objTickerPlantCMOTSNewsMsg.m_btHeading, 0, CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_HEADING_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedCMOTSNewsMsg.SubCaption, 0, f_objTickerPlantCMOTSNewsMsg.m_btSubCaption, 0, CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_SUB_CAPTION_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedCMOTSNewsMsg.ArticleText, 0, f_objTickerPlantCMOTSNewsMsg.m_btArticleText, 0, CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_ARTICLE_TEXT_LEN + 1);
            f_objTickerPlantCMOTSNewsMsg.m_nCapitalMarketCompanyCode = f_stInfoFeedCMOTSNewsMsg.CapitalMarketCompanyCode;
            f_objTickerPlantCMOTSNewsMsg.m_nMutualFundCode = f_stInfoFeedCMOTSNewsMsg.MutualFundCode;
            f_objTickerPlantCMOTSNewsMsg.m_nReserved1 = f_stInfoFeedCMOTSNewsMsg.Reserved1;
            f_objTickerPlantCMOTSNewsMsg.m_nReserved2 = f_stInfoFeedCMOTSNewsMsg.Reserved2;
            f_objTickerPlantCMOTSNewsMsg.m_nReserved3 = f_stInfoFeedCMOTSNewsMsg.Reserved3;
            Buffer.BlockCopy(f_stInfoFeedCMOTSNewsMsg.Reserved4, 0, f_objTickerPlantCMOTSNewsMsg.m_btReserved4, 0, CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_RESERVED_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedCMOTSNewsMsg.Reserved5, 0, f_objTickerPlantCMOTSNewsMsg.m_btReserved5, 0, CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_RESERVED_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedCMOTSNewsMsg.Reserved6, 0, f_objTickerPlantCMOTSNewsMsg.m_btReserved6, 0, CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_RESERVED_LEN + 1);
            f_objTickerPlantCMOTSNewsMsg.m_btUpdateFlag = f_stInfoFeedCMOTSNewsMsg.UpdateFlag;
            Buffer.BlockCopy(f_stInfoFeedCMOTSNewsMsg.InstrumentList, 0, f_objTickerPlantCMOTSNewsMsg.m_btInstrumentList, 0, CCMOTSNewsConstants.INFOFEED_CMOTS_NEWS_INSTRUMENT_LEN + 1);
            f_objTickerPlantCMOTSNewsMsg.m_nLastUpdatedTime = f_stInfoFeedCMOTSNewsMsg.LastUpdatedTime;
            f_objTickerPlantCMOTSNewsMsg.m_nFTCode = f_stInfoFeedCMOTSNewsMsg.FTCode;
            f_objTickerPlantCMOTSNewsMsg.m_btActiveFlag = f_stInfoFeedCMOTSNewsMsg.ActiveFlag;

            return 0;
        }

        #region Variable Declaration(Public)
        // Class Ticker Plant Message Header type object
        public CTickerPlantMsgHeader m_objLorvaDexMsgHeader;
        // News message row id
        public int m_nRowId;
        // News message section name, the byte size is 501 bytes
        public byte[] m_btSectionName;
        // News message heading, the byte size is 1025 bytes
        public byte[] m_btHeading;
        // News message sub caption, the byte size is 1025 bytes
        public byte[] m_btSubCaption;
        // News message article text, the byte size is 90001 bytes
        public byte[] m_btArticleText;
        // News message capital market company code
        public int m_nCapitalMarketCompanyCode;
        // News message mutual fund code
        public int m_nMutualFundCode;
        // News message reserved fields
        public int m_nReserved1;
        public int m_nReserved2;
        public int m_nReserved3;
        // News message reserved fields, the byte size is 501 bytes each
        public byte[] m_btReserved4;
        public byte[] m_btReserved5;
        public byte[] m_btReserved6;
        // News message update flag, the byte size is 1 byte
        public byte m_btUpdateFlag;
        // News message instrument list, the byte size is 101 bytes
        public byte[] m_btInstrumentList;
        // News message last updated time
        public int m_nLastUpdatedTime;
        // News message FTCode
        public int m_nFTCode;
        // News message active flag, the byte size is 1 byte
        public byte m_btActiveFlag;
        #endregion
    }
}
