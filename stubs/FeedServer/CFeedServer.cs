// Stands in for the terminal's feed server and its log-on balancer (LBS), which are not here: a console program on
// 127.0.0.1 that speaks the terminal's own messages (the structures of 042 TickerPlant_Global, 043 TickerPlant_Common and
// the exchange parts, in the byte order of 046's CHostToNetworkConversion / CNetworkToHostConversion), framed as the feed
// library's stand-in (stubs/WebInfoFeedCommCli) frames them (see CFeedWire.cs). It answers only from the request and two
// files:
//   mono FeedServer.exe PORT USERSFILE TOUCHLINESFILE
// - LBS log-on (tagLBSUserLogonRequest): tagLBSUserLogonResponse naming this server (127.0.0.1 and PORT) with the user's
//   error code and reply text, or the users file's refusal for an unknown user or a wrong password. The one port serves
//   both the LBS and the feed, so the terminal's LBS address (ClientConfiguration.xml) is 127.0.0.1:PORT.
// - User log-on (tagInfoFeedUserLogOnRequest): tagInfoFeedUserLogOnResponse with the user's error code, reply text,
//   category, status and segment privileges from the users file (or its refusal); the time zone, day-light saving and
//   language of the request; the server's clock.
// - Control-broadcast requests of the exchanges in CFeedExchange.All (NSE equity and F&O, BSE equity and indices, MCX, COMEX
//   and NYMEX futures, LME metals, the contributors' and the international forex spot, CCIL's RBI NDS-OM): each scrip added on a
//   logged-on connection gets the last touchline of the touchlines file for it, and every line for it added to the
//   file later (the file is polled); a delete request ends the subscription.
// Users file, one record a line ('#' comments):
//   user|USERID|PASSWORD|ERRORCODE|REPLYTEXT|CATEGORY|STATUS|CHECKPROFILEBASED|MAXBROADCASTLIMIT|ALLALLOWED|SEGMENTS
//     SEGMENTS: SEGMENTID:INSTRUMENTTYPE:DELAY:SENDALLTICKS, comma-separated
//   refuse|unknown|ERRORCODE|REPLYTEXT     refuse|password|ERRORCODE|REPLYTEXT
// Touchlines file, one touchline a line ('#' comments): EXCHANGE|FIELD=VALUE|FIELD=VALUE...
//   EXCHANGE: NSEEQ, NSEEQMD5 (the same scrips with five-level depth), MCX or MCXDETAILS (an MCX scrip's details, sent
//   before its touchlines), NSEFAO, NSEFAOOI or NSEFAODETAILS (an NSE F&O contract's open interest or details, sent before its touchlines), BSEEQ,
//   BSEINDEX, NSEINDEX, MCXINDEX, MCXSXINDEX, TPCSPOT, TPCFWD, INTLFXSPOT, PRECIOUSMETAL (a precious metal's spot), COMEX, NYMEX, LME (an LME metal), CCILNDSOM, BSEBULKDEAL and NSEBULKDEAL (an intraday bulk deal, tagInfoFeedBlockDealInfo,
//   to the Online Bulk Deals windows: by EventId, BSE 1, NSE 2), NSEFAOBULKDEAL and MCXBULKDEAL (tagInfoFeedFAOBlockDealInfo, EventId 1), NSEEVENT and BSEEVENT, NSEINDEXEVENT and BSEINDEXEVENT, NSEFAOEVENT and MCXEVENT (a Market EYE event,
//   tagInfoFeedEquityEventInfo, tagInfoFeedEquityIndexEventInfo, tagInfoFeedFAOEventInfo: by InfoFeedMsgHeader.MsgCode, the event's VAS type, and EventId 1), NSEEQPA and BSEEQPA (NSE's and BSE's price analysis lists, by IndexFTCode, SectorCode, Group), NSEADVDEC and BSEADVDEC (an advance/declines
//   event, tagInfoFeedEquityEventInfo, EventId 1, its counts in Message), TPCONTENTSNEWS and
//   CMOTSNEWS (a news story to the news windows: tagInfoFeedTPContentsNewsMsg, tagInfoFeedCMOTSNewsMsg), NORVINORNEWS (a ticker news story, tagInfoFeedNorviNorMsg),
//   BSEANNOUNCEMENT (a BSE announcement to the BSE Announcements online window, tagInfoFeedBSEAnnouncementMsg); FIELD: a field of its structure (CFeedExchange.All: tagInfoFeedNSEEQTouchline ...)
//   by name, nested with '.', array elements with [i] (%XX in a value: the character of hex code XX, %7C a '|'); a scrip is named by the fields of its request record (NSEEQ:
//   FTCode, Series, MarketType; MCX: FTCode, IdentifierOfTheUnderlying, MCXOptionType, MCXContractExpiry, MCXStrikePrice;
//   MCXDETAILS: FTCode, IdentifierOfTheUnderlying, OptionType, ExpiryDate, StrikePrice; NSEFAO(OI, DETAILS): FTCode, Instrument,
//   ExpiryDate, StrikePrice, OptionType, MarketType; BSEEQ: MarketPictureDetail.FTCode; BSEDETAILS (a BSE scrip's
//   additional info, sent before its market pictures): FTCode; BSEINDEX: IndicesInfoReply.FTCode; NSEINDEX, MCXINDEX, MCXSXINDEX: FTCode; TPCSPOT, TPCFWD: FTCode, CompositeSymbol; INTLFXSPOT: FTCode, ExchangeSymbol;
//   COMEX, NYMEX, LME, PRECIOUSMETAL: FTCode, ExchangeSymbol; CCILNDSOM: FTCode, ISIN, Instrument, SettlementIndicator,
//   InstrumentShortDescription, MarketType, BookIndicator, SymbolType).
//   A line carries the five depth levels of its structure: NSEEQMD5's InfoFeedNSEEQBestBuySell (level 1) and
//   InfoFeedNSEEQBestBuySellExtended[0..3] (levels 2-5), MCX's InfoFeedMCXBestBid[0..4] and InfoFeedMCXBestAsk[0..4];
//   NSEEQ's structure has level 1 only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using TickerPlant_Common;
using TickerPlant_Global;

namespace FeedServer
{
    /// <summary>
    /// Message numbers that only the terminal declares (BriroDor.exe, 046, which this server does not reference): the
    /// codes of the two log-on answers, enumGlobal in CMDITerminalApp.Constants.cs, as ProcessCommCliInterfaceMessage
    /// dispatches them; no part numbers them. They must stay equal to those. The answers go on the requests' global
    /// segment (043 S_TPI_DEFAULT_SEGMENT); every other number comes from 043 and the parts.
    /// </summary>
    internal static class CTerminalCodes
    {
        internal const int LBS_USER_LOGONRESPONSE = 3;
        internal const int INFOFEED_USER_LOGONRESPONSE = 2;
    }

    /// <summary>
    /// An exchange whose control-broadcast requests are answered: the request's segment, instrument type, structure,
    /// record array and add/delete codes (as Process&lt;Exch&gt;CntrlBCast and Process&lt;Exch&gt;DelBCastRequest send them) and
    /// the touchline's structure and header (as ConvertBroadcastMessage dispatches it to the exchange's DataInfo store).
    /// </summary>
    internal sealed class CFeedExchange
    {
        internal string m_strName;
        internal string m_strKeyName;       // the scrips' family: the touchline kinds of one request share their scrips
        internal int m_nRequestSegmentId;
        internal int m_nRequestInstrumentType;
        internal Type m_objRequestType;
        internal string m_strRecordsField;
        internal string m_strCountField = "NoOfRecords";    // the request's number of records
        internal int[] m_nAddCodes;
        internal int[] m_nDeleteCodes;
        internal Type m_objTouchlineType;
        internal int m_nSegmentId;
        internal int m_nInstrumentType;
        internal int m_nMsgCode;
        internal string[] m_strKeepOrder;   // fields the terminal's converter leaves in the order they come
        internal string[] m_strKeyFields;   // the message's names (nested with '.') of the request record's fields (null: the same names)
        internal bool m_bDetails;           // a scrip's details, sent before its touchline to a terminal adding it

        internal static readonly CFeedExchange[] All = new CFeedExchange[]
        {
            // CMDITerminalApp.MCXSEDEBTDelNSEEQBCast.cs ProcessNSEEQCntrlBCast / ProcessNSEEQDelBCastRequest: segment
            // CNSEConstants.SEGMENT_ID_NSECM, instrument CInstrumentTypeConstants.INSTRUMENT_ID_NSE_EQ (1), codes
            // CNSEControlBroadcastMsgCodes (046's own, Holders.ExchangeParts.cs): add 1 and 3, delete 2 and 4. The
            // touchline: the feed's INFOFEED_NSE_EQ_TOUCHLINE_MSG_CODE, tagInfoFeedNSEEQTouchline (057).
            new CFeedExchange
            {
                m_strName = "NSEEQ", m_strKeyName = "NSEEQ",
                m_nRequestSegmentId = TickerPlant_NSE.CNSEConstants.SEGMENT_ID_NSECM, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_NSE.tagInfoFeedNSEEQCntrlBCastReqMsg), m_strRecordsField = "NSEEQProfileReq",
                m_nAddCodes = new int[] { 1, 3 }, m_nDeleteCodes = new int[] { 2, 4 },
                m_objTouchlineType = typeof(TickerPlant_NSE.tagInfoFeedNSEEQTouchline),
                m_nSegmentId = TickerPlant_NSE.CNSEConstants.SEGMENT_ID_NSECM, m_nInstrumentType = 1,
                m_nMsgCode = (int)TickerPlant_NSE.CNSEConstants.InfoFeedNSEEQMsgCode.INFOFEED_NSE_EQ_TOUCHLINE_MSG_CODE,
                m_strKeepOrder = new string[0]
            },
            // The same NSE equity scrips with five-level depth (the market depth window): INFOFEED_NSE_EQ_TOUCHLINE_MD5_MSG_CODE,
            // tagInfoFeedNSEEQMD5Touchline (057), which ConvertBroadcastMessage tells from the plain one by its length.
            new CFeedExchange
            {
                m_strName = "NSEEQMD5", m_strKeyName = "NSEEQ",
                m_nRequestSegmentId = TickerPlant_NSE.CNSEConstants.SEGMENT_ID_NSECM, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_NSE.tagInfoFeedNSEEQCntrlBCastReqMsg), m_strRecordsField = "NSEEQProfileReq",
                m_nAddCodes = new int[] { 1, 3 }, m_nDeleteCodes = new int[] { 2, 4 },
                m_objTouchlineType = typeof(TickerPlant_NSE.tagInfoFeedNSEEQMD5Touchline),
                m_nSegmentId = TickerPlant_NSE.CNSEConstants.SEGMENT_ID_NSECM, m_nInstrumentType = 1,
                m_nMsgCode = (int)TickerPlant_NSE.CNSEConstants.InfoFeedNSEEQMsgCode.INFOFEED_NSE_EQ_TOUCHLINE_MD5_MSG_CODE,
                m_strKeepOrder = new string[0]
            },
            // CMDITerminalApp.ICEXMCXFAOTouchlineBCast.cs ProcessMCXFAOCntrlBCast / CMDITerminalApp.MCXICEXFAODelBCastRequests.cs ProcessMCXFAODelBCastRequest: segment 2 (the
            // feed's MCX, ENUM_TICKERPLANT_SEGMENT_ID), instrument 1, add code 1, delete codes 2 and 4 (046's own,
            // CMDITerminalApp.Constants.cs). The touchline: INFOFEED_MCX_TOUCHLINE_MSG_CODE, tagInfoFeedMCXTouchline
            // (040); CNetworkToHostConversion.LogOnResponseAndBSEEQIndices.cs leaves the depth's OrderCount in the order it comes.
            new CFeedExchange
            {
                m_strName = "MCX", m_strKeyName = "MCX",
                m_nRequestSegmentId = 2, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_MCX.tagInfoFeedMCXFAOCntrlBCastReqMsg), m_strRecordsField = "MCXFAOProfileReq",
                m_nAddCodes = new int[] { 1 }, m_nDeleteCodes = new int[] { 2, 4 },
                m_objTouchlineType = typeof(TickerPlant_MCX.tagInfoFeedMCXTouchline),
                m_nSegmentId = 2, m_nInstrumentType = 1, m_nMsgCode = TickerPlant_MCX.CMCXConstants.INFOFEED_MCX_TOUCHLINE_MSG_CODE,
                m_strKeepOrder = new string[] { "InfoFeedMCXBestBid.OrderCount", "InfoFeedMCXBestAsk.OrderCount" }
            },
            // The same MCX scrips' details, whose instrument code (the first 14 bytes of Symbol) the terminal's MCX store
            // puts over the symbol of the scrip's touchlines (040 CMCXDataInfo.ConvertStructToClassInfo): the feed's
            // INFOFEED_USER_MCX_FAO_ADDITIONAL_INFO_MSG_CODE (90005), tagInfoFeedMCXFAOAdditionalInfo (040).
            new CFeedExchange
            {
                m_strName = "MCXDETAILS", m_strKeyName = "MCX",
                m_nRequestSegmentId = 2, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_MCX.tagInfoFeedMCXFAOCntrlBCastReqMsg), m_strRecordsField = "MCXFAOProfileReq",
                m_nAddCodes = new int[] { 1 }, m_nDeleteCodes = new int[] { 2, 4 },
                m_objTouchlineType = typeof(TickerPlant_MCX.tagInfoFeedMCXFAOAdditionalInfo),
                m_nSegmentId = 2, m_nInstrumentType = 1,
                m_nMsgCode = (int)TickerPlant_MCX.CMCXConstants.TerminalMCXAdditionalMsgTypes.INFOFEED_USER_MCX_FAO_ADDITIONAL_INFO_MSG_CODE,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "FTCode", "IdentifierOfTheUnderlying", "OptionType", "ExpiryDate", "StrikePrice" },
                m_bDetails = true
            },
            // CMDITerminalApp.NSEFAOTouchlineCntrlBCast.cs ProcessNSEFAOCntrlBCast / CMDITerminalApp.NSEFAODelSpreadTouchline.cs ProcessNSEFAODelBCastRequest: NSE F&O, segment 4,
            // instrument 2, add codes 10012 and 10306 (the option windows' subscriptions), delete codes 10013 and 10307. The
            // touchline: INFOFEED_NSEFAO_TOUCHLINE_MSG_CODE, tagInfoFeedNSEFAOTouchline (057).
            new CFeedExchange
            {
                m_strName = "NSEFAO", m_strKeyName = "NSEFAO",
                m_nRequestSegmentId = 4, m_nRequestInstrumentType = 2,
                m_objRequestType = typeof(TickerPlant_NSE.tagInfoFeedNSEFAOCntrlBCastReqMsg), m_strRecordsField = "NSEFAOProfileReq",
                m_nAddCodes = new int[] { 10012, 10306 }, m_nDeleteCodes = new int[] { 10013, 10307 },
                m_objTouchlineType = typeof(TickerPlant_NSE.tagInfoFeedNSEFAOTouchline),
                m_nSegmentId = 4, m_nInstrumentType = 2,
                m_nMsgCode = (int)TickerPlant_NSE.CNSEConstants.InfoFeedNSEFAOMsgCode.INFOFEED_NSEFAO_TOUCHLINE_MSG_CODE,
                m_strKeepOrder = new string[0]
            },
            // The same NSE F&O contracts' open interest (the option windows' OI columns): INFOFEED_NSEFAO_OPEN_INTEREST_INFO_MSG_CODE,
            // tagInfoFeedNSEFAOOpenInterestInfo (057), sent with the contract's touchline as its details are.
            new CFeedExchange
            {
                m_strName = "NSEFAOOI", m_strKeyName = "NSEFAO",
                m_nRequestSegmentId = 4, m_nRequestInstrumentType = 2,
                m_objRequestType = typeof(TickerPlant_NSE.tagInfoFeedNSEFAOCntrlBCastReqMsg), m_strRecordsField = "NSEFAOProfileReq",
                m_nAddCodes = new int[] { 10012, 10306 }, m_nDeleteCodes = new int[] { 10013, 10307 },
                m_objTouchlineType = typeof(TickerPlant_NSE.tagInfoFeedNSEFAOOpenInterestInfo),
                m_nSegmentId = 4, m_nInstrumentType = 2,
                m_nMsgCode = (int)TickerPlant_NSE.CNSEConstants.InfoFeedNSEFAOMsgCode.INFOFEED_NSEFAO_OPEN_INTEREST_INFO_MSG_CODE,
                m_strKeepOrder = new string[0],
                m_bDetails = true
            },
            // The same NSE F&O contracts' details, whose symbol and previous open interest the terminal's NSE store puts on the
            // contract's touchlines (057 CNSEFAOTouchlineInfo.ConvertStructToClassInfo; the option windows' OI columns stay blank
            // without it): the feed's INFOFEED_USER_NSE_FAO_ADDITIONAL_INFO_MSG_CODE (90004), tagInfoFeedNSEFAOAdditionalInfo
            // (057); CNetworkToHostConversion.NSEFAOMD20AndAdditionalInfo.cs leaves the fields below in the order they come.
            new CFeedExchange
            {
                m_strName = "NSEFAODETAILS", m_strKeyName = "NSEFAO",
                m_nRequestSegmentId = 4, m_nRequestInstrumentType = 2,
                m_objRequestType = typeof(TickerPlant_NSE.tagInfoFeedNSEFAOCntrlBCastReqMsg), m_strRecordsField = "NSEFAOProfileReq",
                m_nAddCodes = new int[] { 10012, 10306 }, m_nDeleteCodes = new int[] { 10013, 10307 },
                m_objTouchlineType = typeof(TickerPlant_NSE.tagInfoFeedNSEFAOAdditionalInfo),
                m_nSegmentId = 4, m_nInstrumentType = 2,
                m_nMsgCode = (int)TickerPlant_NSE.CNSEConstants.InfoFeedNSEAOAdditionalMsgCode.INFOFEED_USER_NSE_FAO_ADDITIONAL_INFO_MSG_CODE,
                m_strKeepOrder = new string[] { "PrevWAP", "PrevSettlementPrice", "PrevNoOfTrades", "WeekTotalTradedQty", "WeekTotalTradeValue", "WeekClosePrice" },
                m_bDetails = true
            },
            // CMDITerminalApp.BSEEQMarketPictureBCast.cs ProcessBSECntrlBCast / ProcessBSEEQDelBCastRequest: BSE equity, segment and instrument
            // type CRefDataMsgValidation's CASH_MARKET (3) and INSTRUMENT_TYPE_ORDINARY_SHARE (1), add codes 3 and 4, delete
            // codes 11 and 12 (046's own). The touchline: the feed's market picture (043's TERMINAL_MSG_CODE_BSE),
            // tagInfoFeedBSEEQMarketPictureInfo (053), the scrip's FTCode in its MarketPictureDetail.
            new CFeedExchange
            {
                m_strName = "BSEEQ", m_strKeyName = "BSEEQ",
                m_nRequestSegmentId = 3, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_BSE.tagInfoFeedBSEEQCntrlBCastReqMsg), m_strRecordsField = "BSEEQProfileReq",
                m_nAddCodes = new int[] { 3, 4 }, m_nDeleteCodes = new int[] { 11, 12 },
                m_objTouchlineType = typeof(TickerPlant_BSE.tagInfoFeedBSEEQMarketPictureInfo),
                m_nSegmentId = 3, m_nInstrumentType = 1, m_nMsgCode = CCommonTagConstants.TERMINAL_MSG_CODE_BSE,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "MarketPictureDetail.FTCode" }
            },
            // The same BSE scrips' additional info, whose scrip id and group the terminal's BSE store puts over those of the
            // scrip's market pictures (053 CBSEEQMarketPictureInfo.ConvertStructToClassInfo): the feed's code 90000
            // (053 CTickerPlantBSEEQAdditional), tagInfoFeedBSEEQAdditionalInfo (053).
            new CFeedExchange
            {
                m_strName = "BSEDETAILS", m_strKeyName = "BSEEQ",
                m_nRequestSegmentId = 3, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_BSE.tagInfoFeedBSEEQCntrlBCastReqMsg), m_strRecordsField = "BSEEQProfileReq",
                m_nAddCodes = new int[] { 3, 4 }, m_nDeleteCodes = new int[] { 11, 12 },
                m_objTouchlineType = typeof(TickerPlant_BSE.tagInfoFeedBSEEQAdditionalInfo),
                m_nSegmentId = 3, m_nInstrumentType = 1, m_nMsgCode = 90000,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "FTCode" },
                m_bDetails = true
            },
            // CMDITerminalApp.IndicesBCastRequestsBSEMCX.cs ProcessBSEIndicesBCastRequest (the index watch tool bar's SENSEX): BSE indices, segment 3,
            // instrument 1, add code 5 (046's Enum_TranCode.REQUEST_INDICES_BSE_BCAST), delete code 7 (CMDITerminalApp.IndicesBCastDeleteRequests.cs,
            // CControlBCastMessageTypes.CTRLBCAST_BSE_EQ_INDICES), an index by its FTCode (the BSE
            // index master's, SENSEX 658). The answer: code 3 (ConvertBroadcastMessage's BSE index case, Joins.cs),
            // tagInfoFeedBSEEQIndicesInfo (053), values in paise.
            new CFeedExchange
            {
                m_strName = "BSEINDEX", m_strKeyName = "BSEINDEX",
                m_nRequestSegmentId = 3, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_BSE.tagInfoFeedBSEEQIndicesCntrlBCastReqMsg), m_strRecordsField = "BSEEQIndicesProfileReq",
                m_nAddCodes = new int[] { 5 }, m_nDeleteCodes = new int[] { 7 },
                m_objTouchlineType = typeof(TickerPlant_BSE.tagInfoFeedBSEEQIndicesInfo),
                m_nSegmentId = 3, m_nInstrumentType = 1, m_nMsgCode = 3,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "IndicesInfoReply.FTCode" }
            },
            // CMDITerminalApp.NCDEXAndNSEEQIndicesBCast.cs ProcessNSEEQIndicesBCastRequest (the tool bar's NIFTY 50 and NIFTY BANK): NSE indices,
            // segment 4, instrument 1, add code 40002, delete code 40003 (ProcessNSEEQIndicesDeleteBCastRequest), an index by
            // its FTCode (the NSE index master's: NIFTY 50 3556, NIFTY BANK 458). The answer: the feed's
            // INFOFEED_NSE_EQ_MULTIPLE_INDICES_BROADCAST_MSG_CODE, tagInfoFeedNSEEQMultipleIndicesBcast (057), values in paise.
            new CFeedExchange
            {
                m_strName = "NSEINDEX", m_strKeyName = "NSEINDEX",
                m_nRequestSegmentId = 4, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_NSE.tagInfoFeedNSEEQIndicesCntrlBCastReqMsg), m_strRecordsField = "NSEEQIndicesProfileReq",
                m_nAddCodes = new int[] { 40002 }, m_nDeleteCodes = new int[] { 40003 },
                m_objTouchlineType = typeof(TickerPlant_NSE.tagInfoFeedNSEEQMultipleIndicesBcast),
                m_nSegmentId = 4, m_nInstrumentType = 1,
                m_nMsgCode = (int)TickerPlant_NSE.CNSEConstants.InfoFeedNSEEQMsgCode.INFOFEED_NSE_EQ_MULTIPLE_INDICES_BROADCAST_MSG_CODE,
                m_strKeepOrder = new string[0]
            },
            // CMDITerminalApp.IndicesBCastRequestsBSEMCX.cs ProcessMCXFAOIndexBCastRequest (the tool bar's MCXCOMDEX): MCX indices, segment 2,
            // instrument 1 (Enum_MCXInstrumentTypes.IT_IDXFUT), add code 3 (046's Enum_TranCode.REQUEST_INDICES_MCXFAO_BCAST),
            // delete code 6 (CMDITerminalApp.IndicesBCastDeleteRequests.cs, CControlBCastMessageTypes.CTRLBCAST_MCX_FAO_INDICES), an
            // index by its FTCode (the MCX index master's, MCXCOMDEX 4944). The answer: the feed's INFOFEED_MCX_INDEX_MSG_CODE
            // (040), tagInfoFeedMCXIndex, values in paise.
            new CFeedExchange
            {
                m_strName = "MCXINDEX", m_strKeyName = "MCXINDEX",
                m_nRequestSegmentId = 2, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_MCX.tagInfoFeedMCXFAOIndicesCntrlBCastReqMsg), m_strRecordsField = "MCXFAOIndicesProfileReq",
                m_nAddCodes = new int[] { 3 }, m_nDeleteCodes = new int[] { 6 },
                m_objTouchlineType = typeof(TickerPlant_MCX.tagInfoFeedMCXIndex),
                m_nSegmentId = 2, m_nInstrumentType = 1, m_nMsgCode = TickerPlant_MCX.CMCXConstants.INFOFEED_MCX_INDEX_MSG_CODE,
                m_strKeepOrder = new string[0]
            },
            // CMDITerminalApp.IndicesBCastRequestsBSEMCX.cs ProcessMCXSEIndicesBCastRequest (the tool bar's SX40): MCX-SX indices, segment 34,
            // instrument 3 (015's index instrument), code 1 (046's Enum_TranCode.REQUEST_INDICES_MCXSE_BCAST), an index by its
            // FTCode (the MCX-SX index master's, SX40 12674). The answer: code 2, tagInfoFeedMCXSEIndex (015), its value the
            // current close (InfoFeedMCXSEEQOHLC.ClosePrice) in paise.
            new CFeedExchange
            {
                m_strName = "MCXSXINDEX", m_strKeyName = "MCXSXINDEX",
                m_nRequestSegmentId = 34, m_nRequestInstrumentType = 3,
                m_objRequestType = typeof(TickerPlant_MCX_SE.tagInfoFeedMCXSEEQIndicesCntrlBCastReqMsg), m_strRecordsField = "MCXSEEQIndicesProfileReq",
                m_nAddCodes = new int[] { 1 }, m_nDeleteCodes = new int[0],
                m_objTouchlineType = typeof(TickerPlant_MCX_SE.tagInfoFeedMCXSEIndex),
                m_nSegmentId = 34, m_nInstrumentType = 3, m_nMsgCode = 2,
                m_strKeepOrder = new string[0]
            },
            // Its delete (CMDITerminalApp.BSEEQAndCCILIndexRecords.cs ProcessMCXSEEQIndicesDeleteBCastRequest): segment 34, instrument 2 (046's
            // INFOFEEDCLIENT_TPBCASTINSTRUMENT_INDICES), code 7 (TPBCST_IF_MCXSX_INDICES_BCAST_CONTROL_MSG), the same records.
            new CFeedExchange
            {
                m_strName = "MCXSXINDEX", m_strKeyName = "MCXSXINDEX",
                m_nRequestSegmentId = 34, m_nRequestInstrumentType = 2,
                m_objRequestType = typeof(TickerPlant_MCX_SE.tagInfoFeedMCXSEEQIndicesCntrlBCastReqMsg), m_strRecordsField = "MCXSEEQIndicesProfileReq",
                m_nAddCodes = new int[0], m_nDeleteCodes = new int[] { 7 },
                m_objTouchlineType = typeof(TickerPlant_MCX_SE.tagInfoFeedMCXSEIndex),
                m_nSegmentId = 34, m_nInstrumentType = 3, m_nMsgCode = 2,
                m_strKeepOrder = new string[0]
            },
            // CMDITerminalApp.TPContributorFOREXSpotBCast.cs ProcessTPContributorFOREXSpotCntrlBCast / ...DelBCastRequest: the contributors' forex spot
            // (USDINRCOMP: the index watch tool bar, Forex Quote), segment 17, instrument 1 (030's TP_FOREX_SPOT), add code 2
            // and delete code 1 (046's EnumFORWARDTransactionCode), its count NumberOfRecords. The touchline: code 1 (030's
            // FOREX_MC), tagInfoFeedTPContributorsFOREXTouchline (030).
            new CFeedExchange
            {
                m_strName = "TPCSPOT", m_strKeyName = "TPCSPOT",
                m_nRequestSegmentId = 17, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXSpotCntrlBCastReqMsg), m_strRecordsField = "TPContributorsFOREXSpotProfileReq",
                m_strCountField = "NumberOfRecords",
                m_nAddCodes = new int[] { 2 }, m_nDeleteCodes = new int[] { 1 },
                m_objTouchlineType = typeof(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXTouchline),
                m_nSegmentId = 17, m_nInstrumentType = 1,
                m_nMsgCode = (int)TickerPlant_TPContributors.CTPConstant.InfoFeedTPCONTRIBUTORSFOREXMsgCode.FOREX_MC,
                m_strKeepOrder = new string[0]
            },
            // CMDITerminalApp.IntlFOREXTouchlineAndCntrlBCast.cs ProcessIntlFOREXSpotCntrlBCast and CMDITerminalApp.IntlFOREXDelBCastLMEMetalTouchline.cs ProcessIntlFOREXSpotDelBCastRequest: the
            // international forex spot (FX > FX Matrix, a pair by its FTCode and ExchangeSymbol, the spot master's "S" + pair),
            // segment 12, instrument 2, add code 3 (046's TICKERPLANT_INTL_FOREX_SPOT_CNTRL_BCAST_REQ), delete code 10035. The
            // touchline: code 1 (ConvertBroadcastMessage's segment 12 case, Joins.cs), tagInfoFeedIntlFOREXTouchline (001),
            // rates divided by 10 to the power of its PriceMultiplier.
            new CFeedExchange
            {
                m_strName = "INTLFXSPOT", m_strKeyName = "INTLFXSPOT",
                m_nRequestSegmentId = 12, m_nRequestInstrumentType = 2,
                m_objRequestType = typeof(TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXSpotCntrlBCastReqMsg), m_strRecordsField = "IntlFOREXSpotProfileReq",
                m_nAddCodes = new int[] { 3 }, m_nDeleteCodes = new int[] { 10035 },
                m_objTouchlineType = typeof(TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXTouchline),
                m_nSegmentId = 12, m_nInstrumentType = 2, m_nMsgCode = 1,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { null, "FTCode", "ExchangeSymbol" }   // the record's const MAX_INFOFEED_INTL_FOREX_EXCHANGE_SYMBOL first
            },
            // CMDITerminalApp.NCDEXSpotPreciousMetalBCast.cs ProcessPRECIOUSMETALCntrlBCast / ProcessPRECIOUSMETALDelBCastRequest: the precious metals'
            // spot (the parity calculator's international gold, by FTCode and ExchangeSymbol), segment 13, instrument 1, add
            // code 2, delete code 1 (046's CMessageMapperPRECIOUSMETALSpot). The touchline: code 1 (ConvertBroadcastMessage's
            // segment 13 case, Joins.cs), tagInfoFeedPreciousMetalTouchline (013), rates times its PriceMultiplier.
            new CFeedExchange
            {
                m_strName = "PRECIOUSMETAL", m_strKeyName = "PRECIOUSMETAL",
                m_nRequestSegmentId = 13, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_PRECIOUSMETAL.tagInfoFeedPreciousMetalCntrlBCastReqMsg), m_strRecordsField = "PreciousMetalProfileReq",
                m_nAddCodes = new int[] { 2 }, m_nDeleteCodes = new int[] { 1 },
                m_objTouchlineType = typeof(TickerPlant_PRECIOUSMETAL.tagInfoFeedPreciousMetalTouchline),
                m_nSegmentId = 13, m_nInstrumentType = 1, m_nMsgCode = 1,
                m_strKeepOrder = new string[0]
            },
            // CMDITerminalApp.LMESteelBCastTPContributorFwd.cs ProcessTPContributorFwdCntrlBCast (add code 10066) and CMDITerminalApp.TPContributorFOREXSpotBCast.cs
            // ProcessTPContributorFOREXFwdDelBCastRequest (delete code 3, 046's EnumFORWARDTransactionCode): the contributors'
            // forex forwards (the FWD rate calculator's USDINRCOMP tenors), segment 17, instrument 2 (030's TP_FOREX_FWD), its
            // count NumberOfRecords. The touchline: as the spot's, tagInfoFeedTPContributorsFOREXTouchline (030), code 1.
            new CFeedExchange
            {
                m_strName = "TPCFWD", m_strKeyName = "TPCFWD",
                m_nRequestSegmentId = 17, m_nRequestInstrumentType = 2,
                m_objRequestType = typeof(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXFwdCntrlBCastReqMsg), m_strRecordsField = "TPContributorsFOREXFwdProfileReq",
                m_strCountField = "NumberOfRecords",
                m_nAddCodes = new int[] { 10066 }, m_nDeleteCodes = new int[] { 3 },
                m_objTouchlineType = typeof(TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXTouchline),
                m_nSegmentId = 17, m_nInstrumentType = 2,
                m_nMsgCode = (int)TickerPlant_TPContributors.CTPConstant.InfoFeedTPCONTRIBUTORSFOREXMsgCode.FOREX_MC,
                m_strKeepOrder = new string[0]
            },
            // CMDITerminalApp.PreciousMetalCOMEXFAOTouchline.cs ProcessCOMEXFAOCntrlBCast (add codes 10242 and 10021) and CMDITerminalApp.COMEXDelNYMEXFAOBCast.cs
            // ProcessCOMEXFAODelBCastRequest (delete codes 0 and 1, 046's LORVADEX_MESSAGE_CODES): COMEX futures (the tool
            // bar's GOLD), segment 5, instrument 1. The touchline: INFOFEED_COMEX_TOUCHLINE_MSG_CODE, tagInfoFeedCOMEXTouchline (066).
            new CFeedExchange
            {
                m_strName = "COMEX", m_strKeyName = "COMEX",
                m_nRequestSegmentId = 5, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_COMEX.tagInfoFeedCOMEXFAOCntrlBCastReqMsg), m_strRecordsField = "COMEXFAOProfileReq",
                m_nAddCodes = new int[] { 10242, 10021 }, m_nDeleteCodes = new int[] { 0, 1 },
                m_objTouchlineType = typeof(TickerPlant_COMEX.tagInfoFeedCOMEXTouchline),
                m_nSegmentId = 5, m_nInstrumentType = 1, m_nMsgCode = TickerPlant_COMEX.CCOMEXConstants.INFOFEED_COMEX_TOUCHLINE_MSG_CODE,
                m_strKeepOrder = new string[0]
            },
            // CMDITerminalApp.COMEXDelNYMEXFAOBCast.cs ProcessNYMEXFAOCntrlBCast (add codes 3 and 4, 046's LORVADEX_MESSAGE_CODES) and
            // BroadCastApp.cs ProcessNYMEXFAODelBCastRequest (add 1, delete 2): NYMEX futures (the tool bar's CRUDEOIL), segment
            // 8, instrument 1. The touchline: the feed's code (043's TERMINAL_MSG_CODE_NYMEX_FAO), tagInfoFeedNYMEXTouchline (012).
            new CFeedExchange
            {
                m_strName = "NYMEX", m_strKeyName = "NYMEX",
                m_nRequestSegmentId = 8, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_NYMEX.tagInfoFeedNYMEXFAOCntrlBCastReqMsg), m_strRecordsField = "NYMEXFAOProfileReq",
                m_nAddCodes = new int[] { 3, 4, 1 }, m_nDeleteCodes = new int[] { 2 },
                m_objTouchlineType = typeof(TickerPlant_NYMEX.tagInfoFeedNYMEXTouchline),
                m_nSegmentId = 8, m_nInstrumentType = 1, m_nMsgCode = CCommonTagConstants.TERMINAL_MSG_CODE_NYMEX_FAO,
                m_strKeepOrder = new string[0]
            },
            // CMDITerminalApp.LMEMetalBCastLMEPlasticTouchline.cs ProcessLMEMetalCntrlBCast / ProcessLMEMetalDelBCastRequest (COMDTY > LME Report's windows):
            // segment 7, instrument 1, add code 2, delete code 1 (046's MBPMSG_TYPE; a delete of fixed instances goes as 2,
            // and is answered as an add). The touchline: INFOFEED_LME_TOUCHLINE_MSG_CODE, tagInfoFeedLMETouchline (027).
            new CFeedExchange
            {
                m_strName = "LME", m_strKeyName = "LME",
                m_nRequestSegmentId = 7, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_LME.tagInfoFeedLMEMetalCntrlBCastReqMsg), m_strRecordsField = "LMEMetalProfileReq",
                m_nAddCodes = new int[] { 2 }, m_nDeleteCodes = new int[] { 1 },
                m_objTouchlineType = typeof(TickerPlant_LME.tagInfoFeedLMETouchline),
                m_nSegmentId = 7, m_nInstrumentType = 1,
                m_nMsgCode = (int)TickerPlant_LME.CLMEConstants.InfoFeedLMEMsgCode.INFOFEED_LME_TOUCHLINE_MSG_CODE,
                m_strKeepOrder = new string[0]
            },
            // CMDITerminalApp.CCILRBINDSOMCntrlAndDelBCast.cs ProcessCCILRBINDSOMCntrlBCast / ProcessCCILRBINDSOMDelBcast: CCIL's RBI NDS-OM (the tool
            // bar's 10Y G-sec yield), segment 24, instrument 1, add codes 10088 and 10050 (046's COMMSERVINF_CMD), delete codes
            // those + 1. The touchline: INFOFEED_CCIL_RBINDSOM_TOUCHLINE_MSG_CODE, tagInfoFeedCCILRBINDSOMTouchline (016).
            new CFeedExchange
            {
                m_strName = "CCILNDSOM", m_strKeyName = "CCILNDSOM",
                m_nRequestSegmentId = 24, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_CCIL.tagInfoFeedCCILRBINDSOMCntrlBCastReqMsg), m_strRecordsField = "CCILRBINDSOMProfileReq",
                m_nAddCodes = new int[] { 10088, 10050 }, m_nDeleteCodes = new int[] { 10089, 10051 },
                m_objTouchlineType = typeof(TickerPlant_CCIL.tagInfoFeedCCILRBINDSOMTouchline),
                m_nSegmentId = 24, m_nInstrumentType = 1,
                m_nMsgCode = (int)TickerPlant_CCIL.CCCILConstants.InfoFeedCCILMsgCode.INFOFEED_CCIL_RBINDSOM_TOUCHLINE_MSG_CODE,
                m_strKeepOrder = new string[0]
            },
            // CMDITerminalApp.IntraDayBDealAndEventTracker.cs ProcessBSEIntraDayBDealCntrlBCast and CMDITerminalApp.CrossCurrencyMatrixIntraDayBDeal.cs ProcessNSEIntraDayBDealCntrlBCast /
            // ...DelCntrlBCast (Markets > Online Bulk Deals > Equity): the event request (042's tagInfoFeedEventCntrlBCastReqMsg,
            // add 10072, delete 10073, as the event tracker's), instrument 1, a record each (segment, instrument, VAS type 80000,
            // event id: BSE 1, NSE 2). The answer: an intraday bulk deal, 042's tagInfoFeedBlockDealInfo, whose code is the
            // VAS type (ConvertBroadcastMessage, Joins.cs), prices in paise.
            new CFeedExchange
            {
                m_strName = "BSEBULKDEAL", m_strKeyName = "BULKDEAL",
                m_nRequestSegmentId = 3, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(tagInfoFeedEventCntrlBCastReqMsg), m_strRecordsField = "EventProfileReq",
                m_nAddCodes = new int[] { 10072 }, m_nDeleteCodes = new int[] { 10073 },
                m_objTouchlineType = typeof(tagInfoFeedBlockDealInfo),
                m_nSegmentId = 3, m_nInstrumentType = 1, m_nMsgCode = 80000,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "InfoFeedMsgHeader.SegmentId", "InfoFeedMsgHeader.InstrumentType", "InfoFeedMsgHeader.MsgCode", "EventId" }
            },
            new CFeedExchange
            {
                m_strName = "NSEBULKDEAL", m_strKeyName = "BULKDEAL",
                m_nRequestSegmentId = 4, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(tagInfoFeedEventCntrlBCastReqMsg), m_strRecordsField = "EventProfileReq",
                m_nAddCodes = new int[] { 10072 }, m_nDeleteCodes = new int[] { 10073 },
                m_objTouchlineType = typeof(tagInfoFeedBlockDealInfo),
                m_nSegmentId = 4, m_nInstrumentType = 1, m_nMsgCode = 80000,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "InfoFeedMsgHeader.SegmentId", "InfoFeedMsgHeader.InstrumentType", "InfoFeedMsgHeader.MsgCode", "EventId" }
            },
            // CMDITerminalApp.CrossCurrencyMatrixIntraDayBDeal.cs ProcessFAOIntraDayBDealCntrlBCast / ...DelCntrlBCast (Markets > Online Bulk Deals > F&O): the same request for
            // NSE F&O (segment 4, instrument 2) and MCX (segment 2, instrument 1), VAS type 80007, event id 1; the answer 042's
            // tagInfoFeedFAOBlockDealInfo under code 80007.
            new CFeedExchange
            {
                m_strName = "NSEFAOBULKDEAL", m_strKeyName = "BULKDEAL",
                m_nRequestSegmentId = 4, m_nRequestInstrumentType = 2,
                m_objRequestType = typeof(tagInfoFeedEventCntrlBCastReqMsg), m_strRecordsField = "EventProfileReq",
                m_nAddCodes = new int[] { 10072 }, m_nDeleteCodes = new int[] { 10073 },
                m_objTouchlineType = typeof(tagInfoFeedFAOBlockDealInfo),
                m_nSegmentId = 4, m_nInstrumentType = 2, m_nMsgCode = 80007,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "InfoFeedMsgHeader.SegmentId", "InfoFeedMsgHeader.InstrumentType", "InfoFeedMsgHeader.MsgCode", "EventId" }
            },
            new CFeedExchange
            {
                m_strName = "MCXBULKDEAL", m_strKeyName = "BULKDEAL",
                m_nRequestSegmentId = 2, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(tagInfoFeedEventCntrlBCastReqMsg), m_strRecordsField = "EventProfileReq",
                m_nAddCodes = new int[] { 10072 }, m_nDeleteCodes = new int[] { 10073 },
                m_objTouchlineType = typeof(tagInfoFeedFAOBlockDealInfo),
                m_nSegmentId = 2, m_nInstrumentType = 1, m_nMsgCode = 80007,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "InfoFeedMsgHeader.SegmentId", "InfoFeedMsgHeader.InstrumentType", "InfoFeedMsgHeader.MsgCode", "EventId" }
            },
            // CMDITerminalApp.IntraDayBDealAndEventTracker.cs ProcessEventTrackerCntrlBCast / ...DelCntrlBCast (Markets > Market EYE > Equity, F&O, Indices):
            // the same event request (its kinds share the bulk deals' family, as ByRequest takes the first; an index day's
            // gap, high or low goes under add 10094, delete 10095), a record each event type (VAS type 80001 and up, event
            // id 1). The answer: 042's tagInfoFeedEquityEventInfo, tagInfoFeedEquityIndexEventInfo or tagInfoFeedFAOEventInfo
            // under the VAS type, which the line gives (InfoFeedMsgHeader.MsgCode; m_nMsgCode 0).
            new CFeedExchange
            {
                m_strName = "NSEEVENT", m_strKeyName = "BULKDEAL",
                m_nRequestSegmentId = 4, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(tagInfoFeedEventCntrlBCastReqMsg), m_strRecordsField = "EventProfileReq",
                m_nAddCodes = new int[] { 10072 }, m_nDeleteCodes = new int[] { 10073 },
                m_objTouchlineType = typeof(tagInfoFeedEquityEventInfo),
                m_nSegmentId = 4, m_nInstrumentType = 1, m_nMsgCode = 0,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "InfoFeedMsgHeader.SegmentId", "InfoFeedMsgHeader.InstrumentType", "InfoFeedMsgHeader.MsgCode", "EventId" }
            },
            new CFeedExchange
            {
                m_strName = "BSEEVENT", m_strKeyName = "BULKDEAL",
                m_nRequestSegmentId = 3, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(tagInfoFeedEventCntrlBCastReqMsg), m_strRecordsField = "EventProfileReq",
                m_nAddCodes = new int[] { 10072 }, m_nDeleteCodes = new int[] { 10073 },
                m_objTouchlineType = typeof(tagInfoFeedEquityEventInfo),
                m_nSegmentId = 3, m_nInstrumentType = 1, m_nMsgCode = 0,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "InfoFeedMsgHeader.SegmentId", "InfoFeedMsgHeader.InstrumentType", "InfoFeedMsgHeader.MsgCode", "EventId" }
            },
            new CFeedExchange
            {
                m_strName = "NSEINDEXEVENT", m_strKeyName = "BULKDEAL",
                m_nRequestSegmentId = 4, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(tagInfoFeedEventCntrlBCastReqMsg), m_strRecordsField = "EventProfileReq",
                m_nAddCodes = new int[] { 10072, 10094 }, m_nDeleteCodes = new int[] { 10073, 10095 },
                m_objTouchlineType = typeof(tagInfoFeedEquityIndexEventInfo),
                m_nSegmentId = 4, m_nInstrumentType = 1, m_nMsgCode = 0,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "InfoFeedMsgHeader.SegmentId", "InfoFeedMsgHeader.InstrumentType", "InfoFeedMsgHeader.MsgCode", "EventId" }
            },
            new CFeedExchange
            {
                m_strName = "BSEINDEXEVENT", m_strKeyName = "BULKDEAL",
                m_nRequestSegmentId = 3, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(tagInfoFeedEventCntrlBCastReqMsg), m_strRecordsField = "EventProfileReq",
                m_nAddCodes = new int[] { 10072, 10094 }, m_nDeleteCodes = new int[] { 10073, 10095 },
                m_objTouchlineType = typeof(tagInfoFeedEquityIndexEventInfo),
                m_nSegmentId = 3, m_nInstrumentType = 1, m_nMsgCode = 0,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "InfoFeedMsgHeader.SegmentId", "InfoFeedMsgHeader.InstrumentType", "InfoFeedMsgHeader.MsgCode", "EventId" }
            },
            new CFeedExchange
            {
                m_strName = "NSEFAOEVENT", m_strKeyName = "BULKDEAL",
                m_nRequestSegmentId = 4, m_nRequestInstrumentType = 2,
                m_objRequestType = typeof(tagInfoFeedEventCntrlBCastReqMsg), m_strRecordsField = "EventProfileReq",
                m_nAddCodes = new int[] { 10072 }, m_nDeleteCodes = new int[] { 10073 },
                m_objTouchlineType = typeof(tagInfoFeedFAOEventInfo),
                m_nSegmentId = 4, m_nInstrumentType = 2, m_nMsgCode = 0,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "InfoFeedMsgHeader.SegmentId", "InfoFeedMsgHeader.InstrumentType", "InfoFeedMsgHeader.MsgCode", "EventId" }
            },
            new CFeedExchange
            {
                m_strName = "MCXEVENT", m_strKeyName = "BULKDEAL",
                m_nRequestSegmentId = 2, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(tagInfoFeedEventCntrlBCastReqMsg), m_strRecordsField = "EventProfileReq",
                m_nAddCodes = new int[] { 10072 }, m_nDeleteCodes = new int[] { 10073 },
                m_objTouchlineType = typeof(tagInfoFeedFAOEventInfo),
                m_nSegmentId = 2, m_nInstrumentType = 1, m_nMsgCode = 0,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "InfoFeedMsgHeader.SegmentId", "InfoFeedMsgHeader.InstrumentType", "InfoFeedMsgHeader.MsgCode", "EventId" }
            },
            // CMDITerminalApp.EQAnalysisAndReportCntrlBCast.cs ProcessEQAdvanceDeclinesCntrlBCast / ...DelCntrlBCast (EQ > Advance Declines > Online): the
            // same event request (add 10072, delete 10073; so the bulk deals' entries take it and name its key), VAS type 80035,
            // event id 1. The answer: an advance/declines event, 042's tagInfoFeedEquityEventInfo under code 80035, its counts in
            // Message as the window's InitilizeTableNSE / InitilizeTableBSE read them.
            new CFeedExchange
            {
                m_strName = "NSEADVDEC", m_strKeyName = "BULKDEAL",
                m_nRequestSegmentId = 4, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(tagInfoFeedEventCntrlBCastReqMsg), m_strRecordsField = "EventProfileReq",
                m_nAddCodes = new int[] { 10072 }, m_nDeleteCodes = new int[] { 10073 },
                m_objTouchlineType = typeof(tagInfoFeedEquityEventInfo),
                m_nSegmentId = 4, m_nInstrumentType = 1, m_nMsgCode = 80035,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "InfoFeedMsgHeader.SegmentId", "InfoFeedMsgHeader.InstrumentType", "InfoFeedMsgHeader.MsgCode", "EventId" }
            },
            new CFeedExchange
            {
                m_strName = "BSEADVDEC", m_strKeyName = "BULKDEAL",
                m_nRequestSegmentId = 3, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(tagInfoFeedEventCntrlBCastReqMsg), m_strRecordsField = "EventProfileReq",
                m_nAddCodes = new int[] { 10072 }, m_nDeleteCodes = new int[] { 10073 },
                m_objTouchlineType = typeof(tagInfoFeedEquityEventInfo),
                m_nSegmentId = 3, m_nInstrumentType = 1, m_nMsgCode = 80035,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "InfoFeedMsgHeader.SegmentId", "InfoFeedMsgHeader.InstrumentType", "InfoFeedMsgHeader.MsgCode", "EventId" }
            },
            // CMDITerminalApp.CrossCurrencyMatrixIntraDayBDeal.cs ProcessEQPriceAnalysisCntrlBCast / CMDITerminalApp.EQAnalysisAndReportCntrlBCast.cs ProcessEQPriceAnalysisDelCntrlBCast (the online
            // report windows: EQ > Top Gainers, Top Losers, Volume Toppers > Online): NSE's cash market, segment 4, instrument 1,
            // add code 10084, delete code 10085, a list by its IndexFTCode, SectorCode and Group (its VAS type is not in the
            // answer). The answer: 046's enumNSE.INFOFEED_MULTI_PA (56; ConvertBroadcastMessage's NSE price analysis case,
            // Joins.cs), tagInfoFeedEQMultiPriceAnalysisInfo (042), up to 20 scrips, prices in paise.
            new CFeedExchange
            {
                m_strName = "NSEEQPA", m_strKeyName = "NSEEQPA",
                m_nRequestSegmentId = 4, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(tagInfoFeedEQPriceAnalysisCntrlBCastReqMsg), m_strRecordsField = "EQPriceAnalysisProfileReq",
                m_nAddCodes = new int[] { 10084 }, m_nDeleteCodes = new int[] { 10085 },
                m_objTouchlineType = typeof(tagInfoFeedEQMultiPriceAnalysisInfo),
                m_nSegmentId = 4, m_nInstrumentType = 1, m_nMsgCode = 56,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { null, null, null, null, "IndexFTCode", "SectorCode", "Group" }   // the record's const MAX_SH_GROUP first
            },
            // The same for BSE's cash market (segment 3): the answer 046's enumBSE.INFOFEED_BSEEQ_MULTI_PA (39).
            new CFeedExchange
            {
                m_strName = "BSEEQPA", m_strKeyName = "BSEEQPA",
                m_nRequestSegmentId = 3, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(tagInfoFeedEQPriceAnalysisCntrlBCastReqMsg), m_strRecordsField = "EQPriceAnalysisProfileReq",
                m_nAddCodes = new int[] { 10084 }, m_nDeleteCodes = new int[] { 10085 },
                m_objTouchlineType = typeof(tagInfoFeedEQMultiPriceAnalysisInfo),
                m_nSegmentId = 3, m_nInstrumentType = 1, m_nMsgCode = 39,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { null, null, null, null, "IndexFTCode", "SectorCode", "Group" }   // the record's const MAX_SH_GROUP first
            },
            // CMDITerminalApp.NorviNorAndNewsCntrlBCast.cs ProcessTPContentsNewsCntrlBCast / ProcessCMOTSNewsCntrlBCast and their Del (the news windows,
            // News > All and the sources): segment 44 (TPContents) or 62 (CMOTS), instrument 1, add 1000, delete 1001, a record
            // each (segment, instrument). The answer: a story, TickerPlant_TPContentsNews' tagInfoFeedTPContentsNewsMsg or
            // TickerPlant_CMOTSNews' tagInfoFeedCMOTSNewsMsg, code 1, as the news windows' ProcessMessage reads it.
            new CFeedExchange
            {
                m_strName = "TPCONTENTSNEWS", m_strKeyName = "NEWS",
                m_nRequestSegmentId = 44, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_TPContentsNews.tagInfoFeedTPContentsNewsCntrlBCastReqMsg), m_strRecordsField = "TPContentsNewsProfileReq",
                m_nAddCodes = new int[] { 1000 }, m_nDeleteCodes = new int[] { 1001 },
                m_objTouchlineType = typeof(TickerPlant_TPContentsNews.tagInfoFeedTPContentsNewsMsg),
                m_nSegmentId = 44, m_nInstrumentType = 1, m_nMsgCode = 1,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "InfoFeedMsgHeader.SegmentId", "InfoFeedMsgHeader.InstrumentType" }
            },
            new CFeedExchange
            {
                m_strName = "CMOTSNEWS", m_strKeyName = "NEWS",
                m_nRequestSegmentId = 62, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_CMOTSNews.tagInfoFeedCMOTSNewsCntrlBCastReqMsg), m_strRecordsField = "CMOTSNewsProfileReq",
                m_nAddCodes = new int[] { 1000 }, m_nDeleteCodes = new int[] { 1001 },
                m_objTouchlineType = typeof(TickerPlant_CMOTSNews.tagInfoFeedCMOTSNewsMsg),
                m_nSegmentId = 62, m_nInstrumentType = 1, m_nMsgCode = 1,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "InfoFeedMsgHeader.SegmentId", "InfoFeedMsgHeader.InstrumentType" }
            },
            // ProcessNorviNorCntrlBCast (the ticker news, 010's eTP_NEWSWIRE): segment 11, a record each instrument type the user
            // holds; the story, TickerPlant_NorviNor's tagInfoFeedNorviNorMsg, instrument 1, code 1.
            new CFeedExchange
            {
                m_strName = "NORVINORNEWS", m_strKeyName = "NEWS",
                m_nRequestSegmentId = 11, m_nRequestInstrumentType = 1,
                m_objRequestType = typeof(TickerPlant_NorviNor.tagInfoFeedNorviNorCntrlBCastReqMsg), m_strRecordsField = "NorviNorProfileReq",
                m_nAddCodes = new int[] { 1000 }, m_nDeleteCodes = new int[] { 1001 },
                m_objTouchlineType = typeof(TickerPlant_NorviNor.tagInfoFeedNorviNorMsg),
                m_nSegmentId = 11, m_nInstrumentType = 1, m_nMsgCode = 1,
                m_strKeepOrder = new string[0],
                m_strKeyFields = new string[] { "InfoFeedMsgHeader.SegmentId", "InfoFeedMsgHeader.InstrumentType" }
            },
            // CMDITerminalApp.BFXFAOAndBSEAnnouncements.cs ProcessBSEAnnouncementsCntrlBCast / ProcessBSEAnnouncementsDelCntrlBCast (Corp. Info > BSE
            // Announcements > Online): segment 3, instrument 4, add 10246, delete 10247, a record each (segment, instrument). The
            // answer: an announcement, 053's tagInfoFeedBSEAnnouncementMsg, code 1 (046's enumBSE.INFOFEED_BC_ANNOUNCEMENTS);
            // CNetworkToHostConversion.BFXIndexAndBSEAnnouncements.cs leaves the attachments' types in the order they come.
            new CFeedExchange
            {
                m_strName = "BSEANNOUNCEMENT", m_strKeyName = "BSEANNOUNCEMENT",
                m_nRequestSegmentId = 3, m_nRequestInstrumentType = 4,
                m_objRequestType = typeof(TickerPlant_BSE.tagInfoFeedBSEAnnouncementCntrlBCastReqMsg), m_strRecordsField = "BSEAnnouncementProfileReq",
                m_nAddCodes = new int[] { 10246 }, m_nDeleteCodes = new int[] { 10247 },
                m_objTouchlineType = typeof(TickerPlant_BSE.tagInfoFeedBSEAnnouncementMsg),
                m_nSegmentId = 3, m_nInstrumentType = 4, m_nMsgCode = 1,
                m_strKeepOrder = new string[] { "InfoFeedBSEAnnouncementAttachments.AttachmentType" },
                m_strKeyFields = new string[] { "InfoFeedMsgHeader.SegmentId", "InfoFeedMsgHeader.InstrumentType" }
            },
        };

        internal static CFeedExchange ByName(string f_strName)
        {
            foreach (CFeedExchange l_objExchange in All)
                if (l_objExchange.m_strName == f_strName)
                    return l_objExchange;
            return null;
        }

        internal static CFeedExchange ByRequest(tagInfoFeedMsgHeader f_stHeader)
        {
            foreach (CFeedExchange l_objExchange in All)
                if (l_objExchange.m_nRequestSegmentId == f_stHeader.SegmentId && l_objExchange.m_nRequestInstrumentType == f_stHeader.InstrumentType
                    && (Array.IndexOf(l_objExchange.m_nAddCodes, f_stHeader.MsgCode) >= 0 || Array.IndexOf(l_objExchange.m_nDeleteCodes, f_stHeader.MsgCode) >= 0))
                    return l_objExchange;
            return null;
        }

        // A scrip's key: its family and the values of the request record's fields, read from a record or a touchline.
        internal string Key(object f_objBoxed)
        {
            string l_strKey = m_strKeyName;
            Type l_objRecordType = m_objRequestType.GetField(m_strRecordsField).FieldType.GetElementType();
            System.Reflection.FieldInfo[] l_objFields = l_objRecordType.GetFields();
            for (int l_nField = 0; l_nField < l_objFields.Length; l_nField++)
                if (null == m_strKeyFields || null != m_strKeyFields[l_nField])   // a null name: a field the answer lacks
                    l_strKey += "|" + CStructFields.KeyText(f_objBoxed, null == m_strKeyFields || f_objBoxed.GetType() == l_objRecordType ? l_objFields[l_nField].Name : m_strKeyFields[l_nField]);
            return l_strKey;
        }
    }

    internal sealed class CFeedSession
    {
        internal TcpClient m_objClient;
        internal NetworkStream m_objStream;
        internal string m_strPeer;
        internal string m_strUserId;                    // set by a successful user log-on
        internal HashSet<string> m_objSubscribed = new HashSet<string>();
        internal readonly object m_objLock = new object();

        // Sends the messages as one zlib block in one frame.
        internal void Send(params byte[][] f_btMessages)
        {
            MemoryStream l_objBlock = new MemoryStream();
            foreach (byte[] l_btMessage in f_btMessages)
                l_objBlock.Write(l_btMessage, 0, l_btMessage.Length);
            lock (m_objLock)
            {
                CFeedWire.WriteFrame(m_objStream, CFeedWire.ZlibCompress(l_objBlock.ToArray()));
            }
        }
    }

    internal static class CFeedServer
    {
        private static int s_nPort;
        private static CUsersFile s_objUsers;
        private static CTouchlinesFile s_objTouchlines;
        private static readonly object s_objLock = new object();
        private static readonly List<CFeedSession> s_objSessions = new List<CFeedSession>();
        private static readonly Dictionary<string, byte[]> s_objLastTouchline = new Dictionary<string, byte[]>();
        private static readonly Dictionary<string, Dictionary<string, byte[]>> s_objLastDetails = new Dictionary<string, Dictionary<string, byte[]>>();   // by scrip, then by kind

        // A line of the server's log on the console, with the time.
        internal static void Log(string f_strText)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + f_strText);
        }

        private static int Main(string[] f_strArgs)
        {
            if (f_strArgs.Length != 3 || !int.TryParse(f_strArgs[0], out s_nPort))
            {
                Console.Error.WriteLine("usage: mono FeedServer.exe PORT USERSFILE TOUCHLINESFILE");
                return 2;
            }
            if (!File.Exists(f_strArgs[1]))
            {
                Console.Error.WriteLine("users file not found: " + f_strArgs[1]);
                return 2;
            }
            s_objUsers = new CUsersFile(f_strArgs[1]);
            s_objTouchlines = new CTouchlinesFile(f_strArgs[2]);
            PollTouchlines();

            TcpListener l_objListener = new TcpListener(IPAddress.Loopback, s_nPort);
            l_objListener.Start();
            s_nPort = ((IPEndPoint)l_objListener.LocalEndpoint).Port;
            Log("FeedServer listening on 127.0.0.1:" + s_nPort);

            Thread l_objPoller = new Thread(() => { while (true) { Thread.Sleep(300); PollTouchlines(); } });
            l_objPoller.IsBackground = true;
            l_objPoller.Start();

            while (true)
            {
                TcpClient l_objClient = l_objListener.AcceptTcpClient();
                CFeedSession l_objSession = new CFeedSession();
                l_objSession.m_objClient = l_objClient;
                l_objSession.m_objStream = l_objClient.GetStream();
                l_objSession.m_strPeer = l_objClient.Client.RemoteEndPoint.ToString();
                lock (s_objLock)
                    s_objSessions.Add(l_objSession);
                Thread l_objReader = new Thread(() => Serve(l_objSession));
                l_objReader.IsBackground = true;
                l_objReader.Start();
            }
        }

        private static void Serve(CFeedSession f_objSession)
        {
            Log(f_objSession.m_strPeer + " connected");
            try
            {
                byte[] l_btFrame;
                while (null != (l_btFrame = CFeedWire.ReadFrame(f_objSession.m_objStream)))
                {
                    byte[] l_btMessages = CFeedWire.ZlibUncompress(l_btFrame);
                    int l_nOffset = 0;
                    while (l_btMessages.Length - l_nOffset >= CFeedWire.HEADER_SIZE)
                    {
                        tagInfoFeedMsgHeader l_stHeader = CFeedWire.ReadHeader(l_btMessages, l_nOffset);
                        int l_nLength = l_stHeader.MsgLength;
                        if (l_nLength < CFeedWire.HEADER_SIZE || l_nLength > l_btMessages.Length - l_nOffset)
                        {
                            Log(f_objSession.m_strPeer + " message length " + l_nLength + " does not fit the "
                                + (l_btMessages.Length - l_nOffset) + " bytes left: rest dropped");
                            break;
                        }
                        byte[] l_btMessage = new byte[l_nLength];
                        Buffer.BlockCopy(l_btMessages, l_nOffset, l_btMessage, 0, l_nLength);
                        Dispatch(f_objSession, l_stHeader, l_btMessage);
                        l_nOffset += l_nLength;
                    }
                }
            }
            catch (Exception l_objException)
            {
                Log(f_objSession.m_strPeer + " " + l_objException.GetType().Name + ": " + l_objException.Message);
            }
            lock (s_objLock)
                s_objSessions.Remove(f_objSession);
            f_objSession.m_objClient.Close();
            Log(f_objSession.m_strPeer + " closed");
        }

        private static void Dispatch(CFeedSession f_objSession, tagInfoFeedMsgHeader f_stHeader, byte[] f_btMessage)
        {
            string l_strWhat = "segment " + f_stHeader.SegmentId + " instrument " + f_stHeader.InstrumentType + " code " + f_stHeader.MsgCode
                + " length " + f_btMessage.Length;
            int l_nDefaultSegment = (int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_DEFAULT_SEGMENT;
            if (f_stHeader.SegmentId == l_nDefaultSegment && f_stHeader.MsgCode == CCommonConstants.InfoFeedMessageTypes.S_TPI_LBS_USER_LOGON_REQ
                && f_btMessage.Length == Marshal.SizeOf(typeof(tagLBSUserLogonRequest)))
            {
                AnswerLBSLogon(f_objSession, CFeedWire.FromNetwork<tagLBSUserLogonRequest>(f_btMessage, 0, f_btMessage.Length));
                return;
            }
            if (f_stHeader.SegmentId == l_nDefaultSegment && f_stHeader.MsgCode == CCommonConstants.InfoFeedMessageTypes.S_TPI_USER_LOGON_REQ
                && f_btMessage.Length == Marshal.SizeOf(typeof(tagInfoFeedUserLogOnRequest)))
            {
                AnswerUserLogOn(f_objSession, CFeedWire.FromNetwork<tagInfoFeedUserLogOnRequest>(f_btMessage, 0, f_btMessage.Length));
                return;
            }
            CFeedExchange l_objExchange = CFeedExchange.ByRequest(f_stHeader);
            if (null != l_objExchange)
            {
                AnswerControlBroadcast(f_objSession, l_objExchange, f_stHeader, f_btMessage);
                return;
            }
            Log(f_objSession.m_strPeer + " not answered: " + l_strWhat);
        }

        // A message's header (its time stamp the server's clock, in seconds since 1980, as the terminal counts it).
        private static tagInfoFeedMsgHeader Header(int f_nSegmentId, short f_nCategory, int f_nInstrumentType, int f_nMsgCode, int f_nLength)
        {
            tagInfoFeedMsgHeader l_stHeader = new tagInfoFeedMsgHeader();
            l_stHeader.SegmentId = f_nSegmentId;
            l_stHeader.MsgCategory = f_nCategory;
            l_stHeader.InstrumentType = f_nInstrumentType;
            l_stHeader.MsgCode = f_nMsgCode;
            l_stHeader.MsgTimeStamp = (int)(DateTime.Now - new DateTime(1980, 1, 1)).TotalSeconds;
            l_stHeader.MsgVersion = new byte[12];
            l_stHeader.MsgLength = f_nLength;
            return l_stHeader;
        }

        private static void AnswerLBSLogon(CFeedSession f_objSession, tagLBSUserLogonRequest f_stRequest)
        {
            string l_strUserId = CFeedWire.Text(f_stRequest.UserId);
            CUserRecord l_objAnswer = s_objUsers.Answer(l_strUserId, CFeedWire.Text(f_stRequest.Password));
            if (null == l_objAnswer)
            {
                Log(f_objSession.m_strPeer + " LBS log-on of '" + l_strUserId + "': the users file has no answer for it; none sent");
                return;
            }
            tagLBSUserLogonResponse l_stResponse = new tagLBSUserLogonResponse();
            int l_nLength = Marshal.SizeOf(typeof(tagLBSUserLogonResponse));
            l_stResponse.InfoFeedMsgHeader = Header((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_DEFAULT_SEGMENT, f_stRequest.InfoFeedMsgHeader.MsgCategory,
                f_stRequest.InfoFeedMsgHeader.InstrumentType, CTerminalCodes.LBS_USER_LOGONRESPONSE, l_nLength);
            l_stResponse.ErrorCode = l_objAnswer.m_nErrorCode;
            l_stResponse.ReplyText = CFeedWire.Field(l_objAnswer.m_strReplyText, CFeedWire.SizeConst(typeof(tagLBSUserLogonResponse), "ReplyText"));
            l_stResponse.UserId = CFeedWire.Field(l_strUserId, CFeedWire.SizeConst(typeof(tagLBSUserLogonResponse), "UserId"));
            l_stResponse.ServerIPAddress = CFeedWire.Field(IPAddress.Loopback.ToString(), CFeedWire.SizeConst(typeof(tagLBSUserLogonResponse), "ServerIPAddress"));
            l_stResponse.ServerPortNo = s_nPort;
            f_objSession.Send(CFeedWire.ToNetwork(l_stResponse, l_nLength, null));
            Log(f_objSession.m_strPeer + " LBS log-on of '" + l_strUserId + "': error " + l_objAnswer.m_nErrorCode + " '"
                + l_objAnswer.m_strReplyText + "'" + (0 == l_objAnswer.m_nErrorCode ? ", feed at 127.0.0.1:" + s_nPort : ""));
        }

        private static void AnswerUserLogOn(CFeedSession f_objSession, tagInfoFeedUserLogOnRequest f_stRequest)
        {
            string l_strUserId = CFeedWire.Text(f_stRequest.UserId);
            CUserRecord l_objAnswer = s_objUsers.Answer(l_strUserId, CFeedWire.Text(f_stRequest.Password));
            if (null == l_objAnswer)
            {
                Log(f_objSession.m_strPeer + " log-on of '" + l_strUserId + "': the users file has no answer for it; none sent");
                return;
            }
            int l_nSegmentSize = Marshal.SizeOf(typeof(tagInfoFeedSegmentAllowed));
            int l_nMaxSegments = CFeedWire.SizeConst(typeof(tagInfoFeedUserPrivilageResponseInfo), "SegmentAllowed");
            int l_nSegments = Math.Min(l_objAnswer.m_objSegments.Count, l_nMaxSegments);
            // Only the segments in use are sent (CheckMessageIntegrity: the structure less its unused SegmentAllowed).
            int l_nLength = Marshal.SizeOf(typeof(tagInfoFeedUserLogOnResponse)) - (l_nMaxSegments - l_nSegments) * l_nSegmentSize;

            tagInfoFeedUserLogOnResponse l_stResponse = new tagInfoFeedUserLogOnResponse();
            l_stResponse.InfoFeedMsgHeader = Header((int)CCommonConstants.InfoFeedGlobalInstrumentTypes.S_TPI_DEFAULT_SEGMENT, f_stRequest.InfoFeedMsgHeader.MsgCategory,
                f_stRequest.InfoFeedMsgHeader.InstrumentType, CTerminalCodes.INFOFEED_USER_LOGONRESPONSE, l_nLength);
            l_stResponse.ErrorCode = l_objAnswer.m_nErrorCode;
            l_stResponse.ReplyText = CFeedWire.Field(l_objAnswer.m_strReplyText, CFeedWire.SizeConst(typeof(tagInfoFeedUserLogOnResponse), "ReplyText"));
            l_stResponse.UserId = CFeedWire.Field(l_strUserId, CFeedWire.SizeConst(typeof(tagInfoFeedUserLogOnResponse), "UserId"));
            l_stResponse.UserCategory = l_objAnswer.m_nUserCategory;
            l_stResponse.UserStatus = l_objAnswer.m_nUserStatus;
            l_stResponse.TimeZone = f_stRequest.TimeZone;
            l_stResponse.DayLightSaving = f_stRequest.DayLightSaving;
            DateTime l_objNow = DateTime.UtcNow;
            l_stResponse.GMTTime = (int)(l_objNow - new DateTime(1970, 1, 1)).TotalSeconds;
            l_stResponse.GMTTimeOffset = (int)TimeZoneInfo.Local.GetUtcOffset(l_objNow).TotalSeconds;
            l_stResponse.Language = f_stRequest.Language;
            tagInfoFeedUserPrivilageResponseInfo l_stPrivileges = new tagInfoFeedUserPrivilageResponseInfo();
            l_stPrivileges.nCheckProfileBased = l_objAnswer.m_nCheckProfileBased;
            l_stPrivileges.nMaxBroadCastLimit = l_objAnswer.m_nMaxBroadCastLimit;
            l_stPrivileges.nAllAllowed = l_objAnswer.m_nAllAllowed;
            l_stPrivileges.nNoOfRecord = l_nSegments;
            l_stPrivileges.SegmentAllowed = new tagInfoFeedSegmentAllowed[l_nMaxSegments];
            for (int l_nIndex = 0; l_nIndex < l_nSegments; l_nIndex++)
            {
                int[] l_nSegment = l_objAnswer.m_objSegments[l_nIndex];
                l_stPrivileges.SegmentAllowed[l_nIndex].SegmentId = l_nSegment[0];
                l_stPrivileges.SegmentAllowed[l_nIndex].InstrumentType = l_nSegment[1];
                l_stPrivileges.SegmentAllowed[l_nIndex].TimeDelayInterval = l_nSegment[2];
                l_stPrivileges.SegmentAllowed[l_nIndex].SendAllTicks = l_nSegment[3];
            }
            l_stResponse.UserPrivilegesResponseInfo = l_stPrivileges;
            f_objSession.Send(CFeedWire.ToNetwork(l_stResponse, l_nLength, null));
            if (0 == l_objAnswer.m_nErrorCode)
            {
                f_objSession.m_strUserId = l_strUserId;
            }
            Log(f_objSession.m_strPeer + " log-on of '" + l_strUserId + "': error " + l_objAnswer.m_nErrorCode + " '"
                + l_objAnswer.m_strReplyText + "', " + l_nSegments + " segment privileges");
        }

        private static void AnswerControlBroadcast(CFeedSession f_objSession, CFeedExchange f_objExchange, tagInfoFeedMsgHeader f_stHeader, byte[] f_btMessage)
        {
            if (null == f_objSession.m_strUserId)
            {
                Log(f_objSession.m_strPeer + " " + f_objExchange.m_strName + " control broadcast before a log-on: ignored");
                return;
            }
            object l_objRequest = CFeedWire.FromNetwork(f_objExchange.m_objRequestType, f_btMessage, 0, f_btMessage.Length);
            int l_nRecords = Convert.ToInt32(f_objExchange.m_objRequestType.GetField(f_objExchange.m_strCountField).GetValue(l_objRequest));
            Array l_objRecords = (Array)f_objExchange.m_objRequestType.GetField(f_objExchange.m_strRecordsField).GetValue(l_objRequest);
            int l_nRecordSize = Marshal.SizeOf(l_objRecords.GetType().GetElementType());
            int l_nFixedSize = (int)Marshal.OffsetOf(f_objExchange.m_objRequestType, f_objExchange.m_strRecordsField);
            if (l_nRecords < 0 || l_nRecords > l_objRecords.Length || l_nFixedSize + l_nRecords * l_nRecordSize > f_btMessage.Length)
            {
                Log(f_objSession.m_strPeer + " " + f_objExchange.m_strName + " control broadcast with " + l_nRecords
                    + " records in " + f_btMessage.Length + " bytes: ignored");
                return;
            }
            bool l_bAdd = Array.IndexOf(f_objExchange.m_nAddCodes, f_stHeader.MsgCode) >= 0;
            List<byte[]> l_objReplies = new List<byte[]>();
            for (int l_nIndex = 0; l_nIndex < l_nRecords; l_nIndex++)
            {
                string l_strKey = f_objExchange.Key(l_objRecords.GetValue(l_nIndex));
                lock (s_objLock)
                {
                    if (l_bAdd)
                    {
                        f_objSession.m_objSubscribed.Add(l_strKey);
                        byte[] l_btTouchline;
                        Dictionary<string, byte[]> l_objDetails;
                        if (s_objLastDetails.TryGetValue(l_strKey, out l_objDetails))
                            l_objReplies.AddRange(l_objDetails.Values);
                        if (s_objLastTouchline.TryGetValue(l_strKey, out l_btTouchline))
                            l_objReplies.Add(l_btTouchline);
                    }
                    else
                    {
                        f_objSession.m_objSubscribed.Remove(l_strKey);
                    }
                }
                Log(f_objSession.m_strPeer + " " + (l_bAdd ? "subscribed " : "unsubscribed ") + l_strKey);
            }
            if (l_objReplies.Count > 0)
            {
                f_objSession.Send(l_objReplies.ToArray());
                Log(f_objSession.m_strPeer + " sent " + l_objReplies.Count + " touchline(s)");
            }
        }

        // Reads the lines added to the touchlines file; each becomes its scrip's last touchline and is sent to the
        // connections subscribed to the scrip.
        private static void PollTouchlines()
        {
            List<string> l_objLines;
            try
            {
                l_objLines = s_objTouchlines.Poll();
            }
            catch (IOException l_objException)
            {
                Log("touchlines file: " + l_objException.Message);
                return;
            }
            foreach (string l_strLine in l_objLines)
            {
                string l_strKey;
                byte[] l_btTouchline;
                CFeedExchange l_objExchange;
                try
                {
                    l_btTouchline = BuildTouchline(l_strLine, out l_strKey, out l_objExchange);
                }
                catch (Exception l_objException)
                {
                    Log("touchlines file line skipped (" + l_objException.Message + "): " + l_strLine);
                    continue;
                }
                List<CFeedSession> l_objSubscribers = new List<CFeedSession>();
                lock (s_objLock)
                {
                    if (!l_objExchange.m_bDetails)
                        s_objLastTouchline[l_strKey] = l_btTouchline;
                    else if (!s_objLastDetails.ContainsKey(l_strKey))
                        s_objLastDetails[l_strKey] = new Dictionary<string, byte[]> { { l_objExchange.m_strName, l_btTouchline } };
                    else
                        s_objLastDetails[l_strKey][l_objExchange.m_strName] = l_btTouchline;
                    foreach (CFeedSession l_objSession in s_objSessions)
                        if (l_objSession.m_objSubscribed.Contains(l_strKey))
                            l_objSubscribers.Add(l_objSession);
                }
                foreach (CFeedSession l_objSession in l_objSubscribers)
                {
                    try
                    {
                        l_objSession.Send(l_btTouchline);
                        Log(l_objSession.m_strPeer + " sent touchline " + l_strKey);
                    }
                    catch (Exception l_objException)
                    {
                        Log(l_objSession.m_strPeer + " " + l_objException.Message);
                    }
                }
            }
        }

        // A touchlines file line as the message the terminal receives, and its scrip's key.
        private static byte[] BuildTouchline(string f_strLine, out string f_strKey, out CFeedExchange f_objExchange)
        {
            string[] l_strFields = f_strLine.Split('|');
            CFeedExchange l_objExchange = f_objExchange = CFeedExchange.ByName(l_strFields[0].Trim());
            if (null == l_objExchange)
            {
                throw new FormatException("unknown exchange " + l_strFields[0]);
            }
            object l_objTouchline = Activator.CreateInstance(l_objExchange.m_objTouchlineType);
            CStructFields.Initialise(l_objTouchline);
            for (int l_nIndex = 1; l_nIndex < l_strFields.Length; l_nIndex++)
            {
                int l_nEquals = l_strFields[l_nIndex].IndexOf('=');
                if (l_nEquals <= 0)
                {
                    throw new FormatException("no FIELD=VALUE in '" + l_strFields[l_nIndex] + "'");
                }
                CStructFields.Set(l_objTouchline, l_strFields[l_nIndex].Substring(0, l_nEquals).Trim(), Uri.UnescapeDataString(l_strFields[l_nIndex].Substring(l_nEquals + 1).Trim()));
            }
            int l_nLength = Marshal.SizeOf(l_objExchange.m_objTouchlineType);
            System.Reflection.FieldInfo l_objHeaderField = l_objExchange.m_objTouchlineType.GetField("InfoFeedMsgHeader");
            int l_nMsgCode = 0 != l_objExchange.m_nMsgCode ? l_objExchange.m_nMsgCode : ((tagInfoFeedMsgHeader)l_objHeaderField.GetValue(l_objTouchline)).MsgCode;
            l_objHeaderField.SetValue(l_objTouchline, Header(l_objExchange.m_nSegmentId, 0, l_objExchange.m_nInstrumentType, l_nMsgCode, l_nLength));
            f_strKey = l_objExchange.Key(l_objTouchline);
            return CFeedWire.ToNetwork(l_objTouchline, l_nLength, l_objExchange.m_strKeepOrder);
        }
    }
}
