/*
 * Three Bursa Malaysia handlers on the terminal form. The first builds a touchline message for one
 * commodity spread scrip from cached scrip info and, when one exists, the cached touchline record.
 * It routes that message to the given UI window by window name, or to ProcessOtherWindowMessages
 * when no window is given. The other two turn lists of scrips into control-broadcast profile add
 * or delete requests, in batches of up to 20 entries, convert them with
 * m_objHostToNetworkConversion and send them through SendMessageToCommCliInterface. Entries go
 * into a request only as m_objControlBCastMonitor's instance counts allow, and the shared counters
 * m_nBCastProcessedItems, m_nBCastSentItems and m_nBCastTotalItemsToBeProcess pace sending with
 * 100 ms pauses.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Text;

using TickerPlant_Common;
using TickerPlant_UI;

using TickerPlant_Global;

using TickerPlant_NSE;
using TickerPlant_CCIL;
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
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns 0 when the user lacks the privilege or the message was handed on, and -1 when
        /// the scrip lookup, the expiry check or a window's ProcessMessage fails. f_nContractType
        /// is not used for lookup; it is only copied into the outgoing touchline.
        /// </summary>
        private short ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow,
            int f_nFTCode, byte[] f_btExchangeSymbol, int f_nContractType)
        {
            // A missing privilege returns 0 rather than -1, so callers see it as nothing to do,
            // not as an error.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CTPConstants.INSTRUMENT_TYPE_COMSPREAD,
                CConstants.MKT_WATCH_PRIVILEGE) == (short)0)
                return 0;

            // An expiry date of 0 in the scrip info skips the expiry check below entirely.
            int nExpiryDate = 0;

            // Both objects are new on each call, so nothing from an earlier scrip can leak into
            // this message; the touchline is filled either by the record lookup or from the scrip
            // info.
            CTickerPlantBURSAMALAYSIAScripInfo objLorvaDexBURSAMALAYSIAScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
            CTickerPlantBURSAMALAYSIATouchline objLorvaDexBURSAMALAYSIATouchline = new CTickerPlantBURSAMALAYSIATouchline();

            // Scrip info is found by FT code and exchange symbol; if it is missing, the method
            // stops before any window sees a message.
            if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADScripInfo(f_nFTCode, f_btExchangeSymbol, objLorvaDexBURSAMALAYSIAScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip()", " GetBURSAMALYSIASPREADScripInfo() Failed.", 1);
                return -1;
            }

            nExpiryDate = objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;

            if (0 != nExpiryDate)
            {
                // nExpired is seeded with 1 and passed by ref; the method carries on only if
                // CheckForExpiry returns something other than -1 and nExpired still equals 1
                // afterwards. Both failure paths log the same text and return -1.
                Int16 nExpired = 1;
                if (-1 == CCommonFunctions.CheckForExpiry(CTPConstants.INSTRUMENT_TYPE_COMSPREAD, m_nTimeStamp,
                                                                        nExpiryDate, ref nExpired))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                        , "ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip()",
                                        "CCommonFunctions.CheckForExpiry() Failed.", 1);

                    return -1;
                }

                if (1 != nExpired)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                        , "ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip()",
                                        "CCommonFunctions.CheckForExpiry() Failed.", 1);

                    return -1;
                }
            }


            // When no touchline record is cached, the header and identity fields are taken from
            // the scrip info so a message can still be shown. The message code is forced to
            // BURSAMALAYSIA_MKTPICTURE and the length is borrowed from the scrip info header.
            // Price fields keep whatever the freshly constructed object holds.
            if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALAYSIACOMMODITYSPREADTouchlineRecord(f_nFTCode, f_btExchangeSymbol, objLorvaDexBURSAMALAYSIATouchline))
            {
                objLorvaDexBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objLorvaDexBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objLorvaDexBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nMsgCode = CTPConstants.BURSAMALAYSIA_MKTPICTURE;
                objLorvaDexBURSAMALAYSIATouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                objLorvaDexBURSAMALAYSIATouchline.m_nFTCode = objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode;
                objLorvaDexBURSAMALAYSIATouchline.m_nSessionIndicator = objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
                // Buffer.BlockCopy copies a fixed number of bytes; if the source or destination
                // array is shorter than that constant, it throws ArgumentException instead of
                // truncating.
                Buffer.BlockCopy(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, 0, objLorvaDexBURSAMALAYSIATouchline.m_btExchangeSymbol, 0, CTPConstants.BURSAMALAYSIA_EXCHANGE_SYMBOL_SIZE);
                Buffer.BlockCopy(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType, 0, objLorvaDexBURSAMALAYSIATouchline.m_btOptionType, 0, CTPConstants.BURSAMALAYSIA_OPTION_TYPE_SIZE);
                objLorvaDexBURSAMALAYSIATouchline.m_nContractExpiry = objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;

            }

            // These fields are copied from the scrip info in both cases, so description, ISIN and
            // strike data always come from the scrip info, even when a cached touchline record was
            // found. m_btSymbol gets the display symbol, while m_btExchangeSymbol keeps the
            // exchange symbol.
            Buffer.BlockCopy(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription, 0, objLorvaDexBURSAMALAYSIATouchline.m_btSymbolDescription, 0, CTPConstants.BURSAMALAYSIA_SYMBOL_DESCRIPTION_SIZE);
            Buffer.BlockCopy(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol, 0, objLorvaDexBURSAMALAYSIATouchline.m_btSymbol, 0, CTPConstants.BURSAMALAYSIA_EXCHANGE_SYMBOL_SIZE);
            Buffer.BlockCopy(objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN, 0, objLorvaDexBURSAMALAYSIATouchline.m_btISIN, 0, CTPConstants.BURSAMALAYSIA_ISIN_SIZE);
            objLorvaDexBURSAMALAYSIATouchline.m_nStrikePrice = objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
            objLorvaDexBURSAMALAYSIATouchline.m_nStrikePriceMultiplier = objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier;
            objLorvaDexBURSAMALAYSIATouchline.m_nContractType = f_nContractType;

            // Each window's ProcessMessage takes the base CGeneralMessage, so the touchline is
            // passed through that type.
            CGeneralMessage objGeneralMessage = objLorvaDexBURSAMALAYSIATouchline;

            // A non-null window gets the message directly; with no window, delivery is left to
            // ProcessOtherWindowMessages.
            if (null != f_objGeneralUIWindow)
            {
                // Each test is a separate if on GetWindowName, and the cast that follows relies
                // only on that name match. A window whose name matches none of the eight names
                // receives nothing, and the method still returns 0.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    // Every window handler here is called with 0 as the second argument.
                    if (-1 == objFrmMarketDepth.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                                 , "ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip()",
                                                   " ProcessMessage() for Market Depth Failed.", 1);

                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objCfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objCfrmMarketWatch.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                                 , "ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip()",
                                                   " ProcessMessage() for Market Watch Failed.", 1);

                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objCFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objCFrmGetQuotes.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                                 , "ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip",
                                                   " ProcessMessage() for Get Quote Failed.", 1);

                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart objCFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmSelectChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                                 , "ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip()",
                                                   " ProcessMessage() for Normal Chart Failed.", 1);

                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objCFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmPerformanceChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                                 , "ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip()",
                                                   " ProcessMessage() for Performance Chart Failed.", 1);

                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart objCFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objCFrmCustomIndexChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                                 , "ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip",
                                                   " ProcessMessage() for Custom Index Chart Failed.", 1);

                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator objCFrmPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == objCFrmPivotPointCalculator.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                                 , "ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip",
                                                   " ProcessMessage() for Pivot Point Calculator Failed.", 1);

                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales objCFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == objCFrmTimeSales.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                                 , "ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip()",
                                                   " ProcessMessage() for TimeNSales Failed.", 1);

                        return -1;
                    }
                }
            }
            else
            {
                // With no target window, the same message goes to ProcessOtherWindowMessages, and
                // its failure is reported as -1 like a window failure.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                          , "ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip()",
                                            "ProcessOtherWindowMessages() Failed.", 1);
                    return -1;
                }
            }
            return 0;

        }
        /// <summary>
        /// Builds and sends profile add requests. Each list item must be a
        /// tagInfoFeedBURSAMALAYSIAProfileReq or the cast in the loop throws. A null list throws at
        /// Count once the privilege check passes. Returns 0 when done or not privileged, and -1 on
        /// the first key, monitor, conversion or send failure, with earlier batches already sent.
        /// </summary>
        private short ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCast(ArrayList f_objBURSAMALAYSIAFINANCIALFAOTouchlineProfileData, Int16 f_nControlBCastType)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 3) == (short)0)
                return 0;

            Int32 nCountMsg = 0;
            Int32 nLocalCounter = 0;
            // The total item count tells the loop when it has reached the last item, so a final
            // partial batch is flushed.
            Int32 nItemsProcessed = f_objBURSAMALAYSIAFINANCIALFAOTouchlineProfileData.Count;
            Int16 nIsLastInstances = 0;
            // The request object is created once, and its header and entry array are replaced
            // whenever nCountMsg is 0, that is, at the start and after each flush.
            tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg objInfoFeedBURSAMALAYSIACntrlBCastReqMsg = new tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg();
            tagInfoFeedBURSAMALAYSIAProfileReq objInfoFeedBURSAMALAYSIAProfileReq;
            foreach (object objSingleItem in f_objBURSAMALAYSIAFINANCIALFAOTouchlineProfileData)
            {
                // This shared counter grows for every input item, whether or not it is sent, and
                // feeds the pacing test at the end of the loop.
                m_nBCastProcessedItems++;
                objInfoFeedBURSAMALAYSIAProfileReq = (tagInfoFeedBURSAMALAYSIAProfileReq)objSingleItem;
                if (0 == nCountMsg)
                {
                    objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (sbyte)TPContributors.CTPConstants.INSTRUMENT_TYPE_COMDTY;
                    objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (Int16)TPContributors.CTPConstants.TP_SEGMENT_BURSAMALAYSIAFUT;
                    objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = CommonConstants.CNTRL_BCAST_PROFILE_REQ;
                    // The array is sized to MAX_BURSAMALAYSIAFUTURES_STRUCTURES, but the flush at
                    // 20 entries limits how many slots one message fills.
                    objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq = new tagInfoFeedBURSAMALAYSIAProfileReq[CConstants.MAX_BURSAMALAYSIAFUTURES_STRUCTURES];
                }

                string strKey = "";
                // The monitor key is built from the fixed futures segment, commodity instrument
                // type, FT code and exchange symbol, and is trimmed before every monitor call. A
                // CreateKey failure returns -1 and drops the entries collected for the unsent
                // batch.
                if (-1 == CBURSAMALYSIAFINANCIALFAOTouchlineDetail.CreateKey((Int16)CTPConstants.TP_SEGMENT_BURSAMALAYSIAFUT, (short)CTPConstants.INSTRUMENT_TYPE_COMDTY
                                                        , objInfoFeedBURSAMALAYSIAProfileReq.FTCode, objInfoFeedBURSAMALAYSIAProfileReq.ExchangeSymbol, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                                , "ProcessBURSAMALAYSIAFINANCIALFAOCntrlBcast()",
                                                  "CBURSAMALYSIAFINANCIALFAOTouchlineDetail.CreateKey() Failed",
                                                   1
                                     );
                    return -1;
                }

                // Market watch requests are counted when IsKeyExistForFixedBCast returns 0 for the
                // key. It is asked before CheckAndAddScripInstances, so it sees the state before
                // this item is added.
                if (f_nControlBCastType == CConstants.MARKET_WATCH_BCAST && 0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                {
                   m_nBCastSentForMarketWatch++;
                }


                // Reset per item because CheckAndAddScripInstances reports through this ref value.
                nIsLastInstances = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, CConstants.INITIAL_REFERENCE_COUNTER, ref nIsLastInstances))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                            , "ProcessBURSAMALAYSIAFINANCIALFAOCntrlBcast()",
                                            " CheckAndAddScripInstances() Failed.", 1
                        );
                    return -1;
                }

                // Only a result of 0 puts the item into the request. Otherwise the item still
                // advances nLocalCounter but adds nothing to the wire message.
                if (0 == nIsLastInstances)
                {
                    // Each entry gets a fresh symbol buffer of
                    // BURSAMALAYSIA_TOUCHLINE_SMBL_NAME_LEN bytes. BlockCopy copies the whole
                    // source symbol, so a shorter symbol leaves trailing zero bytes and a longer
                    // one throws ArgumentException.
                    objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[nCountMsg].ExchangeSymbol = new byte[CTPConstants.BURSAMALAYSIA_TOUCHLINE_SMBL_NAME_LEN];
                    objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[nCountMsg].FTCode = objInfoFeedBURSAMALAYSIAProfileReq.FTCode;

                    Buffer.BlockCopy(objInfoFeedBURSAMALAYSIAProfileReq.ExchangeSymbol, 0, objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[nCountMsg].ExchangeSymbol, 0, objInfoFeedBURSAMALAYSIAProfileReq.ExchangeSymbol.Length);
                    nCountMsg++;
                    m_nBCastSentItems++;
                }

                nLocalCounter++;
                // A batch is flushed at 20 collected entries or at the last input item. For
                // example, 45 items that all qualify produce messages of 20, 20 and 5 entries. If
                // every remaining item was skipped, nCountMsg is 0 and nothing is sent.
                if (nCountMsg >= 20 || nLocalCounter >= nItemsProcessed)
                {
                    if (0 < nCountMsg)
                    {
                        objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.NoOfRecords = nCountMsg;

                        // The wire length drops the unused array slots: full struct size, minus
                        // all slots, plus the slots in use. For example, if the struct measured
                        // 1000 bytes with 40 slots of 24 bytes, 5 records would give 1000 - 960 +
                        // 120 = 160 bytes.
                        objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg()) -
                                                                                    (CConstants.MAX_BURSAMALAYSIAFUTURES_STRUCTURES * Marshal.SizeOf(
                                                                                                                            new tagInfoFeedBURSAMALAYSIAProfileReq())) +
                                                                                    (objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(
                                                                                                                            new tagInfoFeedBURSAMALAYSIAProfileReq()));
                        // The buffer is sized to that trimmed length and passed by ref for the
                        // converter to fill.
                        byte[] msg = new byte[objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedBURSAMALAYSIACntrlBCastReqMsg,
                                                                                            ref msg))
                        {

                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                            , "ProcessBURSAMALAYSIAFINANCIALFAOCntrlBcast()",
                                            "ConvertHostMsgToNetworkMsg() Failed.", 1
                            );
                            return -1;
                        }


                        Int32 nMsgSource = (int)(ECntrlBCastMsgSource.FROM_TERMINAL);
                        // When the connection status is not 1, the converted batch is not sent and
                        // no error is returned, while the monitor and counters keep the updates
                        // made for its items.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {

                            if (-1 == SendMessageToCommCliInterface(nMsgSource, msg, msg.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                        , "ProcessBURSAMALAYSIAFINANCIALFAOCntrlBcast()",
                                            "SendMessageToCommCliInterface() Failed.", 1
                                         );
                                return -1;
                            }
                        }
                    }
                    // Resetting here makes the next qualifying item start a new header and entry
                    // array.
                    nCountMsg = 0;
                }
                // Pacing: once 20 entries have gone out and the overall operation still has items
                // left, the calling thread sleeps 100 ms and the sent count restarts. With nothing
                // left, the count is not reset and carries into the next call.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }
        /// <summary>
        /// Builds and sends profile delete requests from strings split on '|'. Field 2 is parsed as
        /// an integer and field 3 is taken as the ASCII exchange symbol. The whole untrimmed string
        /// is the monitor key. Fewer than four fields throws IndexOutOfRangeException and a
        /// non-numeric field 2 throws FormatException. Unlike the add method, a null list is logged
        /// and returns -1 before the privilege check.
        /// </summary>
        private short ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCastDelRequest(ArrayList f_objBURSAMALAYSIAFINANCIALFAOArrayList,
                                                                                                    Int16 f_nControlBCastType)
        {
            String strFTCodeExchSym = null;
            String[] strFTCodeExchSyms = null;
            if (null == f_objBURSAMALAYSIAFINANCIALFAOArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                        , "ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCastDelRequest()",
                                          "ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCastDelRequest() Failed.", 1);
                return -1;
            }


            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 3) == (short)0)
                return 0;

            Int32 nCountMsg = 0;
            Int32 nCounter = 0;
            Int32 nLocalCounter = 0;
            Int32 nItemsProcessed = f_objBURSAMALAYSIAFINANCIALFAOArrayList.Count;

            tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg objInfoFeedBURSAMALAYSIACntrlBCastReqMsg = new tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg();

            for (nCounter = 0; nCounter < nItemsProcessed; nCounter++)
            {
                // nLocalCounter advances in step with nCounter, so this reads the same element the
                // loop counter points to.
                strFTCodeExchSym = f_objBURSAMALAYSIAFINANCIALFAOArrayList[nLocalCounter].ToString();
                strFTCodeExchSyms = strFTCodeExchSym.Split('|');
                m_nBCastProcessedItems++;
                if (0 == nCountMsg)
                {
                    // Here the whole request struct is recreated at the start of each batch, not
                    // just its header and array.
                    objInfoFeedBURSAMALAYSIACntrlBCastReqMsg = new tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg();
                    objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (sbyte)TPContributors.CTPConstants.INSTRUMENT_TYPE_COMDTY;
                    objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (Int16)TPContributors.CTPConstants.TP_SEGMENT_BURSAMALAYSIAFUT;
                    objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = CommonConstants.CNTRL_BCAST_PROFILE_DEL_REQ;
                    objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq = new tagInfoFeedBURSAMALAYSIAProfileReq[CConstants.MAX_BURSAMALAYSIAFUTURES_STRUCTURES];
                }

                // IsLastInstancesForFixedBCast is asked before the delete, so the market watch
                // count drops while the monitor still holds this key.
                if (f_nControlBCastType == CConstants.MARKET_WATCH_BCAST && 1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strFTCodeExchSym))
                {
                    m_nBCastSentForMarketWatch--;
                }

                // Reset per item because CheckAndDeleteScripInstances reports through this ref
                // value.
                Int16 nIsLastInstances = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strFTCodeExchSym, f_nControlBCastType, ref nIsLastInstances))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                            , "ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCastDelRequest()",
                                            " CheckAndDeleteScripInstances() Failed.", 1
                        );
                    return -1;
                }

                // Only when CheckAndDeleteScripInstances reports 1 is the item added to the delete
                // request and its cached data removed; other items are counted but not sent.
                if (1 == nIsLastInstances)
                {
                    // The integer parsed from field 2 is stored in the entry's FTCode and used as
                    // the FT code for the touchline delete.
                    Int32 nMarketSegment = Convert.ToInt32(strFTCodeExchSyms[2]);
                    byte[] btExchangeSymbol = Encoding.ASCII.GetBytes(strFTCodeExchSyms[3]);

                    // The symbol is copied into a buffer of BURSAMALAYSIA_TOUCHLINE_SMBL_NAME_LEN
                    // bytes; a longer ASCII symbol makes BlockCopy throw ArgumentException.
                    objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[nCountMsg].ExchangeSymbol = new byte[CTPConstants.BURSAMALAYSIA_TOUCHLINE_SMBL_NAME_LEN];
                    objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[nCountMsg].FTCode = nMarketSegment;

                    Buffer.BlockCopy(btExchangeSymbol, 0,
                                        objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.BURSAMALAYSIAProfileReq[nCountMsg].ExchangeSymbol, 0, btExchangeSymbol.Length);

                    // The cached touchline record and the additional record are removed whatever
                    // these calls return, before the request is sent.
                    m_objBURSAMALAYSIADataInfo.DeleteBURSAMALAYSIAFINANCIALFAOTouchlineRecord(nMarketSegment, btExchangeSymbol);

                    // The additional record is keyed by the fixed futures segment and commodity
                    // instrument type, with fields 2 and 3 parsed again.
                    m_objBURSAMALAYSIADataInfo.DeleteBURSAMALAYSIAAdditionalRecord(CTPConstants.TP_SEGMENT_BURSAMALAYSIAFUT,
                                                                              CTPConstants.INSTRUMENT_TYPE_COMDTY,
                                                                              Convert.ToInt32(strFTCodeExchSyms[2]), Encoding.ASCII.GetBytes(strFTCodeExchSyms[3]));

                    nCountMsg++;
                    m_nBCastSentItems++;
                }
                nLocalCounter++;
                // Same flush rule as the add method: at 20 entries or at the last item, and only
                // when at least one entry was collected.
                if (nCountMsg >= 20 || nLocalCounter >= nItemsProcessed)
                {
                    if (0 < nCountMsg)
                    {
                        objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.NoOfRecords = nCountMsg;

                        // Same trimming as the add request: only the used entry slots count toward
                        // the wire length.
                        objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg()) -
                                                                                    (CConstants.MAX_BURSAMALAYSIAFUTURES_STRUCTURES * Marshal.SizeOf(
                                                                                                                            new tagInfoFeedBURSAMALAYSIAProfileReq())) +
                                                                                    (objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(
                                                                                                                            new tagInfoFeedBURSAMALAYSIAProfileReq()));


                        byte[] msg = new byte[objInfoFeedBURSAMALAYSIACntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedBURSAMALAYSIACntrlBCastReqMsg,
                                                                                            ref msg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                            , "ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCastDelRequest()",
                                            "ConvertHostMsgToNetworkMsg() Failed.", 1
                            );
                            return -1;
                        }
                        Int32 nMsgSource = (int)(ECntrlBCastMsgSource.FROM_TERMINAL);
                        // As with the add request, a closed connection skips the send without an
                        // error, though the cached records are already deleted.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nMsgSource, msg, msg.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
                                        , "ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCastDelRequest()",
                                            "SendMessageToCommCliInterface() Failed.", 1
                                         );
                                return -1;
                            }
                        }


                    }
                    nCountMsg = 0;
                }
                // Same pacing as the add method, using the same shared counters, so add and delete
                // calls in one operation count toward the same limit.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }
    }
}
