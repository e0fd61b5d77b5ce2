/*
 * Handles data and status-query requests that arrive over the ticker remote channel and sends
 * replies through remoteClass on m_nValidConnectionId. A data request goes through these steps in
 * order: a connection-id check, the login check in CheckTerminalStatus, a buffer size check and
 * parse, a segment/instrument/request-type table, a one-minute duplicate test, a pending-work test
 * and a user id/key comparison. It is then handed to exactly one fetcher. The handlers, both
 * resets and the bonus/split fetcher share the pending key stack, the main-key data table, the
 * broadcast-delete symbol list, the request-response table, CancelEvent and m_strUserKey, and all
 * run under m_objForSynch while touching them. When a fetcher returns -1, its message and code are
 * sent as the reply; any other return means this code sends nothing for that request. The status
 * query uses the second ResetPlugInInterfaceDataFailure overload to cancel and flush the pending
 * request named in its buffer.
 */
namespace BriroDor
{
    using System;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows;
    using System.Windows.Forms;
    using TickerPlant_Common;

    public partial class CMDITerminalApp : Form
    {
        #region Events...
        /// <summary>
        /// Entry point for a data request. Within one lock it validates the caller and the buffer,
        /// classifies the request by segment, instrument type and request type, and refuses
        /// duplicates and overlapping work. After checking the user id and key, it dispatches to
        /// one fetcher. Every early failure replies at once and returns. All other outcomes fall
        /// through to the single SendLorvaDexDataResponse call at the end of the lock, except when
        /// a fetcher returns something other than -1.
        /// </summary>
        public void OnClientTickerRemoteChannelDataRequest(Byte[] f_btUserId, Byte[] f_btUserKey, int f_nConnectionId, Byte[] f_btRequestStucture)
        {
            //Check the connection ID
            if (!(m_nValidConnectionId == f_nConnectionId))
            {
                // A request on any connection other than m_nValidConnectionId is dropped here,
                // before the lock is taken, and gets no reply at all, not even a failure response.
                return;
            }

            // The message and code form the reply sent once at the end of the lock. Each branch
            // below only overwrites them unless it replies and returns early.
            string l_strResponseMessage = "";
            // Starting at FAILED means a path that sets neither value still replies FAILED, with
            // an empty message. Segment 19 with any other instrument or request type is one such
            // path. The enum's numeric value is obtained by formatting it with "d" and parsing
            // those digits back to an int.
            int l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.FAILED.ToString("d"));

            // Filled from the buffer in one of two layouts. Every later step reads the header,
            // time range and ISIN keys from this full-size form.
            tagInfoFeedPlugInInterfaceRequestStr l_stRequestStructure;
            tagInfoFeedRequestMessageHeader l_stInfoFeedMessageHeader;

            // m_objForSynch serialises this handler with the status query and the fetchers.
            // Fetchers such as GetLorvaDexDataForBonusSplit take the same lock again while this
            // thread holds it; Monitor locks are re-entrant, so that nested lock does not block.
            lock (m_objForSynch)
            {
                // Any exception inside this block turns the final reply into FAILED with
                // METHOD_FAILED through the catch below. The early returns skip the final send
                // because they have already replied.
                try
                {
                    //Check the request is rejected beacuse of the invalid login
                    if (CheckTerminalStatus(ref l_nResponseCode, ref l_strResponseMessage) == -1)
                    {
                        // CheckTerminalStatus has already cleared m_strUserKey and reset pending
                        // work. This reply therefore carries an empty user key and a
                        // session-expired or server-disconnect code.
                        SendLorvaDexDataResponse(null, l_strResponseMessage, l_nResponseCode);

                        return;
                    }

                    //Verify the mismatch of the data
                    if (f_btRequestStucture != null)
                    {
                        // Marshalled size of the full request layout. It is both the upper limit
                        // for the buffer and the length below which the time range is zeroed.
                        int l_nBytesRequired = Marshal.SizeOf(new tagInfoFeedPlugInInterfaceRequestStr());
                        // A buffer longer than the full layout matches neither known layout. It is
                        // rejected with INVALID_INPUT and the mismatch message before any parsing
                        // is attempted.
                        if (f_btRequestStucture.Length > l_nBytesRequired)
                        {
                            l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.INVALID_INPUT.ToString("d"));
                            l_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_REQUEST_STRUCTURE_MISMATCH;
                            SendLorvaDexDataResponse(null, l_strResponseMessage, l_nResponseCode);
                            return;
                        }

                        // Buffers under 300000 bytes are parsed as the ...20 layout and widened by
                        // ConvertToStructure. Larger ones, which the check above caps at the full
                        // size, are parsed directly as the full layout.
                        if (f_btRequestStucture.Length < 300000)
                        {
                            
                            tagInfoFeedPlugInInterfaceRequestStr20 l_stRequestStructure20;
                            l_stRequestStructure20 = ByteBufferToStruct<tagInfoFeedPlugInInterfaceRequestStr20>(f_btRequestStucture);
                            // The widened structure comes back with nFromTime and nToTime at 0 and
                            // an ISIN key array of INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS entries.
                            l_stRequestStructure = ConvertToStructure(l_stRequestStructure20);
                        }
                        else
                        {
                            // Only a buffer of at least 300000 bytes reaches this direct parse of
                            // the full layout.
                            l_stRequestStructure = ByteBufferToStruct<tagInfoFeedPlugInInterfaceRequestStr>(f_btRequestStucture);
                        }
                        
                        // The header carries the segment, instrument type and request type that
                        // drive the validation switch and the request key.
                        l_stInfoFeedMessageHeader = l_stRequestStructure.InfoFeedMessageHeader;

                        //This code added to avoid the wrong time format to bring the web service data
                        if (f_btRequestStucture.Length < l_nBytesRequired)
                        {
                            // Any buffer shorter than the full layout takes this path, including
                            // one parsed directly as the full layout. It leaves the time range at
                            // 0, so the fetchers never see times read from a short buffer.
                            l_stRequestStructure.nFromTime = 0;
                            l_stRequestStructure.nToTime = 0;
                        }
                    }
                    else
                    {
                        //The buffer should not be empty
                        l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.INVALID_INPUT.ToString("d"));
                        // A null buffer gets INVALID_INPUT with the empty-structure message. The
                        // status query answers the same case with the generic invalid-input
                        // message instead.
                        l_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_EMPTY_REQUEST_STRUCTURE;
                        SendLorvaDexDataResponse(null, l_strResponseMessage, l_nResponseCode);
                        return;
                    }

                    // A null id or key leaves the string empty. That fails the credential
                    // comparison below unless the stored value is also empty, and an empty stored
                    // key is caught first as a session expiry.
                    string l_strGivenUserId = "";
                    string l_strGivenUserKey = "";
                    if (f_btUserId != null)
                    {
                        l_strGivenUserId = CCommonFunctions.RemoveTrailingNullChar(f_btUserId);
                    }
                    if (f_btUserKey != null)
                    {
                        l_strGivenUserKey = CCommonFunctions.RemoveTrailingNullChar(f_btUserKey);
                    }
                    // Captured once, before validation, and used as "now" in the one-minute
                    // duplicate test.
                    DateTime l_sysDateTime = System.DateTime.Now;
                    // Flags set by the switch below. l_shDataValidation marks a supported
                    // combination, and each case sets at most one of the other flags to pick the
                    // fetcher. When only l_shDataValidation is set, the request takes the plain
                    // quote path.
                    short l_shMutualFunds = 0;
                    short l_shBetaValues = 0;
                    short l_shDataValidation = 0;
                    short l_shBonusSplit = 0;
                    short l_shHistorical = 0;
                    short l_shWebServiceData = 0;
                    short l_shDelete = 0;

                    // These three header values drive the switch and also form the
                    // "segment|instrument|request" key used by the duplicate and pending checks.
                    int l_nRequestType = l_stInfoFeedMessageHeader.RequestType;
                    int l_nSegment = l_stInfoFeedMessageHeader.SegmentId;
                    int l_nInstrumentType = l_stInfoFeedMessageHeader.InstrumentType;

                    // Two-level lookup: segment, then instrument type, then request type. An
                    // unknown segment reports INVALID_SEGMENT, an unknown instrument
                    // INVALID_INSTRUMENTTYPE and an unknown request INVALID_REQUESTTYPE. Each
                    // leaves l_shDataValidation at 0, so nothing is fetched and that message is
                    // sent at the end.
                    switch (l_nSegment)
                    {
                        #region Del Bcast Req Validation

                        // Delete requests are accepted for any instrument and request type. They
                        // are later exempt from the duplicate and pending hold-back.
                        case (int)(CONSTANTS.DEL_BCAST_SEGMENT_ID):
                            l_shDelete = 1;
                            l_shDataValidation= 1;
                            break; //of case DEL_BCAST_SEGMENT_ID:

                        #endregion

                        #region BSE Segment
                        // BSE accepts only instrument type 1. Requests 1 and 3 take the plain
                        // path, 4 and 6 go to beta values, 5 to bonus/split, 7, 9, 10 and 11 to
                        // historical, and 8 to the web service. Request 2, for example, is
                        // reported as an invalid request type.
                        case (int)(CMessageCodes.BSE_SEGMENT_ID):
                            switch (l_nInstrumentType)
                            {
                                case 1:
                                    switch (l_nRequestType)
                                    {
                                        case 1:
                                        case 3:
                                            l_shDataValidation = 1;
                                            break;

                                        case 4:
                                        case 6:
                                            l_shDataValidation = 1;
                                            l_shBetaValues = 1;
                                            break;

                                        case 5:
                                            l_shDataValidation = 1;
                                            l_shBonusSplit = 1;
                                            break;

                                        case 7:
                                        case 9:
                                        case 10:
                                        case 11:
                                            l_shDataValidation = 1;
                                            l_shHistorical = 1;
                                            break;

                                        case 8:
                                            l_shDataValidation = 1;
                                            l_shWebServiceData = 1;
                                            break;

                                        default:
                                            l_strResponseMessage =
                                              TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_REQUESTTYPE;
                                            l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                              INVALID_REQUESTTYPE.ToString("d"));
                                            break;
                                    } //of switch (l_nRequestType)
                                    break;

                                default:
                                    l_strResponseMessage =
                                      TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_INSTRUMENTTYPE;
                                    l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                      INVALID_INSTRUMENTTYPE.ToString("d"));
                                    break;
                            }
                            break; //of case BSE_SEGMENT_ID:
                        #endregion

                        #region BSEFO Segment
                        // BSEFO instrument 1 mirrors BSE, except that request 2 is plain instead
                        // of 3, and historical uses 7, 9, 11 and 12 instead of 10. Instrument 4
                        // accepts only request 10, which goes to historical.
                        case (int)(CMessageCodes.BSEFO_SEGMENT_ID):
                            switch (l_nInstrumentType)
                            {
                                case 1:
                                    switch (l_nRequestType)
                                    {
                                        case 1:
                                        case 2:
                                            l_shDataValidation = 1;
                                            break;

                                        case 4:
                                        case 6:
                                            l_shDataValidation = 1;
                                            l_shBetaValues = 1;
                                            break;

                                        case 5:
                                            l_shDataValidation = 1;
                                            l_shBonusSplit = 1;
                                            break;

                                        case 7:
                                        case 9:
                                        case 11:
                                        case 12:
                                            l_shDataValidation = 1;
                                            l_shHistorical = 1;
                                            break;

                                        case 8:
                                            l_shDataValidation = 1;
                                            l_shWebServiceData = 1;
                                            break;

                                        default:
                                            l_strResponseMessage =
                                              TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_REQUESTTYPE;
                                            l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                              INVALID_REQUESTTYPE.ToString("d"));
                                            break;
                                    } //of switch (l_nRequestType)
                                    break;

                                // Instrument type 4 exists only under BSEFO.
                                case 4:
                                    switch (l_nRequestType)
                                    {
                                        case 10:
                                            l_shDataValidation = 1;
                                            l_shHistorical = 1;
                                            break;

                                        default:
                                            l_strResponseMessage =
                                              TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_REQUESTTYPE;
                                            l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                              INVALID_REQUESTTYPE.ToString("d"));
                                            break;
                                    } //of switch (l_nRequestType)
                                    break;

                                default:
                                    l_strResponseMessage =
                                      TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_INSTRUMENTTYPE;
                                    l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                      INVALID_INSTRUMENTTYPE.ToString("d"));
                                    break;
                            }
                            break; //of case BSEFO_SEGMENT_ID:
                        #endregion

                        // Segment 12 accepts only instrument 2 with request 1, and routes it to
                        // the historical fetcher.
                        case 12:
                            switch (l_nInstrumentType)
                            {
                                case 2:
                                    switch (l_nRequestType)
                                    {
                                        case 1:
                                            l_shDataValidation = 1;
                                            l_shHistorical = 1;
                                            break;

                                        default:
                                            l_strResponseMessage =
                                              TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_REQUESTTYPE;
                                            l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                              INVALID_REQUESTTYPE.ToString("d"));
                                            break;
                                    } //of switch (l_nRequestType)
                                    break;

                                default:
                                    l_strResponseMessage =
                                      TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_INSTRUMENTTYPE;
                                    l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                      INVALID_INSTRUMENTTYPE.ToString("d"));
                                    break;
                            }
                            break;

                        #region NSE Segment
                        // NSE accepts only instrument type 2. Requests 1 to 3 are plain, 4 is beta
                        // values, and 5 through 16 are historical. No NSE combination sets the
                        // web-service flag in this switch.
                        case (int)(CMessageCodes.NSE_SEGMENT_ID):
                            switch (l_nInstrumentType)
                            {
                                case 2:
                                    switch (l_nRequestType)
                                    {
                                        case 1:
                                        case 2:
                                        case 3:
                                            l_shDataValidation = 1;
                                            break;

                                        case 4:
                                            l_shDataValidation = 1;
                                            l_shBetaValues = 1;
                                            break;

                                        case 5:
                                        case 6:
                                        case 7:
                                        case 8:
                                        case 9:
                                        case 10:
                                        case 11:
                                        case 12:
                                        case 13:
                                        case 14:
                                        case 15:
                                        case 16:
                                            l_shDataValidation = 1;
                                            l_shHistorical = 1;
                                            break;

                                        default:
                                            l_strResponseMessage =
                                              TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_REQUESTTYPE;
                                            l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                              INVALID_REQUESTTYPE.ToString("d"));
                                            break;
                                    } //of switch (l_nRequestType)
                                    break;

                                default:
                                    l_strResponseMessage =
                                      TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_INSTRUMENTTYPE;
                                    l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                      INVALID_INSTRUMENTTYPE.ToString("d"));
                                    break;
                            }
                            break; //of case NSE_SEGMENT_ID:
                        #endregion

                        // Segment 28 is the only segment that sets the mutual-fund flag, for
                        // requests 1 and 3; request 2 goes to historical.
                        case 28:
                            switch (l_nInstrumentType)
                            {
                                case 1:
                                    switch (l_nRequestType)
                                    {
                                        case 1:
                                        case 3:
                                            l_shDataValidation = 1;
                                            l_shMutualFunds = 1;
                                            break;

                                        case 2:
                                            l_shDataValidation = 1;
                                            l_shHistorical = 1;
                                            break;

                                        default:
                                            l_strResponseMessage =
                                              TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_REQUESTTYPE;
                                            l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                              INVALID_REQUESTTYPE.ToString("d"));
                                            break;
                                    } //of switch (l_nRequestType)
                                    break;

                                default:
                                    l_strResponseMessage =
                                      TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_INSTRUMENTTYPE;
                                    l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                      INVALID_INSTRUMENTTYPE.ToString("d"));
                                    break;
                            }
                            break;

                        #region NSELD Segment
                        // NSELD and segment 41 share one rule: instrument 1 with request 1, sent
                        // to historical.
                        case (int)(CONSTANTS.NSELD_SEGMENT_ID):
                        case 41:
                            switch (l_nInstrumentType)
                            {
                                case 1:
                                    switch (l_nRequestType)
                                    {
                                        case 1:
                                            l_shDataValidation = 1;
                                            l_shHistorical = 1;
                                            break;

                                        default:
                                            l_strResponseMessage =
                                              TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_REQUESTTYPE;
                                            l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                              INVALID_REQUESTTYPE.ToString("d"));
                                            break;
                                    } //of switch (l_nRequestType)
                                    break;

                                default:
                                    l_strResponseMessage =
                                      TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_INSTRUMENTTYPE;
                                    l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                      INVALID_INSTRUMENTTYPE.ToString("d"));
                                    break;
                            }
                            break;
                        #endregion

                        // Segment 33 instrument 1 sends requests 1, 2 and 3 to the historical
                        // fetcher.
                        case 33:
                            switch (l_nInstrumentType)
                            {
                                case 1:
                                    switch (l_nRequestType)
                                    {
                                        case 1:
                                        case 2:
                                        case 3:
                                            l_shDataValidation = 1;
                                            l_shHistorical = 1;
                                            break;

                                        default:
                                            l_strResponseMessage =
                                              TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_REQUESTTYPE;
                                            l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                              INVALID_REQUESTTYPE.ToString("d"));
                                            break;
                                    } //of switch (l_nRequestType)
                                    break;

                                default:
                                    l_strResponseMessage =
                                      TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_INSTRUMENTTYPE;
                                    l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                      INVALID_INSTRUMENTTYPE.ToString("d"));
                                    break;
                            }
                            break;

                        // Segment 19 accepts only instrument 20 with request 1. Unlike the other
                        // segments, a mismatch here sets no message or code, so the reply keeps
                        // the initial FAILED code and an empty message.
                        case 19:
                            if (l_nInstrumentType == 20 && l_nRequestType == 1)
                            {
                                l_shDataValidation = 1;
                                l_shHistorical = 1;
                            }
                            break;

                        // Segments with no case above are reported as INVALID_SEGMENT.
                        default:
                            l_strResponseMessage =
                              TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_SEGMENT;
                            l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.INVALID_SEGMENT.ToString("d"));
                            break;
                    } //of switch(l_nSegment)

                    //If passed the request type and input validation and start the data process
                    if (l_shDataValidation == 1)
                    {
                        // Example: segment 12, instrument 2 and request 1 give the key "12|2|1".
                        // ResetPlugInInterfaceDataFailure and GetLorvaDexDataForBonusSplit build
                        // their keys the same way, and the pending and duplicate lookups match
                        // only while all three use this order and separator.
                        string l_strRequestKeyHashTableKey = l_nSegment + "|" + l_nInstrumentType + "|" + l_nRequestType;

                        //To check the same request is processing at present
                        bool l_blIsExist = false;

                        // An entry for this key that is less than a minute old, by total elapsed
                        // time, marks the request as a duplicate in progress.
                        if (m_objRequestResponsePlugInInterfaceHashTable.Contains(l_strRequestKeyHashTableKey))
                        {
                            tagInfoFeedRequestResponseTimeAndStatusStr l_stRequestTimeAndDataProcessingStatus =
                              new tagInfoFeedRequestResponseTimeAndStatusStr();

                            // The stored value is unboxed to the time-and-status structure. An
                            // entry of any other type would throw here and end in the FAILED reply
                            // from the catch.
                            l_stRequestTimeAndDataProcessingStatus = (tagInfoFeedRequestResponseTimeAndStatusStr)
                              m_objRequestResponsePlugInInterfaceHashTable[l_strRequestKeyHashTableKey];

                            DateTime l_RequestTime = l_stRequestTimeAndDataProcessingStatus.RequestDateTime;

                            // Example: a stored time 30 seconds before l_sysDateTime gives
                            // TotalMinutes 0.5, so the request is a duplicate. At 90 seconds,
                            // TotalMinutes is 1.5 and the request goes on.
                            TimeSpan l_Timespan = l_sysDateTime - l_RequestTime;

                            // TimeSpan.TotalMinutes is the total elapsed time, so a previous
                            // request an hour or more old is not counted as a duplicate.
                            if (l_Timespan.TotalMinutes < 1)
                            {
                                // The duplicate code is only recorded here. It is sent after the
                                // session and credential checks, which can replace it.
                                l_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_REQUEST;
                                l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                  INVALID_REQUEST.ToString("d"));

                                l_blIsExist = true;
                            }
                        }

                        if (!l_blIsExist)
                        {
                            // Even a new key is held back while an earlier request still has
                            // entries in the main-key table, symbols awaiting broadcast deletion,
                            // or keys on the pending stack. GetLorvaDexDataForBonusSplit pushes
                            // onto that stack, and the reset routines clear all three collections.
                            if (m_objMainKeyDataPlugInInterfaceHashTable.Count > 0 ||
                              m_objScripKeyArrayListDelBcastPlugInInterface.Count > 0 ||
                              m_objRequestKeyStackPlugInInterface.Count > 0)
                            {
                                l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                  PREVIOUS_REQUEST_PENDING.ToString("d"));
                                l_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_PREVIOUS_REQUEST_PENDING;
                                l_blIsExist = true;
                            }
                        }

                        // An empty session key, as left by CheckTerminalStatus, answers
                        // SESSION_EXPIRED paired with the invalid-credentials message. This check
                        // runs ahead of any duplicate, pending or credential result.
                        if (m_strUserKey == string.Empty)
                        {
                            l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.SESSION_EXPIRED.ToString("d"));
                            l_strResponseMessage =
                              TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_CREDENTIALS;
                        }
                        else if ((l_strGivenUserId == m_strAuthenticatedUserId) &&
                          (l_strGivenUserKey == m_strUserKey))
                        {
                            // A delete request is not held back: it is what clears the previous
                            // request's broadcasts and data.
                            if (l_blIsExist && l_shDelete != 1)
                            {
                                // Duplicate and pending states both reply here with their own code
                                // and return before the success code is set.
                                SendLorvaDexDataResponse(null, l_strResponseMessage, l_nResponseCode);
                                return;
                            }

                            // The success code is set before dispatch. A fetcher returning -1
                            // overwrites it through its out parameters. Paths without out
                            // parameters, such as delete or ProcessSubscriptionKey, leave it in
                            // place.
                            l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                              LOGGED_SUCCESSFUL.ToString("d"));
                            l_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_LOGGED_SUCCESSFUL;

                            //Save the last request sending time
                            m_objLastRequestSendKeepAlivePlugInInterfaceDateTime = System.DateTime.Now;

                            // With the plug-in activated, DeleteLorvaDexData runs in both the
                            // subscribed and unsubscribed branches, and any result other than -1
                            // returns with no reply here. When the plug-in is not activated, or
                            // the delete returns -1, LOGGED_SUCCESSFUL is sent at the end.
                            if (l_shDelete == 1)
                            {
                                if (m_IsPlugInActivated)
                                {
                                    if (m_IsPlugInSubscribed)
                                    {
                                        if (-1 != DeleteLorvaDexData())
                                            return;
                                    }
                                    else
                                        if (DeleteLorvaDexData() != -1)
                                        return;
                                }
                                
                            }
                            else if (l_shBetaValues == 1)
                            {
                                // Every fetcher below follows one contract. A -1 means its out
                                // message and code are sent as the reply at the end of this
                                // method; any other value returns at once and sends nothing.
                                // GetLorvaDexDataForBonusSplit, for instance, returns 0 after
                                // queuing the request and pushing its key onto the pending stack.
                                if (-1 != GetLorvaDexDataForBetaValues(l_stRequestStructure,
                                  out l_strResponseMessage, out l_nResponseCode))
                                    return;
                            }
                            else if (l_shMutualFunds == 1)
                            {
                                if (-1 != GetLorvaDexDataForMutualFund(l_stRequestStructure,
                                  out l_strResponseMessage, out l_nResponseCode))
                                    return;
                            }
                            else if (l_shBonusSplit == 1)
                            {
                                if (-1 != GetLorvaDexDataForBonusSplit(l_stRequestStructure,
                                  out l_strResponseMessage, out l_nResponseCode))
                                    return;
                            }
                            else if (l_shHistorical == 1)
                            {
                                if (-1 != GetLorvaDexDataForHistorical(l_stRequestStructure,
                                  out l_strResponseMessage, out l_nResponseCode))
                                    return;
                            }
                            else if (l_shWebServiceData == 1)
                            {
                                if (l_stRequestStructure.InfoFeedMessageHeader.SegmentId == (int)(CMessageCodes.NSE_SEGMENT_ID))
                                {
                                    if (-1 != GetNSEBSEDataFromWebService(l_stRequestStructure,
                                      out l_strResponseMessage, out l_nResponseCode))
                                        return;
                                }
                                else
                                {
                                    if (-1 != GetNSEBSEDataFromWebService(l_stRequestStructure,
                                      out l_strResponseMessage, out l_nResponseCode))
                                        return;
                                }
                            }
                            else
                            {
                                // Plain requests go one of three ways. An activated and subscribed
                                // plug-in passes the ISIN keys to ProcessSubscriptionKey. An
                                // activated but unsubscribed one reads through GetPipeData.
                                // Otherwise, GetLorvaDexData is used.
                                if (m_IsPlugInActivated)
                                {
                                    if (m_IsPlugInSubscribed)
                                    {

                                        // ProcessSubscriptionKey has no out parameters, so a -1
                                        // from it sends the LOGGED_SUCCESSFUL code and message set
                                        // above.
                                        if (-1 != ProcessSubscriptionKey(l_stRequestStructure.InfoFeedISINKey))
                                            return;
                                    }
                                    else
                                    {
                                        // GetPipeData follows the same -1 contract as the other
                                        // fetchers.
                                        if (-1 != GetPipeData(l_stRequestStructure,
                                         out l_strResponseMessage, out l_nResponseCode))
                                            return;
                                    }
                                }
                                else
                                {
                                    // Used only when the plug-in is not activated.
                                    if (-1 != GetLorvaDexData(l_stRequestStructure,
                                      out l_strResponseMessage, out l_nResponseCode))
                                        return;
                                }
                               
                            }
                        }
                        else
                        {
                            // A wrong id or key answers INVALID_CREDENTIALS, replacing any
                            // duplicate or pending code recorded above.
                            l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.INVALID_CREDENTIALS.ToString("d"));
                            l_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_CREDENTIALS;
                        }
                    }
                }
                catch (Exception l_ex)
                {
                    // Only the exception message is logged. The reply becomes FAILED with
                    // METHOD_FAILED, whatever success code had already been set.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                      "OnClientTickerRemoteChannelDataRequest()",
                      l_ex.Message, (int)CCommonErrorCodes.UNEXPECTED_ERROR);

                    l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.FAILED.ToString("d"));
                    l_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
                }

                // Reached by every path that did not return: an invalid segment, instrument or
                // request type, a session or credential failure, a fetcher returning -1, the
                // delete fall-through, or a caught exception.
                SendLorvaDexDataResponse(null, l_strResponseMessage, (int)(l_nResponseCode));
            }
        }

        /// <summary>
        /// Widens the smaller request layout into the full one so both buffer sizes share the same
        /// processing. The header and record count are copied and the time range is set to 0. Each
        /// source ISIN key's bytes are copied into a new 100-byte buffer, and key entries past the
        /// source count keep their default value.
        /// </summary>
        private tagInfoFeedPlugInInterfaceRequestStr ConvertToStructure
          (tagInfoFeedPlugInInterfaceRequestStr20 l_stRequestStructure20)
        {
            tagInfoFeedPlugInInterfaceRequestStr l_stRequestStructure = new tagInfoFeedPlugInInterfaceRequestStr();
            // The target array always has INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS entries, however
            // many keys the source holds.
            l_stRequestStructure.InfoFeedISINKey = new tagInfoFeedISINKey[INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS];
            l_stRequestStructure.InfoFeedMessageHeader = l_stRequestStructure20.InfoFeedMessageHeader;
            l_stRequestStructure.nFromTime = 0;
            l_stRequestStructure.nToTime = 0;
            l_stRequestStructure.NoOfRecords = l_stRequestStructure20.NoOfRecords;

            // This assumes the smaller layout never holds more ISIN keys than
            // INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS. If it did, the index would overrun the target
            // array.
            for (int i = 0; i < l_stRequestStructure20.InfoFeedISINKey.Length; i++)
            {
                // Buffer.BlockCopy copies the source array's full length into these 100 bytes. A
                // longer source ISINCode throws ArgumentException and a null one throws
                // ArgumentNullException; either ends in the caller's FAILED reply.
                l_stRequestStructure.InfoFeedISINKey[i].ISINCode = new byte[100];
                Buffer.BlockCopy(l_stRequestStructure20.InfoFeedISINKey[i].ISINCode, 0, l_stRequestStructure.InfoFeedISINKey[i].ISINCode,
                    0, l_stRequestStructure20.InfoFeedISINKey[i].ISINCode.Length);
            }

            // The structure is returned by value to the handler.
            return l_stRequestStructure;
        }

        /// <summary>
        /// Status or cancel query for the request named in the buffer. Here the login check runs
        /// under the same lock as in the data request handler.
        /// </summary>
        public void OnClientTickerRemoteChannelQueryRequestStatus(Byte[] f_btUserId, Byte[] f_btUserKey,
          int f_nConnectionId, Byte[] f_btRequestStucture)
        {
            // Unlike the data handler, the reply starts with code 0 and an empty message rather
            // than FAILED.
            string l_strResponseMessage = "";
            int l_nResponseCode = 0;

            //Check the connection ID
            if (!(m_nValidConnectionId == f_nConnectionId))
            {
                // A request on any other connection is dropped silently, before any lock is taken.
                return;
            }

            //Check the request is rejected beacuse of the invalid login
            lock (m_objForSynch)
            {
                // The login check runs under its own lock block. The lock is released and taken
                // again for the processing below, so another request can run between the two.
                if (CheckTerminalStatus(ref l_nResponseCode, ref l_strResponseMessage) == -1)
                {
                    SendLorvaDexDataResponse(null, l_strResponseMessage, (int)(l_nResponseCode));

                    return;
                }
            }

            // From here on, the structure is parsed exactly as in the data handler, and the
            // request's header selects which pending request to reset.
            lock (m_objForSynch)
            {
                try
                {
                    tagInfoFeedPlugInInterfaceRequestStr l_stRequestStructure;

                    //Verify the mismatch of the data
                    if (f_btRequestStucture != null)
                    {
                        // Same size rules as the data handler: longer than the full layout is
                        // rejected, and under 300000 bytes is read as the smaller layout and
                        // widened.
                        int l_nBytesRequired = Marshal.SizeOf(new tagInfoFeedPlugInInterfaceRequestStr());
                        if (f_btRequestStucture.Length > l_nBytesRequired)
                        {
                            l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.INVALID_INPUT.ToString("d"));
                            l_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_REQUEST_STRUCTURE_MISMATCH;
                            SendLorvaDexDataResponse(null, l_strResponseMessage, l_nResponseCode);
                            return;
                        }

                        if (f_btRequestStucture.Length < 300000)
                        {
                          
                            tagInfoFeedPlugInInterfaceRequestStr20 l_stRequestStructure20;
                            l_stRequestStructure20 = ByteBufferToStruct<tagInfoFeedPlugInInterfaceRequestStr20>(f_btRequestStucture);
                            l_stRequestStructure = ConvertToStructure(l_stRequestStructure20);
                        }
                        else
                        {
                            // Used only for buffers of 300000 bytes or more.
                            l_stRequestStructure = ByteBufferToStruct<tagInfoFeedPlugInInterfaceRequestStr>(f_btRequestStucture);
                        }

                        //This code added to avoid the wrong time format to bring the web service data
                        if (f_btRequestStucture.Length < l_nBytesRequired)
                        {
                            l_stRequestStructure.nFromTime = 0;
                            l_stRequestStructure.nToTime = 0;
                        }

                    }
                    else
                    {
                        //The buffer should not empty
                        l_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_INPUT;
                        // A null buffer is answered with INVALID_INPUT and the generic
                        // invalid-input message.
                        l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                          INVALID_INPUT.ToString("d"));
                        SendLorvaDexDataResponse(null, l_strResponseMessage, l_nResponseCode);
                        return;
                    }

                    // The raw id and key bytes go straight to RemoveTrailingNullChar. Any
                    // exception it raises ends in the FAILED reply from the catch.
                    string l_strGivenUserId = CCommonFunctions.RemoveTrailingNullChar(f_btUserId);
                    string l_strGivenUserKey = CCommonFunctions.RemoveTrailingNullChar(f_btUserKey);

                    // An empty session key answers SESSION_EXPIRED with the session-expired
                    // message, before credentials are compared.
                    if (m_strUserKey == string.Empty)
                    {
                        l_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_SESSION_EXPIRED;
                        l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                          SESSION_EXPIRED.ToString("d"));
                    }
                    else if ((l_strGivenUserId == m_strAuthenticatedUserId) &&
                      (l_strGivenUserKey == m_strUserKey))
                    {
                        //Save the last request sending time
                        m_objLastRequestSendKeepAlivePlugInInterfaceDateTime = System.DateTime.Now;

                        // A -1 from the reset sends the reset's message. Unless the outcome is
                        // "no request pending", it also clears the pending stack and data table.
                        // A 0 return means the reset delivered its own response.
                        if (-1 == ResetPlugInInterfaceDataFailure(l_stRequestStructure, out l_strResponseMessage, out l_nResponseCode))
                        {
                            // Example: if the request's key is not on the pending stack, the reset
                            // reports NO_REQUEST_PENDING and nothing is cleared. If the key was
                            // pending but the main-key table was empty, it reports
                            // NO_DATA_AVAILABLE, and the stack and table are cleared before that
                            // reply is sent.
                            if (l_nResponseCode != Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.NO_REQUEST_PENDING.ToString("d")))
                            {
                                m_objRequestKeyStackPlugInInterface.Clear();
                                m_objMainKeyDataPlugInInterfaceHashTable.Clear();
                            }
                        }
                        else
                            return;
                    }
                    else
                    {
                        // A wrong id or key answers INVALID_CREDENTIALS and leaves all pending
                        // state untouched.
                        l_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_CREDENTIALS;
                        l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.INVALID_CREDENTIALS.ToString("d"));
                    }

                }
                catch (Exception l_ex)
                {
                    // Logs the exception message; the reply becomes FAILED with METHOD_FAILED.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                      "OnClientTickerRemoteChannelQueryRequestStatus()",
                      l_ex.Message, (int)CCommonErrorCodes.UNEXPECTED_ERROR);
                    l_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
                    l_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                      FAILED.ToString("d"));
                }

                // Sends the result of the session check, the credential check or the reset, except
                // when the reset returned something other than -1.
                SendLorvaDexDataResponse(null, l_strResponseMessage, (int)(l_nResponseCode));
            }
        }
        #endregion

        /// <summary>
        /// Forwards a log-on result to the remote client on the current valid connection. The key
        /// and response bytes pass through unchanged, and a send failure is only logged.
        /// </summary>
        public void SendLogOnResponseOfLorvaDexApp(Byte[] f_btUserKey, Byte[] f_btLogOnResponse,
          int f_nResponseCode)
        {
            try
            {
                // Uses m_nValidConnectionId, not a connection id supplied by the caller.
                remoteClass.SendTickerPlugInLogOnResponse(f_btUserKey, m_nValidConnectionId, f_nResponseCode, f_btLogOnResponse);
            }
            catch (Exception l_ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                  "SendLogOnResponseOfLorvaDexApp()",
                  l_ex.Message, (int)CCommonErrorCodes.UNEXPECTED_ERROR);
            }
        }

        /// <summary>
        /// Sends a status-only reply. The response-data argument to remoteClass is always null
        /// here, and the session key and message are encoded as ASCII. A failed send is logged and
        /// not retried, so the client then gets no reply.
        /// </summary>
        public void SendLorvaDexDataResponse(Byte[] f_btResponseStructure,
          string f_strResponseMessage, int f_nResponseCode)
        {
            try
            {
                // After CheckTerminalStatus clears m_strUserKey, this is an empty array.
                // Encoding.ASCII turns any non-ASCII message character into '?'.
                byte[] l_btUserKey = System.Text.Encoding.ASCII.GetBytes(m_strUserKey);
                byte[] l_btresponsemessage = System.Text.Encoding.ASCII.GetBytes(f_strResponseMessage);

                // Reaches the client on m_nValidConnectionId, the same id every handler checks on
                // entry.
                this.remoteClass.SendTickerRemoteChannelResponse(l_btUserKey,
                  m_nValidConnectionId, f_btResponseStructure, null, f_nResponseCode, l_btresponsemessage);
            }
            catch (Exception l_ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                  "SendLorvaDexDataResponse()--1",
                  l_ex.Message, (int)CCommonErrorCodes.UNEXPECTED_ERROR);
            }
        }

        /// <summary>
        /// Like SendLorvaDexDataResponse, but the caller passes the structure, data and error
        /// message already encoded; only the session key is encoded here.
        /// </summary>
        public void SendPlugInInterfaceResponse(Byte[] f_btResponseStr, Byte[] f_btResponseData,
          Byte[] f_btErrorMessage, int f_nResponseCode)
        {
            try
            {
                byte[] l_btUserKey = System.Text.Encoding.ASCII.GetBytes(m_strUserKey);

                // Unlike the status-only reply, this passes a data payload as well as the
                // structure.
                this.remoteClass.SendTickerRemoteChannelResponse(l_btUserKey,
                  m_nValidConnectionId, f_btResponseStr, f_btResponseData, f_nResponseCode, f_btErrorMessage);
            }
            catch (Exception l_ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                  "SendLorvaDexDataResponse()--2",
                  l_ex.Message, (int)CCommonErrorCodes.UNEXPECTED_ERROR);
            }
        }

        /// <summary>
        /// Returns -1 and clears the session key whenever the terminal is not logged in with status
        /// 1 or a log-off is pending. The pending state is reset first, and its output is then
        /// overwritten with the session message. A login status of 0 with no log-off pending is
        /// reported as a server disconnect by the second branch.
        /// </summary>
        private short CheckTerminalStatus(ref int f_nResponseCode, ref string f_strResponseMessage)
        {
            // Example: login status 2, or any nonzero log-off status, takes this branch. Status 1
            // with no log-off pending passes both tests and returns 0. Only 0 and 1 count as known
            // login states.
            if ((m_nLoginStatus != 1 && m_nLoginStatus != 0) || (m_nLogOffRequestStatus != 0))
            {
                // Clearing the key makes every later request fail the session check until
                // m_strUserKey is set again.
                m_strUserKey = "";
                int l_nRetVal = -1;

                // Cancels any pending request and deletes its outstanding broadcasts before the
                // session-expired reply is built.
                l_nRetVal = ResetPlugInInterfaceDataFailure(out f_strResponseMessage, out f_nResponseCode);

                f_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_USER_NOT_LOGGED_IN;
                f_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.SESSION_EXPIRED.ToString("d"));
                return -1;
            }
            else if (m_nLoginStatus == 0 && m_nLogOffRequestStatus == 0)
            {
                // Login status 0 with no log-off pending means the terminal is logged out without
                // asking. The same reset runs, but the reply reports a server disconnect.
                m_strUserKey = "";
                int l_nRetVal = -1;
                l_nRetVal = ResetPlugInInterfaceDataFailure(out f_strResponseMessage, out f_nResponseCode);

                f_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_SERVER_DISCONNECT;
                f_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.SERVER_DISCONNECT.
                  ToString("d"));
                return -1;
            }
            // 0 is returned only when the login status is 1 and no log-off is pending.
            return 0;
        }

        /// <summary>
        /// Full reset used after a login failure. It acts only when the pending stack is non-empty:
        /// it signals CancelEvent, sends one delete request listing every symbol awaiting broadcast
        /// deletion, and clears the symbol list, the main-key table and the stack. With nothing
        /// pending, it returns 0 with an empty message and code 0.
        /// </summary>
        private short ResetPlugInInterfaceDataFailure(out string f_strResponseMessage, out int f_nReponseCode)
        {
            //Resetting with new data with failure status
            try
            {
                f_strResponseMessage = "";
                f_nReponseCode = 0;

                if (m_objRequestKeyStackPlugInInterface.Count > 0)
                {
                    // CancelEvent stays set until GetLorvaDexDataForBonusSplit resets it at the
                    // start of its next request.
                    CancelEvent.Set();

                    //On bad the request send the delete del message to server to clear the request
                    if (m_objScripKeyArrayListDelBcastPlugInInterface.Count > 0)
                    {
                        // Example: three queued symbols produce a three-element array, sent in a
                        // single DELETE_REQUEST.
                        int l_nSize = m_objScripKeyArrayListDelBcastPlugInInterface.Count;
                        string[] l_arrSymbolArray = new string[l_nSize];
                        int i = 0;
                        foreach (string l_strSymbol in m_objScripKeyArrayListDelBcastPlugInInterface)
                        {
                            l_arrSymbolArray[i] = l_strSymbol;
                            i++;
                        }
                        // The symbol list is cleared only after the send returns. If the send
                        // throws, the catch leaves the list, table and stack as they were and
                        // returns -1.
                        SendBcastDeleteRequestToServer(l_arrSymbolArray, (int)TERMINAL_PLUGIN_REQUEST_CODE.DELETE_REQUEST);
                        m_objScripKeyArrayListDelBcastPlugInInterface.Clear();
                    }

                    // The main-key table and the stack are cleared last, which ends the hold-back
                    // that the data handler applies to new requests.
                    m_objMainKeyDataPlugInInterfaceHashTable.Clear();
                    m_objRequestKeyStackPlugInInterface.Clear();
                }
            }
            catch (Exception l_ex)
            {

                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                    "ResetPlugInInterfaceDataFailure()--LogIn",
                    l_ex.Message, (int)CCommonErrorCodes.UNEXPECTED_ERROR);
                // The METHOD_FAILED message and FAILED code are the only output of a failed reset.
                f_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
                f_nReponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.FAILED.ToString("d"));
                return -1;

            }
            return 0;
        }

        /// <summary>
        /// Request-specific reset used by the status query. It starts from FAILED with
        /// METHOD_FAILED and acts only when the request's "segment|instrument|request" key is on
        /// the pending stack. Otherwise it returns -1 with NO_REQUEST_PENDING, whether or not the
        /// key is in the request-response table.
        /// </summary>
        private short ResetPlugInInterfaceDataFailure(tagInfoFeedPlugInInterfaceRequestStr f_strRequestStructure,
          out string f_strResponseMessage, out int f_nResponseCode)
        {
            //Resetting with new data with failure status
            try
            {
                // These preset values are still in place when a segment without its own handling
                // returns 0.
                f_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
                f_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.FAILED.ToString("d"));
                // Locking the main-key table object excludes any other code that locks the same
                // object while this method reads the table's count and hands its data on.
                lock (m_objMainKeyDataPlugInInterfaceHashTable)
                {
                    tagInfoFeedRequestMessageHeader l_stInfoFeedMessageHeader =
                      f_strRequestStructure.InfoFeedMessageHeader;
                    int l_nRequestType = l_stInfoFeedMessageHeader.RequestType;
                    int l_nSegment = l_stInfoFeedMessageHeader.SegmentId;
                    int l_nInstrumentType = l_stInfoFeedMessageHeader.InstrumentType;

                    string l_strMainKey = l_nSegment + "|" + l_nInstrumentType + "|" + l_nRequestType;
                    if (m_objRequestKeyStackPlugInInterface.Count > 0 &&
                      m_objRequestKeyStackPlugInInterface.Contains(l_strMainKey))
                    {
                        // CancelEvent is set for every segment once the key is found pending,
                        // before any segment-specific work.
                        CancelEvent.Set();

                        // Segments without a case here, such as 12, 33, 41 or 19, leave the switch
                        // after only the cancel signal and return 0 with the preset values.
                        switch (l_nSegment)
                        {
                            // For NSELD, too, only the cancel event is signalled; the method
                            // returns 0 with the preset FAILED values.
                            case (int)(CONSTANTS.NSELD_SEGMENT_ID):
                                break;

                            // For BSE, BSEFO and NSE, outstanding broadcast symbols are deleted
                            // first and then any gathered data is handled. An empty main-key table
                            // reports NO_DATA_AVAILABLE with -1.
                            case (int)(CMessageCodes.BSE_SEGMENT_ID):
                            case (int)(CMessageCodes.BSEFO_SEGMENT_ID):
                            case (int)(CMessageCodes.NSE_SEGMENT_ID):

                                //On bad the request send the delete del message to server to clear the request
                                if (m_objScripKeyArrayListDelBcastPlugInInterface.Count > 0)
                                {
                                    int l_nSize = m_objScripKeyArrayListDelBcastPlugInInterface.Count;
                                    string[] l_arrSymbolArray = new string[l_nSize];
                                    int i = 0;
                                    foreach (string l_strSymbol in m_objScripKeyArrayListDelBcastPlugInInterface)
                                    {
                                        l_arrSymbolArray[i] = l_strSymbol;
                                        i++;
                                    }
                                    SendBcastDeleteRequestToServer(l_arrSymbolArray, (int)(TERMINAL_PLUGIN_REQUEST_CODE.DELETE_REQUEST));

                                    m_objScripKeyArrayListDelBcastPlugInInterface.Clear();
                                }

                                //Send the datas for valid requests initial data
                                if (m_objMainKeyDataPlugInInterfaceHashTable.Count > 0)
                                {
                                    // With the plug-in activated, gathered data stays in the table
                                    // and the method returns 0.
                                    if (!m_IsPlugInActivated)
                                    {
                                        // Only when the plug-in is not activated does
                                        // ProcessDataForPlugInInterface deliver the data gathered
                                        // so far for this segment. A -1 from it becomes a FAILED
                                        // reply.
                                        if (-1 == ProcessDataForPlugInInterface(l_nSegment))
                                        {
                                            f_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.FAILED.ToString("d"));
                                            f_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
                                            return (short)(-1);
                                        }
                                    }
                                    
                                }
                                else
                                {
                                    // This -1 leads the status query to clear the pending stack
                                    // and main-key table before it sends the no-data reply.
                                    f_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_NO_DATA_AVAILABLE;
                                    f_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                      NO_DATA_AVAILABLE.ToString("d"));
                                    return -1;
                                }
                                break;

                            // Segment 28 pairs the no-data message with the FAILED code and
                            // returns -1, so the caller clears the stack and table.
                            case 28:
                                f_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_NO_DATA_AVAILABLE;
                                f_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                                  FAILED.ToString("d"));
                                return -1;
                        }
                    }
                    else if (m_objRequestResponsePlugInInterfaceHashTable.Contains(l_strMainKey))
                    {
                        // A key with a recorded response but nothing pending is answered the same
                        // way as an unknown key, and the caller clears nothing.
                        f_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_NO_REQUEST_PENDING;
                        f_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                          NO_REQUEST_PENDING.ToString("d"));
                        return -1;
                    }
                    else
                    {
                        f_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_NO_REQUEST_PENDING;
                        f_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                          NO_REQUEST_PENDING.ToString("d"));
                        return -1;
                    }
                }
            }
            catch (Exception l_ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                  "ResetPlugInInterfaceDataFailure()",
                  l_ex.Message, (int)CCommonErrorCodes.UNEXPECTED_ERROR);
                f_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
                f_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.
                  FAILED.ToString("d"));
                return -1;
            }
            return 0;
        }

        #region ProcessForBonusSplit-1
        /// <summary>
        /// Starts a bonus/split request. It builds a request string from the request type, passes
        /// it to FormAndProcessRequest, records the request in the response-status table with the
        /// dispatch time, and pushes its key onto the pending stack. Returning 0 tells the data
        /// handler to send no reply now.
        /// </summary>
        private short GetLorvaDexDataForBonusSplit(tagInfoFeedPlugInInterfaceRequestStr f_strRequestStructure,
          out string f_strErrorMessage, out int f_nResponseCode)
        {
            // The out values start as FAILED with an empty message. On success they keep whatever
            // FormAndProcessRequest wrote.
            f_strErrorMessage = "";
            f_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.FAILED.ToString("d"));

            lock (m_objForSynch)
            {
                try
                {
                    int l_nSymbolCount = f_strRequestStructure.InfoFeedISINKey.Length;

                    tagInfoFeedRequestMessageHeader l_stInfoFeedMessageHeader =
                      f_strRequestStructure.InfoFeedMessageHeader;
                    int l_nSegment = l_stInfoFeedMessageHeader.SegmentId;
                    int l_nInstrumentType = l_stInfoFeedMessageHeader.InstrumentType;
                    int l_nRequestType = l_stInfoFeedMessageHeader.RequestType;
                    // Example: request type 5 builds "|1248=5|". Only the request type varies; the
                    // ISIN keys and segment are not part of this string.
                    string l_strRequestString = "";

                    //Build the request key
                    l_strRequestString = "" + '|' + 1248 + "=" + l_nRequestType + '|';

                    // Clears any signal left by an earlier reset or status-query cancel before the
                    // new request is formed.
                    CancelEvent.Reset();
                    //Check the request is first time or should send new request
                    if (FormAndProcessRequest(l_nSegment, l_nRequestType, l_strRequestString,
                      out f_strErrorMessage, out f_nResponseCode) == -1)
                    {
                        // Whatever FormAndProcessRequest wrote to the out parameters is replaced
                        // by FAILED with METHOD_FAILED, and the key is never pushed.
                        f_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.FAILED.ToString("d"));
                        f_strErrorMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
                        return -1;
                    }

                    string l_strMainKeyRequestResponseMethod = "";
                    l_strMainKeyRequestResponseMethod = l_nSegment + "|" + l_nInstrumentType +
                      "|" + l_nRequestType;

                    // Records the key with the time the data handler stamped just before dispatch,
                    // a default DateTime and status 0. This is the same key format the duplicate
                    // check reads.
                    if (UpdateResponseStatusOfRequest(l_strMainKeyRequestResponseMethod,
                      m_objLastRequestSendKeepAlivePlugInInterfaceDateTime, new System.DateTime(), 0) == -1)
                    {
                        f_strErrorMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
                        f_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.FAILED.ToString("d"));
                        return -1;
                    }

                    //Check the request is rejected. If not add the request to pending stack
                    if (!m_objRequestKeyStackPlugInInterface.Contains(l_strMainKeyRequestResponseMethod))
                    {
                        // Pushing the key makes the next data request reply
                        // PREVIOUS_REQUEST_PENDING and lets the status query find and cancel this
                        // request. The Contains check keeps a key from being pushed twice.
                        m_objRequestKeyStackPlugInInterface.Push(l_strMainKeyRequestResponseMethod);
                    }
                }
                catch (Exception l_ex)
                {
                    // An exception before the push leaves the key off the stack and turns the
                    // reply into FAILED with METHOD_FAILED.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                      "GetLorvaDexDataForBetaValues()",
                      l_ex.Message, (int)CCommonErrorCodes.UNEXPECTED_ERROR);
                    f_strErrorMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
                    f_nResponseCode = Convert.ToInt32(TERMINAL_PLUGIN_RESPONSE_CODE.FAILED.ToString("d"));
                    return -1;
                }
            }
            // 0 makes the data handler return without a reply; the result is delivered elsewhere
            // later or through the status query.
            return 0;
        }
        #endregion
    }
}
