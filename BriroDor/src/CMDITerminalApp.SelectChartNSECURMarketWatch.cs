/*
 * Opens chart windows inside the terminal's MDI frame. The market-watch handler first checks that
 * the application is initialised and logged in, that the worksheet window limit allows another
 * window and whether a matching chart is already open. It then builds a chart form, adds the
 * form's ProcessMessage to the shared data-pump delegate, wires its events and shows it. One of
 * those events sends NSE-CUR shortcut requests back into the other handler. That handler picks a
 * near, next or far live futures contract for a symbol, builds its touchline key, checks the
 * broadcast subscription limit, opens the chart in the calling form and sends a subscription
 * request. Both handlers record chart keys with their titles in m_objChartInfoHashTable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_NSE;
using VelviNor;
using TickerPlant_UI;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Source-file tag written to the error log for the market-watch chart handler's messages.
        /// </summary>
        public const string TERMINAL_EVENTAPP_FILENAME = "EventApp.cs";
        /// <summary>
        /// Source-file tag used when logging a failure of ProcessSelectChartInfo after a new chart
        /// form is shown.
        /// </summary>
        public const string TERMINAL_FILE_NAME_WORK_SPACE_APP = "WorkSpaceApp.cs";
        /// <summary>
        /// Upper bound on market-watch broadcast subscriptions. A new key is refused once
        /// m_nBCastSentForMarketWatch + 1 would exceed it.
        /// </summary>
        private int m_nMaxBCastLimitFoMarketwatch;
        /// <summary>
        /// Session identifier handed to every chart form this handler constructs.
        /// </summary>
        private string m_strSessionId;
        /// <summary>
        /// Backtest strategy settings: outer string key to an inner string-to-string map. Assigned
        /// to the static CFrmSelectChart.ChartBacktestParameter before each chart form is created,
        /// so all chart forms share this one reference.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> m_objArrChartBacktestStrategy;
        /// <summary>
        /// Maps a chart key to its chart title. Keys are added only when absent, so the first title
        /// recorded for a key is kept. Whether it is empty also decides if the open-window check
        /// runs before a new chart is created.
        /// </summary>
        private Hashtable m_objChartInfoHashTable = new Hashtable();
        /// <summary>
        /// Handles an NSE-CUR shortcut raised by a chart form (f_objForm must be a CFrmSelectChart
        /// or the cast throws). It resolves f_strSymbol plus the requested contract type to one
        /// live futures contract, then opens it in that same form. There is no try/catch, so parse
        /// or cast exceptions reach the code that raised the event.
        /// </summary>
        private void f_objfrmSelectChartNSECURShortcut_m_eventCallSelectChart(string f_strKey, string f_strSymbol, int f_nContractType, int f_nMessageType, System.Windows.Forms.Form f_objForm, string f_strViewType)
        {
            CFrmSelectChart l_objfrmSelectChart = (CFrmSelectChart)f_objForm;
            string l_strInstrumentType = f_strKey;
            string l_strSymbol = f_strSymbol;
            // f_strKey is pipe-delimited: field 0 is the segment id, field 1 the instrument type,
            // field 3 the instrument name, and field 2 is not read. For example "7|2|x|FUTCUR"
            // gives segment 7, type 2 and the FUTCUR branch. Fewer than four fields throws
            // IndexOutOfRangeException, and non-numeric first fields throw FormatException.
            string[] ar_l_strInstrumentType = l_strInstrumentType.Split('|');
            int l_nSegmentId = Convert.ToInt32(ar_l_strInstrumentType[0]);
            int l_nInstrumentType = Convert.ToInt32(ar_l_strInstrumentType[1]);
            string l_strInstrument = ar_l_strInstrumentType[3];
            string l_strKey = "";
            string l_strMarquee = "";
            string l_strChartTitle = "";
            int l_nContractType = f_nContractType;
            // Fixed exchange label that starts every chart title built here.
            string l_strExchangeName = "NSE-CUR";
            // Only FUTCUR and the FUTIRD/FUTIRT pair are handled; any other instrument name leaves
            // the method without doing anything.
            if (l_strInstrument == "FUTCUR")
            {
                CTickerPlantNCXFAOScripInfo l_objLorvaDexNCXFAOScripInfo = new CTickerPlantNCXFAOScripInfo();
                int l_nExpDate = 0;
                CLINKLIST l_objLinkList = new CLINKLIST();
                // Base instant to which the scrip's expiry seconds are added when formatting the
                // chart title.
                DateTime l_dtFinalDate = new DateTime(1980, 1, 1);
                ArrayList l_arrNCXData = new ArrayList();
                bool l_blnAllContract = true;
                // A failed lookup is only logged. Selection continues over whatever the link list
                // holds, and an empty list leaves l_nExpDate at 0 so no chart opens.
                if (-1 == m_objNCXDataInfo.GetContractTypeRecordsWithSymbol(l_strSymbol, l_blnAllContract, ref l_objLinkList))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormForQuickWatch()", "NCX FAO GetContractTypeRecordsWithSymbol() Failed .", (short)1);
                }
                // Near, next and far month pick index 0, 1 and 2 of the live contracts in each
                // expiry list. A contract type matching none of the three selects nothing.
                if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NearMonth))
                {
                    // Each link-list node holds a SortedList keyed by expiry value. Nodes must be
                    // read with GetFirstNode first and then GetNextNode, because the list keeps
                    // the traversal position between calls.
                    int l_nNoOfExpiryDate = l_objLinkList.GetNoOfNodes();
                    for (int i = 0; i < l_nNoOfExpiryDate; i++)
                    {
                        // This empty list is only a placeholder; the node fetched below replaces
                        // it.
                        SortedList<int, CTickerPlantNCXFAOScripInfo> l_objSortedList = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                        if (i == 0)
                        {
                            l_objSortedList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objLinkList.GetFirstNode();
                        }
                        else
                        {
                            l_objSortedList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objLinkList.GetNextNode();
                        }

                        // Expired keys are gathered first and removed afterwards. Removing inside
                        // the index loop would shift later entries down and skip the one that
                        // follows each removal.
                        ArrayList l_arrDeleteContract = new ArrayList();

                        for (int j = 0; j < l_objSortedList.Count; j++)
                        {
                            // The flag starts at 1, and only a value other than 1 marks the
                            // contract for removal. A contract whose expiry check leaves the flag
                            // untouched is therefore kept.
                            short l_nInValid = 1;
                            if (-1 == CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, l_objSortedList.Keys[j], ref l_nInValid))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormForQuickWatch()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", (short)1);
                            }
                            if (l_nInValid != 1)
                            {
                                l_arrDeleteContract.Add((int)l_objSortedList.Keys[j]);
                            }
                        }
                        foreach (int l_nDeleteContract in l_arrDeleteContract)
                        {
                            l_objSortedList.Remove(l_nDeleteContract);
                        }
                        // SortedList orders keys ascending, so index 0 is the nearest live expiry.
                        // Every node with at least one live contract overwrites the choice, so the
                        // last such node wins; for example, nodes with live keys {E1,E2} and then
                        // {F1} leave F1 selected.
                        if (l_objSortedList.Count > 0)
                        {
                            l_objLorvaDexNCXFAOScripInfo = (CTickerPlantNCXFAOScripInfo)l_objSortedList.Values[0];
                            l_nExpDate = l_objSortedList.Keys[0];
                        }
                    }
                }
                else if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NextMonth))
                {
                    // Next month takes the second-nearest live expiry in each node.
                    int l_nNoOfExpiryDate = l_objLinkList.GetNoOfNodes();
                    for (int i = 0; i < l_nNoOfExpiryDate ; i++)
                    {
                        SortedList<int, CTickerPlantNCXFAOScripInfo> l_objSortedList = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                        if (i == 0)
                        {
                            l_objSortedList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objLinkList.GetFirstNode();
                        }
                        else
                        {
                            l_objSortedList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objLinkList.GetNextNode();
                        }

                        // Collected and removed in two passes for the same index-shifting reason
                        // as in the near-month loop.
                        ArrayList l_arrDeleteContract = new ArrayList();

                        for (int j = 0; j < l_objSortedList.Count; j++)
                        {
                            short l_nInValid = 1;
                            if (-1 == CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, l_objSortedList.Keys[j], ref l_nInValid))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormForQuickWatch()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", (short)1);
                            }
                            if (l_nInValid != 1)
                            {
                                l_arrDeleteContract.Add((int)l_objSortedList.Keys[j]);
                            }
                        }
                        foreach (int l_nDeleteContract in l_arrDeleteContract)
                        {
                            l_objSortedList.Remove(l_nDeleteContract);
                        }
                        // Needs at least two live contracts. With live keys E1<E2<E3 this picks
                        // E2, and a node left with only E1 contributes nothing and keeps any
                        // earlier choice.
                        if (l_objSortedList.Count > 1)
                        {
                            l_objLorvaDexNCXFAOScripInfo = (CTickerPlantNCXFAOScripInfo)l_objSortedList.Values[1];
                            l_nExpDate = l_objSortedList.Keys[1];
                        }
                    }
                }
                else if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FarMonth))
                {
                    // Far month takes the third-nearest live expiry in each node.
                    int l_nNoOfExpiryDate = l_objLinkList.GetNoOfNodes();
                    for (int i = 0; i < l_nNoOfExpiryDate; i++)
                    {
                        SortedList<int, CTickerPlantNCXFAOScripInfo> l_objSortedList = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                        if (i == 0)
                        {
                            l_objSortedList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objLinkList.GetFirstNode();
                        }
                        else
                        {
                            l_objSortedList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objLinkList.GetNextNode();
                        }

                        ArrayList l_arrDeleteContract = new ArrayList();

                        for (int j = 0; j < l_objSortedList.Count; j++)
                        {
                            short l_nInValid = 1;
                            if (-1 == CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, l_objSortedList.Keys[j], ref l_nInValid))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormForQuickWatch()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", (short)1);
                            }
                            if (l_nInValid != 1)
                            {
                                l_arrDeleteContract.Add((int)l_objSortedList.Keys[j]);
                            }
                        }
                        foreach (int l_nDeleteContract in l_arrDeleteContract)
                        {
                            l_objSortedList.Remove(l_nDeleteContract);
                        }
                        // Needs at least three live contracts. A node with just E1<E2 live leaves
                        // the earlier choice, or none, in place.
                        if (l_objSortedList.Count > 2)
                        {
                            l_objLorvaDexNCXFAOScripInfo = (CTickerPlantNCXFAOScripInfo)l_objSortedList.Values[2];
                            l_nExpDate = l_objSortedList.Keys[2];
                        }
                    }

                }
                // l_nExpDate stays 0 when no node had enough live contracts. In that case no chart
                // opens, no request is sent and nothing is shown to the user.
                if (l_nExpDate != 0)
                {
                    byte[] l_btInstrumentName = new byte[7];
                    byte[] l_btOptionType = new byte[3];
                    // These assignments replace the freshly allocated arrays with references to
                    // the chosen scrip's own arrays, so the key and request are built from the
                    // scrip's bytes.
                    l_btInstrumentName = l_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName;
                    l_btOptionType = l_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType;
                    int l_nStrikePrice = l_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice;
                    int l_nFTCode = l_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
                    // The key takes segment and instrument type from the chosen scrip's message
                    // header, not from the values parsed out of f_strKey. A CreateKey failure is
                    // only logged, and the following steps go on with whatever l_strKey holds.
                    if (-1 == CNCXFAOTouchlineDetail.CreateKey(l_objLorvaDexNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objLorvaDexNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_nFTCode, l_btInstrumentName, l_nExpDate, l_nStrikePrice, l_btOptionType, ref l_strKey))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", (short)1);

                    }

                    // Profile request for the broadcast subscription, filled from the chosen
                    // contract's code, expiry, strike, instrument and option type.
                    tagInfoFeedNCXFAOProfileReq l_stInfoFeedNCXFAOProfileReq = new tagInfoFeedNCXFAOProfileReq();
                    l_stInfoFeedNCXFAOProfileReq.FTCode = l_nFTCode;
                    l_stInfoFeedNCXFAOProfileReq.ExpiryDate = l_nExpDate;
                    l_stInfoFeedNCXFAOProfileReq.StrikePrice = l_nStrikePrice;
                    l_stInfoFeedNCXFAOProfileReq.Instrument = new byte[7];
                    l_stInfoFeedNCXFAOProfileReq.MarketType = Convert.ToByte('N');
                    l_stInfoFeedNCXFAOProfileReq.OptionType = new byte[3];
                    // Buffer.BlockCopy throws if the source is longer than the 7-byte instrument
                    // or 3-byte option destination, so the scrip's arrays must fit those sizes.
                    Buffer.BlockCopy(l_btInstrumentName, 0, l_stInfoFeedNCXFAOProfileReq.Instrument, 0, l_btInstrumentName.Length);
                    Buffer.BlockCopy(l_btOptionType, 0, l_stInfoFeedNCXFAOProfileReq.OptionType, 0, l_btOptionType.Length);

                    // The subscription limit is checked only for keys that do not yet have a
                    // broadcast; a key that is already subscribed does not count toward the limit.
                    // When the limit is reached a warning is shown and the chart is not opened.
                    if (m_objControlBCastMonitor.IsBCastKeyExist(l_strKey) == 0)
                    {
                        // For example, with a limit of 50 and 50 already sent, 51 > 50 refuses the
                        // key; with 49 sent, 50 is allowed. The method returns before the chart
                        // opens or any table entry is made.
                        if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                        {
                            CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    // The request list holds just this one contract and is passed to the broadcast
                    // routine below.
                    l_arrNCXData.Add(l_stInfoFeedNCXFAOProfileReq);
                    // Message type 1 fills the marquee text and may overwrite l_nSegmentId through
                    // the ref. Both values must be ready before the chart is opened in the next
                    // steps.
                    ProcessChartKey(l_strKey, 1,ref l_strMarquee,ref l_nSegmentId);
                    string l_strInstrumentnNew = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                    // Title is exchange, symbol (trailing nulls stripped) and expiry date as day,
                    // upper-cased month abbreviation and four-digit year. The date comes from the
                    // scrip's m_nExpiryDate seconds after the base instant, not from the
                    // sorted-list key.
                    l_strChartTitle = l_strExchangeName + " " + l_strInstrumentnNew + " " + l_dtFinalDate.AddSeconds(l_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper();
                    // The chart opens inside the form that raised the shortcut; no new window is
                    // created here.
                    l_objfrmSelectChart.OpenChartFromQuickWatch(l_strKey, l_strMarquee, l_strChartTitle, l_nSegmentId, l_nContractType);
                    // Hashtable.Add throws ArgumentException on a duplicate key, so the Contains
                    // test keeps repeat shortcuts from failing and preserves the first title.
                    if (!(m_objChartInfoHashTable.Contains(l_strKey)))
                    {
                        m_objChartInfoHashTable.Add(l_strKey, l_strChartTitle);
                    }
                    // Registers the contract's touchline for the chart form. Failure is logged but
                    // the broadcast request is still sent.
                    if (-1 == ProcessNCXFAOTouchlineScrip(l_objfrmSelectChart, l_nFTCode, l_btInstrumentName, l_nExpDate, l_nStrikePrice, l_btOptionType, l_nContractType, l_nInstrumentType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "ProcessNCXFAOTouchlineScrip() Failed", (short)1);
                    }
                    // The list is non-empty here because one request was just added, so the
                    // broadcast request is always attempted. On failure the method logs and ends.
                    if ((l_arrNCXData.Count > 0) && (-1 == ProcessNCXFAOCntrlBCast(l_arrNCXData, 1)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNCXFAOCntrlBCast() Failed", (short)1);
                        return;
                    }
                }
            }
            else if (l_strInstrument == "FUTIRD" || l_strInstrument == "FUTIRT")
            {

                CTickerPlantNCXFAOScripInfo l_objLorvaDexNCXFAOScripInfo = new CTickerPlantNCXFAOScripInfo();
                int l_nExpDate = 0;
                CLINKLIST l_objLinkList = new CLINKLIST();
                DateTime l_dtFinalDate = new DateTime(1980, 1, 1);
                Boolean l_blnAllContract = true;
                ArrayList l_arrNCXIRDData = new ArrayList();
                // The instrument name (FUTIRD or FUTIRT) is passed to the lookup together with the
                // symbol and the all-contracts flag.
                if (-1 == m_objNCXDataInfo.GetNCXIRDContractTypeRecordsWithSymbol(l_strSymbol, l_strInstrument,l_blnAllContract, ref l_objLinkList))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormForQuickWatch()", "NCX IRD GetNCXIRDContractTypeRecordsWithSymbol() Failed .", (short)1);
                }
                // Index 0 of the live expiries in each node, and the last qualifying node wins, as
                // in the FUTCUR branch.
                if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NearMonth))
                {
                    int NoOfExpiryDate = l_objLinkList.GetNoOfNodes();
                    for (int i = 0; i < NoOfExpiryDate; i++)
                    {
                        SortedList<int, CTickerPlantNCXFAOScripInfo> l_objSortedList = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                        if (i == 0)
                        {
                            l_objSortedList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objLinkList.GetFirstNode();
                        }
                        else
                        {
                            l_objSortedList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objLinkList.GetNextNode();
                        }

                        // Expired keys are collected and removed afterwards, for the same
                        // index-shifting reason as in the FUTCUR branch.
                        ArrayList l_arrDeleteContract = new ArrayList();

                        for (int j = 0; j < l_objSortedList.Count; j++)
                        {
                            short l_nInValid = 1;
                            if (-1 == CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, l_objSortedList.Keys[j], ref l_nInValid))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormForQuickWatch()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", (short)1);
                            }
                            if (l_nInValid != 1)
                            {
                                l_arrDeleteContract.Add((int)l_objSortedList.Keys[j]);
                            }
                        }
                        foreach (int l_nDeleteContract in l_arrDeleteContract)
                        {
                            l_objSortedList.Remove(l_nDeleteContract);
                        }
                        if (l_objSortedList.Count > 0)
                        {
                            l_objLorvaDexNCXFAOScripInfo = (CTickerPlantNCXFAOScripInfo)l_objSortedList.Values[0];
                            l_nExpDate = l_objSortedList.Keys[0];
                        }
                    }
                }
                else if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NextMonth))
                {
                    // Index 1 of the live expiries; a node needs at least two live contracts to
                    // change the choice.
                    int NoOfExpiryDate = l_objLinkList.GetNoOfNodes();
                    for (int i = 0; i < NoOfExpiryDate; i++)
                    {
                        SortedList<int, CTickerPlantNCXFAOScripInfo> l_objSortedList = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                        if (i == 0)
                        {
                            l_objSortedList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objLinkList.GetFirstNode();
                        }
                        else
                        {
                            l_objSortedList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objLinkList.GetNextNode();
                        }

                        ArrayList l_arrDeleteContract = new ArrayList();

                        for (int j = 0; j < l_objSortedList.Count; j++)
                        {
                            short l_nInValid = 1;
                            if (-1 == CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, l_objSortedList.Keys[j], ref l_nInValid))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormForQuickWatch()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", (short)1);
                            }
                            if (l_nInValid != 1)
                            {
                                l_arrDeleteContract.Add((int)l_objSortedList.Keys[j]);
                            }
                        }
                        foreach (int l_nDeleteContract in l_arrDeleteContract)
                        {
                            l_objSortedList.Remove(l_nDeleteContract);
                        }
                        if (l_objSortedList.Count > 1)
                        {
                            l_objLorvaDexNCXFAOScripInfo = (CTickerPlantNCXFAOScripInfo)l_objSortedList.Values[1];
                            l_nExpDate = l_objSortedList.Keys[1];
                        }
                    }
                }
                else if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FarMonth))
                {
                    // Index 2 of the live expiries; a node needs at least three live contracts to
                    // change the choice.
                    int NoOfExpiryDate = l_objLinkList.GetNoOfNodes();
                    for (int i = 0; i < NoOfExpiryDate; i++)
                    {
                        SortedList<int, CTickerPlantNCXFAOScripInfo> l_objSortedList = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                        if (i == 0)
                        {
                            l_objSortedList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objLinkList.GetFirstNode();
                        }
                        else
                        {
                            l_objSortedList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objLinkList.GetNextNode();
                        }

                        ArrayList l_arrDeleteContract = new ArrayList();

                        for (int j = 0; j < l_objSortedList.Count; j++)
                        {
                            short l_nInValid = 1;
                            if (-1 == CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, l_objSortedList.Keys[j], ref l_nInValid))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormForQuickWatch()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", (short)1);
                            }
                            if (l_nInValid != 1)
                            {
                                l_arrDeleteContract.Add((int)l_objSortedList.Keys[j]);
                            }
                        }
                        foreach (int l_nDeleteContract in l_arrDeleteContract)
                        {
                            l_objSortedList.Remove(l_nDeleteContract);
                        }
                        if (l_objSortedList.Count > 2)
                        {
                            l_objLorvaDexNCXFAOScripInfo = (CTickerPlantNCXFAOScripInfo)l_objSortedList.Values[2];
                            l_nExpDate = l_objSortedList.Keys[2];
                        }
                    }

                }
                // With no qualifying contract nothing further happens and the user sees no
                // message.
                if (l_nExpDate != 0)
                {
                    byte[] l_btInstrumentName = new byte[7];
                    byte[] l_btOptionType = new byte[3];
                    l_btInstrumentName = l_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName;
                    l_btOptionType = l_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType;
                    int l_nStrikePrice = l_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice;
                    int l_nFTCode = l_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
                    // Segment and instrument type again come from the chosen scrip's header, and a
                    // failure here is only logged.
                    if (-1 == CNCXIRDTouchlineDetail.CreateKey(l_objLorvaDexNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objLorvaDexNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_nFTCode, l_btInstrumentName, l_nExpDate, l_nStrikePrice, l_btOptionType, ref l_strKey))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "CNCXIRDTouchlineDetail.CreateKey() Failed.", (short)1);

                    }

                    tagInfoFeedNCXIRDProfileReq l_stInfoFeedNCXIRDProfileReq = new tagInfoFeedNCXIRDProfileReq();
                    l_stInfoFeedNCXIRDProfileReq.FTCode = l_nFTCode;
                    l_stInfoFeedNCXIRDProfileReq.ExpiryDate = l_nExpDate;
                    l_stInfoFeedNCXIRDProfileReq.StrikePrice = l_nStrikePrice;
                    l_stInfoFeedNCXIRDProfileReq.Instrument = new byte[7];
                    l_stInfoFeedNCXIRDProfileReq.MarketType = Convert.ToByte('N');
                    l_stInfoFeedNCXIRDProfileReq.OptionType = new byte[3];
                    // The same size rule applies: 7 bytes for the instrument and 3 for the option
                    // type, or BlockCopy throws.
                    Buffer.BlockCopy(l_btInstrumentName, 0, l_stInfoFeedNCXIRDProfileReq.Instrument, 0, l_btInstrumentName.Length);
                    Buffer.BlockCopy(l_btOptionType, 0, l_stInfoFeedNCXIRDProfileReq.OptionType, 0, l_btOptionType.Length);

                    // The same subscription-limit rule as FUTCUR: only keys without an existing
                    // broadcast are counted, and reaching the limit stops the chart from opening.
                    if (m_objControlBCastMonitor.IsBCastKeyExist(l_strKey) == 0)
                    {
                        if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                        {
                            CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    l_arrNCXIRDData.Add(l_stInfoFeedNCXIRDProfileReq);
                    // Fills the marquee and may replace the segment id before
                    // OpenChartFromQuickWatch uses them.
                    ProcessChartKey(l_strKey, 1, ref l_strMarquee, ref l_nSegmentId);
                    string l_strInstrumentnNew = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);

                    // Title format matches the FUTCUR branch: exchange, symbol, then expiry date
                    // as upper-cased day, month and year.
                    l_strChartTitle = l_strExchangeName + " " + l_strInstrumentnNew + " " + l_dtFinalDate.AddSeconds(l_objLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper();
                    l_objfrmSelectChart.OpenChartFromQuickWatch(l_strKey, l_strMarquee, l_strChartTitle, l_nSegmentId, l_nContractType);
                    // The Contains guard keeps Hashtable.Add from throwing on a key already
                    // recorded.
                    if (!(m_objChartInfoHashTable.Contains(l_strKey)))
                    {
                        m_objChartInfoHashTable.Add(l_strKey, l_strChartTitle);
                    }
                    if (-1 == ProcessNCXFAOTouchlineScrip(l_objfrmSelectChart, l_nFTCode, l_btInstrumentName, l_nExpDate, l_nStrikePrice, l_btOptionType, l_nContractType, l_nInstrumentType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "ProcessNCXFAOTouchlineScrip() Failed", (short)1);
                    }
                    // One request is always in the list here. Failure is logged and the method
                    // ends.
                    if ((l_arrNCXIRDData.Count > 0) && (-1 == ProcessNCXIRDCntrlBCast(l_arrNCXIRDData, 1)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNCXIRDCntrlBCast() Failed", (short)1);
                        return;
                    }

                }
            }
        }
        /// <summary>
        /// This method is used to handle m_eventCallSelectChart events for market watch and quickwatch
        /// </summary>
        private void f_objfrmMarketWatch_m_eventCallSelectChart(string f_strKey, int f_nContractType, int f_nMessageType, string f_strChartTitle, string f_strViewType)
        {
            // The guards run in order and each logs and returns silently: initialisation, then
            // login, then the worksheet window limit, then a duplicate-window check.
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventCallSelectChart()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventCallSelectChart()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // CheckMaxWindowsLimitInWorkSheet returns -1 when no further window may be opened.
            // This method adds no log entry of its own in that case.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            // The window check runs only after at least one chart key has been recorded. A 0 from
            // CheckSelectChartWindowOpen for this key and view type ends the call without creating
            // a form.
            if ((m_objChartInfoHashTable.Count != 0) && (CheckSelectChartWindowOpen(f_strKey, f_strViewType) == 0))
            {
                return;
            }
            try
            {
                string l_strMessage = "";
                int l_nSegmentId = 0;
                // With an empty key, ProcessChartKey is skipped and the form is built with an
                // empty message and segment id 0.
                if (f_strKey != "")
                {
                    // Fills the marquee message and segment id from the key and message type. Both
                    // are passed to the form constructor, so a failure stops the handler before
                    // any form exists.
                    if (-1 == ProcessChartKey(f_strKey, f_nMessageType, ref l_strMessage, ref l_nSegmentId))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventCallSelectChart()", " ProcessChartKey() .", 1);
                        return;
                    }
                    // For segment 38, the static-chart marker is removed only after
                    // ProcessChartKey has seen the full key. The form, ProcessSelectChartInfo and
                    // the chart table all receive the stripped key.
                    if (l_nSegmentId == 38 && f_strKey.Contains("@@@STATICCHART"))
                    {

                        f_strKey = f_strKey.Replace("@@@STATICCHART", "");
                    }


                }
                // The chart type is read from the shared UI setting at creation time and passed to
                // the form.
                int chartType = CUIFunctions.ChartType;
                CFrmSelectChart.ChartBacktestParameter = m_objArrChartBacktestStrategy;
                // The frame's current width and height are passed so the form can size itself
                // against the MDI parent.
                CFrmSelectChart l_objfrmSelectChart = new CFrmSelectChart(m_stInfoFeedUserLogOnResponse, m_strSessionId, f_strKey, f_nContractType, l_strMessage, l_nSegmentId, f_strChartTitle, f_strViewType, this.Width, this.Height
                    , "", m_stProxyRegistryValuesStructure, chartType, false, true, "");
                m_objDelegateToPumpData l_DelMessages;
                // Data pumped through the master delegate reaches every chart form's
                // ProcessMessage, in the order the forms were created. The first form starts the
                // chain and later ones are combined onto it.
                if (null == m_objMasterDelegateToPumpData)
                {
                    m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objfrmSelectChart.ProcessMessage);
                }
                else
                {
                    l_DelMessages = new m_objDelegateToPumpData(l_objfrmSelectChart.ProcessMessage);
                    m_objMasterDelegateToPumpData += l_DelMessages;
                }

                // Setting MdiParent before Show makes the form open as a child of this frame.
                l_objfrmSelectChart.MdiParent = this;

                // Connects the form's workspace, window-menu, z-order, sizing, float and
                // broadcast-delete events to the frame's handlers. The frame can then track the
                // child and release its subscriptions.
                l_objfrmSelectChart.m_eventProcessMenuItemSaveWorkSpace += new CFrmSelectChart.m_objProcessMenuItemSaveWorkSpace(ProcessMenuItemSaveWorkSpace);
                l_objfrmSelectChart.m_eventProcessMenutItemWindow += new CFrmSelectChart.m_objProcessMenuItemWindow(m_objfrmSelectChart_m_eventProcessMenutItemWindow);
                l_objfrmSelectChart.MDIChildrenZOrderChangeEvent += new CFrmSelectChart.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
                l_objfrmSelectChart.OnUIPictureChangeEvent += new CFrmSelectChart.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
                l_objfrmSelectChart.MaximizeWindowEvent += new CFrmSelectChart.MaximizeWindow(ControlWindowSize);
                l_objfrmSelectChart.BcastDeleteRequestevent += new CFrmSelectChart.BcastDeleteRequest(m_objfrmSelectChart_BcastDeleteRequestevent);
                l_objfrmSelectChart.IndicesBcastDeleteRequestevent += new CFrmSelectChart.IndicesBcastDeleteRequest(m_objfrmSelectChart_IndicesBcastDeleteRequestevent);
                l_objfrmSelectChart.m_eventChartFormActivated += new CFrmSelectChart.ChartFormActivated(m_objfrmSelectChart_m_eventChartFormActivated);
                l_objfrmSelectChart.m_eventUnFloatWindow += new CFrmSelectChart.m_objUnFloatWindow(GeneralWindow_MDIChildrenUnFloatedEvent);
                l_objfrmSelectChart.m_eventFloatWindow += new CFrmSelectChart.m_objFloatWindow(GeneralWindow_MDIChildrenFloatedEvent);
                l_objfrmSelectChart.m_objSentAddReqForChartEvent += new CFrmSelectChart.m_objSentAddReqForChart(l_objfrmSelectChart_m_objSentAddReqForChartEvent);
                // The form asks the frame whether a contract is near-month through this event; the
                // same handler is called directly below.
                l_objfrmSelectChart.m_objEventGetContractType += new CFrmSelectChart.m_objGetContractType(IsNearMonthContract);
                l_objfrmSelectChart.m_eventLinked += new VelviNor.CFrmSelectChart.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
                l_objfrmSelectChart.m_eventUnlinked += new VelviNor.CFrmSelectChart.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
                l_objfrmSelectChart.m_eventProcessChartOnSymbolSearch += new CFrmSelectChart.m_ProcessChartOnSymbolSearch(l_objfrmSelectChart_m_eventProcessChartOnSymbolSearch);

                // Whether the continuous-data button shows depends on IsNearMonthContract's answer
                // for the resolved message. With an empty message the button keeps the visibility
                // the form gave it.
                bool blnIsnearMonthContract = false;
                if (l_strMessage != "")
                {
                    IsNearMonthContract(l_strMessage, ref blnIsnearMonthContract);
                    l_objfrmSelectChart.m_toolStripButtonContinuousData.Visible = blnIsnearMonthContract;
                }


                l_objfrmSelectChart.m_eventProcessAlerts += new VelviNor.CFrmSelectChart.m_objProcessAlerts(f_objfrmMarketWatch_m_eventProcessAlerts);

                // Shortcut and symbol-lookup events per exchange route back into the frame. The
                // NSE-CUR shortcut lands in
                // f_objfrmSelectChartNSECURShortcut_m_eventCallSelectChart, which opens contracts
                // in this same form.
                l_objfrmSelectChart.m_eventCallSelectChartShortcut += new CFrmSelectChart.m_objCallSelectChartShortcut(f_objfrmSelectChartShortcut_m_eventCallSelectChart);
                l_objfrmSelectChart.m_eventGetExpiryForShortcut += new CFrmSelectChart.m_objCallSelectExpiryChartShortcut(f_objfrmSelectExpiryChartShortcut_m_eventCallSelectChart);
                l_objfrmSelectChart.m_eventCallMCXSelectChartShortcut += new CFrmSelectChart.m_objCallMCXSelectChartShortcut(f_objfrmSelectChartMCXShortcut_m_eventCallSelectChart);
                l_objfrmSelectChart.m_eventCallNCDEXSelectChartShortcut += new CFrmSelectChart.m_objCallNCDEXSelectChartShortcut(f_objfrmSelectChartNCDEXShortcut_m_eventCallSelectChart);
                l_objfrmSelectChart.m_eventCallNSECURSelectChartShortcut += new CFrmSelectChart.m_objCallNSECURSelectChartShortcut(f_objfrmSelectChartNSECURShortcut_m_eventCallSelectChart);
                l_objfrmSelectChart.m_eventGetMCXSymbolForShortcut += new CFrmSelectChart.m_objGetMCXSymbol(f_objfrmSelectChartMCXSymbolShortcut_m_eventCallSelectChart);
                l_objfrmSelectChart.m_eventGetNSECURSymbolForShortcut += new CFrmSelectChart.m_objGetNSECURSymbol(f_objfrmSelectChartNSECURSymbolShortcut_m_eventCallSelectChart);
                l_objfrmSelectChart.m_eventGetNSEFAOFTCodeforShortcut += new CFrmSelectChart.m_objGetNSEFAOFTCode(f_objfrmSelectChartNSEFTCodeShortcut_m_eventCallSelectChart);
                l_objfrmSelectChart.m_eventGetNSEFAOSymbolInfoforShortcutChart += new CFrmSelectChart.m_objGetNSEFAOSymbol(f_objfrmSelectChartNSEFAOSymbolShortcut_m_eventCallSelectChart);
                l_objfrmSelectChart.m_eventGetNSEEQSymbolInfoforShortcutChart += new CFrmSelectChart.m_objGetNSEEQSymbol(f_objfrmSelectChartNSEEQSymbolShortcut_m_eventCallSelectChart);





                // The form is shown before ProcessSelectChartInfo runs. If that call fails, the
                // form stays open but no chart-table entry is made.
                l_objfrmSelectChart.Show();
                if (f_strKey != "")
                {
                    // Chart info is loaded only for a non-empty key and uses the caller's message
                    // type.
                    if (-1 == ProcessSelectChartInfo(l_objfrmSelectChart, f_strKey, f_nMessageType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "ReadworkSpaceXml()", " ProcessSelectChartInfo()", 1);
                        return;
                    }
                }
                // An empty key is also recorded. That makes the table non-empty, so later calls go
                // through the open-window check.
                if (!(m_objChartInfoHashTable.Contains(f_strKey)))
                {
                    m_objChartInfoHashTable.Add(f_strKey, f_strChartTitle);
                }
                // Activation comes last, after the form is shown, loaded and recorded.
                l_objfrmSelectChart.ActivateSelectChart();

            }
            catch (Exception e)
            {
                // Any exception after the guards is logged with its message and swallowed, so the
                // event source never sees it. A form that was already shown may remain open.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventCallSelectChart()", "Exception caught on Market Watch Call" + e.Message, 1);
            }
        }
    }
}
