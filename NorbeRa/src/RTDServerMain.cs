/*
 * Runs an Excel RTD server that sends subscription commands for worksheet topics as text over a
 * CopyData channel named "MyDataStream" and turns the text messages that come back into cell
 * values or worksheet rows. ConnectData and DisconnectData keep a reference count per shared key
 * from GetUniqueKey, so only a key's first topic sends an Add and only its last one sends a
 * Delete. Incoming "flag@segment|segment" messages arrive through DataReceived. Name=value
 * segments are stored per request string and their TopicIDs are queued for RefreshData, while
 * MINUTE_DATA headers become worksheet rows, handed to per-workbook multiExcel queues or buffered
 * when the sheet cannot be written. A timer resends subscriptions that have had no flag-0 data
 * yet, and an "AppUP" message resends every subscription and formula. ServerStart creates the
 * channel, tables and timer before the other methods can run, and the timer's retry pass and the
 * message handler share m_nLockVariable.
 */
using System;
using System.Threading;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using System.Diagnostics;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Reflection;
using office = Microsoft.Office.Core;
using System.Collections.Generic;
using TickerPlant_Common;


namespace NorbeRa
{
    [ComVisible(true)]
    [ProgId("TickerplantRTDServer")]
    public partial class RTDServerMain : Excel.IRtdServer  //Excel RTD servers need to implement this interface
    {
        #region "Class Members"

        /// <summary>
        /// Lock object for the request tables. The timer's retry pass and the live message
        /// handler both take it.
        /// </summary>
        private object m_nLockVariable = 1;
        /// <summary>
        /// Lock for OnTimerElapsed. System.Threading.Timer can start a new callback on a pool
        /// thread while the previous one is still running, so this keeps two retry passes from
        /// running at once.
        /// </summary>
        private object m_objTimer = 1;
        /// <summary>
        /// Set once by ServerStart. OnTimerElapsed and the message handlers call UpdateNotify on it
        /// so Excel comes back later for RefreshData.
        /// </summary>
        private IRTDUpdateEvent m_objCallbackObject; //keep a copy for when we need to callback 
        /// <summary>
        /// Maps each Excel TopicID to the request string from the topic's first argument.
        /// ConnectData creates it on first use, and RefreshData and DisconnectData read it.
        /// </summary>
        private Hashtable m_objTopicIdCollection; //Stores the Topic ID.      
        /// <summary>
        /// Reverse of m_objTopicIdCollection: maps a request string to its TopicID. The message
        /// handlers use it to find which topic an incoming name=value pair belongs to.
        /// </summary>
        private Hashtable m_objAppKeyCollection;
        /// <summary>
        /// Holds the latest value per request string, as a string or a double, written by the
        /// message handlers and read by RefreshData through the topic's request string.
        /// </summary>
        private Hashtable m_objDataDepository;
        /// <summary>
        /// Hidden window whose handle CopyData is attached to. The handle's text starts every
        /// outgoing command, followed by '~'.
        /// </summary>
        private MessageWindow m_objMessageWindow;
        /// <summary>
        /// Captured once in ServerStart and passed to CopyData.AssignHandle.
        /// </summary>
        private IntPtr windowHandle;
        /// <summary>
        /// Sends commands on the "MyDataStream" channel and raises DataReceived for incoming text.
        /// </summary>
        private CopyData m_objDataCopyingClass;
        private Queue<DataReceivedEventArgs> m_objDataQueue = new Queue<DataReceivedEventArgs>();
        /// <summary>
        /// TopicIDs that got a new value since the last RefreshData. The same id can be added more
        /// than once, and RefreshData empties the list each time.
        /// </summary>
        private ArrayList m_objArrayListUpdatedID;
        /// <summary>
        /// Reference count per unique key from GetUniqueKey, meaning how many ConnectData requests
        /// share one server subscription. The key is subscribed when the count is created at 1 and
        /// unsubscribed when a delete finds the count at 1.
        /// </summary>
        private Hashtable m_objUniqueKeyhash;
        /// <summary>
        /// Maps a unique key to the distinct formula strings sent for it (the text after the last
        /// '?'). They are kept so every formula can be sent again after an "AppUP" message.
        /// </summary>
        private Hashtable m_objExcelFormulaCollection;
        /// <summary>
        /// Values that arrived for a subscribed key, keyed by full request string. ConnectData
        /// returns a stored value as the topic's first result and then removes it.
        /// </summary>
        private Hashtable m_objHashOfflineTicks;
        /// <summary>
        /// Unique keys still waiting for their first flag-0 message, each mapped to the request
        /// string to resend. OnTimerElapsed walks this table, and the first flag-0 value for the
        /// key removes the entry.
        /// </summary>
        private Hashtable m_objPendingDataHashTable;
        /// <summary>
        /// Attempt count per pending unique key. SendAddRequestToServer raises it and
        /// OnTimerElapsed compares it with its retry limit of 5.
        /// </summary>
        private Hashtable m_objPendingDataCountHashTable;
        private Hashtable m_objHashStoredTicks;
        /// <summary>
        /// Raw message texts queued per MINUTE_DATA header while the target sheet is not found or
        /// Excel is in edit mode. The queue length is capped by the header's max-row field, and
        /// addDataToExcel replays and removes it.
        /// </summary>
        private Hashtable m_objHashTableOnlineTickDataValues;
        /// <summary>
        /// CSV block saved under its MINUTE_DATA header when a STATICMINUTE_DATA paste could not
        /// run because Excel was in edit mode. It is pasted before the next row for that header is
        /// written.
        /// </summary>
        private Hashtable m_objHashTableCSVValues;
        /// <summary>
        /// Cache from a header's sheet id (its second '#' field) to the worksheet, filled by
        /// searchWorksheet.
        /// </summary>
        private Dictionary<string, Worksheet> m_objDictionaryWorksheets;
        /// <summary>
        /// multiExcel handlers whose data threads ServerTerminate stops.
        /// </summary>
        private Dictionary<string, multiExcel> m_objDictionaryMultiExcels;
        private Dictionary<string, multiExcel> m_objDictionaryWorkSheetMultiExcels;
        /// <summary>
        /// Number of ConnectData calls, used only in the MINUTE_DATA Add log line.
        /// </summary>
        private int m_ncountrequest = 0;

        /// <summary>
        /// Retry timer. ServerStart creates it with a 5 s period, and the AppUP handling replaces
        /// it with one of 2 s.
        /// </summary>
        private System.Threading.Timer m_objTimer1;
        /// <summary>
        /// Raised by ServerStart so a handler can hand back the Excel Application through its ref
        /// argument.
        /// </summary>
        public static event GetExcelInstanceEventHandler GetExcelInstance;
        /// <summary>
        /// Invoked with 0 by ServerTerminate.
        /// </summary>
        public static event ExitClearance CloseWindow;
        /// <summary>
        /// Excel Application obtained through GetExcelInstance. It stays null when no handler is
        /// attached or the handler throws, and the MINUTE_DATA paths check it before using it.
        /// </summary>
        private Excel.Application m_objExcelApplication = null;
        /// <summary>
        /// Static copy of the same reference, set together with m_objExcelApplication in
        /// ServerStart.
        /// </summary>
        private static Excel.Application m_objExcelApplicationStatic = null;
        /// <summary>
        /// Delegate bound to addDataToExcel by the constructor.
        /// </summary>
        private AddDataToEXCELAysnc m_objPrintDataToExcel;
        /// <summary>
        /// Static lock shared by addDataToExcel and addDataToExcelMultiThreaded across all
        /// instances, so no two row writes run at once. Both call Pulse on it and sleep while still
        /// holding it.
        /// </summary>
        private static object lockobject = new object();
        /// <summary>
        /// Replaced by a new object each time ServerStart runs.
        /// </summary>
        private static object m_objLock = null;
        private System.Threading.Thread m_objThreadMultiExcel;
        #endregion


        #region "Class Methods and Constructor"

        //***************************************
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// Creates the delegate used to print data to Excel.
        /// </remarks>
        //***************************************
        public RTDServerMain()
        {
            // The constructor sets up nothing else. The channel and most tables wait for
            // ServerStart, and the topic maps wait for the first ConnectData.
            m_objPrintDataToExcel = new AddDataToEXCELAysnc(addDataToExcel);

        }

        //***************************************
        /// <summary>
        /// ConnectData:starts the data stream if it has not started.
        /// </summary>
        /// <param name="TopicID">System generated Topic ID</param>
        /// <param name="Strings">Client passes them in</param>
        /// <param name="GetNewValues">Flag to return data since last called</param>
        /// <returns>Returns data to the client.</returns>
        //***************************************	
        public object ConnectData(int TopicID, ref Array Strings, ref bool GetNewValues)
        {
            // Only the first RTD argument is read. That string keys the topic maps, the stored
            // values and the offline ticks, and any further arguments are ignored.
            string strstring = Convert.ToString(Strings.GetValue(0));

            // These four tables are created here on first use. The other tables come from
            // ServerStart, which Excel runs before any ConnectData.
            if (m_objTopicIdCollection == null)
            {
                m_objTopicIdCollection = new Hashtable();
            }
            if (m_objAppKeyCollection == null)
            {
                m_objAppKeyCollection = new Hashtable();
            }
            if (m_objUniqueKeyhash == null)
            {
                m_objUniqueKeyhash = new Hashtable();
            }
            if (m_objExcelFormulaCollection == null)
            {
                m_objExcelFormulaCollection = new Hashtable();
            }

            // Only a new TopicID is recorded. A repeated ConnectData for the same topic still goes
            // through SendAddRequestToServer below, so it still adds a reference to the key.
            if (!m_objTopicIdCollection.ContainsKey(TopicID))
            {
                m_objTopicIdCollection.Add(TopicID, strstring);
                m_objAppKeyCollection.Add(strstring, TopicID);
            }
          

            string returnString = "";
            double returndouble = 0;

            //Call subroutine to add request to hashtable

            try
            {
                // The counter is only read by the MINUTE_DATA log line in SendAddRequestToServer.
                m_ncountrequest++;
                // If sending fails, the error is logged and the topic still gets its initial
                // result below.
                SendAddRequestToServer(strstring);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("RTDServerMain", "ConnectData() ", "Error occured during connect ==> " + ex.Message, 1);
            }
            // A value may already be stored for this exact string, put there by a flag-0 message.
            // It is returned as the first result and removed, so later changes arrive only through
            // RefreshData. It comes back as text when the string contains "#S#" or the value is
            // empty, and as a number otherwise. For example, "K#S#P" holding "abc" returns "abc",
            // while "K#P" holding "12.5" returns 12.5.
            if (m_objHashOfflineTicks.ContainsKey(strstring))
            {
                if (strstring.Contains("#S#") || Convert.ToString(m_objHashOfflineTicks[strstring]) == "")
                {
                    returnString = Convert.ToString(m_objHashOfflineTicks[strstring]);
                    m_objHashOfflineTicks.Remove(strstring);
                    GetNewValues = true;
                    return returnString;
                }
                else
                {
                    returndouble = Convert.ToDouble(m_objHashOfflineTicks[strstring]);
                    m_objHashOfflineTicks.Remove(strstring);
                    GetNewValues = true;
                    return returndouble;
                }
            }
            // Every return path sets GetNewValues to true. With no stored value, the cell starts
            // as an empty string until RefreshData delivers a value.
            GetNewValues = true;
            return returnString;
        }

        //***************************************
        /// <summary>
        /// SendAddRequestToServer:Subscribes a key at the data server.
        /// </summary>
        /// <param name="l_strstring">Request string passed by the client</param>
        //***************************************		
        private void SendAddRequestToServer(string l_strstring)
        {
            // Request strings that differ only after their last '#' map to the same unique key and
            // so share one server subscription.
            string uniquekey = GetUniqueKey(l_strstring);
            // The key is already subscribed, so only the reference count goes up (for example from
            // 2 to 3) and no second Add is sent. A formula suffix is still sent and recorded.
            if (m_objUniqueKeyhash.ContainsKey(uniquekey))
            {
                int nuniquekey = Convert.ToInt32(m_objUniqueKeyhash[uniquekey]);
                m_objUniqueKeyhash[uniquekey] = nuniquekey + 1;
                if (l_strstring.Contains("?"))
                {
                    // The formula is the text after the last '?'. For request "K#F?avg" with
                    // handle 1234, the unique key is "K" and the text sent is "1234~FormulaK#avg".
                    string formulastring = l_strstring.Substring(l_strstring.LastIndexOf("?") + 1);
                    m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~Formula" + uniquekey + "#" + formulastring);
                    // Each formula is stored once per key. A repeated suffix is sent again but not
                    // added to the list a second time.
                    if (!m_objExcelFormulaCollection.ContainsKey(uniquekey))
                    {
                        ArrayList addformulalist = new ArrayList();
                        addformulalist.Add(formulastring);
                        m_objExcelFormulaCollection.Add(uniquekey, addformulalist);
                    }
                    else
                    {
                        ArrayList addformulalist = (ArrayList)m_objExcelFormulaCollection[uniquekey];
                        if (!addformulalist.Contains(formulastring))
                        {
                            addformulalist.Add(formulastring);
                            m_objExcelFormulaCollection[uniquekey] = addformulalist;
                        }
                    }
                }
            }
            else
            {
                // On the first reference the key becomes pending, so OnTimerElapsed will resend it
                // until flag-0 data arrives. If the key is still pending, as in the timer's
                // delete-then-add resend, its attempt count goes up instead.
                if (m_objPendingDataHashTable.ContainsKey(uniquekey))
                {
                    int count = Convert.ToInt32(m_objPendingDataCountHashTable[uniquekey]);
                    m_objPendingDataCountHashTable[uniquekey] = count + 1;
                }
                else
                {
                    m_objPendingDataHashTable.Add(uniquekey, l_strstring);
                    m_objPendingDataCountHashTable.Add(uniquekey, 1);
                }
                // The reference count starts at 1. OnTimerElapsed overwrites it again after its
                // resend.
                m_objUniqueKeyhash.Add(uniquekey, 1);

                // The command word depends on the key's prefix. FWRC1, FWRC2, FWRC3 and OPRC each
                // have their own Add command, MINUTE_DATA needs a sheet name, and any other key
                // gets a plain "~Add".
                if (uniquekey.StartsWith("FWRC1"))
                {
                    // The text is the handle, '~', the command and the unique key. For handle 1234
                    // and key "FWRC1X" it reads "1234~FWRC1AddFWRC1X".
                    m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~FWRC1Add" + uniquekey);
                }
                else if (uniquekey.StartsWith("FWRC2"))
                {
                    m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~FWRC2Add" + uniquekey);

                }
                else if (uniquekey.StartsWith("FWRC3"))
                {
                    m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~FWRC3Add" + uniquekey);
                }
                else if (uniquekey.StartsWith("OPRC"))
                {
                    m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~OPRCAdd" + uniquekey);
                }
                else if (uniquekey.StartsWith("MINUTE_DATA"))
                {
                    // Without an Excel reference no Add goes out for a MINUTE_DATA key. The key
                    // still counts as subscribed and pending, so the timer's resend comes back to
                    // this check.
                    if (m_objExcelApplication != null)
                    {
                        string sheetname = "";
                        bool bisfound = false;
                        // Scans every sheet of every open workbook for a custom property named
                        // exactly like the unique key. That property's value is the sheet name
                        // appended after "##".
                        foreach (Workbook workbook in m_objExcelApplication.Workbooks)
                        foreach (Worksheet worksheet in workbook.Worksheets)
                        {
                            // The two foreach loops share one body, so the break at the end only
                            // leaves the sheet loop. This check makes each later workbook's sheet
                            // loop stop at once, so at most one Add is sent.
                            if (bisfound)
                            {
                                break;
                            }
                            for (int ncount = 1; ncount <= worksheet.CustomProperties.Count; ncount++)
                            {
                                if (worksheet.CustomProperties[ncount].Name == uniquekey)
                                {
                                    sheetname = Convert.ToString(worksheet.CustomProperties[ncount].Value);
                                    bisfound = true;
                                    break;
                                }
                            }
                            if (bisfound)
                            {
                                // The log line includes m_ncountrequest, the running total of
                                // ConnectData calls.
                                CErrorLog.WriteLog("RTDServerMain", "SendAddRequestToServer() ", "Send Add Request for " + uniquekey + "== Date == " + DateTime.Now.ToString()+" Request Count --> "+m_ncountrequest , 1);
                                m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~Add" + uniquekey + "##" + sheetname);
                                break;
                            }
                        }
                        
                    }
                }
                else
                {
                    // Plain keys send Add and then any formula suffix. The prefixed branches above
                    // send no formula on a first reference.
                    m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~Add" + uniquekey);
                    if (l_strstring.Contains("?"))
                    {
                        string formulastring = l_strstring.Substring(l_strstring.LastIndexOf("?") + 1);
                        m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~Formula" + uniquekey + "#" + formulastring);
                        if (!m_objExcelFormulaCollection.ContainsKey(uniquekey))
                        {
                            ArrayList addformulalist = new ArrayList();
                            addformulalist.Add(formulastring);
                            m_objExcelFormulaCollection.Add(uniquekey, addformulalist);
                        }
                        else
                        {
                            ArrayList addformulalist = (ArrayList)m_objExcelFormulaCollection[uniquekey];
                            if (!addformulalist.Contains(formulastring))
                            {
                                addformulalist.Add(formulastring);
                                m_objExcelFormulaCollection[uniquekey] = addformulalist;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Undoes one SendAddRequestToServer. A count above 1 is only decremented. At 1 the method
        /// sends the prefix's Delete command and drops the key's reference count, buffered rows and
        /// saved CSV. With f_bIsTimerReq true the pending entry and its attempt count are kept, so
        /// the timer's next SendAddRequestToServer raises that count. With false the pending entry
        /// is dropped as well. An unknown key does nothing.
        /// </summary>
        private void SendDeleteRequestToServer(string l_strstring, bool f_bIsTimerReq)
        {
            string uniquekey = GetUniqueKey(l_strstring);
            if (m_objUniqueKeyhash.ContainsKey(uniquekey))
            {
                int nuniquekey = Convert.ToInt32(m_objUniqueKeyhash[uniquekey]);
                if (nuniquekey == 1)
                {
                    if (uniquekey.StartsWith("FWRC1"))
                    {
                        m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~FWRC1Delete" + uniquekey);
                    }
                    else if (uniquekey.StartsWith("FWRC2"))
                    {
                        m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~FWRC2Delete" + uniquekey);
                    }
                    else if (uniquekey.StartsWith("FWRC3"))
                    {
                        m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~FWRC3Delete" + uniquekey);
                    }
                    else if (uniquekey.StartsWith("OPRC"))
                    {
                        m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~OPRCDelete" + uniquekey);
                    }
                    else
                    {
                        // MINUTE_DATA keys also end up here and get a plain "~Delete" with no
                        // sheet name.
                        m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~Delete" + uniquekey);
                    }
                    // After this removal, a later ConnectData for the same key is treated as a
                    // first reference again.
                    m_objUniqueKeyhash.Remove(uniquekey);
                    if (m_objHashTableOnlineTickDataValues.ContainsKey(uniquekey))
                    {
                        m_objHashTableOnlineTickDataValues.Remove(uniquekey);
                    }
                    if (m_objHashTableCSVValues.ContainsKey(uniquekey))
                    {
                        m_objHashTableCSVValues.Remove(uniquekey);
                    }

                    if (!f_bIsTimerReq)
                    {
                        if (m_objPendingDataHashTable.ContainsKey(uniquekey))
                        {
                            m_objPendingDataHashTable.Remove(uniquekey);
                        }
                        if (m_objPendingDataCountHashTable.ContainsKey(uniquekey))
                        {
                            m_objPendingDataCountHashTable.Remove(uniquekey);
                        }
                    }
                    // Logged only when a Delete was actually sent.
                    multiExcel.WriteLog("SendDeleteRequest", "SendDeleteRequestToServer", "Delete Request for " + uniquekey + "");
                }
                else
                {
                    m_objUniqueKeyhash[uniquekey] = nuniquekey - 1;
                }
            }
        }

        /// <summary>
        /// Builds the shared subscription key from a request string. It cuts everything from the
        /// last '#' on, then cuts a trailing "#S", then turns any remaining '#' into '|'. For
        /// example, "A#B#S#LTP" becomes "A#B#S", then "A#B", then "A|B". A string with no '#' is
        /// returned unchanged, so a unique key run through here again stays the same.
        /// </summary>
        private string GetUniqueKey(string f_strKey)
        {
            if (f_strKey.Contains("#"))
            {
                f_strKey = f_strKey.Remove(f_strKey.LastIndexOf("#"));
            }
            if (f_strKey.EndsWith("#S"))
            {
                f_strKey = f_strKey.Remove(f_strKey.LastIndexOf("#S"));
            }
            f_strKey = f_strKey.Replace("#", "|");
            return f_strKey;
        }

        //***************************************
        /// <summary>
        /// DisconnectData:Removes a connection from the hashtable.
        /// </summary>
        /// <param name="TopicID"></param>
        //***************************************		
        public void DisconnectData(int TopicID)
        {
            // Unknown TopicIDs are ignored. The next three steps read the request string through
            // the topic map, so the topic entry has to be removed last.
            if(m_objTopicIdCollection.ContainsKey(TopicID))
            //Remove this connection from the hashtable
            {
                SendDeleteRequestToServer(Convert.ToString(m_objTopicIdCollection[TopicID]), false);
                // Drops any stored value that was never delivered, so a later ConnectData with the
                // same string does not get it as its first result.
                m_objHashOfflineTicks.Remove(Convert.ToString(m_objTopicIdCollection[TopicID]));
                m_objAppKeyCollection.Remove(m_objTopicIdCollection[TopicID]);
                m_objTopicIdCollection.Remove(TopicID);    // Remove the topic id
                // ArrayList.Remove drops only the first matching id. Any other copies stay in the
                // list, and RefreshData skips them because the topic is gone.
                m_objArrayListUpdatedID.Remove(TopicID);
            }
        }

        //***************************************
        /// <summary>
        /// RTD server will call this periodically to
        /// keep clients alive.
        /// </summary>
        /// <returns></returns>
        //***************************************		
        public int Heartbeat()
        {
            // Under IRtdServer, returning 1 tells Excel the server is still alive.
            return 1;
        }

        //***************************************
        /// <summary>
        /// RefreshData:Gets data from the data hashtable
        /// </summary>
        /// <param name="TopicCount">TopicCount for function</param>
        /// <returns></returns>
        //***************************************		
        public Array RefreshData(ref int TopicCount)
        {

            // The array is sized by the list length, which counts duplicate and disconnected ids.
            // Columns at index TopicCount and beyond stay null.
            object[,] returnArray = new object[2, m_objArrayListUpdatedID.Count];
            int ncount = 0;
            // For example, a list [7, 7, 9] where topic 9 is disconnected gives columns (7, v) and
            // (7, v) with TopicCount 2. Duplicate ids repeat the same current value.
            foreach(int topicid in m_objArrayListUpdatedID)
            {
                if (m_objTopicIdCollection.ContainsKey(topicid))
                {
                    returnArray[0, ncount] = topicid;
                    // The value is found through the topic's request string. A topic with no
                    // stored value yet yields null.
                    returnArray[1, ncount] = m_objDataDepository[m_objTopicIdCollection[topicid]];
                    ncount++;   
                }
            }
            TopicCount = ncount;
            // Clearing the list after the copy reports each change once. Ids added after this
            // point wait for the next call.
            m_objArrayListUpdatedID.Clear();
            return returnArray;
        }

        //***************************************
        /// <summary>
        /// ServerStart:This is the method Excel will call
        /// when it starts the RTD server. Just prepare everything
        /// for processing here.
        /// </summary>
        /// <param name="CallbackObject"></param>
        /// <returns></returns>
        //***************************************		
        public int ServerStart(IRTDUpdateEvent CallbackObject)
        {
            // A new object is created on every start.
            m_objLock = new object();
            //Save our callback object
            m_objCallbackObject = CallbackObject;

            //Call back every second to check for new data. Excel decides when it wants to.
            m_objCallbackObject.HeartbeatInterval = 1000;

            //Get a handle to the message window so we can copy data across threads.
            m_objMessageWindow = new MessageWindow();
            // The window is never shown; it is only needed for its handle.
            m_objMessageWindow.Visible = false;
            windowHandle = m_objMessageWindow.Handle;

            //Class that will copy the data across threads. Pass it our message window.
            m_objDataCopyingClass = new CopyData();

            //Add an event handler for when a data comes in.
            m_objDataCopyingClass.DataReceived += new DataReceivedEventHandler(m_objDataCopyingClass_DataReceived);

            //Assign our message window handler
            m_objDataCopyingClass.AssignHandle(windowHandle);

            //Add a communication channel
            m_objDataCopyingClass.Channels.Add("MyDataStream");

            // Initialize hash tables and array lists            
            m_objDataDepository = new Hashtable();
            // These tables must exist before the timer below first fires, because OnTimerElapsed
            // and the message handlers read them without a null check.
            m_objArrayListUpdatedID = new ArrayList();
            m_objHashOfflineTicks = new Hashtable();
            m_objPendingDataHashTable = new Hashtable();
            m_objPendingDataCountHashTable = new Hashtable();
            m_objHashStoredTicks = new Hashtable();
            m_objHashTableOnlineTickDataValues = new Hashtable();
            m_objHashTableCSVValues = new Hashtable();
            m_objDictionaryWorksheets = new Dictionary<string, Worksheet>();
            m_objDictionaryMultiExcels = new Dictionary<string, multiExcel>();
            m_objDictionaryWorkSheetMultiExcels = new Dictionary<string, multiExcel>();
            try
            {
                // With no subscriber, m_objExcelApplication stays null. No sheet is written and no
                // MINUTE_DATA Add is sent.
                if (GetExcelInstance != null)
                {
                    GetExcelInstance(this, ref m_objExcelApplication);
                    // Static copy of the instance field.
                    m_objExcelApplicationStatic = m_objExcelApplication;
                }
            }
            catch (Exception e)
            {
                // If the handler throws, the server keeps running without Excel automation.
                m_objExcelApplication = null;
            }

            //Start the timer that retries pending requests
            m_objTimer1 = new System.Threading.Timer(new TimerCallback(OnTimerElapsed), null, 5000, 5000);
            // Returning 1 reports a successful start. The timer created above first fires after 5
            // s and then every 5 s.
            return 1;

        }

        //**************************************
        /// <summary>
        /// OnTimerElapsed
        ///  - Resends requests that got no data yet.
        ///	 - Notifies Excel when there are updated topics.
        /// </summary>
        //**************************************
        private void OnTimerElapsed(object obj)
        {
            // The empty catch ends only the current tick. The timer keeps firing.
            try
            {
                lock (m_objTimer)
                {
                    
                    // This lock has no braces, so it covers only the following if. The retry pass
                    // runs under the same lock as addDataToExcelWorksheetMultiThreaded, and the
                    // UpdateNotify check after it does not.
                    lock (m_nLockVariable)
                    if (m_objPendingDataHashTable.Count > 0)
                    {
                        // Retry limit: a key is resent while its attempt count is at most 5, or at
                        // most 10 for MINUTE_DATA keys, whose count rises twice per resend.
                        int maxcount = 5;
                        Hashtable copyspendinghashTable = new Hashtable();
                        // The loop runs over a clone because SendDeleteRequestToServer and
                        // SendAddRequestToServer change m_objPendingDataHashTable. Changing a
                        // Hashtable while enumerating it throws.
                        copyspendinghashTable = (Hashtable)m_objPendingDataHashTable.Clone();
                        try
                        {
                            foreach (object key in copyspendinghashTable.Keys)
                            {
                                int count = Convert.ToInt32(m_objPendingDataCountHashTable[key]);
                                // MINUTE_DATA keys are resent only on ticks where the count is
                                // even, and an odd count is just raised by one. Starting from 1,
                                // the counts go 1→2, then resend (2→3), 3→4, resend (4→5), and so
                                // on up to resend at 10 (10→11), then 11→12. At 12, 12/2 = 6 is
                                // over 5, so the key is neither resent nor raised again.
                                if (key.ToString().StartsWith("MINUTE_DATA"))
                                {
                                    if (count % 2 == 0)
                                    {
                                        if (count / 2 <= maxcount)
                                        {
                                            // The reference count is saved and forced to 1 so
                                            // SendDeleteRequestToServer really sends Delete,
                                            // instead of just decrementing. The Add then
                                            // subscribes the key again and raises its attempt
                                            // count. Restoring the saved count keeps the
                                            // references of topics that are still connected. Each
                                            // resend also drops the key's buffered rows and saved
                                            // CSV.
                                            int uniquekeyno = Convert.ToInt32(m_objUniqueKeyhash[key]);
                                            m_objUniqueKeyhash[key] = 1;
                                            SendDeleteRequestToServer(Convert.ToString(copyspendinghashTable[key]), true);
                                            SendAddRequestToServer(Convert.ToString(copyspendinghashTable[key]));
                                            m_objUniqueKeyhash[key] = uniquekeyno;
                                        }
                                    }
                                    else
                                    {
                                        m_objPendingDataCountHashTable[key] = count + 1;
                                    }
                                }
                                else
                                {
                                    // Other keys are resent on every tick. Counts 1 to 5 each
                                    // cause a resend that raises the count by one. At 6 the key
                                    // stays pending with no further resends until flag-0 data or a
                                    // disconnect removes it.
                                    if (count <= maxcount)
                                    {
                                        int uniquekeyno = Convert.ToInt32(m_objUniqueKeyhash[key]);
                                        m_objUniqueKeyhash[key] = 1;
                                        SendDeleteRequestToServer(Convert.ToString(copyspendinghashTable[key]), true);
                                        SendAddRequestToServer(Convert.ToString(copyspendinghashTable[key]));
                                        m_objUniqueKeyhash[key] = uniquekeyno;
                                    }
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                        }

                    }
                    // Excel is asked to call RefreshData only when at least one topic changed
                    // since the last call.
                    lock (m_objArrayListUpdatedID)
                    {
                        if (m_objArrayListUpdatedID != null && m_objArrayListUpdatedID.Count != 0)
                        {
                            m_objCallbackObject.UpdateNotify(); //Tell Excel to call us when possible to get the data.
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Probes whether Excel accepts automation right now. If Interactive is true, it is
        /// switched off and on again, and an exception from either assignment is taken as edit
        /// mode, so the method returns true. If Interactive is already false, the method returns
        /// false without probing.
        /// </summary>
        public bool IsExcelInEditMode()
        {
            if (m_objExcelApplication.Interactive)
            {
                try
                {
                    m_objExcelApplication.Interactive = false;
                    m_objExcelApplication.Interactive = true;
                }
                catch (Exception ex)
                {
                    return true;
                }
                return false;
            }
            return false;

        }


        /// <summary>
        /// Runs the same probe as the parameterless overload; the result does not depend on the
        /// name passed.
        /// </summary>
        public bool IsExcelInEditMode(string f_strWorksheetname)
        {
            if (m_objExcelApplication.Interactive)
            {
                try
                {
                    m_objExcelApplication.Interactive = false;
                    m_objExcelApplication.Interactive = true;
                }
                catch (Exception ex)
                {
                    return true;
                }
                return false;
            }
            return false;

        }
        /// <summary>
        /// Handles data received through the copy data channel.
        /// </summary>
        private void m_objDataCopyingClass_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // Every incoming message goes through the multithreaded handler, which holds
            // m_nLockVariable.
            addDataToExcelWorksheetMultiThreaded(e);
        }

        /// <summary>
        /// Finds the worksheet for a header using its sheet id, the second '#' field of the first
        /// segment. A cache hit sets the flag and the sheet directly. Otherwise the code scans
        /// workbooks and sheets for a custom property whose name starts with "TICKERMINUTEDATA",
        /// with that prefix replaced by "T". For example, a property "TICKERMINUTEDATA12" matches
        /// header "MINUTE_DATA#T12#...". A match is cached. With no match, both ref arguments keep
        /// the values the caller passed.
        /// </summary>
        private void searchWorksheet(String[] l_strdataStringArray, ref Excel.Worksheet l_objCurrentWorksheet, ref bool l_bIsWorksheetFound)
        {
            if (!m_objDictionaryWorksheets.ContainsKey(l_strdataStringArray[0].Split('#')[1]))
            {
                foreach (object m_objworkbook in m_objExcelApplication.Workbooks)
                {
                    // There are two flags because a break only leaves the innermost loop. The
                    // sheet flag stops the sheet loop, and this per-workbook flag then stops the
                    // workbook loop.
                    bool l_bIsworkbookfound = false;
                    Excel.Workbook m_objWorkBookCast = (Excel.Workbook)m_objworkbook;
                    foreach (object m_objworksheet in m_objWorkBookCast.Worksheets)
                    {
                        Excel.Worksheet m_objWorksheetCast = (Excel.Worksheet)m_objworksheet;
                        for (int count = 1; count <= m_objWorksheetCast.CustomProperties.Count; count++)
                        {
                            if (m_objWorksheetCast.CustomProperties[count].Name.StartsWith("TICKERMINUTEDATA"))
                            {
                                string l_strsheetname = m_objWorksheetCast.CustomProperties[count].Name.Replace("TICKERMINUTEDATA", "T");
                                if (l_strdataStringArray[0].Split('#')[1] == l_strsheetname)
                                {
                                    l_bIsWorksheetFound = l_bIsworkbookfound = true;
                                    break;
                                }
                            }
                        }
                        if (l_bIsWorksheetFound)
                        {
                            l_objCurrentWorksheet = m_objWorksheetCast;
                            if (!m_objDictionaryWorksheets.ContainsKey(l_strdataStringArray[0].Split('#')[1]))
                            {
                                m_objDictionaryWorksheets.Add(l_strdataStringArray[0].Split('#')[1], l_objCurrentWorksheet);
                            }
                            break;
                        }
                    }
                    // Set together with l_bIsWorksheetFound, so the scan ends at the first
                    // matching sheet.
                    if (l_bIsworkbookfound)
                    {
                        break;
                    }
                }
            }
            else
            {
                l_bIsWorksheetFound = true;
                l_objCurrentWorksheet = m_objDictionaryWorksheets[l_strdataStringArray[0].Split('#')[1]];
            }
        }

        /// <summary>
        /// Writes one header's rows under lockobject. First it replays any messages buffered for
        /// this header, oldest first, then it writes the current values to row l_nRowStart+1. The
        /// parameters come from the header fields parsed by the caller, and l_objKeyArray is a
        /// single row holding one value per segment after the header.
        /// </summary>
        private void addDataToExcel(int f_nonlineflag, String[] l_strdataStringArray, Excel.Worksheet l_objCurrentWorksheet, int l_nRowStart, int l_nColStart, int l_nColRange, int l_nMaxRows, object[,] l_objKeyArray)
        {
            lock (lockobject)
            {
                Range range = null;
                string l_strvaluelist = "";
                // The custom property named by the header's unique key holds a '^'-separated
                // column list. The position of "dtDateTime" in it is the offset of the date
                // column. For example, the value "Open^dtDateTime^High" gives offset 1, and a list
                // without it gives -1, meaning no date formatting.
                string formulakey = GetUniqueKey(l_strdataStringArray[0]);
                for (int customcounter = 1; customcounter <= l_objCurrentWorksheet.CustomProperties.Count; customcounter++)
                {
                    if (l_objCurrentWorksheet.CustomProperties[customcounter].Name == formulakey)
                    {
                        l_strvaluelist = Convert.ToString(l_objCurrentWorksheet.CustomProperties[customcounter].Value);
                        break;
                    }
                }

                int l_nIndexofDateCol = -1;
                if (l_strvaluelist != "")
                {
                    String[] l_strDateList = l_strvaluelist.Split('^');
                    for (int count = 0; count < l_strDateList.Length; count++)
                    {
                        if (l_strDateList[count] == "dtDateTime")
                        {
                            l_nIndexofDateCol = count;
                            break;
                        }
                    }
                }

                // Buffered rows are written before the current one so they land in arrival order.
                // The queue is copied to an array and its table entry is removed before the writes
                // start.
                if (m_objHashTableOnlineTickDataValues.ContainsKey(l_strdataStringArray[0]))
                {

                    Queue l_objQueKeyvalues = (Queue)m_objHashTableOnlineTickDataValues[l_strdataStringArray[0]];
                    Array l_objArrKeyvalues = Array.CreateInstance(typeof(object), l_objQueKeyvalues.Count);
                    l_objQueKeyvalues.CopyTo(l_objArrKeyvalues, 0);
                    m_objHashTableOnlineTickDataValues.Remove(l_strdataStringArray[0]);

                    foreach (object objkeyvalue in l_objArrKeyvalues)
                    {
                        string strdataflow = Convert.ToString(objkeyvalue);
                        string[] l_strdataStringArray1 = strdataflow.Split('@');
                        int flag = Convert.ToInt32(l_strdataStringArray1[0]);
                        strdataflow = l_strdataStringArray1[1];
                        String[] l_strdataStringArray2 = strdataflow.Split('|');
                        // Each buffered message is parsed again into one row: every segment after
                        // the header, taking the text after the first '='. For example,
                        // "1@MINUTE_DATA#T1#5#2#2#x#10|O=1|H=2" gives flag 1 and values ["1",
                        // "2"].
                        object[,] l_objKeyArray1 = new object[1, (l_strdataStringArray2.Length - 1)];
                        for (int count = 0; count < (l_strdataStringArray2.Length - 1); count++)
                        {
                            l_objKeyArray1.SetValue(l_strdataStringArray2[count + 1].Split('=')[1], 0, count);
                        }

                        // With a bounded window (max rows > 0) and any flag but 2, the row at
                        // l_nRowStart+l_nMaxRows is deleted first. Flag 1 then inserts a blank row
                        // at l_nRowStart+1, so the window keeps l_nMaxRows rows. Flag 2 only
                        // overwrites row l_nRowStart+1. For example, start 5, max 10, column 2 and
                        // range 4 delete B15:E15, insert at B6:E6 and write B6:E6.
                        if (l_nMaxRows > 0)
                        {
                            if (flag != 2)
                            {
                                range = l_objCurrentWorksheet.get_Range(l_objCurrentWorksheet.Cells[l_nRowStart + l_nMaxRows, l_nColStart], l_objCurrentWorksheet.Cells[l_nRowStart + l_nMaxRows, l_nColStart + l_nColRange - 1]);
                                range.Delete(XlDeleteShiftDirection.xlShiftUp);
                            }
                        }
                        if (flag == 1)
                        {
                            range = l_objCurrentWorksheet.get_Range(l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart], l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nColRange - 1]);
                            range.Insert(Excel.XlInsertShiftDirection.xlShiftDown);
                        }
                        // Only the single date cell of the newly written row is formatted.
                        if (l_nIndexofDateCol != -1)
                        {
                            range = l_objCurrentWorksheet.get_Range(l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nIndexofDateCol], l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nIndexofDateCol]);
                            range.NumberFormat = "dd MMM yyyy hh:mm:ss";
                        }
                        l_objCurrentWorksheet.get_Range(l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart], l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nColRange - 1]).set_Value(Type.Missing, l_objKeyArray1);
                    }
                }

                // The current message follows the same delete, insert, format and write order as
                // the replayed ones. A failed delete is ignored here.
                if (l_nMaxRows > 0)
                {
                    if (f_nonlineflag != 2)
                    {
                        try
                        {
                            range = l_objCurrentWorksheet.get_Range(l_objCurrentWorksheet.Cells[l_nRowStart + l_nMaxRows, l_nColStart], l_objCurrentWorksheet.Cells[l_nRowStart + l_nMaxRows, l_nColStart + l_nColRange - 1]);
                            range.Delete(XlDeleteShiftDirection.xlShiftUp);
                        }
                        catch
                        {
                        }
                    }


                }
                if (f_nonlineflag == 1)
                {
                    range = l_objCurrentWorksheet.get_Range(l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart], l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nColRange - 1]);
                    range.Insert(Excel.XlInsertShiftDirection.xlShiftDown);
                }
                if (l_nIndexofDateCol != -1)
                {
                    range = l_objCurrentWorksheet.get_Range(l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nIndexofDateCol], l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nIndexofDateCol]);
                    range.NumberFormat = "dd MMM yyyy hh:mm:ss";
                }
                l_objCurrentWorksheet.get_Range(l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart], l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nColRange - 1]).set_Value(Type.Missing, l_objKeyArray);

                // Pulse wakes one thread waiting on lockobject, if any. The 100 ms Sleep happens
                // while the lock is still held, so consecutive row writes are at least 100 ms
                // apart.
                System.Threading.Monitor.Pulse(lockobject);

                System.Threading.Thread.Sleep(100);
            }
        }


        //***************************************
        /// <summary>
        /// ServerTerminate
        ///  - Called when excel terminates the RTD server.
        ///	 - Time to cleanup.
        /// </summary>
        //***************************************
        public void ServerTerminate()
        {
            // The timer is disposed first, so no retry pass resubscribes keys while the tables are
            // being cleared.
            m_objTimer1.Dispose();
            m_objArrayListUpdatedID.Clear();

            // One Delete is sent per subscribed key, whatever its reference count. MINUTE_DATA
            // keys get the plain "~Delete".
            foreach (DictionaryEntry hashformula in m_objUniqueKeyhash)
            {
                if (Convert.ToString(hashformula.Key).StartsWith("FWRC1"))
                {
                    m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~FWRC1Delete" + Convert.ToString(hashformula.Key));
                }
                else if (Convert.ToString(hashformula.Key).StartsWith("FWRC2"))
                {
                    m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~FWRC2Delete" + Convert.ToString(hashformula.Key));
                }
                else if (Convert.ToString(hashformula.Key).StartsWith("FWRC3"))
                {
                    m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~FWRC3Delete" + Convert.ToString(hashformula.Key));
                }
                else if (Convert.ToString(hashformula.Key).StartsWith("OPRC"))
                {
                    m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~OPRCDelete" + Convert.ToString(hashformula.Key));
                }
                else
                {
                    m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~Delete" + Convert.ToString(hashformula.Key));
                }
            }
            m_objPendingDataHashTable.Clear();
            m_objPendingDataCountHashTable.Clear();
            m_objUniqueKeyhash.Clear();

            m_objAppKeyCollection.Clear();
            m_objArrayListUpdatedID.Clear();
            m_objTopicIdCollection.Clear();
            m_objHashOfflineTicks.Clear();
            m_objDataDepository.Clear();
            m_objHashTableOnlineTickDataValues.Clear();
            m_objHashTableCSVValues.Clear();

            
            try
            {
                // Any exception from CloseWindow or from one of the stopDataThread calls is
                // logged, and the handlers after it in the loop are not stopped.
                if (CloseWindow != null)
                {
                    CloseWindow.Invoke(0);
                }
                foreach (multiExcel objmulti in m_objDictionaryMultiExcels.Values)
                {
                    objmulti.stopDataThread();
                }
            }
            catch(Exception ex)
            {
                multiExcel.WriteLog("RTDServerDisconnection", "ServerTerminate", "Message; " + ex.Message + " Stacktrace: " + ex.StackTrace);
            }
        }
        public static void WriteLog(string f_strFileName, string f_strMethodName, string f_strError)
        {
        }


        private void processExcelData(DataReceivedEventArgs e)
        {

        }
        /// <summary>
        /// Handles one message by writing to sheets directly on the calling thread. The parsing is
        /// the same as in addDataToExcelWorksheetMultiThreaded, but STATICMINUTE_DATA blocks are
        /// pasted here and MINUTE_DATA rows are written through addDataToExcel instead of being
        /// queued to multiExcel.
        /// </summary>
        private void addDataToExcelWorksheet(DataReceivedEventArgs e)
        {
            try
            {
                string strdataflow = Convert.ToString(e.Data);
                // The exact text "AppUP" resends every subscription. The old timer is disposed so
                // it cannot resend during the rebuild. The pending tables were just cleared and
                // unique keys are distinct, so each key is added again with attempt count 1 and
                // with the key itself as the text to resend.
                if (strdataflow == "AppUP")
                {
                    m_objTimer1.Dispose();
                    m_objPendingDataHashTable.Clear();
                    m_objPendingDataCountHashTable.Clear();
                    foreach (DictionaryEntry hashformula in m_objUniqueKeyhash)
                    {
                        if (m_objPendingDataHashTable.ContainsKey(Convert.ToString(hashformula.Key)))
                        {
                            int count = Convert.ToInt32(m_objPendingDataCountHashTable[Convert.ToString(hashformula.Key)]);
                            m_objPendingDataCountHashTable[Convert.ToString(hashformula.Key)] = count + 1;
                        }
                        else
                        {
                            m_objPendingDataHashTable.Add(Convert.ToString(hashformula.Key), Convert.ToString(hashformula.Key));
                            m_objPendingDataCountHashTable.Add(Convert.ToString(hashformula.Key), 1);
                        }
                        if (Convert.ToString(hashformula.Key).StartsWith("FWRC1"))
                        {
                            m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~FWRC1Add" + Convert.ToString(hashformula.Key));
                        }
                        else if (Convert.ToString(hashformula.Key).StartsWith("FWRC2"))
                        {
                            m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~FWRC2Add" + Convert.ToString(hashformula.Key));
                        }
                        else if (Convert.ToString(hashformula.Key).StartsWith("FWRC3"))
                        {
                            m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~FWRC3Add" + Convert.ToString(hashformula.Key));
                        }
                        else if (Convert.ToString(hashformula.Key).StartsWith("OPRC"))
                        {
                            m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~OPRCAdd" + Convert.ToString(hashformula.Key));
                        }
                        else if (Convert.ToString(hashformula.Key).StartsWith("MINUTE_DATA"))
                        {
                            if (m_objExcelApplication != null)
                            {
                                string sheetname = "";
                                bool bisfound = false;
                                // Application.Worksheets covers only the active workbook. An Add
                                // is sent even when no sheet matches, with an empty name after
                                // "##".
                                foreach (object worksheetobject in m_objExcelApplication.Worksheets)
                                {
                                    Excel.Worksheet worksheet = (Excel.Worksheet)worksheetobject;
                                    for (int ncount = 1; ncount <= worksheet.CustomProperties.Count; ncount++)
                                    {
                                        if (worksheet.CustomProperties[ncount].Name == Convert.ToString(hashformula.Key))
                                        {
                                            sheetname = Convert.ToString(worksheet.CustomProperties[ncount].Value);
                                            bisfound = true;
                                            break;
                                        }
                                    }
                                    if (bisfound)
                                    {
                                        break;
                                    }
                                }

                                m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~Add" + Convert.ToString(hashformula.Key)+"##"+sheetname);
                            }

                        }
                        else
                        {
                            m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~Add" + Convert.ToString(hashformula.Key));
                        }

                    }

                    // Every recorded formula is sent again for its key, in the "~Formula" form
                    // used by SendAddRequestToServer.
                    foreach (DictionaryEntry formula in m_objExcelFormulaCollection)
                    {
                        ArrayList successfullist = ((ArrayList)(formula.Value));
                        foreach (string formulastring in successfullist)
                        {
                            m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~Formula" + (string)(formula.Key) + "#" + formulastring);
                        }
                    }

                    // The new timer runs every 2 s instead of the 5 s set by ServerStart.
                    m_objTimer1 = new System.Threading.Timer(new TimerCallback(OnTimerElapsed), null, 2000, 2000);
                }
                else if (strdataflow.Contains("@"))
                {
                    // Data messages have the form flag@segments, where segments are separated by
                    // '|' and the first one is a header or a name=value pair.
                    String[] l_strdataStringArray = strdataflow.Split('@');

                    WriteLog("RTD", "dataReceived", strdataflow.ToString());
                    // A flag that is not an integer throws, and the outer catch drops the whole
                    // message.
                    int flag = Convert.ToInt32(l_strdataStringArray[0]);
                    strdataflow = l_strdataStringArray[1];
                    String[] l_strdataStringArray1 = strdataflow.Split('|');


                    // A STATICMINUTE_DATA header with flag 1 carries a whole text block in segment
                    // [1]. Header fields [2], [3], [4] and [6] are parsed as integers, so a header
                    // with fewer than seven '#' fields throws into the empty catch.
                    if ((l_strdataStringArray1[0].StartsWith("STATICMINUTE_DATA")) && (flag == 1))
                    {
                        try
                        {
                            Excel.Worksheet l_objCurrentWorksheet = null;
                            int nrow;
                            string[] splittedstring = l_strdataStringArray1[0].Split('#');
                            // Field [2] gives the target row as recentminute+1, and field [3]
                            // gives the 1-based start column.
                            int recentminute = Convert.ToInt32(splittedstring[2]);
                            int selectedtimeframe = Convert.ToInt32(splittedstring[4]);
                            int startcol = Convert.ToInt32(splittedstring[3]);
                            int seriesoption = Convert.ToInt32(splittedstring[6]);

                            if (m_objExcelApplication != null)
                            {
                                bool bworksheetfound = false;
                                foreach (object objworkbook in m_objExcelApplication.Workbooks)
                                {
                                    bool bworksheetfound1 = false;
                                    Excel.Workbook wrkbook = (Excel.Workbook)objworkbook;
                                    foreach (object objworksheet in wrkbook.Worksheets)
                                    {
                                        Excel.Worksheet worksheet = (Excel.Worksheet)objworksheet;
                                        for (int count = 1; count <= worksheet.CustomProperties.Count; count++)
                                        {
                                            if (worksheet.CustomProperties[count].Name.StartsWith("TICKERMINUTEDATA"))
                                            {
                                                string sheetname = worksheet.CustomProperties[count].Name.Replace("TICKERMINUTEDATA", "T");
                                                if (l_strdataStringArray1[0].Split('#')[1] == sheetname)
                                                {
                                                    bworksheetfound = bworksheetfound1 = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (bworksheetfound)
                                        {
                                            l_objCurrentWorksheet = worksheet;
                                            break;
                                        }
                                    }
                                    if (bworksheetfound1)
                                    {
                                        break;
                                    }
                                }
                                if (bworksheetfound)
                                {
                                    // Outside edit mode the block is pasted at once. In edit mode
                                    // it is kept for the next MINUTE_DATA row.
                                    if (!IsExcelInEditMode())
                                    {

                                        nrow = (recentminute + 1);
                                        // Turns a 1-based column number into letters, using 26 as
                                        // "Z" with a borrow from the next digit. For example, 28
                                        // gives 28%26=2 ('B'), then 1 ('A'), so "AB". 52 gives 0,
                                        // which becomes 26 ('Z') with dividend 2-1=1 ('A'), so
                                        // "AZ".
                                        int dividend = startcol;
                                        int quotient = 0;
                                        string columnName = "";

                                        do
                                        {
                                            quotient = dividend % 26;
                                            dividend = dividend / 26;
                                            if (quotient == 0)
                                            {
                                                quotient = 26;
                                                dividend--;
                                            }

                                            columnName = Convert.ToChar(quotient + 64) + columnName;
                                        } while (dividend > 0);
                                        columnName = columnName + nrow;
                                        Range range = (Excel.Range)l_objCurrentWorksheet.get_Range(columnName, System.Reflection.Missing.Value);
                                        // An empty payload skips the paste.
                                        // System.Windows.Forms.Clipboard calls need an STA thread.
                                        if (l_strdataStringArray1[1] != "")
                                        {
                                            System.Windows.Forms.Clipboard.SetText(l_strdataStringArray1[1]);
                                            l_objCurrentWorksheet.Paste(range, false);
                                            System.Windows.Forms.Clipboard.Clear();
                                        }


                                    }
                                    else
                                    {
                                        // The block is stored under the header's MINUTE_DATA form,
                                        // so the next MINUTE_DATA message for that header pastes
                                        // it before writing its row. A newer block replaces an
                                        // older one.
                                        string key = l_strdataStringArray1[0].Replace("STATICMINUTE_DATA", "MINUTE_DATA");
                                        if (m_objHashTableCSVValues.ContainsKey(key))
                                        {
                                            m_objHashTableCSVValues[key] = l_strdataStringArray1[1];
                                        }
                                        else
                                        {
                                            m_objHashTableCSVValues.Add(key, l_strdataStringArray1[1]);
                                        }
                                    }
                                }

                            }
                        }
                        catch (Exception)
                        {
                        }

                    }
                    else
                    {
                        // MINUTE_DATA rows with flag 1 or 2 end in the return below. Any other
                        // flag falls through to the segment loop.
                        if (l_strdataStringArray1[0].StartsWith("MINUTE_DATA"))
                        {
                            if ((flag == 1) || (flag == 2))
                            {
                                try
                                {
                                    Excel.Worksheet l_objCurrentWorksheet = null;
                                    int nstartrow, ncolumnstart, ncolumnRange, nmaxdata;

                                    string[] stringarray1 = l_strdataStringArray1[0].Split('#');
                                    // Header fields: [2] is the row above the data window, [3] the
                                    // first column, [4] the number of columns and [6] the window
                                    // height, where 0 means unbounded.
                                    nstartrow = Convert.ToInt32(stringarray1[2]);
                                    ncolumnstart = Convert.ToInt32(stringarray1[3]);
                                    ncolumnRange = Convert.ToInt32(stringarray1[4]);
                                    nmaxdata = Convert.ToInt32(stringarray1[6]);
                                    // One value per segment after the header, taken from the text
                                    // after '='. A segment without '=' throws into the catch
                                    // below, and the row is dropped.
                                    object[,] keyarray = new object[1, l_strdataStringArray1.Length - 1];
                                    for (int counter = 0; counter < l_strdataStringArray1.Length - 1; counter++)
                                    {
                                        keyarray.SetValue(l_strdataStringArray1[counter + 1].Split('=')[1], 0, counter);
                                    }

                                    if (m_objExcelApplication != null)
                                    {
                                        bool l_bIsworksheetfound = false;
                                        searchWorksheet(l_strdataStringArray1, ref l_objCurrentWorksheet, ref l_bIsworksheetfound);

                                        if (l_bIsworksheetfound)
                                        {
                                            if (!IsExcelInEditMode(((Excel._Worksheet)l_objCurrentWorksheet).Name))
                                            {
                                                // Screen updating is off only while the saved CSV is
                                                // pasted and the row is written.
                                                m_objExcelApplication.ScreenUpdating = false;
                                                // A CSV block saved during edit mode is pasted at
                                                // row nstartrow+1, the same row the new data goes
                                                // into, and then removed.
                                                if (m_objHashTableCSVValues.ContainsKey(l_strdataStringArray1[0]))
                                                {
                                                    string csvdata = Convert.ToString(m_objHashTableCSVValues[l_strdataStringArray1[0]]);
                                                    int dividend = ncolumnstart;
                                                    int quotient = 0;
                                                    string columnName = "";

                                                    do
                                                    {
                                                        quotient = dividend % 26;
                                                        dividend = dividend / 26;
                                                        if (quotient == 0)
                                                        {
                                                            quotient = 26;
                                                            dividend--;
                                                        }

                                                        columnName = Convert.ToChar(quotient + 64) + columnName;
                                                    } while (dividend > 0);
                                                    columnName = columnName + (nstartrow + 1);
                                                    Range range = (Excel.Range)l_objCurrentWorksheet.get_Range(columnName, System.Reflection.Missing.Value);
                                                    if (csvdata != "")
                                                    {
                                                        {
                                                            System.Windows.Forms.Clipboard.SetText(csvdata);
                                                            l_objCurrentWorksheet.Paste(range, false);
                                                            System.Windows.Forms.Clipboard.Clear();
                                                        }
                                                    }
                                                    m_objHashTableCSVValues.Remove(l_strdataStringArray1[0]);
                                                }
                                                addDataToExcel(flag, l_strdataStringArray1, l_objCurrentWorksheet, nstartrow, ncolumnstart, ncolumnRange, nmaxdata, keyarray);
                                                m_objExcelApplication.ScreenUpdating = true;
                                            }

                                            else
                                            {
                                                // In edit mode the raw message is buffered instead.
                                                // With nmaxdata 3 and three messages already queued,
                                                // the oldest is dropped before the new one is added,
                                                // so the queue stays at 3. With nmaxdata 0 the queue
                                                // grows without limit.
                                                if (m_objHashTableOnlineTickDataValues.ContainsKey(l_strdataStringArray1[0]))
                                                {

                                                    Queue l_objQueKeyvalues = (Queue)m_objHashTableOnlineTickDataValues[l_strdataStringArray1[0]];
                                                    if (l_objQueKeyvalues.Count == nmaxdata && nmaxdata != 0)
                                                    {
                                                        l_objQueKeyvalues.Dequeue();
                                                    }
                                                    l_objQueKeyvalues.Enqueue(Convert.ToString(e.Data));
                                                    m_objHashTableOnlineTickDataValues[l_strdataStringArray1[0]] = l_objQueKeyvalues;
                                                }
                                                else
                                                {
                                                    Queue l_objTempKeyvalues = new Queue();
                                                    l_objTempKeyvalues.Enqueue(Convert.ToString(e.Data));
                                                    m_objHashTableOnlineTickDataValues.Add(l_strdataStringArray1[0], l_objTempKeyvalues.Clone());
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // When the sheet is not found, the message is buffered
                                            // the same way, to be replayed by addDataToExcel once
                                            // a later message for this header finds its sheet.
                                            if (m_objHashTableOnlineTickDataValues.ContainsKey(l_strdataStringArray1[0]))
                                            {

                                                Queue l_objQueKeyvalues = (Queue)m_objHashTableOnlineTickDataValues[l_strdataStringArray1[0]];
                                                if (l_objQueKeyvalues.Count == nmaxdata && nmaxdata != 0)
                                                {
                                                    l_objQueKeyvalues.Dequeue();
                                                }
                                                l_objQueKeyvalues.Enqueue(Convert.ToString(e.Data));
                                                m_objHashTableOnlineTickDataValues[l_strdataStringArray1[0]] = l_objQueKeyvalues;
                                            }
                                            else
                                            {
                                                Queue l_objTempKeyvalues = new Queue();
                                                l_objTempKeyvalues.Enqueue(Convert.ToString(e.Data));
                                                m_objHashTableOnlineTickDataValues.Add(l_strdataStringArray1[0], l_objTempKeyvalues.Clone());
                                            }
                                        }

                                    }
                                }
                                catch (Exception)
                                {
                                }
                                // Returning here skips UpdateNotify, because these messages never
                                // change an RTD topic value.
                                return;
                            }
                        }
                        try
                        {
                            foreach (String str in l_strdataStringArray1)
                            {
                                if (str.Trim() != "" && (!str.StartsWith("MINUTE_DATA")))
                                {
                                    // Flag 0 messages end the retries for their key and may fill
                                    // m_objHashOfflineTicks. Any other flag only updates values
                                    // and clears stored ones.
                                    if (flag == 0)
                                    {

                                        String[] l_strdataStringArray2 = str.Split('=');
                                        string l_strkey = l_strdataStringArray2[0];
                                        // For a MINUTE_DATA header, each name is prefixed with the
                                        // whole header text before lookup, so the keys match
                                        // request strings built the same way.
                                        if (l_strdataStringArray1[0].StartsWith("MINUTE_DATA"))
                                        {
                                            l_strkey = l_strdataStringArray1[0] + l_strkey;
                                        }
                                        string uniquekey = GetUniqueKey(l_strkey);
                                        // The first flag-0 value for a unique key ends its retries
                                        // in OnTimerElapsed.
                                        if (m_objPendingDataHashTable.ContainsKey(uniquekey))
                                        {

                                            m_objPendingDataHashTable.Remove(uniquekey);
                                            m_objPendingDataCountHashTable.Remove(uniquekey);

                                        }
                                        // A connected topic is queued for RefreshData. Its value
                                        // is kept as text when the key contains "#S#" or the value
                                        // is empty, and as a double otherwise.
                                        if (m_objAppKeyCollection.ContainsKey(l_strkey))
                                        {

                                            m_objArrayListUpdatedID.Add(m_objAppKeyCollection[l_strkey]);
                                            if (l_strkey.Contains("#S#") || Convert.ToString(l_strdataStringArray2[1]) == "")
                                            {

                                                if (m_objDataDepository.ContainsKey(l_strkey))
                                                {
                                                    m_objDataDepository[l_strkey] = Convert.ToString(l_strdataStringArray2[1]);
                                                }
                                                else
                                                {
                                                    m_objDataDepository.Add(l_strkey, Convert.ToString(l_strdataStringArray2[1]));
                                                }
                                            }
                                            else
                                            {

                                                if (m_objDataDepository.ContainsKey(l_strkey))
                                                {
                                                    m_objDataDepository[l_strkey] = Convert.ToDouble(l_strdataStringArray2[1]);
                                                }
                                                else
                                                {
                                                    m_objDataDepository.Add(l_strkey, Convert.ToDouble(l_strdataStringArray2[1]));
                                                }
                                            }

                                            // When only one topic references the key, the value is
                                            // also stored in m_objHashOfflineTicks unless one is
                                            // there already. ConnectData returns that stored value
                                            // if a topic connects again with the same string.
                                            if (Convert.ToInt32(m_objUniqueKeyhash[uniquekey]) == 1)
                                            {

                                                if (m_objUniqueKeyhash.Contains(GetUniqueKey(l_strkey)))
                                                {

                                                    if (!m_objHashOfflineTicks.Contains(l_strkey))
                                                    {
                                                        m_objHashOfflineTicks.Add(l_strkey, l_strdataStringArray2[1]);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {

                                            // For a string that is subscribed but not yet tied to
                                            // a topic, the first value is kept for ConnectData,
                                            // and later flag-0 values do not replace it.
                                            if (m_objUniqueKeyhash.Contains(GetUniqueKey(l_strkey)))
                                            {

                                                if (!m_objHashOfflineTicks.Contains(l_strkey))
                                                {
                                                    m_objHashOfflineTicks.Add(l_strkey, l_strdataStringArray2[1]);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {

                                        // With a non-zero flag, a connected topic gets its new
                                        // value and any value stored for ConnectData is removed.
                                        // An unconnected but subscribed string only has an
                                        // existing stored value refreshed, never a new one added.
                                        String[] l_strdataStringArray2 = str.Split('=');
                                        string l_strkey = l_strdataStringArray2[0];
                                        if (l_strdataStringArray1[0].StartsWith("MINUTE_DATA"))
                                        {
                                            l_strkey = l_strdataStringArray1[0]+l_strkey ;
                                        }
                                        if (m_objAppKeyCollection.ContainsKey(l_strkey))
                                        {

                                            m_objArrayListUpdatedID.Add(m_objAppKeyCollection[l_strkey]);
                                            if (l_strkey.Contains("#S#") || Convert.ToString(l_strdataStringArray2[1]) == "")
                                            {

                                                if (m_objDataDepository.ContainsKey(l_strkey))
                                                {
                                                    m_objDataDepository[l_strkey] = Convert.ToString(l_strdataStringArray2[1]);
                                                }
                                                else
                                                {
                                                    m_objDataDepository.Add(l_strkey, Convert.ToString(l_strdataStringArray2[1]));
                                                }
                                            }
                                            else
                                            {

                                                if (m_objDataDepository.ContainsKey(l_strkey))
                                                {
                                                    m_objDataDepository[l_strkey] = Convert.ToDouble(l_strdataStringArray2[1]);
                                                }
                                                else
                                                {
                                                    m_objDataDepository.Add(l_strkey, Convert.ToDouble(l_strdataStringArray2[1]));
                                                }
                                            }

                                            if (m_objHashOfflineTicks.ContainsKey(l_strkey))
                                            {

                                                m_objHashOfflineTicks.Remove(l_strkey);
                                            }


                                        }

                                        else
                                        {

                                            if (m_objUniqueKeyhash.Contains(GetUniqueKey(l_strkey)))
                                            {

                                                if (m_objHashOfflineTicks.ContainsKey(l_strkey))
                                                {
                                                    m_objHashOfflineTicks[l_strkey] = l_strdataStringArray2[1];
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
               
                // Excel is notified after every message that reaches this point, including "AppUP"
                // and messages that changed nothing.
                m_objCallbackObject.UpdateNotify();

            }
            catch (Exception ex)
            {
                WriteLog("DataWorksheet", "addDataToExcelWorksheet", "Message:  " + ex.Message + " Stacktrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Handles one message with the whole body under m_nLockVariable, the lock statement
        /// covering the try. OnTimerElapsed's retry pass takes the same lock. MINUTE_DATA and
        /// STATICMINUTE_DATA messages are queued to the worksheet's multiExcel handler and do not
        /// change any topic values. Other name=value messages update the topic values the same way
        /// addDataToExcelWorksheet does.
        /// </summary>
        private void addDataToExcelWorksheetMultiThreaded(DataReceivedEventArgs e)
        {
            lock (m_nLockVariable)
            try
            {
                string strdataflow = Convert.ToString(e.Data);
                // The full original text is kept because strdataflow is overwritten with the part
                // after '@', while the multiExcel queues need the flag too.
                string strtemp = strdataflow;
                // Same "AppUP" resubscription as in addDataToExcelWorksheet, except that
                // MINUTE_DATA keys here are looked up across every open workbook.
                if (strdataflow == "AppUP")
                {
                    m_objTimer1.Dispose();
                    m_objPendingDataHashTable.Clear();
                    m_objPendingDataCountHashTable.Clear();
                    foreach (DictionaryEntry hashformula in m_objUniqueKeyhash)
                    {
                        if (m_objPendingDataHashTable.ContainsKey(Convert.ToString(hashformula.Key)))
                        {
                            int count = Convert.ToInt32(m_objPendingDataCountHashTable[Convert.ToString(hashformula.Key)]);
                            m_objPendingDataCountHashTable[Convert.ToString(hashformula.Key)] = count + 1;
                        }
                        else
                        {
                            m_objPendingDataHashTable.Add(Convert.ToString(hashformula.Key), Convert.ToString(hashformula.Key));
                            m_objPendingDataCountHashTable.Add(Convert.ToString(hashformula.Key), 1);
                        }
                        if (Convert.ToString(hashformula.Key).StartsWith("FWRC1"))
                        {
                            m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~FWRC1Add" + Convert.ToString(hashformula.Key));
                        }
                        else if (Convert.ToString(hashformula.Key).StartsWith("FWRC2"))
                        {
                            m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~FWRC2Add" + Convert.ToString(hashformula.Key));
                        }
                        else if (Convert.ToString(hashformula.Key).StartsWith("FWRC3"))
                        {
                            m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~FWRC3Add" + Convert.ToString(hashformula.Key));
                        }
                        else if (Convert.ToString(hashformula.Key).StartsWith("OPRC"))
                        {
                            m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~OPRCAdd" + Convert.ToString(hashformula.Key));
                        }
                        else if (Convert.ToString(hashformula.Key).StartsWith("MINUTE_DATA"))
                        {
                            if (m_objExcelApplication != null)
                            {
                                string sheetname = "";
                                bool bisfound = false;
                                foreach (object workbookobject in (m_objExcelApplication.Workbooks))
                                {
                                    bool bisfound1 = false;
                                    Excel.Workbook workbook = (Excel.Workbook)workbookobject;
                                    foreach (object worksheetObject in (workbook.Worksheets))
                                    {
                                        Excel.Worksheet worksheet = (Excel.Worksheet)worksheetObject;
                                        for (int ncount = 1; ncount <= worksheet.CustomProperties.Count; ncount++)
                                        {
                                            if (worksheet.CustomProperties[ncount].Name == Convert.ToString(hashformula.Key))
                                            {
                                                sheetname = Convert.ToString(worksheet.CustomProperties[ncount].Value);
                                                bisfound = bisfound1 = true;
                                                break;
                                            }
                                        }
                                        if (bisfound)
                                        {
                                            break;
                                        }
                                    }
                                    if (bisfound1)
                                    {
                                        break;
                                    }
                                }
                                // If no sheet matches, the Add still goes out with an empty sheet
                                // name after "##".
                                m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~Add" + Convert.ToString(hashformula.Key) + "##" + sheetname);
                            }

                        }
                        else
                        {
                            m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~Add" + Convert.ToString(hashformula.Key));
                        }

                    }

                    foreach (DictionaryEntry formula in m_objExcelFormulaCollection)
                    {
                        ArrayList successfullist = ((ArrayList)(formula.Value));
                        foreach (string formulastring in successfullist)
                        {
                            m_objDataCopyingClass.Channels["MyDataStream"].Send(m_objMessageWindow.Handle.ToString() + "~Formula" + (string)(formula.Key) + "#" + formulastring);
                        }
                    }
                    // The 2 s retry timer starts only after all Add and Formula commands have been
                    // sent.
                    m_objTimer1 = new System.Threading.Timer(new TimerCallback(OnTimerElapsed), null, 2000, 2000);
                }
                else if (strdataflow.Contains("@"))
                {
                    String[] l_strdataStringArray = strdataflow.Split('@');

                    // Called for every data message before it is parsed.
                    WriteLog("RTD", "dataReceived", strdataflow.ToString());
                    int flag = Convert.ToInt32(l_strdataStringArray[0]);
                    strdataflow = l_strdataStringArray[1];
                    String[] l_strdataStringArray1 = strdataflow.Split('|');

                    //Excel Worksheet variables
                    bool isWorksheetFound = false;
                    Excel.Worksheet objCurrentWorksheet = null;


                   
                    //INITIAL TIMESERIES DATA
                    if ((l_strdataStringArray1[0].StartsWith("STATICMINUTE_DATA")) && (flag == 1))
                    {
                        // For STATICMINUTE_DATA, field [4] is used as the column count for the
                        // handler. Fields [2], [3] and [6] are parsed but not passed on.
                        string[] splittedstring = l_strdataStringArray1[0].Split('#');
                        int recentminute = Convert.ToInt32(splittedstring[2]);
                        int startcol = Convert.ToInt32(splittedstring[3]);
                        int nindex= Convert.ToInt32(splittedstring[4]); 
                        int seriesoption = Convert.ToInt32(splittedstring[6]);

                        multiExcel objMultiExcel = null;

                        //Get the corresponding worksheet and its data handler
                        objMultiExcel = searchWorksheetMultiThreaded(l_strdataStringArray1, ref objCurrentWorksheet, ref isWorksheetFound);

                        // Monitor.Pulse must be called while holding the object's lock. It wakes a
                        // thread waiting on objMultiExcel so it can take the queued raw message.
                        lock (objMultiExcel)
                        {
                            //Queue the data
                            objMultiExcel.m_objQueueOnlineTickDataValues.Enqueue(strtemp);
                                //decide how many columns the time+date series is going to have.
                            objMultiExcel.ExcelColumnCount = nindex;
                                // Fire off pulse so that the thread can process the data now.
                            System.Threading.Monitor.Pulse(objMultiExcel);


                        }
                    }

                    // A STATICMINUTE_DATA header does not start with "MINUTE_DATA", so after being
                    // queued above it also runs through the segment loop further down.
                    if (l_strdataStringArray1[0].StartsWith("MINUTE_DATA"))
                    {
                        //LAST BAR - STATIC AND MARKET MOVEMENT
                        if ((flag == 1) || (flag == 2))
                        {
                            try
                            {
                                string[] stringarray1 = l_strdataStringArray1[0].Split('#');
                                // Header fields: [2] start row, [3] start column, [4] column count
                                // and [6] window height. Only the column count goes to the
                                // handler; the height caps the buffer when the sheet is missing.
                                int nstartrow = Convert.ToInt32(stringarray1[2]);
                                int ncolumnstart = Convert.ToInt32(stringarray1[3]);
                                int ncolumnnum = Convert.ToInt32(stringarray1[4]);
                                int nmaxdata = Convert.ToInt32(stringarray1[6]);
                                multiExcel objMultiExcel = null;

                                // With no Excel reference the message is dropped without logging.
                                if (m_objExcelApplication != null)
                                {
                                    objMultiExcel = searchWorksheetMultiThreaded(l_strdataStringArray1, ref objCurrentWorksheet, ref isWorksheetFound);
                                    if (isWorksheetFound)
                                    {
                                        string workBookName = ((Workbook)((Excel._Worksheet)objCurrentWorksheet).Parent).Name;

                                        
                                        lock (objMultiExcel)
                                        {
                                            
                                            // Logged under the handler's workbook name before the
                                            // message is queued.
                                            multiExcel.WriteLog("Enqueue" + objMultiExcel.WorkBookName, "Add Data to queue", strtemp);

                                            objMultiExcel.m_objQueueOnlineTickDataValues.Enqueue(strtemp);
                                            // Flag 2 sets IsMarketMovement. This method never sets
                                            // it back to false.
                                            if (flag == 2)
                                            {
                                                objMultiExcel.IsMarketMovement = true;
                                            }
                                            // The handler's column count is overwritten by each
                                            // message, so the last message queued decides it.
                                            objMultiExcel.ExcelColumnCount = ncolumnnum;
                                            
                                            System.Threading.Monitor.Pulse(objMultiExcel);
                                        }
                                    }
                                    else
                                    {
                                        // Sheet not found: the raw message is buffered per header
                                        // with the same nmaxdata cap as addDataToExcelWorksheet.
                                        multiExcel.WriteLog("WorksheetNotFound", "addDataToExcelWorksheet", strdataflow.ToString());
                                        if (m_objHashTableOnlineTickDataValues.ContainsKey(l_strdataStringArray1[0]))
                                        {

                                            Queue l_objQueKeyvalues = (Queue)m_objHashTableOnlineTickDataValues[l_strdataStringArray1[0]];
                                            if (l_objQueKeyvalues.Count == nmaxdata && nmaxdata != 0)
                                            {
                                                l_objQueKeyvalues.Dequeue();
                                            }
                                            l_objQueKeyvalues.Enqueue(Convert.ToString(e.Data));
                                            m_objHashTableOnlineTickDataValues[l_strdataStringArray1[0]] = l_objQueKeyvalues;
                                        }
                                        else
                                        {
                                            Queue l_objTempKeyvalues = new Queue();
                                            l_objTempKeyvalues.Enqueue(Convert.ToString(e.Data));
                                            m_objHashTableOnlineTickDataValues.Add(l_strdataStringArray1[0], l_objTempKeyvalues.Clone());
                                        }
                                    }

                                }
                            }
                            catch (Exception ex)
                            {
                                // Any parse or COM failure drops this one row and logs the message
                                // text.
                                multiExcel.WriteLog("BarDataDropped", "addDataToExcelWorksheet", strdataflow + " Message: " + ex.Message + " Stacktrace: " + ex.StackTrace);
                            }


                            // This return skips the segment loop and UpdateNotify for MINUTE_DATA
                            // rows with flag 1 or 2.
                            return;
                        }
                    }
                    // Same name=value handling as addDataToExcelWorksheet. Any exception ends the
                    // loop for the rest of the message, but UpdateNotify still runs.
                    try
                    {
                        foreach (String str in l_strdataStringArray1)
                        {
                            if (str.Trim() != "" && (!str.StartsWith("MINUTE_DATA")))
                            {
                                if (flag == 0)
                                {

                                    String[] l_strdataStringArray2 = str.Split('=');
                                    string l_strkey = l_strdataStringArray2[0];
                                    if (l_strdataStringArray1[0].StartsWith("MINUTE_DATA"))
                                    {
                                        l_strkey = l_strdataStringArray1[0] + l_strkey;
                                    }
                                    string uniquekey = GetUniqueKey(l_strkey);
                                    if (m_objPendingDataHashTable.ContainsKey(uniquekey))
                                    {

                                        m_objPendingDataHashTable.Remove(uniquekey);
                                        m_objPendingDataCountHashTable.Remove(uniquekey);

                                    }
                                    if (m_objAppKeyCollection.ContainsKey(l_strkey))
                                    {

                                        m_objArrayListUpdatedID.Add(m_objAppKeyCollection[l_strkey]);
                                        if (l_strkey.Contains("#S#") || Convert.ToString(l_strdataStringArray2[1]) == "")
                                        {

                                            if (m_objDataDepository.ContainsKey(l_strkey))
                                            {
                                                m_objDataDepository[l_strkey] = Convert.ToString(l_strdataStringArray2[1]);
                                            }
                                            else
                                            {
                                                m_objDataDepository.Add(l_strkey, Convert.ToString(l_strdataStringArray2[1]));
                                            }
                                        }
                                        else
                                        {

                                            if (m_objDataDepository.ContainsKey(l_strkey))
                                            {
                                                m_objDataDepository[l_strkey] = Convert.ToDouble(l_strdataStringArray2[1]);
                                            }
                                            else
                                            {
                                                m_objDataDepository.Add(l_strkey, Convert.ToDouble(l_strdataStringArray2[1]));
                                            }
                                        }

                                        if (Convert.ToInt32(m_objUniqueKeyhash[uniquekey]) == 1)
                                        {

                                            if (m_objUniqueKeyhash.Contains(GetUniqueKey(l_strkey)))
                                            {

                                                if (!m_objHashOfflineTicks.Contains(l_strkey))
                                                {
                                                    m_objHashOfflineTicks.Add(l_strkey, l_strdataStringArray2[1]);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {

                                        if (m_objUniqueKeyhash.Contains(GetUniqueKey(l_strkey)))
                                        {

                                            if (!m_objHashOfflineTicks.Contains(l_strkey))
                                            {
                                                m_objHashOfflineTicks.Add(l_strkey, l_strdataStringArray2[1]);
                                            }
                                        }
                                    }
                                }
                                else
                                {

                                    String[] l_strdataStringArray2 = str.Split('=');
                                    string l_strkey = l_strdataStringArray2[0];
                                    if (l_strdataStringArray1[0].StartsWith("MINUTE_DATA"))
                                    {
                                        l_strkey = l_strdataStringArray1[0] + l_strkey;
                                    }
                                    if (m_objAppKeyCollection.ContainsKey(l_strkey))
                                    {

                                        m_objArrayListUpdatedID.Add(m_objAppKeyCollection[l_strkey]);
                                        if (l_strkey.Contains("#S#") || Convert.ToString(l_strdataStringArray2[1]) == "")
                                        {

                                            if (m_objDataDepository.ContainsKey(l_strkey))
                                            {
                                                m_objDataDepository[l_strkey] = Convert.ToString(l_strdataStringArray2[1]);
                                            }
                                            else
                                            {
                                                m_objDataDepository.Add(l_strkey, Convert.ToString(l_strdataStringArray2[1]));
                                            }
                                        }
                                        else
                                        {

                                            if (m_objDataDepository.ContainsKey(l_strkey))
                                            {
                                                m_objDataDepository[l_strkey] = Convert.ToDouble(l_strdataStringArray2[1]);
                                            }
                                            else
                                            {
                                                m_objDataDepository.Add(l_strkey, Convert.ToDouble(l_strdataStringArray2[1]));
                                            }
                                        }

                                        if (m_objHashOfflineTicks.ContainsKey(l_strkey))
                                        {

                                            m_objHashOfflineTicks.Remove(l_strkey);
                                        }


                                    }

                                    else
                                    {

                                        if (m_objUniqueKeyhash.Contains(GetUniqueKey(l_strkey)))
                                        {

                                            if (m_objHashOfflineTicks.ContainsKey(l_strkey))
                                            {
                                                m_objHashOfflineTicks[l_strkey] = l_strdataStringArray2[1];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }

                // This notify is reached by "AppUP", by STATICMINUTE_DATA messages and by every
                // name=value message.
                m_objCallbackObject.UpdateNotify();

            }
            catch (Exception ex)
            {
                WriteLog("DataWorksheet", "addDataToExcelWorksheet", "Message:  " + ex.Message + " Stacktrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Follows the same steps as addDataToExcel and shares its static lockobject, so a write by
        /// one of the two never overlaps a write by the other.
        /// </summary>
        private void addDataToExcelMultiThreaded(int f_nonlineflag, String[] l_strdataStringArray, Excel.Worksheet l_objCurrentWorksheet, int l_nRowStart, int l_nColStart, int l_nColRange, int l_nMaxRows, object[,] l_objKeyArray)
        {
            lock (lockobject)
            {
                Range range = null;
                string l_strvaluelist = "";
                string formulakey = GetUniqueKey(l_strdataStringArray[0]);
                for (int customcounter = 1; customcounter <= l_objCurrentWorksheet.CustomProperties.Count; customcounter++)
                {
                    if (l_objCurrentWorksheet.CustomProperties[customcounter].Name == formulakey)
                    {
                        l_strvaluelist = Convert.ToString(l_objCurrentWorksheet.CustomProperties[customcounter].Value);
                        break;
                    }
                }

                int l_nIndexofDateCol = -1;
                if (l_strvaluelist != "")
                {
                    String[] l_strDateList = l_strvaluelist.Split('^');
                    for (int count = 0; count < l_strDateList.Length; count++)
                    {
                        if (l_strDateList[count] == "dtDateTime")
                        {
                            l_nIndexofDateCol = count;
                            break;
                        }
                    }
                }

                // Buffered messages for the header are replayed oldest first, and their queue is
                // removed before the writes.
                if (m_objHashTableOnlineTickDataValues.ContainsKey(l_strdataStringArray[0]))
                {

                    Queue l_objQueKeyvalues = (Queue)m_objHashTableOnlineTickDataValues[l_strdataStringArray[0]];
                    Array l_objArrKeyvalues = Array.CreateInstance(typeof(object), l_objQueKeyvalues.Count);
                    l_objQueKeyvalues.CopyTo(l_objArrKeyvalues, 0);
                    m_objHashTableOnlineTickDataValues.Remove(l_strdataStringArray[0]);

                    foreach (object objkeyvalue in l_objArrKeyvalues)
                    {
                        string strdataflow = Convert.ToString(objkeyvalue);
                        string[] l_strdataStringArray1 = strdataflow.Split('@');
                        int flag = Convert.ToInt32(l_strdataStringArray1[0]);
                        strdataflow = l_strdataStringArray1[1];
                        String[] l_strdataStringArray2 = strdataflow.Split('|');
                        object[,] l_objKeyArray1 = new object[1, (l_strdataStringArray2.Length - 1)];
                        for (int count = 0; count < (l_strdataStringArray2.Length - 1); count++)
                        {
                            l_objKeyArray1.SetValue(l_strdataStringArray2[count + 1].Split('=')[1], 0, count);
                        }

                        // The same window rules as addDataToExcel apply. With a bounded window, a
                        // flag other than 2 deletes the bottom row. Flag 1 inserts a row at the
                        // top, and flag 2 overwrites the top row.
                        if (l_nMaxRows > 0)
                        {
                            if (flag != 2)
                            {
                                range = l_objCurrentWorksheet.get_Range(l_objCurrentWorksheet.Cells[l_nRowStart + l_nMaxRows, l_nColStart], l_objCurrentWorksheet.Cells[l_nRowStart + l_nMaxRows, l_nColStart + l_nColRange - 1]);
                                range.Delete(XlDeleteShiftDirection.xlShiftUp);
                            }
                        }
                        if (flag == 1)
                        {
                            range = l_objCurrentWorksheet.get_Range(l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart], l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nColRange - 1]);
                            range.Insert(Excel.XlInsertShiftDirection.xlShiftDown);
                        }
                        if (l_nIndexofDateCol != -1)
                        {
                            range = l_objCurrentWorksheet.get_Range(l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nIndexofDateCol], l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nIndexofDateCol]);
                            range.NumberFormat = "dd MMM yyyy hh:mm:ss";
                        }
                        l_objCurrentWorksheet.get_Range(l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart], l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nColRange - 1]).set_Value(Type.Missing, l_objKeyArray1);
                    }
                }

                if (l_nMaxRows > 0)
                {
                    if (f_nonlineflag != 2)
                    {
                        try
                        {
                            range = l_objCurrentWorksheet.get_Range(l_objCurrentWorksheet.Cells[l_nRowStart + l_nMaxRows, l_nColStart], l_objCurrentWorksheet.Cells[l_nRowStart + l_nMaxRows, l_nColStart + l_nColRange - 1]);
                            range.Delete(XlDeleteShiftDirection.xlShiftUp);
                        }
                        catch
                        {
                        }
                    }


                }
                if (f_nonlineflag == 1)
                {
                    range = l_objCurrentWorksheet.get_Range(l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart], l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nColRange - 1]);
                    range.Insert(Excel.XlInsertShiftDirection.xlShiftDown);
                }
                if (l_nIndexofDateCol != -1)
                {
                    range = l_objCurrentWorksheet.get_Range(l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nIndexofDateCol], l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nIndexofDateCol]);
                    range.NumberFormat = "dd MMM yyyy hh:mm:ss";
                }
                l_objCurrentWorksheet.get_Range(l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart], l_objCurrentWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nColRange - 1]).set_Value(Type.Missing, l_objKeyArray);

                // Wakes one thread waiting on lockobject. The 100 ms sleep that follows still
                // holds the lock.
                System.Threading.Monitor.Pulse(lockobject);

                System.Threading.Thread.Sleep(100);
            }
        }

        
        /// <summary>
        /// Waits 100 ms and leaves Cancel unchanged, so the workbook close still goes ahead.
        /// </summary>
        private void l_objWorkBookCast_BeforeClose(ref bool Cancel)
        {

            System.Threading.Thread.Sleep(100);
        }


        /// <summary>
        /// Writes a block of l_nRowcount rows under row l_nRowStart. It waits for Excel to be
        /// Ready, then keeps user input off with Interactive=false while writing. l_nRowcount comes
        /// back clamped to l_nMaxRows, and range comes back holding the last range used.
        /// l_objKeyArray is expected to be l_nRowcount rows by l_nColRange columns.
        /// </summary>
        public void WriteToExcel(Excel.Worksheet m_objDataWorksheet, int l_nRowStart, int l_nColStart, int l_nColRange, int l_nMaxRows, int f_nonlineflag, object[,] l_objKeyArray, ref int l_nRowcount, ref Excel.Range range, int l_nIndexofDateCol)
        {
            // Polls every 100 ms with no timeout until Excel reports Ready.
            while (true)
            {
                if (m_objExcelApplication.Ready)
                {
                    break;
                }
                Thread.Sleep(100);
            }
            try
            {
                // If switching off Interactive fails, the write goes ahead with user input still
                // on.
                m_objExcelApplication.Interactive = false;
            }
            catch
            {
            }
            if (l_nMaxRows > 0)
            {
                if (f_nonlineflag != 2)
                {
                    try
                    {
                        // Never deletes more rows than the window holds. For example, start 5, max
                        // 10 and rowcount 3 delete rows 13 to 15, the bottom three rows of the
                        // window.
                        if (l_nRowcount > l_nMaxRows)
                        {
                            l_nRowcount = l_nMaxRows;
                        }
                        range = m_objDataWorksheet.get_Range(m_objDataWorksheet.Cells[l_nRowStart + l_nMaxRows - (l_nRowcount - 1), l_nColStart], m_objDataWorksheet.Cells[l_nRowStart + l_nMaxRows, l_nColStart + l_nColRange - 1]);
                        range.Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
                    }
                    catch (Exception ex)
                    {
                        WriteLog("TickwatchInsert", "InsertTickWatchData", " Message: " + ex.Message + " stacktrace: " + ex.StackTrace + "  l_nRowStart: " + l_nRowStart + "  l_nMaxRows: " + l_nMaxRows + "  l_nRowcount: " + l_nRowcount + " l_nColStart: " + l_nColStart + "  l_nColRange: " + l_nColRange + "  ");
                    }
                }

            }
            if (f_nonlineflag == 1)
            {
                try
                {
                    // Inserts l_nRowcount blank rows at the top of the window. If that fails,
                    // Interactive is restored and nothing is written.
                    range = m_objDataWorksheet.get_Range(m_objDataWorksheet.Cells[l_nRowStart + 1, l_nColStart], m_objDataWorksheet.Cells[l_nRowStart + l_nRowcount, l_nColStart + l_nColRange - 1]);
                    range.Insert(Excel.XlInsertShiftDirection.xlShiftDown);
                }
                catch (Exception ex)
                {
                    WriteLog("TickwatchInsert", "InsertTickWatchData", "   Message: " + ex.Message + " stacktrace: " + ex.StackTrace + "");
                    m_objExcelApplication.Interactive = true;
                    return;
                }
            }
            if (l_nIndexofDateCol != -1)
            {
                // Formats the date column over the whole window, or over the new rows when the
                // window is unbounded.
                range = m_objDataWorksheet.get_Range(m_objDataWorksheet.Cells[l_nRowStart + 1, l_nColStart + l_nIndexofDateCol], m_objDataWorksheet.Cells[l_nRowStart + (l_nMaxRows > 0 ? l_nMaxRows : l_nRowcount), l_nColStart + l_nIndexofDateCol]);
                range.NumberFormat = "dd MMM yyyy hh:mm:ss";
            }
            try
            {
                // For start 5, column 2, range 4 and rowcount 3, this writes B6:E8. A failure is
                // logged, and Interactive is still restored below.
                m_objDataWorksheet.get_Range(m_objDataWorksheet.Cells[l_nRowStart + 1, l_nColStart], m_objDataWorksheet.Cells[l_nRowStart + l_nRowcount, l_nColStart + l_nColRange - 1]).set_Value(Type.Missing, l_objKeyArray);
            }
            catch (Exception ex)
            {
                WriteLog("TickwatchInsert", "InsertTickWatchData", "at setting data  Message: " + ex.Message + " stacktrace: " + ex.StackTrace + "");
            }
            // Restores user input on every path that got past the insert.
            m_objExcelApplication.Interactive = true;
        }
        #endregion
    }
}
