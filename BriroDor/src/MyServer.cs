/*
 * A DDE server that serves live item values to a connected client. When the client starts an
 * advise loop on a topic, OnStartAdvise records it and SendAddRequestToServer counts it against
 * its unique key. Only the first topic for a key sends an "Add…" request through the ak callback,
 * and only the last stop sends "Delete…". Data strings passed to OnDDEDataReceivedFromExcelApp are
 * parsed into m_objDataDepository, and each updated item is queued in PendingData. Each enqueue
 * sets m_objMRE, which wakes the SendPendingData thread to call Advise; OnAdvise and OnRequest
 * then return the stored value as ASCII bytes. Register creates the data tables before any data is
 * handled.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Threading;
using Dde.Server;
using System.Timers;
namespace BriroDor
{
    /// <summary>
    /// Our DDE server class
    /// </summary>
    public class MyServer : DdeServer
    {
        #region MyVariableDeclarations
        /// <summary>
        /// Outgoing request callback, called with strings such as "Add"+key, "Delete"+key and
        /// "Formula"+key+"#"+formula; handlers attach through OnSendRequestToExcelApp.
        /// </summary>
        private DDESendRequestToExcelApp ak;
        private CMDITerminalApp m_MDITerminalAppRef;
        /// <summary>
        /// Advised topic names, used as both key and value. The table is created lazily in
        /// OnStartAdvise, so it is null, and the timer does nothing, until the first text advise.
        /// </summary>
        private Hashtable m_objTopicIdCollection;
        /// <summary>
        /// Holds the same topic names as m_objTopicIdCollection; incoming data keys are matched
        /// against it to decide whether a value is stored and queued for Advise.
        /// </summary>
        private Hashtable m_objAppKeyCollection;
        /// <summary>
        /// Latest value per item. It is stored as a string when the key contains "#S#" or the value
        /// is empty, and as a double otherwise; OnAdvise and OnRequest read it.
        /// </summary>
        private Hashtable m_objDataDepository;
        /// <summary>
        /// Keys touched by incoming data; cleared at the start of every OnAdvise call and on
        /// disconnect.
        /// </summary>
        private ArrayList m_objArrayListUpdatedID;
        /// <summary>
        /// Number of advised topics that map to each unique key (see GetUniqueKey); it drives when
        /// Add and Delete requests are sent.
        /// </summary>
        private Hashtable m_objUniqueKeyhash;
        /// <summary>
        /// Per unique key, the distinct formula texts (the part after the last "?") seen in topic
        /// names.
        /// </summary>
        private Hashtable m_objExcelFormulaCollection;
        /// <summary>
        /// Values held back for items OnAdvise has not yet served. They are filled by incoming
        /// data, re-queued by the timer each second, and moved into m_objDataDepository or dropped
        /// by OnAdvise.
        /// </summary>
        private Hashtable m_objHashOfflineTicks;
        /// <summary>
        /// Delegates used with BeginInvoke so that adding and removing subscriptions runs on the
        /// form's thread.
        /// </summary>
        private CrossThreadCallResolve m_objCrossThreadCallResolveAddReq;
        private CrossThreadCallResolve m_objCrossThreadCallResolveDelReq;
        private SendUpdateNotification m_objSendUpdateNotification;

        //Xtra
        private Thread ThreadSendPendingData;
        /// <summary>
        /// Set on every enqueue and reset by SendPendingData before it drains the queue.
        /// </summary>
        private ManualResetEvent m_objMRE;
        /// <summary>
        /// Synchronized queue of stPendingData items waiting for Advise; its enqueueEvent fires
        /// after each Enqueue.
        /// </summary>
        private TaskQueue PendingData = TaskQueue.CreateQueue(true);

        //timer
        private System.Threading.Timer _Timer;
        private object m_LockTimer = 1;

        /// <summary>
        /// Held while the add request is posted with BeginInvoke in OnStartAdvise.
        /// </summary>
        private object _syncObj = 1;
        public event DDESendRequestToExcelApp OnSendRequestToExcelApp
        {
            add { lock (this) ak += value; }
            remove { lock (this) ak -= value; }
        }
        /// <summary>
        /// Queue entry carrying only the item name that is passed to Advise.
        /// </summary>
        struct stPendingData
        {
            public string item;
        }

        #endregion
        /// <summary>
        /// Start
        /// </summary>
        /// <param name="service">DDE service name</param>
        public MyServer(string service, CMDITerminalApp f_MDITerminalAppRef)
            : base(service)
        {
            // First fires after one second and then every second, on a thread-pool thread. It
            // starts before the other fields are set, and OnTimerElapsed returns at once while
            // m_objTopicIdCollection is null.
            _Timer = new System.Threading.Timer(OnTimerElapsed, null, 1000, 1000);
            m_MDITerminalAppRef = f_MDITerminalAppRef;
            ThreadSendPendingData = new Thread(new ThreadStart(SendPendingData));
            // The handler is attached before the sender thread starts, so the first enqueue
            // already wakes it.
            PendingData.enqueueEvent += new EnqueueEvent(PendingData_enqueueEvent);
            // Must exist before Start, because SendPendingData waits on it straight away.
            m_objMRE = new ManualResetEvent(false);
            ThreadSendPendingData.Start();
        }

        /// <summary>
        /// Every second, queues each advised topic that still has a value in m_objHashOfflineTicks.
        /// Such items get Advise again until OnAdvise removes their entry. All exceptions are
        /// swallowed so that the timer keeps firing.
        /// </summary>
        private void OnTimerElapsed(object obj)
        {
            if (m_objTopicIdCollection == null) return;
            try
            {
                lock (m_objTopicIdCollection)
                {
                    if (m_objTopicIdCollection != null)
                    {
                        try
                        {
                            IDictionaryEnumerator enumerator = m_objTopicIdCollection.GetEnumerator();
                            while (enumerator.MoveNext())
                            {
                                // Topic names serve as item names, so the topic key is looked up
                                // directly in the held-back values.
                                if (m_objHashOfflineTicks.ContainsKey(Convert.ToString(enumerator.Key)))
                                {
                                    stPendingData stp;
                                    stp.item = Convert.ToString(enumerator.Key);
                                    PendingData.Enqueue(stp);
                                }
                            }
                        }
                        catch (Exception ex) { }
                    }
                }
            }
            catch (Exception ex) { }
        }

        private void OnTimerElapsed(object sender, ElapsedEventArgs args)
        {
        }

        /// <summary>
        /// Sends "Add" plus each unique key currently counted, without the FWRC1/FWRC2/FWRC3
        /// prefixes that the first add would use; counts are left unchanged.
        /// </summary>
        public void OnReLogInDDE()
        {

            if (m_objUniqueKeyhash != null)
            {
                foreach (DictionaryEntry entry in m_objUniqueKeyhash)
                {
                    ak.Invoke("Add" + Convert.ToString(entry.Key));
                }
            }
        }

        #region Public Methods

        /// <summary>
        /// Runs forever on its own thread. Each time it wakes, it advises exactly the number of
        /// items counted at that moment, using "*" as the topic. Example: with 3 items queued, cnt
        /// is 3 and Advise is called three times. Anything enqueued during the loop waits for the
        /// next wake-up, which the Set from that enqueue guarantees.
        /// </summary>
        public void SendPendingData()
        {
            stPendingData stp;
            while (true)
            {
                m_objMRE.WaitOne();
                // Reset before the count is taken, so that an item enqueued while the batch is sent
                // signals the next wake-up.
                m_objMRE.Reset();
                int cnt = PendingData.Count;
                for (int i = 0; i < cnt; i++)
                {
                    stp = (stPendingData)PendingData.Dequeue();
                    Advise("*", stp.item);
                }

                Console.WriteLine("Send Pendind Data " + cnt.ToString());
            }
        }
        /// <summary>
        /// Runs on whichever thread called Enqueue, inside the queue's lock.
        /// </summary>
        private void PendingData_enqueueEvent()
        {
            m_objMRE.Set();
        }


        /// <summary>
        /// Called when DDE client has connected
        /// </summary>
        public override void Register()
        {
            // The base registration runs first. New empty depository, update list and held-back
            // tables are then created, so each Register starts without stored values.
            base.Register();

            m_objCrossThreadCallResolveAddReq = new CrossThreadCallResolve(this.SendAddRequestToServer);
            m_objCrossThreadCallResolveDelReq = new CrossThreadCallResolve(this.SendDeleteRequestToServer);
            m_objSendUpdateNotification = new SendUpdateNotification(this.Advise);
            m_objDataDepository = new Hashtable();
            m_objArrayListUpdatedID = new ArrayList();
            m_objHashOfflineTicks = new Hashtable();
        }
		
        /// <summary>
        /// Shuts down all register items and unregisters.
        /// Clears and destroys all resources.
        /// Can be invoked by either client or 
        /// by this server when the client has quit.
        /// </summary>
        public override void Unregister()
        {
            try
            {
                base.Unregister();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Called by Dispose method of MyDdeServer 
        /// </summary>
        /// <param name="disposing">
        /// True if managed object are to be disposed
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Unregisters first, then clears the queue and aborts the sender thread, ignoring any
            // failure, before the base disposes.
            Unregister();
            try
            {
                PendingData.Clear();
                ThreadSendPendingData.Abort();
            }
            catch (Exception ex) { };
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called when client has requested a connection.
        /// True to accept.
        /// </summary>
        /// <param name="topic"></param>
        /// <returns></returns>
        protected override bool OnBeforeConnect(string topic)
        {
            // You could check the topic against a list of 
            // acceptable topics such as valid databases or documents 
            // and return false if the client does not have access.

            // For now just say yes to all requests.
            return true;

        }

        /// <summary>
        /// Called when successfully connected
        /// </summary>
        /// <param name="conversation">
        /// This conversation object - useful for handling state per client 
        /// if multiple clients connect to the same server
        /// </param>
        protected override void OnAfterConnect(DdeConversation conversation)
        {
        }

        /// <summary>
        /// Called on disconnect
        /// </summary>
        /// <param name="conversation">
        /// The conversation
        /// </param>
        protected override void OnDisconnect(DdeConversation conversation)
        {
            // Perform any cleanup
            try
            {
                // For each counted unique key, sends "FWRC1Delete" or "FWRC2Delete" plus the key
                // by prefix, or "Delete" plus the key for any other. It then empties every
                // tracking table so that a reconnecting client starts with no subscriptions.
                m_objArrayListUpdatedID.Clear();
                foreach (DictionaryEntry entry in m_objUniqueKeyhash)
                {
                    if (Convert.ToString(entry.Key).StartsWith("FWRC1"))
                    {
                        ak.Invoke("FWRC1Delete" + Convert.ToString(entry.Key));
                    }
                    else if (Convert.ToString(entry.Key).StartsWith("FWRC2"))
                    {
                        ak.Invoke("FWRC2Delete" + Convert.ToString(entry.Key));
                    }
                    else
                    {
                        ak.Invoke("Delete" + Convert.ToString(entry.Key));
                    }
                }
                m_objUniqueKeyhash.Clear();
                m_objAppKeyCollection.Clear();
                m_objArrayListUpdatedID.Clear();
                m_objTopicIdCollection.Clear();
                m_objHashOfflineTicks.Clear();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Called when client requests advise loop
        /// </summary>
        /// <param name="conversation">
        /// The DdeConvesation object for this conversation
        /// </param>
        /// <param name="topicId">
        /// Topic Id
        /// </param>
        /// <param name="format">
        /// Clipboard format that will receive updates
        /// Advise updates will be sent to <B>Item</B> when <B>Item</B> changes. 
        /// Use this when the <B>Item</B> rarely changes, but the server 
        /// has verified that it has been changed. 
        /// <B>Item</B> is the <B>Item</B> specified 
        /// by the <B>StartAdvise</B> message. 
        /// <B>Item</B> should be NULL as it is for this server
        /// </param>
        /// <returns>True to accept AdviseLoop</returns>
        protected override bool OnStartAdvise(DdeConversation conversation, string TopicID, int format)
        {
            // For text advises, records the topic on first sight and hands it to
            // SendAddRequestToServer. That call is posted to the form's thread when called from
            // another thread. Each call raises the unique key's count, including a repeated advise
            // of the same topic. Any exception is swallowed, and the result still depends only on
            // the format.
            try
            {
                // Advise is the Excel topic name.
                // Item is the Excel item as in  =InQuote1|Last!A1
                if ("StdDocumentName" == TopicID) // Special Excel message
                {
                    // "StdDocumentName" is accepted for CF_TEXT only and is never recorded as a
                    // topic.
                    return (CF_TEXT == format);
                }

                if (CF_TEXT != format)
                {
                    // Any other non-text format is accepted only when it is 0, and nothing is
                    // recorded.
                    return format == 0;
                }
                // The topic name doubles as the item name in the data and held-back tables.
                string l_strTopicName = TopicID;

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
                // Recorded once per topic, even when the same topic is advised again.
                if (!m_objTopicIdCollection.Contains(l_strTopicName))
                {
                    m_objTopicIdCollection.Add(l_strTopicName, l_strTopicName);
                    m_objAppKeyCollection.Add(l_strTopicName, l_strTopicName);
                }
                if (m_MDITerminalAppRef.InvokeRequired)
                {
                    lock (_syncObj)
                    {
                        m_MDITerminalAppRef.BeginInvoke(m_objCrossThreadCallResolveAddReq, new object[] { l_strTopicName });
                    }
                }
                else
                {
                    SendAddRequestToServer(l_strTopicName);
                }
            }
            catch (Exception ex)
            {
            }
            return (CF_TEXT == format);
        }

        /// <summary>
        /// Called when Excel stops the advise loop -eg by  =DDE_SID("MyShare","Last";Item)=""  
        /// This may indicate that Excel is no longer referencing this DDE value
        /// so is a good place to do book keeping.
        /// </summary>
        /// <param name="conversation"></param>
        /// <param name="TopicID"></param>
        protected override void OnStopAdvise(DdeConversation conversation, string TopicID)
        {
            try
            {
                if (m_objTopicIdCollection.Contains(TopicID))
                {
                    if (m_MDITerminalAppRef.InvokeRequired)
                    {
                        m_MDITerminalAppRef.BeginInvoke(m_objCrossThreadCallResolveDelReq, new object[] { Convert.ToString(m_objTopicIdCollection[TopicID]) });
                    }
                    else
                    {
                        SendDeleteRequestToServer(Convert.ToString(m_objTopicIdCollection[TopicID]));
                    }
                    // These lookups read m_objTopicIdCollection[TopicID] and must run before that
                    // entry is removed two lines below.
                    m_objHashOfflineTicks.Remove(Convert.ToString(m_objTopicIdCollection[TopicID]));
                    m_objAppKeyCollection.Remove(m_objTopicIdCollection[TopicID]);
                    m_objTopicIdCollection.Remove(TopicID);
                    m_objArrayListUpdatedID.Remove(TopicID);

                }
            }
            catch (Exception ex)
            {
                // this should not report any errors as there are no calling
                // applications that recognise them.
            }

        }

        /// <summary>
        /// Use this to handle the Execute and XLTABLE messages
        /// As we are not using those messages in this exercise 
        /// we can do nothing
        /// </summary>
        /// <param name="conversation"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        protected override DdeServer.ExecuteResult OnExecute(DdeConversation conversation, string command)
        {
            // Execute commands are acknowledged and ignored.
            return ExecuteResult.Processed;
        }

        /// <summary>
        /// Only use this handler if you are supporting conversations 
        /// that update the server.
        /// </summary>
        /// <param name="conversation"></param>
        /// <param name="item"></param>
        /// <param name="data"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        protected override DdeServer.PokeResult OnPoke(DdeConversation conversation, string item, byte[] data, int format)
        {
            // Poked data is acknowledged and ignored.
            return PokeResult.Processed;
        }

        /// <summary>
        /// Use this if you support the Request DDE verb 
        /// optionally needed to support some DDE for Export features
        /// </summary>
        /// <param name="conversation"></param>
        /// <param name="item"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        protected override RequestResult OnRequest(DdeConversation conversation, string item, int format)
        {
            // Serves only text. "Test" gets a fixed reply. A known item returns its stored value
            // as text; an unknown item, or a depository not yet created, gives a single space. Any
            // other format is not processed.
            if (format == CF_TEXT)
            {
                if (item == "Test")
                {
                    return new RequestResult(System.Text.Encoding.ASCII.GetBytes(" App Up Response"));
                }
                if (m_objDataDepository != null)
                {
                    if (m_objDataDepository.Contains(item))
                    {
                        // For items whose name contains "Time", a value that is blank after
                        // trimming becomes a single space. Any other value is returned as its full
                        // untrimmed text, the same as the general path.
                        if (item.Contains("Time"))
                        {
                            if (m_objDataDepository[item].ToString().Trim() == "")
                                return new RequestResult(System.Text.Encoding.ASCII.GetBytes(" "));
                            else
                            {
                                string strDate = m_objDataDepository[item].ToString();
                                return new RequestResult(System.Text.Encoding.ASCII.GetBytes(strDate));
                            }
                        }
                        return new RequestResult(System.Text.Encoding.ASCII.GetBytes(m_objDataDepository[item].ToString()));
                    }
                    else
                    {
                        return new RequestResult(System.Text.Encoding.ASCII.GetBytes(" "));
                    }
                }
                else
                {
                    return new RequestResult(System.Text.Encoding.ASCII.GetBytes(" "));
                }
            }
            return RequestResult.NotProcessed;
        }

        /// <summary>
        /// Called to perform an advise loop
        /// </summary>
        /// <param name="topic">The <B>Topic</B> name for this request </param>
        /// <param name="item">The <B>Item</B> for this request </param>
        /// <param name="format">The clipboard format that will receive updates</param>
        /// <returns></returns>
        protected override byte[] OnAdvise(string topic, string item, int format)
        {
            // Returns the text of a known item and drops its held-back value. For an unknown item,
            // a held-back value is moved into m_objDataDepository, so later calls take the first
            // path, and is returned. Example: held-back "101.5" for item X gives bytes of "101.5"
            // and X is then stored. With nothing held back, the result is an empty array, or a
            // single space for "Time" items. A non-text format or any exception returns null.
            try
            {
                // Cleared on every advise, so the list only holds keys updated since the last
                // OnAdvise call.
                if (m_objArrayListUpdatedID.Count != 0)
                    m_objArrayListUpdatedID.Clear();
                if (format == CF_TEXT)
                {
                    if (m_objDataDepository.Contains(item))
                    {
                        m_objHashOfflineTicks.Remove(item);
                        if (item.Contains("Time"))
                        {
                            if (m_objDataDepository[item].ToString().Trim() == "")
                            {
                                return System.Text.Encoding.ASCII.GetBytes(" ");
                            }
                            else
                            {
                                string strDate = m_objDataDepository[item].ToString();
                                System.Text.ASCIIEncoding objAscii = new System.Text.ASCIIEncoding();
                                byte[] l_byteData = objAscii.GetBytes(strDate);
                                return l_byteData;
                            }
                        }

                        return System.Text.Encoding.ASCII.GetBytes(m_objDataDepository[item].ToString());
                    }
                    else
                    {
                        string str = "";
                        if (m_objHashOfflineTicks[item] != null)
                        {
                            str = m_objHashOfflineTicks[item].ToString();
                            m_objDataDepository.Add(item, m_objHashOfflineTicks[item]);
                        }
                        // Removed whether or not a value was held, so the item is no longer
                        // re-queued by the timer.
                        m_objHashOfflineTicks.Remove(item);

                        if (item.Contains("Time"))
                        {
                            if (m_objDataDepository[item] == null || m_objDataDepository[item].ToString().Trim() == "")
                            {
                                return System.Text.Encoding.ASCII.GetBytes(" ");
                            }
                            return System.Text.Encoding.ASCII.GetBytes(str);
                        }
                        return System.Text.Encoding.ASCII.GetBytes(str);
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Accepts strings of the form "N@key=value|key=value|". "AppUP" and strings without "@"
        /// are ignored, and blank pairs are skipped. For a key that is an advised topic, the value
        /// is stored and the item is queued for Advise. Any parse failure, such as a non-numeric N
        /// or value, or a pair without "=", abandons the rest of the message in the outer catch.
        /// </summary>
        public void OnDDEDataReceivedFromExcelApp(object sender, DataReceivedEventArgs e)
        {
            try
            {
                string strKey = "";
                string str = System.Convert.ToString(e.Data);
                if (str != "AppUP")
                {
                    if (str.Contains("@"))
                    {
                        string[] MyArray = str.Split('@');
                        int MyNo = Convert.ToInt32(MyArray[0]);
                        // Only the text after the first "@" is used; anything after a second "@"
                        // is dropped by Split.
                        str = MyArray[1];
                        String[] MyArray2 = str.Split('|');
                        foreach (String MyString in MyArray2)
                        {
                            if (MyString.Trim() != "")
                            {
                                // Mode 0 may also hold the raw value in m_objHashOfflineTicks; any
                                // other mode instead removes a held value for an advised key.
                                if (MyNo == 0)
                                {
                                    String[] MyArray3 = MyString.Split('=');
                                    strKey = MyArray3[0];
                                    // Example: "A#B#1" gives the unique key "A|B".
                                    string lUniqueKey = GetUniqueKey(strKey);
                                    if (m_objAppKeyCollection.Contains(strKey))
                                    {
                                        m_objArrayListUpdatedID.Add(m_objAppKeyCollection[strKey]);
                                        stPendingData stp = new stPendingData();
                                        stp.item = strKey;
                                        // Keys containing "#S#" and empty values are stored as
                                        // strings; all others must parse as double.
                                        if (strKey.Contains("#S#") || Convert.ToString(MyArray3[1]) == "")
                                        {
                                            m_objDataDepository[strKey] = Convert.ToString(MyArray3[1]);
                                        }
                                        else
                                        {
                                            m_objDataDepository[strKey] = Convert.ToDouble(MyArray3[1]);
                                        }
                                        // queued once the value is stored, so that the advise sends it
                                        PendingData.Enqueue(stp);
                                        // Convert.ToInt32 of a missing entry gives 0, so this only
                                        // holds for a unique key counted exactly once. The value
                                        // is then held back unless one is already held for this
                                        // item.
                                        if (Convert.ToInt32(m_objUniqueKeyhash[lUniqueKey]) == 1)
                                        {
                                            if (m_objUniqueKeyhash.Contains(GetUniqueKey(strKey))
                                                && !m_objHashOfflineTicks.Contains(strKey))
                                            {
                                                m_objHashOfflineTicks.Add(strKey, MyArray3[1]);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The key is not an advised topic, but its unique key is
                                        // subscribed: the first value seen is held back until
                                        // OnAdvise serves it.
                                        if (m_objUniqueKeyhash.Contains(GetUniqueKey(strKey))
                                            && !m_objHashOfflineTicks.Contains(strKey))
                                        {
                                            m_objHashOfflineTicks.Add(strKey, MyArray3[1]);
                                        }
                                    }

                                }
                                else
                                {
                                    string[] MyArray3 = MyString.Split('=');
                                    strKey = MyArray3[0];
                                    if (m_objAppKeyCollection.Contains(strKey))
                                    {

                                        m_objArrayListUpdatedID.Add(m_objAppKeyCollection[strKey]);
                                        {
                                            stPendingData stp = new stPendingData();
                                            stp.item = strKey;
                                            if (strKey.Contains("#S#") || Convert.ToString(MyArray3[1]) == "")
                                            {
                                                m_objDataDepository[strKey] = Convert.ToString(MyArray3[1]);
                                            }
                                            else
                                            {
                                                m_objDataDepository[strKey] = Convert.ToDouble(MyArray3[1]);
                                            }
                                            PendingData.Enqueue(stp);
                                            if (m_objHashOfflineTicks.Contains(strKey))
                                                m_objHashOfflineTicks.Remove(strKey);
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Counts topics per unique key. The first topic for a key stores 1 and sends "FWRC1Add",
        /// "FWRC2Add", "FWRC3Add" or "Add" plus the key, chosen by prefix. Later topics only raise
        /// the count. Example: "A#B#1" and then "A#B#2" both map to "A|B": the first sends "AddA|B"
        /// and the second sets the count to 2.
        /// </summary>
        private void SendAddRequestToServer(string l_strstring)
        {
            try
            {
                if ("StdDocumentName" == l_strstring)
                {
                    return;
                }
                string l_strKey = GetUniqueKey(l_strstring);
                if (m_objUniqueKeyhash.ContainsKey(l_strKey))
                {
                    int Temp = Convert.ToInt32(m_objUniqueKeyhash[l_strKey]);
                    m_objUniqueKeyhash[l_strKey] = ++Temp;
                    // The text after the last "?" is sent as "Formula"+key+"#"+formula and
                    // recorded once per key. On later topics this happens for every key; on the
                    // first topic only for keys without an FWRC prefix.
                    if (l_strstring.Contains("?"))
                    {
                        string l_strExcelFormula = l_strstring.Substring(l_strstring.LastIndexOf("?") + 1);
                        ak.Invoke("Formula" + l_strKey + "#" + l_strExcelFormula);
                        if (!m_objExcelFormulaCollection.Contains(l_strKey))
                        {
                            ArrayList l_Collection = new ArrayList();
                            l_Collection.Add(l_strExcelFormula);
                            m_objExcelFormulaCollection.Add(l_strKey, l_Collection);
                        }
                        else
                        {
                            ArrayList l_Collection = (ArrayList)m_objExcelFormulaCollection[l_strKey];
                            if (!l_Collection.Contains(l_strExcelFormula))
                            {
                                l_Collection.Add(l_strExcelFormula);
                                m_objExcelFormulaCollection[l_strKey] = l_Collection;
                            }
                        }
                    }

                }
                else
                {
                    m_objUniqueKeyhash.Add(l_strKey, 1);
                    if (l_strKey.StartsWith("FWRC1"))
                    {
                        ak.Invoke("FWRC1Add" + l_strKey);
                    }
                    else if (l_strKey.StartsWith("FWRC2"))
                    {
                        ak.Invoke("FWRC2Add" + l_strKey);
                    }
                    else if (l_strKey.StartsWith("FWRC3"))
                    {
                        ak.Invoke("FWRC3Add" + l_strKey);
                    }
                    else
                    {
                        try
                        {
                            // A failure here is swallowed so that the formula handling below still
                            // runs.
                            ak.Invoke("Add" + l_strKey);
                        }
                        catch (Exception exp)
                        {
                        }
                        if (l_strstring.Contains("?"))
                        {
                            string l_strExcelFormula = l_strstring.Substring(l_strstring.LastIndexOf("?") + 1);
                            ak.Invoke("Formula" + l_strKey + "#" + l_strExcelFormula);
                            if (!m_objExcelFormulaCollection.Contains(l_strKey))
                            {
                                ArrayList l_Collection = new ArrayList();
                                l_Collection.Add(l_strExcelFormula);
                                m_objExcelFormulaCollection.Add(l_strKey, l_Collection);
                            }
                            else
                            {
                                ArrayList l_Collection = (ArrayList)m_objExcelFormulaCollection[l_strKey];
                                if (!l_Collection.Contains(l_strExcelFormula))
                                {
                                    l_Collection.Add(l_strExcelFormula);
                                    m_objExcelFormulaCollection[l_strKey] = l_Collection;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Mirrors the add path by unique key. A count of 1 sends "FWRC1Delete", "FWRC2Delete",
        /// "FWRC3Delete" or "Delete" plus the key, and removes it. A higher count is only lowered,
        /// for example 2 to 1 with no request. Unknown keys are ignored.
        /// </summary>
        private void SendDeleteRequestToServer(string l_strstring)
        {
            try
            {
                string l_strKey = GetUniqueKey(l_strstring);

                if (m_objUniqueKeyhash.ContainsKey(l_strKey))
                {
                    int Temp = Convert.ToInt32(m_objUniqueKeyhash[l_strKey]);
                    if (Temp == 1)
                    {
                        if (l_strKey.StartsWith("FWRC1"))
                        {
                            ak.Invoke("FWRC1Delete" + l_strKey);
                        }
                        else if (l_strKey.StartsWith("FWRC2"))
                        {
                            ak.Invoke("FWRC2Delete" + l_strKey);
                        }
                        else if (l_strKey.StartsWith("FWRC3"))
                        {
                            ak.Invoke("FWRC3Delete" + l_strKey);
                        }
                        else
                        {
                            ak.Invoke("Delete" + l_strKey);
                        }
                        m_objUniqueKeyhash.Remove(l_strKey);
                    }
                    else
                    {
                        m_objUniqueKeyhash[l_strKey] = --Temp;
                    }
                }

            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Drops the text from the last "#", then a trailing "#S", and turns the remaining "#" into
        /// "|". Example: "A#B#S#1" becomes "A#B#S", then "A#B", then "A|B". Without any "#",
        /// Remove(-1) throws, and the input is returned unchanged.
        /// </summary>
        private string GetUniqueKey(string f_strKey)
        {
            try
            {
                f_strKey = f_strKey.Remove(f_strKey.LastIndexOf("#"));
                if (f_strKey.EndsWith("#S"))
                {
                    f_strKey = f_strKey.Remove(f_strKey.LastIndexOf("#S"));
                }
                f_strKey = f_strKey.Replace("#", "|");
            }
            catch (Exception ex)
            {
            }

            return f_strKey;
        }
        #endregion
    }
    /// <summary>
    /// A Queue that raises enqueueEvent after each Enqueue. CreateQueue(true) returns a
    /// SynchronizedTaskQueue that wraps a plain instance. The wrapper forwards Count, Enqueue and
    /// Dequeue to the inner queue under its SyncRoot and raises its own event, so handlers must be
    /// attached to the returned object.
    /// </summary>
    internal class TaskQueue : Queue
    {
        private EnqueueEvent al;
        /// <summary>
        /// Holds the most recently created queue; each CreateQueue call overwrites it.
        /// </summary>
        private static TaskQueue newQueue;
        public event EnqueueEvent enqueueEvent
        {
            add { lock (this) al += value; }
            remove { lock (this) al -= value; }
        }
        /// <summary>
        /// Private, so instances come only from CreateQueue or the nested wrapper.
        /// </summary>
        private TaskQueue()
        {

        }

        public static TaskQueue CreateQueue(bool isSynchronized)
        {
            newQueue = new TaskQueue();
            if (isSynchronized)
                newQueue = Synchronized(newQueue);
            return newQueue;
        }

        public override void Enqueue(object o)
        {
            // The event fires after the item is in the queue, so a woken reader can already
            // dequeue it.
            base.Enqueue(o);
            if (al != null)
                al();
        }
        public static TaskQueue Synchronized(TaskQueue TaskQueue)
        {
            if (TaskQueue == null)
                throw new ArgumentNullException("TaskQueue");
            return new SynchronizedTaskQueue(TaskQueue);
        }

        /// <summary>
        /// TaskQueue contained within a SynchronizedTaskQueue
        /// </summary>
        [Serializable()]
        private class SynchronizedTaskQueue : TaskQueue
        {

            private TaskQueue _q = null;
            private object root;

            /// <summary>
            /// Locks on the inner queue's SyncRoot, so every forwarded call shares one lock.
            /// </summary>
            internal SynchronizedTaskQueue(TaskQueue q)
            {
                _q = q;
                root = _q.SyncRoot;
            }
            public override int Count
            {
                get { lock (root) { return _q.Count; } }
            }

            public override void Enqueue(object value)
            {
                lock (root)
                {
                    _q.Enqueue(value);
                    // Raises the wrapper's own handlers while still holding the lock.
                    if (al != null)
                        al();
                }
            }

            /// <summary>
            /// Returns null when the inner queue is empty or Dequeue fails, instead of throwing.
            /// </summary>
            public override object Dequeue()
            {
                lock (root)
                {
                    try
                    {
                        return _q.Dequeue();
                    }
                    catch (Exception ex)
                    {
                        return null;
                    }
                }
            }
        }
    }
}
