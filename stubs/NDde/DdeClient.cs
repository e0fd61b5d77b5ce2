// Stands in for NDde's DdeClient (Windows' DDE through DDEML; DDE does not exist under Mono): Excel's side of a DDE
// link (=Service|Topic!Item), in the same process as the server. Connect finds the registered DdeServer by its service
// name; StartAdvise, Request, Execute and Poke go to that server's handlers, and the values it advises arrive through
// the Advise event.
using System;
using System.Text;
using Dde.Server;

namespace Dde.Client
{
    public class DdeClient : IDisposable
    {
        private readonly string m_strService;
        private readonly string m_strTopic;
        private DdeConversation m_objConversation;

        /// <summary>Raised for each value the server advises for an item this client advises.</summary>
        public event EventHandler<DdeAdviseEventArgs> Advise;

        /// <summary>Raised when the server ends the conversation.</summary>
        public event EventHandler Disconnected;

        public DdeClient(string service, string topic)
        {
            if (string.IsNullOrEmpty(service))
                throw new ArgumentNullException("service");
            if (string.IsNullOrEmpty(topic))
                throw new ArgumentNullException("topic");
            m_strService = service;
            m_strTopic = topic;
        }

        public string Service
        {
            get { return m_strService; }
        }

        public string Topic
        {
            get { return m_strTopic; }
        }

        public bool IsConnected
        {
            get { return m_objConversation != null; }
        }

        public void Connect()
        {
            if (m_objConversation != null)
                throw new InvalidOperationException("The client is already connected.");
            DdeServer l_objServer = DdeServer.Find(m_strService);
            if (l_objServer == null)
                throw new InvalidOperationException("No server is registered for the service " + m_strService + ".");
            DdeConversation l_objConversation = l_objServer.Connect(m_strTopic, OnAdvise, OnServerDisconnect);
            if (l_objConversation == null)
                throw new InvalidOperationException("The server refused the topic " + m_strTopic + ".");
            m_objConversation = l_objConversation;
        }

        public void Disconnect()
        {
            DdeConversation l_objConversation = Conversation();
            m_objConversation = null;
            l_objConversation.Server.Disconnect(l_objConversation);
        }

        public void StartAdvise(string item, int format)
        {
            if (!Conversation().Server.StartAdvise(m_objConversation, item, format))
                throw new InvalidOperationException("The server refused the advise loop for " + item + ".");
        }

        public void StopAdvise(string item)
        {
            Conversation().Server.StopAdvise(m_objConversation, item);
        }

        public byte[] Request(string item, int format)
        {
            byte[] l_btData = Conversation().Server.Request(m_objConversation, item, format).Data;
            if (l_btData == null)
                throw new InvalidOperationException("The server did not process the request for " + item + ".");
            return l_btData;
        }

        public void Execute(string command)
        {
            if (!Conversation().Server.Execute(m_objConversation, command).IsProcessed)
                throw new InvalidOperationException("The server did not process the command " + command + ".");
        }

        public void Poke(string item, byte[] data, int format)
        {
            if (!Conversation().Server.Poke(m_objConversation, item, data, format).IsProcessed)
                throw new InvalidOperationException("The server did not process the poke of " + item + ".");
        }

        public void Dispose()
        {
            if (m_objConversation != null)
                Disconnect();
        }

        private DdeConversation Conversation()
        {
            DdeConversation l_objConversation = m_objConversation;
            if (l_objConversation == null)
                throw new InvalidOperationException("The client is not connected.");
            return l_objConversation;
        }

        private void OnAdvise(string f_strItem, int f_nFormat, byte[] f_btData)
        {
            EventHandler<DdeAdviseEventArgs> l_objHandler = Advise;
            if (l_objHandler != null)
                l_objHandler(this, new DdeAdviseEventArgs(f_strItem, f_nFormat, f_btData));
        }

        private void OnServerDisconnect()
        {
            m_objConversation = null;
            EventHandler l_objHandler = Disconnected;
            if (l_objHandler != null)
                l_objHandler(this, EventArgs.Empty);
        }
    }

    /// <summary>One advised value: the item, its clipboard format and data, and the data as text.</summary>
    public class DdeAdviseEventArgs : EventArgs
    {
        private readonly string m_strItem;
        private readonly int m_nFormat;
        private readonly byte[] m_btData;

        public DdeAdviseEventArgs(string item, int format, byte[] data)
        {
            m_strItem = item;
            m_nFormat = format;
            m_btData = data;
        }

        public string Item { get { return m_strItem; } }
        public int Format { get { return m_nFormat; } }
        public byte[] Data { get { return m_btData; } }

        /// <summary>The data as ASCII text, without the null that ends a CF_TEXT value.</summary>
        public string Text
        {
            get { return Encoding.ASCII.GetString(m_btData).TrimEnd('\0'); }
        }
    }
}
