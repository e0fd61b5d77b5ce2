/*
 * Three methods on the terminal form handle futures-and-options touchline data for ICEX and MCX.
 * The two touchline methods check the user's privilege and the contract's expiry, then load the
 * stored touchline record and the scrip master info. When no stored record exists, they fill the
 * touchline's header and contract fields from the scrip info, then pass the message either to the
 * one given window whose name matches a known kind or, when no window is given, to
 * ProcessOtherWindowMessages. ProcessMCXFAOCntrlBCast walks a list of MCX FAO profile requests and
 * updates the control-broadcast monitor for each scrip key, packing records that are not yet
 * applied into request messages of at most 20 records that go out over the comm client interface.
 * The form-level counters m_nBCastProcessedItems, m_nBCastSentItems and m_nBCastSentForMarketWatch
 * persist across calls and drive both the throttling and the market watch count.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using TickerPlant_NSE;
using TickerPlant_Common;
using TickerPlant_ICEX;
using TickerPlant_Global;
using TickerPlant_MCX;
using TickerPlant_UI;
using VelviNor;
using TickerPlant_COMEX;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_SGX;
using System.Collections;
using TickerPlant_DGCX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_BSEINX;
using TickerPlant_NorviNor;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_ICE;
using TickerPlant_CMOTSNews;
using TickerPlant_NMCE;
using TickerPlant_INTL_FOREX;
using TickerPlant_NYMEX;
using TickerPlant_NCDEX;
using TickerPlant_LME;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_SMX;
using TickerPlant_NCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_LIFFE;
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
        /// Returns 0 when the user lacks the ICEX FAO privilege, when CheckForExpiry leaves its
        /// flag at 0, or after a successful dispatch. Returns -1, after logging, when the expiry
        /// check, the scrip info lookup or a window's ProcessMessage fails.
        /// </summary>
        public short ProcessICEXFAOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow,
                                                  int f_nFTCode,
                                                  byte[] f_btUniqueIdentifier,
                                                  int f_nExpiryDate,
                                                  int f_nStrikePrice,
                                                  byte[] f_btOptionType,
                                                  byte[] f_btSymbol,
                                                  int f_nContractType)
        {
            // A missing privilege is not an error: the method returns 0, so callers see the same
            // result as a successful dispatch.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)ENUM_EXCHANGE_CODES.ICEX,
                                                                     (int)ENUM_SEGMENT_ID.BC_FAO_DERIVATIVE_SEGMENT))
            {
                return (short)0;
            }

            // Starts at 1 and may be overwritten through ref by CheckForExpiry. Once that check
            // passes, the same variable is reused as a flag that drops to 0 when no stored
            // touchline record is found.
            short nIsExpired = 1;
            //Check for expiry
            if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_EXCHANGE_CODES.ICEX, m_nTimeStamp, f_nExpiryDate, ref nIsExpired))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEXFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.");
                return -1;
            }

            if (nIsExpired == 0)
            {
                return 0;
            }

            CTickerPlantICEXScripInfo icexScripInfo = new CTickerPlantICEXScripInfo();
            CTickerPlantICEXTouchline lorvaDexICEXTouchline = new CTickerPlantICEXTouchline();

            // If the stored record cannot be found, the touchline object stays freshly constructed
            // and the flag goes to 0. The block further down then builds its header and identity
            // fields from the scrip info, so a message is still produced.
            if (-1 == m_objICEXDataInfo.GetICEXFAOTouchlineRecord(f_nFTCode,
                                                                f_btUniqueIdentifier,
                                                                f_btSymbol,
                                                                f_nExpiryDate,
                                                                f_nStrikePrice,
                                                                f_btOptionType,
                                                                lorvaDexICEXTouchline))
            {
                nIsExpired = 0;
            }

            // The scrip info is needed in every case, at least for the market lot, so a failed
            // lookup ends the method with -1 even when the touchline record was found.
            if (-1 == m_objICEXDataInfo.GetICEXFAOScripInfo(f_nFTCode,
                                                           f_btUniqueIdentifier,
                                                           f_btSymbol,
                                                           f_nExpiryDate,
                                                           f_nStrikePrice,
                                                           f_btOptionType,
                                                           ref icexScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEXFAOTouchlineScrip()", " GetICEXFAOScripInfo() Failed.");
                return -1;
            }

            // Runs only for a synthesized touchline. It stamps the touchline broadcast message
            // code and copies segment, instrument type, length and contract identity, so receiving
            // windows can match the message to a scrip.
            if (nIsExpired == 0)
            {
                lorvaDexICEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = icexScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                lorvaDexICEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = icexScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                lorvaDexICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)ENUM_LORVADEX_ICEX_MESSAGE_CODES.LORVADEX_ICEX_TOUCHLINE_BROADCAST_RESPONSE;
                lorvaDexICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = icexScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                lorvaDexICEXTouchline.m_nFTCode = icexScripInfo.m_objScripDetail.m_nFTCode;
                lorvaDexICEXTouchline.m_btUniqueIdentifier = icexScripInfo.m_objScripDetail.m_btUniqueIdentifier;
                lorvaDexICEXTouchline.m_nStrikePrice = icexScripInfo.m_objScripDetail.m_nStrikePrice;
                lorvaDexICEXTouchline.m_nExpiryDate = icexScripInfo.m_objScripDetail.m_nExpiryDate;
                // Buffer.BlockCopy copies exactly 3 and 31 bytes. Both the source and destination
                // arrays must be at least that long, or it throws ArgumentException.
                Buffer.BlockCopy(icexScripInfo.m_objScripDetail.m_btOptionType, 0, lorvaDexICEXTouchline.m_btOptionType, 0, 3);
                Buffer.BlockCopy(icexScripInfo.m_objScripDetail.m_btSymbol, 0, lorvaDexICEXTouchline.m_btSymbol, 0, 31);
            }
            // Contract type comes from the caller and market lot from the scrip's trading lot.
            // Both are set whether or not a stored record was found.
            lorvaDexICEXTouchline.m_nContractType = f_nContractType;
            lorvaDexICEXTouchline.m_nMarketLot = icexScripInfo.m_objScripDetail.m_nTradingLot;

            // The touchline is passed to every window through its CGeneralMessage base type.
            CGeneralMessage generalMessage = lorvaDexICEXTouchline;

            // With a window given, only the blocks whose name string equals that window's name
            // deliver the message. A window of any other kind receives nothing, and the method
            // still returns 0.
            if (null != f_objGeneralUIWindow)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {

                    CFrmMarketDepth frmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == frmMarketDepth.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEXFAOTouchlineScrip()", "ProcessMessage() for Market Depth Failed.");
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch frmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == frmMarketWatch.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEXFAOTouchlineScrip()", "ProcessMessage() for Market Watch Failed.");
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {

                    CFrmGetQuotes frmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == frmGetQuotes.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEXFAOTouchlineScrip()", "ProcessMessage() for Get Quote Failed.");
                        return -1;
                    }
                }

                
                // Added to send data for ChartWindow
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {

                    CFrmSelectChart frmNormalChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == frmNormalChart.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEXFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.");
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {

                    CFrmPerformanceChart frmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == frmPerformanceChart.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEXFAOTouchlineScrip", " ProcessMessage() for Performance Chart Failed.");
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {

                    CFrmCustomIndexChart frmCustomChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == frmCustomChart.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEXFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.");
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {

                    CFrmTimeSales frmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == frmTimeSales.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEXFAOTouchlineScrip", " ProcessMessage() for Time and Sales Failed.");
                        return -1;
                    }
                }
            }
            else
            {
                // With no target window, the message goes to ProcessOtherWindowMessages instead of
                // any single form.
                if (-1 == ProcessOtherWindowMessages(generalMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessICEXFAOTouchlineScrip()", "ProcessOtherWindowMessages() Failed.");
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// The MCX counterpart follows the same flow as the ICEX method, with these differences:
        /// scrips are keyed by the underlying's identifier, the expiry check applies only to
        /// contract type 0, more scrip fields are copied, the description can fall back to
        /// f_strSymbol, and more window kinds are served.
        /// </summary>
        public short ProcessMCXFAOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow,
                                                 int f_nFTCode,
                                                 int f_nIdentifierOfTheUnderLying,
                                                 int f_nExpiryDate,
                                                 int f_nStrikePrice,
                                                 byte[] f_btOptionType,
                                                 int f_nContractType,
                                                 string f_strSymbol)
        {
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)ENUM_EXCHANGE_CODES.MCX,
                                                                     (int)ENUM_SEGMENT_ID.BC_FAO_DERIVATIVE_SEGMENT))
            {
                return (short)0;
            }

            short nIsExpired = 1;
            //Check for expiry
            if (f_nContractType == 0)
            {
                if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_EXCHANGE_CODES.MCX, m_nTimeStamp, f_nExpiryDate, ref nIsExpired))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.");
                    return -1;
                }
                if (nIsExpired == 0)
                {
                    return 0;
                }
            }

            CTickerPlantMCXScripInfo mcxScripInfo = new CTickerPlantMCXScripInfo();
            CTickerPlantMCXTouchline mcxTouchline = new CTickerPlantMCXTouchline();

            // As in the ICEX path, a missing stored record sets the flag to 0, so the touchline is
            // filled from the scrip info below.
            if (-1 == m_objMCXDataInfo.GetMCXFAOTouchlineRecord(f_nFTCode,
                                                                f_nIdentifierOfTheUnderLying,
                                                                f_nExpiryDate,
                                                                f_nStrikePrice,
                                                                f_btOptionType,
                                                                mcxTouchline))
            {
                nIsExpired = 0;
            }

            // The argument order here differs from GetMCXFAOTouchlineRecord: option type comes
            // before expiry date and strike price.
            if (-1 == m_objMCXDataInfo.GetMCXFAOScripInfo(f_nFTCode,
                                                          f_nIdentifierOfTheUnderLying,
                                                          f_btOptionType,
                                                          f_nExpiryDate,
                                                          f_nStrikePrice,
                                                          ref mcxScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOTouchlineScrip()", " GetMCXFAOScripInfo() Failed.");
                return -1;
            }

            // For a synthesized touchline, the contract expiry is taken from the scrip's original
            // expiry date and the quotation size from its lot size.
            if (nIsExpired == 0)
            {
                mcxTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = mcxScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                mcxTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = mcxScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                mcxTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)TickerPlant_MCX.CMCXConstants.TerminalMCXMsgTypes.TERMINAL_MCX_TOUCHLINE_MSG_CODE;
                mcxTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = mcxScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                mcxTouchline.m_nFTCode = mcxScripInfo.m_objScripDetail.m_nFTCode;
                mcxTouchline.m_nIdentifierOfTheUnderlying = mcxScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying;
                mcxTouchline.m_nMCXStrikePrice = mcxScripInfo.m_objScripDetail.m_nStrikePrice;
                mcxTouchline.m_nTickSize = mcxScripInfo.m_objScripDetail.m_nTickSize;
                mcxTouchline.m_nMCXContractExpiry = mcxScripInfo.m_objScripDetail.m_nOriginalExpiryDate;
                Buffer.BlockCopy(mcxScripInfo.m_objScripDetail.m_btOptionType, 0, mcxTouchline.m_btMCXOptionType, 0, 3);
                mcxTouchline.m_nMCXQuotationSize = mcxScripInfo.m_objScripDetail.m_nLotSize;
            }
            // These 14 bytes of instrument code are written into both the symbol and the
            // description on every call, overwriting anything the stored record held.
            Buffer.BlockCopy(mcxScripInfo.m_objScripDetail.m_btInstrumentCode, 0, mcxTouchline.m_btMCXSymbol, 0, 14);
            Buffer.BlockCopy(mcxScripInfo.m_objScripDetail.m_btInstrumentCode, 0, mcxTouchline.m_btFTDescription, 0, 14);
            // If the description is empty after trailing nulls are removed and a non-empty symbol
            // was passed, the symbol's ASCII bytes are written from offset 0. For example, "GOLD"
            // fills the first 4 bytes. The encoded symbol must fit the description array, or
            // BlockCopy throws.
            if (f_strSymbol != "" && CCommonFunctions.RemoveTrailingNullChar(mcxTouchline.m_btFTDescription) == "")
            {
                Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(f_strSymbol), 0, mcxTouchline.m_btFTDescription, 0, System.Text.Encoding.ASCII.GetBytes(f_strSymbol).Length);
            }

            // The fixed copy widths of 11, 6 and 26 bytes require the source and destination
            // arrays to be at least those lengths.
            Buffer.BlockCopy(mcxScripInfo.m_objScripDetail.m_btContractMonth, 0, mcxTouchline.m_btContractMonth, 0, 11);
            mcxTouchline.m_nMCXPriceQuoteQuantity = mcxScripInfo.m_objScripDetail.m_nPriceQuoteQuantity;
            Buffer.BlockCopy(mcxScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0, mcxTouchline.m_btMCXPriceQuoteUnit, 0, 6);
            Buffer.BlockCopy(mcxScripInfo.m_objScripDetail.m_btCommodityGroup, 0, mcxTouchline.m_btCommodityGroup, 0, 26);
            // Market lot is always the scrip's lot size, the same value used for the quotation
            // size of a synthesized touchline.
            mcxTouchline.m_nMarketLot = mcxScripInfo.m_objScripDetail.m_nLotSize;
            mcxTouchline.m_nContractType = f_nContractType;
            CGeneralMessage generalMessage = mcxTouchline;

            // Besides the window kinds the ICEX path serves, MCX also serves arbitrage watch,
            // pivot point, parity, option calculator, option chain and tick watch windows.
            if (null != f_objGeneralUIWindow)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CfrmArbitrageWatch.GetArbitrageWatchString())
                {

                    CfrmArbitrageWatch frmArbitrageWatch = (CfrmArbitrageWatch)f_objGeneralUIWindow;
                    if (-1 == frmArbitrageWatch.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOTouchlineScrip()", "  ProcessMessage() for Arbitrage Watch Failed.");
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {

                    CFrmMarketDepth frmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == frmMarketDepth.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOTouchlineScrip()", "ProcessMessage() for Market Depth Failed.");
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch frmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == frmMarketWatch.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOTouchlineScrip()", "ProcessMessage() for Market Watch Failed.");
                        return -1;
                    }
                }


                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {

                    CFrmGetQuotes frmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == frmGetQuotes.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOTouchlineScrip()", "ProcessMessage() for Get Quote Failed.");
                        return -1;
                    }
                }

                
                // Added to send data for ChartWindow
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {

                    CFrmSelectChart frmNormalChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == frmNormalChart.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.");
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {

                    CFrmPerformanceChart frmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == frmPerformanceChart.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOTouchlineScrip", " ProcessMessage() for Performance Chart Failed.");
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {

                    CFrmCustomIndexChart frmCustomChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == frmCustomChart.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.");
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator frmPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == frmPivotPointCalculator.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.");
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmParityCalculator.GetParityCalculatorString())
                {
                    CFrmParityCalculator frmParityCalculator = (CFrmParityCalculator)f_objGeneralUIWindow;
                    // The parity calculator's ProcessMessage is called with the message alone,
                    // without the second argument the other windows take.
                    if (-1 == frmParityCalculator.ProcessMessage(generalMessage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOTouchlineScrip()", " ProcessMessage() for Parity Calculator Failed.");
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {

                    CFrmTimeSales frmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == frmTimeSales.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOTouchlineScrip", " ProcessMessage() for Time and Sales Failed.");
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionCalculator.GetOptionCalculatorString())
                {

                    CFrmOptionCalculator frmOptionCalculator = (CFrmOptionCalculator)f_objGeneralUIWindow;
                    if (-1 == frmOptionCalculator.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOTouchlineScrip", " ProcessMessage() for Option Calculator Failed.");
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionChainReq.GetOptionChainString())
                {

                    CFrmOptionChainReq frmOptionChainReq = (CFrmOptionChainReq)f_objGeneralUIWindow;
                    if (-1 == frmOptionChainReq.ProcessMessage(generalMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOTouchlineScrip", " ProcessMessage() for Option Chain Failed.");
                        return -1;
                    }
                }

                // Since an expiry failure has already returned, the flag can be 0 here only when
                // the stored touchline record was missing. A tick watch window therefore receives
                // only touchlines built from a stored record, never synthesized ones.
                if (nIsExpired == 1)
                {
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
                    {
                        CFrmScripWatch frmTickWatch = (CFrmScripWatch)f_objGeneralUIWindow;
                        if (-1 == frmTickWatch.ProcessMessage(generalMessage, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOTouchlineScrip", " ProcessMessage() for Tick Watch Failed.");
                            return -1;
                        }
                    }
                }
            }
            else
            {
                // Any -1 from the broadcast to the other windows is logged and returned as-is.
                if (-1 == ProcessOtherWindowMessages(generalMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOTouchlineScrip()", "ProcessOtherWindowMessages() Failed.");
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Sends MCX FAO control-broadcast requests for a list of profile entries, in batches of up
        /// to 20 records, and records each scrip in the control-broadcast monitor according to
        /// f_nControlBCastType. Returns 0 when the privilege is missing or the loop completes.
        /// Returns -1 on a key, conversion or send failure, in which case any partly filled batch
        /// is not sent.
        /// </summary>
        private short ProcessMCXFAOCntrlBCast(ArrayList f_objMCXFAOTouchlineProfileData, Int16 f_nControlBCastType)
        {
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)ENUM_EXCHANGE_CODES.MCX,
                                                                     (int)ENUM_SEGMENT_ID.BC_FAO_DERIVATIVE_SEGMENT))
            {
                return (short)0;
            }

            // nRecCount counts records in the batch being built; nRecordIndex counts every input
            // entry visited, whether added or not, so the last entry can be detected.
            int nRecCount = 0;
            int nRecordIndex = 0;

            int nTotalRecords = f_objMCXFAOTouchlineProfileData.Count;
            // Set by CheckAndAddScripInstances. A true value means the scrip is already covered,
            // so the entry is left out of the outgoing batch.
            short nIsApplied = (int)ENUM_LORVADEX_BOOLEAN.LORVADEX_FALSE;

            // One message object is reused for every batch. Its header and record array are
            // rebuilt whenever nRecCount is 0, which also repeats while the leading entries are
            // all skipped.
            tagInfoFeedMCXFAOCntrlBCastReqMsg infoFeedMCXFAOCntrlBCastReqMsg = new tagInfoFeedMCXFAOCntrlBCastReqMsg();

            // Each ArrayList element is cast to tagInfoFeedMCXFAOProfileReq. An element of any
            // other type throws InvalidCastException.
            foreach (tagInfoFeedMCXFAOProfileReq infoFeedMCXFAOProfileReq in f_objMCXFAOTouchlineProfileData)
            {
                // The form-level processed counter is compared against
                // m_nBCastTotalItemsToBeProcess at the end of each pass to decide whether to
                // throttle.
                m_nBCastProcessedItems = m_nBCastProcessedItems + 1;

                if (0 == nRecCount)
                {
                    infoFeedMCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    infoFeedMCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1;
                    infoFeedMCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 2;
                    // A control type of 3 selects the removal message code for other requests.
                    // Every other type uses the plain control broadcast request code.
                    if (f_nControlBCastType == 3)
                    {
                        infoFeedMCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)ENUM_MESSAGE_CODES_REQUEST.LORVADEX_MCXFAO_REMOVAL_CONTROL_BROADCAST_FOR_OTHER_REQ_RESP;
                    }
                    else
                    {
                        infoFeedMCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)ENUM_SERVICE_TYPE_REQ.INFOFEED_MCXFAO_CNTRL_BROADCAST_REQ;
                    }
                    // The array has 50 slots, but a batch is flushed at 20, so no more than 20
                    // slots are filled. The message length below accounts for only the filled
                    // ones.
                    infoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq = new tagInfoFeedMCXFAOProfileReq[50];
                }

                string strKey = "";

                // The key combines exchange, segment and the entry's five contract fields. It is
                // trimmed for most monitor lookups. A failure aborts the whole remaining list.
                if (-1 == CMCXFAOTouchlineDetail.CreateKey((int)ENUM_EXCHANGE_CODES.MCX,
                                                           (int)ENUM_SEGMENT_ID.BC_FAO_DERIVATIVE_SEGMENT,
                                                           infoFeedMCXFAOProfileReq.FTCode,
                                                           infoFeedMCXFAOProfileReq.IdentifierOfTheUnderlying,
                                                           infoFeedMCXFAOProfileReq.MCXContractExpiry,
                                                           infoFeedMCXFAOProfileReq.MCXStrikePrice,
                                                           infoFeedMCXFAOProfileReq.MCXOptionType,
                                                           ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOCntrlBCast()", "CMCXFAOTouchlineDetail.CreateKey() Failed.");
                    return -1;
                }
                //For Type 1 and 3
                if (f_nControlBCastType == (Int16)ENUM_CNTRL_BCAST_TYPE.RETAIN_AND_APPLY_RECORDS || f_nControlBCastType == (Int16)ENUM_CNTRL_BCAST_TYPE.SELECTIVELY_REMOVE_AND_APPLY_RECORDS)
                {
                    // A scrip counts toward the market watch sent total only when its key is not
                    // already in the fixed broadcast set.
                    if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
                    {
                        m_nBCastSentForMarketWatch = m_nBCastSentForMarketWatch + 1;
                    }
                }
                // Reset for each entry, so the previous entry's applied state never carries over.
                nIsApplied = (int)ENUM_LORVADEX_BOOLEAN.LORVADEX_FALSE;
                //For Type 3
                //Check if subscribed in fixed for MD, If subscribed for MD send MD_DEL then send FIX_ADD else send FIX_ADD
                if (f_nControlBCastType == (Int16)ENUM_CNTRL_BCAST_TYPE.SELECTIVELY_REMOVE_AND_APPLY_RECORDS)
                {
                    // The existing deletion runs only for a scrip the monitor already tracks with
                    // no market depth instances. Fixed instances are removed first if there are
                    // any; otherwise non-fixed ones are removed. Either way, the scrip's key is
                    // recorded in m_objHashAppliedBCastKeys.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        CControlBCastDetail controlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey];
                        int nMDCount = 0;
                        controlBCastDetail.GetMarketDepthInstancesCount(ref nMDCount);
                        if (nMDCount == 0)
                        {
                            if (!m_objHashAppliedBCastKeys.ContainsKey(strKey))
                            {
                                m_objHashAppliedBCastKeys.Add(strKey, strKey);
                            }
                            if (controlBCastDetail != null)
                            {
                                int nFixedInstanceCount = 0;
                                // The fixed instance count decides which deletion path is taken.
                                controlBCastDetail.GetFixedInstancesCount(ref nFixedInstanceCount);
                                if (nFixedInstanceCount > 0)
                                {
                                    ArrayList objArrList = new ArrayList();
                                    objArrList.Add(strKey);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true; //When this flag is true if 20 records will be available in temp buffer it should not get applied
                                    ProcessMCXFAODelBCastRequest(objArrList, (int)ENUM_BCAST_TYPE.FIXED);
                                    // The extra increment makes up for the count that
                                    // ProcessMCXFAODelBCastRequest skips when only one record is
                                    // deleted.
                                    if (nFixedInstanceCount == 1) //When only 1 record will be deleted then BCast_Count will not get updated by ProcessMCXFAODelBCastRequest()
                                    {
                                        m_nBCastSentForMarketWatch = m_nBCastSentForMarketWatch + 1;
                                    }
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                                else
                                {
                                    // The same variable now receives the non-fixed instance count.
                                    controlBCastDetail.GetNonFixedInstancesCount(ref nFixedInstanceCount);
                                    if (nFixedInstanceCount > 0)
                                    {
                                        ArrayList objArrList = new ArrayList();
                                        objArrList.Add(strKey);
                                        m_objControlBCastMonitor.m_bIsMDAddSent = true; //When this flag is true if 20 records will be available in temp buffer it should not get applied
                                        ProcessMCXFAODelBCastRequest(objArrList, (int)ENUM_BCAST_TYPE.NON_FIXED);
                                        m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                    }
                                }
                            }
                        }
                    }
                    // After any deletion, the scrip is added again with this control type, and
                    // nIsApplied reports whether it still has to be sent.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (int)ENUM_ADD_DEL_FLAG.ENUM_ADD_BCAST, ref nIsApplied))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.");
                        return -1;
                    }
                }

                //For Type 1 and 2
                if (f_nControlBCastType == (Int16)ENUM_CNTRL_BCAST_TYPE.RETAIN_AND_APPLY_RECORDS || f_nControlBCastType == (Int16)ENUM_CNTRL_BCAST_TYPE.RETAIN_AND_APPLY_RECORDS_FROM_NEXT_SEQ_NO)
                {
                    // Types 1 and 2 add the scrip instances directly without any prior deletion.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (int)ENUM_ADD_DEL_FLAG.ENUM_ADD_BCAST, ref nIsApplied))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.");
                        return -1;
                    }
                    //Because if 1st time of MD request of this scrip is this following then it will be missed out because at that time BCast was not applied hence just to get latest data for this scrip manuplating the value of nIsApplied
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
                    {
                        CControlBCastDetail controlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey.Trim()];
                        int nMDCount = 0;
                        controlBCastDetail.GetMarketDepthInstancesCount(ref nMDCount);
                        if (nMDCount > 0)
                        {
                            // Forcing true means a scrip that already has market depth instances
                            // is not placed in this batch.
                            nIsApplied = (int)ENUM_LORVADEX_BOOLEAN.LORVADEX_TRUE;
                        }
                    }
                }
                // Only unapplied entries take the next batch slot. The option type is copied into
                // a new 3-byte array, so the source array must be no longer than 3 bytes.
                if (nIsApplied == (int)ENUM_LORVADEX_BOOLEAN.LORVADEX_FALSE)
                {
                    infoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[nRecCount].MCXOptionType = new byte[3];
                    infoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[nRecCount].FTCode = infoFeedMCXFAOProfileReq.FTCode;
                    infoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[nRecCount].IdentifierOfTheUnderlying = infoFeedMCXFAOProfileReq.IdentifierOfTheUnderlying;
                    infoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[nRecCount].MCXContractExpiry = infoFeedMCXFAOProfileReq.MCXContractExpiry;
                    infoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[nRecCount].MCXStrikePrice = infoFeedMCXFAOProfileReq.MCXStrikePrice;
                    Buffer.BlockCopy(infoFeedMCXFAOProfileReq.MCXOptionType, 0, infoFeedMCXFAOCntrlBCastReqMsg.MCXFAOProfileReq[nRecCount].MCXOptionType, 0, infoFeedMCXFAOProfileReq.MCXOptionType.Length);
                    nRecCount++;
                    // This is a form field, so it counts records queued since the last pause
                    // across calls, not just within this one.
                    m_nBCastSentItems++;
                }
                nRecordIndex++;

                // A batch is flushed when it reaches 20 records or the last entry has been
                // visited. For example, 45 unapplied entries go out as 20, 20 and 5. If the final
                // entries were all applied and the batch is empty, nothing is sent.
                if (nRecCount >= 20 || nRecordIndex >= nTotalRecords)
                {
                    if (nRecCount > 0)
                    {
                        infoFeedMCXFAOCntrlBCastReqMsg.NoOfRecords = nRecCount;
                        // The length treats the struct as holding 50 inline profile entries and
                        // keeps only the filled ones. For 5 records, that is the struct size minus
                        // 45 profile sizes.
                        infoFeedMCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedMCXFAOCntrlBCastReqMsg)) - (Marshal.SizeOf(typeof(tagInfoFeedMCXFAOProfileReq)) * 50) + (Marshal.SizeOf(typeof(tagInfoFeedMCXFAOProfileReq)) * infoFeedMCXFAOCntrlBCastReqMsg.NoOfRecords);

                        byte[] btBuffer = new byte[infoFeedMCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        // The host message is serialized into a buffer of exactly MsgLength bytes
                        // before sending.
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(infoFeedMCXFAOCntrlBCastReqMsg, ref btBuffer))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.");
                            return -1;
                        }

                        int nFeedType = (int)ENUM_LORVADEX_GENERIC_REQUEST.LORVADEX_MCXFAO_CNTRL_BCAST_REQUEST;
                        // The batch is sent only when the connection status is 1. Otherwise it is
                        // dropped without an error, and the loop still resets the batch and
                        // continues.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nFeedType, btBuffer, btBuffer.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.");
                                return -1;
                            }
                        }
                    }
                    // Resetting the count here makes the next added entry rebuild the header and
                    // record array.
                    nRecCount = 0;
                }

                // Throttling applies while more items remain overall: once 20 or more records have
                // been queued since the last pause, the thread sleeps 100 ms and the counter
                // resets. For example, with 60 items to process and batches of 20, a pause follows
                // the first and second batches but not the last.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            // Returns 0 even when every entry was already applied and no message was sent.
            return (short)0;
        }
    }
}
