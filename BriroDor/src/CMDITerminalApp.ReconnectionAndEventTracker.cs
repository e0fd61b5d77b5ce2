/*
 * Restores the terminal's server connection after it drops, and opens the Time & Sales and event
 * tracker child windows. StartReconnection puts the status bar into a reconnecting state and
 * starts a Windows Forms timer. Each tick checks domain credentials when domain login is on, then
 * calls AutoReconnect. AutoReconnect re-initialises the communication interface with a parameter
 * string built by GetRegistryValues, logs on again and, while m_nReconnectionStatus is 1,
 * re-requests the broadcasts of windows already open. The menu handlers check initialisation,
 * login, menu state and the worksheet window limit, then create a child form, add its
 * ProcessMessage to a shared multicast pump delegate and wire its request events back to this
 * form.
 */
using TickerPlant_Common;
using TickerPlant_UI;
using VelviNor;
using SelveLor;
using DalvaRix;
using NorviNor;
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using System.Configuration.Install;
using BriroDor.Properties;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the pipe-delimited "|KEY=value|...|" string that InitialiseNetworkComponent
        /// receives, written into fstr_initialize_parameter_values. A configured proxy address
        /// takes priority; otherwise the LBS address is used. Returns 0 once the string is built,
        /// even when name resolution failed, and -1 only when an exception reaches the outer catch.
        /// In that case the ref string keeps whatever the caller passed in.
        /// </summary>
        private short GetRegistryValues(bool f_bIsReconnecting, string fstr_RemoteAddrs, ref string fstr_initialize_parameter_values)
        {
            try
            {


                // The proxy branch runs only for a non-null value that is not blank after
                // trimming. A value of spaces alone falls through to the LBS branch.
                if (m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue != null &&
                    m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Trim() != "")
                {
                    //To split the Proxy Remote Address Values as IPAddress and Port Number(:port)
                    int l_intIndexOfColon = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.IndexOf(':');
                    // A missing colon (index -1) is only logged here. The Substring call below
                    // then gets a negative length and throws, which ends in the outer catch and a
                    // return of -1. A leading colon (index 0) yields an empty host.
                    if (l_intIndexOfColon <= 0)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " SetRegistryValues()", " colun (:) not found in proxy Remote address", CCommonConstants.MSG_TYPE_ERROR);
                    }
                    // The split is at the first colon, and the port part keeps its colon. For
                    // example, "host:8080" gives "host" and ":8080", so the two can later be
                    // joined by plain concatenation.
                    string str_ProxyIPAddress = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Substring(0, l_intIndexOfColon);
                    string str_PortNumber = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Substring(l_intIndexOfColon);

                    string str_ProxyAddress = "";
                    string l_strProxyDomainUserName = "";
                    string l_strProxyDomainPassword = "";
                    string l_strProxyDomainName = "";
                    System.Net.IPAddress l_objProxyIPAddress;

                    // A host that is already an IP literal skips DNS entirely and is used as
                    // written.
                    bool isValid = IPAddress.TryParse(str_ProxyIPAddress, out l_objProxyIPAddress);
                    if (isValid == false)
                    {
                        bool l_bResolved = false;
                        // This pre-set value is the fallback. If all three lookups below fail, the
                        // unresolved host name plus port is what goes into the parameter string.
                        str_ProxyAddress = str_ProxyIPAddress + str_PortNumber;
                        try
                        {
                            // The first of up to three lookups. Each later one runs only while
                            // l_bResolved is still false, so the first that succeeds wins and its
                            // exceptions are only logged.
                            System.Net.IPHostEntry l_objProxyHostEntry = System.Net.Dns.GetHostEntry(str_ProxyIPAddress);
                            IPAddress[] l_objProxyAddr = l_objProxyHostEntry.AddressList;
                            // Only the first entry of the address list is used. With several
                            // addresses for one name, whichever the resolver lists first is
                            // chosen.
                            str_ProxyAddress = l_objProxyAddr[0] + str_PortNumber;;
                            l_bResolved = true;
                        }
                        catch (Exception error)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "SetRegistryValues() ", " DNS.GetHostEntry() is not able to resolve Proxy IP address  " + str_ProxyAddress + "Exception:  " + error.Message, CCommonConstants.MSG_TYPE_ERROR);
                        }
                        if (l_bResolved == false)
                        {
                            try
                            {
                                // Second attempt, used only when GetHostEntry threw.
                                IPAddress[] l_objProxyAddr = System.Net.Dns.GetHostAddresses(str_ProxyIPAddress);
                                str_ProxyAddress = l_objProxyAddr[0] + str_PortNumber;

                                l_bResolved = true;
                            }
                            catch (Exception error)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "SetRegistryValues() ", " DNS.GetHostAddresses() is not able to resolve Proxy IP address  " + str_ProxyAddress + "Exception:  " + error.Message, CCommonConstants.MSG_TYPE_ERROR);
                            }
                        }
                        if (l_bResolved == false)
                        {
                            try
                            {
                                // Last attempt, used only when both earlier lookups threw.
                                System.Net.IPHostEntry l_objProxyHostEntry = System.Net.Dns.Resolve(str_ProxyIPAddress);
                                IPAddress[] l_objProxyAddr = l_objProxyHostEntry.AddressList;
                                str_ProxyAddress = l_objProxyAddr[0] + str_PortNumber;

                                l_bResolved = true;
                            }
                            catch (Exception error)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "SetRegistryValues() ", " DNS.Resolve() is not able to resolve Proxy IP address  " + str_ProxyAddress + "Exception:  " + error.Message, CCommonConstants.MSG_TYPE_ERROR);
                            }
                        }

                        // The warning box appears only for an interactive login. During
                        // timer-driven reconnection (f_bIsReconnecting true) the failure is only
                        // logged, so repeated retries do not stack dialogs.
                        if (l_bResolved == false && f_bIsReconnecting == false)
                        {
                            TickerPlant_Common.CTopMostMessageBox.Show("Please Check the Network Settings Through Tools --> Configuration Option", "Login", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        // An IP literal is rejoined unchanged, e.g. a dotted IPv4 host plus
                        // ":8080".
                        str_ProxyAddress = str_ProxyIPAddress + str_PortNumber;
                    }

                    // Domain credentials are filled in only when domain login is enabled.
                    // Otherwise the three domain keys are still written, with empty values.
                    if (CCommonFunctions.m_bDomainLoginEnabled)
                    {
                        l_strProxyDomainUserName = m_strDomainUserName;
                        l_strProxyDomainPassword = m_strDomainPassword;
                        l_strProxyDomainName = m_strDomainName;
                    }
                    // A null fstr_RemoteAddrs makes Trim throw, which ends in the outer catch. An
                    // empty or blank value selects the registry LBS address.
                    if (fstr_RemoteAddrs.Trim() == "")
                    {
                        // Here the data-client remote is the raw LBS registry value, not resolved
                        // through DNS. Only the proxy address is resolved, and it is written to
                        // both the proxy remote and proxy host keys.
                        fstr_initialize_parameter_values = "|" + CCommonConstants.IPC_DATA_CLI_REMOTE + "=" + m_stRegistryValuesStructure.LBSRegistryValue
                                                        + "|" + CCommonConstants.IPC_PROXY_REMOTE + "=" + str_ProxyAddress
                                                        + "|" + CCommonConstants.IPC_PROXY_HOST + "=" + str_ProxyAddress
                                                        + "|" + CCommonConstants.IPC_PROXY_USER + "=" + m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue
                                                        + "|" + CCommonConstants.IPC_PROXY_PASSWORD + "=" + m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue
                                                        + "|" + CCommonConstants.IPC_PROXY_DOMAIN_USER + "=" + l_strProxyDomainUserName
                                                        + "|" + CCommonConstants.IPC_PROXY_DOMAIN_PASSWORD + "=" + l_strProxyDomainPassword
                                                        + "|" + CCommonConstants.IPC_PROXY_DOMAIN_NAME + "=" + l_strProxyDomainName
                                                        + "|";
                    }
                    else
                    {
                        // The caller's remote address replaces the LBS value for the data client.
                        // All proxy and credential keys are built the same way as in the branch
                        // above.
                        fstr_initialize_parameter_values = "|" + CCommonConstants.IPC_DATA_CLI_REMOTE + "=" + fstr_RemoteAddrs
                                                        + "|" + CCommonConstants.IPC_PROXY_REMOTE + "=" + str_ProxyAddress
                                                        + "|" + CCommonConstants.IPC_PROXY_HOST + "=" + str_ProxyAddress
                                                        + "|" + CCommonConstants.IPC_PROXY_USER + "=" + m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue
                                                        + "|" + CCommonConstants.IPC_PROXY_PASSWORD + "=" + m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue
                                                        + "|" + CCommonConstants.IPC_PROXY_DOMAIN_USER + "=" + l_strProxyDomainUserName
                                                        + "|" + CCommonConstants.IPC_PROXY_DOMAIN_PASSWORD + "=" + l_strProxyDomainPassword
                                                        + "|" + CCommonConstants.IPC_PROXY_DOMAIN_NAME + "=" + l_strProxyDomainName
                                                        + "|";
                    }
                }
                else
                {
                    // With no proxy configured, the LBS address is used. If the LBS value is null,
                    // nothing is written and the method still returns 0.
                    object obj = m_stRegistryValuesStructure.LBSRegistryValue;

                    if (obj != null)
                    {
                        obj.ToString();
                        // The same colon rule as the proxy branch applies: -1 leads to an
                        // exception from Substring and a return of -1 from the outer catch.
                        int l_intIndexOfColon = m_stRegistryValuesStructure.LBSRegistryValue.IndexOf(':');
                        if (l_intIndexOfColon <= 0)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " SetRegistryValues()", " colun (:) not found in LBS address", CCommonConstants.MSG_TYPE_ERROR);
                        }
                        // For example, "host:9000" splits into "host" and ":9000". The port part
                        // keeps its colon so it can be appended directly to a resolved address.
                        string str_IPAddress = m_stRegistryValuesStructure.LBSRegistryValue.Substring(0, l_intIndexOfColon);
                        string str_PortNumber = m_stRegistryValuesStructure.LBSRegistryValue.Substring(l_intIndexOfColon);
                        string str_Address = "";
                        System.Net.IPAddress l_objIPAddress;
                        // Only a non-IP host goes through the same three-step DNS fallback as the
                        // proxy.
                        bool isValid = IPAddress.TryParse(str_IPAddress, out l_objIPAddress);
                        if (isValid == false)
                        {
                            bool l_bResolved = false;
                            // Fallback value if every lookup below fails: the unresolved name with
                            // its port.
                            str_Address = str_IPAddress + str_PortNumber;
                            try
                            {
                                System.Net.IPHostEntry l_objHostEntry = System.Net.Dns.GetHostEntry(str_IPAddress);
                                IPAddress[] l_objAddr = l_objHostEntry.AddressList;
                                // The first address in the list is taken, as in the proxy branch.
                                str_Address = l_objAddr[0] + str_PortNumber; ;
                                l_bResolved = true;
                            }
                            catch (Exception error)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "SetRegistryValues() ", " DNS.GetHostEntry() is not able to resolve LBS IP address  " + str_Address + "Exception:  " + error.Message, CCommonConstants.MSG_TYPE_ERROR);
                            }
                            if (l_bResolved == false)
                            {
                                try
                                {
                                    // Second lookup, reached only when GetHostEntry threw.
                                    IPAddress[] l_objAddr = System.Net.Dns.GetHostAddresses(str_IPAddress);
                                    str_Address = l_objAddr[0] + str_PortNumber;

                                    l_bResolved = true;
                                }
                                catch (Exception error)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "SetRegistryValues() ", " DNS.GetHostAddresses() is not able to resolve LBS IP address  " + str_Address + "Exception:  " + error.Message, CCommonConstants.MSG_TYPE_ERROR);
                                }
                            }
                            if (l_bResolved == false)
                            {
                                try
                                {
                                    // Third lookup, reached only when the two before it threw.
                                    System.Net.IPHostEntry l_objHostEntry = System.Net.Dns.Resolve(str_IPAddress);
                                    IPAddress[] l_objAddr = l_objHostEntry.AddressList;
                                    str_Address = l_objAddr[0] + str_PortNumber;

                                    l_bResolved = true;
                                }
                                catch (Exception error)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "SetRegistryValues() ", " DNS.Resolve() is not able to resolve LBS IP address  " + str_Address + "Exception:  " + error.Message, CCommonConstants.MSG_TYPE_ERROR);
                                }
                            }

                            // As for the proxy, the dialog is suppressed while reconnecting.
                            if (l_bResolved == false && f_bIsReconnecting == false)
                            {
                                TickerPlant_Common.CTopMostMessageBox.Show("Please Check the Network Settings Through Tools --> Configuration Option", "Login", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            str_Address = str_IPAddress + str_PortNumber;
                        }
                        // Without a proxy and without a caller address, the resolved LBS address
                        // fills both the data-client remote key and the proxy remote key.
                        if (fstr_RemoteAddrs.Trim() == "")
                        {
                            fstr_initialize_parameter_values = "|" + CCommonConstants.IPC_DATA_CLI_REMOTE + "=" + str_Address
                                                            + "|" + CCommonConstants.IPC_PROXY_REMOTE + "=" + str_Address
                                                            + "|";
                        }
                        else
                        {
                            // The caller's address goes to the data client, while the resolved LBS
                            // address still fills the proxy remote key.
                            fstr_initialize_parameter_values = "|" + CCommonConstants.IPC_DATA_CLI_REMOTE + "=" + fstr_RemoteAddrs
                                                            + "|" + CCommonConstants.IPC_PROXY_REMOTE + "=" + str_Address
                                                            + "|";
                        }

                    }
                }//Else block of If For Proxy Remote address ends  
                
                // Reached after either branch, including the cases where DNS resolution failed or
                // the LBS value was null.
                return 0;
            }
            catch (Exception error)
            {
                // Catches errors such as a negative Substring length or a null fstr_RemoteAddrs,
                // logs them and reports -1 to the caller.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "SetRegistryValues()", " SetRegistryValues " + error.Message, CCommonConstants.MSG_TYPE_ERROR);
                return -1;
            }
        }

        /// <summary>
        /// Starts the retry loop after a lost connection. Nothing is done when a logoff request has
        /// already been sent or when UI initialisation failed, so a deliberate logoff or a broken
        /// startup is not turned into reconnection attempts. Always returns 0.
        /// </summary>
        private short StartReconnection()
        {
            if (m_nLogOffRequestStatus == CCommonConstants.LOGOFF_REQUEST_SEND)
                return 0;
            if (m_nUIInitializationStatus == CCommonConstants.UI_INITIALIZATION_FAILED)
                return 0;

            // a reconnection: AutoReconnect asks the broadcasts of the open windows again once logged on
            m_nReconnectionStatus = 1;
            // Login configuration is enabled again while the connection is down. AutoReconnect
            // disables it once a workspace is restored.
            EnableLoginConfiguration(true);
            // The disconnect sound plays only on the transition into the reconnecting state. A
            // repeat call finds the status text already set and stays silent.
            if (m_StatBarPanelLogin.Text != "Reconnecting to Server...")
            {
                System.Media.SoundPlayer l_objSound = new System.Media.SoundPlayer(BriroDor.Properties.Resources.Disconnected);
                l_objSound.Play();
            }
            m_StatBarPanelLogin.Text = "Reconnecting to Server..."; 
            m_statWorkSpaceName.Text = "";
            m_StatusLabelBroadcast.Visible = false;
            m_statusLoginColor.BackgroundImage = ((System.Drawing.Image)(BriroDor.Properties.Resources.StatusLogOff));

            // A new timer is created on each call. Its tick handler stops it, and only the
            // non-domain failure path restarts it.
            m_objReConnectingTimer = new System.Windows.Forms.Timer();
            m_objReConnectingTimer.Interval = CCommonConstants.TICKERPLANT_RECONNECTING_INTERVAL;
            m_objReConnectingTimer.Tick += new EventHandler(m_objReConnectingTimer_Tick);
            m_objReConnectingTimer.Start();
            return 0;
        }

        /// <summary>
        /// One reconnection attempt per tick. The timer is stopped first so no further tick fires
        /// while the attempt runs, since it may show modal message boxes that keep the message loop
        /// pumping.
        /// </summary>
        private void m_objReConnectingTimer_Tick(Object sender, EventArgs e)
        {
            m_objReConnectingTimer.Enabled = false;
            m_objReConnectingTimer.Stop();
            // With domain login, the stored password is checked before reconnecting. An invalid
            // password ends the loop for good: the timer stays stopped and the status bar tells
            // the user to log in again.
            if (m_bDomainLoginEnabled)
            {
                if (-1 == IsDomainPasswordValid(m_strDomainUserName, m_strDomainPassword))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "IsDomainPasswordValid()", "Invalid password", CCommonConstants.MSG_TYPE_ERROR);
                    m_StatBarPanelLogin.Text = "Connection Lost : User has to login again.";
                    return;
                }
                else
                {
                    // In the domain case a failed AutoReconnect is logged and the timer is left
                    // stopped, so no further retry happens from here.
                    if (-1 == AutoReconnect())
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_objReConnectingTimer_Tick()", "AutoReconnect Failed.", CCommonConstants.MSG_TYPE_ERROR);
                        return;
                    } 
                }
            }
            else
            {
                if (m_bDomainLoginEnabled == false)
                {
                    // Without domain login, a failed attempt re-arms the same timer. Retries then
                    // repeat every TICKERPLANT_RECONNECTING_INTERVAL until AutoReconnect returns
                    // 0.
                    if (-1 == AutoReconnect())
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_objReConnectingTimer_Tick()", "AutoReconnect Failed.", CCommonConstants.MSG_TYPE_ERROR);
                        m_objReConnectingTimer.Enabled = true;
                        m_objReConnectingTimer.Start();
                        return;
                    }
                }

            }

        }
        /// <summary>
        /// Checks the user name and password by calling LogonUser against
        /// Environment.UserDomainName, the current session's domain, with the named logon type and
        /// provider constants. Returns 0 on success and -1 on failure. A failure also shows a
        /// warning box, including when called from the reconnection timer.
        /// </summary>
        public short IsDomainPasswordValid(string l_strUserName, string l_strDomainPassword)
        {
            IntPtr tokenHandle = IntPtr.Zero;
            const int LOGON_TYPE = 2;
            const int LOGON_PROVIDER = 0;
            bool l_bReturnValue = LogonUser(l_strUserName, Environment.UserDomainName, l_strDomainPassword, LOGON_TYPE, LOGON_PROVIDER, ref tokenHandle);
            if (l_bReturnValue)
            {
                // The token from a successful logon is needed only as proof that the credentials
                // are valid. Wrapping it in an owning SafeWaitHandle and closing it releases the
                // handle straight away.
                new Microsoft.Win32.SafeHandles.SafeWaitHandle(tokenHandle, true).Close();
                return 0;
            }
            else
            {
                TickerPlant_Common.CTopMostMessageBox.Show("Invalid Domain Password", "Login", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return -1;
        }
        /// <summary>
        /// Re-establishes the session when both the interface info and the interface itself report
        /// ERROR_CONNECTION_OPEN. It sends an initialise event, rebuilds the network parameters,
        /// re-initialises the network component and repeats the LBS logon. When the connection is
        /// not in that error state, the re-initialisation is skipped and only the reconnection
        /// restore below runs. Returns -1 if network initialisation or logon fails, otherwise 0.
        /// </summary>
        private short AutoReconnect()
        {
            if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == CCommonConstants.ERROR_CONNECTION_OPEN
                && (short)m_objCommCliInterface.IsConnectionOpen() == CCommonConstants.ERROR_CONNECTION_OPEN)
            {

                int l_nInitializeEvent = Convert.ToInt32(CCommonConstants.EventTypes.InitialiseEvent);
                // The initialise event is sent with the dummy UID before network initialisation,
                // reusing the interface info's input buffer and output string.
                m_objCommCliInterface.CommCli(l_nInitializeEvent, m_objCommCliInterfaceInfo.m_btInput, m_objCommCliInterfaceInfo.m_strOutput, CCommonConstants.DUMMY_UID);

                bool l_bIsReconnecting = true;
                string strTemp = "";
                // Passing true suppresses the DNS warning dialogs, and an empty remote address
                // makes the LBS registry value the data-client remote. strTemp is filled only if
                // GetRegistryValues reaches its end.
                GetRegistryValues(l_bIsReconnecting, "", ref strTemp);
                if (-1 == InitialiseNetworkComponent(strTemp))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "AutoReconnect()", "Initialise TickerPlantNetworkComponent Failed.", CCommonConstants.MSG_TYPE_ERROR);
                    TickerPlant_Common.CTopMostMessageBox.Show("Please Check the Network Settings Through Tools --> Configuration Option", "Login", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Only a failed network initialisation resets the comm interface connection. A
                    // failed logon below returns -1 without that reset.
                    ResetCommCliInterfaceConnection();
                    return (-1);
                }
                if (-1 == ProcessLBSLogonRequest())
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "AutoReconnect()", "ProcessLBSLogonRequest() Failed.", CCommonConstants.MSG_TYPE_ERROR);
                    return -1;
                }

            }
            // The restore runs only for a reconnection (status 1, set by StartReconnection). A
            // first login reaching this method skips it.
            if (m_nReconnectionStatus == 1)//Catch for only reconnection 
            {
                // The broadcast counters are zeroed before the existing windows re-request their
                // broadcasts, so counting starts fresh for the new session.
                m_nBCastProcessedItems = 0;
                m_nBCastSentForMarketWatch = 0;
                m_nBCastSentItems = 0;
                // The three re-requests cover market watch, event tracker and query windows. Each
                // failure is only logged, so one failing kind does not stop the others or change
                // the return value.
                if (-1 == ProcessExistingBroadCasts())
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "AutoReconnect()", "ProcessExistingBroadCasts() Failed.", CCommonConstants.MSG_TYPE_ERROR);
                }
                if (-1 == ProcessExistingEventTrackerBroadCasts())
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "AutoReconnect()", "ProcessExistingEventTrackerBroadCasts() Failed.", CCommonConstants.MSG_TYPE_ERROR);
                }

                if (-1 == ProcessExistingQueryBroadCasts())
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "AutoReconnect()", "ProcessExistingQueryBroadCasts() Failed.", CCommonConstants.MSG_TYPE_ERROR);
                }
                // The status bar goes back to the logged-in state: user id, broadcast label, login
                // image and the reconnected sound.
                m_StatBarPanelLogin.Text = m_strUserId;
                m_StatusLabelBroadcast.Visible = true;
                m_statusLoginColor.BackgroundImage = ((System.Drawing.Image)(BriroDor.Properties.Resources.StatusLogin));
                System.Media.SoundPlayer l_objSound = new System.Media.SoundPlayer(BriroDor.Properties.Resources.Reconnected);
                l_objSound.Play();
                // With a workspace selected, its name is shown and login configuration is disabled
                // again. With none, workspace configuration is enabled so one can be chosen.
                if (m_strSelectedWorkSpace != "")
                {
                    m_statWorkSpaceName.Text = " | Current WorkSpace: " + m_strSelectedWorkSpace;
                    EnableLoginConfiguration(false);
                }
                else
                {
                    EnableWorkSpaceConfiguration(true);
                }
                
                // The status list is cleared so only the success message from this reconnection
                // remains.
                m_ListViewShowStatus.Items.Clear();
                AddStatusInListView("Reconnected Successfully.");
            }//Catch for only reconnection end
            return 0;
        }


        private void eventTrackerToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens Time &amp; Sales. The column profile is disabled before the guards, so it is
        /// disabled even when a guard returns early. The guards are, in order: app initialised,
        /// login successful, both Equities and Time &amp; Sales menu items enabled, and the
        /// worksheet window limit not reached.
        /// </summary>
        private void m_MenuItemTimeSales_Click(object sender, EventArgs e)
        {
            EnableColumnProfile(false);
            if (m_nAppInitialised == CCommonConstants.TICKERPLANT_APP_NOT_INITIALIZED)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " timeNSalesToolStripMenuItem_Click()", " Application not initialised.", CCommonConstants.MSG_TYPE_ERROR);
                return;
            }

            if (m_nLoginStatus == CCommonConstants.LOGIN_NOT_SUCCESSFUL)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " timeNSalesToolStripMenuItem_Click()", " m_nLginStatus Failed.", CCommonConstants.MSG_TYPE_ERROR);
                return;
            }
            if (m_MenuItemEquities.Enabled == false)
            {
                return;
            }
            if (m_MenuItemTimeSales.Enabled == false)
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            CfrmMarketWatch l_objMarketWatchForm = null;

            // The active child is recognised as a market watch only by its Name being
            // "CfrmMarketWatch". In that case the market watch opens Time & Sales itself instead
            // of a blank standalone window.
            if (this.ActiveMdiChild != null)
            {
                if (this.ActiveMdiChild.Name == "CfrmMarketWatch")
                {
                    l_objMarketWatchForm = (CfrmMarketWatch)this.ActiveMdiChild;
                }
            }

            if (l_objMarketWatchForm == null)
            {
                // A standalone window starts with blank scrip fields, the cash segment, no
                // portfolio and the not-from-market-watch flag.
                CFrmTimeSales l_objTSales = new CFrmTimeSales(" ", CCommonConstants.MARKET_SEGMENT_CASH, " ", CCommonConstants.PORTFOLIO_NOT_SELECTED, CCommonConstants.NOT_FROM_MARKET_WATCH);

                // The form's ProcessMessage joins the master pump delegate, so every message
                // pumped through it reaches this window along with every other Time & Sales window
                // already subscribed.
                if (m_objMasterDelegateToPumpData == null)
                {
                    m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objTSales.ProcessMessage);
                }
                else
                {
                    m_objMasterDelegateToPumpData += new m_objDelegateToPumpData(l_objTSales.ProcessMessage);
                }

                l_objTSales.StartPosition = FormStartPosition.CenterScreen;
                AttachUIFormEvents(l_objTSales);
                // Broadcast delete requests, drag-drop, link/unlink and CSV export from the window
                // are routed back to handlers on this form.
                l_objTSales.BcastDeleteRequestevent += new CFrmTimeSales.BcastDeleteRequest(l_objFrmTimeSales_BcastDeleteRequestevent);
                l_objTSales.m_EvntProcessTimeSalesOnDragDrop +=new CFrmTimeSales.m_DelProcessTimeSalesOnDragDrop(l_objFrmTimeSales_m_EvntProcessTimeSalesOnDragDrop);
                l_objTSales.m_eventLinked += new CFrmTimeSales.m_DelLinked(f_objfrm_m_eventBtnClickLinked);
                l_objTSales.m_eventUnlinked += new CFrmTimeSales.m_DelUnlinked(f_objfrm_m_eventBtnClickUnlinked);
                l_objTSales.m_objEventGetCSVString += new CFrmTimeSales.m_objGetCSVString(l_objFrmTimeAndSales_m_objEventGetCSVString);
                // the window's own activate, close and load events (as the market depth's: z-order, the pump on close,
                // the Window menu)
                l_objTSales.OnUIPictureChangeEvent += new CFrmTimeSales.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
                // Z-order changes and Window menu processing also go through this form's handlers.
                l_objTSales.MDIChildrenZOrderChangeEvent += new CFrmTimeSales.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
                l_objTSales.m_eventProcessMenutItemWindow += new CFrmTimeSales.m_objProcessMenuItemWindow(ProcessMenuItemWindows);
                // The MDI parent is set before Show so the window opens inside the terminal.
                l_objTSales.MdiParent = this;
                l_objTSales.Show();

            }
            else
            {
                l_objMarketWatchForm.ShowTimeNSales();
            }
           
        }

        /// <summary>
        /// Opens an equity event tracker after the same initialisation and login checks, plus
        /// Equities being both visible and enabled and the window limit. As with Time &amp; Sales,
        /// the column profile is disabled before any guard runs.
        /// </summary>
        private void m_MenuitemEventTrackerEquity_Click(object sender, EventArgs e)
        {
            EnableColumnProfile(false);
            if (m_nAppInitialised == CCommonConstants.TICKERPLANT_APP_NOT_INITIALIZED)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "eventTrackerToolStripMenuItem_Click()", " Application not initialised.", CCommonConstants.MSG_TYPE_ERROR);
                return;
            }

            if (m_nLoginStatus == CCommonConstants.LOGIN_NOT_SUCCESSFUL)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "eventTrackerToolStripMenuItem_Click()", " m_nLginStatus Failed.", CCommonConstants.MSG_TYPE_ERROR);
                return;
            }

            if (m_MenuItemEquities.Visible == false)
            {
                return;
            }
            if (m_MenuItemEquities.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            CFrmEventTracker l_objEventTrackerForm = new CFrmEventTracker();

            // All three event tracker kinds in this file share
            // m_objMasterDelegateToPumpDataToEventTracker. A message pumped through it reaches
            // every open tracker of any kind, and each form's ProcessMessage decides what to use.
            if (m_objMasterDelegateToPumpDataToEventTracker == null)
            {
                m_objMasterDelegateToPumpDataToEventTracker = new m_objDelegateToPumpDataToEventTracker(l_objEventTrackerForm.ProcessMessage);
            }
            else
            {
                m_objMasterDelegateToPumpDataToEventTracker += new m_objDelegateToPumpDataToEventTracker(l_objEventTrackerForm.ProcessMessage);
            }

            l_objEventTrackerForm.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objEventTrackerForm);
            // The tracker sends its subscribe and delete requests through this form, and looks up
            // scrip codes through GetScripCode.
            l_objEventTrackerForm.SendEventBCastRequestEvnt += new CFrmEventTracker.SendEventBCastRequest(this.SendEventTrackerRequestToInfoFeedServer);
            l_objEventTrackerForm.SendEventDelBCastRequestEvnt += new CFrmEventTracker.SendEventDelBCastRequest(this.SendDelEventTrackerRequest);
            l_objEventTrackerForm.m_eventGetScripCode += new frmUIBase.m_DelGetScripCode(GetScripCode);
            l_objEventTrackerForm.MdiParent = this;
            l_objEventTrackerForm.Show();
        }

        /// <summary>
        /// Opens the F&amp;O event tracker. It requires the F&amp;O event tracker privilege and an
        /// enabled Market menu instead of the Equities checks. The column profile is disabled only
        /// after every guard passes, unlike the Time &amp; Sales and equity handlers.
        /// </summary>
        private void m_MenuitemEventTrackerFAO_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == CCommonConstants.TICKERPLANT_APP_NOT_INITIALIZED)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "eventTrackerToolStripMenuItem_Click()", " Application not initialised.", CCommonConstants.MSG_TYPE_ERROR);
                return;
            }

            if (m_nLoginStatus == CCommonConstants.LOGIN_NOT_SUCCESSFUL)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "eventTrackerToolStripMenuItem_Click()", " m_nLginStatus Failed.", CCommonConstants.MSG_TYPE_ERROR);
                return;
            }

            if ((m_bIsFAOEventTrackerPrivilegeAllowed == false) || (m_MenuItemMarket.Enabled == false))
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);
            CFrmEventTrackerFAO l_objEventTrackerForm = new CFrmEventTrackerFAO();

            // The form is added to the shared event tracker pump delegate, next to the equity and
            // equity index trackers.
            if (m_objMasterDelegateToPumpDataToEventTracker == null)
            {
                m_objMasterDelegateToPumpDataToEventTracker = new m_objDelegateToPumpDataToEventTracker(l_objEventTrackerForm.ProcessMessage);
            }
            else
            {
                m_objMasterDelegateToPumpDataToEventTracker += new m_objDelegateToPumpDataToEventTracker(l_objEventTrackerForm.ProcessMessage);
            }
            l_objEventTrackerForm.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objEventTrackerForm);
            l_objEventTrackerForm.SendEventBCastRequestEvnt += new CFrmEventTrackerFAO.SendEventBCastRequest(this.SendEventTrackerRequestToInfoFeedServer);
            l_objEventTrackerForm.SendEventDelBCastRequestEvnt += new CFrmEventTrackerFAO.SendEventDelBCastRequest(this.SendDelEventTrackerRequest);
            // Besides the request events, the F&O tracker asks this form for the near/next/far
            // expiry list through GetEventExpiryPositionForMktEye.
            l_objEventTrackerForm.GetEventExpiryListForNearNextFar += new CFrmEventTrackerFAO.GetDelEventExpiryListForNearNextFar(this.GetEventExpiryPositionForMktEye);
            l_objEventTrackerForm.MdiParent = this;
            l_objEventTrackerForm.Show();
        }

        /// <summary>
        /// Opens the equity index event tracker with the same guards as the equity tracker. Here
        /// too the column profile is disabled only after the guards pass.
        /// </summary>
        private void m_MenuitemEventTrackerEquityIndex_Click(object sender, EventArgs e)
        {
            if (m_nAppInitialised == CCommonConstants.TICKERPLANT_APP_NOT_INITIALIZED)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "eventTrackerToolStripMenuItem_Click()", " Application not initialised.", CCommonConstants.MSG_TYPE_ERROR);
                return;
            }

            if (m_nLoginStatus == CCommonConstants.LOGIN_NOT_SUCCESSFUL)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "eventTrackerToolStripMenuItem_Click()", " m_nLginStatus Failed.", CCommonConstants.MSG_TYPE_ERROR);
                return;
            }

            if (m_MenuItemEquities.Visible == false)
            {
                return;
            }
            if (m_MenuItemEquities.Enabled == false)
            {
                return;
            }

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);
            CFrmEventTrackerEquityIndex l_objEventTrackerForm = new CFrmEventTrackerEquityIndex();

            // The form joins the same shared event tracker pump delegate as the other trackers.
            if (m_objMasterDelegateToPumpDataToEventTracker == null)
            {
                m_objMasterDelegateToPumpDataToEventTracker = new m_objDelegateToPumpDataToEventTracker(l_objEventTrackerForm.ProcessMessage);
            }
            else
            {
                m_objMasterDelegateToPumpDataToEventTracker += new m_objDelegateToPumpDataToEventTracker(l_objEventTrackerForm.ProcessMessage);
            }

            l_objEventTrackerForm.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(l_objEventTrackerForm);
            l_objEventTrackerForm.SendEventBCastRequestEvnt += new CFrmEventTrackerEquityIndex.SendEventBCastRequest(this.SendEventTrackerRequestToInfoFeedServer);
            l_objEventTrackerForm.SendEventDelBCastRequestEvnt += new CFrmEventTrackerEquityIndex.SendEventDelBCastRequest(this.SendDelEventTrackerRequest);
            // Index names are looked up through GetGarnoTecNameFromFTCode on this form. The
            // subscribe and delete requests use the same handlers as the other trackers.
            l_objEventTrackerForm.GetGarnoTecNameFromFTCodeEvnt += new CFrmEventTrackerEquityIndex.GetGarnoTecNameFromFTCode(this.GetGarnoTecNameFromFTCode);
            l_objEventTrackerForm.MdiParent = this;
            l_objEventTrackerForm.Show();
        }
        private void m_MenuitemEventTrackerFAOIndex_Click(object sender, EventArgs e)
        {

        }

    }
}
