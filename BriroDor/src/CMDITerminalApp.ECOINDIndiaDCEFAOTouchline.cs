using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Security.Cryptography;
using TickerPlant_Common;
using TickerPlant_UI;
using VelviNor;
using TickerPlant_Tullett;
using TickerPlant_NSECOM;
using TickerPlant_NSE;
using TickerPlant_NSEL;
using TickerPlant_CCIL;
using TickerPlant_FBIL;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_BSEINX;
using TickerPlant_USE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TorveZo;
using TickerPlant_Insurance;
using TordaVia;
using TickerPlant_NCX;
using TickerPlant_NCDEX;
using TickerPlant_ICEX;
using TickerPlant_LIFFE;
using TickerPlant_GBOT;
using DalvaRix;
using TickerPlant_BFX;
using TickerPlant_NYMEX;
using TickerPlant_ECOIND;
using TickerPlant_SMX;
using TickerPlant_CSE;
using TickerPlant_NMCE;
using TickerPlant_ICE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_DCE;
using TickerPlant_NorviNor;
using TickerPlant_AgriWatch;
using TickerPlant_Global;
using TickerPlant_TPContentsNews;
using NorviNor;
using TickerPlant_DowJonesNews;
using SelveLor;
using TickerPlant_MoneyMarket;
using TickerPlant_LME;
using TickerPlant_MutualFund;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_COMEX;
using TickerPlant_FIMMDA;
using TickerPlant_ACE;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_CMOTSNews;
using TickerPlant_TPContributors;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        // Process BCast Request To Del ECONDay India Touchline Scrip
        // Start
        private short ProcessECOINDIndianDelBCastRequest(ArrayList f_objECOINDIndiaArrayList, short f_nControlBCastType)
        {
            // A null list is logged and rejected. An empty list sends nothing and returns 0.
            if (f_objECOINDIndiaArrayList == null) 
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaDelBCastRequest()", " ProcessECOINDIndiaDelBCastRequest() Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                return -1;
            }
            // Without the touchline privilege nothing is sent, and the method still returns 0.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CGlobalVariables.ECOIND, (short)LORVADEX_INSTRUMENT_TYPE_ENUM.REGULAR_TOUCHLINE_ENUM) == (short)USER_PERMISSION_ENUM.USER_AFFIRMATIVE)
            {
                tagInfoFeedECONDayIndiaCntrlBCastReqMsg l_objECOINDIndiaMessage = new tagInfoFeedECONDayIndiaCntrlBCastReqMsg();
                //Conversion is done for each message
                int l_nIndex = 0, l_nArrListSize = 0;
                int l_nInnerIndex = 0;
                l_nArrListSize = f_objECOINDIndiaArrayList.Count;
                short l_nMultipleInstCnt = 0;
                for (l_nIndex = 0; l_nIndex < l_nArrListSize; l_nIndex++)
                {
                    char[] l_chDelimiter = new char[] { '|' };
                    string l_strData, l_strRecord;
                    // l_nInnerIndex moves in step with l_nIndex, so each list item is read exactly
                    // once.
                    l_strRecord = f_objECOINDIndiaArrayList[l_nInnerIndex].ToString();
                    l_strData = l_strRecord;
                    //split on Delimiter char
                    string[] l_arrSplitData = l_strData.Split(l_chDelimiter);
                    // This processed count is compared with m_nBCastTotalItemsToBeProcess to
                    // decide whether the throttle pause below is still needed.
                    m_nBCastProcessedItems++;

                    // A fresh header and a fresh 50-slot array are built only at the start of each
                    // batch. The counter is reset to 0 after every flush, so slots from the
                    // previous packet are never reused.
                    if (l_nMultipleInstCnt == 0)
                    {
                        l_objECOINDIndiaMessage.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                        l_objECOINDIndiaMessage.InfoFeedMsgHeader.InstrumentType = (short)LORVADEX_INSTRUMENT_TYPE_ENUM.REGULAR_TOUCHLINE_ENUM;
                        l_objECOINDIndiaMessage.InfoFeedMsgHeader.SegmentId = CGlobalVariables.ECOIND;
                        // 10239 is the message code this request is sent with.
                        l_objECOINDIndiaMessage.InfoFeedMsgHeader.MsgCode = 10239;
                        l_objECOINDIndiaMessage.ECONDayProfileReq = new tagInfoFeedECONDayIndiaProfileReq[50];
                    }
                    if (f_nControlBCastType == (short)BCAST_REQUEST_TYPE_ENUM.BCAST_UNSUBSCRIBE_AND_DELETE || f_nControlBCastType == (short)BCAST_REQUEST_TYPE_ENUM.MULTIPLE_INSTANCES_BCAST_REMOVE)
                    {
                        // For these two request types, when the monitor reports that this record
                        // is the last instance of a fixed broadcast, the market-watch broadcast
                        // count is lowered by one. This happens whether or not a delete record is
                        // added below.
                        if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_strRecord))
                            m_nBCastSentForMarketWatch--;
                    }

                    short l_nDeleteTouchlineScrip;
                    l_nDeleteTouchlineScrip = 0;
                    if (f_nControlBCastType == (short)BCAST_REQUEST_TYPE_ENUM.BCAST_UNSUBSCRIBE_AND_DELETE || f_nControlBCastType == (short)BCAST_REQUEST_TYPE_ENUM.BCAST_FIXED_INSTANCE_UNSEND)
                    {
                        // If MD add has not been sent, the monitor decides whether the scrip can
                        // be deleted and reports it through l_nDeleteTouchlineScrip. If it has
                        // been sent, the scrip is queued for deletion directly, without asking the
                        // monitor.
                        if(!m_objControlBCastMonitor.m_bIsMDAddSent)//if MD add has not been sent for this security for each index update
                        {
                            // A monitor failure aborts the whole request. Packets already flushed
                            // stay sent, but records gathered for the current batch are dropped.
                            if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_strRecord, f_nControlBCastType, ref l_nDeleteTouchlineScrip))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                                return -1;
                            }
                        }
                        else
                        {                            
                            // Each record is expected to be '|' separated, with the FT code in
                            // field 2 and the symbol in field 3, so at least four fields are
                            // needed. The symbol must be at most 33 ASCII bytes, or BlockCopy
                            // throws.
                            byte[] l_btSymbol = Encoding.ASCII.GetBytes(l_arrSplitData[3]);
                            l_objECOINDIndiaMessage.ECONDayProfileReq[l_nMultipleInstCnt].Symbol = new byte[33];
                            System.Buffer.BlockCopy(l_btSymbol, 0, l_objECOINDIndiaMessage.ECONDayProfileReq[l_nMultipleInstCnt].Symbol, 0, l_btSymbol.Length);
                            l_objECOINDIndiaMessage.ECONDayProfileReq[l_nMultipleInstCnt].FTCode = Convert.ToInt32(l_arrSplitData[2]);
                            // The local touchline record is removed at the same moment the delete
                            // entry is queued. This happens before the packet is actually sent.
                            m_objECOINDDataInfo.DeleteECOINDIndiaTouchlineRecord(Convert.ToInt32(l_arrSplitData[2]), Encoding.ASCII.GetBytes(l_arrSplitData[3]));

                            l_nMultipleInstCnt++;
                            m_nBCastSentItems++;
                        }
                    }
                    // The monitor sets this flag to 1 only when it allows the scrip to be deleted.
                    // The flag starts at 0 for every record, so in the MD-add path this block
                    // never runs.
                    if (l_nDeleteTouchlineScrip == 1)
                    {
                        //Send to delete the scrip command to the client
                        byte[] l_btSymbol = Encoding.ASCII.GetBytes(l_arrSplitData[3]);
                        l_objECOINDIndiaMessage.ECONDayProfileReq[l_nMultipleInstCnt].Symbol = new byte[33];
                        System.Buffer.BlockCopy(l_btSymbol, 0, l_objECOINDIndiaMessage.ECONDayProfileReq[l_nMultipleInstCnt].Symbol, 0, l_btSymbol.Length);
                        l_objECOINDIndiaMessage.ECONDayProfileReq[l_nMultipleInstCnt].FTCode = Convert.ToInt32(l_arrSplitData[2]);
                        m_objECOINDDataInfo.DeleteECOINDIndiaTouchlineRecord(Convert.ToInt32(l_arrSplitData[2]), Encoding.ASCII.GetBytes(l_arrSplitData[3]));

                        l_nMultipleInstCnt++;
                        m_nBCastSentItems++;
                    }

                    l_nInnerIndex++;
                    // A packet is flushed when 20 records have collected or the last list item has
                    // been read. This keeps the batch well inside the 50 slots allocated, and
                    // makes sure a partial last batch is still sent.
                    if (l_nMultipleInstCnt >= 20 || l_nInnerIndex >= l_nArrListSize)
                    {
                        //Send the accumulated data as a packet
                        if (l_nMultipleInstCnt > 0)
                        {
                            l_objECOINDIndiaMessage.NoOfRecords = (int)l_nMultipleInstCnt;
                            //message length
                            l_objECOINDIndiaMessage.InfoFeedMsgHeader.MsgLength = (short)(Marshal.SizeOf(typeof(tagInfoFeedECONDayIndiaCntrlBCastReqMsg)) - (50 * Marshal.SizeOf(typeof(tagInfoFeedECONDayIndiaProfileReq))) + (l_objECOINDIndiaMessage.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedECONDayIndiaProfileReq))));

                            byte[] l_btNetworkMessageArray = new byte[l_objECOINDIndiaMessage.InfoFeedMsgHeader.MsgLength];
                            // A conversion or send failure returns -1 straight away. The rest of
                            // the list is left unprocessed.
                            if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objECOINDIndiaMessage, ref l_btNetworkMessageArray))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaDelBCastRequest()", "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                                return -1;
                            }
                            // When the connection is not open, the send is skipped and not treated
                            // as an error. The batch is silently discarded, but the local records
                            // have already been deleted.
                            if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(100, l_btNetworkMessageArray, l_btNetworkMessageArray.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaDelBCastRequest:SendMessageToCommCliInterface()", "SendMessageToClientInterface failed <ProcessECOINDIndiaDelBCastRequest>", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                                return -1;
                            }
                        }
                        // The counter is reset even when nothing was flushed, so the next record
                        // starts a new batch.
                        l_nMultipleInstCnt = 0;
                    }
                    
                    //this to avoid sending more number of packets at little duration thus termianl will loose some messages
                    if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                    {
                        Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }
            }
            return 0;
        }
        // End

        // Check And PreProcess ECOND Indian Scrip And Indicator Touchline For Market Depth, Market Watch, Performance and  Normal Chart.
        // Start
        public short ProcessECOINDIndiaTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btSymbol)
        {
            // Without the ECOIND touchline privilege no window is updated, and the method returns
            // 0 as a success.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CGlobalVariables.ECOIND, (short)LORVADEX_INSTRUMENT_TYPE_ENUM.REGULAR_TOUCHLINE_ENUM) == (short)USER_PERMISSION_ENUM.USER_AFFIRMATIVE)
            {
                CGeneralMessage l_objGeneralMessage = null;

                CTickerPlantECONDayIndianScripInfo l_objECOINDIndiaScripInfo = new CTickerPlantECONDayIndianScripInfo();
                // The scrip info must exist. Without it no touchline can be built and the call
                // fails.
                if (-1 == m_objECOINDDataInfo.GetECOINDIndiaScripInfo(f_nFTCode, f_btSymbol, ref l_objECOINDIndiaScripInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaTouchlineScrip()", " GetECOINDIndiaScripInfo() Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                    return -1;
                }

                CTickerPlantECONDayIndianTouchline l_objLorvaDexECOINDTouchline = new CTickerPlantECONDayIndianTouchline();

                // A stored touchline is reused when one exists. Only when none is found is it
                // seeded with header, FT code, period and frequency taken from the scrip info, and
                // the message code is set to LORVADEX_NEW_SCRIP.
                if (-1 == m_objECOINDDataInfo.GetECOINDIndiaTouchlineRecord(f_nFTCode, f_btSymbol, l_objLorvaDexECOINDTouchline))
                {
                    //will be filled with some default tick details
                    //and added to the touchline collection object

                    l_objLorvaDexECOINDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = l_objECOINDIndiaScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                    l_objLorvaDexECOINDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objECOINDIndiaScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                    l_objLorvaDexECOINDTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = CGlobalVariables.LORVADEX_NEW_SCRIP;
                    l_objLorvaDexECOINDTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = l_objECOINDIndiaScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                    l_objLorvaDexECOINDTouchline.m_nFTCode = l_objECOINDIndiaScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nFTCode;
                    System.Buffer.BlockCopy(l_objECOINDIndiaScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorPeriodName, 0, l_objLorvaDexECOINDTouchline.m_btIndicatorPeriodName, 0, 31);
                    System.Buffer.BlockCopy(l_objECOINDIndiaScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorFrequencyName, 0, l_objLorvaDexECOINDTouchline.m_btIndicatorFrequencyName, 0, 51);
                }
                // The fields from here down are refreshed from scrip info every time, including
                // for a touchline that already existed. The byte counts 33, 65, 129 and so on must
                // match the buffer sizes on both sides, or BlockCopy throws.
                l_objLorvaDexECOINDTouchline.m_nIndicatorCode = l_objECOINDIndiaScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nIndicatorCode;
                l_objLorvaDexECOINDTouchline.m_nWeight = l_objECOINDIndiaScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nWeight;
                l_objLorvaDexECOINDTouchline.m_nIndicatorDate = l_objECOINDIndiaScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nIndicatorDate;
                System.Buffer.BlockCopy(l_objECOINDIndiaScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btSymbol, 0, l_objLorvaDexECOINDTouchline.m_btSymbol, 0, 33);
                System.Buffer.BlockCopy(l_objECOINDIndiaScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btSymbolDescription, 0, l_objLorvaDexECOINDTouchline.m_btSymbolDescription, 0, 65);
                System.Buffer.BlockCopy(l_objECOINDIndiaScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btParentSymbol, 0, l_objLorvaDexECOINDTouchline.m_btParentSymbol, 0, 65);
                System.Buffer.BlockCopy(l_objECOINDIndiaScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btParentSymbolDescription, 0, l_objLorvaDexECOINDTouchline.m_btParentSymbolDescription, 0, 129);
                System.Buffer.BlockCopy(l_objECOINDIndiaScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorShortName, 0, l_objLorvaDexECOINDTouchline.m_btIndicatorShortName, 0, 21);
                System.Buffer.BlockCopy(l_objECOINDIndiaScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorLongName, 0, l_objLorvaDexECOINDTouchline.m_btIndicatorLongName, 0, 101);
                System.Buffer.BlockCopy(l_objECOINDIndiaScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorLocation, 0, l_objLorvaDexECOINDTouchline.m_btIndicatorLocation, 0, 26);
                System.Buffer.BlockCopy(l_objECOINDIndiaScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorCurrencySymbol, 0, l_objLorvaDexECOINDTouchline.m_btIndicatorCurrencySymbol, 0, 6);
                System.Buffer.BlockCopy(l_objECOINDIndiaScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btFootNotes, 0, l_objLorvaDexECOINDTouchline.m_btFootNotes, 0, 201);
                System.Buffer.BlockCopy(l_objECOINDIndiaScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btSource, 0, l_objLorvaDexECOINDTouchline.m_btSource, 0, 51);
                l_objGeneralMessage = l_objLorvaDexECOINDTouchline;

                // With a window given, only that window is updated, chosen by its window name. A
                // name that matches none of these types updates nothing and still returns 0.
                if (null != f_objGeneralUIWindow)
                {
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                    {
                        //passed window pointer is not a null one and hence need to update that window only
                        //call the window function to process the message if these windows are not given as the null this part of the processing can be skipped
                        CFrmMarketDepth l_objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                        if (-1 == l_objFrmMarketDepth.ProcessMessage(l_objGeneralMessage, CGlobalVariables.LORVADEX_NEW_SCRIP))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                    {
                        //passed window pointer is not a null one and hence need to update that window only
                        //call the window function to process the message if these windows are not given as the null this part of the processing can be skipped
                        CfrmMarketWatch l_objFrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                        if (-1 == l_objFrmMarketWatch.ProcessMessage(l_objGeneralMessage, CGlobalVariables.LORVADEX_NEW_SCRIP))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                    {
                        //passed window pointer is not a null one and hence need to update that window only
                        //call the window function to process the message if these windows are not given as the null this part of the processing can be skipped
                        CFrmGetQuotes l_objFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                        if (-1 == l_objFrmGetQuotes.ProcessMessage(l_objGeneralMessage, CGlobalVariables.LORVADEX_NEW_SCRIP))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaTouchlineScrip()", "ProcessMessage() for Get Quote Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                    {
                        //passed window pointer is not a null one and hence need to update that window only
                        //call the window function to process the message if these windows are not given as the null this part of the processing can be skipped
                        CFrmSelectChart l_objFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;

                        if (-1 == l_objFrmSelectChart.ProcessMessage(l_objGeneralMessage, CGlobalVariables.LORVADEX_NEW_SCRIP))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                    {
                        //passed window pointer is not a null one and hence need to update that window only
                        //call the window function to process the message if these windows are not given as the null this part of the processing can be skipped
                        CFrmPerformanceChart l_objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                        if (-1 == l_objFrmPerformanceChart.ProcessMessage(l_objGeneralMessage, CGlobalVariables.LORVADEX_NEW_SCRIP))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                    {
                        //passed window pointer is not a null one and hence need to update that window only
                        //call the window function to process the message if these windows are not given as the null this part of the processing can be skipped
                        CFrmTimeSales l_objFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                        if (-1 == l_objFrmTimeSales.ProcessMessage(l_objGeneralMessage, CGlobalVariables.LORVADEX_NEW_SCRIP))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaTouchlineScrip", " ProcessMessage() for TimeSales Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                    {
                        //passed window pointer is not a null one and hence need to update that window only
                        //call the window function to process the message if these windows are not given as the null this part of the processing can be skipped
                        CFrmPivotPointCalculator l_objFrmPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                        if (-1 == l_objFrmPivotPointCalculator.ProcessMessage(l_objGeneralMessage, CGlobalVariables.LORVADEX_NEW_SCRIP))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                            return -1;
                        }
                    }
                }
                else//handle only other windows info broadcasting here since for the rest of the windows these messages are sent from the processing of CTerminalEventHandler::ProcessFullBroadcastMessageToClient()
                {
                    // With no window given, only the other windows are fed here. The rest receive
                    // these messages through ProcessFullBroadcastMessageToClient.
                    if (-1 == ProcessOtherWindowMessages(l_objGeneralMessage, CGlobalVariables.LORVADEX_NEW_SCRIP))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDIndiaTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                        return -1;
                    }
                }
            }
            return 0;
        }
        // End

        // Check And PreProcess DCE FAO Scrip And Touchline For Market Watch, Performance and  Normal Chart.
        // Start
        public short ProcessDCEFAOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btExchangeSymbol, int f_nContractType)
        {
            // Without the DCEFAO touchline privilege nothing is done, and the method returns 0.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CGlobalVariables.DCEFAO, (short)LORVADEX_INSTRUMENT_TYPE_ENUM.REGULAR_TOUCHLINE_ENUM) == (short)USER_PERMISSION_ENUM.USER_AFFIRMATIVE)
            {
                int l_nContractExpiry = 0;
                //need not be retreived segment and instrument type for getting touchline from m_objDCEFAODataInfo object since touchline object will store the two value information

                CTickerPlantDCEScripInfo l_objLorvaDexDCEScripInfo = new CTickerPlantDCEScripInfo();
                if (-1 == m_objDCEDataInfo.GetDCEFAOScripInfo(f_nFTCode, f_btExchangeSymbol, l_objLorvaDexDCEScripInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDCEFAOTouchlineScrip()", "GetDCEFAOScripInfo() Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                    return -1;
                }

                l_nContractExpiry = l_objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate;
                // An expiry of 0 skips the expiry check entirely.
                if (l_nContractExpiry != 0)
                {
                    short l_nExpired = (short)EXPIRY_DATE_VS_IST.GREATER;
                    if (-1 == CCommonFunctions.CheckForExpiry(CGlobalVariables.DCEFAO, m_nTimeStamp, l_nContractExpiry, ref l_nExpired))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDCEFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                        return -1;
                    }
                    // Only a contract whose expiry is still ahead of the timestamp is processed.
                    // Expired or same-day contracts return 0 without any window being told.
                    if (l_nExpired != (short)EXPIRY_DATE_VS_IST.GREATER)
                        return 0;
                }
                CTickerPlantDCETouchline l_objLorvaDexDCETouchline = new CTickerPlantDCETouchline();
                // If a touchline is stored it is kept, and its header, expiry, exchange symbol and
                // option type are not overwritten. A new touchline is seeded from the scrip info
                // instead.
                if (-1 == m_objDCEDataInfo.GetDCEFAOTouchlineInfo(f_nFTCode, f_btExchangeSymbol, l_objLorvaDexDCETouchline))
                {
                    //will be filled with some default tick details
                    //and added to the touchline collection object
                    l_objLorvaDexDCETouchline.m_objTickerPlantMsgHeader.m_nSegmentId = l_objLorvaDexDCEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                    l_objLorvaDexDCETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objLorvaDexDCEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                    l_objLorvaDexDCETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = CGlobalVariables.LORVADEX_NEW_SCRIP;
                    l_objLorvaDexDCETouchline.m_objTickerPlantMsgHeader.m_nMsgLength = l_objLorvaDexDCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                    l_objLorvaDexDCETouchline.m_nFTCode = l_objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nFTCode;
                    l_objLorvaDexDCETouchline.m_nSessionIndicator = l_objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator;
                    l_objLorvaDexDCETouchline.m_nContractExpiry = l_objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate;
                    // This copy is sized by the touchline's own exchange-symbol buffer, so the
                    // scrip-info buffer must be at least that long.
                    System.Buffer.BlockCopy(l_objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol, 0, l_objLorvaDexDCETouchline.m_btExchangeSymbol, 0, l_objLorvaDexDCETouchline.m_btExchangeSymbol.Length);
                    System.Buffer.BlockCopy(l_objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType, 0, l_objLorvaDexDCETouchline.m_btOptionType, 0, 3);
                }
                // The contract type always comes from the caller, never from the scrip info.
                l_objLorvaDexDCETouchline.m_nContractType = f_nContractType;
                // These fixed lengths must not exceed either side's buffer.
                System.Buffer.BlockCopy(l_objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol, 0, l_objLorvaDexDCETouchline.m_btSymbol, 0, 21);
                System.Buffer.BlockCopy(l_objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btDescription, 0, l_objLorvaDexDCETouchline.m_btDescription, 0, 101);
                System.Buffer.BlockCopy(l_objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btTradingUnit, 0, l_objLorvaDexDCETouchline.m_btTradingUnit, 0, 21);
                System.Buffer.BlockCopy(l_objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btPriceQuote, 0, l_objLorvaDexDCETouchline.m_btPriceQuote, 0, 11);
                System.Buffer.BlockCopy(l_objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btTickSize, 0, l_objLorvaDexDCETouchline.m_btTickSize, 0, 11);
                // Precision, strike price and multiplier are refreshed on every call, even for a
                // touchline that already existed.
                l_objLorvaDexDCETouchline.m_nTPPrecision = l_objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nTPPrecision;
                l_objLorvaDexDCETouchline.m_nStrikePrice = l_objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice;
                l_objLorvaDexDCETouchline.m_nStrikePriceMultiplier = l_objLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier;

                CGeneralMessage l_objGeneralMessage = l_objLorvaDexDCETouchline;

                if (null != f_objGeneralUIWindow)
                {
                    if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                    {
                        //passed window pointer is not a null one and hence need to update that window only
                        //call the window function to process the message if these windows are not given as the null this part of the processing can be skipped
                        CfrmMarketWatch l_objFrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                        if (-1 == l_objFrmMarketWatch.ProcessMessage(l_objGeneralMessage, CGlobalVariables.LORVADEX_NEW_SCRIP))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDCEFAOTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                    {
                        //passed window pointer is not a null one and hence need to update that window only
                        //call the window function to process the message if these windows are not given as the null this part of the processing can be skipped
                        CFrmGetQuotes l_objFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                        if (-1 == l_objFrmGetQuotes.ProcessMessage(l_objGeneralMessage, CGlobalVariables.LORVADEX_NEW_SCRIP))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDCEFAOTouchlineScrip()", "ProcessMessage() for Get Quote Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                    {
                        //passed window pointer is not a null one and hence need to update that window only
                        //call the window function to process the message if these windows are not given as the null this part of the processing can be skipped
                        CFrmSelectChart l_objFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;

                        if (-1 == l_objFrmSelectChart.ProcessMessage(l_objGeneralMessage, CGlobalVariables.LORVADEX_NEW_SCRIP))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDCEFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                            return -1;
                        }
                    }


                    if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                    {
                        //passed window pointer is not a null one and hence need to update that window only
                        //call the window function to process the message if these windows are not given as the null this part of the processing can be skipped
                        CFrmPerformanceChart l_objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                        if (-1 == l_objFrmPerformanceChart.ProcessMessage(l_objGeneralMessage, CGlobalVariables.LORVADEX_NEW_SCRIP))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDCEFAOTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                    {
                        //passed window pointer is not a null one and hence need to update that window only
                        //call the window function to process the message if these windows are not given as the null this part of the processing can be skipped
                        CFrmCustomIndexChart l_objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                        if (-1 == l_objFrmCustomIndexChart.ProcessMessage(l_objGeneralMessage, CGlobalVariables.LORVADEX_NEW_SCRIP))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDCEFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                            return -1;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmParityCalculator.GetParityCalculatorString())
                    {
                        //passed window pointer is not a null one and hence need to update that window only
                        //call the window function to process the message if these windows are not given as the null this part of the processing can be skipped
                        CFrmParityCalculator l_objFrmParityCalculator = (CFrmParityCalculator)f_objGeneralUIWindow;
                        // The parity calculator takes the message without a message code, unlike
                        // the other windows.
                        if (-1 == l_objFrmParityCalculator.ProcessMessage(l_objGeneralMessage))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDCEFAOTouchlineScrip()", " ProcessMessage() for Parity Calculator Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                            return -1;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                    {
                        //passed window pointer is not a null one and hence need to update that window only
                        //call the window function to process the message if these windows are not given as the null this part of the processing can be skipped
                        CFrmPivotPointCalculator l_objFrmPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                        if (-1 == l_objFrmPivotPointCalculator.ProcessMessage(l_objGeneralMessage, CGlobalVariables.LORVADEX_NEW_SCRIP))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                    {
                        //passed window pointer is not a null one and hence need to update that window only
                        //call the window function to process the message if these windows are not given as the null this part of the processing can be skipped
                        CFrmTimeSales l_objFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                        if (-1 == l_objFrmTimeSales.ProcessMessage(l_objGeneralMessage, CGlobalVariables.LORVADEX_NEW_SCRIP))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDCEFAOTouchlineScrip", " ProcessMessage() for TimeNSelles Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                            return -1;
                        }
                    }
                }
                else//handle only other windows info broadcasting here since for the rest of the windows these messages are sent from the processing of CTerminalEventHandler::ProcessFullBroadcastMessageToClient()
                {
                    // With no window given, only the other windows are fed here. The rest are
                    // served by the full broadcast path.
                    if (-1 == ProcessOtherWindowMessages(l_objGeneralMessage, CGlobalVariables.LORVADEX_NEW_SCRIP))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDCEFAOTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", CErrorLog.LOG_IMPACT_LEVEL_MINOR);
                        return -1;
                    }
                }
            }
            return 0;
        }
        // End
	}
}
