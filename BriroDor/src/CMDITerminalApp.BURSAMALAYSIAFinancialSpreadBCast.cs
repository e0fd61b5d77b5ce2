/*
 * Handles Bursa Malaysia financial data on the terminal: it builds a touchline message for one FAO
 * scrip and hands it to a UI window, and it batches subscribe and unsubscribe requests for spread
 * scrips to the feed. The touchline method merges stored scrip master data into a cached or
 * freshly built touchline, then routes it by window name or to the other-window handler. Both
 * spread methods share the broadcast counters held on the form (processed, sent, market-watch).
 * They also share a batching pattern: up to 20 profile records per request, a length computed from
 * the record count, and network conversion before sending. Every method returns 0 on success or
 * when the user lacks the exchange privilege, and -1 after logging a failure.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BriroDor
{
    using TickerPlant_Global;
    using TickerPlant_NSE;
    using TickerPlant_BSE;
    using TickerPlant_INTL_FOREX;
    using TickerPlant_NCDEX;
    using TickerPlant_CCIL;
    using TickerPlant_CSE;
    using TickerPlant_ICEX;
    using TickerPlant_NCX;
    using TickerPlant_MCX;
    using TickerPlant_LME;
    using TickerPlant_TPContributors;
    using TickerPlant_MCX_SE;
    using TickerPlant_DowJonesNews;
    using TickerPlant_MoneyMarket;
    using NorviNor;
    using TickerPlant_COMEX;
    using TickerPlant_NYMEX;
    using TickerPlant_BSEINX;
    using TickerPlant_AgriWatch;
    using TickerPlant_Tullett;
    using TickerPlant_NSECOM;
    using TickerPlant_BSECOM;
    using TickerPlant_GlobalIndices;
    using TickerPlant_SGX;
    using TickerPlant_DGCX;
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
    using TickerPlant_Common;
    using TickerPlant_FIMMDA;
    using TickerPlant_FBIL;
    using TickerPlant_NorviNor;
    using SelveLor;
    using TickerPlant_TPContentsNews;
    using TickerPlant_UI;
    using TickerPlant_ACE;
    using TickerPlant_NSEL;
    using TordaVia;
    using VelviNor;
    using DalvaRix;
    using Tickerplant_SpreadSymbol;

    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region "ControlBCast"
        /// <summary>
        /// Returns 0 without doing anything when the privilege is off, -1 when scrip lookup,
        /// expiry, or window processing fails, and 0 otherwise. The touchline object is rebuilt on
        /// every call, so no state from an earlier call leaks into the message sent to the window.
        /// </summary>
        private short ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btExchangeSymbol, int f_nContractType)
        {
            // A privilege result of 0 means not allowed. The method then returns 0 rather than -1,
            // so callers treat a disallowed scrip as handled and nothing is logged. This gate uses
            // the board-lot allocation control, while the spread methods below use the commodity
            // spread control.
            if(0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CUserPrivilegesInfo.EUserPrivileges.ENUM_EXCHANGE_BURSAMALAYSIA, (int)CUserControlledInfo.EUserControlled.ENUM_BURSAMALAYSIA_GRP_BOARDLOT_ALLOCATION))
            {
                return 0;
            }

            int nExpiryDate = 0;
            CTickerPlantBURSAMALAYSIAScripInfo objBURSAMALAYSIAFINANCIALFAOScripinfo = new CTickerPlantBURSAMALAYSIAScripInfo();
            CTickerPlantBURSAMALAYSIATouchline objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline = new CTickerPlantBURSAMALAYSIATouchline();

            // The scrip master record is required: the expiry check, the fallback header and the
            // description, symbol, ISIN and strike fields below all come from it.
            if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOScripInfo(f_nFTCode, f_btExchangeSymbol, objBURSAMALAYSIAFINANCIALFAOScripinfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip()", " GetBURSAMALYSIAFINANCIALFAOScripInfo() Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
                return -1;
            }
            
            nExpiryDate = objBURSAMALAYSIAFINANCIALFAOScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
            // An expiry date of 0 skips the expiry check entirely, so such a scrip is always
            // treated as live.
            if ( 0 != nExpiryDate )
            {
                short nHold = (short) CCommonFunctions.EContractState.ENUM_SYMBOL_NOT_EXPIRED;
                // Two cases end the call with the same log text and -1: CheckForExpiry itself
                // failing, and the returned state being anything other than not-expired. Callers
                // cannot tell the two apart from the return value.
                if (-1 == CCommonFunctions.CheckForExpiry((int)CUserPrivilegesInfo.EUserPrivileges.ENUM_EXCHANGE_BURSAMALAYSIA, m_nTimeStamp, nExpiryDate, ref nHold))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
                    return -1;
                }
                if (nHold != (short)CCommonFunctions.EContractState.ENUM_SYMBOL_NOT_EXPIRED)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
                    return -1;
                }
            }

            // A return of -1 means no stored touchline exists for this scrip. The header, FT code,
            // session, exchange symbol, option type and expiry are then filled from the scrip
            // master, so the window still gets a usable message. When a stored record is found,
            // its own header and identity fields are kept.
            if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALAYSIAFINANCIALFAOTouchlineRecord(f_nFTCode, f_btExchangeSymbol, objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline))
            {
                objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objBURSAMALAYSIAFINANCIALFAOScripinfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objBURSAMALAYSIAFINANCIALFAOScripinfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int) ETickerPlantMessagesFromVendor.LORVADEXHEADERMESSAGE_TOUCHLINE;
                objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objBURSAMALAYSIAFINANCIALFAOScripinfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline.m_nFTCode = objBURSAMALAYSIAFINANCIALFAOScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode;
                objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline.m_nSessionIndicator = objBURSAMALAYSIAFINANCIALFAOScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
                // BlockCopy copies a fixed 21 bytes for the symbol and 3 bytes for the option
                // type. Both source and destination arrays must be at least that long, or
                // BlockCopy throws ArgumentException.
                Buffer.BlockCopy(objBURSAMALAYSIAFINANCIALFAOScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, 0, objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline.m_btExchangeSymbol, 0, 21);
                Buffer.BlockCopy(objBURSAMALAYSIAFINANCIALFAOScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType, 0, objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline.m_btOptionType, 0, 3);
                objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline.m_nContractExpiry = objBURSAMALAYSIAFINANCIALFAOScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
            }
            
            // These fields are overwritten on every call, whether or not a stored touchline was
            // found. The display text, ISIN and strike always reflect the current scrip master.
            // The description copy moves 101 bytes, and the symbol and ISIN copies move 21 bytes
            // each.
            Buffer.BlockCopy(objBURSAMALAYSIAFINANCIALFAOScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription, 0, objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline.m_btSymbolDescription, 0, 101);
            Buffer.BlockCopy(objBURSAMALAYSIAFINANCIALFAOScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol, 0, objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline.m_btSymbol, 0, 21);
            Buffer.BlockCopy(objBURSAMALAYSIAFINANCIALFAOScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN, 0, objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline.m_btISIN, 0, 21);
            objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline.m_nStrikePrice = objBURSAMALAYSIAFINANCIALFAOScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
            objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline.m_nStrikePriceMultiplier = objBURSAMALAYSIAFINANCIALFAOScripinfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier;
            // The contract type comes from the caller, not from the scrip master, so the same
            // scrip can be sent with whatever type the requesting window uses.
            objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline.m_nContractType = f_nContractType;

			// Holds the touchline through its CGeneralMessage type, which is what every
			// ProcessMessage call below and ProcessOtherWindowMessages accept.
			CGeneralMessage objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline1 = objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline;

			// A null window means the message is not for one specific form, so it goes to
			// ProcessOtherWindowMessages instead of the name-based dispatch.
			if (null != f_objGeneralUIWindow)
			{
				// The window name decides which concrete form type the window is cast to. Each
				// test is a separate if rather than else-if, so the name is compared with every
				// form string in turn. A window matching none of them gets nothing and the method
				// still returns 0.
				if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
				{
					// The cast relies on the name match. An object of another type reporting this
					// name would throw InvalidCastException.
					CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
					// The second argument 0 is passed unchanged to every ProcessMessage call in
					// this method. A -1 from any form stops the method before the remaining name
					// checks run.
					if (-1 == objFrmMarketDepth.ProcessMessage((CGeneralMessage)objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline1, (short)0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip()", " ProcessMessage() for Market Depth Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
				{
					CfrmMarketWatch objCfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
					if (-1 == objCfrmMarketWatch.ProcessMessage((CGeneralMessage)objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline1, (short)0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip()", " ProcessMessage() for Market Watch Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
				{
					CFrmGetQuotes objFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
					if (-1 == objFrmGetQuotes.ProcessMessage((CGeneralMessage)objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline1, (short)0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip", " ProcessMessage() for Get Quote Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
				{
					CFrmSelectChart objFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
					if (-1 == objFrmSelectChart.ProcessMessage((CGeneralMessage)objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline1, (short)0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
				{
					CFrmPerformanceChart objFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
					if (-1 == objFrmPerformanceChart.ProcessMessage((CGeneralMessage)objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline1, (short)0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip()", " ProcessMessage() for Performance Chart Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
				{
					CFrmCustomIndexChart objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
					if (-1 == objFrmCustomIndexChart.ProcessMessage((CGeneralMessage)objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline1, (short)0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
						return -1;
					}
				}
				// These comparisons put the form string on the left. For string operands the ==
				// operator compares values either way round, so the result is the same.
				if (CFrmTimeSales.GetTimeSalesString() == f_objGeneralUIWindow.GetWindowName())
				{
					CFrmTimeSales objFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
					if (-1 == objFrmTimeSales.ProcessMessage((CGeneralMessage)objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline1, (short)0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip()", " ProcessMessage() for TimeNSales Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
						return -1;
					}
				}

				// The log text here names a different method than this one, so a failure from this
				// branch is recorded under that name.
				if (CFrmPivotPointCalculator.GetPivotPointCalculatorString() == f_objGeneralUIWindow.GetWindowName())
				{
					CFrmPivotPointCalculator objFrmPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
					if (-1 == objFrmPivotPointCalculator.ProcessMessage((CGeneralMessage)objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline1, (short)0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
						return -1;
					}
				}

			}
			else if (-1 == ProcessOtherWindowMessages(objLorvaDexBURSAMALAYSIAFINANCIALFAOTouchline1, 0))
			{
				// The same 0 flag that the windows receive is passed here. A -1 is logged and
				// returned, like a form failure.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
				return -1;

			}
            // Reached after a successful dispatch, when no window name matched, or after
            // ProcessOtherWindowMessages succeeds.
            return 0;
        }

        /// <summary>
        /// Subscribes spread scrips listed as tagInfoFeedBURSAMALAYSIAProfileReq items. Each item
        /// is counted in the form-wide broadcast counters and registered with the control broadcast
        /// monitor. Only items the monitor reports as new go into the outgoing profile request. An
        /// empty list sends nothing and returns 0.
        /// </summary>
        private short ProcessBURSAMALAYSIAFINANCIALSPREADCntrlBCast(ArrayList f_objBURSAMALAYSIAFINANCIALSPREADTouchlineProfileData, short f_nControlBCastType)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CUserPrivilegesInfo.EUserPrivileges.ENUM_EXCHANGE_BURSAMALAYSIA, (int)CUserControlledInfo.EUserControlled.ENUM_BURSAMALAYSIA_COMMODITY_SPREAD) == 0)
            {
                return 0;
            }

            // nIndex is the next free slot in the current batch, nProcessedScrip counts items seen
            // in this call, and nTotalItem marks when the final partial batch must be flushed.
            int nIndex = 0;
            int nProcessedScrip = 0;
            int nTotalItem = f_objBURSAMALAYSIAFINANCIALSPREADTouchlineProfileData.Count;
            short nHold = 0;
            // One request struct is reused for the whole call. Its record array and header are
            // replaced whenever a new batch starts at nIndex 0.
            tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg objBURSAMALAYSIAFINANCIALSPREADScripReq = new tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg();
			tagInfoFeedBURSAMALAYSIAProfileReq objBURSAMALAYSIAFINANCIALSPREADScripRequest;
            string newkey;

            foreach (object item in f_objBURSAMALAYSIAFINANCIALSPREADTouchlineProfileData)
            {
                // m_nBCastProcessedItems is a form field, not a local. It keeps counting across
                // calls and is compared with m_nBCastTotalItemsToBeProcess in the throttle at the
                // end of the loop.
                m_nBCastProcessedItems++;
                // Each list entry must be a tagInfoFeedBURSAMALAYSIAProfileReq. Any other type
                // throws InvalidCastException here.
                objBURSAMALAYSIAFINANCIALSPREADScripRequest = (tagInfoFeedBURSAMALAYSIAProfileReq)item;

                if (nIndex == 0)
                {
                    // The array has 50 slots because the message length formula below is based on
                    // 50. Batches are flushed at 20 records, so only the first 20 slots are ever
                    // filled.
                    objBURSAMALAYSIAFINANCIALSPREADScripReq.BURSAMALAYSIAProfileReq = new tagInfoFeedBURSAMALAYSIAProfileReq[50];
					objBURSAMALAYSIAFINANCIALSPREADScripReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
					objBURSAMALAYSIAFINANCIALSPREADScripReq.InfoFeedMsgHeader.InstrumentType = (int)TickerPlant_Common.CInfoFeedMappingInfo.EInstruments.ENUM_BURSAMALAYSIA;
					objBURSAMALAYSIAFINANCIALSPREADScripReq.InfoFeedMsgHeader.SegmentId = (int)TickerPlant_Global.CUserPrivilegesInfo.EUserPrivileges.ENUM_EXCHANGE_BURSAMALAYSIA;
					objBURSAMALAYSIAFINANCIALSPREADScripReq.InfoFeedMsgHeader.MsgCode = (int)ETickerPlantMessagesToVendor.LORVADEXHEADERMESSAGE_PROFILE_REQ;
				}

				newkey = "";
				// The key is built from the exchange segment, the instrument type, and the item's
				// FT code and symbol. The trimmed key is what the monitor uses to track instances.
				if(-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALYSIAFINANCIALSPREADTouchlineDetail.CreateKey((int)TickerPlant_Global.CUserPrivilegesInfo.EUserPrivileges.ENUM_EXCHANGE_BURSAMALAYSIA,(int)TickerPlant_Common.CInfoFeedMappingInfo.EInstruments.ENUM_BURSAMALAYSIA, objBURSAMALAYSIAFINANCIALSPREADScripRequest.FTCode, objBURSAMALAYSIAFINANCIALSPREADScripRequest.ExchangeSymbol, ref newkey))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALSPREADCntrlBCast()", "CBURSAMALYSIAFINANCIALSPREADTouchlineDetail.CreateKey() Failed", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
					return -1;
				}

                // For fixed broadcasts, a key the monitor does not yet hold adds one to the
                // market-watch count. The check runs before CheckAndAddScripInstances, so it sees
                // the state before this item is added.
                if (f_nControlBCastType == (short)CControlBCastMonitor.EControlBCastType.ENUM_BCAST_TYPE_FIXED_BCAST)
                {
                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(newkey.Trim()) == 0)
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }

                nHold = 0;
				// After the call, nHold is 0 when the scrip must be requested from the feed. Any
				// other value means it is already covered, so the item is counted but not sent
				// again.
				if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances (newkey.Trim (),f_nControlBCastType,(int)CControlBCastMonitor.EControlScripFunction.ENUM_SCRIP_FUNC_ADDITION, ref nHold))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALSPREADCntrlBCast()", " CheckAndAddScripInstances() Failed.", (short) (EErrorLogKind.ERROR_STATUS_TERMINATE));
					return -1;
				}

                if (nHold == 0)
                {
                    // The symbol is copied into a new 21-byte buffer using the source length. A
                    // symbol longer than 21 bytes makes BlockCopy throw, and a shorter one leaves
                    // the rest of the buffer zero.
                    objBURSAMALAYSIAFINANCIALSPREADScripReq.BURSAMALAYSIAProfileReq[nIndex].ExchangeSymbol = new byte[21];
                    objBURSAMALAYSIAFINANCIALSPREADScripReq.BURSAMALAYSIAProfileReq[nIndex].FTCode = objBURSAMALAYSIAFINANCIALSPREADScripRequest.FTCode;
                    Buffer.BlockCopy(objBURSAMALAYSIAFINANCIALSPREADScripRequest.ExchangeSymbol, 0, objBURSAMALAYSIAFINANCIALSPREADScripReq.BURSAMALAYSIAProfileReq[nIndex].ExchangeSymbol, 0, objBURSAMALAYSIAFINANCIALSPREADScripRequest.ExchangeSymbol.Length);
                    nIndex++;
                    m_nBCastSentItems++;
                }

                nProcessedScrip++;

                // A batch is flushed when it reaches 20 records or the last item has been seen.
                // For example, 45 qualifying items go out as batches of 20, 20 and 5.
                if (nIndex >= 20 || nProcessedScrip >= nTotalItem)
                {
                    // A batch can be empty when every item in it was already subscribed. Nothing
                    // is sent then, but nIndex is still reset.
                    if (nIndex > 0)
                    {
                        objBURSAMALAYSIAFINANCIALSPREADScripReq.NoOfRecords = nIndex;
                        // The length is the full struct size with 50 record slots, minus the 50
                        // slots, plus one slot per used record. With struct size S and record size
                        // R, 5 records give S − 50R + 5R = S − 45R bytes.
                        objBURSAMALAYSIAFINANCIALSPREADScripReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg)) - 50 * Marshal.SizeOf(typeof(tagInfoFeedBURSAMALAYSIAProfileReq)) + objBURSAMALAYSIAFINANCIALSPREADScripReq.NoOfRecords * Marshal.SizeOf (typeof (tagInfoFeedBURSAMALAYSIAProfileReq));

                        // The buffer is sized to exactly that length, so only the filled records
                        // take space in the converted message.
                        byte[] RequestMsg = new byte[objBURSAMALAYSIAFINANCIALSPREADScripReq.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objBURSAMALAYSIAFINANCIALSPREADScripReq, ref RequestMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALSPREADCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
                            return -1;
                        }
                        
                        int nSentBy = (int)CTCPConnectionStatusCheckInfo.ESendReceive.ENUM_MARKET_SAPIENT;
                        // The message is sent only when the connection status is 1. On a closed
                        // connection the batch is skipped without an error, and the monitor still
                        // holds the instances added above.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(nSentBy, RequestMsg, RequestMsg.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALSPREADCntrlBCast()", "SendMessageToCommCliInterface() Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
                            return -1;
                        }
                    }
                    // Resetting nIndex makes the next item start a fresh record array and header.
                    nIndex = 0;
                }

                // Once 20 or more items have been sent and more remain in the overall job, the
                // loop sleeps 100 ms and resets the sent counter. This spaces out requests to the
                // feed. The test uses form-level counters, so it can also trigger partway through
                // a batch.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            return 0;
        }


        /// <summary>
        /// Unsubscribes spread scrips whose entries are strings split on '|'. Field 2 is the FT
        /// code and field 3 is the exchange symbol. Only entries the monitor reports as fully
        /// released are sent in a profile delete request, and those also have their cached
        /// touchline and additional records removed.
        /// </summary>
        private short ProcessBURSAMALAYSIAFINANCIALSPREADDelBCastRequest( ArrayList f_objBURSAMALAYSIAFINANCIALSPREADArrayList, short f_nControlBCastType)
        {
            // Unlike the add path, a null list is checked first and returns -1, even before the
            // privilege gate.
            if (f_objBURSAMALAYSIAFINANCIALSPREADArrayList == null )
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALSPREADDelBCastRequest()", "ProcessBURSAMALAYSIAFINANCIALSPREADDelBCastRequest() Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
                return -1;
            }

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CUserPrivilegesInfo.EUserPrivileges.ENUM_EXCHANGE_BURSAMALAYSIA, (int)CUserControlledInfo.EUserControlled.ENUM_BURSAMALAYSIA_COMMODITY_SPREAD) == 0)
            {
                return 0;
            }

            // i drives the loop and j indexes the list. Both start at 0 and rise by one each pass,
            // so j always equals i, and j after its increment counts the items seen so far.
            int i = 0;
            int j = 0;
            int nIndex = 0;
            int nArrSize = f_objBURSAMALAYSIAFINANCIALSPREADArrayList.Count;
            tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg objBURSAMALAYSIAFINANCIALSPREADScripReq = new tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg();

            for (i = 0; i < nArrSize; i++)
            {
                // The whole entry string is the key given to the monitor as is, untrimmed, while
                // the add path trims the key it builds.
                string input = f_objBURSAMALAYSIAFINANCIALSPREADArrayList[j].ToString();
                // For example, "x|y|1234|ABC" splits into four fields. The FT code is 1234, and
                // the symbol bytes A, B, C land in the first three bytes of a 21-byte buffer.
                // Fewer than four fields throws IndexOutOfRangeException once the entry is
                // deleted.
                string[] fields = input.Split('|');
                m_nBCastProcessedItems++;

                if (nIndex == 0)
                {
					// A new request struct is made for each batch here, so no records from a sent
					// batch remain in the next one.
					objBURSAMALAYSIAFINANCIALSPREADScripReq = new tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg ();
					objBURSAMALAYSIAFINANCIALSPREADScripReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader ();
					objBURSAMALAYSIAFINANCIALSPREADScripReq.InfoFeedMsgHeader.InstrumentType = (int)TickerPlant_Common.CInfoFeedMappingInfo.EInstruments.ENUM_BURSAMALAYSIA;
					objBURSAMALAYSIAFINANCIALSPREADScripReq.InfoFeedMsgHeader.SegmentId = (int)TickerPlant_Global.CUserPrivilegesInfo.EUserPrivileges.ENUM_EXCHANGE_BURSAMALAYSIA;
					objBURSAMALAYSIAFINANCIALSPREADScripReq.InfoFeedMsgHeader.MsgCode = (int)ETickerPlantMessagesToVendor.LORVADEXHEADERMESSAGE_PROFILE_DELETE_REQ;
					objBURSAMALAYSIAFINANCIALSPREADScripReq.BURSAMALAYSIAProfileReq = new tagInfoFeedBURSAMALAYSIAProfileReq[50];
				}
				
				if(f_nControlBCastType == (short) CControlBCastMonitor.EControlBCastType.ENUM_BCAST_TYPE_FIXED_BCAST)
				{
					// This runs before CheckAndDeleteScripInstances, so it sees the instance count
					// as it stands before this removal. A last fixed-broadcast instance lowers the
					// market-watch count.
					if(1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(input))
					{
						m_nBCastSentForMarketWatch--;
					}
				}

				short nIsDelete = 0;
				if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(input, f_nControlBCastType, ref nIsDelete))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALSPREADDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
					return -1;
				}

				// nIsDelete 1 means no instance of this scrip remains. Only then is it added to
				// the delete request and removed from the local data stores; otherwise the entry
				// is only counted.
				if(nIsDelete == 1)				
				{
					// Convert.ToInt32 throws FormatException if field 2 is not a whole number.
					int nFTCode = Convert.ToInt32(fields[2]);
					// Characters outside ASCII are encoded as '?' by the ASCII encoder. A symbol
					// longer than 21 bytes makes the following BlockCopy throw.
					byte[]  btExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(fields[3]);

					objBURSAMALAYSIAFINANCIALSPREADScripReq.BURSAMALAYSIAProfileReq[nIndex].ExchangeSymbol = new byte[21];
					objBURSAMALAYSIAFINANCIALSPREADScripReq.BURSAMALAYSIAProfileReq[nIndex].FTCode = nFTCode;
					Buffer.BlockCopy(btExchangeSymbol, 0, objBURSAMALAYSIAFINANCIALSPREADScripReq.BURSAMALAYSIAProfileReq[nIndex].ExchangeSymbol, 0, btExchangeSymbol.Length);

					// The cached touchline and additional records are deleted as soon as the scrip
					// is released, before the delete request is sent. They are gone even if the
					// send below is skipped or fails.
					m_objBURSAMALAYSIADataInfo.DeleteBURSAMALAYSIAFINANCIALSPREADTouchlineRecord(nFTCode, btExchangeSymbol);

					m_objBURSAMALAYSIADataInfo.DeleteBURSAMALAYSIAAdditionalRecord((int)CUserPrivilegesInfo.EUserPrivileges.ENUM_EXCHANGE_BURSAMALAYSIA, (int)CInfoFeedMappingInfo.EInstruments.ENUM_BURSAMALAYSIA, Convert.ToInt32(fields[2]), System.Text.Encoding.ASCII.GetBytes(fields[3]));

					nIndex++;
					m_nBCastSentItems++;
				}

				j++;

                // Flushing follows the add path: a send at 20 records or at the last entry. A
                // batch in which nothing reached zero instances sends nothing.
                if (nIndex >= 20 || j >= nArrSize)
                {
                    if (nIndex > 0)
                    {
                        objBURSAMALAYSIAFINANCIALSPREADScripReq.NoOfRecords = nIndex;
                        // The length formula matches the add path: full struct size, minus 50
                        // record slots, plus one slot per record in NoOfRecords.
                        objBURSAMALAYSIAFINANCIALSPREADScripReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg)) - 50 * Marshal.SizeOf(typeof(tagInfoFeedBURSAMALAYSIAProfileReq)) + objBURSAMALAYSIAFINANCIALSPREADScripReq.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedBURSAMALAYSIAProfileReq));

                        byte[] RequestMsg = new byte[objBURSAMALAYSIAFINANCIALSPREADScripReq.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objBURSAMALAYSIAFINANCIALSPREADScripReq, ref RequestMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALSPREADDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
                            return -1;
                        }
                        
                        int nSentBy = (int)CTCPConnectionStatusCheckInfo.ESendReceive.ENUM_MARKET_SAPIENT;
                        // As in the add path, a closed connection skips the send without error,
                        // and the monitor has already dropped these instances.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(nSentBy, RequestMsg, RequestMsg.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIAFINANCIALSPREADDelBCastRequest()", "SendMessageToCommCliInterface() Failed.", (short)(EErrorLogKind.ERROR_STATUS_TERMINATE));
                            return -1;
                        }
                    }
                    nIndex = 0;
                }

                // This is the same throttle as the add path, sharing the form-level processed and
                // sent counters with it.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }

            }
            // Also returned for an empty list, which sends nothing.
            return 0;
        }
        #endregion

    }
}
