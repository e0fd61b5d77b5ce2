/*
 * Connects the option-chain, IV/Greeks, OI-analysis and Greeks-chart forms of this MDI terminal to
 * the shared touchline, open-interest, subscribe and unsubscribe routines for NSE equity, NSE F&O,
 * MCX, NCX and a contributor forex spot feed. It also opens saved bulk-deal and mutual-fund
 * portfolio profiles. Most handlers are thin adapters: they first pass the form and scrip identity
 * to a Process…Scrip routine, then pass the profile list to a Process…CntrlBCast or
 * …DelBCastRequest routine. The forex spot handler resolves a fixed composite symbol and checks
 * the market-watch subscription limit before subscribing. The two portfolio openers read
 * Preferences.dat and the portfolio file to settle a column profile, then load the portfolio into
 * a form.
 */
using System;
using System.Collections;

//****WINFORMS & Windowing APIs
using System.Windows.Forms;

//****XML/SERIALIZATIONS
using System.Xml;

//****IO & NET
using System.IO;
using Microsoft.Win32;
using System.Configuration.Install;
using System.Text;

//****Application Specific
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_BSE;
using TickerPlant_TPContributors;
namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
#region Event Handlers

        /// <summary>
        /// Hands the IV/Greeks form and the equity scrip identity to the touchline routine first,
        /// then sends the subscription list. The incoming f_nControlBCastType is not used; control
        /// type 1 is always passed on.
        /// </summary>
        private void l_objFrmOptionIVandGreek_m_eventOptionGreeksEQTouchlineData(
                   ArrayList f_objNSEEQTouchlineProfileData, short f_nControlBCastType, TickerPlant_UI.CFrmOptionIVandGreek form, int f_nFTCode, byte[] l_btSeries, byte f_btMarketType)
        {
            int l_nRetVal = -1;

            ProcessNSEEQTouchlineScrip(form, f_nFTCode, l_btSeries, f_btMarketType);
            ProcessNSEEQCntrlBCast(f_objNSEEQTouchlineProfileData, 1);

        }

        /// <summary>
        /// Same two steps as the IV/Greeks equity handler, but for the OI-analysis form. The
        /// incoming control type is likewise replaced by 1.
        /// </summary>
        private void l_objOIAnalysis_m_eventOIAnalysisEQTouchlineData(
                   ArrayList f_objNSEEQTouchlineProfileData, short f_nControlBCastType, TickerPlant_UI.CFrmOptionOIAnalysis form, int f_nFTCode, byte[] l_btSeries, byte f_btMarketType)
        {
            int l_nRetVal = -1;
            ProcessNSEEQTouchlineScrip(form, f_nFTCode, l_btSeries, f_btMarketType);
            ProcessNSEEQCntrlBCast(f_objNSEEQTouchlineProfileData, 1);
            
        }

        /// <summary>
        /// Message type 1 skips the NSE equity index record step. Any other value, such as 0 or 2,
        /// first processes the index record for this FT code. The F&amp;O touchline step always
        /// runs and receives the message type. The open-interest step always runs but does not
        /// receive it.
        /// </summary>
        private void frm_m_eventOptinchainTouchlinedata(TickerPlant_UI.CFrmOptionChainReq form, int f_nFTCode, byte[] l_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType)
        { 
            if (f_nMessageType != 1)
            {
                ProcessNSEEQIndexRecord((CFrmOptionChainReq)form, f_nFTCode);
            }

            ProcessNSEFAOTouchlineScrip(form, f_nFTCode,  l_btInstrument,  f_nExpiryDate,  f_nStrikePrice ,  f_btOptionType ,f_nMessageType);
            ProcessNSEFAOOpenInterestScrip(form, f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType);

        }



        /// <summary>
        /// Overload for the IV/Greeks form. It only does the F&amp;O touchline step, with no
        /// open-interest or index step.
        /// </summary>
        private void frm_m_eventOptinGreeksTouchlinedata(TickerPlant_UI.CFrmOptionIVandGreek form, int f_nFTCode, byte[] l_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType)
        {
            ProcessNSEFAOTouchlineScrip(form, f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_nMessageType);
        }


        /// <summary>
        /// Overload with the same name, selected when the sender is the OI-analysis form. It does
        /// only the open-interest step, and f_nMessageType is not forwarded.
        /// </summary>
        private void frm_m_eventOptinGreeksTouchlinedata(TickerPlant_UI.CFrmOptionOIAnalysis form, int f_nFTCode, byte[] l_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType)
        {
            ProcessNSEFAOOpenInterestScrip(form, f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType);
        }


        /// <summary>
        /// Change-in-OI form: only the F&amp;O touchline step runs, with the message type
        /// forwarded.
        /// </summary>
        private void l_objChgInOIAnalysis_m_eventOptionChgInOIAnalysistouchlineData(TickerPlant_UI.CFrmOptionChgInOIAnalysis form, int f_nFTCode, byte[] l_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType)
        {
            ProcessNSEFAOTouchlineScrip(form, f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_nMessageType);
        }

        /// <summary>
        /// Greeks chart form: only the F&amp;O touchline step runs, as for the IV/Greeks form.
        /// </summary>
        private void frm_m_eventOptinGreeksChartTouchlinedata(TickerPlant_UI.CFrmOptionIVandGreeksChart form, int f_nFTCode, byte[] l_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType)
        {
            ProcessNSEFAOTouchlineScrip(form, f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_nMessageType);
        }

        /// <summary>
        /// Unlike most handlers here, this one passes the caller's control type through unchanged
        /// to the NSE equity delete routine.
        /// </summary>
        private void frm_m_eventOptionchainEQDelcast(
          ArrayList f_objNSEEQTouchlineProfileData, short f_nControlBCastType)
        {
            ProcessNSEEQDelBCastRequest(f_objNSEEQTouchlineProfileData, f_nControlBCastType);
        }

        #region CALLMCX/NCX
        /// <summary>
        /// MCX subscription from the option-chain form. The caller's control type is ignored and 1
        /// is sent.
        /// </summary>
        private void l_objFrmOptionChainReq_m_eventOptionChainBcastMCX(
           ArrayList f_objMCXFAOTouchlineProfileData, short f_nControlBCastType)
        {
            ProcessMCXFAOCntrlBCast(f_objMCXFAOTouchlineProfileData, 1);
        }

        /// <summary>
        /// NCX subscription from the option-chain form, also sent with control type 1.
        /// </summary>
        private void l_objFrmOptionChainReq_m_eventOptionChainBcastNSECUR(
          ArrayList f_objNCXFAOTouchlineProfileData, short f_nControlBCastType)
        {
            ProcessNCXFAOCntrlBCast(f_objNCXFAOTouchlineProfileData, 1);
        }
  

 
        /// <summary>
        /// Releases NCX subscriptions for the option-chain form, always with control type 1.
        /// </summary>
        private void l_objFrmOptionChainReq_m_eventOptionChainDelBcastNSECUR(
                 ArrayList f_objNCXFAOTouchlineProfileData, short f_nControlBCastType)
        {
            ProcessNCXFAODelBCastRequest(f_objNCXFAOTouchlineProfileData, 1);
        }

        /// <summary>
        /// Releases MCX option subscriptions with control type 1.
        /// </summary>
        private void l_objFrmOptionChainReq_m_eventOptionChainDelBcastMCX(
                ArrayList f_objMCXFAOTouchlineProfileData, short f_nControlBCastType)
        {
            ProcessMCXFAODelBCastRequest(f_objMCXFAOTouchlineProfileData, 1);
        }
        /// <summary>
        /// MCX futures releases go through the same MCX F&amp;O delete routine as options, so both
        /// share one unsubscribe path.
        /// </summary>
        private void l_objFrmOptionChainReq_m_eventOptionChainDelBcastMCXFUT(
                ArrayList f_objMCXFAOTouchlineProfileData, short f_nControlBCastType)
        {
            ProcessMCXFAODelBCastRequest(f_objMCXFAOTouchlineProfileData, 1);
        }

        /// <summary>
        /// Currency futures subscriptions use the same NCX routine as currency options, again with
        /// control type 1.
        /// </summary>
        private void l_objFrmOptionChainReq_m_eventOptionChainBcastNSECURFUT(
                ArrayList f_objNCXFAOTouchlineProfileData, short f_nControlBCastType)
        {
            ProcessNCXFAOCntrlBCast(f_objNCXFAOTouchlineProfileData, 1);
        }

        /// <summary>
        /// NCX subscription raised by the IV/Greeks form, forwarded with control type 1.
        /// </summary>
        private void l_objFrmOptionIVandGreek_m_eventOptionChainBcastNSECUR(
                   ArrayList f_objNCXFAOTouchlineProfileData, short f_nControlBCastType)
        {
            ProcessNCXFAOCntrlBCast(f_objNCXFAOTouchlineProfileData, 1);
        }

        /// <summary>
        /// The event name mentions NSECUR futures, but the list goes to the contributor forex spot
        /// delete routine. That routine receives the caller's control type unchanged rather than 1.
        /// </summary>
        private void l_objFrmOptionIVandGreek_m_eventOptionChainDelBcastNSECURFUT(
                                   ArrayList f_objNCXFAOTouchlineProfileData, short f_nControlBCastType)
        {
            ProcessTPContributorFOREXSpotDelBCastRequest(f_objNCXFAOTouchlineProfileData, f_nControlBCastType);
        }


        /// <summary>
        /// Looks up the fixed composite symbol, writes its FT code back to the form through
        /// f_nFTCode, registers the form for spot touchline data, and sends a one-entry
        /// subscription. Nothing is subscribed when the looked-up FT code is 0. A lookup returning
        /// -1 is only logged, so the FT code check below is what stops the flow.
        /// </summary>
        private void l_objFrmOptionIVandGreek_m_eventOptionGreeksTPForexSpot(TickerPlant_UI.CFrmOptionIVandGreek form,ref int f_nFTCode)
        {
            string  l_strCompositeSymbol= "";
            int l_nRetVal = -1;
            int l_nSegment = 1;


            CTickerPlantTPContributorsFOREXScripInfo   l_objScripInfo = new CTickerPlantTPContributorsFOREXScripInfo    ();

            tagInfoFeedTPContributorsFOREXSpotProfileReq l_stInfoFeedTPContributerSpotProfileReq ;
            ArrayList l_objTPContributerSpotProfileDataList = new ArrayList();
            // The composite symbol is fixed here; the form does not choose which spot scrip is
            // requested.
            string  l_strCompSymbol = "USDINRCOMP";
            byte[] l_btCompositeSymbol = new byte[41];
            // GetBytes replaces the 41-byte buffer with an array exactly as long as the string.
            // For "USDINRCOMP" that is 10 bytes. The later BlockCopy uses this length, not 41.
            l_btCompositeSymbol = System.Text.Encoding.ASCII.GetBytes(l_strCompSymbol);

            if (-1 == m_objTPContributorsDataInfo.GetTPContributorSpotScripInfo(l_btCompositeSymbol, l_objScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", " GetTPContributorSpotScripInfo() .", (short)TickerPlant_Common.TxnNotificationType.ERROR);
            }
            // A zero FT code in the returned scrip detail is treated as not found, and the method
            // ends without touching f_nFTCode.
            if (0 != l_objScripInfo.m_objScripDetail.m_nFTCode)
            {
                // f_nFTCode is written before the key is built. The caller therefore sees the new
                // FT code even if CreateKey fails and the method returns early.
                f_nFTCode = l_objScripInfo.m_objScripDetail.m_nFTCode;
                // CreateKey writes the subscription key into l_strCompositeSymbol from the fixed
                // arguments 17 and segment 1, plus the FT code and symbol bytes. A -1 result ends
                // the method silently.
                l_nRetVal = CTPContributorSpotTouchlineDetail.CreateKey(17, l_nSegment, f_nFTCode, 
                    l_btCompositeSymbol, ref l_strCompositeSymbol);
                if (-1 == l_nRetVal)
                    return;
                // so the check is based on composite symbol.

                
               l_stInfoFeedTPContributerSpotProfileReq = new tagInfoFeedTPContributorsFOREXSpotProfileReq();
               // The request carries a fixed 41-byte symbol field. The symbol is copied to offset
               // 0 and the bytes after it stay zero.
               l_stInfoFeedTPContributerSpotProfileReq.CompositeSymbol = new byte[41];
               l_stInfoFeedTPContributerSpotProfileReq.FTCode = f_nFTCode ;
               Buffer.BlockCopy(l_btCompositeSymbol, 0, l_stInfoFeedTPContributerSpotProfileReq.CompositeSymbol, 0, l_btCompositeSymbol.Length);

                // The limit applies only to keys not already subscribed, that is when
                // IsBCastKeyExist returns 0. For example, with a limit of 100 and
                // m_nBCastSentForMarketWatch at 100, a new key gives 101 > 100, shows a warning
                // and returns. A key that already exists passes at any count.
                if (0 == m_objControlBCastMonitor.IsBCastKeyExist(l_strCompositeSymbol) && (m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                {
                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The list holds just this one request when it is handed to the subscribe routine
                // below.
                l_objTPContributerSpotProfileDataList.Add(l_stInfoFeedTPContributerSpotProfileReq);

                // The touchline step uses the FT code and composite symbol from the scrip info,
                // not the local byte array. On failure it returns before any subscription is sent.
                if (-1 == ProcessTPContributorFOREXSpotTouchlineScrip(form, l_objScripInfo.m_objScripDetail.m_nFTCode,
                                                                    l_objScripInfo.m_objScripDetail.m_btCompositeSymbol))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "ProcessNCXFAOTouchlineScrip() Failed", (short)TickerPlant_Common.TxnNotificationType.ERROR);
                    return;
                }
                if (l_objTPContributerSpotProfileDataList.Count > 0)
                {
                    // Subscribes with control type 1. A failure here is logged only; the form has
                    // already been registered by the step above.
                    if (-1 == ProcessTPContributorFOREXSpotCntrlBCast(l_objTPContributerSpotProfileDataList, 1))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "ProcessTPContributorFOREXSpotCntrlBCast() Failed", (short)TickerPlant_Common.TxnNotificationType.ERROR);
                    }
                }
                
            }
        }

       
        /// <summary>
        /// Releases NCX subscriptions for the IV/Greeks form with control type 1, not the caller's
        /// value.
        /// </summary>
        private void l_objFrmOptionIVandGreek_m_eventOptionChainDelBcastNSECUR(
          ArrayList f_objNCXFAOTouchlineProfileData, short f_nControlBCastType)
        {
            ProcessNCXFAODelBCastRequest(f_objNCXFAOTouchlineProfileData, 1);
        }

        
        /// <summary>
        /// Currency option data for the IV/Greeks form: the touchline step runs first, then open
        /// interest. Both receive the trailing argument 1 that the NSE F&amp;O variants do not
        /// take.
        /// </summary>
        private void l_objFrmOptionIVandGreek_m_eventOptionChainNSECURTouchlineData(TickerPlant_UI.CFrmOptionIVandGreek form, int f_nFTCode, byte[] l_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType)
        {
            ProcessNCXFAOTouchlineScrip(form, f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_nMessageType,1);
            ProcessNCXFAOOpenInterestScrip(form, f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType,1);
        }
        
        /// <summary>
        /// Releases NCX futures subscriptions for the option-chain form through the same NCX delete
        /// routine as options, with control type 1.
        /// </summary>
        private void l_objFrmOptionChainReq_m_eventOptionChainDelBcastNSECURFUT(
          ArrayList f_objNCXFAOTouchlineProfileData, short f_nControlBCastType)
        {
            ProcessNCXFAODelBCastRequest(f_objNCXFAOTouchlineProfileData, 1);
        }

        
        /// <summary>
        /// Option-chain form, currency segment: touchline then open interest, both with the
        /// trailing argument 1.
        /// </summary>
        private void l_objFrmOptionChainReq_m_eventOptionChainNSECURTouchlineData(TickerPlant_UI.CFrmOptionChainReq form, int f_nFTCode, byte[] l_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType)
        {
            ProcessNCXFAOTouchlineScrip((CFrmOptionChainReq)form, f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_nMessageType,1);
            ProcessNCXFAOOpenInterestScrip((CFrmOptionChainReq)form, f_nFTCode, l_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType,1);
        }

       
        /// <summary>
        /// MCX requests identify the contract by an underlying identifier and a symbol string
        /// instead of instrument bytes. Only the touchline step runs; there is no open-interest
        /// call.
        /// </summary>
        private void l_objFrmOptionChainReq_m_eventOptionChainMCXTouchlineData(TickerPlant_UI.CFrmOptionChainReq form, int f_nFTCode, int f_nIdentifierOfTheUnderLying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType, string f_strSymbol)
        {
            ProcessMCXFAOTouchlineScrip((CFrmOptionChainReq)form, f_nFTCode, f_nIdentifierOfTheUnderLying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_nMessageType, f_strSymbol);
        }

        

        /// <summary>
        /// Fills the form's Hashtable with NCX symbols for the instrument. The lookup's return code
        /// is not passed back, so the form gets only what was placed in the collection.
        /// </summary>
        private void l_objFrmOptionChainReq_m_eventCallNCXSymbol(string f_strInstrument,
            ref Hashtable f_strSymbol)
        {
            int l_nRetVal = -1;
            l_nRetVal = m_objNCXDataInfo.GetNCXSymbolForOptionChain(f_strInstrument,
                ref f_strSymbol);
        }

        /// <summary>
        /// Fills the form's ArrayList with MCX symbols for the instrument. As with the NCX lookup,
        /// the status code stays local.
        /// </summary>
        private void l_objFrmOptionChainReq_m_eventCallMCXSymbol(string f_strInstrument,
            ref ArrayList f_strSymbol)
        {
            int l_nRetVal = -1;
            l_nRetVal = m_objMCXDataInfo.GetMCXSymbolForOptionChain(f_strInstrument, ref f_strSymbol);
        }

        /// <summary>
        /// Fills the form's list with MCX option expiry dates for the given instrument, symbol and
        /// option type.
        /// </summary>
        private void l_objFrmOptionChainReq_m_eventCallMCXExpiry(string f_strInstrument, string f_strSymbol,
            string f_strOptionType, ref ArrayList f_strExpiryDate)
        {
            int l_nRetVal = -1;
            l_nRetVal = m_objMCXDataInfo.GetMCXExpiryDateForOptionChain(f_strInstrument, f_strSymbol,
                f_strOptionType, ref f_strExpiryDate);
        }

        /// <summary>
        /// NCX counterpart of the MCX expiry lookup, with the same three filters.
        /// </summary>
        private void l_objFrmOptionChainReq_m_eventCallNCXExpiry(string f_strInstrument, string f_strSymbol,
            string f_strOptionType, ref ArrayList f_strExpiryDate)
        {
            int l_nRetVal = -1;
            l_nRetVal = m_objNCXDataInfo.GetNCXExpiryDateForOptionChain(f_strInstrument, f_strSymbol,
                f_strOptionType, ref f_strExpiryDate);
        }
        /// <summary>
        /// Fills NCX futures expiries. No option type is involved, so only the instrument and
        /// symbol filter the list.
        /// </summary>
        private void l_objFrmOptionChainReq_m_eventCallNCXFutureExpiry(string f_strInstrument, 
            string f_strSymbol, ref ArrayList f_strExpiryDate)
        {
            int l_nRetVal = -1;
            l_nRetVal = m_objNCXDataInfo.GetNCXFutureExpiryDateForOptionChain(f_strInstrument, f_strSymbol,
                ref f_strExpiryDate);
        }

        /// <summary>
        /// Forwards the symbol and the exact-match flag to GetExpiryDates. The third argument is
        /// passed as an empty string.
        /// </summary>
        private void l_objFrmOptionChainReq_m_eventMCXFutureExpiry(string m_strSymbol, bool m_bExactMatch, ref System.Collections.ArrayList m_strFutureExpiry)
        {
            int l_nRetVal = -1;
            l_nRetVal = m_objMCXDataInfo.GetExpiryDates(m_strSymbol, m_bExactMatch, "", ref m_strFutureExpiry);
        }
        #endregion
#endregion 
#region LOADING PORTFOLIO
#region CREATE PortFolio



        /// <summary>
        /// Opens a bulk-deal portfolio. When m_nBulkDeal is 0 it builds and wires a new form;
        /// otherwise it loads the portfolio into the form held in m_objFrmOnlineBulkDeal. The
        /// window-limit check runs only when a new form would be created. Hitting the limit returns
        /// 0, the same value as success. The result is -1 only when portfolio processing fails or
        /// an exception is caught.
        /// </summary>
        public Int16 OpenProfileBasedBulkDeal(string f_strProfileName)
        {
            if (m_nBulkDeal == 0)
            {
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                {
                    return 0;
                }

            }
            // Declared outside the try so the outer catch can delete the portfolio file that
            // failed to load.
            string l_Path = "";
            string l_ColumnProfile;
            string l_strColumnProfileName;
            try
            {
                l_ColumnProfile = "";
                l_strColumnProfileName = "";
                if (f_strProfileName != "" || f_strProfileName != null)
                {
                    XmlDocument l_DomPortfolio = new System.Xml.XmlDocument();
                    l_DomPortfolio.XmlResolver = null;
                    XmlDocument l_DomPreferences = new System.Xml.XmlDocument();
                    l_DomPreferences.XmlResolver = null;
                    XmlDocument l_DomNodes = new System.Xml.XmlDocument();
                    string l_strMarketWatchName = "";
                    // All paths sit under the startup folder plus the user id with trailing null
                    // characters removed. For example, profile "Daily" resolves to
                    // <startup>\<user>\Portfolio\Bulk Deal\Daily.pf.
                    string l_strDefPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Default.dat";
                    l_Path = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) +
                        "\\Portfolio\\Bulk Deal\\" + f_strProfileName + ".pf";
                    string l_Path1 = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) +
                    "\\Preferences.dat";
                    string l_strColumnProfilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) +
                        "\\COLUMNPROFILE";


                    // Preferences are read inside their own try block. A parse error deletes
                    // Preferences.dat and continues with empty defaults instead of aborting the
                    // open. Only the first child of the Portfolio and ColumnProfile nodes is
                    // checked for a Setting element.
                    if (System.IO.File.Exists(l_Path1) == true)
                    {
                        try
                        {
                            l_DomPreferences.LoadXml(File.ReadAllText(l_Path1));
                            XmlElement l_root1 = l_DomPreferences.DocumentElement;
                            if (l_root1.ChildNodes.Count > 0)
                            {
                                foreach (XmlNode l_Node in l_root1.ChildNodes)
                                {
                                    if (l_Node.Name == "Portfolio")
                                    {
                                        if (l_Node.HasChildNodes)
                                        {
                                            if (l_Node.ChildNodes[0].Name == "Setting")
                                                l_strMarketWatchName = l_Node.ChildNodes[0].Attributes["Marketwatch"].Value;
                                        }
                                    }
                                    else if (l_Node.Name == "ColumnProfile")
                                    {
                                        if (l_Node.HasChildNodes)
                                        {
                                            if (l_Node.ChildNodes[0].Name == "Setting")
                                                l_ColumnProfile = l_Node.ChildNodes[0].Attributes["DefaultColumnProfile"].Value;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenProfileBasedBulkDeal()", ex.Message, (short)TickerPlant_Common.TxnNotificationType.ERROR);
                            File.Delete(l_Path1);
                        }
                    }

                    // A parse error here falls to the outer catch, which deletes this portfolio
                    // file. The ColumnProfile element is used only when the root element's name
                    // equals the profile name. Its name is read from the attribute named by
                    // WORKSPACE_XML_PROFILENAME.
                    if (System.IO.File.Exists(l_Path) == true)
                    {
                        l_DomPortfolio.LoadXml(File.ReadAllText(l_Path));
                        if (l_DomPortfolio.DocumentElement.Name == f_strProfileName)
                        {
                            foreach (XmlNode lNode in l_DomPortfolio.FirstChild.ChildNodes)
                            {
                                if (lNode.Name == "ColumnProfile")
                                    l_strColumnProfileName = lNode.Attributes[WORKSPACE_XML_PROFILENAME].Value;
                            }

                        }


                    }

                    // Column profile resolution. If the portfolio names "Wide" and
                    // COLUMNPROFILE\Wide.pf exists, l_ColumnProfile becomes "Wide". If that file
                    // is missing, l_ColumnProfile is cleared while l_strColumnProfileName stays
                    // "Wide". If the portfolio names nothing and the preference default is
                    // "Compact", the next block adopts "Compact". A default of "NONE" is never
                    // adopted.
                    if (l_strColumnProfileName != "")
                    {
                        string l_strTemp = l_strColumnProfilePath + "\\" + l_strColumnProfileName + ".pf";

                        if (System.IO.File.Exists(l_strTemp) == false)
                            l_ColumnProfile = "";
                        else
                            l_ColumnProfile = l_strColumnProfileName;
                    }
                    if (l_ColumnProfile != "" && l_ColumnProfile != "NONE" && l_strColumnProfileName == "")
                    {
                        l_strColumnProfileName = l_ColumnProfile;
                    }

                    


                    if (m_nBulkDeal == 0)
                    {
                        CFrmOnlineBulkDeal l_objFrmOnlineBulkDeal = new CFrmOnlineBulkDeal();
                        
                        l_objFrmOnlineBulkDeal.MdiParent = this;
                        l_objFrmOnlineBulkDeal.PortfolioName = f_strProfileName;

                        // The first bulk-deal form creates the master delegate and later forms are
                        // appended with +=. Each form's ProcessMessage is thus called whenever
                        // data is pumped through m_objMasterDelegateToPumpDataToBulkDeal.
                        if (m_objMasterDelegateToPumpDataToBulkDeal == null)
                            m_objMasterDelegateToPumpDataToBulkDeal = new m_objDelegateToPumpDataToBulkDeal(l_objFrmOnlineBulkDeal.ProcessMessage);
                        else
                        {
                            m_objDelegateToPumpDataToBulkDeal l_objDelegate = new m_objDelegateToPumpDataToBulkDeal(l_objFrmOnlineBulkDeal.ProcessMessage);
                            m_objMasterDelegateToPumpDataToBulkDeal += l_objDelegate;
                        }
                        // All form events are wired before the portfolio is processed and the form
                        // is shown.
                        AttachUIFormEvents(l_objFrmOnlineBulkDeal);
                        l_objFrmOnlineBulkDeal.m_eventApplyProfile += new CFrmOnlineBulkDeal.m_objApplyProfile(f_objFrmOnlineBulkDeal_m_eventApplyProfile);
                        l_objFrmOnlineBulkDeal.SendEventBCastRequestEvnt += new CFrmOnlineBulkDeal.SendEventBCastRequest(SendIntradDayBlockDRequestToInfoFeedServer);
                        l_objFrmOnlineBulkDeal.SendEventDelBCastRequestEvnt += new CFrmOnlineBulkDeal.SendEventDelBCastRequest(SendDelProfileBasedBulkDealRequest);
                        l_objFrmOnlineBulkDeal.GetEventExpiryListForNearNextFar += new CFrmOnlineBulkDeal.GetDelEventExpiryListForNearNextFar(GetEventExpiryPositionForMktEye);
                        l_objFrmOnlineBulkDeal.m_eventFilteredScripPortfolioProcess += new CFrmOnlineBulkDeal.m_objFilteredScripPortfolioProcess(l_objfrmMarketWatch_m_eventFilteredScripPortfolioProcess);
                        l_objFrmOnlineBulkDeal.m_eventRowDoubleClick += new frmUIBase.m_DelRowDoubleClick(f_objfrmMarketWatch_m_eventRowDoubleClick);
                        l_objFrmOnlineBulkDeal.m_eventLinked += new CFrmOnlineBulkDeal.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
                        l_objFrmOnlineBulkDeal.m_eventUnlinked += new CFrmOnlineBulkDeal.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
                        l_objFrmOnlineBulkDeal.m_eventGetScripCode += new frmUIBase.m_DelGetScripCode(GetScripCode);


                        if (-1 == ProcessBulkDealPortfolioInfo(l_objFrmOnlineBulkDeal, f_strProfileName))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenProfileBasedBulkDeal()", "ProcessPortfolioInfo() failed.", (short)TickerPlant_Common.TxnNotificationType.ERROR);
                            return -1;
                        }
                        this.Refresh();
                        // The filter description carries the profile name on the new form, as it
                        // does on the reuse path below.
                        l_objFrmOnlineBulkDeal.m_stFilterCriteria.m_strDescr = f_strProfileName;

                        l_objFrmOnlineBulkDeal.Show();
                        // After showing, the field is cleared, so this new form is reachable here
                        // only through the delegate chain and its events. The reuse branch acts
                        // only when the field has been set elsewhere; if it is null, nothing is
                        // loaded and 0 is returned.
                        m_objFrmOnlineBulkDeal = null;
                        

                       
                    }
                    else
                    {
                        // Reuse path: the same portfolio load runs against the existing form, and
                        // the profile name is added to its combo box instead of opening a window.
                        if (m_objFrmOnlineBulkDeal != null)
                        {
                            m_objFrmOnlineBulkDeal.PortfolioName = f_strProfileName;
                            if (-1 == ProcessBulkDealPortfolioInfo(m_objFrmOnlineBulkDeal, f_strProfileName))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenProfileBasedBulkDeal()", "ProcessPortfolioInfo() failed.", (short)TickerPlant_Common.TxnNotificationType.ERROR);
                                return -1;
                            }
                            m_objFrmOnlineBulkDeal.m_stFilterCriteria.m_strDescr = f_strProfileName;
                            m_objFrmOnlineBulkDeal.AddInBulkDealComboBox();
                        }
                    }
                }
                else
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception in the load deletes the portfolio file, tells the user, and calls
                // DeInitializeBulkDeal on the form held in the field, if there is one.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenProfileBasedBulkDeal()", ex.Message, (short)TickerPlant_Common.TxnNotificationType.ERROR);
                File.Delete(l_Path);
                CTopMostMessageBox.Show("The Profile is corrupted and it is been Deleted !",
                    "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (m_objFrmOnlineBulkDeal != null)
                {
                    m_objFrmOnlineBulkDeal.DeInitializeBulkDeal();
                }
                return -1;
            }


            return 0;
        }


        /// <summary>
        /// Mutual-fund counterpart of the bulk-deal opener. The window-limit check runs when
        /// m_nMutualFundPorfolio is 0. The portfolio is loaded into a form only when the flag is 1
        /// and m_objFrmProfileBasedMutualFund is set. Return values follow the same 0 and -1 scheme
        /// as the bulk-deal opener.
        /// </summary>
        public Int16 OpenProfileBasedMutualFund(string f_strProfileName)
        {
            if (m_nMutualFundPorfolio == 0)
            {
                if (-1 == CheckMaxWindowsLimitInWorkSheet())
                {
                    return 0;
                }

            }
            string l_Path = "";
            string l_ColumnProfile;
            string l_strColumnProfileName;
            try
            {
                l_ColumnProfile = "";
                l_strColumnProfileName = "";
                if (f_strProfileName != "" || f_strProfileName != null)
                {
                    XmlDocument l_DomPortfolio = new System.Xml.XmlDocument();
                    l_DomPortfolio.XmlResolver = null;
                    XmlDocument l_DomPreferences = new System.Xml.XmlDocument();
                    l_DomPreferences.XmlResolver = null;
                    XmlDocument l_DomNodes = new System.Xml.XmlDocument();
                    string l_strMarketWatchName = "";
                    string l_strDefPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Default.dat";
                    // Mutual-fund portfolios are read from the Market Watch portfolio folder
                    // rather than a folder of their own.
                    l_Path = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) +
                        "\\Portfolio\\Market Watch\\" + f_strProfileName + ".pf";
                    string l_Path1 = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) +
                    "\\Preferences.dat";
                    string l_strColumnProfilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) +
                        "\\COLUMNPROFILE";

                    // Same preference handling as the bulk-deal opener: a Preferences.dat that
                    // fails to parse is deleted, and the open continues with defaults.
                    if (System.IO.File.Exists(l_Path1) == true)
                    {
                        try
                        {
                            l_DomPreferences.LoadXml(File.ReadAllText(l_Path1));
                            XmlElement l_root1 = l_DomPreferences.DocumentElement;
                            if (l_root1.ChildNodes.Count > 0)
                            {
                                foreach (XmlNode l_Node in l_root1.ChildNodes)
                                {
                                    if (l_Node.Name == "Portfolio")
                                    {
                                        if (l_Node.HasChildNodes)
                                        {
                                            if (l_Node.ChildNodes[0].Name == "Setting")
                                                l_strMarketWatchName = l_Node.ChildNodes[0].Attributes["Marketwatch"].Value;
                                        }
                                    }
                                    else if (l_Node.Name == "ColumnProfile")
                                    {
                                        if (l_Node.HasChildNodes)
                                        {
                                            if (l_Node.ChildNodes[0].Name == "Setting")
                                                l_ColumnProfile = l_Node.ChildNodes[0].Attributes["DefaultColumnProfile"].Value;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenProfileBasedMutualFund()", ex.Message, (short)TickerPlant_Common.TxnNotificationType.ERROR);
                            File.Delete(l_Path1);
                        }
                    }

                    // A load failure here reaches the outer catch and deletes the file. This
                    // variant reads the column profile from the literal "ProfileName" attribute.
                    if (System.IO.File.Exists(l_Path) == true)
                    {
                        l_DomPortfolio.LoadXml(File.ReadAllText(l_Path));
                        if (l_DomPortfolio.DocumentElement.Name == f_strProfileName)
                        {
                            foreach (XmlNode lNode in l_DomPortfolio.FirstChild.ChildNodes)
                            {
                                if (lNode.Name == "ColumnProfile")
                                    l_strColumnProfileName = lNode.Attributes["ProfileName"].Value;
                            }

                        }


                    }

                    // Same resolution as the bulk-deal opener: a portfolio-named profile wins if
                    // its file exists, otherwise a preference default other than "NONE" is used.
                    if (l_strColumnProfileName != "")
                    {
                        string l_strTemp = l_strColumnProfilePath + "\\" + l_strColumnProfileName + ".pf";

                        if (System.IO.File.Exists(l_strTemp) == false)
                            l_ColumnProfile = "";
                        else
                            l_ColumnProfile = l_strColumnProfileName;
                    }
                    if (l_ColumnProfile != "" && l_ColumnProfile != "NONE" && l_strColumnProfileName == "")
                    {
                        l_strColumnProfileName = l_ColumnProfile;
                    }

                    


                    // Only an existing mutual-fund form is updated: it gets the portfolio name,
                    // processes the portfolio, and adds the name to its combo box.
                    if (m_nMutualFundPorfolio == 1)
                    {
                        if (m_objFrmProfileBasedMutualFund != null)
                        {
                            m_objFrmProfileBasedMutualFund.PortfolioName = f_strProfileName;

                            if (-1 == ProcessMutualFundPortfolioInfo(m_objFrmProfileBasedMutualFund, f_strProfileName))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenProfileBasedMutualFund()", "ProcessMutualFundPortfolioInfo() failed.", (short)TickerPlant_Common.TxnNotificationType.ERROR);
                                return -1;
                            }
                            m_objFrmProfileBasedMutualFund.AddInMutualFundComboBox();
                        }
                    }
                }
                else
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                // On failure the portfolio file is deleted and the user is warned. Unlike the
                // bulk-deal path, no form is deinitialized.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "OpenProfileBasedMutualFund()", ex.Message, (short)TickerPlant_Common.TxnNotificationType.ERROR);
                File.Delete(l_Path);
                CTopMostMessageBox.Show("The Profile is corrupted and it is been Deleted !",
                    "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }


            return 0;
        }
        #endregion
#endregion

    }
}
