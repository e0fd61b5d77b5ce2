/*
 * Handles one incoming feed message for the strategy-tracker output window. It turns the message's
 * segment, instrument type and, for some derivative feeds, contract type into a
 * "segment|instrument|contract" key, and drops the message unless that key is subscribed and
 * tracking is running. It then casts the message to its feed-specific type to read prices, volume,
 * open interest, a display description and a reference key. The condition IDs carried in the
 * message are mapped through m_objReferenceHash, and ResetHashValues and UpdateHashValues fill a
 * fresh m_objPaintHash whose met entries each become one row, inserted newest-first into a capped
 * backup table, the displayed table (subject to filters) and the filter table, after which paging,
 * counters, message colour, title and current cell are refreshed. State kept across calls includes
 * m_nSegmentID, the highest message timestamp seen and the three data sets.
 */
using System;
using System.Data;

using TickerPlant_Common;

using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_MCX;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_NCDEX;

namespace TickerPlant_QueryModule
{
    public partial class CFrmQueryModuleOutput : TickerPlant_UI.frmUIBase
    {
        #region "METHODS"

        #region "PROCESS MESSAGE"

        /// <summary>
        /// This method is an entry point to receive all broadcasted messages.
        /// This method identifies the particular exchange and instrument, checks which
        /// strategy conditions are met and adds a row for each met condition to the output grid.
        /// </summary>
        /// <param name="f_objGeneralMessage">Incoming General Message.</param>
        /// <returns>Returns zero.</returns>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            // Everything runs inside one try block. Any exception, such as a failed cast or an
            // index past the end of a split key or condition array, is logged by the catch below
            // and the method still returns 0. Rows already inserted for earlier met conditions of
            // the same message stay in the tables.
            try
            {
                #region "INITIALIZATION OF VARIABLES"

                // Reset to true for each output row before the filter checks below. Every filter
                // can only set it to false, so under an applied filter a row reaches the displayed
                // and filter tables only when all active filters agree.
                Boolean l_bFilterBy = true;

                String l_strStrategy = TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY;
                String l_strExchangeName = TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY;
                Int32 l_nTimeStamp = 0;
                Int32 l_nMessageTimeStamp = 0;
                Int32 l_nStrikePrice = 0;
                String l_strDescription = TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY;
                // Scaled last traded price for the current row. The close price is the same for
                // every row of one message, so when it is zero this stays 0.0 for all of them.
                Double l_nLTP = 0.0;
                String l_strMessage = TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY;
                Int32 l_nVolume = 0;
                // Net change in display units; the percentage calculation further down is derived
                // from it, so it must be computed first.
                Double l_nChangeValue = 0.0;
                Double l_nPercentageChange = 0.0;
                Int32 l_nOpenInterest = 0;
                // Filled by the CreateKey call of the matched segment branch and later split on
                // '|' to recover the exchange ID and, for some segments, the expiry. It keeps its
                // initial value when no branch matches.
                String l_strReferenceNo = TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY;
                String l_strColor = TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY;
                String l_strKey = TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY;

                Int32 l_nMessageFTCode = 0;
                Int32 l_nScripCode = 0;
                Int32 l_nIdentifierOfTheUnderlying = 0;
                Int32 l_nUnderlyingUniqueIdentifier = 0;
                Int32 l_nExpiryDate = 0;

                byte[] l_btGroupName;
                String l_strGroupName = "";

                byte[] l_btSeries;
                String l_strSeries = "";

                byte[] l_btSource;
                String l_strSource = "";

                byte[] l_btExchangeSymbol;
                String l_strExchangeSymbol = "";

                byte[] l_btCompositeSymbol;
                String l_strCompositeSymbol = "";

                byte[] l_btSymbol;
                String l_strSymbol = "";

                byte[] l_btInstrument;
                String l_strInstrument = "";

                byte[] l_btOptionType;
                String l_strOptionType = "";

                // Assigned only in the branches that pass it to CreateKey, which is why it has no
                // initial value.
                byte l_btMarketType;

                Int32 l_nInstrumentType = 0;
                Int32 l_nClosePrice = 0;
                Int32 l_nPreviousClosePrice = 0;

                // Number of entries to read from l_nConditionMeetArray. It stays 0 for segment and
                // instrument combinations with no branch, so the condition loop then does nothing
                // and no row is produced.
                Int32 l_nRecordCnt = 0;

                Int32 l_nContractType = 0;

                Int16[] l_nConditionMeetArray = null;

                CTickerPlantQMMCXFAOInfo l_objLorvaDexQMMCXFAOInfo = null;
                CTickerPlantQMBSEEQInfo l_objLorvaDexQMBSEEQInfo = null;
                CTickerPlantQMNSEEQInfo l_objLorvaDexQMNSEEQInfo = null;
                CTickerPlantQMNSEFAOInfo l_objLorvaDexQMNSEFAOInfo = null;
                CTickerPlantQMMCXSEFAOInfo l_objLorvaDexQMMCXSEFAOInfo = null;
                CTickerPlantQMMCXSEDERInfo l_objLorvaDexQMMCXSEDERInfo = null;
                CTickerPlantQMMCXSEEQInfo l_objLorvaDexQMMCXSEEQInfo = null;
                CTickerPlantQMNCXFAOInfo l_objLorvaDexQMNCXFAOInfo = null;
                CTickerPlantQMTPContributorsFOREXSpotInfo l_objLorvaDexQMFOREXSpotInfo = null;
                CTickerPlantQMNCDEXFAOInfo l_objLorvaDexQMNCDEXFAOInfo = null;

                // Subscription key of the form segment|instrument|contract type, for example
                // "4|2|3". It is compared against m_objSegmentInstKeyArrayList before any further
                // work.
                String l_strKeyToBeVerify = "";

                // One contract-type label per derivative feed. Each stays at "" unless its own
                // segment branch sets it, and the contract-type filters further down compare
                // against these labels.
                String l_strNSEFAOContractType = "";
                String l_strMCXSEFAOContractType = "";
                String l_strMSXSEDERContractType = "";
                String l_strNCXFAOContractType = "";
                String l_strNCDEXFAOContractType = "";
                // Two-decimal text of the strike, set only for segment 2 and for segment 4
                // instrument 2 when the strike is non-zero. It is reused in the description and in
                // the SeriesForChart text.
                String strStrikePrice = "";

                #endregion

                #region "GET BUFFER OF UDP MESSAGE"

                // Stored in a field rather than a local, so the segment of the last processed
                // message remains on the instance after this call, and every later segment test in
                // this method reads that field.
                m_nSegmentID = f_objGeneralMessage.GetSegmentId();

                l_nInstrumentType = f_objGeneralMessage.GetInstrumentType();

                // These five combinations carry a contract type, so the message is cast here to
                // read it for the key. The later segment switch reads these same objects without
                // casting again, so each condition here must stay in step with its branch below or
                // that branch dereferences a null reference.
                if ((m_nSegmentID == 4) && (l_nInstrumentType == 2))
                {
                    l_objLorvaDexQMNSEFAOInfo = (CTickerPlantQMNSEFAOInfo)f_objGeneralMessage;
                    l_strKeyToBeVerify = m_nSegmentID + System.Convert.ToString('|') + l_nInstrumentType + System.Convert.ToString('|') + l_objLorvaDexQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_nContractType;
                }
                else if ((m_nSegmentID == 34) && (l_nInstrumentType == 1))
                {
                    l_objLorvaDexQMMCXSEFAOInfo = (CTickerPlantQMMCXSEFAOInfo)f_objGeneralMessage;
                    l_strKeyToBeVerify = m_nSegmentID + System.Convert.ToString('|') + l_nInstrumentType + System.Convert.ToString('|') + l_objLorvaDexQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nContractType;
                }
                else if ((m_nSegmentID == 34) && (l_nInstrumentType == 4))
                {
                    l_objLorvaDexQMMCXSEDERInfo = (CTickerPlantQMMCXSEDERInfo)f_objGeneralMessage;
                    l_strKeyToBeVerify = m_nSegmentID + System.Convert.ToString('|') + l_nInstrumentType + System.Convert.ToString('|') + l_objLorvaDexQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nContractType;
                }
                else if ((m_nSegmentID == 35) && (l_nInstrumentType == 1))
                {
                    l_objLorvaDexQMNCXFAOInfo = (CTickerPlantQMNCXFAOInfo)f_objGeneralMessage;
                    l_strKeyToBeVerify = m_nSegmentID + System.Convert.ToString('|') + l_nInstrumentType + System.Convert.ToString('|') + l_objLorvaDexQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_nContractType;
                }
                else if ((m_nSegmentID == 9) && (l_nInstrumentType == 1))
                {
                    l_objLorvaDexQMNCDEXFAOInfo = (CTickerPlantQMNCDEXFAOInfo)f_objGeneralMessage;
                    l_strKeyToBeVerify = m_nSegmentID + System.Convert.ToString('|') + l_nInstrumentType + System.Convert.ToString('|') + l_objLorvaDexQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_nContractType;
                }
                else
                {
                    // Every other combination uses 0 as the contract part, so a segment 3
                    // instrument 1 message is checked as "3|1|0".
                    l_strKeyToBeVerify = m_nSegmentID + System.Convert.ToString('|') + l_nInstrumentType + System.Convert.ToString('|') + 0;
                }

                // Messages for combinations the user did not subscribe to leave before any parsing
                // or table work.
                if (m_objSegmentInstKeyArrayList.Contains(l_strKeyToBeVerify) == false)
                {
                    return 0;
                }

                if (m_bStartStopTracker) // that means user has stopped this tracker so return from function.
                    return 0;

                // Each branch fills the same set of locals from its own message type. A segment or
                // instrument type with no branch leaves the record count at 0 and the reference
                // key unset, so no row can be produced for it.
                switch (m_nSegmentID)
                {
                    case 2:
                        #region "MCX"

                        l_strExchangeName = TICKERPLANT_EXCHANGE_MCX;

                        switch (l_nInstrumentType)
                        {
                            case 1:

                                // Segment 2 is not among the pre-cast combinations above, so its
                                // message is cast here.
                                l_objLorvaDexQMMCXFAOInfo = (CTickerPlantQMMCXFAOInfo)f_objGeneralMessage;

                                l_nTimeStamp = l_objLorvaDexQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

                                l_nMessageFTCode = l_objLorvaDexQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_nFTCode;
                                l_btSymbol = l_objLorvaDexQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_btSymbol;

                                l_nIdentifierOfTheUnderlying = l_objLorvaDexQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_nIdentifierOfTheUnderlying;
                                l_nExpiryDate = l_objLorvaDexQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_nExpiryDate;
                                l_nStrikePrice = l_objLorvaDexQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_nStrikePrice;
                                l_btOptionType = l_objLorvaDexQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_btOptionType;

                                l_nClosePrice = l_objLorvaDexQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_nClosePrice;
                                l_nVolume = l_objLorvaDexQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_nVolume;
                                l_nPreviousClosePrice = l_objLorvaDexQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_nPreviousClosePrice;
                                l_nOpenInterest = l_objLorvaDexQMMCXFAOInfo.InfoFeedQMMCXFAORecordInfo.m_nOpenInterest;

                                // The message carries the IDs of the conditions it met together
                                // with how many of them are valid; both are read by the condition
                                // loop after the switch.
                                l_nRecordCnt = l_objLorvaDexQMMCXFAOInfo.m_nNoOfRecords;
                                l_nConditionMeetArray = l_objLorvaDexQMMCXFAOInfo.m_nConditionMeetArray;

                                // This fills l_objTickerPlantMCXScripInfo by ref. The instrument name
                                // below is read from that object, not from the message.
                                l_objMCXFAOScrip.GetMCXFAOScripInfoForStrategyTracker(l_nMessageFTCode, l_nIdentifierOfTheUnderlying, l_btOptionType, l_nExpiryDate, l_nStrikePrice, ref l_objTickerPlantMCXScripInfo);

                                l_strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentName);
                                l_strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btOptionType);
                                l_strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btSymbol);

                                if (l_nStrikePrice != 0)
                                {
                                    // The strike carries two implied decimals. For example,
                                    // 12345 gives 123.45, then "123.45" with two-decimal
                                    // formatting.
                                    Double l_strStrikePrice = Convert.ToDouble(l_nStrikePrice) / 100;
                                    strStrikePrice = l_strStrikePrice.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                }

                                // The description is symbol, upper-cased expiry date and option
                                // type with TERMINAL_QUERY_MODULE_DEFAULT_OPTION_TYPE removed. For
                                // a non-zero strike the raw strike divided by 100 is appended as
                                // an unformatted double, so 12300 shows as 123 while 12345 shows
                                // as 123.45.
                                if (l_nStrikePrice == 0)
                                    l_strDescription = l_strSymbol + " " + Convert.ToDateTime(ConvertToDate(l_nExpiryDate)).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper() + " " + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btOptionType).Replace(TERMINAL_QUERY_MODULE_DEFAULT_OPTION_TYPE, TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY);
                                else
                                    l_strDescription = l_strSymbol + " " + Convert.ToDateTime(ConvertToDate(l_nExpiryDate)).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper() + " " + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btOptionType).Replace(TERMINAL_QUERY_MODULE_DEFAULT_OPTION_TYPE, TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY) + " " + Convert.ToDouble(l_nStrikePrice) / 100;

                                // The reference key built here is later split on '|' and its fifth
                                // part (index 4) is read back as the expiry for segment 2, so the
                                // field order produced by this CreateKey overload matters.
                                CMCXFAOTouchlineDetail.CreateKey(m_nSegmentID, l_nInstrumentType, l_nMessageFTCode, l_nIdentifierOfTheUnderlying, l_nExpiryDate, l_nStrikePrice, l_btOptionType, ref l_strReferenceNo);
                                // Contract type 0 makes the profile lookup key for this segment
                                // the reference key followed by "|0".
                                l_nContractType = 0;
                                break;

                            default:
                                break;
                        }

                        break;

                    #endregion

                    case 3:
                        #region "BSE"

                        // The exchange name goes into the sExchange column and, for this segment
                        // only, is also prefixed to the SeriesForChart text.
                        l_strExchangeName = TICKERPLANT_EXCHANGE_BSE_EQUITY;

                        switch (l_nInstrumentType)
                        {
                            case 1:

                                // While the delay flag is set, the message is dropped before being
                                // cast or read.
                                if (m_bDelayForBSE == true)
                                    return 0;

                                l_objLorvaDexQMBSEEQInfo = (CTickerPlantQMBSEEQInfo)f_objGeneralMessage;

                                l_nTimeStamp = l_objLorvaDexQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

                                l_nMessageFTCode = l_objLorvaDexQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_nFTCode;

                                l_btSymbol = l_objLorvaDexQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_btScripId;
                                l_btGroupName = l_objLorvaDexQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_btGroupName;
                                l_nScripCode = l_objLorvaDexQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_nScripCode;

                                l_nClosePrice = l_objLorvaDexQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_nClosePrice;
                                l_nPreviousClosePrice = l_objLorvaDexQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_nPreviousClosePrice;

                                l_nVolume = l_objLorvaDexQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_nVolume;
                                l_nOpenInterest = l_objLorvaDexQMBSEEQInfo.InfoFeedQMBSEEQRecordInfo.m_nOpenInterest;

                                l_nRecordCnt = l_objLorvaDexQMBSEEQInfo.m_nNoOfRecords;
                                l_nConditionMeetArray = l_objLorvaDexQMBSEEQInfo.m_nConditionMeetArray;

                                l_strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btSymbol);
                                l_strGroupName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btGroupName);
                                // No expiry or strike exists for this feed; the description is the
                                // symbol, scrip code and group name separated by spaces, and the
                                // same three parts reappear in SeriesForChart for this segment.
                                l_strDescription = l_strSymbol + " " + l_nScripCode + " " + l_strGroupName;

                                // Only segment, instrument and feed code make up this key, and
                                // l_nContractType is set to 0 so the profile lookup uses "|0".
                                CBSEEQMarketPictureInfo.CreateKey(m_nSegmentID, l_nInstrumentType, l_nMessageFTCode, ref l_strReferenceNo);
                                l_nContractType = 0;
                                break;

                            default:
                                break;
                        }

                        break;

                    #endregion

                    case 4:
                        #region "NSE"

                        l_strExchangeName = "NSE";

                        switch (l_nInstrumentType)
                        {
                            case 1:

                                // Same delay gate as above, using the flag for this segment's
                                // equity feed.
                                if (m_bDelayForNSEEq == true)
                                    return 0;

                                l_objLorvaDexQMNSEEQInfo = (CTickerPlantQMNSEEQInfo)f_objGeneralMessage;

                                l_nTimeStamp = l_objLorvaDexQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

                                l_nMessageFTCode = l_objLorvaDexQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_nFTCode;

                                l_btSymbol = l_objLorvaDexQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_btSymbol;
                                l_btSeries = l_objLorvaDexQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_btSeries;

                                l_nClosePrice = l_objLorvaDexQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_nClosePrice;
                                l_nPreviousClosePrice = l_objLorvaDexQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_nPreviousClosePrice;

                                l_nVolume = l_objLorvaDexQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_nVolume;
                                l_nOpenInterest = l_objLorvaDexQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_nOpenInterest;

                                l_strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btSymbol);
                                l_strSeries = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btSeries);
                                // Market type is read here because the CreateKey call below
                                // includes it in the reference key.
                                l_btMarketType = l_objLorvaDexQMNSEEQInfo.InfoFeedQMNSEEQRecordInfo.m_btMarketType;
                                l_strDescription = l_strSymbol + " " + l_strSeries;

                                l_nRecordCnt = l_objLorvaDexQMNSEEQInfo.m_nNoOfRecords;
                                l_nConditionMeetArray = l_objLorvaDexQMNSEEQInfo.m_nConditionMeetArray;

                                CNSEEQTouchlineDetail.CreateKey(m_nSegmentID, l_nInstrumentType, l_nMessageFTCode, l_btSeries, l_btMarketType, ref l_strReferenceNo);
                                l_nContractType = 0;
                                break;

                            case 2:

                                if (m_bDelayForNSEFAO == true)
                                    return 0;

                                // No cast here: l_objLorvaDexQMNSEFAOInfo was assigned by the
                                // pre-cast block near the top for segment 4 instrument 2.
                                l_nTimeStamp = l_objLorvaDexQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

                                l_nMessageFTCode = l_objLorvaDexQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_nFTCode;

                                l_btSymbol = l_objLorvaDexQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_btSymbol;
                                l_btSeries = l_objLorvaDexQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_btSeries;
                                l_btInstrument = l_objLorvaDexQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_btInstrument;
                                l_btOptionType = l_objLorvaDexQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_btOptionType;
                                l_btMarketType = l_objLorvaDexQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_btMarketType;
                                l_nContractType = l_objLorvaDexQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_nContractType;

                                l_nExpiryDate = l_objLorvaDexQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_nExpiryDate;
                                l_nStrikePrice = l_objLorvaDexQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_nStrikePrice;

                                l_nClosePrice = l_objLorvaDexQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_nClosePrice;
                                l_nPreviousClosePrice = l_objLorvaDexQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_nPreviousClosePrice;
                                l_nVolume = l_objLorvaDexQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_nVolume;
                                l_nOpenInterest = l_objLorvaDexQMNSEFAOInfo.InfoFeedQMNSEFAORecordInfo.m_nOpenInterest;

                                l_nRecordCnt = l_objLorvaDexQMNSEFAOInfo.m_nNoOfRecords;
                                l_nConditionMeetArray = l_objLorvaDexQMNSEFAOInfo.m_nConditionMeetArray;

                                l_strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btSymbol);
                                l_strSeries = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btSeries);
                                l_strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btInstrument);
                                l_strOptionType = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btOptionType);

                                // The strike is divided by
                                // TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED and rounded to two
                                // places before formatting; when the strike is 0, strStrikePrice
                                // stays empty.
                                if (l_nStrikePrice != 0)
                                {
                                    Double l_strStrikePrice = System.Math.Round(l_nStrikePrice / TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED, 2);
                                    strStrikePrice = l_strStrikePrice.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                }

                                // This segment always places the strike text before the option
                                // type. With a zero strike the empty strStrikePrice leaves two
                                // adjacent spaces in the description.
                                l_strDescription = l_strSymbol + " " + Convert.ToDateTime(ConvertToDate(l_nExpiryDate)).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper() + " " + strStrikePrice + " " + l_strOptionType.Replace(TERMINAL_QUERY_MODULE_DEFAULT_OPTION_TYPE, TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY);

                                CNSEFAOTouchlineDetail.CreateKey(m_nSegmentID, l_nInstrumentType, l_nMessageFTCode, l_btInstrument, l_nExpiryDate, l_nStrikePrice, l_btOptionType, ref l_strReferenceNo);

                                // Contract types 1, 2 and 3 each require their label to be present
                                // in m_objNSEFAOConditions, or the message is dropped. Any other
                                // value leaves l_strNSEFAOContractType empty and processing
                                // continues.
                                if (l_nContractType == 1)
                                {
                                    if (!m_objNSEFAOConditions.Contains(TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTINUOUS))
                                        return 0;

                                    l_strNSEFAOContractType = TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTINUOUS;
                                    // Trim removes trailing spaces from the description before the
                                    // suffix is added; the suffix itself ends with a space, which
                                    // is kept.
                                    l_strDescription = l_strDescription.Trim() + " Continuous ";
                                }


                                if (l_nContractType == 2)
                                {
                                    if (!m_objNSEFAOConditions.Contains(TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTRACT))
                                        return 0;

                                    l_strNSEFAOContractType = TICKERPLANT_EXCHANGE_NSE_FUTURE_CONTRACT;
                                }

                                if (l_nContractType == 3)
                                {
                                    if (!m_objNSEFAOConditions.Contains(TICKERPLANT_EXCHANGE_NSE_OPTION))
                                        return 0;

                                    l_strNSEFAOContractType = TICKERPLANT_EXCHANGE_NSE_OPTION;
                                }

                                break;

                            default:
                                break;
                        }

                        break;

                    #endregion

                    case 34:
                        #region "MCX_SE"

                        l_strExchangeName = "MCX-SX";

                        switch (l_nInstrumentType)
                        {
                            case 1:

                                // Uses the object cast in the pre-cast block for segment 34
                                // instrument 1.
                                l_nTimeStamp = l_objLorvaDexQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

                                l_nMessageFTCode = l_objLorvaDexQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nFTCode;
                                l_btSymbol = l_objLorvaDexQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_btSymbol;

                                l_nIdentifierOfTheUnderlying = l_objLorvaDexQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nIdentifierOfTheUnderlying;
                                l_nExpiryDate = l_objLorvaDexQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nExpiryDate;
                                l_nStrikePrice = l_objLorvaDexQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nStrikePrice;
                                l_btOptionType = l_objLorvaDexQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_btOptionType;

                                l_nClosePrice = l_objLorvaDexQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nClosePrice;
                                l_nVolume = l_objLorvaDexQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nVolume;
                                l_nPreviousClosePrice = l_objLorvaDexQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nPreviousClosePrice;
                                l_nOpenInterest = l_objLorvaDexQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nOpenInterest;

                                l_nRecordCnt = l_objLorvaDexQMMCXSEFAOInfo.m_nNoOfRecords;
                                l_nConditionMeetArray = l_objLorvaDexQMMCXSEFAOInfo.m_nConditionMeetArray;
                                // The record's contract type selects which of the three condition
                                // labels below must be enabled.
                                l_nContractType = l_objLorvaDexQMMCXSEFAOInfo.InfoFeedQMMCXSEFAORecordInfo.m_nContractType;


                                l_strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btSymbol);

                                // In this segment's descriptions the strike is divided by
                                // TERMINAL_QUERY_MODULE_NUMBER_TEN_THOUSAND rather than the
                                // literal 100 used by segments 2, 35 and 9.
                                if (l_nStrikePrice == 0)
                                    l_strDescription = l_strSymbol + " " + Convert.ToDateTime(ConvertToDate(l_nExpiryDate)).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper() + " " + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btOptionType).Replace(TERMINAL_QUERY_MODULE_DEFAULT_OPTION_TYPE, TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY);
                                else
                                    l_strDescription = l_strSymbol + " " + Convert.ToDateTime(ConvertToDate(l_nExpiryDate)).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper() + " " + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btOptionType).Replace(TERMINAL_QUERY_MODULE_DEFAULT_OPTION_TYPE, TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY) + " " + Convert.ToDouble(l_nStrikePrice) / TERMINAL_QUERY_MODULE_NUMBER_TEN_THOUSAND;

                                // This overload takes the underlying ID and option type before
                                // expiry and strike. For instrument 1 of this segment the expiry
                                // is later read back from index 5 of the '|'-separated key, so
                                // that layout must stay stable.
                                TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(m_nSegmentID, l_nInstrumentType, l_nMessageFTCode, l_nIdentifierOfTheUnderlying, l_btOptionType, l_nExpiryDate, l_nStrikePrice, ref l_strReferenceNo);

                                // Same gating as segment 4: each recognised contract type must
                                // have its label in m_objMCXSEFAOConditions, and type 1 also gets
                                // the continuous suffix.
                                if (l_nContractType == 1)
                                {
                                    if (!m_objMCXSEFAOConditions.Contains(TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTINUOUS))
                                        return 0;

                                    l_strMCXSEFAOContractType = TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTINUOUS;
                                    l_strDescription = l_strDescription.Trim() + " Continuous ";
                                }

                                if (l_nContractType == 2)
                                {
                                    if (!m_objMCXSEFAOConditions.Contains(TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTRACT))
                                        return 0;

                                    l_strMCXSEFAOContractType = TICKERPLANT_EXCHANGE_MCXSE_FUTURE_CONTRACT;
                                }

                                if (l_nContractType == 3)
                                {
                                    if (!m_objMCXSEFAOConditions.Contains(TICKERPLANT_EXCHANGE_MCXSE_OPTION))
                                        return 0;

                                    l_strMCXSEFAOContractType = TICKERPLANT_EXCHANGE_MCXSE_OPTION;
                                }

                                break;

                            case 4:

                                // Uses the object cast in the pre-cast block for segment 34
                                // instrument 4.
                                l_nTimeStamp = l_objLorvaDexQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

                                l_nMessageFTCode = l_objLorvaDexQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nFTCode;

                                l_nUnderlyingUniqueIdentifier = l_objLorvaDexQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nUnderlyingUniqueIdentifier;
                                l_nExpiryDate = l_objLorvaDexQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nExpiryDate;
                                l_nStrikePrice = l_objLorvaDexQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nStrikePrice;
                                l_btOptionType = l_objLorvaDexQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_btOptionType;

                                l_nClosePrice = l_objLorvaDexQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nClosePrice;
                                l_nVolume = l_objLorvaDexQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nVolume;
                                l_nPreviousClosePrice = l_objLorvaDexQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nPreviousClosePrice;
                                l_nOpenInterest = l_objLorvaDexQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nOpenInterest;

                                l_nRecordCnt = l_objLorvaDexQMMCXSEDERInfo.m_nNoOfRecords;
                                l_nConditionMeetArray = l_objLorvaDexQMMCXSEDERInfo.m_nConditionMeetArray;
                                l_nContractType = l_objLorvaDexQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_nContractType;


                                // The symbol is taken straight from the record; l_btSymbol is not
                                // assigned in this branch.
                                l_strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexQMMCXSEDERInfo.InfoFeedQMMCXSEDERRecordInfo.m_btSymbol);

                                // Same description layout and strike divisor as instrument 1. The
                                // LTP and net change below take the divide-by-100 branch for
                                // instrument 4, because their scaling test names only instrument 1
                                // of segment 34.
                                if (l_nStrikePrice == 0)
                                    l_strDescription = l_strSymbol + " " + Convert.ToDateTime(ConvertToDate(l_nExpiryDate)).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper() + " " + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btOptionType).Replace(TERMINAL_QUERY_MODULE_DEFAULT_OPTION_TYPE, TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY);
                                else
                                    l_strDescription = l_strSymbol + " " + Convert.ToDateTime(ConvertToDate(l_nExpiryDate)).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper() + " " + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btOptionType).Replace(TERMINAL_QUERY_MODULE_DEFAULT_OPTION_TYPE, TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY) + " " + Convert.ToDouble(l_nStrikePrice) / TERMINAL_QUERY_MODULE_NUMBER_TEN_THOUSAND;

                                TickerPlant_MCX_SE.CMCXSEDERVTouchlineDetail.CreateKey(m_nSegmentID, l_nInstrumentType, l_nMessageFTCode, l_nUnderlyingUniqueIdentifier, l_btOptionType, l_nExpiryDate, l_nStrikePrice, ref l_strReferenceNo);

                                // Only contract types 1 and 2 are recognised here, both checked
                                // against the same m_objMCXSEFAOConditions set as instrument 1;
                                // any other type leaves l_strMSXSEDERContractType empty without
                                // dropping the message.
                                if (l_nContractType == 1)
                                {
                                    if (!m_objMCXSEFAOConditions.Contains(TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTINUOUS))
                                        return 0;

                                    l_strMSXSEDERContractType = TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTINUOUS;
                                    l_strDescription = l_strDescription.Trim() + " Continuous ";
                                }

                                if (l_nContractType == 2)
                                {
                                    if (!m_objMCXSEFAOConditions.Contains(TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTRACT))
                                        return 0;

                                    l_strMSXSEDERContractType = TICKERPLANT_EXCHANGE_MCXSE_DERIVATIVE_CONTRACT;
                                }

                                break;

                            case 3:

                                // Instrument 3 is not pre-cast because its subscription key uses
                                // contract part 0.
                                l_objLorvaDexQMMCXSEEQInfo = (CTickerPlantQMMCXSEEQInfo)f_objGeneralMessage;

                                l_nTimeStamp = l_objLorvaDexQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

                                l_nMessageFTCode = l_objLorvaDexQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_nFTCode;
                                l_btSymbol = l_objLorvaDexQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_btSymbol;
                                l_btSeries = l_objLorvaDexQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_btSeries;

                                l_nClosePrice = l_objLorvaDexQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_nClosePrice;
                                l_nPreviousClosePrice = l_objLorvaDexQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_nPreviousClosePrice;

                                l_nVolume = l_objLorvaDexQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_nVolume;
                                l_nOpenInterest = l_objLorvaDexQMMCXSEEQInfo.InfoFeedQMMCXSEEQRecordInfo.m_nOpenInterest;

                                l_strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btSymbol);
                                l_strSeries = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btSeries);
                                l_strDescription = l_strSymbol + " " + l_strSeries;

                                l_nRecordCnt = l_objLorvaDexQMMCXSEEQInfo.m_nNoOfRecords;
                                l_nConditionMeetArray = l_objLorvaDexQMMCXSEEQInfo.m_nConditionMeetArray;

                                // A fixed Int16 value of 2 is passed as market type; the record's
                                // own market type is not read in this branch.
                                TickerPlant_MCX_SE.CMCXSEEQTouchlineDetail.CreateKey(m_nSegmentID, l_nInstrumentType, l_nMessageFTCode, l_btSeries, (Int16)2, ref l_strReferenceNo);
                                l_nContractType = 0;
                                break;

                            default:
                                break;
                        }
                        break;

                    #endregion

                    case 35:
                        #region "NCX"

                        l_strExchangeName = "NSE-CUR";

                        switch (l_nInstrumentType)
                        {
                            case 1:

                                // Uses the object cast in the pre-cast block for segment 35
                                // instrument 1.
                                l_nTimeStamp = l_objLorvaDexQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                                l_nMessageFTCode = l_objLorvaDexQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_nFTCode;
                                l_btSymbol = l_objLorvaDexQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_btSymbol;
                                l_btInstrument = l_objLorvaDexQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_btInstrument;
                                l_nExpiryDate = l_objLorvaDexQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_nExpiryDate;
                                l_nStrikePrice = l_objLorvaDexQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_nStrikePrice;
                                l_btOptionType = l_objLorvaDexQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_btOptionType;
                                l_nClosePrice = l_objLorvaDexQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_nClosePrice;
                                l_nVolume = l_objLorvaDexQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_nVolume;
                                l_nPreviousClosePrice = l_objLorvaDexQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_nPreviousClosePrice;
                                l_nOpenInterest = l_objLorvaDexQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_nOpenInterest;
                                l_nRecordCnt = l_objLorvaDexQMNCXFAOInfo.m_nNoOfRecords;
                                l_nConditionMeetArray = l_objLorvaDexQMNCXFAOInfo.m_nConditionMeetArray;
                                l_nContractType = l_objLorvaDexQMNCXFAOInfo.InfoFeedQMNCXFAORecordInfo.m_nContractType;
                                l_strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btSymbol);
                                l_strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btInstrument);

                                // The strike divisor here is the literal 100, with no rounding or
                                // formatting.
                                if (l_nStrikePrice == 0)
                                    l_strDescription = l_strSymbol + " " + Convert.ToDateTime(ConvertToDate(l_nExpiryDate)).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper() + " " + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btOptionType).Replace(TERMINAL_QUERY_MODULE_DEFAULT_OPTION_TYPE, TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY);
                                else
                                    l_strDescription = l_strSymbol + " " + Convert.ToDateTime(ConvertToDate(l_nExpiryDate)).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper() + " " + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btOptionType).Replace(TERMINAL_QUERY_MODULE_DEFAULT_OPTION_TYPE, TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY) + " " + Convert.ToDouble(l_nStrikePrice) / 100;

                                CNCXFAOTouchlineDetail.CreateKey(m_nSegmentID, l_nInstrumentType, l_nMessageFTCode, l_btInstrument, l_nExpiryDate, l_nStrikePrice, l_btOptionType, ref l_strReferenceNo);
                                // Contract types 1 to 3 are gated by m_objNCXFAOConditions exactly
                                // as the other derivative feeds are gated by their own sets.
                                if (l_nContractType == 1)
                                {
                                    if (!m_objNCXFAOConditions.Contains(TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTINUOUS))
                                        return 0;

                                    l_strNCXFAOContractType = TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTINUOUS;
                                    l_strDescription = l_strDescription.Trim() + " Continuous ";
                                }


                                if (l_nContractType == 2)
                                {
                                    if (!m_objNCXFAOConditions.Contains(TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTRACT))
                                        return 0;

                                    l_strNCXFAOContractType = TICKERPLANT_EXCHANGE_NCX_FUTURE_CONTRACT;
                                }

                                if (l_nContractType == 3)
                                {
                                    if (!m_objNCXFAOConditions.Contains(TICKERPLANT_EXCHANGE_NCX_OPTION))
                                        return 0;

                                    l_strNCXFAOContractType = TICKERPLANT_EXCHANGE_NCX_OPTION;
                                }
                                break;

                            default:
                                break;
                        }

                        break;
                    #endregion

                    case 17:
                        #region "FOREX"

                        l_strExchangeName = "FOREX";

                        switch (l_nInstrumentType)
                        {
                            case 1:

                                // The spot feed has no expiry, strike or option type; the
                                // composite symbol serves as symbol, description and reference-key
                                // component.
                                l_objLorvaDexQMFOREXSpotInfo = (CTickerPlantQMTPContributorsFOREXSpotInfo)f_objGeneralMessage;

                                l_nTimeStamp = l_objLorvaDexQMFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

                                l_nMessageFTCode = l_objLorvaDexQMFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_nFTCode;

                                l_btSource = l_objLorvaDexQMFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_btSource;
                                l_btExchangeSymbol = l_objLorvaDexQMFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_btExchangeSymbol;
                                l_btCompositeSymbol = l_objLorvaDexQMFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_btCompositeSymbol;

                                l_nClosePrice = l_objLorvaDexQMFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_nClosePrice;
                                l_nVolume = l_objLorvaDexQMFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_nVolume;
                                l_nPreviousClosePrice = l_objLorvaDexQMFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_nPreviousClosePrice;
                                l_nOpenInterest = l_objLorvaDexQMFOREXSpotInfo.InfoFeedQMTPContributorsFOREXSpotRecordInfo.m_nOpenInterest;

                                l_nRecordCnt = l_objLorvaDexQMFOREXSpotInfo.m_nNoOfRecords;
                                l_nConditionMeetArray = l_objLorvaDexQMFOREXSpotInfo.m_nConditionMeetArray;

                                l_strSource = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btSource);
                                l_strExchangeSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btExchangeSymbol);
                                l_strCompositeSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btCompositeSymbol);

                                l_strSymbol = l_strCompositeSymbol;
                                l_strDescription = l_strCompositeSymbol;

                                TickerPlant_TPContributors.CTPContributorsSpotScripDetail.CreateKey(m_nSegmentID, l_nInstrumentType, l_nMessageFTCode, l_btCompositeSymbol, ref l_strReferenceNo);
                                l_nContractType = 0;
                                break;

                            default:
                                break;
                        }
                        break;

                    #endregion

                    case 9:
                        #region "NCDEX"

                        l_strExchangeName = "NCDEX";

                        switch (l_nInstrumentType)
                        {
                            case 1:

                                // Uses the object cast in the pre-cast block for segment 9
                                // instrument 1.
                                l_nTimeStamp = l_objLorvaDexQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

                                l_nMessageFTCode = l_objLorvaDexQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_nFTCode;
                                l_btSymbol = l_objLorvaDexQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_btSymbol;

                                l_btInstrument = l_objLorvaDexQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_btInstrument;
                                l_nExpiryDate = l_objLorvaDexQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_nExpiryDate;
                                l_nStrikePrice = l_objLorvaDexQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_nStrikePrice;
                                l_btOptionType = l_objLorvaDexQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_btOptionType;
                                l_btMarketType = l_objLorvaDexQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_btMarketType;

                                l_nClosePrice = l_objLorvaDexQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_nClosePrice;
                                l_nVolume = l_objLorvaDexQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_nVolume;
                                l_nPreviousClosePrice = l_objLorvaDexQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_nPreviousClosePrice;
                                l_nOpenInterest = l_objLorvaDexQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_nOpenInterest;

                                l_nRecordCnt = l_objLorvaDexQMNCDEXFAOInfo.m_nNoOfRecords;
                                l_nConditionMeetArray = l_objLorvaDexQMNCDEXFAOInfo.m_nConditionMeetArray;
                                l_nContractType = l_objLorvaDexQMNCDEXFAOInfo.InfoFeedQMNCDEXFAORecordInfo.m_nContractType;

                                l_strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btSymbol);
                                l_strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btInstrument);

                                if (l_nStrikePrice == 0)
                                    l_strDescription = l_strSymbol + " " + Convert.ToDateTime(ConvertToDate(l_nExpiryDate)).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper() + " " + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btOptionType).Replace(TERMINAL_QUERY_MODULE_DEFAULT_OPTION_TYPE, TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY);
                                else
                                    l_strDescription = l_strSymbol + " " + Convert.ToDateTime(ConvertToDate(l_nExpiryDate)).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper() + " " + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btOptionType).Replace(TERMINAL_QUERY_MODULE_DEFAULT_OPTION_TYPE, TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY) + " " + Convert.ToDouble(l_nStrikePrice) / 100;


                                // This key adds market type and symbol bytes to the fields the
                                // other derivative keys use.
                                CNCDEXFAOTouchlineDetail.CreateKey(m_nSegmentID, l_nInstrumentType, l_nMessageFTCode, l_btInstrument, l_nExpiryDate, l_nStrikePrice, l_btOptionType, l_btMarketType, l_btSymbol, ref l_strReferenceNo);

                                // Contract types 1 to 3 are gated by m_objNCDEXFAOConditions; type
                                // 1 also gets the continuous suffix.
                                if (l_nContractType == 1)
                                {
                                    if (!m_objNCDEXFAOConditions.Contains(TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTINUOUS))
                                        return 0;

                                    l_strNCDEXFAOContractType = TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTINUOUS;
                                    l_strDescription = l_strDescription.Trim() + " Continuous ";
                                }


                                if (l_nContractType == 2)
                                {
                                    if (!m_objNCDEXFAOConditions.Contains(TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTRACT))
                                        return 0;

                                    l_strNCDEXFAOContractType = TICKERPLANT_EXCHANGE_NCDEX_FUTURE_CONTRACT;
                                }

                                if (l_nContractType == 3)
                                {
                                    if (!m_objNCDEXFAOConditions.Contains(TICKERPLANT_EXCHANGE_NCDEX_OPTION))
                                        return 0;

                                    l_strNCDEXFAOContractType = TICKERPLANT_EXCHANGE_NCDEX_OPTION;
                                }

                                break;

                            default:
                                break;
                        }

                        break;

                    #endregion

                    default:
                        break;
                }

                // With a profile applied, an empty profile collection drops every message.
                // Otherwise the reference key plus "|" plus contract type must be a key in it, for
                // example a segment 2 reference key followed by "|0".
                if (m_bIsProfileApplied)
                {
                    if (m_objProfileKeyCollection.Count == 0)
                        return 0;

                    if (m_objProfileKeyCollection.ContainsKey(l_strReferenceNo + System.Convert.ToString('|') + l_nContractType) == false)
                        return 0;
                }

                #endregion

                // Without entries in m_objReferenceHash no condition ID can be turned into a
                // condition detail, so nothing is shown.
                if (m_objReferenceHash == null)
                    return 0;

                if (m_objReferenceHash.Count == 0)
                    return 0;

                #region "CHECK CONDITIONS"

                // Called before the loop so the UpdateHashValues calls for this message start from
                // reset state.
                ResetHashValues();

                Int32 l_nID = 0;
                String l_strIndicatorDetail = TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY;

                // A new table per message, so the rows built below come only from the
                // UpdateHashValues calls made for this message.
                m_objPaintHash = new System.Collections.Hashtable();

                // Reads the first l_nRecordCnt IDs. An array shorter than that count throws
                // IndexOutOfRangeException, and a null array throws as soon as the count is above
                // 0; either way the outer catch logs it.
                for (Int16 l_nCount = 0; l_nCount < l_nRecordCnt; l_nCount++)
                {
                    l_nID = System.Convert.ToInt16(l_nConditionMeetArray[l_nCount]);

                    // The lookup key is a boxed Int32, and Hashtable matches it only against Int32
                    // keys of the same value. An ID absent from the table gives null, which
                    // Convert.ToString turns into an empty string.
                    l_strIndicatorDetail = System.Convert.ToString(m_objReferenceHash[l_nID]);

                    // Entries with no detail text are skipped instead of being passed to
                    // UpdateHashValues.
                    if (l_strIndicatorDetail == TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY)
                    {
                        continue;
                    }

                    UpdateHashValues(l_strIndicatorDetail);
                }

                #endregion

                #region "SAVE DATA TO DATASET IF CONDITIONS MATCH"

                if (m_objPaintHash != null)
                {
                    // Each key whose value converts to the MEET status produces one output row.
                    // Keys are ':'-separated, with the strategy at index 0, the expression at 1,
                    // the colour at 2 and the message at 3.
                    foreach (System.Collections.DictionaryEntry l_objDicEntry in m_objPaintHash)
                    {
                        if (System.Convert.ToInt16(m_objPaintHash[l_objDicEntry.Key]) == (int)TERMINAL_CONDITION_STATUS.TERMINAL_CONDITION_STATUS_MEET)
                        {
                            // The title time never moves backwards, because m_nMsgTimeStamp keeps
                            // the highest message time seen. With 1000 stored and a message at
                            // 990, the row shows 990 while the title keeps 1000; a message at 1010
                            // raises the stored value to 1010.
                            l_nMessageTimeStamp = l_nTimeStamp;

                            if (l_nMessageTimeStamp < m_nMsgTimeStamp)
                                l_nMessageTimeStamp = m_nMsgTimeStamp;
                            else
                                m_nMsgTimeStamp = l_nMessageTimeStamp;

                            // The row time comes from this message's own timestamp and the title
                            // time from the clamped one; both are converted, then parsed again
                            // with Convert.ToDateTime to apply the display formats.
                            m_strLastUpdateTime = ConvertToDateTime(l_nTimeStamp);
                            m_strLastUpdateTimeTitle = ConvertToDateTime(l_nMessageTimeStamp);

                            m_strLastUpdateTime = Convert.ToDateTime(m_strLastUpdateTime).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_3);
                            m_strLastUpdateTimeTitle = Convert.ToDateTime(m_strLastUpdateTimeTitle).ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_7);

                            // The row is built against the displayed table's schema, and its
                            // ItemArray is later copied into rows of the filter and backup tables,
                            // so all three tables need the same column order.
                            DataRow l_objTerminalDataRow = m_objDataSet.Tables[0].NewRow();

                            l_bFilterBy = true;

                            // A zero segment or instrument filter means no filter; a non-zero
                            // value rejects rows from any other segment or instrument type.
                            if (m_nFilterExchangeID != TickerPlant_Common.CCommonConstants.LORVADEX_INT_ZERO)
                            {
                                if (m_nFilterExchangeID != m_nSegmentID)
                                {
                                    l_bFilterBy = false;
                                }
                            }

                            if (m_nFilterInstType != TickerPlant_Common.CCommonConstants.LORVADEX_INT_ZERO)
                            {
                                if (m_nFilterInstType != l_nInstrumentType)
                                {
                                    l_bFilterBy = false;
                                }
                            }

                            // A named contract-type filter rejects every row whose label differs,
                            // including rows from other segments whose label for this feed was
                            // never set.
                            if (m_strNSEFAOFilterCondition != TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY)
                            {
                                if (m_strNSEFAOFilterCondition != l_strNSEFAOContractType)
                                {
                                    l_bFilterBy = false;
                                }
                            }

                            if (m_strMCXSEFAOFilterCondition != TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY)
                            {
                                if (m_strMCXSEFAOFilterCondition != l_strMCXSEFAOContractType)
                                {
                                    l_bFilterBy = false;
                                }
                            }

                            if (m_strNCXFAOFilterCondition != TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY)
                            {
                                if (m_strNCXFAOFilterCondition != l_strNCXFAOContractType)
                                {
                                    l_bFilterBy = false;
                                }
                            }

                            if (m_strNCDEXFAOFilterCondition != TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY)
                            {
                                if (m_strNCDEXFAOFilterCondition != l_strNCDEXFAOContractType)
                                {
                                    l_bFilterBy = false;
                                }
                            }

                            l_objTerminalDataRow["nSegmentId"] = m_nSegmentID;
                            l_objTerminalDataRow["nInstrumentType"] = l_nInstrumentType;

                            l_objTerminalDataRow["sExchange"] = l_strExchangeName;
                            l_objTerminalDataRow["dtDateTime"] = m_strLastUpdateTime;
                            l_objTerminalDataRow["sScripName"] = l_strSymbol;
                            l_objTerminalDataRow["sDescription"] = l_strDescription;

                            // This column first receives the whole condition key; it is
                            // overwritten further down with only the expression part.
                            l_objTerminalDataRow[TERMINAL_COLUMN_EXPRESSION_CHANGE_NAME] = l_objDicEntry.Key;
                            // A zero close price shows an empty LTP cell but puts 0 in the sort
                            // column, and l_nLTP is not assigned.
                            if (l_nClosePrice == TickerPlant_Common.CCommonConstants.LORVADEX_INT_ZERO)
                            {
                                l_objTerminalDataRow["nLTP"] = System.DBNull.Value;
                                l_objTerminalDataRow[TERMINAL_COLUMN_LTP_NAME] = TickerPlant_Common.CCommonConstants.LORVADEX_INT_ZERO;
                            }
                            else
                            {
                                // Segment 34 instrument 1, segment 35 and segment 17 prices carry
                                // four implied decimals and the rest two: a close of 1234567 shows
                                // as 123.4567 in the first group and 12345.67 otherwise. The same
                                // segment test selects the net-change and percentage scaling
                                // below.
                                if ((m_nSegmentID == 34 && l_nInstrumentType == 1) || (m_nSegmentID == 35) || (m_nSegmentID == 17))
                                {
                                    l_nLTP = (Convert.ToDouble(l_nClosePrice) / 10000);

                                    l_objTerminalDataRow["nLTP"] = l_nLTP.ToString(TERMINAL_QUERY_MODULE_PRECISION_FOUR);
                                    l_objTerminalDataRow[TERMINAL_COLUMN_LTP_NAME] = l_nLTP;
                                }
                                else
                                {
                                    l_nLTP = (Convert.ToDouble(l_nClosePrice) / 100);

                                    l_objTerminalDataRow["nLTP"] = l_nLTP.ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                    l_objTerminalDataRow[TERMINAL_COLUMN_LTP_NAME] = l_nLTP;
                                }
                            }
                            // Parsing is guarded by length checks, so a key with fewer parts does
                            // not assign the missing strategy, colour or message from this key.
                            l_strKey = System.Convert.ToString(l_objDicEntry.Key);

                            String[] l_strDetailInfo = l_strKey.Split(':');

                            if (l_strDetailInfo.Length > 0)
                            {
                                l_strStrategy = l_strDetailInfo[0];
                            }

                            if (l_strDetailInfo.Length > 3)
                            {
                                l_strMessage = l_strDetailInfo[3];
                            }

                            if (l_strDetailInfo.Length > 2)
                            {
                                l_strColor = l_strDetailInfo[2];
                            }

                            l_objTerminalDataRow["sMessage"] = l_strMessage;
                            l_objTerminalDataRow["sStrategy"] = l_strStrategy;

                            #region "APPLY FILTER"

                            // Symbol, strategy, message, instrument and option-type filters are
                            // exact, case-sensitive string comparisons that apply only when set.
                            if (m_strFilterSymbol != TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY)
                            {
                                if (m_strFilterSymbol != l_strSymbol)
                                {
                                    l_bFilterBy = false;
                                }
                            }

                            if (m_strFilterStrategy != TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY)
                            {
                                if (m_strFilterStrategy != l_strStrategy)
                                {
                                    l_bFilterBy = false;
                                }
                            }

                            if (m_strFilterMessage != TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY)
                            {
                                if (m_strFilterMessage != l_strMessage)
                                {
                                    l_bFilterBy = false;
                                }
                            }

                            if (m_strFilterInstrument != TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY)
                            {
                                if (m_strFilterInstrument != l_strInstrument)
                                {
                                    l_bFilterBy = false;
                                }
                            }

                            if (m_strFilterOptionType != TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY)
                            {
                                if (m_strFilterOptionType != l_strOptionType)
                                {
                                    l_bFilterBy = false;
                                }
                            }

                            // Volume acts as a minimum: with a filter of 500, a row with volume
                            // 499 is rejected and 500 passes.
                            if (m_nFilterVolume != TickerPlant_Common.CCommonConstants.LORVADEX_INT_ZERO)
                            {
                                if (m_nFilterVolume > l_nVolume)
                                {
                                    l_bFilterBy = false;
                                }
                            }

                            // Both LTP bounds are inclusive and 0 disables each one; a row with a
                            // zero close price is compared as 0.0.
                            if (m_dFilterLTPMoreThan != 0)
                            {
                                if (m_dFilterLTPMoreThan > l_nLTP)
                                {
                                    l_bFilterBy = false;
                                }
                            }

                            if (m_dFilterLTPLessThan != 0)
                            {
                                if (m_dFilterLTPLessThan < l_nLTP)
                                {
                                    l_bFilterBy = false;
                                }
                            }

                            // Zero volume is shown as an empty cell rather than 0.
                            if (l_nVolume == TickerPlant_Common.CCommonConstants.LORVADEX_INT_ZERO)
                            {
                                l_objTerminalDataRow["Volume"] = System.DBNull.Value;
                            }
                            else
                            {
                                l_objTerminalDataRow["Volume"] = l_nVolume;
                            }

                            #endregion

                            // Net change is computed in float as close minus previous close
                            // divided by the scale: a close of 1250000 and previous 1200000 give
                            // 5.0000 in this branch. A zero change is shown as an empty cell.
                            if ((m_nSegmentID == 34 && l_nInstrumentType == 1) || (m_nSegmentID == 35) || (m_nSegmentID == 17))
                            {
                                l_nChangeValue = Convert.ToDouble(((float)l_nClosePrice - (float)l_nPreviousClosePrice) / 10000f);

                                if (l_nChangeValue == 0)
                                {
                                    l_objTerminalDataRow["nNetChange"] = System.DBNull.Value;
                                }
                                else
                                {
                                    l_objTerminalDataRow["nNetChange"] = Convert.ToDouble(l_nChangeValue).ToString(TERMINAL_QUERY_MODULE_PRECISION_FOUR);
                                }
                            }

                            else
                            {
                                // Two-decimal case: a close of 10500 and previous 10000 give 5.00.
                                l_nChangeValue = Convert.ToDouble(((float)l_nClosePrice - (float)l_nPreviousClosePrice) / 100f);

                                if (l_nChangeValue == 0)
                                {
                                    l_objTerminalDataRow["nNetChange"] = System.DBNull.Value;
                                }
                                else
                                {
                                    l_objTerminalDataRow["nNetChange"] = Convert.ToDouble(l_nChangeValue).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                }
                            }

                            // Percentage change is l_nChangeValue times
                            // TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED, divided by the previous
                            // close, times the same constant. In the four-decimal branch the
                            // previous close is first integer-divided by 100, which truncates, so
                            // 1234567 becomes 12345 before the float cast. A zero previous close
                            // yields 0 instead of dividing.
                            if (l_nPreviousClosePrice != 0)
                            {
                                if ((m_nSegmentID == 34 && l_nInstrumentType == 1) || (m_nSegmentID == 35) || (m_nSegmentID == 17))
                                {
                                    l_nPercentageChange = Convert.ToDouble(l_nChangeValue * TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED / (float)(l_nPreviousClosePrice / 100) * TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED);
                                }
                                else
                                {
                                    l_nPercentageChange = Convert.ToDouble(l_nChangeValue * TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED / (float)l_nPreviousClosePrice * TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED);
                                }
                            }
                            else
                            {
                                l_nPercentageChange = 0;
                            }

                            // A zero percentage shows an empty display cell and 0 in the sort
                            // column; otherwise both columns receive the same two-decimal text.
                            if (l_nPercentageChange == 0)
                            {
                                l_objTerminalDataRow["nPercentChange"] = System.DBNull.Value;
                                l_objTerminalDataRow[TERMINAL_COLUMN_PERCENT_CHANGE_NAME] = 0;
                            }
                            else
                            {
                                l_objTerminalDataRow["nPercentChange"] = Convert.ToDouble(l_nPercentageChange).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                                l_objTerminalDataRow[TERMINAL_COLUMN_PERCENT_CHANGE_NAME] = Convert.ToDouble(l_nPercentageChange).ToString(TERMINAL_QUERY_MODULE_PRECISION_TWO);
                            }


                            // Zero open interest is shown as an empty cell.
                            if (l_nOpenInterest == 0)
                            {
                                l_objTerminalDataRow["nOpenInterest"] = System.DBNull.Value;
                            }
                            else
                            {
                                l_objTerminalDataRow["nOpenInterest"] = l_nOpenInterest;
                            }

                            #region "OTHER PARAMETERS"

                            // The colour comes from the third part of the condition key and is
                            // used below to tint the message cell.
                            l_objTerminalDataRow["Color"] = l_strColor;
                            l_objTerminalDataRow["Key"] = l_strReferenceNo;
                            l_objTerminalDataRow["SymbolForChart"] = l_strSymbol;
                            l_objTerminalDataRow[TERMINAL_COLUMN_CONTRACT_TYPE] = l_nContractType;
                            l_objTerminalDataRow[TERMINAL_COLUMN_STRIKE_PRICE] = l_nStrikePrice;
                            // Index 1 is read without a length check, so a key lacking ':' throws
                            // here and the catch ends processing of this message before the row is
                            // inserted.
                            l_objTerminalDataRow[TERMINAL_COLUMN_EXPRESSION_CHANGE_NAME] = l_objDicEntry.Key.ToString().Split(':')[1];

                            // -1000 is the value meaning no percent-change bound; other values act
                            // as inclusive minimum and maximum. These checks run after the row is
                            // filled, but their result still decides where the row is inserted.
                            if (m_dFilterPercentChangeMoreThan != -1000d)
                            {
                                if (m_dFilterPercentChangeMoreThan > l_nPercentageChange)
                                {
                                    l_bFilterBy = false;
                                }
                            }

                            if (m_dFilterPercentChangeLessThan != -1000d)
                            {
                                if (m_dFilterPercentChangeLessThan < l_nPercentageChange)
                                {
                                    l_bFilterBy = false;
                                }
                            }

                            // The first '|' part of the reference key is the exchange ID. For
                            // segment 2 and for segment 34 instrument 1 the expiry used for
                            // SeriesForChart is taken from the key instead of the message.
                            String[] strKeyInfo = l_strReferenceNo.Split('|');
                            Int32 exchangeId = System.Convert.ToInt32(strKeyInfo[0]);

                            if (exchangeId == 2)
                            {
                                l_nExpiryDate = Convert.ToInt32(strKeyInfo[4]);
                            }

                            if (exchangeId == 34 && l_nInstrumentType == 1)
                            {
                                l_nExpiryDate = Convert.ToInt32(strKeyInfo[5]);
                            }

                            // Expiry values are seconds from a base date: 1980-01-01 here, while
                            // segments 2 and 34 recompute TradeDate from 1970-01-01 below. An
                            // expiry of 86400 gives the second of January 1980 here and the second
                            // of January 1970 there, before formatting.
                            DateTime l_strDayTime = Convert.ToDateTime("01/01/1980");
                            l_strDayTime = l_strDayTime.AddSeconds(l_nExpiryDate);
                            String TradeDate = l_strDayTime.Date.ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper();
                            String strSeriesForExplorer = TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY;
                            // Builds the SeriesForChart text per segment. Segments 35 and 9 and
                            // segment 4 instrument 2 use the 1980-based TradeDate computed above,
                            // and an unlisted segment or instrument leaves the text empty.
                            switch (m_nSegmentID)
                            {
                                case 3:
                                    strSeriesForExplorer = l_strExchangeName + " " + l_strSymbol.Trim() + " " + l_nScripCode + " " + l_strGroupName;
                                    break;

                                case 4:
                                    switch (l_nInstrumentType)
                                    {
                                        case 1:
                                            strSeriesForExplorer = l_strSeries;
                                            break;

                                        case 2:
                                            // Contract type 1 shows only the date, type 3 adds
                                            // strike text and option type, and any other type
                                            // shows the date.
                                            if (l_nContractType == 1)
                                            {
                                                strSeriesForExplorer = TradeDate.Trim();
                                            }
                                            else if (l_nContractType == 3)
                                            {
                                                strSeriesForExplorer = TradeDate + " " + strStrikePrice + " " + l_strOptionType.Replace(TERMINAL_QUERY_MODULE_DEFAULT_OPTION_TYPE, TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY);
                                            }
                                            else
                                            {
                                                strSeriesForExplorer = TradeDate;
                                            }
                                            break;
                                    }
                                    break;

                                case 2:
                                    // The 1970 base applies to segment 2, with l_nExpiryDate
                                    // already replaced by the key's fifth part.
                                    l_strDayTime = Convert.ToDateTime("01/01/1970");
                                    l_strDayTime = l_strDayTime.AddSeconds(l_nExpiryDate);
                                    TradeDate = l_strDayTime.Date.ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper();
                                    // The option type here is used as is; unlike segment 4,
                                    // TERMINAL_QUERY_MODULE_DEFAULT_OPTION_TYPE is not removed.
                                    if (l_nStrikePrice != 0)
                                    {
                                        strSeriesForExplorer = "MCX " + l_strSymbol.Trim() + " " + TradeDate.Trim() + " " + strStrikePrice + " " + l_strOptionType;
                                    }
                                    else
                                    {
                                        strSeriesForExplorer = "MCX " + l_strSymbol.Trim() + " " + TradeDate.Trim();
                                    }
                                    break;

                                case 34:
                                    switch (l_nInstrumentType)
                                    {
                                        // Instruments 1 and 4 share the 1970-based date; for
                                        // instrument 1 the expiry was replaced from the key's
                                        // sixth part, for instrument 4 it is the message's own
                                        // value.
                                        case 1:
                                        case 4:
                                            l_strDayTime = Convert.ToDateTime("01/01/1970");
                                            l_strDayTime = l_strDayTime.AddSeconds(l_nExpiryDate);
                                            TradeDate = l_strDayTime.Date.ToString(TERMINAL_QUERY_MODULE_DATE_TIME_FORMAT_2).ToUpper();
                                            strSeriesForExplorer = "MCX-SX " + l_strSymbol.Trim() + " " + TradeDate.Trim();
                                            break;
                                        case 3:
                                            // Equity rows of this segment show the series instead
                                            // of a date.
                                            strSeriesForExplorer = "MCX-SX " + l_strSymbol.Trim() + " " + l_strSeries;
                                            break;
                                    }
                                    break;

                                case 35:
                                    // Uses the 1980-based TradeDate computed before the switch.
                                    strSeriesForExplorer = "NSE-CUR " + l_strSymbol.Trim() + " " + TradeDate.Trim();
                                    break;

                                case 17:
                                    {
                                        strSeriesForExplorer = "FOREX " + l_strSymbol.Trim();
                                        break;
                                    }

                                case 9:
                                    strSeriesForExplorer = "NCDEX " + l_strSymbol.Trim() + " " + TradeDate.Trim();
                                    break;

                                default:
                                    break;
                            }
                            l_objTerminalDataRow["SeriesForChart"] = strSeriesForExplorer;
                            #endregion

                            #region "OTHER PARAMETERS"

                            // Instrument and option type stay "" for branches that do not assign
                            // them; the instrument and option-type filters above compare against
                            // these same values.
                            l_objTerminalDataRow["sInstrumentName"] = l_strInstrument;
                            l_objTerminalDataRow["sOptionType"] = l_strOptionType;

                            #endregion

                            // The same values go into a new filter-table row and a new backup row;
                            // ItemArray returns a fresh array, and assigning it copies the values
                            // into each row.
                            DataRow l_objFilterDataRow = m_objFilterDataSet.Tables[0].NewRow();

                            Object[] l_objItemArray = l_objTerminalDataRow.ItemArray;

                            l_objFilterDataRow.ItemArray = l_objItemArray;

                            DataRow l_objDataRowBkp = m_objDataSetBkp.Tables[0].NewRow();

                            l_objDataRowBkp.ItemArray = l_objItemArray;

                            // The backup table receives every row regardless of filters. Once it
                            // holds TERMINAL_QUERY_MODULE_MAX_RECORD_IN_DATASET rows, the row at
                            // TERMINAL_QUERY_MODULE_REMOVE_RECORD_IN_DATASET is removed before the
                            // newest is inserted at index 0, keeping newest-first order.
                            if (m_objDataSetBkp.Tables[0].Rows.Count >= TERMINAL_QUERY_MODULE_MAX_RECORD_IN_DATASET)
                            {
                                m_objDataSetBkp.Tables[0].Rows.RemoveAt(TERMINAL_QUERY_MODULE_REMOVE_RECORD_IN_DATASET);
                            }

                            m_objDataSetBkp.Tables[0].Rows.InsertAt(l_objDataRowBkp, TickerPlant_Common.CCommonConstants.LORVADEX_INT_ZERO);

                            // The displayed table holds at most 100 rows; under an applied filter
                            // only passing rows enter it, otherwise every row does. Its removal
                            // index is TERMINAL_QUERY_MODULE_REMOVE_RECORD_INDEX, a different
                            // constant from the backup table's.
                            if (m_bIsFilterApply)
                            {
                                if (l_bFilterBy)
                                {
                                    if (m_objDataSet.Tables[0].Rows.Count >= 100)
                                    {
                                        m_objDataSet.Tables[0].Rows.RemoveAt(TERMINAL_QUERY_MODULE_REMOVE_RECORD_INDEX);
                                    }

                                    m_objDataSet.Tables[0].Rows.InsertAt(l_objTerminalDataRow, TickerPlant_Common.CCommonConstants.LORVADEX_INT_ZERO);
                                }
                            }
                            else
                            {
                                if (m_objDataSet.Tables[0].Rows.Count >= 100)
                                {
                                    m_objDataSet.Tables[0].Rows.RemoveAt(TERMINAL_QUERY_MODULE_REMOVE_RECORD_INDEX);
                                }

                                m_objDataSet.Tables[0].Rows.InsertAt(l_objTerminalDataRow, TickerPlant_Common.CCommonConstants.LORVADEX_INT_ZERO);
                            }

                            // Paging uses the filter table count under a filter and the backup
                            // count otherwise. TotalPage is only updated once that count exceeds
                            // 100, so it is never lowered here.
                            Int32 l_nRecordCount = 0;

                            if (m_bIsFilterApply)
                            {
                                if (l_bFilterBy)
                                {
                                    // Only rows that pass the filter advance the filtered
                                    // last-update time, which then replaces the title time below.
                                    m_strFilterLUT = m_strLastUpdateTimeTitle;

                                    if (m_objFilterDataSet.Tables[0].Rows.Count >= TERMINAL_QUERY_MODULE_MAX_RECORD_IN_DATASET)
                                    {
                                        m_objFilterDataSet.Tables[0].Rows.RemoveAt(TERMINAL_QUERY_MODULE_REMOVE_RECORD_IN_DATASET);
                                    }

                                    m_objFilterDataSet.Tables[0].Rows.InsertAt(l_objFilterDataRow, TickerPlant_Common.CCommonConstants.LORVADEX_INT_ZERO);
                                }

                                l_nRecordCount = m_objFilterDataSet.Tables[0].Rows.Count;
                            }
                            else
                            {
                                l_nRecordCount = m_objDataSetBkp.Tables[0].Rows.Count;
                            }

                            if (l_nRecordCount > 100)
                            {
                                TotalPage = Convert.ToInt32((Math.Ceiling(l_nRecordCount / TERMINAL_QUERY_MODULE_NUMBER_DOUBLE_HUNDRED)));
                            }

                            // Counters and paging buttons are refreshed once per met condition,
                            // not once per message.
                            ChangeCounterInfo();

                            EnableDisableButton();

                            #region "COLOR OF MESSAGE"

                            // Under a filter the colour comes from the newest filter-table row,
                            // which is an earlier row when the current one failed the filter.
                            if (m_bIsFilterApply)
                            {
                                if (m_objFilterDataSet.Tables[0].Rows.Count > 0)
                                {
                                    l_strColor = Convert.ToString(m_objFilterDataSet.Tables[0].Rows[0]["Color"]);
                                }
                            }

                            // Tints only the message cell of row 0, and only on the first page
                            // when the grid has that column and a current row.
                            if (CurrentPage == (int)TickerPlant_Common.CCommonConstants.TERMINAL_PAGING.FIRST)
                            {
                                if (m_dgvGridView.Columns.Contains("sMessage") == true)
                                {
                                    if (m_dgvGridView.CurrentRow != null)
                                    {
                                        if (m_dgvGridView.CurrentRow.Index > -1)
                                        {
                                            if (l_strColor != TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY)
                                            {
                                                m_dgvGridView["sMessage", 0].Style.ForeColor = GetColor(l_strColor);
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion

                            // Under a filter the title shows the time of the newest row that
                            // passed, not the time of this message.
                            if (m_bIsFilterApply)
                            {
                                m_strLastUpdateTimeTitle = m_strFilterLUT;
                            }

                            // Window text changes only when the title is visible, while Tag is
                            // always updated; TERMINAL_QUERY_MODULE_IST is appended only when
                            // LORVADEX_TIME_ZONE_OFFSET equals zero. While m_strFilterLUT equals
                            // the empty constant under a filter, both show the plain title tag
                            // without a time.
                            if (m_bIsFilterApply)
                            {
                                if (m_strFilterLUT == TickerPlant_Common.CCommonConstants.LORVADEX_STRING_EMPTY)
                                {
                                    if (this.IsTitleVisible)
                                    {
                                        this.Text = TERMINAL_QUERY_MODULE_TITLE_TAG;
                                    }

                                    this.Tag = TERMINAL_QUERY_MODULE_TITLE_TAG;
                                }
                                else
                                {
                                    if (this.IsTitleVisible)
                                    {
                                        if (TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == CCommonConstants.LORVADEX_INT_ZERO)
                                        {
                                            this.Text = TERMINAL_QUERY_MODULE_TITLE_TAG_WITH_LUT + m_strLastUpdateTimeTitle + TERMINAL_QUERY_MODULE_IST;
                                        }
                                        else
                                        {
                                            this.Text = TERMINAL_QUERY_MODULE_TITLE_TAG_WITH_LUT + m_strLastUpdateTimeTitle;
                                        }
                                    }
                                    if (TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == CCommonConstants.LORVADEX_INT_ZERO)
                                    {
                                        this.Tag = TERMINAL_QUERY_MODULE_TITLE_TAG_WITH_LUT + m_strLastUpdateTimeTitle + TERMINAL_QUERY_MODULE_IST;
                                    }
                                    else
                                    {
                                        this.Tag = TERMINAL_QUERY_MODULE_TITLE_TAG_WITH_LUT + m_strLastUpdateTimeTitle;
                                    }
                                }
                            }
                            else
                            {
                                if (this.IsTitleVisible)
                                {
                                    if (TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == CCommonConstants.LORVADEX_INT_ZERO)
                                    {
                                        this.Text = TERMINAL_QUERY_MODULE_TITLE_TAG_WITH_LUT + m_strLastUpdateTimeTitle + TERMINAL_QUERY_MODULE_IST;
                                    }
                                    else
                                    {
                                        this.Text = TERMINAL_QUERY_MODULE_TITLE_TAG_WITH_LUT + m_strLastUpdateTimeTitle;
                                    }
                                }
                                if (TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == CCommonConstants.LORVADEX_INT_ZERO)
                                {
                                    this.Tag = TERMINAL_QUERY_MODULE_TITLE_TAG_WITH_LUT + m_strLastUpdateTimeTitle + TERMINAL_QUERY_MODULE_IST;
                                }
                                else
                                {
                                    this.Tag = TERMINAL_QUERY_MODULE_TITLE_TAG_WITH_LUT + m_strLastUpdateTimeTitle;
                                }
                            }

                            #region "MAKE FIRST ROW CURRENT"

                            // Moves the current cell to column m_nColumnCount of row 0 and then
                            // deselects that cell; under a filter only passing rows do this. Each
                            // guard avoids an invalid move: an m_nColumnCount of -1, an empty
                            // grid, no current cell, or a column index past the last column.
                            if (m_bIsFilterApply)
                            {
                                if (l_bFilterBy)
                                {
                                    if (m_bAlwaysOnTopFlag)
                                    {
                                        if (CurrentPage == (int)TickerPlant_Common.CCommonConstants.TERMINAL_PAGING.FIRST)
                                        {
                                            if (-1 != m_nColumnCount)
                                            {
                                                if (m_dgvGridView.Rows.Count > TickerPlant_Common.CCommonConstants.LORVADEX_INT_ZERO)
                                                {
                                                    if (m_dgvGridView.CurrentCell != null)
                                                    {
                                                        if (m_dgvGridView.ColumnCount > m_nColumnCount)
                                                        {
                                                            m_dgvGridView.CurrentCell = m_dgvGridView[m_nColumnCount, TickerPlant_Common.CCommonConstants.LORVADEX_INT_ZERO];
                                                            m_dgvGridView.Rows[TickerPlant_Common.CCommonConstants.LORVADEX_INT_ZERO].Cells[m_nColumnCount].Selected = false;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (m_bAlwaysOnTopFlag)
                                {
                                    if (CurrentPage == (int)TickerPlant_Common.CCommonConstants.TERMINAL_PAGING.FIRST)
                                    {
                                        if (-1 != m_nColumnCount)
                                        {
                                            if (m_dgvGridView.Rows.Count > TickerPlant_Common.CCommonConstants.LORVADEX_INT_ZERO)
                                            {
                                                if (m_dgvGridView.CurrentCell != null)
                                                {
                                                    if (m_dgvGridView.ColumnCount > m_nColumnCount)
                                                    {
                                                        m_dgvGridView.CurrentCell = m_dgvGridView[m_nColumnCount, TickerPlant_Common.CCommonConstants.LORVADEX_INT_ZERO];
                                                        m_dgvGridView.Rows[TickerPlant_Common.CCommonConstants.LORVADEX_INT_ZERO].Cells[m_nColumnCount].Selected = false;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, with this class and method name; the stack
                // trace is not written.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmQueryModuleOutput", "ProcessMessage()", ex.Message, (short)TickerPlant_Common.CErrorLog.ErrorCode.EXCEPTION_OCCURED);
            }

            // Every path returns 0, so callers cannot tell a shown row from a dropped or failed
            // message by the return value.
            return 0;
        }

        #endregion 

        #endregion 
    }
}
