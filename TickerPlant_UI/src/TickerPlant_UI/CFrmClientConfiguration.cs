/*
 * A Windows Forms dialog with five tabs (General, Proxy, Masters, Version, Lease Line) that reads
 * and writes the terminal's network settings. The General tab's server address is saved to
 * ClientConfiguration.xml. The proxy, download-source and lease-line settings are saved together
 * to LocalClientConfig.xml, and the default download locations come from the FTPConfig app setting
 * and from VersionConfig.Xml. On Load the form fills three in-memory settings records and several
 * string fields from those sources, then copies them into the controls. Each OK handler validates
 * its tab, updates the records from the controls and calls WriteToXML, which picks the target file
 * by the button passed as sender. Saves close the form, the FormClosed handler raises
 * m_eventActivateMenuBar with true, and the General, Proxy and Lease Line saves also raise
 * m_eventInitializeTerminalApp.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using TickerPlant_Common;
using FennoRel;
using System.Data;
using System.Collections.Specialized;
using System.Configuration;

namespace TickerPlant_UI
{
    /// <summary>
    /// Holds one dialog instance's copy of the settings: the three records and the FTP string
    /// fields are filled by Load and by the tab handlers, and WriteToXML serialises whatever they
    /// hold at the moment it runs, so a handler must update them before calling it.
    /// </summary>
    public class CFrmClientConfiguration : Form
    {
        #region MEMBER VARIABLES

        /// <summary>
        /// Used only as the source-file tag in CErrorLog entries; the two XML file paths are built
        /// in the constructor instead.
        /// </summary>
        public const string TERMINAL_FILE_NAME_CLIENT_CONFIGURATION = "ClientConfiguration.cs";

        #region PRIVATE MEMBER VARIABLES
        
        /// <summary>
        /// General-tab record whose seven fields become the seven elements of
        /// ClientConfiguration.xml; address values use the form ip:port:0.
        /// </summary>
        tagRegistryValuesStructure m_stRegistryValuesStructure = new tagRegistryValuesStructure();         
        /// <summary>
        /// Proxy record; its Proxy flag is saved as "1" or "0" and its address, user id and
        /// password as element text in LocalClientConfig.xml.
        /// </summary>
        tagProxyRegistryValuesStructure m_stProxyRegistryValuesStructure = new tagProxyRegistryValuesStructure();
        /// <summary>
        /// Lease-line record, saved to the LeaseLine flag and the LL-* server elements of
        /// LocalClientConfig.xml.
        /// </summary>
        tagLeaseLineValuesStructure m_stLeaseLicenseValuesStructure = new tagLeaseLineValuesStructure();
        /// <summary>
        /// Both paths are set in the constructor under the application startup folder and are then
        /// used by every load and save.
        /// </summary>
        private string m_strConfigFilePath = "";
        private string m_strLocalClientConfigFilePath = "";        
        private Regex m_objRegExIP = new Regex(@"^\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}$");
        public const bool m_bActive = true;

        #region FTPVersionVariables

        /// <summary>
        /// Default version FTP server and folder, parsed from VersionConfig.Xml during Load and
        /// shown when the Default radio button is selected; WriteToXML does not write them.
        /// </summary>
        public string m_strFTPServerVersion = "";
        public string m_strFTPFolderVersion = "";
        /// <summary>
        /// Local version server and folder, read from the VersionLocalSettings attributes and
        /// written back only while m_bDownloadVersionLocal is true.
        /// </summary>
        public string m_strFTPServerVersionLocal = "";
        public string m_strFTPFolderVersionLocal = "";

        #endregion FTPVersionVariables
               
        #region FTPMastersVariables

        /// <summary>
        /// Default masters server and folder, parsed from the FTPConfig app setting during Load;
        /// like the version defaults, they stay in memory only.
        /// </summary>
        public string m_strFTPServerMasters = "";
        public string m_strFTPFolderMasters = "";
        /// <summary>
        /// Local masters server and folder, read from the MastersLocalSettings attributes and
        /// written back only while m_bDownloadMastersLocal is true.
        /// </summary>
        public string m_strFTPServerMastersLocal = "";
        public string m_strFTPFolderMastersLocal = "";

        #endregion FTPMastersVariables

        #endregion PRIVATE MEMBER VARIABLES

        #region PUBLIC MEMBER VARIABLES

        /// <summary>
        /// Set by WriteToXML's catch. The OK handlers test it to decide whether to close the form
        /// and raise events, and WriteToXML clears it again after a successful rebuild.
        /// </summary>
        public bool m_bFileCorrupted;
        /// <summary>
        /// These four flags are saved by WriteToXML as the DownloadMasters, DownloadMastersLocal
        /// and DownloadVersionLocal elements, except m_bCheckVersionDownload, which Load always
        /// forces to true.
        /// </summary>
        public bool m_bCheckDownloadMasters;
        public bool m_bDownloadMastersLocal;
        public bool m_bDownloadVersionLocal;
        public bool m_bCheckVersionDownload;

        #endregion PUBLIC MEMBER VARIABLES

        #endregion MEMBER VARIABLES

        #region DELEGATES

        /// <summary>
        /// Handler shape for m_eventActivateMenuBar; every call in this form passes true.
        /// </summary>
        public delegate void m_ActivateMenuBar( bool Active, System.EventArgs e );
        public delegate void m_InitializeTerminalApp( object sender, System.EventArgs e );        
        
        #endregion DELEGATES 
       
        #region EVENTS

        /// <summary>
        /// Raised after successful General, Proxy and Lease Line saves, and whenever the proxy or
        /// lease-line checkbox becomes checked.
        /// </summary>
        public event m_InitializeTerminalApp m_eventInitializeTerminalApp;       
        public event m_ActivateMenuBar m_eventActivateMenuBar;
        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// InitializeComponent must run first, because the handlers wired there and the controls it
        /// creates are used by everything below.
        /// </summary>
        public CFrmClientConfiguration()
        {
            InitializeComponent();
            // The General tab's file; the other four tabs save to the local file built on the next
            // line.
            m_strConfigFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\ClientConfiguration.xml";
            m_strLocalClientConfigFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\LocalClientConfig.xml";
            // Replaces the icon that InitializeComponent loaded from the form's resources.
            this.Icon = CCommonFunctions.GetIcon();
        }

        #endregion CONSTRUCTOR

        #region GENERAL CLIENT CONFIG

        /// <summary>
        /// Function to Write the IP into the Config. File
        /// Configuration\IP
        /// </summary>
        /// 
        /// <param name="sender"></param>
        /// 
        /// <param name="e"></param>
        private void m_BtnOk_Click( object sender, System.EventArgs e )
        {
            // Port stays 0 until parsed; both empty-box cases return before it is used.
            string strIP = m_TxtBoxServerIP.Text;
            int i32Port = 0;    
                               
            // Only the first empty box is reported: with both boxes empty, the IP message is shown
            // and focus goes to the IP box.
            if( m_TxtBoxServerIP.Text == "" ||
                m_TxtBoxPort.Text == "" )
            {
                if( m_TxtBoxServerIP.Text == "" )
                {
                    CTopMostMessageBox.Show( "The IP Address can not be Empty", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                    m_TxtBoxServerIP.Focus();
                    return;
                }
                else if( m_TxtBoxPort.Text == "" )
                {
                    CTopMostMessageBox.Show( "The Port No: can not be Empty","Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TxtBoxPort.Focus();
                    return;
                }
            }
            else if (m_TxtBoxPort.Text != null)
            {
                // Convert.ToInt32 drops leading zeros, so "08080" is stored as 8080 in the address
                // string.
                i32Port = Convert.ToInt32(m_TxtBoxPort.Text); 
            }

            if( i32Port .ToString() != "" )
            {
                // Accepts 0 to 65534: UInt16.MaxValue is 65535, so 65535 itself is rejected,
                // matching the message text.
                if(i32Port >= UInt16.MaxValue)
                {
                    CTopMostMessageBox.Show("Port Number Must be Less Than 65535", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                m_stRegistryValuesStructure.LBSRegistryValue = strIP + ':' + i32Port + ':' + 0;
                // The other elements get fixed values on every General save, and Remote-Addr
                // mirrors LBS.
                m_stRegistryValuesStructure.LocalAddressRegistryValue = "0:0:0";
                m_stRegistryValuesStructure.MulticastGroupAddressRegistryValue = "239.255.255.255";
                m_stRegistryValuesStructure.RemoteAddressRegistryValue = m_stRegistryValuesStructure.LBSRegistryValue;
                m_stRegistryValuesStructure.UDPLocalAddrRegistryValue = "0:0:0";
                m_stRegistryValuesStructure.UDPLocalAddressRegistryValue = "0:7800:0";
                // UDP-Remote-Addr is always saved empty from this tab, replacing any proxy address
                // that the proxy handler copied into this record.
                m_stRegistryValuesStructure.UDPRemoteAddressRegistryValue = "";
                XmlWriter objXMLWriter;
                // A missing file is first created with an empty Configuration root, so WriteToXML
                // takes its append branch and adds all seven elements. An existing file is updated
                // in place instead.
                if (System.IO.File.Exists(m_strConfigFilePath)==false)
                {
                    objXMLWriter = new XmlTextWriter(m_strConfigFilePath, null);

                    try
                    {
                        objXMLWriter.WriteStartElement("Configuration");
                        objXMLWriter.WriteEndElement();
                        objXMLWriter.Close();
                        // The return value is not checked on this path; a failure shows only
                        // through m_bFileCorrupted, which WriteToXML's recovery resets after
                        // rerunning this handler.
                        WriteToXML(m_BtnOk);
                    }
                    catch (Exception ex)
                    {
                        // A failure while writing the empty root is logged and the dialog stays
                        // open, with nothing closed or raised.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CLIENT_CONFIGURATION, "m_BtnOk_Click()", ex.Message, 3);
                        return;
                    }
                }
                else
                {
                    // WriteToXML returns -1 only when its recovery leaves m_bFileCorrupted set.
                    if (-1 == WriteToXML(m_BtnOk))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CLIENT_CONFIGURATION, "m_BtnOk_Click()", "WriteToXML() Failed .", 3);
                        return;
                    }
                }

                // While WriteToXML's recovery reruns this handler, m_bFileCorrupted is still true,
                // so the inner run skips closing and events. The outer run does them once the flag
                // has been reset.
                if (m_bFileCorrupted == false)
                {
                    if (this.m_eventActivateMenuBar != null)
                    {
                        this.m_eventActivateMenuBar(true , e);
                    }
                    // Close comes before the message box, and the FormClosed handler raises
                    // m_eventActivateMenuBar again, so subscribers get it twice on this path.
                    this.Close();
                    CTopMostMessageBox.Show("Network - Settings Updated Successfully", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                CTopMostMessageBox.Show("Please Enter Port Address","Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_TxtBoxPort.Focus();
                return;
            }

            // Raised only after the file has been written and the form closed, and only when no
            // recovery left the flag set.
            if (m_bFileCorrupted == false)
            {
                if (m_eventInitializeTerminalApp != null)
                {
                    m_eventInitializeTerminalApp(this, e);
                }
            }
        }

        /// <summary>
        /// Function Used to Write the XML Data
        /// </summary>
        /// <param name="objSender"></param>
        /// 
        /// <returns></returns>
        private Int16 WriteToXML( object objSender )
        {
            try
            {
                XmlDocument objXMLDoc = new XmlDocument();
                // With XmlResolver null, no external resources such as DTDs are fetched while the
                // document loads.
                objXMLDoc.XmlResolver = null;

                if( objSender == m_BtnOk )
                {
                    // Through a stream, as the file was written: Load(string) would take the path as a URL.
                    using (FileStream objStream = new FileStream(m_strConfigFilePath, FileMode.Open, FileAccess.Read))
                    {
                        objXMLDoc.Load(objStream);
                    }

                    // A file whose root has children is updated by element name. A root with no
                    // children, as created on a first save, gets all seven elements appended
                    // instead.
                    if (objXMLDoc.DocumentElement.ChildNodes.Count != 0)
                    {
                        // Only children whose names match a case are changed; unknown elements are
                        // kept, and a missing element is not re-added, because this branch never
                        // creates nodes.
                        foreach (XmlNode objChildNode in objXMLDoc.DocumentElement.ChildNodes)
                        {
                            switch (objChildNode.Name)
                            {
                                case "LBS":
                                    objChildNode.InnerText = m_stRegistryValuesStructure.LBSRegistryValue;
                                break;

                                case "Local-Addr":
                                    objChildNode.InnerText = m_stRegistryValuesStructure.LocalAddressRegistryValue;;
                                break;

                                case "Multicast-Group-Addr":
                                    objChildNode.InnerText = m_stRegistryValuesStructure.MulticastGroupAddressRegistryValue;
                                break;

                                case "Remote-Addr":
                                    objChildNode.InnerText = m_stRegistryValuesStructure.RemoteAddressRegistryValue;
                                break;

                                // UDP-Local_Addr (underscore) and UDP-Local-Addr (hyphen) are two
                                // separate elements, holding "0:0:0" and "0:7800:0" from the
                                // General handler.
                                case "UDP-Local_Addr":
                                    objChildNode.InnerText = m_stRegistryValuesStructure.UDPLocalAddrRegistryValue;
                                break;

                                case "UDP-Local-Addr":
                                    objChildNode.InnerText = m_stRegistryValuesStructure.UDPLocalAddressRegistryValue;
                                break;

                                case "UDP-Remote-Addr":
                                    objChildNode.InnerText = m_stRegistryValuesStructure.UDPRemoteAddressRegistryValue;
                                break;
                            }
                        }
                        // Saved only after every matching child has been updated, so an exception
                        // partway through leaves the file on disk unchanged before the catch
                        // deletes it.
                        objXMLDoc.Save(m_strConfigFilePath);
                    }
                    else
                    {
                        XmlElement objRootXMLElement = objXMLDoc.DocumentElement;

                        // CreateNode with an empty namespace gives plain unprefixed elements,
                        // written in this fixed order under the root.
                        XmlNode objXMLNode1 = objXMLDoc.CreateNode(XmlNodeType.Element, "LBS", "");
                        objRootXMLElement.AppendChild(objXMLNode1);
                        objXMLNode1.InnerText = m_stRegistryValuesStructure.LBSRegistryValue;

                        XmlNode objXMLNode2 = objXMLDoc.CreateNode(XmlNodeType.Element, "Local-Addr", "");
                        objRootXMLElement.AppendChild(objXMLNode2);
                        objXMLNode2.InnerText = m_stRegistryValuesStructure.LocalAddressRegistryValue;

                        XmlNode objXMLNode3 = objXMLDoc.CreateNode(XmlNodeType.Element, "Multicast-Group-Addr", "");
                        objRootXMLElement.AppendChild(objXMLNode3);                        
                        objXMLNode3.InnerText = m_stRegistryValuesStructure.MulticastGroupAddressRegistryValue;

                        XmlNode objXMLNode4 = objXMLDoc.CreateNode(XmlNodeType.Element, "Remote-Addr", "");
                        objRootXMLElement.AppendChild(objXMLNode4);
                        objXMLNode4.InnerText = m_stRegistryValuesStructure.RemoteAddressRegistryValue;

                        XmlNode objXMLNode5 = objXMLDoc.CreateNode(XmlNodeType.Element, "UDP-Local_Addr", "");
                        objRootXMLElement.AppendChild(objXMLNode5);
                        objXMLNode5.InnerText = m_stRegistryValuesStructure.UDPLocalAddrRegistryValue;

                        XmlNode objXMLNode6 = objXMLDoc.CreateNode(XmlNodeType.Element, "UDP-Local-Addr", "");
                        objRootXMLElement.AppendChild(objXMLNode6);                        
                        objXMLNode6.InnerText = m_stRegistryValuesStructure.UDPLocalAddressRegistryValue;

                        XmlNode objXMLNode7 = objXMLDoc.CreateNode(XmlNodeType.Element, "UDP-Remote-Addr", "");
                        objRootXMLElement.AppendChild(objXMLNode7);
                        objXMLNode7.InnerText = m_stRegistryValuesStructure.UDPRemoteAddressRegistryValue;

                        objXMLDoc.Save(m_strConfigFilePath);
                    }
                }
                else if ( objSender == m_btnOkVersionSettings || objSender == m_btnOkSettings || objSender == m_BtnProxyOk || objSender == m_BtnOKLeaseLic)
                {
                    // A missing local file is seeded with an empty Configuration root, so every
                    // SelectSingleNode lookup below finds nothing and creates its element.
                    if (System.IO.File.Exists(m_strLocalClientConfigFilePath) == false)
                    {
                        System.IO.FileStream f;
                        f = new FileStream(m_strLocalClientConfigFilePath, FileMode.Create, FileAccess.Write, FileShare.Write);
                        f.Close();
                        System.IO.StreamWriter w = new StreamWriter(m_strLocalClientConfigFilePath);
                        w.Write("<Configuration> </Configuration>");
                        w.Close();
                    }
                    XmlDocument objXMLDocLocal = new XmlDocument();
                    objXMLDocLocal.XmlResolver = null;
                    using (FileStream objStream = new FileStream(m_strLocalClientConfigFilePath, FileMode.Open, FileAccess.Read))
                    {
                        objXMLDocLocal.Load(objStream);
                    }
                    XmlElement objRootXMLElement = objXMLDocLocal.DocumentElement;

                    // Each element is looked up as a direct child of the root and created only if
                    // absent, then its text is overwritten. Repeated saves therefore never
                    // duplicate elements, and every save from any of the four tabs rewrites all of
                    // them from the current fields.
                    XmlNode objXMLNode = objRootXMLElement.SelectSingleNode("DownloadMasters");
                    if (objXMLNode == null)
                    {
                        objXMLNode = objXMLDocLocal.CreateNode(XmlNodeType.Element, "DownloadMasters", "");
                        objRootXMLElement.AppendChild(objXMLNode);                        
                    }
                    // Booleans are stored as "1" or "0" through Convert.ToInt32.
                    objXMLNode.InnerText = Convert.ToInt32(m_bCheckDownloadMasters).ToString();
                    
                    objXMLNode = objRootXMLElement.SelectSingleNode("DownloadMastersLocal");
                    if (objXMLNode == null)
                    {
                        objXMLNode = objXMLDocLocal.CreateNode(XmlNodeType.Element, "DownloadMastersLocal", "");
                        objRootXMLElement.AppendChild(objXMLNode);                        
                    }
                    objXMLNode.InnerText = Convert.ToInt32(m_bDownloadMastersLocal).ToString();
                    objXMLNode = objRootXMLElement.SelectSingleNode("DownloadVersionLocal");
                    if (objXMLNode == null)
                    {
                        objXMLNode = objXMLDocLocal.CreateNode(XmlNodeType.Element, "DownloadVersionLocal", "");
                        objRootXMLElement.AppendChild(objXMLNode);                        
                    }
                    objXMLNode.InnerText = Convert.ToInt32(m_bDownloadVersionLocal).ToString();

                    // The local masters server and folder are written only while Local is
                    // selected; switching back to Default leaves the last saved
                    // MastersLocalSettings node as it was.
                    if (m_bDownloadMastersLocal)
                    {
                        objXMLNode = objRootXMLElement.SelectSingleNode("MastersLocalSettings");
                        if (objXMLNode == null)
                        {
                            objXMLNode = objXMLDocLocal.CreateNode(XmlNodeType.Element, "MastersLocalSettings", "");
                        }
                        XmlAttribute attr;
                        // Attributes.Append replaces an existing attribute of the same name, so a
                        // re-save updates server and folder rather than duplicating them;
                        // AppendChild on a node already under the root moves it to the end.
                        attr = objXMLDocLocal.CreateAttribute("server");
                        attr.Value = m_strFTPServerMastersLocal;
                        objXMLNode.Attributes.Append(attr);

                        attr = objXMLDocLocal.CreateAttribute("folder");
                        attr.Value = m_strFTPFolderMastersLocal;
                        objXMLNode.Attributes.Append(attr);

                        objRootXMLElement.AppendChild(objXMLNode);
                    }
                    // Same rule as the masters block: VersionLocalSettings is touched only while
                    // the local version source is selected.
                    if (m_bDownloadVersionLocal)
                    {
                        objXMLNode = objRootXMLElement.SelectSingleNode("VersionLocalSettings");
                        if (objXMLNode == null)
                        {
                            objXMLNode = objXMLDocLocal.CreateNode(XmlNodeType.Element, "VersionLocalSettings", "");
                        }
                        XmlAttribute attr;
                        attr = objXMLDocLocal.CreateAttribute("server");
                        attr.Value = m_strFTPServerVersionLocal;
                        objXMLNode.Attributes.Append(attr);

                        attr = objXMLDocLocal.CreateAttribute("folder");
                        attr.Value = m_strFTPFolderVersionLocal;
                        objXMLNode.Attributes.Append(attr);

                        objRootXMLElement.AppendChild(objXMLNode);
                    }
                        
                    // The proxy and lease-line elements are rewritten on every local save, so a
                    // save from the Masters or Version tab also writes whatever proxy and lease
                    // values were loaded or last set.
                    objXMLNode = objRootXMLElement.SelectSingleNode("Proxy");
                    if (objXMLNode == null)
                    {
                        objXMLNode = objXMLDocLocal.CreateNode(XmlNodeType.Element, "Proxy", "");
                        objRootXMLElement.AppendChild(objXMLNode);                        
                    }
                    // Saved as "1" or "0"; Load turns it back into a bool with Convert.ToInt32
                    // then Convert.ToBoolean.
                    objXMLNode.InnerText = Convert.ToInt32(m_stProxyRegistryValuesStructure.Proxy).ToString();

                    objXMLNode = objRootXMLElement.SelectSingleNode("Proxy-Remote-Addr");
                    if (objXMLNode == null)
                    {
                        objXMLNode = objXMLDocLocal.CreateNode(XmlNodeType.Element, "Proxy-Remote-Addr", "");
                        objRootXMLElement.AppendChild(objXMLNode);
                    }
                    // Holds the proxy address in the same ip:port:0 form as the server address, or
                    // an empty string when cleared by the unchecked proxy path.
                    objXMLNode.InnerText = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue;

                    objXMLNode = objRootXMLElement.SelectSingleNode("Proxy-User-ID");
                    if (objXMLNode == null)
                    {
                        objXMLNode = objXMLDocLocal.CreateNode(XmlNodeType.Element, "Proxy-User-ID", "");
                        objRootXMLElement.AppendChild(objXMLNode);
                    }
                    objXMLNode.InnerText = m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue;

                    objXMLNode = objRootXMLElement.SelectSingleNode("Proxy-User-Password");
                    if (objXMLNode == null)
                    {
                        objXMLNode = objXMLDocLocal.CreateNode(XmlNodeType.Element, "Proxy-User-Password", "");
                        objRootXMLElement.AppendChild(objXMLNode);
                    }
                    // The password is written as the element's text, and Load reads it back from
                    // the same element.
                    objXMLNode.InnerText = m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue;

                    objXMLNode = objRootXMLElement.SelectSingleNode("LeaseLine");
                    if (objXMLNode == null)
                    {
                        objXMLNode = objXMLDocLocal.CreateNode(XmlNodeType.Element, "LeaseLine", "");
                        objRootXMLElement.AppendChild(objXMLNode);
                    }
                    // Same 0/1 encoding as Proxy.
                    objXMLNode.InnerText = Convert.ToInt32(m_stLeaseLicenseValuesStructure.LeaseLine).ToString();
                    
                    objXMLNode = objRootXMLElement.SelectSingleNode("LL-AuthenticationServer");
                    if (objXMLNode == null)
                    {
                        objXMLNode = objXMLDocLocal.CreateNode(XmlNodeType.Element, "LL-AuthenticationServer", "");
                        objRootXMLElement.AppendChild(objXMLNode);
                    }
                    objXMLNode.InnerText = m_stLeaseLicenseValuesStructure.AuthenticationServer;

                    objXMLNode = objRootXMLElement.SelectSingleNode("LL-FeedServer1");
                    if (objXMLNode == null)
                    {
                        objXMLNode = objXMLDocLocal.CreateNode(XmlNodeType.Element, "LL-FeedServer1", "");
                        objRootXMLElement.AppendChild(objXMLNode);
                    }
                    objXMLNode.InnerText = m_stLeaseLicenseValuesStructure.FeedServer1;

                    objXMLNode = objRootXMLElement.SelectSingleNode("LL-FeedServer2");
                    if (objXMLNode == null)
                    {
                        objXMLNode = objXMLDocLocal.CreateNode(XmlNodeType.Element, "LL-FeedServer2", "");
                        objRootXMLElement.AppendChild(objXMLNode);
                    }
                    objXMLNode.InnerText = m_stLeaseLicenseValuesStructure.FeedServer2;

                    objXMLNode = objRootXMLElement.SelectSingleNode("LL-FeedServer3");
                    if (objXMLNode == null)
                    {
                        objXMLNode = objXMLDocLocal.CreateNode(XmlNodeType.Element, "LL-FeedServer3", "");
                        objRootXMLElement.AppendChild(objXMLNode);
                    }
                    objXMLNode.InnerText = m_stLeaseLicenseValuesStructure.FeedServer3;

                    objXMLNode = objRootXMLElement.SelectSingleNode("LL-TickerplantServer");
                    if (objXMLNode == null)
                    {
                        objXMLNode = objXMLDocLocal.CreateNode(XmlNodeType.Element, "LL-TickerplantServer", "");
                        objRootXMLElement.AppendChild(objXMLNode);
                    }
                    objXMLNode.InnerText = m_stLeaseLicenseValuesStructure.TickerplantServer;

                    objXMLNode = objRootXMLElement.SelectSingleNode("LL-ContentsServer");
                    if (objXMLNode == null)
                    {
                        objXMLNode = objXMLDocLocal.CreateNode(XmlNodeType.Element, "LL-ContentsServer", "");
                        objRootXMLElement.AppendChild(objXMLNode);
                    }
                    objXMLNode.InnerText = m_stLeaseLicenseValuesStructure.ContentsServer;

                    objXMLNode = objRootXMLElement.SelectSingleNode("LL-ChatSuiteServer");
                    if (objXMLNode == null)
                    {
                        objXMLNode = objXMLDocLocal.CreateNode(XmlNodeType.Element, "LL-ChatSuiteServer", "");
                        objRootXMLElement.AppendChild(objXMLNode);
                    }
                    objXMLNode.InnerText = m_stLeaseLicenseValuesStructure.ChatSuiteServer;
                    
                    // All local elements are saved in one call at the end, so an exception before
                    // this point leaves the old file content until the catch deletes it.
                    objXMLDocLocal.Save(m_strLocalClientConfigFilePath);
                }
            }
            catch
            {
                // Any exception from loading, editing or saving lands here, including a malformed
                // existing file that XmlDocument.Load cannot parse.
                CErrorLog.WriteLog("CMDITerminalApp", "WriteToXML()", "WriteToXML() Failed <WriteToXML> .", 3);
                if (objSender == m_BtnOk)
                {
                    // Deleting the file makes the rerun below start with no file, so the handler
                    // recreates it with an empty root and then a full set of elements.
                    File.Delete(m_strConfigFilePath);
                }
                else
                {
                    File.Delete(m_strLocalClientConfigFilePath);
                }
                // Set before the rerun so the rerun handler sees it and skips closing the form and
                // raising events; those are left to the outer handler call.
                m_bFileCorrupted = true;

                if (objSender == m_BtnOk)
                {
                    // Trace for a corrupt ClientConfiguration.xml: the load throws, the file is
                    // deleted, m_BtnOk_Click runs again, finds no file, writes an empty root and
                    // calls WriteToXML, which appends the seven elements and returns 0. The flag
                    // is then cleared and 0 is returned to the outer handler, which closes the
                    // form.
                    m_BtnOk_Click(null, null);
                    m_bFileCorrupted = false;
                }
                else if( objSender == m_BtnProxyOk)
                {
                    // The proxy handler is rerun with a null sender; on its checked path it calls
                    // WriteToXML(m_BtnProxyOk) itself.
                    m_BtnProxyOk_Click(null, null);
                    m_bFileCorrupted = false;
                }
                // Reached with the flag still set only for the Masters, Version and Lease Line
                // buttons or an unknown sender, which have no rerun.
                if (m_bFileCorrupted)
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Cancel saves nothing; m_eventActivateMenuBar is raised here and again by FormClosed.
        /// </summary>
        private void m_BtnCancel_Click(object sender, System.EventArgs e)
        {
            if (this.m_eventActivateMenuBar != null)
            {
                this.m_eventActivateMenuBar(true, e);
            }
            this.Close();
        }

        #endregion GENERAL TAB

        #region PROXY

        /// <summary>
        /// Event Raised When Any one of the control in the Proxy Tab is Checked or Unchecked
        /// </summary>
        /// 
        /// <param name="sender"></param>
        /// 
        /// <param name="e"></param>

        private void m_ChkUseproxy_CheckedChanged(object sender, EventArgs e)
        {
            // Becoming checked raises m_eventInitializeTerminalApp, including when Load sets
            // Checked from the stored proxy flag, not only on a user click.
            if (m_ChkUseProxy.Checked)
            {
                m_TxtBoxProxyPort.Enabled = true;
                m_TxtBoxProxyIP.Enabled = true;                
                m_TxtBoxUserName.Enabled = true;
                m_TxtBoxPassword.Enabled = true;
                if (m_eventInitializeTerminalApp != null)
                {
                    m_eventInitializeTerminalApp(this, e);
                }
            }
            else
            {
                // Unchecking only disables the boxes; their text stays and is still read by the OK
                // handler's unchecked branch.
                m_TxtBoxProxyPort.Enabled = false;
                m_TxtBoxProxyIP.Enabled = false;                
                m_TxtBoxUserName.Enabled = false;
                m_TxtBoxPassword.Enabled = false;
            }
        }

        /// <summary>
        /// Event Raised When the Ok button in the Proxy Tab is Clicked
        /// </summary>
        /// 
        /// <param name="sender"></param>
        /// 
        /// <param name="e"></param>
        private void m_BtnProxyOk_Click(object sender, EventArgs e)
        {
            // Read up front; the IP text is used as entered, while the port is re-parsed below.
            string strUserName = m_TxtBoxUserName.Text;
            string strPassword = m_TxtBoxPassword.Text;
            string strProxyIPAddress = m_TxtBoxProxyIP.Text;
            int i32ProxyPort = 0;            
            
            // The checked path requires IP and port, requires credentials to be both given or both
            // empty, and closes the form after a valid save. The unchecked path saves whatever is
            // in the boxes without validation.
            if (m_ChkUseProxy.Checked)
            {   
                if( m_TxtBoxProxyIP.Text == "" ||
                    m_TxtBoxProxyPort.Text == "" )
                {
                    if( m_TxtBoxProxyIP.Text == "" )
                    {
                        CTopMostMessageBox.Show( "The IP Address can not be Empty", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                        m_TxtBoxProxyIP.Focus();
                        return;
                    }
                    else if( m_TxtBoxProxyPort.Text == "" )
                    {
                        CTopMostMessageBox.Show( "The Port No: can not be Empty","Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        m_TxtBoxProxyPort.Focus();
                        return;
                    }
                }
                else if (m_TxtBoxProxyPort.Text != null)
                {
                    i32ProxyPort = Convert.ToInt32(m_TxtBoxProxyPort.Text); 
                }
                
                // The record is updated before the port and credential checks, so a check that
                // returns below still leaves these values in memory, and a later save from another
                // tab writes them.
                m_stProxyRegistryValuesStructure.Proxy = m_ChkUseProxy.Checked;
                // Enabling the proxy clears the lease-line flag, mirroring the lease-line handler
                // clearing Proxy.
                m_stLeaseLicenseValuesStructure.LeaseLine = false;
                m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue = m_TxtBoxUserName.Text;
                m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue = m_TxtBoxPassword.Text;

                if (i32ProxyPort.ToString() != "")
                {  
                    if(i32ProxyPort >= UInt16.MaxValue)
                    {
                        CTopMostMessageBox.Show("Port Number Must be Less Than 65535", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
                        return;
                    }
                    m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue = strProxyIPAddress + ':' + i32ProxyPort + ':' + 0;
                    m_stRegistryValuesStructure.UDPRemoteAddressRegistryValue = strProxyIPAddress + ':' + i32ProxyPort + ':' + 0;

                    // Credentials must be paired: user "a" with an empty password or an empty user
                    // with password "b" stops the save, while both empty saves with no
                    // credentials.
                    if ( strUserName != "" && strPassword == "" )
                    {
                        CTopMostMessageBox.Show("Please Enter Password", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
                        m_TxtBoxPassword.Focus();  
                        return;
                    }
                    else if (strUserName == "" && strPassword != "")
                    {
                        CTopMostMessageBox.Show("Please Enter User Name.","Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        m_TxtBoxUserName.Focus();
                        return;
                    }

                    // The return value is not checked; success is judged by m_bFileCorrupted,
                    // which the recovery path resets after rerunning this handler.
                    WriteToXML(m_BtnProxyOk);

                    if (m_bFileCorrupted == false)
                    {
                        if (this.m_eventActivateMenuBar != null)
                        {
                            this.m_eventActivateMenuBar(true , e);
                        }
                        
                        // As in the General handler, Close comes before the message, and
                        // m_eventInitializeTerminalApp is raised last.
                        this.Close();
                        CTopMostMessageBox.Show("Network - Settings Updated Successfully", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        if (m_eventInitializeTerminalApp != null)
                        {
                            m_eventInitializeTerminalApp(this, e);
                        }
                    }
                }
                else
                {
                    CTopMostMessageBox.Show("Please Enter Port Address","Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TxtBoxProxyPort.Focus();
                    return;
                }
            }
            else
            {
                // The port text is parsed only when it is non-empty, so a blank port leaves
                // i32ProxyPort at 0 without throwing.
                if (m_TxtBoxProxyPort.Text != null && m_TxtBoxProxyPort.Text != "")
                {
                    i32ProxyPort = Convert.ToInt32(m_TxtBoxProxyPort.Text); 
                }

                m_stProxyRegistryValuesStructure.Proxy = m_ChkUseProxy.Checked;
                m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue = m_TxtBoxUserName.Text;
                m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue = m_TxtBoxPassword.Text;   

                if( strProxyIPAddress != "" && m_TxtBoxProxyPort.Text != "" )
                {
                    m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue = strProxyIPAddress + ':' + i32ProxyPort + ':' + 0;
                    m_stRegistryValuesStructure.UDPRemoteAddressRegistryValue = strProxyIPAddress + ':' + i32ProxyPort + ':' + 0; 
                }
                else
                {
                    m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue = "";
                    m_stRegistryValuesStructure.UDPRemoteAddressRegistryValue = "";
                    m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue = "";
                    m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue = ""; 
                }

                // Passes sender through, so WriteToXML writes the local file only when it is one
                // of the four tab OK buttons; a null sender from the recovery rerun writes nothing
                // and returns 0.
                if (-1 == WriteToXML(sender))
                {
                    CErrorLog.WriteLog("CMDITerminalApp", "m_BtnProxyOk_Click()", "WriteToXML Failed .", 3);
                    return;
                }

                // On this path the initialise event is raised before Close, the reverse of the
                // checked path.
                if (m_eventInitializeTerminalApp != null)
                {
                    m_eventInitializeTerminalApp(this, e);
                }                
                this.Close();
            }
        }

        #endregion PROXY

        // Event Raised When the client configuration is Loaded
        private void CClientConfiguration_Load(object sender, EventArgs e)
        {
            m_bDownloadMastersLocal = CUIFunctions.DownloadMastersLocal;
            m_bDownloadVersionLocal = CUIFunctions.DownloadVersionLocal;
            m_bCheckDownloadMasters = CUIFunctions.DownloadMastersEnabled;
            // Setting Checked raises m_chkDownload_CheckedChanged, which writes the same value
            // back into m_bCheckDownloadMasters.
            m_chkDownload.Checked = m_bCheckDownloadMasters;

            string strFTPMasters = "";
            // FTPConfig is read as ';'-separated key=value parts. A missing key leaves an empty
            // string, whose split yields one empty part that matches nothing.
            NameValueCollection appSettings = ConfigurationSettings.AppSettings;
            if (appSettings["FTPConfig"] != null)
            {
                strFTPMasters = appSettings["FTPConfig"].ToString();
            }
            string[] strPath = strFTPMasters.Split(';');
            foreach (string str in strPath)
            {
                // Parts are matched by substring and the value is everything after the first '=';
                // e.g. "server=host1;folder=data" gives "host1" and "data".
                if (str.Contains("server"))
                    m_strFTPServerMasters = str.Substring(str.IndexOf('=') + 1);
                else if (str.Contains("folder"))
                    m_strFTPFolderMasters = str.Substring(str.IndexOf('=') + 1);
            }

            XmlDocument objXMLDocLocal = new XmlDocument();
            objXMLDocLocal.XmlResolver = null;
            // A missing local file is only logged; the records and local FTP fields keep their
            // initial values.
            if (!(System.IO.File.Exists(m_strLocalClientConfigFilePath)))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CLIENT_CONFIGURATION, "CClientConfiguration_Load()", "Local Client Config file does not exist.", 3);
            }
            else
            {
                using (FileStream objStream = new FileStream(m_strLocalClientConfigFilePath, FileMode.Open, FileAccess.Read))
                {
                    objXMLDocLocal.Load(objStream);
                }
                XmlElement objRootXMLElement = objXMLDocLocal.DocumentElement;

                // Each attribute is read only when the node's markup contains its name, so a node
                // without server or folder leaves that field as it was.
                XmlNode objXMLNode = objRootXMLElement.SelectSingleNode("MastersLocalSettings");
                if (objXMLNode != null)
                {
                    if (objXMLNode.OuterXml.Contains("server"))
                        m_strFTPServerMastersLocal = objXMLNode.Attributes["server"].Value;
                    if (objXMLNode.OuterXml.Contains("folder"))
                        m_strFTPFolderMastersLocal = objXMLNode.Attributes["folder"].Value;
                }
                objXMLNode = objRootXMLElement.SelectSingleNode("VersionLocalSettings");
                if (objXMLNode != null)
                {
                    if (objXMLNode.OuterXml.Contains("server"))
                        m_strFTPServerVersionLocal = objXMLNode.Attributes["server"].Value;
                    if (objXMLNode.OuterXml.Contains("folder"))
                        m_strFTPFolderVersionLocal = objXMLNode.Attributes["folder"].Value;
                }

                // Proxy defaults to true when the element is missing or empty; a stored "0" or "1"
                // is turned back into a bool.
                bool bProxy = true;

                objXMLNode = objRootXMLElement.SelectSingleNode("Proxy");
                if (objXMLNode != null && objXMLNode.InnerXml != "")
                {                    
                    bProxy = Convert.ToBoolean(Convert.ToInt32(objXMLNode.InnerXml)); 
                }
                m_stProxyRegistryValuesStructure.Proxy = bProxy;

                objXMLNode = objRootXMLElement.SelectSingleNode("Proxy-Remote-Addr");
                if (objXMLNode != null)
                {
                    m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue = objXMLNode.InnerXml;
                }

                objXMLNode = objRootXMLElement.SelectSingleNode("Proxy-User-ID");
                if (objXMLNode != null)
                {
                    m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue = objXMLNode.InnerXml;
                }

                objXMLNode = objRootXMLElement.SelectSingleNode("Proxy-User-Password");
                if (objXMLNode != null)
                {
                    m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue = objXMLNode.InnerXml;
                }

                objXMLNode = objRootXMLElement.SelectSingleNode("LeaseLine");
                if (objXMLNode != null)
                {
                    // LeaseLine has no default for a missing element; the record keeps its initial
                    // value.
                    m_stLeaseLicenseValuesStructure.LeaseLine = Convert.ToBoolean(Convert.ToInt32(objXMLNode.InnerXml)); ;
                }

                objXMLNode = objRootXMLElement.SelectSingleNode("LL-AuthenticationServer");
                if (objXMLNode != null)
                {
                    m_stLeaseLicenseValuesStructure.AuthenticationServer = objXMLNode.InnerXml;
                }

                objXMLNode = objRootXMLElement.SelectSingleNode("LL-FeedServer1");
                if (objXMLNode != null)
                {
                    m_stLeaseLicenseValuesStructure.FeedServer1 = objXMLNode.InnerXml;
                }

                objXMLNode = objRootXMLElement.SelectSingleNode("LL-FeedServer2");
                if (objXMLNode != null)
                {
                    m_stLeaseLicenseValuesStructure.FeedServer2 = objXMLNode.InnerXml;
                }

                objXMLNode = objRootXMLElement.SelectSingleNode("LL-FeedServer3");
                if (objXMLNode != null)
                {
                    m_stLeaseLicenseValuesStructure.FeedServer3 = objXMLNode.InnerXml;
                }

                objXMLNode = objRootXMLElement.SelectSingleNode("LL-TickerplantServer");
                if (objXMLNode != null)
                {
                    m_stLeaseLicenseValuesStructure.TickerplantServer = objXMLNode.InnerXml;
                }

                objXMLNode = objRootXMLElement.SelectSingleNode("LL-ContentsServer");
                if (objXMLNode != null)
                {
                    m_stLeaseLicenseValuesStructure.ContentsServer = objXMLNode.InnerXml;
                }

                objXMLNode = objRootXMLElement.SelectSingleNode("LL-ChatSuiteServer");
                if (objXMLNode != null)
                {
                    m_stLeaseLicenseValuesStructure.ChatSuiteServer = objXMLNode.InnerXml;
                }
            }

            // With no General file, all seven fields are cleared, so the IP and port boxes below
            // stay blank.
            if ( System.IO.File.Exists( m_strConfigFilePath ) == false )
            {
                m_stRegistryValuesStructure.LBSRegistryValue = "";
                m_stRegistryValuesStructure.LocalAddressRegistryValue = "";
                m_stRegistryValuesStructure.MulticastGroupAddressRegistryValue = "";
                m_stRegistryValuesStructure.RemoteAddressRegistryValue = "";
                m_stRegistryValuesStructure.UDPLocalAddressRegistryValue = "";
                m_stRegistryValuesStructure.UDPLocalAddrRegistryValue = "";
                m_stRegistryValuesStructure.UDPRemoteAddressRegistryValue = "";
            }
            else
            {
                DataSet dsConfigSettings = new DataSet();
                try
                {
                    // Through a stream, as the file was written: ReadXml(string) would take the path as a URL.
                    using (FileStream objStream = new FileStream(m_strConfigFilePath, FileMode.Open, FileAccess.Read))
                    {
                        // ReadXml infers a Configuration table from the root's simple child
                        // elements, giving one row for the file; an empty root yields no tables,
                        // and the fields keep their values.
                        dsConfigSettings.ReadXml(objStream);
                    }
                    if (dsConfigSettings.Tables.Count != 0 && dsConfigSettings.Tables[0].Rows.Count != 0)
                    {
                        // A missing column throws here, and the catch then deletes the file so the
                        // next General save rebuilds it from scratch.
                        m_stRegistryValuesStructure.LBSRegistryValue = dsConfigSettings.Tables[0].Rows[0]["LBS"].ToString();
                        m_stRegistryValuesStructure.LocalAddressRegistryValue = dsConfigSettings.Tables[0].Rows[0]["Local-Addr"].ToString();
                        m_stRegistryValuesStructure.MulticastGroupAddressRegistryValue = dsConfigSettings.Tables[0].Rows[0]["Multicast-Group-Addr"].ToString();
                        m_stRegistryValuesStructure.RemoteAddressRegistryValue = dsConfigSettings.Tables[0].Rows[0]["Remote-Addr"].ToString();
                        m_stRegistryValuesStructure.UDPLocalAddressRegistryValue = dsConfigSettings.Tables[0].Rows[0]["UDP-Local-Addr"].ToString();
                        m_stRegistryValuesStructure.UDPRemoteAddressRegistryValue = dsConfigSettings.Tables[0].Rows[0]["UDP-Remote-Addr"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_CLIENT_CONFIGURATION, "CClientConfiguration_Load()()", ex.Message, 3);
                    File.Delete(m_strConfigFilePath);
                }
            }

            // The radio buttons handle Click, not CheckedChanged, and setting Checked does not
            // raise Click, hence the explicit SetMasters* call.
            if (!m_bDownloadMastersLocal)
            {
                m_RdBtnDefaultMasters.Checked = true;
                SetMastersToDefault();
            }
            else
            {
                m_RdBtnLocalMasters.Checked = true;
                SetMastersToLocal();
            }

            XmlDocument objXMLDocFTP = new XmlDocument();
            objXMLDocFTP.XmlResolver = null;
            string strFTPServer = "";
            // Holds the default version FTP location as the text of FTPConnection elements inside
            // Config elements.
            string strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\VersionConfig.Xml";

            // A missing file is logged here and again by the catch below, since ReadAllText then
            // throws; strFTPServer stays empty and the default version fields keep their empty
            // values.
            if (!System.IO.File.Exists(strFilePath))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CLIENT_CONFIGURATION, "CClientConfiguration_Load()", "Version Config file does not exist.", 3);
            }
            try
            {
                objXMLDocFTP.LoadXml(File.ReadAllText(strFilePath));
                // Every Config element is scanned, and the last FTPConnection child found wins.
                XmlNodeList objXMLNodeList = objXMLDocFTP.GetElementsByTagName("Config");

                foreach (XmlNode node in objXMLNodeList)
                {
                    for (int i32Count = 0; i32Count < node.ChildNodes.Count; i32Count++)
                    {
                        if (node.ChildNodes[i32Count].Name == "FTPConnection")
                            strFTPServer = node.ChildNodes[i32Count].InnerText;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CLIENT_CONFIGURATION, " CClientConfiguration_Load()", exp.Message, 3);
            }

            // Same key matching as for FTPConfig, but the value is taken after the last '=', so
            // "folder=a=b" gives "b" here and "a=b" in the masters parse.
            string[] strFTPPath = strFTPServer.Split(';');

            foreach (string str in strFTPPath)
            {
                if (str.Contains("server"))
                    m_strFTPServerVersion = str.Substring(str.LastIndexOf('=') + 1);
                else if (str.Contains("folder"))
                    m_strFTPFolderVersion = str.Substring(str.LastIndexOf('=') + 1);
            }

            // Filled directly here, then overwritten by SetVersionTo* below with either the
            // default or the local values.
            m_txtBoxIPAddressVersion.Text = m_strFTPServerVersion;
            m_txtBoxPathVersion.Text = m_strFTPFolderVersion;
            
            // Version download is always on: the box is forced checked and then disabled, so the
            // user cannot clear it.
            m_bCheckVersionDownload = true;
            m_chkVersion.Checked = m_bCheckVersionDownload;
            m_chkVersion.Enabled = false;
            // Same pattern as the masters choice: the radio button is set, then the matching
            // SetVersionTo* call is made explicitly.
            if (m_bDownloadVersionLocal)
            {
                m_RdBtnLocalVersion.Checked = true;
                SetVersionToLocal();
            }
            else
            {
                m_RdBtnDefaultVersion.Checked = true;
                SetVersionToDefault();
            }

            // The lease-line boxes are filled before the checkbox is set, so they already hold the
            // stored servers when its handler enables them.
            m_TxtBoxAuthentication.Text = m_stLeaseLicenseValuesStructure.AuthenticationServer;
            m_TxtBoxFDSrvr1.Text = m_stLeaseLicenseValuesStructure.FeedServer1;
            m_TxtBoxFDSrvr2.Text = m_stLeaseLicenseValuesStructure.FeedServer2;
            m_TxtBoxFDSrvr3.Text = m_stLeaseLicenseValuesStructure.FeedServer3;
            m_TxtBoxContents.Text = m_stLeaseLicenseValuesStructure.ContentsServer;
            m_TxtBoxTPServer.Text = m_stLeaseLicenseValuesStructure.TickerplantServer;
            m_TxtBoxChartSuite.Text = m_stLeaseLicenseValuesStructure.ChatSuiteServer;
            // Setting Checked to true raises m_ChkBoxLeaseLic_CheckedChanged, which enables the
            // lease boxes and raises m_eventInitializeTerminalApp during Load.
            m_ChkLeaseLic.Checked = Convert.ToBoolean(m_stLeaseLicenseValuesStructure.LeaseLine);

            string strValue = m_stRegistryValuesStructure.LBSRegistryValue;
            string strProxyAddress = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue;
            string strProxyUserIDValue = m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue;
            string strPasswordValue = m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue; 
            bool i32CheckUseProxy = Convert.ToBoolean(m_stProxyRegistryValuesStructure.Proxy);
            // An empty LBS leaves the IP and port boxes blank, and Load continues to the proxy
            // fields.
            if (strValue == "" || strValue == null)
            {
                // No server address stored; proxy settings are still shown below.
            }
            else
            {
                string[] strValues = strValue.Split(':');
                m_TxtBoxServerIP.Text = strValues[0];
                m_TxtBoxPort.Text = strValues[1];                                
            }

            // The proxy boxes and checkbox are filled only when an address is stored; with none
            // the method ends here, and the box stays unchecked even if Proxy is 1.
            if (strProxyAddress == "" || strProxyAddress == null)
            {
                return;
            }
            else
            {
                string[] strValue1 = strProxyAddress.Split(':');
                m_TxtBoxProxyIP.Text = strValue1[0];
                m_TxtBoxProxyPort.Text = strValue1[1];
                m_TxtBoxUserName.Text = strProxyUserIDValue;
                m_TxtBoxPassword.Text = strPasswordValue;
                // Set last so that, when true, its handler enables the boxes that were just
                // filled.
                m_ChkUseProxy.Checked = i32CheckUseProxy;
            } 
        }

        /// <summary>
        /// Cancel for the Proxy tab; edits already copied into the record by an earlier OK attempt
        /// that failed validation stay in memory.
        /// </summary>
        private void m_BtnProxyCancel_Click(object sender, EventArgs e)
        {
            if (this.m_eventActivateMenuBar != null)
            {
                this.m_eventActivateMenuBar(true , e);
            }
            this.Close();
        }
        
        /// <summary>
        /// Runs on every close, including after the OK paths, so m_eventActivateMenuBar fires here
        /// even where a handler did not raise it directly.
        /// </summary>
        private void CClientConfiguration_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.m_eventActivateMenuBar != null)
            {
                this.m_eventActivateMenuBar(true , e);
            }
        }

        /// <summary>
        /// KeyValue 13 is Enter, which submits the General tab as if OK had been clicked;
        /// m_BtnOk_Click does not use the sender it receives.
        /// </summary>
        private void m_TxtBoxServerIP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (char)13)
            {
                m_BtnOk_Click(sender, e);
            }
        }

        /// <summary>
        /// Rejects any key whose char code equals one of the five CUIConstants values; e.Handled =
        /// true stops the TextBox from inserting it, and every other key is allowed.
        /// </summary>
        private void m_TxtBoxServerIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            int i32KeyCode = e.KeyChar;
            if (i32KeyCode == CUIConstants.VAL_ASCII_OPEN_ARROW ||
                i32KeyCode == CUIConstants.VAL_ASCII_CLOSE_ARROW ||
                i32KeyCode == CUIConstants.VAL_ASCII_Ampersand ||
                i32KeyCode == CUIConstants.VAL_ASCII_Space ||
                i32KeyCode == CUIConstants.VAL_ASCII_COLON)
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }

        private void m_TxtBoxPort_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (char)13)
            {
                m_BtnOk_Click(sender, e);
            }
        }

        /// <summary>
        /// Enter in the proxy boxes runs the proxy OK handler, whose checked path calls
        /// WriteToXML(m_BtnProxyOk) itself; these boxes are disabled unless the proxy box is
        /// checked.
        /// </summary>
        private void m_TxtBoxProxyIP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (char)13)
            {
                m_BtnProxyOk_Click(sender, e);
            }
        }

        private void m_TxtBoxProxyPort_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (char)13)
            {
                m_BtnProxyOk_Click(sender, e);
            }
        }

        //return IP Address with each part in plain numeric form
        private string FragmentIPAddress(string f_strIPAddress)
        {
            String str = "";
            String str1 = "";
            str = f_strIPAddress;

            // Empty input, or input that does not split into four parts, returns an empty string.
            if(str != "")
            {
                string[] strarrayIPAdress = f_strIPAddress.Split('.');
                if (strarrayIPAdress.Length == 4)
                {
                    for (int i = 0; i < strarrayIPAdress.Length; i++)
                    {
                        if (strarrayIPAdress[i] != "")
                        {
                            Int64 i32Index = Convert.ToInt64(strarrayIPAdress[i]);
                            // A part above CUIConstants.IP_MAX_VALUE makes the whole result that
                            // limit on its own, not a dotted address.
                            if (i32Index > CUIConstants.IP_MAX_VALUE)
                            {
                                return CUIConstants.IP_MAX_VALUE.ToString();
                            }
                            else
                            {
                                // A dot follows each of the first three parts only, so no trailing
                                // dot is added.
                                if (i < 3)
                                {
                                    str1 += Convert.ToString(i32Index);
                                    str1 += ".";
                                }
                                else
                                    str1 += Convert.ToString(i32Index);
                            }
                        }
                        else
                        {
                            // An empty part returns the input unchanged, so "10..0.1" comes back
                            // as given.
                            return f_strIPAddress;
                        }
                    }
                    return str1;
                }
            }
            return str1;
        }

        /// <summary>
        /// The designer sets KeyPreview, so Escape reaches this handler even when a text box has
        /// focus; it closes like Cancel.
        /// </summary>
        private void CFrmClientConfiguration_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (this.m_eventActivateMenuBar != null)
                {
                    this.m_eventActivateMenuBar(true, e);
                }
                this.Close();
            }
        }

        #region DOWNLOAD

        /// <summary>
        /// Keeps m_bCheckDownloadMasters in step with the box; the value reaches disk only on the
        /// next local save.
        /// </summary>
        private void m_chkDownload_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkDownload.Checked)
            {
                m_bCheckDownloadMasters = true;
            }
            else
            {
                m_bCheckDownloadMasters = false;
            }
        }

        private void m_btnOkSettings_Click(object sender, EventArgs e)
        {
            // Default mode copies the boxes into the default fields, which stay in memory only;
            // Local mode requires both boxes before they become the local server and folder that
            // WriteToXML saves.
            if (!m_bDownloadMastersLocal)
            {
                m_strFTPServerMasters = m_txtBoxIPAdressDownload.Text;
                m_strFTPFolderMasters = m_txtBoxPathDownload.Text;
            }
            else
            {
                if (m_txtBoxIPAdressDownload.Text == "")
                {
                    CTopMostMessageBox.Show("The IP Address can not be Empty", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_txtBoxIPAdressDownload.Focus();
                    return;
                }
                if (m_txtBoxPathDownload.Text == "")
                {
                    CTopMostMessageBox.Show("The Folder Path can not be Empty", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_txtBoxPathDownload.Focus();
                    return;
                }
                m_strFTPServerMastersLocal = m_txtBoxIPAdressDownload.Text;
                m_strFTPFolderMastersLocal = m_txtBoxPathDownload.Text;

            }

            // Writes the choices to the CUIFunctions properties that Load reads them from, so the
            // next opening of the dialog shows them even before any file is read.
            CUIFunctions.DownloadMastersEnabled = m_bCheckDownloadMasters;
            CUIFunctions.DownloadMastersLocal = m_bDownloadMastersLocal;
            // Creates an empty ClientConfiguration.xml when none exists, although this save writes
            // only LocalClientConfig.xml; a later General save on that empty root takes
            // WriteToXML's append branch.
            if (System.IO.File.Exists(m_strConfigFilePath) == false)
            {
                try
                {
                    XmlWriter objXMLWriter = new XmlTextWriter(m_strConfigFilePath, null);
                    objXMLWriter.WriteStartElement("Configuration");
                    objXMLWriter.WriteEndElement();
                    objXMLWriter.Close();
                }
                catch
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_CLIENT_CONFIGURATION, "m_btnOkSettings_Click()", "m_btnOkSettings_Click Failed.", 3);
                    return;
                }
            }
            // For this button WriteToXML's recovery reruns no handler, so a failure returns -1
            // with the local file deleted and the form left open.
            if (-1 == WriteToXML(m_btnOkSettings))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CLIENT_CONFIGURATION, "m_btnOkSettings_Click()", "WriteToXML() Failed.", 3);
                return;
            }
            // No initialise event is raised for this tab; m_eventActivateMenuBar comes only from
            // FormClosed.
            this.Close();
            CTopMostMessageBox.Show("Network - Settings Updated Successfully", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void m_btnCancelSettings_Click(object sender, EventArgs e)
        {
            if (this.m_eventActivateMenuBar != null)
            {
                this.m_eventActivateMenuBar(true, e);
            }
            this.Close();
        }

        #endregion DOWNLOAD

        #region DOWNLOAD_VERSION

        private void m_chkVersion_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The radio handlers only switch the mode and the box contents; nothing is saved until the
        /// tab's OK is pressed.
        /// </summary>
        private void m_RdBtnDefaultMasters_Click(object sender, EventArgs e)
        {
            SetMastersToDefault();
        }

        private void m_RdBtnLocalMasters_Click(object sender, EventArgs e)
        {

            SetMastersToLocal();
        }

        private void m_RdBtnDefaultVersion_Click(object sender, EventArgs e)
        {
            SetVersionToDefault();
        }

        private void m_RdBtnLocalVersion_Click(object sender, EventArgs e)
        {

            SetVersionToLocal();
        }

        private void m_btnOkVersionSettings_Click(object sender, EventArgs e)
        {
            // Same rules as the Masters save; only CUIFunctions.DownloadVersionLocal is updated
            // here, not the masters flags.
            if (!m_bDownloadVersionLocal)
            {
                m_strFTPServerVersion = m_txtBoxIPAddressVersion.Text;
                m_strFTPFolderVersion = m_txtBoxPathVersion.Text;
            }
            else
            {
                if (m_txtBoxIPAddressVersion.Text == "")
                {
                    CTopMostMessageBox.Show("The IP Address can not be Empty", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_txtBoxIPAddressVersion.Focus();
                    return;
                }
                if (m_txtBoxPathVersion.Text == "")
                {
                    CTopMostMessageBox.Show("The Folder Path can not be Empty", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_txtBoxPathVersion.Focus();
                    return;
                }
                m_strFTPServerVersionLocal = m_txtBoxIPAddressVersion.Text;
                m_strFTPFolderVersionLocal = m_txtBoxPathVersion.Text;
            }
            CUIFunctions.DownloadVersionLocal = m_bDownloadVersionLocal;
            if (System.IO.File.Exists(m_strConfigFilePath) == false)
            {
                try
                {
                    XmlWriter objXMLWriter = new XmlTextWriter(m_strConfigFilePath, null);
                    objXMLWriter.WriteStartElement("Configuration");
                    objXMLWriter.WriteEndElement();
                    objXMLWriter.Close();
                }
                catch
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_CLIENT_CONFIGURATION, "m_btnOkVersionSettings_Click()", "m_btnOkVersionSettings_Click Failed.", 3);
                    return;
                }
            }
            // As with the Masters tab, -1 means the local file was deleted and not rebuilt.
            if (-1 == WriteToXML(m_btnOkVersionSettings))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CLIENT_CONFIGURATION, "m_btnOkSettings_Click()", "WriteToXML() Failed.", 3);
                return;
            }
            // Closes without raising m_eventInitializeTerminalApp; activation comes from
            // FormClosed.
            this.Close();

            CTopMostMessageBox.Show("Network - Settings Updated Successfully", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void m_btnCancelVersionSettings_Click(object sender, EventArgs e)
        {
            if (this.m_eventActivateMenuBar != null)
            {
                this.m_eventActivateMenuBar(true, e);
            }
            this.Close();
        }

        /// <summary>
        /// Switching mode sets the flag immediately and replaces the box contents with the stored
        /// fields, so anything typed but not yet saved is lost on a switch; Default also disables
        /// the boxes.
        /// </summary>
        private void SetMastersToDefault()
        {
            m_bDownloadMastersLocal = false;
            m_txtBoxIPAdressDownload.Enabled = false;
            m_txtBoxPathDownload.Enabled = false;
            m_txtBoxIPAdressDownload.Text = m_strFTPServerMasters;
            m_txtBoxPathDownload.Text = m_strFTPFolderMasters;
        }

        /// <summary>
        /// Enables the boxes and shows the stored local server and folder, which are empty until a
        /// local masters save or a stored MastersLocalSettings node.
        /// </summary>
        private void SetMastersToLocal()
        {
            m_bDownloadMastersLocal = true;
            m_txtBoxIPAdressDownload.Enabled = true;
            m_txtBoxPathDownload.Enabled = true;
            m_txtBoxIPAdressDownload.Text = m_strFTPServerMastersLocal;
            m_txtBoxPathDownload.Text = m_strFTPFolderMastersLocal;
        }

        /// <summary>
        /// Mirrors SetMastersToDefault for the Version tab.
        /// </summary>
        private void SetVersionToDefault()
        {
            m_bDownloadVersionLocal = false;
            m_txtBoxIPAddressVersion.Enabled = false;
            m_txtBoxPathVersion.Enabled = false;
            m_txtBoxIPAddressVersion.Text = m_strFTPServerVersion;
            m_txtBoxPathVersion.Text = m_strFTPFolderVersion;
        }

        /// <summary>
        /// Mirrors SetMastersToLocal for the Version tab.
        /// </summary>
        private void SetVersionToLocal()
        {
            m_bDownloadVersionLocal = true;
            m_txtBoxIPAddressVersion.Enabled = true;
            m_txtBoxPathVersion.Enabled = true;
            m_txtBoxIPAddressVersion.Text = m_strFTPServerVersionLocal;
            m_txtBoxPathVersion.Text = m_strFTPFolderVersionLocal;
        }

        /// <summary>
        /// Same key filter as the server IP box, applied to the proxy address.
        /// </summary>
        private void m_TxtBoxProxyIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            int i32KeyCode = e.KeyChar;
            if (i32KeyCode == CUIConstants.VAL_ASCII_OPEN_ARROW ||
                i32KeyCode == CUIConstants.VAL_ASCII_CLOSE_ARROW ||
                i32KeyCode == CUIConstants.VAL_ASCII_Ampersand ||
                i32KeyCode == CUIConstants.VAL_ASCII_Space ||
                i32KeyCode == CUIConstants.VAL_ASCII_COLON)
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }

        #endregion DOWNLOAD_VERSION

        #region LEASE_LINE

        /// <summary>
        /// Function to Write the Lease Line Settings into the Local Config. File
        /// </summary>
        /// 
        /// <param name="sender"></param>
        /// 
        /// <param name="e"></param>
        private void m_BtnOKLeaseLic_Click(object sender, System.EventArgs e)
        {
            // WriteToXML catches its own errors, so this catch sees failures elsewhere in the
            // handler, such as those thrown by event subscribers.
            try
            {
                if (m_ChkLeaseLic.Checked == true)
                {
                    // When checked, all seven boxes are required and the first empty one in this
                    // order is reported; e.g. with only Feed 2 and Chat empty, the Feed Server 2
                    // message is shown and focus goes to that box.
                    if (m_TxtBoxAuthentication.Text == "" || m_TxtBoxFDSrvr1.Text == "" || m_TxtBoxFDSrvr2.Text == "" || m_TxtBoxFDSrvr3.Text == "" || m_TxtBoxContents.Text == "" || m_TxtBoxTPServer.Text == "" || m_TxtBoxChartSuite.Text == "")
                    {
                        if (m_TxtBoxAuthentication.Text == "")
                        {
                            CTopMostMessageBox.Show("The Authentication IP Address can not be Empty", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            m_TxtBoxAuthentication.Focus();
                            return;
                        }
                        if (m_TxtBoxFDSrvr1.Text == "")
                        {
                            CTopMostMessageBox.Show("The Feed Server 1 IP Address can not be Empty", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            m_TxtBoxFDSrvr1.Focus();
                            return;
                        }
                        if (m_TxtBoxFDSrvr2.Text == "")
                        {
                            CTopMostMessageBox.Show("The Feed Server 2 IP Address can not be Empty", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            m_TxtBoxFDSrvr2.Focus();
                            return;
                        }
                        if (m_TxtBoxFDSrvr3.Text == "")
                        {
                            CTopMostMessageBox.Show("The Feed Server 3 IP Address can not be Empty", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            m_TxtBoxFDSrvr3.Focus();
                            return;
                        }
                        if (m_TxtBoxContents.Text == "")
                        {
                            CTopMostMessageBox.Show("The Contents Server IP Address can not be Empty", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            m_TxtBoxContents.Focus();
                            return;
                        }
                        if (m_TxtBoxTPServer.Text == "")
                        {
                            CTopMostMessageBox.Show("The TickerPlant Server IP Address can not be Empty", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            m_TxtBoxTPServer.Focus();
                            return;
                        }
                        if (m_TxtBoxChartSuite.Text == "")
                        {
                            CTopMostMessageBox.Show("The Chart Suite Server IP Address can not be Empty", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            m_TxtBoxChartSuite.Focus();
                            return;
                        }
                    }
                    // Enabling lease line clears the proxy flag, mirroring the proxy handler
                    // clearing LeaseLine.
                    m_stLeaseLicenseValuesStructure.LeaseLine = m_ChkLeaseLic.Checked;
                    m_stProxyRegistryValuesStructure.Proxy = false;
                    
                    m_stLeaseLicenseValuesStructure.AuthenticationServer = m_TxtBoxAuthentication.Text;
                    m_stLeaseLicenseValuesStructure.FeedServer1 = m_TxtBoxFDSrvr1.Text;
                    m_stLeaseLicenseValuesStructure.FeedServer2 = m_TxtBoxFDSrvr2.Text;
                    m_stLeaseLicenseValuesStructure.FeedServer3 = m_TxtBoxFDSrvr3.Text;
                    m_stLeaseLicenseValuesStructure.TickerplantServer = m_TxtBoxTPServer.Text;
                    m_stLeaseLicenseValuesStructure.ContentsServer = m_TxtBoxContents.Text;
                    m_stLeaseLicenseValuesStructure.ChatSuiteServer = m_TxtBoxChartSuite.Text;
                    // The sender is m_BtnOKLeaseLic when clicked, which selects WriteToXML's
                    // local-file branch.
                    if (-1 == WriteToXML(sender))
                    {
                        CErrorLog.WriteLog("CMDITerminalApp", "m_BtnProxyOk_Click()", "WriteToXML Failed .", 3);
                        return;
                    }

                    if (m_eventInitializeTerminalApp != null)
                    {
                        m_eventInitializeTerminalApp(this, e);
                    }
                    this.Close();
                    CTopMostMessageBox.Show("Network - Settings Updated Successfully", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // The unchecked path saves the box values without validation and leaves the
                    // proxy flag as it was.
                    m_stLeaseLicenseValuesStructure.LeaseLine = m_ChkLeaseLic.Checked;
                    m_stLeaseLicenseValuesStructure.AuthenticationServer = m_TxtBoxAuthentication.Text;
                    m_stLeaseLicenseValuesStructure.FeedServer1 = m_TxtBoxFDSrvr1.Text;
                    m_stLeaseLicenseValuesStructure.FeedServer2 = m_TxtBoxFDSrvr2.Text;
                    m_stLeaseLicenseValuesStructure.FeedServer3 = m_TxtBoxFDSrvr3.Text;
                    m_stLeaseLicenseValuesStructure.TickerplantServer = m_TxtBoxTPServer.Text;
                    m_stLeaseLicenseValuesStructure.ContentsServer = m_TxtBoxContents.Text;
                    m_stLeaseLicenseValuesStructure.ChatSuiteServer = m_TxtBoxChartSuite.Text;

                    if (-1 == WriteToXML(sender))
                    {
                        CErrorLog.WriteLog("CMDITerminalApp", "m_BtnProxyOk_Click()", "WriteToXML Failed .", 3);
                        return;
                    }

                    if (m_eventInitializeTerminalApp != null)
                    {
                        m_eventInitializeTerminalApp(this, e);
                    }
                    this.Close();
                    CTopMostMessageBox.Show("Network - Settings Updated Successfully", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                

            }
            catch (Exception ex)
            {
                // Logs and tells the user; the form stays open, so the settings can be retried.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CLIENT_CONFIGURATION, "m_BtnOKLeaseLic_Click()", ex.Message, 3);
                CTopMostMessageBox.Show("Network - Settings could not be Updated", "Network - Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Cancel for the Lease Line tab, with the same double activation as the other cancels.
        /// </summary>
        private void m_BtnCancleLeaseLic_Click(object sender, System.EventArgs e)
        {
            if (this.m_eventActivateMenuBar != null)
            {
                this.m_eventActivateMenuBar(true , e);
            }
            this.Close();
        }

        /// <summary>
        /// Event Raised When the control in the Lease Line Tab is Checked or Unchecked
        /// </summary>
        /// 
        /// <param name="sender"></param>
        /// 
        /// <param name="e"></param>
        private void m_ChkBoxLeaseLic_CheckedChanged(object sender, System.EventArgs e)
        {
            // Becoming checked enables all seven boxes and raises m_eventInitializeTerminalApp,
            // including when Load sets Checked from the stored flag.
            if (m_ChkLeaseLic.Checked)
            {
                m_TxtBoxAuthentication.Enabled = true;
                m_TxtBoxFDSrvr1.Enabled = true;
                m_TxtBoxFDSrvr2.Enabled = true;
                m_TxtBoxFDSrvr3.Enabled = true;
                m_TxtBoxContents.Enabled = true;
                m_TxtBoxTPServer.Enabled = true;
                m_TxtBoxChartSuite.Enabled = true;

                if (m_eventInitializeTerminalApp != null)
                {
                    m_eventInitializeTerminalApp(this, e);
                }
            }
            else
            {
                m_TxtBoxAuthentication.Enabled = false;
                m_TxtBoxFDSrvr1.Enabled = false;
                m_TxtBoxFDSrvr2.Enabled = false;
                m_TxtBoxFDSrvr3.Enabled = false;
                m_TxtBoxContents.Enabled = false;
                m_TxtBoxTPServer.Enabled = false;
                m_TxtBoxChartSuite.Enabled = false;
            }
        }

        #endregion LEASE_LINE

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the tooltip component and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl m_TabCtrlClientConfig;
        private System.Windows.Forms.TabPage m_TabCtrlGeneral;
        private System.Windows.Forms.GroupBox m_GroupBoxServer;
        private System.Windows.Forms.Label m_LabelPort;
        private System.Windows.Forms.Label m_LabelIPAddress;
        private System.Windows.Forms.TabPage m_TabCtrlProxy;
        private System.Windows.Forms.GroupBox m_GroupBoxProxy;
        private System.Windows.Forms.Label m_LabelPort_Proxy;
        private System.Windows.Forms.Label m_LabelAddress;
        private FennoRel.CTickerPlantButton m_BtnCancel;
        /// <summary>
        /// Its identity is what selects ClientConfiguration.xml in WriteToXML and in its recovery
        /// branch.
        /// </summary>
        private FennoRel.CTickerPlantButton m_BtnOk;
        private FennoRel.CTickerPlantCheckBox m_ChkUseProxy;
        private System.Windows.Forms.Label m_LabelEg;
        private System.Windows.Forms.GroupBox m_GroupBoxAuthentication;
        private FennoRel.CLorvaDexTextBoxProxyUserName m_TxtBoxUserName;
        private System.Windows.Forms.Label m_LabelPassword;
        private System.Windows.Forms.Label m_LabelUsername;
        /// <summary>
        /// Its MaxLength of 4 limits typed ports to four digits.
        /// </summary>
        private FennoRel.CLorvaDexTextBoxNumeric m_TxtBoxPort;
        private FennoRel.CLorvaDexTextBoxNumeric m_TxtBoxProxyPort;
        private FennoRel.CTickerPlantButton m_BtnProxyCancel;
        /// <summary>
        /// Compared by identity in WriteToXML to choose the local file and the proxy rerun on
        /// failure.
        /// </summary>
        private FennoRel.CTickerPlantButton m_BtnProxyOk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip m_ClientConfigurationtoolTip;
        private System.Windows.Forms.TextBox m_TxtBoxServerIP;
        private System.Windows.Forms.TextBox m_TxtBoxProxyIP;
        private System.Windows.Forms.TabPage m_TabAdvancedSetting;
        private System.Windows.Forms.GroupBox m_grpBoxDownload;
        private FennoRel.CTickerPlantTextBoxIPAddr m_txtBoxIPAdressDownload;
        private System.Windows.Forms.Label m_lblIPAddressDownload;
        /// <summary>
        /// Wired to m_chkDownload_CheckedChanged, which mirrors its state into
        /// m_bCheckDownloadMasters.
        /// </summary>
        private System.Windows.Forms.CheckBox m_chkDownload;
        private System.Windows.Forms.Label m_lblPathDownload;
        private FennoRel.CTickerPlantButton m_btnCancelSettings;
        private FennoRel.CTickerPlantButton m_btnOkSettings;
        private System.Windows.Forms.TabPage m_tabPageVersion;
        private System.Windows.Forms.GroupBox m_grpBoxVersion;
        private System.Windows.Forms.Label m_lblIPAddressVersion;
        private System.Windows.Forms.CheckBox m_chkVersion;
        private FennoRel.CTickerPlantButton m_btnCancelVersionSettings;
        private FennoRel.CTickerPlantButton m_btnOkVersionSettings;
        private FennoRel.CTickerPlantRadioButton m_RdBtnDefaultMasters;
        private FennoRel.CTickerPlantRadioButton m_RdBtnLocalMasters;
        private System.Windows.Forms.Label m_lblMastersPassword;
        private System.Windows.Forms.Label m_lblMastersUserId;
        private FennoRel.CTickerPlantTextBoxPassword m_txtBoxMastersPassword;
        private System.Windows.Forms.TextBox m_txtBoxPathDownload;
        private System.Windows.Forms.TextBox m_txtBoxMastersUserId;
        private System.Windows.Forms.TextBox m_txtBoxVersionUserId;
        private System.Windows.Forms.TextBox m_txtBoxPathVersion;
        private FennoRel.CTickerPlantTextBoxPassword m_txtBoxVersionPassword;
        private System.Windows.Forms.Label m_lblVersionPassword;
        private System.Windows.Forms.Label m_lblVersionUserId;
        private FennoRel.CTickerPlantRadioButton m_RdBtnLocalVersion;
        private FennoRel.CTickerPlantRadioButton m_RdBtnDefaultVersion;
        private System.Windows.Forms.Label m_lblPathVersion;
        private FennoRel.CTickerPlantTextBoxIPAddr m_txtBoxIPAddressVersion;
        private FennoRel.CLorvaDexTextBoxProxyPassword m_TxtBoxPassword;
        private System.Windows.Forms.CheckBox m_chkFTP;
        private System.Windows.Forms.TabPage m_tabPageLeaseLine;
        private System.Windows.Forms.GroupBox m_GrpBoxLeaseLic;
        private System.Windows.Forms.Label m_lblFeedServer1;
        private FennoRel.CTickerPlantTextBoxIPAddr m_TxtBoxFDSrvr2;
        private FennoRel.CTickerPlantTextBoxIPAddr m_TxtBoxFDSrvr1;
        private FennoRel.CTickerPlantTextBoxIPAddr m_TxtBoxFDSrvr3;
        private System.Windows.Forms.Label m_lblFeedServer3;
        private System.Windows.Forms.Label m_lblFeedServer2;
        private FennoRel.CTickerPlantTextBoxIPAddr m_TxtBoxAuthentication;
        private System.Windows.Forms.Label m_LalbelAuthentication;
        private System.Windows.Forms.CheckBox m_ChkLeaseLic;
        private FennoRel.CTickerPlantButton cTickerPlantButton1;
        private FennoRel.CTickerPlantButton cTickerPlantButton2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private FennoRel.CTickerPlantTextBoxPassword cTickerPlantTextBoxPassword1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private FennoRel.CTickerPlantRadioButton cTickerPlantRadioButton1;
        private FennoRel.CTickerPlantRadioButton cTickerPlantRadioButton2;
        private FennoRel.CTickerPlantTextBoxIPAddr cTickerPlantTextBoxIPAddr1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label m_lblTPServer;
        private FennoRel.CTickerPlantTextBoxIPAddr m_TxtBoxChartSuite;
        private FennoRel.CTickerPlantTextBoxIPAddr m_TxtBoxTPServer;
        private System.Windows.Forms.Label m_lblChartSuite;
        private FennoRel.CTickerPlantTextBoxIPAddr m_TxtBoxContents;
        private System.Windows.Forms.Label m_lblContentsServer;
        private FennoRel.CTickerPlantButton m_BtnCancleLeaseLic;
        private FennoRel.CTickerPlantButton m_BtnOKLeaseLic;

        /// <summary>
        /// Releases the components container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five tab pages and wires every handler above; the proxy and lease-line boxes
        /// start disabled here and are enabled only through their checkboxes' CheckedChanged
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmClientConfiguration));
            this.m_TabCtrlClientConfig = new System.Windows.Forms.TabControl();
            this.m_TabCtrlGeneral = new System.Windows.Forms.TabPage();
            this.m_BtnCancel = new FennoRel.CTickerPlantButton();
            this.m_BtnOk = new FennoRel.CTickerPlantButton();
            this.m_GroupBoxServer = new System.Windows.Forms.GroupBox();
            this.m_TxtBoxServerIP = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_TxtBoxPort = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelPort = new System.Windows.Forms.Label();
            this.m_LabelIPAddress = new System.Windows.Forms.Label();
            this.m_TabCtrlProxy = new System.Windows.Forms.TabPage();
            this.m_GroupBoxProxy = new System.Windows.Forms.GroupBox();
            this.m_TxtBoxProxyIP = new System.Windows.Forms.TextBox();
            this.m_TxtBoxProxyPort = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_BtnProxyCancel = new FennoRel.CTickerPlantButton();
            this.m_BtnProxyOk = new FennoRel.CTickerPlantButton();
            this.m_GroupBoxAuthentication = new System.Windows.Forms.GroupBox();
            this.m_TxtBoxPassword = new FennoRel.CLorvaDexTextBoxProxyPassword();
            this.m_TxtBoxUserName = new FennoRel.CLorvaDexTextBoxProxyUserName();
            this.m_LabelPassword = new System.Windows.Forms.Label();
            this.m_LabelUsername = new System.Windows.Forms.Label();
            this.m_ChkUseProxy = new FennoRel.CTickerPlantCheckBox();
            this.m_LabelEg = new System.Windows.Forms.Label();
            this.m_LabelPort_Proxy = new System.Windows.Forms.Label();
            this.m_LabelAddress = new System.Windows.Forms.Label();
            this.m_TabAdvancedSetting = new System.Windows.Forms.TabPage();
            this.m_btnCancelSettings = new FennoRel.CTickerPlantButton();
            this.m_btnOkSettings = new FennoRel.CTickerPlantButton();
            this.m_grpBoxDownload = new System.Windows.Forms.GroupBox();
            this.m_chkFTP = new System.Windows.Forms.CheckBox();
            this.m_txtBoxMastersUserId = new System.Windows.Forms.TextBox();
            this.m_txtBoxPathDownload = new System.Windows.Forms.TextBox();
            this.m_txtBoxMastersPassword = new FennoRel.CTickerPlantTextBoxPassword();
            this.m_lblMastersPassword = new System.Windows.Forms.Label();
            this.m_lblMastersUserId = new System.Windows.Forms.Label();
            this.m_RdBtnLocalMasters = new FennoRel.CTickerPlantRadioButton();
            this.m_RdBtnDefaultMasters = new FennoRel.CTickerPlantRadioButton();
            this.m_lblPathDownload = new System.Windows.Forms.Label();
            this.m_txtBoxIPAdressDownload = new FennoRel.CTickerPlantTextBoxIPAddr();
            this.m_lblIPAddressDownload = new System.Windows.Forms.Label();
            this.m_chkDownload = new System.Windows.Forms.CheckBox();
            this.m_tabPageVersion = new System.Windows.Forms.TabPage();
            this.m_btnCancelVersionSettings = new FennoRel.CTickerPlantButton();
            this.m_btnOkVersionSettings = new FennoRel.CTickerPlantButton();
            this.m_grpBoxVersion = new System.Windows.Forms.GroupBox();
            this.m_lblPathVersion = new System.Windows.Forms.Label();
            this.m_txtBoxVersionUserId = new System.Windows.Forms.TextBox();
            this.m_txtBoxPathVersion = new System.Windows.Forms.TextBox();
            this.m_txtBoxVersionPassword = new FennoRel.CTickerPlantTextBoxPassword();
            this.m_lblVersionPassword = new System.Windows.Forms.Label();
            this.m_lblVersionUserId = new System.Windows.Forms.Label();
            this.m_RdBtnLocalVersion = new FennoRel.CTickerPlantRadioButton();
            this.m_RdBtnDefaultVersion = new FennoRel.CTickerPlantRadioButton();
            this.m_txtBoxIPAddressVersion = new FennoRel.CTickerPlantTextBoxIPAddr();
            this.m_lblIPAddressVersion = new System.Windows.Forms.Label();
            this.m_chkVersion = new System.Windows.Forms.CheckBox();
            this.m_tabPageLeaseLine = new System.Windows.Forms.TabPage();
            this.m_GrpBoxLeaseLic = new System.Windows.Forms.GroupBox();
            this.m_BtnCancleLeaseLic = new FennoRel.CTickerPlantButton();
            this.m_BtnOKLeaseLic = new FennoRel.CTickerPlantButton();
            this.m_lblTPServer = new System.Windows.Forms.Label();
            this.m_TxtBoxChartSuite = new FennoRel.CTickerPlantTextBoxIPAddr();
            this.m_TxtBoxTPServer = new FennoRel.CTickerPlantTextBoxIPAddr();
            this.m_lblChartSuite = new System.Windows.Forms.Label();
            this.m_TxtBoxContents = new FennoRel.CTickerPlantTextBoxIPAddr();
            this.m_lblContentsServer = new System.Windows.Forms.Label();
            this.m_lblFeedServer1 = new System.Windows.Forms.Label();
            this.m_TxtBoxFDSrvr2 = new FennoRel.CTickerPlantTextBoxIPAddr();
            this.m_TxtBoxFDSrvr1 = new FennoRel.CTickerPlantTextBoxIPAddr();
            this.m_TxtBoxFDSrvr3 = new FennoRel.CTickerPlantTextBoxIPAddr();
            this.m_lblFeedServer3 = new System.Windows.Forms.Label();
            this.m_lblFeedServer2 = new System.Windows.Forms.Label();
            this.m_TxtBoxAuthentication = new FennoRel.CTickerPlantTextBoxIPAddr();
            this.m_LalbelAuthentication = new System.Windows.Forms.Label();
            this.m_ChkLeaseLic = new System.Windows.Forms.CheckBox();
            this.m_ClientConfigurationtoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cTickerPlantButton1 = new FennoRel.CTickerPlantButton();
            this.cTickerPlantButton2 = new FennoRel.CTickerPlantButton();
            this.cTickerPlantTextBoxIPAddr1 = new FennoRel.CTickerPlantTextBoxIPAddr();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.cTickerPlantTextBoxPassword1 = new FennoRel.CTickerPlantTextBoxPassword();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cTickerPlantRadioButton1 = new FennoRel.CTickerPlantRadioButton();
            this.cTickerPlantRadioButton2 = new FennoRel.CTickerPlantRadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.m_TabCtrlClientConfig.SuspendLayout();
            this.m_TabCtrlGeneral.SuspendLayout();
            this.m_GroupBoxServer.SuspendLayout();
            this.m_TabCtrlProxy.SuspendLayout();
            this.m_GroupBoxProxy.SuspendLayout();
            this.m_GroupBoxAuthentication.SuspendLayout();
            this.m_TabAdvancedSetting.SuspendLayout();
            this.m_grpBoxDownload.SuspendLayout();
            this.m_tabPageVersion.SuspendLayout();
            this.m_grpBoxVersion.SuspendLayout();
            this.m_tabPageLeaseLine.SuspendLayout();
            this.m_GrpBoxLeaseLic.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TabCtrlClientConfig
            // 
            this.m_TabCtrlClientConfig.Controls.Add(this.m_TabCtrlGeneral);
            this.m_TabCtrlClientConfig.Controls.Add(this.m_TabCtrlProxy);
            this.m_TabCtrlClientConfig.Controls.Add(this.m_TabAdvancedSetting);
            this.m_TabCtrlClientConfig.Controls.Add(this.m_tabPageVersion);
            this.m_TabCtrlClientConfig.Controls.Add(this.m_tabPageLeaseLine);
            this.m_TabCtrlClientConfig.ItemSize = new System.Drawing.Size(60, 18);
            this.m_TabCtrlClientConfig.Location = new System.Drawing.Point(1, 12);
            this.m_TabCtrlClientConfig.Name = "m_TabCtrlClientConfig";
            this.m_TabCtrlClientConfig.SelectedIndex = 0;
            this.m_TabCtrlClientConfig.Size = new System.Drawing.Size(255, 247);
            this.m_TabCtrlClientConfig.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.m_TabCtrlClientConfig.TabIndex = 0;
            // 
            // m_TabCtrlGeneral
            // 
            this.m_TabCtrlGeneral.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TabCtrlGeneral.Controls.Add(this.m_BtnCancel);
            this.m_TabCtrlGeneral.Controls.Add(this.m_BtnOk);
            this.m_TabCtrlGeneral.Controls.Add(this.m_GroupBoxServer);
            this.m_TabCtrlGeneral.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TabCtrlGeneral.Location = new System.Drawing.Point(4, 22);
            this.m_TabCtrlGeneral.Name = "m_TabCtrlGeneral";
            this.m_TabCtrlGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabCtrlGeneral.Size = new System.Drawing.Size(247, 221);
            this.m_TabCtrlGeneral.TabIndex = 0;
            this.m_TabCtrlGeneral.Text = "General";
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_BtnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnCancel.Location = new System.Drawing.Point(127, 167);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(67, 25);
            this.m_BtnCancel.TabIndex = 5;
            this.m_BtnCancel.Text = "&Cancel";
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_BtnCancel, "Cancel");
            this.m_BtnCancel.UseVisualStyleBackColor = false;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // 
            // m_BtnOk
            // 
            this.m_BtnOk.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnOk.Location = new System.Drawing.Point(41, 167);
            this.m_BtnOk.Name = "m_BtnOk";
            this.m_BtnOk.Size = new System.Drawing.Size(67, 25);
            this.m_BtnOk.TabIndex = 4;
            this.m_BtnOk.Text = "&Ok";
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_BtnOk, "OK");
            this.m_BtnOk.UseVisualStyleBackColor = false;
            this.m_BtnOk.Click += new System.EventHandler(this.m_BtnOk_Click);
            // 
            // m_GroupBoxServer
            // 
            this.m_GroupBoxServer.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_GroupBoxServer.Controls.Add(this.m_TxtBoxServerIP);
            this.m_GroupBoxServer.Controls.Add(this.label1);
            this.m_GroupBoxServer.Controls.Add(this.m_TxtBoxPort);
            this.m_GroupBoxServer.Controls.Add(this.m_LabelPort);
            this.m_GroupBoxServer.Controls.Add(this.m_LabelIPAddress);
            this.m_GroupBoxServer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_GroupBoxServer.Location = new System.Drawing.Point(5, 27);
            this.m_GroupBoxServer.Name = "m_GroupBoxServer";
            this.m_GroupBoxServer.Size = new System.Drawing.Size(232, 113);
            this.m_GroupBoxServer.TabIndex = 1;
            this.m_GroupBoxServer.TabStop = false;
            this.m_GroupBoxServer.Text = "Server Settings";
            // 
            // m_TxtBoxServerIP
            // 
            this.m_TxtBoxServerIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxServerIP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxServerIP.Location = new System.Drawing.Point(103, 30);
            this.m_TxtBoxServerIP.MaxLength = 30;
            this.m_TxtBoxServerIP.Name = "m_TxtBoxServerIP";
            this.m_TxtBoxServerIP.Size = new System.Drawing.Size(113, 21);
            this.m_TxtBoxServerIP.TabIndex = 2;
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_TxtBoxServerIP, "IP Address");
            this.m_TxtBoxServerIP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxServerIP_KeyDown);
            this.m_TxtBoxServerIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxServerIP_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(173, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "[Eg:8080]";
            // 
            // m_TxtBoxPort
            // 
            this.m_TxtBoxPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxPort.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxPort.Location = new System.Drawing.Point(103, 62);
            this.m_TxtBoxPort.MaxLength = 4;
            this.m_TxtBoxPort.Name = "m_TxtBoxPort";
            this.m_TxtBoxPort.Size = new System.Drawing.Size(68, 21);
            this.m_TxtBoxPort.TabIndex = 3;
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_TxtBoxPort, "Port");
            this.m_TxtBoxPort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxPort_KeyDown);
            // 
            // m_LabelPort
            // 
            this.m_LabelPort.AutoSize = true;
            this.m_LabelPort.Location = new System.Drawing.Point(6, 66);
            this.m_LabelPort.Name = "m_LabelPort";
            this.m_LabelPort.Size = new System.Drawing.Size(26, 13);
            this.m_LabelPort.TabIndex = 14;
            this.m_LabelPort.Text = "Port";
            // 
            // m_LabelIPAddress
            // 
            this.m_LabelIPAddress.AutoSize = true;
            this.m_LabelIPAddress.Location = new System.Drawing.Point(6, 34);
            this.m_LabelIPAddress.Name = "m_LabelIPAddress";
            this.m_LabelIPAddress.Size = new System.Drawing.Size(91, 13);
            this.m_LabelIPAddress.TabIndex = 13;
            this.m_LabelIPAddress.Text = "IP Address / URL";
            // 
            // m_TabCtrlProxy
            // 
            this.m_TabCtrlProxy.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TabCtrlProxy.Controls.Add(this.m_GroupBoxProxy);
            this.m_TabCtrlProxy.Location = new System.Drawing.Point(4, 22);
            this.m_TabCtrlProxy.Name = "m_TabCtrlProxy";
            this.m_TabCtrlProxy.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabCtrlProxy.Size = new System.Drawing.Size(247, 221);
            this.m_TabCtrlProxy.TabIndex = 1;
            this.m_TabCtrlProxy.Text = "Proxy";
            // 
            // m_GroupBoxProxy
            // 
            this.m_GroupBoxProxy.Controls.Add(this.m_TxtBoxProxyIP);
            this.m_GroupBoxProxy.Controls.Add(this.m_TxtBoxProxyPort);
            this.m_GroupBoxProxy.Controls.Add(this.m_BtnProxyCancel);
            this.m_GroupBoxProxy.Controls.Add(this.m_BtnProxyOk);
            this.m_GroupBoxProxy.Controls.Add(this.m_GroupBoxAuthentication);
            this.m_GroupBoxProxy.Controls.Add(this.m_ChkUseProxy);
            this.m_GroupBoxProxy.Controls.Add(this.m_LabelEg);
            this.m_GroupBoxProxy.Controls.Add(this.m_LabelPort_Proxy);
            this.m_GroupBoxProxy.Controls.Add(this.m_LabelAddress);
            this.m_GroupBoxProxy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_GroupBoxProxy.Location = new System.Drawing.Point(6, 0);
            this.m_GroupBoxProxy.Name = "m_GroupBoxProxy";
            this.m_GroupBoxProxy.Size = new System.Drawing.Size(238, 210);
            this.m_GroupBoxProxy.TabIndex = 6;
            this.m_GroupBoxProxy.TabStop = false;
            this.m_GroupBoxProxy.Text = "Proxy Settings";
            // 
            // m_TxtBoxProxyIP
            // 
            this.m_TxtBoxProxyIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxProxyIP.Enabled = false;
            this.m_TxtBoxProxyIP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxProxyIP.Location = new System.Drawing.Point(105, 47);
            this.m_TxtBoxProxyIP.MaxLength = 50;
            this.m_TxtBoxProxyIP.Name = "m_TxtBoxProxyIP";
            this.m_TxtBoxProxyIP.Size = new System.Drawing.Size(100, 21);
            this.m_TxtBoxProxyIP.TabIndex = 8;
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_TxtBoxProxyIP, "IP Address");
            this.m_TxtBoxProxyIP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxProxyIP_KeyDown);
            this.m_TxtBoxProxyIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxProxyIP_KeyPress);
            // 
            // m_TxtBoxProxyPort
            // 
            this.m_TxtBoxProxyPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxProxyPort.Enabled = false;
            this.m_TxtBoxProxyPort.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxProxyPort.Location = new System.Drawing.Point(105, 72);
            this.m_TxtBoxProxyPort.MaxLength = 50;
            this.m_TxtBoxProxyPort.Name = "m_TxtBoxProxyPort";
            this.m_TxtBoxProxyPort.ShortcutsEnabled = false;
            this.m_TxtBoxProxyPort.Size = new System.Drawing.Size(75, 21);
            this.m_TxtBoxProxyPort.TabIndex = 9;
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_TxtBoxProxyPort, "Port");
            this.m_TxtBoxProxyPort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxProxyPort_KeyDown);
            // 
            // m_BtnProxyCancel
            // 
            this.m_BtnProxyCancel.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnProxyCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnProxyCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_BtnProxyCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnProxyCancel.Location = new System.Drawing.Point(122, 181);
            this.m_BtnProxyCancel.Name = "m_BtnProxyCancel";
            this.m_BtnProxyCancel.Size = new System.Drawing.Size(67, 25);
            this.m_BtnProxyCancel.TabIndex = 14;
            this.m_BtnProxyCancel.Text = "&Cancel";
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_BtnProxyCancel, "Cancel");
            this.m_BtnProxyCancel.UseVisualStyleBackColor = false;
            this.m_BtnProxyCancel.Click += new System.EventHandler(this.m_BtnProxyCancel_Click);
            // 
            // m_BtnProxyOk
            // 
            this.m_BtnProxyOk.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnProxyOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnProxyOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnProxyOk.Location = new System.Drawing.Point(32, 181);
            this.m_BtnProxyOk.Name = "m_BtnProxyOk";
            this.m_BtnProxyOk.Size = new System.Drawing.Size(67, 25);
            this.m_BtnProxyOk.TabIndex = 13;
            this.m_BtnProxyOk.Text = "&Ok";
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_BtnProxyOk, "OK");
            this.m_BtnProxyOk.UseVisualStyleBackColor = false;
            this.m_BtnProxyOk.Click += new System.EventHandler(this.m_BtnProxyOk_Click);
            // 
            // m_GroupBoxAuthentication
            // 
            this.m_GroupBoxAuthentication.Controls.Add(this.m_TxtBoxPassword);
            this.m_GroupBoxAuthentication.Controls.Add(this.m_TxtBoxUserName);
            this.m_GroupBoxAuthentication.Controls.Add(this.m_LabelPassword);
            this.m_GroupBoxAuthentication.Controls.Add(this.m_LabelUsername);
            this.m_GroupBoxAuthentication.Location = new System.Drawing.Point(19, 101);
            this.m_GroupBoxAuthentication.Name = "m_GroupBoxAuthentication";
            this.m_GroupBoxAuthentication.Size = new System.Drawing.Size(192, 74);
            this.m_GroupBoxAuthentication.TabIndex = 10;
            this.m_GroupBoxAuthentication.TabStop = false;
            this.m_GroupBoxAuthentication.Text = "Authentication";
            // 
            // m_TxtBoxPassword
            // 
            this.m_TxtBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxPassword.Enabled = false;
            this.m_TxtBoxPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxPassword.Location = new System.Drawing.Point(72, 43);
            this.m_TxtBoxPassword.MaxLength = 50;
            this.m_TxtBoxPassword.Name = "m_TxtBoxPassword";
            this.m_TxtBoxPassword.PasswordChar = '*';
            this.m_TxtBoxPassword.Size = new System.Drawing.Size(100, 21);
            this.m_TxtBoxPassword.TabIndex = 13;
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_TxtBoxPassword, "Password");
            // 
            // m_TxtBoxUserName
            // 
            this.m_TxtBoxUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxUserName.Enabled = false;
            this.m_TxtBoxUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.m_TxtBoxUserName.Location = new System.Drawing.Point(72, 17);
            this.m_TxtBoxUserName.MaxLength = 50;
            this.m_TxtBoxUserName.Name = "m_TxtBoxUserName";
            this.m_TxtBoxUserName.Size = new System.Drawing.Size(100, 20);
            this.m_TxtBoxUserName.TabIndex = 11;
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_TxtBoxUserName, "UserName");
            // 
            // m_LabelPassword
            // 
            this.m_LabelPassword.AutoSize = true;
            this.m_LabelPassword.Location = new System.Drawing.Point(12, 45);
            this.m_LabelPassword.Name = "m_LabelPassword";
            this.m_LabelPassword.Size = new System.Drawing.Size(53, 13);
            this.m_LabelPassword.TabIndex = 1;
            this.m_LabelPassword.Text = "Password";
            // 
            // m_LabelUsername
            // 
            this.m_LabelUsername.AutoSize = true;
            this.m_LabelUsername.Location = new System.Drawing.Point(12, 20);
            this.m_LabelUsername.Name = "m_LabelUsername";
            this.m_LabelUsername.Size = new System.Drawing.Size(55, 13);
            this.m_LabelUsername.TabIndex = 0;
            this.m_LabelUsername.Text = "Username";
            // 
            // m_ChkUseProxy
            // 
            this.m_ChkUseProxy.AutoSize = true;
            this.m_ChkUseProxy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkUseProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ChkUseProxy.Location = new System.Drawing.Point(19, 21);
            this.m_ChkUseProxy.Name = "m_ChkUseProxy";
            this.m_ChkUseProxy.Size = new System.Drawing.Size(129, 17);
            this.m_ChkUseProxy.TabIndex = 7;
            this.m_ChkUseProxy.Text = "Use a proxy server";
            this.m_ChkUseProxy.UseVisualStyleBackColor = true;
            this.m_ChkUseProxy.CheckedChanged += new System.EventHandler(this.m_ChkUseproxy_CheckedChanged);
            // 
            // m_LabelEg
            // 
            this.m_LabelEg.AutoSize = true;
            this.m_LabelEg.Location = new System.Drawing.Point(186, 74);
            this.m_LabelEg.Name = "m_LabelEg";
            this.m_LabelEg.Size = new System.Drawing.Size(53, 13);
            this.m_LabelEg.TabIndex = 11;
            this.m_LabelEg.Text = "[Eg:8080]";
            // 
            // m_LabelPort_Proxy
            // 
            this.m_LabelPort_Proxy.AutoSize = true;
            this.m_LabelPort_Proxy.Location = new System.Drawing.Point(16, 74);
            this.m_LabelPort_Proxy.Name = "m_LabelPort_Proxy";
            this.m_LabelPort_Proxy.Size = new System.Drawing.Size(26, 13);
            this.m_LabelPort_Proxy.TabIndex = 2;
            this.m_LabelPort_Proxy.Text = "Port";
            // 
            // m_LabelAddress
            // 
            this.m_LabelAddress.AutoSize = true;
            this.m_LabelAddress.Location = new System.Drawing.Point(8, 49);
            this.m_LabelAddress.Name = "m_LabelAddress";
            this.m_LabelAddress.Size = new System.Drawing.Size(91, 13);
            this.m_LabelAddress.TabIndex = 1;
            this.m_LabelAddress.Text = "IP Address / URL";
            // 
            // m_TabAdvancedSetting
            // 
            this.m_TabAdvancedSetting.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TabAdvancedSetting.Controls.Add(this.m_btnCancelSettings);
            this.m_TabAdvancedSetting.Controls.Add(this.m_btnOkSettings);
            this.m_TabAdvancedSetting.Controls.Add(this.m_grpBoxDownload);
            this.m_TabAdvancedSetting.Location = new System.Drawing.Point(4, 22);
            this.m_TabAdvancedSetting.Name = "m_TabAdvancedSetting";
            this.m_TabAdvancedSetting.Size = new System.Drawing.Size(247, 221);
            this.m_TabAdvancedSetting.TabIndex = 2;
            this.m_TabAdvancedSetting.Text = "Masters";
            // 
            // m_btnCancelSettings
            // 
            this.m_btnCancelSettings.BackColor = System.Drawing.SystemColors.Window;
            this.m_btnCancelSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnCancelSettings.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancelSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnCancelSettings.Location = new System.Drawing.Point(128, 192);
            this.m_btnCancelSettings.Name = "m_btnCancelSettings";
            this.m_btnCancelSettings.Size = new System.Drawing.Size(67, 25);
            this.m_btnCancelSettings.TabIndex = 16;
            this.m_btnCancelSettings.Text = "&Cancel";
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_btnCancelSettings, "Cancel");
            this.m_btnCancelSettings.UseVisualStyleBackColor = false;
            this.m_btnCancelSettings.Click += new System.EventHandler(this.m_btnCancelSettings_Click);
            // 
            // m_btnOkSettings
            // 
            this.m_btnOkSettings.BackColor = System.Drawing.SystemColors.Window;
            this.m_btnOkSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnOkSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnOkSettings.Location = new System.Drawing.Point(38, 192);
            this.m_btnOkSettings.Name = "m_btnOkSettings";
            this.m_btnOkSettings.Size = new System.Drawing.Size(67, 25);
            this.m_btnOkSettings.TabIndex = 15;
            this.m_btnOkSettings.Text = "&Ok";
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_btnOkSettings, "OK");
            this.m_btnOkSettings.UseVisualStyleBackColor = false;
            this.m_btnOkSettings.Click += new System.EventHandler(this.m_btnOkSettings_Click);
            // 
            // m_grpBoxDownload
            // 
            this.m_grpBoxDownload.Controls.Add(this.m_chkFTP);
            this.m_grpBoxDownload.Controls.Add(this.m_txtBoxMastersUserId);
            this.m_grpBoxDownload.Controls.Add(this.m_txtBoxPathDownload);
            this.m_grpBoxDownload.Controls.Add(this.m_txtBoxMastersPassword);
            this.m_grpBoxDownload.Controls.Add(this.m_lblMastersPassword);
            this.m_grpBoxDownload.Controls.Add(this.m_lblMastersUserId);
            this.m_grpBoxDownload.Controls.Add(this.m_RdBtnLocalMasters);
            this.m_grpBoxDownload.Controls.Add(this.m_RdBtnDefaultMasters);
            this.m_grpBoxDownload.Controls.Add(this.m_lblPathDownload);
            this.m_grpBoxDownload.Controls.Add(this.m_txtBoxIPAdressDownload);
            this.m_grpBoxDownload.Controls.Add(this.m_lblIPAddressDownload);
            this.m_grpBoxDownload.Controls.Add(this.m_chkDownload);
            this.m_grpBoxDownload.Location = new System.Drawing.Point(3, 3);
            this.m_grpBoxDownload.Name = "m_grpBoxDownload";
            this.m_grpBoxDownload.Size = new System.Drawing.Size(228, 183);
            this.m_grpBoxDownload.TabIndex = 0;
            this.m_grpBoxDownload.TabStop = false;
            this.m_grpBoxDownload.Text = "Download Masters";
            // 
            // m_chkFTP
            // 
            this.m_chkFTP.AutoSize = true;
            this.m_chkFTP.Location = new System.Drawing.Point(15, 112);
            this.m_chkFTP.Name = "m_chkFTP";
            this.m_chkFTP.Size = new System.Drawing.Size(46, 17);
            this.m_chkFTP.TabIndex = 22;
            this.m_chkFTP.Text = "FTP";
            this.m_chkFTP.UseVisualStyleBackColor = true;
            this.m_chkFTP.Visible = false;
            // 
            // m_txtBoxMastersUserId
            // 
            this.m_txtBoxMastersUserId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBoxMastersUserId.Location = new System.Drawing.Point(87, 121);
            this.m_txtBoxMastersUserId.Name = "m_txtBoxMastersUserId";
            this.m_txtBoxMastersUserId.Size = new System.Drawing.Size(113, 20);
            this.m_txtBoxMastersUserId.TabIndex = 21;
            this.m_txtBoxMastersUserId.Visible = false;
            // 
            // m_txtBoxPathDownload
            // 
            this.m_txtBoxPathDownload.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBoxPathDownload.Location = new System.Drawing.Point(87, 94);
            this.m_txtBoxPathDownload.Name = "m_txtBoxPathDownload";
            this.m_txtBoxPathDownload.Size = new System.Drawing.Size(113, 20);
            this.m_txtBoxPathDownload.TabIndex = 20;
            // 
            // m_txtBoxMastersPassword
            // 
            this.m_txtBoxMastersPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBoxMastersPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtBoxMastersPassword.Location = new System.Drawing.Point(87, 147);
            this.m_txtBoxMastersPassword.MaxLength = 8;
            this.m_txtBoxMastersPassword.Name = "m_txtBoxMastersPassword";
            this.m_txtBoxMastersPassword.PasswordChar = '*';
            this.m_txtBoxMastersPassword.Size = new System.Drawing.Size(113, 21);
            this.m_txtBoxMastersPassword.TabIndex = 19;
            this.m_txtBoxMastersPassword.Visible = false;
            // 
            // m_lblMastersPassword
            // 
            this.m_lblMastersPassword.AutoSize = true;
            this.m_lblMastersPassword.Location = new System.Drawing.Point(20, 153);
            this.m_lblMastersPassword.Name = "m_lblMastersPassword";
            this.m_lblMastersPassword.Size = new System.Drawing.Size(53, 13);
            this.m_lblMastersPassword.TabIndex = 17;
            this.m_lblMastersPassword.Text = "Password";
            this.m_lblMastersPassword.Visible = false;
            // 
            // m_lblMastersUserId
            // 
            this.m_lblMastersUserId.AutoSize = true;
            this.m_lblMastersUserId.Location = new System.Drawing.Point(20, 124);
            this.m_lblMastersUserId.Name = "m_lblMastersUserId";
            this.m_lblMastersUserId.Size = new System.Drawing.Size(41, 13);
            this.m_lblMastersUserId.TabIndex = 15;
            this.m_lblMastersUserId.Text = "User Id";
            this.m_lblMastersUserId.Visible = false;
            // 
            // m_RdBtnLocalMasters
            // 
            this.m_RdBtnLocalMasters.AutoSize = true;
            this.m_RdBtnLocalMasters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RdBtnLocalMasters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RdBtnLocalMasters.Location = new System.Drawing.Point(102, 38);
            this.m_RdBtnLocalMasters.Name = "m_RdBtnLocalMasters";
            this.m_RdBtnLocalMasters.Size = new System.Drawing.Size(53, 17);
            this.m_RdBtnLocalMasters.TabIndex = 14;
            this.m_RdBtnLocalMasters.TabStop = true;
            this.m_RdBtnLocalMasters.Text = "Local";
            this.m_RdBtnLocalMasters.UseVisualStyleBackColor = true;
            this.m_RdBtnLocalMasters.Click += new System.EventHandler(this.m_RdBtnLocalMasters_Click);
            // 
            // m_RdBtnDefaultMasters
            // 
            this.m_RdBtnDefaultMasters.AutoSize = true;
            this.m_RdBtnDefaultMasters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RdBtnDefaultMasters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RdBtnDefaultMasters.Location = new System.Drawing.Point(23, 38);
            this.m_RdBtnDefaultMasters.Name = "m_RdBtnDefaultMasters";
            this.m_RdBtnDefaultMasters.Size = new System.Drawing.Size(65, 17);
            this.m_RdBtnDefaultMasters.TabIndex = 13;
            this.m_RdBtnDefaultMasters.TabStop = true;
            this.m_RdBtnDefaultMasters.Text = "Default";
            this.m_RdBtnDefaultMasters.UseVisualStyleBackColor = false;
            this.m_RdBtnDefaultMasters.Click += new System.EventHandler(this.m_RdBtnDefaultMasters_Click);
            // 
            // m_lblPathDownload
            // 
            this.m_lblPathDownload.AutoSize = true;
            this.m_lblPathDownload.Location = new System.Drawing.Point(20, 96);
            this.m_lblPathDownload.Name = "m_lblPathDownload";
            this.m_lblPathDownload.Size = new System.Drawing.Size(61, 13);
            this.m_lblPathDownload.TabIndex = 11;
            this.m_lblPathDownload.Text = "Folder Path";
            // 
            // m_txtBoxIPAdressDownload
            // 
            this.m_txtBoxIPAdressDownload.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBoxIPAdressDownload.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtBoxIPAdressDownload.Location = new System.Drawing.Point(87, 64);
            this.m_txtBoxIPAdressDownload.MaxLength = 15;
            this.m_txtBoxIPAdressDownload.Name = "m_txtBoxIPAdressDownload";
            this.m_txtBoxIPAdressDownload.Size = new System.Drawing.Size(113, 21);
            this.m_txtBoxIPAdressDownload.TabIndex = 10;
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_txtBoxIPAdressDownload, "IP Address");
            // 
            // m_lblIPAddressDownload
            // 
            this.m_lblIPAddressDownload.AutoSize = true;
            this.m_lblIPAddressDownload.Location = new System.Drawing.Point(20, 68);
            this.m_lblIPAddressDownload.Name = "m_lblIPAddressDownload";
            this.m_lblIPAddressDownload.Size = new System.Drawing.Size(58, 13);
            this.m_lblIPAddressDownload.TabIndex = 9;
            this.m_lblIPAddressDownload.Text = "IP Address";
            // 
            // m_chkDownload
            // 
            this.m_chkDownload.AutoSize = true;
            this.m_chkDownload.Location = new System.Drawing.Point(22, 18);
            this.m_chkDownload.Name = "m_chkDownload";
            this.m_chkDownload.Size = new System.Drawing.Size(114, 17);
            this.m_chkDownload.TabIndex = 0;
            this.m_chkDownload.Text = "Masters Download";
            this.m_chkDownload.UseVisualStyleBackColor = true;
            this.m_chkDownload.CheckedChanged += new System.EventHandler(this.m_chkDownload_CheckedChanged);
            // 
            // m_tabPageVersion
            // 
            this.m_tabPageVersion.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_tabPageVersion.Controls.Add(this.m_btnCancelVersionSettings);
            this.m_tabPageVersion.Controls.Add(this.m_btnOkVersionSettings);
            this.m_tabPageVersion.Controls.Add(this.m_grpBoxVersion);
            this.m_tabPageVersion.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageVersion.Name = "m_tabPageVersion";
            this.m_tabPageVersion.Size = new System.Drawing.Size(247, 221);
            this.m_tabPageVersion.TabIndex = 3;
            this.m_tabPageVersion.Text = "Version";
            // 
            // m_btnCancelVersionSettings
            // 
            this.m_btnCancelVersionSettings.BackColor = System.Drawing.SystemColors.Window;
            this.m_btnCancelVersionSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnCancelVersionSettings.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancelVersionSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnCancelVersionSettings.Location = new System.Drawing.Point(125, 189);
            this.m_btnCancelVersionSettings.Name = "m_btnCancelVersionSettings";
            this.m_btnCancelVersionSettings.Size = new System.Drawing.Size(67, 25);
            this.m_btnCancelVersionSettings.TabIndex = 18;
            this.m_btnCancelVersionSettings.Text = "&Cancel";
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_btnCancelVersionSettings, "Cancel");
            this.m_btnCancelVersionSettings.UseVisualStyleBackColor = false;
            this.m_btnCancelVersionSettings.Click += new System.EventHandler(this.m_btnCancelVersionSettings_Click);
            // 
            // m_btnOkVersionSettings
            // 
            this.m_btnOkVersionSettings.BackColor = System.Drawing.SystemColors.Window;
            this.m_btnOkVersionSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnOkVersionSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnOkVersionSettings.Location = new System.Drawing.Point(38, 189);
            this.m_btnOkVersionSettings.Name = "m_btnOkVersionSettings";
            this.m_btnOkVersionSettings.Size = new System.Drawing.Size(67, 25);
            this.m_btnOkVersionSettings.TabIndex = 17;
            this.m_btnOkVersionSettings.Text = "&Ok";
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_btnOkVersionSettings, "OK");
            this.m_btnOkVersionSettings.UseVisualStyleBackColor = false;
            this.m_btnOkVersionSettings.Click += new System.EventHandler(this.m_btnOkVersionSettings_Click);
            // 
            // m_grpBoxVersion
            // 
            this.m_grpBoxVersion.Controls.Add(this.m_lblPathVersion);
            this.m_grpBoxVersion.Controls.Add(this.m_txtBoxVersionUserId);
            this.m_grpBoxVersion.Controls.Add(this.m_txtBoxPathVersion);
            this.m_grpBoxVersion.Controls.Add(this.m_txtBoxVersionPassword);
            this.m_grpBoxVersion.Controls.Add(this.m_lblVersionPassword);
            this.m_grpBoxVersion.Controls.Add(this.m_lblVersionUserId);
            this.m_grpBoxVersion.Controls.Add(this.m_RdBtnLocalVersion);
            this.m_grpBoxVersion.Controls.Add(this.m_RdBtnDefaultVersion);
            this.m_grpBoxVersion.Controls.Add(this.m_txtBoxIPAddressVersion);
            this.m_grpBoxVersion.Controls.Add(this.m_lblIPAddressVersion);
            this.m_grpBoxVersion.Controls.Add(this.m_chkVersion);
            this.m_grpBoxVersion.Location = new System.Drawing.Point(3, 3);
            this.m_grpBoxVersion.Name = "m_grpBoxVersion";
            this.m_grpBoxVersion.Size = new System.Drawing.Size(228, 180);
            this.m_grpBoxVersion.TabIndex = 2;
            this.m_grpBoxVersion.TabStop = false;
            this.m_grpBoxVersion.Text = "Download Version";
            // 
            // m_lblPathVersion
            // 
            this.m_lblPathVersion.AutoSize = true;
            this.m_lblPathVersion.Location = new System.Drawing.Point(20, 97);
            this.m_lblPathVersion.Name = "m_lblPathVersion";
            this.m_lblPathVersion.Size = new System.Drawing.Size(61, 13);
            this.m_lblPathVersion.TabIndex = 33;
            this.m_lblPathVersion.Text = "Folder Path";
            // 
            // m_txtBoxVersionUserId
            // 
            this.m_txtBoxVersionUserId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBoxVersionUserId.Location = new System.Drawing.Point(87, 123);
            this.m_txtBoxVersionUserId.Name = "m_txtBoxVersionUserId";
            this.m_txtBoxVersionUserId.Size = new System.Drawing.Size(113, 20);
            this.m_txtBoxVersionUserId.TabIndex = 32;
            this.m_txtBoxVersionUserId.Visible = false;
            // 
            // m_txtBoxPathVersion
            // 
            this.m_txtBoxPathVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBoxPathVersion.Location = new System.Drawing.Point(87, 95);
            this.m_txtBoxPathVersion.Name = "m_txtBoxPathVersion";
            this.m_txtBoxPathVersion.Size = new System.Drawing.Size(113, 20);
            this.m_txtBoxPathVersion.TabIndex = 31;
            // 
            // m_txtBoxVersionPassword
            // 
            this.m_txtBoxVersionPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBoxVersionPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtBoxVersionPassword.Location = new System.Drawing.Point(87, 149);
            this.m_txtBoxVersionPassword.MaxLength = 8;
            this.m_txtBoxVersionPassword.Name = "m_txtBoxVersionPassword";
            this.m_txtBoxVersionPassword.PasswordChar = '*';
            this.m_txtBoxVersionPassword.Size = new System.Drawing.Size(113, 21);
            this.m_txtBoxVersionPassword.TabIndex = 30;
            this.m_txtBoxVersionPassword.Visible = false;
            // 
            // m_lblVersionPassword
            // 
            this.m_lblVersionPassword.AutoSize = true;
            this.m_lblVersionPassword.Location = new System.Drawing.Point(20, 155);
            this.m_lblVersionPassword.Name = "m_lblVersionPassword";
            this.m_lblVersionPassword.Size = new System.Drawing.Size(53, 13);
            this.m_lblVersionPassword.TabIndex = 29;
            this.m_lblVersionPassword.Text = "Password";
            this.m_lblVersionPassword.Visible = false;
            // 
            // m_lblVersionUserId
            // 
            this.m_lblVersionUserId.AutoSize = true;
            this.m_lblVersionUserId.Location = new System.Drawing.Point(20, 126);
            this.m_lblVersionUserId.Name = "m_lblVersionUserId";
            this.m_lblVersionUserId.Size = new System.Drawing.Size(41, 13);
            this.m_lblVersionUserId.TabIndex = 28;
            this.m_lblVersionUserId.Text = "User Id";
            this.m_lblVersionUserId.Visible = false;
            // 
            // m_RdBtnLocalVersion
            // 
            this.m_RdBtnLocalVersion.AutoSize = true;
            this.m_RdBtnLocalVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RdBtnLocalVersion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RdBtnLocalVersion.Location = new System.Drawing.Point(102, 41);
            this.m_RdBtnLocalVersion.Name = "m_RdBtnLocalVersion";
            this.m_RdBtnLocalVersion.Size = new System.Drawing.Size(53, 17);
            this.m_RdBtnLocalVersion.TabIndex = 27;
            this.m_RdBtnLocalVersion.TabStop = true;
            this.m_RdBtnLocalVersion.Text = "Local";
            this.m_RdBtnLocalVersion.UseVisualStyleBackColor = true;
            this.m_RdBtnLocalVersion.Click += new System.EventHandler(this.m_RdBtnLocalVersion_Click);
            // 
            // m_RdBtnDefaultVersion
            // 
            this.m_RdBtnDefaultVersion.AutoSize = true;
            this.m_RdBtnDefaultVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RdBtnDefaultVersion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RdBtnDefaultVersion.Location = new System.Drawing.Point(23, 41);
            this.m_RdBtnDefaultVersion.Name = "m_RdBtnDefaultVersion";
            this.m_RdBtnDefaultVersion.Size = new System.Drawing.Size(65, 17);
            this.m_RdBtnDefaultVersion.TabIndex = 26;
            this.m_RdBtnDefaultVersion.TabStop = true;
            this.m_RdBtnDefaultVersion.Text = "Default";
            this.m_RdBtnDefaultVersion.UseVisualStyleBackColor = true;
            this.m_RdBtnDefaultVersion.Click += new System.EventHandler(this.m_RdBtnDefaultVersion_Click);
            // 
            // m_txtBoxIPAddressVersion
            // 
            this.m_txtBoxIPAddressVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBoxIPAddressVersion.Enabled = false;
            this.m_txtBoxIPAddressVersion.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtBoxIPAddressVersion.Location = new System.Drawing.Point(87, 65);
            this.m_txtBoxIPAddressVersion.MaxLength = 15;
            this.m_txtBoxIPAddressVersion.Name = "m_txtBoxIPAddressVersion";
            this.m_txtBoxIPAddressVersion.Size = new System.Drawing.Size(113, 21);
            this.m_txtBoxIPAddressVersion.TabIndex = 10;
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_txtBoxIPAddressVersion, "IP Address");
            // 
            // m_lblIPAddressVersion
            // 
            this.m_lblIPAddressVersion.AutoSize = true;
            this.m_lblIPAddressVersion.Location = new System.Drawing.Point(20, 68);
            this.m_lblIPAddressVersion.Name = "m_lblIPAddressVersion";
            this.m_lblIPAddressVersion.Size = new System.Drawing.Size(58, 13);
            this.m_lblIPAddressVersion.TabIndex = 9;
            this.m_lblIPAddressVersion.Text = "IP Address";
            // 
            // m_chkVersion
            // 
            this.m_chkVersion.AutoSize = true;
            this.m_chkVersion.Location = new System.Drawing.Point(21, 19);
            this.m_chkVersion.Name = "m_chkVersion";
            this.m_chkVersion.Size = new System.Drawing.Size(112, 17);
            this.m_chkVersion.TabIndex = 0;
            this.m_chkVersion.Text = "Version Download";
            this.m_chkVersion.UseVisualStyleBackColor = true;
            // 
            // m_tabPageLeaseLine
            // 
            this.m_tabPageLeaseLine.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_tabPageLeaseLine.Controls.Add(this.m_GrpBoxLeaseLic);
            this.m_tabPageLeaseLine.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageLeaseLine.Name = "m_tabPageLeaseLine";
            this.m_tabPageLeaseLine.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageLeaseLine.Size = new System.Drawing.Size(247, 221);
            this.m_tabPageLeaseLine.TabIndex = 4;
            this.m_tabPageLeaseLine.Text = "Lease Line";
            // 
            // m_GrpBoxLeaseLic
            // 
            this.m_GrpBoxLeaseLic.Controls.Add(this.m_BtnCancleLeaseLic);
            this.m_GrpBoxLeaseLic.Controls.Add(this.m_BtnOKLeaseLic);
            this.m_GrpBoxLeaseLic.Controls.Add(this.m_lblTPServer);
            this.m_GrpBoxLeaseLic.Controls.Add(this.m_TxtBoxChartSuite);
            this.m_GrpBoxLeaseLic.Controls.Add(this.m_TxtBoxTPServer);
            this.m_GrpBoxLeaseLic.Controls.Add(this.m_lblChartSuite);
            this.m_GrpBoxLeaseLic.Controls.Add(this.m_TxtBoxContents);
            this.m_GrpBoxLeaseLic.Controls.Add(this.m_lblContentsServer);
            this.m_GrpBoxLeaseLic.Controls.Add(this.m_lblFeedServer1);
            this.m_GrpBoxLeaseLic.Controls.Add(this.m_TxtBoxFDSrvr2);
            this.m_GrpBoxLeaseLic.Controls.Add(this.m_TxtBoxFDSrvr1);
            this.m_GrpBoxLeaseLic.Controls.Add(this.m_TxtBoxFDSrvr3);
            this.m_GrpBoxLeaseLic.Controls.Add(this.m_lblFeedServer3);
            this.m_GrpBoxLeaseLic.Controls.Add(this.m_lblFeedServer2);
            this.m_GrpBoxLeaseLic.Controls.Add(this.m_TxtBoxAuthentication);
            this.m_GrpBoxLeaseLic.Controls.Add(this.m_LalbelAuthentication);
            this.m_GrpBoxLeaseLic.Controls.Add(this.m_ChkLeaseLic);
            this.m_GrpBoxLeaseLic.Location = new System.Drawing.Point(9, 6);
            this.m_GrpBoxLeaseLic.Name = "m_GrpBoxLeaseLic";
            this.m_GrpBoxLeaseLic.Size = new System.Drawing.Size(228, 212);
            this.m_GrpBoxLeaseLic.TabIndex = 3;
            this.m_GrpBoxLeaseLic.TabStop = false;
            this.m_GrpBoxLeaseLic.Text = "Lease Line";
            // 
            // m_BtnCancleLeaseLic
            // 
            this.m_BtnCancleLeaseLic.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnCancleLeaseLic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnCancleLeaseLic.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_BtnCancleLeaseLic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnCancleLeaseLic.Location = new System.Drawing.Point(123, 184);
            this.m_BtnCancleLeaseLic.Name = "m_BtnCancleLeaseLic";
            this.m_BtnCancleLeaseLic.Size = new System.Drawing.Size(67, 25);
            this.m_BtnCancleLeaseLic.TabIndex = 10;
            this.m_BtnCancleLeaseLic.Text = "&Cancel";
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_BtnCancleLeaseLic, "Cancel");
            this.m_BtnCancleLeaseLic.UseVisualStyleBackColor = false;
            this.m_BtnCancleLeaseLic.Click += new System.EventHandler(this.m_BtnCancleLeaseLic_Click);
            // 
            // m_BtnOKLeaseLic
            // 
            this.m_BtnOKLeaseLic.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnOKLeaseLic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnOKLeaseLic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnOKLeaseLic.Location = new System.Drawing.Point(33, 184);
            this.m_BtnOKLeaseLic.Name = "m_BtnOKLeaseLic";
            this.m_BtnOKLeaseLic.Size = new System.Drawing.Size(67, 25);
            this.m_BtnOKLeaseLic.TabIndex = 9;
            this.m_BtnOKLeaseLic.Text = "&Ok";
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_BtnOKLeaseLic, "OK");
            this.m_BtnOKLeaseLic.UseVisualStyleBackColor = false;
            this.m_BtnOKLeaseLic.Click += new System.EventHandler(this.m_BtnOKLeaseLic_Click);
            // 
            // m_lblTPServer
            // 
            this.m_lblTPServer.AutoSize = true;
            this.m_lblTPServer.Location = new System.Drawing.Point(20, 142);
            this.m_lblTPServer.Name = "m_lblTPServer";
            this.m_lblTPServer.Size = new System.Drawing.Size(60, 13);
            this.m_lblTPServer.TabIndex = 41;
            this.m_lblTPServer.Text = "Tickerplant";
            // 
            // m_TxtBoxChartSuite
            // 
            this.m_TxtBoxChartSuite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxChartSuite.Enabled = false;
            this.m_TxtBoxChartSuite.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxChartSuite.Location = new System.Drawing.Point(102, 162);
            this.m_TxtBoxChartSuite.MaxLength = 15;
            this.m_TxtBoxChartSuite.Name = "m_TxtBoxChartSuite";
            this.m_TxtBoxChartSuite.Size = new System.Drawing.Size(113, 21);
            this.m_TxtBoxChartSuite.TabIndex = 8;
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_TxtBoxChartSuite, "Chat");
            // 
            // m_TxtBoxTPServer
            // 
            this.m_TxtBoxTPServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxTPServer.Enabled = false;
            this.m_TxtBoxTPServer.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxTPServer.Location = new System.Drawing.Point(102, 140);
            this.m_TxtBoxTPServer.MaxLength = 15;
            this.m_TxtBoxTPServer.Name = "m_TxtBoxTPServer";
            this.m_TxtBoxTPServer.Size = new System.Drawing.Size(113, 21);
            this.m_TxtBoxTPServer.TabIndex = 7;
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_TxtBoxTPServer, "Tickerplant");
            // 
            // m_lblChartSuite
            // 
            this.m_lblChartSuite.AutoSize = true;
            this.m_lblChartSuite.Location = new System.Drawing.Point(20, 164);
            this.m_lblChartSuite.Name = "m_lblChartSuite";
            this.m_lblChartSuite.Size = new System.Drawing.Size(29, 13);
            this.m_lblChartSuite.TabIndex = 36;
            this.m_lblChartSuite.Text = "Chat";
            // 
            // m_TxtBoxContents
            // 
            this.m_TxtBoxContents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxContents.Enabled = false;
            this.m_TxtBoxContents.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxContents.Location = new System.Drawing.Point(102, 118);
            this.m_TxtBoxContents.MaxLength = 15;
            this.m_TxtBoxContents.Name = "m_TxtBoxContents";
            this.m_TxtBoxContents.Size = new System.Drawing.Size(113, 21);
            this.m_TxtBoxContents.TabIndex = 6;
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_TxtBoxContents, "Contents");
            // 
            // m_lblContentsServer
            // 
            this.m_lblContentsServer.AutoSize = true;
            this.m_lblContentsServer.Location = new System.Drawing.Point(20, 120);
            this.m_lblContentsServer.Name = "m_lblContentsServer";
            this.m_lblContentsServer.Size = new System.Drawing.Size(49, 13);
            this.m_lblContentsServer.TabIndex = 34;
            this.m_lblContentsServer.Text = "Contents";
            // 
            // m_lblFeedServer1
            // 
            this.m_lblFeedServer1.AutoSize = true;
            this.m_lblFeedServer1.Location = new System.Drawing.Point(20, 54);
            this.m_lblFeedServer1.Name = "m_lblFeedServer1";
            this.m_lblFeedServer1.Size = new System.Drawing.Size(40, 13);
            this.m_lblFeedServer1.TabIndex = 33;
            this.m_lblFeedServer1.Text = "Feed 1";
            // 
            // m_TxtBoxFDSrvr2
            // 
            this.m_TxtBoxFDSrvr2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxFDSrvr2.Enabled = false;
            this.m_TxtBoxFDSrvr2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxFDSrvr2.Location = new System.Drawing.Point(102, 74);
            this.m_TxtBoxFDSrvr2.MaxLength = 15;
            this.m_TxtBoxFDSrvr2.Name = "m_TxtBoxFDSrvr2";
            this.m_TxtBoxFDSrvr2.Size = new System.Drawing.Size(113, 21);
            this.m_TxtBoxFDSrvr2.TabIndex = 4;
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_TxtBoxFDSrvr2, "FEEDHOST1");
            // 
            // m_TxtBoxFDSrvr1
            // 
            this.m_TxtBoxFDSrvr1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxFDSrvr1.Enabled = false;
            this.m_TxtBoxFDSrvr1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxFDSrvr1.Location = new System.Drawing.Point(102, 52);
            this.m_TxtBoxFDSrvr1.MaxLength = 15;
            this.m_TxtBoxFDSrvr1.Name = "m_TxtBoxFDSrvr1";
            this.m_TxtBoxFDSrvr1.Size = new System.Drawing.Size(113, 21);
            this.m_TxtBoxFDSrvr1.TabIndex = 3;
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_TxtBoxFDSrvr1, "SBS");
            // 
            // m_TxtBoxFDSrvr3
            // 
            this.m_TxtBoxFDSrvr3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxFDSrvr3.Enabled = false;
            this.m_TxtBoxFDSrvr3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxFDSrvr3.Location = new System.Drawing.Point(102, 96);
            this.m_TxtBoxFDSrvr3.MaxLength = 15;
            this.m_TxtBoxFDSrvr3.Name = "m_TxtBoxFDSrvr3";
            this.m_TxtBoxFDSrvr3.Size = new System.Drawing.Size(113, 21);
            this.m_TxtBoxFDSrvr3.TabIndex = 5;
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_TxtBoxFDSrvr3, "FEEDHOST2");
            // 
            // m_lblFeedServer3
            // 
            this.m_lblFeedServer3.AutoSize = true;
            this.m_lblFeedServer3.Location = new System.Drawing.Point(20, 98);
            this.m_lblFeedServer3.Name = "m_lblFeedServer3";
            this.m_lblFeedServer3.Size = new System.Drawing.Size(40, 13);
            this.m_lblFeedServer3.TabIndex = 29;
            this.m_lblFeedServer3.Text = "Feed 3";
            // 
            // m_lblFeedServer2
            // 
            this.m_lblFeedServer2.AutoSize = true;
            this.m_lblFeedServer2.Location = new System.Drawing.Point(20, 76);
            this.m_lblFeedServer2.Name = "m_lblFeedServer2";
            this.m_lblFeedServer2.Size = new System.Drawing.Size(40, 13);
            this.m_lblFeedServer2.TabIndex = 28;
            this.m_lblFeedServer2.Text = "Feed 2";
            // 
            // m_TxtBoxAuthentication
            // 
            this.m_TxtBoxAuthentication.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxAuthentication.Enabled = false;
            this.m_TxtBoxAuthentication.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxAuthentication.Location = new System.Drawing.Point(102, 30);
            this.m_TxtBoxAuthentication.MaxLength = 15;
            this.m_TxtBoxAuthentication.Name = "m_TxtBoxAuthentication";
            this.m_TxtBoxAuthentication.Size = new System.Drawing.Size(113, 21);
            this.m_TxtBoxAuthentication.TabIndex = 2;
            this.m_ClientConfigurationtoolTip.SetToolTip(this.m_TxtBoxAuthentication, "LBS");
            // 
            // m_LalbelAuthentication
            // 
            this.m_LalbelAuthentication.AutoSize = true;
            this.m_LalbelAuthentication.Location = new System.Drawing.Point(20, 32);
            this.m_LalbelAuthentication.Name = "m_LalbelAuthentication";
            this.m_LalbelAuthentication.Size = new System.Drawing.Size(75, 13);
            this.m_LalbelAuthentication.TabIndex = 9;
            this.m_LalbelAuthentication.Text = "Authentication";
            // 
            // m_ChkLeaseLic
            // 
            this.m_ChkLeaseLic.AutoSize = true;
            this.m_ChkLeaseLic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ChkLeaseLic.Location = new System.Drawing.Point(21, 14);
            this.m_ChkLeaseLic.Name = "m_ChkLeaseLic";
            this.m_ChkLeaseLic.Size = new System.Drawing.Size(88, 17);
            this.m_ChkLeaseLic.TabIndex = 1;
            this.m_ChkLeaseLic.Text = "Lease Line";
            this.m_ChkLeaseLic.UseVisualStyleBackColor = true;
            this.m_ChkLeaseLic.CheckedChanged += new System.EventHandler(this.m_ChkBoxLeaseLic_CheckedChanged);
            // 
            // cTickerPlantButton1
            // 
            this.cTickerPlantButton1.BackColor = System.Drawing.SystemColors.Window;
            this.cTickerPlantButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cTickerPlantButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cTickerPlantButton1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantButton1.Location = new System.Drawing.Point(125, 189);
            this.cTickerPlantButton1.Name = "cTickerPlantButton1";
            this.cTickerPlantButton1.Size = new System.Drawing.Size(67, 25);
            this.cTickerPlantButton1.TabIndex = 18;
            this.cTickerPlantButton1.Text = "&Cancel";
            this.m_ClientConfigurationtoolTip.SetToolTip(this.cTickerPlantButton1, "Cancel");
            this.cTickerPlantButton1.UseVisualStyleBackColor = false;
            // 
            // cTickerPlantButton2
            // 
            this.cTickerPlantButton2.BackColor = System.Drawing.SystemColors.Window;
            this.cTickerPlantButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cTickerPlantButton2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTickerPlantButton2.Location = new System.Drawing.Point(38, 189);
            this.cTickerPlantButton2.Name = "cTickerPlantButton2";
            this.cTickerPlantButton2.Size = new System.Drawing.Size(67, 25);
            this.cTickerPlantButton2.TabIndex = 17;
            this.cTickerPlantButton2.Text = "&Ok";
            this.m_ClientConfigurationtoolTip.SetToolTip(this.cTickerPlantButton2, "OK");
            this.cTickerPlantButton2.UseVisualStyleBackColor = false;
            // 
            // cTickerPlantTextBoxIPAddr1
            // 
            this.cTickerPlantTextBoxIPAddr1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cTickerPlantTextBoxIPAddr1.Enabled = false;
            this.cTickerPlantTextBoxIPAddr1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cTickerPlantTextBoxIPAddr1.Location = new System.Drawing.Point(87, 65);
            this.cTickerPlantTextBoxIPAddr1.MaxLength = 15;
            this.cTickerPlantTextBoxIPAddr1.Name = "cTickerPlantTextBoxIPAddr1";
            this.cTickerPlantTextBoxIPAddr1.Size = new System.Drawing.Size(113, 21);
            this.cTickerPlantTextBoxIPAddr1.TabIndex = 10;
            this.m_ClientConfigurationtoolTip.SetToolTip(this.cTickerPlantTextBoxIPAddr1, "IP Address");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.textBox2);
            this.groupBox1.Controls.Add(this.cTickerPlantTextBoxPassword1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cTickerPlantRadioButton1);
            this.groupBox1.Controls.Add(this.cTickerPlantRadioButton2);
            this.groupBox1.Controls.Add(this.cTickerPlantTextBoxIPAddr1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(228, 180);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Download Version";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 33;
            this.label2.Text = "Folder Path";
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Location = new System.Drawing.Point(87, 123);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(113, 20);
            this.textBox1.TabIndex = 32;
            this.textBox1.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Location = new System.Drawing.Point(87, 95);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(113, 20);
            this.textBox2.TabIndex = 31;
            // 
            // cTickerPlantTextBoxPassword1
            // 
            this.cTickerPlantTextBoxPassword1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cTickerPlantTextBoxPassword1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cTickerPlantTextBoxPassword1.Location = new System.Drawing.Point(87, 149);
            this.cTickerPlantTextBoxPassword1.MaxLength = 8;
            this.cTickerPlantTextBoxPassword1.Name = "cTickerPlantTextBoxPassword1";
            this.cTickerPlantTextBoxPassword1.PasswordChar = '*';
            this.cTickerPlantTextBoxPassword1.Size = new System.Drawing.Size(113, 21);
            this.cTickerPlantTextBoxPassword1.TabIndex = 30;
            this.cTickerPlantTextBoxPassword1.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 155);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "Password";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 126);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = "User Id";
            this.label4.Visible = false;
            // 
            // cTickerPlantRadioButton1
            // 
            this.cTickerPlantRadioButton1.AutoSize = true;
            this.cTickerPlantRadioButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantRadioButton1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantRadioButton1.Location = new System.Drawing.Point(102, 41);
            this.cTickerPlantRadioButton1.Name = "cTickerPlantRadioButton1";
            this.cTickerPlantRadioButton1.Size = new System.Drawing.Size(53, 17);
            this.cTickerPlantRadioButton1.TabIndex = 27;
            this.cTickerPlantRadioButton1.TabStop = true;
            this.cTickerPlantRadioButton1.Text = "Local";
            this.cTickerPlantRadioButton1.UseVisualStyleBackColor = true;
            // 
            // cTickerPlantRadioButton2
            // 
            this.cTickerPlantRadioButton2.AutoSize = true;
            this.cTickerPlantRadioButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantRadioButton2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantRadioButton2.Location = new System.Drawing.Point(23, 41);
            this.cTickerPlantRadioButton2.Name = "cTickerPlantRadioButton2";
            this.cTickerPlantRadioButton2.Size = new System.Drawing.Size(65, 17);
            this.cTickerPlantRadioButton2.TabIndex = 26;
            this.cTickerPlantRadioButton2.TabStop = true;
            this.cTickerPlantRadioButton2.Text = "Default";
            this.cTickerPlantRadioButton2.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "IP Address";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(21, 19);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(112, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Version Download";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // CFrmClientConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(257, 260);
            this.Controls.Add(this.m_TabCtrlClientConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmClientConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Network - Settings";
            this.Load += new System.EventHandler(this.CClientConfiguration_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CClientConfiguration_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmClientConfiguration_KeyDown);
            this.m_TabCtrlClientConfig.ResumeLayout(false);
            this.m_TabCtrlGeneral.ResumeLayout(false);
            this.m_GroupBoxServer.ResumeLayout(false);
            this.m_GroupBoxServer.PerformLayout();
            this.m_TabCtrlProxy.ResumeLayout(false);
            this.m_GroupBoxProxy.ResumeLayout(false);
            this.m_GroupBoxProxy.PerformLayout();
            this.m_GroupBoxAuthentication.ResumeLayout(false);
            this.m_GroupBoxAuthentication.PerformLayout();
            this.m_TabAdvancedSetting.ResumeLayout(false);
            this.m_grpBoxDownload.ResumeLayout(false);
            this.m_grpBoxDownload.PerformLayout();
            this.m_tabPageVersion.ResumeLayout(false);
            this.m_grpBoxVersion.ResumeLayout(false);
            this.m_grpBoxVersion.PerformLayout();
            this.m_tabPageLeaseLine.ResumeLayout(false);
            this.m_GrpBoxLeaseLic.ResumeLayout(false);
            this.m_GrpBoxLeaseLic.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
