// Stands in for the terminal's SOAP 1.1 web services, which are not here (Debian's xsp4 does not start under this Mono):
//  - the data service, TickerPlant_UI.TPDataWebService.WELNORIXDataWebServiceAPI (namespace http://tempuri.org/):
//    GetWELNORIXData, GetExcelData, GetLoginVersionInfoMaxTime, GetDownloadData;
//  - the download service, TickerPlant_UI.TPDownloadWebService.WELNORIXDownloadWebService (http://tempuri.org/):
//    GetDownloadData (the same method as the data service's; 014 calls it through the same proxy);
//  - the news service, TickerPlant_UI.TPNTTerminalNews.BriroDorNews (namespace BriroDorNews):
//    GetTPILNewsData, GetTPILNewsAttachment.
// It listens on http://127.0.0.1:PORT/ (any path), picks the method by its SOAPAction and answers from the request and
// the files of one folder; nothing is answered from code:
//  - GetDownloadData: the filter criteria are ASCII "0=KIND|1=FILE|2=OFFSET" (KIND 1 masters, 2 version/updater/
//    release-note files); the answer is FILE's bytes from OFFSET, at most one chunk, with f_nFileSize the whole file's
//    length and f_nDownloadCompleted 1 on the last chunk. A missing FILE answers -1, the code the callers fail on.
//  - GetWELNORIXData: the DataSet of Data_<l_nMsgCode>_<l_nSegmentId>_<criteria>.xml, the criteria being the request's
//    l_btFilterCriteria (ASCII) with each run of characters other than letters, digits, '=', '.' and '-' as one '_' and
//    none at either end (one code asks for other things by its criteria), else of Data_<l_nMsgCode>_<l_nSegmentId>.xml
//    (DataSet XML with its schema), serialized binary and deflated, as the callers' DecompressDataSet reads it; none
//    answers -1 with no bytes (an empty DataSet).
//  - GetExcelData: the bytes of the file that the filter criteria name (the whole criteria, or the value of their
//    second "key=value" field, after the last '\'), deflated, as the callers' DecompressData reads them.
//  - GetLoginVersionInfoMaxTime: the times of LoginVersionInfo.zip and VersionInfo.zip (the files the login downloads),
//    in seconds from 1980-01-01 as the server's times are; a missing file gives 0, both missing answer -1.
//  - GetTPILNewsData: the DataSet of News_<SegmentId>_<KEY>.xml, KEY being the value of the first "field=value" of the
//    FilterCriteria (the story key of a news body request, "<key field>=<story key>"), compressed as above; a filter's
//    search text ("32=TEXT", not -1) keeps only the stories whose sHeadline holds TEXT (any case), numbered again
//    (RowNumber) and counted (TotalRecords).
//  - GetTPILNewsAttachment: the bytes of the file that the FilterCriteria name (after the last '\'), deflated.
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

namespace WebServicesStandIn
{
    public class CWebServicesStandIn
    {
        public const int DEFAULT_CHUNK_SIZE = 65536;
        private const string TEMPURI_NAMESPACE = "http://tempuri.org/";
        private const string NEWS_NAMESPACE = "BriroDorNews";
        private const string NEWS_SEARCH_FIELD = "32";     // 043's CCommonConstants FIELD_ID_KEY_WORD_SEARCH: a filter's search text
        private const string SOAP_NAMESPACE = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly HttpListener m_objListener = new HttpListener();
        private readonly string m_strFolder;
        private readonly int m_nChunkSize;
        private Thread m_thrdListen;

        public CWebServicesStandIn(int f_nPort, string f_strFolder, int f_nChunkSize)
        {
            m_strFolder = f_strFolder;
            m_nChunkSize = f_nChunkSize;
            m_objListener.Prefixes.Add("http://127.0.0.1:" + f_nPort + "/");
        }

        public void Start()
        {
            m_objListener.Start();
            m_thrdListen = new Thread(Listen);
            m_thrdListen.IsBackground = true;
            m_thrdListen.Start();
        }

        public void Stop()
        {
            m_objListener.Close();
        }

        private void Listen()
        {
            while (m_objListener.IsListening)
            {
                HttpListenerContext l_objContext;
                try
                {
                    l_objContext = m_objListener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { Answer(l_objContext); });
            }
        }

        private void Answer(HttpListenerContext f_objContext)
        {
            byte[] l_btResponse;
            try
            {
                XmlDocument l_objRequest = new XmlDocument();
                l_objRequest.XmlResolver = null;
                l_objRequest.Load(f_objContext.Request.InputStream);
                string l_strAction = (f_objContext.Request.Headers["SOAPAction"] ?? "").Trim('"');
                string l_strMethod = l_strAction.Substring(l_strAction.LastIndexOf('/') + 1);
                string l_strNamespace = l_strAction.StartsWith(NEWS_NAMESPACE + "/") ? NEWS_NAMESPACE : TEMPURI_NAMESPACE;
                XmlNamespaceManager l_objNamespaces = new XmlNamespaceManager(l_objRequest.NameTable);
                l_objNamespaces.AddNamespace("soap", SOAP_NAMESPACE);
                l_objNamespaces.AddNamespace("m", l_strNamespace);
                XmlElement l_objCall = (XmlElement)l_objRequest.SelectSingleNode("/soap:Envelope/soap:Body/m:" + l_strMethod, l_objNamespaces);
                if (l_objCall == null)
                {
                    throw new InvalidOperationException("no " + l_strMethod + " in namespace " + l_strNamespace + " in the request");
                }
                l_btResponse = Response(l_strMethod, l_strNamespace, Dispatch(l_strNamespace, l_strMethod, l_objCall));
                f_objContext.Response.StatusCode = 200;
            }
            catch (Exception l_objEx)
            {
                l_btResponse = Fault(l_objEx.Message);
                f_objContext.Response.StatusCode = 500;
            }
            try
            {
                f_objContext.Response.ContentType = "text/xml; charset=utf-8";
                f_objContext.Response.ContentLength64 = l_btResponse.Length;
                f_objContext.Response.OutputStream.Write(l_btResponse, 0, l_btResponse.Length);
                f_objContext.Response.Close();
            }
            catch (Exception)
            {
                // the client went away
            }
        }

        // The result, then name and value of each out/ref parameter in the proxy's order; a null value is left out.
        private object[] Dispatch(string f_strNamespace, string f_strMethod, XmlElement f_objCall)
        {
            if (f_strNamespace == TEMPURI_NAMESPACE && f_strMethod == "GetDownloadData")
            {
                return GetDownloadData(Bytes(f_objCall, "f_btFilterCriteria"));
            }
            if (f_strNamespace == TEMPURI_NAMESPACE && f_strMethod == "GetWELNORIXData")
            {
                XmlElement l_objStructure = Child(f_objCall, "l_stInfoFeedRequestStructure");
                string l_strFile = "Data_" + Text(l_objStructure, "l_nMsgCode") + "_" + Text(l_objStructure, "l_nSegmentId");
                string l_strCriteria = Regex.Replace(Encoding.ASCII.GetString(Bytes(l_objStructure, "l_btFilterCriteria") ?? new byte[0]), "[^A-Za-z0-9=.-]+", "_").Trim('_');
                byte[] l_btData = (l_strCriteria == "" ? null : CompressedDataSet(l_strFile + "_" + l_strCriteria + ".xml")) ?? CompressedDataSet(l_strFile + ".xml");
                return new object[] { (short)(l_btData == null ? -1 : 0), "f_btDataSetWELNORIXData", l_btData };
            }
            if (f_strNamespace == TEMPURI_NAMESPACE && f_strMethod == "GetExcelData")
            {
                string l_strCriteria = Encoding.ASCII.GetString(Bytes(Child(f_objCall, "l_stInfoFeedRequestStructure"), "l_btFilterCriteria") ?? new byte[0]);
                string[] l_arrFields = l_strCriteria.Split('|');
                string l_strName = l_arrFields.Length > 1 ? l_arrFields[1].Substring(l_arrFields[1].IndexOf('=') + 1) : l_strCriteria;
                byte[] l_btData = CompressedFile(l_strName);
                return new object[] { (short)(l_btData == null ? -1 : 0), "f_btDataSetWELNORIXData", l_btData };
            }
            if (f_strNamespace == TEMPURI_NAMESPACE && f_strMethod == "GetLoginVersionInfoMaxTime")
            {
                int l_nLoginVersionInfoTime = FileTime("LoginVersionInfo.zip");
                int l_nVersionInfoTime = FileTime("VersionInfo.zip");
                short l_nResult = (short)(l_nLoginVersionInfoTime == 0 && l_nVersionInfoTime == 0 ? -1 : 0);
                return new object[] { l_nResult, "f_nLoginVersionInfoTime", l_nLoginVersionInfoTime, "f_nVersionInfoTime", l_nVersionInfoTime };
            }
            if (f_strNamespace == NEWS_NAMESPACE && f_strMethod == "GetTPILNewsData")
            {
                XmlElement l_objRequest = Child(f_objCall, "l_stInfofeedNewsRequest");
                string l_strCriteria = Encoding.ASCII.GetString(Bytes(l_objRequest, "FilterCriteria") ?? new byte[0]);
                string l_strKey = null;
                string l_strSearch = "";
                foreach (string l_strField in l_strCriteria.Split('|', '~'))
                {
                    if (l_strField.IndexOf('=') != -1 && l_strKey == null)
                    {
                        l_strKey = l_strField.Substring(l_strField.IndexOf('=') + 1);
                    }
                    if (l_strField.StartsWith(NEWS_SEARCH_FIELD + "="))
                    {
                        l_strSearch = l_strField.Substring(NEWS_SEARCH_FIELD.Length + 1);
                    }
                }
                byte[] l_btData = CompressedDataSet("News_" + Text(l_objRequest, "SegmentId") + "_" + l_strKey + ".xml", l_strSearch == "-1" ? "" : l_strSearch);
                return new object[] { (short)(l_btData == null ? -1 : 0), "f_btDataSetTPILNewsData", l_btData };
            }
            if (f_strNamespace == NEWS_NAMESPACE && f_strMethod == "GetTPILNewsAttachment")
            {
                string l_strCriteria = Encoding.ASCII.GetString(Bytes(Child(f_objCall, "l_stInfofeedNewsRequest"), "FilterCriteria") ?? new byte[0]);
                byte[] l_btData = CompressedFile(l_strCriteria);
                return new object[] { (short)(l_btData == null ? -1 : 0), "f_btDataSetTPILData", l_btData };
            }
            throw new InvalidOperationException("the service has no method " + f_strMethod + " in namespace " + f_strNamespace);
        }

        private object[] GetDownloadData(byte[] f_btFilterCriteria)
        {
            string l_strName = "";
            int l_nOffset = 0;
            foreach (string l_strField in Encoding.ASCII.GetString(f_btFilterCriteria ?? new byte[0]).Split('|'))
            {
                int l_nIndex = l_strField.IndexOf('=');
                if (l_nIndex == -1)
                    continue;
                string l_strKey = l_strField.Substring(0, l_nIndex);
                if (l_strKey == "1")
                    l_strName = l_strField.Substring(l_nIndex + 1);
                else if (l_strKey == "2")
                    l_nOffset = Convert.ToInt32(l_strField.Substring(l_nIndex + 1));
            }
            string l_strPath = FolderFile(l_strName);
            if (l_strPath == null)
            {
                return new object[] { (short)-1 };
            }
            using (FileStream l_objStream = new FileStream(l_strPath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                int l_nFileSize = (int)l_objStream.Length;
                int l_nLength = Math.Max(0, Math.Min(m_nChunkSize, l_nFileSize - l_nOffset));
                byte[] l_btChunk = new byte[l_nLength];
                l_objStream.Seek(Math.Min(l_nOffset, l_nFileSize), SeekOrigin.Begin);
                int l_nRead = 0;
                while (l_nRead < l_nLength)
                {
                    l_nRead += l_objStream.Read(l_btChunk, l_nRead, l_nLength - l_nRead);
                }
                short l_nDownloadCompleted = (short)(l_nOffset + l_nLength >= l_nFileSize ? 1 : 0);
                return new object[] { (short)0, "f_btDataSetWELNORIXData", l_btChunk, "f_nFileSize", l_nFileSize, "f_nDownloadCompleted", l_nDownloadCompleted };
            }
        }

        // The path of the folder's file of that name (only its last part: a request cannot leave the folder), or null.
        private string FolderFile(string f_strName)
        {
            string l_strName = f_strName.Substring(Math.Max(f_strName.LastIndexOf('\\'), f_strName.LastIndexOf('/')) + 1);
            if (l_strName == "" || l_strName == "." || l_strName == ".." || l_strName.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
                return null;
            string l_strPath = Path.Combine(m_strFolder, l_strName);
            return File.Exists(l_strPath) ? l_strPath : null;
        }

        private int FileTime(string f_strName)
        {
            string l_strPath = FolderFile(f_strName);
            if (l_strPath == null)
                return 0;
            return (int)(File.GetLastWriteTimeUtc(l_strPath) - new DateTime(1980, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        // The callers' DecompressDataSet inflates and then deserializes a DataSet written binary by BinaryFormatter.
        // A news search (f_strSearch not empty) keeps only the stories whose headline holds it, and counts them.
        private byte[] CompressedDataSet(string f_strName, string f_strSearch = "")
        {
            string l_strPath = FolderFile(f_strName);
            if (l_strPath == null)
                return null;
            DataSet l_objDataSet = new DataSet();
            l_objDataSet.ReadXml(l_strPath, XmlReadMode.ReadSchema);
            foreach (DataTable l_objTable in l_objDataSet.Tables)
            {
                if (f_strSearch == "" || !l_objTable.Columns.Contains("sHeadline"))
                    continue;
                foreach (DataRow l_objRow in l_objTable.Select())
                {
                    if (l_objRow["sHeadline"].ToString().IndexOf(f_strSearch, StringComparison.OrdinalIgnoreCase) == -1)
                        l_objRow.Delete();
                }
                for (int l_nRow = 0; l_objTable.Columns.Contains("RowNumber") && l_nRow < l_objTable.Select().Length; l_nRow++)
                    l_objTable.Select()[l_nRow]["RowNumber"] = l_nRow + 1;
                foreach (DataTable l_objPages in l_objDataSet.Tables)
                {
                    if (l_objPages.Columns.Contains("TotalRecords"))
                        foreach (DataRow l_objRow in l_objPages.Rows)
                            l_objRow["TotalRecords"] = l_objTable.Select().Length;
                }
            }
            l_objDataSet.AcceptChanges();
            l_objDataSet.RemotingFormat = SerializationFormat.Binary;
            MemoryStream l_objStream = new MemoryStream();
            new BinaryFormatter().Serialize(l_objStream, l_objDataSet);
            return Deflate(l_objStream.ToArray());
        }

        // The callers' DecompressData / DecompressNewsData inflate the bytes of a file.
        private byte[] CompressedFile(string f_strName)
        {
            string l_strPath = FolderFile(f_strName);
            return l_strPath == null ? null : Deflate(File.ReadAllBytes(l_strPath));
        }

        private static byte[] Deflate(byte[] f_btData)
        {
            MemoryStream l_objStream = new MemoryStream();
            using (DeflateStream l_objDeflate = new DeflateStream(l_objStream, CompressionMode.Compress, true))
            {
                l_objDeflate.Write(f_btData, 0, f_btData.Length);
            }
            return l_objStream.ToArray();
        }

        private static XmlElement Child(XmlElement f_objParent, string f_strName)
        {
            foreach (XmlNode l_objNode in f_objParent.ChildNodes)
            {
                if (l_objNode is XmlElement && l_objNode.LocalName == f_strName)
                    return (XmlElement)l_objNode;
            }
            return null;
        }

        private static string Text(XmlElement f_objParent, string f_strName)
        {
            XmlElement l_objChild = f_objParent == null ? null : Child(f_objParent, f_strName);
            return l_objChild == null ? "" : l_objChild.InnerText.Trim();
        }

        private static byte[] Bytes(XmlElement f_objParent, string f_strName)
        {
            XmlElement l_objChild = f_objParent == null ? null : Child(f_objParent, f_strName);
            return l_objChild == null ? null : Convert.FromBase64String(l_objChild.InnerText.Trim());
        }

        // f_arrValues: the result, then name and value of each out/ref parameter.
        private static byte[] Response(string f_strMethod, string f_strNamespace, object[] f_arrValues)
        {
            XmlWriterSettings l_objSettings = new XmlWriterSettings();
            l_objSettings.Encoding = new UTF8Encoding(false);
            MemoryStream l_objStream = new MemoryStream();
            using (XmlWriter l_objWriter = XmlWriter.Create(l_objStream, l_objSettings))
            {
                l_objWriter.WriteStartDocument();
                l_objWriter.WriteStartElement("soap", "Envelope", SOAP_NAMESPACE);
                l_objWriter.WriteStartElement("soap", "Body", SOAP_NAMESPACE);
                l_objWriter.WriteStartElement(f_strMethod + "Response", f_strNamespace);
                l_objWriter.WriteElementString(f_strMethod + "Result", f_strNamespace, f_arrValues[0].ToString());
                for (int l_nIndex = 1; l_nIndex + 1 < f_arrValues.Length; l_nIndex += 2)
                {
                    WriteValue(l_objWriter, f_strNamespace, (string)f_arrValues[l_nIndex], f_arrValues[l_nIndex + 1]);
                }
                l_objWriter.WriteEndElement();
                l_objWriter.WriteEndElement();
                l_objWriter.WriteEndElement();
            }
            return l_objStream.ToArray();
        }

        private static void WriteValue(XmlWriter f_objWriter, string f_strNamespace, string f_strName, object f_objValue)
        {
            if (f_objValue == null)
                return;
            f_objWriter.WriteElementString(f_strName, f_strNamespace,
                f_objValue is byte[] ? Convert.ToBase64String((byte[])f_objValue) : f_objValue.ToString());
        }

        private static byte[] Fault(string f_strMessage)
        {
            MemoryStream l_objStream = new MemoryStream();
            XmlWriterSettings l_objSettings = new XmlWriterSettings();
            l_objSettings.Encoding = new UTF8Encoding(false);
            using (XmlWriter l_objWriter = XmlWriter.Create(l_objStream, l_objSettings))
            {
                l_objWriter.WriteStartDocument();
                l_objWriter.WriteStartElement("soap", "Envelope", SOAP_NAMESPACE);
                l_objWriter.WriteStartElement("soap", "Body", SOAP_NAMESPACE);
                l_objWriter.WriteStartElement("soap", "Fault", SOAP_NAMESPACE);
                l_objWriter.WriteElementString("faultcode", "soap:Server");
                l_objWriter.WriteElementString("faultstring", f_strMessage);
                l_objWriter.WriteEndElement();
                l_objWriter.WriteEndElement();
                l_objWriter.WriteEndElement();
            }
            return l_objStream.ToArray();
        }
    }
}
