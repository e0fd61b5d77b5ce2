/*
 * Handles three events for the main MDI window: remembering a copied market-watch row, opening or
 * feeding a custom index chart from an arbitrage watch, and resolving an expiry date for the
 * quick-watch expiry chart shortcut. The copy handler only stores a reference to the selected list
 * row in m_ListViewCopiedItem for later use. The arbitrage handler runs only after initialisation
 * and login. A linked arbitrage watch pushes its formula data into custom index charts that are
 * already open. Otherwise a new chart is created, added to the multicast live-data delegate, wired
 * to this form's handlers, shown and then filled. The expiry handler reports its result only
 * through the ref parameter: an explicit date string becomes seconds since an epoch, while NEAR,
 * NEXT and FAR pick the first, second or third unexpired contract from the segment's scrip lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_CCIL;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_NCX;
using TickerPlant_NSEL;
using TickerPlant_NCDEX;
using TickerPlant_ICEX;
using TorveZo;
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
using DalvaRix;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using NorviNor;
using SelveLor;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TordaVia;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using VelviNor;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_ECOIND;


namespace BriroDor
{
    /// <summary>
    /// Main MDI window of the terminal application
    /// </summary>
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Event triggered by copy in MW to update the copy in arbitrage watch.
        /// </summary>
        /// <param name="f_objWindow-Marketwatch instance"></param>
        private void f_objfrmMarketWatch_CopyEvent(object f_objWindow)
        {
            // Only a window whose runtime type name is exactly CfrmMarketWatch is handled; any
            // other sender is ignored and the stored copied item keeps its previous value.
            if (f_objWindow.GetType().Name == "CfrmMarketWatch")
            {
                CfrmMarketWatch lobjCfrmMarketWatch = (CfrmMarketWatch)f_objWindow;
                // The list view is cast to CListViewControl, so the cast throws if the market
                // watch exposes any other control type.
                CListViewControl l_objTempListView = (CListViewControl)lobjCfrmMarketWatch.MarketWatchListView;
                // m_nCopiedItemIndex must be a valid row index, or the ListView indexer throws.
                // The field then holds the row object itself, taken from the market watch's own
                // list, not a separate copy of its text.
                m_ListViewCopiedItem = l_objTempListView.Items[lobjCfrmMarketWatch.m_nCopiedItemIndex];
            }
        }

        /// <summary>
        /// f_objfrmArbitrageWatch_m_eventCallArbitrageCustomChart
        /// </summary>
        /// <param name="f_objCustomChartHashtable"></param>
        /// <param name="f_strkey"></param>
        /// <param name="f_strCustomFormula"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_objKeyAndContractType"></param>
        /// <param name="f_objInstrumentTypeHashtable"></param>
        /// <param name="f_objCfrmArbitrageWatch"></param>
        private void f_objfrmArbitrageWatch_m_eventCallArbitrageCustomChart(Hashtable f_objCustomChartHashtable, string f_strkey, string f_strCustomFormula, int f_nInstrumentType, Hashtable f_objKeyAndContractType, Hashtable f_objInstrumentTypeHashtable, CfrmArbitrageWatch f_objCfrmArbitrageWatch)
        {
            //If logged in only you can drop the scrip on the chart
            if (m_nAppInitialised == 0)
            {
                // Before initialisation finishes the request is dropped silently, without logging,
                // unlike the login check below.
                return;
            }
            if (m_nLoginStatus == (Int16)0)
            {
                // The failed login check is logged at level 1 and the chart is neither created nor
                // updated.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " f_objfrmArbitrageWatch_m_eventCallArbitrageCustomChart()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // A null arbitrage watch skips the linked branch entirely and always falls through to
            // opening a new chart.
            if (f_objCfrmArbitrageWatch != null)
            {
                // In linked mode existing charts are updated in place and no new chart window is
                // ever created by this call.
                if (f_objCfrmArbitrageWatch.IsLinkArbitrageWatch)
                {
                    try
                    {
                        // Each value in the linked-forms table is cast to Form to read its Name; a
                        // value that is not a Form, or any other exception, ends the whole loop
                        // silently through the empty catch.
                        IDictionaryEnumerator lobjChildWinenum = m_objhashtableLinkedFormsObj.GetEnumerator();
                        while (lobjChildWinenum.MoveNext())
                        {
                            string lstrFormKeySource = (((System.Windows.Forms.Form)lobjChildWinenum.Value).Name).ToString();
                            if ((m_objhashtableLinkedFormsObj != null) && (m_objhashtableLinkedFormsObj.Count > 0))
                            {
                                // Custom index charts are recognised by comparing the form's Name
                                // with the string CFrmCustomIndexChart.GetCustomChartString()
                                // returns; every other linked form is skipped.
                                if (lstrFormKeySource == CFrmCustomIndexChart.GetCustomChartString())
                                {
                                    CFrmCustomIndexChart lobjfrmCustomIndexChart = (CFrmCustomIndexChart)lobjChildWinenum.Value;
                                    // Hidden charts are left untouched, so only charts the user
                                    // can currently see receive the new formula data.
                                    if (lobjfrmCustomIndexChart.Visible)
                                    {
                                        // A chart whose formula is still empty gets the same
                                        // CalculateScriptData call that a freshly created chart
                                        // gets at the end of this method; a chart that already has
                                        // a formula is sent the LINK variant with the same four
                                        // arguments instead.
                                        if (lobjfrmCustomIndexChart.m_strFormula == "")
                                        {
                                            lobjfrmCustomIndexChart.CalculateScriptData(f_objCustomChartHashtable, f_strCustomFormula, f_objKeyAndContractType, f_objInstrumentTypeHashtable);
                                        }
                                        else
                                        {
                                            lobjfrmCustomIndexChart.CalculateScriptDataLINK(f_objCustomChartHashtable, f_strCustomFormula, f_objKeyAndContractType, f_objInstrumentTypeHashtable);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // The method returns here whether or not any matching visible chart was found,
                    // so a linked watch with no open chart shows nothing new.
                    return;
                }
            }

            //Max Chart Forms Restriction
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                // A result of -1 from the worksheet window limit check stops creation before any
                // chart object is built or registered.
                return;
            }

            // The chart type comes from the shared CUIFunctions.ChartType setting and is passed as
            // the constructor's last argument; despite the m_ prefix it is a local variable.
            int m_nChartType = TickerPlant_UI.CUIFunctions.ChartType;

            // The arbitrage key f_strkey is the only caller value handed to the constructor,
            // together with the logon response and proxy settings; the scrip data itself arrives
            // later through CalculateScriptData.
            CFrmCustomIndexChart lfrmCustomIndexChart = new CFrmCustomIndexChart(m_stInfoFeedUserLogOnResponse, null, f_strkey, 0, "", 0, "", "CompactChart", 0, 0, "", m_stProxyRegistryValuesStructure, false, true, "", m_nChartType);

            //If Live update thread is on while creating window, add to delegate array.
            if (m_objMasterDelegateToPumpData == null)
            {
                // When no chart or window is receiving live data yet, this chart's ProcessMessage
                // becomes the whole pump delegate.
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(lfrmCustomIndexChart.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpData lobjDelegateToPumpData = new m_objDelegateToPumpData(lfrmCustomIndexChart.ProcessMessage);
                // Otherwise the handler is appended to the multicast delegate, so invoking the
                // master delegate calls every registered ProcessMessage in turn; without this step
                // the chart would get no live updates.
                m_objMasterDelegateToPumpData = m_objMasterDelegateToPumpData + lobjDelegateToPumpData;
            }
            // The parent is set before Show so the chart opens as a child inside this MDI window
            // rather than as a separate top-level form.
            lfrmCustomIndexChart.MdiParent = this;
            //to listen the events from chart window
            lfrmCustomIndexChart.m_eventProcessMenuItemSaveWorkSpace += new CFrmCustomIndexChart.m_objProcessMenuItemSaveWorkSpace(ProcessMenuItemSaveWorkSpace);
            // The chart's menu, z-order, picture, maximise, broadcast-delete, float and link
            // events are all routed to this form's general handlers, so the chart takes part in
            // workspace saving, window menus and linking.
            lfrmCustomIndexChart.m_eventProcessMenutItemWindow += new CFrmCustomIndexChart.m_objProcessMenuItemWindow(m_objfrmSelectChart_m_eventProcessMenutItemWindow);
            lfrmCustomIndexChart.MDIChildrenZOrderChangeEvent += new CFrmCustomIndexChart.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
            lfrmCustomIndexChart.OnUIPictureChangeEvent += new CFrmCustomIndexChart.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
            lfrmCustomIndexChart.MaximizeWindowEvent += new CFrmCustomIndexChart.MaximizeWindow(ControlWindowSize);
            lfrmCustomIndexChart.BcastDeleteRequestevent += new CFrmCustomIndexChart.BcastDeleteRequest(m_objfrmPerformanceChart_BcastDeleteRequestevent);
            lfrmCustomIndexChart.IndicesBcastDeleteRequestevent += new CFrmCustomIndexChart.IndicesBcastDeleteRequest(m_objfrmPerformanceChart_IndicesBcastDeleteRequestevent);
            lfrmCustomIndexChart.m_eventFloatWindow += new CFrmCustomIndexChart.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
            lfrmCustomIndexChart.m_eventUnFloatWindow += new CFrmCustomIndexChart.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);
            lfrmCustomIndexChart.m_eventLinked += new CFrmCustomIndexChart.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
            lfrmCustomIndexChart.m_eventUnlinked += new CFrmCustomIndexChart.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);

            // IsNearMonthContract answers the chart's contract type queries, and the add-request
            // event lets the chart ask this form to send its add requests.
            lfrmCustomIndexChart.m_objEventGetContractType += new CFrmCustomIndexChart.m_objGetContractType(IsNearMonthContract);//for getting correct contract type
            lfrmCustomIndexChart.m_objSentAddReqForChartEvent += new CFrmCustomIndexChart.m_objSentAddReqForChart(l_objFrmCustomIndexChart_m_objSentAddReqForChartEvent);
            // The window is shown first and filled second, using the same hashtables and formula
            // that the linked path passes to existing charts.
            lfrmCustomIndexChart.Show();
            lfrmCustomIndexChart.CalculateScriptData(f_objCustomChartHashtable, f_strCustomFormula, f_objKeyAndContractType, f_objInstrumentTypeHashtable);
        }

        //this event is fired when selCetExpiryAndChart control from quickwatch is used 
        /// <summary>
        /// f_objfrmSelectExpiryChartShortcut_m_eventCallSelectChart
        /// </summary>
        /// <param name="l_nSegmentId"></param>
        /// <param name="l_nContractType"></param>
        /// <param name="l_nInstrumentType"></param>
        /// <param name="l_strSymbol"></param>
        /// <param name="l_strInstrumentType"></param>
        /// <param name="l_strExpiryDate"></param>
        /// <param name="l_strInstrument"></param>
        /// <param name="l_nIdentifierUnderlying"></param>
        /// <param name="l_nExpiryDate"></param>
        private void f_objfrmSelectExpiryChartShortcut_m_eventCallSelectChart(int l_nSegmentId, int l_nContractType, int l_nInstrumentType, string l_strSymbol, string l_strInstrumentType, string l_strExpiryDate, string l_strInstrument, Int32 l_nIdentifierUnderlying, ref Int32 l_nExpiryDate)
        {
            // The 1970 epoch is used only by the MCX branch; the NSE FAO branch measures from 1980
            // instead.
            DateTime ldt1970 = new DateTime(1970, 1, 1);

            // Only segment 4 and segment 2 are handled; any other segment id leaves l_nExpiryDate
            // exactly as the caller passed it.
            switch (l_nSegmentId)
            {
                case 4: //NSE FAO

                    /* Gets Expiry Date For NSEFAO */
                    TickerPlant_NSE.CTickerPlantNSEFAOScripInfo lobjScripNSEFAOSearch = new TickerPlant_NSE.CTickerPlantNSEFAOScripInfo();
                    // NSE FAO expiries are stored as seconds from the 1980 epoch, unlike MCX which
                    // counts from 1970.
                    DateTime ldt1980 = new DateTime(1980, 1, 1);
                    CLINKLIST l_objFAOList = new CLINKLIST();

                    CTickerPlantPortFolioInfo lstPortFolio = new CTickerPlantPortFolioInfo();

                    // Any text other than the three relative names is treated as an explicit date.
                    // For example, a date ten days after the 1980 epoch gives 10 × 86400 = 864000
                    // seconds.
                    if (l_strExpiryDate != "NEAR" && l_strExpiryDate != "NEXT" && l_strExpiryDate != "FAR")
                    {
                        // A null or empty string leaves the ref value unchanged and still skips
                        // the contract lookup because the break below runs either way.
                        if (l_strExpiryDate != null && l_strExpiryDate != "")
                        {
                            // Convert.ToDateTime parses with the current culture and throws on
                            // text it cannot read; the cast to int drops any fractional seconds.
                            DateTime ldtNSEExpiry = Convert.ToDateTime(l_strExpiryDate);
                            TimeSpan ltsNSEExpiry = ldtNSEExpiry.Subtract(ldt1980);
                            l_nExpiryDate = (int)ltsNSEExpiry.TotalSeconds;
                        }
                        break;
                    }

                    // The query asks for exact matches on segment 4, instrument type 2, the symbol
                    // and instrument as ASCII bytes, and the requested contract type.
                    lstPortFolio.m_objTickerPlantMsgHeader.m_nSegmentId = 4; //NSE FAO
                    lstPortFolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    lstPortFolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(l_strSymbol);
                    lstPortFolio.m_nContractType = l_nContractType;
                    lstPortFolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(l_strInstrument);
                    lstPortFolio.m_bExactStatus = true;

                    // CNSEScrip.m_nFlag is static shared state, set to 1 only for the duration of
                    // this lookup and put back to 0 right after so other NSE callers see the usual
                    // value.
                    TickerPlant_NSE.CNSEScrip.m_nFlag = 1;

                    // A failed lookup is only logged; processing goes on with whatever nodes the
                    // list holds, possibly none, in which case the ref value is not changed.
                    if (-1 == m_objNSEDataInfo.GetNSEFAOScrip(lstPortFolio, ref l_objFAOList))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "ProcessChartFormForQuickWatch()", "NSE DERIVATIVE GetNSEFAOScrip() Failed .", 1);
                    }

                    TickerPlant_NSE.CNSEScrip.m_nFlag = 0;

                    // Each node of the linked list is a SortedList keyed by expiry, so keys come
                    // out in ascending order and position 0 is the earliest contract left after
                    // filtering.
                    if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
                    {
                        for (int i = 0; i < l_objFAOList.GetNoOfNodes(); i++)
                        {
                            SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo> l_objSortList = new SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>();
                            if (i == 0)
                                l_objSortList = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)l_objFAOList.GetFirstNode();
                            else
                                l_objSortList = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)l_objFAOList.GetNextNode();
                            ArrayList l_objKeyRemoveList = new ArrayList();
                            for (int j = 0; j < l_objSortList.Count; j++)
                            {
                                Int16 lnProcessWindow = 1;
                                // CheckForExpiry starts from lnProcessWindow = 1 and compares the
                                // key with m_nTimeStamp; a -1 return is logged, but the flag is
                                // still checked afterwards.
                                if (-1 == CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, l_objSortList.Keys[j], ref lnProcessWindow))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "ProcessChartFormForQuickWatch()", "CCommonFunctions.CheckForExpiry() for NSE  Failed.", 1);
                                }
                                if (lnProcessWindow != 1)
                                {
                                    // Expired keys are gathered first and removed after the scan,
                                    // because removing inside the index loop would shift later
                                    // keys and skip some of them.
                                    l_objKeyRemoveList.Add(l_objSortList.Keys[j]);
                                }
                            }
                            foreach (Int32 l_nKeys in l_objKeyRemoveList)
                            {
                                l_objSortList.Remove(l_nKeys);
                            }

                            // NEAR takes the first remaining key. With keys 100, 200 and 300 where
                            // 100 has expired, the list becomes 200 and 300, NEAR yields 200, NEXT
                            // 300, and FAR leaves the value unchanged.
                            if (l_objSortList.Count > 0)
                            {
                                TickerPlant_NSE.CTickerPlantNSEFAOScripInfo lobjScripFAO = l_objSortList.Values[0];
                                // Every node with a surviving entry overwrites the result, so when
                                // several nodes qualify the last one walked decides the date.
                                l_nExpiryDate = l_objSortList.Keys[0];
                            }
                        }
                    }
                    else if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                    {
                        for (int i = 0; i < l_objFAOList.GetNoOfNodes(); i++)
                        {
                            SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo> l_objSortList = new SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>();
                            if (i == 0)
                                l_objSortList = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)l_objFAOList.GetFirstNode();
                            else
                                l_objSortList = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)l_objFAOList.GetNextNode();
                            ArrayList l_objKeyRemoveList = new ArrayList();
                            for (int j = 0; j < l_objSortList.Count; j++)
                            {
                                Int16 lnProcessWindow = 1;
                                if (-1 == CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, l_objSortList.Keys[j], ref lnProcessWindow))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormForQuickWatch()", "CCommonFunctions.CheckForExpiry() for NSE Failed.", 1);
                                }
                                if (lnProcessWindow != 1)
                                {
                                    l_objKeyRemoveList.Add(l_objSortList.Keys[j]);
                                }
                            }
                            foreach (Int32 l_nKeys in l_objKeyRemoveList)
                            {
                                l_objSortList.Remove(l_nKeys);
                            }

                            // A node with fewer than two surviving keys leaves the previous result
                            // in place, which may be the caller's original value.
                            if (l_objSortList.Count > 1)
                            {
                                TickerPlant_NSE.CTickerPlantNSEFAOScripInfo lobjScripFAO = l_objSortList.Values[1];

                                l_nExpiryDate = l_objSortList.Keys[1];
                            }
                        }
                    }
                    else if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                    {
                        for (int i = 0; i < l_objFAOList.GetNoOfNodes(); i++)
                        {
                            SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo> l_objSortList = new SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>();
                            if (i == 0)
                                l_objSortList = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)l_objFAOList.GetFirstNode();
                            else
                                l_objSortList = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)l_objFAOList.GetNextNode();
                            ArrayList l_objKeyRemoveList = new ArrayList();
                            for (int j = 0; j < l_objSortList.Count; j++)
                            {
                                Int16 lnProcessWindow = 1;
                                if (-1 == CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, l_objSortList.Keys[j], ref lnProcessWindow))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormForQuickWatch()", "CCommonFunctions.CheckForExpiry() for NSE Failed.", 1);
                                }
                                if (lnProcessWindow != 1)
                                {
                                    l_objKeyRemoveList.Add(l_objSortList.Keys[j]);
                                }
                            }
                            foreach (Int32 l_nKeys in l_objKeyRemoveList)
                            {
                                l_objSortList.Remove(l_nKeys);
                            }

                            // With exactly two unexpired keys this check fails, so FAR never falls
                            // back to the last available contract.
                            if (l_objSortList.Count > 2)
                            {
                                TickerPlant_NSE.CTickerPlantNSEFAOScripInfo lobjScripFAO = l_objSortList.Values[2];

                                l_nExpiryDate = l_objSortList.Keys[2];
                            }
                        }
                    }

                    break;

                case 2: //MCX FUT
                    // Only futures records are requested from MCX for this symbol and instrument.
                    bool lbFut = true;
                    TickerPlant_MCX.CTickerPlantMCXScripInfo lobjScripMCXFutOptSearch = new TickerPlant_MCX.CTickerPlantMCXScripInfo();
                    CLINKLIST l_objMCXList = new CLINKLIST();

                    // The explicit-date rule matches NSE, but seconds are counted from 1970; one
                    // day after that epoch gives 86400.
                    if (l_strExpiryDate != "NEAR" && l_strExpiryDate != "NEXT" && l_strExpiryDate != "FAR")
                    {
                        if (l_strExpiryDate != null && l_strExpiryDate != "")
                        {
                            DateTime ldtMCXExpiry = Convert.ToDateTime(l_strExpiryDate);
                            TimeSpan ltsMCXExpiry = ldtMCXExpiry.Subtract(ldt1970);
                            l_nExpiryDate = (int)ltsMCXExpiry.TotalSeconds;
                        }
                        // As in NSE, an empty or null date string leaves the ref value untouched
                        // and skips the lookup.
                        break;
                    }

                    // A -1 from the MCX lookup is logged and processing continues with whatever
                    // the list contains.
                    if (m_objMCXDataInfo.GetContractTypeRecordsWithSymbol(l_strSymbol, lbFut, l_strInstrument, ref l_objMCXList) == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetContractTypeRecordsWithSymbol()", "ProcessMarketWatchKey() Failed.", 1);
                    }
                    /* Gets Expiry Date For Near Expiry */
                    if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
                    {
                        // NEAR walks every MCX node, filters expired keys, and takes the first
                        // survivor, with later nodes overwriting earlier ones.
                        for (int i = 0; i < l_objMCXList.GetNoOfNodes(); i++)
                        {
                            SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo> l_objSortList = new SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>();
                            if (i == 0)
                                l_objSortList = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objMCXList.GetFirstNode();
                            else
                                l_objSortList = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objMCXList.GetNextNode();
                            ArrayList l_objKeyRemoveList = new ArrayList();
                            for (int j = 0; j < l_objSortList.Count; j++)
                            {
                                Int16 lnProcessWindow = 1;
                                // For MCX the expiry check also receives each scrip's delivery
                                // start date, cast to int, alongside the segment id 2, the current
                                // timestamp and the expiry key.
                                if (-1 == CCommonFunctions.CheckForExpiry(2, m_nTimeStamp, l_objSortList.Keys[j], (int)l_objSortList.Values[j].m_objScripDetail.m_nDeliveryStartDate, ref lnProcessWindow))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
                                }
                                if (lnProcessWindow != 1)
                                {
                                    // Keys whose check sets the flag to anything but 1 are
                                    // collected and removed after the scan so the indexes stay
                                    // valid during it.
                                    l_objKeyRemoveList.Add(l_objSortList.Keys[j]);
                                }
                            }
                            foreach (Int32 l_nKeys in l_objKeyRemoveList)
                            {
                                l_objSortList.Remove(l_nKeys);
                            }

                            // Position 0 of the filtered, ascending list is the nearest MCX
                            // contract still trading.
                            if (l_objSortList.Count > 0)
                            {
                                TickerPlant_MCX.CTickerPlantMCXScripInfo lobjScripMCX = l_objSortList.Values[0];
                                l_nExpiryDate = l_objSortList.Keys[0];
                            }
                        }
                    }
                    else if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                    {
                        // NEXT uses the same walk and delivery-aware filtering as NEAR, but
                        // selects position 1.
                        for (int i = 0; i < l_objMCXList.GetNoOfNodes(); i++)
                        {
                            SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo> l_objSortList = new SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>();
                            if (i == 0)
                                l_objSortList = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objMCXList.GetFirstNode();
                            else
                                l_objSortList = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objMCXList.GetNextNode();
                            ArrayList l_objKeyRemoveList = new ArrayList();
                            for (int j = 0; j < l_objSortList.Count; j++)
                            {
                                Int16 lnProcessWindow = 1;
                                if (-1 == CCommonFunctions.CheckForExpiry(2, m_nTimeStamp, l_objSortList.Keys[j], (int)l_objSortList.Values[j].m_objScripDetail.m_nDeliveryStartDate, ref lnProcessWindow))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
                                }
                                if (lnProcessWindow != 1)
                                {
                                    l_objKeyRemoveList.Add(l_objSortList.Keys[j]);
                                }
                            }
                            foreach (Int32 l_nKeys in l_objKeyRemoveList)
                            {
                                l_objSortList.Remove(l_nKeys);
                            }
                            // Fewer than two survivors in a node leaves l_nExpiryDate unchanged
                            // for that node.
                            if (l_objSortList.Count > 1)
                            {
                                TickerPlant_MCX.CTickerPlantMCXScripInfo lobjScripMCX = l_objSortList.Values[1];

                                l_nExpiryDate = l_objSortList.Keys[1];
                            }
                        }
                    }
                    else if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                    {
                        // FAR uses the same walk and delivery-aware filtering, but selects
                        // position 2.
                        for (int i = 0; i < l_objMCXList.GetNoOfNodes(); i++)
                        {
                            SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo> l_objSortList = new SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>();
                            if (i == 0)
                                l_objSortList = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objMCXList.GetFirstNode();
                            else
                                l_objSortList = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objMCXList.GetNextNode();
                            ArrayList l_objKeyRemoveList = new ArrayList();
                            for (int j = 0; j < l_objSortList.Count; j++)
                            {
                                Int16 lnProcessWindow = 1;
                                if (-1 == CCommonFunctions.CheckForExpiry(2, m_nTimeStamp, l_objSortList.Keys[j], (int)l_objSortList.Values[j].m_objScripDetail.m_nDeliveryStartDate, ref lnProcessWindow))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
                                }
                                if (lnProcessWindow != 1)
                                {
                                    l_objKeyRemoveList.Add(l_objSortList.Keys[j]);
                                }
                            }
                            foreach (Int32 l_nKeys in l_objKeyRemoveList)
                            {
                                l_objSortList.Remove(l_nKeys);
                            }

                            // At least three unexpired MCX keys are needed; otherwise the caller's
                            // value stays as it was.
                            if (l_objSortList.Count > 2)
                            {
                                TickerPlant_MCX.CTickerPlantMCXScripInfo lobjScripMCX = l_objSortList.Values[2];

                                l_nExpiryDate = l_objSortList.Keys[2];
                            }
                        }
                    }
                    // The MCX result, like the NSE one, goes back to the caller only through the
                    // ref parameter; nothing else is returned or stored.
                    break;

            }
        }
    }
}
