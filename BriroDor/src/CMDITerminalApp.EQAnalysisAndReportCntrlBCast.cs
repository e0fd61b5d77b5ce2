/*
 * Builds and sends control broadcast requests for equity event, warehouse, cash price and price
 * analysis deletion subscriptions. The equity methods check user privileges and update the shared
 * m_objControlBCastMonitor, and only when that monitor reports a change do they fill one record of
 * a fixed 50-slot message. They then trim the message length to the records used, convert it with
 * m_objHostToNetworkConversion, and send it through SendMessageToCommCliInterface if the
 * connection is open. The two report methods parse pipe-separated keys into metal, plastic and
 * steel request lists and pass each non-empty list to its own LME control broadcast method.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using System.Runtime.InteropServices;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;

using TickerPlant_LME;


namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
	#region For EQ Price Analysis Control Broadcast
	/// <summary>
	/// Registers one event subscription for a segment and instrument type and, if the monitor had
	/// not seen it before, sends a single-record control broadcast request. Returns 0 on success,
	/// on a skipped send or when privileges are denied, and -1 when the monitor, conversion or send
	/// step fails.
	/// </summary>
	private int ProcessEQAdvanceDeclinesCntrlBCast( int f_nSegmentId, 
	   int f_nInstrumentType, int f_nVASMessageType, 
	   int f_nEventID )
	{
	  int nMsgCode = 0, nProfileMsgCode = 0 ;
	  // Only VAS type 36 is mapped here. Any other value leaves both codes at 0, and the method
	  // goes on with those zero codes.
	  switch( f_nVASMessageType )
	  {
	     case 36:
		nMsgCode = 80035 ;  
		nProfileMsgCode = 10072 ;  
		break ;
	  }

	  // A user without privileges for this segment and instrument gets 0 back, so callers cannot
	  // tell a denied request from a successful one.
	  if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
		       f_nSegmentId, f_nInstrumentType ) == 0 )
	  {
	     return 0 ;
	  }

	  int nCnt = 0 ;

	  tagInfoFeedEventCntrlBCastReqMsg objInfoFeedEventCntrlBCastReqMsg =
		     new tagInfoFeedEventCntrlBCastReqMsg() ;

	  objInfoFeedEventCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader() ;
	  objInfoFeedEventCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = f_nInstrumentType ;
	  objInfoFeedEventCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = f_nSegmentId ;
	  objInfoFeedEventCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = nProfileMsgCode ;

	  // The request array always has 50 slots so that it matches the marshalled struct layout.
	  // Only the first nCnt slots are filled, and only those bytes are counted in MsgLength.
	  objInfoFeedEventCntrlBCastReqMsg.EventProfileReq = 
	     new TickerPlant_Global.tagInfoFeedEventProfileReq[50] ;
	  
	  short nIsAlreadyExist = 0;
	  // The monitor registers the event and sets nIsAlreadyExist through the ref argument. It must
	  // run before the record is filled, because a subscription already present means nothing is
	  // sent.
	  if( -1 == m_objControlBCastMonitor.CheckAndAddEventScrip(f_nSegmentId,
		 f_nInstrumentType, nMsgCode, f_nEventID, ref nIsAlreadyExist))
	  {
  	     CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,
		 "ProcessAdvanceDeclinesCntrlBCast()",
		 "CheckAndAddScripInstances() Failed.", 1 ) ;
	     return -1 ;
	  }
	  
	  // Only a new subscription adds a record, so this path sends at most one record.
	  if( nIsAlreadyExist == 0 )
	  {
	     objInfoFeedEventCntrlBCastReqMsg.EventProfileReq[nCnt].RequestedSegmentId 
				   = f_nSegmentId ;
	     objInfoFeedEventCntrlBCastReqMsg.EventProfileReq[nCnt].RequestedInstrumentType 
				   = f_nInstrumentType ;
	     objInfoFeedEventCntrlBCastReqMsg.EventProfileReq[nCnt].VASMessageType = 
							 nMsgCode ;
	     objInfoFeedEventCntrlBCastReqMsg.EventProfileReq[nCnt].EventId = 
							 f_nEventID ;
	     nCnt++ ;
	  }

	  // When the event already existed, nCnt stays 0, nothing is sent and the method returns 0.
	  if( nCnt > 0 )
	  {
	     objInfoFeedEventCntrlBCastReqMsg.NoOfRecords = nCnt ;
	     // The length is the full struct size minus the 50 reserved records plus the records
	     // actually used. For example, if the struct is 1040 bytes and a record is 20, one record
	     // gives 1040 - 1000 + 20 = 60 bytes.
	     objInfoFeedEventCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = 
		  Marshal.SizeOf( new tagInfoFeedEventCntrlBCastReqMsg() ) - 
			   50 * Marshal.SizeOf( new tagInfoFeedEventProfileReq() ) +
	     objInfoFeedEventCntrlBCastReqMsg.NoOfRecords * 
		    Marshal.SizeOf( new tagInfoFeedEventProfileReq() ) ;

	     // The buffer is sized to the trimmed length, so the converter writes only the header, the
	     // count and the used records.
	     byte[] arrMsg = new byte[objInfoFeedEventCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength] ;

	     if( -1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg( 
					objInfoFeedEventCntrlBCastReqMsg, ref arrMsg ) )
	     {
		CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,
						"ProcessAdvanceDeclinesCntrlBCast()",
		 "ConvertHostMsgToNetworkMsg() Failed.", 
					 1 ) ;
		return -1 ;
	     }
	     // Code 100 is the outer socket message code. The profile message code set in the header
	     // travels inside arrMsg.
	     int nSockMsgCode = 100 ;

	     // If the Communication Client Interface Object is not connected
	     // to the Communication Server then no one can receive the packet sent.
	     if( 1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && 
		 -1 == SendMessageToCommCliInterface( nSockMsgCode, arrMsg, arrMsg.Length ) )
	     {
		CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,
						 "ProcessAdvanceDeclinesCntrlBCast()",
		 "SendMessageToCommCliInterface() Failed.", 
						 1 ) ;
		return -1 ;
	     }
	  }
	  
	  // Also reached when the connection is closed, because the send is skipped and no error is
	  // logged.
	  return 0 ;
	}
	#endregion

	#region For WareHouse Report
	/// <summary>
	/// Each entry of f_objKey is a string "segment|instrument|FTCode|symbol". Permitted entries are
	/// grouped by instrument into metal, plastic and steel request lists, and each non-empty list
	/// is sent in one call together with f_nControlBCastType. Returns 0 even when a list send
	/// fails, because those failures are only logged. Returns -1 when an exception escapes.
	/// </summary>
	private short ProcessWareHouseReportCntrlBCast( IGeneralUIWindow f_objWindow,
	  ArrayList f_objKey, short f_nControlBCastType )
	{
	  try
	  {
	     ArrayList objMetalArrayList = new ArrayList();
             ArrayList objPlasticArrayList = new ArrayList();
             ArrayList objSteelArrayList = new ArrayList();

	     string strKey="";
	     // A malformed entry, such as one with fewer than four fields or a non-numeric segment,
	     // instrument or FTCode, throws inside this loop. That jumps to the catch, so none of the
	     // lists built so far are sent.
	     for( int nCount = 0 ; nCount < f_objKey.Count ; nCount++ )
             {
               String[] str = Convert.ToString(f_objKey[nCount]).Split('|');
	       int nSegmentID    = System.Convert.ToInt32( str[0] ) ;
	       int nInstrumentID = System.Convert.ToInt32( str[1] ) ;
	       strKey = "";

	       // Instrument IDs other than 1, 2 and 3 match no case and are dropped without any log
	       // entry.
	       switch( nInstrumentID )
	       {
		 case 1: // Metal Touchline
                   // The continue inside the switch skips to the next key, so an entry without
                   // privileges never reaches a request list.
                   if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
		       nSegmentID, (int)TickerPlant_LME.CLMEConstants.InfoFeedLMEInstrumentTypes.INFOFEED_LME_METAL_INST ) == 0 )
		   {
		      continue ;
		   }
		   int nMetalFTCode = System.Convert.ToInt32( str[2] ) ;
		   // The trimmed symbol is ASCII-encoded, and these bytes are used both for the key and
		   // for the request's ExchangeSymbol.
		   byte[] arrMetalExchangeSymbol = Encoding.ASCII.GetBytes( str[3].Trim() ) ;

		   // If no key can be built, the entry is skipped entirely, including the window update
		   // and the request list.
		   if( -1 == TickerPlant_LME.CLMEMetalTouchlineDetail.CreateKey( nSegmentID, nInstrumentID, nMetalFTCode, arrMetalExchangeSymbol, ref strKey ) )
		   {
		      continue ;
		   }
		   // The window-side scrip processing runs only when the monitor does not already hold
		   // this key as a fixed broadcast and a window was supplied. A null window still lets the
		   // request be queued.
		   if( 0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast( strKey.Trim() ) )
		   {
                      if( f_objWindow != null )
                      {
                        ProcessLMEMetalTouchlineScrip( f_objWindow, nMetalFTCode, arrMetalExchangeSymbol );
                      }
		   }

		   // The request is queued whether or not the key already existed, so a key that is
		   // already present is still sent in the batch.
		   TickerPlant_LME.tagInfoFeedLMEMetalProfileReq objMetalTouchlineReq = new TickerPlant_LME.tagInfoFeedLMEMetalProfileReq() ;
		   objMetalTouchlineReq.FTCode = nMetalFTCode ;
		   objMetalTouchlineReq.ExchangeSymbol = arrMetalExchangeSymbol ;
		   objMetalArrayList.Add( objMetalTouchlineReq ) ;
                   break ;

                 case 2: // Plastic Touchline
                   if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                       nSegmentID, (int)TickerPlant_LME.CLMEConstants.InfoFeedLMEInstrumentTypes.INFOFEED_LME_PLASTIC_INST ) == 0 )
		   {
		      continue ;
		   }
		   int nPlasticFTCode = System.Convert.ToInt32( str[2] ) ;
		   byte[] arrPlasticExchangeSymbol = Encoding.ASCII.GetBytes( str[3].Trim() ) ;
		   if( -1 == TickerPlant_LME.CLMEPlasticTouchlineDetail.CreateKey( nSegmentID, nInstrumentID, nPlasticFTCode, arrPlasticExchangeSymbol, ref strKey ) )
		   {
		      continue ;
		   }
		   if( 0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast( strKey.Trim() ) )
		   {
                      if( f_objWindow != null )
                      {
                        ProcessLMEPlasticTouchlineScrip( f_objWindow, nPlasticFTCode, arrPlasticExchangeSymbol );
                      }
		   }

		   TickerPlant_LME.tagInfoFeedLMEPlasticProfileReq objPlasticTouchlineReq = new TickerPlant_LME.tagInfoFeedLMEPlasticProfileReq() ;
		   objPlasticTouchlineReq.FTCode = nPlasticFTCode ;
		   objPlasticTouchlineReq.ExchangeSymbol = arrPlasticExchangeSymbol ;
		   objPlasticArrayList.Add( objPlasticTouchlineReq ) ;
                   break ;

                 case 3: // Steel Touchline
                   if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                       nSegmentID, (int)TickerPlant_LME.CLMEConstants.InfoFeedLMEInstrumentTypes.INFOFEED_LME_STEEL_INST ) == 0 )
		   {
		      continue ;
		   }
		   int nSteelFTCode = System.Convert.ToInt32( str[2] ) ;
		   byte[] arrSteelExchangeSymbol = Encoding.ASCII.GetBytes( str[3].Trim() ) ;
		   if( -1 == TickerPlant_LME.CLMESteelTouchlineDetail.CreateKey( nSegmentID, 
			nInstrumentID, nSteelFTCode, arrSteelExchangeSymbol, ref strKey ) )
		   {
		      continue ;
		   }
		   if( 0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast( strKey.Trim() ) )
		   {
                      if( f_objWindow != null )
                      {
                        ProcessLMESteelTouchlineScrip( f_objWindow, nSteelFTCode, arrSteelExchangeSymbol );
                      }
		   }

		   TickerPlant_LME.tagInfoFeedLMESteelProfileReq objSteelTouchlineReq = new TickerPlant_LME.tagInfoFeedLMESteelProfileReq() ;
		   objSteelTouchlineReq.FTCode = nSteelFTCode ;
		   objSteelTouchlineReq.ExchangeSymbol = arrSteelExchangeSymbol ;
		   objSteelArrayList.Add( objSteelTouchlineReq ) ;
                   break ;
               }
             } // for( int nCount = 0 ; nCount < f_objKey.Count ; nCount++ )

	     // Each list is sent separately, in the order metal, plastic, steel. A failure is logged
	     // and does not stop the later lists.
	     if( objMetalArrayList.Count > 0 )
	     {
	       if( -1 == ProcessLMEMetalCntrlBCast( objMetalArrayList, f_nControlBCastType ) )
	       {
	         CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,
				 "SendWareHouseReportBCastToInfofeedServer()",
				 "ProcessLMEMetalCntrlBCast() Failed.", 1 ) ;
	       }
               // The lists are local to this call, so clearing them only releases the entries
               // early.
               objMetalArrayList.Clear();
	     }

	     if( objPlasticArrayList.Count > 0 )
	     {
	       if( -1 == ProcessLMEPlasticCntrlBCast( objPlasticArrayList, f_nControlBCastType ) )
	       {
	         CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,
				 "SendWareHouseReportBCastToInfofeedServer()",
				 "ProcessLMEPlasticCntrlBCast() Failed.", 1 ) ;
	       }
               objPlasticArrayList.Clear();
	     }

	     if( objSteelArrayList.Count > 0 )
	     {
	       if( -1 == ProcessLMESteelCntrlBCast( objSteelArrayList, f_nControlBCastType ) )
	       {
	         CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,
				 "SendWareHouseReportBCastToInfofeedServer()",
				 "ProcessLMESteelCntrlBCast() Failed.", 1 ) ;
	       }
               objSteelArrayList.Clear();
	     }
          }
	  // End of try
	  catch( Exception e )
	  {
		   // Any exception, including a parse error in a key, is logged with its message and
		   // turned into -1.
		   TickerPlant_Common.CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,
				 "SendWareHouseReportBCastToInfofeedServer()", e.Message, 1 ) ;
	     return -1 ;
	  }
	  // End of catch
	  
	  return 0 ;
	}
	#endregion

	#region For Cash Price Reports
	/// <summary>
	/// Handles cash price report keys with the same parsing, privilege checks, key creation, window
	/// update and per-instrument batching as the warehouse report method. The only input that
	/// changes what is sent is f_nControlBCastType.
	/// </summary>
	private short ProcessLMECashPriceReportCntrlBCast( IGeneralUIWindow f_objWindow,
		       ArrayList f_objKey, short f_nControlBCastType )
	{
	  try
	  {
	     ArrayList objMetalArrayList = new ArrayList();
             ArrayList objPlasticArrayList = new ArrayList();
             ArrayList objSteelArrayList = new ArrayList();

	     string strKey = "";
	     // Keys use the same "segment|instrument|FTCode|symbol" format. A malformed entry aborts
	     // the whole batch through the catch below.
	     for( int nCount = 0 ; nCount < f_objKey.Count ; nCount++ )
             {
               String[] str = Convert.ToString( f_objKey[nCount] ).Split('|');
	       int nSegmentID    = System.Convert.ToInt32( str[0] ) ;
	       int nInstrumentID = System.Convert.ToInt32( str[1] ) ;
	       strKey = "";

	       switch( nInstrumentID )
	       {
		 case 1: // Metal Touchline
                   if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
		       nSegmentID, (int)TickerPlant_LME.CLMEConstants.InfoFeedLMEInstrumentTypes.INFOFEED_LME_METAL_INST ) == 0 )
		   {
		      continue ;
		   }
		   int nMetalFTCode = System.Convert.ToInt32( str[2] ) ;
		   byte[] arrMetalExchangeSymbol = Encoding.ASCII.GetBytes( str[3].Trim() ) ;

		   if( -1 == TickerPlant_LME.CLMEMetalTouchlineDetail.CreateKey( nSegmentID, nInstrumentID, nMetalFTCode, arrMetalExchangeSymbol, ref strKey ) )
		   {
		      continue ;
		   }
		   // As in the warehouse path, the window is updated only for keys the monitor does not
		   // already hold, but the request is still queued for every key.
		   if( 0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast( strKey.Trim() ) )
		   {
                      if( f_objWindow != null )
                      {
                        ProcessLMEMetalTouchlineScrip( f_objWindow, nMetalFTCode, arrMetalExchangeSymbol );
                      }
		   }

		   TickerPlant_LME.tagInfoFeedLMEMetalProfileReq objMetalTouchlineReq = new TickerPlant_LME.tagInfoFeedLMEMetalProfileReq() ;
		   objMetalTouchlineReq.FTCode = nMetalFTCode ;
		   objMetalTouchlineReq.ExchangeSymbol = arrMetalExchangeSymbol ;
		   objMetalArrayList.Add( objMetalTouchlineReq ) ;
                   break ;

                 case 2: // Plastic Touchline
                   if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                       nSegmentID, (int)TickerPlant_LME.CLMEConstants.InfoFeedLMEInstrumentTypes.INFOFEED_LME_PLASTIC_INST ) == 0 )
		   {
		      continue ;
		   }
		   int nPlasticFTCode = System.Convert.ToInt32( str[2] ) ;
		   byte[] arrPlasticExchangeSymbol = Encoding.ASCII.GetBytes( str[3].Trim() ) ;
		   if( -1 == TickerPlant_LME.CLMEPlasticTouchlineDetail.CreateKey( nSegmentID, nInstrumentID, nPlasticFTCode, arrPlasticExchangeSymbol, ref strKey ) )
		   {
		      continue ;
		   }
		   if( 0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast( strKey.Trim() ) )
		   {
                      if( f_objWindow != null )
                      {
                        ProcessLMEPlasticTouchlineScrip( f_objWindow, nPlasticFTCode, arrPlasticExchangeSymbol );
                      }
		   }

		   TickerPlant_LME.tagInfoFeedLMEPlasticProfileReq objPlasticTouchlineReq = new TickerPlant_LME.tagInfoFeedLMEPlasticProfileReq() ;
		   objPlasticTouchlineReq.FTCode = nPlasticFTCode ;
		   objPlasticTouchlineReq.ExchangeSymbol = arrPlasticExchangeSymbol ;
		   objPlasticArrayList.Add( objPlasticTouchlineReq ) ;
                   break ;

                 case 3: // Steel Touchline
                   if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
                       nSegmentID, (int)TickerPlant_LME.CLMEConstants.InfoFeedLMEInstrumentTypes.INFOFEED_LME_STEEL_INST ) == 0 )
		   {
		      continue ;
		   }
		   int nSteelFTCode = System.Convert.ToInt32( str[2] ) ;
		   byte[] arrSteelExchangeSymbol = Encoding.ASCII.GetBytes( str[3].Trim() ) ;
		   if( -1 == TickerPlant_LME.CLMESteelTouchlineDetail.CreateKey( nSegmentID, 
			nInstrumentID, nSteelFTCode, arrSteelExchangeSymbol, ref strKey ) )
		   {
		      continue ;
		   }
		   if( 0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast( strKey.Trim() ) )
		   {
                      if( f_objWindow != null )
                      {
                        ProcessLMESteelTouchlineScrip( f_objWindow, nSteelFTCode, arrSteelExchangeSymbol );
                      }
		   }

		   TickerPlant_LME.tagInfoFeedLMESteelProfileReq objSteelTouchlineReq = new TickerPlant_LME.tagInfoFeedLMESteelProfileReq() ;
		   objSteelTouchlineReq.FTCode = nSteelFTCode ;
		   objSteelTouchlineReq.ExchangeSymbol = arrSteelExchangeSymbol ;
		   objSteelArrayList.Add( objSteelTouchlineReq ) ;
                   break ;
               }
            } // for( int nCount = 0 ; nCount < f_objKey.Count ; nCount++ )


	     // Send failures for one instrument list are logged only, and the method still returns 0.
	     if( objMetalArrayList.Count > 0 )
	     {
	       if( -1 == ProcessLMEMetalCntrlBCast( objMetalArrayList, f_nControlBCastType ) )
	       {
	         CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,
				 "SendWareHouseReportBCastToInfofeedServer()",
				 "ProcessLMEMetalCntrlBCast() Failed.", 1 ) ;
	       }
               objMetalArrayList.Clear();
	     }

	     if( objPlasticArrayList.Count > 0 )
	     {
	       if( -1 == ProcessLMEPlasticCntrlBCast( objPlasticArrayList, f_nControlBCastType ) )
	       {
	         CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,
				 "SendWareHouseReportBCastToInfofeedServer()",
				 "ProcessLMEPlasticCntrlBCast() Failed.", 1 ) ;
	       }
               objPlasticArrayList.Clear();
	     }

	     if( objSteelArrayList.Count > 0 )
	     {
	       if( -1 == ProcessLMESteelCntrlBCast( objSteelArrayList, f_nControlBCastType ) )
	       {
	         CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,
				 "SendWareHouseReportBCastToInfofeedServer()",
				 "ProcessLMESteelCntrlBCast() Failed.", 1 ) ;
	       }
               objSteelArrayList.Clear();
	     }
          }
	  // End of try
	  catch( Exception e )
	  {
	      // An escaped exception returns -1, and no list is sent.
	      TickerPlant_Common.CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,
				 "SendWareHouseReportBCastToInfofeedServer()", e.Message, 1 ) ;
	     return -1 ;
	  }
	  // End of catch
	  
	  return 0 ;
        }
	#endregion

	#region For EQPriceAnalysis Delete Control Broadcast
	/// <summary>
	/// Removes one price analysis subscription from the monitor. When the monitor reports that a
	/// deletion happened, it adjusts the shared counters and sends a single-record request with
	/// header code 10085. Returns 0 on success, on a skipped send or when privileges are denied,
	/// and -1 on failure.
	/// </summary>
	private short ProcessEQPriceAnalysisDelCntrlBCast( int f_nSegmentId, 
	  int f_nInstrumentType, int f_nVASMessageType, int f_nIndexFTCode, int f_nSectorCode, String f_strGroup )
	{
	  int nMsgCode = 0 ;
	  
	  // VAS types 11, 12 and 13 map to their message codes. Any other value leaves nMsgCode at 0,
	  // and that zero is passed to the monitor and into the record.
	  switch( f_nVASMessageType )
	  {
	    case 11:
		nMsgCode = 80010 ;  
		break ;
	    case 12:
	    	nMsgCode = 80011 ;  
		break ;
	    case 13:
	    	nMsgCode = 80012 ;  
		break ;
	  }

	  // A user without privileges for this segment and instrument gets 0 back, and the monitor and
	  // counters are left untouched.
	  if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId, f_nInstrumentType ) == 0 )
	  {
	     return 0 ;
	  }
	  
	  int nCntSBC = 0 ;
	  short nDeletionFlag = 0 ;

	  tagInfoFeedEQPriceAnalysisCntrlBCastReqMsg objInfoFeedEQPriceAnalysisCntrlBCastReqMsg =
		     new tagInfoFeedEQPriceAnalysisCntrlBCastReqMsg() ;

	  objInfoFeedEQPriceAnalysisCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader() ;
	  objInfoFeedEQPriceAnalysisCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = f_nInstrumentType ;
	  objInfoFeedEQPriceAnalysisCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = f_nSegmentId ;
	  objInfoFeedEQPriceAnalysisCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10085 ;

	  objInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq = 
	     new TickerPlant_Global.tagInfoFeedEQPriceAnalysisProfileReq[50] ;
	  
	  nDeletionFlag = 0 ;
	  // The monitor removes the matching scrip and sets nDeletionFlag to 1 through the ref
	  // argument when it actually deleted it. nDeletionFlag is reset to 0 first, so that a call
	  // that does not set it is read as no deletion.
	  if( -1 == m_objControlBCastMonitor.CheckAndDeleteEQPriceAnalysisScrip( f_nSegmentId,
		 f_nInstrumentType, nMsgCode, f_nIndexFTCode, f_nSectorCode, f_strGroup, ref nDeletionFlag ) ) 
	  {
  	     CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,
		 "ProcessEQPriceAnalysisDelCntrlBCast()",
		 "CheckAndDeleteEQPriceAnalysisScrip() Failed.", 1 ) ;
	     return -1 ;
	  }
	  
	  // The counters change only on a real deletion. m_nBCastSentForMarketWatch drops by the
	  // current m_nEQPriceAnalysisNoOfRecords, not by the one record sent here.
	  if( nDeletionFlag == 1 )
	  {
	     m_nEQPriceAnalysisCount--;
	     m_nBCastSentForMarketWatch-=m_nEQPriceAnalysisNoOfRecords;

	     objInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[nCntSBC].RequestedSegmentId 
					   = f_nSegmentId ;
	     objInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[nCntSBC].RequestedInstrumentType 
					   = f_nInstrumentType ;
	     objInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[nCntSBC].VASMessageType = 
							 nMsgCode ;
	     objInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[nCntSBC].IndexFTCode = 
							 f_nIndexFTCode ;
	     objInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[nCntSBC].SectorCode = 
							 f_nSectorCode ;
		 // The group is copied into a fresh 3-byte field. f_strGroup must therefore encode to at
		 // most 3 ASCII bytes, and a shorter group leaves the remaining bytes zero. For example,
		 // "A" gives the bytes 'A', 0, 0.
		 byte[] Group = Encoding.ASCII.GetBytes(f_strGroup);
		 objInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[nCntSBC].Group = new byte[3];
		 Buffer.BlockCopy(Group, 0, objInfoFeedEQPriceAnalysisCntrlBCastReqMsg.EQPriceAnalysisProfileReq[nCntSBC].Group, 0, Group.Length);
	     nCntSBC++ ;
	  }
	 
	  // If nothing was deleted, no message is built or sent, and the method returns 0.
	  if( nCntSBC > 0 )
	  {
	     objInfoFeedEQPriceAnalysisCntrlBCastReqMsg.NoOfRecords = nCntSBC ;
	     // This uses the same trimming as the event request: the full struct size minus the 50
	     // reserved records plus the records used, which here is at most one.
	     objInfoFeedEQPriceAnalysisCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = 
		  Marshal.SizeOf( new tagInfoFeedEQPriceAnalysisCntrlBCastReqMsg() ) - 
			   50 * Marshal.SizeOf( new tagInfoFeedEQPriceAnalysisProfileReq() ) +
	     objInfoFeedEQPriceAnalysisCntrlBCastReqMsg.NoOfRecords * 
		    Marshal.SizeOf( new tagInfoFeedEQPriceAnalysisProfileReq() ) ;

	     byte[] arrMsg = new byte[objInfoFeedEQPriceAnalysisCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength] ;

	     if( -1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg( 
					objInfoFeedEQPriceAnalysisCntrlBCastReqMsg, ref arrMsg ) )
	     {
		CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,
						"ProcessEQPriceAnalysisDelCntrlBCast()",
		 "ConvertHostMsgToNetworkMsg() Failed.", 
					 1 ) ;
		return -1 ;
	     }
	     // Code 100 is the outer socket message code. Header code 10085 and the record travel
	     // inside arrMsg.
	     int nMsgCodeToSend = 100 ;

	     // If the Communication Client Interface Object is not connected
	     // to the Communication Server then no one can receive the packet sent.
	     if( 1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && 
		 -1 == SendMessageToCommCliInterface( nMsgCodeToSend, arrMsg, arrMsg.Length ) )
	     {
		CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,
						 "ProcessEQPriceAnalysisDelCntrlBCast()",
		 "SendMessageToCommCliInterface() Failed.", 
						 1 ) ;
		return -1 ;
	     }
	  }
	  
	  // Also returned when the connection is closed, in which case the counters have already been
	  // adjusted but no message was sent.
	  return 0 ;
	}
	#endregion
    }
}
