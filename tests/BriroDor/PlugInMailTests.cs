using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TickerPlant_RemoteChannel;
using TickerPlant_UI;
using Tests.SolveLia;
using WebServicesStandIn;
using Xunit;

namespace Tests.BriroDor
{
    // The main program's services to other programs: the plug-ins' remote channel (.NET Remoting, configured by the start
    // folder's RemotingServerChanelConfiguration.xml once a log-on grants the plug-in privilege 19, 15) and the news mail.
    // Each test logs on as a user does (File -> Login against the feed's stand-in, stubs/FeedServer, as FeedTests does)
    // in the main window started as Main starts it; the data web service's stand-in (stubs/WebServices) serves a folder
    // of the test on the port of the DataWebService setting.
    public class PlugInMailTests
    {
        // The feed stand-in's user: demo/demo123 with these segment privileges (NSE and BSE equity; 19, 15 the plug-in channel;
        // 1006 the ticker wire news). Only the plug-in test is granted the channel: remoting is configured once a process.
        private static string Users(string f_strSegments)
        {
            return "user|demo|demo123|0|Logon Successful.|1|1|0|500|0|" + f_strSegments + "\n";
        }

        private static int FreePort()
        {
            TcpListener objFree = new TcpListener(IPAddress.Loopback, 0);
            objFree.Start();
            int nPort = ((IPEndPoint)objFree.LocalEndpoint).Port;
            objFree.Stop();
            return nPort;
        }

        // Writes a start folder file beside the runner under both of its names (StartTests.PutStartFolder).
        private static void PutStartFile(List<string> f_lstWritten, string f_strName, string f_strText)
        {
            foreach (string strTarget in new[] { Path.Combine(Application.StartupPath, f_strName), Application.StartupPath + "\\" + f_strName })
            {
                File.WriteAllText(strTarget, f_strText);
                f_lstWritten.Add(strTarget);
            }
        }

        internal static void WaitFor(Func<bool> f_objCondition, int f_nTimeoutMs)
        {
            Stopwatch objWatch = Stopwatch.StartNew();
            while (!f_objCondition())
            {
                Assert.True(objWatch.ElapsedMilliseconds < f_nTimeoutMs, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static bool Accepts(int f_nPort)
        {
            try
            {
                using (TcpClient objClient = new TcpClient())
                {
                    objClient.Connect(IPAddress.Loopback, f_nPort);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        // The feed's stand-in, the web services' stand-in, the start folder (the network settings naming the feed, the
        // remote channel's settings on a free port) and the main window, logged on through File -> Login.
        internal sealed class Terminal : IDisposable
        {
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "PlugInMailTests" + Guid.NewGuid().ToString("N"));
            private readonly List<string> m_lstWritten = StartTests.PutStartFolder();
            private Process m_objFeed;
            private CWebServicesStandIn m_objWebServices;
            private readonly System.Windows.Forms.Timer m_objAnswerTimer = new System.Windows.Forms.Timer { Interval = 100 };
            private bool m_bTermsAccepted;
            private string[] m_arrCredentials;
            public string RemoteChannelUrl;
            public global::BriroDor.CMDITerminalApp App;

            public Terminal(DataSet f_objBSEQuote, string f_strSegments)
            {
                Directory.CreateDirectory(Folder);
                File.WriteAllText(Path.Combine(Folder, "users.txt"), Users(f_strSegments));
                File.WriteAllText(Path.Combine(Folder, "touchlines.txt"), "");
                if (f_objBSEQuote != null)
                {
                    // the BSE equity quote of the plug-in interface (WebServiceConstant GET_BSE_QUOTE 231, segment 3)
                    f_objBSEQuote.WriteXml(Path.Combine(Folder, "Data_231_3.xml"), XmlWriteMode.WriteSchema);
                }
                int nFeedPort = FreePort();
                try
                {
                    m_objWebServices = new CWebServicesStandIn(new Uri(TickerPlant_Common.CCommonFunctions.ConfigurationSettings("DataWebService")).Port, Folder, 65536);
                    m_objWebServices.Start();
                    m_objFeed = Process.Start(new ProcessStartInfo("mono", "\"" + Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../stubs/FeedServer/bin/Debug/FeedServer.exe")) + "\" " +
                        nFeedPort + " \"" + Path.Combine(Folder, "users.txt") + "\" \"" + Path.Combine(Folder, "touchlines.txt") + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
                    m_objFeed.OutputDataReceived += (s, e) => { };
                    m_objFeed.BeginOutputReadLine();
                    WaitFor(() => Accepts(nFeedPort), 20000);
                    PutStartFile(m_lstWritten, "ClientConfiguration.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Configuration>\n  <LBS>127.0.0.1:" + nFeedPort + ":0</LBS>\n" +
                        "  <Local-Addr>0:0:0</Local-Addr>\n  <Remote-Addr>127.0.0.1:" + nFeedPort + ":0</Remote-Addr>\n</Configuration>\n");
                    int nChannelPort = FreePort();
                    RemoteChannelUrl = "tcp://127.0.0.1:" + nChannelPort + "/TickerRemoteChannel";
                    PutStartFile(m_lstWritten, "RemotingServerChanelConfiguration.xml",
                        File.ReadAllText(Path.Combine(Application.StartupPath, "RemotingServerChanelConfiguration.xml")).Replace("18047", nChannelPort.ToString()));
                    File.Delete(Application.StartupPath + "\\LoginInfo.dat");
                    bool bUpdateDue;
                    App = StartTests.StartAsMain(out bUpdateDue);
                }
                catch
                {
                    Dispose();
                    throw;
                }
                m_objAnswerTimer.Tick += Answer;
                m_objAnswerTimer.Start();
            }

            // File -> Login with the user's id and password; the log-on's post-login work ends with the data menus enabled.
            public void LogOn(string f_strUserId, string f_strPassword)
            {
                m_arrCredentials = new[] { f_strUserId, f_strPassword };
                FormFields.Get<ToolStripMenuItem>(App, "m_MenuItemLogin").PerformClick();
                WaitFor(() => FormFields.Get<ToolStripMenuItem>(App, "m_MenuItemMarket").Enabled, 60000);
            }

            // The user's answers to the dialogs of the log-on: the login dialog, the workspace manager, the terms.
            private void Answer(object sender, EventArgs e)
            {
                foreach (Form objForm in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (objForm is CFrmLogin && m_arrCredentials != null)
                    {
                        string[] arrCredentials = m_arrCredentials;
                        m_arrCredentials = null;
                        FormFields.Get<TextBox>(objForm, "m_TxtBoxUserId").Text = arrCredentials[0];
                        FormFields.Get<TextBox>(objForm, "m_TxtBoxPassword").Text = arrCredentials[1];
                        FormFields.Get<Button>(objForm, "m_BtnLogIn").PerformClick();
                    }
                    else if (objForm is CFrmWorkSpaceManager)
                    {
                        objForm.BeginInvoke(new Action(objForm.Close));
                    }
                    else if (objForm is CFrmTermsAndConditions && !m_bTermsAccepted)
                    {
                        m_bTermsAccepted = true;
                        objForm.BeginInvoke(new Action(() =>
                        {
                            FormFields.Get<CheckBox>(objForm, "m_CheckBoxIAgree").Checked = true;
                            FormFields.Get<Button>(objForm, "m_btnOk").PerformClick();
                        }));
                    }
                }
            }

            public void Dispose()
            {
                m_objAnswerTimer.Dispose();
                if (App != null)
                {
                    // the news refresh timer stopped, as the program's log-off stops it (CMDITerminalApp.LoginConfigurationAndCleanUp.cs): a disposed window's timer
                    // would still tick into the next test and ask the news service
                    App.CloseRefreshTimer();
                    App.Dispose();
                }
                // the news windows' worker (a foreground thread, started by a story read), ended as the program's exit
                // ends it (CleanUp, CMDITerminalApp.LoginConfigurationAndCleanUp.cs): else the runner could not end
                global::NorviNor.SingleTonNewsThread.GetObjSingleTonNewsThread().DeInitialise();
                if (m_objWebServices != null)
                {
                    m_objWebServices.Stop();
                }
                if (m_objFeed != null && !m_objFeed.HasExited)
                {
                    m_objFeed.Kill();
                    m_objFeed.WaitForExit(5000);
                }
                m_lstWritten.ForEach(File.Delete);
                File.Delete(Application.StartupPath + "\\LoginInfo.dat");
                Directory.Delete(Folder, true);
            }
        }

        // A plug-in's side of the remote channel: the answers that the channel hands to its handlers.
        public class PlugIn : MarshalByRefObject
        {
            public volatile string SessionId;
            public int ConnectionId, LogOnCode;
            public string LogOnMessage;
            public volatile byte[] Structure, Data;
            public int Code;

            public void OnLogOnResponse(byte[] UserSessionId, int ConnectionID, int ErrorCode, byte[] ErrorMessage)
            {
                ConnectionId = ConnectionID;
                LogOnCode = ErrorCode;
                LogOnMessage = Encoding.ASCII.GetString(ErrorMessage);
                SessionId = Encoding.ASCII.GetString(UserSessionId ?? new byte[0]);
            }

            public void OnResponse(byte[] ResponseStructure, byte[] ResponseData, int ErrorCode, byte[] ErrorMessage)
            {
                Code = ErrorCode;
                Structure = Inflate(ResponseStructure);
                Data = Inflate(ResponseData);
            }

            public override object InitializeLifetimeService() { return null; }
        }

        // The channel deflates the answer's structure and data.
        internal static byte[] Inflate(byte[] f_btData)
        {
            if (f_btData == null)
            {
                return new byte[0];
            }
            using (DeflateStream objStream = new DeflateStream(new MemoryStream(f_btData), CompressionMode.Decompress))
            using (MemoryStream objOut = new MemoryStream())
            {
                objStream.CopyTo(objOut);
                return objOut.ToArray();
            }
        }

        // A plug-in request (segment, instrument type, request type) for one ISIN, in the request's 20-byte key form.
        internal static byte[] Request(global::BriroDor.CMDITerminalApp f_objApp, int f_nSegmentId, int f_nInstrumentType, int f_nRequestType, string f_strISIN)
        {
            global::BriroDor.CMDITerminalApp.tagInfoFeedPlugInInterfaceRequestStr20 stRequest = new global::BriroDor.CMDITerminalApp.tagInfoFeedPlugInInterfaceRequestStr20();
            stRequest.InfoFeedMessageHeader.SegmentId = f_nSegmentId;
            stRequest.InfoFeedMessageHeader.InstrumentType = f_nInstrumentType;
            stRequest.InfoFeedMessageHeader.RequestType = f_nRequestType;
            stRequest.InfoFeedMessageHeader.VersionNo = new byte[20];
            stRequest.NoOfRecords = 1;
            stRequest.InfoFeedISINKey = new global::BriroDor.CMDITerminalApp.tagInfoFeedISINKey20[10000];
            for (int i = 0; i < stRequest.InfoFeedISINKey.Length; i++)
            {
                stRequest.InfoFeedISINKey[i].ISINCode = new byte[20];
            }
            Encoding.ASCII.GetBytes(f_strISIN).CopyTo(stRequest.InfoFeedISINKey[0].ISINCode, 0);
            return f_objApp.StructToByteBuffer(stRequest);
        }

        [Fact]
        public void APlugInLogsOnThroughTheRemoteChannelAndGetsAScripsQuote()
        {
            DataSet objQuote = new DataSet();
            DataTable objTable = objQuote.Tables.Add("Table");
            objTable.Columns.Add("sISINCode");
            objTable.Columns.Add("nScripCode", typeof(int));
            objTable.Columns.Add("dLastTradedPrice", typeof(double));
            objTable.Rows.Add("INE002A01018", 500325, 2451.35);
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (Terminal objTerminal = new Terminal(objQuote, "4:1:0:1,3:1:0:1,19:15:0:1"))
            {
                objTerminal.LogOn("demo", "demo123");

                // a plug-in: the channel at the settings' address, its log-on with the terminal user's id and password
                RemoteChannelClass objChannel = (RemoteChannelClass)Activator.GetObject(typeof(RemoteChannelClass), objTerminal.RemoteChannelUrl);
                PlugIn objPlugIn = new PlugIn();
                objChannel.OnTickerRemoteChannelLogOnResponseEvent += objPlugIn.OnLogOnResponse;
                byte[] btError;
                Assert.Equal(1, objChannel.LogOnToTickerRemoteChannel(Encoding.ASCII.GetBytes("demo"), Encoding.ASCII.GetBytes("demo123"), out btError));
                WaitFor(() => objPlugIn.SessionId != null, 20000);
                Assert.Equal(1, objPlugIn.LogOnCode);
                Assert.StartsWith("demo", objPlugIn.SessionId);

                // its answers bound to its connection; it asks for the BSE equity quote (segment 3, instrument 1, request 8)
                // of one ISIN, in the request's 20-byte key form
                objChannel.OnTickerRemoteChannelResponseEvent += objPlugIn.OnResponse;
                Assert.Equal(1, objChannel.SubscribeTickerRemoteChannelResponseEventToConncetionId(objPlugIn.ConnectionId));
                Assert.Equal(1, objChannel.GetDataFromTickerRemoteChannel(Encoding.ASCII.GetBytes("demo"), Encoding.ASCII.GetBytes(objPlugIn.SessionId),
                    objPlugIn.ConnectionId, Request(objTerminal.App, 3, 1, 8, "INE002A01018"), out btError));

                // the answer: the request's header with the session and "Success", and the web service's quote
                WaitFor(() => objPlugIn.Data != null, 20000);
                Assert.Equal(1, objPlugIn.Code);
                global::BriroDor.CMDITerminalApp.tagInfoFeedOutputResponseStr stAnswer =
                    objTerminal.App.ByteBufferToStruct<global::BriroDor.CMDITerminalApp.tagInfoFeedOutputResponseStr>(objPlugIn.Structure);
                Assert.Equal(new[] { 3, 1, 8 }, new[] { stAnswer.InfoFeedMessageHeader.SegmentId, stAnswer.InfoFeedMessageHeader.InstrumentType, stAnswer.InfoFeedMessageHeader.RequestType });
                Assert.Equal(objPlugIn.SessionId, Encoding.ASCII.GetString(stAnswer.UserKey).TrimEnd('\0'));
                Assert.Equal("Success", Encoding.ASCII.GetString(stAnswer.ResponseMessage).TrimEnd('\0'));
                DataSet objAnswer = (DataSet)new BinaryFormatter().Deserialize(new MemoryStream(objPlugIn.Data));
                DataRow objRow = objAnswer.Tables[0].Rows.Cast<DataRow>().Single();
                Assert.Equal("INE002A01018|500325|2451.35", objRow["sISINCode"] + "|" + objRow["nScripCode"] + "|" + objRow["dLastTradedPrice"]);
            }
        }

        // A minimal SMTP server on 127.0.0.1 (test data): one session, each command answered as accepted; keeps the
        // envelope and the message text.
        private sealed class SmtpListener : IDisposable
        {
            private readonly TcpListener m_objListener = new TcpListener(IPAddress.Loopback, 0);
            public readonly int Port;
            public readonly List<string> Recipients = new List<string>();
            public string Sender;
            public volatile string Message;

            public SmtpListener()
            {
                m_objListener.Start();
                Port = ((IPEndPoint)m_objListener.LocalEndpoint).Port;
                new Thread(Serve) { IsBackground = true }.Start();
            }

            private void Serve()
            {
                try
                {
                    using (TcpClient objClient = m_objListener.AcceptTcpClient())
                    using (NetworkStream objStream = objClient.GetStream())
                    {
                        StreamReader objReader = new StreamReader(objStream, Encoding.ASCII);
                        StreamWriter objWriter = new StreamWriter(objStream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                        objWriter.WriteLine("220 127.0.0.1 ready");
                        string strLine;
                        while ((strLine = objReader.ReadLine()) != null)
                        {
                            string strCommand = strLine.ToUpperInvariant();
                            if (strCommand.StartsWith("MAIL FROM:"))
                                Sender = strLine.Substring(10).Trim(' ', '<', '>');
                            else if (strCommand.StartsWith("RCPT TO:"))
                                Recipients.Add(strLine.Substring(8).Trim(' ', '<', '>'));
                            if (strCommand == "DATA")
                            {
                                objWriter.WriteLine("354 end with a dot");
                                StringBuilder objText = new StringBuilder();
                                while ((strLine = objReader.ReadLine()) != null && strLine != ".")
                                    objText.Append(strLine.StartsWith(".") ? strLine.Substring(1) : strLine).Append("\r\n");
                                Message = objText.ToString();
                            }
                            objWriter.WriteLine(strCommand == "QUIT" ? "221 bye" : "250 OK");
                            if (strCommand == "QUIT")
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            public void Dispose()
            {
                m_objListener.Stop();
            }
        }

        // The headers of a MIME entity (folded lines joined) and its body.
        private static Dictionary<string, string> Headers(string f_strEntity, out string f_strBody)
        {
            int nEnd = f_strEntity.IndexOf("\r\n\r\n");
            f_strBody = f_strEntity.Substring(nEnd + 4);
            Dictionary<string, string> objHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string strLine in f_strEntity.Substring(0, nEnd).Replace("\r\n ", " ").Replace("\r\n\t", " ").Split(new[] { "\r\n" }, StringSplitOptions.None))
            {
                objHeaders[strLine.Substring(0, strLine.IndexOf(':'))] = strLine.Substring(strLine.IndexOf(':') + 1).Trim();
            }
            return objHeaders;
        }

        // A body in its transfer encoding (base64, quoted-printable or as sent) as text; encoded words of a header.
        private static string Decode(string f_strText, string f_strEncoding)
        {
            if (string.Equals(f_strEncoding, "base64", StringComparison.OrdinalIgnoreCase))
                return Encoding.UTF8.GetString(Convert.FromBase64String(f_strText.Replace("\r\n", "")));
            if (string.Equals(f_strEncoding, "quoted-printable", StringComparison.OrdinalIgnoreCase))
            {
                List<byte> lstBytes = new List<byte>();
                string strText = f_strText.Replace("=\r\n", "");
                for (int i = 0; i < strText.Length; i++)
                {
                    if (strText[i] == '=' && i + 2 < strText.Length)
                    {
                        lstBytes.Add(Convert.ToByte(strText.Substring(i + 1, 2), 16));
                        i += 2;
                    }
                    else
                        lstBytes.Add((byte)strText[i]);
                }
                return Encoding.UTF8.GetString(lstBytes.ToArray());
            }
            return System.Text.RegularExpressions.Regex.Replace(f_strText, @"=\?([^?]+)\?([BbQq])\?([^?]*)\?=", m =>
                m.Groups[2].Value.ToUpperInvariant() == "B" ? Encoding.GetEncoding(m.Groups[1].Value).GetString(Convert.FromBase64String(m.Groups[3].Value))
                    : Decode(m.Groups[3].Value.Replace('_', ' '), "quoted-printable"));
        }

        // The user's mail settings (Tools -> Preferences, Mail), in the order the mails read them: the SMTP server is the
        // listener; news mails go to the news address, alerts' mails (sent when SendMail is on) to the To address.
        private static void SetMail(int f_nSmtpPort, bool f_bSendMail)
        {
            string strPreferences = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\demo\\Preferences.dat";
            System.Xml.XmlDocument objPreferences = new System.Xml.XmlDocument();
            using (FileStream objStream = File.OpenRead(strPreferences))
                objPreferences.Load(objStream);
            System.Xml.XmlElement objMail = objPreferences.CreateElement("Mail");
            foreach (string[] arrSetting in new[] { new[] { "SMTPIP", "127.0.0.1" }, new[] { "SMTPPort", f_nSmtpPort.ToString() }, new[] { "FromMailAddress", "terminal@example.com" },
                new[] { "ToMailAddress", "desk@example.com" }, new[] { "Signature", "Research desk" }, new[] { "Password", "" }, new[] { "EnableSSL", "False" },
                new[] { "CCMailAddress", "" }, new[] { "BCCMailAddress", "" }, new[] { "ToNewsMailAddress", "news@example.com" }, new[] { "CCNewsMailAddress", "" },
                new[] { "BCCNewsMailAddress", "" }, new[] { "SendMail", f_bSendMail.ToString() }, new[] { "NewsSendMail", "False" } })
            {
                objMail.AppendChild(objPreferences.CreateElement(arrSetting[0])).InnerText = arrSetting[1];
            }
            objPreferences.DocumentElement.AppendChild(objMail);
            using (FileStream objStream = new FileStream(strPreferences, FileMode.Create))
                objPreferences.Save(objStream);
        }

        // The news mail as the program raises it: a story read in the news window that News -> News GridView opens (the
        // window's list fills from the feed's news, which the feed's stand-in does not serve: the story is read through the
        // window's own reading of a headline, ProcessNewsDetail, from the news service's stand-in), then the window's Send
        // Mail: its attachments fetched from the news service, the mail sent with the user's mail settings.
        [Fact]
        public void ANewsStoryIsMailedWithItsAttachmentThroughTheSettingsSmtpServer()
        {
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (SmtpListener objSmtp = new SmtpListener())
            using (Terminal objTerminal = new Terminal(null, "4:1:0:1,1006:1:0:1"))
            {
                objTerminal.LogOn("demo", "demo123");

                SetMail(objSmtp.Port, false);

                // the news service's story 7001 with one attachment, and the attachment's file
                DataSet objStory = new DataSet();
                DataTable objNews = objStory.Tables.Add("News");
                foreach (string strColumn in new[] { "sHeadline", "xStory", "sIstDate", "sIstTime", "nNoOfAttachment" })
                    objNews.Columns.Add(strColumn);
                objNews.Rows.Add("Board approves buyback", "The board approved a buyback of shares.", "14-Dec-2026", "10:15", "1");
                DataTable objAttachments = objStory.Tables.Add("Attachments");
                objAttachments.Columns.Add("sAttachmentName");
                objAttachments.Columns.Add("sAttachmentPath");
                objAttachments.Rows.Add("buyback.txt", "\\\\newsserver\\attachments\\buyback.txt");
                objStory.WriteXml(Path.Combine(objTerminal.Folder, "News_2_7001.xml"), XmlWriteMode.WriteSchema);
                File.WriteAllText(Path.Combine(objTerminal.Folder, "buyback.txt"), "Buyback of 10 lakh shares at 2500.");

                // News -> News GridView; the story read in its reading pane; the window's Send Mail
                FormFields.Get<ToolStripMenuItem>(objTerminal.App, "newsGridViewToolStripMenuItem").PerformClick();
                global::NorviNor.CFrmFilteredNewsBuzz objWindow = objTerminal.App.MdiChildren.OfType<global::NorviNor.CFrmFilteredNewsBuzz>().Single();
                Assert.Equal((short)0, FormFields.Call(objWindow, "ProcessNewsDetail", "TickerNews", "7001"));
                FormFields.Get<ToolStripMenuItem>(objWindow, "m_MenuItemSendMail").PerformClick();

                WaitFor(() => objSmtp.Message != null, 20000);
                Assert.Equal("terminal@example.com", objSmtp.Sender);
                Assert.Equal(new[] { "news@example.com" }, objSmtp.Recipients);
                string strBody;
                Dictionary<string, string> objHeaders = Headers(objSmtp.Message, out strBody);
                Assert.Equal("terminal@example.com", objHeaders["From"]);
                Assert.Equal("news@example.com", objHeaders["To"]);
                Assert.Equal("Ticker MVT\u2122 Alert : Board approves buyback", Decode(objHeaders["Subject"], null));
                // the parts: the story's HTML with the signature, then the attachment the news service gave
                string strBoundary = objHeaders["Content-Type"].Substring(objHeaders["Content-Type"].IndexOf("boundary=") + 9).Trim('"');
                string[] arrParts = strBody.Split(new[] { "--" + strBoundary }, StringSplitOptions.None);
                string strHtml, strAttachment;
                Dictionary<string, string> objHtml = Headers(arrParts[1].TrimStart('\r', '\n'), out strHtml);
                Dictionary<string, string> objFile = Headers(arrParts[2].TrimStart('\r', '\n'), out strAttachment);
                Assert.StartsWith("text/html", objHtml["Content-Type"]);
                strHtml = Decode(strHtml, objHtml["Content-Transfer-Encoding"]);
                Assert.Contains("<B>Board approves buyback</b><div style=\"font-size:9pt\">The board approved a buyback of shares.</div>", strHtml);
                Assert.Contains("Research desk", strHtml);
                // under Mono the attachment's file name is the one name "<folder>\<user>\Attachments\<name>" (README, Paths)
                Assert.StartsWith("attachment;", objFile["Content-Disposition"]);
                Assert.EndsWith("buyback.txt\"", objFile["Content-Disposition"]);
                Assert.Equal("Buyback of 10 lakh shares at 2500.", Decode(strAttachment.Trim(), objFile["Content-Transfer-Encoding"]));
                // and the user is told (a message box from a thread of its own, answered here)
                WaitFor(() => objBoxes.Texts.Contains("Mail has sent successfully"), 20000);
            }
        }

        // RELIANCE in the NSE equity scrip master, as the masters service ships it.
        internal static void PutRelianceMaster()
        {
            Tests.OleDb.MasterTable.OpenDataLayer();
            Tests.OleDb.MasterTable.Write("NSEEQScripMaster", "nPartnId N 2 0, nFTCode N 10 0, nToken N 10 0, sSymbol C 10 0, sSeries C 2 0, nIssuedCap N 20 0, " +
                "nNorSecSta N 5 0, nNorMktAlw N 5 0, nRegulrLot N 10 0, nPriceTick N 10 0, nfrezPerc N 10 0, nLstUpdTim N 10 0, sDelFlag C 1 0, " +
                "nFaceValue N 10 0, sSecDesc C 25 0, sISIN C 12 0",
                new object[] { 1, 2885, 2885, "RELIANCE", "EQ", 13530000000, 0, 1, 1, 5, 20, 1000, "N", 10, "RELIANCE INDUSTRIES LTD", "INE002A01018" });
        }

        // RELIANCE's touchline as the feed's stand-in reads it (touchlines.txt): NSE, FT code 2885, series EQ; prices in paise.
        internal static string Reliance(int f_nLastTradedPrice)
        {
            return "NSEEQ|FTCode=2885|Symbol=RELIANCE|Series=EQ|MarketType=N|LastTradedPrice=" + f_nLastTradedPrice + "|InfoFeedNSEEQOHLC.ClosingPrice=" +
                f_nLastTradedPrice + "|PreviousClosePrice=243000|TotalTradedQty=1520340\n";
        }

        // An alert that fires is mailed: the user's alert on RELIANCE (its alerts file, as WriteAlertData writes it: last
        // traded price above 2455, continuous) is loaded at the log-on, which turns alerts on (the preferences' default) and
        // subscribes the scrip; its touchline (2450.50) arms the alert, the next one (2460) fires it: mailed with the user's
        // mail settings (alerts' mails on).
        [Fact]
        public void AnAlertThatFiresIsMailedThroughTheSettingsSmtpServer()
        {
            string strAlerts = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\demo\\Portfolio\\Alerts\\Alerts.pf";
            File.WriteAllText(strAlerts, "<Alerts><DATA Keys=\"4|1|1|2885|EQ|N\" SymbolInfo=\"RELIANCE EQ\" Entity=\"LAST TRADED PRICE\" Operator=\"&gt;\" " +
                "Value=\"2455\" Message=\"Reliance above 2455\" Active=\"Yes\" Continuous=\"Yes\">RELIANCE-1</DATA></Alerts>");
            PutRelianceMaster();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (SmtpListener objSmtp = new SmtpListener())
                using (Terminal objTerminal = new Terminal(null, "4:1:0:1"))
                {
                    string strTouchlines = Path.Combine(objTerminal.Folder, "touchlines.txt");
                    File.WriteAllText(strTouchlines, Reliance(245050));
                    objTerminal.LogOn("demo", "demo123");
                    SetMail(objSmtp.Port, true);

                    // armed: the first touchline came
                    System.Collections.Hashtable objArmed = FormFields.Get<System.Collections.Hashtable>(objTerminal.App, "m_objHashAlertBCastKeys");
                    WaitFor(() => true.Equals(objArmed["RELIANCE-1"]), 20000);
                    File.AppendAllText(strTouchlines, Reliance(246000));

                    WaitFor(() => objSmtp.Message != null, 20000);
                    Assert.Equal(new[] { "desk@example.com" }, objSmtp.Recipients);
                    string strBody;
                    Dictionary<string, string> objHeaders = Headers(objSmtp.Message, out strBody);
                    Assert.Equal("Ticker MVT\u2122 Alert : RELIANCE (LAST TRADED PRICE > 2455 ,LTP 2460)", Decode(objHeaders["Subject"], null));
                    strBody = Decode(strBody, objHeaders.ContainsKey("Content-Transfer-Encoding") ? objHeaders["Content-Transfer-Encoding"] : null);
                    Assert.Contains("<td>NSE</td>", strBody);
                    Assert.Contains("<td>Reliance above 2455<td>", strBody);
                    // its history entry has the feed's time, today's, as Alert History lists today's alone
                    CAlertHistoryInfo objHistory = FormFields.Get<System.Collections.Hashtable>(objTerminal.App, "m_objHashTableAlertHistory").Keys.Cast<CAlertHistoryInfo>().Single();
                    Assert.Equal(DateTime.Today, Convert.ToDateTime(objHistory.m_objMatchedTime).Date);
                }
            }
            finally
            {
                File.Delete(strAlerts);
            }
        }

        // An alert set while logged on (the Create Alerts dialog's end, CMDITerminalApp.ChartRequestsAndAlertEvents.cs: the alerts written, read again and their
        // scrip subscribed by its instrument key) is armed by the scrip's touchline.
        [Fact]
        public void AnAlertSetWhileLoggedOnIsArmedByItsScripsTouchline()
        {
            string strAlerts = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\demo\\Portfolio\\Alerts\\Alerts.pf";
            PutRelianceMaster();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (Terminal objTerminal = new Terminal(null, "4:1:0:1"))
                {
                    File.WriteAllText(Path.Combine(objTerminal.Folder, "touchlines.txt"), Reliance(245050));
                    objTerminal.LogOn("demo", "demo123");
                    File.WriteAllText(strAlerts, "<Alerts><DATA Keys=\"4|1|1|2885|EQ|N\" SymbolInfo=\"RELIANCE EQ\" Entity=\"LAST TRADED PRICE\" Operator=\"&gt;\" " +
                        "Value=\"2455\" Message=\"Reliance above 2455\" Active=\"Yes\" Continuous=\"Yes\">RELIANCE-1</DATA></Alerts>");
                    objTerminal.App.Invoke(new Action(() =>
                    {
                        objTerminal.App.LoadAlertData(false);
                        objTerminal.App.GetType().GetMethod("ProcessAlertInfo", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                            null, new[] { typeof(string) }, null).Invoke(objTerminal.App, new object[] { "4|1|1|2885|EQ|N" });
                    }));
                    System.Collections.Hashtable objArmed = FormFields.Get<System.Collections.Hashtable>(objTerminal.App, "m_objHashAlertBCastKeys");
                    WaitFor(() => true.Equals(objArmed["RELIANCE-1"]), 20000);
                }
            }
            finally
            {
                File.Delete(strAlerts);
            }
        }

        // A percentage-change alert on a scrip with no previous close (0) does not fire: its change is not known. The
        // price alert on the same touchlines fires alone.
        [Fact]
        public void APercentageChangeAlertDoesNotFireWithoutAPreviousClose()
        {
            string strAlerts = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\demo\\Portfolio\\Alerts\\Alerts.pf";
            File.WriteAllText(strAlerts, "<Alerts><DATA Keys=\"4|1|1|2885|EQ|N\" SymbolInfo=\"RELIANCE EQ\" Entity=\"PERCENTAGE CHANGE\" Operator=\"&lt;\" " +
                "Value=\"-5\" Message=\"Reliance down 5%\" Active=\"Yes\" Continuous=\"Yes\">RELIANCE-1</DATA><DATA Keys=\"4|1|1|2885|EQ|N\" " +
                "SymbolInfo=\"RELIANCE EQ\" Entity=\"LAST TRADED PRICE\" Operator=\"&gt;\" Value=\"2455\" Message=\"Reliance above 2455\" Active=\"Yes\" " +
                "Continuous=\"Yes\">RELIANCE-2</DATA></Alerts>");
            PutRelianceMaster();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (Terminal objTerminal = new Terminal(null, "4:1:0:1"))
                {
                    string strTouchlines = Path.Combine(objTerminal.Folder, "touchlines.txt");
                    File.WriteAllText(strTouchlines, Reliance(245050).Replace("PreviousClosePrice=243000", "PreviousClosePrice=0"));
                    objTerminal.LogOn("demo", "demo123");
                    System.Collections.Hashtable objArmed = FormFields.Get<System.Collections.Hashtable>(objTerminal.App, "m_objHashAlertBCastKeys");
                    WaitFor(() => true.Equals(objArmed["RELIANCE-1"]) && true.Equals(objArmed["RELIANCE-2"]), 20000);
                    File.AppendAllText(strTouchlines, Reliance(246000).Replace("PreviousClosePrice=243000", "PreviousClosePrice=0"));

                    WaitFor(() => FormFields.Get<System.Collections.Hashtable>(objTerminal.App, "m_objHashTableAlertHistory").Count > 0, 20000);
                    string[] arrFired = (string[])objTerminal.App.Invoke(new Func<string[]>(() => FormFields.Get<System.Collections.Hashtable>(objTerminal.App,
                        "m_objHashTableAlertHistory").Keys.Cast<CAlertHistoryInfo>().Select(o => o.m_strCriteria).ToArray()));
                    Assert.Equal(new[] { "LAST TRADED PRICE > 2455" }, arrFired);
                }
            }
            finally
            {
                File.Delete(strAlerts);
            }
        }
    }

    // The plug-in's feed data, in a runner process of its own (test.sh): the remote channel is configured once a process.
    public class PlugInFeedTests
    {
        // A plug-in that asks for its scrips' feed data (NSE, the plug-in's instrument type 2, request type 1: ISINs) gets
        // each scrip's touchline: the scrip subscribed, its touchline handed to the plug-in's reply. The ISINs are mapped by
        // the company master (MarketViewTerminalMasters\NorviNorCompany.xml, test data: RELIANCE's ISIN and FT code).
        [Fact]
        public void APlugInGetsTheTouchlineOfTheScripItAsksFor()
        {
            // under both of its names, as the build links the masters (README): the one name that the program tests for, the
            // file in the folder that the data set's reading opens
            string[] arrCompanies = { TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\NorviNorCompany.xml",
                Path.Combine(Application.StartupPath, "MarketViewTerminalMasters", "NorviNorCompany.xml") };
            foreach (string strCompanies in arrCompanies)
                File.WriteAllText(strCompanies, "<NewDataSet><Table><nFTCode>2885</nFTCode><sISINCode>INE002A01018</sISINCode></Table></NewDataSet>");
            PlugInMailTests.PutRelianceMaster();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                using (PlugInMailTests.Terminal objTerminal = new PlugInMailTests.Terminal(null, "4:1:0:1,19:15:0:1"))
                {
                    File.WriteAllText(Path.Combine(objTerminal.Folder, "touchlines.txt"), PlugInMailTests.Reliance(245050));
                    objTerminal.LogOn("demo", "demo123");

                    RemoteChannelClass objChannel = (RemoteChannelClass)Activator.GetObject(typeof(RemoteChannelClass), objTerminal.RemoteChannelUrl);
                    PlugInMailTests.PlugIn objPlugIn = new PlugInMailTests.PlugIn();
                    objChannel.OnTickerRemoteChannelLogOnResponseEvent += objPlugIn.OnLogOnResponse;
                    byte[] btError;
                    Assert.Equal(1, objChannel.LogOnToTickerRemoteChannel(Encoding.ASCII.GetBytes("demo"), Encoding.ASCII.GetBytes("demo123"), out btError));
                    PlugInMailTests.WaitFor(() => objPlugIn.SessionId != null, 20000);
                    objChannel.OnTickerRemoteChannelResponseEvent += objPlugIn.OnResponse;
                    Assert.Equal(1, objChannel.SubscribeTickerRemoteChannelResponseEventToConncetionId(objPlugIn.ConnectionId));

                    Assert.Equal(1, objChannel.GetDataFromTickerRemoteChannel(Encoding.ASCII.GetBytes("demo"), Encoding.ASCII.GetBytes(objPlugIn.SessionId),
                        objPlugIn.ConnectionId, PlugInMailTests.Request(objTerminal.App, 4, 2, 1, "INE002A01018"), out btError));

                    // the reply: the request's header, and the scrip's touchline under its ISIN
                    PlugInMailTests.WaitFor(() => objPlugIn.Data != null, 20000);
                    Assert.Equal(1, objPlugIn.Code);
                    global::BriroDor.CMDITerminalApp.tagInfoFeedOutputResponseStr stAnswer =
                        objTerminal.App.ByteBufferToStruct<global::BriroDor.CMDITerminalApp.tagInfoFeedOutputResponseStr>(objPlugIn.Structure);
                    Assert.Equal(new[] { 4, 2, 1 }, new[] { stAnswer.InfoFeedMessageHeader.SegmentId, stAnswer.InfoFeedMessageHeader.InstrumentType, stAnswer.InfoFeedMessageHeader.RequestType });
                    DataSet objAnswer = (DataSet)new BinaryFormatter().Deserialize(new MemoryStream(objPlugIn.Data));
                    DataRow objRow = objAnswer.Tables[0].Rows.Cast<DataRow>().Single();
                    Assert.Equal("INE002A01018|245050|243000|1520340", objRow["ISINCode"] + "|" + objRow["ClosePrice"] + "|" + objRow["PreviousClose"] + "|" + objRow["Volume"]);
                    // the subscription was kept under the touchline's key (segment|instrument type|token|series|market type), the key
                    // that its unsubscription, once the reply is built (PushDataToPlugInInterface), deletes: none is left for the scrip
                    Assert.DoesNotContain(FormFields.Get<System.Collections.Hashtable>(FormFields.Get<object>(objTerminal.App, "m_objControlBCastMonitor"), "m_objHashControlBCastMonitor").Keys.Cast<string>(), k => k.Contains("|2885|"));
                }
            }
            finally
            {
                Array.ForEach(arrCompanies, File.Delete);
            }
        }
    }
}
