/*
 * Connects the terminal form to Excel over DDE. The first call creates, registers and stores a
 * server, then routes the server's Excel requests to the form and the consumer's data events to
 * the server. Later calls re-log in the existing server and refresh the consumer subscription.
 */
using System;

using System.Windows.Forms;


using System.Diagnostics;

using System.Drawing.Printing;



namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region Initialize DDE
        public void InitialiseDDEServerInterface()
        {
            // Any failure is written to the error log and swallowed, so callers never see an
            // exception.
            try
            {
                if (server == null)
                {
                    MyServer l_objServer = new MyServer("LorvadexDDEServer", this);
                    // Registration happens before the field is assigned, so if it throws, server
                    // stays null and the next call retries creation.
                    l_objServer.Register();
                    server = l_objServer;
                    server.OnSendRequestToExcelApp += new DDESendRequestToExcelApp(server_OnSendRequestToExcelApp);
                    m_objConsumer.m_objSendToDDEServer += new DDEDataRecieveFromExcelApp(m_objConsumer_m_objSendToDDEServer);
                }
                else
                {
                    server.OnReLogInDDE();
                    // The handler is detached before being attached again, so repeated calls keep
                    // a single subscription and forward each data event once.
                    m_objConsumer.m_objSendToDDEServer -= new DDEDataRecieveFromExcelApp(m_objConsumer_m_objSendToDDEServer);
                    m_objConsumer.m_objSendToDDEServer += new DDEDataRecieveFromExcelApp(m_objConsumer_m_objSendToDDEServer);
                }
            }
            catch (Exception oEx) { TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "InitialiseDDEServerInterface()", oEx.Message, (short)TickerPlant_Common.CErrorLog.S_LOG_ERROR); }
        }

        void server_OnSendRequestToExcelApp(string l_strKey)
        {
            OnRequestToExcelAppInterface(l_strKey);
        }

        void m_objConsumer_m_objSendToDDEServer(object sender, DataReceivedEventArgs e)
        {
            // This handler is attached only after server is set, so server is non-null here.
            server.OnDDEDataReceivedFromExcelApp(sender, e);
        }

        #endregion
    }
}
