/*
 * Holds two MCX-SE equity routines of the terminal form, both gated by the same privilege check
 * and using segment id 34 with instrument type 3. ProcessMCXSEEQTouchlineScrip builds one
 * touchline message for a scrip from the local scrip master, market breadth and touchline stores,
 * filling gaps when a record is missing. It then hands the message to the given window by matching
 * its window name, or to ProcessOtherWindowMessages when no window is given.
 * ProcessMCXSEEQCntrlBCast turns a list of profile requests into batched request messages for the
 * comm server. It records each scrip's key in the control broadcast monitor and updates the
 * form-wide m_nBCast counters that pace the sends.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;// for unmanaged code...
using System.Text;//For The ASCII Class
using System.IO;
using System.Threading;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Xml;//XML File Reading/Writing
using System.Configuration.Install;

using TickerPlant_Common;
using TickerPlant_TPContributors;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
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
using TickerPlant_GeneralFeed;
using VelviNor;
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
using NorviNor;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region MCXSE

        /// <summary>
        /// Returns 0 on success, and also when the privilege check fails and nothing is done;
        /// returns -1 when a lookup or a window's ProcessMessage fails, after logging it.
        /// f_nFTCode, f_btSeries and f_nMarketType together select the scrip in every store lookup
        /// below.
        /// </summary>
        public short ProcessMCXSEEQTouchlineScrip( IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btSeries,short f_nMarketType )
        {
            // A zero result skips all work and still returns 0, so callers cannot tell a denied
            // user from a processed scrip.
            if (0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3))
            {
                // Both objects are filled in place by the lookups below; the touchline object
                // becomes the message sent to the window.
                TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo l_objTickerPlantEQScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo();
                TickerPlant_MCX_SE.CTickerPlantMCXSEEQTouchline l_objTickerPlantTLMsg = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQTouchline();
                // Stays 1 only when a stored touchline record is found; it decides below whether
                // Tick Watch gets the message.
                Int16 l_nRecordsFound = 1;
                string l_strCompanyName = "";
                string l_strFTDescr = "";

                // A failed company lookup is fatal for every window, but an empty name is accepted
                // except for Arbitrage Watch.
                if (-1 == m_objGlobalDataInfo.GetCompanyName(f_nFTCode, ref l_strCompanyName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQTouchlineScrip()", "  GetCompanyName() Failed.", 1);
                    return -1;
                }
                if (f_objGeneralUIWindow != null)
                {
                    // An empty company name blocks only the Arbitrage Watch window; every other
                    // window, and the null-window path, still proceeds.
                    if (l_strCompanyName == "")
                    {
                        if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmArbitrageWatch.GetArbitrageWatchString())
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQTouchlineScrip()", "  GetCompanyName() Failed. Company Name not present in CompanyMaster table", 1);
                            return -1;
                        }
                    }
                }

                // A missing description is only logged: l_strFTDescr stays empty, so nothing is
                // copied into the company-name bytes later.
                if (-1 == m_objGlobalDataInfo.GetFTDescr(f_nFTCode, ref l_strFTDescr))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQTouchlineScrip()", "  GetFTDescr() Failed.", 1);
                }
                // The scrip's MCX-SX feed symbol and token are the scrip master's own (its instrument code and unique
                // identifier, read just below): the touchline takes them from there.

                if (-1 == m_objMCXSEDataInfo.GetMCXSEEQScrip(f_nFTCode, f_btSeries, f_nMarketType, ref l_objTickerPlantEQScripInfo))
                {
                    // Fallback when the scrip master has no record. The market breadth master
                    // record supplies the header, FT code, symbol and series instead. Other scrip
                    // fields, such as ISIN, lot size and decimal locator, keep whatever the new
                    // object starts with.
                    TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo l_objTickerPlantMarketBreadthScripInfo = new TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo();
                    // Only when both sources fail does the method give up; the log text names the
                    // first lookup.
                    if (-1 == m_objMCXSEDataInfo.GetMCXSEEQMarketBreadthMasterRecord(f_nFTCode, f_btSeries, ref l_objTickerPlantMarketBreadthScripInfo))
            {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQTouchlineScrip()", "  GetMCXSEEQScrip() Failed.", 1);
                return -1;
            }
                    // The header is copied, not shared, so a later touchline built from it gets
                    // this segment, instrument type and length.
                    l_objTickerPlantEQScripInfo.m_objTickerPlantMsgHeader.CopyFrom(l_objTickerPlantMarketBreadthScripInfo.m_objTickerPlantMsgHeader);
                    l_objTickerPlantEQScripInfo.m_objScripDetail.m_nFTCode = l_objTickerPlantMarketBreadthScripInfo.m_nFTCode;
                    // Fixed counts of 13 and 3 bytes: both the breadth arrays and the scrip-detail
                    // arrays must hold at least that many bytes, or BlockCopy throws.
                    System.Buffer.BlockCopy(l_objTickerPlantMarketBreadthScripInfo.m_btSymbol, 0, l_objTickerPlantEQScripInfo.m_objScripDetail.m_btInstrumentCode, 0, 13);
                    System.Buffer.BlockCopy(l_objTickerPlantMarketBreadthScripInfo.m_btSeries, 0, l_objTickerPlantEQScripInfo.m_objScripDetail.m_btInstrumentSeries, 0, 3);
                }

                // On failure no stored touchline exists yet, so a bare message is assembled from
                // the scrip master fields instead.
                if (-1 == m_objMCXSEDataInfo.GetMCXSEEQTouchlineRecord(f_nFTCode, f_btSeries, f_nMarketType, l_objTickerPlantTLMsg))
                {
                    // Marks the message as a placeholder; Tick Watch is skipped below.
                    l_nRecordsFound = 0;
                    l_objTickerPlantTLMsg.m_objTickerPlantMsgHeader.m_nSegmentId = l_objTickerPlantEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                    l_objTickerPlantTLMsg.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objTickerPlantEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                    // Message code 1 is set here only on the placeholder path; a found record
                    // keeps its own code.
                    l_objTickerPlantTLMsg.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                    l_objTickerPlantTLMsg.m_objTickerPlantMsgHeader.m_nMsgLength = l_objTickerPlantEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                    l_objTickerPlantTLMsg.m_nFTCode = l_objTickerPlantEQScripInfo.m_objScripDetail.m_nFTCode;
                    // the feed's token of the scrip (its symbol, the instrument code, is copied below)
                    l_objTickerPlantTLMsg.m_nUniqueIdentifier = l_objTickerPlantEQScripInfo.m_objScripDetail.m_nUniqueIdentifier;
                    // The placeholder always carries market type 2, whatever f_nMarketType was
                    // passed in.
                    l_objTickerPlantTLMsg.m_nMarketType = 2;
                    // This assigns the array reference, so the message and the scrip detail share
                    // one series array rather than holding copies.
                    l_objTickerPlantTLMsg.m_btSeries = l_objTickerPlantEQScripInfo.m_objScripDetail.m_btInstrumentSeries;
                    l_objTickerPlantTLMsg.m_nDecimalLocator = l_objTickerPlantEQScripInfo.m_objScripDetail.m_nDecimalLocator;
                    // The price tick comes from the scrip master's tick size.
                    l_objTickerPlantTLMsg.m_nPriceTick = l_objTickerPlantEQScripInfo.m_objScripDetail.m_nTickSize;
                }
                // The description from GetFTDescr, not l_strCompanyName, fills the company-name
                // bytes. The full ASCII-encoded length is copied, so the description must fit in
                // m_btCompanyName. Non-ASCII characters are encoded as '?'.
                System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(l_strFTDescr), 0, l_objTickerPlantTLMsg.m_btCompanyName, 0, System.Text.Encoding.ASCII.GetBytes(l_strFTDescr).Length);
                // These copies run on both the found and the placeholder paths, so master data
                // overrides those fields of a stored touchline too.
                System.Buffer.BlockCopy(l_objTickerPlantEQScripInfo.m_objScripDetail.m_btISINNumber, 0, l_objTickerPlantTLMsg.m_btISIN, 0, l_objTickerPlantEQScripInfo.m_objScripDetail.m_btISINNumber.Length);
                // The face value is scaled down by the decimal locator only when it is nonzero,
                // which avoids dividing by zero. For example, face value 1000 with locator 100
                // gives 10, with integer division dropping any remainder. With locator 0 the
                // message's face value is left as it was.
                if (0 != l_objTickerPlantEQScripInfo.m_objScripDetail.m_nDecimalLocator)
                {
                    l_objTickerPlantTLMsg.m_nFaceValue = l_objTickerPlantEQScripInfo.m_objScripDetail.m_nFaceValue / (int)(l_objTickerPlantEQScripInfo.m_objScripDetail.m_nDecimalLocator);
                }
                System.Buffer.BlockCopy(l_objTickerPlantEQScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, l_objTickerPlantTLMsg.m_btDescription, 0, l_objTickerPlantEQScripInfo.m_objScripDetail.m_btInstrumentDescription.Length);
                // The symbol comes from the instrument code, which on the fallback path is the 13
                // bytes copied from the breadth record.
                System.Buffer.BlockCopy(l_objTickerPlantEQScripInfo.m_objScripDetail.m_btInstrumentCode, 0, l_objTickerPlantTLMsg.m_btSymbol, 0, l_objTickerPlantEQScripInfo.m_objScripDetail.m_btInstrumentCode.Length);
                // The lot size is carried in m_nQL.
                l_objTickerPlantTLMsg.m_nQL = l_objTickerPlantEQScripInfo.m_objScripDetail.m_nLotSize;
                // The window forms all take the touchline through the common CGeneralMessage type.
                TickerPlant_Common.CGeneralMessage l_objGeneralMessage = (TickerPlant_Common.CGeneralMessage)l_objTickerPlantTLMsg;

                
                // Each window type is tested in its own if, and every one compares the name from
                // GetWindowName against that form's static name string. A match casts the window
                // to that form and calls ProcessMessage with 0; any -1 ends the method with -1.
                if (f_objGeneralUIWindow != null)
                {
                    // Market Depth receives the message even when it is only a placeholder built
                    // from master data.
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmMarketDepth.GetMarketDepthString())
                    {
                        TickerPlant_UI.CFrmMarketDepth l_objFrmMarketDepth = (TickerPlant_UI.CFrmMarketDepth)(f_objGeneralUIWindow);
                        if (-1 == l_objFrmMarketDepth.ProcessMessage(l_objGeneralMessage, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", 1);
                            return -1;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                    {
                        TickerPlant_UI.CfrmMarketWatch l_objFrmMarketWatch = (TickerPlant_UI.CfrmMarketWatch)(f_objGeneralUIWindow);
                        if (-1 == l_objFrmMarketWatch.ProcessMessage(l_objGeneralMessage, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", 1);
                            return -1;
                        }
                    }
                    // The empty-company-name check above has already rejected this window when no
                    // name was found.
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmArbitrageWatch.GetArbitrageWatchString())
                    {
                        TickerPlant_UI.CfrmArbitrageWatch l_objFrmArbitrageWatch = (TickerPlant_UI.CfrmArbitrageWatch)(f_objGeneralUIWindow);
                        if (-1 == l_objFrmArbitrageWatch.ProcessMessage(l_objGeneralMessage, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()", "ProcessMessage() for Arbitrage Watch Failed.", 1);
                            return -1;
                        }
                    }
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString())
                    {
                        TickerPlant_UI.CFrmGetQuotes l_objFrmGetQuote = (TickerPlant_UI.CFrmGetQuotes)(f_objGeneralUIWindow);
                        if (-1 == l_objFrmGetQuote.ProcessMessage(l_objGeneralMessage, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEEQMarketPictureScrip", " ProcessMessage() for Get Quote Failed.", 1);
                            return -1;
                        }
                    }
                    // The chart forms from VelviNor are matched by name the same way as the ticker
                    // plant forms.
                    if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                    {
                        VelviNor.CFrmSelectChart l_objFrmSelectChart = (VelviNor.CFrmSelectChart)(f_objGeneralUIWindow);
                        if (-1 == l_objFrmSelectChart.ProcessMessage(l_objGeneralMessage, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", 1);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                    {
                        VelviNor.CFrmPerformanceChart l_objFrmPerformanceChart = (VelviNor.CFrmPerformanceChart)(f_objGeneralUIWindow);
                        if (-1 == l_objFrmPerformanceChart.ProcessMessage(l_objGeneralMessage, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", 1);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                    {                       
                        VelviNor.CFrmCustomIndexChart l_objFrmCustomIndexChart = (VelviNor.CFrmCustomIndexChart)(f_objGeneralUIWindow);
                        if (-1 == l_objFrmCustomIndexChart.ProcessMessage(l_objGeneralMessage, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", 1);
			                return -1;            
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmTimeSales.GetTimeSalesString())
                    {
                        TickerPlant_UI.CFrmTimeSales l_objFrmTimeSales = (TickerPlant_UI.CFrmTimeSales)(f_objGeneralUIWindow);
                        if (-1 == l_objFrmTimeSales.ProcessMessage(l_objGeneralMessage, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip", " ProcessMessage() for TimeSales Failed.", 1);
                            return -1;
                        }
                    }


                    // The option calculator's failure is logged with the TimeSales text.
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmOptionCalculator.GetOptionCalculatorString())
                    {
                        TickerPlant_UI.CFrmOptionCalculator l_objFrmOptionCalculator = (TickerPlant_UI.CFrmOptionCalculator)(f_objGeneralUIWindow);
                        if (-1 == l_objFrmOptionCalculator.ProcessMessage(l_objGeneralMessage, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip", " ProcessMessage() for TimeSales Failed.", 1);
                            return -1;
                        }
                    }

                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                    {
                        TickerPlant_UI.CFrmPivotPointCalculator l_objFrmPivotPointCalculator = (TickerPlant_UI.CFrmPivotPointCalculator)(f_objGeneralUIWindow);
                        if (-1 == l_objFrmPivotPointCalculator.ProcessMessage(l_objGeneralMessage, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", 1);
                            return -1;
                        }
                    }
                    // Only a real stored touchline reaches Tick Watch; a placeholder would
                    // otherwise be shown there as a tick.
                    if (1 == l_nRecordsFound)
                    {
                        if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmScripWatch.GetTickWatchString())
                        {
                            TickerPlant_UI.CFrmScripWatch l_objFrmTickWatch = (TickerPlant_UI.CFrmScripWatch)(f_objGeneralUIWindow);
                            if (-1 == l_objFrmTickWatch.ProcessMessage(l_objGeneralMessage, 0))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip", " ProcessMessage() for Tick Watch Failed.", 1);
                                return -1;
                            }
                        }
                    }
                }
                else
                {
                    // With no target window, the same message goes through
                    // ProcessOtherWindowMessages, and its failure is fatal too.
                    if (-1 == ProcessOtherWindowMessages(l_objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", 1);
                        return -1;
                    }
                }
            }
            // Reached both after a successful dispatch and when the privilege check denied access.
            return 0;
        }
        /*****************************************************
        *
        *  Function: ProcessMCXSEEQCntrlBCast
        *
        *  O/P Parameter: None
        *
        *  Functionality: This method processes the MCXSE equity control broadcast requests.
        *        
        ******************************************************/
        private short ProcessMCXSEEQCntrlBCast(ArrayList f_objMCXSEEQTouchlineProfileData, short f_nControlBCastType)
        {
            // Same privilege gate as the touchline method; without it no request is sent and 0 is
            // returned.
            if (0 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3))
            {
                // l_nBCastCount counts every input item, sent or skipped. l_nMsgCount counts only
                // entries placed in the current batch.
                int l_nBCastCount = 0;
                int l_nMsgCount = 0;
                // The batch is flushed when l_nBCastCount reaches this total, so the last partial
                // batch is always handled.
                int l_nBCastTotalItemsForMarketWatch = f_objMCXSEEQTouchlineProfileData.Count;
                short l_nMcxSEEQScripAlreadyExistsForMarketDepth = 0;
                // One request object is reused for every batch; its header and entry array are
                // rebuilt whenever l_nMsgCount is 0.
                TickerPlant_MCX_SE.tagInfoFeedMCXSEEQCntrlBCastReqMsg l_MCXSEEQProfileReqMsg = new TickerPlant_MCX_SE.tagInfoFeedMCXSEEQCntrlBCastReqMsg();
                foreach (TickerPlant_MCX_SE.tagInfoFeedMCXSEEQProfileReq l_objInfoFeedMCXSEEQProfileReq in f_objMCXSEEQTouchlineProfileData)
                {
                    // This form-level counter spans calls; together with
                    // m_nBCastTotalItemsToBeProcess it decides the pacing pause at the end of the
                    // loop.
                    m_nBCastProcessedItems++;
                    // A new batch starts here on the first item and after each flush, because the
                    // flush resets l_nMsgCount to 0.
                    if (0 == l_nMsgCount)
                    {
                        l_MCXSEEQProfileReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                        l_MCXSEEQProfileReqMsg.InfoFeedMsgHeader.InstrumentType = 3;
                        l_MCXSEEQProfileReqMsg.InfoFeedMsgHeader.SegmentId = 34;
                        // Control type 3 sends message code 10272; every other type sends 10274.
                        if (f_nControlBCastType == 3)
                        {
                            l_MCXSEEQProfileReqMsg.InfoFeedMsgHeader.MsgCode = 10272;
                        }
                        else
                        {
                            l_MCXSEEQProfileReqMsg.InfoFeedMsgHeader.MsgCode = 10274;
                        }
                        // The array holds 50 entries, but a flush happens at 20, so only the first
                        // 20 slots are ever filled.
                        l_MCXSEEQProfileReqMsg.MCXSEEQProfileReq = new TickerPlant_MCX_SE.tagInfoFeedMCXSEEQProfileReq[50];
                    }
                    string l_strMcxSEEQKey = "";
                    // The key built from segment 34, type 3, FT code, series and market type
                    // identifies the scrip in the monitor hash. A failure aborts the whole list,
                    // and entries already batched but not yet flushed are not sent.
                    if (-1 == TickerPlant_MCX_SE.CMCXSEEQTouchlineDetail.CreateKey(34, 3, l_objInfoFeedMCXSEEQProfileReq.FTCode, l_objInfoFeedMCXSEEQProfileReq.Series, l_objInfoFeedMCXSEEQProfileReq.MarketType, ref l_strMcxSEEQKey))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQCntrlBCast()", "CMCXSEEQTouchlineDetail.CreateKey() Failed.", 1);
                        return -1;
                    }
                    // For types 1 and 3, a key that is not yet in the fixed broadcast counts
                    // toward the market-watch sent total.
                    if (f_nControlBCastType == 1 || f_nControlBCastType == 3)
                    {
                        if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strMcxSEEQKey.Trim()))
                        {
                            m_nBCastSentForMarketWatch++;
                        }
                    }
                    // Reset for each item, because CheckAndAddScripInstances only sets it through
                    // ref.
                    l_nMcxSEEQScripAlreadyExistsForMarketDepth = 0;

                    // Type 3 path: before adding this instance, it checks whether the key is
                    // already monitored but has no market-depth instance yet.
                    if (f_nControlBCastType == 3)
                    {
                        if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strMcxSEEQKey.Trim()) == true)
                        {
                            CControlBCastDetail l_objCControlBCastDetailMD = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[(string)l_strMcxSEEQKey];
                            int l_nMarketDepthInstancesCount = 0;
                            l_objCControlBCastDetailMD.GetMarketDepthInstancesCount(ref l_nMarketDepthInstancesCount);
                            // Only a key with zero market-depth instances takes this path; such a
                            // key is recorded in m_objHashAppliedBCastKeys once, and the
                            // ContainsKey check stops Hashtable.Add from throwing on a duplicate.
                            if (0 == l_nMarketDepthInstancesCount)
                            {
                                if (!m_objHashAppliedBCastKeys.ContainsKey(l_strMcxSEEQKey))
                                {
                                    m_objHashAppliedBCastKeys.Add(l_strMcxSEEQKey, l_strMcxSEEQKey);
                                }
                                if (null != l_objCControlBCastDetailMD)
                                {
                                    int l_nFixedInstancesCount = 0;
                                    l_objCControlBCastDetailMD.GetFixedInstancesCount(ref l_nFixedInstancesCount);
                                    // Fixed instances exist, so ProcessMCXSEEQDelBCastRequest is
                                    // called for this key with mode 1. m_bIsMDAddSent is true only
                                    // for the duration of that call.
                                    if (0 < l_nFixedInstancesCount)
                                    {
                                        //Create DeleteBroadcast and Add Request for Symbol & Token
                                        ArrayList l_objCommodityKeysAL = new ArrayList();
                                        l_objCommodityKeysAL.Add(l_strMcxSEEQKey);
                                        m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                        ProcessMCXSEEQDelBCastRequest(l_objCommodityKeysAL, 1);
                                        // With exactly one fixed instance, the market-watch sent
                                        // count is raised once more.
                                        if (1 == l_nFixedInstancesCount)
                                        {
                                            m_nBCastSentForMarketWatch++;
                                        }
                                        m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                    }
                                    else
                                    {
                                        // The same variable now holds the non-fixed count; when
                                        // positive, the key goes through mode 2 with the same flag
                                        // handling.
                                        l_objCControlBCastDetailMD.GetNonFixedInstancesCount(ref l_nFixedInstancesCount);
                                        if (0 < l_nFixedInstancesCount)
                                        {
                                            //Create DeleteBroadcast and Add Request for Symbol & Token
                                            ArrayList l_objCommodityKeysAL = new ArrayList();
                                            l_objCommodityKeysAL.Add(l_strMcxSEEQKey);
                                            m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                            ProcessMCXSEEQDelBCastRequest(l_objCommodityKeysAL, 2);
                                            m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                        }
                                    }
                                }
                            }
                        }
                        // The instance is recorded for type 3, which may set the flag that keeps
                        // this scrip out of the batch.
                        if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strMcxSEEQKey.Trim(), f_nControlBCastType, 1, ref l_nMcxSEEQScripAlreadyExistsForMarketDepth))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQCntrlBCast()", "CheckAndAddScripInstances() Failed.", 1);
                            return -1;
                        }
                    }
                    // For types 1 and 2 the instance is recorded first; a scrip that already has
                    // any market-depth instance is then forced out of the batch.
                    if (f_nControlBCastType == 1 || f_nControlBCastType == 2)
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strMcxSEEQKey.Trim(), f_nControlBCastType, 1, ref l_nMcxSEEQScripAlreadyExistsForMarketDepth))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQCntrlBCast()", "CheckAndAddScripInstances() Failed.", 1);
                            return -1;
                        }
                        if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_strMcxSEEQKey.Trim()) == true)
                        {
                            CControlBCastDetail l_objCControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_strMcxSEEQKey.Trim()];
                            int l_nControlBCastMDInstanceCount = 0;
                            l_objCControlBCastDetail.GetMarketDepthInstancesCount(ref l_nControlBCastMDInstanceCount);
                            if (0 < l_nControlBCastMDInstanceCount)
                            {
                                l_nMcxSEEQScripAlreadyExistsForMarketDepth = 1;
                            }
                        }
                    }
                    // Only scrips not flagged are added; a flagged item still counts in
                    // l_nBCastCount, so it can trigger the final flush.
                    if (0 == l_nMcxSEEQScripAlreadyExistsForMarketDepth)
                    {
                        // The entry's series always has 3 bytes, and the copy uses the input
                        // length, so an input series longer than 3 bytes makes BlockCopy throw.
                        l_MCXSEEQProfileReqMsg.MCXSEEQProfileReq[l_nMsgCount].Series = new byte[3];
                        l_MCXSEEQProfileReqMsg.MCXSEEQProfileReq[l_nMsgCount].FTCode = l_objInfoFeedMCXSEEQProfileReq.FTCode;
                        l_MCXSEEQProfileReqMsg.MCXSEEQProfileReq[l_nMsgCount].MarketType = l_objInfoFeedMCXSEEQProfileReq.MarketType;
                        System.Buffer.BlockCopy(l_objInfoFeedMCXSEEQProfileReq.Series, 0, l_MCXSEEQProfileReqMsg.MCXSEEQProfileReq[l_nMsgCount].Series, 0, l_objInfoFeedMCXSEEQProfileReq.Series.Length);
                        l_nMsgCount++;
                        // This form-level counter counts entries sent since the last pause and
                        // drives the throttle below.
                        m_nBCastSentItems++;
                    }
                    #region send message
                    l_nBCastCount++;
                    // A batch is sent when it reaches 20 entries or when the last input item has
                    // been seen, whichever comes first.
                    if ((20 <= l_nMsgCount || l_nBCastTotalItemsForMarketWatch <= l_nBCastCount))
                    {
                        // A batch where every item was skipped sends nothing, but the count is
                        // still reset.
                        if (0 < l_nMsgCount)
                        {
                            l_MCXSEEQProfileReqMsg.NoOfRecords = l_nMsgCount;
                            // The length is the full structure size with all 50 entries removed
                            // and only the used ones added back. For example, with 7 records and
                            // an entry size S, it is the size of the fixed fields plus 7·S.
                            l_MCXSEEQProfileReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(TickerPlant_MCX_SE.tagInfoFeedMCXSEEQCntrlBCastReqMsg)) - (50 * Marshal.SizeOf(typeof(TickerPlant_MCX_SE.tagInfoFeedMCXSEEQProfileReq))) + (l_MCXSEEQProfileReqMsg.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_MCX_SE.tagInfoFeedMCXSEEQProfileReq)));
                            // The network buffer is sized exactly to that length for the
                            // conversion.
                            byte[] l_btNetworkData = new byte[l_MCXSEEQProfileReqMsg.InfoFeedMsgHeader.MsgLength];

                            if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_MCXSEEQProfileReqMsg, ref l_btNetworkData))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                                return -1;
                            }
                            // Connection id 100 is the comm server connection used for these
                            // requests.
                            int l_nCommServerConnID = 100;
                            // When the connection is not open the batch is dropped silently:
                            // nothing is logged and the count is still reset, so those entries are
                            // not retried.
                            if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                            {
                                if (-1 == SendMessageToCommCliInterface(l_nCommServerConnID, l_btNetworkData, l_btNetworkData.Length))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQCntrlBCast()", "SendMessageToCommCliInterface() Failed.", 1);
                                    return -1;
                                }
                            }
                        }
                        l_nMsgCount = 0;
                    }
                    #endregion send message
                    // A pause happens only while more items remain for the wider run and at least
                    // 20 entries have gone out since the last pause.
                    if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && (m_nBCastSentItems >= 20)) //only for MW and AW
                    {
                        // Blocks the calling thread for 100 ms, then restarts the sent-entry
                        // count.
                        System.Threading.Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }
            }
            // Returns 0 when every item was handled or the privilege check failed; errors return
            // -1 earlier.
            return 0;
        }
 #endregion MCXSE
    } //public class CCMDITerminal
} //namespace
