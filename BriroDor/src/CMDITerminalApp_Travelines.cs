/*
 * Reads one user's preference XML file to set toolbar and Excel-dump state, and checks, loads and
 * counts spread symbols defined in per-user .sp XML files. CheckSpreadSymbolIntegrity runs first:
 * it checks the symbol's keys against user privileges and the market-watch subscription limit.
 * CheckAndAddSpreadSymbol then reads the spread file through ReadSpreadFile when the symbol is not
 * yet cached, rewrites its five formulas with the near-month table and fills the lookup
 * hashtables. It rechecks the limit, passes the keys on and increments a per-symbol count. The
 * methods share hashtables keyed by symbol name plus the
 * m_nBCastSentForMarketWatch/m_nMaxBCastLimitFoMarketwatch pair. Every method except the event
 * handler returns 0 on success and -1 on failure, logging any exception it catches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using NorviNor;
using System.Data.SqlClient;


namespace BriroDor
{
    public partial class CMDITerminalApp 
    {

        // function for loading the toolbar preferences
        private short LoadToolBarPreferences()
        {

            // The path is the startup folder, then a folder named after m_strUserId, then
            // Preferences.dat. LoadExcelDumpPreferences builds the same path, so both loaders read
            // one shared file and either one may create it.
            string m_strProfilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Preferences.dat";
            XmlDocument xmlDoc = new XmlDocument();
            // With XmlResolver set to null, loading the document does not fetch external resources
            // that the file refers to.
            xmlDoc.XmlResolver = null;
            // The four-slot array is only a starting value. Each Split below replaces it with an
            // array sized to the number of '|'-separated fields in that attribute.
            string[] arrValue = new string[4];

            try
            {

                #region CREATE FILE IF IT DOES NOT EXIST

                // A missing file is created holding just an empty Preferences root. A first-time
                // user therefore gets a document that parses and has no ToolBars section, so every
                // toolbar field keeps its current value and the method returns 0.
                if (File.Exists(m_strProfilePath) == false)
                {
                    // CREATE FILE                  
                    FileStream fl = new FileStream(m_strProfilePath, FileMode.Create, FileAccess.Write, FileShare.Write);
                    // The FileStream only creates the empty file and is closed at once. The
                    // StreamWriter then reopens the same path and overwrites it with the root
                    // element.
                    fl.Close();

                    StreamWriter sw = new StreamWriter(m_strProfilePath);
                    sw.Write("<Preferences></Preferences>");
                    sw.Close();
                }

                // The whole file is read as text and parsed in one step. Malformed XML throws
                // here, so the catch returns -1 before any toolbar field is changed.
                xmlDoc.LoadXml(File.ReadAllText(m_strProfilePath));

                #endregion

                #region READING PREFERENCES XML

                // Only the direct children of the root element are examined. The root's own name
                // is not checked.
                XmlElement m_xmlElement = xmlDoc.DocumentElement;

                // A root with no children leaves every field untouched, and the method still
                // returns 0.
                if (m_xmlElement.ChildNodes.Count > 0)
                {

                    foreach (XmlNode xmlNode in m_xmlElement.ChildNodes)
                    {

                        // Only elements named ToolBars are handled here; ExcelDump and any other
                        // sections fall to the default case. If the file holds several ToolBars
                        // elements, each is processed in order, and later values overwrite earlier
                        // ones.
                        switch (xmlNode.Name)
                        {
                            // READING TOOLBAR PREFERENCES
                            case "ToolBars":

                                // Only the first child of ToolBars is read, and only when that
                                // child is named Setting. Attributes on any later child element
                                // are never seen.
                                if (xmlNode.HasChildNodes == true && xmlNode.ChildNodes[0].Name == "Setting")
                                {
                                    XmlNode node = xmlNode.ChildNodes[0];

                                    // Each attribute present on Setting drives one branch. A field
                                    // whose attribute is absent keeps the value it had before this
                                    // call, so the method overrides values but never resets them.
                                    foreach (XmlAttribute attribute in node.Attributes)
                                    {
                                        #region SHOW MODULE LIST TOOLBAR

                                        if (attribute.Name == "ShowModuleList")
                                        {
                                            // The value is split on '|' and only the first field
                                            // counts. "1" or "1|0" shows the module list toolbar;
                                            // "0", "", "2" or "01" hides it.
                                            arrValue = xmlNode.ChildNodes[0].Attributes["ShowModuleList"].Value.Split('|');

                                            if (arrValue[0] == ((short)1).ToString())
                                            {
                                                m_bShowModuleListToolBar = true;
                                            }
                                            else
                                            {
                                                m_bShowModuleListToolBar = false;
                                            }
                                        }
                                        #endregion

                                        #region  ShowChartToolBar
                                        else if (attribute.Name == "ShowChartToolBar")
                                        {

                                            // Same first-field rule as the module list: "1|5"
                                            // gives true and "0|1" gives false.
                                            arrValue = xmlNode.ChildNodes[0].Attributes["ShowChartToolBar"].Value.Split('|');

                                            if (arrValue[0] == ((short)1).ToString())
                                            {
                                                m_bShowChartToolBar = true;
                                            }
                                            else
                                            {
                                                m_bShowChartToolBar = false;
                                            }
                                        }
                                        #endregion

                                        #region SHOW QUICK WATCH TOOLBAR

                                        else if (attribute.Name == "ShowQuickWatch")
                                        {
                                            // Same first-field rule; only a leading field of
                                            // exactly "1" turns the quick watch on.
                                            arrValue = xmlNode.ChildNodes[0].Attributes["ShowQuickWatch"].Value.Split('|');

                                            if (arrValue[0] == ((short)1).ToString())
                                            {
                                                m_bShowQuickWatch = true;
                                            }
                                            else
                                            {
                                                m_bShowQuickWatch = false;
                                            }
                                        }
                                        #endregion

                                        #region SHOW WORK SPACE TOOLBAR

                                        else if (attribute.Name == "ShowWorkSpace")
                                        {
                                            // The stored value of ShowWorkSpace is not read.
                                            // Whenever the attribute is present, the workspace
                                            // toolbar field ends up false; when it is absent, the
                                            // field keeps its earlier value.
                                            m_bShowWorkSpaceToolBar = false;
                                        }
                                        #endregion

                                        #region SHOW TIME WATCH TOOLBAR

                                        else if (attribute.Name == "ShowTimeWatch")
                                        {
                                            // Same first-field rule, applied to the time watch
                                            // toolbar.
                                            arrValue = xmlNode.ChildNodes[0].Attributes["ShowTimeWatch"].Value.Split('|');

                                            if (arrValue[0] == ((short)1).ToString())
                                            {
                                                m_bShowTimeWatchToolBar = true;
                                            }
                                            else
                                            {
                                                m_bShowTimeWatchToolBar = false;
                                            }
                                        }
                                        #endregion

                                        #region SHOW INDEX WATCH TOOLBAR

                                        else if (attribute.Name == "ShowIndexWatch")
                                        {

                                            // Same first-field rule, applied to the index watch.
                                            arrValue = xmlNode.ChildNodes[0].Attributes["ShowIndexWatch"].Value.Split('|');

                                            if (arrValue[0] == ((short)1).ToString())
                                            {
                                                m_bShowIndexWatch = true;
                                            }
                                            else
                                            {
                                                m_bShowIndexWatch = false;
                                            }
                                        }
                                        #endregion

                                        #region SHOW MESSAGE BAR

                                        else if (attribute.Name == "ShowMessageBar")
                                        {

                                            // Unlike the toolbar entries, the message bar value is
                                            // compared whole without splitting. Only exactly "1"
                                            // gives 1, so "1|0" gives 0. The result is stored as
                                            // the number 1 or 0, not as a bool.
                                            if (xmlNode.ChildNodes[0].Attributes["ShowMessageBar"].Value == ((short)1).ToString())
                                            {
                                                m_nShowMessageBar = 1;
                                            }
                                            else
                                            {
                                                m_nShowMessageBar = 0;
                                            }
                                        }
                                        #endregion

                                        #region SHOW STATUS BAR

                                        else if (attribute.Name == "ShowStatusBar")
                                        {

                                            // Same whole-value comparison as the message bar: "1"
                                            // gives 1 and anything else gives 0.
                                            if (xmlNode.ChildNodes[0].Attributes["ShowStatusBar"].Value == ((short)1).ToString())
                                            {
                                                m_nShowStatusBar = 1;
                                            }
                                            else
                                            {
                                                m_nShowStatusBar = 0;
                                            }
                                        }
                                        #endregion
                                        // TOOLBAR LOCKED PREFERENCE OPTION
                                        #region
                                        else if (attribute.Name == "ToolBarLocked")
                                        {
                                            if (xmlNode.ChildNodes[0].Attributes["ToolBarLocked"] != null)
                                            {
                                                // Whole-value comparison again; the locked state is
                                                // stored as 1 or 0 in m_nToolbarLocked.
                                                if (xmlNode.ChildNodes[0].Attributes["ToolBarLocked"].Value == ((short)1).ToString())
                                                {
                                                    m_nToolbarLocked = 1;
                                                }
                                                else
                                                {
                                                    m_nToolbarLocked = 0;
                                                }
                                            }
                                        }
                                        #endregion
                                    } // end for nodes
                                }
                                // Ending the ToolBars case returns control to the loop over the
                                // root's children, so a later ToolBars element would be read as
                                // well.
                                break;

                            default:
                                break;
                        }
                    }
                }

                #endregion

            }
            catch (Exception ex)
            {
                // Any exception, such as an I/O error while creating or reading the file or
                // malformed XML, is logged under the label "LoadPreferences()" and gives -1.
                // Fields already assigned before the failure keep their new values.
                CErrorLog.WriteLog(TERMINAL_PREFERENCEAPP_FILENAME, "LoadPreferences()", ex.Message, (short)ENUM_ERROR_LOCATION.TERMINAL_APPLICATION_LAYER);
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Reads the ExcelDump section of the same Preferences.dat file, sets the activation flag,
        /// starts or stops m_objExcelDumpTimer, and copies the folder, market watch, date/time and
        /// forex report settings into fields. It returns 0 when the section is read or absent and
        /// -1 on any exception.
        /// </summary>
        private short LoadExcelDumpPreferences()
        {

            string m_strProfilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Preferences.dat";
            // Holds the raw ExcelDumpActivate text so it can be compared as a string below.
            string str = "";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            
            try
            {

                #region CREATE FILE IF IT DOES NOT EXIST

                // The file is created exactly as in the toolbar loader. A fresh file has no
                // ExcelDump section, so the timer and every Excel dump field are left as they
                // were.
                if (File.Exists(m_strProfilePath) == false)
                {
                    // CREATE FILE                  
                    FileStream fl = new FileStream(m_strProfilePath, FileMode.Create, FileAccess.Write, FileShare.Write);
                    fl.Close();

                    StreamWriter sw = new StreamWriter(m_strProfilePath);
                    sw.Write("<Preferences></Preferences>");
                    sw.Close();
                }

                // Parse failures here go to the catch at the end and return -1 before any Excel
                // dump field changes.
                xmlDoc.LoadXml(File.ReadAllText(m_strProfilePath));

                #endregion

                #region READING PREFERENCES XML

                // Only the root's direct children are searched for the ExcelDump section.
                XmlElement m_xmlElement = xmlDoc.DocumentElement;

                // An empty root means nothing is read and 0 is returned.
                if (m_xmlElement.ChildNodes.Count > 0)
                {

                    foreach (XmlNode xmlNode in m_xmlElement.ChildNodes)
                    {

                        // Only ExcelDump elements are handled; ToolBars and other sections fall to
                        // the default case. Several ExcelDump elements would each be applied in
                        // turn, and the last one wins.
                        switch (xmlNode.Name)
                        {
                            // READING EXCEL DUMP PREFERENCES
                            case "ExcelDump":

                                // Only the first child is read, and only when it is named
                                // ExcelDumpSetting.
                                if (xmlNode.HasChildNodes == true && xmlNode.ChildNodes[0].Name == "ExcelDumpSetting")
                                {

                                    // ExcelDumpActivate must be present. If it is missing, the
                                    // indexer yields null and reading Value throws, so -1 is
                                    // returned before the timer or any field has been touched.
                                    str = xmlNode.ChildNodes[0].Attributes["ExcelDumpActivate"].Value;

                                    // The comparison is exact and case-sensitive. "True", which is
                                    // what bool.ToString() writes, activates the dump; "true", "1"
                                    // or "" deactivate it.
                                    if (str.Equals("True"))
                                    {
                                        m_boolActivateExcelDump = true;
                                        // The timer is started as soon as the saved setting is on.
                                        // This happens even if a later required attribute turns
                                        // out to be missing and the method returns -1.
                                        m_objExcelDumpTimer.Start();
                                    }
                                    else
                                    {
                                        m_boolActivateExcelDump = false;
                                        // Stopping the timer keeps dumps from firing while the
                                        // saved setting is off.
                                        m_objExcelDumpTimer.Stop();
                                    }

                                    // FolderPath, Marketwatch and DateTime are required. If one is
                                    // missing, the exception comes after the activation flag and
                                    // timer have already changed, so they stay in their new state
                                    // while -1 is returned.
                                    m_strExcelDumpFolderPathValue = xmlNode.ChildNodes[0].Attributes["FolderPath"].Value;
                                    m_strExcelDumpMarketWatchValue = xmlNode.ChildNodes[0].Attributes["Marketwatch"].Value;
                                    m_strExcelDumpDateTimeValue = xmlNode.ChildNodes[0].Attributes["DateTime"].Value;
                                    // DateTime1 to DateTime4 are optional. Absent ones keep their
                                    // previous values rather than being cleared.
                                    if (xmlNode.ChildNodes[0].Attributes["DateTime1"] != null)
                                    {
                                        m_strExcelDumpDateTimeValue1 = xmlNode.ChildNodes[0].Attributes["DateTime1"].Value;
                                    }
                                    if (xmlNode.ChildNodes[0].Attributes["DateTime2"] != null)
                                    {
                                        m_strExcelDumpDateTimeValue2 = xmlNode.ChildNodes[0].Attributes["DateTime2"].Value;
                                    }
                                    if (xmlNode.ChildNodes[0].Attributes["DateTime3"] != null)
                                    {
                                        m_strExcelDumpDateTimeValue3 = xmlNode.ChildNodes[0].Attributes["DateTime3"].Value;
                                    }
                                    if (xmlNode.ChildNodes[0].Attributes["DateTime4"] != null)
                                    {
                                        m_strExcelDumpDateTimeValue4 = xmlNode.ChildNodes[0].Attributes["DateTime4"].Value;
                                    }

                                    // ForexReport is required and read last. If it is missing,
                                    // every earlier field has already been updated by the time -1
                                    // is returned.
                                    m_strExcelDumpForexReportsValue = xmlNode.ChildNodes[0].Attributes["ForexReport"].Value;

                                }
                                // Leaves the ExcelDump case; the loop goes on to any further
                                // children of the root.
                                break;

                            default:
                                break;
                        }
                    }
                }

                #endregion

            }
            catch (Exception ex)
            {
                // Errors are logged under the same "LoadPreferences()" label as the toolbar
                // loader, so log entries from the two loaders cannot be told apart by label.
                CErrorLog.WriteLog(TERMINAL_PREFERENCEAPP_FILENAME, "LoadPreferences()", ex.Message, (short)ENUM_ERROR_LOCATION.TERMINAL_APPLICATION_LAYER);
                return (-1);
            }
            return 0;
        }


        // THIS FILE IS FOR SPREAD SYMBOLS.... functions are called from various places for spread symbols..
        #region Spread Symbol

        /// <summary>
        /// First function to be called.. Checks whether adding spread symbol is valid 
        /// 1) Keys of the spread symbol can be read from the spread file
        /// 2) Whether user has got privilege for the exchange of each key... if not then not allowed.. return -1
        /// 3) Whether adding this spread symbol will cross the maximum count for the client.. then not allowed return -1
        /// **** Use for Market watch ******
        /// </summary>
        /// <param name="f_strSpreadSymbol"></param>
        /// <returns></returns>
        public short CheckSpreadSymbolIntegrity(string f_strSpreadSymbol)
        {

            // Returns 0 only when every key passes its privilege check and the number of keys not
            // yet on fixed broadcast fits within the market-watch limit. Otherwise, or on any
            // exception, it returns -1. The first refused key ends the method, so later keys and
            // the limit are not checked.
            try
            {
                // Filled by GetSpreadSymbolKeycollectionForIntegrity with the entries read for
                // this symbol.
                ArrayList arrlstKeyFromSpread = new ArrayList();

                #region 1) Get keys from spread File

                // If the keys cannot be gathered, the method refuses the symbol before any
                // privilege or limit check runs.
                if (-1 == GetSpreadSymbolKeycollectionForIntegrity(f_strSpreadSymbol, ref arrlstKeyFromSpread))
                    return -1;
                #endregion

                #region Check these keys privilege and Key Exist in current session.
                // Counts keys that would need a new broadcast subscription, meaning keys the
                // broadcast monitor does not already report.
                int nCount = 0;
                for (int i = 0; i < arrlstKeyFromSpread.Count; i++)
                {
                    // Each stored entry is turned into a plain key by GetKeyFromKeyWithMsgType.
                    // That plain key is both split for the privilege check and looked up in the
                    // broadcast monitor.
                    string strOriginalKeyWithMsgType = arrlstKeyFromSpread[i].ToString();
                    string strKey = GetKeyFromKeyWithMsgType(strOriginalKeyWithMsgType);

                    string[] arrKeyValues;
                    // Key fields are separated by '|': field 0 is the exchange code and field 1
                    // the message type. For example, "9|2|..." gives exchange 9 and type 2 and is
                    // checked against privilege (9, 2). A non-numeric or missing field throws, and
                    // the catch returns -1.
                    arrKeyValues = strKey.Split('|');

                    int nExchangeCode = System.Convert.ToInt32(arrKeyValues[0]);
                    int nMsg_Type = System.Convert.ToInt32(arrKeyValues[1]);

                    #region Switch CASE....
                    // A result of 0 from IsUserPrivilegesAllowed means denied, and the first
                    // denial returns -1. Exchange codes not listed here, and message types not
                    // listed under a code, pass without any check but are still counted toward the
                    // limit.
                    switch (nExchangeCode)
                    {
                        // For exchange 2, only message types 1 and 2 are checked, each against its
                        // own (exchange, type) privilege.
                        case 2:
                            {
                                switch (nMsg_Type)
                                {
                                    case 1:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 2:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 2))
                                        {
                                            return -1;
                                        }
                                        break;
                                }
                            }
                            break;

                        case 8:
                            {
                                // For exchange 8 the message type is not examined: every key needs
                                // privilege (8, 1).
                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(8, 1))
                                {
                                    return -1;
                                }
                            }
                            break;

                        case 5:
                            {
                                // Exchange 5 works like exchange 8: every key needs (5, 1)
                                // whatever its message type.
                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(5, 1))
                                {
                                    return -1;
                                }
                            }
                            break;

                        case 9:
                            {
                                // Exchange 9 checks types 1 and 2 against (9, 1) and (9, 2); other
                                // types pass.
                                switch (nMsg_Type)
                                {
                                    case 1:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 2:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 2))
                                        {
                                            return -1;
                                        }
                                        break;
                                }
                            }
                            break;

                        case 12:
                            {
                                // Exchange 12 checks types 1 and 2 against (12, 1) and (12, 2).
                                switch (nMsg_Type)
                                {
                                    case 1:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12, 1))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 2:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12, 2))
                                        {
                                            return -1;
                                        }
                                        break;
                                }
                            }
                            break;

                        case 17:
                            {
                                // Exchange 17 checks types 1 to 3, each against the matching (17,
                                // type) privilege. The order of the cases does not change the
                                // result.
                                switch (nMsg_Type)
                                {
                                    case 2:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 2))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 1:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 1))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 3:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 3))
                                        {
                                            return -1;
                                        }
                                        break;
                                }
                            }
                            break;

                        case 13:
                            {
                                // For exchange 13 only type 1 needs privilege (13, 1); any other
                                // type passes.
                                if (nMsg_Type == 1 && 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(13, 1))
                                {
                                    return -1;
                                }
                            }
                            break;

                        case 34:
                            {
                                // Exchange 34 checks types 1 to 4 against the matching (34, type)
                                // privilege.
                                switch (nMsg_Type)
                                {
                                    case 1:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 1))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 2:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 2))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 3:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 4:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 4))
                                        {
                                            return -1;
                                        }
                                        break;
                                }
                            }
                            break;

                        case 46:
                            {
                                // Exchange 46 checks types 1 to 4; the cases are listed in reverse
                                // but behave like the others.
                                switch (nMsg_Type)
                                {
                                    case 4:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 4))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 3:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 3))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 2:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 2))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 1:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 1))
                                        {
                                            return -1;
                                        }
                                        break;
                                }
                            }
                            break;

                        case 54:
                            {
                                // Exchange 54 checks types 1 to 3 against the matching privilege.
                                switch (nMsg_Type)
                                {
                                    case 1:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(54, 1))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 2:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(54, 2))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 3:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(54, 3))
                                        {
                                            return -1;
                                        }
                                        break;
                                }
                            }
                            break;

                        case 10:
                            {
                                // Exchange 10 checks types 1 and 2 against the matching privilege.
                                switch (nMsg_Type)
                                {
                                    case 1:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 1))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 2:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 2))
                                        {
                                            return -1;
                                        }
                                        break;
                                }
                            }
                            break;

                        case 49:
                            {
                                // Exchange 49 checks types 1 and 2 against the matching privilege.
                                switch (nMsg_Type)
                                {
                                    case 1:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(49, 1))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 2:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(49, 2))
                                        {
                                            return -1;
                                        }
                                        break;
                                }
                            }
                            break;

                        case 48:
                            {
                                // Exchange 48 checks types 1 and 2 against the matching privilege.
                                switch (nMsg_Type)
                                {
                                    case 1:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(48, 1))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 2:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(48, 2))
                                        {
                                            return -1;
                                        }
                                        break;
                                }
                            }
                            break;

                        case 7:
                            {
                                // Exchange 7 checks types 1 to 3 against the matching privilege.
                                switch (nMsg_Type)
                                {
                                    case 1:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 1))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 2:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 2))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 3:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 3))
                                        {
                                            return -1;
                                        }
                                        break;
                                }
                            }
                            break;

                        case 4:
                            {
                                switch (nMsg_Type)
                                {
                                    case 1:
                                        // A type 1 key under exchange 4 is refused only when both
                                        // (4, 1) and (4, 7) are denied, so holding either one
                                        // allows it. Type 2 needs (4, 2).
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) && 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 7))
                                        {
                                            return -1;
                                        }
                                        break;
                                    case 2:
                                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2))
                                        {
                                            return -1;
                                        }
                                        break;
                                }
                            }
                            break;

                        case 3:
                            {
                                // For exchange 3 only type 1 is checked, and it passes with either
                                // (3, 1) or (3, 5). For example, a user holding only (3, 5) is
                                // allowed.
                                if (nMsg_Type == 1 && 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) && 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 5))
                                {
                                    return -1;
                                }
                            }
                            break;

                        default:
                            break;
                    }

                    #endregion

                    #region Fixed bcast key count
                    // Only a result of 0 counts as a new subscription. A key listed twice that is
                    // not yet broadcast is counted twice, because each entry is checked on its
                    // own.
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                    {
                        nCount++;
                    }
                    #endregion
                }

                #region Check Count limit
                // The limit is checked once after all keys. With 95 already sent and a maximum of
                // 100, five new keys give 100 and pass, while six give 101 and show the warning. A
                // total equal to the maximum is allowed.
                if ((m_nBCastSentForMarketWatch + nCount) > m_nMaxBCastLimitFoMarketwatch)
                {
                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }

                #endregion
                
                #endregion

                // Reached only when every key passed its privilege check and the count fits.
                return 0;
            }
            catch (Exception err)
            {
                // The exception message is logged and the symbol is refused.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " CheckSpreadSymbolIntegrity()", err.Message, (short)ENUM_ERROR_LOCATION.TERMINAL_APPLICATION_SETTINGS);
                return -1;
            }
        }

        /// <summary>
        /// Reads the spread file when the spread symbol is not loaded yet, applies the near month
        /// formulas, fills the required hashtables, checks the subscription limit, subscribes the keys
        /// and increments the usage count of the spread symbol.
        /// </summary>
        /// <param name="f_strSpreadSymbol"></param>
        /// <returns></returns>
        public short CheckAndAddSpreadSymbol(string f_strSpreadSymbol) 
        {
            // A symbol already present in both m_objSpreadSymbolCount and
            // m_objSpreadSymbolHashtable skips reading, formula rewriting and the limit check, and
            // only has its count incremented. For example, the first call stores 1 and a second
            // call for the same symbol stores 2.
            try
            {
                #region If not loaded adding spread to Hashtable..

                // The symbol must be in both tables to count as loaded. Being in the count table
                // without a details entry is treated as not loaded.
                if (!m_objSpreadSymbolCount.Contains(f_strSpreadSymbol) || !m_objSpreadSymbolHashtable.Contains(f_strSpreadSymbol))
                {

                    // Such a leftover count entry is removed and logged, so the count restarts at
                    // 1 once the symbol is read again.
                    if (m_objSpreadSymbolCount.Contains(f_strSpreadSymbol))
                    {
                        m_objSpreadSymbolCount.Remove(f_strSpreadSymbol);
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " CheckAndAddSpreadSymbol()", "Not removed from Count Hashtable ", (short)ENUM_ERROR_LOCATION.TERMINAL_APPLICATION_SETTINGS);
                    }
                    // Read the file and fill the hashtables again....
                    if (-1 == ReadSpreadFile(f_strSpreadSymbol))
                    {
                        // When reading fails the method returns -1 at once; unlike the later
                        // failure paths, this one does not call DeleteSpreadSymbol.
                        return -1;
                    }

                    #region Manipulation of Near Month Formula
                    // A non-empty near-month table is applied to Formula1 through Formula5 in
                    // turn, each rewritten in place on the stored details object through ref. If
                    // the symbol has no details entry, the cast yields null and the access throws,
                    // which reaches the outer catch.
                    if (m_objNearhashtable.Count > 0)
                    {
                        if (-1 == ChangeFormulaAsPerNear(m_objNearhashtable, ref ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula1))
                        {
                            // Every failure path empties the near-month table before deleting the
                            // symbol, so its entries do not carry over to the next symbol.
                            m_objNearhashtable.Clear();
                            DeleteSpreadSymbol(f_strSpreadSymbol);
                            return -1;
                        }
                        if (-1 == ChangeFormulaAsPerNear(m_objNearhashtable, ref ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula2))
                        {
                            m_objNearhashtable.Clear();
                            DeleteSpreadSymbol(f_strSpreadSymbol);
                            return -1;
                        }
                        if (-1 == ChangeFormulaAsPerNear(m_objNearhashtable, ref ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula3))
                        {
                            m_objNearhashtable.Clear();
                            DeleteSpreadSymbol(f_strSpreadSymbol);
                            return -1;
                        }
                        if (-1 == ChangeFormulaAsPerNear(m_objNearhashtable, ref ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula4))
                        {
                            m_objNearhashtable.Clear();
                            DeleteSpreadSymbol(f_strSpreadSymbol);
                            return -1;
                        }
                        if (-1 == ChangeFormulaAsPerNear(m_objNearhashtable, ref ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula5))
                        {
                            m_objNearhashtable.Clear();
                            DeleteSpreadSymbol(f_strSpreadSymbol);
                            return -1;
                        }
                        // The table is also emptied after all five formulas succeed.
                        m_objNearhashtable.Clear();
                    }
                    #endregion

                    // If no details entry exists after reading, this whole block is skipped, and
                    // the symbol is still counted below with 0 returned.
                    if (m_objSpreadSymbolHashtable.Count > 0 && m_objSpreadSymbolHashtable.Contains(f_strSpreadSymbol))
                    {
                        // Each of the five formulas is passed with the symbol to
                        // FillReqdHashTables. The first failure deletes the symbol and returns -1,
                        // and later formulas are not processed.
                        if (-1 == FillReqdHashTables(((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula1, f_strSpreadSymbol))
                        {
                            DeleteSpreadSymbol(f_strSpreadSymbol);
                            return -1;
                        }
                        // Same handling for Formula2, reached only when Formula1 succeeded.
                        if (-1 == FillReqdHashTables(((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula2, f_strSpreadSymbol))
                        {
                            DeleteSpreadSymbol(f_strSpreadSymbol);
                            return -1;
                        }
                        // Same handling for Formula3.
                        if (-1 == FillReqdHashTables(((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula3, f_strSpreadSymbol))
                        {
                            DeleteSpreadSymbol(f_strSpreadSymbol);
                            return -1;
                        }
                        // Same handling for Formula4.
                        if (-1 == FillReqdHashTables(((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula4, f_strSpreadSymbol))
                        {
                            DeleteSpreadSymbol(f_strSpreadSymbol);
                            return -1;
                        }

                        // Same handling for Formula5, the last of the five.
                        if (-1 == FillReqdHashTables(((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula5, f_strSpreadSymbol))
                        {
                            DeleteSpreadSymbol(f_strSpreadSymbol);
                            return -1;
                        }

                        // process the keys of the spread symbol read from the spread file
                        if (m_objSpreadsymbolKeysHash.Contains(f_strSpreadSymbol))
                        {
                            // This key list is the one stored for the symbol while reading.
                            // Without an entry for the symbol, neither the limit check nor
                            // ProcessPortfolioInfo runs, yet the symbol is still counted.
                            ArrayList arrlstKeyFromFile = (ArrayList)m_objSpreadsymbolKeysHash[f_strSpreadSymbol];

                            // The count is built the same way as in CheckSpreadSymbolIntegrity:
                            // keys the broadcast monitor does not already report.
                            int nCount = 0;
                            for (int i = 0; i < arrlstKeyFromFile.Count; i++)
                            {
                                string strOriginalKeyWithMsgType = arrlstKeyFromFile[i].ToString();
                                string strKey = GetKeyFromKeyWithMsgType(strOriginalKeyWithMsgType);

                                #region Fixed bcast key count
                                if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                                {
                                    nCount++;
                                }
                                #endregion
                            }
                            #region Check Count limit
                            // Same arithmetic as the integrity check, where a total equal to the
                            // maximum passes. On refusal the symbol is deleted before the warning
                            // is shown.
                            if ((m_nBCastSentForMarketWatch + nCount) > m_nMaxBCastLimitFoMarketwatch)
                            {
                                DeleteSpreadSymbol(f_strSpreadSymbol);
                                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return -1;
                            }

                            #endregion
                            // The key list is handed to ProcessPortfolioInfo, with an empty second
                            // argument, only after the limit check passes.
                            ProcessPortfolioInfo((ArrayList)m_objSpreadsymbolKeysHash[f_strSpreadSymbol], "");
                        }
                    }
                }
                #endregion
                #region Dealing with SpreadSymbol hashtable to manage deletion of symbol
                // The count is stored as a boxed int and read back through Convert.ToInt32. A new
                // symbol starts at 1; otherwise the stored value is incremented.
                if (!m_objSpreadSymbolCount.Contains(f_strSpreadSymbol))
                {
                    m_objSpreadSymbolCount.Add(f_strSpreadSymbol, 1);
                }
                else
                {
                    m_objSpreadSymbolCount[f_strSpreadSymbol] = System.Convert.ToInt32(m_objSpreadSymbolCount[f_strSpreadSymbol]) + 1;
                }
                #endregion

                // Returns 0 both for a fresh load and for a symbol that was already loaded.
                return 0;
            }
            catch (Exception err)
            {
                // Any exception is logged, and the symbol is deleted so that partly filled tables
                // for it are removed before -1 is returned.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " CheckAndAddSpreadSymbol()", err.Message.ToString(), (short)ENUM_ERROR_LOCATION.TERMINAL_APPLICATION_SETTINGS);
                DeleteSpreadSymbol(f_strSpreadSymbol);
                return -1;
            }
        }


        /// <summary>
        /// Read Spread File and store it inside hashtable... 
        /// Keys from spread file will be saved in another hashtable separately.. which is
        /// created on runtime and deleted as per symbol for future processing...
        /// </summary>
        /// <param name="f_strSpreadSymbol"></param>
        /// <returns></returns>
        private short ReadSpreadFile(string f_strSpreadSymbol)
        {
            // The spread file path is the startup folder, then the log-on user id with trailing
            // null characters removed, then Spread, then the symbol name plus ".sp". It returns 0
            // even when the file has no element for the symbol. It returns -1 for an empty or null
            // symbol, a missing folder or file, or a read or parse error.
            try
            {                
                string strMainDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Spread";
                // Building the path above does not fail for a null symbol, so this check still
                // runs and rejects both null and "".
                if ((f_strSpreadSymbol == "") || (f_strSpreadSymbol == null))
                {
                    return -1;
                }                
                
                // Without the user's Spread folder there is nothing to read.
                if (!Directory.Exists(strMainDirectory))
                {
                    return -1;
                }                

                #region Check the Spread file in the Spread directory of the user

                // The file name uses the raw symbol. For "AB CD" the file is "AB CD.sp", while the
                // element looked up inside is "AB_x0020_CD".
                string strSpreadFilePath = strMainDirectory + "\\" + f_strSpreadSymbol + ".sp";

                if (!File.Exists(strSpreadFilePath))
                {
                    return -1;
                }

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                #endregion
                #region Reading Spread File XML
                try
                {
                    // The whole file is parsed at once; a parse error goes to the inner catch.
                    xmlDoc.LoadXml(File.ReadAllText(strSpreadFilePath));

                    if (xmlDoc.HasChildNodes == true)
                    {
                        // The element being read has the spread symbol itself as its tag name,
                        // encoded as the spread window writes it. Only the first match is used.
                        XmlNodeList xmlTagSpread = xmlDoc.GetElementsByTagName(XmlConvert.EncodeName(f_strSpreadSymbol));

                        // When no element matches, nothing is loaded and the method still returns
                        // 0.
                        if (xmlTagSpread.Count > 0)
                        {
                            XmlNode xmlNode1 = xmlTagSpread.Item(0);

                            // The element's children are read in document order, and any name
                            // other than KEY or C1 to C5 is ignored.
                            if (XmlConvert.EncodeName(f_strSpreadSymbol) == xmlNode1.Name && xmlNode1.HasChildNodes == true)
                            {
                                foreach (XmlNode xmlNode2 in xmlNode1)
                                {
                                    switch (xmlNode2.Name)
                                    {
                                        case "KEY":
                                            {
                                                // The KEY text goes to LoadKeys. A -1 result from
                                                // LoadKeys does not stop the remaining elements from
                                                // being read.
                                                string strKeys = xmlNode2.InnerText;
                                                if (-1 == LoadKeys(strKeys, f_strSpreadSymbol))
                                                {
                                                }
                                            }
                                            break;
                                        case "C1":
                                            {
                                                // C1 to C5 are stored only if a details entry for
                                                // the symbol already exists when the element is
                                                // read; otherwise the text is dropped. Replace makes
                                                // a single pass that turns each pair of spaces into
                                                // one, so four spaces become two and three spaces
                                                // become two.
                                                if (m_objSpreadSymbolHashtable.Contains(f_strSpreadSymbol))
                                                {
                                                    ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula1 = xmlNode2.InnerText.Replace("  " ," ");
                                                }
                                            }
                                            break;
                                        case "C2":
                                            {
                                                // Same storage rule and space handling as C1,
                                                // written to Formula2.
                                                if (m_objSpreadSymbolHashtable.Contains(f_strSpreadSymbol))
                                                {
                                                    ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula2 = xmlNode2.InnerText.Replace("  ", " ");
                                                }
                                            }
                                            break;
                                        case "C3":
                                            {
                                                // Same rule, written to Formula3.
                                                if (m_objSpreadSymbolHashtable.Contains(f_strSpreadSymbol))
                                                {
                                                    ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula3 = xmlNode2.InnerText.Replace("  ", " ");
                                                }
                                            }
                                            break;
                                        case "C4":
                                            {
                                                // Same rule, written to Formula4.
                                                if (m_objSpreadSymbolHashtable.Contains(f_strSpreadSymbol))
                                                {
                                                    ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula4 = xmlNode2.InnerText.Replace("  ", " ");
                                                }
                                            }
                                            break;
                                        case "C5":
                                            {
                                                // Same rule, written to Formula5.
                                                if (m_objSpreadSymbolHashtable.Contains(f_strSpreadSymbol))
                                                {
                                                    ((Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[f_strSpreadSymbol]).Formula5 = xmlNode2.InnerText.Replace("  ", " ");
                                                }
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    // Read and parse errors are logged under the " CheckAndAddSpreadSymbol()"
                    // label, and -1 is returned.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " CheckAndAddSpreadSymbol()", err.Message.ToString(), (short)ENUM_ERROR_LOCATION.TERMINAL_APPLICATION_SETTINGS);
                    return -1;
                }
                #endregion

                return 0;
            }
            catch (Exception err)
            {
                // The outer catch uses the same log label and also returns -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " CheckAndAddSpreadSymbol()", err.Message.ToString(), (short)ENUM_ERROR_LOCATION.TERMINAL_APPLICATION_SETTINGS);
                return -1;
            }
        }


        /// <summary>
        /// Event ocurred from Spread.cs when file is saved in Spread Symbol
        /// </summary>
        /// <param name="f_strSpreadSymbol"></param>
        private void l_objFrmSpreadConfig_m_eventUpdateSpreadSymbol(string f_strSpreadSymbol)
        {
            // Passes the saved symbol straight on to DeleteAndReapplySpreadSymbol; nothing else
            // happens in this handler.
            this.DeleteAndReapplySpreadSymbol(f_strSpreadSymbol);
            
        }
        #endregion

    }
}
