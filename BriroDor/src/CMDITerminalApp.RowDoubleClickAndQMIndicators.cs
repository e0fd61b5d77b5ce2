/*
 * Sends an instrument key chosen in a market-watch row to each linked child window that follows
 * the selection, and holds the segment checks that decide which keys the market-depth and
 * get-quote windows accept. The double-click handler splits the key on '|' (exchange type,
 * segment, FT code, then fields that vary by exchange) and the tag on ':' (CID, then an optional
 * contract type). It stops if l_objWindow_m_eventCheckScripExistance sets its flag to 0; otherwise
 * it walks m_objhashtableLinkedFormsObj and switches on each form's Name. CheckSegmentForMktDepth
 * is shared by the double-click path and the market-depth drag-drop path, so changing its rules
 * changes both. The last handlers pass query-module broadcast requests straight on to the matching
 * ProcessQM methods.
 */
#region Using Directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Text;

using TickerPlant_Common;
using TickerPlant_Global;
using VelviNor;
using TickerPlant_QueryModule;
using TickerPlant_UI;
#endregion

namespace BriroDor
{
    #region CMDILorvaDex
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {

        #region "Event Handlers for UI"
        /// <summary>
        /// The key must hold at least three numeric '|' fields, and the tag must start with a
        /// number. A parse failure anywhere before or inside the loop goes to the single catch, so
        /// one failing window also stops every window after it in the enumeration.
        /// </summary>
        private void f_objfrmMarketWatch_m_eventRowDoubleClick(string f_strkey,string f_strForChart,string f_strDescription,string f_strTag)
        {
            IDictionaryEnumerator objIEnumerator = m_objhashtableLinkedFormsObj.GetEnumerator();
            string l_strLinkedFormName = "";

            try
            {
                // This check runs before any parsing. A null tag is not checked here, so it throws
                // at the first Split and is logged by the catch.
                if (f_strkey == null || f_strkey == "")
                    return;
                string l_strMarketDepthTag = "";
                int l_nContractType = 0;
                string[] l_arrSplitKey = f_strkey.Split('|');
                // The CID is the part of the tag before the first ':'. Tag "1:3" gives CID 1 and
                // contract type 3. Tag "2" gives CID 2 and leaves the contract type at 0.
                int l_nCID = Convert.ToInt32(f_strTag.Split(':')[0].ToString());
                int l_nExchangeType = Convert.ToInt32(l_arrSplitKey[0]);
                int l_nSegmentID = Convert.ToInt32(l_arrSplitKey[1]);
                int l_nFTCode = Convert.ToInt32(l_arrSplitKey[2]);
                // This starts at 1, so the dispatch goes ahead unless the existence check
                // explicitly writes 0 back through the ref argument.
                int VerifyScrip = 1;
                // The contract type is parsed only when the tag has a colon. Without one it stays
                // 0, and several windows below treat 0 as "no contract type given".
                if (f_strTag.Contains(':'.ToString()))
                {
                    l_strMarketDepthTag = f_strTag.Split(':')[1];
                    l_nContractType = Convert.ToInt32(l_strMarketDepthTag);
                }
                
                l_objWindow_m_eventCheckScripExistance(f_strkey, ref VerifyScrip, l_nCID);
                if (VerifyScrip == 0)
                    return;

                // MoveNext is evaluated first, so the enumerator advances before the null and
                // count tests are read. Any break inside the switch ends only the current case,
                // and the loop carries on with the next linked form.
                while (objIEnumerator.MoveNext() && m_objhashtableLinkedFormsObj != null
                    && m_objhashtableLinkedFormsObj.Count > 0)
                {
                    // Every value in the linked-forms table is cast to Form. A value of any other
                    // type throws here and ends the loop through the catch.
                    l_strLinkedFormName = ((Form)objIEnumerator.Value).Name;

                    // Forms whose Name matches any of these getter strings are skipped entirely
                    // and never reach the switch, so the double-click has no effect on them.
                    if (l_strLinkedFormName == CfrmMarketWatch.GetMarketWatchString() ||
                        l_strLinkedFormName == CFrmQueryModuleOutput.GetStrategyOutputString() ||
                        l_strLinkedFormName == CFrmEventTracker.GetEventTrackerString() ||
                        l_strLinkedFormName == CFrmEventTrackerFAO.GetEventTrackerFAOString() ||
                        l_strLinkedFormName == CFrmEventTrackerEquityIndex.GetEventTrackerEquityIndexString() ||
                        l_strLinkedFormName == CFrmProfileBasedMarketEye.GetProfileBasedMarketEyeString() ||
                        l_strLinkedFormName == CFrmIntradayBlockDeals.GetIntraDayBlockDealsString() ||
                        l_strLinkedFormName == CFrmFAOBulkDeal.GetFAOIntraDayBlockDealsString() ||
                        l_strLinkedFormName == CFrmOnlineBulkDeal.GetOnlineBulkDealString() ||
                        l_strLinkedFormName == CFrmStrategyReport.GetStrategyReportString() ||
                        l_strLinkedFormName == CFrmTopGainers.GetTopGainersString() ||
                        l_strLinkedFormName == CFrmTopLosers.GetTopLosersString() ||
                        l_strLinkedFormName == CFrmVolumeToppers.GetVolumeToppersString() ||
                        l_strLinkedFormName == CFrmTurnOverToppers.GetTurnOverToppersString() ||
                        l_strLinkedFormName == CFrmLowPriceHighVolume.GetLowPriceHighVolumeString() ||
                        l_strLinkedFormName == CFrmUnusualVolumeStocks.GetUnusualVolumeStocksString() ||
                        l_strLinkedFormName == CFrmOnlyBuyersSellers.GetOnlyBuyersSellers() ||
                        l_strLinkedFormName == CFrmNewListing.GetNewsListing() ||
                        l_strLinkedFormName == CFrmBarReversal.GetBarReversal() ||
                        l_strLinkedFormName == CFrmStockTrend.GetStockTrend() ||
                        l_strLinkedFormName == CFrmStockScreener.GetStockScreener() ||
                        l_strLinkedFormName == CFrmEQPivotPointReport.GetEqPivotPointReport() ||
                        l_strLinkedFormName == CFrmEQMarketStatistic.GetEqMarketStatistics() ||
                        l_strLinkedFormName == CFrmIntradayBulkDeals.GetIntradayBulkDealString())
                        continue;

                    // The match is against the form's Name string, not its type. A linked form
                    // whose name is not listed falls through the switch with no action.
                    switch (l_strLinkedFormName)
                    {
                        case "CFrmMarketDepth":
                            // Market depth follows only CID 1 selections, and only for keys
                            // accepted by CheckSegmentForMktDepth. With tag "2", for example, the
                            // window is left unchanged.
                            if (l_nCID == 1 && CheckSegmentForMktDepth(f_strkey))
                            {

                                CFrmMarketDepth l_objfrmMarketDepth = (CFrmMarketDepth)objIEnumerator.Value;


                                if (l_objfrmMarketDepth.Visible
                                   && l_objfrmMarketDepth.IsLinkMktDepth)
                                {
                                    // Double-clicking the row already shown does nothing, so the
                                    // window is not torn down and rebuilt for the same key.
                                    if (f_strkey != l_objfrmMarketDepth.KeyInfo)
                                    {

                                        // The window is de-initialised while KeyInfo still holds
                                        // the previous key, and only then is the new key stored.
                                        l_objfrmMarketDepth.DeInitializeMarketDepth();
                                        l_objfrmMarketDepth.KeyInfo = f_strkey;
                                        // The contract type is replaced when the key differs from
                                        // TempKeyInfo or a positive contract type was given. If
                                        // TempKeyInfo already equals the key and the tag is just
                                        // "1", the earlier ContractTypeInfo is kept.
                                        if (l_objfrmMarketDepth.TempKeyInfo != f_strkey || l_nContractType > 0)
                                            l_objfrmMarketDepth.ContractTypeInfo = l_nContractType;
                                        l_objfrmMarketDepth.TempKeyInfo = f_strkey;
                                        // The columns are rebuilt from the exchange type before
                                        // any data is processed, because the column layout depends
                                        // on the exchange.
                                        l_objfrmMarketDepth.AddColumnsInListView(l_nExchangeType);
                                        // For exchange type 34 only, the search criteria are
                                        // enabled using the exchange and segment taken from the
                                        // key.
                                        if (l_nExchangeType == 34)
                                        {
                                            m_objfrmMarketDepth.EnableSearchCriteriaForMCXSE(l_nExchangeType, l_nSegmentID);
                                        }
                                        // A return of -1 only logs the failure. The window keeps
                                        // the new KeyInfo, and the loop moves on to the next
                                        // linked form.
                                        if (-1 == ProcessMarketDepthInfo(l_objfrmMarketDepth, f_strkey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventRowDoubleClick()", "ProcessMarketDepthInfo() Failed.", 1);
                                        }
                                    }
                                }
                            }
                            break;
                        case "FrmForexQuote":
                            // A key containing either of these literal prefixes is never passed to
                            // the forex window, whatever its segment.
                            string strCOMPAndFWD = "COMP Fwd ";
                            string strCOMPSPOTWD = "COMP CASH/SPOT ";
                            FrmForexQuote l_objFrmForexQuote = (FrmForexQuote)objIEnumerator.Value;

                            if (l_objFrmForexQuote.Visible
                                && l_objFrmForexQuote.IsLinkForexQuote)
                            {
                                int l_nExchgType = 0;
                                int l_nSegmentTyep = 0;

                                // Any early break here skips only this window; windows later in
                                // the enumeration are still updated.
                                if (f_strkey == "" || !f_strkey.Contains("|"))
                                    break;
                                // The key is split again here. Its first two fields give the
                                // exchange and segment used by the privilege test and the segment
                                // branch below.
                                string[] l_arrKey = f_strkey.Split('|');
                                l_nExchgType = Convert.ToInt32(l_arrKey[0].ToString());
                                l_nSegmentTyep = Convert.ToInt32(l_arrKey[1].ToString());
                                // If IsUserPrivilegesAllowed returns 0, this forex window is left
                                // as it is.
                                if (CUIFunctions.IsUserPrivilegesAllowed(l_nExchgType, l_nSegmentID) == 0)
                                    break;
                                // In segment 1, only keys containing "USDINRCOMP" (and neither
                                // COMP prefix) are passed on. In other segments, every key without
                                // a COMP prefix is passed on.
                                if (l_nSegmentTyep == 1)
                                {
                                    if (f_strkey.Contains("USDINRCOMP"))
                                    {
                                        if (f_strkey.Contains(strCOMPAndFWD) || f_strkey.Contains(strCOMPSPOTWD))
                                            break;
                                        f_objFrmForexQuote_m_eventProcessMktDepthOnSymbolSearch(l_objFrmForexQuote, f_strkey);
                                    }
                                    else
                                        break;
                                }
                                else
                                {
                                    if (f_strkey.Contains(strCOMPAndFWD) || f_strkey.Contains(strCOMPSPOTWD))
                                        break;
                                    f_objFrmForexQuote_m_eventProcessMktDepthOnSymbolSearch(l_objFrmForexQuote, f_strkey);
                                }
                            }
                            break;
                        case "CFrmGetQuotes":

                            CFrmGetQuotes l_objfrmGetQuote = (CFrmGetQuotes)objIEnumerator.Value;

                            // Because && short-circuits, CheckSegmentForGetQuote runs only for
                            // visible, linked windows, and the key comparison runs only after the
                            // segment check passes.
                            if (l_objfrmGetQuote.Visible &&
                                l_objfrmGetQuote.IsLinkGetQuotes &&
                                CheckSegmentForGetQuote(f_strkey, f_strTag) &&
                                f_strkey != l_objfrmGetQuote.KeyInfo)
                            {
                                // Unlike market depth, the contract type is always overwritten
                                // here, so a plain tag such as "1" resets it to 0.
                                l_objfrmGetQuote.GetQuoteDeInitialize();
                                l_objfrmGetQuote.KeyInfo = f_strkey;
                                l_objfrmGetQuote.ContractTypeInfo = l_nContractType;

                                // ProcessGetQuoteInfo receives the KeyInfo value just assigned and
                                // a null third argument. A return of -1 means failure.
                                if (-1 != ProcessGetQuoteInfo(l_objfrmGetQuote, l_objfrmGetQuote.KeyInfo, null))
                                {
                                    // A key is recorded only once in m_objGetQuoteHash, with the
                                    // key as its own value. The ContainsKey test keeps Add from
                                    // being called twice for the same key.
                                    if (!m_objGetQuoteHash.ContainsKey(f_strkey))
                                    {
                                        m_objGetQuoteHash.Add(f_strkey, f_strkey);
                                    }
                                }
                                else 
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventRowDoubleClick()",
                                    "ProcessGetQuoteInfo() Failed", 1);
                                }
                            }
                            break;
                        
                        case "CFrmSelectChart":

                            CFrmSelectChart l_objfrmSelectChart = (CFrmSelectChart)objIEnumerator.Value;

                            // The chart window is driven by f_strForChart rather than by the key,
                            // and m_strKeyInfo is not changed here. The key is used only to skip
                            // empty or already-shown selections.
                            if (l_objfrmSelectChart.Visible &&
                                l_objfrmSelectChart.IsLinkSelectChart &&
                               f_strkey != l_objfrmSelectChart.m_strKeyInfo && f_strkey != "")
                            {
                                // The flag is set before the browser document title is written, so
                                // it is already true when the title changes.
                                l_objfrmSelectChart.IsTitleChngSelChrt = true;
                                l_objfrmSelectChart.m_objWebBrowserChart.Document.Title = f_strForChart;
                            }

                            break;
                        case "CFrmTopNews":

                            CFrmTopNews l_objfrmTopNews = (CFrmTopNews)objIEnumerator.Value;

                            // News is compared by description, not by key. Two rows with the same
                            // description do not reload the grid, and keys beginning with "Blank"
                            // are ignored.
                            if (l_objfrmTopNews.Visible &&
                                l_objfrmTopNews.IsLinkTopNews &&
                                !f_strkey.StartsWith("Blank") &&
                                f_strDescription != l_objfrmTopNews.Description)
                            {
                                // FTCode and Description are both set before ProcessNewsinGridView
                                // runs, and it reads them.
                                l_objfrmTopNews.FTCode = l_nFTCode;
                                l_objfrmTopNews.Description = f_strDescription;
                                l_objfrmTopNews.ProcessNewsinGridView();
                            }

                            break;
                        case "CFrmPivotPointCalculator":

                            CFrmPivotPointCalculator l_objfrmPivotPointCalculator = (CFrmPivotPointCalculator)objIEnumerator.Value;

                            // The pivot calculator ignores CID 2 selections for exchange types 35,
                            // 34, 9, 12, 17 and 36. For other exchange types, CID 2 can still pass
                            // the checks below.
                            if (!l_objfrmPivotPointCalculator.Visible
                                || ((l_nExchangeType == 35 || l_nExchangeType == 34 ||
                                     l_nExchangeType == 9 || l_nExchangeType == 12 ||
                                     l_nExchangeType == 17 || l_nExchangeType == 36) &&
                                     l_nCID == 2))
                                break;

                            // For exchange type 10, a failed instrument lookup (-1) or instrument
                            // id 4 skips this window. For segments other than 1 and 2, no lookup
                            // is done.
                            if (l_nExchangeType == 10)
                            {
                                if (l_nSegmentID == 1)
                                {
                                    int l_nInstrumentId = 0;

                                    if (-1 == m_objDGCXDataInfo.GetInstrumentID(f_strkey, ref l_nInstrumentId)
                                            || l_nInstrumentId == 4)
                                        break;
                                }
                                else if (l_nSegmentID == 2)
                                {
                                    int l_nFnOInstrumentId = 0;

                                    if (-1 == m_objDGCXDataInfo.GetFNOInstrumentID(f_strkey, ref l_nFnOInstrumentId) || l_nFnOInstrumentId == 4)
                                        break;
                                }
                            }

                            if (l_nExchangeType == 52)
                            {
                                int l_nSMXInstrumentId = 0;

                                if (-1 == m_objSMXDataInfo.GetInstrumentID(f_strkey, ref l_nSMXInstrumentId)
                                        || l_nSMXInstrumentId == 4)
                                    break;
                            }

                            if (l_nExchangeType == 56)
                            {
                                int l_nBFXInstrumentId = 0;

                                // CID 1 uses the plain instrument lookup and CID 2 uses the index
                                // lookup. For any other CID no lookup runs, the id stays 0, and
                                // the check for 4 passes.
                                if (l_nCID == 1)
                                {
                                    if (-1 == m_objBFXDataInfo.GetInstrumentID(f_strkey, ref l_nBFXInstrumentId))
                                        break;
                                }
                                else if (l_nCID == 2 && -1 == m_objBFXDataInfo.GetIndexInstrumentID(f_strkey, ref l_nBFXInstrumentId))
                                    break;

                                if (l_nBFXInstrumentId == 4)
                                    break;
                            }

                            if (l_nExchangeType == 55)
                            {
                                int l_nGBOTInstrumentId = 0;

                                if (l_nCID == 1)
                                {
                                    if (-1 == m_objGBOTDataInfo.GetInstrumentID(f_strkey, ref l_nGBOTInstrumentId))
                                        break;
                                }
                                else if (l_nCID == 2 && -1 == m_objGBOTDataInfo.GetIndexInstrumentID(f_strkey, ref l_nGBOTInstrumentId))
                                    break;

                                if (l_nGBOTInstrumentId == 4)
                                    break;
                            }

                            // The window updates only if the FT code is not in
                            // m_objMBSymbolsHashTable, the key is not a 34/3 key marked "MB" or
                            // "IV", the exchange/segment/CID combination is listed, the window is
                            // linked, and the key is new. Field 4 is read only for 34/3 keys.
                            // "3|2|…" passes with CID 2 but not with CID 1.
                            if (!CCommonFunctions.m_objMBSymbolsHashTable.Contains(l_nFTCode)
                                && !(l_nExchangeType == 34 && l_nSegmentID == 3 && (l_arrSplitKey[4] == "MB" || l_arrSplitKey[4] == "IV"))
                                && ((l_nExchangeType == 3 && (l_nSegmentID == 1 || l_nCID == 2)) ||
                                    (l_nExchangeType == 4 && (l_nSegmentID == 1 || l_nSegmentID == 2 || l_nCID == 2)) ||
                                    (l_nExchangeType == 2 && (l_nSegmentID == 1 || l_nCID == 2)) ||
                                    (l_nExchangeType == 35 && (l_nSegmentID == 1 || l_nSegmentID == 2)) ||
                                    (l_nExchangeType == 34 && (l_nSegmentID == 1 || l_nSegmentID == 2 || l_nSegmentID == 3 || l_nSegmentID == 4)) ||
                                    (l_nExchangeType == 9 && l_nSegmentID == 1) ||
                                    (l_nExchangeType == 12 && l_nSegmentID == 2) ||
                                    (l_nExchangeType == 17 && l_nSegmentID == 1) ||
                                    (l_nExchangeType == 52) ||
                                    (l_nExchangeType == 10 && (l_nSegmentID == 1 || l_nSegmentID == 2)) ||
                                    (l_nExchangeType == 56 && l_nSegmentID == 1) ||
                                    (l_nExchangeType == 55 && l_nSegmentID == 1) ||
                                    (l_nExchangeType == 36 && l_nSegmentID == 1) ||
                                    l_nExchangeType == 50 || l_nExchangeType == 48 ||
                                    l_nExchangeType == 8 || l_nExchangeType == 7 ||
                                    l_nExchangeType == 57 || l_nExchangeType == 5)
                                && l_objfrmPivotPointCalculator.IsLinkPivotPointCalc
                                && f_strkey != l_objfrmPivotPointCalculator.m_strKeyInfo)
                            {

                                // The previous state is cleared first. Then the key, the CID
                                // (stored as m_nMsgType) and the contract type are stored before
                                // processing.
                                l_objfrmPivotPointCalculator.DeInitializePivotPoint();
                                l_objfrmPivotPointCalculator.m_strKeyInfo = f_strkey;
                                l_objfrmPivotPointCalculator.m_nMsgType = l_nCID;
                                l_objfrmPivotPointCalculator.ContractTypeInfo = l_nContractType;

                                // Processing uses the KeyInfo property, not the m_strKeyInfo field
                                // just set, and is skipped entirely while KeyInfo is null or
                                // empty.
                                if (l_objfrmPivotPointCalculator.KeyInfo != "" && l_objfrmPivotPointCalculator.KeyInfo != null)
                                {
                                    if (-1 == ProcessPivotPointCalculatorInfo(l_objfrmPivotPointCalculator, l_objfrmPivotPointCalculator.KeyInfo, l_nCID, null))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventRowDoubleClick()", "ProcessPivotPointCalculatorInfo() failed", 1);
                                    }
                                    else
                                    {
                                        // m_objPivotPointCalculatorHash counts successful loads
                                        // for each key. The first success stores 1, and each later
                                        // success adds one, so three successful loads of one key
                                        // leave 3.
                                        if (!m_objPivotPointCalculatorHash.ContainsKey(f_strkey))
                                        {
                                            m_objPivotPointCalculatorHash.Add(f_strkey, 1);
                                        }
                                        else
                                        {
                                            int l_nPivrefCounter = (int)m_objPivotPointCalculatorHash[f_strkey];
                                            l_nPivrefCounter++;
                                            m_objPivotPointCalculatorHash[f_strkey] = l_nPivrefCounter;
                                        }
                                    }
                                }
                            }
                            break;
                        case "CFrmTimeSales":

                            CFrmTimeSales l_objFrmTimeSales = (CFrmTimeSales)objIEnumerator.Value;
                            // The check method sets this flag to true to reject the selection. It
                            // starts false, so an exchange or segment the method leaves untouched
                            // is accepted.
                            bool l_bTimeSalesSecurityCheck = false;
                            if (l_objFrmTimeSales.Visible)
                            {
                                // The segment check runs for every visible Time & Sales window.
                                // The link flag is tested only afterwards, so unlinked windows
                                // still run the check but receive nothing.
                                l_objFrmTimeSales.CheckSegmentIDForTimeSales(l_nExchangeType, l_nSegmentID, l_nCID, ref l_bTimeSalesSecurityCheck);
                                if (l_bTimeSalesSecurityCheck)
                                    break;
                                if (l_objFrmTimeSales.IsLinkTimeSales)
                                    l_objFrmTimeSales_m_EvntProcessTimeSalesOnDragDrop(l_objFrmTimeSales, f_strkey, l_nContractType);
                            }
                            break;
                        case "CFrmMarketWatchBulkDeal":
                            CFrmMarketWatchBulkDeal l_objfrmMktWatBulkDeal = (CFrmMarketWatchBulkDeal)objIEnumerator.Value;
                            // Bulk-deal windows never follow CID 2 selections.
                            if (l_objfrmMktWatBulkDeal.Visible
                                && l_nCID != 2
                                 && l_objfrmMktWatBulkDeal.IsLinkMktWatchBulkDeal)
                            {
                                string l_strSymbol = "";
                                int l_nRepBsInd = 0;
                                double l_dQuantity = 0;
                                Byte[] l_bytClientCode = null;
                                int l_nRetries = 0;
                                string l_strCtclId = "";
                                int l_nFormType = 0;
                                
                              
                                // The outer exchange type, segment and FT code are reassigned from
                                // this split. They come from the same first fields of the same
                                // key, so later windows still see the same values.
                                string[] l_strArrMktWatchBulkDealFields = f_strkey.Split('|');
                                

                               l_nExchangeType = Convert.ToInt32(l_strArrMktWatchBulkDealFields[0]);
                               l_nSegmentID = Convert.ToInt32(l_strArrMktWatchBulkDealFields[1]);
                                // Field order depends on the exchange. For 4/2, 9/1 and 35/1,
                                // fields 3–6 are symbol, retries, quantity and client code. For
                                // 2/1 they are buy/sell indicator, retries, quantity and client
                                // code. For 34/1 they are buy/sell indicator, client code, retries
                                // and quantity. These branches need at least seven fields, or the
                                // loop ends in the catch.
                                if ((l_nExchangeType == 4  && l_nSegmentID == 2) ||   
                                    (l_nExchangeType == 9  && l_nSegmentID == 1) ||
                                    (l_nExchangeType == 35  && l_nSegmentID == 1))
                                {
                                    l_nFTCode = Convert.ToInt32(l_strArrMktWatchBulkDealFields[2]);
                                    l_strSymbol = Convert.ToString(l_strArrMktWatchBulkDealFields[3]);
                                    l_nRetries = Convert.ToInt32(l_strArrMktWatchBulkDealFields[4]);
                                    l_dQuantity = Convert.ToInt32(l_strArrMktWatchBulkDealFields[5]);
                                    // Encoding.ASCII turns any non-ASCII character in the client
                                    // code into '?'.
                                    l_bytClientCode = System.Text.Encoding.ASCII.GetBytes(l_strArrMktWatchBulkDealFields[6]);
                                    
                                }


                                else if ((l_nExchangeType == 4 && l_nSegmentID == 1) ||
                                    l_nExchangeType == 3)
                                {
                                    l_nFTCode = Convert.ToInt32(l_strArrMktWatchBulkDealFields[2]);
                                }

                                else if (l_nExchangeType == 2 && l_nSegmentID == 1)
                                {
                                    l_nFTCode = Convert.ToInt32(l_strArrMktWatchBulkDealFields[2]);
                                    l_nRepBsInd = Convert.ToInt32(l_strArrMktWatchBulkDealFields[3]);
                                    l_nRetries = Convert.ToInt32(l_strArrMktWatchBulkDealFields[4]);
                                    l_dQuantity = Convert.ToInt32(l_strArrMktWatchBulkDealFields[5]);
                                    // Example: key "2|1|500|1|0|100|ABC" gives FT code 500,
                                    // indicator 1, retries 0, quantity 100 and the ASCII bytes of
                                    // "ABC".
                                    l_bytClientCode = System.Text.Encoding.ASCII.GetBytes(l_strArrMktWatchBulkDealFields[6]);
                                }

                                else if (l_nExchangeType == 34 && l_nSegmentID == 1)
                                {
                                    l_nFTCode = Convert.ToInt32(l_strArrMktWatchBulkDealFields[2]);
                                    l_nRepBsInd = Convert.ToInt32(l_strArrMktWatchBulkDealFields[3]);
                                    l_bytClientCode = System.Text.Encoding.ASCII.GetBytes(l_strArrMktWatchBulkDealFields[4]);
                                    l_nRetries = Convert.ToInt32(l_strArrMktWatchBulkDealFields[5]);
                                    l_dQuantity = Convert.ToInt32(l_strArrMktWatchBulkDealFields[6]);
                                }
                                else
                                {
                                    // An exchange or segment not listed here skips only this
                                    // window; later linked windows are still updated.
                                    break;
                                }
                                // The numeric form type is 2 or 1 for the two known m_strFormType
                                // strings and stays 0 for any other. The string itself is also
                                // passed on.
                                if (l_objfrmMktWatBulkDeal.m_strFormType == "CFrmMarketWatchBulkDealOnline")
                                {
                                    l_nFormType = 2;
                                }
                                else if (l_objfrmMktWatBulkDeal.m_strFormType == "CFrmMarketWatchBulkDealExchangeRepoted")
                                {
                                    l_nFormType = 1;
                                }

                                // The CTCL id is always passed as an empty string. The window
                                // variable is passed by ref, so the handler can replace the
                                // reference.
                                l_objFrmMarketWatchBulkDeal_m_EvntProcessMarketWatchBulkDealOnDragDrop(l_nExchangeType,l_nSegmentID,l_nFTCode,l_strSymbol,l_nRepBsInd,l_nRetries,l_dQuantity,l_bytClientCode,l_strCtclId,l_nFormType,l_objfrmMktWatBulkDeal.m_strFormType,f_strkey,ref l_objfrmMktWatBulkDeal,l_nContractType);

                            }
                            break;
                        case "FrmStrategyOptimizer":

                            FrmStrategyOptimizer l_objFrmStrategyOptimizer = (FrmStrategyOptimizer)objIEnumerator.Value;
                            // As with Time & Sales, the optimizer's own check sets this flag to
                            // reject the selection, and only linked windows are sent the key.
                            bool l_bSecurityCheck = false;
                            if (l_objFrmStrategyOptimizer.Visible)
                            {
                                l_objFrmStrategyOptimizer.CheckSegmentIDForOptimizer(l_nExchangeType, l_nSegmentID, l_nCID, ref l_bSecurityCheck);
                                if (l_bSecurityCheck)
                                    break;
                                if (l_objFrmStrategyOptimizer.IsLink)
                                    l_objFrmStrategyOptimizer_m_EvntProcessStrategyOptimizerOnDragDrop(l_objFrmStrategyOptimizer, f_strkey, l_nContractType);
                            }
                            break;
                        case "FrmDashBoard":

                            FrmDashBoard l_objFrmDashBoard = (FrmDashBoard)objIEnumerator.Value;
                            bool l_bDashBoardSecurityCheck = false;
                            if (l_objFrmDashBoard.Visible)
                            {
                                // For 2/1 keys, if field 6 is not "XX" and field 5 is non-zero,
                                // the dashboard is skipped without calling its own check. For
                                // example, "…|3|ABC" is skipped, while "…|0|XX" goes to
                                // CheckSegmentIDForDashBoard. This needs seven fields; field 5 is
                                // parsed only when field 6 is not "XX".
                                if (l_nExchangeType == 2 && l_nSegmentID == 1 && l_arrSplitKey[6] != "XX" && Convert.ToInt32(l_arrSplitKey[5]) != 0)
                                    l_bDashBoardSecurityCheck = true;
                                else
                                    l_objFrmDashBoard.CheckSegmentIDForDashBoard(l_nExchangeType, l_nSegmentID, l_nCID, ref l_bDashBoardSecurityCheck);
                                if (l_bDashBoardSecurityCheck)
                                    break;
                                if (l_objFrmDashBoard.IsLink)
                                    l_objFrmDashBoard_m_EvntProcessDashBoardOnDragDrop(l_objFrmDashBoard, f_strkey, l_nContractType);
                            }
                            break;
                        case "CFrmCustomIndexChart":
                            CFrmCustomIndexChart l_objFrmCustomIndexChart = (CFrmCustomIndexChart)objIEnumerator.Value;
                            break;
                        case "CFrmMarketProfile":
                            CFrmMarketProfile l_objfrmMarketProfile = (CFrmMarketProfile)objIEnumerator.Value;

                            // Market profile applies no segment or key check here. Any visible,
                            // linked window is passed the key and contract type.
                            if (l_objfrmMarketProfile.Visible
                                && l_objfrmMarketProfile.IsLinkMarketProfile)
                            {
                                l_objFrmMarketProfile_m_EvntProcessMarketProfileOnDragDrop(l_objfrmMarketProfile, f_strkey, l_nContractType);
                            }

                            break;
                        case "CFrmBondCalcView":
                            
                            CFrmBondCalcView l_objfrmBondCalcView = (CFrmBondCalcView)objIEnumerator.Value;

                            // Visible, linked bond calculator windows are sent the key and
                            // contract type through
                            // l_objFrmBondCalculator_m_EvntProcessMarketProfileOnDragDrop.
                            if (l_objfrmBondCalcView.Visible
                                && l_objfrmBondCalcView.IsLink)
                            {
                                l_objFrmBondCalculator_m_EvntProcessMarketProfileOnDragDrop(l_objfrmBondCalcView, f_strkey, l_nContractType);
                            }

                            break;
                   }

                }


            }
            catch (System.Exception ex)
            {
                // The name of the last linked form reached is logged; it is empty if the
                // exception came before the first MoveNext.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,
                                    "f_objfrmMarketWatch_m_eventRowDoubleClick()  "
                                    + l_strLinkedFormName,
                                    ex.Message,
                                    1);
            }
        }

        /// <summary>
        /// Runs the same market-depth load as the double-click branch for a key dropped on a given
        /// form. It has no Visible, link or CID test. It returns early for FT codes in
        /// m_objMBSymbolsHashTable, for 34/3 keys marked "MB" or "IV", and for keys
        /// CheckSegmentForMktDepth rejects. A form that is not a CFrmMarketDepth, or a null tag,
        /// throws, and the exception is logged by the catch.
        /// </summary>
        private void f_objFrmMarketDepth_m_EvntProcessMktDepthOnDragDrop(Form f_objForm,string f_strKey,string f_strTag)
        {

            try
            {
                string[] l_arrSplitKey = f_strKey.Split('|');
                int l_nExchangeType = Convert.ToInt32(l_arrSplitKey[0]);
                int l_nSegmentID = Convert.ToInt32(l_arrSplitKey[1]);
                
                int l_nFTCode = Convert.ToInt32(l_arrSplitKey[2].ToString());
                if (TickerPlant_Common.CCommonFunctions.m_objMBSymbolsHashTable.Contains(l_nFTCode))
                    return;
                if (l_nExchangeType == 34 && l_nSegmentID == 3)
                {
                    if (l_arrSplitKey[4] == "MB" || l_arrSplitKey[4] == "IV")
                        return;
                }
                int l_nContractType = 0;
                // The contract type is taken from the second ':' field of the tag when present,
                // otherwise it stays 0. A tag of "1:2", for example, gives 2.
                if (f_strTag.ToString().Contains(':'.ToString()))
                    l_nContractType = Convert.ToInt32(f_strTag.Split(':')[1].ToString());
                if (!CheckSegmentForMktDepth(f_strKey))
                    return;
                CFrmMarketDepth l_objfrmMarketDepth = (CFrmMarketDepth)f_objForm;
                    // As in the double-click path, a key equal to the current KeyInfo leaves the
                    // window untouched, and the same de-initialise, store and rebuild order
                    // follows.
                    if (f_strKey != l_objfrmMarketDepth.KeyInfo)
                    {

                        l_objfrmMarketDepth.DeInitializeMarketDepth();
                        l_objfrmMarketDepth.KeyInfo = f_strKey;
                        if (l_objfrmMarketDepth.TempKeyInfo != f_strKey || l_nContractType > 0)
                            l_objfrmMarketDepth.ContractTypeInfo = l_nContractType;

                        l_objfrmMarketDepth.TempKeyInfo = f_strKey;
                        l_objfrmMarketDepth.AddColumnsInListView(l_nExchangeType);
                        if (l_nExchangeType == 34)
                        {
                            m_objfrmMarketDepth.EnableSearchCriteriaForMCXSE(l_nExchangeType, l_nSegmentID);
                        }
                        if (-1 == ProcessMarketDepthInfo(l_objfrmMarketDepth, f_strKey))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmMarketDepth_m_EvntProcessMktDepthOnDragDrop()", 
                                "ProcessMarketDepthInfo() Failed.", 1);
                            return;
                        }
                    }
                


            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objFrmMarketDepth_m_EvntProcessMktDepthOnDragDrop()", 
                    ex.Message, 1);
            }

        }

        /// <summary>
        /// Returns true only when the get-quote window may load this key. It starts from true, and
        /// each rule can only switch it to false. Exchange types not named in the switch pass
        /// unless a common rule rejects them. Any parse failure is logged and yields false.
        /// </summary>
        private bool CheckSegmentForGetQuote(string f_strKey,string f_strTag)
        {
            string[] l_arrFieldsInKey;
            int l_nMsgType;
            int l_nExchangeType;
            int l_nSegmentID;
            bool l_bValidateToProcess;
            try
            {
                l_arrFieldsInKey = f_strKey.Split('|');
                l_nMsgType = Convert.ToInt32(f_strTag.Split(':')[0].ToString());
                l_nExchangeType = Convert.ToInt32(l_arrFieldsInKey[0]);
                l_nSegmentID = Convert.ToInt32(l_arrFieldsInKey[1]);
                l_bValidateToProcess = true;
                // The FT code comes from field 2. A code listed in m_objMBSymbolsHashTable is
                // rejected before any exchange rule runs.
                if (TickerPlant_Common.CCommonFunctions.m_objMBSymbolsHashTable.Contains(Convert.ToInt32(l_arrFieldsInKey[2])))
                    return false;
                // Field 4 is read only for exchange 34 segment 3, so shorter keys from other
                // exchanges do not throw here.
                if (l_nExchangeType == 34 && l_nSegmentID == 3)
                {
                    if (l_arrFieldsInKey[4] == "MB" || l_arrFieldsInKey[4] == "IV")
                        return false;

                }
                switch (l_nExchangeType)
                {
                    // Exchanges 2 and 9 reject segment 2 only. For example, "2|2|…" is refused and
                    // "2|1|…" passes.
                    case 2:

                        if (l_nSegmentID == 2)
                        {
                            l_bValidateToProcess = false;
                        }
                        break;
                    case 9:

                        if (l_nSegmentID == 2)
                        {
                            l_bValidateToProcess = false;
                        }

                        break;
                    case 10:

                        switch (l_nSegmentID)
                        {

                            // Either a failed lookup (-1) or an instrument id of 4 rejects the
                            // key. For exchange 10 segments other than 1 and 2, no lookup is made
                            // and the key passes.
                            case 1:
                                int l_nInstrumentId = 0;

                                if (-1 == m_objDGCXDataInfo.GetInstrumentID(f_strKey, ref l_nInstrumentId))
                                    l_bValidateToProcess = false;

                                if (l_nInstrumentId == 4)
                                    l_bValidateToProcess = false;

                                break;
                            case 2:
                                int l_nFnOInstrumentId = 0;

                                if (-1 == m_objDGCXDataInfo.GetFNOInstrumentID(f_strKey, ref l_nFnOInstrumentId))
                                    l_bValidateToProcess = false;

                                if (l_nFnOInstrumentId == 4)
                                    l_bValidateToProcess = false;

                                break;

                        }

                        break;
                    case 40:

                        if (l_nSegmentID == 1)
                        {
                            l_bValidateToProcess = false;
                        }
                        break;

                    case 52:

                        int m_nInstrumentId = 0;

                        if (-1 == m_objSMXDataInfo.GetInstrumentID(f_strKey, ref m_nInstrumentId))
                            l_bValidateToProcess = false;

                        if (m_nInstrumentId == 4)
                            l_bValidateToProcess = false;

                        break;
                    case 56:

                        int l_nBFXInstrumentId = 0;

                        // The tag's message type picks the lookup: 1 uses the plain instrument id
                        // and 2 uses the index id. Any other type does no lookup and leaves the
                        // key accepted.
                        if (l_nMsgType == 1)
                        {
                            if (-1 == m_objBFXDataInfo.GetInstrumentID(f_strKey, ref l_nBFXInstrumentId))
                                l_bValidateToProcess = false;

                            if (l_nBFXInstrumentId == 4)
                                l_bValidateToProcess = false;
                        }
                        else if (l_nMsgType == 2)
                        {
                            if (-1 == m_objBFXDataInfo.GetIndexInstrumentID(f_strKey, ref l_nBFXInstrumentId))
                                l_bValidateToProcess = false;

                            if (l_nBFXInstrumentId == 4)
                                l_bValidateToProcess = false;
                        }

                        break;

                    case 55:

                        int l_nGBOTInstrumentId = 0;

                        if (l_nMsgType == 1)
                        {
                            if (-1 == m_objGBOTDataInfo.GetInstrumentID(f_strKey, ref l_nGBOTInstrumentId))
                                l_bValidateToProcess = false;

                            if (l_nGBOTInstrumentId == 4)
                                l_bValidateToProcess = false;
                        }
                        else if (l_nMsgType == 2)
                        {
                            if (-1 == m_objGBOTDataInfo.GetIndexInstrumentID(f_strKey, ref l_nGBOTInstrumentId))
                                l_bValidateToProcess = false;

                            if (l_nGBOTInstrumentId == 4)
                                l_bValidateToProcess = false;
                        }

                        break;
                    // Exchanges 38, 42 and 67 are refused in every segment, and exchange 40 only
                    // in segment 1.
                    case 38:
                    case 42:

                        l_bValidateToProcess = false;

                        break;

                    case 67:

                        {
                            l_bValidateToProcess = false;

                            break;
                        }
                }

                // A message type of 2 overrides every earlier result. With tag "2:…", the method
                // always returns false, even after the index lookups above succeed.
                if (l_nMsgType == 2)
                    l_bValidateToProcess = false;

                return l_bValidateToProcess;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "CheckSegmentForGetQuote()", ex.Message, 1);
                return false;
            }

        }
        /// <summary>
        /// Returns true only when a market-depth window may load this key. It takes no tag, so
        /// exchanges 55 and 56 always use the plain instrument lookup. A null or empty key, or any
        /// parse failure, yields false; failures are also logged.
        /// </summary>
        private bool CheckSegmentForMktDepth(string f_strKey)
        {
            string[] l_arrFieldsInKey;
            int l_nExchangeType;
            int l_nSegmentID;
            bool l_bValidateToProcess;
            try
            {
                if(f_strKey == null || f_strKey == "")
                    return false;
                // Because of short-circuiting, field 4 is read only when the first two fields are
                // 34 and 3. A non-numeric first field throws here and is caught.
                if(Convert.ToInt32(f_strKey.Split('|')[0]) == 34 && Convert.ToInt32(f_strKey.Split('|')[1]) == 3 &&
                    (f_strKey.Split('|')[4] == "MB" || f_strKey.Split('|')[4] == "IV"))
                    return false;
                l_arrFieldsInKey = f_strKey.Split('|');
                l_nExchangeType = Convert.ToInt32(l_arrFieldsInKey[0]);
                l_nSegmentID = Convert.ToInt32(l_arrFieldsInKey[1]);
                l_bValidateToProcess = true;
                // && binds tighter than ||, so this reads as "exchange type not in the list, or FT
                // code in m_objMBSymbolsHashTable". Either one returns false before the switch.
                if (l_nExchangeType != 3 && l_nExchangeType != 4
                    && l_nExchangeType != 24 && l_nExchangeType != 34
                    && l_nExchangeType != 2 && l_nExchangeType != 60
                    && l_nExchangeType != 7 && l_nExchangeType != 52
                    && l_nExchangeType != 10 && l_nExchangeType != 55
                    && l_nExchangeType != 56 && l_nExchangeType != 5
                    && l_nExchangeType != 8 && l_nExchangeType != 36
                    && l_nExchangeType != 59 && l_nExchangeType != 40
                    && l_nExchangeType != 66 && l_nExchangeType != 9
                    && l_nExchangeType != 46 && l_nExchangeType != 64
                    && l_nExchangeType != 68 && l_nExchangeType != 69
                    || TickerPlant_Common.CCommonFunctions.m_objMBSymbolsHashTable.Contains(Convert.ToInt32(l_arrFieldsInKey[2])))
                {
                    return false;
                }
                switch (l_nExchangeType)
                {

                    // For exchange 66 segment 1, a non-zero field 6 rejects the key. This branch
                    // needs at least seven fields.
                    case 66:
                        if (l_nSegmentID == 1 && Convert.ToInt32(l_arrFieldsInKey[6]) != 0)
                            l_bValidateToProcess = false;
                        break;

                    case 10:
                        switch (l_nSegmentID)
                        {
                            // For exchange 10, a failed lookup (-1) or an instrument id of 4
                            // rejects the key. Segments other than 1 and 2 skip the lookup and
                            // pass.
                            case 1:
                                int l_nInstrumentId = 0;

                                if (-1 == m_objDGCXDataInfo.GetInstrumentID(f_strKey, ref l_nInstrumentId))
                                    l_bValidateToProcess = false;

                                if (l_nInstrumentId == 4)
                                    l_bValidateToProcess = false;

                                break;
                            case 2:
                                int l_nFnOInstrumentId = 0;

                                if (-1 == m_objDGCXDataInfo.GetFNOInstrumentID(f_strKey, ref l_nFnOInstrumentId))
                                    l_bValidateToProcess = false;

                                if (l_nFnOInstrumentId == 4)
                                    l_bValidateToProcess = false;
                                break;

                        }

                        break;

                    case 52:

                        int m_nInstrumentId = 0;

                        if (-1 == m_objSMXDataInfo.GetInstrumentID(f_strKey, ref m_nInstrumentId))
                            l_bValidateToProcess = false;

                        if (m_nInstrumentId == 4)
                            l_bValidateToProcess = false;

                        break;
                    case 56:

                        int l_nBFXInstrumentId = 0;

                        if (-1 == m_objBFXDataInfo.GetInstrumentID(f_strKey, ref l_nBFXInstrumentId))
                            l_bValidateToProcess = false;

                        if (l_nBFXInstrumentId == 4)
                            l_bValidateToProcess = false;

                        break;
                    case 55:

                        int l_nGBOTInstrumentId = 0;

                        if (-1 == m_objGBOTDataInfo.GetInstrumentID(f_strKey, ref l_nGBOTInstrumentId))
                            l_bValidateToProcess = false;

                        if (l_nGBOTInstrumentId == 4)
                            l_bValidateToProcess = false;

                        break;
                    // Exchange 24 rejects segments 3, 4, 5 and 7. For example, "24|5|…" is refused
                    // and "24|1|…" passes. Listed exchanges with no case here are accepted.
                    case 24:
                        if (l_nSegmentID == 3 || l_nSegmentID == 4 || l_nSegmentID == 5 || l_nSegmentID == 7)
                            l_bValidateToProcess = false;
                        break;
                }
                return l_bValidateToProcess;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "CheckSegmentForMktDepth()", ex.Message, 1);
                return false;
            }
        }

        /// <summary>
        /// Passes the symbol to m_objBSEDataInfo.GetBSEEQScripCodeData, which returns its results
        /// through the two ref parameters. There is no try block, so exceptions reach the caller.
        /// </summary>
        private void GetScripCode(string f_strSymbol, ref int f_nScripCode, ref string f_strGroup)
        {
                m_objBSEDataInfo.GetBSEEQScripCodeData(f_strSymbol, ref f_nScripCode, ref f_strGroup);
        }

       // Event call of m_eventSendBCastRequestMovAvg by QM, when user process query to send broadcast requests for
        // all token of query exists in QM
        private void m_objFrmQueryModule_m_eventSendBCastRequestMovAvg(string f_strKey)
        {
            // The key is passed on unchanged. With no try block here, an exception from
            // ProcessQMCntrlBCastReqMovAvg propagates to the code that raised the event.
            this.ProcessQMCntrlBCastReqMovAvg(f_strKey);
        }

        // Event call of m_eventDeleteBCastRequestMovAvg by QM, when user process query to delete broadcast requests for
        // all token of query exists in QM
        private void m_objFrmQueryModule_m_eventDeleteBCastRequestMovAvg(string f_strKey)
        {
            this.ProcessQMDeleteBCastReqMovAvg(f_strKey);
        }

        /// <summary>
        /// Handles the query module's DEMA send request by passing its key unchanged to
        /// ProcessQMCntrlBCastReqDEMA, in the same way as the moving-average handler above.
        /// </summary>
        private void m_objFrmQueryModule_m_eventSendBCastRequestDEMA(string f_strKey)
        {
            this.ProcessQMCntrlBCastReqDEMA(f_strKey);
        }

        // Event call of m_eventDeleteBCastRequestDEMA by QM, when user process query to delete broadcast requests for
        // all token of query exists in QM
        private void m_objFrmQueryModule_m_eventDeleteBCastRequestDEMA(string f_strKey)
        {
            this.ProcessQMDeleteBCastReqDEMA(f_strKey);
        }

        // Event call of m_eventSendBCastRequestTEMA by QM, when user process query to send broadcast requests for
        // all token of query exists in QM
        private void m_objFrmQueryModule_m_eventSendBCastRequestTEMA(string f_strKey)
        {
            this.ProcessQMCntrlBCastReqTEMA(f_strKey);
        }

        // Event call of m_eventDeleteBCastRequestTEMA by QM, when user process query to delete broadcast requests for
        // all token of query exists in QM
        private void m_objFrmQueryModule_m_eventDeleteBCastRequestTEMA(string f_strKey)
        {
            this.ProcessQMDeleteBCastReqTEMA(f_strKey);
        }

        // Event call of m_eventSendBCastRequestIchimoku by QM, when user process query to send broadcast requests for
        // all token of query exists in QM
        private void m_objFrmQueryModule_m_eventSendBCastRequestIchimoku(string f_strKey)
        {
            // Only the Ichimoku send request is handled in this file. The key goes unchanged to
            // ProcessQMCntrlBCastReqIchimoku, and any exception reaches the event's raiser.
            this.ProcessQMCntrlBCastReqIchimoku(f_strKey);
        }
        #endregion


    }
    #endregion
} //End of namespace BriroDor
