/*
 * Decides where master files come from, then refreshes each market's master data in a fixed
 * sequence driven by the user's privileges. ReadFTPConfiguration fills the shared m_strFTPServer,
 * m_strFTPUserName, m_strFTPUserPassword and m_strFTPFolder fields. It reads them from the
 * FTPConfig app setting, or, when CUIFunctions.DownloadMastersLocal is true, from
 * LocalClientConfig.xml beside the program. DownloadMasters checks one market and exchange type at
 * a time: a privilege result of 1 calls that market's Process method, and anything else calls the
 * matching clean-up on its data object. Between groups it polls CCommonFunctions.CancelDownload
 * and advances the download pop-up's progress bar. On a full run it ends by rotating TimeInfo.dat
 * into PreviousTimeInfo.dat.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TickerPlant_Common;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Returns 0 whenever no exception occurs, including when the setting is absent or the
        /// local file is missing, and -1 only from the catch. A field whose key or attribute is not
        /// found keeps the value it held before the call. Only the FTP branch can set the user name
        /// and password; the local branch sets server and folder alone.
        /// </summary>
        private short ReadFTPConfiguration()
        {
            try
            {
                // The flag picks one of the two sources and never both, so in local mode the
                // FTPConfig app setting is not read at all.
                if (TickerPlant_UI.CUIFunctions.DownloadMastersLocal == false)
                {
                    System.Collections.Specialized.NameValueCollection appSettings = System.Configuration.ConfigurationSettings.AppSettings;
                    string s_FTPConfig = "";

                    // When the key is missing nothing is assigned and the method still returns 0.
                    // Callers therefore cannot tell "no configuration" from "configuration read"
                    // by the return value.
                    if (appSettings["FTPConfig"] != null)
                    {
                        s_FTPConfig = appSettings["FTPConfig"].ToString();

                        // The format is semicolon-separated key=value pairs, for example
                        // "server=host;uid=u;pwd=p;folder=f". A segment without '=' is taken as a
                        // whole, because IndexOf returns -1 and +1 makes it 0.
                        string[] splitFTPConfig = s_FTPConfig.Split(';');

                        // Loop through all options
                        foreach (string s in splitFTPConfig)
                        {
                            // Keys are matched by substring, not exact name, and the first match
                            // wins. For example, "fileserver=x" would set the server. Since the
                            // value is taken after the first '=', a value that contains '=' is
                            // kept whole.
                            if (s.Contains("server"))
                            {
                                // Worked example: for "server=hostA", IndexOf('=') is 6, so
                                // Substring(7) yields "hostA". Because Contains tests the whole
                                // segment, value included, a segment such as "uid=server2" also
                                // lands here, since the server test comes first.
                                m_strFTPServer = s.Substring(s.IndexOf('=') + 1);
                            }
                            else if (s.Contains("uid"))
                            {
                                // The value is taken exactly as written, with no trimming. For
                                // example, "uid= u1" stores " u1" with its leading space.
                                m_strFTPUserName = s.Substring(s.IndexOf('=') + 1);
                            }
                            else if (s.Contains("pwd"))
                            {
                                // As with the other keys, a later segment that matches the same
                                // test overwrites an earlier one. For "pwd=a;pwd=b" the field ends
                                // as "b".
                                m_strFTPUserPassword = s.Substring(s.IndexOf('=') + 1);
                            }
                            else if (s.Contains("folder"))
                            {
                                // An empty segment, such as the one produced by a trailing ';',
                                // contains none of the four keywords and is skipped without
                                // effect.
                                m_strFTPFolder = s.Substring(s.IndexOf('=') + 1);
                            }
                        }

                    }
                }
                else//Source masters from Local PC
                {
                    // The path is built by plain concatenation with a backslash, so it depends on
                    // TERMINAL_APP_STARTUP_PATH not already ending in a separator.
                    string sLocalPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\LocalClientConfig.xml";

                    System.Xml.XmlDocument xmlDocLocalConfig = new System.Xml.XmlDocument();

                    // A missing file is only logged. The method still reaches the return of 0 with
                    // the FTP fields unchanged.
                    if (System.IO.File.Exists(sLocalPath) == false)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ReadFTPConfiguration()", "Local Client Config file does not exist.", (short)3);
                    }
                    else
                    {
                        // The whole file is read as text and then parsed. A malformed document
                        // throws inside LoadXml, and the catch below turns that into -1.
                        xmlDocLocalConfig.LoadXml(File.ReadAllText(sLocalPath));

                        System.Xml.XmlElement xmlelem = xmlDocLocalConfig.DocumentElement;

                        // A bare element name in SelectSingleNode is a child step from the root
                        // element. Only a direct child named MastersLocalSettings is found; a
                        // deeper one yields null and nothing is assigned.
                        System.Xml.XmlNode newXmlNode = xmlelem.SelectSingleNode("MastersLocalSettings");

                        if (newXmlNode != null)
                        {
                            // OuterXml is the element's full markup, including its children. The
                            // Contains checks below are therefore text searches over that markup,
                            // not tests for the attribute itself.
                            string strFTPConfigString = newXmlNode.OuterXml;

                            if (strFTPConfigString.Contains("server"))
                            {
                                // If "server" occurs in the markup but the element has no server
                                // attribute, the indexer returns null. Reading Value then throws,
                                // and the catch returns -1.
                                m_strFTPServer = newXmlNode.Attributes["server"].Value;
                            }

                            if (strFTPConfigString.Contains("folder"))
                            {
                                // The folder attribute follows the same rule as server: a text
                                // match without the attribute ends in the catch. With neither word
                                // present, the field is left as it was.
                                m_strFTPFolder = newXmlNode.Attributes["folder"].Value;
                            }
                        }
                    }
                }

                return 0;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, without a stack trace, and the caller sees
                // -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ReadFTPConfiguration()", ex.Message, (short)EnumExceptions.SEVERE);
                return -1;
            }
        }
        /// <summary>
        /// Returns 0 both when every step has run and when a cancel check fires early, and -1 only
        /// if an exception escapes. A Process or Initialize method that returns -1 is logged, and
        /// the sequence moves on to the next market, so one market's failure does not stop the
        /// others. The cancel flag is cleared only at the very end. An early return leaves
        /// CancelDownload set to true for whoever reads it next.
        /// </summary>
        private short DownloadMasters()
        {
            // Starts false and is set true only inside the two privileged branches that follow. It
            // is read once, near the end, to decide whether ProcessIntlContributorMasters runs.
            bool bIsLMEActive = false;

            try
            {
                int iPrecMetPrv = 1;//Precious metals
                m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.XMCE, 1);

                int iMCXPrv = 1;
                m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.MCX, 1);

                int iICEXPrv = 1;
                m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3);


                // Only a result of exactly 1 counts as allowed. Any other value, including an
                // error code, takes the clean-up branch instead of the download.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.LME, 1) == 1)
                {
                    // Sleep(1) gives up the rest of the current time slice for at least about a
                    // millisecond before the download starts. The same pause precedes every
                    // download in this method.
                    Thread.Sleep(1);
                    bIsLMEActive = true;

                    // A -1 here is logged as severe, and control still falls through to the cancel
                    // check and the next market.
                    if (-1 == ProcessPreciousMetalMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()", "ProcessPreciousMetalMasters Failed", 
                            (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    // Without the privilege, the data object's clean-up is called in place of a
                    // download, so this market gets no fresh masters on this run.
                    m_objPRECIOUSMETALDataInfo.CleanUpScripInfo();
                }

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                // Exchange type 2 on FOREX leads to the spot masters and spot clean-up. Type 1,
                // checked next, leads to the forward ones, so the two are gated independently.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.FOREX, 2) == 1)
                {
                    Thread.Sleep(1);
                    // Setting the flag here as well means the contributor masters near the end run
                    // if either the LME check or this FOREX type 2 check returned 1.
                    bIsLMEActive = true;

                    if (-1 == ProcessIntlFOREXSpotMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessIntlFOREXSpotMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }

                    // The other-info step runs even when the spot masters just failed. Its own
                    // failure is logged only as a warning, under the initialise file-name constant
                    // rather than the download one.
                    if (-1 == InitializeIntlForexSpotOtherInfo())//Since For IntlForex Stats are downloaded in Contributor Masters
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeIntlForexSpotOtherInfo()", "Initialize INTL FOREX Other Info Failed .", 
                            (short)(EnumExceptions.WARNING));
                    }
                    
                }
                else
                {
                    m_objIntlFOREXDataInfo.CleanUpSpotScripInfo();
                }

                // Unlike the spot path, the forward path neither sets bIsLMEActive nor runs an
                // other-info step.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.FOREX, 1) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessIntlFOREXFwdMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessIntlFOREXFwdMasters Failed",
                        (short)(EnumExceptions.SEVERE));
                    }
               }
                else
                {
                    m_objIntlFOREXDataInfo.CleanUpFwdScripInfo();
                }
                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;


                // Six TPCONTRIBUTORS exchange types are handled back to back, with no cancel check
                // between them. A cancel requested during this stretch takes effect only after all
                // six.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.TPCONTRIBUTORS, (int)EnumExchangeType.CASH) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessTPContributorsSpotMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessTPContributorsSpotMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }

                    // Only the CASH and FUTURE contributor paths are followed by
                    // InitializeTPContributorSpotOtherInfo, each passing its own exchange type.
                    // The other four contributor types have no such step.
                    if (-1 == InitializeTPContributorSpotOtherInfo((int)EnumExchangeType.CASH))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeTPContributorSpotOtherInfo()", "Initialize TP Contributor Other Info Failed .",
                            (short)(EnumExceptions.WARNING));
                    }
                }
                else
                {
                    m_objTPContributorsDataInfo.CleanUpSpotScripInfo();
                }

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.TPCONTRIBUTORS, (int)EnumExchangeType.FUTURE) == 1)
                {
                    Thread.Sleep(1);
                    if (-1 == ProcessTPContributorsFWDMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessTPContributorsFwdMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }

                    // The same initialiser as above is called, now with FUTURE. A warning is
                    // logged on -1 and processing continues.
                    if (-1 == InitializeTPContributorSpotOtherInfo((int)EnumExchangeType.FUTURE))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeTPContributorSpotOtherInfo()",
                            "Initialize TP Contributor Other Info Failed .",
                            (short)(EnumExceptions.WARNING));
                    }
                }
                else
                {
                    m_objTPContributorsDataInfo.CleanUpFwdScripInfo();
                }


                // Each remaining contributor type follows the plain pattern: download when
                // allowed, otherwise call that type's clean-up on the shared contributors data
                // object.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.TPCONTRIBUTORS, (int)EnumExchangeType.CROSSCURRENCY) == 1)
                {
                    Thread.Sleep(1);
                    if (-1 == ProcessTPContributorsCrossCurrencyMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessTPContributorsCrossCurrencyMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objTPContributorsDataInfo.CleanUpCrossCurrencyScripInfo();
                }

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.TPCONTRIBUTORS, (int)EnumExchangeType.FOREX_MIOIS) == 1)
                {
                    Thread.Sleep(1);
                    if (-1 == ProcessTPContributorsFOREXMIOISMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessTPContributorsCrossCurrencyMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objTPContributorsDataInfo.CleanUpFOREXMIOISScripInfo();
                }

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.TPCONTRIBUTORS, (int)EnumExchangeType.FOREX_MIFORPF) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessTPContributorsFOREXMIFORMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessTPContributorsFOREXMIFORMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objTPContributorsDataInfo.CleanUpFOREXMIFORScripInfo();
                }

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.TPCONTRIBUTORS, (int)EnumExchangeType.FOREXTDR) == 1)
                {
                    Thread.Sleep(1);
                    if (-1 == ProcessTPContributorsFOREXTDRMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessTPContributorsFOREXTDRMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objTPContributorsDataInfo.CleanUpFOREXTDRScripInfo();
                }

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                // A null pop-up simply skips the step. On a run with no cancel,
                // PerformStepForProgressBar is called seven times in all, so the bar's step count
                // must match for it to finish full.
                if (m_objFrmDownloadPopUp != null)
                {
                    m_objFrmDownloadPopUp.PerformStepForProgressBar();
                }

               




                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                // AGRIWATCH is gated on exchange type 1 and has a single download and clean-up
                // pair.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.AGRIWATCH, 1) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessAgriWatchMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessAgriWatchMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objAgriWatchDataInfo.CleanUpAgriWatch();
                }

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                // Global indices are gated differently from the other markets. The privilege hash
                // for the NOTIONAL contributor is filled by reference, and its entry count decides
                // between download and clean-up.
                Hashtable hshGlobalActiveIndices = new Hashtable();

                // If building the hash returns -1, neither the download nor the clean-up runs.
                // Whatever global indices data was already loaded is left untouched.
                if (-1 == m_objUserPrivilegesInfo.GetGlobalIndicesPrivilegeHash((int)EnumContributors.NOTIONAL, ref hshGlobalActiveIndices))
                {
                    CErrorLog.WriteLog("GlobalIndicesDataInfo.cs", "InitialiseGlobalIndicesFileInfo()", "GetGlobalIndicesPrivilegeHash() Failed.",
                         (short)26);
                }
                else
                {
                    // For example, a hash with 3 entries leads to ProcessGlobalIndicesMasters,
                    // while an empty hash leads to CleanUpGlobalIndices.
                    if (hshGlobalActiveIndices.Count > 0)
                    {
                        Thread.Sleep(1);

                        if (-1 == ProcessGlobalIndicesMasters())
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                                "ProcessGlobalIndicesMasters Failed",
                           (short)(EnumExceptions.SEVERE));
                        }
                    }
                    else
                    {
                        m_objGlobalIndicesDataInfo.CleanUpGlobalIndices();
                    }
                }

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                if (m_objFrmDownloadPopUp != null)
                {
                    // With no download between them, this step and the next one run back to back,
                    // so the bar advances two steps at once here.
                    m_objFrmDownloadPopUp.PerformStepForProgressBar();

                 
                }

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

              
                  

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                if (m_objFrmDownloadPopUp != null)
                {
                    m_objFrmDownloadPopUp.PerformStepForProgressBar();

                   
                }

                // SGX, DGCX and ICE use the FAO exchange type. Each has its own cancel check,
                // except among the four ICE types, which run consecutively.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.SGX, (int)EnumExchangeType.FAO) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessSGXFAOMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()", "ProcessSGXFAOMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objSGXDataInfo.CleanUpScripInfo();
                }

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;


                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.DGCX, (int)EnumExchangeType.FAO) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessDGCXFAOMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessDGCXFAOMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objDGCXDataInfo.CleanUpDGCXScripInfo();
                }

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                // The four ICE types (FAO, COMMODITY, EUROPEFAO, EUROPECOMMODITY) each call their
                // own clean-up on the same m_objICEDataInfo object when not allowed.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.ICE, (int)EnumExchangeType.FAO) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessICEFAOMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessICEFAOMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objICEDataInfo.CleanUpScripInfo();
                }

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.ICE, (int)EnumExchangeType.COMMODITY) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessICECommodityMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessICECommodityMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objICEDataInfo.CleanUpCommodityScripInfo();
                }

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.ICE, (int)EnumExchangeType.EUROPEFAO) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessICEEUROPEFAOMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessICEEUROPEFAOMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objICEDataInfo.CleanUpEUROPEFAOScripInfo();
                }

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.ICE, (int)EnumExchangeType.EUROPECOMMODITY) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessICEEUROPECommodityMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessICEEUROPECommodityMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objICEDataInfo.CleanUpEUROPECommodityScripInfo();
                }



                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                if (m_objFrmDownloadPopUp != null)
                {
                    m_objFrmDownloadPopUp.PerformStepForProgressBar();

                    
                }


                // The CBOT FXIDX and COMMODITY paths share m_objCBOTDataInfo and run without a
                // cancel check between them.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.CBOT, (int)EnumExchangeType.FXIDX) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessCBOTFXIDXMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessICEFAOMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objCBOTDataInfo.CleanUpFXIDX();
                }

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.CBOT, (int)EnumExchangeType.COMMODITY) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessCBOTCommodityMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessCBOTCommodityMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objCBOTDataInfo.CleanUpCommodity();
                }
                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                // The CME currency FAO and CURIRD paths follow the same download-or-clean-up
                // pattern on m_objCMEDataInfo.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.CME, (int)EnumExchangeType.CURFAO) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessCMECURFAOMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessCMECURFAOMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objCMEDataInfo.CleanupCMECURFAO();
                }

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.CME, (int)EnumExchangeType.CURIRD) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessCMECURIRDMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessCMECURIRDMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objCMEDataInfo.CleanUpCURIRD();
                }
                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                // Four BURSAMALAYSIA types run consecutively on one data object, with the cancel
                // check only after the last.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.BURSAMALAYSIA, (int)EnumExchangeType.COMMODITYFAO) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessBursaMalaysiaCommodityFAOMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessBursaMalaysiaCommodityFAOMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objBURSAMALAYSIADataInfo.CleanupBURSAMALAYSIACOMMODITYFAO();
                }

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.BURSAMALAYSIA, (int)EnumExchangeType.COMMODITYSPREAD) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessBursaMalaysiaCommoditySpreadMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessBursaMalaysiaCommoditySpreadMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objBURSAMALAYSIADataInfo.CleanupBURSAMALAYSIACOMMODITYSPREAD();
                }

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.BURSAMALAYSIA, (int)EnumExchangeType.FINANCIALFAO) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessBursaMalaysiaFinancialFAOMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessBursaMalaysiaCommoditySpreadMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objBURSAMALAYSIADataInfo.CleanupBURSAMALAYSIAFINANCIALFAO();
                }

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.BURSAMALAYSIA, (int)EnumExchangeType.FINANCIALSPREAD) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessBursaMalaysiaFinancialSpreadMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessBursaMalaysiaFinancialSpreadMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objBURSAMALAYSIADataInfo.CleanupBURSAMALAYSIAFINANCIALSPREAD();
                }
                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                // if LME isactive then call Process Intl.Contributors Masters where all the Intl Contributors masters are downloaded
                // along with Statistics masters for LME exchange        

                if (bIsLMEActive == true)
                {
                    // Process Intl Contributors

                    if (-1 == ProcessIntlContributorMasters())
                    {
                        // This runs only when bIsLMEActive was set by the LME or FOREX type 2
                        // check at the start. When neither passed, no clean-up is called for the
                        // contributor masters either.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                        "ProcessIntlContributorMasters Failed",
                    (short)(EnumExceptions.SEVERE));
                    }

                }

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                if (m_objFrmDownloadPopUp != null)
                {
                    m_objFrmDownloadPopUp.PerformStepForProgressBar();

                   
                    
                }


                // Process Other Masters like Ratio and other other values like upperlimit ,lowerlimit 

                if (-1 == InitializeOtherMastersInfo())
                {
                    // InitializeOtherMastersInfo runs with no privilege check, after all the
                    // markets above. Its failure is logged only as a warning and does not end the
                    // method.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "Download Masters()",
                            "InitializeOtherMastersInfo() Failed .",
                             (short)EnumExceptions.WARNING);
                }

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;


                // SMX, GBOT and BFX each use the FAO type, with a cancel check after every one of
                // them.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.SMX, (int)EnumExchangeType.FAO) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessSMXFAOMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessSMXFAOMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objSMXDataInfo.CleanUpSMXFAO();
                }

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;


					if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.GBOT, (int)EnumExchangeType.FAO) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessGBOTFAOMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessGBOTFAOMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objGBOTDataInfo.CleanUpGBOTFAO();
                }

									//Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

					if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.BFX, (int)EnumExchangeType.FAO) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessBFXFAOMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessBFXFAOMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objBFXDataInfo.CleanUpBFXFAO();
                }

				//Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                // Unlike most markets, BCX has no clean-up branch, so a user without the privilege
                // keeps any previously loaded BCX data.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.BCX, (int)EnumExchangeType.FAO) == 1)
                {
                    Thread.Sleep(1);
                    // The start and end entries go to the success log whenever the privilege check
                    // passes, even when nothing is downloaded.
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "BCX FAO Masters  Downloading Start", 
                        (short)EnumExceptions.SEVERE);
                    // Because && short-circuits, ProcessBCXFAOScripMasters is not called at all
                    // when m_bIsDownloadCanBePossible is false, and nothing is logged as a failure
                    // in that case.
                    if (m_bIsDownloadCanBePossible && -1 == ProcessBCXFAOScripMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBCXFAOScripMasters()",
                            "ProcessBCXFAOScripMasters() Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "BCX FAO Masters  Downloading End",
                        (short)EnumExceptions.SEVERE);
                }

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                if (m_objFrmDownloadPopUp != null)
                {
                    m_objFrmDownloadPopUp.PerformStepForProgressBar();
                }

                // ECOIND WORLD, DCE and CSE run consecutively, each with its own clean-up, and the
                // cancel check comes only after CSE.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.ECOIND, (int)EnumExchangeType.WORLD) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessECONINDWorldMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessECONINDWorldMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objECOINDDataInfo.CleanUpECOINDWorldScripInfo();
                }

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.DCE, (int)EnumExchangeType.FAO) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessDCEMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessDCEMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objDCEDataInfo.CleanUpScripInfo();
                }

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.CSE, (int)EnumExchangeType.FAO) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessCSEMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessCSEMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objCSEDataInfo.CleanUp();

                }

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.ACE, (int)EnumExchangeType.FAO) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessACEFAOMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessACEFAOMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objACEDataInfo.CleanUpFAOScripInfo();
                }

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.NSEL, (int)EnumExchangeType.SPOT) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessNSELSpotMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessNSELSpotMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objNSELDataInfo.CleanUpSPOTScripInfo();
                }

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                // The general-feed download passes EnumReporting.MANDIBHAV to
                // ProcessMandiSpotScripMasters, and its clean-up is CleanUp on
                // m_objGeneralFeedDataInfo.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.GENERALFEED, (int)EnumExchangeType.GENERALFEED) == 1)
                {
                    Thread.Sleep(1);

                    if (-1 == ProcessMandiSpotScripMasters((int)EnumReporting.MANDIBHAV))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()",
                            "ProcessNSELSpotMasters Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                }
                else
                {
                    m_objGeneralFeedDataInfo.CleanUp();
                }

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                // BSEINX and ICEX follow the BCX pattern: success-log markers around the download,
                // a download gated also by m_bIsDownloadCanBePossible, and no clean-up when the
                // privilege is missing.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.BSEINX, (int)EnumExchangeType.FAO) == 1)
                {
                    Thread.Sleep(1);
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "BSE INX Masters  Downloading Start", 
                        (short)EnumExceptions.SEVERE);
                    if (m_bIsDownloadCanBePossible && -1 == ProcessBSEINXScripMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSEINXScripMasters()",
                            "ProcessBSEINXScripMasters() Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "BSEINX Masters  Downloading End", 
                        (short)EnumExceptions.SEVERE);
                }

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchangeCode.ICEX, (int)EnumExchangeType.SPOT) == 1)
                {
                    Thread.Sleep(1);
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "ICEX Masters  Downloading Start",
                        (short)EnumExceptions.SEVERE);
                    if (m_bIsDownloadCanBePossible && -1 == ProcessICEXScripMasters())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessICEXScripMasters()",
                            "ProcessBSEINXScripMasters() Failed",
                       (short)(EnumExceptions.SEVERE));
                    }
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "ICEX Masters  Downloading End",
                        (short)EnumExceptions.SEVERE);
                }

                //Check for download to be canceled
                if (TickerPlant_Common.CCommonFunctions.CancelDownload == true)
                    return 0;

                // This is the local master folder under the startup path. The trailing backslash
                // lets the file names below be appended directly.
                string strLocalMasterFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters" + "\\";

                // The rotation runs only if TimeInfo.dat exists. When it does not,
                // PreviousTimeInfo.dat is left as it was.
                if (File.Exists(strLocalMasterFilePath + "TimeInfo.dat"))
                {
                    // File.Replace throws FileNotFoundException when the destination file is
                    // missing, so an empty PreviousTimeInfo.dat is created first on the initial
                    // run.
                    if (File.Exists(strLocalMasterFilePath + "PreviousTimeInfo.dat") == false)
                    {
                        // FileMode.CreateNew would throw if the file already existed, which the
                        // existence check above rules out.
                        FileStream objFileStream = new FileStream(strLocalMasterFilePath + "PreviousTimeInfo.dat",
                            FileMode.CreateNew);

                        // The stream is closed straight away so that File.Replace can open and
                        // overwrite the file.
                        objFileStream.Close();
                    }

                    // File.Replace moves TimeInfo.dat's contents into PreviousTimeInfo.dat and
                    // removes TimeInfo.dat. No backup copy is kept (null), and metadata errors are
                    // ignored (true).
                    File.Replace(strLocalMasterFilePath + "TimeInfo.dat", strLocalMasterFilePath + "PreviousTimeInfo.dat",
                        null, true);
                }

                if (m_objFrmDownloadPopUp != null)
                {
                    m_objFrmDownloadPopUp.PerformStepForProgressBar();

                   
                   
                }

                // This success entry is written whenever control reaches this point, even if
                // individual Process or Initialize calls above returned -1 and were only logged.
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()", "Downloaded Masters Successfully.", 
                    (short) EnumExceptions.SEVERE);
                // The cancel flag is reset only on this full path. Early returns from the cancel
                // checks above leave it true.
                CCommonFunctions.CancelDownload = false;
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception from a privilege check, a Process method or the file rotation
                // lands here, skipping every later market. Only its message is logged before -1 is
                // returned.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()", 
                    ex.Message.ToString(), (short) 
                    EnumExceptions.SEVERE);
                return -1;
            }
        }
    }
}
