using System;
using TickerPlant_Common;

namespace TickerPlant_NorviNor
{
    // This class used to store the story of a ticker news message
    public class CNorviNorStatus
    {
        // This member function used to instantiate objects
        public CNorviNorStatus()
        {
            // Create a StoryData array object and store that object reference to the m_btStoryData
            m_btStoryData = new byte[CNorviNorConstants.INFOFEED_NORVINOR_STORY_LEN + 1];
            // Create a StoryText array object and store that object reference to the m_btStoryText
            m_btStoryText = new byte[CNorviNorConstants.INFOFEED_NORVINOR_STORY_LEN + 1];
        }

        #region Variable Declaration(Public)
        // News story data, the byte size is 45001 bytes
        public byte[] m_btStoryData;
        // News story text, the byte size is 45001 bytes
        public byte[] m_btStoryText;
        #endregion
    }

    // This class used to store ticker news message headline and story informations
    public class CNorviNorMsg : CGeneralMessage
    {
        // This member function used to instantiate objects
        public CNorviNorMsg()
        {
            // Create a CTickerPlantMsgHeader class type object and store that object reference to the m_objLorvaDexMsgHeader
            m_objLorvaDexMsgHeader = new CTickerPlantMsgHeader();
            // Create a CNorviNorStatus class type object and store that object reference to the m_objNorviNorStatus
            m_objNorviNorStatus = new CNorviNorStatus();
            m_btInstrumentList = new byte[CNorviNorConstants.INFOFEED_NORVINOR_INSTRUMENT_LIST_LEN + 1];
            m_btCategory = new byte[CNorviNorConstants.INFOFEED_NORVINOR_CATEGORY_LEN + 1];
            m_btCaption = new byte[CNorviNorConstants.INFOFEED_NORVINOR_CAPTION_LEN + 1];
            m_btFTCode = new byte[CNorviNorConstants.INFOFEED_NORVINOR_FT_CODE_LEN + 1];
            m_btSectorCode = new byte[CNorviNorConstants.INFOFEED_NORVINOR_SECTOR_CODE_LEN + 1];
            m_btHouseCode = new byte[CNorviNorConstants.INFOFEED_NORVINOR_HOUSE_CODE_LEN + 1];
            m_btSchemeCode = new byte[CNorviNorConstants.INFOFEED_NORVINOR_SCHEME_CODE_LEN + 1];
            m_btStateCode = new byte[CNorviNorConstants.INFOFEED_NORVINOR_STATE_CODE_LEN + 1];
            m_btISINCode = new byte[CNorviNorConstants.INFOFEED_NORVINOR_ISIN_CODE_LEN + 1];
            m_btKeyWordCode = new byte[CNorviNorConstants.INFOFEED_NORVINOR_KEYWORD_CODE_LEN + 1];
        }

        // This function used to get segment id, as the feed sent it in the header
        public override int GetSegmentId()
        {
            return m_objLorvaDexMsgHeader.m_nSegmentId;
        }
        // This function used to get instrument type, as the feed sent it in the header
        public override int GetInstrumentType()
        {
            return m_objLorvaDexMsgHeader.m_nInstrumentType;
        }
        // This function used to get message code, as the feed sent it in the header
        public override int GetMsgCode()
        {
            return m_objLorvaDexMsgHeader.m_nMsgCode;
        }

        // This function used to Convert Structure to Class Info
        public short ConvertStructToClassInfo(tagInfoFeedNorviNorMsg f_stInfoFeedNorviNorMsg, CNorviNorMsg f_objNorviNorMsg)
        {
            // Assign Structure header member values to the class message header object
            f_objNorviNorMsg.m_objLorvaDexMsgHeader.m_nSegmentId = f_stInfoFeedNorviNorMsg.InfoFeedMsgHeader.SegmentId;
            f_objNorviNorMsg.m_objLorvaDexMsgHeader.m_nInstrumentType = f_stInfoFeedNorviNorMsg.InfoFeedMsgHeader.InstrumentType;
            f_objNorviNorMsg.m_objLorvaDexMsgHeader.m_nMsgCategory = f_stInfoFeedNorviNorMsg.InfoFeedMsgHeader.MsgCategory;
            f_objNorviNorMsg.m_objLorvaDexMsgHeader.m_nMsgCode = f_stInfoFeedNorviNorMsg.InfoFeedMsgHeader.MsgCode;
            f_objNorviNorMsg.m_objLorvaDexMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNorviNorMsg.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedNorviNorMsg.InfoFeedMsgHeader.MsgVersion, 0, f_objNorviNorMsg.m_objLorvaDexMsgHeader.m_btMsgVersion, 0, 12);
            f_objNorviNorMsg.m_objLorvaDexMsgHeader.m_nMsgLength = f_stInfoFeedNorviNorMsg.InfoFeedMsgHeader.MsgLength;

            // Assign Structure member values to the class news members
            Buffer.BlockCopy(f_stInfoFeedNorviNorMsg.InstrumentList, 0, f_objNorviNorMsg.m_btInstrumentList, 0, CNorviNorConstants.INFOFEED_NORVINOR_INSTRUMENT_LIST_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedNorviNorMsg.Category, 0, f_objNorviNorMsg.m_btCategory, 0, CNorviNorConstants.INFOFEED_NORVINOR_CATEGORY_LEN + 1);
            f_objNorviNorMsg.m_nNewsTime = f_stInfoFeedNorviNorMsg.NewsTime;
            f_objNorviNorMsg.m_nSerialNo = f_stInfoFeedNorviNorMsg.SerialNo;
            f_objNorviNorMsg.m_nLastUpdateTime = f_stInfoFeedNorviNorMsg.LastUpdateTime;
            f_objNorviNorMsg.m_btActiveFlag = f_stInfoFeedNorviNorMsg.ActiveFlag;
            f_objNorviNorMsg.m_btUpdateFlag = f_stInfoFeedNorviNorMsg.UpdateFlag;
            Buffer.BlockCopy(f_stInfoFeedNorviNorMsg.Caption, 0, f_objNorviNorMsg.m_btCaption, 0, CNorviNorConstants.INFOFEED_NORVINOR_CAPTION_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedNorviNorMsg.FTCode, 0, f_objNorviNorMsg.m_btFTCode, 0, CNorviNorConstants.INFOFEED_NORVINOR_FT_CODE_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedNorviNorMsg.SectorCode, 0, f_objNorviNorMsg.m_btSectorCode, 0, CNorviNorConstants.INFOFEED_NORVINOR_SECTOR_CODE_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedNorviNorMsg.HouseCode, 0, f_objNorviNorMsg.m_btHouseCode, 0, CNorviNorConstants.INFOFEED_NORVINOR_HOUSE_CODE_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedNorviNorMsg.SchemeCode, 0, f_objNorviNorMsg.m_btSchemeCode, 0, CNorviNorConstants.INFOFEED_NORVINOR_SCHEME_CODE_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedNorviNorMsg.StateCode, 0, f_objNorviNorMsg.m_btStateCode, 0, CNorviNorConstants.INFOFEED_NORVINOR_STATE_CODE_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedNorviNorMsg.NorviNorStatus.StoryData, 0, f_objNorviNorMsg.m_objNorviNorStatus.m_btStoryData, 0, CNorviNorConstants.INFOFEED_NORVINOR_STORY_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedNorviNorMsg.NorviNorStatus.StoryText, 0, f_objNorviNorMsg.m_objNorviNorStatus.m_btStoryText, 0, CNorviNorConstants.INFOFEED_NORVINOR_STORY_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedNorviNorMsg.ISINCode, 0, f_objNorviNorMsg.m_btISINCode, 0, CNorviNorConstants.INFOFEED_NORVINOR_ISIN_CODE_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedNorviNorMsg.KeyWordCode, 0, f_objNorviNorMsg.m_btKeyWordCode, 0, CNorviNorConstants.INFOFEED_NORVINOR_KEYWORD_CODE_LEN + 1);
            f_objNorviNorMsg.m_nNoOfAttachments = f_stInfoFeedNorviNorMsg.NoOfAttachments;

            // Each copy moves LEN + 1 bytes, the same count as the matching SizeConst and the
            // class array size. A struct that was never marshalled holds null arrays, and
            // Buffer.BlockCopy then throws instead of this method returning -1.
            return 0;
        }

        #region Variable Declaration(Public)
        // Class Ticker Plant Message Header type object
        public CTickerPlantMsgHeader m_objLorvaDexMsgHeader;
        // News instrument list, the byte size is 101 bytes
        public byte[] m_btInstrumentList;
        // News category codes, the byte size is 501 bytes
        public byte[] m_btCategory;
        // Time of publishing the news
        public int m_nNewsTime;
        // News serial number
        public int m_nSerialNo;
        // News last update time
        public int m_nLastUpdateTime;
        // News active flag, the byte size is 1 byte
        public byte m_btActiveFlag;
        // News update flag, the byte size is 1 byte
        public byte m_btUpdateFlag;
        // News caption, the byte size is 129 bytes
        public byte[] m_btCaption;
        // News FT codes, the byte size is 51 bytes
        public byte[] m_btFTCode;
        // News sector codes, the byte size is 51 bytes
        public byte[] m_btSectorCode;
        // News house code, the byte size is 51 bytes
        public byte[] m_btHouseCode;
        // News scheme code, the byte size is 51 bytes
        public byte[] m_btSchemeCode;
        // News state code, the byte size is 51 bytes
        public byte[] m_btStateCode;
        // Class news status type object (story data and text)
        public CNorviNorStatus m_objNorviNorStatus;
        // News ISIN codes, the byte size is 301 bytes
        public byte[] m_btISINCode;
        // News keyword codes, the byte size is 201 bytes
        public byte[] m_btKeyWordCode;
        // Number of attachments of the news
        public int m_nNoOfAttachments;
        #endregion
    }
}
