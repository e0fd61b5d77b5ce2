/*
 * Exercises three parts of the UI that sit below the window families. The first exports a grid
 * window to the static workbook and reads the saved sheet back. The second reads a column profile
 * written to disk in the profile window's XML layout. The third sends a report request through the
 * data web service client to a local HTTP listener that answers in SOAP. CGridWindow supplies the
 * grid for the export tests, and every test that creates a file, folder or listener removes it in
 * a finally block, so a failed assertion still cleans up.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_UI.TPDataWebService;
using Xunit;

namespace Tests.SolveLia
{
    // A report window as the families derive them from frmUIBase: one grid, filled by the window.
    internal class CGridWindow : frmUIBase
    {
        /// <summary>
        /// Public so the tests can hand the grid to OpenExcelForCsvvString and fill its rows
        /// directly.
        /// </summary>
        public readonly DataGridView m_dgvGridView = new DataGridView();

        public CGridWindow(string f_strTitle)
        {
            Text = f_strTitle;
            m_dgvGridView.Dock = DockStyle.Fill;
            m_dgvGridView.AllowUserToAddRows = false;
            m_dgvGridView.Columns.Add("Symbol", "Symbol");
            m_dgvGridView.Columns.Add("LTP", "LTP");
            m_dgvGridView.Columns.Add("Key", "Key");
            // The windows hide their key column; the export leaves it out.
            m_dgvGridView.Columns["Key"].Visible = false;
            Controls.Add(m_dgvGridView);
        }
    }

    public class ExportToExcelTests
    {
        // Exports the window's grid as its "Export to Excel" menu does, then saves the sheet as the user would and
        // reads it back, one line a sheet row.
        private static string[] ExportAndSave(CGridWindow f_objWindow, string f_strHeader)
        {
            // A fresh GUID in the name keeps runs from reading each other's saved sheet in the
            // shared temp folder.
            string strFile = Path.Combine(Path.GetTempPath(), "uitests-export-" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                f_objWindow.OpenExcelForCsvvString(f_objWindow.m_dgvGridView, f_objWindow, f_objWindow.Text, f_strHeader, "");
                // The export leaves its workbook in the static frmUIBase.m_objWorkbook; saving
                // that workbook to the temporary path produces the lines checked here.
                frmUIBase.m_objWorkbook.SaveAs(strFile);
                return File.ReadAllLines(strFile);
            }
            finally
            {
                // Closing without saving discards the workbook even when an assertion failed, and
                // File.Delete does not throw if SaveAs never created the file.
                frmUIBase.m_objWorkbook.Close(false, Type.Missing, Type.Missing);
                File.Delete(strFile);
            }
        }

        [Fact]
        public void GridExportsItsVisibleColumnsUnderTheHeader()
        {
            using (CGridWindow objWindow = new CGridWindow("Equity - Sector Losers"))
            {
                objWindow.Show();
                // The third value fills the hidden Key column and must not appear in the export.
                objWindow.m_dgvGridView.Rows.Add("INFY", "1525.00", "4|1|1594|EQ|N");
                objWindow.m_dgvGridView.Rows.Add("TCS", "3310.50", "4|1|11536|EQ|N");

                string[] arrLines = ExportAndSave(objWindow, "Equity >>Sector Losers >>NSE");

                // The sheet holds the header, two blank rows, the visible column names and one row
                // per grid row with cells separated by a tab, then a blank row and two closing
                // lines.
                Assert.Equal(new string[]
                {
                    "Equity >>Sector Losers >>NSE", "", "",
                    "Symbol\tLTP",
                    "INFY\t1525.00",
                    "TCS\t3310.50",
                    "", "Version  9.0.1.0", "LorvaDex Ltd"
                }, arrLines);
            }
        }

        [Fact]
        public void EmptyGridExportsOnlyTheHeaderAndColumnNames()
        {
            using (CGridWindow objWindow = new CGridWindow("Equity - Sector Losers"))
            {
                objWindow.Show();
                string[] arrLines = ExportAndSave(objWindow, "Equity >>Sector Losers >>BSE");
                // With no rows, the column names are followed directly by the blank row and the
                // closing lines.
                Assert.Equal(new string[] { "Equity >>Sector Losers >>BSE", "", "", "Symbol\tLTP", "", "Version  9.0.1.0", "LorvaDex Ltd" }, arrLines);
            }
        }
    }

    public class ColumnProfileTests
    {
        /// <summary>
        /// Names the user's folder under the startup path, and is also the id that the log-on
        /// response carries to the reader.
        /// </summary>
        private const string USER = "UITESTS";

        private static tagInfoFeedUserLogOnResponse LogOn(string f_strUserId)
        {
            tagInfoFeedUserLogOnResponse st = new tagInfoFeedUserLogOnResponse();
            // The id field is sixteen zeroed bytes with the name's ASCII written from the start; a
            // name longer than sixteen characters would make GetBytes throw.
            st.UserId = new byte[16];
            Encoding.ASCII.GetBytes(f_strUserId, 0, f_strUserId.Length, st.UserId, 0);
            return st;
        }

        // Writes a profile as the column profile window's Save does: the folder startup\user\COLUMNPROFILE, a file
        // <profile>.pf holding a root element named after the profile and one ColumnInfo node a selected column.
        private static string WriteProfile(string f_strProfile, params string[][] f_arrColumns)
        {
            // The backslashes are joined by hand to match the folder layout the reader looks in.
            string strFolder = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + USER + "\\COLUMNPROFILE";
            string strPath = strFolder + "\\" + f_strProfile + ".pf";
            Directory.CreateDirectory(strFolder);
            // Writes an empty root element named after the profile, so a profile name must be a
            // valid XML element name; the document is then loaded so the columns can be added to
            // it.
            XmlTextWriter objXmlWriter = new XmlTextWriter(strPath, null);
            objXmlWriter.WriteStartElement(f_strProfile);
            objXmlWriter.WriteEndElement();
            objXmlWriter.Close();
            XmlDocument objDocument = new XmlDocument();
            // Through a stream: under Mono, Load(string) takes a path holding backslashes as a URL.
            using (FileStream objStream = File.OpenRead(strPath))
            {
                objDocument.Load(objStream);
            }
            foreach (string[] arrColumn in f_arrColumns)
            {
                XmlNode objChild = objDocument.CreateNode(XmlNodeType.Element, "ColumnInfo", "");
                // Each column array gives the six attribute values in this order, so it needs at
                // least six entries; index 3 is the width, 4 the sort and 5 the freeze.
                string[] arrNames = { "ColID", "DisplayName", "Formula", "Width", "SortedOn", "Freezedtill" };
                for (int nIndex = 0; nIndex < arrNames.Length; nIndex++)
                {
                    XmlAttribute objAttribute = objDocument.CreateAttribute(arrNames[nIndex]);
                    objAttribute.Value = arrColumn[nIndex];
                    objChild.Attributes.Append(objAttribute);
                }
                objDocument.DocumentElement.AppendChild(objChild);
            }
            // Saving over the same path replaces the empty root with the filled one.
            objDocument.Save(strPath);
            return strPath;
        }

        [Fact]
        public void SavedProfileIsReadBackWithItsColumnsInOrder()
        {
            // Three columns in saved order: Scrip with ColID 103, frozen; LTP with ColID 111,
            // width 95, sorted on; OI with ColID 115.
            string strPath = WriteProfile("MyWatch",
                new[] { "103", "Scrip", "", "120", "0", "1" },
                new[] { "111", "LTP", "", "95", "1", "0" },
                new[] { "115", "OI", "", "80", "0", "0" });
            try
            {
                CColumnInfo objColumnInfo = new CColumnInfo();
                CColumnProfileReader objReader = new CColumnProfileReader(LogOn(USER), "MyWatch");
                // GetColumnInfo returns 0 when it has filled the caller's column info.
                Assert.Equal(0, objReader.GetColumnInfo("MyWatch", ref objColumnInfo));

                Assert.Equal(3, objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns);
                // Index 1 is the second saved column: its id, name, width and sort come from the
                // file, while the Right alignment is not in the file and is supplied by the
                // reader.
                CColumnAttributes objLTP = objColumnInfo.m_objColumnAttr[1];
                Assert.Equal(111, objLTP.m_nColoumnId);
                Assert.Equal("LTP", CCommonFunctions.RemoveTrailingNullChar(objLTP.m_btName));
                Assert.Equal(95, objLTP.m_nWidth);
                Assert.Equal(1, objLTP.m_nColumnSort);
                Assert.Equal(HorizontalAlignment.Right, objLTP.m_Alignment);
                Assert.Equal("Scrip", CCommonFunctions.RemoveTrailingNullChar(objColumnInfo.m_objColumnAttr[0].m_btDisplayName));
                Assert.Equal(1, objColumnInfo.m_objColumnAttr[0].m_nColumnFreezed);
                // Positions count from 1 in the order saved; a column not in the profile keeps no position.
                Assert.Equal(1, objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS);
                Assert.Equal(2, objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS);
                Assert.Equal(3, objColumnInfo.m_objColumnPos.MARKETWATCH_OPEN_INT_POS);
                // MARKETWATCH_HIGH_POS stays -1 because no High column was saved.
                Assert.Equal(-1, objColumnInfo.m_objColumnPos.MARKETWATCH_HIGH_POS);
            }
            finally
            {
                File.Delete(strPath);
                // Directory.Delete without recursion needs an empty folder, so the profile file is
                // deleted first; the user folder above COLUMNPROFILE is left in place.
                Directory.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + USER + "\\COLUMNPROFILE");
            }
        }

        [Fact]
        public void UnknownProfileGivesTheDefaultColumnsAndUnknownUserNone()
        {
            CColumnInfo objColumnInfo = new CColumnInfo();
            CColumnProfileReader objReader = new CColumnProfileReader(LogOn(USER), "NoSuchProfile");
            // A profile with no file still succeeds and gives the default set: 21 columns, with
            // Exch. first and LTP at position 12.
            Assert.Equal(0, objReader.GetColumnInfo("NoSuchProfile", ref objColumnInfo));
            Assert.Equal(21, objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns);
            Assert.Equal("Exch.", CCommonFunctions.RemoveTrailingNullChar(objColumnInfo.m_objColumnAttr[0].m_btName));
            Assert.Equal(12, objColumnInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS);

            // No user logged on: nothing is read and the caller's columns stay as they were.
            CColumnInfo objUntouched = new CColumnInfo();
            // A default log-on response carries no user id, so GetColumnInfo returns -1 and the
            // column count stays 0.
            Assert.Equal(-1, new CColumnProfileReader(new tagInfoFeedUserLogOnResponse(), "NoSuchProfile").GetColumnInfo("NoSuchProfile", ref objUntouched));
            Assert.Equal(0, objUntouched.ColumnProperites.m_nNoOfSelectedColumns);
        }
    }

    public class DataWebServiceTests
    {
        /// <summary>
        /// Binding to port 0 lets the operating system choose a free port, which is read back and
        /// then released for the HttpListener to take.
        /// </summary>
        private static int FreePort()
        {
            TcpListener objListener = new TcpListener(IPAddress.Loopback, 0);
            objListener.Start();
            int nPort = ((IPEndPoint)objListener.LocalEndpoint).Port;
            objListener.Stop();
            return nPort;
        }

        // Builds the request as the sector losers report does (CFrmSectorLosers.FormAndProcessRequest) and sends it
        // through the data web service's client, as the main program's GetMessageFromWebServiceInterface does, to a
        // service on 127.0.0.1 that answers with a data set's bytes and keeps what the request carried.
        [Fact]
        public void ReportRequestCarriesItsMessageCodeAndFilterToTheService()
        {
            int nPort = FreePort();
            HttpListener objListener = new HttpListener();
            // HttpListener prefixes must end in a slash; this one accepts every path on the port,
            // including the .asmx path the client posts to.
            objListener.Prefixes.Add("http://127.0.0.1:" + nPort + "/");
            objListener.Start();
            try
            {
                // The service answers a single request: GetContext is called once, and the task
                // returns the SOAPAction header and the body for the checks below.
                Task<string[]> tskService = Task.Run(() =>
                {
                    HttpListenerContext objContext = objListener.GetContext();
                    string strBody = new StreamReader(objContext.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    // The reply is a SOAP envelope holding a result of 0 and the data set bytes as
                    // base64, which the client decodes back into an array.
                    byte[] btResponse = Encoding.UTF8.GetBytes(
                        "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                        "<GetWELNORIXDataResponse xmlns=\"http://tempuri.org/\"><GetWELNORIXDataResult>0</GetWELNORIXDataResult>" +
                        "<f_btDataSetWELNORIXData>" + Convert.ToBase64String(new byte[] { 31, 139, 8 }) + "</f_btDataSetWELNORIXData>" +
                        "</GetWELNORIXDataResponse></soap:Body></soap:Envelope>");
                    objContext.Response.ContentType = "text/xml; charset=utf-8";
                    objContext.Response.OutputStream.Write(btResponse, 0, btResponse.Length);
                    objContext.Response.Close();
                    return new string[] { objContext.Request.Headers["SOAPAction"], strBody };
                });

                int nSegmentId = CUIFunctions.GetSegmentIdForString("NSE");
                TickerPlant_UI.tagInfoFeedRequestStructure stRequest = default(TickerPlant_UI.tagInfoFeedRequestStructure);
                // The assertions below pin this message code to 13, the NSE segment to 4 and the
                // equity instrument type to 1.
                stRequest.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_SECTOR_LOSERS);
                stRequest.l_nSegmentId = nSegmentId;
                stRequest.l_nInstrumentType = CUIFunctions.GetInstrumentTypeForString(nSegmentId, "EQUITY");
                // The filter is a pipe-delimited list of code=value pairs with a pipe at each end;
                // with the enum values filled in it reads |1003=15|1195=-1|.
                stRequest.l_btFilterCriteria = Encoding.ASCII.GetBytes("|" + (int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_NUMBER_OF_RECORDS + "=15|" +
                                                                       (int)WebServiceConstant.FilterCriteria.TERMINAL_MAX_TIMESTAMP_FOR_REPORTS + "=-1|");

                // The main program copies the window's request into the service's own request type.
                TickerPlant_UI.TPDataWebService.tagInfoFeedRequestStructure objWebRequest = new TickerPlant_UI.TPDataWebService.tagInfoFeedRequestStructure();
                // The user id and key come from a default request, so they carry nothing; only the
                // message code, segment, instrument type and filter are checked.
                objWebRequest.l_btUserId = stRequest.l_btUserId;
                objWebRequest.l_btUserKey = stRequest.l_btUserKey;
                objWebRequest.l_nInstrumentType = stRequest.l_nInstrumentType;
                objWebRequest.l_nMsgCode = stRequest.l_nMsgCode;
                objWebRequest.l_nSegmentId = stRequest.l_nSegmentId;
                objWebRequest.l_btFilterCriteria = stRequest.l_btFilterCriteria;

                WELNORIXDataWebServiceAPI objDataWebServiceAPI = new WELNORIXDataWebServiceAPI();
                // Pointing Url at the listener routes the call to it.
                objDataWebServiceAPI.Url = "http://127.0.0.1:" + nPort + "/DataWebService/WELNORIXDataWebServiceAPI.asmx";
                byte[] btDataSet = null;
                // The call returns the value of the result element, 0, and fills btDataSet from
                // the base64 element.
                Assert.Equal(0, objDataWebServiceAPI.GetWELNORIXData(objWebRequest, ref btDataSet));
                Assert.Equal(new byte[] { 31, 139, 8 }, btDataSet);

                // Waiting at most ten seconds makes a service that never received the request fail
                // the test rather than hang it.
                Assert.True(tskService.Wait(10000));
                // SOAP 1.1 sends the action as the namespace plus the method name, in quotes.
                Assert.Equal("\"http://tempuri.org/GetWELNORIXData\"", tskService.Result[0]);
                XmlDocument objBody = new XmlDocument();
                objBody.LoadXml(tskService.Result[1]);
                XmlNamespaceManager objNamespaces = new XmlNamespaceManager(objBody.NameTable);
                objNamespaces.AddNamespace("t", "http://tempuri.org/");
                // The request elements sit in the tempuri namespace, so XPath needs the t prefix
                // bound to that namespace to select them.
                XmlNode objSent = objBody.SelectSingleNode("//t:GetWELNORIXData/t:l_stInfoFeedRequestStructure", objNamespaces);
                Assert.Equal("13", objSent.SelectSingleNode("t:l_nMsgCode", objNamespaces).InnerText);
                Assert.Equal("4", objSent.SelectSingleNode("t:l_nSegmentId", objNamespaces).InnerText);
                Assert.Equal("1", objSent.SelectSingleNode("t:l_nInstrumentType", objNamespaces).InnerText);
                // The filter bytes travel base64-encoded, so they are decoded back to ASCII before
                // the comparison.
                Assert.Equal("|1003=15|1195=-1|", Encoding.ASCII.GetString(Convert.FromBase64String(objSent.SelectSingleNode("t:l_btFilterCriteria", objNamespaces).InnerText)));
            }
            finally
            {
                // Closing the listener in finally frees the port even when an assertion or the
                // call failed.
                objListener.Close();
            }
        }
    }
}
