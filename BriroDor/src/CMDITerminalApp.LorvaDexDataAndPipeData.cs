/*
 * Collects the scrip keys the user is entitled to, asks for their broadcasts through the plug-in
 * interface, and later cancels them with a delete request. GetPipeData works through each exchange
 * block that the user's privileges allow. From each entry it sends one part to
 * ProcessPortfolioInfo and keeps the other part in m_objScripKeyArrayListDelBcastPlugInInterface.
 * It caps the batch at the user's broadcast limit and records a request key on
 * m_objRequestKeyStackPlugInInterface. DeleteLorvaDexData sends every saved key in one delete
 * request, then empties the main key hashtable and the request stack. GetPipeData must fill the
 * delete list before DeleteLorvaDexData drains it, and both methods hold m_objForSynch while they
 * work.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.IO.Compression;
using System.Collections;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Runtime.Remoting.Messaging;
using System.Collections.Generic;

using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Constant Declarations

        /// <summary>
        /// Returned through f_strErrorMessage when no allowed exchange block yields any key,
        /// together with the PARAM_POF response code.
        /// </summary>
        private const string TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_INPUT = "Invalid Input parameters";
        /// <summary>
        /// Returned when UpdateResponseStatusOfRequest or ProcessPortfolioInfo returns -1, or when
        /// GetPipeData catches any exception.
        /// </summary>
        private const string TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED = "Method failed";
        /// <summary>
        /// Returned only when both ISIN/FT mapping tables are empty or null and
        /// ProcessISINCodeMaster returns -1.
        /// </summary>
        private const string TERMINAL_PLUGIN_RESPONSEMESSAGE_MASTERS_ABSENT = "Masters may be absent at Exe Side";
        #endregion // of Constant Declarations

        #region  Private Member Variables 

        /// <summary>
        /// GetPipeData adds its count of scrips already on broadcast to the new batch size and
        /// compares the total with nMaxBroadCastLimit.
        /// </summary>
        private BriroDor.CControlBCastMonitor m_objControlBCastMonitor = new CControlBCastMonitor();
        /// <summary>
        /// Answers privilege checks for a pair of numbers. GetPipeData treats a return of 1 as
        /// allowed, and the BSE index block also needs a return of 0 for the pair (3, 5).
        /// </summary>
        CUserPrivilegesInfo m_objUserPrivilegesInfo = new CUserPrivilegesInfo();

        /// <summary>
        /// Supplies UserPrivilegesResponseInfo.nMaxBroadCastLimit, the ceiling on how many scrips
        /// may be on broadcast in total.
        /// </summary>
        tagInfoFeedUserLogOnResponse m_stInfoFeedUserLogOnResponse = new tagInfoFeedUserLogOnResponse();



        /*----------------------------------------------------------------------------
        * ISIN stored in this ArrayList is used to delete hashed data. 
        * Data in m_objMainKeyDataPlugInInterfaceHashTable is deleted
        * once contents of this ArrayList is sent to server with Delete Broadcast Request
        * and processed at server side
        *---------------------------------------------------------------------------*/
        private System.Collections.ArrayList m_objScripKeyArrayListDelBcastPlugInInterface;


        /// <summary>
        /// Lock shared by DeleteLorvaDexData and GetPipeData, so the delete list, the main key
        /// hashtable and the request stack are never reset while a batch is being collected or
        /// trimmed.
        /// </summary>
        private object m_objForSynch = new object();

        /// <summary>
        /// Holds "segment|instrument|request" keys for requests whose response is awaited.
        /// GetPipeData pushes each distinct key once and pops it again if sending fails, and
        /// DeleteLorvaDexData empties it.
        /// </summary>
        private System.Collections.Stack m_objRequestKeyStackPlugInInterface;

        #region For Client Side Validation

        /// <summary>
        /// With m_IsPlugInSubscribed, gates AddInPlugInArraylist; while either flag is false, keys
        /// passed to that method are dropped.
        /// </summary>
        private bool m_bIsClientActivated = false;

        #endregion // Of For Client Side Validation

        #region For Re-Getting Data

        /// <summary>
        /// Second half of the gate in AddInPlugInArraylist; both flags must be true for a key to be
        /// recorded.
        /// </summary>
        public bool m_IsPlugInSubscribed = false;

        /*----------------------------------------------------------------------
        **Following is added for MultiThreaded Sending of KeepAlive and KeepAliveResponse through Named Pipe 
        **Check whether last KeepAlive request is not responded, if not try again
        **Following object is used to store DateTime,whenever Keep Alive request is made
        **It is Initialized when Starting to Get Data
        *-----------------------------------------------------------------------*/
        private System.DateTime m_objLastRequestSendKeepAlivePlugInInterfaceDateTime;

        /// <summary>
        /// Created non-signalled; GetPipeData resets it before starting each new broadcast request,
        /// so anything waiting on it blocks until it is set again.
        /// </summary>
        private ManualResetEvent CancelEvent = new ManualResetEvent(false);

        #endregion // Of For Re-Getting Data
        #endregion // Of Private Member Variables declared

        #region GetLorvaDexData

        /*----------------------------------------------------
        **Function Name: DeleteLorvaDexData
        **Parameters: None
        **Return Value: 
        *    0
        **Functionality: 
        *   This Function:
        *       - Sends Delete Broadcast Request
        *       - Clears the hashtable
        -----------------------------------------------------*/
        private short DeleteLorvaDexData()
        {
            // Log entries from this method carry the label "GetLorvaDexData()", so search the log
            // under that name.
            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "GetLorvaDexData()", "Process started...", (short)EnErrorIndication.LEVEL_INFORMATIONAL);

            // The lock covers the send and the clear together. GetPipeData takes the same lock, so
            // it cannot add keys between the two steps, which would clear those keys without
            // sending them.
            lock (m_objForSynch)
            {
                // With an empty list no delete request goes out, but the hashtable and the request
                // stack below are still cleared.
                if (m_objScripKeyArrayListDelBcastPlugInInterface.Count > 0)
                {
                    // Copies the ArrayList into a string array in list order. For example, three
                    // saved keys become a three-element array with the same keys at indices 0, 1
                    // and 2.
                    int nCount = m_objScripKeyArrayListDelBcastPlugInInterface.Count;
                    string[] strkeyArray = new string[nCount];

                    int i = 0;
                    foreach (string strKey in m_objScripKeyArrayListDelBcastPlugInInterface)
                    {
                        strkeyArray[i] = strKey;
                        i++;
                    }

                    // Every saved key goes to the server in this single request.
                    SendBcastDeleteRequestToServer(strkeyArray, 1);

                    // Runs only after the send call returns. If the send throws, the exception
                    // leaves the method (there is no catch here), the lock is released and the
                    // keys stay in the list.
                    m_objScripKeyArrayListDelBcastPlugInInterface.Clear();
                }

                // Cleared on every call, whether or not a delete request was sent.
                m_objMainKeyDataPlugInInterfaceHashTable.Clear();
                // Dropping pending request keys means the next GetPipeData call pushes its key
                // again instead of finding an old entry.
                m_objRequestKeyStackPlugInInterface.Clear();
            }
            // Always returns 0; this method has no failure code path.
            return 0;
        }

        #endregion // Of GetLorvaDexData

        #region To Get ISIN Codes

        /*--------------------------------------
        **Function Name: AddInPlugInArraylist
        **Parameters: 
        *   f_strKey
        **Return Value: NONE
        **Functionality: Adds the key to the Delete Broadcast list
        ---------------------------------------*/
        public void AddInPlugInArraylist(string f_strKey)
        {
            #region Client Side Validation
            // Both flags must be true; otherwise the call does nothing and the key is not
            // remembered.
            if (m_IsPlugInSubscribed && m_bIsClientActivated)
            {
                // The list is created on first use, so a key can be recorded even before any batch
                // has been collected.
                if (m_objScripKeyArrayListDelBcastPlugInInterface == null)
                {
                    m_objScripKeyArrayListDelBcastPlugInInterface = new ArrayList();
                }

                // Keys already present are skipped. If the list holds three keys and one of them
                // is passed again, the count stays three.
                if (!m_objScripKeyArrayListDelBcastPlugInInterface.Contains(f_strKey))
                {
                    m_objScripKeyArrayListDelBcastPlugInInterface.Add(f_strKey);
                }
            }
            #endregion // Of Client Side Validation


        }

        #endregion  // Of To Get ISIN Codes

        #region Get Data

        /*---------------------------------------------
        **Function Name: GetPipeData
        **Parameters: 
        *   f_strRequestStructure
        *   f_strErrorMessage
        *   f_nResponseCode
        **Return Value:
        *   0: if Started Receiving Data through Plugin
        *   -1: Otherwise
        ---------------------------------------------*/
        private short GetPipeData(tagInfoFeedPlugInInterfaceRequestStr f_strRequestStructure, out string f_strErrorMessage,
            out int f_nResponseCode)
        {
            // Marks the start of a request in the log; the matching "Process ended." entry is
            // written only on the success path.
            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "GetPipeData()", "Process started...", (short)EnErrorIndication.LEVEL_INFORMATIONAL);
            // Defaults for the out values. Each failure return below assigns both again, and the
            // success path leaves them as set here.
            f_strErrorMessage = "";
            f_nResponseCode = (int)TickerPlant_UI.EnPlugInResponseCode.PROBLEM_SERVER;
            try
            {
                // Held for the whole collect, trim and send sequence. The index arithmetic based
                // on nDelListBaseCount assumes DeleteLorvaDexData cannot clear the delete list
                // partway through.
                lock (m_objForSynch)
                {
                    #region Condition Check
                    // The masters are reloaded only when both mapping tables are null or empty; if
                    // either one has entries, ProcessISINCodeMaster is not called.
                    if (m_objISINMappedWithFTPlugInInterfaceHashTable == null || m_objISINMappedWithFTPlugInInterfaceHashTable.Count == 0)
                    {
                        if (m_objFTMappedWithISINPlugInInterfaceHashTable == null || m_objFTMappedWithISINPlugInInterfaceHashTable.Count == 0)
                        {
                            //Process ISIN Code Master File is called
                            if (-1 == this.ProcessISINCodeMaster())
                            {
                                // Nothing has been collected or sent yet, so returning here leaves
                                // the delete list and the request stack unchanged.
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                                    "GetPipeData()", "ProcessISINCodeMaster() Failed, Scrip Masters may be absent", (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                                f_strErrorMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_MASTERS_ABSENT;
                                f_nResponseCode = (int)TickerPlant_UI.EnPlugInResponseCode.PROBLEM_SERVER;
                                return -1;
                            }
                        }
                    }
                    #endregion // Of Condition Check

                    // The three header fields are used only to build the response-tracking key
                    // further down.
                    tagInfoFeedRequestMessageHeader stInfoFeedMessageHeader = f_strRequestStructure.InfoFeedMessageHeader;

                    // For example, segment 4, instrument 1 and request 2 give the tracking key
                    // "4|1|2".
                    int nSegmentId = stInfoFeedMessageHeader.SegmentId;
                    int nInstrumentType = stInfoFeedMessageHeader.InstrumentType;
                    int nRequestType = stInfoFeedMessageHeader.RequestType;

                    ArrayList objISINCodeArrayList = new ArrayList();
                    // Marks where this call's keys begin in the delete list. If the list already
                    // held 5 keys and this call adds 12, this call's keys sit at indices 5 to 16,
                    // and trimming and rollback work only from index 5 on.
                    int nDelListBaseCount = (m_objScripKeyArrayListDelBcastPlugInInterface == null) ? 0 : m_objScripKeyArrayListDelBcastPlugInInterface.Count;

                    #region BURSA MALAYSIA <State>=50
                    // Each block follows one pattern. When the privilege check returns 1, it
                    // fetches entries of the form "first~second", adds the first part to the
                    // request list and the second part to the delete list. The two lists therefore
                    // stay index-aligned. An entry without '~' throws IndexOutOfRangeException,
                    // which the catch below turns into -1.
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 1))
                    {
                        List<string> lstBursaMalayKeys = Get_BURSA_Keys("BURSAMALAYSIA", 1);
                        foreach (string strWholeScrip in lstBursaMalayKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                        // The logged figure is the running total across all blocks so far, not the
                        // count for this exchange alone.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                            "GetPipeData()", "BURSA MALAYSIA COMMODITY Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    }
                    #endregion // Of BURSA MALAYSIA

                    #region CBOT <State>=48
                    // Blocks run in a fixed order, which sets the order of the request list. When
                    // the broadcast limit forces a cut, keys from the later blocks are removed
                    // first.
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(48, 2))
                    {
                        List<string> lstCBOTKeys = Get_CBOT_Keys("CBOT", 2);
                        foreach (string strWholeScrip in lstCBOTKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                            "GetPipeData()", "CBOT COMMODITY Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    }
                    #endregion // Of CBOT

                    #region BSE <State>=3
                    // BSE equity keys require the pair (3, 1). The index block below needs the
                    // same pair plus a second condition.
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1))
                    {
                        List<string> lstBSEKeys = Get_BSE_Equity_Keys();
                        foreach (string strWholeScrip in lstBSEKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                            "GetPipeData()", "BSE Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    }

                    // BSE index keys are added only when (3, 1) returns 1 and (3, 5) returns
                    // exactly 0; any other result for (3, 5) skips them.
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1)
                        && 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 5))
                    {
                        List<string> lstBSEIndKeys = Get_BSE_Indices_Keys();
                        foreach (string strWholeScrip in lstBSEIndKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                            "GetPipeData()", "BSE IDX Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    }
                    #endregion // Of BSE

                    #region NYMEX <State>=8
                    // Same pattern as above for NYMEX keys, gated by the pair (8, 1).
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(8, 1))
                    {
                        List<string> lstNYMEXKeys = Get_NYMEX_FAO_Keys();
                        foreach (string strWholeScrip in lstNYMEXKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                            "GetPipeData()", "NYMEX Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    }

                    #endregion // Of NYMEX

                    #region NCX <State>=35
                    // Same pattern as above for NCX keys, gated by the pair (35, 1).
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 1))
                    {
                        List<string> lstNCXKeys = Get_NCX_FAO_Keys();
                        foreach (string strWholeScrip in lstNCXKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                            "GetPipeData()", "NCX Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    }
                    #endregion // Of NCX

                    #region DGCX <State>=10
                    // DGCX keys are gated by the pair (10, 2).
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 2))
                    {
                        List<string> lstDGCXKeys = Get_DGCX_FAO_Keys();
                        foreach (string strWholeScrip in lstDGCXKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                            "GetPipeData()", "DGCX Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    }
                    #endregion // Of DGCX

                    #region LME <State>=7
                    // Same pattern as above for LME keys, gated by the pair (7, 1).
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 1))
                    {
                        List<string> lstLMEKeys = Get_LME_FAO_Keys();
                        foreach (string strWholeScrip in lstLMEKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                            "GetPipeData()", "LME Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    }

                    #endregion // Of LME

                    #region NCDEX <State>=9
                    // Same pattern as above for NCDEX keys, gated by the pair (9, 1).
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1))
                    {
                        List<string> lstNCDEXKeys = Get_NCDEX_FAO_Keys();
                        foreach (string strWholeScrip in lstNCDEXKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                            "GetPipeData()", "NCDEX Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    }
                    #endregion // Of NCDEX

                    #region INTL FOREX <State>=12 && FWD
                    // International forward keys use the pair (12, 1) and international spot keys
                    // use (12, 2). The domestic blocks below pair them the other way round, (17,
                    // 2) for forward and (17, 1) for spot, so keep each pair with its block when
                    // editing.
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12, 1))
                    {
                        List<string> lstForexFwdKeys = Get_FOREX_Keys("FOREX", "FWD");
                        foreach (string strWholeScrip in lstForexFwdKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                            "GetPipeData()", "INTL FOREX FWD Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    }
                    #endregion

                    #region INTL FOREX <State>=12 && SPOT
                    // International spot keys are fetched with the "FOREX" and "SPOT" arguments.
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12, 2))
                    {
                        List<string> lstForexSpotKeys = Get_FOREX_Keys("FOREX", "SPOT");
                        foreach (string strWholeScrip in lstForexSpotKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                            "GetPipeData()", "INTL FOREX SPOT Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    }
                    #endregion // Of INTL FOREX SPOT

                    #region DOMESTIC FOREX <State>=17 & FWD
                    // Domestic forward keys are fetched with the "DOMESTIC FOREX" and "FWD"
                    // arguments.
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 2))
                    {
                        List<string> lstDomForwardKeys = Get_FOREX_Keys("DOMESTIC FOREX", "FWD");
                        foreach (string strWholeScrip in lstDomForwardKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                            "GetPipeData()", "DOMESTIC FWD Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    }
                    #endregion // Of DOMESTIC FOREX FWD

                    #region DOMESTIC FOREX <State>=17 & SPOT
                    // Domestic spot keys are fetched with the "DOMESTIC FOREX" and "SPOT"
                    // arguments.
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 1))
                    {
                        List<string> lstDomSpotKeys = Get_FOREX_Keys("DOMESTIC FOREX", "SPOT");
                        foreach (string strWholeScrip in lstDomSpotKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                            "GetPipeData()", "DOMESTIC SPOT Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    }
                    #endregion // of DOMESTIC FOREX SPOT

                    #region DOMESTIC FOREX <State>=17 & TD
                    // This block is gated by the pair (17, 6) and fetches with the "TDR" argument.
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 6))
                    {
                        List<string> lstDomTDRKeys = Get_FOREX_Keys("DOMESTIC FOREX", "TDR");
                        foreach (string strWholeScrip in lstDomTDRKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                            "GetPipeData()", "DOMESTIC TDR Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    }
                    #endregion // of DOMESTIC FOREX TDR

                    #region MCX <State>=2
                    // Same pattern as above for MCX keys, gated by the pair (2, 1).
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1))
                    {
                        List<string> lstMCXKeys = Get_MCX_FAO_Keys();
                        foreach (string strWholeScrip in lstMCXKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                            "GetPipeData()", "MCX Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    }
                    #endregion // Of MCX

                    #region NSE <State>=4
                    // One privilege pair, (4, 1), brings in both NSE equity and NSE index keys,
                    // and a single log line after both covers them.
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1))
                    {
                        List<string> lstNSEKeys = Get_NSE_Equity_Keys();
                        foreach (string strWholeScrip in lstNSEKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }

                        List<string> lstNSEIndKeys = Get_NSE_Index_Keys();
                        foreach (string strWholeScrip in lstNSEIndKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                            "GetPipeData()", "NSE EQ Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    }

                    #endregion // Of NSE

                    #region COMEX <State>=5
                    // Same pattern as above for COMEX keys, gated by the pair (5, 1).
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(5, 1))
                    {
                        List<string> lstCOMEXKeys = Get_COMEX_FAO_Keys();
                        foreach (string strWholeScrip in lstCOMEXKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                            "GetPipeData()", "COMEX Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    }
                    #endregion // Of COMEX

                    #region NSE FUTURE & OPTIONS <State> = 4
                    // The pair (4, 2) brings in both futures and options keys. This block writes
                    // no log of its own; the total logged next includes them.
                    if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2))
                    {
                        List<string> lstNSEFutKeys = Get_NSE_Future_Keys();
                        foreach (string strWholeScrip in lstNSEFutKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }

                        List<string> lstNSEOptKeys = Get_NSE_Options_Keys();
                        foreach (string strWholeScrip in lstNSEOptKeys)
                        {
                            string[] strScripDetails = strWholeScrip.Split('~');
                            objISINCodeArrayList.Add(strScripDetails[0]);
                            m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripDetails[1]);
                        }
                    }
                    #endregion // Of NSE FUTURE & OPTIONS

                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "GetPipeData()",
                        "No. of Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                    // An empty list means no allowed block returned any key, which is reported as
                    // invalid input (PARAM_POF) rather than a server problem.
                    if (objISINCodeArrayList.Count > 0)
                    {
                        #region No. of Broadcast Check

                        // Works out how many of the new keys fit under the limit. The value is
                        // later compared with the batch size, which decides whether to trim.
                        int nCacheNoOfBcast = 0;
                        // For example, 80 scrips already on broadcast plus a new batch of 30 gives
                        // a total of 110.
                        int nTotalBroadcastAfterUpdate = m_objControlBCastMonitor.GetTotalNoOfBcastscrip()
                            + objISINCodeArrayList.Count;
                        // With a limit of 100 and a total of 110, the room left is 100 - 80 = 20,
                        // so only 20 of the 30 new keys are kept.
                        if (m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nMaxBroadCastLimit < nTotalBroadcastAfterUpdate)
                        {
                            nCacheNoOfBcast = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nMaxBroadCastLimit
                                - m_objControlBCastMonitor.GetTotalNoOfBcastscrip();
                        }
                        else
                        {
                            // Under the limit, the total is used. The total is never smaller than
                            // the batch size while the existing count is not negative, so no
                            // trimming follows. For example, a limit of 200 with a total of 110
                            // keeps all 30 keys.
                            nCacheNoOfBcast = nTotalBroadcastAfterUpdate;
                        }

                        // With the figures above, 20 < 30, so nSlot is 10 and the last 10 keys,
                        // those from the latest blocks, are removed.
                        if (nCacheNoOfBcast < objISINCodeArrayList.Count)
                        {
                            int nSlot = objISINCodeArrayList.Count - nCacheNoOfBcast;
                            objISINCodeArrayList.RemoveRange(nCacheNoOfBcast, nSlot);
                            // The same range is cut from the delete list so that it holds only
                            // keys that will actually be requested. The range is offset by the
                            // keys the delete list already held when collection began, so the
                            // indices match the ISIN list.
                            m_objScripKeyArrayListDelBcastPlugInInterface.RemoveRange(nDelListBaseCount + nCacheNoOfBcast, nSlot);
                        }

                        // Logs the count after any trimming, which is the number actually sent on.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "GetPipeData()",
                            "Actual No. of Broadcast = " + objISINCodeArrayList.Count.ToString(), (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                        #endregion // Of No. of Broadcast Check

                        /*----------------------------------------------------------------------
                        **Reset the Event
                        *-----------------------------------------------------------------------*/
                        CancelEvent.Reset();

                        /*---------------------------------------------------------------------
                        **Create Key from Segment Id, Instrument Type and Request Type for Checking KL response arrived for this request
                        *---------------------------------------------------------------------*/
                        string strKey = nSegmentId.ToString() + '|' + nInstrumentType.ToString() + '|' + nRequestType.ToString();

                        /*-----------------------------------------------------------------------
                        **Set value at this key as LastRequestSendDateTime 
                        **Add this request in m_objRequestKeyStackPlugInInterface stack in order to check response for this request is arrived
                        *-----------------------------------------------------------------------*/
                        if (-1 == UpdateResponseStatusOfRequest(strKey, m_objLastRequestSendKeepAlivePlugInInterfaceDateTime, DateTime.MinValue, 0))
                        {
                            // Stops before the key is pushed or anything is sent to the server.
                            f_strErrorMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
                            f_nResponseCode = (int)EnPlugInResponseCode.PROBLEM_SERVER;
                            return -1;
                        }
                        // Records whether this call pushed the key, so the rollback below never
                        // pops an entry that an earlier request pushed.
                        bool bKeyPushed = false;
                        // If an earlier request with the same segment, instrument and request type
                        // is still on the stack, its entry is reused instead of being pushed
                        // again.
                        if (false == m_objRequestKeyStackPlugInInterface.Contains(strKey))
                        {
                            m_objRequestKeyStackPlugInInterface.Push(strKey);
                            bKeyPushed = true;
                        }

                        // Sends the trimmed request list; only a return of -1 counts as failure
                        // here.
                        if (-1 == ProcessPortfolioInfo(objISINCodeArrayList,""))
                        {
                            /*---------------------------------------------------------------------
                            **Broadcast not started, so remove entry for this request
                            *---------------------------------------------------------------------*/
                            if (bKeyPushed && strKey.Equals(m_objRequestKeyStackPlugInInterface.Peek()))
                            {
                                // Under the lock the key just pushed is still on top, so popping
                                // it undoes only this call's push.
                                m_objRequestKeyStackPlugInInterface.Pop();
                            }
                            /*---------------------------------------------------
                            **Remove this request's keys from List For Deleting Broadcasts
                            -----------------------------------------------------*/
                            m_objScripKeyArrayListDelBcastPlugInInterface.RemoveRange(nDelListBaseCount,
                                m_objScripKeyArrayListDelBcastPlugInInterface.Count - nDelListBaseCount);

                            // The key-removal statement above starts at nDelListBaseCount, so keys
                            // saved before this call remain in the delete list for a later
                            // DeleteLorvaDexData.
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "GetPipeData()",
                                "ProcessPortfolioInfo() Failed; Problem in Sending Broadcast Request", (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                            // The caller gets the generic method-failed message; the specific
                            // cause appears only in the log.
                            f_strErrorMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
                            f_nResponseCode = (int)TickerPlant_UI.EnPlugInResponseCode.PROBLEM_SERVER;
                            return -1;
                        }
                    }
                    else
                    {
                        // Reached when no privilege check returned 1 or every allowed block
                        // returned an empty list.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "GetPipeData()", "ISIN List is blank", (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                        f_strErrorMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_INPUT;
                        // PARAM_POF is used only on this path, which separates "nothing to
                        // request" from server-side failures.
                        f_nResponseCode = (int)TickerPlant_UI.EnPlugInResponseCode.PARAM_POF;
                        return -1;
                    }
                }
            }
            catch (Exception excep)
            {
                // Catches any exception raised under the lock, including split and range errors,
                // and logs its message. Leaving the lock block releases m_objForSynch.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP,
                    "GetPipeData()", excep.Message, (short)EnErrorIndication.LEVEL_INFORMATIONAL);
                // Exceptions are reported the same way as other method failures.
                f_strErrorMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
                f_nResponseCode = (int)TickerPlant_UI.EnPlugInResponseCode.PROBLEM_SERVER;
                return -1;
            }
            // Reached only after ProcessPortfolioInfo has accepted the batch.
            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "GetPipeData()", "Process ended.", (short)EnErrorIndication.LEVEL_INFORMATIONAL);
            // Returns 0 to show the broadcast request was sent. The batch keys and the tracking
            // key stay recorded until DeleteLorvaDexData runs.
            return 0;
        }


        #endregion

    }
}
