/*
 * Turns a feed plug-in request into a filter string and sends it to the data web service. Each
 * request builder reads the segment, instrument type and request type from the message header. It
 * joins the header's ISIN keys in a format that depends on the request kind and calls
 * FormAndProcessRequest. FormAndProcessRequest picks a message code from the segment and request
 * type, fills a tagInfoFeedRequestStructure and hands it to
 * GetMessageFromDataWebServicePlugInInterface. After a successful send, each builder records the
 * request through UpdateResponseStatusOfRequest and pushes its "segment|instrument|request type"
 * key onto m_objRequestKeyStackPlugInInterface, all while holding m_objForSynch; every method
 * returns 0 on success and -1 on failure.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Diagnostics;

using TickerPlant_Common;
using TickerPlant_UI;

#region ALL CONNECTIONS
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_ICEX;
using TickerPlant_ACE;

using TickerPlant_BSEINX;
using TickerPlant_CCIL;
using TickerPlant_ECOIND;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_Insurance;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_NCX;
using TickerPlant_NYMEX;
using TickerPlant_NSECOM;
using TickerPlant_NSEL;
using TickerPlant_SGX;
using TickerPlant_Tullett;
using TickerPlant_AgriWatch;
using TorveZo;
using TordaVia;
using TickerPlant_USE;
using TickerPlant_TPContributors;

using TickerPlant_DGCX;
using TickerPlant_CBOT;
using DalvaRix;
using TickerPlant_CME;
using TickerPlant_GBOT;
using TickerPlant_COMEX;
using TickerPlant_BFX;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using TickerPlant_GeneralFeed;
using TickerPlant_GlobalIndices;
using TickerPlant_ICE;
using TickerPlant_INTL_FOREX;
using TickerPlant_LIFFE;
using TickerPlant_LME;
using TickerPlant_NMCE;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_SMX;
using TickerPlant_CSE;
using TickerPlant_NorviNor;

using VelviNor;
using NorviNor;

using TickerPlant_CMOTSNews;
#endregion ALL CONNECTIONS

namespace BriroDor {
	#region Class CMDITerminalApp

	public partial class CMDITerminalApp : System.Windows.Forms.Form {

		

		#region Get Historical Beta For Indexes

		/// <summary>
		/// To connect to the data server and get beta historical data 
		/// </summary>
		/// <param name="f_strRequestStructure">Object containing information </param>
		/// <param name="f_strErrorMessage">Display error message in GUI for end user</param>
		/// <param name="f_nResponseCode">Response code is GUI equivalent of error message</param>
		/// <returns>0 for success and -1 for failure</returns>
		private short GetLorvaDexDataForBetaValues(tagInfoFeedPlugInInterfaceRequestStr f_strRequestStructure,
			out string f_strErrorMessage,
			out int f_nResponseCode) {
			
			// Both out values are set first, so the early return below for an empty key list gives
			// the caller an empty message together with the FAIL_EXCEPTION code.
			f_strErrorMessage	= "";
			f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;

			int l_nISINLen;
			tagInfoFeedISINKey	l_objISINKeys;

			tagInfoFeedRequestMessageHeader	l_objMessageHeader;
			int nSegmentId;
			int nInstrumentType;
			int nRequestType;
			string l_objStrISIN;
			

			int l_nCount;
			string l_strKey;

			short l_nResult;

			// Work runs under m_objForSynch, which every builder in this class takes. The
			// CancelEvent reset, the send and the key stack update of one request therefore do not
			// interleave with another request made through these methods.
			lock(m_objForSynch) {
				try {
					// A null InfoFeedISINKey array throws here, and the catch below turns that
					// into -1 with the generic failure message.
					l_nISINLen = f_strRequestStructure.InfoFeedISINKey.Length;
					l_objISINKeys	= new tagInfoFeedISINKey();
					
					l_objMessageHeader	= f_strRequestStructure.InfoFeedMessageHeader;

					nSegmentId = l_objMessageHeader.SegmentId;
					nInstrumentType = l_objMessageHeader.InstrumentType;
					nRequestType = l_objMessageHeader.RequestType;

					l_objStrISIN	= "";
					// Keys are prepended, so the list comes out in reverse order with a trailing
					// '~'. Keys "A" then "B" give "B~A~". A null code, or a code that is empty
					// once trailing null characters are removed, is skipped.
					for (l_nCount = 0; l_nCount < l_nISINLen; l_nCount++) {
						l_objISINKeys = f_strRequestStructure.InfoFeedISINKey[l_nCount];
						if(l_objISINKeys.ISINCode != null) {
							l_strKey = CCommonFunctions.RemoveTrailingNullChar(l_objISINKeys.ISINCode);
							if(l_strKey != "") {
								l_objStrISIN =  l_strKey + '~' + l_objStrISIN;
							}
						}
					}
					// Without at least one usable key nothing is sent, the status is not updated
					// and -1 is returned.
					if(l_objStrISIN == "") {
						l_nResult = -1;
						return l_nResult;
					}

					// The trimmed list is wrapped as "|prefix=request type|1184=list|". The first
					// prefix depends on the request: 1250 for NSE_EQUITY and 1249 for NSE_FNO
					// under FROM_TIME_TO_TIME, and 1247 for any other request type whatever the
					// segment. For example, keys "A","B" with FROM_TIME_TO_TIME on NSE_EQUITY give
					// "|1250=<request type>|1184=B~A|".
					if (nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.FROM_TIME_TO_TIME) {
						if (nSegmentId == (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.NSE_EQUITY) {
							l_objStrISIN = "|" +
									1250 +
									"=" +
									nRequestType.ToString() +
									"|" +
									1184 +
									"=" +
									l_objStrISIN.Trim(new char[] {'~'}) +
									"|";
						} else if (nSegmentId == (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.NSE_FNO) {
							l_objStrISIN = "|" +
									1249 +
									"=" +
									nRequestType.ToString() +
									"|" +
									1184 +
									"=" +
									l_objStrISIN.Trim(new char[] {'~'}) +
									"|";
						}
					} else {
						l_objStrISIN = "|" +
								1247 +
								"=" +
								nRequestType.ToString() +
								"|" +
								1184 +
								"=" +
								l_objStrISIN.Trim(new char[] {'~'}) +
								"|";
					}
					
					// CancelEvent is cleared before every send, so the request below starts with
					// the event unsignaled.
					CancelEvent.Reset();

					
					// If FormAndProcessRequest fails, the message and code it set are replaced
					// here with the generic failure text and FAIL_EXCEPTION, so the caller never
					// sees the specific error. On success, the caller gets whatever values the web
					// service call left.
					if (-1 == FormAndProcessRequest(
								nSegmentId,
								nRequestType,
								l_objStrISIN,
								out f_strErrorMessage, 
								out f_nResponseCode)) {
						f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;
						f_strErrorMessage	= TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
						l_nResult = -1;
						return l_nResult;
					}

					// The key is built from the header values, not from the segment and instrument
					// type that FormAndProcessRequest puts in the outgoing structure. Segment 3,
					// instrument 1 and request type 7 give "3|1|7".
					string l_strRequestKey;
					l_strRequestKey =
						nSegmentId.ToString() + '|' +
						nInstrumentType.ToString() + '|' +
						nRequestType.ToString();

					// The status for this key is recorded with the last keep-alive send time, a
					// default DateTime and zero. A -1 from this call fails the whole request even
					// though the message has already been sent.
					if (-1 == UpdateResponseStatusOfRequest(
								l_strRequestKey,
								m_objLastRequestSendKeepAlivePlugInInterfaceDateTime,
								new DateTime(),
								0)) {
						f_strErrorMessage	= TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
						f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;
						l_nResult = -1;
						return l_nResult;
					}
					// The Contains check keeps each key at most once on the stack, so repeating
					// the same segment, instrument and request type pushes nothing new.
					if (false == m_objRequestKeyStackPlugInInterface.Contains(l_strRequestKey)) {
						m_objRequestKeyStackPlugInInterface.Push(l_strRequestKey);
					}

				} catch(Exception l_objException) {
					// An exception from any step is logged under this method's name and reported
					// as a generic failure. That covers key formatting, the send and the
					// bookkeeping.
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
						"GetLorvaDexDataForBetaValues()",l_objException.Message,(short)tagErrorCode.CLR_GENERAL_EXCEPTION);
					f_strErrorMessage	= TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
					f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;
					l_nResult = -1;
					return l_nResult;
				}
			}
			// This is reached only after the send, the status update and the stack check have all
			// completed without error.
			return 0;
		}
		#endregion GetLorvaDexDataForBetaValues

		#region Get LorvaDex Data For Historical

		/// <summary>
		/// To connect to the data server and get historical data 
		/// </summary>
		/// <param name="f_strRequestStructure">Object containing information </param>
		/// <param name="f_strErrorMessage">Display error message in GUI for end user</param>
		/// <param name="f_nResponseCode">Response code is GUI equivalent of error message</param>
		/// <returns>0 for success and -1 for failure</returns>
		private short GetLorvaDexDataForHistorical (
								tagInfoFeedPlugInInterfaceRequestStr f_strRequestStructure,
								out string f_strErrorMessage,
								out int f_nResponseCode) {
			
			// As in the other builders, the failure code is preset, so the early return for a
			// missing key list reports FAIL_EXCEPTION with an empty message.
			f_strErrorMessage	= "";
			f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;

			int l_nISINLen;
			tagInfoFeedISINKey	l_objISINKeys;

			tagInfoFeedRequestMessageHeader	l_objMessageHeader;
			int l_nSegmentId;
			int l_nInstrumentType;
			int l_nRequestType;
			int l_nFromTime;
			int l_nToTime;
			string l_objStrISIN;
			

			int l_nCount;
			string l_strKey;

			short l_nResult;

			// The same lock as the other builders keeps this request's send and bookkeeping from
			// interleaving with theirs.
			lock(m_objForSynch) {
				try {
					l_nISINLen = f_strRequestStructure.InfoFeedISINKey.Length;
					l_objISINKeys	= new tagInfoFeedISINKey();

					l_objMessageHeader = f_strRequestStructure.InfoFeedMessageHeader;

					l_nSegmentId			= l_objMessageHeader.SegmentId;
					l_nInstrumentType		= l_objMessageHeader.InstrumentType;
					l_nRequestType  = l_objMessageHeader.RequestType;
					// The from and to times come from the request body, not the header, and go
					// into the filter as plain integers with no conversion or range check.
					l_nFromTime = f_strRequestStructure.nFromTime;
					l_nToTime = f_strRequestStructure.nToTime;
				
					l_objStrISIN	= "";
					// Keys are joined in the same reversed, '~'-separated way as in the beta
					// request.
					for (l_nCount = 0; l_nCount < l_nISINLen; l_nCount++) {
						l_objISINKeys = f_strRequestStructure.InfoFeedISINKey[l_nCount];
						if(l_objISINKeys.ISINCode != null) {
							l_strKey = CCommonFunctions.RemoveTrailingNullChar(l_objISINKeys.ISINCode);
							if(l_strKey != "") {
								l_objStrISIN =  l_strKey + '~' + l_objStrISIN;
							}
						}
					}
					// A non-zero from time with no usable key fails with -1. With a from time of
					// 0, an empty key list is still sent, producing
					// "|1252=r|1127=0|1128=t|1184=|".
					if(l_nFromTime != 0 && l_objStrISIN == "") {
						l_nResult = -1;
						return l_nResult;
					}

					// Unlike the beta path, this framing does not depend on segment or request
					// type. For example, request type 5, from 100, to 200 and keys "A","B" give
					// "|1252=5|1127=100|1128=200|1184=B~A|".
					l_objStrISIN = "|" +
								1252 +
								"=" +
								l_nRequestType.ToString() +
								"|" +
								1127 +
								"=" +
								l_nFromTime.ToString() +
								"|" +
								1128 +
								"=" +
								l_nToTime.ToString() +
								"|" +
								1184 +
								"=" +
								l_objStrISIN.Trim(new char[] {'~'}) +
								"|";


					// The event is cleared before the send, as in the other builders.
					CancelEvent.Reset();

					// The header segment is passed unchanged, so the message code used for the
					// historical request depends on how FormAndProcessRequest maps this segment
					// and request type.
					if (-1 == FormAndProcessRequest(
									l_nSegmentId,
									l_nRequestType, 
									l_objStrISIN,
									out f_strErrorMessage, 
									out f_nResponseCode)) {
						f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;
						f_strErrorMessage	= TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
						l_nResult = -1;
						return l_nResult;
					}

					string l_strRequestKey;
					l_strRequestKey =
						l_nSegmentId.ToString() + '|' +
						l_nInstrumentType.ToString() + '|' +
						l_nRequestType.ToString();

					// The same status update and stack push as the other builders; a failure here
					// returns -1 after the message has gone out.
					if (-1 == UpdateResponseStatusOfRequest(
									l_strRequestKey,
									m_objLastRequestSendKeepAlivePlugInInterfaceDateTime,
									new DateTime(),
									0)) {
						f_strErrorMessage	= TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
						f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;
						l_nResult = -1;
						return l_nResult;
					}
					if (false == m_objRequestKeyStackPlugInInterface.Contains(l_strRequestKey)) {
						m_objRequestKeyStackPlugInInterface.Push(l_strRequestKey);
					}
				} catch(Exception l_objException) {
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
						"GetLorvaDexDataForEquityHistorical()",l_objException.Message,(short)tagErrorCode.CLR_GENERAL_EXCEPTION);
					f_strErrorMessage	= TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
					f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;
					l_nResult = -1;
					return l_nResult;
				}
			}
			return 0;
		}
		#endregion Get LorvaDex Data For Historical

		#region Get NSEBSE quote From Composite WebService

		/// <summary>
		/// To connect to the data server and get equity data 
		/// </summary>
		/// <param name="f_strRequestStructure">Object containing information </param>
		/// <param name="f_strErrorMessage">Display error message in GUI for end user</param>
		/// <param name="f_nResponseCode">Response code is GUI equivalent of error message</param>
		/// <returns>0 for success and -1 for failure</returns>
		private short GetNSEBSEDataFromWebService(tagInfoFeedPlugInInterfaceRequestStr f_strRequestStructure,
			out string f_strErrorMessage,
			out int f_nResponseCode) {
			
			// The out values are preset to an empty message and FAIL_EXCEPTION before any work is
			// done.
			f_strErrorMessage	= "";
			f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;

			// The start and end markers are written through CErrorLog with the general exception
			// code, so they appear in the same log as real failures.
			CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, 
				"GetNSEBSEDataFromWebService()", "Process started...",(short)tagErrorCode.CLR_GENERAL_EXCEPTION);

			int l_nISINLen;
			tagInfoFeedISINKey	l_objISINKeys;

			tagInfoFeedRequestMessageHeader	l_objMessageHeader;
			int nSegmentId;
			int nInstrumentType;
			int nRequestType;
			string l_objStrISIN;
			

			int l_nCount;
			string l_strKey;

			short l_nResult;

			lock(m_objForSynch) {
				try {
					// A null key array throws here and ends in the catch with -1.
					l_nISINLen = f_strRequestStructure.InfoFeedISINKey.Length;
					l_objISINKeys	= new tagInfoFeedISINKey();
					
					l_objMessageHeader	= f_strRequestStructure.InfoFeedMessageHeader;

					nSegmentId = l_objMessageHeader.SegmentId;
					nInstrumentType = l_objMessageHeader.InstrumentType;
					nRequestType = l_objMessageHeader.RequestType;

					l_objStrISIN	= "";
					// The same reversed, '~'-separated join is used, so "A" then "B" give "B~A~".
					for (l_nCount = 0; l_nCount < l_nISINLen; l_nCount++) {
						l_objISINKeys = f_strRequestStructure.InfoFeedISINKey[l_nCount];
						if(l_objISINKeys.ISINCode != null) {
							l_strKey = CCommonFunctions.RemoveTrailingNullChar(l_objISINKeys.ISINCode);
							if(l_strKey != "") {
								l_objStrISIN =  l_strKey + '~' + l_objStrISIN;
							}
						}
					}
					// Only a non-empty list is framed, as "|1184=list|", so "B~A~" becomes
					// "|1184=B~A|". With no usable key the empty string is still sent, so an empty
					// list is not an error on this path.
					if(l_objStrISIN != "") {
						l_objStrISIN = 	"|" +
							1184 +
							"=" +
							l_objStrISIN.Trim(new char[] {'~'}) +
							"|";
					}

					// The event is cleared before the send, as in the other builders.
					CancelEvent.Reset();

					
					// Any failure inside FormAndProcessRequest is reported to the caller as the
					// generic failure message and code.
					if (-1 == FormAndProcessRequest(
								nSegmentId,
								nRequestType,
								l_objStrISIN,
								out f_strErrorMessage, 
								out f_nResponseCode)) {
						f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;
						f_strErrorMessage	= TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
						l_nResult = -1;
						return l_nResult;
					}

					string l_strRequestKey;
					l_strRequestKey =
						nSegmentId.ToString() + '|' +
						nInstrumentType.ToString() + '|' +
						nRequestType.ToString();

					// The key is recorded and pushed the same way as in the other builders.
					if (-1 == UpdateResponseStatusOfRequest(
								l_strRequestKey,
								m_objLastRequestSendKeepAlivePlugInInterfaceDateTime,
								new DateTime(),
								0)) {
						f_strErrorMessage	= TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
						f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;
						l_nResult = -1;
						return l_nResult;
					}
					if (false == m_objRequestKeyStackPlugInInterface.Contains(l_strRequestKey)) {
						m_objRequestKeyStackPlugInInterface.Push(l_strRequestKey);
					}

				} catch(Exception l_objException) {
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
						"GetNSEBSEDataFromWebService()",l_objException.Message,(short)tagErrorCode.CLR_GENERAL_EXCEPTION);
					f_strErrorMessage	= TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
					f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;
					l_nResult = -1;
					return l_nResult;
				}
			}

			// The end marker is logged only on success, because every failure path returns before
			// it.
			CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, 
				"GetNSEBSEDataFromWebService()", "Process ended...",(short)tagErrorCode.CLR_GENERAL_EXCEPTION);

			return 0;
		}
		#endregion GetNSEBSEDataFromWebService

		#region Get FIMMDA quote from WebService

		/// <summary>
		/// To connect to the data server and get FIMMDA data 
		/// </summary>
		/// <param name="f_strRequestStructure">Object containing information </param>
		/// <param name="f_strErrorMessage">Display error message in GUI for end user</param>
		/// <param name="f_nResponseCode">Response code is GUI equivalent of error message</param>
		/// <returns>0 for success and -1 for failure</returns>
		private short GetFIMMDADataFromWebService(tagInfoFeedPlugInInterfaceRequestStr f_strRequestStructure,
			out string f_strErrorMessage,
			out int f_nResponseCode) {
			
			// The preset values are returned unchanged only if nothing below sets them.
			f_strErrorMessage	= "";
			f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;

			CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, 
				"GetFIMMDADataFromWebService()", "Process started...",(short)tagErrorCode.CLR_GENERAL_EXCEPTION);

			int l_nISINLen;

			tagInfoFeedRequestMessageHeader	l_objMessageHeader;
			int nSegmentId;
			int nInstrumentType;
			int nRequestType;
			string l_objStrISIN;
			

			short l_nResult;

			lock(m_objForSynch) {
				try {
					// The key array is read only for its length. A null array still throws and
					// fails the call through the catch.
					l_nISINLen = f_strRequestStructure.InfoFeedISINKey.Length;
					
					l_objMessageHeader	= f_strRequestStructure.InfoFeedMessageHeader;

					nSegmentId = l_objMessageHeader.SegmentId;
					nInstrumentType = l_objMessageHeader.InstrumentType;
					nRequestType = l_objMessageHeader.RequestType;

					// No keys are forwarded: the filter string is always empty. When the segment
					// is WS_FIMMDA, FormAndProcessRequest therefore sends empty filter bytes with
					// the FIMMDA rates message code.
					l_objStrISIN	= "";

					// The event is cleared before the send, as in the other builders.
					CancelEvent.Reset();

					
					// Whether the send succeeds or fails depends only on the header segment and
					// request type, since no key data is passed.
					if (-1 == FormAndProcessRequest(
								nSegmentId,
								nRequestType,
								l_objStrISIN,
								out f_strErrorMessage, 
								out f_nResponseCode)) {
						f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;
						f_strErrorMessage	= TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
						l_nResult = -1;
						return l_nResult;
					}

					string l_strRequestKey;
					l_strRequestKey =
						nSegmentId.ToString() + '|' +
						nInstrumentType.ToString() + '|' +
						nRequestType.ToString();

					// The key is recorded and pushed on the stack only after a successful send.
					if (-1 == UpdateResponseStatusOfRequest(
								l_strRequestKey,
								m_objLastRequestSendKeepAlivePlugInInterfaceDateTime,
								new DateTime(),
								0)) {
						f_strErrorMessage	= TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
						f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;
						l_nResult = -1;
						return l_nResult;
					}
					if (false == m_objRequestKeyStackPlugInInterface.Contains(l_strRequestKey)) {
						m_objRequestKeyStackPlugInInterface.Push(l_strRequestKey);
					}

				} catch(Exception l_objException) {
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
						"GetNSEBSEDataFromWebService()",l_objException.Message,(short)tagErrorCode.CLR_GENERAL_EXCEPTION);
					f_strErrorMessage	= TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
					f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;
					l_nResult = -1;
					return l_nResult;
				}
			}

			CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, 
				"GetNSEBSEDataFromWebService()", "Process ended...",(short)tagErrorCode.CLR_GENERAL_EXCEPTION);

			return 0;
		}
		#endregion GetFIMMDADataFromWebService

		#region Get LorvaDex Data For MutualFund

		/// <summary>
		/// To connect to the data server and get current data
		/// </summary>
		/// <param name="f_strRequestStructure">Object containing information </param>
		/// <param name="f_strErrorMessage">Display error message in GUI for end user</param>
		/// <param name="f_nResponseCode">Response code is GUI equivalent of error message</param>
		/// <returns>0 for success and -1 for failure</returns>
		private short GetLorvaDexDataForMutualFund(tagInfoFeedPlugInInterfaceRequestStr f_strRequestStructure,
			out string f_strErrorMessage,
			out int f_nResponseCode) {
			
			// The preset failure code covers the catch path until it is overwritten there.
			f_strErrorMessage	= "";
			f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;

			int l_nISINLen;
			tagInfoFeedISINKey	l_objISINKeys;

			tagInfoFeedRequestMessageHeader	l_objMessageHeader;
			int nSegmentId;
			int nInstrumentType;
			int nRequestType;
			string l_objStrISIN;
			

			int l_nCount;
			string l_strKey;

			short l_nResult;

			lock(m_objForSynch) {
				try {
					l_nISINLen = f_strRequestStructure.InfoFeedISINKey.Length;
					l_objISINKeys	= new tagInfoFeedISINKey();
					
					l_objMessageHeader	= f_strRequestStructure.InfoFeedMessageHeader;

					nSegmentId = l_objMessageHeader.SegmentId;
					nInstrumentType = l_objMessageHeader.InstrumentType;
					nRequestType = l_objMessageHeader.RequestType;
			
					l_objStrISIN = "";
					// Keys here are joined with '|' instead of '~', prepended, and never trimmed
					// or wrapped. "A" then "B" give "B|A|", with the trailing separator kept.
					for (l_nCount = 0; l_nCount < l_nISINLen; l_nCount++) {
						l_objISINKeys = f_strRequestStructure.InfoFeedISINKey[l_nCount];
						if(l_objISINKeys.ISINCode != null) {
							l_strKey = CCommonFunctions.RemoveTrailingNullChar(l_objISINKeys.ISINCode);
							if(l_strKey != "") {
								l_objStrISIN =  l_strKey + '|' + l_objStrISIN;
							}
						}
					}
							
							
					// There is no empty-list check on this path, so a request with no usable keys
					// is sent with an empty filter.
					CancelEvent.Reset();

					
					// For the WS_MFUND segment, FormAndProcessRequest picks the current, quote or
					// historical code from the request type and sends this '|'-joined list as the
					// filter.
					if (-1 == FormAndProcessRequest(
								nSegmentId,
								nRequestType,
								l_objStrISIN,
								out f_strErrorMessage, 
								out f_nResponseCode)) {
						f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;
						f_strErrorMessage	= TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
						l_nResult = -1;
						return l_nResult;
					}

					string l_strRequestKey;
					l_strRequestKey =
						nSegmentId.ToString() + '|' +
						nInstrumentType.ToString() + '|' +
						nRequestType.ToString();

					// The status update and stack push match the other builders.
					if (-1 == UpdateResponseStatusOfRequest(
								l_strRequestKey,
								m_objLastRequestSendKeepAlivePlugInInterfaceDateTime,
								new DateTime(),
								0)) {
						f_strErrorMessage	= TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
						f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;
						l_nResult = -1;
						return l_nResult;
					}
					if (false == m_objRequestKeyStackPlugInInterface.Contains(l_strRequestKey)) {
						m_objRequestKeyStackPlugInInterface.Push(l_strRequestKey);
					}
				} catch(Exception l_objException) {
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
						"GetLorvaDexDataForMutualFund()",l_objException.Message,(short)tagErrorCode.CLR_GENERAL_EXCEPTION);
					f_strErrorMessage	= TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
					f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;
					l_nResult = -1;
					return l_nResult;
				}
			}
			return 0;
		}
		#endregion Get LorvaDex Data For MutualFund

		#region Form Request And Invoke

		/// <summary>
		/// Form Request and Invoke 
		/// </summary>
		/// <returns>0 for success and -1 for failure</returns>
		private short FormAndProcessRequest(
					int f_nSegmentId,
					int f_nRequestType, 
					string f_strISINList, 
					out string f_strErrorMessage, 
					out int f_nResponseCode) {

			

			// Fills one request structure from the segment and request type and sends it through
			// GetMessageFromDataWebServicePlugInInterface. On success or on a reported failure,
			// the out values are whatever that call set; on an exception, they are the generic
			// failure values set in the catch.
			tagInfoFeedRequestStructure	l_objInfoFeedRequestStructure;

			short l_nResult;
			try {
				l_objInfoFeedRequestStructure = new tagInfoFeedRequestStructure();

				// The user id and user key bytes are always left null in this structure.
				l_objInfoFeedRequestStructure.l_btUserId = null;
				l_objInfoFeedRequestStructure.l_btUserKey = null;
				// For NSE_INDICES, REALTIME maps to the snapshot code and GET_HISTORICAL to the
				// historical indices code. Any other request type falls to the today's open/close
				// code, so this segment always gets a message code.
				if (f_nSegmentId == (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.NSE_INDICES) {
					if(f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.REALTIME) {	
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_SNAPSHOT);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_HISTORICAL) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_HISTORICAL_INDICES);
					} else	{
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_INDICES_TODAYS_OPEN_CLOSE);
					}
					l_objInfoFeedRequestStructure.l_nSegmentId = (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.NSE_INDICES;
					l_objInfoFeedRequestStructure.l_nInstrumentType = (int)TickerPlant_UI.PLUGIN_INSTRUMENT_TYPE.EQUITY;
					// Encoding.ASCII turns every character outside ASCII into '?', so the filter
					// bytes match the string only for plain ASCII keys.
					l_objInfoFeedRequestStructure.l_btFilterCriteria  = Encoding.ASCII.GetBytes(f_strISINList);

				} else if (f_nSegmentId == (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.NSE_EQUITY) {
					// For NSE_EQUITY only the eight request types listed map to a code. Any other
					// type leaves l_nMsgCode unassigned, so it keeps the value a new structure
					// starts with, and the request is still sent.
					if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_QUOTE) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_QUOTE);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_COMPANY_PROFILE) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_COMPANY_PROFILE);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.FROM_TIME_TO_TIME) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_EQ_HISTORICAL);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_SNAPSHOT) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_SNAPSHOT);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_CORP_ACTION) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_CORP_ACTION);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_SHP) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_SHP);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.VOLATILITY) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_EQ_VOLATILITY);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_SUMMARY_RECO) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_SUMMARY_RECO);
					}
					l_objInfoFeedRequestStructure.l_nSegmentId = (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.NSE_EQUITY;
					l_objInfoFeedRequestStructure.l_nInstrumentType = (int)TickerPlant_UI.PLUGIN_INSTRUMENT_TYPE.EQUITY;
					l_objInfoFeedRequestStructure.l_btFilterCriteria  = Encoding.ASCII.GetBytes(f_strISINList);
				} else if (f_nSegmentId == (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.NSE_FNO) {
					// NSE_FNO mostly uses its own FNO codes, but company profile, snapshot and
					// corporate action reuse the same codes as NSE_EQUITY. An unlisted request
					// type leaves the message code unassigned, as for equity.
					if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_QUOTE) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_FNO_QUOTE);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_COMPANY_PROFILE) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_COMPANY_PROFILE);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.FROM_TIME_TO_TIME) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_FNO_HISTORICAL);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_SNAPSHOT) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_SNAPSHOT);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_CORP_ACTION) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_CORP_ACTION);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_SHP) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_FNO_SHP);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.VOLATILITY) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.VOLATILITY);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_SUMMARY_RECO) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_FNO_SUMMARY_RECO);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_SHP_PLEDGE) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_FNO_SHP_PLEDGE);
					}

					// Only VOLATILITY changes the instrument type, to VOLATILITY_INDEX; every
					// other NSE_FNO request goes out as EQUITY with the same segment and filter.
					if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.VOLATILITY) {
						l_objInfoFeedRequestStructure.l_nSegmentId = (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.NSE_FNO;
						l_objInfoFeedRequestStructure.l_nInstrumentType = (int)TickerPlant_UI.PLUGIN_INSTRUMENT_TYPE.VOLATILITY_INDEX;
						l_objInfoFeedRequestStructure.l_btFilterCriteria  = Encoding.ASCII.GetBytes(f_strISINList);
					} else {
						l_objInfoFeedRequestStructure.l_nSegmentId = (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.NSE_FNO;
						l_objInfoFeedRequestStructure.l_nInstrumentType = (int)TickerPlant_UI.PLUGIN_INSTRUMENT_TYPE.EQUITY;
						l_objInfoFeedRequestStructure.l_btFilterCriteria  = Encoding.ASCII.GetBytes(f_strISINList);
					}
				} else if (f_nSegmentId == (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.BSE_EQUITY) {
					// For BSE_EQUITY, every request type not listed falls through to
					// GET_BSE_QUOTE, so this segment always gets a message code.
					if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_COMPANY_PROFILE) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_BSE_COMPANY_PROFILE);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.FROM_TIME_TO_TIME) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_BSE_HISTORICAL);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_SNAPSHOT) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_BSE_SNAPSHOT);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_CORP_ACTION) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_BSE_CORP_ACTION);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_SHP) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_BSE_SHP);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.VOLATILITY) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_BSE_VOLATILITY);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_SUMMARY_RECO) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_BSE_SUMMARY_RECO);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_SHP_PLEDGE) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_BSE_SHP_PLEDGE);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_INTERIM_RESULTS) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_BSE_INTERIM_RESULTS);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_ANNUAL_RESULTS) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_BSE_ANNUAL_RESULTS);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_RATIOS) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_BSE_RATIOS);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_FINANCIAL_SUMMARY) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_BSE_FINANCIAL_SUMMARY);
					} else {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_BSE_QUOTE);
					}
					l_objInfoFeedRequestStructure.l_nSegmentId = (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.BSE_EQUITY;
					// BSE_EQUITY requests go out with instrument type G_SEC, which differs from
					// the instrument type the caller stores in its request key.
					l_objInfoFeedRequestStructure.l_nInstrumentType = (int)TickerPlant_UI.PLUGIN_INSTRUMENT_TYPE.G_SEC;
					l_objInfoFeedRequestStructure.l_btFilterCriteria  = Encoding.ASCII.GetBytes(f_strISINList);
				} else if (f_nSegmentId == (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.BSE_INDICES) {
					// BSE_INDICES and BSE_FNO each send one fixed message code whatever the
					// request type.
					l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_BSE_CLOSE_HIGH_LOW);
					l_objInfoFeedRequestStructure.l_nSegmentId = (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.BSE_INDICES;
					l_objInfoFeedRequestStructure.l_nInstrumentType = (int)TickerPlant_UI.PLUGIN_INSTRUMENT_TYPE.EQUITY;
					l_objInfoFeedRequestStructure.l_btFilterCriteria  = Encoding.ASCII.GetBytes(f_strISINList);
				} else if (f_nSegmentId == (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.BSE_FNO) {
					l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_SENSEX_FNO_QUOTE);
					l_objInfoFeedRequestStructure.l_nSegmentId = (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.BSE_FNO;
					l_objInfoFeedRequestStructure.l_nInstrumentType = (int)TickerPlant_UI.PLUGIN_INSTRUMENT_TYPE.EQUITY;
					l_objInfoFeedRequestStructure.l_btFilterCriteria  = Encoding.ASCII.GetBytes(f_strISINList);
				} else if (f_nSegmentId == (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.WS_MFUND) {
					// For WS_MFUND, only GET_CURRENT, REALTIME and GET_HISTORICAL set a code;
					// other types leave it unassigned.
					if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_CURRENT) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_MF_CURRENT);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.REALTIME) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_MF_QUOTE);
					} else if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_HISTORICAL) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_MF_HISTORICAL);
					}
					l_objInfoFeedRequestStructure.l_nSegmentId = (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.WS_MFUND;
					l_objInfoFeedRequestStructure.l_nInstrumentType = (int)TickerPlant_UI.PLUGIN_INSTRUMENT_TYPE.EQUITY;
					l_objInfoFeedRequestStructure.l_btFilterCriteria  = Encoding.ASCII.GetBytes(f_strISINList);
				} else if (f_nSegmentId == (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.WS_FIMMDA) {
					// WS_FIMMDA always uses the FIMMDA rates code with instrument type G_SEC,
					// whatever the request type.
					l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_FIMMDA_RATES);
					l_objInfoFeedRequestStructure.l_nSegmentId = (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.WS_FIMMDA;
					l_objInfoFeedRequestStructure.l_nInstrumentType = (int)TickerPlant_UI.PLUGIN_INSTRUMENT_TYPE.G_SEC;
					l_objInfoFeedRequestStructure.l_btFilterCriteria  = Encoding.ASCII.GetBytes(f_strISINList);
				} else if (f_nSegmentId == (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.WS_GRAPH) {
					// WS_GRAPH sets a message code only for GET_CURRENT, but segment, instrument
					// type and filter are set for every request type.
					if (f_nRequestType == (int)TickerPlant_UI.PLUGIN_REQUEST_TYPE.GET_CURRENT) {
						l_objInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.GET_GRAPH_DATA);
					}
					l_objInfoFeedRequestStructure.l_nSegmentId = (int)TickerPlant_UI.PLUGIN_SEGMENT_ID.WS_GRAPH;
					l_objInfoFeedRequestStructure.l_nInstrumentType = (int)TickerPlant_UI.PLUGIN_INSTRUMENT_TYPE.WS_GRAPH;
					l_objInfoFeedRequestStructure.l_btFilterCriteria  = Encoding.ASCII.GetBytes(f_strISINList);
				}

				// For a segment that matches no branch, only the null user fields were set, and
				// the structure is still logged and sent. The log line shows the segment,
				// instrument type and message code actually sent, next to the original filter
				// string.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
						"FormAndProcessRequest()", "Requested for Segment = " + l_objInfoFeedRequestStructure.l_nSegmentId + ", Instrument Type = " + l_objInfoFeedRequestStructure.l_nInstrumentType + ", Request Type = " + l_objInfoFeedRequestStructure.l_nMsgCode + ", ISIN List = " + f_strISINList,(short)tagErrorCode.CLR_GENERAL_EXCEPTION);

				// The error message and response code come straight from the web service call. On
				// -1 they are returned unchanged, although the builders in this class then replace
				// them with generic values.
				if (-1 == GetMessageFromDataWebServicePlugInInterface(l_objInfoFeedRequestStructure, out f_strErrorMessage, out f_nResponseCode)) {
					l_nResult = -1;
					return l_nResult;
				}
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
						"FormAndProcessRequest()"," After DataWebService received",(short)tagErrorCode.CLR_GENERAL_EXCEPTION);				
			} catch(Exception l_objException) {
				// An exception, for example from Convert.ToInt16 or from the web service call, is
				// logged and reported as FAIL_EXCEPTION with the generic failure text.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
					"FormAndProcessRequest()",l_objException.Message,(short)tagErrorCode.CLR_GENERAL_EXCEPTION);
				f_strErrorMessage	= TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
				f_nResponseCode		= (int)TickerPlant_UI.PLUGIN_REQUEST_RESPONSE_CODES.FAIL_EXCEPTION;
				l_nResult = -1;
				return l_nResult;
			}
			return 0;
		}
		
		#endregion Form Request And Invoke

	}


	#endregion Class CMDITerminalApp
}
