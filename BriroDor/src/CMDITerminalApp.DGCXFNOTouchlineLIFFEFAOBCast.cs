/*
 * Builds DGCX FNO touchline messages and routes them to UI windows, and batches LIFFE FAO control
 * broadcast add and delete requests to the CommCli connection. ProcessDGCXFNOTouchlineScrip checks
 * privilege and expiry, then merges the stored touchline record (or a header built from scrip
 * info) with fresh scrip details. It hands the result to the one window passed in, or to
 * ProcessOtherWindowMessages when none is given. ProcessLIFFEFAOCntrlBCast and
 * ProcessLIFFEFAODelBCastRequest register or remove keys in m_objControlBCastMonitor and pack up
 * to 20 records per network message. They call each other for type 3 replacements and share the
 * m_nBCast* counters, which drive a 100 ms pause after every 20 sent items.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Threading;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TorveZo;
using TordaVia;
using TickerPlant_CCIL;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using NorviNor;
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
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using VelviNor;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
	/// <summary>
	/// Summary description for CMDITerminalApp.
	/// </summary>
	public partial class CMDITerminalApp : System.Windows.Forms.Form        
	{
        /// <summary>
        /// Returns 0 when the message was handed on, or when the user lacks DGCX FNO privilege.
        /// Returns -1 when the scrip lookup, the expiry check or a window's processing fails. A
        /// null window sends the message down the general path instead of to one form.
        /// </summary>
        private short ProcessDGCXFNOTouchlineScrip( IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btUniqueIdentifier,byte[] f_btSymbol, int f_nContractType)
        {
            // TO START DGCX DATA PROCESSING
            if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( RMDTCPConstants.DGCX_SEGMENT_ID,RMDTCPConstants.FNO_INST_TYPE)==0)
            {
                // Without the segment privilege nothing is looked up or sent, and the caller sees
                // the same 0 as a success.
                return 0;
            }

            // TO GET SCRIPINFO TO PROCESS TOUCHLINE MESG
            int nExpiryDate=0;
            // Both objects are created new on each call, so no state carries over between scrips.
            // The touchline is filled either from the stored record or from the scrip info below.
            CTickerPlantDGCXFNOScripInfo objTickerPlantDGCXFNOScripInfo = new CTickerPlantDGCXFNOScripInfo();
            CTickerPlantDGCXFNOTouchline objTickerPlantDGCXFNOTouchline = new CTickerPlantDGCXFNOTouchline();
                        
            // The scrip info supplies the expiry date, the header fields and all descriptive bytes
            // used below. Without it nothing is forwarded.
            if( -1 == m_objDGCXDataInfo.GetDGCXFNOScripInfo(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, objTickerPlantDGCXFNOScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFNOTouchlineScrip()",
                    " GetDGCXFNOScripInfo() Failed.", LOG_LEVEL_1);
                return -1;
            }

            // An expiry date of 0 means the scrip has none, and the expiry check is skipped
            // entirely.
            nExpiryDate=(int)objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate;
            // nResult starts at 1 so that a scrip without an expiry date counts as still valid
            // further down.
            short nResult = 1;
            if(nExpiryDate!=0)
            {
                // CheckForExpiry returns its verdict through ref nResult. A -1 return means the
                // check itself failed, which is separate from the verdict.
                if( -1 == CCommonFunctions.CheckForExpiry(RMDTCPConstants.DGCX_SEGMENT_ID, m_nTimeStamp,
                    nExpiryDate, ref nResult))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFNOTouchlineScrip()",
                        "CCommonFunctions.CheckForExpiry() Failed.", LOG_LEVEL_1);
                    return -1;
                }                
                // Any verdict other than 1 stops processing. An expired contract is reported with
                // the same -1 and log text as a failed check.
                if(nResult!=1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDGCXFNOTouchlineScrip()",
                        "CCommonFunctions.CheckForExpiry() Failed.", LOG_LEVEL_1);
                    return -1;
                }
            }

            ////Get Touchline Data from RealTmTouchlineInfo
            if ( -1 == m_objDGCXDataInfo.GetDGCXFNOTouchlineRecord(f_nFTCode, f_btUniqueIdentifier, f_btSymbol, objTickerPlantDGCXFNOTouchline ) )
            {
                //Set Message Code and Message Header
                objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId       = objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                // No stored record was found, so the header's segment, instrument type and length
                // are taken from the scrip info header. Only the message code is set, to the DGCX
                // FNO price code that windows match on.
                objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType  = objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode         = TickerPlant_Common.RMDTCPConstants.TM_DGCX_FNO_PRICE;
                objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength       = objTickerPlantDGCXFNOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                //Copy additional data
                objTickerPlantDGCXFNOTouchline.m_nStrikePriceMultiplier                     = objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePriceMultiplier ;
                // These identity fields (FT code, unique identifier, option type, expiry and lot)
                // are written only when no stored record existed. A found record is assumed to
                // already carry them.
                objTickerPlantDGCXFNOTouchline.m_nFTCode                          = objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode;
                // A fixed 65-byte copy. Buffer.BlockCopy throws ArgumentException if either
                // identifier array is shorter than 65 bytes.
                Buffer.BlockCopy( objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, 0, objTickerPlantDGCXFNOTouchline.m_btUniqueIdentifier , 0, 65);
                Buffer.BlockCopy( objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType, 0, objTickerPlantDGCXFNOTouchline.m_btOptionType , 0, 3);
                objTickerPlantDGCXFNOTouchline.m_nExpiryDate = objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate;
                // The touchline's market lot is filled from the scrip's tradable lot field.
                objTickerPlantDGCXFNOTouchline.m_nMarketLot= objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nTradableLot;
            }

            //If the record already exists, Get only the Additional Data from Scrip File and Copy them to touchline
            Buffer.BlockCopy( objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDescription,   0, objTickerPlantDGCXFNOTouchline.m_btDescription,  0, RMDTCPConstants.MAX_FNO_SCRIP_DESC_LEN+1); 
            // These copies, together with the description copy above, run on every call whether or
            // not a stored record was found, so descriptive fields always come from the current
            // scrip info. Symbol and display symbol are fixed 33-byte copies.
            Buffer.BlockCopy( objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol,        0, objTickerPlantDGCXFNOTouchline.m_btSymbol,         0, 33);
            Buffer.BlockCopy( objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol,  0, objTickerPlantDGCXFNOTouchline.m_btDisplaySymbol,   0, 33);
            // The scrip's commodity group bytes go into the touchline's underlying group field,
            // sized by the DGCX underlying name length plus one.
            Buffer.BlockCopy( objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup,0, objTickerPlantDGCXFNOTouchline.m_btUnderlyingGroup,  0, RMDTCPConstants.MAX_DGCX_UNDERLYING_NAME_LEN+1);
            Buffer.BlockCopy( objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btInstrument,    0, objTickerPlantDGCXFNOTouchline.m_btInstrument,     0, RMDTCPConstants.MAX_INSTRUMENT_LEN+1);
            // The strike price is refreshed from scrip info each time, alongside the descriptive
            // fields.
            objTickerPlantDGCXFNOTouchline.m_nStrikePrice   = objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice;

            //Update Contract Type in Touchline Based on Parameter Passed
            objTickerPlantDGCXFNOTouchline.m_nContractType  = (int)f_nContractType;

            // The touchline is passed as a CGeneralMessage, so the same object reaches whichever
            // window or handler takes it.
            CGeneralMessage objGeneralMsg;
            objGeneralMsg = objTickerPlantDGCXFNOTouchline;

            ////Pass the Message to Corresponding UI Window
            if( f_objGeneralUIWindow!=null)
			{
                //Check For MarketDepth Window
                if( f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString() )
                {
                    // The window is cast only after its name matches the form's string, so the
                    // cast depends on that match. Every ProcessMessage call below gets the same
                    // message with 0 as its second argument.
                    CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth) f_objGeneralUIWindow;
                    // A window failure returns -1 at once, and the checks after it are not
                    // reached.
                    if(-1==objFrmMarketDepth.ProcessMessage( objGeneralMsg, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                            "ProcessDGCXFNOTouchlineScrip()",
                            " ProcessMessage() for Market Depth Failed.", LOG_LEVEL_1);
                        return -1;
                    }
                }
                
                //Check For MarketWatch Window
                if( f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    // Each window type is tested with its own if, not an else-if chain. A window
                    // whose name matches several strings would be sent the message once per match.
                    CfrmMarketWatch objFrmMarketWatch = (CfrmMarketWatch) f_objGeneralUIWindow;

                    if(-1==objFrmMarketWatch.ProcessMessage( objGeneralMsg, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                            "ProcessDGCXFNOTouchlineScrip()",
                            " ProcessMessage() for Market Watch Failed.", LOG_LEVEL_1);
                        return -1;
                    }
                }

                //Check For GetQuotes Window
                if( f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objFrmGetQuotes = (CFrmGetQuotes) f_objGeneralUIWindow;

                    // The Get Quote form receives the same merged touchline as the other windows.
                    if(-1==objFrmGetQuotes.ProcessMessage( objGeneralMsg, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                            "ProcessDGCXFNOTouchlineScrip", " ProcessMessage() for Get Quote Failed.", LOG_LEVEL_1);
                        return -1;
                    }
                }

                //Check For NormalChart Window
                if( f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString() )
                {
                    // The normal chart form gets the touchline through the same ProcessMessage
                    // call.
                    CFrmSelectChart objFrmSelectChart = (CFrmSelectChart) f_objGeneralUIWindow;
                    if(-1==objFrmSelectChart.ProcessMessage( objGeneralMsg, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                            "ProcessDGCXFNOTouchlineScrip()",
                            " ProcessMessage() for Normal Chart Failed.", LOG_LEVEL_1);
                        return -1;
                    }
                }

                //Check For PerformanceChart Window
                if( f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString() )
                {
                    // The performance chart form is also handled through the same name check.
                    CFrmPerformanceChart objFrmPerformanceChart = (CFrmPerformanceChart) f_objGeneralUIWindow;
                    if(-1==objFrmPerformanceChart.ProcessMessage( objGeneralMsg, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                            "ProcessDGCXFNOTouchlineScrip()",
                            " ProcessMessage() for Performance Chart Failed.", LOG_LEVEL_1);
                        return -1;
                    }
                }

                //Check For TimeSales Window
                if( f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    // The time and sales form is matched by its own string, like the others.
                    CFrmTimeSales objFrmTimeSales = ( CFrmTimeSales ) f_objGeneralUIWindow;

                    if(-1==objFrmTimeSales.ProcessMessage( objGeneralMsg, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                            "ProcessDGCXFNOTouchlineScrip()",
                            " ProcessMessage() for TimeNSales Failed.", LOG_LEVEL_1);
                        return -1;
                    }
                }

                //Check For CFrmPivotPointCalculator Window
                if( f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    // The pivot point calculator form takes the message the same way.
                    CFrmPivotPointCalculator objFrmPivotPointCalculator = ( CFrmPivotPointCalculator ) f_objGeneralUIWindow;
                    if(-1==objFrmPivotPointCalculator.ProcessMessage( objGeneralMsg, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                            "ProcessDGCXFAOTouchlineScrip",
                            " ProcessMessage() for Pivot Point Calculator Failed.", LOG_LEVEL_1);
                        return -1;
                    }
                }
                
                //Check For TickWatch Window
                if( nResult==1)
                {
                    // Every path that reaches here has nResult equal to 1, because a non-1 expiry
                    // verdict already returned. So the tick watch check runs whenever a window is
                    // given.
                    if( f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
                    {
                        CFrmScripWatch objFrmScripWatch = (CFrmScripWatch) f_objGeneralUIWindow;
                    
                        if(-1==objFrmScripWatch.ProcessMessage( objGeneralMsg, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                "ProceMCXSEFAOTouchlineScrip",
                                " ProcessMessage() for Tick Watch Failed.", LOG_LEVEL_1);
                            return -1;
                        }
                    }
                }
            }
            else
            {
                //For other windows and processes
                if( -1== ProcessOtherWindowMessages( objGeneralMsg, 0))
                {
                    // With no target window, the message goes through ProcessOtherWindowMessages,
                    // and a failure there is returned as -1.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                        "ProcessDGCXFNOTouchlineScrip()",
                        "ProcessOtherWindowMessages() Failed.", LOG_LEVEL_1);
                    return -1;
                }
            }
            
            // 0 is also returned when a window is given but its name matches none of the strings
            // above. In that case the message is not delivered anywhere.
            return 0;
        }


        #region LIFFE FAO CONTROL BCAST REQUEST
        /// <summary>
        /// This Method Consolidates the Profile of LIFFEFAO Scrip Info.
        /// and Sends LIFFEFAO Control Broadcast Request to Server
        /// </summary>
        /// <param name="f_objArrayListLIFFEFAOTouchlineProfileData">Arraylist Containg LIFFEFAO Touchline Profile Data</param>
        /// <param name="f_nControlBCastType">Applicable for FIXED or FIXED/NON FIXED</param>
        /// <returns>0=Success, -1=Failure</returns>
        private short ProcessLIFFEFAOCntrlBCast( ArrayList f_objArrayListLIFFEFAOTouchlineProfileData, short f_nControlBCastType)
        {
            ////Check User Registered For AllowableScrip
            if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( RMDTCPConstants.LIFFE_SEGMENT_ID,RMDTCPConstants.FO_INST_TYPE)==0)
            {
                // Without LIFFE FO privilege, no monitor entries, counters or requests are
                // touched.
                return 0;
            }

            // nRecordsProcessedCount counts every list entry, while nNoOfRecords counts only
            // entries in the current outgoing batch. The two diverge when entries are skipped.
            int nRecordsProcessedCount = 0;
            int nNoOfRecords	= 0;
            // The total is read once. The last-entry flush compares against it, so the list must
            // not change while the loop runs.
            int nTotalRecords	= f_objArrayListLIFFEFAOTouchlineProfileData.Count;
            // A nonzero nFlag for an entry means no add request is placed in the batch for it.
            short nFlag = 0;

            //Structures Used
            tagInfoFeedLIFFECntrlBCastReqMsg	 infoFeedLIFFECntrlBCastReqMsg = new tagInfoFeedLIFFECntrlBCastReqMsg();

            //Process the Current Profile;
            foreach( Object tmpnad in f_objArrayListLIFFEFAOTouchlineProfileData)
            {
                // Every entry counts as processed, sent or not. This shared counter is compared
                // with m_nBCastTotalItemsToBeProcess for throttling, and the delete method
                // increments it too.
                m_nBCastProcessedItems++;
                // Entries must be tagInfoFeedLIFFEProfileReq values. Any other element type throws
                // InvalidCastException here.
                tagInfoFeedLIFFEProfileReq infoLIFFEFAOTouchlineProfileData = ( tagInfoFeedLIFFEProfileReq ) tmpnad;

                // A new header and record array are built at the start of each batch. Type 3 uses
                // the plain add code; types 1, 2 and any other value use the fixed add code.
                if(nNoOfRecords==0)
                {
                    infoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    infoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType   = RMDTCPConstants.FO_INST_TYPE;
                    infoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId        = RMDTCPConstants.LIFFE_SEGMENT_ID;
                    if (f_nControlBCastType == RMDTCPConstants.CONTROL_BCAST_TYPE_3)
                        infoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = TickerPlant_Common.RMDTCPConstants.CNTRL_ADD_LIFFE_FAO_BCAST_REQ;
                    else
                        infoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = TickerPlant_Common.RMDTCPConstants.CNTRL_ADD_FIXED_LIFFE_FAO_BCAST_REQ;
                    // Batches are flushed at 20 records, so MAX_CONTROL_BCAST_LEN must be at least
                    // 20, or the slot assignment below goes out of range.
                    infoFeedLIFFECntrlBCastReqMsg.LIFFEProfileReq = new tagInfoFeedLIFFEProfileReq[RMDTCPConstants.MAX_CONTROL_BCAST_LEN];
                }

                // The delete method splits keys on '|' and reads fields 2 and 3 as FT code and
                // identifier. Keys handed to it from here must therefore follow the layout
                // CreateKey produces.
                string strLookupKey = "";
                if(-1==CLIFFEFAOTouchlineDetail.CreateKey( RMDTCPConstants.LIFFE_SEGMENT_ID, RMDTCPConstants.FO_INST_TYPE,
                    (int)infoLIFFEFAOTouchlineProfileData.FTCode,(byte[])infoLIFFEFAOTouchlineProfileData.ExchangeSymbol, ref strLookupKey) )
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                        "ProcessLIFFEFAOCntrlBCast()", "CLIFFEFAOTouchlineDetail.CreateKey() Failed", LOG_LEVEL_1);
                    return -1;
                }

                // For types 1 and 3, a key that IsKeyExistForFixedBCast reports as 0 adds one to
                // the market watch count before the key is registered.
                if (f_nControlBCastType == RMDTCPConstants.CONTROL_BCAST_TYPE_1 || 
                    f_nControlBCastType == RMDTCPConstants.CONTROL_BCAST_TYPE_3)
                {
                    if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strLookupKey.Trim())==0)
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
                // nFlag is reset for each entry, so a skip decision never carries over.
                // CheckAndAddScripInstances may set it through ref.
                nFlag = 0;
                // For type 3, a key already held with no market depth instances has its existing
                // subscription removed first. A fixed one is deleted as type 1, otherwise a
                // non-fixed one as type 2.
                if (f_nControlBCastType == RMDTCPConstants.CONTROL_BCAST_TYPE_3)
                {
                    if(m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey( strLookupKey.Trim()))
                    {
                        CControlBCastDetail objFromCControlBCastMonitorContents = (CControlBCastDetail) 
                            m_objControlBCastMonitor.m_objHashControlBCastMonitor[strLookupKey];
                        // GetMarketDepthInstancesCount is called before the null test on the next
                        // line, so that test does not guard this call.
                        int nMarketDepthInstances=0;
                        objFromCControlBCastMonitorContents.GetMarketDepthInstancesCount( ref  nMarketDepthInstances );
                        if(nMarketDepthInstances==0 && objFromCControlBCastMonitorContents!=null)
                        {
                            int nInstances=0;
                            objFromCControlBCastMonitorContents.GetFixedInstancesCount(ref nInstances);
                            // Fixed instances take precedence. The non-fixed count is only
                            // consulted when there are no fixed instances.
                            if(nInstances>0)
                            {
                                ArrayList arrLIFFEFAOTouchlineProfileReq= new ArrayList();
                                arrLIFFEFAOTouchlineProfileReq.Add(strLookupKey);
                                // Setting m_bIsMDAddSent makes the delete method skip
                                // CheckAndDeleteScripInstances. It queues and sends the delete
                                // directly and removes the local LIFFE touchline and additional
                                // info. It is reset right after.
                                m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                ProcessLIFFEFAODelBCastRequest(arrLIFFEFAOTouchlineProfileReq, RMDTCPConstants.CONTROL_BCAST_TYPE_1);
                                // When exactly one fixed instance existed, the counter goes back
                                // up. This balances the decrement the delete call applies when
                                // IsLastInstancesForFixedBCast returns 1.
                                if (nInstances==1)
                                {
                                    m_nBCastSentForMarketWatch++;
                                }
                                m_objControlBCastMonitor.m_bIsMDAddSent = false;
                            }
                            else
                            {
                                // nInstances is reused, here holding the non-fixed count.
                                objFromCControlBCastMonitorContents.GetNonFixedInstancesCount(ref nInstances);
                                if (nInstances>0)
                                {
                                    ArrayList arrLIFFEFAOTouchlineProfileReq= new ArrayList();
                                    arrLIFFEFAOTouchlineProfileReq.Add(strLookupKey);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessLIFFEFAODelBCastRequest(arrLIFFEFAOTouchlineProfileReq, RMDTCPConstants.CONTROL_BCAST_TYPE_2);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                            }
                        }
                    }

                    //Before Adding the Scrip Check & Delete it from Other ControlBcast List,if Exists
                    if(-1 ==  m_objControlBCastMonitor.CheckAndAddScripInstances(strLookupKey.Trim(),
                        f_nControlBCastType, RMDTCPConstants.ADD_MODE,ref nFlag) )
                    {
                        // Registration happens after any removal above, so the monitor ends up
                        // holding the key under type 3.
                        CErrorLog.WriteLog ( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessLIFFEFAOCntrlBCast()", 
                            " CheckAndAddScripInstances() Failed.", LOG_LEVEL_1);
                        return -1;
                    }
                }
                else if (f_nControlBCastType == RMDTCPConstants.CONTROL_BCAST_TYPE_1 || 
                         f_nControlBCastType == RMDTCPConstants.CONTROL_BCAST_TYPE_2)
                {
                    // For types 1 and 2, the key is registered first. Any market depth instance it
                    // then has forces nFlag to 1, so no add request goes out for it.
                    if(-1 ==  m_objControlBCastMonitor.CheckAndAddScripInstances(strLookupKey.Trim(),
                        f_nControlBCastType, RMDTCPConstants.ADD_MODE,ref nFlag) )
                    {
                        CErrorLog.WriteLog ( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessLIFFEFAOCntrlBCast()", 
                            " CheckAndAddScripInstances() Failed.", LOG_LEVEL_1);
                        return -1;
                    }
                    if(m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strLookupKey.Trim()))
                    {
                        CControlBCastDetail objFromCControlBCastMonitorContentsDetail = (CControlBCastDetail) 
                            m_objControlBCastMonitor.m_objHashControlBCastMonitor[strLookupKey.Trim()];

                        int nMarketDepthInstances=0;
                        objFromCControlBCastMonitorContentsDetail.GetMarketDepthInstancesCount( ref  nMarketDepthInstances );
                        if(nMarketDepthInstances>0)
                        {
                            nFlag = 1;
                        }
                    }
                }

                // Only entries with nFlag 0 are packed. The 21-byte symbol buffer takes the whole
                // source array, so a symbol longer than 21 bytes makes BlockCopy throw.
                if(nFlag==0)
                {
                    infoFeedLIFFECntrlBCastReqMsg.LIFFEProfileReq[nNoOfRecords].ExchangeSymbol= new byte[21];
                    infoFeedLIFFECntrlBCastReqMsg.LIFFEProfileReq[nNoOfRecords].FTCode= infoLIFFEFAOTouchlineProfileData.FTCode;
                    Buffer.BlockCopy( infoLIFFEFAOTouchlineProfileData.ExchangeSymbol , 0, infoFeedLIFFECntrlBCastReqMsg.LIFFEProfileReq[nNoOfRecords].ExchangeSymbol , 0, infoLIFFEFAOTouchlineProfileData.ExchangeSymbol.Length );
					nNoOfRecords++;
                    m_nBCastSentItems++;
				}
                // Entries of a type other than 1, 2 or 3 reach here with nFlag 0. They are sent
                // with the fixed add code without being registered in the monitor.
                nRecordsProcessedCount++;

				// A batch is flushed at 20 packed records or on the last list entry. For example,
				// 45 entries all packed go out as 20, 20 and 5. An empty list sends nothing and
				// returns 0.
				if( nNoOfRecords >= 20 || nRecordsProcessedCount>= nTotalRecords ) 
				{
					if (nNoOfRecords > 0 )
					{
						//Set Message Header For Additional Info Sending
						infoFeedLIFFECntrlBCastReqMsg.NoOfRecords  = (short) nNoOfRecords ;
						// The length is the full structure minus all record slots plus the used
						// ones, so unused slots are not sent. For instance, with a 30-byte record
						// and 50 slots, a 5-record batch is 45 × 30 = 1350 bytes shorter than the
						// full structure.
						infoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength	= System.Runtime.InteropServices.Marshal.SizeOf( new tagInfoFeedLIFFECntrlBCastReqMsg() ) -
							(TickerPlant_Common.RMDTCPConstants.MAX_CONTROL_BCAST_LEN * System.Runtime.InteropServices.Marshal.SizeOf( new tagInfoFeedLIFFEProfileReq() )) +
							(infoFeedLIFFECntrlBCastReqMsg.NoOfRecords * System.Runtime.InteropServices.Marshal.SizeOf( new tagInfoFeedLIFFEProfileReq() ));

						//Convert the Original Message to Network Format
						byte[] btArrayCntrlBCastMessage = new byte[ infoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength ];
						// The buffer is sized to MsgLength, and the conversion writes the network
						// form of the header and used records into it.
						if( -1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg( infoFeedLIFFECntrlBCastReqMsg, ref btArrayCntrlBCastMessage) )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
								"ProcessLIFFEFAOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", LOG_LEVEL_1);
							return -1;
						}

						//Send the Message to CommCli Interface
						int nCommId = TickerPlant_Common.RMDTCPConstants.UT_COMMCLI;
						// When the connection is not open, the batch is dropped without error. The
						// monitor registrations and counters already updated for its entries stay
						// as they are.
						if( m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1 )
						{
							if( -1 == SendMessageToCommCliInterface( nCommId, btArrayCntrlBCastMessage, btArrayCntrlBCastMessage.Length ) )
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, 
									"ProcessLIFFEFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", LOG_LEVEL_1);
								return -1;
							}
						}
					}
					// The reset happens even for an empty batch. The next packed entry then
					// rebuilds the header and a new record array.
					nNoOfRecords = 0;
				}
                //TO ADD DELAY BCAST USER & SERVER DEPENDANT MANAGEMENT
                if(m_nBCastTotalItemsToBeProcess>m_nBCastProcessedItems)
                {
                    if(m_nBCastSentItems>=20)
                    {
                        Thread.Sleep(100);
                        m_nBCastSentItems=0;
                    }

                }
			}
            // The loop runs to completion unless a key, registration, conversion or send step
            // fails, and any of those returns -1 at once.
            return 0;
        }
        #endregion

        #region LIFFE CntrlBCast Del Request

        /// <summary>
        /// Message Method to Form CntrlBCastMsg for LIFFEFAO Request.
        /// </summary>
        /// <param name="f_objArrayListLIFFEFAOTouchlineProfileData">ArrayList containing LIFFEFAO Scrip Info</param>
        /// <param name="f_nControlBCastType">Applicable for FIXED or FIXED / NONFIXED</param>
        /// <returns>0=Success,-1=Failure</returns>
        private short ProcessLIFFEFAODelBCastRequest( ArrayList f_objArrayListLIFFEFAOTouchlineProfileData, short f_nControlBCastType)
        {
            // A null list is logged and returns -1, before the privilege check that would
            // otherwise return 0.
            if (f_objArrayListLIFFEFAOTouchlineProfileData==null)
            {
                CErrorLog.WriteLog ( TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessLIFFEFAODelBCastRequest()",
                    "ProcessLIFFEFAODelBCastRequest() Failed.",LOG_LEVEL_1);
                return -1;
            }
            ////Check User Registered For AllowableScrip
            if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( RMDTCPConstants.LIFFE_SEGMENT_ID,RMDTCPConstants.FO_INST_TYPE)==0)
            {
                // Without privilege, nothing is deleted from the monitor or from local LIFFE data.
                return 0;
            }

            int nRecordsProcessedCount = 0;
            int nNoOfRecords	= 0;
            // arrDeletedRecords holds at most the one replacement request built for the current
            // entry. It is cleared at the end of each iteration.
            ArrayList arrDeletedRecords =new ArrayList();
            // nFlag records which replacement to re-add: 1 for fixed, 2 for non-fixed. It is only
            // read while arrDeletedRecords is non-empty, which happens just after it is set.
            short nFlag = 0;
            int nTotalRecords	= f_objArrayListLIFFEFAOTouchlineProfileData.Count;
            tagInfoFeedLIFFECntrlBCastReqMsg	 infoFeedLIFFECntrlBCastReqMsg = new tagInfoFeedLIFFECntrlBCastReqMsg();

            // Entries here are lookup keys taken through ToString, not profile structs as in the
            // add method.
            for (nRecordsProcessedCount=0; nRecordsProcessedCount<nTotalRecords;nRecordsProcessedCount++)
            {
                String strLookupKey = f_objArrayListLIFFEFAOTouchlineProfileData[nRecordsProcessedCount].ToString();
                // Fields 2 and 3 of the split key are read as FT code and identifier. A key with
                // fewer than four fields throws when they are accessed, and a non-numeric field 2
                // makes Convert.ToInt32 throw.
                string[] strArrForLint = strLookupKey.Split('|');
                m_nBCastProcessedItems++;
                // Unlike the add method, the whole message object is replaced for each new batch.
                if(nNoOfRecords==0)
                {
                    infoFeedLIFFECntrlBCastReqMsg =new tagInfoFeedLIFFECntrlBCastReqMsg();
                    infoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    infoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType   = RMDTCPConstants.FO_INST_TYPE;
                    infoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId        = RMDTCPConstants.LIFFE_SEGMENT_ID;
                    if (f_nControlBCastType == RMDTCPConstants.CONTROL_BCAST_TYPE_3)
                        infoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = TickerPlant_Common.RMDTCPConstants.CNTRL_DEL_LIFFE_FAO_BCAST_REQ;
                    else 
                        infoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = TickerPlant_Common.RMDTCPConstants.CNTRL_DEL_FIXED_LIFFE_FAO_BCAST_REQ;
                    infoFeedLIFFECntrlBCastReqMsg.LIFFEProfileReq = new tagInfoFeedLIFFEProfileReq[RMDTCPConstants.MAX_CONTROL_BCAST_LEN];
                }

                //To Update MD Count Before Deletion
                if (f_nControlBCastType == RMDTCPConstants.CONTROL_BCAST_TYPE_1 ||
                    f_nControlBCastType == RMDTCPConstants.CONTROL_BCAST_TYPE_3)
                {
                    // Removing the last fixed instance lowers the market watch count. The add
                    // method raises it again when its own replacement logic needs it.
                    if (m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strLookupKey)==1)
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }
                //Before Deleting from  actual ControlBCastMonitor We have to check the other controlbroadcast
                short nCheckFlag = 0;
                if (f_nControlBCastType == RMDTCPConstants.CONTROL_BCAST_TYPE_1 || 
                         f_nControlBCastType == RMDTCPConstants.CONTROL_BCAST_TYPE_2)
                {
                    // m_bIsMDAddSent is false for ordinary deletes, so the monitor decides via
                    // nCheckFlag. When true, the add method is replacing a subscription, and the
                    // entry is queued directly.
                    if (m_objControlBCastMonitor.m_bIsMDAddSent==false)
                    {
                        if( -1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strLookupKey,
                            f_nControlBCastType, ref nCheckFlag) )
                        {
                            CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSMXFAODelBCastRequest()",
                                " CheckAndDeleteScripInstances() Failed.", LOG_LEVEL_1 );
                            return -1;
                        }
                    }
                    else
                    {
                        // On the direct path, the identifier's ASCII bytes fill the 21-byte
                        // symbol. The local touchline and additional info are deleted without
                        // consulting the monitor.
                        byte[] btUniqueIdentifier = System.Text.Encoding.ASCII.GetBytes(strArrForLint[3]);
                        infoFeedLIFFECntrlBCastReqMsg.LIFFEProfileReq[nNoOfRecords].ExchangeSymbol= new byte[21];
                        infoFeedLIFFECntrlBCastReqMsg.LIFFEProfileReq[nNoOfRecords].FTCode= Convert.ToInt32(strArrForLint[2]);
                        Buffer.BlockCopy( btUniqueIdentifier , 0, infoFeedLIFFECntrlBCastReqMsg.LIFFEProfileReq[nNoOfRecords].ExchangeSymbol , 0, btUniqueIdentifier.Length );
                        m_objLIFFEDataInfo.DeleteLIFFEFAOTouchlineRecord(Convert.ToInt32(strArrForLint[2]), 
                            btUniqueIdentifier);
                        m_objLIFFEDataInfo.DeleteLIFFEAdditionalInfo(RMDTCPConstants.LIFFE_SEGMENT_ID,
                            RMDTCPConstants.FO_INST_TYPE,Convert.ToInt32(strArrForLint[2]), 
                            btUniqueIdentifier);
                        // nCheckFlag stays 0 on this path, so the packing step below does not
                        // queue the same entry a second time.
                        nNoOfRecords++;
                        m_nBCastSentItems++;

                    }

                }
                else if (f_nControlBCastType == RMDTCPConstants.CONTROL_BCAST_TYPE_3)                
                {
                    // For type 3, keys absent from the monitor are neither sent nor deleted
                    // locally, but they still count toward the last-entry flush.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strLookupKey))
                    {
                        if( -1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strLookupKey,
                            f_nControlBCastType, ref nCheckFlag) )
                        {
                            CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessLIFFEFAODelBCastRequest()",
                                " CheckAndDeleteScripInstances() Failed.", LOG_LEVEL_1);
                            return -1;
                        }
                        // The entry is fetched after the delete. The Hashtable indexer returns
                        // null for a removed key, which the null test below guards against.
                        CControlBCastDetail objFromCControlBCastMonitorContentsDetail = (CControlBCastDetail) 
                            m_objControlBCastMonitor.m_objHashControlBCastMonitor[strLookupKey];
                        int nInstances = 0;
                        // When the delete succeeds and the key still has fixed instances, a fixed
                        // replacement is built. Otherwise, if non-fixed instances remain, a
                        // non-fixed one is built. nFlag records which.
                        if(nCheckFlag==1 && objFromCControlBCastMonitorContentsDetail!=null)
                        {
                            //Fixed Replacing Control
                            objFromCControlBCastMonitorContentsDetail.GetFixedInstancesCount(ref nInstances);
                            if(nInstances > 0)
                            {
                                tagInfoFeedLIFFEProfileReq infoReplaceRequest = new tagInfoFeedLIFFEProfileReq();
                                string[] strArrForLint1 = strLookupKey.Split('|');                            
                                int nFTCode = Convert.ToInt32(strArrForLint1[2]);
                                byte[] btUniqueIdentifier = System.Text.Encoding.ASCII.GetBytes(strArrForLint1[3]);
                                infoReplaceRequest.FTCode = nFTCode;
                                infoReplaceRequest.ExchangeSymbol= new byte[21];
                                Buffer.BlockCopy( btUniqueIdentifier , 0, infoReplaceRequest.ExchangeSymbol , 0, btUniqueIdentifier.Length );
                                // The replacement carries the same FT code and identifier as the
                                // deleted key, so the remaining instances are re-subscribed.
                                arrDeletedRecords.Add(infoReplaceRequest);
                                nFlag = 1;
                            }//if(nInstances > 0)
                            else
                            {
                                objFromCControlBCastMonitorContentsDetail.GetNonFixedInstancesCount(ref nInstances);
                                if (nInstances>0)
                                {
                                    tagInfoFeedLIFFEProfileReq infoReplaceRequest = new tagInfoFeedLIFFEProfileReq();
                                    string[] strArrForLint1 = strLookupKey.Split('|');
                                    int nFTCode = Convert.ToInt32(strArrForLint1[2]);
                                    // The replacement's FT code and identifier come from fields 2
                                    // and 3 of this same key.
                                    byte[] btUniqueIdentifier = System.Text.Encoding.ASCII.GetBytes(strArrForLint[3]);
                                    infoReplaceRequest.ExchangeSymbol= new byte[21];
                                    infoReplaceRequest.FTCode = nFTCode;
                                    Buffer.BlockCopy( btUniqueIdentifier , 0, infoReplaceRequest.ExchangeSymbol , 0, btUniqueIdentifier.Length );
                                    arrDeletedRecords.Add(infoReplaceRequest);
                                    nFlag = 2;
                                }//if(nInstances > 0)
                            }//else .. of if(nInstances > 0)
                        }//if(nCheckFlag==1 && objFromCControlBCastMonitorContentsDetail!=null)
                    }

                }// if (f_nControlBCastType == RMDTCPConstants.CONTROL_BCAST_TYPE_3)

                // Only entries the monitor cleared go into the batch, and their local touchline
                // and additional info are removed at the same time.
                if (nCheckFlag ==1)
                {
                    int nFTCode = Convert.ToInt32(strArrForLint[2]);
                    byte[] btUniqueIdentifier = System.Text.Encoding.ASCII.GetBytes(strArrForLint[3]);
                    infoFeedLIFFECntrlBCastReqMsg.LIFFEProfileReq[nNoOfRecords].ExchangeSymbol= new byte[21];
                    infoFeedLIFFECntrlBCastReqMsg.LIFFEProfileReq[nNoOfRecords].FTCode = nFTCode;
                    Buffer.BlockCopy( btUniqueIdentifier , 0, infoFeedLIFFECntrlBCastReqMsg.LIFFEProfileReq[nNoOfRecords].ExchangeSymbol , 0, btUniqueIdentifier.Length );
                    m_objLIFFEDataInfo.DeleteLIFFEFAOTouchlineRecord(nFTCode,
                        btUniqueIdentifier);
                    m_objLIFFEDataInfo.DeleteLIFFEAdditionalInfo(RMDTCPConstants.LIFFE_SEGMENT_ID,
                        RMDTCPConstants.FO_INST_TYPE,nFTCode, btUniqueIdentifier);
                    nNoOfRecords++;
                    m_nBCastSentItems++;
                }

                // The +1 is needed because the for loop increments the counter only after the
                // body, so the last entry is at index nTotalRecords - 1.
                if( nNoOfRecords >= 20 || 
                    nRecordsProcessedCount+1 >= nTotalRecords   ) 
                {
                    if (nNoOfRecords > 0 )
                    {
                        //Set Message Header For Additional Info Sending
                        infoFeedLIFFECntrlBCastReqMsg.NoOfRecords  =  (short) nNoOfRecords ;
                        // The same length rule as the add method: the fixed part plus only the
                        // used record slots.
                        infoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength	= System.Runtime.InteropServices.Marshal.SizeOf( new tagInfoFeedLIFFECntrlBCastReqMsg() ) -
                            (TickerPlant_Common.RMDTCPConstants.MAX_CONTROL_BCAST_LEN * System.Runtime.InteropServices.Marshal.SizeOf( new tagInfoFeedLIFFEProfileReq() )) +
                            (infoFeedLIFFECntrlBCastReqMsg.NoOfRecords * System.Runtime.InteropServices.Marshal.SizeOf( new tagInfoFeedLIFFEProfileReq() ));

                        //Convert the Original Message to Network Format
                        byte[] btArrayCntrlBCastMessage = new byte[ infoFeedLIFFECntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength ];
                        if( -1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg( infoFeedLIFFECntrlBCastReqMsg, ref btArrayCntrlBCastMessage) )
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, 
                                "ProcessLIFFEFAODelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", LOG_LEVEL_1);
                            return -1;
                        }

                        //Send the Message to CommCli Interface
                        int nCommId = TickerPlant_Common.RMDTCPConstants.UT_COMMCLI;
                        // As with adds, a closed connection drops the batch silently after the
                        // local records have already been deleted.
                        if( m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1 )
                        {
                            if( -1 == SendMessageToCommCliInterface( nCommId, btArrayCntrlBCastMessage, btArrayCntrlBCastMessage.Length ) )
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, 
                                    "ProcessLIFFEFAODelBCastRequest()", "SendMessageToCommCliInterface() Failed.", LOG_LEVEL_1);
                                return -1;
                            }
                        }
                    }
                    nNoOfRecords = 0;
                }

                //TO ADD DELAY BCAST USER & SERVER DEPENDANT MANAGEMENT
                if(m_nBCastTotalItemsToBeProcess>m_nBCastProcessedItems)
                {
                    if(m_nBCastSentItems>=20)
                    {
                        Thread.Sleep(100);
                        m_nBCastSentItems=0;
                    }

                }
                #region processing deleted records
                // Replacement re-adds run once per entry, right after that entry's deletion
                // bookkeeping.
                if(arrDeletedRecords.Count>0)
                {
                    int nCurRecordsForMD=0,nCurRecordsForMW=0;
                    if (nFlag==1)
                    {
                        // Instance counts are saved before the re-add and restored after it. The
                        // add call's CheckAndAddScripInstances therefore leaves the key's counts
                        // as they were after the delete.
                        m_objControlBCastMonitor.GetInstanceCount(strLookupKey,ref nCurRecordsForMD,ref nCurRecordsForMW); 
                        // The nested add uses type 1, so it never enters the add method's type 3
                        // branch and does not call back into this method.
                        ProcessLIFFEFAOCntrlBCast(arrDeletedRecords,(short)RMDTCPConstants.CONTROL_BCAST_TYPE_1);
                        // This decrement balances the increment the type 1 add makes when the key
                        // is not yet in the fixed list.
                        m_nBCastSentForMarketWatch--;
                        m_objControlBCastMonitor.UpdateInstanceCount(strLookupKey,nCurRecordsForMD,nCurRecordsForMW);
                    }
                    else if (nFlag==2)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(strLookupKey,ref nCurRecordsForMD,ref nCurRecordsForMW); 
                        // The non-fixed re-add uses type 2, which leaves the market watch count
                        // unchanged, so no adjustment follows.
                        ProcessLIFFEFAOCntrlBCast(arrDeletedRecords,(short)RMDTCPConstants.CONTROL_BCAST_TYPE_2);
                        m_objControlBCastMonitor.UpdateInstanceCount(strLookupKey,nCurRecordsForMD,nCurRecordsForMW);
                    }
                    // Clearing here ensures the next entry's replacement is not mixed with this
                    // one.
                    arrDeletedRecords.Clear();
                }
                #endregion
            }
            
            // 0 is returned after all keys are handled, including keys that were skipped or whose
            // batches were dropped on a closed connection.
            return 0;
        }
        #endregion
	}
}
