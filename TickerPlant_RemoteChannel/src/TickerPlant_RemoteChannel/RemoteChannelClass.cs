/*
 * Lets remote clients log on and request data from a host process through .NET Remoting. Client
 * calls such as LogOnToTickerRemoteChannel, GetDataFromTickerRemoteChannel and
 * QueryRequestStatusToTickerRemoteChannel raise events that the host subscribes to. The host
 * answers through SendTickerPlugInLogOnResponse and SendTickerRemoteChannelResponse, which call
 * back the client delegate tied to a connection id. A logon picks a random connection id and pairs
 * it with the most recently added logon-response handler, and
 * SubscribeTickerRemoteChannelResponseEventToConncetionId pairs an id with the most recently added
 * response handler, so each pairing depends on the client adding its handler just before the call.
 * Requests and responses are also appended as XML elements to a log file named for the current day
 * in the current directory.
 */
using System;
using System.Text;
using RemoteDelegate = System.Delegate;
using TickerPlant_Common;
using System.Runtime.Remoting.Lifetime;
using System.Security.Permissions;
using System.Xml;
using System.IO;
using System.Collections;
using System.IO.Compression;
using System.Security.Cryptography;

namespace TickerPlant_RemoteChannel
{
    /// <summary>
    /// Deriving from MarshalByRefObject means remote callers hold a proxy and every call runs on
    /// this single instance, so all clients share its tables and events.
    /// </summary>
    public class RemoteChannelClass : MarshalByRefObject
    {
        /// <summary>
        /// Updated to a logon reply's connection id whenever that reply carries a session id.
        /// </summary>
        private int _ConnectionID;
        /// <summary>
        /// Maps a connection id, the random value chosen in LogOnToTickerRemoteChannel, to the
        /// logon-response delegate that must receive the host's answer for that logon.
        /// </summary>
        private Hashtable _HashClientConnectionLogOnPending = new Hashtable();
        /// <summary>
        /// Maps a connection id to the response delegate that receives data for it. Entries are
        /// added by SubscribeTickerRemoteChannelResponseEventToConncetionId and removed when
        /// delivery to that delegate throws.
        /// </summary>
        private Hashtable _HashClientConnectionResponseHandle = new Hashtable();
        private bool m_boolSendSuccess = false;
        private byte[] m_strErrorMsg = Encoding.ASCII.GetBytes("Client Already Connected (You can Connect only one client at a time)");
        /// <summary>
        /// Serializes logon calls, so generating a random id and inserting it into the pending
        /// table happen for one caller at a time.
        /// </summary>
        private object lockObj = 1;
        /// <summary>
        /// Serializes the load-append-save cycles on the day's log file; each write rewrites the
        /// whole file, so two overlapping writes could each drop the other's entry.
        /// </summary>
        private readonly object m_LogFileLock = new object();
        /// <summary>
        /// Sets the remoting lease: the object lives one day after activation, each call extends
        /// the lease to at least two days, and a sponsor gets two days to answer. Lease values can
        /// only be changed while the lease is in its Initial state, hence the check.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override Object InitializeLifetimeService()
        {
            ILease lease = (ILease)base.InitializeLifetimeService();

            if (lease.CurrentState == LeaseState.Initial)
            {
                lease.InitialLeaseTime = TimeSpan.FromDays(1);
                lease.SponsorshipTimeout = TimeSpan.FromDays(2);
                lease.RenewOnCallTime = TimeSpan.FromDays(2);
            }
            return lease;
        }

        /// <summary>
        /// Delivers the host's logon answer to the client that started the logon with this
        /// ConnectionID. It does nothing when no logon-response handler is subscribed at all, and
        /// it throws when the id was never issued by a logon.
        /// </summary>
        public void SendTickerPlugInLogOnResponse(byte[] UserSessionId, int ConnectionID, int ErrorCode, byte[] ErrorMessage)
        {
            m_boolSendSuccess = false;

            if (OnTickerRemoteChannelLogOnResponseEvent != null)
            {
                if (_HashClientConnectionLogOnPending.ContainsKey(ConnectionID))
                {
                    DelegateTickerRemoteChannelLogOnResponseHandler eDelegate = (DelegateTickerRemoteChannelLogOnResponseHandler)_HashClientConnectionLogOnPending[ConnectionID];
                    
                    try
                    {
                        eDelegate(UserSessionId, ConnectionID, ErrorCode, ErrorMessage);
                    }
                    catch (Exception ex)
                    {
                        // A client handler that throws, for example because the remote client has
                        // gone away, is removed from the event so later broadcasts no longer reach
                        // it.
                        OnTickerRemoteChannelLogOnResponseEvent -= eDelegate;
                    }

                    // Logging runs after delivery, and its failures only go to the error log, so a
                    // broken log file never blocks a logon reply.
                    try
                    {
                        lock (m_LogFileLock)
                        {
                            WriteToLogFileLogOnResponse(UserSessionId, ConnectionID, ErrorCode, ErrorMessage);
                        }
                    }
                    catch (Exception logEx)
                    {
                        CErrorLog.WriteLog("TickerPlant_FeedPlugIn", "SendTickerPlugInLogOnResponse()", logEx.Message, 36);
                    }

                    // Only a reply carrying a session id updates _ConnectionID.
                    if (UserSessionId != null)
                    {
                        _ConnectionID = ConnectionID;
                    }
                }
                else
                {
                    throw new Exception("invalid connection Id receive from server (Terminal)");
                }

                DelegateTickerRemoteChannelLogOnResponseHandler currDelegate = null;

                RemoteDelegate[] delegateArray = null;

                try
                {
                    delegateArray = OnTickerRemoteChannelLogOnResponseEvent.GetInvocationList();
                }
                catch (Exception e)
                {
                    throw e;
                }

                if (delegateArray != null)
                {
                    lock (this)
                    {
                        for (int cnt = 0; cnt < delegateArray.Length; cnt++)
                        {
                            try
                            {
                                currDelegate = (DelegateTickerRemoteChannelLogOnResponseHandler)delegateArray[cnt];
                            }
                            catch (Exception)
                            {
                                OnTickerRemoteChannelLogOnResponseEvent -= currDelegate;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends a data response to the client paired with ConnectionID. Unlike the logon path, an
        /// id with no pairing is ignored without an error.
        /// </summary>
        public void SendTickerRemoteChannelResponse(byte[] UserSessionId, int ConnectionID, byte[] ResponseStructure,
                                                    byte[] ResponseData,
                                                    int ErrorCode,
                                                    byte[] ErrorMessage)
        {
            m_boolSendSuccess = false;

            if (OnTickerRemoteChannelResponseEvent != null)
            {
                if (_HashClientConnectionResponseHandle.ContainsKey(ConnectionID))
                {
                    DelegateTickerRemoteChannelResponseHandler eDelegate = (DelegateTickerRemoteChannelResponseHandler)_HashClientConnectionResponseHandle[ConnectionID];
                    try
                    {
                        // Both payloads pass through CompressNEncryptData before the client sees
                        // them; a null payload stays null.
                        ResponseStructure = CompressNEncryptData(ResponseStructure);
                        ResponseData = CompressNEncryptData(ResponseData);
                        eDelegate(ResponseStructure, ResponseData, ErrorCode, ErrorMessage);
                    }
                    catch (Exception ex)
                    {
                        // A failed delivery is logged, and the handler is then unsubscribed and
                        // its id forgotten. Any later response for that id is dropped until the
                        // client subscribes again.
                        CErrorLog.WriteLog("TickerPlant_FeedPlugIn", "SendTickerRemoteChannelResponse()", ex.Message, 36);
                        OnTickerRemoteChannelResponseEvent -= eDelegate;
                        _HashClientConnectionResponseHandle.Remove(ConnectionID);
                    }
                }

                DelegateTickerRemoteChannelResponseHandler currDelegate = null;

                RemoteDelegate[] delegateArray = null;

                try
                {
                    delegateArray = OnTickerRemoteChannelResponseEvent.GetInvocationList();
                }
                catch (Exception e)
                {
                    throw e;
                }

                if (delegateArray != null)
                {
                    lock (this)
                    {
                        for (int cnt = 0; cnt < delegateArray.Length; cnt++)
                        {
                            try
                            {
                                currDelegate = (DelegateTickerRemoteChannelResponseHandler)delegateArray[cnt];
                            }
                            catch (Exception)
                            {
                                OnTickerRemoteChannelResponseEvent -= currDelegate;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// These two are client-side events: each client adds its own handler, and the class pairs
        /// the newest handler with a connection id.
        /// </summary>
        public event DelegateTickerRemoteChannelResponseHandler OnTickerRemoteChannelResponseEvent;
        public event DelegateTickerRemoteChannelLogOnResponseHandler OnTickerRemoteChannelLogOnResponseEvent;

        /// <summary>
        /// These three are host-side events, raised when a client asks to log on, asks for data or
        /// asks for a request's status.
        /// </summary>
        public event ClientLogOnToTickerRemoteChannel OnClientLogOnToTickerRemoteChannelRequest;
        public event ClientTickerRemoteChannelData OnClientTickerRemoteChannelDataRequest;
        public event ClientTickerRemoteChannelQueryRequestStatus OnClientTickerRemoteChannelQueryRequestStatus;

        /// <summary>
        /// Forwards a client's data request to the host and runs the host's handlers before
        /// returning. It returns 1 once the handlers have run, or 0 with an ASCII error text when
        /// the host has not subscribed; this request is not written to the log.
        /// </summary>
        public short GetDataFromTickerRemoteChannel(byte[] UserId, byte[] UserSessionId, int ConnectionID, byte[] RequestStructure, out byte[] ErrorMessage)
        {
            short ret = 0;
            ErrorMessage = null;

            if (OnClientTickerRemoteChannelDataRequest != null)
            {
                OnClientTickerRemoteChannelDataRequest(UserId, UserSessionId, ConnectionID, RequestStructure);
                ret = 1;
            }
            else
            {
                ErrorMessage = Encoding.ASCII.GetBytes("OnClientTickerRemoteChannelDataRequest event null please subscribe the event<GetDataFromTickerRemoteChannel> at server client");
                ret = 0;
            }

            return ret;
        }

        public short QueryRequestStatusToTickerRemoteChannel(byte[] UserId, byte[] UserSessionId, int ConnectionID, byte[] RequestStructure, out byte[] ErrorMessage)
        {
            short ret = 0;
            ErrorMessage = null;

            if (OnClientTickerRemoteChannelQueryRequestStatus != null)
            {
                try
                {
                    lock (m_LogFileLock)
                    {
                        // The request is logged before the host event is raised. ErrorMessage is
                        // still null here, so the entry's error element is written empty.
                        WriteToLogFileQueryRequest(UserId, UserSessionId, ConnectionID, RequestStructure, ErrorMessage);
                    }
                }
                catch (Exception logEx)
                {
                    CErrorLog.WriteLog("TickerPlant_FeedPlugIn", "QueryRequestStatusToTickerRemoteChannel()", logEx.Message, 36);
                }
                // An exception from a host handler propagates back to the remote caller instead of
                // turning into a 0 return.
                OnClientTickerRemoteChannelQueryRequestStatus(UserId, UserSessionId, ConnectionID, RequestStructure);
                ret = 1;
            }
            else
            {
                ErrorMessage = Encoding.ASCII.GetBytes("OnClientTickerRemoteChannelQueryRequestStatus event null please subscribe the event<QueryRequestStatusToTickerRemoteChannel> at server client");
                ret = 0;
            }

            return ret;
        }

        /// <summary>
        /// Created on the first logon and reused afterwards; it is only touched under lockObj.
        /// </summary>
        private Random RandomGenerator;
        /// <summary>
        /// Starts a logon: it picks a random connection id, records which client handler asked for
        /// it, and passes the credentials and id to the host. The host must answer through
        /// SendTickerPlugInLogOnResponse with the same id for the reply to reach that client.
        /// </summary>
        public short LogOnToTickerRemoteChannel(byte[] UserId, byte[] Password, out byte[] ErrorMessage)
        {
            CErrorLog.WriteLog("TickerPlant_FeedPlugIn", "LogOnToTickerRemoteChannel()", "started ", 36);
            lock (lockObj)
            {
                short ret = 0;
                ErrorMessage = null;

                if (RandomGenerator == null)
                {
                    RandomGenerator = new Random();
                }

                // Random.Next gives a non-negative int, which becomes this logon's connection id.
                // If it equals an id already in the pending table, Hashtable.Add throws and the
                // logon call fails.
                int nRandom = RandomGenerator.Next();

                if (OnTickerRemoteChannelLogOnResponseEvent != null)
                {
                    lock (this)
                    {
                        RemoteDelegate[] delegateArray = null;

                        try
                        {
                            delegateArray = OnTickerRemoteChannelLogOnResponseEvent.GetInvocationList();
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }

                        // The last entry of an invocation list is the handler added most recently,
                        // and it is taken as the caller's. For example, with handlers A then B
                        // subscribed, the new id maps to B. With no logon-response subscriber,
                        // nothing is recorded and the later reply for this id throws.
                        if (delegateArray != null)
                            _HashClientConnectionLogOnPending.Add(nRandom, delegateArray[delegateArray.Length - 1]);
                    }
                }

                if (OnClientLogOnToTickerRemoteChannelRequest != null)
                {
                    OnClientLogOnToTickerRemoteChannelRequest(UserId, Password, nRandom);
                    ret = 1;
                }
                else
                {
                    // Without a host subscriber the client gets 0 and this text, and no id reaches
                    // the host.
                    ErrorMessage = Encoding.ASCII.GetBytes("OnClientLogOnToTickerRemoteChannelRequest event null please subscribe the event<LogOnToTickerRemoteChannel> at server client");
                    CErrorLog.WriteLog("TickerPlant_FeedPlugIn", "LogOnToTickerRemoteChannel()", "ended ===" + System.Text.Encoding.UTF8.GetString(ErrorMessage), 36);
                    ret = 0;
                }

                CErrorLog.WriteLog("TickerPlant_FeedPlugIn", "LogOnToTickerRemoteChannel()", "ended", 36);
                return ret;
            }
        }

        /// <summary>
        /// Tells a client whether any data-response handler is currently subscribed.
        /// </summary>
        public bool ChkOnTickerRemoteChannelResponseEventExist()
        {
            if (OnTickerRemoteChannelResponseEvent != null)
                return true;

            return false;
        }

        /// <summary>
        /// Tells a client whether any logon-response handler is currently subscribed.
        /// </summary>
        public bool ChkOnTickerRemoteChannelLogOnResponseEventExist()
        {
            if (OnTickerRemoteChannelLogOnResponseEvent != null)
                return true;

            return false;
        }


        /// <summary>
        /// Pairs f_ConnectionId with the most recently added response handler, under the same lock
        /// the delivery loops use. It returns 1 when a handler exists and 0 otherwise. An id that
        /// is already paired makes Hashtable.Add throw, so a client has to be unpaired, which only
        /// a failed delivery does, before the id can be subscribed again.
        /// </summary>
        public short SubscribeTickerRemoteChannelResponseEventToConncetionId(int f_ConnectionId)
        {
            lock (this)
            {
                if (OnTickerRemoteChannelResponseEvent != null)
                {
                    RemoteDelegate[] delegateArray = null;

                    try
                    {
                        delegateArray = OnTickerRemoteChannelResponseEvent.GetInvocationList();
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    if (delegateArray != null)
                        _HashClientConnectionResponseHandle.Add(f_ConnectionId, delegateArray[delegateArray.Length - 1]);

                    return 1;

                }
            }

            return 0;
        }

        /*TickerPlant Plugin Log Functions*/
        //Reading template file into memory
        public short InitializeLogInfo()
        {
            // Loads the template document that the Dump methods fill in, so it must run before any
            // of them. A null XmlResolver stops the documents from resolving external DTDs or
            // entities.
            m_objXmlTemplateDataRoot = new XmlDocument();
            m_objXmlLog = new XmlDocument();
            m_objXmlTemplateDataRoot.XmlResolver = null;
            m_objXmlLog.XmlResolver = null;

            // The template is read from the process's current directory rather than the assembly's
            // folder, and a missing file throws to the caller.
            m_objXmlTemplateDataRoot.LoadXml(File.ReadAllText(Environment.CurrentDirectory + "\\" + TEMPLATE_FILE_NAME));

            // The five templates are taken by position: login request, login response, data
            // request, query request and data response. A template file with fewer root children
            // leaves the later templates null, and the matching Dump call then fails.
            XMLNodeTemplateLogInReq = m_objXmlTemplateDataRoot.DocumentElement.ChildNodes[0];
            XMLNodeTemplateLogInRes = m_objXmlTemplateDataRoot.DocumentElement.ChildNodes[1];
            XMLNodeTemplateDataReq = m_objXmlTemplateDataRoot.DocumentElement.ChildNodes[2];
            XMLNodeTemplateQueryReq = m_objXmlTemplateDataRoot.DocumentElement.ChildNodes[3];
            XMLNodeTemplateDataRes = m_objXmlTemplateDataRoot.DocumentElement.ChildNodes[4];

            return 0;
        }

        //Function to write into log file
        private short WriteXMLLog(XmlNode xmlDataNode)
        {
            // Appends the given node to today's log file, creating the file with a PlugInLog root
            // when it is absent. Any failure is swallowed, and 0 is returned either way.
            try
            {
                if (!File.Exists((DateTime.Now).ToString("MMMddyyyy") + LOG_FILE_NAME))
                {
                    m_objXmlLog.InnerXml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><" +
                            "PlugInLog></PlugInLog>";
                    m_objXmlLog.Save((DateTime.Now).ToString("MMMddyyyy") + LOG_FILE_NAME);
                }

                m_objXmlLog.Load((DateTime.Now).ToString("MMMddyyyy") + LOG_FILE_NAME);
                // Appending through InnerXml reparses the whole existing content together with the
                // new node's markup, so each write costs time in proportion to the file size.
                m_objXmlLog.DocumentElement.InnerXml += xmlDataNode.OuterXml;
                m_objXmlLog.Save((DateTime.Now).ToString("MMMddyyyy") + LOG_FILE_NAME);
            }
            catch (Exception)
            {
            }
            return 0;
        }

        /// <summary>
        /// Fills the shared login-request template and logs it, always writing the password field
        /// blank. The templates are shared, so each Dump call overwrites the values of the previous
        /// one.
        /// </summary>
        private short DumpRemoteChannelLogInReqData(byte[] UserId, byte[] Password, int ConnectionID)
        {
            XMLNodeTemplateLogInReq.ChildNodes[0].InnerText = Encoding.ASCII.GetString(UserId);
            XMLNodeTemplateLogInReq.ChildNodes[1].InnerText = "";
            XMLNodeTemplateLogInReq.ChildNodes[2].InnerText = ConnectionID.ToString();

            WriteXMLLog(XMLNodeTemplateLogInReq);

            return 0;
        }

        /// <summary>
        /// ASCII decoding turns each byte above 127 into '?', so non-ASCII content is not logged
        /// faithfully.
        /// </summary>
        private short DumpRemoteChannelLogInResponseData(byte[] UserSessionId, int ConnectionID, int ErrorCode, byte[] ErrorMessage)
        {
            XMLNodeTemplateLogInRes.ChildNodes[0].InnerText = Encoding.ASCII.GetString(UserSessionId);
            XMLNodeTemplateLogInRes.ChildNodes[1].InnerText = ConnectionID.ToString();
            XMLNodeTemplateLogInRes.ChildNodes[2].InnerText = ErrorCode.ToString();
            XMLNodeTemplateLogInRes.ChildNodes[3].InnerText = Encoding.ASCII.GetString(ErrorMessage);
            WriteXMLLog(XMLNodeTemplateLogInRes);
            return 0;
        }

        private short DumpRemoteChannelDataReqData(byte[] UserId, byte[] UserSessionId, int ConnectionID, byte[] RequestStructure, byte[] ErrorMessage)
        {
            XMLNodeTemplateDataReq.ChildNodes[0].InnerText = Encoding.ASCII.GetString(UserId);
            XMLNodeTemplateDataReq.ChildNodes[1].InnerText = Encoding.ASCII.GetString(UserSessionId);
            XMLNodeTemplateDataReq.ChildNodes[2].InnerText = ConnectionID.ToString();
            XMLNodeTemplateDataReq.ChildNodes[3].InnerText = Encoding.ASCII.GetString(RequestStructure);
            XMLNodeTemplateDataReq.ChildNodes[4].InnerText = Encoding.ASCII.GetString(ErrorMessage);
            WriteXMLLog(XMLNodeTemplateDataReq);
            return 0;
        }

        private short DumpRemoteChannelQueryReqData(byte[] UserId, byte[] UserSessionId, int ConnectionID, byte[] RequestStructure, byte[] ErrorMessage)
        {
            XMLNodeTemplateQueryReq.ChildNodes[0].InnerText = Encoding.ASCII.GetString(UserId);
            XMLNodeTemplateQueryReq.ChildNodes[1].InnerText = Encoding.ASCII.GetString(UserSessionId);
            XMLNodeTemplateQueryReq.ChildNodes[2].InnerText = ConnectionID.ToString();
            XMLNodeTemplateQueryReq.ChildNodes[3].InnerText = Encoding.ASCII.GetString(RequestStructure);
            XMLNodeTemplateQueryReq.ChildNodes[4].InnerText = Encoding.ASCII.GetString(ErrorMessage);
            WriteXMLLog(XMLNodeTemplateQueryReq);
            return 0;
        }

        private short DumpRemoteChannelDataResponseData(byte[] UserSessionId, int ConnectionID,
                                                        byte[] ResponseStructure,
                                                        byte[] ResponseData,
                                                        int ErrorCode,
                                                        byte[] ErrorMessage)
        {
            XMLNodeTemplateDataRes.ChildNodes[0].InnerText = Encoding.ASCII.GetString(UserSessionId);
            XMLNodeTemplateDataRes.ChildNodes[1].InnerText = ConnectionID.ToString();
            XMLNodeTemplateDataRes.ChildNodes[2].InnerText = Encoding.ASCII.GetString(ResponseStructure);
            XMLNodeTemplateDataRes.ChildNodes[3].InnerText = Encoding.ASCII.GetString(ResponseData);
            XMLNodeTemplateDataRes.ChildNodes[4].InnerText = ErrorCode.ToString();
            XMLNodeTemplateDataRes.ChildNodes[5].InnerText = Encoding.ASCII.GetString(ErrorMessage);
            WriteXMLLog(XMLNodeTemplateDataRes);
            return 0;
        }

        /// <summary>
        /// Returns null for null input without calling Encrypt.
        /// </summary>
        private byte[] CompressNEncryptData(byte[] data)
        {
            if (data != null)
            {

                byte[] encrptedData = Encrypt(data);

                MemoryStream compressedMemoryStream = new MemoryStream();

                DeflateStream compressedData = new DeflateStream(compressedMemoryStream, CompressionMode.Compress);

                compressedData.Write(data, 0, data.Length);
                compressedData.Flush();
                // Closing the DeflateStream writes the last compressed block and closes the
                // MemoryStream, and ToArray still returns the bytes of a closed MemoryStream.
                compressedData.Close();
                return compressedMemoryStream.ToArray();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Encrypts with RijndaelManaged, whose defaults are a 128-bit block, CBC mode and PKCS7
        /// padding, using a key and IV derived from a fixed passphrase. Any exception yields null
        /// instead of propagating.
        /// </summary>
        public byte[] Encrypt(byte[] DataToBeEncrypted)
        {

            try
            {
                RijndaelManaged Aes = new RijndaelManaged();

                string strpwd = "<ENCRYPTION_PASSWORD>";

                byte[] byteData = DataToBeEncrypted;

                // The salt is the ASCII digits of the passphrase length, so the derived key and IV
                // are the same on every call and in every process.
                byte[] temp = Encoding.ASCII.GetBytes((strpwd.Length).ToString());

                PasswordDeriveBytes objPass = new PasswordDeriveBytes(strpwd, temp);
                // The first 32 derived bytes become a 256-bit key, and the next 16 bytes the
                // 128-bit IV.
                byte[] EnPassBytes
                    = objPass.GetBytes(32);
                byte[] DePassBytes
                    = objPass.GetBytes(16);

                ICryptoTransform encryptor = Aes.CreateEncryptor(EnPassBytes,
                                                                DePassBytes
);

                MemoryStream memoryStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
                cryptoStream.Write(byteData, 0, byteData.Length);
                // FlushFinalBlock adds the padding and writes the last block. The output length is
                // the input length rounded up to the next multiple of 16, so 20 bytes give 32 and
                // exactly 16 bytes also give 32.
                cryptoStream.FlushFinalBlock();

                byte[] encrypted = memoryStream.ToArray();

                memoryStream.Close();
                cryptoStream.Close();
                return encrypted;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Base64 keeps arbitrary bytes valid as XML text and reversible, unlike the ASCII decoding
        /// used by the Dump methods.
        /// </summary>
        private string EncodingForXmlWrite(byte[] binarydata)
        {
            return Convert.ToBase64String(binarydata);
        }

        /// <summary>
        /// Returns today's log loaded into a new document, first creating the file with an empty
        /// Log root when it does not exist. Errors go to the error log and are rethrown.
        /// </summary>
        private XmlDocument OpenLogFile()
        {
            XmlDocument xmlLog = new XmlDocument();
            xmlLog.XmlResolver = null;
            try
            {
                if (!File.Exists((DateTime.Now).ToString("MMMddyyyy") + LOG_FILE_NAME))
                {
                    XmlWriter writer = XmlWriter.Create((DateTime.Now).ToString("MMMddyyyy") + LOG_FILE_NAME);
                    writer.WriteStartElement("Log");
                    writer.WriteEndElement();

                    writer.Close();
                }

                xmlLog.Load((DateTime.Now).ToString("MMMddyyyy") + LOG_FILE_NAME);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("TickerPlant_FeedPlugIn", "OpenLogFile()", ex.Message, 36);
                throw;
            }

            return xmlLog;
        }

        /// <summary>
        /// Appends a login-request entry with a Base64 user id, a blank password and the connection
        /// id. It catches and logs its own errors, and returns 0 in every case.
        /// </summary>
        private short WriteToLogFileLogOnReq(byte[] UserID, byte[] Password, int ConnectionID)
        {
            try
            {
                XmlDocument xmlDOC = new XmlDocument();


                xmlDOC = OpenLogFile();

                XmlElement LogInReq = xmlDOC.CreateElement(LogInReqData);
                XmlElement xparseUserId = xmlDOC.CreateElement(UserId);
                XmlElement xparsePassWord = xmlDOC.CreateElement(PassWord);
                XmlElement xparseConnectionId = xmlDOC.CreateElement(ConnectionId);

                xparseUserId.InnerText = EncodingForXmlWrite(UserID);

                xparsePassWord.InnerText = "";
                xparseConnectionId.InnerText = ConnectionID.ToString();

                LogInReq.AppendChild(xparseUserId);
                LogInReq.AppendChild(xparsePassWord);
                LogInReq.AppendChild(xparseConnectionId);
                xmlDOC.DocumentElement.AppendChild(LogInReq);

                xmlDOC.Save((DateTime.Now).ToString("MMMddyyyy") + LOG_FILE_NAME);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("TickerPlant_FeedPlugIn", "WriteToLogFileLogOnReq()", ex.Message, 36);
                return 0;
            }

            return 0;
        }

        /// <summary>
        /// Appends a login-response entry. Unlike WriteToLogFileLogOnReq it does not catch, so
        /// failures reach SendTickerPlugInLogOnResponse, which logs them. Null byte fields become
        /// empty elements.
        /// </summary>
        private short WriteToLogFileLogOnResponse(byte[] ResUserSessionId, int ResConnectionId, int ResErrorCode, byte[] ResErrorMsg)
        {
            XmlDocument xmlDOC = new XmlDocument();


            xmlDOC = OpenLogFile();

            XmlElement LogInRes = xmlDOC.CreateElement(LogInResponseData);
            XmlElement xparseUserSessionId = xmlDOC.CreateElement(UserSessionId);
            XmlElement xparseConnectionId = xmlDOC.CreateElement(ConnectionId);
            XmlElement xparseErrorCode = xmlDOC.CreateElement(ErrorCode);
            XmlElement xparseErrorMsg = xmlDOC.CreateElement(ErrorMessage);

            if (ResUserSessionId != null)
                xparseUserSessionId.InnerText = EncodingForXmlWrite(ResUserSessionId);
            else
                xparseUserSessionId.InnerText = "";
            xparseConnectionId.InnerText = ResConnectionId.ToString();
            xparseErrorCode.InnerText = ResErrorCode.ToString();
            if (ResErrorMsg != null)
                xparseErrorMsg.InnerText = EncodingForXmlWrite(ResErrorMsg);
            else
                xparseErrorMsg.InnerText = "";

            LogInRes.AppendChild(xparseUserSessionId);
            LogInRes.AppendChild(xparseConnectionId);
            LogInRes.AppendChild(xparseErrorCode);
            LogInRes.AppendChild(xparseErrorMsg);
            xmlDOC.DocumentElement.AppendChild(LogInRes);

            xmlDOC.Save((DateTime.Now).ToString("MMMddyyyy") + LOG_FILE_NAME);

            return 0;
        }

        /// <summary>
        /// Appends a data-request entry with the same null-to-empty and Base64 rules; errors
        /// propagate to the caller.
        /// </summary>
        private short WriteToLogFileDataRequest(byte[] DataReqUserId, byte[] DataReqUserSessionId, int DataReqConnectionId, byte[] DataReqestStruct, byte[] DataReqErrorMsg)
        {
            XmlDocument xmlDOC = new XmlDocument();


            xmlDOC = OpenLogFile();

            XmlElement DataReq = xmlDOC.CreateElement(DataReqData);
            XmlElement xparseUserId = xmlDOC.CreateElement(UserId);
            XmlElement xparseUserSessionId = xmlDOC.CreateElement(UserSessionId);
            XmlElement xparseConnectionId = xmlDOC.CreateElement(ConnectionId);
            XmlElement xparseRequestStructure = xmlDOC.CreateElement(RequestStructure);
            XmlElement xparseErrorMsg = xmlDOC.CreateElement(ErrorMessage);

            if (DataReqUserId != null)
                xparseUserId.InnerText = EncodingForXmlWrite(DataReqUserId);
            else
                xparseUserId.InnerText = "";
            if (DataReqUserSessionId != null)
                xparseUserSessionId.InnerText = EncodingForXmlWrite(DataReqUserSessionId);
            else
                xparseUserSessionId.InnerText = "";
            xparseConnectionId.InnerText = DataReqConnectionId.ToString();
            if (DataReqestStruct != null)
                xparseRequestStructure.InnerText = EncodingForXmlWrite(DataReqestStruct);
            else
                xparseRequestStructure.InnerText = "";
            if (DataReqErrorMsg != null)
                xparseErrorMsg.InnerText = EncodingForXmlWrite(DataReqErrorMsg);
            else
                xparseErrorMsg.InnerText = "";

            DataReq.AppendChild(xparseUserId);
            DataReq.AppendChild(xparseUserSessionId);
            DataReq.AppendChild(xparseConnectionId);
            DataReq.AppendChild(xparseRequestStructure);
            DataReq.AppendChild(xparseErrorMsg);
            xmlDOC.DocumentElement.AppendChild(DataReq);

            xmlDOC.Save((DateTime.Now).ToString("MMMddyyyy") + LOG_FILE_NAME);

            return 0;
        }

        /// <summary>
        /// Appends a query-request entry; QueryRequestStatusToTickerRemoteChannel calls it under
        /// m_LogFileLock and catches its errors.
        /// </summary>
        private short WriteToLogFileQueryRequest(byte[] QueryReqUserId, byte[] QueryReqUserSessionId, int QueryReqConnectionID, byte[] QueryRequestStructure, byte[] QueryReqErrorMessage)
        {
            XmlDocument xmlDOC = new XmlDocument();


            xmlDOC = OpenLogFile();

            XmlElement QueryReq = xmlDOC.CreateElement(QueryReqData);
            XmlElement xparseUserId = xmlDOC.CreateElement(UserId);
            XmlElement xparseUserSessionId = xmlDOC.CreateElement(UserSessionId);
            XmlElement xparseConnectionId = xmlDOC.CreateElement(ConnectionId);
            XmlElement xparseRequestStructure = xmlDOC.CreateElement(RequestStructure);
            XmlElement xparseErrorMsg = xmlDOC.CreateElement(ErrorMessage);

            if (QueryReqUserId != null)
                xparseUserId.InnerText = EncodingForXmlWrite(QueryReqUserId);
            else
                xparseUserId.InnerText = "";
            if (QueryReqUserSessionId != null)
                xparseUserSessionId.InnerText = EncodingForXmlWrite(QueryReqUserSessionId);
            else
                xparseUserSessionId.InnerText = "";
            xparseConnectionId.InnerText = QueryReqConnectionID.ToString();
            if (QueryRequestStructure != null)
                xparseRequestStructure.InnerText = EncodingForXmlWrite(QueryRequestStructure);
            else
                xparseRequestStructure.InnerText = "";
            if (QueryReqErrorMessage != null)
                xparseErrorMsg.InnerText = EncodingForXmlWrite(QueryReqErrorMessage);
            else
                xparseErrorMsg.InnerText = "";

            QueryReq.AppendChild(xparseUserId);
            QueryReq.AppendChild(xparseUserSessionId);
            QueryReq.AppendChild(xparseConnectionId);
            QueryReq.AppendChild(xparseRequestStructure);
            QueryReq.AppendChild(xparseErrorMsg);
            xmlDOC.DocumentElement.AppendChild(QueryReq);

            xmlDOC.Save((DateTime.Now).ToString("MMMddyyyy") + LOG_FILE_NAME);

            return 0;
        }

        /// <summary>
        /// Appends a data-response entry with six fields in the order listed below; errors
        /// propagate to the caller.
        /// </summary>
        private short WriteToLogFileDataResponse(byte[] DataResUserSessionId, int DataResConnectionID, byte[] DataResResponseStructure,
                                       byte[] DataResResponseData, int DataResErrorCode, byte[] DataResErrorMessage)
        {
            XmlDocument xmlDOC = new XmlDocument();


            xmlDOC = OpenLogFile();

            XmlElement DataRes = xmlDOC.CreateElement(DataResponseData);
            XmlElement xparseUserSessionId = xmlDOC.CreateElement(UserSessionId);
            XmlElement xparseConnectionId = xmlDOC.CreateElement(ConnectionId);
            XmlElement xparseResponseStructure = xmlDOC.CreateElement(ResponseStructure);
            XmlElement xparseResponseData = xmlDOC.CreateElement(ResponseData);
            XmlElement xparseErrorCode = xmlDOC.CreateElement(ErrorCode);
            XmlElement xparseErrorMsg = xmlDOC.CreateElement(ErrorMessage);

            if (DataResUserSessionId != null)
                xparseUserSessionId.InnerText = EncodingForXmlWrite(DataResUserSessionId);
            else
                xparseUserSessionId.InnerText = "";
            xparseConnectionId.InnerText = DataResConnectionID.ToString();
            if (DataResResponseStructure != null)
                xparseResponseStructure.InnerText = EncodingForXmlWrite(DataResResponseStructure);
            else
                xparseResponseStructure.InnerText = "";
            if (DataResResponseData != null)
                xparseResponseData.InnerText = EncodingForXmlWrite(DataResResponseData);
            else
                xparseResponseData.InnerText = "";
            xparseErrorCode.InnerText = DataResErrorCode.ToString();
            if (DataResErrorMessage != null)
                xparseErrorMsg.InnerText = EncodingForXmlWrite(DataResErrorMessage);
            else
                xparseErrorMsg.InnerText = "";

            DataRes.AppendChild(xparseUserSessionId);
            DataRes.AppendChild(xparseConnectionId);
            DataRes.AppendChild(xparseResponseStructure);
            DataRes.AppendChild(xparseResponseData);
            DataRes.AppendChild(xparseErrorCode);
            DataRes.AppendChild(xparseErrorMsg);
            xmlDOC.DocumentElement.AppendChild(DataRes);

            xmlDOC.Save((DateTime.Now).ToString("MMMddyyyy") + LOG_FILE_NAME);

            return 0;
        }
        /// <summary>
        /// Reused by WriteXMLLog on every write, with the whole file reloaded into it each time.
        /// </summary>
        XmlDocument m_objXmlLog;
        XmlDocument m_objXmlTemplateDataRoot;

        /// <summary>
        /// Set by InitializeLogInfo and overwritten field by field by the Dump methods.
        /// </summary>
        XmlNode XMLNodeTemplateLogInReq;
        XmlNode XMLNodeTemplateLogInRes;
        XmlNode XMLNodeTemplateDataReq;
        XmlNode XMLNodeTemplateQueryReq;
        XmlNode XMLNodeTemplateDataRes;

        #region Log document fields

            /// <summary>
            /// Element names for the entries that the WriteToLogFile methods build; the first five
            /// name the entry kinds and the rest name their fields.
            /// </summary>
            public const string LogInReqData = "LOGINREQDATA";
            public const string LogInResponseData = "LOGINRESPONSEDATA";
            public const string DataReqData = "DATAREQDATA";
            public const string QueryReqData = "QUERYREQDATA";
            public const string DataResponseData = "DATARESPONSEDATA";
            public const string UserId = "USERID";
            public const string PassWord = "PASSWORD";
            public const string UserSessionId = "USERSESSIONID";
            public const string ConnectionId = "CONNECTIONID";
            public const string RequestStructure = "REQUESTSTRUCTURE";
            public const string ResponseStructure = "RESPONSESTRUCTURE";
            public const string ResponseData = "RESPONSEDATA";
            public const string ErrorCode = "ERRORCODE";
            public const string ErrorMessage = "ERRORMESSAGE";
            public const string PlugInErrorMessage = "PLUGINERRORMESSAGE";

        #endregion
            /// <summary>
            /// Each day's log file name is the date, formatted as three-letter month, two-digit day
            /// and four-digit year, followed by this name, relative to the current directory.
            /// </summary>
            private string LOG_FILE_NAME = "PluginInterfaceLog.xml";
            private string TEMPLATE_FILE_NAME = "RemoteChannelTemplate.xml";
    }
}
