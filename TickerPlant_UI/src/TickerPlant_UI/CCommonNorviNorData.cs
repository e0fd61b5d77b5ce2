using System;
using System.Collections.Generic;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Holds one news item copied from either the general news feed or the contents news feed. Each
    /// CopyFrom overload fills only the fields its source carries and leaves the rest as they were,
    /// so a reused instance can still hold values from an earlier message.
    /// </summary>
    public class CCommonNorviNorData
    {
        #region Variables

        /// <summary>
        /// Created in the constructor and filled by CopyFrom on its own header, so this reference
        /// stays the same across copies.
        /// </summary>
        public CTickerPlantMsgHeader m_objLorvaDexMsgHeader; // Frame Work Header

        /// <summary>
        /// Raw bytes from the feed, not a string. Callers have to decode them and find where the
        /// text ends within the buffer.
        /// </summary>
        public byte[] m_btInstrumentList;       // List of Instruments Seperated by Comma

        /* News Part - Message Header */
        public byte[] m_btCategory;             // Category - Code seperated by Comma 

        /// <summary>
        /// An int timestamp as sent by the feed. Any conversion to a date belongs to the caller.
        /// </summary>
        public int m_nNewsTime;                 // Time of the Publishing News (C type structure representation of Time) 
        public int m_nSerialNo;                 // Serial Number

        /// <summary>
        /// Only the general news CopyFrom sets this. The contents overload leaves it unchanged.
        /// </summary>
        public int m_nLastUpdateTime;           // Added on 24-Dec-2003
        public byte m_btActiveFlag;             // Added on 24-Dec-2003
        public byte m_btUpdateFlag;             // Added on 24-Dec-2003

        /// <summary>
        /// Caption is filled by the general news copy. The contents copy fills m_btNewsCaption
        /// instead.
        /// </summary>
        public byte[] m_btCaption;              // News Caption
        public byte[] m_btSubCaption;           // Sub Caption i.e. About the Story 

        public byte[] m_btFTCode;               // FT Codes - seperated by Comma
        public byte[] m_btSectorCode;           // Sector Codes - seperated by Comma
        public byte[] m_btHouseCode;            // House Code - 
        /// <summary>
        /// Both story buffers are copied from the message's status object, not from the message
        /// itself.
        /// </summary>
        public byte[] m_btStoryData;            // News Data - Buffer which Holds the Data 
        public byte[] m_btStoryText;            // News Data - Buffer which Holds the Data 

        public byte[] m_btSchemeCode;           // As fed by reuters as ticker story headers
        public byte[] m_btStateCode;            // As fed by reuters as ticker story headers
        
        // Added New Columns into LorvaDex News table from Contents
        /* News Part */
        public int m_nTypeOfAccess;             // Type of Access - 0 - Genral User and 1 - Subscriber
        public int m_nAgencyCode;               // Agency Code
        /// <summary>
        /// Set only by the contents news copy.
        /// </summary>
        public int m_nNewsType;                 // Contents - NewsType Flag CONTENT_NEWSTYPE_NEWSHEADIN ---> 1 , CONTENT_NEWSTYPE_STORY ---> 2
        public int m_nStoryId;                  // StoryId
        public byte[] m_btNewsCaption;          // News Caption 100
        public int m_nPublishTime;              // Time of the Publishing News (C type structure representation of Time)
        public byte[] m_btAuthor;               // Author 50		
        public byte[] m_btByLine;               // Byline 50
        public byte[] m_btPageName;             // Page Name 50
        public byte[] m_btStoryIntro;           // Story Intro 255
        public byte[] m_btUserId;               // User Id 15
        public int m_nNoOfAttachments;          //no of attachments 

        public byte[] m_btISINCode;             // ISIN Codes - seperated by Comma
        public byte[] m_btKeyWordCode;          // keyword Codes - seperated by Comma

        #endregion

        #region Constructor

        // Initializine the class structures
        public CCommonNorviNorData()
        {
            // Every byte array is allocated once, here, and CopyFrom writes into it. It never
            // replaces the arrays, so references held elsewhere keep seeing new data.
            m_objLorvaDexMsgHeader = new CTickerPlantMsgHeader();
            // Each size is one byte more than the length named in the field comment, for example
            // Author 50 becomes 51 and Story Intro 255 becomes 256. The CopyFrom counts must match
            // these sizes, or Buffer.BlockCopy throws ArgumentException.
            m_btInstrumentList = new byte[101];

            m_btCaption = new byte[129];
            // CopyFrom always copies exactly 501 bytes into this buffer, so shrinking it would
            // make both overloads throw.
            m_btCategory = new byte[501]; //Changed the size as the Category field is not updating in client application
            m_btFTCode = new byte[51];
            m_btSectorCode = new byte[51];
            m_btHouseCode = new byte[51];
            m_btSchemeCode = new byte[51]; // Headline ticker info is fed by reuters
            m_btStateCode = new byte[51]; // Headline ticker info is fed by reuters
            // About 45 KB per buffer and two of them, so every instance costs roughly 90 KB even
            // for a short story.
            m_btStoryData = new byte[45001];
            m_btStoryText = new byte[45001];

            m_btAuthor = new byte[51];
            m_btByLine = new byte[51];
            m_btNewsCaption = new byte[101];
            m_btPageName = new byte[51];
            m_btStoryIntro = new byte[256];
            m_btUserId = new byte[16];
            m_btISINCode = new byte[301];
            m_btKeyWordCode = new byte[201];
        }
        #endregion

        #region Utility Functions

        /// <summary>
        /// Copying the variables from the SDK
        /// </summary>
        /// <param name="f_objNorviNorMsg"></param>
        public void CopyFrom(CNorviNorMsg f_objNorviNorMsg)
        {
            // Copies fixed byte counts. If a source array is null, Buffer.BlockCopy throws
            // ArgumentNullException. If it is shorter than the count, it throws ArgumentException.
            // An exception part-way leaves this object half updated.
            m_objLorvaDexMsgHeader.CopyFrom(f_objNorviNorMsg.m_objLorvaDexMsgHeader);
            m_nNewsTime = f_objNorviNorMsg.m_nNewsTime;
            m_nSerialNo = f_objNorviNorMsg.m_nSerialNo;
            // Overwrites the whole buffer, so no bytes from a previous message remain in it.
            Buffer.BlockCopy(f_objNorviNorMsg.m_btCategory, 0, this.m_btCategory, 0, 501);

            m_nLastUpdateTime = f_objNorviNorMsg.m_nLastUpdateTime;
            m_btActiveFlag = f_objNorviNorMsg.m_btActiveFlag;
            m_btUpdateFlag = f_objNorviNorMsg.m_btUpdateFlag;
            Buffer.BlockCopy(f_objNorviNorMsg.m_btCaption, 0, this.m_btCaption, 0, 129);
            Buffer.BlockCopy(f_objNorviNorMsg.m_btFTCode, 0, this.m_btFTCode, 0, 51);
            Buffer.BlockCopy(f_objNorviNorMsg.m_btSectorCode, 0, this.m_btSectorCode, 0, 51);
            Buffer.BlockCopy(f_objNorviNorMsg.m_btHouseCode, 0, this.m_btHouseCode, 0, 51);
            Buffer.BlockCopy(f_objNorviNorMsg.m_btSchemeCode, 0, this.m_btSchemeCode, 0, 51);
            Buffer.BlockCopy(f_objNorviNorMsg.m_btStateCode, 0, this.m_btStateCode, 0, 51);

            // This dereferences m_objNorviNorStatus, which must be non-null on the source
            // message.
            Buffer.BlockCopy(f_objNorviNorMsg.m_objNorviNorStatus.m_btStoryData, 0, this.m_btStoryData, 0, 45001);
            Buffer.BlockCopy(f_objNorviNorMsg.m_objNorviNorStatus.m_btStoryText, 0, this.m_btStoryText, 0, 45001);

            Buffer.BlockCopy(f_objNorviNorMsg.m_btInstrumentList, 0, this.m_btInstrumentList, 0, 101);

            Buffer.BlockCopy(f_objNorviNorMsg.m_btKeyWordCode, 0, this.m_btKeyWordCode, 0, 201);
            Buffer.BlockCopy(f_objNorviNorMsg.m_btISINCode, 0, this.m_btISINCode, 0, 301);
            this.m_nNoOfAttachments = f_objNorviNorMsg.m_nNoOfAttachments;

        }


        /// <summary>
        /// Copying the variables from SDK
        /// </summary>
        /// <param name="f_objTPContentsNewsMsg"></param>
        public void CopyFrom(CTPContentsNewsMsg f_objTPContentsNewsMsg)
        {
            // Contents news path. News time, serial number, codes and the instrument-independent
            // caption fields are not touched here.
            m_objLorvaDexMsgHeader.CopyFrom(f_objTPContentsNewsMsg.m_objLorvaDexMsgHeader);
            m_nTypeOfAccess = f_objTPContentsNewsMsg.m_nTypeOfAccess;
            m_btActiveFlag = f_objTPContentsNewsMsg.m_btActiveFlag;
            m_nAgencyCode = f_objTPContentsNewsMsg.m_nAgencyCode;
            m_nStoryId = f_objTPContentsNewsMsg.m_nStoryId;
            m_btUpdateFlag = f_objTPContentsNewsMsg.m_btUpdateFlag;
            Buffer.BlockCopy(f_objTPContentsNewsMsg.m_btInstrumentList, 0, this.m_btInstrumentList, 0, 101);
            m_nNewsType = f_objTPContentsNewsMsg.m_nNewsType;
            m_nPublishTime = f_objTPContentsNewsMsg.m_nPublishTime;
            Buffer.BlockCopy(f_objTPContentsNewsMsg.m_btAuthor, 0, this.m_btAuthor, 0, 51);
            Buffer.BlockCopy(f_objTPContentsNewsMsg.m_btByLine, 0, this.m_btByLine, 0, 51);
            Buffer.BlockCopy(f_objTPContentsNewsMsg.m_btCategory, 0, this.m_btCategory, 0, 501);
            Buffer.BlockCopy(f_objTPContentsNewsMsg.m_btNewsCaption, 0, this.m_btNewsCaption, 0, 101);
            Buffer.BlockCopy(f_objTPContentsNewsMsg.m_btPageName, 0, this.m_btPageName, 0, 51);
            Buffer.BlockCopy(f_objTPContentsNewsMsg.m_btStoryIntro, 0, this.m_btStoryIntro, 0, 256);
            Buffer.BlockCopy(f_objTPContentsNewsMsg.m_btUserId, 0, this.m_btUserId, 0, 16);
            // Copies only the first 10001 bytes of the 45001-byte buffer. Any bytes beyond that
            // keep whatever an earlier copy wrote.
            Buffer.BlockCopy(f_objTPContentsNewsMsg.m_objTPContentsNewsStatus.m_btStoryText, 0, this.m_btStoryText, 0, 10001);

        }

        #endregion
    }
}
