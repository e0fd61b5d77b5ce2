/*
 * Two broadcast routines for the MCX-SE derivatives segment run on the terminal's main form.
 * ProcessMCXSEDERTouchlineScrip assembles a touchline message for one contract from cached scrip
 * and touchline data, then passes it either to the one UI window given or to
 * ProcessOtherWindowMessages. ProcessMCXSEFAOCntrlBCast walks a list of profile requests and
 * updates the control-broadcast monitor's instance counts for each key. It packs the records that
 * need no market depth into frames of up to 20 and sends each frame to the comm client interface
 * while the connection is open. The m_nBCast* counter fields are shared across calls and drive
 * both the market-watch tally and a 100 ms throttle between bursts of framed records.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;

using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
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
using TickerPlant_ICEX;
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
using VelviNor;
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
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Returns 0 on success and also when the scrip is filtered out for lack of privilege or
        /// expiry, and ERROR_FAILURE otherwise. f_nInstrumentTYpe is used only for the privilege
        /// check, and f_nContractType is copied straight into the message.
        /// </summary>
        public short ProcessMCXSEDERTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow,int f_nFTCode,int f_nUnderlyingUniqueIdentifier,int f_nExpiryDate,int f_nStrikePrice,byte [] f_btOptionType, int f_nContractType,int f_nInstrumentTYpe)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_MCX_SE.CMCXSE_ErrorCodes.MCXSE_FAO_SEGMENT_ID, f_nInstrumentTYpe) == 0)
            {
                // A missing privilege gives the same 0 as a successful send, so callers cannot
                // tell the two apart.
                return 0;
            }
            // Starts as SCRIP_ACTIVE, and CheckForExpiry may overwrite it through ref. The final
            // value decides both the early return for expired scrips and whether the tick watch
            // window gets the message.
            short nIsScripValid = (short)UIConstants.SCRIP_ACTIVE;
            int nSectorCode = 0;
            //This call has been done to take care of expiry
            if (CCommonFunctions.CheckForExpiry((int)TickerPlant_MCX_SE.CMCXSE_ErrorCodes.MCXSE_FAO_SEGMENT_ID, m_nTimeStamp, f_nExpiryDate, ref nIsScripValid) == (int)CErrorCodes.ERROR_FAILURE)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDERTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
                // A failed expiry check aborts before any lookup or send.
                return (short)CErrorCodes.ERROR_FAILURE;
            }

            // Proceed to broadcast messages only if the expiry is current or expiring.
            if (nIsScripValid == UIConstants.SCRIP_IN_EXPIRED)
            {
                // An expired scrip is dropped quietly with 0, and no message is built.
                return 0;
            }

            CGeneralMessage objGeneralMessage = null;

            // Filled by GetMCXSEDERScrip below, it is the source for every contract field copied
            // into the touchline.
            TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo objLorvaDexMCXSEDERScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo();
            String strCompanyName = "";
            String strFtDescr = "";
            String strSectorName = ""; 
            // The company-name lookup is the only one of these four whose failure aborts. The
            // other three only log, leaving an empty string or a sector code of 0 in place.
            if (-1 == m_objGlobalDataInfo.GetCompanyName(f_nFTCode, ref strCompanyName))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDERTouchlineScrip()", "  GetCompanyName() Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
                return (short)CErrorCodes.ERROR_FAILURE;
            }
            if (-1 == m_objGlobalDataInfo.GetFTDescr(f_nFTCode, ref strFtDescr))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQTouchlineScrip()", "  GetFTDescr() Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
            }
            if (-1 == m_objGlobalDataInfo.GetSectorCode(f_nFTCode, ref nSectorCode))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQTouchlineScrip()", "  GetSectorCode() Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
            }
            // If GetSectorCode failed, the sector name is looked up with code 0.
            if (-1 == m_objGlobalDataInfo.GetSectorName(nSectorCode, ref strSectorName))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQTouchlineScrip()", "  GetSectorCode() Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
            }
            TickerPlant_MCX_SE.CTickerPlantMCXSEDERVTouchline objLorvaDexMCXSEDERVTouchline = new TickerPlant_MCX_SE.CTickerPlantMCXSEDERVTouchline();
            // The scrip record is required. When it is missing, the method returns before anything
            // reaches a window.
            if (-1 == m_objMCXSEDataInfo.GetMCXSEDERScrip(f_nFTCode,f_nUnderlyingUniqueIdentifier, null, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref objLorvaDexMCXSEDERScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDERTouchlineScrip()", " GetMCXSEFAOScripInfo() Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
                return (short)CErrorCodes.ERROR_FAILURE;
            }

            // When no touchline is cached for the contract, the fresh, empty touchline gets its
            // header and contract identity from the scrip record, with the message code forced to
            // TP_MSG_TYPE_TOUCHLINE. When the lookup succeeds, these fields keep whatever it set.
            if (-1 == m_objMCXSEDataInfo.GetMCXSEDERVTouchlineInfo(f_nFTCode, f_nUnderlyingUniqueIdentifier, f_btOptionType, f_nExpiryDate, f_nStrikePrice, objLorvaDexMCXSEDERVTouchline))
            {
                objLorvaDexMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objLorvaDexMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objLorvaDexMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objLorvaDexMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objLorvaDexMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)TickerPlant_MCX_SE.CMCXSEDERTouchlineInfo.TP_MSG_TYPE_TOUCHLINE;
                objLorvaDexMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objLorvaDexMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                objLorvaDexMCXSEDERVTouchline.m_nFTCode = objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nFTCode;
                objLorvaDexMCXSEDERVTouchline.m_nUnderlyingUniqueIdentifier = objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier;
                objLorvaDexMCXSEDERVTouchline.m_nStrikePrice = objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nStrikePrice;
                objLorvaDexMCXSEDERVTouchline.m_nExpiryDate = objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate;
                objLorvaDexMCXSEDERVTouchline.m_nTickSize = objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nTickSize;
                // Exactly MCXSE_OPTION_TYPE_SIZE bytes are copied, so both option-type arrays must
                // be at least that long.
                Buffer.BlockCopy(objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_btOptionType, 0, objLorvaDexMCXSEDERVTouchline.m_btOptionType, 0, TickerPlant_MCX_SE.CMCXSEDERTouchlineInfo.MCXSE_OPTION_TYPE_SIZE);

            }
            //now copy all items that are not provided in be message

            Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(strSectorName), 0, objLorvaDexMCXSEDERVTouchline.m_btSectorName, 0, System.Text.Encoding.ASCII.GetBytes(strSectorName).Length);
            // Like the sector name above, the FT description is ASCII-encoded, with any non-ASCII
            // character becoming '?'. It is written into the company-name field. The destination
            // must be at least as long as the encoded text, since Buffer.BlockCopy throws
            // otherwise, and an empty string copies nothing.
            Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(strFtDescr), 0, objLorvaDexMCXSEDERVTouchline.m_btCompanyName, 0, System.Text.Encoding.ASCII.GetBytes(strFtDescr).Length);
            
            // Face value 10000 with decimal locator 100 gives 100 (the locator is a double, the
            // touchline's face value an int: the quotient is truncated).
            objLorvaDexMCXSEDERVTouchline.m_nFaceValue = (int)(objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nFaceValue / objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nDecimalLocator);
            // The decimal locator is copied unchanged, even though the face value above has
            // already been divided by it.
            objLorvaDexMCXSEDERVTouchline.m_nDecimalLocator = objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nDecimalLocator;
            // The instrument code goes into m_btSymbol. This copy and the instrument-name copy
            // both move fixed sizes, so the source arrays must hold at least those many bytes.
            Buffer.BlockCopy(objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentCode, 0, objLorvaDexMCXSEDERVTouchline.m_btSymbol, 0, TickerPlant_MCX_SE.CMCXSEDERTouchlineInfo.MCXSE_INSTRUMENT_CODE_SIZE);
            Buffer.BlockCopy(objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentName, 0, objLorvaDexMCXSEDERVTouchline.m_btInstrumentName, 0, TickerPlant_MCX_SE.CMCXSEDERTouchlineInfo.MCXSE_INSTRUMENT_NAME_SIZE);
            // The scrip's lot size is stored in m_nQL.
            objLorvaDexMCXSEDERVTouchline.m_nQL = objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nLotSize;
            objLorvaDexMCXSEDERVTouchline.m_nContractType = f_nContractType;
            objLorvaDexMCXSEDERVTouchline.m_nProductStartDate = objLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_nProductStartDate;

            // The message is handed on as a CGeneralMessage, the common type that every window's
            // ProcessMessage receives here.
            objGeneralMessage = objLorvaDexMCXSEDERVTouchline;
            // With a target window, the message goes only to that window. With null, it goes to
            // ProcessOtherWindowMessages instead.
            if (f_objGeneralUIWindow != null)
            {
                // Windows are matched by comparing GetWindowName with each form's static name
                // string. The checks are separate ifs, so every comparison runs. A window matching
                // no name is left untouched and the method still returns 0. Each cast relies on
                // the name implying the form type.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    // Market depth, market watch and get quote receive
                    // MARKET_DEPTH_INVOCATION_FROM_MARKET_WATCH as the second argument. The chart,
                    // time-and-sales, pivot, option calculator and tick watch windows receive
                    // GLOBAL_VALUE.
                    if (-1 == objFrmMarketDepth.ProcessMessage(objGeneralMessage, (short)UIConstants.MARKET_DEPTH_INVOCATION_FROM_MARKET_WATCH))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
                        return (short)CErrorCodes.ERROR_FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objfrmMarketWatch.ProcessMessage(objGeneralMessage, (short)UIConstants.MARKET_DEPTH_INVOCATION_FROM_MARKET_WATCH))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
                        return (short)CErrorCodes.ERROR_FAILURE;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objfrmGetQuote = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objfrmGetQuote.ProcessMessage(objGeneralMessage, (short)UIConstants.MARKET_DEPTH_INVOCATION_FROM_MARKET_WATCH))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip()", "ProcessMessage() for Get Quote Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
                        return (short)CErrorCodes.ERROR_FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart objfrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    // The chart windows get GLOBAL_VALUE rather than the market-watch invocation
                    // code.
                    if (-1 == objfrmSelectChart.ProcessMessage(objGeneralMessage, (short)UIConstants.GLOBAL_VALUE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
                        return (short)CErrorCodes.ERROR_FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objfrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objfrmPerformanceChart.ProcessMessage(objGeneralMessage, (short)UIConstants.GLOBAL_VALUE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
                        return (short)CErrorCodes.ERROR_FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart objfrmCustomChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objfrmCustomChart.ProcessMessage(objGeneralMessage, (short)UIConstants.GLOBAL_VALUE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
                        return (short)CErrorCodes.ERROR_FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales objfrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == objfrmTimeSales.ProcessMessage(objGeneralMessage, (short)UIConstants.GLOBAL_VALUE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip", " ProcessMessage() for TimeSales Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
                        return (short)CErrorCodes.ERROR_FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator objfrmPivotPoint = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == objfrmPivotPoint.ProcessMessage(objGeneralMessage, (short)UIConstants.GLOBAL_VALUE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
                        return (short)CErrorCodes.ERROR_FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmParityCalculator.GetParityCalculatorString())
                {
                    CFrmParityCalculator objfrmParityCalc = (CFrmParityCalculator)f_objGeneralUIWindow;
                    // The parity calculator's ProcessMessage takes only the message.
                    if (-1 == objfrmParityCalc.ProcessMessage(objGeneralMessage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip()", " ProcessMessage() for Parity Calculator Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
                        return (short)CErrorCodes.ERROR_FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionCalculator.GetOptionCalculatorString())
                {
                    CFrmOptionCalculator objfrmOptionCalc = (CFrmOptionCalculator)f_objGeneralUIWindow;
                    if (-1 == objfrmOptionCalc.ProcessMessage(objGeneralMessage, (short)UIConstants.GLOBAL_VALUE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSXFAOTouchlineScrip", " ProcessMessage() for TimeSales Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
                        return (short)CErrorCodes.ERROR_FAILURE;
                    }
                }
                // Tick watch is updated only while the scrip is still SCRIP_ACTIVE. A scrip that
                // CheckForExpiry marked with another non-expired state still reaches the windows
                // above but not this one.
                if (nIsScripValid == UIConstants.SCRIP_ACTIVE)
                {
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
                    {
                        CFrmScripWatch objfrmTickWatch = (CFrmScripWatch)f_objGeneralUIWindow;
                        if (-1 == objfrmTickWatch.ProcessMessage(objGeneralMessage, (short)UIConstants.GLOBAL_VALUE))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProceMCXSEFAOTouchlineScrip", " ProcessMessage() for Tick Watch Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
                            return (short)CErrorCodes.ERROR_FAILURE;
                        }
                    }
                }
            }
            else
            {
                // Without a target window, the message goes to ProcessOtherWindowMessages with 0
                // as its second argument, and a -1 from it becomes ERROR_FAILURE.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", (short)CErrorCodes.INFORMATION_LEVEL);
                    return (short)CErrorCodes.ERROR_FAILURE;
                }
            }
            // Success is returned both after delivery and when no window name matched.
            return 0;
        }
        /// <summary>
        /// Function to create MCXSE FAO profile frame and send it base CommCli Interface.It also creates frames for 
        /// Market Depth invocation
        /// </summary>
        /// <param name="f_objMCXSETouchlineProfileData">Array list containg CMCXSEFAOTouchline objects </param>
        /// <param name="f_nControlBCastType">Fixed\Non-Fixed type of broadcast request</param>
        /// <returns>0-success\-1 failure</returns>
        private short ProcessMCXSEFAOCntrlBCast(ArrayList f_objMCXSETouchlineProfileData, short f_nControlBCastType)
        {
            //check for user privilege
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_MCX_SE.CMCXSE_ErrorCodes.MCXSE_FAO_SEGMENT_ID, (int)UIConstants.EQUITY_INSTRUMENT_ID) == 0)
            {
                // If the user has no privilege to this instrument, we need not invoke MD.
                return 0;
            }

            // Counts every item read, whether framed or skipped, so that comparing it with nLength
            // detects the last item and flushes the final frame.
            int nNoOfTPMCXSEFAOProfile = 0;
            // The number of records in the frame being built. Zero means the next item starts a
            // new frame with a fresh header.
            int nNoOfRecordsInFrame = 0;
            int nLength = f_objMCXSETouchlineProfileData.Count;
            // Set per item by CheckAndAddScripInstances or the market-depth check. A value of 1
            // keeps the item out of the frame.
            short nMarketDepthRequired = 0;
            // One request struct is reused for every frame. Its header and record array are
            // replaced each time a frame starts.
            TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOCntrlBCastReqMsg stMCXSEFAOProfileMsgReq = new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOCntrlBCastReqMsg();

            // An empty list skips the loop and returns 0 with nothing sent. Every element must be
            // a tagInfoFeedMCXSEFAOProfileReq, or the cast below throws InvalidCastException.
            foreach (Object objTouchLineData in f_objMCXSETouchlineProfileData)
            {
                // This field counts across calls and is compared with
                // m_nBCastTotalItemsToBeProcess to decide whether to throttle.
                m_nBCastProcessedItems++;
                TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq objTouchLine = (TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq)objTouchLineData;
                // Items skipped for market depth leave the count at 0, so the header and array are
                // rebuilt until a record is actually added.
                if (nNoOfRecordsInFrame == 0)
                {
                    stMCXSEFAOProfileMsgReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    stMCXSEFAOProfileMsgReq.InfoFeedMsgHeader.InstrumentType = (int)UIConstants.EQUITY_INSTRUMENT_ID; //1
                    stMCXSEFAOProfileMsgReq.InfoFeedMsgHeader.SegmentId = (int)TickerPlant_MCX_SE.CMCXSE_ErrorCodes.MCXSE_FAO_SEGMENT_ID;
                    // A fixed scrip invocation from market watch gets the tick-watch request code.
                    // Every other broadcast type gets the fixed-broadcast code.
                    if (f_nControlBCastType == (int)UIConstants.FIXED_SCRIP_INVOCATION_REQ_FROM_MARKET_WATCH)
                    {
                        stMCXSEFAOProfileMsgReq.InfoFeedMsgHeader.MsgCode = (int)UIConstants.MCXSESPLUS_TICKWATCH_BCAST_REQ;
                    }
                    else
                    {
                        stMCXSEFAOProfileMsgReq.InfoFeedMsgHeader.MsgCode = (int)UIConstants.MCXSESPLUS_FIXED_BCAST_REQ;
                    }
                    // Frames are flushed at 20 records, so the MAXIMUM_RECORDS_IN_BCAST_FRAME
                    // slots must number at least 20 to hold a full frame.
                    stMCXSEFAOProfileMsgReq.MCXSEFAOProfileReq = new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq[CControlBCastDetail.MAXIMUM_RECORDS_IN_BCAST_FRAME];
                }

                String strKey = "";

                // The key combines segment, instrument type and the five contract fields. Its
                // trimmed form is used for every monitor lookup below. A failure aborts the rest
                // of the batch, and frames already sent stay sent.
                if (-1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey((int)TickerPlant_MCX_SE.CMCXSE_ErrorCodes.MCXSE_FAO_SEGMENT_ID, (int)UIConstants.EQUITY_INSTRUMENT_ID,
                    objTouchLine.FTCode, objTouchLine.IdentifierOfTheUnderlying, objTouchLine.MCXSEOptionType, objTouchLine.MCXSEContractExpiry, objTouchLine.MCXSEStrikePrice, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOCntrlBCast()", "CMCXSEFAOTouchlineDetail.CreateKey() Failed.", (short)(int)CErrorCodes.INFORMATION_LEVEL);
                    return (short)CErrorCodes.ERROR_FAILURE;
                }

                // For non-fixed requests and market-watch fixed invocations, a key already
                // registered for fixed broadcast adds one to m_nBCastSentForMarketWatch.
                if ((f_nControlBCastType == UIConstants.NONFIXED_INSTANCES_ALLOWED) || (f_nControlBCastType == (int)UIConstants.FIXED_SCRIP_INVOCATION_REQ_FROM_MARKET_WATCH))
                {
                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == (int)CErrorCodes.UI_SUCCESS)
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }

                // Reset for each item so one item's market-depth flag does not hold back the next.
                nMarketDepthRequired = 0;
                // For a market-watch fixed invocation, existing fixed or non-fixed subscriptions
                // on the key are torn down before the new fixed instance is added.
                if (f_nControlBCastType == (int)UIConstants.FIXED_SCRIP_INVOCATION_REQ_FROM_MARKET_WATCH)
                {
                    /* 
                     * Check For Exitsing MD. Depending upon no of MD for
                     * that particular symbol send a non-fixed/fixed
                     * stop cotrl bcast. Then delete this key from the hash
                     */

                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        // The lookup uses the same trimmed key as ContainsKey, so both match and
                        // the cast finds the entry.
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey.Trim()];
                        int nTempCount = 0;

                        // Nothing is deleted while market-depth instances exist. Otherwise fixed
                        // instances take priority. For example, a fixed count of 1 sends delete
                        // type 1 and adds one to the market-watch tally, and a fixed count of 3
                        // sends type 1 without it. A fixed count of 0 with 2 non-fixed instances
                        // sends type 2.
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref nTempCount);
                        if ((nTempCount == 0) && (objControlBCastDetail != null))
                        {
                            // nTempCount is overwritten here, so the market-depth count is no
                            // longer held after this call.
                            objControlBCastDetail.GetFixedInstancesCount(ref nTempCount); // Need to forward it if the instance is Fixed Value
                            if (nTempCount > 0)
                            {
                                ArrayList objMCXSEScripKeys = new ArrayList();
                                objMCXSEScripKeys.Add(strKey);

                                // m_bIsMDAddSent is true only for the duration of the delete call
                                // and is cleared right after it. The delete call's return value is
                                // not checked.
                                m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                ProcessMCXSEFADelBCastRequest(objMCXSEScripKeys, 1);
                                if (nTempCount == 1)
                                {
                                    m_nBCastSentForMarketWatch++;
                                }
                                m_objControlBCastMonitor.m_bIsMDAddSent = false;
                            }
                            else
                            {
                                objControlBCastDetail.GetNonFixedInstancesCount(ref nTempCount);
                                if (nTempCount > 0)
                                {
                                    ArrayList objMCXSEScripKeys = new ArrayList();
                                    objMCXSEScripKeys.Add(strKey);

                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessMCXSEFADelBCastRequest(objMCXSEScripKeys, 2);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                            }
                        }
                    }

                    // Adds a fixed-values instance for the key and lets the monitor set
                    // nMarketDepthRequired through ref. A failure aborts the batch.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (int)UIConstants.FIXED_VALUES_INSTANCE, ref nMarketDepthRequired))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)(int)CErrorCodes.INFORMATION_LEVEL);
                        return (short)CErrorCodes.ERROR_FAILURE;
                    }
                }
                /*
                * If non-fixed bcast request comes then Add fixed instance
                * If market depth is required set key for market depth
                */
                if ((f_nControlBCastType == (int)UIConstants.NONFIXED_INSTANCES_ALLOWED) ||
                    (f_nControlBCastType == (int)UIConstants.FIXED_VALUE_INSTANCES_ALLOWED))
                {
                    // Non-fixed requests reach this block as well as the one above. Here the
                    // instance is added with the type passed in.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (int)UIConstants.FIXED_VALUES_INSTANCE, ref nMarketDepthRequired))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.", (short)(int)CErrorCodes.INFORMATION_LEVEL);
                        return (short)CErrorCodes.ERROR_FAILURE;
                    }

                    // Need to check whether MD is required for this key. If yes set nMarketDepthRequired flag to 1
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()) == true)
                    {
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey.Trim()];

                        int nTempCount = 0;

                        objControlBCastDetail.GetMarketDepthInstancesCount(ref nTempCount);
                        if (nTempCount > 0)
                        {
                            nMarketDepthRequired = 1;
                        }
                    }
                }

                // Items needing market depth stay out of the frame but are still counted below, so
                // the last-item flush still fires.
                if (nMarketDepthRequired == 0)
                {
                    // The option type is copied into a new 3-byte array. The source must be at
                    // most 3 bytes or BlockCopy throws, and a shorter source leaves trailing
                    // zeros.
                    stMCXSEFAOProfileMsgReq.MCXSEFAOProfileReq[nNoOfRecordsInFrame].MCXSEOptionType = new byte[3];
                    stMCXSEFAOProfileMsgReq.MCXSEFAOProfileReq[nNoOfRecordsInFrame].FTCode = objTouchLine.FTCode;
                    stMCXSEFAOProfileMsgReq.MCXSEFAOProfileReq[nNoOfRecordsInFrame].IdentifierOfTheUnderlying = objTouchLine.IdentifierOfTheUnderlying;
                    stMCXSEFAOProfileMsgReq.MCXSEFAOProfileReq[nNoOfRecordsInFrame].MCXSEContractExpiry = objTouchLine.MCXSEContractExpiry;
                    stMCXSEFAOProfileMsgReq.MCXSEFAOProfileReq[nNoOfRecordsInFrame].MCXSEStrikePrice = objTouchLine.MCXSEStrikePrice;
                    Buffer.BlockCopy(objTouchLine.MCXSEOptionType, 0, stMCXSEFAOProfileMsgReq.MCXSEFAOProfileReq[nNoOfRecordsInFrame].MCXSEOptionType, 0, objTouchLine.MCXSEOptionType.Length);
                    nNoOfRecordsInFrame++;
                    // Counts only framed records, and it is this count that drives the throttle
                    // below.
                    m_nBCastSentItems++;
                }                
                // Incremented for every item, including those left out of the frame.
                nNoOfTPMCXSEFAOProfile++;
                /*
                * When maximum no of records are gatheres or all the records are
                * read from the insruments-file send the control bcast request to 
                * the commcli interface.
                */
                if ((nNoOfRecordsInFrame >= 20) ||
                    (nNoOfTPMCXSEFAOProfile >= nLength))
                {
                    // A frame is flushed after 20 records or at the last item. If that last item
                    // was skipped and the frame is empty, nothing is sent.
                    if (nNoOfRecordsInFrame > 0)
                    {
                        stMCXSEFAOProfileMsgReq.NoOfRecords = nNoOfRecordsInFrame;
                        // The length is the full struct size minus all record slots plus the
                        // filled ones. With 5 records, for instance, the unused
                        // MAXIMUM_RECORDS_IN_BCAST_FRAME−5 slots are left off the wire.
                        stMCXSEFAOProfileMsgReq.InfoFeedMsgHeader.MsgLength =
                            Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOCntrlBCastReqMsg()) -
                            (CControlBCastDetail.MAXIMUM_RECORDS_IN_BCAST_FRAME * Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq())) +
                            (stMCXSEFAOProfileMsgReq.NoOfRecords * Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq()));

                        // The buffer is sized to the computed MsgLength before the host-to-network
                        // conversion fills it.
                        byte[] btControlBCastRequestFrame = new byte[stMCXSEFAOProfileMsgReq.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stMCXSEFAOProfileMsgReq, ref btControlBCastRequestFrame))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)(int)CErrorCodes.INFORMATION_LEVEL);
                            return (short)CErrorCodes.ERROR_FAILURE;
                        }

                        int nTransactionCode = (int)CommonDataTypes.eTransCodes.REALTIME_B_CAST_DATA_REQ;

                        // While the connection is not open, the frame is built but not sent and no
                        // error is returned. Its records are then dropped by the reset below.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                        {
                            // A send failure aborts the rest of the batch, and the records after
                            // this frame are not processed.
                            if (-1 == SendMessageToCommCliInterface(nTransactionCode, btControlBCastRequestFrame,btControlBCastRequestFrame.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)(int)CErrorCodes.INFORMATION_LEVEL);
                                return (short)CErrorCodes.ERROR_FAILURE;

                            }
                        }
                    }
                    // Clearing the count makes the next framed item start a new frame with a fresh
                    // header.
                    nNoOfRecordsInFrame = 0;
                }
                // While items remain overall, every 20 framed records cause a 100 ms sleep that
                // blocks the calling thread. For example, with 50 items in total, the 20th framed
                // record triggers a pause. No pause follows the final item, because the processed
                // count then equals the total.
                if (this.m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                {
                    if (m_nBCastSentItems >= 20)
                    {
                        System.Threading.Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }
            }
            // Returns 0 also when every item was kept out of the frames for market depth.
            return 0;
        }
    }
}
