using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using TickerPlant_UI;
using TickerPlant_NSEL;
using TickerPlant_RemoteChannel;
using TickerPlant_Common;
using TickerPlant_Global;
using System.Net.Sockets;
using System.Xml;
using System.Runtime.Remoting;
using System.Security.Cryptography;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSE;
using TickerPlant_ICEX;
using TickerPlant_NCDEX;
using TickerPlant_NSE;
using TickerPlant_DGCX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using VelviNor;
using DalvaRix;
using NorviNor;
#if NetFour
using System.Collections.Concurrent;
#endif
using TickerPlant_CCIL;
using TickerPlant_INTL_FOREX;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_Tullett;

namespace BriroDor
{
    public partial class CMDITerminalApp:Form
    {
        private void optionIVAndGreekToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0 || m_nLoginStatus == 0 || m_bIsDashBoardPrivilegeAllowed == false)
            {
                return;
            }            
          
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;
            CFrmOptionIVandGreek l_objFrmOptionIVandGreek = new CFrmOptionIVandGreek();
            l_objFrmOptionIVandGreek.m_eventOptionchainBcast += new CFrmOptionIVandGreek.DelOptionchainBcast(frm_m_eventOptinchainBcast);
            l_objFrmOptionIVandGreek.m_eventOptionchainDelcast += new CFrmOptionIVandGreek.DelOptionchainBcast(frm_m_eventOptinchainDelcast);
            l_objFrmOptionIVandGreek.m_eventOptionchainEQBcast += new CFrmOptionIVandGreek.DelOptionchainBcast(frm_m_eventOptinchainEQBcast);
            l_objFrmOptionIVandGreek.m_eventOptionchainEQDelcast += new CFrmOptionIVandGreek.DelOptionchainBcast(frm_m_eventOptionchainEQDelcast);
            l_objFrmOptionIVandGreek.m_eventOptionchainBcastEQIndex += new CFrmOptionIVandGreek.DelOptionchainBcastEQIndex(frm_m_eventOptionchainBcastEQIndex);
            l_objFrmOptionIVandGreek.m_eventOptionGreeksBcastEQIndex += new CFrmOptionIVandGreek.DelOptionGreeksBcastEQIndex(l_objFrmOptionIVandGreek_m_eventOptionGreeksBcastEQIndex);
            l_objFrmOptionIVandGreek.m_eventOptionchainEQIndicesDelcast += new CFrmOptionIVandGreek.DelOptionchainBcast(frm_m_eventOptionchainEQIndicesDelcast);
            l_objFrmOptionIVandGreek.m_eventOptionchaintouchlineData += new CFrmOptionIVandGreek.DelOptionchainTouchlinedata(frm_m_eventOptinGreeksTouchlinedata);
            l_objFrmOptionIVandGreek.m_eventOptionGreeksEQTouchlineData += new CFrmOptionIVandGreek.DelOptionGreeksEQTouchlinedata(l_objFrmOptionIVandGreek_m_eventOptionGreeksEQTouchlineData);
            l_objFrmOptionIVandGreek.m_eventOptionChainDelBcastNSECUR += new CFrmOptionIVandGreek.OptionChainBcastNSECUR(l_objFrmOptionIVandGreek_m_eventOptionChainDelBcastNSECUR);
            l_objFrmOptionIVandGreek.m_eventOptionChainDelBcastNSECURFUT += new CFrmOptionIVandGreek.OptionChainBcastNSECUR(l_objFrmOptionIVandGreek_m_eventOptionChainDelBcastNSECURFUT);
            l_objFrmOptionIVandGreek.m_eventOptionChainNSECURTouchlineData += new CFrmOptionIVandGreek.OptionChainBcastNSECURTouchlineData(l_objFrmOptionIVandGreek_m_eventOptionChainNSECURTouchlineData);
            l_objFrmOptionIVandGreek.m_eventOptionGreeksTPForexSpot += new CFrmOptionIVandGreek.OptionGreeksTPForexSpot(l_objFrmOptionIVandGreek_m_eventOptionGreeksTPForexSpot);
            l_objFrmOptionIVandGreek.m_eventOptionChainBcastNSECUR += new CFrmOptionIVandGreek.OptionChainBcastNSECUR(l_objFrmOptionIVandGreek_m_eventOptionChainBcastNSECUR);
            l_objFrmOptionIVandGreek.StartPosition = FormStartPosition.CenterScreen;
            l_objFrmOptionIVandGreek.MdiParent = this;
            // ATTACH THE EVENT.
            l_objFrmOptionIVandGreek.GetEventOptionGreeksEvnt += new CFrmOptionIVandGreek.GetEventOptionGreeks(l_objFrmOptionIVandGreek_GetEventOptionGreeksEvnt);
            AttachUIFormEvents(l_objFrmOptionIVandGreek);// This function attaches all the UI events.
            if(m_objMasterDelegateToPumpDataToOptionChain == null)
            {
                m_objMasterDelegateToPumpDataToOptionChain = new m_objDelegateToPumpDataToOptionChain(l_objFrmOptionIVandGreek.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpDataToOptionChain l_objDelegateToPumpDataToOptionChain = new m_objDelegateToPumpDataToOptionChain(l_objFrmOptionIVandGreek.ProcessMessage);
                m_objMasterDelegateToPumpDataToOptionChain += l_objDelegateToPumpDataToOptionChain;
            }
            l_objFrmOptionIVandGreek.Show();

        }

        

        private void tickerForexToolStripMenuItem_click(object sender, EventArgs e)
        {
            FrmTickerFOREX l_objFrmTickerForex = new FrmTickerFOREX();
         
            l_objFrmTickerForex.Show();
            l_objFrmTickerForex.Focus();
            l_objFrmTickerForex.Activate();
        }

        private void rSSFeedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " rSSFeedToolStripMenuItem_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0) // if user is unable to log on exchange
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " rSSFeedToolStripMenuItem_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;
            FrmRSSNews l_objRSSFeeds = new FrmRSSNews(m_stInfoFeedUserLogOnResponse);
            l_objRSSFeeds.MdiParent = this;
            AttachUIFormEvents(l_objRSSFeeds);// This function attaches all the UI events.
            // the news read-status table the main program keeps, as the filtered news buzz reads and writes it (CMDITerminalApp.OIAnalysisNewsAndCreditRating.cs)
            l_objRSSFeeds.m_eventReadFromHashTable += new FrmRSSNews.m_objReadFromHashTable(f_objFrmFilteredNewsBuzz_m_eventReadFromHashTable);
            l_objRSSFeeds.m_eventWriteFromHashTable += new FrmRSSNews.m_objWriteFromHashTable(f_objFrmFilteredNewsBuzz_m_eventWriteFromHashTable);
            l_objRSSFeeds.Show();
        }

        private void oIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " rSSFeedToolStripMenuItem_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0) // if user is unable to log on exchange
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " rSSFeedToolStripMenuItem_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;
            CFrmOptionOIAnalysis l_objFrmOptionOIAnalysis = new CFrmOptionOIAnalysis();
            AttachUIFormEvents(l_objFrmOptionOIAnalysis);// This function attaches all the UI events.
            l_objFrmOptionOIAnalysis.m_eventOptionchainBcast += new CFrmOptionOIAnalysis.DelOptionchainBcast(frm_m_eventOptinchainBcast);
            l_objFrmOptionOIAnalysis.m_eventOptionchainDelcast += new CFrmOptionOIAnalysis.DelOptionchainBcast(frm_m_eventOptinchainDelcast);
            l_objFrmOptionOIAnalysis.m_eventOptionchaintouchlineData += new CFrmOptionOIAnalysis.DelOptionchainTouchlinedata(frm_m_eventOptinGreeksTouchlinedata);
            l_objFrmOptionOIAnalysis.MdiParent = this;
            if (m_objMasterDelegateToPumpDataToOptionChain == null)
            {
                m_objMasterDelegateToPumpDataToOptionChain = new m_objDelegateToPumpDataToOptionChain(l_objFrmOptionOIAnalysis.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpDataToOptionChain l_objDelegateToPumpDataToOptionChain = new m_objDelegateToPumpDataToOptionChain(l_objFrmOptionOIAnalysis.ProcessMessage);
                m_objMasterDelegateToPumpDataToOptionChain += l_objDelegateToPumpDataToOptionChain;
            }
            l_objFrmOptionOIAnalysis.Show();
        }
      
        private void comentryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmTICommentry l_objFrmTICommentry = new FrmTICommentry();
            l_objFrmTICommentry.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmTICommentry);
            l_objFrmTICommentry.GetWebServiceDataEvent += new frmUIBase.GetWebServiceData(this.GetMessageFromWebServiceInterface);
            l_objFrmTICommentry.MdiParent = this;
            l_objFrmTICommentry.Show();
           
        }
        private void bangladeshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " bangladeshToolStripMenuItem_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0) // if user is unable to log on exchange
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " bangladeshToolStripMenuItem_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            
            EnableColumnProfile(false);
            CFrmBangladeshReport l_objFrmBangladeshReport = new CFrmBangladeshReport();
            l_objFrmBangladeshReport.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmBangladeshReport);
            l_objFrmBangladeshReport.GetWebServiceDataEvent += new frmUIBase.GetWebServiceData(this.GetMessageFromWebServiceInterface);
            l_objFrmBangladeshReport.MdiParent = this;
            l_objFrmBangladeshReport.Show();

        }
        private void chgInOIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " rSSFeedToolStripMenuItem_Click()", " Application not initialised.", 1);
                return;
            }
            if (m_nLoginStatus == 0) // if user is unable to log on exchange
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " rSSFeedToolStripMenuItem_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;
            CFrmOptionChgInOIAnalysis l_objChgInOIAnalysis = new CFrmOptionChgInOIAnalysis();
            AttachUIFormEvents(l_objChgInOIAnalysis);// This function attaches all the UI events.
            l_objChgInOIAnalysis.m_eventOptionchainBcast += new CFrmOptionChgInOIAnalysis.DelOptionchainBcast(frm_m_eventOptinchainBcast);
            l_objChgInOIAnalysis.m_eventOptionchainDelcast += new CFrmOptionChgInOIAnalysis.DelOptionchainBcast(frm_m_eventOptinchainDelcast);
            l_objChgInOIAnalysis.m_eventOptionChgInOIAnalysistouchlineData += new CFrmOptionChgInOIAnalysis.DelOptionchainTouchlinedata(l_objChgInOIAnalysis_m_eventOptionChgInOIAnalysistouchlineData);
            l_objChgInOIAnalysis.MdiParent = this;
            if (m_objMasterDelegateToPumpDataToOptionChain == null)
            {
                m_objMasterDelegateToPumpDataToOptionChain = new m_objDelegateToPumpDataToOptionChain(l_objChgInOIAnalysis.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpDataToOptionChain l_objDelegateToPumpDataToOptionChain = new m_objDelegateToPumpDataToOptionChain(l_objChgInOIAnalysis.ProcessMessage);
                m_objMasterDelegateToPumpDataToOptionChain += l_objDelegateToPumpDataToOptionChain;
            }
            l_objChgInOIAnalysis.Show();
        }


        private void dACAStockExchangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmDhakaStockExchange l_objDhakaStockExchange = new FrmDhakaStockExchange();
            l_objDhakaStockExchange.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objDhakaStockExchange);
            l_objDhakaStockExchange.MdiParent = this;
            l_objDhakaStockExchange.Show();
        }


        #region PLUGIN_INTERFACE   

        public  short InitializePlugInInterface()
        {
            try
            {
                if (remoteClass == null) // to ensure once the memory is allocated only once
                {
                    // specify the configuration file 
                    RemotingConfiguration.Configure(Application.StartupPath + "\\RemotingServerChanelConfiguration.xml", false);

                    // Get the url for remote channel
                    XmlDocument l_objXmlDocument = new XmlDocument();
                    l_objXmlDocument.LoadXml(System.IO.File.ReadAllText(Application.StartupPath + "\\RemotingServerChanelConfiguration.xml")); // Get XML of configuration file
                    XmlNode l_objXmlNode = l_objXmlDocument.SelectSingleNode("/configuration/RemoteServiceURL");   // Get the reference of particular node.
                    string l_strUrl = l_objXmlNode.InnerText;

                    // remote object
                    remoteClass = (RemoteChannelClass)Activator.GetObject(typeof(RemoteChannelClass), l_strUrl);
                    remoteClass.OnClientLogOnToTickerRemoteChannelRequest += new ClientLogOnToTickerRemoteChannel(OnClientLogOnToTickerRemoteChannel);
                    remoteClass.OnClientTickerRemoteChannelDataRequest += new ClientTickerRemoteChannelData(OnClientTickerRemoteChannelDataRequest);
                    remoteClass.OnClientTickerRemoteChannelQueryRequestStatus += new ClientTickerRemoteChannelQueryRequestStatus(OnClientTickerRemoteChannelQueryRequestStatus);
                   

                    m_objForSynch = 1;
                    m_objPlugInInterfaceThreadCallback = new PlugInInterfaceThreadCallback(SendPlugInInterfaceResponse);
                    m_objSingleTonPlugInInterfaceThread = SingleTonPlugInInterfaceThread.GetObjSingleTonPlugInInterfaceThread();
                    
                    m_bIsClientActivated = true;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "InitializePlugInInterface()", ex.Message, 36);
                return -1;
            }
            return 0;
        }

        private static int GetSecureRandomNumber(int f_nMin, int f_nMaxExclusive)
        {
            byte[] l_btBuffer = new byte[4];
            using (RNGCryptoServiceProvider l_objRng = new RNGCryptoServiceProvider())
            {
                l_objRng.GetBytes(l_btBuffer);
            }
            uint l_nValue = BitConverter.ToUInt32(l_btBuffer, 0);
            return f_nMin + (int)(l_nValue % (uint)(f_nMaxExclusive - f_nMin));
        }

        public void OnClientLogOnToTickerRemoteChannel(byte[] f_btUserId, byte[] f_btPassword, int f_nConnectionId)
        {
            byte[] l_btUserKey = null;
            byte[] l_btResponseMessage = null;
            int l_nLoginStatus = 0;
            bool l_bCredentialsMatched = false;

            string l_strResponseMessage = "";
            lock (m_objForSynch)
            {
                try
                {
                    string l_strUserId = CCommonFunctions.RemoveTrailingNullChar(f_btUserId);
                    string l_strPassword = CCommonFunctions.RemoveTrailingNullChar(f_btPassword);

                    
                    if (-1 != CheckTerminalStatus(ref l_nLoginStatus, ref l_strResponseMessage))
                    {
                        if (m_strUserKey == "")
                        {
                            if (l_strUserId == m_strAuthenticatedUserId && l_strPassword == m_strAuthenticatedPassword)
                            {
                                l_bCredentialsMatched = true;
                                m_nValidConnectionId = f_nConnectionId;
                                m_objLastRequestSendKeepAlivePlugInInterfaceDateTime = DateTime.Now;

                                int l_nRandomNumber = GetSecureRandomNumber(1, 1000000000);
                                m_strUserKey = l_strUserId + l_nRandomNumber;
                                l_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_LOGGED_SUCCESSFUL;
                                l_nLoginStatus = 1;
                            }
                            else
                            {
                                l_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_CREDENTIALS;
                                l_nLoginStatus = 2;

                                // Send the response of process
                                l_btUserKey = System.Text.Encoding.ASCII.GetBytes("");
                                l_btResponseMessage = System.Text.Encoding.ASCII.GetBytes(l_strResponseMessage);
                                SendLogOnResponseOfLorvaDexApp(l_btUserKey, l_btResponseMessage, l_nLoginStatus); // Send the response to remote server.
                                return;
                            }
                        }
                        else if (m_strAuthenticatedUserId == l_strUserId && m_strAuthenticatedPassword == l_strPassword)
                        {
                            l_bCredentialsMatched = true;
                            if (-1 != ResetPlugInInterfaceDataFailure(out l_strResponseMessage, out l_nLoginStatus))
                            {
                                m_nValidConnectionId = f_nConnectionId;
                                int l_nRandomNumber = GetSecureRandomNumber(1, 1000000000);
                                m_strUserKey = l_strUserId + l_nRandomNumber;
                                l_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_LOGGED_SUCCESSFUL;
                                l_nLoginStatus = 1;
                            }
                        }
                        else
                        {
                            l_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_CREDENTIALS;
                            l_nLoginStatus = 2;
                        }
                    }

                    if (m_objMainKeyDataPlugInInterfaceHashTable == null)
                    {
                        m_objMainKeyDataPlugInInterfaceHashTable = new Hashtable();
                    }
                    if (m_objScripKeyArrayListDelBcastPlugInInterface == null)
                    {
                        m_objScripKeyArrayListDelBcastPlugInInterface = new ArrayList();
                    }
                    if (m_objRequestResponsePlugInInterfaceHashTable == null)
                    {
                        m_objRequestResponsePlugInInterfaceHashTable = new Hashtable();
                    }
                    if(m_objRequestKeyStackPlugInInterface == null)
                    {
                        m_objRequestKeyStackPlugInInterface = new Stack();
                    }
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "OnClientLogOnToTickerRemoteChannel()", ex.Message, 36);
                    l_nLoginStatus = 9;
                    l_strResponseMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
                }

                if (l_bCredentialsMatched && m_strUserKey != "")
                {
                    l_btUserKey = System.Text.Encoding.ASCII.GetBytes(m_strUserKey);
                }
                l_btResponseMessage = System.Text.Encoding.ASCII.GetBytes(l_strResponseMessage);
                SendLogOnResponseOfLorvaDexApp(l_btUserKey, l_btResponseMessage, l_nLoginStatus); // Send the response to remote server.
            }
        }
        #endregion
    }
}
