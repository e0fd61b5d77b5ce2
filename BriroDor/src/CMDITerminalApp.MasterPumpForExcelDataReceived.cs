/*
 * Keeps the terminal's worksheet subscription tables in step with text requests that arrive on the
 * master pump's "MyDataStream" channel. The handler strips an optional "$" suffix, gets the
 * requesting window's handle from the channel, then dispatches on the message prefix. It has add
 * and delete branches for plain, minute-data, OPRC and three FWRC request families, plus formula,
 * symbol-search, minute-key and masters-path queries. Most add branches list each window once
 * under a composed key in m_objExcelRequestCollection. Delete branches remove that window and,
 * when none remains, clear related caches and send broadcast deletes. Any exception ends the
 * message silently.
 */
namespace BriroDor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using TickerPlant_ACE;
    using TickerPlant_BSECOM;
    using TickerPlant_BURSAMALAYSIA;
    using TickerPlant_COMEX;
    using TickerPlant_Common;
    using TickerPlant_DGCX;
    using TickerPlant_MoneyMarket;
    using TickerPlant_NYMEX;
    using TickerPlant_UI;

    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Handles one received message: e.Data becomes a string, and every branch below works on
        /// that string and on the window handle found for it. The branches are tried in order by
        /// prefix, so "AddMINUTE_DATA|" and "DeleteMINUTE_DATA|" are tested before the plain "Add"
        /// and "Delete" prefixes they begin with. Moving them below would send minute-data messages
        /// into the plain branches. "OPRCAdd", the FWRC prefixes, "SearchOnSymbol", "MINUTE_DATA"
        /// and "MastersPath@@@" do not begin with "Add" or "Delete", so coming after those tests
        /// does not hide them.
        /// </summary>
        private void m_objMasterPumpForExcel_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // Every exception below, such as a format error from Convert or an index error from a
            // short message, is caught by the empty catch at the end of the method. Processing of
            // that message stops at the failing step, and table changes made before that step stay
            // in place. The order of steps inside a branch therefore decides how much state a
            // malformed message leaves behind.
            try
            {
                // Both switches have to be on; with either one off the message is dropped before
                // any parsing, handle lookup or table change.
                if (!CUIFunctions.UseTPExcelRTDUtil) 
                	return;
                if (!CUIFunctions.ExportToExcelRTD) 
                	return; 
                          
                // strReqId is filled only by the formula and FWRC branches. noOfDP stays -1 unless
                // the message carries a "$" suffix, and it is passed on only when a new
                // minute-data request is queued.
                string strReqId = "";
                int noOfDP = -1;
                
                string CheckParameter = System.Convert.ToString(e.Data);
                // The "$" suffix carries a number that becomes noOfDP. For "X$2" the request text
                // becomes "X" and noOfDP 2; text with no "$" leaves both unchanged. Only parts 0
                // and 1 are used, so anything after a second "$" is dropped. A non-numeric part 1
                // makes Convert.ToInt16 throw, which ends the message through the outer catch.
                string[] WindowDataMessage = CheckParameter.Split(new char[] { '$' });
                if (WindowDataMessage.Length > 1)
                {
                    CheckParameter = WindowDataMessage[0];
                    noOfDP = System.Convert.ToInt16(WindowDataMessage[1]);
                }
                // CheckParameter is passed by ref: the channel returns the handle of the window
                // that sent the request and may rewrite the text, so the text is read only after
                // this call. RequiredData starts as a copy of the resulting text, and each branch
                // then trims it step by step toward a system key.
                IntPtr WindowHandle = m_objMasterPumpForExcel.Channels["MyDataStream"].GetWindowHandleFromAddRequest(ref CheckParameter);
                string RequiredData = CheckParameter;

                // The request table is created on first use, so no branch below needs its own null
                // check on it. Its keys are composed request strings, and its values are lists of
                // the window handles that want that request.
                if (m_objExcelRequestCollection == null)
                {
                    m_objExcelRequestCollection = new Hashtable();
                }
                // Minute-data add. After the prefix the text holds seven pipe-separated leading
                // fields, then the instrument key, then "##" and a column text. Each window is
                // listed at most once per composed key. Every newly listed window gets its own
                // column-name message and its own queued database fetch.
                if (CheckParameter.StartsWith("AddMINUTE_DATA|"))
                {
                    // The part after "##" is the column text and the part before it is the
                    // request. Without "##" the split yields one element and index [1] throws, so
                    // the separator has to be present even when the column text is empty.
                    var strColumn = System.Convert.ToString(RequiredData.Split(new string[] { "##" }, StringSplitOptions.None)[1]).Trim();
                    RequiredData = System.Convert.ToString(RequiredData.Split(new string[] { "##" }, StringSplitOptions.None)[0]).Trim();
                    RequiredData = RequiredData.Replace("AddMINUTE_DATA|", "");
                    
					// Fields 4 and 5 of the remaining text are parsed as integers here, before any
					// table entry is added. A non-numeric value there ends the message with no
					// entry written.
					var m_nDpec = Convert.ToInt32(RequiredData.Split(new char[] { '|' })[4]);
                    var m_nRupeeSymbol = Convert.ToInt32(RequiredData.Split(new char[] { '|' })[5]);
                    string TempSymbol = "";
                    // Temp is split once from the full text, while RequiredData loses one leading
                    // field per pass. After seven passes TempSymbol holds the first seven fields
                    // and RequiredData holds everything after the seventh pipe. For example,
                    // "a|b|c|d|e|f|g|K" gives TempSymbol "|a|b|c|d|e|f|g" and RequiredData "K".
                    // Text with fewer than seven fields makes Temp[i] throw.
                    string[] Temp = RequiredData.Split(new char[] { '|' });
                    for (int i = 0; i < 7; i++)
                    {
                        TempSymbol = TempSymbol + "|" + Temp[i];
                        RequiredData = RequiredData.Substring(RequiredData.IndexOf('|') + 1, RequiredData.Length - RequiredData.IndexOf('|') - 1);
                    }
                    CheckParameter = RequiredData;                    
                    // Cuts the leading pipe that the first pass of the loop put in front, giving
                    // "a|b|c|d|e|f|g".
                    TempSymbol = TempSymbol.Substring(1, TempSymbol.Length - 1);
                    //Symbol should be extracted
                    int VarOption = 0;
                    // Converts the worksheet key into the system key. From here on, the composed
                    // key "MINUTE_DATA|" + the seven fields + "|" + system key identifies the
                    // request in the request, online-flag and column tables. The add and delete
                    // branches build it the same way, which is what lets a delete find the entries
                    // an add made.
                    RequiredData = ExctractSystemkeyFromExcelKeywhiledeletion(RequiredData, ref VarOption);
                    
                    // A non-empty column text is stored or overwritten under the composed key, so
                    // the latest request's columns replace earlier ones. An empty column text
                    // leaves any stored value as it was.
                    if (strColumn != "")
                    {
                        if (m_objDailyMinuteColumnHashTable.ContainsKey(("MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData)))
                        {
                            m_objDailyMinuteColumnHashTable[("MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData)] = strColumn;
                        }
                        else
                        {
                            m_objDailyMinuteColumnHashTable.Add(("MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData), strColumn);
                        }
                    }
                    // First request for this composed key: the window becomes its only listener
                    // and the online flag starts at 0. The column names are sent to the window,
                    // and a fetch of stored minute data is queued with the column text and noOfDP.
                    if (m_objExcelRequestCollection.Contains("MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData) == false)
                    {
                        List<IntPtr> requiredhandle = new List<IntPtr>();
                        requiredhandle.Add(WindowHandle); 
                        m_objExcelRequestCollection.Add("MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData, requiredhandle);
                        // The channel's current-window field is pointed at the requester before
                        // any work for it starts. It is one shared field that several branches
                        // overwrite, so it reflects only the most recent requester.
                        m_objMasterPumpForExcel.Channels["MyDataStream"].m_nCurrentWindowForOffLine = WindowHandle;
                        // Add-or-overwrite keeps the online flag at 0 even when an entry for this
                        // key survived from an earlier request.
                        if (!m_objIsReqOnlineHashTable.ContainsKey("MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData))
                        {
                            m_objIsReqOnlineHashTable.Add("MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData, Convert.ToInt16(0));
                        }
                        else
                        {
                            m_objIsReqOnlineHashTable["MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData] = Convert.ToInt16(0);
                        }
                        ArrayList arrSymbol = new ArrayList();
                        arrSymbol.Add(RequiredData);

            
                        // The window handle is narrowed to int for this call, which receives the
                        // composed key so the column names are tied to this request.
                        SendColumnsName("MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData, (int)WindowHandle);
        

                        // The completion field is shared: this branch sets it to ProcessCompleted,
                        // while the OPRC branches set it to OPRCProcessCompleted, so it holds
                        // whichever routine was assigned last. The callback field is passed
                        // straight to the shared worker's queue together with the request data.
                        m_objDelProcessStatus = new DelegateProcessCompleted(this.ProcessCompleted);
                        m_objThreadCallback = new ThreadCallback(this.GetDailyMinuteDataFromDataBase);
                        // The first-request call passes the column text and noOfDP after the
                        // window handle. The call for a second window below passes neither and
                        // ends at the window handle.
                        m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, TempSymbol, RequiredData, strColumn, WindowHandle, noOfDP);
                    }
                    else
                    {
                        // Key already known: a window not yet in the list is added and receives
                        // its own column-name message and its own fetch. A window that repeats its
                        // request changes nothing.
                        List<IntPtr> HandleList = (List<IntPtr>)m_objExcelRequestCollection["MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData];
                        if (!HandleList.Contains(WindowHandle))
                        {
                            HandleList.Add(WindowHandle);
                            m_objMasterPumpForExcel.Channels["MyDataStream"].m_nCurrentWindowForOffLine = WindowHandle;
                            // The list was changed in place; writing it back under the same key
                            // leaves the table pointing at that same list.
                            m_objExcelRequestCollection["MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData] = HandleList;
                            if (!m_objIsReqOnlineHashTable.ContainsKey("MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData))
                            {
                                m_objIsReqOnlineHashTable.Add("MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData, Convert.ToInt16(0));
                            }
                            else
                            {
                                m_objIsReqOnlineHashTable["MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData] = Convert.ToInt16(0);
                            }
                            ArrayList arrSymbol = new ArrayList();
                            arrSymbol.Add(RequiredData);                                          			
                            SendColumnsName("MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData, (int)WindowHandle);
                            m_objDelProcessStatus = new DelegateProcessCompleted(this.ProcessCompleted);
                            m_objThreadCallback = new ThreadCallback(this.GetDailyMinuteDataFromDataBase);
                            m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, TempSymbol, RequiredData, WindowHandle);
                        }
                    }                    
                }
                else if (CheckParameter.StartsWith("DeleteMINUTE_DATA|"))
                {
                    // Minute-data delete. The prefix is removed, and the same seven-field split as
                    // in the add branch recovers TempSymbol and the system key. The composed key
                    // therefore matches the one the add stored.
                    RequiredData = RequiredData.Replace("DeleteMINUTE_DATA|", "");
                    string TempSymbol = "";
                    string[] Temp = RequiredData.Split(new char[] { '|' });
                    for (var i = 0; i < 7; i++)
                    {
                        TempSymbol = TempSymbol + "|" + Temp[i];
                        RequiredData = RequiredData.Substring(RequiredData.IndexOf('|') + 1, RequiredData.Length - RequiredData.IndexOf('|') - 1);
                    }
                    // CheckParameter keeps the raw key after the seven fields and is used for the
                    // tick-data, expiry and broadcast steps, while RequiredData becomes the system
                    // key.
                    CheckParameter = RequiredData;
                    TempSymbol = TempSymbol.Substring(1, TempSymbol.Length - 1);
                    //Symbol should be extracted
                    int VarOption = 0;
                    RequiredData = ExctractSystemkeyFromExcelKeywhiledeletion(RequiredData, ref VarOption);
                    
                    
                    // m_objDailyMinuteHashTable maps a system key to the seven-field prefixes that
                    // use it. This window's prefix is removed together with its tick-data entry
                    // (prefix + "|" + raw key). When no prefix is left, the system key's own
                    // entry, its open-interest entry and the raw key's tick-data entry go too.
                    // This cleanup runs before, and apart from, the window check below.
                    if (m_objDailyMinuteHashTable.ContainsKey(RequiredData))
                    {
                        ArrayList symbolwithnotation = (ArrayList)m_objDailyMinuteHashTable[RequiredData];
                        if (symbolwithnotation.Contains(TempSymbol))
                        {
                            symbolwithnotation.Remove(TempSymbol);
                            if (m_objExcelTickDataCollectionHash.Contains(TempSymbol + "|" + CheckParameter))
                            {
                                m_objExcelTickDataCollectionHash.Remove(TempSymbol + "|" + CheckParameter);
                            }
                            if (symbolwithnotation.Count == 0)
                            {
                                m_objDailyMinuteHashTable.Remove(RequiredData);
                                if (m_objTickDataOpenInterestHashTable.Contains(RequiredData))
                                {
                                    m_objTickDataOpenInterestHashTable.Remove(RequiredData);
                                }
                                if (m_objExcelTickDataCollectionHash.Contains(CheckParameter))
                                {
                                    m_objExcelTickDataCollectionHash.Remove(CheckParameter);
                                }
                            }
                            else
                            {
                                m_objDailyMinuteHashTable[RequiredData] = symbolwithnotation;
                            }
                        }
                    }
                    // The window's handle leaves the composed key. The key, its online flag and
                    // its stored column text are removed only when no window remains. The expiry
                    // steps below read HandleList.Count to know whether this was the last window.
                    if (m_objExcelRequestCollection.Contains("MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData))
                    {
                        List<IntPtr> HandleList = (List<IntPtr>)m_objExcelRequestCollection["MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData];
                        if (HandleList.Contains(WindowHandle))
                        {
                            HandleList.Remove(WindowHandle);
                            m_objExcelRequestCollection["MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData] = HandleList;
                            if (HandleList.Count == 0)
                            {
                                m_objExcelRequestCollection.Remove("MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData);
                                m_objIsReqOnlineHashTable.Remove("MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData);
                                if (m_objDailyMinuteColumnHashTable.ContainsKey("MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData))
                                {
                                    m_objDailyMinuteColumnHashTable.Remove("MINUTE_DATA" + "|" + TempSymbol + "|" + RequiredData);
                                }
                            
                                                    
                            }
                            // Expired instruments are keyed by the raw key. For one of these no
                            // broadcast delete is sent. The expired entry is dropped only when no
                            // window remains and the system key has no entry in the request,
                            // minute-data or OPRC tables.
                            if (m_objExpiredScripsHashTable.ContainsKey(CheckParameter) == true)
                            {
                                if (m_objExcelRequestCollection.Contains(RequiredData) == false && m_objDailyMinuteHashTable.Contains(RequiredData) == false && m_objOPRCHashTable.Contains(RequiredData) == false && HandleList.Count == 0)
                                {
                                    m_objExpiredScripsHashTable.Remove(CheckParameter);
                                }
                            }
                            else
                            {
                                // For a live instrument, GetExpiryWithSymbol may rewrite the raw
                                // key by ref, and the result is converted to a system key again.
                                // That second conversion sets VarOption, which chooses the delete
                                // route below.
                                int ExpiryType = 0;
                                string ExpiryData = "";

                                GetExpiryWithSymbol(ref CheckParameter, ref ExpiryType, ref ExpiryData);
                                CheckParameter = ExctractSystemkeyFromExcelKeywhiledeletion(CheckParameter, ref VarOption);

                                // The expiry-date entry for the converted key is removed only when
                                // no window remains and the system key is absent from both the
                                // request table and the minute-data table.
                                if (m_objExcelRequestCollection.Contains(RequiredData) == false && m_objDailyMinuteHashTable.Contains(RequiredData) == false && HandleList.Count == 0 && m_objHashForExpiryDatesExcel.Contains(CheckParameter))
                                {
                                    m_objHashForExpiryDatesExcel.Remove(CheckParameter);
                                }
                                // The delete routines take an array of keys; here it holds only
                                // the converted key.
                                string[] StrArray = new string[1];
                                StrArray[0] = CheckParameter;
                                // VarOption 1 sends the delete straight to the server through
                                // SendBcastDeleteRequestToServer; any other value goes through
                                // ProcessBCastIndicesDeleteReq.
                                if (VarOption == 1)
                                {
                                    SendBcastDeleteRequestToServer(StrArray, 1);
                                }
                                else
                                {
                                    ProcessBCastIndicesDeleteReq(StrArray, 1);
                                }
                              
                            }
                        }
                    } 
                }
                else if (CheckParameter.StartsWith("Add"))
                {
                    // Plain add. The "Add" prefix is stripped from both copies. RequiredData is
                    // converted to the system key, which keys the request and online-flag tables,
                    // while CheckParameter keeps the worksheet text that is handed to
                    // ProcessPortfolioInfo.
                    RequiredData = RequiredData.Replace("Add", "");
                    var VarMsgcodeOption = 0;
                    RequiredData = ExctractSystemkeyFromExcelKeywhiledeletion(RequiredData, ref VarMsgcodeOption);
                    CheckParameter = CheckParameter.Replace("Add", "");
                    // First request for this system key: the window becomes its only listener and
                    // the subscription is processed at once on this thread. The minute-data and
                    // OPRC branches, by contrast, queue their work on the shared worker.
                    if (m_objExcelRequestCollection.Contains(RequiredData) == false)
                    {
                        List<IntPtr> requiredhandle = new List<IntPtr>();
                        requiredhandle.Add(WindowHandle);
                        m_objExcelRequestCollection.Add(RequiredData, requiredhandle);     
                        // The online flag is 0 while ProcessPortfolioInfo runs and is set to 1
                        // only after it returns, so an exception inside that call leaves the flag
                        // at 0.
                        if (!m_objIsReqOnlineHashTable.ContainsKey(RequiredData))
                        {
                            m_objIsReqOnlineHashTable.Add(RequiredData, Convert.ToInt16(0)); 
                        }
                        else
                        {
                            m_objIsReqOnlineHashTable[RequiredData] = Convert.ToInt16(0);
                        }               
                        ArrayList arr = new ArrayList();
                        arr.Add(CheckParameter);
                        m_objMasterPumpForExcel.Channels["MyDataStream"].m_nCurrentWindowForOffLine = WindowHandle;
                        ProcessPortfolioInfo(arr, RequiredData);
                        m_objIsReqOnlineHashTable[RequiredData] = Convert.ToInt16(1);
                    }
                    else
                    {
                        // Known key: a new window triggers the same synchronous processing with
                        // the same flag sequence, so each listening window gets its own
                        // ProcessPortfolioInfo call. A window repeating its request does nothing.
                        List<IntPtr> HandleList = (List<IntPtr>)m_objExcelRequestCollection[RequiredData];
                        if (!HandleList.Contains(WindowHandle))
                        {
                            HandleList.Add(WindowHandle);
                            m_objMasterPumpForExcel.Channels["MyDataStream"].m_nCurrentWindowForOffLine = WindowHandle;
                            m_objExcelRequestCollection[RequiredData] = HandleList;
                            if (!m_objIsReqOnlineHashTable.ContainsKey(RequiredData))
                            {
                                m_objIsReqOnlineHashTable.Add(RequiredData, Convert.ToInt16(0));
                            }
                            else
                            {
                                m_objIsReqOnlineHashTable[RequiredData] = Convert.ToInt16(0);
                            }
                            ArrayList arr = new ArrayList();
                            arr.Add(CheckParameter);
                            ProcessPortfolioInfo(arr, RequiredData);
                            m_objIsReqOnlineHashTable[RequiredData] = Convert.ToInt16(1);
                        }
                    }
                }
                else if (CheckParameter.StartsWith("Delete"))
                {
                    // Plain delete. Keys are derived as in the plain add, and nothing happens
                    // unless the key exists and lists this window.
                    RequiredData = RequiredData.Replace("Delete", "");
                    var VarMsgcodeOption = 0;
                    RequiredData = ExctractSystemkeyFromExcelKeywhiledeletion(RequiredData, ref VarMsgcodeOption);
                    CheckParameter = CheckParameter.Replace("Delete", "");
                    if (m_objExcelRequestCollection.Contains(RequiredData) == true)
                    {
                        List<IntPtr> checkhandle = (List<IntPtr>)m_objExcelRequestCollection[RequiredData];
                        if (checkhandle.Contains(WindowHandle))
                        {
                            checkhandle.Remove(WindowHandle);
                            m_objExcelRequestCollection[RequiredData] = checkhandle;
                          
                            // The key and its online flag go only with the last window. The
                            // open-interest and expiry steps below use checkhandle.Count to see
                            // whether this was the last window.
                            if (checkhandle.Count == 0)
                            {
                                m_objExcelRequestCollection.Remove(RequiredData);
                                m_objIsReqOnlineHashTable.Remove(RequiredData);
                               
                            }
                            // Keys starting with the name CSP from CInfoFeedNotations also have an
                            // entry in m_objExcelICEKeyRequestCollection. That entry is keyed by
                            // expiry type, "@@" and the system key without a trailing "\N1", "\N2"
                            // or "\N3". For system key "K\N2" and expiry type 5 the key is "5@@K";
                            // for plain "K" it is also "5@@K".
                            if (RequiredData.StartsWith(CInfoFeedNotations.CSP.ToString()))
                            {
                                string IceBcastKey = "";
                                int ExpiryType = 0;
                                string ExpiryData = "";
                                GetExpiryWithSymbol(ref CheckParameter, ref ExpiryType, ref ExpiryData);
                                IceBcastKey = RequiredData;
                                // Each of the three suffixes is three characters long, which is
                                // what Remove(Length - 3) cuts.
                                if (RequiredData.EndsWith("\\N1") || RequiredData.EndsWith("\\N2") || RequiredData.EndsWith("\\N3"))
                                    IceBcastKey = IceBcastKey.Remove(IceBcastKey.Length - 3);
                                IceBcastKey = ExpiryType + "@@" + IceBcastKey;
                                
                                if(m_objExcelICEKeyRequestCollection.ContainsKey(IceBcastKey))
                                {
                                    m_objExcelICEKeyRequestCollection.Remove(IceBcastKey);
                                }
                                                                
                            }
                          
                            // For an expired instrument, once the last window is gone, both
                            // open-interest keys for the raw key are removed. The expired entry
                            // itself goes only when the system key is also absent from the
                            // request, minute-data and OPRC tables. No broadcast delete is sent.
                            if (m_objExpiredScripsHashTable.ContainsKey(CheckParameter) == true)
                            {
                                if (checkhandle.Count == 0)
                                {
                                    if (m_objOpenInterestkey.ContainsKey(CheckParameter))
                                    {
                                        m_objOpenInterestkey.Remove(CheckParameter);
                                    }
                                    if (m_objOpenInterestTouchlinekey.ContainsKey(CheckParameter))
                                    {
                                        m_objOpenInterestTouchlinekey.Remove(CheckParameter);
                                    }
                                    if (m_objExcelRequestCollection.Contains(RequiredData) == false && m_objDailyMinuteHashTable.Contains(RequiredData) == false && m_objOPRCHashTable.Contains(RequiredData) == false)
                                    {
                                        m_objExpiredScripsHashTable.Remove(CheckParameter);
                                    }
                                }
                            }
                            else
                            {
                                // For a live instrument, the raw key is first resolved by
                                // GetExpiryWithSymbol. The open-interest keys are removed in that
                                // resolved form when no window remains. Only then is the key
                                // turned into a system key for the expiry-date and broadcast
                                // steps.
                                int ExpiryType = 0;
                                string ExpiryData = "";
                                GetExpiryWithSymbol(ref CheckParameter, ref ExpiryType, ref ExpiryData);
                              
                                if (checkhandle.Count == 0)
                                {
                                    if (m_objOpenInterestkey.ContainsKey(CheckParameter))
                                    {
                                        m_objOpenInterestkey.Remove(CheckParameter);
                                    }
                                    if (m_objOpenInterestTouchlinekey.ContainsKey(CheckParameter))
                                    {
                                        m_objOpenInterestTouchlinekey.Remove(CheckParameter);
                                    }
                                }
                              

                                // This conversion sets VarMsgcodeOption by ref, so the delete
                                // route below is decided by the resolved key, not by the earlier
                                // conversion of RequiredData.
                                CheckParameter = ExctractSystemkeyFromExcelKeywhiledeletion(CheckParameter, ref VarMsgcodeOption);
                                
                                // The expiry-date entry goes only with the last window, and only
                                // when the system key has no request or minute-data entry left.
                                if (m_objExcelRequestCollection.Contains(RequiredData) == false && m_objDailyMinuteHashTable.Contains(RequiredData) == false && checkhandle.Count == 0 && m_objHashForExpiryDatesExcel.Contains(CheckParameter))
                                {
                                    m_objHashForExpiryDatesExcel.Remove(CheckParameter);
                                }
                                string[] StrArray = new string[1];
                                StrArray[0] = CheckParameter;
                                // As in the minute-data delete, option 1 sends the one-key delete
                                // directly and any other value goes through
                                // ProcessBCastIndicesDeleteReq.
                                if (VarMsgcodeOption == 1)
                                {
                                    SendBcastDeleteRequestToServer(StrArray, 1);
                                }
                                else
                                {
                                    ProcessBCastIndicesDeleteReq(StrArray, 1);
                                }

                            }


                        }

                    }
                }
				else if (CheckParameter.StartsWith(CExcelKeyWords.STR_FORMULA_KEY))
				{
					// ADD the formula case
					CheckParameter = CheckParameter.Replace(CExcelKeyWords.STR_FORMULA_KEY, "");
					// After the keyword the text is "<id>#<formula>". Without a "#", index [1]
					// throws and the message ends quietly; anything after a second "#" is dropped.
					strReqId = CheckParameter.Split('#')[0];
					var fm = CheckParameter.Split('#')[1];
					
					// Formulas for an id in the expired-instrument table are neither stored nor
					// processed.
					if (m_objExpiredScripsHashTable.ContainsKey(strReqId))
						return;
					
					// The formula is processed for this one window whether or not the id was
					// already known, and the window is not stored in any table here. The
					// collection only keeps each distinct formula text once per id.
					var irpList = new List<IntPtr>();
					irpList.Add(WindowHandle);
					if (!m_objExcelFormulaCollection.Contains(strReqId))
					{
						var alFormula = new ArrayList();
						alFormula.Add(fm);
						m_objExcelFormulaCollection.Add(strReqId, alFormula);
						ProcessFormulaRequests(fm, strReqId, irpList);
					}
					else
					{
						var altt = (ArrayList)m_objExcelFormulaCollection[strReqId];
						if (!altt.Contains(fm)){
							altt.Add(fm);
							m_objExcelFormulaCollection[strReqId] = altt;
						}
						ProcessFormulaRequests(fm, strReqId, irpList);
					}
								
				}
                else if (CheckParameter.StartsWith("OPRCAdd"))
                { 
                    // OPRC add. The literal "OPRCAddOPRC|" is removed. If the rest contains "TRUE"
                    // or "FALSE" anywhere, ten leading fields form TempSymbol; otherwise eight do.
                    // The text after them becomes the key. For "a|b|c|d|e|f|g|h|K" without either
                    // word, TempSymbol is "a|b|c|d|e|f|g|h" and the key part is "K".
                    RequiredData = RequiredData.Replace("OPRCAddOPRC|", "");
                    string TempSymbol = "";
                    // Temp is split from the full text before the loop, as in the minute-data
                    // branches, so Temp[i] indexes fields of the original text while RequiredData
                    // shrinks.
                    string[] Temp = RequiredData.Split(new char[] { '|' });
                    if (RequiredData.Contains("TRUE") || RequiredData.Contains("FALSE"))
                    {
                    for (int i = 0; i < 10; i++)
                    {
                        TempSymbol = TempSymbol + "|" + Temp[i];
                        RequiredData = RequiredData.Substring(RequiredData.IndexOf('|') + 1, RequiredData.Length - RequiredData.IndexOf('|') - 1);
                    }
                    }
                    else
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            TempSymbol = TempSymbol + "|" + Temp[i];
                            RequiredData = RequiredData.Substring(RequiredData.IndexOf('|') + 1, RequiredData.Length - RequiredData.IndexOf('|') - 1);
                        }
                    }
                    CheckParameter = RequiredData;
                    TempSymbol = TempSymbol.Substring(1, TempSymbol.Length - 1);
                    //Symbol should be extracted
                    int VarOption = 0;
                    RequiredData = ExctractSystemkeyFromExcelKeywhiledeletion(RequiredData, ref VarOption);

                    // The composed key "OPRC|" + leading fields + "|" + system key lists windows.
                    // A new key or a new window queues GetOPRCDataFromDataBase for that window; a
                    // window repeating its request does nothing.
                    if (m_objExcelRequestCollection.Contains("OPRC" + "|" + TempSymbol + "|" + RequiredData) == false)
                    {
                        List<IntPtr> requiredhandle = new List<IntPtr>();
                        requiredhandle.Add(WindowHandle);
                        m_objExcelRequestCollection.Add("OPRC" + "|" + TempSymbol + "|" + RequiredData, requiredhandle);
                        m_objMasterPumpForExcel.Channels["MyDataStream"].m_nCurrentWindowForOffLine = WindowHandle;
                        if (!m_objIsReqOnlineHashTable.ContainsKey("OPRC" + "|" + TempSymbol + "|" + RequiredData))
                        {
                            m_objIsReqOnlineHashTable.Add("OPRC" + "|" + TempSymbol + "|" + RequiredData, Convert.ToInt16(0));
                        }
                        else
                        {
                            m_objIsReqOnlineHashTable["OPRC" + "|" + TempSymbol + "|" + RequiredData] = Convert.ToInt16(0);
                        }
                        ArrayList arrSymbol = new ArrayList();
                        arrSymbol.Add(RequiredData);
                        // The completion field, shared with the minute-data branch, is reset to
                        // OPRCProcessCompleted each time before queuing. The queued call passes
                        // the leading fields, the system key and the window handle.
                        m_objDelProcessStatus = new DelegateProcessCompleted(this.OPRCProcessCompleted);
                        m_objThreadCallback = new ThreadCallback(this.GetOPRCDataFromDataBase);
                        m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, TempSymbol, RequiredData, WindowHandle);
                    }
                    else
                    {
                        List<IntPtr> HandleList = (List<IntPtr>)m_objExcelRequestCollection["OPRC" + "|" + TempSymbol + "|" + RequiredData];
                        if (!HandleList.Contains(WindowHandle))
                        {
                            HandleList.Add(WindowHandle);
                            m_objMasterPumpForExcel.Channels["MyDataStream"].m_nCurrentWindowForOffLine = WindowHandle;
                            m_objExcelRequestCollection["OPRC" + "|" + TempSymbol + "|" + RequiredData] = HandleList;
                            if (!m_objIsReqOnlineHashTable.ContainsKey("OPRC" + "|" + TempSymbol + "|" + RequiredData))
                            {
                                m_objIsReqOnlineHashTable.Add("OPRC" + "|" + TempSymbol + "|" + RequiredData, Convert.ToInt16(0));
                            }
                            else
                            {
                                m_objIsReqOnlineHashTable["OPRC" + "|" + TempSymbol + "|" + RequiredData] = Convert.ToInt16(0);
                            }
                            ArrayList arrSymbol = new ArrayList();
                            arrSymbol.Add(RequiredData);
                            m_objDelProcessStatus = new DelegateProcessCompleted(this.OPRCProcessCompleted);
                            m_objThreadCallback = new ThreadCallback(this.GetOPRCDataFromDataBase);
                            m_objSingleTonThread.AddTaskToThreadProcess(m_objThreadCallback, this, TempSymbol, RequiredData, WindowHandle);
                        }
                    }

                }
                else if (CheckParameter.StartsWith("OPRCDelete"))
                {
                    // OPRC delete. The same ten-or-eight field split recovers TempSymbol and the
                    // system key. exchange_EQ comes from GetOPRCEQKey on the raw key and the
                    // leading fields, and it keys a second table that lists the system keys tied
                    // to it.
                    RequiredData = RequiredData.Replace("OPRCDeleteOPRC|", "");
                    string TempSymbol = "";
                    string[] Temp = RequiredData.Split(new char[] { '|' });
                    if (RequiredData.Contains("TRUE") || RequiredData.Contains("FALSE"))
                    {
                    for (int i = 0; i < 10; i++)
                    {
                        TempSymbol = TempSymbol + "|" + Temp[i];
                        RequiredData = RequiredData.Substring(RequiredData.IndexOf('|') + 1, RequiredData.Length - RequiredData.IndexOf('|') - 1);
                    }
                    }
                    else
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            TempSymbol = TempSymbol + "|" + Temp[i];
                            RequiredData = RequiredData.Substring(RequiredData.IndexOf('|') + 1, RequiredData.Length - RequiredData.IndexOf('|') - 1);
                        }
                    }
                    CheckParameter = RequiredData;
                    TempSymbol = TempSymbol.Substring(1, TempSymbol.Length - 1);
                    //Symbol should be extracted
                    int VarOption = 0;
					string exchange_EQ = "";                    
                    RequiredData = ExctractSystemkeyFromExcelKeywhiledeletion(RequiredData, ref VarOption);
					exchange_EQ = GetOPRCEQKey(CheckParameter, TempSymbol);
                    // m_objOPRCHashTable maps a system key to its leading-field strings. Removing
                    // the last one drops the system key's entry and takes the system key out of
                    // the exchange_EQ list, dropping that list when it empties. It also removes
                    // the raw key's tick-data entry. As in the minute-data delete, this runs
                    // before the window check.
                    if (m_objOPRCHashTable.ContainsKey(RequiredData))
                    {
                        ArrayList symbolwithnotation = (ArrayList)m_objOPRCHashTable[RequiredData];
                        if (symbolwithnotation.Contains(TempSymbol))
                        {
                            symbolwithnotation.Remove(TempSymbol);
                            // The per-symbol OPRC entry is keyed by the leading fields, "|" and
                            // the raw key, and goes as soon as this prefix leaves the list.
                            if (m_objExcelOPRCCollectionHash.Contains(TempSymbol + "|" + CheckParameter))
                            {
                                m_objExcelOPRCCollectionHash.Remove(TempSymbol + "|" + CheckParameter);
                            }
                            if (symbolwithnotation.Count == 0)
                            {
                                m_objOPRCHashTable.Remove(RequiredData);
								if (m_objOPRCEQHashTable.ContainsKey(exchange_EQ))
                                {
                                    ArrayList symbolList = (ArrayList)m_objOPRCEQHashTable[exchange_EQ];
                                    if(symbolList.Contains(RequiredData))
                                    {
                                        symbolList.Remove(RequiredData);
                                    }
                                    if (symbolList.Count == 0)
                                    {
                                        m_objOPRCEQHashTable.Remove(exchange_EQ);
                                    }
                                    else
                                    {
                                        m_objOPRCEQHashTable[exchange_EQ] = symbolList;
                                    }

                                }
                                	
                                if (m_objExcelTickDataCollectionHash.Contains(CheckParameter))
                                {
                                    m_objExcelTickDataCollectionHash.Remove(CheckParameter);
                                }
                            }
                            else
                            {
                                m_objOPRCHashTable[RequiredData] = symbolwithnotation;
                            }
                        }
                    }
                    // Window removal. With the last window, the composed key, its online flag and
                    // the m_objExcelOPRCCollectionHash entry keyed "OPRC|" + fields + "|" + raw
                    // key are removed.
                    if (m_objExcelRequestCollection.Contains("OPRC" + "|" + TempSymbol + "|" + RequiredData))
                    {
                        List<IntPtr> HandleList = (List<IntPtr>)m_objExcelRequestCollection["OPRC" + "|" + TempSymbol + "|" + RequiredData];
                        if (HandleList.Contains(WindowHandle))
                        {
                            HandleList.Remove(WindowHandle);
                            m_objExcelRequestCollection["OPRC" + "|" + TempSymbol + "|" + RequiredData] = HandleList;
                            if (HandleList.Count == 0)
                            {
                                m_objExcelRequestCollection.Remove("OPRC" + "|" + TempSymbol + "|" + RequiredData);
                                m_objIsReqOnlineHashTable.Remove("OPRC" + "|" + TempSymbol + "|" + RequiredData);
                                if (m_objExcelOPRCCollectionHash.ContainsKey("OPRC" + "|" + TempSymbol + "|" + CheckParameter))
                                {
                                    m_objExcelOPRCCollectionHash.Remove("OPRC" + "|" + TempSymbol + "|" + CheckParameter);
                                }
                            }
                            // Expired instruments get no broadcast delete; their entry is released
                            // under the same conditions as in the minute-data delete.
                            if (m_objExpiredScripsHashTable.ContainsKey(CheckParameter) == true)
                            {
                                if (m_objExcelRequestCollection.Contains(RequiredData) == false && m_objDailyMinuteHashTable.Contains(RequiredData) == false && m_objOPRCHashTable.Contains(RequiredData) == false && HandleList.Count == 0)
                                {
                                    m_objExpiredScripsHashTable.Remove(CheckParameter);
                                }
                            }
                            else
                            {
                                // A live instrument gets two deletes. The converted instrument key
                                // always goes through SendBcastDeleteRequestToServer, and
                                // exchange_EQ goes by the route that field 7 of TempSymbol
                                // selects.
                                int ExpiryType = 0;
                                string ExpiryData = "";

                                GetExpiryWithSymbol(ref CheckParameter, ref ExpiryType, ref ExpiryData);
                                CheckParameter = ExctractSystemkeyFromExcelKeywhiledeletion(CheckParameter, ref VarOption);
                                string[] StrArray = new string[1];
                                StrArray[0] = CheckParameter;
                                SendBcastDeleteRequestToServer(StrArray, 1);
                                StrArray = new string[1];
                                StrArray[0] = exchange_EQ;
                                // Field 7 is the eighth value of TempSymbol. A value of 1 sends
                                // the exchange_EQ delete to the server, and any other number uses
                                // ProcessBCastIndicesDeleteReq; for "a|b|c|d|e|f|g|1" the value is
                                // 1. A non-numeric value throws after the instrument delete has
                                // already been sent.
                                string st = TempSymbol.Split('|')[7];
                                int UseFirstOption = Convert.ToInt32(st);
                                if (UseFirstOption == 1)
                                {
                                    SendBcastDeleteRequestToServer(StrArray, 1);
                                }
                                else
                                {
                                    ProcessBCastIndicesDeleteReq(StrArray, 1);
                                }
                               

                            }
                        }
                    }
                }
                else if (CheckParameter.StartsWith("FWRC1Add"))
                {
                    // FWRC1 add. After the prefix the text needs at least four pipe fields: field
                    // 0 is ignored, field 1 is the currency id, field 2 the rate type and field 3
                    // an integer option. "|USDINR|Month End Rates|0" gives the request key
                    // "FWRC1#USDINR#Month End Rates#0". Shorter text is ignored without error, and
                    // a non-numeric field 3 throws.
                    CheckParameter = CheckParameter.Replace("FWRC1Add", "");

                    if (CheckParameter.Split(new char[] { '|' }).Length >= 4)
                    {
                        int nSymbolType = 0;
                        int ExcelOption = 0;
                        string strRequiredData = "";
                        strReqId = CheckParameter.Split(new char[] { '|' })[1];
                        strRequiredData = CheckParameter.Split(new char[] { '|' })[2];
                        ExcelOption = Convert.ToInt32(CheckParameter.Split(new char[] { '|' })[3]);
                        // The same dsFWRC variable is passed by ref to each database load below,
                        // and each result is checked for null before the cache is filled from it.
                        DataSet dsFWRC = new DataSet();
                        // Requests that differ only in the option value are separate keys; each
                        // lists its own windows and sends the cached table to its own first
                        // window.
                        if (m_objExcelRequestCollection.Contains("FWRC1#" + strReqId + "#" + strRequiredData + "#" + ExcelOption) == false)
                        {
                            List<IntPtr> requiredhandle = new List<IntPtr>();
                            requiredhandle.Add(WindowHandle);
                            m_objExcelRequestCollection.Add("FWRC1#" + strReqId + "#" + strRequiredData + "#" + ExcelOption, requiredhandle);
                            m_objMasterPumpForExcel.Channels["MyDataStream"].m_nCurrentWindowForOffLine = WindowHandle;

                            // EURINR, GBPINR and JPYINR keep month-end rates in a separate table
                            // cached under the id plus "ME". When that table is missing it is read
                            // and filled, and the first broadcast key stored for the ME id is sent
                            // once through ProcessPortfolioInfo.
                            // m_objFWRCSpotBCastKeysHasSentHashTable records the sent key, so
                            // later requests skip the send and the delete branches can find it.
                            if (strReqId == "EURINR" || strReqId == "GBPINR" || strReqId == "JPYINR")
                            {
                                if (strRequiredData == "Month End Rates")
                                {
                                    string tempSymbol = strReqId + "ME";
                                    if (m_objFWRCDataTableHashTable.ContainsKey(tempSymbol) == false)
                                    {
                                        GetExcelDataFWRCFromDataBase(strReqId, ref dsFWRC, strRequiredData);

                                        if (dsFWRC != null)
                                        {
                                            FillFWRCDataTableFromDataBase(strReqId, strRequiredData, dsFWRC, requiredhandle);
                                            if (m_objFWRCBCastKeysHashTable.ContainsKey(tempSymbol))
                                            {
                                                ArrayList bcastkey = new ArrayList();
                                                bcastkey = (ArrayList)m_objFWRCBCastKeysHashTable[tempSymbol];
                                                if (!m_objFWRCSpotBCastKeysHasSentHashTable.ContainsKey(tempSymbol))
                                                {
                                                    ArrayList SendArray = new ArrayList();
                                                    // Only element 0 of the stored broadcast-key list is
                                                    // sent here, as a one-element list.
                                                    SendArray.Add(bcastkey[0]);
                                                    m_objFWRCSpotBCastKeysHasSentHashTable.Add(tempSymbol, SendArray);
                                                    ProcessPortfolioInfo(SendArray, CheckParameter);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The table under the plain id is loaded whenever it is missing,
                            // whatever the pair and rate type. Its first broadcast key gets the
                            // same send-once handling.
                            if (m_objFWRCDataTableHashTable.ContainsKey(strReqId) == false)
                            {
                                GetExcelDataFWRCFromDataBase(strReqId, ref dsFWRC, strRequiredData);

                                if (dsFWRC != null)
                                {
                                    FillFWRCDataTableFromDataBase(strReqId, strRequiredData, dsFWRC, requiredhandle);
                                    if (m_objFWRCBCastKeysHashTable.ContainsKey(strReqId))
                                    {
                                        ArrayList bcastkey = new ArrayList();
                                        bcastkey = (ArrayList)m_objFWRCBCastKeysHashTable[strReqId];

                                        if (!m_objFWRCSpotBCastKeysHasSentHashTable.ContainsKey(strReqId))
                                        {
                                            ArrayList SendArray = new ArrayList();
                                            SendArray.Add(bcastkey[0]);
                                            m_objFWRCSpotBCastKeysHasSentHashTable.Add(strReqId, SendArray);
                                            ProcessPortfolioInfo(SendArray, CheckParameter);

                                        }
                                    }
                                }
                            }

                            // Chooses the cached table to show. USDINR takes the main table for
                            // month-end rates and its month-wise table otherwise. The three ME
                            // pairs take the ME table for month-end rates and the main table
                            // otherwise. Any other id takes the main table. A missing cache entry
                            // leaves the new empty DataTable in place.
                            DataTable dt = new DataTable();
                            if ("USDINR" == strReqId)
                            {
                                if (strRequiredData == "Month End Rates")
                                {
                                    if (m_objFWRCDataTableHashTable.ContainsKey(strReqId))
                                    {
                                        dt = (DataTable)m_objFWRCDataTableHashTable[strReqId];
                                    }

                                }
                                else
                                {
                                    if (m_objFWRCUSDINRMonthWiseDataTableHashTable.ContainsKey(strReqId))
                                    {
                                        dt = (DataTable)m_objFWRCUSDINRMonthWiseDataTableHashTable[strReqId];
                                    }
                                }
                            }
                            else
                            {
                                if ("EURINR" == strReqId || "GBPINR" == strReqId || "JPYINR" == strReqId)
                                {
                                    if (strRequiredData == "Month End Rates")
                                    {
                                        string tempSymbol = strReqId + "ME";
                                        if (m_objFWRCDataTableHashTable.ContainsKey(tempSymbol))
                                        {
                                            dt = (DataTable)m_objFWRCDataTableHashTable[tempSymbol];
                                        }

                                    }
                                    else
                                    {
                                        if (m_objFWRCDataTableHashTable.ContainsKey(strReqId))
                                        {
                                            dt = (DataTable)m_objFWRCDataTableHashTable[strReqId];
                                        }
                                    }
                                }
                                else
                                {
                                    if (m_objFWRCDataTableHashTable.ContainsKey(strReqId))
                                    {
                                        dt = (DataTable)m_objFWRCDataTableHashTable[strReqId];
                                    }
                                }

                            }


                            // The static contents go to the new key's handle list, which holds
                            // only this window. The online flag is then set to 1 under the bare id
                            // rather than under the composed request key.
                            SetDataTableStaticContentsToExcel(strReqId, strRequiredData, dt, requiredhandle, 0, ExcelOption);

                            m_objIsReqOnlineHashTable[strReqId] = Convert.ToInt16(1);




                        }
                        else
                        {
                            // Known key: a new window joins the stored list, but the table is sent
                            // with a separate one-window list, so windows already served are not
                            // written again. Nothing is reloaded and the online flag is not
                            // touched.
                            List<IntPtr> checkhandle = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + strReqId + "#" + strRequiredData + "#" + ExcelOption];
                            if (!checkhandle.Contains(WindowHandle))
                            {
                                List<IntPtr> requiredhandle = new List<IntPtr>();
                                requiredhandle.Add(WindowHandle);
                                checkhandle.Add(WindowHandle);
                                m_objMasterPumpForExcel.Channels["MyDataStream"].m_nCurrentWindowForOffLine = WindowHandle;
                                m_objExcelRequestCollection["FWRC1#" + strReqId + "#" + strRequiredData + "#" + ExcelOption] = checkhandle;

                                // Same table choice as for a new key; a cache entry that has since
                                // been removed gives an empty table.
                                DataTable dt = new DataTable();
                                if ("USDINR" == strReqId)
                                {
                                    if (strRequiredData == "Month End Rates")
                                    {
                                        if (m_objFWRCDataTableHashTable.ContainsKey(strReqId))
                                        {
                                            dt = (DataTable)m_objFWRCDataTableHashTable[strReqId];
                                        }

                                    }
                                    else
                                    {
                                        if (m_objFWRCUSDINRMonthWiseDataTableHashTable.ContainsKey(strReqId))
                                        {
                                            dt = (DataTable)m_objFWRCUSDINRMonthWiseDataTableHashTable[strReqId];
                                        }
                                    }
                                }
                                else
                                {
                                    if ("EURINR" == strReqId || "GBPINR" == strReqId || "JPYINR" == strReqId)
                                    {
                                        if (strRequiredData == "Month End Rates")
                                        {
                                            string tempSymbol = strReqId + "ME";
                                            if (m_objFWRCDataTableHashTable.ContainsKey(tempSymbol))
                                            {
                                                dt = (DataTable)m_objFWRCDataTableHashTable[tempSymbol];
                                            }

                                        }
                                        else
                                        {
                                            if (m_objFWRCDataTableHashTable.ContainsKey(strReqId))
                                            {
                                                dt = (DataTable)m_objFWRCDataTableHashTable[strReqId];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (m_objFWRCDataTableHashTable.ContainsKey(strReqId))
                                        {
                                            dt = (DataTable)m_objFWRCDataTableHashTable[strReqId];
                                        }
                                    }

                                }


                                SetDataTableStaticContentsToExcel(strReqId, strRequiredData, dt, requiredhandle, 0, ExcelOption);




                            }
                        }
                    }
                }
                else if (CheckParameter.StartsWith("FWRC2Add"))
                {
                    // FWRC2 (broken-date) add. Field 1 is the id, field 2 a date and field 3 the
                    // rate type, kept in strBrokenDate. The request key is "FWRC2#" + id + "#" +
                    // date + "#" + rate type. The per-pair caches are keyed id + "#" + rate type,
                    // for example "EURINR#Month Wise Rates".
                    CheckParameter = CheckParameter.Replace("FWRC2Add", "");
                    string strBrokenDate = "";
                    if (CheckParameter.Split(new char[] { '|' }).Length >= 4)
                    {
                        int nSymbolType = 0;
                        int ExcelOption = 0;
                        string strRequiredData = "";
                        strReqId = CheckParameter.Split(new char[] { '|' })[1];

                        strRequiredData = CheckParameter.Split(new char[] { '|' })[2];
                        strBrokenDate = CheckParameter.Split(new char[] { '|' })[3];

                        ArrayList alBrokenDate = new ArrayList();
                        DataTable dtBrokenDate = new DataTable();
                        DataSet dsFWRC = new DataSet();
                        // Requests for the same date under different rate types are separate keys
                        // with separate calculated tables.
                        if (m_objExcelRequestCollection.Contains("FWRC2#" + strReqId + "#" + strRequiredData + "#" + strBrokenDate) == false)
                        {

                            List<IntPtr> requiredhandle = new List<IntPtr>();
                            requiredhandle.Add(WindowHandle);
                            m_objExcelRequestCollection.Add("FWRC2#" + strReqId + "#" + strRequiredData + "#" + strBrokenDate, requiredhandle);
                            m_objMasterPumpForExcel.Channels["MyDataStream"].m_nCurrentWindowForOffLine = WindowHandle;

                            // m_objFWRCBrokenDatesHashTable lists the dates asked for under
                            // id#type. m_objFWRCCalculatedDataTableHashTable holds a matching
                            // table with one row per date, whose other seven values start as empty
                            // strings. A date already in the list adds neither a list entry nor a
                            // row.
                            if (m_objFWRCBrokenDatesHashTable.ContainsKey(strReqId + "#" + strBrokenDate))
                            {
                                alBrokenDate = (ArrayList)m_objFWRCBrokenDatesHashTable[strReqId + "#" + strBrokenDate];
                                if (!alBrokenDate.Contains(strRequiredData))
                                {
                                    alBrokenDate.Add(strRequiredData);
                                    m_objFWRCBrokenDatesHashTable[strReqId + "#" + strBrokenDate] = alBrokenDate;
                                    if (m_objFWRCCalculatedDataTableHashTable.ContainsKey(strReqId + "#" + strBrokenDate))
                                    {
                                        dtBrokenDate = (DataTable)m_objFWRCCalculatedDataTableHashTable[strReqId + "#" + strBrokenDate];
                                        dtBrokenDate.Rows.Add(strRequiredData, "", "", "", "", "", "", "");
                                        m_objFWRCCalculatedDataTableHashTable[strReqId + "#" + strBrokenDate] = dtBrokenDate;
                                    }

                                }
                            }
                            else
                            {
                                // First date for this id#type: a new list and a table from
                                // GetBrokenDateDataTable are created. The row is added and the
                                // table stored only when no calculated table exists yet for the
                                // key.
                                alBrokenDate.Add(strRequiredData);
                                dtBrokenDate = GetBrokenDateDataTable();
                                m_objFWRCBrokenDatesHashTable.Add(strReqId + "#" + strBrokenDate, alBrokenDate);
                                if (!m_objFWRCCalculatedDataTableHashTable.ContainsKey(strReqId + "#" + strBrokenDate))
                                {
                                    dtBrokenDate.Rows.Add(strRequiredData, "", "", "", "", "", "", "");
                                    m_objFWRCCalculatedDataTableHashTable.Add(strReqId + "#" + strBrokenDate, dtBrokenDate);

                                }
                            }
                            // The pair tables are loaded as in FWRC1, but the rate type passed is
                            // strBrokenDate, because field 3 holds it here.
                            if (strReqId == "EURINR" || strReqId == "GBPINR" || strReqId == "JPYINR")
                            {
                                if (strBrokenDate == "Month End Rates")
                                {
                                    string tempSymbol = strReqId + "ME";
                                    if (m_objFWRCDataTableHashTable.ContainsKey(tempSymbol) == false)
                                    {
                                        GetExcelDataFWRCFromDataBase(strReqId, ref dsFWRC, strBrokenDate);

                                        if (dsFWRC != null)
                                        {
                                            FillFWRCDataTableFromDataBase(strReqId, strBrokenDate, dsFWRC, requiredhandle);
                                            if (m_objFWRCBCastKeysHashTable.ContainsKey(tempSymbol))
                                            {
                                                ArrayList bcastkey = new ArrayList();
                                                bcastkey = (ArrayList)m_objFWRCBCastKeysHashTable[tempSymbol];
                                                if (!m_objFWRCSpotBCastKeysHasSentHashTable.ContainsKey(tempSymbol))
                                                {
                                                    ArrayList SendArray = new ArrayList();
                                                    SendArray.Add(bcastkey[0]);
                                                    m_objFWRCSpotBCastKeysHasSentHashTable.Add(tempSymbol, SendArray);
                                                    ProcessPortfolioInfo(SendArray, CheckParameter);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (m_objFWRCDataTableHashTable.ContainsKey(strReqId) == false)
                            {
                                GetExcelDataFWRCFromDataBase(strReqId, ref dsFWRC, strBrokenDate);

                                if (dsFWRC != null)
                                {
                                    FillFWRCDataTableFromDataBase(strReqId, strBrokenDate, dsFWRC, requiredhandle);
                                    if (m_objFWRCBCastKeysHashTable.ContainsKey(strReqId))
                                    {
                                        ArrayList bcastkey = new ArrayList();
                                        bcastkey = (ArrayList)m_objFWRCBCastKeysHashTable[strReqId];

                                        if (!m_objFWRCSpotBCastKeysHasSentHashTable.ContainsKey(strReqId))
                                        {
                                            ArrayList SendArray = new ArrayList();
                                            SendArray.Add(bcastkey[0]);
                                            m_objFWRCSpotBCastKeysHasSentHashTable.Add(strReqId, SendArray);
                                            ProcessPortfolioInfo(SendArray, CheckParameter);
                                        }
                                    }
                                }
                            }

                            // Chooses the rate routine. USDINR uses CalculateFwdRateInForex on its
                            // month-wise table for month-wise rates, and
                            // CalculateFwdRateInTPContributor on the main table otherwise. NDFINR
                            // uses CalculateFwdRateTullet. Other ids use the Forex routine on the
                            // main table for month-wise rates and the TPContributor routine on the
                            // table under id + "ME" otherwise. The direct casts give a null table
                            // when an entry is missing.
                            DataTable dt = new DataTable();
                            if (strReqId == "USDINR")
                            {
                                if (strBrokenDate == "Month Wise Rates")
                                {
                                    dt = (DataTable)m_objFWRCUSDINRMonthWiseDataTableHashTable[strReqId];
                                    // The row index passed is the last row of the calculated
                                    // table, which is the row for this date when it was just
                                    // appended: a table that now has three rows gives index 2.
                                    CalculateFwdRateInForex(dt, strRequiredData, strReqId, dtBrokenDate.Rows.Count - 1, requiredhandle);
                                }
                                else
                                {
                                    dt = (DataTable)m_objFWRCDataTableHashTable[strReqId];
                                    CalculateFwdRateInTPContributor(dt, strRequiredData, strReqId, dtBrokenDate.Rows.Count - 1, requiredhandle);
                                }
                            }
                            else if (strReqId == "NDFINR")
                            {
                                dt = (DataTable)m_objFWRCDataTableHashTable[strReqId];
                                CalculateFwdRateTullet(dt, strRequiredData, strReqId, dtBrokenDate.Rows.Count - 1, requiredhandle);
                            }
                            else
                            {
                                if (strBrokenDate == "Month Wise Rates")
                                {
                                    dt = (DataTable)m_objFWRCDataTableHashTable[strReqId];
                                    CalculateFwdRateInForex(dt, strRequiredData, strReqId, dtBrokenDate.Rows.Count - 1, requiredhandle);
                                }
                                else
                                {
                                    string tempSymbol = strReqId + "ME";
                                    dt = (DataTable)m_objFWRCDataTableHashTable[tempSymbol];
                                    CalculateFwdRateInTPContributor(dt, strRequiredData, strReqId, dtBrokenDate.Rows.Count - 1, requiredhandle);
                                }
                            }
                            // The online flag is set under the bare id, as in FWRC1.
                            m_objIsReqOnlineHashTable[strReqId] = Convert.ToInt16(1);
                        }
                        else
                        {
                            // Known key: a new window is sent the row already calculated for this
                            // date. The loop stops at the first row whose "Date" equals the date;
                            // when none matches, index ends equal to the row count and is passed
                            // as it is.
                            List<IntPtr> checkhandle = (List<IntPtr>)m_objExcelRequestCollection["FWRC2#" + strReqId + "#" + strRequiredData + "#" + strBrokenDate];
                            if (!checkhandle.Contains(WindowHandle))
                            {
                                List<IntPtr> requiredhandle = new List<IntPtr>();
                                requiredhandle.Add(WindowHandle);
                                checkhandle.Add(WindowHandle);
                                m_objMasterPumpForExcel.Channels["MyDataStream"].m_nCurrentWindowForOffLine = WindowHandle;
                                m_objExcelRequestCollection["FWRC2#" + strReqId + "#" + strRequiredData + "#" + strBrokenDate] = checkhandle;
                                if (m_objFWRCCalculatedDataTableHashTable.ContainsKey(strReqId + "#" + strBrokenDate))
                                {
                                    dtBrokenDate = (DataTable)m_objFWRCCalculatedDataTableHashTable[strReqId + "#" + strBrokenDate];
                                    int index = 0;
                                    for (index = 0; index < dtBrokenDate.Rows.Count; index++)
                                    {
                                        if (strRequiredData == Convert.ToString(dtBrokenDate.Rows[index]["Date"]))
                                            break;
                                    }
                                    SendToExcelBrokenDateData(dtBrokenDate, index, 0, strRequiredData, strReqId, strBrokenDate, requiredhandle);
                                }
                            }
                        }
                    }
                }
                else if (CheckParameter.StartsWith("FWRC1Delete"))
                {
                    // FWRC1 delete. The field layout is the same as in the add. Nothing happens
                    // unless the key exists and lists this window, and cached tables are
                    // considered for release only when the last window has gone.
                    CheckParameter = CheckParameter.Replace("FWRC1Delete", "");

                    if (CheckParameter.Split(new char[] { '|' }).Length >= 4)
                    {
                        int nSymbolType = 0;
                        int ExcelOption = 0;
                        string strRequiredData = "";
                        strReqId = CheckParameter.Split(new char[] { '|' })[1];
                        strRequiredData = CheckParameter.Split(new char[] { '|' })[2];
                        ExcelOption = Convert.ToInt32(CheckParameter.Split(new char[] { '|' })[3]);
                        if (m_objExcelRequestCollection.Contains("FWRC1#" + strReqId + "#" + strRequiredData + "#" + ExcelOption) == true)
                        {
                            List<IntPtr> checkhandle = (List<IntPtr>)m_objExcelRequestCollection["FWRC1#" + strReqId + "#" + strRequiredData + "#" + ExcelOption];
                            if (checkhandle.Contains(WindowHandle))
                            {
                                checkhandle.Remove(WindowHandle);
                                m_objExcelRequestCollection["FWRC1#" + strReqId + "#" + strRequiredData + "#" + ExcelOption] = checkhandle;
                                if (checkhandle.Count == 0)
                                {
                                    m_objExcelRequestCollection.Remove("FWRC1#" + strReqId + "#" + strRequiredData + "#" + ExcelOption);
                                    int Option = 0;
                                    // Option is the other option value: 0 gives 1, and any other
                                    // value gives 0. The guards below use it to see whether the
                                    // same id and rate type is still requested with that other
                                    // option. For "FWRC1#EURINR#Month End Rates#0" they look for
                                    // "FWRC1#EURINR#Month End Rates#1".
                                    if (ExcelOption == 0)
                                    {
                                        Option = 1;
                                    }
                                    // USDINR caches are released only when none of eight users
                                    // remain. Those users are broken dates or forward broken dates
                                    // under either rate type, or an FWRC1 request for either rate
                                    // type with option 0 or 1. Then its month-wise and main
                                    // tables, holiday and date lists, both symbol-and-date entries
                                    // and the online flag are removed.
                                    if (strReqId == "USDINR")
                                    {
                                        if (!m_objFWRCBrokenDatesHashTable.ContainsKey(strReqId + "#Month Wise Rates") && !m_objFWRCBrokenDatesHashTable.ContainsKey(strReqId + "#Month End Rates") && !m_objExcelRequestCollection.Contains("FWRC1#" + strReqId + "#Month Wise Rates#0") && !m_objExcelRequestCollection.Contains("FWRC1#" + strReqId + "#Month End Rates#1") && !m_objExcelRequestCollection.Contains("FWRC1#" + strReqId + "#Month Wise Rates#1") && !m_objExcelRequestCollection.Contains("FWRC1#" + strReqId + "#Month End Rates#0") && !m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(strReqId + "#Month Wise Rates") && !m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(strReqId + "#Month End Rates"))
                                        {
                                            if (m_objFWRCUSDINRMonthWiseDataTableHashTable.ContainsKey(strReqId))
                                            {
                                                m_objFWRCUSDINRMonthWiseDataTableHashTable.Remove(strReqId);
                                            }
                                            if (m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.ContainsKey(strReqId))
                                            {
                                                m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.Remove(strReqId);
                                            }
                                            m_objFWRCSymbolandDateHashTable.Remove(strReqId);
                                            m_objFWRCUSDINRMonthWiseDataTableHashTable.Remove(strReqId);
                                            m_objFWRCDataTableHashTable.Remove(strReqId);
                                            m_objFWRCHolidayListHashTable.Remove(strReqId);
                                            m_objFWRCDateTimeListHashTable.Remove(strReqId);
                                            m_objIsReqOnlineHashTable.Remove(strReqId);
                                        }
                                    }
                                    else
                                    {
                                        // For the three ME pairs, a month-end release works on
                                        // keys under id + "ME". strReqId itself is changed to that
                                        // form, so the broadcast cleanup below also targets the ME
                                        // entries. An empty if-body means the tables are still in
                                        // use and are kept.
                                        if ("EURINR" == strReqId || "GBPINR" == strReqId || "JPYINR" == strReqId)
                                        {
                                            if (strRequiredData == "Month End Rates")
                                            {
                                                // The guard looks for remaining broken dates,
                                                // forward broken dates, and the FWRC1 request with
                                                // the other option for the same rate type.
                                                if (m_objFWRCBrokenDatesHashTable.ContainsKey(strReqId + "#Month End Rates") || m_objExcelRequestCollection.ContainsKey("FWRC1#" + strReqId + "#Month End Rates#" + Option) || m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(strReqId + "#Month End Rates"))
                                                {

                                                }
                                                else
                                                {
                                                    strReqId = strReqId + "ME";
                                                    m_objFWRCDataTableHashTable.Remove(strReqId);
                                                    m_objFWRCHolidayListHashTable.Remove(strReqId);
                                                    m_objFWRCDateTimeListHashTable.Remove(strReqId);
                                                    m_objIsReqOnlineHashTable.Remove(strReqId);
                                                    m_objFWRCSymbolandDateHashTable.Remove(strReqId);

                                                }
                                            }
                                            else
                                            {
                                                // A month-wise release for these pairs works on the
                                                // plain id after the same three checks.
                                                if (m_objFWRCBrokenDatesHashTable.ContainsKey(strReqId + "#Month Wise Rates") || m_objExcelRequestCollection.ContainsKey("FWRC1#" + strReqId + "#Month Wise Rates#" + Option) || m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(strReqId + "#Month Wise Rates"))
                                                {

                                                }
                                                else
                                                {
                                                    m_objFWRCDataTableHashTable.Remove(strReqId);
                                                    m_objFWRCHolidayListHashTable.Remove(strReqId);
                                                    m_objFWRCDateTimeListHashTable.Remove(strReqId);
                                                    m_objIsReqOnlineHashTable.Remove(strReqId);
                                                    m_objFWRCSymbolandDateHashTable.Remove(strReqId);
                                                }

                                            }
                                        }
                                        else if (strRequiredData == "Month Wise Rates")
                                        {
                                            // For other ids, the removed request's rate type
                                            // decides which three checks guard the release of the
                                            // plain id's caches. Any rate type other than
                                            // month-wise is checked against the month-end keys.
                                            if (m_objFWRCBrokenDatesHashTable.ContainsKey(strReqId + "#Month Wise Rates") || m_objExcelRequestCollection.ContainsKey("FWRC1#" + strReqId + "#Month Wise Rates#" + Option) || m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(strReqId + "#Month Wise Rates"))
                                            {

                                            }
                                            else
                                            {
                                                m_objFWRCDataTableHashTable.Remove(strReqId);
                                                m_objFWRCHolidayListHashTable.Remove(strReqId);
                                                m_objFWRCDateTimeListHashTable.Remove(strReqId);
                                                m_objIsReqOnlineHashTable.Remove(strReqId);
                                                m_objFWRCSymbolandDateHashTable.Remove(strReqId);
                                            }
                                        }
                                        else
                                        {
                                            if (m_objFWRCBrokenDatesHashTable.ContainsKey(strReqId + "#Month End Rates") || m_objExcelRequestCollection.ContainsKey("FWRC1#" + strReqId + "#Month End Rates#" + Option) || m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(strReqId + "#Month End Rates"))
                                            {

                                            }
                                            else
                                            {
                                                m_objFWRCDataTableHashTable.Remove(strReqId);
                                                m_objFWRCHolidayListHashTable.Remove(strReqId);
                                                m_objFWRCDateTimeListHashTable.Remove(strReqId);
                                                m_objIsReqOnlineHashTable.Remove(strReqId);
                                                m_objFWRCSymbolandDateHashTable.Remove(strReqId);
                                            }
                                        }
                                    }
                                    // Broadcast cleanup runs only when the main table for the
                                    // current id, plain or ME, is gone and spot keys were sent for
                                    // it. Spot keys and any forward keys go into one array, spot
                                    // keys first, each rebuilt without its third pipe field. One
                                    // delete request is sent, and the key lists are then
                                    // forgotten.
                                    if (m_objFWRCDataTableHashTable.ContainsKey(strReqId) == false)
                                    {
                                        if (m_objFWRCSpotBCastKeysHasSentHashTable.Contains(strReqId))
                                        {
                                            ArrayList alSpotBcastKeys = new ArrayList();
                                            ArrayList alFWDBCastKeys = new ArrayList();
                                            alSpotBcastKeys = (ArrayList)m_objFWRCSpotBCastKeysHasSentHashTable[strReqId];
                                            int nCount = alSpotBcastKeys.Count;
                                            if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(strReqId))
                                            {
                                                alFWDBCastKeys = (ArrayList)m_objFWRCFWDBCastKeysHasSentHashTable[strReqId];
                                                nCount = nCount + alFWDBCastKeys.Count;
                                            }
                                            // The array holds spot and forward keys together: one
                                            // spot key and two forward keys give three slots, with
                                            // the forward keys at indexes 1 and 2.
                                            string[] strBCastArray = new string[nCount];
                                            string tempBcastKey = "";
                                            string token = "";
                                            string temp = "";

                                            for (int index = 0; index < alSpotBcastKeys.Count; index++)
                                            {
                                                string tempkey = Convert.ToString(alSpotBcastKeys[index]);
                                                string[] tempArray = tempkey.Split(new char[] { '|' });

                                                tempBcastKey = "";
                                                token = "";
                                                temp = "";

                                                // Field 0 is kept, field 1 follows after a pipe,
                                                // field 2 is skipped, and each later field is
                                                // appended with its pipe. "a|b|c|d" becomes "a|b|d",
                                                // and a key holding only "a" becomes "a|".
                                                for (int i = 0; i < tempArray.Length; i++)
                                                {
                                                    if (i == 0)
                                                    {
                                                        tempBcastKey = tempArray[i];

                                                    }
                                                    else if (i == 1)
                                                    {
                                                        token = tempArray[i];

                                                    }
                                                    else if (i == 2)
                                                    {
                                                    }
                                                    else
                                                    {
                                                        temp = temp + "|" + tempArray[i];

                                                    }

                                                }

                                                strBCastArray[index] = tempBcastKey + "|" + token + temp;
                                            }
                                            if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(strReqId))
                                            {
                                                for (int index = alSpotBcastKeys.Count; index < nCount; index++)
                                                {
                                                    // Forward keys fill the slots after the spot keys,
                                                    // reading their own list at the slot index minus the
                                                    // spot count.
                                                    string tempkey = Convert.ToString(alFWDBCastKeys[index - alSpotBcastKeys.Count]);
                                                    string[] tempArray = tempkey.Split(new char[] { '|' });

                                                    tempBcastKey = "";
                                                    token = "";
                                                    temp = "";

                                                    for (int i = 0; i < tempArray.Length; i++)
                                                    {
                                                        if (i == 0)
                                                        {
                                                            tempBcastKey = tempArray[i];

                                                        }
                                                        else if (i == 1)
                                                        {
                                                            token = tempArray[i];

                                                        }
                                                        else if (i == 2)
                                                        {
                                                        }
                                                        else
                                                        {
                                                            temp = temp + "|" + tempArray[i];

                                                        }

                                                    }

                                                    strBCastArray[index] = tempBcastKey + "|" + token + temp;
                                                }
                                            }
                                            // After the delete is sent, the broadcast-key list and
                                            // both sent-key lists for this id are removed. A later
                                            // add that reloads the table then finds them absent
                                            // and sends its first key again.
                                            SendBcastDeleteRequestToServer(strBCastArray, 1);
                                            m_objFWRCBCastKeysHashTable.Remove(strReqId);
                                            m_objFWRCSpotBCastKeysHasSentHashTable.Remove(strReqId);
                                            if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(strReqId))
                                            {
                                                m_objFWRCFWDBCastKeysHasSentHashTable.Remove(strReqId);
                                            }
                                        }

                                    }
                                }
                            }
                        }

                    }
                }
                else if (CheckParameter.StartsWith("FWRC2Delete"))
                {
                    // FWRC2 delete, with the same fields as the FWRC2 add. With the last window,
                    // the date leaves the id#type list and its row leaves the calculated table.
                    // Both go entirely once the list is empty.
                    CheckParameter = CheckParameter.Replace("FWRC2Delete", "");

                    if (CheckParameter.Split(new char[] { '|' }).Length >= 4)
                    {
                        int nSymbolType = 0;
                        int ExcelOption = 0;
                        string strRequiredData = "";
                        strReqId = CheckParameter.Split(new char[] { '|' })[1];
                        strRequiredData = CheckParameter.Split(new char[] { '|' })[2];
                        string strBrokenDate = CheckParameter.Split(new char[] { '|' })[3];

                        if (m_objExcelRequestCollection.Contains("FWRC2#" + strReqId + "#" + strRequiredData + "#" + strBrokenDate) == true)
                        {
                            List<IntPtr> checkhandle = (List<IntPtr>)m_objExcelRequestCollection["FWRC2#" + strReqId + "#" + strRequiredData + "#" + strBrokenDate];
                            if (checkhandle.Contains(WindowHandle))
                            {
                                checkhandle.Remove(WindowHandle);
                                m_objExcelRequestCollection["FWRC2#" + strReqId + "#" + strRequiredData + "#" + strBrokenDate] = checkhandle;
                                // Only with the last window are the request key and the date
                                // bookkeeping removed; otherwise the handle list just shrinks.
                                if (checkhandle.Count == 0)
                                {
                                    m_objExcelRequestCollection.Remove("FWRC2#" + strReqId + "#" + strRequiredData + "#" + strBrokenDate);
                                    if (m_objFWRCBrokenDatesHashTable.ContainsKey(strReqId + "#" + strBrokenDate))
                                    {
                                        ArrayList alBrokenDate = new ArrayList();
                                        alBrokenDate = (ArrayList)m_objFWRCBrokenDatesHashTable[strReqId + "#" + strBrokenDate];
                                        if (alBrokenDate.Contains(strRequiredData))
                                        {
                                            alBrokenDate.Remove(strRequiredData);
                                        }
                                        m_objFWRCBrokenDatesHashTable[strReqId + "#" + strBrokenDate] = alBrokenDate;
                                        if (alBrokenDate.Count == 0)
                                        {
                                            m_objFWRCBrokenDatesHashTable.Remove(strReqId + "#" + strBrokenDate);
                                            m_objFWRCCalculatedDataTableHashTable.Remove(strReqId + "#" + strBrokenDate);
                                        }
                                        else
                                        {
                                            DataTable dtBrokenDate = new DataTable();
                                            if (m_objFWRCCalculatedDataTableHashTable.ContainsKey(strReqId + "#" + strBrokenDate))
                                            {
                                                dtBrokenDate = (DataTable)m_objFWRCCalculatedDataTableHashTable[strReqId + "#" + strBrokenDate];
                                                // Only the first row whose "Date" matches is
                                                // removed, and the loop stops there because removal
                                                // shifts later rows up.
                                                for (int index = 0; index < dtBrokenDate.Rows.Count; index++)
                                                {
                                                    if (strRequiredData == Convert.ToString(dtBrokenDate.Rows[index]["Date"]))
                                                    {
                                                        dtBrokenDate.Rows.RemoveAt(index);
                                                        break;
                                                    }
                                                }
                                                m_objFWRCCalculatedDataTableHashTable[strReqId + "#" + strBrokenDate] = dtBrokenDate;
                                            }
                                        }
                                    }
                                    // Unlike the FWRC1 delete, this release check does not depend
                                    // on the pair or rate type. The plain id's caches go when none
                                    // of the eight users remain, and ME-keyed tables are left
                                    // alone.
                                    if (!m_objFWRCBrokenDatesHashTable.ContainsKey(strReqId + "#Month Wise Rates") && !m_objFWRCBrokenDatesHashTable.ContainsKey(strReqId + "#Month End Rates") && !m_objExcelRequestCollection.ContainsKey("FWRC1#" + strReqId + "#Month Wise Rates#0") && !m_objExcelRequestCollection.ContainsKey("FWRC1#" + strReqId + "#Month End Rates#0") && !m_objExcelRequestCollection.ContainsKey("FWRC1#" + strReqId + "#Month Wise Rates#1") && !m_objExcelRequestCollection.ContainsKey("FWRC1#" + strReqId + "#Month End Rates#1") && !m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(strReqId + "#Month Wise Rates") && !m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(strReqId + "#Month End Rates"))
                                    {
                                        if (m_objFWRCUSDINRMonthWiseDataTableHashTable.ContainsKey(strReqId))
                                        {
                                            m_objFWRCUSDINRMonthWiseDataTableHashTable.Remove(strReqId);
                                        }
                                        if (m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.ContainsKey(strReqId))
                                        {
                                            m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.Remove(strReqId);
                                        }
                                        m_objFWRCSymbolandDateHashTable.Remove(strReqId);
                                        m_objFWRCDataTableHashTable.Remove(strReqId);
                                        m_objFWRCHolidayListHashTable.Remove(strReqId);
                                        m_objFWRCDateTimeListHashTable.Remove(strReqId);
                                        m_objIsReqOnlineHashTable.Remove(strReqId);
                                    }
                                    // Same broadcast cleanup as in the FWRC1 delete, here always
                                    // on the plain id.
                                    if (m_objFWRCDataTableHashTable.ContainsKey(strReqId) == false)
                                    {
                                        if (m_objFWRCSpotBCastKeysHasSentHashTable.Contains(strReqId))
                                        {
                                            ArrayList alSpotBcastKeys = new ArrayList();
                                            ArrayList alFWDBCastKeys = new ArrayList();
                                            alSpotBcastKeys = (ArrayList)m_objFWRCSpotBCastKeysHasSentHashTable[strReqId];
                                            int nCount = alSpotBcastKeys.Count;
                                            if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(strReqId))
                                            {
                                                alFWDBCastKeys = (ArrayList)m_objFWRCFWDBCastKeysHasSentHashTable[strReqId];
                                                nCount = nCount + alFWDBCastKeys.Count;
                                            }
                                            string[] strBCastArray = new string[nCount];
                                            string tempBcastKey = "";
                                            string token = "";
                                            string temp = "";

                                            for (int index = 0; index < alSpotBcastKeys.Count; index++)
                                            {
                                                string tempkey = Convert.ToString(alSpotBcastKeys[index]);
                                                string[] tempArray = tempkey.Split(new char[] { '|' });

                                                tempBcastKey = "";
                                                token = "";
                                                temp = "";

                                                for (int i = 0; i < tempArray.Length; i++)
                                                {
                                                    if (i == 0)
                                                    {
                                                        tempBcastKey = tempArray[i];

                                                    }
                                                    else if (i == 1)
                                                    {
                                                        token = tempArray[i];

                                                    }
                                                    else if (i == 2)
                                                    {
                                                    }
                                                    else
                                                    {
                                                        temp = temp + "|" + tempArray[i];

                                                    }

                                                }

                                                strBCastArray[index] = tempBcastKey + "|" + token + temp;
                                            }
                                            if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(strReqId))
                                            {
                                                for (int index = alSpotBcastKeys.Count; index < nCount; index++)
                                                {
                                                    string tempkey = Convert.ToString(alFWDBCastKeys[index - alSpotBcastKeys.Count]);
                                                    string[] tempArray = tempkey.Split(new char[] { '|' });

                                                    tempBcastKey = "";
                                                    token = "";
                                                    temp = "";

                                                    for (int i = 0; i < tempArray.Length; i++)
                                                    {
                                                        if (i == 0)
                                                        {
                                                            tempBcastKey = tempArray[i];

                                                        }
                                                        else if (i == 1)
                                                        {
                                                            token = tempArray[i];

                                                        }
                                                        else if (i == 2)
                                                        {
                                                        }
                                                        else
                                                        {
                                                            temp = temp + "|" + tempArray[i];

                                                        }

                                                    }

                                                    strBCastArray[index] = tempBcastKey + "|" + token + temp;
                                                }
                                            }
                                            SendBcastDeleteRequestToServer(strBCastArray, 1);
                                            m_objFWRCBCastKeysHashTable.Remove(strReqId);
                                            m_objFWRCSpotBCastKeysHasSentHashTable.Remove(strReqId);
                                            if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(strReqId))
                                            {
                                                m_objFWRCFWDBCastKeysHasSentHashTable.Remove(strReqId);
                                            }
                                        }

                                    }

                                }
                            }
                        }
                    }
                }
                else if (CheckParameter.StartsWith("FWRC3Add"))
                {
                    // FWRC3 (forward-forward) add. At least six fields are needed: field 1 the id,
                    // fields 2 and 3 the two legs, field 4 the rate type and field 5 an integer
                    // option, all joined with "#" into the request key. Pair tables load as in
                    // FWRC1, using the rate type from field 4.
                    CheckParameter = CheckParameter.Replace("FWRC3Add", "");
                    string strcalType = "";
                    if (CheckParameter.Split(new char[] { '|' }).Length >= 6)
                    {
                        int nSymbolType = 0;
                        int ExcelOption = 0;
                        strReqId = CheckParameter.Split(new char[] { '|' })[1];
                        string strRequiredData1 = CheckParameter.Split(new char[] { '|' })[2];
                        string strRequiredData2 = CheckParameter.Split(new char[] { '|' })[3];
                        strcalType = CheckParameter.Split(new char[] { '|' })[4];
                        ExcelOption = Convert.ToInt32(CheckParameter.Split(new char[] { '|' })[5]);
                        ArrayList alFWRC = new ArrayList();
                        DataTable dt = new DataTable();
                        DataSet dsFWRC = new DataSet();
                        // The request key holds both legs, the rate type and the option, so
                        // requests that differ in any of them are listed and calculated
                        // separately.
                        if (m_objExcelRequestCollection.Contains("FWRC3#" + strReqId + "#" + strRequiredData1 + "#" + strRequiredData2 + "#" + strcalType + "#" + ExcelOption) == false)
                        {



                            List<IntPtr> requiredhandle = new List<IntPtr>();
                            requiredhandle.Add(WindowHandle);
                            m_objExcelRequestCollection.Add("FWRC3#" + strReqId + "#" + strRequiredData1 + "#" + strRequiredData2 + "#" + strcalType + "#" + ExcelOption, requiredhandle);
                            m_objMasterPumpForExcel.Channels["MyDataStream"].m_nCurrentWindowForOffLine = WindowHandle;
                           

                            if (strReqId == "EURINR" || strReqId == "GBPINR" || strReqId == "JPYINR")
                            {
                                if (strcalType == "Month End Rates")
                                {
                                    string tempSymbol = strReqId + "ME";
                                    if (m_objFWRCDataTableHashTable.ContainsKey(tempSymbol) == false)
                                    {
                                        GetExcelDataFWRCFromDataBase(strReqId, ref dsFWRC, strcalType);

                                        if (dsFWRC != null)
                                        {
                                            FillFWRCDataTableFromDataBase(strReqId, strcalType, dsFWRC, requiredhandle);
                                            if (m_objFWRCBCastKeysHashTable.ContainsKey(tempSymbol))
                                            {
                                                ArrayList bcastkey = new ArrayList();
                                                bcastkey = (ArrayList)m_objFWRCBCastKeysHashTable[tempSymbol];
                                                if (!m_objFWRCSpotBCastKeysHasSentHashTable.ContainsKey(tempSymbol))
                                                {
                                                    ArrayList SendArray = new ArrayList();
                                                    SendArray.Add(bcastkey[0]);
                                                    m_objFWRCSpotBCastKeysHasSentHashTable.Add(tempSymbol, SendArray);
                                                    ProcessPortfolioInfo(SendArray, CheckParameter);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (m_objFWRCDataTableHashTable.ContainsKey(strReqId) == false)
                            {
                                GetExcelDataFWRCFromDataBase(strReqId, ref dsFWRC, strcalType);

                                if (dsFWRC != null)
                                {
                                    FillFWRCDataTableFromDataBase(strReqId, strcalType, dsFWRC, requiredhandle);
                                    if (m_objFWRCBCastKeysHashTable.ContainsKey(strReqId))
                                    {
                                        ArrayList bcastkey = new ArrayList();
                                        bcastkey = (ArrayList)m_objFWRCBCastKeysHashTable[strReqId];

                                        if (!m_objFWRCSpotBCastKeysHasSentHashTable.ContainsKey(strReqId))
                                        {
                                            ArrayList SendArray = new ArrayList();
                                            SendArray.Add(bcastkey[0]);
                                            m_objFWRCSpotBCastKeysHasSentHashTable.Add(strReqId, SendArray);
                                            ProcessPortfolioInfo(SendArray, CheckParameter);
                                        }
                                    }
                                }
                            }

                            // USDINR uses the FwdFwd Forex routine on its month-wise table for
                            // month-wise rates, and the TPContributor routine on the main table
                            // otherwise. NDFINR uses CalculateFwdFwdRateInTullet. The three ME
                            // pairs use TPContributor on the ME table for month-end rates and
                            // Forex on the main table otherwise. Every other id uses Forex on the
                            // main table. In the ME month-end case, strReqId itself becomes id +
                            // "ME", so the online flag below is set under that key.
                            DataTable dt1 = new DataTable();
                            if (strReqId == "USDINR")
                            {
                                if (strcalType == "Month Wise Rates")
                                {
                                    dt1 = (DataTable)m_objFWRCUSDINRMonthWiseDataTableHashTable[strReqId];
                                    CalculateFwdFwdRateInForex(dt1, strRequiredData1, strRequiredData2, strReqId, strcalType, ExcelOption, requiredhandle);
                                }
                                else
                                {
                                    dt1 = (DataTable)m_objFWRCDataTableHashTable[strReqId];
                                    CalculateFwdFwdRateInTPContributor(dt1, strRequiredData1, strRequiredData2, strReqId, strcalType, ExcelOption, requiredhandle);
                                }
                            }
                            else if (strReqId == "NDFINR")
                            {
                                dt1 = (DataTable)m_objFWRCDataTableHashTable[strReqId];
                                CalculateFwdFwdRateInTullet(dt1, strRequiredData1, strRequiredData2, strReqId, strcalType, ExcelOption, requiredhandle);
                            }
                            else
                            {
                                if (strReqId == "EURINR" || "GBPINR" == strReqId || "JPYINR" == strReqId)
                                {
                                    if (strcalType == "Month End Rates")
                                    {
                                        strReqId = strReqId + "ME";
                                        dt1 = (DataTable)m_objFWRCDataTableHashTable[strReqId];
                                        CalculateFwdFwdRateInTPContributor(dt1, strRequiredData1, strRequiredData2, strReqId, strcalType, ExcelOption, requiredhandle);
                                    }
                                    else
                                    {
                                        dt1 = (DataTable)m_objFWRCDataTableHashTable[strReqId];
                                        CalculateFwdFwdRateInForex(dt1, strRequiredData1, strRequiredData2, strReqId, strcalType, ExcelOption, requiredhandle);
                                    }
                                }
                                else
                                {
                                    dt1 = (DataTable)m_objFWRCDataTableHashTable[strReqId];
                                    CalculateFwdFwdRateInForex(dt1, strRequiredData1, strRequiredData2, strReqId, strcalType, ExcelOption, requiredhandle);
                                }

                            }
                            m_objIsReqOnlineHashTable[strReqId] = Convert.ToInt16(1);


                        }
                        else
                        {
                            // Known key: a new window is sent the stored forward row. The divisor
                            // handed on is 100 for the first list of ids, 10000 for the second
                            // list, and 0 for any other id.
                            List<IntPtr> checkhandle = (List<IntPtr>)m_objExcelRequestCollection["FWRC3#" + strReqId + "#" + strRequiredData1 + "#" + strRequiredData2 + "#" + strcalType + "#" + ExcelOption];
                            if (!checkhandle.Contains(WindowHandle))
                            {
                                List<IntPtr> requiredhandle = new List<IntPtr>();
                                requiredhandle.Add(WindowHandle);
                                checkhandle.Add(WindowHandle);
                                m_objMasterPumpForExcel.Channels["MyDataStream"].m_nCurrentWindowForOffLine = WindowHandle;
                                m_objExcelRequestCollection["FWRC3#" + strReqId + "#" + strRequiredData1 + "#" + strRequiredData2 + "#" + strcalType + "#" + ExcelOption] = checkhandle;
                                if (m_objFWRCForwardDataTableHashTable.ContainsKey(strReqId + "#" + strcalType))
                                {
                                    DataTable dtable = (DataTable)m_objFWRCForwardDataTableHashTable[strReqId + "#" + strcalType];
                                    int divideby = 0;
                                    if (strReqId == "USDINR" || strReqId == "USDJPY" || strReqId == "EURINR" || strReqId == "JPYINR")
                                    {
                                        divideby = 100;
                                    }
                                    else if (strReqId == "EURUSD" || strReqId == "AUDUSD" || strReqId == "USDCHF" || strReqId == "CHFINR" || strReqId == "AUDINR" || strReqId == "GBPINR" || strReqId == "NZDINR" || strReqId == "NZDUSD" || strReqId == "GBPUSD" || strReqId == "ZARINR" || strReqId == "THBINR" || strReqId == "AEDINR" || strReqId == "CNYINR")
                                    {
                                        divideby = 10000;
                                    }
                                    int index = 0;
                                    // A row matches when Symbol1 and Symbol2 equal the two legs,
                                    // each symbol having its date appended if it is "Custom".
                                    // Symbol1 "Custom" with Date1 "X" compares as "CustomX". With
                                    // no match, index ends at the row count.
                                    for (index = 0; index < dtable.Rows.Count; index++)
                                    {
                                        string symbol1 = Convert.ToString(dtable.Rows[index]["Date1"]);
                                        string symbol2 = Convert.ToString(dtable.Rows[index]["Date2"]);
                                        string typesymbol1 = Convert.ToString(dtable.Rows[index]["Symbol1"]);
                                        string typesymbol2 = Convert.ToString(dtable.Rows[index]["Symbol2"]);
                                        if (typesymbol1 == "Custom")
                                        {
                                            typesymbol1 = typesymbol1 + symbol1;
                                        }
                                        if (typesymbol2 == "Custom")
                                        {
                                            typesymbol2 = typesymbol2 + symbol2;
                                        }
                                        if (strRequiredData1 == typesymbol1 && strRequiredData2 == typesymbol2)
                                            break;
                                    }
                                    SendToExcelFwdFwdDateData(dtable, index, 0, strReqId, strcalType, ExcelOption, requiredhandle, divideby);
                                }
                            }
                        }
                    }
                }
                else if (CheckParameter.StartsWith("FWRC3Delete"))
                {
                    // FWRC3 delete, with the same six fields. With the last window, the pair
                    // "leg1#leg2" leaves the forward broken-date list for id#type. The list and
                    // the forward table go once the list is empty; otherwise only the matching row
                    // is removed, using the same "Custom" matching as the add.
                    CheckParameter = CheckParameter.Replace("FWRC3Delete", "");
                    string strcalType = "";
                    if (CheckParameter.Split(new char[] { '|' }).Length >= 6)
                    {
                        int nSymbolType = 0;
                        int ExcelOption = 0;
                        strReqId = CheckParameter.Split(new char[] { '|' })[1];
                        string strRequiredData1 = CheckParameter.Split(new char[] { '|' })[2];
                        string strRequiredData2 = CheckParameter.Split(new char[] { '|' })[3];
                        strcalType = CheckParameter.Split(new char[] { '|' })[4];
                        ExcelOption = Convert.ToInt32(CheckParameter.Split(new char[] { '|' })[5]);
                        if (m_objExcelRequestCollection.Contains("FWRC3#" + strReqId + "#" + strRequiredData1 + "#" + strRequiredData2 + "#" + strcalType + "#" + ExcelOption) == true)
                        {

                            List<IntPtr> checkhandle = (List<IntPtr>)m_objExcelRequestCollection["FWRC3#" + strReqId + "#" + strRequiredData1 + "#" + strRequiredData2 + "#" + strcalType + "#" + ExcelOption];
                            if (checkhandle.Contains(WindowHandle))
                            {
                                checkhandle.Remove(WindowHandle);
                                m_objExcelRequestCollection["FWRC3#" + strReqId + "#" + strRequiredData1 + "#" + strRequiredData2 + "#" + strcalType + "#" + ExcelOption] = checkhandle;
                                if (checkhandle.Count == 0)
                                {
                                    m_objExcelRequestCollection.Remove("FWRC3#" + strReqId + "#" + strRequiredData1 + "#" + strRequiredData2 + "#" + strcalType + "#" + ExcelOption);
                                    if (m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(strReqId + "#" + strcalType))
                                    {
                                        ArrayList alForwardsBrokenDate = new ArrayList();
                                        alForwardsBrokenDate = (ArrayList)m_objFWRCForwardsBrokenDatesHashTable[strReqId + "#" + strcalType];
                                        if (alForwardsBrokenDate.Contains(strRequiredData1 + "#" + strRequiredData2))
                                        {
                                            alForwardsBrokenDate.Remove(strRequiredData1 + "#" + strRequiredData2);
                                        }
                                        m_objFWRCForwardsBrokenDatesHashTable[strReqId + "#" + strcalType] = alForwardsBrokenDate;
                                        if (alForwardsBrokenDate.Count == 0)
                                        {
                                            m_objFWRCForwardsBrokenDatesHashTable.Remove(strReqId + "#" + strcalType);
                                            m_objFWRCForwardDataTableHashTable.Remove(strReqId + "#" + strcalType);
                                        }
                                        else
                                        {
                                            DataTable dtForward = new DataTable();
                                            if (m_objFWRCForwardDataTableHashTable.ContainsKey(strReqId + "#" + strcalType))
                                            {
                                                dtForward = (DataTable)m_objFWRCForwardDataTableHashTable[strReqId + "#" + strcalType];
                                                for (int index = 0; index < dtForward.Rows.Count; index++)
                                                {
                                                    string symbol1 = Convert.ToString(dtForward.Rows[index]["Date1"]);
                                                    string symbol2 = Convert.ToString(dtForward.Rows[index]["Date2"]);
                                                    string typesymbol1 = Convert.ToString(dtForward.Rows[index]["Symbol1"]);
                                                    string typesymbol2 = Convert.ToString(dtForward.Rows[index]["Symbol2"]);
                                                    if (typesymbol1 == "Custom")
                                                    {
                                                        typesymbol1 = typesymbol1 + symbol1;
                                                    }
                                                    if (typesymbol2 == "Custom")
                                                    {
                                                        typesymbol2 = typesymbol2 + symbol2;
                                                    }
                                                    if (strRequiredData1 == typesymbol1 && strRequiredData2 == typesymbol2)
                                                    {
                                                        dtForward.Rows.RemoveAt(index);
                                                        break;
                                                    }
                                                }
                                                m_objFWRCForwardDataTableHashTable[strReqId + "#" + strcalType] = dtForward;
                                            }
                                        }

                                    }
                                    // Cache release follows the FWRC1 delete. For the ME pairs and
                                    // other ids, though, the guards check the FWRC1 request with
                                    // both option values instead of only the other one.
                                    if (strReqId == "USDINR")
                                    {
                                        if (!m_objFWRCBrokenDatesHashTable.ContainsKey(strReqId + "#Month Wise Rates") && !m_objFWRCBrokenDatesHashTable.ContainsKey(strReqId + "#Month End Rates") && !m_objExcelRequestCollection.Contains("FWRC1#" + strReqId + "#Month Wise Rates#0") && !m_objExcelRequestCollection.Contains("FWRC1#" + strReqId + "#Month End Rates#1") && !m_objExcelRequestCollection.Contains("FWRC1#" + strReqId + "#Month Wise Rates#1") && !m_objExcelRequestCollection.Contains("FWRC1#" + strReqId + "#Month End Rates#0") && !m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(strReqId + "#Month Wise Rates") && !m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(strReqId + "#Month End Rates"))
                                        {
                                            m_objFWRCUSDINRMonthWiseDataTableHashTable.Remove(strReqId);
                                            m_objFWRCDataTableHashTable.Remove(strReqId);
                                            m_objFWRCHolidayListHashTable.Remove(strReqId);
                                            m_objFWRCDateTimeListHashTable.Remove(strReqId);
                                            m_objIsReqOnlineHashTable.Remove(strReqId);
                                            m_objFWRCSymbolandDateHashTable.Remove(strReqId);
                                            m_objFWRCUSDINRMonthWiseSymbolandDateHashTable.Remove(strReqId);
                                        }
                                    }
                                    else
                                    {
                                        if (strReqId == "EURINR" || "GBPINR" == strReqId || "JPYINR" == strReqId)
                                        {
                                            if (strcalType == "Month End Rates")
                                            {
                                                if (m_objFWRCBrokenDatesHashTable.ContainsKey(strReqId + "#Month End Rates") || m_objExcelRequestCollection.ContainsKey("FWRC1#" + strReqId + "#Month End Rates#0") || m_objExcelRequestCollection.ContainsKey("FWRC1#" + strReqId + "#Month End Rates#1") || m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(strReqId + "#Month End Rates"))
                                                {

                                                }
                                                else
                                                {
                                                    strReqId = strReqId + "ME";
                                                    m_objFWRCDataTableHashTable.Remove(strReqId);
                                                    m_objFWRCHolidayListHashTable.Remove(strReqId);
                                                    m_objFWRCDateTimeListHashTable.Remove(strReqId);
                                                    m_objIsReqOnlineHashTable.Remove(strReqId);
                                                    m_objFWRCSymbolandDateHashTable.Remove(strReqId);
                                                }
                                            }
                                            else
                                            {
                                                if (m_objFWRCBrokenDatesHashTable.ContainsKey(strReqId + "#Month Wise Rates") || m_objExcelRequestCollection.ContainsKey("FWRC1#" + strReqId + "#Month Wise Rates#0") || m_objExcelRequestCollection.ContainsKey("FWRC1#" + strReqId + "#Month Wise Rates#1") || m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(strReqId + "#Month Wise Rates"))
                                                {

                                                }
                                                else
                                                {
                                                    m_objFWRCDataTableHashTable.Remove(strReqId);
                                                    m_objFWRCHolidayListHashTable.Remove(strReqId);
                                                    m_objFWRCDateTimeListHashTable.Remove(strReqId);
                                                    m_objIsReqOnlineHashTable.Remove(strReqId);
                                                    m_objFWRCSymbolandDateHashTable.Remove(strReqId);
                                                }

                                            }
                                        }
                                        else if (strcalType == "Month Wise Rates")
                                        {
                                            if (m_objFWRCBrokenDatesHashTable.ContainsKey(strReqId + "#Month Wise Rates") || m_objExcelRequestCollection.ContainsKey("FWRC1#" + strReqId + "#Month Wise Rates#0") || m_objExcelRequestCollection.ContainsKey("FWRC1#" + strReqId + "#Month Wise Rates#1") || m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(strReqId + "#Month Wise Rates"))
                                            {

                                            }
                                            else
                                            {
                                                m_objFWRCDataTableHashTable.Remove(strReqId);
                                                m_objFWRCHolidayListHashTable.Remove(strReqId);
                                                m_objFWRCDateTimeListHashTable.Remove(strReqId);
                                                m_objIsReqOnlineHashTable.Remove(strReqId);
                                                m_objFWRCSymbolandDateHashTable.Remove(strReqId);
                                            }
                                        }
                                        else
                                        {
                                            if (m_objFWRCBrokenDatesHashTable.ContainsKey(strReqId + "#Month End Rates") || m_objExcelRequestCollection.ContainsKey("FWRC1#" + strReqId + "#Month End Rates#0") || m_objExcelRequestCollection.ContainsKey("FWRC1#" + strReqId + "#Month End Rates#1") || m_objFWRCForwardsBrokenDatesHashTable.ContainsKey(strReqId + "#Month End Rates"))
                                            {

                                            }
                                            else
                                            {
                                                m_objFWRCDataTableHashTable.Remove(strReqId);
                                                m_objFWRCHolidayListHashTable.Remove(strReqId);
                                                m_objFWRCDateTimeListHashTable.Remove(strReqId);
                                                m_objIsReqOnlineHashTable.Remove(strReqId);
                                                m_objFWRCSymbolandDateHashTable.Remove(strReqId);
                                            }
                                        }

                                    }
                                    // Same broadcast cleanup as in the other FWRC deletes; after a
                                    // month-end release for the ME pairs it runs on the ME key.
                                    if (m_objFWRCDataTableHashTable.ContainsKey(strReqId) == false)
                                    {
                                        if (m_objFWRCSpotBCastKeysHasSentHashTable.Contains(strReqId))
                                        {
                                            ArrayList alSpotBcastKeys = new ArrayList();
                                            ArrayList alFWDBCastKeys = new ArrayList();
                                            alSpotBcastKeys = (ArrayList)m_objFWRCSpotBCastKeysHasSentHashTable[strReqId];
                                            int nCount = alSpotBcastKeys.Count;
                                            if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(strReqId))
                                            {
                                                alFWDBCastKeys = (ArrayList)m_objFWRCFWDBCastKeysHasSentHashTable[strReqId];
                                                nCount = nCount + alFWDBCastKeys.Count;
                                            }
                                            string[] strBCastArray = new string[nCount];
                                            string tempBcastKey = "";
                                            string token = "";
                                            string temp = "";

                                            for (int index = 0; index < alSpotBcastKeys.Count; index++)
                                            {
                                                string tempkey = Convert.ToString(alSpotBcastKeys[index]);
                                                string[] tempArray = tempkey.Split(new char[] { '|' });

                                                tempBcastKey = "";
                                                token = "";
                                                temp = "";

                                                for (int i = 0; i < tempArray.Length; i++)
                                                {
                                                    if (i == 0)
                                                    {
                                                        tempBcastKey = tempArray[i];

                                                    }
                                                    else if (i == 1)
                                                    {
                                                        token = tempArray[i];

                                                    }
                                                    else if (i == 2)
                                                    {
                                                    }
                                                    else
                                                    {
                                                        temp = temp + "|" + tempArray[i];

                                                    }

                                                }

                                                strBCastArray[index] = tempBcastKey + "|" + token + temp;
                                            }
                                            if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(strReqId))
                                            {
                                                for (int index = alSpotBcastKeys.Count; index < nCount; index++)
                                                {
                                                    string tempkey = Convert.ToString(alFWDBCastKeys[index - alSpotBcastKeys.Count]);
                                                    string[] tempArray = tempkey.Split(new char[] { '|' });

                                                    tempBcastKey = "";
                                                    token = "";
                                                    temp = "";

                                                    for (int i = 0; i < tempArray.Length; i++)
                                                    {
                                                        if (i == 0)
                                                        {
                                                            tempBcastKey = tempArray[i];

                                                        }
                                                        else if (i == 1)
                                                        {
                                                            token = tempArray[i];

                                                        }
                                                        else if (i == 2)
                                                        {
                                                        }
                                                        else
                                                        {
                                                            temp = temp + "|" + tempArray[i];

                                                        }

                                                    }

                                                    strBCastArray[index] = tempBcastKey + "|" + token + temp;
                                                }
                                            }
                                            SendBcastDeleteRequestToServer(strBCastArray, 1);
                                            m_objFWRCBCastKeysHashTable.Remove(strReqId);
                                            m_objFWRCSpotBCastKeysHasSentHashTable.Remove(strReqId);
                                            if (m_objFWRCFWDBCastKeysHasSentHashTable.ContainsKey(strReqId))
                                            {
                                                m_objFWRCFWDBCastKeysHasSentHashTable.Remove(strReqId);
                                            }
                                        }

                                    }

                                }
                            }
                        }
                    }
                }
                     
                
                else if (CheckParameter.StartsWith("SearchOnSymbol"))
                {
                    // Symbol search. Builds one reply made of the original request text and one
                    // RTD worksheet formula per column, separated by ";", and sends it only to the
                    // requesting window.
                    var irpMasterMsg = new List<IntPtr>();
                    irpMasterMsg.Add(WindowHandle);


                    string strReqIdNew = string.Empty;
                    int iDecLen = 0;
                    StringBuilder sbPSI = new StringBuilder();
                    // The reply starts with the request text as received, prefix included,
                    // followed by ";".
                    sbPSI.Append(CheckParameter + ";");
                    CheckParameter = CheckParameter.Replace("SearchOnSymbol", "");

                    string symbolWithPercentFlag = "";
                    
                    SortedList objglobalSymbolInfo = new SortedList();
                    
                    // The text is "<symbol>" or "<symbol>#<col>#<col>...": part 0 is the symbol
                    // and the rest are column names. Only symbols ending in ".BSE" or ".NSE", in
                    // any case, are looked up, with or without columns. For any other text the
                    // list stays empty and the reply is just the request text.
                    string[] removeAppendColumn = CheckParameter.Split(new char[] { '#' });
                    if (CheckParameter.ToUpper().EndsWith(".BSE") || CheckParameter.ToUpper().EndsWith(".NSE") || CheckParameter.ToUpper().Contains(".BSE#") || CheckParameter.ToUpper().Contains(".NSE#"))
                    {
                        CheckParameter = Convert.ToString(removeAppendColumn[0]);
                        CCommonFunctions.m_objSymbolDescrAllEquity.GetList(CheckParameter, true, false, false, false, false, ref objglobalSymbolInfo);
                    }

                    if (objglobalSymbolInfo.Count != 0)
                    {
                        // Only the first match is used. Its value has the form "<fields>@@<flag>"
                        // or "<fields>@@<flag>:<decimals>". The part before ":" is the flag handed
                        // to GetMsgCode, and the part after it is the decimal length. A value
                        // without "@@" leaves the request key empty, so no formulas are added.
                        string strTemp = objglobalSymbolInfo.GetByIndex(0).ToString();
                        if (strTemp.Contains("@@".ToString()))
                        {
                            string[] strTempArr = strTemp.Split(new string[] { "@@" }, StringSplitOptions.None);
                            symbolWithPercentFlag = strTempArr[1]; // Req for Decimal...
                            // Check if ':' is present
                            if (symbolWithPercentFlag.Contains(":"))
                            {
                                string[] arrFewParams = symbolWithPercentFlag.Split(':');
                                iDecLen = Convert.ToInt32(symbolWithPercentFlag.Split(':')[1]);
                                symbolWithPercentFlag = Convert.ToString(symbolWithPercentFlag.Split(':')[0]);

                            }
                            string[] strTempArr1 = strTempArr[0].Split(new char[] { '|' });
                            string strTemp1 = "";
                            string strTemp2 = "";
                            string strTemp3 = "";
                            // The first two fields go to GetMsgCode, and the digit it returns is
                            // inserted as a new third field ahead of the remaining ones. For
                            // example, "10|20|X|Y" with digit 3 becomes "10|20|3|X|Y". Non-numeric
                            // leading fields or a non-numeric flag throw.
                            for (int i = 0; i < strTempArr1.Length; i++)
                            {
                                if (i == 0)
                                {
                                    strTemp1 = strTempArr1[i];

                                }
                                else if (i == 1)
                                {
                                    strTemp2 = strTempArr1[i];

                                }
                                else
                                {
                                    strTemp3 = strTemp3 + "|" + strTempArr1[i];

                                }
                            }
                            int digit = 0;
                            GetMsgCode(Convert.ToInt32(strTemp1), Convert.ToInt32(strTemp2), Convert.ToInt32(symbolWithPercentFlag), ref digit);
                            strReqIdNew = strTemp1 + "|" + strTemp2 + "|"+digit.ToString() + strTemp3;
                         

                            // A positive decimal length lets GenerateExcelRowId adjust the key
                            // first. Then every "|" becomes "#", so an unadjusted "10|20|3|X" ends
                            // as "10#20#3#X".
                            if (iDecLen > 0)
                            {
								GenerateExcelRowId(iDecLen, ref strReqIdNew);
                            }
							strReqIdNew = strReqIdNew.Replace('|', '#');
                        }
                        TickerPlant_UI.CColumnInfo clmInfo = new TickerPlant_UI.CColumnInfo();
						string strTemPSIKey = "";
                        string strRTDCol = "";
                        if (strReqIdNew != "")
                        {
                            if (removeAppendColumn.Length == 1)
                            {
                                // With no column named, the saved column profile decides the
                                // columns. Each selected column's display name, id and rule syntax
                                // produce a key through GenerateExcelKey. Each non-empty key is
                                // wrapped in an RTD formula for the server named in the literal
                                // and appended with a trailing ";".
                                ReadExcelProfile(ref clmInfo);
                                for (var i = 0; i < clmInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                                {
                                    strRTDCol = "";
                                    strRTDCol = CCommonFunctions.RemoveTrailingNullChar(clmInfo.m_objColumnAttr[i].m_btDisplayName);
                                    int iColumnId = clmInfo.m_objColumnAttr[i].m_nColoumnId;
                                    string strColRuleSyntax = clmInfo.m_objColumnAttr[i].m_objToken.RuleSyntax;
                                    
									GenerateExcelKey(strReqIdNew, ref strTemPSIKey, strRTDCol, iColumnId, strColRuleSyntax);
                                    if (strTemPSIKey != "")
                                    {
                                        strTemPSIKey = "=RTD(\"LorvadexRTDServer\",,\"" + strTemPSIKey + "\")";
                                        sbPSI.Append(strTemPSIKey + ";");
                                    }
                                 }
                            }
                            else if (removeAppendColumn.Length > 1)
                            {
                               
                                // Named columns are handled in order. A name containing +, -, * or
                                // / is treated as a formula unless it equals one of the four
                                // listed names, compared case-insensitively. A valid formula gives
                                // key + "#?" + the checked text + "~4", and an empty check result
                                // adds nothing. Other names go through GetColumnExcelKey.
                                for (var j = 1; j < removeAppendColumn.Length; j++)
                                {
                                   
                                    strRTDCol = Convert.ToString(removeAppendColumn[j]);
                                    strTemPSIKey = "";
                                    //Check for Formula and if exists then add it to a proper key when merged with Format
                                    if (strRTDCol.Contains("+") || strRTDCol.Contains("-") || strRTDCol.Contains("*") || strRTDCol.Contains("/"))
                                    {
                                        if (!( "Date-Time".Equals(strRTDCol,System.StringComparison.InvariantCultureIgnoreCase) || "P/E Ratio".Equals(strRTDCol,System.StringComparison.InvariantCultureIgnoreCase) || "P/S Ratio".Equals(strRTDCol,System.StringComparison.InvariantCultureIgnoreCase) || "P/B Ratio".Equals(strRTDCol,System.StringComparison.InvariantCultureIgnoreCase)))
                                        {
                                        
                                        string retValue = IsFormulaValid(strRTDCol);
                                        if (retValue != "")
                                        {
                                            // Put it in a proper format so that, the Wndproc doesnt have to bother
                                            strTemPSIKey = strReqIdNew + "#?" + retValue + "~4";
                                        }
                                        }
                                        else
                                        {
                                            GetColumnExcelKey(strReqIdNew, ref strTemPSIKey, strRTDCol);
                                        }
                                    }
                                    else
                                    {
                                        GetColumnExcelKey(strReqIdNew, ref strTemPSIKey, strRTDCol);
                                    }
                                   
                                    if (strTemPSIKey != "")
                                    {
                                        strTemPSIKey = "=RTD(\"LorvadexRTDServer\",,\"" + strTemPSIKey + "\")";
                                        sbPSI.Append(strTemPSIKey + ";");
                                    }
                                   
                                }
                            }
                        }
                    }
                    // The builder always holds at least the request text and a ";", and every
                    // append ends with ";", so the reply is always sent. The replace drops that
                    // final ";".
                    if (Convert.ToString(sbPSI) != "")
                    {
                        sbPSI.Replace(";", "", sbPSI.Length - 1, 1);
                        m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(sbPSI), irpMasterMsg);
                    }
                }
                else if (CheckParameter.StartsWith("MINUTE_DATA"))
                {
                    // Minute-data key search. It uses the same lookup and key building as the
                    // symbol search, but parts are split on "*" and the symbol must contain
                    // ".BSE*" or ".NSE*", so a "*" has to follow it. The finished key and the
                    // reply builder go to GenerateExcelKey, which adds the entries itself.
                    var irpMasterMsg = new List<IntPtr>();
                    irpMasterMsg.Add(WindowHandle);


                    string dailyMinuteKey = string.Empty;
                    int iDecLen = 0;
                    StringBuilder sbPSI = new StringBuilder();
                    sbPSI.Append(CheckParameter + ";");
                    CheckParameter = CheckParameter.Replace("MINUTE_DATA", "");

                    string symbolWithPercentFlag = "";
                    
                    SortedList objglobalSymbolInfo = new SortedList();
                    
                    string[] removeAppendColumn = CheckParameter.Split(new char[] { '*' });
                    if (CheckParameter.ToUpper().Contains(".BSE*") || CheckParameter.ToUpper().Contains(".NSE*"))
                    {
                        CheckParameter = Convert.ToString(removeAppendColumn[0]);
                        CCommonFunctions.m_objSymbolDescrAllEquity.GetList(CheckParameter, true, false, false, false, false, ref objglobalSymbolInfo);
                    }

                    if (objglobalSymbolInfo.Count != 0)
                    {
                        string strTemp = objglobalSymbolInfo.GetByIndex(0).ToString();
                        if (strTemp.Contains("@@".ToString()))
                        {
                            string[] strTempArr = strTemp.Split(new string[] { "@@" }, StringSplitOptions.None);
                            symbolWithPercentFlag = strTempArr[1]; // Req for Decimal...
                            // Check if ':' is present
                            if (symbolWithPercentFlag.Contains(":"))
                            {
                                string[] arrFewParams = symbolWithPercentFlag.Split(':');
                                iDecLen = Convert.ToInt32(symbolWithPercentFlag.Split(':')[1]);
                                symbolWithPercentFlag = Convert.ToString(symbolWithPercentFlag.Split(':')[0]);

                            }
                            string[] strTempArr1 = strTempArr[0].Split(new char[] { '|' });
                            string strTemp1 = "";
                            string strTemp2 = "";
                            string strTemp3 = "";
                            for (int i = 0; i < strTempArr1.Length; i++)
                            {
                                if (i == 0)
                                {
                                    strTemp1 = strTempArr1[i];

                                }
                                else if (i == 1)
                                {
                                    strTemp2 = strTempArr1[i];

                                }
                                else
                                {
                                    strTemp3 = strTemp3 + "|" + strTempArr1[i];

                                }
                            }
                            int digit = 0;
                            GetMsgCode(Convert.ToInt32(strTemp1), Convert.ToInt32(strTemp2), Convert.ToInt32(symbolWithPercentFlag), ref digit);
                            dailyMinuteKey = strTemp1 + "|" + strTemp2 + "|"+digit.ToString() + strTemp3;
    
                            if (iDecLen > 0)
                            {
								GenerateExcelRowId(iDecLen, ref dailyMinuteKey);
                            }
							dailyMinuteKey = dailyMinuteKey.Replace('|', '#');
                        }
                        if (dailyMinuteKey != "")
                        {
                            GenerateExcelKey(dailyMinuteKey, ref sbPSI);
                        }
                    }
                    if (Convert.ToString(sbPSI) != "")
                    {
                        // The replace touches only the last character, and changes it only when it
                        // is ";".
                        sbPSI.Replace(";", "", sbPSI.Length - 1, 1);
                        m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(sbPSI), irpMasterMsg);
                    }
                }
                else if (CheckParameter.StartsWith("MastersPath@@@"))
                {
                    // Masters-path query. The reply is the request text followed directly by the
                    // masters folder under the terminal start-up path, then "#" and the log-on
                    // response time stamp, then "#" and the allowed segment list.
                    var irpMasterMsg = new List<IntPtr>();
                    irpMasterMsg.Add(WindowHandle);
                    StringBuilder sbMasterPath = new StringBuilder();
                    sbMasterPath.Append(CheckParameter);

                    CheckParameter = CheckParameter.Replace("MastersPath@@@", "");

                    string strMasterPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\" ;
                    sbMasterPath.Append(strMasterPath);
                    string strSegmentAndInstrument = "";
                    // Each allowed segment record adds "<segment id>~<instrument type>|", and the
                    // last "|" is trimmed: records (1,2) and (3,4) give "1~2|3~4". With no records
                    // the list is empty and the reply ends in "#".
                    for (int i = 0; i < m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord; i++)
                    {
                        strSegmentAndInstrument = strSegmentAndInstrument + m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[i].SegmentId.ToString() + '~';
                        strSegmentAndInstrument = strSegmentAndInstrument + m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[i].InstrumentType.ToString() + '|';

                    }
                    strSegmentAndInstrument = strSegmentAndInstrument.TrimEnd('|');
                    if (Convert.ToString(sbMasterPath) != "")
                    {
                        sbMasterPath.Replace(";", "", sbMasterPath.Length - 1, 1);
                        sbMasterPath.Append("#" + m_stInfoFeedUserLogOnResponse.InfoFeedMsgHeader.MsgTimeStamp);
                        sbMasterPath.Append("#" + strSegmentAndInstrument);
                        // The one-window handle list is kept in m_objTemp before the reply goes
                        // out to that window.
                        m_objTemp = irpMasterMsg;
                        m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(sbMasterPath), irpMasterMsg);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
