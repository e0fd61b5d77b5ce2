/*
 * Keeps a chat session over TCP, either directly or through a proxy's HTTP CONNECT tunnel, and
 * shows it in a read-only transcript. CallLogIn opens the connection, sends the user id as the
 * first line, and starts a background thread that passes each received line to the UI thread. Send
 * writes through the shared writer and echoes the message locally. The client and writer fields
 * are the shared state: Disconnect nulls both, and a null writer is what makes Send call CallLogIn
 * again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// The chat window (Tools menu "Chat", CMDITerminalApp.LiveSupportAudioChatTV.cs). Written from its one caller: built on the logon
    /// response and the proxy settings, shown and hidden at once, and asked to log in again (CallLogIn, -1 on failure)
    /// when the menu is used while it is hidden. It connects to the chat server of the lease licence
    /// (CCommonFunctions.m_stLeaseLicenseValuesStructure.ChatSuiteServer, "host:port"), through the proxy's HTTP
    /// CONNECT when the proxy is on. No file of the tree fixes the chat server's protocol; chosen: UTF-8 text lines,
    /// the first the user id, then one line per message each way.
    /// </summary>
    public class FrmSelectChat : Form
    {
        public const string TERMINAL_FILE_NAME_SELECT_CHAT = "FrmSelectChat.cs";

        private tagInfoFeedUserLogOnResponse m_stInfoFeedUserLogOnResponse;
        private tagProxyRegistryValuesStructure m_stProxyRegistryValuesStructure;
        private int m_nLeft;
        private int m_nTop;
        private TcpClient m_objTcpClient;
        private StreamWriter m_objWriter;
        private Thread m_objReaderThread;

        private TextBox m_TextBoxTranscript;
        private TextBox m_TextBoxMessage;
        private Button m_BtnSend;
        private Panel m_PanelSend;

        /// <summary>f_nLeft/f_nTop: where the window opens (0, 0: centred on the screen).</summary>
        public FrmSelectChat(tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse, int f_nLeft, int f_nTop,
            tagProxyRegistryValuesStructure f_stProxyRegistryValuesStructure)
        {
            m_stInfoFeedUserLogOnResponse = f_stInfoFeedUserLogOnResponse;
            m_stProxyRegistryValuesStructure = f_stProxyRegistryValuesStructure;
            m_nLeft = f_nLeft;
            m_nTop = f_nTop;
            // This must run after the fields are set, because InitializeComponent reads m_nLeft
            // and m_nTop to choose the start position.
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            m_TextBoxTranscript = new TextBox();
            m_TextBoxMessage = new TextBox();
            m_BtnSend = new Button();
            m_PanelSend = new Panel();
            SuspendLayout();

            m_TextBoxTranscript.Dock = DockStyle.Fill;
            m_TextBoxTranscript.Multiline = true;
            m_TextBoxTranscript.ReadOnly = true;
            m_TextBoxTranscript.ScrollBars = ScrollBars.Vertical;
            m_TextBoxTranscript.Name = "m_TextBoxTranscript";

            m_BtnSend.Dock = DockStyle.Right;
            m_BtnSend.Text = "Send";
            m_BtnSend.Name = "m_BtnSend";
            m_BtnSend.Click += new EventHandler(m_BtnSend_Click);
            m_TextBoxMessage.Dock = DockStyle.Fill;
            m_TextBoxMessage.Name = "m_TextBoxMessage";
            m_PanelSend.Dock = DockStyle.Bottom;
            m_PanelSend.Height = 24;
            m_PanelSend.Controls.Add(m_TextBoxMessage);
            m_PanelSend.Controls.Add(m_BtnSend);

            Controls.Add(m_TextBoxTranscript);
            Controls.Add(m_PanelSend);
            AcceptButton = m_BtnSend;
            ClientSize = new Size(360, 300);
            if (0 == m_nLeft && 0 == m_nTop)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(m_nLeft, m_nTop);
            }
            Name = "FrmSelectChat";
            Text = "Chat";
            Load += new EventHandler(FrmSelectChat_Load);
            FormClosing += new FormClosingEventHandler(FrmSelectChat_FormClosing);
            ResumeLayout(false);
        }

        private void FrmSelectChat_Load(object sender, EventArgs e)
        {
            // A failure here is only logged inside CallLogIn and the window still opens; the first
            // Send retries the login because the writer is still null.
            CallLogIn();
        }

        private string UserId()
        {
            // Trailing NUL padding and then spaces are stripped, so the bytes "ab\0\0" give "ab".
            // A null array gives an empty string, which is still sent as the first line.
            return null == m_stInfoFeedUserLogOnResponse.UserId ? "" : Encoding.ASCII.GetString(m_stInfoFeedUserLogOnResponse.UserId).Trim('\0').Trim();
        }

        /// <summary>
        /// Connects to the chat server and logs the user in (a connection already open is kept). 0 when logged in,
        /// -1 when the server is not configured or cannot be reached.
        /// </summary>
        public short CallLogIn()
        {
            try
            {
                // An open client returns early, so calling this again while connected neither
                // reconnects nor resends the id.
                if (null != m_objTcpClient && m_objTcpClient.Connected)
                {
                    return 0;
                }
                // Clears a closed client and writer left from an earlier session, so the new
                // connection starts from null fields.
                Disconnect();
                string l_strServer = CCommonFunctions.m_stLeaseLicenseValuesStructure.ChatSuiteServer;
                string l_strHost;
                int l_nPort;
                if (!SplitAddress(l_strServer, out l_strHost, out l_nPort))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHAT, "CallLogIn()", "Chat server not configured: " + l_strServer, 1);
                    return -1;
                }
                Stream l_objStream;
                if (m_stProxyRegistryValuesStructure.Proxy)
                {
                    string l_strProxyHost;
                    int l_nProxyPort;
                    if (!SplitAddress(m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue, out l_strProxyHost, out l_nProxyPort))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHAT, "CallLogIn()", "Proxy address invalid.", 1);
                        return -1;
                    }
                    // With the proxy on, TCP goes to the proxy, and the chat host and port travel
                    // only inside the CONNECT request.
                    m_objTcpClient = new TcpClient(l_strProxyHost, l_nProxyPort);
                    l_objStream = m_objTcpClient.GetStream();
                    if (-1 == ConnectThroughProxy(l_objStream, l_strHost, l_nPort))
                    {
                        Disconnect();
                        return -1;
                    }
                }
                else
                {
                    m_objTcpClient = new TcpClient(l_strHost, l_nPort);
                    l_objStream = m_objTcpClient.GetStream();
                }
                // UTF8Encoding(false) writes no byte-order mark, so the server's first bytes are
                // the user id. AutoFlush sends each line at once instead of leaving it buffered.
                m_objWriter = new StreamWriter(l_objStream, new UTF8Encoding(false));
                m_objWriter.AutoFlush = true;
                m_objWriter.WriteLine(UserId());
                // The reader shares the stream the proxy answer was read from. Only header bytes
                // were consumed there, so reading starts at the first chat byte.
                StreamReader l_objReader = new StreamReader(l_objStream, Encoding.UTF8);
                m_objReaderThread = new Thread(delegate () { ReadLines(l_objReader); });
                // As a background thread it does not keep the process alive. It ends when ReadLine
                // returns null or throws.
                m_objReaderThread.IsBackground = true;
                m_objReaderThread.Start();
                return 0;
            }
            catch (Exception l_objException)
            {
                // Any throw, such as an unresolved host, a refused connection or proxy I/O, is
                // logged and becomes -1 with the fields cleared.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHAT, "CallLogIn()", l_objException.Message, 1);
                Disconnect();
                return -1;
            }
        }

        private static bool SplitAddress(string f_strAddress, out string f_strHost, out int f_nPort)
        {
            f_strHost = "";
            f_nPort = 0;
            if (string.IsNullOrEmpty(f_strAddress))
            {
                return false;
            }
            // The address splits at its last colon: "host:5000" gives "host" and 5000. A colon at
            // index 0, no colon (-1), or a non-numeric port as in "host:x" returns false.
            int l_nColon = f_strAddress.Trim().LastIndexOf(':');
            if (l_nColon <= 0 || !int.TryParse(f_strAddress.Trim().Substring(l_nColon + 1), out f_nPort))
            {
                return false;
            }
            f_strHost = f_strAddress.Trim().Substring(0, l_nColon);
            return true;
        }

        /// <summary>HTTP CONNECT through the proxy, with its user and password when given; -1 unless it answers 200.</summary>
        private short ConnectThroughProxy(Stream f_objStream, string f_strHost, int f_nPort)
        {
            StringBuilder l_objRequest = new StringBuilder();
            l_objRequest.Append("CONNECT " + f_strHost + ":" + f_nPort + " HTTP/1.1\r\nHost: " + f_strHost + ":" + f_nPort + "\r\n");
            if (!string.IsNullOrEmpty(m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue))
            {
                // Basic credentials are "user:password" in Base64, and a null password becomes an
                // empty one.
                string l_strCredentials = m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue.Trim() + ":" + (m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue ?? "").Trim();
                l_objRequest.Append("Proxy-Authorization: Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(l_strCredentials)) + "\r\n");
            }
            l_objRequest.Append("\r\n");
            byte[] l_btRequest = Encoding.ASCII.GetBytes(l_objRequest.ToString());
            f_objStream.Write(l_btRequest, 0, l_btRequest.Length);
            // Read the answer's header byte by byte, so no byte of the chat stream is taken with it.
            StringBuilder l_objAnswer = new StringBuilder();
            while (!l_objAnswer.ToString().EndsWith("\r\n\r\n"))
            {
                int l_nByte = f_objStream.ReadByte();
                if (-1 == l_nByte)
                {
                    // The proxy closing the stream before the blank line that ends the header
                    // counts as a failure.
                    return -1;
                }
                l_objAnswer.Append((char)l_nByte);
            }
            // "HTTP/1.1 200 Connection established" splits so that element 1 is "200". An answer
            // such as "HTTP/1.1 407 ..." is refused.
            string[] l_arrStatus = l_objAnswer.ToString().Split(' ');
            if (l_arrStatus.Length < 2 || l_arrStatus[1] != "200")
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHAT, "ConnectThroughProxy()", "Proxy refused: " + l_objAnswer.ToString().Split('\r')[0], 1);
                return -1;
            }
            return 0;
        }

        private void ReadLines(StreamReader f_objReader)
        {
            try
            {
                string l_strLine;
                while (null != (l_strLine = f_objReader.ReadLine()))
                {
                    // Each line gets its own local, so every queued delegate appends its own text
                    // and not a later value of the loop variable.
                    string l_strText = l_strLine;
                    // BeginInvoke runs AppendLine on the UI thread that owns the controls. Lines
                    // that arrive before the window handle exists are dropped.
                    if (IsHandleCreated)
                    {
                        BeginInvoke(new MethodInvoker(delegate { AppendLine(l_strText); }));
                    }
                }
            }
            catch (Exception l_objException)
            {
                // The thread ends here, for example when Disconnect closes the client under a
                // blocking ReadLine.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHAT, "ReadLines()", l_objException.Message, 1);
            }
        }

        private void AppendLine(string f_strLine)
        {
            m_TextBoxTranscript.AppendText(f_strLine + Environment.NewLine);
        }

        private void m_BtnSend_Click(object sender, EventArgs e)
        {
            string l_strMessage = m_TextBoxMessage.Text.Trim();
            if (l_strMessage == "")
            {
                return;
            }
            // Only a null writer triggers a reconnect, which happens before the first successful
            // login and after any Disconnect. A successful CallLogIn sets the writer for the write
            // below.
            if (null == m_objWriter && -1 == CallLogIn())
            {
                MessageBox.Show(this, "Could not connect to the chat server.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                m_objWriter.WriteLine(l_strMessage);
                // Own messages are echoed with the user id as a prefix. Lines from the server are
                // shown exactly as received.
                AppendLine(UserId() + ": " + l_strMessage);
                m_TextBoxMessage.Clear();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHAT, "m_BtnSend_Click()", l_objException.Message, 1);
                // After a failed write the message stays in the box, because Clear was skipped.
                // The next Send reconnects through the null-writer check.
                Disconnect();
            }
        }

        private void Disconnect()
        {
            try
            {
                if (null != m_objTcpClient)
                {
                    // Closing the client also closes its network stream, so a ReadLine blocked on
                    // the reader thread fails and that thread ends.
                    m_objTcpClient.Close();
                }
            }
            catch (Exception)
            {
            }
            // Both fields are nulled even when Close threw, so CallLogIn and Send treat the
            // session as disconnected.
            m_objTcpClient = null;
            m_objWriter = null;
        }

        private void FrmSelectChat_FormClosing(object sender, FormClosingEventArgs e)
        {
            Disconnect();
        }
    }
}
