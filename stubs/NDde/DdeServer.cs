// Stands in for NDde's DdeServer and DdeConversation (Windows' DDE through DDEML; DDE does not exist under Mono): only
// the members that 046's MyServer uses. A registered server is found by its service name by DdeClient in the same
// process; each conversation is kept in memory with the items it advises, and Advise(topic, item) hands the value that
// OnAdvise gives to every conversation advising that item, as DDEML's advise loop does.
using System;
using System.Collections.Generic;

namespace Dde.Server
{
    public abstract class DdeServer : IDisposable
    {
        /// <summary>Windows' clipboard format for text (CF_TEXT = 1), the format Excel's links ask for.</summary>
        protected const int CF_TEXT = 1;

        // the servers registered in this process, by which clients find their service
        private static readonly List<DdeServer> s_lstRegistered = new List<DdeServer>();

        private readonly string m_strService;
        private readonly List<DdeConversation> m_lstConversations = new List<DdeConversation>();
        private bool m_bRegistered;
        private bool m_bDisposed;

        protected DdeServer(string service)
        {
            if (string.IsNullOrEmpty(service))
                throw new ArgumentNullException("service");
            m_strService = service;
        }

        public string Service
        {
            get { return m_strService; }
        }

        public bool IsRegistered
        {
            get { lock (s_lstRegistered) { return m_bRegistered; } }
        }

        /// <summary>Registers the service, so that clients can connect to it.</summary>
        public virtual void Register()
        {
            lock (s_lstRegistered)
            {
                if (m_bDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                if (m_bRegistered)
                    throw new InvalidOperationException("The server is already registered.");
                // Registering only adds this server to the in-process list. NDde registers the
                // service name with DDEML, so that clients in other processes can connect.
                s_lstRegistered.Add(this);
                m_bRegistered = true;
            }
        }

        /// <summary>Ends every conversation (OnDisconnect for each) and unregisters the service.</summary>
        public virtual void Unregister()
        {
            lock (s_lstRegistered)
            {
                if (!m_bRegistered)
                    throw new InvalidOperationException("The server is not registered.");
                s_lstRegistered.Remove(this);
                m_bRegistered = false;
            }
            List<DdeConversation> l_lstConversations;
            lock (m_lstConversations)
            {
                l_lstConversations = new List<DdeConversation>(m_lstConversations);
                m_lstConversations.Clear();
            }
            foreach (DdeConversation l_objConversation in l_lstConversations)
            {
                l_objConversation.Close();
                OnDisconnect(l_objConversation);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && IsRegistered)
                Unregister();
            m_bDisposed = true;
        }

        /// <summary>
        /// Tells the conversations on topic (every topic for "*") that advise item (every item they advise for "*")
        /// that it changed: each gets the data OnAdvise returns for it; null sends nothing.
        /// </summary>
        public void Advise(string topic, string item)
        {
            if (topic == null)
                throw new ArgumentNullException("topic");
            if (item == null)
                throw new ArgumentNullException("item");
            foreach (DdeConversation l_objConversation in Conversations())
            {
                if (topic != "*" && topic != l_objConversation.Topic)
                    continue;
                foreach (KeyValuePair<string, int> l_objAdvise in l_objConversation.AdvisedItems())
                {
                    if (item != "*" && item != l_objAdvise.Key)
                        continue;
                    byte[] l_btData = OnAdvise(l_objConversation.Topic, l_objAdvise.Key, l_objAdvise.Value);
                    if (l_btData != null)
                        l_objConversation.Deliver(l_objAdvise.Key, l_objAdvise.Value, l_btData);
                }
            }
        }

        protected virtual bool OnBeforeConnect(string topic)
        {
            return true;
        }

        protected virtual void OnAfterConnect(DdeConversation conversation)
        {
        }

        protected virtual void OnDisconnect(DdeConversation conversation)
        {
        }

        protected virtual bool OnStartAdvise(DdeConversation conversation, string item, int format)
        {
            return false;
        }

        protected virtual void OnStopAdvise(DdeConversation conversation, string item)
        {
        }

        protected virtual ExecuteResult OnExecute(DdeConversation conversation, string command)
        {
            return ExecuteResult.NotProcessed;
        }

        protected virtual PokeResult OnPoke(DdeConversation conversation, string item, byte[] data, int format)
        {
            return PokeResult.NotProcessed;
        }

        protected virtual RequestResult OnRequest(DdeConversation conversation, string item, int format)
        {
            return RequestResult.NotProcessed;
        }

        protected virtual byte[] OnAdvise(string topic, string item, int format)
        {
            return null;
        }

        // ---- the client's side of a conversation (DdeClient), as DDEML's transactions reach the server ----

        internal static DdeServer Find(string f_strService)
        {
            lock (s_lstRegistered)
            {
                foreach (DdeServer l_objServer in s_lstRegistered)
                {
                    if (string.Equals(l_objServer.m_strService, f_strService, StringComparison.OrdinalIgnoreCase))
                        return l_objServer;
                }
            }
            return null;
        }

        internal DdeConversation Connect(string f_strTopic, Action<string, int, byte[]> f_objAdviseSink, Action f_objDisconnectSink)
        {
            if (!OnBeforeConnect(f_strTopic))
                return null;
            DdeConversation l_objConversation = new DdeConversation(this, m_strService, f_strTopic, f_objAdviseSink, f_objDisconnectSink);
            lock (m_lstConversations)
            {
                m_lstConversations.Add(l_objConversation);
            }
            OnAfterConnect(l_objConversation);
            return l_objConversation;
        }

        internal void Disconnect(DdeConversation f_objConversation)
        {
            bool l_bRemoved;
            lock (m_lstConversations)
            {
                l_bRemoved = m_lstConversations.Remove(f_objConversation);
            }
            if (l_bRemoved)
                OnDisconnect(f_objConversation);
        }

        internal bool StartAdvise(DdeConversation f_objConversation, string f_strItem, int f_nFormat)
        {
            if (!OnStartAdvise(f_objConversation, f_strItem, f_nFormat))
                return false;
            f_objConversation.AddAdvise(f_strItem, f_nFormat);
            return true;
        }

        internal void StopAdvise(DdeConversation f_objConversation, string f_strItem)
        {
            if (f_objConversation.RemoveAdvise(f_strItem))
                OnStopAdvise(f_objConversation, f_strItem);
        }

        internal RequestResult Request(DdeConversation f_objConversation, string f_strItem, int f_nFormat)
        {
            return OnRequest(f_objConversation, f_strItem, f_nFormat);
        }

        internal ExecuteResult Execute(DdeConversation f_objConversation, string f_strCommand)
        {
            return OnExecute(f_objConversation, f_strCommand);
        }

        internal PokeResult Poke(DdeConversation f_objConversation, string f_strItem, byte[] f_btData, int f_nFormat)
        {
            return OnPoke(f_objConversation, f_strItem, f_btData, f_nFormat);
        }

        private List<DdeConversation> Conversations()
        {
            lock (m_lstConversations)
            {
                return new List<DdeConversation>(m_lstConversations);
            }
        }

        /// <summary>What OnExecute tells the client.</summary>
        public struct ExecuteResult
        {
            public static readonly ExecuteResult Processed = new ExecuteResult(true);
            public static readonly ExecuteResult NotProcessed = new ExecuteResult(false);

            private readonly bool m_bProcessed;

            private ExecuteResult(bool f_bProcessed)
            {
                m_bProcessed = f_bProcessed;
            }

            internal bool IsProcessed
            {
                get { return m_bProcessed; }
            }
        }

        /// <summary>What OnPoke tells the client.</summary>
        public struct PokeResult
        {
            public static readonly PokeResult Processed = new PokeResult(true);
            public static readonly PokeResult NotProcessed = new PokeResult(false);

            private readonly bool m_bProcessed;

            private PokeResult(bool f_bProcessed)
            {
                m_bProcessed = f_bProcessed;
            }

            internal bool IsProcessed
            {
                get { return m_bProcessed; }
            }
        }

        /// <summary>What OnRequest answers: the data, or NotProcessed.</summary>
        public struct RequestResult
        {
            public static readonly RequestResult NotProcessed = new RequestResult();

            private readonly byte[] m_btData;

            public RequestResult(byte[] data)
            {
                if (data == null)
                    throw new ArgumentNullException("data");
                m_btData = data;
            }

            internal byte[] Data
            {
                get { return m_btData; }
            }
        }
    }

    /// <summary>One client's conversation with a server on one topic, and the items it advises.</summary>
    public sealed class DdeConversation
    {
        private readonly DdeServer m_objServer;
        private readonly string m_strService;
        private readonly string m_strTopic;
        private readonly Action<string, int, byte[]> m_objAdviseSink;
        private readonly Action m_objDisconnectSink;
        // advised item -> clipboard format
        private readonly Dictionary<string, int> m_objAdvisedItems = new Dictionary<string, int>();

        internal DdeConversation(DdeServer f_objServer, string f_strService, string f_strTopic,
                                 Action<string, int, byte[]> f_objAdviseSink, Action f_objDisconnectSink)
        {
            m_objServer = f_objServer;
            m_strService = f_strService;
            m_strTopic = f_strTopic;
            m_objAdviseSink = f_objAdviseSink;
            m_objDisconnectSink = f_objDisconnectSink;
        }

        public string Service
        {
            get { return m_strService; }
        }

        public string Topic
        {
            get { return m_strTopic; }
        }

        internal DdeServer Server
        {
            get { return m_objServer; }
        }

        internal void AddAdvise(string f_strItem, int f_nFormat)
        {
            lock (m_objAdvisedItems)
            {
                m_objAdvisedItems[f_strItem] = f_nFormat;
            }
        }

        internal bool RemoveAdvise(string f_strItem)
        {
            lock (m_objAdvisedItems)
            {
                return m_objAdvisedItems.Remove(f_strItem);
            }
        }

        internal List<KeyValuePair<string, int>> AdvisedItems()
        {
            lock (m_objAdvisedItems)
            {
                return new List<KeyValuePair<string, int>>(m_objAdvisedItems);
            }
        }

        internal void Deliver(string f_strItem, int f_nFormat, byte[] f_btData)
        {
            if (m_objAdviseSink != null)
                m_objAdviseSink(f_strItem, f_nFormat, f_btData);
        }

        /// <summary>The server ended the conversation (Unregister): its advise loops end with it.</summary>
        internal void Close()
        {
            lock (m_objAdvisedItems)
            {
                m_objAdvisedItems.Clear();
            }
            if (m_objDisconnectSink != null)
                m_objDisconnectSink();
        }

        public override string ToString()
        {
            return m_strService + "|" + m_strTopic;
        }
    }
}
