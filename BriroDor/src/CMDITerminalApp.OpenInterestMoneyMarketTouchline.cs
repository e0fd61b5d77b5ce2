/********************************************************************************/
/*   This File Contains All Functions Realated to Lorvadex Interface At   	*/
/*		broadcast site.															*/
/*   This file Also Contains functions to Broadcast Different Types Of Messages */
/********************************************************************************/

using System;
using System.Collections;
using Int32 = System.Int32;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Common;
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
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

/// <summary>
/// A Windows based MDI App to display Realtime Lorvadex data.
/// </summary>
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Control Message Received.
        /// <summary>
        /// Builds open-interest and touchline messages for single scrips and routes them to a
        /// terminal window. It also batches money-market scrip requests into control broadcast
        /// messages for the communication interface. The three Process...Scrip methods share one
        /// shape. Each fetches the scrip master record from its segment's data store, then fetches
        /// the stored open-interest or touchline record and fills that record from the scrip when
        /// the second lookup returns -1. It then passes the result as a CGeneralMessage to the
        /// given window's ProcessMessage, or to ProcessOtherWindowMessages when no window is given.
        /// ProcessMoneyMarketCntrlBCast walks a scrip list, registers each key with the control
        /// broadcast monitor and packs qualifying scrips, up to 20 per message, into network
        /// messages. It pauses between groups using counters held in instance fields. Every method
        /// returns 0 on success or when it is skipped, and returns -1 at the first failure, mostly
        /// after writing a log entry.
        /// </summary>
        public Int16 ProcessNSECOMFAOOpenInterestScrip(IGeneralUIWindow f_objGeneralUIWindow,Int32 f_nFTCode, byte[] l_btInstrument, byte[] l_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice, byte[] f_btOptionType,Int32 f_nInstrumentType)
        {
            // Both objects are created before the switch, so an instrument type other than 1 still
            // reaches the dispatch below with a freshly constructed open-interest object and
            // exchange code 1. Only case 1 fills them.
            CTickerPlantNSECOMFAOScripInfo l_objNSECOMFAOScrip = new CTickerPlantNSECOMFAOScripInfo();
            CTickerPlantNSECOMFAOOpenInterestInfo l_objNSECOMFAOOpenInterest = new CTickerPlantNSECOMFAOOpenInterestInfo();
            // Exchange code passed to the market watch, get quote and chart windows. It stays 1
            // unless the open-interest lookup returns -1, in which case the record is rebuilt from
            // scrip details and the code becomes 0.
            Int16 l_nExchangeCode = 1;
            // Both lookups are keyed with the normal market type, and a rebuilt record is stamped
            // with the same value, so the scrip and open-interest records refer to the same
            // market.
            byte l_btMarketType = Convert.ToByte(CGeneralConstants.NORMAL_MKT);
            switch (f_nInstrumentType)
            {
                case 1: // FUTIDX
                    // The scrip master record is required. If it cannot be found the call logs and
                    // returns -1 before anything is dispatched.
                    if (-1 == m_objNSECOMDataInfo.GetNSECOMFAOScrip(f_nFTCode, l_btInstrument, l_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, l_btMarketType, ref l_objNSECOMFAOScrip))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECOMFAOOpenInterestScrip()", " GetNSECOMFAOScrip() Failed.", 1);
                        return (-1);
                    }
                    // A -1 here is not treated as an error. The block copies the header and
                    // identity fields from the scrip into the empty open-interest object, so the
                    // dispatched message still names its scrip.
                    if (-1 == m_objNSECOMDataInfo.GetNSECOMFAOOpenInterestInfo(f_nFTCode, l_btInstrument, l_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, l_btMarketType, l_objNSECOMFAOOpenInterest))
                    {
                        // Segment, instrument type and message length come from the scrip header
                        // as they stand. The message code is set to the open-interest code so that
                        // receivers handle the message as open interest.
                        l_objNSECOMFAOOpenInterest.m_objTickerPlantMsgHeader.m_nSegmentId = l_objNSECOMFAOScrip.m_objTickerPlantMsgHeader.m_nSegmentId;
                        l_objNSECOMFAOOpenInterest.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objNSECOMFAOScrip.m_objTickerPlantMsgHeader.m_nInstrumentType;
                        l_objNSECOMFAOOpenInterest.m_objTickerPlantMsgHeader.m_nMsgCode = CMessageCodes.DD_REG_OPEN_INTEREST_INFO;
                        l_objNSECOMFAOOpenInterest.m_objTickerPlantMsgHeader.m_nMsgLength = l_objNSECOMFAOScrip.m_objTickerPlantMsgHeader.m_nMsgLength;
                        l_objNSECOMFAOOpenInterest.m_nFTCode = l_objNSECOMFAOScrip.m_objTickerPlantScripDetail.m_nFTCode;
                        l_objNSECOMFAOOpenInterest.m_nExpiryDate = l_objNSECOMFAOScrip.m_objTickerPlantScripDetail.m_nExpiryDate;
                        l_objNSECOMFAOOpenInterest.m_nStrikePrice = l_objNSECOMFAOScrip.m_objTickerPlantScripDetail.m_nStrikePrice;
                        l_objNSECOMFAOOpenInterest.m_btMarketType = Convert.ToByte(CGeneralConstants.NORMAL_MKT);
                        // Fixed copy widths are used: 3 bytes of option type, 11 of symbol and 7
                        // of instrument name. The destination arrays must already exist with at
                        // least these lengths, or BlockCopy throws.
                        Buffer.BlockCopy(l_objNSECOMFAOScrip.m_objTickerPlantScripDetail.m_btOptionType, 0, l_objNSECOMFAOOpenInterest.m_btOptionType, 0, 3);
                        Buffer.BlockCopy(l_objNSECOMFAOScrip.m_objTickerPlantScripDetail.m_btSymbol, 0, l_objNSECOMFAOOpenInterest.m_btSymbol, 0, 11);
                        Buffer.BlockCopy(l_objNSECOMFAOScrip.m_objTickerPlantScripDetail.m_btInstrumentName, 0, l_objNSECOMFAOOpenInterest.m_btInstrument, 0, 7);
                        l_nExchangeCode = 0;
                    }
                    break;
            } //end switch()

            // Upcasting to CGeneralMessage lets the same object go to any window type's
            // ProcessMessage or to ProcessOtherWindowMessages.
            CGeneralMessage l_objMessage = l_objNSECOMFAOOpenInterest;
            // With a target window, only that window receives the message, chosen by comparing its
            // name with each window class's name string. With no window,
            // ProcessOtherWindowMessages receives it with exchange code 0.
            if (null != f_objGeneralUIWindow)
            {
                // Market depth always receives exchange code 0, whatever the outcome of the
                // open-interest lookup.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth l_objMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == l_objMarketDepth.ProcessMessage(l_objMessage,(Int16)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXFAOTouchlineScrip()", "  ProcessMessage() for Market Depth Failed.", 1);
                        return (-1);
                    }
                }
                // Each name test is a separate if rather than else-if, so the window name is read
                // again for each check. A window whose name matches none of these tests receives
                // nothing, and the call still returns 0.
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    // The cast depends on the name check. Any window that reports the market watch
                    // name must be a CfrmMarketWatch, or the cast throws InvalidCastException.
                    CfrmMarketWatch l_objMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == l_objMarketWatch.ProcessMessage(l_objMessage, l_nExchangeCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECOMFAOOpenInterestScrip()", "  ProcessMessage() for Market Watch Failed.", 1);
                        return (-1);
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes l_objGetQuote = (CFrmGetQuotes)f_objGeneralUIWindow;

                    if (-1 == l_objGetQuote.ProcessMessage(l_objMessage, l_nExchangeCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECOMFAOOpenInterestScrip()", " ProcessMessage() for Get Quote Failed.", 1);
                        return (-1);
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objNormalChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == l_objNormalChart.ProcessMessage(l_objMessage, l_nExchangeCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECOMFAOOpenInterestScrip()", " ProcessMessage() for Normal Chart Failed.", 1);
                        return (-1);
                    }
                }
            }
            else
            {
                // The exchange code here is fixed at 0 and does not use l_nExchangeCode.
                if (-1 == ProcessOtherWindowMessages(l_objMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECOMFAOOpenInterestScrip()", "  ProcessOtherWindowMessages() Failed.", 1);
                    return (-1);
                }
            }
            return 0;
        }

        /// <summary>
        /// This method Processes the control message received for NCX open interest scrip;
        /// </summary>
        /// <param name="f_objGeneralUIWindow"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="l_btInstrument"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btOptionType"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <returns></returns>
        public Int16 ProcessNCXFAOOpenInterestScrip(IGeneralUIWindow f_objGeneralUIWindow, Int32 f_nFTCode, byte[] l_btInstrument, Int32 f_nExpiryDate, Int32 f_nStrikePrice, byte[] f_btOptionType, Int32 f_nInstrumentType)
        {
            // Same flow as the NSECOM method, except that the NCX scrip lookups take no symbol and
            // no market type. Instrument types 1 and 2 fill the same pair of objects from
            // different lookups. Any other type dispatches an unfilled object with exchange code
            // 1.
            CTickerPlantNCXFAOScripInfo l_objNCXFAOScrip = new CTickerPlantNCXFAOScripInfo();
            CTickerPlantNCXFAOOpenInterestInfo l_objNCXFAOOpenInterest = new CTickerPlantNCXFAOOpenInterestInfo();
            Int16 l_nExchangeCode = 1;

            switch (f_nInstrumentType)
            {
                case 1: // FUTIDX
                    if (-1 == m_objNCXDataInfo.GetNCXFAOScrip(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref l_objNCXFAOScrip))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXFAOTouchlineScrip()", " GetNCXFAOScrip() Failed.", 1);
                        return (-1);
                    }
                    // The market type is cast to a byte inline here; in the NSECOM path it is held
                    // in a local first.
                    if (-1 == m_objNCXDataInfo.GetNCXFAOOpenInterestInfo(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, (byte)CGeneralConstants.NORMAL_MKT, l_objNCXFAOOpenInterest))
                    {
                        l_objNCXFAOOpenInterest.m_objTickerPlantMsgHeader.m_nSegmentId = l_objNCXFAOScrip.m_objTickerPlantMsgHeader.m_nSegmentId;
                        l_objNCXFAOOpenInterest.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objNCXFAOScrip.m_objTickerPlantMsgHeader.m_nInstrumentType;
                        l_objNCXFAOOpenInterest.m_objTickerPlantMsgHeader.m_nMsgCode = CMessageCodes.DD_REG_OPEN_INTEREST_INFO;
                        l_objNCXFAOOpenInterest.m_objTickerPlantMsgHeader.m_nMsgLength = l_objNCXFAOScrip.m_objTickerPlantMsgHeader.m_nMsgLength;
                        l_objNCXFAOOpenInterest.m_nFTCode = l_objNCXFAOScrip.m_objTickerPlantScripDetail.m_nFTCode;
                        l_objNCXFAOOpenInterest.m_nExpiryDate = l_objNCXFAOScrip.m_objTickerPlantScripDetail.m_nExpiryDate;
                        l_objNCXFAOOpenInterest.m_nStrikePrice = l_objNCXFAOScrip.m_objTickerPlantScripDetail.m_nStrikePrice;
                        l_objNCXFAOOpenInterest.m_btMarketType = Convert.ToByte(CGeneralConstants.NORMAL_MKT);
                        Buffer.BlockCopy(l_objNCXFAOScrip.m_objTickerPlantScripDetail.m_btOptionType, 0, l_objNCXFAOOpenInterest.m_btOptionType, 0, 3);
                        Buffer.BlockCopy(l_objNCXFAOScrip.m_objTickerPlantScripDetail.m_btSymbol, 0, l_objNCXFAOOpenInterest.m_btSymbol, 0, 11);
                        Buffer.BlockCopy(l_objNCXFAOScrip.m_objTickerPlantScripDetail.m_btInstrumentName, 0, l_objNCXFAOOpenInterest.m_btInstrument, 0, 7);
                        l_nExchangeCode = 0;
                    }
                    break;
                // Case 2 uses the IRD lookups but fills the same FAO scrip and open-interest
                // objects, so its rebuild block matches case 1 field for field.
                case 2: // FUTIRD
                    if (-1 == m_objNCXDataInfo.GetNCXIRDScrip(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref l_objNCXFAOScrip))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXFAOTouchlineScrip()", " GetNCXIRDScrip() Failed.", 1);
                        return (-1);
                    }

                    // As in case 1, a -1 means no stored record was filled. The header and
                    // identity fields are rebuilt from the IRD scrip, and the exchange code is set
                    // to 0.
                    if (-1 == m_objNCXDataInfo.GetNCXIRDOpenInterestInfo(f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, (byte)CGeneralConstants.NORMAL_MKT, l_objNCXFAOOpenInterest))
                    {
                        l_objNCXFAOOpenInterest.m_objTickerPlantMsgHeader.m_nSegmentId = l_objNCXFAOScrip.m_objTickerPlantMsgHeader.m_nSegmentId;
                        l_objNCXFAOOpenInterest.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objNCXFAOScrip.m_objTickerPlantMsgHeader.m_nInstrumentType;
                        l_objNCXFAOOpenInterest.m_objTickerPlantMsgHeader.m_nMsgCode = CMessageCodes.DD_REG_OPEN_INTEREST_INFO;
                        l_objNCXFAOOpenInterest.m_objTickerPlantMsgHeader.m_nMsgLength = l_objNCXFAOScrip.m_objTickerPlantMsgHeader.m_nMsgLength;
                        l_objNCXFAOOpenInterest.m_nFTCode = l_objNCXFAOScrip.m_objTickerPlantScripDetail.m_nFTCode;
                        l_objNCXFAOOpenInterest.m_nExpiryDate = l_objNCXFAOScrip.m_objTickerPlantScripDetail.m_nExpiryDate;
                        l_objNCXFAOOpenInterest.m_nStrikePrice = l_objNCXFAOScrip.m_objTickerPlantScripDetail.m_nStrikePrice;
                        l_objNCXFAOOpenInterest.m_btMarketType = Convert.ToByte(CGeneralConstants.NORMAL_MKT);
                        Buffer.BlockCopy(l_objNCXFAOScrip.m_objTickerPlantScripDetail.m_btOptionType, 0, l_objNCXFAOOpenInterest.m_btOptionType, 0, 3);
                        Buffer.BlockCopy(l_objNCXFAOScrip.m_objTickerPlantScripDetail.m_btSymbol, 0, l_objNCXFAOOpenInterest.m_btSymbol, 0, 11);
                        Buffer.BlockCopy(l_objNCXFAOScrip.m_objTickerPlantScripDetail.m_btInstrumentName, 0, l_objNCXFAOOpenInterest.m_btInstrument, 0, 7);
                        l_nExchangeCode = 0;
                    }
                    break;

            } //end switch()

            // Unlike the NSECOM path, NCX open interest is not routed to market depth, but it can
            // reach option chain, option greek and option greek chart windows.
            CGeneralMessage l_objMessage = l_objNCXFAOOpenInterest;
            if (null != f_objGeneralUIWindow)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch l_objMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == l_objMarketWatch.ProcessMessage(l_objMessage, l_nExchangeCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXFAOTouchlineScrip()", "  ProcessMessage() for Market Watch Failed.", 1);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes l_objGetQuote = (CFrmGetQuotes)f_objGeneralUIWindow;

                    if (-1 == l_objGetQuote.ProcessMessage(l_objMessage, l_nExchangeCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEEQMarketPictureScrip", " ProcessMessage() for Get Quote Failed.", 1);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart l_objNormalChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == l_objNormalChart.ProcessMessage(l_objMessage, l_nExchangeCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", 1);
                        return (-1);
                    }
                }
                // The option chain, greek and greek chart windows always receive exchange code 0;
                // only market watch, get quote and chart use l_nExchangeCode.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionChainReq.GetOptionChainString())
                {
                    CFrmOptionChainReq l_objOption = (CFrmOptionChainReq)f_objGeneralUIWindow;
                    if (-1 == l_objOption.ProcessMessage(l_objMessage, (Int16)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for TimeAndSales Failed.", 1);
                        return (-1);
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionIVandGreek.GetOptionGreekString())
                {
                    CFrmOptionIVandGreek l_objOptionGreek = (CFrmOptionIVandGreek)f_objGeneralUIWindow;
                    if (-1 == l_objOptionGreek.ProcessMessage(l_objMessage, (Int16)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for Option Greeks Failed.", 1);
                        return (-1);
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionIVandGreeksChart.GetOptionGreekChartString())
                {
                    CFrmOptionIVandGreeksChart l_objOpionGreeksChart = (CFrmOptionIVandGreeksChart)f_objGeneralUIWindow;
                    if (-1 == l_objOpionGreeksChart.ProcessMessage(l_objMessage, (Int16)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for Option Greeks Chart Failed.", 1);
                        return (-1);
                    }
                }
            }
            else
            {

                // With no target window, the message goes to ProcessOtherWindowMessages with
                // exchange code 0, as in the NSECOM path.
                if (-1 == ProcessOtherWindowMessages(l_objMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXFAOTouchlineScrip()", "  ProcessOtherWindowMessages() Failed.", 1);
                    return (-1);
                }
            }
            return 0;
        }

        public Int16 ProcessMoneyMarketTouchLineScrip(IGeneralUIWindow f_objGeneralUIWindow, Int32 f_nFTCode, byte[] f_btExchangeSymbol)
        {
            // A user without money-market privilege gets 0 back with no lookup or dispatch. The
            // return value alone therefore does not tell a skipped scrip from a delivered one.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int16)CMarketSegments.MONEY_MARKET, (Int16)1))
            {
                return (0);
            }
            CTickerPlantMoneyMarketTouchline l_objMoneyMarketTouchline = new CTickerPlantMoneyMarketTouchline();
            CTickerPlantMoneyMarketScripInfo l_objMoneyMarketScripInfo = new CTickerPlantMoneyMarketScripInfo();

            // Scrip info is required, and its failure aborts the call. The touchline record is
            // optional, and a -1 from its lookup only triggers the rebuild below.
            if (-1 == m_objMoneyMarketDataInfo.GetMoneyMarketScripInfo(f_nFTCode, f_btExchangeSymbol, ref l_objMoneyMarketScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMoneyMarketTouchLineScrip()", " GetMoneyMarketScripInfo() Failed.", 1);
                return (-1);
            }
            // When no stored touchline is filled, the header comes from the scrip header with the
            // touchline message code, and the 21-byte symbol and exchange symbol are copied from
            // the scrip detail.
            if (-1 == m_objMoneyMarketDataInfo.GetMoneyMarketTouchlineRecord(f_nFTCode, f_btExchangeSymbol, l_objMoneyMarketTouchline))
            {
                l_objMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = l_objMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                l_objMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                l_objMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = CMessageCodes.DD_REG_TOUCHLINE;
                l_objMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = l_objMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                l_objMoneyMarketTouchline.m_nFTCode = l_objMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_nFTCode;
                Buffer.BlockCopy(l_objMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btSymbol, 0, l_objMoneyMarketTouchline.m_btSymbol, 0, 21);
                Buffer.BlockCopy(l_objMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btExchangeSymbol, 0, l_objMoneyMarketTouchline.m_btExchangeSymbol, 0, 21);
            }
            // The 65-byte symbol info is copied on both paths, so a stored touchline record also
            // carries the scrip's symbol info before dispatch.
            Buffer.BlockCopy(l_objMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btSymbolInfo, 0, l_objMoneyMarketTouchline.m_btSymbolInfo, 0, 65);
            CGeneralMessage l_objMessage = l_objMoneyMarketTouchline;
            // Every window branch here passes exchange code 0. Money-market touchlines can also
            // reach performance chart and custom index chart windows, which the open-interest
            // methods do not route to.
            if (null != f_objGeneralUIWindow)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth l_objMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == l_objMarketDepth.ProcessMessage(l_objMessage, (Int16)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMoneyMarketTouchLineScrip()", "ProcessMessage() for Market Depth Failed.", 1);
                        return (-1);
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {

                    CfrmMarketWatch l_objMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;

                    if (-1 == l_objMarketWatch.ProcessMessage(l_objMessage, (Int16)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMoneyMarketTouchLineScrip()", "ProcessMessage() for Market Watch Failed.", 1);
                        return (-1);
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {

                    CFrmGetQuotes l_objGetQuote = (CFrmGetQuotes)f_objGeneralUIWindow;

                    if (-1 == l_objGetQuote.ProcessMessage(l_objMessage, (Int16)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMoneyMarketTouchLineScrip()", "ProcessMessage() for Get Quote Failed.", 1);
                        return (-1);
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {

                    CFrmSelectChart l_objNormalChart = (CFrmSelectChart)f_objGeneralUIWindow;

                    if (-1 == l_objNormalChart.ProcessMessage(l_objMessage, (Int16)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMoneyMarketTouchLineScrip()", " ProcessMessage() for Normal Chart Failed.", 1);
                        return (-1);
                    }
                }
                // The cast to CFrmPerformanceChart depends on the name match, as with the other
                // window types.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart l_objPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;

                    if (-1 == l_objPerformanceChart.ProcessMessage(l_objMessage, (Int16)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMoneyMarketTouchLineScrip", " ProcessMessage() for Performance Chart Failed.", 1);
                        return (-1);
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart l_objCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;

                    if (-1 == l_objCustomIndexChart.ProcessMessage(l_objMessage, (Int16)0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMoneyMarketTouchLineScrip", " ProcessMessage() for Custom Index Chart Failed.", 1);
                        return (-1);
                    }
                }

            }
            else
            {
                // The other-windows fallback gets the same touchline object, with exchange code 0.
                if (-1 == ProcessOtherWindowMessages(l_objMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMoneyMarketTouchLineScrip()", "ProcessOtherWindowMessages() Failed.", 1);
                    return (-1);
                }
            }
            return (0);
        }
        /// <summary>
        /// This method Processes the control message Scrip list received for MON;
        /// </summary>
        /// <param name="f_objMoneyMktArraylist"></param>
        /// <param name="f_nControlBCastType"></param>
        public Int16 ProcessMoneyMarketCntrlBCast(System.Collections.ArrayList f_objMoneyMktArraylist, Int16 f_nControlBCastType)
        {
            // The same privilege gate as the touchline method. When it is denied, nothing is
            // registered, sent or counted in the broadcast counters, and the call returns 0.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int16)CMarketSegments.MONEY_MARKET, (Int16)1))
            {
                return (0);
            }

            int l_nItr = 0;
            int l_nSubMsgCnt = 0;
            // The list size is read once, so that the last item can force a flush of a partly
            // filled batch.
            int l_nListSize = f_objMoneyMktArraylist.Count;
            byte[] l_cByteArray;
            Int16 l_nScripAdded = 0;
            int l_nActionCode = 0;
            // One message struct is reused for every batch. Its header and 50-slot record array
            // are recreated whenever the batch count is 0, so a new batch never carries records
            // left over from the previous one.
            tagInfoFeedMoneyMarketsCntrlBCastReqMsg l_sMoneyMarketCntrlBCastMsg = new tagInfoFeedMoneyMarketsCntrlBCastReqMsg();

            foreach (object l_objListItem in f_objMoneyMktArraylist)
            {
                // Every item examined is counted here, including items not added to a batch. This
                // count is compared with m_nBCastTotalItemsToBeProcess below to decide whether
                // pausing is still needed.
                m_nBCastProcessedItems++;
                // Each list item must be a tagInfoFeedMoneyMarketsProfileReq, or the cast throws
                // InvalidCastException.
                tagInfoFeedMoneyMarketsProfileReq l_sMoneyMarketScrip = (tagInfoFeedMoneyMarketsProfileReq)l_objListItem;
                if (l_nSubMsgCnt == 0)
                {
                    l_sMoneyMarketCntrlBCastMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    l_sMoneyMarketCntrlBCastMsg.InfoFeedMsgHeader.InstrumentType = CMarketInstruments.CASH;
                    l_sMoneyMarketCntrlBCastMsg.InfoFeedMsgHeader.SegmentId = (Int16)CMarketSegments.MONEY_MARKET;
                    l_sMoneyMarketCntrlBCastMsg.InfoFeedMsgHeader.MsgCode = CMessageCodes.INFO_TYPE_MONEYMARKET_PROFILE_MESSAGE;
                    l_sMoneyMarketCntrlBCastMsg.MoneyMarketsProfileReq = new tagInfoFeedMoneyMarketsProfileReq[50];
                }
                String l_strKey = "";
                // The key combines the money-market segment, the cash instrument, FTCode and
                // exchange symbol. If key creation fails the call returns -1, and batches already
                // sent stay sent.
                if (-1 == CMoneyMarketScripInfo.CreateKey((int)CMarketSegments.MONEY_MARKET, (int)CMarketInstruments.CASH, l_sMoneyMarketScrip.FTCode, l_sMoneyMarketScrip.ExchangeSymbol, ref l_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMoneyMarketFAOCntrlBCast()", "CMoneyMarketFAOTouchlineDetail.CreateKey() Failed.", 1);
                    return (-1);
                }

                // Market-watch broadcasts count each key that is not already in the fixed
                // broadcast set. This count is taken before, and regardless of, whether the scrip
                // joins this batch.
                if (f_nControlBCastType == CGeneralConstants.BCAST_MW_SCRIPS && 0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strKey.Trim()))
                {
                    m_nBCastSentForMarketWatch++;
                }
                l_nScripAdded = 0;
                // The monitor records the key for this broadcast type and reports through
                // l_nScripAdded. The flag is reset first so that a stale value from the previous
                // item cannot carry over. Only a result of 0 puts the scrip into the outgoing
                // batch.
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(l_strKey.Trim(), f_nControlBCastType, (Int16)1, ref l_nScripAdded))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMoneyMarketCntrlBCast()", "CheckAndAddScripInstances() Failed.", 1);
                    return (-1);
                }

                if (0 == l_nScripAdded)
                {
                    // Each record gets its own 21-byte exchange symbol buffer. The source symbol
                    // must be no longer than 21 bytes, or BlockCopy throws.
                    l_sMoneyMarketCntrlBCastMsg.MoneyMarketsProfileReq[l_nSubMsgCnt].ExchangeSymbol = new byte[21];
                    l_sMoneyMarketCntrlBCastMsg.MoneyMarketsProfileReq[l_nSubMsgCnt].FTCode = l_sMoneyMarketScrip.FTCode;
                    Buffer.BlockCopy(l_sMoneyMarketScrip.ExchangeSymbol, 0, l_sMoneyMarketCntrlBCastMsg.MoneyMarketsProfileReq[l_nSubMsgCnt].ExchangeSymbol, 0, l_sMoneyMarketScrip.ExchangeSymbol.Length);
                    // l_nSubMsgCnt is both the next free slot and the batch size.
                    // m_nBCastSentItems counts scrips queued since the last pause.
                    l_nSubMsgCnt++;
                    m_nBCastSentItems++;
                }
                l_nItr++;

                // A batch is flushed after 20 records or after the last list item. For example, 45
                // qualifying scrips give messages of 20, 20 and 5 records. If only items 3 and 7
                // of 10 qualify, one message of 2 records is sent after item 10. Flushing at 20
                // keeps the index inside the 50-slot array.
                if (l_nSubMsgCnt >= 20 || l_nItr >= l_nListSize)
                {
                    // If no scrip in the batch qualified, nothing is sent, but the batch count is
                    // still reset below.
                    if (l_nSubMsgCnt > 0)
                    {
                        l_sMoneyMarketCntrlBCastMsg.NoOfRecords = l_nSubMsgCnt;
                        // The struct is sized for 50 records, so the length subtracts all 50
                        // record sizes and adds back only the used ones. If the marshalled struct
                        // is S bytes and one record is R bytes, 5 records give S - 50R + 5R bytes.
                        // This length also sizes the byte array handed to the conversion.
                        l_sMoneyMarketCntrlBCastMsg.InfoFeedMsgHeader.MsgLength = (System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedMoneyMarketsCntrlBCastReqMsg)) - (50 * System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedMoneyMarketsProfileReq))) + (l_sMoneyMarketCntrlBCastMsg.NoOfRecords * System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagInfoFeedMoneyMarketsProfileReq))));
                        l_cByteArray = new byte[l_sMoneyMarketCntrlBCastMsg.InfoFeedMsgHeader.MsgLength];

                        // The host-to-network conversion fills l_cByteArray. If it fails, the call
                        // returns -1 and the remaining items are not processed.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_sMoneyMarketCntrlBCastMsg, ref l_cByteArray))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMoneyMarketCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                            return (-1);
                        }
                        l_nActionCode = CMessageCodes.CHANNEL_TYPE_CONTROL_BCAST;
                        // The batch is sent only when the connection status is 1. Otherwise it is
                        // dropped without a log entry and the loop carries on with the next item.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(l_nActionCode, l_cByteArray, l_cByteArray.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMoneyMarketCntrlBCast()", "SendMessageToCommCliInterface() Failed.", 1);
                                return (-1);
                            }
                        }
                    }
                    // Resetting the count makes the next item recreate the header and the record
                    // array.
                    l_nSubMsgCnt = 0;
                }
                // Once 20 or more scrips have been queued since the last pause and items remain
                // overall, the thread sleeps 100 ms and the queued count restarts. These counters
                // are fields, so the pacing carries across calls. For example, with a total of 45,
                // the processed count starting at 0 and every scrip qualifying, pauses follow the
                // 20th and 40th scrips but not the 45th.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }

            }
            return 0;
        }
        #endregion //End of Control Message received.
    }
}
