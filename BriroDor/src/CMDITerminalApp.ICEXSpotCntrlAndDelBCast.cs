/*
 * Turns lists of ICEX FAO-segment scrip subscriptions into control broadcast add and delete
 * requests and sends them to the comm interface client. Each request batches at most 20 records.
 * ProcessICEXSpotDelBCastRequest works on pipe-delimited keys and ProcessICEXSpotCntrlBCast works
 * on tagInfoFeedICEXProfileReq records. Both consult m_objControlBCastMonitor for per-key instance
 * counts before deciding whether a record goes out. They share the m_nBCastProcessedItems,
 * m_nBCastSentItems and m_nBCastSentForMarketWatch counters, and the same 20-record, 100 ms
 * throttle. The two methods call each other: the add path passes a single key to the delete path
 * with m_bIsMDAddSent raised, and the delete path hands keys that still have instances back to the
 * add path to be re-sent.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_MCX_SE;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_BSEINX;
using TickerPlant_ECOIND;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_INTL_FOREX;
using TickerPlant_DowJonesNews;
using TickerPlant_TPContentsNews;
using TickerPlant_NorviNor;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_DCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;
using Microsoft.Win32;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{

#region To process ICEX spot Delete Broadcast Requests
		
		/// <summary>
		/// Sends removal records for the ICEX FAO keys in the list and re-adds keys that still hold
		/// instances after their removal. Returns -1 on a null list or on a failed monitor,
		/// conversion or send step; that stops the loop, but batches already sent stay sent.
		/// Returns 0 otherwise, including when the user lacks the segment privilege.
		/// </summary>
		short ProcessICEXSpotDelBCastRequest( ArrayList f_objICEXArrayList,
											  short     f_nControlBCastType )
		{
			// A null list is logged and reported as -1 before the privilege check. An empty list
			// skips the loop and returns 0 with nothing sent.
			if ( f_objICEXArrayList == null )
			{
				CErrorLog.WriteLog(    TERMINAL_FILE_NAME_BROADCAST_APP,
									  "ProcessICEXSpotDelBCastRequest()",
									  "       ProcessICEXSpotDelBCastRequest() Failed.",
									  (short)eERROR_TYPE.DEBUG_LOG );
				return -1;
			}

			// Without the privilege for this segment the call returns 0 and leaves the monitor,
			// the data cache and the shared counters untouched.
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)eMARKET_SEGMENT.ICEX_SEGMENT, (int)eMARKET_TYPE.FAO_SEGMENT) == 0)
			{
				return 0;
			}

			// One request object serves every batch. Its header and 50-slot record array are
			// recreated whenever the batch counter is back at zero, so no slot of a flushed batch
			// is reused by the next one.
			tagInfoFeedICEXCntrlBCastReqMsg    l_oICEXCntrlBCastRequest = new tagInfoFeedICEXCntrlBCastReqMsg();

			// l_nCount counts keys handled so far and triggers the final flush. l_nICEXBCastCount
			// is both the number of records in the current batch and the index of the next free
			// slot.
			int l_nDelArrListCount = 0, l_nICEXArrayListCount = 0, l_nCount = 0;            
			int l_nICEXBCastCount = 0;

			l_nICEXBCastCount = 0;

			// Count of the ScripDel list
			l_nICEXArrayListCount = f_objICEXArrayList.Count;

			//This ArrayList to keep all scrips which are not sent to client.

			ArrayList l_oICEXArrayListNotSend = new ArrayList();
			// Set to 1 when a key to be removed still has fixed instances and to 2 when it has
			// only non-fixed ones. It chooses how the key is re-added after the batch step.
			short l_nBCastStatus = 0;


			// Loop the ScripDeleteArrayList - To send delete broadcast for Profiles

			for( l_nDelArrListCount=0; l_nDelArrListCount < l_nICEXArrayListCount; l_nDelArrListCount++ )
			{
				// The key fields are read by position. Token 3 is read as the identifier, 4 as the
				// symbol, 5 as the expiry, 6 as the strike and 7 as the option type, both in the
				// MD-add branch and in the unsubscribe build further down. A key with too few
				// fields throws IndexOutOfRangeException, and that is not caught here.
				String l_szParsedLine = f_objICEXArrayList[l_nDelArrListCount].ToString();
				String[] l_arrParsedToken = l_szParsedLine.Split( eDELIMITERS.PIPE_DELIMITER );

				// This field is shared with ProcessICEXSpotCntrlBCast and compared with
				// m_nBCastTotalItemsToBeProcess for throttling below. It counts every key, whether
				// or not the key yields a record.
				m_nBCastProcessedItems++;
				if( l_nICEXBCastCount == 0 )
				{
					l_oICEXCntrlBCastRequest.InfoFeedMsgHeader       = new tagInfoFeedMsgHeader();
					l_oICEXCntrlBCastRequest.InfoFeedMsgHeader.InstrumentType	= (int) eMARKET_SEGMENT.FAO_SEGMENT;
					l_oICEXCntrlBCastRequest.InfoFeedMsgHeader.SegmentId			= (int) eMARKET_SEGMENT.ICEX_SEGMENT;
				
					if(f_nControlBCastType == eCONTROL_BCAST_TYPE.AVAIL_CONT)
					{
						l_oICEXCntrlBCastRequest.InfoFeedMsgHeader.MsgCode = (short)eMESSAGE_CODES.CONTROL_BCAST_ICEX_FAO_MD_DEL_REQ;
					}
					else
					{
						l_oICEXCntrlBCastRequest.InfoFeedMsgHeader.MsgCode = (short)eMESSAGE_CODES.CONTROL_BCAST_ICEX_FAO_MD_DEL_REQ;
					}
					// The array has 50 slots, but a batch is flushed at 20 records and each key
					// adds at most one record, so the slot index stays between 0 and 19.
					l_oICEXCntrlBCastRequest.ICEXProfileReq = new tagInfoFeedICEXProfileReq[ 50 ];
				}

				if(f_nControlBCastType == eCONTROL_BCAST_TYPE.MKT_WATCH || f_nControlBCastType == eCONTROL_BCAST_TYPE.AVAIL_CONT)
				{
					// When the monitor reports this key as its last fixed-broadcast instance, the
					// market-watch count raised for it in ProcessICEXSpotCntrlBCast is taken back.
					if( 1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast( l_szParsedLine ) )
					{
						// This decrement is due to increment done in ProcessICEXSpotCntrlBCast method
						//for fixed BCast requests.
						m_nBCastSentForMarketWatch--;
					}
				}
				#region To Check and send Unsubscribe requests to client in case of market watch BCast

				//build message and add in the ArrayList if scrip exists in Hash table
				//and count for that instrument is 0.

				short l_nBCastRequestToBeAdded = 0;

				// For market-watch and fixed market-depth removals, l_nBCastRequestToBeAdded
				// decides whether the shared record build further down runs for this key.
				if( ( f_nControlBCastType == eCONTROL_BCAST_TYPE.MKT_WATCH ) || ( f_nControlBCastType == eCONTROL_BCAST_TYPE.FIXED_MD ) )
				{
					// m_bIsMDAddSent is raised only around the single-key calls made from
					// ProcessICEXSpotCntrlBCast. In that case the monitor is bypassed and the
					// record is built at once in the else branch.
					if( !m_objControlBCastMonitor.m_bIsMDAddSent)
					{
					    // CheckAndDeleteScripInstances sets l_nBCastRequestToBeAdded to 1 when a
					    // removal record is due. A -1 ends the whole call, and any records in the
					    // current unsent batch are dropped with it.
					    if( -1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances( l_szParsedLine, f_nControlBCastType, ref l_nBCastRequestToBeAdded))
						{
							CErrorLog.WriteLog(    TERMINAL_FILE_NAME_BROADCAST_APP,
												"ProcessICEXFAODelBCastRequest()",
												" CheckAndDeleteScripInstances() Failed.",
												(short)eERROR_TYPE.DEBUG_LOG );
							return -1;
						}		
					}
					else
					{
						// This is the direct path. It copies the key's fields into the current
						// slot, drops the scrip's cached records and counts the record.
						// l_nBCastRequestToBeAdded stays 0 here, so the shared build below does
						// not add the key a second time.
						byte[] obyOptionType;
						byte[] obyUniqueIdentifier;
						byte[] obySymbol;		
						obyOptionType		= System.Text.Encoding.ASCII.GetBytes(l_arrParsedToken[ 7 ]);
						obyUniqueIdentifier	= System.Text.Encoding.ASCII.GetBytes(l_arrParsedToken[ 3 ]);
						obySymbol	        = System.Text.Encoding.ASCII.GetBytes(l_arrParsedToken[ 4 ]);
						l_oICEXCntrlBCastRequest.ICEXProfileReq[l_nICEXBCastCount].Symbol			=	new byte[31];
						l_oICEXCntrlBCastRequest.ICEXProfileReq[l_nICEXBCastCount].UniqueIdentifier			=	System.Text.Encoding.ASCII.GetBytes(l_arrParsedToken[ 4 ]);
						
						l_oICEXCntrlBCastRequest.ICEXProfileReq[l_nICEXBCastCount].OptionType = new byte[3];
						l_oICEXCntrlBCastRequest.ICEXProfileReq[l_nICEXBCastCount].UniqueIdentifier = new byte[31];
						// Convert.ToInt32 throws FormatException on a non-numeric token, and
						// nothing in this method catches it.
						l_oICEXCntrlBCastRequest.ICEXProfileReq[l_nICEXBCastCount].StrikePrice		=	System.Convert.ToInt32( l_arrParsedToken[ 6 ] );
						l_oICEXCntrlBCastRequest.ICEXProfileReq[l_nICEXBCastCount].ExpiryDate		=	System.Convert.ToInt32( l_arrParsedToken[ 5 ] );
						l_oICEXCntrlBCastRequest.ICEXProfileReq[l_nICEXBCastCount].FTCode				=	System.Convert.ToInt32( l_arrParsedToken[ 2 ] );

						// BlockCopy writes the ASCII bytes into zero-filled fixed buffers of 3 or
						// 31 bytes. A token longer than its buffer makes it throw
						// ArgumentException.
						Buffer.BlockCopy(obyOptionType,0,l_oICEXCntrlBCastRequest.ICEXProfileReq[l_nICEXBCastCount].OptionType,0,obyOptionType.Length);
						Buffer.BlockCopy(obyUniqueIdentifier,0,l_oICEXCntrlBCastRequest.ICEXProfileReq[l_nICEXBCastCount].UniqueIdentifier,0,obyUniqueIdentifier.Length);
						Buffer.BlockCopy(obySymbol,0,l_oICEXCntrlBCastRequest.ICEXProfileReq[l_nICEXBCastCount].Symbol,0,obySymbol.Length);

                        // The touchline and additional records are removed from m_objICEXDataInfo.
                        // They are matched on the same code, identifier, symbol, expiry, strike
                        // and option type bytes that the outgoing record carries.
                        m_objICEXDataInfo.DeleteICEXFAOTouchlineRecord(Convert.ToInt32(l_arrParsedToken[ 2 ]),obyUniqueIdentifier,obySymbol,
							                                   Convert.ToInt32(l_arrParsedToken[ 5 ]),
							                                   Convert.ToInt32(l_arrParsedToken[ 6 ]),obyOptionType);

                        m_objICEXDataInfo.DeleteICEXFAOAdditionalRecord(Convert.ToInt32(l_arrParsedToken[ 2 ]),obyUniqueIdentifier,obySymbol,
                                                                        Convert.ToInt32(l_arrParsedToken[ 5 ]),
                                                                        Convert.ToInt32(l_arrParsedToken[ 6 ]),obyOptionType);

						
						// m_nBCastSentItems is shared with ProcessICEXSpotCntrlBCast, so records
						// from both methods add up toward the 20-record pause.
						l_nICEXBCastCount++;
						m_nBCastSentItems++;
					}
				}
				else if( f_nControlBCastType == eCONTROL_BCAST_TYPE.AVAIL_CONT )
				{
					// Available-contract removals act only on keys the monitor tracks. An unknown
					// key produces no record and no re-add.
					if( m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey( l_szParsedLine ) )
					{

						if( -1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances( l_szParsedLine,
																						 f_nControlBCastType,
																						 ref l_nBCastRequestToBeAdded ) )
						{
							CErrorLog.WriteLog(    TERMINAL_FILE_NAME_BROADCAST_APP,
												  "ProcessMCXFAODelBCastRequest()",
												  " CheckAndDeleteScripInstances() Failed.",
												  (short)eERROR_TYPE.DEBUG_LOG );
							return -1;
						}

						// The detail is fetched after CheckAndDeleteScripInstances, so the
						// instance counts queried below are the ones left after that call.
						CControlBCastDetail l_objControlBCastDetail = 
							( CControlBCastDetail ) m_objControlBCastMonitor.m_objHashControlBCastMonitor[ l_szParsedLine ];

						int l_nInstancesCount = 0;
						// A key due for removal that still has fixed instances is queued in
						// l_oICEXArrayListNotSend with status 1, to be re-added once this step is
						// done. With no fixed but some non-fixed instances it is queued with
						// status 2; fixed instances take precedence.
						if( l_nBCastRequestToBeAdded == 1 )
						{
							if( l_objControlBCastDetail != null )
							{
								l_objControlBCastDetail.GetFixedInstancesCount( ref l_nInstancesCount );
								if( l_nInstancesCount > 0 )
								{
									String l_szParsedLine1;
									String[] l_arrParsedToken1;
									l_szParsedLine1 = l_szParsedLine;
									// The key is split again into a separate array. The positions
									// read from it match those of the main split.
									l_arrParsedToken1 = l_szParsedLine1.Split( eDELIMITERS.PIPE_DELIMITER );
														
									int l_nFTCode1 = 0;
									byte[] l_byOptionType1;

									l_nFTCode1					= System.Convert.ToInt32( l_arrParsedToken1[ 2 ] );
									l_byOptionType1				= System.Text.Encoding.ASCII.GetBytes( l_arrParsedToken1[ 7 ] );
									tagInfoFeedICEXProfileReq l_objICEXProfileReq1 = new tagInfoFeedICEXProfileReq();
									l_objICEXProfileReq1.FTCode				= l_nFTCode1;								
									l_objICEXProfileReq1.UniqueIdentifier			= System.Text.Encoding.ASCII.GetBytes( l_arrParsedToken1[ 3 ] );
									l_objICEXProfileReq1.Symbol			= System.Text.Encoding.ASCII.GetBytes( l_arrParsedToken1[ 4 ] );
									l_objICEXProfileReq1.ExpiryDate			= System.Convert.ToInt32( l_arrParsedToken1[ 5 ] );
									// Only OptionType is padded into a fixed 3-byte buffer here.
									// Identifier and symbol keep the exact ASCII length of their
									// tokens.
									l_objICEXProfileReq1.OptionType = new byte[3];
									Buffer.BlockCopy(l_byOptionType1,0,l_objICEXProfileReq1.OptionType,0,l_byOptionType1.Length);
									l_objICEXProfileReq1.StrikePrice		= System.Convert.ToInt32( l_arrParsedToken1[ 6 ] );

									l_oICEXArrayListNotSend.Add( l_objICEXProfileReq1 );								
									l_nBCastStatus = 1;

									// Each key enters m_objHashAppliedBCastKeys once. The
									// ContainsKey check keeps Hashtable.Add from throwing on a
									// duplicate key.
									if( !m_objHashAppliedBCastKeys.ContainsKey( l_szParsedLine ) )
									{
										m_objHashAppliedBCastKeys.Add( l_szParsedLine, l_szParsedLine);
									}
								}
								else
								{
									l_objControlBCastDetail.GetNonFixedInstancesCount( ref l_nInstancesCount );
									if( l_nInstancesCount > 0 )
									{
										String l_szParsedLine2;
										String[] l_arrParsedToken2;
										l_szParsedLine2 = l_szParsedLine;
										l_arrParsedToken2 = l_szParsedLine2.Split( eDELIMITERS.PIPE_DELIMITER );
														
										int l_nFTCode2 = 0;
										byte[] l_byOptionType2;

										l_nFTCode2					= System.Convert.ToInt32( l_arrParsedToken2[ 2 ] );
										l_byOptionType2				= System.Text.Encoding.ASCII.GetBytes( l_arrParsedToken2[ 7 ] );
										tagInfoFeedICEXProfileReq l_objICEXProfileReq2 = new tagInfoFeedICEXProfileReq();
										l_objICEXProfileReq2.FTCode				= l_nFTCode2;							
										l_objICEXProfileReq2.UniqueIdentifier			= System.Text.Encoding.ASCII.GetBytes( l_arrParsedToken2[ 3 ] );
										l_objICEXProfileReq2.Symbol			= System.Text.Encoding.ASCII.GetBytes( l_arrParsedToken2[ 4 ] );
										l_objICEXProfileReq2.ExpiryDate			= System.Convert.ToInt32( l_arrParsedToken2[ 5 ] );
										l_objICEXProfileReq2.OptionType = new byte[3];
										Buffer.BlockCopy(l_byOptionType2,0,l_objICEXProfileReq2.OptionType,0,l_byOptionType2.Length);
										l_objICEXProfileReq2.StrikePrice		= System.Convert.ToInt32( l_arrParsedToken2[ 6 ] );

										l_oICEXArrayListNotSend.Add( l_objICEXProfileReq2 );
										l_nBCastStatus = 2;
										// Same guard as for status 1, so a key queued through
										// either branch is recorded once.
										if( !m_objHashAppliedBCastKeys.ContainsKey( l_szParsedLine ) )
										{
											m_objHashAppliedBCastKeys.Add( l_szParsedLine, l_szParsedLine);
										}
									}
								}					
							} // if( l_objControlBCastDetail != null )
						}
					} // if( m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey ( l_szParsedLine ) )
                    
				} // else if( f_nControlBCastType == eCONTROL_BCAST_TYPE.AVAIL_CONT )

				
				// This is the shared build for records approved by CheckAndDeleteScripInstances in
				// either the market-watch or the available-contract branch. Token 3 goes into
				// UniqueIdentifier and token 4 into Symbol, matching the direct path.
				if(l_nBCastRequestToBeAdded == 1)
				{					
						int l_nFTCode = 0;
						byte[] l_byUniqueEntryNumber;
						byte[] l_byOptionType;
						
						int l_nExpiryDate; int l_nStrikePrice;

						l_nFTCode					= System.Convert.ToInt32( l_arrParsedToken[ 2 ] );
						l_byUniqueEntryNumber		= new byte[31];
						l_byUniqueEntryNumber		= System.Text.Encoding.ASCII.GetBytes( l_arrParsedToken[3] );
						l_nExpiryDate			= System.Convert.ToInt32( l_arrParsedToken[ 5 ] );
						l_nStrikePrice			= System.Convert.ToInt32( l_arrParsedToken[ 6 ] );
						l_byOptionType				= System.Text.Encoding.ASCII.GetBytes( l_arrParsedToken[ 7 ] );
						byte[] l_byUniqueIdentifier;
						l_byUniqueIdentifier		= System.Text.Encoding.ASCII.GetBytes( l_arrParsedToken[ 4 ] );
	
		

						l_oICEXCntrlBCastRequest.ICEXProfileReq[ l_nICEXBCastCount ].OptionType = new byte[3];
						l_oICEXCntrlBCastRequest.ICEXProfileReq[ l_nICEXBCastCount ].UniqueIdentifier = new byte[31];
						l_oICEXCntrlBCastRequest.ICEXProfileReq[ l_nICEXBCastCount ].Symbol = new byte[31];
						l_oICEXCntrlBCastRequest.ICEXProfileReq[ l_nICEXBCastCount ].FTCode					= l_nFTCode;
						l_oICEXCntrlBCastRequest.ICEXProfileReq[ l_nICEXBCastCount ].ExpiryDate			= l_nExpiryDate;
						l_oICEXCntrlBCastRequest.ICEXProfileReq[ l_nICEXBCastCount ].StrikePrice		= l_nStrikePrice;
						Buffer.BlockCopy(l_byOptionType,0,l_oICEXCntrlBCastRequest.ICEXProfileReq[ l_nICEXBCastCount ].OptionType,0,l_byOptionType.Length);
						Buffer.BlockCopy(l_byUniqueEntryNumber,0,l_oICEXCntrlBCastRequest.ICEXProfileReq[ l_nICEXBCastCount ].UniqueIdentifier,0,l_byUniqueEntryNumber.Length);
						Buffer.BlockCopy(l_byUniqueIdentifier,0,l_oICEXCntrlBCastRequest.ICEXProfileReq[ l_nICEXBCastCount ].Symbol,0,l_byUniqueIdentifier.Length);
                        // The cached records are dropped as soon as the record is built, before
                        // its batch is converted or sent. A later send failure therefore leaves
                        // the cache already cleared.
                        m_objICEXDataInfo.DeleteICEXFAOTouchlineRecord(l_nFTCode, l_byUniqueEntryNumber, l_byUniqueIdentifier, l_nExpiryDate, l_nStrikePrice, l_byOptionType);
                        m_objICEXDataInfo.DeleteICEXFAOAdditionalRecord(l_nFTCode, l_byUniqueEntryNumber, l_byUniqueIdentifier, l_nExpiryDate, l_nStrikePrice, l_byOptionType);
					
					l_nICEXBCastCount++;
					m_nBCastSentItems++;
				}
				#endregion
				

				l_nCount++;
				// A batch is flushed at 20 records or after the last key. For example, 45 keys
				// that each yield a record go out as messages of 20, 20 and 5. If only 3 of 30
				// keys yield records, they wait for the last key and go out as one message of 3.
				if( (l_nICEXBCastCount >= 20 ) || (l_nCount >= l_nICEXArrayListCount ) )
				{
					// A final step with no collected records sends nothing but still resets the
					// counter.
					if( l_nICEXBCastCount > 0 )
					{
						l_oICEXCntrlBCastRequest.NoOfRecords = l_nICEXBCastCount;
						// The length covers the fixed part of the struct plus only the filled
						// slots: full struct size, minus 50 record sizes, plus NoOfRecords record
						// sizes. With 5 records the message is 45 record sizes shorter than the
						// marshalled struct.
						l_oICEXCntrlBCastRequest.InfoFeedMsgHeader.MsgLength = 
							Marshal.SizeOf( typeof( tagInfoFeedICEXCntrlBCastReqMsg ) ) -
							50 * Marshal.SizeOf( typeof( tagInfoFeedICEXProfileReq ) ) +
							l_oICEXCntrlBCastRequest.NoOfRecords * Marshal.SizeOf( typeof( tagInfoFeedICEXProfileReq ) ) ;

						// The buffer is sized to MsgLength before the conversion fills it through
						// the ref argument.
						byte[] l_pbyICEXFAOCntrlBCastMsg = new byte[l_oICEXCntrlBCastRequest.InfoFeedMsgHeader.MsgLength];

						//Convert Host to Network Msg
						if( -1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg( l_oICEXCntrlBCastRequest, ref l_pbyICEXFAOCntrlBCastMsg) )
						{
							CErrorLog.WriteLog(    TERMINAL_FILE_NAME_BROADCAST_APP,
													  "ProcessICEXFAODelBCastRequest()",
													  "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>",
													  (short)eERROR_TYPE.DEBUG_LOG );
							return -1;
						}		

						//Send serialized data to ControlBCastRequest handler of Comm Interface Client
						int l_nMessageType = (int)eCOMM_INTERFACE_MESSAGE_TYPE.CLIENT_INTERFACE_CONTROL_BCAST_REQ; //ControlBCastRequest Messages Type (100)
						// Sending happens only while the connection reports open. With it closed
						// the batch is not sent, no error is returned and the loop goes on.
						if((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())&&(-1 == SendMessageToCommCliInterface( l_nMessageType,
								l_pbyICEXFAOCntrlBCastMsg, 
								l_pbyICEXFAOCntrlBCastMsg.Length)))  // sent 20 scrips at a time (xx Bytes)
						{
							CErrorLog.WriteLog(    TERMINAL_FILE_NAME_BROADCAST_APP,
												  "ProcessMCXFAODelBCastRequest:SendMessageToCommCliInterface()",
												  "SendMessageToClientInterface failed <ProcessMCXDelBCastRequest>",
												  (short)eERROR_TYPE.DEBUG_LOG );
							return -1;
						}
					}            
					// Resetting the counter to 0 makes the next key start a fresh header and
					// record array.
					l_nICEXBCastCount = 0;
				}

				#region To update status of instruments sent for MW BCast and check any pending instruments to be sent.
				//To update status of instruments sent for MW BCast and check any pending instruments to be sent.
				// We send 20 instruments and then sleep for 100 milliseconds.

				if( m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems )
				{
					// While the overall broadcast still has unprocessed items, every 20 counted
					// records cost a 100 ms pause, which blocks whatever thread runs this method.
					// No pause happens once the processed count reaches the total.
					if( m_nBCastSentItems >= 20)
					{
						System.Threading.Thread.Sleep(100);
						m_nBCastSentItems =0;
					}
				}
				#endregion

				// The list is cleared after each re-add, so only the entry queued for the current
				// key is passed to ProcessICEXSpotCntrlBCast.
				if( l_oICEXArrayListNotSend.Count > 0 )
				{
					// GetInstanceCount reads two counts for the key before
					// ProcessICEXSpotCntrlBCast re-adds it. UpdateInstanceCount then writes those
					// same values back after the re-add.
					int l_nOpenInt = 0;
					int l_nTrdVol = 0;

					if( l_nBCastStatus == 1 )
					{
						m_objControlBCastMonitor.GetInstanceCount( l_szParsedLine, 
																   ref l_nOpenInt,
																   ref l_nTrdVol );

						// Status 1 passes control type value 1 and then lowers
						// m_nBCastSentForMarketWatch by one. Status 2 passes value 2 and leaves
						// that count alone.
						this.ProcessICEXSpotCntrlBCast( l_oICEXArrayListNotSend, 1 );
						m_nBCastSentForMarketWatch--;

						m_objControlBCastMonitor.UpdateInstanceCount( l_szParsedLine, 
																	  l_nOpenInt, 
																	  l_nTrdVol );
					}
					else if ( l_nBCastStatus == 2 )
					{
						m_objControlBCastMonitor.GetInstanceCount( l_szParsedLine, 
							ref l_nOpenInt,
							ref l_nTrdVol );

                        this.ProcessICEXSpotCntrlBCast(l_oICEXArrayListNotSend, 2);

						m_objControlBCastMonitor.UpdateInstanceCount( l_szParsedLine, 
							l_nOpenInt, 
							l_nTrdVol );
					}
					l_oICEXArrayListNotSend.Clear();
				}
			}
			// Reaching the end returns 0 even when some keys produced no record or were not sent
			// because the connection was closed.
			return 0;
		}
		#endregion

#region To process ICEX spot Control Broadcast Requests

		/// <summary>
		/// Registers ICEX FAO subscriptions for the given profile records, batches those that still
		/// need to go out into spot market-depth requests of at most 20 records, and sends them. -1
		/// comes only from key creation, monitor or conversion and send failures.
		/// </summary>
		private short ProcessICEXSpotCntrlBCast(	ArrayList	f_objICEXFAOTouchlineProfileData,
													short       f_nControlBCastType)
		{
			// Any exception in the body, including an element that is not a
			// tagInfoFeedICEXProfileReq, is caught and returns 0, the same value as success.
			try
			{
				// Without the privilege for this segment nothing is sent, and the call returns 0.
				if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)eMARKET_SEGMENT.ICEX_SEGMENT, (int)eMARKET_TYPE.FAO_SEGMENT) == 0)
				{
					return 0;
				}
				int l_nArrLstCount, l_nBCastCtr, l_nArrLstTotal;

				l_nArrLstCount		= 0;
				l_nBCastCtr			= 0;
				// l_nArrLstTotal is fixed at the start and marks the last element, so the final
				// partial batch is flushed.
				l_nArrLstTotal		= f_objICEXFAOTouchlineProfileData.Count;

				tagInfoFeedICEXCntrlBCastReqMsg		l_oBCastRequest						= new tagInfoFeedICEXCntrlBCastReqMsg();

				short l_nBCastSentOption;
                foreach (Object l_oObject in f_objICEXFAOTouchlineProfileData)
				{
					// This is the same processed-item counter ProcessICEXSpotDelBCastRequest
					// advances, checked against the overall total by the throttle.
					m_nBCastProcessedItems++;					

                    tagInfoFeedICEXProfileReq l_oCompleteProfileData = (tagInfoFeedICEXProfileReq)l_oObject;
					// A new header and 50-slot array are made at the start of each batch. At most
					// 20 slots are filled before the flush resets the counter.
					if( l_nBCastCtr == 0 )
					{
						l_oBCastRequest.InfoFeedMsgHeader			= new tagInfoFeedMsgHeader();
						l_oBCastRequest.InfoFeedMsgHeader.InstrumentType		= (int) eMARKET_SEGMENT.FAO_SEGMENT;
						l_oBCastRequest.InfoFeedMsgHeader.SegmentId				= (int) eMARKET_SEGMENT.ICEX_SEGMENT;
						if(f_nControlBCastType == eCONTROL_BCAST_TYPE.AVAIL_CONT)
						{
							l_oBCastRequest.InfoFeedMsgHeader.MsgCode				= (int)eMESSAGE_CODES.CONTROL_BCAST_ICEX_SPOT_MD_REQ;
						}
						else
						{
							l_oBCastRequest.InfoFeedMsgHeader.MsgCode				= (int)eMESSAGE_CODES.CONTROL_BCAST_ICEX_SPOT_MD_REQ;
						}
						l_oBCastRequest.ICEXProfileReq		= new tagInfoFeedICEXProfileReq[ 50 ];
					}
					// The flag is reset for each record. 0 means the record goes into the batch;
					// any other value leaves it out.
					l_nBCastSentOption = 0; 
					String l_szKey = "";
						
					// CreateKey builds the monitor key from segment, market type and the record's
					// fields. Failure ends the call with -1, and the current batch is not sent.
					if( -1 == CICEXFAOTouchlineDetail.CreateKey	(	(int)eMARKET_SEGMENT.ICEX_SEGMENT,
																	(int)eMARKET_TYPE.FAO_SEGMENT,
																	l_oCompleteProfileData.FTCode,
																	l_oCompleteProfileData.UniqueIdentifier,
																	l_oCompleteProfileData.Symbol,
																	l_oCompleteProfileData.ExpiryDate,
																	l_oCompleteProfileData.StrikePrice,
																	l_oCompleteProfileData.OptionType,
																	ref l_szKey ) )
					{
						CErrorLog.WriteLog(    TERMINAL_FILE_NAME_BROADCAST_APP,
													  "ProcessICEXCntrlBCast()",
													  "CICEXTouchlineDetail.CreateKey() Failed.",
												(short)eERROR_TYPE.DEBUG_LOG );
						return -1;
					}				

					if(f_nControlBCastType == eCONTROL_BCAST_TYPE.MKT_WATCH || f_nControlBCastType == eCONTROL_BCAST_TYPE.AVAIL_CONT)
					{
						// When no fixed-broadcast entry exists for the key, the market-watch count
						// rises. ProcessICEXSpotDelBCastRequest lowers it again when the last
						// fixed instance of that key goes.
						if( 0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast( l_szKey.Trim() ) )
						{
							m_nBCastSentForMarketWatch++;
						}
					}
					if( f_nControlBCastType == eCONTROL_BCAST_TYPE.AVAIL_CONT )
					{
						// For an available-contract add on a tracked key with no market-depth
						// instance, the key is first passed alone to
						// ProcessICEXSpotDelBCastRequest with m_bIsMDAddSent raised. That method
						// builds and sends one record for it directly and drops the scrip's cached
						// records. Keys with fixed instances go through as market watch; otherwise
						// keys with non-fixed instances go through as fixed market depth.
						if( m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey( l_szKey.Trim() ) )
						{
							CControlBCastDetail l_objControlBCastDetail =
								( CControlBCastDetail ) 
								m_objControlBCastMonitor.m_objHashControlBCastMonitor[ l_szKey ];

							int l_nInstancesCount = 0;
							l_objControlBCastDetail.GetMarketDepthInstancesCount( ref l_nInstancesCount );
							if ( l_nInstancesCount == 0 )
							{
								if( !m_objHashAppliedBCastKeys.ContainsKey( l_szKey ) )
								{
									m_objHashAppliedBCastKeys.Add( l_szKey, l_szKey );
								}

								if( l_objControlBCastDetail != null )
								{
									l_objControlBCastDetail.GetFixedInstancesCount( ref l_nInstancesCount );
									if( l_nInstancesCount > 0 )
									{
										ArrayList l_oAddArrayList = new ArrayList();
										l_oAddArrayList.Add( l_szKey );

										// The try/finally lowers m_bIsMDAddSent even if the nested
										// call throws, so later delete requests go back through
										// the monitor.
										m_objControlBCastMonitor.m_bIsMDAddSent = true;
										try
										{
											ProcessICEXSpotDelBCastRequest( l_oAddArrayList, (short)eCONTROL_BCAST_TYPE.MKT_WATCH );
										}
										finally
										{
											m_objControlBCastMonitor.m_bIsMDAddSent = false;
										}
										// When exactly one fixed instance exists, the market-watch
										// count is raised once more.
										if( l_nInstancesCount == 1 )
										{
											m_nBCastSentForMarketWatch++;
										}
										m_objControlBCastMonitor.m_bIsMDAddSent = false;
									}
									else
									{
										l_objControlBCastDetail.GetNonFixedInstancesCount( ref l_nInstancesCount );
										if( l_nInstancesCount > 0 )
										{
											ArrayList l_oAddArrayList = new ArrayList();
											l_oAddArrayList.Add( l_szKey );

											m_objControlBCastMonitor.m_bIsMDAddSent = true;
											try
											{
												ProcessICEXSpotDelBCastRequest( l_oAddArrayList, (short)eCONTROL_BCAST_TYPE.FIXED_MD );
											}
											finally
											{
												m_objControlBCastMonitor.m_bIsMDAddSent = false;
											}
										}
									}
								}
							}
						}				
						// The add is then registered with the monitor, which sets
						// l_nBCastSentOption. A -1 ends the call with the batch unsent.
						if( -1 == m_objControlBCastMonitor.CheckAndAddScripInstances( l_szKey.Trim(),
																					  f_nControlBCastType,
																					  (int)eREQUEST_ACTION_TYPE.ADD,
																					  ref l_nBCastSentOption ) )
						{
							CErrorLog.WriteLog(    TERMINAL_FILE_NAME_BROADCAST_APP,
														  "ProcessMCXFAOCntrlBCast()",
														  "CheckAndAddScripInstances() Failed.",
													(short)eERROR_TYPE.DEBUG_LOG );
						return -1;
						}
					}
					if( f_nControlBCastType == eCONTROL_BCAST_TYPE.MKT_WATCH || f_nControlBCastType == eCONTROL_BCAST_TYPE.FIXED_MD )
					{						
						if( -1 == m_objControlBCastMonitor.CheckAndAddScripInstances( l_szKey.Trim(),
																					  f_nControlBCastType,
																					  (int)eREQUEST_ACTION_TYPE.ADD,
																					  ref l_nBCastSentOption ) )
						{
							CErrorLog.WriteLog(    TERMINAL_FILE_NAME_BROADCAST_APP,
														  "ProcessMCXFAOCntrlBCast()",
														  "CheckAndAddScripInstances() Failed.",
													(short)eERROR_TYPE.DEBUG_LOG );
							return -1;
						}

						// A key that already has market-depth instances has its add registered but
						// is kept out of the batch by forcing the flag to 1.
						if( m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey( l_szKey.Trim() ) )
						{
							CControlBCastDetail l_objControlBCastDetail = (CControlBCastDetail)
								m_objControlBCastMonitor.m_objHashControlBCastMonitor[ l_szKey.Trim() ] ;

							int l_nInstancesCount = 0;
							l_objControlBCastDetail.GetMarketDepthInstancesCount( ref l_nInstancesCount );

							if( l_nInstancesCount > 0 )
							{
								l_nBCastSentOption = 1;
							}
						}
					}                               

					// The record's bytes are copied into zero-filled 3- and 31-byte buffers. A
					// longer source makes BlockCopy throw, which the outer catch turns into a
					// return of 0.
					if( l_nBCastSentOption == 0 )
					{						
						l_oBCastRequest.ICEXProfileReq[l_nBCastCtr].OptionType						  = new byte[3];
						l_oBCastRequest.ICEXProfileReq[l_nBCastCtr].FTCode							  = l_oCompleteProfileData.FTCode;
						l_oBCastRequest.ICEXProfileReq[l_nBCastCtr].UniqueIdentifier					  = new byte[31];
						System.Buffer.BlockCopy(l_oCompleteProfileData.UniqueIdentifier,0,
								l_oBCastRequest.ICEXProfileReq[l_nBCastCtr].UniqueIdentifier,0,l_oCompleteProfileData.UniqueIdentifier.Length);
						l_oBCastRequest.ICEXProfileReq[l_nBCastCtr].ExpiryDate						  = l_oCompleteProfileData.ExpiryDate;
						l_oBCastRequest.ICEXProfileReq[l_nBCastCtr].StrikePrice						  = l_oCompleteProfileData.StrikePrice;
						l_oBCastRequest.ICEXProfileReq[l_nBCastCtr].Symbol							  = new byte[31];
						System.Buffer.BlockCopy(l_oCompleteProfileData.Symbol,0,
								l_oBCastRequest.ICEXProfileReq[l_nBCastCtr].Symbol,0,l_oCompleteProfileData.Symbol.Length);
						System.Buffer.BlockCopy(l_oCompleteProfileData.OptionType,0,
								l_oBCastRequest.ICEXProfileReq[l_nBCastCtr].OptionType,0,l_oCompleteProfileData.OptionType.Length);

						l_nBCastCtr++;
						m_nBCastSentItems++;
					}
						
					l_nArrLstCount++;
					// The flush rule matches the delete path. For example, 25 records that all
					// need sending go out as 20 and then 5, and records left out of the batch
					// simply do not count toward the 20.
					if( (l_nBCastCtr >= 20 ) || (l_nArrLstCount >= l_nArrLstTotal  ) )
					{
						if( l_nBCastCtr > 0 )
						{
							l_oBCastRequest.NoOfRecords = l_nBCastCtr;

							// Only the filled slots are counted in the length, using the same
							// formula as the delete path.
							l_oBCastRequest.InfoFeedMsgHeader.MsgLength = 
								Marshal.SizeOf( typeof( tagInfoFeedICEXCntrlBCastReqMsg ) ) -
								50 * Marshal.SizeOf( typeof( tagInfoFeedICEXProfileReq ) ) +
								l_oBCastRequest.NoOfRecords * Marshal.SizeOf( typeof( tagInfoFeedICEXProfileReq ) ) ;

							byte[] l_pbyICEXBCastMsg = new byte[l_oBCastRequest.InfoFeedMsgHeader.MsgLength];

							//Convert Host to Network Msg
							if( -1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg( l_oBCastRequest, ref l_pbyICEXBCastMsg) )
							{
								CErrorLog.WriteLog(    TERMINAL_FILE_NAME_BROADCAST_APP,
													  "ProcessMCXFAOCntrlBCast()",
													  "ConvertHostMsgToNetworkMsg() Failed.",
													  (short)eERROR_TYPE.DEBUG_LOG );
								return -1;
							}
							
							//Send serialized data to ControlBCast handler of comm interface client
							int l_nMessageType = (int)eCOMM_INTERFACE_MESSAGE_TYPE.CLIENT_INTERFACE_CONTROL_BCAST_REQ; //ControlBCast Message Type (100)
							// No message goes out while the connection is closed, and the loop
							// continues without an error.
							if( 1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() &&
								-1 == SendMessageToCommCliInterface( l_nMessageType,
								l_pbyICEXBCastMsg, 
								l_pbyICEXBCastMsg.Length) )
							{
								CErrorLog.WriteLog(    TERMINAL_FILE_NAME_BROADCAST_APP,
													  "ProcessMCXFAOCntrlBCast()",
													  "SendMessageToCommCliInterface() Failed.",
													  (short)eERROR_TYPE.DEBUG_LOG );
								return -1;
							}							
						}
						l_nBCastCtr = 0 ; //Making the BCast Counter has zero for sending the next BCastcounter
					}
					

					#region To update status of instruments sent for MW BCast and check any pending instruments to be sent.

					//To update status of instruments sent for MW BCast and check any pending instruments to be sent.
					// We send 20 instruments and then sleep for 100 milliseconds.

					if( m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems )
					{
						// Records counted here and in ProcessICEXSpotDelBCastRequest share the
						// 20-record pause of 100 ms while unprocessed items remain.
						if( m_nBCastSentItems >= 20 )
						{
							System.Threading.Thread.Sleep(100);
							m_nBCastSentItems =0;
						}
					}
					#endregion
				}
			}
			catch (Exception)
			{
				// Records collected in the current batch but not yet flushed are not sent, and the
				// caller sees the same 0 as on success.
				return 0;
			}

			return 0;
		}
		#endregion
				

	}
}
