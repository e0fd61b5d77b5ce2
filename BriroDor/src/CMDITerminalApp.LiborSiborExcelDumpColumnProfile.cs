/*
 * Builds CSV reports of benchmark index rates and fills column-profile lookup tables for export.
 * Two background-worker handlers each send a feed request through
 * GetMessageFromWebServiceInterface. Each copies six columns from the first returned table into a
 * new DataTable and takes the report time from the second table. It then hands the table to
 * CreateCSVFile, which writes a title, a header row, the data rows and a fixed footer. Every
 * method catches its own exceptions and logs them through CErrorLog instead of throwing. The
 * column-profile helpers fill two hashtables: column ID to display name, and position to column
 * ID.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_Global;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region File Name Declaration
        /// <summary>
        /// Passed as the source-name argument to CErrorLog.WriteLog by the handlers, CreateCSVFile
        /// and the profile reader.
        /// </summary>
        public const string TERMINAL_EXCEL_DUMP_FILENAME = "ExcelDump.cs";
        /// <summary>
        /// Element name a child of the profile's root must have to be read as a column entry.
        /// </summary>
        public const string WORKSPACE_XMLNODE_COLUMNINFO = "ColumnInfo";
        public const string WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY = "Category";

        #endregion
        #region Login Status

        private void m_objBackGroundWorkerReportExcelDumpAsync_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            int llStart = 1;

            switch (m_nLoginStatus)
            {

            }
        }
        
        #endregion

        #region Declare_Variable

        /// <summary>
        /// Root folder under which both report handlers create EXCELDUMP\REPORTS; read each time a
        /// report is written.
        /// </summary>
        private string m_strExcelDumpFolderPathValue;

        #endregion

        #region LiborReportExcelDumpAsync
        /// <summary>
        /// Runs on a background worker thread, so a failure leaves no file and only reaches the
        /// error log. Any exception before CreateCSVFile, such as an empty second table, ends the
        /// work without writing a report.
        /// </summary>
        private void m_objBackGroundWorkerLiborReportExcelDumpAsync_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            string m_csvReportTitle = "";
            string m_csvReportFooter = "";                // Added footer information for csv file
            string m_csvReportStartDate = "";

            TickerPlant_UI.tagInfoFeedRequestStructure stInfoFeedRequest;
            stInfoFeedRequest = new TickerPlant_UI.tagInfoFeedRequestStructure();
            DataSet IndDataSet = new DataSet();
            DataTable dt = null;
            // With both bounds left at zero, the filter sent below is the ASCII bytes of "|0|0".
            int from = 0;
            int to = 0;
            string filter = "";
            try
            {
                stInfoFeedRequest.l_btUserId = null;
                stInfoFeedRequest.l_btUserKey = null;
                stInfoFeedRequest.l_nMsgCode = Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.MSG_CODE_INDEX_INFO_REQUEST);
                stInfoFeedRequest.l_nSegmentId = (int)TickerPlant_UI.WebServiceConstant.Exchange.BENCHMARK_INDICES;
                stInfoFeedRequest.l_nInstrumentType = (int)TickerPlant_UI.WebServiceConstant.InstrumentType.S_LIBOR;

                filter = "|" + from + "|" + to;
                stInfoFeedRequest.l_btFilterCriteria = Encoding.ASCII.GetBytes(filter);
                // IndDataSet is filled by reference. The code below expects table 0 to hold the
                // rate rows and table 1 to hold at least one row with nMsgTimeStamp.
                GetMessageFromWebServiceInterface(this, stInfoFeedRequest, ref IndDataSet);

                dt = new DataTable();
                // A null field in a DataRow comes back as DBNull, whose ToString is empty, so the
                // second test is what skips a missing timestamp and leaves the title without a
                // date.
                if (IndDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != null && IndDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                {
                    DateTime l_dtLastTradeTime = Convert.ToDateTime(IndDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString());
                    // The configured offset is in seconds. With an offset of zero, the time is
                    // used unchanged and tagged with the suffix added below.
                    DateTime l_dtLastTradeTimeInLorvaDexZone = l_dtLastTradeTime.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                    // "MMMM" gives the full month name, so this text is only for the title line
                    // and is never parsed back.
                    m_csvReportStartDate = l_dtLastTradeTimeInLorvaDexZone.ToString("dd-MMMM-yyyy HH:mm");

                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                    {
                        m_csvReportStartDate = m_csvReportStartDate + " IST";
                    }

                }

                // Source column names in the order they will appear in the CSV; each must exist in
                // table 0 or the row copy throws.
                string[] sColumnNames = { "sIndexName", "sCurrencyName", "sCategory", "nDate", "nLastTradeTimeStamp", "nIndexRate" };
                foreach (string col in sColumnNames)
                    dt.Columns.Add(col);

                foreach (DataRow l_drSource in IndDataSet.Tables[0].Rows)
                {
                    DataRow dr = dt.NewRow();
                    foreach (string col in sColumnNames)
                        dr[col] = l_drSource[col];
                    dt.Rows.Add(dr);
                }


                // Renaming changes only the header text CreateCSVFile writes; the column positions
                // stay as listed above.
                dt.Columns["sIndexName"].ColumnName = "BenchMarkIndex";
                dt.Columns["sCurrencyName"].ColumnName = "Currency";
                dt.Columns["sCategory"].ColumnName = "Category";
                dt.Columns["nDate"].ColumnName = "Date";
                dt.Columns["nLastTradeTimeStamp"].ColumnName = "Time";
                dt.Columns["nIndexRate"].ColumnName = "Rate";

                string filesPth;
                filesPth = m_strExcelDumpFolderPathValue + "\\EXCELDUMP\\REPORTS\\";
                // CreateDirectory builds every missing folder in the path in one call.
                if (!Directory.Exists(filesPth))
                    Directory.CreateDirectory(filesPth);

                {
                    // The time part uses "HH-mm" rather than "HH:mm" because a colon is not
                    // allowed in Windows file names. Two reports within the same minute get the
                    // same name, and the later one overwrites the earlier.
                    string fileName = "LIBOR Report " + DateTime.Now.ToString("dd-MMM-yyyy HH-mm");
                    filesPth = filesPth + fileName + ".CSV";
                    // The report time from the feed is appended here, or nothing if the timestamp
                    // was missing.
                    m_csvReportTitle = "LIBOR Report >>Currency>> ALL " + m_csvReportStartDate;
                    CreateCSVFile(dt, m_csvReportTitle, m_csvReportFooter, filesPth);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_EXCEL_DUMP_FILENAME, " m_objBackGroundWorkerLiborReportExcelDumpAsync_DoWork()", ex.Message, (short)EnumDebugLevel.DEBUGLEVEL_HIGH);
            }
        }
        #endregion
        #region SiborReportExcelDumpAsync
        /// <summary>
        /// Same flow as the LIBOR handler, except for the message code, segment and instrument
        /// type. No filter criteria are set, so the request carries whatever default the structure
        /// holds.
        /// </summary>
        private void m_objBackGroundWorkerSiborReportExcelDumpAsync_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string m_csvReportTitle = "";
            string m_csvReportFooter = "";                // Added footer information for csv file
            string m_csvReportStartDate = "";

            TickerPlant_UI.tagInfoFeedRequestStructure stInfoFeedRequest;
            stInfoFeedRequest = new TickerPlant_UI.tagInfoFeedRequestStructure();
            DataSet IndDataSet = new DataSet();
            DataTable dt = null;
            try
            {
                stInfoFeedRequest.l_btUserId = null;
                stInfoFeedRequest.l_btUserKey = null;
                stInfoFeedRequest.l_nMsgCode = Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.MSG_CODE_BENCHMARK_INFO_REQUEST);
                stInfoFeedRequest.l_nSegmentId = (int)TickerPlant_UI.WebServiceConstant.Exchange.SIBOR_BENCHMARK_INDICES;
                stInfoFeedRequest.l_nInstrumentType = (int)TickerPlant_UI.WebServiceConstant.InstrumentType.S_SIBOR;

                GetMessageFromWebServiceInterface(this, stInfoFeedRequest, ref IndDataSet);

                dt = new DataTable();

                // Same timestamp handling as the LIBOR handler; a missing value leaves the title
                // without a date.
                if (IndDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != null && IndDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                {
                    DateTime l_dtLastTradeTime = Convert.ToDateTime(IndDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString());
                    DateTime l_dtLastTradeTimeInLorvaDexZone = l_dtLastTradeTime.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                    m_csvReportStartDate = l_dtLastTradeTimeInLorvaDexZone.ToString("dd-MMMM-yyyy HH:mm");


                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                    {
                        m_csvReportStartDate = m_csvReportStartDate + " IST";
                    }
                }

                string[] sColumnNames = { "sIndexName", "sCurrencyName", "sCategory", "nDate", "nLastTradeTimeStamp", "nIndexRate" };
                foreach (string col in sColumnNames)
                    dt.Columns.Add(col);

                foreach (DataRow l_drSource in IndDataSet.Tables[0].Rows)
                {
                    DataRow dr = dt.NewRow();
                    foreach (string col in sColumnNames)
                        dr[col] = l_drSource[col];
                    dt.Rows.Add(dr);
                }


                dt.Columns["sIndexName"].ColumnName = "BenchMarkIndex";
                dt.Columns["sCurrencyName"].ColumnName = "Currency";
                dt.Columns["sCategory"].ColumnName = "Category";
                dt.Columns["nDate"].ColumnName = "Date";
                dt.Columns["nLastTradeTimeStamp"].ColumnName = "Time";
                dt.Columns["nIndexRate"].ColumnName = "Rate";

                string filesPth;
                filesPth = m_strExcelDumpFolderPathValue + "\\EXCELDUMP\\REPORTS\\";
                if (!Directory.Exists(filesPth))
                    Directory.CreateDirectory(filesPth);

                {
                    // Same minute-resolution naming as the LIBOR report, with a different prefix,
                    // so the two reports never collide with each other.
                    string fileName = "SIBOR-Benchmark Report " + DateTime.Now.ToString("dd-MMM-yyyy HH-mm");
                    filesPth = filesPth + fileName + ".CSV";
                    m_csvReportTitle = "SIBOR-Benchmark Report >>Currency>> ALL " + m_csvReportStartDate;
                    CreateCSVFile(dt, m_csvReportTitle, m_csvReportFooter, filesPth);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_EXCEL_DUMP_FILENAME, " m_objBackGroundWorkerSiborReportExcelDumpAsync_DoWork()", ex.Message, (short)EnumDebugLevel.DEBUGLEVEL_HIGH);
            }
        }
        #endregion
        /// <summary>
        /// Writes the table to a comma-separated file, overwriting any existing file at the path.
        /// The title is followed by one blank line, the header row uses column names, and each data
        /// row follows. The footer text is fixed here; the l_strFooter argument is not written.
        /// </summary>
        public void CreateCSVFile(DataTable l_dtDataTablesList, string l_strExcelTitle, string l_strFooter, string l_strCSVFilePath)
        {
            try
            {
                StreamWriter sw = new StreamWriter(l_strCSVFilePath, false);
                //First we will write the headers.

                if (l_strExcelTitle != "")
                {
                    sw.Write(l_strExcelTitle);
                    sw.Write(sw.NewLine);
                    sw.Write(sw.NewLine);
                }

                int iColCount = l_dtDataTablesList.Columns.Count;
                for (int i = 0; i < iColCount; i++)
                {
                    // Writing a DataColumn writes its ToString text, which is the column name for
                    // plain columns such as these.
                    sw.Write(l_dtDataTablesList.Columns[i]);
                    if (i < iColCount - 1)
                    {
                        sw.Write(",");
                    }
                }
                sw.Write(sw.NewLine);

                // Now write all the rows.
                foreach (DataRow dr in l_dtDataTablesList.Rows)
                {
                    for (int i = 0; i < iColCount; i++)
                    {
                        // DBNull values become empty fields, keeping the comma count per row equal
                        // to the header's.
                        if (!Convert.IsDBNull(dr[i]))
                        {
                            // Values are written as-is with no quoting or escaping, so a value
                            // containing a comma adds an extra field to that row.
                            sw.Write(dr[i].ToString());
                        }
                        if (i < iColCount - 1)
                        {
                            sw.Write(",");
                        }
                    }
                    sw.Write(sw.NewLine);
                }

                {
                    // Footer information of csv files
                    String csvVersion = "Version  9.0.1.0";
                    // Two line breaks leave a blank line between the last data row and the footer
                    // lines.
                    sw.Write(sw.NewLine);
                    sw.Write(sw.NewLine);
                    sw.Write(csvVersion);
                    sw.Write(sw.NewLine);
                    sw.Write("LorvaDex Ltd");
                    sw.Close();
                }
            }
            catch (Exception _e)
            {
                CErrorLog.WriteLog(TERMINAL_EXCEL_DUMP_FILENAME, " CreateCSVFile()", _e.Message, (short)EnumDebugLevel.DEBUGLEVEL_HIGH);
            }

        }
        #region Declare Function for Column Profile
        private void ReadColumnProfileToExcelDump(string f_colProfileName, ref Hashtable f_hashColumnInfo, ref Hashtable f_hashColumnOrder)
        {
            // RemoveTrailingNullChar is applied to the user ID before it becomes a folder name in
            // the path.
            string l_strPfFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" +
                TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\COLUMNPROFILE\\" + f_colProfileName + ".pf";


            #region import column profile file, if any
            if (System.IO.File.Exists(l_strPfFilePath))
            {
                try
                {
                    System.Xml.XmlDocument l_rssDocXml = new System.Xml.XmlDocument();
                    l_rssDocXml.LoadXml(File.ReadAllText(l_strPfFilePath));
                    System.Xml.XmlElement l_xmlRootNode = l_rssDocXml.DocumentElement;
                    if (l_xmlRootNode.ChildNodes.Count > 0)
                    {
                        foreach (System.Xml.XmlNode xmlNodeColumn in l_xmlRootNode.ChildNodes)
                        {
                            // Children with any other name are skipped and do not take a position.
                            if (xmlNodeColumn.Name.ToString().Equals(WORKSPACE_XMLNODE_COLUMNINFO))
                            {
                                // A missing ColID or DisplayName attribute throws inside the try.
                                // Entries read before that point stay in both tables.
                                string l_strColumnId = xmlNodeColumn.Attributes["ColID"].Value.ToString();
                                string l_strColumnInfo = xmlNodeColumn.Attributes["DisplayName"].Value.ToString();

                                // Hashtable.Add throws on a duplicate key, so a repeated ColID
                                // stops the read at that element.
                                f_hashColumnInfo.Add(l_strColumnId, l_strColumnInfo);
                                // The key is the current count, so positions run 0, 1, 2 in file
                                // order when the table starts empty. This keeps the order that
                                // enumerating a Hashtable would not preserve.
                                f_hashColumnOrder.Add(f_hashColumnOrder.Count, l_strColumnId);
                            }
                        }
                    }

                }
                catch (Exception l_ex)
                {
                    CErrorLog.WriteLog(TERMINAL_EXCEL_DUMP_FILENAME, " ReadColumnProfileToExcelDump()", l_ex.Message, (short)EnumDebugLevel.DEBUGLEVEL_HIGH);
                }

            }

            #endregion
        }


        /// <summary>
        /// Adds 19 fixed column IDs with display names and gives each the next position. "120" is
        /// added last, so it takes position 18 even though its ID is lower than "125" and "126". If
        /// either table already holds one of these keys, Add throws and the entries added before it
        /// remain.
        /// </summary>
        private void DefaultColumnProfileToExcelDump(ref Hashtable f_hashColumnInfo, ref Hashtable f_hashColumnOrder)
        {
            try
            {
                f_hashColumnInfo.Add("100", "Exch.");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "100");

                f_hashColumnInfo.Add("102", "Descr.");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "102");

                f_hashColumnInfo.Add("104", "Time");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "104");

                f_hashColumnInfo.Add("107", "Bid Qty");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "107");

                f_hashColumnInfo.Add("108", "Bid");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "108");

                f_hashColumnInfo.Add("109", "Ask");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "109");

                f_hashColumnInfo.Add("110", "Ask Qty");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "110");

                f_hashColumnInfo.Add("111", "LTP");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "111");

                f_hashColumnInfo.Add("112", "NetChg");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "112");

                f_hashColumnInfo.Add("113", "%Chg");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "113");

                // The display name for this column comes from a shared constant rather than
                // literal text.
                f_hashColumnInfo.Add("114", TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE);
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "114");

                f_hashColumnInfo.Add("115", "OI");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "115");

                f_hashColumnInfo.Add("116", "Open");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "116");

                f_hashColumnInfo.Add("117", "High");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "117");

                f_hashColumnInfo.Add("118", "Low");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "118");

                f_hashColumnInfo.Add("119", "Close");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "119");

                f_hashColumnInfo.Add("125", "Last Trated Time");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "125");

                f_hashColumnInfo.Add("126", "PQU");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "126");

                f_hashColumnInfo.Add("120", "Expiry");
                f_hashColumnOrder.Add(f_hashColumnOrder.Count, "120");

            }
            catch (Exception l_ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ReadColumnProfileToExcelDump()", l_ex.Message, (short)EnumDebugLevel.DEBUGLEVEL_HIGH);
            }
        }
        #endregion
    }
}
