/*
 * Turns market-watch feed records into message codes and into open-interest updates for Excel as
 * part of the main terminal form. GetInstrumentNameForGeneralFeed resolves a general-feed
 * instrument name from a record's symbol, using one of three lookups on m_objGeneralFeedDataInfo
 * chosen by the instrument type in the header. GetMsgCode maps a segment, instrument type and
 * broadcast type to a message code through nested switches. UpdateExcelOpenInterest calls
 * GetMsgCode to put that code into the row key, then builds one '|'-separated payload of
 * open-interest fields and sends it over the "MyDataStream" channel of m_objMasterPumpForExcel.
 * Two dictionaries shape the payload: m_objOpenInterestkey records which keys have already been
 * processed, and m_objOpenInterestTouchlinekey supplies a stored prefix that replaces the flag
 * prefix only while a key is not yet recorded.
 */
#region NameSpaces

using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections.Generic;

using TickerPlant_Common;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_TPContributors;
using TickerPlant_UI;
using TickerPlant_Global;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;
using System.Data.SqlClient;
using System.Configuration.Install;
#endregion

namespace BriroDor
{
    /// <summary> 
    /// Class<br></br> 
    /// Used as the main window for this application.<br></br> 
    /// Implements methods to initialize different objects/datastructures.<br></br> 
    /// Also gets the initialize settings from the configuration files.<br></br> 
    /// </summary> 
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// To get GeneralFeed InstrumentName from the Symbol.
        /// </summary>
        private short GetInstrumentNameForGeneralFeed(CMarketWatchDataInfo f_objMarketWatchDataInfo, ref String l_strInstrumentType)
        {
            // Dispatches on the instrument type from the message header, and each of the three
            // handled types uses a different lookup on m_objGeneralFeedDataInfo. Any other
            // instrument type skips every lookup and falls through to return 0, so
            // l_strInstrumentType keeps whatever value the caller passed in.
            if (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == (int)EInstrumentType.ECOMMODITY)
            {
                // Trailing null characters are removed from the fixed-width symbol bytes before
                // the lookup, so padding does not stop a match. A return of -1 from the lookup is
                // the only result treated as failure here.
                if (m_objGeneralFeedDataInfo.GetGeneralFeedInstrumentNameFromSymbol(CCommonFunctions.RemoveTrailingNullChar(f_objMarketWatchDataInfo.m_btSymbol),
                                                                                                                        ref l_strInstrumentType) == -1)
                {
                    // The failure is logged at info level rather than as an error. The caller
                    // learns of it only through the -1 return, because nothing is thrown.
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                         "GetInstrumentNameForGeneralFeed()",
                                         "GetGeneralFeedInstrumentNameFromSymbol() Failed .",
                                         (short)CErrorLog.ELOG_LEVELS.eINFO);
                    // Returns at once, so the checks for the other instrument types are never
                    // reached. Callers should test for -1 before they rely on l_strInstrumentType.
                    return -1;
                }
            }
            else if (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == (int)EInstrumentType.ETCURRENCY)
            {
                // Currency instruments go through the FOREX-specific lookup. It gets the same
                // null-trimmed symbol and follows the same -1 failure rule as the commodity branch
                // above.
                if (m_objGeneralFeedDataInfo.GetGeneralFeedFOREXInstrumentNameFromSymbol(CCommonFunctions.RemoveTrailingNullChar(f_objMarketWatchDataInfo.m_btSymbol),
                                                                                                                        ref l_strInstrumentType) == -1)
                {
                    // Same logging pattern as the commodity branch, but the message names the
                    // FOREX lookup so the log shows which of the three lookups failed.
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                         "GetInstrumentNameForGeneralFeed()",
                                         "GetGeneralFeedFOREXInstrumentNameFromSymbol() Failed .",
                                         (short)CErrorLog.ELOG_LEVELS.eINFO);
                    // Returns the same -1 failure code as the other branches, so a caller cannot
                    // tell from the return value which lookup failed.
                    return -1;
                }
            }
            else if (f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType == (int)EInstrumentType.EMETAL)
            {
                // Metal instruments use the lookup with Commodity in its name, while ECOMMODITY
                // itself uses the plain lookup above. Keep this pairing as coded if the branches
                // are reordered.
                if (m_objGeneralFeedDataInfo.GetGeneralFeedCommodityInstrumentNameFromSymbol(CCommonFunctions.RemoveTrailingNullChar(f_objMarketWatchDataInfo.m_btSymbol),
                                                                                                                        ref l_strInstrumentType) == -1)
                {
                    // Logged at info level with the name of the lookup that failed, like the other
                    // two branches.
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                         "GetInstrumentNameForGeneralFeed()",
                                         "GetGeneralFeedCommodityInstrumentNameFromSymbol() Failed .",
                                         (short)CErrorLog.ELOG_LEVELS.eINFO);
                    // Third and last failure exit. Every failure path in this method returns -1
                    // and every other path returns 0.
                    return -1;
                }
            }
            // Reached on success for the three handled types and also for every unhandled
            // instrument type. A 0 result therefore does not by itself mean that a name was found.
            return 0;
        }

        #region Method to Get the MsgCode
        /// <summary> 
        /// To Get the MsgCode.
        /// </summary> 		
        private void GetMsgCode(System.Int32 f_nSegmentId, System.Int32 f_nInstrumentType, System.Int32 f_nMsgType, ref int f_nMsgCode)
        {
            // A three-level lookup: segment first, then instrument type, then broadcast message
            // type. Only the combinations listed below assign f_nMsgCode. A value that matches no
            // case at any level leaves the ref argument exactly as the caller passed it, so
            // callers must seed it with a known default; UpdateExcelOpenInterest seeds it with 0.
            switch (f_nSegmentId)//input value to determine msg code
            {
                // In the preferential derivatives segment, both instrument types handled here map
                // only the index-live broadcast, and they map it to the same constant.
                case (int)ESegmentId.EBSEDERIVATIVESPREF:
                    switch (f_nInstrumentType)
                    {
                        // Running preferential contracts yield EMT_INDEXLIVE_BSE_CSOP for
                        // index-live broadcasts, and nothing for any other message type.
                        case (int)EInstrumentType.ERUNNINGCONTRACTSPREFERENTIAL:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_INDEXLIVE:
                                    f_nMsgCode = MessageCodes.EMT_INDEXLIVE_BSE_CSOP;
                                    break;
                            }
                            break;
                        // Closing-price preferential instruments produce the same code as running
                        // preferential contracts above, so the code alone does not tell the two
                        // instrument types apart.
                        case (int)EInstrumentType.ECLOSINGPRICEPREF:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_INDEXLIVE:
                                    f_nMsgCode = MessageCodes.EMT_INDEXLIVE_BSE_CSOP;
                                    break;
                            }
                            break;
                    }
                    break;
                // The preferential currency segment handles two broadcast types, the currency
                // update and the snapshot request. It handles them only for running preferential
                // contracts.
                case (int)ESegmentId.EBSECURRENCYPREF:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTSPREFERENTIAL:
                            switch (f_nMsgType)
                            {
                                // EMT_CURRENCYUPDATE_BSE_CUPD is shared with the non-preferential
                                // currency segment below, so both segments produce the same code
                                // for currency updates.
                                case (int)BroadcastId.EMT_CURRENCYUPDATE:
                                    f_nMsgCode = MessageCodes.EMT_CURRENCYUPDATE_BSE_CUPD;
                                    break;
                                // The snapshot request likewise maps to EMT_SNAPSHOT_BSE_CSR in
                                // both currency segments.
                                case (int)BroadcastId.EMT_SNAPSHOT_REQ:
                                    f_nMsgCode = MessageCodes.EMT_SNAPSHOT_BSE_CSR;
                                    break;
                            }
                            break;
                    }
                    break;
                // The non-preferential currency segment mirrors the preferential one, but it
                // matches ERUNNINGCONTRACTS instead of ERUNNINGCONTRACTSPREFERENTIAL.
                case (int)ESegmentId.EBSECURRENCY:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_CURRENCYUPDATE:
                                    f_nMsgCode = MessageCodes.EMT_CURRENCYUPDATE_BSE_CUPD;
                                    break;
                                case (int)BroadcastId.EMT_SNAPSHOT_REQ:
                                    f_nMsgCode = MessageCodes.EMT_SNAPSHOT_BSE_CSR;
                                    break;
                            }
                            break;
                    }
                    break;
                // The derivatives segment has the same structure as the cash segment below:
                // running contracts map order insertion and ticker updates, and closing price maps
                // the closing index and index request. Its constants end in RCO and CCO where the
                // cash constants end in RC and CC.
                case (int)ESegmentId.EBSEDERIVATIVES:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                // Order insertion for running derivative contracts. This is one of
                                // the most common pairings in the table, and almost every segment
                                // maps it to its own constant.
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_BSE_RCO;
                                    break;
                                case (int)BroadcastId.EMT_TICKER_AND_TICKER_INDEX_UPDATE:
                                    f_nMsgCode = MessageCodes.EMT_TICKER_AND_TICKER_INDEX_UPDATE_BSE_RCO;
                                    break;
                            }
                            break;
                        // The closing-price instrument type handles a different set of broadcasts
                        // from running contracts. An order insertion sent with ECLOSINGPRICE
                        // therefore leaves the code unchanged.
                        case (int)EInstrumentType.ECLOSINGPRICE:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_CLOSING_INDEX:
                                    f_nMsgCode = MessageCodes.EMT_CLOSING_INDEX_BSE_CCO;
                                    break;
                                case (int)BroadcastId.EMT_INDEX_REQUEST_2_BE:
                                    f_nMsgCode = MessageCodes.EMT_INDEX_REQUEST_2_BE_BSE_CCO;
                                    break;
                            }
                            break;
                    }
                    break;
                // The cash segment handles the same four instrument and message pairs as
                // derivatives, each with its own constant.
                case (int)ESegmentId.EBSECASH:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_BSE_RC;
                                    break;
                                case (int)BroadcastId.EMT_TICKER_AND_TICKER_INDEX_UPDATE:
                                    f_nMsgCode = MessageCodes.EMT_TICKER_AND_TICKER_INDEX_UPDATE_BSE_RC;
                                    break;
                            }
                            break;
                        case (int)EInstrumentType.ECLOSINGPRICE:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_CLOSING_INDEX:
                                    f_nMsgCode = MessageCodes.EMT_CLOSING_INDEX_BSE_CC;
                                    break;
                                case (int)BroadcastId.EMT_INDEX_REQUEST_2_BE:
                                    f_nMsgCode = MessageCodes.EMT_INDEX_REQUEST_2_BE_BSE_CC;
                                    break;
                            }
                            break;
                    }
                    break;
                // The indices segment separates live index values from closing index values. Only
                // the closing-index type accepts the index-request broadcast.
                case (int)ESegmentId.EBSEINDICES:
                    switch (f_nInstrumentType)
                    {
                        // Live index data maps only the index-live broadcast here, to
                        // EMT_INDEXLIVE_BSE_IO, which is a different constant from the
                        // preferential derivatives mapping above.
                        case (int)EInstrumentType.EINDEXLIVE:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_INDEXLIVE:
                                    f_nMsgCode = MessageCodes.EMT_INDEXLIVE_BSE_IO;
                                    break;
                            }
                            break;
                        case (int)EInstrumentType.ECLOSINGINDEX:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_CLOSING_INDEX:
                                    f_nMsgCode = MessageCodes.EMT_CLOSING_INDEX_BSE_CICO;
                                    break;
                                case (int)BroadcastId.EMT_INDEX_REQUEST_2_BE:
                                    f_nMsgCode = MessageCodes.EMT_INDEX_REQUEST_2_BE_BSE_CICO;
                                    break;
                            }
                            break;
                    }break;
                // EcExChange has the widest mapping in the table: eleven broadcast types for
                // running contracts, five for market-level messages, and further single mappings
                // for index-live, news and closing-price instruments.
                case (int)ESegmentId.EcExChange:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_NSE_RC;
                                    break;
                                // The market-picture broadcast maps to EMT_MARKET_PICTURE_NSE_MP
                                // both here and for the index-live instrument type further down.
                                // The closing-price instrument type maps the same broadcast to a
                                // different constant.
                                case (int)BroadcastId.EMT_MARKET_PICTURE:
                                    f_nMsgCode = MessageCodes.EMT_MARKET_PICTURE_NSE_MP;
                                    break;
                                case (int)BroadcastId.EMT_LAST_TRADED_TIME:
                                    f_nMsgCode = MessageCodes.EMT_LAST_TRADED_TIME_NSE_LTT;
                                    break;
                                case (int)BroadcastId.EMT_TURNOVER_INDEX:
                                    f_nMsgCode = MessageCodes.EMT_TURNOVER_INDEX_NSE_TI;
                                    break;
                                // EMT_GREEK_VALUE_NSE_GV, EMT_TURNOVER_INFORMATION_NSE_TIC,
                                // EMT_HIGH_LOW_COST_NSE_HIL, EMT_PUBLIC_INFORMATION_NSE_PI and
                                // EMT_TURNOVER_INDEX_NSE_TI are also produced by the
                                // futures-and-options segment, so for these broadcasts the code
                                // does not identify the segment.
                                case (int)BroadcastId.EMT_GREEK_VALUE:
                                    f_nMsgCode = MessageCodes.EMT_GREEK_VALUE_NSE_GV;
                                    break;
                                case (int)BroadcastId.EMT_TURNOVER_INFORMATION:
                                    f_nMsgCode = MessageCodes.EMT_TURNOVER_INFORMATION_NSE_TIC;
                                    break;
                                // The indicative closing price gets a cash-side constant here. The
                                // futures-and-options segment uses its own constant for the same
                                // broadcast.
                                case (int)BroadcastId.EMT_INDICATIVE_CLOSING_PRICE:
                                    f_nMsgCode = MessageCodes.EMT_INDICATIVE_CLOSING_PRICE_NSE_MP_ICP;
                                    break;
                                case (int)BroadcastId.EMT_HIGH_LOW_COST:
                                    f_nMsgCode = MessageCodes.EMT_HIGH_LOW_COST_NSE_HIL;
                                    break;
                                case (int)BroadcastId.EMT_PUBLIC_INFORMATION:
                                    f_nMsgCode = MessageCodes.EMT_PUBLIC_INFORMATION_NSE_PI;
                                    break;
                                case (int)BroadcastId.EMT_FII_INFORMATION:
                                    f_nMsgCode = MessageCodes.EMT_FII_INFORMATION_NSE_FIS;
                                    break;
                                // Handled only for running contracts in this segment. The constant
                                // is distinct from the closing-price index request further down.
                                case (int)BroadcastId.EMT_INDEX_REQ_EXCHANGE_2_BE:
                                    f_nMsgCode = MessageCodes.EMT_INDEX_REQ_EXCHANGE_2_BE_NSE_MP_ICP;
                                    break;
                            }
                            break;
                        // Market-level messages such as opening incidents, rejections, control
                        // messages and exchange messages are keyed on EMARKET rather than on a
                        // contract instrument type.
                        case (int)EInstrumentType.EMARKET:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_NSE_M;
                                    break;
                                case (int)BroadcastId.EMT_OPENING_INCIDENT_MESSAGE:
                                    f_nMsgCode = MessageCodes.EMT_OPENING_INCIDENT_MESSAGE_NSE_OIM_ICM;
                                    break;
                                // The rejection broadcast maps to a constant whose name says
                                // rejection response, and the futures-and-options segment has its
                                // own counterpart for it.
                                case (int)BroadcastId.EMT_REJECTION:
                                    f_nMsgCode = MessageCodes.EMT_REJECTION_RESPONSE_NSE_RJ;
                                    break;
                                case (int)BroadcastId.EMT_CONTROL_MESSAGE:
                                    f_nMsgCode = MessageCodes.EMT_CONTROL_MESSAGE_NSE_OIM_ICM;
                                    break;
                                // EMT_EXCHANGE_MESSAGE_NSE_EM is shared with the
                                // futures-and-options segment's market messages.
                                case (int)BroadcastId.EMT_EXCHANGE_MESSAGE:
                                    f_nMsgCode = MessageCodes.EMT_EXCHANGE_MESSAGE_NSE_EM;
                                    break;
                            }
                            break;
                        case (int)EInstrumentType.EINDEXLIVE:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_MARKET_PICTURE:
                                    f_nMsgCode = MessageCodes.EMT_MARKET_PICTURE_NSE_MP;
                                    break;
                            }
                            break;
                        // News for this segment needs the stocks-plus-securities news instrument
                        // type. The international news segments further down use EPUBLICNEWS
                        // instead.
                        case (int)EInstrumentType.ENEWSSTOCKSPLURSECURITIES:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_NEWS:
                                    f_nMsgCode = MessageCodes.EMT_NEWS_NSE_NEWS;
                                    break;
                            }
                            break;
                        // Closing-price data maps market picture and index request to constants
                        // that differ from the running-contract versions.
                        case (int)EInstrumentType.ECLOSINGPRICE:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_MARKET_PICTURE:
                                    f_nMsgCode = MessageCodes.EMT_MARKET_PICTURE_NSE_CP;
                                    break;
                                case (int)BroadcastId.EMT_INDEX_REQUEST_2_BE:
                                    f_nMsgCode = MessageCodes.EMT_INDEX_REQUEST_2_BE_NSE_MP_CP;
                                    break;
                            }
                            break;
                    }
                    break;
                // Parallel to EcExChange for running contracts and market messages, but without
                // last-traded-time, FII information or the exchange index request. Several
                // constants carry an F suffix, while others are reused unchanged from EcExChange.
                case (int)ESegmentId.EIDxfUTURESANDOPTIONS:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_NSE_RCF;
                                    break;
                                case (int)BroadcastId.EMT_MARKET_PICTURE:
                                    f_nMsgCode = MessageCodes.EMT_MARKET_PICTURE_NSE_MPF;
                                    break;
                                case (int)BroadcastId.EMT_PUBLIC_INFORMATION:
                                    f_nMsgCode = MessageCodes.EMT_PUBLIC_INFORMATION_NSE_PI;
                                    break;
                                case (int)BroadcastId.EMT_HIGH_LOW_COST:
                                    f_nMsgCode = MessageCodes.EMT_HIGH_LOW_COST_NSE_HIL;
                                    break;
                                case (int)BroadcastId.EMT_GREEK_VALUE:
                                    f_nMsgCode = MessageCodes.EMT_GREEK_VALUE_NSE_GV;
                                    break;
                                case (int)BroadcastId.EMT_TURNOVER_INFORMATION:
                                    f_nMsgCode = MessageCodes.EMT_TURNOVER_INFORMATION_NSE_TIC;
                                    break;
                                case (int)BroadcastId.EMT_INDICATIVE_CLOSING_PRICE:
                                    // The indicative closing price here uses a futures-specific
                                    // constant rather than the one used by EcExChange.
                                    f_nMsgCode = MessageCodes.EMT_INDICATIVE_CLOSING_PRICE_NSE_MPF_ICPF;
                                    break;
                                case (int)BroadcastId.EMT_TURNOVER_INDEX:
                                    f_nMsgCode = MessageCodes.EMT_TURNOVER_INDEX_NSE_TI;
                                    break;
                            }
                            break;
                        // Market-level messages for this segment. Order insertion, opening
                        // incident, rejection and control use futures-specific constants, and the
                        // exchange message reuses the shared one.
                        case (int)EInstrumentType.EMARKET:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_NSE_MF;
                                    break;
                                case (int)BroadcastId.EMT_OPENING_INCIDENT_MESSAGE:
                                    f_nMsgCode = MessageCodes.EMT_OPENING_INCIDENT_MESSAGE_NSE_OIMF_ICMF;
                                    break;
                                case (int)BroadcastId.EMT_REJECTION:
                                    f_nMsgCode = MessageCodes.EMT_REJECTION_RESPONSE_NSE_RJF;
                                    break;
                                case (int)BroadcastId.EMT_CONTROL_MESSAGE:
                                    f_nMsgCode = MessageCodes.EMT_CONTROL_MESSAGE_NSE_CM;
                                    break;
                                case (int)BroadcastId.EMT_EXCHANGE_MESSAGE:
                                    f_nMsgCode = MessageCodes.EMT_EXCHANGE_MESSAGE_NSE_EM;
                                    break;
                            }
                            break;
                    }
                    break;
                // The currency-derivative segment maps three broadcasts for running contracts,
                // each to a constant ending in CD.
                case (int)ESegmentId.EcExCurrency:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_NSE_RCCD;
                                    break;
                                case (int)BroadcastId.EMT_MARKET_PICTURE:
                                    f_nMsgCode = MessageCodes.EMT_MARKET_PICTURE_NSE_MPCD;
                                    break;
                                // The snapshot request here gets its own constant, separate from
                                // the BSE currency snapshot code above.
                                case (int)BroadcastId.EMT_SNAPSHOT_REQ:
                                    f_nMsgCode = MessageCodes.EMT_SNAPSHOT_NSE_CDSR;
                                    break;
                            }
                            break;
                    }
                    break;
                // From here on most segments follow one pattern: only running contracts with an
                // order-insertion broadcast produce a code. Any other instrument or message type
                // for these segments leaves f_nMsgCode unchanged.
                case (int)ESegmentId.EcExSlump:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_NSE_RCS;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EIPO:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_NSE_P; 
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EWDMDebt:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_NSE_RCD;
                                    break;
                            }
                            break;
                    }
                    break;
                // EIndices breaks the pattern by keying running contracts on the EMT_INDICES
                // broadcast rather than on order insertion.
                case (int)ESegmentId.EIndices:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_INDICES:
                                    f_nMsgCode = MessageCodes.EMT_INDICES_NCX_I;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EMCX:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_MCX_OI;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.ENCDX:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_NCDX_OI;
                                    break;
                            }
                            break;
                    }
                    break;
                // Segments such as this one, the mutual-fund segment and the insurance segment map
                // order insertion to constants with an E_ prefix.
                case (int)ESegmentId.EMI:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_E_I;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EICEX:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_ICEX_OI;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EMutualFund:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_E_MF;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.ECSE:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_E_CSE;
                                    break;
                            }
                            break;
                    }
                    break;
                // Both segments named with CHAPMAN only respond to snapshot requests. One keys on
                // the index-live instrument type and the other on the yield instrument type.
                case (int)ESegmentId.ECHAPMANINDICES:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.EINDEXLIVE:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_SNAPSHOT_REQ:
                                    f_nMsgCode = MessageCodes.EMT_SNAPSHOT_CB_IL;
                                    break;
                            }
                            break;
                    }
                    break;
                // A yield instrument with a snapshot request gives EMT_SNAPSHOT_CB_TO. Any other
                // pairing leaves the code as it was.
                case (int)ESegmentId.ECHAPMANYIELD:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.EYIELD:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_SNAPSHOT_REQ:
                                    f_nMsgCode = MessageCodes.EMT_SNAPSHOT_CB_TO;
                                    break;
                            }
                            break;
                    }
                    break;
                // The three international news and contents segments each need EPUBLICNEWS with
                // the news broadcast, and each produces a distinct news constant.
                case (int)ESegmentId.EINTLLORVADEXFEED:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.EPUBLICNEWS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_NEWS:
                                    f_nMsgCode = MessageCodes.EMT_NEWS_INTL_TP_NEWS;
                                    break;
                            }
                            break;
                    }

                    break;
                // Same shape as the previous segment, with a different news constant for this
                // source.
                case (int)ESegmentId.EINTLDOWJONES:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.EPUBLICNEWS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_NEWS:
                                    f_nMsgCode = MessageCodes.EMT_NEWS_INTL_DJ_NEWS;
                                    break;
                            }
                            break;
                    }
                    break;
                // Third news-style segment, again keyed on EPUBLICNEWS and the news broadcast.
                case (int)ESegmentId.EINTLLORVADEXCONTENTS:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.EPUBLICNEWS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_NEWS:
                                    f_nMsgCode = MessageCodes.EMT_NEWS_INTL_TP_CONTENTS;
                                    break;
                            }
                            break;
                    }
                    break;
                // A segment whose name begins with CHAPMAN but which, unlike the two above, uses
                // the order-insertion pattern on running contracts.
                case (int)ESegmentId.ECHAPMANFBIL2:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_CB_FBIL;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.ENSEIND:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_NSE_INDEX;
                                    break;
                            }
                            break;
                    }
                    break;
                // The precious-metal segment maps two broadcasts for running contracts: order
                // insertion and the gold picture.
                case (int)ESegmentId.EcEXprECIOUSMETAL:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_EXPM_RCPM;
                                    break;
                                // EMT_GOLD_PICTURE is mapped only in this segment, so a
                                // gold-picture broadcast from any other segment leaves the code
                                // unchanged.
                                case (int)BroadcastId.EMT_GOLD_PICTURE:
                                    f_nMsgCode = MessageCodes.EMT_GOLD_PICTURE_EXPM_GP;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.ELIVEINSURANCE:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_E_INSURANCE;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.ESGXFUTURESANDOPTIONS:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_SGX_I;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EDcxFUTURESANDOPTIONS:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_DGCX_I;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EIceNew:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_ICE_I;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EMCSE:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_MC;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EcEXNMS:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_CMS;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.ECBOT:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_CBOT_CB;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.ELIFFE:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_LIFFE_L;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.ESmx:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_SMX_MS;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EGbot:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_GBOT_GB;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EBfx:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_BFX_BF;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EUse:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_USE_R_USE;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EEcoInd:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_ECO_RC;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EDceOldVer:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_DCE_RC;
                                    break;
                            }
                            break;
                    }
                    break;
                // Spread symbols are keyed on the EMARKET instrument type and the spread-symbol
                // broadcast, not on running contracts with order insertion.
                case (int)ESegmentId.ESpreadSymbol:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.EMARKET:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_SPREAD_SYMBOL:
                                    f_nMsgCode = MessageCodes.EMT_SPREAD_SYMBOL_SP_SYM;
                                    break;
                            }
                            break;
                    }
                    break;
                // This segment and the next two still key on order insertion, but they map to
                // constants whose names do not contain ORDERINSERTION.
                case (int)ESegmentId.ECSeScE:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_CSE_ScE;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EnceScE:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_NCE_ScE;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EAce:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ACE_ScE;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.ENSEL:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_NSEL_ELEL;
                                    break;
                            }
                            break;
                    }
                    break;
                // This segment is keyed on the NAV broadcast rather than on order insertion.
                // Running contracts with any other message type give no code.
                case (int)ESegmentId.EUIMF:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_NAVMESSAGE:
                                    f_nMsgCode = MessageCodes.EMT_NAVMESSAGE_UIMF_NAV;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EUIIRDA:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_UIINSU;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EUITRCE:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_UITRCE;
                                    break;
                            }
                            break;
                    }
                    break;
                case (int)ESegmentId.EUIFIMM:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_UIFIMM;
                                    break;
                            }
                            break;
                    }
                    break;
                // Last mapped segment. A segment id missing from the outer switch leaves
                // f_nMsgCode untouched, just as an unmatched inner case does.
                case (int)ESegmentId.EUIBUYBACKCORPBOND:
                    switch (f_nInstrumentType)
                    {
                        case (int)EInstrumentType.ERUNNINGCONTRACTS:
                            switch (f_nMsgType)
                            {
                                case (int)BroadcastId.EMT_ORDERINSERTION:
                                    f_nMsgCode = MessageCodes.EMT_ORDERINSERTION_BUYBACK;
                                    break;
                            }
                            break;
                    }
                    break;

            }
        }

        #endregion

        /// <summary>
        ///  Update Excel Open Interest
        /// </summary>
        private short UpdateExcelOpenInterest(CMarketWatchDataInfo f_objMarketwatchDataInfo, String f_strKeyInfo, List<IntPtr> f_objWindowHandleArrayList, Int16 f_nonlineFlag)
        {
            // Both settings must be true for anything to be built or sent. Otherwise the method
            // does nothing and still returns 0, which it does on every path.
            if (CUIFunctions.UseTPExcelRTDUtil == true)
            {
                if (CUIFunctions.ExportToExcelRTD == true)
                {
                    // The message type comes from the data-info object itself, while the segment
                    // and instrument type passed to GetMsgCode come from its message header.
                    Int32 l_nMsgType = 0;
                    // Seeded with 0 because GetMsgCode only assigns on a match. An unmapped
                    // combination therefore puts "0" into the key as its message code.
                    Int32 l_nMsgCode = 0;
                    String l_strUpdateValue1;
                    String l_strUpdateValue2;
                    // Read once and passed by value to GetMsgCode, which uses it as the innermost
                    // switch value.
                    l_nMsgType = f_objMarketwatchDataInfo.m_nMsgType;
                    //Code change for rowid got mixed for Commodity and 
                    // temp for alertwindow

                    String l_strAryV = f_strKeyInfo;

                    // The incoming key is '|'-separated. For example, "ABC|FUTIDX|X|Y" splits into
                    // the four parts ABC, FUTIDX, X and Y.
                    string[] splited1 = l_strAryV.Split(new Char[] { '|' });
                    // All three pieces start empty. A key with only one part therefore leaves the
                    // instrument name empty, and the message code is still inserted after it.
                    String l_strSymbol = "", l_strInstName = "", l_strAryVTemp = "";
                    // Keeps the first part as the symbol and the second as the instrument name.
                    // Every later part is re-joined with a leading '|', so "ABC|FUTIDX|X|Y" gives
                    // l_strAryVTemp "|X|Y".
                    for (int i = 0; i < splited1.Length; i++)
                    {
                        // Only the position of a part decides its role, so an empty part in the
                        // symbol position still counts as the symbol.
                        if (i == 0)
                            l_strSymbol = splited1[i];
                        else if (i == 1)
                            l_strInstName = splited1[i];
                        else
                            l_strAryVTemp = l_strAryVTemp + "|" + splited1[i];
                    }
                    // Looks up the message code so that it can be placed into the key. This
                    // separates rows that share a symbol and instrument name but come from
                    // different segments or message types.
                    GetMsgCode(f_objMarketwatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId,
                                   f_objMarketwatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType, l_nMsgType, ref l_nMsgCode);
                    // The message code is inserted as the third part of the key. With code 12,
                    // "ABC|FUTIDX|X|Y" becomes "ABC|FUTIDX|12|X|Y", and a two-part key
                    // "ABC|FUTIDX" becomes "ABC|FUTIDX|12".
                    l_strAryV = l_strSymbol + "|" + l_strInstName + "|" + Convert.ToString(l_nMsgCode) + l_strAryVTemp;

                    //end of code change
                    string l_strKey = l_strAryV;
                    // The payload starts with the online flag followed by '@'. A flag of 1 gives
                    // "1@", and every field is appended after that.
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.Append(f_nonlineFlag);
                    sb.Append("@");

                    // Snapshot of the bare prefix, for example "1@". It is later compared with the
                    // full payload and stripped from it when a stored touchline prefix takes its
                    // place.
                    String l_strBeforeChangeValue = sb.ToString();
                    String l_strValue = "";

                    // Append for rowid got mixed to Commodity and alert window
                    if (f_objMarketwatchDataInfo.m_nContractType > 0)
                    {
                        // GenerateExcelRowId receives l_strAryV by ref and can rewrite it.
                        // l_strKey already holds the earlier string, and strings are immutable, so
                        // the dictionary key stays without any row-id change while the key written
                        // to Excel includes it.
                        GenerateExcelRowId(f_objMarketwatchDataInfo.m_nContractType, ref l_strAryV);
                    }

                    // Every '|' in the key becomes '#', so the row key and the field name form one
                    // '#'-separated cell address. "ABC|FUTIDX|12" becomes "ABC#FUTIDX#12".
                    string l_strKeyValue = l_strAryV.Replace("|", "#");
                    //end of append for row id

                    l_strUpdateValue1 = Convert.ToString(f_objMarketwatchDataInfo.m_nOpenInterest);
                    if (l_strUpdateValue1 == null)
                    {
                        l_strUpdateValue1 = "0";
                    }
                    // Each field is appended as key, '#', field name, '=', value and '|'. An open
                    // interest of 1200 gives "ABC#FUTIDX#12#OI=1200|".
                    sb.Append(l_strKeyValue + "#OI=" + l_strUpdateValue1 + "|");

                    // The next eight fields report open interest and strike price for the highest
                    // and second-highest call entries and then for the put entries. Their order
                    // and field names form the payload that the receiver parses.
                    l_strUpdateValue1 = Convert.ToString(f_objMarketwatchDataInfo.m_nHighestCEOpenInterest);
                    if (l_strUpdateValue1 == null)
                    {
                        l_strUpdateValue1 = "0";
                    }
                    sb.Append(l_strKeyValue + "#HighestCE OI=" + l_strUpdateValue1 + "|");

                    l_strUpdateValue1 = Convert.ToString(f_objMarketwatchDataInfo.m_nHighestCEStrikePrice);
                    if (l_strUpdateValue1 == null)
                    {
                        l_strUpdateValue1 = "0";
                    }
                    sb.Append(l_strKeyValue + "#HighestCE Stk Price=" + l_strUpdateValue1 + "|");

                    l_strUpdateValue1 = Convert.ToString(f_objMarketwatchDataInfo.m_nSecondHighestCEOpenInterest);
                    if (l_strUpdateValue1 == null)
                    {
                        l_strUpdateValue1 = "0";
                    }
                    sb.Append(l_strKeyValue + "#Second HighestCE OI=" + l_strUpdateValue1 + "|");
                    l_strUpdateValue1 = Convert.ToString(f_objMarketwatchDataInfo.m_nSecondHighestCEStrikePrice);
                    if (l_strUpdateValue1 == null)
                    {
                        l_strUpdateValue1 = "0";
                    }
                    sb.Append(l_strKeyValue + "#Second HighestCE Stk Price=" + l_strUpdateValue1 + "|");


                    // The put-side fields mirror the four call-side fields above in the same order
                    // of open interest and strike price.
                    l_strUpdateValue1 = Convert.ToString(f_objMarketwatchDataInfo.m_nHighestPEOpenInterest);
                    if (l_strUpdateValue1 == null)
                    {
                        l_strUpdateValue1 = "0";
                    }
                    sb.Append(l_strKeyValue + "#HighestPE OI=" + l_strUpdateValue1 + "|");

                    l_strUpdateValue1 = Convert.ToString(f_objMarketwatchDataInfo.m_nHighestPEStrikePrice);
                    if (l_strUpdateValue1 == null)
                    {
                        l_strUpdateValue1 = "0";
                    }
                    sb.Append(l_strKeyValue + "#HighestPE Stk Price=" + l_strUpdateValue1 + "|");

                    l_strUpdateValue1 = Convert.ToString(f_objMarketwatchDataInfo.m_nSecondHighestPEOpenInterest);
                    if (l_strUpdateValue1 == null)
                    {
                        l_strUpdateValue1 = "0";
                    }
                    sb.Append(l_strKeyValue + "#Second HighestPE OI=" + l_strUpdateValue1 + "|");
                    l_strUpdateValue1 = Convert.ToString(f_objMarketwatchDataInfo.m_nsecondHighestPEStrikePrice);
                    if (l_strUpdateValue1 == null)
                    {
                        l_strUpdateValue1 = "0";
                    }
                    sb.Append(l_strKeyValue + "#Second HighestPE Stk Price=" + l_strUpdateValue1 + "|");

                    Double l_dNetChgOI; //This is the change in the value of OI field from (Previous OI - OI)

                    // The raw change is current minus previous open interest. With OI 1200 and
                    // previous 1000 it is 200. It is computed unconditionally but sent only under
                    // the checks below.
                    l_dNetChgOI = f_objMarketwatchDataInfo.m_nOpenInterest - f_objMarketwatchDataInfo.m_nPreviousOpenInterest;

                    Double l_dOPenIntChange;
                    l_dOPenIntChange = 0;
                    // The default text is "0", and it is replaced only when both previous and
                    // current open interest are non-zero.
                    l_strUpdateValue1 = l_dOPenIntChange.ToString();

                    if (f_objMarketwatchDataInfo.m_nPreviousOpenInterest != 0)  // Previous OI field is 0 so OI field is sent as 0.
                    {
                        // With a non-zero previous value but zero current OI, the field stays "0"
                        // instead of reporting the full drop as a negative change.
                        if (f_objMarketwatchDataInfo.m_nOpenInterest == 0)  // OI field is 0 so OI field is sent as 0.
                            l_dOPenIntChange = 0;
                        else
                        {
                            // Sends the raw difference as text. For OI 1200 and previous 1000 the
                            // field is "NetChgOI=200".
                            l_dOPenIntChange = (l_dNetChgOI);
                            l_strUpdateValue1 = l_dOPenIntChange.ToString();
                        }
                    }
                    // The NetChgOI field is appended on every call, holding either the computed
                    // difference or "0".
                    sb.Append(l_strKeyValue + "#NetChgOI=" + l_strUpdateValue1 + "|");

                    //Curr.Vol - Prev.Vol
                    Double l_dVolumeChange, l_dOPenIntChangeVolume;

                    l_dVolumeChange = 0.00;
                    // The percentage field defaults to "0" without a sign or decimals, and keeps
                    // that form whenever previous open interest is zero.
                    l_strUpdateValue2 = "0";

                    if (f_objMarketwatchDataInfo.m_nPreviousOpenInterest != 0)  // Previous volume field is 0 so sent value is 0.
                    {
                        // If current OI is zero, the numerator stays 0, so the percentage below
                        // works out to zero rather than to the full drop.
                        l_dOPenIntChangeVolume = 0;

                        if (f_objMarketwatchDataInfo.m_nOpenInterest != 0)  // Current volume field is 0 so sent value is 0.
                            l_dOPenIntChangeVolume = (l_dNetChgOI) / 100;

                        // The absolute value of previous OI is used as the denominator, so the
                        // sign of the result always follows the sign of the net change.
                        l_dOPenIntChange = Math.Abs(f_objMarketwatchDataInfo.m_nPreviousOpenInterest) / 100d;

                        // Both terms are scaled by 100 and the result is multiplied by 100, which
                        // gives net change divided by the absolute previous OI, times 100. For net
                        // 200 and previous 1000 this is 2 / 10 * 100 = 20.
                        l_dVolumeChange = (double)(l_dOPenIntChangeVolume / l_dOPenIntChange) * 100;

                        // Rounded to two decimals before formatting, so 12.345 becomes 12.35 or
                        // 12.34 depending on binary representation and midpoint rounding.
                        l_dVolumeChange = Math.Round(l_dVolumeChange, 2);

                        l_strUpdateValue2 = l_dVolumeChange.ToString("0.00");

                        // The three-section format puts an explicit plus on positive values, a
                        // minus on negative values and prints zero as "0.00". A value of 20 is
                        // sent as "+20.00" and -5.5 as "-5.50".
                        l_strUpdateValue2 = l_dVolumeChange.ToString("+0.00;-0.00;0.00");
                    }

                    // This field carries the signed text when previous OI is non-zero and the
                    // plain "0" default otherwise.
                    sb.Append(l_strKeyValue + "#%ChgOI=" + l_strUpdateValue2 + "|");

                    Double l_dVolume30Change;

                    //Curr.Vol - 30 Min Vol
                    l_dVolume30Change = f_objMarketwatchDataInfo.m_nOpenInterest - f_objMarketwatchDataInfo.m_nLast30MinOI;

                    // -1 in the last-30-minute value marks that no earlier reading is held, and
                    // then the whole current OI counts as the change. With OI 500 the change
                    // becomes 500 instead of 501.
                    if (f_objMarketwatchDataInfo.m_nLast30MinOI == -1)
                        l_dVolume30Change = f_objMarketwatchDataInfo.m_nOpenInterest;

                    l_dOPenIntChange = 0;
                    // Reuses l_dOPenIntChange from the percentage step. It is reset here so the
                    // field text starts at "0".
                    l_strUpdateValue1 = l_dOPenIntChange.ToString();

                    // A 30-minute value of 0 keeps the field at "0", while -1 passes this check
                    // and sends the full current OI as set above.
                    if (f_objMarketwatchDataInfo.m_nLast30MinOI != 0)
                    {
                        // As with the net change, zero current OI is reported as "0" rather than
                        // as a negative difference.
                        if (f_objMarketwatchDataInfo.m_nOpenInterest == 0)
                            l_dOPenIntChange = 0;
                        else
                        {
                            // With OI 800 and a 30-minute value of 650, the field is
                            // "Last30MinsOI=150".
                            l_dOPenIntChange = (l_dVolume30Change);
                            l_strUpdateValue1 = l_dOPenIntChange.ToString();
                        }
                    }
                    sb.Append(l_strKeyValue + "#Last30MinsOI=" + l_strUpdateValue1 + "|");

                    //Curr.Vol - 1 Hour change
                    l_dOPenIntChange = f_objMarketwatchDataInfo.m_nOpenInterest - f_objMarketwatchDataInfo.m_nLastOneHourOI;

                    // Same -1 rule as the 30-minute field: no earlier hourly reading means the
                    // whole current OI is reported.
                    if (f_objMarketwatchDataInfo.m_nLastOneHourOI == -1)
                        l_dOPenIntChange = f_objMarketwatchDataInfo.m_nOpenInterest;

                    // The volume variable is reused as a scratch value for the hourly field and
                    // reset to 0 first.
                    l_dOPenIntChangeVolume = 0;
                    l_strUpdateValue1 = l_dOPenIntChangeVolume.ToString();

                    // The hourly field follows the same zero checks as the 30-minute field. A zero
                    // hourly baseline or a zero current OI leaves it at "0".
                    if (f_objMarketwatchDataInfo.m_nLastOneHourOI != 0)
                    {
                        if (f_objMarketwatchDataInfo.m_nOpenInterest == 0)
                            l_dOPenIntChangeVolume = 0;
                        else
                        {
                            l_dOPenIntChangeVolume = (l_dOPenIntChange);
                            l_strUpdateValue1 = l_dOPenIntChangeVolume.ToString();
                        }
                    }
                    // Last field in the payload. Every field, this one included, ends with '|',
                    // and the final separator is trimmed before sending.
                    sb.Append(l_strKeyValue + "#Last1HrOI=" + l_strUpdateValue1 + "|");


                    // Compares the full payload with the bare flag prefix captured earlier, to
                    // decide between sending the built fields and the path below.
                    if (l_strBeforeChangeValue != sb.ToString())
                    {
                        // The touchline prefix is applied only while the key has not yet been
                        // recorded in m_objOpenInterestkey. It is recorded at the end of the
                        // method.
                        if (m_objOpenInterestkey.ContainsKey(l_strKey) == false)
                        {
                            l_strValue = "";
                            // When a stored touchline entry exists for this key, its value takes
                            // the place of the "<flag>@" prefix at the start of the payload.
                            if (m_objOpenInterestTouchlinekey.ContainsKey(l_strKey) == true)
                            {
                                // The replacement is limited to the first two characters. For a
                                // one-digit flag such as 1, the prefix "1@" fills exactly those
                                // characters, so what remains is just the field list.
                                l_strValue = Convert.ToString(sb.Replace(l_strBeforeChangeValue, "", 0, 2));

                                // The stored touchline value is read with the same un-row-id key
                                // used for the dictionaries.
                                String l_sConfigValue = Convert.ToString(m_objOpenInterestTouchlinekey[l_strKey]);
                                sb = new System.Text.StringBuilder();
                                // A new builder is started with the stored value and the stripped
                                // field list is appended after it, so the payload is the stored
                                // value followed by the fields.
                                sb.Append(l_sConfigValue);
                                sb.Append(l_strValue);
                            }
                        }
                        // to remove last "|" symbol, it is added at the end of every individual field
                        sb = sb.Replace("|", "", sb.Length - 1, 1);

                        // Sends the finished payload, without its trailing '|', as one message on
                        // the "MyDataStream" channel to the window handles passed in. The layout
                        // is either the flag prefix or the stored touchline value, followed by the
                        // fields.
                        m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(sb), f_objWindowHandleArrayList);
                    }
                    else
                    {
                        //condition added, only unregistered key will be send another message out. registered key will update only if it is changed.
                        if (m_objOpenInterestkey.ContainsKey(l_strKey) == false)
                        {
                            sb = new System.Text.StringBuilder();
                            if (m_objOpenInterestTouchlinekey.ContainsKey(l_strKey) == true)
                            {
                                String l_sConfigValue = Convert.ToString(m_objOpenInterestTouchlinekey[l_strKey]);
                                sb.Append(l_sConfigValue);
                            }
                            if (sb.Length > 0)
                            {
                                // to remove last "|" symbol, it is added at the end of every individual field
                                sb = sb.Replace("|", "", sb.Length - 1, 1);

                                m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(sb), f_objWindowHandleArrayList);
                            }
                        }
                    }
                    // The key is recorded after the first pass whether or not anything was sent.
                    // Later updates for the same key then skip the touchline prefix and keep the
                    // "<flag>@" prefix.
                    if (m_objOpenInterestkey.ContainsKey(l_strKey) == false)
                        m_objOpenInterestkey.Add(l_strKey, l_strKey);

                }
            }
            // Always 0. Callers cannot learn from the return value whether a message was built or
            // sent.
            return 0;
        }

    }

}
