/*
 * Two methods of the terminal form serve live quotes for contracts identified by code, instrument
 * bytes, expiry, strike and option type, and both first check the same privilege on (4, 2).
 * ProcessNSEFAOTouchlineScrip builds one touchline record from several sources: the stored
 * touchline, the scrip master, company and sector lookups, and the historical LTP/OI hash. It
 * hands the record to the window whose name matches, or to ProcessOtherWindowMessages when no
 * window is given, and then runs the open-interest step. ProcessNSEFAOCntrlBCast turns a list of
 * profile requests into control-broadcast request packets of at most 20 entries, registering each
 * key with the broadcast monitor and leaving out keys that market depth already holds. Both return
 * 0 on success or on a silent skip and -1 after logging a failure, and the batching method updates
 * form-level m_nBCast counters that pace sending across calls.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using VelviNor;
using TickerPlant_UI;



namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        /// <summary>
        /// Returns 0 when the privilege is missing or the contract has expired. Returns -1 after
        /// logging when a lookup, a window update or the follow-up open-interest step fails.
        /// Returns 0 once the record has been dispatched and open interest processed.
        /// </summary>
        public short ProcessNSEFAOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] l_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nContractType)
        {
            short nPrivilege;
            // A result of 0 means the privilege is not granted, and the method then does nothing
            // and reports success rather than an error.
            nPrivilege = m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2);
            if (nPrivilege == 0)
                return 0;

            short nExpiryDateStatus;
            // Starts as 1. CheckForExpiry may set it to 0, and the value is reused later as the
            // flag that allows the tick-watch update.
            nExpiryDateStatus =  1;
            if (CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, f_nExpiryDate, ref  nExpiryDateStatus) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip()", " CCommonFunctions.CheckForExpiry() Failed.", 1);
                return -1;
            }

            // An expired contract is dropped quietly with 0, before any record is built or any
            // other lookup is made.
            if(nExpiryDateStatus == 0)
                return 0;

            CTickerPlantNSEFAOScripInfo objNSEFAOScripRecord;
            CTickerPlantNSEFAOTouchline objNSEFAOTouchlineRecord;
            string  strCompName="";
            string strSectorName="";
            int  nSectorCode=0;
            string strKey="";

            // Historical LTP and OI default to 0 and keep that value when the key cannot be built
            // or the hash has no entry for it.
            TickerPlant_Common.tagTerminalHistoricalColInfo objHistoricalColInfo = new TickerPlant_Common.tagTerminalHistoricalColInfo();
            objHistoricalColInfo.LTP = 0;
            objHistoricalColInfo.OI = 0;
            objNSEFAOScripRecord = new TickerPlant_NSE.CTickerPlantNSEFAOScripInfo();
            objNSEFAOTouchlineRecord = new TickerPlant_NSE.CTickerPlantNSEFAOTouchline();
           
            // This first lookup only decides whether the tick-watch window may receive the update.
            // A miss clears nExpiryDateStatus, so the tick-watch branch further down is skipped
            // while the other windows still receive a record.
            if (m_objNSEDataInfo.GetNSEFAOTouchlineRecord(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, objNSEFAOTouchlineRecord) == -1)
                nExpiryDateStatus = 0;

            // A missing company name aborts with -1. The sector lookups below only log on failure,
            // leaving nSectorCode at 0 and strSectorName empty.
            if (m_objGlobalDataInfo.GetCompanyName(f_nFTCode, ref strCompName) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()", "  GetCompanyName() Failed.", 1);
                return -1;
            }

            if (m_objGlobalDataInfo.GetSectorCode(f_nFTCode, ref nSectorCode) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQTouchlineScrip()", "  GetSectorCode() Failed.", 1);
            }
            if (m_objGlobalDataInfo.GetSectorName(nSectorCode,ref strSectorName) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQTouchlineScrip()", "  GetSectorCode() Failed.", 1);
            }
            // Only the arbitrage watch requires a non-empty company name and fails with -1 without
            // one; other windows accept a record whose description stays empty.
            if (null != f_objGeneralUIWindow && "" == strCompName && CfrmArbitrageWatch.GetArbitrageWatchString() == f_objGeneralUIWindow.GetWindowName())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()", "  GetCompanyName() Failed. Company Name not present Company Master table.", 1);
                return -1;
            }

            // The scrip master record supplies the static fields copied into the touchline below,
            // so its absence is fatal.
            if (m_objNSEDataInfo.GetNSEFAOScrip(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref objNSEFAOScripRecord) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip()", " GetNSEFAOScrip() Failed.", 1);
                return -1;
            }
            // Same call as the earlier lookup, now made with the scrip record in hand. When no
            // touchline is found, the record is seeded from the scrip master with message code 1,
            // market type 'N' and the first 3 option-type bytes, so the windows still get header
            // and contract fields.
            if (m_objNSEDataInfo.GetNSEFAOTouchlineRecord(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType,objNSEFAOTouchlineRecord) == -1)
            {
                objNSEFAOTouchlineRecord.m_objTickerPlantMsgHeader.m_nSegmentId = objNSEFAOScripRecord.m_objTickerPlantMsgHeader.m_nSegmentId;
                objNSEFAOTouchlineRecord.m_objTickerPlantMsgHeader.m_nInstrumentType = objNSEFAOScripRecord.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objNSEFAOTouchlineRecord.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                objNSEFAOTouchlineRecord.m_objTickerPlantMsgHeader.m_nMsgLength = objNSEFAOScripRecord.m_objTickerPlantMsgHeader.m_nMsgLength;
                objNSEFAOTouchlineRecord.m_nFTCode = objNSEFAOScripRecord.m_objTickerPlantScripDetail.m_nFTCode;
                objNSEFAOTouchlineRecord.m_nExpiryDate = objNSEFAOScripRecord.m_objTickerPlantScripDetail.m_nExpiryDate;
                objNSEFAOTouchlineRecord.m_nStrikePrice = objNSEFAOScripRecord.m_objTickerPlantScripDetail.m_nStrikePrice;
                objNSEFAOTouchlineRecord.m_nTickSize = objNSEFAOScripRecord.m_objTickerPlantScripDetail.m_nTickSize;
                objNSEFAOTouchlineRecord.m_btMarketType = Convert.ToByte('N');
                Buffer.BlockCopy(objNSEFAOScripRecord.m_objTickerPlantScripDetail.m_btOptionType, 0, objNSEFAOTouchlineRecord.m_btOptionType, 0, 3);
            }

            //Get key and check if record is available in the historical market watch hash for LTP and OI
            if (CreateKeyNSEFAO(objNSEFAOTouchlineRecord, objNSEFAOScripRecord, ref strKey) == 0 && null != strKey)
            {
                getHistoryMarketWatchDataFromHash(strKey, ref objHistoricalColInfo);
            }
            objNSEFAOTouchlineRecord.m_nHistoricalLTP = objHistoricalColInfo.LTP; //(From Record got From Hash or if not found then defult set to zero)
            objNSEFAOTouchlineRecord.m_nHistoricalOI = objHistoricalColInfo.OI; // (From Record got From Hash or if not found then defult set to zero)

            // Copies exactly as many bytes as the ASCII encoding of the sector name produces. An
            // empty name copies nothing, and bytes of the field past the copied length are left as
            // they were.
            Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(strSectorName), 0, objNSEFAOTouchlineRecord.m_btSectorName, 0, System.Text.Encoding.ASCII.GetBytes(strSectorName).Length);


            // The company name goes into the description field the same way, one byte per
            // character.
            Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(strCompName), 0, objNSEFAOTouchlineRecord.m_btFTDescription,0, System.Text.Encoding.ASCII.GetBytes(strCompName).Length);
            objNSEFAOTouchlineRecord.m_nIssueMaturityDate = objNSEFAOScripRecord.m_objTickerPlantScripDetail.m_nIssueMaturityDate;
            objNSEFAOTouchlineRecord.m_nIssueStartDate = objNSEFAOScripRecord.m_objTickerPlantScripDetail.m_nIssueStartDate;
            // These are fixed-width copies of 11 symbol bytes and 7 instrument-name bytes from the
            // scrip master, so both source arrays must hold at least that many bytes.
            Buffer.BlockCopy(objNSEFAOScripRecord.m_objTickerPlantScripDetail.m_btSymbol, 0, objNSEFAOTouchlineRecord.m_btSymbol, 0, 11);
            Buffer.BlockCopy(objNSEFAOScripRecord.m_objTickerPlantScripDetail.m_btInstrumentName, 0,objNSEFAOTouchlineRecord.m_btInstrument, 0, 7);
            objNSEFAOTouchlineRecord.m_nMarketLot =objNSEFAOScripRecord.m_objTickerPlantScripDetail.m_nMinimumLotQuantity;
            // Runs after the instrument-name copy, so the caller's bytes overwrite the first
            // l_btInstrument.Length bytes of that field. A 7-byte argument fully replaces the name
            // taken from the scrip master.
            Buffer.BlockCopy(l_btInstrument, 0, objNSEFAOTouchlineRecord.m_btInstrument, 0, l_btInstrument.Length);
            objNSEFAOTouchlineRecord.m_nContractType = f_nContractType;


            // The touchline record is passed on as its general message base type, and every branch
            // below hands over this same object.
            CGeneralMessage objGeneralMsg;
            objGeneralMsg = objNSEFAOTouchlineRecord;
            // Each test compares the window's name with one form's name string and casts to that
            // form. The tests are separate ifs, not else-if, so every one whose string matches
            // runs. The first ProcessMessage failure returns -1 before later windows and open
            // interest are handled.
            if (null != f_objGeneralUIWindow)
            {

                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth objFrmMarketDepth;
                    objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (objFrmMarketDepth.ProcessMessage(objGeneralMsg, 0) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip()", "  ProcessMessage() for Market Depth Failed.", 1);
                        return -1;
                    }

                }

                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objFrmMarketWatch;
                    objFrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (objFrmMarketWatch.ProcessMessage(objGeneralMsg, 0) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip()", "  ProcessMessage() for Market Watch Failed.", 1);
                        return -1;
                    }
                }


                if (f_objGeneralUIWindow.GetWindowName() == CfrmArbitrageWatch.GetArbitrageWatchString())
                {
                    CfrmArbitrageWatch objCfrmArbitrageWatch;
                    objCfrmArbitrageWatch = (CfrmArbitrageWatch)f_objGeneralUIWindow;
                    if (objCfrmArbitrageWatch.ProcessMessage(objGeneralMsg, 0) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip()", "  ProcessMessage() for Arbitrage Watch Failed.", 1);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
				{
					CFrmGetQuotes objCFGetQuote;
					objCFGetQuote  = (CFrmGetQuotes)f_objGeneralUIWindow;
					if(objCFGetQuote.ProcessMessage(objGeneralMsg,0)==-1)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEEQMarketPictureScrip"," ProcessMessage() for Get Quote Failed.",1);
						return -1;
					}
				}

				if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
					
				{
					
					CFrmSelectChart objFrmChart;
					objFrmChart = (CFrmSelectChart)f_objGeneralUIWindow;
					if(objFrmChart.ProcessMessage(objGeneralMsg,0)==-1)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOTouchlineScrip()"," ProcessMessage() for Normal Chart Failed.",1);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
					
				{
					
					CFrmPerformanceChart objFrmChart;
					objFrmChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
					if(objFrmChart.ProcessMessage(objGeneralMsg,0)==-1)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOTouchlineScrip"," ProcessMessage() for Performance Chart Failed.",1);
						return -1;
					}
				}

				if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
					
				{
					
					CFrmCustomIndexChart objFrmChart;
					objFrmChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
					if(objFrmChart.ProcessMessage(objGeneralMsg,0)==-1)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOTouchlineScrip"," ProcessMessage() for Custom Index Chart Failed.",1);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
				{
					CFrmTimeSales objCFTimeSales;
					objCFTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
					if(objCFTimeSales.ProcessMessage(objGeneralMsg,0)==-1)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessNSEFAOTouchlineScrip"," ProcessMessage() for TimeAndSales Failed.",1);
						return -1;
					}
				}
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator objCFrmPivotPointCalculator;
                    objCFrmPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (objCFrmPivotPointCalculator.ProcessMessage(objGeneralMsg, 0) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionCalculator.GetOptionCalculatorString())
                {
                    CFrmOptionCalculator objCFrmOptionCalculator;
                    objCFrmOptionCalculator = (CFrmOptionCalculator)f_objGeneralUIWindow;
                    if (objCFrmOptionCalculator.ProcessMessage(objGeneralMsg, 0) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for TimeAndSales Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionChainReq.GetOptionChainString())
                {
                    CFrmOptionChainReq objCFrmOptionChainReq;
                    objCFrmOptionChainReq = (CFrmOptionChainReq)f_objGeneralUIWindow;
                    if (objCFrmOptionChainReq.ProcessMessage(objGeneralMsg, 0) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for TimeAndSales Failed.", 1);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionIVandGreek.GetOptionGreekString())
                {
                    CFrmOptionIVandGreek objCFrmOptionIVandGreek;
                    objCFrmOptionIVandGreek = (CFrmOptionIVandGreek)f_objGeneralUIWindow;
                    if (objCFrmOptionIVandGreek.ProcessMessage(objGeneralMsg, 0) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for OptionGreeks Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionIVandGreeksChart.GetOptionGreekChartString())
                {
                    CFrmOptionIVandGreeksChart objCFrmOptionIVandGreekChart;
                    objCFrmOptionIVandGreekChart = (CFrmOptionIVandGreeksChart)f_objGeneralUIWindow;
                    if (objCFrmOptionIVandGreekChart.ProcessMessage(objGeneralMsg, 0) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for OptionGreeksChart Failed.", 1);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionOIAnalysis.GetOptionOIAnalysisString())
                {
                    CFrmOptionOIAnalysis objCFrmOptionOIAnalysis;
                    objCFrmOptionOIAnalysis = (CFrmOptionOIAnalysis)f_objGeneralUIWindow;
                    if (objCFrmOptionOIAnalysis.ProcessMessage(objGeneralMsg, 0) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for OI Analysis Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionChgInOIAnalysis.GetOptionChgInOIAnalysisString())
                {
                    CFrmOptionChgInOIAnalysis objCFrmOptionChginOIAnalysis;
                    objCFrmOptionChginOIAnalysis = (CFrmOptionChgInOIAnalysis)f_objGeneralUIWindow;
                    if (objCFrmOptionChginOIAnalysis.ProcessMessage(objGeneralMsg, 0) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for Chg In OI Analysis Failed.", 1);
                        return -1;
                    }
                }
                // Tick watch is updated only while nExpiryDateStatus is still 1, which means the
                // first touchline lookup found a record for this contract.
                if (nExpiryDateStatus == 1)
                {
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
                    {
                        CFrmScripWatch objScripWatch;
                        objScripWatch = (CFrmScripWatch)f_objGeneralUIWindow;
                        if (objScripWatch.ProcessMessage(objGeneralMsg, 0) == -1)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for Tick Watch Failed.", 1);
                            return -1;
                        }
                    }
                }

            }
            else
            {
                // With no target window, the record goes through ProcessOtherWindowMessages with
                // the same second argument 0 that each form receives.
                if (-1 == ProcessOtherWindowMessages(objGeneralMsg, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip()", "  ProcessOtherWindowMessages() Failed.", 1);
                    return -1;
                }
            }


            // Open interest is processed for the same contract after the touchline on both the
            // window and the no-window path, and its failure fails the whole call.
            if (-1 == ProcessNSEFAOOpenInterestScrip(f_objGeneralUIWindow, f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOOpenInterestScrip()", "  ProcessOtherWindowMessages() Failed.", 1);
                return -1;
            }


            return 0;
        }





        /// <summary>
        /// Returns 0 after all entries are handled, including an empty list (nothing is sent) or a
        /// missing privilege. Returns -1 at the first key, registration, conversion or send
        /// failure, and packets already sent stay sent. f_nControlBCastType 1 and 2 register keys
        /// and skip those held by market depth; 3 may first call ProcessNSEFAODelBCastRequest and
        /// then registers; any other value registers nothing and packs every entry with code 10012.
        /// </summary>
        private short ProcessNSEFAOCntrlBCast(ArrayList f_objNSEFAOTouchlineProfileData, short f_nControlBCastType)
        {
            short nPrivilege;
            nPrivilege = m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2);
            if (nPrivilege == 0)
                return 0;

            // nScripIndex counts entries in the packet being filled and returns to 0 after each
            // flush. nProcessedRecords counts every list item, packed or skipped, so the last
            // partial packet still flushes even when the final item is skipped.
            int nScripIndex = 0;
            int nProcessedRecords = 0;
            int nTotalRecords = f_objNSEFAOTouchlineProfileData.Count;

            
            short nRetGetQuoteAdded=0;


            // One packet object serves every batch, and its header and slot array are rebuilt
            // whenever a new batch begins.
            TickerPlant_NSE.tagInfoFeedNSEFAOCntrlBCastReqMsg objPacket;
            objPacket = new TickerPlant_NSE.tagInfoFeedNSEFAOCntrlBCastReqMsg();
            TickerPlant_NSE.tagInfoFeedNSEFAOProfileReq objInfoFeedNSEFAOProfileReq;

            foreach (object objTemp in f_objNSEFAOTouchlineProfileData)
            {
                // Form-level progress counter kept across calls, compared with
                // m_nBCastTotalItemsToBeProcess at the end of each iteration to decide on pausing.
                m_nBCastProcessedItems++;
                // Each list item must be a tagInfoFeedNSEFAOProfileReq, since the cast throws on
                // anything else.
                objInfoFeedNSEFAOProfileReq = (TickerPlant_NSE.tagInfoFeedNSEFAOProfileReq)objTemp;

                // A new batch begins with message code 10306 for type 3 and 10012 for every other
                // type, segment 4 and instrument type 2, the same pair used to build the key
                // below.
                if (0 == nScripIndex)
                {
                    objPacket.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    objPacket.InfoFeedMsgHeader.InstrumentType = 2;
                    objPacket.InfoFeedMsgHeader.SegmentId = 4;
                    if (f_nControlBCastType == 3)
                    {
                        objPacket.InfoFeedMsgHeader.MsgCode = 10306;
                    }
                    else
                    {
                        objPacket.InfoFeedMsgHeader.MsgCode = 10012;

                    }
                    // 50 slots are allocated, but the flush test below sends once 20 are filled,
                    // so no more than 20 are used per packet.
                    objPacket.NSEFAOProfileReq = new TickerPlant_NSE.tagInfoFeedNSEFAOProfileReq[50];
                }

                string strKey = "";

                // The key built from segment 4, instrument type 2 and the contract fields names
                // this contract in the monitor hash and in m_objHashAppliedBCastKeys.
                if (-1 == CNSEFAOTouchlineDetail.CreateKey(4, 2, objInfoFeedNSEFAOProfileReq.FTCode, objInfoFeedNSEFAOProfileReq.Instrument, objInfoFeedNSEFAOProfileReq.ExpiryDate, objInfoFeedNSEFAOProfileReq.StrikePrice, objInfoFeedNSEFAOProfileReq.OptionType, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOCntrlBCast()", "CNSEFAOTouchlineDetail.CreateKey() Failed", 1);
                    return -1;
                }
                if (f_nControlBCastType == 1 || f_nControlBCastType == 3)
                {
                    // For types 1 and 3, a key the monitor reports as not under fixed broadcast
                    // (result 0) adds one to the market-watch send count.
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
                // Reset for each entry. 0 means the entry is packed, and CheckAndAddScripInstances
                // (through its ref argument) or the market-depth test below can change it so that
                // the entry is skipped.
                nRetGetQuoteAdded = 0;
  
                if (f_nControlBCastType == 3)
                {
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {


                        // The market-depth instance count decides whether type 3 touches existing
                        // registrations at all. A key already held by market depth is left alone
                        // and only registered again below.
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey];
                        int nMarketDepthScripCount = 0;
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref nMarketDepthScripCount);
                        if (nMarketDepthScripCount == 0)
                        {
                            // Each key is recorded once in the applied-keys hash, and a repeat of
                            // the same key is not added again.
                            if (!m_objHashAppliedBCastKeys.ContainsKey(strKey))
                                m_objHashAppliedBCastKeys.Add(strKey, strKey);

                            if (null != objControlBCastDetail)
                            {
                                int nLength = 0;
                                objControlBCastDetail.GetFixedInstancesCount(ref nLength);
                                if (nLength > 0)
                                {
                                    ArrayList ListTemp = new ArrayList();
                                    ListTemp.Add(strKey);
                                    // m_bIsMDAddSent is true only for the span of the delete
                                    // request and is cleared right after, so later calls see it
                                    // false.
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    ProcessNSEFAODelBCastRequest(ListTemp, 1);
                                    // Only a single fixed instance adds to
                                    // m_nBCastSentForMarketWatch here, while two or more leave it
                                    // unchanged.
                                    if (nLength == 1)
                                    {
                                        m_nBCastSentForMarketWatch++;
                                    }
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                                else
                                {
                                    // Non-fixed registrations are consulted only when there is no
                                    // fixed one, so at most one delete request is issued per
                                    // entry.
                                    objControlBCastDetail.GetNonFixedInstancesCount(ref nLength);
                                    if (nLength > 0)
                                    {
                                        ArrayList objTempList = new ArrayList();
                                        objTempList.Add(strKey);
                                        m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                        ProcessNSEFAODelBCastRequest(objTempList, 2);
                                        m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                    }
                                }
                            }
                        }
                    }

                    // Registers the key as type 3, and the value left in nRetGetQuoteAdded decides
                    // below whether the entry is packed.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, 1, ref nRetGetQuoteAdded))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.", 1);
                        return -1;
                    }
                }


                // Types 1 and 2 register first and then force nRetGetQuoteAdded to 1 when the key
                // already has a market-depth instance, which keeps the entry out of the packet.
                if (f_nControlBCastType == 1 ||
                    f_nControlBCastType == 2)
                {
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, 1, ref nRetGetQuoteAdded))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.", 1);
                        return -1;
                    }
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        CControlBCastDetail objControlBCastDetail;
                        objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey.Trim()];
                        int nMarketDepthScripCount = 0;
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref nMarketDepthScripCount);

                        if (nMarketDepthScripCount > 0)
                        {
                            nRetGetQuoteAdded = 1;
                        }

                    }
                }


                // Only entries left at 0 are packed. Instrument and option type get fresh 7- and
                // 3-byte buffers, so the request arrays may be no longer than that, and market
                // type is always 'N'.
                if (nRetGetQuoteAdded == 0)
                {
                    objPacket.NSEFAOProfileReq[nScripIndex].FTCode = objInfoFeedNSEFAOProfileReq.FTCode;
                    objPacket.NSEFAOProfileReq[nScripIndex].Instrument = new byte[7];
                    objPacket.NSEFAOProfileReq[nScripIndex].MarketType = Convert.ToByte('N');
                    objPacket.NSEFAOProfileReq[nScripIndex].OptionType = new byte[3];
                    objPacket.NSEFAOProfileReq[nScripIndex].StrikePrice = objInfoFeedNSEFAOProfileReq.StrikePrice;
                    objPacket.NSEFAOProfileReq[nScripIndex].ExpiryDate = objInfoFeedNSEFAOProfileReq.ExpiryDate;
                    Buffer.BlockCopy(objInfoFeedNSEFAOProfileReq.OptionType, 0, objPacket.NSEFAOProfileReq[nScripIndex].OptionType, 0, objInfoFeedNSEFAOProfileReq.OptionType.Length);
                    Buffer.BlockCopy(objInfoFeedNSEFAOProfileReq.Instrument, 0, objPacket.NSEFAOProfileReq[nScripIndex].Instrument, 0, objInfoFeedNSEFAOProfileReq.Instrument.Length);
                    nScripIndex++;
                    // Counts packed entries since the last pause and is reset by the throttle
                    // check at the bottom of the loop.
                    m_nBCastSentItems++;
                }

                nProcessedRecords++;
                // Flushes when 20 entries are queued or the last list item has been seen. A flush
                // with nothing queued sends nothing but still resets the index.
                if ((nScripIndex >= 20) || (nProcessedRecords >= nTotalRecords))
                {
                    if (nScripIndex > 0)
                    {
                        objPacket.NoOfRecords = nScripIndex;
                        // The length leaves out unused slots. The marshalled size of the full
                        // 50-slot message minus 50 entry sizes is the fixed part, plus one entry
                        // size per record, so 3 records give the fixed part plus 3 entry sizes.
                        objPacket.InfoFeedMsgHeader.MsgLength = (short)Marshal.SizeOf(typeof(TickerPlant_NSE.tagInfoFeedNSEFAOCntrlBCastReqMsg)) - 50 * (short)Marshal.SizeOf(typeof(TickerPlant_NSE.tagInfoFeedNSEFAOProfileReq)) + (short)((objPacket.NoOfRecords) * Marshal.SizeOf(typeof(TickerPlant_NSE.tagInfoFeedNSEFAOProfileReq)));

                        // The buffer is sized to that trimmed length and filled in network form by
                        // ConvertHostMsgToNetworkMsg.
                        byte[] btToBeDispatched = new byte[objPacket.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objPacket, ref btToBeDispatched))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                            return -1;
                        }

                        // Server id 100 is the destination given to SendMessageToCommCliInterface
                        // for every batch.
                        int nCommAppServerId = 100;

                        // When the connection status is not 1, the packet is discarded without an
                        // error and the loop continues; only a failed send returns -1.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                            if (-1 == SendMessageToCommCliInterface(nCommAppServerId, btToBeDispatched, btToBeDispatched.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", 1);
                                return -1;
                            }
                    }
                    nScripIndex = 0;
                }
                // While more items remain across calls, the thread sleeps 100 ms after every 20
                // packed entries and the count restarts. Starting from a zero count, a run of 45
                // packable items pauses after the 20th and the 40th.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= 20))
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }

            }
            return 0;
        }
        
    }

   }
