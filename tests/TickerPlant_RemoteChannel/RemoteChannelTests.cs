/*
 * Hosts the remote channel type as a singleton in a second application domain on a free loopback
 * port, then drives it from this domain through proxies, one standing for the terminal and one for
 * a plug-in. Url builds that host once and caches its address in a static field, so both tests
 * share one server domain and one client callback channel. Terminal and PlugIn derive from
 * MarshalByRefObject so the channel's events can call back into this domain, and they keep what
 * arrives in public fields that the tests assert on. Requests travel from the plug-in proxy
 * through the server to the terminal's handler, and answers come back through the server to the
 * plug-in's handler.
 */
using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Text;
using TickerPlant_RemoteChannel;
using Xunit;

namespace Tests.RemoteChannel
{
    /// <summary>
    /// The remote channel hosted as a well-known singleton in its own application domain on a
    /// TCP channel bound to 127.0.0.1; the terminal and a plug-in reach it through proxies from
    /// this domain, as two clients of the channel.
    /// </summary>
    public class RemoteChannelTests
    {
        /// <summary>
        /// Null until the first Url call. After that every test reuses the same host rather than
        /// registering a second channel under a name that is already taken.
        /// </summary>
        private static string m_strUrl;

        /// <summary>
        /// Builds a TCP channel that binds to and advertises the loopback address. A port of 0 lets
        /// the system pick one, which is how the client-side callback channel is made.
        /// </summary>
        private static TcpChannel Channel(string f_strName, int f_nPort)
        {
            IDictionary objProps = new Hashtable();
            objProps["name"] = f_strName;
            objProps["port"] = f_nPort;
            objProps["bindTo"] = "127.0.0.1";
            objProps["machineName"] = "127.0.0.1";
            // Full filtering lets the server deserialize the delegates and object references sent
            // when handlers subscribe to the channel's events. At the default Low level, such
            // remoted delegates are rejected.
            BinaryServerFormatterSinkProvider objServer = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
            return new TcpChannel(objProps, new BinaryClientFormatterSinkProvider(), objServer);
        }

        /// <summary>Runs in the server domain: hosts the channel at the port set in the domain data.</summary>
        public static void HostChannel()
        {
            // The port comes through the domain data because DoCallBack only takes a parameterless
            // delegate. The unboxing cast throws if SetData was not called before the callback.
            ChannelServices.RegisterChannel(Channel("RemoteChannelServer", (int)AppDomain.CurrentDomain.GetData("port")), false);
            // Singleton mode means every proxy from Activator.GetObject reaches one instance,
            // which is how the terminal's and the plug-in's subscriptions meet.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(RemoteChannelClass), "TickerRemoteChannel", WellKnownObjectMode.Singleton);
        }

        private static string Url()
        {
            if (m_strUrl == null)
            {
                // Port 0 asks the system for a free loopback port. The port is read and the
                // listener stopped straight away, so the server domain can bind it.
                TcpListener objListener = new TcpListener(IPAddress.Loopback, 0);
                objListener.Start();
                int nPort = ((IPEndPoint)objListener.LocalEndpoint).Port;
                objListener.Stop();
                // The new domain takes this domain's setup information, so it resolves the same
                // assemblies when HostChannel runs inside it.
                AppDomain objServer = AppDomain.CreateDomain("RemoteChannelServer", null, AppDomain.CurrentDomain.SetupInformation);
                objServer.SetData("port", nPort);
                objServer.DoCallBack(HostChannel);
                // callbacks to the terminal and the plug-in come back on this domain's channel
                ChannelServices.RegisterChannel(Channel("RemoteChannelClients", 0), false);
                // The object URI must match the one registered in HostChannel.
                m_strUrl = "tcp://127.0.0.1:" + nPort + "/TickerRemoteChannel";
            }
            return m_strUrl;
        }

        /// <summary>The terminal's side: checks the plug-in's log-on and answers data requests.</summary>
        public class Terminal : MarshalByRefObject
        {
            /// <summary>
            /// The test sets this proxy before subscribing the handlers, because both handlers
            /// answer through it.
            /// </summary>
            public RemoteChannelClass Remote;

            public void OnLogOn(byte[] UserId, byte[] Password, int ConnectionID)
            {
                // The expected credentials give session id "plugin42" and code 1. Anything else
                // gives an empty id and code 2, which PlugIn records.
                bool bValid = Encoding.ASCII.GetString(UserId) == "plugin" && Encoding.ASCII.GetString(Password) == "secret";
                Remote.SendTickerPlugInLogOnResponse(Encoding.ASCII.GetBytes(bValid ? "plugin42" : ""), ConnectionID, bValid ? 1 : 2,
                    Encoding.ASCII.GetBytes(bValid ? "Logged in" : "Invalid credentials"));
            }

            public void OnData(byte[] UserId, byte[] UserSessionId, int ConnectionID, byte[] RequestStructure)
            {
                // Echoes the request structure back with fixed data and error code 0. The plug-in
                // receives both deflate-compressed and inflates them.
                Remote.SendTickerRemoteChannelResponse(UserSessionId, ConnectionID, RequestStructure,
                    Encoding.ASCII.GetBytes("INFY,1520.50;TCS,3890.00"), 0, Encoding.ASCII.GetBytes(""));
            }

            public string Query;

            public void OnQuery(byte[] UserId, byte[] UserSessionId, int ConnectionID, byte[] RequestStructure)
            {
                Query = Encoding.ASCII.GetString(RequestStructure);
            }

            /// <summary>
            /// A null lease never expires, so the server's references to this object stay valid
            /// between calls.
            /// </summary>
            public override object InitializeLifetimeService() { return null; }
        }

        /// <summary>The plug-in's side: keeps what the channel sends back.</summary>
        public class PlugIn : MarshalByRefObject
        {
            public string SessionId, Message, Structure, Data;
            /// <summary>
            /// Code starts at -1, so an assertion can tell a handler that never ran from a response
            /// that carried code 0.
            /// </summary>
            public int ConnectionId, Code = -1;

            public void OnLogOnResponse(byte[] UserSessionId, int ConnectionID, int ErrorCode, byte[] ErrorMessage)
            {
                SessionId = Encoding.ASCII.GetString(UserSessionId);
                ConnectionId = ConnectionID;
                Code = ErrorCode;
                Message = Encoding.ASCII.GetString(ErrorMessage);
            }

            public void OnResponse(byte[] ResponseStructure, byte[] ResponseData, int ErrorCode, byte[] ErrorMessage)
            {
                Structure = Inflate(ResponseStructure);
                Data = Inflate(ResponseData);
                Code = ErrorCode;
            }

            public override object InitializeLifetimeService() { return null; }
        }

        /// <summary>The channel sends response bytes deflate-compressed.</summary>
        private static string Inflate(byte[] f_btData)
        {
            // DeflateStream reads raw deflate data with no zlib header, so the channel's bytes
            // must be in that form.
            using (DeflateStream objStream = new DeflateStream(new MemoryStream(f_btData), CompressionMode.Decompress))
            using (StreamReader objReader = new StreamReader(objStream, Encoding.ASCII))
            {
                return objReader.ReadToEnd();
            }
        }

        [Fact]
        public void PlugInLogsOnAndQueriesDataThroughTheTerminal()
        {
            string strUrl = Url();
            RemoteChannelClass objPlugInSide = (RemoteChannelClass)Activator.GetObject(typeof(RemoteChannelClass), strUrl);
            PlugIn objPlugIn = new PlugIn();
            objPlugInSide.OnTickerRemoteChannelLogOnResponseEvent += objPlugIn.OnLogOnResponse;
            byte[] btError;

            // no terminal listens yet: the log-on is refused with the reason
            Assert.Equal(0, objPlugInSide.LogOnToTickerRemoteChannel(Encoding.ASCII.GetBytes("plugin"), Encoding.ASCII.GetBytes("secret"), out btError));
            // With no terminal subscribed, the channel returns 0 and explains the refusal in the
            // out buffer.
            Assert.StartsWith("OnClientLogOnToTickerRemoteChannelRequest event null", Encoding.ASCII.GetString(btError));

            Terminal objTerminal = new Terminal();
            objTerminal.Remote = (RemoteChannelClass)Activator.GetObject(typeof(RemoteChannelClass), strUrl);
            objTerminal.Remote.OnClientLogOnToTickerRemoteChannelRequest += objTerminal.OnLogOn;
            objTerminal.Remote.OnClientTickerRemoteChannelDataRequest += objTerminal.OnData;

            // wrong password: the terminal's refusal comes back to the plug-in
            Assert.Equal(1, objPlugInSide.LogOnToTickerRemoteChannel(Encoding.ASCII.GetBytes("plugin"), Encoding.ASCII.GetBytes("guess"), out btError));
            // The test relies on the terminal's answer reaching PlugIn before
            // LogOnToTickerRemoteChannel returns.
            Assert.Equal(2, objPlugIn.Code);
            Assert.Equal("Invalid credentials", objPlugIn.Message);

            Assert.Equal(1, objPlugInSide.LogOnToTickerRemoteChannel(Encoding.ASCII.GetBytes("plugin"), Encoding.ASCII.GetBytes("secret"), out btError));
            Assert.Null(btError);
            Assert.Equal(1, objPlugIn.Code);
            Assert.Equal("plugin42", objPlugIn.SessionId);
            Assert.Equal("Logged in", objPlugIn.Message);

            // the plug-in's response handler is bound to its connection, then it asks for data
            objPlugInSide.OnTickerRemoteChannelResponseEvent += objPlugIn.OnResponse;
            // Binds the response handler to the connection id that the log-on response handed
            // back.
            Assert.Equal(1, objPlugInSide.SubscribeTickerRemoteChannelResponseEventToConncetionId(objPlugIn.ConnectionId));
            // Reset so the check below proves that OnResponse set 0, rather than the log-on's
            // earlier 1 remaining.
            objPlugIn.Code = -1;
            Assert.Equal(1, objPlugInSide.GetDataFromTickerRemoteChannel(Encoding.ASCII.GetBytes("plugin"), Encoding.ASCII.GetBytes("plugin42"),
                objPlugIn.ConnectionId, Encoding.ASCII.GetBytes("QUOTE|INFY|TCS"), out btError));
            Assert.Equal(0, objPlugIn.Code);
            Assert.Equal("QUOTE|INFY|TCS", objPlugIn.Structure);
            Assert.Equal("INFY,1520.50;TCS,3890.00", objPlugIn.Data);

            // a log-on response for a connection the channel never handed out is refused
            Exception objException = Assert.ThrowsAny<Exception>(() => objTerminal.Remote.SendTickerPlugInLogOnResponse(
                Encoding.ASCII.GetBytes("x"), objPlugIn.ConnectionId + 1, 1, Encoding.ASCII.GetBytes("")));
            // The terminal answers for a connection id one past the only one handed out, and the
            // server's exception surfaces through the proxy.
            Assert.Equal("invalid connection Id receive from server (Terminal)", objException.Message);
        }

        [Fact]
        public void QueryRequestReachesTheTerminalWhenTodaysLogFileIsDamaged()
        {
            // Reuses the host built by the other test, or builds it if this test runs first.
            RemoteChannelClass objPlugInSide = (RemoteChannelClass)Activator.GetObject(typeof(RemoteChannelClass), Url());
            Terminal objTerminal = new Terminal();
            objPlugInSide.OnClientTickerRemoteChannelQueryRequestStatus += objTerminal.OnQuery;
            // a log left half written (e.g. by a crash) is what the channel finds on disk today
            string strLog = DateTime.Now.ToString("MMMddyyyy") + "PluginInterfaceLog.xml";
            // An unterminated XML document, which the channel meets when it logs the request.
            File.WriteAllText(strLog, "<Log><QUERYREQDATA>");
            try
            {
                byte[] btError;
                Assert.Equal(1, objPlugInSide.QueryRequestStatusToTickerRemoteChannel(Encoding.ASCII.GetBytes("plugin"), Encoding.ASCII.GetBytes("plugin42"),
                    7, Encoding.ASCII.GetBytes("STATUS|INFY"), out btError));
                Assert.Equal("STATUS|INFY", objTerminal.Query);
            }
            finally
            {
                // The singleton outlives the test, so the handler is removed to keep it from
                // answering later requests.
                objPlugInSide.OnClientTickerRemoteChannelQueryRequestStatus -= objTerminal.OnQuery;
                File.Delete(strLog);
            }
        }
    }
}
