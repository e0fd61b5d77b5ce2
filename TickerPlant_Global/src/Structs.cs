using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;



namespace TickerPlant_Global
{
    #region STRUCTURES

    #region TP to Client and TP to Admin
    /// <summary>
    /// Pack = 1 removes all padding, so field order and sizes define the byte layout seen by every
    /// peer. Reordering, resizing or inserting a field breaks compatibility with senders and
    /// receivers built on the old layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedBlockDealInfo
    {
        /// <summary>
        /// Every feed message begins with the common header, so a receiver can read the header
        /// first and decide which struct to map the rest of the bytes onto.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader; //Declaration of "InfoFeedMessageHeaderInfo" object 
        public Int32 EventId;
        public Int32 FTCode;                    //FTCode of the request.                 
        /// <summary>
        /// Fixed 16-byte field. Shorter symbols are padded and longer ones are cut, because
        /// ByValArray always marshals exactly SizeConst bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;                    //Symbol of the stock
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Series;                    //Series of the stock
        /// <summary>
        /// BuySellIndicator comes before MarketType here, but the derivatives block deal record has
        /// the reverse order. Offsets differ between the two even for fields they share.
        /// </summary>
        public byte BuySellIndicator;           //Buy or Sell Oriented indicator.
        public byte MarketType;                 //MarketType of the Scrip
        public Int32 OpenPrice;                 //Today's Opening price of the scrip
        public Int32 HighPrice;                 //Today's Highest price of the scrip
        public Int32 LowPrice;                  //Today's Lowest price of the scrip
        public Int32 ClosePrice;                //Today's Latest closed price of the scrip
        public Int32 LastTradedPrice;           //Today's Latest traded price of the scrip
        public Int32 PreviousClosePrice;        //Yesterday's Closed price of the scrip
        public Int32 TotalVolume;               //Today's Total Volume [Quantity of the scrip]
        public Int32 NoOfDeals;                 //Today's Total no of traded deals for the scrip.
        public Int32 AvgPrice;                  //AvgPrice of the Scrip
        public Int32 PreviousBDLTP;             //BDLTP
        public Int32 LastBlockDealQty;          //Quantity
        public Int32 TotalBlockDealQty;         //Quantity TOT BD QTY
        /// <summary>
        /// The equity block deal total value is Int32, while the derivatives version uses double.
        /// Large totals can exceed Int32.MaxValue (2,147,483,647) and wrap.
        /// </summary>
        public Int32 TotalBlockDealValue;       //Quantity TOT BD VAL

    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCompanyShareDetails
    {
        public Int32 FTCode;
        public double IssuedCapital;
        public double FreeFloat;
        public Int32 LastUpdateTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedCompanyShareDetailsScripInfo
    {
        /// <summary>
        /// Wrapper with the same layout as tagInfoFeedCompanyShareDetails. With Pack = 1 that is 4
        /// + 8 + 8 + 4 = 24 bytes.
        /// </summary>
        public tagInfoFeedCompanyShareDetails ScripDetail;
    };


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedEQMultiPriceAnalysisInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader; //Declaration of "InfoFeedMessageHeaderInfo" object 
        public Int32 IndexFTCode;                      //FT Code of the Index whose constituents has to be sent [In Case of Index].        
        public Int32 SectorCode;                       //Sector Code [In Case of Sector]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Group;                           //Group of the scrip
        public Int32 NumberOfRecords;                  //Number of Records in the array.
        /// <summary>
        /// ByValArray of a struct type packs 20 detail records inline, so this message always
        /// carries 20 slots. Only the first NumberOfRecords are meaningful, and the array must hold
        /// exactly 20 elements before marshalling or Marshal.StructureToPtr fails.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedEQPriceAnalysisDetail[] InfoFeedEQPriceAnalysisDetail; //20 Records
    };


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedEQPriceAnalysisCntrlBCastReqMsg
    {
        // The number of profile slots the request carries (SizeConst of EQPriceAnalysisProfileReq).
        public const int MAX_BSE_EQUITY_PRICE_ANALYSIS_RECORDS = 50;
        public tagInfoFeedMsgHeader InfoFeedMsgHeader; //Declaration of "InfoFeedMessageHeaderInfo" object 
        /// <summary>
        /// Int16 directly followed by Int32 with Pack = 1, so NoOfRecords starts at an odd-aligned
        /// offset within the body and there is no padding between them.
        /// </summary>
        public Int16 MessageTag;                       //Equal to VAS_BCAST_REQ (E6)
        public Int32 NoOfRecords;                      //Number of records in the structure. Should be in the range (1 - 50)
        /// <summary>
        /// Fixed 50-slot inline array. NoOfRecords says how many leading slots are filled, so it
        /// must stay within 1 to 50. The managed array must be allocated with 50 elements even when
        /// fewer are used.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedEQPriceAnalysisProfileReq[] EQPriceAnalysisProfileReq;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedEQPriceAnalysisDetail
    {
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;
        public Int32 ScripCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Group;
        public byte MarketType;
        public Int32 OpenPrice;
        public Int32 HighPrice;
        public Int32 LowPrice;
        public Int32 ClosePrice;
        public Int32 PreviousClosePrice;
        public Int32 TotalVolume;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    //Structure for sending the price analysis information to Gateway
    public struct tagInfoFeedEQPriceAnalysisInfo
    {
        /// <summary>
        /// Header and a single detail record. The multi-record form is
        /// tagInfoFeedEQMultiPriceAnalysisInfo.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;   //Message Header(MessageCategory - InfoFeedMsg-Eqt/ 
                                                //   InfoFeedMsgAdmin-Institutional and ...
        public tagInfoFeedEQPriceAnalysisDetail InfoFeedEQPriceAnalysisDetail;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedEQPriceAnalysisProfileReq
    {
        // The length of Group (its SizeConst).
        public const int MAX_SH_GROUP = 3;
        public Int32 RequestedSegmentId;            //Segment Id for which the Price Analysis Infomation was requested 
        public Int32 RequestedInstrumentType;       //Instrument Type for which the Price Analysis Infomation was requested 
        public Int32 VASMessageType;                //VAS Message Type.       
        public Int32 IndexFTCode;                   //FT Code of the index. [In case of Index]
        public Int32 SectorCode;                    //Sector Code [In Case of Sector]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Group;                        //Group of the scrip
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedEquityEventInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader; //Declaration of "InfoFeedMessageHeaderInfo" object 
        public Int32 EventId;
        public Int32 FTCode;                    //FTCode of the Scrip.                 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] Series;                    //Series of the stock
        /// <summary>
        /// In this record MarketType sits between Series and Symbol, which is a different order
        /// from the block deal record. Each struct's offsets must be read from its own definition.
        /// </summary>
        public byte MarketType;                 //MarketType of the Scrip
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;                    //Symbol of the stock
        public Int32 ClosePrice;                //Today's Latest closed price of the scrip
        public Int32 PreviousClosePrice;        //Yesterday's Closed price of the scrip
        public Int32 OpenGap;                   //Open gap of the scrip.
        /// <summary>
        /// 129 bytes leaves room for 128 characters plus a terminating null byte. Text longer than
        /// 128 characters is cut, because a ByValArray always marshals exactly SizeConst bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129, ArraySubType = UnmanagedType.U1)]
        public byte[] Message;              // one charactor more is for null value.
        public Int32 CurrentVolume;             //Current Volume of the Scrip
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserved;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedEquityIndexEventInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader; //Declaration of "InfoFeedMessageHeaderInfo" object 
        public Int32 EventId;
        public Int32 FTCode;                    //FTCode of the Scrip./Index           
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] IndexName;
        public Int32 CloseIndexValue;           //Index Close Value.
        public Int32 PreviousCloseIndexValue;   //Previous Index Close Value
        public Int32 OpenGap;                   //Open gap of the scrip.
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129, ArraySubType = UnmanagedType.U1)]
        public byte[] Message;            //Message for the Event
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedEventCntrlBCastReqMsg
    {
        // The number of profile slots the request carries (SizeConst of EventProfileReq).
        public const int MAX_BSE_EQUITY_EVENT_RECORDS = 50;
        public tagInfoFeedMsgHeader InfoFeedMsgHeader; //Declaration of "InfoFeedMessageHeaderInfo" object 
        public Int16 MessageTag;                     //Equal to VAS_BCAST_REQ (E6).
        public Int32 NoOfRecords;                     //Number of records in the structure. Should be in the range (1 - 50)
        /// <summary>
        /// Same rule as the price analysis request: 50 inline slots, of which only the first
        /// NoOfRecords count. The array length must be exactly 50 when marshalling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedEventProfileReq[] EventProfileReq;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedEventProfileReq
    {
        public Int32 RequestedSegmentId;            //Segment Id for which the Event Infomation is requested 
        public Int32 RequestedInstrumentType;       //Instrument Type for which the Event Infomation is requested 
        public Int32 VASMessageType;                //VAS Message Type.       
        public Int32 EventId;                       //Event Id.
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedFAOBlockDealInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader; //Declaration of "InfoFeedMessageHeaderInfo" object 
        public Int32 EventId;
        public Int32 FTCode;                    //FTCode of the request.                 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;                    //Symbol of the stock
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;                    //Instrument of the stock
        public Int32 StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;                    //OptionType of the stock
        public Int32 ExpiryDate;
        public byte MarketType;                 //MarketType of the Scrip
        public byte BuySellIndicator;           //Buy or Sell Oriented indicator.
        public Int32 OpenPrice;                 //Today's Opening price of the scrip
        public Int32 HighPrice;                 //Today's Highest price of the scrip
        public Int32 LowPrice;                  //Today's Lowest price of the scrip
        public Int32 ClosePrice;                //Today's Latest closed price of the scrip
        public Int32 PreviousClosePrice;        //Yesterday's Closed price of the scrip
        public Int32 TotalVolume;               //Today's Total Volume [Quantity of the scrip]
        public Int32 NoOfDeals;                 //Today's Total no of traded deals for the scrip.
        public Int32 AvgPrice;                  //AvgPrice of the Scrip
        public Int32 PreviousBDLTP;             //BDLTP
        public Int32 LastBlockDealQty;          //Quantity
        public Int32 TotalBlockDealQty;         //Quantity TOT BD QTY
        /// <summary>
        /// Unlike the equity block deal record, the total value here is a double (8 bytes). Code
        /// that shares parsing between the two must not assume the same offsets after
        /// TotalBlockDealQty.
        /// </summary>
        public double TotalBlockDealValue;       //Quantity TOT BD VAL
        public Int32 ContractTraded;
        public Int32 InstrumentIdentifier;
        public Int32 IdentifierOfTheUnderlying;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedFAOEventInfo
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader; //Declaration of "InfoFeedMessageHeaderInfo" object 
        public Int32 EventId;
        public Int32 FTCode;                    //FTCode of the Scrip.                 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] Symbol;                    //Symbol of the stock
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] Instrument;                    //Instrument of the stock

        public Int32 StrikePrice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] OptionType;                    //OptionType of the stock

        public Int32 ExpiryDate;
        public byte MarketType;                 //MarketType of the Scrip
        public Int32 ClosePrice;                //Today's Latest closed price of the scrip
        public Int32 PreviousClosePrice;        //Yesterday's Closed price of the scrip
        public Int32 UnderlyingValue;
        public Int32 CurrentVolume;             //Current Volume of the Scrip
        public Int32 CurrentOI;

        public Int32 OpenGap;                   //Open gap of the scrip.
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129, ArraySubType = UnmanagedType.U1)]
        public byte[] Message;              // one charactor more is for null value.

        public Int32 InstrumentIdentifier;
        public Int32 IdentifierOfTheUnderlying;

    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedFTMasterRecord
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int32 FTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] FTSymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] FTDescription;
        /// <summary>
        /// Largest text field in the master record, at 513 bytes: 512 characters plus a null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 513, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Aliases;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] ISINCode;

        public short FTCatalogCode;
        public short UpdateFlag;
        public short Status;
        /// <summary>
        /// Seconds since the Unix epoch in GMT, held as Int32. Values therefore run out in 2038.
        /// </summary>
        public Int32 CreationTime;     //GMT UnixTime Value 
        public Int32 LastUpdateTime;        //GMT UnixTime Value
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedSegmentAllowed
    {
        public Int32 SegmentId;
        public Int32 InstrumentType;
        public Int32 TimeDelayInterval;
        public Int32 SendAllTicks;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedTimeNSalesKeyDetailInfo
    {
        //Structure contains the identified string (Instrument, Time, Price, Last rate) of the sent record and 
        //also the number of times it was repeated (used for maintaining single record for same ticks)
        public string m_strKeyDetail;
        public Int16 m_nSameKeyCount;

    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedUserKeepAlive
    {
        /// <summary>
        /// The keep-alive carries only the header, so its size equals the header size.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;   //Message Header(MessageCategory - InfoFeedMsg-Eqt/ 
                                                //   InfoFeedMsgAdmin-Institutional and ...
    };


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedUserLogOffRequest
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader; //Declaration of "InfoFeedMessageHeaderInfo" object 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] UserId;                    //MSTAR User Identifier
    };


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedUserLogOnRequest
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;  //Declaration of "InfoFeedMessageHeaderInfo" object 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] UserId;                     //MSTAR User Identifier
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Password;                  //MSTAR Password
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] NewPassword;             	//MSTAR Password
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] UserIPAddress;                    //Address of machine from where user would like to logon to MSTAR 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Reserved;            	//MSTAR System Details
        public Int32 ProductID;             	//Product identifier, a unique id for each product
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] ProductVersion;        //Version details of the product that is making login request.
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] SystemDetails;             //User's SystemDetails MSTAR System Details OS Version etc
        /// <summary>
        /// Encodes an offset in HHMM form as a signed short. For example, +0530 is stored as 530.
        /// </summary>
        public Int16 TimeZone;             	//User's Timezone GMT + IST = +0530
        public Int32 DayLightSaving;            //specifies whether daylight saving time adjustment is applied or not
        public Int32 Language;             	//the language (if any) used in mstar server for any string it sends as part of

    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    ////Maintained for MSTAR Login  response: MSTAR's login responses are fixed 
    ////length structures.    
    public struct tagInfoFeedUserLogOnResponse
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader; //Declaration of "InfoFeedMessageHeaderInfo" object 
        /// <summary>
        /// Zero means success. Any other value is an error code, with detail in ReplyText.
        /// </summary>
        public Int32 ErrorCode;                 //Return "0" if success else send the proper error info       
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] ReplyText;                 //Reply Text message     
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] UserId;                    	//User id of login
        public Int32 UserCategory;              //Category of User eg: BSE_USER        
        public short UserStatus;                   //possible values INACTIVE_USER ACTIVE_USER 
        public Int16 TimeZone;             		//User's Timezone GMT + IST = +0530
        public Int32 DayLightSaving;            //specifies whether daylight saving time adjustment is applied or not
        /// <summary>
        /// Unix time in GMT. Add GMTTimeOffset to get the server's local time. For example, 1000
        /// plus 19800 gives local time 5 h 30 m ahead.
        /// </summary>
        public Int32 GMTTime;             		//unix time value
        public Int32 GMTTimeOffset;           //Difference with the server's local time
        public Int32 Language;             		//the language (if any) used in mstar server for any string it sends as part of
        public tagInfoFeedUserPrivilageResponseInfo UserPrivilegesResponseInfo;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    //Structure used with the structure tagInfoFeedUserLogOnResponse
    public struct tagInfoFeedUserPrivilageResponseInfo
    {
        /// <summary>
        /// Short then Int32 then short then Int32. With Pack = 1 these take 2 + 4 + 2 + 4 = 12
        /// bytes, followed by the segment array.
        /// </summary>
        public Int16 nCheckProfileBased;                   //Short to Check profile based
        public Int32 nMaxBroadCastLimit;                   //Int to Broadcast limit.
        public Int16 nAllAllowed;                          //Short to check all allowed.
        public Int32 nNoOfRecord;                          //Int to Check noof records.
        /// <summary>
        /// 500 inline SegmentAllowed entries of 16 bytes each (four Int32 fields) make 8000 bytes.
        /// That is most of the logon response size, and it is sent whether or not nNoOfRecord is
        /// small.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500, ArraySubType = UnmanagedType.U1)]
        public tagInfoFeedSegmentAllowed[] SegmentAllowed;   //Array of segments allowed for the user.
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagLBSUserLogonRequest
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;      //Declaration of "InfoFeedMessageHeaderInfo" object 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] UserId;                  	 //MSTAR User Identifier
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Password;                  //MSTAR Password
        public Int32 ProductID;                   //product identifier, a unique id for each product
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] ProductVersion;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    //Maintained for LBS Login response.
    public struct tagLBSUserLogonResponse
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader; //Declaration of "InfoFeedMessageHeaderInfo" object 
        public Int32 ErrorCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] ReplyText;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] UserId;                    //login Id for which the return codes applies.     
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] ServerIPAddress;
        public Int32 ServerPortNo;
    }

    #endregion TP to Client and TP to Admin

    #region TP to Gate
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagAdminClientMessage
    {
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public Int16 Priority;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] UserId;
        /// <summary>
        /// 4097 bytes gives a 4096-character message plus a null byte. This makes the admin message
        /// one of the largest fixed records.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4097, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        public byte[] Message;
    }
    #endregion TP to Gate

    #region TerminalInfo
    /// <summary>
    /// Each master-time struct below wraps only tagTerminalTimeInfo, so all of them share one byte
    /// layout. Separate types exist per exchange master, and the struct type alone tells them apart
    /// in code. The bytes on the wire look the same for all of them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalACEFAOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalADSMIndexMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalADSMScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalAgriWatchCategoryCodeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalAgriWatchScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalAgriWatchSubCategoryCodeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalBCXFAOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalBFXFAOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalBFXIndexMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalBSECOMFAOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalBSECategoryCodeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalBSEEQMBMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalBSEEQScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalBSEINXScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalGarnoTecFTCodeLinkMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalGarnoTecMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalBondScheduleInfo
    {
        public Int32 TPNTCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 27, ArraySubType = UnmanagedType.U1)]
        public byte[] ISIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] ScheduleType;
        /// <summary>
        /// DateTime has no fixed native layout here, so this struct does not map to a fixed byte
        /// record the way the other structs do. Keep it out of byte-level serialisation unless
        /// ScheduleDate is converted first.
        /// </summary>
        public DateTime ScheduleDate;
        public double ScheduleRate;
        public double Balance;
        public Int32 LastUpdateTime;
        public Int16 UpdateFlag;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalBondScheduleTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCBOTCommodityScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCBOTFXIDXScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCCILCALLScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCCILCBLOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCCILCROMSScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCCILFOREXSPOTScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCCILRBINDSCALLMONEYScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCCILRBINDSOMScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCCILREPOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCMECurFAOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCMECurIRDScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCOMEXScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }
    #endregion TerminalInfo
}
#endregion STRUCTURES
