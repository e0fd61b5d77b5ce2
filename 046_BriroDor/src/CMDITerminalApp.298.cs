using System;

using System.Windows.Forms;


using System.Diagnostics;

using System.Drawing.Printing;



namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region Initialize DDE
        /// <summary>
        /// Creates and registers the DDE server on first call; later calls reuse the existing
        /// server and only re-run its login step, so the server is registered once per form.
        /// </summary>
        public void InitialiseDDEServerInterface()
        {
            try
            {
                if (server == null)
                {
                    server = new MyServer("LorvadexDDEServer", this);
                    server.Register();
                    server.OnSendRequestToExcelApp += new DDESendRequestToExcelApp(server_OnSendRequestToExcelApp);
                    m_objConsumer.m_objSendToDDEServer += new DDEDataRecieveFromExcelApp(m_objConsumer_m_objSendToDDEServer);
                }
                else
                {
                    server.OnReLogInDDE();
                    // The handler is attached on every call here too, so each repeated call adds
                    // another subscription and forwards each data event once more.
                    m_objConsumer.m_objSendToDDEServer += new DDEDataRecieveFromExcelApp(m_objConsumer_m_objSendToDDEServer);
                }
            }
            catch (Exception oEx) { }
        }

        void server_OnSendRequestToExcelApp(string l_strKey)
        {
            OnRequestToExcelAppInterface(l_strKey);
        }

        /// <summary>
        /// Uses server without a null check, so it needs InitialiseDDEServerInterface to have
        /// created the server first.
        /// </summary>
        void m_objConsumer_m_objSendToDDEServer(object sender, DataReceivedEventArgs e)
        {
            server.OnDDEDataReceivedFromExcelApp(sender, e);
        }

        #endregion
    }
}
