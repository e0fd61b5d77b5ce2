using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using TickerPlant_Common;
using TickerPlant_UI.TPDataWebService;
using TickerPlant_UI.TPDownloadWebService;
using TickerPlant_UI.TPNTTerminalNews;
using WebServicesStandIn;
using Xunit;

namespace Tests.WebServices
{
    // The web services' stand-in on a free port over a folder each test fills, called through 031's own proxies the way
    // the main program calls them (CMDITerminalApp's web service interface).
    public class WebServicesStandInTests : IDisposable
    {
        /// <summary>
        /// A new Guid in the name gives each test instance its own folder under the temp path.
        /// </summary>
        private readonly string m_strFolder = Path.Combine(Path.GetTempPath(), "WebServicesStandIn" + Guid.NewGuid().ToString("N"));
        private readonly string m_strUrl;
        private readonly CWebServicesStandIn m_objStandIn;

        public WebServicesStandInTests()
        {
            Directory.CreateDirectory(m_strFolder);
            TcpListener objListener = new TcpListener(IPAddress.Loopback, 0);
            objListener.Start();
            int nPort = ((IPEndPoint)objListener.LocalEndpoint).Port;
            objListener.Stop();
            m_strUrl = "http://127.0.0.1:" + nPort + "/";
            m_objStandIn = new CWebServicesStandIn(nPort, m_strFolder, 4096);
            m_objStandIn.Start();
        }

        public void Dispose()
        {
            m_objStandIn.Stop();
            Directory.Delete(m_strFolder, true);
        }

        // As CMDITerminalApp.DecompressDataSet reads a data set the services send.
        private static DataSet DecompressDataSet(byte[] f_btData)
        {
            // The reply is raw deflate data; it is copied into a memory stream and rewound to the
            // start before BinaryFormatter reads it.
            using (DeflateStream objDeflate = new DeflateStream(new MemoryStream(f_btData), CompressionMode.Decompress))
            {
                MemoryStream objStream = new MemoryStream();
                objDeflate.CopyTo(objStream);
                objStream.Seek(0, SeekOrigin.Begin);
                return (DataSet)new BinaryFormatter().Deserialize(objStream, null);
            }
        }

        /// <summary>
        /// Values come in key, value pairs, so an odd count indexes past the end and throws; the
        /// rows keep the order given.
        /// </summary>
        private void WriteDataSet(string f_strName, params string[] f_arrValues)
        {
            DataSet objDataSet = new DataSet();
            DataTable objTable = objDataSet.Tables.Add("Table");
            objTable.Columns.Add("sKey");
            objTable.Columns.Add("sValue");
            for (int i = 0; i < f_arrValues.Length; i += 2)
            {
                objTable.Rows.Add(f_arrValues[i], f_arrValues[i + 1]);
            }
            // The schema is written with the data so that the columns come back under the names
            // sKey and sValue.
            objDataSet.WriteXml(Path.Combine(m_strFolder, f_strName), XmlWriteMode.WriteSchema);
        }

        // CMDITerminalApp.DownloadLoginVersionFile's loop: "0=2|1=FILE|2=OFFSET" until the service marks the last chunk,
        // each chunk placed at its offset in a buffer sized from f_nFileSize.
        [Fact]
        public void VersionFileIsDownloadedChunkByChunkAsTheLoginLoopAsks()
        {
            byte[] btFile = new byte[10000];
            // The fixed seed gives the same file bytes on every run.
            new Random(7).NextBytes(btFile);
            File.WriteAllBytes(Path.Combine(m_strFolder, "LoginVersionInfo.zip"), btFile);

            WELNORIXDownloadWebService objDownloadWebService = new WELNORIXDownloadWebService();
            objDownloadWebService.Url = m_strUrl + "DownloadWebService/WELNORIXDownloadWebService.asmx";
            int l_iOffset = 0;
            short l_shtLastChunk = 0;
            int l_iTotalLength = 0;
            int nCalls = 0;
            byte[] l_byarrFileData = null;
            // Each reply sets l_shtLastChunk; the loop asks again while it is still zero.
            while (l_shtLastChunk == 0)
            {
                byte[] l_byarrRequest = Encoding.ASCII.GetBytes("0=2|1=" + "LoginVersionInfo.zip" + "|2=" + l_iOffset);
                byte[] l_byarrChunk = null;
                Assert.Equal(0, objDownloadWebService.GetDownloadData(l_byarrRequest, ref l_byarrChunk, ref l_iTotalLength, ref l_shtLastChunk));
                nCalls++;
                // The buffer is sized once, from the total length in the first reply; later
                // replies fill it.
                if (l_byarrFileData == null)
                {
                    l_byarrFileData = new byte[l_iTotalLength];
                }
                // Each chunk goes in at the offset it was asked for; the offset then grows by the
                // chunk's length, and the next request starts there.
                Buffer.BlockCopy(l_byarrChunk, 0, l_byarrFileData, l_iOffset, l_byarrChunk.Length);
                l_iOffset += l_byarrChunk.Length;
            }
            Assert.Equal(btFile, l_byarrFileData);
            Assert.Equal(3, nCalls);
        }

        // A file the folder lacks: the -1 that GetDownloadDataFromWebServiceInterface's callers fail on, and no bytes.
        [Fact]
        public void MissingFileAnswersTheFailureCode()
        {
            WELNORIXDownloadWebService objDownloadWebService = new WELNORIXDownloadWebService();
            objDownloadWebService.Url = m_strUrl + "DownloadMastersWebService/WELNORIXDownloadWebService.asmx";
            byte[] btData = null;
            int nFileSize = 0;
            short nDownloadCompleted = 0;
            // Message code 1 asks for a file the folder lacks: the call answers -1 and leaves the
            // data reference null.
            Assert.Equal(-1, objDownloadWebService.GetDownloadData(Encoding.ASCII.GetBytes("0=1|1=TimeInfo.zip|2=0"), ref btData, ref nFileSize, ref nDownloadCompleted));
            Assert.Null(btData);
        }

        // GetMessageFromWebServiceInterface: a report's request (message code, segment) gets the data set stored for
        // them, read back with DecompressDataSet; one that no file answers gets no bytes (the terminal's empty data set).
        [Fact]
        public void ReportRequestGetsTheDataSetStoredForItsMessageCodeAndSegment()
        {
            // The name pairs message code 13 with segment 4, the two fields the request below
            // sets.
            WriteDataSet("Data_13_4.xml", "INFY", "1510.25", "TCS", "3320.5");
            WELNORIXDataWebServiceAPI objDataWebServiceAPI = new WELNORIXDataWebServiceAPI();
            objDataWebServiceAPI.Url = m_strUrl + "DataWebService/WELNORIXDataWebServiceAPI.asmx";
            tagInfoFeedRequestStructure stRequest = new tagInfoFeedRequestStructure();
            stRequest.l_nMsgCode = 13;
            stRequest.l_nSegmentId = 4;
            stRequest.l_nInstrumentType = 1;
            stRequest.l_btFilterCriteria = Encoding.ASCII.GetBytes("|1003=15|1195=-1|");
            byte[] btByteArr = null;
            Assert.Equal(0, objDataWebServiceAPI.GetWELNORIXData(stRequest, ref btByteArr));

            DataTable objTable = DecompressDataSet(btByteArr).Tables[0];
            Assert.Equal(2, objTable.Rows.Count);
            // Row 1 is the second pair written, so this also checks that the row order survives
            // the round trip.
            Assert.Equal("TCS", objTable.Rows[1]["sKey"]);
            Assert.Equal("3320.5", objTable.Rows[1]["sValue"]);

            // No file pairs code 13 with segment 5, so the same request with only the segment
            // changed gets -1 and no bytes.
            stRequest.l_nSegmentId = 5;
            btByteArr = null;
            Assert.Equal(-1, objDataWebServiceAPI.GetWELNORIXData(stRequest, ref btByteArr));
            Assert.Null(btByteArr);
        }

        // GetLoginVersionInfoMaxTimeFromWebServiceInterface: the times of the two version files, in the server's seconds
        // from 1980-01-01.
        [Fact]
        public void VersionInfoTimesAreTheVersionFilesTimes()
        {
            // Both file times are set from this UTC base, so the service's seconds since 1980 can
            // be compared exactly.
            DateTime dtBase = new DateTime(1980, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            File.WriteAllBytes(Path.Combine(m_strFolder, "LoginVersionInfo.zip"), new byte[] { 1 });
            File.WriteAllBytes(Path.Combine(m_strFolder, "VersionInfo.zip"), new byte[] { 2 });
            // The two times are 600 seconds apart, so an answer that swapped the two files would
            // fail.
            File.SetLastWriteTimeUtc(Path.Combine(m_strFolder, "LoginVersionInfo.zip"), dtBase.AddSeconds(1400000000));
            File.SetLastWriteTimeUtc(Path.Combine(m_strFolder, "VersionInfo.zip"), dtBase.AddSeconds(1400000600));

            WELNORIXDataWebServiceAPI objDataWebServiceAPI = new WELNORIXDataWebServiceAPI();
            objDataWebServiceAPI.Url = m_strUrl + "DataWebService/WELNORIXDataWebServiceAPI.asmx";
            int nLoginVersionInfo = 0;
            int nVersionInfo = 0;
            Assert.Equal(0, objDataWebServiceAPI.GetLoginVersionInfoMaxTime(ref nLoginVersionInfo, ref nVersionInfo));
            Assert.Equal(1400000000, nLoginVersionInfo);
            Assert.Equal(1400000600, nVersionInfo);
        }

        // GetMessageFromNewsService: a news window's body request ("<key field>=<story key>" for a news source) copied
        // into the service's request gets the story stored for that source and key.
        [Fact]
        public void NewsBodyRequestGetsTheStoredStory()
        {
            // The name joins segment 2 with the story key that the filter below gives after "0=".
            WriteDataSet("News_2_N20261213-0042.xml", "sHeadline", "Rates held", "sBody", "<p>The bank kept its rate.</p>");
            tagTerminalNewsRequest stTerminalNewsRequest = new tagTerminalNewsRequest();
            stTerminalNewsRequest.UserId = Encoding.ASCII.GetBytes("user1");
            stTerminalNewsRequest.SegmentId = 2;
            stTerminalNewsRequest.MsgCode = 3;
            stTerminalNewsRequest.FilterCriteria = Encoding.ASCII.GetBytes("0=N20261213-0042");

            BriroDorNews objNews = new BriroDorNews();
            objNews.Url = m_strUrl + "NewsService/BriroDorNews.asmx";
            // The terminal's request is copied field by field into the proxy's own request type,
            // as the main program does; fields it leaves unset keep their defaults.
            tagInfofeedNewsRequest stInfoFEedNewsrq = new tagInfofeedNewsRequest();
            stInfoFEedNewsrq.UserId = stTerminalNewsRequest.UserId;
            stInfoFEedNewsrq.UserKey = stTerminalNewsRequest.UserKey;
            stInfoFEedNewsrq.InstrumentType = stTerminalNewsRequest.InstrumentType;
            stInfoFEedNewsrq.MsgCode = stTerminalNewsRequest.MsgCode;
            stInfoFEedNewsrq.SegmentId = stTerminalNewsRequest.SegmentId;
            stInfoFEedNewsrq.FilterCriteria = stTerminalNewsRequest.FilterCriteria;
            stInfoFEedNewsrq.UserPrivileges = stTerminalNewsRequest.UserPrivileges;
            byte[] arrbyProxyBytesReceived = null;
            Assert.Equal(0, objNews.GetTPILNewsData(stInfoFEedNewsrq, ref arrbyProxyBytesReceived));

            DataTable objTable = DecompressDataSet(arrbyProxyBytesReceived).Tables[0];
            // Row 1 holds the body, because the headline pair was written first.
            Assert.Equal("<p>The bank kept its rate.</p>", objTable.Rows[1]["sValue"]);
        }
    }
}
