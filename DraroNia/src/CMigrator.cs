/*
 * Brings a terminal's local master data up to the current release by walking a chain of version
 * steps, many of which re-download master files, and records progress in an XML version file.
 * StartMigrationUtility stores the reachability flags and proxy values, reads the stored version
 * through ReadPreviousVersionInfo, then runs MigrateToLatestVersion, whose steps call
 * DownLoadMasters or DownloadMastersFile and save each new version through
 * UpdatePreviousVersionInfo. An archive comes from a network share, from a chunked web service, or
 * over FTP with resume, and is then unzipped into the masters folder. The version marker, FTP
 * settings, reachability flags and FTP streams are instance fields shared by these methods, so
 * ReadFTPConfiguration must have filled the FTP fields before DownloadMastersFile is called
 * directly. The short-returning methods report 0 for success and -1 for failure, and most failures
 * are written through CErrorLog.
 */
#region USING DIRECTIVES

using System;
using System.Web.Services;
using System.Net;
using System.Security.Cryptography;
using System.IO;
using System.Xml;
using System.Configuration;
using System.Collections.Specialized;
using TickerPlant_Common;
using TickerPlant_UI;

#endregion

namespace DraroNia
{
    /// <summary>
    /// One instance carries the state of a single migration run: the version marker, FTP settings,
    /// proxy values, reachability flags and the FTP streams of the current download attempt. Every
    /// method reads or changes these fields, so the order of calls decides what each method sees.
    /// </summary>
    public class CMigrator        
    {        
        #region **DECLARATION**

        #region constants
        /// <summary>
        /// Passed as the source-file argument of every CErrorLog call in this class, so all entries
        /// written by the migrator carry the same tag.
        /// </summary>
        public const string TERMINAL_MIGRATOR_FILE_NAME = "Migrator.cs";
        public const string TERMINAL_XCEEDZIP_LICENSE = "<XCEEDZIP_LICENSE_KEY>";

        #endregion
        #region private members

        #region Previous Version Information
        /// <summary>
        /// Version marker of the migration chain: empty until ReadPreviousVersionInfo fills it,
        /// advanced one step at a time by MigrateToLatestVersion, and the value
        /// UpdatePreviousVersionInfo writes to disk.
        /// </summary>
        private string m_strPrevVersionInfo = "";
        /// <summary>
        /// Version file in the application startup folder; it holds a Config root with a
        /// PREVVERSION child, and both version methods create it with an empty Config root when it
        /// is missing.
        /// </summary>
        private string m_strPrevVersionInfoFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\VersionConfig.Xml";
        #endregion 

        #region FTP Configuration Information
        /// <summary>
        /// Filled by ReadFTPConfiguration, either from the FTPConfig app setting or, in local mode,
        /// from LocalClientConfig.xml; in local mode server and folder name a network share
        /// location instead of an FTP host.
        /// </summary>
        private string m_strFTPServer = "";
        /// <summary>
        /// User name and password matter only to the FTP branch of DownloadMastersFile; local mode
        /// never sets them, so they keep whatever an earlier read left, or empty strings.
        /// </summary>
        private string m_strFTPUserName = "";
        private string m_strFTPUserPassword = "";
        private string m_strFTPFolder = "";
        #endregion

        #region Proxy Registry Values

        /// <summary>
        /// Proxy user, password and remote address, copied in by StartMigrationUtility and read by
        /// GetDownloadDataFromWebServiceInterface to build a WebProxy for the download web service.
        /// </summary>
        tagProxyRegistryValuesStructure m_stProxyRegistryValuesStructure;
        #endregion

        #region webRequest, ResponseStream and LocalStream Object
        /// <summary>
        /// Request, response and both streams of the FTP branch are fields, not locals, so the
        /// catch block in DownloadMastersFile can close whatever the failed attempt had opened
        /// before the next attempt reopens the local archive.
        /// </summary>
        private FtpWebRequest m_objwebRequest = null;
        private Stream m_streamResponse = null;
        private FileStream m_streamLocal = null;
        private FtpWebResponse m_ObjwebResponse = null;
        #endregion

        #region host and webservice reachable
        /// <summary>
        /// Chooses the download route in DownloadMastersFile: web service first, FTP when only the
        /// host is reachable, an error when neither is. Both start true, StartMigrationUtility
        /// overwrites them, and an exception while calling the web service clears the web service
        /// flag for the rest of the run.
        /// </summary>
        private bool m_bHostReachable = true;
        private bool m_bWebServiceReachable = true;
        #endregion
        #endregion
        #endregion 

        #region ***** PUBLIC METHODS *****
        /// <summary>
        /// This function will update previous version information
        /// </summary>
        /// <param name="f_strVersionInfo"></param>
        /// <returns> short</returns>
        public short UpdatePreviousVersionInfo(string f_strVersionInfo)
        {
            try
            {
                XmlDocument l_objXMLDocument = new XmlDocument();
                // A missing file is created with an empty Config root first, because Load needs an
                // existing, well-formed document and AppendChild below needs DocumentElement to be
                // non-null.
                if (File.Exists(m_strPrevVersionInfoFilePath) == false)
                {
                    // FileMode.Create makes an empty file or truncates an existing one; closing it
                    // at once releases the handle so the XmlTextWriter can open the same path.
                    FileStream l_objIndexFile = new FileStream(m_strPrevVersionInfoFilePath, FileMode.Create);
                    l_objIndexFile.Close();

                    // A null encoding makes XmlTextWriter write UTF-8; the two calls produce a
                    // single empty Config element with no XML declaration.
                    XmlTextWriter l_objIndexFileXmlTW = new XmlTextWriter(m_strPrevVersionInfoFilePath, null);
                    l_objIndexFileXmlTW.WriteStartElement("Config");
                    l_objIndexFileXmlTW.WriteEndElement();
                    l_objIndexFileXmlTW.Close();
                }
                // Through a stream, as the file was written: Load(string) would take the path as a URL.
                using (FileStream l_objStream = new FileStream(m_strPrevVersionInfoFilePath, FileMode.Open, FileAccess.Read))
                {
                    l_objXMLDocument.Load(l_objStream);
                }

                // GetElementsByTagName matches PREVVERSION at any depth, not only directly under
                // Config, and returns the matches in document order, so index 0 is the first one
                // in the file.
                XmlNodeList l_objNodeListM = l_objXMLDocument.GetElementsByTagName("PREVVERSION");

                if (l_objNodeListM.Count > 0)
                {
                    // The text written is the m_strPrevVersionInfo field, so every migration step
                    // assigns that field before calling; if the file holds several PREVVERSION
                    // elements only the first is changed.
                    l_objNodeListM[0].InnerText = m_strPrevVersionInfo;
                }
                else
                {
                    // An empty namespace URI gives a plain PREVVERSION element, appended as the
                    // last child of the root, which is Config for a file this class created.
                    XmlNode l_objNewElement = l_objXMLDocument.CreateNode(XmlNodeType.Element, "PREVVERSION", "");
                    l_objNewElement.InnerText = m_strPrevVersionInfo;

                    l_objXMLDocument.DocumentElement.AppendChild(l_objNewElement);
                }
                // Save overwrites the whole file with the edited document; if it throws, the catch
                // below reports -1 and the calling migration step stops the chain.
                l_objXMLDocument.Save(m_strPrevVersionInfoFilePath);

            }
            catch (Exception l_objException)
            {
                // Any failure, from a locked file to malformed XML, is logged under this method's
                // name and returned as -1 instead of thrown.
                CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " UpdatePreviousVersionInfo()", l_objException.Message, 1);
                return -1;
            }

            // Reached only when the file was loaded, edited and saved without an exception.
            return 0;
        }

        /// <summary>
        /// This function will read previous version information
        /// </summary>
        /// <returns> short</returns>
        public short ReadPreviousVersionInfo()
        {
            XmlDocument l_objXMLDocument = new XmlDocument();
            try
            {
                // Same bootstrap as UpdatePreviousVersionInfo, so the very first start leaves a
                // file with an empty Config root and the default version below is used.
                if (File.Exists(m_strPrevVersionInfoFilePath) == false)
                {
                    FileStream l_objIndexFile = new FileStream(m_strPrevVersionInfoFilePath, FileMode.Create);
                    l_objIndexFile.Close();

                    XmlTextWriter l_objIndexFileXmlTW = new XmlTextWriter(m_strPrevVersionInfoFilePath, null);
                    l_objIndexFileXmlTW.WriteStartElement("Config");
                    l_objIndexFileXmlTW.WriteEndElement();
                    l_objIndexFileXmlTW.Close();
                }

                // Through a stream, as the file was written: Load(string) would take the path as a URL.
                using (FileStream l_objStream = new FileStream(m_strPrevVersionInfoFilePath, FileMode.Open, FileAccess.Read))
                {
                    l_objXMLDocument.Load(l_objStream);
                }

                // An absent element gives an empty list, which leaves the field unchanged and
                // falls through to the empty check.
                XmlNodeList l_objNodeListM = l_objXMLDocument.GetElementsByTagName("PREVVERSION");

                if (l_objNodeListM.Count > 0)
                {
                    // Takes the text of the first PREVVERSION in document order as the current
                    // marker; surrounding spaces are kept here and removed by Trim in every
                    // comparison of MigrateToLatestVersion.
                    m_strPrevVersionInfo = l_objNodeListM[0].InnerText.ToString();
                }

                // Only an exactly empty marker is replaced: a missing element or an empty
                // PREVVERSION gives the default, while whitespace-only text stays and, once
                // trimmed, matches no migration step.
                if (m_strPrevVersionInfo == "")
                {
                    m_strPrevVersionInfo = "4.0.0.0";
                }
            }
            catch (Exception l_objException)
            {
                // Read or parse failures are logged and returned as -1, which makes
                // StartMigrationUtility stop before any migration step runs.
                CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " ReadPreviousVersionInfo()", l_objException.Message, 1);
                return -1;
            }
            // 0 means the marker field now holds the stored version or the default.
            return 0;
        }
        
        /// <summary>
        /// This Function will download masters and other file for migrating from previous version to latest version
        /// </summary>
        /// <returns> short</returns>
        public short MigrateToLatestVersion()
        {
            // Target version of the chain; the leading spaces do not matter because both this
            // constant and the stored marker are trimmed before every comparison.
            const string l_strTerminalVersionNo = "  9.0.1.0";
            // A terminal already at the target skips every step and the log cleanup and returns 0;
            // any other marker, even one no step recognises, enters the chain.
            if (m_strPrevVersionInfo.Trim() != l_strTerminalVersionNo.Trim())
            {
                // Holds the download name of the current master; each step reassigns it before
                // every download and uses it again to find the extracted file.
                string l_strFillName="";
                if ("1.0.0.5" == m_strPrevVersionInfo.Trim())
                {
                    // Path of the master the terminal reads; the download below uses a different,
                    // FTP-prefixed name, and the extracted file is moved onto this path
                    // afterwards.
                    string l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\COMEXScripMaster";
                    // The old master is removed before the download, so if the download fails no
                    // file remains at this path after the step.
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    // DownLoadMasters turns this name into FTPCOMEXScripMaster.zip, fetches it
                    // into the masters folder and unzips it there; the step then looks for an
                    // extracted file with exactly this name.
                    l_strFillName = "FTPCOMEXScripMaster";
                    // DownLoadMasters rereads the FTP settings before downloading; a failure here
                    // is only logged, and the step still advances and saves the marker, so this
                    // master is not fetched again on the next start.
                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed", 1);
                    }
                    // Only if extraction produced the FTP-named file is it copied over the master
                    // path, with overwrite allowed, and then removed, leaving just the master name
                    // in the folder.
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\NYMEXScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPNYMEXScripMaster";
                    // DownloadMastersFile does not read the FTP settings itself; it relies on the
                    // fields the DownLoadMasters call just above filled for this run.
                    if (-1 == DownloadMastersFile(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownloadMastersFile() Failed, File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }
                    // The marker moves to the next step in memory first; the call below writes
                    // this field's value to the version file.
                    m_strPrevVersionInfo = "1.0.0.6";

                    // If the new marker cannot be saved the chain stops with -1; the file still
                    // holds the earlier version, so the next start repeats this step and its
                    // downloads.
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    } 
                }
                // Pass-through step: no files change, it only advances and saves the marker so the
                // next block matches.
                if ("1.0.0.6" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "1.0.0.7";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()" + " --  version 1.0.07", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                // Refreshes three LME masters with the same delete, download, copy and remove
                // sequence; the first uses DownLoadMasters, the other two reuse its FTP settings
                // through DownloadMastersFile.
                if ("1.0.0.7" == m_strPrevVersionInfo.Trim())
                {
                    string l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\LMEMetalScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPLMEMetalScripMaster";
                    
                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\LMEPlasticScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPLMEPlasticScripMaster";
                    if (-1 == DownloadMastersFile(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownloadMastersFile() Failed, File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\LMESteelScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPLMESteelScripMaster";
                    if (-1 == DownloadMastersFile(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownloadMastersFile() Failed, File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }                    

                    m_strPrevVersionInfo = "1.0.0.8";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()" + " --  version 1.0.0.8", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                // Refreshes the contributor .dat masters and then COMEX and NYMEX. For a name with
                // an extension the zip name swaps the extension:
                // FTPTPContributorsFWDScripMaster.dat is fetched as
                // FTPTPContributorsFWDScripMaster.zip, and the extracted
                // FTPTPContributorsFWDScripMaster.dat is moved to
                // TPContributorsFWDScripMaster.dat.
                if ("1.0.0.8" == m_strPrevVersionInfo.Trim())
                {
                    string l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\TPContributorsFWDScripMaster.dat";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPTPContributorsFWDScripMaster.dat";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\TPContributorsSpotScripMaster.dat";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPTPContributorsSpotScripMaster.dat";
                    if (-1 == DownloadMastersFile(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownloadMastersFile() Failed, File :" + l_strFillName, (short)15);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }


                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\TPContributorsCrossCurrencyScripMaster.dat";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPTPContributorsCrossCurrencyScripMaster.dat";
                    if (-1 == DownloadMastersFile(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownloadMastersFile() Failed, File :" + l_strFillName, (short)15);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }


                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\COMEXScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPCOMEXScripMaster";
                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed", 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\NYMEXScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPNYMEXScripMaster";
                    if (-1 == DownloadMastersFile(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownloadMastersFile() Failed, File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }
                    m_strPrevVersionInfo = "1.0.0.9";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()" + " --  version 1.0.0.9", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("1.0.0.9" == m_strPrevVersionInfo.Trim())
                {
                    string l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\LMEMetalScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPLMEMetalScripMaster";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\LMEPlasticScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPLMEPlasticScripMaster";
                    if (-1 == DownloadMastersFile(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownloadMastersFile() Failed, File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\LMESteelScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPLMESteelScripMaster";
                    if (-1 == DownloadMastersFile(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownloadMastersFile() Failed, File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    m_strPrevVersionInfo = "1.1.0.1";

                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()" + " --  version 2.0.0.0", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }

                if ("1.1.0.1" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "1.1.0.2";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()" + " --  version 1.1.0.2", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("1.1.0.2" == m_strPrevVersionInfo.Trim())
                {
                    string l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\TPContributorsFWDScripMaster.dat";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPTPContributorsFWDScripMaster.dat";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\TPContributorsSpotScripMaster.dat";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPTPContributorsSpotScripMaster.dat";
                    if (-1 == DownloadMastersFile(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownloadMastersFile() Failed, File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }


                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\TPContributorsCrossCurrencyScripMaster.dat";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPTPContributorsCrossCurrencyScripMaster.dat";
                    if (-1 == DownloadMastersFile(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownloadMastersFile() Failed, File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\TPContributorsMiforScripMaster.dat";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPTPContributorsMiforScripMaster.dat";
                    if (-1 == DownloadMastersFile(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownloadMastersFile() Failed, File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }


                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\TPContributorsMioisScripMaster.dat";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPTPContributorsMioisScripMaster.dat";
                    if (-1 == DownloadMastersFile(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownloadMastersFile() Failed, File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    m_strPrevVersionInfo = "1.1.0.3";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()" + " --  version 1.1.0.3", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }

                // Single-master step for MCXSEFAO, using DownLoadMasters so the FTP settings are
                // read fresh.
                if ("1.1.0.3" == m_strPrevVersionInfo.Trim())
                {
                    string l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\MCXSEFAOScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPMCXSEFAOScripMaster";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    m_strPrevVersionInfo = "1.1.0.4";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()" + " --  version 1.1.0.4", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                // Downloads lookup XML files with no rename step: a name such as
                // NorviNorHouseCode.xml is fetched as NorviNorHouseCode.zip and simply unzipped
                // into the masters folder, so whatever the archive holds stays under its own
                // names. Every call goes through DownLoadMasters and rereads the FTP settings.
                if ("1.1.0.4" == m_strPrevVersionInfo.Trim())
                {
                    l_strFillName = "NorviNorHouseCode.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    l_strFillName = "NorviNorStateCode.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    l_strFillName = "NorviNorSectorCode.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    l_strFillName = "NorviNorSchemeCode.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    l_strFillName = "NorviNorCompany.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    l_strFillName = "NorviNorCategory.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    l_strFillName = "NorviNorSubCategory.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    l_strFillName = "NorviNorCategoryInstrumentMapping.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    // The news code tables follow the same pattern; each failure is logged on its
                    // own and the remaining files are still fetched.
                    l_strFillName = "DJNewsIndustryCode.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    l_strFillName = "DJNewsRegionalCode.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    l_strFillName = "DJNewsStatisticsCode.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    l_strFillName = "DJNewsSubjectCode.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    l_strFillName = "DJNewsSubjectCategory.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    l_strFillName = "AgriwatchNewsCategory.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    l_strFillName = "AgriwatchNewsSubCategory.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    l_strFillName = "PTINewsCategory.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    l_strFillName = "BSENewsCategory.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    l_strFillName = "TPContentsCategory.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }

                    l_strFillName = "TPContentsSubCategory.xml";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }                    
                    
                    // Set once all nineteen files of this step have been attempted, whether or not
                    // each download succeeded.
                    m_strPrevVersionInfo = "1.1.0.5";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()" + " --  version 1.1.0.5", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("1.1.0.5" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "1.1.0.6";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()" + " --  version 1.1.0.6", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("1.1.0.6" == m_strPrevVersionInfo.Trim())
                {
                string l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\NSEWDMScripMaster";
                if (File.Exists(l_strMasterFileName) == true)
                {
                    File.Delete(l_strMasterFileName);
                }
                l_strFillName = "FTPNSEWDMScripMaster";

                if (-1 == DownLoadMasters(l_strFillName))
                {
                    CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                }
                if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                {
                    File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                    File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                }

                l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\FIMMDABenchmarkIndexScripMaster";
                if (File.Exists(l_strMasterFileName) == true)
                {
                    File.Delete(l_strMasterFileName);
                }
                l_strFillName = "FTPFIMMDABenchmarkIndexScripMaster";

                if (-1 == DownLoadMasters(l_strFillName))
                {
                    CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                }
                if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                {
                    File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                    File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                }
                    m_strPrevVersionInfo = "1.1.0.7";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()" + " --  version 1.1.0.6", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("1.1.0.7" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "1.1.0.8";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()" + " --  version 1.1.0.8", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("1.1.0.8" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "1.1.0.9";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()" + " --  version 1.1.0.9", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                // Refreshes COMEX, NYMEX and the money markets master, then crosses to 2.0.0.0.
                if ("1.1.0.9" == m_strPrevVersionInfo.Trim())
                {
                    string l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\COMEXScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPCOMEXScripMaster";
                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed", 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\NYMEXScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPNYMEXScripMaster";
                    if (-1 == DownloadMastersFile(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownloadMastersFile() Failed, File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\MoneyMarketsScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPMoneyMarketsScripMaster";
                    if (-1 == DownloadMastersFile(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownloadMastersFile() Failed, File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }
                    m_strPrevVersionInfo = "2.0.0.0";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                // Names without a dot get .zip appended: FTPCompanyCatalogMasterData is fetched as
                // FTPCompanyCatalogMasterData.zip.
                if ("2.0.0.0" == m_strPrevVersionInfo.Trim())
                {
                    string l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\CompanyCatalogMasterData";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPCompanyCatalogMasterData";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed", 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    m_strPrevVersionInfo = "2.0.0.1";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("2.0.0.1" == m_strPrevVersionInfo.Trim())
                {
                    string l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\TullettForexFWDScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPTullettForexFWDScripMaster";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed", 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\TullettForexSpotScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPTullettForexSpotScripMaster";
                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed", 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\TullettMoneyMarketScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPTullettMoneyMarketScripMaster";
                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed", 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\TullettBondScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPTullettBondScripMaster";
                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed", 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\TullettFXOptionScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPTullettFXOptionScripMaster";
                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed", 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\NSEWDMScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPNSEWDMScripMaster";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    m_strPrevVersionInfo = "2.0.0.2";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                // ICE futures .dat masters; by the extension swap in DownloadMastersFile they are
                // fetched as FTPICEFuturesScripMaster.zip and
                // FTPICEFuturesCommodityScripMaster.zip.
                if ("2.0.0.2" == m_strPrevVersionInfo.Trim())
                {
                    string l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\ICEFuturesScripMaster.dat";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPICEFuturesScripMaster.dat";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed", 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\ICEFuturesCommodityScripMaster.dat";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPICEFuturesCommodityScripMaster.dat";
                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed", 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    m_strPrevVersionInfo = "2.0.0.3";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("2.0.0.3" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "2.0.0.4";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                // Single-master step for the insurance master, with the usual delete, download and
                // move.
                if ("2.0.0.4" == m_strPrevVersionInfo.Trim())
                {
                    string l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\InsuranceScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPInsuranceScripMaster";
                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed", 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }
                    m_strPrevVersionInfo = "2.0.0.5";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("2.0.0.5" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "2.0.0.6";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("2.0.0.6" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "2.0.0.7";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("2.0.0.7" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "2.0.0.8";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                // SMX and GBOT option masters, both .dat files renamed from their FTP-prefixed
                // names after extraction.
                if ("2.0.0.8" == m_strPrevVersionInfo.Trim())
                {
                    string l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\SMXFAOScripMaster.dat";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPSMXFAOScripMaster.dat";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\GBOTFAOScripMaster.dat";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPGBOTFAOScripMaster.dat";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }
                    m_strPrevVersionInfo = "2.0.0.9";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                // MCXFAO has no extension and BFXFAO a .dat one, so they are fetched as
                // FTPMCXFAOScripMaster.zip and FTPBFXFAOScripMaster.zip.
                if ("2.0.0.9" == m_strPrevVersionInfo.Trim())
                {
                    string l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\MCXFAOScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPMCXFAOScripMaster";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\BFXFAOScripMaster.dat";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPBFXFAOScripMaster.dat";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }
                    m_strPrevVersionInfo = "3.0.0.0";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("3.0.0.0" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "3.0.0.1";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("3.0.0.1" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "3.0.0.2";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("3.0.0.2" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "3.0.0.3";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("3.0.0.3" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "3.0.0.4";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                // Single-master step for CCILCROMS through DownLoadMasters.
                if ("3.0.0.4" == m_strPrevVersionInfo.Trim())
                {
                    string l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\CCILCROMSScripMaster";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "FTPCCILCROMSScripMaster";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }
                    m_strPrevVersionInfo = "3.0.0.5";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("3.0.0.5" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "3.0.0.6";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("3.0.0.6" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "3.0.0.7";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("3.0.0.7" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "3.0.0.8";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("3.0.0.8" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "3.0.0.9";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("3.0.0.9" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "4.0.0.0";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                // Default entry point for a terminal with no recorded version. These download
                // names carry no FTP prefix: NSEEQScripMaster is fetched as NSEEQScripMaster.zip,
                // and the extracted NSEEQScripMaster is copied to NSEEQScripMaster.dbf and then
                // removed.
                if ("4.0.0.0" == m_strPrevVersionInfo.Trim())
                {
                    string l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\NSEEQScripMaster.dbf";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "NSEEQScripMaster";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed", 1);
                    }
                    // The copy runs only if the archive produced a file named exactly
                    // NSEEQScripMaster; otherwise the .dbf path stays empty after the deletion
                    // above.
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }

                    l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\BSEEQScripMaster.dbf";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "BSEEQScripMaster";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed", 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }
                    m_strPrevVersionInfo = "4.0.0.1";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("4.0.0.1" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "4.0.0.2";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("4.0.0.2" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "4.0.0.3";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("4.0.0.3" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "4.0.0.4";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("4.0.0.4" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "4.0.0.5";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("4.0.0.5" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "4.0.0.6";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("4.0.0.6" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "4.0.0.7";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("4.0.0.7" == m_strPrevVersionInfo.Trim())
                {
                    string l_strMasterFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\MCXSEIRDScripMaster.dbf";
                    if (File.Exists(l_strMasterFileName) == true)
                    {
                        File.Delete(l_strMasterFileName);
                    }
                    l_strFillName = "MCXSEIRDScripMaster";

                    if (-1 == DownLoadMasters(l_strFillName))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "DownLoadMasters() Failed,  File :" + l_strFillName, 1);
                    }
                    if (File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName) == true)
                    {
                        File.Copy(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName, l_strMasterFileName, true);
                        File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strFillName);
                    }
                    m_strPrevVersionInfo = "4.0.0.8";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                // Pass-through steps continue from here to 5.0.0.0.
                if ("4.0.0.8" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "4.0.0.9";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("4.0.0.9" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "5.0.0.0";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                // From here to the end every block only advances and saves the marker; each save
                // rewrites the version file, so a terminal far behind rewrites it once per step
                // passed.
                if ("5.0.0.0" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "5.0.0.1";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("5.0.0.1" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "5.0.0.2";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("5.0.0.2" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "5.0.0.3";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("5.0.0.3" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "5.0.0.4";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("5.0.0.4" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "5.0.0.5";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("5.0.0.5" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "5.0.0.6";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("5.0.0.6" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "5.0.0.7";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("5.0.0.7" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "5.0.0.8";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("5.0.0.8" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "5.0.0.9";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("5.0.0.9" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "6.0.0.0";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                // The 6.x steps, like the 5.x ones, carry no file work.
                if ("6.0.0.0" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "6.0.0.1";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("6.0.0.1" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "6.0.0.2";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("6.0.0.2" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "6.0.0.3";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("6.0.0.3" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "6.0.0.4";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("6.0.0.4" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "6.0.0.5";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("6.0.0.5" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "6.0.0.6";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("6.0.0.6" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "6.0.0.7";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("6.0.0.7" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "6.0.0.8";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("6.0.0.8" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "6.0.0.9";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("6.0.0.9" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "7.0.0.0";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("7.0.0.0" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "7.0.0.1";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("7.0.0.1" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "7.0.0.2";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("7.0.0.2" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "7.0.0.3";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("7.0.0.3" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "7.0.0.4";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("7.0.0.4" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "7.0.0.5";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("7.0.0.5" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "7.0.0.6";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("7.0.0.6" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "7.0.0.7";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("7.0.0.7" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "7.0.0.8";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("7.0.0.8" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "7.0.0.9";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("7.0.0.9" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "8.0.0.0";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                // The 8.x steps follow the same pass-through form.
                if ("8.0.0.0" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "8.0.0.1";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("8.0.0.1" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "8.0.0.2";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("8.0.0.2" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "8.0.0.3";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("8.0.0.3" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "8.0.0.4";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("8.0.0.4" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "8.0.0.5";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("8.0.0.5" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "8.0.0.6";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("8.0.0.6" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "8.0.0.7";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("8.0.0.7" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "8.0.0.8";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("8.0.0.8" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "8.0.0.9";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("8.0.0.9" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "9.0.0.0";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("9.0.0.0" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "9.0.0.1";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("9.0.0.1" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "9.0.0.2";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("9.0.0.2" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "9.0.0.3";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("9.0.0.3" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "9.0.0.4";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("9.0.0.4" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "9.0.0.5";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("9.0.0.5" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "9.0.0.6";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("9.0.0.6" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "9.0.0.7";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("9.0.0.7" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "9.0.0.8";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                if ("9.0.0.8" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "9.0.0.9";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                // Last link: sets the marker equal to the trimmed target constant. A new step must
                // be a block testing this value and ending with the new target, and the constant
                // at the top must equal that target: with the constant unchanged the new block is
                // skipped, and with no matching block every start re-enters the chain without
                // moving.
                if ("9.0.0.9" == m_strPrevVersionInfo.Trim())
                {
                    m_strPrevVersionInfo = "9.0.1.0";
                    if (-1 == UpdatePreviousVersionInfo(l_strTerminalVersionNo.Trim()))
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " MigrateToLatestVersion()", "UpdatePreviousVersionInfo() Failed", 1);
                        return -1;
                    }
                }
                // Log cleanup runs only when the stored marker differed from the target, after
                // every step that could run has saved its marker.
                CleanUpErrorLogs();
            }
            // Returns 0 even if downloads failed or no step matched the stored marker; the -1
            // returns above come only from failed saves.
            return 0;
        }

        /// <summary>
        /// This Function cleans up errorlogs
        /// </summary>
        private void CleanUpErrorLogs()
        {
            try
            {
                // Log folder under the startup path; only files directly inside it are examined,
                // and subfolders are neither entered nor removed.
                string path = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\BriroDor_Log\\";
                
                // Today's date at midnight, compared with write dates also cut to midnight, so the
                // age is counted in whole calendar days regardless of time of day.
                DateTime TodaysDate = DateTime.Today.Date;

                DirectoryInfo di = new DirectoryInfo(path);

                // A missing folder returns quietly, without the success entry written at the end.
                if (di.Exists == false)
                {
                    return;
                }

                // GetFileSystemInfos returns both files and subfolders of this folder only; the
                // type test below keeps the files.
                FileSystemInfo[] fsi = di.GetFileSystemInfos();

                foreach (FileSystemInfo fileInfo in fsi)
                {
                    //skip directories
                    if (fileInfo is FileInfo)
                    {
                        FileInfo fileinfo = (FileInfo)fileInfo;

                        DateTime modifieddate = fileinfo.LastWriteTime;
                        modifieddate = modifieddate.Date;

                        // Example: a file last written at any hour seven days before today gives 7
                        // and is deleted; one written six days before gives 6 and stays. A write
                        // date later than today gives a negative span and the file stays.
                        TimeSpan daysdiff = TodaysDate.Subtract(modifieddate);

                        if (daysdiff.Days >= 7)
                        {
                            try
                            {
                                File.Delete(fileinfo.FullName);
                            }
                            catch (Exception NestedException)
                            {
                                // A file that cannot be deleted, such as one held open, is logged
                                // and the loop goes on with the next file.
                                CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, "CleanUpErrorLogs()", NestedException.Message, 1);
                            }
                        }
                    }
                }
            }
            catch (Exception _Exception)
            {
                // Failures outside the per-file delete, such as listing the folder, end the
                // cleanup with a log entry and no success message.
                CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, "CleanUpErrorLogs()", _Exception.Message, 1);
                return;
            }
            // 7.ToString().Trim() yields "7", the same threshold used above; the success entry is
            // written even if some deletes failed.
            CErrorLog.WriteSuccessLog(TERMINAL_MIGRATOR_FILE_NAME, " ", "Error Logs deleted successfully leaving last " + 7.ToString().Trim() + " days.", 1);
        }

        /// <summary>
        /// This Function whill start migration if required
        /// </summary>
        /// <param name="f_bHostReachable"></param>
        /// <param name="f_bWebServiceReachable"></param>
        /// <param name="f_stProxyRegistryValuesStructure"></param>
        /// <returns>short</returns>
        public short StartMigrationUtility(bool f_bHostReachable, bool f_bWebServiceReachable, tagProxyRegistryValuesStructure f_stProxyRegistryValuesStructure)
        {
            // These three fields must be set before the chain runs, since DownloadMastersFile and
            // the web service call read them during every download.
            m_bHostReachable = f_bHostReachable;
            m_bWebServiceReachable = f_bWebServiceReachable;
            m_stProxyRegistryValuesStructure = f_stProxyRegistryValuesStructure;

            // The marker must be read first: called on its own, MigrateToLatestVersion sees an
            // empty marker, matches no step, and only cleans the logs.
            if (-1 == ReadPreviousVersionInfo())
            {
                CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " StartMigrationUtility()", "ReadPreviousVersionInfo() Failed", 1);
                // A failed read stops here, so no step runs and the stored version stays
                // untouched.
                return -1;
            }

            // A -1 here means a step could not save its marker; download failures inside the steps
            // are logged there and do not reach this point.
            if (-1 == MigrateToLatestVersion())
            {
                CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " StartMigrationUtility()", "MigrateToLatestVersion() Failed", 1);
                return -1;
            }

            return 0;
        }
        #endregion 

        #region ***** PRIVATE METHODS *****

        #region DOWNLOAD MASTERS & FTP CONFIGURATION
        /// <summary>
        /// This Function will download masters for terminal
        /// </summary>
        /// <param name="f_strFileName"></param>
        /// <returns>short</returns>
        private short DownLoadMasters(string f_strFileName)
        {
            // FTP settings are reread on every call, so a change to the app setting or the local
            // config file takes effect at the next download; a read failure skips this download.
            if (-1 == ReadFTPConfiguration())
            {
                CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " DownloadMasters()", "ReadFTPConfiguration() Failed", 1);
                return -1;
            }

            // Downloads and unzips the named file through whichever route DownloadMastersFile
            // chooses from the reachability flags.
            if (-1 == DownloadMastersFile(f_strFileName))
            {
                // DownloadMastersFile has already logged the cause; this entry adds the file name
                // at this level.
                CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " ProcessNSEEQScripMasters()", "DownloadMastersFile() Failed, File :" + f_strFileName, 1);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This Function will read FTP Configuration file
        /// </summary>
        /// <returns>short</returns>
        private short ReadFTPConfiguration()
        {
            try
            {
                // CUIFunctions.DownloadMastersLocal picks the source: false reads FTP settings
                // from the application settings, true reads a share location from
                // LocalClientConfig.xml.
                if (!CUIFunctions.DownloadMastersLocal)
                {
                    string l_strFileContent = "";
                    NameValueCollection l_nvColAppSettings;
                    l_nvColAppSettings = ConfigurationSettings.AppSettings;
                    // A missing FTPConfig setting leaves all four fields as they were and still
                    // returns 0.
                    if (l_nvColAppSettings["FTPConfig"] != null)
                    {
                        l_strFileContent = l_nvColAppSettings["FTPConfig"].ToString();


                        // The setting is a semicolon-separated list of key=value pairs. Example:
                        // server=host1;uid=user1;pwd=pw1;folder=masters gives server host1, user
                        // user1, password pw1 and folder masters.
                        foreach (string l_strSplittedData in l_strFileContent.Split(new char[] { ';' }))
                        {
                            // Keys are matched by Contains, in the order server, uid, pwd, folder,
                            // so a pair goes to the first of these words found anywhere in it, key
                            // or value; a pair with none of them is ignored.
                            if (l_strSplittedData.Contains("server"))
                            {
                                // The value is everything after the first '='; in a pair with no
                                // '=' IndexOf returns -1, so Substring(0) keeps the whole pair.
                                this.m_strFTPServer = l_strSplittedData.Substring(l_strSplittedData.IndexOf('=') + 1);
                            }
                            else if (l_strSplittedData.Contains("uid"))
                            {
                                this.m_strFTPUserName = l_strSplittedData.Substring(l_strSplittedData.IndexOf('=') + 1);
                            }
                            else if (l_strSplittedData.Contains("pwd"))
                            {
                                this.m_strFTPUserPassword = l_strSplittedData.Substring(l_strSplittedData.IndexOf('=') + 1);
                            }
                            else if (l_strSplittedData.Contains("folder"))
                            {
                                this.m_strFTPFolder = l_strSplittedData.Substring(l_strSplittedData.IndexOf('=') + 1);
                            }
                        }
                    }
                }
                else
                {
                    // Local-mode settings file in the startup folder.
                    string l_strLocalConfigPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\LocalClientConfig.xml";
                    XmlDocument l_objXMLDocument = new XmlDocument();

                    // A missing local config is logged, yet the method returns 0 and server and
                    // folder keep their earlier values.
                    if (File.Exists(l_strLocalConfigPath) == false)
                    {
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, "ReadFTPConfiguration()", "Local Client Config file does not exist.", 1);
                    }
                    else
                    {
                        // Through a stream, as for the version file: Load(string) would take the path as a URL.
                        using (FileStream l_objStream = new FileStream(l_strLocalConfigPath, FileMode.Open, FileAccess.Read))
                        {
                            l_objXMLDocument.Load(l_objStream);
                        }

                        // DocumentElement is the root, whatever its name; the settings element is
                        // looked up directly beneath it.
                        XmlElement l_objDocumentElement = l_objXMLDocument.DocumentElement;

                        // SelectSingleNode with a bare name finds only a direct child of the root;
                        // if there is none the fields are left as they were.
                        XmlNode l_objXMLNode = l_objDocumentElement.SelectSingleNode("MastersLocalSettings");
                        if (l_objXMLNode != null)
                        {
                            // The test searches the element's whole markup text, so it passes when
                            // the word appears anywhere in it; if there is no such attribute, the
                            // indexer returns null, reading Value throws, and the catch returns
                            // -1.
                            if (l_objXMLNode.OuterXml.Contains("server"))
                            {
                                m_strFTPServer = l_objXMLNode.Attributes["server"].Value;
                            }

                            if (l_objXMLNode.OuterXml.Contains("folder"))
                            {
                                m_strFTPFolder = l_objXMLNode.Attributes["folder"].Value;
                            }
                        }
                    }
                }
            }
            catch (Exception l_objException)
            {
                // Any exception while reading either source gives -1, and DownLoadMasters then
                // skips its download.
                CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " ReadFTPConfiguration()", l_objException.Message, 1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This Function get data from webservice interface
        /// </summary>
        /// <param name="f_btFilterCriteria"></param>
        /// <param name="f_objData"></param>
        /// <param name="f_nFileSize"></param>
        /// <param name="f_nDownloadCompleted"></param>
        /// <returns>short</returns>
        private short GetDownloadDataFromWebServiceInterface(byte[] f_btFilterCriteria, out byte[] f_objData, out int f_nFileSize, out short f_nDownloadCompleted)
        {
            // Out parameters get defined values first, so every early return hands the caller null
            // data, zero size and a not-completed flag.
            f_objData = null;
            f_nFileSize = 0;
            f_nDownloadCompleted = 0;
            try
            {
                // Client for the download web service from the TickerPlant_UI namespace; a new one
                // is created for every chunk request.
                TickerPlant_UI.TPDownloadWebService.WELNORIXDownloadWebService l_objDownloadWebService = new TickerPlant_UI.TPDownloadWebService.WELNORIXDownloadWebService();
                string l_strProxyAddressName = m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue.Trim();
                string l_strProxyAddressPassword = m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue.Trim();
                // An empty remote address means no proxy is assigned to the client.
                if (m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Trim() != "")
                {
                    int l_nIndex = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.LastIndexOf(':');
                    string l_strHostName = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Substring(0, l_nIndex);
                    string l_strHostAddress = "http://" + l_strHostName + "/";

                    try
                    {
                        // The second argument makes local addresses bypass the proxy.
                        WebProxy l_objProxyObject = new WebProxy(l_strHostAddress, true);
                        // With domain login on, the proxy gets the current Windows user's default
                        // credentials; otherwise it gets the user name and password from the proxy
                        // registry values.
                        if (CCommonFunctions.m_bDomainLoginEnabled)
                        {
                            l_objProxyObject.Credentials = CredentialCache.DefaultCredentials;
                        }
                        else
                        {
                            l_objProxyObject.Credentials = new NetworkCredential(l_strProxyAddressName, l_strProxyAddressPassword);
                        }
                        // The proxy is set on the client before the URL and applies to the request
                        // it sends below.
                        l_objDownloadWebService.Proxy = l_objProxyObject;
                    }
                    catch (Exception l_Exception)
                    {
                        // A proxy setup error returns -1 without clearing m_bWebServiceReachable,
                        // so the next download tries the web service again.
                        CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " GetDownloadDataFromWebServiceInterface()", l_Exception.Message, 1);
                        return -1;
                    }
                }
                // The endpoint comes from the DownloadMastersWebService setting on every call.
                l_objDownloadWebService.Url = CCommonFunctions.ConfigurationSettings("DownloadMastersWebService");
                // The service fills the data, total size and completion flag through the ref
                // arguments; a -1 result is logged and returned without marking the service
                // unreachable.
                if (-1 == l_objDownloadWebService.GetDownloadData(f_btFilterCriteria, ref f_objData, ref f_nFileSize, ref f_nDownloadCompleted))
                {
                    CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, "GetDownloadDataFromWebServiceInterface", "l_objDownloadWebService.GetDownloadData Failed", 1);
                    return -1;
                }
            }
            catch (Exception l_Exception)
            {
                // Only exceptions, such as a timeout or connection error, clear
                // m_bWebServiceReachable; from then on DownloadMastersFile uses FTP, when the host
                // is reachable, for every later file in this run.
                CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, "GetDownloadDataFromWebServiceInterface", l_Exception.Message, 1);
                m_bWebServiceReachable = false;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This function will download master file 
        /// </summary>
        /// <param name="f_strFileName"></param>
        /// <returns>short</returns>
        private short DownloadMastersFile(string f_strFileName)
        {
            // Counts attempts from 1 to 5; only exceptions move to the next attempt, while
            // failures that return -1 end the method at once.
            int l_nSleepCount = 1;
            while (l_nSleepCount <= 5)
            {
                try
                {
                    string l_strZipFileName = "";
                    // The zip name is derived from the requested name: an extension is replaced by
                    // zip, so FTPSMXFAOScripMaster.dat becomes FTPSMXFAOScripMaster.zip, and a
                    // name without a dot gets .zip appended, so BSEEQScripMaster becomes
                    // BSEEQScripMaster.zip.
                    if (f_strFileName.LastIndexOf(".") != -1)
                    {
                        // l_strTemp is the text after the last dot; Replace swaps every occurrence
                        // of that text in the name, and in the names the migration steps pass it
                        // occurs only at the end.
                        string l_strTemp = f_strFileName.Substring(f_strFileName.LastIndexOf(".") + 1, f_strFileName.Length - f_strFileName.LastIndexOf(".") - 1);
                        l_strZipFileName = f_strFileName.Replace(l_strTemp, "zip");
                    }
                    else
                    {
                        l_strZipFileName = f_strFileName + ".zip";
                    }

                    // The archive is saved in the masters folder and later unzipped into the same
                    // folder.
                    string l_strLocalFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + l_strZipFileName;

                    //Check for directory exists
                    if (!Directory.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters"))
                    {
                        // Created on demand so the first download on a fresh installation has a
                        // folder to write into.
                        Directory.CreateDirectory(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters");
                    }

                    // Local mode copies the archive from a network share instead of downloading
                    // it; the reachability flags are not consulted.
                    if (CUIFunctions.DownloadMastersLocal)
                    {
                        // Builds a UNC path from the server and folder read by
                        // ReadFTPConfiguration with the zip name at the end; an existing local
                        // copy is overwritten.
                        string l_srcFileName = "\\\\" + m_strFTPServer + "\\\\" + m_strFTPFolder + "\\\\" + l_strZipFileName;
                        if (File.Exists(l_srcFileName) == true)
                        {
                            File.Copy(l_srcFileName, l_strLocalFileName, true);
                        }
                        else
                        {
                            CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " DownloadMastersFile() , ", "Message: " + l_strZipFileName + "  File doesn't exists", 1);
                            // A missing source archive returns -1 at once without using the
                            // remaining attempts.
                            return -1;
                        }

                    }
                    else
                    {
                        // The web service is used whenever it is still marked reachable, even if
                        // the host flag is also true.
                        if (m_bWebServiceReachable)
                        {
                            // Byte offset of the next chunk to request and its write position in
                            // the buffer; it is reset to 0 at each attempt, so a retried web
                            // service download starts over.
                            int l_nStartByte = 0;
                            short l_nDownloadCompleted = 0;
                            int l_nFileSize = 0;
                            byte[] l_btDownloadedBytes = null;
                            while (l_nDownloadCompleted == 0)
                            {
                                // Filter text sent to the service. Example for the first chunk of
                                // NSEEQScripMaster.zip: 0=1|1=NSEEQScripMaster.zip|2=0; after a
                                // 4096-byte chunk the next request ends in 2=4096.
                                string l_strFilterCriteria = "0=" + 1 + "|" + 1 + "=" + l_strZipFileName + "|" + 2 + "=" + l_nStartByte;
                                // Encoded as ASCII bytes, since the service method takes the
                                // filter as a byte array.
                                byte[] l_btContent = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);

                                byte[] l_btTempFileByteData = null;
                                // A -1 from the service call ends the whole download with -1
                                // instead of trying again; when that -1 came from an exception,
                                // the web service flag is also cleared for later files.
                                if (-1 == GetDownloadDataFromWebServiceInterface(l_btContent, out l_btTempFileByteData, out l_nFileSize, out l_nDownloadCompleted))
                                {
                                    CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " DownloadMastersFile()", "File : " + f_strFileName + " , Message : GetDownloadDataFromWebServiceInterface() Failed", 1);
                                    return -1;
                                }

                                // The buffer is sized once, from the total size in the first
                                // reply; a later chunk that runs past it makes BlockCopy throw,
                                // which counts as a failed attempt.
                                if (l_btDownloadedBytes == null)
                                {
                                    l_btDownloadedBytes = new byte[l_nFileSize];
                                }

                                // A reply without data ends the loop and drops the buffer, so no
                                // archive is written by this attempt.
                                if (l_btTempFileByteData == null)
                                {
                                    l_nDownloadCompleted = 1;
                                    l_btDownloadedBytes = null;
                                }

                                if (l_btTempFileByteData != null)
                                {
                                    // Each chunk lands at its own offset and the offset grows by
                                    // its length. Example: for a 10000-byte file sent as chunks of
                                    // 4096, 4096 and 1808 bytes, the copies start at 0, 4096 and
                                    // 8192, and the last reply sets the completion flag.
                                    Buffer.BlockCopy(l_btTempFileByteData, 0, l_btDownloadedBytes, l_nStartByte, l_btTempFileByteData.Length);
                                    l_nStartByte = l_nStartByte + l_btTempFileByteData.Length;
                                }
                            }

                            // Written only when the loop ended with data; the whole archive is
                            // held in memory until this point.
                            if (l_btDownloadedBytes != null)
                            {
                                //Check for File Exists in Local
                                if (File.Exists(l_strLocalFileName))
                                {
                                    File.Delete(l_strLocalFileName);
                                }
                                //Create a new file byte data in disk
                                FileStream l_objStreamReader = new FileStream(l_strLocalFileName, FileMode.Create, FileAccess.Write, FileShare.None);

                                //Write Byte Array to disk
                                BinaryWriter l_objBinaryWriter = new BinaryWriter(l_objStreamReader, System.Text.Encoding.UTF8);
                                l_objBinaryWriter.Write(l_btDownloadedBytes);
                                l_objBinaryWriter.Close();
                                l_objStreamReader.Close();
                            }
                        }
                        else if (m_bHostReachable)
                        {
                            long startPoint = 0;
                            // The first attempt always starts a fresh file, as does any attempt
                            // that finds no file; later attempts append to what an earlier one
                            // saved and ask the server to resume. Example: if attempt 1 saved
                            // 40960 bytes before failing, attempt 2 opens in Append mode and
                            // requests from offset 40960.
                            if (File.Exists(l_strLocalFileName) == false || l_nSleepCount == 1)
                            {
                                //create file in local for new download 
                                m_streamLocal = new FileStream(l_strLocalFileName, FileMode.Create, FileAccess.Write, FileShare.None);
                            }
                            else
                            {
                                //increment file pointer if file already exists
                                //if file exists this is second try onwards for download
                                m_streamLocal = new FileStream(l_strLocalFileName, FileMode.Append, FileAccess.Write, FileShare.None);
                                startPoint = m_streamLocal.Length;
                            }

                            // FTP URL built from server, folder and zip name, with double slashes
                            // between the parts.
                            m_objwebRequest = (FtpWebRequest)FtpWebRequest.Create(@"ftp://" + m_strFTPServer + @"//" + m_strFTPFolder + @"//" + l_strZipFileName);
                            // Credentials come from uid and pwd of the FTPConfig setting; in local
                            // mode those are never read, so this route would use earlier values or
                            // empty strings.
                            m_objwebRequest.Credentials = new NetworkCredential(m_strFTPUserName, m_strFTPUserPassword);
                            m_objwebRequest.UseBinary = true;
                            // ContentOffset makes the server start the transfer at that byte,
                            // matching the data already on disk.
                            m_objwebRequest.ContentOffset = startPoint;
                            // Active mode: the server opens the data connection back to this
                            // machine.
                            m_objwebRequest.UsePassive = false;
                            m_objwebRequest.Method = WebRequestMethods.Ftp.DownloadFile;

                            m_ObjwebResponse = (FtpWebResponse)m_objwebRequest.GetResponse();
                            m_streamResponse = m_ObjwebResponse.GetResponseStream();
                            // A read that waits more than 30 seconds throws, which the catch turns
                            // into the next attempt resuming from the saved length.
                            m_streamResponse.ReadTimeout = 30000;

                            int bytesSize = 0;
                            // Copies 1 KB at a time until Read returns 0 at the end of the
                            // transfer.
                            byte[] downloadBuffer = new byte[1024];

                            while ((bytesSize = m_streamResponse.Read(downloadBuffer, 0, downloadBuffer.Length)) > 0)
                            {
                                m_streamLocal.Write(downloadBuffer, 0, bytesSize);
                            }
                            // Both streams are closed before unzipping, so the archive file is
                            // free to be read and then deleted.
                            m_streamResponse.Close();
                            m_streamLocal.Close();
                        }
                        else
                        {
                            // With both the web service and the host marked unreachable nothing is
                            // tried and no further attempt is made.
                            CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " DownloadMastersFile()", "DownloadWebService not accessible.", 1);
                            return -1;
                        }
                    }
                    // All three routes end here with the archive on disk; an unzip failure returns
                    // -1 without a further attempt.
                    if (-1 == UnzipDownloadedFile(l_strLocalFileName))
                    {
                        return -1;
                    }
                    // Success leaves the loop with the attempt counter at 5 or less, so the check
                    // after the loop returns 0.
                    break;
                }
                catch (Exception l_objException)
                {
                    // Any exception is logged with the requested name and handled as a failed
                    // attempt.
                    CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " DownloadMastersFile()", "File : " + f_strFileName + " , Message : " + l_objException.Message, 1);
                    // Closes the streams the attempt may have opened, so the next attempt can
                    // reopen the local archive; closing an already closed stream does nothing.
                    if (m_streamResponse != null)
                    {
                        m_streamResponse.Close();
                    }

                    if (m_streamLocal != null)
                    {
                        m_streamLocal.Close();
                    }

                    // A connection failure with this exact message ends the download at once
                    // instead of using the remaining attempts.
                    if (l_objException.Message == "Unable to connect to the remote server")
                    {
                        return -1;
                    }

                    // Moves to the next attempt; after the fifth failure the counter becomes 6 and
                    // the loop ends.
                    l_nSleepCount = l_nSleepCount + 1;
                    continue;
                }
            }
            // Reachable only after five failed attempts, since every success breaks with the
            // counter at most 5.
            if (l_nSleepCount > 5)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This function will Unzip the downloaded masters
        /// </summary>
        /// <param name="l_strFile"></param>
        /// <returns>short</returns>
        private short UnzipDownloadedFile(string l_strFile)
        {
            // An empty path is refused before any extraction is tried.
            if (l_strFile == "")
            {
                CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " UnzipDownloadedFile()", "l_strFile blank found", 1);
                return -1;
            }
            try
            {
                try
                {
                    // Extracts the archive into the masters folder through CZipWrapper.UnZipTo,
                    // where the migration steps then look for the extracted master.
                    CZipWrapper.UnZipTo(l_strFile, CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters");
                }
                catch (ApplicationException e)
                {
                    // An ApplicationException from the extraction is logged with the archive path
                    // and returned as -1, leaving the archive on disk.
                    CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " UnzipDownloadedFile() failed", "File : " + l_strFile + " ZipWrapper_Error  : " + e.Message, 1);
                    return -1;
                }
                // The archive is deleted only after a successful extraction.
                File.Delete(l_strFile);
                return 0;
            }
            catch (Exception e)
            {
                // Other exceptions, including one from deleting the archive, are logged and
                // returned as -1.
                CErrorLog.WriteLog(TERMINAL_MIGRATOR_FILE_NAME, " UnzipDownloadedFile()", e.Message, 1);
                return -1;
            }
        }
        #endregion

        #endregion 

        /// <summary>
        /// WebClient whose requests are set up for FTP downloads: active mode, no kept-alive
        /// control connection, binary transfer and a 30-second read and write timeout, like the
        /// settings of the FTP branch in DownloadMastersFile.
        /// </summary>
        public class MyWebClient : WebClient
        {
            /// <summary>
            /// This function returns webrequest.
            /// </summary>
            /// <param name="address">address</param>
            /// <returns>WebRequest</returns>
            protected override WebRequest GetWebRequest(Uri address)
            {
                FtpWebRequest request = (FtpWebRequest)base.GetWebRequest(address);
                request.UsePassive = false;
                // KeepAlive false closes the control connection after each request.
                request.KeepAlive = false;
                request.UseBinary = true;
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                // ReadWriteTimeout is in milliseconds, so 30000 gives 30 seconds for reading or
                // writing the data stream.
                request.ReadWriteTimeout = 30000;
                return request;
            }
        }
    }
}
