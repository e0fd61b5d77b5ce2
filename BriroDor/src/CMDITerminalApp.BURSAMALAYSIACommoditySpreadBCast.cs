/*
 * Routes BURSAMALAYSIA commodity data between the feed data store, the open child windows and the
 * Comm Cli interface. The touchline method looks up a scrip's static details and rejects expired
 * contracts. It then merges those details into the stored touchline record, or builds a minimal
 * one when none is stored, and hands the result to one target window or, when none is given, to
 * ProcessOtherWindowMessages. The two spread methods turn scrip lists into control broadcast
 * (message code 10158) and delete control broadcast (10159) requests, packed up to 20 per message,
 * converted to network order and sent only while the connection is open. Both consult
 * m_objControlBCastMonitor for per-scrip instances and update the shared counters that drive a 100
 * ms pause between batches.
 */
using System;
using System.Collections;
using System.Runtime;
using System.Threading;
using TickerPlant_Common;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_UI;
using System.Runtime.InteropServices;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_BSEINX;
using TickerPlant_ICEX;
using TickerPlant_Insurance;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_MCX;
using TickerPlant_NCX;
using TickerPlant_NMCE;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_SGX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_GBOT;
using TickerPlant_ICE;
using TickerPlant_LIFFE;
using TickerPlant_LME;
using TickerPlant_DGCX;
using TickerPlant_SMX;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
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
using TorveZo;
using TordaVia;
using DalvaRix;
using SelveLor;
using TickerPlant_GeneralFeed;
using VelviNor;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using NorviNor;

namespace BriroDor
{
    // CMDITerminalApp class listen to notification about new records from 
    // Interface class and display the details in suitable child window.
    public partial class CMDITerminalApp : Form
    {
        /************* Methods to process BURSAMALAYSIA Messages *************/
        #region / method ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip() /

        private short ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip(
                                                IGeneralUIWindow         f_objGeneralUIWindow, 
                                                int                    f_nFTCode,
                                                byte[]                 f_btExchangeSymbol,
                                                int                    f_nContractType)
        {
            // When the privilege check with arguments 50 and 1 yields 0, the method returns 0, the
            // success code, so nothing is displayed and no error is logged.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 1))
            {
                return 0;
            }

            // The expiry date comes from the scrip's static detail; a value of 0 skips the expiry
            // check entirely.
            int nExpiryDate = 0;
            // Both objects are new on each call; the scrip info is filled by the lookup below, and
            // the touchline is either filled from the stored record or assembled from the scrip
            // info.
            CTickerPlantBURSAMALAYSIAScripInfo objLorvaDexBURSAMALAYSIAScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
            CTickerPlantBURSAMALAYSIATouchline objLorvaDexBURSAMALAYSIATouchline = new CTickerPlantBURSAMALAYSIATouchline();

            // Static scrip details are required, since the touchline is completed from them; a
            // failed lookup ends the call with -1 before any window is touched.
            if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOScripInfo(
                                        f_nFTCode,
                                        f_btExchangeSymbol,
                                        objLorvaDexBURSAMALAYSIAScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                    "ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip()",
                        " GetBURSAMALYSIAFAOScripInfo() Failed.", 1);

                return -1;
            }

            nExpiryDate = objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;

            if (0 != nExpiryDate)
            {
                // nIsValid starts at 1 and CheckForExpiry, given 50, the current m_nTimeStamp and
                // the expiry date, sets it through the ref; any value other than 1 afterwards is
                // treated as expired.
                short nIsValid = 1;

                // A failing check and an expired contract both return -1 with the same log text,
                // so the log alone does not tell the two cases apart.
                if (-1 == CCommonFunctions.CheckForExpiry(50,
                                                                 m_nTimeStamp, nExpiryDate, ref nIsValid))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                        "ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip()",
                        "CCommonFunctions.CheckForExpiry() Failed.", 1);

                    return -1;
                }

                if (nIsValid != 1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                        "ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip()",
                        "CCommonFunctions.CheckForExpiry() Failed.", 1);

                    return -1;
                }
            }

            // When no touchline is stored yet for this FT code and symbol, one is built from the
            // scrip info so windows still get a row with header, identity and expiry; fields not
            // set here stay as the new object left them.
            if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALAYSIACOMMODITYFAOTouchlineRecord(
                                        f_nFTCode,
                                        f_btExchangeSymbol,
                                        objLorvaDexBURSAMALAYSIATouchline))
            {
                objLorvaDexBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nSegmentId =
                    objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objLorvaDexBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nInstrumentType =
                    objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                // Message code is set to 1 here, while segment id, instrument type and message
                // length are copied from the scrip info header.
                objLorvaDexBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                objLorvaDexBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nMsgLength =
                    objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                objLorvaDexBURSAMALAYSIATouchline.m_nFTCode =
                    objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode;
                objLorvaDexBURSAMALAYSIATouchline.m_nSessionIndicator =
                    objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;

                // BlockCopy copies the full source array length, so each destination array on the
                // touchline must be at least as long as its scrip detail source or the call
                // throws.
                Buffer.BlockCopy(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, 0,
                    objLorvaDexBURSAMALAYSIATouchline.m_btExchangeSymbol, 0,
                    objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol.Length);

                Buffer.BlockCopy(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType, 0,
                    objLorvaDexBURSAMALAYSIATouchline.m_btOptionType, 0,
                    objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType.Length);

                objLorvaDexBURSAMALAYSIATouchline.m_nContractExpiry =
                    objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
            }

            // Description, display symbol, ISIN and strike fields are copied on both paths, so
            // these static values override whatever the stored touchline held.
            Buffer.BlockCopy(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription, 0,
                    objLorvaDexBURSAMALAYSIATouchline.m_btSymbolDescription, 0,
                    objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription.Length);

            Buffer.BlockCopy(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol, 0,
                objLorvaDexBURSAMALAYSIATouchline.m_btSymbol, 0,
                objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol.Length);

            Buffer.BlockCopy(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN, 0,
                objLorvaDexBURSAMALAYSIATouchline.m_btISIN, 0,
                objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN.Length);

            objLorvaDexBURSAMALAYSIATouchline.m_nStrikePrice =
                objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
            objLorvaDexBURSAMALAYSIATouchline.m_nStrikePriceMultiplier =
                objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier;

            // Contract type comes from the caller, not from either stored record.
            objLorvaDexBURSAMALAYSIATouchline.m_nContractType = f_nContractType;

            // The touchline is passed as its base CGeneralMessage so every window receives the
            // same object through ProcessMessage.
            CGeneralMessage objGeneralMessage = objLorvaDexBURSAMALAYSIATouchline;

            // With a target window, its name selects the concrete form to cast to; the checks are
            // separate ifs, and a name matching none of them leaves the message unsent while 0 is
            // still returned.
            if (null != f_objGeneralUIWindow)
            {
                // Window name check is only required to optimize as same type of casting is avoided in common.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    // The cast holds because the name matched; the first ProcessMessage failure
                    // stops the method with -1.
                    CFrmMarketDepth objfrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == objfrmMarketDepth.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip()", " ProcessMessage() for Market Depth Failed."
                            , 1);

                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objfrmMarketWatch.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip()", " ProcessMessage() for Market Watch Failed."
                            , 1);

                        return -1;
                    }
                }

                // Get Quote, the chart windows, the pivot point calculator, Time and Sales and the
                // tick watch follow the same pattern: compare name, cast, call ProcessMessage with
                // 0, return -1 on failure.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objfrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objfrmGetQuotes.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip", " ProcessMessage() for Get Quote Failed."
                            , 1);

                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart objCFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmSelectChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip()",
                            " ProcessMessage() for Normal Chart Failed.", 1);

                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objCFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmPerformanceChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip()",
                            " ProcessMessage() for Performance Chart Failed.", 1);

                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart objCFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmCustomIndexChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed."
                            , 1);

                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator objCFrmPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == objCFrmPivotPointCalculator.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEEQMarketPictureScrip", " ProcessMessage() for Pivot Point Calculator Failed.", 1);

                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales objfrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == objfrmTimeSales.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip()",
                            " ProcessMessage() for TimeNSales Failed.", 1);

                        return -1;
                    }
                }

                // The tick watch name string maps to the CFrmScripWatch form.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
                {
                    CFrmScripWatch objfrmTickWatch = (CFrmScripWatch)f_objGeneralUIWindow;
                    if (-1 == objfrmTickWatch.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessLMEMetalTouchlineScrip",
                            " ProcessMessage() for Tick Watch Failed.", 1);

                        return -1;
                    }
                }
            }
            else if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
            {
                // Reached only when no target window was given and ProcessOtherWindowMessages
                // reported -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip()", "ProcessOtherWindowMessages() Failed.",
                    1);

                return -1;
            }

            // 0 is returned on every path that did not fail, including a window name that matched
            // no branch.
            return 0;
        }


        #endregion
        /************* Methods to process ControlBCast and DelControlBCast Messages *************/
        
        #region / method ProcessBURSAMALAYSIACOMMODITYSPREADCntrlBcast()  /
        /// <summary>
        /// This is function is used to send Profile Request to Comm Cli Interface.
        /// </summary>
        /// <param name="f_objBURSAMALAYSIACOMMODITYSPREADTouchlineProfileData"Object of ArrayList sshows the Scrip Profile</param>
        /// <param name="f_nControlBCastType"Integer represent ControlBCast type</param>
        /// <returns>Integer: 0 - on success,-1 on error</returns>
        private short ProcessBURSAMALAYSIACOMMODITYSPREADCntrlBcast(ArrayList f_objBURSAMALAYSIACOMMODITYSPREADTouchlineProfileData
            , short f_nControlBCastType)
        {
            // When privilege 50/2 is missing, the method returns 0 before any counter changes, so
            // the shared progress counters do not advance for these scrips.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50,
                2))
            {
                return 0;
            }

            int i = 0;
            int j = 0;
            // The total marks the last element so the final partial batch is flushed; an empty
            // list skips the loop and returns 0 without sending.
            int nTotalScripsToBcast = f_objBURSAMALAYSIACOMMODITYSPREADTouchlineProfileData.Count;
            short nIsScripInstancesExists = 0;
            // One request object serves every batch; at the start of each batch (j == 0) only its
            // header and a fresh 50-slot array are replaced, and NoOfRecords is set just before
            // sending.
            tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg objLorvaDexBURSAMALAYSIACntrlBCastReqMsg =
                        new tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg();

            foreach (tagInfoFeedBURSAMALAYSIAProfileReq objLorvaDexBURSAMALAYSIAProfileReq in f_objBURSAMALAYSIACOMMODITYSPREADTouchlineProfileData)
            {
                // Counted for every input item before any filtering, so the throttle below
                // compares this against m_nBCastTotalItemsToBeProcess whether or not the item is
                // sent.
                m_nBCastProcessedItems++;

                if (0 == j)
                {
                    objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader =
                        new tagInfoFeedMsgHeader();
                    objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 2;
                    objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 50;
                    objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10158;

                    objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq =
                        new tagInfoFeedBURSAMALAYSIAProfileReq[50];
                }

                // Logic to Avoid Control BCast for same scrip...
                string strScripKey = "";
                // The key built from 50, 2, FT code and exchange symbol identifies the scrip in
                // m_objControlBCastMonitor; a key failure returns -1 and records already queued in
                // the current batch are not sent.
                if (-1 == CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail.CreateKey(50, 2,
                                                            objLorvaDexBURSAMALAYSIAProfileReq.FTCode, objLorvaDexBURSAMALAYSIAProfileReq.ExchangeSymbol, ref strScripKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYSPREADCntrlBcast()",
                                        "CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail.CreateKey() Failed", 1);
                    return -1;
                }

                // For type 1, a key without an existing fixed broadcast raises
                // m_nBCastSentForMarketWatch; this runs before CheckAndAddScripInstances registers
                // the key, so it sees the state before this add.
                if ((1 == f_nControlBCastType) && (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strScripKey.Trim())))
                {
                    m_nBCastSentForMarketWatch++;
                }

                // Reset per item because the monitor reports through the ref; only a 0 afterwards
                // puts the scrip into the request, other values leave it out of the network
                // message.
                nIsScripInstancesExists = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strScripKey.Trim(),
                                                                            f_nControlBCastType, 1, ref nIsScripInstancesExists))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYSPREADCntrlBcast()", " CheckAndAddScripInstances() Failed."
                        , 1);

                    return -1;
                }

                if (0 == nIsScripInstancesExists)
                {
                    // Each slot gets its own 21-byte buffer; the symbol is copied at its own
                    // length, so a shorter symbol leaves trailing zero bytes.
                    objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[j].ExchangeSymbol =
                        new Byte[21];

                    objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[j].FTCode = objLorvaDexBURSAMALAYSIAProfileReq.FTCode;
                    Buffer.BlockCopy(objLorvaDexBURSAMALAYSIAProfileReq.ExchangeSymbol, 0,
                                    objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[j].ExchangeSymbol, 0,
                                    objLorvaDexBURSAMALAYSIAProfileReq.ExchangeSymbol.Length);

                    j++;
                    // m_nBCastSentItems is a field, so it accumulates queued records across calls
                    // until the throttle below resets it.
                    m_nBCastSentItems++;
                }

                // i counts every item seen, queued or skipped, so the flush test fires on the last
                // item even if that item was already subscribed.
                i++; //No Of scrip processed...
                //Convert and Send ControlBCast request
                if (j >= 20 || i >= nTotalScripsToBcast)
                {
                    // A batch is flushed at 20 queued records or on the last item; the j > 0 test
                    // prevents sending an empty message when the final items were all skipped.
                    if (j > 0)
                    {
                        // MsgLength removes the unused slots from the marshalled size: the struct
                        // size includes 50 profile entries, so with j = 3 the length is the struct
                        // size minus 47 entry sizes, and the buffer below is allocated at exactly
                        // that size.
                        objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.NoOfRecords = j;
                        objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                            Marshal.SizeOf(typeof(tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg))-
                            50 * Marshal.SizeOf(typeof(tagInfoFeedBURSAMALAYSIAProfileReq))+
                            objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedBURSAMALAYSIAProfileReq));

                        Byte[] btControlBCastMessage = new Byte[objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        // Conversion to network order fills the pre-sized buffer; failure returns
                        // -1 and this batch is not sent.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objLorvaDexBURSAMALAYSIACntrlBCastReqMsg,
                                                                                        ref btControlBCastMessage))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYSPREADCntrlBcast()",
                                                "ConvertHostMsgToNetworkMsg() Failed.", 1);

                            return -1;
                        }

                        // Send type 100 is passed through unchanged; when the connection is not
                        // open the batch is skipped and the loop continues, while the monitor has
                        // already recorded these instances.
                        int nSendMessageType = 100;
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nSendMessageType, btControlBCastMessage, btControlBCastMessage.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYSPREADCntrlBcast()",
                                                "SendMessageToCommCliInterface() Failed.", 1);

                                return -1;
                            }
                        }
                    }

                    // j is reset whether or not anything was sent, so the next item starts a new
                    // batch.
                    j = 0;
                }


                // Pause only when more items remain overall and at least 20 records were queued
                // since the last pause; starting from zero counters with 45 new scrips and a total
                // of 45, batches of 20, 20 and 5 go out with a pause after the first two only.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) &&
                    m_nBCastSentItems >= 20) //Sleep for 100 Ms only if items remain to be processed and
                {                            //20 records are already sent...
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            return 0;
        }


        #endregion

        #region / method ProcessBURSAMALAYSIACOMMODITYSPREADCntrlDelBCastRequest() /

        /// <summary>
        /// Used to process DelControlBcast request for Scrips
        /// </summary>
        /// <param name="f_objBURSAMALAYSIACOMMODITYSPREADArrayList">ArrayList of '|' separated scrip keys</param>
        /// <param name="f_nControlBCastType">Integer represent ControlBCast Type</param>
        /// <returns>Integer : 0 - on success,-1 - on error</returns>
        private short ProcessBURSAMALAYSIACOMMODITYSPREADCntrlDelBCastRequest(
                        ArrayList f_objBURSAMALAYSIACOMMODITYSPREADArrayList, short f_nControlBCastType)
        {
            // A null list is the only input check; it is logged and returns -1 before the
            // privilege test.
            if (null == f_objBURSAMALAYSIACOMMODITYSPREADArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYSPREADCntrlDelBCastRequest()", "ProcessBURSAMALAYSIACOMMODITYSPREADCntrlDelBCastRequest() Failed."
                    , 1);

                return -1;
            }

            // As on the add path, missing privilege 50/2 returns 0 with no counters changed.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50,
                2))
            {
                return 0;
            }

            int i = 0;
            int j = 0;
            int k = 0;
            // Each list entry is a '|' separated key string; the fields at index 2 and 3 are taken
            // below as FT code and exchange symbol.
            int nTotalScripsToDelBcast = f_objBURSAMALAYSIACOMMODITYSPREADArrayList.Count;
            tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg objLorvaDexBURSAMALAYSIACntrlBCastReqMsg =
                        new tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg();

            // i drives the loop while k indexes the list and counts processed items; both advance
            // once per pass, so they stay equal.
            for (i = 0; i < nTotalScripsToDelBcast; i++)
            {
                string strScript = f_objBURSAMALAYSIACOMMODITYSPREADArrayList[k].ToString();
                string[] word = strScript.Split('|');
                m_nBCastProcessedItems++;

                if (0 == j)
                {
                    // Here the whole request object is recreated at the start of each batch, with
                    // message code 10159 and a fresh 50-slot array.
                    objLorvaDexBURSAMALAYSIACntrlBCastReqMsg = new tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg();
                    objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader =
                            new tagInfoFeedMsgHeader();
                    objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 2;
                    objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 50;
                    objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10159;

                    objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq =
                        new tagInfoFeedBURSAMALAYSIAProfileReq[50];
                }

                // Logic to Avoid DelControl BCast for same scrip...
                if ((1 == f_nControlBCastType)
                    && (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strScript)))
                {
                    // For type 1, when IsLastInstancesForFixedBCast returns 1 for this key the
                    // market watch count drops; this runs before CheckAndDeleteScripInstances
                    // changes the instance count.
                    m_nBCastSentForMarketWatch--;
                }

                // Set through the ref; only a 1 leads to a network delete request and removal of
                // the stored records, other values leave the scrip subscribed.
                short nIsValidDelControlBCast = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strScript, f_nControlBCastType,
                                                                                    ref nIsValidDelControlBCast))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYSPREADCntrlDelBCastRequest()",
                                        " CheckAndDeleteScripInstances() Failed.", 1);
                    return -1;
                }

                if (1 == nIsValidDelControlBCast)
                {
                    // The third field is parsed as the FT code and the ASCII bytes of the fourth
                    // become the symbol copied into a 21-byte slot.
                    int nFTCode = Convert.ToInt32(word[2]);
                    byte[] btExchangeSymbol = Encoding.ASCII.GetBytes(word[3]);

                    objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[j].ExchangeSymbol =
                           new Byte[21];

                    objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[j].FTCode = nFTCode;
                    Buffer.BlockCopy(btExchangeSymbol, 0,
                                     objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[j].ExchangeSymbol, 0,
                                     btExchangeSymbol.Length);

                    // The stored spread touchline and the additional record, keyed with 50 and 2,
                    // are deleted as soon as the scrip is queued, before the batch is sent.
                    m_objBURSAMALAYSIADataInfo.DeleteBURSAMALAYSIACOMMODITYSPREADTouchlineRecord(nFTCode, btExchangeSymbol);

                    m_objBURSAMALAYSIADataInfo.DeleteBURSAMALAYSIAAdditionalRecord(
                                            50,
                                            2,
                                            Convert.ToInt32(word[2]),
                                            Encoding.ASCII.GetBytes(word[3]));

                    j++;
                    m_nBCastSentItems++;
                }

                // k reaching the list count flushes the last partial batch.
                k++; //Inc count of scrip processed...
                //Convert and Send ControlBCast request
                if (j >= 20 || k >= nTotalScripsToDelBcast)
                {
                    // Same flush rules and length formula as the add path: at most 20 records per
                    // message and no message when j is 0.
                    if (j > 0)
                    {
                        objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.NoOfRecords = j;
                        objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                            Marshal.SizeOf(typeof(tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg)) -
                                    50 * Marshal.SizeOf(typeof(tagInfoFeedBURSAMALAYSIAProfileReq)) +
                                    objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedBURSAMALAYSIAProfileReq));

                        Byte[] btControlBCastMessage = new Byte[objLorvaDexBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objLorvaDexBURSAMALAYSIACntrlBCastReqMsg,
                                                                                            ref btControlBCastMessage))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYSPREADCntrlDelBCastRequest()",
                                                "ConvertHostMsgToNetworkMsg() Failed.", 1);

                            return -1;
                        }

                        // When the connection is closed the batch is skipped, although the stored
                        // records for its scrips are already deleted.
                        int nSendMessageType = 100;
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nSendMessageType, btControlBCastMessage, btControlBCastMessage.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYSPREADCntrlDelBCastRequest()",
                                                    "SendMessageToCommCliInterface() Failed.", 1);

                                return -1;
                            }
                        }
                    }

                    j = 0;
                }

                // Same throttle as the add path, sharing m_nBCastSentItems and
                // m_nBCastProcessedItems with it.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) &&
                    m_nBCastSentItems >= 20) //Sleep for 100 Ms only if items remain to be processed and
                {                            //20 records are already sent...
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }// first for

            // 0 is returned after all items, including when batches were skipped because the
            // connection was closed.
            return 0;
        }


        #endregion
    }
}
