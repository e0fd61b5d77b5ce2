/*
 * Turns stored NSE WDM and corporate bond scrip data into touchline messages for terminal windows,
 * and batches control broadcast requests for those two instrument types out to the market data
 * socket. Both touchline methods follow the same path: check the user privilege, load the scrip
 * and any stored touchline from m_objNSEDataInfo, copy scrip fields onto the touchline, then hand
 * it to the matching window or to ProcessOtherWindowMessages. Both control broadcast methods walk
 * a list of profile requests, pass each key to m_objControlBCastMonitor, pack accepted ones into
 * messages of at most 20 records and send them when the connection is open. The form fields
 * m_nBCastProcessedItems, m_nBCastSentItems and m_nBCastSentForMarketWatch carry across calls and
 * drive the pause between batches.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using TickerPlant_Global;
using TickerPlant_NCX;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Threading;
using System.Security.Cryptography;
using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_CCIL;
using TickerPlant_COMEX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NMCE;
using TickerPlant_NSE;
using TickerPlant_NYMEX;
using TickerPlant_NCDEX;
using TickerPlant_UI;
using TickerPlant_MutualFund;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_CMOTSNews;
using TickerPlant_LIFFE;
using VelviNor;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_DCE;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
{
    #region Functions NSE WDM Touchline

    /// <summary>
    /// Builds the touchline for one WDM scrip, identified by FT code and symbol, and delivers it to
    /// f_objGeneralUIWindow, or to ProcessOtherWindowMessages when that is null. Returns 0 on
    /// delivery or when the user lacks privilege, and -1 when the scrip lookup or a window's
    /// processing fails.
    /// </summary>
    public short ProcessNSEWDMTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow,
            int f_nFTCode,byte[] f_btSymbol)
    {
        // A user without NSE WDM privilege gets 0, the same value as success, so callers cannot
        // tell a skipped scrip from a delivered one.
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TickerPlantMacros.SEGMENT_ID_NSE,TickerPlantMacros.INSTRUMENT_TYPE_WDM) == 0)
            return 0;

        TickerPlant_NSE.CTickerPlantNSEWDMScripInfo objNSEWDMScrip =
            new TickerPlant_NSE.CTickerPlantNSEWDMScripInfo();

        TickerPlant_NSE.CTickerPlantNSEWDMTouchline objNSEWDMTouchline = 
            new TickerPlant_NSE.CTickerPlantNSEWDMTouchline();

        // Fills objNSEWDMTouchline from the stored record when one exists; the return value is not
        // checked here, and the same lookup is made again below, where its result decides whether
        // the header is built from the scrip.
        m_objNSEDataInfo.GetNSEWDMTouchlineRecord(f_nFTCode, f_btSymbol, objNSEWDMTouchline);

        // The scrip record is required because every field copied below comes from it, so a failed
        // lookup logs and returns -1 before anything reaches a window.
        if (-1 == m_objNSEDataInfo.GetNSEWDMScrip(f_nFTCode, f_btSymbol, 
            ref objNSEWDMScrip))
        {
            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()",
            "  GetNSEWDMScrip() Failed.", (short)MsgLogLevel.ERROR_MSG);
            return (-1);
        }

        // A result of -1 means no touchline record is stored yet, so the header fields and FT code
        // are taken from the scrip; when a record exists, its own header is kept as loaded.
        if (-1 == m_objNSEDataInfo.GetNSEWDMTouchlineRecord(f_nFTCode, f_btSymbol, 
            objNSEWDMTouchline))
        {
            objNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId =
                objNSEWDMScrip.m_objTickerPlantMsgHeader.m_nSegmentId;
            
            objNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType =
                objNSEWDMScrip.m_objTickerPlantMsgHeader.m_nInstrumentType;
            
            // The message code is always set to the touchline scrip change code, whatever code the
            // scrip header carried.
            objNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 
                TickerPlantMacros.MSG_TOUCHLINE_SCRIP_CHANGE;
            
            // The length comes from the scrip header as stored; it is not computed from the
            // touchline object.
            objNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nMsgLength =
                objNSEWDMScrip.m_objTickerPlantMsgHeader.m_nMsgLength;
            
            objNSEWDMTouchline.m_nFTCode = objNSEWDMScrip.m_objScripDetail.m_nFTCode;
            
        }
        // Turns the scrip's stored exponent into a scale factor: a multiplier of 2 gives 1 / 10^2
        // = 0.01, and 0 gives 1. Math.Pow returns a double, so the division is floating point and
        // never truncates to zero.
        objNSEWDMTouchline.m_nPriceMultiplier = 1 /
            (Math.Pow(10, objNSEWDMScrip.m_objScripDetail.m_nPriceMultiplier));

        // Maturity, face value, issue, last IP and next IP dates are copied unchanged from the
        // scrip detail.
        objNSEWDMTouchline.m_nMaturityDate =
            objNSEWDMScrip.m_objScripDetail.m_nMaturityDate;

        // Trailing null bytes are stripped before comparing, so a padded field holding "TB" still
        // matches; for that security type the issue name is left as it was in the loaded or newly
        // created touchline.
        if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objNSEWDMScrip.
            m_objScripDetail.m_btSecurityType) != "TB")
        {
        // Buffer.BlockCopy copies the full source length, so each touchline byte array must be at
        // least as long as its scrip counterpart or an ArgumentException is thrown; the same holds
        // for every copy below.
        Buffer.BlockCopy(objNSEWDMScrip.m_objScripDetail.m_btIssueName, 0,
            objNSEWDMTouchline.m_btIssueName, 0,
            objNSEWDMScrip.m_objScripDetail.m_btIssueName.Length); 
        }

        Buffer.BlockCopy(objNSEWDMScrip.m_objScripDetail.m_btIssueDescription, 0,
          objNSEWDMTouchline.m_btIssueDescription, 0,
          objNSEWDMScrip.m_objScripDetail.m_btIssueDescription.Length);

        Buffer.BlockCopy(objNSEWDMScrip.m_objScripDetail.m_btSymbol, 0,
            objNSEWDMTouchline.m_btSymbol, 0,
            objNSEWDMScrip.m_objScripDetail.m_btSymbol.Length);

        objNSEWDMTouchline.m_nFaceValue =
            objNSEWDMScrip.m_objScripDetail.m_nFaceValue;

        objNSEWDMTouchline.m_nIssueDate =
            objNSEWDMScrip.m_objScripDetail.m_nIssueDate;

        objNSEWDMTouchline.m_nLastIPDate =
            objNSEWDMScrip.m_objScripDetail.m_nLastIPDate;

        objNSEWDMTouchline.m_nNextIPDate =
            objNSEWDMScrip.m_objScripDetail.m_nNextIPDate;

        Buffer.BlockCopy(objNSEWDMScrip.m_objScripDetail.m_btISIN, 0,
            objNSEWDMTouchline.m_btISIN, 0,
            objNSEWDMScrip.m_objScripDetail.m_btISIN.Length);

        Buffer.BlockCopy(objNSEWDMScrip.m_objScripDetail.m_btCreditRatings, 0,
            objNSEWDMTouchline.m_btCreditRatings, 0,
            objNSEWDMScrip.m_objScripDetail.m_btCreditRatings.Length);

        Buffer.BlockCopy(objNSEWDMScrip.m_objScripDetail.m_btCouponFrequency, 0,
            objNSEWDMTouchline.m_btCouponFrequency, 0,
            objNSEWDMScrip.m_objScripDetail.m_btCouponFrequency.Length);

        Buffer.BlockCopy(objNSEWDMScrip.m_objScripDetail.m_btCompanyName, 0,
            objNSEWDMTouchline.m_btCompanyName, 0,
            objNSEWDMScrip.m_objScripDetail.m_btCompanyName.Length);

        // The touchline is passed through its CGeneralMessage base type, so every window's
        // ProcessMessage receives the same argument.
        CGeneralMessage objCurrentMessage = objNSEWDMTouchline;

        // With a window given, each window name is tested in its own if statement; a window whose
        // name matches none of them receives nothing and the method still returns 0.
        if (f_objGeneralUIWindow != null)
        {
            if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
            {
                // The cast relies on the name alone: an object that reports the market watch name
                // but is another type would throw InvalidCastException here, and the same holds
                // for each cast below.
                CfrmMarketWatch objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;

                // Every window call tags the message as BROADCAST_DATA, and any window's -1 ends
                // the method with -1 at once.
                if (-1 == (objfrmMarketWatch.ProcessMessage(objCurrentMessage, (short)LORVADEX_DATA.BROADCAST_DATA)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEWDMTouchlineScrip()","ProcessMessage() for Market Watch Failed.", (short)MsgLogLevel.ERROR_MSG);
                    return (-1);
                }
            }

            if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
            {
                CFrmGetQuotes objfrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;

                if (-1 == (objfrmGetQuotes.ProcessMessage(objCurrentMessage, (short)LORVADEX_DATA.BROADCAST_DATA)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEEQMarketPictureScrip",
                        " ProcessMessage() for Get Quote Failed.", (short)MsgLogLevel.ERROR_MSG);
                    return (-1);
                }
            }

            if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
            {
                CFrmSelectChart objfrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;

                if (-1 == (objfrmSelectChart.ProcessMessage(objCurrentMessage, (short)LORVADEX_DATA.BROADCAST_DATA)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()",
                        " ProcessMessage() for Normal Chart Failed.", (short)MsgLogLevel.ERROR_MSG);
                    return (-1);
                }
            }

            if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
            {
                CFrmPerformanceChart objfrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;

                if (-1 == (objfrmPerformanceChart.ProcessMessage(objCurrentMessage, (short)LORVADEX_DATA.BROADCAST_DATA)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip",
                        " ProcessMessage() for Performance Chart Failed.", (short)MsgLogLevel.ERROR_MSG);
                    return (-1);

                }
            }

            if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
            {
                CFrmCustomIndexChart objfrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;

                if (-1 == (objfrmCustomIndexChart.ProcessMessage(objCurrentMessage, (short)LORVADEX_DATA.BROADCAST_DATA)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip",
                        " ProcessMessage() for Custom Index Chart Failed.", (short)MsgLogLevel.ERROR_MSG);
                    return (-1);

                }
            }

            if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
            {
                CFrmTimeSales objfrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;

               if (-1 == (objfrmTimeSales.ProcessMessage(objCurrentMessage, (short)LORVADEX_DATA.BROADCAST_DATA)))
               {
                   CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip",
                       " ProcessMessage() for TimeSales Failed.", (short)MsgLogLevel.ERROR_MSG);
                   return (-1);
               }
            }

            // This is the last window type checked on the WDM path; the corporate bond path
            // further down also checks CFrmBondCalcView.
            if (f_objGeneralUIWindow.GetWindowName() == CFrmBondCalculator.GetBondCalculatorString())
            {
                CFrmBondCalculator objfrmBondCalculator = (CFrmBondCalculator)f_objGeneralUIWindow;

                if (-1 == (objfrmBondCalculator.ProcessMessage(objCurrentMessage, (short)LORVADEX_DATA.BROADCAST_DATA)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEWDMTouchlineScrip"," ProcessMessage() for Bond Calculator Failed.", (short)MsgLogLevel.ERROR_MSG);
                    return (-1);
                }
            }
        }


            else
            {
                // Without a target window, the message goes to ProcessOtherWindowMessages, and its
                // -1 is the only failure this branch reports.
                if (-1 == ProcessOtherWindowMessages(objCurrentMessage, (short)LORVADEX_DATA.BROADCAST_DATA))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEWDMTouchlineScrip()","ProcessOtherWindowMessages() Failed.", (short)MsgLogLevel.ERROR_MSG);
                    return (-1);
                }
            }

        // Reached after a successful delivery, or when a given window matched none of the known
        // names.
        return (0);
    }



    #endregion Functions NSE WDM Touchline

    #region Functions NSE Corporate Bond Touchline
    /// <summary>
    /// Corporate bond counterpart of the WDM touchline method: same lookups, header fill and window
    /// dispatch, with a different set of copied fields. Returns 0 on delivery or missing privilege,
    /// -1 on a lookup or window failure.
    /// </summary>
    public short ProcessNSECORPBONDTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow,
            int f_nFTCode,byte[] f_btSymbol)
    {
        // As on the WDM path, missing NSE corporate bond privilege returns 0, indistinguishable
        // from success.
        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TickerPlantMacros.SEGMENT_ID_NSE,TickerPlantMacros.INSTRUMENT_TYPE_CORPBOND) == 0)
            return 0;
        TickerPlant_NSE.CTickerPlantNSECORPBONDScripInfo objNSECORPBONDScrip =
            new TickerPlant_NSE.CTickerPlantNSECORPBONDScripInfo();

        TickerPlant_NSE.CTickerPlantNSECORPBONDTouchline objNSECORPBONDTouchline = 
            new TickerPlant_NSE.CTickerPlantNSECORPBONDTouchline();

        // Loads any stored touchline before the scrip lookup; as on the WDM path, the result is
        // only checked by the second call below.
        m_objNSEDataInfo.GetNSECORPBONDTouchlineRecord(f_nFTCode,f_btSymbol, objNSECORPBONDTouchline);

        // Every copied field depends on the scrip record, so its absence logs and returns -1
        // before any window is touched.
        if (-1 == m_objNSEDataInfo.GetNSECORPBONDScrip(f_nFTCode,f_btSymbol,
            ref objNSECORPBONDScrip))
        {
            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECORPBONDTouchlineScrip()",
            "  GetNSECORPBONDScrip() Failed.", (short)MsgLogLevel.ERROR_MSG);
            return (-1);
        }

        // No stored touchline gives -1, in which case segment, instrument type, length and FT code
        // come from the scrip and the message code is set to touchline scrip change.
        if (-1 == m_objNSEDataInfo.GetNSECORPBONDTouchlineRecord(f_nFTCode,f_btSymbol, 
            objNSECORPBONDTouchline))
        {
            objNSECORPBONDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId =
                objNSECORPBONDScrip.m_objTickerPlantMsgHeader.m_nSegmentId;
            
            objNSECORPBONDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType =
                objNSECORPBONDScrip.m_objTickerPlantMsgHeader.m_nInstrumentType;
            
            objNSECORPBONDTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 
                TickerPlantMacros.MSG_TOUCHLINE_SCRIP_CHANGE;
            
            objNSECORPBONDTouchline.m_objTickerPlantMsgHeader.m_nMsgLength =
                objNSECORPBONDScrip.m_objTickerPlantMsgHeader.m_nMsgLength;
            
            objNSECORPBONDTouchline.m_nFTCode = objNSECORPBONDScrip.m_objScripDetail.m_nFTCode;
            
        }
        // Unlike the WDM path, the scrip's multiplier is copied as stored rather than turned into
        // 1 / 10^n, so the two touchline types carry the multiplier in different forms.
        objNSECORPBONDTouchline.m_nPriceMultiplier = 
            objNSECORPBONDScrip.m_objScripDetail.m_nPriceMultiplier;

        // Only the descriptor, the FIM symbol and its description are copied; each touchline array
        // must be at least as long as its scrip source or BlockCopy throws.
        Buffer.BlockCopy(objNSECORPBONDScrip.m_objScripDetail.m_btDescriptor, 0,
            objNSECORPBONDTouchline.m_btDescriptor, 0,
            objNSECORPBONDScrip.m_objScripDetail.m_btDescriptor.Length);

        Buffer.BlockCopy(objNSECORPBONDScrip.m_objScripDetail.m_btFIMSymbol, 0,
            objNSECORPBONDTouchline.m_btFIMSymbol, 0,
            objNSECORPBONDScrip.m_objScripDetail.m_btFIMSymbol.Length);

        Buffer.BlockCopy(objNSECORPBONDScrip.m_objScripDetail.m_btFIMSymbolDescription, 0,
            objNSECORPBONDTouchline.m_btFIMSymbolDescription, 0,
            objNSECORPBONDScrip.m_objScripDetail.m_btFIMSymbolDescription.Length);

        CGeneralMessage objCurrentMessage = objNSECORPBONDTouchline;

        if (f_objGeneralUIWindow != null)
        {
            if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
            {
                // This static flag is set on the market watch class before the message is
                // processed, so it applies to every market watch instance; no method here sets it
                // back to false.
                CfrmMarketWatch.m_bCorpSymbolDesc = true;
                CfrmMarketWatch objfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;

                if (-1 == (objfrmMarketWatch.ProcessMessage(objCurrentMessage, (short)LORVADEX_DATA.BROADCAST_DATA)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECORPBONDTouchlineScrip()","ProcessMessage() for Market Watch Failed.", (short)MsgLogLevel.ERROR_MSG);
                    return (-1);
                }
            }

            if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
            {
                CFrmGetQuotes objfrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;

                if (-1 == (objfrmGetQuotes.ProcessMessage(objCurrentMessage, (short)LORVADEX_DATA.BROADCAST_DATA)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECORPBONDTouchlineScrip",
                        " ProcessMessage() for Get Quote Failed.", (short)MsgLogLevel.ERROR_MSG);
                    return (-1);
                }
            }

            if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
            {
                CFrmSelectChart objfrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;

                if (-1 == (objfrmSelectChart.ProcessMessage(objCurrentMessage, (short)LORVADEX_DATA.BROADCAST_DATA)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECORPBONDTouchlineScrip()",
                        " ProcessMessage() for Normal Chart Failed.", (short)MsgLogLevel.ERROR_MSG);
                    return (-1);
                }
            }

            if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
            {
                CFrmPerformanceChart objfrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;

                if (-1 == (objfrmPerformanceChart.ProcessMessage(objCurrentMessage, (short)LORVADEX_DATA.BROADCAST_DATA)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECORPBONDTouchlineScrip",
                        " ProcessMessage() for Performance Chart Failed.", (short)MsgLogLevel.ERROR_MSG);
                    return (-1);

                }
            }

            if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
            {
                CFrmCustomIndexChart objfrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;

                if (-1 == (objfrmCustomIndexChart.ProcessMessage(objCurrentMessage, (short)LORVADEX_DATA.BROADCAST_DATA)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECORPBONDTouchlineScrip",
                        " ProcessMessage() for Custom Index Chart Failed.", (short)MsgLogLevel.ERROR_MSG);
                    return (-1);

                }
            }

            if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
            {
                CFrmTimeSales objfrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;

               if (-1 == (objfrmTimeSales.ProcessMessage(objCurrentMessage, (short)LORVADEX_DATA.BROADCAST_DATA)))
               {
                   CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECORPBONDTouchlineScrip",
                       " ProcessMessage() for TimeSales Failed.", (short)MsgLogLevel.ERROR_MSG);
                   return (-1);
               }
            }
            if (f_objGeneralUIWindow.GetWindowName() == CFrmBondCalculator.GetBondCalculatorString())
            {
                CFrmBondCalculator objfrmBondCalculator = (CFrmBondCalculator)f_objGeneralUIWindow;

                if (-1 == (objfrmBondCalculator.ProcessMessage(objCurrentMessage, (short)LORVADEX_DATA.BROADCAST_DATA)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECORPBONDTouchlineScrip"," ProcessMessage() for Bond Calculator Failed.", (short)MsgLogLevel.ERROR_MSG);
                    return (-1);
                }
            }
            // The bond calculator view is checked only on this corporate bond path.
            if (f_objGeneralUIWindow.GetWindowName() == CFrmBondCalcView.GetBondCalculatorViewString())
            {
                CFrmBondCalcView objBondCalcView = (CFrmBondCalcView)f_objGeneralUIWindow;

                if (-1 == (objBondCalcView.ProcessMessage(objCurrentMessage, (short)LORVADEX_DATA.BROADCAST_DATA)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFIMMDABenchmarkIndexTouchLineScrip"," ProcessMessage() for Bond Calculator Failed.", (short)MsgLogLevel.ERROR_MSG);
                    return (-1);
                }
            }
        }


            else
            {
                // With no target window, ProcessOtherWindowMessages receives the corporate bond
                // touchline, and its -1 is logged and returned.
                if (-1 == ProcessOtherWindowMessages(objCurrentMessage, (short)LORVADEX_DATA.BROADCAST_DATA))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECORPBONDTouchlineScrip()","ProcessOtherWindowMessages() Failed.", (short)MsgLogLevel.ERROR_MSG);
                    return (-1);
                }
            }

        // Returns 0 after delivery, or when a given window matched none of the known names.
        return (0);
    }



    #endregion Functions NSE Corporate Bond Touchline





    #region Functions to Process Control BCast

    /// <summary>
    /// Sends control broadcast requests for a list of WDM profile requests, packing accepted items
    /// into messages of at most 20 records. Returns 0 when the list is done or the user lacks
    /// privilege; returns -1 on a key, monitor, conversion or send failure, with batches already
    /// sent left sent.
    /// </summary>
    private short ProcessNSEWDMCntrlBCast(ArrayList f_objNSEWDMTouchlineProfileData,
    short f_nControlBCastType)
{

    // Without NSE WDM privilege, nothing is counted, registered or sent, and 0 is returned.
    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TickerPlantMacros.SEGMENT_ID_NSE,TickerPlantMacros.INSTRUMENT_TYPE_WDM) == 0)
        return 0;

    //Number of records added in the current messages
    int nTotalRecords = 0;
    // Records packed into the current message; when it is 0, the next item rebuilds the header and
    // record array.
    int nRecords = 0;
    // Used to spot the last item so a partial batch is flushed; an empty list never enters the
    // loop and sends nothing.
    int nTotalRequest = f_objNSEWDMTouchlineProfileData.Count;

    //Request new or fixed BCast
    short nRequestStatus = 0;
    // One request object is reused for every batch; its header and record array are replaced
    // whenever a new batch starts.
    TickerPlant_NSE.tagInfoFeedNSEWDMCntrlBCastReqMsg objNSEWDMCntrlBCastReq = new 
        TickerPlant_NSE.tagInfoFeedNSEWDMCntrlBCastReqMsg();

    foreach(object objRequest in f_objNSEWDMTouchlineProfileData)
    {
        // Counts every item, accepted or not, and keeps growing across calls because it is a form
        // field; the pause check compares it with m_nBCastTotalItemsToBeProcess.
        m_nBCastProcessedItems++;
        // Every list element must be a tagInfoFeedNSEWDMProfileReq, or this cast throws
        // InvalidCastException.
        TickerPlant_NSE.tagInfoFeedNSEWDMProfileReq objNSEWDMTouchlineProfileReq = 
            ((TickerPlant_NSE.tagInfoFeedNSEWDMProfileReq)objRequest);
        if (nRecords == 0)
        {
            objNSEWDMCntrlBCastReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
            objNSEWDMCntrlBCastReq.InfoFeedMsgHeader.InstrumentType =
                TickerPlantMacros.INSTRUMENT_TYPE_WDM;

            objNSEWDMCntrlBCastReq.InfoFeedMsgHeader.SegmentId =
                TickerPlantMacros.SEGMENT_ID_NSE;

            objNSEWDMCntrlBCastReq.InfoFeedMsgHeader.MsgCode = 
            (int)LORVADEX_CONTROLS.CONTROL_NSE_WDM_SCRIP_DETAIL;

            // The array has 50 slots though a batch is flushed at 20; the same 50 appears in the
            // length formula below, so both must change together.
            objNSEWDMCntrlBCastReq.NSEWDMProfileReq = new tagInfoFeedNSEWDMProfileReq[50];
        }

        string strKey = "";
        // The key is built from segment, instrument type, FT code and symbol, and is trimmed
        // before each monitor call so surrounding whitespace is not part of what the monitor sees.
        if (-1 == TickerPlant_NSE.CNSEWDMTouchlineDetail.CreateKey(TickerPlantMacros.SEGMENT_ID_NSE,
            TickerPlantMacros.INSTRUMENT_TYPE_WDM, objNSEWDMTouchlineProfileReq.FTCode,
            objNSEWDMTouchlineProfileReq.Symbol, ref strKey))
        {
            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEWDMCntrlBCast()",
                "CNSEWDMTouchlineDetail.CreateKey() Failed.", 
                (short)MsgLogLevel.ERROR_MSG);
            // A key failure aborts the rest of the list: earlier flushed batches stay sent and
            // records gathered for the current batch are dropped.
            return (-1);
        }

        // For a fixed broadcast, a key the monitor reports absent (0) counts toward
        // m_nBCastSentForMarketWatch; this check runs before CheckAndAddScripInstances sees the
        // same key.
        if (f_nControlBCastType == (short)LORVADEX_REQUEST_BCAST_TYPE.FIXED_BCAST)
        {
            if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
            {
                m_nBCastSentForMarketWatch++;
            }
        }

        // Reset for each item because the monitor writes its answer through ref; only a 0 lets the
        // item into the batch.
        nRequestStatus = 0;
        // Called with a count of 1 before any message is built, so the key reaches the monitor
        // even if the later conversion or send fails.
        if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(),
            f_nControlBCastType, 1,ref nRequestStatus))
        {
            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                "ProcessNSEWDMCntrlBCast()",
                "CheckAndAddScripInstances() Failed.",
                (short)MsgLogLevel.ERROR_MSG);
            return (-1);
        }

        //If the request is not for subscribed scrips
        if (nRequestStatus == 0)
        {
            // Each accepted slot gets a fresh 26-byte symbol buffer; a request symbol longer than
            // 26 bytes makes BlockCopy throw, and a shorter one leaves trailing zero bytes.
            objNSEWDMCntrlBCastReq.NSEWDMProfileReq[nRecords].Symbol = new byte[26];
            objNSEWDMCntrlBCastReq.NSEWDMProfileReq[nRecords].FTCode =
                objNSEWDMTouchlineProfileReq.FTCode;
            
            Buffer.BlockCopy(objNSEWDMTouchlineProfileReq.Symbol, 0,
                objNSEWDMCntrlBCastReq.NSEWDMProfileReq[nRecords].Symbol,0,
                objNSEWDMTouchlineProfileReq.Symbol.Length);
            
            nRecords++;
            // Counts only accepted items and drives the pause below; as a form field it carries
            // over between calls until that pause resets it.
            m_nBCastSentItems++;
        }

        // Counts every item, including those the monitor turned away, so the last item always
        // triggers the final flush check.
        nTotalRecords++;
        // Flushes when 20 records are packed or the list is exhausted. For example, 45 accepted
        // items give messages of 20, 20 and 5 records; if every item is turned away, nRecords
        // stays 0 and nothing is sent.
        if ((nRecords >= 20) || (nTotalRecords >= nTotalRequest))
        {
            if (nRecords > 0)
            {
                objNSEWDMCntrlBCastReq.NoOfRecords = nRecords;
                // The length is the full struct size minus all 50 record slots plus only the used
                // ones. For example, with a 1050-byte struct and 20-byte records, 5 records give
                // 1050 - 1000 + 100 = 150 bytes.
                objNSEWDMCntrlBCastReq.InfoFeedMsgHeader.MsgLength =
                 Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEWDMCntrlBCastReqMsg())
                 - (50 * Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEWDMProfileReq())) +
                  (objNSEWDMCntrlBCastReq.NoOfRecords *
                  Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSEWDMProfileReq()));

                // The buffer is sized to the computed length and filled by the host-to-network
                // conversion, so the sent bytes cover only the used records.
                byte[] btBroadCastMessage = new byte[objNSEWDMCntrlBCastReq.
                    InfoFeedMsgHeader.MsgLength];

                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(
                    objNSEWDMCntrlBCastReq, ref btBroadCastMessage))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEWDMCntrlBCast()",
                        "ConvertHostMsgToNetworkMsg() Failed.", (short)MsgLogLevel.ERROR_MSG);
                    return (-1);
                }

                // Every batch goes out on the market data socket channel.
                int sockRecvChannelID =
                    TickerPlant_Common.TickerPlantMacros.DATA_RECV_SRC_CHNL_MARKET_DATA_SOCKET;
                // When the connection is not open, the built batch is discarded without an error
                // and the loop continues, so the method can still return 0.
                if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                {
                    if (-1 == SendMessageToCommCliInterface(sockRecvChannelID, btBroadCastMessage, 
                        btBroadCastMessage.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEWDMCntrlBCast()",
                            "SendMessageToCommCliInterface() Failed.", (short)MsgLogLevel.ERROR_MSG);
                        return (-1);
                    }
                }
            }
            // Reset whether or not anything was sent, so the next item starts a new header and
            // record array.
            nRecords = 0;
        }

        //Hold the sending where TotalItems to be published > and item published.
        //AND, mark at a set of 20 items. 

        if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
        {
            // When more items remain overall and at least 20 have been accepted since the last
            // pause, the calling thread sleeps 100 ms and the count restarts; once the processed
            // count reaches the total, no pause is taken.
            if (m_nBCastSentItems >= 20)
            {
                System.Threading.Thread.Sleep(100);
                m_nBCastSentItems = 0;                  
            }
        }
    }
    // Reached once every item has been handled without a failure.
    return (0);
}

    /// <summary>
    /// Corporate bond counterpart of the WDM control broadcast method, with the same batching,
    /// pause and return rules and a 31-byte symbol per record.
    /// </summary>
    private short ProcessNSECORPBONDCntrlBCast(ArrayList f_objNSECORPBONDTouchlineProfileData,
    short f_nControlBCastType)
{

    // Without NSE corporate bond privilege, nothing is counted, registered or sent, and 0 is
    // returned.
    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TickerPlantMacros.SEGMENT_ID_NSE,TickerPlantMacros.INSTRUMENT_TYPE_CORPBOND) == 0)
        return 0;

    //Number of records added in the current messages
    int nTotalRecords = 0;
    // Records packed into the current corporate bond message; 0 makes the next item rebuild the
    // header and array.
    int nRecords = 0;
    // The list size marks the last item for flushing a partial batch; an empty list sends nothing.
    int nTotalRequest = f_objNSECORPBONDTouchlineProfileData.Count;

    //Request new or fixed BCast
    short nRequestStatus = 0;
    // One request object is reused across batches, with its header and record array replaced at
    // each batch start.
    TickerPlant_NSE.tagInfoFeedNSECORPBONDCntrlBCastReqMsg objNSECORPBONDCntrlBCastReq = new 
        TickerPlant_NSE.tagInfoFeedNSECORPBONDCntrlBCastReqMsg();

    foreach(object objRequest in f_objNSECORPBONDTouchlineProfileData)
    {
        // Incremented for every item and compared with m_nBCastTotalItemsToBeProcess in the pause
        // check at the end of the loop.
        m_nBCastProcessedItems++;
        // Every element must be a tagInfoFeedNSECORPBONDProfileReq, or the cast throws
        // InvalidCastException.
        TickerPlant_NSE.tagInfoFeedNSECORPBONDProfileReq objNSECORPBONDTouchlineProfileReq = 
            ((TickerPlant_NSE.tagInfoFeedNSECORPBONDProfileReq)objRequest);
        if (nRecords == 0)
        {
            objNSECORPBONDCntrlBCastReq.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
            objNSECORPBONDCntrlBCastReq.InfoFeedMsgHeader.InstrumentType =
                TickerPlantMacros.INSTRUMENT_TYPE_CORPBOND;

            objNSECORPBONDCntrlBCastReq.InfoFeedMsgHeader.SegmentId =
                TickerPlantMacros.SEGMENT_ID_NSE;

            objNSECORPBONDCntrlBCastReq.InfoFeedMsgHeader.MsgCode = 
            (int)LORVADEX_CONTROLS.CONTROL_NSE_CORPBOND_SCRIP_DETAIL;

            // Fifty slots are allocated while a batch holds at most 20; the length formula below
            // subtracts the same 50 slots.
            objNSECORPBONDCntrlBCastReq.NSECORPBONDProfileReq = new tagInfoFeedNSECORPBONDProfileReq[50];
        }

        string strKey = "";
        // A failed key ends the whole call with -1, dropping the records gathered for the current
        // batch.
        if (-1 == TickerPlant_NSE.CNSECORPBONDTouchlineDetail.CreateKey(TickerPlantMacros.SEGMENT_ID_NSE,
            TickerPlantMacros.INSTRUMENT_TYPE_CORPBOND, 
            objNSECORPBONDTouchlineProfileReq.FTCode,
            objNSECORPBONDTouchlineProfileReq.Symbol, ref strKey))
        {
            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECORPBONDCntrlBCast()",
                "CNSECORPBONDTouchlineDetail.CreateKey() Failed.", 
                (short)MsgLogLevel.ERROR_MSG);
            return (-1);
        }

        // Fixed broadcast keys the monitor reports absent are counted for market watch before they
        // are passed to CheckAndAddScripInstances.
        if (f_nControlBCastType == (short)LORVADEX_REQUEST_BCAST_TYPE.FIXED_BCAST)
        {
            if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
            {
                m_nBCastSentForMarketWatch++;
            }
        }

        nRequestStatus = 0;
        // The key is handed over with a count of 1 before any sending, and a non-zero
        // nRequestStatus keeps the item out of the batch.
        if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(),
            f_nControlBCastType, 1,ref nRequestStatus))
        {
            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                "ProcessNSECORPBONDCntrlBCast()",
                "CheckAndAddScripInstances() Failed.",
                (short)MsgLogLevel.ERROR_MSG);
            return (-1);
        }

        //If the request is not for subscribed scrips
        if (nRequestStatus == 0)
        {
            // The symbol buffer here is 31 bytes; a longer request symbol makes BlockCopy throw.
            objNSECORPBONDCntrlBCastReq.NSECORPBONDProfileReq[nRecords].Symbol = new byte[31];
            objNSECORPBONDCntrlBCastReq.NSECORPBONDProfileReq[nRecords].FTCode =
                objNSECORPBONDTouchlineProfileReq.FTCode;
            
            Buffer.BlockCopy(objNSECORPBONDTouchlineProfileReq.Symbol, 0,
                objNSECORPBONDCntrlBCastReq.NSECORPBONDProfileReq[nRecords].Symbol,0,
                objNSECORPBONDTouchlineProfileReq.Symbol.Length);
            
            nRecords++;
            // Only accepted items raise this shared counter, which triggers the pause after 20.
            m_nBCastSentItems++;
        }

        // Every item advances this count, so a turned-away last item still flushes the pending
        // batch.
        nTotalRecords++;
        // Flushes at 20 packed records or on the last item; a batch with no accepted records sends
        // nothing.
        if ((nRecords >= 20) || (nTotalRecords >= nTotalRequest))
        {
            if (nRecords > 0)
            {
                objNSECORPBONDCntrlBCastReq.NoOfRecords = nRecords;
                // As on the WDM path, the unused slots of the 50-slot array are subtracted so the
                // message length covers only NoOfRecords records.
                objNSECORPBONDCntrlBCastReq.InfoFeedMsgHeader.MsgLength =
                 Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSECORPBONDCntrlBCastReqMsg())
                 - (50 * Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSECORPBONDProfileReq())) +
                  (objNSECORPBONDCntrlBCastReq.NoOfRecords *
                  Marshal.SizeOf(new TickerPlant_NSE.tagInfoFeedNSECORPBONDProfileReq()));

                byte[] btBroadCastMessage = new byte[objNSECORPBONDCntrlBCastReq.
                    InfoFeedMsgHeader.MsgLength];

                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(
                    objNSECORPBONDCntrlBCastReq, ref btBroadCastMessage))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECORPBONDCntrlBCast()",
                        "ConvertHostMsgToNetworkMsg() Failed.", (short)MsgLogLevel.ERROR_MSG);
                    return (-1);
                }

                int sockRecvChannelID =
                    TickerPlant_Common.TickerPlantMacros.DATA_RECV_SRC_CHNL_MARKET_DATA_SOCKET;
                // An unopened connection silently drops the built batch, and processing continues
                // with the next item.
                if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1)
                {
                    if (-1 == SendMessageToCommCliInterface(sockRecvChannelID, btBroadCastMessage, 
                        btBroadCastMessage.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECORPBONDCntrlBCast()",
                            "SendMessageToCommCliInterface() Failed.", (short)MsgLogLevel.ERROR_MSG);
                        return (-1);
                    }
                }
            }
            // Resetting here makes the next accepted item start a fresh header and record array.
            nRecords = 0;
        }

        //Hold the sending where TotalItems to be published > and item published.
        //AND, mark at a set of 20 items. 

        if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
        {
            // The pause uses the same shared counters as the WDM method, so items sent by either
            // path add up toward the 20 that trigger the 100 ms sleep.
            if (m_nBCastSentItems >= 20)
            {
                System.Threading.Thread.Sleep(100);
                m_nBCastSentItems = 0;                  
            }
        }
    }
    // Reached only when every item was handled without a key, monitor, conversion or send failure.
    return (0);
}

    #endregion Functions to Process Control BCast
}
}
