#define DISCONNECTION
#define MEMORY_LEAK_CHECK
#if (MEMORY_LEAK_CHECK)
#define MEMORY_LEAK_CHECK_READING_PROCESSING
#define MEMORY_LEAK_CHECK_MESSAGE_PROCESSING
#define MEMORY_LEAK_CHECK_MEMORY_USED_FOR_ON_DEMAND
#define MEMORY_LEAK_CHECK_NEWS_FEED
#define MEMORY_LEAK_CHECK_MSG_TIMER
#define GENERAL_UI
#define COMM_CLI
#define CHART
#define ARBITRAGE_WATCH
#define MARKET_WATCH
#define POST_MESSAGE
#define MARKET_DEPTH
#define TICK_WATCH
#define FULL_MARKET_MOVERS
#define GET_QUOTE
#define ALERTS
#define MESSAGE_PROCESSING
#define MSG_ID_PROCESSING
#define LORVADEX_UTILITY
#define SEND_HEARTBEAT
#define COMM_CHITCHAT_SERVER
#define BCAST_FILE
#define SEND_PACKETS
#define COMM_CHITCHAT_INTERFACE
#define MARKET_INDICES
#define ON_DEMAND_QUEUE_CHECK
#define PRIVILEGE_CHECK
#define LORVADEX_MEMORY
#define BROADCAST_MESSAGE_CREATION
#define SESSION_TIMER
#define PULSE_MESSAGE
#define FORCE_LOGOUT
#define ADDITIONAL_INFO
#define BROADCAST_ON_DEMAND
#define ON_DEMAND_PROCESSING
#define ON_DEMAND_MESSAGE_PROCESSING
#define DEL_SCRIPS
#define ON_DEMAND_COMP_MESSAGE_PROCESSING
#define MARKET_INDEX_INITIAL_DATA
#define BCASTAPP
#define USER_MESSAGE_RECIEPT
#define BROADCAST_PROCESSING
#define LIME_MESSAGE_PROCESSING
#define UPDATE_PROCESSING
#define VERSION_CHECK
#define STARTUP
#define MARKETWATCH_UPDATE_SCRIP_DETAILS
#define BROADCAST_GENERAL_MESSAGE
#define BSECOM_ADDITIONAL
#define BSECOM_NEWS
#define BSECOM_BCAST
#define BSECOM_ONDEMAND
#define NSECOM_BCAST
#define NSECOM_ONDEMAND
#define NSECOM_ADDITIONAL
#define NSECOM_NEWS
#define UIINFO
#define CONTROL_BCAST
#define SEND_ON_DEMAND_REQUEST
#define BROADCAST_BACKUP
#define STATUS_DISPLAY
#define LIME
#define MESSAGE_DISPLAY
#define DISPLAY_QUERY
#define DBCONNECTION
#define NSECOM
#define MCX_NEWS_FILTEREMP
#endif

using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Data;
using System.Configuration.Install;
using System.Runtime.InteropServices;

using TickerPlant_Common;
using TickerPlant_NSECOM;
using TickerPlant_BSEINX;

using TickerPlant_BSECOM;

using TickerPlant_Global;
using TickerPlant_UI;
using VelviNor;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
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
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_LIFFE;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using SelveLor;
using DalvaRix;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_CCIL;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		private short ProcessBSECOMDelBCastRequest(ArrayList f_objBSECOMArrayList,short f_nControlBCastType)
		{
			if (f_objBSECOMArrayList == null)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSECOMDelBCastRequest()","ArrayList Evaluation Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
				return -1;
			}
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
				(short)ENUM_SEGMENT_TYPE.BSECOM_SEG,
				(short)ENUM_DEPTH_TOUCHLINE.DL_TOUCHLINE) == 0)
			{
				return 0;
			}

			ArrayList l_objFOArrayList = new ArrayList();
			short l_nSend=0;
			int l_nCtr = 0;
			int l_nCtr1 = 0;
			int l_nRecordCtr = 0;
			int l_nTotalRecords = f_objBSECOMArrayList.Count;
			tagInfoFeedBSECOMCntrlBCastReqMsg l_objInfoFeedBSECOMCntrlBCastReqMsg=new tagInfoFeedBSECOMCntrlBCastReqMsg();
			l_nCtr=0;
			for(; l_nCtr < l_nTotalRecords; l_nCtr++)
			{
				String l_strBSECOMArrayListInstance = f_objBSECOMArrayList[l_nCtr1].ToString();
                //Changed Algorithm to split by pipe...
				String	[]l_strBSECOMInstanceArray	=	l_strBSECOMArrayListInstance.Split('|');


				m_nBCastProcessedItems++ ; 

				if (l_nRecordCtr == 0)
				{
					//Constructing Control Bcast Request Message.
					l_objInfoFeedBSECOMCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1;
					l_objInfoFeedBSECOMCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (short)ENUM_SEGMENT_TYPE.BSECOM_SEG; 
					if(f_nControlBCastType == (short)ENUM_CONTROL_BCAST_TYPES.BOTH)
					{
						l_objInfoFeedBSECOMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode= 10345; // Control BCast Req both Type
					}
					else
					{
						l_objInfoFeedBSECOMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode= 10347; // Control BCast Base Type
					}
					l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq=new tagInfoFeedBSECOMProfileReq[50];
				}

				//Decrementing the number of Scrips for MarketWatch for FixedBCast To Scrip Instances.
				if(f_nControlBCastType == ((short)ENUM_CONTROL_BCAST_TYPES.BASE) || f_nControlBCastType == ((short)ENUM_CONTROL_BCAST_TYPES.BOTH))
				{
					if(1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strBSECOMArrayListInstance))
					{
						//If The Number of instances Equal to Zero has to be sent for Fixed BCast
						m_nBCastSentForMarketWatch--;
					}
				}
				
				
				short l_nAttachedToMDPlusAdd = 0;
				//=====================================================
				if(f_nControlBCastType == ((short)ENUM_CONTROL_BCAST_TYPES.LITE) || f_nControlBCastType == ((short)ENUM_CONTROL_BCAST_TYPES.BASE))
				{//Lite or Base Type...
					if(!m_objControlBCastMonitor.m_bIsMDAddSent)
					{
						if(-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strBSECOMArrayListInstance,
							f_nControlBCastType,
							ref l_nAttachedToMDPlusAdd))
						{
							CErrorLog.WriteLog(
								TERMINAL_FILE_NAME_BROADCAST_APP,
								"ProcessBSECOMDelBCastRequest()",
								" CheckAndDeleteScripInstances() Failed.",
								(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
							return -1;
						}
					}
					else
					{
						int l_nScripFTCode			= Convert.ToInt32(l_strBSECOMInstanceArray[2]);
						int l_nScripCode			= Convert.ToInt32(l_strBSECOMInstanceArray[3]);


						byte []l_btScripInstrument	= Encoding.ASCII.GetBytes(l_strBSECOMInstanceArray[4]);
						byte []l_btScripSymbol		= Encoding.ASCII.GetBytes(l_strBSECOMInstanceArray[5]);
						int l_nExpiryDate			= Convert.ToInt32(l_strBSECOMInstanceArray[6]);
						int l_nStrikePrice			= Convert.ToInt32(l_strBSECOMInstanceArray[7]);
						byte []l_btScripOptionType	= Encoding.ASCII.GetBytes(l_strBSECOMInstanceArray[8]);

						l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].OptionType		= new byte[3];
						l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].Symbol			= new byte[13];
						l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].Instrument		= new byte[7];
						l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].ScripCode		= l_nScripCode;
						l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].FTCode			= l_nScripFTCode;
						l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].ExpiryDate		= l_nExpiryDate;
						l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].StrikePrice		= l_nStrikePrice;
						Buffer.BlockCopy(l_btScripOptionType,		0,l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].OptionType,		0,l_btScripOptionType.Length);
						Buffer.BlockCopy(l_btScripSymbol,			0,l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].Symbol,			0,l_btScripSymbol.Length);
						Buffer.BlockCopy(l_btScripInstrument,		0,l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].Instrument,		0,l_btScripInstrument.Length);

						m_objBSECOMDataInfo.DeleteBSECOMMarketPictureRecord(l_nScripFTCode,
							l_nScripCode,
							l_btScripInstrument,
							l_btScripSymbol,
							l_nExpiryDate,
							l_nStrikePrice,
							l_btScripOptionType
							);
						m_objBSECOMDataInfo.DeleteBSECOMAdditionalRecord(l_nScripFTCode,
							l_nScripCode,
							l_btScripInstrument,
							l_btScripSymbol,
							l_nExpiryDate,
							l_nStrikePrice,
							l_btScripOptionType);

						l_nRecordCtr++;
						m_nBCastSentItems++;
					}
				}
				//=====================================================
				else if(f_nControlBCastType==((short)ENUM_CONTROL_BCAST_TYPES.BOTH) && 
					m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strBSECOMArrayListInstance))
				{//Both Type...
					if(-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strBSECOMArrayListInstance,f_nControlBCastType,ref l_nAttachedToMDPlusAdd))
					{
						CErrorLog.WriteLog(
							TERMINAL_FILE_NAME_BROADCAST_APP,
							"ProcessBSECOMDelBCastRequest()",
							" CheckAndDeleteScripInstances() Failed.",
							(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
						return -1;
					}
					CControlBCastDetail l_objControlBCastDetail = (CControlBCastDetail) m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strBSECOMArrayListInstance];
					int l_nCtrlInstanceCount=0;
					if(l_nAttachedToMDPlusAdd == 1 && l_objControlBCastDetail!=null)
					{	
						//Fixed Instance Deletion
						l_objControlBCastDetail.GetFixedInstancesCount(ref l_nCtrlInstanceCount);
						if(l_nCtrlInstanceCount > 0)
						{
							tagInfoFeedBSECOMProfileReq l_objCntrlBCastInstanceWithFixed=new tagInfoFeedBSECOMProfileReq();
							String l_strBSECOMArrayListInstance1 = l_strBSECOMArrayListInstance;

							String	[]l_strBSECOMInstanceArray1	=	l_strBSECOMArrayListInstance1.Split('|');
							int l_nFTCode					=	Convert.ToInt32(l_strBSECOMInstanceArray1[2]);
							byte []l_btInstrument			=	Encoding.ASCII.GetBytes(l_strBSECOMInstanceArray1[4]);
							int l_nExpiry					=	Convert.ToInt32(l_strBSECOMInstanceArray1[6]);

							int l_nScripCode				=	Convert.ToInt32(l_strBSECOMInstanceArray1[3]);
							int l_nStrikePrice				=	Convert.ToInt32(l_strBSECOMInstanceArray1[7]);

							byte []l_btOptionType			=	Encoding.ASCII.GetBytes(l_strBSECOMInstanceArray1[8]);
							byte []l_btScripSymbol			=	Encoding.ASCII.GetBytes(l_strBSECOMInstanceArray1[5]);

							l_objCntrlBCastInstanceWithFixed.OptionType			=	new byte[3];
							l_objCntrlBCastInstanceWithFixed.Instrument			=	new byte[7];

							l_objCntrlBCastInstanceWithFixed.ScripCode			=	l_nScripCode;
							l_objCntrlBCastInstanceWithFixed.FTCode				=	l_nFTCode;
							l_objCntrlBCastInstanceWithFixed.ExpiryDate			=	l_nExpiry;
							l_objCntrlBCastInstanceWithFixed.StrikePrice		=	l_nStrikePrice;
							l_objCntrlBCastInstanceWithFixed.Symbol				=	new byte[13];

							Buffer.BlockCopy(l_btOptionType,	0,l_objCntrlBCastInstanceWithFixed.OptionType,0,l_btOptionType.Length);
							Buffer.BlockCopy(l_btScripSymbol,	0,l_objCntrlBCastInstanceWithFixed.Symbol,0,l_btScripSymbol.Length);
							Buffer.BlockCopy(l_btInstrument,	0,l_objCntrlBCastInstanceWithFixed.Instrument,0,l_btInstrument.Length);

							l_objFOArrayList.Add(l_objCntrlBCastInstanceWithFixed);
							l_nSend=1;
							int l_nFOFixedInstancesCount = 0;
							int l_nFONonFixedInstancesCount = 0;
							m_objControlBCastMonitor.GetInstanceCount(l_strBSECOMArrayListInstance,
								ref l_nFOFixedInstancesCount,
								ref l_nFONonFixedInstancesCount);
							ProcessBSECOMCntrlBCast(l_objFOArrayList,1);
							m_nBCastSentForMarketWatch--;

							m_objControlBCastMonitor.UpdateInstanceCount(l_strBSECOMArrayListInstance,
								l_nFOFixedInstancesCount,
								l_nFONonFixedInstancesCount);
							l_objFOArrayList.Clear();
						}
						//Non Fixed Instance Deletion
						else
						{
							l_objControlBCastDetail.GetNonFixedInstancesCount(ref l_nCtrlInstanceCount);
							if(l_nCtrlInstanceCount > 0)
							{
								tagInfoFeedBSECOMProfileReq l_objCntrlBCastInstanceWithFixed=new tagInfoFeedBSECOMProfileReq();

								int l_nFTCode					=	Convert.ToInt32(l_strBSECOMInstanceArray[2]);
								byte []l_btInstrument			=	Encoding.ASCII.GetBytes(l_strBSECOMInstanceArray[4]);
								int l_nExpiry					=	Convert.ToInt32(l_strBSECOMInstanceArray[6]);

								int l_nScripCode				=	Convert.ToInt32(l_strBSECOMInstanceArray[3]);
								int l_nStrikePrice				=	Convert.ToInt32(l_strBSECOMInstanceArray[7]);

								byte []l_btOptionType			=	Encoding.ASCII.GetBytes(l_strBSECOMInstanceArray[8]);
								byte []l_btScripSymbol			=	Encoding.ASCII.GetBytes(l_strBSECOMInstanceArray[5]);

								l_objCntrlBCastInstanceWithFixed.OptionType			=	new byte[3];
								l_objCntrlBCastInstanceWithFixed.Instrument			=	new byte[7];
				
								l_objCntrlBCastInstanceWithFixed.ScripCode			=	l_nScripCode;
								l_objCntrlBCastInstanceWithFixed.FTCode				=	l_nFTCode;
								l_objCntrlBCastInstanceWithFixed.ExpiryDate			=	l_nExpiry;
								l_objCntrlBCastInstanceWithFixed.StrikePrice		=	l_nStrikePrice;
								l_objCntrlBCastInstanceWithFixed.Symbol				=	new byte[13];
				
				
								Buffer.BlockCopy(l_btScripSymbol,	0,l_objCntrlBCastInstanceWithFixed.Symbol,0,l_btScripSymbol.Length);
								Buffer.BlockCopy(l_btOptionType,	0,l_objCntrlBCastInstanceWithFixed.OptionType,0,l_btOptionType.Length);
								Buffer.BlockCopy(l_btInstrument,	0,l_objCntrlBCastInstanceWithFixed.Instrument,0,l_btInstrument.Length);
								l_objFOArrayList.Add(l_objCntrlBCastInstanceWithFixed);
								l_nSend=2;

								int l_nFOFixedInstancesCount = 0;
								int l_nFONonFixedInstancesCount = 0;
								m_objControlBCastMonitor.GetInstanceCount(l_strBSECOMArrayListInstance,
									ref l_nFOFixedInstancesCount,
									ref l_nFONonFixedInstancesCount);
								ProcessBSECOMCntrlBCast(l_objFOArrayList,2);
								m_objControlBCastMonitor.UpdateInstanceCount(l_strBSECOMArrayListInstance,
									l_nFOFixedInstancesCount,
									l_nFONonFixedInstancesCount);
								l_objFOArrayList.Clear();

							}
						}
					}
				}

				if(l_nAttachedToMDPlusAdd == 1)
				{
					//Adding Instances to Delete Scrip Beacst.
					int l_nScripFTCode			= Convert.ToInt32(l_strBSECOMInstanceArray[2]);
					byte []l_btScripInstrument	= Encoding.ASCII.GetBytes(l_strBSECOMInstanceArray[4]);
					int l_nExpiryDate			= Convert.ToInt32(l_strBSECOMInstanceArray[6]);
					int l_nStrikePrice			= Convert.ToInt32(l_strBSECOMInstanceArray[7]);
					byte []l_btScripOptionType	= Encoding.ASCII.GetBytes(l_strBSECOMInstanceArray[8]);
					byte []l_btScripSymbol		= Encoding.ASCII.GetBytes(l_strBSECOMInstanceArray[5]);

					int l_nScripCode			= Convert.ToInt32(l_strBSECOMInstanceArray[3]);

					l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].OptionType	=	new byte[3];
					l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].Instrument	=	new byte[7];
					l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].Symbol		=	new byte[13];
					l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].ScripCode	=	l_nScripCode;
					l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].FTCode		=	l_nScripFTCode;
					l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].ExpiryDate	=	l_nExpiryDate;
					l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].StrikePrice	=	l_nStrikePrice;
					Buffer.BlockCopy(l_btScripOptionType,	0,l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].OptionType,		0,l_btScripOptionType.Length);
					Buffer.BlockCopy(l_btScripInstrument,	0,l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].Instrument,		0,l_btScripInstrument.Length);
					Buffer.BlockCopy(l_btScripSymbol,		0,l_objInfoFeedBSECOMCntrlBCastReqMsg.BSECOMProfileReq[l_nRecordCtr].Symbol,			0,l_btScripSymbol.Length);

					m_objBSECOMDataInfo.DeleteBSECOMMarketPictureRecord(l_nScripFTCode,
						l_nScripCode,
						l_btScripInstrument,
						l_btScripSymbol,
						l_nExpiryDate,
						l_nStrikePrice,
						l_btScripOptionType
						);
					m_objBSECOMDataInfo.DeleteBSECOMAdditionalRecord(l_nScripFTCode,
						l_nScripCode,
						l_btScripInstrument,
						l_btScripSymbol,
						l_nExpiryDate,
						l_nStrikePrice,
						l_btScripOptionType);
					m_objBSECOMDataInfo.DeleteBSECOMOpenInterestRecord(l_nScripFTCode,
						l_nScripCode,
						l_btScripInstrument,
						l_btScripSymbol,
						l_nExpiryDate,
						l_nStrikePrice,
						l_btScripOptionType);

					l_nRecordCtr++;
					m_nBCastSentItems++;
				}
				
				l_nCtr1++;
				if(l_nRecordCtr >= 20 || l_nCtr1 >= l_nTotalRecords)
				{
					//Send the Cntrl Bcast Request Message to Host... i.e to Host Interface
					if(l_nRecordCtr > 0)
					{
						l_objInfoFeedBSECOMCntrlBCastReqMsg.NoOfRecords = l_nRecordCtr;

						l_objInfoFeedBSECOMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedBSECOMCntrlBCastReqMsg)) - 
							50 * Marshal.SizeOf(typeof(tagInfoFeedBSECOMProfileReq))
							+ l_objInfoFeedBSECOMCntrlBCastReqMsg.NoOfRecords *Marshal.SizeOf(typeof(tagInfoFeedBSECOMProfileReq));
						byte[] l_btInfoFeedBSECOMCntrlBCastReqMsg_InNetworkByteOrder = new byte[l_objInfoFeedBSECOMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
				
						if(-1==m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objInfoFeedBSECOMCntrlBCastReqMsg,
							ref l_btInfoFeedBSECOMCntrlBCastReqMsg_InNetworkByteOrder))
						{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSECOMDelBCastRequest()"," ConvertHostMsgToNetworkMsg() Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
									return -1;
						}
						
						int		l_nMsgType			=(int)(ENUM_HOST_TO_COMM_INTERFACE_MESSAGE_TYPE.BROADCAST_MESSAGE);
						byte[]  l_btMessage			= l_btInfoFeedBSECOMCntrlBCastReqMsg_InNetworkByteOrder;
						int     l_nLength			= l_btInfoFeedBSECOMCntrlBCastReqMsg_InNetworkByteOrder.Length;
				
						if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
							if(-1==SendMessageToCommCliInterface(l_nMsgType,l_btMessage,l_nLength))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSECOMDelBCastRequest()"," SendMessageToCommCliInterface() Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
								return -1;
							}
						}
					}
					l_nRecordCtr = 0;
				}
				//This is counter for processed Items...
				if(m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
				{
					if(m_nBCastSentItems >= 20)
					{
						//Sleeping for 100 milliseconds for every 20 items ... 
						System.Threading.Thread.Sleep(100);
						m_nBCastSentItems = 0;
					}
				}
				
				if(l_objFOArrayList.Count > 0)
				{
					int		l_nFOFixedInstancesCount	=	0;
					int		l_nFONonFixedInstancesCount	=	0;
					if(l_nSend == 1)
					{
						m_objControlBCastMonitor.GetInstanceCount(l_strBSECOMArrayListInstance,
							ref l_nFOFixedInstancesCount,
							ref l_nFONonFixedInstancesCount);
						ProcessBSECOMCntrlBCast(l_objFOArrayList,1);
						m_nBCastSentForMarketWatch--;

						m_objControlBCastMonitor.UpdateInstanceCount(l_strBSECOMArrayListInstance,
							l_nFOFixedInstancesCount,
							l_nFONonFixedInstancesCount);
					}
					else if(l_nSend == 2)
					{
						m_objControlBCastMonitor.GetInstanceCount(l_strBSECOMArrayListInstance,
							ref l_nFOFixedInstancesCount,
							ref l_nFONonFixedInstancesCount);
						ProcessBSECOMCntrlBCast(l_objFOArrayList,2);

						m_objControlBCastMonitor.UpdateInstanceCount(l_strBSECOMArrayListInstance,
							l_nFOFixedInstancesCount,
							l_nFONonFixedInstancesCount);
					}
					l_objFOArrayList.Clear();
				}
			}
			return 0;
		}
        
        /// <summary>
        /// This Function is used to inform the UI Window about an NSECOM F&amp;O Touchline Scrip.
        /// </summary>
        /// <param name="f_objGeneralUIWindow">General UI Window Object</param>
        /// <param name="f_nFTCode">FT Code</param>
        public short ProcessNSECOMFAOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow,
			int f_nFTCode,
			byte[] l_btInstrument,
			byte[] f_btSymbol,
			int f_nExpiryDate,
			int f_nStrikePrice,
			byte[] f_btOptionType,
			int f_nContractType,
			int f_nInstrumentType
			)
		{
			try
			{
				if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)ENUM_SEGMENT_TYPE.NSECOM_FO_SEG,f_nInstrumentType)==0)
				{
					return 0;
				}    
				
				short l_nResult=constFALSE;
				
				if(-1==CCommonFunctions.CheckForExpiry((short)ENUM_SEGMENT_TYPE.NSECOM_FO_SEG,m_nTimeStamp,f_nExpiryDate,ref l_nResult)) 
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECOMFAOTouchlineScrip()"," CCommonFunctions.CheckForExpiry() Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE); 
					return -1;
				}

				if(l_nResult == constFALSE)
				{
					return 0;
				}

				CTickerPlantNSECOMFAOScripInfo l_objNSECOMTouchlineScripInfo=new CTickerPlantNSECOMFAOScripInfo();
				CTickerPlantNSECOMFAOTouchline l_objNSECOMFAOTouchlineScrip = new CTickerPlantNSECOMFAOTouchline();
				 
				switch(f_nInstrumentType)
				{
					case (int)(ENUM_INSTRUMENT_TYPE.FUTIDX):
					case (int)(ENUM_INSTRUMENT_TYPE.FUTSTK):
					
						if(-1==m_objNSECOMDataInfo.GetNSECOMFAOScrip(f_nFTCode,
							l_btInstrument,
							f_btSymbol,
							f_nExpiryDate, 
							f_nStrikePrice, 
							f_btOptionType,
							constNSE_MARKET_TYPE,
							ref l_objNSECOMTouchlineScripInfo))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECOMFAOTouchlineScrip()"," GetNSECOMFAOScrip() Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
							return -1;
						}

						//Initializing FAO Touchline Scrip
						if(-1==m_objNSECOMDataInfo.GetNSECOMFAOTouchlineRecord(f_nFTCode,
							l_btInstrument,
							f_btSymbol,
							f_nExpiryDate, 
							f_nStrikePrice, 
							f_btOptionType,
							l_objNSECOMFAOTouchlineScrip))
						{
							l_objNSECOMFAOTouchlineScrip.m_objTickerPlantMsgHeader.m_nSegmentId     =	l_objNSECOMTouchlineScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
							l_objNSECOMFAOTouchlineScrip.m_objTickerPlantMsgHeader.m_nInstrumentType=   l_objNSECOMTouchlineScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
							l_objNSECOMFAOTouchlineScrip.m_objTickerPlantMsgHeader.m_nMsgCode		=	constMSG_CODE_TOUCHLINE_BROADCAST;
							l_objNSECOMFAOTouchlineScrip.m_objTickerPlantMsgHeader.m_nMsgLength		=   l_objNSECOMTouchlineScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
							l_objNSECOMFAOTouchlineScrip.m_nFTCode									=	l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
							l_objNSECOMFAOTouchlineScrip.m_nExpiryDate								=	l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate; 
							l_objNSECOMFAOTouchlineScrip.m_nStrikePrice								=	l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice; 
							l_objNSECOMFAOTouchlineScrip.m_btMarketType								=	constNSE_MARKET_TYPE;
							l_objNSECOMFAOTouchlineScrip.m_btSymbol									=   l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_btSymbol;
							Buffer.BlockCopy(l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_btOptionType,    0,l_objNSECOMFAOTouchlineScrip.m_btOptionType,		0,constMAXLENGTH_OPTIONTYPE_MESSAGE);
							Buffer.BlockCopy(l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_btSymbol,			0,l_objNSECOMFAOTouchlineScrip.m_btSymbol,			0,constMAXLENGTH_SYMBOL_MESSAGE);
							Buffer.BlockCopy(l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName,  0,l_objNSECOMFAOTouchlineScrip.m_btInstrument,		0,constMAXLENGTH_INSTRUMENT_MESSAGE);
						}
						l_objNSECOMFAOTouchlineScrip.m_nMinimumLotQuantity  =   l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_nMinimumLotQuantity;
						l_objNSECOMFAOTouchlineScrip.m_nIssueStartDate		=	l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_nIssueStartDate;
						Buffer.BlockCopy(l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_btCommoditySpecs,0,l_objNSECOMFAOTouchlineScrip.m_btCommoditySpecs,0,constMAXLENGTH_COMMODITY_SPECS);
						break;

					case (int)(ENUM_INSTRUMENT_TYPE.OPTIDX):	
					case (int)(ENUM_INSTRUMENT_TYPE.OPTSTK):	
						
						
						if(-1==m_objNSECOMDataInfo.GetNSECOMFAOScrip(f_nFTCode,
							l_btInstrument,
							f_btSymbol,
							f_nExpiryDate, 
							f_nStrikePrice, 
							f_btOptionType,
							constNSE_MARKET_TYPE,
							ref l_objNSECOMTouchlineScripInfo))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECOMFAOTouchlineScrip()"," GetNSECOMFAOScrip() Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
							return -1;
						}
						//To get Option Touchline Record
		
				
						if(m_objNSECOMDataInfo.GetNSECOMFAOTouchlineRecord(f_nFTCode,
							l_btInstrument,
							f_btSymbol,
							f_nExpiryDate, 
							f_nStrikePrice, 
							f_btOptionType,
							l_objNSECOMFAOTouchlineScrip)==-1)
						{
							
							l_objNSECOMFAOTouchlineScrip.m_objTickerPlantMsgHeader.m_nSegmentId     =	l_objNSECOMTouchlineScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
							l_objNSECOMFAOTouchlineScrip.m_objTickerPlantMsgHeader.m_nInstrumentType=   l_objNSECOMTouchlineScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
							l_objNSECOMFAOTouchlineScrip.m_objTickerPlantMsgHeader.m_nMsgCode		=	constMSG_CODE_TOUCHLINE_BROADCAST;
							l_objNSECOMFAOTouchlineScrip.m_objTickerPlantMsgHeader.m_nMsgLength		=   l_objNSECOMTouchlineScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
							l_objNSECOMFAOTouchlineScrip.m_nFTCode									=	l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
							l_objNSECOMFAOTouchlineScrip.m_nExpiryDate								=	l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate; 
							l_objNSECOMFAOTouchlineScrip.m_nStrikePrice								=	l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice; 
							l_objNSECOMFAOTouchlineScrip.m_btMarketType								=	constNSE_MARKET_TYPE;
							l_objNSECOMFAOTouchlineScrip.m_btSymbol									=   l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_btSymbol;
							Buffer.BlockCopy(l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_btOptionType,    0,l_objNSECOMFAOTouchlineScrip.m_btOptionType,		0,constMAXLENGTH_OPTIONTYPE_MESSAGE);
							Buffer.BlockCopy(l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_btSymbol,			0,l_objNSECOMFAOTouchlineScrip.m_btSymbol,			0,constMAXLENGTH_SYMBOL_MESSAGE);
							Buffer.BlockCopy(l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName,  0,l_objNSECOMFAOTouchlineScrip.m_btInstrument,		0,constMAXLENGTH_INSTRUMENT_MESSAGE);
						}
						l_objNSECOMFAOTouchlineScrip.m_nMinimumLotQuantity  =   l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_nMinimumLotQuantity;
						l_objNSECOMFAOTouchlineScrip.m_nIssueStartDate		=	l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_nIssueStartDate;
						Buffer.BlockCopy(l_objNSECOMTouchlineScripInfo.m_objTickerPlantScripDetail.m_btCommoditySpecs,0,l_objNSECOMFAOTouchlineScrip.m_btCommoditySpecs,0,constMAXLENGTH_COMMODITY_SPECS);
						
						l_objNSECOMFAOTouchlineScrip.m_nContractType = f_nContractType;
						break;
				}

				CTickerPlantNSECOMFAOTouchline l_objLorvaDexFAOTouchline;
				l_objLorvaDexFAOTouchline = (CTickerPlantNSECOMFAOTouchline)l_objNSECOMFAOTouchlineScrip;

                l_objLorvaDexFAOTouchline.m_nContractType = f_nContractType;
				CGeneralMessage l_objGeneralMessage = l_objLorvaDexFAOTouchline;

				if(f_objGeneralUIWindow!=null)
				{
					if(f_objGeneralUIWindow.GetWindowName() == CfrmArbitrageWatch.GetArbitrageWatchString())
					{
						CfrmArbitrageWatch l_objfrmArbitrageWatch = (CfrmArbitrageWatch) f_objGeneralUIWindow;
						if(-1==l_objfrmArbitrageWatch.ProcessMessage(l_objGeneralMessage,(short)0))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECOMFAOTouchlineScrip()","ProcessMessage() for Arbitrage Watch Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
							return -1;
						}
					}

					if(f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
					{
						CFrmMarketDepth l_objfrmMarketDepth = (CFrmMarketDepth) f_objGeneralUIWindow;
						if(-1==l_objfrmMarketDepth.ProcessMessage(l_objGeneralMessage,(short)0))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECOMFAOTouchlineScrip()","  ProcessMessage() for Market Depth Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
							return -1;
						}
					}
					if(f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
					{
						CfrmMarketWatch l_objfrmMarketWatch = (CfrmMarketWatch) f_objGeneralUIWindow;
						if(-1==l_objfrmMarketWatch.ProcessMessage(l_objGeneralMessage,(short)0))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOTouchlineScrip()","  ProcessMessage() for Market Watch Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
							return -1;
						}
					}
					if(f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
					{
						CFrmGetQuotes l_objfrmGetQuote = (CFrmGetQuotes)f_objGeneralUIWindow;
						if(-1 ==l_objfrmGetQuote.ProcessMessage(l_objGeneralMessage,(short)0))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECOMFAOTouchlineScrip"," ProcessMessage() for Get Quote Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
							return -1;
						}
					}
					if(f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
					{
						CFrmSelectChart l_objfrmChart = (CFrmSelectChart)f_objGeneralUIWindow;
						if(-1==l_objfrmChart.ProcessMessage(l_objGeneralMessage,(short)0))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECOMFAOTouchlineScrip()"," ProcessMessage() for Normal Chart Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
							return -1;
						}
					}

					if(f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
					{
						CFrmPerformanceChart l_objfrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
						if(-1==l_objfrmPerformanceChart.ProcessMessage(l_objGeneralMessage,(short)0))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECOMFAOTouchlineScrip"," ProcessMessage() for Performance Chart Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
							return -1;
						}	
					}

					if(f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
					{				
						CFrmCustomIndexChart l_objfrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
						if(-1 == l_objfrmCustomIndexChart.ProcessMessage(l_objGeneralMessage,(short)0))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECOMFAOTouchlineScrip"," ProcessMessage() for Custom Index Chart Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
							return -1;
						}
					}
		            
					if(f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
					{
						CFrmPivotPointCalculator l_objfrmPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
						if(-1 == l_objfrmPivotPointCalculator.ProcessMessage(l_objGeneralMessage,(short)0))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECOMFAOTouchlineScrip"," ProcessMessage() for Pivot Point Calculator Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
							return -1;	
						}
					}

					if(f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
					{
						CFrmTimeSales l_objfrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
						if(-1 == l_objfrmTimeSales.ProcessMessage(l_objGeneralMessage,(short)0))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECOMFAOTouchlineScrip"," ProcessMessage() for TimeAndSales Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
							return -1;
						}
					}

					if(f_objGeneralUIWindow.GetWindowName() == CFrmOptionCalculator.GetOptionCalculatorString())
					{
						CFrmOptionCalculator l_objfrmOptionCalculator = (CFrmOptionCalculator)f_objGeneralUIWindow;
						if(-1 == l_objfrmOptionCalculator.ProcessMessage(l_objGeneralMessage,(short)0))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECOMFAOTouchlineScrip"," ProcessMessage() for TimeSales Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
							return -1;
						}
					}

					if(l_nResult == constTRUE)
					{
						if(f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
						{
							CFrmScripWatch l_objfrmScripWatch = (CFrmScripWatch)f_objGeneralUIWindow;
							if(-1 ==l_objfrmScripWatch.ProcessMessage(l_objGeneralMessage,(short)0))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECOMFAOTouchlineScrip"," ProcessMessage() for Tick Watch Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
								return -1;
							}
						}
					}
				}
				else
				{
					if(-1 == ProcessOtherWindowMessages(l_objGeneralMessage,(short)0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECOMFAOTouchlineScrip()","  ProcessOtherWindowMessages() Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
						return -1;
					}
				}
				if(-1 ==ProcessNSECOMFAOOpenInterestScrip(f_objGeneralUIWindow,
					f_nFTCode,
					l_btInstrument,
					f_btSymbol,
					f_nExpiryDate,
					f_nStrikePrice, 
					f_btOptionType,
					f_nInstrumentType
					))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECOMFAOTouchlineScrip()","  ProcessOtherWindowMessages() Failed.",(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
					return -1;
				}	 
			}
			
			catch(Exception ex)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSECOMFAOTouchlineScrip()"," Exception: " + ex.Message,(short)ENUM_ERROR_CODE.ERROR_LEVEL_ONE);
			}
            return 0;
		}

	}
}
