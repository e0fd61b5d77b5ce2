/*
 * Manages the link to the communication DLL and, alongside it, builds plug-in data sets and
 * ISIN/FT lookup maps. InitialiseCommCliInterface loads and initialises the DLL.
 * ConnectToCommCliInterface opens the connection and polls until it is open.
 * SendMessageToCommCliInterface compresses a message and sends it. ResetCommCliInterfaceConnection
 * closes the link, drains queued messages and tears it down, and CleanupCommCliInterface
 * disconnects and de-initialises the DLL. Connect, send and reset share the buffers and
 * open/pending flags in m_objCommCliInterfaceInfo, and each refuses to run while m_nAppInitialised
 * is 0. SendKeepAlive checks the timing and credentials of each plug-in keep-alive request.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Text;
using System.IO;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_ICEX;

namespace BriroDor
{
    /// <summary>
    /// This is the MDI form that would show the Stock Rate details in a Dock"ed"/Tab"ed"  grid etc.
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// These file names are passed to CErrorLog.WriteLog as the source of each log entry.
        /// </summary>
        public const string TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP = "DownloadMastersApp.cs";
        public const string TERMINAL_FILE_NAME_MDI_TERMINAL_APP = "MDITerminalApp.cs";
        public const string TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP = "TPFeedPlugInInterface.cs";

        /// <summary>
        /// These are the column names of the table that
        /// ProcessDataFromMainKeyDataPlugInInterfaceHashTable builds.
        /// </summary>
        public const string TERMINAL_DATASET_COLUMN_CLOSEPRICE_FEEDPLUGININTERFACE = "ClosePrice";
        public const string TERMINAL_DATASET_COLUMN_LASTTRADEDYIELD_FEEDPLUGININTERFACE = "LastTradedYield";
        public const string TERMINAL_DATASET_COLUMN_MESSAGE_TIMESTAMP_FEEDPLUGININTERFACE = "LastUpdateTime";
        public const string TERMINAL_DATASET_COLUMN_OPENPRICE_FEEDPLUGININTERFACE = "OpenPrice";
        public const string TERMINAL_DATASET_COLUMN_HIGHPRICE_FEEDPLUGININTERFACE = "HighPrice";
        public const string TERMINAL_DATASET_COLUMN_LOWPRICE_FEEDPLUGININTERFACE = "LowPrice";
        public const string TERMINAL_DATASET_COLUMN_ATP_FEEDPLUGININTERFACE = "ATP";
        public const string TERMINAL_DATASET_COLUMN_PREVIOUSCLOSE_FEEDPLUGININTERFACE = "PreviousClose";
        public const string TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE = "Volume";

        //Constants used for process the XML Data of ICEX(COMPANYMASTERS)
        public const string TERMINAL_COMPANYMASTERS_COLUMN_FTCODE_FEEDPLUGININTERFACE = "nFTCode";
        /// <summary>
        /// This is the column read as the ISIN code from the company master XML; a master table
        /// without it makes ProcessISINCodeMaster return TP_ERROR.
        /// </summary>
        public const string TERMINAL_COMPANYMASTERS_COLUMN_ISINCODE_FEEDPLUGININTERFACE = "sISINCode";

        public const string TERMINAL_COMMCLIINTERFACE_FILENAME = "CommCliInterface.cs";
        /// <summary>
        /// It is created in InitialiseCommCliInterface and is null until then, which
        /// CleanupCommCliInterface checks for.
        /// </summary>
        private CCommCliDll m_objCommCliInterface;
        /// <summary>
        /// It compresses outgoing messages and decompresses the messages drained after a connection
        /// is lost.
        /// </summary>
        private CjZlib m_objjZlib;
        /// <summary>
        /// On a link failure, this form's progress bar is filled, the form is closed and the field
        /// is set to null, but only while m_nUIInitializationStatus is 0.
        /// </summary>
        private CFrmIntialize m_objFrmIntilailize;
        private short m_nUIInitializationStatus = 0;
        /// <summary>
        /// While this is 0, ConnectToCommCliInterface, SendMessageToCommCliInterface and
        /// ResetCommCliInterfaceConnection log an error and return -1.
        /// </summary>
        private short m_nAppInitialised = 0;
        /// <summary>
        /// Maps an ISIN string to an FT code string; it is filled by ProcessISINCodeMaster.
        /// </summary>
        private System.Collections.Hashtable m_objISINMappedWithFTPlugInInterfaceHashTable = null;
        /// <summary>
        /// Its values are cast to CPlugInInterfaceDataInfo when the plug-in data set is built; for
        /// FIMMDA rates its keys are also looked up in the FIMMDA-key map.
        /// </summary>
        private System.Collections.Hashtable m_objMainKeyDataPlugInInterfaceHashTable = null;
        /// <summary>
        /// Maps an FT code string to an ISIN string, and is used to fill the ISINCode column for
        /// index and ETF rows.
        /// </summary>
        private System.Collections.Hashtable m_objFTMappedWithISINPlugInInterfaceHashTable = null;
        /// <summary>
        /// Maps a FIMMDA quote key to an ISIN string for the FIMMDA rate rows.
        /// </summary>
        private System.Collections.Hashtable m_objFIMMDAKeyMappedWithISINPlugInInterfaceHashTable = null;
        //Use for Status functionality
        private System.Windows.Forms.ListView m_ListViewShowStatus;
        /// <summary>
        /// SendKeepAlive compares the user id it receives against this value.
        /// </summary>
        private string m_strAuthenticatedUserId;
        // no plug-in logged on: the plug-in log-on (CMDITerminalApp.PlugInInterfaceInitialise.cs) and CheckTerminalStatus test it against ""
        private string m_strUserKey = "";
       
  

        /// <summary>
        /// Builds a one-table DataSet from the main-key hashtable and hands it back through the ref
        /// parameter. The columns depend on the segment: index and ETF get a full OHLC set, and
        /// FIMMDA gets a yield column. If the hashtable is null, the caller's data set is left as
        /// it was and TP_SUCCESS is still returned. Any other segment gets a DataSet with no
        /// tables. An exception is logged and returns TP_ERROR.
        /// </summary>
        private short ProcessDataFromMainKeyDataPlugInInterfaceHashTable(ref System.Data.DataSet f_objPlugInInterfaceDataSet, int f_nSegmentId, int f_nRequestType)
        {
            try
            {
                if (m_objMainKeyDataPlugInInterfaceHashTable != null)
                {
                    DataSet objDataSet = new DataSet();
                    DataTable objDataTable = new DataTable();
                    //added for the getting snapquote for the ETF segment and IRBondIndices segement on the basics of FTCode
                    //which is present on the indices master
                    if ((f_nSegmentId == (int)NSESegmentInformation.ESegment.SEGMENT_INDEX) || (f_nSegmentId == (int)NSESegmentInformation.ESegment.SEGMENT_ETFIX))
                    {
                        // Request types 2 and 3 key index and ETF rows by FT code; every other
                        // request type keys them by ISIN.
                        if (f_nRequestType == 2 || f_nRequestType == 3)
                        {
                            objDataTable.Columns.Add("FTCode", System.Type.GetType("System.Int32"));
                        }
                        else
                        {
                            objDataTable.Columns.Add("ISINCode", System.Type.GetType("System.String"));
                        }
                    }
                    else
                    {
                        objDataTable.Columns.Add("ISINCode", System.Type.GetType("System.String"));
                    }
                    // Close price and timestamp are added for every segment, before the
                    // segment-specific columns.
                    objDataTable.Columns.Add(TERMINAL_DATASET_COLUMN_CLOSEPRICE_FEEDPLUGININTERFACE, System.Type.GetType("System.Int32"));
                    objDataTable.Columns.Add(TERMINAL_DATASET_COLUMN_MESSAGE_TIMESTAMP_FEEDPLUGININTERFACE, System.Type.GetType("System.Int32"));
                    // One enumerator is made here, and the single matching case walks it exactly
                    // once.
                    System.Collections.IDictionaryEnumerator objEnumerator = m_objMainKeyDataPlugInInterfaceHashTable.GetEnumerator();
                    switch (f_nSegmentId)
                    {
                        case (int)NSESegmentInformation.ESegment.SEGMENT_ETFIX:
                        case (int)NSESegmentInformation.ESegment.SEGMENT_INDEX:
                            objDataTable.Columns.Add(TERMINAL_DATASET_COLUMN_OPENPRICE_FEEDPLUGININTERFACE, System.Type.GetType("System.Int32"));
                            objDataTable.Columns.Add(TERMINAL_DATASET_COLUMN_HIGHPRICE_FEEDPLUGININTERFACE, System.Type.GetType("System.Int32"));
                            objDataTable.Columns.Add(TERMINAL_DATASET_COLUMN_LOWPRICE_FEEDPLUGININTERFACE, System.Type.GetType("System.Int32"));
                            objDataTable.Columns.Add(TERMINAL_DATASET_COLUMN_PREVIOUSCLOSE_FEEDPLUGININTERFACE, System.Type.GetType("System.Int32"));
                            objDataTable.Columns.Add(TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE, System.Type.GetType("System.Int32"));
                            objDataTable.Columns.Add(TERMINAL_DATASET_COLUMN_ATP_FEEDPLUGININTERFACE, System.Type.GetType("System.Int32"));
                            while (objEnumerator.MoveNext())
                            {
                                CPlugInInterfaceDataInfo objPlugInInterfaceDataInfo = (CPlugInInterfaceDataInfo)objEnumerator.Value;
                                System.Data.DataRow objDataRow = objDataTable.NewRow();
                                int nFTCode = objPlugInInterfaceDataInfo.FTCode;
                                string sISINCode = "";
                                // The map keys are strings, so the FT code is looked up as text;
                                // an FT code with no entry leaves the ISIN empty.
                                if (m_objFTMappedWithISINPlugInInterfaceHashTable.Contains(nFTCode.ToString()))
                                {
                                    sISINCode = m_objFTMappedWithISINPlugInInterfaceHashTable[nFTCode.ToString()].ToString();
                                }
                                // Only one of the FTCode and ISINCode columns exists in this
                                // table, chosen by the same request-type test used when the
                                // columns were made.
                                if (f_nRequestType == 2 || f_nRequestType == 3)
                                {
                                    objDataRow["FTCode"] = nFTCode.ToString();
                                }
                                else
                                {
                                    objDataRow["ISINCode"] = sISINCode;
                                }
                                objDataRow[TERMINAL_DATASET_COLUMN_CLOSEPRICE_FEEDPLUGININTERFACE] = objPlugInInterfaceDataInfo.CloseRate;
                                objDataRow[TERMINAL_DATASET_COLUMN_OPENPRICE_FEEDPLUGININTERFACE] = objPlugInInterfaceDataInfo.OpenRate;
                                objDataRow[TERMINAL_DATASET_COLUMN_HIGHPRICE_FEEDPLUGININTERFACE] = objPlugInInterfaceDataInfo.HighRate;
                                objDataRow[TERMINAL_DATASET_COLUMN_LOWPRICE_FEEDPLUGININTERFACE] = objPlugInInterfaceDataInfo.LowRate;
                                objDataRow[TERMINAL_DATASET_COLUMN_PREVIOUSCLOSE_FEEDPLUGININTERFACE] = objPlugInInterfaceDataInfo.PreviousClose;
                                objDataRow[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE] = objPlugInInterfaceDataInfo.Volume;
                                objDataRow[TERMINAL_DATASET_COLUMN_ATP_FEEDPLUGININTERFACE] = objPlugInInterfaceDataInfo.ATP;
                                objDataRow[TERMINAL_DATASET_COLUMN_MESSAGE_TIMESTAMP_FEEDPLUGININTERFACE] = objPlugInInterfaceDataInfo.MessageTimeStamp;
                                objDataTable.Rows.Add(objDataRow);
                            }
                            // AcceptChanges marks every added row as unchanged before the table is
                            // handed out.
                            objDataTable.AcceptChanges();
                            objDataSet.Tables.Add(objDataTable);
                            break;
                        // FIMMDA rows are matched to an ISIN by the hashtable key itself, not by
                        // the FT code.
                        case (int)FIMMDASegmentInformation.ESegment.SEGMENT_FIMMDARATE:
                            objDataTable.Columns.Add(TERMINAL_DATASET_COLUMN_LASTTRADEDYIELD_FEEDPLUGININTERFACE, System.Type.GetType("System.Int32"));
                            while (objEnumerator.MoveNext())
                            {
                                CPlugInInterfaceDataInfo objPlugInInterfaceDataInfo = (CPlugInInterfaceDataInfo)objEnumerator.Value;
                                System.Data.DataRow objDataRow = objDataTable.NewRow();
                                int nFTCode;
                                int nLastTradedYield = objPlugInInterfaceDataInfo.LastTradedYield;
                                nFTCode = objPlugInInterfaceDataInfo.FTCode;
                                string sISINCode = "";
                                string sQuoteKey = (string)objEnumerator.Key;
                                if (m_objFIMMDAKeyMappedWithISINPlugInInterfaceHashTable.Contains(sQuoteKey))
                                {
                                    sISINCode = m_objFIMMDAKeyMappedWithISINPlugInInterfaceHashTable[sQuoteKey].ToString();
                                }
                                objDataRow["ISINCode"] = sISINCode;
                                // Request types 2 and 3 fill the yield and type 1 fills the close
                                // price; for example, a type 2 row holds ISIN, yield and
                                // timestamp, and its close price stays DBNull.
                                if (f_nRequestType == 2 || f_nRequestType == 3)
                                {
                                    objDataRow[TERMINAL_DATASET_COLUMN_LASTTRADEDYIELD_FEEDPLUGININTERFACE] = objPlugInInterfaceDataInfo.LastTradedYield;
                                }
                                if (f_nRequestType == 1)
                                {
                                    objDataRow[TERMINAL_DATASET_COLUMN_CLOSEPRICE_FEEDPLUGININTERFACE] = objPlugInInterfaceDataInfo.CloseRate;
                                }
                                objDataRow[TERMINAL_DATASET_COLUMN_MESSAGE_TIMESTAMP_FEEDPLUGININTERFACE] = objPlugInInterfaceDataInfo.MessageTimeStamp;
                                objDataTable.Rows.Add(objDataRow);
                            }
                            objDataTable.AcceptChanges();
                            objDataSet.Tables.Add(objDataTable);
                            break;
                    }
                    // The caller's reference is replaced only on this non-null path.
                    f_objPlugInInterfaceDataSet = objDataSet;
                }
                return CErrorCodes.TP_SUCCESS;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "ProcessDataFromMainKeyDataPlugInInterfaceHashTable()", e.Message, CErrorCodes.UI_APP_EXCEPTION);
                return CErrorCodes.TP_ERROR;
            }
        }

        /// <summary>
        /// Loads MarketViewTerminalMasters\NorviNorCompany.xml from the startup folder and fills
        /// the ISIN-to-FT and FT-to-ISIN maps in both directions. A missing file, no tables, or no
        /// rows all return TP_SUCCESS without changing the maps. Both maps are created only here,
        /// on the first non-empty file, and later loads add to or overwrite their entries but never
        /// clear them.
        /// </summary>
        private short ProcessISINCodeMaster()
        {
            string sCompanyMastersXMLFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            String sCompanyMastersXMLFile = sCompanyMastersXMLFilePath + "NorviNorCompany.xml";
            DataSet objDataSet = new DataSet();
            try
            {
                if (File.Exists(sCompanyMastersXMLFile))
                {
                    objDataSet.ReadXml(sCompanyMastersXMLFile);
                    if (objDataSet.Tables.Count > 0)
                    {
                        DataView objDataView = new DataView(objDataSet.Tables[0]);
                        if (objDataView.Count > 0)
                        {
                            if (m_objISINMappedWithFTPlugInInterfaceHashTable == null)
                            {
                                m_objISINMappedWithFTPlugInInterfaceHashTable = new Hashtable();
                            }
                            if (m_objFTMappedWithISINPlugInInterfaceHashTable == null)
                            {
                                m_objFTMappedWithISINPlugInInterfaceHashTable = new Hashtable();
                            }
                            // This check runs after the maps have been created, so a file without
                            // the ISIN column still leaves both maps non-null. A missing FT column
                            // instead makes the DataRowView indexer throw, and the catch block
                            // turns that into TP_ERROR.
                            if (!(objDataSet.Tables[0].Columns.Contains(TERMINAL_COMPANYMASTERS_COLUMN_ISINCODE_FEEDPLUGININTERFACE)))
                            {
                                return CErrorCodes.TP_ERROR;
                            }
                            foreach (DataRowView objDataRowView in objDataView)
                            {
                                string sFTCode = objDataRowView[TERMINAL_COMPANYMASTERS_COLUMN_FTCODE_FEEDPLUGININTERFACE].ToString();
                                string sISINCode = objDataRowView[TERMINAL_COMPANYMASTERS_COLUMN_ISINCODE_FEEDPLUGININTERFACE].ToString();
                                // Rows whose FT code is "-1" or whose ISIN is empty are skipped; a
                                // DBNull ISIN also turns into "" through ToString.
                                if ((sFTCode != "-1") && (sISINCode != ""))
                                {
                                    // A later row overwrites an earlier one for the same key. For
                                    // example, ISIN X with FT 10 and then with FT 20 leaves X→20
                                    // in this map, while 10→X and 20→X both stay in the reverse
                                    // map.
                                    if (m_objISINMappedWithFTPlugInInterfaceHashTable.Contains(sISINCode))
                                    {
                                        m_objISINMappedWithFTPlugInInterfaceHashTable[sISINCode] = sFTCode;
                                    }
                                    else
                                    {
                                        m_objISINMappedWithFTPlugInInterfaceHashTable.Add(sISINCode, sFTCode);
                                    }
                                    if (m_objFTMappedWithISINPlugInInterfaceHashTable.Contains(sFTCode))
                                    {
                                        m_objFTMappedWithISINPlugInInterfaceHashTable[sFTCode] = sISINCode;
                                    }
                                    else
                                    {
                                        m_objFTMappedWithISINPlugInInterfaceHashTable.Add(sFTCode, sISINCode);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessISINCodeMaster(): Inner Exception ", e.Message.ToString(), (short)CErrorCodes.UI_APP_EXCEPTION);
                return CErrorCodes.TP_ERROR;
            }
            return CErrorCodes.TP_SUCCESS;
        }

        /// <summary>
        /// Handles all the keep Alive session requests received from the client
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="UserKey"></param>
        /// <returns>
        /// It returns one of the following values
        /// 0 --> If the Keep-Alive Request is valid
        /// -1 --> If the Keep-Alive Request is Invalid or Error due to the Exception caught
        /// </returns>
        public short SendKeepAlive(byte[] UserId, byte[] UserKey)
        {
            DateTime objCurrentDateTime = DateTime.Now;
            // If more than two minutes have passed since the last accepted request (for example
            // 2.5 minutes), the user key is cleared and -1 is returned. On this path the stored
            // time is not updated.
            if (((objCurrentDateTime) - m_objLastRequestSendKeepAlivePlugInInterfaceDateTime).TotalMinutes > 2)
            {
                m_strUserKey = string.Empty;
                return -1;
            }
            else
            {
                // The time is refreshed before the credentials are compared, so a request that
                // fails the id or key check below still resets the two-minute window.
                m_objLastRequestSendKeepAlivePlugInInterfaceDateTime = DateTime.Now;
            }
            // Trailing null bytes are removed so that fixed-size byte buffers compare equal to the
            // stored strings.
            string strUserId = CCommonFunctions.RemoveTrailingNullChar(UserId);
            string strUserKey = CCommonFunctions.RemoveTrailingNullChar(UserKey);
            // Both the user id and the current user key must match exactly for the request to be
            // accepted.
            if ((strUserId != m_strAuthenticatedUserId) || (strUserKey != m_strUserKey))
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// This function initialises the Communication Link api for the MV-Terminal WebInfoFeed Application
        /// </summary>
        /// <param name="fstr_Initialize_parameter_values">
        /// This is the parameter which contains the path of the communication link api
        /// eg. "203.0.113.1,5201,2,terminal user id,,APP_WEBSERVER" 
        /// </param>
        /// <returns>It returns 0 on successful execution and -1 on Error condition</returns>
        private short InitialiseCommCliInterface(string fstr_Initialize_parameter_values)
        {
            string sWebInfoFeedCommCliDllPath;
            sWebInfoFeedCommCliDllPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\WebInfoFeedCommCli.dll";

            // The DLL is first looked for in the startup folder; if it is absent, the method fails
            // before any wrapper object is created.
            if (!File.Exists(sWebInfoFeedCommCliDllPath))
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "InitialiseCommCliInterface()", "InfoFeedComcli.dll not found.", (short)CErrorCodes.UI_APP_ERROR);
                return -1;
            }

            // The wrapper is given only the DLL file name, while the existence check above uses
            // the full startup path.
            m_objCommCliInterface = new CCommCliDll("WebInfoFeedCommCli.dll");


            // The second initialisation step runs only after Initialise succeeds; it passes this
            // form's window handle together with the socket-status event id.
            if (-1 == m_objCommCliInterface.Initialise(m_objCommCliInterfaceInfo.m_strOutput))
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "InitialiseCommCliInterface()", "CommCliInterface <InitialiseCommCliInterface  --  1> Failed.", CErrorCodes.UI_APP_ERROR);
                return -1;
            }

            if (-1 == m_objCommCliInterface.InitialiseCommCliExtParameters(this.Handle, fstr_Initialize_parameter_values, "App Path", "", (int)CCommonConstants.SocketStatusEvent.UIC_WEBINFOFEED_SOCKET_STATUS_EVENT_SOCKET, m_objCommCliInterfaceInfo.m_strOutput))
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "InitialiseCommCliInterface()", "CommCliInterface <InitialiseCommCliInterface  --  2> Failed. ", CErrorCodes.UI_APP_ERROR);
                return -1;
            }

            return 0;
        }
        /// <summary>
        /// This function clean-ups all the initialisations and closes the Communication Link api
        /// </summary>
        /// <returns></returns>
        private short CleanupCommCliInterface()
        {
            // A 512-byte buffer, all zeros, is the input for the disconnect call.
            byte[] btInput = new byte[512];

            if (m_objCommCliInterface == null)
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "CleanupCommCliInterface()", "CommCliInterface <CleanupCommCliInterface  --  1> is null.", CErrorCodes.UI_APP_ERROR);
                // No wrapper counts as nothing to clean up: the case is logged, but 0 is returned.
                return 0;
            }

            // Disconnect comes before DeInitialise. If the disconnect fails, DeInitialise still
            // runs and the method returns -1.
            short nCleanupStatus = 0;
            if (-1 == m_objCommCliInterface.CommCli(System.Convert.ToInt32(CCommonConstants.EventTypes.DISCONNECT_COMM_CLI), btInput, m_objCommCliInterfaceInfo.m_strOutput, 0))
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "CleanupCommCliInterface()", "CommCli <CleanupCommCliInterface  --  2> Failed.", CErrorCodes.UI_APP_ERROR);
                nCleanupStatus = -1;
            }

            // A DeInitialise failure returns -1 whatever the disconnect result; the disconnect
            // result is returned only when DeInitialise succeeds.
            if (-1 == m_objCommCliInterface.DeInitialise(m_objCommCliInterfaceInfo.m_strOutput))
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "CleanupCommCliInterface()", "DeInitialise <DeInitialise  --  3> Failed.", CErrorCodes.UI_APP_ERROR);
                return -1;
            }
            return nCleanupStatus;
        }
        /// <summary>
        /// This function is called after a successful socket connection to server
        /// It sets the last receive connection time to indicate the end of connection establishment.
        /// </summary>
        private void ProcessOpenConnection()
        {
            //CommCli
            m_objCommCliInterfaceInfo.SetLastReceiveTime(CCommonFunctions.GetCurrentTimeInTerminalformat());
        }
        /// <summary>
        /// This function establishes connection with the Main Application for the WebInfoFeed
        /// </summary>
        /// <param name="f_nAppId"> The Application Id of the WebInfoFeed Application</param>
        /// <returns>It returns 0 on successful execution and -1 on Error condition</returns>
        private short ConnectToCommCliInterface(int f_nAppId)
        {
            // f_nAppId is not used; the connection is the one held in m_objCommCliInterfaceInfo.
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ConnectToCommCliInterface()", "Application not Initialized .", CErrorCodes.UI_APP_ERROR);
                return -1;
            }
            short nSendStatus;
            short nProcessStatus;
            long lCurrentTime = 0;
            long lLastCallTime = 0;

            // OPEN_CONNECTION is sent only when the link is neither open nor pending, so a call
            // made while an open is pending just waits in the loop below.
            if (0 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && 0 == m_objCommCliInterfaceInfo.GetConnectionOpenPendingStatus())//Clientinterface Init
            {
                nSendStatus = m_objCommCliInterface.CommCli(System.Convert.ToInt32(CCommonConstants.EventTypes.OPEN_CONNECTION), m_objCommCliInterfaceInfo.m_btInput, m_objCommCliInterfaceInfo.m_strOutput, 0);
                // CommCli returns -1 for failure and 1 when the open is still pending; any other
                // value means the connection opened at once.
                if (-1 == nSendStatus)
                {
                    CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ConnectToCommCliInterface()", "CommCli<ConnectToCommCliInterface  -- 2> Failed.", CErrorCodes.UI_APP_ERROR);
                    return -1;
                }
                else if (1 == nSendStatus)
                {
                    //CommCli
                    m_objCommCliInterfaceInfo.SetConnectionOpenPendingFlag();
                }
                else
                {
                    //CommCli
                    m_objCommCliInterfaceInfo.SetOpenConnectionStatus();
                    // An immediate open is recorded at once, so the loop below breaks on its first
                    // pass.
                    ProcessOpenConnection();
                }
            }
            // The timeout is measured from just after the open request, using the
            // GetCurrentTimeInTerminalformat clock.
            lLastCallTime = CCommonFunctions.GetCurrentTimeInTerminalformat();
            // Nothing in this loop sets the open status itself; it waits for message processing in
            // GetMessageFromCommCliInterface to do that.
            while (true)
            {
                lCurrentTime = CCommonFunctions.GetCurrentTimeInTerminalformat();
                //Check that connection open has been done before timeout time  , connection is not in pending state
                if ((lCurrentTime - lLastCallTime) > 120000)
                {
                    if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) || (1 == m_objCommCliInterfaceInfo.GetConnectionOpenPendingStatus()))
                    {
                        if (-1 == ResetCommCliInterfaceConnection())
                        {
                            CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ConnectToCommCliInterface()", "Infofeed Connection Timeout - ResetCommCliInterfaceConnection() Failed  <ConnectToCommCliInterface  --- 3>.", CErrorCodes.UI_APP_ERROR);
                        }
                    }
                    return -1;
                }
                if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())//Connection opened for the WebInfoFeed Application
                {
                    break;
                }
                // GetMessageFromCommCliInterface returns -1 for failure and 0 when the buffer was
                // empty; any other value loops again at once without sleeping.
                nProcessStatus = GetMessageFromCommCliInterface();
                if (-1 == nProcessStatus)
                {
                    CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ConnectToCommCliInterface()", "l_nProcessStatus Failed  <ConnectToCommCliInterface  --  4>.", CErrorCodes.UI_APP_ERROR);
                    // The reset runs only if the link was open or pending, so a link that never
                    // opened is not reset before -1 is returned.
                    if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) || (1 == m_objCommCliInterfaceInfo.GetConnectionOpenPendingStatus()))
                    {
                        if (-1 == ResetCommCliInterfaceConnection())
                        {
                            CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ConnectToCommCliInterface()", "OnNetworkMessage failed - ResetCommCliInterfaceConnection() Failed  <ConnectToCommCliInterface  --  4>.", CErrorCodes.UI_APP_ERROR);
                        }
                    }
                    return -1;
                }
                else if (0 == nProcessStatus)//No Message in the buffer
                {
                    // Sleeps only when there was no message, which keeps the loop from spinning
                    // while it waits.
                    Thread.Sleep(1);
                }
            }
            return 0;
        }
        /// <summary>
        /// This function sends the message to the communication api after doing zlib-compress operations.
        /// Use this function only when the MV_Terminal term wants to send any request messages directly
        /// </summary>
        /// <param name="f_nAppId"> The Application Id of the WebInfoFeed Application </param>
        /// <param name="f_btMessage"> The message to be sent to the main application </param>
        /// <param name="f_nMessageLen"> The length of the message to be sent </param>
        /// <returns>It returns 0 on successful execution and -1 on Error condition</returns>
        private short SendMessageToCommCliInterface(int f_nAppId, byte[] f_btMessage, int f_nMessageLen)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "SendMessageToCommCliInterface()", "Application not Initialized <SendMessageToCommCliInterface -- 1>.", CErrorCodes.UI_APP_ERROR);
                return -1;
            }
            if (0 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "SendMessageToCommCliInterface()", "Connection not Open <SendMessageToCommCliInterface  -- 2>.", CErrorCodes.UI_APP_ERROR);
                return -1;
            }

            short nSendStatus;
            long lCurrentTime;
            long lLastCallTime;

            // GetAppMessage fills this with the app id of each drained message, but the value is
            // not used.
            short nAppId = -1;
            StringBuilder strError = new StringBuilder(512);
            // Both lengths are in/out values; they are set to 1024000 before the call, and the
            // call writes back the actual length.
            m_objCommCliInterfaceInfo.m_nCompressedMessageLen = 1024000;
            m_objCommCliInterfaceInfo.m_nUnCompressedMessageLen = 1024000;
            if (-1 == m_objjZlib.CompressData(f_btMessage, f_nMessageLen, m_objCommCliInterfaceInfo.m_btCompressedMessage, ref m_objCommCliInterfaceInfo.m_nCompressedMessageLen, strError))
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "SendMessageToCommCliInterface()", "CompressData failed <SendMessageToCommCliInterface --- 4>.", CErrorCodes.UI_APP_ERROR);
                return -1;
            }
            lLastCallTime = CCommonFunctions.GetCurrentTimeInTerminalformat();
            // The first try is SEND_INFO with the compressed bytes. When it returns 1 (pending),
            // the loop retries at once with CALL_SEND, without sleeping, until the result is
            // neither 1 nor -1 or the time limit is reached.
            nSendStatus = m_objCommCliInterface.CommCli(System.Convert.ToInt32(CCommonConstants.EventTypes.SEND_INFO), m_objCommCliInterfaceInfo.m_btCompressedMessage, m_objCommCliInterfaceInfo.m_strOutput, m_objCommCliInterfaceInfo.m_nCompressedMessageLen);
            while (true)
            {
                if (-1 == nSendStatus)
                {
                    CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "SendMessageToCommCliInterface()", "<SendMessageToCommCliInterface  --- 5>.", CErrorCodes.UI_APP_ERROR);
                    // Recovery runs only when the DLL reports the link neither open nor pending
                    // while the local flags still say it is open or pending; otherwise the failure
                    // just returns -1.
                    if (m_objCommCliInterface.IsConnectionOpen() == 0 && m_objCommCliInterface.IsAnyConnectionOpenPending() == 0)//if connection closed for any reason , reconnect
                    {
                        if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) || (1 == m_objCommCliInterfaceInfo.GetConnectionOpenPendingStatus()))
                        {
                            // Queued messages are decompressed and handed to
                            // ProcessCommCliMultipleMessages before the reset. A GetAppMessage
                            // failure is logged and the loop checks for pending messages again,
                            // but a decompression failure returns -1 at once and skips the reset.
                            while (1 == m_objCommCliInterface.IsAnyMessagePending())//Emptying all the commcli pending buffers , after loss of connection
                            {

                                // UnCompressData writes back the decompressed length, so it is set
                                // back to 1024000 before each message.
                                m_objCommCliInterfaceInfo.m_nUnCompressedMessageLen = 1024000;
                                if (-1 == m_objCommCliInterface.GetAppMessage(m_objCommCliInterfaceInfo.m_btMessage, 1024000, ref m_objCommCliInterfaceInfo.m_nMessageLen, ref nAppId, m_objCommCliInterfaceInfo.m_strOutput))
                                {
                                    CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "SendMessageToCommCliInterface()", "GetAppMessage() failed<SendMessageToCommCliInterface  -- 6>.", CErrorCodes.UI_APP_ERROR);
                                }
                                else
                                {
                                    if (-1 == m_objjZlib.UnCompressData(m_objCommCliInterfaceInfo.m_btMessage, m_objCommCliInterfaceInfo.m_nMessageLen, m_objCommCliInterfaceInfo.m_btUnCompressedMessage, ref m_objCommCliInterfaceInfo.m_nUnCompressedMessageLen, strError))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "SendMessageToCommCliInterface()", "UnCompressData() Failed<SendMessageToCommCliInterface -- 7>.", CErrorCodes.UI_APP_ERROR);
                                        return -1;
                                    }
                                    if (-1 == ProcessCommCliMultipleMessages(m_objCommCliInterfaceInfo.m_btUnCompressedMessage, m_objCommCliInterfaceInfo.m_nUnCompressedMessageLen))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "SendMessageToCommCliInterface()", "ProcessCommCliMultipleMessages() Failed.", CErrorCodes.UI_APP_ERROR);
                                    }
                                }
                            }
                            // After the reset, the status list is cleared, the initialise form is
                            // closed if the UI is still initialising, and the user is told the
                            // link failed.
                            ResetCommCliInterfaceConnection();
                            m_ListViewShowStatus.Items.Clear();
                            if (m_nUIInitializationStatus == 0)
                            {
                                if (m_objFrmIntilailize != null)
                                {
                                    //Added to fill the ProgressBar with the 100% value
                                    m_objFrmIntilailize.m_ProgressBar.Increment(100);
                                    m_objFrmIntilailize.m_bClose = true;
                                    m_objFrmIntilailize.Close();
                                    m_objFrmIntilailize = null;
                                }
                            }
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " SendMessageToCommCliInterface()   :", "Comm. Link Failure - GetConnectionOpenStatus() failed ", (short)CErrorCodes.UI_APP_ERROR);
                            CTerminalMessageBox.Show("Communication Link Failure");
                            AddStatusInListView("Communication Link Failure");
                        }
                    }
                    return -1;
                }
                else if (1 == nSendStatus)
                {

                    lCurrentTime = CCommonFunctions.GetCurrentTimeInTerminalformat();
                    //Check that the Send Message occours before the time , else reset the commcli connection
                    if ((lCurrentTime - lLastCallTime) >= 180000)
                    {
                        CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "SendMessageToCommCliInterface()", "LORVADEX ADMIN Connection being reset due to Send Message time Out <SendMessageToCommCliInterface  -- 8>.", (short)CErrorCodes.UI_APP_ERROR);
                        ResetCommCliInterfaceConnection();
                        m_ListViewShowStatus.Items.Clear();
                        if (m_nUIInitializationStatus == 0)
                        {
                            if (m_objFrmIntilailize != null)
                            {
                                m_objFrmIntilailize.m_ProgressBar.Increment(100);
                                m_objFrmIntilailize.m_bClose = true;
                                m_objFrmIntilailize.Close();
                                m_objFrmIntilailize = null;
                            }
                        }
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " SendMessageToCommCliInterface()   :", "Comm. Link Failure - Send Message time Out failed ", (short)CErrorCodes.UI_APP_ERROR);
                        CTerminalMessageBox.Show("Communication Link Failure");
                        AddStatusInListView("Communication Link Failure");
                        return -1;
                    }
                    //Call SendMessage again after sleep
                    nSendStatus = m_objCommCliInterface.CommCli(System.Convert.ToInt32(CCommonConstants.EventTypes.CALL_SEND), m_objCommCliInterfaceInfo.m_btInput, m_objCommCliInterfaceInfo.m_strOutput, 0);
                }
                else
                {
                    // Any result other than -1 or 1 means the message is sent, and the send time
                    // is recorded below.
                    break;
                }
            }
            // Message has been sent
            //CommCli
            m_objCommCliInterfaceInfo.SetLastSendTime(CCommonFunctions.GetCurrentTimeInTerminalformat());
            return 0;
        }
        /// <summary>
        /// This function clean-ups all the connection structures, closes the socket connection and reopens it 
        /// to socket server.
        /// </summary>
        /// <returns>It returns 0 on successful execution and -1 on Error condition</returns>
        private short ResetCommCliInterfaceConnection()
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ResetCommCliInterfaceConnection()", "Application not Initialized <ResetCommCliInterfaceConnection  ---  1 >.", CErrorCodes.UI_APP_ERROR);
                return -1;
            }
            // A link that is neither open nor pending counts as already closed, and -1 is returned
            // without calling the DLL.
            if (0 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && 0 == m_objCommCliInterfaceInfo.GetConnectionOpenPendingStatus())
            {
                // Connection has already been closed
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ResetCommCliInterfaceConnection()", "Connection not open and not pending  <ResetCommCliInterfaceConnection  ---  2>.", CErrorCodes.UI_APP_ERROR);
                return -1;
            }

            m_objCommCliInterfaceInfo.m_nUnCompressedMessageLen = 1024000;
            short nClientSendStatus;
            short nStatus;
            StringBuilder strError = new StringBuilder(512);
            short nAppId = -1;

            // A CLOSE_CONNECTION failure is remembered as the return value, but the teardown below
            // still runs.
            nStatus = m_objCommCliInterface.CommCli(System.Convert.ToInt32(CCommonConstants.EventTypes.CLOSE_CONNECTION), m_objCommCliInterfaceInfo.m_btInput, m_objCommCliInterfaceInfo.m_strOutput, 0);

            if (-1 == nStatus)
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ResetCommCliInterfaceConnection()", "<ResetCommCliInterfaceConnection -- 3>.", CErrorCodes.UI_APP_ERROR);
                nClientSendStatus = -1;
            }
            else
                nClientSendStatus = 0;
            // The teardown runs only when the DLL reports the link fully closed. If the close
            // leaves it open or pending, nothing is torn down, and the close result is returned.
            if (m_objCommCliInterface.IsConnectionOpen() == 0 && m_objCommCliInterface.IsAnyConnectionOpenPending() == 0)
            {
                if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) || (1 == m_objCommCliInterfaceInfo.GetConnectionOpenPendingStatus()))
                {
                    // Queued messages are processed before the teardown calls, so data that
                    // arrived before the close is not lost when the buffers are reset.
                    while (1 == m_objCommCliInterface.IsAnyMessagePending())//Empty all commcli pending message buffers
                    {

                        m_objCommCliInterfaceInfo.m_nUnCompressedMessageLen = 1024000;
                        if (-1 == m_objCommCliInterface.GetAppMessage(m_objCommCliInterfaceInfo.m_btMessage, 1024000, ref m_objCommCliInterfaceInfo.m_nMessageLen, ref nAppId, m_objCommCliInterfaceInfo.m_strOutput))
                        {
                            CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ResetCommCliInterfaceConnection()", "GetAppMessage() Failed<ResetCommCliInterfaceConnection -- 4>.", CErrorCodes.UI_APP_ERROR);
                        }
                        else
                        {
                            if (-1 == m_objjZlib.UnCompressData(m_objCommCliInterfaceInfo.m_btMessage, m_objCommCliInterfaceInfo.m_nMessageLen, m_objCommCliInterfaceInfo.m_btUnCompressedMessage, ref m_objCommCliInterfaceInfo.m_nUnCompressedMessageLen, strError))
                            {
                                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ResetCommCliInterfaceConnection()", "UnCompressData() Failed<ResetCommCliInterfaceConnection --- 5>.", CErrorCodes.UI_APP_ERROR);
                                // A decompression failure returns -1 straight away, and
                                // DeInitialiseConnection, ResetClientInterfaceInfo and
                                // DeInitialiseUI are skipped.
                                return -1;
                            }
                            if (-1 == ProcessCommCliMultipleMessages(m_objCommCliInterfaceInfo.m_btUnCompressedMessage, m_objCommCliInterfaceInfo.m_nUnCompressedMessageLen))
                            {
                                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ResetCommCliInterfaceConnection()", "ProcessCommCliMultipleMessages() Failed<ResetCommCliInterfaceConnection --- 5>.", CErrorCodes.UI_APP_ERROR);
                            }
                        }
                    }
                    // The connection is de-initialised first, then the shared connection info is
                    // reset, and the UI is de-initialised last.
                    DeInitialiseConnection();
                    m_objCommCliInterfaceInfo.ResetClientInterfaceInfo();
                    DeInitialiseUI();
                }
            }
            // The result reflects only the CLOSE_CONNECTION call: -1 if it failed and 0 otherwise,
            // even if no teardown ran.
            return nClientSendStatus;
        }
    }
}
